// Fields of FrmBankPayRec that its other parts use.
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmBankPayRec
	{
		private RepAccount aspi;
		private RepAccount printGeneralPurpose;
		private DataRowView asrj;
		/// <summary>
		/// Each of these views is created with no table, so it has no rows until a table is
		/// assigned. The properties dtThis, dtThis1, dataSet3, dtThis2, dvBankPayRec and dtThis6
		/// return these same objects, not copies, so a RowFilter or Sort set under one name holds
		/// under every other name for the same field.
		/// </summary>
		private DataView asrf = new DataView();
		private DataView asrg = new DataView();
		private DataView asxz = new DataView();
		/// <summary>
		/// asyx has no alias property, so code reaches this view only under this name.
		/// </summary>
		private DataView asyx = new DataView();
		private DataView asrh = new DataView();
		// The save's commands, which BuildConnection gives their connection, text and parameters.
		private OdbcCommand odbcSelectCommand38 = new OdbcCommand();
		/// <summary>
		/// odbcSelectCommand46 is reached through asqg and, one step further, through objCommAdd.
		/// Both of those properties have setters that replace this field, so assigning a new
		/// command under either name changes what all three names return.
		/// </summary>
		private OdbcCommand odbcSelectCommand46 = new OdbcCommand();
		/// <summary>
		/// aspy passes straight through to odbcSelectCommand38 and is itself wrapped by
		/// objCommUpdate, which gives one command three names. A new OdbcCommand has no connection
		/// and no command text, so this command must be set up before it can run.
		/// </summary>
		private OdbcCommand aspy { get => odbcSelectCommand38; set => odbcSelectCommand38 = value; }
		private OdbcCommand asqg { get => odbcSelectCommand46; set => odbcSelectCommand46 = value; }
		private ButtonEdit atgt = new ButtonEdit();
		private OdbcDataReader asrd;
		// The voucher list: the status bar counts its rows on the voucher tab, the toolbar moves to a
		// voucher by its number and the header writers read its current row.
		private DataView dtThis => asrg;
		private dsCommon asxr = new dsCommon();
		private DateTimePicker aswi = new DateTimePicker();
		private string asrq;
		/// <summary>
		/// asqk wraps odbcSelectCommand50, which is declared further down. A property reads its
		/// field on each call, so the order of the declarations does not matter.
		/// </summary>
		private OdbcCommand asqk { get => odbcSelectCommand50; set => odbcSelectCommand50 = value; }
		private DateTimePicker aswr = new DateTimePicker();
		private Label aswq = new Label();
		/// <summary>
		/// asqm is the read-write name for odbcSelectCommand52, in the same way that asqk is for
		/// odbcSelectCommand50.
		/// </summary>
		private OdbcCommand asqm { get => odbcSelectCommand52; set => odbcSelectCommand52 = value; }
		private DataView asyi = new DataView();
		private DataView asxf = new DataView();
		/// <summary>
		/// bIsEditing backs mbClone, which can be read and written, and mbShowChequeRedeposit,
		/// which is read-only. Assigning mbClone is therefore what turns mbShowChequeRedeposit on
		/// or off.
		/// </summary>
		private bool bIsEditing;
		private DataView asxx = new DataView();
		private bool astp;
		// The print's own data set (BankR1, BankDetailR1 and ReceiptReport).
		private dsCommon asyv = new dsCommon();
		/// <summary>
		/// bSaveOk is the field behind mbLockEnabled, so both names read and write one flag. It
		/// starts false until something sets it.
		/// </summary>
		private bool bSaveOk;
		// The voucher's lines: mnDelete deletes their rows by id and mnCal reads their amounts.
		private DataView dtThis1 => asrf;
		private OdbcCommand odbcSelectCommand50 = new OdbcCommand();
		/// <summary>
		/// aspk is typed as the base DbCommand, not OdbcCommand, so only provider-neutral members
		/// can be reached through it without a cast.
		/// </summary>
		private System.Data.Common.DbCommand aspk;
		private string asrs;
		private OdbcCommand odbcSelectCommand52 = new OdbcCommand();
		private ButtonEdit txtFind = new ButtonEdit();
		// The voucher's lines again, which AddCheck and CellsClearByCheck filter and clean.
		private DataView dataSet3 => asrf;
		private ComboBox comboBox12 = new ComboBox();
		private double astu;
		private bool astq;
		/// <summary>
		/// The ArrayList fields start empty and store their items as object. A number or bool added
		/// to one is boxed and must be cast back when it is read.
		/// </summary>
		private ArrayList asvc = new ArrayList();
		private ArrayList asuv = new ArrayList();
		private LookUpEdit atha = new LookUpEdit();
		// The main tab control: its index picks the toolbar colour, the status count, the grid layouts and
		// the print data of the shown tab.
		private TabControl tabMain = new TabControl();
		private OdbcCommand odbcSelectCommand42 = new OdbcCommand();
		// The main tab control under the toolbar's name: print, preview, Excel and attach go by its index
		// (0 the voucher, 1 and 2 the report viewers of xtraTabPage1 and xtraTabPage2, 3 the viewers of tcShow).
		private TabControl cboReport { get => tabMain; set => tabMain = value; }
		private DataRowView drThis;
		private DataView asxb = new DataView();
		private ComboBox asxh = new ComboBox();
		private DataView atai = new DataView();
		private OdbcCommand asqc { get => odbcSelectCommand42; set => odbcSelectCommand42 = value; }
		private ComboBox asxe = new ComboBox();
		private ComboBox cbDueJournal = new ComboBox();
		private GridView atea = new GridView();
		private OdbcCommand aspl = new OdbcCommand();
		// The toolbar's names for the adding and editing flags.
		private bool mbAdd { get => bIsAdding; set => bIsAdding = value; }
		// The bank-detail load by document number and the two voucher types.
		private OdbcCommand asqj { get => odbcSelectCommand49; set => odbcSelectCommand49 = value; }
		private ArrayList asuu = new ArrayList();
		private bool asto;
		private ComboBox asze = new ComboBox();
		private ArrayList asvi = new ArrayList();
		private string asse;
		/// <summary>
		/// odbcSelectCommand43 is reached through asqd and, through that, objComm13. An assignment
		/// under either property name replaces this field.
		/// </summary>
		private OdbcCommand odbcSelectCommand43 = new OdbcCommand();
		private double astv;
		private bool mbSaveOK;
		private OdbcCommand asqd { get => odbcSelectCommand43; set => odbcSelectCommand43 = value; }
		/// <summary>
		/// aspz wraps odbcSelectCommand39, which is declared further down.
		/// </summary>
		private OdbcCommand aspz { get => odbcSelectCommand39; set => odbcSelectCommand39 = value; }
		private bool asth;
		private ArrayList asvg = new ArrayList();
		private string assf;
		private string assl;
		private string assm;
		private GridView atap = new GridView();
		private GridView atbc = new GridView();
		private string assx;
		private bool mbChangeNumber;
		// The voucher's number box.
		private ButtonEdit textCheckNo => atgt;
		private Label txt_ref = new Label();
		private string asrr;
		private ArrayList asvk = new ArrayList();
		private Label aswo = new Label();
		private ComboBox asyu = new ComboBox();
		private GridView atbl = new GridView();
		private LookUpEdit athc = new LookUpEdit();
		private OdbcCommand odbcSelectCommand40 = new OdbcCommand();
		/// <summary>
		/// asqa is a read-write name for odbcSelectCommand40.
		/// </summary>
		private OdbcCommand asqa { get => odbcSelectCommand40; set => odbcSelectCommand40 = value; }
		private double asua;
		private double asud;
		private double asty;
		private double astz;
		private bool mbFieldChange;
		private OdbcDataReader drTest;
		private ComboBox dtpfDate = new ComboBox();
		private GridView gvDetail = new GridView();
		private OdbcCommand aspr = new OdbcCommand();
		private string assw;
		private ComboBox cbReportName = new ComboBox();
		private DateTimePicker dtpChequeDate = new DateTimePicker();
		private ComboBox aszs = new ComboBox();
		private ComboBox aszr = new ComboBox();
		private string assb;
		private string asrt;
		private GridView atby = new GridView();
		private GridView atcd = new GridView();
		private GridView atcj = new GridView();
		private GridView atck = new GridView();
		private GridView atdc = new GridView();
		private GridView atcl = new GridView();
		private GridView atfp = new GridView();
		private GridView atfw = new GridView();
		private LookUpEdit athd = new LookUpEdit();
		private OdbcCommand odbcSelectCommand61 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand31 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand32 = new OdbcCommand();
		private bool astf;
		private double astw;
		private double astx;
		private bool gbValidate;
		private OdbcCommand asps = new OdbcCommand();
		private Label aswj = new Label();
		// The main tab control under another name: the resize hides it and reads its index as the shown tab.
		private TabControl tabControl2 { get => tabMain; set => tabMain = value; }
		private Label btnSelectFile = new Label();
		private ArrayList asve = new ArrayList();
		private ArrayList asuw = new ArrayList();
		private DataView atac = new DataView();
		private string asru;
		private Label aswm = new Label();
		private ArrayList asvs = new ArrayList();
		private DateTimePicker aswd = new DateTimePicker();
		private DateTimePicker aswe = new DateTimePicker();
		private Label asxj = new Label();
		private LookUpEdit athe = new LookUpEdit();
		private Label atei = new Label();
		private OdbcCommand odbcSelectCommand39 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand41 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand49 = new OdbcCommand();
		/// <summary>
		/// The nine MemoryStream fields each start empty at position 0. Writing to one moves its
		/// position to the end, so a reader must seek back to 0, or use ToArray, to get what was
		/// written.
		/// </summary>
		private MemoryStream athr = new MemoryStream();
		private MemoryStream aths = new MemoryStream();
		private MemoryStream atht = new MemoryStream();
		private MemoryStream athu = new MemoryStream();
		private MemoryStream athv = new MemoryStream();
		private MemoryStream athw = new MemoryStream();
		private MemoryStream athx = new MemoryStream();
		private MemoryStream athy = new MemoryStream();
		private MemoryStream athz = new MemoryStream();
		private Label atgq = new Label();
		/// <summary>
		/// asqn wraps odbcSelectCommand53 and asqb wraps odbcSelectCommand41. Both are declared
		/// elsewhere in the field list, and each has a setter that replaces its command.
		/// </summary>
		private OdbcCommand asqn { get => odbcSelectCommand53; set => odbcSelectCommand53 = value; }
		private OdbcCommand asqb { get => odbcSelectCommand41; set => odbcSelectCommand41 = value; }
		private double asuc;
		/// <summary>
		/// mbClone is the writable name for bIsEditing. mbShowChequeRedeposit reads the same flag
		/// but cannot set it.
		/// </summary>
		private bool mbClone { get => bIsEditing; set => bIsEditing = value; }
		private ComboBox cboControl = new ComboBox();
		private CheckBox chkDoNotPost = new CheckBox();
		private Label asxo = new Label();
		private Label asxv = new Label();
		private string assj;
		private string assg;
		private DataView asyo = new DataView();
		private GridView atep = new GridView();
		private OdbcCommand odbcSelectCommand63 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand33 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand51 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand59 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand58 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand67 = new OdbcCommand();
		private bool asti;
		private string assr;
		private Label atho = new Label();
		private OdbcCommand asql { get => odbcSelectCommand51; set => odbcSelectCommand51 = value; }
		private Label asws = new Label();
		/// <summary>
		/// diagResult and asut start as DialogResult.None, the enum's zero value, until a dialog
		/// result is stored.
		/// </summary>
		private DialogResult diagResult;
		private ComboBox cboReportName = new ComboBox();
		/// <summary>
		/// epErrorProvider, aspg and errorProvider1 are three separate ErrorProvider objects. An
		/// error set on a control through one shows only that provider's icon, and calling SetError
		/// with an empty text on another provider does not remove it.
		/// </summary>
		private ErrorProvider epErrorProvider = new ErrorProvider();
		private OdbcCommand objCommD = new OdbcCommand();
		// The allocation lines of the voucher's account, which mnDelete and SaveTransaction1 filter by key.
		private DataView dtThis2 => asrh;
		private bool bClicked;
		private OdbcDataReader dr;
		private bool mbResizeDone;
		private Label txtRecievAVA = new Label();
		private Label txtCashDiscountAVA = new Label();
		private Label txtGST = new Label();
		private OdbcCommand asra = new OdbcCommand();
		private ArrayList asvh = new ArrayList();
		private string assu;
		private string asuo;
		private Label aswl = new Label();
		private DateTimePicker ataj = new DateTimePicker();
		private DateTimePicker athk = new DateTimePicker();
		private ComboBox atfl = new ComboBox();
		private bool astg;
		private LookUpEdit athb = new LookUpEdit();
		private OdbcCommand odbcSelectCommand65 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand62 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand47 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand54 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand57 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand55 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand56 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand60 = new OdbcCommand();
		/// <summary>
		/// asqu wraps odbcSelectCommand60. cmdDeleteLedger wraps odbcSelectCommand48 and is wrapped
		/// in turn by objCommAC, so the ledger delete has three names.
		/// </summary>
		private OdbcCommand asqu { get => odbcSelectCommand60; set => odbcSelectCommand60 = value; }
		private OdbcCommand cmdDeleteLedger { get => odbcSelectCommand48; set => odbcSelectCommand48 = value; }
		private string assp;
		private string assn;
		private bool astm;
		private Label aszv = new Label();
		private Label asyd = new Label();
		private string msNoOld;
		// RefreshPO's header and line commands, which take the from and to dates.
		private OdbcCommand asqt { get => odbcSelectCommand59; set => odbcSelectCommand59 = value; }
		/// <summary>
		/// asqt and asqs front two different commands (59 and 58). Each has its own parameter
		/// collection, so each must be given the from and to dates.
		/// </summary>
		private OdbcCommand asqs { get => odbcSelectCommand58; set => odbcSelectCommand58 = value; }
		private bool mbEnabled;
		private Label txtCredit = new Label();
		private Label txtDueAmount = new Label();
		private OdbcCommand descrofact = new OdbcCommand();
		private ArrayList asvd = new ArrayList();
		private ArrayList asvf = new ArrayList();
		private string assv;
		private string assa;
		private string assd;
		private string asrz;
		private string asry;
		private string asrx;
		private bool astt;
		private ArrayList asvl = new ArrayList();
		private ArrayList asvu = new ArrayList();
		private ComboBox atge = new ComboBox();
		private ComboBox asxm = new ComboBox();
		private string asss;
		private string asst;
		private string asrv;
		private Label aswx = new Label();
		private Label aswz = new Label();
		private ComboBox atgu = new ComboBox();
		private ComboBox atgx = new ComboBox();
		private Label atgw = new Label();
		private Label atgv = new Label();
		private Label asxa = new Label();
		private ArrayList asvq = new ArrayList();
		/// <summary>
		/// asre is a dsAccount, a different typed data set from the dsCommon fields asxr and asyv.
		/// </summary>
		private dsAccount asre = new dsAccount();
		private CheckBox asxw = new CheckBox();
		/// <summary>
		/// browseToolbarState is the single store behind iRecordActions and msRefreshToolbarText.
		/// Both have setters, so whichever is assigned last decides the value that both names read.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText browseToolbarState;
		private OdbcCommand odbcSelectCommand48 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand34 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand53 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand64 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand36 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand68 = new OdbcCommand();
		private OdbcCommand aspm = new OdbcCommand();
		private OdbcCommand aspn = new OdbcCommand();
		/// <summary>
		/// asqw wraps odbcSelectCommand62 and is wrapped again by objCommDetailAdd.
		/// </summary>
		private OdbcCommand asqw { get => odbcSelectCommand62; set => odbcSelectCommand62 = value; }
		private Label asxt = new Label();
		private Label atfm = new Label();
		private Label asyk = new Label();
		private bool gbSimpleSet;
		private string msNoNew;
		private ComboBox cboLocation = new ComboBox();
		private OdbcCommand objComm = new OdbcCommand();
		private string sControlCode;
		private string sImportExport;
		private OdbcCommand asqh = new OdbcCommand();
		// RefreshGLMast's five commands, which take the from and to dates: the header, detail and ledger loads.
		private OdbcCommand asqr { get => odbcSelectCommand57; set => odbcSelectCommand57 = value; }
		/// <summary>
		/// asqr, asqo, asqp, asqq and asrb each front a different numbered command (57, 54, 55, 56
		/// and 67). The five loads never share a parameter collection, so the dates must be set on
		/// each one.
		/// </summary>
		private OdbcCommand asqo { get => odbcSelectCommand54; set => odbcSelectCommand54 = value; }
		private OdbcCommand asqp { get => odbcSelectCommand55; set => odbcSelectCommand55 = value; }
		private OdbcCommand asqq { get => odbcSelectCommand56; set => odbcSelectCommand56 = value; }
		private OdbcCommand asrb { get => odbcSelectCommand67; set => odbcSelectCommand67 = value; }
		private string atia;
		private ComboBox cbAccount = new ComboBox();
		private ComboBox cbPayReportName = new ComboBox();
		/// <summary>
		/// dataSetDesignHeader is a plain DataSet created with no tables, so any table it needs
		/// must be added or filled before rows are read from it.
		/// </summary>
		private DataSet dataSetDesignHeader = new DataSet();
		private ArrayList asvj = new ArrayList();
		private ComboBox aszw = new ComboBox();
		private bool astd;
		private ArrayList asvo = new ArrayList();
		private ArrayList asvp = new ArrayList();
		private ArrayList asux = new ArrayList();
		private ArrayList asuy = new ArrayList();
		private ArrayList asvm = new ArrayList();
		private string assq;
		private string asso;
		private string assy;
		private string assz;
		private Label asxi = new Label();
		private Label aswa = new Label();
		private HelpProvider aswp = new HelpProvider();
		private ArrayList asvt = new ArrayList();
		private DateTimePicker aswf = new DateTimePicker();
		private DateTimePicker aswg = new DateTimePicker();
		private ArrayList asvr = new ArrayList();
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
		/// <summary>
		/// asur, asuq and backFormColor start as Color.Empty, whose IsEmpty is true, until a colour
		/// is assigned.
		/// </summary>
		private Color asur;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
		private DataView asxs = new DataView();
		// The payer's name by its code.
		private OdbcCommand cmdPayerName { get => odbcSelectCommand34; set => odbcSelectCommand34 = value; }
		private DialogResult asut;
		/// <summary>
		/// asqy wraps odbcSelectCommand64.
		/// </summary>
		private OdbcCommand asqy { get => odbcSelectCommand64; set => odbcSelectCommand64 = value; }
		private double asub;
		private Label aszq = new Label();
		private Label aszp = new Label();
		private Label aszo = new Label();
		private Label aszn = new Label();
		private Label aszf = new Label();
		private Label aszi = new Label();
		private Label asyb = new Label();
		private Label asyc = new Label();
		private bool mbPrint2Screen;
		private string sRptType;
		private GridView gwOther = new GridView();
		private GridView gwCollection = new GridView();
		/// <summary>
		/// miPosition1Old and miPositionOld start at 0, the same value as the position of a first
		/// row.
		/// </summary>
		private int miPosition1Old;
		private bool mbEventsEnabled;
		private bool mbAddingRow;
		private Label txtMessage = new Label();
		private string sLocation;
		// The toolbar save's check that a voucher is fully distributed.
		private OdbcCommand objCommDup => odbcSelectCommand65;
		private ComboBox cboBank = new ComboBox();
		private Label txtCheckNo = new Label();
		// The time-stamp check.
		private OdbcCommand objCommCompareDateTime => odbcSelectCommand68;
		private OdbcCommand aspt = new OdbcCommand();
		private OdbcCommand aspw = new OdbcCommand();
		private CheckBox asxg = new CheckBox();
		// The save's go-on flag, which ShowErrorMessage clears.
		private bool mbLockEnabled { get => bSaveOk; set => bSaveOk = value; }
		/// <summary>
		/// btnLock is a read-only name for the asxw check box, so its Checked state is always that
		/// of asxw.
		/// </summary>
		private CheckBox btnLock => asxw;
		// The from date of ApplyDateFilter.
		private DateTimePicker dtpPay => dtpFilterFrom;
		/// <summary>
		/// dtpPay2 is its own picker, not another name for dtpFilterFrom as dtpPay is. A new
		/// DateTimePicker's Value starts at the date and time when it was created.
		/// </summary>
		private DateTimePicker dtpPay2 = new DateTimePicker();
		private CheckBox checkBox1 = new CheckBox();
		private OdbcCommand comm1 = new OdbcCommand();
		/// <summary>
		/// btnReceiptNumber, btnBankCheckNo, gridControl1, cbBankName and grid1 are Label objects
		/// here, whatever their prefixes suggest. Only Label members can be reached through them.
		/// </summary>
		private Label btnReceiptNumber = new Label();
		private string key;
		private Label btnBankCheckNo = new Label();
		private Label gridControl1 = new Label();
		private Label lblCompanyName = new Label();
		private Label cbBankName = new Label();
		private GridColumn btnCFormat = new GridColumn();
		private Label cbTransferJournal = new Label();
		private Label txtDiscountRef = new Label();
		private Label cbCashJournal = new Label();
		private Label txtTotal = new Label();
		private bool mbNumberChanged;
		/// <summary>
		/// The five msArrayList fields are separate lists that start empty. Adding to one does not
		/// change the others.
		/// </summary>
		private ArrayList msArrayListCheck = new ArrayList();
		private ArrayList msArrayListReceive = new ArrayList();
		private ArrayList msArrayListCreditNote = new ArrayList();
		private ArrayList msArrayListRepaymenPay = new ArrayList();
		private ArrayList msArrayListBankJournal = new ArrayList();
		private DateTimePicker dtpCheckFrom = new DateTimePicker();
		private DateTimePicker dtpCheckTo = new DateTimePicker();
		/// <summary>
		/// dvCheck and dvRedeposit are their own views, with no table until one is assigned. They
		/// are not aliases of the voucher views.
		/// </summary>
		private DataView dvCheck = new DataView();
		private DateTimePicker dtpRedepositFrom = new DateTimePicker();
		private DateTimePicker dtpRedepositTo = new DateTimePicker();
		private DataView dvRedeposit = new DataView();
		private Label grid1 = new Label();
		private DateTimePicker dtpReceiptDate = new DateTimePicker();
		private string msPrintSelect;
		// The ledger lines that the voucher report shows.
		private DataView dvBankPayRec => asxz;
		private DataView dataSet3s = new DataView();
		private DataView dvReportList = new DataView();
		private bool asts;
		private string asus;
		private ComboBox atbx = new ComboBox();
		private ComboBox atdb = new ComboBox();
		private ComboBox atel = new ComboBox();
		private ComboBox atfg = new ComboBox();
		private ComboBox atfh = new ComboBox();
		private ComboBox atfi = new ComboBox();
		private ComboBox atgg = new ComboBox();
		// The panel that the load brings to the front.
		private SplitContainerControl atdu => splitContainerControl1;
		private string asrw;
		private string assh;
		private string assc;
		private string assi;
		private Label asyn = new Label();
		private Label asyl = new Label();
		/// <summary>
		/// dtpFilterFrom is also reached read-only through dtpPay, so both names give one Value.
		/// </summary>
		private DateTimePicker dtpFilterFrom = new DateTimePicker();
		private DateTimePicker asyr = new DateTimePicker();
		private DateTimePicker atab = new DateTimePicker();
		private DateTimePicker ataa = new DateTimePicker();
		private DateTimePicker atah = new DateTimePicker();
		private DateTimePicker atag = new DateTimePicker();
		private int asul;
		private ArrayList atgk = new ArrayList();
		private ComboBox athh = new ComboBox();
		private ComboBox athl = new ComboBox();
		private Color asuq;
		// The column that the load hides for receipts.
		private GridColumn atek = new GridColumn();
		private Label asyz = new Label();
		private Label atdx = new Label();
		private OdbcCommand aspo = new OdbcCommand();
		private Label asxn = new Label();
		private Label athf = new Label();
		private OdbcCommand odbcSelectCommand1 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand30 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand35 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand37 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand44 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand45 = new OdbcCommand();
		private string assk;
		private Label athg = new Label();
		private Label atdz = new Label();
		private Label atfn = new Label();
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
		private DevExpress.XtraTab.XtraTabPage xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
		private string sLastNo;
		private string sScreenText;
		private DateTimePicker dtpDocDate = new DateTimePicker();
		private DateTimePicker dtpPostListDate = new DateTimePicker();
		private DateTimePicker dtpCheckDate = new DateTimePicker();
		private string sControlName;
		private Label label183 = new Label();
		private int miPositionOld;
		private Label lblAmount = new Label();
		private string sSearchText;
		// The voucher's ledger lines, which the toolbar's save empties before the posting steps fill them.
		private DataView dtThis6 { get => asxz; set => asxz = value; }
		private Label txtReceiveFrom = new Label();
		/// <summary>
		/// objGeneralPurpose, objCls and mGeneralPurpose are three separately created
		/// GeneralPurpose objects, not three names for one.
		/// </summary>
		private GeneralPurpose objGeneralPurpose = new GeneralPurpose();
		private GeneralPurpose objCls = new GeneralPurpose();
		private GeneralPurpose mGeneralPurpose = new GeneralPurpose();
		/// <summary>
		/// bIsAdding backs mbAdd, which can be read and written, and mbShowBankCheck, which is
		/// read-only. mbShowBankCheck is true exactly while mbAdd is.
		/// </summary>
		private bool bIsAdding;
		private DataView asxc = new DataView();
		private int asui;
		// The cheque steps' names for the adding and editing flags.
		private bool mbShowBankCheck => bIsAdding;
		private bool mbShowChequeRedeposit => bIsEditing;
		/// <summary>
		/// asrn, asrl and popupMenu1 have no initial value and hold a Popup only once one is
		/// assigned.
		/// </summary>
		private Popup asrn;
		private Popup asrl;
		private FrmSplash asph = new FrmSplash();
		private string pszName;
		private string pszCode;
		// The box that the resize sizes the editors after.
		private ComboBox txtAmount => atge;
		private dsInventory asxy = new dsInventory();
		private LookUpEdit atdy = new LookUpEdit();
		private ErrorProvider aspg = new ErrorProvider();
		private ErrorProvider errorProvider1 = new ErrorProvider();
		// The save picks the number series by the flag of this view's current row.
		private DataView dtCheck => asxc;
		// The third flag of that guard, set by the editors' key and mouse handlers.
		private bool mbAddOrEdit => asth;
		// The browse state that the Load sets and the toolbar's restore returns to.
		private LorveNiaEnum.RefreshToolbarText iRecordActions { get => browseToolbarState; set => browseToolbarState = value; }
		// The toolbar's names for the voucher kind and the payment mode, which the load sets and the save
		// compares.
		private string sRefreshToolbarName { get => asrs; set => asrs = value; }
		/// <summary>
		/// mbOD is a read-write name for astq, which starts false.
		/// </summary>
		private bool mbOD { get => astq; set => astq = value; }
		private bool mbLoadFinished;
		// The label that the splitter is placed below.
		private Label panelAccount => aswu;
		private Panel panelTransfer = new Panel();
		private Panel panelReport = new Panel();
		private Panel panelCheck = new Panel();
		private Panel panelRedeposit = new Panel();
		/// <summary>
		/// splitContainerControl1 is also returned by atdu. The other four split containers have no
		/// alias property.
		/// </summary>
		private SplitContainerControl splitContainerControl1 = new SplitContainerControl();
		private SplitContainerControl splitContainerControl2 = new SplitContainerControl();
		private SplitContainerControl splitContainerControl3 = new SplitContainerControl();
		private SplitContainerControl splitContainerControl4 = new SplitContainerControl();
		private SplitContainerControl splitContainerTransfer = new SplitContainerControl();
		private string mszBankPay;
		private string mszBankRec;
		private string mszCreditNote;
		private string msTranJournal;
		private bool mbFilterByDate;
		private int goodSellReturn;
		// The toolbar prints report 3 only when this view has rows.
		private DataView dtPrint1 => asxx;
		private ArrayList cboReportCode = new ArrayList();
		// The delete of the voucher's ledger lines by its number, which the toolbar's save gives the
		// transaction before mAC3 and mAC4.
		private OdbcCommand objCommAC { get => cmdDeleteLedger; set => cmdDeleteLedger = value; }
		// The header's insert, which the toolbar's save gives the transaction before mAdd2.
		private OdbcCommand objCommAdd { get => asqg; set => asqg = value; }
		/// <summary>
		/// objCommDetailAdd, objCommUpdate, objComm14 and objComm13 each sit two names away from
		/// their commands: through asqw, aspy, asqc and asqd to commands 62, 38, 42 and 43. An
		/// assignment under the outer name replaces the numbered field.
		/// </summary>
		private OdbcCommand objCommDetailAdd { get => asqw; set => asqw = value; }
		private OdbcCommand objCommUpdate { get => aspy; set => aspy = value; }
		private OdbcCommand objComm14 { get => asqc; set => asqc = value; }
		/// <summary>
		/// objCommDelete, like objComm and objCommD, is a plain command with no property name
		/// wrapped around it.
		/// </summary>
		private OdbcCommand objCommDelete = new OdbcCommand();
		private OdbcCommand objComm13 { get => asqd; set => asqd = value; }
		// The voucher's cheque number, which mDelCheck passes as the cheque reference.
		private string sCheckBook { get => assr; set => assr = value; }
		private bool astr;
		private ArrayList mArrayCheckItems = new ArrayList();
		private ArrayList mArrayAutobankcheck = new ArrayList();
		private DataView dvDesign = new DataView();
		private string dv;
		// The resize step's designed width, which the closing saves with the form state.
		private int mControlSizes { get => designedWidth; set => designedWidth = value; }
		/// <summary>
		/// mControlLocations reads and writes designedHeight, in the same way that mControlSizes
		/// does designedWidth. Both ints start at 0 until they are set.
		/// </summary>
		private int mControlLocations { get => designedHeight; set => designedHeight = value; }
		private TextBox txtPayTo = new TextBox();
		// The account editor that the resize sizes.
		private LookUpEdit editCheckDate => atdy;
		private LookUpEdit editTransferDate => atha;
		private LookUpEdit editRedepositDate => athe;
		private LookUpEdit editReportFrom => athd;
		private LookUpEdit editReportTo => athc;
		private LookUpEdit editCheckFrom => athb;
		private TextBox txtDescription = new TextBox();
		private TextBox txtRemark = new TextBox();
		private ComboBox cbTransferFrom = new ComboBox();
		private ComboBox cbTransferTo = new ComboBox();
		private ComboBox cbRedepositAccount = new ComboBox();
		private ComboBox cbCheckAccount = new ComboBox();
		private ComboBox cbCheckStatus = new ComboBox();
		private TextBox txtPayee = new TextBox();
		private TextBox txtMemo = new TextBox();
		private string msRepType;
		// The browse state that the Load sets and showing the lines returns to.
		private LorveNiaEnum.RefreshToolbarText msRefreshToolbarText { get => browseToolbarState; set => browseToolbarState = value; }
		private ArrayList asvn = new ArrayList();
		private string pszColumn1;
		private string pszColumn2;
		/// <summary>
		/// designedWidth backs mControlSizes and designedHeight backs mControlLocations.
		/// </summary>
		private int designedWidth;
		private int designedHeight;
		private string asum;
		private string asun;
		private bool astn;
		private ArrayList sCompanyID = new ArrayList();
		private ArrayList sReportType = new ArrayList();
		private bool mbViewed;
		private Color backFormColor;
		// The form's kind (1 receipts, 2 payments), which picks the number series.
		private int inttype { get => asui; set => asui = value; }
		private LookUpEdit txtLastNo = new LookUpEdit();
		// The key of the allocation lines' filter.
		private string msAllocationKey => asrt;
		private ComboBox cboCash = new ComboBox();
		private int iCashBank;
		private ComboBox cboLocation2 = new ComboBox();
		/// <summary>
		/// dtThis0 is a separate view with no table. It is not an alias of dtThis, dtThis1 or
		/// dtThis2.
		/// </summary>
		private DataView dtThis0 = new DataView();
		/// <summary>
		/// atem, atdv and tcShow are three separate XtraTabControl objects. A page belongs to one
		/// of them only once it is added to its pages.
		/// </summary>
		private DevExpress.XtraTab.XtraTabControl atem = new DevExpress.XtraTab.XtraTabControl();
		private DevExpress.XtraTab.XtraTabControl atdv = new DevExpress.XtraTab.XtraTabControl();
		private DevExpress.XtraTab.XtraTabControl tcShow = new DevExpress.XtraTab.XtraTabControl();
		// The tab page whose font the load sets.
		private DevExpress.XtraTab.XtraTabPage atdw => xtraTabPage2;
		private Label aten = new Label();
		private Label aswu = new Label();
		private Label asxd = new Label();
		private Label ateh = new Label();
		private Label asxk = new Label();
		private GridColumn ataz = new GridColumn();
		private GridColumn atbj = new GridColumn();
		private GridColumn ateg = new GridColumn();
		private GridColumn atee = new GridColumn();
		private DataView atam = new DataView();
		private DataView atan = new DataView();
		private DataView ateq = new DataView();
		private Popup popupMenu1;
		private ToolStripMenuItem menuItem = new ToolStripMenuItem();
		/// <summary>
		/// rv1, reportViewer2, reportViewer6 and reportViewer7 are DevExpress GridControl objects.
		/// They show data only after a data source is assigned to them.
		/// </summary>
		private DevExpress.XtraGrid.GridControl rv1 = new DevExpress.XtraGrid.GridControl();
		private DevExpress.XtraGrid.GridControl reportViewer2 = new DevExpress.XtraGrid.GridControl();
		private DevExpress.XtraGrid.GridControl reportViewer6 = new DevExpress.XtraGrid.GridControl();
		private DevExpress.XtraGrid.GridControl reportViewer7 = new DevExpress.XtraGrid.GridControl();
		private DbProviderClass aspj = new DbProviderClass();
		// The data set whose BankDetail the toolbar's add clears before it adds the blank line.
		private dsCommon dsBank => asxr;
	}
}
