// Fields of FrmSalesInvoiceCan; short names of members the designer creates return those members,
// the other names are created here.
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

	public partial class FrmSalesInvoiceCan
	{
		// The load reports progress on the splash the constructor shows, and sizes against the
		// size the constructor records.
		private FrmSplash mjs => this.splash;
		private int mmg => this.formWidth;
		private int mmf => this.formHeight;
		// Short names of the designer's members. Data sets: mpc the inventory data, moo the common data.
		private dsInventory mpc { get { return this.dsInventory1; } }
		private dsCommon moo { get { return this.dsCommon1; } }
		private dsAccount mre { get { return this.dsAccount1; } }
		// Views: mlu the document's lines, moy the header row, mrf the looked-up tax row, mus the list page's
		// view, mqp the serial lines, mrp the stock lines, mvd the serial detail, mrt the sales lines of a delivery.
		private DataView mlu { get { return this.dvMaster; } }
		private DataView moy { get { return this.dataView1; } }
		private DataView mrf { get { return this.dvTax; } }
		private DataView mus { get { return this.dvTaxList; } }
		private DataView mqp { get { return this.dvInventorySerial; } }
		private DataView mrp { get { return this.dvAccCate; } }
		private DataView mvd { get { return this.dvInventS; } }
		private DataView mrt { get { return this.dvSalesDetail2; } }
		// mox: the items (cost method, average cost, unit); moz: the customers (abbreviation).
		private DataView mox { get { return this.dvStockLog; } }
		private DataView moz { get { return this.dvBuyer; } }
		// Grids and their views: mrv takes mlu (dvMaster) back after the save; mtf/mtg the stock lines
		// (mrp, dvAccCate, gcInventoryCS), mtp/mtq the serial lines (mqp, dvInventorySerial, gcGridHes),
		// muv the serial detail (mvd, dvInventS, gcListVoucher), muh the list whose rows carry the
		// document number (gcTaxList); mso is the other view SetValue sets the font of (gvGridCOA).
		private GridControl mrv { get { return this.gcGridItemDesc; } }
		private GridView mrw { get { return this.gvGridItemDesc; } }
		private GridView mso { get { return this.gvGridCOA; } }
		private GridControl mtf { get { return this.gcInventoryCS; } }
		private GridView mtg { get { return this.gvInventoryCS; } }
		private GridControl mtp { get { return this.gcGridHes; } }
		private GridView mtq { get { return this.gvGridHes; } }
		private GridControl muv { get { return this.gcListVoucher; } }
		private GridView muh { get { return this.gvTaxList; } }
		// The columns and lookups of each grid.
		private GridColumn mrx { get { return this.IisNo11; } }
		private GridColumn mry { get { return this.IdescCol; } }
		private GridColumn mrz { get { return this.IDescQtyColumn; } }
		private GridColumn msa { get { return this.IDescUomColumn; } }
		private GridColumn msb { get { return this.IDescUintPriceColumn; } }
		private GridColumn msc { get { return this.IDescAmtColumn; } }
		private GridColumn msd { get { return this.IInvRemarkCol; } }
		private GridColumn mse { get { return this.IDescRefNoColumn; } }
		private GridColumn msf { get { return this.IdescDetailColumn; } }
		private GridColumn msh { get { return this.IDescNoteNoColumn; } }
		private RepositoryItemLookUpEdit msi { get { return this.riLkUpNoteId; } }
		private GridColumn msj { get { return this.IDescNoteIdColumn; } }
		private GridColumn msk { get { return this.IDescAccNoColumn; } }
		private GridColumn msl { get { return this.IDescRemarkColumn; } }
		private GridColumn msp { get { return this.AcdnColumn; } }
		private GridColumn msq { get { return this.AViaRefNo; } }
		private GridColumn msr { get { return this.AValueColumn; } }
		private GridColumn mss { get { return this.AAcColumn; } }
		private GridColumn mst { get { return this.AAcdnIdColumn; } }
		private RepositoryItemLookUpEdit msu { get { return this.riLkTax; } }
		private GridColumn msv { get { return this.AAcdnIdColumn1; } }
		private GridColumn msw { get { return this.AAcNoIdColumn; } }
		private GridColumn msx { get { return this.AAmtEditColumn; } }
		private GridColumn msy { get { return this.AAcCurrColumn; } }
		private GridColumn msz { get { return this.ARemarkColumn; } }
		private GridColumn mta { get { return this.ACode1Column; } }
		private RepositoryItemLookUpEdit mtb { get { return this.riLkCode1; } }
		private GridColumn mtc { get { return this.ACode2Column; } }
		private RepositoryItemLookUpEdit mtd { get { return this.riLkCode2; } }
		private GridColumn mth { get { return this.ICsCode1Column; } }
		private RepositoryItemLookUpEdit mti { get { return this.riLkCs1; } }
		private GridColumn mtj { get { return this.ICsCode2Column; } }
		private RepositoryItemLookUpEdit mtk { get { return this.riLkCs2; } }
		private GridColumn mtl { get { return this.ICsStockColumn; } }
		private RepositoryItemLookUpEdit mtm { get { return this.riLkCsStock; } }
		private GridColumn mtn { get { return this.ICsQtyColumn; } }
		private GridColumn mtr { get { return this.SUSeSeriaNoEdit; } }
		private GridColumn mtt { get { return this.StSeBatNoColumn; } }
		private RepositoryItemLookUpEdit mtu { get { return this.riLkSerialInvId; } }
		private GridColumn mtv { get { return this.SeSeInvIdColumn; } }
		private GridColumn mui { get { return this.tlColumn1; } }
		private GridColumn muj { get { return this.tlColumn2; } }
		private GridColumn muk { get { return this.tlColumn3; } }
		private GridColumn mul { get { return this.tlColumn4; } }
		private GridColumn mum { get { return this.tlColumn5; } }
		private GridColumn mun { get { return this.tlColumn6; } }
		private GridColumn muo { get { return this.tlColumn7; } }
		private GridColumn mup { get { return this.tlColumn8; } }
		private GridColumn muq { get { return this.tlColumn9; } }
		private GridColumn mur { get { return this.tlColumn10; } }
		// The list page: its split container (sized from mue's bottom), its from and to dates (SetValue
		// puts the from date three months back) and their labels.
		private SplitContainerControl mua { get { return this.scTaxList; } }
		private DateTimePicker mud { get { return this.dtpFromDate; } }
		private DateTimePicker mub { get { return this.dtpToDate; } }
		private Label mue { get { return this.lbFromDate; } }
		private Label muc { get { return this.lbToDate; } }
		// The form's help provider, the tab control's pages (mtz is removed in the deposit layout), and the
		// panels of the first page: moi the main one, mrq the stock lines', mut the serial detail's, mqw the serial lines'.
		private HelpProvider moe { get { return this.hlpTxnCanvas; } }
		private TabPage mog { get { return this.tpListHeader; } }
		private TabPage moh { get { return this.tabHDetail; } }
		private TabPage mtz { get { return this.tpPayMethod; } }
		private AccPanel moi { get { return this.apTextBoxes1; } }
		private AccPanel mrq { get { return this.apInventoryCS; } }
		private AccPanel mut { get { return this.apButtonPanel1; } }
		private AccPanel mqw { get { return this.apTextBoxes2; } }
		// The address group box.
		private GroupBox mpe { get { return this.gbAddress; } }
		// The two header dates: mrj the transaction date (the accounting period), mrk the document's date.
		private DateTimePicker mrj { get { return this.dtpTxDate; } }
		private DateTimePicker mrk { get { return this.dtpDueDate; } }
		// The document number box, which the number lookup reads and the save takes the number from.
		private TextBox mon { get { return this.cbTbTax2; } }
		// The summary group's two amount boxes, formatted when the second page is chosen.
		private TextBox mpv { get { return this.tbSummary1; } }
		private TextBox mpw { get { return this.tbSummary2; } }
		// The totals row: four caption labels over four value labels (surcharge, discount, tax and grand total).
		private Label mop { get { return this.lbTxnNo; } }
		private Label moq { get { return this.lbDueDate; } }
		private Label mor { get { return this.lbOutlet; } }
		private Label mos { get { return this.lbTxDate; } }
		private Label mot { get { return this.lbBillNoCC; } }
		private Label mou { get { return this.lbTermCD; } }
		private Label mov { get { return this.lbAreaCD; } }
		private Label mow { get { return this.lbAddrTo; } }
		// The amount box and its caption that end the totals row (hidden in the deposit layout).
		private TextBox mrh { get { return this.tbTxRefNo; } }
		private Label mrl { get { return this.lbSalesRepCD; } }
		// The first panel's rows of caption and box: moj the document number's caption (the list's
		// number word, beside mon), mok and mrn the customer's (mok takes the list's customer code
		// word; mrn is the account the lookup filters by and shows the buyer), mol the date's (the
		// list's date word, beside mrj).
		private Label moj { get { return this.lbTxRefNo; } }
		private Label mok { get { return this.lbOutletCode; } }
		private TextBox mrn { get { return this.tbOutletCode; } }
		private Label mol { get { return this.lbCREDITAMOUNTTAXFOREIGN11; } }
		// The box bound to the looked-up tax row (mrf, dvTax) whose binding the deposit layout clears
		// to show the customer's abbreviation instead (LoadInvoiceByIndex): tbRateChg, the one such box there.
		private TextBox mrg { get { return this.tbRateChg; } }
		// mrd puts one surcharge on the whole invoice in place of the lines' surcharges.
		private CheckBox mrd { get { return this.cbCombinePO; } }
		// The panels' Refresh buttons, which LoadLabel gives one caption: mqx on the serial lines' panel, mrr on
		// the stock lines' panel; mrc, the button with no caption but a tool tip, is the small button beside the
		// number box.
		private Button mqx { get { return this.btNextSerial; } }
		private Button mrr { get { return this.btRefreshAc; } }
		private Button mrc { get { return this.cbDueDays; } }
		// The third check box (hidden in the deposit layout).
		private CheckBox mro { get { return this.chkIsTaxTran; } }
		// The header page's boxes, which FormatAmountBoxes formats.
		private TextBox mpf => this.tbHeader1;
		private TextBox mpi => this.tbHeader4;
		private TextBox mpk => this.tbHeader6;
		private TextBox mpl => this.tbHeader7;
		// The address combo and the header and summary combos that get their lists at load.
		private ComboBox mrb => this.cbAddress;
		private ComboBox mpm => this.cbHeader1;
		private ComboBox mpx => this.cbSummary1;
		private ComboBox mpy => this.cbSummary2;
		// The other header combos.
		private ComboBox mpn => this.cbHeader2;
		private ComboBox mqq => this.cbHeader3;
		private ComboBox mqt => this.cbHeader4;
		private ComboBox mty => this.cbHeader5;
		// The box the document's load writes the title and number into and ResetForm clears.
		private TextBox mqz => this.cbTbTax1;
		// The header labels LoadLabel captions.
		private Label mqa => this.lbHeader1;
		private Label mqb => this.lbHeader2;
		private Label mqc => this.lbHeader3;
		private Label mqd => this.lbHeader4;
		private Label mqe => this.lbHeader5;
		private Label mqf => this.lbHeader6;
		private Label mqg => this.lbHeader7;
		private Label mqh => this.lbHeader8;
		private Label mqi => this.lbHeader9;
		private Label mqj => this.lbHeader10;
		private Label mqk => this.lbSummary1;
		private Label mql => this.lbSummary2;
		private Label mqm => this.lbSummary3;
		private Label mqn => this.lbSummary4;
		private Label mqo => this.lbRemark;
		private Label mqr => this.lbHeader11;
		private Label mra => this.lbAddress;
		private Label mtx => this.lbHeader12;
		private XtraTabPage msm => this.xtraTabPage2;
		private ArrayList mob = new ArrayList();
		private ArrayList mnm = new ArrayList();
		private GeneralPurpose mlx = new GeneralPurpose();
		private ArrayList mnn;
		private ArrayList mno = new ArrayList();
		private ArrayList mnr = new ArrayList();
		private ArrayList mng = new ArrayList();
		private ArrayList mns = new ArrayList();
		private ArrayList mnt = new ArrayList();
		private ArrayList mnv = new ArrayList();
		private ArrayList mnx = new ArrayList();
		private ArrayList mny = new ArrayList();
		private ArrayList mnz = new ArrayList();
		private ArrayList moa = new ArrayList();
		private ArrayList mnp = new ArrayList();
		private ArrayList moc = new ArrayList();
		private ArrayList mod = new ArrayList();
		private ArrayList mnf;
		private ArrayList mnh;
		private ArrayList mni;
		private ArrayList mnj;
		private ArrayList mnk;
		private ArrayList mnl;
		private DbCommand mjt = new System.Data.Odbc.OdbcCommand();
		private DbDataReader mlq;
		private ArrayList mnq = new ArrayList();
		private string mmv;
		private string mmw;
		private string mmx;
		private string mmy;
		private string mmz;
		private string mnc;
		private string mnb;
		private string mna;
		private RefreshToolbarText mls;
		private DataTable mlw = new DataTable();
		private System.Drawing.Color mlt = new System.Drawing.Color();
		private TextBox mrm = new TextBox();
		private Label mom = new Label();
		private TextBox mri = new TextBox();
		private ToolTip mlr = new ToolTip();
		private int mmh;
		// mof is the designer's tcDetail (the list, detail and payment pages that SetValue and tabControl1_SelectedIndexChanged read).
		private TabControl mof { get { return tcDetail; } }
		private DbCommand mju = new System.Data.Odbc.OdbcCommand();
		private bool mlz;
		private bool mly;
		private bool mmc;
		private DialogResult mne;
		private bool mmb;
		private string mnd;
		private bool mma;
		private int mmi;
		private double mml;
		private double mmk;
		private int mms;
		private string mmu;
		private int mmq;
		private DbCommand mkf = new System.Data.Odbc.OdbcCommand();
		private DbCommand mkh = new System.Data.Odbc.OdbcCommand();
		private DbCommand mke = new System.Data.Odbc.OdbcCommand();
		private DbCommand mkl = new System.Data.Odbc.OdbcCommand();
		private DbCommand mko = new System.Data.Odbc.OdbcCommand();
		private DbCommand mkn = new System.Data.Odbc.OdbcCommand();
		private bool mmt;
		private double mmr;
		private int mmj;
		private DataRowView mlv;
		private bool mmd;
		private double mmm;
		private double mmn;
		private double mmo;
		private double mmp;
		// The commands the steps fill parameters for. mke, mkf, mkh, mkl, mkn and mko are commands of their own.
		private DbCommand mjx { get { return this.odbcCommand3; } }
		private DbCommand mjy { get { return this.odbcCommand4; } }
		private DbCommand mjz { get { return this.odbcCommand5; } }
		private DbCommand mkc { get { return this.odbcCommand8; } }
		private DbCommand mkd { get { return this.odbcCommand9; } }
		private DbCommand mkt { get { return this.odbcCommand24; } }
		private DbCommand mku { get { return this.odbcCommand25; } }
		private DbCommand mkv { get { return this.odbcCommand26; } }
		private DbCommand mkw { get { return this.odbcCommand27; } }
		private DbCommand mkz { get { return this.odbcCommand30; } }
		private DbCommand mla { get { return this.odbcCommand31; } }
		private DbCommand mlb { get { return this.odbcCommand32; } }
		private DbCommand mlc { get { return this.odbcCommand33; } }
		private DbCommand mld { get { return this.odbcCommand34; } }
		private DbCommand mlg { get { return this.odbcCommand37; } }
		private DbCommand mli { get { return this.odbcCommand39; } }
		private DbCommand mlj { get { return this.odbcCommand40; } }
		private DbCommand mll { get { return this.odbcCommand42; } }
		private DbCommand mlm { get { return this.odbcCommand43; } }
		private DbCommand mln { get { return this.odbcCommand44; } }
		private DbCommand mlo { get { return this.odbcCommand45; } }
		// Commands of the save's steps: header flag and stamp (mkx), line stamp (mky), ledger loaders (mle, mlf)
		// and the new transaction row (mlk).
		private DbCommand mkx { get { return this.odbcCommand28; } }
		private DbCommand mky { get { return this.odbcCommand29; } }
		private DbCommand mle { get { return this.odbcCommand35; } }
		private DbCommand mlf { get { return this.odbcCommand36; } }
		private DbCommand mlk { get { return this.odbcCommand41; } }
		private System.Windows.Forms.HelpProvider hlpTxnCanvas;
		private DevExpress.XtraGrid.Columns.GridColumn StSeBatNoColumn;
		private DevExpress.XtraGrid.Columns.GridColumn AAcNoIdColumn;
		private DevExpress.XtraGrid.Columns.GridColumn AAmtEditColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkSerialInvId;
		private DevExpress.XtraGrid.Columns.GridColumn AAcCurrColumn;
		private DevExpress.XtraGrid.Columns.GridColumn SeSeInvIdColumn;
		private DevExpress.XtraGrid.Columns.GridColumn ARemarkColumn;
		private System.Windows.Forms.Button btNextSerial;
		private DevExpress.XtraGrid.Columns.GridColumn ACode1Column;
		private LorveNia.AccPanel apButtonPanel1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkCode1;
		private System.Windows.Forms.Button btRefreshHes;
		private DevExpress.XtraGrid.GridControl gcListVoucher;
		private DevExpress.XtraGrid.Columns.GridColumn ACode2Column;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkCode2;
		private System.Data.DataView dvInventS;
		private DevExpress.XtraGrid.Views.Grid.GridView gvListVoucher;
		private LorveNia.AccPanel apInventoryCS;
		private DevExpress.XtraGrid.GridControl gcInventoryCS;
		private System.Windows.Forms.Button btRefreshAc;
		private DevExpress.XtraGrid.Columns.GridColumn SQSerialCodeColumn;
		private System.Data.DataView dvAccCate;
		private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryCS;
		private System.Windows.Forms.TabControl tcDetail;
		private DevExpress.XtraGrid.Columns.GridColumn SQStockColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkCs1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkCs2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkCsStock;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riCsQty;
		private DevExpress.XtraGrid.Columns.GridColumn SQQtyColumn;
		private DevExpress.XtraGrid.Columns.GridColumn ICsCode1Column;
		private DevExpress.XtraGrid.Columns.GridColumn ICsCode2Column;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSQQty;
		private DevExpress.XtraGrid.Columns.GridColumn ICsStockColumn;
		private DevExpress.XtraGrid.Columns.GridColumn ICsQtyColumn;
		private DevExpress.XtraGrid.Columns.GridColumn SQBalQtyColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riSQBalQty;
		private System.Windows.Forms.TabPage tabHDetail;
		private System.Windows.Forms.Label lbRemark;
		private System.Windows.Forms.TextBox tbRemark;
		private System.Windows.Forms.Label lbSummary4;
		private System.Windows.Forms.TabPage tpListHeader;
		private System.Windows.Forms.Label lbSummary3;
		private System.Windows.Forms.Label lbSummary2;
		private System.Windows.Forms.Label lbSummary1;
		private LorveNia.AccPanel apTextBoxes2;
		private DevExpress.XtraGrid.GridControl gcGridHes;
		private System.Windows.Forms.ComboBox cbSummary2;
		private System.Data.DataView dvInventorySerial;
		private DevExpress.XtraGrid.Views.Grid.GridView gvGridHes;
		private System.Windows.Forms.ComboBox cbSummary1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riEditQtyCol;
		private System.Windows.Forms.TextBox tbSummary2;
		private DevExpress.XtraGrid.Columns.GridColumn SUSeSeriaNoEdit;
		private System.Windows.Forms.TextBox tbSummary1;
		private System.Windows.Forms.GroupBox gbAddress;
		private System.Windows.Forms.Label lbAddress;
		private System.Windows.Forms.ComboBox cbAddress;
		private LorveNia.AccPanel apTextBoxes1;
		private System.Windows.Forms.TextBox tbAddress7;
		private System.Windows.Forms.TextBox tbAddress6;
		private System.Windows.Forms.TextBox tbAddress5;
		private System.Windows.Forms.TextBox tbAddress4;
		private System.Windows.Forms.TextBox tbAddress3;
		private System.Windows.Forms.TextBox tbAddress2;
		private System.Windows.Forms.TextBox tbAddress1;
		private System.Windows.Forms.Label lbHeader12;
		private System.Windows.Forms.ComboBox cbHeader5;
		private System.Windows.Forms.Panel PanelTxRefNo;
		private System.Windows.Forms.TextBox tbHeader8;
		private System.Windows.Forms.Label lbHeader11;
		private System.Windows.Forms.ComboBox cbHeader4;
		private System.Windows.Forms.Label lbHeader10;
		private System.Windows.Forms.Label lbHeader9;
		private System.Windows.Forms.Label lbHeader8;
		private System.Windows.Forms.Label lbHeader7;
		private System.Windows.Forms.Label lbHeader6;
		private System.Windows.Forms.Label lbHeader5;
		private System.Windows.Forms.Label lbHeader4;
		private System.Windows.Forms.TextBox cbTbTax2;
		private System.Windows.Forms.Label lbHeader3;
		private System.Windows.Forms.Label lbHeader2;
		private System.Windows.Forms.Label lbHeader1;
		private System.Windows.Forms.ComboBox cbHeader3;
		private System.Windows.Forms.ComboBox cbHeader2;
		private System.Windows.Forms.ComboBox cbHeader1;
		private System.Windows.Forms.TextBox tbHeader7;
		private System.Windows.Forms.TextBox tbHeader6;
		private System.Windows.Forms.TextBox tbHeader5;
		private System.Windows.Forms.TextBox tbHeader4;
		private System.Windows.Forms.TextBox cbTbTax1;
		private System.Windows.Forms.TextBox tbHeader3;
		private System.Windows.Forms.TextBox tbHeader2;
		private System.Windows.Forms.TextBox tbHeader1;
		private System.Data.DataView dvBuyer;
		private System.Windows.Forms.TabPage tpPayMethod;
		private DevExpress.XtraEditors.SplitContainerControl scTaxList;
		private System.Windows.Forms.DateTimePicker dtpToDate;
		private System.Windows.Forms.Label lbToDate;
		private System.Windows.Forms.DateTimePicker dtpFromDate;
		private System.Windows.Forms.Label lbTxRefNo;
		private System.Windows.Forms.Label lbFromDate;
		private System.Windows.Forms.Button btTaxSearch;
		private DevExpress.XtraGrid.GridControl gcTaxList;
		private System.Data.DataView dvTaxList;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTaxList;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn5;
		private System.Windows.Forms.CheckBox cbCombinePO;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn tlColumn10;
		private System.Data.DataView dvStockLog;
		private System.Data.DataView dvAging;
		private System.Data.DataView dvTxnHdrSO;
		private System.Data.DataView dvMiscOut;
		private System.Data.DataView dvTerm;
		private System.Windows.Forms.Label lbOutletCode;
		private System.Data.DataView dtOutlet;
		private System.Data.DataView dvPurchaseLog;
		private System.Data.DataView dvGLTran;
		private System.Data.DataView dvSalesDetail2;
		private System.Data.DataView dvMaster;
		private System.Windows.Forms.TextBox tbOutletCode;
		private System.Data.DataView dvTax;
		private DevExpress.XtraTab.XtraTabControl tcHdrDtl;
		private DevExpress.XtraGrid.GridControl gcGridItemDesc;
		private DevExpress.XtraGrid.Views.Grid.GridView gvGridItemDesc;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTxtAmt;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkUpNoteId;
		private System.Windows.Forms.Label lbCREDITAMOUNTTAXFOREIGN11;
		private DevExpress.XtraGrid.GridControl gcGridCOA;
		private DevExpress.XtraGrid.Views.Grid.GridView gvGridCOA;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLkTax;
		private System.Windows.Forms.Label lbCreditTerm;
		private System.Windows.Forms.Label lbRateChg;
		private System.Windows.Forms.Label lbTaxDescription;
		private System.Windows.Forms.DateTimePicker dtpTxDate;
		private System.Windows.Forms.TextBox tbRateChg;
		private System.Windows.Forms.DateTimePicker dtpDueDate;
		private System.Windows.Forms.Label lbAddrTo;
		private System.Windows.Forms.CheckBox chkIsTaxTran;
		private System.Windows.Forms.Label lbTermCD;
		private System.Windows.Forms.Label lbSalesRepCD;
		private System.Windows.Forms.Label lbBillNoCC;
		private System.Windows.Forms.Label lbAreaCD;
		private System.Windows.Forms.Label lbTxDate;
		private System.Windows.Forms.Label lbDueDate;
		private System.Windows.Forms.Label lbTxnNo;
		private System.Windows.Forms.Label lbOutlet;
		private System.Windows.Forms.TextBox tbTxRefNo;
		private System.Windows.Forms.Button cbDueDays;
		private DevExpress.XtraGrid.Columns.GridColumn IisNo11;
		private DevExpress.XtraGrid.Columns.GridColumn IdescCol;
		private DevExpress.XtraGrid.Columns.GridColumn IDescQtyColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IDescUomColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IDescUintPriceColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IDescAmtColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IInvRemarkCol;
		private DevExpress.XtraGrid.Columns.GridColumn IDescRefNoColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IdescDetailColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IDescNoteNoColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IDescNoteIdColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IDescAccNoColumn;
		private DevExpress.XtraGrid.Columns.GridColumn IDescRemarkColumn;
		private DevExpress.XtraGrid.Columns.GridColumn AcdnColumn;
		private DevExpress.XtraGrid.Columns.GridColumn AViaRefNo;
		private DevExpress.XtraGrid.Columns.GridColumn AValueColumn;
		private DevExpress.XtraGrid.Columns.GridColumn AAcColumn;
		private DevExpress.XtraGrid.Columns.GridColumn AAcdnIdColumn;
		private DevExpress.XtraGrid.Columns.GridColumn AAcdnIdColumn1;
		// SetUpCommand's form type is the screen's mmh (FrmMain.piFormNo, set in SetValue): type 3 looks a
		// number up by one index (LoadInvoiceByIndex, odbcCommand24's one parameter), types 1 and 2 by two (LoadInvoiceByTaxNo).
		private int iFormType { get { return this.mmh; } }
	}
}
