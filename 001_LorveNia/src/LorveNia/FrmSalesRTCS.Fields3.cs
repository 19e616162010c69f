using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia {
    // Word-named members that pieces .9, .10, .12 and .2.Designer use and no piece declares. The helper,
    // the size and the inventory dataset are the objects the obfuscated pieces hold (ajvq, ajwl/ajwk, ajzx).
    public partial class FrmSalesRTCS {
        GeneralPurpose oGP => generalPurpose;
        GeneralPurpose myUtil => generalPurpose;
        int intWidth => ajwl;
        int intHeight => ajwk;
        dsInventory dsInventory => ajzx;
        dsInventoryR dsInventoryR => akdd;
        private dsInventory dtsReport = new dsInventory();
        private dsInventoryR dtsSalesR = new dsInventoryR();
        private DevExpress.XtraReports.UI.XtraReport oReport = new DevExpress.XtraReports.UI.XtraReport();
        // The toolbar state that the load sets and the steps restore (ajvl, the only one of its kind).
        LorveNiaEnum.RefreshToolbarText _eActiveToolbar => ajvl;
        private bool bCalcSize, LoadGrid, bNoItemMaster, deleting, blnFormReady, blnSerialEdited, BeginTransTemp, saveAndNew, updateAmtChanges;
        private bool blnCurrencyChanged, blnDataChanged, blnDetailEditable, blnLoading, blnRefreshing;
        private double GSTAmt, GSTDiscAmt, dblFCRate, dblSerialQty, oldValue;
        private int intEditMode;
        private string strSerialItemNo, szRecordRepInv, szRepType, szTransectionSType;
        private ArrayList szTemplateNo = new ArrayList(), szSOList = new ArrayList();
        private ArrayList drCurrency = new ArrayList(), drDepartment = new ArrayList(), drGauge = new ArrayList(), drLength = new ArrayList();
        private ArrayList drPaymentMethod = new ArrayList(), drTermType = new ArrayList(), drUOM = new ArrayList();
        private OdbcCommand cmd = new OdbcCommand(), cmdBalanceAvailable = new OdbcCommand(), cmdItemOnHand = new OdbcCommand(), cmdSO = new OdbcCommand();
        private OdbcCommand cmdSales1 = new OdbcCommand(), cmdSalesDetailLogR = new OdbcCommand(), cmdSalesDetailR = new OdbcCommand(), cmdTaxDataR = new OdbcCommand();
        private OdbcCommand omDetailLoadSO = new OdbcCommand(), omDetailROLoad = new OdbcCommand(), omLoadSO = new OdbcCommand(), omSOSignatureGet = new OdbcCommand();
        private OdbcDataReader odr;
        private DataView dv, dvCustomer, dvReport, dvSO, dvSalesMaster, dvSearch, dvStockItems, tblSalesMasterR, tblSalesDetailR;
        // The save's serial check (akol) and the serial entry (akom) read the lines (ajvo, the SalesDetail
        // lines the obfuscated pieces index by BindingContext[ajvo].Position), the serials entered for
        // them (akbo, InventorySerial, the serial grid's source) and the serial list they are picked from
        // (akjv, InventorySerial1).
        DataView dvSalesDetail => ajvo;
        DataView dvSerialNo => akbo;
        DataView dvSerialNoEntry => akjv;
        private BindingSource bsSales1 = new BindingSource();
        private DevExpress.XtraGrid.GridControl dgrdItem = new DevExpress.XtraGrid.GridControl(), dgrdSales = new DevExpress.XtraGrid.GridControl(), grdSales1 = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerialNo = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraEditors.LookUpEdit lkupSearch = new DevExpress.XtraEditors.LookUpEdit();
        private ComboBox cboCurrency = new ComboBox(), tcbCategory = new ComboBox(), tcbDetailDeleveryPoint = new ComboBox(), tcbPOStatus = new ComboBox(), tcbPayTo = new ComboBox();
        private ComboBox tcbReceiptNo = new ComboBox(), tcbRepNo = new ComboBox(), tcbSaleType = new ComboBox(), tcbShipTo = new ComboBox(), tcbTemplateNo = new ComboBox(), tcbTerms = new ComboBox(), tcbWarehouse = new ComboBox();
        private CheckBox cbxSingleReceipt = new CheckBox();
        // .12's OnlyShowDeliveryNoteChange is the designer's akqh (the run akqe..akqk = ReportGenerate..
        // LoadSODetail in .12), wired on akfh's CheckedChanged: the check box it reads is akfh, and the
        // view it filters is akdb (SalesDetail1, which .12's LoadSODetail loads before AddItem filters and
        // copies dv1), the source of the grid akfm right under akfh (splitContainerControl3).
        CheckBox cbxlvOnlyDeliveryNote => akfh;
        DataView dv1 => akdb;
        private DateTimePicker dtpReportFrom = new DateTimePicker(), dtpReportTo = new DateTimePicker(), dtpSalesFrom = new DateTimePicker(), dtpSalesTo = new DateTimePicker();
        private DateTimePicker tdpFrom = new DateTimePicker(), tdpTo = new DateTimePicker(), tdpReceiptDate = new DateTimePicker();
        private TextBox tbxDetailLineAmt = new TextBox(), tbxRefNo = new TextBox(), txtFCRate = new TextBox(), txtSerialNo = new TextBox();
        private TextBox txtAmount1 = new TextBox(), txtAmount2 = new TextBox(), txtAmount3 = new TextBox(), txtAmount4 = new TextBox(), txtAmount5 = new TextBox(), txtAmount6 = new TextBox();
        private TextBox txtSerialTotal1 = new TextBox(), txtSerialTotal2 = new TextBox(), txtSerialTotal3 = new TextBox();
        private ToolStripMenuItem lastNumberToolStripMenuItem1 = new ToolStripMenuItem(), missingNumber = new ToolStripMenuItem();
        private Panel pnlSerialNo = new Panel();
        private TabControl tctrlSales = new TabControl();
    }
}
