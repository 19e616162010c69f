// Fields of FrmBankPayRec that its pieces use and no piece declares (its designer piece is missing):
// types as the uses imply them.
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
		private DataView asrf = new DataView();
		private DataView asrg = new DataView();
		private DataView asxz = new DataView();
		private DataView asyx = new DataView();
		private DataView asrh = new DataView();
		// The save's commands are the ones .Commands's BuildConnection gives their connection, text and
		// parameters: the short names follow its numbering (aspy = odbcSelectCommand38, aspz = 39, ...,
		// asqy = 64), and each command takes there exactly the parameters its step fills (the header's
		// insert asqg = 46 and update aspy = 38, the ledger lines' asqc = 42 and asqd = 43, the balance
		// rows' asqm = 52, asqk = 50 and asql = 51, ...); asqi = 48 has the text and parameter of
		// FrmBankPayRecRT's delete of a voucher's ledger lines (awhr). Joined where the uses'
		// parameters agree in number and kind (asqj and aspu below, whose steps fill them under other
		// names).
		private OdbcCommand odbcSelectCommand38 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand46 = new OdbcCommand();
		private OdbcCommand aspy { get => odbcSelectCommand38; set => odbcSelectCommand38 = value; }
		private OdbcCommand asqg { get => odbcSelectCommand46; set => odbcSelectCommand46 = value; }
		private ButtonEdit atgt = new ButtonEdit();
		private OdbcDataReader asrd;
		// The toolbar's voucher list: the pieces' asrg, the list whose rows the status bar counts on the
		// voucher tab, that moves to a voucher by its number (GetRecordPosition on ChequeNo, 42904, as mDoShow1
		// on dtThis) and whose current row the header writers read (asrj; 349989, which mnSave sets on dtThis).
		private DataView dtThis => asrg;
		private dsCommon asxr = new dsCommon();
		private DateTimePicker aswi = new DateTimePicker();
		private string asrq;
		private OdbcCommand asqk { get => odbcSelectCommand50; set => odbcSelectCommand50 = value; }
		private DateTimePicker aswr = new DateTimePicker();
		private Label aswq = new Label();
		private OdbcCommand asqm { get => odbcSelectCommand52; set => odbcSelectCommand52 = value; }
		private DataView asyi = new DataView();
		private DataView asxf = new DataView();
		private bool bIsEditing;
		private DataView asxx = new DataView();
		private bool astp;
		// The print's own set (.Print fills BankR1, BankDetailR1 and ReceiptReport for the report grid aspi).
		private dsCommon asyv = new dsCommon();
		private bool aste;
		// The voucher's lines: mnDelete deletes dtThis1's rows by their 36886 id, as .Update's detail writer deletes
		// asrf's deleted rows, and mnCal reads the 18336 and 57328 amounts that asrf's rows carry; the print
		// step (PrintVoucher) asks asrf for rows on the voucher tab.
		private DataView dtThis1 => asrf;
		private OdbcCommand odbcSelectCommand50 = new OdbcCommand();
		private System.Data.Common.DbCommand aspk;
		private string asrs;
		private OdbcCommand odbcSelectCommand52 = new OdbcCommand();
		private ButtonEdit txtFind = new ButtonEdit();
		// .Cheques's AddCheck and CellsClearByCheck are the other version's ApplyDateFilter and RemoveBlankRows
		// (atmg, atlx by member order; AccountReportForm.2.cs:836, :732), whose view is the one the load keeps
		// from new rows where this load does asrf (AccountReportForm.cs:62) and the print counts (:22, .Print's PrintTotalReport).
		private DataView dataSet3 => asrf;
		private ComboBox comboBox12 = new ComboBox();
		private double astu;
		private bool astq;
		private ArrayList asvc = new ArrayList();
		private ArrayList asuv = new ArrayList();
		private LookUpEdit atha = new LookUpEdit();
		// The screen's main tab control: its index picks the toolbar colour, the status count, the grid
		// layouts and the print data of the shown tab (.Layouts, .Refresh, .Print), and it is the first control after
		// the lists in the member order, where FrmBankPayRecRT's main TabControl awli is.
		private TabControl asvv = new TabControl();
		private OdbcCommand odbcSelectCommand42 = new OdbcCommand();
		// The toolbar piece (_Event) picks its print, preview, Excel and attach by this index: 0 the
		// voucher (when it has lines), 1 and 2 the report viewers of xtraTabPage1 and xtraTabPage2, 3 the
		// viewers of tcShow, as .Print's print step picks by asvv's index 0 and 3: the main tab control.
		private TabControl cboReport { get => asvv; set => asvv = value; }
		private DataRowView drThis;
		private DataView asxb = new DataView();
		private ComboBox asxh = new ComboBox();
		private DataView atai = new DataView();
		private OdbcCommand asqc { get => odbcSelectCommand42; set => odbcSelectCommand42 = value; }
		private ComboBox asxe = new ComboBox();
		private ComboBox cbDueJournal = new ComboBox();
		private GridView atea = new GridView();
		private OdbcCommand aspl = new OdbcCommand();
		// The toolbar's new voucher (RecordAdd, the add answer of mnAdd) is the pieces' adding flag bIsAdding, and
		// its edit (mnAdd, mbClone) their editing flag bIsEditing: .Refresh's LoadDocument clears the lines under bIsAdding and
		// removes them under bIsEditing, the same body where FrmBankPayRecRT clears under bIsAdding (set by NewRecord)
		// and removes under bIsEditing (set by its edit step, with the toolbar mnAdd sets).
		private bool mbAdd { get => bIsAdding; set => bIsAdding = value; }
		// The bank-detail load by document number and the two voucher types: 49 by the numbering, with
		// the same three parameters (42904, 592936, 592928) as FrmBankPayRecRT's awhs, which its
		// LoadDocument fills the same way (number, type, type) for BankDetail and BankDetail1; .Layouts and
		// .Print fill them under another version's names, where BuildConnection names them by hidden ids.
		private OdbcCommand asqj { get => odbcSelectCommand49; set => odbcSelectCommand49 = value; }
		private ArrayList asuu = new ArrayList();
		private bool asto;
		private ComboBox asze = new ComboBox();
		private ArrayList asvi = new ArrayList();
		private string asse;
		private OdbcCommand odbcSelectCommand43 = new OdbcCommand();
		private double astv;
		private bool mbSaveOK;
		private OdbcCommand asqd { get => odbcSelectCommand43; set => odbcSelectCommand43 = value; }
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
		// The voucher's number box atgt: .Cheques's textCheckNo stands where the other version's buttonEdit1 does
		// (AccountReportForm.2.cs:641 OnEscapeKeyDown, whose twin .Print's atls selects atgt; :877, :919, :938, :984).
		private ButtonEdit textCheckNo => atgt;
		private Label txt_ref = new Label();
		private string asrr;
		private ArrayList asvk = new ArrayList();
		private Label aswo = new Label();
		private ComboBox asyu = new ComboBox();
		private GridView atbl = new GridView();
		private LookUpEdit athc = new LookUpEdit();
		private OdbcCommand odbcSelectCommand40 = new OdbcCommand();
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
		// The main tab control under the name FrmBankPayRecRT's first-commit designer gives its own
		// (a TabControl tabControl2): .Cheques hides it while the window is resized and reads its index as
		// the shown tab.
		private TabControl tabControl2 { get => asvv; set => asvv = value; }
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
		private OdbcCommand asqn { get => odbcSelectCommand53; set => odbcSelectCommand53 = value; }
		private OdbcCommand asqb { get => odbcSelectCommand41; set => odbcSelectCommand41 = value; }
		private double asuc;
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
		private DialogResult diagResult;
		private ComboBox cboReportName = new ComboBox();
		private ErrorProvider epErrorProvider = new ErrorProvider();
		private OdbcCommand objCommD = new OdbcCommand();
		// The allocation lines of the voucher's account: mnDelete filters dtThis2 by 1274341 + key + 5791, the
		// filter .Save's SaveTransaction1 sets back on asrh with asrt.
		private DataView dtThis2 => asrh;
		private bool astj;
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
		private OdbcCommand asqu { get => odbcSelectCommand60; set => odbcSelectCommand60 = value; }
		private OdbcCommand asqi { get => odbcSelectCommand48; set => odbcSelectCommand48 = value; }
		private string assp;
		private string assn;
		private bool astm;
		private Label aszv = new Label();
		private Label asyd = new Label();
		private string msNoOld;
		// RefreshPO's header and line commands are the two that .Commands's BuildConnection sets up with the
		// from and to dates (17551, 17541) beside the outstanding-document commands, by the numbering
		// above (asqs = 58, asqt = 59), as FrmBankPayRecRT's InitCommands sets up awib and awia for its
		// LoadInvoiceReport.
		private OdbcCommand asqt { get => odbcSelectCommand59; set => odbcSelectCommand59 = value; }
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
		private dsAccount asre = new dsAccount();
		private CheckBox asxw = new CheckBox();
		private LorveNiaEnum.RefreshToolbarText asup;
		private OdbcCommand odbcSelectCommand48 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand34 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand53 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand64 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand36 = new OdbcCommand();
		private OdbcCommand odbcSelectCommand68 = new OdbcCommand();
		private OdbcCommand aspm = new OdbcCommand();
		private OdbcCommand aspn = new OdbcCommand();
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
		// RefreshGLMast's five commands are the ones .Commands's BuildConnection sets up with the from and to
		// dates (17551, 17541) alone, by the numbering (asqo = 54, asqp = 55, asqq = 56, asqr = 57,
		// asrb = 67): the header, detail and ledger loads follow FrmBankPayRecRT's LoadBankReport
		// (awhz, awhx, awhy: BankR, BankDetailR, GLMastR), and 55 and 56, which both load GLMastR,
		// share their text but for one column.
		private OdbcCommand asqr { get => odbcSelectCommand57; set => odbcSelectCommand57 = value; }
		private OdbcCommand asqo { get => odbcSelectCommand54; set => odbcSelectCommand54 = value; }
		private OdbcCommand asqp { get => odbcSelectCommand55; set => odbcSelectCommand55 = value; }
		private OdbcCommand asqq { get => odbcSelectCommand56; set => odbcSelectCommand56 = value; }
		private OdbcCommand asrb { get => odbcSelectCommand67; set => odbcSelectCommand67 = value; }
		private string atia;
		private ComboBox cbAccount = new ComboBox();
		private ComboBox cbPayReportName = new ComboBox();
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
		private Color asur;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
		private DataView asxs = new DataView();
		// The payer's name by its code: 34 by the numbering, whose one NVarChar(15) parameter (42904)
		// is the one value .Layouts fills (under another version's name) before reading the name.
		private OdbcCommand aspu { get => odbcSelectCommand34; set => odbcSelectCommand34 = value; }
		private DialogResult asut;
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
		private int miPosition1Old;
		private bool mbEventsEnabled;
		private bool mbAddingRow;
		private Label txtMessage = new Label();
		private string sLocation;
		// The toolbar save's fully-distributed check (one 42904 value, a bool scalar, as FrmBankPayRecRT's save asks
		// awid) is BuildConnection's command 65, the only one with that one parameter that no step runs.
		private OdbcCommand objCommDup => odbcSelectCommand65;
		private ComboBox cboBank = new ComboBox();
		private Label txtCheckNo = new Label();
		// The time-stamp check is BuildConnection's command 68: the text and parameter of FrmBankPayRecRT's awif,
		// which its CheckTime (mnCheckTimeStamp's twin) runs.
		private OdbcCommand objCommCompareDateTime => odbcSelectCommand68;
		private OdbcCommand aspt = new OdbcCommand();
		private OdbcCommand aspw = new OdbcCommand();
		private CheckBox asxg = new CheckBox();
		// .Cheques's ShowErrorMessage clears the save's go-on flag and unticks the box whose colour the load keeps:
		// aste and asxw, as FrmBankPayRecRT's ShowError clears awji and unticks awnh (the other version's
		// isSaving and checkBoxClose, AccountReportForm.2.cs:775 and AccountReportForm.cs:578).
		private bool mbLockEnabled { get => aste; set => aste = value; }
		private CheckBox btnLock => asxw;
		// ApplyDateFilter's from date is the other version's dateTimePicker6, set by its load where this load sets
		// asyq (AccountReportForm.2.cs:838, AccountReportForm.cs:312).
		private DateTimePicker dtpPay => asyq;
		private DateTimePicker dtpPay2 = new DateTimePicker();
		private CheckBox checkBox1 = new CheckBox();
		private OdbcCommand comm1 = new OdbcCommand();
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
		private ArrayList msArrayListCheck = new ArrayList();
		private ArrayList msArrayListReceive = new ArrayList();
		private ArrayList msArrayListCreditNote = new ArrayList();
		private ArrayList msArrayListRepaymenPay = new ArrayList();
		private ArrayList msArrayListBankJournal = new ArrayList();
		private DateTimePicker dtpCheckFrom = new DateTimePicker();
		private DateTimePicker dtpCheckTo = new DateTimePicker();
		private DataView dvCheck = new DataView();
		private DateTimePicker dtpRedepositFrom = new DateTimePicker();
		private DateTimePicker dtpRedepositTo = new DateTimePicker();
		private DataView dvRedeposit = new DataView();
		private Label grid1 = new Label();
		private DateTimePicker dtpReceiptDate = new DateTimePicker();
		private string msPrintSelect;
		// The ledger lines the voucher report shows: the report designer (.Cheques's PrintReport) gives the first
		// report kind the columns of dvBankPayRec, where the print step (PrintVoucher) binds the BankPayRec report to
		// asxz; FrmBankPayRecRT's designer and print steps both use awnl (GLTran) for that kind.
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
		// The load brings atdu to the front where the other version brings splitContainer, the panel its
		// ShowMainPanel and ArrangeLayout name where .Cheques's twins name splitContainerControl1 (AccountReportForm.cs:156,
		// .2.cs:755, :946).
		private SplitContainerControl atdu => splitContainerControl1;
		private string asrw;
		private string assh;
		private string assc;
		private string assi;
		private Label asyn = new Label();
		private Label asyl = new Label();
		private DateTimePicker asyq = new DateTimePicker();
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
		// The load's last step hides atek for receipts where the other version hides its detailColumn, a grid
		// column (AccountReportForm.cs:612); no first-commit file names its view, caption or field.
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
		// The voucher's ledger lines, which the toolbar's save empties before the posting steps fill
		// them (mAC1, mAC2) and mAC3/mAC4 write them: asxz, as FrmBankPayRecRT's save empties awnl.
		private DataView dtThis6 { get => asxz; set => asxz = value; }
		private Label txtReceiveFrom = new Label();
		private GeneralPurpose aswh = new GeneralPurpose();
		private GeneralPurpose objCls = new GeneralPurpose();
		private GeneralPurpose mGeneralPurpose = new GeneralPurpose();
		private bool bIsAdding;
		private DataView asxc = new DataView();
		private int asui;
		// .Cheques's adding and editing flags (the other version's isAdding and hasPendingChanges in the same
		// steps, AccountReportForm.2.cs:753, :792, :877): bIsAdding, which also lets a picked number into the
		// number box, and bIsEditing.
		private bool mbShowBankCheck => bIsAdding;
		private bool mbShowChequeRedeposit => bIsEditing;
		private Popup asrn;
		private Popup asrl;
		private FrmSplash asph = new FrmSplash();
		private string pszName;
		private string pszCode;
		// The resize sizes the editors after atge (AccountReportForm.2.cs:951-958, comboBox2, which the load
		// binds where this load binds atge, AccountReportForm.cs:152).
		private ComboBox txtAmount => atge;
		private dsInventory asxy = new dsInventory();
		private LookUpEdit atdy = new LookUpEdit();
		private ErrorProvider aspg = new ErrorProvider();
		private ErrorProvider errorProvider1 = new ErrorProvider();
		// The save picks the number series by the 339020 flag of the current dtCheck row, where FrmBankPayRecRT's
		// save reads it from its customer view awmr; this screen's SetFields reads it from asxc's current row.
		private DataView dtCheck => asxc;
		// The third flag of that guard, set by the editors' key and mouse handlers: asth (.Print's atlj,
		// AccountReportForm.2.cs:525's inputTouched).
		private bool mbAddOrEdit => asth;
		// The browse state the Load sets (asup, .Load) that FrmBankPayRec_Event's restore returns to.
		private LorveNiaEnum.RefreshToolbarText iRecordActions { get => asup; set => asup = value; }
		// The toolbar piece's names for the voucher kind (asrs) and the payment mode (astq) that the
		// load sets (.Load's mode switch) and the save compares with the same values, as
		// FrmBankPayRecRT's save compares its awiq and awjt, set by its load's switch.
		private string sRefreshToolbarName { get => asrs; set => asrs = value; }
		private bool mbOD { get => astq; set => astq = value; }
		private bool mbLoadFinished;
		// The splitter below atdu follows aswu (AccountReportForm.2.cs:946 and AccountReportForm.cs:628: label13).
		private Label panelAccount => aswu;
		private Panel panelTransfer = new Panel();
		private Panel panelReport = new Panel();
		private Panel panelCheck = new Panel();
		private Panel panelRedeposit = new Panel();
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
		// The toolbar prints report 3 only when dtPrint1 has rows; its print step (PrintVoucher) asks the same of asxx
		// on that tab.
		private DataView dtPrint1 => asxx;
		private ArrayList cboReportCode = new ArrayList();
		// The commands the toolbar's save gives the transaction before mAC3 (objComm14, objCommAC)
		// and mAC4 (objComm13, objCommAC): the ones their steps run, UpdateBankPayRec_Detail (asqi,
		// asqc) and UpdateBankPayRec_Detail_New (asqi, asqd); objCommAC, common to both, is the
		// delete of the voucher's ledger lines by its number (asqi), as FrmBankPayRecRT's awhr is in
		// SaveBankDetail and EditDetailNotFull.
		private OdbcCommand objCommAC { get => asqi; set => asqi = value; }
		// The commands the toolbar's save gives the transaction before mAdd2 and mEdt2: the ones their
		// steps run, the header's insert and key read-back (asqg, asqw) and update (aspy).
		private OdbcCommand objCommAdd { get => asqg; set => asqg = value; }
		private OdbcCommand objCommDetailAdd { get => asqw; set => asqw = value; }
		private OdbcCommand objCommUpdate { get => aspy; set => aspy = value; }
		private OdbcCommand objComm14 { get => asqc; set => asqc = value; }
		private OdbcCommand objCommDelete = new OdbcCommand();
		private OdbcCommand objComm13 { get => asqd; set => asqd = value; }
		// The toolbar save's cheque reference of the voucher, which mDelCheck passes as reference 59886:
		// assr, the voucher's cheque number (FCHEQUENO, taken by .Layouts's LoadDocument), which the header
		// writers put in the header's 59886 (UpdateBankPayRec_Master, _Swag) for commands 46 and 38.
		private string sCheckBook { get => assr; set => assr = value; }
		private bool astr;
		private ArrayList mArrayCheckItems = new ArrayList();
		private ArrayList mArrayAutobankcheck = new ArrayList();
		private DataView dvDesign = new DataView();
		private string dv;
		// The resize step's designed width and height: asuf/asue, which the closing saves with the form
		// state (the other version's ArrangeLayout sizes the form by savedWidth/savedHeight there).
		private int mControlSizes { get => asuf; set => asuf = value; }
		private int mControlLocations { get => asue; set => asue = value; }
		private TextBox txtPayTo = new TextBox();
		// The account editors the resize sizes: customerLookup and filterControlA, E, D, C, B in the other
		// version's ArrangeLayout (AccountReportForm.2.cs:952-957), which are atdy (its AccountLookup_EditValueChanged, :555) and the
		// editors its ArrangeDetailLayout hides where HideControl hides atha, athe, athd, athc, athb (AccountReportForm.cs:636-640).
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
		// The browse state the Load sets (asup, .Load) that showing the lines returns to.
		private LorveNiaEnum.RefreshToolbarText msRefreshToolbarText { get => asup; set => asup = value; }
		private ArrayList asvn = new ArrayList();
		private string pszColumn1;
		private string pszColumn2;
		private int asuf;
		private int asue;
		private string asum;
		private string asun;
		private bool astn;
		private ArrayList sCompanyID = new ArrayList();
		private ArrayList sReportType = new ArrayList();
		private bool mbViewed;
		private Color backFormColor;
		// The form's kind (asui: 1 receipts, 2 payments), which picks the number series as .Lookups does.
		private int inttype { get => asui; set => asui = value; }
		private LookUpEdit txtLastNo = new LookUpEdit();
		// The key of dtThis2's (asrh's) filter, as .Save sets it with asrt.
		private string msAllocationKey => asrt;
		private ComboBox cboCash = new ComboBox();
		private int iCashBank;
		private ComboBox cboLocation2 = new ComboBox();
		private DataView dtThis0 = new DataView();
		private DevExpress.XtraTab.XtraTabControl atem = new DevExpress.XtraTab.XtraTabControl();
		private DevExpress.XtraTab.XtraTabControl atdv = new DevExpress.XtraTab.XtraTabControl();
		private DevExpress.XtraTab.XtraTabControl tcShow = new DevExpress.XtraTab.XtraTabControl();
		// The load sets the fonts of xtraTabPage1, atdw and xtraTabPage3 where the other version sets those of
		// its first tab, xtraTabPage2 and its third (AccountReportForm.cs:57-59).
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
		private DevExpress.XtraGrid.GridControl rv1 = new DevExpress.XtraGrid.GridControl();
		private DevExpress.XtraGrid.GridControl reportViewer2 = new DevExpress.XtraGrid.GridControl();
		private DevExpress.XtraGrid.GridControl reportViewer6 = new DevExpress.XtraGrid.GridControl();
		private DevExpress.XtraGrid.GridControl reportViewer7 = new DevExpress.XtraGrid.GridControl();
		private DbProviderClass aspj = new DbProviderClass();
		// The toolbar's add (mdDateClone) clears the voucher's lines before it adds the blank line to dtThis1
		// (asrf, asxr.BankDetail), as FrmBankPayRecRT's NewRecord clears awnc.BankDetail before awii's AddNew.
		private dsCommon dsBank => asxr;
	}
}
