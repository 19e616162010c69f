// Fields of FrmPurchaseDCNote that the pieces use.
namespace LorveNia
{
    public partial class FrmPurchaseDCNote
    {
        /// <summary>
        /// An untyped list created with the form. It is a separate object from the combo read as
        /// cmbBankAccount, so filling one does not fill the other, and its items come back as
        /// object and need a cast.
        /// </summary>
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
        // The Load's tax, vendor and item tables (dvTaxTable, dvVendor of cboVendor, dvInventory).
        private dsCommon accDataSet => this.dsCommon1;
        /// <summary>
        /// Reads dsInventory1 on each access. dsPurchase reads the same data set, so clearing a new
        /// note's lines through dsPurchase also empties the tables seen under this name.
        /// </summary>
        private dsInventory accInventoryDataSet => this.dsInventory1;
        /// <summary>
        /// alControlLocation and iFormHeight both read initialHeight, and alControlSize and
        /// iFormWidth both read initialWidth. None of them stores a copy, so each read gives the
        /// current value of the field behind it.
        /// </summary>
        private int alControlLocation => initialHeight;
        private int alControlSize => initialWidth;
        /// <summary>
        /// Each of these lists is created empty with the form and holds untyped items. A list stays
        /// empty until code fills it, and it keeps its items for the form's life unless it is
        /// cleared.
        /// </summary>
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
        /// <summary>
        /// Reads checkboxColor on each access and has no setter, so a later change to checkboxColor
        /// shows through this name. mcBackColor reads cBackColor instead, so the two default-colour
        /// names can differ.
        /// </summary>
        private System.Drawing.Color cDefaultBackColor => checkboxColor;
        private GeneralPurpose cGenPur = new GeneralPurpose();
        // The number combo, under the names the save and field steps use.
        private System.Windows.Forms.ComboBox cboDocNo => this.cboRef;
        // The form's tab control, under the four names the pieces use.
        private System.Windows.Forms.TabControl cboMode => this.tabHeaderArea;
        /// <summary>
        /// The one combo behind both cboDocNo and txtNoteNo. A value set through either name is the
        /// value read through the other.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRef;
        /// <summary>
        /// The designer combos here also serve the Load's lists under other names: this one is
        /// cmbItem, cboShopAddress is cmbStatus, cboTaxOption1 is cmbCurrency, cboTaxOption2 is
        /// cmbAccount, cboTaxOption3 is cmbSubJob, cboTotalUnit is cmbSaleType and cboUnitDescr is
        /// cmbBankAccount.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSellingPerson;
        private System.Windows.Forms.ComboBox cboShopAddress;
        private System.Windows.Forms.ComboBox cboTaxOption1;
        private System.Windows.Forms.ComboBox cboTaxOption2;
        private System.Windows.Forms.ComboBox cboTaxOption3;
        private System.Windows.Forms.ComboBox cboTotalUnit;
        /// <summary>
        /// A combo created with the form, distinct from the designer combos aliased around it. It
        /// holds no items until code adds them.
        /// </summary>
        private System.Windows.Forms.ComboBox cboType = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cboUnitDescr;
        private System.Windows.Forms.ComboBox cboVendor;
        private System.Drawing.Color checkboxColor;
        private System.Windows.Forms.CheckBox chkCancelled;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.CheckBox chkTaxFirst = new System.Windows.Forms.CheckBox();
        private System.Windows.Forms.CheckBox chkTaxOnTotal = new System.Windows.Forms.CheckBox();
        /// <summary>
        /// These three pickers are created with the form and are separate from the designer pickers
        /// such as dtpDueDate, so a date set on one does not appear on the other. A
        /// DateTimePicker's Value starts at the date and time of its construction.
        /// </summary>
        private System.Windows.Forms.DateTimePicker cldBillDate2 = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.DateTimePicker cldDeliveryDate = new System.Windows.Forms.DateTimePicker();
        private System.Windows.Forms.DateTimePicker cldDueDate = new System.Windows.Forms.DateTimePicker();
        // The Load fills these: the currency, allocation, sub-job and item lists in groupBox2, the sale type and bank
        // account lists in groupBox4, cboDelivery's five statuses in grpDelivery, and the rate box txtHeader8.
        private System.Windows.Forms.ComboBox cmbAccount => this.cboTaxOption2;
        private System.Windows.Forms.ComboBox cmbBankAccount => this.cboUnitDescr;
        private System.Windows.Forms.ComboBox cmbCurrency => this.cboTaxOption1;
        private System.Windows.Forms.ComboBox cmbItem => this.cboSellingPerson;
        private System.Windows.Forms.TabControl cmbPrintStyle => this.tabHeaderArea;
        private System.Windows.Forms.ComboBox cmbSaleType => this.cboTotalUnit;
        private System.Windows.Forms.ComboBox cmbStatus => this.cboShopAddress;
        private System.Windows.Forms.ComboBox cmbSubJob => this.cboTaxOption3;
        // The save's commands, which showCombo gives their connection, text and parameters; the two insert
        // commands take their text from SetInsertCommand.
        private System.Data.Odbc.OdbcCommand cmdDeliveryNote { get => odbcCommand3; set => odbcCommand3 = value; }
        /// <summary>
        /// The line command is the same object as odbcCommand1. Assigning cmdDetail replaces
        /// odbcCommand1 itself, so every name for that field sees the new command.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdDetail { get => odbcCommand1; set => odbcCommand1 = value; }
        /// <summary>
        /// Starts as the command created for odbcCommandLoadCustomer, because that field is
        /// initialised with the form. Assigning cmdHeader replaces that field.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdHeader { get => odbcCommandLoadCustomer; set => odbcCommandLoadCustomer = value; }
        /// <summary>
        /// cmdItemCost is odbcCommand4 and cmdPerson is odbcCommand8. Like the other cmd names with
        /// get and set, neither holds a command of its own.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdItemCost { get => odbcCommand4; set => odbcCommand4 = value; }
        /// <summary>
        /// Reads and writes odbcCommandLoadVatCode, so item reads and that field share one command
        /// object. Parameters added for one use stay on it until they are cleared or the command is
        /// replaced.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdItemRead { get => odbcCommandLoadVatCode; set => odbcCommandLoadVatCode = value; }
        /// <summary>
        /// Shares odbcCommand6 with cmdInsertJournal. Giving one of them new text or parameters
        /// changes the other, so preparing the item update overwrites what was prepared for the
        /// journal insert, and the other way round.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdItemUpdate { get => odbcCommand6; set => odbcCommand6 = value; }
        /// <summary>
        /// A command of its own, created with the form; these fields give it no connection or text.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdLog = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdPerson { get => odbcCommand8; set => odbcCommand8 = value; }
        /// <summary>
        /// Read as colDetail7, the seventh line-grid column, which comes after colUnitDisc as
        /// colDetail6.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAssignedQty;
        /// <summary>
        /// Read as colDetail1, the first detail column, whose caption colJournal1
        /// (colSerialInventory) copies.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescr;
        // LoadLabel's detail columns are the designer's line grid (gridViewInvoiceDetail), all 15 in its
        // column order; its journal columns 1-9 are the serial grid's (gridViewSerial) columns bound to the
        // same fields as the detail columns whose captions they copy (InventoryCode, TaxCalcLevel, Total,
        // DocDesc, Counted, RONbr, RcvdQty, OrderDate, ItemRef1; the last two with the same designer
        // caption): colJournal1 takes colDetail1's, colJournal2-9 colDetail8-15's.
        private DevExpress.XtraGrid.Columns.GridColumn colDetail1 => this.colCode;
        /// <summary>
        /// The colDetail names sort as text (1, 10 to 15, then 2 to 9), but their numbers follow
        /// the line grid's column order. colDetail10 is colDocDesc, the tenth column, which comes
        /// after colTotal at 9.
        /// </summary>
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
        /// <summary>
        /// colDetail8 (colTax) begins the run whose captions colJournal2 to 9 copy: colDetail8 goes
        /// to colJournal2, colDetail9 (colTotal) to colJournal3, and so on up to colDetail15
        /// (colItemRef), which goes to colJournal9.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDetail8 => this.colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail9 => this.colTotal;
        /// <summary>
        /// colDocDesc is colDetail10 and colItemRef is colDetail15, the last line-grid column.
        /// Their captions go to colJournal4 (colSerialUom) and colJournal9 (colSerialItemRef).
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDocDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colItemRef;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal1 => this.colSerialInventory;
        /// <summary>
        /// colJournal10 to colJournal13 are new column objects created with the form. They are
        /// distinct from every designer column named in these fields.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colJournal10 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn colJournal11 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn colJournal12 = new DevExpress.XtraGrid.Columns.GridColumn();
        private DevExpress.XtraGrid.Columns.GridColumn colJournal13 = new DevExpress.XtraGrid.Columns.GridColumn();
        /// <summary>
        /// This is colSerialQty, and under the mapping it takes colDetail8's caption. Its header
        /// therefore shows the same text as colTax.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colJournal2 => this.colSerialQty;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal3 => this.colSerialUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal4 => this.colSerialUom;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal5 => this.colSerialCounted;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal6 => this.colSerialExtCost;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal7 => this.colSerialExtraCost;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal8 => this.colSerialDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colJournal9 => this.colSerialItemRef;
        // LoadLabel's list columns: colList1-8 the transaction grid's, colList9-14 the return grid's, in column order.
        private DevExpress.XtraGrid.Columns.GridColumn colList1 => this.colTranDate;
        /// <summary>
        /// colList9 (colReturnRefNo) starts the return grid's run. colList10 is therefore its
        /// second column, colReturnVendor, and colList14 its sixth, colReturnStatus.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colList10 => this.colReturnVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colList11 => this.colReturnAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colList12 => this.colReturnTax;
        private DevExpress.XtraGrid.Columns.GridColumn colList13 => this.colReturnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colList14 => this.colReturnStatus;
        /// <summary>
        /// colList2 to colList8 continue the transaction grid after colList1 (colTranDate): amount,
        /// reference, invoice, subtotal, tax, total and description, in that order.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colList2 => this.colTranAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colList3 => this.colTranReference;
        private DevExpress.XtraGrid.Columns.GridColumn colList4 => this.colTranInvoice;
        private DevExpress.XtraGrid.Columns.GridColumn colList5 => this.colTranSubtotal;
        private DevExpress.XtraGrid.Columns.GridColumn colList6 => this.colTranTax;
        private DevExpress.XtraGrid.Columns.GridColumn colList7 => this.colTranTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colList8 => this.colTranDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colList9 => this.colReturnRefNo;
        /// <summary>
        /// colModule is colDetail11, whose caption colJournal5 (colSerialCounted) copies. colRONbr
        /// is colDetail12, whose caption colJournal6 (colSerialExtCost) copies.
        /// </summary>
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
        /// <summary>
        /// The serial grid's reference, source and two user-field columns have no name among
        /// colJournal1 to 9.
        /// </summary>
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
        /// <summary>
        /// Each accessor reads its field when called, so a command placed in odbcCommand5 or
        /// odbcCommand7 is used from then on under these names.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdReadAccountBalance { get => odbcCommand5; set => odbcCommand5 = value; }
        private System.Data.Odbc.OdbcCommand cmdInsertJournal { get => odbcCommand6; set => odbcCommand6 = value; }
        private System.Data.Odbc.OdbcCommand cmdUpdateAccountBalance { get => odbcCommand7; set => odbcCommand7 = value; }
        private System.Data.Odbc.OdbcCommand cpo = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cpp = new System.Data.Odbc.OdbcCommand();
        // The list refresh's header and line commands (two dates each).
        private System.Data.Odbc.OdbcCommand cmdReportLines { get => odbcCommand9; set => odbcCommand9 = value; }
        /// <summary>
        /// The header command of the list refresh is odbcCommand10; its line command cmdReportLines
        /// is odbcCommand9.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdReportHeaders { get => odbcCommand10; set => odbcCommand10 = value; }
        private System.Data.Odbc.OdbcCommand cps = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Readers held in fields. An ODBC connection allows one open reader at a time, so a reader
        /// left open here blocks other commands on its connection until it is closed.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader odbcReader;
        private System.Data.DataRowView cpz;
        private GeneralPurpose cqa = new GeneralPurpose();
        private bool pendingEdit;
        private bool recordEdited;
        private bool cqk;
        private bool cql;
        private bool cqm;
        private bool cqp;
        /// <summary>
        /// Computed on each read from the form's BindingContext for dvDetail, so it follows grid
        /// navigation. With the third row current it returns 2, and with no rows the
        /// CurrencyManager reports -1. A view newly assigned to dvDetail gets its own manager and
        /// position.
        /// </summary>
        private int cqt => this.BindingContext[this.dvDetail].Position;
        private double noteTotal;
        private double discountTotal;
        private double taxTotal;
        private double cra;
        private double crb;
        /// <summary>
        /// Stored under mdExchangeRate. Like every double field, it starts at 0 until a rate is
        /// set.
        /// </summary>
        private double exchangeRate;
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
        // The data set .Details's steps fill from PURCHASE_2 and PURCHASEDETAIL_2.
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
        /// <summary>
        /// These three are separate from noteTotal, discountTotal and taxTotal. Writing them does
        /// not change the values read through mdAccPeriod, mTransNo or mRecNo.
        /// </summary>
        private double dTotalAmount;
        private double dTotalDiscount;
        private double dTotalTax;
        /// <summary>
        /// Reads sRefreshButtonText on each access and has no setter, so it reflects the last
        /// toolbar state stored there.
        /// </summary>
        private LorveNia.LorveNiaEnum.RefreshToolbarText defaultToolbarText => sRefreshButtonText;
        private System.Data.DataRowView drvCurrent;
        private System.Data.DataRowView drvHeader;
        // The note's lines and header under the names the field steps use.
        private System.Data.DataView dsData => this.dvDetail;
        /// <summary>
        /// Reads dvHeader, which reads dvPurchase, so all three names give the same view.
        /// </summary>
        private System.Data.DataView dsDocument => this.dvHeader;
        /// <summary>
        /// dsLookup, dsTax and dvPrint are views created with no table. Until a Table is assigned,
        /// each has a Count of 0 and shows no rows.
        /// </summary>
        private System.Data.DataView dsLookup = new System.Data.DataView();
        // The data set whose lines a new note clears before its header is added.
        private dsInventory dsPurchase => this.dsInventory1;
        private System.Data.DataView dsTax = new System.Data.DataView();
        private System.Windows.Forms.DateTimePicker dtpDate;
        // The document page's date range, which the Load sets to the 30 days ending on the working date.
        private System.Windows.Forms.DateTimePicker dtpDateFrom => this.dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpDateTo => this.dtpEndDate;
        /// <summary>
        /// The delivery date is the designer picker dtpTranAmt, which is distinct from
        /// cldDeliveryDate, created with the form.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDeliveryDate => this.dtpTranAmt;
        // The posting's document date and the header's other date.
        private System.Windows.Forms.DateTimePicker dtpDocumentDate => this.dtpPostDate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpPostDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpTranAmt;
        // The note's lines and header views.
        private System.Data.DataView dvDetail { get => this.dvPurchaseDetail; set => this.dvPurchaseDetail = value; }
        private System.Data.DataView dvGLTran;
        /// <summary>
        /// Assigning dvHeader replaces dvPurchase, so dsDocument and every later read of either
        /// name see the new view.
        /// </summary>
        private System.Data.DataView dvHeader { get => this.dvPurchase; set => this.dvPurchase = value; }
        /// <summary>
        /// The view that dvItem reads. DataView.Find searches on the Sort key and throws when Sort
        /// is empty, so this view's Sort must stay on InventoryCode for the item lookup by code.
        /// </summary>
        private System.Data.DataView dvInventory;
        private System.Data.DataView dvInventoryByDescr;
        private System.Data.DataView dvInventorySerial;
        private System.Data.DataView dvInvoiceNbrCodes;
        // The item view Save_ItemCost finds by item code (Inventory sorted on InventoryCode).
        private System.Data.DataView dvItem => this.dvInventory;
        private System.Data.DataView dvPOReport;
        private System.Data.DataView dvPrint = new System.Data.DataView();
        private System.Data.DataView dvPurchase;
        /// <summary>
        /// The backing field of dvDetail, and through it of dsData and of the binding position that
        /// cqt reads.
        /// </summary>
        private System.Data.DataView dvPurchaseDetail;
        private System.Data.DataView dvPurchaseReturn;
        private System.Data.DataView dvSalesTax;
        private System.Data.DataView dvTaxTable;
        private System.Data.DataView dvTotalUnitCodes;
        private System.Data.DataView dvVendor;
        private System.Data.DataView dvVendorList;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        /// <summary>
        /// cGenPur, cqa, formHelper and mGeneral are four separate GeneralPurpose objects, each
        /// created with the form.
        /// </summary>
        private GeneralPurpose formHelper = new GeneralPurpose();
        // The lines grid, the second line page's grid and the list grid.
        private DevExpress.XtraGrid.GridControl grdDetail => this.grdInvoiceDetail;
        private DevExpress.XtraGrid.GridControl grdInvoiceDetail;
        private DevExpress.XtraGrid.GridControl grdInvoiceDetailSerial;
        /// <summary>
        /// The list grid is grdTransaction. Its view gridViewTransaction is read as
        /// gridViewDocument.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdList => this.grdTransaction;
        private DevExpress.XtraGrid.GridControl grdTransaction;
        /// <summary>
        /// grdDetail and gridControlDetail both give grdInvoiceDetail. gridControlSummary gives the
        /// serial grid grdInvoiceDetailSerial.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlDetail => this.grdInvoiceDetail;
        private DevExpress.XtraGrid.GridControl gridControlSummary => this.grdInvoiceDetailSerial;
        /// <summary>
        /// gridView8, gridView9 and gridViewTrans are view objects created with the form, distinct
        /// from the designer views named in these fields.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
        // The views the layout step saves and restores: the list grid's main and level views, the lines view and
        // the second page's view.
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewData => this.gridViewReturnDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail => this.gridViewInvoiceDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDocument => this.gridViewTransaction;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoiceDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewReturnDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSerial;
        /// <summary>
        /// This is gridViewSerial under the summary name. Its columns are the colSerial fields that
        /// colJournal1 to 9 name.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSummary => this.gridViewSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTrans = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTransaction;
        private System.Windows.Forms.GroupBox groupBoxMailingAddress;
        /// <summary>
        /// The same view as gridViewDetail, because both read gridViewInvoiceDetail. Settings made
        /// through one show through the other.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail => this.gridViewInvoiceDetail;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private int iFormHeight => initialHeight;
        private int iFormWidth => initialWidth;
        private int iNewRowIndex;
        private DevExpress.XtraTab.XtraTabControl invoiceItemTab;
        private bool isSaveLastNumberCalled;
        /// <summary>
        /// Check boxes under label-style names: labelControlBalance is chkTax1, and
        /// lblAddNewCusomer is chkTaxOnTotal, the check box created with the form.
        /// </summary>
        private System.Windows.Forms.CheckBox labelControlBalance => this.chkTax1;
        private System.Windows.Forms.CheckBox lblAddNewCusomer => this.chkTaxOnTotal;
        private System.Windows.Forms.Label lblAddressId;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblDescription;
        // The total strip: the value labels under the captions Tax, Discount, Subtotal and Total.
        private System.Windows.Forms.Label lblDiscountAmount => this.lblDiscountValue;
        private System.Windows.Forms.Label lblDiscountCaption;
        private System.Windows.Forms.Label lblDiscountCategory;
        private System.Windows.Forms.Label lblDiscountValue;
        private System.Windows.Forms.Label lblDocDesc;
        private System.Windows.Forms.Label lblEndDate;
        // LoadLabel's labels beside the number combo, the list range's pickers, the due date and the document date.
        private System.Windows.Forms.Label lblField1 => this.lblReferenceNo;
        // LoadLabel's labels of the header, the other group, the remark, the delivery group and the totals.
        private System.Windows.Forms.Label lblField10 => this.lblTaxCategory;
        /// <summary>
        /// lblField11 to lblField16 continue after lblTaxCategory: the tax assembly label, the
        /// fourth tax option, the invoice reference, then tax options one to three, in that order.
        /// </summary>
        private System.Windows.Forms.Label lblField11 => this.lblTaxAssembly;
        private System.Windows.Forms.Label lblField12 => this.lblTaxOption4;
        private System.Windows.Forms.Label lblField13 => this.lblInvoiceReference;
        private System.Windows.Forms.Label lblField14 => this.lblTaxOption1;
        private System.Windows.Forms.Label lblField15 => this.lblTaxOption2;
        private System.Windows.Forms.Label lblField16 => this.lblTaxOption3;
        private System.Windows.Forms.Label lblField17 => this.lblStockUnit;
        private System.Windows.Forms.Label lblField18 => this.lblSumOfUnits;
        private System.Windows.Forms.Label lblField19 => this.lblTranCount;
        /// <summary>
        /// lblField2, lblField3 and lblField27 are labels created with the form. Every other
        /// lblField name reads a designer control.
        /// </summary>
        private System.Windows.Forms.Label lblField2 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label lblField20 => this.lblTranAmt;
        private System.Windows.Forms.Label lblField21 => this.lblDocDesc;
        private System.Windows.Forms.Label lblField22 => this.lblSellingPerson;
        private System.Windows.Forms.Label lblField23 => this.lblAddressId;
        /// <summary>
        /// lblField24 and lblField25 are the start and end date labels, the pair beside the pickers
        /// read as dtpDateFrom and dtpDateTo.
        /// </summary>
        private System.Windows.Forms.Label lblField24 => this.lblStartDate;
        private System.Windows.Forms.Label lblField25 => this.lblEndDate;
        private System.Windows.Forms.Label lblField26 => this.lblState;
        private System.Windows.Forms.Label lblField27 = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label lblField28 => this.lblPostDate;
        // The three tab pages, which LoadLabel captions.
        private System.Windows.Forms.TabPage lblField29 => this.tabHeader;
        private System.Windows.Forms.Label lblField3 = new System.Windows.Forms.Label();
        private System.Windows.Forms.TabPage lblField30 => this.tabDetail;
        private System.Windows.Forms.TabPage lblField31 => this.tabDocument;
        /// <summary>
        /// lblField32 and lblField33 are the Edit and New menu items, not labels.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem lblField32 => this.menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem lblField33 => this.menuItemNew;
        // LoadLabel's fourth to sixth labels: lblVendor beside cboVendor, lblInvoiceNbr and lblRefNbr.
        private System.Windows.Forms.Label lblField4 => this.lblVendor;
        private System.Windows.Forms.Label lblField5 => this.lblInvoiceNbr;
        private System.Windows.Forms.Label lblField6 => this.lblRefNbr;
        /// <summary>
        /// lblField7 to lblField9 are the price class, discount category and tax class labels,
        /// continuing from lblRefNbr at lblField6.
        /// </summary>
        private System.Windows.Forms.Label lblField7 => this.lblPriceClassId;
        private System.Windows.Forms.Label lblField8 => this.lblDiscountCategory;
        private System.Windows.Forms.Label lblField9 => this.lblTaxClass;
        private System.Windows.Forms.Label lblInvoiceNbr;
        private System.Windows.Forms.Label lblInvoiceReference;
        /// <summary>
        /// The totals' value labels: lblNetAmount is the Total value, lblSubTotal the Subtotal
        /// value and lblTaxAmount the Tax value; lblDiscountAmount is the Discount value.
        /// </summary>
        private System.Windows.Forms.Label lblNetAmount => this.lblTotalValue;
        /// <summary>
        /// The caption labels under other names: lblOther is the Subtotal caption, lblPreparing the
        /// Discount caption, lblPrinting the Tax caption and lblTAX the Total caption.
        /// </summary>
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
        /// <summary>
        /// lblTitle and lblField31 both give the tabDocument page, so a caption set through one is
        /// the caption read through the other.
        /// </summary>
        private System.Windows.Forms.TabPage lblTitle => this.tabDocument;
        private System.Windows.Forms.Label lblTotalCaption;
        private System.Windows.Forms.Label lblTotalValue;
        private System.Windows.Forms.Label lblTranAmt;
        private System.Windows.Forms.Label lblTranCount;
        private System.Windows.Forms.Label lblTranDate;
        private System.Windows.Forms.Label lblVendor;
        /// <summary>
        /// These five lookup editors (location, project, sub-job and the two VAT editors) are
        /// created with the form. Their DisplayMember and ValueMember are not set in these fields.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit locationRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private GeneralPurpose mGeneral = new GeneralPurpose();
        // The discount and tax totals under the names the save uses: the save writes both to the header and the tax to
        // the party row.
        private double mRecNo { get => taxTotal; set => taxTotal = value; }
        /// <summary>
        /// mTransNo reads and writes discountTotal, the discount total. mRecNo, above it, reads and
        /// writes taxTotal, the tax total.
        /// </summary>
        private double mTransNo { get => discountTotal; set => discountTotal = value; }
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
        // The note total and exchange rate under the names the save uses. The save refuses a zero total, writes it to
        // the header and the party row, keeps it (mdLastAccPeriod), passes it to the vendor's balance (Update_Vendor)
        // and keeps the rate non-zero.
        private double mdAccPeriod { get => noteTotal; set => noteTotal = value; }
        private double mdExchangeRate { get => exchangeRate; set => exchangeRate = value; }
        private double mdLastAccPeriod;
        /// <summary>
        /// mdrResult and rDialogResult are two separate dialog-result fields. Each starts at
        /// DialogResult.None, and neither updates the other.
        /// </summary>
        private System.Windows.Forms.DialogResult mdrResult;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem menuItemNew;
        private int miLastPosition;
        private int miNewPosition;
        private int miPeriodCheck;
        /// <summary>
        /// Layout buffers created with the form. After a layout is written, the stream's Position
        /// sits at its end, so Position must be set back to 0 before the layout is read back. A
        /// second write without clearing writes from the current position.
        /// </summary>
        private System.IO.MemoryStream msDataLayout = new System.IO.MemoryStream();
        /// <summary>
        /// Reads pszAccountEDI on each access, so the default account is whatever that field holds;
        /// it is null until assigned.
        /// </summary>
        private string msDefaultAccount => pszAccountEDI;
        private string msDetailKey;
        private System.IO.MemoryStream msDocumentLayout = new System.IO.MemoryStream();
        private string msNewNumber;
        private string msNoteNo;
        private string msPostStatus;
        /// <summary>
        /// Commands created with the form; these fields give them no connection or text. cmdHeader
        /// starts as odbcCommandLoadCustomer and cmdItemRead as odbcCommandLoadVatCode.
        /// </summary>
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
        /// <summary>
        /// The mailing-address group box, read as panel9. It is a GroupBox, not a Panel.
        /// </summary>
        private System.Windows.Forms.GroupBox panel9 => this.groupBoxMailingAddress;
        private System.Windows.Forms.Panel panelHeader;
        private bool pbShowBox;
        // The splash whose progress the Load carries on (30 to 100) and then disposes: the one the constructor
        // shows and takes to 10 before the Load runs.
        private FrmSplash pnlSplash => this.splash;
        // The panel the Load brings to the front: the header panel.
        private System.Windows.Forms.Panel pnlTransaction => this.panelHeader;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit projectRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        /// <summary>
        /// Most account codes pair with a description field of the same stem (pszAccount76 with
        /// pszAccount76Desc); the bank charge account's description is pszAccountBankDesc. All are
        /// null until assigned.
        /// </summary>
        private string pszAccount76;
        private string pszAccount76Desc;
        private string pszAccountBankCharge;
        private string pszAccountBankDesc;
        private string pszAccountCreditHead;
        private string pszAccountCreditHeadDesc;
        private string pszAccountDebitHead;
        private string pszAccountDebitHeadDesc;
        /// <summary>
        /// Read as msDefaultAccount.
        /// </summary>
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
        /// <summary>
        /// Starts at the enum's zero value until assigned; defaultToolbarText reads it.
        /// </summary>
        private LorveNia.LorveNiaEnum.RefreshToolbarText sRefreshButtonText;
        private string sTemporaryNo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit subJobRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private System.Windows.Forms.ToolTip tTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// tabControl1, cboMode and cmbPrintStyle all give tabHeaderArea, the designer TabControl,
        /// so none of them is a combo.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1 => this.tabHeaderArea;
        /// <summary>
        /// The three pages are read as lblField29 (tabHeader), lblField30 (tabDetail) and
        /// lblField31 (tabDocument); tabDocument is also read as lblTitle.
        /// </summary>
        private System.Windows.Forms.TabPage tabDetail;
        private System.Windows.Forms.TabPage tabDocument;
        private System.Windows.Forms.TabPage tabHeader;
        private System.Windows.Forms.TabControl tabHeaderArea;
        private DevExpress.XtraTab.XtraTabPage tabInvoiceDetailSerial;
        /// <summary>
        /// tabMain is the designer XtraTabControl invoiceItemTab.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabMain => this.invoiceItemTab;
        private System.Windows.Forms.TextBox tbxContactName = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox tbxRefNo = new System.Windows.Forms.TextBox();
        /// <summary>
        /// The remark box is this TextBox created with the form, which txtRemark reads; it is not a
        /// designer field.
        /// </summary>
        private System.Windows.Forms.TextBox tbxRemark = new System.Windows.Forms.TextBox();
        // The rate box.
        private System.Windows.Forms.TextBox textBoxExchangeRate => this.txtDiscPct;
        private System.Windows.Forms.TextBox txtDesc;
        /// <summary>
        /// The rate box, read as textBoxExchangeRate.
        /// </summary>
        private System.Windows.Forms.TextBox txtDiscPct;
        private System.Windows.Forms.TextBox txtDiscountId;
        private System.Windows.Forms.TextBox txtDocDesc;
        /// <summary>
        /// Read as txtVendor, the reference box the save requires. txtVendorId is a different box.
        /// </summary>
        private System.Windows.Forms.TextBox txtInvoice;
        private System.Windows.Forms.TextBox txtInvoiceReference;
        /// <summary>
        /// A combo despite its prefix: it is cboRef, the same control as cboDocNo.
        /// </summary>
        private System.Windows.Forms.ComboBox txtNoteNo => this.cboRef;
        private System.Windows.Forms.TextBox txtPriceClassId;
        private System.Windows.Forms.TextBox txtRefNbr;
        // The remark box: the save writes it to the header and the party row, TextBoxClear empties it.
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
        // The reference box the save requires and passes to the party row.
        private System.Windows.Forms.TextBox txtVendor => this.txtInvoice;
        private System.Windows.Forms.TextBox txtVendorId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vatRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vatRepositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    }
}
