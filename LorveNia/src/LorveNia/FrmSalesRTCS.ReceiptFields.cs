using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia {
    // Word-named members that .Search, .Stock, .Numbers and .Items use. The helper, the size and the
    // inventory dataset are second names of ajvq, ajwl/ajwk and ajzx.
    public partial class FrmSalesRTCS {
        GeneralPurpose oGP => generalPurpose;
        GeneralPurpose myUtil => generalPurpose;
        int intWidth => ajwl;
        int intHeight => ajwk;
        dsInventory dsInventory => ajzx;
        dsInventoryR dsInventoryR => akdd;
        // LoadTaxData and LoadSales1 load TaxDataR and Sales1, which the grids beside their buttons show
        // (aken over akcp, akiq over akca, both of ajzx); the print builder loads SalesDetailR into the
        // dataset it walks through tblSalesDetailR (akdf, of akdd).
        dsInventory dtsReport => ajzx;
        dsInventoryR dtsSalesR => akdd;
        private DevExpress.XtraReports.UI.XtraReport oReport = new DevExpress.XtraReports.UI.XtraReport();
        // The toolbar state that the load sets and the steps restore.
        LorveNiaEnum.RefreshToolbarText _eActiveToolbar => ajvl;
        private bool bCalcSize, LoadGrid, bNoItemMaster, deleting, blnFormReady, blnSerialEdited, BeginTransTemp, saveAndNew, updateAmtChanges;
        private bool blnCurrencyChanged, blnDataChanged, blnDetailEditable, blnLoading, blnRefreshing;
        private double GSTAmt, GSTDiscAmt, dblFCRate, dblSerialQty, oldValue;
        private int intEditMode;
        private string strSerialItemNo, szRecordRepInv, szRepType, szTransectionSType;
        // The report list and its copy that ReFreshTemplate (.Numbers) refills; the Load fills ajxy into akbn.
        ArrayList szTemplateNo => ajxy;
        ArrayList szSOList => ajxz;
        private ArrayList drCurrency = new ArrayList(), drDepartment = new ArrayList(), drGauge = new ArrayList(), drLength = new ArrayList();
        private ArrayList drPaymentMethod = new ArrayList(), drTermType = new ArrayList(), drUOM = new ArrayList();
        private OdbcCommand cmd = new OdbcCommand(), cmdItemOnHand = new OdbcCommand(), cmdSO = new OdbcCommand();
        // The save's stock check asks the balance of one item id.
        OdbcCommand cmdBalanceAvailable => ajvh;
        private OdbcCommand cmdSales1 = new OdbcCommand(), cmdSalesDetailLogR = new OdbcCommand(), cmdSalesDetailR = new OdbcCommand(), cmdTaxDataR = new OdbcCommand();
        private OdbcCommand omSOSignatureGet = new OdbcCommand();
        // The order steps' commands: the order lines (SalesDetail1) by date range and by number, and the
        // orders (Sales).
        OdbcCommand omDetailLoadSO => ajuy;
        OdbcCommand omDetailROLoad => ajuz;
        OdbcCommand omLoadSO => ajvd;
        private OdbcDataReader odr;
        // tbxReceiptNo_Leave (akdi.Click) and AddItem build the receipt's lines (ajvo, SalesDetail, the
        // lines the save's SaveSalesDetail writes) from dv1 and rebind them to akgh; dgrdSales is akfm, the
        // grid whose source is dv1 (akdb). The order whose lines are loaded is the current row of ajzt
        // (Sales, the orders omLoadSO loads, which SaveSalesDetail reloads).
        DataView dv => ajvo;
        DevExpress.XtraGrid.GridControl dgrdItem => akgh;
        DevExpress.XtraGrid.GridControl dgrdSales => akfm;
        DataView dvSO => ajzt;
        // .Search's print builder: the document (ajzt[..]), the customer found by its code in akcw, the
        // items in ajzs; its print tables are the views of akdd's SalesR and SalesDetailR. ReportGenerate's
        // plain layouts take the schema of the view that PrintReport prints them from (akbl, SOReport).
        DataView dvSalesMaster => ajzt;
        DataView dvCustomer => akcw;
        DataView dvStockItems => ajzs;
        DataView tblSalesMasterR => akde;
        DataView tblSalesDetailR => akdf;
        DataView dvReport => akbl;
        // The search lookup (akio; lkupSearch_EditValueChanged and Lookup_Closed are wired on it) and the
        // list it searches (ajzu).
        DevExpress.XtraEditors.LookUpEdit lkupSearch => akio;
        DataView dvSearch => ajzu;
        // The save's serial check (RunValidateSerialQty) and the serial entry (ShowSerialEntry) read the lines (ajvo), the serials
        // entered for them (akbo, InventorySerial, the serial grid's source) and the serial list they are
        // picked from (akjv, InventorySerial1).
        DataView dvSalesDetail => ajvo;
        DataView dvSerialNo => akbo;
        DataView dvSerialNoEntry => akjv;
        DataView bsSales1 => akca;
        // LoadSales1 takes grdSales1 off and back onto bsSales1 around reloading ajzx's Sales1: the tree
        // akiq, over akca.
        DevExpress.XtraTreeList.TreeList grdSales1 => akiq;
        // gvSerialNo_LostFocus/_CellValueChanged are wired on the serial column's editor akjz: the view is
        // akjx, the serial grid akjw's view (over akbo, dvSerialNo).
        DevExpress.XtraGrid.Views.Grid.GridView gvSerialNo => akjx;
        // The currency combo, which .FieldEvents's LoadCustomer puts on its first entry when the customer
        // has no currency; its SelectedIndexChanged is cboCurrency_SelectedIndexChanged.
        ComboBox cboCurrency => akbq;
        private ComboBox tcbCategory = new ComboBox(), tcbDetailDeleveryPoint = new ComboBox(), tcbPOStatus = new ComboBox(), tcbPayTo = new ComboBox();
        private ComboBox tcbRepNo = new ComboBox(), tcbSaleType = new ComboBox(), tcbShipTo = new ComboBox(), tcbTerms = new ComboBox(), tcbWarehouse = new ComboBox();
        // The main tab and the number list that DetailTabPageShow (on Shown) shows and selects; LastNumber
        // and MissingNumber write the chosen number into tcbReceiptNo.
        TabControl tctrlSales => ajzg;
        ComboBox tcbReceiptNo => ajzk;
        ComboBox tcbTemplateNo => akbn;
        // The box in the row under the order lookup akio and its load button akdi (whose Click is
        // tbxReceiptNo_Leave, the one reader of cbxSingleReceipt): akdh, checked by design.
        CheckBox cbxSingleReceipt => akdh;
        // OnlyShowDeliveryNoteChange (.Numbers, wired on akfh's CheckedChanged) reads the check box akfh and
        // filters akdb (SalesDetail1, which .Numbers's LoadSODetail loads before AddItem filters and copies
        // dv1), the source of the grid akfm under akfh.
        CheckBox cbxlvOnlyDeliveryNote => akfh;
        DataView dv1 => akdb;
        // The date pairs beside the buttons that run the loads reading them: akej (ShowLocation_Click ->
        // LoadTaxData) beside akem/akei ("SO Start/End Date"), akix (RunAction -> LoadSales1) beside
        // akiy/akiv, akfj (tdpReceiptDate_ValueChanged -> LoadSalesData) beside akfk/akfg ("Start/End Date").
        DateTimePicker dtpReportFrom => akem;
        DateTimePicker dtpReportTo => akei;
        DateTimePicker dtpSalesFrom => akiy;
        DateTimePicker dtpSalesTo => akiv;
        DateTimePicker tdpFrom => akfk;
        DateTimePicker tdpTo => akfg;
        // The lines AddItem copies take the receipt's date: the document date akbj (the date the save
        // writes as DocDate and posts under, set to the working date on a new receipt).
        DateTimePicker tdpReceiptDate => akbj;
        // DetailFieldsGetFocus/LostFocus are wired on akag's Enter/Leave (DetailFieldsGetFocus, DetailFieldsLostFocus).
        TextBox tbxDetailLineAmt => akag;
        private TextBox tbxRefNo = new TextBox(), txtSerialNo = new TextBox();
        // The rate box that SetExchangeRate writes: read-only unless pbIsCurrency; its KeyPress and
        // Validated are the exchange-rate handlers (ExchangeRate_KeyPress, ExchangeRate_Leave).
        TextBox txtFCRate => akbs;
        // The amount boxes that FormatAmountTextBoxes formats; the third is akag, whose Enter and
        // Leave the designer wires.
        private TextBox txtAmount1 = new TextBox(), txtAmount2 = new TextBox(), txtAmount4 = new TextBox(), txtAmount5 = new TextBox(), txtAmount6 = new TextBox();
        TextBox txtAmount3 => akag;
        private TextBox txtSerialTotal1 = new TextBox(), txtSerialTotal2 = new TextBox(), txtSerialTotal3 = new TextBox();
        // The number dialogs take the caption of the menu item whose Click opens them: akku runs
        // LastNumber, akkt MissingNumber.
        ToolStripMenuItem lastNumberToolStripMenuItem1 => akku;
        ToolStripMenuItem missingNumber => akkt;
        private Panel pnlSerialNo = new Panel();
    }
}
