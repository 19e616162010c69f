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
		// The data sets: dvSales, dvSalesDetail and dvInventory are views of dsInventory1's Sales, SalesDetail and
		// Inventory; dvBuyer, dvEmployee and dvTaxTable of dsCommon1's Buyer, Employee and TaxTable; the bank popup
		// shows BankDetail of dsCommon1.
		private dsInventory aqpq => this.dsInventory1;
		private dsInventory pySpecial => this.dsInventory1;
		private dsCommon aqpk => this.dsCommon1;
		private dsCommon GeneralLedger => this.dsCommon1;
		// The report data set whose two tables DisplayData clears and the report binds with a data member.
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

		// The tabs: the window's tab control (TabCtrlWindow), whose third page the Load drops without inventory and
		// which it turns to page 1 and back; aqtn is the detail tab control, aquq its second page.
		private TabControl aqoz => this.TabCtrlWindow;
		// The panel the Load brings to the front after the record is shown.
		private AccPanel aqpc => this.PnlTop;
		private TabControl tabMain => this.TabCtrlWindow;
		private TabControl tabControl1 => this.TabCtrlWindow;
		private XtraTabControl aqtn => this.TabCtrlDetail;
		private XtraTabPage aquq => this.xtraTabPage2;

		// The two detail grids and their views; the closing keeps the layouts of the two views and of the record
		// list's popup grid.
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
		// The last numbers that ShowLastNumbers lists: one date parameter, a year before the working date.
		private System.Data.Odbc.OdbcCommand aqle => this.SQLSelect;
		// The record's bank lines.
		private System.Data.Odbc.OdbcCommand aqlf => this.SQLSelect2;
		// The bank total's box, at which the bank popup opens.
		private TextBox aqvx => this.TxDocTotAmt;
		// The exchange rate: made editable with currencies and given the rate (aqms) by FormatAmounts.
		private TextBox aqri => this.ETExcRate;
		// The currency combo.
		private ComboBox aqwn => this.CbCurrency;
		// The report chooser: .Print/.Lookups list the report layouts in aqrf and print the chosen one; .Save's
		// report edit and delete act on comboBox17. The designer's CbPrintForm (Description/No).
		private ComboBox aqrf => this.CbPrintForm;
		private ComboBox comboBox17 => this.CbPrintForm;
		// The report lists: the types (aqnr), the chooser's list (aqnp) and its copy (aqnq).
		private ArrayList ReportData => this.aqnr;
		private ArrayList FieldReport => this.aqnp;
		private ArrayList AddInReport => this.aqnq;
		// The terms box, which the number format tells apart by its name.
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
		// The group the Load colours and LoadLabel names between groupBox2 and groupBox4.
		private GroupBox aqpt => this.GrpAddress;
		private Label lblTotal1 => this.LbTotQty;
		private Label lblTotal2 => this.LbTotAmt;
		private Label lblTotal3 => this.LbTotDisc;
		private Label lblTotal4 => this.LbTotTax;
		// The form's design size, which the closing saves with the form state and the font-size steps scale from.
		private int piFormWidth => this.aqmh;
		private int piFormHeight => this.aqmg;
		// The form's own colour, kept at the Load's end and given back after FrmMain's signal.
		private System.Drawing.Color lightGreen => this.aqll;
		// The screen's GeneralPurpose helper.
		private GeneralPurpose DBOperation => this.aqlp;
		private GeneralPurpose pGeneral => this.aqlp;
		// The screen's toolbar state, which the Load sets and shows.
		private RefreshToolbarText pToolbarText { get => this.aqlk; set => this.aqlk = value; }
		private RefreshToolbarText IconExceptDeleteandPrint => this.aqlk;
		// Print or preview: .Save's toolbar step sets mPrintMode (true to print, false to preview) and .Print's
		// PrintInvoice reads aqmf to print or preview.
		private bool mPrintMode { get => this.aqmf; set => this.aqmf = value; }
		// The loading flag: RecordChanged and DisplayPaymentAmount do nothing while it holds; the Load clears it at its end.
		private bool mLoading => this.aqlz;
	}
}
