using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	// Fields of FrmSalesDemoCS that the designer creates or the code uses, and word-named aliases of
	// some of them for the load (FrmSalesDemoCS.cs) and the stock posting (FrmSalesDemoCS.Stock.cs).
	public partial class FrmSalesDemoCS
	{
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac, pqx, pqz, prb, prd, prg, pri, pro, prq, prt;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit prz, psb, psh, psj, psl, psp, pub;
		private ArrayList accountList = new ArrayList(), batchList = new ArrayList(), customerList = new ArrayList(), departmentList = new ArrayList(), departmentList1 = new ArrayList(), departmentList2 = new ArrayList(), departmentList3 = new ArrayList(), departmentList4 = new ArrayList();
		private ArrayList discountList = new ArrayList(), locationList = new ArrayList(), plo = new ArrayList(), plp = new ArrayList(), plr = new ArrayList(), plx = new ArrayList(), plz = new ArrayList();
		private ArrayList pmc = new ArrayList(), pmd = new ArrayList(), pme = new ArrayList(), pmf = new ArrayList(), pmg = new ArrayList(), pmi = new ArrayList(), pmo = new ArrayList(), pmp = new ArrayList(), priceLevelList = new ArrayList();
		private ArrayList symbolListCopy = new ArrayList(), territoryList = new ArrayList(), unitList = new ArrayList();
		private string alertQtySetting, controlAllocation, controlAmount1, controlAmountType, controlCloseDate, controlCustomer, controlTerritory, controlTransID, pkw;
		private string pkx, pky, pld, ple, plf, plh, pli, plj, plk, pll;
		private string plm, pvn;
		private Button ppi, btnQry, psy, pta, pug, put;
		private ComboBox cbCurrency0;
		private ComboBox cbDate, cbType, cbSpace, pot, cbCurrency2, cbCurrency1, cbPCIndex, cmbSearchItemNo, cmbSearchSymbol, pth;
		private ComboBox cbPayType;
		private CheckBox checkBox1, pos, ptb, ptd;
		private Color pit, piu;
		// The screen's commands.
		private OdbcCommand pgn = new OdbcCommand(), pgo = new OdbcCommand(), pgq = new OdbcCommand(), pgr = new OdbcCommand(), pgs = new OdbcCommand(), pgt = new OdbcCommand(), pgu = new OdbcCommand(), pgv = new OdbcCommand(), pgw = new OdbcCommand();
		private OdbcCommand pgy = new OdbcCommand(), pgz = new OdbcCommand(), pha = new OdbcCommand(), phb = new OdbcCommand(), phd = new OdbcCommand(), phe = new OdbcCommand(), phf = new OdbcCommand(), phg = new OdbcCommand(), phh = new OdbcCommand(), phi = new OdbcCommand();
		private OdbcCommand phj = new OdbcCommand(), phl = new OdbcCommand(), phn = new OdbcCommand(), pho = new OdbcCommand(), php = new OdbcCommand(), phr = new OdbcCommand(), phs = new OdbcCommand(), pht = new OdbcCommand(), phu = new OdbcCommand(), phv = new OdbcCommand();
		private OdbcCommand phx = new OdbcCommand(), phy = new OdbcCommand(), phz = new OdbcCommand(), pia = new OdbcCommand(), pib = new OdbcCommand(), pic = new OdbcCommand(), pid = new OdbcCommand(), pie = new OdbcCommand(), pif = new OdbcCommand(), pii = new OdbcCommand();
		private OdbcCommand pij = new OdbcCommand(), pik = new OdbcCommand(), pil = new OdbcCommand(), pim = new OdbcCommand(), pin = new OdbcCommand(), pio = new OdbcCommand(), pip = new OdbcCommand();
		private dsCommon pmv;
		private OdbcDataReader piq;
		private DateTimePicker ptc, ptk;
		private GeneralPurpose piz = new GeneralPurpose();
		private GridCheckMarksSR pja;
		private GroupBox groupBox2, groupBox4, pnh;
		private HelpProvider pmq;
		private dsInventory pnf;
		private bool pjb, pjc, pjd, pje, pjf, pjg;
		private bool pjh, pji, pjj, pjk, pjl, pjm, pjn, pjo, pjp, pjq;
		private bool pjr, pjs, pjt = true, pju, pjv, pkt, pvk, pvq;
		private Label pmw, pmx, pmy;
		private Label pmz, pod, poe, pof, pog, poh, poi, poj, pok, pol;
		private Label pom, pon, poo, pop, poq, por, pox, ppd, pte, ptf;
		private Label ptg, ptj, ptn, puc;
		// The save's checks set and clear its errors.
		private ErrorProvider pgk = new ErrorProvider();
		private DevExpress.XtraReports.UI.XtraReport pgm;
		private LorveNiaEnum.RefreshToolbarText pis;
		private DataView piv, pna, pnb, pnc, pnd, pne, png, pou, pov, ppb;
		private DataView ppe, ppg, ppj, ppk, ppl, ppn, ppo, pqn, ptr, puw;
		private DataRowView piw;
		private Popup piy;
		private int pjw, pjx, pjy, pjz, pka, pkb, pke, pkf;
		// The positions of the current line (piv) and serial (pou) rows.
		private int pkc { get { return this.BindingContext[piv].Position; } }
		private int pkd { get { return this.BindingContext[pou].Position; } }
		private int pvo;
		private double pkp, pks, pku, taxRate;
		private double pkg, pkh, pki, pkj, pkk, pkl, pkm, pkn, pko;
		// The tax rate of the deduction step (CalculateTotals, CalculatePrintTotals): FrmMain.pdTaxRate.
		private double pkq { get { return taxRate; } set { taxRate = value; } }
		// Set once the load has shown the document; the header list's position change (pxf) and UpdateRow wait for it.
		private bool isInitialized { get { return pjj; } set { pjj = value; } }
		// Set when the customer screen is asked for; the activation then reloads the customers.
		private bool pendingRefresh { get { return pjs; } set { pjs = value; } }
		// Set when the window was maximized; the activation then resizes once.
		private bool needsResize { get { return pvq; } set { pvq = value; } }
		private double pkr, pvp;
		private object pkv;
		private DialogResult pln;
		private TabControl pmr;
		private TabPage pms, pmt, ppa;
		private AccPanel pmu, ppf, pph;
		private TextBox textCurrency, textTax1, textTax, pnl, textTaxPrice, pnn, pno, textCashID, textCashBuyer, textCashPayer;
		private TextBox textCashReceiver, textCashMemo, textCashStock, textCashTaker, textTaxNumber, textTaxSum, textPayNote, poy, textItemNo, textGM;
		private TextBox textGrossWeight, textPrice, textParentNo, textBalance, textUpLink;
		private dsInventoryR ppm;
		private DevExpress.XtraEditors.SplitContainerControl ppp, splitContainerControl2, splitContainerControl3;
		private DevExpress.XtraGrid.GridControl ppt, gridControlDetail, prv, gridControlCombo, gridControlSerial;
		private DevExpress.XtraGrid.Views.Grid.GridView ppu, ppy, pqu, prw, gridViewCombo, gridViewSerial;
		private DevExpress.XtraGrid.Columns.GridColumn ppv, ppw, ppx, ppz, pqa, pqb, pqc, pqd, pqe, pqf;
		private DevExpress.XtraGrid.Columns.GridColumn pqg, pqh, pqj, pql, colSymbol, pqw, pqy, pra, prc, pre;
		private DevExpress.XtraGrid.Columns.GridColumn colCost, colCostTotal, colDelivery, colItemApply, prn, prp, colMemo, colSymbo1l, pry, colCost1;
		private DevExpress.XtraGrid.Columns.GridColumn colDelivery1, colItemApply1, colReceipt1, colCostTotal1, psk, colQuantityBac, colMemo1, colLocationID, colWarehouseID, colRef;
		private DevExpress.XtraGrid.Columns.GridColumn colPurchase2, colSerial, colSerial1, colPurchase, colSymbolCombo, colNonCombo, colItemNoCombo, colPriceCombo, colWarehouseIDSerial, colLocationIDSerial;
		private DevExpress.XtraGrid.Columns.GridColumn colOrderSerial, colCheck, colCostSerial, colDeliverySerial, gridColumnIndex, gridColumnIndex2, pve, pvf, pvg, pvh;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit pqi, pqk, pqm, prm, psf, psr, pst, psw, ptq, ptv;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ptx, ptz, pul, pun;
		private DevExpress.XtraTab.XtraTabControl pqs;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit prk, psd;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit prr, psn;
		private DevExpress.XtraTab.XtraTabPage pru, xtraTabPage1;
		private bk psx;
		private ListBox psz;
		private ContextMenuStrip pue, puy;
		private System.ComponentModel.Container puf;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit puq;
		private ToolStripMenuItem pux, puz, pva, pvj;
		private RepositoryItemCustomGridLookUpEdit pvb;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit pvc;
		private CustomGridView pvd;
		private PictureBox picChai;
		// The grids' default layouts, kept by SaveRestoreLayout and read back by RestoreDefaultLayoutClick.
		private System.IO.MemoryStream pvl = new System.IO.MemoryStream(), pvm = new System.IO.MemoryStream();
		private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo pvr;
		private FrmSplash splash;
		private ToolTip toolTip = new ToolTip();

		private ArrayList priceLevelList1 = new ArrayList(), priceLevelList2 = new ArrayList();

		// FrmSalesDemoCS.Stock.cs (stock posting by name).
		private CheckBox ckSales;
		private OdbcCommand createOdbcCmd, createOdbcCmd2, createOdbcCmd4, itemOdbcCmd, stockBalanceOdbcCmd, stockMovOdbcCmd;
		private double dblDiscountAmount, dblNet, dblTax, dblTaxIncDiscount, dblTaxIncSales, dblTaxIncTax, dblTotalAmount, pdblTaxAmount;
		private double pdblTaxableAmount;
		// UpdateStock's gate: the save's success flag (pji).
		private bool pblAlwas { get { return pji; } set { pji = value; } }
		private string pszAllocated, pszAmountBalance, pszAverageCost, pszBalanceQuantity, pszCost, pszCostMethod, pszCreateCmd16, pszCreateCmd5;
		private string pszCreateCmd6, pszCreateCmd7, pszDeliveredQuantity, pszDiscount, pszDiscountAmount, pszDiscountRate, pszInitialFIFO, pszItemAmount;
		private string pszItemCostAmount, pszItemQty, pszLocationInitialFIFO, pszOrderQuantity, pszParaAutoNo, pszParaBalance, pszParaBatchCode, pszParaEmployeeCode;
		private string pszParaItemCode, pszParaLocationCode, pszParaPriceQty, pszParaSrNo, pszParaTrnDescp, pszPrice, pszQtyBalance, pszQuantity;
		private string pszStandardCost, pszSubAmount, pszTaxAmount, pszTaxIncDiscount, pszTaxIncSales, pszTaxRate, pszTotalDelivered, pszTotalTaxIncDiscount;
		private string pszTotalTaxIncSales, pszTransferOut, pszUnitCost;

		/// <summary>The price level popup; priceLevelPopup is the same object.</summary>
		private PopupDataGridUM pix = new PopupDataGridUM();
		private PopupDataGridUM priceLevelPopup { get { return pix; } }

		// Word names for the designer's objects, used by the load and LoadLabel (FrmSalesDemoCS.cs).
		/// <summary>The screen's one GeneralPurpose (piz), which qal and the load both use.</summary>
		private GeneralPurpose generalPurpose { get { return piz; } }
		/// <summary>The designer's only dsCommon and dsInventory.</summary>
		private dsCommon commonData { get { return pmv; } }
		private dsInventory inventoryData { get { return pnf; } }
		/// <summary>
		/// The error list's check marks: check editor puq on column colCheck of gridViewSerial, whose
		/// rows are pou; .Serials clears and sets the marks.
		/// </summary>
		private GridCheckMarksSR gridCheckMarks { get { return pja; } set { pja = value; } }
		private GridView gridViewErrors { get { return gridViewSerial; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryErrorCheck { get { return puq; } }
		private GridColumn colErrorCheck { get { return colCheck; } }
		private DataView gridControlErrors { get { return pou; } }
		/// <summary>The four column-head labels over the item entry, which the load colours as buttons.</summary>
		private Label lblCustomerHeader { get { return pmw; } }
		private Label lblCreditHeader { get { return pmx; } }
		private Label lblContactHeader { get { return pmy; } }
		private Label lblStatusHeader { get { return pmz; } }
		/// <summary>The third group box of the payment page, beside groupBox2 and groupBox4.</summary>
		private GroupBox grpExchangeRate { get { return pnh; } }
		/// <summary>The screen's report (pgm, which .Print and .Lookups create too).</summary>
		private DevExpress.XtraReports.UI.XtraReport report { get { return pgm; } set { pgm = value; } }
		/// <summary>The designer's only HelpProvider, TabControl and XtraTabControl; the screen's one reader.</summary>
		private HelpProvider helpProvider { get { return pmq; } }
		private TabControl tabMain { get { return pmr; } }
		private DevExpress.XtraTab.XtraTabControl tabDetails { get { return pqs; } }
		private OdbcDataReader dataReader { get { return piq; } set { piq = value; } }
		/// <summary>LoadLabel's ControlsSizeSave(this, width, height): the form's design width and height pjz, pjy.</summary>
		private int savedSizes { get { return pjz; } }
		private int savedLocations { get { return pjy; } }
		/// <summary>
		/// The report list: .Lookups fills plo by SetComboBoxRep(plm, plo) and binds pot to it, .Toolbar deletes a
		/// report from plo, its copy plp and pot, as the load fills periodList by its field name, copies
		/// it and binds cboPeriod.
		/// </summary>
		private ArrayList periodList { get { return plo; } set { plo = value; } }
		private ArrayList periodListCopy { get { return plp; } set { plp = value; } }
		private string periodField { get { return plm; } set { plm = value; } }
		private ComboBox cboPeriod { get { return pot; } }
		/// <summary>The document list: the number box pth is bound to pnb (dsInventory.Sales) by "No".</summary>
		private DataView salesList { get { return pnb; } }
		private ComboBox cboInvoiceNo { get { return pth; } }
		/// <summary>The document's two dates, which .Toolbar sets to the working date when there is no document.</summary>
		private DateTimePicker dtpInvoiceDate { get { return ptc; } }
		private DateTimePicker dtpCurrentDate { get { return ptk; } }
		/// <summary>The designer's only lookup editor (psx, a bk), which the load enables when there is no document.</summary>
		private DevExpress.XtraEditors.LookUpEdit accountSelector { get { return psx; } }
		/// <summary>The designer's only volume-discount view (ppo, on dsCommon.InventoryVolDis), which the load sorts.</summary>
		private DataView volumeDiscountView { get { return ppo; } }
		/// <summary>The toolbar state passed to RefreshToolbar (pis).</summary>
		private LorveNiaEnum.RefreshToolbarText toolbarState { get { return pis; } set { pis = value; } }
		/// <summary>The read command: LoadRecurring reads through pgn on the connection that the load gives it.</summary>
		private OdbcCommand command { get { return pgn; } }
		/// <summary>
		/// The grids' views: the item lookup pvb and its view pvd; the order lines' view pqu and the
		/// shipment's view prw on the two pages of tabDetails; the inventory grid's views ppy and ppu;
		/// and gridControlCombo's view.
		/// </summary>
		private RepositoryItemCustomGridLookUpEdit gridControlSales { get { return pvb; } }
		private GridView gridViewSales { get { return pvd; } }
		private GridView gridViewOrderItems { get { return pqu; } }
		private GridView gridViewShipmentItems { get { return prw; } }
		private DevExpress.XtraTab.XtraTabPage tabPageShipment { get { return pru; } }
		private GridView gridViewInventory { get { return ppy; } }
		private GridView gridViewDelivery { get { return ppu; } }
		private GridView gridViewVolumeDiscount { get { return gridViewCombo; } }
		/// <summary>The item lookup view's columns, in order; the load shows the picture column pvh when pictures are on.</summary>
		private GridColumn colVolDisNo { get { return pve; } }
		private GridColumn colVolDisItemCode { get { return pvf; } }
		private GridColumn colVolDisNumber { get { return pvg; } }
		private GridColumn colVolDisPrice { get { return pvh; } }
		/// <summary>The order lines' price column (pra, "Price"), not editable without the price right.</summary>
		private GridColumn colOrderPrice { get { return pra; } }
		/// <summary>
		/// The form's and checkBox1's colours, which .Toolbar and .FieldEvents put back, and the flag
		/// that qal waits for until the load has ended.
		/// </summary>
		private Color formBackColor { get { return pit; } set { pit = value; } }
		private Color checkBoxBackColor { get { return piu; } set { piu = value; } }
		private bool isLoading { get { return pjt; } set { pjt = value; } }
		/// <summary>The first page's panel, which the load brings to the front.</summary>
		private AccPanel pnlMain { get { return pmu; } }
		/// <summary>
		/// The description lists that .Print reads (FrmMain.GetDescription) when it builds the report
		/// rows: the allocation list, the symbol list, the two variant-attribute lists, the carrier
		/// list, the shipping method (currency) list and the last unit list; the load fills them.
		/// </summary>
		private ArrayList allocationList { get { return plr; } set { plr = value; } }
		private ArrayList symbolList { get { return plx; } }
		private ArrayList serialNumberList { get { return pmo; } }
		private ArrayList employeeList { get { return pmp; } }
		private ArrayList carrierList { get { return pmc; } }
		private ArrayList shippingMethodList { get { return pmi; } }
		private ArrayList priceLevelList3 { get { return pmg; } }
		private ComboBox cboPaymentMethod { get { return cbPCIndex; } }
		/// <summary>The combos the load binds; the update right disables cboDiscount and cboAccount.</summary>
		private ComboBox cboSymbol { get { return cbDate; } }
		private ComboBox cboCarrier { get { return cbType; } }
		private ComboBox cboPriceLevel { get { return cbCurrency1; } }
		private ComboBox cboShippingMethod { get { return cbCurrency2; } }
		private ComboBox repositoryAllocation { get { return cbPayType; } }
		private ComboBox cboDiscount { get { return cbCurrency0; } }
		private ComboBox cboAccount { get { return cbSpace; } }
		/// <summary>
		/// The box the currency right opens (read-only in the designer) and the five boxes the
		/// discount right closes.
		/// </summary>
		private TextBox txtExchangeRate { get { return poy; } }
		private TextBox txtDiscount1 { get { return textTax1; } }
		private TextBox txtDiscount2 { get { return textTax; } }
		private TextBox txtDiscount3 { get { return pnl; } }
		private TextBox txtDiscount4 { get { return textTaxPrice; } }
		private TextBox txtDiscount5 { get { return pnn; } }
		/// <summary>The small button whose click (cboLocation_SelectedIndexChanged) shows and hides psz and textParentNo.</summary>
		private Button btnSelectCustomer { get { return pta; } }
		/// <summary>The check boxes LoadLabel captions after checkBox1 (lblCurrency is a check box too).</summary>
		private CheckBox chkLocation { get { return ptd; } }
		private CheckBox chkCustomer { get { return ptb; } }
		private CheckBox lblCurrency { get { return pos; } }
		/// <summary>The header labels LoadLabel captions first; lblSystemDate is the label beside dtpCurrentDate.</summary>
		private Label lblAttach { get { return ptg; } }
		private Label lblAutoPrint { get { return ptf; } }
		private Label lblAddressInfo { get { return pte; } }
		private Label lblSystemDate { get { return ptj; } }
		/// <summary>The payment page's labels: ten in groupBox2, four in groupBox4, and the remark label por.</summary>
		private Label lblAttention { get { return pod; } }
		private Label lblAddress { get { return poe; } }
		private Label lblCity { get { return pof; } }
		private Label lblState { get { return pog; } }
		private Label lblCountry { get { return poh; } }
		private Label lblZipCode { get { return poi; } }
		private Label lblPhone { get { return poj; } }
		private Label lblFax { get { return pok; } }
		private Label lblEmail { get { return pol; } }
		private Label lblTaxID { get { return pom; } }
		private Label lblCustomer { get { return pon; } }
		private Label lblCustomerReference { get { return poo; } }
		private Label lblReference { get { return pop; } }
		private Label lblSales { get { return poq; } }
		private Label lblPrice { get { return por; } }
		/// <summary>The button LoadLabel captions after the inventory page's columns, on pph, the panel of gridControlCombo.</summary>
		private Button lblPurchaseCost { get { return ppi; } }
		/// <summary>
		/// The inventory page's columns (views ppy and ppu of grid ppt) that LoadLabel captions, and
		/// the lookups the load fills; the cost right hides colTotalCost and colQuantityRemain.
		/// </summary>
		private GridColumn colItemNo { get { return ppz; } }
		private GridColumn colItemCode { get { return pqa; } }
		private GridColumn colItemDescription { get { return pqb; } }
		private GridColumn colQuantity { get { return pqh; } }
		private GridColumn colPrice { get { return pqj; } }
		private GridColumn colSalesCurrency { get { return pql; } }
		private GridColumn colLocationRemain { get { return ppv; } }
		private GridColumn colSalesCurrency2 { get { return ppw; } }
		private GridColumn colTaxExempt { get { return ppx; } }
		private GridColumn colPurchaseCost { get { return pqc; } }
		private GridColumn colUnit { get { return pqd; } }
		private GridColumn colTotalCost { get { return pqe; } }
		private GridColumn colQuantityRemain { get { return pqf; } }
		private GridColumn colLocation { get { return pqg; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryBatch { get { return pqi; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryUnit { get { return pqk; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLocation { get { return pqm; } }
		/// <summary>The four columns of gridViewCombo that LoadLabel captions next, and the lookups of the first three.</summary>
		private GridColumn colDeliveryItemCode { get { return colSymbolCombo; } }
		private GridColumn colDeliveryNo { get { return colNonCombo; } }
		private GridColumn colDeliveryDate { get { return colItemNoCombo; } }
		private GridColumn colDeliveryQuantity { get { return colPriceCombo; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositorySerialNumber { get { return ptv; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryEmployee { get { return ptx; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryDepartment2 { get { return ptz; } }
		/// <summary>The serial view gridViewSerial's columns other than the check column.</summary>
		private GridColumn colBalance { get { return colWarehouseIDSerial; } }
		private GridColumn colBalanceDate { get { return colLocationIDSerial; } }
		private GridColumn colBalanceDeliveryNo { get { return colOrderSerial; } }
		private GridColumn colBalanceCustomer { get { return colCostSerial; } }
		private GridColumn colBalanceReference { get { return colDeliverySerial; } }
		/// <summary>The first column's lookup of the serial view gridViewSerial, whose font the load sets.</summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryPopup { get { return pul; } }
		/// <summary>The order lines' columns (view pqu) that LoadLabel captions; the discount right closes prc.</summary>
		private GridColumn colOrderNo { get { return colSymbol; } }
		private GridColumn colOrderItemCode { get { return pqw; } }
		private GridColumn colOrderUnit { get { return pqy; } }
		private GridColumn colOrderCost { get { return pre; } }
		private GridColumn colOrderTaxExempt { get { return prc; } }
		private GridColumn colOrderLocation { get { return colItemApply; } }
		/// <summary>The shipment view prw's columns that LoadLabel captions; the update right hides colShipUnit and colShipInvoiceNo.</summary>
		private GridColumn colShipNo { get { return colSymbo1l; } }
		private GridColumn colShipTaxExempt { get { return pry; } }
		private GridColumn colShipAlertQuantity { get { return colCost1; } }
		private GridColumn colShipStockOnHand { get { return colDelivery1; } }
		private GridColumn colShipLocation { get { return colItemApply1; } }
		private GridColumn colShipDiscount { get { return colReceipt1; } }
		private GridColumn colShipMemo { get { return colCostTotal1; } }
		private GridColumn colShipPrinted { get { return colSerial1; } }
		private GridColumn colShipBatch { get { return colLocationID; } }
		private GridColumn colShipOrderQuantity { get { return psk; } }
		private GridColumn colShipShippedQuantity { get { return colQuantityBac; } }
		private GridColumn colShipUnit { get { return colWarehouseID; } }
		private GridColumn colShipEstimate { get { return colRef; } }
		private GridColumn colShipInvoiceNo { get { return colPurchase2; } }
		private GridColumn colShipTaxable { get { return colMemo1; } }
		/// <summary>The order view's columns whose captions LoadLabel gives on to the shipment's columns of the same fields.</summary>
		private GridColumn colOrderAlertQuantity { get { return colCost; } }
		private GridColumn colOrderStockOnHand { get { return colDelivery; } }
		private GridColumn colOrderDiscount { get { return prn; } }
		private GridColumn colOrderMemo { get { return colCostTotal; } }
		private GridColumn colOrderPrinted { get { return colSerial; } }
		private GridColumn colOrderTaxable { get { return colMemo; } }
		private GridColumn colInvoiceNo { get { return colPurchase; } }
		/// <summary>The two labels LoadLabel captions right after the remark label (por), in groupBox2 and pnh.</summary>
		private Label btnPrint { get { return pox; } }
		private Label btnEdit { get { return ppd; } }
		/// <summary>
		/// Names LoadLabel captions that stand for no control on the form: plain labels and a column
		/// on no form, so LoadLabel runs whole.
		/// </summary>
		private Label lblDate = new Label(), lblGrossTotal = new Label(), lblGrossTotal2 = new Label(), lblGrossTotal3 = new Label();
		private Label lblBalance = new Label(), lblInvoiceNo = new Label(), lblInventoryTotal = new Label(), lblInventoryTotal2 = new Label();
		private Label lblInvoice = new Label(), lblInvoiceTitle = new Label(), lblItemCount = new Label(), lblPostDate = new Label();
		private GridColumn colCustomField = new GridColumn();
		/// <summary>The line views' lookups that the load binds after the inventory page's.</summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryOrderDepartment { get { return prm; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryShipDepartment { get { return psf; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositorySymbol { get { return psr; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCustomer { get { return pst; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryTerritory { get { return psw; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryTerritory2 { get { return ptq; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryDepartment { get { return pun; } }
		/// <summary>
		/// The names FrmSalesDemoCS.Stock.cs uses for the header view (pnb), the lines (piv), the
		/// purchase lots (ppg), the data set (pnf), the item list (pna) and the reader (piq).
		/// </summary>
		private DataView dataView2 { get { return pnb; } }
		private DataView dataView4 { get { return piv; } }
		private DataView dataView3 { get { return ppg; } }
		private dsInventory dsInventory1 { get { return pnf; } }
		private DataView viewVenderMaster { get { return pna; } }
		private OdbcDataReader odbcDataReader1 { get { return piq; } set { piq = value; } }
	}
}
