using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraPrintingLinks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using System.Globalization;

namespace LorveNia {
    public partial class FrmPurchaseOrderOS : MDIForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseOrderOS));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.repInvoiceView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceivedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPONo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCheck = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.prUserCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSales = new DevExpress.XtraGrid.Columns.GridColumn();
            this.staffGrid = new DevExpress.XtraGrid.GridControl();
            this.prBindingSource = new System.Data.DataView();
            this._dsInventory = new dsInventory();
            this.prPurchaseRView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.prPurchaseR_InvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prPurchaseR_InvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prPurchaseR_CheckBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prPurchaseR_TotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prPurchaseR_UserCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageMasterTable = new System.Windows.Forms.TabPage();
            this.accPanel1 = new AccPanel();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.DataView1 = new System.Data.DataView();
            this.rowIDComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.invoiceDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.hasTagCheckBox = new System.Windows.Forms.CheckBox();
            this.labSalesperson = new System.Windows.Forms.Label();
            this.labVendor = new System.Windows.Forms.Label();
            this.receivedCheckBox = new System.Windows.Forms.CheckBox();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.stockGrid = new DevExpress.XtraGrid.GridControl();
            this.prDetailBindingSource = new System.Data.DataView();
            this.stockView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sodtInventCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtInventRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenColCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenRcvQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenFreeQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenTotalQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repvatstatus = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.sodtScreenAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.scanGrid = new DevExpress.XtraGrid.GridControl();
            this.scanView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sodtScreenCodeNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenCodeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.scanGridLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.sodtScreenCodeDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenCodeAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sodtScreenColDeptCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prLocationCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.sodtScreenColDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.customerLabel = new System.Windows.Forms.Label();
            this.invoiceNoLabel = new System.Windows.Forms.Label();
            this.labCurrency = new System.Windows.Forms.Label();
            this.labTerm = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.hardwareLabel = new System.Windows.Forms.Label();
            this.outstandingQtyLabel = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.clothSizeLabel = new System.Windows.Forms.Label();
            this.clothBrandLabel = new System.Windows.Forms.Label();
            this.clothStyleLabel = new System.Windows.Forms.Label();
            this.clothDateLabel = new System.Windows.Forms.Label();
            this.jobOrderRevisionComboBox = new System.Windows.Forms.ComboBox();
            this.jobScopeComboBox = new System.Windows.Forms.ComboBox();
            this.clothSizeTextBox = new System.Windows.Forms.TextBox();
            this.clothBrandTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.jobScopeComboBox1 = new System.Windows.Forms.ComboBox();
            this.workDescLabel = new System.Windows.Forms.Label();
            this.orderDescLabel = new System.Windows.Forms.Label();
            this.receivedDateLabel = new System.Windows.Forms.Label();
            this.locationLabel = new System.Windows.Forms.Label();
            this.dueDateLabel = new System.Windows.Forms.Label();
            this.departmentLabel = new System.Windows.Forms.Label();
            this.projectLabel = new System.Windows.Forms.Label();
            this.balanceQtyLabel = new System.Windows.Forms.Label();
            this.acceptedQtyLabel = new System.Windows.Forms.Label();
            this.documentQtyLabel = new System.Windows.Forms.Label();
            this.poQtyLabel = new System.Windows.Forms.Label();
            this.customerCodeComboBox = new System.Windows.Forms.ComboBox();
            this.projectComboBox = new System.Windows.Forms.ComboBox();
            this.composeByComboBox = new System.Windows.Forms.ComboBox();
            this.locationLookUp = new System.Windows.Forms.TextBox();
            this.composeByLookUp = new System.Windows.Forms.TextBox();
            this.projectLookUpEdit = new System.Windows.Forms.TextBox();
            this.departmentLookUpEdit = new System.Windows.Forms.TextBox();
            this.workDescCodeTextBox = new System.Windows.Forms.TextBox();
            this.workDescTextBox = new System.Windows.Forms.TextBox();
            this.orderDescComboBox = new System.Windows.Forms.ComboBox();
            this.orderDescTextBox = new System.Windows.Forms.TextBox();
            this.orderCodeLookUpEdit = new System.Windows.Forms.TextBox();
            this.note = new System.Windows.Forms.GroupBox();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.periodFlagLabel = new System.Windows.Forms.Label();
            this.statusComboBox = new System.Windows.Forms.ComboBox();
            this.AccountView1 = new System.Data.DataView();
            this.dsAccountSetup1 = new dsAccountSetup();
            this.PurchaseOrderBindingSource = new System.Data.DataView();
            this._dsCommon = new dsCommon();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.cmbSpec = new System.Windows.Forms.ComboBox();
            this.gridInvoice = new DevExpress.XtraGrid.GridControl();
            this.prBindingSource1 = new System.Data.DataView();
            this.repInvoiceViewDetailed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.spList = new DevExpress.XtraGrid.GridControl();
            this.prView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.prGridRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prGridInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prGridCheckBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prGridTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prGirdUserCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2List = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2Print = new DevExpress.XtraTab.XtraTabPage();
            this.printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
            this.util1ViewSearch = new DevExpress.XtraEditors.SimpleButton();
            this.util1DateTo = new System.Windows.Forms.DateTimePicker();
            this.util1DateFrom = new System.Windows.Forms.DateTimePicker();
            this.util1ToLabel = new System.Windows.Forms.Label();
            this.util1FromLabel = new System.Windows.Forms.Label();
            this.dataView1 = new System.Data.DataView();
            this.dataView2 = new System.Data.DataView();
            this.MiscView = new System.Data.DataView();
            this.dataView3 = new System.Data.DataView();
            this.dataView4 = new System.Data.DataView();
            this.MiscView2 = new System.Data.DataView();
            this.prPriceView = new System.Data.DataView();
            this.prPriceTable = new System.Data.DataView();
            this.prCommission = new System.Data.DataView();
            this.AccountView2 = new System.Data.DataView();
            this.AccountView3 = new System.Data.DataView();
            this.ExpenseView = new System.Data.DataView();
            this.prDepositView = new System.Data.DataView();
            this.prDepositView1 = new System.Data.DataView();
            this.carrierRepository = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn50 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn51 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prSpecDetailView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.reppacking = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.prSpecDetailView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repInvoiceView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staffGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prPurchaseRView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repType)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageMasterTable.SuspendLayout();
            this.accPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.Panel1.SuspendLayout();
            this.splitContainerControl3.Panel2.SuspendLayout();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            this.splitContainerControl4.Panel1.SuspendLayout();
            this.splitContainerControl4.Panel2.SuspendLayout();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stockGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repvatstatus)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scanGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanGridLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prLocationCode)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.note.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccountView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccountSetup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseOrderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsCommon)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.Panel1.SuspendLayout();
            this.splitContainerControl2.Panel2.SuspendLayout();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInvoiceViewDetailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2List.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage2Print.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiscView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiscView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prPriceView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prPriceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prCommission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpenseView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prDepositView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prDepositView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prSpecDetailView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reppacking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prSpecDetailView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // repInvoiceView
            // 
            this.repInvoiceView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceNo,
            this.colName,
            this.colInvoiceDate,
            this.colReceivedDate,
            this.colPONo,
            this.checkByColumn,
            this.prUserCode,
            this.colSubTotal,
            this.colSales});
            this.repInvoiceView.GridControl = this.staffGrid;
            this.repInvoiceView.Name = "repInvoiceView";
            this.repInvoiceView.OptionsBehavior.Editable = false;
            this.repInvoiceView.OptionsView.ShowGroupPanel = false;
            // 
            // colInvoiceNo
            // 
            this.colInvoiceNo.Caption = "Ref. No.";
            this.colInvoiceNo.FieldName = "RefNo";
            this.colInvoiceNo.Name = "colInvoiceNo";
            this.colInvoiceNo.Visible = true;
            this.colInvoiceNo.VisibleIndex = 0;
            this.colInvoiceNo.Width = 90;
            // 
            // colName
            // 
            this.colName.Caption = "Vendor";
            this.colName.FieldName = "VendorName";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 175;
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.Caption = "Send To Vendor";
            this.colInvoiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.Visible = true;
            this.colInvoiceDate.VisibleIndex = 2;
            // 
            // colReceivedDate
            // 
            this.colReceivedDate.Caption = "SubTotal";
            this.colReceivedDate.DisplayFormat.FormatString = "n2";
            this.colReceivedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceivedDate.FieldName = "ReceivedDate";
            this.colReceivedDate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceivedDate.Name = "colReceivedDate";
            this.colReceivedDate.Visible = true;
            this.colReceivedDate.VisibleIndex = 3;
            // 
            // colPONo
            // 
            this.colPONo.Caption = "Grand Total";
            this.colPONo.DisplayFormat.FormatString = "n2";
            this.colPONo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPONo.FieldName = "TotalAmount";
            this.colPONo.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colPONo.Name = "colPONo";
            this.colPONo.Visible = true;
            this.colPONo.VisibleIndex = 4;
            this.colPONo.Width = 92;
            // 
            // checkByColumn
            // 
            this.checkByColumn.Caption = "Check By";
            this.checkByColumn.ColumnEdit = this.repCheck;
            this.checkByColumn.FieldName = "CheckBy";
            this.checkByColumn.Name = "checkByColumn";
            this.checkByColumn.Visible = true;
            this.checkByColumn.VisibleIndex = 5;
            // 
            // repCheck
            // 
            this.repCheck.AutoHeight = false;
            this.repCheck.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repCheck.DisplayMember = "Description";
            this.repCheck.Name = "repCheck";
            this.repCheck.NullText = "";
            this.repCheck.ValueMember = "RowID";
            // 
            // prUserCode
            // 
            this.prUserCode.Caption = "Received";
            this.prUserCode.FieldName = "UserCode";
            this.prUserCode.Name = "prUserCode";
            this.prUserCode.Visible = true;
            this.prUserCode.VisibleIndex = 6;
            this.prUserCode.Width = 92;
            // 
            // colSubTotal
            // 
            this.colSubTotal.Caption = "Subtotal";
            this.colSubTotal.DisplayFormat.FormatString = "n2";
            this.colSubTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSubTotal.FieldName = "Subtotal";
            this.colSubTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSubTotal.Name = "colSubTotal";
            this.colSubTotal.Visible = true;
            this.colSubTotal.VisibleIndex = 7;
            this.colSubTotal.Width = 92;
            // 
            // colSales
            // 
            this.colSales.Caption = "Total";
            this.colSales.DisplayFormat.FormatString = "n2";
            this.colSales.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSales.FieldName = "TotalAmount";
            this.colSales.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSales.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSales.Name = "colSales";
            this.colSales.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "{0:n2}")});
            this.colSales.Visible = true;
            this.colSales.VisibleIndex = 8;
            this.colSales.Width = 92;
            // 
            // staffGrid
            // 
            this.staffGrid.DataSource = this.prBindingSource;
            this.staffGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.repInvoiceView;
            gridLevelNode1.RelationName = "Level1";
            this.staffGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.staffGrid.Location = new System.Drawing.Point(0, 0);
            this.staffGrid.MainView = this.prPurchaseRView;
            this.staffGrid.Name = "staffGrid";
            this.staffGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repType,
            this.repCheck});
            this.staffGrid.Size = new System.Drawing.Size(764, 344);
            this.staffGrid.TabIndex = 0;
            this.staffGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.prPurchaseRView,
            this.repInvoiceView});
            // 
            // prBindingSource
            // 
            this.prBindingSource.Sort = "Status";
            this.prBindingSource.Table = this._dsInventory.PurchaseR;
            // 
            // _dsInventory
            // 
            this._dsInventory.DataSetName = "dsInventory";
            this._dsInventory.Locale = new System.Globalization.CultureInfo("en-US");
            this._dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // prPurchaseRView
            // 
            this.prPurchaseRView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.prPurchaseR_InvoiceNo,
            this.prPurchaseR_InvoiceDate,
            this.prPurchaseR_CheckBy,
            this.prPurchaseR_TotalAmount,
            this.prPurchaseR_UserCode});
            this.prPurchaseRView.GridControl = this.staffGrid;
            this.prPurchaseRView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "RefNo", this.prPurchaseR_InvoiceNo, "{0:#,#.##}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", this.prPurchaseR_TotalAmount, "{0:#,#.##}")});
            this.prPurchaseRView.Name = "prPurchaseRView";
            this.prPurchaseRView.OptionsBehavior.Editable = false;
            this.prPurchaseRView.OptionsDetail.ShowDetailTabs = false;
            this.prPurchaseRView.OptionsView.ShowFooter = true;
            this.prPurchaseRView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_GroupPanelMenuShowing);
            // 
            // prPurchaseR_InvoiceNo
            // 
            this.prPurchaseR_InvoiceNo.Caption = "Ref. No.";
            this.prPurchaseR_InvoiceNo.FieldName = "RefNo";
            this.prPurchaseR_InvoiceNo.Name = "prPurchaseR_InvoiceNo";
            this.prPurchaseR_InvoiceNo.Visible = true;
            this.prPurchaseR_InvoiceNo.VisibleIndex = 0;
            this.prPurchaseR_InvoiceNo.Width = 175;
            // 
            // prPurchaseR_InvoiceDate
            // 
            this.prPurchaseR_InvoiceDate.Caption = "Send To Vendor";
            this.prPurchaseR_InvoiceDate.DisplayFormat.FormatString = "d";
            this.prPurchaseR_InvoiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.prPurchaseR_InvoiceDate.FieldName = "Date";
            this.prPurchaseR_InvoiceDate.Name = "prPurchaseR_InvoiceDate";
            this.prPurchaseR_InvoiceDate.Visible = true;
            this.prPurchaseR_InvoiceDate.VisibleIndex = 1;
            this.prPurchaseR_InvoiceDate.Width = 92;
            // 
            // prPurchaseR_CheckBy
            // 
            this.prPurchaseR_CheckBy.Caption = "Vendor Name";
            this.prPurchaseR_CheckBy.FieldName = "VendorName";
            this.prPurchaseR_CheckBy.Name = "prPurchaseR_CheckBy";
            this.prPurchaseR_CheckBy.Visible = true;
            this.prPurchaseR_CheckBy.VisibleIndex = 2;
            this.prPurchaseR_CheckBy.Width = 92;
            // 
            // prPurchaseR_TotalAmount
            // 
            this.prPurchaseR_TotalAmount.Caption = "Total";
            this.prPurchaseR_TotalAmount.DisplayFormat.FormatString = "n2";
            this.prPurchaseR_TotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prPurchaseR_TotalAmount.FieldName = "TotalAmount";
            this.prPurchaseR_TotalAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prPurchaseR_TotalAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.prPurchaseR_TotalAmount.Name = "prPurchaseR_TotalAmount";
            this.prPurchaseR_TotalAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "{0:n2}")});
            this.prPurchaseR_TotalAmount.Visible = true;
            this.prPurchaseR_TotalAmount.VisibleIndex = 3;
            this.prPurchaseR_TotalAmount.Width = 92;
            // 
            // prPurchaseR_UserCode
            // 
            this.prPurchaseR_UserCode.Caption = "Received User";
            this.prPurchaseR_UserCode.FieldName = "UserCode";
            this.prPurchaseR_UserCode.Name = "prPurchaseR_UserCode";
            this.prPurchaseR_UserCode.Visible = true;
            this.prPurchaseR_UserCode.VisibleIndex = 4;
            this.prPurchaseR_UserCode.Width = 92;
            // 
            // repType
            // 
            this.repType.AutoHeight = false;
            this.repType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repType.DisplayMember = "Description";
            this.repType.Name = "repType";
            this.repType.NullText = "";
            this.repType.ValueMember = "RowID";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageMasterTable);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(778, 456);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            this.tabControl.Click += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabPageMasterTable
            // 
            this.tabPageMasterTable.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageMasterTable.Controls.Add(this.accPanel1);
            this.tabPageMasterTable.Location = new System.Drawing.Point(4, 27);
            this.tabPageMasterTable.Name = "tabPageMasterTable";
            this.tabPageMasterTable.Size = new System.Drawing.Size(770, 425);
            this.tabPageMasterTable.TabIndex = 0;
            this.tabPageMasterTable.Text = "Details";
            // 
            // accPanel1
            // 
            this.accPanel1.Controls.Add(this.splitContainerControl3);
            this.accPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accPanel1.Location = new System.Drawing.Point(0, 0);
            this.accPanel1.Name = "accPanel1";
            this.accPanel1.Size = new System.Drawing.Size(770, 425);
            this.accPanel1.TabIndex = 0;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl3.Appearance.Options.UseBackColor = true;
            this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainerControl3.Panel1.Controls.Add(this.cmbType);
            this.splitContainerControl3.Panel1.Controls.Add(this.rowIDComboBox);
            this.splitContainerControl3.Panel1.Controls.Add(this.label1);
            this.splitContainerControl3.Panel1.Controls.Add(this.invoiceDateDateTimePicker);
            this.splitContainerControl3.Panel1.Controls.Add(this.hasTagCheckBox);
            this.splitContainerControl3.Panel1.Controls.Add(this.labSalesperson);
            this.splitContainerControl3.Panel1.Controls.Add(this.labVendor);
            this.splitContainerControl3.Panel1.Controls.Add(this.receivedCheckBox);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.splitContainerControl4);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(770, 425);
            this.splitContainerControl3.SplitterPosition = 80;
            this.splitContainerControl3.TabIndex = 30;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(733, 14);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(26, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 61;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // cmbType
            // 
            this.cmbType.DataSource = this.DataView1;
            this.cmbType.DisplayMember = "Description";
            this.cmbType.Location = new System.Drawing.Point(154, 16);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(279, 24);
            this.cmbType.TabIndex = 50;
            this.cmbType.ValueMember = "RowID";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmPONo_SelectedIndexChanged);
            // 
            // DataView1
            // 
            this.DataView1.Table = this._dsInventory.Purchase;
            // 
            // rowIDComboBox
            // 
            this.rowIDComboBox.DataSource = this.DataView1;
            this.rowIDComboBox.DisplayMember = "RowID";
            this.rowIDComboBox.Location = new System.Drawing.Point(701, 27);
            this.rowIDComboBox.Name = "rowIDComboBox";
            this.rowIDComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rowIDComboBox.Size = new System.Drawing.Size(53, 24);
            this.rowIDComboBox.TabIndex = 59;
            this.rowIDComboBox.ValueMember = "RowID";
            this.rowIDComboBox.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Ref. No.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // invoiceDateDateTimePicker
            // 
            this.invoiceDateDateTimePicker.Location = new System.Drawing.Point(568, 46);
            this.invoiceDateDateTimePicker.Name = "invoiceDateDateTimePicker";
            this.invoiceDateDateTimePicker.Size = new System.Drawing.Size(140, 24);
            this.invoiceDateDateTimePicker.TabIndex = 0;
            this.invoiceDateDateTimePicker.TabStop = false;
            // 
            // hasTagCheckBox
            // 
            this.hasTagCheckBox.Location = new System.Drawing.Point(154, 48);
            this.hasTagCheckBox.Name = "hasTagCheckBox";
            this.hasTagCheckBox.Size = new System.Drawing.Size(141, 20);
            this.hasTagCheckBox.TabIndex = 44;
            this.hasTagCheckBox.TabStop = false;
            this.hasTagCheckBox.Text = "Has Tag Price?";
            // 
            // labSalesperson
            // 
            this.labSalesperson.Location = new System.Drawing.Point(436, 16);
            this.labSalesperson.Name = "labSalesperson";
            this.labSalesperson.Size = new System.Drawing.Size(123, 18);
            this.labSalesperson.TabIndex = 5;
            this.labSalesperson.Text = "Send To Vendor";
            this.labSalesperson.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labVendor
            // 
            this.labVendor.Location = new System.Drawing.Point(436, 48);
            this.labVendor.Name = "labVendor";
            this.labVendor.Size = new System.Drawing.Size(123, 18);
            this.labVendor.TabIndex = 6;
            this.labVendor.Text = "Received Date";
            this.labVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // receivedCheckBox
            // 
            this.receivedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.DataView1, "Received", true));
            this.receivedCheckBox.Location = new System.Drawing.Point(283, 48);
            this.receivedCheckBox.Name = "receivedCheckBox";
            this.receivedCheckBox.Size = new System.Drawing.Size(152, 20);
            this.receivedCheckBox.TabIndex = 45;
            this.receivedCheckBox.TabStop = false;
            this.receivedCheckBox.Text = "Is Received ?";
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl4.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl4.Name = "splitContainerControl4";
            // 
            // splitContainerControl4.Panel1
            // 
            this.splitContainerControl4.Panel1.Controls.Add(this.xtraTabControl2);
            this.splitContainerControl4.Panel1.Text = "Panel1";
            // 
            // splitContainerControl4.Panel2
            // 
            this.splitContainerControl4.Panel2.Controls.Add(this.customerLabel);
            this.splitContainerControl4.Panel2.Controls.Add(this.invoiceNoLabel);
            this.splitContainerControl4.Panel2.Controls.Add(this.labCurrency);
            this.splitContainerControl4.Panel2.Controls.Add(this.labTerm);
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new System.Drawing.Size(770, 334);
            this.splitContainerControl4.SplitterPosition = 153;
            this.splitContainerControl4.TabIndex = 0;
            this.splitContainerControl4.Text = "splitContainerControl4";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl2.Size = new System.Drawing.Size(770, 334);
            this.xtraTabControl2.TabIndex = 0;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.stockGrid);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(764, 303);
            this.xtraTabPage1.Text = "Detail";
            // 
            // stockGrid
            // 
            this.stockGrid.DataSource = this.prDetailBindingSource;
            this.stockGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockGrid.Location = new System.Drawing.Point(0, 0);
            this.stockGrid.MainView = this.stockView;
            this.stockGrid.Name = "stockGrid";
            this.stockGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repvatstatus});
            this.stockGrid.Size = new System.Drawing.Size(764, 303);
            this.stockGrid.TabIndex = 0;
            this.stockGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stockView});
            // 
            // prDetailBindingSource
            // 
            this.prDetailBindingSource.Table = this._dsInventory.PurchaseDetail;
            // 
            // stockView
            // 
            this.stockView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.sodtInventCode,
            this.sodtInventRef,
            this.sodtScreenColCode,
            this.sodtScreenDesc,
            this.sodtScreenRcvQty,
            this.sodtScreenFreeQty,
            this.sodtScreenTotalQty,
            this.sodtScreenAmount});
            this.stockView.GridControl = this.stockGrid;
            this.stockView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "sodtScreenAmount", this.sodtScreenAmount, "{0:#,#.##}")});
            this.stockView.Name = "stockView";
            this.stockView.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.stockView.OptionsBehavior.Editable = false;
            this.stockView.OptionsFilter.AllowFilterEditor = false;
            this.stockView.OptionsNavigation.EnterMoveNextColumn = true;
            this.stockView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.stockView.OptionsView.RowAutoHeight = true;
            this.stockView.OptionsView.ShowFooter = true;
            this.stockView.OptionsView.ShowGroupPanel = false;
            this.stockView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            this.stockView.TopRowChanged += new System.EventHandler(this.stockGridView_TopRowChanged);
            this.stockView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // sodtInventCode
            // 
            this.sodtInventCode.Caption = "Ref. No";
            this.sodtInventCode.FieldName = "RefNo";
            this.sodtInventCode.Name = "sodtInventCode";
            this.sodtInventCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtInventCode.OptionsFilter.AllowFilter = false;
            this.sodtInventCode.Visible = true;
            this.sodtInventCode.VisibleIndex = 0;
            this.sodtInventCode.Width = 111;
            // 
            // sodtInventRef
            // 
            this.sodtInventRef.Caption = "Stock Name";
            this.sodtInventRef.FieldName = "Description";
            this.sodtInventRef.Name = "sodtInventRef";
            this.sodtInventRef.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtInventRef.OptionsFilter.AllowFilter = false;
            this.sodtInventRef.Visible = true;
            this.sodtInventRef.VisibleIndex = 1;
            this.sodtInventRef.Width = 212;
            // 
            // sodtScreenColCode
            // 
            this.sodtScreenColCode.Caption = "Qty.";
            this.sodtScreenColCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sodtScreenColCode.FieldName = "Qty";
            this.sodtScreenColCode.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.sodtScreenColCode.Name = "sodtScreenColCode";
            this.sodtScreenColCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenColCode.OptionsFilter.AllowFilter = false;
            this.sodtScreenColCode.Visible = true;
            this.sodtScreenColCode.VisibleIndex = 2;
            this.sodtScreenColCode.Width = 57;
            // 
            // sodtScreenDesc
            // 
            this.sodtScreenDesc.Caption = "Loose";
            this.sodtScreenDesc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sodtScreenDesc.FieldName = "LooseQty";
            this.sodtScreenDesc.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.sodtScreenDesc.Name = "sodtScreenDesc";
            this.sodtScreenDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenDesc.OptionsFilter.AllowFilter = false;
            this.sodtScreenDesc.Visible = true;
            this.sodtScreenDesc.VisibleIndex = 3;
            this.sodtScreenDesc.Width = 58;
            // 
            // sodtScreenRcvQty
            // 
            this.sodtScreenRcvQty.Caption = "Unit Price";
            this.sodtScreenRcvQty.DisplayFormat.FormatString = "n2";
            this.sodtScreenRcvQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sodtScreenRcvQty.FieldName = "Price";
            this.sodtScreenRcvQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.sodtScreenRcvQty.Name = "sodtScreenRcvQty";
            this.sodtScreenRcvQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenRcvQty.OptionsFilter.AllowFilter = false;
            this.sodtScreenRcvQty.Visible = true;
            this.sodtScreenRcvQty.VisibleIndex = 4;
            this.sodtScreenRcvQty.Width = 91;
            // 
            // sodtScreenFreeQty
            // 
            this.sodtScreenFreeQty.Caption = "Discount";
            this.sodtScreenFreeQty.DisplayFormat.FormatString = "n2";
            this.sodtScreenFreeQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sodtScreenFreeQty.FieldName = "Disc1Amt";
            this.sodtScreenFreeQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.sodtScreenFreeQty.Name = "sodtScreenFreeQty";
            this.sodtScreenFreeQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenFreeQty.OptionsColumn.ReadOnly = true;
            this.sodtScreenFreeQty.OptionsFilter.AllowFilter = false;
            this.sodtScreenFreeQty.Visible = true;
            this.sodtScreenFreeQty.VisibleIndex = 5;
            this.sodtScreenFreeQty.Width = 100;
            // 
            // sodtScreenTotalQty
            // 
            this.sodtScreenTotalQty.Caption = "Amount";
            this.sodtScreenTotalQty.DisplayFormat.FormatString = "n2";
            this.sodtScreenTotalQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sodtScreenTotalQty.FieldName = "Amount";
            this.sodtScreenTotalQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.sodtScreenTotalQty.Name = "sodtScreenTotalQty";
            this.sodtScreenTotalQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenTotalQty.OptionsColumn.ReadOnly = true;
            this.sodtScreenTotalQty.OptionsFilter.AllowFilter = false;
            this.sodtScreenTotalQty.Visible = true;
            this.sodtScreenTotalQty.VisibleIndex = 6;
            this.sodtScreenTotalQty.Width = 92;
            // 
            // repvatstatus
            // 
            this.repvatstatus.Name = "repvatstatus";
            // 
            // sodtScreenAmount
            // 
            this.sodtScreenAmount.Caption = "Remark";
            this.sodtScreenAmount.FieldName = "Remark";
            this.sodtScreenAmount.Name = "sodtScreenAmount";
            this.sodtScreenAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenAmount.OptionsFilter.AllowFilter = false;
            this.sodtScreenAmount.Visible = true;
            this.sodtScreenAmount.VisibleIndex = 7;
            this.sodtScreenAmount.Width = 95;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.scanGrid);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(764, 303);
            this.xtraTabPage2.Text = "Header";
            // 
            // scanGrid
            // 
            this.scanGrid.DataSource = this.DataView1;
            this.scanGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scanGrid.Location = new System.Drawing.Point(0, 0);
            this.scanGrid.MainView = this.scanView;
            this.scanGrid.Name = "scanGrid";
            this.scanGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.scanGridLookUpEdit,
            this.prLocationCode});
            this.scanGrid.Size = new System.Drawing.Size(764, 303);
            this.scanGrid.TabIndex = 1;
            this.scanGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.scanView});
            // 
            // scanView
            // 
            this.scanView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.sodtScreenCodeNo,
            this.sodtScreenCodeName,
            this.sodtScreenCodeDesc,
            this.sodtScreenCodeAmount,
            this.sodtScreenColDeptCode1,
            this.sodtScreenColDueDate});
            this.scanView.GridControl = this.scanGrid;
            this.scanView.Name = "scanView";
            this.scanView.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.scanView.OptionsBehavior.Editable = false;
            this.scanView.OptionsFilter.AllowFilterEditor = false;
            this.scanView.OptionsNavigation.EnterMoveNextColumn = true;
            this.scanView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.scanView.OptionsView.RowAutoHeight = true;
            this.scanView.OptionsView.ShowGroupPanel = false;
            this.scanView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // sodtScreenCodeNo
            // 
            this.sodtScreenCodeNo.Caption = "Ref. No.";
            this.sodtScreenCodeNo.FieldName = "RefNo";
            this.sodtScreenCodeNo.Name = "sodtScreenCodeNo";
            this.sodtScreenCodeNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenCodeNo.OptionsColumn.ReadOnly = true;
            this.sodtScreenCodeNo.OptionsFilter.AllowFilter = false;
            this.sodtScreenCodeNo.Visible = true;
            this.sodtScreenCodeNo.VisibleIndex = 0;
            this.sodtScreenCodeNo.Width = 111;
            // 
            // sodtScreenCodeName
            // 
            this.sodtScreenCodeName.Caption = "Vendor";
            this.sodtScreenCodeName.ColumnEdit = this.scanGridLookUpEdit;
            this.sodtScreenCodeName.FieldName = "VendorCode";
            this.sodtScreenCodeName.Name = "sodtScreenCodeName";
            this.sodtScreenCodeName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenCodeName.OptionsFilter.AllowFilter = false;
            this.sodtScreenCodeName.Visible = true;
            this.sodtScreenCodeName.VisibleIndex = 1;
            this.sodtScreenCodeName.Width = 158;
            // 
            // scanGridLookUpEdit
            // 
            this.scanGridLookUpEdit.AutoHeight = false;
            this.scanGridLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.scanGridLookUpEdit.DisplayMember = "Description";
            this.scanGridLookUpEdit.Name = "scanGridLookUpEdit";
            this.scanGridLookUpEdit.NullText = "";
            this.scanGridLookUpEdit.ValueMember = "RowID";
            // 
            // sodtScreenCodeDesc
            // 
            this.sodtScreenCodeDesc.Caption = "Description";
            this.sodtScreenCodeDesc.ColumnEdit = this.scanGridLookUpEdit;
            this.sodtScreenCodeDesc.FieldName = "Description";
            this.sodtScreenCodeDesc.Name = "sodtScreenCodeDesc";
            this.sodtScreenCodeDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenCodeDesc.OptionsFilter.AllowFilter = false;
            this.sodtScreenCodeDesc.Visible = true;
            this.sodtScreenCodeDesc.VisibleIndex = 2;
            // 
            // sodtScreenCodeAmount
            // 
            this.sodtScreenCodeAmount.Caption = "Total";
            this.sodtScreenCodeAmount.DisplayFormat.FormatString = "n2";
            this.sodtScreenCodeAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sodtScreenCodeAmount.FieldName = "TotalAmount";
            this.sodtScreenCodeAmount.GroupFormat.FormatString = "n2";
            this.sodtScreenCodeAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sodtScreenCodeAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.sodtScreenCodeAmount.Name = "sodtScreenCodeAmount";
            this.sodtScreenCodeAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenCodeAmount.OptionsFilter.AllowFilter = false;
            this.sodtScreenCodeAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:n2}")});
            this.sodtScreenCodeAmount.Visible = true;
            this.sodtScreenCodeAmount.VisibleIndex = 3;
            this.sodtScreenCodeAmount.Width = 92;
            // 
            // sodtScreenColDeptCode1
            // 
            this.sodtScreenColDeptCode1.Caption = "User";
            this.sodtScreenColDeptCode1.FieldName = "UserCode";
            this.sodtScreenColDeptCode1.Name = "sodtScreenColDeptCode1";
            this.sodtScreenColDeptCode1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenColDeptCode1.OptionsFilter.AllowFilter = false;
            this.sodtScreenColDeptCode1.Visible = true;
            this.sodtScreenColDeptCode1.VisibleIndex = 4;
            this.sodtScreenColDeptCode1.Width = 95;
            // 
            // prLocationCode
            // 
            this.prLocationCode.AutoHeight = false;
            this.prLocationCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.prLocationCode.DisplayMember = "Description";
            this.prLocationCode.Name = "prLocationCode";
            this.prLocationCode.NullText = "";
            this.prLocationCode.ValueMember = "RowID";
            // 
            // sodtScreenColDueDate
            // 
            this.sodtScreenColDueDate.Caption = "Location";
            this.sodtScreenColDueDate.ColumnEdit = this.prLocationCode;
            this.sodtScreenColDueDate.FieldName = "LocationCode";
            this.sodtScreenColDueDate.Name = "sodtScreenColDueDate";
            this.sodtScreenColDueDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.sodtScreenColDueDate.OptionsFilter.AllowFilter = false;
            this.sodtScreenColDueDate.Visible = true;
            this.sodtScreenColDueDate.VisibleIndex = 5;
            this.sodtScreenColDueDate.Width = 95;
            // 
            // customerLabel
            // 
            this.customerLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.customerLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.customerLabel.Location = new System.Drawing.Point(21, 7);
            this.customerLabel.Name = "customerLabel";
            this.customerLabel.Size = new System.Drawing.Size(95, 23);
            this.customerLabel.TabIndex = 18;
            this.customerLabel.Text = "Total Qty";
            this.customerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // invoiceNoLabel
            // 
            this.invoiceNoLabel.BackColor = System.Drawing.Color.Black;
            this.invoiceNoLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invoiceNoLabel.Font = new System.Drawing.Font("Verdana", 10F);
            this.invoiceNoLabel.ForeColor = System.Drawing.Color.LawnGreen;
            this.invoiceNoLabel.Location = new System.Drawing.Point(306, 30);
            this.invoiceNoLabel.Name = "invoiceNoLabel";
            this.invoiceNoLabel.Size = new System.Drawing.Size(122, 23);
            this.invoiceNoLabel.TabIndex = 24;
            this.invoiceNoLabel.Text = "$0.00";
            this.invoiceNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labCurrency
            // 
            this.labCurrency.BackColor = System.Drawing.SystemColors.Highlight;
            this.labCurrency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labCurrency.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.labCurrency.Location = new System.Drawing.Point(211, 7);
            this.labCurrency.Name = "labCurrency";
            this.labCurrency.Size = new System.Drawing.Size(95, 23);
            this.labCurrency.TabIndex = 17;
            this.labCurrency.Text = "Sub-Total";
            this.labCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labTerm
            // 
            this.labTerm.BackColor = System.Drawing.SystemColors.Info;
            this.labTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labTerm.ForeColor = System.Drawing.SystemColors.InfoText;
            this.labTerm.Location = new System.Drawing.Point(116, 30);
            this.labTerm.Name = "labTerm";
            this.labTerm.Size = new System.Drawing.Size(95, 23);
            this.labTerm.TabIndex = 23;
            this.labTerm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage1.Controls.Add(this.hardwareLabel);
            this.tabPage1.Controls.Add(this.outstandingQtyLabel);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.note);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(770, 425);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Header";
            this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage2_Paint);
            // 
            // hardwareLabel
            // 
            this.hardwareLabel.BackColor = System.Drawing.Color.Transparent;
            this.hardwareLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hardwareLabel.Location = new System.Drawing.Point(42, 358);
            this.hardwareLabel.Name = "hardwareLabel";
            this.hardwareLabel.Size = new System.Drawing.Size(145, 20);
            this.hardwareLabel.TabIndex = 13;
            this.hardwareLabel.Text = "Remarks";
            this.hardwareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // outstandingQtyLabel
            // 
            this.outstandingQtyLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "Remark", true));
            this.outstandingQtyLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.outstandingQtyLabel.Location = new System.Drawing.Point(195, 358);
            this.outstandingQtyLabel.Multiline = true;
            this.outstandingQtyLabel.Name = "outstandingQtyLabel";
            this.outstandingQtyLabel.ReadOnly = true;
            this.outstandingQtyLabel.Size = new System.Drawing.Size(521, 34);
            this.outstandingQtyLabel.TabIndex = 9;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.clothSizeLabel);
            this.groupBox4.Controls.Add(this.clothBrandLabel);
            this.groupBox4.Controls.Add(this.clothStyleLabel);
            this.groupBox4.Controls.Add(this.clothDateLabel);
            this.groupBox4.Controls.Add(this.jobOrderRevisionComboBox);
            this.groupBox4.Controls.Add(this.jobScopeComboBox);
            this.groupBox4.Controls.Add(this.clothSizeTextBox);
            this.groupBox4.Controls.Add(this.clothBrandTextBox);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(415, 212);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(302, 142);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Purchase Order";
            // 
            // clothSizeLabel
            // 
            this.clothSizeLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.clothSizeLabel.Location = new System.Drawing.Point(9, 110);
            this.clothSizeLabel.Name = "clothSizeLabel";
            this.clothSizeLabel.Size = new System.Drawing.Size(126, 20);
            this.clothSizeLabel.TabIndex = 15;
            this.clothSizeLabel.Text = "User";
            this.clothSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clothBrandLabel
            // 
            this.clothBrandLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.clothBrandLabel.Location = new System.Drawing.Point(9, 78);
            this.clothBrandLabel.Name = "clothBrandLabel";
            this.clothBrandLabel.Size = new System.Drawing.Size(126, 20);
            this.clothBrandLabel.TabIndex = 14;
            this.clothBrandLabel.Text = "Location";
            this.clothBrandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clothStyleLabel
            // 
            this.clothStyleLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.clothStyleLabel.Location = new System.Drawing.Point(9, 50);
            this.clothStyleLabel.Name = "clothStyleLabel";
            this.clothStyleLabel.Size = new System.Drawing.Size(126, 20);
            this.clothStyleLabel.TabIndex = 13;
            this.clothStyleLabel.Text = "Department";
            this.clothStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clothDateLabel
            // 
            this.clothDateLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.clothDateLabel.Location = new System.Drawing.Point(9, 21);
            this.clothDateLabel.Name = "clothDateLabel";
            this.clothDateLabel.Size = new System.Drawing.Size(126, 20);
            this.clothDateLabel.TabIndex = 12;
            this.clothDateLabel.Text = "Currency";
            this.clothDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jobOrderRevisionComboBox
            // 
            this.jobOrderRevisionComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "UserCode", true));
            this.jobOrderRevisionComboBox.DisplayMember = "Description";
            this.jobOrderRevisionComboBox.ItemHeight = 18;
            this.jobOrderRevisionComboBox.Location = new System.Drawing.Point(139, 110);
            this.jobOrderRevisionComboBox.Name = "jobOrderRevisionComboBox";
            this.jobOrderRevisionComboBox.Size = new System.Drawing.Size(130, 26);
            this.jobOrderRevisionComboBox.TabIndex = 3;
            this.jobOrderRevisionComboBox.ValueMember = "UserName";
            // 
            // jobScopeComboBox
            // 
            this.jobScopeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "LocationCode", true));
            this.jobScopeComboBox.DisplayMember = "Description";
            this.jobScopeComboBox.Enabled = false;
            this.jobScopeComboBox.ItemHeight = 18;
            this.jobScopeComboBox.Location = new System.Drawing.Point(139, 79);
            this.jobScopeComboBox.Name = "jobScopeComboBox";
            this.jobScopeComboBox.Size = new System.Drawing.Size(130, 26);
            this.jobScopeComboBox.TabIndex = 2;
            this.jobScopeComboBox.ValueMember = "RowID";
            // 
            // clothSizeTextBox
            // 
            this.clothSizeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "DepartmentCode", true));
            this.clothSizeTextBox.Location = new System.Drawing.Point(139, 50);
            this.clothSizeTextBox.Name = "clothSizeTextBox";
            this.clothSizeTextBox.Size = new System.Drawing.Size(130, 26);
            this.clothSizeTextBox.TabIndex = 1;
            this.clothSizeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clothSizeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.clothSizeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // clothBrandTextBox
            // 
            this.clothBrandTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "CurrencyCode", true));
            this.clothBrandTextBox.Location = new System.Drawing.Point(139, 21);
            this.clothBrandTextBox.Name = "clothBrandTextBox";
            this.clothBrandTextBox.Size = new System.Drawing.Size(130, 26);
            this.clothBrandTextBox.TabIndex = 0;
            this.clothBrandTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clothBrandTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.clothBrandTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.jobScopeComboBox1);
            this.groupBox1.Controls.Add(this.workDescLabel);
            this.groupBox1.Controls.Add(this.orderDescLabel);
            this.groupBox1.Controls.Add(this.receivedDateLabel);
            this.groupBox1.Controls.Add(this.locationLabel);
            this.groupBox1.Controls.Add(this.dueDateLabel);
            this.groupBox1.Controls.Add(this.departmentLabel);
            this.groupBox1.Controls.Add(this.projectLabel);
            this.groupBox1.Controls.Add(this.balanceQtyLabel);
            this.groupBox1.Controls.Add(this.acceptedQtyLabel);
            this.groupBox1.Controls.Add(this.documentQtyLabel);
            this.groupBox1.Controls.Add(this.poQtyLabel);
            this.groupBox1.Controls.Add(this.customerCodeComboBox);
            this.groupBox1.Controls.Add(this.projectComboBox);
            this.groupBox1.Controls.Add(this.composeByComboBox);
            this.groupBox1.Controls.Add(this.locationLookUp);
            this.groupBox1.Controls.Add(this.composeByLookUp);
            this.groupBox1.Controls.Add(this.projectLookUpEdit);
            this.groupBox1.Controls.Add(this.departmentLookUpEdit);
            this.groupBox1.Controls.Add(this.workDescCodeTextBox);
            this.groupBox1.Controls.Add(this.workDescTextBox);
            this.groupBox1.Controls.Add(this.orderDescComboBox);
            this.groupBox1.Controls.Add(this.orderDescTextBox);
            this.groupBox1.Controls.Add(this.orderCodeLookUpEdit);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(40, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 350);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vendor Details";
            // 
            // label3
            // 
            this.label3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "Tag", true));
            this.label3.Location = new System.Drawing.Point(288, 317);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 26);
            this.label3.TabIndex = 0;
            this.label3.TabStop = false;
            this.label3.Text = "RM";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jobScopeComboBox1
            // 
            this.jobScopeComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "TaxRate", true));
            this.jobScopeComboBox1.DisplayMember = "Description";
            this.jobScopeComboBox1.Enabled = false;
            this.jobScopeComboBox1.Location = new System.Drawing.Point(155, 317);
            this.jobScopeComboBox1.Name = "jobScopeComboBox1";
            this.jobScopeComboBox1.Size = new System.Drawing.Size(130, 26);
            this.jobScopeComboBox1.TabIndex = 8;
            this.jobScopeComboBox1.ValueMember = "RowID";
            // 
            // workDescLabel
            // 
            this.workDescLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.workDescLabel.Location = new System.Drawing.Point(12, 316);
            this.workDescLabel.Name = "workDescLabel";
            this.workDescLabel.Size = new System.Drawing.Size(136, 20);
            this.workDescLabel.TabIndex = 21;
            this.workDescLabel.Text = "Tax";
            this.workDescLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // orderDescLabel
            // 
            this.orderDescLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.orderDescLabel.Location = new System.Drawing.Point(12, 285);
            this.orderDescLabel.Name = "orderDescLabel";
            this.orderDescLabel.Size = new System.Drawing.Size(136, 20);
            this.orderDescLabel.TabIndex = 19;
            this.orderDescLabel.Text = "Payment Term";
            this.orderDescLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // receivedDateLabel
            // 
            this.receivedDateLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.receivedDateLabel.Location = new System.Drawing.Point(12, 256);
            this.receivedDateLabel.Name = "receivedDateLabel";
            this.receivedDateLabel.Size = new System.Drawing.Size(136, 20);
            this.receivedDateLabel.TabIndex = 18;
            this.receivedDateLabel.Text = "Converted Rate";
            this.receivedDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // locationLabel
            // 
            this.locationLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.locationLabel.Location = new System.Drawing.Point(12, 227);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(136, 20);
            this.locationLabel.TabIndex = 17;
            this.locationLabel.Text = "Staff Code";
            this.locationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dueDateLabel
            // 
            this.dueDateLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dueDateLabel.Location = new System.Drawing.Point(12, 196);
            this.dueDateLabel.Name = "dueDateLabel";
            this.dueDateLabel.Size = new System.Drawing.Size(136, 20);
            this.dueDateLabel.TabIndex = 16;
            this.dueDateLabel.Text = "Location";
            this.dueDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // departmentLabel
            // 
            this.departmentLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.departmentLabel.Location = new System.Drawing.Point(12, 164);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(136, 20);
            this.departmentLabel.TabIndex = 15;
            this.departmentLabel.Text = "Department";
            this.departmentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // projectLabel
            // 
            this.projectLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.projectLabel.Location = new System.Drawing.Point(12, 136);
            this.projectLabel.Name = "projectLabel";
            this.projectLabel.Size = new System.Drawing.Size(136, 20);
            this.projectLabel.TabIndex = 14;
            this.projectLabel.Text = "Project";
            this.projectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // balanceQtyLabel
            // 
            this.balanceQtyLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.balanceQtyLabel.Location = new System.Drawing.Point(12, 107);
            this.balanceQtyLabel.Name = "balanceQtyLabel";
            this.balanceQtyLabel.Size = new System.Drawing.Size(136, 20);
            this.balanceQtyLabel.TabIndex = 13;
            this.balanceQtyLabel.Text = "Currency";
            this.balanceQtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // acceptedQtyLabel
            // 
            this.acceptedQtyLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.acceptedQtyLabel.Location = new System.Drawing.Point(12, 79);
            this.acceptedQtyLabel.Name = "acceptedQtyLabel";
            this.acceptedQtyLabel.Size = new System.Drawing.Size(136, 20);
            this.acceptedQtyLabel.TabIndex = 12;
            this.acceptedQtyLabel.Text = "By";
            this.acceptedQtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // documentQtyLabel
            // 
            this.documentQtyLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.documentQtyLabel.Location = new System.Drawing.Point(12, 50);
            this.documentQtyLabel.Name = "documentQtyLabel";
            this.documentQtyLabel.Size = new System.Drawing.Size(136, 20);
            this.documentQtyLabel.TabIndex = 11;
            this.documentQtyLabel.Text = "Account Type";
            this.documentQtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // poQtyLabel
            // 
            this.poQtyLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.poQtyLabel.Location = new System.Drawing.Point(12, 22);
            this.poQtyLabel.Name = "poQtyLabel";
            this.poQtyLabel.Size = new System.Drawing.Size(136, 20);
            this.poQtyLabel.TabIndex = 10;
            this.poQtyLabel.Text = "Vendor";
            this.poQtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customerCodeComboBox
            // 
            this.customerCodeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.PurchaseOrderBindingSource, "UserName", true));
            this.customerCodeComboBox.DisplayMember = "Description";
            this.customerCodeComboBox.Enabled = false;
            this.customerCodeComboBox.ItemHeight = 18;
            this.customerCodeComboBox.Location = new System.Drawing.Point(155, 287);
            this.customerCodeComboBox.Name = "customerCodeComboBox";
            this.customerCodeComboBox.Size = new System.Drawing.Size(130, 26);
            this.customerCodeComboBox.TabIndex = 7;
            this.customerCodeComboBox.ValueMember = "LocationCode";
            // 
            // projectComboBox
            // 
            this.projectComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.PurchaseOrderBindingSource, "CurrencyCode", true));
            this.projectComboBox.DisplayMember = "Description";
            this.projectComboBox.Enabled = false;
            this.projectComboBox.Location = new System.Drawing.Point(155, 258);
            this.projectComboBox.Name = "projectComboBox";
            this.projectComboBox.Size = new System.Drawing.Size(130, 26);
            this.projectComboBox.TabIndex = 6;
            this.projectComboBox.ValueMember = "RowID";
            // 
            // composeByComboBox
            // 
            this.composeByComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.PurchaseOrderBindingSource, "DepartmentCode", true));
            this.composeByComboBox.DisplayMember = "Description";
            this.composeByComboBox.Location = new System.Drawing.Point(155, 228);
            this.composeByComboBox.Name = "composeByComboBox";
            this.composeByComboBox.Size = new System.Drawing.Size(184, 26);
            this.composeByComboBox.TabIndex = 0;
            this.composeByComboBox.ValueMember = "RowID";
            // 
            // locationLookUp
            // 
            this.locationLookUp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PurchaseOrderBindingSource, "UserCode", true));
            this.locationLookUp.Location = new System.Drawing.Point(155, 197);
            this.locationLookUp.Name = "locationLookUp";
            this.locationLookUp.ReadOnly = true;
            this.locationLookUp.Size = new System.Drawing.Size(130, 26);
            this.locationLookUp.TabIndex = 6;
            this.locationLookUp.TabStop = false;
            this.locationLookUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // composeByLookUp
            // 
            this.composeByLookUp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PurchaseOrderBindingSource, "LocationCode", true));
            this.composeByLookUp.Location = new System.Drawing.Point(155, 166);
            this.composeByLookUp.Name = "composeByLookUp";
            this.composeByLookUp.ReadOnly = true;
            this.composeByLookUp.Size = new System.Drawing.Size(130, 26);
            this.composeByLookUp.TabIndex = 4;
            this.composeByLookUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // projectLookUpEdit
            // 
            this.projectLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "Unit", true));
            this.projectLookUpEdit.Location = new System.Drawing.Point(155, 138);
            this.projectLookUpEdit.Name = "projectLookUpEdit";
            this.projectLookUpEdit.ReadOnly = true;
            this.projectLookUpEdit.Size = new System.Drawing.Size(130, 26);
            this.projectLookUpEdit.TabIndex = 3;
            this.projectLookUpEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // departmentLookUpEdit
            // 
            this.departmentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "TaxCurrency", true));
            this.departmentLookUpEdit.Location = new System.Drawing.Point(155, 109);
            this.departmentLookUpEdit.Name = "departmentLookUpEdit";
            this.departmentLookUpEdit.ReadOnly = true;
            this.departmentLookUpEdit.Size = new System.Drawing.Size(130, 26);
            this.departmentLookUpEdit.TabIndex = 2;
            this.departmentLookUpEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // workDescCodeTextBox
            // 
            this.workDescCodeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "Converted", true));
            this.workDescCodeTextBox.Location = new System.Drawing.Point(155, 81);
            this.workDescCodeTextBox.Name = "workDescCodeTextBox";
            this.workDescCodeTextBox.ReadOnly = true;
            this.workDescCodeTextBox.Size = new System.Drawing.Size(130, 26);
            this.workDescCodeTextBox.TabIndex = 1;
            this.workDescCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // workDescTextBox
            // 
            this.workDescTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "AccountType", true));
            this.workDescTextBox.Location = new System.Drawing.Point(155, 51);
            this.workDescTextBox.Name = "workDescTextBox";
            this.workDescTextBox.ReadOnly = true;
            this.workDescTextBox.Size = new System.Drawing.Size(184, 26);
            this.workDescTextBox.TabIndex = 0;
            this.workDescTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // orderDescComboBox
            // 
            this.orderDescComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DataView1, "VendorCode", true));
            this.orderDescComboBox.DisplayMember = "Description";
            this.orderDescComboBox.Location = new System.Drawing.Point(155, 23);
            this.orderDescComboBox.Name = "orderDescComboBox";
            this.orderDescComboBox.Size = new System.Drawing.Size(130, 26);
            this.orderDescComboBox.TabIndex = 0;
            this.orderDescComboBox.ValueMember = "RowID";
            // 
            // orderDescTextBox
            // 
            this.orderDescTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsAccountSetup1, "Debtor.DebtorName", true));
            this.orderDescTextBox.Location = new System.Drawing.Point(155, 51);
            this.orderDescTextBox.Name = "orderDescTextBox";
            this.orderDescTextBox.ReadOnly = true;
            this.orderDescTextBox.Size = new System.Drawing.Size(184, 26);
            this.orderDescTextBox.TabIndex = 0;
            this.orderDescTextBox.TabStop = false;
            this.orderDescTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // orderCodeLookUpEdit
            // 
            this.orderCodeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.PurchaseOrderBindingSource, "VendorCode", true));
            this.orderCodeLookUpEdit.Location = new System.Drawing.Point(155, 25);
            this.orderCodeLookUpEdit.Name = "orderCodeLookUpEdit";
            this.orderCodeLookUpEdit.ReadOnly = true;
            this.orderCodeLookUpEdit.Size = new System.Drawing.Size(130, 26);
            this.orderCodeLookUpEdit.TabIndex = 0;
            this.orderCodeLookUpEdit.TabStop = false;
            this.orderCodeLookUpEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // note
            // 
            this.note.BackColor = System.Drawing.Color.WhiteSmoke;
            this.note.Controls.Add(this.noteTextBox);
            this.note.Controls.Add(this.periodFlagLabel);
            this.note.Controls.Add(this.statusComboBox);
            this.note.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.note.Location = new System.Drawing.Point(415, 4);
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(302, 204);
            this.note.TabIndex = 1;
            this.note.TabStop = false;
            this.note.Text = "Status / Remark";
            // 
            // noteTextBox
            // 
            this.noteTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DataView1, "Remark", true));
            this.noteTextBox.Location = new System.Drawing.Point(14, 173);
            this.noteTextBox.Name = "noteTextBox";
            this.noteTextBox.ReadOnly = true;
            this.noteTextBox.Size = new System.Drawing.Size(275, 26);
            this.noteTextBox.TabIndex = 6;
            // 
            // periodFlagLabel
            // 
            this.periodFlagLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.periodFlagLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.periodFlagLabel.Location = new System.Drawing.Point(12, 16);
            this.periodFlagLabel.Name = "periodFlagLabel";
            this.periodFlagLabel.Size = new System.Drawing.Size(126, 19);
            this.periodFlagLabel.TabIndex = 16;
            this.periodFlagLabel.Text = "Status";
            this.periodFlagLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusComboBox
            // 
            this.statusComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.DataView1, "Commited", true));
            this.statusComboBox.Enabled = false;
            this.statusComboBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.statusComboBox.ItemHeight = 18;
            this.statusComboBox.Items.AddRange(new object[] {
            "Open",
            "Closed",
            "Void",
            "Tally"});
            this.statusComboBox.Location = new System.Drawing.Point(141, 14);
            this.statusComboBox.Name = "statusComboBox";
            this.statusComboBox.Size = new System.Drawing.Size(149, 26);
            this.statusComboBox.TabIndex = 0;
            this.statusComboBox.TabStop = false;
            // 
            // AccountView1
            // 
            this.AccountView1.Table = this.dsAccountSetup1.Debtor;
            // 
            // dsAccountSetup1
            // 
            this.dsAccountSetup1.DataSetName = "dsAccountSetup";
            this.dsAccountSetup1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccountSetup1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // PurchaseOrderBindingSource
            // 
            this.PurchaseOrderBindingSource.Sort = "RowID";
            this.PurchaseOrderBindingSource.Table = this._dsCommon.Vendor;
            // 
            // _dsCommon
            // 
            this._dsCommon.DataSetName = "dsCommon";
            this._dsCommon.Locale = new System.Globalization.CultureInfo("en-US");
            this._dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage3.Controls.Add(this.splitContainerControl2);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(778, 431);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Book";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.cmbSpec);
            this.splitContainerControl2.Panel1.Controls.Add(this.gridInvoice);
            this.splitContainerControl2.Panel1.Controls.Add(this.spList);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(778, 431);
            this.splitContainerControl2.SplitterPosition = 40;
            this.splitContainerControl2.TabIndex = 37;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // cmbSpec
            // 
            this.cmbSpec.DisplayMember = "RefNo";
            this.cmbSpec.DropDownWidth = 250;
            this.cmbSpec.ForeColor = System.Drawing.Color.Blue;
            this.cmbSpec.Location = new System.Drawing.Point(470, 5);
            this.cmbSpec.Name = "cmbSpec";
            this.cmbSpec.Size = new System.Drawing.Size(246, 24);
            this.cmbSpec.TabIndex = 225;
            this.cmbSpec.TabStop = false;
            this.cmbSpec.ValueMember = "RowID";
            // 
            // gridInvoice
            // 
            this.gridInvoice.DataSource = this.prBindingSource1;
            this.gridInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInvoice.Location = new System.Drawing.Point(0, 0);
            this.gridInvoice.MainView = this.repInvoiceViewDetailed;
            this.gridInvoice.Name = "gridInvoice";
            this.gridInvoice.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            // repInvoiceView is staffGrid's view, not a repository item, so it is not listed here.
            this.repType});
            this.gridInvoice.Size = new System.Drawing.Size(764, 248);
            this.gridInvoice.TabIndex = 1;
            this.gridInvoice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.repInvoiceViewDetailed});
            // 
            // prBindingSource1
            // 
            this.prBindingSource1.AllowNew = false;
            this.prBindingSource1.Sort = "Status";
            this.prBindingSource1.Table = this._dsInventory.PurchaseView;
            // 
            // repInvoiceViewDetailed
            // 
            this.repInvoiceViewDetailed.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn10,
            this.gridColumn4,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn5});
            this.repInvoiceViewDetailed.GridControl = this.gridInvoice;
            this.repInvoiceViewDetailed.Name = "repInvoiceViewDetailed";
            this.repInvoiceViewDetailed.OptionsBehavior.Editable = false;
            this.repInvoiceViewDetailed.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Ref. No.";
            this.gridColumn1.FieldName = "RefNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Vendor";
            this.gridColumn2.FieldName = "VendorName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Width = 175;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Send To Vendor";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "InvoiceDate";
            this.gridColumn3.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "SubTotal";
            this.gridColumn10.DisplayFormat.FormatString = "n2";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "ReceivedDate";
            this.gridColumn10.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Grand Total";
            this.gridColumn4.DisplayFormat.FormatString = "n2";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "TotalAmount";
            this.gridColumn4.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Check By";
            this.gridColumn11.ColumnEdit = this.repType;
            this.gridColumn11.FieldName = "CheckBy";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Received";
            this.gridColumn12.FieldName = "UserCode";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Width = 92;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Subtotal";
            this.gridColumn13.DisplayFormat.FormatString = "n2";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "Subtotal";
            this.gridColumn13.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Width = 92;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Total";
            this.gridColumn14.DisplayFormat.FormatString = "n2";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "TotalAmount";
            this.gridColumn14.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "{0:n2}")});
            this.gridColumn14.Width = 92;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Currency";
            this.gridColumn15.FieldName = "CurrencyCode";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Width = 92;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Term";
            this.gridColumn16.DisplayFormat.FormatString = "n2";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "Term";
            this.gridColumn16.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Width = 92;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Location";
            this.gridColumn17.FieldName = "LocationCode";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Width = 92;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Project";
            this.gridColumn18.FieldName = "ProjectCode";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Width = 92;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Department";
            this.gridColumn19.DisplayFormat.FormatString = "n2";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "DepartmentCode";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Width = 92;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Tax Status";
            this.gridColumn20.ColumnEdit = this.repType;
            this.gridColumn20.FieldName = "TaxStatus";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Tax Currency";
            this.gridColumn21.ColumnEdit = this.repvatstatus;
            this.gridColumn21.FieldName = "TaxCurrency";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 15;
            this.gridColumn21.Width = 33;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "SST";
            this.gridColumn5.DisplayFormat.FormatString = "n2";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Tax";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // spList
            // 
            this.spList.DataSource = this.PurchaseOrderBindingSource;
            this.spList.Dock = System.Windows.Forms.DockStyle.Left;
            this.spList.Location = new System.Drawing.Point(0, 0);
            this.spList.MainView = this.prView;
            this.spList.Name = "spList";
            this.spList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.carrierRepository});
            this.spList.Size = new System.Drawing.Size(461, 32);
            this.spList.TabIndex = 0;
            this.spList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.prView});
            // 
            // prView
            // 
            this.prView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.prGridRefNo,
            this.prGridInvoiceDate,
            this.prGridCheckBy,
            this.prGridTotalAmount,
            this.prGirdUserCode});
            this.prView.GridControl = this.spList;
            this.prView.Name = "prView";
            this.prView.OptionsBehavior.Editable = false;
            this.prView.OptionsBehavior.ReadOnly = true;
            this.prView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.prView.OptionsView.ShowGroupPanel = false;
            // 
            // prGridRefNo
            // 
            this.prGridRefNo.Caption = "Ref. No.";
            this.prGridRefNo.FieldName = "RefNo";
            this.prGridRefNo.Name = "prGridRefNo";
            this.prGridRefNo.Visible = true;
            this.prGridRefNo.VisibleIndex = 0;
            this.prGridRefNo.Width = 111;
            // 
            // prGridInvoiceDate
            // 
            this.prGridInvoiceDate.Caption = "Send To Vendor";
            this.prGridInvoiceDate.DisplayFormat.FormatString = "d";
            this.prGridInvoiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.prGridInvoiceDate.FieldName = "InvoiceDate";
            this.prGridInvoiceDate.Name = "prGridInvoiceDate";
            this.prGridInvoiceDate.Visible = true;
            this.prGridInvoiceDate.VisibleIndex = 1;
            this.prGridInvoiceDate.Width = 92;
            // 
            // prGridCheckBy
            // 
            this.prGridCheckBy.Caption = "Vendor Name";
            this.prGridCheckBy.FieldName = "VendorName";
            this.prGridCheckBy.Name = "prGridCheckBy";
            this.prGridCheckBy.Visible = true;
            this.prGridCheckBy.VisibleIndex = 2;
            this.prGridCheckBy.Width = 92;
            // 
            // prGridTotalAmount
            // 
            this.prGridTotalAmount.Caption = "Total";
            this.prGridTotalAmount.DisplayFormat.FormatString = "n2";
            this.prGridTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prGridTotalAmount.FieldName = "TotalAmount";
            this.prGridTotalAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prGridTotalAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.prGridTotalAmount.Name = "prGridTotalAmount";
            this.prGridTotalAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", "{0:n2}")});
            this.prGridTotalAmount.Visible = true;
            this.prGridTotalAmount.VisibleIndex = 3;
            this.prGridTotalAmount.Width = 92;
            // 
            // prGirdUserCode
            // 
            this.prGirdUserCode.Caption = "Received User";
            this.prGirdUserCode.FieldName = "UserCode";
            this.prGirdUserCode.Name = "prGirdUserCode";
            this.prGirdUserCode.Visible = true;
            this.prGirdUserCode.VisibleIndex = 4;
            this.prGirdUserCode.Width = 92;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Check By";
            this.gridColumn6.FieldName = "RefNo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 175;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Interaction Date";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "Date";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 92;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Department";
            this.gridColumn8.FieldName = "DepartmentCode";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 92;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Next Interaction Date";
            this.gridColumn9.DisplayFormat.FormatString = "n2";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "PaymentDate";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 3;
            this.gridColumn9.Width = 92;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2List;
            this.xtraTabControl1.Size = new System.Drawing.Size(778, 376);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2List,
            this.xtraTabPage3,
            this.xtraTabPage4});
            this.xtraTabControl1.Click += new System.EventHandler(this.xtraTabControl1_Click);
            // 
            // xtraTabPage2List
            // 
            this.xtraTabPage2List.Controls.Add(this.staffGrid);
            this.xtraTabPage2List.Name = "xtraTabPage2List";
            this.xtraTabPage2List.Size = new System.Drawing.Size(764, 344);
            this.xtraTabPage2List.Text = "Details";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.spList);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(764, 344);
            this.xtraTabPage3.Text = "Inventory Batch";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.gridInvoice);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(764, 344);
            this.xtraTabPage4.Text = "List";
            // 
            // xtraTabPage2Print
            // 
            this.xtraTabPage2Print.Controls.Add(this.printControl1);
            this.xtraTabPage2Print.Controls.Add(this.util1ViewSearch);
            this.xtraTabPage2Print.Controls.Add(this.util1DateTo);
            this.xtraTabPage2Print.Controls.Add(this.util1DateFrom);
            this.xtraTabPage2Print.Controls.Add(this.util1ToLabel);
            this.xtraTabPage2Print.Controls.Add(this.util1FromLabel);
            this.xtraTabPage2Print.Location = new System.Drawing.Point(4, 25);
            this.xtraTabPage2Print.Name = "xtraTabPage2Print";
            this.xtraTabPage2Print.Size = new System.Drawing.Size(778, 429);
            this.xtraTabPage2Print.TabIndex = 4;
            this.xtraTabPage2Print.Text = "Preview";
            // 
            // printControl1
            // 
            this.printControl1.BackColor = System.Drawing.Color.Transparent;
            this.printControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControl1.IsMetric = true;
            this.printControl1.Location = new System.Drawing.Point(0, 0);
            this.printControl1.Margin = new System.Windows.Forms.Padding(0);
            this.printControl1.Name = "printControl1";
            this.printControl1.Size = new System.Drawing.Size(778, 409);
            this.printControl1.TabIndex = 4;
            // 
            // util1ViewSearch
            // 
            this.util1ViewSearch.Location = new System.Drawing.Point(312, 3);
            this.util1ViewSearch.Name = "util1ViewSearch";
            this.util1ViewSearch.Size = new System.Drawing.Size(88, 24);
            this.util1ViewSearch.TabIndex = 3;
            this.util1ViewSearch.Text = "Search";
            this.util1ViewSearch.Visible = false;
            this.util1ViewSearch.Click += new System.EventHandler(this.util1ViewSearch_Click);
            // 
            // util1DateTo
            // 
            this.util1DateTo.Location = new System.Drawing.Point(184, 4);
            this.util1DateTo.Name = "util1DateTo";
            this.util1DateTo.Size = new System.Drawing.Size(112, 21);
            this.util1DateTo.TabIndex = 2;
            this.util1DateTo.TabStop = false;
            this.util1DateTo.Visible = false;
            // 
            // util1DateFrom
            // 
            this.util1DateFrom.Location = new System.Drawing.Point(40, 4);
            this.util1DateFrom.Name = "util1DateFrom";
            this.util1DateFrom.Size = new System.Drawing.Size(112, 21);
            this.util1DateFrom.TabIndex = 1;
            this.util1DateFrom.TabStop = false;
            this.util1DateFrom.Visible = false;
            // 
            // util1ToLabel
            // 
            this.util1ToLabel.Location = new System.Drawing.Point(156, 8);
            this.util1ToLabel.Name = "util1ToLabel";
            this.util1ToLabel.Size = new System.Drawing.Size(24, 16);
            this.util1ToLabel.TabIndex = 0;
            this.util1ToLabel.Text = "To :";
            this.util1ToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.util1ToLabel.Visible = false;
            // 
            // util1FromLabel
            // 
            this.util1FromLabel.Location = new System.Drawing.Point(4, 8);
            this.util1FromLabel.Name = "util1FromLabel";
            this.util1FromLabel.Size = new System.Drawing.Size(32, 16);
            this.util1FromLabel.TabIndex = 0;
            this.util1FromLabel.Text = "From :";
            this.util1FromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.util1FromLabel.Visible = false;
            // 
            // dataView1
            // 
            this.dataView1.Table = this._dsInventory.Purchase;
            // 
            // dataView2
            // 
            this.dataView2.AllowEdit = false;
            this.dataView2.AllowNew = false;
            this.dataView2.Sort = "RowID";
            this.dataView2.Table = this._dsInventory.Inventory;
            // 
            // MiscView
            // 
            this.MiscView.AllowDelete = false;
            this.MiscView.AllowEdit = false;
            this.MiscView.AllowNew = false;
            this.MiscView.RowFilter = "Type=\'PaymentType\'";
            this.MiscView.Sort = "RowID";
            this.MiscView.Table = this._dsCommon.MiscTable;
            // 
            // dataView3
            // 
            this.dataView3.AllowDelete = false;
            this.dataView3.AllowEdit = false;
            this.dataView3.AllowNew = false;
            this.dataView3.RowFilter = "Type=\'Department\'";
            this.dataView3.Sort = "RowID";
            this.dataView3.Table = this._dsCommon.MiscTable;
            // 
            // dataView4
            // 
            this.dataView4.AllowDelete = false;
            this.dataView4.AllowEdit = false;
            this.dataView4.AllowNew = false;
            this.dataView4.Table = this._dsCommon.TaxTable;
            // 
            // MiscView2
            // 
            this.MiscView2.Table = this._dsInventory.PurchaseR;
            // 
            // prPriceView
            // 
            this.prPriceView.AllowDelete = false;
            this.prPriceView.AllowEdit = false;
            this.prPriceView.AllowNew = false;
            this.prPriceView.Table = this._dsInventory.PurchaseDetail;
            // 
            // prPriceTable
            // 
            this.prPriceTable.Sort = "Description";
            this.prPriceTable.Table = this._dsCommon.ReportSum;
            // 
            // prCommission
            // 
            this.prCommission.AllowNew = false;
            this.prCommission.Sort = "ScanCode";
            this.prCommission.Table = this._dsInventory.Commission;
            // 
            // AccountView2
            // 
            this.AccountView2.Table = this.dsAccountSetup1.Debtor;
            // 
            // AccountView3
            // 
            this.AccountView3.Table = this.dsAccountSetup1.ChartOfAccount;
            // 
            // ExpenseView
            // 
            this.ExpenseView.Table = this.dsAccountSetup1.ExpenseClaim;
            // 
            // prDepositView
            // 
            this.prDepositView.Table = this.dsAccountSetup1.Debtor;
            // 
            // prDepositView1
            // 
            this.prDepositView1.Table = this.dsAccountSetup1.Terminal;
            // 
            // carrierRepository
            // 
            this.carrierRepository.AutoHeight = false;
            this.carrierRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.carrierRepository.DisplayMember = "Description";
            this.carrierRepository.Name = "carrierRepository";
            this.carrierRepository.NullText = "";
            this.carrierRepository.ValueMember = "RowID";
            // 
            // gridColumn50
            // 
            this.gridColumn50.FieldName = "CarrierCode";
            this.gridColumn50.Name = "gridColumn50";
            // 
            // gridColumn51
            // 
            this.gridColumn51.FieldName = "PackingCode";
            this.gridColumn51.Name = "gridColumn51";
            // 
            // prSpecDetailView
            // 
            this.prSpecDetailView.Name = "prSpecDetailView";
            // 
            // reppacking
            // 
            this.reppacking.AutoHeight = false;
            this.reppacking.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reppacking.DisplayMember = "Description";
            this.reppacking.Name = "reppacking";
            this.reppacking.NullText = "";
            this.reppacking.ValueMember = "RowID";
            // 
            // prSpecDetailView2
            // 
            this.prSpecDetailView2.Name = "prSpecDetailView2";
            // 
            // repUnit
            // 
            this.repUnit.AutoHeight = false;
            this.repUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repUnit.DisplayMember = "Description";
            this.repUnit.Name = "repUnit";
            this.repUnit.NullText = "";
            this.repUnit.ValueMember = "RowID";
            // 
            // FrmPurchaseOrderOS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(778, 456);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "GOODS_ORDERS");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPurchaseOrderOS";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "PURCHASER";
            this.Text = "Purchaser Note";
            this.Activated += new System.EventHandler(this.FrmPurchaseOrderOS_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseOrderOS_Closing);
            this.Load += new System.EventHandler(this.FrmPurchaseOrderOS_Load);
            this.Shown += new System.EventHandler(this.FormDataEntry_Load);
            this.ResizeEnd += new System.EventHandler(this.Form_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.ToolbarClick);
            this.Enter += new System.EventHandler(this.FrmPurchaseOrderOS_Activated);
            this.Move += new System.EventHandler(this.FrmPurchaseOrderOS_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.repInvoiceView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staffGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prPurchaseRView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repType)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageMasterTable.ResumeLayout(false);
            this.accPanel1.ResumeLayout(false);
            this.splitContainerControl3.Panel1.ResumeLayout(false);
            this.splitContainerControl3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).EndInit();
            this.splitContainerControl4.Panel1.ResumeLayout(false);
            this.splitContainerControl4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stockGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repvatstatus)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scanGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanGridLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prLocationCode)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.note.ResumeLayout(false);
            this.note.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccountView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccountSetup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseOrderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsCommon)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.splitContainerControl2.Panel1.ResumeLayout(false);
            this.splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInvoiceViewDetailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2List.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage2Print.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiscView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiscView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prPriceView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prPriceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prCommission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpenseView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prDepositView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prDepositView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prSpecDetailView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reppacking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prSpecDetailView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
