/*
 * Shows inventory in four tabs of one MDI child form: stock per item with a per-location detail
 * level, serial records for a period, a serial query, and lot numbers. Load gives seventeen
 * commands the shared FrmMain.ConnectionDb, fills the lookup lists, declares the command texts and
 * date parameters through MyProcessQuery, and then loads the stock grid. The period query buttons
 * on the other three tabs copy the mirrored date pickers into their commands, clear their
 * dsInventory1 table, load one or more readers into it, close the connection and show the view's
 * row count in the main status bar. Toolbar commands arrive as BackColor changes on this form.
 * Grid layouts are snapshotted at load so they can be reset, and are saved to the registry on
 * close.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace LorveNia
{
    /// <summary>
    /// Summary description for FrmInventoryEQ.
    /// </summary>
    public class FrmInventoryEQ : MDIForm
    {
        #region 定義變數

        /// <summary>
        /// One provider serves all seventeen commands. GetCommand creates each command in Load, and
        /// SetParameter declares its date parameters in MyProcessQuery.
        /// </summary>
        private DbProviderClass MyDbProvider = new DbProviderClass();
        /// <summary>
        /// Feeds InventoryR, the master rows of the stock grid, in RefreshData. Its two date
        /// parameters are set to FrmMain.pdDate once in MyProcessQuery and are never reassigned
        /// afterwards.
        /// </summary>
        private DbCommand MyDbCommand;
        /// <summary>
        /// Feeds InventoryLocationR, the per-location rows of the stock grid, in RefreshData. Its
        /// text depends on the UI language chosen in MyProcessQuery.
        /// </summary>
        private DbCommand MyDbCommand1;
        /// <summary>
        /// Commands 2 to 5 run back to back in MyProductionPeriod, and all four load into
        /// InventorySerial.
        /// </summary>
        private DbCommand MyDbCommand2;
        private DbCommand MyDbCommand3;
        private DbCommand MyDbCommand4;
        private DbCommand MyDbCommand5;
        /// <summary>
        /// Loads every serial row without a period, through MySerialAll behind btnAll.
        /// </summary>
        private DbCommand MyDbCommand6;
        /// <summary>
        /// Commands 7 to 14 run back to back in MyProduction, and all eight load into
        /// InventorySerialQ.
        /// </summary>
        private DbCommand MyDbCommand7;
        private DbCommand MyDbCommand8;
        private DbCommand MyDbCommand9;
        private DbCommand MyDbCommand10;
        private DbCommand MyDbCommand11;
        private DbCommand MyDbCommand12;
        private DbCommand MyDbCommand13;
        private DbCommand MyDbCommand14;
        /// <summary>
        /// Run by MyProductionLotPeriod behind btnFresh1. It loads InventoryLotnumber.
        /// </summary>
        private DbCommand MyDbCommand15;
        /// <summary>
        /// Run by MyProductionLot behind button3. It loads the same InventoryLotnumber table as
        /// MyDbCommand15, so whichever of the two ran last decides what the lot grid shows.
        /// </summary>
        private DbCommand MyDbCommand16;
        /// <summary>
        /// Created in the constructor. Its only use is the last-refresh time on btnFresh.
        /// </summary>
        private ToolTip ToolTip1;
        /// <summary>
        /// Captured near the end of Load, after the constructor applied FrmMain.pcSkillColor. The
        /// BackColorChanged handler puts the form back to this color after each toolbar signal.
        /// </summary>
        private Color StartedColor;
        /// <summary>
        /// The code lists are filled by FrmMain.SetComboBoxData in Load and are then set as
        /// DataSource on several lookup editors at once, so the grids on different tabs share them.
        /// </summary>
        private ArrayList TypeArrayList = new ArrayList();
        private ArrayList UnitArrayList = new ArrayList();
        private ArrayList CommodityArrayList = new ArrayList();
        private ArrayList LocationArrayList = new ArrayList();
        /// <summary>
        /// Load replaces this list with a shallow clone of LocationArrayList and then appends the
        /// item codes, so repLocation1 and repLocation2 resolve both location and item codes.
        /// </summary>
        private ArrayList ItemArrayList = new ArrayList();
        private ArrayList GroupArrayList = new ArrayList();
        /// <summary>
        /// Holds the status code and caption pairs behind repStatus, added in a fixed order in
        /// Load.
        /// </summary>
        private ArrayList MiscArrayList = new ArrayList();
        /// <summary>
        /// Starts false so the first BackColorChanged only arms the flag; after that the handler
        /// alternates between arming and running a toolbar action.
        /// </summary>
        private bool bWindowRefresh = false;
        /// <summary>
        /// Helper used for form state, toolbar colors, tab painting, control scaling and the vendor
        /// table.
        /// </summary>
        private GeneralPurpose GP = new GeneralPurpose();
        /// <summary>
        /// Each filter helper is created in Load around one grid view. Setting its ActiveFilter
        /// from a TextChanged handler filters that view.
        /// </summary>
        private GridViewFilterHelperInv Gans;
        private GridViewFilterHelper Gans1;
        private GridViewFilterHelper Gans2;
        private GridViewFilterHelper Gans3;
        /// <summary>
        /// Designer size of the form, read in the constructor before any resize. It is the base
        /// that ControlsSizeSave, ControlsSizeGet and SaveFormState scale against.
        /// </summary>
        private int iWidth;
        private int iHeight;
        /// <summary>
        /// Sent to the main window by FormChangeAttributesText on load and on every Enter of this
        /// form.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText pRefreshState =
        LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach;
        /// <summary>
        /// Designer-default grid layouts captured once at load, so the group panel menu can put
        /// each view back to them. They are released in Dispose.
        /// </summary>
        MemoryStream mGridStateG = new MemoryStream();
        MemoryStream mGridStateSerial = new MemoryStream();
        MemoryStream mGridStateSerialQuery = new MemoryStream();
        MemoryStream mGridStateUC = new MemoryStream();
        MemoryStream mGridStateLot = new MemoryStream();
        #endregion

        #region 表單元件宣告

        private HelpProvider HelpProviderFormHelp;
        private Label label1;
        /// <summary>
        /// Holds the tables behind all four tabs: InventoryR and InventoryLocationR for the stock
        /// tab, InventorySerial, InventorySerialQ and InventoryLotnumber for the others.
        /// </summary>
        private dsInventory dsInventory1;
        private TextBox txtFilter;
        private Button btnFresh;
        /// <summary>
        /// DataView over InventoryR bound to GridControl1. MyFilter sets its RowFilter, and its
        /// Count, after that filter, is the stock figure shown in the status bar.
        /// </summary>
        private DataView InventoryViewG;
        private CheckBox chkHideNQty;
        private SplitContainerControl SplitContainerControlG;
        private GridControl GridControl1;
        private GridView GridView1;
        /// <summary>
        /// Detail level template under GridView1. Its rows are the per-location totals that
        /// MyDbCommand1 loads into InventoryLocationR.
        /// </summary>
        private GridView GridViewLocation;
        private GridColumn GridColumnscItem;
        private GridColumn GridColumnscName;
        private GridColumn GridColumnvname;
        private GridColumn GridColumnvname2;
        private GridColumn GridColumnnQty;
        private GridColumn GridColumnGroup;
        private GridColumn GridColumnnAverage;
        private GridColumn GridColumnscType;
        private GridColumn GridColumnscUnit;
        private GridColumn GridColumnscCommodity;
        private GridColumn GridColumnnAmount;
        private GridColumn GridColumnnAvgCost;
        private GridColumn GridColumnnCost;
        private GridColumn GridColumnscUserdefine1;
        private GridColumn GridColumnLocationD;
        private GridColumn GridColumnnQtyD;
        private GridColumn GridColumnnAmountD;
        private GridColumn GridColumnnCostD;
        private GridColumn GridColumnnAvgCostD;
        private RepositoryItemLookUpEdit repCommon;
        private RepositoryItemLookUpEdit repUnit;
        private RepositoryItemLookUpEdit repCommodity;
        private GridColumn GridColumnscVendor;
        private RepositoryItemLookUpEdit repVendor;
        /// <summary>
        /// Holds the Vendor table that both VendorView and VendorView1 read. Load fills it once
        /// through GP.GetVendorTable.
        /// </summary>
        private dsCommon dsCommon1;
        private DataView VendorView;
        private GridColumn GridColumnscLocation;
        private RepositoryItemLookUpEdit repLocation;
        private GridColumn GridColumnscNote;
        private TabControl TabControl1;
        private TabPage TabPage1;
        private TabPage TabPage2;
        private SplitContainerControl splitContainerControl2;
        /// <summary>
        /// dateTimePicker1 is the end of the period on the serial tab, and dateTimePicker2 is its
        /// start. dateTimePicker3 and dateTimePicker5 mirror the end, and dateTimePicker4 and
        /// dateTimePicker6 mirror the start.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label2;
        private Button Button1;
        private Label label3;
        private GridControl GridControl2;
        private GridView GridView2;
        private GridColumn GridColumnscItem1;
        private GridColumn GridColumnscName1;
        private GridColumn GridColumnscSpec1;
        private GridColumn GridColumndLog1;
        private GridColumn GridColumnscLocation1;
        private RepositoryItemLookUpEdit repLocation1;
        private GridColumn GridColumnscSerial1;
        private GridColumn GridColumndIn1;
        private GridColumn GridColumnscNote1;
        /// <summary>
        /// DataView over InventorySerial. FilterSerialNumber sets and clears its RowFilter, and its
        /// Count is shown after each serial load.
        /// </summary>
        private DataView TransViewSerial;
        private Label Label7;
        private GridColumn GridColumndOut1;
        private GridColumn GridColumnscOrder1;
        private GridColumn GridColumnscType1;
        private GridColumn GridColumnscUnit1;
        private GridColumn GridColumnscVendor1;
        private GridColumn GridColumnbClosed1;
        private RepositoryItemLookUpEdit repCommon1;
        private RepositoryItemLookUpEdit repUnit1;
        /// <summary>
        /// Typing here filters GridView2 through Gans1 at every keystroke. Enter also runs the
        /// DataView search in FilterSerialNumber, and the two filters then apply together.
        /// </summary>
        private TextBox txtSN;
        private TabPage tabPage3;
        private SplitContainerControl splitContainerControl3;
        private TextBox textBox3;
        private Label label4;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private Label label5;
        private Button button2;
        private Label label6;
        private GridControl GridControl3;
        private GridView GridView3;
        private GridColumn GridColumnscItem2;
        private GridColumn GridColumnscName2;
        private GridColumn GridColumnscSpec2;
        private GridColumn GridColumndLog2;
        private GridColumn GridColumnscLocation2;
        private RepositoryItemLookUpEdit repLocation2;
        private GridColumn GridColumnnIn2;
        private GridColumn GridColumnnOut2;
        private GridColumn GridColumnscNote2;
        private GridColumn GridColumndOut2;
        private GridColumn GridColumnscOrder2;
        private GridColumn GridColumnscType2;
        private RepositoryItemLookUpEdit repCommon2;
        private GridColumn GridColumnscUnit2;
        private RepositoryItemLookUpEdit repUnit2;
        private GridColumn GridColumnscVendor2;
        /// <summary>
        /// DataView over InventorySerialQ, filled by MyProduction for the serial query tab.
        /// </summary>
        private DataView TransViewSerialQ;
        private GridColumn GridColumndDue1;
        private GridColumn GridColumnnAvailable;
        private GridColumn GridColumnnReserved;
        private TabPage tabPage4;
        private SplitContainerControl splitContainerControl4;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker6;
        private Label label8;
        private Button button3;
        private Label label9;
        private GridControl GridControl4;
        private GridView GridView4;
        private GridColumn GridColumnscItem3;
        private GridColumn GridColumnscName3;
        private GridColumn GridColumnscSpec3;
        private GridColumn GridColumndLog3;
        private GridColumn GridColumnGroup3;
        private RepositoryItemLookUpEdit repGroup3;
        private GridColumn GridColumnscLot3;
        private GridColumn GridColumnscLotNo3;
        private GridColumn GridColumnscNote3;
        private GridColumn GridColumndDue3;
        private GridColumn GridColumnscType3;
        private RepositoryItemLookUpEdit repCommon3;
        private GridColumn GridColumnscUnit3;
        private RepositoryItemLookUpEdit repUnit3;
        private GridColumn GridColumnscVendor3;
        private GridColumn GridColumnnQty3;
        private GridColumn GridColumnnClosed3;
        private GridColumn GridColumnnBalance3;
        /// <summary>
        /// DataView over InventoryLotnumber. Both lot loaders unbind GridControl4 from it while
        /// refilling the table.
        /// </summary>
        private DataView LotView;
        private GridColumn GridColumnscRemark3;
        private RepositoryItemLookUpEdit repVendor3;
        /// <summary>
        /// Second view over the same Vendor table, so the lot grid's vendor lookup has its own
        /// current position and sort.
        /// </summary>
        private DataView VendorView1;
        private RepositoryItemLookUpEdit repGroup;
        private GridColumn GridColumnGroup2;
        private RepositoryItemLookUpEdit repGroup2;
        private GridColumn GridColumnscStatus;
        private RepositoryItemLookUpEdit repStatus;
        private GridColumn GridColumnnBackOrders;
        private GridColumn GridColumnnETA;
        private Button btnClear;
        private GridColumn GridColumnInfo1;
        private GridColumn GridColumnInfo2;
        private GridColumn GridColumnInfo3;
        private GridColumn GridColumnInfo4;
        private GridColumn GridColumnInfo5;
        private Button btnAll;
        private Button btnFresh1;
        private TextBox textBox1;
        private Label labelLot;
        private GridColumn GridColumnscNote4;
        private GridColumn GridColumnscNote5;
        private System.ComponentModel.Container components;
        #endregion

        #region Initialization

        /// <summary>
        /// The constructor calls LoadLabel right after InitializeComponent, so captions and texts
        /// are set before Load runs.
        /// </summary>
        public FrmInventoryEQ()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            ToolTip1 = new ToolTip();
            //
            LoadLabel();
            //
            BackColor = FrmMain.pcSkillColor;
            // The designer-time size is kept as the base for the font-change scaling in LoadLabel,
            // FrmSize and SaveFormState. It must be read before any resize.
            iWidth = Width;
            iHeight = Height;
            // Number columns and the nQTY summaries share the program-wide number format, so a
            // change to FrmMain.pszNumberF changes them all together.
            HelpProviderFormHelp.HelpNamespace = FrmMain.pszHelpFile;
            GridColumnnQty.DisplayFormat.FormatString = FrmMain.pszNumberF;
            GridColumnnAmount.DisplayFormat.FormatString = FrmMain.pszNumberF;
            GridColumnnAvgCost.DisplayFormat.FormatString = FrmMain.pszNumberF;
            GridColumnnCost.DisplayFormat.FormatString = FrmMain.pszNumberF;
            GridColumnnQtyD.DisplayFormat.FormatString = FrmMain.pszNumberF;
            GridColumnnAmountD.DisplayFormat.FormatString = FrmMain.pszNumberF;
            // The footer sum and the group footer sum of nQTY share one format. GroupSummary[0] is
            // the nQTY Sum item, because it is listed first in InitializeComponent.
            GridColumnnQty.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF + "}";
            GridView1.GroupSummary[0].DisplayFormat = GridColumnnQty.SummaryItem.DisplayFormat;
        }
        //
        // Clean up any resources being used.
        //
        protected override void Dispose(bool disposing)
        {
            // The streams and components are released only on an explicit Dispose, not when
            // disposing is false.
            if (disposing)
            {
                while (true)
                {
                    // The five layout snapshot streams are released here, after which
                    // ResetLayout_Click can no longer read them.
                    mGridStateG.Dispose();
                    mGridStateUC.Dispose();
                    mGridStateSerial.Dispose();
                    mGridStateSerialQuery.Dispose();
                    mGridStateLot.Dispose();
                    if (components != null)
                        components.Dispose();
                    break;
                }
            }
            // Base disposal runs in both cases, so the form's window handle is released even when
            // disposing is false.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code. It builds four tab pages, each a vertical split with filter controls on
        /// top and a grid below. GridView1 gets a condition that colors a whole row red when the
        /// GridColumnnAvailable value is below zero, even though that column is hidden. Load,
        /// Shown, Enter, Closing and BackColorChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            StyleFormatCondition styleFormatCondition1 = new StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryEQ));
            this.GridViewLocation = new GridView();
            this.GridColumnLocationD = new GridColumn();
            this.GridColumnnQtyD = new GridColumn();
            this.GridColumnnAmountD = new GridColumn();
            this.GridColumnnCostD = new GridColumn();
            this.GridColumnnAvgCostD = new GridColumn();
            this.GridControl1 = new GridControl();
            this.InventoryViewG = new DataView();
            this.dsInventory1 = new dsInventory();
            this.GridView1 = new GridView();
            this.GridColumnscItem = new GridColumn();
            this.GridColumnscName = new GridColumn();
            this.GridColumnvname = new GridColumn();
            this.GridColumnvname2 = new GridColumn();
            this.GridColumnnQty = new GridColumn();
            this.GridColumnnBackOrders = new GridColumn();
            this.GridColumnnETA = new GridColumn();
            this.GridColumnGroup = new GridColumn();
            this.repGroup = new RepositoryItemLookUpEdit();
            this.GridColumnnAverage = new GridColumn();
            this.GridColumnscType = new GridColumn();
            this.repCommon = new RepositoryItemLookUpEdit();
            this.GridColumnscUnit = new GridColumn();
            this.repUnit = new RepositoryItemLookUpEdit();
            this.GridColumnscCommodity = new GridColumn();
            this.repCommodity = new RepositoryItemLookUpEdit();
            this.GridColumnnAmount = new GridColumn();
            this.GridColumnnAvgCost = new GridColumn();
            this.GridColumnnCost = new GridColumn();
            this.GridColumnscUserdefine1 = new GridColumn();
            this.GridColumnscVendor = new GridColumn();
            this.repVendor = new RepositoryItemLookUpEdit();
            this.VendorView = new DataView();
            this.dsCommon1 = new dsCommon();
            this.GridColumnscLocation = new GridColumn();
            this.repLocation = new RepositoryItemLookUpEdit();
            this.GridColumnscNote = new GridColumn();
            this.GridColumnnAvailable = new GridColumn();
            this.GridColumnnReserved = new GridColumn();
            this.GridColumnGroup2 = new GridColumn();
            this.repGroup2 = new RepositoryItemLookUpEdit();
            this.GridColumnscStatus = new GridColumn();
            this.repStatus = new RepositoryItemLookUpEdit();
            this.HelpProviderFormHelp = new HelpProvider();
            this.label1 = new Label();
            this.txtFilter = new TextBox();
            this.btnFresh = new Button();
            this.chkHideNQty = new CheckBox();
            this.SplitContainerControlG = new SplitContainerControl();
            this.btnClear = new Button();
            this.TabControl1 = new TabControl();
            this.TabPage1 = new TabPage();
            this.TabPage2 = new TabPage();
            this.splitContainerControl2 = new SplitContainerControl();
            this.btnAll = new Button();
            this.txtSN = new TextBox();
            this.Label7 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.label2 = new Label();
            this.Button1 = new Button();
            this.label3 = new Label();
            this.GridControl2 = new GridControl();
            this.TransViewSerial = new DataView();
            this.GridView2 = new GridView();
            this.GridColumnscItem1 = new GridColumn();
            this.GridColumnscName1 = new GridColumn();
            this.GridColumnscSpec1 = new GridColumn();
            this.GridColumndLog1 = new GridColumn();
            this.GridColumnscLocation1 = new GridColumn();
            this.repLocation1 = new RepositoryItemLookUpEdit();
            this.GridColumnscSerial1 = new GridColumn();
            this.GridColumndIn1 = new GridColumn();
            this.GridColumnscNote1 = new GridColumn();
            this.GridColumndOut1 = new GridColumn();
            this.GridColumnscOrder1 = new GridColumn();
            this.GridColumnscType1 = new GridColumn();
            this.repCommon1 = new RepositoryItemLookUpEdit();
            this.GridColumnscUnit1 = new GridColumn();
            this.repUnit1 = new RepositoryItemLookUpEdit();
            this.GridColumnscVendor1 = new GridColumn();
            this.GridColumnbClosed1 = new GridColumn();
            this.GridColumndDue1 = new GridColumn();
            this.GridColumnInfo1 = new GridColumn();
            this.GridColumnInfo2 = new GridColumn();
            this.GridColumnInfo3 = new GridColumn();
            this.GridColumnInfo4 = new GridColumn();
            this.GridColumnInfo5 = new GridColumn();
            this.tabPage3 = new TabPage();
            this.splitContainerControl3 = new SplitContainerControl();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.dateTimePicker3 = new DateTimePicker();
            this.dateTimePicker4 = new DateTimePicker();
            this.label5 = new Label();
            this.button2 = new Button();
            this.label6 = new Label();
            this.GridControl3 = new GridControl();
            this.TransViewSerialQ = new DataView();
            this.GridView3 = new GridView();
            this.GridColumnscItem2 = new GridColumn();
            this.GridColumnscName2 = new GridColumn();
            this.GridColumnscSpec2 = new GridColumn();
            this.GridColumndLog2 = new GridColumn();
            this.GridColumnscLocation2 = new GridColumn();
            this.repLocation2 = new RepositoryItemLookUpEdit();
            this.GridColumnnIn2 = new GridColumn();
            this.GridColumnnOut2 = new GridColumn();
            this.GridColumnscNote2 = new GridColumn();
            this.GridColumndOut2 = new GridColumn();
            this.GridColumnscOrder2 = new GridColumn();
            this.GridColumnscType2 = new GridColumn();
            this.repCommon2 = new RepositoryItemLookUpEdit();
            this.GridColumnscUnit2 = new GridColumn();
            this.repUnit2 = new RepositoryItemLookUpEdit();
            this.GridColumnscVendor2 = new GridColumn();
            this.tabPage4 = new TabPage();
            this.splitContainerControl4 = new SplitContainerControl();
            this.btnFresh1 = new Button();
            this.textBox1 = new TextBox();
            this.labelLot = new Label();
            this.dateTimePicker5 = new DateTimePicker();
            this.dateTimePicker6 = new DateTimePicker();
            this.label8 = new Label();
            this.button3 = new Button();
            this.label9 = new Label();
            this.GridControl4 = new GridControl();
            this.LotView = new DataView();
            this.GridView4 = new GridView();
            this.GridColumnscItem3 = new GridColumn();
            this.GridColumnscName3 = new GridColumn();
            this.GridColumnscSpec3 = new GridColumn();
            this.GridColumnscLot3 = new GridColumn();
            this.GridColumnscLotNo3 = new GridColumn();
            this.GridColumndLog3 = new GridColumn();
            this.GridColumnscNote3 = new GridColumn();
            this.GridColumndDue3 = new GridColumn();
            this.GridColumnscType3 = new GridColumn();
            this.repCommon3 = new RepositoryItemLookUpEdit();
            this.GridColumnscUnit3 = new GridColumn();
            this.repUnit3 = new RepositoryItemLookUpEdit();
            this.GridColumnnQty3 = new GridColumn();
            this.GridColumnnClosed3 = new GridColumn();
            this.GridColumnnBalance3 = new GridColumn();
            this.GridColumnGroup3 = new GridColumn();
            this.repGroup3 = new RepositoryItemLookUpEdit();
            this.GridColumnscVendor3 = new GridColumn();
            this.repVendor3 = new RepositoryItemLookUpEdit();
            this.VendorView1 = new DataView();
            this.GridColumnscRemark3 = new GridColumn();
            this.GridColumnscNote4 = new GridColumn();
            this.GridColumnscNote5 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InventoryViewG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommodity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VendorView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerControlG)).BeginInit();
            this.SplitContainerControlG.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransViewSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit1)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransViewSerialQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit2)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LotView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVendor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VendorView1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridViewLocation
            // 
            this.GridViewLocation.Columns.AddRange(new GridColumn[] {
            this.GridColumnLocationD,
            this.GridColumnnQtyD,
            this.GridColumnnAmountD,
            this.GridColumnnCostD,
            this.GridColumnnAvgCostD});
            this.GridViewLocation.GridControl = this.GridControl1;
            this.GridViewLocation.Name = "GridViewLocation";
            this.GridViewLocation.OptionsBehavior.Editable = false;
            this.GridViewLocation.OptionsView.ShowGroupPanel = false;
            // 
            // GridColumnLocationD
            // 
            this.GridColumnLocationD.Caption = "GridColumnLocationD";
            this.GridColumnLocationD.FieldName = "scLocation";
            this.GridColumnLocationD.Name = "GridColumnLocationD";
            this.GridColumnLocationD.Visible = true;
            this.GridColumnLocationD.VisibleIndex = 0;
            this.GridColumnLocationD.Width = 200;
            // 
            // GridColumnnQtyD
            // 
            this.GridColumnnQtyD.Caption = "GridColumnnQtyD";
            this.GridColumnnQtyD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnQtyD.FieldName = "nQTY";
            this.GridColumnnQtyD.ImageAlignment = StringAlignment.Far;
            this.GridColumnnQtyD.Name = "GridColumnnQtyD";
            this.GridColumnnQtyD.Visible = true;
            this.GridColumnnQtyD.VisibleIndex = 1;
            this.GridColumnnQtyD.Width = 89;
            // 
            // GridColumnnAmountD
            // 
            this.GridColumnnAmountD.Caption = "GridColumnnAmountD";
            this.GridColumnnAmountD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnAmountD.FieldName = "";
            this.GridColumnnAmountD.ImageAlignment = StringAlignment.Far;
            this.GridColumnnAmountD.Name = "GridColumnnAmountD";
            this.GridColumnnAmountD.Visible = true;
            this.GridColumnnAmountD.VisibleIndex = 2;
            this.GridColumnnAmountD.Width = 90;
            // 
            // GridColumnnCostD
            // 
            this.GridColumnnCostD.Caption = "GridColumnnCostD";
            this.GridColumnnCostD.DisplayFormat.FormatString = "";
            this.GridColumnnCostD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnCostD.FieldName = "";
            this.GridColumnnCostD.ImageAlignment = StringAlignment.Far;
            this.GridColumnnCostD.Name = "GridColumnnCostD";
            this.GridColumnnCostD.OptionsColumn.ShowInCustomizationForm = false;
            this.GridColumnnCostD.Visible = true;
            this.GridColumnnCostD.VisibleIndex = 3;
            // 
            // GridColumnnAvgCostD
            // 
            this.GridColumnnAvgCostD.Caption = "GridColumnnAvgCostD";
            this.GridColumnnAvgCostD.DisplayFormat.FormatString = "";
            this.GridColumnnAvgCostD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnAvgCostD.FieldName = "";
            this.GridColumnnAvgCostD.ImageAlignment = StringAlignment.Far;
            this.GridColumnnAvgCostD.Name = "GridColumnnAvgCostD";
            this.GridColumnnAvgCostD.OptionsColumn.ShowInCustomizationForm = false;
            this.GridColumnnAvgCostD.Visible = true;
            this.GridColumnnAvgCostD.VisibleIndex = 4;
            // 
            // GridControl1
            // 
            this.GridControl1.DataSource = this.InventoryViewG;
            this.GridControl1.Dock = DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.GridViewLocation;
            gridLevelNode1.RelationName = "";
            this.GridControl1.LevelTree.Nodes.AddRange(new GridLevelNode[] {
            gridLevelNode1});
            this.GridControl1.Location = new Point(0, 0);
            this.GridControl1.MainView = this.GridView1;
            this.GridControl1.Name = "GridControl1";
            this.GridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repCommon,
            this.repUnit,
            this.repCommodity,
            this.repVendor,
            this.repLocation,
            this.repGroup,
            this.repGroup2,
            this.repStatus});
            this.GridControl1.Size = new Size(688, 349);
            this.GridControl1.TabIndex = 0;
            this.GridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView1,
            this.GridViewLocation});
            // 
            // InventoryViewG
            // 
            this.InventoryViewG.Table = this.dsInventory1.InventoryR;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("");
            this.dsInventory1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // GridView1
            // 
            this.GridView1.Columns.AddRange(new GridColumn[] {
            this.GridColumnscItem,
            this.GridColumnscName,
            this.GridColumnvname,
            this.GridColumnvname2,
            this.GridColumnnQty,
            this.GridColumnnBackOrders,
            this.GridColumnnETA,
            this.GridColumnGroup,
            this.GridColumnnAverage,
            this.GridColumnscType,
            this.GridColumnscUnit,
            this.GridColumnscCommodity,
            this.GridColumnnAmount,
            this.GridColumnnAvgCost,
            this.GridColumnnCost,
            this.GridColumnscUserdefine1,
            this.GridColumnscVendor,
            this.GridColumnscLocation,
            this.GridColumnscNote,
            this.GridColumnnAvailable,
            this.GridColumnnReserved,
            this.GridColumnGroup2,
            this.GridColumnscStatus,
            this.GridColumnscNote4,
            this.GridColumnscNote5});
            styleFormatCondition1.Appearance.ForeColor = Color.Red;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.GridColumnnAvailable;
            styleFormatCondition1.Condition = FormatConditionEnum.Less;
            styleFormatCondition1.Value1 = 0d;
            this.GridView1.FormatConditions.AddRange(new StyleFormatCondition[] {
            styleFormatCondition1});
            this.GridView1.GridControl = this.GridControl1;
            this.GridView1.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.GridView1.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "nQTY", this.GridColumnnQty, ""),
            new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, "", this.GridColumnnAverage, "")});
            this.GridView1.Name = "GridView1";
            this.GridView1.OptionsBehavior.Editable = false;
            this.GridView1.OptionsDetail.ShowDetailTabs = false;
            this.GridView1.OptionsView.ShowFooter = true;
            this.GridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.DrawGroup);
            this.GridView1.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // GridColumnscItem
            // 
            this.GridColumnscItem.Caption = "GridColumnscItem";
            this.GridColumnscItem.FieldName = "scItem";
            this.GridColumnscItem.Name = "GridColumnscItem";
            this.GridColumnscItem.SummaryItem.DisplayFormat = "";
            this.GridColumnscItem.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GridColumnscItem.Visible = true;
            this.GridColumnscItem.VisibleIndex = 0;
            this.GridColumnscItem.Width = 110;
            // 
            // GridColumnscName
            // 
            this.GridColumnscName.Caption = "GridColumnscName";
            this.GridColumnscName.FieldName = "szName";
            this.GridColumnscName.Name = "GridColumnscName";
            this.GridColumnscName.Visible = true;
            this.GridColumnscName.VisibleIndex = 1;
            this.GridColumnscName.Width = 175;
            // 
            // GridColumnvname
            // 
            this.GridColumnvname.Caption = "GridColumnvname";
            this.GridColumnvname.FieldName = "";
            this.GridColumnvname.Name = "GridColumnvname";
            this.GridColumnvname.Width = 175;
            // 
            // GridColumnvname2
            // 
            this.GridColumnvname2.Caption = "GridColumnvname2";
            this.GridColumnvname2.FieldName = "";
            this.GridColumnvname2.Name = "GridColumnvname2";
            this.GridColumnvname2.Width = 175;
            // 
            // GridColumnnQty
            // 
            this.GridColumnnQty.Caption = "GridColumnnQty";
            this.GridColumnnQty.DisplayFormat.FormatString = "";
            this.GridColumnnQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnQty.FieldName = "nQTY";
            this.GridColumnnQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnQty.ImageAlignment = StringAlignment.Far;
            this.GridColumnnQty.Name = "GridColumnnQty";
            this.GridColumnnQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GridColumnnQty.Visible = true;
            this.GridColumnnQty.VisibleIndex = 2;
            // 
            // GridColumnnBackOrders
            // 
            this.GridColumnnBackOrders.Caption = "GridColumnnBackOrders";
            this.GridColumnnBackOrders.DisplayFormat.FormatString = "";
            this.GridColumnnBackOrders.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnBackOrders.FieldName = "";
            this.GridColumnnBackOrders.Name = "GridColumnnBackOrders";
            this.GridColumnnBackOrders.Visible = true;
            this.GridColumnnBackOrders.VisibleIndex = 5;
            // 
            // GridColumnnETA
            // 
            this.GridColumnnETA.Caption = "GridColumnnETA";
            this.GridColumnnETA.DisplayFormat.FormatString = "";
            this.GridColumnnETA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnETA.FieldName = "";
            this.GridColumnnETA.Name = "GridColumnnETA";
            this.GridColumnnETA.Visible = true;
            this.GridColumnnETA.VisibleIndex = 6;
            // 
            // GridColumnGroup
            // 
            this.GridColumnGroup.Caption = "GridColumnGroup";
            this.GridColumnGroup.ColumnEdit = this.repGroup;
            this.GridColumnGroup.FieldName = "";
            this.GridColumnGroup.Name = "GridColumnGroup";
            this.GridColumnGroup.Visible = true;
            this.GridColumnGroup.VisibleIndex = 3;
            // 
            // repGroup
            // 
            this.repGroup.AutoHeight = false;
            this.repGroup.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repGroup.DisplayMember = "szName";
            this.repGroup.Name = "repGroup";
            this.repGroup.NullText = "";
            this.repGroup.ValueMember = "szCode";
            // 
            // GridColumnnAverage
            // 
            this.GridColumnnAverage.Caption = "GridColumnnAverage";
            this.GridColumnnAverage.DisplayFormat.FormatString = "";
            this.GridColumnnAverage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnAverage.FieldName = "";
            this.GridColumnnAverage.GroupFormat.FormatString = "";
            this.GridColumnnAverage.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnAverage.ImageAlignment = StringAlignment.Far;
            this.GridColumnnAverage.Name = "GridColumnnAverage";
            this.GridColumnnAverage.SummaryItem.DisplayFormat = "";
            this.GridColumnnAverage.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
            this.GridColumnnAverage.Visible = true;
            this.GridColumnnAverage.VisibleIndex = 4;
            // 
            // GridColumnscType
            // 
            this.GridColumnscType.Caption = "GridColumnscType";
            this.GridColumnscType.ColumnEdit = this.repCommon;
            this.GridColumnscType.FieldName = "";
            this.GridColumnscType.Name = "GridColumnscType";
            this.GridColumnscType.Visible = true;
            this.GridColumnscType.VisibleIndex = 7;
            // 
            // repCommon
            // 
            this.repCommon.AutoHeight = false;
            this.repCommon.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repCommon.DisplayMember = "szName";
            this.repCommon.Name = "repCommon";
            this.repCommon.NullText = "";
            this.repCommon.ValueMember = "szCode";
            // 
            // GridColumnscUnit
            // 
            this.GridColumnscUnit.Caption = "GridColumnscUnit";
            this.GridColumnscUnit.ColumnEdit = this.repUnit;
            this.GridColumnscUnit.FieldName = "";
            this.GridColumnscUnit.Name = "GridColumnscUnit";
            this.GridColumnscUnit.Visible = true;
            this.GridColumnscUnit.VisibleIndex = 8;
            // 
            // repUnit
            // 
            this.repUnit.AutoHeight = false;
            this.repUnit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repUnit.DisplayMember = "szName";
            this.repUnit.Name = "repUnit";
            this.repUnit.NullText = "";
            this.repUnit.ValueMember = "szCode";
            // 
            // GridColumnscCommodity
            // 
            this.GridColumnscCommodity.Caption = "GridColumnscCommodity";
            this.GridColumnscCommodity.ColumnEdit = this.repCommodity;
            this.GridColumnscCommodity.FieldName = "";
            this.GridColumnscCommodity.Name = "GridColumnscCommodity";
            this.GridColumnscCommodity.Visible = true;
            this.GridColumnscCommodity.VisibleIndex = 9;
            // 
            // repCommodity
            // 
            this.repCommodity.AutoHeight = false;
            this.repCommodity.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repCommodity.DisplayMember = "szName";
            this.repCommodity.Name = "repCommodity";
            this.repCommodity.NullText = "";
            this.repCommodity.ValueMember = "szCode";
            // 
            // GridColumnnAmount
            // 
            this.GridColumnnAmount.Caption = "GridColumnnAmount";
            this.GridColumnnAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnAmount.FieldName = "";
            this.GridColumnnAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnAmount.ImageAlignment = StringAlignment.Far;
            this.GridColumnnAmount.Name = "GridColumnnAmount";
            // 
            // GridColumnnAvgCost
            // 
            this.GridColumnnAvgCost.Caption = "GridColumnnAvgCost";
            this.GridColumnnAvgCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnAvgCost.FieldName = "";
            this.GridColumnnAvgCost.ImageAlignment = StringAlignment.Far;
            this.GridColumnnAvgCost.Name = "GridColumnnAvgCost";
            this.GridColumnnAvgCost.Visible = true;
            this.GridColumnnAvgCost.VisibleIndex = 10;
            // 
            // GridColumnnCost
            // 
            this.GridColumnnCost.Caption = "GridColumnnCost";
            this.GridColumnnCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnCost.FieldName = "";
            this.GridColumnnCost.ImageAlignment = StringAlignment.Far;
            this.GridColumnnCost.Name = "GridColumnnCost";
            this.GridColumnnCost.Visible = true;
            this.GridColumnnCost.VisibleIndex = 11;
            // 
            // GridColumnscUserdefine1
            // 
            this.GridColumnscUserdefine1.Caption = "GridColumnscUserdefine1";
            this.GridColumnscUserdefine1.FieldName = "";
            this.GridColumnscUserdefine1.Name = "GridColumnscUserdefine1";
            // 
            // GridColumnscVendor
            // 
            this.GridColumnscVendor.Caption = "GridColumnscVendor";
            this.GridColumnscVendor.ColumnEdit = this.repVendor;
            this.GridColumnscVendor.FieldName = "";
            this.GridColumnscVendor.Name = "GridColumnscVendor";
            this.GridColumnscVendor.Visible = true;
            this.GridColumnscVendor.VisibleIndex = 12;
            // 
            // repVendor
            // 
            this.repVendor.AutoHeight = false;
            this.repVendor.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repVendor.DataSource = this.VendorView;
            this.repVendor.DisplayMember = "";
            this.repVendor.Name = "repVendor";
            this.repVendor.NullText = "";
            this.repVendor.ValueMember = "";
            // 
            // VendorView
            // 
            this.VendorView.Table = this.dsCommon1.Vendor;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("");
            this.dsCommon1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // GridColumnscLocation
            // 
            this.GridColumnscLocation.Caption = "GridColumnscLocation";
            this.GridColumnscLocation.ColumnEdit = this.repLocation;
            this.GridColumnscLocation.FieldName = "scLocation";
            this.GridColumnscLocation.Name = "GridColumnscLocation";
            // 
            // repLocation
            // 
            this.repLocation.AutoHeight = false;
            this.repLocation.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repLocation.DisplayMember = "szName";
            this.repLocation.Name = "repLocation";
            this.repLocation.NullText = "";
            this.repLocation.ValueMember = "szCode";
            // 
            // GridColumnscNote
            // 
            this.GridColumnscNote.Caption = "";
            this.GridColumnscNote.FieldName = "";
            this.GridColumnscNote.Name = "GridColumnscNote";
            this.GridColumnscNote.Visible = true;
            this.GridColumnscNote.VisibleIndex = 13;
            // 
            // GridColumnnAvailable
            // 
            this.GridColumnnAvailable.Caption = "";
            this.GridColumnnAvailable.FieldName = "";
            this.GridColumnnAvailable.Name = "GridColumnnAvailable";
            // 
            // GridColumnnReserved
            // 
            this.GridColumnnReserved.Caption = "GridColumnnReserved";
            this.GridColumnnReserved.FieldName = "";
            this.GridColumnnReserved.Name = "GridColumnnReserved";
            // 
            // GridColumnGroup2
            // 
            this.GridColumnGroup2.Caption = "GridColumnGroup2";
            this.GridColumnGroup2.ColumnEdit = this.repGroup2;
            this.GridColumnGroup2.FieldName = "";
            this.GridColumnGroup2.Name = "GridColumnGroup2";
            this.GridColumnGroup2.Visible = true;
            this.GridColumnGroup2.VisibleIndex = 14;
            // 
            // repGroup2
            // 
            this.repGroup2.AutoHeight = false;
            this.repGroup2.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repGroup2.DisplayMember = "szName";
            this.repGroup2.Name = "repGroup2";
            this.repGroup2.NullText = "";
            this.repGroup2.ValueMember = "szCode";
            // 
            // GridColumnscStatus
            // 
            this.GridColumnscStatus.Caption = "GridColumnscStatus";
            this.GridColumnscStatus.ColumnEdit = this.repStatus;
            this.GridColumnscStatus.FieldName = "";
            this.GridColumnscStatus.Name = "GridColumnscStatus";
            this.GridColumnscStatus.Visible = true;
            this.GridColumnscStatus.VisibleIndex = 15;
            // 
            // repStatus
            // 
            this.repStatus.AutoHeight = false;
            this.repStatus.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repStatus.DisplayMember = "szName";
            this.repStatus.Name = "repStatus";
            this.repStatus.NullText = "";
            this.repStatus.ValueMember = "szCode";
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(72, 8);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(167, 26);
            this.txtFilter.TabIndex = 10;
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            // 
            // btnFresh
            // 
            this.btnFresh.BackColor = SystemColors.GradientInactiveCaption;
            this.btnFresh.FlatStyle = FlatStyle.Flat;
            this.btnFresh.Image = ((Image)(resources.GetObject("btnFresh.Image")));
            this.btnFresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFresh.Location = new Point(573, 8);
            this.btnFresh.MaximumSize = new Size(150, 25);
            this.btnFresh.Name = "btnFresh";
            this.btnFresh.Size = new Size(98, 25);
            this.btnFresh.TabIndex = 17;
            this.btnFresh.Text = "btnFresh";
            this.btnFresh.TextAlign = ContentAlignment.TopRight;
            this.btnFresh.UseVisualStyleBackColor = false;
            this.btnFresh.Click += new EventHandler(this.btnFresh_Click);
            // 
            // chkHideNQty
            // 
            this.chkHideNQty.BackColor = Color.Transparent;
            this.chkHideNQty.Location = new Point(392, 10);
            this.chkHideNQty.Name = "chkHideNQty";
            this.chkHideNQty.Size = new Size(175, 22);
            this.chkHideNQty.TabIndex = 17;
            this.chkHideNQty.Text = "chkHideNQty";
            this.chkHideNQty.UseVisualStyleBackColor = false;
            this.chkHideNQty.CheckedChanged += new EventHandler(this.chkHideNQty_CheckedChanged);
            // 
            // SplitContainerControlG
            // 
            this.SplitContainerControlG.CollapsePanel = SplitCollapsePanel.Panel1;
            this.SplitContainerControlG.Dock = DockStyle.Fill;
            this.SplitContainerControlG.Horizontal = false;
            this.SplitContainerControlG.Location = new Point(3, 3);
            this.SplitContainerControlG.Name = "SplitContainerControlG";
            this.SplitContainerControlG.Panel1.Controls.Add(this.btnClear);
            this.SplitContainerControlG.Panel1.Controls.Add(this.chkHideNQty);
            this.SplitContainerControlG.Panel1.Controls.Add(this.btnFresh);
            this.SplitContainerControlG.Panel1.Controls.Add(this.txtFilter);
            this.SplitContainerControlG.Panel1.Controls.Add(this.label1);
            this.SplitContainerControlG.Panel1.Text = "Panel1";
            this.SplitContainerControlG.Panel2.Controls.Add(this.GridControl1);
            this.SplitContainerControlG.Panel2.Text = "Panel2";
            this.SplitContainerControlG.Size = new Size(688, 398);
            this.SplitContainerControlG.SplitterPosition = 43;
            this.SplitContainerControlG.TabIndex = 18;
            this.SplitContainerControlG.Text = "SplitContainerControlG";
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Location = new Point(254, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(118, 26);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.tabPage3);
            this.TabControl1.Controls.Add(this.tabPage4);
            this.TabControl1.Dock = DockStyle.Fill;
            this.TabControl1.Location = new Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new Size(702, 435);
            this.TabControl1.TabIndex = 19;
            this.TabControl1.Click += new EventHandler(this.TabControl1_Click);
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.SplitContainerControlG);
            this.TabPage1.Location = new Point(4, 27);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new Padding(3);
            this.TabPage1.Size = new Size(694, 404);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "TabPage1";
            this.TabPage1.UseVisualStyleBackColor = true;
            this.TabPage1.Paint += new PaintEventHandler(this.tabPage1_Paint);
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.splitContainerControl2);
            this.TabPage2.Location = new Point(4, 25);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new Padding(3);
            this.TabPage2.Size = new Size(694, 406);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "TabPage2";
            this.TabPage2.UseVisualStyleBackColor = true;
            this.TabPage2.Paint += new PaintEventHandler(this.tabPage1_Paint);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.CollapsePanel = SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new Point(3, 3);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.btnAll);
            this.splitContainerControl2.Panel1.Controls.Add(this.txtSN);
            this.splitContainerControl2.Panel1.Controls.Add(this.Label7);
            this.splitContainerControl2.Panel1.Controls.Add(this.dateTimePicker1);
            this.splitContainerControl2.Panel1.Controls.Add(this.dateTimePicker2);
            this.splitContainerControl2.Panel1.Controls.Add(this.label2);
            this.splitContainerControl2.Panel1.Controls.Add(this.Button1);
            this.splitContainerControl2.Panel1.Controls.Add(this.label3);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.GridControl2);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new Size(688, 398);
            this.splitContainerControl2.SplitterPosition = 77;
            this.splitContainerControl2.TabIndex = 22;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // btnAll
            // 
            this.btnAll.FlatStyle = FlatStyle.Flat;
            this.btnAll.Location = new Point(437, 42);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new Size(176, 26);
            this.btnAll.TabIndex = 24;
            this.btnAll.Text = "btnAll";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            // 
            // txtSN
            // 
            this.txtSN.Location = new Point(136, 42);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new Size(175, 26);
            this.txtSN.TabIndex = 23;
            this.txtSN.TextChanged += new EventHandler(this.txtSN_TextChanged);
            this.txtSN.KeyDown += new KeyEventHandler(this.txtSN_KeyDown);
            this.txtSN.KeyPress += new KeyPressEventHandler(this.txtSN_KeyPress);
            // 
            // Label7
            // 
            this.Label7.BackColor = Color.Transparent;
            this.Label7.Location = new Point(11, 42);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(118, 20);
            this.Label7.TabIndex = 21;
            this.Label7.Text = "Label7";
            this.Label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(437, 10);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(176, 26);
            this.dateTimePicker1.TabIndex = 15;
            this.dateTimePicker1.ValueChanged += new EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new Point(135, 10);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(176, 26);
            this.dateTimePicker2.TabIndex = 16;
            this.dateTimePicker2.ValueChanged += new EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(315, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(118, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "label2";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Button1
            // 
            this.Button1.BackColor = SystemColors.GradientInactiveCaption;
            this.Button1.FlatStyle = FlatStyle.Flat;
            this.Button1.ForeColor = SystemColors.GradientActiveCaption;
            this.Button1.Image = ((Image)(resources.GetObject("Button1.Image")));
            this.Button1.Location = new Point(620, 9);
            this.Button1.MaximumSize = new Size(29, 24);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(29, 24);
            this.Button1.TabIndex = 17;
            this.Button1.UseVisualStyleBackColor = false;
            this.Button1.Click += new EventHandler(this.SerialQuery_Click);
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(13, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(118, 20);
            this.label3.TabIndex = 18;
            this.label3.Text = "label3";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GridControl2
            // 
            this.GridControl2.DataSource = this.TransViewSerial;
            this.GridControl2.Dock = DockStyle.Fill;
            this.GridControl2.Location = new Point(0, 0);
            this.GridControl2.MainView = this.GridView2;
            this.GridControl2.Name = "GridControl2";
            this.GridControl2.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repLocation1,
            this.repCommon1,
            this.repUnit1});
            this.GridControl2.Size = new Size(688, 315);
            this.GridControl2.TabIndex = 20;
            this.GridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView2});
            // 
            // TransViewSerial
            // 
            this.TransViewSerial.Table = this.dsInventory1.InventorySerial;
            // 
            // GridView2
            // 
            this.GridView2.Columns.AddRange(new GridColumn[] {
            this.GridColumnscItem1,
            this.GridColumnscName1,
            this.GridColumnscSpec1,
            this.GridColumndLog1,
            this.GridColumnscLocation1,
            this.GridColumnscSerial1,
            this.GridColumndIn1,
            this.GridColumnscNote1,
            this.GridColumndOut1,
            this.GridColumnscOrder1,
            this.GridColumnscType1,
            this.GridColumnscUnit1,
            this.GridColumnscVendor1,
            this.GridColumnbClosed1,
            this.GridColumndDue1,
            this.GridColumnInfo1,
            this.GridColumnInfo2,
            this.GridColumnInfo3,
            this.GridColumnInfo4,
            this.GridColumnInfo5});
            this.GridView2.GridControl = this.GridControl2;
            this.GridView2.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.GridView2.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "scItem", this.GridColumnscItem1, "")});
            this.GridView2.Name = "GridView2";
            this.GridView2.OptionsBehavior.Editable = false;
            this.GridView2.OptionsDetail.ShowDetailTabs = false;
            this.GridView2.OptionsPrint.ExpandAllDetails = true;
            this.GridView2.OptionsPrint.PrintDetails = true;
            this.GridView2.OptionsPrint.PrintPreview = true;
            this.GridView2.OptionsView.ShowFooter = true;
            this.GridView2.RowCellStyle += new RowCellStyleEventHandler(this.GridView2_RowCellStyle);
            this.GridView2.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // GridColumnscItem1
            // 
            this.GridColumnscItem1.Caption = "GridColumnscItem1";
            this.GridColumnscItem1.FieldName = "scItem";
            this.GridColumnscItem1.Name = "GridColumnscItem1";
            this.GridColumnscItem1.SummaryItem.DisplayFormat = "";
            this.GridColumnscItem1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GridColumnscItem1.Visible = true;
            this.GridColumnscItem1.VisibleIndex = 0;
            // 
            // GridColumnscName1
            // 
            this.GridColumnscName1.Caption = "GridColumnscName1";
            this.GridColumnscName1.FieldName = "szName";
            this.GridColumnscName1.Name = "GridColumnscName1";
            this.GridColumnscName1.Visible = true;
            this.GridColumnscName1.VisibleIndex = 1;
            // 
            // GridColumnscSpec1
            // 
            this.GridColumnscSpec1.Caption = "GridColumnscSpec1";
            this.GridColumnscSpec1.FieldName = "";
            this.GridColumnscSpec1.Name = "GridColumnscSpec1";
            this.GridColumnscSpec1.Visible = true;
            this.GridColumnscSpec1.VisibleIndex = 2;
            // 
            // GridColumndLog1
            // 
            this.GridColumndLog1.Caption = "GridColumndLog1";
            this.GridColumndLog1.DisplayFormat.FormatString = "";
            this.GridColumndLog1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndLog1.FieldName = "";
            this.GridColumndLog1.Name = "GridColumndLog1";
            this.GridColumndLog1.Visible = true;
            this.GridColumndLog1.VisibleIndex = 3;
            // 
            // GridColumnscLocation1
            // 
            this.GridColumnscLocation1.Caption = "GridColumnscLocation1";
            this.GridColumnscLocation1.ColumnEdit = this.repLocation1;
            this.GridColumnscLocation1.FieldName = "scLocation";
            this.GridColumnscLocation1.Name = "GridColumnscLocation1";
            this.GridColumnscLocation1.Visible = true;
            this.GridColumnscLocation1.VisibleIndex = 4;
            // 
            // repLocation1
            // 
            this.repLocation1.AutoHeight = false;
            this.repLocation1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repLocation1.DisplayMember = "szName";
            this.repLocation1.Name = "repLocation1";
            this.repLocation1.NullText = "";
            this.repLocation1.ValueMember = "szCode";
            // 
            // GridColumnscSerial1
            // 
            this.GridColumnscSerial1.Caption = "GridColumnscSerial1";
            this.GridColumnscSerial1.FieldName = "";
            this.GridColumnscSerial1.Name = "GridColumnscSerial1";
            this.GridColumnscSerial1.Visible = true;
            this.GridColumnscSerial1.VisibleIndex = 5;
            // 
            // GridColumndIn1
            // 
            this.GridColumndIn1.Caption = "GridColumndIn1";
            this.GridColumndIn1.DisplayFormat.FormatString = "";
            this.GridColumndIn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndIn1.FieldName = "";
            this.GridColumndIn1.Name = "GridColumndIn1";
            this.GridColumndIn1.Visible = true;
            this.GridColumndIn1.VisibleIndex = 6;
            // 
            // GridColumnscNote1
            // 
            this.GridColumnscNote1.Caption = "GridColumnscNote1";
            this.GridColumnscNote1.FieldName = "";
            this.GridColumnscNote1.Name = "GridColumnscNote1";
            this.GridColumnscNote1.Visible = true;
            this.GridColumnscNote1.VisibleIndex = 7;
            // 
            // GridColumndOut1
            // 
            this.GridColumndOut1.Caption = "GridColumndOut1";
            this.GridColumndOut1.DisplayFormat.FormatString = "";
            this.GridColumndOut1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndOut1.FieldName = "";
            this.GridColumndOut1.Name = "GridColumndOut1";
            this.GridColumndOut1.Visible = true;
            this.GridColumndOut1.VisibleIndex = 8;
            // 
            // GridColumnscOrder1
            // 
            this.GridColumnscOrder1.Caption = "GridColumnscOrder1";
            this.GridColumnscOrder1.FieldName = "";
            this.GridColumnscOrder1.Name = "GridColumnscOrder1";
            this.GridColumnscOrder1.Visible = true;
            this.GridColumnscOrder1.VisibleIndex = 10;
            // 
            // GridColumnscType1
            // 
            this.GridColumnscType1.Caption = "GridColumnscType1";
            this.GridColumnscType1.ColumnEdit = this.repCommon1;
            this.GridColumnscType1.FieldName = "";
            this.GridColumnscType1.Name = "GridColumnscType1";
            this.GridColumnscType1.Visible = true;
            this.GridColumnscType1.VisibleIndex = 9;
            // 
            // repCommon1
            // 
            this.repCommon1.AutoHeight = false;
            this.repCommon1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repCommon1.DisplayMember = "szName";
            this.repCommon1.Name = "repCommon1";
            this.repCommon1.NullText = "";
            this.repCommon1.ValueMember = "szCode";
            // 
            // GridColumnscUnit1
            // 
            this.GridColumnscUnit1.Caption = "GridColumnscUnit1";
            this.GridColumnscUnit1.ColumnEdit = this.repUnit1;
            this.GridColumnscUnit1.FieldName = "";
            this.GridColumnscUnit1.Name = "GridColumnscUnit1";
            this.GridColumnscUnit1.Visible = true;
            this.GridColumnscUnit1.VisibleIndex = 11;
            // 
            // repUnit1
            // 
            this.repUnit1.AutoHeight = false;
            this.repUnit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repUnit1.DisplayMember = "szName";
            this.repUnit1.Name = "repUnit1";
            this.repUnit1.NullText = "";
            this.repUnit1.ValueMember = "szCode";
            // 
            // GridColumnscVendor1
            // 
            this.GridColumnscVendor1.Caption = "GridColumnscVendor1";
            this.GridColumnscVendor1.FieldName = "";
            this.GridColumnscVendor1.Name = "GridColumnscVendor1";
            this.GridColumnscVendor1.Visible = true;
            this.GridColumnscVendor1.VisibleIndex = 12;
            // 
            // GridColumnbClosed1
            // 
            this.GridColumnbClosed1.Caption = "GridColumnbClosed1";
            this.GridColumnbClosed1.FieldName = "bClosed";
            this.GridColumnbClosed1.Name = "GridColumnbClosed1";
            // 
            // GridColumndDue1
            // 
            this.GridColumndDue1.Caption = "GridColumndDue1";
            this.GridColumndDue1.DisplayFormat.FormatString = "";
            this.GridColumndDue1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndDue1.FieldName = "dDueDate";
            this.GridColumndDue1.Name = "GridColumndDue1";
            // 
            // GridColumnInfo1
            // 
            this.GridColumnInfo1.Caption = "GridColumnInfo1";
            this.GridColumnInfo1.FieldName = "";
            this.GridColumnInfo1.Name = "GridColumnInfo1";
            this.GridColumnInfo1.Visible = true;
            this.GridColumnInfo1.VisibleIndex = 13;
            // 
            // GridColumnInfo2
            // 
            this.GridColumnInfo2.Caption = "GridColumnInfo2";
            this.GridColumnInfo2.FieldName = "";
            this.GridColumnInfo2.Name = "GridColumnInfo2";
            this.GridColumnInfo2.Visible = true;
            this.GridColumnInfo2.VisibleIndex = 14;
            // 
            // GridColumnInfo3
            // 
            this.GridColumnInfo3.Caption = "GridColumnInfo3";
            this.GridColumnInfo3.FieldName = "";
            this.GridColumnInfo3.Name = "GridColumnInfo3";
            this.GridColumnInfo3.Visible = true;
            this.GridColumnInfo3.VisibleIndex = 15;
            // 
            // GridColumnInfo4
            // 
            this.GridColumnInfo4.Caption = "GridColumnInfo4";
            this.GridColumnInfo4.FieldName = "";
            this.GridColumnInfo4.Name = "GridColumnInfo4";
            this.GridColumnInfo4.Visible = true;
            this.GridColumnInfo4.VisibleIndex = 16;
            // 
            // GridColumnInfo5
            // 
            this.GridColumnInfo5.Caption = "GridColumnInfo5";
            this.GridColumnInfo5.FieldName = "";
            this.GridColumnInfo5.Name = "GridColumnInfo5";
            this.GridColumnInfo5.Visible = true;
            this.GridColumnInfo5.VisibleIndex = 17;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitContainerControl3);
            this.tabPage3.Location = new Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(694, 406);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Paint += new PaintEventHandler(this.tabPage1_Paint);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.CollapsePanel = SplitCollapsePanel.Panel1;
            this.splitContainerControl3.Dock = DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new Point(3, 3);
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.textBox3);
            this.splitContainerControl3.Panel1.Controls.Add(this.label4);
            this.splitContainerControl3.Panel1.Controls.Add(this.dateTimePicker3);
            this.splitContainerControl3.Panel1.Controls.Add(this.dateTimePicker4);
            this.splitContainerControl3.Panel1.Controls.Add(this.label5);
            this.splitContainerControl3.Panel1.Controls.Add(this.button2);
            this.splitContainerControl3.Panel1.Controls.Add(this.label6);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.Controls.Add(this.GridControl3);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new Size(688, 398);
            this.splitContainerControl3.SplitterPosition = 77;
            this.splitContainerControl3.TabIndex = 23;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(136, 42);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(175, 26);
            this.textBox3.TabIndex = 23;
            this.textBox3.TextChanged += new EventHandler(this.textBox3_TextChanged);
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(11, 42);
            this.label4.Name = "label4";
            this.label4.Size = new Size(118, 20);
            this.label4.TabIndex = 21;
            this.label4.Text = "label4";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new Point(437, 10);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new Size(176, 26);
            this.dateTimePicker3.TabIndex = 15;
            this.dateTimePicker3.ValueChanged += new EventHandler(this.dateTimePicker3_ValueChanged);
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Location = new Point(135, 10);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new Size(176, 26);
            this.dateTimePicker4.TabIndex = 16;
            this.dateTimePicker4.ValueChanged += new EventHandler(this.dateTimePicker4_ValueChanged);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(315, 11);
            this.label5.Name = "label5";
            this.label5.Size = new Size(118, 20);
            this.label5.TabIndex = 19;
            this.label5.Text = "label5";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button2
            // 
            this.button2.BackColor = SystemColors.GradientInactiveCaption;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ForeColor = SystemColors.GradientActiveCaption;
            this.button2.Image = ((Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new Point(620, 9);
            this.button2.MaximumSize = new Size(29, 24);
            this.button2.Name = "button2";
            this.button2.Size = new Size(29, 24);
            this.button2.TabIndex = 17;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new Point(13, 11);
            this.label6.Name = "label6";
            this.label6.Size = new Size(118, 20);
            this.label6.TabIndex = 18;
            this.label6.Text = "label6";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GridControl3
            // 
            this.GridControl3.DataSource = this.TransViewSerialQ;
            this.GridControl3.Dock = DockStyle.Fill;
            this.GridControl3.Location = new Point(0, 0);
            this.GridControl3.MainView = this.GridView3;
            this.GridControl3.Name = "GridControl3";
            this.GridControl3.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repLocation2,
            this.repCommon2,
            this.repUnit2});
            this.GridControl3.Size = new Size(688, 315);
            this.GridControl3.TabIndex = 20;
            this.GridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView3});
            // 
            // TransViewSerialQ
            // 
            this.TransViewSerialQ.Sort = "";
            this.TransViewSerialQ.Table = this.dsInventory1.InventorySerialQ;
            // 
            // GridView3
            // 
            this.GridView3.Columns.AddRange(new GridColumn[] {
            this.GridColumnscItem2,
            this.GridColumnscName2,
            this.GridColumnscSpec2,
            this.GridColumndLog2,
            this.GridColumnscLocation2,
            this.GridColumnnIn2,
            this.GridColumnnOut2,
            this.GridColumnscNote2,
            this.GridColumndOut2,
            this.GridColumnscOrder2,
            this.GridColumnscType2,
            this.GridColumnscUnit2,
            this.GridColumnscVendor2});
            this.GridView3.GridControl = this.GridControl3;
            this.GridView3.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.GridView3.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", this.GridColumnnIn2, ""),
            new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", this.GridColumnnOut2, "")});
            this.GridView3.Name = "GridView3";
            this.GridView3.OptionsBehavior.Editable = false;
            this.GridView3.OptionsDetail.ShowDetailTabs = false;
            this.GridView3.OptionsPrint.ExpandAllDetails = true;
            this.GridView3.OptionsPrint.PrintDetails = true;
            this.GridView3.OptionsPrint.PrintPreview = true;
            this.GridView3.PopupMenuShowing += new PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // GridColumnscItem2
            // 
            this.GridColumnscItem2.Caption = "GridColumnscItem2";
            this.GridColumnscItem2.FieldName = "scItem";
            this.GridColumnscItem2.Name = "GridColumnscItem2";
            this.GridColumnscItem2.Visible = true;
            this.GridColumnscItem2.VisibleIndex = 0;
            // 
            // GridColumnscName2
            // 
            this.GridColumnscName2.Caption = "GridColumnscName2";
            this.GridColumnscName2.FieldName = "szName";
            this.GridColumnscName2.Name = "GridColumnscName2";
            this.GridColumnscName2.Visible = true;
            this.GridColumnscName2.VisibleIndex = 1;
            // 
            // GridColumnscSpec2
            // 
            this.GridColumnscSpec2.Caption = "GridColumnscSpec2";
            this.GridColumnscSpec2.FieldName = "";
            this.GridColumnscSpec2.Name = "GridColumnscSpec2";
            this.GridColumnscSpec2.Visible = true;
            this.GridColumnscSpec2.VisibleIndex = 2;
            // 
            // GridColumndLog2
            // 
            this.GridColumndLog2.Caption = "GridColumndLog2";
            this.GridColumndLog2.DisplayFormat.FormatString = "";
            this.GridColumndLog2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndLog2.FieldName = "";
            this.GridColumndLog2.Name = "GridColumndLog2";
            this.GridColumndLog2.Visible = true;
            this.GridColumndLog2.VisibleIndex = 3;
            // 
            // GridColumnscLocation2
            // 
            this.GridColumnscLocation2.Caption = "GridColumnscLocation2";
            this.GridColumnscLocation2.ColumnEdit = this.repLocation2;
            this.GridColumnscLocation2.FieldName = "scLocation";
            this.GridColumnscLocation2.Name = "GridColumnscLocation2";
            this.GridColumnscLocation2.Visible = true;
            this.GridColumnscLocation2.VisibleIndex = 4;
            // 
            // repLocation2
            // 
            this.repLocation2.AutoHeight = false;
            this.repLocation2.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repLocation2.DisplayMember = "szName";
            this.repLocation2.Name = "repLocation2";
            this.repLocation2.NullText = "";
            this.repLocation2.ValueMember = "szCode";
            // 
            // GridColumnnIn2
            // 
            this.GridColumnnIn2.Caption = "GridColumnnIn2";
            this.GridColumnnIn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnIn2.FieldName = "";
            this.GridColumnnIn2.ImageAlignment = StringAlignment.Far;
            this.GridColumnnIn2.Name = "GridColumnnIn2";
            this.GridColumnnIn2.Visible = true;
            this.GridColumnnIn2.VisibleIndex = 5;
            // 
            // GridColumnnOut2
            // 
            this.GridColumnnOut2.Caption = "GridColumnnOut2";
            this.GridColumnnOut2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnOut2.FieldName = "";
            this.GridColumnnOut2.ImageAlignment = StringAlignment.Far;
            this.GridColumnnOut2.Name = "GridColumnnOut2";
            this.GridColumnnOut2.Visible = true;
            this.GridColumnnOut2.VisibleIndex = 6;
            // 
            // GridColumnscNote2
            // 
            this.GridColumnscNote2.Caption = "GridColumnscNote2";
            this.GridColumnscNote2.FieldName = "";
            this.GridColumnscNote2.Name = "GridColumnscNote2";
            this.GridColumnscNote2.Visible = true;
            this.GridColumnscNote2.VisibleIndex = 7;
            // 
            // GridColumndOut2
            // 
            this.GridColumndOut2.Caption = "GridColumndOut2";
            this.GridColumndOut2.DisplayFormat.FormatString = "";
            this.GridColumndOut2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndOut2.FieldName = "";
            this.GridColumndOut2.Name = "GridColumndOut2";
            this.GridColumndOut2.Visible = true;
            this.GridColumndOut2.VisibleIndex = 8;
            // 
            // GridColumnscOrder2
            // 
            this.GridColumnscOrder2.Caption = "GridColumnscOrder2";
            this.GridColumnscOrder2.FieldName = "";
            this.GridColumnscOrder2.Name = "GridColumnscOrder2";
            this.GridColumnscOrder2.Visible = true;
            this.GridColumnscOrder2.VisibleIndex = 10;
            // 
            // GridColumnscType2
            // 
            this.GridColumnscType2.Caption = "GridColumnscType2";
            this.GridColumnscType2.ColumnEdit = this.repCommon2;
            this.GridColumnscType2.FieldName = "";
            this.GridColumnscType2.Name = "GridColumnscType2";
            this.GridColumnscType2.Visible = true;
            this.GridColumnscType2.VisibleIndex = 9;
            // 
            // repCommon2
            // 
            this.repCommon2.AutoHeight = false;
            this.repCommon2.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repCommon2.DisplayMember = "szName";
            this.repCommon2.Name = "repCommon2";
            this.repCommon2.NullText = "";
            this.repCommon2.ValueMember = "szCode";
            // 
            // GridColumnscUnit2
            // 
            this.GridColumnscUnit2.Caption = "GridColumnscUnit2";
            this.GridColumnscUnit2.ColumnEdit = this.repUnit2;
            this.GridColumnscUnit2.FieldName = "";
            this.GridColumnscUnit2.Name = "GridColumnscUnit2";
            this.GridColumnscUnit2.Visible = true;
            this.GridColumnscUnit2.VisibleIndex = 11;
            // 
            // repUnit2
            // 
            this.repUnit2.AutoHeight = false;
            this.repUnit2.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repUnit2.DisplayMember = "szName";
            this.repUnit2.Name = "repUnit2";
            this.repUnit2.NullText = "";
            this.repUnit2.ValueMember = "szCode";
            // 
            // GridColumnscVendor2
            // 
            this.GridColumnscVendor2.Caption = "GridColumnscVendor2";
            this.GridColumnscVendor2.FieldName = "";
            this.GridColumnscVendor2.Name = "GridColumnscVendor2";
            this.GridColumnscVendor2.Visible = true;
            this.GridColumnscVendor2.VisibleIndex = 12;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainerControl4);
            this.tabPage4.Location = new Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(694, 406);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.CollapsePanel = SplitCollapsePanel.Panel1;
            this.splitContainerControl4.Dock = DockStyle.Fill;
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new Point(3, 3);
            this.splitContainerControl4.Name = "splitContainerControl4";
            this.splitContainerControl4.Panel1.Controls.Add(this.btnFresh1);
            this.splitContainerControl4.Panel1.Controls.Add(this.textBox1);
            this.splitContainerControl4.Panel1.Controls.Add(this.labelLot);
            this.splitContainerControl4.Panel1.Controls.Add(this.dateTimePicker5);
            this.splitContainerControl4.Panel1.Controls.Add(this.dateTimePicker6);
            this.splitContainerControl4.Panel1.Controls.Add(this.label8);
            this.splitContainerControl4.Panel1.Controls.Add(this.button3);
            this.splitContainerControl4.Panel1.Controls.Add(this.label9);
            this.splitContainerControl4.Panel1.Text = "Panel1";
            this.splitContainerControl4.Panel2.Controls.Add(this.GridControl4);
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new Size(688, 400);
            this.splitContainerControl4.SplitterPosition = 79;
            this.splitContainerControl4.TabIndex = 23;
            this.splitContainerControl4.Text = "splitContainerControl4";
            // 
            // btnFresh1
            // 
            this.btnFresh1.FlatStyle = FlatStyle.Flat;
            this.btnFresh1.Location = new Point(437, 42);
            this.btnFresh1.Name = "btnFresh1";
            this.btnFresh1.Size = new Size(176, 26);
            this.btnFresh1.TabIndex = 28;
            this.btnFresh1.Text = "btnFresh1";
            this.btnFresh1.UseVisualStyleBackColor = true;
            this.btnFresh1.Click += new EventHandler(this.btnFresh1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(135, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(176, 26);
            this.textBox1.TabIndex = 27;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // labelLot
            // 
            this.labelLot.BackColor = Color.Transparent;
            this.labelLot.Location = new Point(10, 42);
            this.labelLot.Name = "labelLot";
            this.labelLot.Size = new Size(118, 20);
            this.labelLot.TabIndex = 25;
            this.labelLot.Text = "labelLot";
            this.labelLot.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.Location = new Point(437, 10);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new Size(176, 26);
            this.dateTimePicker5.TabIndex = 15;
            this.dateTimePicker5.ValueChanged += new EventHandler(this.dateTimePicker5_ValueChanged);
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.Location = new Point(135, 10);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new Size(176, 26);
            this.dateTimePicker6.TabIndex = 16;
            this.dateTimePicker6.ValueChanged += new EventHandler(this.dateTimePicker6_ValueChanged);
            // 
            // label8
            // 
            this.label8.BackColor = Color.Transparent;
            this.label8.Location = new Point(315, 11);
            this.label8.Name = "label8";
            this.label8.Size = new Size(118, 20);
            this.label8.TabIndex = 19;
            this.label8.Text = "label9";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.GradientInactiveCaption;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.ForeColor = SystemColors.GradientActiveCaption;
            this.button3.Image = ((Image)(resources.GetObject("button3.Image")));
            this.button3.Location = new Point(620, 9);
            this.button3.MaximumSize = new Size(29, 24);
            this.button3.Name = "button3";
            this.button3.Size = new Size(29, 24);
            this.button3.TabIndex = 17;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label9
            // 
            this.label9.BackColor = Color.Transparent;
            this.label9.Location = new Point(13, 11);
            this.label9.Name = "label9";
            this.label9.Size = new Size(118, 20);
            this.label9.TabIndex = 18;
            this.label9.Text = "label8";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GridControl4
            // 
            this.GridControl4.DataSource = this.LotView;
            this.GridControl4.Dock = DockStyle.Fill;
            this.GridControl4.Location = new Point(0, 0);
            this.GridControl4.MainView = this.GridView4;
            this.GridControl4.Name = "GridControl4";
            this.GridControl4.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repGroup3,
            this.repCommon3,
            this.repUnit3,
            this.repVendor3});
            this.GridControl4.Size = new Size(688, 315);
            this.GridControl4.TabIndex = 20;
            this.GridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView4});
            // 
            // LotView
            // 
            this.LotView.Table = this.dsInventory1.InventoryLotnumber;
            // 
            // GridView4
            // 
            this.GridView4.Columns.AddRange(new GridColumn[] {
            this.GridColumnscItem3,
            this.GridColumnscName3,
            this.GridColumnscSpec3,
            this.GridColumnscLot3,
            this.GridColumnscLotNo3,
            this.GridColumndLog3,
            this.GridColumnscNote3,
            this.GridColumndDue3,
            this.GridColumnscType3,
            this.GridColumnscUnit3,
            this.GridColumnnQty3,
            this.GridColumnnClosed3,
            this.GridColumnnBalance3,
            this.GridColumnGroup3,
            this.GridColumnscVendor3,
            this.GridColumnscRemark3});
            this.GridView4.GridControl = this.GridControl4;
            this.GridView4.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.GridView4.Name = "GridView4";
            this.GridView4.OptionsBehavior.Editable = false;
            this.GridView4.OptionsDetail.ShowDetailTabs = false;
            this.GridView4.OptionsPrint.ExpandAllDetails = true;
            this.GridView4.OptionsPrint.PrintDetails = true;
            this.GridView4.OptionsPrint.PrintPreview = true;
            // 
            // GridColumnscItem3
            // 
            this.GridColumnscItem3.Caption = "GridColumnscItem3";
            this.GridColumnscItem3.FieldName = "scItem";
            this.GridColumnscItem3.Name = "GridColumnscItem3";
            this.GridColumnscItem3.Visible = true;
            this.GridColumnscItem3.VisibleIndex = 0;
            // 
            // GridColumnscName3
            // 
            this.GridColumnscName3.Caption = "GridColumnscName3";
            this.GridColumnscName3.FieldName = "szName";
            this.GridColumnscName3.Name = "GridColumnscName3";
            this.GridColumnscName3.Visible = true;
            this.GridColumnscName3.VisibleIndex = 1;
            // 
            // GridColumnscSpec3
            // 
            this.GridColumnscSpec3.Caption = "GridColumnscSpec3";
            this.GridColumnscSpec3.FieldName = "";
            this.GridColumnscSpec3.Name = "GridColumnscSpec3";
            this.GridColumnscSpec3.Visible = true;
            this.GridColumnscSpec3.VisibleIndex = 2;
            // 
            // GridColumnscLot3
            // 
            this.GridColumnscLot3.Caption = "GridColumnscLot3";
            this.GridColumnscLot3.FieldName = "";
            this.GridColumnscLot3.Name = "GridColumnscLot3";
            this.GridColumnscLot3.Visible = true;
            this.GridColumnscLot3.VisibleIndex = 3;
            // 
            // GridColumnscLotNo3
            // 
            this.GridColumnscLotNo3.Caption = "GridColumnscLotNo3";
            this.GridColumnscLotNo3.FieldName = "";
            this.GridColumnscLotNo3.Name = "GridColumnscLotNo3";
            this.GridColumnscLotNo3.Visible = true;
            this.GridColumnscLotNo3.VisibleIndex = 4;
            // 
            // GridColumndLog3
            // 
            this.GridColumndLog3.Caption = "GridColumndLog3";
            this.GridColumndLog3.DisplayFormat.FormatString = "";
            this.GridColumndLog3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndLog3.FieldName = "";
            this.GridColumndLog3.Name = "GridColumndLog3";
            this.GridColumndLog3.Visible = true;
            this.GridColumndLog3.VisibleIndex = 5;
            // 
            // GridColumnscNote3
            // 
            this.GridColumnscNote3.Caption = "GridColumnscNote3";
            this.GridColumnscNote3.FieldName = "";
            this.GridColumnscNote3.Name = "GridColumnscNote3";
            this.GridColumnscNote3.Visible = true;
            this.GridColumnscNote3.VisibleIndex = 6;
            // 
            // GridColumndDue3
            // 
            this.GridColumndDue3.Caption = "GridColumndDue3";
            this.GridColumndDue3.DisplayFormat.FormatString = "";
            this.GridColumndDue3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GridColumndDue3.FieldName = "dDueDate";
            this.GridColumndDue3.Name = "GridColumndDue3";
            this.GridColumndDue3.Visible = true;
            this.GridColumndDue3.VisibleIndex = 7;
            // 
            // GridColumnscType3
            // 
            this.GridColumnscType3.Caption = "GridColumnscType3";
            this.GridColumnscType3.ColumnEdit = this.repCommon3;
            this.GridColumnscType3.FieldName = "";
            this.GridColumnscType3.Name = "GridColumnscType3";
            this.GridColumnscType3.Visible = true;
            this.GridColumnscType3.VisibleIndex = 8;
            // 
            // repCommon3
            // 
            this.repCommon3.AutoHeight = false;
            this.repCommon3.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repCommon3.DisplayMember = "szName";
            this.repCommon3.Name = "repCommon3";
            this.repCommon3.NullText = "";
            this.repCommon3.ValueMember = "szCode";
            // 
            // GridColumnscUnit3
            // 
            this.GridColumnscUnit3.Caption = "GridColumnscUnit3";
            this.GridColumnscUnit3.ColumnEdit = this.repUnit3;
            this.GridColumnscUnit3.FieldName = "";
            this.GridColumnscUnit3.Name = "GridColumnscUnit3";
            this.GridColumnscUnit3.Visible = true;
            this.GridColumnscUnit3.VisibleIndex = 9;
            // 
            // repUnit3
            // 
            this.repUnit3.AutoHeight = false;
            this.repUnit3.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repUnit3.DisplayMember = "szName";
            this.repUnit3.Name = "repUnit3";
            this.repUnit3.NullText = "";
            this.repUnit3.ValueMember = "szCode";
            // 
            // GridColumnnQty3
            // 
            this.GridColumnnQty3.Caption = "GridColumnnQty3";
            this.GridColumnnQty3.DisplayFormat.FormatString = "";
            this.GridColumnnQty3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnQty3.FieldName = "";
            this.GridColumnnQty3.ImageAlignment = StringAlignment.Far;
            this.GridColumnnQty3.Name = "GridColumnnQty3";
            this.GridColumnnQty3.Visible = true;
            this.GridColumnnQty3.VisibleIndex = 10;
            // 
            // GridColumnnClosed3
            // 
            this.GridColumnnClosed3.Caption = "GridColumnnClosed3";
            this.GridColumnnClosed3.DisplayFormat.FormatString = "";
            this.GridColumnnClosed3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnClosed3.FieldName = "bClosed";
            this.GridColumnnClosed3.ImageAlignment = StringAlignment.Far;
            this.GridColumnnClosed3.Name = "GridColumnnClosed3";
            this.GridColumnnClosed3.Visible = true;
            this.GridColumnnClosed3.VisibleIndex = 11;
            // 
            // GridColumnnBalance3
            // 
            this.GridColumnnBalance3.Caption = "GridColumnnBalance3";
            this.GridColumnnBalance3.DisplayFormat.FormatString = "";
            this.GridColumnnBalance3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GridColumnnBalance3.FieldName = "";
            this.GridColumnnBalance3.ImageAlignment = StringAlignment.Far;
            this.GridColumnnBalance3.Name = "GridColumnnBalance3";
            this.GridColumnnBalance3.Visible = true;
            this.GridColumnnBalance3.VisibleIndex = 12;
            // 
            // GridColumnGroup3
            // 
            this.GridColumnGroup3.Caption = "GridColumnGroup3";
            this.GridColumnGroup3.ColumnEdit = this.repGroup3;
            this.GridColumnGroup3.FieldName = "";
            this.GridColumnGroup3.Name = "GridColumnGroup3";
            this.GridColumnGroup3.Visible = true;
            this.GridColumnGroup3.VisibleIndex = 13;
            // 
            // repGroup3
            // 
            this.repGroup3.AutoHeight = false;
            this.repGroup3.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repGroup3.DisplayMember = "szName";
            this.repGroup3.Name = "repGroup3";
            this.repGroup3.NullText = "";
            this.repGroup3.ValueMember = "szCode";
            // 
            // GridColumnscVendor3
            // 
            this.GridColumnscVendor3.Caption = "GridColumnscVendor3";
            this.GridColumnscVendor3.ColumnEdit = this.repVendor3;
            this.GridColumnscVendor3.FieldName = "";
            this.GridColumnscVendor3.Name = "GridColumnscVendor3";
            this.GridColumnscVendor3.Visible = true;
            this.GridColumnscVendor3.VisibleIndex = 14;
            // 
            // repVendor3
            // 
            this.repVendor3.AutoHeight = false;
            this.repVendor3.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repVendor3.DataSource = this.VendorView1;
            this.repVendor3.DisplayMember = "";
            this.repVendor3.Name = "repVendor3";
            this.repVendor3.NullText = "";
            this.repVendor3.ValueMember = "";
            // 
            // VendorView1
            // 
            this.VendorView1.Table = this.dsCommon1.Vendor;
            // 
            // GridColumnscRemark3
            // 
            this.GridColumnscRemark3.Caption = "GridColumnscRemark3";
            this.GridColumnscRemark3.FieldName = "";
            this.GridColumnscRemark3.Name = "GridColumnscRemark3";
            this.GridColumnscRemark3.Visible = true;
            this.GridColumnscRemark3.VisibleIndex = 15;
            // 
            // GridColumnscNote4
            // 
            this.GridColumnscNote4.Caption = "GridColumnscNote4";
            this.GridColumnscNote4.FieldName = "";
            this.GridColumnscNote4.Name = "GridColumnscNote4";
            this.GridColumnscNote4.Visible = true;
            this.GridColumnscNote4.VisibleIndex = 16;
            // 
            // GridColumnscNote5
            // 
            this.GridColumnscNote5.Caption = "GridColumnscNote5";
            this.GridColumnscNote5.FieldName = "";
            this.GridColumnscNote5.Name = "GridColumnscNote5";
            this.GridColumnscNote5.Visible = true;
            this.GridColumnscNote5.VisibleIndex = 17;
            // 
            // FrmInventoryEQ
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(702, 435);
            this.Controls.Add(this.TabControl1);
            this.DoubleBuffered = true;
            this.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.HelpProviderFormHelp.SetHelpKeyword(this, "");
            this.HelpProviderFormHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInventoryEQ";
            this.HelpProviderFormHelp.SetShowHelp(this, true);
            this.StartPosition = FormStartPosition.Manual;
            this.Tag = "";
            this.Text = "";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new EventHandler(this.FrmInventoryL_Load);
            this.Shown += new EventHandler(this.FrmSize);
            this.BackColorChanged += new EventHandler(this.FrmInventoryEQ_BackColorChanged);
            this.Enter += new EventHandler(this.FrmInventoryL_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InventoryViewG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommodity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VendorView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerControlG)).EndInit();
            this.SplitContainerControlG.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransViewSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransViewSerialQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit2)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LotView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCommon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repVendor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VendorView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Load order matters here. The commands get their connection before MyProcessQuery sets
        /// their text and parameters, and MyProcessQuery must run before RefreshData executes
        /// MyDbCommand and MyDbCommand1.
        /// </summary>
        private void FrmInventoryL_Load(object sender, EventArgs e)
        {
            // Under this title the third page is dropped, so every later page moves down one
            // index. TabControl1_Click and FrmInventoryEQ_BackColorChanged tell the third and
            // the lot page by the page itself.
            if (FrmMain.psTitle == FrmMain.m_pszB5Title)
            {
                TabControl1.TabPages.RemoveAt(2);
            }

            // Each helper drives the text filter of one view. They are fed by the TextChanged
            // handlers of txtFilter, txtSN, textBox3 and textBox1.
            this.Gans = new GridViewFilterHelperInv(this.GridView1);
            this.Gans1 = new GridViewFilterHelper(this.GridView2);
            this.Gans2 = new GridViewFilterHelper(this.GridView3);
            this.Gans3 = new GridViewFilterHelper(this.GridView4);
            //      
            MyDbCommand = MyDbProvider.GetCommand();
            // Seventeen commands are created one by one, each one separately configured by
            // MyProcessQuery.
            MyDbCommand1 = MyDbProvider.GetCommand();
            MyDbCommand2 = MyDbProvider.GetCommand();
            MyDbCommand3 = MyDbProvider.GetCommand();
            MyDbCommand4 = MyDbProvider.GetCommand();
            MyDbCommand5 = MyDbProvider.GetCommand();
            MyDbCommand6 = MyDbProvider.GetCommand();
            MyDbCommand7 = MyDbProvider.GetCommand();
            MyDbCommand8 = MyDbProvider.GetCommand();
            MyDbCommand9 = MyDbProvider.GetCommand();
            MyDbCommand10 = MyDbProvider.GetCommand();
            MyDbCommand11 = MyDbProvider.GetCommand();
            MyDbCommand12 = MyDbProvider.GetCommand();
            MyDbCommand13 = MyDbProvider.GetCommand();
            MyDbCommand14 = MyDbProvider.GetCommand();
            MyDbCommand15 = MyDbProvider.GetCommand();
            MyDbCommand16 = MyDbProvider.GetCommand();
            // Every command shares FrmMain.ConnectionDb. Each loader opens that connection if
            // needed and closes it when it is done, so no command may count on it staying open.
            MyDbCommand.Connection = FrmMain.ConnectionDb;
            MyDbCommand1.Connection = FrmMain.ConnectionDb;
            MyDbCommand2.Connection = FrmMain.ConnectionDb;
            MyDbCommand3.Connection = FrmMain.ConnectionDb;
            MyDbCommand4.Connection = FrmMain.ConnectionDb;
            MyDbCommand5.Connection = FrmMain.ConnectionDb;
            MyDbCommand6.Connection = FrmMain.ConnectionDb;
            MyDbCommand7.Connection = FrmMain.ConnectionDb;
            MyDbCommand8.Connection = FrmMain.ConnectionDb;
            MyDbCommand9.Connection = FrmMain.ConnectionDb;
            MyDbCommand10.Connection = FrmMain.ConnectionDb;
            MyDbCommand11.Connection = FrmMain.ConnectionDb;
            MyDbCommand12.Connection = FrmMain.ConnectionDb;
            MyDbCommand13.Connection = FrmMain.ConnectionDb;
            MyDbCommand14.Connection = FrmMain.ConnectionDb;
            MyDbCommand15.Connection = FrmMain.ConnectionDb;
            MyDbCommand16.Connection = FrmMain.ConnectionDb;
            //
            FrmMain.SetGridViewFont(GridView1);
            // The detail template view gets the program font as well, and not just the four main
            // views.
            FrmMain.SetGridViewFont(GridViewLocation);
            FrmMain.SetGridViewFont(GridView2);
            FrmMain.SetGridViewFont(GridView3);
            FrmMain.SetGridViewFont(GridView4);
            //
            FrmMain.SetComboBoxData("SELECT scCode FROM tInventoryType ORDER BY scCode", TypeArrayList);
            // SetComboBoxData receives the list by reference and fills it from the query's scCode
            // column.
            FrmMain.SetComboBoxData("SELECT scCode FROM tItemUnitName ORDER BY scCode", UnitArrayList);
            FrmMain.SetComboBoxData("SELECT scCode FROM tCommodityType ORDER BY scCode", CommodityArrayList);
            FrmMain.SetComboBoxData("SELECT scCode FROM tInventoryLocation ORDER BY scCode", LocationArrayList);

            //商品群組
            FrmMain.SetComboBoxData("SELECT scCode FROM tItemGroup ORDER BY scCode", GroupArrayList);

            // Status codes for the repStatus lookup. The code string is what the grid cell must
            // hold for the caption to show.
            MiscArrayList.Add(new MiscTable("00", FrmMain.GetWord("43906")));     //正常
            MiscArrayList.Add(new MiscTable("01", FrmMain.GetWord("43908")));     //暫停出貨
            MiscArrayList.Add(new MiscTable("02", FrmMain.GetWord("43900")));     //刪除
            MiscArrayList.Add(new MiscTable("03", FrmMain.GetWord("43952")));     //試銷
            MiscArrayList.Add(new MiscTable("04", FrmMain.GetWord("68639")));     //買入可賣出 
            MiscArrayList.Add(new MiscTable("05", FrmMain.GetWord("43944")));     //停產
            MiscArrayList.Add(new MiscTable("06", FrmMain.GetWord("64205")));     //免上傳
            MiscArrayList.Add(new MiscTable("07", FrmMain.GetWord("43924")));     //減價清倉
            MiscArrayList.Add(new MiscTable("08", FrmMain.GetWord("43938")));     //可退
            if (!string.IsNullOrEmpty(FrmMain.GetWord("")))
                MiscArrayList.Add(new MiscTable("", FrmMain.GetWord("")));
            else
                MiscArrayList.Add(new MiscTable("", ""));
            if (!string.IsNullOrEmpty(FrmMain.GetWord("")))
                MiscArrayList.Add(new MiscTable("", FrmMain.GetWord("")));
            else
                MiscArrayList.Add(new MiscTable("", ""));
            if (!string.IsNullOrEmpty(FrmMain.GetWord("")))
                MiscArrayList.Add(new MiscTable("", FrmMain.GetWord("")));
            else
                MiscArrayList.Add(new MiscTable("", ""));

            // Several lookups share one ArrayList. Adding to a list after this point changes every
            // editor bound to it.
            repCommon.DataSource = TypeArrayList;
            repUnit.DataSource = UnitArrayList;
            repCommodity.DataSource = CommodityArrayList;
            repLocation.DataSource = LocationArrayList;
            repCommon1.DataSource = TypeArrayList;
            repUnit1.DataSource = UnitArrayList;
            repCommon2.DataSource = TypeArrayList;
            repUnit2.DataSource = UnitArrayList;
            // The group lookups on the stock tab and the lot tab share GroupArrayList.
            repGroup3.DataSource = GroupArrayList;
            repCommon3.DataSource = TypeArrayList;
            repUnit3.DataSource = UnitArrayList;
            repGroup.DataSource = GroupArrayList;
            repGroup2.DataSource = GroupArrayList;
            repStatus.DataSource = MiscArrayList;

            MyProcessQuery();

            RefreshData();

            // This uses a separate ODBC connection (ConnectionStd), opened only if closed and
            // closed again before Load ends.
            OdbcCommand cmd1 = new OdbcCommand();
            cmd1.Connection = FrmMain.ConnectionStd;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // A failed read leaves dsCommon1.Vendor empty, and the vendor lookups then show blank
            // text.
            try
            {
                GP.GetVendorTable(dsCommon1.Vendor);
            }
            catch
            {
            }
            // The query selects the items whose scMark1 is 'I'. It runs on ConnectionStd and not
            // on ConnectionDb.
            cmd1.CommandText = "SELECT tItemAccount.scItem FROM tItemAccount WHERE (tItemAccount.scMark1 = 'I')";
            // Clone is shallow. It gives a new list, so the rows added below don't appear in
            // repLocation, while the existing location entries stay shared.
            ItemArrayList = (ArrayList)LocationArrayList.Clone();
            // The reader is closed right after the loop, before ConnectionStd is closed. If
            // ExecuteReader throws, ConnectionStd stays open and Load stops here.
            OdbcDataReader odr = cmd1.ExecuteReader();
            while (odr.Read())
            {
                // Each item code is added with the code as both value and caption, so the location
                // column shows item codes as they are stored.
                ItemArrayList.Add(new MiscTable(odr[0].ToString(), odr[0].ToString()));
            }
            odr.Close();
            // The first two serial grids resolve scLocation against location codes plus the item
            // codes read above. Each item code is shown as its own caption.
            repLocation1.DataSource = ItemArrayList;
            repLocation2.DataSource = ItemArrayList;
            FrmMain.ConnectionStd.Close();
            // repVendor is pointed at VendorView again now that the Vendor table has been filled.
            repVendor.DataSource = VendorView;

            // The status bar count is that of InventoryViewG after its RowFilter, not of the
            // table.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + InventoryViewG.Count.ToString(FrmMain.pszNumberF);
            // Resets the cursor left as a wait cursor by RefreshData.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            //
            StartedColor = this.BackColor;
            // Sets the toolbar state before FormChangeAttributesText sends it to the main window.
            pRefreshState = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach;
            FormChangeAttributesText(pRefreshState);
            // SizeChanged is subscribed before GetFormState. Any size restored by that call
            // therefore passes through FrmSize, and the rescaling happens.
            this.SizeChanged += new System.EventHandler(this.FrmSize);
            GP.GetFormState(this);
            // The designer layouts are snapshotted here, after GetFormState and before the
            // registry layouts are restored. See GridViewLayout.
            GridViewLayout(false);
            //
            if (FrmMain.pbIsMaximized)
                FrmSize(this, new EventArgs());
            //
            GetPeriodSE DatePeriod = new GetPeriodSE();
            // The same helper is run twice. The start picker takes the start of the period for
            // m_pszOrderDate, and the end picker takes the end of the period for m_pszDueDate.
            DatePeriod.Process(FrmMain.m_pszOrderDate);
            // Setting these pickers also sets their mirrors on the other two tabs through the
            // ValueChanged handlers.
            dateTimePicker2.Value = DatePeriod.StartDate;
            // StartDate has already been copied to dateTimePicker2, so the second Process call can
            // overwrite the helper's dates.
            DatePeriod.Process(FrmMain.m_pszDueDate);
            // Writing dateTimePicker1 starts the end-picker mirror chain, which fills
            // dateTimePicker3 and dateTimePicker5 as well.
            dateTimePicker1.Value = DatePeriod.EndDate;
            //
            if (!FrmMain.pbIsCost)
            {
                // The detail cost columns are hidden without cost rights. ResetLayout_Click
                // repeats this because the saved designer layout still shows them.
                GridColumnnCostD.Visible = false;
                // The per-location cost columns are hidden here, after the registry layout
                // restore, so a saved layout that shows them can't bring them back.
                GridColumnnAvgCostD.Visible = false;
            }
        }

        /// <summary>
        /// Captions are copied from controls set earlier in this method, so the order of
        /// assignments matters. For example, Label7, label4 and labelLot copy label1, and the grid
        /// 2 and 3 captions copy grid 1 captions.
        /// </summary>
        public void LoadLabel()
        {
            #region codetranslator

            label1.Text = FrmMain.GetWord("7889");
            btnClear.Text = FrmMain.GetWord("");
            chkHideNQty.Text = FrmMain.GetWord("58959"); //"隱藏無庫存商品";

            // The serial search label copies the stock filter label text.
            Label7.Text = label1.Text;
            label3.Text = FrmMain.GetWord("11721");
            label2.Text = FrmMain.GetWord("11724");

            label6.Text = label3.Text;
            label5.Text = label2.Text;
            label4.Text = label1.Text;
            label9.Text = label3.Text;
            label8.Text = label2.Text;
            labelLot.Text = Label7.Text;
            //
            TabPage1.Text = label1.Text + "";
            // Each tab caption starts with the label1 text, with a localized word added for the
            // later tabs.
            TabPage2.Text = label1.Text + "" + FrmMain.GetWord("43952");
            tabPage3.Text = label1.Text + "" + FrmMain.GetWord("");
            tabPage4.Text = label1.Text + "" + FrmMain.GetWord("43938");
            btnFresh.Text = FrmMain.GetWord("57166");
            btnAll.Text = FrmMain.GetWord("");
            // The lot tab's period button uses the same text as btnAll on the serial tab.
            btnFresh1.Text = btnAll.Text;
            GridColumnscItem.Caption = FrmMain.GetWord("10250");
            GridColumnscName.Caption = FrmMain.GetWord("15187");
            GridColumnvname.Caption = FrmMain.GetWord("15149");
            GridColumnvname2.Caption = FrmMain.GetWord("");
            GridColumnnQty.Caption = FrmMain.GetWord("15189");
            GridColumnGroup.Caption = FrmMain.GetWord("58944"); //商品群組
            GridColumnnAverage.Caption = FrmMain.GetWord("");
            GridColumnscType.Caption = FrmMain.GetWord("");
            GridColumnscUnit.Caption = FrmMain.GetWord("");
            GridColumnscCommodity.Caption = FrmMain.GetWord("");
            GridColumnnAmount.Caption = FrmMain.GetWord("7887");
            GridColumnnAvgCost.Caption = FrmMain.GetWord("58731");
            GridColumnnCost.Caption = FrmMain.GetWord("15106");
            GridColumnscUserdefine1.Caption = FrmMain.GetWord("12050");
            GridColumnLocationD.Caption = FrmMain.GetWord("15141");
            // The per-location detail columns reuse the master column captions, so the two levels
            // read alike.
            GridColumnnQtyD.Caption = GridColumnnQty.Caption;
            GridColumnnAmountD.Caption = GridColumnnAmount.Caption;
            GridColumnnCostD.Caption = FrmMain.GetWord("");
            GridColumnnAvgCostD.Caption = FrmMain.GetWord("");
            GridColumnscVendor.Caption = FrmMain.GetWord("58729");
            GridColumnscLocation.Caption = GridColumnLocationD.Caption;
            GridColumnscNote.Caption = FrmMain.GetWord("");
            GridColumnnAvailable.Caption = FrmMain.GetWord("");
            GridColumnnReserved.Caption = FrmMain.GetWord("");
            GridColumnGroup2.Caption = GridColumnGroup.Caption + "";
            GridColumnscStatus.Caption = FrmMain.GetWord("");
            GridColumnnBackOrders.Caption = FrmMain.GetWord("12112");
            GridColumnnETA.Caption = FrmMain.GetWord("7883");
            GridColumnscNote4.Caption = FrmMain.GetWord("");
            GridColumnscNote5.Caption = FrmMain.GetWord("");

            // Serial tab captions are taken from the stock tab captions, which must already be set
            // above.
            GridColumnscItem1.Caption = GridColumnscItem.Caption;
            GridColumnscName1.Caption = GridColumnscName.Caption;
            GridColumnscSpec1.Caption = FrmMain.GetWord("");
            GridColumndLog1.Caption = FrmMain.GetWord("");
            GridColumnscLocation1.Caption = GridColumnscLocation.Caption;
            GridColumnscSerial1.Caption = FrmMain.GetWord("");
            GridColumndIn1.Caption = FrmMain.GetWord("");
            GridColumnscNote1.Caption = GridColumnscNote.Caption;
            GridColumndOut1.Caption = FrmMain.GetWord("");
            GridColumnscOrder1.Caption = FrmMain.GetWord("");
            GridColumnscType1.Caption = GridColumnscType.Caption;
            GridColumnscUnit1.Caption = GridColumnscUnit.Caption;
            GridColumnscVendor1.Caption = FrmMain.GetWord("");
            GridColumnbClosed1.Caption = FrmMain.GetWord("");
            GridColumndDue1.Caption = FrmMain.GetWord("");
            GridColumnInfo1.Caption = FrmMain.GetWord("");
            GridColumnInfo2.Caption = FrmMain.GetWord("");
            GridColumnInfo3.Caption = FrmMain.GetWord("");
            GridColumnInfo4.Caption = FrmMain.GetWord("");
            GridColumnInfo5.Caption = FrmMain.GetWord("");

            // Serial query captions copy the serial tab captions, which are set just above.
            GridColumnscItem2.Caption = GridColumnscItem1.Caption;
            GridColumnscName2.Caption = GridColumnscName1.Caption;
            GridColumnscSpec2.Caption = FrmMain.GetWord("");
            GridColumndLog2.Caption = FrmMain.GetWord("");
            GridColumnscLocation2.Caption = GridColumnscLocation1.Caption;
            GridColumnnIn2.Caption = FrmMain.GetWord("") + "";
            GridColumnnOut2.Caption = FrmMain.GetWord("") + "";
            GridColumnscNote2.Caption = GridColumnscNote1.Caption;
            GridColumndOut2.Caption = GridColumndOut1.Caption;
            GridColumnscOrder2.Caption = GridColumnscOrder1.Caption;
            GridColumnscType2.Caption = GridColumnscType1.Caption;
            GridColumnscUnit2.Caption = GridColumnscUnit1.Caption;
            GridColumnscVendor2.Caption = FrmMain.GetWord("");

            // Lot tab captions for item, name, type and unit come from the stock tab.
            GridColumnscItem3.Caption = GridColumnscItem.Caption;
            GridColumnscName3.Caption = GridColumnscName.Caption;
            GridColumnscSpec3.Caption = FrmMain.GetWord("");
            GridColumndLog3.Caption = FrmMain.GetWord("");
            GridColumnGroup3.Caption = FrmMain.GetWord("");
            GridColumnscLot3.Caption = FrmMain.GetWord("");
            GridColumnscLotNo3.Caption = FrmMain.GetWord("");
            GridColumnscNote3.Caption = FrmMain.GetWord("");
            GridColumndDue3.Caption = FrmMain.GetWord("");
            GridColumnscType3.Caption = GridColumnscType.Caption;
            GridColumnscUnit3.Caption = GridColumnscUnit.Caption;
            GridColumnscVendor3.Caption = FrmMain.GetWord("");
            GridColumnnQty3.Caption = FrmMain.GetWord("");
            GridColumnnClosed3.Caption = FrmMain.GetWord("");
            GridColumnnBalance3.Caption = FrmMain.GetWord("");
            GridColumnscRemark3.Caption = FrmMain.GetWord("");
            #endregion
            // When the font changes, the scaled control sizes are stored against the designer size
            // kept in the constructor.
            if (FrmMain.pbFontChange)
            {
                GP.ControlsSizeSave(this, iWidth, iHeight);
            }
        }

        /// <summary>
        /// Enter fires when focus moves into this form. The status bar then shows the stock view
        /// count whatever tab is selected.
        /// </summary>
        private void FrmInventoryL_Activated(object sender, EventArgs e)
        {
            FormChangeAttributesText(pRefreshState);
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + InventoryViewG.Count.ToString(FrmMain.pszNumberF);
        }

        #endregion

        #region Processing Procedure

        /// <summary>
        /// This fills the text and date parameters of all seventeen commands. Commands 2 to 5 feed
        /// the serial tab, 6 loads all serials, 7 to 14 feed the serial query tab, 15 and 16 feed
        /// the lot tab, and MyDbCommand and MyDbCommand1 feed the stock grid.
        /// </summary>
        private void MyProcessQuery()
        {
            // English selects a procedure name for MyDbCommand1, and every other language selects
            // the inline query below. CommandType isn't set in this method.
            if (FrmMain.psLanguage == FrmMain.m_pszENGLISH)
            {
                MyDbCommand1.CommandText = "sp_InventoryL_Query_E";
            }
            else
            {
                // This keeps only rows with a non-blank location, items flagged scMark3 = 1, and
                // non-zero quantity. The output is one summed row per item and location, in item
                // then location order.
                MyDbCommand1.CommandText = "SELECT tInventory.scItem AS Item, tInventory.scLocation AS Location, SUM(tInventory.nQTY) AS Total FROM tInventory WHERE (ISNULL(tInventory.scLocation, '') <> '') AND (tInventory.scItem IN (SELECT scItem FROM tItemAccount WHERE (ISNULL(scMark3, 0) = 1))) AND (tInventory.nQTY <> " + FrmMain.pszFalse + ") GROUP BY tInventory.scItem, tInventory.scLocation ORDER BY tInventory.scItem,tInventory.scLocation";
            }
            // This is the only command that gets no date parameters. MySerialAll runs it without a
            // period.
            MyDbCommand6.CommandText = "" + FrmMain.pszFalse;

            // One localized word is spliced into the texts of commands 4, 9 and 10.
            string szWord = FrmMain.GetWord("");
            if (FrmMain.piDatabase == 1)
            {
                MyDbCommand.CommandText = "";
                MyDbCommand2.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand3.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand4.CommandText = "" + szWord + "" + FrmMain.pszFalse + "";
                MyDbCommand5.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand7.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand8.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand9.CommandText = "" + szWord + "" + FrmMain.pszFalse + "";
                MyDbCommand10.CommandText = "" + szWord + "" + FrmMain.pszFalse + "";
                MyDbCommand11.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand12.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand13.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand14.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand16.CommandText = "";
                MyDbCommand15.CommandText = "";
            }
            else
            {
                MyDbCommand.CommandText = "";
                MyDbCommand2.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand3.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand4.CommandText = "" + szWord + "" + FrmMain.pszFalse + "";
                MyDbCommand5.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand7.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand8.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand9.CommandText = "" + szWord + "" + FrmMain.pszFalse + "";
                MyDbCommand10.CommandText = "" + szWord + "" + FrmMain.pszFalse + "";
                MyDbCommand11.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand12.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand13.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand14.CommandText = "" + FrmMain.pszFalse + "";
                MyDbCommand16.CommandText = "";
                MyDbCommand15.CommandText = "";
            }

            // Parameters are only declared here. Their values are set just before each run from
            // the tab's date pickers, except that MyDbCommand is fixed to pdDate.
            MyDbProvider.SetParameter(MyDbCommand, "", DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand, "", DbType.Date, 0);
            MyDbCommand.Parameters[""].Value = FrmMain.pdDate;
            MyDbCommand.Parameters[""].Value = FrmMain.pdDate;
            // Each period command gets two date parameters named by FrmMain.pszParameterdate1 and
            // pszParameterdate2. The loaders look them up by these same names, so the names must
            // match here and there.
            MyDbProvider.SetParameter(MyDbCommand2, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand2, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand3, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand3, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand4, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand4, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand5, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand5, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand7, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand7, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand8, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand8, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand9, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand9, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand10, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand10, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand11, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand11, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand12, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand12, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand13, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand13, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand14, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand14, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand15, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand15, FrmMain.pszParameterdate2, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand16, FrmMain.pszParameterdate1, DbType.Date, 0);
            MyDbProvider.SetParameter(MyDbCommand16, FrmMain.pszParameterdate2, DbType.Date, 0);
        }

        #endregion

        #region 程式內部用函式 START

        #region 狀態列文字操作 START

        /// <summary>
        /// This pushes the toolbar state for this form to the main window. It runs on load and each
        /// time the form is entered.
        /// </summary>
        private void FormChangeAttributesText(LorveNiaEnum.RefreshToolbarText pEnum)
        {
            // GP.RefreshColor receives the form together with the toolbar state chosen by the
            // caller.
            GP.RefreshColor(this, pEnum, "");
        }

        #endregion

        /// <summary>
        /// Sets the MDI parent's BackColor to AliceBlue and back again. Each change raises the
        /// parent's BackColorChanged whenever the two colors differ. Form_Closing calls it after
        /// setting the FrmMain menu and toolbar flags.
        /// </summary>
        private void BackColorFlash()
        {
            System.Drawing.Color DefaultColor;
            //
            DefaultColor = this.ParentForm.BackColor;
            //
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = DefaultColor;
        }

        /// <summary>
        /// Filters are cleared before the layouts are saved, so the text filters typed here aren't
        /// written with the saved layout.
        /// </summary>
        private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView1.ActiveFilterString = "";
            GridView2.ActiveFilterString = "";
            GridView3.ActiveFilterString = "";
            GridView4.ActiveFilterString = "";
            // This stores the form state against the designer size, matching GetFormState at load.
            GP.SaveFormState(this, iWidth, iHeight);
            //
            GridViewLayout(true);
            // These FrmMain flags are set before BackColorFlash, so they are already in place when
            // the parent's color changes.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionInvEQ;
            //
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            BackColorFlash();
            this.Dispose();
        }

        /// <summary>
        /// With bSave true, the layouts are written to the registry under form Text plus view name.
        /// Load and close must see the same Text, or the saved layout isn't found.
        /// </summary>
        private void GridViewLayout(bool bSave)
        {
            if (bSave)
            {
                // Registry keys are the form Text followed by the view name. For a Text of
                // "Stock", GridView1 is saved under "StockGridView1".
                GridView1.SaveLayoutToRegistry("" + this.Text + GridView1.Name);
                GridViewLocation.SaveLayoutToRegistry("" + this.Text + GridViewLocation.Name);
                GridView2.SaveLayoutToRegistry("" + this.Text + GridView2.Name);
                GridView3.SaveLayoutToRegistry("" + this.Text + GridView3.Name);
                GridView4.SaveLayoutToRegistry("" + this.Text + GridView4.Name);
                return;
            }
            // The designer layouts go to the memory streams first, and each stream is rewound so
            // ResetLayout_Click can read it. The registry layouts are restored only after that.
            mGridStateG.Seek(0, SeekOrigin.Begin);
            GridView1.SaveLayoutToStream(mGridStateG);
            mGridStateG.Seek(0, SeekOrigin.Begin);
            mGridStateUC.Seek(0, SeekOrigin.Begin);
            GridViewLocation.SaveLayoutToStream(mGridStateUC);
            mGridStateUC.Seek(0, SeekOrigin.Begin);
            // These three streams are new and still at position 0, so they need no seek before the
            // save.
            GridView2.SaveLayoutToStream(mGridStateSerial);
            mGridStateSerial.Seek(0, SeekOrigin.Begin);
            GridView3.SaveLayoutToStream(mGridStateSerialQuery);
            mGridStateSerialQuery.Seek(0, SeekOrigin.Begin);
            GridView4.SaveLayoutToStream(mGridStateLot);
            mGridStateLot.Seek(0, SeekOrigin.Begin);
            // Restoring from the registry after the snapshots means a reset returns to the
            // designer layout, not to the user's last saved layout.
            GridView1.RestoreLayoutFromRegistry("" + this.Text + GridView1.Name);
            GridViewLocation.RestoreLayoutFromRegistry("" + this.Text + GridViewLocation.Name);
            GridView2.RestoreLayoutFromRegistry("" + this.Text + GridView2.Name);
            GridView3.RestoreLayoutFromRegistry("" + this.Text + GridView3.Name);
            GridView4.RestoreLayoutFromRegistry("" + this.Text + GridView4.Name);
        }

        /// <summary>
        /// This adds one entry to the group panel menu only. Other menus are left as the grid
        /// builds them.
        /// </summary>
        private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Column, row and footer menus return here without any change.
            if (e.MenuType != GridMenuType.Group)
                return;
            // For the group panel menu type the menu is a GridViewGroupPanelMenu, so the cast
            // gives a menu whose Items can take the new entry.
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            // The menu Tag keeps the menu that opened this item. ResetLayout_Click resets all five
            // views whichever grid it came from.
            DXMenuItem item = new DXMenuItem("", new EventHandler(ResetLayout_Click));
            item.Tag = e.Menu;
            // The entry is built again each time the menu opens, so it never appears twice in one
            // menu.
            menu.Items.Add(item);
        }

        /// <summary>
        /// This puts all five views back to the designer layouts captured at load. Each stream is
        /// rewound after use so the reset can be repeated.
        /// </summary>
        private void ResetLayout_Click(object sender, EventArgs e)
        {
            mGridStateG.Seek(0, SeekOrigin.Begin);
            GridView1.RestoreLayoutFromStream(mGridStateG);
            mGridStateG.Seek(0, SeekOrigin.Begin);
            mGridStateUC.Seek(0, SeekOrigin.Begin);
            GridViewLocation.RestoreLayoutFromStream(mGridStateUC);
            mGridStateUC.Seek(0, SeekOrigin.Begin);
            // The last three streams are not rewound before reading. They depend on the rewind
            // after their previous use, in GridViewLayout or in an earlier reset.
            GridView2.RestoreLayoutFromStream(mGridStateSerial);
            mGridStateSerial.Seek(0, SeekOrigin.Begin);
            GridView3.RestoreLayoutFromStream(mGridStateSerialQuery);
            mGridStateSerialQuery.Seek(0, SeekOrigin.Begin);
            GridView4.RestoreLayoutFromStream(mGridStateLot);
            mGridStateLot.Seek(0, SeekOrigin.Begin);
            if (!FrmMain.pbIsCost)
            {
                GridColumnnCostD.Visible = false;
                GridColumnnAvgCostD.Visible = false;
            }
        }

        /// <summary>
        /// The main window sends toolbar commands by changing this form's BackColor, and the action
        /// to run is read from FrmMain.pToolBar.
        /// </summary>
        private void FrmInventoryEQ_BackColorChanged(object sender, EventArgs e)
        {
            // Only every other BackColorChanged runs an action. Setting BackColor back to
            // StartedColor below can raise this event again, and the flag absorbs that event.
            if (!bWindowRefresh)
            {
                bWindowRefresh = true;
                return;
            }
            // Trace: the first event arms the flag. The second clears it, and the reset below
            // raises a nested third event when the color differs, which arms the flag again before
            // the switch runs.
            bWindowRefresh = false;
            // The form's own color is restored to the one captured at load.
            this.BackColor = StartedColor;
            // Print, Preview and Excel have no branch for the lot tab, so these do nothing on
            // the lot tab.
            switch (FrmMain.pToolBar)
            {
                // Pages 0 and 1 never move, so they are tested by index. The third page is tested
                // by object because its index changes when Load removes a page.
                case LorveNiaEnum.TableMovementText.Print:
                    if (TabControl1.SelectedIndex == 0)
                        GridControl1.Print();
                    else if (TabControl1.SelectedIndex == 1)
                        GridControl2.Print();
                    else if (TabControl1.SelectedTab == tabPage3)
                        GridControl3.Print();
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    if (TabControl1.SelectedIndex == 0)
                        GridControl1.ShowPrintPreview();
                    else if (TabControl1.SelectedIndex == 1)
                        GridControl2.ShowPrintPreview();
                    else if (TabControl1.SelectedTab == tabPage3)
                        GridControl3.ShowPrintPreview();
                    break;
                // The tab caption is passed as the title of the Excel export.
                case LorveNiaEnum.TableMovementText.Excel:
                    if (TabControl1.SelectedIndex == 0)
                        FrmMain.ShowExcel(TabPage1.Text, GridControl1, this);
                    else if (TabControl1.SelectedIndex == 1)
                        FrmMain.ShowExcel(TabPage2.Text, GridControl2, this);
                    else if (TabControl1.SelectedTab == tabPage3)
                        FrmMain.ShowExcel(tabPage3.Text, GridControl3, this);
                    break;
                // This opens the worksheet for the focused row's pszQueryItem field. If there is
                // no focused row, no such field, or an empty value, nothing opens.
                case LorveNiaEnum.TableMovementText.Attach:
                    //
                    string scOrder_1 = "";
                    //
                    if (TabControl1.SelectedIndex == 0)
                    {
                        try
                        {
                            // GetDataRow gives null for a group row, and the null check then
                            // leaves scOrder_1 empty.
                            DataRow dtr = GridView1.GetDataRow(GridView1.FocusedRowHandle);
                            if (dtr != null)
                                scOrder_1 = dtr[FrmMain.pszQueryItem].ToString();
                        }
                        catch
                        {
                        }
                    }
                    else if (TabControl1.SelectedIndex == 1)
                    {
                        try
                        {
                            DataRow dtr = GridView2.GetDataRow(GridView2.FocusedRowHandle);
                            if (dtr != null)
                                scOrder_1 = dtr[FrmMain.pszQueryItem].ToString();
                        }
                        catch
                        {
                        }
                    }
                    else if (TabControl1.SelectedTab == tabPage3)
                    {
                        try
                        {
                            DataRow dtr = GridView3.GetDataRow(GridView3.FocusedRowHandle);
                            if (dtr != null)
                                scOrder_1 = dtr[FrmMain.pszQueryItem].ToString();
                        }
                        catch
                        {
                        }
                    }
                    //
                    if (string.IsNullOrEmpty(scOrder_1))
                        return;
                    //
                    FrmWorkSheet TransWorkSheet1 = new FrmWorkSheet();
                    // The dialog is disposed even if LoadData or ShowDialog throws.
                    try
                    {
                        // The dialog is shown modally with this form as owner, so the toolbar
                        // handler doesn't return until it is closed.
                        TransWorkSheet1.LoadData(scOrder_1, FrmMain.m_pszFCLInventory, true);
                        TransWorkSheet1.ShowDialog(this);
                    }
                    finally
                    {
                        if (TransWorkSheet1 != null)
                            ((IDisposable)TransWorkSheet1).Dispose();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This reloads the stock grid and its per-location detail from scratch.
        /// </summary>
        private void RefreshData()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The grid is unbound while the tables are cleared and refilled, and rebound once both
            // are loaded.
            GridControl1.DataSource = null;

            try
            {
                // Both clears share one try. If the first throws, InventoryR isn't cleared and the
                // new rows are added to the old ones.
                dsInventory1.InventoryLocationR.Clear();
                dsInventory1.InventoryR.Clear();
            }
            catch { }

            // This opens the shared connection only if it is closed, and closes it at the end
            // whatever the loads did.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed) FrmMain.ConnectionDb.Open();
            // Each Load call appends the reader's rows to a table that was just cleared, so a
            // second refresh doesn't double the rows.
            try
            {
                // A failed query is swallowed. That table stays empty and the grid still rebinds.
                dsInventory1.InventoryR.Load(MyDbCommand.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventoryLocationR.Load(MyDbCommand1.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed even when it was already open before this method, so
            // callers must not count on it staying open.
            FrmMain.ConnectionDb.Close();
            // The same DataView is bound again, so the hide-zero RowFilter set by MyFilter still
            // applies to the new rows.
            GridControl1.DataSource = InventoryViewG;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// This runs on Shown and SizeChanged. It rescales only after a font change, then matches
        /// the button heights to the filter box.
        /// </summary>
        private void FrmSize(object eventSender, EventArgs eventArgs)
        {
            if (FrmMain.pbFontChange)
            {
                // The controls are rescaled from their stored sizes against the designer size kept
                // in the constructor.
                GP.ControlsSizeGet(this, iWidth, iHeight);
                //
                btnClear.Height = txtFilter.Height;
                btnFresh.Height = txtFilter.Height;
                Button1.Height = txtFilter.Height;
                button2.Height = txtFilter.Height;
            }
        }

        #region Protected Message

        /// <summary>
        /// This tracks the maximize state for the next form that opens. Of the two system command
        /// codes tested, 0xF030 sets pbIsMaximized true and 0xF120 sets it false.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //
            if (m.Msg == 0x0112)
            {
                // 0x0112 is the Windows system command message. The low four bits of WParam are
                // used by the system, so they are masked off before the command is compared.
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF120 || (m.WParam.ToInt32() & 0xFFF0) == 0xF030)
                {
                    // Both the maximize and the restore command first reset the flag, and maximize
                    // then sets it again.
                    FrmMain.pbIsMaximized = false;
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF030)
                        FrmMain.pbIsMaximized = true;
                }
            }
            //
            base.WndProc(ref m);
        }

        #endregion

        private void btnFresh_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // RefreshData leaves the status bar count as it was.
            RefreshData();
            // The tooltip shows the time of the last manual refresh.
            ToolTip1.SetToolTip(this.btnFresh, System.DateTime.Now.ToShortTimeString());
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The hide-zero filter is a DataView RowFilter on InventoryViewG. It works on top of, and
        /// apart from, the grid text filter set through Gans.
        /// </summary>
        private void MyFilter()
        {
            string filter = "";

            if (chkHideNQty.Checked)
            {
                // The column and the value it is compared with both come from FrmMain settings.
                filter = FrmMain.pszFilter + " <> " + FrmMain.pszTrue;
            }
            // An empty string removes the row filter and shows all rows again.
            InventoryViewG.RowFilter = filter;
            // The count reflects the new RowFilter at once, because DataView.Count is recomputed
            // when RowFilter is set.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + InventoryViewG.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// This loads the serial tab for the period from the start picker through the end picker.
        /// </summary>
        private void MyProductionPeriod()
        {
            // The round trip through the short date string drops the time of day.
            DateTime tempdate = System.DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
            // Both Parse calls use the current culture that formatted the string, so the round
            // trip gives back the same date.
            DateTime tempdate1 = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
            // One day is added to the end date, so rows from any time on that day still fall
            // before the upper bound. For example, 3 Mar 14:20 to 5 Mar becomes 3 Mar 00:00 to 6
            // Mar 00:00.
            tempdate1 = tempdate1.AddDays(1);
            // The same truncated bounds go to all four serial commands, so their combined rows
            // cover one shared period.
            MyDbCommand2.Parameters[FrmMain.pszParameterdate1].Value = tempdate;
            MyDbCommand2.Parameters[FrmMain.pszParameterdate2].Value = tempdate1;
            MyDbCommand3.Parameters[FrmMain.pszParameterdate1].Value = tempdate;
            MyDbCommand3.Parameters[FrmMain.pszParameterdate2].Value = tempdate1;
            MyDbCommand4.Parameters[FrmMain.pszParameterdate1].Value = tempdate;
            MyDbCommand4.Parameters[FrmMain.pszParameterdate2].Value = tempdate1;
            MyDbCommand5.Parameters[FrmMain.pszParameterdate1].Value = tempdate;
            MyDbCommand5.Parameters[FrmMain.pszParameterdate2].Value = tempdate1;
            // The four queries below all load into the same table. It is cleared once here, so the
            // result is their combined rows.
            try
            {
                // The Count test skips Clear when the table is already empty.
                if (dsInventory1.InventorySerial.Rows.Count > 0)
                    dsInventory1.InventorySerial.Clear();
            }
            catch
            {
            }

            // Each query has its own try. One failing query doesn't stop the others, and its rows
            // are simply missing.
            if (FrmMain.ConnectionDb.State != ConnectionState.Open)
                FrmMain.ConnectionDb.Open();

            try
            {
                dsInventory1.InventorySerial.Load(MyDbCommand2.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerial.Load(MyDbCommand3.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerial.Load(MyDbCommand4.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerial.Load(MyDbCommand5.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            // TransViewSerial keeps any RowFilter left by FilterSerialNumber, so the count covers
            // only the matching new rows.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + TransViewSerial.Count.ToString(FrmMain.pszNumberF);
        }

        private void SerialQuery_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The cursor is set back to default after the load, even though MyProductionPeriod
            // changes nothing on screen while it runs.
            MyProductionPeriod();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter reaches both this handler and txtSN_KeyDown, so the filter runs twice. The second
        /// run gives the same result.
        /// </summary>
        private void txtSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character that KeyPress delivers for the Enter key.
            if (e.KeyChar == '\r')
                FilterSerialNumber();
        }

        private void txtSN_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return is the same key as Keys.Enter.
            if (e.KeyCode == Keys.Return)
                FilterSerialNumber();
        }

        /// <summary>
        /// This escapes text for a DataView LIKE pattern. Quotes are doubled, and *, %, [ and ] are
        /// wrapped in brackets so they match literally. For example, A*1' becomes A[*]1''.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Quotes are doubled, because the filter value is placed inside single quotes in the
            // RowFilter string.
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                // The character classes are tested one by one, so a quote is never also wrapped in
                // brackets.
                if (c == '\'')
                    sb.Append("''");
                else if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            // Empty input returns an empty string, and the caller then treats that case apart.
            return sb.ToString();
        }

        /// <summary>
        /// This searches the serial tab. It tries the scUserdefine2 column first, then scItem, then
        /// szName, and keeps the first filter that matches any row. The szName filter is used even
        /// when it matches nothing.
        /// </summary>
        private void FilterSerialNumber()
        {
            string filter = "";
            // Escaping happens once, and the same value is reused in all three column patterns.
            string szText = EscapeFilterValue(txtSN.Text);
            //
            TransViewSerial.RowFilter = "";
            // An empty view with no filter means nothing is loaded yet, so the current period is
            // queried first.
            if (TransViewSerial.Count == 0)
                MyProductionPeriod();
            //
            filter = " (scUserdefine2 LIKE '*" + szText + "*') ";
            // Each pattern is wrapped in '*' on both sides, so a match anywhere in the column
            // counts.
            TransViewSerial.RowFilter = filter;
            // Each later column is tried only when the column before it matched no row at all.
            if (TransViewSerial.Count == 0)
            {
                filter = " (scItem LIKE '*" + szText + "*') ";
                TransViewSerial.RowFilter = filter;
                if (TransViewSerial.Count == 0)
                    filter = " (szName LIKE '*" + szText + "*') ";
            }

            // Empty input clears the row filter rather than applying a match-everything pattern.
            if (string.IsNullOrEmpty(txtSN.Text))
                TransViewSerial.RowFilter = "";
            else
                TransViewSerial.RowFilter = filter;
            //
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + TransViewSerial.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// The three start pickers mirror each other, as do the three end pickers. The chained
        /// handlers stop because DateTimePicker raises ValueChanged only when the value actually
        /// changes.
        /// </summary>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            // Trace: setting dateTimePicker2 sets dateTimePicker4, whose handler finds
            // dateTimePicker2 unchanged and sets dateTimePicker6. When control returns here,
            // dateTimePicker6 already holds the value, so no further events are raised.
            dateTimePicker4.Value = dateTimePicker2.Value;
            dateTimePicker6.Value = dateTimePicker2.Value;
        }

        private void dateTimePicker4_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker2.Value = dateTimePicker4.Value;
            dateTimePicker6.Value = dateTimePicker4.Value;
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // End pickers follow the same pattern. Whichever of the three changes first, the other
            // two end up with its value.
            dateTimePicker3.Value = dateTimePicker1.Value;
            dateTimePicker5.Value = dateTimePicker1.Value;
        }

        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Value = dateTimePicker3.Value;
            dateTimePicker5.Value = dateTimePicker3.Value;
        }

        private void dateTimePicker6_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker2.Value = dateTimePicker6.Value;
            dateTimePicker4.Value = dateTimePicker6.Value;
        }

        private void dateTimePicker5_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Value = dateTimePicker5.Value;
            dateTimePicker3.Value = dateTimePicker5.Value;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // MyProduction takes its dates from dateTimePicker4 and dateTimePicker3, the mirrors
            // of the serial tab pickers.
            MyProduction();               //執行查詢
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This loads the serial query tab from commands 7 to 14 for the mirrored period. The dates
        /// are truncated and the end date is moved one day forward, as in MyProductionPeriod.
        /// </summary>
        private void MyProduction()
        {
            // The start comes from dateTimePicker4 and the end from dateTimePicker3, both cut to
            // midnight by the string round trip.
            DateTime tempdate2 = System.DateTime.Parse(dateTimePicker4.Value.ToShortDateString());
            DateTime tempdate3 = System.DateTime.Parse(dateTimePicker3.Value.ToShortDateString());
            // Moving the end one day forward makes the whole end date fall inside the query
            // period.
            tempdate3 = tempdate3.AddDays(1);
            MyDbCommand7.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand7.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;
            MyDbCommand8.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand8.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;
            MyDbCommand9.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand9.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;
            MyDbCommand10.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand10.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;
            MyDbCommand11.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand11.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;
            MyDbCommand12.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand12.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;
            MyDbCommand13.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand13.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;
            MyDbCommand14.Parameters[FrmMain.pszParameterdate1].Value = tempdate2;
            MyDbCommand14.Parameters[FrmMain.pszParameterdate2].Value = tempdate3;

            // All eight queries append to one table, which is cleared once here. A failing query
            // only leaves out its own rows.
            try
            {
                // The table is cleared without a row count test, so an empty table is cleared as
                // well.
                dsInventory1.InventorySerialQ.Clear();
            }
            catch
            {
            }

            // The connection is opened only when it isn't already open.
            if (FrmMain.ConnectionDb.State != ConnectionState.Open)
                FrmMain.ConnectionDb.Open();

            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand7.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand8.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand9.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand10.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand11.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand12.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand13.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventory1.InventorySerialQ.Load(MyDbCommand14.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            // The count is that of TransViewSerialQ, which has no RowFilter set in this form.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + TransViewSerialQ.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// This shows the row count of the selected tab's view, including its RowFilter.
        /// </summary>
        private void TabControl1_Click(object sender, EventArgs e)
        {
            // Handles the Click event of the tab strip and reads the index selected at that
            // moment.
            int tabIndex = TabControl1.SelectedIndex;
            switch (tabIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + InventoryViewG.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + TransViewSerial.Count.ToString(FrmMain.pszNumberF);
                    break;
                // Index 2 is either the serial query page or, once Load has removed a page, the
                // lot page, so the page object decides.
                case 2:
                    if (TabControl1.SelectedTab == tabPage4)
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + LotView.Count.ToString(FrmMain.pszNumberF);
                    else
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + TransViewSerialQ.Count.ToString(FrmMain.pszNumberF);
                    break;
                // Index 3 exists only when no page was removed, and it is then the lot page.
                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + LotView.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Rows not yet closed whose dDueDate is before today are drawn grey and struck out.
        /// </summary>
        private void GridView2_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // This handler is wired only to GridView2, so view and GridView2 are the same view.
            GridView view = (GridView)sender;
            DateTime dDueDate = DateTime.Today;
            // A DBNull value isn't null, so rows with an empty due date get past this test and are
            // handled by the catch.
            if (view.GetRowCellValue(e.RowHandle, "dDueDate") == null)
                return;
            // A DBNull in bClosed or dDueDate makes a cast throw. The catch then leaves the cell
            // in its default style.
            try
            {
                DataRow dtr = GridView2.GetDataRow(e.RowHandle);
                // The cast needs a real boolean in bClosed. A DBNull there throws and leaves the
                // cell unstyled.
                bool bClosed = (bool)dtr["bClosed"];
                if (!bClosed)
                {
                    dDueDate = (DateTime)view.GetRowCellValue(e.RowHandle, "dDueDate");
                    // Compare is below zero only for due dates strictly before today, so rows due
                    // today stay in their normal style.
                    if (DateTime.Compare(dDueDate, DateTime.Today) < 0)
                    {
                        e.Appearance.ForeColor = SystemColors.ControlDark;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// This removes the expand button from master rows that have no location detail, so the
        /// button is shown only where there is something to open.
        /// </summary>
        private void DrawGroup(Object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            // Only the first visible column draws the master row expand button, so the other cells
            // are skipped.
            if (e.Column.VisibleIndex == 0)
            {
                // IsMasterRowEmpty is true when the row has no detail rows, and the button
                // rectangle is then emptied so nothing is drawn.
                if (view.IsMasterRowEmpty(e.RowHandle))
                {
                    (e.Cell as GridCellInfo).CellButtonRect = Rectangle.Empty;
                }
            }
        }

        private void tabPage1_Paint(object sender, PaintEventArgs e)
        {
            // The first three pages have this Paint handler, and the lot page has none.
            GP.PaintTab(sender, e);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Runs the MyDbCommand16 lot query for the mirrored period.
            MyProductionLot();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This loads the lot tab through MyDbCommand16. It uses the same date handling as
        /// MyProductionLotPeriod, which runs MyDbCommand15.
        /// </summary>
        private void MyProductionLot()
        {
            // The grid is unbound while the lot table is cleared and refilled. If the query fails,
            // it is rebound to an empty table.
            GridControl4.DataSource = null;
            // Clear sits outside any try, so an exception here leaves GridControl4 unbound.
            dsInventory1.InventoryLotnumber.Clear();
            // Start from dateTimePicker6 and end from dateTimePicker5, the lot tab's copies of the
            // shared period.
            DateTime tempdate_lot = System.DateTime.Parse(dateTimePicker6.Value.ToShortDateString());
            DateTime tempdate1_lot = System.DateTime.Parse(dateTimePicker5.Value.ToShortDateString());
            tempdate1_lot = tempdate1_lot.AddDays(1);
            MyDbCommand16.Parameters[FrmMain.pszParameterdate1].Value = tempdate_lot;
            MyDbCommand16.Parameters[FrmMain.pszParameterdate2].Value = tempdate1_lot;
            // The connection is opened only when its state is Closed.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            try
            {
                dsInventory1.InventoryLotnumber.Load(MyDbCommand16.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            // The grid is rebound whether the load succeeded or not.
            GridControl4.DataSource = LotView;
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + LotView.Count.ToString(FrmMain.pszNumberF);
        }

        private void btnFresh1_Click(object sender, EventArgs e)       //查詢
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Runs the MyDbCommand15 lot query, with the same period handling as button3.
            MyProductionLotPeriod();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This is the period query behind btnFresh1. The dates come from the mirrored start and
        /// end pickers, with the end moved one day forward.
        /// </summary>
        private void MyProductionLotPeriod()
        {
            // The grid is unbound and the table cleared before the period is computed, so a load
            // that fails still leaves an empty grid.
            GridControl4.DataSource = null;
            dsInventory1.InventoryLotnumber.Clear();
            DateTime tempdate_lot = System.DateTime.Parse(dateTimePicker6.Value.ToShortDateString());
            DateTime tempdate1_lot = System.DateTime.Parse(dateTimePicker5.Value.ToShortDateString());
            tempdate1_lot = tempdate1_lot.AddDays(1);

            MyDbCommand15.Parameters[FrmMain.pszParameterdate1].Value = tempdate_lot;
            MyDbCommand15.Parameters[FrmMain.pszParameterdate2].Value = tempdate1_lot;
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            try
            {
                dsInventory1.InventoryLotnumber.Load(MyDbCommand15.ExecuteReader());  //商品批號
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            GridControl4.DataSource = LotView;
            // The status bar shows the lot count after each load, even one that returned no rows.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + LotView.Count.ToString(FrmMain.pszNumberF);
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // The grid-level text filter runs inside GridView1, on top of the DataView RowFilter
            // set by MyFilter.
            Gans.ActiveFilter = txtFilter.Text;
        }

        private void txtSN_TextChanged(object sender, EventArgs e)
        {
            // Filters GridView2 on each keystroke, apart from the RowFilter that
            // FilterSerialNumber sets when Enter is pressed.
            Gans1.ActiveFilter = txtSN.Text;
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            // textBox3 is the search box of the serial query tab.
            Gans2.ActiveFilter = textBox3.Text;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // textBox1 is the search box of the lot tab.
            Gans3.ActiveFilter = textBox1.Text;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Unchecking a checked box already runs MyFilter through chkHideNQty_CheckedChanged.
            // The direct call below covers the case where the box was already clear.
            chkHideNQty.Checked = false;
            // Clearing the text raises txtFilter_TextChanged, which clears the Gans filter on
            // GridView1.
            txtFilter.Text = "";
            MyFilter();
        }

        /// <summary>
        /// Clearing txtFilter also clears the grid text filter through txtFilter_TextChanged before
        /// the hide-zero filter is applied.
        /// </summary>
        private void chkHideNQty_CheckedChanged(object sender, EventArgs e)
        {
            txtFilter.Text = "";
            MyFilter();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // MySerialAll ignores the date pickers.
            MySerialAll();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This loads every serial row with no date limit, replacing whatever the period query
        /// loaded.
        /// </summary>
        private void MySerialAll()
        {
            try
            {
                // Rows from an earlier period query are removed before the unlimited load, so the
                // two sets never mix.
                if (dsInventory1.InventorySerial.Rows.Count > 0)
                    dsInventory1.InventorySerial.Clear();
            }
            catch
            {
            }
            // The connection is opened only when it isn't already open, as in MyProductionPeriod.
            if (FrmMain.ConnectionDb.State != ConnectionState.Open)
                FrmMain.ConnectionDb.Open();
            try
            {
                // A failed query leaves InventorySerial empty, because it was cleared above.
                dsInventory1.InventorySerial.Load(MyDbCommand6.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            // The count is shown after TransViewSerial's current RowFilter, so a search left from
            // earlier still narrows the full load.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + TransViewSerial.Count.ToString(FrmMain.pszNumberF);
        }
    }
}
