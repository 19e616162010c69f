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
	// Fields that the pieces of FrmSalesDemoCS use and no piece declares; types are taken from the
	// designer's creations (InitializeComponent) or from their uses. FrmSalesDemoCS.cs and
	// FrmSalesDemoCS.Stock.cs name theirs in words, the other pieces with short names.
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
		// No piece creates the commands: they are created here, as FrmSalesDemo.Fields creates its own.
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
		// Created here, as FrmSalesDemo and FrmSalesDemoRT create theirs: no piece creates it, and .Toolbar's
		// checks set and clear its errors.
		private ErrorProvider pgk = new ErrorProvider();
		private DevExpress.XtraReports.UI.XtraReport pgm;
		private LorveNiaEnum.RefreshToolbarText pis;
		private DataView piv, pna, pnb, pnc, pnd, pne, png, pou, pov, ppb;
		private DataView ppe, ppg, ppj, ppk, ppl, ppn, ppo, pqn, ptr, puw;
		private DataRowView piw;
		private Popup piy;
		private int pjw, pjx, pjy, pjz, pka, pkb, pke, pkf;
		// The current line (piv) and serial (pou) rows: the positions that FrmSalesDemo's and FrmSalesDemoRT's
		// constructors keep from the same views (arfc/arfe, jya/jyc); no piece keeps them here.
		private int pkc { get { return this.BindingContext[piv].Position; } }
		private int pkd { get { return this.BindingContext[pou].Position; } }
		private int pvo;
		private double pkp, pks, pku, taxRate;
		private double pkg, pkh, pki, pkj, pkk, pkl, pkm, pkn, pko;
		// The tax rate of the deduction step (CalculateTotals, CalculatePrintTotals): the load's taxRate (FrmMain.pdTaxRate), as
		// FrmSalesInvoice's same step reads bdj.
		private double pkq { get { return taxRate; } set { taxRate = value; } }
		// The flag the load sets once the document is shown: the toolbar step's and the add step's
		// flag pjj, which the header list's position change (pxf) and UpdateRow wait for, as the twin
		// FrmSalesRTCS's load sets ajvz (FrmSalesRTCS.Load.cs:338), its toolbar step's first flag
		// (.Toolbar:85), which its SaleId_Changed waits for (.FieldEvents:459).
		private bool isInitialized { get { return pjj; } set { pjj = value; } }
		// The flag the activation reads to reload the customers: pjs, which the customer button's step
		// (.Lookups's FrmSalesCS_Load) sets when it asks FrmMain for the customer screen, as FrmSalesDemo's
		// Activated reads ares (FrmSalesDemo.Load.cs:387), which its FormActivated sets (.Lookups:411) and
		// FrmSalesInvoice's reads bck (.3.cs:315), which its OnLookupEnter sets (.21:662).
		private bool pendingRefresh { get { return pjs; } set { pjs = value; } }
		// The activation's one-shot resize flag: pvq, which the Move step's worker (.Details's qao, qap) sets
		// when the window was maximized, as FrmSalesDemo's Activated reads armg (FrmSalesDemo.Load.cs:377),
		// which its HandleResize and DelayedShowTabs (.Lookups:100-134), qao's and qap's lines, set.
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
		// The grids' default layouts, kept by SaveRestoreLayout and read back by RestoreDefaultLayoutClick
		// (as FrmSalesDemoRT.cs creates its memoryStream1, memoryStream2).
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
		// UpdateStock's gate is the save's success flag, which the rest of the class calls pji.
		private bool pblAlwas { get { return pji; } set { pji = value; } }
		private string pszAllocated, pszAmountBalance, pszAverageCost, pszBalanceQuantity, pszCost, pszCostMethod, pszCreateCmd16, pszCreateCmd5;
		private string pszCreateCmd6, pszCreateCmd7, pszDeliveredQuantity, pszDiscount, pszDiscountAmount, pszDiscountRate, pszInitialFIFO, pszItemAmount;
		private string pszItemCostAmount, pszItemQty, pszLocationInitialFIFO, pszOrderQuantity, pszParaAutoNo, pszParaBalance, pszParaBatchCode, pszParaEmployeeCode;
		private string pszParaItemCode, pszParaLocationCode, pszParaPriceQty, pszParaSrNo, pszParaTrnDescp, pszPrice, pszQtyBalance, pszQuantity;
		private string pszStandardCost, pszSubAmount, pszTaxAmount, pszTaxIncDiscount, pszTaxIncSales, pszTaxRate, pszTotalDelivered, pszTotalTaxIncDiscount;
		private string pszTotalTaxIncSales, pszTransferOut, pszUnitCost;

		/// <summary>The price level popup: the obfuscated pieces call it pix, FrmSalesDemoCS.cs priceLevelPopup.</summary>
		private PopupDataGridUM pix = new PopupDataGridUM();
		private PopupDataGridUM priceLevelPopup { get { return pix; } }

		// FrmSalesDemoCS.cs (the load and LoadLabel, named in words) names the designer's objects in words;
		// each word name is the short-named object that plays its part (by type, DataSet and wiring).
		/// <summary>The screen's one GeneralPurpose (piz), which qal and the load both use.</summary>
		private GeneralPurpose generalPurpose { get { return piz; } }
		/// <summary>The designer's only dsCommon and dsInventory.</summary>
		private dsCommon commonData { get { return pmv; } }
		private dsInventory inventoryData { get { return pnf; } }
		/// <summary>
		/// The error list's check marks (GridCheckMarksSR(view, field, check editor, column, view's rows)):
		/// the designer's only check editor puq is the edit of column colCheck ("Check") of view gridViewSerial, the
		/// view of grid gridControlSerial, whose rows are pou; pja is the marks object that .Serials clears and sets.
		/// </summary>
		private GridCheckMarksSR gridCheckMarks { get { return pja; } set { pja = value; } }
		private GridView gridViewErrors { get { return gridViewSerial; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryErrorCheck { get { return puq; } }
		private GridColumn colErrorCheck { get { return colCheck; } }
		private DataView gridControlErrors { get { return pou; } }
		/// <summary>
		/// The four column-head labels over the item entry (pmw, pmx, pmy, pmz: the designer's only labels
		/// drawn as heads, in Highlight with a border) that the load colours as buttons. The twin
		/// FrmSalesRTCS (below) colours and captions its four heads in the same order (akgf, akge, akgd,
		/// akgc, at (203, 7), (13, 7), (108, 7), (298, 7) over its item entry), which are pmw (211, 13),
		/// pmx (21, 13), pmy (116, 13) and pmz (306, 13) here.
		/// </summary>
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
		/// <summary>The document's two dates: .Toolbar sets ptc, then ptk, to the working date when there is no document, as the load sets dtpInvoiceDate, then dtpCurrentDate.</summary>
		private DateTimePicker dtpInvoiceDate { get { return ptc; } }
		private DateTimePicker dtpCurrentDate { get { return ptk; } }
		/// <summary>The designer's only lookup editor (psx, a bk), which the load enables when there is no document.</summary>
		private DevExpress.XtraEditors.LookUpEdit accountSelector { get { return psx; } }
		/// <summary>The designer's only volume-discount view (ppo, on dsCommon.InventoryVolDis), which the load sorts.</summary>
		private DataView volumeDiscountView { get { return ppo; } }
		/// <summary>The toolbar state that the pieces pass to RefreshToolbar (pis).</summary>
		private LorveNiaEnum.RefreshToolbarText toolbarState { get { return pis; } set { pis = value; } }
		/// <summary>The read command: LoadRecurring reads through pgn on the connection that the load gives it.</summary>
		private OdbcCommand command { get { return pgn; } }
		/// <summary>
		/// The grids' views: the item lookup pvb (the designer's only RepositoryItemCustomGridLookUpEdit)
		/// and its view pvd; the two pages of tabDetails (pqs), xtraTabPage1 with the order lines'
		/// view pqu and pru with the shipment's view prw (both on the lines piv); the inventory page's
		/// grid ppt with its views ppy and ppu; and, the one left, gridControlCombo's view gridViewCombo. (As FrmSalesDemo's load
		/// sets the font of its item lookup's view first, and its photo column is that view's.)
		/// </summary>
		private RepositoryItemCustomGridLookUpEdit gridControlSales { get { return pvb; } }
		private GridView gridViewSales { get { return pvd; } }
		private GridView gridViewOrderItems { get { return pqu; } }
		private GridView gridViewShipmentItems { get { return prw; } }
		private DevExpress.XtraTab.XtraTabPage tabPageShipment { get { return pru; } }
		private GridView gridViewInventory { get { return ppy; } }
		private GridView gridViewDelivery { get { return ppu; } }
		private GridView gridViewVolumeDiscount { get { return gridViewCombo; } }
		/// <summary>
		/// The item lookup view's columns (pvd: pve, pvf, pvg, and the picture column pvh, which the load
		/// shows when pictures are on, as FrmSalesDemo's load shows its lookup's photo column), in order.
		/// </summary>
		private GridColumn colVolDisNo { get { return pve; } }
		private GridColumn colVolDisItemCode { get { return pvf; } }
		private GridColumn colVolDisNumber { get { return pvg; } }
		private GridColumn colVolDisPrice { get { return pvh; } }
		/// <summary>The order lines' price column (pra, "Price"), not editable without the price right.</summary>
		private GridColumn colOrderPrice { get { return pra; } }
		/// <summary>
		/// The pieces are declared in FrmSalesDemo's order (reader, toolbar state, two colours, lines
		/// view, row, popup, GeneralPurpose, check marks, ...): FrmSalesDemo's load keeps the form's and
		/// checkBox1's colours (ardv, ardw) as this one does, which .Toolbar and .FieldEvents put back (pit, piu); its
		/// last step clears the flag that its layout step waits for (aret, initially set), here pjt, which qal waits for.
		/// </summary>
		private Color formBackColor { get { return pit; } set { pit = value; } }
		private Color checkBoxBackColor { get { return piu; } set { piu = value; } }
		private bool isLoading { get { return pjt; } set { pjt = value; } }
		/// <summary>The first page's panel (pmu), which the load brings to the front, as FrmSalesDemo's load brings its Panel1.</summary>
		private AccPanel pnlMain { get { return pmu; } }
			/// <summary>
		/// The description lists that .Print reads (FrmMain.GetDescription) when it builds the report rows,
		/// and that only the load fills, under its own names:
		/// the allocation list (the load's clone of FrmMain.parlAllocation) is plr, which .Print reads for the
		/// header's allocation column (axad 20400), as FrmPurchaseOrderRG1C's load clones parlAllocation
		/// into adyr and its report rows read adyr for that column;
		/// the load's GeneralPurpose.SetComboBoxData list with its copy (symbolList, symbolListCopy) is
		/// plx, which .Print reads for the header's column axad 18393, as FrmSalesDemo fills arfz (and its
		/// copy argc) and FrmSalesInvoiceOnly fills aqny (and aqnz) by GeneralPurpose.SetComboBoxData,
		/// and FrmSalesInvoiceOnly's report rows read aqny for that column, and as the twin FrmSalesRTCS
		/// (below) fills its job/department list (ajyh, by axad 30124 or 30115) and its copy at this
		/// place of its load;
		/// the twin's load then fills its FrmMain lists in the load's order (its third, by axad 30117,
		/// where this load fills carrierList; the one after its unit lists, by axad 29784, where this
		/// load fills shippingMethodList; the unit lists by axad 4617, where this load fills
		/// priceLevelList1 to 3): carrierList is pmc, which .Print reads for the header's column axad
		/// 19620, as FrmSalesInvoiceOnly reads its list by axad 30117 (aqod) for that column;
		/// shippingMethodList is pmi, which .Print reads for the currency (axad 16761), as
		/// FrmSalesInvoiceOnly (aqoj) and FrmPurchaseOrderRG1C (adzc) read their lists by axad 29784;
		/// the last unit list (priceLevelList3, also the unit popup's list at the load's start, as
		/// FrmSalesDemo's last unit list argk) is pmg, which .Print reads for the unit (axad 18387), as the
		/// twin reads its last unit list ajyr and FrmPurchaseOrderRG1C its last, adza;
		/// the last two FrmMain.SetComboBoxData lists before the allocation clone (serialNumberList,
		/// employeeList) are pmo and pmp, which .Print reads for a variant's two attributes (axad 36322,
		/// 36280, under the words axad 47438 and 47424): FrmSalesDemo's load fills its last two lists
		/// before the allocation clone (argn, argo) for the lookups arkg and arki, each declared after
		/// the column that its LoadLabel heads with one of those two words (arkf, arkh), and whose
		/// captions its LoadLabel copies from the first lookup, as this LoadLabel does for
		/// repositorySerialNumber and repositoryEmployee; FrmPurchaseOrderRG1C reads the same two
		/// attributes through the lists filled by the same two calls (adzp, adzq).
		/// </summary>
		private ArrayList allocationList { get { return plr; } set { plr = value; } }
		private ArrayList symbolList { get { return plx; } }
		private ArrayList serialNumberList { get { return pmo; } }
		private ArrayList employeeList { get { return pmp; } }
		private ArrayList carrierList { get { return pmc; } }
		private ArrayList shippingMethodList { get { return pmi; } }
		private ArrayList priceLevelList3 { get { return pmg; } }
		// FrmSalesRTCS is this screen's twin: its first-commit designer lays its second page out as this
		// designer lays the payment page (groupBox2, groupBox4 and the third group box hold controls of
		// the same types at the same places), its obfuscated load runs the statements of this load in
		// the same order (the same colours, the five fixed entries, the same list calls and clones, the
		// same rights), and its LoadLabel sets the captions in the order this LoadLabel does. Each join
		// below pairs a word name with the control that the twin's statement at the same place names,
		// and that control with this designer's control at the same place.
		/// <summary>
		/// The five-entry combo (fixed items, first entry selected) is the twin's akbw at (141, 14) in
		/// its third group box, here cbPCIndex at the same place in pnh: the designer's only combo without a
		/// data source, display or value member, whose index (0 to 4) its handler (named
		/// cboPriceLevel_SelectedIndexChanged: UpdateRow) switches on, index 0 taking the values of the
		/// customer row already loaded (pnc) and 1 to 4 reading a table by the customer's code, as
		/// FrmSalesInvoiceOnly's five-entry combo aqrk picks its address source.
		/// </summary>
		private ComboBox cboPaymentMethod { get { return cbPCIndex; } }
		/// <summary>
		/// The combos the load binds, in the twin's order: its job/department list (akaj, at (155, 258)
		/// in groupBox2) is cbDate; its third FrmMain list (akat, (139, 79) in groupBox4) is cbType; its second
		/// GeneralPurpose list (akbt, (155, 287)) is cbCurrency1; the list after the unit lists (akbq, (155, 317),
		/// the currency list, as cbCurrency2's handler cboCurrency_SelectedIndexChanged takes it) is cbCurrency2; the
		/// allocation clone (akko, a combo at (155, 349)) is cbPayType. The two that the update right disables
		/// (akai at (155, 228) and akau at (139, 110) in groupBox4, which the twin disables in
		/// DisableAccountControls) are cbCurrency0 and cbSpace.
		/// </summary>
		private ComboBox cboSymbol { get { return cbDate; } }
		private ComboBox cboCarrier { get { return cbType; } }
		private ComboBox cboPriceLevel { get { return cbCurrency1; } }
		private ComboBox cboShippingMethod { get { return cbCurrency2; } }
		private ComboBox repositoryAllocation { get { return cbPayType; } }
		private ComboBox cboDiscount { get { return cbCurrency0; } }
		private ComboBox cboAccount { get { return cbSpace; } }
		/// <summary>
		/// The box the currency right opens (the twin's akbs at (288, 317) in groupBox2) is poy, which the
		/// designer makes read-only; the five boxes the discount right closes (akac to akag, (155, 51) to
		/// (155, 166)) are textTax1 to pnn.
		/// </summary>
		private TextBox txtExchangeRate { get { return poy; } }
		private TextBox txtDiscount1 { get { return textTax1; } }
		private TextBox txtDiscount2 { get { return textTax; } }
		private TextBox txtDiscount3 { get { return pnl; } }
		private TextBox txtDiscount4 { get { return textTaxPrice; } }
		private TextBox txtDiscount5 { get { return pnn; } }
		/// <summary>
		/// The small button whose tooltip LoadLabel sets after the report list's (the twin's akcm at
		/// (635, 38) in the header, whose click shows and hides the address list) is pta at (654, 43),
		/// whose click (cboLocation_SelectedIndexChanged) does the same with psz and textParentNo.
		/// </summary>
		private Button btnSelectCustomer { get { return pta; } }
		/// <summary>
		/// The check boxes LoadLabel captions after checkBox1: the twin's ajzz (413, 101) and akbz
		/// (556, 101) in the header are ptd (436, 78) and ptb (556, 78), whose tooltips LoadLabel sets
		/// with checkBox1's as the twin does; the one it captions between them (the twin's akbm, the
		/// check box of the item entry panel, at (433, 14)) is pos (440, 36), a check box here too,
		/// though the load's word name calls it a label.
		/// </summary>
		private CheckBox chkLocation { get { return ptd; } }
		private CheckBox chkCustomer { get { return ptb; } }
		private CheckBox lblCurrency { get { return pos; } }
		/// <summary>
		/// The labels LoadLabel captions first: the twin's ajzl and ajzm, the first two labels of the
		/// header's left column, are ptg and ptf; its fourth, ajzo (289, 8), at the right of the first
		/// row and captioned with the same word as FrmSalesDemo's fourth (arii), is pte (271, 15). (The
		/// third, lblInvoiceTitle, stays apart: the header has one more label, ptj, and LoadLabel gives
		/// lblSystemDate the tooltip of the date beside ptj.) lblSystemDate is ptj, beside the second
		/// date ptk (dtpCurrentDate), which LoadLabel gives the same tooltip.
		/// </summary>
		private Label lblAttach { get { return ptg; } }
		private Label lblAutoPrint { get { return ptf; } }
		private Label lblAddressInfo { get { return pte; } }
		private Label lblSystemDate { get { return ptj; } }
		/// <summary>
		/// The payment page's labels: the ten that LoadLabel captions after the four heads are the
		/// twin's akav to akbe, groupBox2's labels from (10, 21) down to (10, 286), here pod to pom at the
		/// same places; the next four are the twin's akbf to akbi in groupBox4 ((9, 21) to (9, 110)),
		/// here pon to poq (the second is captioned with the first's word and a suffix, as the twin's
		/// akbg is with akbf's); the next, the twin's remark label akcx, is por, the remark label
		/// beside the page's note box.
		/// </summary>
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
		/// <summary>
		/// The button LoadLabel captions after the inventory page's columns (the twin's akcu at (505, 22)
		/// on the panel of its four-column grid, as FrmSalesDemo's arih.Text, with the same word) is
		/// ppi at (512, 19) on pph, the panel of this designer's four-column grid gridControlCombo.
		/// </summary>
		private Button lblPurchaseCost { get { return ppi; } }
		/// <summary>
		/// Columns. The inventory page's grid ppt has the twin's two views, one of 11 columns (ppy) and
		/// one of 3 (ppu), and LoadLabel captions 14 columns there as the twin does, so each is the
		/// column at its place: the first three (colItemNo, colItemCode, colItemDescription) are ppy's
		/// first three, the three with lookups (colQuantity, colPrice, colSalesCurrency, 9th to 11th,
		/// whose lookups the load fills as the twin fills aked, akef, akeh) are pqh, pqj, pql, and the
		/// last three are ppu's. Of ppy's 4th to 8th, the two the cost right hides (colTotalCost,
		/// colQuantityRemain) are its 6th and 7th, pqe and pqf, as the twin hides its 6th and 7th
		/// (akdz, akea); colPurchaseCost and colLocation, 4th and 8th, are pqc and pqg; colUnit is the
		/// one left, pqd (weaker: LoadLabel lists it 7th, after the two cost columns).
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
		/// <summary>
		/// The four columns LoadLabel captions next (the twin's akkf, akkh, akkj, akkl, the columns of its
		/// four-column view, FrmSalesDemo's arkf to arkl with the same words) are gridViewCombo's colSymbolCombo, colNonCombo, colItemNoCombo, colPriceCombo;
		/// the lookups of the first three (the twin's akkg, akki, akkk, which its load fills with the
		/// variant-attribute lists and the fifth department copy, as this load fills repositorySerialNumber,
		/// repositoryEmployee and repositoryDepartment2) are ptv, ptx, ptz.
		/// </summary>
		private GridColumn colDeliveryItemCode { get { return colSymbolCombo; } }
		private GridColumn colDeliveryNo { get { return colNonCombo; } }
		private GridColumn colDeliveryDate { get { return colItemNoCombo; } }
		private GridColumn colDeliveryQuantity { get { return colPriceCombo; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositorySerialNumber { get { return ptv; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryEmployee { get { return ptx; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryDepartment2 { get { return ptz; } }
		/// <summary>
		/// The five columns LoadLabel captions after those four (FrmSalesDemo's arkv, arkx, arkz, arlc,
		/// arld, with the same words for the first three as the twin's serial view akjy, akka, akkc) are
		/// the serial view gridViewSerial's columns other than the check column: FrmSalesDemo declares its serial
		/// view as column, lookup, column, lookup, column, check column, check editor, column, column
		/// (arkv to arld), and this designer declares gridViewSerial's the same way (colWarehouseIDSerial, pul, colLocationIDSerial, pun, colOrderSerial, colCheck,
		/// puq, colCostSerial, colDeliverySerial), so colBalance to colBalanceReference are colWarehouseIDSerial, colLocationIDSerial, colOrderSerial, colCostSerial, colDeliverySerial.
		/// </summary>
		private GridColumn colBalance { get { return colWarehouseIDSerial; } }
		private GridColumn colBalanceDate { get { return colLocationIDSerial; } }
		private GridColumn colBalanceDeliveryNo { get { return colOrderSerial; } }
		private GridColumn colBalanceCustomer { get { return colCostSerial; } }
		private GridColumn colBalanceReference { get { return colDeliverySerial; } }
		/// <summary>
		/// The lookup whose font the load sets after the grids' (the twin's akjz, the first column's
		/// lookup of its serial view) is pul, the first column's lookup of the serial view gridViewSerial.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryPopup { get { return pul; } }
		/// <summary>
		/// The order lines' view pqu: LoadLabel's first five columns (the twin's item code, description,
		/// quantity, unit price and total) are colSymbol, pqw, pqy, pra and pre (code, name, quantity, price,
		/// subtotal: the first three and the sixth, the first column without an editor, stand where the
		/// twin's stand, and the price is the column the price right closes in both loads); the
		/// discount column that the discount right closes (the twin's akgu, "Disc %") is prc
		/// ("discount (%)"); the lookup column (the twin's akha, its view's only lookup, tenth in both
		/// views) is colItemApply.
		/// </summary>
		private GridColumn colOrderNo { get { return colSymbol; } }
		private GridColumn colOrderItemCode { get { return pqw; } }
		private GridColumn colOrderUnit { get { return pqy; } }
		private GridColumn colOrderCost { get { return pre; } }
		private GridColumn colOrderTaxExempt { get { return prc; } }
		private GridColumn colOrderLocation { get { return colItemApply; } }
		/// <summary>
		/// The shipment's view prw is the twin's akhl column for column (both give the ninth column the
		/// editor TextQuantityBac, and the fifth, twelfth, thirteenth and fifteenth a lookup), so each
		/// column LoadLabel captions is the one at the twin's column's place: the nine that take the
		/// order's captions are the twin's akhm, akhn, akhp, akhr, akht, akhv, akhx, akie (colSymbo1l, pry, colCost1,
		/// colDelivery1, colItemApply1, colReceipt1, colCostTotal1, colSerial1), the next six the twin's akig, akhz, akib, akii, akik, akil (colLocationID, psk,
		/// colQuantityBac, colWarehouseID, colRef, colPurchase2); the two the update right hides are the twin's akii and akil in both
		/// loads. The ninth that takes an order caption (colShipTaxable, the order's fourteenth, which the
		/// twin lacks) is colMemo1, the one column of the fifteen left at the place of the twin's own extra
		/// column (akic, tenth) (weaker: by elimination).
		/// </summary>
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
		/// <summary>
		/// The order view's columns whose captions LoadLabel gives on to the shipment's columns
		/// (colShipAlertQuantity ... colShipPrinted, colShipTaxable, and colShipInvoiceNo's to
		/// colInvoiceNo): each is the one column of pqu bound to the field of its shipment column
		/// (Cost, ProTime, Receipt, Cost1, Serial, Memo, PurchaseID), five of them under the same
		/// designer caption as that column (colCost1 and colCost, colDelivery1 and colDelivery, colSerial1 and colSerial, colMemo1 and colMemo, colPurchase2
		/// and colPurchase), as colShipNo and colShipLocation take the captions of pqu's columns of their
		/// fields (colSymbol, colItemApply).
		/// </summary>
		private GridColumn colOrderAlertQuantity { get { return colCost; } }
		private GridColumn colOrderStockOnHand { get { return colDelivery; } }
		private GridColumn colOrderDiscount { get { return prn; } }
		private GridColumn colOrderMemo { get { return colCostTotal; } }
		private GridColumn colOrderPrinted { get { return colSerial; } }
		private GridColumn colOrderTaxable { get { return colMemo; } }
		private GridColumn colInvoiceNo { get { return colPurchase; } }
		/// <summary>
		/// The two names LoadLabel captions right after the remark label (por): the twin's LoadLabel
		/// captions there akbr and akbx (FrmSalesRTCS.Load.cs:444-445; FrmSalesInvoiceOnly's and
		/// FrmSalesInvoiceOnlyC's LoadLabels caption the same two ids after the remark's), the labels at
		/// (10, 317) in groupBox2 and (12, 15) in its third group box, which are pox (11, 317) in groupBox2
		/// and ppd (12, 16) in pnh here: labels, though the load's word names call them buttons.
		/// </summary>
		private Label btnPrint { get { return pox; } }
		private Label btnEdit { get { return ppd; } }
		/// <summary>
		/// Names of LoadLabel that no control of the designer is shown to be: twelve labels (the
		/// designer has two labels and four buttons left, ptn, puc and btnQry, psy, pug, put, and neither
		/// the twin's LoadLabel, whose statements stop pairing with this one's after akbx, nor their
		/// places tell which, if any, these are), and the order column LoadLabel captions between
		/// colOrderCost and colOrderTaxExempt, which the load shows in the parallel mode (the twins'
		/// column there is their view's fourth, a quantity: FrmSalesRTCS's akgp, FrmSalesInvoiceOnly's
		/// colFreeQty; pqu has no such column, only prp, a hidden total, and gridColumnIndex, the line index it
		/// sorts by). They are plain controls on no form, so LoadLabel runs whole.
		/// </summary>
		private Label lblDate = new Label(), lblGrossTotal = new Label(), lblGrossTotal2 = new Label(), lblGrossTotal3 = new Label();
		private Label lblBalance = new Label(), lblInvoiceNo = new Label(), lblInventoryTotal = new Label(), lblInventoryTotal2 = new Label();
		private Label lblInvoice = new Label(), lblInvoiceTitle = new Label(), lblItemCount = new Label(), lblPostDate = new Label();
		private GridColumn colCustomField = new GridColumn();
		/// <summary>
		/// The lookups the load binds after the inventory page's: the one list it gives both line views
		/// (departmentList2, the twin's ajyd for akhb and akhu) goes to the lookups of the column the two
		/// views share at the twin's place (colItemApply's prm, colItemApply1's psf); the job/department copy, the customer
		/// and territory lists (the twin's akih, akij, akim) to the lookups of prw's twelfth, thirteenth
		/// and fifteenth columns (psr, pst, psw); the third department copy (the twin's ajye for akkb,
		/// the serial view's second lookup) to pun, the serial view's second lookup. Weaker: the second
		/// territory lookup is ptq, the lookup of the order view's column that matches prw's fifteenth
		/// (both "PO number"), as repositoryTerritory is that column's in prw.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryOrderDepartment { get { return prm; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryShipDepartment { get { return psf; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositorySymbol { get { return psr; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryCustomer { get { return pst; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryTerritory { get { return psw; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryTerritory2 { get { return ptq; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryDepartment { get { return pun; } }
		/// <summary>
		/// FrmSalesDemoCS.Stock.cs's views and data set: the header view whose current row it totals
		/// (dataView2) is pnb (Sales), which .Toolbar's save has just ended editing before it calls
		/// ItemTotalAmount; the lines (dataView4) are piv (SalesDetail), which the save ends editing
		/// next; the purchase lots (dataView3), which UpdateStock reloads into
		/// dsInventory1.PurchaseDetailLog, are ppg, the designer's view of pnf.PurchaseDetailLog, and
		/// dsInventory1 is pnf; the item list it finds an item's cost method in (viewVenderMaster) is
		/// pna, the Inventory view sorted by code, which .Save finds the same item in (pna.Find) before it
		/// calls UpdateStock; its reader (odbcDataReader1) is the screen's one reader piq.
		/// </summary>
		private DataView dataView2 { get { return pnb; } }
		private DataView dataView4 { get { return piv; } }
		private DataView dataView3 { get { return ppg; } }
		private dsInventory dsInventory1 { get { return pnf; } }
		private DataView viewVenderMaster { get { return pna; } }
		private OdbcDataReader odbcDataReader1 { get { return piq; } set { piq = value; } }
	}
}
