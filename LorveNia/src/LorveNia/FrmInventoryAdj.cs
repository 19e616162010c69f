/*
 * Holds the state of an inventory adjustment form: the ODBC commands, data views, lookup lists,
 * status flags and grid controls it works with, plus its construction and disposal. The
 * constructor first shows a splash form so something is visible while the rest of construction
 * runs. It then calls InitializeComponent, applies number and date formats read from FrmMain, and
 * subscribes to current-row changes on two data views. Last, it wraps the product category grid in
 * a popup. The multi-page row handler keeps the current row index in intRecPos for later use, and
 * Dispose releases the memory stream the form owns.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmInventoryAdj : MDIForm
    {
        #region Designer
        /// <summary>
        /// Splash form created and shown by the constructor; the field keeps a reference to it
        /// after construction ends.
        /// </summary>
        private FrmSplash objAccSplash;
        
        /// <summary>
        /// Single shared reader slot, so only one open reader can be held through this field at a
        /// time.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader dtrCommon;
        /// <summary>
        /// Each command below comes from the parameterless OdbcCommand constructor, so it starts
        /// with no CommandText and no Connection; both must be set before it is executed.
        /// </summary>
        private OdbcCommand cmdUnit = new OdbcCommand();
        private OdbcCommand cmdLocation = new OdbcCommand();
        private OdbcCommand cmdEmployee = new OdbcCommand();
        private OdbcCommand cmdDepartment = new OdbcCommand();
        private OdbcCommand cmdProdKeyIn = new OdbcCommand();
        private OdbcCommand cmdPrintDO = new OdbcCommand();
        private OdbcCommand cmdMasterInvStock = new OdbcCommand();
        private OdbcCommand cmdMasterProduct = new OdbcCommand();
        private OdbcCommand cmdUpdateCategory = new OdbcCommand();
        private OdbcCommand cmdUpdateCategory2 = new OdbcCommand();
        private OdbcCommand cmdUpdateCategory3 = new OdbcCommand();
        private OdbcCommand cmdMasterInventory = new OdbcCommand();
        /// <summary>
        /// These eight price-list commands are declared with the fully qualified type name, but
        /// they are the same OdbcCommand type as the fields above.
        /// </summary>
        private OdbcCommand cmdListPriceGS = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdListPriceL = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdListPriceLQP = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdListPriceLQ = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdListPriceLQTP = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdListPriceLQT = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdListPriceLT = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdListPriceLTP = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdSalesGroup = new System.Data.Odbc.OdbcCommand();
        private OdbcCommand cmdCommon = new OdbcCommand();
        private OdbcCommand cmdInventoryAdj = new OdbcCommand();
        private OdbcCommand cmdInventoryAdjDtl = new OdbcCommand();
        /// <summary>
        /// Header and detail adjustments each get their own insert, update and delete commands, so
        /// either level can be written without changing the other's command text.
        /// </summary>
        private OdbcCommand cmdInsertInventoryAdj = new OdbcCommand();
        private OdbcCommand cmdUpdateInventoryAdj = new OdbcCommand();
        private OdbcCommand cmdDeleteInventoryAdj = new OdbcCommand();
        private OdbcCommand cmdInsertInventoryAdjDtl = new OdbcCommand();
        private OdbcCommand cmdUpdateInventoryAdjDtl = new OdbcCommand();
        private OdbcCommand cmdDeleteInventoryAdjDtl = new OdbcCommand();
        private OdbcCommand cmdTransType = new OdbcCommand();
        private OdbcCommand cmdStatus = new OdbcCommand();
        private OdbcCommand cmdAccPeriod = new OdbcCommand();
        private OdbcCommand cmdStockAccPeriod = new OdbcCommand();
        private OdbcCommand cmdReason = new OdbcCommand();
        private OdbcCommand cmdCategory = new OdbcCommand();
        private OdbcCommand cmdMasterCount = new OdbcCommand();
        private OdbcCommand cmdMultiPage = new OdbcCommand();
        private OdbcCommand cmdPurgeData = new OdbcCommand();
        private OdbcCommand cmdMonthYear = new OdbcCommand();
        private OdbcCommand cmdAdjCount = new OdbcCommand();
        private OdbcCommand cmdGridList = new OdbcCommand();
        private OdbcCommand cmdUpdateInvStock = new OdbcCommand();

        /// <summary>
        /// Holds a value of the shared LorveNiaEnum.RefreshToolbarText type; it has no initializer,
        /// so it starts as that enum's default value.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText _RefreshToolbarText;
        /// <summary>
        /// Created at field initialization, so it already exists before the constructor body runs.
        /// </summary>
        private ErrorProvider _errPelmeDex = new ErrorProvider();
        private System.Drawing.Color _BackgroundColor;

        /// <summary>
        /// Typed dataset field with no initializer; it stays null unless assigned during component
        /// setup.
        /// </summary>
        private dsCommon dsCommon;

        /// <summary>
        /// Shared SQL text buffer. Any method that builds a statement in it overwrites whatever an
        /// earlier method left there.
        /// </summary>
        private string strSQL;
        private System.Windows.Forms.DialogResult dlgResult;
        private System.Windows.Forms.TabControl tabInventoryAdj;
        private System.Windows.Forms.TabPage tabInventoryAdjDetail;
        /// <summary>
        /// Data view for adjustment headers; drvInventoryAdj below can hold one row view from a
        /// view such as this one.
        /// </summary>
        private System.Data.DataView dvInventoryAdj;

        private System.Data.DataRowView drvInventoryAdj;

        /// <summary>
        /// The instance created here is replaced by a new ToolTip in the constructor before it is
        /// used.
        /// </summary>
        private ToolTip _toolPelmeDex = new ToolTip();

        private Popup poPopup;
        /// <summary>
        /// Created at field initialization, so the constructor can pass it to the Popup and hook
        /// its grid events without a null check.
        /// </summary>
        private PopupDataGridProdCat pdgProdCat = new PopupDataGridProdCat();

        private GeneralPurpose objGeneralPurpose = new GeneralPurpose();
        private GridCheckMarksSQ sqProdCheck;
        private System.Windows.Forms.HelpProvider hlpInventoryAdj;
        /// <summary>
        /// State flags. All of them start false except flgOpen, which starts true through its
        /// initializer.
        /// </summary>
        private bool flgInformation;
        private bool flgNew;
        private bool flgEdit;
        private bool flgSave;
        private bool flgMaximize;
        private bool flgRefresh;

        private bool flgNewTab;
        private bool flgGoSearch;
        private bool blnProdAllDeleted;
        private bool flgInventoryAdjSelectAll;
        private bool flgOpen = true;

        /// <summary>
        /// Captures a start time; as a DateTime field with no initializer it begins at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime dStartTime;
        private int intHeight;
        private int intWidth;
        private int arraySum;
        /// <summary>
        /// Current row index of the multi-page view, kept up to date by CurrencyManager_MultiPage.
        /// </summary>
        private int intRecPos;
        private int intSummary;
        /// <summary>
        /// Running totals stored as double. They start at zero and carry floating-point rounding.
        /// </summary>
        private double sngTotal;
        private double sngCostTotal;
        private double sngCostAmtTotal;
        private string curProdCode;
        private string curLocCode;
        private string curRefNo;
        private string curBaseQty;
        private string curReconFlag;
        private string strRefNoAhead;
        private string filter = "";
        private Color curColor;
        /// <summary>
        /// Untyped lookup lists, created empty at construction so they are never null. Their
        /// elements come back as object and must be cast by whoever reads them.
        /// </summary>
        private ArrayList arrModel = new ArrayList();
        private ArrayList arrLocCode = new ArrayList();
        private ArrayList arrLocation = new ArrayList();
        private ArrayList arrPackagLvl = new ArrayList();
        private ArrayList arrUnitID = new ArrayList();
        private ArrayList arrCatID = new ArrayList();
        private ArrayList arrDept = new ArrayList();
        private ArrayList arrAccName = new ArrayList();
        private ArrayList arrLocID = new ArrayList();
        private ArrayList arrReasonID = new ArrayList();
        private ArrayList arrReasonCode = new ArrayList();
        private ArrayList arrReasonDesc = new ArrayList();
        private ArrayList arrReasonLangDesc = new ArrayList();
        private ArrayList arrSongKey = new ArrayList();
        private ArrayList arrEmployeeID = new ArrayList();
        private ArrayList arrEmployee = new ArrayList();
        private ArrayList arrCustSupp = new ArrayList();
        private ArrayList arrUnitCost = new ArrayList();
        private ArrayList arrDiscPerc = new ArrayList();
        private ArrayList arrConvFactor = new ArrayList();
        private ArrayList arrSalesTaxType = new ArrayList();
        private ArrayList arrSalesTaxPercent = new ArrayList();
        private ArrayList arrCategory = new ArrayList();
        private ArrayList arrCategoryID = new ArrayList();
        private ArrayList arrProductCode = new ArrayList();
        private ArrayList arrQtyOpt = new ArrayList();
        private AccPanel accPanel1;
        private AccPanel accPanel2;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblSalesman;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private DataView dvReversed;
        private System.Windows.Forms.ComboBox cboStockAccPeriod;
        private System.Windows.Forms.ComboBox cboTransType;
        private System.Windows.Forms.ComboBox cboDept;
        private System.Data.DataView dvInventoryAdjDetailGrid;
        private System.Windows.Forms.Button cmdAccTransaction;
        private DataView dvStatus;
        private System.Windows.Forms.TabPage tabListInventoryAdj;
        private DataView dvInventoryAdjTotalOut;
        private System.Windows.Forms.TextBox txtInventoryAdjID;
        private System.Windows.Forms.DateTimePicker dtpStkAdjDate;
        private System.Windows.Forms.RadioButton radInventoryAdj;
        private System.Windows.Forms.RadioButton radReverse;
        private System.Windows.Forms.TextBox txtTransNo;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.TextBox txtSalesman;
        private System.Windows.Forms.Label lblInventoryAdjID;
        private System.Windows.Forms.Label lblTransNo;
        private System.Windows.Forms.Label lblDeptNo;
        private System.Windows.Forms.Label lblDeptName;
        private DataView dvDept;
        private System.Windows.Forms.Label lblLastModified;
        private System.Windows.Forms.TextBox txtCreditTerm;
        private System.Windows.Forms.ComboBox cboStatus;
        private DataView dvInventoryTransfer;
        private DataView dvAccPeriod;
        private System.Windows.Forms.TabPage tabInventoryAdjMultiPage;
        /// <summary>
        /// Typed inventory dataset; it has no initializer, so it is null until assigned.
        /// </summary>
        private dsInventory dsInventoryAdj;
        private DataView dvGridList;
        private DateTimePicker dtpDocFrom;
        private DateTimePicker dtpDocTo;
        private Label lblDateFrom;
        private Label lblDocTo;
        private AccPanel pnlListInventoryAdj;
        private Button cmdApply;
        private DataView dvStockAccPeriod;
        private CheckBox checkBox1;
        private Button cmdPrint;
        /// <summary>
        /// The DevExpress grid controls and columns below have no initializers and are null until
        /// assigned. That is why the constructor touches them only after InitializeComponent.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdDataGridList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGridList;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_InventoryAdjID;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_RefNo;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_TotalItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_ReferenceNo;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_AdjDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Remarks;
        private DevExpress.XtraEditors.SplitContainerControl splitAdjustmentMaster;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDOnote;
        private System.Windows.Forms.DateTimePicker dtpRefNo;
        private System.Windows.Forms.TextBox txtRefNo;
        private System.Windows.Forms.CheckBox chkZero;
        private DevExpress.XtraGrid.GridControl grdInventoryAdjDetailGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInventoryAdjDetailGrid;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_ProdCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rgrdlkdProdCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Desc;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rgrdlkdProdDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_CategoryName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rgrdlkdProdCategory;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Quantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtQuantity;
        private AccPanel pnlInventoryAdj;
        private System.Windows.Forms.Button cmdPopup;
        private System.Windows.Forms.TextBox txtKeyInProductCode;
        private System.Windows.Forms.TextBox txtKeyInQty;
        private System.Windows.Forms.Label lblKeyInQty;
        private System.Windows.Forms.Label lblSumQty;
        private System.Windows.Forms.Button cmdRefresh;
        private DevExpress.XtraGrid.GridControl grdProductKeyIn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProductKeyIn;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_KProdCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Model;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_CostAmt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtCostAmt;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_BalQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtIBalQty;
        private DataView dvProductKeyIn;
        private System.Windows.Forms.Label lblTotamtAmount;
        private System.Windows.Forms.TextBox txtTotalAmt;
        private DataView dvMultiPage;
        private AccPanel pnlProdCheck;
        private Button cmdProdCheck;
        private Button cmdKeyIn;
        private DevExpress.XtraGrid.GridControl grdProdCheck;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProdCheck;
        private DevExpress.XtraGrid.Columns.GridColumn gColFlag;
        private RepositoryItemCheckEdit rgrdItemCheck;
        private DevExpress.XtraGrid.Columns.GridColumn gColProdCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rgrdlkdProdDescSQ;
        private DevExpress.XtraGrid.Columns.GridColumn gColStockDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gColBalQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtBalQtySQ;
        private DevExpress.XtraGrid.Columns.GridColumn gColLocation;
        private DevExpress.XtraGrid.Columns.GridColumn gColPackagLvl;
        private System.Windows.Forms.Panel pnlTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtKeyInQty;
        private System.Windows.Forms.Panel pnlPurge;
        private DateTimePicker dtpMonth;
        private Label lblMonth;
        private DateTimePicker dtpPurgeFrom;
        private DateTimePicker dtpPurgeTo;
        private Button cmdPurge;
        private System.Windows.Forms.ComboBox cboReason;
        private TextBox txtReasonCode;
        private Button cmdToolPanel;
        private Label lblDescLocale;
        private Label lblReason;
        private TextBox txtDescLocale;
        private Label lblMTransNo;
        private Label lblMRefNo;
        private Label lblMDate;
        private DevExpress.XtraGrid.GridControl grdInventoryAdjMob;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInventoryAdjMob;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_RefNoMob;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtRefNoMob;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_LocationMob;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rgrdlkdLocationMob;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_ReferenceNoMob;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_MDocDateMob;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rgrdDateDocMob;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_AccPeriodMob;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rgrdDateAccPeriodMob;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_FlagMob;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rgrdChkFlagMob;
        private Button cmdPrintMultiPage;
        private System.Windows.Forms.Panel pnlMultiPage;
        private System.Windows.Forms.Panel pnlMultiPageHeader;
        private Label lblMQty;
        private DataView dvMasterList;
        private System.Windows.Forms.Panel pnlProdList;
        private DataView dvMasterInvStock;
        private ButtonEdit butCategory;
        private DevExpress.XtraGrid.GridControl grdMultiPage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMultiPage;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_MProdCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rgrdlkdMProdCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_MCategoryName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rgrdlkdProdCategory2;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_MModel;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_MDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_MLocation;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_MQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol2DescLocale2;
        private DataView dvMonthYear;
        private Button cmdPrintSelected;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_DescLocale;
        private System.Windows.Forms.TextBox txtWeighItemPrix;
        private Label lblWeighItemPrix;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Reason;
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit rgrdmruReason;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_UnitCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_CostPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtCostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_TempQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtTempQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_TotalAmt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rgrdtxtTotalAmt;
        private DataView dvAdjCount;

        #endregion

        #region DataGridEvent
        /// <summary>
        /// Form state fields declared inside the DataGridEvent region.
        /// </summary>
        private bool flgUpdateCategory;
        private bool flgReload;
        private double dblTotal;
        private bool blnPurge;
        /// <summary>
        /// Created at construction and owned by the form. Dispose releases it when called with
        /// disposing set to true.
        /// </summary>
        private MemoryStream ms = new MemoryStream();
        #endregion

        /// <summary>
        /// Shows a splash form, builds the components, then applies display formats and wires view
        /// and popup events, in that order.
        /// </summary>
        public FrmInventoryAdj()
        {
            objAccSplash = new FrmSplash();
            // The splash is shown before InitializeComponent so something is visible while the
            // heavier setup runs on the UI thread.
            objAccSplash.Show();
            // Processes pending window messages so the splash can paint now. Otherwise it would
            // stay blank until construction returns control to the message loop.
            Application.DoEvents();
            // Sets the static progress value to 5 and then refreshes the splash so the new value
            // is drawn.
            FrmSplash.piProgress = 5;
            objAccSplash.Refresh();

            // Must come before every later line that touches a control field, such as the help
            // provider or grid columns. Those fields have no initializers and would still be null
            // here.
            InitializeComponent();
            // Points F1 help for this form at the application-wide help file named by FrmMain.
            hlpInventoryAdj.HelpNamespace = FrmMain.pszHelpFile;
            _toolPelmeDex = new ToolTip();

            LoadLabel();

            // Takes the application's shared colour rather than the designer colour, so it
            // overrides any BackColor set during InitializeComponent.
            BackColor = FrmMain.pcSkillColor;
            // Saves the size reached after InitializeComponent and LoadLabel, so it can be read
            // back later as the form's starting dimensions.
            intWidth = Width;
            intHeight = Height;
            gridCol_TotalItem.DisplayFormat.FormatString = FrmMain.pszNumberF;
            // The summary format is built by concatenation: a prefix, the shared number format,
            // then a suffix. Whatever placeholder the number format uses ends up between the two
            // fixed parts.
            gridCol_TotalItem.SummaryItem.DisplayFormat = FrmMain.pszSummaryFormat + FrmMain.pszNumberF + FrmMain.pszSummaryFormat2;
            
            // Cost amount and balance quantity use the F0 variant for both cell and summary text,
            // while TotalItem uses the plain number format.
            gridCol_CostAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridCol_BalQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            
            gridCol_CostAmt.SummaryItem.DisplayFormat = FrmMain.pszSummaryFormat + FrmMain.pszNumberF0 + FrmMain.pszSummaryFormat2;
            gridCol_BalQty.SummaryItem.DisplayFormat = FrmMain.pszSummaryFormat + FrmMain.pszNumberF0 + FrmMain.pszSummaryFormat2;
            // Reuses the TotalItem summary format so group summaries read the same as the column
            // total. This indexing needs at least one group summary item to already exist on the
            // view.
            gridViewGridList.GroupSummary[0].DisplayFormat = gridCol_TotalItem.SummaryItem.DisplayFormat;
            gridCol_AdjDate.DisplayFormat.FormatString = FrmMain.pszDateTime;

            // BindingContext returns the binding manager for the given DataView, and
            // PositionChanged fires whenever its current row moves. Subscribing here means the
            // handler runs on every move of the detail grid's current row.
            BindingContext[dvInventoryAdjDetailGrid].PositionChanged += new EventHandler(CurrencyManager_InvAdjDetailGrid);
            // Keeps intRecPos in step with the multi-page view through CurrencyManager_MultiPage.
            BindingContext[dvMultiPage].PositionChanged += new EventHandler(CurrencyManager_MultiPage);

            // Wraps the category grid in a resizable popup. The key-down and double-click handlers
            // are attached to the wrapped grid itself, so they fire while it is shown inside the
            // popup.
            poPopup = new Popup(pdgProdCat);
            poPopup.Resizable = true;
            pdgProdCat.gdvPopupDataGrid.KeyDown += new KeyEventHandler(pdgProdCat_KeyPress);
            pdgProdCat.GrdPopupDataGrid.DoubleClick += new EventHandler(pdgProdCat_Resize);
        }
        /// <summary>
        /// Copies the multi-page view's current position into intRecPos. For a list-based binding
        /// manager the position is -1 when the view has no rows, so readers of intRecPos must allow
        /// for -1 as well as a valid index.
        /// </summary>
        private void CurrencyManager_MultiPage(object sender, EventArgs e)
        {
            intRecPos = this.BindingContext[dvMultiPage].Position;
        }
        /// <summary>
        /// Disposes the memory stream only on an explicit dispose, not on a finalizer pass. It then
        /// always calls the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ms.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
