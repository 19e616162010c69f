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
	// FrmSalesDemoCs.8.cs name theirs in words, the other pieces with short names.
	public partial class FrmSalesDemoCS
	{
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac, pqx, pqz, prb, prd, prg, pri, pro, prq, prt;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit prz, psb, psh, psj, psl, psp, pub;
		private ArrayList accountList = new ArrayList(), batchList = new ArrayList(), carrierList = new ArrayList(), customerList = new ArrayList(), departmentList = new ArrayList(), departmentList1 = new ArrayList(), departmentList2 = new ArrayList(), departmentList3 = new ArrayList(), departmentList4 = new ArrayList();
		private ArrayList discountList = new ArrayList(), locationList = new ArrayList(), plo = new ArrayList(), plp = new ArrayList(), plr = new ArrayList(), plx = new ArrayList(), plz = new ArrayList();
		private ArrayList pmc = new ArrayList(), pmd = new ArrayList(), pme = new ArrayList(), pmf = new ArrayList(), pmg = new ArrayList(), pmi = new ArrayList(), pmo = new ArrayList(), pmp = new ArrayList(), priceLevelList = new ArrayList();
		private ArrayList shippingMethodList = new ArrayList(), symbolListCopy = new ArrayList(), territoryList = new ArrayList(), unitList = new ArrayList();
		private string alertQtySetting, controlAllocation, controlAmount1, controlAmountType, controlCloseDate, controlCustomer, controlTerritory, controlTransID, pkw;
		private string pkx, pky, pld, ple, plf, plh, pli, plj, plk, pll;
		private string plm, pvn;
		private Button btnEdit, btnPrint, ppi, ppq, psy, pta, pug, put;
		private ComboBox cboAccount, cboCarrier, cboDiscount, cboPriceLevel, cboShippingMethod, cboSymbol, pnp;
		private ComboBox pnq, poa, pob, pot, pow, poz, ppc, ppr, pps, pth;
		private ComboBox pud;
		private CheckBox checkBox1, pos, ptb, ptd;
		private Color pit, piu;
		private GridColumn colBalance, colBalanceCustomer, colBalanceDate, colBalanceDeliveryNo, colBalanceReference, colCustomField, colDeliveryDate, colDeliveryItemCode, colDeliveryNo, colDeliveryQuantity;
		private GridColumn colInvoiceNo, colLocation, colLocationRemain, colOrderAlertQuantity, colOrderDiscount;
		private GridColumn colOrderLocation, colOrderPrinted, colOrderStockOnHand, colOrderTaxExempt, colOrderTaxable, colOrderUnit;
		private GridColumn colPrice, colPurchaseCost, colQuantity, colQuantityRemain, colSalesCurrency, colSalesCurrency2, colShipAlertQuantity, colShipBatch, colShipDiscount, colShipEstimate;
		private GridColumn colShipInvoiceNo, colShipLocation, colShipOrderQuantity, colShipPrinted, colShipShippedQuantity, colShipStockOnHand, colShipTaxExempt, colShipTaxable;
		private GridColumn colShipUnit, colTaxExempt, colTotalCost, colUnit;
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
		private bool isInitialized, needsResize, pendingRefresh, pjb, pjc, pjd, pje, pjf, pjg;
		private bool pjh, pji, pjj, pjk, pjl, pjm, pjn, pjo, pjp, pjq;
		private bool pjr, pjs, pjt = true, pju, pjv, pkt, pvk, pvq;
		private Label lblAddress, lblAddressInfo, lblAttach, lblAttention, lblAutoPrint, lblCity, lblCountry;
		private Label lblCustomerReference, lblDate, lblEmail, lblFax, lblGrossTotal, lblGrossTotal2, lblGrossTotal3;
		private Label lblInventoryTotal, lblInventoryTotal2, lblInvoice, lblInvoiceTitle, lblItemCount, lblPhone, lblPostDate, lblPrice;
		private Label lblReference, lblSales, lblState, lblTaxID, lblZipCode, pmw, pmx, pmy;
		private Label pmz, pod, poe, pof, pog, poh, poi, poj, pok, pol;
		private Label pom, pon, poo, pop, poq, por, pox, ppd, pte, ptf;
		private Label ptg, ptj, ptn, puc;
		private ErrorProvider pgk;
		private DevExpress.XtraReports.UI.XtraReport pgm;
		private LorveNiaEnum.RefreshToolbarText pis;
		private DataView piv, pna, pnb, pnc, pnd, pne, png, pou, pov, ppb;
		private DataView ppe, ppg, ppj, ppk, ppl, ppn, ppo, pqn, ptr, puw;
		private DataRowView piw;
		private Popup piy;
		private int pjw, pjx, pjy, pjz, pka, pkb, pkc, pkd, pke, pkf;
		private int pvo;
		private double pkp, pks, pku, taxRate;
		private double pkg, pkh, pki, pkj, pkk, pkl, pkm, pkn, pko, pkq;
		private double pkr, pvp;
		private object pkv;
		private DialogResult pln;
		private TabControl pmr;
		private TabPage pms, pmt, ppa;
		private AccPanel pmu, ppf, pph;
		private TextBox pni, pnj, pnk, pnl, pnm, pnn, pno, pnr, pns, pnt;
		private TextBox pnu, pnv, pnw, pnx, pny, pnz, poc, poy, pqo, pqp;
		private TextBox pqq, pqr, pti, pto, puh, txtDiscount1, txtDiscount2, txtDiscount3, txtDiscount4, txtDiscount5;
		private TextBox txtExchangeRate;
		private dsInventoryR ppm;
		private DevExpress.XtraEditors.SplitContainerControl ppp, splitContainerControl2, splitContainerControl3;
		private DevExpress.XtraGrid.GridControl ppt, pqt, prv, pts, pui;
		private DevExpress.XtraGrid.Views.Grid.GridView ppu, ppy, pqu, prw, ptt, puj;
		private DevExpress.XtraGrid.Columns.GridColumn ppv, ppw, ppx, ppz, pqa, pqb, pqc, pqd, pqe, pqf;
		private DevExpress.XtraGrid.Columns.GridColumn pqg, pqh, pqj, pql, pqv, pqw, pqy, pra, prc, pre;
		private DevExpress.XtraGrid.Columns.GridColumn prf, prh, prj, prl, prn, prp, prs, prx, pry, psa;
		private DevExpress.XtraGrid.Columns.GridColumn psc, pse, psg, psi, psk, psm, pso, psq, pss, psu;
		private DevExpress.XtraGrid.Columns.GridColumn psv, ptl, ptm, ptp, ptu, ptw, pty, pua, puk, pum;
		private DevExpress.XtraGrid.Columns.GridColumn puo, pup, pur, pus, puu, puv, pve, pvf, pvg, pvh;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit pqi, pqk, pqm, prm, psf, psr, pst, psw, ptq, ptv;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ptx, ptz, pul, pun, repositoryAllocation, repositoryBatch, repositoryCustomer, repositoryDepartment, repositoryDepartment2, repositoryEmployee;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLocation, repositoryOrderDepartment, repositoryPopup, repositorySerialNumber, repositoryShipDepartment, repositorySymbol, repositoryTerritory, repositoryTerritory2, repositoryUnit;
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
		private PictureBox pvi;
		private System.IO.MemoryStream pvl, pvm;
		private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo pvr;
		private FrmSplash splash;
		private ToolTip toolTip = new ToolTip();

		private ArrayList priceLevelList1 = new ArrayList(), priceLevelList2 = new ArrayList(), priceLevelList3 = new ArrayList();

		// FrmSalesDemoCs.8.cs (stock posting by name).
		private CheckBox ckSales;
		private OdbcCommand createOdbcCmd, createOdbcCmd2, createOdbcCmd4, itemOdbcCmd, stockBalanceOdbcCmd, stockMovOdbcCmd;
		private double dblDiscountAmount, dblNet, dblTax, dblTaxIncDiscount, dblTaxIncSales, dblTaxIncTax, dblTotalAmount, pdblTaxAmount;
		private double pdblTaxableAmount;
		private bool pblAlwas;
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
		/// the designer's only check editor puq is the edit of column pup ("Check") of view puj, the
		/// view of grid pui, whose rows are pou; pja is the marks object that .7 clears and sets.
		/// </summary>
		private GridCheckMarksSR gridCheckMarks { get { return pja; } set { pja = value; } }
		private GridView gridViewErrors { get { return puj; } }
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryErrorCheck { get { return puq; } }
		private GridColumn colErrorCheck { get { return pup; } }
		private DataView gridControlErrors { get { return pou; } }
		/// <summary>
		/// The four column-head labels over the item entry (pmw, pmx, pmy, pmz: the designer's only labels
		/// drawn as heads, in Highlight with a border) that the load colours as buttons; taken in the
		/// order both name them (weaker evidence: the load treats the four alike).
		/// </summary>
		private Label lblCustomerHeader { get { return pmw; } }
		private Label lblCreditHeader { get { return pmx; } }
		private Label lblContactHeader { get { return pmy; } }
		private Label lblStatusHeader { get { return pmz; } }
		/// <summary>The third group box of the payment page, beside groupBox2 and groupBox4.</summary>
		private GroupBox grpExchangeRate { get { return pnh; } }
		/// <summary>The screen's report (pgm, which .6 and .11 create too).</summary>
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
		/// The report list: .11 fills plo by SetComboBoxRep(plm, plo) and binds pot to it, .3 deletes a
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
		/// <summary>The document's two dates: .3 sets ptc, then ptk, to the working date when there is no document, as the load sets dtpInvoiceDate, then dtpCurrentDate.</summary>
		private DateTimePicker dtpInvoiceDate { get { return ptc; } }
		private DateTimePicker dtpCurrentDate { get { return ptk; } }
		/// <summary>The designer's only lookup editor (psx, a bk), which the load enables when there is no document.</summary>
		private DevExpress.XtraEditors.LookUpEdit accountSelector { get { return psx; } }
		/// <summary>The designer's only volume-discount view (ppo, on dsCommon.InventoryVolDis), which the load sorts.</summary>
		private DataView volumeDiscountView { get { return ppo; } }
		/// <summary>The toolbar state that the pieces pass to RefreshToolbar (pis).</summary>
		private LorveNiaEnum.RefreshToolbarText toolbarState { get { return pis; } set { pis = value; } }
		/// <summary>The read command: qaw reads through pgn on the connection that the load gives it.</summary>
		private OdbcCommand command { get { return pgn; } }
		/// <summary>
		/// The grids' views: the item lookup pvb (the designer's only RepositoryItemCustomGridLookUpEdit)
		/// and its view pvd; the two pages of tabDetails (pqs), xtraTabPage1 with the order lines'
		/// view pqu and pru with the shipment's view prw (both on the lines piv); the inventory page's
		/// grid ppt with its views ppy and ppu; and, the one left, pts's view ptt. (As FrmSalesDemo's load
		/// sets the font of its item lookup's view first, and its photo column is that view's.)
		/// </summary>
		private RepositoryItemCustomGridLookUpEdit gridControlSales { get { return pvb; } }
		private GridView gridViewSales { get { return pvd; } }
		private GridView gridViewOrderItems { get { return pqu; } }
		private GridView gridViewShipmentItems { get { return prw; } }
		private DevExpress.XtraTab.XtraTabPage tabPageShipment { get { return pru; } }
		private GridView gridViewInventory { get { return ppy; } }
		private GridView gridViewDelivery { get { return ppu; } }
		private GridView gridViewVolumeDiscount { get { return ptt; } }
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
		/// checkBox1's colours (ardv, ardw) as this one does, which .3 and .5 put back (pit, piu); its
		/// last step clears the flag that its layout step waits for (aret, initially set), here pjt, which qal waits for.
		/// </summary>
		private Color formBackColor { get { return pit; } set { pit = value; } }
		private Color checkBoxBackColor { get { return piu; } set { piu = value; } }
		private bool isLoading { get { return pjt; } set { pjt = value; } }
		/// <summary>The first page's panel (pmu), which the load brings to the front, as FrmSalesDemo's load brings its Panel1.</summary>
		private AccPanel pnlMain { get { return pmu; } }
			/// <summary>
		/// The description lists that .6 reads (FrmMain.GetDescription) when it builds the report rows,
		/// and that only the load fills, under its own names:
		/// the allocation list (the load's clone of FrmMain.parlAllocation) is plr, which .6 reads for the
		/// header's allocation column (axad 20400), as FrmPurchaseOrderRG1C's load clones parlAllocation
		/// into adyr and its report rows read adyr for that column;
		/// the load's GeneralPurpose.SetComboBoxData list with its copy (symbolList, symbolListCopy) is
		/// plx, which .6 reads for the header's column axad 18393, as FrmSalesDemo fills arfz (and its
		/// copy argc) and FrmSalesInvoiceOnly fills aqny (and aqnz) by GeneralPurpose.SetComboBoxData,
		/// and FrmSalesInvoiceOnly's report rows read aqny for that column (weaker evidence: the order
		/// and the kind of call, not a name);
		/// the last two FrmMain.SetComboBoxData lists before the allocation clone (serialNumberList,
		/// employeeList) are pmo and pmp, which .6 reads for a variant's two attributes (axad 36322,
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
		/// <summary>
		/// The five-entry combo that the load fills with fixed items and sets to its first entry is ppc,
		/// the designer's only combo without a data source, display or value member, whose index (0 to 4)
		/// the designer's handler (cboPriceLevel_SelectedIndexChanged, UpdateRow) switches on: index 0
		/// takes the values of the customer row already loaded (pnc), 1 to 4 read a table by the
		/// customer's code, as FrmSalesInvoiceOnly's five-entry combo aqrk (filled the same way, the
		/// same five items) picks its address source. The load's word name (and its word list
		/// cboPriceLevel, bound to a MiscTable list) stay apart: the designer names ppc's handler for a
		/// price level, and no other designer combo is left for either.
		/// </summary>
		private ComboBox cboPaymentMethod { get { return ppc; } }
		/// <summary>
		/// The small button beside the customer lookup psx (both in the header row at y 14): its click
		/// (FrmSalesCS_Load) opens the customer list when psx is enabled, which LoadLabel's tooltip for
		/// btnSelectCustomer describes.
		/// </summary>
		private Button btnSelectCustomer { get { return psy; } }
		/// <summary>
		/// The header's three check boxes (checkBox1, ptd, ptb: one row, the same Enter, KeyPress, Leave
		/// and MouseDown handlers) are those LoadLabel captions together (checkBox1, chkLocation,
		/// chkCustomer); the two word names are taken in the designer's order (weak: nothing else
		/// tells ptd from ptb for them).
		/// </summary>
		private CheckBox chkLocation { get { return ptd; } }
		private CheckBox chkCustomer { get { return ptb; } }
		/// <summary>
		/// Labels that LoadLabel names, each the designer's label of the control it pairs with:
		/// lblInvoiceNo is ptg, beside the number combo pth (cboInvoiceNo); lblCustomer is pte, beside
		/// the customer lookup psx; lblSystemDate is ptj, beside the second date ptk (dtpCurrentDate),
		/// which LoadLabel gives the same tooltip as lblSystemDate; lblPurchaseCost is ptn ("purchase
		/// cost" by its designer text); lblBalance is pox, beside the balance box poy (bound to Balance);
		/// lblCurrency is pod, the first label of the payment page's amounts, whose designer text is
		/// "currency".
		/// </summary>
		private Label lblInvoiceNo { get { return ptg; } }
		private Label lblCustomer { get { return pte; } }
		private Label lblSystemDate { get { return ptj; } }
		private Label lblPurchaseCost { get { return ptn; } }
		private Label lblBalance { get { return pox; } }
		private Label lblCurrency { get { return pod; } }
		/// <summary>
		/// FrmSalesDemoCs.8.cs's views and data set: the header view whose current row it totals
		/// (dataView2) is pnb (Sales), which .3's save has just ended editing before it calls
		/// ItemTotalAmount; the lines (dataView4) are piv (SalesDetail), which the save ends editing
		/// next; the purchase lots (dataView3), which UpdateStock reloads into
		/// dsInventory1.PurchaseDetailLog, are ppg, the designer's view of pnf.PurchaseDetailLog, and
		/// dsInventory1 is pnf; the item list it finds an item's cost method in (viewVenderMaster) is
		/// pna, the Inventory view sorted by code, which .4 finds the same item in (pna.Find) before it
		/// calls UpdateStock; its reader (odbcDataReader1) is the screen's one reader piq.
		/// </summary>
		private DataView dataView2 { get { return pnb; } }
		private DataView dataView4 { get { return piv; } }
		private DataView dataView3 { get { return ppg; } }
		private dsInventory dsInventory1 { get { return pnf; } }
		private DataView viewVenderMaster { get { return pna; } }
		private OdbcDataReader odbcDataReader1 { get { return piq; } set { piq = value; } }
			/// <summary>
		/// Columns that LoadLabel captions, by the field each designer column shows:
		/// the order lines' view pqu and the shipment's view prw both begin with the document line's
		/// code (Symbol: pqv, prx) and both have the memo (Memo: prs, pso), and LoadLabel gives the
		/// shipment's number and memo columns the order's captions: colOrderNo, colShipNo and
		/// colOrderMemo, colShipMemo are those; the order's item code (colOrderItemCode) is pqw
		/// (ItemNo), next after the code, and its cost (colOrderCost, captioned "Cost") is prf (Cost).
		/// The inventory page's view ppy (gridViewInventory) begins with the code, item number and name
		/// (Symbol, ItemNo, NameC), which LoadLabel's first list of columns begins with (colItemNo,
		/// colItemCode, colItemDescription); weaker evidence: that list's other columns have no
		/// counterpart in ppy.
		/// </summary>
		private GridColumn colOrderNo { get { return pqv; } }
		private GridColumn colOrderItemCode { get { return pqw; } }
		private GridColumn colOrderCost { get { return prf; } }
		private GridColumn colOrderMemo { get { return prs; } }
		private GridColumn colShipNo { get { return prx; } }
		private GridColumn colShipMemo { get { return pso; } }
		private GridColumn colItemNo { get { return ppz; } }
		private GridColumn colItemCode { get { return pqa; } }
		private GridColumn colItemDescription { get { return pqb; } }
	}
}
