// Fields of FrmBankBilling that its pieces use and no piece declares: types as the uses imply them. The steps'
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
	public partial class FrmBankBilling
	{
		// Controls of the steps that are the designer's (FrmBankBilling.Designer.cs), not controls of their own on no
		// form. vba is tabControl1: the designer wires its Click to .Records's FrmBankBillingTabControlSelected
		// (FrmBankBilling.Records.cs:683), which switches on vba's page; the constructor's key step reads tabControl1's
		// first page where the twin FrmBankDepositRT reads its tab control, and RefreshRecord counts vce
		// (BillingNoticeR) on page 1 and vcf (SalesR) on page 2, the tables of tabPage2's gridControl1
		// (DvBillingNoticeR) and tabPage3's gridControl2 (DvSalesR). The Load brings pnlHeader to the front where
		// FrmBankDepositCan's Load brings its entry page's AccPanel panelEntry (FrmBankDepositCan.cs:1473): plView,
		// tabPage1's AccPanel. ven, the grid the steps give the notice lines (uzb, BillingNoticeDetail), is that
		// page's gridControl3 over dvBillingNotice (dsCommon1's BillingNoticeDetail), at the place of
		// FrmBankDepositRT's TranGrid and FrmBankDepositCan's gridDetail; dcgridview its view dcgridview. sampleMasterView, the view
		// whose row DeleteRecordSearch removes from vce, is gridControl1's view sampleMasterView. FrmBankBilling_SizeChanged
		// (FrmBankBilling.Handlers.cs:366-367) sets vcv's splitter below lblbydate1 and splitContainerControl2's below
		// lbljoby: vcv is the other split, splitContainerControl1, and lblbydate1 and lbljoby the labels at the left of the two
		// splits' first panels (lblbydate1, lbljoby), as FrmBankDepositRT's FrmBankDepositRT_SizeChanged sets its split below its start
		// label, at the left of FrmBankDepositCan's and its split. RestoreLayout_Click (.Load.cs:546) restores
		// gridViewIn and gridView4 on page 2, gridControl2's two views (gridView4 its main view, as gridView3 of
		// page 1; which of a grid's two views takes which name changes nothing, the steps treat them alike).
		// vbo, the number combo whose index follows uzc's (BillingNotice) position, is cbpvtype, the top-left
		// 15-character combo over DvReport (dsCommon1's BillingNotice), first in the tab order, at the place of
		// FrmBankDepositRT's number combo cboBRC_BRANCHID over its header view.
		private TabControl vba => tabControl1;
		private Panel pnlHeader => plView;
		private DevExpress.XtraGrid.GridControl ven => gridControl3;
		private SplitContainerControl vcv => splitContainerControl1;
		private GridView gridViewIn => sampleChildView2;
		private ComboBox vbo => cbpvtype;
		// vbx, the report list of the print and report steps, is dtpinvdate, the designer's one blue combo with the
		// 250-wide list out of the tab order, under the lines at the bottom left, as the first-commit designers draw their
		// report lists (FrmInventoryTR.Designer.cs:915-923 aiqi; FrmBankCheckTR.cs:1516-1524 cboReportEdit) and as
		// FrmBankDepositRT's report list usk is its designer's txtVoucherNo_PAYMNT at the same place.
		private ComboBox vbx => dtpinvdate;
		// RefreshBilling (.Records.cs:505) loads page 1's list (BillingNoticeR and its lines) for the days from dtdcpByDate to dtdcpAsOnDate, and
		// RefreshInvoice (.Records.cs:579) page 2's (SalesR and its lines) from vbk to vbl, each line for line
		// FrmBankDepositCan's LoadReport (FrmBankDepositCan.cs:2105), which reads dtpStartDate and dtpEndDate, the
		// pickers of its list page's split (:1215), and FrmBankDepositRT's AddDataSearch (StartDate, enddt): the
		// pickers of the two list pages' splits at those places, from the left (lblbydate1 "From date" dtdcpByDate,
		// lblAsOnDate1 "To date" dtdcpAsOnDate; lbljoby dtjoby, Lbljoason dtJOAsOnDate).
		private DateTimePicker vbk => dtjoby;
		private DateTimePicker vbl => dtJOAsOnDate;
		// The Load sets dtFrom and dtTo from the period (.Load.cs:101-103) where FrmBankDepositCan's Load sets its list
		// split's dtpStartDate and dtpEndDate (FrmBankDepositCan.cs:1566) and FrmBankDepositRT's sets uro and urp
		// (StartDate, enddt): the first list page's pickers, which RefreshBilling reads as dtdcpByDate and dtdcpAsOnDate.
		private DateTimePicker dtFrom => dtdcpByDate;
		private DateTimePicker dtTo => dtdcpAsOnDate;
		// AddRecord (.Records.cs:944) sets dtprqstdate and then vcn to the working date, as FrmBankDepositRT's SetDefaultsAsAddNew sets
		// urr and then usb: urr is the picker under that screen's number combo (dtBNK_DATE, 146,37, under
		// cboBRC_BRANCHID), as FrmBankDepositCan's first date dtpDocumentDate (155,37) under its number box; dtprqstdate is the
		// picker under this number combo cbpvtype (129,13): dtprqstdate (129,39).
		private RepAccount uyg;
		private DataView uzb = new DataView();
		private DataView vby = new DataView();
		private DataView uzc = new DataView();
		private OdbcDataReader uyz;
		private DataRowView uze;
		private DataView vce = new DataView();
		private bool bIsAdding;
		private bool bIsEditing;
		private bool uzv;
		private DataView vbw = new DataView();
		private OdbcCommand uyi = new OdbcCommand();
		private bool uzq;
		private OdbcCommand da = new OdbcCommand();
		private bool uzo;
		private bool uzn;
		private DialogResult vak;
		private bool uzu;
		private OdbcCommand cmdSource2 = new OdbcCommand();
		private bool uzr;
		private string uzh;
		private string vaf;
		private ArrayList vam = new ArrayList();
		private OdbcCommand uyl = new OdbcCommand();
		private bool vfm;
		// The Load's lookups (.Load: MiscTable, BillingNotice, TaxTable, Customer) go into the designer's dsCommon1,
		// whose TaxTable view dvCustomer the Load reads right after; the notice lines and report tables (.Records, .Save)
		// too (the designer's dvBillingNotice, DvBillingNoticeR, DvJobOrder), and the invoices into dsInventory1
		// (DvSalesR); vcb and vcg follow the designer's dsCommon1 and dsInventory1 in the declaration order.
		private dsCommon dataSet1 => dsCommon1;
		private OdbcCommand cmdSource1 = new OdbcCommand();
		private OdbcCommand cmdSourceDate = new OdbcCommand();
		private OdbcCommand cmdHeaderUpdate = new OdbcCommand();
		private OdbcCommand cmdDetailUpdate = new OdbcCommand();
		private string uzi;
		private DateTimePicker vcn = new DateTimePicker();
		private bool uzm;
		private Label vcj = new Label();
		private string vfl;
		private Button btnCancel = new Button();
		private Button btnBatchDel = new Button();
		private Button btnPost = new Button();
		private ArrayList cbRepYN = new ArrayList();
		private OdbcCommand cmdCustomer2 = new OdbcCommand();
		private OdbcCommand cmdSource3 = new OdbcCommand();
		private OdbcCommand cmdHeaderInsert = new OdbcCommand();
		private OdbcCommand cmdCustomer1 = new OdbcCommand();
		private OdbcCommand cmdDetailInsert = new OdbcCommand();
		private OdbcCommand cmdDetailDelete = new OdbcCommand();
		private OdbcCommand cmdPeriod1 = new OdbcCommand();
		private OdbcCommand cmdPeriod2 = new OdbcCommand();
		private OdbcCommand cmdPeriod4 = new OdbcCommand();
		private OdbcCommand cmdPeriod3 = new OdbcCommand();
		private ArrayList nCategory = new ArrayList();
		private ArrayList nPlace1 = new ArrayList();
		private TextBox vcl = new TextBox();
		private TextBox vcm = new TextBox();
		private OdbcCommand uyw = new OdbcCommand();
		private OdbcCommand uyv = new OdbcCommand();
		private OdbcCommand uyy = new OdbcCommand();
		private OdbcCommand uyx = new OdbcCommand();
		private bool uzl;
		private DateTimePicker vfb = new DateTimePicker();
		private bool uzw;
		private int vad;
		private CheckBox vcd = new CheckBox();
		private double uzx;
		private ArrayList van = new ArrayList();
		private bool blInitialized;
		private LorveNiaEnum.RefreshToolbarText nSizeChanged;
		private TabPage tabFilterD = new TabPage();
		private TabPage tabFilterM = new TabPage();
		private Button btnBatch = new Button();
		private Button btnBatchCancel = new Button();
		private Button btnFilter = new Button();
		private Button btnPrint = new Button();
		private GridColumn gridColumn1 = new GridColumn();
		private GridColumn gridColumn2 = new GridColumn();
		private GridColumn gridColumn3 = new GridColumn();
		private GridColumn gridColumn4 = new GridColumn();
		private GridColumn gridColumn5 = new GridColumn();
		// CheckUnsavedChanges (.Load) asks for the add and edit flags (AddRecord's bIsAdding, EditRecord's bIsEditing) under
		// the gate of the change flag uzv, which no other piece reads, as FrmBankDepositRT's SaveData asks
		// bIsAdding | bIsEditing under uqh.
		private bool blDetailChanged { get => bIsEditing; set => bIsEditing = value; }
		private ArrayList nQty2 = new ArrayList();
		private ArrayList nTax = new ArrayList();
		private OdbcCommand uyr = new OdbcCommand();
		private TextBox vck = new TextBox();
		private bool uzs;
		private int vac;
		private DateTimePicker vcq = new DateTimePicker();
		private DateTimePicker vcu = new DateTimePicker();
		private DateTimePicker dtFromFilter = new DateTimePicker();
		private DateTimePicker dtToFilter = new DateTimePicker();
		private DateTimePicker dtFromDate = new DateTimePicker();
		private DateTimePicker dtToDate = new DateTimePicker();
		private DateTimePicker dtBillingDate = new DateTimePicker();
		private DateTimePicker dtOrderDate = new DateTimePicker();
		private DateTimePicker dtSerFilter = new DateTimePicker();
		// The Load reads the accounts (AccInformation, by the query the database and language choose: bv.axad 596797,
		// 596668, 590885, 591782) into dataSet2, as FrmBankDepositCan's Load reads that same query into its dsAccount
		// accountDataSet (FrmBankDepositCan.cs:1583): the designer's one dsAccount, dsAccount1 (whose AccInformation
		// dvAccount shows), as FrmBankDepositRT's uou is its dsAcc. vbw stays the steps' own view of it.
		private dsAccount dataSet2 => dsAccount1;
		private ComboBox cboModeFilter = new ComboBox();
		private Color oldColor;
		private Color oldColor1;
		private TabPage tabPageH = new TabPage();
		private TabPage tabPageD = new TabPage();
		private TabPage tabPageFF = new TabPage();
		private TabPage tabFilterDF = new TabPage();
		private TabPage tabFilterMF = new TabPage();
		private Button btnStay = new Button();
		private Button btnVoid = new Button();
		private TextBox txtID = new TextBox();
		private Label label26 = new Label();
		private ToolTip uctQuickBar = new ToolTip();
		private GridColumn gridColumn6 = new GridColumn();
		private GridColumn gridColumn8 = new GridColumn();
		private GridColumn gridColumn17 = new GridColumn();
		private GridColumn gridColumn18 = new GridColumn();
		private GridColumn gridColumn19 = new GridColumn();
		private GridColumn gridColumn20 = new GridColumn();
		private GridColumn gridColumn21 = new GridColumn();
		private GridColumn gridColumn22 = new GridColumn();
		private GridColumn gridColumn9 = new GridColumn();
		private GridColumn gridColumn10 = new GridColumn();
		private GridColumn gridColumn11 = new GridColumn();
		private GridColumn gridColumn12 = new GridColumn();
		private GridColumn gridColumn13 = new GridColumn();
		private GridColumn gridColumn23 = new GridColumn();
		private GridColumn gridColumn24 = new GridColumn();
		private GridColumn gridColumn25 = new GridColumn();
		private GridColumn gridColumn26 = new GridColumn();
		private GridColumn gridColumn27 = new GridColumn();
		private GridColumn gridColumn28 = new GridColumn();
		private GridColumn gridColumn29 = new GridColumn();
		private GridColumn gridColumn30 = new GridColumn();
		private GridColumn gridColumn31 = new GridColumn();
		private GridColumn gridColumn32 = new GridColumn();
		private GridColumn gridColumn33 = new GridColumn();
		private GridColumn gridColumn34 = new GridColumn();
		private GridColumn gridColumn35 = new GridColumn();
		private GridColumn gridColumn36 = new GridColumn();
		private GridColumn gridColumn37 = new GridColumn();
		private GridColumn gridColumn38 = new GridColumn();
		private GridColumn gridColumn39 = new GridColumn();
		private GridColumn gridColumn40 = new GridColumn();
		private GridColumn gridColumn41 = new GridColumn();
		private GridColumn gridColumn7 = new GridColumn();
		private ArrayList stayYN = new ArrayList();
		private string srYN;
		private ComboBox cboRefSearch = new ComboBox();
		private OdbcCommand da2 = new OdbcCommand();
		private bool blSaveMode;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repItemLookUpEditSO = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditTax = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private int vab;
		private CheckBox vcp = new CheckBox();
		private GeneralPurpose vbm = new GeneralPurpose();
		private GeneralPurpose GX = new GeneralPurpose();
		private dsCommon vcb => dsCommon1;
		private dsInventory vcg => dsInventory1;
		// Only cleared (.Records's TaxData), shown by no view; in the declaration order it is FrmBankBilling.cs's `ds`
		// (a dsAccount), not the designer's dsCommon1.
		private dsCommon uza = new dsCommon();
		private LookUpEdit vem = new LookUpEdit();
		private DataView vcc = new DataView();
		private MemoryStream msView2 = new MemoryStream();
		private MemoryStream msView3 = new MemoryStream();
		private MemoryStream msView4 = new MemoryStream();
		private MemoryStream msViewIn = new MemoryStream();
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit vfe = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		private AccountLookUp uctAccount = new AccountLookUp();
		private Label vcs = new Label();
		private string vaj;
		private int vae;
		private GridColumn vfd = new GridColumn();
		private GridColumn ver = new GridColumn();
		private GridColumn ves = new GridColumn();
		private bool uzp;
		private OdbcCommand cmdMisc = new OdbcCommand();
		private bool blEditMode { get => uzv; set => uzv = value; }
		private bool blDataChanged { get => bIsAdding; set => bIsAdding = value; }
		// The billing headers whose current row CheckUnsavedChanges asks for: uzc, the list the toolbar moves
		// through right after that check (.Records) and whose rows the status bar counts on the header tab.
		private DataView bsHeader => uzc;
		private ArrayList nPlace = new ArrayList();
		private ArrayList nQty = new ArrayList();
		private ArrayList nQty1 = new ArrayList();
		private DataView vcf = new DataView();
		private bool vfg;
			private LorveNiaEnum.RefreshToolbarText vag = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
		/// <summary>The account lookup whose list columns LoadLabel captions.</summary>
		private class AccountLookUp
		{
			public readonly DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			public AccountLookUp()
			{
				RepositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Acc_ID", ""));
				RepositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Acc_Name", ""));
			}
		}
	}
}
