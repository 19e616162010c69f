/*
 * Cancels a bank deposit document for the purchase side or the sales side, chosen by
 * FrmMain.piFormNo when the form is constructed. On load it fills lookup tables and combo lists
 * over the shared FrmMain.ConnectionStd connection, and it prepares ODBC commands whose text
 * carries the chosen transaction type and module code. A code typed in the entry tab, or a row
 * double-clicked in the date-range list on the second tab, goes through FindBank, which loads the
 * bank row, its detail lines and its ledger entries. The toolbar reaches the form by changing its
 * BackColor; a save then runs SaveCancel, which writes every cancellation step in one transaction
 * and clears the form afterwards. The connection, the transaction, the save timestamp and the
 * toolbar command are all static FrmMain fields that other forms share.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;

namespace LorveNia
{
	/// <summary>
	/// MDI child with two tabs: an entry tab that shows one loaded document with its detail lines,
	/// and a list tab that shows a three-level grid of documents for a date range. Nothing is
	/// edited row by row; the only write is the cancellation in SaveCancel.
	/// </summary>
	public class FrmBankDepositCan : LorveNia.MDIForm
	{
		#region Fields
		/// <summary>
		/// Holds AccInformation, which is loaded once at form load, and GLTran, which holds only
		/// the ledger entries of the document loaded most recently.
		/// </summary>
		private dsAccount accountDataSet;
		private System.Data.DataView bankDetailView;
		private System.Data.DataView bankView;
		private System.Data.DataView invoiceView;
		private System.Data.DataView customerSortedView;
		/// <summary>
		/// Set from the binding context's current row by UpdateBankStatus and by UpdateBank just
		/// before they read the row key, code and customer.
		/// </summary>
		private System.Data.DataRowView currentBankRow;
		private System.Windows.Forms.DataGridTextBoxColumn descriptionColumn;
		private System.Windows.Forms.ToolTip toolTip;
		private int formHeight;
		private int formWidth;
		/// <summary>
		/// Copied from FrmMain.piFormNo in the constructor. The value 1 selects the purchase setup
		/// in Load and LoadLabel; the value 2 selects the sales setup in Load, and LoadLabel treats
		/// every value other than 1 as sales.
		/// </summary>
		private int formNo;
		private int bankPosition;
		/// <summary>
		/// The converted and rounded total of the detail amounts. CalculateTotal writes it and
		/// UpdateBank sends it as the bank amount.
		/// </summary>
		private double totalAmount;
		/// <summary>
		/// Set per side in Load. It is placed into the bank and report command text and passed to
		/// each inserted ledger row.
		/// </summary>
		private string tranType;
		/// <summary>
		/// Module code for the chosen side. PrepareCommands and Load place it into command text,
		/// and InsertGLTran writes it on each reversing row.
		/// </summary>
		private string moduleCode;
		private string controlText1;
		private string controlText2;
		private string controlText3;
		/// <summary>
		/// These three defaults come from FrmMain.GetControl at load. LoadStatusCombo selects one
		/// of them in the status combo, according to the type of the document.
		/// </summary>
		private string situationCode;
		private string controlText4;
		private string countryCode;
		private string depositTypeCode;
		private string controlText5;
		/// <summary>
		/// Remark of the loaded bank row. LoadBank sets it whenever a row is found, and RestoreForm
		/// does not reset it.
		/// </summary>
		private string bankRemarks;
		private string controlText6;
		private string controlText7;
		/// <summary>
		/// True from BeginEdit until RestoreForm. While it is true, TabControl_Click keeps only
		/// save and restore enabled on the toolbar.
		/// </summary>
		private bool isRecordLoaded;
		private bool isEditing;
		/// <summary>
		/// Starts false, so the first BackColor change the handler sees is absorbed. After that the
		/// flag alternates between absorbing the reset to originalBackColor and acting on the
		/// toolbar's change.
		/// </summary>
		private bool isBackColorReady;
		/// <summary>
		/// Set to true at the start of each save and cleared by ShowError. Every later database
		/// step checks it before it executes.
		/// </summary>
		private bool isSaveOk;
		private bool isChanging;
		/// <summary>
		/// Toolbar state used when no document is loaded. Load sets it to DisableAll, and
		/// RestoreForm and TabControl_Click reapply it.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText toolbarState;
		/// <summary>
		/// Colour captured at the end of Load. The BackColorChanged handler resets to it after each
		/// toolbar signal.
		/// </summary>
		private System.Drawing.Color originalBackColor;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabEntry;
		private System.Windows.Forms.TabPage tabList;
		private System.Windows.Forms.DateTimePicker dtpDocumentDate;
		private System.Windows.Forms.TextBox txtFundsRate;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.Label lblFunds;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.HelpProvider helpProvider;
		private AccPanel panelEntry;
		private System.Windows.Forms.TextBox txtDocumentNo;
		private System.Windows.Forms.DateTimePicker dtpPostingDate;
		private System.Windows.Forms.TextBox txtCharge;
		private System.Windows.Forms.Label lblDocumentDate;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblDocumentNo;
		private System.Windows.Forms.Label lblPostingDate;
		private System.Windows.Forms.Label lblTaxCode;
		private System.Windows.Forms.TextBox txtAccount;
		private System.Windows.Forms.TextBox txtName;
		private System.Data.DataView taxView;
		private System.Data.DataView customerView;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Data.DataView reportTemplateView;
		private System.Windows.Forms.ComboBox cboStatus;
		private System.Data.DataView purchaseReportView;
		private System.Windows.Forms.Label lblConfirm;
		private System.Data.DataView accInformationView;
		private System.Windows.Forms.ComboBox cboFunds;
		private dsCommon commonDataSet;
		private System.Data.DataView miscView;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label lblAmount;
		private dsInventory inventoryDataSet;
		private System.Data.DataView bankReportView;
		private System.Data.DataView glTranView;
		private System.Data.DataView salesReportView;
		private System.Windows.Forms.ComboBox cboTaxCode;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.DateTimePicker dtpCancelDate;
		private System.Windows.Forms.Label lblCancelDate;
		private System.Windows.Forms.Label lblExchangeRate;
		private System.Windows.Forms.TextBox txtExchangeRate;
		private DevExpress.XtraEditors.SplitContainerControl splitContainer;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private DevExpress.XtraGrid.GridControl gridList;
		private DevExpress.XtraGrid.Views.Grid.GridView detailLevelView;
		private DevExpress.XtraGrid.Columns.GridColumn colLevelNo;
		private DevExpress.XtraGrid.Columns.GridColumn colLevelDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colLevelAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colLevelTotal;
		private DevExpress.XtraGrid.Views.Grid.GridView glLevelView;
		private DevExpress.XtraGrid.Columns.GridColumn colGlAccount;
		private DevExpress.XtraGrid.Columns.GridColumn colGlDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colGlCredit;
		private DevExpress.XtraGrid.Columns.GridColumn colGlDebit;
		private DevExpress.XtraGrid.Views.Grid.GridView bankListView;
		private DevExpress.XtraGrid.Columns.GridColumn colListCode;
		private DevExpress.XtraGrid.Columns.GridColumn colListDate;
		private DevExpress.XtraGrid.Columns.GridColumn colListDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colListType;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit typeLookUp;
		private DevExpress.XtraGrid.Columns.GridColumn colListAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colListCharge;
		private DevExpress.XtraGrid.Columns.GridColumn colListDocumentNo;
		private DevExpress.XtraGrid.Columns.GridColumn colListPostingDate;
		private DevExpress.XtraGrid.Columns.GridColumn colListFunds;
		private DevExpress.XtraGrid.Columns.GridColumn colListRate;
		private DevExpress.XtraGrid.Columns.GridColumn colListReference;
		private System.Windows.Forms.ComboBox cboType;
		private System.Windows.Forms.Label lblType;
		private bk lookUpCustomer;
		private DevExpress.XtraGrid.GridControl gridDetail;
		private DevExpress.XtraGrid.Views.Grid.GridView detailView;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailNo;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailTotal;
		private DevExpress.XtraGrid.Columns.GridColumn colDetailAmount;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Every command below runs on FrmMain.ConnectionStd. Load or PrepareCommands sets their
		/// text and parameters once, and the methods that use them only change parameter values.
		/// </summary>
		private System.Data.Odbc.OdbcCommand cmdSelect = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelect2 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelect3 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdUpdateBankStatus = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdInsertGLTran = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelectBankDetail = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdUpdateDetailTimeStamp = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelect4 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelect5 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdReportDetail = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdReportGLMast = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdReportBank = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelectBank = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdUpdateBank = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdUpdateDetail = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdUpdateGLTran = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelectGLTran = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdSelectGLTranHistory = new System.Data.Odbc.OdbcCommand();
		/// <summary>
		/// Decides which menu entry the main form refreshes when this form closes.
		/// </summary>
		private bool isPurchase = true;
		/// <summary>
		/// True until the end of Load, so LoadStatusCombo ignores the type changes raised while the
		/// combos are being bound.
		/// </summary>
		private bool isLoading = true;
		/// <summary>
		/// Set by LoadBank according to which ledger table the entries came from. SaveCancel reads
		/// it to choose between updating the rows by key and inserting reversed rows.
		/// </summary>
		private bool isGLTranPosted = true;
		private double exchangeRate = 1;
		private System.Collections.ArrayList spareList1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList spareList2 = new System.Collections.ArrayList();
		private System.Collections.ArrayList spareList3 = new System.Collections.ArrayList();
		private System.Collections.ArrayList spareList4 = new System.Collections.ArrayList();
		/// <summary>
		/// Lists of MiscTable entries built once by MiscInformation at load and used as combo data
		/// sources. LoadStatusCombo swaps the status combo between the country, situation and
		/// deposit-type lists.
		/// </summary>
		private System.Collections.ArrayList countryList = new System.Collections.ArrayList();
		private System.Collections.ArrayList situationList = new System.Collections.ArrayList();
		private System.Collections.ArrayList depositTypeList = new System.Collections.ArrayList();
		private System.Collections.ArrayList fundsList = new System.Collections.ArrayList();
		private System.Collections.ArrayList fundsList2 = new System.Collections.ArrayList();
		private System.Collections.ArrayList fundsList3 = new System.Collections.ArrayList();
		/// <summary>
		/// Three fixed entries whose positions 0 to 2 match the stored type values 1 to 3.
		/// </summary>
		private System.Collections.ArrayList typeList = new System.Collections.ArrayList();
		private System.Collections.ArrayList stockStatusList = new System.Collections.ArrayList();
		/// <summary>
		/// Filled from the tax table in description order and bound to cboTaxCode.
		/// </summary>
		private System.Collections.ArrayList taxCodeList = new System.Collections.ArrayList();
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		/// <summary>
		/// In-memory copies of the designer layouts of the three list views, kept for the undo menu
		/// item and released in Dispose.
		/// </summary>
		private System.IO.MemoryStream listLayoutStream = new System.IO.MemoryStream();
		private System.IO.MemoryStream detailLayoutStream = new System.IO.MemoryStream();
		private System.IO.MemoryStream glLayoutStream = new System.IO.MemoryStream();
		#endregion

		/// <summary>
		/// InitializeComponent must run first because LoadLabel writes into the controls it
		/// creates. formNo must be read before LoadLabel, which picks one caption by it.
		/// </summary>
		public FrmBankDepositCan()
		{
			InitializeComponent();
			toolTip = new System.Windows.Forms.ToolTip();
			formNo = FrmMain.piFormNo;
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// The size captured right after the designer layout is the baseline that font-change
			// scaling and form-state saving measure against.
			formWidth = this.Width;
			formHeight = this.Height;
			// The help keyword is added later in Load, once the side is known.
			helpProvider.HelpNamespace = FrmMain.pszHelpFile;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The layout streams are fields created outside the components container, so they
				// are released here before the container is.
				listLayoutStream.Dispose();
				detailLayoutStream.Dispose();
				glLayoutStream.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Layout
		/// <summary>
		/// Designer layout. The list grid shows bankReportView with two child levels, one for
		/// detail rows and one for ledger rows, reached through relation names. The detail grid
		/// shows bankDetailView, and most text boxes are bound to bankView columns. The form-level
		/// events hooked at the end, BackColorChanged above all, drive the toolbar and save flow.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankDepositCan));
			this.detailLevelView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colLevelNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLevelDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLevelAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLevelTotal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridList = new DevExpress.XtraGrid.GridControl();
			this.bankReportView = new System.Data.DataView();
			this.commonDataSet = new dsCommon();
			this.glLevelView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colGlAccount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGlDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGlCredit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGlDebit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.bankListView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colListCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.typeLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colListAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListCharge = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListDocumentNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListPostingDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListFunds = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListReference = new DevExpress.XtraGrid.Columns.GridColumn();
			this.accountDataSet = new dsAccount();
			this.bankDetailView = new System.Data.DataView();
			this.bankView = new System.Data.DataView();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabEntry = new System.Windows.Forms.TabPage();
			this.panelEntry = new AccPanel();
			this.gridDetail = new DevExpress.XtraGrid.GridControl();
			this.detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colDetailNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDetailDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDetailTotal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDetailAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lookUpCustomer = new bk();
			this.customerView = new System.Data.DataView();
			this.lblType = new System.Windows.Forms.Label();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.lblExchangeRate = new System.Windows.Forms.Label();
			this.txtExchangeRate = new System.Windows.Forms.TextBox();
			this.lblCancelDate = new System.Windows.Forms.Label();
			this.dtpCancelDate = new System.Windows.Forms.DateTimePicker();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.btnFind = new System.Windows.Forms.Button();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.cboFunds = new System.Windows.Forms.ComboBox();
			this.lblConfirm = new System.Windows.Forms.Label();
			this.cboStatus = new System.Windows.Forms.ComboBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtAccount = new System.Windows.Forms.TextBox();
			this.lblTaxCode = new System.Windows.Forms.Label();
			this.lblPostingDate = new System.Windows.Forms.Label();
			this.lblDocumentNo = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtCharge = new System.Windows.Forms.TextBox();
			this.dtpPostingDate = new System.Windows.Forms.DateTimePicker();
			this.txtDocumentNo = new System.Windows.Forms.TextBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblDocumentDate = new System.Windows.Forms.Label();
			this.dtpDocumentDate = new System.Windows.Forms.DateTimePicker();
			this.lblAccount = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtFundsRate = new System.Windows.Forms.TextBox();
			this.lblFunds = new System.Windows.Forms.Label();
			this.cboTaxCode = new System.Windows.Forms.ComboBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.lblRemark = new System.Windows.Forms.Label();
			this.tabList = new System.Windows.Forms.TabPage();
			this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.customerSortedView = new System.Data.DataView();
			this.taxView = new System.Data.DataView();
			this.accInformationView = new System.Data.DataView();
			this.purchaseReportView = new System.Data.DataView();
			this.inventoryDataSet = new dsInventory();
			this.invoiceView = new System.Data.DataView();
			this.descriptionColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.reportTemplateView = new System.Data.DataView();
			this.miscView = new System.Data.DataView();
			this.glTranView = new System.Data.DataView();
			this.salesReportView = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.detailLevelView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankReportView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commonDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.glLevelView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeLookUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankDetailView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankView)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabEntry.SuspendLayout();
			this.panelEntry.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpCustomer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customerView)).BeginInit();
			this.tabList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.customerSortedView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.taxView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accInformationView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.purchaseReportView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inventoryDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportTemplateView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.miscView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.glTranView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.salesReportView)).BeginInit();
			this.SuspendLayout();
			// 
			// detailLevelView
			// 
			this.detailLevelView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colLevelNo,
				this.colLevelDescription,
				this.colLevelAmount,
				this.colLevelTotal});
			this.detailLevelView.GridControl = this.gridList;
			this.detailLevelView.Name = bv.axad(18170);
			this.detailLevelView.OptionsBehavior.Editable = false;
			this.detailLevelView.OptionsView.ShowGroupPanel = false;
			// 
			// colLevelNo
			// 
			this.colLevelNo.Caption = bv.axad(18966);
			this.colLevelNo.FieldName = bv.axad(49854);
			this.colLevelNo.Name = bv.axad(18966);
			this.colLevelNo.Visible = true;
			this.colLevelNo.VisibleIndex = 0;
			// 
			// colLevelDescription
			// 
			this.colLevelDescription.Caption = bv.axad(18947);
			this.colLevelDescription.FieldName = bv.axad(4525);
			this.colLevelDescription.Name = bv.axad(18947);
			this.colLevelDescription.Visible = true;
			this.colLevelDescription.VisibleIndex = 1;
			this.colLevelDescription.Width = 175;
			// 
			// colLevelAmount
			// 
			this.colLevelAmount.Caption = bv.axad(18985);
			this.colLevelAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colLevelAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colLevelAmount.FieldName = bv.axad(18336);
			this.colLevelAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colLevelAmount.Name = bv.axad(18985);
			this.colLevelAmount.Visible = true;
			this.colLevelAmount.VisibleIndex = 2;
			// 
			// colLevelTotal
			// 
			this.colLevelTotal.Caption = bv.axad(19004);
			this.colLevelTotal.DisplayFormat.FormatString = bv.axad(18363);
			this.colLevelTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colLevelTotal.FieldName = bv.axad(51048);
			this.colLevelTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colLevelTotal.Name = bv.axad(19004);
			this.colLevelTotal.Visible = true;
			this.colLevelTotal.VisibleIndex = 3;
			// 
			// gridList
			// 
			this.gridList.DataSource = this.bankReportView;
			this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode1.LevelTemplate = this.detailLevelView;
			gridLevelNode1.RelationName = bv.axad(97799);
			gridLevelNode2.LevelTemplate = this.glLevelView;
			gridLevelNode2.RelationName = bv.axad(336702);
			this.gridList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
				gridLevelNode1,
				gridLevelNode2});
			this.gridList.Location = new System.Drawing.Point(0, 0);
			this.gridList.MainView = this.bankListView;
			this.gridList.Name = bv.axad(4507);
			this.gridList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.typeLookUp});
			this.gridList.Size = new System.Drawing.Size(758, 389);
			this.gridList.TabIndex = 11;
			this.gridList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.glLevelView,
				this.bankListView,
				this.detailLevelView});
			this.gridList.DoubleClick += new System.EventHandler(this.gridList_DoubleClick);
			// 
			// bankReportView
			// 
			this.bankReportView.AllowDelete = false;
			this.bankReportView.AllowEdit = false;
			this.bankReportView.Table = this.commonDataSet.BankR;
			// 
			// commonDataSet
			// 
			this.commonDataSet.DataSetName = bv.axad(5044);
			this.commonDataSet.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.commonDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// glLevelView
			// 
			this.glLevelView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colGlAccount,
				this.colGlDescription,
				this.colGlCredit,
				this.colGlDebit});
			this.glLevelView.GridControl = this.gridList;
			this.glLevelView.Name = bv.axad(18381);
			this.glLevelView.OptionsBehavior.Editable = false;
			this.glLevelView.OptionsView.ShowGroupPanel = false;
			// 
			// colGlAccount
			// 
			this.colGlAccount.Caption = bv.axad(18160);
			this.colGlAccount.FieldName = bv.axad(61259);
			this.colGlAccount.Name = bv.axad(18160);
			this.colGlAccount.Visible = true;
			this.colGlAccount.VisibleIndex = 0;
			// 
			// colGlDescription
			// 
			this.colGlDescription.Caption = bv.axad(18072);
			this.colGlDescription.FieldName = bv.axad(61311);
			this.colGlDescription.Name = bv.axad(18072);
			this.colGlDescription.Visible = true;
			this.colGlDescription.VisibleIndex = 1;
			this.colGlDescription.Width = 175;
			// 
			// colGlCredit
			// 
			this.colGlCredit.Caption = bv.axad(18069);
			this.colGlCredit.DisplayFormat.FormatString = bv.axad(18363);
			this.colGlCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colGlCredit.FieldName = bv.axad(61289);
			this.colGlCredit.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colGlCredit.Name = bv.axad(18069);
			this.colGlCredit.Visible = true;
			this.colGlCredit.VisibleIndex = 2;
			// 
			// colGlDebit
			// 
			this.colGlDebit.Caption = bv.axad(18054);
			this.colGlDebit.DisplayFormat.FormatString = bv.axad(18363);
			this.colGlDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colGlDebit.FieldName = bv.axad(61281);
			this.colGlDebit.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colGlDebit.Name = bv.axad(18054);
			this.colGlDebit.Visible = true;
			this.colGlDebit.VisibleIndex = 3;
			// 
			// bankListView
			// 
			this.bankListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colListCode,
				this.colListDate,
				this.colListDescription,
				this.colListType,
				this.colListAmount,
				this.colListCharge,
				this.colListDocumentNo,
				this.colListPostingDate,
				this.colListFunds,
				this.colListRate,
				this.colListReference});
			this.bankListView.GridControl = this.gridList;
			this.bankListView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18336), this.colListAmount, bv.axad(18112)),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(349288), this.colListCharge, bv.axad(18112))});
			this.bankListView.Name = bv.axad(4500);
			this.bankListView.OptionsBehavior.Editable = false;
			this.bankListView.OptionsView.ShowFooter = true;
			this.bankListView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.bankListView_PopupMenuShowing);
			// 
			// colListCode
			// 
			this.colListCode.Caption = bv.axad(4482);
			this.colListCode.FieldName = bv.axad(42904);
			this.colListCode.Name = bv.axad(4482);
			this.colListCode.Visible = true;
			this.colListCode.VisibleIndex = 0;
			this.colListCode.Width = 77;
			// 
			// colListDate
			// 
			this.colListDate.Caption = bv.axad(4529);
			this.colListDate.DisplayFormat.FormatString = bv.axad(4328);
			this.colListDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colListDate.FieldName = bv.axad(49763);
			this.colListDate.Name = bv.axad(4529);
			this.colListDate.Visible = true;
			this.colListDate.VisibleIndex = 1;
			this.colListDate.Width = 67;
			// 
			// colListDescription
			// 
			this.colListDescription.Caption = bv.axad(4185);
			this.colListDescription.FieldName = bv.axad(50112);
			this.colListDescription.Name = bv.axad(4185);
			this.colListDescription.Visible = true;
			this.colListDescription.VisibleIndex = 2;
			this.colListDescription.Width = 63;
			// 
			// colListType
			// 
			this.colListType.Caption = bv.axad(4212);
			this.colListType.ColumnEdit = this.typeLookUp;
			this.colListType.FieldName = bv.axad(18224);
			this.colListType.Name = bv.axad(4212);
			this.colListType.OptionsColumn.AllowEdit = false;
			this.colListType.Visible = true;
			this.colListType.VisibleIndex = 3;
			this.colListType.Width = 55;
			// 
			// typeLookUp
			// 
			this.typeLookUp.AutoHeight = false;
			this.typeLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.typeLookUp.DisplayMember = bv.axad(4525);
			this.typeLookUp.Name = bv.axad(30028);
			this.typeLookUp.NullText = "";
			this.typeLookUp.ValueMember = bv.axad(4916);
			// 
			// colListAmount
			// 
			this.colListAmount.Caption = bv.axad(19033);
			this.colListAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colListAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colListAmount.FieldName = bv.axad(18336);
			this.colListAmount.GroupFormat.FormatString = bv.axad(18363);
			this.colListAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colListAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colListAmount.Name = bv.axad(19033);
			this.colListAmount.SummaryItem.DisplayFormat = bv.axad(18112);
			this.colListAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colListAmount.Visible = true;
			this.colListAmount.VisibleIndex = 4;
			this.colListAmount.Width = 55;
			// 
			// colListCharge
			// 
			this.colListCharge.Caption = bv.axad(19029);
			this.colListCharge.DisplayFormat.FormatString = bv.axad(18363);
			this.colListCharge.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colListCharge.FieldName = bv.axad(349288);
			this.colListCharge.GroupFormat.FormatString = bv.axad(18363);
			this.colListCharge.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colListCharge.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colListCharge.Name = bv.axad(19029);
			this.colListCharge.SummaryItem.DisplayFormat = bv.axad(18112);
			this.colListCharge.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colListCharge.Visible = true;
			this.colListCharge.VisibleIndex = 5;
			this.colListCharge.Width = 55;
			// 
			// colListDocumentNo
			// 
			this.colListDocumentNo.Caption = bv.axad(19009);
			this.colListDocumentNo.FieldName = bv.axad(50144);
			this.colListDocumentNo.Name = bv.axad(19009);
			this.colListDocumentNo.Visible = true;
			this.colListDocumentNo.VisibleIndex = 6;
			this.colListDocumentNo.Width = 55;
			// 
			// colListPostingDate
			// 
			this.colListPostingDate.Caption = bv.axad(19069);
			this.colListPostingDate.DisplayFormat.FormatString = bv.axad(4328);
			this.colListPostingDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colListPostingDate.FieldName = bv.axad(50154);
			this.colListPostingDate.Name = bv.axad(19069);
			this.colListPostingDate.Visible = true;
			this.colListPostingDate.VisibleIndex = 7;
			this.colListPostingDate.Width = 55;
			// 
			// colListFunds
			// 
			this.colListFunds.Caption = bv.axad(19049);
			this.colListFunds.FieldName = bv.axad(16761);
			this.colListFunds.Name = bv.axad(19049);
			this.colListFunds.Visible = true;
			this.colListFunds.VisibleIndex = 8;
			this.colListFunds.Width = 55;
			// 
			// colListRate
			// 
			this.colListRate.Caption = bv.axad(19045);
			this.colListRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colListRate.FieldName = bv.axad(16723);
			this.colListRate.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colListRate.Name = bv.axad(19045);
			this.colListRate.Visible = true;
			this.colListRate.VisibleIndex = 9;
			this.colListRate.Width = 55;
			// 
			// colListReference
			// 
			this.colListReference.Caption = bv.axad(18099);
			this.colListReference.FieldName = bv.axad(36464);
			this.colListReference.Name = bv.axad(18099);
			this.colListReference.Visible = true;
			this.colListReference.VisibleIndex = 10;
			this.colListReference.Width = 145;
			// 
			// accountDataSet
			// 
			this.accountDataSet.DataSetName = bv.axad(19442);
			this.accountDataSet.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.accountDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// bankDetailView
			// 
			this.bankDetailView.Table = this.commonDataSet.BankDetail;
			// 
			// bankView
			// 
			this.bankView.Table = this.commonDataSet.Bank;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabEntry);
			this.tabControl.Controls.Add(this.tabList);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = bv.axad(16696);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(766, 471);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			this.tabControl.Click += new System.EventHandler(this.TabControl_Click);
			this.tabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TabControl_KeyDown);
			// 
			// tabEntry
			// 
			this.tabEntry.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabEntry.Controls.Add(this.panelEntry);
			this.tabEntry.Location = new System.Drawing.Point(4, 27);
			this.tabEntry.Name = bv.axad(16692);
			this.tabEntry.Size = new System.Drawing.Size(758, 440);
			this.tabEntry.TabIndex = 0;
			this.tabEntry.Text = bv.axad(16692);
			// 
			// panelEntry
			// 
			this.panelEntry.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelEntry.Controls.Add(this.gridDetail);
			this.panelEntry.Controls.Add(this.lookUpCustomer);
			this.panelEntry.Controls.Add(this.lblType);
			this.panelEntry.Controls.Add(this.cboType);
			this.panelEntry.Controls.Add(this.lblExchangeRate);
			this.panelEntry.Controls.Add(this.txtExchangeRate);
			this.panelEntry.Controls.Add(this.lblCancelDate);
			this.panelEntry.Controls.Add(this.dtpCancelDate);
			this.panelEntry.Controls.Add(this.txtCode);
			this.panelEntry.Controls.Add(this.btnFind);
			this.panelEntry.Controls.Add(this.lblAmount);
			this.panelEntry.Controls.Add(this.txtAmount);
			this.panelEntry.Controls.Add(this.cboFunds);
			this.panelEntry.Controls.Add(this.lblConfirm);
			this.panelEntry.Controls.Add(this.cboStatus);
			this.panelEntry.Controls.Add(this.txtDescription);
			this.panelEntry.Controls.Add(this.txtName);
			this.panelEntry.Controls.Add(this.txtAccount);
			this.panelEntry.Controls.Add(this.lblTaxCode);
			this.panelEntry.Controls.Add(this.lblPostingDate);
			this.panelEntry.Controls.Add(this.lblDocumentNo);
			this.panelEntry.Controls.Add(this.lblDescription);
			this.panelEntry.Controls.Add(this.txtCharge);
			this.panelEntry.Controls.Add(this.dtpPostingDate);
			this.panelEntry.Controls.Add(this.txtDocumentNo);
			this.panelEntry.Controls.Add(this.lblCode);
			this.panelEntry.Controls.Add(this.lblDocumentDate);
			this.panelEntry.Controls.Add(this.dtpDocumentDate);
			this.panelEntry.Controls.Add(this.lblAccount);
			this.panelEntry.Controls.Add(this.lblName);
			this.panelEntry.Controls.Add(this.lblStatus);
			this.panelEntry.Controls.Add(this.txtFundsRate);
			this.panelEntry.Controls.Add(this.lblFunds);
			this.panelEntry.Controls.Add(this.cboTaxCode);
			this.panelEntry.Controls.Add(this.txtRemark);
			this.panelEntry.Controls.Add(this.lblRemark);
			this.panelEntry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEntry.Location = new System.Drawing.Point(0, 0);
			this.panelEntry.Name = bv.axad(4140);
			this.panelEntry.Size = new System.Drawing.Size(758, 440);
			this.panelEntry.TabIndex = 30;
			this.panelEntry.Click += new System.EventHandler(this.TabControl_Click);
			// 
			// gridDetail
			// 
			this.gridDetail.DataSource = this.bankDetailView;
			this.gridDetail.Location = new System.Drawing.Point(25, 216);
			this.gridDetail.MainView = this.detailView;
			this.gridDetail.Name = bv.axad(16487);
			this.gridDetail.Size = new System.Drawing.Size(707, 177);
			this.gridDetail.TabIndex = 120;
			this.gridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.detailView});
			// 
			// detailView
			// 
			this.detailView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colDetailNo,
				this.colDetailDescription,
				this.colDetailTotal,
				this.colDetailAmount});
			this.detailView.GridControl = this.gridDetail;
			this.detailView.Name = bv.axad(16401);
			this.detailView.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.detailView.OptionsFilter.AllowFilterEditor = false;
			this.detailView.OptionsNavigation.EnterMoveNextColumn = true;
			this.detailView.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.detailView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.detailView.OptionsView.RowAutoHeight = true;
			this.detailView.OptionsView.ShowFooter = true;
			this.detailView.OptionsView.ShowGroupPanel = false;
			// 
			// colDetailNo
			// 
			this.colDetailNo.Caption = bv.axad(16396);
			this.colDetailNo.FieldName = bv.axad(49854);
			this.colDetailNo.Name = bv.axad(16396);
			this.colDetailNo.OptionsColumn.AllowEdit = false;
			this.colDetailNo.Visible = true;
			this.colDetailNo.VisibleIndex = 0;
			this.colDetailNo.Width = 108;
			// 
			// colDetailDescription
			// 
			this.colDetailDescription.Caption = bv.axad(16446);
			this.colDetailDescription.FieldName = bv.axad(4525);
			this.colDetailDescription.Name = bv.axad(16446);
			this.colDetailDescription.Visible = true;
			this.colDetailDescription.VisibleIndex = 1;
			this.colDetailDescription.Width = 279;
			// 
			// colDetailTotal
			// 
			this.colDetailTotal.Caption = bv.axad(16424);
			this.colDetailTotal.DisplayFormat.FormatString = bv.axad(18363);
			this.colDetailTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetailTotal.FieldName = bv.axad(51048);
			this.colDetailTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetailTotal.Name = bv.axad(16424);
			this.colDetailTotal.SummaryItem.DisplayFormat = bv.axad(18112);
			this.colDetailTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colDetailTotal.Visible = true;
			this.colDetailTotal.VisibleIndex = 2;
			this.colDetailTotal.Width = 107;
			// 
			// colDetailAmount
			// 
			this.colDetailAmount.Caption = bv.axad(16612);
			this.colDetailAmount.DisplayFormat.FormatString = bv.axad(18363);
			this.colDetailAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetailAmount.FieldName = bv.axad(18336);
			this.colDetailAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetailAmount.Name = bv.axad(16612);
			this.colDetailAmount.SummaryItem.DisplayFormat = bv.axad(18112);
			this.colDetailAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colDetailAmount.Visible = true;
			this.colDetailAmount.VisibleIndex = 3;
			this.colDetailAmount.Width = 101;
			// 
			// lookUpCustomer
			// 
			this.lookUpCustomer.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(33187), this.bankView, bv.axad(18157), true));
			this.lookUpCustomer.Enabled = false;
			this.lookUpCustomer.EnterMoveNextControl = true;
			this.lookUpCustomer.Location = new System.Drawing.Point(507, 6);
			this.lookUpCustomer.Name = bv.axad(32857);
			this.lookUpCustomer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.lookUpCustomer.Properties.AutoHeight = false;
			this.lookUpCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpCustomer.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.lookUpCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(18157), bv.axad(18157), 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(4342), bv.axad(4342), 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.lookUpCustomer.Properties.DataSource = this.customerView;
			this.lookUpCustomer.Properties.DisplayMember = bv.axad(4342);
			this.lookUpCustomer.Properties.DropDownRows = 10;
			this.lookUpCustomer.Properties.NullText = "";
			this.lookUpCustomer.Properties.PopupWidth = 400;
			this.lookUpCustomer.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.lookUpCustomer.Properties.ShowFooter = false;
			this.lookUpCustomer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.lookUpCustomer.Properties.ValueMember = bv.axad(18157);
			this.lookUpCustomer.Size = new System.Drawing.Size(225, 22);
			this.lookUpCustomer.TabIndex = 90;
			// 
			// customerView
			// 
			this.customerView.Table = this.commonDataSet.Customer;
			// 
			// lblType
			// 
			this.lblType.BackColor = System.Drawing.Color.Transparent;
			this.lblType.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblType.Location = new System.Drawing.Point(8, 95);
			this.lblType.Name = bv.axad(20243);
			this.lblType.Size = new System.Drawing.Size(138, 20);
			this.lblType.TabIndex = 89;
			this.lblType.Text = bv.axad(20243);
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboType
			// 
			this.cboType.DisplayMember = bv.axad(4525);
			this.cboType.Enabled = false;
			this.cboType.Location = new System.Drawing.Point(155, 94);
			this.cboType.Name = bv.axad(16798);
			this.cboType.Size = new System.Drawing.Size(167, 26);
			this.cboType.TabIndex = 88;
			this.cboType.Text = bv.axad(16798);
			this.cboType.ValueMember = bv.axad(4916);
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
			// 
			// lblExchangeRate
			// 
			this.lblExchangeRate.BackColor = System.Drawing.Color.Transparent;
			this.lblExchangeRate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblExchangeRate.Location = new System.Drawing.Point(136, 400);
			this.lblExchangeRate.Name = bv.axad(32888);
			this.lblExchangeRate.Size = new System.Drawing.Size(108, 20);
			this.lblExchangeRate.TabIndex = 87;
			this.lblExchangeRate.Text = bv.axad(32888);
			this.lblExchangeRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtExchangeRate
			// 
			this.txtExchangeRate.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(17172), true));
			this.txtExchangeRate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.txtExchangeRate.Location = new System.Drawing.Point(250, 399);
			this.txtExchangeRate.Name = bv.axad(33732);
			this.txtExchangeRate.Size = new System.Drawing.Size(97, 26);
			this.txtExchangeRate.TabIndex = 86;
			this.txtExchangeRate.TabStop = false;
			this.txtExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCancelDate
			// 
			this.lblCancelDate.BackColor = System.Drawing.Color.Transparent;
			this.lblCancelDate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblCancelDate.Location = new System.Drawing.Point(8, 66);
			this.lblCancelDate.Name = bv.axad(16823);
			this.lblCancelDate.Size = new System.Drawing.Size(138, 20);
			this.lblCancelDate.TabIndex = 85;
			this.lblCancelDate.Text = bv.axad(16823);
			this.lblCancelDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpCancelDate
			// 
			this.dtpCancelDate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dtpCancelDate.Location = new System.Drawing.Point(155, 66);
			this.dtpCancelDate.Name = bv.axad(18899);
			this.dtpCancelDate.Size = new System.Drawing.Size(167, 26);
			this.dtpCancelDate.TabIndex = 84;
			this.dtpCancelDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(155, 6);
			this.txtCode.Name = bv.axad(597199);
			this.txtCode.Size = new System.Drawing.Size(136, 26);
			this.txtCode.TabIndex = 0;
			this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			// 
			// btnFind
			// 
			this.btnFind.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFind.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btnFind.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject(bv.axad(318751))));
			this.btnFind.Location = new System.Drawing.Point(296, 6);
			this.btnFind.MaximumSize = new System.Drawing.Size(29, 26);
			this.btnFind.Name = bv.axad(60288);
			this.btnFind.Size = new System.Drawing.Size(26, 26);
			this.btnFind.TabIndex = 1;
			this.btnFind.UseVisualStyleBackColor = false;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// lblAmount
			// 
			this.lblAmount.BackColor = System.Drawing.Color.Transparent;
			this.lblAmount.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblAmount.Location = new System.Drawing.Point(341, 153);
			this.lblAmount.Name = bv.axad(19499);
			this.lblAmount.Size = new System.Drawing.Size(160, 20);
			this.lblAmount.TabIndex = 81;
			this.lblAmount.Text = bv.axad(19499);
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAmount
			// 
			this.txtAmount.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(18336), true));
			this.txtAmount.Location = new System.Drawing.Point(507, 153);
			this.txtAmount.Name = bv.axad(4151);
			this.txtAmount.ReadOnly = true;
			this.txtAmount.Size = new System.Drawing.Size(186, 26);
			this.txtAmount.TabIndex = 0;
			this.txtAmount.TabStop = false;
			this.txtAmount.Text = bv.axad(105548);
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cboFunds
			// 
			this.cboFunds.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.bankView, bv.axad(16761), true));
			this.cboFunds.DisplayMember = bv.axad(4525);
			this.cboFunds.Enabled = false;
			this.cboFunds.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cboFunds.Location = new System.Drawing.Point(461, 399);
			this.cboFunds.Name = bv.axad(19638);
			this.cboFunds.Size = new System.Drawing.Size(162, 26);
			this.cboFunds.TabIndex = 0;
			this.cboFunds.TabStop = false;
			this.cboFunds.ValueMember = bv.axad(4916);
			// 
			// lblConfirm
			// 
			this.lblConfirm.BackColor = System.Drawing.Color.Transparent;
			this.lblConfirm.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblConfirm.Location = new System.Drawing.Point(341, 9);
			this.lblConfirm.Name = bv.axad(19688);
			this.lblConfirm.Size = new System.Drawing.Size(160, 20);
			this.lblConfirm.TabIndex = 65;
			this.lblConfirm.Text = bv.axad(19688);
			this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboStatus
			// 
			this.cboStatus.DisplayMember = bv.axad(4525);
			this.cboStatus.Enabled = false;
			this.cboStatus.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cboStatus.Location = new System.Drawing.Point(155, 122);
			this.cboStatus.Name = bv.axad(20316);
			this.cboStatus.Size = new System.Drawing.Size(167, 26);
			this.cboStatus.TabIndex = 3;
			this.cboStatus.ValueMember = bv.axad(4916);
			// 
			// txtDescription
			// 
			this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(50112), true));
			this.txtDescription.Location = new System.Drawing.Point(507, 36);
			this.txtDescription.Name = bv.axad(33664);
			this.txtDescription.ReadOnly = true;
			this.txtDescription.Size = new System.Drawing.Size(186, 26);
			this.txtDescription.TabIndex = 4;
			// 
			// txtName
			// 
			this.txtName.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(349989), true));
			this.txtName.Location = new System.Drawing.Point(155, 180);
			this.txtName.Name = bv.axad(20365);
			this.txtName.ReadOnly = true;
			this.txtName.Size = new System.Drawing.Size(136, 26);
			this.txtName.TabIndex = 0;
			this.txtName.TabStop = false;
			// 
			// txtAccount
			// 
			this.txtAccount.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(350160), true));
			this.txtAccount.Location = new System.Drawing.Point(155, 151);
			this.txtAccount.Name = bv.axad(20164);
			this.txtAccount.ReadOnly = true;
			this.txtAccount.Size = new System.Drawing.Size(136, 26);
			this.txtAccount.TabIndex = 0;
			this.txtAccount.TabStop = false;
			// 
			// lblTaxCode
			// 
			this.lblTaxCode.BackColor = System.Drawing.Color.Transparent;
			this.lblTaxCode.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblTaxCode.Location = new System.Drawing.Point(341, 122);
			this.lblTaxCode.Name = bv.axad(20022);
			this.lblTaxCode.Size = new System.Drawing.Size(160, 20);
			this.lblTaxCode.TabIndex = 46;
			this.lblTaxCode.Text = bv.axad(20022);
			this.lblTaxCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPostingDate
			// 
			this.lblPostingDate.BackColor = System.Drawing.Color.Transparent;
			this.lblPostingDate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblPostingDate.Location = new System.Drawing.Point(341, 93);
			this.lblPostingDate.Name = bv.axad(19559);
			this.lblPostingDate.Size = new System.Drawing.Size(160, 20);
			this.lblPostingDate.TabIndex = 45;
			this.lblPostingDate.Text = bv.axad(19559);
			this.lblPostingDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDocumentNo
			// 
			this.lblDocumentNo.BackColor = System.Drawing.Color.Transparent;
			this.lblDocumentNo.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblDocumentNo.Location = new System.Drawing.Point(341, 64);
			this.lblDocumentNo.Name = bv.axad(19467);
			this.lblDocumentNo.Size = new System.Drawing.Size(160, 20);
			this.lblDocumentNo.TabIndex = 44;
			this.lblDocumentNo.Text = bv.axad(19467);
			this.lblDocumentNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblDescription.Location = new System.Drawing.Point(341, 39);
			this.lblDescription.Name = bv.axad(19515);
			this.lblDescription.Size = new System.Drawing.Size(160, 20);
			this.lblDescription.TabIndex = 43;
			this.lblDescription.Text = bv.axad(19515);
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCharge
			// 
			this.txtCharge.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(349288), true));
			this.txtCharge.Location = new System.Drawing.Point(620, 122);
			this.txtCharge.Name = bv.axad(20125);
			this.txtCharge.ReadOnly = true;
			this.txtCharge.Size = new System.Drawing.Size(73, 26);
			this.txtCharge.TabIndex = 0;
			this.txtCharge.TabStop = false;
			this.txtCharge.Text = bv.axad(105548);
			this.txtCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dtpPostingDate
			// 
			this.dtpPostingDate.Enabled = false;
			this.dtpPostingDate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dtpPostingDate.Location = new System.Drawing.Point(507, 93);
			this.dtpPostingDate.Name = bv.axad(32883);
			this.dtpPostingDate.Size = new System.Drawing.Size(186, 26);
			this.dtpPostingDate.TabIndex = 6;
			this.dtpPostingDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// txtDocumentNo
			// 
			this.txtDocumentNo.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(50144), true));
			this.txtDocumentNo.Location = new System.Drawing.Point(507, 64);
			this.txtDocumentNo.Name = bv.axad(20159);
			this.txtDocumentNo.ReadOnly = true;
			this.txtDocumentNo.Size = new System.Drawing.Size(186, 26);
			this.txtDocumentNo.TabIndex = 5;
			// 
			// lblCode
			// 
			this.lblCode.BackColor = System.Drawing.Color.Transparent;
			this.lblCode.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblCode.Location = new System.Drawing.Point(8, 6);
			this.lblCode.Name = bv.axad(59895);
			this.lblCode.Size = new System.Drawing.Size(138, 20);
			this.lblCode.TabIndex = 19;
			this.lblCode.Text = bv.axad(59895);
			this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDocumentDate
			// 
			this.lblDocumentDate.BackColor = System.Drawing.Color.Transparent;
			this.lblDocumentDate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblDocumentDate.Location = new System.Drawing.Point(8, 36);
			this.lblDocumentDate.Name = bv.axad(32840);
			this.lblDocumentDate.Size = new System.Drawing.Size(138, 20);
			this.lblDocumentDate.TabIndex = 20;
			this.lblDocumentDate.Text = bv.axad(32840);
			this.lblDocumentDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpDocumentDate
			// 
			this.dtpDocumentDate.Enabled = false;
			this.dtpDocumentDate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dtpDocumentDate.Location = new System.Drawing.Point(155, 37);
			this.dtpDocumentDate.Name = bv.axad(597189);
			this.dtpDocumentDate.Size = new System.Drawing.Size(167, 26);
			this.dtpDocumentDate.TabIndex = 2;
			this.dtpDocumentDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// lblAccount
			// 
			this.lblAccount.BackColor = System.Drawing.Color.Transparent;
			this.lblAccount.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblAccount.Location = new System.Drawing.Point(8, 150);
			this.lblAccount.Name = bv.axad(19472);
			this.lblAccount.Size = new System.Drawing.Size(138, 20);
			this.lblAccount.TabIndex = 22;
			this.lblAccount.Text = bv.axad(19472);
			this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblName
			// 
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblName.Location = new System.Drawing.Point(8, 179);
			this.lblName.Name = bv.axad(19507);
			this.lblName.Size = new System.Drawing.Size(138, 20);
			this.lblName.TabIndex = 29;
			this.lblName.Text = bv.axad(19507);
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblStatus.Location = new System.Drawing.Point(8, 121);
			this.lblStatus.Name = bv.axad(71133);
			this.lblStatus.Size = new System.Drawing.Size(138, 20);
			this.lblStatus.TabIndex = 21;
			this.lblStatus.Text = bv.axad(71133);
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFundsRate
			// 
			this.txtFundsRate.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.bankView, bv.axad(16723), true));
			this.txtFundsRate.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.txtFundsRate.Location = new System.Drawing.Point(623, 399);
			this.txtFundsRate.Name = bv.axad(20129);
			this.txtFundsRate.ReadOnly = true;
			this.txtFundsRate.Size = new System.Drawing.Size(88, 26);
			this.txtFundsRate.TabIndex = 0;
			this.txtFundsRate.TabStop = false;
			this.txtFundsRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblFunds
			// 
			this.lblFunds.BackColor = System.Drawing.Color.Transparent;
			this.lblFunds.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblFunds.Location = new System.Drawing.Point(353, 400);
			this.lblFunds.Name = bv.axad(19459);
			this.lblFunds.Size = new System.Drawing.Size(104, 20);
			this.lblFunds.TabIndex = 24;
			this.lblFunds.Text = bv.axad(19459);
			this.lblFunds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboTaxCode
			// 
			this.cboTaxCode.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.bankView, bv.axad(113444), true));
			this.cboTaxCode.DisplayMember = bv.axad(4525);
			this.cboTaxCode.DropDownWidth = 150;
			this.cboTaxCode.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cboTaxCode.Location = new System.Drawing.Point(507, 122);
			this.cboTaxCode.Name = bv.axad(4926);
			this.cboTaxCode.Size = new System.Drawing.Size(110, 26);
			this.cboTaxCode.TabIndex = 0;
			this.cboTaxCode.TabStop = false;
			this.cboTaxCode.ValueMember = bv.axad(4916);
			// 
			// txtRemark
			// 
			this.txtRemark.Location = new System.Drawing.Point(435, 182);
			this.txtRemark.Name = bv.axad(20459);
			this.txtRemark.Size = new System.Drawing.Size(297, 26);
			this.txtRemark.TabIndex = 8;
			this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			// 
			// lblRemark
			// 
			this.lblRemark.BackColor = System.Drawing.Color.Transparent;
			this.lblRemark.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblRemark.Location = new System.Drawing.Point(297, 186);
			this.lblRemark.Name = bv.axad(19982);
			this.lblRemark.Size = new System.Drawing.Size(132, 20);
			this.lblRemark.TabIndex = 78;
			this.lblRemark.Text = bv.axad(19982);
			this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabList
			// 
			this.tabList.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabList.Controls.Add(this.splitContainer);
			this.tabList.Location = new System.Drawing.Point(4, 27);
			this.tabList.Name = bv.axad(19491);
			this.tabList.Size = new System.Drawing.Size(758, 440);
			this.tabList.TabIndex = 1;
			this.tabList.Text = bv.axad(19491);
			this.tabList.Paint += new System.Windows.Forms.PaintEventHandler(this.TabList_Paint);
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Horizontal = false;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = bv.axad(18808);
			this.splitContainer.Panel1.Controls.Add(this.dtpEndDate);
			this.splitContainer.Panel1.Controls.Add(this.btnRefresh);
			this.splitContainer.Panel1.Controls.Add(this.lblStartDate);
			this.splitContainer.Panel1.Controls.Add(this.lblEndDate);
			this.splitContainer.Panel1.Controls.Add(this.dtpStartDate);
			this.splitContainer.Panel1.Text = bv.axad(16852);
			this.splitContainer.Panel2.Controls.Add(this.gridList);
			this.splitContainer.Panel2.Text = bv.axad(16847);
			this.splitContainer.Size = new System.Drawing.Size(758, 440);
			this.splitContainer.SplitterPosition = 45;
			this.splitContainer.TabIndex = 92;
			this.splitContainer.Text = bv.axad(18808);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(438, 11);
			this.dtpEndDate.Name = bv.axad(4981);
			this.dtpEndDate.Size = new System.Drawing.Size(168, 26);
			this.dtpEndDate.TabIndex = 0;
			this.dtpEndDate.TabStop = false;
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject(bv.axad(597819))));
			this.btnRefresh.Location = new System.Drawing.Point(612, 10);
			this.btnRefresh.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnRefresh.Name = bv.axad(35937);
			this.btnRefresh.Size = new System.Drawing.Size(29, 24);
			this.btnRefresh.TabIndex = 90;
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lblStartDate
			// 
			this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
			this.lblStartDate.Location = new System.Drawing.Point(26, 13);
			this.lblStartDate.Name = bv.axad(4156);
			this.lblStartDate.Size = new System.Drawing.Size(112, 20);
			this.lblStartDate.TabIndex = 0;
			this.lblStartDate.Text = bv.axad(4156);
			this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEndDate
			// 
			this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
			this.lblEndDate.Location = new System.Drawing.Point(322, 13);
			this.lblEndDate.Name = bv.axad(4885);
			this.lblEndDate.Size = new System.Drawing.Size(108, 20);
			this.lblEndDate.TabIndex = 1;
			this.lblEndDate.Text = bv.axad(4885);
			this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Location = new System.Drawing.Point(145, 11);
			this.dtpStartDate.Name = bv.axad(4965);
			this.dtpStartDate.Size = new System.Drawing.Size(168, 26);
			this.dtpStartDate.TabIndex = 2;
			// 
			// customerSortedView
			// 
			this.customerSortedView.AllowDelete = false;
			this.customerSortedView.AllowEdit = false;
			this.customerSortedView.AllowNew = false;
			this.customerSortedView.Sort = bv.axad(18436);
			this.customerSortedView.Table = this.commonDataSet.Customer;
			// 
			// taxView
			// 
			this.taxView.AllowDelete = false;
			this.taxView.AllowEdit = false;
			this.taxView.Table = this.commonDataSet.TaxTable;
			// 
			// accInformationView
			// 
			this.accInformationView.AllowDelete = false;
			this.accInformationView.AllowEdit = false;
			this.accInformationView.AllowNew = false;
			this.accInformationView.Sort = bv.axad(19628);
			this.accInformationView.Table = this.accountDataSet.AccInformation;
			// 
			// purchaseReportView
			// 
			this.purchaseReportView.AllowDelete = false;
			this.purchaseReportView.AllowEdit = false;
			this.purchaseReportView.Sort = bv.axad(40268);
			this.purchaseReportView.Table = this.inventoryDataSet.PurchaseR;
			// 
			// inventoryDataSet
			// 
			this.inventoryDataSet.DataSetName = bv.axad(18140);
			this.inventoryDataSet.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.inventoryDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// invoiceView
			// 
			this.invoiceView.AllowDelete = false;
			this.invoiceView.AllowEdit = false;
			this.invoiceView.AllowNew = false;
			this.invoiceView.Table = this.inventoryDataSet.Purchase;
			// 
			// descriptionColumn
			// 
			this.descriptionColumn.Format = "";
			this.descriptionColumn.FormatInfo = null;
			this.descriptionColumn.MappingName = bv.axad(19646);
			this.descriptionColumn.ReadOnly = true;
			this.descriptionColumn.Width = 200;
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject(bv.axad(758306))));
			this.printPreviewDialog.Name = bv.axad(758475);
			this.printPreviewDialog.Visible = false;
			// 
			// reportTemplateView
			// 
			this.reportTemplateView.Table = this.commonDataSet.ReportTemplate;
			// 
			// miscView
			// 
			this.miscView.AllowDelete = false;
			this.miscView.AllowEdit = false;
			this.miscView.AllowNew = false;
			this.miscView.Sort = bv.axad(5031);
			this.miscView.Table = this.commonDataSet.MiscTable;
			// 
			// glTranView
			// 
			this.glTranView.Table = this.accountDataSet.GLTran;
			// 
			// salesReportView
			// 
			this.salesReportView.Sort = bv.axad(18031);
			this.salesReportView.Table = this.inventoryDataSet.SalesR;
			// 
			// FrmBankDepositCan
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(766, 471);
			this.Controls.Add(this.tabControl);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.helpProvider.SetHelpKeyword(this, "");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(bv.axad(4731))));
			this.Name = bv.axad(822226);
			this.helpProvider.SetShowHelp(this, true);
			this.Tag = bv.axad(597978);
			this.Text = bv.axad(758508);
			this.Activated += new System.EventHandler(this.FrmBankDepositCan_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmBankDepositCan_Closing);
			this.Load += new System.EventHandler(this.FrmBankDepositCan_Load);
			this.Shown += new System.EventHandler(this.ResizeControls);
			this.BackColorChanged += new System.EventHandler(this.FrmBankDepositCan_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmBankDepositCan_Activated);
			((System.ComponentModel.ISupportInitialize)(this.detailLevelView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankReportView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commonDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.glLevelView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeLookUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankDetailView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankView)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabEntry.ResumeLayout(false);
			this.panelEntry.ResumeLayout(false);
			this.panelEntry.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpCustomer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customerView)).EndInit();
			this.tabList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.customerSortedView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.taxView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accInformationView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.purchaseReportView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inventoryDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.invoiceView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportTemplateView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.miscView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.glTranView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.salesReportView)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Load
		/// <summary>
		/// Loads the lookup tables and sets the form up for purchase (formNo 1) or sales (formNo
		/// 2). PrepareCommands must run after tranType and moduleCode are set, because both are
		/// placed into command text at that point.
		/// </summary>
		private void FrmBankDepositCan_Load(object sender, System.EventArgs e)
		{
			// Applies the application's grid font to all four grid views before any data is shown.
			FrmMain.SetGridViewFont(detailView);
			FrmMain.SetGridViewFont(bankListView);
			FrmMain.SetGridViewFont(detailLevelView);
			FrmMain.SetGridViewFont(glLevelView);

			// Only these three commands are needed during load; PrepareCommands gives the rest the
			// same connection.
			cmdSelect.Connection = FrmMain.ConnectionStd;
			cmdSelect2.Connection = FrmMain.ConnectionStd;
			cmdSelectBank.Connection = FrmMain.ConnectionStd;

			// The first query fills MiscTable, which every MiscInformation call below filters.
			cmdSelect.CommandText = bv.axad(597957);
			// The connection is shared with other forms, so it is opened only when it is found
			// closed. It is closed again after each batch of queries.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				// An unreadable misc table leaves every list below holding only the entries that
				// are added by hand.
				commonDataSet.MiscTable.Load(cmdSelect.ExecuteReader());
			}
			catch
			{
			}

			// Each call refilters the shared miscView, so the calls run one after another. The
			// three funds lists come from the same category, and each gets its own leading entry.
			MiscInformation(bv.axad(63614), countryList);
			MiscInformation(bv.axad(71445), situationList);
			MiscInformation(bv.axad(71432), depositTypeList);
			MiscInformation(bv.axad(29784), fundsList);
			MiscInformation(bv.axad(29784), fundsList2);
			MiscInformation(bv.axad(29784), fundsList3);
			MiscInformation(bv.axad(4617), stockStatusList);

			// Country and deposit-type lists always get at least one blank entry, so the status
			// combo never has an empty data source.
			if (countryList.Count == 0)
			{
				countryList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
			}
			if (depositTypeList.Count == 0)
			{
				depositTypeList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
			}

			// The order matters: LoadBank selects index = stored type - 1, and LoadStatusCombo
			// switches on index + 1. For example, a stored type of 3 selects the third entry and
			// shows the deposit-type list.
			typeList.Add(new MiscTable(bv.axad(4624), FrmMain.GetWord(bv.axad(18198))));
			typeList.Add(new MiscTable(bv.axad(18218), FrmMain.GetWord(bv.axad(18184))));
			typeList.Add(new MiscTable(bv.axad(18216), FrmMain.GetWord(bv.axad(18178))));

			// Binding cboType raises SelectedIndexChanged. LoadStatusCombo ignores it because
			// isLoading is still true.
			cboType.DataSource = typeList;
			cboFunds.DataSource = fundsList;
			typeLookUp.DataSource = typeList;

			panelEntry.BringToFront();
			// Only the values 1 and 2 are handled. With any other value, tranType and moduleCode
			// stay unset when PrepareCommands builds the command text.
			switch (formNo)
			{
				case 1:
					invoiceView.Table = inventoryDataSet.Purchase;
					isPurchase = true;
					tranType = bv.axad(597923);
					moduleCode = bv.axad(651013);
					lblStatus.Text = FrmMain.GetWord(bv.axad(597926));
					lblAccount.Text = FrmMain.GetWord(bv.axad(590474));
					lblName.Text = FrmMain.GetWord(bv.axad(531949));
					lblExchangeRate.Text = FrmMain.GetWord(bv.axad(762520));
					// The tax-code label reuses the name label text set just above for the same
					// side.
					lblTaxCode.Text = lblName.Text;
					lblConfirm.Text = FrmMain.GetWord(bv.axad(553038));
					helpProvider.SetHelpKeyword(this, bv.axad(822208));
					break;
				case 2:
					invoiceView.Table = inventoryDataSet.Sales;
					isPurchase = false;
					tranType = bv.axad(85908);
					moduleCode = bv.axad(651014);
					lblStatus.Text = FrmMain.GetWord(bv.axad(597580));
					lblAccount.Text = FrmMain.GetWord(bv.axad(48796));
					lblName.Text = FrmMain.GetWord(bv.axad(597624));
					lblExchangeRate.Text = FrmMain.GetWord(bv.axad(605500));
					lblTaxCode.Text = lblName.Text;
					lblConfirm.Text = FrmMain.GetWord(bv.axad(100832));
					helpProvider.SetHelpKeyword(this, bv.axad(822256));
					break;
			}
			// The reference column reuses the confirm label text chosen for purchase or sales.
			colListReference.Caption = lblConfirm.Text;

			PrepareCommands();

			// m, r and s are the query texts for account information, the tax table and customers,
			// chosen below by database kind, language and side.
			string m, r, s;

			m = "";
			// The account-information query depends on the database kind and the interface
			// language.
			if (FrmMain.piDatabase == 4)
			{
				if (FrmMain.psLanguage == bv.axad(4583))
				{
					m = bv.axad(596797);
				}
				else
				{
					m = bv.axad(596668);
				}
			}
			else
			{
				if (FrmMain.psLanguage == bv.axad(4583))
				{
					m = bv.axad(590885);
				}
				else
				{
					m = bv.axad(591782);
				}
			}

			// The bank lookup joins fixed text with tranType, moduleCode and FrmMain.pszFalse, so
			// it only finds documents of this side. The code value is supplied on each lookup in
			// LoadBank.
			cmdSelectBank.CommandText = string.Concat(new string[] {
				bv.axad(822240),
				FrmMain.pszFalse,
				bv.axad(590413),
				tranType,
				bv.axad(590450),
				moduleCode,
				bv.axad(590435),
				FrmMain.pszFalse,
				bv.axad(761667),
				FrmMain.pszFalse,
				bv.axad(832975)});
			// The code parameter holds at most 15 characters.
			cmdSelectBank.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);

			r = "";
			s = "";
			// Any formNo other than 1 uses the sales queries here.
			if (formNo == 1)
			{
				r = bv.axad(597612);
				s = bv.axad(833020);
			}
			else
			{
				r = bv.axad(596363);
				s = bv.axad(832522);
			}

			// The list tab's default range comes from two Process calls with different arguments:
			// the start date from the first call and the end date from the second.
			GetPeriodSE periodSE = new GetPeriodSE();
			periodSE.Process(bv.axad(4624));
			dtpStartDate.Value = periodSE.StartDate;

			periodSE.Process(bv.axad(4630));
			dtpEndDate.Value = periodSE.EndDate;

			// All three entry dates default to the application's working date; the cancel date is
			// the date later used for reversing ledger rows.
			dtpDocumentDate.Value = FrmMain.pdDate;
			dtpCancelDate.Value = FrmMain.pdDate;
			dtpPostingDate.Value = FrmMain.pdDate;

			// The connection is opened again only if something closed it after the misc load. The
			// three loads below share it, and it is closed after them.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			// Each load swallows its own failure. A query that fails leaves only its table empty,
			// and the next query still runs.
			cmdSelect.CommandText = m;
			try
			{
				accountDataSet.AccInformation.Load(cmdSelect.ExecuteReader());
			}
			catch
			{
			}

			cmdSelect.CommandText = r;
			try
			{
				commonDataSet.TaxTable.Load(cmdSelect.ExecuteReader());
			}
			catch
			{
			}

			cmdSelect.CommandText = s;
			try
			{
				commonDataSet.Customer.Load(cmdSelect.ExecuteReader());
			}
			catch
			{
			}

			FrmMain.ConnectionStd.Close();

			// Tax codes are copied in description order for the combo, then the view is sorted by
			// code for key lookups.
			taxView.Sort = bv.axad(4525);
			// Each tax row becomes a MiscTable entry of code and description. The list keeps the
			// description order set just above.
			int i;
			for (i = 0; i < taxView.Count; i++)
			{
				taxCodeList.Add(new MiscTable(Convert.ToString(taxView[i][bv.axad(4916)]), Convert.ToString(taxView[i][bv.axad(4525)])));
			}
			cboTaxCode.DataSource = taxCodeList;
			taxView.Sort = bv.axad(4916);

			// Only the situation, country and deposit-type defaults feed LoadStatusCombo; the
			// other control values are only stored.
			controlText6 = FrmMain.GetControl(bv.axad(34876));
			controlText7 = FrmMain.GetControl(bv.axad(96672));
			controlText1 = FrmMain.GetControl(bv.axad(590337));
			controlText3 = FrmMain.GetControl(bv.axad(590384));
			controlText2 = FrmMain.GetControl(bv.axad(71288));
			situationCode = FrmMain.GetControl(bv.axad(71445));
			countryCode = FrmMain.GetControl(bv.axad(63614));
			controlText4 = FrmMain.GetControl(bv.axad(590340));
			depositTypeCode = FrmMain.GetControl(bv.axad(71432));
			controlText5 = FrmMain.GetControl(bv.axad(492795));

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			// Captured after the constructor has applied the skin colour, so toolbar signals are
			// reset to that colour.
			originalBackColor = this.BackColor;
			toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshToolbar(toolbarState);
			// isLoading is still true at this point, so this call returns at once; the status
			// combo is filled on the first real type change.
			LoadStatusCombo();
			// Normalises the two bound amount boxes to the amount display format.
			FormatAmounts();
			// SizeChanged is hooked only after the form state is restored, so the restore itself
			// does not trigger resizing.
			this.SizeChanged += new System.EventHandler(this.ResizeControls);
			// Window size and position are restored from the saved form state before the layouts
			// are captured.
			generalPurpose.GetFormState(this);
			// The designer layout is kept in memory for the undo menu item before the saved layout
			// from the registry is applied.
			SaveLayout(false);
			if (FrmMain.pbIsMaximized)
			{
				ResizeControls(this, new System.EventArgs());
			}
			// Clearing isLoading lets type changes reload the status combo from now on.
			isLoading = false;
		}

		/// <summary>
		/// Public so the main form can reapply translated captions. Several grid captions copy
		/// label texts so the grid headers match the entry fields.
		/// </summary>
		public void LoadLabel()
		{
			tabEntry.Text = FrmMain.GetWord(bv.axad(499857));
			tabList.Text = FrmMain.GetWord(bv.axad(32464));
			lblStartDate.Text = FrmMain.GetWord(bv.axad(32458));
			lblEndDate.Text = FrmMain.GetWord(bv.axad(32460));
			lblCancelDate.Text = FrmMain.GetWord(bv.axad(47366));
			lblCode.Text = FrmMain.GetWord(bv.axad(47390));
			lblDocumentDate.Text = FrmMain.GetWord(bv.axad(48698));
			lblFunds.Text = FrmMain.GetWord(bv.axad(32256));
			lblAmount.Text = FrmMain.GetWord(bv.axad(590546));
			lblDescription.Text = FrmMain.GetWord(bv.axad(106123));
			lblDocumentNo.Text = FrmMain.GetWord(bv.axad(332625));
			lblPostingDate.Text = FrmMain.GetWord(bv.axad(531943));
			lblRemark.Text = FrmMain.GetWord(bv.axad(590542));
			lblType.Text = FrmMain.GetWord(bv.axad(531947));
			colDetailNo.Caption = lblDescription.Text;
			colDetailDescription.Caption = FrmMain.GetWord(bv.axad(32412));
			colDetailAmount.Caption = FrmMain.GetWord(bv.axad(32446));
			colListCode.Caption = lblCode.Text;
			colListDate.Caption = lblDocumentDate.Text;
			colListDescription.Caption = lblDescription.Text;
			colListType.Caption = FrmMain.GetWord(bv.axad(531947));
			colListAmount.Caption = colDetailAmount.Caption;
			colListCharge.Caption = FrmMain.GetWord(bv.axad(531949));
			colListDocumentNo.Caption = lblDocumentNo.Text;
			colListPostingDate.Caption = lblPostingDate.Text;
			colListFunds.Caption = lblFunds.Text;
			colListRate.Caption = FrmMain.GetWord(bv.axad(31074));
			colLevelNo.Caption = lblDescription.Text;
			colLevelDescription.Caption = colDetailDescription.Caption;
			colLevelTotal.Caption = FrmMain.GetWord(bv.axad(71391));
			colLevelAmount.Caption = colDetailAmount.Caption;
			colGlAccount.Caption = FrmMain.GetWord(bv.axad(31201));
			colGlDescription.Caption = FrmMain.GetWord(bv.axad(32412));
			colGlCredit.Caption = FrmMain.GetWord(bv.axad(590494));
			colGlDebit.Caption = FrmMain.GetWord(bv.axad(590480));
			// The detail total caption differs by side; any formNo other than 1 gets the sales
			// caption.
			if (formNo == 1)
			{
				colDetailTotal.Caption = FrmMain.GetWord(bv.axad(96422));
			}
			else
			{
				colDetailTotal.Caption = FrmMain.GetWord(bv.axad(305988));
			}
			// When the font has changed, control sizes are saved against the original form width
			// and height.
			if (FrmMain.pbFontChange)
			{
				generalPurpose.ControlsSizeSave(this, formWidth, formHeight);
			}
		}

		/// <summary>
		/// Every command shares FrmMain.ConnectionStd; the save joins them to one transaction by
		/// setting each command's Transaction in SaveCancel. Parameters are added in the same order
		/// as the placeholders in the command text.
		/// </summary>
		private void PrepareCommands()
		{
			// Every command here uses the same connection as the load queries, so SaveCancel can
			// enlist them in one transaction.
			cmdSelect3.Connection = FrmMain.ConnectionStd;
			cmdUpdateBankStatus.Connection = FrmMain.ConnectionStd;
			cmdInsertGLTran.Connection = FrmMain.ConnectionStd;
			cmdSelectBankDetail.Connection = FrmMain.ConnectionStd;
			cmdUpdateDetailTimeStamp.Connection = FrmMain.ConnectionStd;
			cmdSelect4.Connection = FrmMain.ConnectionStd;
			cmdSelect5.Connection = FrmMain.ConnectionStd;
			cmdReportDetail.Connection = FrmMain.ConnectionStd;
			cmdReportGLMast.Connection = FrmMain.ConnectionStd;
			cmdReportBank.Connection = FrmMain.ConnectionStd;
			cmdUpdateBank.Connection = FrmMain.ConnectionStd;
			cmdUpdateDetail.Connection = FrmMain.ConnectionStd;
			cmdUpdateGLTran.Connection = FrmMain.ConnectionStd;
			cmdSelectGLTran.Connection = FrmMain.ConnectionStd;
			cmdSelectGLTranHistory.Connection = FrmMain.ConnectionStd;

			// Both ledger queries take the document code and a start and end time, which LoadBank
			// fills with the document date's day range.
			cmdSelectGLTran.CommandText = bv.axad(564735);
			cmdSelectGLTran.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			cmdSelectGLTran.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
			cmdSelectGLTran.Parameters.Add(bv.axad(351024), OdbcType.DateTime, 0);

			cmdSelectGLTranHistory.CommandText = bv.axad(564373);
			cmdSelectGLTranHistory.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			cmdSelectGLTranHistory.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
			cmdSelectGLTranHistory.Parameters.Add(bv.axad(351024), OdbcType.DateTime, 0);

			// Thirteen parameters, in the order of the insert's placeholders. InsertGLTran fills
			// them by name for each reversed row.
			cmdInsertGLTran.CommandText = bv.axad(590470);
			cmdInsertGLTran.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			cmdInsertGLTran.Parameters.Add(bv.axad(61266), OdbcType.NVarChar, 2);
			cmdInsertGLTran.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
			cmdInsertGLTran.Parameters.Add(bv.axad(61259), OdbcType.NVarChar, 15);
			cmdInsertGLTran.Parameters.Add(bv.axad(61249), OdbcType.NVarChar, 100);
			cmdInsertGLTran.Parameters.Add(bv.axad(61311), OdbcType.NVarChar, 200);
			cmdInsertGLTran.Parameters.Add(bv.axad(61281), OdbcType.Double);
			cmdInsertGLTran.Parameters.Add(bv.axad(61289), OdbcType.Double);
			cmdInsertGLTran.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
			cmdInsertGLTran.Parameters.Add(bv.axad(20400), OdbcType.NVarChar);
			cmdInsertGLTran.Parameters.Add(bv.axad(18393), OdbcType.NVarChar);
			cmdInsertGLTran.Parameters.Add(bv.axad(49694), OdbcType.NVarChar);
			cmdInsertGLTran.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

			// Detail lines are selected by the same 15-character code as the bank row.
			cmdSelectBankDetail.CommandText = bv.axad(832687);
			cmdSelectBankDetail.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);

			// The three report queries share the same pair of start and end parameters. LoadReport
			// gives all of them the same range, so the list grid's child levels line up with its
			// parent rows.
			cmdReportDetail.CommandText = string.Concat(new string[] {
				bv.axad(833487),
				moduleCode,
				bv.axad(833060),
				FrmMain.pszFalse,
				bv.axad(757211),
				FrmMain.pszFalse,
				bv.axad(533455)});
			cmdReportDetail.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			cmdReportDetail.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);

			cmdReportBank.CommandText = string.Concat(new string[] {
				bv.axad(833230),
				tranType,
				bv.axad(590450),
				moduleCode,
				bv.axad(590435),
				FrmMain.pszFalse,
				bv.axad(757211),
				FrmMain.pszFalse,
				bv.axad(538111),
				FrmMain.pszFalse,
				bv.axad(533303)});
			cmdReportBank.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			cmdReportBank.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);

			cmdReportGLMast.CommandText = bv.axad(831992) + FrmMain.pszFalse + bv.axad(533455);
			cmdReportGLMast.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
			cmdReportGLMast.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);

			// Sets the shared timestamp on one detail row, found by its integer key.
			cmdUpdateDetailTimeStamp.CommandText = bv.axad(831501);
			cmdUpdateDetailTimeStamp.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			cmdUpdateDetailTimeStamp.Parameters.Add(bv.axad(36886), OdbcType.Int);

			// Marks one bank row by its key and stamps it; UpdateBankStatus always passes true for
			// the bit.
			cmdUpdateBankStatus.CommandText = bv.axad(603255);
			cmdUpdateBankStatus.Parameters.Add(bv.axad(305216), OdbcType.Bit);
			cmdUpdateBankStatus.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			cmdUpdateBankStatus.Parameters.Add(bv.axad(36886), OdbcType.Int);

			// Five parameters in placeholder order. UpdateBank assigns them by name, so the order
			// in which it sets them does not matter.
			cmdUpdateBank.CommandText = bv.axad(831686);
			cmdUpdateBank.Parameters.Add(bv.axad(305216), OdbcType.Bit);
			cmdUpdateBank.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			cmdUpdateBank.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
			cmdUpdateBank.Parameters.Add(bv.axad(42904), OdbcType.NVarChar);
			cmdUpdateBank.Parameters.Add(bv.axad(18336), OdbcType.Double);

			// Both remaining updates take only a row key; everything else they change is in their
			// command text.
			cmdUpdateDetail.CommandText = bv.axad(603179);
			cmdUpdateDetail.Parameters.Add(bv.axad(36886), OdbcType.Int);

			cmdUpdateGLTran.CommandText = bv.axad(563219);
			cmdUpdateGLTran.Parameters.Add(bv.axad(36886), OdbcType.Int);
		}
		#endregion

		#region Activated and Closing Events
		/// <summary>
		/// Also hooked to Enter. Re-running the tab logic brings the shared toolbar and status bar
		/// back to this form's state when focus returns.
		/// </summary>
		private void FrmBankDepositCan_Activated(object sender, System.EventArgs e)
		{
			TabControl_Click(sender, e);
		}

		/// <summary>
		/// The empty third argument is passed as is to the shared colour and toolbar routine.
		/// </summary>
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText state)
		{
			generalPurpose.RefreshColor(this, state, "");
		}

		private void RefreshParentColor()
		{
			System.Drawing.Color color = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = color;
		}

		/// <summary>
		/// Saves window state and grid layouts, tells the main form which menu entry to refresh,
		/// and disposes the form.
		/// </summary>
		private void FrmBankDepositCan_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Window state is saved against the baseline size from the constructor.
			generalPurpose.SaveFormState(this, formWidth, formHeight);
			SaveLayout(true);
			// pbMenu, pMenuRefresh and pTbrRefresh tell the main form what to refresh once
			// RefreshParentColor below triggers it.
			FrmMain.pbMenu = true;
			if (isPurchase)
			{
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankCanPODP;
			}
			else
			{
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankCanSODP;
			}
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

			// Setting the parent's colour to a temporary value and back forces its
			// BackColorChanged to fire so the main window refreshes.
			RefreshParentColor();
			base.Dispose();
		}
		#endregion

		#region Layout Handler
		/// <summary>
		/// With true, the current layouts are written to the registry on close. With false, the
		/// designer layouts are captured in memory first and the saved layouts then applied. Each
		/// stream is rewound after writing so the undo item reads it from the start.
		/// </summary>
		private void SaveLayout(bool toRegistry)
		{
			if (toRegistry)
			{
				// Each registry key is a fixed prefix plus the form caption plus the view name, so
				// a different caption reads and writes a different saved layout.
				bankListView.SaveLayoutToRegistry(bv.axad(36935) + this.Text + bankListView.Name);
				detailLevelView.SaveLayoutToRegistry(bv.axad(36935) + this.Text + detailLevelView.Name);
				glLevelView.SaveLayoutToRegistry(bv.axad(36935) + this.Text + glLevelView.Name);
				return;
			}

			// Each stream is rewound before writing, so a second capture overwrites the first
			// instead of appending to it.
			listLayoutStream.Seek(0, SeekOrigin.Begin);
			bankListView.SaveLayoutToStream(listLayoutStream);
			listLayoutStream.Seek(0, SeekOrigin.Begin);

			detailLayoutStream.Seek(0, SeekOrigin.Begin);
			detailLevelView.SaveLayoutToStream(detailLayoutStream);
			detailLayoutStream.Seek(0, SeekOrigin.Begin);

			glLayoutStream.Seek(0, SeekOrigin.Begin);
			glLevelView.SaveLayoutToStream(glLayoutStream);
			glLayoutStream.Seek(0, SeekOrigin.Begin);

			// Restoring from the registry comes after the capture, so undo returns to the designer
			// layout and not to the saved one.
			bankListView.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + bankListView.Name);
			detailLevelView.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + detailLevelView.Name);
			glLevelView.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + glLevelView.Name);
		}
		#endregion

		#region Menu Event Handler
		private void bankListView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// The undo item is added only to the group panel menu.
			if (e.MenuType != GridMenuType.Group) return;
			// The menu is cast to the group-panel menu; the check above only lets group menus
			// through.
			GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
			// A new undo item is created each time the group menu opens, and it carries the menu
			// in its Tag.
			DXMenuItem item = new DXMenuItem(bv.axad(36967), new EventHandler(this.UndoLayout_Click));
			item.Tag = e.Menu;
			menu.Items.Add(item);
		}

		private void UndoLayout_Click(object sender, EventArgs e)
		{
			// All three views go back to the layouts captured at load. Each stream is rewound
			// after reading so the next undo starts at the beginning again.
			listLayoutStream.Seek(0, SeekOrigin.Begin);
			bankListView.RestoreLayoutFromStream(listLayoutStream);
			listLayoutStream.Seek(0, SeekOrigin.Begin);

			detailLayoutStream.Seek(0, SeekOrigin.Begin);
			detailLevelView.RestoreLayoutFromStream(detailLayoutStream);
			detailLayoutStream.Seek(0, SeekOrigin.Begin);

			glLayoutStream.Seek(0, SeekOrigin.Begin);
			glLevelView.RestoreLayoutFromStream(glLayoutStream);
			glLayoutStream.Seek(0, SeekOrigin.Begin);
		}
		#endregion

		#region Load bank record
		/// <summary>
		/// Loads one bank document by code, then its detail lines and its ledger entries. The
		/// ledger is searched first in the current table and then in the history table. The search
		/// covers the whole day of the document date: from midnight up to midnight of the next day.
		/// </summary>
		private void LoadBank(string code)
		{
			// The wait cursor is set here and reset at the end of the method, whether or not a row
			// was found.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			try
			{
				// Clear can throw while bound rows are in use; the error is swallowed so an
				// earlier failure cannot block a new lookup.
				commonDataSet.Bank.Clear();
			}
			catch
			{
			}
			// Parameters are addressed by name on each lookup; only the value changes.
			cmdSelectBank.Parameters[bv.axad(42904)].Value = code;

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				commonDataSet.Bank.Load(cmdSelectBank.ExecuteReader());
			}
			catch
			{
			}
			// The connection is closed after each query and reopened before the next, so it is not
			// left open between queries.
			FrmMain.ConnectionStd.Close();

			// Position is -1 when no row matched the code; everything below is skipped and
			// FindBank reports the missing code.
			int i = this.BindingContext[bankView].Position;
			if (i != -1)
			{
				// Stored for LoadStatusCombo, which runs from the SelectedIndexChanged raised a
				// few lines below and prefers this remark over the configured default.
				bankRemarks = bankView[i][bv.axad(19628)].ToString().Trim();

				int n = 0;
				try
				{
					// The type value is stored starting at 1 while the combo index starts at 0. An
					// unreadable value leaves n at 0, which gives -1, no selection.
					n = int.Parse(bankView[i][bv.axad(18224)].ToString());
				}
				catch
				{
				}
				// Setting -1 first makes the next assignment raise SelectedIndexChanged even when
				// the index is the same, so the status combo is always reloaded for the new
				// record.
				cboType.SelectedIndex = -1;
				// For example, a stored type of 2 gives index 1, and LoadStatusCombo then enables
				// the document number and shows the situation list.
				cboType.SelectedIndex = n - 1;

				try
				{
					// If either value cannot be cast to DateTime, the pickers keep their previous
					// values.
					dtpDocumentDate.Value = (DateTime)bankView[i][bv.axad(49763)];
					dtpPostingDate.Value = (DateTime)bankView[i][bv.axad(50154)];
				}
				catch
				{
				}

				// The remark text is the form caption, the code box text and the row's reference,
				// joined by a fixed separator.
				txtRemark.Text = string.Concat(new string[] {
					this.Text,
					bv.axad(61014),
					txtCode.Text,
					bv.axad(61014),
					bankView[i][bv.axad(36464)].ToString().Trim()});

				bool cleared = false;
				try
				{
					// A document already marked cleared only triggers a warning; loading and
					// cancelling still go on.
					cleared = (bool)bankView[i][bv.axad(349960)];
				}
				catch
				{
				}
				if (cleared)
				{
					generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Check_was_cleared);
				}

				try
				{
					commonDataSet.BankDetail.Clear();
				}
				catch
				{
				}
				// Detail lines are selected by the same code that found the bank row.
				cmdSelectBankDetail.Parameters[bv.axad(42904)].Value = code;
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				try
				{
					commonDataSet.BankDetail.Load(cmdSelectBankDetail.ExecuteReader());
				}
				catch
				{
				}
				FrmMain.ConnectionStd.Close();

				// CalculateTotal and the sort only run when the document has detail lines;
				// FindBank resets the form otherwise.
				int count = this.BindingContext[bankDetailView].Count;
				if (count > 0)
				{
					CalculateTotal();
					// AcceptChanges after CalculateTotal keeps any amounts reset to 0 from showing
					// up as pending edits.
					bankDetailView.Table.AcceptChanges();
					// Detail rows are ordered by the key column that the timestamp and detail
					// updates later pass back.
					bankDetailView.Sort = bv.axad(36886);
				}

				string refCode = code;
				// If the document date cannot be read, the range is built from the current time,
				// which still has its time of day.
				DateTime refDate = DateTime.Now;
				try
				{
					refDate = (DateTime)bankView[i][bv.axad(49763)];
					// The time of day is dropped so the range starts at midnight of the document
					// date.
					refDate = DateTime.Parse(refDate.ToShortDateString());
				}
				catch
				{
				}
				cmdSelectGLTran.Parameters[bv.axad(42904)].Value = refCode;
				cmdSelectGLTran.Parameters[bv.axad(49763)].Value = refDate;
				cmdSelectGLTran.Parameters[bv.axad(351024)].Value = refDate.AddDays(1);

				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				try
				{
					accountDataSet.GLTran.Clear();
				}
				catch
				{
				}
				try
				{
					// GLTran is cleared first, so glTranView holds only this document's entries.
					accountDataSet.GLTran.Load(cmdSelectGLTran.ExecuteReader());
				}
				catch
				{
				}

				// isGLTranPosted stays true when entries come from the current table. It becomes
				// false only when the history query itself runs without an exception, even if it
				// returns no rows.
				isGLTranPosted = true;
				// The history table is tried only when the current table gave no entries for the
				// code and day.
				if (glTranView.Count == 0)
				{
					cmdSelectGLTranHistory.Parameters[bv.axad(42904)].Value = refCode;
					cmdSelectGLTranHistory.Parameters[bv.axad(49763)].Value = refDate;
					cmdSelectGLTranHistory.Parameters[bv.axad(351024)].Value = refDate.AddDays(1);
					try
					{
						accountDataSet.GLTran.Load(cmdSelectGLTranHistory.ExecuteReader());
						isGLTranPosted = false;
					}
					catch
					{
					}
				}
				FrmMain.ConnectionStd.Close();

				// With no ledger entries, a warning is shown and the form is not put into edit
				// mode. FindBank still calls BeginEdit if there are detail lines.
				if (glTranView.Count == 0)
				{
					MessageBox.Show(bv.axad(583835), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				else
				{
					// Entries from history are reversed in memory here, at load time, so the save
					// can insert them as new rows.
					if (!isGLTranPosted)
					{
						ReverseGLTran();
					}
					// BeginEdit runs here and again in FindBank; the second call only repeats the
					// same state.
					BeginEdit();
				}
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void LoadReport()
		{
			// Both dates are cut to midnight and the end is pushed forward one day, so the
			// selected end date is included in full. For example, 1st to 31st queries from the 1st
			// at 00:00 to the 1st of the next month at 00:00.
			DateTime startDate = DateTime.Parse(dtpStartDate.Value.ToShortDateString());
			DateTime endDate = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
			endDate = endDate.AddDays(1);
			// The same range goes to all three report queries.
			cmdReportBank.Parameters[bv.axad(17551)].Value = startDate;
			cmdReportBank.Parameters[bv.axad(17541)].Value = endDate;
			cmdReportDetail.Parameters[bv.axad(17551)].Value = startDate;
			cmdReportDetail.Parameters[bv.axad(17541)].Value = endDate;
			cmdReportGLMast.Parameters[bv.axad(17551)].Value = startDate;
			cmdReportGLMast.Parameters[bv.axad(17541)].Value = endDate;

			try
			{
				// The three report tables are cleared before reloading so rows from an earlier
				// range do not stay in the list or its child levels.
				if (commonDataSet.BankDetailR.Rows.Count > 0)
				{
					commonDataSet.BankDetailR.Clear();
				}
				if (commonDataSet.GLMastR.Rows.Count > 0)
				{
					commonDataSet.GLMastR.Clear();
				}
				if (commonDataSet.BankR.Rows.Count > 0)
				{
					commonDataSet.BankR.Clear();
				}
			}
			catch
			{
			}

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			try
			{
				// Each load has its own try, so one failing query leaves only its table empty and
				// the other levels still load.
				commonDataSet.BankR.Load(cmdReportBank.ExecuteReader());
			}
			catch
			{
			}
			try
			{
				commonDataSet.BankDetailR.Load(cmdReportDetail.ExecuteReader());
			}
			catch
			{
			}
			try
			{
				commonDataSet.GLMastR.Load(cmdReportGLMast.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			// Updates the record count on the status bar for the list tab.
			ShowStatus();
		}
		#endregion

		#region Tab Page
		private void TabControl_Click(object sender, EventArgs e)
		{
			// Index 0 is the entry tab. Any other tab disables the whole toolbar, because nothing
			// on the list tab can be saved.
			int i = tabControl.SelectedIndex;
			if (i != 0)
			{
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
			}
			else
			{
				// While a document is loaded only save and restore stay on; otherwise the stored
				// toolbarState applies.
				if (isEditing || isRecordLoaded)
				{
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
				}
				else
				{
					RefreshToolbar(toolbarState);
				}
				// Re-formats the amount boxes, which their bindings can reset to raw values.
				FormatAmounts();
			}
			ShowStatus();
		}

		private void ShowStatus()
		{
			int i = tabControl.SelectedIndex;
			if (i == 0)
			{
				// The entry tab shows only the fixed text, without a count.
				FrmMain.toolStripStatusLabel2.Text = bv.axad(4589);
			}
			else if (i == 1)
			{
				// The count is the number of rows in the list's top level, formatted with the
				// application's number format.
				FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + bankReportView.Count.ToString(FrmMain.pszNumberF);
			}
		}

		private void TabList_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Tab painting is delegated to the shared helper.
			generalPurpose.PaintTab(sender, e);
		}
		#endregion

		#region Toolbar
		/// <summary>
		/// The toolbar signals this form by changing its BackColor. Every other change is treated
		/// as a signal; the reset to originalBackColor below raises this event again and is
		/// absorbed by the flag, and pToolBar says which command was meant.
		/// </summary>
		private void FrmBankDepositCan_BackColorChanged(object sender, System.EventArgs e)
		{
			if (!isBackColorReady)
			{
				isBackColorReady = true;
				return;
			}
			isBackColorReady = false;
			this.BackColor = originalBackColor;
			// Only restore and save are acted on; any other toolbar command is ignored by this
			// form.
			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.RecordRestore:
					RestoreForm();
					break;
				case LorveNiaEnum.TableMovementText.RecordSave:
					// Save does nothing without a document code in the code box.
					if (!string.IsNullOrEmpty(txtCode.Text))
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
						SaveCancel();
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
					break;
			}
		}

		private void BeginEdit()
		{
			// Marks a document as loaded. The toolbar then allows only save and restore until
			// RestoreForm or the end of a save.
			isChanging = false;
			isRecordLoaded = true;
			// Records the bank row position at the time the document is opened for cancelling.
			bankPosition = this.BindingContext[bankView].Position;
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			// Updates the confirm label through the shared helper.
			generalPurpose.SetConfirmLabel(lblConfirm);
		}

		/// <summary>
		/// Clears the loaded document and its lines and unlocks the code box for a new lookup.
		/// glTranView is not cleared here.
		/// </summary>
		private void RestoreForm()
		{
			isChanging = false;
			try
			{
				// Tables are cleared only when their views show rows, and a failure while clearing
				// is ignored so the reset still goes on.
				if (bankView.Count > 0)
				{
					commonDataSet.Bank.Clear();
				}
			}
			catch
			{
			}
			try
			{
				if (bankDetailView.Count > 0)
				{
					commonDataSet.BankDetail.Clear();
				}
			}
			catch
			{
			}
			// These boxes are cleared by hand; the boxes bound to bankView empty when the Bank
			// table is cleared.
			txtCode.Text = "";
			txtRemark.Text = "";
			txtName.Text = "";
			txtAccount.Text = "";
			txtCode.Focus();
			// Unlocking the code box reverses the lock set in FindBank.
			txtCode.ReadOnly = false;
			// Rebinds the grid, which SaveCancel unbinds during a save.
			gridDetail.DataSource = bankDetailView;
			isEditing = false;
			isRecordLoaded = false;
			isChanging = false;
			// Brings the toolbar back to the state used when no document is loaded.
			RefreshToolbar(toolbarState);
		}
		#endregion

		#region Save
		/// <summary>
		/// Cancels the loaded document inside one ReadCommitted transaction: ledger entries first,
		/// then detail timestamps, bank status, detail lines and the bank row. Every step is
		/// skipped once isSaveOk turns false, and ShowError has by then rolled the transaction
		/// back, so a failure part way leaves nothing written.
		/// </summary>
		private void SaveCancel()
		{
			isSaveOk = true;
			isChanging = false;
			// CheckAmounts only warns when a line's total differs from its amount; it never clears
			// isSaveOk, so the save goes on after the message.
			CheckAmounts();
			// The detail grid is unbound while the commands run and bound again just before
			// RestoreForm, so the grid does not react to the rows being read by index during the
			// save.
			gridDetail.DataSource = null;
			// One timestamp is taken for the whole save and written to the ledger rows, detail
			// rows and bank row alike, so all records touched by this cancellation carry the same
			// value.
			FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// The transaction is kept in FrmMain.pTransaction so that ShowError can roll it back
			// from any step and the commands can enlist in it.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

			// Ledger entries are touched only when the global update flag is set; with it off, the
			// document is still marked cancelled but no reversing entries are written.
			if (isSaveOk && FrmMain.pbIsUpdateAC)
			{
				// Entries found in the current ledger table are updated by key; entries found only
				// in the history table were already swapped in memory by ReverseGLTran and are
				// inserted as new rows.
				if (isGLTranPosted)
				{
					cmdUpdateGLTran.Transaction = FrmMain.pTransaction;
					UpdateGLTran();
				}
				else
				{
					cmdInsertGLTran.Transaction = FrmMain.pTransaction;
					InsertGLTran();
				}
			}
			// UpdateDetailTimeStamp runs even when isSaveOk is already false; each execution
			// inside it is still guarded by the flag.
			UpdateDetailTimeStamp();
			if (isSaveOk)
			{
				cmdUpdateBankStatus.Transaction = FrmMain.pTransaction;
				UpdateBankStatus();
			}
			if (isSaveOk)
			{
				cmdUpdateDetail.Transaction = FrmMain.pTransaction;
				UpdateDetails();
			}
			if (isSaveOk)
			{
				cmdUpdateBank.Transaction = FrmMain.pTransaction;
				UpdateBank();
			}
			if (isSaveOk)
			{
				try
				{
					// If Commit throws, ShowError tries a rollback and only the current bank row's
					// in-memory changes are rejected. The connection is closed and the form reset
					// either way.
					FrmMain.pTransaction.Commit();
				}
				catch (System.Exception ex)
				{
					ShowError(ex.Message);
					bankView[this.BindingContext[bankView].Position].Row.RejectChanges();
				}
			}

			// The connection is closed whether the transaction committed or was rolled back.
			FrmMain.ConnectionStd.Close();
			gridDetail.DataSource = bankDetailView;
			// After every save attempt, successful or not, the form is cleared so the next
			// document code can be entered.
			RestoreForm();
		}

		// Swap debit and credit of the loaded GL entries
		private void ReverseGLTran()
		{
			// All reversed rows get the same new reference: the first row's reference, trimmed,
			// plus a fixed suffix. InsertGLTran builds its reference from the code box instead, so
			// the two references agree only while the code box still holds the loaded code.
			string refId = glTranView[0][bv.axad(42904)].ToString().Trim() + bv.axad(563251);
			// Only the rows in memory are changed here; nothing reaches the database until
			// InsertGLTran runs during save.
			for (int i = 0; i < glTranView.Count; i++)
			{
				// Both amounts are reset for each row, so a value that cannot be read never
				// carries over from the previous row.
				double credit = 0;
				double debit = 0;
				try
				{
					// A debit or credit that cannot be read as a double counts as 0, so a null
					// amount becomes 0 on the opposite side.
					credit = (double)glTranView[i][bv.axad(61289)];
				}
				catch
				{
				}
				try
				{
					debit = (double)glTranView[i][bv.axad(61281)];
				}
				catch
				{
				}
				// For example, a row with debit 500 and credit 0 ends with debit 0 and credit 500
				// under the new reference.
				glTranView[i][bv.axad(42904)] = refId;
				glTranView[i][bv.axad(61289)] = debit;
				glTranView[i][bv.axad(61281)] = credit;
				// EndEdit commits each row's edit right away so the swapped values are the ones
				// InsertGLTran reads.
				glTranView[i].EndEdit();
			}
		}

		private void InsertGLTran()
		{
			// One insert per loaded ledger row, all posted on the cancel date instead of the
			// original date, with the current employee, this form's transaction type and module
			// code, and the shared save timestamp.
			for (int i = 0; i < glTranView.Count; i++)
			{
				// Each field is set again on every pass, because the same command object is reused
				// for all rows.
				cmdInsertGLTran.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				cmdInsertGLTran.Parameters[bv.axad(61266)].Value = tranType;
				cmdInsertGLTran.Parameters[bv.axad(49763)].Value = dtpCancelDate.Value.Date;
				// Account, description and the two amounts come from the row as ReverseGLTran left
				// it, so the swapped sides are what gets inserted.
				cmdInsertGLTran.Parameters[bv.axad(61259)].Value = glTranView[i].Row[bv.axad(61259)];
				cmdInsertGLTran.Parameters[bv.axad(61249)].Value = glTranView[i].Row[bv.axad(61249)];
				cmdInsertGLTran.Parameters[bv.axad(61311)].Value = glTranView[i].Row[bv.axad(61311)];
				cmdInsertGLTran.Parameters[bv.axad(61281)].Value = glTranView[i].Row[bv.axad(61281)];
				cmdInsertGLTran.Parameters[bv.axad(61289)].Value = glTranView[i].Row[bv.axad(61289)];
				// The reference is the code box text plus the same suffix that ReverseGLTran
				// appends.
				cmdInsertGLTran.Parameters[bv.axad(42904)].Value = txtCode.Text + bv.axad(563251);
				cmdInsertGLTran.Parameters[bv.axad(20400)].Value = glTranView[i].Row[bv.axad(20400)];
				cmdInsertGLTran.Parameters[bv.axad(18393)].Value = glTranView[i].Row[bv.axad(18393)];
				cmdInsertGLTran.Parameters[bv.axad(49694)].Value = moduleCode;
				cmdInsertGLTran.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

				// A failing insert calls ShowError, which rolls back and clears isSaveOk; the loop
				// keeps running, but later rows are no longer executed.
				try
				{
					if (isSaveOk)
					{
						cmdInsertGLTran.ExecuteNonQuery();
					}
				}
				catch (System.Exception ex)
				{
					ShowError(ex.Message);
				}
			}
		}

		/// <summary>
		/// Runs only for entries found in the current ledger table, one execution per entry inside
		/// the save transaction.
		/// </summary>
		private void UpdateGLTran()
		{
			// Only each entry's key is passed; what the update changes is decided by its command
			// text.
			for (int i = 0; i < glTranView.Count; i++)
			{
				// The key value is read from the underlying row of each loaded entry.
				cmdUpdateGLTran.Parameters[bv.axad(36886)].Value = glTranView[i].Row[bv.axad(36886)];
				try
				{
					if (isSaveOk)
					{
						cmdUpdateGLTran.ExecuteNonQuery();
					}
				}
				catch (System.Exception ex)
				{
					ShowError(ex.Message);
				}
			}
		}

		private void UpdateDetailTimeStamp()
		{
			// The count comes from the binding context of the detail view, so it matches the rows
			// the grid shows.
			int count = this.BindingContext[bankDetailView].Count;
			if (count > 0)
			{
				// The transaction is attached only when there are detail rows; with none, the loop
				// below never runs.
				cmdUpdateDetailTimeStamp.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < count; i++)
			{
				// Every detail row gets the same save timestamp, matched by the row's key.
				cmdUpdateDetailTimeStamp.Parameters[bv.axad(36886)].Value = bankDetailView[i][bv.axad(36886)];
				cmdUpdateDetailTimeStamp.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				try
				{
					if (isSaveOk)
					{
						cmdUpdateDetailTimeStamp.ExecuteNonQuery();
					}
				}
				catch (System.Exception ex)
				{
					ShowError(ex.Message);
				}
			}
		}

		/// <summary>
		/// Writes the cancelled flag and the save timestamp to the current bank row inside the
		/// transaction.
		/// </summary>
		private void UpdateBankStatus()
		{
			// The current bank row is the one the binding context points at, which is the single
			// row LoadBank loaded for the code.
			currentBankRow = (System.Data.DataRowView)this.BindingContext[bankView].Current;
			// Status is always set to true, marking the document cancelled. Only the row key and
			// timestamp identify the row.
			cmdUpdateBankStatus.Parameters[bv.axad(305216)].Value = true;
			cmdUpdateBankStatus.Parameters[bv.axad(36886)].Value = currentBankRow[bv.axad(36886)];
			cmdUpdateBankStatus.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			try
			{
				if (isSaveOk)
				{
					cmdUpdateBankStatus.ExecuteNonQuery();
				}
			}
			catch (System.Exception ex)
			{
				ShowError(ex.Message);
			}
		}

		/// <summary>
		/// Runs once per detail row in bankDetailView, after the timestamps and the bank status
		/// have been written.
		/// </summary>
		private void UpdateDetails()
		{
			for (int i = 0; i < bankDetailView.Count; i++)
			{
				// Each row is matched by its key, in the view's key order set in LoadBank.
				cmdUpdateDetail.Parameters[bv.axad(36886)].Value = bankDetailView[i][bv.axad(36886)];
				try
				{
					if (isSaveOk)
					{
						cmdUpdateDetail.ExecuteNonQuery();
					}
				}
				catch (System.Exception ex)
				{
					ShowError(ex.Message);
				}
			}
		}

		/// <summary>
		/// The last step before commit: it writes the cancelled flag, code, customer, recalculated
		/// amount and timestamp of the current bank row.
		/// </summary>
		private void UpdateBank()
		{
			currentBankRow = (System.Data.DataRowView)this.BindingContext[bankView].Current;
			cmdUpdateBank.Parameters[bv.axad(305216)].Value = true;
			// Code and customer are read from the loaded row, not from the entry controls.
			cmdUpdateBank.Parameters[bv.axad(42904)].Value = currentBankRow[bv.axad(42904)];
			cmdUpdateBank.Parameters[bv.axad(18157)].Value = currentBankRow[bv.axad(18157)];
			// The amount written is totalAmount from CalculateTotal, already converted with
			// exchangeRate and rounded. It is not taken again from the detail rows at save time.
			cmdUpdateBank.Parameters[bv.axad(18336)].Value = totalAmount;
			cmdUpdateBank.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			try
			{
				if (isSaveOk)
				{
					cmdUpdateBank.ExecuteNonQuery();
				}
			}
			catch (System.Exception ex)
			{
				ShowError(ex.Message);
			}
		}

		private void CalculateTotal()
		{
			// Sums the detail amounts, multiplies by exchangeRate, and rounds to the configured
			// number of decimals using the configured rounding mode. For example, amounts 100.255
			// and 50 at rate 1 with 2 decimals give 150.255, which becomes 150.26 or 150.25
			// depending on the mode.
			int last = this.BindingContext[bankDetailView].Count - 1;
			double total = 0;
			double amount = 0;

			// With no detail rows the loop is skipped and the total is 0.
			if (last != -1)
			{
				for (int i = 0; i <= last; i++)
				{
					try
					{
						amount = (double)bankDetailView[i][bv.axad(18336)];
					}
					catch
					{
						// An amount that cannot be read as a double is written back as 0 and
						// committed, so the row's stored value changes to 0 and is not only
						// skipped.
						amount = 0;
						bankDetailView[i][bv.axad(18336)] = 0;
						bankDetailView[i].EndEdit();
					}
					total += amount;
				}
			}
			// exchangeRate is initialised to 1 and is never changed in this form, so the total
			// stays in the amounts' own units.
			total = System.Math.Round(exchangeRate * total, FrmMain.piDecimal, FrmMain.pMRound);
			// Stored for UpdateBank; FindBank calls this again after LoadBank, so the value
			// belongs to the document loaded last.
			totalAmount = total;
		}

		/// <summary>
		/// Compares each detail row's total with its amount, treating unreadable values as 0. For
		/// example, total 100 and amount 90 shows the message for that line, and a line where both
		/// are unreadable counts as 0 against 0 and passes.
		/// </summary>
		private void CheckAmounts()
		{
			double total;
			double amount;
			for (int i = 0; i < bankDetailView.Count; i++)
			{
				try
				{
					total = (double)bankDetailView[i][bv.axad(51048)];
				}
				catch
				{
					total = 0;
				}
				try
				{
					amount = (double)bankDetailView[i][bv.axad(18336)];
				}
				catch
				{
					amount = 0;
				}

				if (total != amount)
				{
					// The message appears once for each line that differs, so a document with
					// three mismatched lines shows it three times.
					MessageBox.Show(FrmMain.GetWord(bv.axad(832338)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}
		#endregion

		#region KeyDown
		/// <summary>
		/// Hooked to the code box and the remark box.
		/// </summary>
		private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Down and Return both move focus to the next control.
			if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
			{
				// The argument true moves focus forward in tab order.
				this.ProcessTabKey(true);
			}
		}

		private void TabControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape anywhere on the tab control returns focus to the code box for a new lookup.
			if (e.KeyCode == Keys.Escape)
			{
				txtCode.Focus();
			}
		}
		#endregion

		#region Controls
		private void FormatAmounts()
		{
			double m;
			try
			{
				// Text that cannot be parsed as a number is shown as zero.
				m = double.Parse(txtAmount.Text);
			}
			catch
			{
				m = 0;
			}
			// Both boxes are rewritten with the same numeric format string that the amount grid
			// columns use.
			txtAmount.Text = m.ToString(bv.axad(18363));
			try
			{
				m = double.Parse(txtCharge.Text);
			}
			catch
			{
				m = 0;
			}
			txtCharge.Text = m.ToString(bv.axad(18363));
		}

		/// <summary>
		/// During form load the combos are not ready yet, so this returns early. Afterwards it runs
		/// whenever the type changes.
		/// </summary>
		private void LoadStatusCombo()
		{
			if (isLoading)
			{
				return;
			}

			// Stays empty unless a type case or a stored remark sets it.
			string r = "";
			// Type 1 hides the document number and lists countries; types 2 and 3 enable it and
			// list situations or deposit types. Any other index leaves the status list unchanged.
			switch (cboType.SelectedIndex + 1)
			{
				case 1:
					txtDocumentNo.Enabled = false;
					cboStatus.DataSource = countryList;
					r = countryCode;
					break;
				case 2:
					txtDocumentNo.Enabled = true;
					r = situationCode;
					cboStatus.DataSource = situationList;
					break;
				case 3:
					txtDocumentNo.Enabled = true;
					r = depositTypeCode;
					cboStatus.DataSource = depositTypeList;
					break;
			}
			// A remark stored on the loaded record takes priority over the configured default
			// selection.
			if (!string.IsNullOrEmpty(bankRemarks))
			{
				r = bankRemarks;
			}

			// The selection is matched against the ValueMember of the list bound just above.
			cboStatus.SelectedValue = r;
		}

		private void MiscInformation(string s0, ArrayList al)
		{
			// The shared misc view is refiltered on each call, so calls must not overlap. Certain
			// categories get a leading blank entry so "no value" can be chosen.
			miscView.RowFilter = bv.axad(105567) + s0 + bv.axad(5791);
			// These two categories get a leading blank entry before the filtered rows.
			if (s0 == bv.axad(105545) | s0 == bv.axad(492795))
			{
				al.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
			}
			// The funds category gets a leading entry whose text is a configured word, or the
			// default blank word when that word is empty.
			if (s0 == bv.axad(29784))
			{
				string m = FrmMain.GetWord(bv.axad(492798));
				if (string.IsNullOrEmpty(m))
				{
					al.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
				}
				else
				{
					al.Add(new MiscTable(string.Empty, m));
				}
			}
			// A row whose code or description is not a string, such as a null value, fails the
			// cast and is skipped.
			for (int i = 0; i < miscView.Count; i++)
			{
				try
				{
					// The description column depends on the current interface language.
					if (FrmMain.psLanguage == bv.axad(4583))
					{
						al.Add(new MiscTable((string)miscView[i][bv.axad(4916)], (string)miscView[i][bv.axad(4525)]));
					}
					else
					{
						al.Add(new MiscTable((string)miscView[i][bv.axad(4916)], (string)miscView[i][bv.axad(18204)]));
					}
				}
				catch
				{
				}
			}
		}

		// Show error message box and roll back
		private void ShowError(string message)
		{
			// Clearing isSaveOk first makes every later step in the save skip its execution.
			isSaveOk = false;
			try
			{
				// A failed rollback is ignored, so the message box is shown whatever happens to
				// the transaction.
				FrmMain.pTransaction.Rollback();
			}
			catch
			{
			}

			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// The wait cursor covers the three report queries in LoadReport.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			LoadReport();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			ShowStatus();
		}

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			FindBank();
		}

		/// <summary>
		/// Shared by the find button and the list's double-click; the code is always read from the
		/// code box.
		/// </summary>
		private void FindBank()
		{
			string code = txtCode.Text;
			LoadBank(code);
			// An empty bankView after the lookup means the code did not match, and the user is
			// told so.
			if (bankView.Count == 0)
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Existing_Code);
				return;
			}
			// A document without detail lines cannot be cancelled here, so the form is reset.
			if (bankDetailView.Count == 0)
			{
				RestoreForm();
				return;
			}
			// BeginEdit sets the loaded flag and toolbar; CalculateTotal is run again so
			// totalAmount matches the detail rows now in view.
			BeginEdit();
			CalculateTotal();
			// Locking the code box keeps its text equal to the loaded code, which InsertGLTran
			// uses, until RestoreForm unlocks it.
			txtCode.ReadOnly = true;
		}

		/// <summary>
		/// Hooked to Shown and, from the end of Load, to SizeChanged. Control sizes are rescaled
		/// only after a font change.
		/// </summary>
		private void ResizeControls(object sender, System.EventArgs e)
		{
			if (FrmMain.pbFontChange)
			{
				generalPurpose.ControlsSizeGet(this, formWidth, formHeight);
				// After rescaling, the splitter is placed just below the start-date label so the
				// date bar stays fully visible.
				generalPurpose.SetSplitterLocationS(lblStartDate.Top + lblStartDate.Height, splitContainer);
			}
			// Keeps the customer lookup the same height as the type combo after any resize.
			lookUpCustomer.Height = cboType.Height;
			// Selecting an empty range in each combo removes the text highlight a resize can leave
			// behind.
			cboTaxCode.Select(0, 0);
			cboStatus.Select(0, 0);
			cboFunds.Select(0, 0);
			cboType.Select(0, 0);
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// 274 is WM_SYSCOMMAND; the two WParam values track whether the user maximized the
			// window or restored it.
			if (m.Msg == 274)
			{
				// Only maximize sets the flag to true; restore clears it. Other system commands
				// leave it unchanged.
				bool s = ((int)m.WParam & 0xFFF0) == 61728 | ((int)m.WParam & 0xFFF0) == 61488;
				if (s)
				{
					FrmMain.pbIsMaximized = false;
					if (((int)m.WParam & 0xFFF0) == 61488)
					{
						FrmMain.pbIsMaximized = true;
					}
				}
			}

			// Every message, handled or not, still goes to the base window procedure.
			base.WndProc(ref m);
		}

		private void gridList_DoubleClick(object sender, System.EventArgs e)
		{
			// Uses the binding position of the report view, not the grid's focused row.
			int m = this.BindingContext[bankReportView].Position;
			if (m != -1)
			{
				// Switches to the entry tab first, so the loaded document appears where it can be
				// saved.
				tabControl.SelectedIndex = 0;
				// The row's code is put into the code box, and FindBank reads it from there.
				txtCode.Text = bankReportView[m][bv.axad(42904)].ToString();
				FindBank();
			}
		}

		private void cboType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Fires when the type changes, including LoadBank's reset to -1. With -1,
			// LoadStatusCombo keeps the current list and only reapplies the selection.
			LoadStatusCombo();
		}
		#endregion
	}
}
