/*
 * Runs the packing-list screen through a handful of boolean mode flags: pbIsAdd and pbIsEdit mark
 * an open add or edit, pbGridEdit marks unsaved changes, pbIsLoad lets header moves reload lines,
 * and pbSaveStatus carries success through a save or delete. Load fills the lookup lists and
 * tables, and from then on each header move calls NavigateGridSave, which reloads the lines for
 * the current code. Toolbar commands arrive as paired BackColor changes and are dispatched from
 * FrmMain.pToolBar, with GetMemo settling pending edits before any move. SaveData writes the
 * header and then the lines in one transaction, and every failure goes through WriteErr. Printing
 * copies the matching sales order and the current lines into a separate report dataset.
 */
namespace LorveNia
{
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting;

    /// <summary>
    /// This is the packing-list form. The detail tab edits one header and its lines, and the filter
    /// tab lists lines for a date range. All database work uses the shared ODBC connection in
    /// FrmMain and is written in a single transaction.
    /// </summary>
    public class FrmSalesPack : MDIForm
    {
        #region "Global Declarations"

            /// <summary>
            /// Splash window shown from the constructor until the end of Load, which disposes it.
            /// Its progress is set through the static FrmSplash.piProgress, followed by a Refresh
            /// so the new value is painted.
            /// </summary>
            private FrmSplash frmSplash;
            /// <summary>
            /// Reader field shared by LoadDetailFromSales and SaveHeaderUpdate. Each of them closes
            /// it before the shared connection is closed or used for another command.
            /// </summary>
            private OdbcDataReader odrMemo;
            /// <summary>
            /// Report object for printing and preview. PrintReport loads a layout into it by id,
            /// and Design replaces it with a fresh instance before opening the designer.
            /// </summary>
            private XtraReport rptMaster = new XtraReport();
            /// <summary>
            /// Loads the header table in Load. Its Transaction is also set on the update path of
            /// SaveData.
            /// </summary>
            private OdbcCommand cmGet = new OdbcCommand();
            /// <summary>
            /// This command and the ones below get their connection, text and parameter list once
            /// in PrepareCommands. After that, only Transaction and the parameter values change
            /// from call to call.
            /// </summary>
            private OdbcCommand cmDetailAdd = new OdbcCommand();
            private OdbcCommand cmHeaderAdd = new OdbcCommand();
            private OdbcCommand cmDetailGet = new OdbcCommand();
            private OdbcCommand cmFilter = new OdbcCommand();
            private OdbcCommand cmDetailDelete = new OdbcCommand();
            private OdbcCommand cmDetailUpdate = new OdbcCommand();
            private OdbcCommand cmHeaderUpdate = new OdbcCommand();
            private OdbcCommand cmHeaderId = new OdbcCommand();
            private OdbcCommand cmBuyerDesc = new OdbcCommand();
            private OdbcCommand cmRefCheck = new OdbcCommand();
            private OdbcCommand cmDelete = new OdbcCommand();
            private OdbcCommand cmDetailDeleteAll = new OdbcCommand();
            private OdbcCommand cmSourceGet = new OdbcCommand();
            private ToolTip MyToolTip = new ToolTip();
            /// <summary>
            /// Helper object that most lookups, messages, numbering, report and layout calls go
            /// through.
            /// </summary>
            private GeneralPurpose pGeneral = new GeneralPurpose();

            /// <summary>
            /// Code accepted for the record being added. Empty means no code has been accepted yet.
            /// Once it is set, SaveNumber does not write the code again and cmbOrderCode_KeyPress
            /// refuses further typing.
            /// </summary>
            private string psLocation;
            /// <summary>
            /// Report type key. It is passed to SetComboBoxRep when the layout list is filled or
            /// refilled, and to the report designer as szRepType.
            /// </summary>
            private string pszMoveStatus = "";
            /// <summary>
            /// Code suggested for a new record by GetNewNumberDep in AddTab. SaveNumber advances it
            /// with AddNumber each time the typed code turns out to be taken.
            /// </summary>
            private string pszFindString = "";
            /// <summary>
            /// Name of the layout last loaded into rptMaster by PrintReport. A mismatch with
            /// cmbLocation.Text triggers a reload and saves the name as the last report. Design
            /// clears it so the next print reloads.
            /// </summary>
            private string pszLastReport;
            /// <summary>
            /// Toolbar state used whenever no add or edit is open. Set in Load, and reapplied at
            /// the end of save, delete and undo.
            /// </summary>
            private LorveNiaEnum.RefreshToolbarText pTbrUpdate;

            /// <summary>
            /// Report layouts shown in cmbLocation. The combo's SelectedValue is parsed as the
            /// layout id in PrintReport and Design.
            /// </summary>
            private ArrayList pReportList = new ArrayList();
            /// <summary>
            /// Copy of pReportList that InsertReport binds to cmbLocation while the real list is
            /// refilled.
            /// </summary>
            private ArrayList pReportListRep = new ArrayList();
            private ArrayList pBuyerList = new ArrayList();
            /// <summary>
            /// Location list filled in Load from one of two sources, depending on FrmMain.pbIsJob.
            /// PrepareReportData turns the order's code into a description through it.
            /// </summary>
            private ArrayList pLocationList = new ArrayList();
            private ArrayList pLocationListPanel = new ArrayList();
            /// <summary>
            /// Used by PrepareReportData to turn one of the order's codes into its description.
            /// </summary>
            private ArrayList pSaleList = new ArrayList();
            private ArrayList pSaleListPanel = new ArrayList();
            /// <summary>
            /// Used by PrepareReportData to turn the order's shipping code into its description.
            /// </summary>
            private ArrayList pShipMethodList = new ArrayList();
            private ArrayList pTermList = new ArrayList();
            private ArrayList pTermListPanel = new ArrayList();
            private ArrayList pShipViaList = new ArrayList();
            /// <summary>
            /// Separate copy of pTermList. It feeds the unit lookup in the filter grid and the unit
            /// descriptions on report lines.
            /// </summary>
            private ArrayList pTermListGrid = new ArrayList();
            private ArrayList pShipViaListPanel = new ArrayList();
            /// <summary>
            /// Used by PrepareReportData to turn the order's currency code into its description.
            /// </summary>
            private ArrayList pCurrencyList = new ArrayList();

            /// <summary>
            /// Form color captured at the end of Load. Each toolbar dispatch resets BackColor to
            /// it, which undoes the color change that signalled the command.
            /// </summary>
            private Color BackColorColoringStart;
            private Color BackColorColoringSelected;

            /// <summary>
            /// View of the lines of the current header, bound to the line grid. SaveGridDetail
            /// switches its RowStateFilter in turn to Deleted, Added and ModifiedCurrent, and then
            /// back to CurrentRows.
            /// </summary>
            private DataView dvSalesPackDetail;
            /// <summary>
            /// Row view shared by several methods. It holds whatever was last assigned: a header
            /// row in GetBuyer, SaveNumber and SaveData, or a line row in LoadDetailFromSales. Each
            /// user reassigns it before reading it.
            /// </summary>
            private DataRowView drPack;

            /// <summary>
            /// True once SaveNumber has accepted the code of the record being added, so Validating
            /// does not check it again. AddTab sets it back to false.
            /// </summary>
            private bool pbCodeSaved;
            /// <summary>
            /// Set by BeginEditRecord and after every save, undo or delete. While editing, a true
            /// value makes a combo selection change call GetMemo. The Restore command clears it
            /// before undoing.
            /// </summary>
            private bool pbCancel;
            /// <summary>
            /// Success flag for the current save or delete. It is set true at the start, WriteErr
            /// or a failed concurrency check sets it false, and each later database step runs only
            /// while it is still true.
            /// </summary>
            private bool pbSaveStatus;
            /// <summary>
            /// While true, a header position change reloads the lines. Load sets it true only at
            /// the end, and AddTab and SaveData clear it while they move the position themselves.
            /// </summary>
            private bool pbIsLoad;
            /// <summary>
            /// Marks unsaved changes to the current record. GetMemo does nothing while it is false.
            /// </summary>
            private bool pbGridEdit;
            private bool pbKeyPressed;
            /// <summary>
            /// Set by a mouse press or key press on chkConfirm. It separates a change made by the
            /// user from one made in code, and NavigateGridSave clears it.
            /// </summary>
            private bool pbConfirmClick;
            /// <summary>
            /// Chosen by the toolbar command: true opens the print dialog, false opens the preview.
            /// </summary>
            private bool pbPrintStatus;
            /// <summary>
            /// Form size read right after InitializeComponent. It is passed to the helper's control
            /// sizing calls as the design size.
            /// </summary>
            private int psFormHeightOld;
            private int psFormWidthOld;
            private int psPosition1;
            private int psPositionCountRef;
            /// <summary>
            /// Header position of the row created by AddTab. SaveNumber writes a fresh suggestion
            /// back into that row when the typed code is a duplicate.
            /// </summary>
            private int psPosition;
            private bool pbIsEdit;
            private bool pbIsAdd;
            /// <summary>
            /// Arms the BackColorChanged handler so that only every second color change runs a
            /// toolbar command.
            /// </summary>
            private bool pbColorChanged;

            private DialogResult pdlgDialog;
            private System.Windows.Forms.HelpProvider helpProviderSalesPLM;
            private Label lblCode;
            private Label lblBuyer;
            private Label lblDate;
            private Label lblRemarks;
        /// <summary>
        /// Holds the buyer table, filled from the customer data in Load. Both dvBuyer and
        /// dvSearchBuyer read it.
        /// </summary>
        private dsCommon dsCome;
        private TextBox txtRemarks;
        /// <summary>
        /// Buyer view sorted on the buyer key so that PrepareReportData can look up the order's
        /// buyer with Find.
        /// </summary>
        private DataView dvBuyer;
        private DataView dvLocation;
        private dsInventory dsI;
        /// <summary>
        /// Sales orders sorted on the order code. Find on this view is how GetBuyer, PrintReport,
        /// PrepareReportData, NavigateGridSave and SaveData match a header to its order.
        /// txtBuyerName is bound to it and shows its current row.
        /// </summary>
        private DataView dvSales;
        private dsAccount dsA;
            private Label lblBuyer1;
            private DateTimePicker dtpDate;
            /// <summary>
            /// Bound to dvSalesPack, so its text is always the current header code. That text is
            /// used as the key for loading lines, for worksheet attachments and for the code of
            /// inserted lines.
            /// </summary>
            private ComboBox cmbOrderCode;
            /// <summary>
            /// Despite the control name, this combo lists report layouts from pReportList and is
            /// used to choose the layout for print, design and delete.
            /// </summary>
            private ComboBox cmbLocation;
            private CheckBox chkConfirm;
            private DataView dvPackDetail;
        /// <summary>
        /// Report dataset. PrepareReportData fills its header and line tables for printing, and
        /// RefreshGridData fills the table behind the filter grid.
        /// </summary>
        private dsInventoryR dsR;
        private DataView dvPackR;
        private DataView dvPackDetailR;
            private Label lblDateStart;
            private Label lblDateEnd;
            private DateTimePicker dtpDateStart;
        private DateTimePicker dtpDateEnd;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl2;
        private TabControl tcMain;
        private TabPage tpDetail;
        private TabPage tpFilter;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private GridColumn gclCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextCode;
        private GridColumn gclCode1;
        private GridColumn gclCode2;
        private GridColumn gclCode3;
        private GridColumn gclCode4;
        private GridColumn gclCode5;
        private GridColumn gclCode6;
        private GridColumn gclAmount;
        private GridColumn gclDimension;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextQuantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextWord;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextDiscount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextDimension;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextAmount2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextDBCost;
        private GridColumn gclSale;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextAmount;
        private GridColumn colFCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextMemo;
        private TextBox txtBuyerName;
        /// <summary>
        /// Sales order lookup bound to the header's order field. It takes its choices from
        /// dvSearch, and a value typed while it has focus copies that order's data into the header.
        /// </summary>
        private LookUpEditStandard lkeSalesOrder;
        /// <summary>
        /// Header view. Its BindingContext position is the current packing list for the whole form,
        /// and PositionChanged on it drives the line reload.
        /// </summary>
        private DataView dvSalesPack;
        private DataView dvSearch;
        private DataView dvPackR1;
        private DataView dvPackDetailR1;
        private DevExpress.XtraGrid.GridControl grvF;
        private DevExpress.XtraGrid.Views.Grid.GridView gvF;
        private GridColumn gvfNo;
        private GridColumn gridColumn1;
        private GridColumn gclDocDate;
        private GridColumn gridColumn15;
        private RepositoryItemLookUpEdit repositoryItemLookUpEditCode;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn17;
        private DevExpress.XtraGrid.Views.Grid.GridView gvF2;
        /// <summary>
        /// Rows behind the filter grid. They are loaded by RefreshGridData for a date range and
        /// counted by ShowRecordCount on the filter tab.
        /// </summary>
        private DataView dvF;
        private DataView dvSearchBuyer;
        private GridColumn gvfNo1;
        private GridColumn gridColumn16;
        private GridColumn GvFRemarks;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn21;
        private GridColumn gridColumn24;
        private GridColumn gridColumn29;
        private RepositoryItemLookUpEdit repositoryItemLookUpEditUnit;
        private Button btnExit;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private PictureBox pctWorkSheet;
        private GridColumn gridColGW;
        private Button btnWorkSheet;
        private RepositoryItemTextEdit repositoryItemPanel;
        private Label lblWorksheetReference;
        private TextBox txtReference;
        private GridColumn gridColumn32;
        private GridColumn gvfStatus;
        private System.ComponentModel.Container components;

        #endregion
        /// <summary>
        /// Shows the splash first so it is visible while the designer code and caption lookups run.
        /// It then applies the number formats, points help at the shared file and hooks the header
        /// position change.
        /// </summary>
        public FrmSalesPack()
        {
            frmSplash = new FrmSplash();
            frmSplash.Show();
            // Pumps pending messages so the splash paints before the slow initialisation blocks
            // the UI thread.
            Application.DoEvents();

            FrmSplash.piProgress = 5; frmSplash.Refresh();

            InitializeComponent();
            // Must run after InitializeComponent, since it writes captions onto controls created
            // there.
            LoadLabel();

            // This color becomes BackColorColoringStart in Load. Each toolbar dispatch returns the
            // form to it.
            this.BackColor = FrmMain.pcSkillColor;

            // Taken after InitializeComponent and LoadLabel, so it is the designed client size,
            // before any saved form state is applied.
            psFormWidthOld = this.Width;
            psFormHeightOld = this.Height;

            FrmSplash.piProgress = 10; frmSplash.Refresh();

            // Set Data Format and Decimal Point

            gvfNo1.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn6.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn16.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn7.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // All four group summaries get the same number format, wrapped in fixed text before
            // and after.
            gvF.GroupSummary[0].DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);
            gvF.GroupSummary[1].DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);
            gvF.GroupSummary[2].DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);
            gvF.GroupSummary[3].DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);

            helpProviderSalesPLM.HelpNamespace = FrmMain.pszHelpFile;

            // Reload the detail when the header position changes
            this.BindingContext[dvSalesPack].PositionChanged += new EventHandler(Sales_PositionChanged);
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose. The base class handles the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region "Windows Designer generated code"

        /// <summary>
        /// Builds the two tabs: a header panel above the line grid, and date pickers above the
        /// read-only filter grid. It binds the line grid to dvSalesPackDetail, cmbOrderCode to
        /// dvSalesPack, txtBuyerName to dvSales and the filter grid to dvF. Every line cell editor
        /// raises ItemDetail_EditValueChanged, and the form's Activated, Enter, Load, Shown,
        /// Closing and BackColorChanged events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesPack));
            dsI = new dsInventory();
            dvSalesPackDetail = new DataView();
            helpProviderSalesPLM = new System.Windows.Forms.HelpProvider();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            lblWorksheetReference = new System.Windows.Forms.Label();
            txtReference = new System.Windows.Forms.TextBox();
            dvSalesPack = new DataView();
            btnWorkSheet = new System.Windows.Forms.Button();
            pctWorkSheet = new System.Windows.Forms.PictureBox();
            lkeSalesOrder = new LookUpEditStandard();
            dvSearch = new DataView();
            txtBuyerName = new System.Windows.Forms.TextBox();
            dvSales = new DataView();
            lblCode = new System.Windows.Forms.Label();
            lblBuyer1 = new System.Windows.Forms.Label();
            cmbOrderCode = new System.Windows.Forms.ComboBox();
            lblBuyer = new System.Windows.Forms.Label();
            lblDate = new System.Windows.Forms.Label();
            txtRemarks = new System.Windows.Forms.TextBox();
            dtpDate = new System.Windows.Forms.DateTimePicker();
            lblRemarks = new System.Windows.Forms.Label();
            chkConfirm = new System.Windows.Forms.CheckBox();
            cmbLocation = new System.Windows.Forms.ComboBox();
            grdMaster = new DevExpress.XtraGrid.GridControl();
            gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            gclCode = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextWord = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextDiscount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclCode5 = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextDimension = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclCode6 = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextAmount2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclDimension = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextDBCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gclSale = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colFCost = new DevExpress.XtraGrid.Columns.GridColumn();
            riTextMemo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridColGW = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPanel = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            dvBuyer = new DataView();
            dsCome = new dsCommon();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            btnExit = new System.Windows.Forms.Button();
            dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            lblDateStart = new System.Windows.Forms.Label();
            lblDateEnd = new System.Windows.Forms.Label();
            dtpDateStart = new System.Windows.Forms.DateTimePicker();
            grvF = new DevExpress.XtraGrid.GridControl();
            dvF = new DataView();
            dsR = new dsInventoryR();
            gvF = new DevExpress.XtraGrid.Views.Grid.GridView();
            gvfNo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gclDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEditCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            dvSearchBuyer = new DataView();
            gvfNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            GvFRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEditUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gvF2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            dsA = new dsAccount();
            dvLocation = new DataView();
            dvPackDetail = new DataView();
            dvPackR = new DataView();
            dvPackDetailR = new DataView();
            tcMain = new System.Windows.Forms.TabControl();
            tpDetail = new System.Windows.Forms.TabPage();
            tpFilter = new System.Windows.Forms.TabPage();
            dvPackR1 = new DataView();
            dvPackDetailR1 = new DataView();
            gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            gvfStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(dsI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvSalesPackDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).BeginInit();
            splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dvSalesPack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pctWorkSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lkeSalesOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextAmount2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextDBCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(riTextMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvBuyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsCome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grvF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvSearchBuyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackDetailR)).BeginInit();
            tcMain.SuspendLayout();
            tpDetail.SuspendLayout();
            tpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dvPackR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackDetailR1)).BeginInit();
            SuspendLayout();
            // 
            // dsI
            // 
            dsI.DataSetName = "dsAvSale";
            dsI.Locale = new System.Globalization.CultureInfo("en-US");
            dsI.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvSalesPackDetail
            // 
            dvSalesPackDetail.Sort = bv.axad(36886);
            dvSalesPackDetail.Table = dsI.SalesPackDetail;
            // 
            // splitContainerControl2
            // 
            splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl2.Horizontal = false;
            splitContainerControl2.Location = new System.Drawing.Point(3, 3);
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(lblWorksheetReference);
            splitContainerControl2.Panel1.Controls.Add(txtReference);
            splitContainerControl2.Panel1.Controls.Add(btnWorkSheet);
            splitContainerControl2.Panel1.Controls.Add(pctWorkSheet);
            splitContainerControl2.Panel1.Controls.Add(lkeSalesOrder);
            splitContainerControl2.Panel1.Controls.Add(txtBuyerName);
            splitContainerControl2.Panel1.Controls.Add(lblCode);
            splitContainerControl2.Panel1.Controls.Add(lblBuyer1);
            splitContainerControl2.Panel1.Controls.Add(cmbOrderCode);
            splitContainerControl2.Panel1.Controls.Add(lblBuyer);
            splitContainerControl2.Panel1.Controls.Add(lblDate);
            splitContainerControl2.Panel1.Controls.Add(txtRemarks);
            splitContainerControl2.Panel1.Controls.Add(dtpDate);
            splitContainerControl2.Panel1.Controls.Add(lblRemarks);
            splitContainerControl2.Panel1.Controls.Add(chkConfirm);
            splitContainerControl2.Panel1.Controls.Add(cmbLocation);
            splitContainerControl2.Panel1.Text = "Panel1";
            splitContainerControl2.Panel2.Controls.Add(grdMaster);
            splitContainerControl2.Panel2.Text = "Panel2";
            splitContainerControl2.Size = new System.Drawing.Size(947, 498);
            splitContainerControl2.SplitterPosition = 209;
            splitContainerControl2.TabIndex = 70;
            splitContainerControl2.Text = "splitContainerControl2";
            // 
            // lblWorksheetReference
            // 
            lblWorksheetReference.Location = new System.Drawing.Point(5, 127);
            lblWorksheetReference.Name = "lblWorksheetReference";
            lblWorksheetReference.Size = new System.Drawing.Size(144, 20);
            lblWorksheetReference.TabIndex = 119;
            lblWorksheetReference.Text = "lblWorksheetReference";
            lblWorksheetReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReference
            // 
            txtReference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", dvSalesPack, bv.axad(33656), true));
            txtReference.Location = new System.Drawing.Point(155, 124);
            txtReference.Multiline = true;
            txtReference.Name = bv.axad(18762);
            txtReference.Size = new System.Drawing.Size(323, 72);
            txtReference.TabIndex = 118;
            txtReference.KeyDown += new System.Windows.Forms.KeyEventHandler(Text_KeyDown);
            txtReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Text_KeyPress);
            // 
            // dvSalesPack
            // 
            dvSalesPack.Table = dsI.SalesPack;
            // 
            // btnWorkSheet
            // 
            btnWorkSheet.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            btnWorkSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnWorkSheet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btnWorkSheet.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnWorkSheet.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkSheet.Image")));
            btnWorkSheet.Location = new System.Drawing.Point(783, 16);
            btnWorkSheet.MaximumSize = new System.Drawing.Size(29, 24);
            btnWorkSheet.MinimumSize = new System.Drawing.Size(0, 24);
            btnWorkSheet.Name = "btnWorkSheet";
            btnWorkSheet.Size = new System.Drawing.Size(29, 24);
            btnWorkSheet.TabIndex = 117;
            btnWorkSheet.TabStop = false;
            btnWorkSheet.UseVisualStyleBackColor = false;
            btnWorkSheet.Click += new System.EventHandler(btnWorkSheet_Click);
            // 
            // pctWorkSheet
            // 
            pctWorkSheet.ErrorImage = null;
            pctWorkSheet.Image = ((System.Drawing.Image)(resources.GetObject("pctWorkSheet.Image")));
            pctWorkSheet.Location = new System.Drawing.Point(904, 12);
            pctWorkSheet.MaximumSize = new System.Drawing.Size(26, 26);
            pctWorkSheet.Name = "pctWorkSheet";
            pctWorkSheet.Size = new System.Drawing.Size(26, 26);
            pctWorkSheet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pctWorkSheet.TabIndex = 71;
            pctWorkSheet.TabStop = false;
            pctWorkSheet.Visible = false;
            // 
            // lkeSalesOrder
            // 
            lkeSalesOrder.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(33187), dvSalesPack, bv.axad(32867), true));
            lkeSalesOrder.EnterMoveNextControl = true;
            lkeSalesOrder.Location = new System.Drawing.Point(651, 17);
            lkeSalesOrder.MinimumSize = new System.Drawing.Size(0, 24);
            lkeSalesOrder.Name = bv.axad(32857);
            lkeSalesOrder.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            lkeSalesOrder.Properties.AutoHeight = false;
            lkeSalesOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lkeSalesOrder.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            lkeSalesOrder.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(4345), bv.axad(4345), 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(4342), bv.axad(4342), 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending) });
            lkeSalesOrder.Properties.DataSource = dvSearch;
            lkeSalesOrder.Properties.DisplayMember = bv.axad(4345);
            lkeSalesOrder.Properties.DropDownRows = 10;
            lkeSalesOrder.Properties.NullText = "";
            lkeSalesOrder.Properties.PopupWidth = 400;
            lkeSalesOrder.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            lkeSalesOrder.Properties.ShowFooter = false;
            lkeSalesOrder.Properties.SortColumnIndex = 1;
            lkeSalesOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            lkeSalesOrder.Properties.ValueMember = bv.axad(4345);
            lkeSalesOrder.Size = new System.Drawing.Size(126, 24);
            lkeSalesOrder.TabIndex = 70;
            lkeSalesOrder.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(lkeSalesOrder_Closed);
            lkeSalesOrder.EditValueChanged += new System.EventHandler(lkeSalesOrder_EditValueChanged);
            // 
            // dvSearch
            // 
            dvSearch.Table = dsI.Sales;
            // 
            // txtBuyerName
            // 
            txtBuyerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", dvSales, bv.axad(4342), true));
            txtBuyerName.Location = new System.Drawing.Point(651, 83);
            txtBuyerName.Name = bv.axad(4151);
            txtBuyerName.Size = new System.Drawing.Size(279, 26);
            txtBuyerName.TabIndex = 69;
            // 
            // dvSales
            // 
            dvSales.Sort = bv.axad(4345);
            dvSales.Table = dsI.Sales;
            // 
            // lblCode
            // 
            lblCode.Location = new System.Drawing.Point(5, 16);
            lblCode.Name = "lblCode";
            lblCode.Size = new System.Drawing.Size(144, 20);
            lblCode.TabIndex = 4;
            lblCode.Text = "lblCode";
            lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBuyer1
            // 
            lblBuyer1.Location = new System.Drawing.Point(484, 83);
            lblBuyer1.Name = bv.axad(59895);
            lblBuyer1.Size = new System.Drawing.Size(161, 20);
            lblBuyer1.TabIndex = 47;
            lblBuyer1.Text = bv.axad(59895);
            lblBuyer1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOrderCode
            // 
            cmbOrderCode.DataSource = dvSalesPack;
            cmbOrderCode.DisplayMember = bv.axad(108027);
            cmbOrderCode.Location = new System.Drawing.Point(155, 16);
            cmbOrderCode.MaxLength = 15;
            cmbOrderCode.Name = "cmbOrderCode";
            cmbOrderCode.Size = new System.Drawing.Size(138, 26);
            cmbOrderCode.TabIndex = 0;
            cmbOrderCode.ValueMember = bv.axad(108027);
            cmbOrderCode.SelectedIndexChanged += new System.EventHandler(cmbOrderCode_SelectedIndexChanged);
            cmbOrderCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbOrderCode_KeyPress);
            cmbOrderCode.Validating += new System.ComponentModel.CancelEventHandler(cmbOrderCode_Validating);
            // 
            // lblBuyer
            // 
            lblBuyer.Location = new System.Drawing.Point(484, 18);
            lblBuyer.Name = "lblBuyer";
            lblBuyer.Size = new System.Drawing.Size(161, 20);
            lblBuyer.TabIndex = 5;
            lblBuyer.Text = "lblBuyer";
            lblBuyer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDate
            // 
            lblDate.Location = new System.Drawing.Point(484, 51);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(161, 20);
            lblDate.TabIndex = 6;
            lblDate.Text = "lblDate";
            lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemarks
            // 
            txtRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", dvSalesPack, bv.axad(58527), true));
            txtRemarks.Location = new System.Drawing.Point(155, 48);
            txtRemarks.Multiline = true;
            txtRemarks.Name = "txtRemarks";
            txtRemarks.Size = new System.Drawing.Size(323, 72);
            txtRemarks.TabIndex = 3;
            txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Text_KeyPress);
            // 
            // dtpDate
            // 
            dtpDate.Enabled = false;
            dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpDate.Location = new System.Drawing.Point(651, 51);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(126, 26);
            dtpDate.TabIndex = 0;
            dtpDate.TabStop = false;
            dtpDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // lblRemarks
            // 
            lblRemarks.Location = new System.Drawing.Point(5, 48);
            lblRemarks.Name = "lblRemarks";
            lblRemarks.Size = new System.Drawing.Size(144, 20);
            lblRemarks.TabIndex = 7;
            lblRemarks.Text = "lblRemarks";
            lblRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkConfirm
            // 
            chkConfirm.ForeColor = System.Drawing.Color.Red;
            chkConfirm.Location = new System.Drawing.Point(586, 133);
            chkConfirm.Name = "chkConfirm";
            chkConfirm.Size = new System.Drawing.Size(155, 24);
            chkConfirm.TabIndex = 68;
            chkConfirm.Text = "chkConfirm";
            chkConfirm.CheckedChanged += new System.EventHandler(chkConfirm_CheckedChanged);
            chkConfirm.KeyDown += new System.Windows.Forms.KeyEventHandler(chkConfirm_KeyDown);
            chkConfirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(chkConfirm_KeyPress);
            chkConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler(chkConfirm_MouseDown);
            // 
            // cmbLocation
            // 
            cmbLocation.DisplayMember = "Description";
            cmbLocation.DropDownWidth = 150;
            cmbLocation.ForeColor = System.Drawing.Color.Blue;
            cmbLocation.Location = new System.Drawing.Point(759, 133);
            cmbLocation.Name = "cmbLocation";
            cmbLocation.Size = new System.Drawing.Size(171, 26);
            cmbLocation.TabIndex = 66;
            cmbLocation.ValueMember = "MasterCode";
            // 
            // grdMaster
            // 
            grdMaster.DataSource = dvSalesPackDetail;
            grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            grdMaster.Location = new System.Drawing.Point(0, 0);
            grdMaster.MainView = gvMaster;
            grdMaster.Name = "grdMaster";
            grdMaster.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { riTextCode, riTextQuantity, riTextWord, riTextPrice, riTextDiscount, riTextDimension, riTextAmount2, riTextCost, riTextDBCost, riTextAmount, riTextMemo, repositoryItemPanel });
            grdMaster.Size = new System.Drawing.Size(947, 284);
            grdMaster.TabIndex = 48;
            grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvMaster });
            // 
            // gvMaster
            // 
            gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gclCode, gclCode1, gclCode2, gclCode3, gclCode4, gclCode5, gclCode6, gclAmount, gclDimension, gclSale, colFCost, gridColGW });
            gvMaster.GridControl = grdMaster;
            gvMaster.Name = "gvMaster";
            gvMaster.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            gvMaster.OptionsCustomization.AllowFilter = false;
            gvMaster.OptionsCustomization.AllowGroup = false;
            gvMaster.OptionsCustomization.AllowSort = false;
            gvMaster.OptionsFilter.AllowFilterEditor = false;
            gvMaster.OptionsNavigation.EnterMoveNextColumn = true;
            gvMaster.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvMaster.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gvMaster.OptionsView.RowAutoHeight = true;
            gvMaster.OptionsView.ShowFooter = true;
            gvMaster.OptionsView.ShowGroupPanel = false;
            gvMaster.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(gvMaster_PopupMenuShowing);
            // 
            // gclCode
            // 
            gclCode.Caption = bv.axad(16396);
            gclCode.ColumnEdit = riTextCode;
            gclCode.FieldName = bv.axad(107641);
            gclCode.Name = bv.axad(16396);
            gclCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclCode.OptionsFilter.AllowFilter = false;
            gclCode.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            gclCode.Visible = true;
            gclCode.VisibleIndex = 0;
            gclCode.Width = 73;
            // 
            // riTextCode
            // 
            riTextCode.AutoHeight = false;
            riTextCode.Name = bv.axad(306243);
            riTextCode.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclCode1
            // 
            gclCode1.Caption = bv.axad(16446);
            gclCode1.ColumnEdit = riTextQuantity;
            gclCode1.DisplayFormat.FormatString = "#,#0.00";
            gclCode1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gclCode1.FieldName = "Quantity";
            gclCode1.ImageAlignment = System.Drawing.StringAlignment.Far;
            gclCode1.Name = bv.axad(16446);
            gclCode1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclCode1.OptionsFilter.AllowFilter = false;
            gclCode1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", bv.axad(19342)) });
            gclCode1.Visible = true;
            gclCode1.VisibleIndex = 1;
            gclCode1.Width = 129;
            // 
            // riTextQuantity
            // 
            riTextQuantity.AutoHeight = false;
            riTextQuantity.Name = bv.axad(306283);
            riTextQuantity.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclCode2
            // 
            gclCode2.Caption = bv.axad(16424);
            gclCode2.ColumnEdit = riTextWord;
            gclCode2.FieldName = "Description";
            gclCode2.Name = bv.axad(16424);
            gclCode2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclCode2.OptionsFilter.AllowFilter = false;
            gclCode2.Visible = true;
            gclCode2.VisibleIndex = 2;
            gclCode2.Width = 280;
            // 
            // riTextWord
            // 
            riTextWord.AutoHeight = false;
            riTextWord.Name = bv.axad(540743);
            riTextWord.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclCode3
            // 
            gclCode3.Caption = bv.axad(16618);
            gclCode3.ColumnEdit = riTextPrice;
            gclCode3.DisplayFormat.FormatString = "#,#0.00";
            gclCode3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gclCode3.FieldName = "Price";
            gclCode3.ImageAlignment = System.Drawing.StringAlignment.Far;
            gclCode3.Name = bv.axad(16618);
            gclCode3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclCode3.OptionsFilter.AllowFilter = false;
            gclCode3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Price", bv.axad(19342)) });
            gclCode3.Visible = true;
            gclCode3.VisibleIndex = 3;
            gclCode3.Width = 110;
            // 
            // riTextPrice
            // 
            riTextPrice.AutoHeight = false;
            riTextPrice.Name = bv.axad(540783);
            riTextPrice.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclCode4
            // 
            gclCode4.Caption = bv.axad(16612);
            gclCode4.ColumnEdit = riTextDiscount;
            gclCode4.DisplayFormat.FormatString = "#,#0.00";
            gclCode4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gclCode4.FieldName = "DiscP";
            gclCode4.ImageAlignment = System.Drawing.StringAlignment.Far;
            gclCode4.Name = bv.axad(16612);
            gclCode4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclCode4.OptionsFilter.AllowFilter = false;
            gclCode4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DiscP", bv.axad(19342)) });
            gclCode4.Visible = true;
            gclCode4.VisibleIndex = 4;
            gclCode4.Width = 128;
            // 
            // riTextDiscount
            // 
            riTextDiscount.AutoHeight = false;
            riTextDiscount.Name = bv.axad(540695);
            riTextDiscount.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclCode5
            // 
            gclCode5.Caption = bv.axad(16578);
            gclCode5.ColumnEdit = riTextDimension;
            gclCode5.FieldName = bv.axad(18387);
            gclCode5.Name = bv.axad(16578);
            gclCode5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclCode5.OptionsFilter.AllowFilter = false;
            // 
            // riTextDimension
            // 
            riTextDimension.AutoHeight = false;
            riTextDimension.Name = bv.axad(540735);
            riTextDimension.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclCode6
            // 
            gclCode6.Caption = bv.axad(16534);
            gclCode6.ColumnEdit = riTextAmount2;
            gclCode6.DisplayFormat.FormatString = "#,#0.00";
            gclCode6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gclCode6.FieldName = bv.axad(107550);
            gclCode6.Name = bv.axad(16534);
            gclCode6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclCode6.OptionsFilter.AllowFilter = false;
            gclCode6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(107550), bv.axad(19342)) });
            gclCode6.Visible = true;
            gclCode6.VisibleIndex = 5;
            // 
            // riTextAmount2
            // 
            riTextAmount2.AutoHeight = false;
            riTextAmount2.Name = bv.axad(540711);
            riTextAmount2.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclAmount
            // 
            gclAmount.Caption = bv.axad(16569);
            gclAmount.ColumnEdit = riTextCost;
            gclAmount.FieldName = bv.axad(107638);
            gclAmount.Name = bv.axad(16569);
            gclAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclAmount.OptionsFilter.AllowFilter = false;
            gclAmount.Visible = true;
            gclAmount.VisibleIndex = 6;
            // 
            // riTextCost
            // 
            riTextCost.AutoHeight = false;
            riTextCost.Name = bv.axad(540879);
            riTextCost.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclDimension
            // 
            gclDimension.Caption = bv.axad(17242);
            gclDimension.ColumnEdit = riTextDBCost;
            gclDimension.FieldName = bv.axad(107530);
            gclDimension.Name = bv.axad(17242);
            gclDimension.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gclDimension.OptionsFilter.AllowFilter = false;
            gclDimension.Visible = true;
            gclDimension.VisibleIndex = 7;
            // 
            // riTextDBCost
            // 
            riTextDBCost.AutoHeight = false;
            riTextDBCost.Name = bv.axad(540919);
            riTextDBCost.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gclSale
            // 
            gclSale.Caption = bv.axad(17236);
            gclSale.ColumnEdit = riTextAmount;
            gclSale.FieldName = bv.axad(107578);
            gclSale.Name = bv.axad(17236);
            gclSale.Visible = true;
            gclSale.VisibleIndex = 8;
            gclSale.Width = 95;
            // 
            // riTextAmount
            // 
            riTextAmount.AutoHeight = false;
            riTextAmount.Name = bv.axad(540831);
            riTextAmount.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // colFCost
            // 
            colFCost.Caption = bv.axad(17264);
            colFCost.ColumnEdit = riTextMemo;
            colFCost.FieldName = bv.axad(107572);
            colFCost.Name = bv.axad(17264);
            colFCost.Visible = true;
            colFCost.VisibleIndex = 9;
            colFCost.Width = 111;
            // 
            // riTextMemo
            // 
            riTextMemo.AutoHeight = false;
            riTextMemo.Name = bv.axad(540804);
            riTextMemo.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // gridColGW
            // 
            gridColGW.Caption = bv.axad(17178);
            gridColGW.ColumnEdit = repositoryItemPanel;
            gridColGW.FieldName = bv.axad(4542);
            gridColGW.Name = bv.axad(17178);
            gridColGW.Visible = true;
            gridColGW.VisibleIndex = 10;
            // 
            // repositoryItemPanel
            // 
            repositoryItemPanel.AutoHeight = false;
            repositoryItemPanel.Name = bv.axad(540845);
            repositoryItemPanel.EditValueChanged += new System.EventHandler(ItemDetail_EditValueChanged);
            // 
            // dvBuyer
            // 
            dvBuyer.Sort = bv.axad(18157);
            dvBuyer.Table = dsCome.Buyer;
            // 
            // dsCome
            // 
            dsCome.DataSetName = "dsCommon";
            dsCome.Locale = new System.Globalization.CultureInfo("en-US");
            dsCome.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(3, 3);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(btnExit);
            splitContainerControl1.Panel1.Controls.Add(dtpDateEnd);
            splitContainerControl1.Panel1.Controls.Add(lblDateStart);
            splitContainerControl1.Panel1.Controls.Add(lblDateEnd);
            splitContainerControl1.Panel1.Controls.Add(dtpDateStart);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(grvF);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(947, 498);
            splitContainerControl1.SplitterPosition = 46;
            splitContainerControl1.TabIndex = 5;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // btnExit
            // 
            btnExit.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btnExit.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            btnExit.Image = ((System.Drawing.Image)(resources.GetObject(bv.axad(18729))));
            btnExit.Location = new System.Drawing.Point(790, 10);
            btnExit.MaximumSize = new System.Drawing.Size(29, 24);
            btnExit.MinimumSize = new System.Drawing.Size(0, 24);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(29, 24);
            btnExit.TabIndex = 47;
            btnExit.TabStop = false;
            btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dtpDateEnd
            // 
            dtpDateEnd.Location = new System.Drawing.Point(584, 10);
            dtpDateEnd.Name = "dtpDateEnd";
            dtpDateEnd.Size = new System.Drawing.Size(200, 26);
            dtpDateEnd.TabIndex = 3;
            // 
            // lblDateStart
            // 
            lblDateStart.BackColor = System.Drawing.Color.Transparent;
            lblDateStart.Location = new System.Drawing.Point(86, 11);
            lblDateStart.Name = bv.axad(20022);
            lblDateStart.Size = new System.Drawing.Size(110, 20);
            lblDateStart.TabIndex = 0;
            lblDateStart.Text = bv.axad(20022);
            lblDateStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDateEnd
            // 
            lblDateEnd.BackColor = System.Drawing.Color.Transparent;
            lblDateEnd.Location = new System.Drawing.Point(461, 11);
            lblDateEnd.Name = bv.axad(20030);
            lblDateEnd.Size = new System.Drawing.Size(110, 20);
            lblDateEnd.TabIndex = 1;
            lblDateEnd.Text = bv.axad(20030);
            lblDateEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDateStart
            // 
            dtpDateStart.Location = new System.Drawing.Point(210, 10);
            dtpDateStart.Name = "dtpDateStart";
            dtpDateStart.Size = new System.Drawing.Size(216, 26);
            dtpDateStart.TabIndex = 2;
            // 
            // grvF
            // 
            grvF.DataSource = dvF;
            grvF.Dock = System.Windows.Forms.DockStyle.Fill;
            grvF.Location = new System.Drawing.Point(0, 0);
            grvF.MainView = gvF;
            grvF.Name = "grvF";
            grvF.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEditCode, repositoryItemLookUpEditUnit, repositoryItemMemoEdit2 });
            grvF.Size = new System.Drawing.Size(947, 447);
            grvF.TabIndex = 0;
            grvF.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvF, gvF2 });
            // 
            // dvF
            // 
            dvF.Table = dsR.SalesPackDetail2;
            // 
            // dsR
            // 
            dsR.DataSetName = bv.axad(4993);
            dsR.Locale = new System.Globalization.CultureInfo(bv.axad(5042));
            dsR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvF
            // 
            gvF.Columns.AddRange(new GridColumn[] { gvfNo, gridColumn1, gclDocDate, gridColumn15, gvfNo1, gridColumn6, gridColumn16, gridColumn7, gridColumn8, gridColumn17, GvFRemarks, gridColumn18, gridColumn19, gridColumn21, gridColumn24, gridColumn29, gridColumn32, gvfStatus });
            gvF.GridControl = grvF;
            gvF.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(107933), gridColumn6, ""),
                new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DiscP", gridColumn7, ""),
                new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Price", gridColumn8, ""),
                new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(107913), gridColumn17, "") });
            gvF.Name = "gvF";
            gvF.OptionsBehavior.ReadOnly = true;
            gvF.OptionsView.RowAutoHeight = true;
            // 
            // gvfNo
            // 
            gvfNo.Caption = bv.axad(4482);
            gvfNo.FieldName = bv.axad(108027);
            gvfNo.Name = bv.axad(4482);
            gvfNo.Visible = true;
            gvfNo.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = bv.axad(4529);
            gridColumn1.FieldName = bv.axad(32867);
            gridColumn1.Name = bv.axad(4529);
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            // 
            // gclDocDate
            // 
            gclDocDate.Caption = bv.axad(4185);
            gclDocDate.DisplayFormat.FormatString = bv.axad(4328);
            gclDocDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gclDocDate.FieldName = bv.axad(36810);
            gclDocDate.Name = bv.axad(4185);
            gclDocDate.Visible = true;
            gclDocDate.VisibleIndex = 2;
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = bv.axad(4212);
            gridColumn15.ColumnEdit = repositoryItemLookUpEditCode;
            gridColumn15.FieldName = bv.axad(18157);
            gridColumn15.Name = bv.axad(4212);
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 3;
            gridColumn15.Width = 130;
            // 
            // repositoryItemLookUpEditCode
            // 
            repositoryItemLookUpEditCode.AutoHeight = false;
            repositoryItemLookUpEditCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEditCode.DataSource = dvSearchBuyer;
            repositoryItemLookUpEditCode.DisplayMember = bv.axad(4342);
            repositoryItemLookUpEditCode.Name = bv.axad(29968);
            repositoryItemLookUpEditCode.NullText = "";
            repositoryItemLookUpEditCode.ValueMember = bv.axad(18157);
            // 
            // dvSearchBuyer
            // 
            dvSearchBuyer.Table = dsCome.Buyer;
            // 
            // gvfNo1
            // 
            gvfNo1.Caption = bv.axad(19033);
            gvfNo1.FieldName = bv.axad(107641);
            gvfNo1.Name = bv.axad(19033);
            gvfNo1.Visible = true;
            gvfNo1.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = bv.axad(19029);
            gridColumn6.DisplayFormat.FormatString = bv.axad(541514);
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.FieldName = "Quantity";
            gridColumn6.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn6.Name = bv.axad(19029);
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn16
            // 
            gridColumn16.Caption = bv.axad(19009);
            gridColumn16.FieldName = "Description";
            gridColumn16.Name = bv.axad(19009);
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 6;
            gridColumn16.Width = 128;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = bv.axad(19069);
            gridColumn7.DisplayFormat.FormatString = bv.axad(541514);
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn7.FieldName = "Price";
            gridColumn7.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn7.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn7.Name = bv.axad(19069);
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 7;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = bv.axad(19049);
            gridColumn8.DisplayFormat.FormatString = bv.axad(541514);
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.FieldName = "DiscP";
            gridColumn8.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn8.Name = bv.axad(19049);
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 8;
            // 
            // gridColumn17
            // 
            gridColumn17.Caption = bv.axad(19045);
            gridColumn17.DisplayFormat.FormatString = bv.axad(541514);
            gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn17.FieldName = bv.axad(107550);
            gridColumn17.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn17.ImageAlignment = System.Drawing.StringAlignment.Far;
            gridColumn17.Name = bv.axad(19045);
            gridColumn17.Visible = true;
            gridColumn17.VisibleIndex = 9;
            // 
            // GvFRemarks
            // 
            GvFRemarks.Caption = bv.axad(18966);
            GvFRemarks.ColumnEdit = repositoryItemMemoEdit2;
            GvFRemarks.FieldName = bv.axad(58527);
            GvFRemarks.Name = bv.axad(18966);
            GvFRemarks.OptionsColumn.ReadOnly = true;
            GvFRemarks.Visible = true;
            GvFRemarks.VisibleIndex = 10;
            // 
            // repositoryItemMemoEdit2
            // 
            repositoryItemMemoEdit2.Name = bv.axad(541507);
            repositoryItemMemoEdit2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // gridColumn18
            // 
            gridColumn18.Caption = bv.axad(18947);
            gridColumn18.FieldName = bv.axad(107638);
            gridColumn18.Name = bv.axad(18947);
            gridColumn18.Visible = true;
            gridColumn18.VisibleIndex = 11;
            // 
            // gridColumn19
            // 
            gridColumn19.Caption = bv.axad(19004);
            gridColumn19.FieldName = bv.axad(107530);
            gridColumn19.Name = bv.axad(19004);
            gridColumn19.Visible = true;
            gridColumn19.VisibleIndex = 12;
            // 
            // gridColumn21
            // 
            gridColumn21.Caption = bv.axad(18985);
            gridColumn21.FieldName = bv.axad(107578);
            gridColumn21.Name = bv.axad(18985);
            gridColumn21.Visible = true;
            gridColumn21.VisibleIndex = 13;
            // 
            // gridColumn24
            // 
            gridColumn24.Caption = bv.axad(18160);
            gridColumn24.FieldName = bv.axad(107572);
            gridColumn24.Name = bv.axad(18160);
            gridColumn24.Visible = true;
            gridColumn24.VisibleIndex = 14;
            // 
            // gridColumn29
            // 
            gridColumn29.Caption = bv.axad(18072);
            gridColumn29.ColumnEdit = repositoryItemLookUpEditUnit;
            gridColumn29.FieldName = bv.axad(18387);
            gridColumn29.Name = bv.axad(18072);
            gridColumn29.Visible = true;
            gridColumn29.VisibleIndex = 15;
            // 
            // repositoryItemLookUpEditUnit
            // 
            repositoryItemLookUpEditUnit.AutoHeight = false;
            repositoryItemLookUpEditUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEditUnit.DisplayMember = "Description";
            repositoryItemLookUpEditUnit.Name = bv.axad(30028);
            repositoryItemLookUpEditUnit.NullText = "";
            repositoryItemLookUpEditUnit.ValueMember = "MasterCode";
            // 
            // gvF2
            // 
            gvF2.GridControl = grvF;
            gvF2.Name = bv.axad(18170);
            gvF2.OptionsBehavior.Editable = false;
            // 
            // dsA
            // 
            dsA.DataSetName = "dsAccount";
            dsA.Locale = new System.Globalization.CultureInfo("en-US");
            dsA.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvLocation
            // 
            dvLocation.AllowDelete = false;
            dvLocation.AllowEdit = false;
            dvLocation.AllowNew = false;
            dvLocation.RowFilter = "MasterGroup = 'Location'";
            dvLocation.Sort = "MasterCode";
            dvLocation.Table = dsCome.MiscTable;
            // 
            // dvPackDetail
            // 
            dvPackDetail.Table = dsI.SalesPackDetail;
            // 
            // dvPackR
            // 
            dvPackR.Table = dsR.SalesPackR;
            // 
            // dvPackDetailR
            // 
            dvPackDetailR.Sort = bv.axad(541547);
            dvPackDetailR.Table = dsR.SalesPackDetailR;
            // 
            // tcMain
            // 
            tcMain.Controls.Add(tpDetail);
            tcMain.Controls.Add(tpFilter);
            tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tcMain.Location = new System.Drawing.Point(0, 0);
            tcMain.Name = "tcMain";
            tcMain.SelectedIndex = 0;
            tcMain.Size = new System.Drawing.Size(961, 535);
            tcMain.TabIndex = 71;
            // 
            // tpDetail
            // 
            tpDetail.Controls.Add(splitContainerControl2);
            tpDetail.Location = new System.Drawing.Point(4, 27);
            tpDetail.Name = "tpDetail";
            tpDetail.Padding = new System.Windows.Forms.Padding(3);
            tpDetail.Size = new System.Drawing.Size(953, 504);
            tpDetail.TabIndex = 0;
            tpDetail.Text = "tpDetail";
            tpDetail.UseVisualStyleBackColor = true;
            // 
            // tpFilter
            // 
            tpFilter.Controls.Add(splitContainerControl1);
            tpFilter.Location = new System.Drawing.Point(4, 27);
            tpFilter.Name = "tpFilter";
            tpFilter.Padding = new System.Windows.Forms.Padding(3);
            tpFilter.Size = new System.Drawing.Size(953, 504);
            tpFilter.TabIndex = 1;
            tpFilter.Text = "tpFilter";
            tpFilter.UseVisualStyleBackColor = true;
            // 
            // dvPackR1
            // 
            dvPackR1.Table = dsR.SalesPackR1;
            // 
            // dvPackDetailR1
            // 
            dvPackDetailR1.Table = dsR.SalesPackDetailR1;
            // 
            // gridColumn32
            // 
            gridColumn32.Caption = bv.axad(18069);
            gridColumn32.FieldName = bv.axad(4542);
            gridColumn32.Name = bv.axad(18069);
            gridColumn32.Visible = true;
            gridColumn32.VisibleIndex = 16;
            // 
            // gvfStatus
            // 
            gvfStatus.Caption = bv.axad(18054);
            gvfStatus.FieldName = bv.axad(33656);
            gvfStatus.Name = bv.axad(18054);
            gvfStatus.Visible = true;
            gvfStatus.VisibleIndex = 17;
            // 
            // FrmSalesPack
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            ClientSize = new System.Drawing.Size(961, 535);
            Controls.Add(tcMain);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            helpProviderSalesPLM.SetHelpKeyword(this, "087-SALES_P_L.htm");
            helpProviderSalesPLM.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
            Name = "FrmSalesPack";
            helpProviderSalesPLM.SetShowHelp(this, true);
            Tag = "Window";
            Text = "lblTitle";
            Activated += new System.EventHandler(FrmPackList_Activated);
            Closing += new CancelEventHandler(FrmPackList_Closing);
            Load += new System.EventHandler(FrmPackList_Load);
            Shown += new System.EventHandler(FrmPackList_Shown);
            BackColorChanged += new System.EventHandler(VoucherEntryDetail_BackColorChanged);
            Enter += new System.EventHandler(FrmPackList_Activated);
            ((System.ComponentModel.ISupportInitialize)(dsI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvSalesPackDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dvSalesPack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pctWorkSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lkeSalesOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextAmount2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextDBCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTextMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvBuyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsCome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grvF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvSearchBuyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackDetailR)).EndInit();
            tcMain.ResumeLayout(false);
            tpDetail.ResumeLayout(false);
            tpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dvPackR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dvPackDetailR1)).EndInit();
            ResumeLayout(false);
        }

            #endregion

        #region "Form Events"

        #region "Form Load Event"

        /// <summary>
        /// Runs the start-up sequence: fonts, lookup lists, commands, header and sales order
        /// tables, the default filter range, the first record, the toolbar and the layouts. Sizing
        /// handlers are attached last. The order matters, because PrepareCommands must precede any
        /// detail load and pbIsLoad becomes true only after the first record is shown.
        /// </summary>
        private void FrmPackList_Load(object sender, EventArgs e)
        {
            FrmMain.SetGridViewFont(gvMaster);
            FrmMain.SetGridViewFont(gvF);

            // Fills the report layout list for this form's report type before the combo is bound
            // to it.
            pGeneral.SetComboBoxRep(bv.axad(541449), pReportList);
            pszMoveStatus = bv.axad(541449);
            // The copy acts as a temporary data source for InsertReport while pReportList is
            // rebuilt.
            pReportListRep = (ArrayList)pReportList.Clone();
            // cmbLocation is bound only after pReportList has been filled, so SetLastReport later
            // finds the saved layout in it.
            cmbLocation.DataSource = pReportList;

            // Only cmGet gets its connection here. The rest get theirs in PrepareCommands.
            cmGet.Connection = FrmMain.ConnectionStd;

            FrmSplash.piProgress = 30; frmSplash.Refresh();

            FrmMain.GetWord("Yes");

            // The location list comes from one of two sources depending on FrmMain.pbIsJob, and
            // the panel copy is cloned from whichever was loaded.
            if (FrmMain.pbIsJob)
            {
                pGeneral.SetComboBoxData(bv.axad(30124), pLocationList);
            }
            else
            {
                pGeneral.SetComboBoxData(bv.axad(30115), pLocationList);
            }
            pLocationListPanel = (ArrayList)pLocationList.Clone();

            FrmMain.SetComboBoxData(bv.axad(30117), pShipMethodList);
            FrmMain.SetComboBoxData(bv.axad(18272), pBuyerList);
            FrmMain.SetComboBoxData(bv.axad(4617), pTermList);
            FrmMain.SetComboBoxData(bv.axad(29784), pCurrencyList);
            // The panel and grid term lists are separate clones, so binding one control does not
            // move the other's position.
            pTermListPanel = (ArrayList)pTermList.Clone();
            pTermListGrid = (ArrayList)pTermList.Clone();
            pGeneral.SetComboBoxData(bv.axad(29780), pSaleList);

            // The filter grid's unit column shows descriptions from the grid copy of the term
            // list.
            repositoryItemLookUpEditUnit.DataSource = pTermListGrid;

            // Every command must have its connection and parameters before NavigateGridSave or
            // SaveData can run.
            PrepareCommands();

            FrmSplash.piProgress = 70; frmSplash.Refresh();

            FrmSplash.piProgress = 75; frmSplash.Refresh();

            pGeneral.GetCustomerTable(dsCome.Buyer);

            // Both loads below share one open connection, which is closed once after the second
            // load.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The header query text is put together from fixed fragments around FrmMain.pszFalse.
            cmGet.CommandText = bv.axad(541453) + FrmMain.pszFalse + bv.axad(541199);
            try
            {
                // A failed load is ignored and leaves the table empty. The form then opens with no
                // records.
                dsI.SalesPack.Load(cmGet.ExecuteReader());
            }
            catch
            { }

            OdbcCommand cmSales = new OdbcCommand();
            // The sales order query is put together from fixed fragments around
            // FrmMain.pszDistinctCustomer and FrmMain.pszFalse, with one date parameter.
            cmSales.CommandText = string.Concat(new string[] { bv.axad(70380), FrmMain.pszDistinctCustomer, bv.axad(541234), FrmMain.pszFalse, bv.axad(541423), FrmMain.pszFalse, bv.axad(29325) });
            cmSales.Connection = FrmMain.ConnectionStd;
            // Only sales orders dated within 30 days before FrmMain.pdDate are offered. An older
            // order cannot be picked on a new packing list.
            cmSales.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-30d);
            try
            {
                // dsI.Sales feeds both dvSales and dvSearch, so a failed load leaves the sales
                // order lookup empty and no order can be matched.
                dsI.Sales.Load(cmSales.ExecuteReader());
            }
            catch
            { }

            // The shared connection is closed after every use. Each block here opens it only when
            // it is closed and closes it again at the end.
            FrmMain.ConnectionStd.Close();

            pGeneral.GetCustomerTable(dsCome.Buyer);

            FrmSplash.piProgress = 80; frmSplash.Refresh();

            // A provisional toolbar state for the load. It is replaced by the full state once the
            // first record is shown.
            pTbrUpdate = LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigatorAttach;
            frmSplash.Refresh();

            DateTime startDate = FrmMain.pdDate.AddMonths(-3);
            // This moves to the first day of the month. For example, day 15 minus 14 days gives
            // day 1, so the filter starts at the beginning of the month three months back.
            startDate = startDate.AddDays((double)((startDate.Day - 1) * -1));
            // For example, with FrmMain.pdDate on 20 May, AddMonths(-3) gives 20 February and the
            // line above moves it to 1 February, so the filter covers 1 February to 20 May.
            dtpDateStart.Value = startDate;
            dtpDateEnd.Value = FrmMain.pdDate;

            ResetForm();

            FrmSplash.piProgress = 100; frmSplash.Refresh();

            // Must follow the combo binding at 1357, since it picks the saved layout from the
            // items already bound.
            SetLastReport();
            // The line grid stays disabled until a header is selected.
            NavigateGridRecord(false);

            // The first packing list is selected, the line grid enabled and its lines loaded
            // explicitly, because pbIsLoad is still false at this point and the PositionChanged
            // handler would skip the load.
            if (dvSalesPack.Count > 0)
            {
                cmbOrderCode.SelectedIndex = 0;
                NavigateGridRecord(true);
                NavigateGridSave(cmbOrderCode.Text);
                cmbOrderCode.SelectedIndex = 0;
            }
            else
            {
                ResetForm();
            }

            Cursor.Current = Cursors.Default;

            // Captured after the constructor applied FrmMain.pcSkillColor, so the toolbar dispatch
            // restores that color.
            BackColorColoringStart = this.BackColor;
            BackColorColoringSelected = chkConfirm.BackColor;

            pTbrUpdate = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            // Shows the enabled toolbar state now that the first record is in place.
            RefreshToolbar(pTbrUpdate);

            frmSplash.Dispose();
            // From here on, PositionChanged reloads the lines whenever the header record changes.
            pbIsLoad = true;
            // Restores both grid layouts from the registry, under keys built from a prefix, the
            // form's Text and each view's name.
            SaveRestoreLayout(false);

            // Every resize reuses the Shown handler so controls and the splitter are laid out
            // again.
            this.SizeChanged += new EventHandler(FrmPackList_Shown);
            pGeneral.GetFormState(this);

            // FrmMain.pbIsMaximized is set by WndProc. When it is true, the sizing code runs now
            // instead of waiting for a resize.
            if (FrmMain.pbIsMaximized)
            {
                FrmPackList_Shown(this, new EventArgs());
            }

            // Attached to the report object created by the field initialiser.
            rptMaster.DesignerLoaded += new DesignerLoadedEventHandler(Report_DesignerLoaded);
        }

        /// <summary>
        /// Looks up every caption through FrmMain.GetWord. The filter grid and lookup captions copy
        /// the detail captions, so they must be assigned after the detail ones.
        /// </summary>
        public void LoadLabel()
        {

            //================================================= Screens Captions ====================================================
            lblCode.Text = FrmMain.GetWord("Code");
            // The header label next to the sales order lookup uses the "QuotationNo" word.
            lblBuyer.Text = FrmMain.GetWord("QuotationNo");
            lblDate.Text = FrmMain.GetWord("Date");
            lblRemarks.Text = FrmMain.GetWord("Remarks");
            lblBuyer1.Text = FrmMain.GetWord("LocationJob");
            lblWorksheetReference.Text = FrmMain.GetWord("WorksheetReference");
            lblDateStart.Text = FrmMain.GetWord(bv.axad(4762));
            lblDateEnd.Text = FrmMain.GetWord(bv.axad(4764));
            chkConfirm.Text = FrmMain.GetWord("Confirm");
            tpDetail.Text = FrmMain.GetWord("tpDetail");
            tpFilter.Text = FrmMain.GetWord("tpFilter");

            // The tooltip shown on the confirm box. SaveData drops a confirmed packing list from
            // the local list once it has been saved.
            MyToolTip.SetToolTip(chkConfirm, FrmMain.GetWord("Confirm Can't Edit After Save."));
            gclCode.Caption = FrmMain.GetWord("Code");
            gclCode1.Caption = FrmMain.GetWord("Quantity");
            gclCode2.Caption = FrmMain.GetWord("Description");
            gclCode3.Caption = FrmMain.GetWord("Price");
            gclCode4.Caption = FrmMain.GetWord("Discount");
            gclCode5.Caption = FrmMain.GetWord(bv.axad(32422));
            gclCode6.Caption = FrmMain.GetWord("Commission");
            // The four captions here are built from other captions plus the same fixed suffix, so
            // they follow any change to those words.
            gclAmount.Caption = gclCode1.Caption + bv.axad(544071);
            gclDimension.Caption = gclCode3.Caption + bv.axad(544071);
            gclSale.Caption = gclCode4.Caption + bv.axad(544071);
            colFCost.Caption = gclCode6.Caption + bv.axad(544071);
            gridColGW.Caption = FrmMain.GetWord("gridColGW");

            //============================= Grid Filter

            gvfNo.Caption = lblCode.Text;
            // Filter grid captions reuse the labels and detail captions set above, so both tabs
            // show the same words.
            gridColumn1.Caption = lblBuyer.Text;
            gclDocDate.Caption = lblDate.Text;
            gridColumn15.Caption = lblBuyer1.Text;
            gvfNo1.Caption = gclCode.Caption;
            gridColumn6.Caption = gclCode1.Caption;
            gridColumn16.Caption = gclCode2.Caption;
            gridColumn7.Caption = gclCode3.Caption;
            gridColumn8.Caption = gclCode4.Caption;
            gridColumn17.Caption = gclCode6.Caption;
            GvFRemarks.Caption = lblRemarks.Text;
            gridColumn18.Caption = gclAmount.Caption;
            gridColumn19.Caption = gclDimension.Caption;
            gridColumn21.Caption = gclSale.Caption;
            gridColumn24.Caption = colFCost.Caption;
            gridColumn29.Caption = gclCode5.Caption;
            gridColumn32.Caption = gridColGW.Caption;
            gvfStatus.Caption = lblWorksheetReference.Text;

            //======== Font for Popup Controls ======
            lkeSalesOrder.Properties.Columns[0].Caption = lblBuyer.Text;
            // The lookup's two columns take the captions of the order label and the location
            // label.
            lkeSalesOrder.Properties.Columns[1].Caption = lblBuyer1.Text;
            lkeSalesOrder.Properties.AppearanceDropDown.Font = FrmMain.pfFont;

            pGeneral.ControlsSizeSave(this, psFormWidthOld, psFormHeightOld);

        }

        #endregion

        #region "Command Preparation"

        /// <summary>
        /// The parameters are added in the order the command text expects. ODBC binds parameters by
        /// position, so names do not matter and the order must not change.
        /// </summary>
        private void PrepareCommands()
        {
            cmDetailGet.Connection = FrmMain.ConnectionStd;
            cmDetailAdd.Connection = FrmMain.ConnectionStd;
            cmDetailUpdate.Connection = FrmMain.ConnectionStd;
            cmDetailDelete.Connection = FrmMain.ConnectionStd;
            cmHeaderUpdate.Connection = FrmMain.ConnectionStd;
            cmHeaderAdd.Connection = FrmMain.ConnectionStd;
            cmHeaderId.Connection = FrmMain.ConnectionStd;
            cmFilter.Connection = FrmMain.ConnectionStd;
            cmBuyerDesc.Connection = FrmMain.ConnectionStd;
            cmRefCheck.Connection = FrmMain.ConnectionStd;
            cmDelete.Connection = FrmMain.ConnectionStd;
            cmDetailDeleteAll.Connection = FrmMain.ConnectionStd;
            cmSourceGet.Connection = FrmMain.ConnectionStd;

            // Source lines for LoadDetailFromSales, selected by a single code parameter of up to
            // 15 characters.
            cmSourceGet.CommandText = bv.axad(544122);
            cmSourceGet.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);

            // Deletes every line of one header, selected by its code. RecordDelete runs it before
            // the header delete.
            cmDetailDeleteAll.CommandText = bv.axad(543806);
            cmDetailDeleteAll.Parameters.Add(bv.axad(42916), OdbcType.NVarChar, 15);

            // Deletes one header by its integer id.
            cmDelete.CommandText = bv.axad(543945);
            cmDelete.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // Reads the stored timestamp (first column) and a user column for one header id.
            // SaveHeaderUpdate uses the result for its concurrency check.
            cmRefCheck.CommandText = bv.axad(543980);
            cmRefCheck.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // Returns the buyer text that GetBuyer copies into the header's remarks field.
            cmBuyerDesc.CommandText = bv.axad(543916);
            cmBuyerDesc.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 15);

            // Finds the id of a just-inserted header from its code and timestamp, in that order.
            cmHeaderId.CommandText = bv.axad(544524);
            cmHeaderId.Parameters.Add(bv.axad(108027), OdbcType.NVarChar, 15);
            cmHeaderId.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // Loads all lines of one header, selected by its code.
            cmDetailGet.CommandText = bv.axad(544704);
            cmDetailGet.Parameters.Add(bv.axad(108027), OdbcType.NVarChar, 15);

            // The filter range: start first, end second. RefreshGridData passes an end that is
            // already moved to the next day.
            cmFilter.CommandText = bv.axad(544419);
            cmFilter.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            cmFilter.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);

            // Insert of one line, with 30 parameters. Their order is repeated in SaveGridDetail
            // when the values are set, but only this list sets the binding order.
            cmDetailAdd.CommandText = bv.axad(543700);
            cmDetailAdd.Parameters.Add(bv.axad(108027), OdbcType.NVarChar, 15);
            cmDetailAdd.Parameters.Add(bv.axad(107641), OdbcType.NVarChar, 5);
            cmDetailAdd.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            cmDetailAdd.Parameters.Add("Quantity", OdbcType.Double);
            cmDetailAdd.Parameters.Add("Price", OdbcType.Double);
            cmDetailAdd.Parameters.Add("DiscP", OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107619), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            cmDetailAdd.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            cmDetailAdd.Parameters.Add(bv.axad(107556), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107742), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107728), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107722), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107724), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107718), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107768), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107762), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107764), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107758), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107745), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107672), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107667), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107658), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107661), OdbcType.Double);
            cmDetailAdd.Parameters.Add("Description", OdbcType.NVarChar);
            cmDetailAdd.Parameters.Add(bv.axad(107550), OdbcType.Double);
            cmDetailAdd.Parameters.Add(bv.axad(107638), OdbcType.NVarChar);
            cmDetailAdd.Parameters.Add(bv.axad(107530), OdbcType.NVarChar);
            cmDetailAdd.Parameters.Add(bv.axad(107578), OdbcType.NVarChar);
            cmDetailAdd.Parameters.Add(bv.axad(107572), OdbcType.NVarChar);

            // Update of one line. It has the same 30 parameters in the same order as the insert,
            // plus the line id as the 31st and last.
            cmDetailUpdate.CommandText = bv.axad(554309);
            cmDetailUpdate.Parameters.Add(bv.axad(108027), OdbcType.NVarChar, 15);
            cmDetailUpdate.Parameters.Add(bv.axad(107641), OdbcType.NVarChar, 5);
            cmDetailUpdate.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            cmDetailUpdate.Parameters.Add("Quantity", OdbcType.Double);
            cmDetailUpdate.Parameters.Add("Price", OdbcType.Double);
            cmDetailUpdate.Parameters.Add("DiscP", OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107619), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            cmDetailUpdate.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            cmDetailUpdate.Parameters.Add(bv.axad(107556), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107742), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107728), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107722), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107724), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107718), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107768), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107762), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107764), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107758), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107745), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107672), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107667), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107658), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107661), OdbcType.Double);
            cmDetailUpdate.Parameters.Add("Description", OdbcType.NVarChar);
            cmDetailUpdate.Parameters.Add(bv.axad(107550), OdbcType.Double);
            cmDetailUpdate.Parameters.Add(bv.axad(107638), OdbcType.NVarChar);
            cmDetailUpdate.Parameters.Add(bv.axad(107530), OdbcType.NVarChar);
            cmDetailUpdate.Parameters.Add(bv.axad(107578), OdbcType.NVarChar);
            cmDetailUpdate.Parameters.Add(bv.axad(107572), OdbcType.NVarChar);
            cmDetailUpdate.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // Deletes one line by its id. SaveGridDetail reads that id from the original version
            // of each deleted row.
            cmDetailDelete.CommandText = bv.axad(554161);
            cmDetailDelete.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // Insert of one header, with 19 parameters. The employee id comes first and the
            // timestamp last.
            cmHeaderAdd.CommandText = bv.axad(554830);
            cmHeaderAdd.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            cmHeaderAdd.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            cmHeaderAdd.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            cmHeaderAdd.Parameters.Add(bv.axad(108027), OdbcType.NVarChar, 15);
            cmHeaderAdd.Parameters.Add(bv.axad(108016), OdbcType.DateTime, 0);
            cmHeaderAdd.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            cmHeaderAdd.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
            cmHeaderAdd.Parameters.Add("Price", OdbcType.Double);
            cmHeaderAdd.Parameters.Add("DiscP", OdbcType.Double);
            cmHeaderAdd.Parameters.Add(bv.axad(58527), OdbcType.NVarChar, 5000);
            cmHeaderAdd.Parameters.Add(bv.axad(107933), OdbcType.Double);
            cmHeaderAdd.Parameters.Add(bv.axad(107913), OdbcType.Double);
            cmHeaderAdd.Parameters.Add(bv.axad(107909), OdbcType.Double);
            cmHeaderAdd.Parameters.Add(bv.axad(107953), OdbcType.Double);
            cmHeaderAdd.Parameters.Add(bv.axad(107948), OdbcType.Double);
            cmHeaderAdd.Parameters.Add(bv.axad(107609), OdbcType.Double);
            cmHeaderAdd.Parameters.Add(bv.axad(107897), OdbcType.NVarChar, 2);
            cmHeaderAdd.Parameters.Add(bv.axad(33656), OdbcType.NVarChar);
            cmHeaderAdd.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // Update of one header. It has the insert's 19 parameters in the same order, plus the
            // header id as the 20th and last.
            cmHeaderUpdate.CommandText = bv.axad(554594);
            cmHeaderUpdate.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            cmHeaderUpdate.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            cmHeaderUpdate.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            cmHeaderUpdate.Parameters.Add(bv.axad(108027), OdbcType.NVarChar, 15);
            cmHeaderUpdate.Parameters.Add(bv.axad(108016), OdbcType.DateTime, 0);
            cmHeaderUpdate.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            cmHeaderUpdate.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
            cmHeaderUpdate.Parameters.Add("Price", OdbcType.Double);
            cmHeaderUpdate.Parameters.Add("DiscP", OdbcType.Double);
            cmHeaderUpdate.Parameters.Add(bv.axad(58527), OdbcType.NVarChar, 5000);
            cmHeaderUpdate.Parameters.Add(bv.axad(107933), OdbcType.Double);
            cmHeaderUpdate.Parameters.Add(bv.axad(107913), OdbcType.Double);
            cmHeaderUpdate.Parameters.Add(bv.axad(107909), OdbcType.Double);
            cmHeaderUpdate.Parameters.Add(bv.axad(107953), OdbcType.Double);
            cmHeaderUpdate.Parameters.Add(bv.axad(107948), OdbcType.Double);
            cmHeaderUpdate.Parameters.Add(bv.axad(107609), OdbcType.Double);
            cmHeaderUpdate.Parameters.Add(bv.axad(107897), OdbcType.NVarChar, 2);
            cmHeaderUpdate.Parameters.Add(bv.axad(33656), OdbcType.NVarChar);
            cmHeaderUpdate.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            cmHeaderUpdate.Parameters.Add(bv.axad(36886), OdbcType.Int);
        }

        #endregion

        //============================================ Color Changed Event ==========================================================

        private void VoucherEntryDetail_BackColorChanged(object sender, EventArgs e)
        {
            // This handler acts only on every second BackColor change. The first change arms
            // pbColorChanged and returns, and the next one runs the toolbar command held in
            // FrmMain.pToolBar. RefreshParentColor on the parent form changes the color twice in a
            // row, which fits this pairing. Moving or removing either assignment of pbColorChanged
            // breaks the toolbar dispatch.
            if (!pbColorChanged)
            {
                pbColorChanged = true;
                return;
            }

            pbColorChanged = false;
            pbKeyPressed = false;
            // Restoring the start color raises this event again. pbColorChanged is already false
            // at that point, so that nested call only re-arms the flag and does not run a second
            // command.
            BackColor = BackColorColoringStart;

            // FrmMain.pToolBar names the command the parent toolbar requested. Every navigation
            // case calls GetMemo first so pending edits are saved or undone before the position
            // moves.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    GetMemo();
                    this.BindingContext[dvSalesPack].Position = 0;
                    break;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    GetMemo();
                    // CurrencyManager clamps the position to the list, so MovePrevious on the
                    // first row stays on row 0 and MoveNext on the last row stays on the last row.
                    this.BindingContext[dvSalesPack].Position = this.BindingContext[dvSalesPack].Position - 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    GetMemo();
                    this.BindingContext[dvSalesPack].Position = this.BindingContext[dvSalesPack].Position + 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    GetMemo();
                    this.BindingContext[dvSalesPack].Position = this.BindingContext[dvSalesPack].Count - 1;
                    break;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    GetMemo();
                    // The header position is stored before the add.
                    psPosition1 = this.BindingContext[dvSalesPack].Position;

                    try
                    {
                        // Commits a line still in edit. If the commit throws, the add is abandoned
                        // and the message is shown.
                        this.BindingContext[dvSalesPackDetail].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    psPositionCountRef = this.BindingContext[dvSalesPack].Position;

                    AddTab();
                    ShowRecordCount();

                    break;

                case LorveNiaEnum.TableMovementText.RecordRestore:

                    // Cleared before UndoTab so that no selection change during the undo calls
                    // GetMemo.
                    pbCancel = false;
                    UndoTab();

                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:

                    // With no code in the combo there is nothing to save, and the command is
                    // ignored.
                    if (string.IsNullOrEmpty(cmbOrderCode.Text)) return;
                    Cursor.Current = Cursors.WaitCursor;

                    SaveData();

                    Cursor.Current = Cursors.Default;
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:

                    // The focus test matches the one in RecordDelete. Outside the code box the
                    // prompt speaks of one record, and inside it of the whole set.
                    if (cmbOrderCode.Focused == false)
                    {
                        pdlgDialog = pGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    }
                    else
                    {
                        pdlgDialog = pGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    }

                    if (pdlgDialog == DialogResult.Yes)
                    {
                        RecordDelete();
                    }
                    ShowRecordCount();

                    break;

                case LorveNiaEnum.TableMovementText.Print:

                    // Only the flag differs between Print and Preview. Both need at least one
                    // header.
                    pbPrintStatus = true;
                    if (dvSalesPack.Count > 0)
                    {
                        PrintReport();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Preview:

                    // Set Variable to Preview Report
                    pbPrintStatus = false;
                    if (dvSalesPack.Count > 0)
                    {
                        PrintReport();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Edit Report Designer
                    if (tcMain.SelectedIndex == 0 && cmbLocation.SelectedIndex != -1)
                    {
                        Design();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // Report Delete
                    if (tcMain.SelectedIndex == 0 && cmbLocation.Items.Count > 1)
                    {
                        pdlgDialog = pGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (pdlgDialog == DialogResult.Yes)
                        {
                            pGeneral.DeleteReport(pReportList, pReportListRep, cmbLocation);
                        }
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Attach:

                    using (FrmWorkSheet myWorkSheet = new FrmWorkSheet())
                    {
                        // The worksheet dialog is keyed by the current code and "Buyer", the same
                        // pair that NavigateGridSave passes to CheckAttached for the attachment
                        // icon.
                        myWorkSheet.LoadData(cmbOrderCode.Text, "Buyer", false);
                        myWorkSheet.ShowDialog(this);
                    }

                    break;
            }

        }

        #region "Form Closing Event"

        private void FrmPackList_Closing(object sender, CancelEventArgs e)
        {

            switch (WindowState)
            {
                case FormWindowState.Normal:

                    // The window size and position are stored only in the normal state, so
                    // maximized or minimized bounds never overwrite them.
                    FrmMain.coConfig.SetValue(bv.axad(553427) + Name + bv.axad(553465), Width + bv.axad(553468) + Height + bv.axad(553468) + Top + bv.axad(553468) + Left);
                    break;
            }

            // Runs the same save-or-undo prompt as navigation, so closing does not silently lose
            // edits.
            GetMemo();

            // Saves both grid layouts under the keys that Load restores from.
            SaveRestoreLayout(true);
            pbIsAdd = false;
            pbIsEdit = false;
            pbGridEdit = false;
            FrmMain.pbMenu = true;
            // These flags are left for the parent to act on. RefreshParentColor then signals the
            // parent through two BackColor changes.
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesPL;

            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            // The form disposes itself inside Closing.
            base.Dispose();
        }

        /// <summary>
        /// Changes the parent's color and sets it back, raising two BackColorChanged events on the
        /// parent. Since the setter raises the event only on a real change, a parent already
        /// AliceBlue sees only the second one.
        /// </summary>
        private void RefreshParentColor()
        {
            Color color = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = color;
        }

        /// <summary>
        /// With Save true, both grid layouts are written to the registry. With false, they are read
        /// back. The key is a prefix, the form's Text and the view's name.
        /// </summary>
        private void SaveRestoreLayout(bool Save)
        {
            if (Save)
            {
                gvF.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gvF.Name);
                gvMaster.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gvMaster.Name);
            }
            else
            {
                gvF.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gvF.Name);
                gvMaster.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gvMaster.Name);
            }
        }

        #endregion

        #region "Form Activated"

        /// <summary>
        /// Also wired to Enter, so the toolbar and record count follow the form whenever it becomes
        /// active.
        /// </summary>
        private void FrmPackList_Activated(object sender, EventArgs e)
        {
            TabRefresh(sender, e);
        }

        /// <summary>
        /// On the detail tab, an open add or edit leaves only save, restore and delete enabled, and
        /// otherwise pTbrUpdate applies. The filter tab disables the whole toolbar.
        /// </summary>
        private void TabRefresh(object sender, EventArgs e)
        {
            switch (tcMain.SelectedIndex)
            {
                case 0:

                    if (pbIsAdd | pbIsEdit)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    }
                    else
                    {
                        RefreshToolbar(pTbrUpdate);
                    }

                    break;

                case 1:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    GridViewColumn();
                    break;
            }

            ShowRecordCount();
        }

        /// <summary>
        /// The status bar count follows the tab: header rows on the detail tab, filter rows on the
        /// filter tab.
        /// </summary>
        private void ShowRecordCount()
        {
            switch (tcMain.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + dvSalesPack.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + dvF.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText Toolbar)
        {
            // Every toolbar state change goes through the helper together with this form's key.
            pGeneral.RefreshColor(this, Toolbar, bv.axad(29791));
        }

        /// <summary>
        /// Reused as the SizeChanged handler, so it runs on every resize as well as on first show.
        /// </summary>
        private void FrmPackList_Shown(object sender, EventArgs e)
        {
            pGeneral.ControlsSizeGet(this, psFormWidthOld, psFormHeightOld);
            // Puts the filter splitter just below the start-date label.
            pGeneral.SetSplitterLocationS(lblDateStart.Top + lblDateStart.Height, splitContainerControl1);
            // Select(0, 0) places the caret at the start with nothing selected, which clears the
            // highlight left on the combo text after a resize.
            cmbOrderCode.Select(0, 0);
            cmbLocation.Select(0, 0);
        }

        #endregion

        #region "WndProc Checker"

        /// <summary>
        /// Watches system commands so the shared maximized flag follows the user's restore and
        /// maximize actions. Minimize leaves the flag as it is.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // 0xF120 and 0xF030 are the restore and maximize system commands. The shared flag
                // records whether the user maximized, and the load code reads it to lay the form
                // out at once.
                if (((int)m.WParam & 0xFFF0) == 0xF120 | ((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    // Cleared on both commands, then set again only for maximize, so a restore
                    // leaves it false.
                    FrmMain.pbIsMaximized = false;

                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                        FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        #endregion

        #endregion

        #region "Control Events"

        #region "RepositoryItemsAddingEvents"

        /// <summary>
        /// Changing any line cell puts the record into edit mode, so leaving it afterwards triggers
        /// the save prompt.
        /// </summary>
        void ItemDetail_EditValueChanged(object sender, EventArgs e)
        {
            // Only the first change while idle opens edit mode. Later changes during the same add
            // or edit do nothing here.
            if (pbIsAdd == false && pbIsEdit == false)
            {
                BeginEditRecord();
                pbGridEdit = true;
            }
        }

        /// <summary>
        /// Runs only for the column header menu. Other grid menus are left unchanged.
        /// </summary>
        private void gvMaster_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                // The column menu items are disabled by position, so this depends on the grid's
                // built-in menu order.
                e.Menu.Items[3].Enabled = false;
                e.Menu.Items[4].Enabled = false;
            }
        }

        #endregion

        #region "Text Events"

        /// <summary>
        /// Shared by the remarks and reference boxes. Only the first typed character while idle
        /// opens edit mode.
        /// </summary>
        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (pbIsAdd || pbIsEdit)
            {
                return;
            }

            // Enter and Escape are excluded so they do not put the record into edit mode.
            if (e.KeyChar == (char)13 || e.KeyChar == (char)27)
            {
                return;
            }

            BeginEditRecord();
            pbGridEdit = true;
        }

        /// <summary>
        /// Wired only to the reference box.
        /// </summary>
        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete starts edit mode the same way a typed key does. Enter and the arrow keys move
            // between controls instead.
            bool StartEdit = !pbIsAdd && !pbIsEdit && e.KeyCode == Keys.Delete;
            if (StartEdit)
            {
                BeginEditRecord();
                pbGridEdit = true;
                return;
            }

            // Down and Enter move focus forward, and Up moves it back.
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
        }

        #endregion

        #region "cmbOrderCode Events"

        /// <summary>
        /// Enter moves to the next control. Any other key while adding is refused once a code has
        /// been accepted.
        /// </summary>
        private void cmbOrderCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    ProcessTabKey(true);
                    return;
                default:
                    // While adding, once the code has been accepted (psLocation is set), further
                    // typing in the code box is refused.
                    if (pbIsAdd == true)
                    {
                        if (!string.IsNullOrEmpty(psLocation))
                        {
                            pGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                            e.Handled = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// While editing, a different combo selection first calls GetMemo, which asks whether to
        /// save the record being left.
        /// </summary>
        private void cmbOrderCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pbIsEdit | pbIsAdd)
            {
                if (pbCancel == true)
                {
                    GetMemo();
                }
            }
        }

        /// <summary>
        /// Leaving the code box during an add runs SaveNumber, which either accepts the code or
        /// puts a fresh suggestion back into the box.
        /// </summary>
        private void cmbOrderCode_Validating(object sender, CancelEventArgs e)
        {
            // In add mode the code is checked and reserved once, when the user leaves the code
            // box. pbCodeSaved keeps this from running again.
            if (pbIsAdd == true && pbCodeSaved == false)
            {
                SaveNumber();
            }
        }

        /// <summary>
        /// Checks the typed code against existing records. A free code is written into the new
        /// header row and recorded as the last number, and a taken code puts the next suggestion
        /// into the row.
        /// </summary>
        private void SaveNumber()
        {
            // Leading and trailing spaces are trimmed, so a code of only spaces counts as empty.
            string Word = cmbOrderCode.Text.Trim();
            if (string.IsNullOrEmpty(Word))
            {
                pGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_enter_code);
                cmbOrderCode.Select();
                return;
            }

            // A false result means the code is not yet in use. The code is then copied into the
            // new header row, and the number sequence records it.
            if (pGeneral.CheckExisting(10, Word) == false)
            {
                // Save Series, and Copy Number to dataset
                if (string.IsNullOrEmpty(psLocation))
                {
                    // psLocation is set before the row is written, and its non-empty value blocks
                    // further typing in the code box.
                    psLocation = Word;
                    drPack = (DataRowView)this.BindingContext[dvSalesPack].Current;
                    drPack.BeginEdit();
                    drPack[bv.axad(108027)] = Word;
                    drPack.EndEdit();
                    // Records the accepted code under the same two keys that AddTab uses to get
                    // the next suggestion.
                    pGeneral.SaveLastNumberDep("Sales", "Sales", Word);
                    pbCodeSaved = true;
                }
                return;
            }

            pGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            // Focus returns to the code box so the user can try another code.
            cmbOrderCode.Select();
            // For a duplicate code, the next number after the last suggestion is written into the
            // new row and the position returns to it. psLocation is cleared so a second attempt is
            // possible.
            pszFindString = pGeneral.AddNumber(pszFindString);
            dvSalesPack[psPosition][bv.axad(108027)] = pszFindString;
            this.BindingContext[dvSalesPack].Position = psPosition;
            psLocation = string.Empty;
        }
        #endregion

        #region "chkConfirm Events"

        /// <summary>
        /// Enter is forwarded as a Tab keystroke, and every key press is recorded in pbKeyPressed.
        /// </summary>
        private void chkConfirm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the check box moves on to the next control.
                SendKeys.Send("{TAB}");
            }
            pbKeyPressed = true;
        }

        private void chkConfirm_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)13:
                    ProcessTabKey(true);
                    break;
            }
            // Marks the next change of Checked as made by the user.
            pbConfirmClick = true;
        }

        private void chkConfirm_MouseDown(object sender, MouseEventArgs e)
        {
            pbConfirmClick = true;
        }

        /// <summary>
        /// Only a user change starts edit mode, but pbGridEdit is set on every change, including
        /// those made in code such as in NavigateGridSave.
        /// </summary>
        private void chkConfirm_CheckedChanged(object sender, EventArgs e)
        {
            if (!pbIsAdd && !pbIsEdit && pbConfirmClick)
            {
                BeginEditRecord();
            }
            pbGridEdit = true;

            if (pbConfirmClick)
            {
                // Confirming a packing list that has lines reminds the user to print it, since the
                // tooltip says a confirmed record cannot be edited after saving.
                if (chkConfirm.Checked & dvSalesPackDetail.Count > 0)
                {
                    // The reminder appears only when the box is ticked on a packing list that has
                    // lines.
                    pGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
                }
            }
        }

        #endregion

        #region "Sales Order Events"

        /// <summary>
        /// Opens edit mode if none is open, then copies the chosen order's data into the header.
        /// </summary>
        private void lkeSalesOrder_EditValueChanged(object sender, EventArgs e)
        {
            // Only edits made while the lookup has focus count as user input. Value changes pushed
            // by data binding do not start editing or change the buyer.
            if (lkeSalesOrder.EditorContainsFocus)
            {
                if (!pbIsAdd)
                {
                    if (!pbIsEdit)
                    {
                        BeginEditRecord();
                    }
                }
            }

            if (lkeSalesOrder.EditorContainsFocus)
            {
                SelectBuyer(lkeSalesOrder.EditValue);
            }
        }

        /// <summary>
        /// Moves focus on when the lookup's drop-down closes.
        /// </summary>
        private void lkeSalesOrder_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.ProcessTabKey(true);
        }

        /// <summary>
        /// Does nothing when there is no header to copy into.
        /// </summary>
        private void SelectBuyer(object Value)
        {
            if (dvSalesPack.Count > 0)
            {
                pbKeyPressed = false;
                GetBuyer(Value);
            }
        }

        /// <summary>
        /// Copies the sales order's code and date into the current header and the form, and puts
        /// the buyer text from the database into the header's remarks field.
        /// </summary>
        private void GetBuyer(object Value)
        {
            // dvSales is sorted on the order code, so Find returns the matching index, or -1 when
            // the order is not in the loaded list. In that case nothing is copied.
            int Recorded = dvSales.Find(Value);

            if (Recorded == -1)
            {
                return;
            }

            // Moving dvSales to the order updates txtBuyerName, which is bound to dvSales.
            this.BindingContext[dvSales].Position = Recorded;

            drPack = (DataRowView)this.BindingContext[dvSalesPack].Current;
            drPack[bv.axad(32867)] = dvSales[Recorded][bv.axad(4345)];

            try
            {
                // A null or non-date order date makes the cast throw. The picker then keeps its
                // previous value.
                dtpDate.Value = (DateTime)dvSales[Recorded][bv.axad(36810)];
            }
            catch
            {
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The buyer key comes from the sales order row, not from the header.
            cmBuyerDesc.Parameters[bv.axad(18157)].Value = dvSales[Recorded][bv.axad(18157)];
            try
            {
                // If the buyer query returns no row, ExecuteScalar gives null and ToString throws.
                // The catch leaves the remarks unchanged.
                drPack[bv.axad(58527)] = cmBuyerDesc.ExecuteScalar().ToString();
            }
            catch
            { }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Replaces the lines with those of the chosen sales order, then opens edit mode so the
        /// change can be saved or undone.
        /// </summary>
        private void btnWorkSheet_Click(object sender, EventArgs e)
        {
            LoadDetailFromSales(lkeSalesOrder.EditValue);

            if (!pbIsAdd && !pbIsEdit)
            {
                BeginEditRecord();
            }
        }

        /// <summary>
        /// Clears the current lines and adds one new line per source row. Each line gets the
        /// current code from the combo. A row that fails to copy is skipped and the rest continue.
        /// </summary>
        private void LoadDetailFromSales(object Value)
        {
            try
            {
                // Loading from the sales order replaces every current line. Any failure while
                // clearing is ignored.
                dsI.SalesPackDetail.Clear();
            }
            catch
            {
            }

            // Value is the lookup's current EditValue. A null value is passed on unchanged.
            cmSourceGet.Parameters[bv.axad(18031)].Value = Value;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            odrMemo = cmSourceGet.ExecuteReader();

            while (odrMemo.Read())
            {
                try
                {
                    // Each source line becomes an Added row. It is written to the database only
                    // when the packing list is saved.
                    this.BindingContext[dvSalesPackDetail].AddNew();
                    drPack = (DataRowView)this.BindingContext[dvSalesPackDetail].Current;
                    drPack[bv.axad(4542)] = odrMemo[bv.axad(4542)];
                    drPack["Description"] = odrMemo["Description"];
                    drPack["Quantity"] = odrMemo["Quantity"];
                    drPack["Price"] = odrMemo["Price"];
                    drPack["DiscP"] = odrMemo["DiscP"];
                    // Lines take the code shown in the combo, the same code SaveGridDetail uses
                    // when it inserts them.
                    drPack[bv.axad(108027)] = cmbOrderCode.Text;
                    drPack.EndEdit();
                }
                catch
                {
                }
            }

            // The reader is closed before the connection, since the connection is shared with
            // every other command.
            odrMemo.Close();

            FrmMain.ConnectionStd.Close();
        }

        #endregion

        #region "Filter Events"

        /// <summary>
        /// Reloads the filter grid for the chosen dates and refreshes the record count.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            RefreshGridData();
            ShowRecordCount();
        }

        #endregion

        #endregion

        #region "Report"

        /// <summary>
        /// Loads the chosen layout, checks that the header's sales order is in dvSales, fills the
        /// report tables and then prints or previews.
        /// </summary>
        private void PrintReport()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The chosen report layout is remembered and saved as the last one used only when the
            // selection changes.
            if (pszLastReport != cmbLocation.Text)
            {
                pszLastReport = cmbLocation.Text;
                pGeneral.SaveLastReport(this.Text + bv.axad(85031), cmbLocation.Text);
                // cmbLocation.SelectedValue is parsed as an int layout id. A non-numeric value
                // throws here.
                pGeneral.CreateReport(rptMaster, int.Parse(cmbLocation.SelectedValue.ToString()));
            }

            // A header whose order is not among the loaded sales orders cannot be printed. The
            // user is told that no record was found.
            if (dvSales.Find(dvSalesPack[this.BindingContext[dvSalesPack].Position][bv.axad(32867)]) == -1)
            {
                Cursor.Current = Cursors.Default;
                pGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                return;
            }

            PrepareReportData();

            // The layout is loaded again from the current selection after the data is prepared,
            // then bound to the report dataset.
            pGeneral.CreateReport(rptMaster, int.Parse(cmbLocation.SelectedValue.ToString()));
            rptMaster.DataSource = dsR;
            // The report's master table. Its lines come from the detail table that
            // PrepareReportData fills at the same time.
            rptMaster.DataMember = bv.axad(553458);

            // Create PrintTool
            ReportPrintTool printTool = new ReportPrintTool(rptMaster);
            // The document is built before either dialog opens, so printing and preview show the
            // same pages.
            rptMaster.CreateDocument(false);

            if (pbPrintStatus == true)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }

            printTool.Dispose();
        }

        /// <summary>
        /// Rebuilds the report tables from scratch: one header row made from the sales order, the
        /// company and customer addresses and the packing-list header, plus one row per current
        /// line. PrintReport has already confirmed that the order is in dvSales.
        /// </summary>
        private void PrepareReportData()
        {
            // Each amount starts at 0 and stays 0 if its field cannot be read as a double.
            double total = 0d;
            double netTotal = 0d;
            double depositAmount = 0d;
            double discountAmount = 0d;
            double vatAmount = 0d;

            // Both report tables are cleared so that only the current packing list is printed.
            try
            {
                dsR.Tables[bv.axad(553454)].Clear();
            }
            catch
            {
            }
            try
            {
                dsR.Tables[bv.axad(553458)].Clear();
            }
            catch
            {
            }

            // A new row is added to the report header table and its position kept.
            this.BindingContext[dvPackR1].AddNew();
            int reportPosition = this.BindingContext[dvPackR1].Position;
            // The report reads the sales order that matches this packing list's order code.
            int packPosition = this.BindingContext[dvSalesPack].Position;
            int salesPosition = dvSales.Find(dvSalesPack[packPosition][bv.axad(32867)]);

            // The company address is written into the new report row first.
            FrmMain.SetCompanyAddress(dvPackR1[reportPosition].Row);

            // The customer address is filled in only when the order's buyer is found in dvBuyer.
            // Otherwise those report fields stay at their defaults.
            int buyerPosition = dvBuyer.Find(dvSales[salesPosition][bv.axad(18157)]);
            if (buyerPosition != -1)
            {
                FrmMain.SetCustomerAddressS(dvPackR1[reportPosition].Row, dvBuyer[buyerPosition].Row);
            }

            try
            {
                // If either field is null, the cast throws and netTotal stays 0. Each amount below
                // is read independently, so one missing value does not stop the others.
                netTotal = (double)dvSales[salesPosition][bv.axad(18120)] - (double)dvSales[salesPosition][bv.axad(33326)];
            }
            catch
            {
            }
            try
            {
                vatAmount = (double)dvSales[salesPosition][bv.axad(57317)];
            }
            catch
            {
            }
            try
            {
                discountAmount = (double)dvSales[salesPosition][bv.axad(20351)];
            }
            catch
            {
            }
            try
            {
                depositAmount = (double)dvSales[salesPosition][bv.axad(20298)];
            }
            catch
            {
            }
            try
            {
                total = (double)dvSales[salesPosition][bv.axad(18120)];
            }
            catch
            {
            }

            // Most fields are copied from the sales order unchanged. The coded ones go through a
            // lookup list or an address helper.
            dvPackR1[reportPosition][bv.axad(18031)] = dvSales[salesPosition][bv.axad(18031)];
            dvPackR1[reportPosition][bv.axad(18471)] = dvSales[salesPosition][bv.axad(4334)];
            dvPackR1[reportPosition][bv.axad(4345)] = dvSales[salesPosition][bv.axad(4345)];
            dvPackR1[reportPosition][bv.axad(4334)] = dvSales[salesPosition][bv.axad(4334)];
            dvPackR1[reportPosition][bv.axad(32867)] = dvSales[salesPosition][bv.axad(32867)];
            dvPackR1[reportPosition][bv.axad(36810)] = dvSales[salesPosition][bv.axad(36810)];
            dvPackR1[reportPosition][bv.axad(16655)] = dvSales[salesPosition][bv.axad(16655)];
            // The order's code is trimmed and turned into its description through pLocationList.
            dvPackR1[reportPosition][bv.axad(18393)] = FrmMain.GetDescription(dvSales[salesPosition][bv.axad(18393)].ToString().Trim(), pLocationList);
            // The shipping address fields come from the sales order row.
            FrmMain.SetShipAddress(dvPackR1[reportPosition].Row, dvSales[salesPosition].Row);
            dvPackR1[reportPosition][bv.axad(20014)] = FrmMain.GetDescription(dvSales[salesPosition][bv.axad(20014)].ToString().Trim(), pSaleList);
            dvPackR1[reportPosition][bv.axad(57317)] = dvSales[salesPosition][bv.axad(57317)];
            dvPackR1[reportPosition][bv.axad(33326)] = dvSales[salesPosition][bv.axad(33326)];
            dvPackR1[reportPosition][bv.axad(20298)] = dvSales[salesPosition][bv.axad(20298)];
            dvPackR1[reportPosition][bv.axad(20351)] = dvSales[salesPosition][bv.axad(20351)];
            dvPackR1[reportPosition][bv.axad(57232)] = dvSales[salesPosition][bv.axad(57232)];
            // These are derived totals. For example, netTotal 100, discount 10, deposit 20 and VAT
            // 7 give 77 on this line, 70 on the next, 80 on the one after, and 100 on the last.
            dvPackR1[reportPosition][bv.axad(58421)] = netTotal - discountAmount - depositAmount + vatAmount;
            dvPackR1[reportPosition][bv.axad(58412)] = netTotal - discountAmount - depositAmount;
            dvPackR1[reportPosition][bv.axad(58586)] = netTotal - depositAmount;
            dvPackR1[reportPosition][bv.axad(58762)] = netTotal;
            dvPackR1[reportPosition][bv.axad(18120)] = dvSales[salesPosition][bv.axad(18120)];
            dvPackR1[reportPosition][bv.axad(19669)] = dvSales[salesPosition][bv.axad(19669)];
            dvPackR1[reportPosition][bv.axad(20148)] = dvSales[salesPosition][bv.axad(20148)];
            // Shipping method and currency codes are shown by description, not by code.
            dvPackR1[reportPosition][bv.axad(19620)] = FrmMain.GetDescription(dvSales[salesPosition][bv.axad(19620)].ToString().Trim(), pShipMethodList);
            dvPackR1[reportPosition][bv.axad(16761)] = FrmMain.GetDescription(dvSales[salesPosition][bv.axad(16761)].ToString().Trim(), pCurrencyList);
            // The amount in words is built from the order total, formatted and paired with the
            // order's currency code.
            dvPackR1[reportPosition][bv.axad(58614)] = pGeneral.StrNumber(total.ToString(bv.axad(18363)), dvSales[salesPosition][bv.axad(16761)]);
            dvPackR1[reportPosition][bv.axad(18092)] = dvSales[salesPosition][bv.axad(18092)];
            dvPackR1[reportPosition][bv.axad(16723)] = dvSales[salesPosition][bv.axad(16723)];
            dvPackR1[reportPosition][bv.axad(20400)] = dvSales[salesPosition][bv.axad(20400)];
            dvPackR1[reportPosition][bv.axad(33737)] = dvSales[salesPosition][bv.axad(33737)];
            dvPackR1[reportPosition][bv.axad(57267)] = dvSales[salesPosition][bv.axad(57267)];
            dvPackR1[reportPosition][bv.axad(33685)] = dvSales[salesPosition][bv.axad(33685)];
            dvPackR1[reportPosition][bv.axad(57256)] = dvSales[salesPosition][bv.axad(57256)];
            dvPackR1[reportPosition][bv.axad(33542)] = dvSales[salesPosition][bv.axad(33542)];
            // Remarks, reference and code come from the packing-list header, not from the sales
            // order.
            dvPackR1[reportPosition][bv.axad(58527)] = dvSalesPack[packPosition][bv.axad(58527)];
            dvPackR1[reportPosition][bv.axad(33656)] = dvSalesPack[packPosition][bv.axad(33656)];
            dvPackR1[reportPosition][bv.axad(108027)] = dvSalesPack[packPosition][bv.axad(108027)];
            // Commits the header row before any lines are added to the detail table.
            dvPackR1[reportPosition].EndEdit();

            // Lines are copied in the detail view's current sort order, and each one carries the
            // header code so the report relation can join them.
            for (int i = 0; i < dvSalesPackDetail.Count; i++)
            {
                this.BindingContext[dvPackDetailR1].AddNew();
                reportPosition = this.BindingContext[dvPackDetailR1].Position;
                dvPackDetailR1[reportPosition][bv.axad(108027)] = dvSalesPack[packPosition][bv.axad(108027)];
                dvPackDetailR1[reportPosition]["Description"] = dvSalesPackDetail[i]["Description"];
                // A line's unit code is trimmed and turned into its description through
                // pTermListGrid.
                dvPackDetailR1[reportPosition][bv.axad(18387)] = FrmMain.GetDescription(dvSalesPackDetail[i][bv.axad(18387)].ToString().Trim(), pTermListGrid);
                dvPackDetailR1[reportPosition][bv.axad(107641)] = dvSalesPackDetail[i][bv.axad(107641)];
                dvPackDetailR1[reportPosition]["Quantity"] = dvSalesPackDetail[i]["Quantity"];
                dvPackDetailR1[reportPosition]["Price"] = dvSalesPackDetail[i]["Price"];
                dvPackDetailR1[reportPosition]["DiscP"] = dvSalesPackDetail[i]["DiscP"];
                dvPackDetailR1[reportPosition][bv.axad(107638)] = dvSalesPackDetail[i][bv.axad(107638)];
                dvPackDetailR1[reportPosition][bv.axad(107530)] = dvSalesPackDetail[i][bv.axad(107530)];
                dvPackDetailR1[reportPosition][bv.axad(107578)] = dvSalesPackDetail[i][bv.axad(107578)];
                dvPackDetailR1[reportPosition][bv.axad(107572)] = dvSalesPackDetail[i][bv.axad(107572)];
                dvPackDetailR1[reportPosition][bv.axad(4542)] = dvSalesPackDetail[i][bv.axad(4542)];
                dvPackDetailR1[reportPosition].EndEdit();
            }

            dvPackR1[this.BindingContext[dvPackR1].Position].EndEdit();
        }

        /// <summary>
        /// Selects the layout saved for this form the last time it printed. FindString matches the
        /// start of an item's text without regard to case, and if nothing matches the first layout
        /// is chosen. With no layouts, nothing changes.
        /// </summary>
        private void SetLastReport()
        {
            string LastReport = "";
            if (cmbLocation.Items.Count > 0)
            {
                // The key is the form's Text plus a fixed suffix, the same key PrintReport saves
                // under.
                LastReport = pGeneral.GetLastReport(this.Text + bv.axad(85031));
                cmbLocation.SelectedIndex = cmbLocation.FindString(LastReport);
                if (cmbLocation.SelectedIndex == -1)
                {
                    cmbLocation.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Refills the layout list after the designer has saved a new layout, and selects that
        /// layout by name.
        /// </summary>
        private void InsertReport(string szNewName)
        {
            if (tcMain.SelectedIndex != 0)
            {
                return;
            }
            if (cmbLocation.SelectedIndex == -1)
            {
                return;
            }

            // The combo is pointed at the copy list before the bound list is cleared and refilled.
            // This keeps it from being bound to a list while that list is emptied.
            cmbLocation.DataSource = pReportListRep;
            pReportList.Clear();
            pGeneral.SetComboBoxRep(pszMoveStatus, pReportList);
            cmbLocation.DataSource = pReportList;
            // If the new name is not found, FindString returns -1 and the combo is left with no
            // selection.
            cmbLocation.SelectedIndex = cmbLocation.FindString(szNewName);
        }

        #endregion

        #region "Report Designer"

        /// <summary>
        /// Opens the report designer on the selected layout, bound to an empty copy of the report
        /// schema. A layout saved under a new name is then added to the list.
        /// </summary>
        private void Design()
        {
            // Cleared so the next PrintReport reloads the layout, which may have changed in the
            // designer.
            pszLastReport = "";
            Cursor.Current = Cursors.WaitCursor;

            SODataSetPK DataSetPK = new SODataSetPK();
            rptMaster = new XtraReport();
            pGeneral.CreateReport(rptMaster, int.Parse(cmbLocation.SelectedValue.ToString()));

            // The designer gets empty copies of the two report tables, related on the code column.
            // This lets fields be bound without loading real data.
            System.Data.DataTable psTable = dsR.Tables[bv.axad(553458)].Clone();
            DataSetPK.Tables.Add(psTable);
            psTable = dsR.Tables[bv.axad(553454)].Clone();
            DataSetPK.Tables.Add(psTable);

            DataRelation relation;
            System.Data.DataColumn keyColumn = DataSetPK.Tables[bv.axad(553458)].Columns[bv.axad(108027)];
            System.Data.DataColumn foreignKeyColumn = DataSetPK.Tables[bv.axad(553454)].Columns[bv.axad(108027)];
            relation = new DataRelation(bv.axad(553454), keyColumn, foreignKeyColumn);
            // The relation is named after the detail table and joins both tables on the code
            // column, so detail bands can be bound in the designer.
            DataSetPK.Relations.Add(relation);

            rptMaster.DataSource = DataSetPK;
            rptMaster.DataMember = bv.axad(553458);

            ReportDesigner myReport = new ReportDesigner();
            // The designer gets the layout id and report type it needs to save the layout back.
            myReport.iID = int.Parse(cmbLocation.SelectedValue.ToString());
            myReport.szRepType = pszMoveStatus;
            myReport.xrDesignPanel.OpenReport(rptMaster);

            try
            {
                myReport.ShowDialog();
            }
            finally
            {
                // In the finally block, a report saved under a new name is added to the list even
                // if the dialog ended abnormally.
                if (!string.IsNullOrEmpty(myReport.szNewName))
                {
                    InsertReport(myReport.szNewName);
                }
                myReport.Dispose();
            }
        }

        /// <summary>
        /// Gets the design panel from the designer host and sets two report properties, looked up
        /// by name, to false.
        /// </summary>
        private void Report_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel designPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            // When the designer loads, two report properties are switched off on the report being
            // designed.
            PropertyDescriptor property = TypeDescriptor.GetProperties(designPanel.Report)[bv.axad(60961)];
            property.SetValue(designPanel.Report, false);
            property = TypeDescriptor.GetProperties(designPanel.Report)[bv.axad(61140)];
            property.SetValue(designPanel.Report, false);
        }

        #endregion

        #region "Navigate Functions"

        /// <summary>
        /// Wired in the constructor on the header view's position, and reacts only after Load has
        /// finished.
        /// </summary>
        private void Sales_PositionChanged(object sender, EventArgs e)
        {
            // pbIsLoad is turned off while AddTab and SaveData move the position. Without that
            // guard, lines would be reloaded in the middle of those operations.
            if (pbIsLoad)
            {
                NavigateGridSave(cmbOrderCode.Text);
            }
        }

        /// <summary>
        /// Loads the lines of the header whose code is Number and resets the per-record flags. The
        /// header's sales order and date are shown, and the loaded rows are marked unchanged. On an
        /// empty list it calls ResetForm instead.
        /// </summary>
        private void NavigateGridSave(string Number)
        {
            Cursor.Current = Cursors.WaitCursor;

            pbKeyPressed = false;
            pbConfirmClick = false;
            pbGridEdit = false;
            // Clearing the check box runs chkConfirm_CheckedChanged. pbConfirmClick is already
            // false, so no edit mode starts.
            chkConfirm.Checked = false;

            int Recorded = this.BindingContext[dvSalesPack].Position;

            if (Recorded == -1)
            {
                ResetForm();
            }
            else
            {
                // dvSales is positioned on this packing list's sales order when it is loaded. The
                // report data and the buyer used on save look the order up again by its code.
                this.BindingContext[dvSales].Position = dvSales.Find(dvSalesPack[Recorded][bv.axad(32867)]);

                try
                {
                    // A null date makes the cast throw, and the picker keeps its previous value.
                    dtpDate.Value = (DateTime)dvSalesPack[Recorded][bv.axad(36810)];
                }
                catch
                {
                }

                try
                {
                    dsI.SalesPackDetail.Clear();
                }
                catch
                {
                }

                cmDetailGet.Parameters[bv.axad(108027)].Value = Number;

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }

                try
                {
                    dsI.SalesPackDetail.Load(cmDetailGet.ExecuteReader());
                }
                catch
                {
                }

                FrmMain.ConnectionStd.Close();

                // AcceptChanges marks the freshly loaded lines and header as Unchanged. Without
                // it, the next save would see them as pending changes and write them again.
                dvSalesPackDetail.Table.AcceptChanges();
                dvSalesPack.Table.AcceptChanges();
                // The sort is applied again after the reload so lines appear in a fixed order.
                dvSalesPackDetail.Sort = bv.axad(36886);
            }

            // The attachment icon is shown only when the current code has worksheets attached.
            pctWorkSheet.Visible = pGeneral.CheckAttached(Number, "Buyer");

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enables or disables the line grid. It is disabled while there is no header to attach
        /// lines to.
        /// </summary>
        private void NavigateGridRecord(bool Status)
        {
            grdMaster.Enabled = Status;
        }

        #endregion

        #region "Record Functions"

        /// <summary>
        /// Opens edit mode on the current header. With no headers, it offers to add one, and if the
        /// user declines it undoes.
        /// </summary>
        private void BeginEditRecord()
        {
            // Editing needs a current packing list. When the list is empty, the user is offered a
            // new record instead, and declining undoes.
            if (dvSalesPack.Count != 0)
            {
                pbGridEdit = false;
                pbCancel = true;
                // pbCancel true makes a later combo selection change call GetMemo, and pbIsEdit
                // makes GetMemo ask whether to save.
                pbIsEdit = true;

                if (tcMain.SelectedIndex == 0)
                {
                    // Toolbar changes are applied only while the detail tab is showing.
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                }
            }
            else
            {
                pGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);

                if (pGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    AddTab();
                }
                else
                {
                    UndoTab();
                }
            }
        }

        /// <summary>
        /// Deletes either one line locally or the whole packing list in the database, depending on
        /// where focus is.
        /// </summary>
        private void RecordDelete()
        {
            // The Delete command's scope depends on focus. If focus is not on the code box and
            // lines exist, only the current line is removed, and only locally; the change reaches
            // the database on the next save. If focus is on the code box, the whole packing list
            // is deleted at once.
            bool DeleteDetail = !cmbOrderCode.Focused & dvSalesPackDetail.Count > 0;

            if (DeleteDetail)
            {
                if (!pbIsAdd && !pbIsEdit)
                {
                    BeginEditRecord();
                }

                int psDetailPosition = this.BindingContext[dvSalesPackDetail].Position;

                // Position -1 means no line is selected, and nothing is removed.
                if (psDetailPosition != -1)
                {
                    this.BindingContext[dvSalesPackDetail].RemoveAt(psDetailPosition);
                }

                pbGridEdit = false;
                // Writing the code back onto the header row is wrapped in pbGridEdit false and
                // then true. The header becomes an edited record, and GetMemo will then ask to
                // save before the user leaves it.
                dvSalesPack[this.BindingContext[dvSalesPack].Position][bv.axad(108027)] = cmbOrderCode.Text;
                dvSalesPack[this.BindingContext[dvSalesPack].Position].EndEdit();
                pbGridEdit = true;
                pbCancel = true;
                return;
            }

            int psRow = this.BindingContext[dvSalesPack].Position;
            if (psRow == -1)
            {
                return;
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // All lines are deleted before the header, in one transaction. The header row is
            // removed locally only if the line delete succeeded.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            cmDetailDeleteAll.Transaction = FrmMain.pTransaction;
            cmDelete.Transaction = FrmMain.pTransaction;
            // Lines are deleted by the header's code and the header by its id, both read from the
            // current row.
            cmDetailDeleteAll.Parameters[bv.axad(42916)].Value = dvSalesPack[psRow].Row[bv.axad(108027)];
            cmDelete.Parameters[bv.axad(36886)].Value = dvSalesPack[psRow].Row[bv.axad(36886)];

            // Set true before the first command, so a failure in the line delete stops the header
            // delete.
            pbSaveStatus = true;

            try
            {
                cmDetailDeleteAll.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                WriteErr(Err.Message);
            }

            try
            {
                if (pbSaveStatus)
                {
                    cmDelete.ExecuteNonQuery();
                    // The local row is removed only after its database delete succeeds, inside the
                    // same try.
                    this.BindingContext[dvSalesPack].RemoveAt(psRow);
                }
            }
            catch (Exception Err)
            {
                WriteErr(Err.Message);
            }

            if (pbSaveStatus)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception Err)
                {
                    WriteErr(Err.Message);
                }
            }

            // The connection is closed whether the delete was committed or rolled back.
            FrmMain.ConnectionStd.Close();

            // The grid is detached while rows are removed and reloaded, and reattached at the end
            // on every path.
            grdMaster.DataSource = null;
            cmbOrderCode.Select();

            if (pbSaveStatus)
            {
                // With no headers left, the lines are cleared and the grid disabled. Otherwise the
                // lines of the header now current are loaded.
                if (dvSalesPack.Count == 0)
                {
                    try { dvSalesPackDetail.Table.Clear(); }
                    catch { }
                    NavigateGridRecord(false);
                    ResetForm();
                }
                else
                {
                    NavigateGridSave(cmbOrderCode.Text);
                }
            }

            grdMaster.DataSource = dvSalesPackDetail;

            // Every exit from the whole-record delete ends with the form idle and the normal
            // toolbar restored.
            pbIsAdd = false;
            pbIsEdit = false;
            pbGridEdit = false;
            pbCancel = true;
            pbKeyPressed = false;
            pbConfirmClick = false;
            pbIsLoad = true;
            RefreshToolbar(pTbrUpdate);
        }

        #endregion

        #region "Append Tab"

        /// <summary>
        /// Adds a blank header, suggests the next code, clears the lines and opens add mode. The
        /// code is reserved later by SaveNumber when the code box is left.
        /// </summary>
        private void AddTab()
        {
            NavigateGridRecord(true);
            // pbIsLoad is turned off during AddNew so the position change does not reload lines.
            // It is set back to true only after the detail table has been cleared.
            pbIsLoad = false;
            chkConfirm.Checked = false;
            // Cleared so that cmbOrderCode_Validating checks the new code once.
            pbCodeSaved = false;
            cmbOrderCode.Select();
            psLocation = string.Empty;

            this.BindingContext[dvSalesPack].AddNew();
            // SaveNumber uses this position when it has to write a fresh suggestion back into the
            // new row.
            psPosition = this.BindingContext[dvSalesPack].Position;
            // The suggested code is the next number in the sequence. It is reserved only when the
            // code box is validated.
            pszFindString = pGeneral.GetNewNumberDep("Sales", "Sales");
            cmbOrderCode.ResetText();
            // ResetText empties the combo, and SelectedText then inserts the suggestion as the
            // visible text.
            cmbOrderCode.SelectedText = pszFindString;
            cmbOrderCode.Select();
            pbGridEdit = true;
            pbIsAdd = true;
            // A new packing list is dated FrmMain.pdDate.
            dtpDate.Value = FrmMain.pdDate;

            dsI.SalesPackDetail.Clear();
            pbIsLoad = true;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        #endregion

        #region "Undo Tab"

        /// <summary>
        /// Discards the current add or edit, restores or reloads the data, and returns every flag
        /// to idle.
        /// </summary>
        private void UndoTab()
        {
            pbGridEdit = false;
            pbKeyPressed = false;
            cmbOrderCode.Select();

            // The grid is detached while rows are cancelled and reloaded, and reattached below.
            grdMaster.DataSource = null;

            if (dvSalesPack.Count > 0)
            {
                // CancelCurrentEdit discards a row that AddNew has not yet committed.
                // RejectChanges then restores the edited values of an existing row.
                this.BindingContext[dvSalesPack].CancelCurrentEdit();

                if (this.BindingContext[dvSalesPack].Position != -1)
                {
                    try
                    {
                        if (this.BindingContext[dvSalesPack].Position != -1)
                        {
                            // RejectChanges removes a row whose state is Added, so undoing a
                            // committed new header can reduce the count to zero.
                            dvSalesPack[this.BindingContext[dvSalesPack].Position].Row.RejectChanges();
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // If the undo removed the only record, the form is cleared. Otherwise the lines are
            // reloaded from the database, discarding any local line edits.
            if (dvSalesPack.Count == 0)
            {
                try { dvSalesPackDetail.Table.Clear(); }
                catch { }
                NavigateGridRecord(false);
                ResetForm();
            }
            else
            {
                NavigateGridSave(cmbOrderCode.Text);
            }

            grdMaster.DataSource = dvSalesPackDetail;

            // Leaves the form idle with the normal toolbar, as after a save or delete.
            pbIsAdd = false;
            pbIsEdit = false;
            pbGridEdit = false;
            pbCancel = true;
            pbKeyPressed = false;
            pbConfirmClick = false;
            pbIsLoad = true;
            GridViewColumn();
            RefreshToolbar(pTbrUpdate);
        }

        #endregion

        #region "Get Memo while not Save"

        /// <summary>
        /// This runs before any navigation. If nothing was edited, or there are no lines, it does
        /// nothing. During an add or edit it asks whether to save and then either saves or undoes.
        /// A grid edit outside those modes is simply undone.
        /// </summary>
        private void GetMemo()
        {
            if (pbGridEdit == false)
            {
                return;
            }

            // A record with no lines is left as it is, even if its header was edited.
            if (this.BindingContext[dvSalesPackDetail].Count == 0)
            {
                return;
            }

            if (pbIsAdd || pbIsEdit)
            {
                pdlgDialog = pGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                if (pdlgDialog == DialogResult.No)
                {
                    UndoTab();
                }
                else
                {
                    SaveData();
                }
                return;
            }

            // A grid edit outside add or edit mode is thrown away.
            UndoTab();
        }

        #endregion

        #region "Save Data"

        /// <summary>
        /// Checks the remarks, commits pending grid edits, fills the buyer from the sales order and
        /// writes the header and lines in one transaction. It then reloads, and drops the record
        /// from the list if it was confirmed.
        /// </summary>
        private void SaveData()
        {
            // Remarks are required. An empty remarks box stops the save before any flags change or
            // any database work starts.
            if (string.IsNullOrEmpty(txtRemarks.Text))
            {
                pGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_enter_data);
                txtRemarks.Focus();
                return;
            }

            // Any cell still being edited is committed to the row first. Otherwise the last typed
            // value would be missing from the save.
            gvMaster.CloseEditor();
            gvMaster.UpdateCurrentRow();

            pbCancel = false;
            // pbIsLoad is cleared so the position changes made during the save do not reload lines
            // midway.
            pbIsLoad = false;
            pbSaveStatus = true;
            pbGridEdit = false;

            int psRow = this.BindingContext[dvSalesPack].Position;
            // Find returns -1 when the header's order is not in dvSales. The buyer is then left as
            // it is.
            int psSalesRow = dvSales.Find(dvSalesPack[psRow][bv.axad(32867)]);
            if (psSalesRow != -1)
            {
                // The buyer is copied from the sales order row matching the header's order code.
                // If that order is not loaded, the header keeps its existing buyer value.
                dvSalesPack[psRow][bv.axad(18157)] = dvSales[psSalesRow][bv.axad(18157)];
            }
            // Commits the header edit so the row holds the values about to be written.
            this.BindingContext[dvSalesPack].EndCurrentEdit();

            // The grid is detached while the save runs and is reattached after the commit or
            // rollback, whatever the outcome.
            grdMaster.DataSource = null;

            // One timestamp is used for the header insert or update, the id lookup and the row
            // after commit.
            FrmMain.pdTimeStamp = pGeneral.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Header and lines share one transaction on the shared connection. Either all of them
            // commit or WriteErr rolls all of them back.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            // The current header is reassigned here because drPack may still point at a line row
            // from LoadDetailFromSales.
            drPack = (DataRowView)this.BindingContext[dvSalesPack].Current;

            // A new header is inserted and its id read back. An existing one goes through the
            // concurrency check first.
            if (pbIsAdd)
            {
                cmHeaderAdd.Transaction = FrmMain.pTransaction;
                cmHeaderId.Transaction = FrmMain.pTransaction;
                SaveHeaderInsert();
            }
            else
            {
                cmHeaderUpdate.Transaction = FrmMain.pTransaction;
                cmGet.Transaction = FrmMain.pTransaction;
                SaveHeaderUpdate();
            }

            // pbSaveStatus is false here if the header insert or update failed, or if the
            // concurrency check rejected the save. In those cases the lines are not written.
            if (pbSaveStatus)
            {
                SaveGridDetail();
            }

            if (pbSaveStatus)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // The new timestamp is written into the row only after Commit succeeds. This
                    // keeps the row matching the database for the next concurrency check, and a
                    // failed save leaves the old value in place.
                    drPack[bv.axad(36750)] = FrmMain.pdTimeStamp;
                    drPack.EndEdit();
                }
                catch (Exception Err)
                {
                    WriteErr(Err.Message);
                    // After a failed commit an edited header is restored to its original values. A
                    // new header row is left in the list.
                    if (!pbIsAdd)
                    {
                        dvSalesPack[this.BindingContext[dvSalesPack].Position].Row.RejectChanges();
                    }
                }
            }
            else if (!pbIsAdd)
            {
                dvSalesPack[this.BindingContext[dvSalesPack].Position].Row.RejectChanges();
            }

            // Reattached on every path before the connection closes.
            grdMaster.DataSource = dvSalesPackDetail;

            FrmMain.ConnectionStd.Close();

            if (pbSaveStatus)
            {
                // After a save with Confirm checked, the packing list is removed from the local
                // list and the combo moves to the record that takes its place.
                if (chkConfirm.Checked)
                {
                    // The confirmed header is removed from the local list only. The combo then
                    // shows the row that takes its place, if any.
                    int psDeleteRow = 0;
                    psDeleteRow = this.BindingContext[dvSalesPack].Position;
                    try
                    {
                        this.BindingContext[dvSalesPack].RemoveAt(psDeleteRow);
                    }
                    catch
                    { }
                    psDeleteRow = this.BindingContext[dvSalesPack].Position;
                    if (psDeleteRow >= 0)
                    {
                        cmbOrderCode.SelectedIndex = psDeleteRow;
                    }
                }
                // The remaining headers are marked unchanged so the saved changes are not seen as
                // pending again.
                dvSalesPack.Table.AcceptChanges();

                // If no packing lists remain, the form is cleared and the line grid disabled.
                // Otherwise the lines of the newly current record are loaded.
                if (dvSalesPack.Count == 0)
                {
                    try { dvSalesPackDetail.Table.Clear(); }
                    catch { }
                    ResetForm();
                    NavigateGridRecord(false);
                    chkConfirm.Checked = false;
                }
                else
                {
                    NavigateGridSave(cmbOrderCode.Text);
                    GridViewColumn();
                }
            }

            // Every save ends with the form idle and the normal toolbar, whether it succeeded or
            // not.
            pbIsAdd = false;
            pbIsEdit = false;
            pbGridEdit = false;
            pbCancel = true;
            pbKeyPressed = false;
            pbConfirmClick = false;
            pbIsLoad = true;
            GridViewColumn();
            RefreshToolbar(pTbrUpdate);
        }

        #endregion

        #region "Header"

        /// <summary>
        /// Writes the confirm state and date into the row, inserts the header and reads back its
        /// new id. Any failure goes through WriteErr.
        /// </summary>
        private void SaveHeaderInsert()
        {
            drPack[bv.axad(57337)] = chkConfirm.Checked;
            // Only the date part of the picker is stored.
            drPack[bv.axad(36810)] = dtpDate.Value.Date;
            drPack.EndEdit();

            // The current employee id is sent as the user who saved the record.
            cmHeaderAdd.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            cmHeaderAdd.Parameters[bv.axad(57337)].Value = drPack[bv.axad(57337)];
            cmHeaderAdd.Parameters[bv.axad(18157)].Value = drPack[bv.axad(18157)];
            cmHeaderAdd.Parameters[bv.axad(108027)].Value = drPack[bv.axad(108027)];
            cmHeaderAdd.Parameters[bv.axad(108016)].Value = drPack[bv.axad(108016)];
            cmHeaderAdd.Parameters[bv.axad(32867)].Value = drPack[bv.axad(32867)];
            cmHeaderAdd.Parameters[bv.axad(36810)].Value = drPack[bv.axad(36810)];
            cmHeaderAdd.Parameters["Price"].Value = drPack["Price"];
            cmHeaderAdd.Parameters["DiscP"].Value = drPack["DiscP"];
            cmHeaderAdd.Parameters[bv.axad(58527)].Value = drPack[bv.axad(58527)];
            cmHeaderAdd.Parameters[bv.axad(107933)].Value = drPack[bv.axad(107933)];
            cmHeaderAdd.Parameters[bv.axad(107913)].Value = drPack[bv.axad(107913)];
            cmHeaderAdd.Parameters[bv.axad(107909)].Value = drPack[bv.axad(107909)];
            cmHeaderAdd.Parameters[bv.axad(107953)].Value = drPack[bv.axad(107953)];
            cmHeaderAdd.Parameters[bv.axad(107948)].Value = drPack[bv.axad(107948)];
            cmHeaderAdd.Parameters[bv.axad(107609)].Value = drPack[bv.axad(107609)];
            cmHeaderAdd.Parameters[bv.axad(107897)].Value = drPack[bv.axad(107897)];
            cmHeaderAdd.Parameters[bv.axad(33656)].Value = drPack[bv.axad(33656)];
            // The shared save timestamp is used, not the row's own value.
            cmHeaderAdd.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                if (pbSaveStatus)
                {
                    cmHeaderAdd.ExecuteNonQuery();
                    cmHeaderId.Parameters[bv.axad(108027)].Value = drPack[bv.axad(108027)];
                    cmHeaderId.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // The id of the inserted header is read back inside the same transaction by
                    // matching its code and the timestamp that was just written. This relies on
                    // that pair being unique.
                    drPack[bv.axad(36886)] = int.Parse(cmHeaderId.ExecuteScalar().ToString());
                    drPack.EndEdit();
                }
            }
            catch (Exception Err)
            {
                WriteErr(Err.Message);
            }
        }

        /// <summary>
        /// Checks the stored timestamp against the row's, then updates the header if they match. On
        /// a mismatch it reports the last user, rolls back and undoes.
        /// </summary>
        private void SaveHeaderUpdate()
        {
            DateTime dbTimeStamp = DateTime.Now;
            DateTime rowTimeStamp = DateTime.Now;
            string psUser = string.Empty;
            string dbTimeStampText = string.Empty;
            string rowTimeStampText = string.Empty;

            // The check runs inside the save transaction on the shared connection.
            cmRefCheck.Transaction = FrmMain.pTransaction;
            cmRefCheck.Parameters[bv.axad(36886)].Value = drPack[bv.axad(36886)];
            odrMemo = cmRefCheck.ExecuteReader();

            if (odrMemo.Read())
            {
                try
                {
                    rowTimeStamp = (DateTime)drPack[bv.axad(36750)];
                    // The first column of the check is the stored timestamp, and the user column
                    // names who saved it last.
                    dbTimeStamp = odrMemo.GetDateTime(0);
                    psUser = odrMemo[bv.axad(36834)].ToString();
                }
                catch
                {
                    // If the stored values cannot be read or cast, the two timestamps are treated
                    // as equal and the update goes ahead. When the check returns no row at all,
                    // both stay at the same DateTime.Now and are also very likely to compare
                    // equal.
                    dbTimeStamp = rowTimeStamp;
                }
            }

            // The reader is closed before the update runs on the same connection.
            odrMemo.Close();

            dbTimeStampText = dbTimeStamp.ToString(bv.axad(63509));
            rowTimeStampText = rowTimeStamp.ToString(bv.axad(63509));

            drPack[bv.axad(57337)] = chkConfirm.Checked;
            // Confirm state and date are written into the row before the parameters are read from
            // it.
            drPack[bv.axad(36810)] = dtpDate.Value.Date;
            drPack.EndEdit();

            cmHeaderUpdate.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            cmHeaderUpdate.Parameters[bv.axad(57337)].Value = drPack[bv.axad(57337)];
            cmHeaderUpdate.Parameters[bv.axad(18157)].Value = drPack[bv.axad(18157)];
            cmHeaderUpdate.Parameters[bv.axad(108027)].Value = drPack[bv.axad(108027)];
            cmHeaderUpdate.Parameters[bv.axad(108016)].Value = drPack[bv.axad(108016)];
            cmHeaderUpdate.Parameters[bv.axad(32867)].Value = drPack[bv.axad(32867)];
            cmHeaderUpdate.Parameters[bv.axad(36810)].Value = drPack[bv.axad(36810)];
            cmHeaderUpdate.Parameters["Price"].Value = drPack["Price"];
            cmHeaderUpdate.Parameters["DiscP"].Value = drPack["DiscP"];
            cmHeaderUpdate.Parameters[bv.axad(58527)].Value = drPack[bv.axad(58527)];
            cmHeaderUpdate.Parameters[bv.axad(107933)].Value = drPack[bv.axad(107933)];
            cmHeaderUpdate.Parameters[bv.axad(107913)].Value = drPack[bv.axad(107913)];
            cmHeaderUpdate.Parameters[bv.axad(107909)].Value = drPack[bv.axad(107909)];
            cmHeaderUpdate.Parameters[bv.axad(107953)].Value = drPack[bv.axad(107953)];
            cmHeaderUpdate.Parameters[bv.axad(107948)].Value = drPack[bv.axad(107948)];
            cmHeaderUpdate.Parameters[bv.axad(107609)].Value = drPack[bv.axad(107609)];
            cmHeaderUpdate.Parameters[bv.axad(107897)].Value = drPack[bv.axad(107897)];
            cmHeaderUpdate.Parameters[bv.axad(33656)].Value = drPack[bv.axad(33656)];
            cmHeaderUpdate.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // The id comes last, matching its place in the parameter list.
            cmHeaderUpdate.Parameters[bv.axad(36886)].Value = drPack[bv.axad(36886)];

            // This is an optimistic concurrency check. The header is updated only when the stored
            // timestamp and the row's timestamp match after both are formatted with the same
            // pattern, so any precision beyond that pattern is ignored. On a mismatch the user who
            // last saved is named, the transaction is rolled back and the edit is undone.
            if (dbTimeStampText == rowTimeStampText)
            {
                try
                {
                    if (pbSaveStatus)
                    {
                        cmHeaderUpdate.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    WriteErr(Err.Message);
                }
            }
            else
            {
                // The message names the user read from the database, and it is empty if the check
                // returned no row.
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + psUser, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                try
                {
                    pbSaveStatus = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }

                // The edit is undone after the rollback so the form shows the record's original
                // values.
                UndoTab();
            }
        }

        #endregion

        #region "Transactions on Grid"

        /// <summary>
        /// Writes the line changes: deletes, inserts, then updates. Every command runs inside the
        /// save transaction and only while pbSaveStatus is still true, so the first failure stops
        /// the rest.
        /// </summary>
        private void SaveGridDetail()
        {
            int i = 0;

            // Lines are written in this order: deletes, then inserts, then updates. A Deleted
            // filter exposes the rows' original values, so each deleted line's id can still be
            // read for the delete command.
            dvSalesPackDetail.RowStateFilter = DataViewRowState.Deleted;
            if (dvSalesPackDetail.Count > 0)
            {
                // The transaction is attached only when there are rows of that kind to write.
                cmDetailDelete.Transaction = FrmMain.pTransaction;
            }

            // After a failure the loop still runs and sets parameters, but skips execution because
            // pbSaveStatus is false.
            for (i = 0; i < dvSalesPackDetail.Count; i++)
            {
                cmDetailDelete.Parameters[bv.axad(36886)].Value = dvSalesPackDetail[i][bv.axad(36886)];
                try
                {
                    if (pbSaveStatus)
                    {
                        cmDetailDelete.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    WriteErr(Err.Message);
                }
            }

            // Rows added by LoadDetailFromSales or typed into the grid are in the Added state and
            // are inserted with the code currently in the combo box, not the code stored in the
            // row.
            dvSalesPackDetail.RowStateFilter = DataViewRowState.Added;
            if (dvSalesPackDetail.Count > 0)
            {
                cmDetailAdd.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < dvSalesPackDetail.Count; i++)
            {
                cmDetailAdd.Parameters[bv.axad(108027)].Value = cmbOrderCode.Text;
                cmDetailAdd.Parameters[bv.axad(107641)].Value = dvSalesPackDetail[i][bv.axad(107641)];
                cmDetailAdd.Parameters[bv.axad(4542)].Value = dvSalesPackDetail[i][bv.axad(4542)];
                cmDetailAdd.Parameters["Quantity"].Value = dvSalesPackDetail[i]["Quantity"];
                cmDetailAdd.Parameters["Price"].Value = dvSalesPackDetail[i]["Price"];
                cmDetailAdd.Parameters["DiscP"].Value = dvSalesPackDetail[i]["DiscP"];
                cmDetailAdd.Parameters[bv.axad(107619)].Value = dvSalesPackDetail[i][bv.axad(107619)];
                cmDetailAdd.Parameters[bv.axad(18387)].Value = dvSalesPackDetail[i][bv.axad(18387)];
                cmDetailAdd.Parameters[bv.axad(36322)].Value = dvSalesPackDetail[i][bv.axad(36322)];
                cmDetailAdd.Parameters[bv.axad(107556)].Value = dvSalesPackDetail[i][bv.axad(107556)];
                cmDetailAdd.Parameters[bv.axad(107742)].Value = dvSalesPackDetail[i][bv.axad(107742)];
                cmDetailAdd.Parameters[bv.axad(107728)].Value = dvSalesPackDetail[i][bv.axad(107728)];
                cmDetailAdd.Parameters[bv.axad(107722)].Value = dvSalesPackDetail[i][bv.axad(107722)];
                cmDetailAdd.Parameters[bv.axad(107724)].Value = dvSalesPackDetail[i][bv.axad(107724)];
                cmDetailAdd.Parameters[bv.axad(107718)].Value = dvSalesPackDetail[i][bv.axad(107718)];
                cmDetailAdd.Parameters[bv.axad(107768)].Value = dvSalesPackDetail[i][bv.axad(107768)];
                cmDetailAdd.Parameters[bv.axad(107762)].Value = dvSalesPackDetail[i][bv.axad(107762)];
                cmDetailAdd.Parameters[bv.axad(107764)].Value = dvSalesPackDetail[i][bv.axad(107764)];
                cmDetailAdd.Parameters[bv.axad(107758)].Value = dvSalesPackDetail[i][bv.axad(107758)];
                cmDetailAdd.Parameters[bv.axad(107745)].Value = dvSalesPackDetail[i][bv.axad(107745)];
                cmDetailAdd.Parameters[bv.axad(107672)].Value = dvSalesPackDetail[i][bv.axad(107672)];
                cmDetailAdd.Parameters[bv.axad(107667)].Value = dvSalesPackDetail[i][bv.axad(107667)];
                cmDetailAdd.Parameters[bv.axad(107658)].Value = dvSalesPackDetail[i][bv.axad(107658)];
                cmDetailAdd.Parameters[bv.axad(107661)].Value = dvSalesPackDetail[i][bv.axad(107661)];
                cmDetailAdd.Parameters["Description"].Value = dvSalesPackDetail[i]["Description"];
                cmDetailAdd.Parameters[bv.axad(107550)].Value = dvSalesPackDetail[i][bv.axad(107550)];
                cmDetailAdd.Parameters[bv.axad(107638)].Value = dvSalesPackDetail[i][bv.axad(107638)];
                cmDetailAdd.Parameters[bv.axad(107530)].Value = dvSalesPackDetail[i][bv.axad(107530)];
                cmDetailAdd.Parameters[bv.axad(107578)].Value = dvSalesPackDetail[i][bv.axad(107578)];
                cmDetailAdd.Parameters[bv.axad(107572)].Value = dvSalesPackDetail[i][bv.axad(107572)];

                try
                {
                    if (pbSaveStatus)
                    {
                        cmDetailAdd.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    WriteErr(Err.Message);
                }
            }

            // ModifiedCurrent shows the edited lines with their current values, and these are the
            // values sent.
            dvSalesPackDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (dvSalesPackDetail.Count > 0)
            {
                cmDetailUpdate.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < dvSalesPackDetail.Count; i++)
            {
                // Updates use the code stored in each row, not the combo text, and the line id
                // goes last.
                cmDetailUpdate.Parameters[bv.axad(108027)].Value = dvSalesPackDetail[i][bv.axad(108027)];
                cmDetailUpdate.Parameters[bv.axad(107641)].Value = dvSalesPackDetail[i][bv.axad(107641)];
                cmDetailUpdate.Parameters[bv.axad(4542)].Value = dvSalesPackDetail[i][bv.axad(4542)];
                cmDetailUpdate.Parameters["Quantity"].Value = dvSalesPackDetail[i]["Quantity"];
                cmDetailUpdate.Parameters["Price"].Value = dvSalesPackDetail[i]["Price"];
                cmDetailUpdate.Parameters["DiscP"].Value = dvSalesPackDetail[i]["DiscP"];
                cmDetailUpdate.Parameters[bv.axad(107619)].Value = dvSalesPackDetail[i][bv.axad(107619)];
                cmDetailUpdate.Parameters[bv.axad(18387)].Value = dvSalesPackDetail[i][bv.axad(18387)];
                cmDetailUpdate.Parameters[bv.axad(36322)].Value = dvSalesPackDetail[i][bv.axad(36322)];
                cmDetailUpdate.Parameters[bv.axad(107556)].Value = dvSalesPackDetail[i][bv.axad(107556)];
                cmDetailUpdate.Parameters[bv.axad(107742)].Value = dvSalesPackDetail[i][bv.axad(107742)];
                cmDetailUpdate.Parameters[bv.axad(107728)].Value = dvSalesPackDetail[i][bv.axad(107728)];
                cmDetailUpdate.Parameters[bv.axad(107722)].Value = dvSalesPackDetail[i][bv.axad(107722)];
                cmDetailUpdate.Parameters[bv.axad(107724)].Value = dvSalesPackDetail[i][bv.axad(107724)];
                cmDetailUpdate.Parameters[bv.axad(107718)].Value = dvSalesPackDetail[i][bv.axad(107718)];
                cmDetailUpdate.Parameters[bv.axad(107768)].Value = dvSalesPackDetail[i][bv.axad(107768)];
                cmDetailUpdate.Parameters[bv.axad(107762)].Value = dvSalesPackDetail[i][bv.axad(107762)];
                cmDetailUpdate.Parameters[bv.axad(107764)].Value = dvSalesPackDetail[i][bv.axad(107764)];
                cmDetailUpdate.Parameters[bv.axad(107758)].Value = dvSalesPackDetail[i][bv.axad(107758)];
                cmDetailUpdate.Parameters[bv.axad(107745)].Value = dvSalesPackDetail[i][bv.axad(107745)];
                cmDetailUpdate.Parameters[bv.axad(107672)].Value = dvSalesPackDetail[i][bv.axad(107672)];
                cmDetailUpdate.Parameters[bv.axad(107667)].Value = dvSalesPackDetail[i][bv.axad(107667)];
                cmDetailUpdate.Parameters[bv.axad(107658)].Value = dvSalesPackDetail[i][bv.axad(107658)];
                cmDetailUpdate.Parameters[bv.axad(107661)].Value = dvSalesPackDetail[i][bv.axad(107661)];
                cmDetailUpdate.Parameters["Description"].Value = dvSalesPackDetail[i]["Description"];
                cmDetailUpdate.Parameters[bv.axad(107550)].Value = dvSalesPackDetail[i][bv.axad(107550)];
                cmDetailUpdate.Parameters[bv.axad(107638)].Value = dvSalesPackDetail[i][bv.axad(107638)];
                cmDetailUpdate.Parameters[bv.axad(107530)].Value = dvSalesPackDetail[i][bv.axad(107530)];
                cmDetailUpdate.Parameters[bv.axad(107578)].Value = dvSalesPackDetail[i][bv.axad(107578)];
                cmDetailUpdate.Parameters[bv.axad(107572)].Value = dvSalesPackDetail[i][bv.axad(107572)];
                cmDetailUpdate.Parameters[bv.axad(36886)].Value = dvSalesPackDetail[i][bv.axad(36886)];

                try
                {
                    if (pbSaveStatus)
                    {
                        cmDetailUpdate.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    WriteErr(Err.Message);
                }
            }

            // The filter must return to CurrentRows, otherwise the grid keeps showing only the
            // modified lines.
            dvSalesPackDetail.RowStateFilter = DataViewRowState.CurrentRows;
        }

        #endregion

        #region "Refresh Screen Functions"

        /// <summary>
        /// This is the single error path. It clears pbSaveStatus and rolls back the shared
        /// transaction. Every later step of a save or delete checks pbSaveStatus, so after the
        /// first failure nothing else runs and nothing is committed. A Rollback that throws because
        /// the transaction is already finished is swallowed.
        /// </summary>
        private void WriteErr(string szErr)
        {
            pbSaveStatus = false;

            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            // The message is shown after the rollback, so the database is already back to its
            // state before the save or delete.
            MessageBox.Show(szErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void ResetForm()
        {
        }

        private void GridViewColumn()
        {
        }

        #endregion

        #region "Refresh Grid Data"

        /// <summary>
        /// Loads every line in the chosen date range into the filter table. A failed load leaves
        /// the table empty.
        /// </summary>
        private void RefreshGridData()
        {
            // Round-tripping through the short date string drops the time of day from both
            // pickers.
            DateTime StartDate = DateTime.Parse(dtpDateStart.Value.ToShortDateString());
            DateTime EndDate = DateTime.Parse(dtpDateEnd.Value.ToShortDateString());
            // The upper bound moves to midnight after the chosen end day. For example, an end date
            // of the 10th becomes the 11th at 00:00, so the whole end day is covered.
            EndDate = EndDate.AddDays(1d);

            // The start is midnight on the chosen start day, so records from the whole of that day
            // are included.
            cmFilter.Parameters[bv.axad(17551)].Value = StartDate;
            cmFilter.Parameters[bv.axad(17541)].Value = EndDate;

            try
            {
                // The table is cleared only when it has rows. Any error while clearing is ignored.
                if (dsR.SalesPackDetail2.Rows.Count > 0)
                {
                    dsR.SalesPackDetail2.Clear();
                }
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
                dsR.SalesPackDetail2.Load(cmFilter.ExecuteReader());
            }
            catch
            {
            }

            // Closed after the load, the same way as the other blocks that open the shared
            // connection.
            FrmMain.ConnectionStd.Close();
        }

        #endregion
    }
}
