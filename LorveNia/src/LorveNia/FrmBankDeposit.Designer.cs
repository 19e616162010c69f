using System;
using Excel = SpreadsheetGear;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using JRO;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using System.Linq;
using System.Collections.Generic;

namespace LorveNia
{
    public partial class FrmBankDeposit : MDIForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankDeposit));
            this.gridViewBankDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBankDetailAccNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankDetailDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankDetailDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankDetailCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlSearch = new DevExpress.XtraGrid.GridControl();
            this.dvBankR = new System.Data.DataView();
            this.dsBank1 = new LorveNia.dsBank();
            this.gridViewBank = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBankName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankAccountNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewBankR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVouNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRef1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExchangeRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForeignAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewAccountType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTypeDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewDNRev = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRevDNNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevNetAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditDNStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRevApprovedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlDetail = new DevExpress.XtraGrid.GridControl();
            this.gridViewDNTax = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTaxAccNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxBranch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxCostCenter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxDebitTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxCreditTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxRef1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxCurAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxCurrencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewDNTotal = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTotalDNNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalNetAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalApprovedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDetailCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailBranch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailCostCenter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailDebitTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailDr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailCr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailCreditTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailRef1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailCurAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetailCurrencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.dsAccount1 = new LorveNia.dsAccount();
            this.dvBankDetail = new System.Data.DataView();
            this.dvBank = new System.Data.DataView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageEntry = new System.Windows.Forms.TabPage();
            this.panelEntry = new AccPanel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUpdateDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.labelInTransit = new System.Windows.Forms.Label();
            this.comboInTransit = new System.Windows.Forms.ComboBox();
            this.comboDebtorType = new System.Windows.Forms.ComboBox();
            this.labelDebtorType = new System.Windows.Forms.Label();
            this.panelHidden = new AccPanel();
            this.textSaleAccount = new System.Windows.Forms.TextBox();
            this.textInformation = new System.Windows.Forms.TextBox();
            this.labelSaleAccount = new System.Windows.Forms.Label();
            this.labelInformation = new System.Windows.Forms.Label();
            this.pictureAttachment = new System.Windows.Forms.PictureBox();
            this.lookUpCurrency = new LorveNia.AccLookUpEdit();
            this.dvAccInformation = new System.Data.DataView();
            this.lookUpCountry = new LorveNia.AccLookUpEdit();
            this.lookUpAccount = new LorveNia.AccLookUpEdit();
            this.textShip = new System.Windows.Forms.TextBox();
            this.buttonEditDocNo = new LorveNia.ButtonEdit();
            this.textRef4 = new System.Windows.Forms.TextBox();
            this.labelCurrency = new System.Windows.Forms.Label();
            this.dateReference = new System.Windows.Forms.DateTimePicker();
            this.buttonReference = new System.Windows.Forms.Button();
            this.textReferenceNo = new System.Windows.Forms.TextBox();
            this.labelReferenceNo = new System.Windows.Forms.Label();
            this.comboBankCode = new System.Windows.Forms.ComboBox();
            this.gridControlEntry = new DevExpress.XtraGrid.GridControl();
            this.gridViewEntry = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEntryAccNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colEntryValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colEntryCurrencyAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.labelStatus = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.textAmtCur = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonAttachment = new System.Windows.Forms.Button();
            this.labelAddress2 = new System.Windows.Forms.Label();
            this.textTotal = new System.Windows.Forms.TextBox();
            this.checkRevised = new System.Windows.Forms.CheckBox();
            this.comboRef = new System.Windows.Forms.ComboBox();
            this.labelDueDate = new System.Windows.Forms.Label();
            this.comboPaymentMethod = new System.Windows.Forms.ComboBox();
            this.textAmount = new System.Windows.Forms.TextBox();
            this.labelContact = new System.Windows.Forms.Label();
            this.labelCreatedBy = new System.Windows.Forms.Label();
            this.labelReference = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.textBaseAmt = new System.Windows.Forms.TextBox();
            this.buttonDescription = new System.Windows.Forms.Button();
            this.dateCreated = new System.Windows.Forms.DateTimePicker();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.labelDocNo = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.dateDocument = new System.Windows.Forms.DateTimePicker();
            this.labelVat = new System.Windows.Forms.Label();
            this.labelAddress1 = new System.Windows.Forms.Label();
            this.labelPaymentMethod = new System.Windows.Forms.Label();
            this.textNetAmount = new System.Windows.Forms.TextBox();
            this.labelNetAmount = new System.Windows.Forms.Label();
            this.comboVat = new System.Windows.Forms.ComboBox();
            this.comboBank = new System.Windows.Forms.ComboBox();
            this.checkReceived = new System.Windows.Forms.CheckBox();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.lookUpPayee = new LorveNia.AccLookUpEdit();
            this.dvCustomer = new System.Data.DataView();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.checkSearch = new System.Windows.Forms.CheckBox();
            this.dateSearchEnd = new System.Windows.Forms.DateTimePicker();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelSearchStart = new System.Windows.Forms.Label();
            this.labelSearchEnd = new System.Windows.Forms.Label();
            this.dateSearchStart = new System.Windows.Forms.DateTimePicker();
            this.tabPageDetail = new System.Windows.Forms.TabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.dateDetailEnd = new System.Windows.Forms.DateTimePicker();
            this.labelDetailStart = new System.Windows.Forms.Label();
            this.buttonDetailSearch = new System.Windows.Forms.Button();
            this.labelDetailEnd = new System.Windows.Forms.Label();
            this.dateDetailStart = new System.Windows.Forms.DateTimePicker();
            this.dvPurchase = new System.Data.DataView();
            this.dsInventory1 = new LorveNia.dsInventory();
            this.dvSalesR = new System.Data.DataView();
            this.dvPurchaseR = new System.Data.DataView();
            this.dvTaxTable = new System.Data.DataView();
            this.dataGridTextBoxColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.dvReportTemplate = new System.Data.DataView();
            this.dvMiscTable = new System.Data.DataView();
            this.dvGLTran = new System.Data.DataView();
            this.dvSOReport = new System.Data.DataView();
            this.dvBankList = new System.Data.DataView();
            this.dvBankDetailR11 = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBankDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBank1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBankR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAccountType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDNRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDNStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDNTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDNTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBank)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageEntry.SuspendLayout();
            this.panelEntry.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panelHidden.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAttachment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAccInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpPayee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).BeginInit();
            this.tabPageSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankDetailR11)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewBankDetail
            // 
            this.gridViewBankDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBankDetailAccNo,
            this.colBankDetailDescription,
            this.colBankDetailDebit,
            this.colBankDetailCredit});
            this.gridViewBankDetail.GridControl = this.gridControlSearch;
            this.gridViewBankDetail.Name = "gridViewBankDetail";
            this.gridViewBankDetail.OptionsBehavior.Editable = false;
            this.gridViewBankDetail.OptionsDetail.ShowDetailTabs = false;
            this.gridViewBankDetail.OptionsView.ShowGroupPanel = false;
            // 
            // colBankDetailAccNo
            // 
            this.colBankDetailAccNo.Caption = "รหัส";
            this.colBankDetailAccNo.FieldName = "AccNo";
            this.colBankDetailAccNo.Name = "colBankDetailAccNo";
            this.colBankDetailAccNo.Visible = true;
            this.colBankDetailAccNo.VisibleIndex = 0;
            // 
            // colBankDetailDescription
            // 
            this.colBankDetailDescription.Caption = "รายการ";
            this.colBankDetailDescription.FieldName = "Description";
            this.colBankDetailDescription.Name = "colBankDetailDescription";
            this.colBankDetailDescription.Visible = true;
            this.colBankDetailDescription.VisibleIndex = 1;
            this.colBankDetailDescription.Width = 175;
            // 
            // colBankDetailDebit
            // 
            this.colBankDetailDebit.Caption = "ยอด Dr.";
            this.colBankDetailDebit.DisplayFormat.FormatString = "n2";
            this.colBankDetailDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBankDetailDebit.FieldName = "TrAmt";
            this.colBankDetailDebit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colBankDetailDebit.Name = "colBankDetailDebit";
            this.colBankDetailDebit.Visible = true;
            this.colBankDetailDebit.VisibleIndex = 2;
            // 
            // colBankDetailCredit
            // 
            this.colBankDetailCredit.Caption = "ยอด Cr.";
            this.colBankDetailCredit.DisplayFormat.FormatString = "n2";
            this.colBankDetailCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBankDetailCredit.FieldName = "DepAccum";
            this.colBankDetailCredit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colBankDetailCredit.Name = "colBankDetailCredit";
            this.colBankDetailCredit.Visible = true;
            this.colBankDetailCredit.VisibleIndex = 3;
            // 
            // gridControlSearch
            // 
            this.gridControlSearch.DataSource = this.dvBankR;
            this.gridControlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridViewBankDetail;
            gridLevelNode2.LevelTemplate = this.gridViewAccountType;
            gridLevelNode2.RelationName = "AccountType";
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            gridLevelNode1.RelationName = "BankR_BankDetail";
            gridLevelNode3.LevelTemplate = this.gridViewBank;
            gridLevelNode3.RelationName = "BankR_Bank";
            this.gridControlSearch.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode3});
            this.gridControlSearch.Location = new System.Drawing.Point(0, 0);
            this.gridControlSearch.MainView = this.gridViewBankR;
            this.gridControlSearch.Name = "gridControlSearch";
            this.gridControlSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditStatus});
            this.gridControlSearch.Size = new System.Drawing.Size(752, 387);
            this.gridControlSearch.TabIndex = 11;
            this.gridControlSearch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBank,
            this.gridViewBankR,
            this.gridViewAccountType,
            this.gridViewBankDetail});
            // 
            // dvBankR
            // 
            this.dvBankR.Table = this.dsBank1.BankR;
            // 
            // dsBank1
            // 
            this.dsBank1.DataSetName = "dsBank";
            this.dsBank1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsBank1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewBank
            // 
            this.gridViewBank.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBankName,
            this.colBankAccountNo,
            this.colBankDebit,
            this.colBankCredit});
            this.gridViewBank.GridControl = this.gridControlSearch;
            this.gridViewBank.Name = "gridViewBank";
            this.gridViewBank.OptionsBehavior.Editable = false;
            this.gridViewBank.OptionsView.ShowGroupPanel = false;
            // 
            // colBankName
            // 
            this.colBankName.Caption = "ธนาคาร";
            this.colBankName.FieldName = "BankName";
            this.colBankName.Name = "colBankName";
            this.colBankName.Visible = true;
            this.colBankName.VisibleIndex = 0;
            // 
            // colBankAccountNo
            // 
            this.colBankAccountNo.Caption = "รหัสบัญชี";
            this.colBankAccountNo.FieldName = "AccountNo";
            this.colBankAccountNo.Name = "colBankAccountNo";
            this.colBankAccountNo.Visible = true;
            this.colBankAccountNo.VisibleIndex = 1;
            this.colBankAccountNo.Width = 175;
            // 
            // colBankDebit
            // 
            this.colBankDebit.Caption = "ยอด Dr.";
            this.colBankDebit.DisplayFormat.FormatString = "n2";
            this.colBankDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBankDebit.FieldName = "TrAmt";
            this.colBankDebit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colBankDebit.Name = "colBankDebit";
            this.colBankDebit.Visible = true;
            this.colBankDebit.VisibleIndex = 2;
            // 
            // colBankCredit
            // 
            this.colBankCredit.Caption = "ยอด Cr.";
            this.colBankCredit.DisplayFormat.FormatString = "n2";
            this.colBankCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBankCredit.FieldName = "DepAccum";
            this.colBankCredit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colBankCredit.Name = "colBankCredit";
            this.colBankCredit.Visible = true;
            this.colBankCredit.VisibleIndex = 3;
            // 
            // gridViewBankR
            // 
            this.gridViewBankR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVouNo,
            this.colDate,
            this.colAccNo,
            this.colStatus,
            this.colDebit,
            this.colCredit,
            this.colRef1,
            this.colCurrencyAmount,
            this.colExchangeRate,
            this.colForeignAmount,
            this.colRef2,
            this.colCurrencyDebit,
            this.colCurrencyCredit});
            this.gridViewBankR.GridControl = this.gridControlSearch;
            this.gridViewBankR.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TrAmt", this.colDebit, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BaseAmt", this.colCredit, "{0:n2}")});
            this.gridViewBankR.Name = "gridViewBankR";
            this.gridViewBankR.OptionsBehavior.Editable = false;
            this.gridViewBankR.OptionsView.ShowFooter = true;
            this.gridViewBankR.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // colVouNo
            // 
            this.colVouNo.Caption = "เลขที่";
            this.colVouNo.FieldName = "VouNo";
            this.colVouNo.Name = "colVouNo";
            this.colVouNo.Visible = true;
            this.colVouNo.VisibleIndex = 0;
            this.colVouNo.Width = 98;
            // 
            // colDate
            // 
            this.colDate.Caption = "วันที่";
            this.colDate.DisplayFormat.FormatString = "d";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "Date_";
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 55;
            // 
            // colAccNo
            // 
            this.colAccNo.Caption = "บัญชี";
            this.colAccNo.FieldName = "AccNo";
            this.colAccNo.Name = "colAccNo";
            this.colAccNo.Visible = true;
            this.colAccNo.VisibleIndex = 2;
            this.colAccNo.Width = 55;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "สถานะ";
            this.colStatus.ColumnEdit = this.repositoryItemLookUpEditStatus;
            this.colStatus.FieldName = "CreditTerm";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 3;
            this.colStatus.Width = 67;
            // 
            // repositoryItemLookUpEditStatus
            // 
            this.repositoryItemLookUpEditStatus.AutoHeight = false;
            this.repositoryItemLookUpEditStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditStatus.DisplayMember = "Description";
            this.repositoryItemLookUpEditStatus.Name = "repositoryItemLookUpEditStatus";
            this.repositoryItemLookUpEditStatus.NullText = "";
            this.repositoryItemLookUpEditStatus.ValueMember = "Code";
            // 
            // colDebit
            // 
            this.colDebit.Caption = "ยอด Dr.";
            this.colDebit.DisplayFormat.FormatString = "n2";
            this.colDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebit.FieldName = "TrAmt";
            this.colDebit.GroupFormat.FormatString = "n2";
            this.colDebit.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDebit.Name = "colDebit";
            this.colDebit.SummaryItem.DisplayFormat = "{0:n2}";
            this.colDebit.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDebit.Visible = true;
            this.colDebit.VisibleIndex = 4;
            this.colDebit.Width = 53;
            // 
            // colCredit
            // 
            this.colCredit.Caption = "ยอด Cr.";
            this.colCredit.DisplayFormat.FormatString = "n2";
            this.colCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCredit.FieldName = "BaseAmt";
            this.colCredit.GroupFormat.FormatString = "n2";
            this.colCredit.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCredit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCredit.Name = "colCredit";
            this.colCredit.SummaryItem.DisplayFormat = "{0:n2}";
            this.colCredit.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCredit.Visible = true;
            this.colCredit.VisibleIndex = 5;
            this.colCredit.Width = 53;
            // 
            // colRef1
            // 
            this.colRef1.Caption = "Ref_1";
            this.colRef1.FieldName = "Ref_1";
            this.colRef1.Name = "colRef1";
            this.colRef1.Visible = true;
            this.colRef1.VisibleIndex = 6;
            this.colRef1.Width = 53;
            // 
            // colCurrencyAmount
            // 
            this.colCurrencyAmount.Caption = "ยอดสกุลเงิน";
            this.colCurrencyAmount.DisplayFormat.FormatString = "d";
            this.colCurrencyAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCurrencyAmount.FieldName = "ModifiedDate";
            this.colCurrencyAmount.Name = "colCurrencyAmount";
            this.colCurrencyAmount.Visible = true;
            this.colCurrencyAmount.VisibleIndex = 7;
            this.colCurrencyAmount.Width = 67;
            // 
            // colExchangeRate
            // 
            this.colExchangeRate.Caption = "อัตราแลกเปลี่ยน";
            this.colExchangeRate.FieldName = "Ref_1";
            this.colExchangeRate.Name = "colExchangeRate";
            this.colExchangeRate.Visible = true;
            this.colExchangeRate.VisibleIndex = 8;
            this.colExchangeRate.Width = 60;
            // 
            // colForeignAmount
            // 
            this.colForeignAmount.Caption = "FCAmt";
            this.colForeignAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colForeignAmount.FieldName = "CurAmt";
            this.colForeignAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colForeignAmount.Name = "colForeignAmount";
            this.colForeignAmount.Visible = true;
            this.colForeignAmount.VisibleIndex = 9;
            this.colForeignAmount.Width = 76;
            // 
            // colRef2
            // 
            this.colRef2.Caption = "อ้างถึง";
            this.colRef2.FieldName = "Ref_2";
            this.colRef2.Name = "colRef2";
            this.colRef2.Visible = true;
            this.colRef2.VisibleIndex = 10;
            this.colRef2.Width = 94;
            // 
            // colCurrencyDebit
            // 
            this.colCurrencyDebit.Caption = "Dr.สกุลเงิน";
            this.colCurrencyDebit.DisplayFormat.FormatString = "n2";
            this.colCurrencyDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrencyDebit.FieldName = "AccNo";
            this.colCurrencyDebit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCurrencyDebit.Name = "colCurrencyDebit";
            this.colCurrencyDebit.Visible = true;
            this.colCurrencyDebit.VisibleIndex = 11;
            // 
            // colCurrencyCredit
            // 
            this.colCurrencyCredit.Caption = "Cr.สกุลเงิน";
            this.colCurrencyCredit.DisplayFormat.FormatString = "d";
            this.colCurrencyCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCurrencyCredit.FieldName = "CreateDate";
            this.colCurrencyCredit.Name = "colCurrencyCredit";
            this.colCurrencyCredit.Visible = true;
            this.colCurrencyCredit.VisibleIndex = 12;
            // 
            // gridViewAccountType
            // 
            this.gridViewAccountType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTypeDescription,
            this.colTypeTotal});
            this.gridViewAccountType.GridControl = this.gridControlSearch;
            this.gridViewAccountType.Name = "gridViewAccountType";
            this.gridViewAccountType.OptionsBehavior.Editable = false;
            this.gridViewAccountType.OptionsView.ColumnAutoWidth = false;
            this.gridViewAccountType.OptionsView.ShowGroupPanel = false;
            // 
            // colTypeDescription
            // 
            this.colTypeDescription.Caption = "ประเภท";
            this.colTypeDescription.FieldName = "Description";
            this.colTypeDescription.Name = "colTypeDescription";
            this.colTypeDescription.Visible = true;
            this.colTypeDescription.VisibleIndex = 0;
            this.colTypeDescription.Width = 125;
            // 
            // colTypeTotal
            // 
            this.colTypeTotal.Caption = "ยอดรวม";
            this.colTypeTotal.DisplayFormat.FormatString = "n2";
            this.colTypeTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTypeTotal.FieldName = "DepBal";
            this.colTypeTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTypeTotal.Name = "colTypeTotal";
            this.colTypeTotal.Visible = true;
            this.colTypeTotal.VisibleIndex = 1;
            this.colTypeTotal.Width = 125;
            // 
            // gridViewDNRev
            // 
            this.gridViewDNRev.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRevDNNo,
            this.colRevDescription,
            this.colRevTax,
            this.colRevNetAmt,
            this.colRevTotal,
            this.colRevStatus,
            this.colRevApprovedBy});
            this.gridViewDNRev.GridControl = this.gridControlDetail;
            this.gridViewDNRev.Name = "gridViewDNRev";
            this.gridViewDNRev.OptionsBehavior.Editable = false;
            this.gridViewDNRev.OptionsView.ShowGroupPanel = false;
            // 
            // colRevDNNo
            // 
            this.colRevDNNo.Caption = "เลขที่";
            this.colRevDNNo.FieldName = "DNNo";
            this.colRevDNNo.Name = "colRevDNNo";
            this.colRevDNNo.Visible = true;
            this.colRevDNNo.VisibleIndex = 0;
            this.colRevDNNo.Width = 90;
            // 
            // colRevDescription
            // 
            this.colRevDescription.Caption = "รายละเอียด";
            this.colRevDescription.FieldName = "Description";
            this.colRevDescription.Name = "colRevDescription";
            this.colRevDescription.Visible = true;
            this.colRevDescription.VisibleIndex = 1;
            this.colRevDescription.Width = 175;
            // 
            // colRevTax
            // 
            this.colRevTax.Caption = "ภาษี";
            this.colRevTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRevTax.FieldName = "TaxAmt";
            this.colRevTax.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRevTax.Name = "colRevTax";
            this.colRevTax.Visible = true;
            this.colRevTax.VisibleIndex = 2;
            // 
            // colRevNetAmt
            // 
            this.colRevNetAmt.Caption = "ยอดสุทธิ";
            this.colRevNetAmt.DisplayFormat.FormatString = "n2";
            this.colRevNetAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRevNetAmt.FieldName = "NetAmt";
            this.colRevNetAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRevNetAmt.Name = "colRevNetAmt";
            this.colRevNetAmt.Visible = true;
            this.colRevNetAmt.VisibleIndex = 3;
            // 
            // colRevTotal
            // 
            this.colRevTotal.Caption = "ทั้งสิ้น";
            this.colRevTotal.DisplayFormat.FormatString = "n2";
            this.colRevTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRevTotal.FieldName = "TrAmt";
            this.colRevTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRevTotal.Name = "colRevTotal";
            this.colRevTotal.Visible = true;
            this.colRevTotal.VisibleIndex = 4;
            // 
            // colRevStatus
            // 
            this.colRevStatus.Caption = "เป็น";
            this.colRevStatus.ColumnEdit = this.repositoryItemLookUpEditDNStatus;
            this.colRevStatus.FieldName = "Status";
            this.colRevStatus.Name = "colRevStatus";
            this.colRevStatus.OptionsColumn.AllowEdit = false;
            this.colRevStatus.Visible = true;
            this.colRevStatus.VisibleIndex = 5;
            // 
            // repositoryItemLookUpEditDNStatus
            // 
            this.repositoryItemLookUpEditDNStatus.AutoHeight = false;
            this.repositoryItemLookUpEditDNStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditDNStatus.DisplayMember = "Description";
            this.repositoryItemLookUpEditDNStatus.Name = "repositoryItemLookUpEditDNStatus";
            this.repositoryItemLookUpEditDNStatus.NullText = "";
            this.repositoryItemLookUpEditDNStatus.ValueMember = "Code";
            // 
            // colRevApprovedBy
            // 
            this.colRevApprovedBy.Caption = "ผู้มีอำนาจ";
            this.colRevApprovedBy.FieldName = "Approved_By";
            this.colRevApprovedBy.Name = "colRevApprovedBy";
            // 
            // gridControlDetail
            // 
            this.gridControlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode4.LevelTemplate = this.gridViewDNRev;
            gridLevelNode4.RelationName = "DNR_Rev";
            gridLevelNode5.LevelTemplate = this.gridViewDNTax;
            gridLevelNode5.RelationName = "DNR_Tax";
            gridLevelNode6.LevelTemplate = this.gridViewDNTotal;
            gridLevelNode6.RelationName = "DNR_Total";
            this.gridControlDetail.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4,
            gridLevelNode5,
            gridLevelNode6});
            this.gridControlDetail.Location = new System.Drawing.Point(0, 0);
            this.gridControlDetail.MainView = this.gridViewDetail;
            this.gridControlDetail.Name = "gridControlDetail";
            this.gridControlDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditDNStatus});
            this.gridControlDetail.Size = new System.Drawing.Size(752, 384);
            this.gridControlDetail.TabIndex = 91;
            this.gridControlDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDNTax,
            this.gridViewDNTotal,
            this.gridViewDetail,
            this.gridViewDNRev});
            // 
            // gridViewDNTax
            // 
            this.gridViewDNTax.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTaxAccNo,
            this.colTaxBranch,
            this.colTaxCostCenter,
            this.colTaxDebitTotal,
            this.colTaxDebit,
            this.colTaxCredit,
            this.colTaxQty1,
            this.colTaxQty2,
            this.colTaxCreditTotal,
            this.colTaxRef1,
            this.colTaxCurAmt,
            this.colTaxCurrencyCode});
            this.gridViewDNTax.GridControl = this.gridControlDetail;
            this.gridViewDNTax.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DrAmt", this.colTaxDebitTotal, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CrAmt", this.colTaxCreditTotal, "{0:n2}")});
            this.gridViewDNTax.Name = "gridViewDNTax";
            this.gridViewDNTax.OptionsBehavior.Editable = false;
            this.gridViewDNTax.OptionsDetail.ShowDetailTabs = false;
            this.gridViewDNTax.OptionsView.ShowFooter = true;
            this.gridViewDNTax.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // colTaxAccNo
            // 
            this.colTaxAccNo.Caption = "บัญชี";
            this.colTaxAccNo.FieldName = "AccNo";
            this.colTaxAccNo.Name = "colTaxAccNo";
            this.colTaxAccNo.Visible = true;
            this.colTaxAccNo.VisibleIndex = 0;
            this.colTaxAccNo.Width = 54;
            // 
            // colTaxBranch
            // 
            this.colTaxBranch.Caption = "สาขา";
            this.colTaxBranch.DisplayFormat.FormatString = "d";
            this.colTaxBranch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTaxBranch.FieldName = "BaseAmt";
            this.colTaxBranch.Name = "colTaxBranch";
            this.colTaxBranch.Visible = true;
            this.colTaxBranch.VisibleIndex = 1;
            this.colTaxBranch.Width = 54;
            // 
            // colTaxCostCenter
            // 
            this.colTaxCostCenter.Caption = "ศูนย์ต้นทุน";
            this.colTaxCostCenter.DisplayFormat.FormatString = "d";
            this.colTaxCostCenter.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTaxCostCenter.FieldName = "Vendor";
            this.colTaxCostCenter.Name = "colTaxCostCenter";
            this.colTaxCostCenter.Visible = true;
            this.colTaxCostCenter.VisibleIndex = 2;
            this.colTaxCostCenter.Width = 54;
            // 
            // colTaxDebitTotal
            // 
            this.colTaxDebitTotal.Caption = "รวมเดบิต";
            this.colTaxDebitTotal.DisplayFormat.FormatString = "n2";
            this.colTaxDebitTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxDebitTotal.FieldName = "DrAmt";
            this.colTaxDebitTotal.GroupFormat.FormatString = "n2";
            this.colTaxDebitTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxDebitTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxDebitTotal.Name = "colTaxDebitTotal";
            this.colTaxDebitTotal.SummaryItem.DisplayFormat = "{0:n2}";
            this.colTaxDebitTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTaxDebitTotal.Visible = true;
            this.colTaxDebitTotal.VisibleIndex = 3;
            this.colTaxDebitTotal.Width = 54;
            // 
            // colTaxDebit
            // 
            this.colTaxDebit.Caption = "เดบิต";
            this.colTaxDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxDebit.FieldName = "FCAmt";
            this.colTaxDebit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxDebit.Name = "colTaxDebit";
            this.colTaxDebit.Visible = true;
            this.colTaxDebit.VisibleIndex = 4;
            this.colTaxDebit.Width = 54;
            // 
            // colTaxCredit
            // 
            this.colTaxCredit.Caption = "เครดิต";
            this.colTaxCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxCredit.FieldName = "Rate";
            this.colTaxCredit.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxCredit.Name = "colTaxCredit";
            this.colTaxCredit.Visible = true;
            this.colTaxCredit.VisibleIndex = 5;
            this.colTaxCredit.Width = 54;
            // 
            // colTaxQty1
            // 
            this.colTaxQty1.Caption = "จำนวน";
            this.colTaxQty1.DisplayFormat.FormatString = "n2";
            this.colTaxQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxQty1.FieldName = "Qty1";
            this.colTaxQty1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxQty1.Name = "colTaxQty1";
            this.colTaxQty1.Visible = true;
            this.colTaxQty1.VisibleIndex = 6;
            this.colTaxQty1.Width = 54;
            // 
            // colTaxQty2
            // 
            this.colTaxQty2.Caption = "หน่วย";
            this.colTaxQty2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxQty2.FieldName = "Qty2";
            this.colTaxQty2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxQty2.Name = "colTaxQty2";
            this.colTaxQty2.Visible = true;
            this.colTaxQty2.VisibleIndex = 7;
            this.colTaxQty2.Width = 54;
            // 
            // colTaxCreditTotal
            // 
            this.colTaxCreditTotal.Caption = "รวมเครดิต";
            this.colTaxCreditTotal.DisplayFormat.FormatString = "n2";
            this.colTaxCreditTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxCreditTotal.FieldName = "CrAmt";
            this.colTaxCreditTotal.GroupFormat.FormatString = "n2";
            this.colTaxCreditTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxCreditTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxCreditTotal.Name = "colTaxCreditTotal";
            this.colTaxCreditTotal.SummaryItem.DisplayFormat = "{0:n2}";
            this.colTaxCreditTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTaxCreditTotal.Visible = true;
            this.colTaxCreditTotal.VisibleIndex = 8;
            this.colTaxCreditTotal.Width = 54;
            // 
            // colTaxRef1
            // 
            this.colTaxRef1.Caption = "รายการ";
            this.colTaxRef1.FieldName = "Ref_1";
            this.colTaxRef1.Name = "colTaxRef1";
            this.colTaxRef1.Visible = true;
            this.colTaxRef1.VisibleIndex = 9;
            this.colTaxRef1.Width = 67;
            // 
            // colTaxCurAmt
            // 
            this.colTaxCurAmt.Caption = "จำนวน";
            this.colTaxCurAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxCurAmt.FieldName = "CurAmt";
            this.colTaxCurAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxCurAmt.Name = "colTaxCurAmt";
            this.colTaxCurAmt.Visible = true;
            this.colTaxCurAmt.VisibleIndex = 10;
            // 
            // colTaxCurrencyCode
            // 
            this.colTaxCurrencyCode.Caption = "รหัสสกุลเงิน";
            this.colTaxCurrencyCode.FieldName = "Ref_2";
            this.colTaxCurrencyCode.Name = "colTaxCurrencyCode";
            this.colTaxCurrencyCode.Visible = true;
            this.colTaxCurrencyCode.VisibleIndex = 11;
            this.colTaxCurrencyCode.Width = 103;
            // 
            // gridViewDNTotal
            // 
            this.gridViewDNTotal.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTotalDNNo,
            this.colTotalDescription,
            this.colTotalTax,
            this.colTotalNetAmt,
            this.colTotalAmount,
            this.colTotalStatus,
            this.colTotalApprovedBy});
            this.gridViewDNTotal.GridControl = this.gridControlDetail;
            this.gridViewDNTotal.Name = "gridViewDNTotal";
            this.gridViewDNTotal.OptionsBehavior.Editable = false;
            this.gridViewDNTotal.OptionsView.ShowGroupPanel = false;
            // 
            // colTotalDNNo
            // 
            this.colTotalDNNo.Caption = "เลขที่";
            this.colTotalDNNo.FieldName = "DNNo";
            this.colTotalDNNo.Name = "colTotalDNNo";
            this.colTotalDNNo.Visible = true;
            this.colTotalDNNo.VisibleIndex = 0;
            // 
            // colTotalDescription
            // 
            this.colTotalDescription.Caption = "รายละเอียด";
            this.colTotalDescription.FieldName = "Description";
            this.colTotalDescription.Name = "colTotalDescription";
            this.colTotalDescription.Visible = true;
            this.colTotalDescription.VisibleIndex = 1;
            this.colTotalDescription.Width = 175;
            // 
            // colTotalTax
            // 
            this.colTotalTax.Caption = "ภาษี";
            this.colTotalTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalTax.FieldName = "TaxAmt";
            this.colTotalTax.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTotalTax.Name = "colTotalTax";
            this.colTotalTax.Visible = true;
            this.colTotalTax.VisibleIndex = 2;
            // 
            // colTotalNetAmt
            // 
            this.colTotalNetAmt.Caption = "ยอดสุทธิ";
            this.colTotalNetAmt.DisplayFormat.FormatString = "n2";
            this.colTotalNetAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalNetAmt.FieldName = "NetAmt";
            this.colTotalNetAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTotalNetAmt.Name = "colTotalNetAmt";
            this.colTotalNetAmt.Visible = true;
            this.colTotalNetAmt.VisibleIndex = 3;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.Caption = "ทั้งสิ้น";
            this.colTotalAmount.DisplayFormat.FormatString = "n2";
            this.colTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalAmount.FieldName = "TrAmt";
            this.colTotalAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.Visible = true;
            this.colTotalAmount.VisibleIndex = 4;
            // 
            // colTotalStatus
            // 
            this.colTotalStatus.Caption = "เป็น";
            this.colTotalStatus.ColumnEdit = this.repositoryItemLookUpEditDNStatus;
            this.colTotalStatus.FieldName = "Status";
            this.colTotalStatus.Name = "colTotalStatus";
            this.colTotalStatus.Visible = true;
            this.colTotalStatus.VisibleIndex = 5;
            // 
            // colTotalApprovedBy
            // 
            this.colTotalApprovedBy.Caption = "ผู้มีอำนาจ";
            this.colTotalApprovedBy.FieldName = "Approved_By";
            this.colTotalApprovedBy.Name = "colTotalApprovedBy";
            // 
            // gridViewDetail
            // 
            this.gridViewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDetailCode,
            this.colDetailBranch,
            this.colDetailCostCenter,
            this.colDetailDebitTotal,
            this.colDetailDr,
            this.colDetailCr,
            this.colDetailQty1,
            this.colDetailQty2,
            this.colDetailCreditTotal,
            this.colDetailRef1,
            this.colDetailCurAmt,
            this.colDetailCurrencyCode});
            this.gridViewDetail.GridControl = this.gridControlDetail;
            this.gridViewDetail.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DrAmt", this.colDetailDebitTotal, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "CrAmt", this.colDetailCreditTotal, "{0:n2}")});
            this.gridViewDetail.Name = "gridViewDetail";
            this.gridViewDetail.OptionsBehavior.Editable = false;
            this.gridViewDetail.OptionsDetail.ShowDetailTabs = false;
            this.gridViewDetail.OptionsView.ShowFooter = true;
            this.gridViewDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // colDetailCode
            // 
            this.colDetailCode.Caption = "รหัส";
            this.colDetailCode.FieldName = "AccountNo";
            this.colDetailCode.Name = "colDetailCode";
            this.colDetailCode.Visible = true;
            this.colDetailCode.VisibleIndex = 0;
            this.colDetailCode.Width = 66;
            // 
            // colDetailBranch
            // 
            this.colDetailBranch.Caption = "สาขา";
            this.colDetailBranch.DisplayFormat.FormatString = "d";
            this.colDetailBranch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDetailBranch.FieldName = "BaseAmt";
            this.colDetailBranch.Name = "colDetailBranch";
            this.colDetailBranch.Visible = true;
            this.colDetailBranch.VisibleIndex = 1;
            this.colDetailBranch.Width = 60;
            // 
            // colDetailCostCenter
            // 
            this.colDetailCostCenter.Caption = "ศูนย์ต้นทุน";
            this.colDetailCostCenter.DisplayFormat.FormatString = "d";
            this.colDetailCostCenter.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDetailCostCenter.FieldName = "Vendor";
            this.colDetailCostCenter.Name = "colDetailCostCenter";
            this.colDetailCostCenter.Visible = true;
            this.colDetailCostCenter.VisibleIndex = 2;
            this.colDetailCostCenter.Width = 60;
            // 
            // colDetailDebitTotal
            // 
            this.colDetailDebitTotal.Caption = "รวม Dr.";
            this.colDetailDebitTotal.DisplayFormat.FormatString = "n2";
            this.colDetailDebitTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailDebitTotal.FieldName = "DrAmt";
            this.colDetailDebitTotal.GroupFormat.FormatString = "n2";
            this.colDetailDebitTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailDebitTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetailDebitTotal.Name = "colDetailDebitTotal";
            this.colDetailDebitTotal.SummaryItem.DisplayFormat = "{0:n2}";
            this.colDetailDebitTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDetailDebitTotal.Visible = true;
            this.colDetailDebitTotal.VisibleIndex = 3;
            this.colDetailDebitTotal.Width = 63;
            // 
            // colDetailDr
            // 
            this.colDetailDr.Caption = "Dr.";
            this.colDetailDr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailDr.FieldName = "FCAmt";
            this.colDetailDr.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetailDr.Name = "colDetailDr";
            this.colDetailDr.Visible = true;
            this.colDetailDr.VisibleIndex = 4;
            this.colDetailDr.Width = 55;
            // 
            // colDetailCr
            // 
            this.colDetailCr.Caption = "Cr.";
            this.colDetailCr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailCr.FieldName = "Rate";
            this.colDetailCr.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetailCr.Name = "colDetailCr";
            this.colDetailCr.Visible = true;
            this.colDetailCr.VisibleIndex = 5;
            this.colDetailCr.Width = 62;
            // 
            // colDetailQty1
            // 
            this.colDetailQty1.Caption = "จำนวน";
            this.colDetailQty1.DisplayFormat.FormatString = "n2";
            this.colDetailQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailQty1.FieldName = "Qty1";
            this.colDetailQty1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetailQty1.Name = "colDetailQty1";
            this.colDetailQty1.Visible = true;
            this.colDetailQty1.VisibleIndex = 6;
            this.colDetailQty1.Width = 63;
            // 
            // colDetailQty2
            // 
            this.colDetailQty2.Caption = "หน่วย";
            this.colDetailQty2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailQty2.FieldName = "Qty2";
            this.colDetailQty2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetailQty2.Name = "colDetailQty2";
            this.colDetailQty2.Visible = true;
            this.colDetailQty2.VisibleIndex = 7;
            this.colDetailQty2.Width = 51;
            // 
            // colDetailCreditTotal
            // 
            this.colDetailCreditTotal.Caption = "รวม Cr.";
            this.colDetailCreditTotal.DisplayFormat.FormatString = "n2";
            this.colDetailCreditTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailCreditTotal.FieldName = "CrAmt";
            this.colDetailCreditTotal.GroupFormat.FormatString = "n2";
            this.colDetailCreditTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailCreditTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetailCreditTotal.Name = "colDetailCreditTotal";
            this.colDetailCreditTotal.SummaryItem.DisplayFormat = "{0:n2}";
            this.colDetailCreditTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDetailCreditTotal.Visible = true;
            this.colDetailCreditTotal.VisibleIndex = 8;
            this.colDetailCreditTotal.Width = 57;
            // 
            // colDetailRef1
            // 
            this.colDetailRef1.Caption = "รายการ";
            this.colDetailRef1.FieldName = "Ref_1";
            this.colDetailRef1.Name = "colDetailRef1";
            this.colDetailRef1.Visible = true;
            this.colDetailRef1.VisibleIndex = 9;
            this.colDetailRef1.Width = 58;
            // 
            // colDetailCurAmt
            // 
            this.colDetailCurAmt.Caption = "จำนวน";
            this.colDetailCurAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetailCurAmt.FieldName = "CurAmt";
            this.colDetailCurAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetailCurAmt.Name = "colDetailCurAmt";
            this.colDetailCurAmt.Visible = true;
            this.colDetailCurAmt.VisibleIndex = 10;
            this.colDetailCurAmt.Width = 59;
            // 
            // colDetailCurrencyCode
            // 
            this.colDetailCurrencyCode.Caption = "รหัสสกุลเงิน";
            this.colDetailCurrencyCode.FieldName = "Ref_2";
            this.colDetailCurrencyCode.Name = "colDetailCurrencyCode";
            this.colDetailCurrencyCode.Visible = true;
            this.colDetailCurrencyCode.VisibleIndex = 11;
            this.colDetailCurrencyCode.Width = 77;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvBankDetail
            // 
            this.dvBankDetail.Table = this.dsCommon1.BankDetail;
            // 
            // dvBank
            // 
            this.dvBank.Table = this.dsCommon1.Bank;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageEntry);
            this.tabControl1.Controls.Add(this.tabPageSearch);
            this.tabControl1.Controls.Add(this.tabPageDetail);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 469);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // (no such handler) this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            // 
            // tabPageEntry
            // 
            this.tabPageEntry.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageEntry.Controls.Add(this.panelEntry);
            this.tabPageEntry.Location = new System.Drawing.Point(4, 27);
            this.tabPageEntry.Name = "tabPageEntry";
            this.tabPageEntry.Size = new System.Drawing.Size(752, 438);
            this.tabPageEntry.TabIndex = 0;
            this.tabPageEntry.Text = "แสดงทะเบียน";
            // 
            // panelEntry
            // 
            this.panelEntry.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelEntry.ContextMenuStrip = this.contextMenuStrip2;
            this.panelEntry.Controls.Add(this.labelInTransit);
            this.panelEntry.Controls.Add(this.comboInTransit);
            this.panelEntry.Controls.Add(this.comboDebtorType);
            this.panelEntry.Controls.Add(this.labelDebtorType);
            this.panelEntry.Controls.Add(this.panelHidden);
            this.panelEntry.Controls.Add(this.pictureAttachment);
            this.panelEntry.Controls.Add(this.lookUpCurrency);
            this.panelEntry.Controls.Add(this.lookUpCountry);
            this.panelEntry.Controls.Add(this.lookUpAccount);
            this.panelEntry.Controls.Add(this.textShip);
            this.panelEntry.Controls.Add(this.buttonEditDocNo);
            this.panelEntry.Controls.Add(this.textRef4);
            this.panelEntry.Controls.Add(this.labelCurrency);
            this.panelEntry.Controls.Add(this.dateReference);
            this.panelEntry.Controls.Add(this.buttonReference);
            this.panelEntry.Controls.Add(this.textReferenceNo);
            this.panelEntry.Controls.Add(this.labelReferenceNo);
            this.panelEntry.Controls.Add(this.comboBankCode);
            this.panelEntry.Controls.Add(this.gridControlEntry);
            this.panelEntry.Controls.Add(this.labelStatus);
            this.panelEntry.Controls.Add(this.comboBox12);
            this.panelEntry.Controls.Add(this.textAmtCur);
            this.panelEntry.Controls.Add(this.checkBox1);
            this.panelEntry.Controls.Add(this.buttonAttachment);
            this.panelEntry.Controls.Add(this.labelAddress2);
            this.panelEntry.Controls.Add(this.textTotal);
            this.panelEntry.Controls.Add(this.checkRevised);
            this.panelEntry.Controls.Add(this.comboRef);
            this.panelEntry.Controls.Add(this.labelDueDate);
            this.panelEntry.Controls.Add(this.comboPaymentMethod);
            this.panelEntry.Controls.Add(this.textAmount);
            this.panelEntry.Controls.Add(this.labelContact);
            this.panelEntry.Controls.Add(this.labelCreatedBy);
            this.panelEntry.Controls.Add(this.labelReference);
            this.panelEntry.Controls.Add(this.labelAmount);
            this.panelEntry.Controls.Add(this.textBaseAmt);
            this.panelEntry.Controls.Add(this.buttonDescription);
            this.panelEntry.Controls.Add(this.dateCreated);
            this.panelEntry.Controls.Add(this.textDescription);
            this.panelEntry.Controls.Add(this.labelDocNo);
            this.panelEntry.Controls.Add(this.labelDate);
            this.panelEntry.Controls.Add(this.dateDocument);
            this.panelEntry.Controls.Add(this.labelVat);
            this.panelEntry.Controls.Add(this.labelAddress1);
            this.panelEntry.Controls.Add(this.labelPaymentMethod);
            this.panelEntry.Controls.Add(this.textNetAmount);
            this.panelEntry.Controls.Add(this.labelNetAmount);
            this.panelEntry.Controls.Add(this.comboVat);
            this.panelEntry.Controls.Add(this.comboBank);
            this.panelEntry.Controls.Add(this.checkReceived);
            this.panelEntry.Controls.Add(this.textEmail);
            this.panelEntry.Controls.Add(this.labelEmail);
            this.panelEntry.Controls.Add(this.lookUpPayee);
            this.panelEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEntry.Location = new System.Drawing.Point(0, 0);
            this.panelEntry.Name = "panelEntry";
            this.panelEntry.Size = new System.Drawing.Size(752, 438);
            this.panelEntry.TabIndex = 30;
            this.panelEntry.Click += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNew,
            this.menuItemUpdateDocument});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(227, 52);
            // 
            // menuItemNew
            // 
            this.menuItemNew.Name = "menuItemNew";
            this.menuItemNew.Size = new System.Drawing.Size(226, 24);
            this.menuItemNew.Text = "บันทึกรายการใหม่";
            this.menuItemNew.Click += new System.EventHandler(this.NewDocument_Click);
            // 
            // menuItemUpdateDocument
            // 
            this.menuItemUpdateDocument.Name = "menuItemUpdateDocument";
            this.menuItemUpdateDocument.Size = new System.Drawing.Size(226, 24);
            this.menuItemUpdateDocument.Text = "ปรับปรุง Document";
            // (no such handler) this.menuItemUpdateDocument.Click += new System.EventHandler(this.menuItemUpdateDocument_Click);
            // 
            // labelInTransit
            // 
            this.labelInTransit.BackColor = System.Drawing.Color.Transparent;
            this.labelInTransit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelInTransit.Location = new System.Drawing.Point(373, 187);
            this.labelInTransit.Name = "labelInTransit";
            this.labelInTransit.Size = new System.Drawing.Size(129, 21);
            this.labelInTransit.TabIndex = 143;
            this.labelInTransit.Text = "ระหว่างทาง";
            this.labelInTransit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboInTransit
            // 
            this.comboInTransit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboInTransit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboInTransit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "CustomerCode", true));
            this.comboInTransit.DropDownWidth = 180;
            this.comboInTransit.Location = new System.Drawing.Point(508, 187);
            this.comboInTransit.Name = "comboInTransit";
            this.comboInTransit.Size = new System.Drawing.Size(219, 26);
            this.comboInTransit.TabIndex = 142;
            this.comboInTransit.SelectedIndexChanged += new System.EventHandler(this.textBox5_Change);
            this.comboInTransit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.comboInTransit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.comboInTransit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // comboDebtorType
            // 
            this.comboDebtorType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboDebtorType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboDebtorType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Country", true));
            this.comboDebtorType.DropDownWidth = 180;
            this.comboDebtorType.Location = new System.Drawing.Point(140, 183);
            this.comboDebtorType.Name = "comboDebtorType";
            this.comboDebtorType.Size = new System.Drawing.Size(214, 26);
            this.comboDebtorType.TabIndex = 141;
            this.comboDebtorType.SelectedIndexChanged += new System.EventHandler(this.textBox5_Change);
            this.comboDebtorType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.comboDebtorType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.comboDebtorType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // labelDebtorType
            // 
            this.labelDebtorType.BackColor = System.Drawing.Color.Transparent;
            this.labelDebtorType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelDebtorType.Location = new System.Drawing.Point(11, 187);
            this.labelDebtorType.Name = "labelDebtorType";
            this.labelDebtorType.Size = new System.Drawing.Size(123, 21);
            this.labelDebtorType.TabIndex = 140;
            this.labelDebtorType.Text = "ประเภทลูกหนี้";
            this.labelDebtorType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelHidden
            // 
            this.panelHidden.Controls.Add(this.textSaleAccount);
            this.panelHidden.Controls.Add(this.textInformation);
            this.panelHidden.Controls.Add(this.labelSaleAccount);
            this.panelHidden.Controls.Add(this.labelInformation);
            this.panelHidden.Location = new System.Drawing.Point(508, 31);
            this.panelHidden.Name = "panelHidden";
            this.panelHidden.Size = new System.Drawing.Size(231, 98);
            this.panelHidden.TabIndex = 82;
            this.panelHidden.Visible = false;
            // 
            // textSaleAccount
            // 
            this.textSaleAccount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "SaleAccount", true));
            this.textSaleAccount.Location = new System.Drawing.Point(119, 45);
            this.textSaleAccount.Name = "textSaleAccount";
            this.textSaleAccount.Size = new System.Drawing.Size(97, 26);
            this.textSaleAccount.TabIndex = 0;
            this.textSaleAccount.TabStop = false;
            // 
            // textInformation
            // 
            this.textInformation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Information", true));
            this.textInformation.Location = new System.Drawing.Point(119, 12);
            this.textInformation.Name = "textInformation";
            this.textInformation.Size = new System.Drawing.Size(97, 26);
            this.textInformation.TabIndex = 0;
            this.textInformation.TabStop = false;
            // 
            // labelSaleAccount
            // 
            this.labelSaleAccount.BackColor = System.Drawing.Color.Transparent;
            this.labelSaleAccount.Location = new System.Drawing.Point(23, 47);
            this.labelSaleAccount.Name = "labelSaleAccount";
            this.labelSaleAccount.Size = new System.Drawing.Size(88, 20);
            this.labelSaleAccount.TabIndex = 2;
            this.labelSaleAccount.Text = "Sale Account";
            this.labelSaleAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelInformation
            // 
            this.labelInformation.BackColor = System.Drawing.Color.Transparent;
            this.labelInformation.Location = new System.Drawing.Point(22, 15);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(88, 20);
            this.labelInformation.TabIndex = 0;
            this.labelInformation.Text = "Information";
            this.labelInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureAttachment
            // 
            this.pictureAttachment.ErrorImage = null;
            this.pictureAttachment.Image = ((System.Drawing.Image)(resources.GetObject("pictureAttachment.Image")));
            this.pictureAttachment.Location = new System.Drawing.Point(730, 7);
            this.pictureAttachment.MaximumSize = new System.Drawing.Size(26, 26);
            this.pictureAttachment.Name = "pictureAttachment";
            this.pictureAttachment.Size = new System.Drawing.Size(22, 26);
            this.pictureAttachment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureAttachment.TabIndex = 130;
            this.pictureAttachment.TabStop = false;
            this.pictureAttachment.Visible = false;
            // 
            // lookUpCurrency
            // 
            this.lookUpCurrency.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvBank, "Currency", true));
            this.lookUpCurrency.Location = new System.Drawing.Point(140, 159);
            this.lookUpCurrency.Name = "lookUpCurrency";
            this.lookUpCurrency.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpCurrency.Properties.AutoHeight = false;
            this.lookUpCurrency.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookUpCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpCurrency.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lookUpCurrency.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 50, "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CompanyName", 200, "บริษัท")});
            this.lookUpCurrency.Properties.DataSource = this.dvAccInformation;
            this.lookUpCurrency.Properties.DisplayMember = "Code";
            this.lookUpCurrency.Properties.NullText = "";
            this.lookUpCurrency.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.lookUpCurrency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpCurrency.Properties.ValueMember = "Code";
            this.lookUpCurrency.Size = new System.Drawing.Size(143, 24);
            this.lookUpCurrency.TabIndex = 7;
            this.lookUpCurrency.EditValueChanged += new System.EventHandler(this.textBox5_Change);
            this.lookUpCurrency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.lookUpCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.lookUpCurrency.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // dvAccInformation
            // 
            this.dvAccInformation.AllowDelete = false;
            this.dvAccInformation.AllowEdit = false;
            this.dvAccInformation.AllowNew = false;
            this.dvAccInformation.RowFilter = "CompanyID=\'Currency\'";
            this.dvAccInformation.Sort = "Code";
            this.dvAccInformation.Table = this.dsAccount1.AccInformation;
            // 
            // lookUpCountry
            // 
            this.lookUpCountry.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvBank, "Country", true));
            this.lookUpCountry.Location = new System.Drawing.Point(140, 135);
            this.lookUpCountry.Name = "lookUpCountry";
            this.lookUpCountry.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpCountry.Properties.AutoHeight = false;
            this.lookUpCountry.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookUpCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpCountry.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lookUpCountry.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 50, "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CompanyName", 200, "บริษัท")});
            this.lookUpCountry.Properties.DataSource = this.dvAccInformation;
            this.lookUpCountry.Properties.DisplayMember = "Code";
            this.lookUpCountry.Properties.NullText = "";
            this.lookUpCountry.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.lookUpCountry.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpCountry.Properties.ValueMember = "Code";
            this.lookUpCountry.Size = new System.Drawing.Size(143, 24);
            this.lookUpCountry.TabIndex = 6;
            this.lookUpCountry.EditValueChanged += new System.EventHandler(this.textBox5_Change);
            this.lookUpCountry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.lookUpCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.lookUpCountry.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // lookUpAccount
            // 
            this.lookUpAccount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvBank, "AccNo", true));
            this.lookUpAccount.Location = new System.Drawing.Point(140, 111);
            this.lookUpAccount.Name = "lookUpAccount";
            this.lookUpAccount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpAccount.Properties.AutoHeight = false;
            this.lookUpAccount.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookUpAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpAccount.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lookUpAccount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 50, "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CompanyName", 200, "บริษัท")});
            this.lookUpAccount.Properties.DataSource = this.dvAccInformation;
            this.lookUpAccount.Properties.DisplayMember = "Code";
            this.lookUpAccount.Properties.NullText = "";
            this.lookUpAccount.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.lookUpAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpAccount.Properties.ValueMember = "Code";
            this.lookUpAccount.Size = new System.Drawing.Size(143, 24);
            this.lookUpAccount.TabIndex = 5;
            this.lookUpAccount.EditValueChanged += new System.EventHandler(this.textBox5_Change);
            this.lookUpAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.lookUpAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.lookUpAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // textShip
            // 
            this.textShip.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Ship", true));
            this.textShip.Location = new System.Drawing.Point(601, 107);
            this.textShip.Name = "textShip";
            this.textShip.Size = new System.Drawing.Size(73, 26);
            this.textShip.TabIndex = 129;
            this.textShip.TabStop = false;
            this.textShip.Text = "0";
            this.textShip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textShip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox5_KeyDown);
            this.textShip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumericInput);
            // (no such handler) this.textShip.Validated += new System.EventHandler(this.textShip_Validated);
            // 
            // buttonEditDocNo
            // 
            this.buttonEditDocNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonEditDocNo.ContextMenuStrip = this.contextMenuStrip2;
            this.buttonEditDocNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "VouNo", true));
            this.buttonEditDocNo.Location = new System.Drawing.Point(140, 9);
            this.buttonEditDocNo.MinimumSize = new System.Drawing.Size(2, 22);
            this.buttonEditDocNo.Name = "buttonEditDocNo";
            this.buttonEditDocNo.Size = new System.Drawing.Size(167, 24);
            this.buttonEditDocNo.TabIndex = 0;
            // (no such handler) this.buttonEditDocNo.Click += new System.EventHandler(this.buttonEditDocNo_Click);
            this.buttonEditDocNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBankAcctOther_KeyDown);
            this.buttonEditDocNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtBankAcctOther_KeyPress);
            this.buttonEditDocNo.Validating += new System.ComponentModel.CancelEventHandler(this.edtBankAcctOther_Leave);
            // 
            // textRef4
            // 
            this.textRef4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Ref_4", true));
            this.textRef4.Location = new System.Drawing.Point(289, 160);
            this.textRef4.Name = "textRef4";
            this.textRef4.Size = new System.Drawing.Size(65, 26);
            this.textRef4.TabIndex = 128;
            this.textRef4.TabStop = false;
            this.textRef4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textRef4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox5_KeyDown);
            this.textRef4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumericInput);
            this.textRef4.Validated += new System.EventHandler(this.ReFormat);
            // 
            // labelCurrency
            // 
            this.labelCurrency.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrency.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelCurrency.Location = new System.Drawing.Point(8, 164);
            this.labelCurrency.Name = "labelCurrency";
            this.labelCurrency.Size = new System.Drawing.Size(126, 20);
            this.labelCurrency.TabIndex = 125;
            this.labelCurrency.Text = "สกุลเงิน";
            this.labelCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateReference
            // 
            this.dateReference.Enabled = false;
            this.dateReference.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateReference.Location = new System.Drawing.Point(461, 368);
            this.dateReference.Name = "dateReference";
            this.dateReference.Size = new System.Drawing.Size(154, 26);
            this.dateReference.TabIndex = 124;
            this.dateReference.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dateReference.DropDown += new System.EventHandler(this.DateTransEntered);
            this.dateReference.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput1);
            this.dateReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.dateReference.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // buttonReference
            // 
            this.buttonReference.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonReference.Enabled = false;
            this.buttonReference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReference.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonReference.Image = ((System.Drawing.Image)(resources.GetObject("buttonReference.Image")));
            this.buttonReference.Location = new System.Drawing.Point(394, 368);
            this.buttonReference.MaximumSize = new System.Drawing.Size(26, 21);
            this.buttonReference.Name = "buttonReference";
            this.buttonReference.Size = new System.Drawing.Size(26, 21);
            this.buttonReference.TabIndex = 123;
            this.buttonReference.TabStop = false;
            this.buttonReference.UseVisualStyleBackColor = false;
            // (no such handler) this.buttonReference.Click += new System.EventHandler(this.buttonReference_Click);
            // 
            // textReferenceNo
            // 
            this.textReferenceNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "AccNo", true));
            this.textReferenceNo.Enabled = false;
            this.textReferenceNo.Location = new System.Drawing.Point(289, 368);
            this.textReferenceNo.Name = "textReferenceNo";
            this.textReferenceNo.Size = new System.Drawing.Size(99, 26);
            this.textReferenceNo.TabIndex = 122;
            this.textReferenceNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox5_KeyDown);
            this.textReferenceNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumericInput);
            // 
            // labelReferenceNo
            // 
            this.labelReferenceNo.BackColor = System.Drawing.Color.Transparent;
            this.labelReferenceNo.Location = new System.Drawing.Point(182, 369);
            this.labelReferenceNo.Name = "labelReferenceNo";
            this.labelReferenceNo.Size = new System.Drawing.Size(101, 20);
            this.labelReferenceNo.TabIndex = 121;
            this.labelReferenceNo.Text = "หมายเลขอ้างถึง";
            this.labelReferenceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBankCode
            // 
            this.comboBankCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvBank, "BankCode", true));
            this.comboBankCode.DisplayMember = "Description";
            this.comboBankCode.DropDownWidth = 250;
            this.comboBankCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBankCode.Location = new System.Drawing.Point(185, 398);
            this.comboBankCode.Name = "comboBankCode";
            this.comboBankCode.Size = new System.Drawing.Size(159, 26);
            this.comboBankCode.TabIndex = 120;
            this.comboBankCode.TabStop = false;
            this.comboBankCode.ValueMember = "Code";
            this.comboBankCode.SelectedIndexChanged += new System.EventHandler(this.textBox5_Change);
            this.comboBankCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.comboBankCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.comboBankCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // gridControlEntry
            // 
            this.gridControlEntry.DataSource = this.dvBankDetail;
            this.gridControlEntry.Location = new System.Drawing.Point(20, 219);
            this.gridControlEntry.MainView = this.gridViewEntry;
            this.gridControlEntry.Name = "gridControlEntry";
            this.gridControlEntry.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextDescription,
            this.TextAmount,
            this.repositoryItemTextValue});
            this.gridControlEntry.Size = new System.Drawing.Size(707, 145);
            this.gridControlEntry.TabIndex = 119;
            this.gridControlEntry.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEntry});
            // 
            // gridViewEntry
            // 
            this.gridViewEntry.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEntryAccNo,
            this.colEntryDescription,
            this.colEntryValue,
            this.colEntryCurrencyAmount});
            this.gridViewEntry.GridControl = this.gridControlEntry;
            this.gridViewEntry.Name = "gridViewEntry";
            this.gridViewEntry.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gridViewEntry.OptionsFilter.AllowFilterEditor = false;
            this.gridViewEntry.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewEntry.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewEntry.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewEntry.OptionsView.RowAutoHeight = true;
            this.gridViewEntry.OptionsView.ShowFooter = true;
            this.gridViewEntry.OptionsView.ShowGroupPanel = false;
            this.gridViewEntry.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // colEntryAccNo
            // 
            this.colEntryAccNo.Caption = "บัญชี";
            this.colEntryAccNo.FieldName = "AccNo";
            this.colEntryAccNo.Name = "colEntryAccNo";
            this.colEntryAccNo.OptionsColumn.AllowEdit = false;
            this.colEntryAccNo.OptionsFilter.AllowFilter = false;
            this.colEntryAccNo.Visible = true;
            this.colEntryAccNo.VisibleIndex = 0;
            this.colEntryAccNo.Width = 108;
            // 
            // colEntryDescription
            // 
            this.colEntryDescription.Caption = "รายละเอียด";
            this.colEntryDescription.ColumnEdit = this.repositoryItemTextDescription;
            this.colEntryDescription.FieldName = "Description";
            this.colEntryDescription.Name = "colEntryDescription";
            this.colEntryDescription.OptionsFilter.AllowFilter = false;
            this.colEntryDescription.Visible = true;
            this.colEntryDescription.VisibleIndex = 1;
            this.colEntryDescription.Width = 279;
            // 
            // repositoryItemTextDescription
            // 
            this.repositoryItemTextDescription.AutoHeight = false;
            this.repositoryItemTextDescription.Name = "repositoryItemTextDescription";
            this.repositoryItemTextDescription.EditValueChanged += new System.EventHandler(this.DetailCell_Changed);
            // 
            // colEntryValue
            // 
            this.colEntryValue.Caption = "มูลค่า";
            this.colEntryValue.ColumnEdit = this.repositoryItemTextValue;
            this.colEntryValue.DisplayFormat.FormatString = "n2";
            this.colEntryValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEntryValue.FieldName = "BaseAmt";
            this.colEntryValue.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colEntryValue.Name = "colEntryValue";
            this.colEntryValue.OptionsFilter.AllowFilter = false;
            this.colEntryValue.SummaryItem.DisplayFormat = "{0:n2}";
            this.colEntryValue.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colEntryValue.Visible = true;
            this.colEntryValue.VisibleIndex = 2;
            this.colEntryValue.Width = 107;
            // 
            // repositoryItemTextValue
            // 
            this.repositoryItemTextValue.AutoHeight = false;
            this.repositoryItemTextValue.Name = "repositoryItemTextValue";
            this.repositoryItemTextValue.EditValueChanged += new System.EventHandler(this.DetailCell_Changed);
            // 
            // colEntryCurrencyAmount
            // 
            this.colEntryCurrencyAmount.Caption = "จำนวนสกุลเงิน";
            this.colEntryCurrencyAmount.ColumnEdit = this.TextAmount;
            this.colEntryCurrencyAmount.DisplayFormat.FormatString = "n2";
            this.colEntryCurrencyAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEntryCurrencyAmount.FieldName = "TrAmt";
            this.colEntryCurrencyAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colEntryCurrencyAmount.Name = "colEntryCurrencyAmount";
            this.colEntryCurrencyAmount.OptionsFilter.AllowFilter = false;
            this.colEntryCurrencyAmount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colEntryCurrencyAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colEntryCurrencyAmount.Visible = true;
            this.colEntryCurrencyAmount.VisibleIndex = 3;
            this.colEntryCurrencyAmount.Width = 101;
            // 
            // TextAmount
            // 
            this.TextAmount.AutoHeight = false;
            this.TextAmount.Name = "TextAmount";
            this.TextAmount.EditValueChanged += new System.EventHandler(this.Amount_EditValueChanged);
            // (no such handler) this.TextAmount.Leave += new System.EventHandler(this.TextAmount_Leave);
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelStatus.Location = new System.Drawing.Point(8, 58);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(126, 21);
            this.labelStatus.TabIndex = 118;
            this.labelStatus.Text = "สถานะ";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox12
            // 
            this.comboBox12.DisplayMember = "Description";
            this.comboBox12.DropDownWidth = 150;
            this.comboBox12.Location = new System.Drawing.Point(140, 59);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(167, 26);
            this.comboBox12.TabIndex = 3;
            this.comboBox12.Text = "comboBox12";
            this.comboBox12.ValueMember = "Code";
            this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.comboBox12_SelectedIndexChanged);
            this.comboBox12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.comboBox12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.comboBox12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // textAmtCur
            // 
            this.textAmtCur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "AmtCur", true));
            this.textAmtCur.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.textAmtCur.Location = new System.Drawing.Point(621, 368);
            this.textAmtCur.Name = "textAmtCur";
            this.textAmtCur.ReadOnly = true;
            this.textAmtCur.Size = new System.Drawing.Size(88, 26);
            this.textAmtCur.TabIndex = 85;
            this.textAmtCur.TabStop = false;
            this.textAmtCur.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(20, 372);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(133, 20);
            this.checkBox1.TabIndex = 84;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.checkBox1.Leave += new System.EventHandler(this.OnKeyColor);
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // buttonAttachment
            // 
            this.buttonAttachment.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonAttachment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAttachment.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.buttonAttachment.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonAttachment.Image = ((System.Drawing.Image)(resources.GetObject("buttonAttachment.Image")));
            this.buttonAttachment.Location = new System.Drawing.Point(698, 84);
            this.buttonAttachment.Name = "buttonAttachment";
            this.buttonAttachment.Size = new System.Drawing.Size(29, 19);
            this.buttonAttachment.TabIndex = 83;
            this.buttonAttachment.TabStop = false;
            this.buttonAttachment.UseVisualStyleBackColor = false;
            this.buttonAttachment.Visible = false;
            // (no such handler) this.buttonAttachment.Click += new System.EventHandler(this.buttonAttachment_Click);
            // 
            // labelAddress2
            // 
            this.labelAddress2.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelAddress2.Location = new System.Drawing.Point(370, 138);
            this.labelAddress2.Name = "labelAddress2";
            this.labelAddress2.Size = new System.Drawing.Size(132, 20);
            this.labelAddress2.TabIndex = 81;
            this.labelAddress2.Text = "ที่อยู่ 2";
            this.labelAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textTotal
            // 
            this.textTotal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "TrAmt", true));
            this.textTotal.Enabled = false;
            this.textTotal.Location = new System.Drawing.Point(508, 135);
            this.textTotal.Name = "textTotal";
            this.textTotal.Size = new System.Drawing.Size(166, 26);
            this.textTotal.TabIndex = 0;
            this.textTotal.TabStop = false;
            this.textTotal.Text = "0";
            this.textTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkRevised
            // 
            this.checkRevised.BackColor = System.Drawing.Color.Transparent;
            this.checkRevised.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvBank, "Revised", true));
            this.checkRevised.ForeColor = System.Drawing.Color.Red;
            this.checkRevised.Location = new System.Drawing.Point(644, 31);
            this.checkRevised.Name = "checkRevised";
            this.checkRevised.Size = new System.Drawing.Size(95, 23);
            this.checkRevised.TabIndex = 0;
            this.checkRevised.TabStop = false;
            this.checkRevised.Text = "สั่งพิมพ์แล้ว";
            this.checkRevised.UseVisualStyleBackColor = false;
            // (no such handler) this.checkRevised.CheckedChanged += new System.EventHandler(this.checkRevised_CheckedChanged);
            this.checkRevised.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.checkRevised.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.checkRevised.Leave += new System.EventHandler(this.OnKeyColor);
            this.checkRevised.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // comboRef
            // 
            this.comboRef.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvBank, "Ref_1", true));
            this.comboRef.DisplayMember = "Description";
            this.comboRef.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboRef.Location = new System.Drawing.Point(461, 398);
            this.comboRef.Name = "comboRef";
            this.comboRef.Size = new System.Drawing.Size(154, 26);
            this.comboRef.TabIndex = 0;
            this.comboRef.TabStop = false;
            this.comboRef.ValueMember = "Code";
            // (no such handler) this.comboRef.SelectedIndexChanged += new System.EventHandler(this.comboRef_SelectedIndexChanged);
            // (no such handler) this.comboRef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboRef_MouseDown);
            // 
            // labelDueDate
            // 
            this.labelDueDate.BackColor = System.Drawing.Color.Transparent;
            this.labelDueDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelDueDate.Location = new System.Drawing.Point(370, 8);
            this.labelDueDate.Name = "labelDueDate";
            this.labelDueDate.Size = new System.Drawing.Size(132, 20);
            this.labelDueDate.TabIndex = 65;
            this.labelDueDate.Text = "กำหนดวันครบ";
            this.labelDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboPaymentMethod
            // 
            this.comboPaymentMethod.DisplayMember = "Description";
            this.comboPaymentMethod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboPaymentMethod.Location = new System.Drawing.Point(140, 85);
            this.comboPaymentMethod.Name = "comboPaymentMethod";
            this.comboPaymentMethod.Size = new System.Drawing.Size(167, 26);
            this.comboPaymentMethod.TabIndex = 4;
            this.comboPaymentMethod.ValueMember = "Code";
            this.comboPaymentMethod.SelectedIndexChanged += new System.EventHandler(this.textBox5_Change);
            this.comboPaymentMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.comboPaymentMethod.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // textAmount
            // 
            this.textAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Amount", true));
            this.textAmount.Location = new System.Drawing.Point(508, 31);
            this.textAmount.Name = "textAmount";
            this.textAmount.Size = new System.Drawing.Size(125, 26);
            this.textAmount.TabIndex = 8;
            this.textAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox5_KeyDown);
            this.textAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumericInput);
            // 
            // labelContact
            // 
            this.labelContact.BackColor = System.Drawing.Color.Transparent;
            this.labelContact.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelContact.Location = new System.Drawing.Point(370, 112);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(132, 20);
            this.labelContact.TabIndex = 46;
            this.labelContact.Text = "ชื่อติดต่อ";
            this.labelContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCreatedBy
            // 
            this.labelCreatedBy.BackColor = System.Drawing.Color.Transparent;
            this.labelCreatedBy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelCreatedBy.Location = new System.Drawing.Point(370, 87);
            this.labelCreatedBy.Name = "labelCreatedBy";
            this.labelCreatedBy.Size = new System.Drawing.Size(132, 20);
            this.labelCreatedBy.TabIndex = 45;
            this.labelCreatedBy.Text = "สร้างโดย";
            this.labelCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelReference
            // 
            this.labelReference.BackColor = System.Drawing.Color.Transparent;
            this.labelReference.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelReference.Location = new System.Drawing.Point(370, 61);
            this.labelReference.Name = "labelReference";
            this.labelReference.Size = new System.Drawing.Size(132, 20);
            this.labelReference.TabIndex = 44;
            this.labelReference.Text = "อ้างถึง";
            this.labelReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAmount
            // 
            this.labelAmount.BackColor = System.Drawing.Color.Transparent;
            this.labelAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelAmount.Location = new System.Drawing.Point(370, 33);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(132, 20);
            this.labelAmount.TabIndex = 43;
            this.labelAmount.Text = "จำนวน";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBaseAmt
            // 
            this.textBaseAmt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "BaseAmt", true));
            this.textBaseAmt.Enabled = false;
            this.textBaseAmt.Location = new System.Drawing.Point(681, 107);
            this.textBaseAmt.Name = "textBaseAmt";
            this.textBaseAmt.Size = new System.Drawing.Size(46, 26);
            this.textBaseAmt.TabIndex = 0;
            this.textBaseAmt.TabStop = false;
            this.textBaseAmt.Text = "0";
            this.textBaseAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // (no such handler) this.textBaseAmt.TextChanged += new System.EventHandler(this.textBaseAmt_TextChanged);
            // 
            // buttonDescription
            // 
            this.buttonDescription.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDescription.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonDescription.Image = ((System.Drawing.Image)(resources.GetObject("buttonDescription.Image")));
            this.buttonDescription.Location = new System.Drawing.Point(698, 58);
            this.buttonDescription.Name = "buttonDescription";
            this.buttonDescription.Size = new System.Drawing.Size(29, 20);
            this.buttonDescription.TabIndex = 0;
            this.buttonDescription.TabStop = false;
            this.buttonDescription.UseVisualStyleBackColor = false;
            this.buttonDescription.Visible = false;
            // (no such handler) this.buttonDescription.Click += new System.EventHandler(this.buttonDescription_Click);
            // 
            // dateCreated
            // 
            this.dateCreated.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dateCreated.Location = new System.Drawing.Point(508, 83);
            this.dateCreated.Name = "dateCreated";
            this.dateCreated.Size = new System.Drawing.Size(186, 26);
            this.dateCreated.TabIndex = 10;
            this.dateCreated.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dateCreated.ValueChanged += new System.EventHandler(this.textBox5_Change);
            this.dateCreated.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput1);
            this.dateCreated.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.dateCreated.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // textDescription
            // 
            this.textDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "Description", true));
            this.textDescription.Location = new System.Drawing.Point(508, 57);
            this.textDescription.Name = "textDescription";
            this.textDescription.Size = new System.Drawing.Size(186, 26);
            this.textDescription.TabIndex = 9;
            // (no such handler) this.textDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textDescription_KeyDown);
            this.textDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumericInput);
            // 
            // labelDocNo
            // 
            this.labelDocNo.BackColor = System.Drawing.Color.Transparent;
            this.labelDocNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelDocNo.Location = new System.Drawing.Point(8, 9);
            this.labelDocNo.Name = "labelDocNo";
            this.labelDocNo.Size = new System.Drawing.Size(126, 20);
            this.labelDocNo.TabIndex = 19;
            this.labelDocNo.Text = "รายการเลขที่";
            this.labelDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDate
            // 
            this.labelDate.BackColor = System.Drawing.Color.Transparent;
            this.labelDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelDate.Location = new System.Drawing.Point(8, 34);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(126, 20);
            this.labelDate.TabIndex = 20;
            this.labelDate.Text = "วันที่";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateDocument
            // 
            this.dateDocument.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dateDocument.Location = new System.Drawing.Point(140, 33);
            this.dateDocument.Name = "dateDocument";
            this.dateDocument.Size = new System.Drawing.Size(167, 26);
            this.dateDocument.TabIndex = 2;
            this.dateDocument.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dateDocument.ValueChanged += new System.EventHandler(this.textBox5_Change);
            this.dateDocument.DropDown += new System.EventHandler(this.DateTransEntered);
            this.dateDocument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput1);
            this.dateDocument.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            this.dateDocument.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Input_MouseDown);
            // 
            // labelVat
            // 
            this.labelVat.BackColor = System.Drawing.Color.Transparent;
            this.labelVat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelVat.Location = new System.Drawing.Point(8, 113);
            this.labelVat.Name = "labelVat";
            this.labelVat.Size = new System.Drawing.Size(126, 20);
            this.labelVat.TabIndex = 22;
            this.labelVat.Text = "VAT%";
            this.labelVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAddress1
            // 
            this.labelAddress1.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelAddress1.Location = new System.Drawing.Point(8, 136);
            this.labelAddress1.Name = "labelAddress1";
            this.labelAddress1.Size = new System.Drawing.Size(126, 20);
            this.labelAddress1.TabIndex = 29;
            this.labelAddress1.Text = "ที่อยู่ 1";
            this.labelAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPaymentMethod
            // 
            this.labelPaymentMethod.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentMethod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelPaymentMethod.Location = new System.Drawing.Point(8, 86);
            this.labelPaymentMethod.Name = "labelPaymentMethod";
            this.labelPaymentMethod.Size = new System.Drawing.Size(126, 20);
            this.labelPaymentMethod.TabIndex = 21;
            this.labelPaymentMethod.Text = "วิธีการชำระเงิน";
            this.labelPaymentMethod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textNetAmount
            // 
            this.textNetAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBank, "CurAmt", true));
            this.textNetAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.textNetAmount.Location = new System.Drawing.Point(621, 398);
            this.textNetAmount.Name = "textNetAmount";
            this.textNetAmount.Size = new System.Drawing.Size(88, 26);
            this.textNetAmount.TabIndex = 0;
            this.textNetAmount.TabStop = false;
            this.textNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textNetAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox5_KeyDown);
            this.textNetAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumericInput);
            this.textNetAmount.Validated += new System.EventHandler(this.ReFormat);
            // 
            // labelNetAmount
            // 
            this.labelNetAmount.BackColor = System.Drawing.Color.Transparent;
            this.labelNetAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelNetAmount.Location = new System.Drawing.Point(350, 399);
            this.labelNetAmount.Name = "labelNetAmount";
            this.labelNetAmount.Size = new System.Drawing.Size(105, 20);
            this.labelNetAmount.TabIndex = 24;
            this.labelNetAmount.Text = "รวมเงินสุทธิ";
            this.labelNetAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboVat
            // 
            this.comboVat.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvBank, "VatID", true));
            this.comboVat.DisplayMember = "Description";
            this.comboVat.DropDownWidth = 150;
            this.comboVat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboVat.Location = new System.Drawing.Point(508, 109);
            this.comboVat.Name = "comboVat";
            this.comboVat.Size = new System.Drawing.Size(87, 26);
            this.comboVat.TabIndex = 11;
            this.comboVat.TabStop = false;
            this.comboVat.ValueMember = "Code";
            // (no such handler) this.comboVat.SelectedIndexChanged += new System.EventHandler(this.comboVat_SelectedIndexChanged);
            this.comboVat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CheckKeyInput);
            this.comboVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            // (no such handler) this.comboVat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboVat_MouseDown);
            // 
            // comboBank
            // 
            this.comboBank.DisplayMember = "Description";
            this.comboBank.DropDownWidth = 250;
            this.comboBank.ForeColor = System.Drawing.Color.Blue;
            this.comboBank.Location = new System.Drawing.Point(20, 398);
            this.comboBank.Name = "comboBank";
            this.comboBank.Size = new System.Drawing.Size(159, 26);
            this.comboBank.TabIndex = 0;
            this.comboBank.TabStop = false;
            this.comboBank.ValueMember = "Code";
            // 
            // checkReceived
            // 
            this.checkReceived.BackColor = System.Drawing.Color.Transparent;
            this.checkReceived.Location = new System.Drawing.Point(721, 398);
            this.checkReceived.Name = "checkReceived";
            this.checkReceived.Size = new System.Drawing.Size(23, 20);
            this.checkReceived.TabIndex = 0;
            this.checkReceived.TabStop = false;
            this.checkReceived.Text = "รับจริง";
            this.checkReceived.UseVisualStyleBackColor = false;
            this.checkReceived.Visible = false;
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(508, 161);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(219, 26);
            this.textEmail.TabIndex = 7;
            this.textEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox5_KeyDown);
            // 
            // labelEmail
            // 
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.labelEmail.Location = new System.Drawing.Point(376, 164);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(126, 20);
            this.labelEmail.TabIndex = 78;
            this.labelEmail.Text = "E-mail";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lookUpPayee
            // 
            this.lookUpPayee.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvBank, "CustomerCode", true));
            this.lookUpPayee.EnterMoveNextControl = true;
            this.lookUpPayee.Location = new System.Drawing.Point(508, 9);
            this.lookUpPayee.Name = "lookUpPayee";
            this.lookUpPayee.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpPayee.Properties.AutoHeight = false;
            this.lookUpPayee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpPayee.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lookUpPayee.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerCode", "CustomerCode", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerName", "CustomerName", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.lookUpPayee.Properties.DataSource = this.dvCustomer;
            this.lookUpPayee.Properties.DisplayMember = "CustomerName";
            this.lookUpPayee.Properties.DropDownRows = 10;
            this.lookUpPayee.Properties.NullText = "";
            this.lookUpPayee.Properties.PopupWidth = 400;
            this.lookUpPayee.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.lookUpPayee.Properties.ShowFooter = false;
            this.lookUpPayee.Properties.SortColumnIndex = 1;
            this.lookUpPayee.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpPayee.Properties.ValueMember = "CustomerCode";
            this.lookUpPayee.Size = new System.Drawing.Size(219, 22);
            this.lookUpPayee.TabIndex = 1;
            // (no such handler) this.lookUpPayee.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lookUpPayee_Closed);
            // (no such handler) this.lookUpPayee.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpPayee_ButtonClick);
            // (no such handler) this.lookUpPayee.EditValueChanged += new System.EventHandler(this.lookUpPayee_EditValueChanged);
            // 
            // dvCustomer
            // 
            this.dvCustomer.Sort = "CustomerCode";
            this.dvCustomer.Table = this.dsCommon1.Customer;
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageSearch.Controls.Add(this.splitContainerControl1);
            this.tabPageSearch.Location = new System.Drawing.Point(4, 27);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Size = new System.Drawing.Size(752, 438);
            this.tabPageSearch.TabIndex = 1;
            this.tabPageSearch.Text = "กรอบค้นหา";
            this.tabPageSearch.Paint += new System.Windows.Forms.PaintEventHandler(this.tabDrawItem);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.checkSearch);
            this.splitContainerControl1.Panel1.Controls.Add(this.dateSearchEnd);
            this.splitContainerControl1.Panel1.Controls.Add(this.buttonSearch);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelSearchStart);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelSearchEnd);
            this.splitContainerControl1.Panel1.Controls.Add(this.dateSearchStart);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControlSearch);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(752, 438);
            this.splitContainerControl1.SplitterPosition = 45;
            this.splitContainerControl1.TabIndex = 91;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // checkSearch
            // 
            this.checkSearch.Location = new System.Drawing.Point(626, 12);
            this.checkSearch.Name = "checkSearch";
            this.checkSearch.Size = new System.Drawing.Size(118, 21);
            this.checkSearch.TabIndex = 91;
            this.checkSearch.Text = "ค้นหารายการ";
            this.checkSearch.UseVisualStyleBackColor = true;
            // 
            // dateSearchEnd
            // 
            this.dateSearchEnd.Location = new System.Drawing.Point(417, 11);
            this.dateSearchEnd.Name = "dateSearchEnd";
            this.dateSearchEnd.Size = new System.Drawing.Size(168, 26);
            this.dateSearchEnd.TabIndex = 0;
            this.dateSearchEnd.TabStop = false;
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearch.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonSearch.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearch.Image")));
            this.buttonSearch.Location = new System.Drawing.Point(591, 10);
            this.buttonSearch.MaximumSize = new System.Drawing.Size(29, 24);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(29, 24);
            this.buttonSearch.TabIndex = 90;
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.RefreshListFirst_Click);
            // 
            // labelSearchStart
            // 
            this.labelSearchStart.BackColor = System.Drawing.Color.Transparent;
            this.labelSearchStart.Location = new System.Drawing.Point(5, 12);
            this.labelSearchStart.Name = "labelSearchStart";
            this.labelSearchStart.Size = new System.Drawing.Size(112, 20);
            this.labelSearchStart.TabIndex = 0;
            this.labelSearchStart.Text = "วันที่ เริ่มต้น";
            this.labelSearchStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSearchEnd
            // 
            this.labelSearchEnd.BackColor = System.Drawing.Color.Transparent;
            this.labelSearchEnd.Location = new System.Drawing.Point(301, 12);
            this.labelSearchEnd.Name = "labelSearchEnd";
            this.labelSearchEnd.Size = new System.Drawing.Size(108, 20);
            this.labelSearchEnd.TabIndex = 1;
            this.labelSearchEnd.Text = "วันที่ สิ้นสุด";
            this.labelSearchEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateSearchStart
            // 
            this.dateSearchStart.Location = new System.Drawing.Point(124, 11);
            this.dateSearchStart.Name = "dateSearchStart";
            this.dateSearchStart.Size = new System.Drawing.Size(168, 26);
            this.dateSearchStart.TabIndex = 2;
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageDetail.Controls.Add(this.splitContainerControl2);
            this.tabPageDetail.Location = new System.Drawing.Point(4, 27);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Size = new System.Drawing.Size(752, 438);
            this.tabPageDetail.TabIndex = 2;
            this.tabPageDetail.Text = "Detail";
            this.tabPageDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.tabDrawItem);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.dateDetailEnd);
            this.splitContainerControl2.Panel1.Controls.Add(this.labelDetailStart);
            this.splitContainerControl2.Panel1.Controls.Add(this.buttonDetailSearch);
            this.splitContainerControl2.Panel1.Controls.Add(this.labelDetailEnd);
            this.splitContainerControl2.Panel1.Controls.Add(this.dateDetailStart);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.gridControlDetail);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(752, 438);
            this.splitContainerControl2.SplitterPosition = 48;
            this.splitContainerControl2.TabIndex = 92;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // dateDetailEnd
            // 
            this.dateDetailEnd.Location = new System.Drawing.Point(442, 10);
            this.dateDetailEnd.Name = "dateDetailEnd";
            this.dateDetailEnd.Size = new System.Drawing.Size(168, 26);
            this.dateDetailEnd.TabIndex = 0;
            this.dateDetailEnd.TabStop = false;
            // 
            // labelDetailStart
            // 
            this.labelDetailStart.BackColor = System.Drawing.Color.Transparent;
            this.labelDetailStart.Location = new System.Drawing.Point(30, 12);
            this.labelDetailStart.Name = "labelDetailStart";
            this.labelDetailStart.Size = new System.Drawing.Size(112, 20);
            this.labelDetailStart.TabIndex = 1;
            this.labelDetailStart.Text = "วันที่ เริ่มต้น";
            this.labelDetailStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonDetailSearch
            // 
            this.buttonDetailSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonDetailSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDetailSearch.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonDetailSearch.Image = ((System.Drawing.Image)(resources.GetObject("buttonDetailSearch.Image")));
            this.buttonDetailSearch.Location = new System.Drawing.Point(616, 10);
            this.buttonDetailSearch.MaximumSize = new System.Drawing.Size(29, 24);
            this.buttonDetailSearch.Name = "buttonDetailSearch";
            this.buttonDetailSearch.Size = new System.Drawing.Size(29, 24);
            this.buttonDetailSearch.TabIndex = 90;
            this.buttonDetailSearch.UseVisualStyleBackColor = false;
            this.buttonDetailSearch.Click += new System.EventHandler(this.RefreshListSecond_Click);
            // 
            // labelDetailEnd
            // 
            this.labelDetailEnd.BackColor = System.Drawing.Color.Transparent;
            this.labelDetailEnd.Location = new System.Drawing.Point(331, 11);
            this.labelDetailEnd.Name = "labelDetailEnd";
            this.labelDetailEnd.Size = new System.Drawing.Size(106, 20);
            this.labelDetailEnd.TabIndex = 2;
            this.labelDetailEnd.Text = "วันที่ สิ้นสุด";
            this.labelDetailEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateDetailStart
            // 
            this.dateDetailStart.Location = new System.Drawing.Point(149, 10);
            this.dateDetailStart.Name = "dateDetailStart";
            this.dateDetailStart.Size = new System.Drawing.Size(168, 26);
            this.dateDetailStart.TabIndex = 0;
            this.dateDetailStart.TabStop = false;
            // 
            // dvPurchase
            // 
            this.dvPurchase.AllowDelete = false;
            this.dvPurchase.AllowEdit = false;
            this.dvPurchase.AllowNew = false;
            this.dvPurchase.Table = this.dsInventory1.Purchase;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvSalesR
            // 
            this.dvSalesR.Sort = "ModifiedDate";
            this.dvSalesR.Table = this.dsInventory1.SalesR;
            // 
            // dvPurchaseR
            // 
            this.dvPurchaseR.AllowDelete = false;
            this.dvPurchaseR.AllowEdit = false;
            this.dvPurchaseR.Sort = "RefCode";
            this.dvPurchaseR.Table = this.dsInventory1.PurchaseR;
            // 
            // dvTaxTable
            // 
            this.dvTaxTable.AllowDelete = false;
            this.dvTaxTable.AllowEdit = false;
            this.dvTaxTable.Table = this.dsCommon1.TaxTable;
            // 
            // dataGridTextBoxColumnName
            // 
            this.dataGridTextBoxColumnName.Format = "";
            this.dataGridTextBoxColumnName.FormatInfo = null;
            this.dataGridTextBoxColumnName.MappingName = "CompanyName";
            this.dataGridTextBoxColumnName.ReadOnly = true;
            this.dataGridTextBoxColumnName.Width = 200;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // dvReportTemplate
            // 
            this.dvReportTemplate.Table = this.dsCommon1.ReportTemplate;
            // 
            // dvMiscTable
            // 
            this.dvMiscTable.AllowDelete = false;
            this.dvMiscTable.AllowEdit = false;
            this.dvMiscTable.AllowNew = false;
            this.dvMiscTable.Sort = "SeqNo";
            this.dvMiscTable.Table = this.dsCommon1.MiscTable;
            // 
            // dvGLTran
            // 
            this.dvGLTran.Table = this.dsAccount1.GLTran;
            // 
            // dvSOReport
            // 
            this.dvSOReport.Table = this.dsInventory1.SOReport;
            // 
            // dvBankList
            // 
            this.dvBankList.Table = this.dsCommon1.Bank;
            // 
            // dvBankDetailR11
            // 
            this.dvBankDetailR11.Table = this.dsBank1.BankDetailR11;
            // 
            // FrmBankDeposit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(760, 469);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBankDeposit";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "2625";
            this.Text = "บันทึกรับฝากธนาคาร";
            this.Activated += new System.EventHandler(this.FrmBankDeposit_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmBankDeposit_Closing);
            this.Load += new System.EventHandler(this.FrmBankDeposit_Load);
            // (no such handler) this.Shown += new System.EventHandler(this.FrmBankDeposit_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmBankDeposit_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmBankDeposit_RecordModified);
            this.Enter += new System.EventHandler(this.FrmBankDeposit_Activated);
            // (no such handler) this.Move += new System.EventHandler(this.FrmBankDeposit_Move);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBankDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBank1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBankR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAccountType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDNRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDNStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDNTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDNTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBank)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageEntry.ResumeLayout(false);
            this.panelEntry.ResumeLayout(false);
            this.panelEntry.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panelHidden.ResumeLayout(false);
            this.panelHidden.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAttachment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAccInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpPayee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).EndInit();
            this.tabPageSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.tabPageDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankDetailR11)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
