using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
namespace LorveNia
{
	public partial class FrmBankBilling : MDIForm
	{
	    void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankBilling));
            this.sampleChildView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colchkitemname5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colchkitemdescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colchkitemunitprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colchkitemdiscountrate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colchkitemamount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.DvBillingNoticeR = new System.Data.DataView();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.sampleMasterView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colive_date5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_currency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_credit_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_debit_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_balance_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_customer_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_narration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colve_nature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sampleChildView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colitemname31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colwharemousername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coli_quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coli_rate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltaxamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_rate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.coliveis_conversions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.DvSalesR = new System.Data.DataView();
            this.dsInventory1 = new LorveNia.dsInventory();
            this.sampleMasterView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colive_inbillno5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_date8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltaxper = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_netamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_currency9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExchangeRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLocalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalLocalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_customer_name9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_narration2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.coive_AccType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colive_AccName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsAccount1 = new LorveNia.dsAccount();
            this.dvBillingNotice = new System.Data.DataView();
            this.DvReport = new System.Data.DataView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.plView = new AccPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.dtpdcreqdate = new System.Windows.Forms.DateTimePicker();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.dcgridview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dcselect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colive_date10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colive_alias1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colive_refno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.coldebitamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colive_narration1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colive_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.bnkDC = new bk();
            this.DvBankR = new System.Data.DataView();
            this.btnautoconfig = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.dtpJOcreq_date = new System.Windows.Forms.DateTimePicker();
            this.dtJOpcreqdate = new System.Windows.Forms.DateTimePicker();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.dtpreqdate = new System.Windows.Forms.DateTimePicker();
            this.txtJOpvRefNo = new System.Windows.Forms.TextBox();
            this.txtPvRefno = new System.Windows.Forms.TextBox();
            this.txtJOpvalias = new System.Windows.Forms.TextBox();
            this.txtpvalias = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.chkpvmethod = new System.Windows.Forms.CheckBox();
            this.lbluser = new System.Windows.Forms.Label();
            this.lblrqstdate = new System.Windows.Forms.Label();
            this.cbpvtype = new System.Windows.Forms.ComboBox();
            this.dtprqstdate = new System.Windows.Forms.DateTimePicker();
            this.label31 = new System.Windows.Forms.Label();
            this.lblrawstdate = new System.Windows.Forms.Label();
            this.dtpinvdate = new System.Windows.Forms.ComboBox();
            this.chkStopPayment = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btndcpView = new System.Windows.Forms.Button();
            this.lblAsOnDate1 = new System.Windows.Forms.Label();
            this.dtdcpAsOnDate = new System.Windows.Forms.DateTimePicker();
            this.lblbydate1 = new System.Windows.Forms.Label();
            this.dtdcpByDate = new System.Windows.Forms.DateTimePicker();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.Jobtn = new System.Windows.Forms.Button();
            this.dtJOAsOnDate = new System.Windows.Forms.DateTimePicker();
            this.lbljoby = new System.Windows.Forms.Label();
            this.dtjoby = new System.Windows.Forms.DateTimePicker();
            this.Lbljoason = new System.Windows.Forms.Label();
            this.dvPurchase = new System.Data.DataView();
            this.dvAccount = new System.Data.DataView();
            this.dvCustomer = new System.Data.DataView();
            this.DvBankConfigR = new System.Data.DataView();
            this.DvBankDetail1 = new System.Data.DataView();
            this.dataGridTextBoxColumn24 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.BankHelpProvider = new System.Windows.Forms.HelpProvider();
            this.DvJobOrder = new System.Data.DataView();
            this.dvMisc = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.sampleChildView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBillingNoticeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleMasterView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleChildView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvSalesR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleMasterView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBillingNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvReport)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.plView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dcgridview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bnkDC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBankR)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.Windows.Forms.Control)(this.splitContainerControl1)).SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            ((System.Windows.Forms.Control)(this.splitContainerControl2)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBankConfigR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBankDetail1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvJobOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc)).BeginInit();
            this.SuspendLayout();
            // 
            // sampleChildView
            // 
            this.sampleChildView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colchkitemname5,
            this.colchkitemdescription,
            this.colchkitemunitprice,
            this.colchkitemdiscountrate,
            this.colchkitemamount1});
            this.sampleChildView.GridControl = this.gridControl1;
            this.sampleChildView.Name = "sampleChildView";
            this.sampleChildView.OptionsBehavior.Editable = false;
            this.sampleChildView.OptionsView.ShowGroupPanel = false;
            // 
            // colchkitemname5
            // 
            this.colchkitemname5.Caption = "Item Name";
            this.colchkitemname5.FieldName = "chkitemname";
            this.colchkitemname5.Name = "colchkitemname5";
            this.colchkitemname5.Visible = true;
            this.colchkitemname5.VisibleIndex = 0;
            // 
            // colchkitemdescription
            // 
            this.colchkitemdescription.Caption = "Description";
            this.colchkitemdescription.DisplayFormat.FormatString = "d";
            this.colchkitemdescription.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colchkitemdescription.FieldName = "chkitemdescription";
            this.colchkitemdescription.Name = "colchkitemdescription";
            this.colchkitemdescription.Visible = true;
            this.colchkitemdescription.VisibleIndex = 1;
            // 
            // colchkitemunitprice
            // 
            this.colchkitemunitprice.Caption = "Cash Credit";
            this.colchkitemunitprice.DisplayFormat.FormatString = "n2";
            this.colchkitemunitprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colchkitemunitprice.FieldName = "chksrunitprice";
            this.colchkitemunitprice.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colchkitemunitprice.Name = "colchkitemunitprice";
            this.colchkitemunitprice.Visible = true;
            this.colchkitemunitprice.VisibleIndex = 2;
            // 
            // colchkitemdiscountrate
            // 
            this.colchkitemdiscountrate.Caption = "Cash Debit";
            this.colchkitemdiscountrate.DisplayFormat.FormatString = "n2";
            this.colchkitemdiscountrate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colchkitemdiscountrate.FieldName = "chkitemdiscountrate";
            this.colchkitemdiscountrate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colchkitemdiscountrate.Name = "colchkitemdiscountrate";
            this.colchkitemdiscountrate.Visible = true;
            this.colchkitemdiscountrate.VisibleIndex = 3;
            // 
            // colchkitemamount1
            // 
            this.colchkitemamount1.Caption = "Amount";
            this.colchkitemamount1.DisplayFormat.FormatString = "n2";
            this.colchkitemamount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colchkitemamount1.FieldName = "chksritemamount";
            this.colchkitemamount1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colchkitemamount1.Name = "colchkitemamount1";
            this.colchkitemamount1.Visible = true;
            this.colchkitemamount1.VisibleIndex = 4;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.DvBillingNoticeR;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.sampleChildView;
            gridLevelNode1.RelationName = "billingnotice1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.sampleMasterView;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(725, 380);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.sampleMasterView,
            this.sampleChildView});
            // 
            // DvBillingNoticeR
            // 
            this.DvBillingNoticeR.AllowDelete = false;
            this.DvBillingNoticeR.AllowEdit = false;
            this.DvBillingNoticeR.Table = this.dsCommon1.BillingNoticeR;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sampleMasterView
            // 
            this.sampleMasterView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colive_date5,
            this.colive_currency,
            this.colive_credit_amount,
            this.colive_debit_amount,
            this.colive_balance_amount,
            this.colive_customer_name,
            this.colive_narration,
            this.colve_nature});
            this.sampleMasterView.GridControl = this.gridControl1;
            this.sampleMasterView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.sampleMasterView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ive_debit_amount", this.colive_debit_amount, "{0:n2}")});
            this.sampleMasterView.Name = "sampleMasterView";
            this.sampleMasterView.OptionsBehavior.Editable = false;
            this.sampleMasterView.OptionsDetail.ShowDetailTabs = false;
            this.sampleMasterView.OptionsView.ShowFooter = true;
            this.sampleMasterView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // colive_date5
            // 
            this.colive_date5.Caption = "Date";
            this.colive_date5.FieldName = "ive_date";
            this.colive_date5.Name = "colive_date5";
            this.colive_date5.Visible = true;
            this.colive_date5.VisibleIndex = 0;
            this.colive_date5.Width = 104;
            // 
            // colive_currency
            // 
            this.colive_currency.Caption = "Ref No.";
            this.colive_currency.DisplayFormat.FormatString = "d";
            this.colive_currency.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colive_currency.FieldName = "ive_currency";
            this.colive_currency.Name = "colive_currency";
            this.colive_currency.Visible = true;
            this.colive_currency.VisibleIndex = 1;
            this.colive_currency.Width = 104;
            // 
            // colive_credit_amount
            // 
            this.colive_credit_amount.Caption = "Amount";
            this.colive_credit_amount.DisplayFormat.FormatString = "d";
            this.colive_credit_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colive_credit_amount.FieldName = "ive_credit_amount";
            this.colive_credit_amount.Name = "colive_credit_amount";
            this.colive_credit_amount.Visible = true;
            this.colive_credit_amount.VisibleIndex = 2;
            this.colive_credit_amount.Width = 104;
            // 
            // colive_debit_amount
            // 
            this.colive_debit_amount.Caption = "Cash";
            this.colive_debit_amount.DisplayFormat.FormatString = "n2";
            this.colive_debit_amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colive_debit_amount.FieldName = "ive_debit_amount";
            this.colive_debit_amount.GroupFormat.FormatString = "n2";
            this.colive_debit_amount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colive_debit_amount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colive_debit_amount.Name = "colive_debit_amount";
            this.colive_debit_amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ive_debit_amount", "{0:n2}")});
            this.colive_debit_amount.Visible = true;
            this.colive_debit_amount.VisibleIndex = 3;
            this.colive_debit_amount.Width = 104;
            // 
            // colive_balance_amount
            // 
            this.colive_balance_amount.Caption = "Acc Type";
            this.colive_balance_amount.FieldName = "ive_balance_amount";
            this.colive_balance_amount.Name = "colive_balance_amount";
            this.colive_balance_amount.Visible = true;
            this.colive_balance_amount.VisibleIndex = 4;
            this.colive_balance_amount.Width = 146;
            // 
            // colive_customer_name
            // 
            this.colive_customer_name.Caption = "Bank Name";
            this.colive_customer_name.FieldName = "ive_customer_name";
            this.colive_customer_name.Name = "colive_customer_name";
            this.colive_customer_name.Visible = true;
            this.colive_customer_name.VisibleIndex = 5;
            this.colive_customer_name.Width = 109;
            // 
            // colive_narration
            // 
            this.colive_narration.Caption = "Narration";
            this.colive_narration.FieldName = "ive_narration";
            this.colive_narration.Name = "colive_narration";
            this.colive_narration.Visible = true;
            this.colive_narration.VisibleIndex = 6;
            this.colive_narration.Width = 50;
            // 
            // colve_nature
            // 
            this.colve_nature.Caption = "colve_nature";
            this.colve_nature.DisplayFormat.FormatString = "d";
            this.colve_nature.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colve_nature.FieldName = "ive_nature";
            this.colve_nature.Name = "colve_nature";
            this.colve_nature.Visible = true;
            this.colve_nature.VisibleIndex = 7;
            // 
            // sampleChildView2
            // 
            this.sampleChildView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colitemname31,
            this.colwharemousername,
            this.coli_quantity,
            this.coli_rate,
            this.coltaxamount,
            this.colive_rate,
            this.coliveis_conversions});
            this.sampleChildView2.GridControl = this.gridControl2;
            this.sampleChildView2.Name = "sampleChildView2";
            this.sampleChildView2.OptionsBehavior.Editable = false;
            this.sampleChildView2.OptionsView.ShowGroupPanel = false;
            // 
            // colitemname31
            // 
            this.colitemname31.Caption = "Item Name";
            this.colitemname31.FieldName = "itemname3";
            this.colitemname31.Name = "colitemname31";
            this.colitemname31.Visible = true;
            this.colitemname31.VisibleIndex = 0;
            this.colitemname31.Width = 110;
            // 
            // colwharemousername
            // 
            this.colwharemousername.Caption = "Warehouse";
            this.colwharemousername.FieldName = "wharemousername";
            this.colwharemousername.Name = "colwharemousername";
            this.colwharemousername.Visible = true;
            this.colwharemousername.VisibleIndex = 1;
            this.colwharemousername.Width = 175;
            // 
            // coli_quantity
            // 
            this.coli_quantity.Caption = "Quantity";
            this.coli_quantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coli_quantity.FieldName = "i_quantity";
            this.coli_quantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.coli_quantity.Name = "coli_quantity";
            this.coli_quantity.Visible = true;
            this.coli_quantity.VisibleIndex = 2;
            this.coli_quantity.Width = 71;
            // 
            // coli_rate
            // 
            this.coli_rate.Caption = "Unit Rate";
            this.coli_rate.DisplayFormat.FormatString = "n2";
            this.coli_rate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coli_rate.FieldName = "i_rate";
            this.coli_rate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.coli_rate.Name = "coli_rate";
            this.coli_rate.Visible = true;
            this.coli_rate.VisibleIndex = 3;
            this.coli_rate.Width = 71;
            // 
            // coltaxamount
            // 
            this.coltaxamount.Caption = "Amount";
            this.coltaxamount.DisplayFormat.FormatString = "n2";
            this.coltaxamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltaxamount.FieldName = "ive_grossamount";
            this.coltaxamount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.coltaxamount.Name = "coltaxamount";
            this.coltaxamount.Visible = true;
            this.coltaxamount.VisibleIndex = 4;
            // 
            // colive_rate
            // 
            this.colive_rate.Caption = "Discount%";
            this.colive_rate.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colive_rate.FieldName = "ive_rate";
            this.colive_rate.Name = "colive_rate";
            this.colive_rate.Visible = true;
            this.colive_rate.VisibleIndex = 5;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.DisplayMember = "AccountName";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "AccountID";
            // 
            // coliveis_conversions
            // 
            this.coliveis_conversions.Caption = "Narration";
            this.coliveis_conversions.FieldName = "ive_narration";
            this.coliveis_conversions.Name = "coliveis_conversions";
            this.coliveis_conversions.Width = 20;
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.DvSalesR;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode2.LevelTemplate = this.sampleChildView2;
            gridLevelNode2.RelationName = "relationInvoiceNo";
            this.gridControl2.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.sampleMasterView1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2});
            this.gridControl2.Size = new System.Drawing.Size(725, 379);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.sampleMasterView1,
            this.sampleChildView2});
            // 
            // DvSalesR
            // 
            this.DvSalesR.Sort = "wharemousername";
            this.DvSalesR.Table = this.dsInventory1.SalesR;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sampleMasterView1
            // 
            this.sampleMasterView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colive_inbillno5,
            this.colive_date8,
            this.coltaxper,
            this.colive_netamount,
            this.colive_currency9,
            this.colExchangeRate,
            this.coLocalAmount,
            this.colTaxAmount1,
            this.colTotalLocalAmount,
            this.colive_customer_name9,
            this.colive_narration2,
            this.coive_AccType,
            this.colive_AccName});
            this.sampleMasterView1.GridControl = this.gridControl2;
            this.sampleMasterView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.sampleMasterView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxRate", this.colive_netamount, "{0:n2}")});
            this.sampleMasterView1.Name = "sampleMasterView1";
            this.sampleMasterView1.OptionsBehavior.Editable = false;
            this.sampleMasterView1.OptionsDetail.ShowDetailTabs = false;
            this.sampleMasterView1.OptionsView.ShowFooter = true;
            this.sampleMasterView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            // 
            // colive_inbillno5
            // 
            this.colive_inbillno5.Caption = "Date";
            this.colive_inbillno5.FieldName = "ive_date";
            this.colive_inbillno5.Name = "colive_inbillno5";
            this.colive_inbillno5.Visible = true;
            this.colive_inbillno5.VisibleIndex = 0;
            // 
            // colive_date8
            // 
            this.colive_date8.Caption = "Ref No.";
            this.colive_date8.DisplayFormat.FormatString = "d";
            this.colive_date8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colive_date8.FieldName = "ive_inbillno";
            this.colive_date8.Name = "colive_date8";
            this.colive_date8.Visible = true;
            this.colive_date8.VisibleIndex = 1;
            // 
            // coltaxper
            // 
            this.coltaxper.Caption = "Tax Type";
            this.coltaxper.DisplayFormat.FormatString = "d";
            this.coltaxper.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coltaxper.FieldName = "TaxType";
            this.coltaxper.Name = "coltaxper";
            this.coltaxper.Visible = true;
            this.coltaxper.VisibleIndex = 2;
            // 
            // colive_netamount
            // 
            this.colive_netamount.Caption = "Tax Group";
            this.colive_netamount.DisplayFormat.FormatString = "n2";
            this.colive_netamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colive_netamount.FieldName = "TaxRate";
            this.colive_netamount.GroupFormat.FormatString = "n2";
            this.colive_netamount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colive_netamount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colive_netamount.Name = "colive_netamount";
            this.colive_netamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxRate", "{0:n2}")});
            this.colive_netamount.Visible = true;
            this.colive_netamount.VisibleIndex = 3;
            // 
            // colive_currency9
            // 
            this.colive_currency9.Caption = "Amount";
            this.colive_currency9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colive_currency9.FieldName = "ive_currency";
            this.colive_currency9.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colive_currency9.Name = "colive_currency9";
            this.colive_currency9.Visible = true;
            this.colive_currency9.VisibleIndex = 4;
            // 
            // colExchangeRate
            // 
            this.colExchangeRate.Caption = "Exchange Rate";
            this.colExchangeRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExchangeRate.FieldName = "ive_exchangerate";
            this.colExchangeRate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colExchangeRate.Name = "colExchangeRate";
            this.colExchangeRate.Visible = true;
            this.colExchangeRate.VisibleIndex = 5;
            // 
            // coLocalAmount
            // 
            this.coLocalAmount.Caption = "Local Amount";
            this.coLocalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coLocalAmount.FieldName = "ive_amount";
            this.coLocalAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.coLocalAmount.Name = "coLocalAmount";
            this.coLocalAmount.Visible = true;
            this.coLocalAmount.VisibleIndex = 6;
            // 
            // colTaxAmount1
            // 
            this.colTaxAmount1.Caption = "Tax Amount";
            this.colTaxAmount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxAmount1.FieldName = "ive_localgrossamount";
            this.colTaxAmount1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxAmount1.Name = "colTaxAmount1";
            this.colTaxAmount1.Visible = true;
            this.colTaxAmount1.VisibleIndex = 7;
            // 
            // colTotalLocalAmount
            // 
            this.colTotalLocalAmount.Caption = "Total Local Amount";
            this.colTotalLocalAmount.DisplayFormat.FormatString = "n2";
            this.colTotalLocalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalLocalAmount.FieldName = "ive_localnetamount";
            this.colTotalLocalAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTotalLocalAmount.Name = "colTotalLocalAmount";
            this.colTotalLocalAmount.Visible = true;
            this.colTotalLocalAmount.VisibleIndex = 8;
            // 
            // colive_customer_name9
            // 
            this.colive_customer_name9.Caption = "Ref";
            this.colive_customer_name9.FieldName = "ive_customer_name";
            this.colive_customer_name9.Name = "colive_customer_name9";
            this.colive_customer_name9.Visible = true;
            this.colive_customer_name9.VisibleIndex = 9;
            this.colive_customer_name9.Width = 175;
            // 
            // colive_narration2
            // 
            this.colive_narration2.Caption = "Customer";
            this.colive_narration2.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colive_narration2.FieldName = "ive_narration";
            this.colive_narration2.Name = "colive_narration2";
            this.colive_narration2.Visible = true;
            this.colive_narration2.VisibleIndex = 10;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DisplayMember = "AccountName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "AccountID";
            // 
            // coive_AccType
            // 
            this.coive_AccType.Caption = "Type";
            this.coive_AccType.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coive_AccType.FieldName = "ive_AccType";
            this.coive_AccType.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.coive_AccType.Name = "coive_AccType";
            this.coive_AccType.Visible = true;
            this.coive_AccType.VisibleIndex = 11;
            // 
            // colive_AccName
            // 
            this.colive_AccName.Caption = "Account";
            this.colive_AccName.FieldName = "ive_AccName";
            this.colive_AccName.Name = "colive_AccName";
            this.colive_AccName.Visible = true;
            this.colive_AccName.VisibleIndex = 12;
            this.colive_AccName.Width = 125;
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvBillingNotice
            // 
            this.dvBillingNotice.Table = this.dsCommon1.BillingNoticeDetail;
            // 
            // DvReport
            // 
            this.DvReport.Table = this.dsCommon1.BillingNotice;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(733, 462);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.Click += new System.EventHandler(this.FrmBankBillingTabControlSelected);
            // (no such handler) this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage1.Controls.Add(this.plView);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(725, 431);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Payment";
            this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
            // 
            // plView
            // 
            this.plView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.plView.Controls.Add(this.checkBox1);
            this.plView.Controls.Add(this.label33);
            this.plView.Controls.Add(this.dtpdcreqdate);
            this.plView.Controls.Add(this.gridControl3);
            this.plView.Controls.Add(this.bnkDC);
            this.plView.Controls.Add(this.btnautoconfig);
            this.plView.Controls.Add(this.label32);
            this.plView.Controls.Add(this.dtpJOcreq_date);
            this.plView.Controls.Add(this.dtJOpcreqdate);
            this.plView.Controls.Add(this.label30);
            this.plView.Controls.Add(this.label29);
            this.plView.Controls.Add(this.dtpreqdate);
            this.plView.Controls.Add(this.txtJOpvRefNo);
            this.plView.Controls.Add(this.txtPvRefno);
            this.plView.Controls.Add(this.txtJOpvalias);
            this.plView.Controls.Add(this.txtpvalias);
            this.plView.Controls.Add(this.label36);
            this.plView.Controls.Add(this.chkpvmethod);
            this.plView.Controls.Add(this.lbluser);
            this.plView.Controls.Add(this.lblrqstdate);
            this.plView.Controls.Add(this.cbpvtype);
            this.plView.Controls.Add(this.dtprqstdate);
            this.plView.Controls.Add(this.label31);
            this.plView.Controls.Add(this.lblrawstdate);
            this.plView.Controls.Add(this.dtpinvdate);
            this.plView.Controls.Add(this.chkStopPayment);
            this.plView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plView.Location = new System.Drawing.Point(0, 0);
            this.plView.Name = "plView";
            this.plView.Size = new System.Drawing.Size(725, 431);
            this.plView.TabIndex = 30;
            this.plView.Click += new System.EventHandler(this.FrmBankBillingTabControlSelected);
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(412, 119);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(133, 20);
            this.checkBox1.TabIndex = 119;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "Autho req required";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label33.Location = new System.Drawing.Point(8, 93);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(115, 20);
            this.label33.TabIndex = 118;
            this.label33.Text = "Authorsation Req";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpdcreqdate
            // 
            this.dtpdcreqdate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpdcreqdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpdcreqdate.Location = new System.Drawing.Point(129, 91);
            this.dtpdcreqdate.Name = "dtpdcreqdate";
            this.dtpdcreqdate.Size = new System.Drawing.Size(167, 26);
            this.dtpdcreqdate.TabIndex = 4;
            this.dtpdcreqdate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // (no such handler) this.dtpdcreqdate.ValueChanged += new System.EventHandler(this.dtbillno_ValueChanged);
            // (no such handler) this.dtpdcreqdate.DropDown += new System.EventHandler(this.tp_DropDown);
            // (no such handler) this.dtpdcreqdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtbillno_KeyDown);
            // (no such handler) this.dtpdcreqdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtbillno_KeyPress);
            // (no such handler) this.dtpdcreqdate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dt1_MouseDown);
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = this.dvBillingNotice;
            this.gridControl3.Location = new System.Drawing.Point(25, 186);
            this.gridControl3.MainView = this.dcgridview;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2,
            this.TextAmount,
            this.repositoryItemTextEdit5,
            this.dateEdit,
            this.repositoryItemTextEdit1,
            this.repositoryItemDateEdit1,
            this.repositoryItemCheckEdit1});
            this.gridControl3.Size = new System.Drawing.Size(675, 197);
            this.gridControl3.TabIndex = 116;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dcgridview});
            // (no such handler) this.gridControl3.DoubleClick += new System.EventHandler(this.gridControl3_DoubleClick);
            // 
            // dcgridview
            // 
            this.dcgridview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dcselect,
            this.colive_date10,
            this.colive_alias1,
            this.colive_refno,
            this.coldebitamount,
            this.colive_narration1,
            this.colive_time});
            this.dcgridview.GridControl = this.gridControl3;
            this.dcgridview.Name = "dcgridview";
            this.dcgridview.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.dcgridview.OptionsFilter.AllowFilterEditor = false;
            this.dcgridview.OptionsNavigation.EnterMoveNextColumn = true;
            this.dcgridview.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.dcgridview.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.dcgridview.OptionsView.RowAutoHeight = true;
            this.dcgridview.OptionsView.ShowFooter = true;
            this.dcgridview.OptionsView.ShowGroupPanel = false;
            // (no such handler) this.dcgridview.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.dcgridview_CustomDrawColumnHeader);
            this.dcgridview.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewGroup_PopupMenuShowing);
            // (no such handler) this.dcgridview.Click += new System.EventHandler(this.dcgridview_Click);
            // 
            // dcselect
            // 
            this.dcselect.Caption = " ";
            this.dcselect.ColumnEdit = this.repositoryItemCheckEdit1;
            this.dcselect.FieldName = "billeffectiveamount";
            this.dcselect.Name = "dcselect";
            this.dcselect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.dcselect.OptionsColumn.ShowCaption = false;
            this.dcselect.Visible = true;
            this.dcselect.VisibleIndex = 0;
            this.dcselect.Width = 49;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // (no such handler) this.repositoryItemCheckEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit5_EditValueChanged);
            // 
            // colive_date10
            // 
            this.colive_date10.Caption = "Ref";
            this.colive_date10.ColumnEdit = this.repositoryItemTextEdit5;
            this.colive_date10.FieldName = "ive_inbillno";
            this.colive_date10.Name = "colive_date10";
            this.colive_date10.Visible = true;
            this.colive_date10.VisibleIndex = 1;
            this.colive_date10.Width = 92;
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // (no such handler) this.repositoryItemTextEdit5.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit5_EditValueChanged);
            // (no such handler) this.repositoryItemTextEdit5.Leave += new System.EventHandler(this.repositoryItemTextEdit5_Leave);
            // 
            // colive_alias1
            // 
            this.colive_alias1.Caption = "Date";
            this.colive_alias1.ColumnEdit = this.dateEdit;
            this.colive_alias1.DisplayFormat.FormatString = "d";
            this.colive_alias1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colive_alias1.FieldName = "ive_date";
            this.colive_alias1.Name = "colive_alias1";
            this.colive_alias1.Visible = true;
            this.colive_alias1.VisibleIndex = 2;
            this.colive_alias1.Width = 92;
            // 
            // dateEdit
            // 
            this.dateEdit.AutoHeight = false;
            this.dateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // (no such handler) this.dateEdit.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit5_EditValueChanged);
            // 
            // colive_refno
            // 
            this.colive_refno.Caption = "Amount";
            this.colive_refno.ColumnEdit = this.repositoryItemTextEdit1;
            this.colive_refno.DisplayFormat.FormatString = "n2";
            this.colive_refno.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colive_refno.FieldName = "ive_amount";
            this.colive_refno.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colive_refno.Name = "colive_refno";
            this.colive_refno.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ive_amount", "{0:n2}")});
            this.colive_refno.Visible = true;
            this.colive_refno.VisibleIndex = 3;
            this.colive_refno.Width = 147;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // (no such handler) this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit5_EditValueChanged);
            // (no such handler) this.repositoryItemTextEdit1.Leave += new System.EventHandler(this.repositoryItemTextEdit5_Leave1);
            // 
            // coldebitamount
            // 
            this.coldebitamount.Caption = "Debit Amount";
            this.coldebitamount.ColumnEdit = this.repositoryItemTextEdit2;
            this.coldebitamount.DisplayFormat.FormatString = "n2";
            this.coldebitamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coldebitamount.FieldName = "ive_debit_amount";
            this.coldebitamount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.coldebitamount.Name = "coldebitamount";
            this.coldebitamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ive_debit_amount", "{0:n2}")});
            this.coldebitamount.Visible = true;
            this.coldebitamount.VisibleIndex = 4;
            this.coldebitamount.Width = 106;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // (no such handler) this.repositoryItemTextEdit2.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit5_EditValueChanged);
            // (no such handler) this.repositoryItemTextEdit2.Leave += new System.EventHandler(this.TextAmount_Leave);
            // 
            // colive_narration1
            // 
            this.colive_narration1.Caption = "Narration";
            this.colive_narration1.ColumnEdit = this.TextAmount;
            this.colive_narration1.DisplayFormat.FormatString = "n2";
            this.colive_narration1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colive_narration1.FieldName = "ive_narration";
            this.colive_narration1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colive_narration1.Name = "colive_narration1";
            this.colive_narration1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ive_narration", "{0:n2}")});
            this.colive_narration1.Visible = true;
            this.colive_narration1.VisibleIndex = 5;
            this.colive_narration1.Width = 96;
            // 
            // TextAmount
            // 
            this.TextAmount.AutoHeight = false;
            this.TextAmount.Name = "TextAmount";
            // (no such handler) this.TextAmount.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit5_EditValueChanged);
            // (no such handler) this.TextAmount.Leave += new System.EventHandler(this.repositoryItemTextEdit5_Leave);
            // 
            // colive_time
            // 
            this.colive_time.Caption = "Doc Date";
            this.colive_time.ColumnEdit = this.repositoryItemDateEdit1;
            this.colive_time.DisplayFormat.FormatString = "d";
            this.colive_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colive_time.FieldName = "ive_time";
            this.colive_time.Name = "colive_time";
            this.colive_time.Visible = true;
            this.colive_time.VisibleIndex = 6;
            this.colive_time.Width = 72;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // (no such handler) this.repositoryItemDateEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit5_EditValueChanged);
            // 
            // bnkDC
            // 
            this.bnkDC.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.DvReport, "i_AccountID", true));
            this.bnkDC.EnterMoveNextControl = true;
            this.bnkDC.Location = new System.Drawing.Point(412, 14);
            this.bnkDC.MinimumSize = new System.Drawing.Size(0, 24);
            this.bnkDC.Name = "bnkDC";
            this.bnkDC.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.bnkDC.Properties.AutoHeight = false;
            this.bnkDC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bnkDC.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.bnkDC.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountID", "AccountID", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AccountName", "AccountName", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.bnkDC.Properties.DataSource = this.DvBankR;
            this.bnkDC.Properties.DisplayMember = "AccountName";
            this.bnkDC.Properties.DropDownRows = 10;
            this.bnkDC.Properties.NullText = "";
            this.bnkDC.Properties.PopupWidth = 400;
            this.bnkDC.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.bnkDC.Properties.ShowFooter = false;
            this.bnkDC.Properties.SortColumnIndex = 1;
            this.bnkDC.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.bnkDC.Properties.ValueMember = "AccountID";
            this.bnkDC.Size = new System.Drawing.Size(288, 24);
            this.bnkDC.TabIndex = 1;
            // (no such handler) this.bnkDC.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboBox1_Closed);
            // (no such handler) this.bnkDC.EditValueChanged += new System.EventHandler(this.comboBox1_EditValueChanged);
            // 
            // DvBankR
            // 
            this.DvBankR.Sort = "AccountName";
            this.DvBankR.Table = this.dsCommon1.Customer;
            // 
            // btnautoconfig
            // 
            this.btnautoconfig.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnautoconfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnautoconfig.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnautoconfig.Image = ((System.Drawing.Image)(resources.GetObject("btnautoconfig.Image")));
            this.btnautoconfig.Location = new System.Drawing.Point(586, 146);
            this.btnautoconfig.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnautoconfig.Name = "btnautoconfig";
            this.btnautoconfig.Size = new System.Drawing.Size(29, 24);
            this.btnautoconfig.TabIndex = 92;
            this.btnautoconfig.UseVisualStyleBackColor = false;
            // (no such handler) this.btnautoconfig.Click += new System.EventHandler(this.btnautoconfig_Click);
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label32.Location = new System.Drawing.Point(304, 149);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(101, 20);
            this.label32.TabIndex = 91;
            this.label32.Text = "Certified Req Date";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpJOcreq_date
            // 
            this.dtpJOcreq_date.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpJOcreq_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpJOcreq_date.Location = new System.Drawing.Point(412, 146);
            this.dtpJOcreq_date.Name = "dtpJOcreq_date";
            this.dtpJOcreq_date.Size = new System.Drawing.Size(167, 26);
            this.dtpJOcreq_date.TabIndex = 90;
            this.dtpJOcreq_date.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // dtJOpcreqdate
            // 
            this.dtJOpcreqdate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtJOpcreqdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtJOpcreqdate.Location = new System.Drawing.Point(129, 146);
            this.dtJOpcreqdate.Name = "dtJOpcreqdate";
            this.dtJOpcreqdate.Size = new System.Drawing.Size(166, 26);
            this.dtJOpcreqdate.TabIndex = 85;
            this.dtJOpcreqdate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.Location = new System.Drawing.Point(8, 149);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(115, 20);
            this.label30.TabIndex = 84;
            this.label30.Text = "Certification Date";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.Location = new System.Drawing.Point(304, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(101, 20);
            this.label29.TabIndex = 25;
            this.label29.Text = "Req Date";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpreqdate
            // 
            this.dtpreqdate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpreqdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpreqdate.Location = new System.Drawing.Point(129, 65);
            this.dtpreqdate.Name = "dtpreqdate";
            this.dtpreqdate.Size = new System.Drawing.Size(167, 26);
            this.dtpreqdate.TabIndex = 3;
            this.dtpreqdate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // (no such handler) this.dtpreqdate.ValueChanged += new System.EventHandler(this.dtbillno_ValueChanged);
            // (no such handler) this.dtpreqdate.DropDown += new System.EventHandler(this.tp_DropDown);
            // (no such handler) this.dtpreqdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtbillno_KeyDown);
            // (no such handler) this.dtpreqdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtbillno_KeyPress);
            // (no such handler) this.dtpreqdate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dt1_MouseDown);
            // 
            // txtJOpvRefNo
            // 
            this.txtJOpvRefNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DvReport, "i_ref", true));
            this.txtJOpvRefNo.Location = new System.Drawing.Point(412, 90);
            this.txtJOpvRefNo.Name = "txtJOpvRefNo";
            this.txtJOpvRefNo.Size = new System.Drawing.Size(288, 26);
            this.txtJOpvRefNo.TabIndex = 7;
            this.txtJOpvRefNo.Text = "System";
            // (no such handler) this.txtJOpvRefNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbillno_KeyDown);
            // (no such handler) this.txtJOpvRefNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbillno_KeyPress);
            // 
            // txtPvRefno
            // 
            this.txtPvRefno.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DvReport, "ive_alias", true));
            this.txtPvRefno.Location = new System.Drawing.Point(412, 64);
            this.txtPvRefno.Name = "txtPvRefno";
            this.txtPvRefno.Size = new System.Drawing.Size(288, 26);
            this.txtPvRefno.TabIndex = 6;
            this.txtPvRefno.Text = "System";
            // (no such handler) this.txtPvRefno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbillno_KeyDown);
            // (no such handler) this.txtPvRefno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbillno_KeyPress);
            // 
            // txtJOpvalias
            // 
            this.txtJOpvalias.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DvReport, "i_AccountID", true));
            this.txtJOpvalias.Location = new System.Drawing.Point(412, 38);
            this.txtJOpvalias.Name = "txtJOpvalias";
            this.txtJOpvalias.Size = new System.Drawing.Size(288, 26);
            this.txtJOpvalias.TabIndex = 5;
            this.txtJOpvalias.Text = "System";
            // (no such handler) this.txtJOpvalias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbillno_KeyDown);
            // (no such handler) this.txtJOpvalias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbillno_KeyPress);
            // 
            // txtpvalias
            // 
            this.txtpvalias.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DvReport, "i_Narration", true));
            this.txtpvalias.Location = new System.Drawing.Point(129, 117);
            this.txtpvalias.Name = "txtpvalias";
            this.txtpvalias.Size = new System.Drawing.Size(265, 26);
            this.txtpvalias.TabIndex = 5;
            this.txtpvalias.Text = "System";
            // (no such handler) this.txtpvalias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbillno_KeyDown);
            // (no such handler) this.txtpvalias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbillno_KeyPress);
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.Location = new System.Drawing.Point(304, 13);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(101, 20);
            this.label36.TabIndex = 24;
            this.label36.Text = "Account";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkpvmethod
            // 
            this.chkpvmethod.BackColor = System.Drawing.Color.Transparent;
            this.chkpvmethod.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.DvReport, "ive_ModeOfPayment", true));
            this.chkpvmethod.ForeColor = System.Drawing.Color.Red;
            this.chkpvmethod.Location = new System.Drawing.Point(626, 146);
            this.chkpvmethod.Name = "chkpvmethod";
            this.chkpvmethod.Size = new System.Drawing.Size(91, 20);
            this.chkpvmethod.TabIndex = 0;
            this.chkpvmethod.TabStop = false;
            this.chkpvmethod.Text = "Cheque";
            this.chkpvmethod.UseVisualStyleBackColor = false;
            // (no such handler) this.chkpvmethod.CheckedChanged += new System.EventHandler(this.chkpvmethod_CheckedChanged_1);
            // (no such handler) this.chkpvmethod.Enter += new System.EventHandler(this.chkpvmethod_Enter_1);
            // (no such handler) this.chkpvmethod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkpvmethod_KeyPress);
            // (no such handler) this.chkpvmethod.Leave += new System.EventHandler(this.chkpvmethod_Leave_1);
            // (no such handler) this.chkpvmethod.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkpvmethod_MouseDown_1);
            // 
            // lbluser
            // 
            this.lbluser.BackColor = System.Drawing.Color.Transparent;
            this.lbluser.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbluser.Location = new System.Drawing.Point(8, 13);
            this.lbluser.Name = "lbluser";
            this.lbluser.Size = new System.Drawing.Size(115, 20);
            this.lbluser.TabIndex = 19;
            this.lbluser.Text = "PV Type";
            this.lbluser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblrqstdate
            // 
            this.lblrqstdate.BackColor = System.Drawing.Color.Transparent;
            this.lblrqstdate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblrqstdate.Location = new System.Drawing.Point(8, 39);
            this.lblrqstdate.Name = "lblrqstdate";
            this.lblrqstdate.Size = new System.Drawing.Size(115, 20);
            this.lblrqstdate.TabIndex = 20;
            this.lblrqstdate.Text = "Req. Date";
            this.lblrqstdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbpvtype
            // 
            this.cbpvtype.DataSource = this.DvReport;
            this.cbpvtype.DisplayMember = "BankTypeID";
            this.cbpvtype.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbpvtype.Location = new System.Drawing.Point(129, 13);
            this.cbpvtype.MaxLength = 15;
            this.cbpvtype.Name = "cbpvtype";
            this.cbpvtype.Size = new System.Drawing.Size(167, 26);
            this.cbpvtype.TabIndex = 0;
            this.cbpvtype.ValueMember = "BankTypeID";
            // (no such handler) this.cbpvtype.SelectedIndexChanged += new System.EventHandler(this.cbpvtype_SelectedIndexChanged);
            // (no such handler) this.cbpvtype.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbpvtype_KeyDown);
            // (no such handler) this.cbpvtype.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbpvtype_KeyPress);
            // (no such handler) this.cbpvtype.Validating += new System.ComponentModel.CancelEventHandler(this.cbpvtype_Validating);
            // 
            // dtprqstdate
            // 
            this.dtprqstdate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtprqstdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtprqstdate.Location = new System.Drawing.Point(129, 39);
            this.dtprqstdate.Name = "dtprqstdate";
            this.dtprqstdate.Size = new System.Drawing.Size(167, 26);
            this.dtprqstdate.TabIndex = 2;
            this.dtprqstdate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // (no such handler) this.dtprqstdate.ValueChanged += new System.EventHandler(this.dtbillno_ValueChanged);
            // (no such handler) this.dtprqstdate.DropDown += new System.EventHandler(this.tp_DropDown);
            // (no such handler) this.dtprqstdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtbillno_KeyDown);
            // (no such handler) this.dtprqstdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtbillno_KeyPress);
            // (no such handler) this.dtprqstdate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dt1_MouseDown);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.Location = new System.Drawing.Point(8, 119);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(115, 20);
            this.label31.TabIndex = 22;
            this.label31.Text = "Reference No.";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblrawstdate
            // 
            this.lblrawstdate.BackColor = System.Drawing.Color.Transparent;
            this.lblrawstdate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblrawstdate.Location = new System.Drawing.Point(8, 67);
            this.lblrawstdate.Name = "lblrawstdate";
            this.lblrawstdate.Size = new System.Drawing.Size(115, 20);
            this.lblrawstdate.TabIndex = 21;
            this.lblrawstdate.Text = "Raised Date";
            this.lblrawstdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpinvdate
            // 
            this.dtpinvdate.DisplayMember = "PV";
            this.dtpinvdate.DropDownWidth = 250;
            this.dtpinvdate.ForeColor = System.Drawing.Color.Blue;
            this.dtpinvdate.Location = new System.Drawing.Point(25, 390);
            this.dtpinvdate.Name = "dtpinvdate";
            this.dtpinvdate.Size = new System.Drawing.Size(154, 26);
            this.dtpinvdate.TabIndex = 0;
            this.dtpinvdate.TabStop = false;
            this.dtpinvdate.ValueMember = "ID";
            // 
            // chkStopPayment
            // 
            this.chkStopPayment.BackColor = System.Drawing.Color.Transparent;
            this.chkStopPayment.Location = new System.Drawing.Point(193, 391);
            this.chkStopPayment.Name = "chkStopPayment";
            this.chkStopPayment.Size = new System.Drawing.Size(133, 20);
            this.chkStopPayment.TabIndex = 0;
            this.chkStopPayment.TabStop = false;
            this.chkStopPayment.Text = "Stop Payment";
            this.chkStopPayment.UseVisualStyleBackColor = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage2.Controls.Add(this.splitContainerControl1);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(725, 431);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Cash / Bank details";
            this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl1.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.btndcpView);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblAsOnDate1);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtdcpAsOnDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblbydate1);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtdcpByDate);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(725, 431);
            this.splitContainerControl1.SplitterPosition = 46;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // btndcpView
            // 
            this.btndcpView.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btndcpView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndcpView.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btndcpView.Image = ((System.Drawing.Image)(resources.GetObject("btndcpView.Image")));
            this.btndcpView.Location = new System.Drawing.Point(618, 9);
            this.btndcpView.MaximumSize = new System.Drawing.Size(29, 24);
            this.btndcpView.MinimumSize = new System.Drawing.Size(0, 24);
            this.btndcpView.Name = "btndcpView";
            this.btndcpView.Size = new System.Drawing.Size(29, 24);
            this.btndcpView.TabIndex = 89;
            this.btndcpView.UseVisualStyleBackColor = false;
            this.btndcpView.Click += new System.EventHandler(this.btndcpView_Click);
            // 
            // lblAsOnDate1
            // 
            this.lblAsOnDate1.BackColor = System.Drawing.Color.Transparent;
            this.lblAsOnDate1.Location = new System.Drawing.Point(328, 12);
            this.lblAsOnDate1.Name = "lblAsOnDate1";
            this.lblAsOnDate1.Size = new System.Drawing.Size(108, 20);
            this.lblAsOnDate1.TabIndex = 1;
            this.lblAsOnDate1.Text = "To date";
            this.lblAsOnDate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtdcpAsOnDate
            // 
            this.dtdcpAsOnDate.Location = new System.Drawing.Point(444, 10);
            this.dtdcpAsOnDate.Name = "dtdcpAsOnDate";
            this.dtdcpAsOnDate.Size = new System.Drawing.Size(168, 26);
            this.dtdcpAsOnDate.TabIndex = 0;
            this.dtdcpAsOnDate.TabStop = false;
            // 
            // lblbydate1
            // 
            this.lblbydate1.BackColor = System.Drawing.Color.Transparent;
            this.lblbydate1.Location = new System.Drawing.Point(33, 12);
            this.lblbydate1.Name = "lblbydate1";
            this.lblbydate1.Size = new System.Drawing.Size(110, 20);
            this.lblbydate1.TabIndex = 0;
            this.lblbydate1.Text = "From date";
            this.lblbydate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtdcpByDate
            // 
            this.dtdcpByDate.Location = new System.Drawing.Point(151, 10);
            this.dtdcpByDate.Name = "dtdcpByDate";
            this.dtdcpByDate.Size = new System.Drawing.Size(168, 26);
            this.dtdcpByDate.TabIndex = 0;
            this.dtdcpByDate.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage3.Controls.Add(this.splitContainerControl2);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(725, 431);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Job Order";
            this.tabPage3.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.Jobtn);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtJOAsOnDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.lbljoby);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtjoby);
            this.splitContainerControl2.Panel1.Controls.Add(this.Lbljoason);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.gridControl2);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(725, 431);
            this.splitContainerControl2.SplitterPosition = 47;
            this.splitContainerControl2.TabIndex = 3;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // Jobtn
            // 
            this.Jobtn.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Jobtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Jobtn.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Jobtn.Image = ((System.Drawing.Image)(resources.GetObject("Jobtn.Image")));
            this.Jobtn.Location = new System.Drawing.Point(612, 11);
            this.Jobtn.MaximumSize = new System.Drawing.Size(29, 24);
            this.Jobtn.MinimumSize = new System.Drawing.Size(0, 24);
            this.Jobtn.Name = "Jobtn";
            this.Jobtn.Size = new System.Drawing.Size(29, 24);
            this.Jobtn.TabIndex = 90;
            this.Jobtn.UseVisualStyleBackColor = false;
            this.Jobtn.Click += new System.EventHandler(this.Jobtn_Click);
            // 
            // dtJOAsOnDate
            // 
            this.dtJOAsOnDate.Location = new System.Drawing.Point(438, 11);
            this.dtJOAsOnDate.Name = "dtJOAsOnDate";
            this.dtJOAsOnDate.Size = new System.Drawing.Size(168, 26);
            this.dtJOAsOnDate.TabIndex = 0;
            this.dtJOAsOnDate.TabStop = false;
            // 
            // lbljoby
            // 
            this.lbljoby.BackColor = System.Drawing.Color.Transparent;
            this.lbljoby.Location = new System.Drawing.Point(27, 13);
            this.lbljoby.Name = "lbljoby";
            this.lbljoby.Size = new System.Drawing.Size(112, 20);
            this.lbljoby.TabIndex = 1;
            this.lbljoby.Text = "From date";
            this.lbljoby.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtjoby
            // 
            this.dtjoby.Location = new System.Drawing.Point(145, 11);
            this.dtjoby.Name = "dtjoby";
            this.dtjoby.Size = new System.Drawing.Size(168, 26);
            this.dtjoby.TabIndex = 0;
            this.dtjoby.TabStop = false;
            // 
            // Lbljoason
            // 
            this.Lbljoason.BackColor = System.Drawing.Color.Transparent;
            this.Lbljoason.Location = new System.Drawing.Point(324, 13);
            this.Lbljoason.Name = "Lbljoason";
            this.Lbljoason.Size = new System.Drawing.Size(108, 20);
            this.Lbljoason.TabIndex = 2;
            this.Lbljoason.Text = "To date";
            this.Lbljoason.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dvPurchase
            // 
            this.dvPurchase.Sort = "createddate DESC";
            this.dvPurchase.Table = this.dsInventory1.PurchaseR;
            // 
            // dvAccount
            // 
            this.dvAccount.AllowDelete = false;
            this.dvAccount.AllowEdit = false;
            this.dvAccount.AllowNew = false;
            this.dvAccount.RowFilter = "AccountParentID=1 and AccountPriority>12 AND AccountPriority<26";
            this.dvAccount.Sort = "AccountName";
            this.dvAccount.Table = this.dsAccount1.AccInformation;
            // 
            // dvCustomer
            // 
            this.dvCustomer.AllowDelete = false;
            this.dvCustomer.AllowEdit = false;
            this.dvCustomer.AllowNew = false;
            this.dvCustomer.Table = this.dsCommon1.TaxTable;
            // 
            // DvBankConfigR
            // 
            this.DvBankConfigR.AllowNew = false;
            this.DvBankConfigR.Table = this.dsCommon1.BankDetail1;
            // 
            // DvBankDetail1
            // 
            this.DvBankDetail1.AllowNew = false;
            this.DvBankDetail1.Table = this.dsCommon1.BankDetail1;
            // 
            // dataGridTextBoxColumn24
            // 
            this.dataGridTextBoxColumn24.Format = "";
            this.dataGridTextBoxColumn24.FormatInfo = null;
            this.dataGridTextBoxColumn24.MappingName = "Balance";
            this.dataGridTextBoxColumn24.ReadOnly = true;
            this.dataGridTextBoxColumn24.Width = 200;
            // 
            // DvJobOrder
            // 
            this.DvJobOrder.Table = this.dsCommon1.BillingReport;
            // 
            // dvMisc
            // 
            this.dvMisc.AllowDelete = false;
            this.dvMisc.AllowEdit = false;
            this.dvMisc.AllowNew = false;
            this.dvMisc.Sort = "CompanyName";
            this.dvMisc.Table = this.dsCommon1.MiscTable;
            // 
            // FrmBankBilling
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(733, 462);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.BankHelpProvider.SetHelpKeyword(this, "");
            this.BankHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBankBilling";
            this.BankHelpProvider.SetShowHelp(this, true);
            this.Tag = "Admin";
            this.Text = "Purchase Request";
            this.Activated += new System.EventHandler(this.FrmPurchaseOrder_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmBankBilling_Closing);
            this.Load += new System.EventHandler(this.FrmBankBilling_Load);
            // (no such handler) this.Shown += new System.EventHandler(this.FrmPurchaseOrder_Shown);
            this.BackColorChanged += new System.EventHandler(this.Navigation_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmPurchaseOrder_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.sampleChildView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBillingNoticeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleMasterView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleChildView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvSalesR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleMasterView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBillingNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvReport)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.plView.ResumeLayout(false);
            this.plView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dcgridview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bnkDC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBankR)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            ((System.Windows.Forms.Control)(this.splitContainerControl1)).ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            ((System.Windows.Forms.Control)(this.splitContainerControl2)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBankConfigR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvBankDetail1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DvJobOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc)).EndInit();
            this.ResumeLayout(false);

        }
	    
	    
	    DevExpress.XtraGrid.Views.Grid.GridView sampleChildView;
		DevExpress.XtraGrid.Columns.GridColumn colchkitemname5;
		DevExpress.XtraGrid.Columns.GridColumn colchkitemdescription;
		DevExpress.XtraGrid.Columns.GridColumn colchkitemunitprice;
		DevExpress.XtraGrid.Columns.GridColumn colchkitemdiscountrate;
		DevExpress.XtraGrid.Columns.GridColumn colchkitemamount1;
		// (declared in FrmBankBilling.cs) DevExpress.XtraGrid.GridControl gridControl1;
		DevExpress.XtraGrid.Views.Grid.GridView sampleMasterView;
		DevExpress.XtraGrid.Columns.GridColumn colive_date5;
		DevExpress.XtraGrid.Columns.GridColumn colive_currency;
		DevExpress.XtraGrid.Columns.GridColumn colive_credit_amount;
		DevExpress.XtraGrid.Columns.GridColumn colive_debit_amount;
		DevExpress.XtraGrid.Columns.GridColumn colive_balance_amount;
		DevExpress.XtraGrid.Columns.GridColumn colive_customer_name;
		DevExpress.XtraGrid.Columns.GridColumn colive_narration;
		DevExpress.XtraGrid.Columns.GridColumn colve_nature;
		DevExpress.XtraGrid.Views.Grid.GridView sampleChildView2;
        DevExpress.XtraGrid.Columns.GridColumn colitemname31;
        DevExpress.XtraGrid.Columns.GridColumn colwharemousername;
        DevExpress.XtraGrid.Columns.GridColumn coli_quantity;
        DevExpress.XtraGrid.Columns.GridColumn coli_rate;
		DevExpress.XtraGrid.Columns.GridColumn coltaxamount;
		DevExpress.XtraGrid.Columns.GridColumn colive_rate;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		DevExpress.XtraGrid.Columns.GridColumn coliveis_conversions;
		// (declared in FrmBankBilling.cs) DevExpress.XtraGrid.GridControl gridControl2;
		DevExpress.XtraGrid.Views.Grid.GridView sampleMasterView1;
        DevExpress.XtraGrid.Columns.GridColumn colive_inbillno5;
        DevExpress.XtraGrid.Columns.GridColumn colive_date8;
		DevExpress.XtraGrid.Columns.GridColumn coltaxper;
		DevExpress.XtraGrid.Columns.GridColumn colive_netamount;
		DevExpress.XtraGrid.Columns.GridColumn colive_currency9;
		DevExpress.XtraGrid.Columns.GridColumn colExchangeRate;
		DevExpress.XtraGrid.Columns.GridColumn coLocalAmount;
		DevExpress.XtraGrid.Columns.GridColumn colTaxAmount1;
		DevExpress.XtraGrid.Columns.GridColumn colTotalLocalAmount;
		DevExpress.XtraGrid.Columns.GridColumn colive_customer_name9;
		DevExpress.XtraGrid.Columns.GridColumn colive_narration2;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        DevExpress.XtraGrid.Columns.GridColumn coive_AccType;
        DevExpress.XtraGrid.Columns.GridColumn colive_AccName;
		// (declared in FrmBankBilling.cs) System.Windows.Forms.TabControl tabControl1;
		// (declared in FrmBankBilling.cs) System.Windows.Forms.TabPage tabPage1;
		AccPanel plView;
		System.Windows.Forms.Label label33;
		System.Windows.Forms.DateTimePicker dtpdcreqdate;
		// (declared in FrmBankBilling.cs) DevExpress.XtraGrid.GridControl gridControl3;
		DevExpress.XtraGrid.Views.Grid.GridView dcgridview;
		DevExpress.XtraGrid.Columns.GridColumn dcselect;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		DevExpress.XtraGrid.Columns.GridColumn colive_date10;
		DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		DevExpress.XtraGrid.Columns.GridColumn colive_alias1;
		DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEdit;
		DevExpress.XtraGrid.Columns.GridColumn colive_refno;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		DevExpress.XtraGrid.Columns.GridColumn coldebitamount;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
		DevExpress.XtraGrid.Columns.GridColumn colive_narration1;
		DevExpress.XtraGrid.Columns.GridColumn colive_time;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		System.Data.DataView DvBankConfigR;
		bk bnkDC;
		System.Data.DataView DvBankR;
		System.Windows.Forms.Button btnautoconfig;
		System.Windows.Forms.Label label32;
		System.Windows.Forms.DateTimePicker dtpJOcreq_date;
		System.Windows.Forms.DateTimePicker dtJOpcreqdate;
		System.Windows.Forms.Label label30;
		System.Windows.Forms.Label label29;
		System.Windows.Forms.DateTimePicker dtpreqdate;
		System.Windows.Forms.TextBox txtJOpvRefNo;
		System.Windows.Forms.TextBox txtPvRefno;
		System.Windows.Forms.TextBox txtJOpvalias;
		System.Windows.Forms.TextBox txtpvalias;
		System.Windows.Forms.Label label36;
		System.Windows.Forms.CheckBox chkpvmethod;
		System.Windows.Forms.Label lbluser;
		System.Windows.Forms.Label lblrqstdate;
		System.Windows.Forms.DateTimePicker dtprqstdate;
		System.Windows.Forms.Label lblrawstdate;
		System.Windows.Forms.ComboBox dtpinvdate;
		System.Windows.Forms.Label label31;
		System.Windows.Forms.ComboBox cbpvtype;
		System.Windows.Forms.CheckBox chkStopPayment;
		// (declared in FrmBankBilling.cs) System.Windows.Forms.TabPage tabPage2;
		// (declared in FrmBankBilling.cs) System.Windows.Forms.TabPage tabPage3;
		System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn24;
		System.Windows.Forms.HelpProvider BankHelpProvider;
		System.Data.DataView DvJobOrder;
		System.Data.DataView dvPurchase;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		System.Windows.Forms.Button btndcpView;
		System.Windows.Forms.DateTimePicker dtdcpAsOnDate;
		System.Windows.Forms.Label lblAsOnDate1;
		System.Windows.Forms.DateTimePicker dtdcpByDate;
		System.Windows.Forms.Label lblbydate1;
		// (declared in FrmBankBilling.cs) DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		System.Windows.Forms.Button Jobtn;
		System.Windows.Forms.DateTimePicker dtJOAsOnDate;
		System.Windows.Forms.Label Lbljoason;
		System.Windows.Forms.Label lbljoby;
		System.Windows.Forms.DateTimePicker dtjoby;
		System.Data.DataView dvMisc;
		System.Data.DataView DvReport;
		System.Data.DataView DvBankDetail1;
		System.Data.DataView dvAccount;
		System.Data.DataView dvBillingNotice;
		dsAccount dsAccount1;
		// (declared in FrmBankBilling.cs) dsCommon dsCommon1;
		System.Data.DataView dvCustomer;
		System.Data.DataView DvBillingNoticeR;
		// (declared in FrmBankBilling.cs) dsInventory dsInventory1;
		System.Data.DataView DvSalesR;
		// (declared in FrmBankBilling.cs) System.Windows.Forms.CheckBox checkBox1;
	}
}
