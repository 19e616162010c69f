// Fields, controls and components of FrmSalesInvoice.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraTab;
	using System.Collections;
	using System.Data;
	using System.Data.Odbc;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class FrmSalesInvoice
	{
		/// <summary>
		/// Each of these ten commands is created with no CommandText, Connection or Transaction;
		/// under ADO.NET, executing one before a connection and text are set throws
		/// InvalidOperationException. The suffixes do not follow declaration order: 13 to 15 come
		/// right after 1.
		/// </summary>
		private OdbcCommand OdbcCmd_1 = new OdbcCommand();
		private OdbcCommand OdbcCmd_13 = new OdbcCommand();
		private OdbcCommand OdbcCmd_14 = new OdbcCommand();
		private OdbcCommand OdbcCmd_15 = new OdbcCommand();
		private OdbcCommand OdbcCmd_2 = new OdbcCommand();
		private OdbcCommand OdbcCmd_3 = new OdbcCommand();
		private OdbcCommand OdbcCmd_4 = new OdbcCommand();
		private OdbcCommand OdbcCmd_5 = new OdbcCommand();
		private OdbcCommand OdbcCmd_6 = new OdbcCommand();
		private OdbcCommand OdbcCmd_7 = new OdbcCommand();
		/// <summary>
		/// The ErrorProvider has no ContainerControl or data source set here, so it shows an icon
		/// beside a control only when SetError is called for that control with a non-empty message,
		/// and it clears the icon when called with an empty one.
		/// </summary>
		private ErrorProvider axq = new ErrorProvider();
		/// <summary>
		/// axr stays null from construction until it is assigned, so each read of it has to test
		/// for null first.
		/// </summary>
		private FrmSplash axr;
		/// <summary>
		/// The report object exists from construction with no bands or data source, so a read of
		/// axs never sees null unless the field is reassigned.
		/// </summary>
		private XtraReport axs = new XtraReport();
		private DbProviderClass axt = new DbProviderClass();
		/// <summary>
		/// These five commands are typed as System.Data.Common.DbCommand, the provider-neutral base
		/// class, and start null, while the OdbcCommand fields around them are created at
		/// construction.
		/// </summary>
		private System.Data.Common.DbCommand axu;
		private System.Data.Common.DbCommand axv;
		private System.Data.Common.DbCommand axw;
		private System.Data.Common.DbCommand axx;
		private System.Data.Common.DbCommand axy;
		/// <summary>
		/// From axz through azz come 53 OdbcCommand objects, each built bare at construction;
		/// several of them are reached again under readable names through expression-bodied
		/// properties further down, which return these same objects, not copies.
		/// </summary>
		private OdbcCommand axz = new OdbcCommand();
		private OdbcCommand aya = new OdbcCommand();
		private OdbcCommand ayb = new OdbcCommand();
		private OdbcCommand ayc = new OdbcCommand();
		private OdbcCommand ayd = new OdbcCommand();
		private OdbcCommand aye = new OdbcCommand();
		private OdbcCommand ayf = new OdbcCommand();
		private OdbcCommand ayg = new OdbcCommand();
		private OdbcCommand ayh = new OdbcCommand();
		private OdbcCommand ayi = new OdbcCommand();
		private OdbcCommand ayj = new OdbcCommand();
		private OdbcCommand ayk = new OdbcCommand();
		private OdbcCommand ayl = new OdbcCommand();
		/// <summary>
		/// aym is the object sqlDelDetAdd returns, so text, parameters or a transaction given
		/// through either name are seen through the other.
		/// </summary>
		private OdbcCommand aym = new OdbcCommand();
		private OdbcCommand ayn = new OdbcCommand();
		private OdbcCommand ayo = new OdbcCommand();
		/// <summary>
		/// ayp is the command sqlCMDet returns.
		/// </summary>
		private OdbcCommand ayp = new OdbcCommand();
		/// <summary>
		/// ayq is the command sqlDelDetCS returns.
		/// </summary>
		private OdbcCommand ayq = new OdbcCommand();
		/// <summary>
		/// ayr is the command sqlDelDetSer returns.
		/// </summary>
		private OdbcCommand ayr = new OdbcCommand();
		/// <summary>
		/// ays is the command sqlCMDetChild returns.
		/// </summary>
		private OdbcCommand ays = new OdbcCommand();
		private OdbcCommand ayt = new OdbcCommand();
		/// <summary>
		/// ayu is the command sqlDelDetChild returns.
		/// </summary>
		private OdbcCommand ayu = new OdbcCommand();
		private OdbcCommand ayv = new OdbcCommand();
		private OdbcCommand ayw = new OdbcCommand();
		private OdbcCommand ayx = new OdbcCommand();
		/// <summary>
		/// ayy is the command sqlInsDetCS returns, and ayz on the next line is the one
		/// sqlInsDetChild returns.
		/// </summary>
		private OdbcCommand ayy = new OdbcCommand();
		private OdbcCommand ayz = new OdbcCommand();
		private OdbcCommand aza = new OdbcCommand();
		private OdbcCommand azb = new OdbcCommand();
		/// <summary>
		/// azc is the command sqlUpdDetAdd returns, and azd on the next line is the one
		/// sqlInsDetAdd returns.
		/// </summary>
		private OdbcCommand azc = new OdbcCommand();
		private OdbcCommand azd = new OdbcCommand();
		private OdbcCommand aze = new OdbcCommand();
		private OdbcCommand azf = new OdbcCommand();
		private OdbcCommand azg = new OdbcCommand();
		private OdbcCommand azh = new OdbcCommand();
		private OdbcCommand azi = new OdbcCommand();
		private OdbcCommand azj = new OdbcCommand();
		private OdbcCommand azk = new OdbcCommand();
		private OdbcCommand azl = new OdbcCommand();
		private OdbcCommand azm = new OdbcCommand();
		private OdbcCommand azn = new OdbcCommand();
		private OdbcCommand azo = new OdbcCommand();
		private OdbcCommand azp = new OdbcCommand();
		private OdbcCommand azq = new OdbcCommand();
		private OdbcCommand azr = new OdbcCommand();
		private OdbcCommand azs = new OdbcCommand();
		private OdbcCommand azt = new OdbcCommand();
		private OdbcCommand azu = new OdbcCommand();
		private OdbcCommand azv = new OdbcCommand();
		private OdbcCommand azw = new OdbcCommand();
		private OdbcCommand azx = new OdbcCommand();
		private OdbcCommand azy = new OdbcCommand();
		private OdbcCommand azz = new OdbcCommand();
		// The save's success flag under .SaveStock's name (bClean) and .Routines's (isSaveOk, which Error_Proc, cau,
		// clears): bca, which the save (SaveRecord) sets and every posting step reads, as the comments of
		// .LocalStock/.Cost say their failures go to cau and stop the later writes of bca's save.
		private bool bClean { get => this.bca; set => this.bca = value; }
		// Cleared when the stock steps' commands are enlisted: marks that the insert command (ayt) has the save's transaction.
		private bool bNoDetailLines { get => this.bdm; set => this.bdm = value; }
		/// <summary>
		/// baa through bay add 25 more commands, each also created with no text or connection.
		/// </summary>
		private OdbcCommand baa = new OdbcCommand();
		private OdbcCommand bab = new OdbcCommand();
		private OdbcCommand bac = new OdbcCommand();
		private OdbcCommand bad = new OdbcCommand();
		private OdbcCommand bae = new OdbcCommand();
		private OdbcCommand baf = new OdbcCommand();
		private OdbcCommand bag = new OdbcCommand();
		private OdbcCommand bah = new OdbcCommand();
		private OdbcCommand bai = new OdbcCommand();
		private OdbcCommand baj = new OdbcCommand();
		private OdbcCommand bak = new OdbcCommand();
		private OdbcCommand bal = new OdbcCommand();
		private OdbcCommand bam = new OdbcCommand();
		private OdbcCommand ban = new OdbcCommand();
		private OdbcCommand bao = new OdbcCommand();
		private OdbcCommand bap = new OdbcCommand();
		private OdbcCommand baq = new OdbcCommand();
		private OdbcCommand bar = new OdbcCommand();
		private OdbcCommand bas = new OdbcCommand();
		private OdbcCommand bat = new OdbcCommand();
		private OdbcCommand bau = new OdbcCommand();
		private OdbcCommand bav = new OdbcCommand();
		private OdbcCommand baw = new OdbcCommand();
		private OdbcCommand bax = new OdbcCommand();
		private OdbcCommand bay = new OdbcCommand();
		/// <summary>
		/// Both tables start with no columns and no rows; looking up a column by name on either
		/// fails until a schema is defined or a fill supplies one.
		/// </summary>
		private DataTable baz = new DataTable();
		private DataTable bba = new DataTable();
		/// <summary>
		/// The reader starts null; an OdbcDataReader only comes from ExecuteReader, so this field
		/// holds nothing usable until such a result is stored.
		/// </summary>
		private OdbcDataReader bbb;
		/// <summary>
		/// One ToolTip instance can carry text for many controls, each set with SetToolTip(control,
		/// text).
		/// </summary>
		private ToolTip bbc = new ToolTip();
		private RefreshToolbarText bbd;
		/// <summary>
		/// Both colors start as Color.Empty, not black, so testing IsEmpty tells whether a color
		/// has been stored yet.
		/// </summary>
		private Color bbe;
		private Color bbf;
		/// <summary>
		/// A DataView created without a Table has no rows (Count is 0), and its RowFilter and Sort
		/// have nothing to act on until a table is attached.
		/// </summary>
		private DataView bbg = new DataView();
		private DataRowView bbh;
		/// <summary>
		/// Each popup grid user control here is built with its grid at construction, while the
		/// Popup field declared next to it starts null until assigned.
		/// </summary>
		private UnitPopupGrid bbi = new UnitPopupGrid();
		private Popup bbj;
		private InvoicePopupGrid bbk = new InvoicePopupGrid();
		private Popup bbl;
		private BankPopupGrid bbm = new BankPopupGrid();
		private Popup bbn;
		private CodePopupGrid bbo = new CodePopupGrid();
		private Popup bbp;
		/// <summary>
		/// bbq is the single GeneralPurpose instance behind both generalPurpose and needMinusStock;
		/// those properties read the field on each access, so they return whatever bbq holds at
		/// that moment.
		/// </summary>
		private GeneralPurpose bbq = new GeneralPurpose();
		/// <summary>
		/// Both check-mark helpers start null.
		/// </summary>
		private GridCheckMarksSQ bbr;
		private GridCheckMarksSR bbs;
		/// <summary>
		/// These twenty flags start false; bbt and bbu back isEdit and isAdd, so a newly built form
		/// reports neither mode, and bbw, bca, bcd and bce back isResizeAllowed, the save flag,
		/// isDocLoaded and isDocNoChanged.
		/// </summary>
		private bool bbt;
		private bool bbu;
		private bool bbv;
		private bool bbw;
		private bool bbx;
		private bool bby;
		private bool bbz;
		private bool bca;
		private bool bcb;
		private bool bcc;
		private bool bcd;
		private bool bce;
		private bool bcf;
		private bool bcg;
		private bool bch;
		private bool bci;
		private bool bcj;
		private bool bck;
		private bool bcl;
		private bool bcm;
		/// <summary>
		/// The twelve ints start at 0: bcp and bcq back originalHeight and originalWidth, bcw backs
		/// docMode, and bcy backs formState and pWhoAmI, so the first panel state a new form reads
		/// is 0.
		/// </summary>
		private int bcn;
		private int bco;
		private int bcp;
		private int bcq;
		private int bcr;
		private int bcs;
		private int bct;
		private int bcu;
		private int bcv;
		private int bcw;
		private int bcx;
		private int bcy;
		/// <summary>
		/// These doubles, and bdn below, start at 0.0; dividing a double by zero gives Infinity or
		/// NaN rather than throwing.
		/// </summary>
		private double bcz;
		private double bda;
		private double bdb;
		private double bdc;
		private double bdd;
		private double bde;
		private double bdf;
		private double bdg;
		private double bdh;
		private double bdi;
		private double bdj;
		private double bdk;
		private double bdl;
		/// <summary>
		/// bdm backs bNoDetailLines and starts false.
		/// </summary>
		private bool bdm;
		private double bdn;
		/// <summary>
		/// The 23 strings start null, not empty: concatenating a null gives an empty piece, but
		/// reading Length or calling Trim on one throws NullReferenceException.
		/// </summary>
		private string bdo;
		private string bdp;
		private string bdq;
		private string bdr;
		private string bds;
		private string bdt;
		private string bdu;
		private string bdv;
		private string bdw;
		private string bdx;
		private string bdy;
		private string bdz;
		private string bea;
		private string beb;
		private string bec;
		private string bed;
		private string bee;
		private string bef;
		private string beg;
		private string beh;
		private string bei;
		private string bej;
		private string bek;
		/// <summary>
		/// bel starts as DialogResult.None, the value 0, until a dialog's result is stored.
		/// </summary>
		private DialogResult bel;
		/// <summary>
		/// Each of the 39 ArrayLists starts empty; an ArrayList stores items as object, so value
		/// types are boxed on Add and each read needs a cast back to the stored type.
		/// </summary>
		private ArrayList bem = new ArrayList();
		private ArrayList ben = new ArrayList();
		private ArrayList beo = new ArrayList();
		private ArrayList bep = new ArrayList();
		private ArrayList beq = new ArrayList();
		private ArrayList ber = new ArrayList();
		private ArrayList bes = new ArrayList();
		private ArrayList bet = new ArrayList();
		private ArrayList beu = new ArrayList();
		private ArrayList bev = new ArrayList();
		private ArrayList bew = new ArrayList();
		private ArrayList bex = new ArrayList();
		private ArrayList bey = new ArrayList();
		private ArrayList bez = new ArrayList();
		private ArrayList bfa = new ArrayList();
		private ArrayList bfb = new ArrayList();
		private ArrayList bfc = new ArrayList();
		private ArrayList bfd = new ArrayList();
		private ArrayList bfe = new ArrayList();
		private ArrayList bff = new ArrayList();
		private ArrayList bfh = new ArrayList();
		private ArrayList bfi = new ArrayList();
		private ArrayList bfj = new ArrayList();
		private ArrayList bfk = new ArrayList();
		private ArrayList bfl = new ArrayList();
		private ArrayList bfm = new ArrayList();
		private ArrayList bfn = new ArrayList();
		private ArrayList bfo = new ArrayList();
		private ArrayList bfp = new ArrayList();
		private ArrayList bfq = new ArrayList();
		private ArrayList bfr = new ArrayList();
		private ArrayList bfs = new ArrayList();
		private ArrayList bft = new ArrayList();
		private ArrayList bfu = new ArrayList();
		private ArrayList bfv = new ArrayList();
		private ArrayList bfw = new ArrayList();
		private ArrayList bfx = new ArrayList();
		private ArrayList bfy = new ArrayList();
		private ArrayList bfz = new ArrayList();
		/// <summary>
		/// The HelpProvider gives F1 help only to controls registered on it through SetShowHelp,
		/// SetHelpString or SetHelpKeyword.
		/// </summary>
		private HelpProvider bga = new HelpProvider();
		/// <summary>
		/// bgb is the same TabControl that tabControlDetail returns.
		/// </summary>
		private TabControl bgb = new TabControl();
		private Label bgc = new Label();
		private Label bgd = new Label();
		private Panel bge = new Panel();
		private TextBox bgf = new TextBox();
		private TextBox bgg = new TextBox();
		private Label bgh = new Label();
		private TextBox bgi = new TextBox();
		private Label bgj = new Label();
		private TextBox bgk = new TextBox();
		/// <summary>
		/// bgl is the dataset that ds_Sales_Inv_List returns.
		/// </summary>
		private dsCommon bgl = new dsCommon();
		private Label bgm = new Label();
		private Label bgn = new Label();
		private Label bgo = new Label();
		private TextBox bgp = new TextBox();
		private DataView bgq = new DataView();
		/// <summary>
		/// bgr is the view that customerView returns.
		/// </summary>
		private DataView bgr = new DataView();
		private DataView bgs = new DataView();
		/// <summary>
		/// bgv is the one dataset that both dsInventorySerial and dsSales return, so a row added or
		/// changed through one name is visible through the other.
		/// </summary>
		private dsInventory bgv = new dsInventory();
		private DataView bgw = new DataView();
		private CheckBox bgx = new CheckBox();
		private Label bgy = new Label();
		private TextBox bgz = new TextBox();
		private TextBox bha = new TextBox();
		private TextBox bhb = new TextBox();
		private TextBox bhc = new TextBox();
		private TextBox bhd = new TextBox();
		private TextBox bhe = new TextBox();
		private TextBox bhf = new TextBox();
		private ComboBox bhg = new ComboBox();
		private ComboBox bhh = new ComboBox();
		private Button bho = new Button();
		private TextBox bhp = new TextBox();
		private TextBox bhq = new TextBox();
		private ComboBox bhr = new ComboBox();
		private ComboBox bhs = new ComboBox();
		private Label bhu = new Label();
		private Label bhv = new Label();
		private Label bhw = new Label();
		private Label bhx = new Label();
		private Label bhy = new Label();
		private Label bhz = new Label();
		private Label bia = new Label();
		private Label bib = new Label();
		private Label bic = new Label();
		private TextBox bid = new TextBox();
		private Label bie = new Label();
		private Label bif = new Label();
		private Label big = new Label();
		private Label bih = new Label();
		private Label bii = new Label();
		/// <summary>
		/// A DateTimePicker's Value starts at the date and time the control is created, so until it
		/// is set, each picker here holds the form's construction time rather than a blank.
		/// </summary>
		private DateTimePicker bij = new DateTimePicker();
		/// <summary>
		/// bik is the picker that grcvdate returns.
		/// </summary>
		private DateTimePicker bik = new DateTimePicker();
		private DataView bil = new DataView();
		private CheckBox bim = new CheckBox();
		private ComboBox bin = new ComboBox();
		private DataView bio = new DataView();
		private ComboBox biq = new ComboBox();
		private TextBox bir = new TextBox();
		private TextBox bis = new TextBox();
		private ComboBox bit = new ComboBox();
		private Label biu = new Label();
		private DataView biv = new DataView();
		private ComboBox biw = new ComboBox();
		private Label bix = new Label();
		private ComboBox biy = new ComboBox();
		private Label biz = new Label();
		private CheckBox bja = new CheckBox();
		private ComboBox bjb = new ComboBox();
		private TextBox bjc = new TextBox();
		private DateTimePicker bjd = new DateTimePicker();
		private Label bje = new Label();
		private DataView bjf = new DataView();
		private Panel bjg = new Panel();
		private Panel bjh = new Panel();
		private TextBox bjj = new TextBox();
		private Panel bjk = new Panel();
		private DataView bjm = new DataView();
		private Button bjn = new Button();
		private TextBox bjo = new TextBox();
		private Button bjp = new Button();
		private Panel bjq = new Panel();
		private Label bjr = new Label();
		private TabPage bjs = new TabPage();
		private TabPage bjt = new TabPage();
		private TabPage bju = new TabPage();
		private TextBox bjv = new TextBox();
		private TextBox bjw = new TextBox();
		private TextBox bjx = new TextBox();
		private DateTimePicker bjy = new DateTimePicker();
		/// <summary>
		/// bjz is gprice4; the other split amounts map in reverse field order, with gprice1 on bkc,
		/// gprice2 on bkb and gprice3 on bka, and gprice5 on bkk.
		/// </summary>
		private TextBox bjz = new TextBox();
		private TextBox bka = new TextBox();
		private TextBox bkb = new TextBox();
		private TextBox bkc = new TextBox();
		private ComboBox bkd = new ComboBox();
		private ComboBox bke = new ComboBox();
		private Label bkf = new Label();
		private Label bkg = new Label();
		private Label bkh = new Label();
		private ComboBox bki = new ComboBox();
		private TextBox bkj = new TextBox();
		private TextBox bkk = new TextBox();
		private Label bkm = new Label();
		private Label bkn = new Label();
		/// <summary>
		/// bko and bkp, on the next line, are the pickers that gayear_id and gtax1_date return.
		/// </summary>
		private DateTimePicker bko = new DateTimePicker();
		private DateTimePicker bkp = new DateTimePicker();
		private Label bkr = new Label();
		private DataView bkt = new DataView();
		private DataView bku = new DataView();
		/// <summary>
		/// bkv is a dsInventoryR, a dataset type of its own, separate from the dsInventory instance
		/// in bgv.
		/// </summary>
		private dsInventoryR bkv = new dsInventoryR();
		private DataView bkw = new DataView();
		private TextBox bkx = new TextBox();
		private TextBox bky = new TextBox();
		private DataView bkz = new DataView();
		private Label blb = new Label();
		private ComboBox blc = new ComboBox();
		/// <summary>
		/// Two GridViews, blf and blj, are declared with this grid; a GridControl shows only its
		/// MainView at the top level, so which one appears depends on that assignment.
		/// </summary>
		private GridControl ble = new GridControl();
		private GridView blf = new GridView();
		private GridColumn blg = new GridColumn();
		private GridColumn blh = new GridColumn();
		private GridColumn bli = new GridColumn();
		private GridView blj = new GridView();
		private GridColumn blk = new GridColumn();
		private GridColumn bll = new GridColumn();
		private GridColumn blm = new GridColumn();
		private GridColumn bln = new GridColumn();
		private GridColumn blo = new GridColumn();
		private GridColumn blp = new GridColumn();
		private GridColumn blq = new GridColumn();
		private GridColumn blr = new GridColumn();
		private GridColumn bls = new GridColumn();
		private ComboBox blt = new ComboBox();
		private GridColumn blu = new GridColumn();
		private ComboBox blv = new ComboBox();
		private GridColumn blw = new GridColumn();
		private ComboBox blx = new ComboBox();
		private Button bly = new Button();
		private DataView blz = new DataView();
		private TextBox bma = new TextBox();
		private TextBox bmb = new TextBox();
		private TextBox bmc = new TextBox();
		private TextBox bmd = new TextBox();
		/// <summary>
		/// bme is a DevExpress XtraTabControl, distinct from the WinForms TabControl in bgb; its
		/// pages are XtraTabPage objects such as xtraTabPage1.
		/// </summary>
		private XtraTabControl bme = new XtraTabControl();
		private GridControl bmf = new GridControl();
		private GridView bmg = new GridView();
		private GridColumn bmh = new GridColumn();
		private GridColumn bmi = new GridColumn();
		private GridColumn bmk = new GridColumn();
		private GridColumn bml = new GridColumn();
		private GridColumn bmm = new GridColumn();
		private GridColumn bmn = new GridColumn();
		private GridColumn bmo = new GridColumn();
		private GridColumn bmp = new GridColumn();
		private GridColumn bmq = new GridColumn();
		private GridColumn bms = new GridColumn();
		/// <summary>
		/// A RepositoryItemLookUpEdit holds editor settings rather than being a visible control; a
		/// grid column shows and edits its cells with it only once it is assigned to that column's
		/// ColumnEdit.
		/// </summary>
		private RepositoryItemLookUpEdit bmt = new RepositoryItemLookUpEdit();
		private GridColumn bmu = new GridColumn();
		private GridColumn bmw = new GridColumn();
		private GridColumn bmz = new GridColumn();
		private Label bnb = new Label();
		private GridControl bnc = new GridControl();
		private GridView bnd = new GridView();
		private GridColumn bne = new GridColumn();
		private GridColumn bnf = new GridColumn();
		private GridColumn bng = new GridColumn();
		private GridColumn bnh = new GridColumn();
		private GridColumn bnj = new GridColumn();
		private RepositoryItemLookUpEdit bnk = new RepositoryItemLookUpEdit();
		private GridColumn bnl = new GridColumn();
		private GridColumn bnn = new GridColumn();
		private GridColumn bnp = new GridColumn();
		private GridColumn bnr = new GridColumn();
		private GridColumn bnt = new GridColumn();
		private GridColumn bnv = new GridColumn();
		private RepositoryItemLookUpEdit bnw = new RepositoryItemLookUpEdit();
		private GridColumn bnx = new GridColumn();
		private RepositoryItemLookUpEdit bny = new RepositoryItemLookUpEdit();
		private GridColumn bnz = new GridColumn();
		private GridColumn boa = new GridColumn();
		private RepositoryItemLookUpEdit bob = new RepositoryItemLookUpEdit();
		/// <summary>
		/// boc is a standalone LookUpEdit control, unlike the repository items, and needs its own
		/// DataSource, ValueMember and DisplayMember before it can show choices.
		/// </summary>
		private LookUpEdit boc = new LookUpEdit();
		private GridColumn bod = new GridColumn();
		private ComboBox boe = new ComboBox();
		private GridColumn bof = new GridColumn();
		private GridColumn bog = new GridColumn();
		private GridControl boh = new GridControl();
		private GridView boi = new GridView();
		private GridColumn boj = new GridColumn();
		private GridColumn bok = new GridColumn();
		private GridColumn bol = new GridColumn();
		private RepositoryItemLookUpEdit bom = new RepositoryItemLookUpEdit();
		private GridView boo = new GridView();
		private GridColumn bop = new GridColumn();
		private RepositoryItemLookUpEdit boq = new RepositoryItemLookUpEdit();
		private GridColumn bor = new GridColumn();
		private RepositoryItemLookUpEdit bos = new RepositoryItemLookUpEdit();
		private GridColumn bot = new GridColumn();
		private RepositoryItemLookUpEdit bou = new RepositoryItemLookUpEdit();
		private GridColumn bov = new GridColumn();
		private RepositoryItemLookUpEdit box = new RepositoryItemLookUpEdit();
		private DataView boy = new DataView();
		private ComboBox bpg = new ComboBox();
		private Label bph = new Label();
		private Button bpi = new Button();
		private GridColumn bpj = new GridColumn();
		private GridColumn bpl = new GridColumn();
		private Label bpo = new Label();
		private Button bpq = new Button();
		private Label bpr = new Label();
		private ComboBox bps = new ComboBox();
		private DateTimePicker bpt = new DateTimePicker();
		private Label bpu = new Label();
		private DateTimePicker bpv = new DateTimePicker();
		private GridColumn bpw = new GridColumn();
		private DataView bpy = new DataView();
		private Panel bpz = new Panel();
		private GridControl bqa = new GridControl();
		private GridView bqb = new GridView();
		private GridColumn bqc = new GridColumn();
		private GridColumn bqd = new GridColumn();
		private GridColumn bqe = new GridColumn();
		private GridColumn bqg = new GridColumn();
		private Label bqh = new Label();
		private GridColumn bqi = new GridColumn();
		/// <summary>
		/// This repository item draws and edits a cell as a check box once a column's ColumnEdit
		/// points to it.
		/// </summary>
		private RepositoryItemCheckEdit bqj = new RepositoryItemCheckEdit();
		private TextBox bqk = new TextBox();
		private DataView bql = new DataView();
		private RepositoryItemLookUpEdit bqm = new RepositoryItemLookUpEdit();
		private GridColumn bqn = new GridColumn();
		private DataView bqq = new DataView();
		private LookUpEdit bqs = new LookUpEdit();
		private DataView bqt = new DataView();
		private GridColumn bqu = new GridColumn();
		private GridColumn bqv = new GridColumn();
		private RepositoryItemCheckEdit bqw = new RepositoryItemCheckEdit();
		private Label bqx = new Label();
		private TextBox bqz = new TextBox();
		private TextBox bra = new TextBox();
		private Label brb = new Label();
		private Label brc = new Label();
		private Button brg = new Button();
		private DataView brh = new DataView();
		private TextBox bri = new TextBox();
		private Label brj = new Label();
		private DataView brk = new DataView();
		private Label brl = new Label();
		/// <summary>
		/// brm is the ButtonEdit that txtDocNo returns; a ButtonEdit pairs a text box with buttons
		/// whose clicks raise ButtonClick.
		/// </summary>
		private ButtonEdit brm = new ButtonEdit();
		private DateTimePicker brn = new DateTimePicker();
		private DateTimePicker bro = new DateTimePicker();
		private Panel brp = new Panel();
		private TextBox brq = new TextBox();
		private DateTimePicker brs = new DateTimePicker();
		private Label brt = new Label();
		private DateTimePicker bru = new DateTimePicker();
		private Label brv = new Label();
		private Button brw = new Button();
		private GridControl brx = new GridControl();
		private DataView bry = new DataView();
		private GridView brz = new GridView();
		private GridColumn bsa = new GridColumn();
		private GridColumn bsb = new GridColumn();
		private GridColumn bsc = new GridColumn();
		private GridColumn bsd = new GridColumn();
		private GridColumn bse = new GridColumn();
		private GridColumn bsf = new GridColumn();
		private ComboBox bsg = new ComboBox();
		private GridColumn bsh = new GridColumn();
		private GridColumn bsi = new GridColumn();
		private GridColumn bsj = new GridColumn();
		private GridColumn bsk = new GridColumn();
		private GridColumn bsl = new GridColumn();
		private GridColumn bsm = new GridColumn();
		private GridColumn bsn = new GridColumn();
		private GridColumn bso = new GridColumn();
		private ComboBox bsp = new ComboBox();
		private GridColumn bsq = new GridColumn();
		private GridColumn bsr = new GridColumn();
		private DataView bss = new DataView();
		private DataView bst = new DataView();
		private DataView bsu = new DataView();
		private GridColumn bsv = new GridColumn();
		private GridColumn bsx = new GridColumn();
		private DataView bsz = new DataView();
		private Label btb = new Label();
		private Panel btd = new Panel();
		private RepositoryItemCustomGridLookUpEdit bte = new RepositoryItemCustomGridLookUpEdit();
		private CustomGridView btg = new CustomGridView();
		private GridColumn bth = new GridColumn();
		private GridColumn bti = new GridColumn();
		private GridColumn btj = new GridColumn();
		private GridColumn btk = new GridColumn();
		private TextBox btl = new TextBox();
		private Button btm = new Button();
		private Button btn = new Button();
		private Button btnInventory = new Button();
		private GridColumn bto = new GridColumn();
		private GridColumn btp = new GridColumn();
		private GridColumn btq = new GridColumn();
		private GridColumn btr = new GridColumn();
		private GridColumn bts = new GridColumn();
		private GridColumn btt = new GridColumn();
		private ComboBox btu = new ComboBox();
		private GridColumn btv = new GridColumn();
		private ComboBox btw = new ComboBox();
		private GridColumn btx = new GridColumn();
		private Panel btz = new Panel();
		private Label bua = new Label();
		private TabPage bub = new TabPage();
		/// <summary>
		/// The WorkbookView is a SpreadsheetGear control that displays a workbook on the form.
		/// </summary>
		private SpreadsheetGear.Windows.Forms.WorkbookView buc = new SpreadsheetGear.Windows.Forms.WorkbookView();
		private TabPage bue = new TabPage();
		private DataView buf = new DataView();
		private DataView bug = new DataView();
		private DataView buh = new DataView();
		private bool bui;
		private bool buj;
		/// <summary>
		/// Both memory streams start empty and grow as they are written; after a write, Position
		/// sits at the end, so it has to go back to 0 before the same stream is read.
		/// </summary>
		private System.IO.MemoryStream buk = new System.IO.MemoryStream();
		private System.IO.MemoryStream bul = new System.IO.MemoryStream();
		private bool bum;
		private string bun;
		private int buo;
		private double bup;
		/// <summary>
		/// buq backs isInventoryShown.
		/// </summary>
		private bool buq;
		/// <summary>
		/// bur starts null; a GridHitInfo, as a view's CalcHitInfo returns it, tells which part of
		/// the grid a point falls on, such as a row cell or a column header.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo bur;
		private bool bus;
		private int but;
		private ArrayList buu = new ArrayList();
		private ArrayList buv = new ArrayList();
		private ArrayList buw = new ArrayList();
		private CheckBox checkBox1 = new CheckBox();
		private CheckBox chkInventory = new CheckBox();
		private CheckBox chkIssueDate = new CheckBox();
		private ComboBox comboBox12 = new ComboBox();
		/// <summary>
		/// currentDocNo starts null.
		/// </summary>
		private string currentDocNo;
		// Names the payment-date step (Key_Enter) uses for the invoice list, the form mode, the date pickers and the add, edit and load flags.
		private DataView customerView => this.bgr;
		/// <summary>
		/// docMode is read-only and reads bcw on each access, so changing the mode means assigning
		/// bcw itself.
		/// </summary>
		private int docMode => this.bcw;
		// The screen's datasets and helper under the names the save and stock steps use.
		private dsInventory dsInventorySerial => this.bgv;
		/// <summary>
		/// dsSales returns the same object as dsInventorySerial: the field bgv.
		/// </summary>
		private dsInventory dsSales => this.bgv;
		private dsCommon ds_Sales_Inv_List => this.bgl;
		/// <summary>
		/// dtpIssueDate is a picker of its own rather than an alias, and like the others its Value
		/// starts at creation time.
		/// </summary>
		private DateTimePicker dtpIssueDate = new DateTimePicker();
		// The compound panel's rows (shown by gcInventoryCS/gvInventoryCS), which StartState brings up as panel 3
		// (bcy, the panel shown: 2 the serial panel, 4 the serial entry); the toolbar's delete in panel 3 runs
		// pRemoveExtraLine on these rows.
		private DataView dvExtraLines => this.dvInventoryCS;
		/// <summary>
		/// dvInventoryCS is the field that dvExtraLines returns on each access, so assigning a new
		/// view here changes what dvExtraLines yields.
		/// </summary>
		private DataView dvInventoryCS = new DataView();
		/// <summary>
		/// formState reads and writes bcy, the same field pWhoAmI reads, so a state set through
		/// formState is exactly what pWhoAmI then returns.
		/// </summary>
		private int formState { get => this.bcy; set => this.bcy = value; }
		/// <summary>
		/// The lookup grid is built at construction, while popupInventory, declared below, starts
		/// null.
		/// </summary>
		private InventoryLookupGrid frmInventoryLookup = new InventoryLookupGrid();
		private DateTimePicker gayear_id => this.bko;
		/// <summary>
		/// gcInventoryCS and gvInventoryCS are created here without being linked to each other.
		/// </summary>
		private GridControl gcInventoryCS = new GridControl();
		private GeneralPurpose generalPurpose => this.bbq;
		private Label gnetprice = new Label();
		// The five amount boxes of the split payment, which TotalPrice totals and ClearTotalPrice empties.
		private TextBox gprice1 => this.bkc;
		private TextBox gprice2 => this.bkb;
		private TextBox gprice3 => this.bka;
		private TextBox gprice4 => this.bjz;
		private TextBox gprice5 => this.bkk;
		private DateTimePicker grcvdate => this.bik;
		private GroupBox groupBox2 = new GroupBox();
		private GroupBox groupBox4 = new GroupBox();
		private Label gsheet1 = new Label();
		private Label gsheet2 = new Label();
		private Label gsheet3 = new Label();
		private DateTimePicker gtax1_date => this.bkp;
		private GridView gvInventoryCS = new GridView();
		/// <summary>
		/// gvwExtraLines has no storage of its own and returns gvInventoryCS each time.
		/// </summary>
		private GridView gvwExtraLines => this.gvInventoryCS;
		/// <summary>
		/// isAdd and isEdit are read-only views of bbu and bbt, and while both read false the form
		/// is in neither mode.
		/// </summary>
		private bool isAdd => this.bbu;
		/// <summary>
		/// isDocLoaded and isDocNoChanged read and write bcd and bce directly.
		/// </summary>
		private bool isDocLoaded { get => this.bcd; set => this.bcd = value; }
		private bool isDocNoChanged { get => this.bce; set => this.bce = value; }
		private bool isEdit => this.bbt;
		// Layout flags: the inventory page is shown (buq) and a resize may run (bbw).
		private bool isInventoryShown { get => this.buq; set => this.buq = value; }
		private bool isResizeAllowed => this.bbw;
		/// <summary>
		/// isSaveOk and bClean both read and write bca, so setting either one to false shows at
		/// once through the other.
		/// </summary>
		private bool isSaveOk { get => this.bca; set => this.bca = value; }
		private GridColumn itemRefNo = new GridColumn();
		/// <summary>
		/// lblLastNumber and lblMissingNumber are TextBox controls, so their text can be edited
		/// unless ReadOnly is set.
		/// </summary>
		private TextBox lblLastNumber = new TextBox();
		private TextBox lblMissingNumber = new TextBox();
		private GeneralPurpose needMinusStock => this.bbq;
		/// <summary>
		/// odbcReader is a second reader field, separate from bbb, and also starts null.
		/// </summary>
		private OdbcDataReader odbcReader;
		// The size the load keeps (bcq, bcp) and the labels' step saves the controls' sizes at.
		private int originalHeight => this.bcp;
		private int originalWidth => this.bcq;
		// .SaveStock's name for the panel shown (bcy): its restore gives the list (0) the screen's toolbar
		// state and a serial panel only Delete, as CloseSerialPanel and ShowSerialPanel set them.
		private int pWhoAmI => this.bcy;
		private Panel pnlInventoryCS = new Panel();
		private Popup popupInventory;
		/// <summary>
		/// splitContainerControl2 is a DevExpress split container, which divides its area into two
		/// panels.
		/// </summary>
		private SplitContainerControl splitContainerControl2 = new SplitContainerControl();
		// The ten commands pCreateTickSalesTable enlists before the stock steps that run them.
		private OdbcCommand sqlCMDet => this.ayp;
		private OdbcCommand sqlCMDetChild => this.ays;
		private OdbcCommand sqlDelDetChild => this.ayu;
		private OdbcCommand sqlDelDetSer => this.ayr;
		private OdbcCommand sqlDelDetCS => this.ayq;
		private OdbcCommand sqlDelDetAdd => this.aym;
		private OdbcCommand sqlInsDetCS => this.ayy;
		private OdbcCommand sqlInsDetChild => this.ayz;
		private OdbcCommand sqlInsDetAdd => this.azd;
		private OdbcCommand sqlUpdDetAdd => this.azc;
		/// <summary>
		/// sqlCheck is a command of its own rather than one of the aliased ones, and it is created
		/// bare like them.
		/// </summary>
		private OdbcCommand sqlCheck = new OdbcCommand();
		private TabControl tabControlDetail => this.bgb;
		private ButtonEdit txtDocNo => this.brm;
		private TextBox txtInfo1 = new TextBox();
		private TextBox txtInfo10 = new TextBox();
		private TextBox txtInfo11 = new TextBox();
		private TextBox txtInfo12 = new TextBox();
		private TextBox txtInfo13 = new TextBox();
		private TextBox txtInfo2 = new TextBox();
		private TextBox txtInfo3 = new TextBox();
		private TextBox txtInfo4 = new TextBox();
		private TextBox txtInfo5 = new TextBox();
		private TextBox txtInfo6 = new TextBox();
		private TextBox txtInfo7 = new TextBox();
		private TextBox txtInfo8 = new TextBox();
		private TextBox txtInfo9 = new TextBox();
		/// <summary>
		/// txtRefDocNo returns the text box bgk.
		/// </summary>
		private TextBox txtRefDocNo => this.bgk;
		private TextBox txtTotal1 = new TextBox();
		private TextBox txtTotal2 = new TextBox();
		private TextBox txtTotal3 = new TextBox();
		/// <summary>
		/// An XtraTabPage appears only after it is added to an XtraTabControl's TabPages
		/// collection.
		/// </summary>
		private XtraTabPage xtraTabPage1 = new XtraTabPage();

		/// <summary>The unit popup grid: its view ory, the unit columns orw and orx, the grid orv.</summary>
		private class UnitPopupGrid : UserControl
		{
			/// <summary>
			/// The grid and both columns are built in the constructor, so they exist as soon as bbi
			/// is created with the form; orw and orx get no FieldName here, so they show no data
			/// until one is set.
			/// </summary>
			internal GridControl orv = new GridControl();
			internal GridView ory = new GridView();
			internal GridColumn orw = new GridColumn(), orx = new GridColumn();

			public UnitPopupGrid()
			{
				// Fill docking keeps the grid sized to the whole user control whenever the popup
				// is resized.
				this.orv.Dock = DockStyle.Fill;
				// Assigning MainView makes ory the view the grid displays, and the columns added
				// next belong to that view.
				this.orv.MainView = this.ory;
				// Columns added this way keep their default VisibleIndex of -1, so they stay
				// hidden until made visible.
				this.ory.Columns.AddRange(new GridColumn[] { orw, orx });
				this.Controls.Add(this.orv);
			}
		}

		/// <summary>The invoice popup grid: its grid anhc, view anhg and columns.</summary>
		private class InvoicePopupGrid : UserControl
		{
			/// <summary>
			/// Built the same way as UnitPopupGrid, but with five columns and a lookup repository
			/// item declared beside them.
			/// </summary>
			internal GridControl anhc = new GridControl();
			internal GridView anhg = new GridView();
			internal GridColumn anhd = new GridColumn(), anhe = new GridColumn(), anhf = new GridColumn(), anhh = new GridColumn(), anhj = new GridColumn();
			internal RepositoryItemLookUpEdit anhi = new RepositoryItemLookUpEdit();

			public InvoicePopupGrid()
			{
				this.anhc.Dock = DockStyle.Fill;
				this.anhc.MainView = this.anhg;
				// The array order sets the order in the view's Columns collection: anhd comes
				// first and anhj last.
				this.anhg.Columns.AddRange(new GridColumn[] { anhd, anhe, anhf, anhh, anhj });
				this.Controls.Add(this.anhc);
			}
		}

		/// <summary>The bank popup grid: its grid ync, view yng and columns.</summary>
		private class BankPopupGrid : UserControl
		{
			/// <summary>
			/// Built the same way as the other popup grids: a filling grid whose main view holds
			/// five columns.
			/// </summary>
			internal GridControl ync = new GridControl();
			internal GridView yng = new GridView();
			internal GridColumn ynd = new GridColumn(), yne = new GridColumn(), ynf = new GridColumn(), ynj = new GridColumn(), ynk = new GridColumn();

			public BankPopupGrid()
			{
				this.ync.Dock = DockStyle.Fill;
				this.ync.MainView = this.yng;
				// The columns enter yng's collection in array order, ynd through ynk.
				this.yng.Columns.AddRange(new GridColumn[] { ynd, yne, ynf, ynj, ynk });
				this.Controls.Add(this.ync);
			}
		}

		/// <summary>The inventory lookup list shown in popupInventory.</summary>
		private class InventoryLookupGrid : UserControl
		{
			/// <summary>
			/// No columns are added to gvLookup here, so the view starts with none.
			/// </summary>
			internal GridControl gcLookup = new GridControl();
			internal GridView gvLookup = new GridView();

			public InventoryLookupGrid()
			{
				this.gcLookup.Dock = DockStyle.Fill;
				this.gcLookup.MainView = this.gvLookup;
				this.Controls.Add(this.gcLookup);
			}
		}

		/// <summary>A popup grid of codes (ee, ef, eh) with a search box (ek).</summary>
		private class CodePopupGrid : UserControl
		{
			/// <summary>
			/// The grid fills the control and the search box ek sits along its top edge; the order
			/// of the Add calls below decides that layout.
			/// </summary>
			internal GridControl ed = new GridControl();
			internal GridView eg = new GridView();
			internal GridColumn ee = new GridColumn(), ef = new GridColumn(), eh = new GridColumn();
			internal TextBox ek = new TextBox();

			public CodePopupGrid()
			{
				this.ed.Dock = DockStyle.Fill;
				this.ed.MainView = this.eg;
				this.eg.Columns.AddRange(new GridColumn[] { ee, ef, eh });
				this.ek.Dock = DockStyle.Top;
				// WinForms docks controls starting from the last one added, so ek, added after ed,
				// takes the top strip first and the Fill grid takes what is left; in the other
				// order the grid would fill the whole area with the box drawn over it.
				this.Controls.Add(this.ed);
				this.Controls.Add(this.ek);
			}
		}
	}
}
