// Fields of FrmSalesInvoiceOnlyC that its pieces use and no piece declares (its designer piece declares none).
// Types follow from each name's creation in InitializeComponent or from its uses; names the
// designer does not create are created here.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraTab;
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceOnlyC
	{
		// The main popup of the list is the one the constructor builds.
		private Popup gridViewMain => this.popup;
		private ArrayList arlList2 = new ArrayList();
		private ArrayList arlList3 = new ArrayList();
		private ArrayList arlList4 = new ArrayList();
		private ArrayList arlList5 = new ArrayList();
		private ArrayList arlList6 = new ArrayList();
		private ArrayList arlList7 = new ArrayList();
		private ArrayList arlList8 = new ArrayList();
		private ArrayList arlList9 = new ArrayList();
		private ArrayList arlList10 = new ArrayList();
		private ArrayList arlList11 = new ArrayList();
		private ArrayList arlList12 = new ArrayList();
		private ArrayList arlList13 = new ArrayList();
		private ArrayList arlList14 = new ArrayList();
		private ArrayList arlList15 = new ArrayList();
		private ArrayList arlList16 = new ArrayList();
		private ArrayList arlAllocation = new ArrayList();
		private RepositoryItemLookUpEdit lookUpEdit1 = new RepositoryItemLookUpEdit();
		private GeneralPurpose formFunctions = new GeneralPurpose();
		private ArrayList arlList17 = new ArrayList();
		private RepositoryItemLookUpEdit lookUpEdit2 = new RepositoryItemLookUpEdit();
		private ArrayList arlJob = new ArrayList();
		private RepositoryItemLookUpEdit lookUpEdit3 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit lookUpEdit4 = new RepositoryItemLookUpEdit();
		private ArrayList arlJobCopy = new ArrayList();
		private ArrayList arlList1 = new ArrayList();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit6 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit7 = new RepositoryItemLookUpEdit();
		private TextBox splashForm = new TextBox();
		private DbCommand cmdSelect = new System.Data.Odbc.OdbcCommand();
		private ArrayList arlAccTable = new ArrayList();
		private string lookupControl1;
		private string lookupControl2;
		private string lookupControl3;
		private string lookupControl4;
		private string lookupControl5;
		private string lookupControl6;
		private dsCommon dsSales = new dsCommon();
		private dsInventory dsInventory = new dsInventory();
		private DataView dvInvoice = new DataView();
		private RefreshToolbarText toolbarState;
		private bool isLoaded;
		private TextBox txtInvoiceNo = new TextBox();
		private TextBox pnlCover = new TextBox();
		private System.Drawing.Color formBackColor = new System.Drawing.Color();
		private System.Drawing.Color checkBoxBackColor = new System.Drawing.Color();
		private TabControl tabControl1 = new TabControl();
		private bool isLoading;
		private TextBox groupBox3 = new TextBox();
		private ToolTip toolTip1 = new ToolTip();
		private TextBox button3 = new TextBox();
		private TextBox button4 = new TextBox();
		private TextBox button5 = new TextBox();
		private DbProviderClass dataAccess = new DbProviderClass();
		private DbCommand cmdCustomer = new System.Data.Odbc.OdbcCommand();
		private DetailPopupGrid detailGrid = new DetailPopupGrid();
		private DbCommand cmdCustomerList = new System.Data.Odbc.OdbcCommand();
		private int savedSizes;
		private int savedLocations;
		private bool resizePending;
		private ArrayList detailList = new ArrayList();
		private TextBox txtExchangeRate = new TextBox();
		private DataView auli = new DataView();
		private bool auij;
		private ComboBox aukw = new ComboBox();
		private ComboBox aunb = new ComboBox();
		private ArrayList aujo = new ArrayList();
		private string aujk;
		private GeneralPurpose auhy = new GeneralPurpose();
		private DialogResult aujl;
		private ArrayList aujm = new ArrayList();
		private ArrayList aujn = new ArrayList();
		private ButtonEdit auqv = new ButtonEdit();
		// DataChanged's guard: the first piece's isEscaping, which ProcessCmdKey raises while Escape
		// moves the focus (in the member order comboBox10, pictureBox1, comboBox11, isEscaping are
		// aura, aurb, aurc, aurd).
		private bool aurd => this.isEscaping;
		private bool auif;
		private bool auib;
		private bool auhz;
		private int auin;
		private bool auic;
		private TextBox aulf = new TextBox();
		private ErrorProvider augw;
		private ComboBox aulx = new ComboBox();
		private DateTimePicker auno = new DateTimePicker();
		private bool auid;
		private DataView auhu = new DataView();
		// The short names follow the first piece's member order: flag1..flag12 are auhz..auik,
		// formHeight, formWidth, index auil..auin, amount1..7 auio..auiu, factor auiv, text1 auiw.
		// The exchange rate auiv is the first piece's factor, which starts at 1.
		private double auiv { get { return this.factor; } set { this.factor = value; } }
		private TextBox auqm = new TextBox();
		private bool auia;
		private GridControl auod = new GridControl();
		private double auiq;
		private double auio;
		private double auir;
		private DateTimePicker aunm = new DateTimePicker();
		private DateTimePicker auqw = new DateTimePicker();
		private string aujj;
		private double auip;
		// auhm (.3's InsertDocMaster, 23 named values) and auhi (.6's ledger rows, 12) match no list
		// InitializeCommands sets up (odbcCommand8 has 26, odbcCommand9 nine). The member order
		// would make them odbcCommand10 and odbcCommand6, whose parameters GeneralPurpose's
		// SetInsertCommand adds for a file whose name is hidden; none of its plain files has 23
		// parameters or these names. They stay their own commands, without parameters.
		private DbCommand auhm = new System.Data.Odbc.OdbcCommand();
		private bool auig;
		private TextBox aunl = new TextBox();
		private System.Drawing.Color auhs = new System.Drawing.Color();
		private DbCommand auhi = new System.Data.Odbc.OdbcCommand();
		private string auiw;
		private bool auih;
		private bool auii;
		// The screen's toolbar state (set by the load) under the name the save and list steps use.
		private RefreshToolbarText auhr => this.toolbarState;
		private DateTimePicker aunn = new DateTimePicker();
		private TextBox auqy = new TextBox();
		private DataRowView auhv;
		private double auis;
		// .3's line writer (UpdateItemText) fills auhn's seven parameters: the employee, Posted, the
		// document number, the type "t", TotalPrice, Amt and the time stamp. odbcCommand11 is the one
		// command InitializeCommands gives seven: the employee (the id odbcCommand7's first takes, which
		// auhj fills with the employee too), a one-character text, a bit, a text, a double, the time
		// stamp (odbcCommand7's id again) and an int; by the member order too (auhn is odbcCommand11).
		private DbCommand auhn => this.odbcCommand11;
		private GridView auoe = new GridView();
		// The form's design size, which the constructor keeps as formWidth and formHeight.
		private int auim => this.formWidth;
		private int auil => this.formHeight;
		private Popup auhx;
		private GridView auph = new GridView();
		private CodePopupGrid auhw = new CodePopupGrid();
		private GridColumn auqp = new GridColumn();
		private GridColumn auqq = new GridColumn();
		private PictureBox aurb;
		private TextBox aunx = new TextBox();
		private TextBox aunw = new TextBox();
		private TextBox aunv = new TextBox();
		private TextBox aunu = new TextBox();
		private ComboBox auni = new ComboBox();
		private DataView aulj = new DataView();
		private string auji;
		private DataView auln = new DataView();
		private ComboBox aung = new ComboBox();
		private TextBox aulq = new TextBox();
		private bool auie;
		private Panel aunj = new Panel();
		private System.Drawing.Color auht = new System.Drawing.Color();
		private double auiu;
		private dsInventory aulm = new dsInventory();
		private CheckBox aulo = new CheckBox();
		// .4's DisplayDetail fills one key of both auhd and auhe and reads the lines on ConnectionStd:
		// odbcCommand1 and odbcCommand2, the first two commands InitializeCommands sets up, each with
		// text and one parameter of the same id (a text of 15).
		private DbCommand auhd => this.odbcCommand1;
		private DbCommand auhe => this.odbcCommand2;
		private CheckBox auqi = new CheckBox();
		private double auit;
		private string aure;
		private XtraReport augy;
		private DataSet auns;
		private DataView auna = new DataView();
		private ArrayList auke = new ArrayList();
		private DataView aulh = new DataView();
		private ArrayList aujp = new ArrayList();
		private ArrayList aujx = new ArrayList();
		private DataView aunr = new DataView();
		private ArrayList auka = new ArrayList();
		private ArrayList aukg = new ArrayList();
		private DataView aunt = new DataView();
		private bool aurf;
		private ComboBox aura = new ComboBox();
		private ComboBox aurc = new ComboBox();
		private TextBox aune = new TextBox();
		private TextBox ault = new TextBox();
		private TextBox aulv = new TextBox();
		private TextBox aulw = new TextBox();
		private TextBox aumg = new TextBox();
		private TextBox aumh = new TextBox();
		private DbDataReader auhp;
		private string auix;
		private string auiz;
		private string aujc;
		private string auja;
		private string aujd;
		private TextBox aumj = new TextBox();
		private string auiy;
		private string aujb;
		private string aujg;
		private string aujh;
		private string auje;
		private string aujf;
		// .6's AddMiscellaneous (auty) reads the balance row through auhh and writes it through auhj,
		// giving both their text: the commands InitializeCommands leaves without text, odbcCommand5
		// (a connection only; auhh gets its parameters there too) and odbcCommand7 (its six
		// parameters, the employee, the period, two amounts, the time stamp and the int key, in the
		// order auhj's six are filled; "its CommandText has to be set elsewhere before it runs").
		private OdbcCommand auhh => this.odbcCommand5;
		private DbCommand auhj => this.odbcCommand7;
		// .6's ShowLastNumbers reads a list of numbers through auho on ConnectionStd and fills no
		// parameter: odbcCommand12, the last command InitializeCommands sets up, whose one parameter
		// (a date a year back) it fills itself.
		private DbCommand auho => this.odbcCommand12;
		private TextBox auqt = new TextBox();
		private TextBox auqu = new TextBox();
		private bool aurg;
		// The Enter handler's forced layout reset: the first piece's flag12, which starts true.
		private bool auik => this.flag12;
		private TextBox aula = new TextBox();
		private TextBox auly = new TextBox();
		private TextBox auql = new TextBox();
		private TextBox aunf = new TextBox();
		private TextBox aumi = new TextBox();
		private TextBox auoh = new TextBox();
		private GridHitInfo aurh;
		private TextBox aulb = new TextBox();
		// .7's ListBoxLoad reads the record list through auhb (edit) or auhc on ConnectionDb and fills
		// no parameter: the Load's generic commands on ConnectionDb, created after cmdSelect in this
		// order and given their text without parameters by InitializeCommands. In the short names'
		// order auha..auhc (the Load's three, the first piece's dbCommand1..3) come just before
		// auhd..auho (odbcCommand1..12) and auhp (the reader).
		private DbCommand auhb => this.cmdCustomer;
		private DbCommand auhc => this.cmdCustomerList;
	}
}
