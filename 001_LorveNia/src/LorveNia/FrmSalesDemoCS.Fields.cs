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
		private ArrayList accountList = new ArrayList(), allocationList = new ArrayList(), batchList = new ArrayList(), carrierList = new ArrayList(), customerList = new ArrayList(), departmentList = new ArrayList(), departmentList1 = new ArrayList(), departmentList2 = new ArrayList(), departmentList3 = new ArrayList(), departmentList4 = new ArrayList();
		private ArrayList discountList = new ArrayList(), employeeList = new ArrayList(), locationList = new ArrayList(), plo = new ArrayList(), plp = new ArrayList(), plr = new ArrayList(), plx = new ArrayList(), plz = new ArrayList();
		private ArrayList pmc = new ArrayList(), pmd = new ArrayList(), pme = new ArrayList(), pmf = new ArrayList(), pmg = new ArrayList(), pmi = new ArrayList(), pmo = new ArrayList(), pmp = new ArrayList(), priceLevelList = new ArrayList(), serialNumberList = new ArrayList();
		private ArrayList shippingMethodList = new ArrayList(), symbolList = new ArrayList(), symbolListCopy = new ArrayList(), territoryList = new ArrayList(), unitList = new ArrayList();
		private string alertQtySetting, controlAllocation, controlAmount1, controlAmountType, controlCloseDate, controlCustomer, controlTerritory, controlTransID, pkw;
		private string pkx, pky, pld, ple, plf, plh, pli, plj, plk, pll;
		private string plm, pvn;
		private Button btnEdit, btnPrint, btnSelectCustomer, ppi, ppq, psy, pta, pug, put;
		private ComboBox cboAccount, cboCarrier, cboDiscount, cboPaymentMethod, cboPriceLevel, cboShippingMethod, cboSymbol, pnp;
		private ComboBox pnq, poa, pob, pot, pow, poz, ppc, ppr, pps, pth;
		private ComboBox pud;
		private CheckBox checkBox1, chkCustomer, chkLocation, pos, ptb, ptd;
		private Color pit, piu;
		private GridColumn colBalance, colBalanceCustomer, colBalanceDate, colBalanceDeliveryNo, colBalanceReference, colCustomField, colDeliveryDate, colDeliveryItemCode, colDeliveryNo, colDeliveryQuantity;
		private GridColumn colInvoiceNo, colItemCode, colItemDescription, colItemNo, colLocation, colLocationRemain, colOrderAlertQuantity, colOrderCost, colOrderDiscount;
		private GridColumn colOrderItemCode, colOrderLocation, colOrderMemo, colOrderNo, colOrderPrinted, colOrderStockOnHand, colOrderTaxExempt, colOrderTaxable, colOrderUnit;
		private GridColumn colPrice, colPurchaseCost, colQuantity, colQuantityRemain, colSalesCurrency, colSalesCurrency2, colShipAlertQuantity, colShipBatch, colShipDiscount, colShipEstimate;
		private GridColumn colShipInvoiceNo, colShipLocation, colShipMemo, colShipNo, colShipOrderQuantity, colShipPrinted, colShipShippedQuantity, colShipStockOnHand, colShipTaxExempt, colShipTaxable;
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
		private Label lblAddress, lblAddressInfo, lblAttach, lblAttention, lblAutoPrint, lblBalance, lblCity, lblCountry;
		private Label lblCurrency, lblCustomer, lblCustomerReference, lblDate, lblEmail, lblFax, lblGrossTotal, lblGrossTotal2, lblGrossTotal3;
		private Label lblInventoryTotal, lblInventoryTotal2, lblInvoice, lblInvoiceNo, lblInvoiceTitle, lblItemCount, lblPhone, lblPostDate, lblPrice, lblPurchaseCost;
		private Label lblReference, lblSales, lblState, lblSystemDate, lblTaxID, lblZipCode, pmw, pmx, pmy;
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
		private DataView dataView2, dataView3, dataView4, viewVenderMaster;
		private double dblDiscountAmount, dblNet, dblTax, dblTaxIncDiscount, dblTaxIncSales, dblTaxIncTax, dblTotalAmount, pdblTaxAmount;
		private double pdblTaxableAmount;
		private dsInventory dsInventory1;
		private OdbcDataReader odbcDataReader1;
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
	}
}
