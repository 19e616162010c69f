/*
 * Builds an MDI report window that reads debtor, invoice, credit-note and bank records for a
 * chosen date range and shows them in one DevExpress grid, swapping the grid's data view and main
 * view to match the report type picked in cbType. FrmBankReportsM_Load fills the lookup tables and
 * lists, sets a default date range, adds the StartDate and EndDate parameters, and snapshots the
 * designer grid layouts before restoring any saved ones. After load, picking a type or pressing
 * bDocu runs pSubscribe, which calls the entry-date or make-date loader. Each loader clears the
 * tables it uses, reruns its queries on reportCommand over the shared FrmMain.ConnectionDb,
 * rebinds gcMain and updates the record count. Print, preview and Excel commands arrive through
 * BackColorChanged, bSave exports to the format chosen in cbFileType, and closing writes the
 * layouts to the registry before the form disposes itself.
 */
#pragma warning disable 168, 219, 618

namespace LorveNia
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	using static LorveNia.LorveNiaEnum;

	using DevExpress.Utils;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Menu;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraPrinting;

	/// <summary>
	/// Form Reports.
	/// </summary>
	public class FrmBankReportsM : MDIForm
	{
		/// <summary>
		/// Command for lookup tables.
		/// </summary>		
		private DbCommand lookupCommand;

		/// <summary>
		/// Command for report data.
		/// </summary>		
		private DbCommand reportCommand;

		/// <summary>
		/// Create provider database.
		/// </summary>
		private DbProviderClass dbProvider = new DbProviderClass();		
		
		/// <summary>
		/// Array list of tax type.
		/// </summary>
		private ArrayList vatTypeList = new ArrayList();
		
		/// <summary>
		/// Array list of allocation.
		/// </summary>
		private ArrayList allocationList = new ArrayList();
		
		/// <summary>
		/// Array list of misc type revenue.
		/// </summary>
		private ArrayList incomeTypeList = new ArrayList();

		/// <summary>
		/// Form helper.
		/// </summary>
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		
		/// <summary>
		/// ToolTip.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip; 

		/// <summary>
		/// Color status bar.
		/// </summary>
		private Color statusColor;
		
		/// <summary>
		/// Boolean refresh color.
		/// </summary>
		private bool refreshColor;

		/// <summary>
		/// Boolean load.
		/// </summary>
		private bool isLoaded;
		
		/// <summary>
		/// Form selected height.
		/// </summary>
		private int formHeight;
		
		/// <summary>
		/// Form selected width.
		/// </summary>
		private int formWidth;

		/// <summary>
		/// Refresh toolbar text.
		/// </summary>
		private RefreshToolbarText toolbarText;

		/// <summary>
		/// Help provider.
		/// </summary>
		private HelpProvider helpProvider;
		
		/// <summary>
		/// SplitContainerControl.
		/// </summary>
		private SplitContainerControl splitContainer; 
		
		/// <summary>
		/// Combo box type of report.
		/// </summary>
		private ComboBox cbType;
		
		/// <summary>
		/// Label report by.
		/// </summary>
		private Label lType;
		
		/// <summary>
		/// Common dataset.
		/// </summary>
		private dsCommon commonData;
		
		/// <summary>
		/// Bank data view.
		/// </summary>
		private DataView dvBankR1;

		/// <summary>
		/// Label end date.
		/// </summary>
		private Label lEndDate;
		
		/// <summary>
		/// End date time picker.
		/// </summary>
		private DateTimePicker dpEndDate;

		/// <summary>
		/// Start date time picker.
		/// </summary>
		private DateTimePicker dpStartDate;		
		
		/// <summary>
		/// Label start date.
		/// </summary>
		private Label lStartDate;
		
		/// <summary>
		/// Control of grid main.
		/// </summary>
		private GridControl gcMain;		

		/// <summary>
		/// View of bank detail.
		/// </summary>
		private GridView gvBankDetailR1;

		/// <summary>
		/// View of summary level 3.
		/// </summary>
		private GridView gvSummary;
				
		/// <summary>
		/// View of summary level 2.
		/// </summary>
		private GridView gvBankR;

		/// <summary>
		/// View of summary level 1.
		/// </summary>
		private GridView gvDEASup1;

		/// <summary>
		/// View of tax map.
		/// </summary>
		private GridView gvBankTaxMapSup;

		/// <summary>
		/// Columns of bank detail.
		/// </summary>
		private GridColumn colBkrId;
		/// <summary>
		/// Bound to CHR_CODE; the bank summary query in pLoadBank groups on this field together
		/// with BKR_ID and BBH_NAME.
		/// </summary>
		private GridColumn colChrCode;
		/// <summary>
		/// Bound to BBH_NAME. LoadLabel builds its caption from colBkrId's caption, so colBkrId
		/// must be captioned first.
		/// </summary>
		private GridColumn colBbhName;
		/// <summary>
		/// Bound to PLM_COST and summed both in the view footer and per group. LoadLabel reuses its
		/// caption inside colBase's caption.
		/// </summary>
		private GridColumn colPlmCost;
		/// <summary>
		/// Shows BDR_VAT_TYPE through rileVatType, whose list of codes and localised names is built
		/// at load. Editing is switched off on the column itself.
		/// </summary>
		private GridColumn colVatType;
		private GridColumn colAmountLocal;
		/// <summary>
		/// Bound to BDR_VAT_RATE, with the designer's short-date display format.
		/// </summary>
		private GridColumn colVatRate;
		private GridColumn colRemark;
		private GridColumn colBase;
		private GridColumn colDiscount;
		private GridColumn colNetExVat;
		private GridColumn colVatAmount;
		private GridColumn colNetIncVat;
		/// <summary>
		/// Bound to PLM_CODE. Its localised caption is copied by colBankRCode and colSup1Code, so
		/// it has to be set before them.
		/// </summary>
		private GridColumn colDetailCode;
		/// <summary>
		/// Bound to LCB_CODE_CURRENT. colBankRName copies its caption in LoadLabel.
		/// </summary>
		private GridColumn colLcbCode;

		/// <summary>
		/// Columns of summary level 3.
		/// </summary>
		private GridColumn colSummaryPeriod;
		private GridColumn colSummaryName;
		/// <summary>
		/// Footer sum of PLM_SUEB in n2 format. Under an en-US culture, a total of 1234.5 shows as
		/// 1,234.50.
		/// </summary>
		private GridColumn colSummaryIn;
		private GridColumn colSummaryOut;
		/// <summary>
		/// Its footer sums PLM_COST, while colSummaryOut sums BCP_COST. The captions come from
		/// LoadLabel, not from the field names.
		/// </summary>
		private GridColumn colSummaryBalance;

		/// <summary>
		/// Columns of summary level 2.
		/// </summary>
		private GridColumn colBankRCode;
		private GridColumn colBankRName;
		/// <summary>
		/// Sums PLM_SUEB in the footer and in the view's single group summary item, both with two
		/// decimals.
		/// </summary>
		private GridColumn colBankRIn;
		private GridColumn colBankROut;
		private GridColumn colBankRBalance;
		private GridColumn colBankRDateCheque;
		private GridColumn colBankRCustomer;
		private GridColumn colBankRRefInv;
		/// <summary>
		/// Bound to the MAPPING field. Its caption comes from the Type word in LoadLabel.
		/// </summary>
		private GridColumn colBankRMapping;
		/// <summary>
		/// Bound to the field name E效果 exactly as the designer sets it. A renamed source column
		/// must keep this name or the cells stay blank.
		/// </summary>
		private GridColumn colBankREffect;
		private GridColumn colBankRDate;
		private GridColumn colBankRExgName;
		/// <summary>
		/// Bound to EXE_NIK_NAME, the same column the employee lookup query returns at load.
		/// </summary>
		private GridColumn colBankREmployee;

		/// <summary>
		/// Columns of summary level 1.
		/// </summary>
		private GridColumn colSup1RefDoc;
		private GridColumn colSup1Date;
		private GridColumn colSup1Cost;
		private GridColumn colSup1FinalPay;
		/// <summary>
		/// Its group summary item uses SummaryItemType.None, so group rows show no total here, even
		/// though the view footer sums PLM_SUEB.
		/// </summary>
		private GridColumn colSup1Sueb;
		private GridColumn colSup1CustAmt;
		private GridColumn colSup1BcpCost;
		/// <summary>
		/// Bound to BCP_ITEMDESC, with the Sum footer and n2 group format that the designer gives
		/// it.
		/// </summary>
		private GridColumn colSup1ItemDesc;
		private GridColumn colSup1Balance;
		private GridColumn colSup1Code;
		/// <summary>
		/// Bound to BKR_ID. Its caption comes from the Out word.
		/// </summary>
		private GridColumn colSup1Id;
		private GridColumn colSup1YearPay;

		/// <summary>
		/// Columns of tax map.
		/// </summary>
		private GridColumn colTaxMapCode;
		private GridColumn colTaxMapRefDate;
		/// <summary>
		/// Shows PLM_CODE through rileBank. The cell text is therefore the matching PLM_NAME from
		/// the MiscTable rows of types TAS, TAC and VAT loaded at start-up.
		/// </summary>
		private GridColumn colTaxMapAccount;
		private GridColumn colTaxMapAmount;
		private GridColumn colTaxMapCost;
		private GridColumn colTaxMapPaid;
		private GridColumn colTaxMapRefDoc;
		private GridColumn colTaxMapDocDate;
		/// <summary>
		/// Shows PLM_CODE_WHT through riileCode, which looks values up in the copied allocation
		/// list.
		/// </summary>
		private GridColumn colTaxMapWht;
		/// <summary>
		/// Shows PPG_CODE through riileVdor, over the income-type list whose first entry gives an
		/// empty code the Not_assigned name.
		/// </summary>
		private GridColumn colTaxMapVendor;
		/// <summary>
		/// colTaxMapBkrId and colTaxMapId are both bound to BKR_ID and differ only in their
		/// captions.
		/// </summary>
		private GridColumn colTaxMapBkrId;
		private GridColumn colTaxMapName;
		private GridColumn colTaxMapId;

		/// <summary>
		/// Repository items.
		/// </summary>
		private RepositoryItemLookUpEdit rileVatType;
		/// <summary>
		/// Lookup over MiscTable.DefaultView, matching on PLM_CODE and displaying PLM_NAME, with
		/// empty null text.
		/// </summary>
		private RepositoryItemLookUpEdit rileBank;
		/// <summary>
		/// Lookup over allocationList, matching on Code and displaying Description.
		/// </summary>
		private RepositoryItemLookUpEdit riileCode;
		/// <summary>
		/// Lookup over incomeTypeList, matching on Code and displaying Description.
		/// </summary>
		private RepositoryItemLookUpEdit riileVdor;

		/// <summary>
		/// Save file dialog.
		/// </summary>
		private SaveFileDialog saveFileDialog; 
		
		/// <summary>
		/// Combo box file type save.
		/// </summary>
		private ComboBox cbFileType;
		
		/// <summary>
		/// Label save as.
		/// </summary>
		private Label lSaveAs;

		/// <summary>
		/// Save button.
		/// </summary>
		private Button bSave;

		/// <summary>
		/// Button search.
		/// </summary>
		private Button bDocu;
		
		/// <summary>
		/// Layout stream of bank detail.
		/// </summary>
		private MemoryStream layoutBankDetailR1 = new MemoryStream();
		
		/// <summary>
		/// Layout stream of summary level 3.
		/// </summary>
		private MemoryStream layoutSummary = new MemoryStream();
		
		/// <summary>
		/// Layout stream of summary level 2.
		/// </summary>
		private MemoryStream layoutBankR = new MemoryStream();
		
		/// <summary>
		/// Layout stream of summary level 1.
		/// </summary>
		private MemoryStream layoutDEASup1 = new MemoryStream();
		
		/// <summary>
		/// Layout stream of tax map.
		/// </summary>
		private MemoryStream layoutBankTaxMapSup = new MemoryStream();

		/// <summary>
		/// Data view customer.
		/// </summary>
		private DataView dvCustomerR;

		/// <summary>
		/// Table data view expenses history.
		/// </summary>
		private DataView dvExpensesHistory;

		/// <summary>
		/// Container of component designer.
		/// </summary>
		private IContainer components;
		   
		/// <summary>
		/// The constructor of class FrmBankReportsM.
		/// </summary>
		public FrmBankReportsM()
		{
			// Added to supporting VS.NET Form Design.
			this.InitializeComponent();
			
			// Tooltip.
			this.toolTip = new System.Windows.Forms.ToolTip();
			// Must follow the ToolTip creation, because LoadLabel sets tooltips on bSave and
			// bDocu. It also replaces every designer caption with a localised word from
			// FrmMain.GetWord.
			this.LoadLabel();

			// Set win skill color MAC.
			this.BackColor = FrmMain.pcSkillColor;
				
			// Form size.
			this.formWidth = this.Width;
			// Captures the designer size after the labels are set. This pair is handed to
			// generalPurpose when control sizes and form state are saved or applied.
			this.formHeight = this.Height;

			// Help file
			this.helpProvider.HelpNamespace = FrmMain.pszHelpFile;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true If managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Only the managed path releases the five layout snapshot streams and the designer
			// container. The finaliser path goes straight to the base class.
			if(disposing)
			{
				if (this.layoutBankDetailR1 != null)
				{
					this.layoutBankDetailR1.Dispose();
				}
				if (this.layoutSummary != null)
				{
					this.layoutSummary.Dispose();
				}
				// These streams are created with the fields and never reassigned in this class, so
				// they are disposed directly.
				this.layoutBankR.Dispose();
				this.layoutDEASup1.Dispose();
				this.layoutBankTaxMapSup.Dispose();
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// Reached on both paths, so the base form always releases its own resources.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			GridLevelNode gridLevelNode1 = new GridLevelNode();
			GridLevelNode gridLevelNode2 = new GridLevelNode();
			GridLevelNode gridLevelNode3 = new GridLevelNode();
			GridLevelNode gridLevelNode4 = new GridLevelNode();
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(FrmBankReportsM));

			this.gvSummary = new GridView();
			this.colSummaryPeriod = new GridColumn();
			this.colSummaryName = new GridColumn();
			this.colSummaryIn = new GridColumn();
			this.colSummaryOut = new GridColumn();
			this.colSummaryBalance = new GridColumn();
			this.gcMain = new GridControl();
			this.gvBankR = new GridView();
			this.colBankRCode = new GridColumn();
			this.colBankRName = new GridColumn();
			this.colBankRIn = new GridColumn();
			this.colBankROut = new GridColumn();
			this.colBankRBalance = new GridColumn();
			this.colBankRDateCheque = new GridColumn();
			this.colBankRCustomer = new GridColumn();
			this.colBankRRefInv = new GridColumn();
			this.colBankRMapping = new GridColumn();
			this.colBankREffect = new GridColumn();
			this.colBankRDate = new GridColumn();
			this.colBankRExgName = new GridColumn();
			this.colBankREmployee = new GridColumn();
			this.gvDEASup1 = new GridView();
			this.colSup1RefDoc = new GridColumn();
			this.colSup1Date = new GridColumn();
			this.colSup1Cost = new GridColumn();
			this.colSup1FinalPay = new GridColumn();
			this.colSup1Sueb = new GridColumn();
			this.colSup1CustAmt = new GridColumn();
			this.colSup1BcpCost = new GridColumn();
			this.colSup1ItemDesc = new GridColumn();
			this.colSup1Balance = new GridColumn();
			this.colSup1Code = new GridColumn();
			this.colSup1Id = new GridColumn();
			this.colSup1YearPay = new GridColumn();
			this.gvBankTaxMapSup = new GridView();
			this.colTaxMapCode = new GridColumn();
			this.colTaxMapRefDate = new GridColumn();
			this.colTaxMapAccount = new GridColumn();
			this.rileBank = new RepositoryItemLookUpEdit();
			this.colTaxMapAmount = new GridColumn();
			this.colTaxMapCost = new GridColumn();
			this.colTaxMapPaid = new GridColumn();
			this.colTaxMapRefDoc = new GridColumn();
			this.colTaxMapDocDate = new GridColumn();
			this.colTaxMapWht = new GridColumn();
			this.riileCode = new RepositoryItemLookUpEdit();
			this.colTaxMapVendor = new GridColumn();
			this.riileVdor = new RepositoryItemLookUpEdit();
			this.colTaxMapBkrId = new GridColumn();
			this.colTaxMapName = new GridColumn();
			this.colTaxMapId = new GridColumn();
			this.gvBankDetailR1 = new GridView();
			this.colBkrId = new GridColumn();
			this.colChrCode = new GridColumn();
			this.colBbhName = new GridColumn();
			this.colPlmCost = new GridColumn();
			this.colVatType = new GridColumn();
			this.rileVatType = new RepositoryItemLookUpEdit();
			this.colAmountLocal = new GridColumn();
			this.colVatRate = new GridColumn();
			this.colRemark = new GridColumn();
			this.colBase = new GridColumn();
			this.colDiscount = new GridColumn();
			this.colNetExVat = new GridColumn();
			this.colVatAmount = new GridColumn();
			this.colNetIncVat = new GridColumn();
			this.colDetailCode = new GridColumn();
			this.colLcbCode = new GridColumn();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
			this.bDocu = new System.Windows.Forms.Button();
			this.bSave = new System.Windows.Forms.Button();
			this.lSaveAs = new System.Windows.Forms.Label();
			this.cbFileType = new System.Windows.Forms.ComboBox();
			this.lEndDate = new System.Windows.Forms.Label();
			this.dpEndDate = new System.Windows.Forms.DateTimePicker();
			this.dpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lStartDate = new System.Windows.Forms.Label();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.lType = new System.Windows.Forms.Label();
			this.commonData = new LorveNia.dsCommon();
			this.dvBankR1 = new System.Data.DataView();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.dvCustomerR = new System.Data.DataView();
			this.dvExpensesHistory = new System.Data.DataView();

			((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvBankR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDEASup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvBankTaxMapSup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rileBank)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riileCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riileVdor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvBankDetailR1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rileVatType)).BeginInit(); 
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.commonData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvBankR1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCustomerR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvExpensesHistory)).BeginInit();
			this.SuspendLayout();

			// 
			// gvSummary
			// 
			this.gvSummary.GridControl = this.gcMain;
			this.gvSummary.GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;
			this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																						this.colSummaryPeriod,
																						this.colSummaryName,
																						this.colSummaryIn,
																						this.colSummaryOut,
																						this.colSummaryBalance});
			this.gvSummary.Name = "vdbChart";
			this.gvSummary.OptionsBehavior.Editable = false;
			this.gvSummary.OptionsView.ShowFooter = true;
			this.gvSummary.OptionsView.ShowGroupPanel = false;
			// 
			// colSummaryPeriod
			// 
			this.colSummaryPeriod.Caption = "gridColumnStatus";
			this.colSummaryPeriod.FieldName = "DEA_PERIOD";
			this.colSummaryPeriod.Name = "gridColumnStatus";
			this.colSummaryPeriod.Visible = true;
			this.colSummaryPeriod.VisibleIndex = 0;
			// 
			// colSummaryName
			// 
			this.colSummaryName.Caption = "gridColumnDescription";
			this.colSummaryName.FieldName = "PLM_NAME";
			this.colSummaryName.Name = "gridColumnDescription";
			this.colSummaryName.Visible = true;
			this.colSummaryName.VisibleIndex = 1;
			this.colSummaryName.Width = 175;
			// 
			// colSummaryIn
			// 
			this.colSummaryIn.Caption = "gridColumnIn";
			this.colSummaryIn.DisplayFormat.FormatString = "n2";
			this.colSummaryIn.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSummaryIn.FieldName = "PLM_SUEB";
			this.colSummaryIn.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSummaryIn.Name = "gridColumnIn";
			this.colSummaryIn.SummaryItem.DisplayFormat = "n2";
			this.colSummaryIn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSummaryIn.Visible = true;
			this.colSummaryIn.VisibleIndex = 2;
			// 
			// colSummaryOut
			// 
			this.colSummaryOut.Caption = "gridColumnOut";
			this.colSummaryOut.DisplayFormat.FormatString = "n2";
			this.colSummaryOut.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSummaryOut.FieldName = "BCP_COST";
			this.colSummaryOut.ImageAlignment = StringAlignment.Far;
			this.colSummaryOut.Name = "gridColumnOut";
			this.colSummaryOut.SummaryItem.DisplayFormat = "n2";
			this.colSummaryOut.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSummaryOut.Visible = true;
			this.colSummaryOut.VisibleIndex = 3;
			// 
			// colSummaryBalance
			// 
			this.colSummaryBalance.Caption = "gridColumnBalance";
			this.colSummaryBalance.DisplayFormat.FormatString = "n2";
			this.colSummaryBalance.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSummaryBalance.FieldName = "PLM_COST";
			this.colSummaryBalance.ImageAlignment = StringAlignment.Far;
			this.colSummaryBalance.Name = "gridColumnBalance";
			this.colSummaryBalance.SummaryItem.DisplayFormat = "n2";
			this.colSummaryBalance.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSummaryBalance.Visible = true;
			this.colSummaryBalance.VisibleIndex = 4;
			// 
			// gcMain
			// 
			this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			
			gridLevelNode1.LevelTemplate = this.gvSummary;
			gridLevelNode1.RelationName = "DEASup3";
			
			gridLevelNode2.LevelTemplate = this.gvBankR;
			gridLevelNode2.RelationName = "DEASup2";
			
			gridLevelNode3.LevelTemplate = this.gvDEASup1;
			gridLevelNode3.RelationName = "DEASup1";

			gridLevelNode4.LevelTemplate = this.gvBankTaxMapSup;
			gridLevelNode4.RelationName = "BankTaxMapSup";

			this.gcMain.LevelTree.Nodes.AddRange(new GridLevelNode[] {
																		 gridLevelNode1, gridLevelNode2, gridLevelNode3, gridLevelNode4});
			this.gcMain.Location = new System.Drawing.Point(0, 0);
			this.gcMain.MainView = this.gvBankDetailR1;
			this.gcMain.Name = "gcMain";
			this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																									this.rileVatType,
																									this.rileBank,
																									this.riileCode,
																									this.riileVdor});
			this.gcMain.Size = new System.Drawing.Size(677, 290);
			this.gcMain.TabIndex = 0;
			this.gcMain.ViewCollection.AddRange(new BaseView[] {
																this.gvBankR,
																this.gvDEASup1,
																this.gvBankTaxMapSup,
																this.gvBankDetailR1,
																this.gvSummary});
			
			// 
			// gvBankR
			// 
			this.gvBankR.Columns.AddRange(new GridColumn[] {
															  this.colBankRCode,
															  this.colBankRName,
															  this.colBankRIn,
															  this.colBankROut,
															  this.colBankRBalance,
															  this.colBankRDateCheque,
															  this.colBankRCustomer,
															  this.colBankRRefInv,
															  this.colBankRMapping,
															  this.colBankREffect,
															  this.colBankRDate,
															  this.colBankRExgName,
															  this.colBankREmployee});
			this.gvBankR.GridControl = this.gcMain;
			this.gvBankR.GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;
			this.gvBankR.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
											  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PLM_SUEB", this.colBankRIn, "n2")});
			this.gvBankR.Name = "gvBankR";
			this.gvBankR.OptionsBehavior.Editable = false;
			this.gvBankR.OptionsDetail.ShowDetailTabs = false;
			this.gvBankR.OptionsPrint.ExpandAllDetails = true;
			this.gvBankR.OptionsPrint.PrintDetails = true;
			this.gvBankR.OptionsView.ShowFooter = true;
			this.gvBankR.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.View_PopupMenuShowing);
			// 
			// colBankRCode
			// 
			this.colBankRCode.Caption = "gridColumnDocumentNo";
			this.colBankRCode.FieldName = "PLM_CODE";
			this.colBankRCode.Name = "gridColumnDocumentNo";
			this.colBankRCode.Visible = true;
			this.colBankRCode.VisibleIndex = 0;
			this.colBankRCode.Width = 90;
			// 
			// colBankRName
			// 
			this.colBankRName.Caption = "gridColumnDescription";
			this.colBankRName.FieldName = "PLM_NAME";
			this.colBankRName.Name = "gridColumnDescription";
			this.colBankRName.Visible = true;
			this.colBankRName.VisibleIndex = 1;
			this.colBankRName.Width = 175;
			// 
			// colBankRIn
			// 
			this.colBankRIn.Caption = "gridColumnIn";
			this.colBankRIn.DisplayFormat.FormatString = "n2";
			this.colBankRIn.DisplayFormat.FormatType = FormatType.Numeric;
			this.colBankRIn.FieldName = "PLM_SUEB";
			this.colBankRIn.GroupFormat.FormatString = "n2";
			this.colBankRIn.GroupFormat.FormatType = FormatType.Numeric;
			this.colBankRIn.ImageAlignment = StringAlignment.Far;
			this.colBankRIn.Name = "gridColumnIn";
			this.colBankRIn.SummaryItem.DisplayFormat = "n2";
			this.colBankRIn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colBankRIn.Visible = true;
			this.colBankRIn.VisibleIndex = 2;
			this.colBankRIn.Width = 110;
			// 
			// colBankROut
			// 
			this.colBankROut.Caption = "gridColumnOut";
			this.colBankROut.FieldName = "PLM_COST";
			this.colBankROut.Name = "gridColumnOut";
			this.colBankROut.Visible = true;
			this.colBankROut.VisibleIndex = 3;
			this.colBankROut.Width = 110;
			// 
			// colBankRBalance
			// 
			this.colBankRBalance.Caption = "gridColumnBalance";
			this.colBankRBalance.FieldName = "LOO_BALANCE";
			this.colBankRBalance.Name = "gridColumnBalance";
			this.colBankRBalance.Visible = true;
			this.colBankRBalance.VisibleIndex = 4;
			this.colBankRBalance.Width = 110;
			// 
			// colBankRDateCheque
			// 
			this.colBankRDateCheque.Caption = "gridColumnDateCheck";
			this.colBankRDateCheque.FieldName = "BKR_DATE_CHEQUE";
			this.colBankRDateCheque.Name = "gridColumnDateCheck";
			this.colBankRDateCheque.Visible = true;
			this.colBankRDateCheque.VisibleIndex = 5;
			// 
			// colBankRCustomer
			// 
			this.colBankRCustomer.Caption = "gridColumnCompany";
			this.colBankRCustomer.FieldName = "CST_NAME";
			this.colBankRCustomer.Name = "gridColumnCompany";
			this.colBankRCustomer.Visible = true;
			this.colBankRCustomer.VisibleIndex = 6;
			this.colBankRCustomer.Width = 125;
			// 
			// colBankRRefInv
			// 
			this.colBankRRefInv.Caption = "gridColumnBillRef";
			this.colBankRRefInv.FieldName = "BKR_REF_INV";
			this.colBankRRefInv.Name = "gridColumnBillRef";
			this.colBankRRefInv.Visible = true;
			this.colBankRRefInv.VisibleIndex = 7;
			this.colBankRRefInv.Width = 125;
			// 
			// colBankRMapping
			// 
			this.colBankRMapping.Caption = "gridColumnBank";
			this.colBankRMapping.FieldName = "MAPPING";
			this.colBankRMapping.Name = "gridColumnBank";
			this.colBankRMapping.Visible = true;
			this.colBankRMapping.VisibleIndex = 8;
			this.colBankRMapping.Width = 125;
			// 
			// colBankREffect
			// 
			this.colBankREffect.Caption = "gridColumnEffect";
			this.colBankREffect.FieldName = "E效果";
			this.colBankREffect.Name = "gridColumnEffect";
			this.colBankREffect.Visible = true;
			this.colBankREffect.VisibleIndex = 9;
			// 
			// colBankRDate
			// 
			this.colBankRDate.Caption = "gridColumnMoneySettlement";
			this.colBankRDate.FieldName = "BDR_DATE";
			this.colBankRDate.Name = "gridColumnMoneySettlement";
			this.colBankRDate.Visible = true;
			this.colBankRDate.VisibleIndex = 10;
			// 
			// colBankRExgName
			// 
			this.colBankRExgName.Caption = "gridColumnMove";
			this.colBankRExgName.FieldName = "EXG_NAME";
			this.colBankRExgName.Name = "gridColumnMove";
			this.colBankRExgName.Visible = true;
			this.colBankRExgName.VisibleIndex = 11;
			// 
			// colBankREmployee
			// 
			this.colBankREmployee.Caption = "gridColumnDepartment";
			this.colBankREmployee.FieldName = "EXE_NIK_NAME";
			this.colBankREmployee.Name = "gridColumnDepartment";
			this.colBankREmployee.Visible = true;
			this.colBankREmployee.VisibleIndex = 12;
			// 
			// gvDEASup1
			// 
			this.gvDEASup1.Columns.AddRange(new GridColumn[] 
										 {
											 this.colSup1RefDoc,
											 this.colSup1Date,
											 this.colSup1Cost,
											 this.colSup1FinalPay,
											 this.colSup1Sueb,
											 this.colSup1CustAmt,
											 this.colSup1BcpCost,
											 this.colSup1ItemDesc,
											 this.colSup1Balance,
											 this.colSup1Code,
											 this.colSup1Id,
											 this.colSup1YearPay});
			this.gvDEASup1.GridControl = this.gcMain;
			this.gvDEASup1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
										  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PLM_COST", this.colSup1Cost, "n2"),
										  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BCP_FINALPAY", this.colSup1FinalPay, "n2"),
										  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "PLM_SUEB", this.colSup1Sueb, "n2"),
										  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BCP_CUSTAMT", this.colSup1CustAmt, "n2"),
										  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BCP_COST", this.colSup1BcpCost, "n2"),
										  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "LOO_BALANCE", this.colSup1Balance, "n2")});		
			this.gvDEASup1.Name = "gvDEASup1";
			this.gvDEASup1.OptionsBehavior.Editable = false;
			this.gvDEASup1.OptionsView.ShowFooter = true;
			this.gvDEASup1.OptionsView.ShowGroupPanel = false;
			// 
			// colSup1RefDoc
			// 
			this.colSup1RefDoc.Caption = "gridColumnDocument";
			this.colSup1RefDoc.FieldName = "BKR_REF_DOC";
			this.colSup1RefDoc.Name = "gridColumnDocument";
			this.colSup1RefDoc.Visible = true;
			this.colSup1RefDoc.VisibleIndex = 0;
			this.colSup1RefDoc.Width = 110;
			// 
			// colSup1Date
			// 
			this.colSup1Date.Caption = "gridColumnDate";
			this.colSup1Date.DisplayFormat.FormatString = "d";
			this.colSup1Date.DisplayFormat.FormatType = FormatType.DateTime;
			this.colSup1Date.FieldName = "DAT_DATE";
			this.colSup1Date.Name = "gridColumnDate";
			this.colSup1Date.Visible = true;
			this.colSup1Date.VisibleIndex = 1;
			// 
			// colSup1Cost
			// 
			this.colSup1Cost.Caption = "gridColumnDescription";
			this.colSup1Cost.DisplayFormat.FormatString = "n2";
			this.colSup1Cost.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSup1Cost.FieldName = "PLM_COST";
			this.colSup1Cost.ImageAlignment = StringAlignment.Far;
			this.colSup1Cost.Name = "gridColumnDescription";
			this.colSup1Cost.SummaryItem.DisplayFormat = "n2";
			this.colSup1Cost.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSup1Cost.Visible = true;
			this.colSup1Cost.VisibleIndex = 2;
			this.colSup1Cost.Width = 110;
			// 
			// colSup1FinalPay
			// 
			this.colSup1FinalPay.Caption = "gridColumnIn";
			this.colSup1FinalPay.DisplayFormat.FormatString = "n2";
			this.colSup1FinalPay.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSup1FinalPay.FieldName = "BCP_FINALPAY";
			this.colSup1FinalPay.GroupFormat.FormatString = "n2";
			this.colSup1FinalPay.GroupFormat.FormatType = FormatType.Numeric;
			this.colSup1FinalPay.ImageAlignment = StringAlignment.Far;
			this.colSup1FinalPay.Name = "gridColumnIn";
			this.colSup1FinalPay.SummaryItem.DisplayFormat = "n2";
			this.colSup1FinalPay.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSup1FinalPay.Visible = true;
			this.colSup1FinalPay.VisibleIndex = 3;
			this.colSup1FinalPay.Width = 110;
			// 
			// colSup1Sueb
			// 
			this.colSup1Sueb.Caption = "gridColumnQuantity";
			this.colSup1Sueb.DisplayFormat.FormatString = "n2";
			this.colSup1Sueb.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSup1Sueb.FieldName = "PLM_SUEB";
			this.colSup1Sueb.GroupFormat.FormatString = "n2";
			this.colSup1Sueb.GroupFormat.FormatType = FormatType.Numeric;
			this.colSup1Sueb.ImageAlignment = StringAlignment.Far;
			this.colSup1Sueb.Name = "gridColumnQuantity";
			this.colSup1Sueb.SummaryItem.DisplayFormat = "n2";
			this.colSup1Sueb.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSup1Sueb.Visible = true;
			this.colSup1Sueb.VisibleIndex = 4;
			// 
			// colSup1CustAmt
			// 
			this.colSup1CustAmt.Caption = "gridColumnBase";
			this.colSup1CustAmt.DisplayFormat.FormatString = "n2";
			this.colSup1CustAmt.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSup1CustAmt.FieldName = "BCP_CUSTAMT";
			this.colSup1CustAmt.GroupFormat.FormatString = "n2";
			this.colSup1CustAmt.GroupFormat.FormatType = FormatType.Numeric;
			this.colSup1CustAmt.ImageAlignment = StringAlignment.Far;
			this.colSup1CustAmt.Name = "gridColumnBase";
			this.colSup1CustAmt.SummaryItem.DisplayFormat = "n2";
			this.colSup1CustAmt.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSup1CustAmt.Visible = true;
			this.colSup1CustAmt.VisibleIndex = 5;
			// 
			// colSup1BcpCost
			// 
			this.colSup1BcpCost.Caption = "gridColumnPrice";
			this.colSup1BcpCost.DisplayFormat.FormatString = "n2";
			this.colSup1BcpCost.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSup1BcpCost.FieldName = "BCP_COST";
			this.colSup1BcpCost.GroupFormat.FormatString = "n2";
			this.colSup1BcpCost.GroupFormat.FormatType = FormatType.Numeric;
			this.colSup1BcpCost.ImageAlignment = StringAlignment.Far;
			this.colSup1BcpCost.Name = "gridColumnPrice";
			this.colSup1BcpCost.SummaryItem.DisplayFormat = "n2";
			this.colSup1BcpCost.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSup1BcpCost.Visible = true;
			this.colSup1BcpCost.VisibleIndex = 6;
			// 
			// colSup1ItemDesc
			// 
			this.colSup1ItemDesc.Caption = "gridColumn9";
			this.colSup1ItemDesc.FieldName = "BCP_ITEMDESC";
			this.colSup1ItemDesc.GroupFormat.FormatString = "n2";
			this.colSup1ItemDesc.GroupFormat.FormatType = FormatType.Numeric;
			this.colSup1ItemDesc.Name = "gridColumn9";
			this.colSup1ItemDesc.SummaryItem.DisplayFormat = "n2";
			this.colSup1ItemDesc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSup1ItemDesc.Visible = true;
			this.colSup1ItemDesc.VisibleIndex = 7;
			// 
			// colSup1Balance
			// 
			this.colSup1Balance.Caption = "gridColumnTotal";
			this.colSup1Balance.DisplayFormat.FormatString = "n2";
			this.colSup1Balance.DisplayFormat.FormatType = FormatType.Numeric;
			this.colSup1Balance.FieldName = "LOO_BALANCE";
			this.colSup1Balance.GroupFormat.FormatString = "n2";
			this.colSup1Balance.GroupFormat.FormatType = FormatType.Numeric;
			this.colSup1Balance.ImageAlignment = StringAlignment.Far;
			this.colSup1Balance.Name = "gridColumnTotal";
			this.colSup1Balance.SummaryItem.DisplayFormat = "n2";
			this.colSup1Balance.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSup1Balance.Visible = true;
			this.colSup1Balance.VisibleIndex = 8;
			// 
			// colSup1Code
			// 
			this.colSup1Code.Caption = "gridColumnDepartment";
			this.colSup1Code.FieldName = "PLM_CODE";
			this.colSup1Code.Name = "gridColumnDepartment";
			this.colSup1Code.Visible = true;
			this.colSup1Code.VisibleIndex = 9;
			// 
			// colSup1Id
			// 
			this.colSup1Id.Caption = "gridColumnType";
			this.colSup1Id.FieldName = "BKR_ID";
			this.colSup1Id.Name = "gridColumnType";
			this.colSup1Id.Visible = true;
			this.colSup1Id.VisibleIndex = 10;
			this.colSup1Id.Width = 110;
			// 
			// colSup1YearPay
			// 
			this.colSup1YearPay.Caption = "gridColumnRevisionDate";
			this.colSup1YearPay.FieldName = "BCP_YEARPAY";
			this.colSup1YearPay.Name = "gridColumnRevisionDate";
			this.colSup1YearPay.Visible = true;
			this.colSup1YearPay.VisibleIndex = 11;
			// 
			// gvBankTaxMapSup
			// 
			this.gvBankTaxMapSup.Columns.AddRange(new GridColumn[] {
															  this.colTaxMapCode,
															  this.colTaxMapRefDate,
															  this.colTaxMapAccount, 
															  this.colTaxMapAmount,
															  this.colTaxMapCost,
															  this.colTaxMapPaid,
															  this.colTaxMapRefDoc,
															  this.colTaxMapDocDate,
															  this.colTaxMapWht,
															  this.colTaxMapVendor,
															  this.colTaxMapBkrId,
															  this.colTaxMapName,
															  this.colTaxMapId});
			this.gvBankTaxMapSup.GridControl = this.gcMain; 
			this.gvBankTaxMapSup.Name = "gvBankTaxMapSup";
			this.colTaxMapCode.Caption = "gridColumnCode";
			this.colTaxMapCode.FieldName = "BTM_CODE";
			this.colTaxMapCode.Name = "gridColumnCode";
			this.colTaxMapCode.Visible = true;
			this.colTaxMapCode.VisibleIndex = 0;
			this.colTaxMapRefDate.Caption = "gridColumnSequence";
			this.colTaxMapRefDate.DisplayFormat.FormatString = "d";
			this.colTaxMapRefDate.DisplayFormat.FormatType = FormatType.DateTime;
			this.colTaxMapRefDate.FieldName = "REF_DATE";
			this.colTaxMapRefDate.Name = "gridColumnSequence";
			this.colTaxMapRefDate.Visible = true;
			this.colTaxMapRefDate.VisibleIndex = 1;
			this.colTaxMapAccount.Caption = "gridColumnAccountCode";
			this.colTaxMapAccount.ColumnEdit = this.rileBank;
			this.colTaxMapAccount.FieldName = "PLM_CODE";
			this.colTaxMapAccount.Name = "gridColumnAccountCode";
			this.colTaxMapAccount.Visible = true;
			this.colTaxMapAccount.VisibleIndex = 2;
			this.rileBank.AutoHeight = false;
			this.rileBank.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rileBank.DisplayMember = "PLM_NAME";
			this.rileBank.Name = "rileBank";
			this.rileBank.NullText = "";
			this.rileBank.ValueMember = "PLM_CODE";
			this.colTaxMapAmount.Caption = "gridColumnAmount";
			this.colTaxMapAmount.DisplayFormat.FormatString = "n2";
			this.colTaxMapAmount.DisplayFormat.FormatType = FormatType.Numeric;
			this.colTaxMapAmount.FieldName = "PLM_COST";
			this.colTaxMapAmount.ImageAlignment = StringAlignment.Far;
			this.colTaxMapAmount.Name = "gridColumnAmount";
			this.colTaxMapAmount.Visible = true;
			this.colTaxMapAmount.VisibleIndex = 3;
			this.colTaxMapCost.Caption = "gridColumnCash";
			this.colTaxMapCost.DisplayFormat.FormatString = "n2";
			this.colTaxMapCost.DisplayFormat.FormatType = FormatType.Numeric;
			this.colTaxMapCost.FieldName = "BCP_CUSTAMT";
			this.colTaxMapCost.ImageAlignment = StringAlignment.Far;
			this.colTaxMapCost.Name = "gridColumnCash";
			this.colTaxMapCost.Visible = true;
			this.colTaxMapCost.VisibleIndex = 4;
			this.colTaxMapPaid.Caption = "gridColumntoBe";
			this.colTaxMapPaid.DisplayFormat.FormatString = "n2";
			this.colTaxMapPaid.DisplayFormat.FormatType = FormatType.Numeric;
			this.colTaxMapPaid.FieldName = "BTM_PAID";
			this.colTaxMapPaid.ImageAlignment = StringAlignment.Far;
			this.colTaxMapPaid.Name = "gridColumntoBe";
			this.colTaxMapPaid.Visible = true;
			this.colTaxMapPaid.VisibleIndex = 5;
			this.colTaxMapRefDoc.Caption = "gridColumnReferenceNo";
			this.colTaxMapRefDoc.FieldName = "BKR_REF_DOC";
			this.colTaxMapRefDoc.Name = "gridColumnReferenceNo";
			this.colTaxMapRefDoc.Visible = true;
			this.colTaxMapRefDoc.VisibleIndex = 6;
			this.colTaxMapDocDate.Caption = "gridColumnReferenceDate";
			this.colTaxMapDocDate.DisplayFormat.FormatString = "d";
			this.colTaxMapDocDate.DisplayFormat.FormatType = FormatType.DateTime;
			this.colTaxMapDocDate.FieldName = "DAT_DATE";
			this.colTaxMapDocDate.Name = "gridColumnReferenceDate";
			this.colTaxMapDocDate.Visible = true;
			this.colTaxMapDocDate.VisibleIndex = 7;
			this.colTaxMapWht.Caption = "gridColumnWithholdingTax";
			this.colTaxMapWht.ColumnEdit = this.riileCode;
			this.colTaxMapWht.FieldName = "PLM_CODE_WHT";
			this.colTaxMapWht.Name = "gridColumnWithholdingTax";
			this.colTaxMapWht.Visible = true;
			this.colTaxMapWht.VisibleIndex = 8;
			this.riileCode.AutoHeight = false;
			this.riileCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riileCode.DisplayMember = "Description";
			this.riileCode.Name = "riileCode";
			this.riileCode.NullText = "";
			this.riileCode.ValueMember = "Code";
			this.colTaxMapVendor.Caption = "gridColumnVendorProvider";
			this.colTaxMapVendor.ColumnEdit = this.riileVdor;
			this.colTaxMapVendor.FieldName = "PPG_CODE";
			this.colTaxMapVendor.Name = "gridColumnVendorProvider";
			this.colTaxMapVendor.Visible = true;
			this.colTaxMapVendor.VisibleIndex = 9;
			this.riileVdor.AutoHeight = false;
			this.riileVdor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riileVdor.DisplayMember = "Description";
			this.riileVdor.Name = "riileVdor";
			this.riileVdor.NullText = "";
			this.riileVdor.ValueMember = "Code";
			this.colTaxMapBkrId.Caption = "gridColumnNotes";
			this.colTaxMapBkrId.FieldName = "BKR_ID";
			this.colTaxMapBkrId.Name = "gridColumnNotes";
			this.colTaxMapBkrId.Visible = true;
			this.colTaxMapBkrId.VisibleIndex = 10;
			this.colTaxMapName.Caption = "gridColumnJob";
			this.colTaxMapName.FieldName = "PLM_NAME";
			this.colTaxMapName.Name = "gridColumnJob";
			this.colTaxMapName.Visible = true;
			this.colTaxMapName.VisibleIndex = 11;
			this.colTaxMapId.Caption = "gridColumnDivision";
			this.colTaxMapId.FieldName = "BKR_ID";
			this.colTaxMapId.Name = "gridColumnDivision";
			this.colTaxMapId.Visible = true;
			this.colTaxMapId.VisibleIndex = 12;
			// 
			// gvBankDetailR1
			// 
			this.gvBankDetailR1.Columns.AddRange(new GridColumn[] {
														 this.colBkrId,
														 this.colChrCode,
														 this.colBbhName,
														 this.colPlmCost,
														 this.colVatType,
														 this.colAmountLocal,
														 this.colVatRate,
														 this.colRemark,
														 this.colBase,
														 this.colDiscount,
														 this.colNetExVat,
														 this.colVatAmount,
														 this.colNetIncVat,
														 this.colDetailCode,
														 this.colLcbCode});
			this.gvBankDetailR1.GridControl = this.gcMain;
			this.gvBankDetailR1.GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;
			this.gvBankDetailR1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PLM_COST", this.colPlmCost, "n2"),
																				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BDR_AMOUNT_LOCAL", this.colAmountLocal, "n2"),
																				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BDR_BASE", this.colBase, "n2"),
																				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BDR_DISCOUNT", this.colDiscount, "n2"),
																				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BDR_NETEXVAT", this.colNetExVat, "n2"),
																				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BDR_VAT_AMT_BAHT", this.colVatAmount, "n2"),
																				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BDR_NETINCVAT", this.colNetIncVat, "n2")});	
			this.gvBankDetailR1.Name = "gvBankDetailR1";
			this.gvBankDetailR1.OptionsBehavior.Editable = false;
			this.gvBankDetailR1.OptionsDetail.ShowDetailTabs = false;
			this.gvBankDetailR1.OptionsPrint.ExpandAllDetails = true;
			this.gvBankDetailR1.OptionsPrint.PrintDetails = true;
			this.gvBankDetailR1.OptionsPrint.PrintPreview = true;
 			this.gvBankDetailR1.OptionsView.ShowFooter = true;
			this.gvBankDetailR1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.View_PopupMenuShowing);
			// 
			// colBkrId
			// 
			this.colBkrId.Caption = "gridColumnNo";
			this.colBkrId.FieldName = "BKR_ID";
			this.colBkrId.Name = "gridColumnNo";
			this.colBkrId.Visible = true;
			this.colBkrId.VisibleIndex = 0;
			this.colBkrId.Width = 90;
			// 
			// colChrCode
			// 
			this.colChrCode.Caption = "gridColumnBankBook";
			this.colChrCode.FieldName = "CHR_CODE";
			this.colChrCode.Name = "gridColumnBankBook";
			this.colChrCode.Visible = true;
			this.colChrCode.VisibleIndex = 1;
			// 
			// colBbhName
			// 
			this.colBbhName.Caption = "gridColumnBankBranch";
			this.colBbhName.FieldName = "BBH_NAME";
			this.colBbhName.Name = "gridColumnBankBranch";
			this.colBbhName.Visible = true;
			this.colBbhName.VisibleIndex = 2;
			// 
			// colPlmCost
			// 
			this.colPlmCost.Caption = "gridColumnCoa";
			this.colPlmCost.DisplayFormat.FormatString = "n2";
			this.colPlmCost.DisplayFormat.FormatType = FormatType.Numeric;
			this.colPlmCost.FieldName = "PLM_COST";
			this.colPlmCost.GroupFormat.FormatString = "n2";
			this.colPlmCost.GroupFormat.FormatType = FormatType.Numeric;
			this.colPlmCost.ImageAlignment = StringAlignment.Far;
			this.colPlmCost.Name = "gridColumnCoa";
			this.colPlmCost.SummaryItem.DisplayFormat = "n2";
			this.colPlmCost.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colPlmCost.Visible = true;
			this.colPlmCost.VisibleIndex = 3;
			this.colPlmCost.Width = 90;
			// 
			// colVatType
			// 
			this.colVatType.Caption = "gridColumn10";
			this.colVatType.ColumnEdit = this.rileVatType;
			this.colVatType.FieldName = "BDR_VAT_TYPE";
			this.colVatType.ImageAlignment = System.Drawing.StringAlignment.Center;
			this.colVatType.Name = "gridColumn10";
			this.colVatType.OptionsColumn.AllowEdit = false;
			this.colVatType.Visible = true;
			this.colVatType.VisibleIndex = 4;
			this.rileVatType.AutoHeight = false;
			this.rileVatType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																								new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rileVatType.DisplayMember = "PLM_NAME";
			this.rileVatType.Name = "repositoryItemLookUpEdit1";
			this.rileVatType.ValueMember = "PLM_CODE";
			this.colAmountLocal.Caption = "gridColumnBase";
			this.colAmountLocal.DisplayFormat.FormatString = "n2";
			this.colAmountLocal.DisplayFormat.FormatType = FormatType.Numeric;
			this.colAmountLocal.FieldName = "BDR_AMOUNT_LOCAL";
			this.colAmountLocal.ImageAlignment = StringAlignment.Far;
			this.colAmountLocal.Name = "gridColumnBase";
			this.colAmountLocal.SummaryItem.DisplayFormat = "n2";
			this.colAmountLocal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colAmountLocal.Visible = true;
			this.colAmountLocal.VisibleIndex = 5;
			this.colVatRate.Caption = "gridColumnRate";
			this.colVatRate.DisplayFormat.FormatString = "d";
			this.colVatRate.DisplayFormat.FormatType = FormatType.DateTime;
			this.colVatRate.FieldName = "BDR_VAT_RATE";
			this.colVatRate.Name = "gridColumnRate";
			this.colVatRate.Visible = true;
			this.colVatRate.VisibleIndex = 6;
			this.colRemark.Caption = "gridColumnNotes";
			this.colRemark.FieldName = "BDR_REMARK";
			this.colRemark.Name = "gridColumnNotes";
			this.colRemark.Visible = true;
			this.colRemark.VisibleIndex = 7;
			this.colBase.Caption = "gridColumn22";
			this.colBase.DisplayFormat.FormatString = "n2";
			this.colBase.DisplayFormat.FormatType = FormatType.Numeric;
			this.colBase.FieldName = "BDR_BASE";
			this.colBase.ImageAlignment = StringAlignment.Far;
			this.colBase.Name = "gridColumn22";
			this.colBase.SummaryItem.DisplayFormat = "n2";
			this.colBase.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colBase.Visible = true;
			this.colBase.VisibleIndex = 8;
			this.colDiscount.Caption = "gridColumn15";
			this.colDiscount.DisplayFormat.FormatString = "n2";
			this.colDiscount.DisplayFormat.FormatType = FormatType.Numeric;
			this.colDiscount.FieldName = "BDR_DISCOUNT";
			this.colDiscount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDiscount.Name = "gridColumn15";
			this.colDiscount.SummaryItem.DisplayFormat = "n2";
			this.colDiscount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colDiscount.Visible = true;
			this.colDiscount.VisibleIndex = 9;
			this.colNetExVat.Caption = "gridColumnM";
			this.colNetExVat.DisplayFormat.FormatString = "n2";
			this.colNetExVat.DisplayFormat.FormatType = FormatType.Numeric;
			this.colNetExVat.FieldName = "BDR_NETEXVAT";
			this.colNetExVat.ImageAlignment = StringAlignment.Far;
			this.colNetExVat.Name = "gridColumnM";
			this.colNetExVat.SummaryItem.DisplayFormat = "n2";
			this.colNetExVat.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colNetExVat.Visible = true;
			this.colNetExVat.VisibleIndex = 10;
			this.colVatAmount.Caption = "gridColumnC";
			this.colVatAmount.DisplayFormat.FormatString = "n2";
			this.colVatAmount.DisplayFormat.FormatType = FormatType.Numeric;
			this.colVatAmount.FieldName = "BDR_VAT_AMT_BAHT";
			this.colVatAmount.ImageAlignment = StringAlignment.Far;
			this.colVatAmount.Name = "gridColumnC";
			this.colVatAmount.SummaryItem.DisplayFormat = "n2";
			this.colVatAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colVatAmount.Visible = true;
			this.colVatAmount.VisibleIndex = 11;
			this.colNetIncVat.Caption = "gridColumn21";
			this.colNetIncVat.DisplayFormat.FormatString = "n2";
			this.colNetIncVat.DisplayFormat.FormatType = FormatType.Numeric;
			this.colNetIncVat.FieldName = "BDR_NETINCVAT";
			this.colNetIncVat.ImageAlignment = StringAlignment.Far;
			this.colNetIncVat.Name = "gridColumn21";
			this.colNetIncVat.SummaryItem.DisplayFormat = "n2";
			this.colNetIncVat.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colNetIncVat.Visible = true;
			this.colNetIncVat.VisibleIndex = 12;
			this.colDetailCode.Caption = "gridColumn25";
			this.colDetailCode.FieldName = "PLM_CODE";
			this.colDetailCode.Name = "gridColumn25";
			this.colDetailCode.Visible = true;
			this.colDetailCode.VisibleIndex = 13;
			this.colLcbCode.Caption = "gridColumn26";
			this.colLcbCode.FieldName = "LCB_CODE_CURRENT";
			this.colLcbCode.Name = "gridColumn26";
			this.colLcbCode.Visible = true;
			this.colLcbCode.VisibleIndex = 14;
			this.colLcbCode.Width = 175;  
			// 
			// splitContainer
			// 
			this.splitContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer.Appearance.Options.UseBackColor = true;
			this.splitContainer.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Horizontal = false;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "scMDIChild";
			this.splitContainer.Panel1.Controls.Add(this.bDocu);
			this.splitContainer.Panel1.Controls.Add(this.bSave);
			this.splitContainer.Panel1.Controls.Add(this.lSaveAs);
			this.splitContainer.Panel1.Controls.Add(this.cbFileType);
			this.splitContainer.Panel1.Controls.Add(this.lEndDate);
			this.splitContainer.Panel1.Controls.Add(this.dpEndDate);
			this.splitContainer.Panel1.Controls.Add(this.dpStartDate);
			this.splitContainer.Panel1.Controls.Add(this.lStartDate);
			this.splitContainer.Panel1.Controls.Add(this.cbType);
			this.splitContainer.Panel1.Controls.Add(this.lType);
			this.splitContainer.Panel1.Text = "Panel1";
			this.splitContainer.Panel2.Controls.Add(this.gcMain);
			this.splitContainer.Panel2.Text = "Panel2";
			this.splitContainer.Size = new System.Drawing.Size(677, 373);
			this.splitContainer.SplitterPosition = 77;
			this.splitContainer.TabIndex = 0;
			this.splitContainer.Text = "scMDIChild";
			//
			// bDocu
			//
			this.bDocu.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bDocu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bDocu.Image = ((System.Drawing.Image)(resources.GetObject("bElquTaxSummaryMLev.Image")));
			this.bDocu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bDocu.Location = new System.Drawing.Point(578, 42);
			this.bDocu.Size = new System.Drawing.Size(84, 26);
			this.bDocu.Name = "bDocu";
			this.bDocu.Text = "bDocu";
			this.bDocu.TabIndex = 247;
			this.bDocu.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.bDocu.UseVisualStyleBackColor = false;
			this.bDocu.Click += new System.EventHandler(this.Search_Click);
			// 
			// bSave
			// 
			this.bSave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bSave.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.bSave.Image = ((System.Drawing.Image)(resources.GetObject("bSave.Image")));
			this.bSave.Location = new System.Drawing.Point(638, 9);
			this.bSave.MaximumSize = new System.Drawing.Size(29, 24);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(29, 24);
			this.bSave.TabIndex = 245;
			this.bSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bSave.UseVisualStyleBackColor = false;
			this.bSave.Click += new System.EventHandler(this.BSave_Click);
			// 
			// lSaveAs
			// 
			this.lSaveAs.BackColor = System.Drawing.Color.Transparent;
			this.lSaveAs.Location = new System.Drawing.Point(360, 11);
			this.lSaveAs.Name = "lSaveAs";
			this.lSaveAs.Size = new System.Drawing.Size(121, 20);
			this.lSaveAs.TabIndex = 244;
			this.lSaveAs.Text = "lSaveAs";
			this.lSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// cbFileType
			//
			this.cbFileType.FormattingEnabled = true;
			this.cbFileType.Items.AddRange(
				new object[] { "Hypertext Markup Language Document", "Single Page Report", "Acrobat documents", 
						"Microsoft Excel 2003 Document", "Rich Text Format", "Plain Text Format" });
			this.cbFileType.Location = new System.Drawing.Point(487, 9);
			this.cbFileType.Name = "cbFileType";
			this.cbFileType.Size = new System.Drawing.Size(145, 26);
			this.cbFileType.TabIndex = 243;
			// 
			// lEndDate
			// 
			this.lEndDate.BackColor = System.Drawing.Color.Transparent;
			this.lEndDate.Location = new System.Drawing.Point(300, 44);
			this.lEndDate.Name = "lEndDate";
			this.lEndDate.Size = new System.Drawing.Size(101, 20);
			this.lEndDate.TabIndex = 241;
			this.lEndDate.Text = "lEndDate";
			this.lEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dpEndDate
			// 
			this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dpEndDate.Location = new System.Drawing.Point(409, 42);
			this.dpEndDate.Name = "dpEndDate";
			this.dpEndDate.Size = new System.Drawing.Size(163, 26);
			this.dpEndDate.TabIndex = 240;
			// 
			// dpStartDate
			// 
			this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dpStartDate.Location = new System.Drawing.Point(128, 42);
			this.dpStartDate.Name = "dpStartDate";
			this.dpStartDate.Size = new System.Drawing.Size(166, 26);
			this.dpStartDate.TabIndex = 238;
			// 
			// lStartDate
			// 
			this.lStartDate.BackColor = System.Drawing.Color.Transparent;
			this.lStartDate.Location = new System.Drawing.Point(9, 44);
			this.lStartDate.Name = "lStartDate";
			this.lStartDate.Size = new System.Drawing.Size(112, 20);
			this.lStartDate.TabIndex = 239;
			this.lStartDate.Text = "lStartDate";
			this.lStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// cbType
			// 
			this.cbType.Location = new System.Drawing.Point(128, 9);
			this.cbType.Name = "cbType";
			this.cbType.Size = new System.Drawing.Size(226, 26);
			this.cbType.TabIndex = 237;
			this.cbType.Text = "Session_type";
			this.cbType.SelectedIndexChanged += new EventHandler(this.CbType_SelectedIndexChanged);
			// 
			// lType
			// 
			this.lType.BackColor = System.Drawing.Color.Transparent;
			this.lType.Location = new System.Drawing.Point(9, 11);
			this.lType.Name = "lType";
			this.lType.Size = new System.Drawing.Size(112, 20);
			this.lType.TabIndex = 236;
			this.lType.Text = "lType";
			this.lType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// commonData
			// 
			this.commonData.DataSetName = "dsCommon";
			this.commonData.Locale = new System.Globalization.CultureInfo("en-US");
			this.commonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dvBankR1
			// 
			this.dvBankR1.AllowDelete = false;
			this.dvBankR1.AllowEdit = false;
			this.dvBankR1.Table = this.commonData.BankR1;
			
			// 
			// dvCustomerR
			// 
			this.dvCustomerR.AllowDelete = false;
			this.dvCustomerR.Table = this.commonData.CustomerR;
			//  
			// dvExpensesHistory
			// 
			this.dvExpensesHistory.Table = this.commonData.ExpensesHistory;
			// 
			// FrmBankReportsM
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(677, 373);
			this.Controls.Add(this.splitContainer);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
			this.helpProvider.SetHelpKeyword(this, "");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("fNewForm.Icon")));
			this.Name = "FrmBankReportsM";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = FormStartPosition.Manual;
			this.Tag = "frmBankReportsM";

			this.Text = "Bank_statement_Summary_report";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmBankReportsM_Closing);
			this.Load += new System.EventHandler(this.FrmBankReportsM_Load);
			this.Shown += new System.EventHandler(this.FrmBankReportsM_Shown);
			this.BackColorChanged += new System.EventHandler(this.FrmBankReportsM_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmBankReportsM_Enter);

			((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvBankR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDEASup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvBankTaxMapSup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rileBank)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riileCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riileVdor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvBankDetailR1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rileVatType)).EndInit(); 
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.commonData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvBankR1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCustomerR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvExpensesHistory)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion     
		
		/// <summary>
		/// Handles Load event of FrmBankReportsM.
		/// </summary>
		/// <remarks>
		/// Prepare data.
		/// </remarks>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void FrmBankReportsM_Load(object pSender, System.EventArgs e)
		{
			// Both commands share FrmMain.ConnectionDb. lookupCommand serves the one-off lookup
			// loads here. reportCommand carries the StartDate and EndDate parameters and is
			// reused, with new text, by every report query.
			this.lookupCommand = dbProvider.GetCommand();
			this.lookupCommand.Connection = FrmMain.ConnectionDb;
			this.reportCommand = dbProvider.GetCommand();
			
			this.reportCommand.Connection = FrmMain.ConnectionDb;
			
			// Font size.
			FrmMain.SetGridViewFont(this.gvBankDetailR1);
			// The same application font goes on all five views, so every level of the
			// master-detail grid matches.
			FrmMain.SetGridViewFont(this.gvSummary);
			FrmMain.SetGridViewFont(this.gvBankR);
			FrmMain.SetGridViewFont(this.gvDEASup1);
			FrmMain.SetGridViewFont(this.gvBankTaxMapSup);			
			
			// Allocation.
			this.allocationList = (ArrayList) FrmMain.parlAllocation.Clone();
			// ArrayList.Clone makes a shallow copy: adding or removing items here leaves
			// FrmMain.parlAllocation alone, but the elements themselves are shared.
			this.riileCode.DataSource = this.allocationList;
			
			// Misc table.
			this.lookupCommand.CommandText = "SELECT PLM_CODE, PLM_TYPE, PLM_CATEGORY, PLM_NAME, PLM_INAC "
				+ "FROM MISC_TABLE WHERE PLM_ACTIVE = 1 AND (PLM_TYPE = 'TAS' OR PLM_TYPE = 'TAC' OR PLM_TYPE = 'VAT')";
			
			// The shared connection is opened only if it is closed. It is closed again once cbType
			// is filled, before the date range is computed.
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionDb.Open();
			}
			try
			{
				// Each lookup load swallows its exceptions. A failed query leaves its table empty
				// or filled as far as it got, and start-up continues; the rileBank lookup then
				// just has fewer rows.
				this.commonData.MiscTable.Load(this.lookupCommand.ExecuteReader());
			}
			catch
			{
			}
			// CUSTOMER.
			this.lookupCommand.CommandText = "SELECT CST_CODE, CST_BC_GROUP, CST_NAME, CST_INAC FROM CUSTOMER "
				+ "WHERE CST_ACTIVE = 1";
			try
			{
				// Only customers with CST_ACTIVE = 1 are loaded. Any error is ignored like the
				// load above.
				this.commonData.Customer.Load(this.lookupCommand.ExecuteReader());
			}
			catch
			{
			}
			// EMPLOYEE.
			this.lookupCommand.CommandText = "SELECT EXE_NIK_CODE, EXD_FNAME, EXD_LNAME + ' ' + EXE_NIK_NAME, EXE_NIK_NAME "
				+ "FROM EMPLOYEE INNER JOIN EMPLOYEE_DETAIL ON EMPLOYEE.EXE_CODE = EMPLOYEE_DETAIL.EXE_CODE "
				+ "WHERE EXE_ACTIVE = " + FrmMain.pszFalse + " ";
			try
			{
				// Employees are filtered on EXE_ACTIVE equal to FrmMain.pszFalse, the same flag
				// text the report queries splice into their SQL.
				this.commonData.Employee.Load(this.lookupCommand.ExecuteReader());
			}
			catch
			{
			}
			// PROJECT.
			this.lookupCommand.CommandText = "SELECT PRO_CODE, PRO_NAME, PRO_PARENT, PRO_INAC FROM PROJECT";						
			try
			{
				// Projects are loaded without any filter.
				this.commonData.ProjectMaster.Load(this.lookupCommand.ExecuteReader());
			}
			catch
			{
			}
			
			// Misc Table
			this.incomeTypeList.Add(new MiscTable(string.Empty, FrmMain.GetWord("Not_assigned")));
			// The list starts with an empty-code Not_assigned entry and then receives every TIV
			// row whose PLM_INAC is 0.
			this.lookupCommand.CommandText = "SELECT PLM_CODE, PLM_NAME "
				+ "FROM MISC_TABLE WHERE PLM_TYPE = 'TIV' AND PLM_INAC = 0";						
			IDataReader reader;
			try
			{
				// Read by hand rather than through DataTable.Load, because each row becomes a
				// MiscTable object for the vendor lookup.
				reader = this.lookupCommand.ExecuteReader();
				while (reader.Read())
				{
					try
					{
						// Code and name are trimmed. A row whose conversion throws is skipped on
						// its own, while a failure of the query itself leaves only the
						// Not_assigned entry.
						this.incomeTypeList.Add(new MiscTable((reader[0].ToString()).Trim(), (reader[1].ToString()).Trim()));
					}
					catch
					{
					}
				}
				// DataTable.Load closes its readers itself, but this manual reader has to be
				// closed explicitly before the connection is used again or closed.
				reader.Close();
			}
			catch
			{
			}
			// Bound only after the list is complete, so the lookup sees every entry.
			this.riileVdor.DataSource = this.incomeTypeList;
			
			// Misc Table
			this.rileBank.DataSource = this.commonData.MiscTable.DefaultView;
			
			// Misc Table
			this.vatTypeList.Add(new MiscTable("", FrmMain.GetWord("None")));
			// The VAT list maps BDR_VAT_TYPE codes to localised names, starting with an empty code
			// labelled None. colVatType shows these names through rileVatType.
			this.vatTypeList.Add(new MiscTable("BDR_VAT_NO", FrmMain.GetWord("No_value_added_tax")));
			this.vatTypeList.Add(new MiscTable("BDR_VAT_EXEMPT", FrmMain.GetWord("Value_added_tax_exempt")));
			this.vatTypeList.Add(new MiscTable("BDR_VAT_ZERO", FrmMain.GetWord("Value_added_tax_zero")));
			this.vatTypeList.Add(new MiscTable("BDR_VAT_EXCLUDE", FrmMain.GetWord("Value_added_tax_Exclude")));
			this.vatTypeList.Add(new MiscTable("BDR_VAT_INCLUDE", FrmMain.GetWord("Value_added_tax_include")));
			this.vatTypeList.Add(new MiscTable("BDR_VAT_AMT", FrmMain.GetWord("VAT_amount")));
			// Seven entries in all. A BDR_VAT_TYPE value outside these codes has no display text
			// in the lookup.
			this.rileVatType.DataSource = this.vatTypeList;

			// Initial type report.
			this.cbType.Items.Add(FrmMain.GetWord("lTransact_date"));
			// The order of these fifteen entries is the contract with both loaders. Items 0 to 3
			// run the debtor queries, 4 to 13 call pLoadBank with process types 0 to 9, and 14
			// runs the three-source summary.
			this.cbType.Items.Add(FrmMain.GetWord("Customer"));
			this.cbType.Items.Add(FrmMain.GetWord("Funtional_area"));
			this.cbType.Items.Add(FrmMain.GetWord("Type"));
			this.cbType.Items.Add(FrmMain.GetWord("Day"));
			this.cbType.Items.Add(FrmMain.GetWord("Week"));
			this.cbType.Items.Add(FrmMain.GetWord("Month"));
			this.cbType.Items.Add(FrmMain.GetWord("Month_Name"));
			this.cbType.Items.Add(FrmMain.GetWord("Year_W"));
			this.cbType.Items.Add(FrmMain.GetWord("Year"));
			this.cbType.Items.Add(FrmMain.GetWord("Year_N"));
			this.cbType.Items.Add(FrmMain.GetWord("Year_Q"));
			// Index 12 maps to pLoadBank process type '8', which skips the BKR_INAC filter; index
			// 13 maps to '9' and skips it too.
			this.cbType.Items.Add(FrmMain.GetWord("lYear_F"));
			this.cbType.Items.Add(FrmMain.GetWord("Year_S"));
			// When no word is stored for lYear_Six, the raw key lYear_T is shown instead. The list
			// therefore always has fifteen items, and index 14 always exists.
			if (string.IsNullOrEmpty(FrmMain.GetWord("lYear_Six")))
			{
				this.cbType.Items.Add("lYear_T");
			}
			else
			{
				this.cbType.Items.Add(FrmMain.GetWord("lYear_Six"));
			}

			// Close connection string.
			FrmMain.ConnectionDb.Close();

			// Initial date range.
			GetPeriodSE lTemp1 = new GetPeriodSE();

			// Select year period.
			lTemp1.Process("Year");
			
			// Start year date.
			this.dpStartDate.Value = lTemp1.StartDate;

			// Select year period.
			lTemp1.Process("YearEnd");

			// End year date.
			this.dpEndDate.Value = lTemp1.EndDate;

			// Prepare command text
			this.pPrepareQuery();

			// Default mouse icon.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			// Save color status bar.
			this.statusColor = this.BackColor;

			// Set menu toolbar.
			this.toolbarText = RefreshToolbarText.PrintOnlyAndExcel;
			// Print, preview and Excel are the toolbar commands this form answers. They arrive
			// later through FrmBankReportsM_BackColorChanged.
			this.SetMenuToolbar(this.toolbarText);

			// Add event resize.
			this.SizeChanged += new System.EventHandler(FrmBankReportsM_Shown);

			// Get form state.
			this.generalPurpose.GetFormState(this);

			// Color set.
			this.SetColor(false);

			// Start default
			this.cbFileType.SelectedIndex = 0;
			
			// First time load.
			this.isLoaded = true;

			// isLoaded is already set here, and SizeChanged is wired to the Shown handler. When
			// the main window marks child forms as maximised, that layout step also runs once now.
			if (FrmMain.pbIsMaximized)
			{
				this.FrmBankReportsM_Shown(this, new EventArgs());
			}
		}

		#region Label Members
		
		/// <summary>
		/// Load label to box.
		/// </summary>
		public void LoadLabel()
		{
			// Every caption is replaced at run time, so designer captions such as gridColumnStatus
			// never appear. Several captions below copy others, so the order of assignment
			// matters.
			this.lType.Text = FrmMain.GetWord("lReportBy");
			this.lStartDate.Text = FrmMain.GetWord("lStartDate");
			this.lEndDate.Text = FrmMain.GetWord("lEndDate");
			this.lSaveAs.Text = FrmMain.GetWord("SaveAs");
			// Button.
			this.bDocu.Text = FrmMain.GetWord("DOCU");

			// Menu.
			this.toolTip.SetToolTip(this.bSave, "Excel");
			// The save button's tooltip is the fixed word Excel, whichever export format is
			// selected.
			this.toolTip.SetToolTip(this.bDocu, FrmMain.GetWord("Check_document"));

			// Grid.
			// Bank Detail.
			this.colBkrId.Caption = FrmMain.GetWord("No");
			this.colChrCode.Caption = FrmMain.GetWord("Bank_Book_default");
			// Built from colBkrId's caption plus the literal Vendor with no space: if No comes
			// back as No, the caption is NoVendor.
			this.colBbhName.Caption = this.colBkrId.Caption + "Vendor";
			this.colPlmCost.Caption = FrmMain.GetWord("Total");
			this.colVatType.Caption = FrmMain.GetWord("Tax");
			this.colAmountLocal.Caption = FrmMain.GetWord("Amount");
			this.colVatRate.Caption = FrmMain.GetWord("Rate");
			this.colRemark.Caption = FrmMain.GetWord("Note");
			// Joins two words with no separator. It depends on colPlmCost's caption having been
			// assigned a few statements above.
			this.colBase.Caption = FrmMain.GetWord("Value_added_tax_exempt") + this.colPlmCost.Caption;
			this.colDiscount.Caption = FrmMain.GetWord("Discount");
			this.colNetExVat.Caption = FrmMain.GetWord("Value_added_tax_zero");
			this.colVatAmount.Caption = FrmMain.GetWord("Value_added_tax_Exclude");
			this.colNetIncVat.Caption = FrmMain.GetWord("Value_added_tax_include");
			this.colDetailCode.Caption = FrmMain.GetWord("Number");
			this.colLcbCode.Caption = FrmMain.GetWord("Price_List");
			// Bank summary 3.
			this.colSummaryPeriod.Caption = this.colBkrId.Caption;
			this.colSummaryName.Caption = FrmMain.GetWord("Description");
			this.colSummaryIn.Caption = FrmMain.GetWord("Deposit");
			this.colSummaryOut.Caption = FrmMain.GetWord("Price");
			// The summary-level captions are independent words. Only colSummaryPeriod, just above,
			// copies the detail caption of BKR_ID.
			this.colSummaryBalance.Caption = FrmMain.GetWord("In");
			// Bank summary 2.
			this.colBankRCode.Caption = this.colDetailCode.Caption;
			this.colBankRName.Caption = this.colLcbCode.Caption;
			this.colBankRIn.Caption = FrmMain.GetWord("Total_checks");
			this.colBankROut.Caption = FrmMain.GetWord("Cheque_issued");
			this.colBankRBalance.Caption = FrmMain.GetWord("Transaction");
			this.colBankRDateCheque.Caption = FrmMain.GetWord("Attach");
			this.colBankRCustomer.Caption = FrmMain.GetWord("Document");
			this.colBankRRefInv.Caption = FrmMain.GetWord("Date");
			this.colBankRMapping.Caption = FrmMain.GetWord("Type");
			this.colBankREffect.Caption = FrmMain.GetWord("Total");
			this.colBankRDate.Caption = FrmMain.GetWord("Unit");
			this.colBankRExgName.Caption = FrmMain.GetWord("lFunctionalArea");
			this.colBankREmployee.Caption = FrmMain.GetWord("Remark");
			// Bank summary 1.
			this.colSup1RefDoc.Caption = FrmMain.GetWord("Refer");
			this.colSup1Date.Caption = FrmMain.GetWord("Date");
			this.colSup1Cost.Caption = FrmMain.GetWord("Total");
			this.colSup1FinalPay.Caption = FrmMain.GetWord("In");
			this.colSup1Sueb.Caption = FrmMain.GetWord("Quantity");
			this.colSup1CustAmt.Caption = FrmMain.GetWord("Sales");
			this.colSup1BcpCost.Caption = FrmMain.GetWord("Price");
			this.colSup1ItemDesc.Caption = FrmMain.GetWord("No");
			this.colSup1Balance.Caption = FrmMain.GetWord("Total");
			// Takes the same caption as colDetailCode, so both PLM_CODE columns read alike.
			this.colSup1Code.Caption = this.colDetailCode.Caption;
			this.colSup1Id.Caption = FrmMain.GetWord("Out");
			this.colSup1YearPay.Caption = FrmMain.GetWord("Balance");
			// Tax map.
			this.colTaxMapCode.Caption = FrmMain.GetWord("Type");
			this.colTaxMapRefDate.Caption = FrmMain.GetWord("No_dot");
			this.colTaxMapAccount.Caption = FrmMain.GetWord("Account_code");
			this.colTaxMapAmount.Caption = FrmMain.GetWord("Total");
			this.colTaxMapCost.Caption = FrmMain.GetWord("Cost");
			this.colTaxMapPaid.Caption = FrmMain.GetWord("Net");
			this.colTaxMapRefDoc.Caption = FrmMain.GetWord("Refer");
			this.colTaxMapDocDate.Caption = FrmMain.GetWord("Date");
			// The withholding and creditor columns are lookups, so only their headers change here;
			// the cell text still comes from their repository items.
			this.colTaxMapWht.Caption = FrmMain.GetWord("Tax_deduction");
			this.colTaxMapVendor.Caption = FrmMain.GetWord("Creditor");
			this.colTaxMapBkrId.Caption = FrmMain.GetWord("Out");
			this.colTaxMapName.Caption = FrmMain.GetWord("Description");
			this.colTaxMapId.Caption = FrmMain.GetWord("lFunctionalArea");

			// Font size change.
			if (FrmMain.pbFontChange)
			{
				// Only when the application font size has changed does the helper record control
				// sizes against formWidth and formHeight. FrmBankReportsM_Shown applies
				// ControlsSizeGet under the same flag.
				this.generalPurpose.ControlsSizeSave(this, this.formWidth, this.formHeight);
			}
		}
		
		#endregion

		/// <summary>
		/// Handles Enter event of FrmBankReportsM.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void FrmBankReportsM_Enter(object pSender, System.EventArgs e)
		{
			// Default status toolbar.
			this.SetMenuToolbar(this.toolbarText);
		}
		
		/// <summary>
		/// Set command parameters.
		/// </summary>
		private void pPrepareQuery()
		{
			// Adds the two DateTime parameters once, at load. The loaders then only assign values
			// by these names, so they depend on this running first and on the names matching
			// @StartDate and @EndDate in the SQL.
			this.dbProvider.SetParameter(this.reportCommand, "StartDate", DbType.DateTime, 0);
			this.dbProvider.SetParameter(this.reportCommand, "EndDate", DbType.DateTime, 0);
		}

		/// <summary>
		/// Set color toolbar.
		/// </summary>
		/// <param name="pTool">
		/// Refresh toolbar text.
		/// </param>
		private void SetMenuToolbar(RefreshToolbarText pTool)
		{
			// Passes the toolbar mode, with an empty third argument, to the shared helper. It runs
			// at load and whenever the form is entered, so the main toolbar matches this window.
			this.generalPurpose.RefreshColor(this, pTool, "");
		}

		/// <summary>
		/// Make the MDI parent blink.
		/// </summary>
		private void pLoadMdiParent()
		{
			// Keep current color.
			Color lColor = this.ParentForm.BackColor;
				
			// Following code will make status bar blink.
			this.ParentForm.BackColor = Color.AliceBlue;
			// Two back-to-back colour changes on the MDI parent raise its BackColorChanged event
			// twice, when AliceBlue differs from its colour. The parent ends on its original
			// colour.
			this.ParentForm.BackColor = lColor;

		}
		
		/// <summary>
		/// Handles Closing event of FrmBankReportsM.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void FrmBankReportsM_Closing(object pSender, CancelEventArgs e)
		{
			// Save size.
			this.generalPurpose.SaveFormState(this, this.formWidth, this.formHeight);

			// Save grid layout.
			this.SetColor(true);

			// Reset toolbar.
			FrmMain.pMenuRefresh = MenuRefresh.FunctionBankRM;
			// Signals the main window through its static fields which menu to refresh, and that
			// its toolbar is to be disabled, before blinking the parent.
			FrmMain.pbMenu = true;
			// The form state and layouts are written first because this handler ends by disposing
			// the form. e.Cancel is never set, so closing always goes ahead.
			FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
									
			// Form blink.
			this.pLoadMdiParent();

			// End.
			this.Dispose();
		}
		
		/// <summary>
		/// Backup and resume grid layout.
		/// </summary>
		/// <param name="pResume">
		/// If true, store the layout into register; otherwise keep the 
		/// default layout and load the stored one.
		/// </param>
		private void SetColor(bool pResume)
		{
			// True on closing: each of the five views writes its layout to the registry. False at
			// load: each view first saves its designer layout into its memory stream, then takes
			// any layout stored earlier in the registry.
			if (pResume)
			{
				// The key is FrmMain.szRegistryKey plus the form's Text plus the view's Name. The
				// summary view's Name is vdbChart, not gvSummary. Renaming either part moves the
				// key, and saved layouts are then no longer found.
				String lstrRegistryPath = 
					FrmMain.szRegistryKey + this.Text + this.gvBankDetailR1.Name;

				// Saves column order, widths, grouping and similar view settings for the next
				// session.
				this.gvBankDetailR1.SaveLayoutToRegistry(lstrRegistryPath);

				lstrRegistryPath =
					FrmMain.szRegistryKey + this.Text + this.gvSummary.Name;
				
				this.gvSummary.SaveLayoutToRegistry(lstrRegistryPath);

				lstrRegistryPath =
					FrmMain.szRegistryKey + this.Text + this.gvBankR.Name;

				this.gvBankR.SaveLayoutToRegistry(lstrRegistryPath);

				lstrRegistryPath = 
					FrmMain.szRegistryKey + this.Text + this.gvDEASup1.Name;

				this.gvDEASup1.SaveLayoutToRegistry(lstrRegistryPath);

				lstrRegistryPath = 
					FrmMain.szRegistryKey + this.Text + this.gvBankTaxMapSup.Name;

				this.gvBankTaxMapSup.SaveLayoutToRegistry(lstrRegistryPath);
			}
			else
			{
				// Detail BankR1.
				this.layoutBankDetailR1.Seek(0, SeekOrigin.Begin);
				// Rewinds, saves and rewinds again, so the stream holds the designer layout from
				// offset 0, ready for MenuItem_Click. This must come before the registry restore
				// below, or the snapshot would hold the user's layout instead.
				this.gvBankDetailR1.SaveLayoutToStream(this.layoutBankDetailR1);
				this.layoutBankDetailR1.Seek(0, SeekOrigin.Begin);

				// Detail Bank BankSummary1.
				this.layoutSummary.Seek(0, SeekOrigin.Begin);
				this.gvSummary.SaveLayoutToStream(this.layoutSummary);
				// Same snapshot for the summary view, taken before its registry layout is applied.
				this.layoutSummary.Seek(0, SeekOrigin.Begin);

				// Detail Bank BankSummary2.
				this.layoutBankR.Seek(0, SeekOrigin.Begin);
				this.gvBankR.SaveLayoutToStream(this.layoutBankR);
				this.layoutBankR.Seek(0, SeekOrigin.Begin);

				// Detail Bank BankSummary3.
				this.layoutDEASup1.Seek(0, SeekOrigin.Begin);
				this.gvDEASup1.SaveLayoutToStream(this.layoutDEASup1);
				this.layoutDEASup1.Seek(0, SeekOrigin.Begin);

				// Detail Bank BankSummary4.
				this.layoutBankTaxMapSup.Seek(0, SeekOrigin.Begin);
				this.gvBankTaxMapSup.SaveLayoutToStream(this.layoutBankTaxMapSup);
				// After the five snapshots, each view takes its stored registry layout, if one
				// exists under its key.
				this.layoutBankTaxMapSup.Seek(0, SeekOrigin.Begin);

				// Column layout on BankR1.
				this.gvBankDetailR1.RestoreLayoutFromRegistry(
					FrmMain.szRegistryKey + this.Text + this.gvBankDetailR1.Name);

				// Column layout on BankSummary1.
				this.gvSummary.RestoreLayoutFromRegistry(
					FrmMain.szRegistryKey + this.Text + this.gvSummary.Name);

				// Column layout on BankSummary2.
				this.gvBankR.RestoreLayoutFromRegistry(
					FrmMain.szRegistryKey + this.Text + this.gvBankR.Name);

				// Column layout on BankSummary3.
				this.gvDEASup1.RestoreLayoutFromRegistry(
					FrmMain.szRegistryKey + this.Text + this.gvDEASup1.Name);

				// Column layout on BankSummary4.
				this.gvBankTaxMapSup.RestoreLayoutFromRegistry(
					FrmMain.szRegistryKey + this.Text + this.gvBankTaxMapSup.Name);

			}
		}
		
		#region Grid Members
		
		/// <summary>
		/// Handles PopupMenuShowing event of View.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		/// <param name="pArgs">
		/// PopupMenuShowingEventHandler event argument.
		/// </param>
		private void View_PopupMenuShowing(object pSender, PopupMenuShowingEventArgs pArgs)
		{
			// Filter the menu.
			if (pArgs.MenuType != GridMenuType.Group)
			{
				// Only the group-panel menu gets the extra item; every other menu type is left as
				// the grid built it. The handler is attached to gvBankR and gvBankDetailR1 only.
				return;
			}

			//Get the popup menu for the group panel.
			GridViewGroupPanelMenu lMenu = 
				pArgs.Menu as GridViewGroupPanelMenu;

			//Create a new menu item (DXMenuItem).
			DXMenuItem lMenuItem = new DXMenuItem(
				"Initialize_layout", 
				new EventHandler(this.MenuItem_Click));

			// Pass a reference to the current popup menu to the menu item's constructor.
			lMenuItem.Tag = pArgs.Menu;
			
			//Add the menu item to the DXSubMenuItem.Items
			//collection of DXSubMenuItem object.
			lMenu.Items.Add(lMenuItem);
		}

		/// <summary>
		/// Handles Click event of MenuItem.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void MenuItem_Click(object pSender, System.EventArgs e)
		{
			// Get Menu Tag to recover reference.
			DXMenuItem lMenuItem = pSender as DXMenuItem;
			// The Tag holds the menu the item was added to. The restore below resets all five
			// views, whichever view's menu was used.
			object lobj = lMenuItem.Tag;

			// Restore the layout.
			// Detail BankR1.
			this.layoutBankDetailR1.Seek(0, SeekOrigin.Begin);
			// Reads back the designer layout captured by SetColor(false), returning the view to
			// its built-in columns, widths and order. The rewind after reading lets the item be
			// used again.
			this.gvBankDetailR1.RestoreLayoutFromStream(this.layoutBankDetailR1);
			this.layoutBankDetailR1.Seek(0, SeekOrigin.Begin);
			
			// Detail BankSummary1.
			this.layoutSummary.Seek(0, SeekOrigin.Begin);
			this.gvSummary.RestoreLayoutFromStream(this.layoutSummary);
			this.layoutSummary.Seek(0, SeekOrigin.Begin);
			
			// Detail BankSummary2.
			this.layoutBankR.Seek(0, SeekOrigin.Begin);
			this.gvBankR.RestoreLayoutFromStream(this.layoutBankR);
			this.layoutBankR.Seek(0, SeekOrigin.Begin);
			
			// Detail BankSummary3.
			this.layoutDEASup1.Seek(0, SeekOrigin.Begin);
			this.gvDEASup1.RestoreLayoutFromStream(this.layoutDEASup1);
			this.layoutDEASup1.Seek(0, SeekOrigin.Begin);
						
			// Detail BankSummary4.
			this.layoutBankTaxMapSup.Seek(0, SeekOrigin.Begin);
			this.gvBankTaxMapSup.RestoreLayoutFromStream(this.layoutBankTaxMapSup);
			this.layoutBankTaxMapSup.Seek(0, SeekOrigin.Begin);
		}
		
		#endregion

		/// <summary>
		/// Handles BackColorChanged event of FrmBankReportsM.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void FrmBankReportsM_BackColorChanged(object pSender, System.EventArgs e)
		{
			// Acts only when the flag is set. Clearing it first matters, because restoring
			// statusColor below can raise this event again, re-entrantly. That nested call finds
			// the flag clear and sets it again, ready for the next external change.
			if (this.refreshColor)
			{
				this.refreshColor = false;

				// Assign to default style color.
				this.BackColor = statusColor;
								
				// Load color status bar.
				switch (FrmMain.pToolBar)
				{
							// Print.
					case LorveNiaEnum.TableMovementText.Print:
						// FrmMain.pToolBar holds the command the main window wants. Print sends
						// the grid straight to the default printer.
						this.pPrint(true);
						break;
							// Preview.
					case LorveNiaEnum.TableMovementText.Preview:
						// Preview builds the same document and opens it in a preview window
						// instead of printing.
						this.pPrint(false);
						break;
							// Excel.
					case LorveNiaEnum.TableMovementText.Excel:
						// Passes the report type text, the grid and this form to the main window's
						// Excel routine.
						FrmMain.ShowExcel(this.cbType.Text, this.gcMain, this);
						break;
							// Clear.
					case LorveNiaEnum.TableMovementText.Clear:
						// Do nothing.
						break;
				}
			}
			else
			{
				// A change seen while the flag is clear only arms it, so the command is acted on
				// at the next change.
				this.refreshColor = true;
			}

		}
		
		/// <summary>
		/// Print out or preview.
		/// </summary>
		/// <param name="pPrint">
		/// If true, print; otherwise preview.
		/// </param>
		private void pPrint(bool pPrint)
		{
			// Create printing system. 
			PrintingSystem lPrintingSystem = new PrintingSystem();

			// Create component link.
			PrintableComponentLink lPrintableComponentLink = 
				new PrintableComponentLink(lPrintingSystem);

			// Paper size.
			lPrintableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;

			// Top margin.
			lPrintableComponentLink.Margins.Top = 30;

			// Report initial.
			lPrintableComponentLink.CreateReportHeaderArea += 
				new CreateAreaEventHandler(this.PrintableComponentLink_CreateReportHeaderArea);

			// Link control.
			lPrintableComponentLink.Component = this.gcMain;
			
			// Create document.
			lPrintableComponentLink.CreateDocument();
			
			// Print.
			if (pPrint)
			{
				// Print.
				System.Drawing.Printing.PrintDocument lPrintdoc 
					= new System.Drawing.Printing.PrintDocument();

				// The document is built from gcMain on A4 with a top margin of 30 and a header
				// showing the report type. Printing uses the printer named by a fresh
				// PrintDocument's settings, which is the system default, and shows no print
				// dialog.
				lPrintableComponentLink.Print(lPrintdoc.PrinterSettings.PrinterName);
			}
				// Preview.
			else
			{
				// Opens a preview of the document just built.
				lPrintableComponentLink.ShowPreview();
			}

		}

		/// <summary>
		/// Report initial.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		/// <param name="pArgs">
		/// CreateAreaEventHandler event argument.
		/// </param>
		private void PrintableComponentLink_CreateReportHeaderArea(
			object pSender, CreateAreaEventArgs pArgs)
		{
			// Title.
			String lstrTitle = this.cbType.Text;

			// For more text line, set for each line.
			pArgs.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
			// The header is cbType's current text, centred in a 50-unit-high band across the full
			// printable width, in 20-point bold in the application font's family.
			pArgs.Graph.Font = new Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);

			// Initial value.
			RectangleF lr = new RectangleF(0, 0, pArgs.Graph.ClientPageSize.Width, 50);

			// Print header.
			pArgs.Graph.DrawString(lstrTitle, Color.Black, lr, BorderSide.None);
		}
		
		/// <summary>
		/// Font change event handler.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void FrmBankReportsM_Shown(object pSender, System.EventArgs e)
		{
			// Font size change.
			if (FrmMain.pbFontChange)
			{
				// Runs on Shown, on every SizeChanged after load, and once from load when
				// maximised, but only if the application font size was changed. It then rescales
				// controls, matches the button heights to the file-type box, and moves the
				// splitter just below the start-date label.
				this.generalPurpose.ControlsSizeGet(this, this.formWidth, this.formHeight);

				// Button search.
				this.bDocu.Height = this.cbFileType.Height;

				// Button save.
				this.bSave.Height = this.cbFileType.Height;
							
				// Mask to start.
				this.cbFileType.Select(0, 0); 
				// Select(0, 0) collapses any text left highlighted in the editable combo boxes
				// after rescaling.
				this.cbType.Select(0, 0);

				// Group box and grid name.
				this.generalPurpose.SetSplitterLocationS((this.lStartDate.Top + this.lStartDate.Height), this.splitContainer);
			}
		}
		
		/// <summary>
		/// Handles window mode.
		/// </summary>
		/// <param name="pMessage"></param>
		protected override void WndProc(ref Message pMessage)
		{
			// Only system-menu commands are inspected; every message still reaches the base
			// WndProc afterwards.
			const int WM_SYSCOMMAND = 0x112;
			const int SC_RESTORE = 0xF120;
			const int SC_MAXIMIZE = 0xF030;

			if(pMessage.Msg == (int)WM_SYSCOMMAND)
			{
				// The low four bits of WParam are masked off before comparing. For example, 0xF032
				// & 0xFFF0 = 0xF030, which counts as maximise.
				if (((((int)pMessage.WParam & 0xFFF0) == (int)SC_RESTORE) | (((int)pMessage.WParam & 0xFFF0) == (int)SC_MAXIMIZE)))
				{
					// Restore clears the shared flag and maximise sets it. Other system commands,
					// such as minimise, leave it as it was.
					FrmMain.pbIsMaximized = false;

					if (((int)pMessage.WParam & 0xFFF0) == (int)SC_MAXIMIZE)
					{
						FrmMain.pbIsMaximized = true;
					}
				}

			}
			// Send to orignal wndproc method.
			base.WndProc (ref pMessage);
		}
				
		/// <summary>
		/// Handles SelectIndexChanged event of ComboBox.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void CbType_SelectedIndexChanged(object pSender, System.EventArgs e)
		{
			// isLoaded is set only at the end of FrmBankReportsM_Load, so selection changes before
			// then run no query. After that, each new selection reloads the grid.
			if (this.isLoaded)
			{
				// Initial source.
				this.pSubscribe();				
			}
		}

		/// <summary>
		/// Set state count total.
		/// </summary>
		/// <param name="pdvdbCal">
		/// Source.
		/// </param>
		private void pTotalStrip(DataView pdvdbCal)
		{
			// Shows the row count of the view bound as the grid's source, formatted with
			// FrmMain.pszNumberF. For bank reports this is the number of BankR1 summary rows, not
			// detail lines.
			FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " 
				+ pdvdbCal.Count.ToString(FrmMain.pszNumberF);
		}
				
		/// <summary>
		/// Initial datasource by entry date.
		/// </summary>
		/// <param name="pSegment">
		/// Segment.
		/// </param>
		private void pSetChangeDsource(int pSegment)
		{
			// Wait.
			Cursor.Current = Cursors.WaitCursor;

			// Period date.
			DateTime lpStartDate = this.dpStartDate.Value;

			// Round-tripping through ToShortDateString and DateTime.Parse drops the time of day.
			DateTime lpSe = DateTime.Parse(lpStartDate.ToShortDateString());
			DateTime lpEn = DateTime.Parse(this.dpEndDate.Value.ToShortDateString());
			// Moving the end one day on lets the exclusive < @EndDate test cover the whole last
			// day. A range of 1 to 31 March becomes 1 March 00:00 up to, but not including, 1
			// April 00:00.
			lpEn = lpEn.AddDays(1);

			// Start year date.
			this.reportCommand.Parameters["StartDate"].Value = lpSe;
			// Looked up by the names added in pPrepareQuery. The values stay on reportCommand for
			// every query in the switch below.
			this.reportCommand.Parameters["EndDate"].Value = lpEn;

			// Set to null to clear.
			this.gcMain.DataSource = null;
			// Detaching source and view first means that if cbType has no selection (index -1), or
			// no case matches, the grid is left empty rather than showing the previous report.
			this.gcMain.MainView = null;

			// Begin to load once connection.
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
			{
				// Opened once for the whole switch, including pLoadBank, which does no opening of
				// its own, and closed after the switch.
				FrmMain.ConnectionDb.Open();
			}
											
			// Begin select.
			switch (pSegment)
			{
					// EntryDate.
				case 0:
					
					// Clear dataset.
					try
					{
						// Clearing first matters because DataTable.Load adds to existing rows; a
						// second run would otherwise stack results. A failure to clear is ignored.
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}

					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						// Both branches of the piDatabase test build identical text, so a change
						// has to be made in both. These are DEA_TYPE '0' rows with PLM_SUEB,
						// requiring an active customer and an active MISC_TABLE entry, ordered by
						// period then name.
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY DEA_PERIOD, PLM_NAME";
					}
					else
					{
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY DEA_PERIOD, PLM_NAME";
					}

					// Prepare.
					try
					{
						// Incoming rows fill CustomerR, the table behind dvCustomerR, which the
						// grid shows.
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						// The DEA_TYPE '1' query takes PLM_COST and has no CUSTOMER.CST_ACTIVE or
						// MISC_TABLE.PLM_INAC test.
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY DEA_PERIOD, PLM_NAME";
					}
					else
					{
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY DEA_PERIOD, PLM_NAME";
					}
					
					// Prepare.
					try
					{
						// Outgoing rows go to TaxData, which is filled in the same pass but is not
						// set as the grid's DataSource.
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}

					// All four debtor cases end the same way: CustomerR through dvCustomerR, shown
					// with gvBankR as the main view.
					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;
										
					// Count total.
					this.pTotalStrip(this.dvCustomerR);

					break;
					// Customer/Vendor.
				case 1:
										
					// Clear dataset.
					try
					{
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        // Selects CUSTOMER.CST_NAME in place of the MISC_TABLE name, and orders by
                        // customer code, then period.
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					// Prepare.
					try
					{
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						// The outgoing query keeps the same customer ordering, so both tables list
						// customers in the same sequence.
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					
					// Prepare.
					try
					{
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}

					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;

					// Count total.
					this.pTotalStrip(this.dvCustomerR);
										
					break;
					// Functional Area.
				case 2:
					
					// Clear dataset.
					try
					{
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        // Adds a second, inner join to MISC_TABLE, aliased MISC_TABLE_1, on
                        // CUSTOMER.BCP_CODE, returning its name as Expr1. Customers with no
                        // matching BCP_CODE row drop out. Ordered by period, then Expr1.
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY DEA_PERIOD, Expr1";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY DEA_PERIOD, Expr1";
					}
					// Prepare.
					try
					{
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY DEA_PERIOD, Expr1";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY DEA_PERIOD, Expr1";
					}
					// Prepare.
					try
					{
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;

					// Count total.
					this.pTotalStrip(this.dvCustomerR);
										
					break;
					// Type.
				case 3:

					// Clear dataset.
					try
					{
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        // Same columns and joins as the previous case. Only the ordering differs:
                        // here the DEA_TYPE '0' query orders by customer code then period, while
                        // its DEA_TYPE '1' partner orders by period then Expr1.
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					// Prepare.
					try
					{
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY DEA_PERIOD, Expr1";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate ORDER BY DEA_PERIOD, Expr1";
					}
					// Prepare.
					try
					{
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}

					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;

					// Count total.
					this.pTotalStrip(this.dvCustomerR);
										
					break;
				// Cases 4 to 13 map to bank process types by subtracting four: index 4 gives '0'
				// and index 11 gives '7'. All of these filter on DAT_DATE with the BKR_INAC test.
				case 4:
					this.pLoadBank(0, true, false);
					break;
				case 5:
					this.pLoadBank(1, true, false);
					break;
				case 6:
					this.pLoadBank(2, true, false);
					break;
				case 7:
					this.pLoadBank(3, true, false);
					break;
				case 8:
					this.pLoadBank(4, true, false);
					break;
				case 9:
					this.pLoadBank(5, true, false);
					break;
				case 10:
					this.pLoadBank(6, true, false);
					break;
				case 11:
					this.pLoadBank(7, true, false);
					break;
				case 12:
					// Indexes 12 and 13 pass false for pCheckInac, so their bank rows are included
					// whatever BKR_INAC holds.
					this.pLoadBank(8, false, false);
					break;
				case 13:
					this.pLoadBank(9, false, false);
					break;
					// Expense Summary.
				case 14:
					// Clear dataset.
					try
					{
						// ExpensesHistory is cleared once, then receives three result sets in
						// turn, each tagged with a constant RefType: 1 for invoice totals per
						// customer, 2 for DEA_TYPE '0' debtor totals per customer, 3 for
						// individual credit notes.
						this.commonData.ExpensesHistory.Clear();
					}
					catch
					{
					}
					// Create command string.
					this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, 1 AS RefType, SUM(PLM_COST) AS PLM_COST FROM INVOICE "
						+ "INNER JOIN CUSTOMER ON INVOICE.CST_CODE = CUSTOMER.CST_CODE WHERE INV_ACTIVE = 0 AND INV_POST = 1" 
						+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate" 
						+ " GROUP BY CUSTOMER.CST_CODE, CUSTOMER.CST_NAME";
					// Prepare.
					try
					{
						// The first two queries write the active and posted flags as literal 0 and
						// 1; the credit-note query uses FrmMain.pszFalse.
						this.commonData.ExpensesHistory.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, 2 AS RefType, SUM(PLM_COST) AS PLM_COST FROM DEBTOR "
						+ "INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE WHERE DEA_ACTIVE = 0 AND DEA_POST = 1 AND DEA_TYPE = '0'" 
						+ " AND DAT_DATE >= @StartDate AND DAT_DATE < @EndDate" 
						+ " GROUP BY CUSTOMER.CST_CODE, CUSTOMER.CST_NAME";
					// Prepare.
					try
					{
						this.commonData.ExpensesHistory.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, 3 AS RefType, PLM_COST * -1 AS PLM_COST FROM CREDIT_NOTE "
						+ "INNER JOIN CUSTOMER ON CREDIT_NOTE.CST_CODE = CUSTOMER.CST_CODE WHERE DAT_DATE >= @StartDate AND DAT_DATE < @EndDate"
						+ " AND CTN_ACTIVE = " + FrmMain.pszFalse + " AND CTN_POST <> " + FrmMain.pszFalse;
					// Prepare.
					try
					{
						// Credit notes are not grouped, so each note is its own row, with PLM_COST
						// negated. A note of 150.00 arrives as -150.00, so summing a customer's
						// rows nets it against the other totals.
						this.commonData.ExpensesHistory.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Source.
					this.gcMain.DataSource = this.dvExpensesHistory;
					// The three-source table is shown through gvBankTaxMapSup, and the status
					// count covers the rows of all three queries together.
					this.gcMain.MainView = this.gvBankTaxMapSup;
					
					// Count total.
					this.pTotalStrip(this.dvExpensesHistory);
					
					break;
			}
			// Close connection.
			FrmMain.ConnectionDb.Close();
			
			// Cursor default.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Load bank summary and bank detail of one process type.
		/// </summary>
		/// <param name="pProcType">
		/// Process type.
		/// </param>
		/// <param name="pCheckInac">
		/// If true, also filter on the inactive flag.
		/// </param>
		/// <param name="pMakeDate">
		/// If true, filter on the make date; otherwise on the entry date.
		/// </param>
		private void pLoadBank(int pProcType, bool pCheckInac, bool pMakeDate)
		{
			// Picks the date column for the shared filter. With pMakeDate true the filter reads "
			// AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate".
			string lstrDate = pMakeDate ? "DAT_MK_DATE" : "DAT_DATE";
			string lstrPeriod = " AND " + lstrDate + " >= @StartDate AND " + lstrDate + " < @EndDate";
			// The process type becomes a quoted literal, so 3 is written as '3' and compared with
			// BKR_PROCTYPE as a string.
			string lstrType = "'" + pProcType.ToString() + "'";

			// Clear dataset.
			try
			{
				// Both bank tables are cleared before loading. This method relies on its caller to
				// have opened the connection and set the date parameters.
				this.commonData.BankDetailR1.Clear();
			}
			catch
			{
			}
			try
			{
				this.commonData.BankR1.Clear();
			}
			catch
			{
			}
			// Create command string.
			if (pCheckInac)
			{
				// Sums PLM_COST for each BKR_ID, CHR_CODE and BBH_NAME combination among active,
				// posted rows of this process type. This branch also requires BKR_INAC to equal
				// FrmMain.pszFalse.
				this.reportCommand.CommandText = "SELECT BKR_ID, CHR_CODE, BBH_NAME, SUM(PLM_COST) PLM_COST FROM BANK_R1 "
					+ "WHERE BKR_PROCTYPE = " + lstrType + " AND BKR_ACTIVE = " + FrmMain.pszFalse 
					+ " AND BKR_POST <> " + FrmMain.pszFalse
					+ " AND BKR_INAC = " + FrmMain.pszFalse
					+ lstrPeriod + " GROUP BY BKR_ID, CHR_CODE, BBH_NAME";
			}
			else
			{
				// Same summary without the BKR_INAC test, used for process types 8 and 9.
				this.reportCommand.CommandText = "SELECT BKR_ID, CHR_CODE, BBH_NAME, SUM(PLM_COST) PLM_COST FROM BANK_R1 "
					+ "WHERE BKR_PROCTYPE = " + lstrType + " AND BKR_ACTIVE = " + FrmMain.pszFalse 
					+ " AND BKR_POST <> " + FrmMain.pszFalse
					+ lstrPeriod + " GROUP BY BKR_ID, CHR_CODE, BBH_NAME";
			}
			// Prepare.
			try
			{
				// Summary rows fill BankR1, the table behind dvBankR1 and so the grid's root rows.
				this.commonData.BankR1.Load(this.reportCommand.ExecuteReader());
			}
			catch
			{
			}
			// Create command string.
			if (pCheckInac)
			{
				// Detail lines come back in BDR_SEQ order, under the same process type, flag and
				// date filters as the summary.
				this.reportCommand.CommandText = "SELECT BKR_ID, BDR_DESC, BDR_SEQ, BDR_AMOUNT_LOCAL, BDR_VAT_TYPE, BDR_VAT_RATE, "
					+ "BDR_REMARK, BDR_BASE, BDR_DISCOUNT, BDR_NETEXVAT, BDR_VAT_AMT_BAHT, BDR_NETINCVAT, "
					+ "BKR_ID, LCB_CODE_CURRENT "
					+ "FROM BANK_DETAIL_R1 "
					+ "WHERE BKR_ACTIVE = " + FrmMain.pszFalse 
					+ " AND BKR_PROCTYPE = " + lstrType + " AND BKR_INAC = " + FrmMain.pszFalse
					+ " AND BKR_POST <> " + FrmMain.pszFalse
					+ lstrPeriod + " ORDER BY BDR_SEQ";
			}
			else
			{
				this.reportCommand.CommandText = "SELECT BKR_ID, BDR_DESC, BDR_SEQ, BDR_AMOUNT_LOCAL, BDR_VAT_TYPE, BDR_VAT_RATE, "
					+ "BDR_REMARK, BDR_BASE, BDR_DISCOUNT, BDR_NETEXVAT, BDR_VAT_AMT_BAHT, BDR_NETINCVAT, "
					+ "BKR_ID, LCB_CODE_CURRENT "
					+ "FROM BANK_DETAIL_R1 "
					+ "WHERE BKR_ACTIVE = " + FrmMain.pszFalse 
					+ " AND BKR_PROCTYPE = " + lstrType + " AND BKR_POST <> " + FrmMain.pszFalse
					+ lstrPeriod + " ORDER BY BDR_SEQ";
			}
			// Prepare.
			try
			{
				// Detail lines fill BankDetailR1, which is loaded alongside the summary but is not
				// itself the grid's DataSource.
				this.commonData.BankDetailR1.Load(this.reportCommand.ExecuteReader());
			}
			catch
			{
			}
			// Source.
			this.gcMain.DataSource = this.dvBankR1;
			// gvBankDetailR1 becomes the main view, and the record count that follows counts
			// BankR1 rows.
			this.gcMain.MainView = this.gvBankDetailR1;
			
			// Count total.
			this.pTotalStrip(this.dvBankR1);
		}
		
		/// <summary>
		/// Initial datasource by make date.
		/// </summary>
		/// <param name="pSegment">
		/// Segment.
		/// </param>
		private void pSetChangeDsourceS(int pSegment)
		{
			// Wait.
			Cursor.Current = Cursors.WaitCursor;

			// Period date.
			DateTime lpStartDate = this.dpStartDate.Value;

			// Same date handling as the entry-date loader: the time of day is dropped, and the end
			// moves a day on for the exclusive < @EndDate bound.
			DateTime lpSe = DateTime.Parse(lpStartDate.ToShortDateString());
			DateTime lpEn = DateTime.Parse(this.dpEndDate.Value.ToShortDateString());
			lpEn = lpEn.AddDays(1);

			// Start year date.
			this.reportCommand.Parameters["StartDate"].Value = lpSe;
			this.reportCommand.Parameters["EndDate"].Value = lpEn;

			// Set to null to clear.
			this.gcMain.DataSource = null;
			// Clearing source and view first leaves an empty grid when cbType has no selection.
			this.gcMain.MainView = null;

			// Begin to load once connection.
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
			{
				// Opened once here and closed after the switch, covering the pLoadBank calls as
				// well.
				FrmMain.ConnectionDb.Open();
			}
											
			// Begin select.
			switch (pSegment)
			{
					// EntryDate.
				case 0:
					
					// Clear dataset.
					try
					{
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						// Mirrors the entry-date loader but filters on DAT_MK_DATE. Here too the
						// two branches of the piDatabase test build identical text.
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY DEA_PERIOD, PLM_NAME";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY DEA_PERIOD, PLM_NAME";
					}
					// Prepare.
					try
					{
						// Incoming rows fill CustomerR, which the grid shows through dvCustomerR.
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY DEA_PERIOD, PLM_NAME";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY DEA_PERIOD, PLM_NAME";
					}
					
					// Prepare.
					try
					{
						// Outgoing rows fill TaxData, as in the entry-date loader.
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}

					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;
										
					// Count total.
					this.pTotalStrip(this.dvCustomerR);

					break;
					// Customer/Vendor.
				case 1:
										
					// Clear dataset.
					try
					{
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					// Prepare.
					try
					{
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					
					// Prepare.
					try
					{
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}

					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;

					// Count total.
					this.pTotalStrip(this.dvCustomerR);
										
					break;
					// Functional Area.
				case 2:
					
					// Clear dataset.
					try
					{
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        // In this loader, both functional-area queries order by Expr1 then period,
                        // unlike the entry-date version, which leads with period.
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY Expr1, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY Expr1, DEA_PERIOD";
					}
					// Prepare.
					try
					{
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY Expr1, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY Expr1, DEA_PERIOD";
					}
					// Prepare.
					try
					{
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;
					
					// Count total.
					this.pTotalStrip(this.dvCustomerR);

					break;
					// Type.
				case 3:

					// Clear dataset.
					try
					{
						this.commonData.TaxData.Clear();
					}
					catch
					{
					}
					try
					{
						this.commonData.CustomerR.Clear();
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_SUEB "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '0' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse + " AND CUSTOMER.CST_ACTIVE <> " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate AND MISC_TABLE.PLM_INAC = " + FrmMain.pszFalse
							+ " ORDER BY CUSTOMER.CST_CODE, DEA_PERIOD";
					}
					// Prepare.
					try
					{
						this.commonData.CustomerR.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					if (FrmMain.piDatabase == 1)
					{
                        // Here the outgoing query orders by Expr1 then period, while the incoming
                        // query above orders by customer code then period.
                        this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY Expr1, DEA_PERIOD";
					}
					else
					{
						this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, MISC_TABLE.PLM_NAME, MISC_TABLE_1.PLM_NAME AS Expr1, DEA_PERIOD, PLM_COST "
							+ "FROM DEBTOR INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE INNER JOIN MISC_TABLE ON DEBTOR.PLM_CODE = MISC_TABLE.PLM_CODE INNER JOIN MISC_TABLE MISC_TABLE_1 ON CUSTOMER.BCP_CODE = MISC_TABLE_1.PLM_CODE "
							+ "WHERE DEA_ACTIVE = " + FrmMain.pszFalse + " AND DEA_TYPE = '1' AND DEA_POST <> " + FrmMain.pszFalse
							+ " AND CUSTOMER.CST_INAC = " + FrmMain.pszFalse
							+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate ORDER BY Expr1, DEA_PERIOD";
					}
					// Prepare.
					try
					{
						this.commonData.TaxData.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}

					this.gcMain.DataSource = this.dvCustomerR;
					this.gcMain.MainView = this.gvBankR;

					// Count total.
					this.pTotalStrip(this.dvCustomerR);
										
					break;
				// Bank cases pass true for pMakeDate, so pLoadBank filters on DAT_MK_DATE. The
				// index-to-process-type mapping is the same as in the entry-date loader.
				case 4:
					this.pLoadBank(0, true, true);
					break;
				case 5:
					this.pLoadBank(1, true, true);
					break;
				case 6:
					this.pLoadBank(2, true, true);
					break;
				case 7:
					this.pLoadBank(3, true, true);
					break;
				case 8:
					this.pLoadBank(4, true, true);
					break;
				case 9:
					this.pLoadBank(5, true, true);
					break;
				case 10:
					this.pLoadBank(6, true, true);
					break;
				case 11:
					this.pLoadBank(7, true, true);
					break;
				case 12:
					this.pLoadBank(8, false, true);
					break;
				case 13:
					this.pLoadBank(9, false, true);
					break;
					// Expense Summary.
				case 14:
					// Clear dataset.
					try
					{
						// The three-source summary runs here too, with every date test on
						// DAT_MK_DATE.
						this.commonData.ExpensesHistory.Clear();
					}
					catch
					{
					}
					// Create command string.
					this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, 1 AS RefType, SUM(PLM_COST) AS PLM_COST FROM INVOICE "
						+ "INNER JOIN CUSTOMER ON INVOICE.CST_CODE = CUSTOMER.CST_CODE WHERE INV_ACTIVE = 0 AND INV_POST = 1" 
						+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate" 
						+ " GROUP BY CUSTOMER.CST_CODE, CUSTOMER.CST_NAME";
					// Prepare.
					try
					{
						this.commonData.ExpensesHistory.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, 2 AS RefType, SUM(PLM_COST) AS PLM_COST FROM DEBTOR "
						+ "INNER JOIN CUSTOMER ON DEBTOR.CST_CODE = CUSTOMER.CST_CODE WHERE DEA_ACTIVE = 0 AND DEA_POST = 1 AND DEA_TYPE = '0'" 
						+ " AND DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate" 
						+ " GROUP BY CUSTOMER.CST_CODE, CUSTOMER.CST_NAME";
					// Prepare.
					try
					{
						this.commonData.ExpensesHistory.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Create command string.
					this.reportCommand.CommandText = "SELECT CUSTOMER.CST_CODE, CUSTOMER.CST_NAME, 3 AS RefType, PLM_COST * -1 AS PLM_COST FROM CREDIT_NOTE "
						+ "INNER JOIN CUSTOMER ON CREDIT_NOTE.CST_CODE = CUSTOMER.CST_CODE WHERE DAT_MK_DATE >= @StartDate AND DAT_MK_DATE < @EndDate"
						+ " AND CTN_ACTIVE = " + FrmMain.pszFalse + " AND CTN_POST <> " + FrmMain.pszFalse;
					// Prepare.
					try
					{
						// Credit notes again arrive ungrouped, with PLM_COST negated.
						this.commonData.ExpensesHistory.Load(this.reportCommand.ExecuteReader());
					}
					catch
					{
					}
					// Source.
					this.gcMain.DataSource = this.dvExpensesHistory;
					// Shown through gvBankTaxMapSup with the combined row count, as in the
					// entry-date loader.
					this.gcMain.MainView = this.gvBankTaxMapSup;
					
					// Count total.
					this.pTotalStrip(this.dvExpensesHistory);
					
					break;
			}

			// Close connection.
			FrmMain.ConnectionDb.Close();
			
			// Cursor default.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Handles Click event of save button.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void BSave_Click(object pSender, System.EventArgs e)
		{
			// Begin.
			switch (this.cbFileType.SelectedIndex)
			{
				// Each index must match the order of cbFileType's designer items. Load selects
				// index 0, so HTML is the default.
				case 0:
					this.pSave("Hypertext Markup Language Document", 
						"Hypertext Markup Language Document (*.html)|*.html", "html_1_1");
					break;
				case 1:
					this.pSave("Single Page Report", 
						"Single Page Report (*.mht)|*.mht", "mht_1_1");
					break;
				case 2:
					this.pSave("Acrobat documents", 
						"Acrobat documents (*.pdf)|*.pdf", "pdf_1_1");
					break;
				case 3:
					// Excel export writes the older .xls format.
					this.pSave("Microsoft Excel 2003 Document", 
						"Microsoft Excel 2003 Document(*.xls)|*.xls", "excel_1_1");
					break;
				case 4:
					this.pSave("Rich Text Format", 
						"Rich Text Format (*.rtf)|*.rtf", "rtf_1_1");
					break;
				case 5:
					this.pSave("Plain Text Format", 
						"Plain Text Format (*.txt)|*.txt", "text_1_1");
					break;
			}
		}
		
		/// <summary>
		/// Save to file.
		/// </summary>
		/// <param name="pTitle"></param>
		/// <param name="pFilter"></param>
		/// <param name="pType"></param>
		private void pSave(string pTitle, string pFilter, string pType)
		{
			// Resume screen.
			System.Windows.Forms.Application.DoEvents();

			// Pop up save to dialog.
			this.saveFileDialog.Title = pTitle;
			// Title and filter come from BSave_Click. If the user cancels, the file name stays
			// empty and nothing is exported.
			this.saveFileDialog.Filter = pFilter;

			// Initial value.
			string lstrTemp = "";
			// Show.
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Set file name.
				lstrTemp = this.saveFileDialog.FileName;
			}
			// File name not empty.
			if (!string.IsNullOrEmpty(lstrTemp))
			{
				// Wait.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// Save file.
				switch (pType)
				{
						// Excel.
					case "excel_1_1":
						// Save as file.
						this.gcMain.ExportToXls(lstrTemp);
						// Each export writes the grid's current content, so the file reflects
						// whichever report type was last loaded.
						break;
						// Html.
					case "html_1_1":
						// Save as file.
						this.gcMain.ExportToHtml(lstrTemp);
						break;
						// Mht.
					case "mht_1_1":
						// Save as file.
						this.gcMain.ExportToMht(lstrTemp);
						break;
						// Pdf.
					case "pdf_1_1":
						// Save as file.
						this.gcMain.ExportToPdf(lstrTemp);
						break;
						// RTF.
					case "rtf_1_1":
						// Save as file.
						this.gcMain.ExportToRtf(lstrTemp);
						break;
						// Text.
					case "text_1_1":
						// Save as file.
						this.gcMain.ExportToText(lstrTemp);
						break;
				}
				// Cursor default.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			}
		}

		/// <summary>
		/// Handles search event.
		/// </summary>
		/// <param name="pSender">
		/// Sender object.
		/// </param>
		private void Search_Click(object pSender, System.EventArgs e)
		{
			// Same action as changing cbType, but it runs on demand; with no type selected, the
			// loader just leaves the grid empty.
			this.pSubscribe();
		}

		/// <summary>
		/// Find data and report.
		/// </summary>
		private void pSubscribe()
		{
			// piDatabase 1 selects the make-date loader, which filters on DAT_MK_DATE; any other
			// value selects the entry-date loader, which filters on DAT_DATE. Both receive
			// cbType's index.
			if (FrmMain.piDatabase == 1)
			{
				this.pSetChangeDsourceS(this.cbType.SelectedIndex);
			}
			else
			{
				this.pSetChangeDsource(this.cbType.SelectedIndex);
			}
		}
	}				
}
