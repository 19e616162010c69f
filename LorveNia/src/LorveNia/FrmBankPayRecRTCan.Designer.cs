using System;
using System.Collections.Generic;
 using System.Windows.Forms;
using System.Drawing;
using System.Data;
namespace LorveNia
{
   public partial class FrmBankPayRecRTCan
   {
#pragma warning disable 1591

      #region Windows Form Designer generated code
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Windows.Forms.Design", "2.0.0.0")]
      private void InitializeComponent()
      {
         DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
         DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankPayRecRTCan));
         this.bankGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.colBankNo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colBankCode = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colBankPayment = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colBankAmount = new DevExpress.XtraGrid.Columns.GridColumn();
         this.searchGrid = new DevExpress.XtraGrid.GridControl();
         this.searchView = new System.Data.DataView();
         this.commonData = new LorveNia.dsCommon();
         this.bankDetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.colBankDetailNo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colBankDetailRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colBankDetailWithdraw = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colBankDetailAmount = new DevExpress.XtraGrid.Columns.GridColumn();
         this.searchGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colNo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
         this.accountLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
         this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colWithholding = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colVatGroup = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colVat = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colLastModified = new DevExpress.XtraGrid.Columns.GridColumn();
         this.accountData = new LorveNia.dsAccount();
         this.detailView = new System.Data.DataView();
         this.headerView = new System.Data.DataView();
         this.tabControl = new System.Windows.Forms.TabControl();
         this.systemTab = new System.Windows.Forms.TabPage();
         this.systemPanel = new LorveNia.AccPanel();
         this.detailGrid = new DevExpress.XtraGrid.GridControl();
         this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.colDetailNo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDetailAccount = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDetailTotal = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDetailAmount = new DevExpress.XtraGrid.Columns.GridColumn();
         this.TextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
         this.customerLookUp = new LorveNia.bk();
         this.customerLookUpView = new System.Data.DataView();
         this.lblConfirmation = new System.Windows.Forms.Label();
         this.cboCurrency = new System.Windows.Forms.ComboBox();
         this.lblConfirmationDate = new System.Windows.Forms.Label();
         this.dtpConfirmation = new System.Windows.Forms.DateTimePicker();
         this.txtDocNo = new System.Windows.Forms.TextBox();
         this.btnFind = new System.Windows.Forms.Button();
         this.txtAmount = new System.Windows.Forms.TextBox();
         this.txtNetTotal = new System.Windows.Forms.TextBox();
         this.lblRemark = new System.Windows.Forms.Label();
         this.cboStatus = new System.Windows.Forms.ComboBox();
         this.txtHomeAmount = new System.Windows.Forms.TextBox();
         this.lblBatch = new System.Windows.Forms.Label();
         this.cboType = new System.Windows.Forms.ComboBox();
         this.txtDocTotal = new System.Windows.Forms.TextBox();
         this.txtAccount = new System.Windows.Forms.TextBox();
         this.txtExcAmount = new System.Windows.Forms.TextBox();
         this.lblWithholding = new System.Windows.Forms.Label();
         this.lblAmount = new System.Windows.Forms.Label();
         this.lblConfirmedBy = new System.Windows.Forms.Label();
         this.lblTotalPayment = new System.Windows.Forms.Label();
         this.lblDescription = new System.Windows.Forms.Label();
         this.lblDocTotal = new System.Windows.Forms.Label();
         this.txtWithholding = new System.Windows.Forms.TextBox();
         this.dtpRemittance = new System.Windows.Forms.DateTimePicker();
         this.txtAltAmount = new System.Windows.Forms.TextBox();
         this.txtRemark = new System.Windows.Forms.TextBox();
         this.lblDocNo = new System.Windows.Forms.Label();
         this.lblPostingDate = new System.Windows.Forms.Label();
         this.dtpPosting = new System.Windows.Forms.DateTimePicker();
         this.lblExcAmount = new System.Windows.Forms.Label();
         this.lblAccount = new System.Windows.Forms.Label();
         this.lblCustomer = new System.Windows.Forms.Label();
         this.txtVat = new System.Windows.Forms.TextBox();
         this.lblCurrency = new System.Windows.Forms.Label();
         this.cboTaxGroup = new System.Windows.Forms.ComboBox();
         this.taxView = new System.Data.DataView();
         this.lblHomeAmount = new System.Windows.Forms.Label();
         this.txtVatAmount = new System.Windows.Forms.TextBox();
         this.txtLastModified = new System.Windows.Forms.TextBox();
         this.lblLastModifiedUser = new System.Windows.Forms.Label();
         this.searchTab = new System.Windows.Forms.TabPage();
         this.searchSplit = new DevExpress.XtraEditors.SplitContainerControl();
         this.dtpTo = new System.Windows.Forms.DateTimePicker();
         this.lblFrom = new System.Windows.Forms.Label();
         this.btnSearch = new System.Windows.Forms.Button();
         this.lblTo = new System.Windows.Forms.Label();
         this.dtpFrom = new System.Windows.Forms.DateTimePicker();
         this.customerView = new System.Data.DataView();
         this.accInfoView = new System.Data.DataView();
         this.billView = new System.Data.DataView();
         this.inventoryData = new LorveNia.dsInventory();
         this.accountColumn = new System.Windows.Forms.DataGridTextBoxColumn();
         this.helpProvider = new System.Windows.Forms.HelpProvider();
         this.reportTemplateView = new System.Data.DataView();
         this.miscView = new System.Data.DataView();
         this.salesView = new System.Data.DataView();
         this.glTranView = new System.Data.DataView();
         ((System.ComponentModel.ISupportInitialize)(this.bankGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.searchGrid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.searchView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.commonData)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bankDetailGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.searchGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.accountLookUp)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.accountData)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.detailView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.headerView)).BeginInit();
         this.tabControl.SuspendLayout();
         this.systemTab.SuspendLayout();
         this.systemPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.customerLookUpView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.taxView)).BeginInit();
         this.searchTab.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.searchSplit)).BeginInit();
         this.searchSplit.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.customerView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.accInfoView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.billView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.reportTemplateView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.miscView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.salesView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.glTranView)).BeginInit();
         this.SuspendLayout();
         // 
         // bankGridView
         // 
         this.bankGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBankNo,
            this.colBankCode,
            this.colBankPayment,
            this.colBankAmount});
         this.bankGridView.GridControl = this.searchGrid;
         this.bankGridView.Name = "bankGridView";
         this.bankGridView.OptionsBehavior.Editable = false;
         this.bankGridView.OptionsView.ShowGroupPanel = false;
         // 
         // colBankNo
         // 
         this.colBankNo.Caption = "E";
         this.colBankNo.FieldName = "xINTERNALID";
         this.colBankNo.Name = "colBankNo";
         this.colBankNo.Visible = true;
         this.colBankNo.VisibleIndex = 0;
         // 
         // colBankCode
         // 
         this.colBankCode.Caption = "Bank";
         this.colBankCode.FieldName = "Code";
         this.colBankCode.Name = "colBankCode";
         this.colBankCode.Visible = true;
         this.colBankCode.VisibleIndex = 1;
         this.colBankCode.Width = 175;
         // 
         // colBankPayment
         // 
         this.colBankPayment.Caption = "Payment";
         this.colBankPayment.DisplayFormat.FormatString = "n2";
         this.colBankPayment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colBankPayment.FieldName = "imWithdraw";
         this.colBankPayment.ImageAlignment = StringAlignment.Far;
         this.colBankPayment.Name = "colBankPayment";
         this.colBankPayment.Visible = true;
         this.colBankPayment.VisibleIndex = 2;
         // 
         // colBankAmount
         // 
         this.colBankAmount.Caption = "Amount";
         this.colBankAmount.DisplayFormat.FormatString = "n2";
         this.colBankAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colBankAmount.FieldName = "fAmount";
         this.colBankAmount.ImageAlignment = StringAlignment.Far;
         this.colBankAmount.Name = "colBankAmount";
         this.colBankAmount.Visible = true;
         this.colBankAmount.VisibleIndex = 3;
         // 
         // searchGrid
         // 
         this.searchGrid.DataSource = this.searchView;
         this.searchGrid.Dock = DockStyle.Fill;
         gridLevelNode1.LevelTemplate = this.bankGridView;
         gridLevelNode1.RelationName = "BankRecieve";
         gridLevelNode2.LevelTemplate = this.bankDetailGridView;
         gridLevelNode2.RelationName = "BankRecieveDetail";
         this.searchGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
         this.searchGrid.Location = new System.Drawing.Point(0, 0);
         this.searchGrid.MainView = this.searchGridView;
         this.searchGrid.Name = "searchGrid";
         this.searchGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.accountLookUp});
         this.searchGrid.Size = new System.Drawing.Size(757, 394);
         this.searchGrid.TabIndex = 91;
         this.searchGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bankDetailGridView,
            this.searchGridView,
            this.bankGridView});
         this.searchGrid.DoubleClick += new System.EventHandler(this.SearchGrid_DoubleClick);
         // 
         // searchView
         // 
         this.searchView.AllowDelete = false;
         this.searchView.AllowEdit = false;
         this.searchView.Table = this.commonData.BankR;
         // 
         // commonData
         // 
         this.commonData.DataSetName = "dsCommon";
         this.commonData.Locale = new System.Globalization.CultureInfo("en-US");
         this.commonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // bankDetailGridView
         // 
         this.bankDetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBankDetailNo,
            this.colBankDetailRefNo,
            this.colBankDetailWithdraw,
            this.colBankDetailAmount});
         this.bankDetailGridView.GridControl = this.searchGrid;
         this.bankDetailGridView.Name = "bankDetailGridView";
         this.bankDetailGridView.OptionsBehavior.Editable = false;
         this.bankDetailGridView.OptionsView.ShowGroupPanel = false;
         // 
         // colBankDetailNo
         // 
         this.colBankDetailNo.Caption = "No";
         this.colBankDetailNo.FieldName = "xBankDetailIN";
         this.colBankDetailNo.Name = "colBankDetailNo";
         this.colBankDetailNo.Visible = true;
         this.colBankDetailNo.VisibleIndex = 0;
         // 
         // colBankDetailRefNo
         // 
         this.colBankDetailRefNo.Caption = "Ref No";
         this.colBankDetailRefNo.FieldName = "xBankRefIN";
         this.colBankDetailRefNo.Name = "colBankDetailRefNo";
         this.colBankDetailRefNo.Visible = true;
         this.colBankDetailRefNo.VisibleIndex = 1;
         this.colBankDetailRefNo.Width = 175;
         // 
         // colBankDetailWithdraw
         // 
         this.colBankDetailWithdraw.Caption = "Withdraw";
         this.colBankDetailWithdraw.DisplayFormat.FormatString = "n2";
         this.colBankDetailWithdraw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colBankDetailWithdraw.FieldName = "imWithdraw";
         this.colBankDetailWithdraw.ImageAlignment = StringAlignment.Far;
         this.colBankDetailWithdraw.Name = "colBankDetailWithdraw";
         this.colBankDetailWithdraw.Visible = true;
         this.colBankDetailWithdraw.VisibleIndex = 2;
         // 
         // colBankDetailAmount
         // 
         this.colBankDetailAmount.Caption = "Amount";
         this.colBankDetailAmount.DisplayFormat.FormatString = "n2";
         this.colBankDetailAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colBankDetailAmount.FieldName = "fAmount";
         this.colBankDetailAmount.ImageAlignment = StringAlignment.Far;
         this.colBankDetailAmount.Name = "colBankDetailAmount";
         this.colBankDetailAmount.Visible = true;
         this.colBankDetailAmount.VisibleIndex = 3;
         // 
         // searchGridView
         // 
         this.searchGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colType,
            this.colDate,
            this.colNo,
            this.colAccount,
            this.colAmount,
            this.colWithholding,
            this.colDescription,
            this.colRate,
            this.colVatGroup,
            this.colVat,
            this.colLastModified});
         this.searchGridView.GridControl = this.searchGrid;
         this.searchGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Payment", this.colAmount, "n2"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "yWithholding", this.colWithholding, "n2")});
         this.searchGridView.Name = "searchGridView";
         this.searchGridView.OptionsBehavior.Editable = false;
         this.searchGridView.OptionsView.ColumnAutoWidth = false;
         this.searchGridView.OptionsView.ShowFooter = true;
         this.searchGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.SearchGridView_PopupMenuShowing);
         // 
         // colType
         // 
         this.colType.Caption = "Type";
         this.colType.FieldName = "Type";
         this.colType.Name = "colType";
         this.colType.Visible = true;
         this.colType.VisibleIndex = 0;
         // 
         // colDate
         // 
         this.colDate.Caption = "Date";
         this.colDate.DisplayFormat.FormatString = "dd/MM/yyyy";
         this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
         this.colDate.FieldName = "RefDate";
         this.colDate.Name = "colDate";
         this.colDate.Visible = true;
         this.colDate.VisibleIndex = 1;
         // 
         // colNo
         // 
         this.colNo.Caption = "No";
         this.colNo.FieldName = "RefNo";
         this.colNo.Name = "colNo";
         this.colNo.Visible = true;
         this.colNo.VisibleIndex = 2;
         // 
         // colAccount
         // 
         this.colAccount.Caption = "Account";
         this.colAccount.ColumnEdit = this.accountLookUp;
         this.colAccount.FieldName = "Code";
         this.colAccount.Name = "colAccount";
         this.colAccount.OptionsColumn.AllowEdit = false;
         this.colAccount.Visible = true;
         this.colAccount.VisibleIndex = 3;
         // 
         // accountLookUp
         // 
         this.accountLookUp.AutoHeight = false;
         this.accountLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.accountLookUp.DisplayMember = "Code";
         this.accountLookUp.Name = "accountLookUp";
         this.accountLookUp.NullText = "";
         this.accountLookUp.ValueMember = "xIN";
         // 
         // colAmount
         // 
         this.colAmount.Caption = "Amount";
         this.colAmount.DisplayFormat.FormatString = "n2";
         this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colAmount.FieldName = "fAmount";
         this.colAmount.GroupFormat.FormatString = "n2";
         this.colAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colAmount.ImageAlignment = StringAlignment.Far;
         this.colAmount.Name = "colAmount";
         this.colAmount.SummaryItem.DisplayFormat = "n2";
         this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
         this.colAmount.Visible = true;
         this.colAmount.VisibleIndex = 4;
         // 
         // colWithholding
         // 
         this.colWithholding.Caption = "Withholding";
         this.colWithholding.DisplayFormat.FormatString = "n2";
         this.colWithholding.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colWithholding.FieldName = "yWithholding";
         this.colWithholding.GroupFormat.FormatString = "n2";
         this.colWithholding.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colWithholding.Name = "colWithholding";
         this.colWithholding.SummaryItem.DisplayFormat = "n2";
         this.colWithholding.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
         this.colWithholding.Visible = true;
         this.colWithholding.VisibleIndex = 5;
         // 
         // colDescription
         // 
         this.colDescription.Caption = "Description";
         this.colDescription.FieldName = "Remark";
         this.colDescription.Name = "colDescription";
         this.colDescription.Visible = true;
         this.colDescription.VisibleIndex = 6;
         // 
         // colRate
         // 
         this.colRate.Caption = "Rate";
         this.colRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colRate.FieldName = "fRate";
         this.colRate.Name = "colRate";
         this.colRate.Visible = true;
         this.colRate.VisibleIndex = 7;
         // 
         // colVatGroup
         // 
         this.colVatGroup.Caption = "VAT Group";
         this.colVatGroup.FieldName = "ConfirmedBy";
         this.colVatGroup.Name = "colVatGroup";
         this.colVatGroup.Visible = true;
         this.colVatGroup.VisibleIndex = 8;
         // 
         // colVat
         // 
         this.colVat.Caption = "yVAT";
         this.colVat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colVat.FieldName = "yVat";
         this.colVat.ImageAlignment = StringAlignment.Far;
         this.colVat.Name = "colVat";
         this.colVat.Visible = true;
         this.colVat.VisibleIndex = 9;
         // 
         // colLastModified
         // 
         this.colLastModified.Caption = "LastModified";
         this.colLastModified.FieldName = "LastModified";
         this.colLastModified.Name = "colLastModified";
         this.colLastModified.Visible = true;
         this.colLastModified.VisibleIndex = 10;
         this.colLastModified.Width = 175;
         // 
         // accountData
         // 
         this.accountData.DataSetName = "dsAccount";
         this.accountData.Locale = new System.Globalization.CultureInfo("en-US");
         this.accountData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // detailView
         // 
         this.detailView.Table = this.commonData.BankDetail;
         // 
         // headerView
         // 
         this.headerView.Table = this.commonData.Bank;
         // 
         // tabControl
         // 
         this.tabControl.Controls.Add(this.systemTab);
         this.tabControl.Controls.Add(this.searchTab);
         this.tabControl.Dock = DockStyle.Fill;
         this.tabControl.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.tabControl.Location = new System.Drawing.Point(0, 0);
         this.tabControl.Name = "tabControl";
         this.tabControl.SelectedIndex = 0;
         this.tabControl.Size = new System.Drawing.Size(765, 475);
         this.tabControl.TabIndex = 0;
         this.tabControl.TabStop = false;
         this.tabControl.Click += new System.EventHandler(this.TabControl_Click);
         this.tabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TabControl_KeyDown);
         // 
         // systemTab
         // 
         this.systemTab.BackColor = System.Drawing.SystemColors.ControlLightLight;
         this.systemTab.Controls.Add(this.systemPanel);
         this.systemTab.Location = new System.Drawing.Point(4, 27);
         this.systemTab.Name = "systemTab";
         this.systemTab.Size = new System.Drawing.Size(757, 444);
         this.systemTab.TabIndex = 0;
         this.systemTab.Text = "System";
         // 
         // systemPanel
         // 
         this.systemPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
         this.systemPanel.Controls.Add(this.detailGrid);
         this.systemPanel.Controls.Add(this.customerLookUp);
         this.systemPanel.Controls.Add(this.lblConfirmation);
         this.systemPanel.Controls.Add(this.cboCurrency);
         this.systemPanel.Controls.Add(this.lblConfirmationDate);
         this.systemPanel.Controls.Add(this.dtpConfirmation);
         this.systemPanel.Controls.Add(this.txtDocNo);
         this.systemPanel.Controls.Add(this.btnFind);
         this.systemPanel.Controls.Add(this.txtAmount);
         this.systemPanel.Controls.Add(this.txtNetTotal);
         this.systemPanel.Controls.Add(this.lblRemark);
         this.systemPanel.Controls.Add(this.cboStatus);
         this.systemPanel.Controls.Add(this.txtHomeAmount);
         this.systemPanel.Controls.Add(this.lblBatch);
         this.systemPanel.Controls.Add(this.cboType);
         this.systemPanel.Controls.Add(this.txtDocTotal);
         this.systemPanel.Controls.Add(this.txtAccount);
         this.systemPanel.Controls.Add(this.txtExcAmount);
         this.systemPanel.Controls.Add(this.lblWithholding);
         this.systemPanel.Controls.Add(this.lblAmount);
         this.systemPanel.Controls.Add(this.lblConfirmedBy);
         this.systemPanel.Controls.Add(this.lblTotalPayment);
         this.systemPanel.Controls.Add(this.lblDescription);
         this.systemPanel.Controls.Add(this.lblDocTotal);
         this.systemPanel.Controls.Add(this.txtWithholding);
         this.systemPanel.Controls.Add(this.dtpRemittance);
         this.systemPanel.Controls.Add(this.txtAltAmount);
         this.systemPanel.Controls.Add(this.txtRemark);
         this.systemPanel.Controls.Add(this.lblDocNo);
         this.systemPanel.Controls.Add(this.lblPostingDate);
         this.systemPanel.Controls.Add(this.dtpPosting);
         this.systemPanel.Controls.Add(this.lblExcAmount);
         this.systemPanel.Controls.Add(this.lblAccount);
         this.systemPanel.Controls.Add(this.lblCustomer);
         this.systemPanel.Controls.Add(this.txtVat);
         this.systemPanel.Controls.Add(this.lblCurrency);
         this.systemPanel.Controls.Add(this.cboTaxGroup);
         this.systemPanel.Controls.Add(this.lblHomeAmount);
         this.systemPanel.Controls.Add(this.txtVatAmount);
         this.systemPanel.Controls.Add(this.txtLastModified);
         this.systemPanel.Controls.Add(this.lblLastModifiedUser);
         this.systemPanel.Dock = DockStyle.Fill;
         this.systemPanel.Location = new System.Drawing.Point(0, 0);
         this.systemPanel.Name = "systemPanel";
         this.systemPanel.Size = new System.Drawing.Size(757, 444);
         this.systemPanel.TabIndex = 30;
         this.systemPanel.Click += new System.EventHandler(this.TabControl_Click);
         // 
         // detailGrid
         // 
         this.detailGrid.DataSource = this.detailView;
         this.detailGrid.Location = new System.Drawing.Point(30, 272);
         this.detailGrid.MainView = this.detailGridView;
         this.detailGrid.Name = "detailGrid";
         this.detailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TextAmount});
         this.detailGrid.Size = new System.Drawing.Size(702, 122);
         this.detailGrid.TabIndex = 123;
         this.detailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.detailGridView});
         // 
         // detailGridView
         // 
         this.detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDetailNo,
            this.colDetailAccount,
            this.colDetailTotal,
            this.colDetailAmount});
         this.detailGridView.GridControl = this.detailGrid;
         this.detailGridView.Name = "detailGridView";
         this.detailGridView.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
         this.detailGridView.OptionsFilter.AllowFilterEditor = false;
         this.detailGridView.OptionsNavigation.EnterMoveNextColumn = true;
         this.detailGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
         this.detailGridView.OptionsView.RowAutoHeight = true;
         this.detailGridView.OptionsView.ShowFooter = true;
         this.detailGridView.OptionsView.ShowGroupPanel = false;
         // 
         // colDetailNo
         // 
         this.colDetailNo.Caption = "No";
         this.colDetailNo.FieldName = "xINTERNALID";
         this.colDetailNo.Name = "colDetailNo";
         this.colDetailNo.OptionsColumn.AllowEdit = false;
         this.colDetailNo.Visible = true;
         this.colDetailNo.VisibleIndex = 0;
         this.colDetailNo.Width = 107;
         // 
         // colDetailAccount
         // 
         this.colDetailAccount.Caption = "Account";
         this.colDetailAccount.FieldName = "Code";
         this.colDetailAccount.Name = "colDetailAccount";
         this.colDetailAccount.OptionsColumn.AllowEdit = false;
         this.colDetailAccount.Visible = true;
         this.colDetailAccount.VisibleIndex = 1;
         this.colDetailAccount.Width = 275;
         // 
         // colDetailTotal
         // 
         this.colDetailTotal.Caption = "Total";
         this.colDetailTotal.DisplayFormat.FormatString = "n2";
         this.colDetailTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colDetailTotal.FieldName = "imWithdraw";
         this.colDetailTotal.ImageAlignment = StringAlignment.Far;
         this.colDetailTotal.Name = "colDetailTotal";
         this.colDetailTotal.OptionsColumn.AllowEdit = false;
         this.colDetailTotal.SummaryItem.DisplayFormat = "n2";
         this.colDetailTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
         this.colDetailTotal.Visible = true;
         this.colDetailTotal.VisibleIndex = 2;
         this.colDetailTotal.Width = 107;
         // 
         // colDetailAmount
         // 
         this.colDetailAmount.Caption = "Amount";
         this.colDetailAmount.ColumnEdit = this.TextAmount;
         this.colDetailAmount.DisplayFormat.FormatString = "n2";
         this.colDetailAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.colDetailAmount.FieldName = "fAmount";
         this.colDetailAmount.ImageAlignment = StringAlignment.Far;
         this.colDetailAmount.Name = "colDetailAmount";
         this.colDetailAmount.SummaryItem.DisplayFormat = "n2";
         this.colDetailAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
         this.colDetailAmount.Visible = true;
         this.colDetailAmount.VisibleIndex = 3;
         this.colDetailAmount.Width = 88;
         // 
         // TextAmount
         // 
         this.TextAmount.AutoHeight = false;
         this.TextAmount.Name = "TextAmount";
         // 
         // customerLookUp
         // 
         this.customerLookUp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.headerView, "Code", true));
         this.customerLookUp.Enabled = false;
         this.customerLookUp.EnterMoveNextControl = true;
         this.customerLookUp.Location = new System.Drawing.Point(510, 9);
         this.customerLookUp.Name = "customerLookUp";
         this.customerLookUp.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
         this.customerLookUp.Properties.AutoHeight = false;
         this.customerLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.customerLookUp.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
         this.customerLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
         this.customerLookUp.Properties.DataSource = this.customerLookUpView;
         this.customerLookUp.Properties.DisplayMember = "Description";
         this.customerLookUp.Properties.DropDownRows = 10;
         this.customerLookUp.Properties.NullText = "";
         this.customerLookUp.Properties.PopupWidth = 400;
         this.customerLookUp.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
         this.customerLookUp.Properties.ShowFooter = false;
         this.customerLookUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
         this.customerLookUp.Properties.ValueMember = "Code";
         this.customerLookUp.Size = new System.Drawing.Size(222, 22);
         this.customerLookUp.TabIndex = 86;
         this.customerLookUp.TabStop = false;
         // 
         // customerLookUpView
         // 
         this.customerLookUpView.Table = this.commonData.Customer;
         // 
         // lblConfirmation
         // 
         this.lblConfirmation.BackColor = System.Drawing.Color.Transparent;
         this.lblConfirmation.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblConfirmation.Location = new System.Drawing.Point(6, 92);
         this.lblConfirmation.Name = "lblConfirmation";
         this.lblConfirmation.Size = new System.Drawing.Size(104, 20);
         this.lblConfirmation.TabIndex = 84;
         this.lblConfirmation.Text = "Cashier";
         this.lblConfirmation.TextAlign = ContentAlignment.MiddleRight;
         // 
         // cboCurrency
         // 
         this.cboCurrency.DisplayMember = "Description";
         this.cboCurrency.Enabled = false;
         this.cboCurrency.Location = new System.Drawing.Point(118, 93);
         this.cboCurrency.Name = "cboCurrency";
         this.cboCurrency.Size = new System.Drawing.Size(167, 26);
         this.cboCurrency.TabIndex = 83;
         this.cboCurrency.Text = "comboBox1";
         this.cboCurrency.ValueMember = "Code";
         this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.CboCurrency_SelectedIndexChanged);
         // 
         // lblConfirmationDate
         // 
         this.lblConfirmationDate.BackColor = System.Drawing.Color.Transparent;
         this.lblConfirmationDate.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblConfirmationDate.Location = new System.Drawing.Point(6, 64);
         this.lblConfirmationDate.Name = "lblConfirmationDate";
         this.lblConfirmationDate.Size = new System.Drawing.Size(104, 20);
         this.lblConfirmationDate.TabIndex = 82;
         this.lblConfirmationDate.Text = "Confirmation";
         this.lblConfirmationDate.TextAlign = ContentAlignment.MiddleRight;
         // 
         // dtpConfirmation
         // 
         this.dtpConfirmation.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.dtpConfirmation.Location = new System.Drawing.Point(118, 65);
         this.dtpConfirmation.Name = "dtpConfirmation";
         this.dtpConfirmation.Size = new System.Drawing.Size(167, 26);
         this.dtpConfirmation.TabIndex = 81;
         this.dtpConfirmation.TabStop = false;
         this.dtpConfirmation.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
         // 
         // txtDocNo
         // 
         this.txtDocNo.Location = new System.Drawing.Point(118, 9);
         this.txtDocNo.Name = "txtDocNo";
         this.txtDocNo.Size = new System.Drawing.Size(136, 26);
         this.txtDocNo.TabIndex = 0;
         this.txtDocNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtDocNo_KeyDown);
         // 
         // btnFind
         // 
         this.btnFind.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
         this.btnFind.FlatStyle = FlatStyle.Flat;
         this.btnFind.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.btnFind.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
         this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("ukj.Image")));
         this.btnFind.Location = new System.Drawing.Point(259, 9);
         this.btnFind.MaximumSize = new System.Drawing.Size(29, 26);
         this.btnFind.Name = "btnFind";
         this.btnFind.Size = new System.Drawing.Size(26, 22);
         this.btnFind.TabIndex = 1;
         this.btnFind.UseVisualStyleBackColor = false;
         this.btnFind.Click += new System.EventHandler(this.BtnFind_Click);
         // 
         // txtAmount
         // 
         this.txtAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "fAmount", true));
         this.txtAmount.Location = new System.Drawing.Point(510, 182);
         this.txtAmount.Name = "txtAmount";
         this.txtAmount.ReadOnly = true;
         this.txtAmount.Size = new System.Drawing.Size(107, 26);
         this.txtAmount.TabIndex = 80;
         this.txtAmount.TabStop = false;
         this.txtAmount.Text = "000,000.00";
         this.txtAmount.TextAlign = HorizontalAlignment.Right;
         // 
         // txtNetTotal
         // 
         this.txtNetTotal.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.txtNetTotal.Location = new System.Drawing.Point(606, 400);
         this.txtNetTotal.Name = "txtNetTotal";
         this.txtNetTotal.ReadOnly = true;
         this.txtNetTotal.Size = new System.Drawing.Size(103, 26);
         this.txtNetTotal.TabIndex = 0;
         this.txtNetTotal.TabStop = false;
         this.txtNetTotal.TextAlign = HorizontalAlignment.Right;
         // 
         // lblRemark
         // 
         this.lblRemark.BackColor = System.Drawing.Color.Transparent;
         this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblRemark.Location = new System.Drawing.Point(6, 239);
         this.lblRemark.Name = "lblRemark";
         this.lblRemark.Size = new System.Drawing.Size(104, 20);
         this.lblRemark.TabIndex = 74;
         this.lblRemark.Text = "Remark";
         this.lblRemark.TextAlign = ContentAlignment.MiddleRight;
         // 
         // cboStatus
         // 
         this.cboStatus.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.headerView, "yVat", true));
         this.cboStatus.DisplayMember = "Description";
         this.cboStatus.Enabled = false;
         this.cboStatus.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.cboStatus.Location = new System.Drawing.Point(389, 400);
         this.cboStatus.Name = "cboStatus";
         this.cboStatus.Size = new System.Drawing.Size(137, 26);
         this.cboStatus.TabIndex = 0;
         this.cboStatus.TabStop = false;
         this.cboStatus.ValueMember = "Code";
         // 
         // txtHomeAmount
         // 
         this.txtHomeAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "ExcAmtHome", true));
         this.txtHomeAmount.Location = new System.Drawing.Point(118, 210);
         this.txtHomeAmount.Name = "txtHomeAmount";
         this.txtHomeAmount.ReadOnly = true;
         this.txtHomeAmount.Size = new System.Drawing.Size(136, 26);
         this.txtHomeAmount.TabIndex = 8;
         this.txtHomeAmount.TabStop = false;
         // 
         // lblBatch
         // 
         this.lblBatch.BackColor = System.Drawing.Color.Transparent;
         this.lblBatch.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblBatch.Location = new System.Drawing.Point(370, 10);
         this.lblBatch.Name = "lblBatch";
         this.lblBatch.Size = new System.Drawing.Size(132, 20);
         this.lblBatch.TabIndex = 65;
         this.lblBatch.Text = "Document No";
         this.lblBatch.TextAlign = ContentAlignment.MiddleRight;
         // 
         // cboType
         // 
         this.cboType.DisplayMember = "Description";
         this.cboType.Enabled = false;
         this.cboType.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.cboType.Location = new System.Drawing.Point(118, 121);
         this.cboType.Name = "cboType";
         this.cboType.Size = new System.Drawing.Size(167, 26);
         this.cboType.TabIndex = 5;
         this.cboType.TabStop = false;
         this.cboType.ValueMember = "Code";
         // 
         // txtDocTotal
         // 
         this.txtDocTotal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "imWithdraw", true));
         this.txtDocTotal.Location = new System.Drawing.Point(510, 37);
         this.txtDocTotal.Name = "txtDocTotal";
         this.txtDocTotal.ReadOnly = true;
         this.txtDocTotal.Size = new System.Drawing.Size(186, 26);
         this.txtDocTotal.TabIndex = 10;
         this.txtDocTotal.TabStop = false;
         // 
         // txtAccount
         // 
         this.txtAccount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "Account", true));
         this.txtAccount.Location = new System.Drawing.Point(118, 179);
         this.txtAccount.Name = "txtAccount";
         this.txtAccount.ReadOnly = true;
         this.txtAccount.Size = new System.Drawing.Size(136, 26);
         this.txtAccount.TabIndex = 7;
         this.txtAccount.TabStop = false;
         // 
         // txtExcAmount
         // 
         this.txtExcAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "ExcAmt", true));
         this.txtExcAmount.Location = new System.Drawing.Point(118, 150);
         this.txtExcAmount.Name = "txtExcAmount";
         this.txtExcAmount.ReadOnly = true;
         this.txtExcAmount.Size = new System.Drawing.Size(136, 26);
         this.txtExcAmount.TabIndex = 6;
         this.txtExcAmount.TabStop = false;
         // 
         // lblWithholding
         // 
         this.lblWithholding.BackColor = System.Drawing.Color.Transparent;
         this.lblWithholding.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblWithholding.Location = new System.Drawing.Point(370, 153);
         this.lblWithholding.Name = "lblWithholding";
         this.lblWithholding.Size = new System.Drawing.Size(132, 20);
         this.lblWithholding.TabIndex = 49;
         this.lblWithholding.Text = "yWithholding";
         this.lblWithholding.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblAmount
         // 
         this.lblAmount.BackColor = System.Drawing.Color.Transparent;
         this.lblAmount.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblAmount.Location = new System.Drawing.Point(370, 183);
         this.lblAmount.Name = "lblAmount";
         this.lblAmount.Size = new System.Drawing.Size(132, 20);
         this.lblAmount.TabIndex = 47;
         this.lblAmount.Text = "Amount";
         this.lblAmount.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblConfirmedBy
         // 
         this.lblConfirmedBy.BackColor = System.Drawing.Color.Transparent;
         this.lblConfirmedBy.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblConfirmedBy.Location = new System.Drawing.Point(370, 124);
         this.lblConfirmedBy.Name = "lblConfirmedBy";
         this.lblConfirmedBy.Size = new System.Drawing.Size(132, 20);
         this.lblConfirmedBy.TabIndex = 46;
         this.lblConfirmedBy.Text = "ConfirmedBy";
         this.lblConfirmedBy.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblTotalPayment
         // 
         this.lblTotalPayment.BackColor = System.Drawing.Color.Transparent;
         this.lblTotalPayment.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblTotalPayment.Location = new System.Drawing.Point(370, 95);
         this.lblTotalPayment.Name = "lblTotalPayment";
         this.lblTotalPayment.Size = new System.Drawing.Size(132, 20);
         this.lblTotalPayment.TabIndex = 45;
         this.lblTotalPayment.Text = "Cashier";
         this.lblTotalPayment.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblDescription
         // 
         this.lblDescription.BackColor = System.Drawing.Color.Transparent;
         this.lblDescription.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblDescription.Location = new System.Drawing.Point(370, 65);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(132, 20);
         this.lblDescription.TabIndex = 44;
         this.lblDescription.Text = "Description";
         this.lblDescription.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblDocTotal
         // 
         this.lblDocTotal.BackColor = System.Drawing.Color.Transparent;
         this.lblDocTotal.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblDocTotal.Location = new System.Drawing.Point(370, 38);
         this.lblDocTotal.Name = "lblDocTotal";
         this.lblDocTotal.Size = new System.Drawing.Size(132, 21);
         this.lblDocTotal.TabIndex = 43;
         this.lblDocTotal.Text = "Doc. Total";
         this.lblDocTotal.TextAlign = ContentAlignment.MiddleRight;
         // 
         // txtWithholding
         // 
         this.txtWithholding.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "yWithholding", true));
         this.txtWithholding.Location = new System.Drawing.Point(623, 122);
         this.txtWithholding.Name = "txtWithholding";
         this.txtWithholding.ReadOnly = true;
         this.txtWithholding.Size = new System.Drawing.Size(73, 26);
         this.txtWithholding.TabIndex = 0;
         this.txtWithholding.TabStop = false;
         this.txtWithholding.Text = "000,000.00";
         this.txtWithholding.TextAlign = HorizontalAlignment.Right;
         // 
         // dtpRemittance
         // 
         this.dtpRemittance.Enabled = false;
         this.dtpRemittance.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.dtpRemittance.Location = new System.Drawing.Point(510, 94);
         this.dtpRemittance.Name = "dtpRemittance";
         this.dtpRemittance.Size = new System.Drawing.Size(186, 26);
         this.dtpRemittance.TabIndex = 12;
         this.dtpRemittance.TabStop = false;
         this.dtpRemittance.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
         // 
         // txtAltAmount
         // 
         this.txtAltAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "ExcAmtAlt", true));
         this.txtAltAmount.Location = new System.Drawing.Point(118, 239);
         this.txtAltAmount.Name = "txtAltAmount";
         this.txtAltAmount.ReadOnly = true;
         this.txtAltAmount.Size = new System.Drawing.Size(136, 26);
         this.txtAltAmount.TabIndex = 9;
         this.txtAltAmount.TabStop = false;
         // 
         // txtRemark
         // 
         this.txtRemark.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "Remark", true));
         this.txtRemark.Location = new System.Drawing.Point(510, 65);
         this.txtRemark.Name = "txtRemark";
         this.txtRemark.ReadOnly = true;
         this.txtRemark.Size = new System.Drawing.Size(186, 26);
         this.txtRemark.TabIndex = 11;
         this.txtRemark.TabStop = false;
         // 
         // lblDocNo
         // 
         this.lblDocNo.BackColor = System.Drawing.Color.Transparent;
         this.lblDocNo.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblDocNo.Location = new System.Drawing.Point(6, 8);
         this.lblDocNo.Name = "lblDocNo";
         this.lblDocNo.Size = new System.Drawing.Size(104, 20);
         this.lblDocNo.TabIndex = 19;
         this.lblDocNo.Text = "Document No";
         this.lblDocNo.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblPostingDate
         // 
         this.lblPostingDate.BackColor = System.Drawing.Color.Transparent;
         this.lblPostingDate.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblPostingDate.Location = new System.Drawing.Point(6, 35);
         this.lblPostingDate.Name = "lblPostingDate";
         this.lblPostingDate.Size = new System.Drawing.Size(104, 20);
         this.lblPostingDate.TabIndex = 20;
         this.lblPostingDate.Text = "Posting Date";
         this.lblPostingDate.TextAlign = ContentAlignment.MiddleRight;
         // 
         // dtpPosting
         // 
         this.dtpPosting.Enabled = false;
         this.dtpPosting.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.dtpPosting.Location = new System.Drawing.Point(118, 37);
         this.dtpPosting.Name = "dtpPosting";
         this.dtpPosting.Size = new System.Drawing.Size(167, 26);
         this.dtpPosting.TabIndex = 4;
         this.dtpPosting.TabStop = false;
         this.dtpPosting.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
         // 
         // lblExcAmount
         // 
         this.lblExcAmount.BackColor = System.Drawing.Color.Transparent;
         this.lblExcAmount.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblExcAmount.Location = new System.Drawing.Point(6, 150);
         this.lblExcAmount.Name = "lblExcAmount";
         this.lblExcAmount.Size = new System.Drawing.Size(104, 20);
         this.lblExcAmount.TabIndex = 22;
         this.lblExcAmount.Text = "Exc. Amount";
         this.lblExcAmount.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblAccount
         // 
         this.lblAccount.BackColor = System.Drawing.Color.Transparent;
         this.lblAccount.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblAccount.Location = new System.Drawing.Point(6, 178);
         this.lblAccount.Name = "lblAccount";
         this.lblAccount.Size = new System.Drawing.Size(104, 20);
         this.lblAccount.TabIndex = 29;
         this.lblAccount.Text = "Account";
         this.lblAccount.TextAlign = ContentAlignment.MiddleRight;
         // 
         // lblCustomer
         // 
         this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
         this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblCustomer.Location = new System.Drawing.Point(6, 121);
         this.lblCustomer.Name = "lblCustomer";
         this.lblCustomer.Size = new System.Drawing.Size(104, 20);
         this.lblCustomer.TabIndex = 21;
         this.lblCustomer.Text = "Customer";
         this.lblCustomer.TextAlign = ContentAlignment.MiddleRight;
         // 
         // txtVat
         // 
         this.txtVat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "Code", true));
         this.txtVat.Enabled = false;
         this.txtVat.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.txtVat.Location = new System.Drawing.Point(527, 400);
         this.txtVat.Name = "txtVat";
         this.txtVat.Size = new System.Drawing.Size(78, 26);
         this.txtVat.TabIndex = 0;
         this.txtVat.TabStop = false;
         this.txtVat.TextAlign = HorizontalAlignment.Right;
         // 
         // lblCurrency
         // 
         this.lblCurrency.BackColor = System.Drawing.Color.Transparent;
         this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblCurrency.Location = new System.Drawing.Point(269, 402);
         this.lblCurrency.Name = "lblCurrency";
         this.lblCurrency.Size = new System.Drawing.Size(116, 20);
         this.lblCurrency.TabIndex = 24;
         this.lblCurrency.Text = "Currency";
         this.lblCurrency.TextAlign = ContentAlignment.MiddleRight;
         // 
         // cboTaxGroup
         // 
         this.cboTaxGroup.DataSource = this.taxView;
         this.cboTaxGroup.DisplayMember = "Description";
         this.cboTaxGroup.DropDownWidth = 150;
         this.cboTaxGroup.Enabled = false;
         this.cboTaxGroup.Location = new System.Drawing.Point(510, 123);
         this.cboTaxGroup.Name = "cboTaxGroup";
         this.cboTaxGroup.Size = new System.Drawing.Size(107, 26);
         this.cboTaxGroup.TabIndex = 13;
         this.cboTaxGroup.TabStop = false;
         this.cboTaxGroup.ValueMember = "Description";
         // 
         // taxView
         // 
         this.taxView.AllowDelete = false;
         this.taxView.AllowEdit = false;
         this.taxView.AllowNew = false;
         this.taxView.Table = this.commonData.TaxTable;
         // 
         // lblHomeAmount
         // 
         this.lblHomeAmount.BackColor = System.Drawing.Color.Transparent;
         this.lblHomeAmount.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblHomeAmount.Location = new System.Drawing.Point(6, 211);
         this.lblHomeAmount.Name = "lblHomeAmount";
         this.lblHomeAmount.Size = new System.Drawing.Size(104, 20);
         this.lblHomeAmount.TabIndex = 68;
         this.lblHomeAmount.Text = "Ac.Amount";
         this.lblHomeAmount.TextAlign = ContentAlignment.MiddleRight;
         // 
         // txtVatAmount
         // 
         this.txtVatAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.headerView, "yVat", true));
         this.txtVatAmount.Location = new System.Drawing.Point(510, 153);
         this.txtVatAmount.Name = "txtVatAmount";
         this.txtVatAmount.ReadOnly = true;
         this.txtVatAmount.Size = new System.Drawing.Size(107, 26);
         this.txtVatAmount.TabIndex = 14;
         this.txtVatAmount.TabStop = false;
         this.txtVatAmount.Text = "000,000.00";
         this.txtVatAmount.TextAlign = HorizontalAlignment.Right;
         // 
         // txtLastModified
         // 
         this.txtLastModified.Location = new System.Drawing.Point(390, 239);
         this.txtLastModified.Name = "txtLastModified";
         this.txtLastModified.Size = new System.Drawing.Size(342, 26);
         this.txtLastModified.TabIndex = 0;
         this.txtLastModified.TabStop = false;
         // 
         // lblLastModifiedUser
         // 
         this.lblLastModifiedUser.BackColor = System.Drawing.Color.Transparent;
         this.lblLastModifiedUser.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.lblLastModifiedUser.Location = new System.Drawing.Point(263, 239);
         this.lblLastModifiedUser.Name = "lblLastModifiedUser";
         this.lblLastModifiedUser.Size = new System.Drawing.Size(120, 21);
         this.lblLastModifiedUser.TabIndex = 78;
         this.lblLastModifiedUser.Text = "LastModifiedUserID";
         this.lblLastModifiedUser.TextAlign = ContentAlignment.MiddleRight;
         // 
         // searchTab
         // 
         this.searchTab.BackColor = System.Drawing.SystemColors.ControlLightLight;
         this.searchTab.Controls.Add(this.searchSplit);
         this.searchTab.Location = new System.Drawing.Point(4, 27);
         this.searchTab.Name = "searchTab";
         this.searchTab.Size = new System.Drawing.Size(757, 444);
         this.searchTab.TabIndex = 1;
         this.searchTab.Text = "Search";
         this.searchTab.Paint += new System.Windows.Forms.PaintEventHandler(this.SearchTab_Paint);
         // 
         // searchSplit
         // 
         this.searchSplit.Dock = DockStyle.Fill;
         this.searchSplit.Horizontal = false;
         this.searchSplit.Location = new System.Drawing.Point(0, 0);
         this.searchSplit.Name = "searchSplit";
         // 
         // searchSplit.Panel1
         // 
         this.searchSplit.Panel1.Controls.Add(this.dtpTo);
         this.searchSplit.Panel1.Controls.Add(this.lblFrom);
         this.searchSplit.Panel1.Controls.Add(this.btnSearch);
         this.searchSplit.Panel1.Controls.Add(this.lblTo);
         this.searchSplit.Panel1.Controls.Add(this.dtpFrom);
         this.searchSplit.Panel1.Text = "Panel1";
         // 
         // searchSplit.Panel2
         // 
         this.searchSplit.Panel2.Controls.Add(this.searchGrid);
         this.searchSplit.Panel2.Text = "Panel2";
         this.searchSplit.Size = new System.Drawing.Size(757, 444);
         this.searchSplit.SplitterPosition = 44;
         this.searchSplit.TabIndex = 93;
         this.searchSplit.Text = "splitContainerControl1";
         // 
         // dtpTo
         // 
         this.dtpTo.Location = new System.Drawing.Point(444, 11);
         this.dtpTo.Name = "dtpTo";
         this.dtpTo.Size = new System.Drawing.Size(168, 26);
         this.dtpTo.TabIndex = 0;
         this.dtpTo.TabStop = false;
         // 
         // lblFrom
         // 
         this.lblFrom.BackColor = System.Drawing.Color.Transparent;
         this.lblFrom.Location = new System.Drawing.Point(78, 13);
         this.lblFrom.Name = "lblFrom";
         this.lblFrom.Size = new System.Drawing.Size(92, 20);
         this.lblFrom.TabIndex = 0;
         this.lblFrom.Text = "Issued Date";
         this.lblFrom.TextAlign = ContentAlignment.MiddleRight;
         // 
         // btnSearch
         // 
         this.btnSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
         this.btnSearch.FlatStyle = FlatStyle.Flat;
         this.btnSearch.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
         this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("uks.Image")));
         this.btnSearch.Location = new System.Drawing.Point(618, 10);
         this.btnSearch.MaximumSize = new System.Drawing.Size(29, 24);
         this.btnSearch.Name = "btnSearch";
         this.btnSearch.Size = new System.Drawing.Size(29, 24);
         this.btnSearch.TabIndex = 90;
         this.btnSearch.UseVisualStyleBackColor = false;
         this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
         // 
         // lblTo
         // 
         this.lblTo.BackColor = System.Drawing.Color.Transparent;
         this.lblTo.Location = new System.Drawing.Point(351, 13);
         this.lblTo.Name = "lblTo";
         this.lblTo.Size = new System.Drawing.Size(85, 20);
         this.lblTo.TabIndex = 1;
         this.lblTo.Text = "Sales Date";
         this.lblTo.TextAlign = ContentAlignment.MiddleRight;
         // 
         // dtpFrom
         // 
         this.dtpFrom.Location = new System.Drawing.Point(178, 11);
         this.dtpFrom.Name = "dtpFrom";
         this.dtpFrom.Size = new System.Drawing.Size(168, 26);
         this.dtpFrom.TabIndex = 0;
         this.dtpFrom.TabStop = false;
         // 
         // customerView
         // 
         this.customerView.AllowDelete = false;
         this.customerView.AllowEdit = false;
         this.customerView.AllowNew = false;
         this.customerView.Sort = "Description";
         this.customerView.Table = this.commonData.Customer;
         // 
         // accInfoView
         // 
         this.accInfoView.AllowDelete = false;
         this.accInfoView.AllowEdit = false;
         this.accInfoView.AllowNew = false;
         this.accInfoView.Sort = "yCONTROLACC";
         this.accInfoView.Table = this.accountData.AccInformation;
         // 
         // billView
         // 
         this.billView.AllowDelete = false;
         this.billView.AllowEdit = false;
         this.billView.AllowNew = false;
         this.billView.Table = this.commonData.BillingNotice;
         // 
         // inventoryData
         // 
         this.inventoryData.DataSetName = "dsInventory";
         this.inventoryData.Locale = new System.Globalization.CultureInfo("en-US");
         this.inventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // accountColumn
         // 
         this.accountColumn.Format = "";
         this.accountColumn.FormatInfo = null;
         this.accountColumn.MappingName = "Account";
         this.accountColumn.ReadOnly = true;
         this.accountColumn.Width = 200;
         // 
         // reportTemplateView
         // 
         this.reportTemplateView.Table = this.commonData.ReportTemplate;
         // 
         // miscView
         // 
         this.miscView.AllowDelete = false;
         this.miscView.AllowEdit = false;
         this.miscView.AllowNew = false;
         this.miscView.Sort = "Code";
         this.miscView.Table = this.commonData.MiscTable;
         // 
         // salesView
         // 
         this.salesView.Sort = "Company";
         this.salesView.Table = this.inventoryData.SalesR;
         // 
         // glTranView
         // 
         this.glTranView.Table = this.accountData.GLTran;
         // 
         // FrmBankPayRecRTCan
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.BackColor = System.Drawing.SystemColors.ControlLightLight;
         this.ClientSize = new System.Drawing.Size(765, 475);
         this.Controls.Add(this.tabControl);
         this.DoubleBuffered = true;
         this.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
         this.helpProvider.SetHelpKeyword(this, "");
         this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FrmBankPayRecRTCan";
         this.helpProvider.SetShowHelp(this, true);
         this.Tag = "XINTERNALID.imWithdraw.fActualCheck";
         this.Text = "Cancel: Payment Voucher";
         this.Activated += new System.EventHandler(this.FrmBankPayRecRTCan_Activated);
         this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmBankPayRecRTCan_Closing);
         this.Load += new System.EventHandler(this.FrmBankPayRecRTCan_Load);
         this.Shown += new System.EventHandler(this.FrmBankPayRecRTCan_Shown);
         this.BackColorChanged += new System.EventHandler(this.FrmBankPayRecRTCan_BackColorChanged);
         this.Enter += new System.EventHandler(this.FrmBankPayRecRTCan_Activated);
         ((System.ComponentModel.ISupportInitialize)(this.bankGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.searchGrid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.searchView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.commonData)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bankDetailGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.searchGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.accountLookUp)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.accountData)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.detailView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.headerView)).EndInit();
         this.tabControl.ResumeLayout(false);
         this.systemTab.ResumeLayout(false);
         this.systemPanel.ResumeLayout(false);
         this.systemPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.customerLookUpView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.taxView)).EndInit();
         this.searchTab.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.searchSplit)).EndInit();
         this.searchSplit.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.customerView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.accInfoView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.billView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.reportTemplateView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.miscView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.salesView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.glTranView)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      private System.Windows.Forms.TabControl tabControl;
      private System.Windows.Forms.TabPage systemTab;
      private System.Windows.Forms.TabPage searchTab;
      private System.Windows.Forms.DateTimePicker dtpPosting;
      private System.Windows.Forms.TextBox txtVat;
      private System.Windows.Forms.Label lblDocNo;
      private System.Windows.Forms.Label lblCustomer;
      private System.Windows.Forms.Label lblExcAmount;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblAccount;
      private System.Data.Odbc.OdbcCommand cmdPostTotal = new System.Data.Odbc.OdbcCommand();
      private System.IO.MemoryStream mainLayout = new System.IO.MemoryStream();
      private System.IO.MemoryStream bankLayout = new System.IO.MemoryStream();
      private System.IO.MemoryStream bankDetailLayout = new System.IO.MemoryStream();
      private System.Data.Odbc.OdbcCommand cmdInsertBalance = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdUpdateBalance = new System.Data.Odbc.OdbcCommand();

      private System.Data.Odbc.OdbcCommand cmdSelectBalance = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdCountBalance = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdInsertLedger = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdUpdateLedger = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdSelectLedger = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdCountLedger = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdGeneral = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdGeneral2 = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdGeneral3 = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdUpdateHeader = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdUpdateDetail = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdInsertGLTran = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdGeneral4 = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdGeneral5 = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdUpdateDocument = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcDataReader reader;
      private dsAccount accountData;
      private System.Data.DataView detailView;
      private System.Data.DataView headerView;
      private System.Data.Odbc.OdbcCommand cmdGeneral6 = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdLoadHeader = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdLoadDetail = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdReverseDetail = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdGeneral8 = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdSearchDetail = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdSearchAccount = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdSearchHeader = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdReverseAccount = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdReverseGL = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdLoadGLReceipt = new System.Data.Odbc.OdbcCommand();
      private System.Data.Odbc.OdbcCommand cmdLoadGLPayment = new System.Data.Odbc.OdbcCommand();
      private System.Data.DataView customerView;
      private System.Data.DataRowView currentHeader;
      private System.Windows.Forms.DataGridTextBoxColumn accountColumn;
      private System.Windows.Forms.ToolTip toolTip;
      private string sourceCode;
      private string documentType;
      private string msgDetailsChanged;
      private string msgConfirmation;
      private string msgAmount;
      private string msgAutoPrint;
      private string statusTypeDefault;
      private string msgIssuedDate;
      private string msgDescriptionLength;
      private string bankingTypeDefault;
      private string vatGroupDefault;
      private string currencyDefault;
      private string msgNotBalanced;
      private string customerGroup;
      private string msgStatus;
      private bool isEdited;
      private bool isNew;
      private bool backColorArmed;
      private bool saveOk;
      private bool isUpdating;
      private bool isReceipt = true;
      private bool isLoading = true;
      private bool isReceiptLedger = true;
      private double vatFactor = 1;
      private double totalAmount;
      private double homeTotal;
      private int formHeight;
      private int formWidth;
      private int formNo;
      private int zeroRateIndex;
      private LorveNiaEnum.RefreshToolbarText toolbarState;
      private System.Drawing.Color originalBackColor;
      private System.Windows.Forms.DialogResult answer;
      private System.Collections.ArrayList currencyTypes = new System.Collections.ArrayList();
      private System.Collections.ArrayList bankingTypes = new System.Collections.ArrayList();
      private System.Collections.ArrayList statusTypes = new System.Collections.ArrayList();
      private System.Collections.ArrayList vatGroups = new System.Collections.ArrayList();
      private System.Collections.ArrayList batchStatus = new System.Collections.ArrayList();
      private System.Collections.ArrayList batchStatus2 = new System.Collections.ArrayList();
      private System.Collections.ArrayList batchStatus3 = new System.Collections.ArrayList();
      private System.Collections.ArrayList currencies = new System.Collections.ArrayList();
      private System.Collections.ArrayList uobFormats = new System.Collections.ArrayList();
      private System.Collections.ArrayList taxGroups = new System.Collections.ArrayList();
      private GeneralPurpose general = new GeneralPurpose();
      private AccPanel systemPanel;
      private System.Windows.Forms.TextBox txtRemark;
      private System.Windows.Forms.TextBox txtAltAmount;
      private System.Windows.Forms.DateTimePicker dtpRemittance;
      private System.Windows.Forms.TextBox txtWithholding;
      private System.Windows.Forms.Label lblPostingDate;
      private System.Windows.Forms.Label lblDocTotal;
      private System.Windows.Forms.Label lblDescription;
      private System.Windows.Forms.Label lblTotalPayment;
      private System.Windows.Forms.Label lblConfirmedBy;
      private System.Windows.Forms.Label lblAmount;
      private System.Windows.Forms.Label lblWithholding;
      private System.Windows.Forms.TextBox txtExcAmount;
      private System.Windows.Forms.TextBox txtAccount;
      private System.Windows.Forms.ComboBox cboTaxGroup;
      private System.Data.DataView taxView;
      private System.Data.DataView customerLookUpView;
      private System.Windows.Forms.TextBox txtDocTotal;
      private System.Data.DataView reportTemplateView;
      private System.Windows.Forms.ComboBox cboType;
      private System.Windows.Forms.Label lblBatch;
      private System.Windows.Forms.TextBox txtHomeAmount;
      private System.Windows.Forms.TextBox txtVatAmount;
      private System.Windows.Forms.Label lblHomeAmount;
      private System.Data.DataView accInfoView;
      private System.Windows.Forms.ComboBox cboStatus;
      private System.Windows.Forms.Label lblRemark;
      private dsCommon commonData;
      private System.Data.DataView miscView;
      private System.Windows.Forms.TextBox txtNetTotal;
      private System.Windows.Forms.Label lblLastModifiedUser;
      private System.Windows.Forms.TextBox txtLastModified;
      private System.Windows.Forms.TextBox txtAmount;
      private System.Data.DataView searchView;
      private System.Data.DataView salesView;
      private dsInventory inventoryData;
      private System.Data.DataView glTranView;
      private System.Windows.Forms.Button btnFind;
      private System.Data.DataView billView;
      private System.Windows.Forms.TextBox txtDocNo;
      private System.Windows.Forms.DateTimePicker dtpConfirmation;
      private System.Windows.Forms.Label lblConfirmationDate;
      private System.Windows.Forms.HelpProvider helpProvider;
      private System.Windows.Forms.ComboBox cboCurrency;
      private DevExpress.XtraEditors.SplitContainerControl searchSplit;
      private System.Windows.Forms.DateTimePicker dtpTo;
      private System.Windows.Forms.Label lblFrom;
      private System.Windows.Forms.Button btnSearch;
      private System.Windows.Forms.Label lblTo;
      private System.Windows.Forms.DateTimePicker dtpFrom;
      private DevExpress.XtraGrid.GridControl searchGrid;
      private DevExpress.XtraGrid.Views.Grid.GridView bankGridView;
      private DevExpress.XtraGrid.Columns.GridColumn colBankNo;
      private DevExpress.XtraGrid.Columns.GridColumn colBankCode;
      private DevExpress.XtraGrid.Columns.GridColumn colBankPayment;
      private DevExpress.XtraGrid.Columns.GridColumn colBankAmount;
      private DevExpress.XtraGrid.Views.Grid.GridView bankDetailGridView;
      private DevExpress.XtraGrid.Columns.GridColumn colBankDetailNo;
      private DevExpress.XtraGrid.Columns.GridColumn colBankDetailRefNo;
      private DevExpress.XtraGrid.Columns.GridColumn colBankDetailWithdraw;
      private DevExpress.XtraGrid.Columns.GridColumn colBankDetailAmount;
      private DevExpress.XtraGrid.Views.Grid.GridView searchGridView;
      private DevExpress.XtraGrid.Columns.GridColumn colType;
      private DevExpress.XtraGrid.Columns.GridColumn colDate;
      private DevExpress.XtraGrid.Columns.GridColumn colNo;
      private DevExpress.XtraGrid.Columns.GridColumn colAccount;
      private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit accountLookUp;
      private DevExpress.XtraGrid.Columns.GridColumn colAmount;
      private DevExpress.XtraGrid.Columns.GridColumn colWithholding;
      private DevExpress.XtraGrid.Columns.GridColumn colDescription;
      private DevExpress.XtraGrid.Columns.GridColumn colRate;
      private DevExpress.XtraGrid.Columns.GridColumn colVatGroup;
      private DevExpress.XtraGrid.Columns.GridColumn colVat;
      private DevExpress.XtraGrid.Columns.GridColumn colLastModified;
      private System.Windows.Forms.Label lblConfirmation;
      private bk customerLookUp;
      private DevExpress.XtraGrid.GridControl detailGrid;
      private DevExpress.XtraGrid.Views.Grid.GridView detailGridView;
      private DevExpress.XtraGrid.Columns.GridColumn colDetailNo;
      private DevExpress.XtraGrid.Columns.GridColumn colDetailAccount;
      private DevExpress.XtraGrid.Columns.GridColumn colDetailTotal;
      private DevExpress.XtraGrid.Columns.GridColumn colDetailAmount;
      private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;

      private System.ComponentModel.Container components = null;

#pragma warning restore 1591
   }
}
