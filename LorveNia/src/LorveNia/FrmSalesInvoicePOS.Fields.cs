// Fields, controls and components of FrmSalesInvoicePOS.
namespace LorveNia
{
	using DataGridNetPlus.ColumnStyles;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraReports.UI;
	using System.Collections;
	using System.Data;
	using System.Data.Odbc;
	using System.Windows.Forms;

	public partial class FrmSalesInvoicePOS
	{
		private string adjustmentAccountId;
		private double adjustmentAmount;
		private string adjustmentCustSuppId;
		private string arAccountId;
		private string arCustSuppId;
		/// <summary>
		/// Created when the form object is created, before any constructor body runs. An
		/// ErrorProvider keeps at most one message per control, so setting a new error on a control
		/// replaces the old one, and an empty string removes its icon.
		/// </summary>
		private ErrorProvider atpg = new ErrorProvider();
		/// <summary>
		/// Not constructed here, so it stays null until some step assigns it. Any step that closes
		/// or hides it must first check for null.
		/// </summary>
		private FrmSplash atph;
		/// <summary>
		/// A report instance that exists from construction on. It is created here with no bands or
		/// data source; whatever step uses it has to supply those.
		/// </summary>
		private XtraReport atpi = new XtraReport();
		/// <summary>
		/// Each of these commands is created with no Connection and no CommandText. Before it is
		/// executed, a step must set both, and must also set the open transaction if one is in
		/// progress. ADO.NET throws InvalidOperationException when a command with no connection is
		/// executed, so leaving one unset fails at run time rather than silently.
		/// </summary>
		private OdbcCommand atpj = new OdbcCommand();
		private OdbcCommand atpk = new OdbcCommand();
		private OdbcCommand atpl = new OdbcCommand();
		private OdbcCommand atpm = new OdbcCommand();
		private OdbcCommand atpn = new OdbcCommand();
		private OdbcCommand atpo = new OdbcCommand();
		private OdbcCommand atpp = new OdbcCommand();
		private OdbcCommand atpq = new OdbcCommand();
		private OdbcCommand atpr = new OdbcCommand();
		private OdbcCommand atps = new OdbcCommand();
		private OdbcCommand atpt = new OdbcCommand();
		private OdbcCommand atpu = new OdbcCommand();
		private OdbcCommand atpv = new OdbcCommand();
		private OdbcCommand atpw = new OdbcCommand();
		private OdbcCommand atpx = new OdbcCommand();
		private OdbcCommand atpy = new OdbcCommand();
		private OdbcCommand atpz = new OdbcCommand();
		private OdbcCommand atqa = new OdbcCommand();
		private OdbcCommand atqb = new OdbcCommand();
		private OdbcCommand atqc = new OdbcCommand();
		private OdbcCommand atqd = new OdbcCommand();
		private OdbcCommand atqe = new OdbcCommand();
		private OdbcCommand atqf = new OdbcCommand();
		private OdbcCommand atqg = new OdbcCommand();
		private OdbcCommand atqh = new OdbcCommand();
		private OdbcCommand atqi = new OdbcCommand();
		private OdbcCommand atqj = new OdbcCommand();
		private OdbcCommand atqk = new OdbcCommand();
		private OdbcCommand atql = new OdbcCommand();
		private OdbcCommand atqm = new OdbcCommand();
		private OdbcCommand atqn = new OdbcCommand();
		private OdbcCommand atqo = new OdbcCommand();
		private OdbcCommand atqp = new OdbcCommand();
		private OdbcCommand atqq = new OdbcCommand();
		private OdbcCommand atqr = new OdbcCommand();
		private OdbcCommand atqs = new OdbcCommand();
		private OdbcCommand atqt = new OdbcCommand();
		private OdbcCommand atqu = new OdbcCommand();
		private OdbcCommand atqv = new OdbcCommand();
		private OdbcCommand atqw = new OdbcCommand();
		private OdbcCommand atqx = new OdbcCommand();
		private OdbcCommand atqy = new OdbcCommand();
		private OdbcCommand atqz = new OdbcCommand();
		private OdbcCommand atra = new OdbcCommand();
		private OdbcCommand atrb = new OdbcCommand();
		private OdbcCommand atrc = new OdbcCommand();
		private OdbcCommand atrd = new OdbcCommand();
		private OdbcCommand atre = new OdbcCommand();
		private OdbcCommand atrf = new OdbcCommand();
		private OdbcCommand atrg = new OdbcCommand();
		private OdbcCommand atrh = new OdbcCommand();
		private OdbcCommand atri = new OdbcCommand();
		/// <summary>
		/// A reader field that stays null until it is assigned from some command's ExecuteReader.
		/// Code that closes it at the end of a step has to allow for the case where no reader was
		/// ever opened.
		/// </summary>
		private OdbcDataReader atrj;
		/// <summary>
		/// Shared by any control it is given text for. SetToolTip on a control that already has a
		/// tip replaces that control's text.
		/// </summary>
		private ToolTip atrk = new ToolTip();
		/// <summary>
		/// Starts at the enum's zero value until assigned. Code that compares it against a specific
		/// toolbar state therefore sees that zero member before the first assignment.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText atrl;
		/// <summary>
		/// A System.Drawing.Color field defaults to Color.Empty, not Black. IsEmpty is therefore
		/// true until one of these two fields is assigned, and code restoring a saved colour from
		/// them before then would restore Empty.
		/// </summary>
		private System.Drawing.Color atrm;
		private System.Drawing.Color atrn;
		/// <summary>
		/// A DataView with no Table reports a Count of 0 and has no rows. Find or indexing on it
		/// works only after a step sets Table, and Find also needs Sort to be set.
		/// </summary>
		private DataView atro = new DataView();
		/// <summary>
		/// Null until a row is picked or assigned. Reading a column through it before that point
		/// throws NullReferenceException.
		/// </summary>
		private DataRowView atrp;
		/// <summary>
		/// The product popup is constructed here, but its Popup host (atrr) is left null. The same
		/// pattern holds for the unit popup with atrt and the zip code popup with atrv: each
		/// control exists from the start, and its host exists only once a step creates it.
		/// </summary>
		private ProductPopup atrq = new ProductPopup();
		private Popup atrr;
		private UnitPopup atrs = new UnitPopup();
		private Popup atrt;
		private ZipCodePopup atru = new ZipCodePopup();
		private Popup atrv;
		/// <summary>
		/// One instance per form, created at construction.
		/// </summary>
		private GeneralPurpose atrx = new GeneralPurpose();
		/// <summary>
		/// All of these bool flags start false and all of the ints below start at 0. A flag that
		/// should begin true must be set by a step; no initializer here does it.
		/// </summary>
		private bool atry;
		private bool atrz;
		private bool atsa;
		private bool atsc;
		private bool atsd;
		private bool atsf;
		private bool atsh;
		private bool atsi;
		private bool atsj;
		private bool atsk;
		private bool atsl;
		private bool atsm;
		private bool atsn;
		private bool atso;
		private bool atsp;
		private bool atsq;
		private bool atss;
		private bool atst;
		private bool atsu;
		private int atsv;
		private int atsw;
		private int atsx;
		private int atsy;
		private int atsz;
		private int attb;
		// The panel shown, on which the delete's routine turns (0 the detail panel).
		private int attc { get { return this.iCurrentPanel; } set { this.iCurrentPanel = value; } }
		/// <summary>
		/// Defaults to 0, which is also the default for the panel index behind attc.
		/// </summary>
		private int attd;
		/// <summary>
		/// These doubles start at 0.0. Dividing by one of them before it is set gives Infinity or
		/// NaN, not an exception. For example, 100 / 0.0 gives Infinity, and 0 / 0.0 gives NaN. A
		/// NaN then spreads through every sum it joins.
		/// </summary>
		private double atte;
		private double attf;
		private double attg;
		private double atth;
		private double attj;
		private double attk;
		/// <summary>
		/// These strings start as null, not empty. Concatenating a null string gives the other part
		/// unchanged, for example "A" + null gives "A". Calling a method such as Trim or Length on
		/// a null string throws.
		/// </summary>
		private string attm;
		private string attn;
		private string atto;
		private string attp;
		private string attq;
		private string attr;
		private string atts;
		private string attv;
		private string attx;
		private string attz;
		private string atua;
		private string atud;
		private string atue;
		private string atuf;
		private string atug;
		private string atuh;
		/// <summary>
		/// DialogResult defaults to None, the member with value 0. A check such as ==
		/// DialogResult.Yes therefore fails until a dialog's result has been stored here.
		/// </summary>
		private DialogResult atui;
		/// <summary>
		/// Each of these lists is created empty and non-null, so Count and Add can be used at once.
		/// ArrayList stores object, so every reader has to cast each element back to its own type.
		/// </summary>
		private ArrayList atuj = new ArrayList();
		private ArrayList atum = new ArrayList();
		private ArrayList atun = new ArrayList();
		private ArrayList atuo = new ArrayList();
		private ArrayList atuq = new ArrayList();
		private ArrayList atur = new ArrayList();
		private ArrayList atus = new ArrayList();
		private ArrayList atut = new ArrayList();
		private ArrayList atuv = new ArrayList();
		private ArrayList atuw = new ArrayList();
		private ArrayList atux = new ArrayList();
		private ArrayList atuy = new ArrayList();
		private ArrayList atuz = new ArrayList();
		private ArrayList atva = new ArrayList();
		private ArrayList atvb = new ArrayList();
		/// <summary>
		/// These controls are field-initialised, so each exists before any constructor code runs.
		/// Creating one gives it no parent; it shows only after it is added to a container's
		/// Controls.
		/// </summary>
		private TabControl tabMain = new TabControl();
		private Label atve = new Label();
		private TextBox atvf = new TextBox();
		private ComboBox cboInvoiceNo = new ComboBox();
		private Label atvi = new Label();
		private Label atvj = new Label();
		private Label atvk = new Label();
		private TextBox atvl = new TextBox();
		/// <summary>
		/// A typed dataset whose tables start empty. Each DataView over one of its tables sees rows
		/// only after that table is filled.
		/// </summary>
		private dsCommon atvm = new dsCommon();
		private Label atvn = new Label();
		private Label atvo = new Label();
		private DataView atvp = new DataView();
		private DataView atvq = new DataView();
		private dsInventory atvt = new dsInventory();
		private DataView atvu = new DataView();
		private DateTimePicker dtpInvoiceDate = new DateTimePicker();
		private DataView atvw = new DataView();
		private ComboBox atvx = new ComboBox();
		private Label atwa = new Label();
		private DataView atwb = new DataView();
		private TextBox atwc = new TextBox();
		private Label atwf = new Label();
		private CheckBox atwg = new CheckBox();
		private Label atwh = new Label();
		private Label atwi = new Label();
		private TextBox atwj = new TextBox();
		private TextBox atwk = new TextBox();
		private TextBox atwl = new TextBox();
		private TextBox atwm = new TextBox();
		private TextBox atwn = new TextBox();
		private Label atwo = new Label();
		private DataView atwp = new DataView();
		/// <summary>
		/// A DataGridTableStyle applies to a DataGrid only after it is added to the grid's
		/// TableStyles, and only when its MappingName equals the bound table's name. Otherwise the
		/// grid falls back to its default columns. Its column styles in turn show a field only when
		/// their MappingName matches a column name.
		/// </summary>
		private DataGridTableStyle atwq = new DataGridTableStyle();
		private DataGridTextBoxColumn atwr = new DataGridTextBoxColumn();
		private DataGridTextBoxColumn atws = new DataGridTextBoxColumn();
		private DataGridTextBoxColumn atwt = new DataGridTextBoxColumn();
		private TextBox atwu = new TextBox();
		private Label atwv = new Label();
		private TextBox atww = new TextBox();
		private ComboBox atwx = new ComboBox();
		private DateTimePicker atwy = new DateTimePicker();
		private TextBox atwz = new TextBox();
		private DataGrid atxb = new DataGrid();
		private DataGridTableStyle atxd = new DataGridTableStyle();
		private DataGridTextBoxColumn atxe = new DataGridTextBoxColumn();
		private DataGridTextBoxColumn atxf = new DataGridTextBoxColumn();
		private Label atxg = new Label();
		private Label atxh = new Label();
		private Label atxi = new Label();
		private Label atxk = new Label();
		private TextBox atxm = new TextBox();
		private TextBox atxn = new TextBox();
		private TextBox atxo = new TextBox();
		private DateTimePicker atxp = new DateTimePicker();
		private TextBox atxr = new TextBox();
		private TextBox atxs = new TextBox();
		private TextBox atxt = new TextBox();
		private Label atxu = new Label();
		private Label atxv = new Label();
		private Label atxw = new Label();
		private Label atxx = new Label();
		private ComboBox atxy = new ComboBox();
		private ComboBox atxz = new ComboBox();
		private Label atya = new Label();
		private TextBox atyb = new TextBox();
		private Label atyd = new Label();
		private Label atye = new Label();
		private Label atyj = new Label();
		private TextBox atyk = new TextBox();
		private TextBox atyl = new TextBox();
		private Label atyn = new Label();
		private DataGridTableStyle atyq = new DataGridTableStyle();
		/// <summary>
		/// Combo column styles from the DataGridNetPlus.ColumnStyles namespace. The same
		/// MappingName rules as for the text columns govern which field each one edits.
		/// </summary>
		private DataGridComboBoxColumn atyr = new DataGridComboBoxColumn();
		private DataGridComboBoxColumn atys = new DataGridComboBoxColumn();
		private DataGridTextBoxColumn atyt = new DataGridTextBoxColumn();
		/// <summary>
		/// Another typed dataset, separate from atvm and atvt. Rows filled into one of these
		/// datasets are not seen by views over the others.
		/// </summary>
		private SODataSet atyu = new SODataSet();
		private DataView atyv = new DataView();
		private DataView atyw = new DataView();
		private CheckBox atyx = new CheckBox();
		private CheckBox atyz = new CheckBox();
		private TextBox atzc = new TextBox();
		private CheckBox atzd = new CheckBox();
		private CheckBox atze = new CheckBox();
		private CheckBox atzf = new CheckBox();
		private CheckBox atzh = new CheckBox();
		private CheckBox atzi = new CheckBox();
		private CheckBox atzj = new CheckBox();
		private CheckBox atzk = new CheckBox();
		private CheckBox atzl = new CheckBox();
		private CheckBox atzm = new CheckBox();
		private ComboBox atzn = new ComboBox();
		private ComboBox atzp = new ComboBox();
		private DateTimePicker atzt = new DateTimePicker();
		private DataView atzv = new DataView();
		private CheckBox atzw = new CheckBox();
		private DataView atzx = new DataView();
		private DataView atzy = new DataView();
		private TextBox atzz = new TextBox();
		/// <summary>
		/// gcDetail shows gvDetail only once gvDetail is assigned as its MainView. The columns
		/// declared below appear in the view only after they are added to gvDetail.Columns.
		/// </summary>
		private GridControl gcDetail = new GridControl();
		private GridView gvDetail = new GridView();
		private GridColumn auac = new GridColumn();
		private GridColumn auae = new GridColumn();
		private GridColumn auag = new GridColumn();
		private GridColumn auai = new GridColumn();
		private GridColumn auak = new GridColumn();
		private GridColumn auam = new GridColumn();
		private GridColumn auao = new GridColumn();
		private GridColumn auaq = new GridColumn();
		private GridColumn auas = new GridColumn();
		private DataView auat = new DataView();
		private bool auav;
		/// <summary>
		/// An int despite its b prefix, so it starts at 0. Tests on it compare numbers, not true
		/// and false.
		/// </summary>
		private int bAddBarcode;
		private bool blnChanges;
		private Button btnCloseChange = new Button();
		private Button btnListingUp = new Button();
		private string cashAccountId;
		private string cashCustSuppId;
		private CheckBox cbe3DJPEG = new CheckBox();
		private CheckBox CbJual = new CheckBox();
		private ComboBox cboCustomer = new ComboBox();
		private ComboBox cboPaymentAccount = new ComboBox();
		private ComboBox cboSplitCardAccount = new ComboBox();
		private ComboBox cboSplitVoucherAccount = new ComboBox();
		private string chargeAccountId;
		private double chargeAmount;
		private CheckBox checkBox1 = new CheckBox();
		private CheckBox chkCashDrawer = new CheckBox();
		private CheckBox chkSkipPrint = new CheckBox();
		/// <summary>
		/// Like the commands above, these commands need a connection and text assigned before use.
		/// </summary>
		private OdbcCommand cmdCustomer = new OdbcCommand();
		private OdbcCommand cmdLedgerQuery = new OdbcCommand();
		private OdbcCommand cmdLedgerUpdate = new OdbcCommand();
		private GridColumn colInvoiceCode = new GridColumn();
		private GridColumn colInvoiceDescription = new GridColumn();
		private GridColumn colOutstandingCode = new GridColumn();
		private GridColumn colOutstandingName = new GridColumn();
		private GridColumn colSummaryAmount = new GridColumn();
		private GridColumn colSummaryDescription = new GridColumn();
		private GridColumn colSummaryQty = new GridColumn();
		private ComboBox comboBox12 = new ComboBox();
		private string currencyId;
		private string currentItemId;
		/// <summary>
		/// DataGridCell is a struct, so this field and lastCell default to row 0, column 0. That is
		/// the same value as a real top-left cell, so the default cannot mark "no cell yet";
		/// setItemCellEntered or another flag has to carry that.
		/// </summary>
		private DataGridCell currentSetItemCell;
		private bool customerChanged;
		private CustomerLookup customerLookup = new CustomerLookup();
		private DataView customersView = new DataView();
		/// <summary>
		/// Two DataGridNetPlus grids, each created at construction and separate from the plain
		/// DataGrid fields.
		/// </summary>
		private DataGridNetPlus.DataGridNetPlus dataGrid1 = new DataGridNetPlus.DataGridNetPlus();
		private double dAv_Price;
		private string defaultTaxAccountId;
		private string defaultTaxCustSuppId;
		private DataGrid dgBarcode = new DataGrid();
		private TextBox dgbTypeGroup = new TextBox();
		private DataGrid dgDetail = new DataGrid();
		private DataGridNetPlus.DataGridNetPlus dgInventoryCS = new DataGridNetPlus.DataGridNetPlus();
		private DataGrid dgInvoice = new DataGrid();
		private DataGrid dgItem = new DataGrid();
		private DataGrid dgOutstanding = new DataGrid();
		private DataGrid dgPOPayType = new DataGrid();
		private GridView dgrevenue = new GridView();
		private DataGrid dgRevenueSummary = new DataGrid();
		private DataGrid dgSetItems = new DataGrid();
		private ComboBox dgvG = new ComboBox();
		private TextBox dgvShort = new TextBox();
		/// <summary>
		/// Null until assigned, like atrj, oDataReader and ledgerReader.
		/// </summary>
		private OdbcDataReader drd2;
		private string dsInventoryGroup;
		private DataView dtlDataInvoice = new DataView();
		private DataView dtlGarmentTypeGroup = new DataView();
		private DataView dtlInventoryCS = new DataView();
		private DataView dtlInventoryGroup = new DataView();
		private DateTimePicker dtpSalesDate = new DateTimePicker();
		private DateTimePicker dtpSplitReceiptDate = new DateTimePicker();
		private string dtStr1;
		private DataView dtv3SaleACDB = new DataView();
		private DataView dvDiscount = new DataView();
		private DataView dvFittingLookup = new DataView();
		private DataView dvLookup = new DataView();
		private DataView dvOutstanding = new DataView();
		private DataView dvPOPayType = new DataView();
		private DataView dvUOMList = new DataView();
		/// <summary>
		/// Named commands with the same precondition as the others: each needs a Connection and
		/// CommandText set before it is executed.
		/// </summary>
		private OdbcCommand fcmdCheckSIDtl = new OdbcCommand();
		private OdbcCommand fcmdDeleteSalesInv = new OdbcCommand();
		private OdbcCommand flpCheckCustomer = new OdbcCommand();
		private OdbcCommand flpCheckStockTrans = new OdbcCommand();
		private OdbcCommand flpCustContact = new OdbcCommand();
		private OdbcCommand flpCustomer = new OdbcCommand();
		private OdbcCommand flpDeleteStockTrans = new OdbcCommand();
		private OdbcCommand flpNewMemo = new OdbcCommand();
		private OdbcCommand flpNewStockTrans = new OdbcCommand();
		private OdbcCommand flpStockBalance = new OdbcCommand();
		private OdbcCommand flpStockMast = new OdbcCommand();
		private OdbcCommand flpStockUOM = new OdbcCommand();
		private OdbcCommand flpUpdateAvgCost = new OdbcCommand();
		private OdbcCommand flpUpdateCost = new OdbcCommand();
		private OdbcCommand flpUpdateIssueFOC = new OdbcCommand();
		private OdbcCommand flpUpdateIssueQty = new OdbcCommand();
		private OdbcCommand flpUpdateQO = new OdbcCommand();
		/// <summary>
		/// Starts at 0. Any amount multiplied by an unset rate becomes 0, for example 250 * 0 = 0.
		/// Any amount divided by it becomes Infinity, so a home-currency total taken before the
		/// rate is set is wrong without any error being raised.
		/// </summary>
		private double fxRate;
		/// <summary>
		/// Popup hosts left null, like atrr, atrt and atrv.
		/// </summary>
		private Popup glFittingPopUp;
		private Popup glItemPopUp;
		private GroupBox groupBox2 = new GroupBox();
		private GroupBox groupBox4 = new GroupBox();
		private GroupBox grpChange = new GroupBox();
		private string gstAccountId;
		private string gstCustSuppId;
		/// <summary>
		/// Defaults to 0, which is a valid first-row position. A saved position therefore cannot be
		/// told apart from an unset one.
		/// </summary>
		private int gvMaster_lsPosition;
		private int iAddBarcode;
		/// <summary>
		/// The field that attc reads and writes. Changing either name therefore changes the same
		/// value.
		/// </summary>
		private int iCurrentPanel;
		// The designed size (atsw, atsv), which the load passes to ControlsSizeSave.
		private int iFormHeight => this.atsv;
		/// <summary>
		/// An expression-bodied property with no backing field of its own. Each read returns the
		/// current atsw, so assigning atsw later changes what iFormWidth returns.
		/// </summary>
		private int iFormWidth => this.atsw;
		private bool isBarcodeAdding;
		private bool isChange;
		private bool isCustomerNoChanged;
		// The flag the Load clears as its last step (atsk), under .Payment's name.
		private bool isLoading => this.atsk;
		/// <summary>
		/// A panel created at construction, with no children added here.
		/// </summary>
		private Panel LItemPanel = new Panel();
		private bool isPaying;
		private DataGridCell lastCell;
		private int lastSetItemRow;
		private Label lblPayStatus = new Label();
		private Label lblPayStatus2 = new Label();
		private Label lblToggle = new Label();
		private OdbcDataReader ledgerReader;
		/// <summary>
		/// A separate PopupDataGridProd instance from atrq. Data or columns set on one do not
		/// appear in the other.
		/// </summary>
		private PopupDataGridProd lookupForm = new PopupDataGridProd();
		private Popup lookupPopup;
		private DataView lookupView = new DataView();
		private OdbcCommand oCmdPD = new OdbcCommand();
		private OdbcCommand oCmdRD = new OdbcCommand();
		private OdbcCommand oCmdRD1 = new OdbcCommand();
		private OdbcCommand oCmdRE = new OdbcCommand();
		private OdbcCommand oCmdSales = new OdbcCommand();
		private OdbcCommand oCmdUD = new OdbcCommand();
		private OdbcDataReader oDataReader;
		private string otherAccountId;
		private string otherCustSuppId;
		/// <summary>
		/// Two independent LookupGrid instances. Each has its own GridControl and GridView.
		/// </summary>
		private LookupGrid oView3 = new LookupGrid();
		private LookupGrid oView4 = new LookupGrid();
		private bool pbIsEditMode;
		private bool pbIsLookupClosed;
		private bool pbIsNewEntry;
		private bool pbIsViewMode;
		private bool pblnDelete;
		private bool pblnFound;
		private bool pblnNew;
		private bool pblnRetrieving;
		private bool pblnStockError;
		private bool pblnUpdating;
		/// <summary>
		/// Starts at 0.0, so tax computed from it before assignment comes out as 0.
		/// </summary>
		private double pdTaxRate;
		private double pdTotAmt;
		private Panel pnlDetail = new Panel();
		private Panel pnlInvoicePAy = new Panel();
		private Popup popupLookup;
		private string puiUnqID;
		private double receiptAmount;
		private string sCurrentItemNo;
		private bool setItemCellEntered;
		/// <summary>
		/// Starts at 0. A limit check against it before assignment treats every row as over the
		/// limit.
		/// </summary>
		private int setItemRowLimit;
		private bool setItemsActive;
		private DataView setItemsView = new DataView();
		private OdbcCommand SrchVEInv = new OdbcCommand();
		/// <summary>
		/// Starts at 0, which is also a valid first column index.
		/// </summary>
		private int stockColumnNo;
		private double totalGstAmount;
		/// <summary>
		/// Like the other table styles, it applies only once it is added to a grid's TableStyles
		/// with a MappingName that matches the bound table.
		/// </summary>
		private DataGridTableStyle tsOutstanding = new DataGridTableStyle();
		/// <summary>
		/// Text boxes created at construction. Their Text starts empty, so parsing an amount from
		/// one before entry fails or must default.
		/// </summary>
		private TextBox txtAddress = new TextBox();
		private TextBox txtAttention = new TextBox();
		private TextBox txtBatchId = new TextBox();
		private TextBox txtCashReceived = new TextBox();
		private TextBox txtChange = new TextBox();
		private TextBox txtContact = new TextBox();
		private TextBox txtCustomerCode = new TextBox();
		private TextBox txtCustomerId = new TextBox();
		private TextBox txtCustomerNo = new TextBox();
		private TextBox txtDebtorCode = new TextBox();
		private TextBox txtDebtorName = new TextBox();
		private TextBox txtDetailAmount = new TextBox();
		private TextBox txtPayAmt1 = new TextBox();
		private TextBox txtPayAmt2 = new TextBox();
		private TextBox txtPayAmt3 = new TextBox();
		private TextBox txtPayAmt4 = new TextBox();
		private TextBox txtPaymentAmount = new TextBox();
		private TextBox txtPaymentReference = new TextBox();
		private TextBox txtPayRef1 = new TextBox();
		private TextBox txtPayRef2 = new TextBox();
		private TextBox txtPayRef3 = new TextBox();
		private TextBox txtPayTotal = new TextBox();
		private TextBox txtReference = new TextBox();
		private TextBox txtRemark = new TextBox();
		private TextBox txtSource = new TextBox();
		private TextBox txtSplitCardAmount = new TextBox();
		private TextBox txtSplitCardNumber = new TextBox();
		private TextBox txtSplitCashAmount = new TextBox();
		private TextBox txtSplitOtherAmount = new TextBox();
		private TextBox txtSplitOtherType = new TextBox();
		private TextBox txtSplitVoucherAmount = new TextBox();
		private TextBox txtSplitVoucherNumber = new TextBox();
		private TextBox txtTotalAmount = new TextBox();

		/// <summary>The product popup under the short names the steps use.</summary>
		private class ProductPopup : PopupDataGridProd
		{
			/// <summary>
			/// Each property has only a getter and returns the named base-class member, so dj and
			/// gridControl3 are the same object. A change through either name shows in both, and
			/// replacing the object has to be done through the base member.
			/// </summary>
			internal GridControl dj { get { return gridControl3; } }
			internal GridView dn { get { return gridView2; } }
			internal GridColumn dk { get { return gridColumn4; } }
			internal GridColumn dl { get { return gridColumn5; } }
			internal GridColumn dm { get { return gridColumn6; } }
			/// <summary>
			/// Returns the base class's colstaff_image column.
			/// </summary>
			internal GridColumn dp { get { return colstaff_image; } }
		}

		/// <summary>The zip code popup (atzx, the zip codes Load reads): its grid ynn and columns yno, ynp, ynq.</summary>
		private class ZipCodePopup : UserControl
		{
			/// <summary>
			/// Each ZipCodePopup builds its own grid, view and three columns at construction.
			/// </summary>
			internal GridControl ynn = new GridControl();
			internal GridView view = new GridView();
			internal GridColumn yno = new GridColumn(), ynp = new GridColumn(), ynq = new GridColumn();

			/// <summary>
			/// The constructor sets MainView before adding the columns, so the columns are added to
			/// the view the grid will show. They take collection indexes 0, 1 and 2 in the order
			/// yno, ynp, ynq. No FieldName is set here, so each column shows data only after a step
			/// binds it to a field.
			/// </summary>
			public ZipCodePopup()
			{
				this.ynn.Dock = DockStyle.Fill;
				this.ynn.MainView = this.view;
				this.view.Columns.AddRange(new GridColumn[] { yno, ynp, ynq });
				// Added as the control's only child; with Dock Fill it takes the whole popup area.
				this.Controls.Add(this.ynn);
			}
		}

		/// <summary>A lookup list: its grid and the grid's view (GridView, also MainView).</summary>
		private class LookupGrid : UserControl
		{
			internal GridControl Grid = new GridControl();
			internal GridView GridView = new GridView();
			/// <summary>
			/// MainView reads the GridView field each time. Assigning a new view to that field
			/// after construction changes MainView, but Grid.MainView keeps the view set in the
			/// constructor.
			/// </summary>
			internal GridView MainView { get { return GridView; } }

			/// <summary>
			/// No columns are added here. Each LookupGrid's view starts empty, and its columns must
			/// be supplied by whatever uses it.
			/// </summary>
			public LookupGrid()
			{
				this.Grid.Dock = DockStyle.Fill;
				this.Grid.MainView = this.GridView;
				this.Controls.Add(this.Grid);
			}
		}

		/// <summary>The customer lookup: its search grid.</summary>
		private class CustomerLookup : UserControl
		{
			/// <summary>
			/// Docked and added, but this constructor assigns no MainView and no data source to the
			/// grid.
			/// </summary>
			internal GridControl SearchGrid = new GridControl();

			public CustomerLookup()
			{
				this.SearchGrid.Dock = DockStyle.Fill;
				this.Controls.Add(this.SearchGrid);
			}
		}

		/// <summary>The unit popup under the short names the steps use.</summary>
		private class UnitPopup : PopupDataGridUM
		{
			/// <summary>
			/// Getter-only aliases for the base class's gridPopup, viewPopup, colId and colName.
			/// Each returns the same object as the base member.
			/// </summary>
			internal GridControl orv { get { return gridPopup; } }
			internal GridView ory { get { return viewPopup; } }
			internal GridColumn orw { get { return colId; } }
			internal GridColumn orx { get { return colName; } }
		}
	}
}
