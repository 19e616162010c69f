// Fields of FrmSalesInvoiceOS that its pieces use and no piece declares (its designer piece declares none).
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

	public partial class FrmSalesInvoiceOS
	{
		// The code reaches the designer's datasets under these names as well.
		private dsInventory DsInventory => this.dsInventory1;
		private dsInventory me => this.dsInventory1;
		private dsCommon DsCommon => this.DsCommon1;
		// Lookups the code reads columns of by index get those columns (a list item's Code and Description).
		private static RepositoryItemLookUpEdit WithColumns(RepositoryItemLookUpEdit l, int n) { for (int i = 0; i < n; i++) l.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(i == 0 ? "Code" : i == 1 ? "Description" : "", "")); return l; }
		// The layout's boxes before the report combo ok, matched from ok backwards with FrmSalesInvoiceHis's
		// ResetLayout (gwi, hca, gxp, gws, gwt before its report combo gxl; FrmSalesInvoiceHis.SalesList.cs:205-209) as
		// mp, se, nv, mz, na, at the same places: se (155, 349), nv (155, 287), mz (139, 79), na (139, 110).
		private ComboBox se => this.txtLocation1;
		private ComboBox nv => this.cboTax4;
		private ComboBox mz => this.txtBank1;
		private ComboBox na => this.txtB_InvoiceTypeID1;
		// The report combo of the Invoice Outstanding page (ID/description), which the Load gives the report list
		// as DCNote and FrmSalesOrder give theirs right after SetComboBoxRep.
		private ComboBox ok => this.ComboBox1;
		// The layout's last two boxes (after the report combo ok) are the combos where FrmSalesInvoiceHis's
		// same step (ResetLayout, FrmSalesInvoiceHis.SalesList.cs:211-212) selects its last two: the third group's
		// first (141, 14) and the Details group's at (155, 317).
		private ComboBox nz => this.txtSourceTransNo;
		private ComboBox ns => this.cboBankCharge;
		// The main tab control: the layout hides it, ResizeEnd and the activation show it again (DCNote's zph).
		private TabControl lr => this.TabControl1;
		private double kh;
		private double ki;
		private double kj;
		// The detail lines (SalesDetail) and the invoice header (Sales), as the twin's CalculateTotals reads
		// its detail view and its header view DataView1.
		private DataView jz => this.DataView2;
		private System.Windows.Forms.CheckBox checkBox1;
		private DataView ma => this.DataView1;
		private double kk;
		private double kl;
		// The box that makes CalculateDetail tax the summed net at the header's rate is the header's second check
		// box, right of checkBox1: FrmSalesInvoiceC's same step reads aeq there (FrmSalesInvoiceC.Totals.cs:158),
		// the box right of its checkBox1 in its header panel.
		private CheckBox oa => this.txtTSalesYN;
		// CalculateDetail's four results (tax, discount, header discount and tax, total) are the totals row's
		// values: FrmSalesInvoiceC's same step writes them in that order (tax aid, discount aib, extra aie,
		// total aic; FrmSalesInvoiceC.Totals.cs:206-220) to the boxes of its row at x 208, 18, 113, 303 (the
		// total the wide one), and this row's boxes stand at x 212, 22, 117, 307 (the wide one last).
		private Label ps => this.TotalGrid;
		private Label pr => this.Deposit;
		private Label pq => this.FinalTotal;
		private Label pp => this.TotalReturnGrid;
		private GridView tt = new GridView();
		private string vb;
		private DevExpress.XtraReports.UI.XtraReport jn;
		private GeneralPurpose ka = new GeneralPurpose();
		private bool kd;
		// The six amount boxes CheckAmount formats are the Other page's boxes where FrmSalesInvoiceHis's same
		// step (FormatAmountBoxes, FrmSalesInvoiceHis.PrintRows.cs:713) formats its Additional page's, in its order: the Details
		// group's at y 23, 109, 166, 197 and the Additional Payment group's at y 21, 50 (the same places).
		private TextBox mh => this.txtGross;
		private TextBox mk => this.txtOldInvNo1;
		private TextBox mm => this.TxtTax4Amt;
		private TextBox mn => this.TxtTax3Amt;
		private TextBox mx => this.BankChargeCharges1;
		private TextBox my => this.PaymentTypeAdd;
		// LoadPeriodData's range is the Grid View page's From and To dates (the Load sets them as daStart,
		// daEnd), and its three date-range commands are the three PrepareCommands gives the two date
		// parameters: js, jt, ju in declaration order Command4, Command5, Command6. By use: jt fills the header
		// list SalesR, and Command5's text ends as the Load's Sales header query does (word 28776 after
		// pszSalesAuthority); js fills the lines SalesDetailR; ju is the outstanding query, as the twin's
		// ShowData fills PurchaseR, PurchaseDetailR and the outstanding table from wnf, wne, wng.
		private DateTimePicker oq => this.DateTimePicker4;
		private DateTimePicker op => this.DateTimePicker5;
		private DbCommand jt => this.Command5;
		private DbCommand js => this.Command4;
		// The maximized-layout flag that the Move thread sets and the activation clears (DCNote's zwf).
		private bool vc { get { return this.pbResizePending; } set { this.pbResizePending = value; } }
		private DataTable jv = new DataTable();
		private DbCommand ju => this.Command6;
		private bool kc;
		// The report type, list and its copy that the Load fills (DCNote's zok, zon, zoo; the twin's reportType,
		// cmReport, alCmReport).
		private string km => this.strMemoKey;
		private ArrayList kp => this.ReportNameBack;
		private ArrayList ko => this.ReportName;
		private GridColumn qc = new GridColumn();
		// gvGrid_TopRowIndexChanged (GridView3's TopRowChanged) keeps the second lines page's view on the
		// first's top row, as the twin's OUT_TimerDates_Tick keeps scanView on stockView's, the two views the
		// twin designer places and wires at the same places (FrmPurchaseOrderOS.Designer.cs:761, 911).
		private GridView rc => this.GridView2_1;
		private GridView pz => this.GridView3;
		// The flag the Load clears as its last step, at the place DCNote clears znm.
		private bool ke => this.pbChanged;
		// The designed width and height that ControlsSizeGet scales from (the SizeChanged and Load's ControlsSizeSave).
		private int kg => this.ControlsSizeArray;
		private int kf => this.ControlsFontArray;
		// The layout's first two boxes are the header's two combos, left and right, as FrmSalesInvoiceHis's
		// ResetLayout selects its header's two first (gvi, gvj; FrmSalesInvoiceHis.SalesList.cs:203-204).
		private ComboBox oe => this.txtDeliveryMethod;
		private ComboBox of => this.txtTransactionCurrency;
		// mp is the Details group's combo at (155, 258), as FrmSalesInvoiceHis's gwi; mo, the one slot the
		// sibling's step lacks, is the combo left, at (155, 228), where its unselected cboLocationTo stands.
		private ComboBox mo => this.cboTax2;
		private ComboBox mp => this.cboTax3;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ButtonEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn Quantity;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit CheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn colDeliveryDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit20;
		private DevExpress.XtraGrid.Columns.GridColumn colQuotation;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Decimal2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit13;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit14;
		private DevExpress.XtraGrid.Columns.GridColumn colNetAmount;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit Decimal5;
		private DevExpress.XtraGrid.Columns.GridColumn colNetNoTax;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit Decimal6;
		private DevExpress.XtraGrid.Columns.GridColumn colProductDetail;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit Decimal21;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailDeliverDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit UnitPriceMask;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnRemark;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryItemMemoEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit DateEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailModifiedDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit Decimal10;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ButtonEdit5;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl GridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView2_1;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn colItemCode_;
		private DevExpress.XtraGrid.Columns.GridColumn Amount_;
		private DevExpress.XtraGrid.Columns.GridColumn colAmountNoTax_;
		private System.Data.DataView DataView2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn colQuotation_;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit7;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit8;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit DateEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemDateEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ButtonEdit7;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit25;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnQuantity_;
		private DevExpress.XtraGrid.Columns.GridColumn colDeliveryDate_;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnRemark_;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxTotal_;
		private DevExpress.XtraGrid.Columns.GridColumn colProduct_;
		private DevExpress.XtraGrid.Columns.GridColumn colTax3_;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxType_;
		private DevExpress.XtraGrid.Columns.GridColumn colReference_;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxGroup_;
		private DevExpress.XtraGrid.Columns.GridColumn colDeliverDate_;
		private DevExpress.XtraGrid.Columns.GridColumn colModifiedDate_;
		private System.Windows.Forms.Label Text62;
		private System.Windows.Forms.Label TotalReturnGrid;
		private System.Windows.Forms.Label ReturnFinalAmount;
		private System.Windows.Forms.Label FinalTotal;
		private System.Windows.Forms.Label ReturnDeposit;
		private System.Windows.Forms.Label Deposit;
		private System.Windows.Forms.Label Tax;
		private System.Windows.Forms.Label TotalGrid;
		private System.Windows.Forms.TabPage TabPage2;
		private System.Windows.Forms.Label Label38;
		private System.Windows.Forms.TextBox OldSerial;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label Label36;
		private System.Windows.Forms.Label Label35;
		private System.Windows.Forms.Label Label34;
		private System.Windows.Forms.Label Label33;
		private System.Windows.Forms.ComboBox txtB_InvoiceTypeID1;
		private System.Windows.Forms.ComboBox txtBank1;
		private System.Windows.Forms.TextBox PaymentTypeAdd;
		private System.Windows.Forms.GroupBox GroupBox5;
		private System.Windows.Forms.TextBox BankChargeCharges1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label Label46;
		private System.Data.DataView DataView1;
		private System.Windows.Forms.ComboBox txtSourceTransNo;
		private System.Windows.Forms.TextBox PaymentType;
		private System.Windows.Forms.TextBox txtBankCharges;
		private System.Windows.Forms.TextBox TextBox8;
		private System.Windows.Forms.TextBox TextBox7;
		private System.Windows.Forms.TextBox TxtTax5Amt;
		private System.Windows.Forms.TextBox TextBox3;
		private System.Windows.Forms.TextBox ChequeNoDate1;
		private System.Windows.Forms.Label Label49;
		private System.Windows.Forms.ComboBox txtLocation1;
		private System.Windows.Forms.TextBox txtBankChargeRate;
		private System.Windows.Forms.Label Label48;
		private System.Windows.Forms.ComboBox cboBankCharge;
		private System.Windows.Forms.Label Label41;
		private System.Windows.Forms.Label Label37;
		private System.Windows.Forms.Label Label25;
		private System.Windows.Forms.Label Label20;
		private System.Windows.Forms.Label Label19;
		private System.Windows.Forms.Label Label14;
		private System.Windows.Forms.Label Label13;
		private System.Windows.Forms.Label Label12;
		private System.Windows.Forms.Label Label30;
		private System.Windows.Forms.Label Label29;
		private System.Windows.Forms.ComboBox cboTax4;
		private System.Windows.Forms.ComboBox cboTax3;
		private System.Windows.Forms.ComboBox cboTax2;
		private System.Windows.Forms.TextBox TxtTax3Amt;
		private System.Windows.Forms.TextBox TxtTax4Amt;
		private System.Windows.Forms.TextBox txtBalance1;
		private System.Windows.Forms.TextBox txtOldInvNo1;
		private System.Windows.Forms.TextBox txtDeposit;
		private System.Windows.Forms.TextBox ChequeNoDate;
		private System.Windows.Forms.TextBox txtGross;
		private System.Data.DataView DataView4;
		private dsCommon DsCommon1;
		private System.Windows.Forms.TabPage TabPage3;
		private DevExpress.XtraEditors.SplitContainerControl SplitContainerControl1;
		private System.Windows.Forms.ComboBox ComboBox1;
		private System.Data.DataView DataView6;
		private System.Windows.Forms.TabPage TabPage4;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private System.Windows.Forms.DateTimePicker DateTimePicker5;
		private System.Windows.Forms.Button BtnCopyFromOS;
		private System.Windows.Forms.DateTimePicker DateTimePicker4;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.Label Label6;
		private DevExpress.XtraTab.XtraTabControl Tabcontrol3;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private DevExpress.XtraTab.XtraTabPage XtraTabPage2;
		private DevExpress.XtraGrid.GridControl GridControl9;
		private System.Data.DataView DataView16;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView9;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn11;
		private DevExpress.XtraGrid.GridControl GridControl8;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn13;
		private dsInventory dsInventory1;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn20;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn22;
		private DevExpress.XtraGrid.GridControl GridControl1;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn24;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit7;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit8;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit9;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn25;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn27;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn28;
		private System.Data.DataView DataView3;
		private System.Data.DataView DataView8;
		private dsAccount dsAccount1;
		private System.Data.DataView DataView17;
		private System.Data.DataView DataView10;
		private System.Data.DataView DataView11;
		private System.Data.DataView DataView9;
		private System.Data.DataView DataView13;
		private System.Data.DataView DataView14;
		private System.Data.DataView DataView18;
		private System.Data.DataView DataView12;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView8;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn1s;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn30;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn31;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn32;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn33;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn34;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CboLookUpEdit8;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn35;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CboLookUpEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CboLookUpEdit9;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CboLookUpEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CboLookUpEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn36;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn37;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn38;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn39;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn40;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn41;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn42;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn43;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit1;
		private System.Data.DataView DataView5;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView5;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Repo_COL_OS_ID;
		private System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.TabPage TabPage1;
		private AccPanel PanelDetail;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private System.Windows.Forms.PictureBox PictureEdit7;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
		private DevExpress.XtraTab.XtraTabControl XtraTabControl2;
		private System.Windows.Forms.HelpProvider HelpProvider1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl GridControl3;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView3;
		private DevExpress.XtraGrid.Columns.GridColumn colProductCode1;
		private DevExpress.XtraGrid.Columns.GridColumn colProductName1;
		private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn colPrice;
		private DevExpress.XtraGrid.Columns.GridColumn colAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colSettledAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colBalanceAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colProduct;
		private DevExpress.XtraGrid.Columns.GridColumn colUOM;
		private DevExpress.XtraGrid.Columns.GridColumn colDocDate;
		private DevExpress.XtraGrid.Columns.GridColumn colDocNo;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomerID;
		private DevExpress.XtraGrid.Columns.GridColumn colOutstanding;
		private DevExpress.XtraGrid.Columns.GridColumn colTransTax;
		private DevExpress.XtraGrid.Columns.GridColumn col_aka;
		private DevExpress.XtraGrid.Columns.GridColumn colModifiedDate;
		private System.Windows.Forms.ComboBox txtTransactionCurrency;
		private System.Windows.Forms.Label Label84;
		private System.Windows.Forms.DateTimePicker txtDeliveryDate;
		private System.Windows.Forms.ComboBox txtDeliveryMethod;
		private System.Windows.Forms.Label Label8;
		private System.Windows.Forms.Label Label11;
		private System.Windows.Forms.CheckBox txtTSalesYN;
		private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
		private DevExpress.XtraGrid.Columns.GridColumn Description;
		private DevExpress.XtraGrid.Columns.GridColumn Amount;
		private DevExpress.XtraGrid.Columns.GridColumn colAmountNoTax;
		private DevExpress.XtraGrid.Columns.GridColumn colReturnQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn QuantityBalance;
		private RefreshToolbarText x_strCurToolbarTxt;
		// The filter combo of the Detail page, whose change cmbLocFilter_SelectedIndexChanged answers (the
		// purchase twin FrmPurchaseOrderOS's combo at the same place, cmbType, loads by its text the same way).
		private ComboBox cmbLocFilter => this.txtDeliveryMethod;
		private bool pbResizePending;
		private int ControlsSizeArray;
		private int ControlsFontArray;
		private GeneralPurpose GP = new GeneralPurpose();
		private ArrayList LocationAccess = new ArrayList();
		private ArrayList LocationBack;
		private ArrayList ccoBuyerFilter = new ArrayList();
		private ArrayList ccoAgentFilter = new ArrayList();
		private ArrayList ccoLocFilter = new ArrayList();
		private ArrayList ccoProject1 = new ArrayList();
		private ArrayList ccoProject2 = new ArrayList();
		private ArrayList ccoProject3 = new ArrayList();
		private ArrayList ccoProject4 = new ArrayList();
		private ArrayList ccoProject5 = new ArrayList();
		private ArrayList ccoCurrency = new ArrayList();
		private ArrayList ccoCurrency2 = new ArrayList();
		private ArrayList ccoCurrency3 = new ArrayList();
		private ArrayList ccoList1 = new ArrayList();
		private ArrayList ccoList2 = new ArrayList();
		private ArrayList ccoList3 = new ArrayList();
		private ArrayList ccoList4 = new ArrayList();
		private ArrayList colParallelBack;
		private RepositoryItemLookUpEdit repositoryItemParallel = new RepositoryItemLookUpEdit();
		private ArrayList colPriceChangePOS = new ArrayList();
		private ArrayList PriceChangePOSBack;
		private BindingSource bsLocation = new BindingSource();
		private BindingSource bsLocFilter = new BindingSource();
		private BindingSource bsPriceChange = new BindingSource();
		private BindingSource bsList1 = new BindingSource();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1 = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit2 = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit3 = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit4 = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit5 = WithColumns(new RepositoryItemLookUpEdit(), 2);
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit6 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit7 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit8 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit9 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit10 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit11 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit12 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit13 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit14 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit15 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit16 = new RepositoryItemLookUpEdit();
		private FrmSplash m_Timer = new FrmSplash();
		private DbCommand Command1;
		private ArrayList tablesProject = new ArrayList();
		private BindingSource tableEdit = new BindingSource();
		private BindingSource tableGrid = new BindingSource();
		private DbProviderClass oDBConnectionPelmeDex = new DbProviderClass();
		// The totals row's four captions, which the Load gives the button colours and hides with the prices
		// (the designer's Highlight labels over the four amounts). Which is which: FrmSalesInvoiceC builds the
		// same row (captions created in the same order, at the same places, the last one wider) and colours
		// and captions them in the same order as here, aef, aeg, aeh, aei: its third, first, second and
		// fourth caption from the left.
		private Label labelControl8 => this.ReturnFinalAmount;
		private Label labelControl3 => this.Text62;
		private Label labelControl2 => this.ReturnDeposit;
		private ArrayList ccoLocation = new ArrayList();
		private Label labelControl1 => this.Tax;
		private bool _FormLoaded;
		// The first page's panel, which the Load brings to the front at the place where the siblings' Loads
		// bring theirs (FrmRepairSC's accPanel1, FrmSalesDemoRT's jzq, FrmSalesInvoiceCan's moi).
		private Control panel9 => this.PanelDetail;
		private System.Drawing.Color x_clrDefault = new System.Drawing.Color();
		// The toolbar handler acts on every second BackColor change (FrmSalesInvoiceOS_BackColorChanged).
		private bool x_bToolbarCalled;
		// The tab control whose second page the Load shows once before the first is the first page's lines tabs
		// (XtraTabControl2), where FrmSalesInvoiceHis's same Load step (FrmSalesInvoiceHis.Load.cs:221-222) works on
		// its only one, the lines' tabs at the same place (tabDetails).
		private XtraTabControl xtraTabControl1 => this.XtraTabControl2;
		private bool pbChanged;
		private GridColumn colDiscountAm = new GridColumn();
		private GridColumn grdcolSalesAm = new GridColumn();
		private GridColumn grdcolOriginDue = new GridColumn();
		private GridColumn grdcolItemtaxAm = new GridColumn();
		private GridColumn colDiscount = new GridColumn();
		private GridColumn gridColumn39 = new GridColumn();
		private GridColumn gridColumn4 = new GridColumn();
		private GridColumn gridColumn30 = new GridColumn();
		private GridColumn gridColumn29 = new GridColumn();
		private GridColumn gridColumn69 = new GridColumn();
		private GridColumn grdcolAppUnitPrice = new GridColumn();
		private GridColumn sefDiscountAm = new GridColumn();
		private GridColumn sefRevSoFc = new GridColumn();
		private GridColumn sefSalesAm = new GridColumn();
		// The Other page's third group box, beside the two the Load and LoadLabel name with it (groupBox2,
		// groupBox4), as FrmSalesInvoiceHis's groupControl1 in the same layout.
		private GroupBox groupBox3 => this.GroupBox5;
		// The four amounts the Load hides with the prices: FrmSalesInvoiceC's Load hides its row's boxes in
		// the same place, from the left (aib, aie, aid, aic; FrmSalesInvoiceC.Load.cs:504-507).
		private Label amountControl1 => this.Deposit;
		private Label amountControl2 => this.FinalTotal;
		private Label amountControl3 => this.TotalGrid;
		private Label amountControl4 => this.TotalReturnGrid;
		private TextBox label1 = new TextBox();
		private TextBox label2 = new TextBox();
		private TextBox label3 = new TextBox();
		private TextBox labelControl9 = new TextBox();
		private TextBox labelControl10 = new TextBox();
		private TextBox labelControl11 = new TextBox();
		private TextBox labelControl12 = new TextBox();
		private TextBox labelControl13 = new TextBox();
		private TextBox labelControl14 = new TextBox();
		private DbCommand Command2;
		private TextBox labelControl15 = new TextBox();
		private TextBox labelControl16 = new TextBox();
		private TextBox labelControl17 = new TextBox();
		private TextBox labelControl18 = new TextBox();
		private TextBox labelControl19 = new TextBox();
		private TextBox labelControl20 = new TextBox();
		private TextBox labelControl21 = new TextBox();
		private TextBox labelControl22 = new TextBox();
		private TextBox labelControl23 = new TextBox();
		private TextBox labelControl24 = new TextBox();
		private DbCommand Command3;
		private TextBox labelControl25 = new TextBox();
		private TextBox labelControl26 = new TextBox();
		private TextBox labelControl27 = new TextBox();
		private TextBox labelControl28 = new TextBox();
		private TextBox labelControl29 = new TextBox();
		private TextBox labelControl30 = new TextBox();
		private TextBox labelControl31 = new TextBox();
		private TextBox labelControl32 = new TextBox();
		private TextBox labelControl33 = new TextBox();
		private DbCommand Command4;
		private ToolTip toolTip1 = new ToolTip();
		private GridColumn gridColumn101 = new GridColumn();
		private GridColumn gridColumn102 = new GridColumn();
		private GridColumn gridColumn103 = new GridColumn();
		private GridColumn gridColumn104 = new GridColumn();
		private GridColumn gridColumn105 = new GridColumn();
		private DbCommand Command5;
		private GridColumn gridColumn106 = new GridColumn();
		private GridColumn gridColumn107 = new GridColumn();
		private GridColumn gridColumn108 = new GridColumn();
		private GridColumn gridColumn109 = new GridColumn();
		private GridColumn gridColumn110 = new GridColumn();
		private GridColumn gridColumn111 = new GridColumn();
		private GridColumn gridColumn112 = new GridColumn();
		private GridColumn gridColumn113 = new GridColumn();
		private DbCommand Command6;
		private GridColumn gridColumn114 = new GridColumn();
		private GridColumn gridColumn115 = new GridColumn();
		private GridColumn gridColumn116 = new GridColumn();
		private GridColumn gridColumn117 = new GridColumn();
		private GridColumn gridColumn118 = new GridColumn();
		private GridColumn gridColumn119 = new GridColumn();
		private GridColumn gridColumn120 = new GridColumn();
		private GridColumn gridColumn131 = new GridColumn();
		private GridColumn gridColumn132 = new GridColumn();
		private GridColumn gridColumn133 = new GridColumn();
		private GridColumn gridColumn134 = new GridColumn();
		private GridColumn gridColumn135 = new GridColumn();
		private GridColumn gridColumn136 = new GridColumn();
		private GridColumn gridColumn137 = new GridColumn();
		private GridColumn gridColumn138 = new GridColumn();
		private GridColumn gridColumn139 = new GridColumn();
		private GridColumn gridColumn140 = new GridColumn();
		private GridColumn gridColumn141 = new GridColumn();
		private GridColumn gridColumn142 = new GridColumn();
		private GridColumn gridColumn143 = new GridColumn();
		private GridColumn gridColumn144 = new GridColumn();
		private GridColumn gridColumn145 = new GridColumn();
		private GridColumn gridColumn146 = new GridColumn();
		private GridColumn gridColumn147 = new GridColumn();
		private GridColumn gridColumn121 = new GridColumn();
		private GridColumn gridColumn148 = new GridColumn();
		private GridColumn gridColumn149 = new GridColumn();
		private GridColumn gridColumn151 = new GridColumn();
		private GridColumn gridColumn152 = new GridColumn();
		private GridColumn gridColumn153 = new GridColumn();
		private GridColumn gridColumn154 = new GridColumn();
		private GridColumn gridColumn155 = new GridColumn();
		private GridColumn gridColumn156 = new GridColumn();
		private GridColumn gridColumn157 = new GridColumn();
		private GridColumn gridColumn158 = new GridColumn();
		private GridColumn gridColumn159 = new GridColumn();
		private GridColumn gridColumn160 = new GridColumn();
		private GridColumn gridColumn161 = new GridColumn();
		private GridView gridView1 = new GridView();
		// LoadLabel captions xtraTabPage3 and xtraTabPage4 alike (labelControl31's text and a suffix each), as
		// the Grid View page's inner tab control's two pages: the designer's xtraTabPage3 and XtraTabPage2.
		private XtraTabPage xtraTabPage4 => this.XtraTabPage2;
		private GridColumn gridColumn171 = new GridColumn();
		private GridColumn gridColumn172 = new GridColumn();
		private GridColumn gridColumn173 = new GridColumn();
		private GridColumn scUnitConv = new GridColumn();
		private GridView gridView2 = new GridView();
		private GridColumn gridColumn174 = new GridColumn();
		private GridColumn gridColumn175 = new GridColumn();
		private GridColumn gridColumn176 = new GridColumn();
		private GridColumn gridColumn177 = new GridColumn();
		private GridColumn gridColumn178 = new GridColumn();
		private GridColumn gridColumn179 = new GridColumn();
		private GridColumn gridColumn180 = new GridColumn();
		private GridColumn gridColumn181 = new GridColumn();
		private GridView advBandedGridView2 = new GridView();
		private GridColumn gridColumn182 = new GridColumn();
		private GridColumn gridColumn183 = new GridColumn();
		private GridColumn gridColumn184 = new GridColumn();
		private GridColumn gridColumn185 = new GridColumn();
		private GridColumn gridColumn186 = new GridColumn();
		private GridColumn gridColumn187 = new GridColumn();
		private GridColumn gridColumn188 = new GridColumn();
		private GridView gridView9 = new GridView();
		private GridColumn gridColumn189 = new GridColumn();
		private GridColumn gridColumn190 = new GridColumn();
		private GridColumn gridColumn191 = new GridColumn();
		private GridColumn gridColumn192 = new GridColumn();
		private GridColumn gridColumn193 = new GridColumn();
		private GridColumn gridColumn194 = new GridColumn();
		private GridView gridView10 = new GridView();
		private GridView gridView6 = new GridView();
		// The activation's re-shown control is the tab control the layout hides (DCNote's Activated shows zph).
		private Control panelContent => this.TabControl1;
		private DataTable _BindingTmp;
		private DataView bindingSource1 = new DataView();
		private DateTimePicker daStart => this.DateTimePicker4;
		private DateTimePicker daEnd => this.DateTimePicker5;
		private XtraReport dTableFilter;
		private ArrayList ReportName = new ArrayList();
		private string strMemoKey;
		private ArrayList ReportNameBack;
		private ComboBox zFilterAllBinding => this.ComboBox1;
		private ComboBox comboBoxEdit1 = new ComboBox();
	}
}
