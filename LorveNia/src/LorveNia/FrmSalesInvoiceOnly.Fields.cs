// Fields of FrmSalesInvoiceOnly; names the designer does not create are created here.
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

	public partial class FrmSalesInvoiceOnly
	{
		private OdbcCommand SQLUpdateBankDetail = new OdbcCommand();
		private bool mlineValidate;
		private bool mToolBarClicked;
		private OdbcCommand SQLCommand1 = new OdbcCommand();
		private bool mPrintPreview;
		// The error marks the save sets and the toolbar step clears.
		private ErrorProvider error = new ErrorProvider();
		// The record box the toolbar step fills with captionData and selects.
		private DevExpress.XtraEditors.ButtonEdit labelControl1 => this.aqwh;
		// What the toolbar step writes into the record box.
		private string captionData { get => this.strSalesSOInvoice_id; set => this.strSalesSOInvoice_id = value; }
		private OdbcCommand SQLCommand2 = new OdbcCommand();
		private OdbcCommand SQLCommand3 = new OdbcCommand();
		private OdbcCommand SQLCommand4 = new OdbcCommand();
		private bool mAdding { get => this.pbEditLock; set => this.pbEditLock = value; }
		private OdbcCommand SQLInsertDetail = new OdbcCommand();
		private DialogResult result;
		private OdbcCommand SQLUpdate = new OdbcCommand();
		private OdbcCommand SQLInsertSub = new OdbcCommand();
		private OdbcCommand SQLInsertBankDetail = new OdbcCommand();
		private OdbcCommand SQLInsert = new OdbcCommand();
		private string TableReportStyle;
		private OdbcCommand SQLSelect = new OdbcCommand();
		private OdbcCommand SQLSelect2 = new OdbcCommand();
		private OdbcCommand SQLInsertPayment = new OdbcCommand();
		private OdbcCommand SQLUpdateAccBalance = new OdbcCommand();
		// The edit flags: mEditing is set while a record is changed, bSaveRecord while it is added.
		private bool mEditing { get => this.aqmb; set => this.aqmb = value; }
		private bool bSaveRecord { get => this.aqlu; set => this.aqlu = value; }
		private int mPosition;
		private bool mUpdateComplete;
		// The document number the save checks, saves as the last number and marks.
		private TextBox edtDocumentNo => this.aqpj;
		private ComboBox cmbReferenceNo = new ComboBox();
		private ComboBox ncbGLAccount = new ComboBox();
		// The date whose account period the save checks.
		private DateTimePicker dtpAccountDate => this.asTerms;
		private double recCreditAmt;
		private TextBox lblClearingNo = new TextBox();
		private double totalAmount;
		private double creditAmount;
		// The date the save takes the due date from (plus the terms).
		private DateTimePicker dtpPostingDate => this.aqrw;
		private DateTimePicker dtpDocumentDate = new DateTimePicker();
		private string DocumentNo;
		private double amount;
		private double recIndex;
		private TextBox lblApplyAmt = new TextBox();
		private Label lblPaymentAmt = new Label();
		private TextBox txtDescription = new TextBox();
		private bool mPrinting;
		private bool mPrinted;
		// The due date the header save writes (DueDate).
		private DateTimePicker dtpCreditdate => this.ETDtPay;
		private TextBox txtRemark = new TextBox();
		private bool pbAddNew { get => this.aqlu; set => this.aqlu = value; }
		private bool pbChanged { get => this.aqmb; set => this.aqmb = value; }
		private bool pbEditLock;
		private bool pbKeyTouched;
		private bool pbDetailTouched;
		private bool pbOptionTouched;
		private DialogResult pDialogResult;
		private bool pbShowOnMove;
		private DataRowView csCurrRecord;
		private double pdBalance;
		private double dContractCurrencyRate;
		private string strSalesSOInvoice_id;
		private DateTimePicker arSealDate = new DateTimePicker();
		private DateTimePicker asIssueDate => this.aqrw;
		// The terms date, set by the invoice date's change and by ShowDetail.
		private DateTimePicker asTerms => this.aqsz;
		private OdbcCommand cmdSalesDetail = new OdbcCommand();
		private OdbcCommand cSalesInv = new OdbcCommand();
		// The lines' codes joined by a separator, which the search splits to filter the lines.
		private TextBox asStxContractCurrency => this.aqsv;
		private TextBox asSIV = new TextBox();
		// The customer's first address line (a hidden box).
		private TextBox lblAddress => this.TxDocNoLink;
		private string lsCountry;
		private bool pbRec;
		// The address source, set back to its first entry after a new record takes the customer's address.
		private ComboBox cboAddress => this.CbAddrType;
		private bool pbRateTyped;
		private Panel pnlMap = new Panel();
		private System.Drawing.Color aqlm = new System.Drawing.Color();
		private double aqmq;
		private double aqmm;
		private double aqmr;
		private CheckBox aqps = new CheckBox();
		private double aqmj;
		private double aqml;
		private TextBox aqtg = new TextBox();
		private int aqmp;
		private double aqmo;
		private double aqms;
		private double aqmn;
		private GeneralPurpose aqlp = new GeneralPurpose();
		private string aqws;
		private DevExpress.XtraReports.UI.XtraReport aqkr;
		private CheckBox aqvv = new CheckBox();
		private bool aqmf;
		private bool aqlu;
		private ArrayList aqny = new ArrayList();
		private ArrayList aqod = new ArrayList();
		private ArrayList aqoh = new ArrayList();
		private OdbcCommand aqlh = new OdbcCommand();
		private TextBox aqsv = new TextBox();
		private ArrayList aqns = new ArrayList();
		private bool aqlw;
		private ArrayList aqoa = new ArrayList();
		private ArrayList aqoj = new ArrayList();
		// The user's touch of the header, set by a date's list and read by the date's and the customer
		// combo's change steps.
		private bool aqmc { get => this.pbKeyTouched; set => this.pbKeyTouched = value; }
		private bool aqmb;
		private bool aqmd;
		// The six amount boxes FormatAmounts formats after the address copy.
		private TextBox aqpu => this.ETCreditLimit;
		private TextBox aqpx => this.ETDiscount;
		private TextBox aqpz => this.ETOthCharge;
		private TextBox aqqa => this.ETTotalCost;
		private TextBox aqqk => this.TxShpAmt;
		private TextBox aqql => this.TxShpCost;
		private DataRowView aqlo;
		// The mixed payment (comboBox12's kind 6): one row of amount, text and list a payment kind; the save
		// writes each amount in the column of its kind, and CheckCustomerReceipt adds the five up.
		private TextBox aqsm => this.TxPayCash;
		private TextBox aqsl => this.TxPayAmt1;
		private TextBox aqsk => this.TxPayAmt2;
		private TextBox aqsj => this.TxPayAmt3;
		private TextBox aqst => this.TxPayAmt4;
		private bool aqly;
		// The address source: the Load gives aqrk the five sources and .Display's ButtonEditClick copies the address
		// from the chosen one; the designer's CbAddrType (on the address group, no list of its own) runs
		// ButtonEditClick on a change.
		private ComboBox aqrk => this.CbAddrType;
		private DbDataReader aqli;
		private bool aqlz;
		// The fields of the payment kind (comboBox12): .Display's DisplayPaymentAmount enables a list (aqro, given
		// Description/No lists per kind), a text (aqrp) and a date (aqrq), and the Load's HideUnusedControls
		// hides the list and moves the text to its place and the date to the text's. The designer's row of
		// comboBox12 (y 129) holds, left to right, CbTerm (a Description/No list, 296), TxCrTerm (433) and
		// ETDtRec (551), and no other list, text or date.
		private TextBox aqrp => this.TxCrTerm;
		private DateTimePicker aqrq => this.ETDtRec;
		private ComboBox aqro => this.CbTerm;
		private ArrayList aqon = new ArrayList();
		private string aqnh;
		private ArrayList aqoq = new ArrayList();
		private string aqng;
		private ArrayList aqor = new ArrayList();
		private string aqnk;
		private ArrayList aqou = new ArrayList();
		private ArrayList aqoo = new ArrayList();
		private OdbcCommand aqla = new OdbcCommand();
		private ComboBox aqrm = new ComboBox();
		private string aqmw;
		private string aqnm;
		private bool aqlx;
		private ComboBox aqso => this.CbPayBank1;
		private ComboBox aqsn => this.CbPayBank2;
		private ComboBox aqss => this.CbPayAcc4;
		private TextBox aqsf => this.TxPayRef3;
		private TextBox aqsh => this.TxPayRef1;
		private TextBox aqsg => this.TxPayRef2;
		private DateTimePicker aqsi => this.ETDtPayCheque;
		private OdbcCommand aqlb = new OdbcCommand();
		private TextBox aqrv = new TextBox();
		private bool aqwt;
		private int aqmh;
		private int aqmg;
		private ComboBox aqpd = new ComboBox();
		private ComboBox aqqb = new ComboBox();
		private ComboBox aqqc = new ComboBox();
		private ComboBox aqvu = new ComboBox();
		// The salesmen: the Load gives aqrj the employees (code and name, aqoa from aqvz); the designer's
		// CbSalesEmp (Description/No, bound to SalesEmp).
		private ComboBox aqrj => this.CbSalesEmp;
		private ComboBox aqqm = new ComboBox();
		private ComboBox aqqn = new ComboBox();
		private string aqnn;
		private ArrayList aqnp = new ArrayList();
		private ArrayList aqnr = new ArrayList();
		private ArrayList aqnq = new ArrayList();
		private Popup aqlr;
		private BankPopupGrid aqlq = new BankPopupGrid();
		private string aqmt;
		private ListPopupGrid aqls = new ListPopupGrid();
		private Popup aqlt;
		private GridHitInfo aqwu;
		private DateTimePicker aqsz = new DateTimePicker();
		private ArrayList aqok = new ArrayList();
		private ArrayList aqol = new ArrayList();
		private ArrayList aqom = new ArrayList();
		private ArrayList aqot = new ArrayList();
		private ArrayList aqob = new ArrayList();
		private ArrayList aqos = new ArrayList();
		private ArrayList aqop = new ArrayList();
		private ArrayList aqov = new ArrayList();
		private ArrayList aqnv = new ArrayList();
		private ArrayList aqnz = new ArrayList();
		private ArrayList aqow = new ArrayList();
		private ArrayList aqox = new ArrayList();
		private DateTimePicker aqrx = new DateTimePicker();
		private DateTimePicker aqwl = new DateTimePicker();
		private TextBox aqkq = new TextBox();
		private System.Data.Common.DbCommand aqkt;
		private ArrayList aqoc = new ArrayList();
		private string aqnl;
		private string aqmu;
		private string aqmv;
		private string aqmx;
		private string aqnb;
		private string aqnd;
		private RefreshToolbarText aqlk;
		private System.Drawing.Color aqll = new System.Drawing.Color();
		// Hidden by HideUnusedControls together with the kind's list aqro (whose place the text then takes): the
		// one other control of that designer row, Bt_term (262, 129), between comboBox12 and CbTerm.
		private Button aqry => this.Bt_term;
		private TextBox aqtb = new TextBox();
		private TextBox aqpe = new TextBox();
		private TextBox aqpf = new TextBox();
		private TextBox aqpg = new TextBox();
		private TextBox aqph = new TextBox();
		private TextBox aqrn = new TextBox();
		private TextBox aqpi = new TextBox();
		private TextBox aqqp = new TextBox();
		private TextBox aqqq = new TextBox();
		private TextBox aqqr = new TextBox();
		private TextBox aqqs = new TextBox();
		private TextBox aqqt = new TextBox();
		private TextBox aqqu = new TextBox();
		private TextBox aqqv = new TextBox();
		private TextBox aqqw = new TextBox();
		private TextBox aqqx = new TextBox();
		private TextBox aqqy = new TextBox();
		private TextBox aqqz = new TextBox();
		private TextBox aqra = new TextBox();
		private TextBox aqrb = new TextBox();
		private TextBox aqrc = new TextBox();
		private TextBox aqrd = new TextBox();
		private TextBox aqrh = new TextBox();
		private TextBox aqrl = new TextBox();
		private TextBox aqrr = new TextBox();
		private TextBox aqsw = new TextBox();
		private Label aqsq => this.LbPayCash;
		private Label aqsp => this.LbPayOther;
		private TextBox aqse = new TextBox();
		private TextBox aqsd = new TextBox();
		private Label aqsr => this.LbPayDeposit;
		private TextBox aqvy = new TextBox();
		private TextBox aqta = new TextBox();
		private TextBox aqvt = new TextBox();
		private TextBox aqwk = new TextBox();
		private TextBox aqwm = new TextBox();
		private TextBox aqsa = new TextBox();
		private TextBox aqpa = new TextBox();
		private TextBox aqpb = new TextBox();
		private TextBox aqsb = new TextBox();
		private ToolTip aqlj = new ToolTip();
		private TextBox aqsx = new TextBox();
		private TextBox aqru = new TextBox();
		private GridColumn aqwi = new GridColumn();
		private DbProviderClass aqks = new DbProviderClass();
		private ArrayList aqwa = new ArrayList();
		private ArrayList aqnt = new ArrayList();
		private ArrayList aqnu = new ArrayList();
		private ArrayList aqnw = new ArrayList();
		private ArrayList aqnx = new ArrayList();
		private ArrayList aqoe = new ArrayList();
		private ArrayList aqof = new ArrayList();
	}
}
