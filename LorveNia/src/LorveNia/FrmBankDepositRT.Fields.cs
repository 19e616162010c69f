// Fields of FrmBankDepositRT that its pieces use and no piece declares: types as the uses imply them. The steps'
// short names that are the designer's controls (its layout names them otherwise) are joined to them below.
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
	public partial class FrmBankDepositRT
	{
		private AccPanel AccPanel1;
		private DevExpress.XtraReports.UI.XtraReport uny;
		private AccLookUpEdit ITaxAuth;
		private AccLookUpEdit glAccID_TranNoEdit;
		private DevExpress.XtraEditors.SplitContainerControl SplitContainerControl1;
		private System.Windows.Forms.CheckBox chkLock;
		private System.Windows.Forms.TabControl TabControl1;
		private DevExpress.XtraGrid.GridControl BankGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView Rbank_tran;
		private System.Windows.Forms.ComboBox cboBNK_BANKID_From;
		private System.Windows.Forms.ComboBox cboBRC_BRANCHID;
		private DevExpress.XtraGrid.Columns.GridColumn gcAmount;
		private DevExpress.XtraGrid.Columns.GridColumn gcTaxOption;
		private System.Windows.Forms.Button searchDocNo;
		private System.Windows.Forms.Button btnSearch;
		private dsCommon dsCommon;
		private System.Data.DataView dvBank;
		private DevExpress.XtraGrid.GridControl TranGrid;
		private DevExpress.XtraGrid.Columns.GridColumn gcTranAmt;
		private System.Windows.Forms.ComboBox cboTransactionType;
		private System.Windows.Forms.DateTimePicker dtBNK_DATE;
		private System.Windows.Forms.TextBox TextBox1;
		private DevExpress.XtraGrid.Views.Grid.GridView BankGV;
		private System.Windows.Forms.TabPage TabPage2;
		private System.Windows.Forms.ComboBox cboBNK_BANKID;
		private System.Windows.Forms.DateTimePicker txtTransactionDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit iSalutationDesc;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ipay;
		private System.Windows.Forms.TabPage TabPage1;
		private System.Windows.Forms.ComboBox txtVoucherNo_PAYMNT;
		private System.Windows.Forms.CheckBox chkTax;
		private DevExpress.XtraGrid.Views.Grid.GridView BankRGV;
		private System.Data.DataView dvBankMaster;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn27;
		private System.Windows.Forms.Label TermEntLabel;
		private System.Windows.Forms.Label TermEntLabel2;
		private System.Windows.Forms.Label TermEntLabel37;
		private System.Windows.Forms.Label TermEntLabel38;
		private System.Windows.Forms.Label TermEntLabel6;
		private System.Windows.Forms.Label TermEntLabel3;
		private System.Windows.Forms.Label TermEntLabel4;
		private System.Windows.Forms.Label TermEntLabel5;
		private System.Windows.Forms.Label TermEntLabel7;
		private System.Windows.Forms.Label TermEntLabel36;
		private System.Windows.Forms.Label TermEntLabel39;
		private System.Windows.Forms.Label TermEntLabel29;
		private System.Windows.Forms.Label TermEntLabel30;
		private DevExpress.XtraGrid.Columns.GridColumn gcTranDate;
		private DevExpress.XtraGrid.Columns.GridColumn gcCreateDate;
		private System.Windows.Forms.TextBox TextAddress_PAYMNT;
		private System.Windows.Forms.TextBox txtAmount_TRANBLR;
		private DevExpress.XtraGrid.Columns.GridColumn gcAccID_TranNo;
		private DevExpress.XtraGrid.Columns.GridColumn gcTranDescRepo;
		private System.Data.DataView dvCustomer;
		private System.Windows.Forms.PrintPreviewDialog PrintPreviewDialog1;
		private System.Data.DataView dvMiscTable;
		private dsAccount dsAcc;
		private System.Windows.Forms.ContextMenuStrip glAccID_TranNoEditContextMenuStrip;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextTranDescEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit colFCAmount;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn gcCUS_CUSTOMERId;
		private DevExpress.XtraGrid.Columns.GridColumn gcTransactionType;
		private DevExpress.XtraGrid.Columns.GridColumn gcState;
		private dsBank dsBankTemp;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn25;
		private DevExpress.XtraGrid.Columns.GridColumn gcTranNo;
		private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
		private DevExpress.XtraGrid.Columns.GridColumn gcControlAccId;
		private DevExpress.XtraGrid.Columns.GridColumn gcUserId;
		private System.Windows.Forms.TextBox TextBox36;
		private System.Windows.Forms.DateTimePicker enddt;
		private System.Windows.Forms.DateTimePicker StartDate;
		private System.Data.DataView dvTaxTable;
		private System.Windows.Forms.DataGridTextBoxColumn DataGridTextBoxColumn1;
		private System.Data.DataView dvBankSetup;
		private System.Windows.Forms.ToolStripMenuItem PrintToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem JournalToolStripMenuItem;
		private System.Data.DataView dlBankTran;
		private System.Data.DataView dvBankRTD;
		private System.Data.DataView dvReportTemplate;
		private System.Windows.Forms.HelpProvider HelpProvider1;
		private System.Data.DataView dvGLTran;
		private System.Data.DataView dvSOReport;
		private DataRowView uoy;
		private DataView uow = new DataView();
		private DataView uov = new DataView();
		private OdbcCommand uog = new OdbcCommand();
		private OdbcCommand uoj = new OdbcCommand();
		private GeneralPurpose urq = new GeneralPurpose();
		private OdbcCommand uon = new OdbcCommand();
		private OdbcCommand uom = new OdbcCommand();
		private bool bIsAdding;
		private OdbcCommand uoh = new OdbcCommand();
		private bool bIsEditing;
		private DataView usx = new DataView();
		private DataView uta = new DataView();
		private DataView usm = new DataView();
		private bool bTransactionOk;
		private bool uqh;
		private OdbcCommand uoi = new OdbcCommand();
		private double uql;
		// The print's own set (.Records and .Handlers fill BankR, BankR1, BankDetailR1 for the report grid uny); the
		// designer's dsCommon has no view of them.
		private dsCommon usz = new dsCommon();
		private ArrayList uqt = new ArrayList();
		private ArrayList uqu = new ArrayList();
		private bool upz;
		private string uph;
		private bool uqi;
		private TextBox usv = new TextBox();
		private string upj;
		private OdbcCommand uos = new OdbcCommand();
		private bool uqb;
		private OdbcCommand uoo = new OdbcCommand();
		private OdbcCommand unz = new OdbcCommand();
		private int upd = FrmMain.piFormNo;
		private ComboBox uso = new ComboBox();
		private ToolTip upa = new ToolTip();
		private OdbcCommand uok = new OdbcCommand();
		private ArrayList uqv = new ArrayList();
		private string upr;
		private string upi;
		private OdbcCommand uoe = new OdbcCommand();
		private OdbcDataReader uot;
		private Button usg = new Button();
		private DataView ush = new DataView();
		private OdbcCommand uol = new OdbcCommand();
		private OdbcCommand uop = new OdbcCommand();
		private OdbcCommand uoq = new OdbcCommand();
		private DialogResult uqs;
		private OdbcCommand uor = new OdbcCommand();
		private TextBox usa = new TextBox();
		private string ups;
		private string upq;
		private CheckBox usy = new CheckBox();
		private LorveNiaEnum.RefreshToolbarText uqo;
		private OdbcCommand uoc = new OdbcCommand();
		private MemoryStream uun = new MemoryStream();
		private MemoryStream uuo = new MemoryStream();
		private DataView ust = new DataView();
		private bool uqk;
		private bool uqa;
		private ArrayList urg = new ArrayList();
		private ComboBox uug = new ComboBox();
		private OdbcCommand uod = new OdbcCommand();
		private string upp;
		private string uqr;
		private string upk;
		private Label usd = new Label();
		private OdbcCommand uoa = new OdbcCommand();
		private ArrayList ura = new ArrayList();
		private ArrayList urc = new ArrayList();
		private bool uqe;
		private GridColumn uuf = new GridColumn();
		private string upl;
		private bool upx;
		private int upg;
		private Label usp = new Label();
		private Label uru = new Label();
		private Label usc = new Label();
		private bool upv;
		private bool uqj;
		private string uqm;
		private string uup;
		private bool uqd;
		private bool uqg;
		private Label urv = new Label();
		private Label urw = new Label();
		private HelpProvider ury = new HelpProvider();
		private string upm;
		private string upn;
		private Color uqp;
		private Color uqq;
		private bool upw;
		private ToolStripMenuItem uul = new ToolStripMenuItem();
		private ToolStripMenuItem uuj = new ToolStripMenuItem();
		private Label urx = new Label();
		private CheckBox usn = new CheckBox();
		private Label use = new Label();
		private Label usf = new Label();
		private GridColumn uub = new GridColumn();
		private ArrayList urb = new ArrayList();
		private ArrayList urd = new ArrayList();
		private ArrayList ure = new ArrayList();
		private ArrayList uqw = new ArrayList();
		private int upf;
		private string uqn;
		private DataSet usw = new DataSet();
		private GridColumn uto = new GridColumn();
		private ArrayList uri = new ArrayList();
		private string upo;
		private Label utw = new Label();
		private GridColumn uua = new GridColumn();
		private GridColumn uud = new GridColumn();
		private GridColumn uth = new GridColumn();
		private GridColumn uti = new GridColumn();
		private GridColumn utj = new GridColumn();
		private GridColumn utk = new GridColumn();
		private GridColumn utl = new GridColumn();
		private GridColumn utm = new GridColumn();
		private GridColumn utn = new GridColumn();
		private GridColumn utp = new GridColumn();
		private GridColumn utq = new GridColumn();
		private GridColumn utt = new GridColumn();
		private GridColumn utu = new GridColumn();
		private GridColumn utv = new GridColumn();
		private ArrayList urf = new ArrayList();
		private ArrayList urh = new ArrayList();
		private ComboBox uts = new ComboBox();
		private ComboBox utr = new ComboBox();
		private OdbcCommand uob = new OdbcCommand();
		private OdbcCommand uof = new OdbcCommand();
		private DataView utc = new DataView();
		private int upe;
		private bool uum;
		// Controls of the steps that are the designer's (FrmBankDepositRT.Designer.cs), not controls of their own on no
		// form. FrmBankDepositCan's designer is this screen's layout, and its Load runs this Load's steps in the
		// same order: its list page's split (splitContainer: dtpEndDate, btnRefresh, lblStartDate, lblEndDate,
		// dtpStartDate, gridList) is this designer's SplitContainerControl1 (enddt, btnSearch, TermEntLabel29,
		// TermEntLabel30, StartDate, BankGrid) in the same order and at the same places; its Load sets dtpStartDate
		// and dtpEndDate from the period where this Load sets uro and urp, and its LoadLabel captions lblStartDate
		// and lblEndDate as this LoadLabel captions TermEntLabel29 (start) and TermEntLabel30 (end); FrmBankDepositRT_SizeChanged sets the split below TermEntLabel29 as
		// FrmBankBilling's FrmBankBilling_SizeChanged (FrmBankBilling.Handlers.cs:366-367) sets its designer's splitContainerControl2
		// below its label. The tab step (dataGridViewTabIndexChanged) counts uow on tab 0 and utc (BankR1) on
		// tab 1: TabControl1's first page "General" (LoadLabel: LBL_GENERAL) holds the entry panel and its second
		// BankGrid over dsBankTemp's BankR1. The Load brings AccPanel1 to the front where FrmBankDepositCan's Load brings
		// its entry panel panelEntry, the AccPanel of its entry page (AccPanel1 here). uty, the grid the steps
		// give the lines (uov, BankDetail), is TranGrid over dvBankRTD (dsCommon's BankDetail), at the place of
		// FrmBankDepositCan's lines grid gridDetail; utz its view. SaveRestoreGridLayout keeps the layouts of the
		// screen's three views utz, BankGV, utf: the other two are BankGrid's BankGV and BankRGV (utf first, as
		// BankRGV is made first). urt, the number combo the steps list and select by uow's position, is the
		// top-left combo over the header view dvBank, first in the tab order, 15 characters as the number's
		// parameter, as FrmBankBilling's cbpvtype at the same place over its header view DvReport. urr and usb are
		// the page's two date pickers: FrmBankDepositCan's Load sets dtpDocumentDate, at urr's place (146,37), first.
		// usr, which the Load gives the first of its three same-kind lists (urd), is cboTransactionType, at the
		// place of FrmBankDepositCan's cboFunds (461,399), which its Load gives the first of its three same-kind
		// lists (fundsList); TextBox1, where SetCurrencyRate writes the rate of usr's item, TextBox1 at the place of its rate box
		// txtFundsRate (623,399); TermEntLabel36 the label TermEntLabel36 at the place of its lblFunds (353,400).
		private SplitContainerControl utd => SplitContainerControl1;
		private DateTimePicker uro => StartDate;
		private DateTimePicker urp => enddt;
		private DevExpress.XtraGrid.GridControl uty => TranGrid;
		private GridView utz => Rbank_tran;
		private GridView utf => BankRGV;
		private ComboBox urt => cboBRC_BRANCHID;
		private DateTimePicker urr => dtBNK_DATE;
		private DateTimePicker usb => txtTransactionDate;
		// usr stays a field (the bank tests read it as one), set to cboTransactionType by InitializeItems.
		private ComboBox usr;
		// The designer's two lookups are the steps' two: ITaxAuth, over dsCommon's Customer (dvBankSetup, sorted by its
		// value ControlAccId), with the columns ControlAccId and Name that LoadLabel captions account and name for ITaxAuth,
		// whose value FrmBankDepositRT_Click finds in dvBankSetup, the customers' view sorted by that value; and
		// glAccID_TranNoEdit, over the bank accounts of dsAcc's AccInformation (dvBankMaster), with GLAccID and
		// Description that LoadLabel captions code and description for glAccID_TranNoEdit, the account the steps check
		// (CheckAccount(glAccID_TranNoEdit.Text)) and post the bank's ledger line to. uou, into which the Load reads the accounts
		// (AccInformation, by the query the database and language choose), is dsAcc: FrmBankDepositCan's Load reads
		// the same query into its dsAccount accountDataSet at the same step (FrmBankDepositCan.cs:1583), and its
		// lookUpCustomer (507,6) over customerView (dsCommon's Customer) is at ITaxAuth's place (501,11).
		private dsAccount uou => dsAcc;
		// usk, the report list of the print and report steps (SaveLastReport(usk.Text), CreateReport(..., usk.SelectedValue)),
		// is txtVoucherNo_PAYMNT, the designer's one blue combo with the 250-wide list out of the tab order, under the
		// lines at the bottom left: the report lists of the first-commit designers are drawn so (FrmInventoryTR.Designer.cs:
		// 915-923 aiqi, whose text and value FrmInventoryTR.3.cs:753-755 saves and prints by; FrmBankCheckTR.cs:1516-1524
		// cboReportEdit), as FrmBankBilling's report list vbx is its designer's dtpinvdate at the same place.
		private ComboBox usk => txtVoucherNo_PAYMNT;
	}
}
