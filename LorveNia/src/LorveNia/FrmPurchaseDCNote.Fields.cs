// Fields of FrmPurchaseDCNote that the code uses and no piece declares; types from their uses.
namespace LorveNia
{
    public partial class FrmPurchaseDCNote
    {
        private System.Collections.ArrayList BankAccount = new System.Collections.ArrayList();
        private bool IsAddNew;
        private bool IsAmountTyped;
        private bool IsCheckBoxClicked;
        private bool IsComboTouched;
        private bool IsDataChange;
        private bool IsDocNoChanged;
        private bool IsEdit;
        private bool IsFormReady;
        private bool IsOtherComboTouched;
        private bool IsQuerySave;
        // The Load's tax, vendor and item tables are those the designer's views show (dvTaxTable, dvVendor of
        // cboVendor, dvInventory), as FrmSalesDCNote's Load fills its designer's data sets (zps, zpy).
        private dsCommon accDataSet => this.dsCommon1;
        private dsInventory accInventoryDataSet => this.dsInventory1;
        private int alControlLocation => initialHeight;
        private int alControlSize => initialWidth;
        private System.Collections.ArrayList alCurrency = new System.Collections.ArrayList();
        private System.Collections.ArrayList alItem = new System.Collections.ArrayList();
        private System.Collections.ArrayList alLocation = new System.Collections.ArrayList();
        private System.Collections.ArrayList alProject = new System.Collections.ArrayList();
        private System.Collections.ArrayList alSaleType = new System.Collections.ArrayList();
        private System.Collections.ArrayList alSubJob = new System.Collections.ArrayList();
        private System.Collections.ArrayList alTempAccount = new System.Collections.ArrayList();
        private System.Collections.ArrayList alTempItemPrice = new System.Collections.ArrayList();
        private System.Collections.ArrayList alTempSubJob = new System.Collections.ArrayList();
        private System.Collections.ArrayList alTempVat = new System.Collections.ArrayList();
        private System.Collections.ArrayList alTempVatLookup = new System.Collections.ArrayList();
        private System.Collections.ArrayList alUnit = new System.Collections.ArrayList();
        private System.Collections.ArrayList alUnitRemark = new System.Collections.ArrayList();
        private System.Collections.ArrayList alUnitTrans = new System.Collections.ArrayList();
        private System.Collections.ArrayList alVatType = new System.Collections.ArrayList();
        private double amountValue;
        private bool bIsLoaded;
        private bool bSizeChanged;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnVendorQuery;
        private System.Drawing.Color cBackColor;
        private System.Drawing.Color cDefaultBackColor => checkboxColor;
        private GeneralPurpose cGenPur = new GeneralPurpose();
        // .Save's and .FieldEvents's number box (txtNoteNo, cboDocNo) is the designer's number combo cboRef, where FrmSalesDCNote's
        // same steps read its zpl (txt_refnbr, "cboRefNbr" at the same place): the toolbar's save and delete (.2:112, 122),
        // the add (.2:300-304), the save (.2:337, 473, 562), the cancel (.2:881, 907), AutoGenNumber and CheckChangeCode
        // (.3:232, 292).
        private System.Windows.Forms.ComboBox cboDocNo => this.cboRef;
        // .Save's edit, .FieldEvents's tab and status steps and .FormLoad's Load and resize read the form's tab control under four names
        // (cboMode, tabControl1, cmbPrintStyle, tabHeaderArea): the designer's tabHeaderArea, where FrmSalesDCNote's same steps
        // read its zph (Name "tabControl1", the same three-page tab control): EditRecord (.2:251), the closing (.2:1007),
        // RefreshButtonStatus and ChangeLabelText (.3:135, 165), the Load's 1-then-0 toggle before its line tabs'
        // (.cs:213) and the resize's showing it again (.cs:402, .5:858).
        private System.Windows.Forms.TabControl cboMode => this.tabHeaderArea;
        private System.Windows.Forms.ComboBox cboRef;
        private System.Windows.Forms.ComboBox cboSellingPerson;
        private System.Windows.Forms.ComboBox cboShopAddress;
        private System.Windows.Forms.ComboBox cboTaxOption1;
        private System.Windows.Forms.ComboBox cboTaxOption2;
        private System.Windows.Forms.ComboBox cboTaxOption3;
        private System.Windows.Forms.ComboBox cboTotalUnit;
        private System.Windows.Forms.ComboBox cboType = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cboUnitDescr;
        private System.Windows.Forms.ComboBox cboVendor;
        private System.Drawing.Color checkboxColor;
        private System.Windows.Forms.CheckBox chkCancelled;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.CheckBox chkTaxFirst = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox chkTaxOnTotal = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.DateTimePicker cldBillDate2 = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.DateTimePicker cldDeliveryDate = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.DateTimePicker cldDueDate = new System.Windows.Forms.DateTimePicker();
        // .FormLoad's Load fills these as FrmPurchaseCanPO's Load fills its designer's combos and rate box at the same places
        // (FrmPurchaseCanPO.cs:2534, 2544-2549, 2567-2570, 2611-2612, 2691-2692): cboHeader1-4 in groupBox2 with the
        // currency 96524, allocation, sub-job 30124 and item 29784 lists, cboOther1-2 in groupBox4 with the sale type
        // 30117 and bank account lists, cboDelivery's five statuses in grpDelivery, txtHeader8 (editable with currencies,
        // bound to the rate 16723).
        private System.Windows.Forms.ComboBox cmbAccount => this.cboTaxOption2;
        private System.Windows.Forms.ComboBox cmbBankAccount => this.cboUnitDescr;
        private System.Windows.Forms.ComboBox cmbCurrency => this.cboTaxOption1;
        private System.Windows.Forms.ComboBox cmbItem => this.cboSellingPerson;
        private System.Windows.Forms.TabControl cmbPrintStyle => this.tabHeaderArea;
        private System.Windows.Forms.ComboBox cmbSaleType => this.cboTotalUnit;
        private System.Windows.Forms.ComboBox cmbStatus => this.cboShopAddress;
        private System.Windows.Forms.ComboBox cmbSubJob => this.cboTaxOption3;
        // The save's commands (.Save, .Journal) are the commands .FormLoad's showCombo gives the connection, text and
        // parameters: each takes there exactly the parameters its step fills. cmdDetail (SaveAdvT) is
        // odbcCommand1, cmdDeliveryNote (Update_Outstanding) odbcCommand3, cmdItemRead (Save_ItemCost's
        // reader, the item key alone) odbcCommandLoadVatCode, cmdItemCost odbcCommand4, cph/cpi/cpj
        // (UpdateAccountBalance's read, SaveJournal's insert, UpdateAccountBalance's update)
        // odbcCommand5/6/7, cmdPerson (Save_Person) odbcCommand8 and cmdHeader (SaveSettings)
        // odbcCommandLoadCustomer. The two insert commands take their text from SetInsertCommand as
        // FrmSalesDCNote's do: the ledger's (42904) is odbcCommand6, the one the save gives the
        // transaction with cmdPerson right before Journal_SaveIt (cmdItemUpdate), as FrmSalesDCNote's
        // save gives its ledger insert zmf the transaction with zmh (97040, here odbcCommand8).
        private System.Data.Odbc.OdbcCommand cmdDeliveryNote { get => odbcCommand3; set => odbcCommand3 = value; }
        private System.Data.Odbc.OdbcCommand cmdDetail { get => odbcCommand1; set => odbcCommand1 = value; }
        private System.Data.Odbc.OdbcCommand cmdHeader { get => odbcCommandLoadCustomer; set => odbcCommandLoadCustomer = value; }
        private System.Data.Odbc.OdbcCommand cmdItemCost { get => odbcCommand4; set => odbcCommand4 = value; }
        private System.Data.Odbc.OdbcCommand cmdItemRead { get => odbcCommandLoadVatCode; set => odbcCommandLoadVatCode = value; }
        private System.Data.Odbc.OdbcCommand cmdItemUpdate { get => odbcCommand6; set => odbcCommand6 = value; }
        private System.Data.Odbc.OdbcCommand cmdLog = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdPerson { get => odbcCommand8; set => odbcCommand8 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAssignedQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescr;
        // LoadLabel's detail columns are the designer's line grid (gridViewInvoiceDetail), all 15 in its
        // column order; its journal columns 1-9 are the serial grid's (gridViewSerial) columns bound to the
        // same fields as the detail columns whose captions they copy (InventoryCode, TaxCalcLevel, Total,
        // DocDesc, Counted, RONbr, RcvdQty, OrderDate, ItemRef1; the last two with the same designer
        // caption): colJournal1 takes colDetail1's, colJournal2-9 colDetail8-15's.
        private DevExpress.XtraGrid.Columns.GridColumn colDetail1 => this.colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail10 => this.colDocDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail11 => this.colModule;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail12 => this.colRONbr;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail13 => this.colAssignedQty;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail14 => this.colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail15 => this.colItemRef;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail2 => this.colDescr;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail3 => this.colUom;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail4 => this.colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail5 => this.colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail6 => this.colUnitDisc;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail7 => this.colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail8 => this.colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail9 => this.colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colDocDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colItemRef;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal1 => this.colSerialInventory;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal10 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn colJournal11 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn colJournal12 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn colJournal13 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn colJournal2 => this.colSerialQty;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal3 => this.colSerialUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal4 => this.colSerialUom;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal5 => this.colSerialCounted;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal6 => this.colSerialExtCost;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal7 => this.colSerialExtraCost;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal8 => this.colSerialDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal9 => this.colSerialItemRef;
        // LoadLabel's list columns, 8 captioned from header labels and 6 from the words of the first six
        // detail columns, are the document page's two list grids as FrmSalesDCNote's designer has them (8
        // and 6): colList1-8 the transaction grid's (gridViewTransaction; the first, on RefNo, takes the
        // "Ref. No." label's word), colList9-14 the return grid's (gridViewReturnDetail, whose first three
        // fields are the first three detail columns' InventoryCode, Descr, StkUnit), in column order.
        private DevExpress.XtraGrid.Columns.GridColumn colList1 => this.colTranDate;
        private DevExpress.XtraGrid.Columns.GridColumn colList10 => this.colReturnVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colList11 => this.colReturnAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colList12 => this.colReturnTax;
        private DevExpress.XtraGrid.Columns.GridColumn colList13 => this.colReturnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colList14 => this.colReturnStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colList2 => this.colTranAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colList3 => this.colTranReference;
        private DevExpress.XtraGrid.Columns.GridColumn colList4 => this.colTranInvoice;
        private DevExpress.XtraGrid.Columns.GridColumn colList5 => this.colTranSubtotal;
        private DevExpress.XtraGrid.Columns.GridColumn colList6 => this.colTranTax;
        private DevExpress.XtraGrid.Columns.GridColumn colList7 => this.colTranTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colList8 => this.colTranDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colList9 => this.colReturnRefNo;
        private DevExpress.XtraGrid.Columns.GridColumn colModule;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colRONbr;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnRefNo;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnTax;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialCounted;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialExtCost;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialExtraCost;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialInventory;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialItemRef;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialQty;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialRefNbr;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialUdf1;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialUdf2;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialUom;
        private DevExpress.XtraGrid.Columns.GridColumn colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTranAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTranDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTranDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colTranInvoice;
        private DevExpress.XtraGrid.Columns.GridColumn colTranReference;
        private DevExpress.XtraGrid.Columns.GridColumn colTranSubtotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTranTax;
        private DevExpress.XtraGrid.Columns.GridColumn colTranTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitDisc;
        private DevExpress.XtraGrid.Columns.GridColumn colUom;
        private System.Windows.Forms.ContextMenuStrip contextMenuRef;
        private System.Data.Odbc.OdbcCommand cph { get => odbcCommand5; set => odbcCommand5 = value; }
        private System.Data.Odbc.OdbcCommand cpi { get => odbcCommand6; set => odbcCommand6 = value; }
        private System.Data.Odbc.OdbcCommand cpj { get => odbcCommand7; set => odbcCommand7 = value; }
        private System.Data.Odbc.OdbcCommand cpo = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cpp = new System.Data.Odbc.OdbcCommand();
        // The list refresh's (btnRefresh, LoadPurchaseReport) report lines and headers are the two two-date commands
        // .FormLoad's showCombo sets up and no other step runs (17551, 17541): as FrmSalesDCNote's refresh (bRefresh_Click) reads its
        // header list through zmm and its lines through zml, set up header first, cpr is odbcCommand10 (set up
        // first) and cpq odbcCommand9. The refresh fills them under other names (@BeginDate, @EndDate), so it stops there.
        private System.Data.Odbc.OdbcCommand cpq { get => odbcCommand9; set => odbcCommand9 = value; }
        private System.Data.Odbc.OdbcCommand cpr { get => odbcCommand10; set => odbcCommand10 = value; }
        private System.Data.Odbc.OdbcCommand cps = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcDataReader cpt;
        private System.Data.DataRowView cpz;
        private GeneralPurpose cqa = new GeneralPurpose();
        private bool cqe;
        private bool cqj;
        private bool cqk;
        private bool cql;
        private bool cqm;
        private bool cqp;
        private int cqt => this.BindingContext[this.dvDetail].Position;
        private double cqw;
        private double cqy;
        private double cqz;
        private double cra;
        private double crb;
        private double crc;
        private string crf;
        private string crg;
        private string cri;
        private string crj;
        private string crn;
        private string cro;
        private string crp;
        private System.Windows.Forms.TextBox csp = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox csu = new System.Windows.Forms.TextBox();
        private System.Data.DataView csy = new System.Data.DataView();
        // Left its own: .Details's steps that fill it read the other model's tables and columns (PURCHASE_2,
        // PURCHASEDETAIL_2, PNU, UN) and clear the lines before that query, which finds nothing here.
        private dsInventory ctb = new dsInventory();
        private System.Windows.Forms.TextBox ctf = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cti = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox ctk = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox ctl = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Control ctlHint1 = new System.Windows.Forms.Control();
        private System.Windows.Forms.Control ctlHint2 = new System.Windows.Forms.Control();
        private System.Windows.Forms.TextBox ctm = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox ctn = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox ctv = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox ctw = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox ctx = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cty = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.ComboBox cut = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.TextBox cuu = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cuw = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cux = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox cuz = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.DateTimePicker cve = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.TextBox cvi = new System.Windows.Forms.TextBox();
        private DevExpress.XtraGrid.Views.Grid.GridView cxa = new DevExpress.XtraGrid.Views.Grid.GridView();
        private System.Windows.Forms.TextBox cxf = new System.Windows.Forms.TextBox();
        private DevExpress.XtraGrid.Columns.GridColumn cxl = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn cxm = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn cxo = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn cxu = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Views.Grid.GridView cye = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Columns.GridColumn cyg = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn cyi = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn cyn = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn cyz = new DevExpress.XtraGrid.Columns.GridColumn();
        private bool czi;
        private double dTotalAmount;
        private double dTotalDiscount;
        private double dTotalTax;
        private LorveNia.LorveNiaEnum.RefreshToolbarText defaultToolbarText => sRefreshButtonText;
        private System.Data.DataRowView drvCurrent;
        private System.Data.DataRowView drvHeader;
        // .FieldEvents's note lines and header (ResetForm clears them, QuerySaveData counts the lines, SumCalculate and the
        // number steps write their amount, discount, tax and number columns 18336, 16512, 17250, 16555, 17172,
        // 40268, 18157) are .Save's dvDetail and dvHeader, which read and write the same columns.
        private System.Data.DataView dsData => this.dvDetail;
        private System.Data.DataView dsDocument => this.dvHeader;
        private System.Data.DataView dsLookup = new System.Data.DataView();
        // The new note's lines cleared before its header is added: the designer's, as FrmSalesDCNote's add clears
        // its designer's zpy.PurchaseDetail before adding to zpu.
        private dsInventory dsPurchase => this.dsInventory1;
        private System.Data.DataView dsTax = new System.Data.DataView();
        private System.Windows.Forms.DateTimePicker dtpDate;
        // The document page's date range (Start Date, End Date beside its refresh button), which the Load
        // sets to the 30 days ending on the working date and LoadPurchaseReport reads as dtpStartDate and dtpEndDate, as
        // FrmSalesDCNote's list range (zsm, zsl) is its designer's pickers.
        private System.Windows.Forms.DateTimePicker dtpDateFrom => this.dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpDateTo => this.dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpDeliveryDate => this.dtpTranAmt;
        // The posting's document date (41169) and its 57223 are the header's two other pickers, at the places
        // of the pickers FrmSalesDCNote's save fills the same ids from (zsk, dtpTranDate, above the due date
        // picker; zsa, dtpPerPost, left of it): dtpPostDate and dtpTranAmt, which no piece reads otherwise.
        private System.Windows.Forms.DateTimePicker dtpDocumentDate => this.dtpPostDate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpPostDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpTranAmt;
        // The note's lines and header are the designer's lines view (grdInvoiceDetail's dvPurchaseDetail) and the
        // header view its editors bind and the number combo lists (dvPurchase), as FrmSalesDCNote's zmu and zpu.
        private System.Data.DataView dvDetail { get => this.dvPurchaseDetail; set => this.dvPurchaseDetail = value; }
        private System.Data.DataView dvGLTran;
        private System.Data.DataView dvHeader { get => this.dvPurchase; set => this.dvPurchase = value; }
        private System.Data.DataView dvInventory;
        private System.Data.DataView dvInventoryByDescr;
        private System.Data.DataView dvInventorySerial;
        private System.Data.DataView dvInvoiceNbrCodes;
        // The item view that Save_ItemCost finds by item code and reads the cost method (64282) from: the
        // designer's dvInventory (Inventory sorted on InventoryCode), as FrmPurchaseAdj's dvVend.
        private System.Data.DataView dvItem => this.dvInventory;
        private System.Data.DataView dvPOReport;
        private System.Data.DataView dvPrint = new System.Data.DataView();
        private System.Data.DataView dvPurchase;
        private System.Data.DataView dvPurchaseDetail;
        private System.Data.DataView dvPurchaseReturn;
        private System.Data.DataView dvSalesTax;
        private System.Data.DataView dvTaxTable;
        private System.Data.DataView dvTotalUnitCodes;
        private System.Data.DataView dvVendor;
        private System.Data.DataView dvVendorList;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        private GeneralPurpose formHelper = new GeneralPurpose();
        // The lines grid (.Save's save, .FieldEvents's reset and totals), the second line page's grid and the list grid (the
        // toolbar's print, preview and sheet), where FrmSalesDCNote's same steps use ztv (DetailGridControl: SaveRecord
        // .2:435/555, CancelRecord .2:883/909, CalculateTotal .3:719), zva (DetailSOGridControl, .3:720) and zsv
        // (detailGridControl, under the list page zse's caption, .2:153, 169, 197).
        private DevExpress.XtraGrid.GridControl grdDetail => this.grdInvoiceDetail;
        private DevExpress.XtraGrid.GridControl grdInvoiceDetail;
        private DevExpress.XtraGrid.GridControl grdInvoiceDetailSerial;
        private DevExpress.XtraGrid.GridControl grdList => this.grdTransaction;
        private DevExpress.XtraGrid.GridControl grdTransaction;
        private DevExpress.XtraGrid.GridControl gridControlDetail => this.grdInvoiceDetail;
        private DevExpress.XtraGrid.GridControl gridControlSummary => this.grdInvoiceDetailSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
        // .FieldEvents's layout step is FrmSalesDCNote's SaveRestoreGridLayout line for line (.3:35-60: zsx, zsw, ztw, zvb, the
        // first two kept as defaults): the list grid's main and level views, the lines view and the second page's view.
        // The save's and delete's lines view (gvDetail) is the delete's ztw (.2:847-857).
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewData => this.gridViewReturnDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail => this.gridViewInvoiceDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDocument => this.gridViewTransaction;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoiceDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewReturnDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSummary => this.gridViewSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTrans = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTransaction;
        private System.Windows.Forms.GroupBox groupBoxMailingAddress;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail => this.gridViewInvoiceDetail;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private int iFormHeight => initialHeight;
        private int iFormWidth => initialWidth;
        private int iNewRowIndex;
        private DevExpress.XtraTab.XtraTabControl invoiceItemTab;
        private bool isSaveLastNumberCalled;
        private System.Windows.Forms.CheckBox labelControlBalance => this.chkTax1;
        private System.Windows.Forms.CheckBox lblAddNewCusomer => this.chkTaxOnTotal;
        private System.Windows.Forms.Label lblAddressId;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblDescription;
        // .FieldEvents's totals (TextBoxClear, SumCalculate; FrmSalesDCNote's ClearTotals and CalculateTotal write its ztp, zto, ztn,
        // ztm at the same places, .3:189-192, 704-718) are the designer's total strip: the value labels under the
        // captions Tax, Discount, Subtotal and Total.
        private System.Windows.Forms.Label lblDiscountAmount => this.lblDiscountValue;
        private System.Windows.Forms.Label lblDiscountCaption;
        private System.Windows.Forms.Label lblDiscountCategory;
        private System.Windows.Forms.Label lblDiscountValue;
        private System.Windows.Forms.Label lblDocDesc;
        private System.Windows.Forms.Label lblEndDate;
        // LoadLabel's labels that have the words of FrmSalesDCNote's designer labels at the same places: the
        // number's (96392, zpn, top left beside the number combo) lblReferenceNo; the list range's (4762, 4764,
        // zsf and its "to" label, left of and between the range pickers) lblStartDate and lblEndDate; the due
        // date's (48700, zsj, beside the due date picker) lblState and the document date's (48698, zsb, beside
        // the picker above it) lblPostDate.
        private System.Windows.Forms.Label lblField1 => this.lblReferenceNo;
        // .FormLoad's Load and LoadLabel are FrmPurchaseCanPO's line for line (FrmPurchaseCanPO.cs:2502-2512, 2698-2743, the
        // same words in the same order), whose designer lays out the same pages: its lblHeader1-11 in groupBox2, lblOther1-4
        // in groupBox4, lblRemark on the page, lblDelivery in grpDelivery, the total captions lblSummary1-4, grpDelivery
        // and chkHeader are at the places of the designer's labels, captions, group box and check box that these are.
        private System.Windows.Forms.Label lblField10 => this.lblTaxCategory;
        private System.Windows.Forms.Label lblField11 => this.lblTaxAssembly;
        private System.Windows.Forms.Label lblField12 => this.lblTaxOption4;
        private System.Windows.Forms.Label lblField13 => this.lblInvoiceReference;
        private System.Windows.Forms.Label lblField14 => this.lblTaxOption1;
        private System.Windows.Forms.Label lblField15 => this.lblTaxOption2;
        private System.Windows.Forms.Label lblField16 => this.lblTaxOption3;
        private System.Windows.Forms.Label lblField17 => this.lblStockUnit;
        private System.Windows.Forms.Label lblField18 => this.lblSumOfUnits;
        private System.Windows.Forms.Label lblField19 => this.lblTranCount;
        private System.Windows.Forms.Label lblField2 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label lblField20 => this.lblTranAmt;
        private System.Windows.Forms.Label lblField21 => this.lblDocDesc;
        private System.Windows.Forms.Label lblField22 => this.lblSellingPerson;
        private System.Windows.Forms.Label lblField23 => this.lblAddressId;
        private System.Windows.Forms.Label lblField24 => this.lblStartDate;
        private System.Windows.Forms.Label lblField25 => this.lblEndDate;
        private System.Windows.Forms.Label lblField26 => this.lblState;
        private System.Windows.Forms.Label lblField27 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label lblField28 => this.lblPostDate;
        // LoadLabel's tab captions (32290, 32292, 32464) are the designer's three tab pages, as FrmSalesDCNote's LoadLabel
        // gives those words to its tab pages zpi, zpj, zse (.cs:292-294); the toolbar's sheet takes the list page's caption
        // (lblTitle) where the twin takes zse's (.2:197).
        private System.Windows.Forms.TabPage lblField29 => this.tabHeader;
        private System.Windows.Forms.Label lblField3 = new System.Windows.Forms.Label();
        private System.Windows.Forms.TabPage lblField30 => this.tabDetail;
        private System.Windows.Forms.TabPage lblField31 => this.tabDocument;
        private System.Windows.Forms.ToolStripMenuItem lblField32 => this.menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem lblField33 => this.menuItemNew;
        // LoadLabel's fourth to sixth labels are the designer's at the places of FrmSalesDCNote's zpp, zpq, zrw (.cs:259-261;
        // zpq and zrw with the same words 96432, 35135): lblVendor beside cboVendor, lblInvoiceNbr and lblRefNbr.
        private System.Windows.Forms.Label lblField4 => this.lblVendor;
        private System.Windows.Forms.Label lblField5 => this.lblInvoiceNbr;
        private System.Windows.Forms.Label lblField6 => this.lblRefNbr;
        private System.Windows.Forms.Label lblField7 => this.lblPriceClassId;
        private System.Windows.Forms.Label lblField8 => this.lblDiscountCategory;
        private System.Windows.Forms.Label lblField9 => this.lblTaxClass;
        private System.Windows.Forms.Label lblInvoiceNbr;
        private System.Windows.Forms.Label lblInvoiceReference;
        private System.Windows.Forms.Label lblNetAmount => this.lblTotalValue;
        private System.Windows.Forms.Label lblOther => this.lblSubtotalCaption;
        private System.Windows.Forms.Label lblPostDate;
        private System.Windows.Forms.Label lblPreparing => this.lblDiscountCaption;
        private System.Windows.Forms.Label lblPriceClassId;
        private System.Windows.Forms.Label lblPrinting => this.lblTaxCaption;
        private System.Windows.Forms.Label lblRefNbr;
        private System.Windows.Forms.Label lblReferenceNo;
        private System.Windows.Forms.Label lblSellingPerson;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblStockUnit;
        private System.Windows.Forms.Label lblSubTotal => this.lblSubtotalValue;
        private System.Windows.Forms.Label lblSubtotalCaption;
        private System.Windows.Forms.Label lblSubtotalValue;
        private System.Windows.Forms.Label lblSumOfUnits;
        private System.Windows.Forms.Label lblTAX => this.lblTotalCaption;
        private System.Windows.Forms.Label lblTaxAmount => this.lblTaxValue;
        private System.Windows.Forms.Label lblTaxAssembly;
        private System.Windows.Forms.Label lblTaxCaption;
        private System.Windows.Forms.Label lblTaxCategory;
        private System.Windows.Forms.Label lblTaxClass;
        private System.Windows.Forms.Label lblTaxOption1;
        private System.Windows.Forms.Label lblTaxOption2;
        private System.Windows.Forms.Label lblTaxOption3;
        private System.Windows.Forms.Label lblTaxOption4;
        private System.Windows.Forms.Label lblTaxValue;
        private System.Windows.Forms.TabPage lblTitle => this.tabDocument;
        private System.Windows.Forms.Label lblTotalCaption;
        private System.Windows.Forms.Label lblTotalValue;
        private System.Windows.Forms.Label lblTranAmt;
        private System.Windows.Forms.Label lblTranCount;
        private System.Windows.Forms.Label lblTranDate;
        private System.Windows.Forms.Label lblVendor;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit locationRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private GeneralPurpose mGeneral = new GeneralPurpose();
        // .Save's names for .Journal's discount (cqy) and tax (cqz) totals: the save writes them to the header
        // beside the total and the tax to the party row (17172), where FrmSalesDCNote's save writes its
        // discount (znu) and VAT (znv), which its totals step zeroes with the total as .Journal's does.
        private double mRecNo { get => cqz; set => cqz = value; }
        private double mTransNo { get => cqy; set => cqy = value; }
        private bool mbDetailChanged;
        private bool mbEditRecord;
        private bool mbLoading;
        private bool mbModified;
        private bool mbNewRecord;
        private bool mbPrinted;
        private bool mbRecordLoaded;
        private bool mbSaveOk;
        private bool mbShowError;
        private bool mbToolbarActive;
        private System.Drawing.Color mcBackColor => cBackColor;
        // .Save's names for .Journal's note total (cqw) and exchange rate (crc). The save refuses a zero total,
        // writes it to the header and the party row, keeps it (mdLastAccPeriod) and passes it to the
        // vendor's balance (Update_Vendor), and keeps the rate non-zero, at the places where
        // FrmSalesDCNote's save does the same with its total (zns, kept as znt; zyl) and rate (zny).
        private double mdAccPeriod { get => cqw; set => cqw = value; }
        private double mdExchangeRate { get => crc; set => crc = value; }
        private double mdLastAccPeriod;
        private System.Windows.Forms.DialogResult mdrResult;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem menuItemNew;
        private int miLastPosition;
        private int miNewPosition;
        private int miPeriodCheck;
        private System.IO.MemoryStream msDataLayout = new System.IO.MemoryStream();
        private string msDefaultAccount => pszAccountEDI;
        private string msDetailKey;
        private System.IO.MemoryStream msDocumentLayout = new System.IO.MemoryStream();
        private string msNewNumber;
        private string msNoteNo;
        private string msPostStatus;
        private System.Data.Odbc.OdbcCommand odbcCommandCombo = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandComboVatCode = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandH = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandItemPriceQuantity = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandLoadAllCommand = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandLoadCompanyBank = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandLoadCustomer = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandLoadPaymentBank = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandLoadPaymentChannel = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommandLoadVatCode = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcDataReader odbcReaderCombo;
        private System.Windows.Forms.GroupBox panel9 => this.groupBoxMailingAddress;
        private System.Windows.Forms.Panel panelHeader;
        private bool pbShowBox;
        // The splash whose progress the Load carries on (30 to 100) and then disposes: the one the constructor
        // shows and takes to 10 before the Load runs, as FrmSalesDCNote's Load ends with its constructor's (zlt).
        private FrmSplash pnlSplash => this.splash;
        // The panel the Load brings to the front: the designer's header panel, FrmSalesDCNote's zpk.
        private System.Windows.Forms.Panel pnlTransaction => this.panelHeader;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit projectRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private string pszAccount76;
        private string pszAccount76Desc;
        private string pszAccountBankCharge;
        private string pszAccountBankDesc;
        private string pszAccountCreditHead;
        private string pszAccountCreditHeadDesc;
        private string pszAccountDebitHead;
        private string pszAccountDebitHeadDesc;
        private string pszAccountEDI;
        private string pszAccountEDIDesc;
        private System.Windows.Forms.DialogResult rDialogResult;
        private System.Data.Odbc.OdbcDataReader rdrItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repAssignedQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repDescr;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repItemCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemRef;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repModule;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repOrderDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repRONbr;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSerialCounted;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSerialExtCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSerialExtraCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSerialQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSerialUdf1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSerialUdf2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repSerialUnitCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTax;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repTaxButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repTranInvoice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repUnitCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repUnitDisc;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repUom;
        private string sNextDocNo;
        private LorveNia.LorveNiaEnum.RefreshToolbarText sRefreshButtonText;
        private string sTemporaryNo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit subJobRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private System.Windows.Forms.ToolTip tTip = new System.Windows.Forms.ToolTip();
        private System.Windows.Forms.TabControl tabControl1 => this.tabHeaderArea;
        private System.Windows.Forms.TabPage tabDetail;
        private System.Windows.Forms.TabPage tabDocument;
        private System.Windows.Forms.TabPage tabHeader;
        private System.Windows.Forms.TabControl tabHeaderArea;
        private DevExpress.XtraTab.XtraTabPage tabInvoiceDetailSerial;
        private DevExpress.XtraTab.XtraTabControl tabMain => this.invoiceItemTab;
        private System.Windows.Forms.TextBox tbxContactName = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox tbxRefNo = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox tbxRemark = new System.Windows.Forms.TextBox();
        // FrmPurchaseCanPO's rate box txtHeader8 (groupBox2, 287,304) at the same place (see cmbAccount).
        private System.Windows.Forms.TextBox textBoxExchangeRate => this.txtDiscPct;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.TextBox txtDiscPct;
        private System.Windows.Forms.TextBox txtDiscountId;
        private System.Windows.Forms.TextBox txtDocDesc;
        private System.Windows.Forms.TextBox txtInvoice;
        private System.Windows.Forms.TextBox txtInvoiceReference;
        private System.Windows.Forms.ComboBox txtNoteNo => this.cboRef;
        private System.Windows.Forms.TextBox txtPriceClassId;
        private System.Windows.Forms.TextBox txtRefNbr;
        // .Save's remark (the header's and the party row's) is .FieldEvents's tbxRemark, which TextBoxClear empties: FrmSalesDCNote's zrt
        // in the same three places (UpdateMovement .2:619, UpdateMember .2:790, ClearTotals .3:195).
        private System.Windows.Forms.TextBox txtRemark => this.tbxRemark;
        private System.Windows.Forms.TextBox txtShipAddr;
        private System.Windows.Forms.TextBox txtShipAddr3;
        private System.Windows.Forms.TextBox txtShipContact;
        private System.Windows.Forms.TextBox txtShipName;
        private System.Windows.Forms.TextBox txtShipOtherAttn;
        private System.Windows.Forms.TextBox txtShipPhone;
        private System.Windows.Forms.TextBox txtShipPhone2;
        private System.Windows.Forms.TextBox txtStockQty;
        private System.Windows.Forms.TextBox txtTaxAssembly;
        private System.Windows.Forms.TextBox txtTaxCalcLevel;
        private System.Windows.Forms.TextBox txtTaxCatId;
        private System.Windows.Forms.TextBox txtTaxOption4;
        private System.Windows.Forms.TextBox txtTotalQty;
        // The reference the save requires (63587) and passes to the party row (53548): FrmSalesDCNote's SaveRecord reads
        // its zsp there (.2:350, 376-379, 515), the designer's text box at (117, 97) beside its label zpq (96432); here the
        // box at that place beside lblInvoiceNbr (lblField5, 96432), txtInvoice.
        private System.Windows.Forms.TextBox txtVendor => this.txtInvoice;
        private System.Windows.Forms.TextBox txtVendorId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vatRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vatRepositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    }
}
