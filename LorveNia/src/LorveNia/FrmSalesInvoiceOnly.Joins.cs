// Joins: the names under which FrmSalesInvoiceOnly's pieces reach the objects that its designer
// (InitializeComponent in FrmSalesInvoiceOnly.cs) creates. The pieces name them in four sets that
// were never joined: .Records's (pTransaction, txtCode, gridViewDetail, ...), .Save's (PostCenter,
// GeneralLedger, tabControl1, ...), the short aq* names (the Load in .Designer.cs, .Print to .Lookups) and the
// designer's own. Each name below is the designer's member (or one member the pieces fill).
namespace LorveNia
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraTab;
	using System.Collections;
	using System.Data;
	using System.Windows.Forms;
	using static LorveNia.LorveNiaEnum;

	public partial class FrmSalesInvoiceOnly
	{
		// The data sets. The Load fills aqpq.Sales, .Inventory and .LastPrice, and .Records's ShowDetail
		// loads pySpecial.SalesDetail: the designer's dvSales, dvSalesDetail and dvInventory are views
		// of dsInventory1's Sales, SalesDetail and Inventory. The Load fills aqpk.Buyer, .Employee and
		// .TaxTable, the designer's dvBuyer, dvEmployee and dvTaxTable views of dsCommon1; the bank popup
		// shows aqpk.BankDetail, which .Save and the save steps read as GeneralLedger.BankDetail.
		// FrmSalesInvoiceOnlyC's Load fills the same tables of its dsInventory and dsSales.
		private dsInventory aqpq => this.dsInventory1;
		private dsInventory pySpecial => this.dsInventory1;
		private dsCommon aqpk => this.dsCommon1;
		private dsCommon GeneralLedger => this.dsCommon1;
		// The report data set whose two tables DisplayData clears and the report binds with a data
		// member: the designer's dsInventoryR1, as FrmSalesInvoiceHis's same step clears its
		// dsInventoryR (gyk) tables of the same ids.
		private dsInventoryR aqtd => this.dsInventoryR1;

		// The record list: the Load sorts aqpm by the record key (4345), moves to the record named in
		// the record box and shows its lines when it has rows (FrmSalesInvoiceOnlyC: dvInvoice), and
		// .Records's ShowDetail reads the current record of pTransaction (key 4345, customer 18157, rate,
		// terms) at the position that the header controls follow: dvSales, to which the designer binds
		// every header field. dvSalesNav (a second view of Sales, "moving through it does not move the
		// header controls") is not it. .Save's PostCenter is the list that the toolbar's moves, print
		// and delete act on (tbButton_Click, the toolbar handler this screen's BackColorChanged
		// reaches): the same record list (weaker: .Save names no column of its own sales table).
		private DataView aqpm => this.dvSales;
		private DataView pTransaction => this.dvSales;
		private DataView PostCenter => this.dvSales;
		// The record's lines: .Records's ShowDetail loads SalesDetail and reads pTransactionDetail, whose
		// grid gridDetail is (CancelTransaction); .Print's totals run over aqln and then refresh the two
		// detail grids. The designer's dgSalesDetail and dgSalesDetailExt both show dvSalesDetail.
		// .Save's mlinepostCenter is the lines' view that its save shows in gridControl3 and posts
		// (weaker: by its place in .Save's save, beside PostCenter).
		private DataView aqln => this.dvSalesDetail;
		private DataView pTransactionDetail => this.dvSalesDetail;
		private DataView mlinepostCenter => this.dvSalesDetail;
		// The customers: aqpn and .Records's CompanyAddress are searched for the record's customer code
		// (18157), the designer's dvBuyer (sorted by BuyerNo), as FrmSalesInvoiceHis's gyl (dvBuyer).
		private DataView aqpn => this.dvBuyer;
		private DataView CompanyAddress => this.dvBuyer;
		// The items: aqpl is searched for a line's item code (4542), the designer's dvInventory (sorted
		// by ItemNo, of the Inventory table the Load fills through GetInventorySI).
		private DataView aqpl => this.dvInventory;
		// The employees: the Load fills aqpk.Employee (dvEmployee's table) and nothing else reads it;
		// aqvz is the view that the Load lists as code and name and that the report searches for the
		// record's salesman (20014), the id FrmSalesInvoiceHis searches on a view sorted by
		// Employee_Id (weaker: the columns' ids are hidden).
		private DataView aqvz => this.dvEmployee;
		// The rate that .Records copies to a new record from the row found for the customer's code
		// (64448) is the column .Print takes as the tax rate of the record and its lines (17250): the
		// designer's dvTaxTable, the view (sorted by No) of the TaxTable the Load fills (weaker: .Records
		// names the view CurrencyExchange).
		private DataView CurrencyExchange => this.dvTaxTable;
		// The report rows, as FrmSalesInvoiceHis's same steps name them (weaker: the ids of the tables
		// are hidden): DisplayData's header rows (aqtc) are dvSOReport (His gym), its line rows (aqte)
		// dvSalesDetailR (His gyn), and the line layouts' rows of FillData2/FillData3 (aqre) dvSalesR
		// (His gxk).
		private DataView aqtc => this.dvSOReport;
		private DataView aqte => this.dvSalesDetailR;
		private DataView aqre => this.dvSalesR;

		// The tabs: aqoz is the window's tab control whose third page the Load drops without inventory
		// and which it turns to page 1 and back (FrmSalesInvoiceOnlyC: tabControl1); .Records's tabMain is
		// the tab control whose page change tabMain_SelectedIndexChanged handles, which the designer's
		// TabCtrlWindow_Click calls; .Save's tabControl1 is the same control (page 0 for save and report
		// steps). aqtn is the detail tab control (XtraTabControl, FrmSalesInvoiceOnlyC's
		// xtraTabControl1); aquq is its second page, whose caption LoadLabel sets after xtraTabPage1's.
		private TabControl aqoz => this.TabCtrlWindow;
		// The panel that the Load brings to the front after the record is shown (FrmSalesInvoiceOnly
		// .Designer.cs:253): PnlTop, the AccPanel docked Fill on the list page over PnlBottom, as
		// FrmSalesInvoiceC's Load brings its topPanel adx (.Load.cs:433) and FrmSalesInvoiceOnlyC's its
		// pnlCover (.Load.cs:236) to the front at the same place.
		private AccPanel aqpc => this.PnlTop;
		private TabControl tabMain => this.TabCtrlWindow;
		private TabControl tabControl1 => this.TabCtrlWindow;
		private XtraTabControl aqtn => this.TabCtrlDetail;
		private XtraTabPage aquq => this.xtraTabPage2;

		// The two detail grids and their views: gridDetail shows pTransactionDetail, gridControl3
		// (.Save) mlinepostCenter, aqto and aqur are refreshed after the lines' totals; gridViewDetail's
		// column menu is the designer's tbView_PopupMenuShowing. .Records's FormClose keeps the layouts of
		// the two views and of the record list's popup grid (pFindList), as FrmSalesInvoiceOnlyC's
		// same step keeps its two grid views' (auoe, auph) and its popup list's.
		private GridControl aqto => this.dgSalesDetail;
		private GridControl gridDetail => this.dgSalesDetail;
		private GridControl gridControl3 => this.dgSalesDetail;
		private GridView aqtp => this.tbViewSalesDetail;
		private GridView gridViewDetail => this.tbViewSalesDetail;
		private GridControl aqur => this.dgSalesDetailExt;
		private GridView aqus => this.tbViewSalesDetailExt;
		private GridView gridViewList => this.tbViewSalesDetailExt;
		private ListPopupGrid pFindList => this.aqls;
		// The record list's popup: its size is kept under the form's text and 48660 (.Records's closing
		// saves gridMain's, the Load restores aqlt's under the same key).
		private Popup gridMain => this.aqlt;
		// .Records's sort menu sets both sort columns ascending: the two grids are sorted by SeqNo
		// ascending (the designer's sort infos of colSeqNo and colSeqNoExt).
		private GridColumn colSortFirst => this.colSeqNo;
		private GridColumn colSortSecond => this.colSeqNoExt;

		// The detail grids' columns and lookups. The short names follow the original class's
		// declaration order through the grid section (aqtn, aqto, aqtp, then the columns), and
		// LoadLabel's captions pair the second grid's columns with the first's (aqut takes aqtq's,
		// aquu aqtw's, ...), as the designer's *Ext columns repeat the first grid's. The lookups'
		// lists agree with FrmSalesInvoiceOnlyC's (both warehouse lookups one list; the project and
		// department lookups the 17597 and 30118 lists).
		private GridColumn aqtq => this.colItemNo;
		private GridColumn aqtr => this.colDescription;
		private GridColumn aqts => this.colQty;
		private GridColumn aqtt => this.colFreeQty;
		private GridColumn aqtu => this.colPrice;
		private GridColumn aqtv => this.colAmount;
		private GridColumn aqtw => this.colDiscount;
		private GridColumn aqtx => this.colDiscAmt;
		private GridColumn aqty => this.colUnit;
		private GridColumn aqtz => this.colWarehouse;
		private RepositoryItemLookUpEdit aqua => this.repositoryItemLookUpEdit1;
		private GridColumn aqub => this.colCost;
		private GridColumn aquc => this.colTotalCost;
		private GridColumn aqud => this.colRemark;
		private GridColumn aqut => this.colItemNoExt;
		private GridColumn aquu => this.colDiscountExt;
		private GridColumn aquv => this.colDiscAmtExt;
		private GridColumn aquw => this.colUnitExt;
		private GridColumn aqux => this.colWarehouseExt;
		private RepositoryItemLookUpEdit aquy => this.repositoryItemLookUpEdit2;
		private GridColumn aquz => this.colCostExt;
		private GridColumn aqva => this.colTotalCostExt;
		private GridColumn aqvb => this.colTaxAmt;
		private GridColumn aqvc => this.colNetAmt;
		private GridColumn aqvd => this.colRemarkExt;
		private GridColumn aqve => this.colTaxCode;
		private RepositoryItemLookUpEdit aqvf => this.repositoryItemLookUpEdit3;
		private GridColumn aqvg => this.colProject;
		private RepositoryItemLookUpEdit aqvh => this.repositoryItemLookUpEdit4;
		private GridColumn aqvi => this.colSerialNo;
		private GridColumn aqvj => this.colDept;
		private RepositoryItemLookUpEdit aqvk => this.repositoryItemLookUpEdit5;

		// The record box: aqwh is the ButtonEdit that the record list's popup fills
		// (FrmMain.PopupDataGridShow takes a ButtonEdit) and whose text the Load moves to
		// (FrmSalesInvoiceOnlyC: txtInvoiceNo); .Records reads the record's code from txtCode (ShowDetail,
		// CancelTransaction). The designer's only ButtonEdit is TxtBranch, the first header box, whose
		// click and keys the designer wires to the record lookup's handlers (weaker: the designer binds
		// it to BranchNo).
		private DevExpress.XtraEditors.ButtonEdit aqwh => this.TxtBranch;
		private DevExpress.XtraEditors.ButtonEdit txtCode => this.TxtBranch;
		// The record box's menu (contextMenuStrip, on TxtBranch and ETCode): .Lookups's number dialogs take
		// the texts of the items that open them (LoadLabel's words 48842, 48844) as their titles, as
		// FrmSalesInvoiceC's (Menu1, Menu2), FrmSalesInvoiceOnlyC's (toolStripMenuItem1, 2) and
		// FrmSalesDCNote's (zvy, zvz) do: aqwf the last numbers' item pasteSpecialCode, aqwg the
		// missing numbers' item pasteSpecialDesc (the short names come just before aqwh, TxtBranch).
		private ToolStripMenuItem aqwf => this.pasteSpecialCode;
		private ToolStripMenuItem aqwg => this.pasteSpecialDesc;
		// The number box: the number button's step (.Display's AddButtonClickA) and the number menu's (.Lookups's
		// ShowLastNumbers, ShowMissingTaxNumbers) write the new number into aqpj and focus it, and the
		// layout gives the record box aqpj's height, as FrmSalesInvoiceC writes and focuses aed
		// (FrmSalesInvoiceC.Delivery.cs:150, .SplitRows.cs:796, 849) and gives aoj aed's height (.SplitRows.cs:878): aed is the
		// box at (130, 69) beside the number button agl (232, 69), sharing the record box's menu; here
		// ETCode at (129, 67), beside Bt_code (231, 67), with contextMenuStrip as TxtBranch.
		private TextBox aqpj => this.ETCode;
		// The last numbers that .Lookups's ShowLastNumbers lists (aqle, no parameter filled): .Save's SQLSelect,
		// which the load's set-up (InitialOdbcCommand) gives the text and the one date parameter (a
		// year before the working date) of FrmSalesInvoiceOnlyC's last-number command (odbcCommand12)
		// and FrmSalesInvoiceC's (objGetNoSeriesDateCommand): two pszFalse, the same piDatabase == 1
		// branch; nothing else runs it.
		private System.Data.Odbc.OdbcCommand aqle => this.SQLSelect;
		// The record's bank lines that .Lookups's LoadBankDetail and IsBankDetailBalanced read (aqlf, one
		// parameter, the record's 18157): .Save's SQLSelect2, which the set-up gives one document number
		// parameter (NVarChar 13, the size other screens give 18157) and which reads back the unposted
		// savPayment rows that .Save's Savepayment writes from the same BankDetail lines; nothing else
		// runs it. (Its parameter's name and 18157's are not shown to match: the hidden name stops it.)
		private System.Data.Odbc.OdbcCommand aqlf => this.SQLSelect2;
		// The bank total's box, at which the bank popup opens and into which UpdateBankTotal writes the
		// total: TxDocTotAmt, the read-only amount box beside the bank button BtRecalc, as
		// FrmSalesInvoiceC opens its bank popup at the read-only amount box beside its bank button
		// (txtAmount, bound to the column its total is written to; weaker: the column 33350 is hidden).
		private TextBox aqvx => this.TxDocTotAmt;
		// The exchange rate: made editable with currencies and given the rate (aqms) by FormatAmounts,
		// FrmSalesInvoiceOnlyC's txtExchangeRate; the designer's ETExcRate (bound to ExcRate).
		private TextBox aqri => this.ETExcRate;
		// The currency combo: the Load gives aqwn the list 29784 (FrmSalesInvoiceC's currency list adk,
		// .ReportRows.cs:136), and .Display's ComboEntry, the change step of the designer's CbCurrency, takes the
		// selling rate of aqwn's value when aqwn has the focus, as FrmSalesInvoice's same step
		// (biq_SelectedIndexChanged, .Checks.cs:29) reads the combo whose change it handles: CbCurrency.
		private ComboBox aqwn => this.CbCurrency;
		// The report chooser: .Print/.Lookups list the report layouts in aqrf and print the chosen one; .Save's
		// report edit and delete act on comboBox17. The designer's CbPrintForm (Description/No).
		private ComboBox aqrf => this.CbPrintForm;
		private ComboBox comboBox17 => this.CbPrintForm;
		// .Save's report lists, by FrmMain.GetReportType (the list of report types) and
		// GeneralPurpose.DeleteReport (the chooser's list and its copy), as FrmSalesInvoice passes its
		// own (beo; bem, ben): the lists that LoadReportList fills (aqnr the types, aqnp the chooser's
		// list, aqnq its copy).
		private ArrayList ReportData => this.aqnr;
		private ArrayList FieldReport => this.aqnp;
		private ArrayList AddInReport => this.aqnq;
		// The terms box, which .Records's number format tells apart by its name: the designer's ETTerms
		// (bound to Terms; TxCrTerm, unbound, is the payment kind's text aqrp, FrmSalesInvoiceOnly.Fields.cs).
		private TextBox txtTerms => this.ETTerms;
		// The document date and the due date: the designer wires ETDtDoc's change to .Lookups's
		// InvoiceDate_ValueChanged (through ETDtDoc_ValueChanged) and its list to the step that sets
		// aqmc, which that handler reads; the handler takes the changed date as aqrw and sets the due
		// date aqsy (aqrw plus the record's terms). The due date is the designer's payment date
		// ETDtPay (weaker: by its label LbPayDT). .Records's ShowDetail computes the same due date (a date
		// plus the record's terms, 20122) as atLastPrintDate (weaker: by the computation).
		private DateTimePicker aqrw => this.ETDtDoc;
		private DateTimePicker aqsy => this.ETDtPay;
		private DateTimePicker atLastPrintDate => this.ETDtPay;
		// The address lines that .Records lists for the customer: the designer's LstAddress.
		private ListBox lstAddress => this.LstAddress;
		// The attachment flag that ShowDetail shows when the record has attachments: the designer's only
		// picture box, PcFlag, hidden by default.
		private PictureBox picAttached => this.PcFlag;
		// The totals that .Print writes (the tax aqmm, the discounts aqml, the net total aqmj, as it writes
		// them back to the record) are the designer's total labels of those names (weaker: by the
		// values). .Records's ClearTotals zeroes four totals, the designer's four (the order of lblTotal1-4
		// is not shown; all four take the same zero).
		private Label aqti => this.LbTotTax;
		private Label aqth => this.LbTotDisc;
		private Label aqtf => this.LbTotAmt;
		// The four totals' titles, which the Load colours as buttons and LoadLabel names (hidden
		// words), as FrmSalesInvoiceOnlyC's label29-label32: the designer's four highlighted title
		// labels, in the order both declare them (weaker: which title is which is not shown).
		private Label aqtj => this.LbTotQtyTitle;
		private Label aqtk => this.LbTotTaxTitle;
		private Label aqtl => this.LbTotDiscTitle;
		private Label aqtm => this.LbTotAmtTitle;
		// The group that the Load colours and LoadLabel names between groupBox2 and groupBox4
		// (FrmSalesInvoiceOnlyC: groupBox3): the third group of the page that holds those two, the
		// designer's GrpAddress.
		private GroupBox aqpt => this.GrpAddress;
		private Label lblTotal1 => this.LbTotQty;
		private Label lblTotal2 => this.LbTotAmt;
		private Label lblTotal3 => this.LbTotDisc;
		private Label lblTotal4 => this.LbTotTax;
		// The form's design size: .Records's closing saves the form state with piFormWidth/piFormHeight, the
		// font-size steps pass aqmh/aqmg (width, height: GeneralPurpose's iFormW, iFormH), as
		// FrmSalesInvoiceCan passes one pair (mmg, mmf) to SaveFormState and ControlsSizeGet.
		private int piFormWidth => this.aqmh;
		private int piFormHeight => this.aqmg;
		// The form's own colour, kept at the Load's end (aqll), which .Save's toolbar step gives back
		// after FrmMain's signal (lightGreen), as FrmSalesDCNote's toolbar step gives back the colour
		// its Load keeps (zms).
		private System.Drawing.Color lightGreen => this.aqll;
		// The screen's one GeneralPurpose helper: .Save's DBOperation and .Records's pGeneral do its work
		// beside aqlp (.Records's closing saves the form state and grid size that the Load restores through
		// aqlp), as the siblings keep one (FrmSalesInvoiceCan's mlx, FrmSalesInvoiceOnlyC's
		// formFunctions).
		private GeneralPurpose DBOperation => this.aqlp;
		private GeneralPurpose pGeneral => this.aqlp;
		// The screen's toolbar state: the Load sets it (DisableAllExceptDeletePrintAttach) and shows it
		// (aqlk); .Records shows it as the page's normal toolbar and sets it (pToolbarText), as
		// FrmSalesInvoiceOnlyC keeps one (toolbarState); .Save's restore shows it under the name of the
		// Load's state (IconExceptDeleteandPrint, which nothing else sets).
		private RefreshToolbarText pToolbarText { get => this.aqlk; set => this.aqlk = value; }
		private RefreshToolbarText IconExceptDeleteandPrint => this.aqlk;
		// Print or preview: .Save's toolbar step sets mPrintMode (true to print, false to preview) and .Print's
		// PrintInvoice reads aqmf to print or preview.
		private bool mPrintMode { get => this.aqmf; set => this.aqmf = value; }
		// The loading flag: .Save's RecordChanged and .Display's DisplayPaymentAmount do nothing while it holds,
		// the Load clears it at its end (aqlz; FrmSalesInvoiceOnlyC's isLoading).
		private bool mLoading => this.aqlz;
	}
}
