/*
 * Declares the form's designer controls and data views, plus two more kinds of member. Read-only
 * properties hand back a designer field, a form size or the database provider under another name.
 * Other fields hold their own new objects, made at construction. The properties store nothing:
 * each read returns the field behind it, so uCrpReports and cmbSpec reach the same combo and see
 * the same changes. Designer fields stay null until InitializeComponent runs, and an alias read
 * before then is null too. The fields made with new objects start empty, and this file places none
 * of them in any container.
 */
namespace LorveNia
{
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraTab;

	// Fields of FrmPurchaseOrderOS: the controls that its InitializeComponent creates,
	// and the other names the code uses.
	public partial class FrmPurchaseOrderOS
	{
		// Controls that InitializeComponent creates.
		private Label label1;
		/// <summary>
		/// The designer fields below are null until InitializeComponent assigns them; code that
		/// reads them from a field initializer or before that call gets null.
		/// </summary>
		private Label label3;
		private ComboBox jobScopeComboBox;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenColDueDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit prLocationCode;
		private TextBox clothSizeTextBox;
		/// <summary>
		/// accFlag reads this label, so text set through either name lands on the same control.
		/// </summary>
		private Label customerLabel;
		private TextBox clothBrandTextBox;
		/// <summary>
		/// accDLCSO reads this label each time it is used.
		/// </summary>
		private Label invoiceNoLabel;
		private GroupBox groupBox1;
		/// <summary>
		/// accDLCN reads this label, the totals row's currency caption.
		/// </summary>
		private Label labCurrency;
		/// <summary>
		/// accSelect reads this label each time it is used.
		/// </summary>
		private Label labTerm;
		private ComboBox jobScopeComboBox1;
		private Label workDescLabel;
		private Label hardwareLabel;
		private TextBox outstandingQtyLabel;
		/// <summary>
		/// groupBox3 reads this group box, the Header page's right group.
		/// </summary>
		private GroupBox note;
		private Label orderDescLabel;
		private Label receivedDateLabel;
		/// <summary>
		/// Both dataSource and reportList return this view, so Print and Preview check the same
		/// rows that code reaching dataSource sees. C# is case-sensitive, so this is a separate
		/// field from dataView1 below.
		/// </summary>
		private DataView DataView1;
		private Label locationLabel;
		private Label clothSizeLabel;
		private Label clothBrandLabel;
		private Label clothStyleLabel;
		private Label dueDateLabel;
		private Label clothDateLabel;
		private ComboBox jobOrderRevisionComboBox;
		private Label departmentLabel;
		private Label projectLabel;
		private Label balanceQtyLabel;
		private Label acceptedQtyLabel;
		private Label documentQtyLabel;
		private Label poQtyLabel;
		private ComboBox customerCodeComboBox;
		private ComboBox projectComboBox;
		private ComboBox composeByComboBox;
		private TextBox locationLookUp;
		private TextBox composeByLookUp;
		private TextBox projectLookUpEdit;
		private TextBox departmentLookUpEdit;
		private TextBox workDescCodeTextBox;
		private TextBox workDescTextBox;
		private ComboBox orderDescComboBox;
		private TextBox orderDescTextBox;
		private TextBox orderCodeLookUpEdit;
		private TextBox noteTextBox;
		private Label periodFlagLabel;
		private ComboBox statusComboBox;
		private DataView AccountView1;
		private dsAccountSetup dsAccountSetup1;
		/// <summary>
		/// Declared as a DataView despite its name, so code uses DataView members such as RowFilter
		/// on it, not BindingSource ones.
		/// </summary>
		private DataView PurchaseOrderBindingSource;
		/// <summary>
		/// ds returns this dataset, so both names reach the same tables.
		/// </summary>
		private dsCommon _dsCommon;
		/// <summary>
		/// uCrpReports returns this combo: the report list the Load fills lives here.
		/// </summary>
		private ComboBox cmbSpec;
		private DevExpress.XtraGrid.GridControl gridInvoice;
		private DataView prBindingSource1;
		private DevExpress.XtraGrid.Views.Grid.GridView repInvoiceViewDetailed;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.GridControl spList;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView prView;
		private DevExpress.XtraGrid.Views.Grid.GridView repInvoiceView;
		private DevExpress.XtraGrid.Columns.GridColumn prGridRefNo;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repType;
		private DevExpress.XtraGrid.Columns.GridColumn prGridInvoiceDate;
		private dsInventory _dsInventory;
		private DevExpress.XtraGrid.Columns.GridColumn prGridCheckBy;
		private DevExpress.XtraGrid.Columns.GridColumn prGridTotalAmount;
		private DevExpress.XtraGrid.Columns.GridColumn prGirdUserCode;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2List;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2Print;
		private DevExpress.XtraPrinting.Control.PrintControl printControl1;
		private DevExpress.XtraEditors.SimpleButton util1ViewSearch;
		/// <summary>
		/// uDateTo returns this picker, the upper bound of the period that ShowData and
		/// btnFind_Click reload.
		/// </summary>
		private DateTimePicker util1DateTo;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repvatstatus;
		/// <summary>
		/// uDateFrom returns this picker, the lower bound of the reloaded period.
		/// </summary>
		private DateTimePicker util1DateFrom;
		private Label util1ToLabel;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit carrierRepository;
		private Label util1FromLabel;
		/// <summary>
		/// A separate view from DataView1 above: the two names differ only in case.
		/// </summary>
		private DataView dataView1;
		private DataView dataView2;
		private DataView MiscView;
		private DataView dataView3;
		private DataView dataView4;
		private DataView MiscView2;
		private DataView prPriceView;
		private DataView prPriceTable;
		private DataView prCommission;
		private DataView AccountView2;
		private DataView AccountView3;
		private DataView ExpenseView;
		private DevExpress.XtraGrid.GridControl staffGrid;
		private DataView prDepositView;
		private DataView prDepositView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn51;
		private DevExpress.XtraGrid.Views.Grid.GridView prSpecDetailView;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit reppacking;
		private DevExpress.XtraGrid.Views.Grid.GridView prSpecDetailView2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repUnit;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repCheck;
		private DataView prBindingSource;
		private DevExpress.XtraGrid.Views.Grid.GridView prPurchaseRView;
		/// <summary>
		/// cmbViewMode returns this tab control, so selecting page 2 through either name changes
		/// the same control.
		/// </summary>
		private TabControl tabControl;
		private TabPage tabPageMasterTable;
		/// <summary>
		/// pnlProductGrid returns this panel.
		/// </summary>
		private AccPanel accPanel1;
		private HelpProvider helpProvider1;
		/// <summary>
		/// picAttachment returns this picture box as a plain Control, so code using that name
		/// reaches only Control members.
		/// </summary>
		private PictureBox pictureBox1;
		/// <summary>
		/// tabGrd returns this control, whose second page the Load shows.
		/// </summary>
		private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
		private DevExpress.XtraGrid.GridControl stockGrid;
		private DataView prDetailBindingSource;
		private DevExpress.XtraGrid.Views.Grid.GridView stockView;
		private DevExpress.XtraGrid.GridControl scanGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView scanView;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit scanGridLookUpEdit;
		private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNo;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
		private DevExpress.XtraGrid.Columns.GridColumn colReceivedDate;
		private DevExpress.XtraGrid.Columns.GridColumn colPONo;
		private DevExpress.XtraGrid.Columns.GridColumn checkByColumn;
		private DevExpress.XtraGrid.Columns.GridColumn prUserCode;
		private DevExpress.XtraGrid.Columns.GridColumn colSubTotal;
		private DevExpress.XtraGrid.Columns.GridColumn colSales;
		private DevExpress.XtraGrid.Columns.GridColumn prPurchaseR_InvoiceNo;
		private DevExpress.XtraGrid.Columns.GridColumn prPurchaseR_InvoiceDate;
		private DevExpress.XtraGrid.Columns.GridColumn prPurchaseR_CheckBy;
		private DevExpress.XtraGrid.Columns.GridColumn prPurchaseR_TotalAmount;
		private DevExpress.XtraGrid.Columns.GridColumn prPurchaseR_UserCode;
		/// <summary>
		/// cmPONo returns this combo, so code using either name reads and sets the same selection.
		/// </summary>
		private ComboBox cmbType;
		private ComboBox rowIDComboBox;
		private DateTimePicker invoiceDateDateTimePicker;
		private CheckBox hasTagCheckBox;
		private Label labSalesperson;
		private Label labVendor;
		private CheckBox receivedCheckBox;
		private DevExpress.XtraGrid.Columns.GridColumn sodtInventCode;
		private DevExpress.XtraGrid.Columns.GridColumn sodtInventRef;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenColCode;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenDesc;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenRcvQty;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenFreeQty;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenTotalQty;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenAmount;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenCodeNo;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenCodeName;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenCodeDesc;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenCodeAmount;
		private DevExpress.XtraGrid.Columns.GridColumn sodtScreenColDeptCode1;
		// Other names the code uses.
		private int controlFonts { get { return pnFormIntHeight; } }
		/// <summary>
		/// Each of these getters reads the backing field at call time, so a later change to the
		/// form size fields shows up at once. controlSizes gives the width.
		/// </summary>
		private int controlSizes { get { return pnFormIntWidth; } }
		/// <summary>
		/// wnq gives the same value as controlFonts, since both read pnFormIntHeight.
		/// </summary>
		private int wnq { get { return pnFormIntHeight; } }
		/// <summary>
		/// Returns pDbProvider on every read; this is separate from dbFactory on the order form,
		/// and stores nothing of its own.
		/// </summary>
		private DbProviderClass dbHelper { get { return pDbProvider; } }
		private FrmSplash gppSplashForm { get { return pfrmSplash; } }
		/// <summary>
		/// Declared as ComboBox but bound to cmbType, so a change made through cmPONo is a change
		/// to that designer combo.
		/// </summary>
		private ComboBox cmPONo { get { return cmbType; } }
		private dsCommon ds { get { return _dsCommon; } }
		private DataView dataSource { get { return DataView1; } }
		/// <summary>
		/// Starts as DialogResult.None, the enum's zero value, until code stores a dialog's answer
		/// in it.
		/// </summary>
		private DialogResult dialogResult;
		/// <summary>
		/// Each view is created without a Table, so it holds no rows until code gives it a table.
		/// None of them is a designer view.
		/// </summary>
		private DataView wrz = new DataView(), wpi = new DataView(), wph = new DataView(), wro = new DataView(), dvDetail = new DataView(), wry = new DataView(), wvl = new DataView();
		/// <summary>
		/// Made in code, not by the designer; this declaration puts them in no container, so they
		/// show nothing on the form by themselves.
		/// </summary>
		private ComboBox uCrpOption = new ComboBox(), wrl = new ComboBox(), wrm = new ComboBox();
		// The report combo in the third page's upper panel, which the Load fills with the report list and
		// _ComboBoxReportSearch rebinds.
		private ComboBox uCrpReports => this.cmbSpec;
		// The main tab control, which the activation shows again; the toolbar's report steps act on its page 2,
		// the page _ComboBoxReportSearch asks for (tabControl.SelectedIndex 2).
		private TabControl cmbViewMode => this.tabControl;
		/// <summary>
		/// Each lookup editor is its own instance with default settings; one affects a grid column
		/// only when code assigns it to that column's ColumnEdit or a repository.
		/// </summary>
		private RepositoryItemLookUpEdit repoSales1 = new RepositoryItemLookUpEdit(), repoSales2 = new RepositoryItemLookUpEdit(), ReplCmLookup = new RepositoryItemLookUpEdit(), ReplCmCust = new RepositoryItemLookUpEdit(), repLiInv = new RepositoryItemLookUpEdit(), repLiCust = new RepositoryItemLookUpEdit(), lkAllocation = new RepositoryItemLookUpEdit(), lkStatus = new RepositoryItemLookUpEdit(), repoPeriod1 = new RepositoryItemLookUpEdit(), repoStatus = new RepositoryItemLookUpEdit(), repoPeriod2 = new RepositoryItemLookUpEdit(), repoPeriod3 = new RepositoryItemLookUpEdit(), repoSales3 = new RepositoryItemLookUpEdit(), repoPIStatus1 = new RepositoryItemLookUpEdit(), repoSOStatus1 = new RepositoryItemLookUpEdit(), repoPIStatus2 = new RepositoryItemLookUpEdit(), repoSOStatus2 = new RepositoryItemLookUpEdit(), grp2SC = new RepositoryItemLookUpEdit(), grp1SC = new RepositoryItemLookUpEdit();
		/// <summary>
		/// The commands are null until code creates them; the dated commands that PrepareCommands
		/// builds are stored in these fields.
		/// </summary>
		private DbCommand cmdGeneral, cmdPurchase, cmdPurchaseList, cmdOutstanding, cmdDocument, cmdDocument2;
		/// <summary>
		/// The totals fields start at 0.0.
		/// </summary>
		private double wns, wnt, wnu, wnv, wnw;
		/// <summary>
		/// Two separate empty reports, made when the form is constructed; cachedReport and
		/// defaultReport never refer to the same object unless code assigns one to the other.
		/// </summary>
		private XtraReport cachedReport = new XtraReport(), defaultReport = new XtraReport();
		/// <summary>
		/// Each stream starts with length zero at position zero; a reader must reset Position after
		/// writing before reading back.
		/// </summary>
		private MemoryStream www = new MemoryStream(), wwx = new MemoryStream(), wwy = new MemoryStream();
		// The view whose layout the Restore Layout item gives back on page 2 (RestoreLayoutItem_Click) is the one the
		// designer gives that item's menu (GridView_GroupPanelMenuShowing): page 2's prPurchaseRView.
		private GridView wse = new GridView(), wsd = new GridView(), wuu = new GridView(), GridView1 = new GridView(), advBandedGridView1 = new GridView(), GridView8 = new GridView(), GridView2 = new GridView(), GridView3 = new GridView(), GridView4 = new GridView();
		/// <summary>
		/// Every list starts empty; the combos and lookups that bind to them see no items until
		/// code adds entries.
		/// </summary>
		private ArrayList cmReport = new ArrayList(), cmbLookup = new ArrayList(), cmbLEmployee = new ArrayList(), cmbPeriod = new ArrayList(), cmbStatus = new ArrayList(), cmbPIStatus = new ArrayList(), cmbSOStatus = new ArrayList(), wot = new ArrayList(), alCmReport = new ArrayList(), cmbCustomer = new ArrayList(), alCmLookup = new ArrayList(), cmbPaymentTerm = new ArrayList(), cmbSelect = new ArrayList(), cmAllocation = new ArrayList(), alSELECT = new ArrayList(), wnz = new ArrayList(), cmbSalePerson = new ArrayList(), cmbEmployee = new ArrayList(), cmbREmployee = new ArrayList(), cmbSEmployee = new ArrayList(), cmbLPeriod = new ArrayList(), cmbSPeriod = new ArrayList(), wou = new ArrayList();
		/// <summary>
		/// These columns belong to no view when created; a column shows only after code adds it to
		/// a view's Columns.
		/// </summary>
		private GridColumn grdTxtcTax = new GridColumn(), grdTxtcUnitPrice = new GridColumn(), grdTxcPS = new GridColumn(), gvTxtcDisc = new GridColumn(), gv4067 = new GridColumn(), colA12 = new GridColumn(), grdTxtcDisc = new GridColumn(), grdTxtcPriceStatus = new GridColumn(), gvTxtAmount = new GridColumn(), gvTxtTaxName = new GridColumn(), gvTxtPriceStatus = new GridColumn(), gv4071 = new GridColumn(), gv01053 = new GridColumn(), gv01054 = new GridColumn(), gv12104 = new GridColumn(), gvTxtcUnit = new GridColumn(), colA01 = new GridColumn(), colA02 = new GridColumn(), colA09 = new GridColumn(), colA10 = new GridColumn(), colA11 = new GridColumn(), lblWeight = new GridColumn(), colA03 = new GridColumn(), colA04 = new GridColumn(), colA05 = new GridColumn(), colA07 = new GridColumn(), colA08 = new GridColumn(), colA13 = new GridColumn(), colA14 = new GridColumn(), colA15 = new GridColumn(), colD01 = new GridColumn(), colE01 = new GridColumn(), colE02 = new GridColumn(), colE04 = new GridColumn(), colE05 = new GridColumn(), colE06 = new GridColumn(), colE07 = new GridColumn(), colE08 = new GridColumn(), colF06 = new GridColumn(), colF07 = new GridColumn(), colB01 = new GridColumn(), colB02 = new GridColumn(), colB03 = new GridColumn(), colB05 = new GridColumn(), colB06 = new GridColumn(), colB07 = new GridColumn(), colB08 = new GridColumn(), colB09 = new GridColumn(), colB12 = new GridColumn(), colB13 = new GridColumn(), colC01 = new GridColumn(), colC02 = new GridColumn(), colC03 = new GridColumn(), colC04 = new GridColumn(), colC05 = new GridColumn(), colC07 = new GridColumn(), colC08 = new GridColumn(), colC09 = new GridColumn(), colC10 = new GridColumn(), colC11 = new GridColumn(), colC12 = new GridColumn(), colC13 = new GridColumn(), colC14 = new GridColumn(), colC15 = new GridColumn(), colC16 = new GridColumn(), colD02 = new GridColumn(), colD03 = new GridColumn(), colD04 = new GridColumn(), colE03 = new GridColumn(), colF01 = new GridColumn(), colC17 = new GridColumn(), colF02 = new GridColumn(), colF03 = new GridColumn(), colF04 = new GridColumn(), colF05 = new GridColumn(), colF08 = new GridColumn(), colF09 = new GridColumn(), colF10 = new GridColumn(), colF11 = new GridColumn(), colC18 = new GridColumn(), colF12 = new GridColumn(), colF13 = new GridColumn(), wth = new GridColumn();
		private Button accDLG = new Button(), accTax = new Button(), accDLCI = new Button(), accDLSel = new Button();
		// LoadDocument's attachment mark is the header's picture box (hidden by the designer); the date it sets
		// from the order goes to the header's date picker.
		private Control picAttachment => this.pictureBox1;
		// The labels of the totals row under the lines. Its other captions and amounts (accDLG, accTax, accDLCI,
		// accDLSel, wsx, wsw) the designer does not create.
		private Label accDLCN => this.labCurrency;
		/// <summary>
		/// Like the other labels of the totals row, each of these aliases resolves to a designer
		/// label on every read.
		/// </summary>
		private Label accFlag => this.customerLabel;
		private Label accSelect => this.labTerm;
		private Label accDLCSO => this.invoiceNoLabel;
		/// <summary>
		/// Labels made in code, separate from label1 and label3 above; they start with empty text.
		/// </summary>
		private Label lblHeader1 = new Label(), lblDocument = new Label(), lblHeader2 = new Label(), lblTitle = new Label(), lblHeader3 = new Label(), label2 = new Label(), label4 = new Label(), label9 = new Label(), label10 = new Label(), label11 = new Label(), label12 = new Label(), label13 = new Label(), label20 = new Label(), label21 = new Label();
		// The Header page's right group.
		private GroupBox groupBox3 => this.note;
		/// <summary>
		/// All five flags start false.
		/// </summary>
		private bool boolToolbar, boolLoad, boolResize, boolPrint, boolLookUp;
		// Print and Preview on the order pages print only when this view of the orders has rows.
		private DataView reportList => this.DataView1;
		/// <summary>
		/// Grids made in code with no MainView set here, unlike the designer's grids.
		/// </summary>
		private GridControl gridReport = new GridControl(), gridData1 = new GridControl(), gridData2 = new GridControl();
		private XtraTabControl tabPivot = new XtraTabControl();
		// The lines' tabs, whose second page the Load shows once.
		private XtraTabControl tabGrd => this.xtraTabControl2;
		/// <summary>
		/// Holds the enum's zero value until code stores a toolbar state here.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText updateToolbarStatus;
		/// <summary>
		/// Starts as Color.Empty, the default of the Color struct, until code copies a colour into
		/// it.
		/// </summary>
		private Color colorform;
		/// <summary>
		/// An empty table with no columns; rows cannot be added until code defines its columns.
		/// </summary>
		private DataTable dtDetail = new DataTable();
		private TextBox wsx = new TextBox(), wsw = new TextBox();
		/// <summary>
		/// Both strings are null until set, so a caller that compares or trims them must handle
		/// null.
		/// </summary>
		private string cachedReportSpec, reportType;
		// The Details page's panel, which the Load brings to the front.
		private Control pnlProductGrid => this.accPanel1;
		/// <summary>
		/// Made in code, unchecked at start.
		/// </summary>
		private CheckBox checkBox2 = new CheckBox();
		// The From and To dates beside the Search button.
		private DateTimePicker uDateFrom => this.util1DateFrom;
		/// <summary>
		/// Both date aliases follow the designer pickers, so reading the period before
		/// InitializeComponent gives null, not a date.
		/// </summary>
		private DateTimePicker uDateTo => this.util1DateTo;
	}
}
