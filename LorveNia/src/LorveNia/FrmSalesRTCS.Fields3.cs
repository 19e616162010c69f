using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia {
    // Word-named members that pieces .Search, .Stock, .Numbers and .Items use and no piece declares. The helper,
    // the size and the inventory dataset are the objects the obfuscated pieces hold (ajvq, ajwl/ajwk, ajzx).
    public partial class FrmSalesRTCS {
        GeneralPurpose oGP => generalPurpose;
        GeneralPurpose myUtil => generalPurpose;
        int intWidth => ajwl;
        int intHeight => ajwk;
        dsInventory dsInventory => ajzx;
        dsInventoryR dsInventoryR => akdd;
        // LoadTaxData and LoadSales1 load TaxDataR and Sales1, which the designer's grids beside their
        // buttons show (aken over akcp, akiq over akca, both of ajzx); the print builder loads
        // SalesDetailR into the dataset it walks through tblSalesDetailR (akdf, of akdd).
        dsInventory dtsReport => ajzx;
        dsInventoryR dtsSalesR => akdd;
        private DevExpress.XtraReports.UI.XtraReport oReport = new DevExpress.XtraReports.UI.XtraReport();
        // The toolbar state that the load sets and the steps restore (ajvl, the only one of its kind).
        LorveNiaEnum.RefreshToolbarText _eActiveToolbar => ajvl;
        private bool bCalcSize, LoadGrid, bNoItemMaster, deleting, blnFormReady, blnSerialEdited, BeginTransTemp, saveAndNew, updateAmtChanges;
        private bool blnCurrencyChanged, blnDataChanged, blnDetailEditable, blnLoading, blnRefreshing;
        private double GSTAmt, GSTDiscAmt, dblFCRate, dblSerialQty, oldValue;
        private int intEditMode;
        private string strSerialItemNo, szRecordRepInv, szRepType, szTransectionSType;
        // ReFreshTemplate (.Numbers) is FrmPurchaseRT's resetReportList (FrmPurchaseRT.ItemLookup.cs:169-188) and
        // FrmPurchaseRTCS's RefreshReportList statement for statement: its tab tctrlSales, list tcbTemplateNo and
        // lists szSOList/szTemplateNo stand where those use aaqa, aask, aapc, aapb; the toolbar step's report
        // steps name the same four here (ajzg, akbn, ajxy, ajxz, FrmSalesRTCS.Toolbar.cs:222-238, as FrmPurchaseRT.Toolbar.cs
        // :176-190 names aaqa, aask, aapb, aapc), and the Load fills ajxy into akbn (.Load:113-118).
        ArrayList szTemplateNo => ajxy;
        ArrayList szSOList => ajxz;
        private ArrayList drCurrency = new ArrayList(), drDepartment = new ArrayList(), drGauge = new ArrayList(), drLength = new ArrayList();
        private ArrayList drPaymentMethod = new ArrayList(), drTermType = new ArrayList(), drUOM = new ArrayList();
        private OdbcCommand cmd = new OdbcCommand(), cmdItemOnHand = new OdbcCommand(), cmdSO = new OdbcCommand();
        // The save's stock check asks the balance of one item id (the one Int parameter 36886): ajvh, the only
        // command of .Commands's set-up with that one parameter that no obfuscated step runs (ajux, ajuv, ajtj are
        // .DocSave/.Records's stamp read, update and delete).
        OdbcCommand cmdBalanceAvailable => ajvh;
        private OdbcCommand cmdSales1 = new OdbcCommand(), cmdSalesDetailLogR = new OdbcCommand(), cmdSalesDetailR = new OdbcCommand(), cmdTaxDataR = new OdbcCommand();
        private OdbcCommand omSOSignatureGet = new OdbcCommand();
        // The order steps' commands are the ones .Commands sets up together and no obfuscated step runs: the order
        // lines (SalesDetail1) by date range (17551, 17541) and by number (18157) are ajuy and ajuz, built
        // with the same authority or department split; the orders (Sales, no parameter) ajvd, built with the
        // same split as the Load's Sales command ajva.
        OdbcCommand omDetailLoadSO => ajuy;
        OdbcCommand omDetailROLoad => ajuz;
        OdbcCommand omLoadSO => ajvd;
        private OdbcDataReader odr;
        // tbxReceiptNo_Leave (akdi.Click) and AddItem build the receipt's lines (ajvo, SalesDetail, the
        // lines the save's SaveSalesDetail writes) from dv1 and rebind them to akgh, as .Toolbar and .Records do;
        // dgrdSales is akfm, the grid whose source is dv1 (akdb). The order whose lines are loaded is
        // the current row of ajzt (Sales, the orders omLoadSO loads, which SaveSalesDetail reloads).
        DataView dv => ajvo;
        DevExpress.XtraGrid.GridControl dgrdItem => akgh;
        DevExpress.XtraGrid.GridControl dgrdSales => akfm;
        DataView dvSO => ajzt;
        // .Search's print builder is .Print's FillInvoiceReport with the other name set: the document (ajzt[..]),
        // the customer found by its code in akcw, the items in ajzs; its print tables are the designer's
        // views of akdd's SalesR and SalesDetailR. ReportGenerate's plain layouts take the schema of
        // the view that PrintReport prints them from (akbl, SOReport).
        DataView dvSalesMaster => ajzt;
        DataView dvCustomer => akcw;
        DataView dvStockItems => ajzs;
        DataView tblSalesMasterR => akde;
        DataView tblSalesDetailR => akdf;
        DataView dvReport => akbl;
        // lkupSearch_EditValueChanged and Lookup_Closed are wired on akio (akoa, akob): the search
        // lookup is akio, and the view it searches is its list ajzu (as .FieldEvents finds akio's value in ajzu).
        DevExpress.XtraEditors.LookUpEdit lkupSearch => akio;
        DataView dvSearch => ajzu;
        // The save's serial check (akol) and the serial entry (akom) read the lines (ajvo, the SalesDetail
        // lines the obfuscated pieces index by BindingContext[ajvo].Position), the serials entered for
        // them (akbo, InventorySerial, the serial grid's source) and the serial list they are picked from
        // (akjv, InventorySerial1).
        DataView dvSalesDetail => ajvo;
        DataView dvSerialNo => akbo;
        DataView dvSerialNoEntry => akjv;
        DataView bsSales1 => akca;
        // LoadSales1 takes grdSales1 off and back onto bsSales1 around reloading ajzx's Sales1: the one control
        // of the designer that shows Sales1 is the tree akiq, over akca (Designer.cs:3637, 3722).
        DevExpress.XtraTreeList.TreeList grdSales1 => akiq;
        // gvSerialNo_LostFocus/_CellValueChanged are wired on the serial column's editor akjz (akon,
        // akoo): the view is akjx, the serial grid akjw's view (over akbo, dvSerialNo).
        DevExpress.XtraGrid.Views.Grid.GridView gvSerialNo => akjx;
        // cboCurrency_SelectedIndexChanged is akoe, wired on akbq's SelectedIndexChanged; akbq is the currency
        // combo that .FieldEvents's LoadCustomer puts on its first entry when the customer has no currency.
        ComboBox cboCurrency => akbq;
        private ComboBox tcbCategory = new ComboBox(), tcbDetailDeleveryPoint = new ComboBox(), tcbPOStatus = new ComboBox(), tcbPayTo = new ComboBox();
        private ComboBox tcbRepNo = new ComboBox(), tcbSaleType = new ComboBox(), tcbShipTo = new ComboBox(), tcbTerms = new ComboBox(), tcbWarehouse = new ComboBox();
        // DetailTabPageShow (akpv, on Shown) is FrmPurchaseRT's TabControl_GotFocus (FrmPurchaseRT_Shown, on Shown,
        // FrmPurchaseRT.Validation.cs:836-841) line for line: its tab tctrlSales and number list tcbReceiptNo stand where
        // that one shows TabControl (aaqa) and selects txtDWno (aaqf); here the main tab ajzg and the number list
        // ajzk, which the toolbar step reads as FrmPurchaseRT's reads aaqa and aaqf. LastNumber and MissingNumber
        // write the chosen number into tcbReceiptNo as getNumber/getNumberGR write it into txtDWno.
        TabControl tctrlSales => ajzg;
        ComboBox tcbReceiptNo => ajzk;
        ComboBox tcbTemplateNo => akbn;
        // The box in the row under the order lookup akio and its load button akdi (whose Click is
        // tbxReceiptNo_Leave, the one reader of cbxSingleReceipt): akdh, checked by design, the one
        // designer check box no code reads.
        CheckBox cbxSingleReceipt => akdh;
        // .Numbers's OnlyShowDeliveryNoteChange is the designer's akqh (the run akqe..akqk = ReportGenerate..
        // LoadSODetail in .Numbers), wired on akfh's CheckedChanged: the check box it reads is akfh, and the
        // view it filters is akdb (SalesDetail1, which .Numbers's LoadSODetail loads before AddItem filters and
        // copies dv1), the source of the grid akfm right under akfh (splitContainerControl3).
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
        // DetailFieldsGetFocus/LostFocus are wired on akag's Enter/Leave (akpz, akqa).
        TextBox tbxDetailLineAmt => akag;
        private TextBox tbxRefNo = new TextBox(), txtSerialNo = new TextBox();
        // SetExchangeRate (akod) writes the rate where FrmPurchaseRT's GetExchangeRate (GetExchangeRate) writes aasp
        // (FrmPurchaseRT.Post.cs:809) and FrmPurchaseRTCS's GetExchangeRate ahdr: the rate box akbs, at aasp's place in
        // groupBox2, read-only unless pbIsCurrency (.Load:64, as FrmPurchaseRT.designer.cs:28 does aasp), its
        // KeyPress and Validated the exchange-rate handlers (akne, aknd).
        TextBox txtFCRate => akbs;
        // FormatAmountTextBoxes (akog) is FrmPurchaseRT's Summary (Summary) and FrmPurchaseRTCS's FormatAmountBoxes, in the same
        // slots (CustomerCancel's end, FrmPurchaseRT2.Designer.cs:252): its third box is theirs (txtDisPerc1,
        // aarb; ahcd, txtInfo06), the box at that place whose Enter and Leave the designer wires: akag.
        private TextBox txtAmount1 = new TextBox(), txtAmount2 = new TextBox(), txtAmount4 = new TextBox(), txtAmount5 = new TextBox(), txtAmount6 = new TextBox();
        TextBox txtAmount3 => akag;
        private TextBox txtSerialTotal1 = new TextBox(), txtSerialTotal2 = new TextBox(), txtSerialTotal3 = new TextBox();
        // The number dialogs take the caption of the menu item whose Click opens them, as FrmPurchaseRT's
        // getNumber/getNumberGR take lblDOno's (abac) and Label17's (aazw): akku's Click runs Action_Click ->
        // LastNumber (akpp -> akpq), akkt's MissingNo -> MissingNumber (akpr), Designer.cs:1110, 1117.
        ToolStripMenuItem lastNumberToolStripMenuItem1 => akku;
        ToolStripMenuItem missingNumber => akkt;
        private Panel pnlSerialNo = new Panel();
    }
}
