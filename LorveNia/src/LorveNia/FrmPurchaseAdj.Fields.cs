/*
 * Declares the state that FrmPurchaseAdj's other partial pieces share: designer controls, data
 * views, ODBC commands, lookup lists and flags. Each property here is get-only and returns another
 * member under a second name. A grid, view, tab control or check box reached through either name
 * is therefore one object, and a change made through one name is seen through the other. Fields
 * with initializers are filled when the form object is constructed, before its constructor body
 * runs. Fields without one stay null, false or zero until some other piece assigns them.
 */
namespace LorveNia
{
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraReports.UI;

	// Fields of FrmPurchaseAdj: the controls its InitializeComponent creates, and other names the pieces use.
	public partial class FrmPurchaseAdj
	{
		// Controls that InitializeComponent creates.
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit RepositoryItemDateEdit3;
		/// <summary>
		/// Each field in this block that has no initializer holds null until InitializeComponent
		/// assigns it. Any property below that returns one of them also yields null before that
		/// point.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit18;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn30;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit20;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn27;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit19;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn31;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn28;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn32;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn29;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit4;
		private ComboBox ComboBoxVend;
		private ComboBox ComboBoxVendAddr;
		private TabPage TabPage2;
		/// <summary>
		/// The same check box as cboDocumentUpdate, so Checked read or set through either name is
		/// one value.
		/// </summary>
		private CheckBox CheckBoxPending;
		private TextBox TextControl;
		private Label Label11;
		/// <summary>
		/// The property anna returns this same grid, so it is one control under two names.
		/// </summary>
		private DevExpress.XtraGrid.GridControl GridControl1;
		private DataView dvPurchaseEx;
		/// <summary>
		/// The property annb returns this view. Columns, focus and layout changed through either
		/// name belong to one GridView.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView GridView2;
		/// <summary>
		/// The property bindingSource1 returns this same DataView. A RowFilter or Sort set through
		/// either name changes the rows both names see.
		/// </summary>
		private DataView dvPurchase;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn11;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn12;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn13;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit10;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn33;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit23;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit11;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit9;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit RepositoryItemDateEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit25;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit21;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit7;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit8;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit24;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit26;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn34;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit10;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit11;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn35;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn36;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn38;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn39;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn40;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn41;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn42;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn43;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn44;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn45;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn46;
		private DataView dvVend;
		private DataView dvPurchEx;
		private DataView dvDisc;
		private DataView dvPoType;
		private DataView dvShipVia;
		private DataView dvTax;
		private DataView dvTaxCat;
		private DataView dvTaxZone;
		private DataView dvPrinterLayout;
		private DataView dvPurchEx2;
		private DataView dvVendor2;
		/// <summary>
		/// The property dvPosted returns this instance. A row removed or added through either name
		/// changes the Count both report, so a count taken before DeleteRecord differs from one
		/// taken after.
		/// </summary>
		private DataView dvPurchaseDetail;
		/// <summary>
		/// The properties anlu and FultiViewerPosted return this control, so SelectedIndex is one
		/// value under three names.
		/// </summary>
		private TabControl TabControl1;
		private TabPage TabPage1;
		private AccPanel AccPanel1;
		private DevExpress.XtraEditors.SplitContainerControl SplitContainerControl1;
		private DataView dvVendor;
		private DevExpress.XtraTab.XtraTabControl XtraTabControl1;
		private HelpProvider HelpProvider1;
		private DevExpress.XtraGrid.GridControl GridControl2;
		/// <summary>
		/// The property anpf returns this view.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView GridView3;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit6;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit8;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit9;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit12;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit13;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit RepositoryItemDateEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit14;
		private DevExpress.XtraTab.XtraTabPage XtraTabPage2;
		private DevExpress.XtraGrid.GridControl GridControl3;
		/// <summary>
		/// The property anof returns this view.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView GridView4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit15;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit16;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit17;
		private Label lbOrderAdjNum;
		private Label Label5;
		private TextBox TextAdjNbr;
		private Button btnFindOrderAdj;
		private TextBox TextTerms;
		private TextBox TextRef1;
		/// <summary>
		/// The property txtVendorID returns this combo box, so its SelectedValue and Text are the
		/// same whichever name is used.
		/// </summary>
		private ComboBox ComboBoxVendID;
		private ListBox ListBoxVendorAddr;
		private Label Label3;
		/// <summary>
		/// The property dtpDate returns this picker, so a date set through either name is one
		/// Value.
		/// </summary>
		private DateTimePicker DateP;
		private Button btnFindVendor;
		private Label Label2;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn24;
		private DevExpress.XtraGrid.Columns.GridColumn GridColumn25;
		// Other names the pieces use for members of this class.
		private int ArrSizeHeigt { get { return pnFormHeight; } }
		/// <summary>
		/// Both size names are get-only and read pnFormHeight and pnFormWidth again on each access.
		/// A change to those members shows at once, and assignment has to go to the members
		/// themselves.
		/// </summary>
		private int ArrSizeWidth { get { return pnFormWidth; } }
		private GridView anpf { get { return GridView3; } }
		private DataView bindingSource1 { get { return dvPurchase; } }
		private GridView annb { get { return GridView2; } }
		/// <summary>
		/// objCalleZoGlobal, pnlWait, frmMainReport2, toolTip1 and dataHelper, here and below, each
		/// return another member unchanged. They hold no copy of their own.
		/// </summary>
		private GeneralPurpose objCalleZoGlobal { get { return pobjGeneralPurpose; } }
		private FrmSplash pnlWait { get { return poFrmSplash; } }
		private GridControl anna { get { return GridControl1; } }
		private GridView anof { get { return GridView4; } }
		private dsCommon frmMainReport2 { get { return dsCommon1; } }
		private ToolTip toolTip1 { get { return poToolTip; } }
		private TabControl anlu { get { return TabControl1; } }
		/// <summary>
		/// The property has the same name as its type. C#'s rule for a member named like its own
		/// type lets code in the class use dsInventory both for this property and for the type's
		/// static members.
		/// </summary>
		private dsInventory dsInventory { get { return dsInventory1; } }
		private ComboBox txtVendorID { get { return ComboBoxVendID; } }
		private DbProviderClass dataHelper { get { return poDbProvider; } }
		private DateTimePicker dtpDate { get { return DateP; } }
		/// <summary>
		/// Declared as the general DbCommand rather than OdbcCommand, and null until assigned.
		/// </summary>
		private DbCommand oleDbCmd1;
		/// <summary>
		/// Each of these lookup editors is a separate object created at construction. None is one
		/// of the designer-created RepositoryItemLookUpEdit fields above, so a setting on one
		/// leaves the numbered ones unchanged.
		/// </summary>
		private RepositoryItemLookUpEdit repositoryItemLookUpEditAvailableProject = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditTaxCode = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditTerms = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditAvailableProject1 = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditPriceCategory = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditAccount = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditFiscalYear = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditSalesID = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditType = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditBusinessTitle = new RepositoryItemLookUpEdit(), repositoryItemLookUpEditBusinessTitle1 = new RepositoryItemLookUpEdit();
		/// <summary>
		/// All eleven flags start false. A check of saveSucceeded before any save has run reads
		/// false.
		/// </summary>
		private bool saveSucceeded, anjj, anje, anjd, anjg, blnToolbarToggle, blnShow, blnPrint, anji, blnRec, blnEdit;
		/// <summary>
		/// Null until a reader is assigned. An open DbDataReader keeps its connection busy until
		/// closed, so another command on that connection cannot run while this reader stays open.
		/// </summary>
		private DbDataReader dataReader;
		private DataRowView anjb;
		// The save's commands (SaveData and its steps), which nothing sets up.
		private OdbcCommand anir, aniu, anij, anic, anip, anio, anii, anin, anid;
		// The commands the Load's PopulateOption1 gives their connection, text and parameters.
		private OdbcCommand cmdMain1 = new OdbcCommand(), cmdMain3 = new OdbcCommand(), cmdMain2 = new OdbcCommand(), cmdExist1 = new OdbcCommand(), cmdExist2 = new OdbcCommand(), cmdExistJL = new OdbcCommand(), cmdExist3 = new OdbcCommand(), cmdExist = new OdbcCommand(), cmdNoFormat = new OdbcCommand(), cmdNoFormatSuffix = new OdbcCommand(), cmdBillNo = new OdbcCommand(), cmdInsertCost = new OdbcCommand(), cmdAux1 = new OdbcCommand(), cmdAux2 = new OdbcCommand(), cmdAux3 = new OdbcCommand(), cmdAux5 = new OdbcCommand(), cmdAux4 = new OdbcCommand(), cmdExist4 = new OdbcCommand(), InsertPCSId = new OdbcCommand(), cmdAux6 = new OdbcCommand(), cmdAux7 = new OdbcCommand(), cmdAux8 = new OdbcCommand(), cmdAux9 = new OdbcCommand(), InsertPCSIa = new OdbcCommand(), cmdInsertPrice = new OdbcCommand(), cmdAux10 = new OdbcCommand(), DeletePCSId = new OdbcCommand(), cmdAux11 = new OdbcCommand(), cmdAux12 = new OdbcCommand(), cmdAux13 = new OdbcCommand(), cmdAux14 = new OdbcCommand(), cmdExist10 = new OdbcCommand(), extractPCSId = new OdbcCommand();
		/// <summary>
		/// All four start at zero.
		/// </summary>
		private int anjn, anjp, intPosition, anjq;
		/// <summary>
		/// Each list is created empty rather than null, so Add, Clear and Count work before
		/// anything fills it. ArrayList stores items as object, so each read needs a cast back to
		/// the stored type.
		/// </summary>
		private ArrayList comboBoxAvailableProject = new ArrayList(), comboBoxTaxCode = new ArrayList(), comboBoxAccount = new ArrayList(), comboBoxFiscalYear = new ArrayList(), comboBoxBusinessTitle = new ArrayList(), comboBoxAvailableProject2 = new ArrayList(), anls = new ArrayList(), comboBoxTerms = new ArrayList(), comboBoxTerms1 = new ArrayList(), comboBoxTaxCode1 = new ArrayList(), comboBoxDepartment = new ArrayList(), comboBoxPriceType = new ArrayList(), comboBoxAccount1 = new ArrayList(), comboBoxSalesID = new ArrayList(), comboBoxBusinessTitle1 = new ArrayList(), comboBoxSalesID1 = new ArrayList(), comboBoxType = new ArrayList(), comboBoxProject = new ArrayList(), comboBoxGrid = new ArrayList(), comboBoxBranch = new ArrayList(), comboAvailableJob = new ArrayList(), comboProject = new ArrayList(), comboBoxLocalDepartmentID = new ArrayList(), comboBoxItemParent = new ArrayList(), comboBoxOrderSource = new ArrayList(), comboBoxAccountTitle = new ArrayList(), comboBoxList1 = new ArrayList(), comboBoxList2 = new ArrayList(), comboBoxFiscalYear1 = new ArrayList(), comboBoxAvailableProject1 = new ArrayList(), comboBoxAvailableProject3 = new ArrayList(), comboBoxAvailableProject4 = new ArrayList();
		/// <summary>
		/// Both start as DialogResult.None, the enum's zero value, until a dialog's result is
		/// stored.
		/// </summary>
		private DialogResult dlgResult, ankl;
		/// <summary>
		/// Every string here starts null, not empty. Concatenation treats null as empty text, but a
		/// call such as Length or Trim on an unassigned one throws NullReferenceException.
		/// </summary>
		private string ankj, ankk, txtInventory, txtVAT, txtOutputSales, txtSalesDiscount, txtCash, txtADS, txtTotalTitle, txtSalesDepartmentTitle, txtOutputSalesTitle, txtADSTitle, txtSalesDiscountTitle, txtCashTitle, ankf, ankg, ankh, anki, anjx, anka, anjy, ankb, ankc, ankd, anjz, anke;
		/// <summary>
		/// Starts empty at position 0. Writing leaves Position at the end of the data, so a read of
		/// a layout saved here must first set Position back to 0.
		/// </summary>
		private MemoryStream detailLayoutStream = new MemoryStream();
		/// <summary>
		/// Each view is created with no table and stays without rows until a Table is assigned.
		/// </summary>
		private DataView arlTerm = new DataView(), arlTaxCode = new DataView(), anqt = new DataView(), anmh = new DataView();
		// The lines (dvPurchaseDetail), which the toolbar's delete counts on the entry tab before DeleteRecord removes
		// the current row.
		private DataView dvPosted { get { return dvPurchaseDetail; } }
		/// <summary>
		/// Created in code rather than by InitializeComponent. They are not children of any
		/// container at construction, so they do not show until added to one.
		/// </summary>
		private ComboBox cboLocalDepartmentID = new ComboBox(), anqr = new ComboBox();
		// The tab control: the entry tab first, the posted list second.
		private TabControl FultiViewerPosted { get { return TabControl1; } }
		/// <summary>
		/// Starts as Color.Empty, for which IsEmpty is true. This is not the same value as
		/// Color.Black or any named color.
		/// </summary>
		private Color colorDefault;
		// The check box whose state the Load restores and the closing saves.
		private CheckBox cboDocumentUpdate { get { return CheckBoxPending; } }
		/// <summary>
		/// Columns created here are separate from the designer's GridColumnN fields. A GridColumn
		/// takes part in a view only once it is in that view's Columns collection.
		/// </summary>
		private GridColumn gridViewSpecFieldsID = new GridColumn(), gridViewSpecFieldsDiscount = new GridColumn(), gridViewSpecFieldsAmount = new GridColumn(), gridViewSpecFieldsVAT = new GridColumn(), gridViewSpecFieldsNetAmount = new GridColumn(), gridViewSpecFieldsWarehouse = new GridColumn(), gridViewSpecFieldsBranch = new GridColumn(), gridViewSpecFieldsAvailableJob = new GridColumn(), gridViewSpecFieldsJob = new GridColumn(), gridViewSpecFieldsTitle = new GridColumn(), gridViewSpecFieldsBarcode = new GridColumn(), gridViewSpecFieldsQty = new GridColumn(), gridViewSpecFieldsUOM = new GridColumn(), gridViewSpecFieldsCost = new GridColumn(), gridViewOptionGridID = new GridColumn(), gridViewOptionGridDiscount = new GridColumn(), gridViewOptionGridAmount = new GridColumn(), gridViewOptionGridVAT = new GridColumn(), gridViewOptionGridNetAmount = new GridColumn(), gridViewOptionGridWarehouse = new GridColumn(), gridViewOptionGridBranch = new GridColumn(), gridViewOptionGridAvailableJob = new GridColumn(), gridViewOptionGridJob = new GridColumn(), gridViewOptionGridAccount = new GridColumn(), gridViewOptionGridProject = new GridColumn(), gridViewOptionGridAvailableProject = new GridColumn(), gridViewOptionGridPriceCategory = new GridColumn(), gridViewDetailType = new GridColumn(), gridViewDetailLotNo = new GridColumn(), gridViewDetailDepartment = new GridColumn(), gridViewDetailLocation = new GridColumn(), gridViewDetailItemParent = new GridColumn(), gridViewDetailItemDescription = new GridColumn(), gridViewDetailTaxCode = new GridColumn(), gridViewDetailPaymentTerms = new GridColumn(), gridViewDetailOrderSource = new GridColumn(), gridViewDetailReferenceNo = new GridColumn(), gridViewDetailCompany = new GridColumn(), gridViewDetailGarage = new GridColumn(), gridViewDetailCostCenter = new GridColumn(), gridViewDetailModel = new GridColumn(), gridViewDetailSalesID = new GridColumn(), gridViewTypeID = new GridColumn(), anpr = new GridColumn(), anpt = new GridColumn(), anpm = new GridColumn(), anpo = new GridColumn();
		private Label anml = new Label(), labelTotalTitle = new Label(), labelSalesDepartment = new Label(), labelOutputSales = new Label(), labelCash = new Label(), labelADS = new Label(), labelSalesDiscount = new Label(), labelDate = new Label();
		private Button btnUseRecurring = new Button(), btnSaveRecurring = new Button();
		/// <summary>
		/// Views built with the parameterless constructor have no GridControl until one is assigned
		/// to them.
		/// </summary>
		private GridView gridViewSpecFields = new GridView(), gridViewOptionGrid = new GridView(), gridViewDetail = new GridView();
		/// <summary>
		/// One empty report object is created with each form instance, whether or not it is ever
		/// filled or shown.
		/// </summary>
		private XtraReport frmSync = new XtraReport();
		private TextBox anmv = new TextBox();
		// The entry tab's panel, which the Load brings to front.
		private Panel panel1 { get { return AccPanel1; } }
		/// <summary>
		/// Starts at the zero value of RefreshToolbarText, which is whichever member the enum maps
		/// to 0.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText toolBar;
		/// <summary>
		/// Created empty, so reads of Count before any fill give 0 rather than throwing.
		/// </summary>
		private ArrayList comboBox1List = new ArrayList();
		// The posted list; the Load gives its NO column an empty default.
		private DataView bindingSource2 = new DataView(new DataTable { Columns = { "NO" } });
	}
}
