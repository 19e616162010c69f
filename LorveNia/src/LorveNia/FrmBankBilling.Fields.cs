// Fields of FrmBankBilling that its other parts use, and short names for some of the designer's
// controls.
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
		// Short names for the designer's controls: the tab control, the entry panel, the lines grid and its
		// view, the search grid's view, the split and the labels its splitters are placed below, and the
		// number combo, whose index follows the billing headers' position.
		private TabControl vba => tabControl1;
		/// <summary>
		/// EnabledTools switches this panel and the lines grid ven on and off together, so the
		/// header and the lines are never editable apart.
		/// </summary>
		private Panel pnlHeader => plView;
		/// <summary>
		/// InitializeItems makes dvLines this grid's data source, so the grid shows
		/// BillingNoticeDetail rows only through that view's filter and sort.
		/// </summary>
		private DevExpress.XtraGrid.GridControl ven => gridControl3;
		private SplitContainerControl vcv => splitContainerControl1;
		/// <summary>
		/// InitializeItems pairs this view with gridView4 on page 2.
		/// </summary>
		private GridView gridViewIn => sampleChildView2;
		/// <summary>
		/// InitializeItems also stores this combo as cboBankBilling. After a save,
		/// FunctionSelectTabDetails selects tab 0 and passes the combo's text to
		/// RefreshTransaction.
		/// </summary>
		private ComboBox vbo => cbpvtype;
		// The report list of the print and report steps.
		private ComboBox vbx => dtpinvdate;
		// The date pickers of the two list pages: RefreshBilling reads dtdcpByDate and dtdcpAsOnDate,
		// RefreshInvoice dtjoby and dtJOAsOnDate.
		private DateTimePicker vbk => dtjoby;
		private DateTimePicker vbl => dtJOAsOnDate;
		// The first list page's pickers, which the Load sets from the period.
		private DateTimePicker dtFrom => dtdcpByDate;
		/// <summary>
		/// dtFrom and dtTo are the pickers that RefreshBilling reads, so the period the Load sets
		/// through them is what the first list page loads.
		/// </summary>
		private DateTimePicker dtTo => dtdcpAsOnDate;
		private RepAccount uyg;
		/// <summary>
		/// InitializeItems points this view at BillingNoticeDetail. A new DataView has no row
		/// filter, so it shows every line in the table until a filter is set.
		/// </summary>
		private DataView dvLines = new DataView();
		/// <summary>
		/// This view points at BillingReport, the rows that BuildBillingReport builds for the print
		/// step.
		/// </summary>
		private DataView vby = new DataView();
		/// <summary>
		/// This view points at BillingNotice. CheckingButton enables post, void, print and batch
		/// delete only while it holds rows, and CheckEmptyMode applies DisableAll when it holds
		/// none.
		/// </summary>
		private DataView dvHeader = new DataView();
		private OdbcDataReader uyz;
		private DataRowView uze;
		/// <summary>
		/// This view points at BillingNoticeR, and BuildBillingReport reads its current row.
		/// </summary>
		private DataView vce = new DataView();
		/// <summary>
		/// This flag is also reached as blDataChanged, as bIsEditing is blDetailChanged and
		/// bChanged is blEditMode. Each pair is one field, so setting either name sets both.
		/// </summary>
		private bool bIsAdding;
		private bool bIsEditing;
		private bool bChanged;
		/// <summary>
		/// This view points at the AccInformation table of dataSet2.
		/// </summary>
		private DataView vbw = new DataView();
		private OdbcCommand uyi = new OdbcCommand();
		private bool bInputTouched;
		private OdbcCommand da = new OdbcCommand();
		private bool uzo;
		private bool uzn;
		private DialogResult vak;
		private bool uzu;
		private OdbcCommand cmdSource2 = new OdbcCommand();
		private bool uzr;
		private string uzh;
		private string vaf;
		/// <summary>
		/// This list is passed with the report list vbx to FrmMain.GetReportType, but only while
		/// vbx has a selection.
		/// </summary>
		private ArrayList vam = new ArrayList();
		private OdbcCommand uyl = new OdbcCommand();
		private bool vfm;
		// The data set that the Load fills with the lookups (MiscTable, BillingNotice, TaxTable, Customer),
		// the notice lines and the report tables.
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
		/// <summary>
		/// InitializeItems places these buttons in pnlItems above the tab control. btnPost,
		/// btnVoid, btnPrint and btnBatchDel stay enabled only while dvHeader has rows.
		/// </summary>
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
		// CheckUnsavedChanges asks for the add and edit flags only while the change flag bChanged is set.
		private bool blDetailChanged { get => bIsEditing; set => bIsEditing = value; }
		private ArrayList nQty2 = new ArrayList();
		private ArrayList nTax = new ArrayList();
		private OdbcCommand uyr = new OdbcCommand();
		private TextBox vck = new TextBox();
		private bool uzs;
		private int vac;
		private DateTimePicker vcq = new DateTimePicker();
		private DateTimePicker vcu = new DateTimePicker();
		/// <summary>
		/// These pickers are created here, not by the designer. InitializeItems puts the filter
		/// pickers in the filter panel, and dtBillingDate and dtOrderDate in pnlItems.
		/// </summary>
		private DateTimePicker dtFromFilter = new DateTimePicker();
		private DateTimePicker dtToFilter = new DateTimePicker();
		private DateTimePicker dtFromDate = new DateTimePicker();
		private DateTimePicker dtToDate = new DateTimePicker();
		private DateTimePicker dtBillingDate = new DateTimePicker();
		private DateTimePicker dtOrderDate = new DateTimePicker();
		private DateTimePicker dtSerFilter = new DateTimePicker();
		// The accounts (AccInformation) that the Load reads.
		private dsAccount dataSet2 => dsAccount1;
		/// <summary>
		/// InitializeItems sets this combo to display Description and to keep Code as its value.
		/// SetModeIndexChanged answers a mode change by calling RefreshBilling.
		/// </summary>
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
		private GeneralPurpose objGeneralPurpose = new GeneralPurpose();
		private GeneralPurpose GX = new GeneralPurpose();
		/// <summary>
		/// This is the same set as dataSet1 (dsCommon1), so BillingNotice, BillingNoticeDetail and
		/// BillingReport reached through either name are the same tables.
		/// </summary>
		private dsCommon vcb => dsCommon1;
		private dsInventory vcg => dsInventory1;
		// Only cleared (TaxData); no view shows it.
		private dsCommon dsTaxData = new dsCommon();
		private LookUpEdit vem = new LookUpEdit();
		/// <summary>
		/// This view points at MiscTable, and dvLingkup is a second view of that table. Each
		/// DataView keeps its own filter and sort, so changing one does not change the other.
		/// </summary>
		private DataView vcc = new DataView();
		private MemoryStream msView2 = new MemoryStream();
		private MemoryStream msView3 = new MemoryStream();
		private MemoryStream msView4 = new MemoryStream();
		private MemoryStream msViewIn = new MemoryStream();
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit vfe = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		/// <summary>
		/// The lookup's RepositoryItem lists the Acc_ID and Acc_Name columns, added once in the
		/// AccountLookUp constructor.
		/// </summary>
		private AccountLookUp uctAccount = new AccountLookUp();
		private Label vcs = new Label();
		private string vaj;
		private int vae;
		private GridColumn vfd = new GridColumn();
		private GridColumn ver = new GridColumn();
		private GridColumn ves = new GridColumn();
		private bool uzp;
		private OdbcCommand cmdMisc = new OdbcCommand();
		private bool blEditMode { get => bChanged; set => bChanged = value; }
		private bool blDataChanged { get => bIsAdding; set => bIsAdding = value; }
		// The billing headers: the list the toolbar moves through and whose rows the status bar counts on
		// the header tab.
		private DataView bsHeader => dvHeader;
		private ArrayList nPlace = new ArrayList();
		private ArrayList nQty = new ArrayList();
		private ArrayList nQty1 = new ArrayList();
		/// <summary>
		/// This view points at SalesR, which lives in dsInventory1 (vcg), not in dsCommon1.
		/// </summary>
		private DataView vcf = new DataView();
		private bool vfg;
			/// <summary>
			/// This is the toolbar state that CheckEmptyMode applies while dvHeader has rows. With
			/// no rows it uses DisableAll instead.
			/// </summary>
			private LorveNiaEnum.RefreshToolbarText vag = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
		/// <summary>The account lookup whose list columns LoadLabel captions.</summary>
		private class AccountLookUp
		{
			/// <summary>
			/// Readonly keeps this editor instance fixed, so the columns added in the constructor
			/// stay with it.
			/// </summary>
			public readonly DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			public AccountLookUp()
			{
				// A lookup column's field name must match a field of the bound account rows. The
				// captions start out empty.
				RepositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Acc_ID", ""));
				RepositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Acc_Name", ""));
			}
		}
	}
}
