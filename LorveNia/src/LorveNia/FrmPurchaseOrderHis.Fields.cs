namespace LorveNia
{
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using SpreadsheetGear.Windows.Forms;

	// Fields of FrmPurchaseOrderHis that no piece declares: the controls that its
	// InitializeComponent creates, and the names the other pieces use for them.
	public partial class FrmPurchaseOrderHis
	{
		private DevExpress.XtraReports.UI.XtraReport qdg;
		private DataView dvPurchaseDetail;
		private TextBox txtDeliveryDate;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxQuantityOrder;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxQuantityBonus;
		private TextBox txtDeliveryNo;
		private GroupBox grpDocAgainst;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxReferenceDate;
		private Label lblDocType;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxReferenceNo;
		private ComboBox cmbDocType;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxNumber;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riTaxNumber;
		private TextBox txtDocAgainstRef;
		private TextBox txtAuthorizeNo;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxDocRef;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riTaxDocRef;
		private TextBox txtDocumentationNo;
		private TextBox txtAuthorizeBy;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxSeq;
		private TextBox txtExportNo;
		private Label lblHeadLocation;
		private dsInventory dsInventory1;
		private TextBox txtEnd;
		private Label lblTaxAmount;
		private TextBox txtExportDocNumber;
		private DataView dvPurchase;
		private Label lblAmount;
		private TextBox txtRefund;
		private CheckBox chkIsTaxInclusive;
		private Label lblRefund;
		private ComboBox cmbRefund;
		private Label lblLocation;
		private Label lblTransportType;
		private ComboBox cmbFooter;
		private Label lblTradingPartner;
		private Label lblUnits;
		private Label lblTradingMode;
		private Label lblHeadUnits;
		private Label lblTradeTerm;
		private Label lblHeadTaxAmount;
		private Label lblCurrency;
		private Label lblHeadAmount;
		private Label lblTotalParcel;
		private Label lblGrossWeight;
		private TabPage tabGeneral;
		private Label lblMemo;
		private TextBox txtMemo;
		private Label lblNetWeight;
		private Label lblTaxType;
		private Label lblCost;
		private ComboBox cmbTransportType;
		private Label lblReceiveEmployee;
		private Label lblPaymentEmployee;
		private Label lblDeliveryDate;
		private Label lblDeliveryNo;
		private ComboBox cmbReceiveEmployee;
		private ComboBox cmbPaymentEmployee;
		private ComboBox cmbTradingPartner;
		private ComboBox cmbTradingMode;
		private TextBox txtTradeTerm;
		private TabControl tabControl1;
		private TextBox txtCurrency;
		private TextBox txtTotalParcel;
		private TextBox txtGrossWeight;
		private TextBox txtNetWeight;
		private TextBox txtTaxType;
		private TextBox txtCost;
		private TabPage tabSummary;
		private DevExpress.XtraGrid.GridControl gridSummary;
		private DataView dvPurchaseEx;
		private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
		private TabPage tabPurchase;
		private DevExpress.XtraGrid.Columns.GridColumn colSumLocation;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSumLocation;
		private DevExpress.XtraGrid.Columns.GridColumn colSumItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSumItem;
		private DevExpress.XtraGrid.Columns.GridColumn colSumName;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSumName;
		private DevExpress.XtraGrid.Columns.GridColumn colSumRefDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSumRefDate;
		private DevExpress.XtraGrid.Columns.GridColumn colSumRefNo;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSumRefNo;
		private AccPanel pnlPurchase;
		private DevExpress.XtraGrid.Columns.GridColumn colSumAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colSumTaxType;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSumTaxType;
		private DevExpress.XtraGrid.Columns.GridColumn colSumGroup;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSumGroup;
		private DevExpress.XtraGrid.Columns.GridColumn colSumPacking;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSumPacking;
		private DevExpress.XtraGrid.Columns.GridColumn colSumCost;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSumCost;
		private DevExpress.XtraGrid.Columns.GridColumn colSumQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSumQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn colSumUnit;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSumUnit;
		private DevExpress.XtraGrid.Columns.GridColumn colSumDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riSumDate;
		private DevExpress.XtraGrid.Columns.GridColumn colSumInclusive;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riSumInclusive;
		private DevExpress.XtraGrid.Columns.GridColumn colSumAccount;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSumAccount;
		private Button btnDN;
		private DevExpress.XtraGrid.Columns.GridColumn colSumItemNo;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riSumItemNo;
		private DataView dvVendor;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSumMemo;
		private TabPage tabTaxData;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
		private Button btnSearchTaxData;
		private DateTimePicker dtpTaxDataTo;
		private Label lblTaxDataTo;
		private DateTimePicker dtpTaxDataFrom;
		private Label lblTaxDataFrom;
		private DateTimePicker dtpReference;
		private DevExpress.XtraGrid.GridControl gridTaxData;
		private DataView dvTaxData;
		private dsAccount dsAccount1;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTaxData;
		private DevExpress.XtraGrid.Columns.GridColumn colDocRefTransType;
		private DevExpress.XtraGrid.Columns.GridColumn colDocRefNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colDocRefDate;
		private DevExpress.XtraGrid.Columns.GridColumn colVendorName;
		private DevExpress.XtraGrid.Columns.GridColumn colDocAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colWTaxAmount;
		private Button btnRefresh;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxBaseAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colWTaxRate;
		private DevExpress.XtraGrid.Columns.GridColumn colAccountTo;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxRate;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxRefNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colAccountID;
		private DevExpress.XtraGrid.Columns.GridColumn colDocAmountEx;
		private DevExpress.XtraGrid.Columns.GridColumn colRowID;
		private DateTimePicker dtpPeriod;
		private TabPage tabOwc;
		private AccPanel pnlOwc;
		private Button btnRefreshOwc;
		private DataView dvInventory;
		private DataView dvUnit;
		private DataView dvGroup;
		private DataView dvTaxPurchase;
		private DataView dvPOReport;
		private Label lblPeriod;
		private DataView dvTaxType;
		private DataView dvPurchaseR;
		private dsInventoryR dsInventoryR1;
		private DataView dvPurchaseDetailR;
		private DataView dvVendorList;
		private PictureBox picStatus;
		private ListBox lstVendorAddress;
		private dsCommon dsCommon1;
		private DevExpress.XtraTab.XtraTabControl tabDetail;
		private ComboBox cmbTerms;
		private DevExpress.XtraGrid.GridControl gridLine;
		private DevExpress.XtraGrid.Views.Grid.GridView gvLine;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLineTaxType;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit riLineMemo;
		private DevExpress.XtraTab.XtraTabPage tabTax;
		private DevExpress.XtraGrid.GridControl gridTax;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTax;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riTaxTaxType;
		private DateTimePicker dtpDocDate;
		private ComboBox cmbVendor;
		private Label lblDocDate;
		private Label lblTerms;
		private Label lblDocument;
		private ComboBox cmbDocNumber;
		private Label lblReference;
		private CheckBox chkTaxInclusive;
		private Label lblDocNo;
		private Label lblDueDate;
		private DateTimePicker dtpDueDate;
		private DevExpress.XtraGrid.Columns.GridColumn colLineAccount;
		private DevExpress.XtraGrid.Columns.GridColumn colLineName;
		private DevExpress.XtraGrid.Columns.GridColumn colLineQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn colLinePacking;
		private DevExpress.XtraGrid.Columns.GridColumn colLineCostPrice;
		private DevExpress.XtraGrid.Columns.GridColumn colLineAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colLineDiscount;
		private DevExpress.XtraGrid.Columns.GridColumn colLineTax;
		private DevExpress.XtraGrid.Columns.GridColumn colLineItemGroup;
		private DevExpress.XtraGrid.Columns.GridColumn colLineTaxType;
		private DevExpress.XtraGrid.Columns.GridColumn colLineQuantityOrder;
		private DevExpress.XtraGrid.Columns.GridColumn colLineQuantityBonus;
		private DevExpress.XtraGrid.Columns.GridColumn colLineReferenceDate;
		private DevExpress.XtraGrid.Columns.GridColumn colLineReferenceNo;
		private DevExpress.XtraGrid.Columns.GridColumn colLineNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colLineNote;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxAccount;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxDiscount;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxTax;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxItemGroup;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxTaxType;
		// Names the pieces give the designer's objects.
		private dsInventory qgm { get { return dsInventory1; } }
		private dsAccount qit { get { return dsAccount1; } }
		private DataView qgi { get { return dvPurchase; } }
		private DataView qgj { get { return dvPurchase; } }
		private DataView qdw { get { return dvPurchaseDetail; } }
		private DataView qix { get { return dvPurchaseEx; } }
		private DataView qil { get { return dvTaxData; } }
		private DataView qje { get { return dvVendor; } }
		private DataView qgh { get { return dvInventory; } }
		private DataView qia { get { return dvPOReport; } }
		private DataView qjb { get { return dvPurchaseR; } }
		private DataView qjd { get { return dvPurchaseDetailR; } }
		private dsInventoryR qjc { get { return dsInventoryR1; } }
		private GeneralPurpose qdz { get { return MyGeneralPurpose; } }
		private TabControl qfv { get { return tabControl1; } }
		private TabPage qiw { get { return tabSummary; } }
		private TabPage qig { get { return tabTaxData; } }
		private GridControl qlr { get { return gridSummary; } }
		private GridControl qjg { get { return gridTaxData; } }
		private GridView qkk { get { return gvLine; } }
		private GridView qlc { get { return gvTax; } }
		private GridView qls { get { return gvSummary; } }
		private GridView qjh { get { return gvTaxData; } }
		private ComboBox qfz { get { return cmbDocNumber; } }
		private ComboBox qiz { get { return cmbDocType; } }
		// The combo SaveRecord gives a value when none is chosen is the Info group's at (155, 228), where the twin
		// FrmSalesInvoiceHis's same statement reads gwh, its Billing group's cboLocationTo (FrmSalesInvoiceHis.3.cs:160).
		private ComboBox qgx { get { return cmbTradingMode; } }
		private ListBox qij { get { return lstVendorAddress; } }
		// The totals' whole-order tax box is the footer's box bound to IsTaxInclusive, as the twin's gvy (its footer's
		// chkTaxInclusive, bound to Is_TaxInclusive; FrmSalesInvoiceHis.4.cs:142).
		private CheckBox qgo { get { return chkIsTaxInclusive; } }
		private DateTimePicker qio { get { return dtpDocDate; } }
		private DateTimePicker qip { get { return dtpDueDate; } }
		private DateTimePicker qik { get { return dtpPeriod; } }
		private DateTimePicker qin { get { return dtpReference; } }
		private DateTimePicker qiq { get { return dtpTaxDataFrom; } }
		private DateTimePicker qir { get { return dtpTaxDataTo; } }
		// The totals row's four amounts, written where the twin's same statements write gzj, gzk, gzl, gzm
		// (FrmSalesInvoiceHis.4.cs:178-193; its designer's value labels at x 302, 112, 17, 207 under their captions):
		// this row's value labels at x 301, 111, 16, 206.
		private Label qka { get { return lblTaxAmount; } }
		private Label qkb { get { return lblAmount; } }
		private Label qkc { get { return lblLocation; } }
		private Label qkd { get { return lblUnits; } }
		// The report combo (the twin's gxl, cboTax, in its footer at (531, 29): FrmSalesInvoiceHis.4.cs:626-661 as
		// .TotalsReport's report steps here): the footer's combo at (537, 29).
		private ComboBox qib { get { return cmbFooter; } }
		// The header's check box right of the dates re-sorts the list (SortOption_CheckedChanged), where the twin's
		// SortSales reads gye (chkNtrPo, FrmSalesInvoiceHis.6.cs:124) at the same place of its header.
		private CheckBox qis { get { return chkTaxInclusive; } }
		// The attachment mark the document load shows, as the twin's hcq (picBuyerStatus; FrmSalesInvoiceHis.3.cs:475).
		private Control qni { get { return picStatus; } }
		// The lines' column the cell drawing tints: the third column, Quantity, as the twin's gzy (colQuantity;
		// FrmSalesInvoiceHis.6.cs:410).
		private GridColumn qkn { get { return colLineQuantity; } }
		// The six boxes FormatAmountBoxes formats, where the twin's hen formats gwa, gwd, gwf, gwg, gwq, gwr (FrmSalesInvoiceHis.5.cs:713;
		// its Billing group's boxes at y 23, 109, 166, 197 and its Vehicle group's at y 21, 50): the same places of the
		// Info and Deliver groups.
		private TextBox qgq { get { return txtCost; } }
		private TextBox qgt { get { return txtGrossWeight; } }
		private TextBox qgv { get { return txtCurrency; } }
		private TextBox qgw { get { return txtTradeTerm; } }
		private TextBox qhg { get { return txtDeliveryNo; } }
		private TextBox qhh { get { return txtDeliveryDate; } }
		// Form_Resize's boxes after the document number, by the twin's ResetLayout (FrmSalesInvoiceHis.6.cs:203-210)
		// at the same places: gvj (the header's wide combo), gwi, gxp (the Billing group's at y 258, 287), gws, gwt
		// (the Vehicle group's at y 79, 110; qih stands where the twin's gwt does, as qib is the report combo).
		private ComboBox qga { get { return cmbVendor; } }
		private ComboBox qgy { get { return cmbTradingPartner; } }
		private ComboBox qhi { get { return cmbTransportType; } }
		private ComboBox qhj { get { return cmbPaymentEmployee; } }
		private ComboBox qih { get { return cmbReceiveEmployee; } }
		private WorkbookView qjw { get { return workbookView1; } }
		private MemoryStream qnk { get { return ms; } }
		private MemoryStream qnl { get { return ms1; } }
		private int qek { get { return miOriginalWidth; } }
		private int qej { get { return miOriginalHeight; } }
		// Objects of the pieces that the designer does not hold.
		private DbCommand qdj, qdk, qdl, qdm, qdn, qdo, qdp, qdq;
		private OdbcCommand qdr;
		private DataRowView qdx;
		private DataTable qdy = new DataTable();
		private ArrayList qfs = new ArrayList(), qfh = new ArrayList(), qfa = new ArrayList(), qfd = new ArrayList(), qfj = new ArrayList();
		private ComboBox qne = new ComboBox();
		private TextBox qif = new TextBox(), qic = new TextBox();
		private bool qea, qeb, qec, qed, qee, qef, qeg, qeh, qei, qnn;
		private int qel;
		private double qem, qen, qeo, qep, qeq;
		private string qnm;
		private DialogResult qer;
		private LorveNiaEnum.RefreshToolbarText qdt;
		private Color qdu;
	}
}
