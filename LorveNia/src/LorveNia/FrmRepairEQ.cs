/*
 * A repair list window that reads repair detail rows for a chosen due date range over the shared
 * ODBC connection and shows them in four DevExpress grids, one per tab. The constructor builds the
 * controls, translates the captions and sets number formats. Load adds the date parameters through
 * InitialDate, fills the customer and repair tables, and then restores saved form state and grid
 * layouts; btnModify later reruns the two repair queries through ShowData. All four grids read the
 * same RepairDetail table through differently filtered DataViews, so one reload refreshes every
 * tab. The size, move and system-command handlers share mbLoad, mbSlide and FrmMain.pbIsMaximized
 * to decide when the tab control is hidden and laid out again, and closing writes form state and
 * layouts back to the registry.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using SpreadsheetGear;
using System.Reflection;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using System.Collections;
using System.ComponentModel;
using System.Threading;

namespace LorveNia
{
    public class FrmRepairEQ : LorveNia.MDIForm
    {
        #region " Windows Form Designer generated code "

        /// <summary>
        /// Splash window shown by the constructor, advanced through the load steps and disposed
        /// near the end of Load.
        /// </summary>
        FrmSplash aFrmSplash;
        XtraReport aXtraReport = new XtraReport();
        /// <summary>
        /// Runs the company address query and the customer list query; its connection is assigned
        /// at the start of Load.
        /// </summary>
        OdbcCommand aOdbcCommand = new OdbcCommand();
        /// <summary>
        /// Date-parameterised query whose rows load into RepairDetail. InitialDate gives it its
        /// connection, text and parameters, and both Load and ShowData set the parameter values.
        /// </summary>
        OdbcCommand aOdbcCommandInvoice = new OdbcCommand();
        /// <summary>
        /// Second date-parameterised query loading into the same RepairDetail table. It is set up
        /// in InitialDate and always receives the same bounds as aOdbcCommandInvoice.
        /// </summary>
        OdbcCommand aOdbcCommandReturnRepair = new OdbcCommand();
        /// <summary>
        /// Reader for the company address query only; it is closed in Load before the next command
        /// runs on the shared connection.
        /// </summary>
        OdbcDataReader aOdbcDataReader;
        ToolTip aToolTip1 = new ToolTip();
        GeneralPurpose aGeneralPurpose = new GeneralPurpose();
        LorveNiaEnum.RefreshToolbarText aTbrRefresh;
        /// <summary>
        /// True from construction until the end of Load, and set true again when the form closes;
        /// while it is true, SizeChanged ignores mbSlide.
        /// </summary>
        private bool mbLoad = true;
        /// <summary>
        /// Color captured at the end of Load; BackColorChanged assigns it back to undo a change.
        /// </summary>
        Color aBackColor;
        /// <summary>
        /// Toggle used by BackColorChanged to tell a recorded change from the one it undoes.
        /// </summary>
        private bool mbBackColorChanged;
        /// <summary>
        /// Set by the move thread to the maximized state that was captured when the move began.
        /// Together with mbLoad it makes SizeChanged skip its work.
        /// </summary>
        private bool mbSlide = false;
        /// <summary>
        /// Height and width captured in the constructor after InitializeComponent; they are the
        /// base sizes passed to the GeneralPurpose size save, get and restore calls.
        /// </summary>
        private int mnheight;
        private int mnWidth;

        /// <summary>
        /// Lists filled in Load through FrmMain.SetComboBoxData.
        /// </summary>
        ArrayList mvCostCenter = new ArrayList();
        ArrayList mvSalesName = new ArrayList();
        ArrayList mvShippingMethodCode = new ArrayList();
        /// <summary>
        /// Filled in Load with MiscTable items built from the first two columns of the company
        /// address query.
        /// </summary>
        ArrayList mvTaxVat = new ArrayList();
        ArrayList mvInvoiceCode = new ArrayList();
        ArrayList mvCurrency = new ArrayList();
        ArrayList mvExchangeRate = new ArrayList();
        ArrayList mvWeightUnit = new ArrayList();
        ArrayList mvLocation = new ArrayList();
        /// <summary>
        /// Unfiltered, read-only view of RepairDetail behind the first tab's grid and the tab 0 row
        /// count.
        /// </summary>
        private DataView dvRepair;

        /// <summary>
        /// Each stream holds one view's designer layout, captured by FormatLayout(false) and read
        /// back by "Reset Layout": THeader here, then TDetail, t5 and TAll in that order.
        /// </summary>
        MemoryStream msWindowMaximized = new MemoryStream();
        MemoryStream msTabpageActive = new MemoryStream();
        MemoryStream msWindowMaximizedPrev = new MemoryStream();
        MemoryStream msTabpageActivePrev = new MemoryStream();

        private System.Windows.Forms.HelpProvider hlpHelp;
        private System.Windows.Forms.TabControl tcMenu;
        private System.Windows.Forms.TabPage tTisplay;
        private LorveNia.dsCommon dsSECommon;
        private System.Data.DataView RepairDetailAX;
        private System.Data.DataView MiscTableAndCompanyAddress;
        private LorveNia.dsInventory dsSEInventory;
        private System.Windows.Forms.TabPage tpTable;
        private System.Windows.Forms.DateTimePicker dtpDueDateFrom;
        private System.Windows.Forms.DateTimePicker dtpDueDateTo;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label lblCustID1;
        private System.Windows.Forms.Label lblCustID2;
        private System.Data.DataView CustomerListing;
        private LorveNia.dsInventoryR dsSEInventoryR;
        private System.Data.DataView RepairReceive;
        private System.Data.DataView RepairReceiveDetailVewExcel;
        private System.Windows.Forms.TabPage tpTableCompleted;
        private System.Windows.Forms.TabPage tpTableAll;
        private LorveNia.AccPanel apnTableRepair;
        private LorveNia.AccPanel apnTableContractIndecommission;
        private LorveNia.AccPanel apnTableReceive;
        private LorveNia.AccPanel apnTableAll;
        private DevExpress.XtraGrid.GridControl t1;
        private DevExpress.XtraGrid.Views.Grid.GridView THeader;
        private DevExpress.XtraGrid.GridControl t2;
        private DevExpress.XtraGrid.GridControl t4;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectA;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNo;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRefNo;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRepairDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishDate;
        private DevExpress.XtraGrid.GridControl gcAll;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusFlag;
        private DevExpress.XtraGrid.Views.Grid.GridView TDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectB;
        private DevExpress.XtraGrid.Columns.GridColumn colRepairDateB;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDateB;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDateB;
        private DevExpress.XtraGrid.Columns.GridColumn colRefNoB;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveQtyB;
        private DevExpress.XtraGrid.Columns.GridColumn colCostB;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveAmtB;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCodeB;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCodeB;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveDateB;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusFlagB;
        private DevExpress.XtraGrid.Views.Grid.GridView t5;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectD;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveDateD;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDateD;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDateD;
        private DevExpress.XtraGrid.Columns.GridColumn colRefNoD;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveQtyD;
        private DevExpress.XtraGrid.Columns.GridColumn colCostD;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveAmtD;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCodeD;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCodeD;
        private DevExpress.XtraGrid.Columns.GridColumn colRepairDateD;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishDateD;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusFlagD;
        private DevExpress.XtraGrid.Views.Grid.GridView TAll;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectE;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishDateE;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDateE;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDateE;
        private DevExpress.XtraGrid.Columns.GridColumn colRefNoE;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveQtyE;
        private DevExpress.XtraGrid.Columns.GridColumn colCostE;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveAmtE;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCodeE;
        private DevExpress.XtraGrid.Columns.GridColumn colProductCodeE;
        private DevExpress.XtraGrid.Columns.GridColumn colRepairDateE;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveDateE;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusFlagE;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Shows the splash, builds the controls, translates them and applies the configured colors
        /// and formats; data loading waits for the Load event.
        /// </summary>
        public FrmRepairEQ()
        {
            aFrmSplash = new FrmSplash();
            aFrmSplash.Show();
            // DoEvents lets the splash paint before the slow control construction starts.
            Application.DoEvents();

            FrmSplash.piProgress = 5;
            aFrmSplash.Refresh();

            InitializeComponent();
            // LoadLabel writes captions of controls that InitializeComponent creates, so it has to
            // come after it.
            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;

            // Read after InitializeComponent and before Load restores any saved state, so these
            // are the designer sizes.
            mnWidth = this.Width;
            mnheight = this.Height;

            FrmSplash.piProgress = 10;
            aFrmSplash.Refresh();

            // GroupSummary[0] is the first item added in the designer, the sum of BalanceField.
            // The braces turn the number format into a composite format. For example, "#,0"
            // becomes "{0:#,0}".
            colReceiveQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colReceiveQtyB.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colReceiveQtyD.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colReceiveQtyE.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            THeader.GroupSummary[0].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            TDetail.GroupSummary[0].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            t5.GroupSummary[0].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            TAll.GroupSummary[0].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";

            // The help keyword and navigator come from InitializeComponent; only the help file is
            // chosen at run time.
            this.hlpHelp.HelpNamespace = FrmMain.pszHelpFile;
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The four layout streams are owned by this form and are released here together with
            // the designer components.
            if (disposing)
            {
                msWindowMaximized.Dispose();
                msTabpageActive.Dispose();
                msWindowMaximizedPrev.Dispose();
                msTabpageActivePrev.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRepairEQ));
            this.dvRepair = new System.Data.DataView();
            this.dsSEInventory = new LorveNia.dsInventory();
            this.hlpHelp = new System.Windows.Forms.HelpProvider();
            this.tcMenu = new System.Windows.Forms.TabControl();
            this.tTisplay = new System.Windows.Forms.TabPage();
            this.apnTableRepair = new LorveNia.AccPanel();
            this.t1 = new DevExpress.XtraGrid.GridControl();
            this.THeader = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepairDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpTable = new System.Windows.Forms.TabPage();
            this.apnTableContractIndecommission = new LorveNia.AccPanel();
            this.t2 = new DevExpress.XtraGrid.GridControl();
            this.RepairDetailAX = new System.Data.DataView();
            this.TDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepairDateB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDateB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDateB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefNoB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveQtyB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveAmtB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCodeB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCodeB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveDateB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusFlagB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpTableCompleted = new System.Windows.Forms.TabPage();
            this.apnTableReceive = new LorveNia.AccPanel();
            this.t4 = new DevExpress.XtraGrid.GridControl();
            this.RepairReceive = new System.Data.DataView();
            this.t5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveDateD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDateD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDateD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefNoD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveQtyD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveAmtD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCodeD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCodeD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepairDateD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishDateD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusFlagD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpTableAll = new System.Windows.Forms.TabPage();
            this.apnTableAll = new LorveNia.AccPanel();
            this.gcAll = new DevExpress.XtraGrid.GridControl();
            this.RepairReceiveDetailVewExcel = new System.Data.DataView();
            this.TAll = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishDateE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDateE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDateE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefNoE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveQtyE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveAmtE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCodeE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductCodeE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepairDateE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveDateE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusFlagE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblCustID2 = new System.Windows.Forms.Label();
            this.lblCustID1 = new System.Windows.Forms.Label();
            this.btnModify = new System.Windows.Forms.Button();
            this.dtpDueDateTo = new System.Windows.Forms.DateTimePicker();
            this.dtpDueDateFrom = new System.Windows.Forms.DateTimePicker();
            this.dsSECommon = new LorveNia.dsCommon();
            this.MiscTableAndCompanyAddress = new System.Data.DataView();
            this.dsSEInventoryR = new LorveNia.dsInventoryR();
            this.CustomerListing = new System.Data.DataView();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSEInventory)).BeginInit();
            this.tcMenu.SuspendLayout();
            this.tTisplay.SuspendLayout();
            this.apnTableRepair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.THeader)).BeginInit();
            this.tpTable.SuspendLayout();
            this.apnTableContractIndecommission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairDetailAX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TDetail)).BeginInit();
            this.tpTableCompleted.SuspendLayout();
            this.apnTableReceive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t5)).BeginInit();
            this.tpTableAll.SuspendLayout();
            this.apnTableAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairReceiveDetailVewExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSECommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiscTableAndCompanyAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSEInventoryR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dvRepair
            // 
            this.dvRepair.AllowDelete = false;
            this.dvRepair.AllowEdit = false;
            this.dvRepair.AllowNew = false;
            this.dvRepair.Table = this.dsSEInventory.RepairDetail;
            // 
            // dsSEInventory
            // 
            this.dsSEInventory.DataSetName = "dsInventory";
            this.dsSEInventory.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsSEInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tcMenu
            // 
            this.tcMenu.Controls.Add(this.tTisplay);
            this.tcMenu.Controls.Add(this.tpTable);
            this.tcMenu.Controls.Add(this.tpTableCompleted);
            this.tcMenu.Controls.Add(this.tpTableAll);
            this.tcMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMenu.Location = new System.Drawing.Point(0, 0);
            this.tcMenu.Name = "tcMenu";
            this.tcMenu.SelectedIndex = 0;
            this.tcMenu.Size = new System.Drawing.Size(692, 379);
            this.tcMenu.TabIndex = 0;
            this.tcMenu.TabStop = false;
            this.tcMenu.Tag = "SizeL";
            this.tcMenu.Click += new System.EventHandler(this.tcMenu_Click);
            // 
            // tTisplay
            // 
            this.tTisplay.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.tTisplay.Controls.Add(this.apnTableRepair);
            this.tTisplay.Location = new System.Drawing.Point(4, 27);
            this.tTisplay.Name = "tTisplay";
            this.tTisplay.Size = new System.Drawing.Size(684, 348);
            this.tTisplay.TabIndex = 0;
            this.tTisplay.Text = "First";
            // 
            // apnTableRepair
            // 
            this.apnTableRepair.Controls.Add(this.t1);
            this.apnTableRepair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apnTableRepair.Location = new System.Drawing.Point(0, 0);
            this.apnTableRepair.Name = "apnTableRepair";
            this.apnTableRepair.Size = new System.Drawing.Size(684, 348);
            this.apnTableRepair.TabIndex = 10;
            // 
            // t1
            // 
            this.t1.DataSource = this.dvRepair;
            this.t1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t1.Location = new System.Drawing.Point(0, 0);
            this.t1.MainView = this.THeader;
            this.t1.Name = "t1";
            this.t1.Size = new System.Drawing.Size(684, 348);
            this.t1.TabIndex = 0;
            this.t1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.THeader});
            // 
            // THeader
            // 
            this.THeader.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectA,
            this.colOrderNo,
            this.colOrderDate,
            this.colDueDate,
            this.colRefNo,
            this.colReceiveQty,
            this.colCost,
            this.colReceiveAmt,
            this.colCustomerCode,
            this.colProductCode,
            this.colRepairDate,
            this.colReceiveDate,
            this.colFinishDate,
            this.colStatusFlag});
            this.THeader.GridControl = this.t1;
            this.THeader.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.THeader.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceField", this.colReceiveQty, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ReceiveAmtField", this.colReceiveAmt, "{0:#,0.00}")});
            this.THeader.Name = "THeader";
            this.THeader.OptionsBehavior.Editable = false;
            this.THeader.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.aGridView_PopupMenuShowing);
            // 
            // colSelectA
            // 
            this.colSelectA.Caption = "Select";
            this.colSelectA.FieldName = "_____A";
            this.colSelectA.Name = "colSelectA";
            this.colSelectA.Visible = true;
            this.colSelectA.VisibleIndex = 0;
            // 
            // colOrderNo
            // 
            this.colOrderNo.Caption = "Order No";
            this.colOrderNo.DisplayFormat.FormatString = "t";
            this.colOrderNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderNo.FieldName = "SOrderNoField";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.Visible = true;
            this.colOrderNo.VisibleIndex = 1;
            // 
            // colOrderDate
            // 
            this.colOrderDate.Caption = "Order Date";
            this.colOrderDate.FieldName = "SOrderDateField";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 2;
            // 
            // colDueDate
            // 
            this.colDueDate.Caption = "Due Date";
            this.colDueDate.FieldName = "DueDateField";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.Visible = true;
            this.colDueDate.VisibleIndex = 3;
            this.colDueDate.Width = 125;
            // 
            // colRefNo
            // 
            this.colRefNo.Caption = "PO No";
            this.colRefNo.FieldName = "RefNoField";
            this.colRefNo.Name = "colRefNo";
            this.colRefNo.Visible = true;
            this.colRefNo.VisibleIndex = 4;
            // 
            // colReceiveQty
            // 
            this.colReceiveQty.Caption = "Advance Amt";
            this.colReceiveQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQty.FieldName = "BalanceField";
            this.colReceiveQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveQty.Name = "colReceiveQty";
            this.colReceiveQty.Visible = true;
            this.colReceiveQty.VisibleIndex = 5;
            // 
            // colCost
            // 
            this.colCost.Caption = "Unit Cost";
            this.colCost.DisplayFormat.FormatString = "#,0.00";
            this.colCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost.FieldName = "LastCostField";
            this.colCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCost.Name = "colCost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 6;
            // 
            // colReceiveAmt
            // 
            this.colReceiveAmt.Caption = "Advance Amt";
            this.colReceiveAmt.DisplayFormat.FormatString = "#,0.00";
            this.colReceiveAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmt.FieldName = "ReceiveAmtField";
            this.colReceiveAmt.GroupFormat.FormatString = "#,0.00";
            this.colReceiveAmt.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveAmt.Name = "colReceiveAmt";
            this.colReceiveAmt.Visible = true;
            this.colReceiveAmt.VisibleIndex = 7;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.Caption = "Customer ";
            this.colCustomerCode.FieldName = "SCustomerCodeField";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 8;
            this.colCustomerCode.Width = 125;
            // 
            // colProductCode
            // 
            this.colProductCode.Caption = "Samp Code";
            this.colProductCode.FieldName = "SampCodeField";
            this.colProductCode.Name = "colProductCode";
            this.colProductCode.Visible = true;
            this.colProductCode.VisibleIndex = 9;
            this.colProductCode.Width = 125;
            // 
            // colRepairDate
            // 
            this.colRepairDate.Caption = "Repair Date";
            this.colRepairDate.DisplayFormat.FormatString = "t";
            this.colRepairDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRepairDate.FieldName = "RepairDateField";
            this.colRepairDate.Name = "colRepairDate";
            // 
            // colReceiveDate
            // 
            this.colReceiveDate.Caption = "Receive Date";
            this.colReceiveDate.DisplayFormat.FormatString = "t";
            this.colReceiveDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReceiveDate.FieldName = "ReceiveDateField";
            this.colReceiveDate.Name = "colReceiveDate";
            // 
            // colFinishDate
            // 
            this.colFinishDate.Caption = "Finish Date";
            this.colFinishDate.DisplayFormat.FormatString = "t";
            this.colFinishDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFinishDate.FieldName = "FinishDateField";
            this.colFinishDate.Name = "colFinishDate";
            // 
            // colStatusFlag
            // 
            this.colStatusFlag.Caption = "Approve Status";
            this.colStatusFlag.FieldName = "_REFTYPE";
            this.colStatusFlag.Name = "colStatusFlag";
            // 
            // tpTable
            // 
            this.tpTable.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.tpTable.Controls.Add(this.apnTableContractIndecommission);
            this.tpTable.Location = new System.Drawing.Point(4, 25);
            this.tpTable.Name = "tpTable";
            this.tpTable.Size = new System.Drawing.Size(684, 350);
            this.tpTable.TabIndex = 1;
            this.tpTable.Text = "Second";
            // 
            // apnTableContractIndecommission
            // 
            this.apnTableContractIndecommission.Controls.Add(this.t2);
            this.apnTableContractIndecommission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apnTableContractIndecommission.Location = new System.Drawing.Point(0, 0);
            this.apnTableContractIndecommission.Name = "apnTableContractIndecommission";
            this.apnTableContractIndecommission.Size = new System.Drawing.Size(684, 348);
            this.apnTableContractIndecommission.TabIndex = 11;
            // 
            // t2
            // 
            this.t2.DataSource = this.RepairDetailAX;
            this.t2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t2.Location = new System.Drawing.Point(0, 0);
            this.t2.MainView = this.TDetail;
            this.t2.Name = "t2";
            this.t2.Size = new System.Drawing.Size(684, 348);
            this.t2.TabIndex = 0;
            this.t2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TDetail});
            // 
            // RepairDetailAX
            // 
            this.RepairDetailAX.AllowDelete = false;
            this.RepairDetailAX.AllowEdit = false;
            this.RepairDetailAX.AllowNew = false;
            this.RepairDetailAX.ApplyDefaultSort = true;
            this.RepairDetailAX.RowFilter = "_REFTYPE=\'W\'";
            this.RepairDetailAX.Table = this.dsSEInventory.RepairDetail;
            // 
            // TDetail
            // 
            this.TDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectB,
            this.colRepairDateB,
            this.colOrderDateB,
            this.colDueDateB,
            this.colRefNoB,
            this.colReceiveQtyB,
            this.colCostB,
            this.colReceiveAmtB,
            this.colCustomerCodeB,
            this.colProductCodeB,
            this.colReceiveDateB,
            this.colStatusFlagB});
            this.TDetail.GridControl = this.t2;
            this.TDetail.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.TDetail.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceField", this.colReceiveQtyB, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ReceiveAmtField", this.colReceiveAmtB, "")});
            this.TDetail.Name = "TDetail";
            this.TDetail.OptionsBehavior.Editable = false;
            this.TDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.aGridView_PopupMenuShowing);
            // 
            // colSelectB
            // 
            this.colSelectB.Caption = "Select";
            this.colSelectB.FieldName = "_____B";
            this.colSelectB.Name = "colSelectB";
            this.colSelectB.Visible = true;
            this.colSelectB.VisibleIndex = 0;
            // 
            // colRepairDateB
            // 
            this.colRepairDateB.Caption = "Repair Date";
            this.colRepairDateB.DisplayFormat.FormatString = "t";
            this.colRepairDateB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRepairDateB.FieldName = "RepairDateField";
            this.colRepairDateB.Name = "colRepairDateB";
            this.colRepairDateB.Visible = true;
            this.colRepairDateB.VisibleIndex = 1;
            // 
            // colOrderDateB
            // 
            this.colOrderDateB.Caption = "Order Date";
            this.colOrderDateB.FieldName = "SOrderDateField";
            this.colOrderDateB.Name = "colOrderDateB";
            this.colOrderDateB.Visible = true;
            this.colOrderDateB.VisibleIndex = 2;
            // 
            // colDueDateB
            // 
            this.colDueDateB.Caption = "Due Date";
            this.colDueDateB.FieldName = "DueDateField";
            this.colDueDateB.Name = "colDueDateB";
            this.colDueDateB.Visible = true;
            this.colDueDateB.VisibleIndex = 3;
            this.colDueDateB.Width = 125;
            // 
            // colRefNoB
            // 
            this.colRefNoB.Caption = "PO No";
            this.colRefNoB.FieldName = "RefNoField";
            this.colRefNoB.Name = "colRefNoB";
            this.colRefNoB.Visible = true;
            this.colRefNoB.VisibleIndex = 4;
            // 
            // colReceiveQtyB
            // 
            this.colReceiveQtyB.Caption = "Advance  ";
            this.colReceiveQtyB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQtyB.FieldName = "BalanceField";
            this.colReceiveQtyB.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQtyB.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveQtyB.Name = "colReceiveQtyB";
            this.colReceiveQtyB.Visible = true;
            this.colReceiveQtyB.VisibleIndex = 5;
            // 
            // colCostB
            // 
            this.colCostB.Caption = "Unit Cost";
            this.colCostB.FieldName = "LastCostField";
            this.colCostB.GroupFormat.FormatString = "#,0.00";
            this.colCostB.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostB.Name = "colCostB";
            this.colCostB.Visible = true;
            this.colCostB.VisibleIndex = 6;
            // 
            // colReceiveAmtB
            // 
            this.colReceiveAmtB.Caption = "Advance Amount ";
            this.colReceiveAmtB.DisplayFormat.FormatString = "#,0.00";
            this.colReceiveAmtB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmtB.FieldName = "ReceiveAmtField";
            this.colReceiveAmtB.GroupFormat.FormatString = "#,0.00";
            this.colReceiveAmtB.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmtB.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveAmtB.Name = "colReceiveAmtB";
            this.colReceiveAmtB.Visible = true;
            this.colReceiveAmtB.VisibleIndex = 7;
            // 
            // colCustomerCodeB
            // 
            this.colCustomerCodeB.Caption = "Customer  ";
            this.colCustomerCodeB.FieldName = "SCustomerCodeField";
            this.colCustomerCodeB.Name = "colCustomerCodeB";
            this.colCustomerCodeB.Visible = true;
            this.colCustomerCodeB.VisibleIndex = 8;
            this.colCustomerCodeB.Width = 125;
            // 
            // colProductCodeB
            // 
            this.colProductCodeB.Caption = "Samp Code";
            this.colProductCodeB.FieldName = "SampCodeField";
            this.colProductCodeB.Name = "colProductCodeB";
            this.colProductCodeB.Visible = true;
            this.colProductCodeB.VisibleIndex = 9;
            this.colProductCodeB.Width = 125;
            // 
            // colReceiveDateB
            // 
            this.colReceiveDateB.Caption = "Receive Date";
            this.colReceiveDateB.DisplayFormat.FormatString = "t";
            this.colReceiveDateB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReceiveDateB.FieldName = "ReceiveDateField";
            this.colReceiveDateB.Name = "colReceiveDateB";
            this.colReceiveDateB.Visible = true;
            this.colReceiveDateB.VisibleIndex = 10;
            // 
            // colStatusFlagB
            // 
            this.colStatusFlagB.Caption = "Approved Status";
            this.colStatusFlagB.FieldName = "_REFTYPE";
            this.colStatusFlagB.Name = "colStatusFlagB";
            // 
            // tpTableCompleted
            // 
            this.tpTableCompleted.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.tpTableCompleted.Controls.Add(this.apnTableReceive);
            this.tpTableCompleted.Location = new System.Drawing.Point(4, 25);
            this.tpTableCompleted.Name = "tpTableCompleted";
            this.tpTableCompleted.Size = new System.Drawing.Size(684, 350);
            this.tpTableCompleted.TabIndex = 2;
            this.tpTableCompleted.Text = "Third";
            // 
            // apnTableReceive
            // 
            this.apnTableReceive.Controls.Add(this.t4);
            this.apnTableReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apnTableReceive.Location = new System.Drawing.Point(0, 0);
            this.apnTableReceive.Name = "apnTableReceive";
            this.apnTableReceive.Size = new System.Drawing.Size(684, 348);
            this.apnTableReceive.TabIndex = 12;
            // 
            // t4
            // 
            this.t4.DataSource = this.RepairReceive;
            this.t4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t4.Location = new System.Drawing.Point(0, 0);
            this.t4.MainView = this.t5;
            this.t4.Name = "t4";
            this.t4.Size = new System.Drawing.Size(684, 348);
            this.t4.TabIndex = 0;
            this.t4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.t5});
            // 
            // RepairReceive
            // 
            this.RepairReceive.AllowDelete = false;
            this.RepairReceive.AllowEdit = false;
            this.RepairReceive.AllowNew = false;
            this.RepairReceive.RowFilter = "_REFTYPE=\'C\'";
            this.RepairReceive.Table = this.dsSEInventory.RepairDetail;
            // 
            // t5
            // 
            this.t5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectD,
            this.colReceiveDateD,
            this.colOrderDateD,
            this.colDueDateD,
            this.colRefNoD,
            this.colReceiveQtyD,
            this.colCostD,
            this.colReceiveAmtD,
            this.colCustomerCodeD,
            this.colProductCodeD,
            this.colRepairDateD,
            this.colFinishDateD,
            this.colStatusFlagD});
            this.t5.GridControl = this.t4;
            this.t5.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.t5.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceField", this.colReceiveQtyD, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ReceiveAmtField", this.colReceiveAmtD, "")});
            this.t5.Name = "t5";
            this.t5.OptionsBehavior.Editable = false;
            this.t5.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.aGridView_PopupMenuShowing);
            // 
            // colSelectD
            // 
            this.colSelectD.Caption = "Select";
            this.colSelectD.FieldName = "_____D";
            this.colSelectD.Name = "colSelectD";
            this.colSelectD.Visible = true;
            this.colSelectD.VisibleIndex = 0;
            // 
            // colReceiveDateD
            // 
            this.colReceiveDateD.Caption = "Receive Date";
            this.colReceiveDateD.DisplayFormat.FormatString = "t";
            this.colReceiveDateD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReceiveDateD.FieldName = "ReceiveDateField";
            this.colReceiveDateD.Name = "colReceiveDateD";
            this.colReceiveDateD.Visible = true;
            this.colReceiveDateD.VisibleIndex = 1;
            // 
            // colOrderDateD
            // 
            this.colOrderDateD.Caption = "Order Date";
            this.colOrderDateD.FieldName = "SOrderDateField";
            this.colOrderDateD.Name = "colOrderDateD";
            this.colOrderDateD.Visible = true;
            this.colOrderDateD.VisibleIndex = 2;
            // 
            // colDueDateD
            // 
            this.colDueDateD.Caption = "Due Date";
            this.colDueDateD.FieldName = "DueDateField";
            this.colDueDateD.Name = "colDueDateD";
            this.colDueDateD.Visible = true;
            this.colDueDateD.VisibleIndex = 3;
            this.colDueDateD.Width = 125;
            // 
            // colRefNoD
            // 
            this.colRefNoD.Caption = "PO No";
            this.colRefNoD.FieldName = "RefNoField";
            this.colRefNoD.Name = "colRefNoD";
            this.colRefNoD.Visible = true;
            this.colRefNoD.VisibleIndex = 4;
            // 
            // colReceiveQtyD
            // 
            this.colReceiveQtyD.Caption = "Advance  ";
            this.colReceiveQtyD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQtyD.FieldName = "BalanceField";
            this.colReceiveQtyD.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQtyD.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveQtyD.Name = "colReceiveQtyD";
            this.colReceiveQtyD.Visible = true;
            this.colReceiveQtyD.VisibleIndex = 5;
            // 
            // colCostD
            // 
            this.colCostD.Caption = "Cost ";
            this.colCostD.DisplayFormat.FormatString = "#,0.00";
            this.colCostD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostD.FieldName = "LastCostField";
            this.colCostD.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCostD.Name = "colCostD";
            this.colCostD.Visible = true;
            this.colCostD.VisibleIndex = 6;
            // 
            // colReceiveAmtD
            // 
            this.colReceiveAmtD.Caption = "Advance Amount ";
            this.colReceiveAmtD.DisplayFormat.FormatString = "#,0.00";
            this.colReceiveAmtD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmtD.FieldName = "ReceiveAmtField";
            this.colReceiveAmtD.GroupFormat.FormatString = "#,0.00";
            this.colReceiveAmtD.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmtD.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveAmtD.Name = "colReceiveAmtD";
            this.colReceiveAmtD.Visible = true;
            this.colReceiveAmtD.VisibleIndex = 7;
            // 
            // colCustomerCodeD
            // 
            this.colCustomerCodeD.Caption = "Customer ";
            this.colCustomerCodeD.FieldName = "SCustomerCodeField";
            this.colCustomerCodeD.Name = "colCustomerCodeD";
            this.colCustomerCodeD.Visible = true;
            this.colCustomerCodeD.VisibleIndex = 8;
            this.colCustomerCodeD.Width = 125;
            // 
            // colProductCodeD
            // 
            this.colProductCodeD.Caption = "Product Code";
            this.colProductCodeD.FieldName = "SampCodeField";
            this.colProductCodeD.Name = "colProductCodeD";
            this.colProductCodeD.Visible = true;
            this.colProductCodeD.VisibleIndex = 9;
            this.colProductCodeD.Width = 125;
            // 
            // colRepairDateD
            // 
            this.colRepairDateD.Caption = "Repair Date";
            this.colRepairDateD.DisplayFormat.FormatString = "t";
            this.colRepairDateD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRepairDateD.FieldName = "RepairDateField";
            this.colRepairDateD.Name = "colRepairDateD";
            this.colRepairDateD.Visible = true;
            this.colRepairDateD.VisibleIndex = 10;
            // 
            // colFinishDateD
            // 
            this.colFinishDateD.Caption = "Finish Date";
            this.colFinishDateD.DisplayFormat.FormatString = "t";
            this.colFinishDateD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFinishDateD.FieldName = "FinishDateField";
            this.colFinishDateD.Name = "colFinishDateD";
            this.colFinishDateD.Visible = true;
            this.colFinishDateD.VisibleIndex = 11;
            // 
            // colStatusFlagD
            // 
            this.colStatusFlagD.Caption = "Approve Status";
            this.colStatusFlagD.FieldName = "_REFTYPE";
            this.colStatusFlagD.Name = "colStatusFlagD";
            // 
            // tpTableAll
            // 
            this.tpTableAll.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.tpTableAll.Controls.Add(this.apnTableAll);
            this.tpTableAll.Location = new System.Drawing.Point(4, 25);
            this.tpTableAll.Name = "tpTableAll";
            this.tpTableAll.Size = new System.Drawing.Size(684, 350);
            this.tpTableAll.TabIndex = 3;
            this.tpTableAll.Text = "tpTableAll";
            // 
            // apnTableAll
            // 
            this.apnTableAll.Controls.Add(this.gcAll);
            this.apnTableAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apnTableAll.Location = new System.Drawing.Point(0, 0);
            this.apnTableAll.Name = "apnTableAll";
            this.apnTableAll.Size = new System.Drawing.Size(684, 348);
            this.apnTableAll.TabIndex = 13;
            // 
            // gcAll
            // 
            this.gcAll.DataSource = this.RepairReceiveDetailVewExcel;
            this.gcAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAll.Location = new System.Drawing.Point(0, 0);
            this.gcAll.MainView = this.TAll;
            this.gcAll.Name = "gcAll";
            this.gcAll.Size = new System.Drawing.Size(684, 348);
            this.gcAll.TabIndex = 0;
            this.gcAll.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.TAll});
            // 
            // RepairReceiveDetailVewExcel
            // 
            this.RepairReceiveDetailVewExcel.AllowDelete = false;
            this.RepairReceiveDetailVewExcel.AllowEdit = false;
            this.RepairReceiveDetailVewExcel.AllowNew = false;
            this.RepairReceiveDetailVewExcel.Table = this.dsSEInventory.RepairDetail;
            // 
            // TAll
            // 
            this.TAll.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectE,
            this.colFinishDateE,
            this.colOrderDateE,
            this.colDueDateE,
            this.colRefNoE,
            this.colReceiveQtyE,
            this.colCostE,
            this.colReceiveAmtE,
            this.colCustomerCodeE,
            this.colProductCodeE,
            this.colRepairDateE,
            this.colReceiveDateE,
            this.colStatusFlagE});
            this.TAll.GridControl = this.gcAll;
            this.TAll.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.TAll.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceField", this.colReceiveQtyE, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ReceiveAmtField", this.colReceiveAmtE, "")});
            this.TAll.Name = "TAll";
            this.TAll.OptionsBehavior.Editable = false;
            this.TAll.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.aGridView_PopupMenuShowing);
            // 
            // colSelectE
            // 
            this.colSelectE.Caption = "Select";
            this.colSelectE.FieldName = "_____E";
            this.colSelectE.Name = "colSelectE";
            this.colSelectE.Visible = true;
            this.colSelectE.VisibleIndex = 0;
            // 
            // colFinishDateE
            // 
            this.colFinishDateE.Caption = "Finish Date";
            this.colFinishDateE.DisplayFormat.FormatString = "t";
            this.colFinishDateE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFinishDateE.FieldName = "FinishDateField";
            this.colFinishDateE.Name = "colFinishDateE";
            this.colFinishDateE.Visible = true;
            this.colFinishDateE.VisibleIndex = 1;
            // 
            // colOrderDateE
            // 
            this.colOrderDateE.Caption = "Order Date";
            this.colOrderDateE.FieldName = "SOrderDateField";
            this.colOrderDateE.Name = "colOrderDateE";
            this.colOrderDateE.Visible = true;
            this.colOrderDateE.VisibleIndex = 2;
            // 
            // colDueDateE
            // 
            this.colDueDateE.Caption = "Due Date";
            this.colDueDateE.FieldName = "DueDateField";
            this.colDueDateE.Name = "colDueDateE";
            this.colDueDateE.Visible = true;
            this.colDueDateE.VisibleIndex = 3;
            this.colDueDateE.Width = 125;
            // 
            // colRefNoE
            // 
            this.colRefNoE.Caption = "PO No";
            this.colRefNoE.FieldName = "RefNoField";
            this.colRefNoE.Name = "colRefNoE";
            this.colRefNoE.Visible = true;
            this.colRefNoE.VisibleIndex = 4;
            // 
            // colReceiveQtyE
            // 
            this.colReceiveQtyE.Caption = "Advance  ";
            this.colReceiveQtyE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQtyE.FieldName = "BalanceField";
            this.colReceiveQtyE.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveQtyE.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveQtyE.Name = "colReceiveQtyE";
            this.colReceiveQtyE.Visible = true;
            this.colReceiveQtyE.VisibleIndex = 5;
            // 
            // colCostE
            // 
            this.colCostE.Caption = "Cost ";
            this.colCostE.DisplayFormat.FormatString = "#,0.00";
            this.colCostE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostE.FieldName = "LastCostField";
            this.colCostE.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCostE.Name = "colCostE";
            this.colCostE.Visible = true;
            this.colCostE.VisibleIndex = 6;
            // 
            // colReceiveAmtE
            // 
            this.colReceiveAmtE.Caption = "Advance Amount ";
            this.colReceiveAmtE.DisplayFormat.FormatString = "#,0.00";
            this.colReceiveAmtE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmtE.FieldName = "ReceiveAmtField";
            this.colReceiveAmtE.GroupFormat.FormatString = "#,0.00";
            this.colReceiveAmtE.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiveAmtE.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceiveAmtE.Name = "colReceiveAmtE";
            this.colReceiveAmtE.Visible = true;
            this.colReceiveAmtE.VisibleIndex = 7;
            // 
            // colCustomerCodeE
            // 
            this.colCustomerCodeE.Caption = "Customer ";
            this.colCustomerCodeE.FieldName = "SCustomerCodeField";
            this.colCustomerCodeE.Name = "colCustomerCodeE";
            this.colCustomerCodeE.Visible = true;
            this.colCustomerCodeE.VisibleIndex = 8;
            this.colCustomerCodeE.Width = 125;
            // 
            // colProductCodeE
            // 
            this.colProductCodeE.Caption = "Product Code";
            this.colProductCodeE.FieldName = "SampCodeField";
            this.colProductCodeE.Name = "colProductCodeE";
            this.colProductCodeE.Visible = true;
            this.colProductCodeE.VisibleIndex = 9;
            this.colProductCodeE.Width = 125;
            // 
            // colRepairDateE
            // 
            this.colRepairDateE.Caption = "Repair Date";
            this.colRepairDateE.DisplayFormat.FormatString = "t";
            this.colRepairDateE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRepairDateE.FieldName = "RepairDateField";
            this.colRepairDateE.Name = "colRepairDateE";
            this.colRepairDateE.Visible = true;
            this.colRepairDateE.VisibleIndex = 10;
            // 
            // colReceiveDateE
            // 
            this.colReceiveDateE.Caption = "Receive Date";
            this.colReceiveDateE.DisplayFormat.FormatString = "t";
            this.colReceiveDateE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReceiveDateE.FieldName = "ReceiveDateField";
            this.colReceiveDateE.Name = "colReceiveDateE";
            this.colReceiveDateE.Visible = true;
            this.colReceiveDateE.VisibleIndex = 11;
            // 
            // colStatusFlagE
            // 
            this.colStatusFlagE.Caption = "Approve Status";
            this.colStatusFlagE.FieldName = "_REFTYPE";
            this.colStatusFlagE.Name = "colStatusFlagE";
            // 
            // lblCustID2
            // 
            this.lblCustID2.BackColor = System.Drawing.Color.Transparent;
            this.lblCustID2.Location = new System.Drawing.Point(324, 10);
            this.lblCustID2.Name = "lblCustID2";
            this.lblCustID2.Size = new System.Drawing.Size(116, 20);
            this.lblCustID2.TabIndex = 14;
            this.lblCustID2.Text = "Due Date To";
            this.lblCustID2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustID1
            // 
            this.lblCustID1.BackColor = System.Drawing.Color.Transparent;
            this.lblCustID1.Location = new System.Drawing.Point(7, 10);
            this.lblCustID1.Name = "lblCustID1";
            this.lblCustID1.Size = new System.Drawing.Size(118, 20);
            this.lblCustID1.TabIndex = 13;
            this.lblCustID1.Text = "Due Date From";
            this.lblCustID1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.Location = new System.Drawing.Point(640, 10);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(29, 22);
            this.btnModify.TabIndex = 12;
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // dtpDueDateTo
            // 
            this.dtpDueDateTo.Location = new System.Drawing.Point(453, 10);
            this.dtpDueDateTo.Name = "dtpDueDateTo";
            this.dtpDueDateTo.Size = new System.Drawing.Size(176, 26);
            this.dtpDueDateTo.TabIndex = 2;
            // 
            // dtpDueDateFrom
            // 
            this.dtpDueDateFrom.Location = new System.Drawing.Point(137, 10);
            this.dtpDueDateFrom.Name = "dtpDueDateFrom";
            this.dtpDueDateFrom.Size = new System.Drawing.Size(176, 26);
            this.dtpDueDateFrom.TabIndex = 1;
            // 
            // dsSECommon
            // 
            this.dsSECommon.DataSetName = "dsCommon";
            this.dsSECommon.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsSECommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MiscTableAndCompanyAddress
            // 
            this.MiscTableAndCompanyAddress.AllowDelete = false;
            this.MiscTableAndCompanyAddress.AllowEdit = false;
            this.MiscTableAndCompanyAddress.AllowNew = false;
            this.MiscTableAndCompanyAddress.RowFilter = "ROW=\'S\'";
            this.MiscTableAndCompanyAddress.Sort = "CUSTNO";
            this.MiscTableAndCompanyAddress.Table = this.dsSECommon.MiscTable;
            // 
            // dsSEInventoryR
            // 
            this.dsSEInventoryR.DataSetName = "dsInventoryR";
            this.dsSEInventoryR.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsSEInventoryR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // CustomerListing
            // 
            this.CustomerListing.Sort = "SCustomerCodeField";
            this.CustomerListing.Table = this.dsSECommon.Customer;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.lblCustID2);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDueDateTo);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblCustID1);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDueDateFrom);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnModify);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.tcMenu);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(692, 429);
            this.splitContainerControl2.SplitterPosition = 44;
            this.splitContainerControl2.TabIndex = 16;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // FrmRepairEQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(692, 429);
            this.Controls.Add(this.splitContainerControl2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hlpHelp.SetHelpKeyword(this, "RepairEQList.html");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRepairEQ";
            this.hlpHelp.SetShowHelp(this, true);
            this.Tag = "L";
            this.Text = "Repair Manage";
            this.Activated += new System.EventHandler(this.FrmRepairEQ_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmRepairEQ_Closing);
            this.Load += new System.EventHandler(this.FrmRepairEQ_Load);
            this.Shown += new System.EventHandler(this.FrmRepairEQ_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmRepairEQ_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmRepairEQ_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmRepairEQ_Activated);
            this.Move += new System.EventHandler(this.FrmRepairEQ_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dvRepair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSEInventory)).EndInit();
            this.tcMenu.ResumeLayout(false);
            this.tTisplay.ResumeLayout(false);
            this.apnTableRepair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.THeader)).EndInit();
            this.tpTable.ResumeLayout(false);
            this.apnTableContractIndecommission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairDetailAX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TDetail)).EndInit();
            this.tpTableCompleted.ResumeLayout(false);
            this.apnTableReceive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairReceive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t5)).EndInit();
            this.tpTableAll.ResumeLayout(false);
            this.apnTableAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepairReceiveDetailVewExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSECommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiscTableAndCompanyAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSEInventoryR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region " Event Procedures "

        /// <summary>
        /// Fills the form in a fixed order: grid fonts and commands first, then the date range,
        /// then the company, customer and repair queries, then layout and saved state, and last the
        /// row count.
        /// </summary>
        private void FrmRepairEQ_Load(object sender, System.EventArgs e)
        {
            FrmMain.SetGridViewFont(THeader);
            FrmMain.SetGridViewFont(TDetail);
            FrmMain.SetGridViewFont(t5);
            FrmMain.SetGridViewFont(TAll);
            // Every command in this form uses FrmMain.ConnectionStd; this method opens it when it
            // is closed and closes it again once all queries have run.
            aOdbcCommand.Connection = FrmMain.ConnectionStd;

            FrmSplash.piProgress = 30;
            aFrmSplash.Refresh();

            FrmMain.SetComboBoxData(LorveNiaSQL.TableMiscTableCode, mvCostCenter);
            FrmMain.SetComboBoxData(LorveNiaSQL.TableMiscTableCode, mvSalesName);
            FrmMain.SetComboBoxData(LorveNiaSQL.TableMiscTableCode, mvLocation);
            FrmMain.SetComboBoxData(LorveNiaSQL.TableMiscTableCode, mvInvoiceCode);
            // InitialDate adds the named parameters. It must run before the parameters are looked
            // up by name just below, or those lookups fail. It should run only once, because each
            // call adds another pair.
            InitialDate();

            // The same GetPeriodSE instance is reused. StartDate is read right after PeriodFrom is
            // processed, and EndDate right after PeriodTo.
            GetPeriodSE aGetPeriod = new GetPeriodSE();
            aGetPeriod.Process(LorveNiaSQL.PeriodFrom);
            this.dtpDueDateFrom.Value = aGetPeriod.StartDate;
            aGetPeriod.Process(LorveNiaSQL.PeriodTo);
            this.dtpDueDateTo.Value = aGetPeriod.EndDate;

            // Passing the date through ToShortDateString and Parse removes the time of day, so
            // both bounds start at midnight.
            DateTime dteFrom = DateTime.Parse(this.dtpDueDateFrom.Value.ToShortDateString());
            DateTime dteTo = DateTime.Parse(this.dtpDueDateTo.Value.ToShortDateString());
            // The upper bound is passed as the next midnight. For example, From 1 Mar and To 31
            // Mar become 1 Mar 00:00 and 1 Apr 00:00. Rows due at any time on 31 Mar then fall
            // inside a range that ends before the upper bound.
            dteTo = dteTo.AddDays(1);
            // The return-repair command receives the same bounds further down, just before it
            // runs.
            aOdbcCommandInvoice.Parameters["@vDueDateFrom"].Value = dteFrom;
            aOdbcCommandInvoice.Parameters["@vDueDateTo"].Value = dteTo;

            FrmSplash.piProgress = 40;
            aFrmSplash.Refresh();

            // The connection is opened only if it is closed, so an already open connection is used
            // as it is.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            aOdbcCommand.CommandText = LorveNiaSQL.gsGetCompanyAddress;

            // Each row becomes one MiscTable of the trimmed first and second columns.
            aOdbcDataReader = aOdbcCommand.ExecuteReader();
            while (aOdbcDataReader.Read())
            {
                try
                {
                    // A row that fails to convert is skipped and the loop goes on with the next
                    // row.
                    mvTaxVat.Add(new MiscTable(aOdbcDataReader[0].ToString().Trim(), aOdbcDataReader[1].ToString().Trim()));
                }
                catch { }
            }
            aOdbcDataReader.Close();

            // This is a shallow copy: the two lists are separate but share the same MiscTable
            // items.
            mvExchangeRate = (ArrayList)mvTaxVat.Clone();

            FrmSplash.piProgress = 70;
            aFrmSplash.Refresh();

            FrmSplash.piProgress = 80;
            aFrmSplash.Refresh();

            // Fills dsSECommon.Customer, which CustomerListing shows sorted by SCustomerCodeField.
            // A failing query is ignored and leaves the table as it is.
            aOdbcCommand.CommandText = LorveNiaSQL.gsSECustomerList;
            try { dsSECommon.Customer.Load(aOdbcCommand.ExecuteReader()); }
            catch { }
            // Both queries fill RepairDetail at load time, as they do when the range is changed
            // through btnModify.
            try { dsSEInventory.RepairDetail.Load(aOdbcCommandInvoice.ExecuteReader()); }
            catch { }
            aOdbcCommandReturnRepair.Parameters["@vDueDateFrom"].Value = dteFrom;
            aOdbcCommandReturnRepair.Parameters["@vDueDateTo"].Value = dteTo;
            try { dsSEInventory.RepairDetail.Load(aOdbcCommandReturnRepair.ExecuteReader()); }
            catch { }

            FrmMain.ConnectionStd.Close();
            aFrmSplash.Refresh();
            Cursor.Current = Cursors.Default;

            // Runs after both repair loads have finished, once the connection is closed again.
            ShowGrid();

            FrmSplash.piProgress = 100;
            aFrmSplash.Refresh();
            // Taken after the constructor has applied FrmMain.pcSkillColor, so it is the color
            // BackColorChanged restores.
            aBackColor = BackColor;

            // The toolbar state is stored in aTbrRefresh and then applied through RefreshColor.
            aTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint;
            RefreshColor(aTbrRefresh);
            aFrmSplash.Dispose();
            // The handler is attached only after loading finishes, so size changes caused by the
            // designer and by restoring form state do not run the resize logic early.
            this.SizeChanged += new EventHandler(FrmRepairEQ_SizeChanged);

            // Saved form state is applied before the grid layouts and before the maximized check
            // below, and the SizeChanged handler is already attached by then.
            aGeneralPurpose.GetFormState(this);
            FormatLayout(false);

            // When the form opens maximized, the resize logic is run once by hand, because the
            // handler was attached after the form had reached its size.
            if (FrmMain.pbIsMaximized)
                FrmRepairEQ_SizeChanged(this, new EventArgs());
            // mbLoad stays true during loading. While it is true, SizeChanged never returns early,
            // even when mbSlide is set.
            mbLoad = false;

            // Shows the row count of the tab selected at startup.
            ShowCount();
        }

        /// <summary>
        /// Called from the constructor. It sets tab and column captions from FrmMain.GetWord and
        /// copies the first grid's captions to the matching columns of the other three grids.
        /// </summary>
        public void LoadLabel()
        {
            lblCustID1.Text = FrmMain.GetWord("DueDateFrom");
            lblCustID2.Text = FrmMain.GetWord("DueDateTo");
            tTisplay.Text = FrmMain.GetWord("InProcess");
            tpTable.Text = FrmMain.GetWord("WaitReceive");
            tpTableCompleted.Text = FrmMain.GetWord("ReceiveComplete");
            tpTableAll.Text = FrmMain.GetWord("All");

            colSelectA.Caption = FrmMain.GetWord("Select");
            colOrderNo.Caption = FrmMain.GetWord("OrderNumber");
            colOrderDate.Caption = FrmMain.GetWord("OrderDate");
            colDueDate.Caption = FrmMain.GetWord("DueDate");
            colRefNo.Caption = FrmMain.GetWord("PONo");
            colReceiveQty.Caption = FrmMain.GetWord("Advance");
            colCost.Caption = FrmMain.GetWord("UnitCost");
            colReceiveAmt.Caption = FrmMain.GetWord("Amount");
            colCustomerCode.Caption = FrmMain.GetWord("Customer");
            colProductCode.Caption = FrmMain.GetWord("ProductCode");
            // Some captions are built from a word plus a fixed English suffix, such as the
            // "Repair" word followed by " Date".
            colRepairDate.Caption = FrmMain.GetWord("Repair") + " Date";
            colReceiveDate.Caption = FrmMain.GetWord("OrderNumber") + " Date";
            colFinishDate.Caption = FrmMain.GetWord("Repair") + " Finish";
            colStatusFlag.Caption = FrmMain.GetWord("Status");

            colSelectB.Caption = FrmMain.GetWord("Choose");
            colRepairDateB.Caption = FrmMain.GetWord("Repair");
            // These copies read the first grid's captions, so those must be set above before the
            // copies run.
            colOrderDateB.Caption = colOrderDate.Caption;
            colDueDateB.Caption = colDueDate.Caption;
            colRefNoB.Caption = colRefNo.Caption;
            colReceiveQtyB.Caption = colReceiveQty.Caption;
            colCostB.Caption = colCost.Caption;
            colReceiveAmtB.Caption = colReceiveAmt.Caption;
            colCustomerCodeB.Caption = colCustomerCode.Caption;
            colProductCodeB.Caption = colProductCode.Caption;
            colReceiveDateB.Caption = colReceiveDate.Caption;
            colStatusFlagB.Caption = colStatusFlag.Caption;

            colSelectD.Caption = FrmMain.GetWord("Mark");
            colReceiveDateD.Caption = FrmMain.GetWord("OrderNumber");
            colOrderDateD.Caption = colOrderDate.Caption;
            colDueDateD.Caption = colDueDate.Caption;
            colRefNoD.Caption = colRefNo.Caption;
            colReceiveQtyD.Caption = colReceiveQty.Caption;
            colCostD.Caption = colCost.Caption;
            colReceiveAmtD.Caption = colReceiveAmt.Caption;
            colCustomerCodeD.Caption = colCustomerCode.Caption;
            colProductCodeD.Caption = colProductCode.Caption;
            colRepairDateD.Caption = colRepairDate.Caption;
            colFinishDateD.Caption = colFinishDate.Caption;
            colStatusFlagD.Caption = colStatusFlag.Caption;

            colSelectE.Caption = FrmMain.GetWord("Choose");
            colFinishDateE.Caption = FrmMain.GetWord("Repair");
            colOrderDateE.Caption = colOrderDate.Caption;
            colDueDateE.Caption = colDueDate.Caption;
            colRefNoE.Caption = colRefNo.Caption;
            colReceiveQtyE.Caption = colReceiveQty.Caption;
            colCostE.Caption = colCost.Caption;
            colReceiveAmtE.Caption = colReceiveAmt.Caption;
            colCustomerCodeE.Caption = colCustomerCode.Caption;
            colProductCodeE.Caption = colProductCode.Caption;
            colRepairDateE.Caption = colRepairDate.Caption;
            colReceiveDateE.Caption = colReceiveDate.Caption;
            colStatusFlagE.Caption = colStatusFlag.Caption;

            // The sizes captured in the constructor are stored as the base for later proportional
            // resizing when the font has changed.
            if (FrmMain.pbFontChange)
                aGeneralPurpose.ControlsSizeSave(this, mnWidth, mnheight);
        }

        /// <summary>
        /// Wired to both Activated and Enter. It refreshes the status bar count for the current tab
        /// and shows the tab control if a resize left it hidden.
        /// </summary>
        private void FrmRepairEQ_Activated(object sender, System.EventArgs e)
        {
            tcMenu_Click(sender, e);

            // A slide that ended while the form was not maximized is re-laid out once here.
            // mbSlide is cleared first, so SizeChanged does not return early.
            if (mbSlide && !FrmMain.pbIsMaximized)
            {
                mbSlide = false;
                FrmRepairEQ_SizeChanged(sender, e);
            }

            if (!tcMenu.Visible)
                tcMenu.Visible = true;
        }

        /// <summary>
        /// Points both repair commands at the shared connection, sets their SQL and adds two
        /// DateTime parameters to each. The ODBC provider binds parameters by position rather than
        /// by name, so adding From before To must match the order of the markers in the SQL.
        /// </summary>
        private void InitialDate()
        {
            aOdbcCommandInvoice.Connection = FrmMain.ConnectionStd;
            aOdbcCommandReturnRepair.Connection = FrmMain.ConnectionStd;

            aOdbcCommandInvoice.CommandText = LorveNiaSQL.gsSqlSelect1;
            aOdbcCommandInvoice.Parameters.Add("@vDueDateFrom", OdbcType.DateTime, 0);
            aOdbcCommandInvoice.Parameters.Add("@vDueDateTo", OdbcType.DateTime, 0);

            aOdbcCommandReturnRepair.CommandText = LorveNiaSQL.gsSqlSelect2;
            aOdbcCommandReturnRepair.Parameters.Add("@vDueDateFrom", OdbcType.DateTime, 0);
            aOdbcCommandReturnRepair.Parameters.Add("@vDueDateTo", OdbcType.DateTime, 0);
        }

        /// <summary>
        /// Reloads RepairDetail for the chosen due date range. The table is cleared once, then both
        /// queries load into it. The same table feeds all four views: dvRepair and the all view are
        /// unfiltered, RepairDetailAX shows _REFTYPE 'W' and RepairReceive shows _REFTYPE 'C'.
        /// </summary>
        private void ShowData()
        {
            // Same truncation to midnight as in Load, using the current picker values.
            DateTime dteFrom = DateTime.Parse(this.dtpDueDateFrom.Value.ToShortDateString());
            DateTime dteTo = DateTime.Parse(this.dtpDueDateTo.Value.ToShortDateString());
            // Same rule as at load: the upper bound is the day after the chosen To date, at
            // midnight.
            dteTo = dteTo.AddDays(1);

            // Both commands get identical bounds, so the two result sets cover the same due date
            // range.
            aOdbcCommandInvoice.Parameters["@vDueDateFrom"].Value = dteFrom;
            aOdbcCommandInvoice.Parameters["@vDueDateTo"].Value = dteTo;
            aOdbcCommandReturnRepair.Parameters["@vDueDateFrom"].Value = dteFrom;
            aOdbcCommandReturnRepair.Parameters["@vDueDateTo"].Value = dteTo;

            try
            {
                // Clearing first keeps rows from the previous range out of the views. Load would
                // otherwise add to the existing rows or merge into them.
                if (dsSEInventory.RepairDetail.Rows.Count > 0)
                    dsSEInventory.RepairDetail.Clear();
            }
            catch { }

            // The connection is opened only when closed, the same way as in Load.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            try
            {
                // Each load has its own try, so a failure in one query still lets the other fill
                // the table.
                dsSEInventory.RepairDetail.Load(aOdbcCommandInvoice.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsSEInventory.RepairDetail.Load(aOdbcCommandReturnRepair.ExecuteReader());
            }
            catch
            {
            }
            // The shared connection is closed again after both readers have been consumed.
            FrmMain.ConnectionStd.Close();
        }

        private void ShowGrid()
        {
        }

        /// <summary>
        /// The first change records a flag. The next change sets BackColor back to aBackColor and
        /// clears the flag, so every second change is undone. Setting BackColor inside the handler
        /// raises the event again, and that raise is absorbed by the flag being cleared.
        /// </summary>
        private void FrmRepairEQ_BackColorChanged(object sender, System.EventArgs e)
        {
            if (mbBackColorChanged)
            {
                mbBackColorChanged = false;
                this.BackColor = aBackColor;
                return;
            }

            mbBackColorChanged = true;
        }

        /// <summary>
        /// Applies the given toolbar state through GeneralPurpose with an empty third argument.
        /// </summary>
        private void RefreshColor(LorveNiaEnum.RefreshToolbarText vcolor)
        {
            aGeneralPurpose.RefreshColor(this, vcolor, "");
        }

        /// <summary>
        /// Sets the parent form's BackColor to AliceBlue and then back to the value saved before,
        /// so it ends as it started; each assignment that changes the color raises the parent's
        /// BackColorChanged. Closing calls this after the form state and layouts have been saved.
        /// </summary>
        private void ColorControl()
        {
            var parentformBackcolor = this.ParentForm.BackColor;
            {
                this.ParentForm.BackColor = Color.AliceBlue;
            }
            this.ParentForm.BackColor = parentformBackcolor;
        }

        /// <summary>
        /// mbLoad is set true before the form state is saved. A size change during closing then
        /// cannot take the early return in SizeChanged.
        /// </summary>
        private void FrmRepairEQ_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mbLoad = true;

            // The form state is saved before the grid layouts are written to the registry.
            aGeneralPurpose.SaveFormState(this, mnWidth, mnheight);
            FormatLayout(true);

            // The main form's menu flag and toolbar state are reset, so the main window no longer
            // shows this form's toolbar state.
            FrmMain.pbMenu = true;

            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ColorControl();
            base.Dispose();
        }

        /// <summary>
        /// Snapshots and restores the layouts of the four grid views. With false it first copies
        /// each view's designer layout into its own memory stream, then applies the layout stored
        /// in the registry. With true it writes the current layouts back to the registry.
        /// </summary>
        private void FormatLayout(bool vbLayoutSave)
        {
            if (!vbLayoutSave)
            {
                // The streams must be filled before the registry layouts are applied. That way
                // they hold the designer defaults that "Reset Layout" returns to. Reversing the
                // order would make a reset reapply the user's saved layout.
                msWindowMaximized.Seek(0, SeekOrigin.Begin);
                THeader.SaveLayoutToStream(msWindowMaximized);
                // Rewinding after each save leaves every stream at position 0. A later
                // RestoreLayoutFromStream then reads from the start.
                msWindowMaximized.Seek(0, SeekOrigin.Begin);
                msTabpageActive.Seek(0, SeekOrigin.Begin);
                TDetail.SaveLayoutToStream(msTabpageActive);
                msTabpageActive.Seek(0, SeekOrigin.Begin);
                msWindowMaximizedPrev.Seek(0, SeekOrigin.Begin);
                t5.SaveLayoutToStream(msWindowMaximizedPrev);
                msWindowMaximizedPrev.Seek(0, SeekOrigin.Begin);
                msTabpageActivePrev.Seek(0, SeekOrigin.Begin);
                TAll.SaveLayoutToStream(msTabpageActivePrev);
                msTabpageActivePrev.Seek(0, SeekOrigin.Begin);

                // The registry key is "Software\" plus the form Text plus the view Name, for
                // example "Software\Repair ManageTHeader". Renaming the form caption or a view
                // changes the key, so previously saved layouts are no longer found.
                THeader.RestoreLayoutFromRegistry(@"Software\" + this.Text + THeader.Name);
                TDetail.RestoreLayoutFromRegistry(@"Software\" + this.Text + TDetail.Name);
                t5.RestoreLayoutFromRegistry(@"Software\" + this.Text + t5.Name);
                TAll.RestoreLayoutFromRegistry(@"Software\" + this.Text + TAll.Name);
            }
            else
            {
                // The save uses the same key format as the restore above, so a layout saved here
                // is read back the next time the form opens with the same caption.
                THeader.SaveLayoutToRegistry(@"Software\" + this.Text + THeader.Name);
                TDetail.SaveLayoutToRegistry(@"Software\" + this.Text + TDetail.Name);
                t5.SaveLayoutToRegistry(@"Software\" + this.Text + t5.Name);
                TAll.SaveLayoutToRegistry(@"Software\" + this.Text + TAll.Name);
            }
        }

        /// <summary>
        /// Shared by all four grid views. It adds a "Reset Layout" item to the group panel menu.
        /// </summary>
        private void aGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Only the group panel menu gets the extra item. Every other grid menu is left
            // unchanged.
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
                return;

            // A Group menu type is expected to come as a GridViewGroupPanelMenu; the item is added
            // to it.
            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;

            // A new item is created each time the menu opens, and each one calls TestItem_Click.
            DevExpress.Utils.Menu.DXMenuItem aButton = new DevExpress.Utils.Menu.DXMenuItem("Reset Layout", new EventHandler(TestItem_Click));
            // The menu is kept in the item's Tag. The click handler picks the view from the active
            // tab, not from this Tag.
            aButton.Tag = e.Menu;

            menu.Items.Add(aButton);
        }

        /// <summary>
        /// Restores the designer layout, captured in FormatLayout(false), of the grid on the active
        /// tab.
        /// </summary>
        void TestItem_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem sendItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            object reportObject = sendItem.Tag;
            // The tab index picks the stream. The order THeader, TDetail, t5, TAll has to match
            // the page order added to tcMenu and the stream pairing in FormatLayout. An index
            // outside 0 to 3 restores nothing.
            switch (tcMenu.SelectedIndex)
            {
                case 0:
                    // Rewinding before the read is required because a stream may still be at its
                    // end. Rewinding after it keeps the stream ready for the next reset.
                    msWindowMaximized.Seek(0, SeekOrigin.Begin);
                    THeader.RestoreLayoutFromStream(msWindowMaximized);
                    msWindowMaximized.Seek(0, SeekOrigin.Begin);
                    break;
                case 1:
                    msTabpageActive.Seek(0, SeekOrigin.Begin);
                    TDetail.RestoreLayoutFromStream(msTabpageActive);
                    msTabpageActive.Seek(0, SeekOrigin.Begin);
                    break;
                case 2:
                    msWindowMaximizedPrev.Seek(0, SeekOrigin.Begin);
                    t5.RestoreLayoutFromStream(msWindowMaximizedPrev);
                    msWindowMaximizedPrev.Seek(0, SeekOrigin.Begin);
                    break;
                case 3:
                    msTabpageActivePrev.Seek(0, SeekOrigin.Begin);
                    TAll.RestoreLayoutFromStream(msTabpageActivePrev);
                    msTabpageActivePrev.Seek(0, SeekOrigin.Begin);
                    break;
            }
        }

        /// <summary>
        /// Reloads RepairDetail for the dates now chosen in the two pickers.
        /// </summary>
        private void btnModify_Click(object sender, System.EventArgs e)
        {
            ShowData();
        }

        #endregion
        #region " Sub Procedures "

        /// <summary>
        /// The tab control is hidden while controls are resized and the splitter is placed below
        /// the date labels. ResizeEnd, Shown, Activated and the move thread make it visible again.
        /// </summary>
        private void FrmRepairEQ_SizeChanged(object sender, System.EventArgs e)
        {
            // The early return applies only after loading, when a move has set mbSlide.
            if (mbSlide && !mbLoad) return;

            // Hiding the tab control during the resize keeps the grids from being redrawn at every
            // intermediate size.
            tcMenu.Visible = false;
            // Controls are resized from the base sizes captured in the constructor.
            aGeneralPurpose.ControlsSizeGet(this, mnWidth, mnheight);
            // The splitter goes just below the first date label. With the designer values, Top 10
            // plus Height 20 puts it at 30.
            aGeneralPurpose.SetSplitterLocationS(lblCustID1.Top + lblCustID1.Height, splitContainerControl2);
        }

        /// <summary>
        /// Shows the tab control again after a user drag-resize that SizeChanged had hidden it for.
        /// </summary>
        private void FrmRepairEQ_ResizeEnd(object sender, System.EventArgs e)
        {
            tcMenu.Visible = true;
        }

        /// <summary>
        /// Runs the resize logic once when the form first appears, then shows the tab control that
        /// it hid.
        /// </summary>
        private void FrmRepairEQ_Shown(object sender, System.EventArgs e)
        {
            FrmRepairEQ_SizeChanged(sender, e);
            tcMenu.Visible = true;
        }

        protected override void WndProc(ref Message m)
        {
            // Only system commands are inspected. The first test clears the flag for both restore
            // and maximize, and the second sets it again for maximize, so restore leaves false and
            // maximize leaves true.
            if (m.Msg == 274) //WM_SYSCOMMAND = 274
            {
                // Windows uses the low four bits of the WM_SYSCOMMAND wParam internally, so they
                // are masked off with 0xFFF0 before the command value is compared.
                if (((int)m.WParam & 0xFFF0) == 61728 | ((int)m.WParam & 0xFFF0) == 61488) FrmMain.pbIsMaximized = false;//RESTORE = 61728	MAXIMIZE = 61488

                if (((int)m.WParam & 0xFFF0) == 61488) FrmMain.pbIsMaximized = true;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// After a move, mbSlide is updated from a background thread following a 200 ms delay.
        /// While the form is maximized and mbSlide is already set, the move is ignored.
        /// </summary>
        private void FrmRepairEQ_Move(object sender, System.EventArgs e)
        {
            // After a move, mbSlide is cleared and the current maximized state is passed to a new
            // thread that sets mbSlide after the delay.
            if (FrmMain.pbIsMaximized && mbSlide) return;
            mbSlide = false;
            bool bMaximized = false;
            if (WindowState ==
            FormWindowState.Maximized) bMaximized = true;
            // bMaximized is captured here on the UI thread, so the worker never reads WindowState
            // itself.
            ThreadStart aThreadIgnoreMouse = new ThreadStart(delegate { ThreadStartSetMouseAction(bMaximized); });
            // A new thread is started for every Move event, so a drag can start several threads.
            // Each one sets mbSlide after its own delay.
            new Thread(aThreadIgnoreMouse).Start();
        }

        /// <summary>
        /// Runs on the thread started by FrmRepairEQ_Move.
        /// </summary>
        private void ThreadStartSetMouseAction(bool vbMaximized)
        {
            // The delay lets the move settle before mbSlide changes and the tab control is shown
            // again.
            Thread.Sleep(200);
            // mbSlide is written from this worker thread without a lock; the UI thread reads it in
            // SizeChanged, Move and Activated.
            mbSlide = vbMaximized;
            try
            {
                // Control properties must be set on the UI thread, so the change is marshalled
                // with Invoke. The catch covers the case where the control's handle is already
                // gone when the delay ends, for example after the form has closed.
                tcMenu.Invoke(new MethodInvoker(SetTabMenuVisible));
            }
            catch { }
        }

        /// <summary>
        /// Called on the UI thread through Invoke from the move thread.
        /// </summary>
        private void SetTabMenuVisible()
        {
            tcMenu.Visible = true;
        }

        /// <summary>
        /// A tab click, and Activated through this handler, refresh the status bar count for the
        /// selected tab.
        /// </summary>
        private void tcMenu_Click(object sender, EventArgs e)
        {
            ShowCount();
        }

        /// <summary>
        /// Shows the row count of the view behind the active tab. The count is taken after each
        /// view's row filter, so tabs 1 and 2 show only their _REFTYPE rows.
        /// </summary>
        private void ShowCount()
        {
            // Writes the record word, a colon and the count formatted with FrmMain.pszNumberF to
            // the main form's status label. Any index outside 0 to 3 leaves the label unchanged.
            switch (tcMenu.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + dvRepair.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + RepairDetailAX.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + RepairReceive.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + RepairReceiveDetailVewExcel.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        #endregion
    }
}
