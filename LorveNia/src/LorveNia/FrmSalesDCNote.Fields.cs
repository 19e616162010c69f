// Fields of FrmSalesDCNote that its pieces use and no piece declares (its designer piece declares none).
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

	public partial class FrmSalesDCNote
	{
		// Lookups the code reads columns of by index get those columns (a list item's Code and Description).
		private static RepositoryItemLookUpEdit WithColumns(RepositoryItemLookUpEdit l, int n) { for (int i = 0; i < n; i++) l.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(i == 0 ? "Code" : i == 1 ? "Description" : "", "")); return l; }
		private System.Windows.Forms.TabControl zph;
		private bool zmy;
		private bool zmx;
		private bool znf;
		private bool znc;
		// The note's number: the designer's number combo (txt_refnbr, "cboRefNbr", bound to the notes'
		// ReferenceNbr), whose Validating and SelectedIndexChanged run the pieces' CodeComboBox handlers
		// that read this name, and whose Click runs the last-number step that asks whether it is focused.
		private ComboBox zpl => this.txt_refnbr;
		private DialogResult zom;
		private GeneralPurpose zmw = new GeneralPurpose();
		private bool znl;
		private System.Data.DataView zpu;
		// The list page's grid (detailGridControl, on zse, over zsi), which the toolbar prints and exports
		// under the list page's caption on any page but the entry page.
		private GridControl zsv => this.detailGridControl;
		private ComboBox zst = new ComboBox();
		private ArrayList zon = new ArrayList();
		private ArrayList zoo = new ArrayList();
		private System.Windows.Forms.TabPage zse;
		private bool zwb;
		private bool zne;
		private int znp;
		private bool znb;
		private double zny;
		private dsInventory zpy;
		private string zoc;
		private int znr;
		private string zol;
		private ComboBox zpm = new ComboBox();
		private CheckBox zqa = new CheckBox();
		// The header's four dates (the designer's pickers). zsq, which the party posting passes as its
		// due date (32655, the id FrmPurchaseDCNote fills from its dtpDueDate), is dtpDueDate, beside
		// the label LoadLabel names "due date" (zsj, word 48700). zsk, the document date of the
		// ledger rows (DocDate, staDate) and of the posting (41169), is dtpTranDate, beside the label
		// LoadLabel names "document date" (lblTranDate, word 48698, the word of FrmBankDepositCan's
		// lblDocumentDate). zsa, the posting's 57223 (FrmSalesInvoiceC's posting date ags), is
		// dtpPerPost ("ddPerPost"). zrm, the note's date that the save checks against the account
		// periods and writes to the header, is dtpDocDate: the first date (TabIndex 1) at the place
		// of FrmPurchaseDCNote's dtpDate, which that twin checks and writes the same way, with the
		// same ValueChanged and DropDown steps.
		private DateTimePicker zrm => this.dtpDocDate;
		private DateTimePicker zsk => this.dtpTranDate;
		private DateTimePicker zsq => this.dtpDueDate;
		// The lines' tab control (xtraTabControl2: the entry lines' and the S/O lines' pages), which the
		// load and the add step turn to its first page where FrmPurchaseDCNote's load and Record_Add,
		// the same steps line for line, turn its invoiceItemTab (xtraTabControl1, tabMain).
		private XtraTabControl ztu => this.xtraTabControl2;
		private string zob;
		private System.Windows.Forms.TextBox textUserId;
		private bool znd;
		private System.Data.DataView zpt;
		private System.Data.DataView zmu;
		// The designer creates no error provider: the save's checks mark their fields on this one.
		private ErrorProvider zls = new ErrorProvider();
		private double zns;
		private bool zmz;
		// The lines' grids: the entry page's lines (DetailGridControl, View_DCDetail) and the S/O page's
		// (DetailSOGridControl, view_SODetail), both over zmu: ztw's amount steps (repositoryItemTextBaseQTY_Leave, TextAmount_Leave, repositoryItemTextCuryTotalAmount_Leave, repositoryItemTextCuryUnitCost_Leave,
		// repositoryItemTextEdit6_Leave) are the Leave handlers of View_DCDetail's editors and read their columns (zuh, zuj, zuk,
		// zum, zur), zvb's (zzz, repositoryItemTextEdit5_Leave, repositoryItemTextEdit8_Leave) those of view_SODetail's editors and columns (zvd, zvf, zvk).
		private GridControl ztv => this.DetailGridControl;
		private string zof;
		private double znu;
		private double znv;
		private string zoj;
		private double znt;
		private OdbcCommand zma = new OdbcCommand();
		private bool zng;
		private OdbcCommand zmi = new OdbcCommand();
		private DataRowView zmv;
		private OdbcCommand zmf = new OdbcCommand();
		private OdbcCommand zmh = new OdbcCommand();
		private System.Drawing.Color zms = new System.Drawing.Color();
		private TextBox zrt = new TextBox();
		private OdbcCommand zlx = new OdbcCommand();
		private DateTimePicker zsa => this.dtpPerPost;
		private GridView ztw => this.View_DCDetail;
		private bool znh;
		private bool zni;
		private bool znj;
		private RefreshToolbarText zmr;
		private int zno;
		private int znn;
		// The default layouts of zsx and zsw, kept at the load and restored by the reset item.
		private System.IO.MemoryStream zwc = new System.IO.MemoryStream();
		// They are the list grid's views: its main view detailGridView (on which the reset item is
		// added) and its level view masterGridView, kept in that order as FrmSalesDemoRT keeps its
		// grid's main view and level view.
		private GridView zsx => this.detailGridView;
		private System.IO.MemoryStream zwd = new System.IO.MemoryStream();
		private GridView zsw => this.masterGridView;
		private System.Data.DataView zsi;
		// The four totals that ClearTotals and CalculateTotal write (the tax znv, the discount znu, the
		// subtotal, the total zns) are the designer's value labels under the totals' captions: ClearTotals
		// writes them in the order that FrmPurchaseDCNote's TextBoxClear writes its tax, discount,
		// subtotal and net amount, and that twin's designer places its lblSubtotalValue, lblDiscountValue,
		// lblTaxValue and lblTotalValue ("0.00") at the places of lblTotalValue1 to 4 ("0.00") here.
		private Label ztp => this.lblTotalValue3;
		private Label zto => this.lblTotalValue2;
		private Label ztn => this.lblTotalValue1;
		private Label ztm => this.lblTotalValue4;
		private TextBox ReportSetting = new TextBox();
		private bool znk;
		private GridView zvb => this.view_SODetail;
		private System.Drawing.Color zmt = new System.Drawing.Color();
		private System.Windows.Forms.CheckBox checkBox1;
		private GridControl zva => this.DetailSOGridControl;
		private double znx;
		private double znw;
		private ComboBox zrv = new ComboBox();
		private System.Data.DataView zrn;
		private System.Data.DataView zpv;
		private ArrayList zpc = new ArrayList();
		private XtraReport zlu;
		private System.Windows.Forms.TextBox textTranDesc;
		private double znz;
		private double zoa;
		private ArrayList zop = new ArrayList();
		private string zwe;
		private string zok;
		private DbDataReader zmp;
		private OdbcCommand zmn = new OdbcCommand();
		private OdbcCommand zmo = new OdbcCommand();
		// The two items of the number box's menu, whose texts LoadLabel sets (words 48842, 48844, as
		// FrmSalesRTCS's LoadLabel sets its menu items') and whose dialogs take them as titles.
		private ToolStripMenuItem zvy => this.pasteToolStripMenuItem;
		private ToolStripMenuItem zvz => this.copyToolStripMenuItem;
		private bool zwf;
		private bool znm;
		private ComboBox zrs = new ComboBox();
		private ComboBox zqj = new ComboBox();
		private ComboBox zvw = new ComboBox();
		private ComboBox zqk = new ComboBox();
		private ComboBox zqu = new ComboBox();
		private ComboBox zqv = new ComboBox();
		private ComboBox zrq = new ComboBox();
		private bool zna;
		private GridColumn zuj => this.gridColumn2;
		private GridColumn zuk => this.col_curyTotalAmount;
		private GridColumn zvd => this.gridColumn11;
		private GridColumn zum => this.col_curyUnitCost;
		private GridColumn zvf => this.gridColumn13;
		private GridColumn zur => this.gridColumn3;
		private GridColumn zvk => this.gridColumn19;
		private GridColumn zuh => this.col_baseQTY;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		private DevExpress.XtraGrid.GridControl DetailSOGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView view_SODetail;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
		private System.Windows.Forms.Label lblTotalHeader1;
		private System.Windows.Forms.Label lblTotalValue4;
		private System.Windows.Forms.ComboBox cboTotalCurrency;
		private System.Windows.Forms.Label lblTotalValue2;
		private System.Windows.Forms.Label lblTotalHeader3;
		private System.Windows.Forms.Label lblTotalValue1;
		private System.Windows.Forms.Label lblTotalHeader2;
		private System.Windows.Forms.Label lblTotalValue3;
		private System.Windows.Forms.Label lblTotalHeader4;
		private System.Windows.Forms.TabPage zpj;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txt_noussr_refnbr;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox GUser;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.ComponentModel.Container zwa;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox cboUser2;
		private System.Windows.Forms.ComboBox cboUser1;
		private System.Windows.Forms.TextBox txtUser6;
		private System.Windows.Forms.TextBox txtUser5;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox cboCreatedBy;
		private System.Windows.Forms.TextBox txtUser4;
		private System.Windows.Forms.TextBox txtUser3;
		private System.Windows.Forms.TextBox txtUser2;
		private System.Windows.Forms.TextBox txtUser1;
		private System.Windows.Forms.TextBox txtUser8;
		private System.Windows.Forms.TextBox txtUser7;
		private System.Windows.Forms.TextBox label_auto_ref_url;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.ComboBox cboBankBranchId;
		private System.Windows.Forms.TextBox txtId;
		private System.Windows.Forms.ComboBox cboCurrencyId;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox cboLotNo;
		private System.Windows.Forms.ComboBox cboCreditCard;
		private System.Windows.Forms.ComboBox cboLoadType;
		private System.Windows.Forms.TextBox txtLoadDocBy;
		private System.Windows.Forms.TextBox txtWhtRefNbr;
		private System.Windows.Forms.TextBox txtCartonNo;
		private System.Windows.Forms.TextBox txtRelatedTermNo;
		private System.Windows.Forms.TextBox txtInvoiceNo;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.TextBox txtStatus;
		private DevExpress.XtraGrid.Views.Grid.GridView masterGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
		private System.Windows.Forms.DateTimePicker dtpTranToDate;
		private System.Windows.Forms.Label lblCOSTo;
		private System.Windows.Forms.DateTimePicker dtpTranFromDate;
		private System.Windows.Forms.Button bRefresh;
		private System.Windows.Forms.Label textBoxRo3;
		private DevExpress.XtraGrid.GridControl detailGridControl;
		private System.Data.DataView zro;
		private System.Data.DataView zry;
		private dsCommon zps;
		private System.Data.DataView zrx;
		private System.Data.DataView zpw;
		private System.Data.DataView zpx;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private System.Data.DataView zpz;
		private System.Data.DataView zsc;
		private dsAccount zsn;
		private System.Data.DataView zso;
		private System.Windows.Forms.HelpProvider zpg;
		private DevExpress.XtraGrid.Views.Grid.GridView detailGridView;
		private System.Windows.Forms.TabPage zpi;
		private AccPanel zpk;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl DetailGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView View_DCDetail;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItem1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItem2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextQty;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCuryUnitPrice;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCuryTotalCost;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextBaseQTY;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCuryTotalAmount;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCuryUnitCost;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cboSiteId;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn col_id;
		private DevExpress.XtraGrid.Columns.GridColumn gridRefNbr;
		private DevExpress.XtraGrid.Columns.GridColumn gridSiteId;
		private DevExpress.XtraGrid.Columns.GridColumn gridBranchId;
		private DevExpress.XtraGrid.Columns.GridColumn gridCuryTotalQty;
		private DevExpress.XtraGrid.Columns.GridColumn gridCuryTotalCost;
		private DevExpress.XtraGrid.Columns.GridColumn gridCuryTotalAmt;
		private DevExpress.XtraGrid.Columns.GridColumn gridRefNbrSalesOrder;
		private System.Windows.Forms.Button bAddSONbr;
		private System.Windows.Forms.Label zpn;
		private System.Windows.Forms.ComboBox txt_refnbr;
		private System.Windows.Forms.TextBox txtIndicator;
		private System.Windows.Forms.Label lblTerms;
		private System.Windows.Forms.Label zrw;
		private System.Windows.Forms.CheckBox chkHold;
		private System.Windows.Forms.DateTimePicker dtpDocDate;
		private System.Windows.Forms.DateTimePicker dtpDueDate;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DateTimePicker dtpTranDate;
		private System.Windows.Forms.ComboBox cboCreditAccount;
		private System.Windows.Forms.Label zpq;
		private System.Windows.Forms.Label zsj;
		private System.Windows.Forms.Label lblTranDate;
		private System.Windows.Forms.Label zpp;
		private System.Windows.Forms.DateTimePicker dtpPerPost;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblPeriod42;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn col_inventoryId;
		private DevExpress.XtraGrid.Columns.GridColumn col_qty;
		private DevExpress.XtraGrid.Columns.GridColumn col_curyUnitPrice;
		private DevExpress.XtraGrid.Columns.GridColumn col_curyTotalCost;
		private DevExpress.XtraGrid.Columns.GridColumn col_baseQTY;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn col_curyTotalAmount;
		private DevExpress.XtraGrid.Columns.GridColumn col_curyUnitCost;
		private DevExpress.XtraGrid.Columns.GridColumn col_curyTotalCost2;
		private DevExpress.XtraGrid.Columns.GridColumn col_expDate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private ArrayList zou = new ArrayList();
		private ArrayList zoy = new ArrayList();
		private ArrayList zpe = new ArrayList();
		private RepositoryItemLookUpEdit zuq = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private ArrayList zos = new ArrayList();
		private RepositoryItemLookUpEdit zvj = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private RepositoryItemLookUpEdit zvs = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private ArrayList zov = new ArrayList();
		private RepositoryItemLookUpEdit zvu = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private ArrayList zpd = new ArrayList();
		private TextBox zlt = new TextBox();
		private OdbcCommand zlv = new OdbcCommand();
		private ArrayList zox = new ArrayList();
		private string zod;
		private string zoe;
		private string zog;
		private string zoh;
		private string zoi;
		private ArrayList zow = new ArrayList();
		private TextBox ztt = new TextBox();
		private TextBox zts = new TextBox();
		private TextBox ztr = new TextBox();
		private TextBox ztq = new TextBox();
		private GridColumn zvt = new GridColumn();
		private TextBox zpo = new TextBox();
		private TextBox zsd = new TextBox();
		private TextBox zqb = new TextBox();
		private TextBox zqx = new TextBox();
		private TextBox zqy = new TextBox();
		private TextBox zqz = new TextBox();
		private TextBox zra = new TextBox();
		private TextBox zrb = new TextBox();
		private TextBox zrc = new TextBox();
		private TextBox zrd = new TextBox();
		private TextBox zre = new TextBox();
		private TextBox zrf = new TextBox();
		private TextBox zrg = new TextBox();
		private TextBox zrh = new TextBox();
		private TextBox zri = new TextBox();
		private TextBox zrj = new TextBox();
		private TextBox zrk = new TextBox();
		private TextBox zrl = new TextBox();
		private TextBox zrp = new TextBox();
		private TextBox zru = new TextBox();
		// The list page's "to" label (word 4764, after textBoxRo3's "Date Range" 4762, as FrmPurchaseReq's
		// lblFrom/lblTo take them): lblCOSTo ("To Date"), between the range's two pickers.
		private System.Windows.Forms.Label zsg => this.lblCOSTo;
		private TextBox zsr = new TextBox();
		private TextBox zvv = new TextBox();
		private ToolTip zmq = new ToolTip();
		private TextBox zrz = new TextBox();
		private TextBox zss = new TextBox();
		private GridColumn zsy = new GridColumn();
		private GridColumn zsz = new GridColumn();
		private GridColumn zta = new GridColumn();
		private GridColumn ztb = new GridColumn();
		private GridColumn ztc = new GridColumn();
		private GridColumn ztd = new GridColumn();
		private GridColumn zte = new GridColumn();
		private GridColumn ztf = new GridColumn();
		private GridColumn ztg = new GridColumn();
		private GridColumn zth = new GridColumn();
		private GridColumn zti = new GridColumn();
		private GridColumn ztj = new GridColumn();
		private GridColumn ztk = new GridColumn();
		private GridColumn ztl = new GridColumn();
		private TextBox zuz = new TextBox();
		private GridColumn ztx = new GridColumn();
		private GridColumn ztz = new GridColumn();
		private GridColumn zub = new GridColumn();
		private GridColumn zuf = new GridColumn();
		private GridColumn zud = new GridColumn();
		private GridColumn zuo = new GridColumn();
		private GridColumn zup = new GridColumn();
		private GridColumn zut = new GridColumn();
		private TextBox zrr = new TextBox();
		private GridColumn zuw = new GridColumn();
		private GridColumn zvc = new GridColumn();
		private GridColumn zvh = new GridColumn();
		private GridColumn zvi = new GridColumn();
		private GridColumn zvm = new GridColumn();
		private GridColumn zvq = new GridColumn();
		private GridColumn zvr = new GridColumn();
		private GridColumn zvo = new GridColumn();
		private GridColumn zvp = new GridColumn();
		private OdbcCommand zly = new OdbcCommand();
		private OdbcCommand zlz = new OdbcCommand();
		private OdbcCommand zmb = new OdbcCommand();
		private OdbcCommand zmc = new OdbcCommand();
		private OdbcCommand zmd = new OdbcCommand();
		private OdbcCommand zme = new OdbcCommand();
		private OdbcCommand zmg = new OdbcCommand();
		private OdbcCommand zmj = new OdbcCommand();
		private OdbcCommand zmk = new OdbcCommand();
		private OdbcCommand zml = new OdbcCommand();
		private OdbcCommand zmm = new OdbcCommand();
		private OdbcCommand zlw = new OdbcCommand();
		// The list page's date range, which the load sets to the 30 days ending on the working date
		// (as FrmPurchaseDCNote's dtpDateFrom/dtpDateTo) and bRefresh (bRefresh_Click) reads: zsm the start
		// (dtpTranFromDate), zsl the end (dtpTranToDate).
		private DateTimePicker zsm => this.dtpTranFromDate;
		private DateTimePicker zsl => this.dtpTranToDate;
		private ArrayList zoq = new ArrayList();
		private ArrayList zoz = new ArrayList();
		private ArrayList zpa = new ArrayList();
		private ArrayList zot = new ArrayList();
		private ArrayList zor = new ArrayList();
		private ArrayList zpf = new ArrayList();
	}
}
