// Fields of FrmSalesInvoiceHis; names the designer does not create are created here.
namespace LorveNia
{
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;

	public partial class FrmSalesInvoiceHis
	{
		/// <summary>
		/// None of these views is created in this file. Each is also read through a short alias
		/// below, such as dvSales as gvs, dvSalesDetail as gti and dvBuyer as gyl. An alias reads
		/// this field on every access, so it always sees the view the field holds at that moment.
		/// </summary>
		private System.Data.DataView dvSalesDetail, dvSales, dvBuyer, dvTaxData, dvEmployee, dvInventory, dvTaxType, dvFreightType, dvTaxTable, dvSOReport, dvBuyerReport, dvSalesReport, dvSalesDetailReport;
		/// <summary>
		/// This dataset has two aliases below, gvw and dsInventory. Code using either name works on
		/// this same instance.
		/// </summary>
		private dsInventory dsInventoryData;
		private HelpProvider helpProvider;
		/// <summary>
		/// The tab control is read under three names: this one, gve, and groupBox3. groupBox3
		/// returns gve typed as a Control.
		/// </summary>
		private TabControl tabControl;
		/// <summary>
		/// tabTax is also read as gxq.
		/// </summary>
		private TabPage tabSalesInvoice, tabAdditional, tabTax, tabPrintView;
		private AccPanel panelInvoice, panelPrint;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2, splitContainerControl3, splitTax;
		private Button btnSONumber, btnSOLookup, btnTaxRefresh, btnPrint;
		private Label lblInvoiceDate, lblDeliveryDate, lblBuyer, lblDueDate, lblSalesMan, lblSODate, lblLocation, lblSalesOrderHeader, lblTaxAmountValue, lblTaxValue, lblSalesOrderValue, lblTotalValue, lblTotalHeader, lblTaxAmountHeader, lblTaxHeader, lblNarration, lblDeliveryMan, lblHelpers, lblDriverMobile, lblVehicleNo, lblPrintColour, lblPointId, lblInvoiceType, lblPaidId, lblDiscountAccount, lblFreightType, lblLocationTo, lblTotalTax, lblFreightAmount, lblTotalTransAmount, lblCurrencyRate, lblCurrencyName, lblTotalAmount, lblReferenceNo, lblTaxTo, lblTaxFrom;
		private DateTimePicker dtpDeliveryDate, dtpInvoiceDate, dtpDueDate, dtpSODate, dtpTaxTo, dtpTaxFrom;
		private ComboBox cboSalesMan, cboLocation, cboTax, cboDeliveryMan, cboDriver, cboPrintColour, cboInvoiceType, cboCash, cboDiscountAccount, cboFreightType, cboLocationTo;
		/// <summary>
		/// The dsCommon property below returns this same field.
		/// </summary>
		private dsCommon dsCommonData;
		private TextBox txtSONumber, txtNarration, txtDriverMobile, txtVehicleNo, txtPanelColor, txtSpecialColour, txtSpecialPrint, txtFrontSideColour, txtBackCoverSideColour, txtSignBoardSideColour, txtSignBoardTopColour, txtPointId, txtCashAmount, txtTaxAmount, txtFreightAmount, txtTotalTransAmount, txtCurrencyRate, txtCurrencyName, txtInvoiceAmount, txtReferenceNo;
		private CheckBox chkNtrPo, checkBox1, chkTaxInclusive;
		private ListBox lstInfo;
		private DevExpress.XtraTab.XtraTabControl tabDetails;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1, tabPageDetail2;
		private DevExpress.XtraGrid.GridControl gridDetail, gridDetail2, gridTax;
		/// <summary>
		/// viewDetail, viewDetail2 and viewTax are also read as gzt, haw and gyq. gridTax is read
		/// as gyp.
		/// </summary>
		private GridView viewDetail, viewDetail2, viewTax;
		private GridColumn colItemId, colItemDescription, colQuantity, colUnit, colUnitPrice, colExtendedPrice, colDiscountPercent, colDiscAmt, colExtraDescription, colToItem, colItemTotal, colTaxableAmount, colItemTotalFC, colPrice, colAccountId, colItemName, colItemId2, colQuantity2, colUnitPrice2, colDiscountPercent2, colUnit2, colExtendedPrice2, colDiscAmt2, colTaxableAmount2, colItemTotal2, colItemTotalFC2, colAccount2, colTax2, colTaxAmount2, colTaxCode2, colPrice2, colItemName2, colTaxInvoiceNo, colTaxDate, colTaxAccount, colTaxQuantity, colTaxLedgerCode, colTaxAmountValue, colTaxAmt, colTaxRate, colTaxId, colTaxDebitId, colTaxCredit, colTaxOtherId, colTaxTotal, colTaxLineNo, colTaxTotalFC, colTaxDescription, colTaxSalesClerk, colTaxDiscount, colTaxInventory, colTaxReferenceNo;
		private RepositoryItemLookUpEdit lookupItem, lookupUnit, lookupAccount, lookupTax, lookupTaxCode, lookupEmployee, lookupInventory;
		private RepositoryItemMemoEdit memoItemName;
		private RepositoryItemButtonEdit btnEditItem, repoButton, repoDetailButton;
		private RepositoryItemTextEdit repoText1, repoText2, repoText3, repoText4, repoText5, repoText6, repoText7, repoTextReadOnly, repoText8, repoDetailText1, repoDetailText2, repoDetailText3, repoDetailTextReadOnly, repoDetailText4, repoDetailText5, TextQuantityBac;
		private RepositoryItemDateEdit repoDate, repoDetailDate;
		private GroupBox groupBox4, grpColour, groupBox2;
		/// <summary>
		/// This dataset is also read as gyf.
		/// </summary>
		private dsAccount dsAccountData;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookView;
		private SpreadsheetGear.Windows.Forms.FormulaBar formulaBar;
		/// <summary>
		/// This dataset is also read as gyk.
		/// </summary>
		private dsInventoryR dsInventoryReport;
		private PictureBox picBuyerStatus;
		/// <summary>
		/// From here to gyk, each short name is a get-only expression-bodied property, not a field.
		/// It holds no state of its own and returns the named field on every read, so nothing can
		/// be assigned through it. It yields null until that field has been set.
		/// </summary>
		private TabControl gve => tabControl;
		private ComboBox gvi => cboLocation;
		private ComboBox gvj => cboSalesMan;
		private TextBox gvp => txtSONumber;
		private CheckBox gvy => chkTaxInclusive;
		private TextBox gwa => txtReferenceNo;
		private TextBox gwd => txtCurrencyRate;
		private TextBox gwf => txtFreightAmount;
		private TextBox gwg => txtTaxAmount;
		private ComboBox gwh => cboLocationTo;
		private ComboBox gwi => cboFreightType;
		private TextBox gwq => txtVehicleNo;
		private TextBox gwr => txtDriverMobile;
		private ComboBox gws => cboDriver;
		private ComboBox gwt => cboDeliveryMan;
		private ComboBox gxl => cboTax;
		private ComboBox gxm => cboCash;
		private ComboBox gxp => cboDiscountAccount;
		private TabPage gxq => tabTax;
		private ComboBox gxr => cboPrintColour;
		private ListBox gxt => lstInfo;
		private DateTimePicker gxu => dtpInvoiceDate;
		private DateTimePicker gxy => dtpSODate;
		private DateTimePicker gxz => dtpDeliveryDate;
		private DateTimePicker gya => dtpDueDate;
		private DateTimePicker gyb => dtpTaxFrom;
		private DateTimePicker gyc => dtpTaxTo;
		private CheckBox gye => chkNtrPo;
		private DevExpress.XtraGrid.GridControl gyp => gridTax;
		private GridView gyq => viewTax;
		private SpreadsheetGear.Windows.Forms.WorkbookView gzf => workbookView;
		private Label gzj => lblTaxAmountValue;
		private Label gzk => lblTaxValue;
		private Label gzl => lblSalesOrderValue;
		private Label gzm => lblTotalValue;
		private GridView gzt => viewDetail;
		private GridColumn gzy => colQuantity;
		private GridView haw => viewDetail2;
		private ComboBox hca => cboInvoiceType;
		private PictureBox hcq => picBuyerStatus;
		private DataView gvs => dvSales;
		private DataView gti => dvSalesDetail;
		private DataView gyl => dvBuyer;
		private DataView gvr => dvInventory;
		private DataView gxv => dvTaxData;
		private DataView gxk => dvSalesReport;
		private DataView gym => dvSOReport;
		private DataView gyn => dvSalesDetailReport;
		private DataView hcr => dvBuyerReport;
		private dsInventory gvw => dsInventoryData;
		private dsAccount gyf => dsAccountData;
		private dsInventoryR gyk => dsInventoryReport;
		/// <summary>
		/// Unlike the aliases above, gvt and gtk are real fields with their own new instances. gvt
		/// starts with no Table, and gtj stays null until a row view is assigned.
		/// </summary>
		private DataView gvt = new DataView();
		private DataTable gtk = new DataTable();
		private DataRowView gtj;
		/// <summary>
		/// These eight ODBC commands are created without command text or a connection. Each needs
		/// both before it can be executed.
		/// </summary>
		private OdbcCommand gsw = new OdbcCommand(), gsx = new OdbcCommand(), gsy = new OdbcCommand(), gsz = new OdbcCommand(),
			gta = new OdbcCommand(), gtb = new OdbcCommand(), gtc = new OdbcCommand(), gtd = new OdbcCommand();
		/// <summary>
		/// This report stays null until one is assigned. rptReport below is a separate field of the
		/// same type.
		/// </summary>
		private DevExpress.XtraReports.UI.XtraReport gst;
		/// <summary>
		/// This is the form's one GeneralPurpose instance. The GeneralPurpose property below
		/// returns this same object.
		/// </summary>
		private GeneralPurpose gtl = new GeneralPurpose();
		private ArrayList gug = new ArrayList(), gur = new ArrayList(), guv = new ArrayList(), gux = new ArrayList(),
			gva = new ArrayList(), gvb = new ArrayList(), gvc = new ArrayList();
		// The toolbar state and form colour the load keeps.
		private LorveNiaEnum.RefreshToolbarText gtf => this.meTabPageRefresh;
		private Color gtg => this.pcBackColor;
		/// <summary>
		/// This starts as DialogResult.None, the enum's default value, until an answer is stored.
		/// </summary>
		private DialogResult gue;
		/// <summary>
		/// The memory stream is created with each instance of the form and starts empty.
		/// </summary>
		private MemoryStream hcs = new MemoryStream();
		private string hct = "";
		/// <summary>
		/// All of these flags start false. hcu is the storage behind boNoneMaximized, so writing
		/// either name changes the value read through the other.
		/// </summary>
		private bool gtm, gtn, gto, gtp, gtq, gtr, gts, gtt, hcu;
		// The layout's loading flag, which the Load clears as its last step.
		private bool gtu => boInitial;
		/// <summary>
		/// The constructor stores the designed Width in gtw and Height in gtv right after
		/// InitializeComponent and before LoadLabel. Until then both are 0. dxValue1 and dyValue1
		/// return these same two values.
		/// </summary>
		private int gtv, gtw, gtx;
		/// <summary>
		/// These accumulators all start at 0.0.
		/// </summary>
		private double gty, gtz, gua, gub, guc, gud;

		// The datasets under the names the Load and LoadLabel use.
		private dsCommon dsCommon => dsCommonData;
		/// <summary>
		/// This is the same dataset that gvw returns. Both names read dsInventoryData.
		/// </summary>
		private dsInventory dsInventory => dsInventoryData;
		private GeneralPurpose GeneralPurpose => gtl;
		/// <summary>
		/// The splash form is created with each instance of this screen. Constructing a form does
		/// not show it.
		/// </summary>
		private FrmSplash FrmSplash = new FrmSplash();
		private DbProviderClass cfgConfigPath = new DbProviderClass();
		/// <summary>
		/// These commands start null. UpdateGridView writes cmdNormalSql.Parameters[0] and [1]
		/// before opening the connection. So cmdNormalSql must be assigned, with at least two
		/// parameters, before that call; otherwise it throws before any database work.
		/// </summary>
		private DbCommand cmdCustomerSql, cmdNormalSql, cmdInventorySql, cmdJobSql, cmdMultiSql;
		private OdbcCommand odbcCommand1 = new OdbcCommand(), odbcCommand2 = new OdbcCommand(), odbcCommand3 = new OdbcCommand(), odbcCommand4 = new OdbcCommand();
		/// <summary>
		/// This table stays null until one is assigned.
		/// </summary>
		private DataTable dtTax;
		/// <summary>
		/// dvOrder starts without a Table. On its first call, UpdateGridView gives it an empty
		/// DataTable; on every call it then clears that table and loads the cmdNormalSql result
		/// into it. The view therefore keeps one table across reloads.
		/// </summary>
		private DataView dvOrder = new DataView(), dvYesNoList = new DataView();
		/// <summary>
		/// Each list here is created empty except alJob1 and alSalesman. Those two start null and
		/// must be assigned before they are read.
		/// </summary>
		private ArrayList miscList = new ArrayList(), miscTable = new ArrayList(), alAttention1 = new ArrayList(), alAttention2 = new ArrayList(),
			alAttention3 = new ArrayList(), alBank = new ArrayList(), alColumnHeader = new ArrayList(), alCompany = new ArrayList(),
			alCurrency = new ArrayList(), alGroup = new ArrayList(), alJob = new ArrayList(), alJob1, alLabel = new ArrayList(),
			alLevel1 = new ArrayList(), alLevel2 = new ArrayList(), alLevel3 = new ArrayList(), alLevel4 = new ArrayList(),
			alLevel5 = new ArrayList(), alLocation = new ArrayList(), alPayment = new ArrayList(), alSalesman, alTrade = new ArrayList();
		private DevExpress.XtraReports.UI.XtraReport rptReport;
		/// <summary>
		/// This holds the enum's default value until it is set. gtf returns this field.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText meTabPageRefresh;
		/// <summary>
		/// boInitial starts true, so gtu reads true until the load clears it. boRefresh starts
		/// false.
		/// </summary>
		private bool boInitial = true, boRefresh;
		// The flag the move's delayed step sets and the activation reads.
		private bool boNoneMaximized { get { return hcu; } set { hcu = value; } }
		/// <summary>
		/// Both colours start as Color.Empty. gtg returns pcBackColor by value, because Color is a
		/// struct, so changing the copy does not change the field.
		/// </summary>
		private Color pcBackColor, pcBackColor2;
		// The designed width and height the constructor keeps (.SalesList's gtw, gtv), which .Load's ControlsSizeSave takes
		// in the places ControlsSizeGet and SaveFormState take gtw, gtv.
		private int dxValue1 => gtw;
		private int dyValue1 => gtv;
		/// <summary>
		/// A plain WinForms ToolTip is created with each form instance.
		/// </summary>
		private ToolTip toolTipController1 = new ToolTip();
		// The second page of the lines' tabs.
		private DevExpress.XtraTab.XtraTabPage tabPage3 => tabPageDetail2;
		// The first page's panel, which the Load brings to the front.
		private AccPanel tcMain => panelInvoice;
		// The tab control whose second page the Load shows once before the first is the designer's only one, the
		// lines' tabs (tabDetails).
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1 => tabDetails;
		// The Additional page's third group box (the colours), beside the two the Load and LoadLabel name
		// with it (groupBox2, groupBox4).
		private GroupBox groupControl1 => grpColour;
		// The tab control the layout hides and the activation shows again.
		private Control groupBox3 => gve;
		// The Load's two date ranges are the screen's two range pairs: the invoice list's, which .SalesList's LoadSales
		// reads (gxu, gxy, beside the sort box and btnSOLookup), and the tax page's, which .SalesList's LoadTaxData
		// reads (gyb, gyc, beside btnTaxRefresh).
		private DateTimePicker dEditFromDate => dtpInvoiceDate;
		/// <summary>
		/// UpdateGridView passes dEditFromDate.Value.Date and this picker's Value.Date as its two
		/// parameters, so the time of day is dropped. For example, a To value of 18:30 on a day is
		/// sent as midnight at the start of that day.
		/// </summary>
		private DateTimePicker dEditToDate => dtpSODate;
		private DateTimePicker dEditFromDate2 => dtpTaxFrom;
		private DateTimePicker dEditToDate2 => dtpTaxTo;
		/// <summary>
		/// The controls from here to gridView3 are created in code. This file adds none of them to
		/// a Controls collection or to a grid, so creating them does not put them on screen.
		/// </summary>
		private ComboBox comboBoxEdit1 = new ComboBox(), comboBoxEdit2 = new ComboBox(), comboBoxEdit3 = new ComboBox(), comboBoxEdit4 = new ComboBox(),
			comboBoxEdit5 = new ComboBox(), comboBoxEdit6 = new ComboBox(), comboBoxEdit7 = new ComboBox();
		private TextBox memoEdit1 = new TextBox(), memoEdit2 = new TextBox(), memoEdit3 = new TextBox(), memoEdit4 = new TextBox(), memoEdit5 = new TextBox();
		private GridView gridView1 = new GridView(), gridView2 = new GridView(), gridView3 = new GridView();
		// The lookups whose two columns LoadLabel captions list MiscTable items (Code, Description).
		private static RepositoryItemLookUpEdit WithColumns(RepositoryItemLookUpEdit l) { l.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "")); l.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "")); return l; }
		/// <summary>
		/// Lookups 3, 4, 5, 7 and 8 get the Code and Description columns.
		/// repositoryItemLookUpEdit1, repositoryItemMemoEdit2 and searchLookUpEdit3 are plain
		/// RepositoryItemLookUpEdit objects with no columns.
		/// </summary>
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit(), repositoryItemLookUpEdit3 = WithColumns(new RepositoryItemLookUpEdit()),
			repositoryItemLookUpEdit4 = WithColumns(new RepositoryItemLookUpEdit()), repositoryItemLookUpEdit5 = WithColumns(new RepositoryItemLookUpEdit()),
			repositoryItemLookUpEdit7 = WithColumns(new RepositoryItemLookUpEdit()), repositoryItemLookUpEdit8 = WithColumns(new RepositoryItemLookUpEdit()),
			repositoryItemMemoEdit2 = new RepositoryItemLookUpEdit(), searchLookUpEdit3 = new RepositoryItemLookUpEdit();
		/// <summary>
		/// These labels are created here with default text. labelcontrol1 and labelcontrol36 to 38
		/// are not among them; they are properties below that return designer labels.
		/// </summary>
		private Label simpleLabelItem1 = new Label(), simpleLabelItem2 = new Label(), labelControl1 = new Label(), labelControl2 = new Label(),
			labelControl3 = new Label(), labelControl20 = new Label(), labelControl21 = new Label()
, labelcontrol2 = new Label(), labelcontrol3 = new Label(), labelcontrol4 = new Label(), labelcontrol5 = new Label(), labelcontrol6 = new Label(), labelcontrol7 = new Label(), labelcontrol8 = new Label(), labelcontrol9 = new Label(), labelcontrol10 = new Label(), labelcontrol11 = new Label(), labelcontrol12 = new Label(), labelcontrol13 = new Label(), labelcontrol14 = new Label(), labelcontrol15 = new Label(), labelcontrol16 = new Label(), labelcontrol18 = new Label(), labelcontrol19 = new Label(), labelcontrol27 = new Label(), labelcontrol28 = new Label(), labelcontrol30 = new Label(), labelcontrol31 = new Label(), labelcontrol35 = new Label(), labelcontrol39 = new Label(), labelcontrol46 = new Label();
		// The four captions of the totals row, which the Load colours as buttons.
		private Label labelcontrol36 => lblTotalHeader;
		private Label labelcontrol37 => lblSalesOrderHeader;
		private Label labelcontrol38 => lblTaxHeader;
		private Label labelcontrol1 => lblTaxAmountHeader;
		/// <summary>
		/// These columns are created here but added to no view in this file, so no grid shows them
		/// until they are added to a view's Columns.
		/// </summary>
		private GridColumn bandedGridColumn40 = new GridColumn(), gridBand1 = new GridColumn(), gridBand3 = new GridColumn(), gridBand5 = new GridColumn(), gridBand7 = new GridColumn(), gridBand9 = new GridColumn(), gridBand13 = new GridColumn(), gridBand15 = new GridColumn(), gridBand16 = new GridColumn(), gridBand17 = new GridColumn(), gridBand18 = new GridColumn(), gridBand19 = new GridColumn(), gridBand20 = new GridColumn(), gridBand21 = new GridColumn(), gridBand22 = new GridColumn(), gridBand23 = new GridColumn(), gridBand24 = new GridColumn(), gridBand25 = new GridColumn(), gridBand26 = new GridColumn(), gridBand27 = new GridColumn(), gridBand29 = new GridColumn(), gridBand30 = new GridColumn(), gridBand31 = new GridColumn(), gridBand32 = new GridColumn(), gridBand33 = new GridColumn(), gridBand34 = new GridColumn(), gridBand35 = new GridColumn(), gridBand36 = new GridColumn(), gridBand38 = new GridColumn(), gridBand45 = new GridColumn(), gridBand46 = new GridColumn(), gridBand47 = new GridColumn(), gridBand48 = new GridColumn(), gridBand51 = new GridColumn(), gridBand52 = new GridColumn(), gridBand53 = new GridColumn(), gridBand54 = new GridColumn(), gridBand55 = new GridColumn(), gridBand56 = new GridColumn(), gridBand57 = new GridColumn(), gridBand58 = new GridColumn(), gridBand59 = new GridColumn(), gridBand60 = new GridColumn(), gridBand61 = new GridColumn(), gridBand62 = new GridColumn(), gridBand63 = new GridColumn(), gridBand64 = new GridColumn(), gridBand65 = new GridColumn(), gridBand66 = new GridColumn(), gridBand67 = new GridColumn(), gridBand68 = new GridColumn(), gridBand69 = new GridColumn();
	}
}
