/*
 * Loads sales report data for a chosen date range and shows it in one DevExpress grid, dG, whose
 * data source and main view are swapped for each report type. On load, lookup lists of MiscTable
 * entries are filled from database readers and from a filtered view of the MiscTable table, then
 * bound to the grid's lookup editors, and default dates are set. Choosing an entry in cboSales or
 * clicking cmdSalesR calls SSale, which picks wuGetTerm or wuGetTermThai by FrmMain.piDatabase and
 * passes the combo index as the report number 0 to 5. Print, preview and Excel export are driven
 * by the main form through this form's BackColorChanged handler, which toggles pbChangePaper and
 * dispatches on FrmMain.pToolBar. Grid layouts are snapshotted to memory streams and restored from
 * the registry at load, and saved back to the registry on closing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
	public class FrmSalesReportsM : MDIForm
	{
		/// <summary>
		/// Command used only during load for the lookup queries on the shared FrmMain.ConnectionDb
		/// connection.
		/// </summary>
		private System.Data.Common.DbCommand cmdSystem;

		/// <summary>
		/// Command that carries every report query; its two DateTime parameters are added once by
		/// wuSetParameter and given new values before each query.
		/// </summary>
		private System.Data.Common.DbCommand cmdLorveNia;

		private System.Windows.Forms.ToolTip tipSalesReportsM;

		private Color pcBackColor;

		/// <summary>
		/// Toggled on each BackColorChanged; the change that finds it set runs the pending toolbar
		/// action.
		/// </summary>
		private bool pbChangePaper;

		/// <summary>
		/// Stays false until the end of FrmSalesReportsM_Load, so cboSales selection changes before
		/// then do not run a report query.
		/// </summary>
		private bool pbActivate;

		/// <summary>
		/// Designer height captured in the constructor and passed to the GeneralPurpose sizing and
		/// form-state helpers as the reference size.
		/// </summary>
		private int npFormHeight;

		private int npFormWidth;

		private LorveNiaEnum.RefreshToolbarText prRefresh;

		private HelpProvider helMain;

		private dsInventory _dsInventory;

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

		private ComboBox cboSales;

		private Label lblSales;

		private dsCommon _dsCommon;

		private Label lblTDay;

		private DateTimePicker dtpEDay;

		private DateTimePicker dtpBDay;

		private Label lblBDay;

		private DevExpress.XtraGrid.GridControl dG;

		private DevExpress.XtraGrid.Views.Grid.GridView grdSalesR;

		private DevExpress.XtraGrid.Views.Grid.GridView grdSalesSummary;

		private DevExpress.XtraGrid.Views.Grid.GridView grdSales;

		private SaveFileDialog savSales;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpStore;

		/// <summary>
		/// Filtered view over _dsCommon.MiscTable; wuGetFindComboBox rewrites its RowFilter for
		/// each lookup list it builds.
		/// </summary>
		private DataView dvMiscTable;

		private DevExpress.XtraGrid.Views.Grid.GridView grdSalesDetail;

		private DataView _Inventory;

		private dsInventoryR _dsInventoryR;

		private DataView _SalesDetail;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpUnit;

		private DevExpress.XtraGrid.Columns.GridColumn colDItemCode;

		private DevExpress.XtraGrid.Columns.GridColumn colDItemName;

		private DevExpress.XtraGrid.Columns.GridColumn colDQty;

		private DevExpress.XtraGrid.Columns.GridColumn colDPrice;

		private DevExpress.XtraGrid.Columns.GridColumn colDAmount;

		private DevExpress.XtraGrid.Columns.GridColumn colDDiscount;

		private DevExpress.XtraGrid.Columns.GridColumn colDNetAmount;

		private DevExpress.XtraGrid.Columns.GridColumn colDDocNo;

		private DevExpress.XtraGrid.Columns.GridColumn colDDocDate;

		private DevExpress.XtraGrid.Columns.GridColumn colDFreeQty;

		private DevExpress.XtraGrid.Columns.GridColumn colDRate;

		private DevExpress.XtraGrid.Columns.GridColumn colDUnit;

		private DevExpress.XtraGrid.Columns.GridColumn colDStore;

		private DevExpress.XtraGrid.Columns.GridColumn colDRemark;

		private DevExpress.XtraGrid.Columns.GridColumn colDRefNo;

		private DevExpress.XtraGrid.Columns.GridColumn colDCost;

		private DevExpress.XtraGrid.Columns.GridColumn colDBranch;

		private DevExpress.XtraGrid.Columns.GridColumn colDBranchName;

		private DevExpress.XtraGrid.Columns.GridColumn colDInfo1;

		private DevExpress.XtraGrid.Columns.GridColumn colDInfo2;

		private DevExpress.XtraGrid.Columns.GridColumn colDInfo3;

		private DevExpress.XtraGrid.Columns.GridColumn colDInfo4;

		private DevExpress.XtraGrid.Columns.GridColumn colDGroup;

		private DevExpress.XtraGrid.Columns.GridColumn colDClass1;

		private Button cmdSalesR;

		private DataView _Sales;

		private DataView _SalesR;

		private DevExpress.XtraGrid.Columns.GridColumn colRDocNo;

		private DevExpress.XtraGrid.Columns.GridColumn colRTotal;

		private DevExpress.XtraGrid.Columns.GridColumn colRCustomerCode;

		private DevExpress.XtraGrid.Columns.GridColumn colRNetAmount;

		private DevExpress.XtraGrid.Columns.GridColumn colRCustomerName;

		private DevExpress.XtraGrid.Columns.GridColumn colRDueDate;

		private DevExpress.XtraGrid.Columns.GridColumn colRBranch;

		private DevExpress.XtraGrid.Columns.GridColumn colRGroup;

		private DevExpress.XtraGrid.Columns.GridColumn colRSalesPerson;

		private DevExpress.XtraGrid.Columns.GridColumn colRStore;

		private DevExpress.XtraGrid.Columns.GridColumn colRCategory;

		private DevExpress.XtraGrid.Columns.GridColumn colRDays;

		private DevExpress.XtraGrid.Columns.GridColumn colRRemark;

		private DevExpress.XtraGrid.Columns.GridColumn colSumItemCode;

		private DevExpress.XtraGrid.Columns.GridColumn colSumItemName;

		private DevExpress.XtraGrid.Columns.GridColumn colSumQty;

		private DevExpress.XtraGrid.Columns.GridColumn colSumUnit;

		private DevExpress.XtraGrid.Columns.GridColumn colSumPrice;

		private DevExpress.XtraGrid.Columns.GridColumn colSumAmount;

		private DevExpress.XtraGrid.Columns.GridColumn colSumDiscount;

		private DevExpress.XtraGrid.Columns.GridColumn colSumNetAmount;

		private DevExpress.XtraGrid.Columns.GridColumn colSumRate;

		private DevExpress.XtraGrid.Columns.GridColumn colSumFreeQty;

		private DevExpress.XtraGrid.Columns.GridColumn colSumNote;

		private DevExpress.XtraGrid.Columns.GridColumn colSumDate;

		private DevExpress.XtraGrid.Columns.GridColumn colSumDocNo;

		private DevExpress.XtraGrid.Columns.GridColumn colSumCost;

		private DevExpress.XtraGrid.Columns.GridColumn colSumStore;

		private DevExpress.XtraGrid.Columns.GridColumn colSDocNo;

		private DevExpress.XtraGrid.Columns.GridColumn colSDocDate;

		private DevExpress.XtraGrid.Columns.GridColumn colSTotal;

		private DevExpress.XtraGrid.Columns.GridColumn colSCustomerCode;

		private DevExpress.XtraGrid.Columns.GridColumn colSNetAmount;

		private DevExpress.XtraGrid.Columns.GridColumn colSCustomerName;

		private DevExpress.XtraGrid.Columns.GridColumn colSDueDate;

		private DevExpress.XtraGrid.Columns.GridColumn colSBranch;

		private DevExpress.XtraGrid.Columns.GridColumn colSBranchName;

		private DevExpress.XtraGrid.Columns.GridColumn colSGroup;

		private DevExpress.XtraGrid.Columns.GridColumn colSSalesPerson;

		private DevExpress.XtraGrid.Columns.GridColumn colSStore;

		private DevExpress.XtraGrid.Columns.GridColumn colSCategory;

		private DevExpress.XtraGrid.Columns.GridColumn colSDays;

		private DevExpress.XtraGrid.Columns.GridColumn colSRemark;

		private DevExpress.XtraGrid.Columns.GridColumn colRNetAmount2;

		private DevExpress.XtraGrid.Columns.GridColumn colSNetAmount2;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpPaymentType;

		private DevExpress.XtraGrid.Columns.GridColumn colRPaymentType;

		private DevExpress.XtraGrid.Columns.GridColumn colSPaymentType;

		private DevExpress.XtraGrid.Columns.GridColumn colRAmountA;

		private DevExpress.XtraGrid.Columns.GridColumn colRAmountB;

		private DevExpress.XtraGrid.Columns.GridColumn colSBalance;

		private DevExpress.XtraGrid.Columns.GridColumn colRBalance;

		private DevExpress.XtraGrid.Columns.GridColumn colDClass2;

		private DevExpress.XtraGrid.Columns.GridColumn colDInfo5;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpBranch;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpGroup;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpSalesPerson;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpCategory;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpClass1;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpClass2;

		private DevExpress.XtraGrid.Columns.GridColumn colRDocDate;

		private DevExpress.XtraGrid.Columns.GridColumn colDAmountB;

		private DevExpress.XtraGrid.Columns.GridColumn colDAmountC;

		private DevExpress.XtraGrid.Columns.GridColumn colDInfo6;

		private Container components;

		/// <summary>
		/// Read by frmSalesSummaryM_Shown and frmSalesSummaryM_Enter; Enter resets it to false
		/// before rerunning the Shown logic.
		/// </summary>
		private bool pbMaximized;

		private DbProviderClass DbaSystem = new DbProviderClass();

		/// <summary>
		/// True until the last step of load, so frmSalesSummaryM_Shown does not take its early
		/// return while loading.
		/// </summary>
		private bool pbFirstLoad = true;

		/// <summary>
		/// Each of these lists holds MiscTable code/name pairs and serves as DataSource for the
		/// matching lookup editor on the grid columns.
		/// </summary>
		private ArrayList pcpStore = new ArrayList();

		private ArrayList pcpClass1 = new ArrayList();

		private ArrayList pcpClass2 = new ArrayList();

		private ArrayList pcpUnit = new ArrayList();

		private ArrayList pcpBranch = new ArrayList();

		private ArrayList pcpGroup = new ArrayList();

		private ArrayList pcpExtra = new ArrayList();

		private ArrayList pcpSalesPerson = new ArrayList();

		private ArrayList pcpPaymentType = new ArrayList();

		private ArrayList pcpCategory = new ArrayList();

		private GeneralPurpose pcGeneralPurpose = new GeneralPurpose();

		/// <summary>
		/// These streams hold the designer layout of each view, captured by
		/// setLayout_Changed(false) before the registry layouts are applied, so the group-panel
		/// menu item can put the views back to that layout.
		/// </summary>
		private System.IO.MemoryStream grdSalesRLayout = new System.IO.MemoryStream();

		private System.IO.MemoryStream grdSalesSummaryLayout = new System.IO.MemoryStream();

		private System.IO.MemoryStream grdSalesLayout = new System.IO.MemoryStream();

		private System.IO.MemoryStream grdSalesDetailLayout = new System.IO.MemoryStream();

		public FrmSalesReportsM()
		{
			// Must run first: LoadLabel and the lines below set properties on controls and summary
			// items created there.
			InitializeComponent();
			// Created before LoadLabel, which calls SetToolTip on it.
			this.tipSalesReportsM = new System.Windows.Forms.ToolTip();
			this.LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// Recorded after InitializeComponent, so these hold the designer size rather than any
			// size restored later.
			npFormWidth = this.Width;
			npFormHeight = this.Height;
			helMain.HelpNamespace = FrmMain.pszHelpFile;
			colSumQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			colSumFreeQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			colDQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			colDFreeQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			colSumRate.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			// The quantity format from FrmMain.pszNumberF0 is wrapped by two fixed pieces to form
			// a summary display format.
			string pszSummaryFormat = bv.axad(59668) + FrmMain.pszNumberF0 + bv.axad(59656);
			colDQty.SummaryItem.DisplayFormat = pszSummaryFormat;
			colDFreeQty.SummaryItem.DisplayFormat = pszSummaryFormat;
			// GroupSummary index 0 and 4 are, in InitializeComponent's order, the Sum items on
			// colDQty and colDFreeQty, so those indexes must follow any reordering of that list.
			grdSalesDetail.GroupSummary[0].DisplayFormat = pszSummaryFormat;
			grdSalesDetail.GroupSummary[4].DisplayFormat = pszSummaryFormat;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The layout streams are owned by this form and are released only on the managed
				// disposing path, alongside the designer components.
				grdSalesRLayout.Dispose();
				grdSalesSummaryLayout.Dispose();
				grdSalesLayout.Dispose();
				grdSalesDetailLayout.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds four grid views on dG: grdSalesR is the initial main view, and grdSalesSummary,
		/// grdSales and grdSalesDetail are attached as level templates under relation names. The
		/// report methods later replace both DataSource and MainView, and LoadLabel overwrites most
		/// captions set here.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesReportsM));
			this.grdSalesSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSumItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumUnit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumFreeQty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumNote = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumCost = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSumStore = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpStore = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.dG = new DevExpress.XtraGrid.GridControl();
			this.grdSales = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSTotal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSBranch = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSBranchName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSGroup = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colSSalesPerson = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpSalesPerson = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colSStore = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSCategory = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpCategory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colSDays = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSRemark = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSNetAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpPaymentType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colSBalance = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdSalesDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colDItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDQty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDFreeQty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDUnit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDStore = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDRemark = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDBranch = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDBranchName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDCost = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDInfo1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDInfo2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDInfo3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDInfo4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDGroup = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDClass1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpClass1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colDClass2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpClass2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colDInfo5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDAmountB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDAmountC = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDInfo6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdSalesR = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colRDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRBranch = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpBranch = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colRTotal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRGroup = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRSalesPerson = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRStore = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRCategory = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRDays = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRRemark = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRNetAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRAmountA = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRAmountB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRBalance = new DevExpress.XtraGrid.Columns.GridColumn();
			this.helMain = new System.Windows.Forms.HelpProvider();
			this._dsInventory = new LorveNia.dsInventory();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.cmdSalesR = new System.Windows.Forms.Button();
			this.lblTDay = new System.Windows.Forms.Label();
			this.dtpEDay = new System.Windows.Forms.DateTimePicker();
			this.dtpBDay = new System.Windows.Forms.DateTimePicker();
			this.lblBDay = new System.Windows.Forms.Label();
			this.cboSales = new System.Windows.Forms.ComboBox();
			this.lblSales = new System.Windows.Forms.Label();
			this._SalesR = new System.Data.DataView();
			this._dsCommon = new LorveNia.dsCommon();
			this.savSales = new System.Windows.Forms.SaveFileDialog();
			this.dvMiscTable = new System.Data.DataView();
			this._Inventory = new System.Data.DataView();
			this._dsInventoryR = new LorveNia.dsInventoryR();
			this._SalesDetail = new System.Data.DataView();
			this._Sales = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.grdSalesSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpStore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpSalesPerson)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSalesDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpClass1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpClass2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSalesR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpBranch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dsInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._SalesR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dsCommon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Inventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dsInventoryR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._SalesDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._Sales)).BeginInit();
			this.SuspendLayout();
			// 
			// grdSalesSummary
			// 
			this.grdSalesSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSumItemCode,
            this.colSumItemName,
            this.colSumQty,
            this.colSumUnit,
            this.colSumPrice,
            this.colSumAmount,
            this.colSumDiscount,
            this.colSumNetAmount,
            this.colSumRate,
            this.colSumFreeQty,
            this.colSumNote,
            this.colSumDate,
            this.colSumDocNo,
            this.colSumCost,
            this.colSumStore});
			this.grdSalesSummary.GridControl = this.dG;
			this.grdSalesSummary.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.grdSalesSummary.Name = bv.axad(18170);
			this.grdSalesSummary.OptionsBehavior.Editable = false;
			this.grdSalesSummary.OptionsDetail.ShowDetailTabs = false;
			this.grdSalesSummary.OptionsView.ShowGroupPanel = false;
			// 
			// colSumItemCode
			// 
			this.colSumItemCode.Caption = bv.axad(18160);
			this.colSumItemCode.FieldName = bv.axad(4542);
			this.colSumItemCode.Name = bv.axad(18160);
			this.colSumItemCode.Visible = true;
			this.colSumItemCode.VisibleIndex = 0;
			this.colSumItemCode.Width = 110;
			// 
			// colSumItemName
			// 
			this.colSumItemName.Caption = bv.axad(18072);
			this.colSumItemName.FieldName = bv.axad(4525);
			this.colSumItemName.Name = bv.axad(18072);
			this.colSumItemName.Visible = true;
			this.colSumItemName.VisibleIndex = 1;
			this.colSumItemName.Width = 175;
			// 
			// colSumQty
			// 
			this.colSumQty.Caption = bv.axad(18069);
			this.colSumQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumQty.FieldName = bv.axad(16602);
			this.colSumQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumQty.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumQty.Name = bv.axad(18069);
			this.colSumQty.Visible = true;
			this.colSumQty.VisibleIndex = 2;
			// 
			// colSumUnit
			// 
			this.colSumUnit.Caption = bv.axad(18054);
			this.colSumUnit.ColumnEdit = this.lkpUnit;
			this.colSumUnit.FieldName = bv.axad(18387);
			this.colSumUnit.Name = bv.axad(18054);
			this.colSumUnit.OptionsColumn.AllowEdit = false;
			this.colSumUnit.Visible = true;
			this.colSumUnit.VisibleIndex = 3;
			// 
			// lkpUnit
			// 
			this.lkpUnit.AutoHeight = false;
			this.lkpUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpUnit.DisplayMember = bv.axad(4525);
			this.lkpUnit.Name = bv.axad(16756);
			this.lkpUnit.NullText = "";
			this.lkpUnit.ValueMember = bv.axad(4916);
			// 
			// colSumPrice
			// 
			this.colSumPrice.Caption = bv.axad(18099);
			this.colSumPrice.DisplayFormat.FormatString = bv.axad(18363);
			this.colSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumPrice.FieldName = bv.axad(18361);
			this.colSumPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumPrice.Name = bv.axad(18099);
			this.colSumPrice.Visible = true;
			this.colSumPrice.VisibleIndex = 4;
			// 
			// colSumAmount
			// 
			this.colSumAmount.Caption = bv.axad(18086);
			this.colSumAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colSumAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumAmount.FieldName = bv.axad(18336);
			this.colSumAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumAmount.Name = bv.axad(18086);
			this.colSumAmount.Visible = true;
			this.colSumAmount.VisibleIndex = 5;
			// 
			// colSumDiscount
			// 
			this.colSumDiscount.Caption = bv.axad(16716);
			this.colSumDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumDiscount.FieldName = bv.axad(16512);
			this.colSumDiscount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumDiscount.Name = bv.axad(16716);
			this.colSumDiscount.Visible = true;
			this.colSumDiscount.VisibleIndex = 6;
			// 
			// colSumNetAmount
			// 
			this.colSumNetAmount.Caption = bv.axad(18427);
			this.colSumNetAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colSumNetAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumNetAmount.FieldName = bv.axad(16555);
			this.colSumNetAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumNetAmount.Name = bv.axad(18427);
			this.colSumNetAmount.Visible = true;
			this.colSumNetAmount.VisibleIndex = 7;
			// 
			// colSumRate
			// 
			this.colSumRate.Caption = bv.axad(18420);
			this.colSumRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumRate.FieldName = bv.axad(33032);
			this.colSumRate.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumRate.Name = bv.axad(18420);
			this.colSumRate.Visible = true;
			this.colSumRate.VisibleIndex = 8;
			// 
			// colSumFreeQty
			// 
			this.colSumFreeQty.Caption = bv.axad(18401);
			this.colSumFreeQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumFreeQty.FieldName = bv.axad(16636);
			this.colSumFreeQty.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumFreeQty.Name = bv.axad(18401);
			this.colSumFreeQty.Visible = true;
			this.colSumFreeQty.VisibleIndex = 9;
			// 
			// colSumNote
			// 
			this.colSumNote.Caption = bv.axad(18318);
			this.colSumNote.FieldName = bv.axad(53507);
			this.colSumNote.Name = bv.axad(18318);
			this.colSumNote.Visible = true;
			this.colSumNote.VisibleIndex = 10;
			// 
			// colSumDate
			// 
			this.colSumDate.Caption = bv.axad(18359);
			this.colSumDate.DisplayFormat.FormatString = bv.axad(4328);
			this.colSumDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSumDate.FieldName = bv.axad(18471);
			this.colSumDate.Name = bv.axad(18359);
			this.colSumDate.Visible = true;
			this.colSumDate.VisibleIndex = 11;
			// 
			// colSumDocNo
			// 
			this.colSumDocNo.Caption = bv.axad(18011);
			this.colSumDocNo.FieldName = bv.axad(18031);
			this.colSumDocNo.Name = bv.axad(18011);
			this.colSumDocNo.Visible = true;
			this.colSumDocNo.VisibleIndex = 12;
			// 
			// colSumCost
			// 
			this.colSumCost.Caption = bv.axad(18034);
			this.colSumCost.DisplayFormat.FormatString = bv.axad(18363);
			this.colSumCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSumCost.FieldName = bv.axad(17172);
			this.colSumCost.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSumCost.Name = bv.axad(18034);
			this.colSumCost.Visible = true;
			this.colSumCost.VisibleIndex = 13;
			// 
			// colSumStore
			// 
			this.colSumStore.Caption = bv.axad(19162);
			this.colSumStore.ColumnEdit = this.lkpStore;
			this.colSumStore.FieldName = bv.axad(18279);
			this.colSumStore.Name = bv.axad(19162);
			this.colSumStore.OptionsColumn.AllowEdit = false;
			this.colSumStore.Visible = true;
			this.colSumStore.VisibleIndex = 14;
			this.colSumStore.Width = 125;
			// 
			// lkpStore
			// 
			this.lkpStore.AutoHeight = false;
			this.lkpStore.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpStore.DisplayMember = bv.axad(4525);
			this.lkpStore.Name = bv.axad(30028);
			this.lkpStore.NullText = "";
			this.lkpStore.ValueMember = bv.axad(4916);
			// 
			// dG
			// 
			this.dG.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode1.LevelTemplate = this.grdSalesSummary;
			gridLevelNode1.RelationName = bv.axad(17974);
			gridLevelNode2.LevelTemplate = this.grdSales;
			gridLevelNode2.RelationName = bv.axad(110780);
			gridLevelNode3.LevelTemplate = this.grdSalesDetail;
			gridLevelNode3.RelationName = bv.axad(110775);
			this.dG.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3});
			this.dG.Location = new System.Drawing.Point(0, 0);
			this.dG.MainView = this.grdSalesR;
			this.dG.Name = bv.axad(4507);
			this.dG.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lkpStore,
            this.lkpUnit,
            this.lkpPaymentType,
            this.lkpGroup,
            this.lkpSalesPerson,
            this.lkpCategory,
            this.lkpBranch,
            this.lkpClass1,
            this.lkpClass2});
			this.dG.Size = new System.Drawing.Size(677, 288);
			this.dG.TabIndex = 0;
			this.dG.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdSales,
            this.grdSalesDetail,
            this.grdSalesR,
            this.grdSalesSummary});
			// 
			// grdSales
			// 
			this.grdSales.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSDocNo,
            this.colSDocDate,
            this.colSTotal,
            this.colSCustomerCode,
            this.colSNetAmount,
            this.colSCustomerName,
            this.colSDueDate,
            this.colSBranch,
            this.colSBranchName,
            this.colSGroup,
            this.colSSalesPerson,
            this.colSStore,
            this.colSCategory,
            this.colSDays,
            this.colSRemark,
            this.colSNetAmount2,
            this.colSPaymentType,
            this.colSBalance});
			this.grdSales.GridControl = this.dG;
			this.grdSales.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.grdSales.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18120), this.colSTotal, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16555), this.colSNetAmount, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(57317), this.colSNetAmount2, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(17071), this.colSBalance, bv.axad(18112))});
			this.grdSales.Name = bv.axad(18381);
			this.grdSales.OptionsBehavior.Editable = false;
			this.grdSales.OptionsView.ShowFooter = true;
			this.grdSales.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewPopupMenuShowing);
			// 
			// colSDocNo
			// 
			this.colSDocNo.Caption = bv.axad(19159);
			this.colSDocNo.FieldName = bv.axad(18031);
			this.colSDocNo.Name = bv.axad(19159);
			this.colSDocNo.Visible = true;
			this.colSDocNo.VisibleIndex = 0;
			this.colSDocNo.Width = 90;
			// 
			// colSDocDate
			// 
			this.colSDocDate.Caption = bv.axad(18023);
			this.colSDocDate.DisplayFormat.FormatString = bv.axad(4328);
			this.colSDocDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSDocDate.FieldName = bv.axad(4334);
			this.colSDocDate.Name = bv.axad(18023);
			this.colSDocDate.Visible = true;
			this.colSDocDate.VisibleIndex = 1;
			// 
			// colSTotal
			// 
			this.colSTotal.Caption = bv.axad(17934);
			this.colSTotal.DisplayFormat.FormatString = bv.axad(18363);
			this.colSTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSTotal.FieldName = bv.axad(18120);
			this.colSTotal.GroupFormat.FormatString = bv.axad(18363);
			this.colSTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSTotal.Name = bv.axad(17934);
			this.colSTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18120), bv.axad(18112))});
			this.colSTotal.Visible = true;
			this.colSTotal.VisibleIndex = 2;
			// 
			// colSCustomerCode
			// 
			this.colSCustomerCode.Caption = bv.axad(19136);
			this.colSCustomerCode.FieldName = bv.axad(18092);
			this.colSCustomerCode.Name = bv.axad(19136);
			this.colSCustomerCode.Visible = true;
			this.colSCustomerCode.VisibleIndex = 3;
			this.colSCustomerCode.Width = 110;
			// 
			// colSNetAmount
			// 
			this.colSNetAmount.Caption = bv.axad(19197);
			this.colSNetAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colSNetAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSNetAmount.FieldName = bv.axad(16555);
			this.colSNetAmount.GroupFormat.FormatString = bv.axad(18363);
			this.colSNetAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSNetAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSNetAmount.Name = bv.axad(19197);
			this.colSNetAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16555), bv.axad(18112))});
			this.colSNetAmount.Visible = true;
			this.colSNetAmount.VisibleIndex = 4;
			// 
			// colSCustomerName
			// 
			this.colSCustomerName.Caption = bv.axad(19182);
			this.colSCustomerName.FieldName = bv.axad(20148);
			this.colSCustomerName.Name = bv.axad(19182);
			this.colSCustomerName.Visible = true;
			this.colSCustomerName.VisibleIndex = 5;
			this.colSCustomerName.Width = 110;
			// 
			// colSDueDate
			// 
			this.colSDueDate.Caption = bv.axad(19099);
			this.colSDueDate.DisplayFormat.FormatString = bv.axad(4328);
			this.colSDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSDueDate.FieldName = bv.axad(32655);
			this.colSDueDate.Name = bv.axad(19099);
			this.colSDueDate.Visible = true;
			this.colSDueDate.VisibleIndex = 6;
			// 
			// colSBranch
			// 
			this.colSBranch.Caption = bv.axad(19092);
			this.colSBranch.FieldName = bv.axad(18157);
			this.colSBranch.Name = bv.axad(19092);
			this.colSBranch.Visible = true;
			this.colSBranch.VisibleIndex = 7;
			// 
			// colSBranchName
			// 
			this.colSBranchName.Caption = bv.axad(18860);
			this.colSBranchName.FieldName = bv.axad(19669);
			this.colSBranchName.Name = bv.axad(18860);
			this.colSBranchName.Visible = true;
			this.colSBranchName.VisibleIndex = 8;
			this.colSBranchName.Width = 175;
			// 
			// colSGroup
			// 
			this.colSGroup.Caption = bv.axad(18521);
			this.colSGroup.ColumnEdit = this.lkpGroup;
			this.colSGroup.FieldName = bv.axad(20014);
			this.colSGroup.Name = bv.axad(18521);
			this.colSGroup.Visible = true;
			this.colSGroup.VisibleIndex = 9;
			this.colSGroup.Width = 125;
			// 
			// lkpGroup
			// 
			this.lkpGroup.AutoHeight = false;
			this.lkpGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpGroup.DisplayMember = bv.axad(4525);
			this.lkpGroup.Name = bv.axad(29968);
			this.lkpGroup.NullText = "";
			this.lkpGroup.ValueMember = bv.axad(4916);
			// 
			// colSSalesPerson
			// 
			this.colSSalesPerson.Caption = bv.axad(19129);
			this.colSSalesPerson.ColumnEdit = this.lkpSalesPerson;
			this.colSSalesPerson.FieldName = bv.axad(18393);
			this.colSSalesPerson.Name = bv.axad(19129);
			this.colSSalesPerson.Visible = true;
			this.colSSalesPerson.VisibleIndex = 10;
			// 
			// lkpSalesPerson
			// 
			this.lkpSalesPerson.AutoHeight = false;
			this.lkpSalesPerson.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpSalesPerson.DisplayMember = bv.axad(4525);
			this.lkpSalesPerson.Name = bv.axad(18634);
			this.lkpSalesPerson.NullText = "";
			this.lkpSalesPerson.ValueMember = bv.axad(4916);
			// 
			// colSStore
			// 
			this.colSStore.Caption = bv.axad(18503);
			this.colSStore.ColumnEdit = this.lkpStore;
			this.colSStore.FieldName = bv.axad(18279);
			this.colSStore.Name = bv.axad(18503);
			this.colSStore.OptionsColumn.AllowEdit = false;
			this.colSStore.Visible = true;
			this.colSStore.VisibleIndex = 11;
			this.colSStore.Width = 125;
			// 
			// colSCategory
			// 
			this.colSCategory.Caption = bv.axad(603086);
			this.colSCategory.ColumnEdit = this.lkpCategory;
			this.colSCategory.FieldName = bv.axad(16761);
			this.colSCategory.Name = bv.axad(603086);
			this.colSCategory.Visible = true;
			this.colSCategory.VisibleIndex = 12;
			// 
			// lkpCategory
			// 
			this.lkpCategory.AutoHeight = false;
			this.lkpCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpCategory.DisplayMember = bv.axad(4525);
			this.lkpCategory.Name = bv.axad(19204);
			this.lkpCategory.NullText = "";
			this.lkpCategory.ValueMember = bv.axad(4916);
			// 
			// colSDays
			// 
			this.colSDays.Caption = bv.axad(603131);
			this.colSDays.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSDays.FieldName = bv.axad(16723);
			this.colSDays.Name = bv.axad(603131);
			this.colSDays.Visible = true;
			this.colSDays.VisibleIndex = 13;
			// 
			// colSRemark
			// 
			this.colSRemark.Caption = bv.axad(603124);
			this.colSRemark.FieldName = bv.axad(53559);
			this.colSRemark.Name = bv.axad(603124);
			this.colSRemark.Visible = true;
			this.colSRemark.VisibleIndex = 14;
			// 
			// colSNetAmount2
			// 
			this.colSNetAmount2.Caption = bv.axad(603105);
			this.colSNetAmount2.DisplayFormat.FormatString = bv.axad(18363);
			this.colSNetAmount2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSNetAmount2.FieldName = bv.axad(57317);
			this.colSNetAmount2.GroupFormat.FormatString = bv.axad(18363);
			this.colSNetAmount2.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSNetAmount2.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSNetAmount2.Name = bv.axad(603105);
			this.colSNetAmount2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(57317), bv.axad(18112))});
			this.colSNetAmount2.Visible = true;
			this.colSNetAmount2.VisibleIndex = 15;
			// 
			// colSPaymentType
			// 
			this.colSPaymentType.Caption = bv.axad(603026);
			this.colSPaymentType.ColumnEdit = this.lkpPaymentType;
			this.colSPaymentType.FieldName = bv.axad(18224);
			this.colSPaymentType.Name = bv.axad(603026);
			this.colSPaymentType.Visible = true;
			this.colSPaymentType.VisibleIndex = 16;
			// 
			// lkpPaymentType
			// 
			this.lkpPaymentType.AutoHeight = false;
			this.lkpPaymentType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
			this.lkpPaymentType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(4525), bv.axad(4525)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(4916), bv.axad(4916))});
			this.lkpPaymentType.DisplayMember = bv.axad(4525);
			this.lkpPaymentType.Name = bv.axad(18004);
			this.lkpPaymentType.NullText = "";
			this.lkpPaymentType.ValueMember = bv.axad(4916);
			// 
			// colSBalance
			// 
			this.colSBalance.Caption = bv.axad(603023);
			this.colSBalance.DisplayFormat.FormatString = bv.axad(18363);
			this.colSBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSBalance.FieldName = bv.axad(17071);
			this.colSBalance.GroupFormat.FormatString = bv.axad(18363);
			this.colSBalance.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSBalance.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSBalance.Name = bv.axad(603023);
			this.colSBalance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(17071), bv.axad(18112))});
			// 
			// grdSalesDetail
			// 
			this.grdSalesDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDItemCode,
            this.colDItemName,
            this.colDQty,
            this.colDPrice,
            this.colDAmount,
            this.colDDiscount,
            this.colDNetAmount,
            this.colDDocNo,
            this.colDDocDate,
            this.colDFreeQty,
            this.colDRate,
            this.colDUnit,
            this.colDStore,
            this.colDRemark,
            this.colDBranch,
            this.colDBranchName,
            this.colDRefNo,
            this.colDCost,
            this.colDInfo1,
            this.colDInfo2,
            this.colDInfo3,
            this.colDInfo4,
            this.colDGroup,
            this.colDClass1,
            this.colDClass2,
            this.colDInfo5,
            this.colDAmountB,
            this.colDAmountC,
            this.colDInfo6});
			this.grdSalesDetail.GridControl = this.dG;
			this.grdSalesDetail.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16602), this.colDQty, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, bv.axad(18361), this.colDPrice, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18336), this.colDAmount, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16555), this.colDNetAmount, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16636), this.colDFreeQty, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, bv.axad(33032), this.colDRate, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(17172), this.colDCost, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(58498), this.colDAmountB, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(53563), this.colDAmountC, bv.axad(18112))});
			this.grdSalesDetail.Name = bv.axad(603064);
			this.grdSalesDetail.OptionsBehavior.Editable = false;
			this.grdSalesDetail.OptionsView.ColumnAutoWidth = false;
			this.grdSalesDetail.OptionsView.ShowFooter = true;
			this.grdSalesDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewPopupMenuShowing);
			// 
			// colDItemCode
			// 
			this.colDItemCode.Caption = bv.axad(18506);
			this.colDItemCode.FieldName = bv.axad(4542);
			this.colDItemCode.Name = bv.axad(18506);
			this.colDItemCode.Visible = true;
			this.colDItemCode.VisibleIndex = 0;
			this.colDItemCode.Width = 90;
			// 
			// colDItemName
			// 
			this.colDItemName.Caption = bv.axad(18544);
			this.colDItemName.FieldName = bv.axad(4525);
			this.colDItemName.Name = bv.axad(18544);
			this.colDItemName.Visible = true;
			this.colDItemName.VisibleIndex = 1;
			this.colDItemName.Width = 175;
			// 
			// colDQty
			// 
			this.colDQty.Caption = bv.axad(18541);
			this.colDQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDQty.FieldName = bv.axad(16602);
			this.colDQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDQty.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDQty.Name = bv.axad(18541);
			this.colDQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
			this.colDQty.Visible = true;
			this.colDQty.VisibleIndex = 2;
			// 
			// colDPrice
			// 
			this.colDPrice.Caption = bv.axad(18462);
			this.colDPrice.DisplayFormat.FormatString = bv.axad(18363);
			this.colDPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDPrice.FieldName = bv.axad(18361);
			this.colDPrice.GroupFormat.FormatString = bv.axad(18363);
			this.colDPrice.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDPrice.Name = bv.axad(18462);
			this.colDPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, bv.axad(18361), bv.axad(18112))});
			this.colDPrice.Visible = true;
			this.colDPrice.VisibleIndex = 3;
			// 
			// colDAmount
			// 
			this.colDAmount.Caption = bv.axad(18443);
			this.colDAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colDAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDAmount.FieldName = bv.axad(18336);
			this.colDAmount.GroupFormat.FormatString = bv.axad(18363);
			this.colDAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDAmount.Name = bv.axad(18443);
			this.colDAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18336), bv.axad(18112))});
			this.colDAmount.Visible = true;
			this.colDAmount.VisibleIndex = 4;
			// 
			// colDDiscount
			// 
			this.colDDiscount.Caption = bv.axad(18489);
			this.colDDiscount.DisplayFormat.FormatString = bv.axad(18363);
			this.colDDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDDiscount.FieldName = bv.axad(16512);
			this.colDDiscount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDDiscount.Name = bv.axad(18489);
			this.colDDiscount.Visible = true;
			this.colDDiscount.VisibleIndex = 5;
			// 
			// colDNetAmount
			// 
			this.colDNetAmount.Caption = bv.axad(18474);
			this.colDNetAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colDNetAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDNetAmount.FieldName = bv.axad(16555);
			this.colDNetAmount.GroupFormat.FormatString = bv.axad(18363);
			this.colDNetAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDNetAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDNetAmount.Name = bv.axad(18474);
			this.colDNetAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16555), bv.axad(18112))});
			this.colDNetAmount.Visible = true;
			this.colDNetAmount.VisibleIndex = 6;
			// 
			// colDDocNo
			// 
			this.colDDocNo.Caption = bv.axad(18649);
			this.colDDocNo.FieldName = bv.axad(4345);
			this.colDDocNo.Name = bv.axad(18649);
			this.colDDocNo.Visible = true;
			this.colDDocNo.VisibleIndex = 7;
			// 
			// colDDocDate
			// 
			this.colDDocDate.Caption = bv.axad(18672);
			this.colDDocDate.FieldName = bv.axad(4334);
			this.colDDocDate.Name = bv.axad(18672);
			this.colDDocDate.Visible = true;
			this.colDDocDate.VisibleIndex = 8;
			// 
			// colDFreeQty
			// 
			this.colDFreeQty.Caption = bv.axad(18669);
			this.colDFreeQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDFreeQty.FieldName = bv.axad(16636);
			this.colDFreeQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDFreeQty.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDFreeQty.Name = bv.axad(18669);
			this.colDFreeQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
			this.colDFreeQty.Visible = true;
			this.colDFreeQty.VisibleIndex = 9;
			// 
			// colDRate
			// 
			this.colDRate.Caption = bv.axad(18590);
			this.colDRate.DisplayFormat.FormatString = bv.axad(18363);
			this.colDRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDRate.FieldName = bv.axad(33032);
			this.colDRate.GroupFormat.FormatString = bv.axad(18363);
			this.colDRate.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDRate.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDRate.Name = bv.axad(18590);
			this.colDRate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, bv.axad(33032), bv.axad(18112))});
			this.colDRate.Visible = true;
			this.colDRate.VisibleIndex = 10;
			// 
			// colDUnit
			// 
			this.colDUnit.Caption = bv.axad(18567);
			this.colDUnit.ColumnEdit = this.lkpUnit;
			this.colDUnit.FieldName = bv.axad(18387);
			this.colDUnit.Name = bv.axad(18567);
			this.colDUnit.OptionsColumn.AllowEdit = false;
			this.colDUnit.Visible = true;
			this.colDUnit.VisibleIndex = 11;
			this.colDUnit.Width = 125;
			// 
			// colDStore
			// 
			this.colDStore.Caption = bv.axad(19284);
			this.colDStore.ColumnEdit = this.lkpStore;
			this.colDStore.FieldName = bv.axad(18279);
			this.colDStore.Name = bv.axad(19284);
			this.colDStore.OptionsColumn.AllowEdit = false;
			this.colDStore.Visible = true;
			this.colDStore.VisibleIndex = 12;
			this.colDStore.Width = 125;
			// 
			// colDRemark
			// 
			this.colDRemark.Caption = bv.axad(19302);
			this.colDRemark.FieldName = bv.axad(53559);
			this.colDRemark.Name = bv.axad(19302);
			this.colDRemark.Visible = true;
			this.colDRemark.VisibleIndex = 13;
			// 
			// colDBranch
			// 
			this.colDBranch.Caption = bv.axad(19211);
			this.colDBranch.FieldName = bv.axad(18157);
			this.colDBranch.Name = bv.axad(19211);
			this.colDBranch.Visible = true;
			this.colDBranch.VisibleIndex = 16;
			// 
			// colDBranchName
			// 
			this.colDBranchName.Caption = bv.axad(19114);
			this.colDBranchName.FieldName = bv.axad(36464);
			this.colDBranchName.Name = bv.axad(19114);
			this.colDBranchName.Visible = true;
			this.colDBranchName.VisibleIndex = 17;
			this.colDBranchName.Width = 175;
			// 
			// colDRefNo
			// 
			this.colDRefNo.Caption = bv.axad(19234);
			this.colDRefNo.FieldName = bv.axad(53548);
			this.colDRefNo.Name = bv.axad(19234);
			this.colDRefNo.Visible = true;
			this.colDRefNo.VisibleIndex = 14;
			// 
			// colDCost
			// 
			this.colDCost.Caption = bv.axad(16658);
			this.colDCost.DisplayFormat.FormatString = bv.axad(18363);
			this.colDCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDCost.FieldName = bv.axad(17172);
			this.colDCost.GroupFormat.FormatString = bv.axad(18363);
			this.colDCost.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDCost.Name = bv.axad(16658);
			this.colDCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(17172), bv.axad(18112))});
			this.colDCost.Visible = true;
			this.colDCost.VisibleIndex = 15;
			// 
			// colDInfo1
			// 
			this.colDInfo1.Caption = bv.axad(603062);
			this.colDInfo1.FieldName = bv.axad(18210);
			this.colDInfo1.Name = bv.axad(603062);
			this.colDInfo1.Visible = true;
			this.colDInfo1.VisibleIndex = 18;
			// 
			// colDInfo2
			// 
			this.colDInfo2.Caption = bv.axad(603043);
			this.colDInfo2.FieldName = bv.axad(19815);
			this.colDInfo2.Name = bv.axad(603043);
			this.colDInfo2.Visible = true;
			this.colDInfo2.VisibleIndex = 19;
			// 
			// colDInfo3
			// 
			this.colDInfo3.Caption = bv.axad(602716);
			this.colDInfo3.FieldName = bv.axad(19751);
			this.colDInfo3.Name = bv.axad(602716);
			this.colDInfo3.Visible = true;
			this.colDInfo3.VisibleIndex = 20;
			// 
			// colDInfo4
			// 
			this.colDInfo4.Caption = bv.axad(602697);
			this.colDInfo4.FieldName = bv.axad(17936);
			this.colDInfo4.Name = bv.axad(602697);
			this.colDInfo4.Visible = true;
			this.colDInfo4.VisibleIndex = 21;
			// 
			// colDGroup
			// 
			this.colDGroup.Caption = bv.axad(602746);
			this.colDGroup.ColumnEdit = this.lkpGroup;
			this.colDGroup.FieldName = bv.axad(20014);
			this.colDGroup.Name = bv.axad(602746);
			this.colDGroup.Visible = true;
			this.colDGroup.VisibleIndex = 22;
			this.colDGroup.Width = 125;
			// 
			// colDClass1
			// 
			this.colDClass1.Caption = bv.axad(602743);
			this.colDClass1.ColumnEdit = this.lkpClass1;
			this.colDClass1.FieldName = bv.axad(18608);
			this.colDClass1.Name = bv.axad(602743);
			this.colDClass1.Visible = true;
			this.colDClass1.VisibleIndex = 23;
			this.colDClass1.Width = 110;
			// 
			// lkpClass1
			// 
			this.lkpClass1.AutoHeight = false;
			this.lkpClass1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpClass1.DisplayMember = bv.axad(4525);
			this.lkpClass1.Name = bv.axad(30014);
			this.lkpClass1.NullText = "";
			this.lkpClass1.ValueMember = bv.axad(4916);
			// 
			// colDClass2
			// 
			this.colDClass2.Caption = bv.axad(602720);
			this.colDClass2.ColumnEdit = this.lkpClass2;
			this.colDClass2.FieldName = bv.axad(19265);
			this.colDClass2.Name = bv.axad(602720);
			this.colDClass2.Visible = true;
			this.colDClass2.VisibleIndex = 24;
			// 
			// lkpClass2
			// 
			this.lkpClass2.AutoHeight = false;
			this.lkpClass2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpClass2.DisplayMember = bv.axad(4525);
			this.lkpClass2.Name = bv.axad(29988);
			this.lkpClass2.NullText = "";
			this.lkpClass2.ValueMember = bv.axad(4916);
			// 
			// colDInfo5
			// 
			this.colDInfo5.Caption = bv.axad(602653);
			this.colDInfo5.FieldName = bv.axad(19219);
			this.colDInfo5.Name = bv.axad(602653);
			this.colDInfo5.Visible = true;
			this.colDInfo5.VisibleIndex = 25;
			// 
			// colDAmountB
			// 
			this.colDAmountB.Caption = bv.axad(602638);
			this.colDAmountB.DisplayFormat.FormatString = bv.axad(18363);
			this.colDAmountB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDAmountB.FieldName = bv.axad(58498);
			this.colDAmountB.Name = bv.axad(602638);
			this.colDAmountB.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(58498), bv.axad(18112))});
			this.colDAmountB.Visible = true;
			this.colDAmountB.VisibleIndex = 26;
			// 
			// colDAmountC
			// 
			this.colDAmountC.Caption = bv.axad(602683);
			this.colDAmountC.DisplayFormat.FormatString = bv.axad(18363);
			this.colDAmountC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDAmountC.FieldName = bv.axad(53563);
			this.colDAmountC.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDAmountC.Name = bv.axad(602683);
			this.colDAmountC.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(53563), bv.axad(18112))});
			this.colDAmountC.Visible = true;
			this.colDAmountC.VisibleIndex = 27;
			// 
			// colDInfo6
			// 
			this.colDInfo6.Caption = bv.axad(602676);
			this.colDInfo6.FieldName = bv.axad(19423);
			this.colDInfo6.Name = bv.axad(602676);
			this.colDInfo6.Visible = true;
			this.colDInfo6.VisibleIndex = 28;
			// 
			// grdSalesR
			// 
			this.grdSalesR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRDocNo,
            this.colRDocDate,
            this.colRBranch,
            this.colRTotal,
            this.colRCustomerCode,
            this.colRNetAmount,
            this.colRCustomerName,
            this.colRDueDate,
            this.colRGroup,
            this.colRSalesPerson,
            this.colRStore,
            this.colRCategory,
            this.colRDays,
            this.colRRemark,
            this.colRNetAmount2,
            this.colRPaymentType,
            this.colRAmountA,
            this.colRAmountB,
            this.colRBalance});
			this.grdSalesR.GridControl = this.dG;
			this.grdSalesR.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.grdSalesR.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18120), this.colRTotal, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16555), this.colRNetAmount, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(57317), this.colRNetAmount2, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(17071), this.colRBalance, bv.axad(18112))});
			this.grdSalesR.Name = bv.axad(4500);
			this.grdSalesR.OptionsBehavior.Editable = false;
			this.grdSalesR.OptionsDetail.ShowDetailTabs = false;
			this.grdSalesR.OptionsPrint.ExpandAllDetails = true;
			this.grdSalesR.OptionsPrint.PrintDetails = true;
			this.grdSalesR.OptionsPrint.PrintPreview = true;
			this.grdSalesR.OptionsView.ShowFooter = true;
			this.grdSalesR.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewPopupMenuShowing);
			// 
			// colRDocNo
			// 
			this.colRDocNo.Caption = bv.axad(4482);
			this.colRDocNo.FieldName = bv.axad(4345);
			this.colRDocNo.Name = bv.axad(4482);
			this.colRDocNo.Visible = true;
			this.colRDocNo.VisibleIndex = 0;
			this.colRDocNo.Width = 90;
			// 
			// colRDocDate
			// 
			this.colRDocDate.Caption = bv.axad(4529);
			this.colRDocDate.DisplayFormat.FormatString = bv.axad(4328);
			this.colRDocDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colRDocDate.FieldName = bv.axad(4334);
			this.colRDocDate.Name = bv.axad(4529);
			this.colRDocDate.Visible = true;
			this.colRDocDate.VisibleIndex = 1;
			// 
			// colRBranch
			// 
			this.colRBranch.Caption = bv.axad(19069);
			this.colRBranch.ColumnEdit = this.lkpBranch;
			this.colRBranch.FieldName = bv.axad(18157);
			this.colRBranch.Name = bv.axad(19069);
			this.colRBranch.Visible = true;
			this.colRBranch.VisibleIndex = 2;
			// 
			// lkpBranch
			// 
			this.lkpBranch.AutoHeight = false;
			this.lkpBranch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpBranch.DisplayMember = bv.axad(4525);
			this.lkpBranch.Name = bv.axad(30058);
			this.lkpBranch.NullText = "";
			this.lkpBranch.ValueMember = bv.axad(4916);
			// 
			// colRTotal
			// 
			this.colRTotal.Caption = bv.axad(4185);
			this.colRTotal.DisplayFormat.FormatString = bv.axad(18363);
			this.colRTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRTotal.FieldName = bv.axad(18120);
			this.colRTotal.GroupFormat.FormatString = bv.axad(18363);
			this.colRTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colRTotal.Name = bv.axad(4185);
			this.colRTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18120), bv.axad(18112))});
			this.colRTotal.Visible = true;
			this.colRTotal.VisibleIndex = 3;
			// 
			// colRCustomerCode
			// 
			this.colRCustomerCode.Caption = bv.axad(4212);
			this.colRCustomerCode.FieldName = bv.axad(18092);
			this.colRCustomerCode.Name = bv.axad(4212);
			this.colRCustomerCode.Visible = true;
			this.colRCustomerCode.VisibleIndex = 4;
			this.colRCustomerCode.Width = 110;
			// 
			// colRNetAmount
			// 
			this.colRNetAmount.Caption = bv.axad(19033);
			this.colRNetAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colRNetAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRNetAmount.FieldName = bv.axad(16555);
			this.colRNetAmount.GroupFormat.FormatString = bv.axad(18363);
			this.colRNetAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRNetAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colRNetAmount.Name = bv.axad(19033);
			this.colRNetAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16555), bv.axad(18112))});
			this.colRNetAmount.Visible = true;
			this.colRNetAmount.VisibleIndex = 5;
			// 
			// colRCustomerName
			// 
			this.colRCustomerName.Caption = bv.axad(19029);
			this.colRCustomerName.FieldName = bv.axad(20148);
			this.colRCustomerName.Name = bv.axad(19029);
			this.colRCustomerName.Visible = true;
			this.colRCustomerName.VisibleIndex = 6;
			this.colRCustomerName.Width = 125;
			// 
			// colRDueDate
			// 
			this.colRDueDate.Caption = bv.axad(19009);
			this.colRDueDate.DisplayFormat.FormatString = bv.axad(4328);
			this.colRDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colRDueDate.FieldName = bv.axad(32655);
			this.colRDueDate.Name = bv.axad(19009);
			this.colRDueDate.Visible = true;
			this.colRDueDate.VisibleIndex = 7;
			// 
			// colRGroup
			// 
			this.colRGroup.Caption = bv.axad(19049);
			this.colRGroup.ColumnEdit = this.lkpGroup;
			this.colRGroup.FieldName = bv.axad(20014);
			this.colRGroup.Name = bv.axad(19049);
			this.colRGroup.Visible = true;
			this.colRGroup.VisibleIndex = 8;
			this.colRGroup.Width = 125;
			// 
			// colRSalesPerson
			// 
			this.colRSalesPerson.Caption = bv.axad(19045);
			this.colRSalesPerson.ColumnEdit = this.lkpSalesPerson;
			this.colRSalesPerson.FieldName = bv.axad(18393);
			this.colRSalesPerson.Name = bv.axad(19045);
			this.colRSalesPerson.Visible = true;
			this.colRSalesPerson.VisibleIndex = 9;
			// 
			// colRStore
			// 
			this.colRStore.Caption = bv.axad(18966);
			this.colRStore.ColumnEdit = this.lkpStore;
			this.colRStore.FieldName = bv.axad(18279);
			this.colRStore.Name = bv.axad(18966);
			this.colRStore.OptionsColumn.AllowEdit = false;
			this.colRStore.Visible = true;
			this.colRStore.VisibleIndex = 10;
			this.colRStore.Width = 125;
			// 
			// colRCategory
			// 
			this.colRCategory.Caption = bv.axad(18947);
			this.colRCategory.ColumnEdit = this.lkpCategory;
			this.colRCategory.FieldName = bv.axad(16761);
			this.colRCategory.Name = bv.axad(18947);
			this.colRCategory.Visible = true;
			this.colRCategory.VisibleIndex = 11;
			// 
			// colRDays
			// 
			this.colRDays.Caption = bv.axad(19004);
			this.colRDays.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRDays.FieldName = bv.axad(16723);
			this.colRDays.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colRDays.Name = bv.axad(19004);
			this.colRDays.Visible = true;
			this.colRDays.VisibleIndex = 12;
			// 
			// colRRemark
			// 
			this.colRRemark.Caption = bv.axad(18985);
			this.colRRemark.FieldName = bv.axad(53559);
			this.colRRemark.Name = bv.axad(18985);
			this.colRRemark.Visible = true;
			this.colRRemark.VisibleIndex = 13;
			// 
			// colRNetAmount2
			// 
			this.colRNetAmount2.Caption = bv.axad(602657);
			this.colRNetAmount2.DisplayFormat.FormatString = bv.axad(18363);
			this.colRNetAmount2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRNetAmount2.FieldName = bv.axad(57317);
			this.colRNetAmount2.GroupFormat.FormatString = bv.axad(18363);
			this.colRNetAmount2.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRNetAmount2.Name = bv.axad(602657);
			this.colRNetAmount2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(57317), bv.axad(18112))});
			this.colRNetAmount2.Visible = true;
			this.colRNetAmount2.VisibleIndex = 14;
			// 
			// colRPaymentType
			// 
			this.colRPaymentType.Caption = bv.axad(602834);
			this.colRPaymentType.ColumnEdit = this.lkpPaymentType;
			this.colRPaymentType.FieldName = bv.axad(18224);
			this.colRPaymentType.Name = bv.axad(602834);
			this.colRPaymentType.Visible = true;
			this.colRPaymentType.VisibleIndex = 15;
			// 
			// colRAmountA
			// 
			this.colRAmountA.Caption = bv.axad(602831);
			this.colRAmountA.DisplayFormat.FormatString = bv.axad(18363);
			this.colRAmountA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRAmountA.FieldName = bv.axad(113960);
			this.colRAmountA.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colRAmountA.Name = bv.axad(602831);
			this.colRAmountA.Visible = true;
			this.colRAmountA.VisibleIndex = 16;
			// 
			// colRAmountB
			// 
			this.colRAmountB.Caption = bv.axad(602872);
			this.colRAmountB.DisplayFormat.FormatString = bv.axad(18363);
			this.colRAmountB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRAmountB.FieldName = bv.axad(33350);
			this.colRAmountB.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colRAmountB.Name = bv.axad(602872);
			this.colRAmountB.Visible = true;
			this.colRAmountB.VisibleIndex = 17;
			// 
			// colRBalance
			// 
			this.colRBalance.Caption = bv.axad(602869);
			this.colRBalance.DisplayFormat.FormatString = bv.axad(18363);
			this.colRBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRBalance.FieldName = bv.axad(17071);
			this.colRBalance.GroupFormat.FormatString = bv.axad(18363);
			this.colRBalance.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRBalance.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colRBalance.Name = bv.axad(602869);
			this.colRBalance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(17071), bv.axad(18112))});
			// 
			// _dsInventory
			// 
			this._dsInventory.DataSetName = bv.axad(18140);
			this._dsInventory.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this._dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl1.Appearance.Options.UseBackColor = true;
			this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = bv.axad(18808);
			this.splitContainerControl1.Panel1.Controls.Add(this.cmdSalesR);
			this.splitContainerControl1.Panel1.Controls.Add(this.lblTDay);
			this.splitContainerControl1.Panel1.Controls.Add(this.dtpEDay);
			this.splitContainerControl1.Panel1.Controls.Add(this.dtpBDay);
			this.splitContainerControl1.Panel1.Controls.Add(this.lblBDay);
			this.splitContainerControl1.Panel1.Controls.Add(this.cboSales);
			this.splitContainerControl1.Panel1.Controls.Add(this.lblSales);
			this.splitContainerControl1.Panel1.Text = bv.axad(16852);
			this.splitContainerControl1.Panel2.Controls.Add(this.dG);
			this.splitContainerControl1.Panel2.Text = bv.axad(16847);
			this.splitContainerControl1.Size = new System.Drawing.Size(677, 373);
			this.splitContainerControl1.SplitterPosition = 80;
			this.splitContainerControl1.TabIndex = 0;
			this.splitContainerControl1.Text = bv.axad(18808);
			// 
			// cmdSalesR
			// 
			this.cmdSalesR.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.cmdSalesR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSalesR.Image = (System.Drawing.Image)(Resources.GetObject(bv.axad(18729)));
			this.cmdSalesR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdSalesR.Location = new System.Drawing.Point(576, 44);
			this.cmdSalesR.Name = bv.axad(18907);
			this.cmdSalesR.Size = new System.Drawing.Size(87, 26);
			this.cmdSalesR.TabIndex = 246;
			this.cmdSalesR.Text = bv.axad(18907);
			this.cmdSalesR.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdSalesR.UseVisualStyleBackColor = false;
			this.cmdSalesR.Click += new System.EventHandler(this.cmdSalesR_Click);
			// 
			// lblTDay
			// 
			this.lblTDay.BackColor = System.Drawing.Color.Transparent;
			this.lblTDay.Location = new System.Drawing.Point(297, 45);
			this.lblTDay.Name = bv.axad(19459);
			this.lblTDay.Size = new System.Drawing.Size(107, 20);
			this.lblTDay.TabIndex = 241;
			this.lblTDay.Text = bv.axad(19459);
			this.lblTDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpEDay
			// 
			this.dtpEDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEDay.Location = new System.Drawing.Point(410, 44);
			this.dtpEDay.Name = bv.axad(4981);
			this.dtpEDay.Size = new System.Drawing.Size(160, 26);
			this.dtpEDay.TabIndex = 240;
			// 
			// dtpBDay
			// 
			this.dtpBDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpBDay.Location = new System.Drawing.Point(128, 44);
			this.dtpBDay.Name = bv.axad(4965);
			this.dtpBDay.Size = new System.Drawing.Size(163, 26);
			this.dtpBDay.TabIndex = 238;
			// 
			// lblBDay
			// 
			this.lblBDay.BackColor = System.Drawing.Color.Transparent;
			this.lblBDay.Location = new System.Drawing.Point(9, 45);
			this.lblBDay.Name = bv.axad(19564);
			this.lblBDay.Size = new System.Drawing.Size(112, 20);
			this.lblBDay.TabIndex = 239;
			this.lblBDay.Text = bv.axad(19564);
			this.lblBDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboSales
			// 
			this.cboSales.Location = new System.Drawing.Point(128, 11);
			this.cboSales.Name = bv.axad(529162);
			this.cboSales.Size = new System.Drawing.Size(276, 26);
			this.cboSales.TabIndex = 237;
			this.cboSales.Text = bv.axad(529156);
			this.cboSales.SelectedIndexChanged += new System.EventHandler(this.cboSales_SelectedIndexChanged);
			// 
			// lblSales
			// 
			this.lblSales.BackColor = System.Drawing.Color.Transparent;
			this.lblSales.Location = new System.Drawing.Point(9, 11);
			this.lblSales.Name = bv.axad(19467);
			this.lblSales.Size = new System.Drawing.Size(112, 20);
			this.lblSales.TabIndex = 236;
			this.lblSales.Text = bv.axad(19467);
			this.lblSales.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _SalesR
			// 
			this._SalesR.AllowDelete = false;
			this._SalesR.Table = this._dsInventory.SalesR;
			// 
			// _dsCommon
			// 
			this._dsCommon.DataSetName = bv.axad(5044);
			this._dsCommon.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this._dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dvMiscTable
			// 
			this.dvMiscTable.AllowDelete = false;
			this.dvMiscTable.AllowEdit = false;
			this.dvMiscTable.AllowNew = false;
			this.dvMiscTable.Sort = bv.axad(5031);
			this.dvMiscTable.Table = this._dsCommon.MiscTable;
			// 
			// _Inventory
			// 
			this._Inventory.AllowDelete = false;
			this._Inventory.AllowEdit = false;
			this._Inventory.Sort = bv.axad(4542);
			this._Inventory.Table = this._dsInventory.Inventory;
			// 
			// _dsInventoryR
			// 
			this._dsInventoryR.DataSetName = bv.axad(4993);
			this._dsInventoryR.Locale = new System.Globalization.CultureInfo(bv.axad(5042));
			this._dsInventoryR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// _SalesDetail
			// 
			this._SalesDetail.AllowNew = false;
			this._SalesDetail.Table = this._dsInventoryR.SalesDetail;
			// 
			// _Sales
			// 
			this._Sales.AllowDelete = false;
			this._Sales.AllowNew = false;
			this._Sales.Table = this._dsInventory.Sales;
			// 
			// FrmSalesReportsM
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(677, 373);
			this.Controls.Add(this.splitContainerControl1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.helMain.SetHelpKeyword(this, "");
			this.helMain.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(Resources.GetObject(bv.axad(4731))));
			this.Name = bv.axad(602854);
			this.helMain.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Tag = bv.axad(100810);
			this.Text = bv.axad(602775);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesReportsM_Closing);
			this.Load += new System.EventHandler(this.FrmSalesReportsM_Load);
			this.Shown += new System.EventHandler(this.frmSalesSummaryM_Shown);
			this.BackColorChanged += new System.EventHandler(this.frmSalesSummaryM_BackColorChanged);
			this.Enter += new System.EventHandler(this.frmSalesSummaryM_Enter);
			((System.ComponentModel.ISupportInitialize)(this.grdSalesSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpStore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpSalesPerson)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpPaymentType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSalesDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpClass1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpClass2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSalesR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpBranch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dsInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._SalesR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dsCommon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Inventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dsInventoryR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._SalesDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._Sales)).EndInit();
			this.ResumeLayout(false);
		}

		private void FrmSalesReportsM_Load(object sender, System.EventArgs e)
		{
			// Both commands come from DbaSystem and share FrmMain.ConnectionDb, which this form
			// opens only when closed and closes again after each batch of queries.
			this.cmdSystem = DbaSystem.GetCommand();
			this.cmdSystem.Connection = FrmMain.ConnectionDb;
			this.cmdLorveNia = DbaSystem.GetCommand();
			cmdLorveNia.Connection = FrmMain.ConnectionDb;
			
			FrmMain.SetGridViewFont(grdSalesR);
			FrmMain.SetGridViewFont(grdSalesSummary);
			FrmMain.SetGridViewFont(grdSales);
			FrmMain.SetGridViewFont(grdSalesDetail);
			
			// The salesperson list is filled by the GeneralPurpose helper instead of from the
			// readers below.
			pcGeneralPurpose.SetComboBoxData(bv.axad(30124), pcpSalesPerson);
			cmdSystem.CommandText = bv.axad(529350);
			if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			// The MiscTable load failure is swallowed; the form still opens, and wuGetFindComboBox
			// then finds no rows, so those lists keep only their optional blank entry.
			try
			{
				_dsCommon.MiscTable.Load(cmdSystem.ExecuteReader());
			}
			catch
			{
			}
			cmdSystem.CommandText = bv.axad(602813);
			// Each row supplies a code in column 0 and a name in column 1, both trimmed; a row
			// that throws is skipped and the rest are still read.
			System.Data.Common.DbDataReader szDataReaderSystem = cmdSystem.ExecuteReader();
			while (szDataReaderSystem.Read())
			{
				try
				{
					pcpGroup.Add(new MiscTable(szDataReaderSystem[0].ToString().Trim(), szDataReaderSystem[1].ToString().Trim()));
				}
				catch
				{
				}
			}
			// The reader is closed before the command is reused for the branch query on the same
			// connection.
			szDataReaderSystem.Close();
			cmdSystem.CommandText = bv.axad(605524);
			szDataReaderSystem = cmdSystem.ExecuteReader();
			while (szDataReaderSystem.Read())
			{
				try
				{
					pcpBranch.Add(new MiscTable(szDataReaderSystem[0].ToString().Trim(), szDataReaderSystem[1].ToString().Trim()));
				}
				catch
				{
				}
			}
			szDataReaderSystem.Close();
			// The remaining lists are built from the in-memory dvMiscTable, so the connection can
			// be closed here.
			FrmMain.ConnectionDb.Close();
			this.wuGetFindComboBox(bv.axad(18272), pcpStore);
			this.wuGetFindComboBox(bv.axad(4617), pcpUnit);
			this.wuGetFindComboBox(bv.axad(29778), pcpClass1);
			this.wuGetFindComboBox(bv.axad(29777), pcpClass2);
			this.wuGetFindComboBox(bv.axad(492795), pcpExtra);
			this.wuGetFindComboBox(bv.axad(29784), pcpCategory);
			// The six entries are added in this order, so SelectedIndex 0 to 5 selects the
			// matching case in wuGetTerm and wuGetTermThai; the order of these lines and the
			// switch cases must stay in step.
			cboSales.Items.Add(FrmMain.GetWord(bv.axad(605548)));
			cboSales.Items.Add(FrmMain.GetWord(bv.axad(605542)));
			cboSales.Items.Add(FrmMain.GetWord(bv.axad(605464)));
			cboSales.Items.Add(FrmMain.GetWord(bv.axad(605458)));
			cboSales.Items.Add(FrmMain.GetWord(bv.axad(605460)));
			cboSales.Items.Add(FrmMain.GetWord(bv.axad(605454)));
			// The payment-type list is fixed in code: five entries, each pairing a code with a
			// translated word from FrmMain.GetWord.
			pcpPaymentType.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord(bv.axad(18198))));
			pcpPaymentType.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(18184))));
			pcpPaymentType.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(18178))));
			pcpPaymentType.Add(new MiscTable(bv.axad(18222), FrmMain.GetWord(bv.axad(18180))));
			pcpPaymentType.Add(new MiscTable(bv.axad(18220), FrmMain.GetWord(bv.axad(18238))));
			// Parameters must exist before any report query, because wuGetTerm and wuGetTermThai
			// look them up by name.
			wuSetParameter();
			// Bound only after every list is filled; lkpPaymentType shows the list's two fields as
			// its columns.
			this.lkpStore.DataSource = this.pcpStore;
			this.lkpUnit.DataSource = this.pcpUnit;
			this.lkpPaymentType.DataSource = this.pcpPaymentType;
			this.lkpGroup.DataSource = this.pcpGroup;
			this.lkpSalesPerson.DataSource = this.pcpSalesPerson;
			this.lkpCategory.DataSource = this.pcpCategory;
			this.lkpBranch.DataSource = this.pcpBranch;
			this.lkpClass1.DataSource = this.pcpClass1;
			this.lkpClass2.DataSource = this.pcpClass2;
			// GetPeriodSE is processed twice with different arguments; the start date is taken
			// after the first call and the end date after the second.
			GetPeriodSE pcPeriod = new GetPeriodSE();
			pcPeriod.Process(bv.axad(4624));
			dtpBDay.Value = pcPeriod.StartDate;
			pcPeriod.Process(bv.axad(4630));
			dtpEDay.Value = pcPeriod.EndDate;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			pcBackColor = this.BackColor;
			prRefresh = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
			setFormSkin(prRefresh);
			// SizeChanged is wired only here, after setup, so later resizes rerun the same resize
			// and splitter logic as Shown.
			this.SizeChanged += new System.EventHandler(this.frmSalesSummaryM_Shown);
			pcGeneralPurpose.GetFormState(this);
			// Captures the designer layouts to memory first, then applies any layouts saved in the
			// registry.
			setLayout_Changed(false);
			// When the main form is maximized, the Shown logic is run now.
			if (FrmMain.pbIsMaximized)
			{
				this.frmSalesSummaryM_Shown(this, new System.EventArgs());
			}
			// From here on a cboSales selection runs a report; pbFirstLoad false lets later Shown
			// calls return early when pbMaximized is set.
			pbActivate = true;
			pbFirstLoad = false;
		}

		public void LoadLabel()
		{
			// Every caption comes from FrmMain.GetWord, so the visible text follows the language
			// the main form provides.
			lblSales.Text = FrmMain.GetWord(bv.axad(531967));
			lblBDay.Text = FrmMain.GetWord(bv.axad(4762));
			lblTDay.Text = FrmMain.GetWord(bv.axad(4764));
			
			cmdSalesR.Text = FrmMain.GetWord(bv.axad(48862));
			tipSalesReportsM.SetToolTip(cmdSalesR, FrmMain.GetWord(bv.axad(48790)));
			
			colRDocNo.Caption = FrmMain.GetWord(bv.axad(35135));
			colRDocDate.Caption = FrmMain.GetWord(bv.axad(35121));
			colRTotal.Caption = FrmMain.GetWord(bv.axad(305988));
			colRCustomerCode.Caption = FrmMain.GetWord(bv.axad(71275));
			colRNetAmount.Caption = FrmMain.GetWord(bv.axad(32687));
			colRCustomerName.Caption = FrmMain.GetWord(bv.axad(32343));
			colRDueDate.Caption = FrmMain.GetWord(bv.axad(48700));
			colRBranch.Caption = FrmMain.GetWord(bv.axad(531861));
			colRGroup.Caption = FrmMain.GetWord(bv.axad(32359));
			colRSalesPerson.Caption = FrmMain.GetWord(bv.axad(32365));
			colRStore.Caption = FrmMain.GetWord(bv.axad(31098));
			colRCategory.Caption = FrmMain.GetWord(bv.axad(32256));
			colRDays.Caption = FrmMain.GetWord(bv.axad(31074));
			colRRemark.Caption = FrmMain.GetWord(bv.axad(531875));
			
			colSumItemCode.Caption = FrmMain.GetWord(bv.axad(32410));
			colSumItemName.Caption = FrmMain.GetWord(bv.axad(31181));
			colSumQty.Caption = FrmMain.GetWord(bv.axad(31076));
			colSumUnit.Caption = FrmMain.GetWord(bv.axad(32422));
			colSumPrice.Caption = FrmMain.GetWord(bv.axad(31006));
			colSumAmount.Caption = FrmMain.GetWord(bv.axad(30992));
			colSumDiscount.Caption = FrmMain.GetWord(bv.axad(32323));
			colSumNetAmount.Caption = FrmMain.GetWord(bv.axad(31225));
			colSumRate.Caption = FrmMain.GetWord(bv.axad(47448));
			colSumFreeQty.Caption = FrmMain.GetWord(bv.axad(31175));
			colSumNote.Caption = FrmMain.GetWord(bv.axad(605440));
			colSumDate.Caption = FrmMain.GetWord(bv.axad(605498));
			colSumDocNo.Caption = FrmMain.GetWord(bv.axad(35135));
			colSumCost.Caption = FrmMain.GetWord(bv.axad(31219));
			// Several summary and sales-view captions copy the report-view captions, so the colR
			// captions must be set before these lines.
			colSumStore.Caption = colRStore.Caption;
			
			colSDocNo.Caption = colRDocNo.Caption;
			colSDocDate.Caption = FrmMain.GetWord(bv.axad(605498));
			colSTotal.Caption = colRTotal.Caption;
			colSCustomerCode.Caption = colRCustomerCode.Caption;
			colSNetAmount.Caption = colRNetAmount.Caption;
			colSCustomerName.Caption = colRCustomerName.Caption;
			colSDueDate.Caption = colRDueDate.Caption;
			colSBranch.Caption = FrmMain.GetWord(bv.axad(531859));
			// The sales view's branch name column takes the caption of the report view's branch
			// column, while colSBranch gets its own word.
			colSBranchName.Caption = colRBranch.Caption;
			colSGroup.Caption = colRGroup.Caption;
			colSSalesPerson.Caption = colRSalesPerson.Caption;
			colSStore.Caption = colRStore.Caption;
			colSCategory.Caption = colRCategory.Caption;
			colSDays.Caption = colRDays.Caption;
			colSRemark.Caption = colRRemark.Caption;
			
			colDItemCode.Caption = FrmMain.GetWord(bv.axad(32410));
			colDItemName.Caption = FrmMain.GetWord(bv.axad(31181));
			colDQty.Caption = FrmMain.GetWord(bv.axad(31076));
			colDPrice.Caption = FrmMain.GetWord(bv.axad(31006));
			colDAmount.Caption = FrmMain.GetWord(bv.axad(30992));
			colDDiscount.Caption = FrmMain.GetWord(bv.axad(32323));
			colDNetAmount.Caption = FrmMain.GetWord(bv.axad(31225));
			colDDocNo.Caption = FrmMain.GetWord(bv.axad(32697));
			colDDocDate.Caption = FrmMain.GetWord(bv.axad(32428));
			colDFreeQty.Caption = FrmMain.GetWord(bv.axad(31175));
			colDRate.Caption = FrmMain.GetWord(bv.axad(47448));
			colDUnit.Caption = FrmMain.GetWord(bv.axad(32422));
			colDStore.Caption = FrmMain.GetWord(bv.axad(31098));
			colDRemark.Caption = FrmMain.GetWord(bv.axad(531875));
			colDBranch.Caption = FrmMain.GetWord(bv.axad(531859));
			colDBranchName.Caption = FrmMain.GetWord(bv.axad(531861));
			colDRefNo.Caption = FrmMain.GetWord(bv.axad(35135));
			colDCost.Caption = FrmMain.GetWord(bv.axad(605500));
			colDInfo1.Caption = FrmMain.GetWord(bv.axad(48654));
			colDInfo2.Caption = FrmMain.GetWord(bv.axad(31201));
			colDInfo3.Caption = FrmMain.GetWord(bv.axad(605494));
			colDInfo4.Caption = FrmMain.GetWord(bv.axad(31215));
			colDGroup.Caption = FrmMain.GetWord(bv.axad(32359));
			colDClass1.Caption = FrmMain.GetWord(bv.axad(31060));
			colDClass2.Caption = FrmMain.GetWord(bv.axad(31054));
			
			// The second net-amount caption is the first net-amount caption plus a fixed suffix,
			// and the sales view copies it.
			colRNetAmount2.Caption = colRNetAmount.Caption + bv.axad(605480);
			colSNetAmount2.Caption = colRNetAmount2.Caption;
			colRAmountA.Caption = FrmMain.GetWord(bv.axad(590371));
			colRAmountB.Caption = FrmMain.GetWord(bv.axad(605485));
			colSPaymentType.Caption = FrmMain.GetWord(bv.axad(531947));
			colRPaymentType.Caption = colSPaymentType.Caption;
			colRBalance.Caption = FrmMain.GetWord(bv.axad(71227));
			colSBalance.Caption = colRBalance.Caption;
			colDInfo5.Caption = FrmMain.GetWord(bv.axad(31040));
			colDAmountB.Caption = FrmMain.GetWord(bv.axad(605485));
			colDAmountC.Caption = FrmMain.GetWord(bv.axad(571701));
			colDInfo6.Caption = FrmMain.GetWord(bv.axad(31094));
			
			// When the main form reports a font change, control sizes are saved against the
			// designer size captured in the constructor.
			if (FrmMain.pbFontChange)
			{
				pcGeneralPurpose.ControlsSizeSave(this, npFormWidth, npFormHeight);
			}
		}
		
		private void frmSalesSummaryM_Enter(object sender, System.EventArgs e)
		{
			// The skin is reapplied each time the form gains focus, using the toolbar mode set at
			// load.
			setFormSkin(prRefresh);
			// If pbMaximized is set but the main form is no longer maximized, the flag is cleared
			// and the Shown logic runs again.
			if (pbMaximized && !FrmMain.pbIsMaximized)
			{
				pbMaximized = false;
				this.frmSalesSummaryM_Shown(sender, e);
			}
		}

		private void wuSetParameter()
		{
			// Both parameters start at 0 and are overwritten with real dates by name before each
			// report query.
			DbaSystem.SetParameter(cmdLorveNia, bv.axad(17551), System.Data.DbType.DateTime, 0);
			DbaSystem.SetParameter(cmdLorveNia, bv.axad(17541), System.Data.DbType.DateTime, 0);
		}

		private void setFormSkin(LorveNiaEnum.RefreshToolbarText prToolbar)
		{
			// The toolbar mode passed here decides which toolbar actions the main form offers
			// while this form is active.
			pcGeneralPurpose.RefreshColor(this, prToolbar, "");
		}

		private void wuRefreshParent()
		{
			// The parent's color is set to another value and straight back, raising its
			// BackColorChanged twice while leaving the color unchanged.
			System.Drawing.Color pcParentColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = pcParentColor;
		}
		
		private void wuGetFindComboBox(string pszCMD, ArrayList pcpList)
		{
			// The filter is built from two fixed pieces around pszCMD, so the list gets only the
			// MiscTable rows for that key.
			dvMiscTable.RowFilter = bv.axad(105567) + pszCMD + bv.axad(5791);
			// For three particular keys, among them the ones load uses for pcpExtra and
			// pcpCategory, an entry with an empty code and a translated word is put first.
			if (pszCMD == bv.axad(105545) || pszCMD == bv.axad(492795) || pszCMD == bv.axad(29784))
			{
				pcpList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
			}
			// The count comes from the binding manager for the filtered view, so it reflects the
			// RowFilter just set; the list is only appended to, so a second call with the same
			// list would add the same entries again.
			int intTotal = this.BindingContext[dvMiscTable].Count;
			for (int i = 0; i < intTotal; i++)
			{
				try
				{
					// The code column is always used; the name comes from the main name column for
					// one language setting and from an alternate column otherwise. A row that
					// throws is skipped.
					if (FrmMain.psLanguage == bv.axad(4583))
					{
						pcpList.Add(new MiscTable(dvMiscTable[i][bv.axad(4916)].ToString(), dvMiscTable[i][bv.axad(4525)].ToString()));
					}
					else
					{
						pcpList.Add(new MiscTable(dvMiscTable[i][bv.axad(4916)].ToString(), dvMiscTable[i][bv.axad(18204)].ToString()));
					}
				}
				catch
				{
				}
			}
		}
		
		private void frmSalesSummaryM_BackColorChanged(object sender, System.EventArgs e)
		{
			// The first change only arms the flag; the next one clears it, puts the color back to
			// pcBackColor and runs the action chosen in FrmMain.pToolBar. Putting the color back
			// raises this handler again when the color actually differs, which arms the flag once
			// more.
			if (pbChangePaper)
			{
				pbChangePaper = false;
				this.BackColor = pcBackColor;
				switch (FrmMain.pToolBar)
				{
					case LorveNiaEnum.TableMovementText.Excel:
						// Excel export sends the whole grid control, with the selected report name
						// from cboSales as its title argument.
						FrmMain.ShowExcel(cboSales.Text, dG, this);
						break;
					case LorveNiaEnum.TableMovementText.Print:
						wuToolStripLeftClick(true);
						break;
					case LorveNiaEnum.TableMovementText.Preview:
						wuToolStripLeftClick(false);
						break;
				}
			}
			else
			{
				pbChangePaper = true;
			}
		}

		#region Print

		/// <summary>
		/// The argument decides the output: true prints straight away, false opens a preview; both
		/// print the whole grid control on A4 with a 30-unit top margin.
		/// </summary>
		private void wuToolStripLeftClick(bool printReportHeader)
		{
			DevExpress.XtraPrinting.PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
			DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem1);
			printableComponentLink1.PaperKind = System.Drawing.Printing.PaperKind.A4;
			printableComponentLink1.Margins.Top = 30;
			// The header handler is attached before CreateDocument so the report title is drawn
			// when the document is built.
			printableComponentLink1.CreateReportHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(this.printableComponentLink_CreateReportHeaderArea);
			printableComponentLink1.Component = dG;
			printableComponentLink1.CreateDocument();
			if (printReportHeader)
			{
				// A new PrintDocument reports the system default printer in its PrinterSettings,
				// so printing goes there without a printer dialog.
				System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
				printableComponentLink1.Print(doc.PrinterSettings.PrinterName);
			}
			else
			{
				printableComponentLink1.ShowPreview();
			}
		}

		private void printableComponentLink_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
		{
			// The title is whatever cboSales shows, centered across the full page width in a band
			// 50 units high at the top, in the main form's font family at 20pt bold.
			string @string = cboSales.Text;
			e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(System.Drawing.StringAlignment.Center);
			e.Graph.Font = new System.Drawing.Font(FrmMain.pfFont.Name, 20, System.Drawing.FontStyle.Bold);
			float x = (float)0;
			float y = (float)0;
			System.Drawing.SizeF pageSize = e.Graph.ClientPageSize;
			System.Drawing.RectangleF rec = new System.Drawing.RectangleF(x, y, pageSize.Width, 50);
			e.Graph.DrawString(@string, System.Drawing.Color.Black, rec, DevExpress.XtraPrinting.BorderSide.None);
		}

	    #endregion print

	    private void frmSalesSummaryM_Shown(object sender, System.EventArgs e)
		{
			// Returns at once when pbMaximized is set outside the first load, and whenever the
			// main form has not flagged a font change.
			if (pbMaximized && !pbFirstLoad)
			{
				return;
			}
			if (!FrmMain.pbFontChange)
			{
				return;
			}
			// After controls are resized, the button is made as tall as the combo and the splitter
			// is moved to just below the button, so the filter panel fits its controls.
			pcGeneralPurpose.ControlsSizeGet(this, npFormWidth, npFormHeight);
			cmdSalesR.Height = cboSales.Height;
			pcGeneralPurpose.SetSplitterLocationS(cmdSalesR.Top + cmdSalesR.Height, splitContainerControl1);
			// Clears any text selection in the combo's edit box.
			cboSales.Select(0, 0);
		}
		
		/// <summary>
		/// Runs report n (0 to 5, the cboSales index) over the chosen dates, loads the matching
		/// tables, and binds the grid to the view for that report. With no selection, n is -1, no
		/// case matches, and the grid is left with no data source or main view.
		/// </summary>
		private void wuGetTerm(int n)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Round-tripping through the short date string drops the time of day from each picker.
			System.DateTime BegDate1 = System.DateTime.Parse(dtpBDay.Value.ToShortDateString());
			System.DateTime EndDate1 = System.DateTime.Parse(dtpEDay.Value.ToShortDateString());
			// The end parameter becomes midnight after the chosen end day; for a range 1 to 31 of
			// a month, the parameters become the 1st at 00:00 and the 1st of the next month at
			// 00:00.
			EndDate1 = EndDate1.AddDays(1);
			cmdLorveNia.Parameters[bv.axad(17551)].Value = BegDate1;
			cmdLorveNia.Parameters[bv.axad(17541)].Value = EndDate1;
			// The grid is detached before its tables are cleared and reloaded, and reattached to
			// the right view only after loading.
			dG.DataSource = null;
			dG.MainView = null;
			if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			// Cases 0, 3, 4 and 5 fill SalesR and SalesDetailR and show grdSalesR, with AmountA
			// and AmountB visible only for case 5; case 1 fills Sales for grdSales; case 2 fills
			// SalesDetail for grdSalesDetail.
			switch (n)
			{
				case 0:
					try
					{
						// Clear failures are swallowed, so a load then appends to any rows that
						// remain.
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					// The command text is joined from fixed pieces and the main form's pszFalse
					// and pszSalesAuthorityTax values; the dates come only from the parameters set
					// above.
					cmdLorveNia.CommandText = bv.axad(605479) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						// A failed query is reported to the user; the report then shows whatever
						// rows loaded, possibly none, and the count in the status bar reflects that.
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(605769) + FrmMain.pszSalesAuthorityTax + bv.axad(604409);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					// These two columns are hidden for every report except case 5, which reuses
					// the same view.
					colRAmountA.Visible = false;
					colRAmountB.Visible = false;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					// The status bar shows the row count of the view just bound.
					this.pdRecord(_SalesR);
					break;
				case 1:
					try
					{
						_dsInventory.Sales.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(604291) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						_dsInventory.Sales.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					dG.DataSource = _Sales;
					dG.MainView = grdSales;
					this.pdRecord(_Sales);
					break;
				case 2:
					try
					{
						_dsInventoryR.SalesDetail.Clear();
					}
					catch
					{
					}
					// Two queries are loaded into the same SalesDetail table without a clear
					// between them, so the grid shows the rows of both.
					cmdLorveNia.CommandText = bv.axad(599338) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(601371) + FrmMain.pszFalse + bv.axad(12562);
					try
					{
						_dsInventoryR.SalesDetail.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(601522) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(611816) + FrmMain.pszFalse + bv.axad(15939);
					try
					{
						_dsInventoryR.SalesDetail.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					dG.DataSource = _SalesDetail;
					dG.MainView = grdSalesDetail;
					this.pdRecord(_SalesDetail);
					break;
				case 3:
					try
					{
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					// Unlike the other cases, this query is joined with pszSalesAuthority and
					// without pszFalse.
					cmdLorveNia.CommandText = bv.axad(611437) + FrmMain.pszSalesAuthority + bv.axad(45681);
					try
					{
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(612100) + FrmMain.pszSalesAuthority + bv.axad(610782);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					colRAmountA.Visible = false;
					colRAmountB.Visible = false;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					this.pdRecord(_SalesR);
					break;
				case 4:
					try
					{
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(610808) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					// The detail query for this case joins pszSalesAuthority, while the header
					// query above joins pszSalesAuthorityTax.
					cmdLorveNia.CommandText = bv.axad(610941) + FrmMain.pszFalse + bv.axad(613613) + FrmMain.pszSalesAuthority + bv.axad(604409);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					colRAmountA.Visible = false;
					colRAmountB.Visible = false;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					this.pdRecord(_SalesR);
					break;
				case 5:
					try
					{
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(614215) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(612809) + FrmMain.pszFalse + bv.axad(613613) + FrmMain.pszSalesAuthority + bv.axad(604409);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					// Case 5 is the only report that shows AmountA and AmountB on grdSalesR.
					colRAmountA.Visible = true;
					colRAmountB.Visible = true;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					this.pdRecord(_SalesR);
					break;
			}
			// The connection is closed after whichever case ran, so the next report opens it
			// again.
			FrmMain.ConnectionDb.Close();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		/// <summary>
		/// Same flow, case numbers, tables and views as wuGetTerm, but with different command
		/// texts; SSale uses it when FrmMain.piDatabase is 1.
		/// </summary>
		private void wuGetTermThai(int n)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			System.DateTime BegDate1 = System.DateTime.Parse(dtpBDay.Value.ToShortDateString());
			System.DateTime EndDate1 = System.DateTime.Parse(dtpEDay.Value.ToShortDateString());
			// As in wuGetTerm, the end parameter is midnight after the chosen end day so the whole
			// last day falls in range.
			EndDate1 = EndDate1.AddDays(1);
			cmdLorveNia.Parameters[bv.axad(17551)].Value = BegDate1;
			cmdLorveNia.Parameters[bv.axad(17541)].Value = EndDate1;
			dG.DataSource = null;
			dG.MainView = null;
			if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			switch (n)
			{
				case 0:
					try
					{
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(612990) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(607427) + FrmMain.pszSalesAuthorityTax + bv.axad(604409);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					colRAmountA.Visible = false;
					colRAmountB.Visible = false;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					this.pdRecord(_SalesR);
					break;
				case 1:
					try
					{
						_dsInventory.Sales.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(606531) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						_dsInventory.Sales.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					dG.DataSource = _Sales;
					dG.MainView = grdSales;
					this.pdRecord(_Sales);
					break;
				case 2:
					try
					{
						_dsInventoryR.SalesDetail.Clear();
					}
					catch
					{
					}
					// As in wuGetTerm, both queries append to the same SalesDetail table.
					cmdLorveNia.CommandText = bv.axad(607189) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(608435) + FrmMain.pszFalse + bv.axad(12562);
					try
					{
						_dsInventoryR.SalesDetail.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(609242) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(618633) + FrmMain.pszFalse + bv.axad(15939);
					try
					{
						_dsInventoryR.SalesDetail.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					dG.DataSource = _SalesDetail;
					dG.MainView = grdSalesDetail;
					this.pdRecord(_SalesDetail);
					break;
				case 3:
					try
					{
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(619293) + FrmMain.pszSalesAuthority + bv.axad(45681);
					try
					{
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(619012) + FrmMain.pszSalesAuthority + bv.axad(610782);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					colRAmountA.Visible = false;
					colRAmountB.Visible = false;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					this.pdRecord(_SalesR);
					break;
				case 4:
					try
					{
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(621614) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					// This detail query shares its first fixed piece with wuGetTerm's case 4 but
					// joins a different middle piece.
					cmdLorveNia.CommandText = bv.axad(610941) + FrmMain.pszFalse + bv.axad(622210) + FrmMain.pszSalesAuthority + bv.axad(604409);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					colRAmountA.Visible = false;
					colRAmountB.Visible = false;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					this.pdRecord(_SalesR);
					break;
				case 5:
					try
					{
						_dsInventory.SalesDetailR.Clear();
					}
					catch
					{
					}
					try
					{
						_dsInventory.SalesR.Clear();
					}
					catch
					{
					}
					cmdLorveNia.CommandText = bv.axad(620917) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax + bv.axad(335712);
					try
					{
						_dsInventory.SalesR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					cmdLorveNia.CommandText = bv.axad(612809) + FrmMain.pszFalse + bv.axad(622210) + FrmMain.pszSalesAuthority + bv.axad(604409);
					try
					{
						_dsInventory.SalesDetailR.Load(cmdLorveNia.ExecuteReader());
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message);
					}
					colRAmountA.Visible = true;
					colRAmountB.Visible = true;
					dG.DataSource = _SalesR;
					dG.MainView = grdSalesR;
					this.pdRecord(_SalesR);
					break;
			}
			FrmMain.ConnectionDb.Close();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		private void cboSales_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selection changes during load are ignored; afterwards every change runs the report
			// at once.
			if (pbActivate)
			{
				this.SSale();
			}
		}
		
		private void pdRecord(System.Data.DataView dv)
		{
			// The text is the main form's record word, a fixed separator and the view's row count
			// formatted with FrmMain.pszNumberF.
			FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + dv.Count.ToString(FrmMain.pszNumberF);
		}

		private void cmdSalesR_Click(object sender, System.EventArgs e)
		{
			// The button reruns the selected report, for example after the dates have been
			// changed.
			this.SSale();
		}
		
		private void SSale()
		{
			// FrmMain.piDatabase picks the query set: 1 uses wuGetTermThai, any other value uses
			// wuGetTerm.
			if (FrmMain.piDatabase == 1)
			{
				this.wuGetTermThai(cboSales.SelectedIndex);
				return;
			}
			this.wuGetTerm(cboSales.SelectedIndex);
		}
		
		private void FrmSalesReportsM_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Form state is saved against the designer size, grid layouts go to the registry, and
			// the main form's menu and toolbar flags are set before the parent is refreshed.
			pcGeneralPurpose.SaveFormState(this, npFormWidth, npFormHeight);
			setLayout_Changed(true);
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSORepRM;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			wuRefreshParent();
			base.Dispose();
		}
		
		/// <summary>
		/// True saves the current layouts to the registry. False first captures the current layouts
		/// into the memory streams and then applies any saved registry layouts, so the streams keep
		/// the layout from before the registry one was applied.
		/// </summary>
		private void setLayout_Changed(bool pbAndFetch)
		{
			if (pbAndFetch)
			{
				// Registry keys are a fixed prefix plus the form's Text and the view's Name, so
				// changing either one moves the saved layout to a new key.
				grdSalesR.SaveLayoutToRegistry(bv.axad(36935) + this.Text + grdSalesR.Name);
				grdSalesSummary.SaveLayoutToRegistry(bv.axad(36935) + this.Text + grdSalesSummary.Name);
				grdSales.SaveLayoutToRegistry(bv.axad(36935) + this.Text + grdSales.Name);
				grdSalesDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text + grdSalesDetail.Name);
			}
			else
			{
				// Each stream is rewound before writing so it is overwritten from the start, and
				// again after writing so a later restore reads from the start.
				grdSalesRLayout.Seek(0, System.IO.SeekOrigin.Begin);
				grdSalesR.SaveLayoutToStream(grdSalesRLayout);
				grdSalesRLayout.Seek(0, System.IO.SeekOrigin.Begin);
				
				grdSalesSummaryLayout.Seek(0, System.IO.SeekOrigin.Begin);
				grdSalesSummary.SaveLayoutToStream(grdSalesSummaryLayout);
				grdSalesSummaryLayout.Seek(0, System.IO.SeekOrigin.Begin);
				
				grdSalesLayout.Seek(0, System.IO.SeekOrigin.Begin);
				grdSales.SaveLayoutToStream(grdSalesLayout);
				grdSalesLayout.Seek(0, System.IO.SeekOrigin.Begin);
				
				grdSalesDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);
				grdSalesDetail.SaveLayoutToStream(grdSalesDetailLayout);
				grdSalesDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);
				
				grdSalesR.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + grdSalesR.Name);
				
				grdSalesSummary.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + grdSalesSummary.Name);
				
				grdSales.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + grdSales.Name);
				
				grdSalesDetail.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + grdSalesDetail.Name);
			}
		}
		
		private void grdViewPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// Only the group-panel menu gets the extra item; other grid menus are left as they
			// are.
			if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
			{
				return;
			}
			DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu Menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
			// The added item, captioned with a fixed string, calls grdViewMenuItemClick and
			// carries the menu in its Tag.
			Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), new System.EventHandler(grdViewMenuItemClick)) {Tag = e.Menu});
		}
		
		/// <summary>
		/// Restores all four views from their memory snapshots, not only the view whose menu was
		/// used, rewinding each stream before and after reading so it can be read again.
		/// </summary>
		private void grdViewMenuItemClick(object sender, System.EventArgs e)
		{
			grdSalesRLayout.Seek(0, System.IO.SeekOrigin.Begin);
			grdSalesR.RestoreLayoutFromStream(grdSalesRLayout);
			grdSalesRLayout.Seek(0, System.IO.SeekOrigin.Begin);
			grdSalesSummaryLayout.Seek(0, System.IO.SeekOrigin.Begin);
			grdSalesSummary.RestoreLayoutFromStream(grdSalesSummaryLayout);
			grdSalesSummaryLayout.Seek(0, System.IO.SeekOrigin.Begin);
			grdSalesLayout.Seek(0, System.IO.SeekOrigin.Begin);
			grdSales.RestoreLayoutFromStream(grdSalesLayout);
			grdSalesLayout.Seek(0, System.IO.SeekOrigin.Begin);
			grdSalesDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);
			grdSalesDetail.RestoreLayoutFromStream(grdSalesDetailLayout);
			grdSalesDetailLayout.Seek(0, System.IO.SeekOrigin.Begin);
		}
		
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == 274) // WM_SYSCOMMAND
			{
				// The low four bits of the system command value are masked off, as Windows uses
				// them internally, before comparing.
				if (((int)m.WParam & 0xFFF0) == 61728 || ((int)m.WParam & 0xFFF0) == 61488) // SC_RESTORE, SC_MAXIMIZE
				{
					// Restore records false in the main form's shared flag and maximize records
					// true; other commands leave it unchanged, and every message still goes to the
					// base handler.
					FrmMain.pbIsMaximized = false;
					if (((int)m.WParam & 0xFFF0) == 61488)
					{
						FrmMain.pbIsMaximized = true;
					}
				}
			}
			base.WndProc(ref m);
		}
    }
}
