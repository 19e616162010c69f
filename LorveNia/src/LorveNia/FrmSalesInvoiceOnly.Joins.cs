// The names under which FrmSalesInvoiceOnly's steps reach the objects InitializeComponent creates.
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

		// The record list (Sales), to which every header field is bound.
		private DataView aqpm => this.dvSales;
		private DataView pTransaction => this.dvSales;
		private DataView PostCenter => this.dvSales;
		// The record's lines (SalesDetail).
		private DataView aqln => this.dvSalesDetail;
		private DataView pTransactionDetail => this.dvSalesDetail;
		private DataView mlinepostCenter => this.dvSalesDetail;
		// The customers, searched by customer code.
		private DataView aqpn => this.dvBuyer;
		private DataView CompanyAddress => this.dvBuyer;
		// The items, searched by item code.
		private DataView aqpl => this.dvInventory;
		// The employees, listed as code and name and searched for the record's salesman.
		private DataView aqvz => this.dvEmployee;
		// The tax rates (TaxTable).
		private DataView CurrencyExchange => this.dvTaxTable;
		// The report rows: headers (aqtc), lines (aqte) and the line layouts' rows (aqre).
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
		// The panel the Load brings to the front after the record is shown.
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
		// The record list's popup; its size is kept under the form's text.
		private Popup gridMain => this.aqlt;
		// .Records's sort menu sets both sort columns ascending: the two grids are sorted by SeqNo
		// ascending (the designer's sort infos of colSeqNo and colSeqNoExt).
		private GridColumn colSortFirst => this.colSeqNo;
		private GridColumn colSortSecond => this.colSeqNoExt;

		// The detail grids' columns and lookups.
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

		// The record box, which the record list's popup fills.
		private DevExpress.XtraEditors.ButtonEdit aqwh => this.TxtBranch;
		private DevExpress.XtraEditors.ButtonEdit txtCode => this.TxtBranch;
		// The record box's menu: the last numbers (aqwf) and the missing numbers (aqwg).
		private ToolStripMenuItem aqwf => this.pasteSpecialCode;
		private ToolStripMenuItem aqwg => this.pasteSpecialDesc;
		// The number box, which the number button and the number menu fill and focus.
		private TextBox aqpj => this.ETCode;
		// The last numbers that .Lookups's ShowLastNumbers lists (aqle, no parameter filled): .Save's SQLSelect,
		// which the load's set-up (InitialOdbcCommand) gives the text and the one date parameter (a
		// year before the working date) of FrmSalesInvoiceOnlyC's last-number command (odbcCommand12)
		// and FrmSalesInvoiceC's (objGetNoSeriesDateCommand): two pszFalse, the same piDatabase == 1
		// branch; nothing else runs it.
		private System.Data.Odbc.OdbcCommand aqle => this.SQLSelect;
		// The record's bank lines.
		private System.Data.Odbc.OdbcCommand aqlf => this.SQLSelect2;
		// The bank total's box, at which the bank popup opens.
		private TextBox aqvx => this.TxDocTotAmt;
		// The exchange rate: made editable with currencies and given the rate (aqms) by FormatAmounts,
		// FrmSalesInvoiceOnlyC's txtExchangeRate; the designer's ETExcRate (bound to ExcRate).
		private TextBox aqri => this.ETExcRate;
		// The currency combo.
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
		// The document date and the due date (the document date plus the record's terms).
		private DateTimePicker aqrw => this.ETDtDoc;
		private DateTimePicker aqsy => this.ETDtPay;
		private DateTimePicker atLastPrintDate => this.ETDtPay;
		// The address lines that .Records lists for the customer: the designer's LstAddress.
		private ListBox lstAddress => this.LstAddress;
		// The attachment flag that ShowDetail shows when the record has attachments: the designer's only
		// picture box, PcFlag, hidden by default.
		private PictureBox picAttached => this.PcFlag;
		// The total labels: tax, discounts and net total.
		private Label aqti => this.LbTotTax;
		private Label aqth => this.LbTotDisc;
		private Label aqtf => this.LbTotAmt;
		// The four totals' titles, which the Load colours as buttons.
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
