// Fields of FrmBankDeposit that its pieces use and no piece declares (its designer piece is missing):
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
	public partial class FrmBankDeposit
	{
		private AccPanel panelEntry;
		private LorveNia.ButtonEdit buttonEditDocNo;
		// The voucher number box under its three names: the designer's one ButtonEdit, bound to VouNo beside "document
		// number", whose KeyDown/KeyPress/Validating run the steps that read and reset buttonEditDocNo; .Load and RestoreRecord load the
		// lines of its number (btnEdtDepositNum, txtVoucherNo), as FrmBankDepositRT.Records SetDefaultsAsAddNew and
		// RestoreRecordData (487-523, 530-567) write and read their number box urt where .Records AddNewRecord and RestoreRecord
		// use txtVoucherNo.
		private LorveNia.AccLookUpEdit lookUpPayee;
		private System.Data.DataView dvBank;
		private LorveNia.AccLookUpEdit lookUpCurrency;
		private LorveNia.AccLookUpEdit lookUpCountry;
		private LorveNia.AccLookUpEdit lookUpAccount;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.ComboBox comboBox12;
		private DevExpress.XtraGrid.GridControl gridControlSearch;
		private System.Windows.Forms.CheckBox checkRevised;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewEntry;
		private DevExpress.XtraGrid.GridControl gridControlDetail;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailCreditTotal;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailDebitTotal;
		private System.Windows.Forms.ComboBox comboBankCode;
		private System.Windows.Forms.ComboBox comboVat;
		private DevExpress.XtraGrid.Columns.GridColumn colDebit;
		private DevExpress.XtraGrid.Columns.GridColumn colCredit;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxDebitTotal;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxCreditTotal;
		private System.Windows.Forms.Button buttonReference;
		private System.Windows.Forms.Button buttonAttachment;
		private DevExpress.XtraGrid.Columns.GridColumn colEntryValue;
		private DevExpress.XtraGrid.Columns.GridColumn colEntryCurrencyAmount;
		private RepAccount xrmr;
		private System.Windows.Forms.ComboBox comboInTransit;
		private System.Windows.Forms.ComboBox comboDebtorType;
		private AccPanel panelHidden;
		private System.Windows.Forms.PictureBox pictureAttachment;
		private System.Windows.Forms.Button buttonDescription;
		private RepAccount alvp;
		private LorveNia.dsCommon dsCommon1;
		private System.Windows.Forms.TextBox textShip;
		private System.Windows.Forms.DateTimePicker dateReference;
		private DevExpress.XtraGrid.GridControl gridControlEntry;
		private System.Windows.Forms.ComboBox comboRef;
		private System.Windows.Forms.DateTimePicker dateDocument;
		private System.Windows.Forms.TextBox textNetAmount;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.Button buttonDetailSearch;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewDNTax;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail;
		private System.Windows.Forms.TabPage tabPageSearch;
		private System.Windows.Forms.TabPage tabPageDetail;
		private System.Windows.Forms.TextBox textRef4;
		private System.Windows.Forms.ComboBox comboPaymentMethod;
		private System.Windows.Forms.TextBox textBaseAmt;
		private System.Windows.Forms.DateTimePicker dateCreated;
		private System.Data.DataView dvAccInformation;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewBankR;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditDNStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailQty1;
		private System.Windows.Forms.TabPage tabPageEntry;
		private System.Windows.Forms.TextBox textAmtCur;
		private System.Windows.Forms.TextBox textTotal;
		private System.Windows.Forms.ComboBox comboBank;
		private System.Windows.Forms.CheckBox checkReceived;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewBankDetail;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditStatus;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewAccountType;
		private DevExpress.XtraGrid.Columns.GridColumn colTypeTotal;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxQty1;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailBranch;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailQty2;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailCostCenter;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailCurAmt;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailDr;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailCr;
		private System.Windows.Forms.Label labelInTransit;
		private System.Windows.Forms.Label labelDebtorType;
		private System.Windows.Forms.Label labelCurrency;
		private System.Windows.Forms.TextBox textReferenceNo;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Label labelAddress2;
		private System.Windows.Forms.Label labelDueDate;
		private System.Windows.Forms.Label labelContact;
		private System.Windows.Forms.Label labelCreatedBy;
		private System.Windows.Forms.Label labelReference;
		private System.Windows.Forms.Label labelAmount;
		private System.Windows.Forms.Label labelDocNo;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelVat;
		private System.Windows.Forms.Label labelAddress1;
		private System.Windows.Forms.Label labelPaymentMethod;
		private System.Windows.Forms.Label labelNetAmount;
		private System.Windows.Forms.Label labelEmail;
		private DevExpress.XtraGrid.Columns.GridColumn colEntryAccNo;
		private DevExpress.XtraGrid.Columns.GridColumn colEntryDescription;
		private LorveNia.dsInventory dsInventory1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewBank;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewDNRev;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewDNTotal;
		private DevExpress.XtraGrid.Columns.GridColumn colBankDetailDebit;
		private DevExpress.XtraGrid.Columns.GridColumn colBankDetailCredit;
		private DevExpress.XtraGrid.Columns.GridColumn colBankDebit;
		private DevExpress.XtraGrid.Columns.GridColumn colBankCredit;
		private DevExpress.XtraGrid.Columns.GridColumn colDate;
		private DevExpress.XtraGrid.Columns.GridColumn colStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colCurrencyAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colForeignAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colCurrencyDebit;
		private DevExpress.XtraGrid.Columns.GridColumn colRevNetAmt;
		private DevExpress.XtraGrid.Columns.GridColumn colRevTotal;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxBranch;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxCostCenter;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxDebit;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxCredit;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxQty2;
		private DevExpress.XtraGrid.Columns.GridColumn colTotalNetAmt;
		private DevExpress.XtraGrid.Columns.GridColumn colTotalAmount;
		private System.Windows.Forms.Label labelReferenceNo;
		private System.Windows.Forms.TextBox textAmount;
		private System.Windows.Forms.TextBox textDescription;
		private System.Windows.Forms.Label labelSaleAccount;
		private System.Windows.Forms.Label labelInformation;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
		private System.Windows.Forms.Label labelSearchStart;
		private System.Windows.Forms.Label labelSearchEnd;
		private System.Windows.Forms.Label labelDetailStart;
		private System.Windows.Forms.Label labelDetailEnd;
		private DevExpress.XtraGrid.Columns.GridColumn colCurrencyCredit;
		private DevExpress.XtraGrid.Columns.GridColumn colRevTax;
		private DevExpress.XtraGrid.Columns.GridColumn colRevStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxCurAmt;
		private DevExpress.XtraGrid.Columns.GridColumn colTotalTax;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailCode;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailRef1;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailCurrencyCode;
		private LorveNia.dsAccount dsAccount1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.TextBox textSaleAccount;
		private System.Windows.Forms.TextBox textInformation;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextDescription;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextValue;
		private System.Windows.Forms.CheckBox checkSearch;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Data.DataView dvMiscTable;
		private LorveNia.dsBank dsBank1;
		private DevExpress.XtraGrid.Columns.GridColumn colBankDetailDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colBankAccountNo;
		private DevExpress.XtraGrid.Columns.GridColumn colVouNo;
		private DevExpress.XtraGrid.Columns.GridColumn colAccNo;
		private DevExpress.XtraGrid.Columns.GridColumn colRef1;
		private DevExpress.XtraGrid.Columns.GridColumn colExchangeRate;
		private DevExpress.XtraGrid.Columns.GridColumn colRef2;
		private DevExpress.XtraGrid.Columns.GridColumn colTypeDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colRevDNNo;
		private DevExpress.XtraGrid.Columns.GridColumn colRevDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxAccNo;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxRef1;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxCurrencyCode;
		private DevExpress.XtraGrid.Columns.GridColumn colTotalDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colTotalStatus;
		private System.Windows.Forms.TextBox textEmail;
		private System.Windows.Forms.DateTimePicker dateSearchEnd;
		private System.Windows.Forms.DateTimePicker dateDetailEnd;
		private System.Windows.Forms.DateTimePicker dateDetailStart;
		private System.Data.DataView dvPurchase;
		private System.Data.DataView dvPurchaseR;
		private DevExpress.XtraGrid.Columns.GridColumn colBankDetailAccNo;
		private DevExpress.XtraGrid.Columns.GridColumn colBankName;
		private DevExpress.XtraGrid.Columns.GridColumn colTotalDNNo;
		private System.Windows.Forms.ToolStripMenuItem menuItemNew;
		private System.Windows.Forms.ToolStripMenuItem menuItemUpdateDocument;
		private System.Data.DataView dvCustomer;
		private System.Windows.Forms.DateTimePicker dateSearchStart;
		private System.Data.DataView dvTaxTable;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnName;
		private System.Data.DataView dvBankDetail;
		private System.Data.DataView dvSalesR;
		private System.Data.DataView dvBankR;
		private DevExpress.XtraGrid.Columns.GridColumn colRevApprovedBy;
		private DevExpress.XtraGrid.Columns.GridColumn colTotalApprovedBy;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Data.DataView dvReportTemplate;
		private System.Data.DataView dvGLTran;
		private System.Data.DataView dvSOReport;
		private System.Data.DataView dvBankList;
		private System.Data.DataView dvBankDetailR11;
		private System.ComponentModel.Container components;
		private DataRowView alwy;
		private OdbcCommand alvw = new OdbcCommand();
		private OdbcCommand alwb = new OdbcCommand();
		// The header view (dvBank, dtBank): the designer's one view of dsCommon1.Bank, which the header boxes are bound to; the
		// number box's Validating step moves dvBank to the typed number, and LoadAll reads the deposit at dtBank's position.
		// .Records's dvDeposit is the same view (its navigation, 65-82, moves it as FrmBankDepositRT.Records, 282-300, moves uow), but
		// AddNewRecord's AddNew on it gives the bound check box Revised a DBNull, which Mono's Binding cannot push into
		// Checked: it stays apart until Bank's Revised has a default.
		private DataView dtmreps = new DataView();
		// The lines view: the entry grid's dvBankDetail. .Details's save filters dvBankDetail by row state as FrmBankDepositRT.Save.cs
		// (155-311) filters its lines view uov, and DetailCell_Changed writes the grid's edited cell into dvBankDetail's current row.
		private DataView dvDeposit = new DataView();
		private OdbcCommand alwf = new OdbcCommand();
		private OdbcCommand alwg = new OdbcCommand();
		private DataRowView drvCurrent;
		private DataView ambq = new DataView();
		private DataView ambc = new DataView();
		// .Load's lines view (LoadAll loads dsCommon.BankDetail and counts, sorts and accepts it): the entry grid's.
		private DataView dtBankHas => dvBankDetail;
		private OdbcCommand alwc = new OdbcCommand();
		private LorveNia.ButtonEdit txtVoucherNo => buttonEditDocNo;
		private string alxl;
		private DataView dvDepositDetail => dvBankDetail;
		private ArrayList alzc = new ArrayList();
		private LookUpEdit amfx = new LookUpEdit();
		private DataView dvReceiptMain = new DataView();
		private DataView dmcurrency = new DataView();
		private OdbcCommand alvx = new OdbcCommand();
		private string alxj;
		private bool alyq;
		private OdbcCommand cmdInsertCashCheque = new OdbcCommand();
		private DateTimePicker amaf = new DateTimePicker();
		private ArrayList alzd = new ArrayList();
		private DataView dtOutstanding = new DataView();
		private bool bTransactionOk;
		private DataView dvCheque = new DataView();
		private double alyt;
		private OdbcCommand alvq = new OdbcCommand();
		private bool bIsNewRecord;
		private LookUpEdit amfy = new LookUpEdit();
		private Label amao = new Label();
		private OdbcCommand alvy = new OdbcCommand();
		private DataView dtBank => dvBank;
		private OdbcCommand cmdInsertCheque = new OdbcCommand();
		private DateTimePicker amap = new DateTimePicker();
		private ComboBox amba = new ComboBox();
		private ToolTip alxc = new ToolTip();
		private ComboBox cboRepType = new ComboBox();
		private DataView dtAccountStd = new DataView();
		// The form's tabs (tabMain of .Records, tabForm of FrmBankDeposit.Handlers's resize): tabControl1. .Load enables Excel on its pages 1
		// and 2 and Attach on page 1 only; .Records's Excel exports page 1's and page 2's grids and its Attach reads page 1's
		// focused row: gridControlSearch (tabPageSearch, view gridViewBankR) and gridControlDetail (tabPageDetail).
		private TabControl tabMain => tabControl1;
		// The print's own set (.Numbering PrintReportCmd clears and loads BankR1, BankDetailR1 and hands BankR1 to the
		// report grid); the designer's dsCommon1 has no view of them.
		private dsCommon amca = new dsCommon();
		private DataView amax = new DataView();
		// The Load fills Bank, Customer, TaxTable and MiscTable, whose views the designer has over dsCommon1 (dvBank
		// under the entry tab's boxes, dvCustomer under the payee lookup, dvTaxTable, dvMiscTable), which nothing
		// else fills; its BankDetail is the entry grid's (dvBankDetail).
		private dsCommon ambj => dsCommon1;
		private DataView dvReceiptDetail = new DataView();
		private bool bIsEditing;
		private bool bIsIdle;
		// The lines grid's view: .Records SaveRecord (621-623) closes gvDetail's editor as FrmBankDepositRT.Records (732-733) closes its
		// lines view utz's; FrmBankDepositCan's designer has gridDetail on panelEntry at (25, 216), 707 wide, over the
		// BankDetail view, where this designer has gridControlEntry at (20, 219), 707 wide, over dvBankDetail.
		private GridView gvDetail => gridViewEntry;
		private Label ambg = new Label();
		private OdbcDataReader alwt;
		private string alxk;
		private OdbcCommand alvu = new OdbcCommand();
		private OdbcCommand alvs = new OdbcCommand();
		private OdbcCommand alwo = new OdbcCommand();
		private OdbcCommand alwn = new OdbcCommand();
		private bool alyr;
		private bool bDetailChanged;
		private Label txtCreditNoteNo = new Label();
		private ComboBox ambt = new ComboBox();
		private ArrayList alze = new ArrayList();
		private bool blKeyInput;
		private Label tbNumbert = new Label();
		private OdbcCommand alwp = new OdbcCommand();
		private OdbcCommand alwh = new OdbcCommand();
		private MemoryStream memStream3 = new MemoryStream();
		private GridView gridView7 = new GridView();
		private MemoryStream memStream2 = new MemoryStream();
		private GridView gridView1 = new GridView();
		private MemoryStream memStream4 = new MemoryStream();
		private GridView gridView2 = new GridView();
		private MemoryStream memStream9 = new MemoryStream();
		private GridView gridView9 = new GridView();
		private MemoryStream memStream5 = new MemoryStream();
		private GridView gridView3 = new GridView();
		private MemoryStream memStream6 = new MemoryStream();
		private GridView gridView4 = new GridView();
		private MemoryStream memStream7 = new MemoryStream();
		private GridView gridView5 = new GridView();
		private MemoryStream memStream8 = new MemoryStream();
		private GridView gridView6 = new GridView();
		private OdbcCommand odcCmdJvCode = new OdbcCommand();
		private OdbcDataReader rdTimeStamp;
		private OdbcCommand cmdDeleteCheque = new OdbcCommand();
		// gridDetail and dvDepositDetail are that grid and its view by the same evidence (and .Records RestoreRecord 441/457 takes
		// the grid off and back onto dvDepositDetail as FrmBankDepositRT.Records 551/567 does with uty and uov).
		private DevExpress.XtraGrid.GridControl gridDetail => gridControlEntry;
		private CheckBox ambr = new CheckBox();
		private LookUpEdit amfz = new LookUpEdit();
		private Label amas = new Label();
		private DataView dvReceiptLines = new DataView();
		private double dblExRate;
		private DataView dvRecType = new DataView();
		private TabControl tabForm => tabControl1;
		private bool blModified;
		private OdbcCommand alwe = new OdbcCommand();
		private bool bIsModified;
		private DialogResult dialogResult;
		private ComboBox cboReport = new ComboBox();
		private Label amfr = new Label();
		private ArrayList alzp = new ArrayList();
		private ComboBox cboObject = new ComboBox();
		private OdbcCommand alwq = new OdbcCommand();
		private OdbcCommand alwi = new OdbcCommand();
		private OdbcCommand alwm = new OdbcCommand();
		private OdbcCommand alwk = new OdbcCommand();
		private OdbcCommand alwl = new OdbcCommand();
		private OdbcCommand alwj = new OdbcCommand();
		private OdbcCommand alwr = new OdbcCommand();
		private bool alyh;
		private string AccMap;
		private OdbcDataReader drData;
		private GridView gridView8 = new GridView();
		private OdbcCommand odcCmdSelectOutstanding = new OdbcCommand();
		private OdbcCommand odcCmdPrintStTransaction = new OdbcCommand();
		private OdbcCommand odcCmdPrintStTransmission = new OdbcCommand();
		private string sCurrentNumber;
		private CheckBox chkPosted = new CheckBox();
		private DateTimePicker dtpActivityDate = new DateTimePicker();
		private ErrorProvider errorProvider = new ErrorProvider();
		private GridColumn amfi = new GridColumn();
		private Label amaq = new Label();
		private Label amaw = new Label();
		private string alxy;
		private DevExpress.XtraGrid.GridControl amdd = new DevExpress.XtraGrid.GridControl();
		private Label amal = new Label();
		private Label amah = new Label();
		private Label amar = new Label();
		private Label amak = new Label();
		private string alxz;
		private DataSet dsrptmr = new DataSet();
		private OdbcDataReader drNumbers;
		private bool blMaximized;
		private bool blMouseInput;
		private OdbcCommand alwd = new OdbcCommand();
		private OdbcCommand alvt = new OdbcCommand();
		private string alxm;
		private OdbcCommand alws = new OdbcCommand();
		private bool alyj;
		private ComboBox cbCurCode = new ComboBox();
		private Label txtDescription = new Label();
		private OdbcCommand odcCmdPrintStNotSetTransactionFrom = new OdbcCommand();
		private OdbcCommand odcCmdPrintStDetail = new OdbcCommand();
		private OdbcCommand odcCmdPrintBankStmtCharge1 = new OdbcCommand();
		private OdbcCommand odcCmdPrintBankStmtCharge2 = new OdbcCommand();
		private OdbcCommand odcCmdPrintBankStmtCharge3 = new OdbcCommand();
		private string sLocationId;
		private bool bToolbarReady;
		private string sNewNumber;
		private OdbcCommand cmdDeleteDeposit = new OdbcCommand();
		private OdbcCommand cmdDeleteDetail = new OdbcCommand();
		private Label ambm = new Label();
		private DateTimePicker amfq = new DateTimePicker();
		private bool alyp;
		// The entry grid's view: DetailCell_Changed, which the designer wires to the editors of gridViewEntry's
		// description and value columns, reads the edited value from gridViewEntry.
		private double alxi;
		private Label ambn = new Label();
		private bool alyn;
		private ComboBox ambe = new ComboBox();
		private ComboBox amfk = new ComboBox();
		private string alxx;
		private string alxw;
		private string alxp;
		private string alxr;
		private string alxo;
		private string alxn;
		private Label alzv = new Label();
		private Label alzw = new Label();
		private ArrayList alzj = new ArrayList();
		private ArrayList alzl = new ArrayList();
		private string alyb;
		private Label amfo = new Label();
		private Label txtObject = new Label();
		private Label lblObjectNote = new Label();
		private Label btnObject = new Label();
		private bool blCurrencyClicked;
		private Label glcurrency = new Label();
		private DialogResult alzb;
		private bool alyi;
		private OdbcCommand odcCmdQuery = new OdbcCommand();
		private OdbcCommand odcCmdSelectBankDetail = new OdbcCommand();
		private Label textBox1 = new Label();
		private Label lblRefDepositNo = new Label();
		private int nCurrentPosition;
		private OdbcCommand cmdCheckTimeStamp = new OdbcCommand();
		private string sReference;
		private bool bDirectPrint;
		private CheckBox chkPrintSelected = new CheckBox();
		private string reportType;
		private GridView gvAttachment => gridViewBankR;
		private bool bIsReady;
		private DateTimePicker dtpPostDate = new DateTimePicker();
		private DateTimePicker dtpDocumentDate = new DateTimePicker();
		private Label txtRemark = new Label();
		private ComboBox cboCurrency = new ComboBox();
		private double nExchangeRate;
		private Label txtAmount = new Label();
		// The save's location list (.Records SaveRecord 663) is the allocation list the Load gives amfk, as FrmBankDepositRT's Load
		// gives uug the allocation copy and its SaveRecordData (FrmBankDepositRT.Records, 755-765) checks uug in that slot.
		private ComboBox cboLocation => amfk;
		private OdbcCommand cmdCheckLock = new OdbcCommand();
		private Label txtInvoiceNo = new Label();
		private Label amfw = new Label();
		private Color alyz;
		private string amgt;
		private CheckBox ambd = new CheckBox();
		private DataView alwx = new DataView();
		private Label amai = new Label();
		private Label amaj = new Label();
		private Label amav = new Label();
		private Label alzx = new Label();
		// The Load sets the form's help keyword on helpProvider1: the designer's one HelpProvider.
		// The two listing pages' date ranges: fncDate (buttonSearch) reads BillingDate1A/2A and loads the rows of
		// tabPageSearch's grid, fncDate1 (buttonDetailSearch) billingDate1B/2B for tabPageDetail; the Load sets two
		// start/end pairs (dateSearchStart/dateSearchEnd, dateDetailStart/dateDetailEnd) to the fiscal year, as FrmBankDepositRT.Load (201-203) sets its list
		// range uro/urp that its list step (FrmBankDepositRT.Records, 142-146) reads.
		private ArrayList alzr = new ArrayList();
		private LorveNiaEnum.RefreshToolbarText alyx;
		private Label alzy = new Label();
		private Label alzz = new Label();
		private Label amfn = new Label();
		private Label amat = new Label();
		private Label amau = new Label();
		private Label ambl = new Label();
		private GridColumn amff = new GridColumn();
		private GridColumn amfg = new GridColumn();
		private GridColumn amcf = new GridColumn();
		private GridColumn amci = new GridColumn();
		private ArrayList alzm = new ArrayList();
		private ArrayList alzq = new ArrayList();
		private ArrayList alzf = new ArrayList();
		private bool alyf;
		private string alza;
		private Label tbExchangeR = new Label();
		private DataSet dsBankDeposit = new DataSet();
		private ComboBox bycbcurr = new ComboBox();
		private Label localcryrate = new Label();
		private Label localactual = new Label();
		private Label cbadjust = new Label();
		private OdbcCommand alvv = new OdbcCommand();
		private OdbcCommand alvz = new OdbcCommand();
		private OdbcCommand alwa = new OdbcCommand();
		private bool isHeaderChanged;
		private bool isDetailChanged;
		private bool isRecordChanged;
		private string Ref;
		private string jvNum;
		private DateTimePicker dtpDueDate = new DateTimePicker();
		private DateTimePicker dtpClearCheckDate = new DateTimePicker();
		private DateTimePicker dtpTrDate = new DateTimePicker();
		// LoadAll shows pictureBox1 when the voucher has an attachment (CheckAttached), as the other screens show their
		// attachment picture: the designer's one PictureBox, pictureAttachment, hidden until then.
		private PictureBox pictureBox1 => pictureAttachment;
		private ComboBox comboBox1 = new ComboBox();
		private double percent;
		private Label Total_64 = new Label();
		private Label Total_60 = new Label();
		private DateTimePicker BillingDate1A => dateSearchStart;
		private DateTimePicker BillingDate2A => dateSearchEnd;
		private DateTimePicker billingDate1B => dateDetailStart;
		private DateTimePicker billingDate2B => dateDetailEnd;
		private LorveNia.ButtonEdit btnEdtDepositNum => buttonEditDocNo;
		private TabPage tabListing => tabPageSearch;
		private TabPage tabHistory => tabPageDetail;
		private bool bIsVerified;
		private string sDetailKey;
		private string sLastValue;
		private string sAccountText;
		private Label cboAccount = new Label();
		private Label txtVoucherAmount = new Label();
		private ComboBox cboDebitAccount = new ComboBox();
		private int nPreviousPosition;
		private Label txtCreditAmount = new Label();
		// SetDetailEnabled (.Details) enables gridControlEntry where FrmBankDepositRT.Save.cs (478-481) SetGridEnabled enables its lines
		// grid uty: the lines grid.
		private Label amcb = new Label();
		private ComboBox alzs = new ComboBox();
		private ArrayList amcc = new ArrayList();
		private ArrayList ambf = new ArrayList();
		private Label amfp = new Label();
		private ArrayList ambs = new ArrayList();
		private Label ambz = new Label();
		// The company details the Load reads (AccInformation): the designer has no view of them over dsCommon1
		// (its AccInformation view, dvAccInformation, is over dsAccount1).
		private dsCommon alwu = new dsCommon();
		private ComboBox amgf = new ComboBox();
		private ComboBox amgi = new ComboBox();
		private string alxq;
		private string alxs;
		private string alxt;
		private string alxu;
		private Color alyy;
		private Label alzt = new Label();
		private Label alzu = new Label();
		private Label amfm = new Label();
		private Label amfu = new Label();
		private Label ambo = new Label();
		private Label amgg = new Label();
		private Label amgh = new Label();
		private Label amfs = new Label();
		private GridColumn amfe = new GridColumn();
		private Label amez = new Label();
		private GridColumn amcp = new GridColumn();
		private GridColumn amcq = new GridColumn();
		private GridColumn amcr = new GridColumn();
		private GridColumn amcs = new GridColumn();
		private GridColumn amct = new GridColumn();
		private GridColumn amcu = new GridColumn();
		private GridColumn amcv = new GridColumn();
		private GridColumn amcw = new GridColumn();
		private GridColumn amcx = new GridColumn();
		private GridColumn amcy = new GridColumn();
		private GridColumn amcz = new GridColumn();
		private GridColumn amck = new GridColumn();
		private GridColumn amcl = new GridColumn();
		private GridColumn amcm = new GridColumn();
		private GridColumn amcn = new GridColumn();
		private GridColumn amdi = new GridColumn();
		private GridColumn amdj = new GridColumn();
		private GridColumn amdk = new GridColumn();
		private GridColumn amdl = new GridColumn();
		private GridColumn amdm = new GridColumn();
		private GridColumn amdn = new GridColumn();
		private GridColumn amdo = new GridColumn();
		private GridColumn amdp = new GridColumn();
		private GridColumn amdq = new GridColumn();
		private GridColumn amdr = new GridColumn();
		private GridColumn amds = new GridColumn();
		private GridColumn amdt = new GridColumn();
		private GridColumn amdu = new GridColumn();
		private GridColumn amdv = new GridColumn();
		private GridColumn amdw = new GridColumn();
		private GridColumn amdx = new GridColumn();
		private GridColumn amdy = new GridColumn();
		private GridColumn amdz = new GridColumn();
		private GridColumn amec = new GridColumn();
		private GridColumn amed = new GridColumn();
		private GridColumn amee = new GridColumn();
		private GridColumn amef = new GridColumn();
		private GridColumn ameg = new GridColumn();
		private GridColumn ameh = new GridColumn();
		private ArrayList amft = new ArrayList();
		private GridColumn amei = new GridColumn();
		private GridColumn amej = new GridColumn();
		private GridColumn amek = new GridColumn();
		private GridColumn amel = new GridColumn();
		private GridColumn amem = new GridColumn();
		private GridColumn amen = new GridColumn();
		private GridColumn ameo = new GridColumn();
		private GridColumn amep = new GridColumn();
		private GridColumn ameq = new GridColumn();
		private GridColumn amer = new GridColumn();
		private GridColumn ames = new GridColumn();
		private GridColumn amet = new GridColumn();
		private GridColumn amcg = new GridColumn();
		private GridColumn amch = new GridColumn();
		private GridColumn amex = new GridColumn();
		private GridColumn amey = new GridColumn();
		private GridColumn amga = new GridColumn();
		private GridColumn amgb = new GridColumn();
		private Label amgc = new Label();
		private OdbcCommand alvr = new OdbcCommand();
		private ComboBox ambi = new ComboBox();
		private ComboBox amdc = new ComboBox();
		private ComboBox ameb = new ComboBox();
		private Label aman = new Label();
		private ArrayList objectList1 = new ArrayList();
		private ArrayList objectList2 = new ArrayList();
		private ArrayList objectList3 = new ArrayList();
		private string szLastReport;
		private DataView dvReportList = new DataView();
		private DataView dvReports = new DataView();
		private bool blSaveOk { get => bTransactionOk; set => bTransactionOk = value; }
		private OdbcCommand cmdUsedNumbers = new OdbcCommand();
		private Label label2 = new Label();
		private Label rbcredit = new Label();
		private GeneralPurpose amae = new GeneralPurpose();
		private GeneralPurpose oGeneral = new GeneralPurpose();
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		private GeneralPurpose O_ = new GeneralPurpose();
		private DepositPopup alwz = new DepositPopup();
		// The add and edit flags once more: FrmBankDeposit.Handlers's key, change and amount handlers on the designer's boxes start
		// editing only when neither is set, where FrmBankDepositRT.Handlers (288-298, 800-810) returns on bIsAdding || bIsEditing.
		private bool blNewMode { get => bIsNewRecord; set => bIsNewRecord = value; }
		private bool blLoading { get => bIsEditing; set => bIsEditing = value; }
		// The save's success flag, as FrmBankDepositRT's bTransactionOk: SaveRecord (.Records) sets it, the writes of .Details check
		// it and ErrorMessage (FrmBankDeposit.Handlers) clears it.
		private bool alyg { get => bTransactionOk; set => bTransactionOk = value; }
		// The add and edit flags again, as FrmBankDepositRT's tab handler asks bIsAdding || bIsEditing where .Load's asks these.
		private bool isCellEditedInNewEvent { get => bIsNewRecord; set => bIsNewRecord = value; }
		private bool isCellEditedInOldEvent { get => bIsEditing; set => bIsEditing = value; }
		private bool bIsVoucherMode;
		private bool blListMode;
		private bool blBusy;
		private bool isFormLoaded;
		private bool bIsReadOnly;
		private bool alyo;
		// Print or preview: the toolbar's Print sets bDirectPrint, its Preview clears it, before PrintReportCmd (.Numbering).
		private bool alys { get => bDirectPrint; set => bDirectPrint = value; }
		private bool blFormReady;
		// The mode the Load picks (FrmBankDeposit.cs): alxf 1 is the purchase (payable) deposit, which sets alyr.
		private bool isPurchase { get => alyr; set => alyr = value; }
		// The outstanding documents (.Load's Newly loads inventory.Purchase or Sales by the mode, as the Load points
		// alwx at ambp.Purchase or Sales) and the listing tab's PurchaseR/SalesR (.Load fncDate1): the designer's
		// dvPurchase, dvPurchaseR and dvSalesR are over dsInventory1, its one inventory set.
		private dsInventory inventory => dsInventory1;
		private dsInventory ambp => dsInventory1;
		// .Load fncDate loads the period's deposits into BankR (and BankDetailR11), whose rows the search tab's grid
		// shows and LoadBankStmtD counts (dvBankR, dvBankDetailR11 over dsBank1).
		private dsBank bank => dsBank1;
		private int alxf;
		private int refPrefix { get => alxf; set => alxf = value; }
		private int nNumberingType;
		private DataView dvReceiptFilter = new DataView();
		private DataView dvTransactionType = new DataView();
		private DataView dvSelected = new DataView();
		private DataView amay = new DataView();
		// The status count of tabControl1's page 1 (LoadBankStmtD) is of the rows that page's grid shows
		// (gridControlSearch on tabPageSearch shows dvBankR), as page 0 counts the vouchers of dtBank.
		private DataView dtBankUnset => dvBankR;
		// Page 2's count (LoadBankStmtD) is of the PurchaseR or SalesR rows that fncDate1 loads by the mode.
		private DataView dtPurchase => dvPurchaseR;
		private DataView dtSales => dvSalesR;
		private double alyu;
		private Popup alxa;
		private string sOuType;
		private string sOuNo;
		private string szRType;
		private string szObjectIdDefault;
		private string sBankName;
		private string szObjectId1;
		private string szObjectId2;
		private string szObjectId3;
		private string szReportType;
		private string szTransType;
		private ArrayList reportModule = new ArrayList();
		private ArrayList reportName = new ArrayList();
		private string alya;
		private LookUpEdit lueCurrency = new LookUpEdit();
		private TextBox tbDescription = new TextBox();
		private LookUpEdit edtAccCode = new LookUpEdit();
		private LookUpEdit lueAccount = new LookUpEdit();
		private LookUpEdit lueContraAccount = new LookUpEdit();
		private LookUpEdit lueLocation = new LookUpEdit();
		private DateTimePicker tbDate = new DateTimePicker();
		private ComboBox cboBank = new ComboBox();
		private ComboBox cboFilter1 = new ComboBox();
		private ComboBox cboFilter2 = new ComboBox();
		// The browse state the Load sets (alyx, FrmBankDeposit.cs) that a save, restore or delete returns to.
		private LorveNiaEnum.RefreshToolbarText toolbarState { get => alyx; set => alyx = value; }
		private DevExpress.XtraGrid.GridControl gridListing => gridControlSearch;
		private DevExpress.XtraGrid.GridControl gridHistory => gridControlDetail;
		private ErrorProvider alvo = new ErrorProvider();
		private LookUpEdit amfb = new LookUpEdit();
		private int alxe;
		private int alxd;
		private PopupGrid popupDataGridPOSO1 = new PopupGrid();
		private ArrayList reportGroup = new ArrayList();
		private GridView amdh = new GridView();
		private GridView amdf = new GridView();
		private GridView amco = new GridView();
		private GridView amce = new GridView();
		private GridView amcj = new GridView();
		private GridView amde = new GridView();
		private GridView amdg = new GridView();
		private GridView amew = new GridView();
		private Label amag = new Label();
		private Panel panelHeader = new Panel();
		private Panel panelDetail = new Panel();
		private OdbcCommand cmdInsertDeposit = new OdbcCommand();
		private OdbcCommand cmdInsertDetail = new OdbcCommand();
		private OdbcCommand cmdUpdateDeposit = new OdbcCommand();
		private OdbcCommand cmdInsertCreditNote = new OdbcCommand();
		// The back colour the Load saves (alyy, FrmBankDeposit.cs) that a toolbar action puts back, as FrmBankDepositRT's uqp.
		private Color formBackColor { get => alyy; set => alyy = value; }
		private ArrayList alzk = new ArrayList();
		// .Load (written with the designer's word names) loads the voucher's lines into its BankDetail: dsCommon1's.
		private dsCommon dsCommon => dsCommon1;
	
		/// <summary>The account popup of the entry grid: its grid, view, columns and search box.</summary>
		private class DepositPopup
		{
			public readonly DevExpress.XtraGrid.GridControl ed = new DevExpress.XtraGrid.GridControl();
			public readonly GridView eg = new GridView();
			public readonly GridColumn ee = new GridColumn(), ef = new GridColumn(), eh = new GridColumn();
			public readonly TextBox ek = new TextBox();
			public DepositPopup()
			{
				ed.MainView = eg;
				eg.Columns.AddRange(new[] { ee, ef, eh });
			}
		}

		/// <summary>The purchase/sales order popup: a grid and its view.</summary>
		private class PopupGrid
		{
			public readonly DevExpress.XtraGrid.GridControl grid = new DevExpress.XtraGrid.GridControl();
			public readonly GridView gridView = new GridView();
			public PopupGrid() { grid.MainView = gridView; }
		}
	}

	/// <summary>Separator between a caption and a count in the status bar.</summary>
	internal static class stdClass
	{
		internal const string pszDATASET_SELECTION_DLM = "  :  ";
	}
}
