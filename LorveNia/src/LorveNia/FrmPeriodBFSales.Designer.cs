namespace LorveNia
{
    public partial class FrmPeriodBFSales : MDIForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPeriodBFSales));
            this.grid1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.detItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalQtyR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotAmtR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtRepItemName = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grid1 = new DevExpress.XtraGrid.GridControl();
            this.inventoryBS = new System.Data.DataView();
            this.dsInventory1 = new dsInventory();
            this.sales = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colColorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSizeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProdName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtRepSalesInventory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colQtyInStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.salesDetailBS = new System.Data.DataView();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.GroupBox1 = new AccPanel();
            this.txtTotalGrossMargin = new System.Windows.Forms.TextBox();
            this.txtTotalMargin = new System.Windows.Forms.TextBox();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.txtTotalAmt = new System.Windows.Forms.TextBox();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.lblGrossMargin = new System.Windows.Forms.Label();
            this.lblMargin = new System.Windows.Forms.Label();
            this.lblTotalSalesQty = new System.Windows.Forms.Label();
            this.TabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.grid2 = new DevExpress.XtraGrid.GridControl();
            this.salesDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtRepGrid2Inventory = new RepositoryItemCustomGridLookUpEdit();
            this.inventoryR = new System.Data.DataView();
            this.custgriditemview = new CustomGridView();
            this.ittemno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itdesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itprize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtRepItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDiscPa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepDiscount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepUnitPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colGross = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepCostPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDiscAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepDiscAmt = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtItemUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepItemUnit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colBin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepBin = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtItemGrossMgn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepGrossMgn = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepOnHand = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtItemBoxModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepBoxModel = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.grid3 = new DevExpress.XtraGrid.GridControl();
            this.salesDetail2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemNo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepCostPrice2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDiscAmt2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepDiscAmt2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtItemUnit2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepItemUnit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colBin2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepBin2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtItemGrossMgn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepGrossMgn2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtOnHand2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepOnHand2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colBalQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepBalQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colQuantityBac = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtItemBoxModel2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRepBoxModel2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtItemStyle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtRepItemStyle = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtItemSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtRepItemSize = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtItemLastDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ButtonEdit1View = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit1View = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtRepItemLastDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.salesBS = new AccLookUpEdit();
            this.salesR = new System.Data.DataView();
            this.buyer = new System.Data.DataView();
            this.dsComboBoxTable = new dsCommon();
            this.LblRemarks = new System.Windows.Forms.ListBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnRemarks = new System.Windows.Forms.Button();
            this.chkInclude = new System.Windows.Forms.CheckBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.dtpDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.chkUnitPriceInclTax = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtSalesNo = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblSalesNo = new System.Windows.Forms.ComboBox();
            this.repoFromSalesNoDate = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.txtFromSalesNo = new System.Windows.Forms.TextBox();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.txtRemarks3 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.DisplayMode = new System.Windows.Forms.ComboBox();
            this.PrintRemarks = new System.Windows.Forms.ComboBox();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.txtFacsimile = new System.Windows.Forms.TextBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.PrintPageNo = new System.Windows.Forms.ComboBox();
            this.txtCaption9 = new System.Windows.Forms.TextBox();
            this.txtCaption8 = new System.Windows.Forms.TextBox();
            this.Remarks6 = new System.Windows.Forms.TextBox();
            this.txtCaption4 = new System.Windows.Forms.TextBox();
            this.txtCaption3 = new System.Windows.Forms.TextBox();
            this.txtCaption2 = new System.Windows.Forms.TextBox();
            this.txtCaption1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RemarksInHead6 = new System.Windows.Forms.TextBox();
            this.Label28 = new System.Windows.Forms.Label();
            this.Mode11 = new System.Windows.Forms.ComboBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label23 = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.Mode12 = new System.Windows.Forms.ComboBox();
            this.PrintMode3 = new System.Windows.Forms.ComboBox();
            this.Type21 = new System.Windows.Forms.ComboBox();
            this.RemarksInHead5 = new System.Windows.Forms.TextBox();
            this.RemarksInHead4 = new System.Windows.Forms.TextBox();
            this.RemarksInHead3 = new System.Windows.Forms.TextBox();
            this.RemarksInHead2 = new System.Windows.Forms.TextBox();
            this.RemarksInHead1 = new System.Windows.Forms.TextBox();
            this.txtCaption6 = new System.Windows.Forms.TextBox();
            this.txtCaption5 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.myCompBS = new System.Data.DataView();
            this.salesRBS = new System.Data.DataView();
            this.inventoryRBS = new System.Data.DataView();
            this.customCaptionBS = new System.Data.DataView();
            this.miscBS = new System.Data.DataView();
            this.taxBS = new System.Data.DataView();
            this.lastPriceBS = new System.Data.DataView();
            this.JSALESR_R = new dsInventoryR();
            ((System.ComponentModel.ISupportInitialize)(this.grid1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepSalesInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetailBS)).BeginInit();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl2)).BeginInit();
            this.TabControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepGrid2Inventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custgriditemview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepUnitPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepCostPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepDiscAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepItemUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepGrossMgn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepOnHand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBoxModel)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepCostPrice2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepDiscAmt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepItemUnit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepGrossMgn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepOnHand2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBalQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBoxModel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemLastDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemLastDate.VistaTimeProperties)).BeginInit();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsComboBoxTable)).BeginInit();
            this.TabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myCompBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryRBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customCaptionBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miscBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastPriceBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JSALESR_R)).BeginInit();
            this.SuspendLayout();
            //
            // grid1View
            //
            this.grid1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.detItems,
			this.colName,
			this.colSize1,
			this.colTotalQtyR,
			this.colTotAmtR,
			this.colColor });
            this.grid1View.GridControl = this.grid1;
            this.grid1View.Name = StringTable.Get(18170);
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)(this.grid1View.OptionsBehavior)).Editable = false;
            this.grid1View.OptionsView.ShowGroupPanel = false;
            //
            // detItems
            //
            this.detItems.Caption = StringTable.Get(19069);
            this.detItems.FieldName = StringTable.Get(4542);
            this.detItems.Name = StringTable.Get(19069);
            this.detItems.Visible = true;
            this.detItems.VisibleIndex = 0;
            //
            // colName
            //
            this.colName.Caption = StringTable.Get(19049);
            this.colName.FieldName = StringTable.Get(4525);
            this.colName.Name = StringTable.Get(19049);
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 175;
            //
            // colSize1
            //
            this.colSize1.Caption = StringTable.Get(19045);
            this.colSize1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSize1.FieldName = StringTable.Get(16602);
            this.colSize1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSize1.Name = StringTable.Get(19045);
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 2;
            //
            // colTotalQtyR
            //
            this.colTotalQtyR.Caption = StringTable.Get(18966);
            this.colTotalQtyR.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colTotalQtyR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalQtyR.FieldName = StringTable.Get(18361);
            this.colTotalQtyR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTotalQtyR.Name = StringTable.Get(18966);
            this.colTotalQtyR.Visible = true;
            this.colTotalQtyR.VisibleIndex = 3;
            //
            // colTotAmtR
            //
            this.colTotAmtR.Caption = StringTable.Get(18947);
            this.colTotAmtR.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colTotAmtR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotAmtR.FieldName = StringTable.Get(18336);
            this.colTotAmtR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTotAmtR.Name = StringTable.Get(18947);
            this.colTotAmtR.Visible = true;
            this.colTotAmtR.VisibleIndex = 4;
            //
            // colColor
            //
            this.colColor.Caption = StringTable.Get(19004);
            this.colColor.ColumnEdit = this.txtRepItemName;
            this.colColor.FieldName = StringTable.Get(18387);
            this.colColor.Name = StringTable.Get(19004);
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 5;
            //
            // txtRepItemName
            //
            this.txtRepItemName.AutoHeight = false;
            this.txtRepItemName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRepItemName.DisplayMember = StringTable.Get(4525);
            this.txtRepItemName.Name = StringTable.Get(16756);
            this.txtRepItemName.NullText = "";
            this.txtRepItemName.ValueMember = StringTable.Get(4916);
            //
            // grid1
            //
            this.grid1.DataSource = this.inventoryBS;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.grid1View;
            gridLevelNode1.RelationName = StringTable.Get(17974);
            this.grid1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.MainView = this.sales;
            this.grid1.Name = StringTable.Get(4507);
            this.grid1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
						this.txtRepSalesInventory,
						this.txtRepItemName});
            this.grid1.Size = new System.Drawing.Size(692, 430);
            this.grid1.TabIndex = 0;
            this.grid1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.sales,
			this.grid1View});
            //
            // inventoryBS
            //
            this.inventoryBS.AllowNew = false;
            this.inventoryBS.Table = this.dsInventory1.SalesR;
            //
            // dsInventory1
            //
            this.dsInventory1.DataSetName = StringTable.Get(18140);
            this.dsInventory1.Locale = new System.Globalization.CultureInfo(StringTable.Get(5037));
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // sales
            //
            this.sales.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colColorCode,
			this.colSizeCode,
			this.colProdNo,
			this.colProdName,
			this.colQty,
			this.colDiscount,
			this.colQtyInStock});
            this.sales.GridControl = this.grid1;
            this.sales.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.sales.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Get(18120), this.colQty, StringTable.Get(18112))});
            this.sales.Name = StringTable.Get(4500);
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)(this.sales.OptionsBehavior)).Editable = false;
            this.sales.OptionsDetail.ShowDetailTabs = false;
            this.sales.OptionsView.ShowFooter = true;
            this.sales.PopupMenuShowing += this.sales_PopupMenuShowing;
            //
            // colColorCode
            //
            this.colColorCode.Caption = StringTable.Get(4482);
            this.colColorCode.FieldName = StringTable.Get(18031);
            this.colColorCode.Name = StringTable.Get(4482);
            this.colColorCode.Visible = true;
            this.colColorCode.VisibleIndex = 0;
            this.colColorCode.Width = 94;
            //
            // colSizeCode
            //
            this.colSizeCode.Caption = StringTable.Get(4529);
            this.colSizeCode.DisplayFormat.FormatString = StringTable.Get(4328);
            this.colSizeCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSizeCode.FieldName = StringTable.Get(18471);
            this.colSizeCode.Name = StringTable.Get(4529);
            this.colSizeCode.Visible = true;
            this.colSizeCode.VisibleIndex = 1;
            this.colSizeCode.Width = 94;
            //
            // colProdNo
            //
            this.colProdNo.Caption = StringTable.Get(4185);
            this.colProdNo.DisplayFormat.FormatString = StringTable.Get(4328);
            this.colProdNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colProdNo.FieldName = StringTable.Get(32655);
            this.colProdNo.Name = StringTable.Get(4185);
            this.colProdNo.Visible = true;
            this.colProdNo.VisibleIndex = 2;
            this.colProdNo.Width = 94;
            //
            // colProdName
            //
            this.colProdName.Caption = StringTable.Get(4212);
            this.colProdName.FieldName = StringTable.Get(18157);
            this.colProdName.Name = StringTable.Get(4212);
            this.colProdName.Visible = true;
            this.colProdName.VisibleIndex = 3;
            this.colProdName.Width = 175;
            //
            // colQty
            //
            this.colQty.Caption = StringTable.Get(19033);
            this.colQty.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = StringTable.Get(18120);
            this.colQty.GroupFormat.FormatString = StringTable.Get(18363);
            this.colQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colQty.Name = StringTable.Get(19033);
            this.colQty.SummaryItem.DisplayFormat = StringTable.Get(18112);
            this.colQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 4;
            this.colQty.Width = 67;
            //
            // colDiscount
            //
            this.colDiscount.Caption = StringTable.Get(19029);
            this.colDiscount.ColumnEdit = this.txtRepSalesInventory;
            this.colDiscount.FieldName = StringTable.Get(16761);
            this.colDiscount.Name = StringTable.Get(19029);
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 5;
            this.colDiscount.Width = 67;
            //
            // txtRepSalesInventory
            //
            this.txtRepSalesInventory.AutoHeight = false;
            this.txtRepSalesInventory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRepSalesInventory.DisplayMember = StringTable.Get(4525);
            this.txtRepSalesInventory.Name = StringTable.Get(30028);
            this.txtRepSalesInventory.NullText = "";
            this.txtRepSalesInventory.ValueMember = StringTable.Get(4916);
            //
            // colQtyInStock
            //
            this.colQtyInStock.Caption = StringTable.Get(19009);
            this.colQtyInStock.FieldName = StringTable.Get(16723);
            this.colQtyInStock.Name = StringTable.Get(19009);
            this.colQtyInStock.Visible = true;
            this.colQtyInStock.VisibleIndex = 6;
            this.colQtyInStock.Width = 70;
            //
            // salesDetailBS
            //
            this.salesDetailBS.Table = this.dsInventory1.SalesDetail;
            //
            // TabControl1
            //
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.tabPage3);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = StringTable.Get(16696);
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(700, 461);
            this.TabControl1.TabIndex = 0;
            this.TabControl1.TabStop = false;
            this.TabControl1.Click += this.TabControl1_Click;
            //
            // TabPage1
            //
            this.TabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage1.Controls.Add(this.GroupBox1);
            this.TabPage1.Location = new System.Drawing.Point(4, 27);
            this.TabPage1.Name = StringTable.Get(16692);
            this.TabPage1.Size = new System.Drawing.Size(692, 430);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = StringTable.Get(16692);
            this.TabPage1.UseVisualStyleBackColor = true;
            //
            // GroupBox1
            //
            this.GroupBox1.Controls.Add(this.txtTotalGrossMargin);
            this.GroupBox1.Controls.Add(this.txtTotalMargin);
            this.GroupBox1.Controls.Add(this.txtTotalQty);
            this.GroupBox1.Controls.Add(this.txtTotalAmt);
            this.GroupBox1.Controls.Add(this.lblTotalAmt);
            this.GroupBox1.Controls.Add(this.lblGrossMargin);
            this.GroupBox1.Controls.Add(this.lblMargin);
            this.GroupBox1.Controls.Add(this.lblTotalSalesQty);
            this.GroupBox1.Controls.Add(this.TabControl2);
            this.GroupBox1.Controls.Add(this.GroupBox2);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox1.Location = new System.Drawing.Point(0, 0);
            this.GroupBox1.Name = StringTable.Get(4140);
            this.GroupBox1.Size = new System.Drawing.Size(692, 430);
            this.GroupBox1.TabIndex = 0;
            //
            // txtTotalGrossMargin
            //
            this.txtTotalGrossMargin.BackColor = System.Drawing.SystemColors.ControlText;
            this.txtTotalGrossMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalGrossMargin.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.txtTotalGrossMargin.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtTotalGrossMargin.Location = new System.Drawing.Point(302, 384);
            this.txtTotalGrossMargin.Name = StringTable.Get(33284);
            this.txtTotalGrossMargin.ReadOnly = true;
            this.txtTotalGrossMargin.Size = new System.Drawing.Size(122, 26);
            this.txtTotalGrossMargin.TabIndex = 50;
            this.txtTotalGrossMargin.TabStop = false;
            this.txtTotalGrossMargin.Text = StringTable.Get(19487);
            this.txtTotalGrossMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalGrossMargin.WordWrap = false;
            //
            // txtTotalMargin
            //
            this.txtTotalMargin.BackColor = System.Drawing.SystemColors.Info;
            this.txtTotalMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalMargin.Location = new System.Drawing.Point(207, 384);
            this.txtTotalMargin.Name = StringTable.Get(33319);
            this.txtTotalMargin.ReadOnly = true;
            this.txtTotalMargin.Size = new System.Drawing.Size(95, 26);
            this.txtTotalMargin.TabIndex = 49;
            this.txtTotalMargin.TabStop = false;
            this.txtTotalMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalMargin.WordWrap = false;
            //
            // txtTotalQty
            //
            this.txtTotalQty.BackColor = System.Drawing.SystemColors.Info;
            this.txtTotalQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalQty.Location = new System.Drawing.Point(112, 384);
            this.txtTotalQty.Name = StringTable.Get(33501);
            this.txtTotalQty.ReadOnly = true;
            this.txtTotalQty.Size = new System.Drawing.Size(95, 26);
            this.txtTotalQty.TabIndex = 48;
            this.txtTotalQty.TabStop = false;
            this.txtTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalQty.WordWrap = false;
            //
            // txtTotalAmt
            //
            this.txtTotalAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalAmt.Location = new System.Drawing.Point(17, 384);
            this.txtTotalAmt.Name = StringTable.Get(33330);
            this.txtTotalAmt.Size = new System.Drawing.Size(95, 26);
            this.txtTotalAmt.TabIndex = 47;
            this.txtTotalAmt.TabStop = false;
            this.txtTotalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalAmt.WordWrap = false;
            this.txtTotalAmt.KeyDown += this.RetKeyDown;
            this.txtTotalAmt.KeyPress += this.txtTotalAmt_KeyPress;
            this.txtTotalAmt.Validated += this.UpdateControl;
            //
            // lblTotalAmt
            //
            this.lblTotalAmt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTotalAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalAmt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTotalAmt.Location = new System.Drawing.Point(302, 361);
            this.lblTotalAmt.Name = StringTable.Get(19507);
            this.lblTotalAmt.Size = new System.Drawing.Size(122, 23);
            this.lblTotalAmt.TabIndex = 46;
            this.lblTotalAmt.Text = StringTable.Get(19507);
            this.lblTotalAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblGrossMargin
            //
            this.lblGrossMargin.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGrossMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGrossMargin.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGrossMargin.Location = new System.Drawing.Point(112, 361);
            this.lblGrossMargin.Name = StringTable.Get(19459);
            this.lblGrossMargin.Size = new System.Drawing.Size(95, 23);
            this.lblGrossMargin.TabIndex = 45;
            this.lblGrossMargin.Text = StringTable.Get(19459);
            this.lblGrossMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblMargin
            //
            this.lblMargin.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMargin.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMargin.Location = new System.Drawing.Point(17, 361);
            this.lblMargin.Name = StringTable.Get(19564);
            this.lblMargin.Size = new System.Drawing.Size(95, 23);
            this.lblMargin.TabIndex = 44;
            this.lblMargin.Text = StringTable.Get(19564);
            this.lblMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblTotalSalesQty
            //
            this.lblTotalSalesQty.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTotalSalesQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalSalesQty.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTotalSalesQty.Location = new System.Drawing.Point(207, 361);
            this.lblTotalSalesQty.Name = StringTable.Get(19472);
            this.lblTotalSalesQty.Size = new System.Drawing.Size(95, 23);
            this.lblTotalSalesQty.TabIndex = 43;
            this.lblTotalSalesQty.Text = StringTable.Get(19472);
            this.lblTotalSalesQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // TabControl2
            //
            this.TabControl2.Location = new System.Drawing.Point(17, 147);
            this.TabControl2.Name = StringTable.Get(16506);
            this.TabControl2.SelectedTabPage = this.xtraTabPage1;
            this.TabControl2.Size = new System.Drawing.Size(657, 211);
            this.TabControl2.TabIndex = 42;
            this.TabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage1,
			this.xtraTabPage2});
            this.TabControl2.TabStop = false;
            //
            // xtraTabPage1
            //
            this.xtraTabPage1.Controls.Add(this.grid2);
            this.xtraTabPage1.Name = StringTable.Get(16490);
            this.xtraTabPage1.Size = new System.Drawing.Size(650, 179);
            this.xtraTabPage1.Text = StringTable.Get(16490);
            //
            // grid2
            //
            this.grid2.DataSource = this.salesDetailBS;
            this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid2.Location = new System.Drawing.Point(0, 0);
            this.grid2.MainView = this.salesDetail;
            this.grid2.Name = StringTable.Get(16487);
            this.grid2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
						this.TxtRepQuantity,
						this.TxtRepUnitPrice,
						this.TxtRepDiscount,
						this.txtRepItem,
						this.TxtRepCostPrice,
						this.TxtRepDiscAmt,
						this.TxtRepGrossMgn,
						this.TxtRepOnHand,
						this.TxtRepBin,
						this.TxtRepBoxModel,
						this.TxtRepItemUnit,
						this.txtRepGrid2Inventory});
            this.grid2.Size = new System.Drawing.Size(650, 179);
            this.grid2.TabIndex = 0;
            this.grid2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.salesDetail});
            //
            // salesDetail
            //
            this.salesDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
						this.colItemNo,
						this.txtItemName,
						this.colQuantity,
						this.colDiscPa,
						this.colUnitPrice,
						this.colGross,
						this.colCostPrice,
						this.colDiscAmt,
						this.txtItemUnit,
						this.colBin,
						this.txtItemGrossMgn,
						this.txtOnHand,
						this.txtItemBoxModel});
            this.salesDetail.GridControl = this.grid2;
            this.salesDetail.Name = StringTable.Get(16401);
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)(this.salesDetail.OptionsBehavior)).CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.salesDetail.OptionsFilter.AllowFilterEditor = false;
            this.salesDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.salesDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.salesDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.salesDetail.OptionsView.RowAutoHeight = true;
            this.salesDetail.OptionsView.ShowFooter = true;
            this.salesDetail.OptionsView.ShowGroupPanel = false;
            this.salesDetail.CustomDrawCell += this.salesD_CustomDrawCell;
            this.salesDetail.PopupMenuShowing += this.salesDetail_PopupMenuShowing;
            //
            // colItemNo
            //
            this.colItemNo.Caption = StringTable.Get(16396);
            this.colItemNo.ColumnEdit = this.txtRepGrid2Inventory;
            this.colItemNo.FieldName = StringTable.Get(4542);
            this.colItemNo.Name = StringTable.Get(16396);
            this.colItemNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemNo.OptionsFilter.AllowFilter = false;
            this.colItemNo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.colItemNo.Visible = true;
            this.colItemNo.VisibleIndex = 0;
            this.colItemNo.Width = 111;
            //
            // txtRepGrid2Inventory
            //
            this.txtRepGrid2Inventory.AutoComplete = false;
            this.txtRepGrid2Inventory.AutoHeight = false;
            this.txtRepGrid2Inventory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRepGrid2Inventory.DataSource = this.inventoryR;
            this.txtRepGrid2Inventory.DisplayMember = StringTable.Get(4542);
            this.txtRepGrid2Inventory.Name = StringTable.Get(59485);
            this.txtRepGrid2Inventory.NullText = "";
            this.txtRepGrid2Inventory.PopupFormSize = new System.Drawing.Size(600, 250);
            this.txtRepGrid2Inventory.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtRepGrid2Inventory.ValueMember = StringTable.Get(4542);
            this.txtRepGrid2Inventory.View = this.custgriditemview;
            this.txtRepGrid2Inventory.ProcessNewValue += this.txtRepGrid2Inventory_ProcessNewValue;
            this.txtRepGrid2Inventory.QueryPopUp += this.txtRepGrid2Inventory_QueryPopUp;
            this.txtRepGrid2Inventory.CloseUp += this.txtRepGrid2Inventory_CloseUp;
            this.txtRepGrid2Inventory.Popup += this.txtRepGrid2Inventory_Popup;
            this.txtRepGrid2Inventory.EditValueChanged += this.txtRepGrid2Inventory_EditValueChanged;
            this.txtRepGrid2Inventory.DoubleClick += this.txtRepGrid2Inventory_DoubleClick;
            this.txtRepGrid2Inventory.Enter += this.repitemno_Enter;
            this.txtRepGrid2Inventory.KeyPress += this.repitemno_KeyPress;
            this.txtRepGrid2Inventory.Validating += this.repitemno_Validating;
            //
            // inventoryR
            //
            this.inventoryR.Table = this.dsInventory1.Inventory;
            //
            // custgriditemview
            //
            this.custgriditemview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.ittemno,
			this.itdesc,
			this.itprize});
            this.custgriditemview.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.custgriditemview.Name = StringTable.Get(59518);
            this.custgriditemview.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.custgriditemview.OptionsView.ShowGroupPanel = false;
            //
            // ittemno
            //
            this.ittemno.Caption = StringTable.Get(59502);
            this.ittemno.FieldName = StringTable.Get(4542);
            this.ittemno.Name = StringTable.Get(59502);
            this.ittemno.Visible = true;
            this.ittemno.VisibleIndex = 0;
            this.ittemno.Width = 177;
            //
            // itdesc
            //
            this.itdesc.Caption = StringTable.Get(59416);
            this.itdesc.FieldName = StringTable.Get(4525);
            this.itdesc.Name = StringTable.Get(59416);
            this.itdesc.Visible = true;
            this.itdesc.VisibleIndex = 1;
            this.itdesc.Width = 396;
            //
            // itprize
            //
            this.itprize.Caption = StringTable.Get(59402);
            this.itprize.DisplayFormat.FormatString = StringTable.Get(19363);
            this.itprize.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.itprize.FieldName = StringTable.Get(4160);
            this.itprize.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.itprize.Name = StringTable.Get(59402);
            this.itprize.Visible = true;
            this.itprize.VisibleIndex = 2;
            this.itprize.Width = 115;
            //
            // txtItemName
            //
            this.txtItemName.Caption = StringTable.Get(16446);
            this.txtItemName.ColumnEdit = this.txtRepItem;
            this.txtItemName.FieldName = StringTable.Get(4525);
            this.txtItemName.Name = StringTable.Get(16446);
            this.txtItemName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemName.OptionsFilter.AllowFilter = false;
            this.txtItemName.Visible = true;
            this.txtItemName.VisibleIndex = 1;
            this.txtItemName.Width = 212;
            //
            // txtRepItem
            //
            this.txtRepItem.AutoHeight = false;
            this.txtRepItem.Name = StringTable.Get(17294);
            this.txtRepItem.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // colQuantity
            //
            this.colQuantity.Caption = StringTable.Get(16424);
            this.colQuantity.ColumnEdit = this.TxtRepQuantity;
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = StringTable.Get(16602);
            this.colQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colQuantity.Name = StringTable.Get(16424);
            this.colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuantity.OptionsFilter.AllowFilter = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 2;
            this.colQuantity.Width = 57;
            //
            // TxtRepQuantity
            //
            this.TxtRepQuantity.AutoHeight = false;
            this.TxtRepQuantity.Name = StringTable.Get(17393);
            this.TxtRepQuantity.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepQuantity.Leave += this.Quantity_Leave;
            //
            // colDiscPa
            //
            this.colDiscPa.Caption = StringTable.Get(16578);
            this.colDiscPa.ColumnEdit = this.TxtRepDiscount;
            this.colDiscPa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscPa.FieldName = StringTable.Get(16636);
            this.colDiscPa.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDiscPa.Name = StringTable.Get(16578);
            this.colDiscPa.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscPa.OptionsFilter.AllowFilter = false;
            this.colDiscPa.Visible = true;
            this.colDiscPa.VisibleIndex = 3;
            this.colDiscPa.Width = 58;
            //
            // TxtRepDiscount
            //
            this.TxtRepDiscount.AutoHeight = false;
            this.TxtRepDiscount.Name = StringTable.Get(17308);
            this.TxtRepDiscount.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepDiscount.Leave += this.Discount_Leave;
            //
            // colUnitPrice
            //
            this.colUnitPrice.Caption = StringTable.Get(16618);
            this.colUnitPrice.ColumnEdit = this.TxtRepUnitPrice;
            this.colUnitPrice.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = StringTable.Get(18361);
            this.colUnitPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colUnitPrice.Name = StringTable.Get(16618);
            this.colUnitPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUnitPrice.OptionsFilter.AllowFilter = false;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 4;
            this.colUnitPrice.Width = 91;
            //
            // TxtRepUnitPrice
            //
            this.TxtRepUnitPrice.AutoHeight = false;
            this.TxtRepUnitPrice.Name = StringTable.Get(17378);
            this.TxtRepUnitPrice.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepUnitPrice.Leave += this.UnitPrice_Leave;
            //
            // colGross
            //
            this.colGross.Caption = StringTable.Get(16612);
            this.colGross.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colGross.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGross.FieldName = StringTable.Get(18336);
            this.colGross.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colGross.Name = StringTable.Get(16612);
            this.colGross.OptionsColumn.AllowEdit = false;
            this.colGross.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colGross.OptionsFilter.AllowFilter = false;
            this.colGross.SummaryItem.DisplayFormat = StringTable.Get(18112);
            this.colGross.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colGross.Visible = true;
            this.colGross.VisibleIndex = 5;
            this.colGross.Width = 100;
            //
            // colCostPrice
            //
            this.colCostPrice.Caption = StringTable.Get(16534);
            this.colCostPrice.ColumnEdit = this.TxtRepCostPrice;
            this.colCostPrice.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colCostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostPrice.FieldName = StringTable.Get(16512);
            this.colCostPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCostPrice.Name = StringTable.Get(16534);
            this.colCostPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCostPrice.OptionsFilter.AllowFilter = false;
            //
            // TxtRepCostPrice
            //
            this.TxtRepCostPrice.AutoHeight = false;
            this.TxtRepCostPrice.Name = StringTable.Get(17342);
            this.TxtRepCostPrice.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepCostPrice.Leave += this.CostPrice_Leave;
            //
            // colDiscAmt
            //
            this.colDiscAmt.Caption = StringTable.Get(16569);
            this.colDiscAmt.ColumnEdit = this.TxtRepDiscAmt;
            this.colDiscAmt.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colDiscAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscAmt.FieldName = StringTable.Get(16555);
            this.colDiscAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDiscAmt.Name = StringTable.Get(16569);
            this.colDiscAmt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscAmt.OptionsFilter.AllowFilter = false;
            //
            // TxtRepDiscAmt
            //
            this.TxtRepDiscAmt.AutoHeight = false;
            this.TxtRepDiscAmt.Name = StringTable.Get(17323);
            this.TxtRepDiscAmt.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepDiscAmt.Leave += this.DiscAmt_Leave;
            //
            // txtItemUnit
            //
            this.txtItemUnit.Caption = StringTable.Get(17242);
            this.txtItemUnit.ColumnEdit = this.TxtRepItemUnit;
            this.txtItemUnit.FieldName = StringTable.Get(18387);
            this.txtItemUnit.Name = StringTable.Get(17242);
            this.txtItemUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemUnit.OptionsFilter.AllowFilter = false;
            //
            // TxtRepItemUnit
            //
            this.TxtRepItemUnit.AutoHeight = false;
            this.TxtRepItemUnit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.TxtRepItemUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtRepItemUnit.Name = StringTable.Get(17004);
            this.TxtRepItemUnit.EditValueChanged += this.RepItem_EditValueChanged;
            this.TxtRepItemUnit.KeyDown += this.RepItemUnit_KeyDown;
            this.TxtRepItemUnit.KeyPress += this.RepItemUnit_KeyPress;
            //
            // colBin
            //
            this.colBin.Caption = StringTable.Get(17236);
            this.colBin.ColumnEdit = this.TxtRepBin;
            this.colBin.FieldName = StringTable.Get(18279);
            this.colBin.Name = StringTable.Get(17236);
            this.colBin.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBin.OptionsFilter.AllowFilter = false;
            //
            // TxtRepBin
            //
            this.TxtRepBin.AutoHeight = false;
            this.TxtRepBin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtRepBin.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.TxtRepBin.DisplayMember = StringTable.Get(4525);
            this.TxtRepBin.Name = StringTable.Get(17222);
            this.TxtRepBin.ValueMember = StringTable.Get(4916);
            this.TxtRepBin.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // txtItemGrossMgn
            //
            this.txtItemGrossMgn.Caption = StringTable.Get(17264);
            this.txtItemGrossMgn.ColumnEdit = this.TxtRepGrossMgn;
            this.txtItemGrossMgn.DisplayFormat.FormatString = StringTable.Get(18363);
            this.txtItemGrossMgn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtItemGrossMgn.FieldName = StringTable.Get(17250);
            this.txtItemGrossMgn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.txtItemGrossMgn.Name = StringTable.Get(17264);
            this.txtItemGrossMgn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemGrossMgn.OptionsFilter.AllowFilter = false;
            //
            // TxtRepGrossMgn
            //
            this.TxtRepGrossMgn.AutoHeight = false;
            this.TxtRepGrossMgn.Name = StringTable.Get(16990);
            this.TxtRepGrossMgn.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepGrossMgn.Leave += this.GrossMgn_Leave;
            //
            // txtOnHand
            //
            this.txtOnHand.Caption = StringTable.Get(17178);
            this.txtOnHand.ColumnEdit = this.TxtRepOnHand;
            this.txtOnHand.DisplayFormat.FormatString = StringTable.Get(18363);
            this.txtOnHand.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOnHand.FieldName = StringTable.Get(17172);
            this.txtOnHand.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.txtOnHand.Name = StringTable.Get(17178);
            this.txtOnHand.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtOnHand.OptionsFilter.AllowFilter = false;
            //
            // TxtRepOnHand
            //
            this.TxtRepOnHand.AutoHeight = false;
            this.TxtRepOnHand.Name = StringTable.Get(16970);
            this.TxtRepOnHand.ReadOnly = true;
            //
            // txtItemBoxModel
            //
            this.txtItemBoxModel.Caption = StringTable.Get(17154);
            this.txtItemBoxModel.ColumnEdit = this.TxtRepBoxModel;
            this.txtItemBoxModel.FieldName = StringTable.Get(17936);
            this.txtItemBoxModel.Name = StringTable.Get(17154);
            this.txtItemBoxModel.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemBoxModel.OptionsFilter.AllowFilter = false;
            //
            // TxtRepBoxModel
            //
            this.TxtRepBoxModel.AutoHeight = false;
            this.TxtRepBoxModel.Name = StringTable.Get(17010);
            this.TxtRepBoxModel.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // xtraTabPage2
            //
            this.xtraTabPage2.Controls.Add(this.grid3);
            this.xtraTabPage2.Name = StringTable.Get(16920);
            this.xtraTabPage2.Size = new System.Drawing.Size(650, 179);
            this.xtraTabPage2.Text = StringTable.Get(16920);
            //
            // grid3
            //
            this.grid3.DataSource = this.salesDetailBS;
            this.grid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid3.Location = new System.Drawing.Point(0, 0);
            this.grid3.MainView = this.salesDetail2;
            this.grid3.Name = StringTable.Get(16917);
            this.grid3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
						this.TxtRepCostPrice2,
						this.TxtRepDiscAmt2,
						this.TxtRepGrossMgn2,
						this.TxtRepOnHand2,
						this.TxtRepBin2,
						this.txtRepItemLastDate,
						this.TxtRepBoxModel2,
						this.TxtRepItemUnit2,
						this.txtRepItemStyle,
						this.TxtRepBalQty,
						this.TextQuantityBac,
						this.txtRepItemSize,
						this.RepositoryItemLookUpEdit1View});
            this.grid3.Size = new System.Drawing.Size(650, 179);
            this.grid3.TabIndex = 1;
            this.grid3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.salesDetail2});
            //
            // salesDetail2
            //
            this.salesDetail2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
						this.colItemNo2,
						this.colCostPrice2,
						this.colDiscAmt2,
						this.txtItemUnit2,
						this.colBin2,
						this.txtItemGrossMgn2,
						this.txtOnHand2,
						this.colBalQty,
						this.colQuantityBac,
						this.txtItemBoxModel2,
						this.txtItemStyle,
						this.txtItemSize,
						this.txtItemLastDate,
						this.ButtonEdit1View});
            this.salesDetail2.GridControl = this.grid3;
            this.salesDetail2.Name = StringTable.Get(16903);
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)(this.salesDetail2.OptionsBehavior)).CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.salesDetail2.OptionsFilter.AllowFilterEditor = false;
            this.salesDetail2.OptionsNavigation.EnterMoveNextColumn = true;
            this.salesDetail2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.salesDetail2.OptionsView.ColumnAutoWidth = false;
            this.salesDetail2.OptionsView.RowAutoHeight = true;
            this.salesDetail2.OptionsView.ShowGroupPanel = false;
            this.salesDetail2.PopupMenuShowing += this.salesDetail_PopupMenuShowing;
            //
            // colItemNo2
            //
            this.colItemNo2.Caption = StringTable.Get(16946);
            this.colItemNo2.FieldName = StringTable.Get(4542);
            this.colItemNo2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colItemNo2.Name = StringTable.Get(16946);
            this.colItemNo2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemNo2.OptionsColumn.ReadOnly = true;
            this.colItemNo2.OptionsFilter.AllowFilter = false;
            this.colItemNo2.Visible = true;
            this.colItemNo2.VisibleIndex = 0;
            this.colItemNo2.Width = 111;
            //
            // colCostPrice2
            //
            this.colCostPrice2.Caption = StringTable.Get(16940);
            this.colCostPrice2.ColumnEdit = this.TxtRepCostPrice2;
            this.colCostPrice2.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colCostPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostPrice2.FieldName = StringTable.Get(16512);
            this.colCostPrice2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCostPrice2.Name = StringTable.Get(16940);
            this.colCostPrice2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCostPrice2.OptionsFilter.AllowFilter = false;
            this.colCostPrice2.Visible = true;
            this.colCostPrice2.VisibleIndex = 1;
            //
            // TxtRepCostPrice2
            //
            this.TxtRepCostPrice2.AutoHeight = false;
            this.TxtRepCostPrice2.Name = StringTable.Get(19945);
            this.TxtRepCostPrice2.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepCostPrice2.Leave += this.CostPrice2_Leave;
            //
            // colDiscAmt2
            //
            this.colDiscAmt2.Caption = StringTable.Get(17118);
            this.colDiscAmt2.ColumnEdit = this.TxtRepDiscAmt2;
            this.colDiscAmt2.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colDiscAmt2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscAmt2.FieldName = StringTable.Get(16555);
            this.colDiscAmt2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDiscAmt2.Name = StringTable.Get(17118);
            this.colDiscAmt2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscAmt2.OptionsFilter.AllowFilter = false;
            this.colDiscAmt2.Visible = true;
            this.colDiscAmt2.VisibleIndex = 2;
            //
            // TxtRepDiscAmt2
            //
            this.TxtRepDiscAmt2.AutoHeight = false;
            this.TxtRepDiscAmt2.Name = StringTable.Get(19867);
            this.TxtRepDiscAmt2.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepDiscAmt2.Leave += this.DiscAmt2_Leave;
            //
            // txtItemUnit2
            //
            this.txtItemUnit2.Caption = StringTable.Get(17096);
            this.txtItemUnit2.ColumnEdit = this.TxtRepItemUnit2;
            this.txtItemUnit2.FieldName = StringTable.Get(18387);
            this.txtItemUnit2.Name = StringTable.Get(17096);
            this.txtItemUnit2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemUnit2.OptionsFilter.AllowFilter = false;
            this.txtItemUnit2.Visible = true;
            this.txtItemUnit2.VisibleIndex = 3;
            //
            // TxtRepItemUnit2
            //
            this.TxtRepItemUnit2.AutoHeight = false;
            this.TxtRepItemUnit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtRepItemUnit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.TxtRepItemUnit2.Name = StringTable.Get(19536);
            this.TxtRepItemUnit2.EditValueChanged += this.RepItem_EditValueChanged;
            this.TxtRepItemUnit2.KeyDown += this.RepItemUnit_KeyDown;
            this.TxtRepItemUnit2.KeyPress += this.RepItemUnit_KeyPress;
            //
            // colBin2
            //
            this.colBin2.Caption = StringTable.Get(17146);
            this.colBin2.ColumnEdit = this.TxtRepBin2;
            this.colBin2.FieldName = StringTable.Get(18279);
            this.colBin2.Name = StringTable.Get(17146);
            this.colBin2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBin2.OptionsFilter.AllowFilter = false;
            this.colBin2.Visible = true;
            this.colBin2.VisibleIndex = 4;
            //
            // TxtRepBin2
            //
            this.TxtRepBin2.AutoHeight = false;
            this.TxtRepBin2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtRepBin2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.TxtRepBin2.DisplayMember = StringTable.Get(4525);
            this.TxtRepBin2.Name = StringTable.Get(17140);
            this.TxtRepBin2.ValueMember = StringTable.Get(4916);
            this.TxtRepBin2.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // txtItemGrossMgn2
            //
            this.txtItemGrossMgn2.Caption = StringTable.Get(17127);
            this.txtItemGrossMgn2.ColumnEdit = this.TxtRepGrossMgn2;
            this.txtItemGrossMgn2.DisplayFormat.FormatString = StringTable.Get(18363);
            this.txtItemGrossMgn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtItemGrossMgn2.FieldName = StringTable.Get(17250);
            this.txtItemGrossMgn2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.txtItemGrossMgn2.Name = StringTable.Get(17127);
            this.txtItemGrossMgn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemGrossMgn2.OptionsFilter.AllowFilter = false;
            this.txtItemGrossMgn2.Visible = true;
            this.txtItemGrossMgn2.VisibleIndex = 5;
            //
            // TxtRepGrossMgn2
            //
            this.TxtRepGrossMgn2.AutoHeight = false;
            this.TxtRepGrossMgn2.Name = StringTable.Get(19855);
            this.TxtRepGrossMgn2.EditValueChanged += this.RepNumber_EditValueChanged;
            this.TxtRepGrossMgn2.Leave += this.GrossMgn2_Leave;
            //
            // txtOnHand2
            //
            this.txtOnHand2.Caption = StringTable.Get(17041);
            this.txtOnHand2.ColumnEdit = this.TxtRepOnHand2;
            this.txtOnHand2.DisplayFormat.FormatString = StringTable.Get(18363);
            this.txtOnHand2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtOnHand2.FieldName = StringTable.Get(17172);
            this.txtOnHand2.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.txtOnHand2.Name = StringTable.Get(17041);
            this.txtOnHand2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtOnHand2.OptionsColumn.ReadOnly = true;
            this.txtOnHand2.OptionsFilter.AllowFilter = false;
            this.txtOnHand2.Visible = true;
            this.txtOnHand2.VisibleIndex = 6;
            //
            // TxtRepOnHand2
            //
            this.TxtRepOnHand2.AutoHeight = false;
            this.TxtRepOnHand2.Name = StringTable.Get(19896);
            this.TxtRepOnHand2.ReadOnly = true;
            //
            // colBalQty
            //
            this.colBalQty.Caption = StringTable.Get(17027);
            this.colBalQty.ColumnEdit = this.TxtRepBalQty;
            this.colBalQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalQty.FieldName = StringTable.Get(18322);
            this.colBalQty.Name = StringTable.Get(17027);
            this.colBalQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBalQty.OptionsColumn.ReadOnly = true;
            this.colBalQty.OptionsFilter.AllowFilter = false;
            this.colBalQty.Visible = true;
            this.colBalQty.VisibleIndex = 7;
            //
            // TxtRepBalQty
            //
            this.TxtRepBalQty.AutoHeight = false;
            this.TxtRepBalQty.Name = StringTable.Get(19532);
            //
            // colQuantityBac
            //
            this.colQuantityBac.Caption = StringTable.Get(17085);
            this.colQuantityBac.ColumnEdit = this.TextQuantityBac;
            this.colQuantityBac.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantityBac.FieldName = StringTable.Get(18874);
            this.colQuantityBac.Name = StringTable.Get(17085);
            this.colQuantityBac.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuantityBac.OptionsColumn.ReadOnly = true;
            this.colQuantityBac.OptionsFilter.AllowFilter = false;
            this.colQuantityBac.Visible = true;
            this.colQuantityBac.VisibleIndex = 8;
            //
            // TextQuantityBac
            //
            this.TextQuantityBac.AutoHeight = false;
            this.TextQuantityBac.Name = StringTable.Get(19580);
            //
            // txtItemBoxModel2
            //
            this.txtItemBoxModel2.Caption = StringTable.Get(19803);
            this.txtItemBoxModel2.ColumnEdit = this.TxtRepBoxModel2;
            this.txtItemBoxModel2.FieldName = StringTable.Get(17936);
            this.txtItemBoxModel2.Name = StringTable.Get(19803);
            this.txtItemBoxModel2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemBoxModel2.OptionsFilter.AllowFilter = false;
            this.txtItemBoxModel2.Visible = true;
            this.txtItemBoxModel2.VisibleIndex = 9;
            //
            // TxtRepBoxModel2
            //
            this.TxtRepBoxModel2.AutoHeight = false;
            this.TxtRepBoxModel2.Name = StringTable.Get(19873);
            this.TxtRepBoxModel2.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // txtItemStyle
            //
            this.txtItemStyle.Caption = StringTable.Get(19797);
            this.txtItemStyle.ColumnEdit = this.txtRepItemStyle;
            this.txtItemStyle.FieldName = StringTable.Get(18393);
            this.txtItemStyle.Name = StringTable.Get(19797);
            this.txtItemStyle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemStyle.OptionsFilter.AllowFilter = false;
            this.txtItemStyle.Visible = true;
            this.txtItemStyle.VisibleIndex = 10;
            //
            // txtRepItemStyle
            //
            this.txtRepItemStyle.AutoHeight = false;
            this.txtRepItemStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRepItemStyle.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.txtRepItemStyle.DisplayMember = StringTable.Get(4525);
            this.txtRepItemStyle.Name = StringTable.Get(19783);
            this.txtRepItemStyle.NullText = "";
            this.txtRepItemStyle.ValueMember = StringTable.Get(4916);
            this.txtRepItemStyle.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // txtItemSize
            //
            this.txtItemSize.Caption = StringTable.Get(19829);
            this.txtItemSize.ColumnEdit = this.txtRepItemSize;
            this.txtItemSize.FieldName = StringTable.Get(19815);
            this.txtItemSize.Name = StringTable.Get(19829);
            this.txtItemSize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.txtItemSize.OptionsFilter.AllowFilter = false;
            this.txtItemSize.Visible = true;
            this.txtItemSize.VisibleIndex = 11;
            //
            // txtRepItemSize
            //
            this.txtRepItemSize.AutoHeight = false;
            this.txtRepItemSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRepItemSize.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.txtRepItemSize.DisplayMember = StringTable.Get(4525);
            this.txtRepItemSize.Name = StringTable.Get(19731);
            this.txtRepItemSize.NullText = "";
            this.txtRepItemSize.ValueMember = StringTable.Get(4916);
            this.txtRepItemSize.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // txtItemLastDate
            //
            this.txtItemLastDate.Caption = StringTable.Get(19724);
            this.txtItemLastDate.FieldName = StringTable.Get(19774);
            this.txtItemLastDate.Name = StringTable.Get(19724);
            this.txtItemLastDate.OptionsColumn.AllowEdit = false;
            this.txtItemLastDate.OptionsFilter.AllowFilter = false;
            this.txtItemLastDate.Visible = true;
            this.txtItemLastDate.VisibleIndex = 12;
            //
            // ButtonEdit1View
            //
            this.ButtonEdit1View.Caption = StringTable.Get(19765);
            this.ButtonEdit1View.ColumnEdit = this.RepositoryItemLookUpEdit1View;
            this.ButtonEdit1View.FieldName = StringTable.Get(19751);
            this.ButtonEdit1View.Name = StringTable.Get(19765);
            this.ButtonEdit1View.OptionsFilter.AllowFilter = false;
            this.ButtonEdit1View.Visible = true;
            this.ButtonEdit1View.VisibleIndex = 13;
            //
            // RepositoryItemLookUpEdit1View
            //
            this.RepositoryItemLookUpEdit1View.AutoHeight = false;
            this.RepositoryItemLookUpEdit1View.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEdit1View.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), StringTable.Get(4525))});
            this.RepositoryItemLookUpEdit1View.DisplayMember = StringTable.Get(4525);
            this.RepositoryItemLookUpEdit1View.Name = StringTable.Get(19935);
            this.RepositoryItemLookUpEdit1View.NullText = "";
            this.RepositoryItemLookUpEdit1View.ValueMember = StringTable.Get(4916);
            this.RepositoryItemLookUpEdit1View.EditValueChanged += this.RepItem_EditValueChanged;
            //
            // txtRepItemLastDate
            //
            this.txtRepItemLastDate.AutoHeight = false;
            this.txtRepItemLastDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRepItemLastDate.Name = StringTable.Get(19883);
            this.txtRepItemLastDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
            //
            // GroupBox2
            //
            this.GroupBox2.Controls.Add(this.salesBS);
            this.GroupBox2.Controls.Add(this.LblRemarks);
            this.GroupBox2.Controls.Add(this.txtRemarks);
            this.GroupBox2.Controls.Add(this.btnRemarks);
            this.GroupBox2.Controls.Add(this.chkInclude);
            this.GroupBox2.Controls.Add(this.Label5);
            this.GroupBox2.Controls.Add(this.dtpDate2);
            this.GroupBox2.Controls.Add(this.dtpDate);
            this.GroupBox2.Controls.Add(this.chkUnitPriceInclTax);
            this.GroupBox2.Controls.Add(this.checkBox1);
            this.GroupBox2.Controls.Add(this.txtSalesNo);
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.Label4);
            this.GroupBox2.Controls.Add(this.Label3);
            this.GroupBox2.Controls.Add(this.Label2);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Controls.Add(this.lblSalesNo);
            this.GroupBox2.Controls.Add(this.repoFromSalesNoDate);
            this.GroupBox2.Controls.Add(this.dateTimePicker1);
            this.GroupBox2.Controls.Add(this.txtFromSalesNo);
            this.GroupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox2.Location = new System.Drawing.Point(17, -2);
            this.GroupBox2.Name = StringTable.Get(4942);
            this.GroupBox2.Size = new System.Drawing.Size(657, 143);
            this.GroupBox2.TabIndex = 0;
            this.GroupBox2.TabStop = false;
            //
            // salesBS
            //
            this.salesBS.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(33187), this.salesR, StringTable.Get(18157), true));
            this.salesBS.Location = new System.Drawing.Point(368, 16);
            this.salesBS.Name = StringTable.Get(32857);
            this.salesBS.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.salesBS.Properties.AutoHeight = false;
            this.salesBS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.salesBS.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.salesBS.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(18157), StringTable.Get(18157), 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4342), StringTable.Get(4342), 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.salesBS.Properties.DataSource = this.buyer;
            this.salesBS.Properties.DisplayMember = StringTable.Get(4342);
            this.salesBS.Properties.DropDownRows = 10;
            this.salesBS.Properties.NullText = "";
            this.salesBS.Properties.PopupWidth = 400;
            this.salesBS.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.salesBS.Properties.ShowFooter = false;
            this.salesBS.Properties.SortColumnIndex = 1;
            this.salesBS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.salesBS.Properties.ValueMember = StringTable.Get(18157);
            this.salesBS.Size = new System.Drawing.Size(281, 22);
            this.salesBS.TabIndex = 1;
            this.salesBS.Closed += this.salesBS_Closed;
            this.salesBS.EditValueChanged += this.salesBS_EditValueChanged;
            //
            // salesR
            //
            this.salesR.Table = this.dsInventory1.Sales;
            //
            // buyer
            //
            this.buyer.Sort = StringTable.Get(18157);
            this.buyer.Table = this.dsComboBoxTable.Buyer;
            //
            // dsComboBoxTable
            //
            this.dsComboBoxTable.DataSetName = StringTable.Get(5044);
            this.dsComboBoxTable.Locale = new System.Globalization.CultureInfo(StringTable.Get(5037));
            this.dsComboBoxTable.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // LblRemarks
            //
            this.LblRemarks.IntegralHeight = false;
            this.LblRemarks.ItemHeight = 18;
            this.LblRemarks.Location = new System.Drawing.Point(368, 46);
            this.LblRemarks.Name = StringTable.Get(32835);
            this.LblRemarks.ScrollAlwaysVisible = true;
            this.LblRemarks.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LblRemarks.Size = new System.Drawing.Size(282, 26);
            this.LblRemarks.TabIndex = 0;
            this.LblRemarks.TabStop = false;
            this.LblRemarks.UseTabStops = false;
            this.LblRemarks.MouseDoubleClick += this.LblRemarks_MouseDoubleClick;
            //
            // txtRemarks
            //
            this.txtRemarks.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(18092), true));
            this.txtRemarks.Location = new System.Drawing.Point(244, 77);
            this.txtRemarks.Name = StringTable.Get(59795);
            this.txtRemarks.Size = new System.Drawing.Size(99, 26);
            this.txtRemarks.TabIndex = 4;
            this.txtRemarks.KeyDown += this.RetKeyDown;
            this.txtRemarks.KeyPress += this.txtCaption6_KeyPress;
            //
            // btnRemarks
            //
            this.btnRemarks.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnRemarks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemarks.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(32819))));
            this.btnRemarks.Location = new System.Drawing.Point(212, 77);
            this.btnRemarks.Name = StringTable.Get(32813);
            this.btnRemarks.Size = new System.Drawing.Size(26, 23);
            this.btnRemarks.TabIndex = 0;
            this.btnRemarks.TabStop = false;
            this.btnRemarks.UseVisualStyleBackColor = false;
            this.btnRemarks.Click += this.btnRemarks_Click;
            //
            // chkInclude
            //
            this.chkInclude.ForeColor = System.Drawing.Color.Red;
            this.chkInclude.Location = new System.Drawing.Point(528, 110);
            this.chkInclude.Name = StringTable.Get(32977);
            this.chkInclude.Size = new System.Drawing.Size(121, 20);
            this.chkInclude.TabIndex = 0;
            this.chkInclude.TabStop = false;
            this.chkInclude.Text = StringTable.Get(32977);
            this.chkInclude.CheckedChanged += this.chkInclude_CheckedChanged;
            this.chkInclude.Enter += this.CheckBox_Enter;
            this.chkInclude.KeyPress += this.CheckBox_KeyPress;
            this.chkInclude.Leave += this.CheckBox_Leave;
            this.chkInclude.MouseDown += this.CheckBox_MouseDown;
            //
            // Label5
            //
            this.Label5.Location = new System.Drawing.Point(244, 52);
            this.Label5.Name = StringTable.Get(59895);
            this.Label5.Size = new System.Drawing.Size(111, 23);
            this.Label5.TabIndex = 13;
            this.Label5.Text = StringTable.Get(59895);
            this.Label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // dtpDate2
            //
            this.dtpDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate2.Location = new System.Drawing.Point(110, 106);
            this.dtpDate2.Name = StringTable.Get(4981);
            this.dtpDate2.Size = new System.Drawing.Size(128, 26);
            this.dtpDate2.TabIndex = 5;
            this.dtpDate2.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpDate2.ValueChanged += this.dtpDate2_ValueChanged;
            this.dtpDate2.DropDown += this.DatePicker_DropDown;
            this.dtpDate2.KeyDown += this.dtpDate2_KeyDown;
            this.dtpDate2.KeyPress += this.cboSalesNo_KeyPress;
            this.dtpDate2.Leave += this.dtpDate_ValueChanged;
            this.dtpDate2.MouseDown += this.DatePicker_MouseDown;
            //
            // dtpDate
            //
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(110, 48);
            this.dtpDate.Name = StringTable.Get(4965);
            this.dtpDate.Size = new System.Drawing.Size(128, 26);
            this.dtpDate.TabIndex = 2;
            this.dtpDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpDate.ValueChanged += this.dtpDate_ValueChanged;
            this.dtpDate.DropDown += this.DatePicker_DropDown;
            this.dtpDate.KeyDown += this.dtpDate_KeyDown;
            this.dtpDate.KeyPress += this.cboSalesNo_KeyPress;
            this.dtpDate.MouseDown += this.DatePicker_MouseDown;
            //
            // chkUnitPriceInclTax
            //
            this.chkUnitPriceInclTax.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(16788), this.salesR, StringTable.Get(16814), true));
            this.chkUnitPriceInclTax.Location = new System.Drawing.Point(408, 110);
            this.chkUnitPriceInclTax.Name = StringTable.Get(16805);
            this.chkUnitPriceInclTax.Size = new System.Drawing.Size(117, 20);
            this.chkUnitPriceInclTax.TabIndex = 0;
            this.chkUnitPriceInclTax.TabStop = false;
            this.chkUnitPriceInclTax.Text = StringTable.Get(16805);
            this.chkUnitPriceInclTax.CheckedChanged += this.chkInclusiveTax_CheckedChanged;
            this.chkUnitPriceInclTax.Enter += this.CheckBox_Enter;
            this.chkUnitPriceInclTax.KeyPress += this.CheckBox_KeyPress;
            this.chkUnitPriceInclTax.Leave += this.CheckBox_Leave;
            this.chkUnitPriceInclTax.MouseDown += this.CheckBox_MouseDown;
            //
            // checkBox1
            //
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(16788), this.salesR, StringTable.Get(16780), true));
            this.checkBox1.Location = new System.Drawing.Point(281, 109);
            this.checkBox1.Name = StringTable.Get(16825);
            this.checkBox1.Size = new System.Drawing.Size(122, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = StringTable.Get(16825);
            this.checkBox1.CheckedChanged += this.chkInclusiveTax_CheckedChanged;
            this.checkBox1.Enter += this.CheckBox_Enter;
            this.checkBox1.KeyPress += this.CheckBox_KeyPress;
            this.checkBox1.Leave += this.CheckBox_Leave;
            this.checkBox1.MouseDown += this.CheckBox_MouseDown;
            //
            // txtSalesNo
            //
            this.txtSalesNo.Location = new System.Drawing.Point(110, 77);
            this.txtSalesNo.Name = StringTable.Get(4151);
            this.txtSalesNo.Size = new System.Drawing.Size(99, 26);
            this.txtSalesNo.TabIndex = 3;
            this.txtSalesNo.KeyDown += this.txtSalesNo_KeyDown;
            this.txtSalesNo.KeyPress += this.txtSalesNo_KeyPress;
            //
            // Label6
            //
            this.Label6.Location = new System.Drawing.Point(7, 105);
            this.Label6.Name = StringTable.Get(32840);
            this.Label6.Size = new System.Drawing.Size(101, 20);
            this.Label6.TabIndex = 9;
            this.Label6.Text = StringTable.Get(32840);
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label4
            //
            this.Label4.Location = new System.Drawing.Point(273, 18);
            this.Label4.Name = StringTable.Get(32888);
            this.Label4.Size = new System.Drawing.Size(90, 20);
            this.Label4.TabIndex = 7;
            this.Label4.Text = StringTable.Get(32888);
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label3
            //
            this.Label3.Location = new System.Drawing.Point(6, 77);
            this.Label3.Name = StringTable.Get(16823);
            this.Label3.Size = new System.Drawing.Size(101, 20);
            this.Label3.TabIndex = 6;
            this.Label3.Text = StringTable.Get(16823);
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label2
            //
            this.Label2.Location = new System.Drawing.Point(7, 48);
            this.Label2.Name = StringTable.Get(4885);
            this.Label2.Size = new System.Drawing.Size(101, 20);
            this.Label2.TabIndex = 5;
            this.Label2.Text = StringTable.Get(4885);
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label1
            //
            this.Label1.Location = new System.Drawing.Point(6, 16);
            this.Label1.Name = StringTable.Get(4156);
            this.Label1.Size = new System.Drawing.Size(101, 20);
            this.Label1.TabIndex = 4;
            this.Label1.Text = StringTable.Get(4156);
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblSalesNo
            //
            this.lblSalesNo.DataSource = this.salesR;
            this.lblSalesNo.DisplayMember = StringTable.Get(4345);
            this.lblSalesNo.Location = new System.Drawing.Point(110, 17);
            this.lblSalesNo.MaxLength = 15;
            this.lblSalesNo.Name = StringTable.Get(16798);
            this.lblSalesNo.Size = new System.Drawing.Size(128, 26);
            this.lblSalesNo.TabIndex = 0;
            this.lblSalesNo.ValueMember = StringTable.Get(4345);
            this.lblSalesNo.SelectedIndexChanged += this.lblSalesNo_SelectedIndexChanged;
            this.lblSalesNo.KeyPress += this.lblSalesNo_KeyPress;
            this.lblSalesNo.Validating += this.lblSalesNo_Validating;
            //
            // repoFromSalesNoDate
            //
            this.repoFromSalesNoDate.Location = new System.Drawing.Point(417, 76);
            this.repoFromSalesNoDate.Name = StringTable.Get(32805);
            this.repoFromSalesNoDate.Size = new System.Drawing.Size(105, 20);
            this.repoFromSalesNoDate.TabIndex = 52;
            this.repoFromSalesNoDate.Text = StringTable.Get(32989);
            this.repoFromSalesNoDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // dateTimePicker1
            //
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(528, 77);
            this.dateTimePicker1.Name = StringTable.Get(32883);
            this.dateTimePicker1.Size = new System.Drawing.Size(122, 26);
            this.dateTimePicker1.TabIndex = 50;
            this.dateTimePicker1.TabStop = false;
            this.dateTimePicker1.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            //
            // txtFromSalesNo
            //
            this.txtFromSalesNo.Location = new System.Drawing.Point(368, 47);
            this.txtFromSalesNo.Name = StringTable.Get(33022);
            this.txtFromSalesNo.Size = new System.Drawing.Size(281, 26);
            this.txtFromSalesNo.TabIndex = 53;
            this.txtFromSalesNo.Visible = false;
            //
            // TabPage2
            //
            this.TabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage2.Controls.Add(this.label30);
            this.TabPage2.Controls.Add(this.txtRemarks3);
            this.TabPage2.Controls.Add(this.groupBox4);
            this.TabPage2.Controls.Add(this.GroupBox3);
            this.TabPage2.Controls.Add(this.groupBox2);
            this.TabPage2.Location = new System.Drawing.Point(4, 25);
            this.TabPage2.Name = StringTable.Get(19491);
            this.TabPage2.Size = new System.Drawing.Size(692, 432);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = StringTable.Get(19491);
            this.TabPage2.UseVisualStyleBackColor = true;
            this.TabPage2.Paint += this.TabPage_Paint;
            //
            // label30
            //
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.label30.Location = new System.Drawing.Point(11, 357);
            this.label30.Name = StringTable.Get(19672);
            this.label30.Size = new System.Drawing.Size(162, 20);
            this.label30.TabIndex = 13;
            this.label30.Text = StringTable.Get(19672);
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtRemarks3
            //
            this.txtRemarks3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(19669), true));
            this.txtRemarks3.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.txtRemarks3.Location = new System.Drawing.Point(181, 358);
            this.txtRemarks3.Multiline = true;
            this.txtRemarks3.Name = StringTable.Get(19660);
            this.txtRemarks3.Size = new System.Drawing.Size(495, 34);
            this.txtRemarks3.TabIndex = 9;
            this.txtRemarks3.Text = StringTable.Get(19660);
            this.txtRemarks3.KeyDown += this.txtRemarks3_KeyDown;
            this.txtRemarks3.KeyPress += this.txtCaption6_KeyPress;
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.Label17);
            this.groupBox4.Controls.Add(this.Label16);
            this.groupBox4.Controls.Add(this.Label15);
            this.groupBox4.Controls.Add(this.Label14);
            this.groupBox4.Controls.Add(this.DisplayMode);
            this.groupBox4.Controls.Add(this.PrintRemarks);
            this.groupBox4.Controls.Add(this.txtTelephone);
            this.groupBox4.Controls.Add(this.txtFacsimile);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.groupBox4.Location = new System.Drawing.Point(375, 212);
            this.groupBox4.Name = StringTable.Get(19706);
            this.groupBox4.Size = new System.Drawing.Size(302, 142);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = StringTable.Get(19706);
            //
            // Label17
            //
            this.Label17.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label17.Location = new System.Drawing.Point(9, 110);
            this.Label17.Name = StringTable.Get(19696);
            this.Label17.Size = new System.Drawing.Size(126, 20);
            this.Label17.TabIndex = 15;
            this.Label17.Text = StringTable.Get(19696);
            this.Label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label16
            //
            this.Label16.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label16.Location = new System.Drawing.Point(9, 79);
            this.Label16.Name = StringTable.Get(19688);
            this.Label16.Size = new System.Drawing.Size(126, 20);
            this.Label16.TabIndex = 14;
            this.Label16.Text = StringTable.Get(19688);
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label15
            //
            this.Label15.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label15.Location = new System.Drawing.Point(9, 50);
            this.Label15.Name = StringTable.Get(19680);
            this.Label15.Size = new System.Drawing.Size(126, 20);
            this.Label15.TabIndex = 13;
            this.Label15.Text = StringTable.Get(19680);
            this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label14
            //
            this.Label14.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label14.Location = new System.Drawing.Point(9, 22);
            this.Label14.Name = StringTable.Get(19608);
            this.Label14.Size = new System.Drawing.Size(126, 20);
            this.Label14.TabIndex = 12;
            this.Label14.Text = StringTable.Get(19608);
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // DisplayMode
            //
            this.DisplayMode.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.salesR, StringTable.Get(19586), true));
            this.DisplayMode.DisplayMember = StringTable.Get(19646);
            this.DisplayMode.DropDownWidth = 230;
            this.DisplayMode.ItemHeight = 18;
            this.DisplayMode.Location = new System.Drawing.Point(139, 110);
            this.DisplayMode.Name = StringTable.Get(19638);
            this.DisplayMode.Size = new System.Drawing.Size(130, 26);
            this.DisplayMode.TabIndex = 3;
            this.DisplayMode.ValueMember = StringTable.Get(19628);
            this.DisplayMode.SelectedIndexChanged += this.PrintMode_SelectedIndexChanged;
            this.DisplayMode.KeyDown += this.ComboBox3_KeyDown;
            this.DisplayMode.KeyPress += this.cboSalesNo_KeyPress;
            this.DisplayMode.MouseDown += this.PrintMode_MouseDown;
            //
            // PrintRemarks
            //
            this.PrintRemarks.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.salesR, StringTable.Get(19620), true));
            this.PrintRemarks.DisplayMember = StringTable.Get(4525);
            this.PrintRemarks.DropDownWidth = 230;
            this.PrintRemarks.ItemHeight = 18;
            this.PrintRemarks.Location = new System.Drawing.Point(139, 79);
            this.PrintRemarks.Name = StringTable.Get(20316);
            this.PrintRemarks.Size = new System.Drawing.Size(130, 26);
            this.PrintRemarks.TabIndex = 2;
            this.PrintRemarks.ValueMember = StringTable.Get(4916);
            this.PrintRemarks.SelectedIndexChanged += this.PrintMode_SelectedIndexChanged;
            this.PrintRemarks.KeyDown += this.ComboBox3_KeyDown;
            this.PrintRemarks.KeyPress += this.cboSalesNo_KeyPress;
            this.PrintRemarks.MouseDown += this.PrintMode_MouseDown;
            //
            // txtTelephone
            //
            this.txtTelephone.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(97922), true));
            this.txtTelephone.Location = new System.Drawing.Point(139, 50);
            this.txtTelephone.Name = StringTable.Get(20289);
            this.txtTelephone.Size = new System.Drawing.Size(130, 26);
            this.txtTelephone.TabIndex = 1;
            this.txtTelephone.Text = StringTable.Get(20289);
            this.txtTelephone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTelephone.KeyDown += this.RetKeyDown;
            this.txtTelephone.KeyPress += this.txtCaption6_KeyPress;
            this.txtTelephone.Validated += this.txtCaption6_Validated;
            //
            // txtFacsimile
            //
            this.txtFacsimile.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20351), true));
            this.txtFacsimile.Location = new System.Drawing.Point(139, 21);
            this.txtFacsimile.Name = StringTable.Get(20340);
            this.txtFacsimile.Size = new System.Drawing.Size(130, 26);
            this.txtFacsimile.TabIndex = 0;
            this.txtFacsimile.Text = StringTable.Get(20340);
            this.txtFacsimile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFacsimile.KeyDown += this.RetKeyDown;
            this.txtFacsimile.KeyPress += this.txtCaption6_KeyPress;
            this.txtFacsimile.Validated += this.txtCaption6_Validated;
            //
            // GroupBox3
            //
            this.GroupBox3.Controls.Add(this.Label29);
            this.GroupBox3.Controls.Add(this.PrintPageNo);
            this.GroupBox3.Controls.Add(this.txtCaption9);
            this.GroupBox3.Controls.Add(this.txtCaption8);
            this.GroupBox3.Controls.Add(this.Remarks6);
            this.GroupBox3.Controls.Add(this.txtCaption4);
            this.GroupBox3.Controls.Add(this.txtCaption3);
            this.GroupBox3.Controls.Add(this.txtCaption2);
            this.GroupBox3.Controls.Add(this.txtCaption1);
            this.GroupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox3.Location = new System.Drawing.Point(375, 4);
            this.GroupBox3.Name = StringTable.Get(4905);
            this.GroupBox3.Size = new System.Drawing.Size(302, 204);
            this.GroupBox3.TabIndex = 1;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = StringTable.Get(20322);
            //
            // Label29
            //
            this.Label29.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label29.Location = new System.Drawing.Point(12, 16);
            this.Label29.Name = StringTable.Get(20243);
            this.Label29.Size = new System.Drawing.Size(126, 19);
            this.Label29.TabIndex = 16;
            this.Label29.Text = StringTable.Get(20243);
            this.Label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // PrintPageNo
            //
            this.PrintPageNo.DropDownWidth = 249;
            this.PrintPageNo.Location = new System.Drawing.Point(141, 14);
            this.PrintPageNo.Name = StringTable.Get(20235);
            this.PrintPageNo.Size = new System.Drawing.Size(149, 26);
            this.PrintPageNo.TabIndex = 0;
            this.PrintPageNo.TabStop = false;
            this.PrintPageNo.Text = StringTable.Get(20235);
            this.PrintPageNo.SelectedIndexChanged += this.PrintPageNo_SelectedIndexChanged;
            //
            // txtCaption9
            //
            this.txtCaption9.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20225), true));
            this.txtCaption9.Location = new System.Drawing.Point(14, 173);
            this.txtCaption9.Name = StringTable.Get(20287);
            this.txtCaption9.Size = new System.Drawing.Size(275, 26);
            this.txtCaption9.TabIndex = 6;
            this.txtCaption9.Text = StringTable.Get(20287);
            this.txtCaption9.KeyDown += this.RetKeyDown;
            this.txtCaption9.KeyPress += this.txtCaption6_KeyPress;
            //
            // txtCaption8
            //
            this.txtCaption8.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20277), true));
            this.txtCaption8.Location = new System.Drawing.Point(180, 147);
            this.txtCaption8.Name = StringTable.Get(20269);
            this.txtCaption8.Size = new System.Drawing.Size(109, 26);
            this.txtCaption8.TabIndex = 5;
            this.txtCaption8.Text = StringTable.Get(20269);
            this.txtCaption8.KeyDown += this.RetKeyDown;
            this.txtCaption8.KeyPress += this.txtCaption6_KeyPress;
            //
            // Remarks6
            //
            this.Remarks6.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20443), true));
            this.Remarks6.Location = new System.Drawing.Point(14, 147);
            this.Remarks6.Name = StringTable.Get(20433);
            this.Remarks6.Size = new System.Drawing.Size(166, 26);
            this.Remarks6.TabIndex = 4;
            this.Remarks6.Text = StringTable.Get(20433);
            this.Remarks6.KeyDown += this.RetKeyDown;
            this.Remarks6.KeyPress += this.txtCaption6_KeyPress;
            //
            // txtCaption4
            //
            this.txtCaption4.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20431), true));
            this.txtCaption4.Location = new System.Drawing.Point(14, 121);
            this.txtCaption4.Name = StringTable.Get(20420);
            this.txtCaption4.Size = new System.Drawing.Size(275, 26);
            this.txtCaption4.TabIndex = 3;
            this.txtCaption4.Text = StringTable.Get(20420);
            this.txtCaption4.KeyDown += this.RetKeyDown;
            this.txtCaption4.KeyPress += this.txtCaption6_KeyPress;
            //
            // txtCaption3
            //
            this.txtCaption3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20466), true));
            this.txtCaption3.Location = new System.Drawing.Point(14, 95);
            this.txtCaption3.Name = StringTable.Get(20459);
            this.txtCaption3.Size = new System.Drawing.Size(275, 26);
            this.txtCaption3.TabIndex = 2;
            this.txtCaption3.Text = StringTable.Get(20459);
            this.txtCaption3.KeyDown += this.RetKeyDown;
            this.txtCaption3.KeyPress += this.txtCaption6_KeyPress;
            //
            // txtCaption2
            //
            this.txtCaption2.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20449), true));
            this.txtCaption2.Location = new System.Drawing.Point(14, 69);
            this.txtCaption2.Name = StringTable.Get(20382);
            this.txtCaption2.Size = new System.Drawing.Size(275, 26);
            this.txtCaption2.TabIndex = 1;
            this.txtCaption2.Text = StringTable.Get(20382);
            this.txtCaption2.KeyDown += this.RetKeyDown;
            this.txtCaption2.KeyPress += this.txtCaption6_KeyPress;
            //
            // txtCaption1
            //
            this.txtCaption1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20372), true));
            this.txtCaption1.Location = new System.Drawing.Point(14, 43);
            this.txtCaption1.Name = StringTable.Get(20365);
            this.txtCaption1.Size = new System.Drawing.Size(275, 26);
            this.txtCaption1.TabIndex = 0;
            this.txtCaption1.Text = StringTable.Get(20365);
            this.txtCaption1.KeyDown += this.RetKeyDown;
            this.txtCaption1.KeyPress += this.txtCaption6_KeyPress;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.RemarksInHead6);
            this.groupBox2.Controls.Add(this.Label28);
            this.groupBox2.Controls.Add(this.Mode11);
            this.groupBox2.Controls.Add(this.Label27);
            this.groupBox2.Controls.Add(this.Label26);
            this.groupBox2.Controls.Add(this.Label25);
            this.groupBox2.Controls.Add(this.Label24);
            this.groupBox2.Controls.Add(this.Label23);
            this.groupBox2.Controls.Add(this.Label22);
            this.groupBox2.Controls.Add(this.Label21);
            this.groupBox2.Controls.Add(this.Label20);
            this.groupBox2.Controls.Add(this.Label19);
            this.groupBox2.Controls.Add(this.Label18);
            this.groupBox2.Controls.Add(this.Mode12);
            this.groupBox2.Controls.Add(this.PrintMode3);
            this.groupBox2.Controls.Add(this.Type21);
            this.groupBox2.Controls.Add(this.RemarksInHead5);
            this.groupBox2.Controls.Add(this.RemarksInHead4);
            this.groupBox2.Controls.Add(this.RemarksInHead3);
            this.groupBox2.Controls.Add(this.RemarksInHead2);
            this.groupBox2.Controls.Add(this.RemarksInHead1);
            this.groupBox2.Controls.Add(this.txtCaption6);
            this.groupBox2.Controls.Add(this.txtCaption5);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(26, 4);
            this.groupBox2.Name = StringTable.Get(5087);
            this.groupBox2.Size = new System.Drawing.Size(344, 350);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringTable.Get(5087);
            //
            // RemarksInHead6
            //
            this.RemarksInHead6.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(16723), true));
            this.RemarksInHead6.Location = new System.Drawing.Point(288, 317);
            this.RemarksInHead6.Name = StringTable.Get(20058);
            this.RemarksInHead6.ReadOnly = true;
            this.RemarksInHead6.Size = new System.Drawing.Size(50, 26);
            this.RemarksInHead6.TabIndex = 0;
            this.RemarksInHead6.TabStop = false;
            this.RemarksInHead6.Text = StringTable.Get(20048);
            this.RemarksInHead6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RemarksInHead6.KeyDown += this.RetKeyDown;
            this.RemarksInHead6.KeyPress += this.RemarksInHead6_KeyPress;
            this.RemarksInHead6.Validated += this.RemarksInHead6_Validated;
            //
            // Label28
            //
            this.Label28.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label28.Location = new System.Drawing.Point(11, 317);
            this.Label28.Name = StringTable.Get(20043);
            this.Label28.Size = new System.Drawing.Size(136, 20);
            this.Label28.TabIndex = 21;
            this.Label28.Text = StringTable.Get(20043);
            this.Label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Mode11
            //
            this.Mode11.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.salesR, StringTable.Get(16761), true));
            this.Mode11.DisplayMember = StringTable.Get(4525);
            this.Mode11.Location = new System.Drawing.Point(155, 317);
            this.Mode11.Name = StringTable.Get(20035);
            this.Mode11.Size = new System.Drawing.Size(130, 26);
            this.Mode11.TabIndex = 8;
            this.Mode11.Text = StringTable.Get(20035);
            this.Mode11.ValueMember = StringTable.Get(4916);
            this.Mode11.SelectedIndexChanged += this.Mode11_SelectedIndexChanged;
            this.Mode11.KeyDown += this.ComboBox3_KeyDown;
            this.Mode11.KeyPress += this.cboSalesNo_KeyPress;
            this.Mode11.MouseDown += this.PrintMode_MouseDown;
            //
            // Label27
            //
            this.Label27.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label27.Location = new System.Drawing.Point(11, 286);
            this.Label27.Name = StringTable.Get(20094);
            this.Label27.Size = new System.Drawing.Size(136, 20);
            this.Label27.TabIndex = 19;
            this.Label27.Text = StringTable.Get(20094);
            this.Label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label26
            //
            this.Label26.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label26.Location = new System.Drawing.Point(11, 257);
            this.Label26.Name = StringTable.Get(20086);
            this.Label26.Size = new System.Drawing.Size(136, 20);
            this.Label26.TabIndex = 18;
            this.Label26.Text = StringTable.Get(20086);
            this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label25
            //
            this.Label25.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label25.Location = new System.Drawing.Point(11, 228);
            this.Label25.Name = StringTable.Get(20078);
            this.Label25.Size = new System.Drawing.Size(136, 20);
            this.Label25.TabIndex = 17;
            this.Label25.Text = StringTable.Get(20078);
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label24
            //
            this.Label24.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label24.Location = new System.Drawing.Point(11, 195);
            this.Label24.Name = StringTable.Get(20070);
            this.Label24.Size = new System.Drawing.Size(136, 20);
            this.Label24.TabIndex = 16;
            this.Label24.Text = StringTable.Get(20070);
            this.Label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label23
            //
            this.Label23.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label23.Location = new System.Drawing.Point(11, 165);
            this.Label23.Name = StringTable.Get(19998);
            this.Label23.Size = new System.Drawing.Size(136, 20);
            this.Label23.TabIndex = 15;
            this.Label23.Text = StringTable.Get(19998);
            this.Label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label22
            //
            this.Label22.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label22.Location = new System.Drawing.Point(11, 137);
            this.Label22.Name = StringTable.Get(19990);
            this.Label22.Size = new System.Drawing.Size(136, 20);
            this.Label22.TabIndex = 14;
            this.Label22.Text = StringTable.Get(19990);
            this.Label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label21
            //
            this.Label21.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label21.Location = new System.Drawing.Point(11, 108);
            this.Label21.Name = StringTable.Get(19982);
            this.Label21.Size = new System.Drawing.Size(136, 20);
            this.Label21.TabIndex = 13;
            this.Label21.Text = StringTable.Get(19982);
            this.Label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label20
            //
            this.Label20.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label20.Location = new System.Drawing.Point(11, 79);
            this.Label20.Name = StringTable.Get(19974);
            this.Label20.Size = new System.Drawing.Size(136, 20);
            this.Label20.TabIndex = 12;
            this.Label20.Text = StringTable.Get(19974);
            this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label19
            //
            this.Label19.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label19.Location = new System.Drawing.Point(11, 50);
            this.Label19.Name = StringTable.Get(20030);
            this.Label19.Size = new System.Drawing.Size(136, 20);
            this.Label19.TabIndex = 11;
            this.Label19.Text = StringTable.Get(20030);
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label18
            //
            this.Label18.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Label18.Location = new System.Drawing.Point(11, 22);
            this.Label18.Name = StringTable.Get(20022);
            this.Label18.Size = new System.Drawing.Size(136, 20);
            this.Label18.TabIndex = 10;
            this.Label18.Text = StringTable.Get(20022);
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Mode12
            //
            this.Mode12.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.salesR, StringTable.Get(20014), true));
            this.Mode12.DisplayMember = StringTable.Get(4525);
            this.Mode12.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.Mode12.ItemHeight = 18;
            this.Mode12.Location = new System.Drawing.Point(155, 287);
            this.Mode12.Name = StringTable.Get(20007);
            this.Mode12.Size = new System.Drawing.Size(130, 26);
            this.Mode12.TabIndex = 7;
            this.Mode12.Text = StringTable.Get(20007);
            this.Mode12.ValueMember = StringTable.Get(4916);
            this.Mode12.SelectedIndexChanged += this.PrintMode_SelectedIndexChanged;
            this.Mode12.KeyDown += this.ComboBox3_KeyDown;
            this.Mode12.KeyPress += this.cboSalesNo_KeyPress;
            this.Mode12.MouseDown += this.PrintMode_MouseDown;
            //
            // PrintMode3
            //
            this.PrintMode3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.salesR, StringTable.Get(18393), true));
            this.PrintMode3.DisplayMember = StringTable.Get(4525);
            this.PrintMode3.Location = new System.Drawing.Point(155, 258);
            this.PrintMode3.Name = StringTable.Get(4926);
            this.PrintMode3.Size = new System.Drawing.Size(130, 26);
            this.PrintMode3.TabIndex = 6;
            this.PrintMode3.Text = StringTable.Get(4926);
            this.PrintMode3.ValueMember = StringTable.Get(4916);
            this.PrintMode3.SelectedIndexChanged += this.PrintMode_SelectedIndexChanged;
            this.PrintMode3.KeyDown += this.ComboBox3_KeyDown;
            this.PrintMode3.KeyPress += this.cboSalesNo_KeyPress;
            this.PrintMode3.MouseDown += this.PrintMode_MouseDown;
            //
            // Type21
            //
            this.Type21.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.salesR, StringTable.Get(20189), true));
            this.Type21.DisplayMember = StringTable.Get(4525);
            this.Type21.Location = new System.Drawing.Point(155, 228);
            this.Type21.Name = StringTable.Get(20174);
            this.Type21.Size = new System.Drawing.Size(130, 26);
            this.Type21.TabIndex = 5;
            this.Type21.ValueMember = StringTable.Get(4916);
            this.Type21.SelectedIndexChanged += this.PrintMode_SelectedIndexChanged;
            this.Type21.KeyDown += this.ComboBox3_KeyDown;
            this.Type21.KeyPress += this.cboSalesNo_KeyPress;
            this.Type21.MouseDown += this.PrintMode_MouseDown;
            //
            // RemarksInHead5
            //
            this.RemarksInHead5.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(17250), true));
            this.RemarksInHead5.Location = new System.Drawing.Point(155, 197);
            this.RemarksInHead5.Name = StringTable.Get(20164);
            this.RemarksInHead5.Size = new System.Drawing.Size(130, 26);
            this.RemarksInHead5.TabIndex = 6;
            this.RemarksInHead5.TabStop = false;
            this.RemarksInHead5.Text = StringTable.Get(20164);
            this.RemarksInHead5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RemarksInHead5.KeyDown += this.RetKeyDown;
            this.RemarksInHead5.KeyPress += this.txtCaption6_KeyPress;
            this.RemarksInHead5.Validated += this.RemarksInHead5_Validated;
            //
            // RemarksInHead4
            //
            this.RemarksInHead4.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20221), true));
            this.RemarksInHead4.Location = new System.Drawing.Point(155, 166);
            this.RemarksInHead4.Name = StringTable.Get(20205);
            this.RemarksInHead4.Size = new System.Drawing.Size(130, 26);
            this.RemarksInHead4.TabIndex = 4;
            this.RemarksInHead4.Text = StringTable.Get(20205);
            this.RemarksInHead4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RemarksInHead4.Enter += this.RemarksInHead4_Enter;
            this.RemarksInHead4.KeyDown += this.RetKeyDown;
            this.RemarksInHead4.KeyPress += this.txtCaption6_KeyPress;
            this.RemarksInHead4.Leave += this.RemarksInHead4_Leave;
            this.RemarksInHead4.Validated += this.txtCaption6_Validated;
            //
            // RemarksInHead3
            //
            this.RemarksInHead3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20122), true));
            this.RemarksInHead3.Location = new System.Drawing.Point(155, 138);
            this.RemarksInHead3.Name = StringTable.Get(20125);
            this.RemarksInHead3.Size = new System.Drawing.Size(131, 26);
            this.RemarksInHead3.TabIndex = 3;
            this.RemarksInHead3.Text = StringTable.Get(20125);
            this.RemarksInHead3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RemarksInHead3.KeyDown += this.RetKeyDown;
            this.RemarksInHead3.KeyPress += this.txtCaption6_KeyPress;
            //
            // RemarksInHead2
            //
            this.RemarksInHead2.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(16512), true));
            this.RemarksInHead2.Location = new System.Drawing.Point(155, 109);
            this.RemarksInHead2.Name = StringTable.Get(20106);
            this.RemarksInHead2.Size = new System.Drawing.Size(130, 26);
            this.RemarksInHead2.TabIndex = 2;
            this.RemarksInHead2.Text = StringTable.Get(20106);
            this.RemarksInHead2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RemarksInHead2.KeyDown += this.RetKeyDown;
            this.RemarksInHead2.KeyPress += this.txtCaption6_KeyPress;
            this.RemarksInHead2.Validated += this.txtCaption6_Validated;
            //
            // RemarksInHead1
            //
            this.RemarksInHead1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20099), true));
            this.RemarksInHead1.Location = new System.Drawing.Point(155, 81);
            this.RemarksInHead1.Name = StringTable.Get(20159);
            this.RemarksInHead1.Size = new System.Drawing.Size(130, 26);
            this.RemarksInHead1.TabIndex = 1;
            this.RemarksInHead1.Text = StringTable.Get(20159);
            this.RemarksInHead1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RemarksInHead1.KeyDown += this.RetKeyDown;
            this.RemarksInHead1.KeyPress += this.txtCaption6_KeyPress;
            //
            // txtCaption6
            //
            this.txtCaption6.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.salesR, StringTable.Get(20148), true));
            this.txtCaption6.Location = new System.Drawing.Point(155, 51);
            this.txtCaption6.Name = StringTable.Get(20129);
            this.txtCaption6.Size = new System.Drawing.Size(183, 26);
            this.txtCaption6.TabIndex = 0;
            this.txtCaption6.Text = StringTable.Get(20129);
            this.txtCaption6.KeyDown += this.RetKeyDown;
            this.txtCaption6.KeyPress += this.txtCaption6_KeyPress;
            //
            // txtCaption5
            //
            this.txtCaption5.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.buyer, StringTable.Get(18782), true));
            this.txtCaption5.Location = new System.Drawing.Point(155, 23);
            this.txtCaption5.Name = StringTable.Get(18762);
            this.txtCaption5.ReadOnly = true;
            this.txtCaption5.Size = new System.Drawing.Size(130, 26);
            this.txtCaption5.TabIndex = 0;
            this.txtCaption5.TabStop = false;
            this.txtCaption5.Text = StringTable.Get(18762);
            this.txtCaption5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.grid1);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = StringTable.Get(18755);
            this.tabPage3.Size = new System.Drawing.Size(692, 432);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = StringTable.Get(18755);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Paint += this.TabPage_Paint;
            //
            // myCompBS
            //
            this.myCompBS.AllowDelete = false;
            this.myCompBS.AllowEdit = false;
            this.myCompBS.AllowNew = false;
            this.myCompBS.Sort = StringTable.Get(4542);
            this.myCompBS.Table = this.dsInventory1.Inventory;
            //
            // salesRBS
            //
            this.salesRBS.AllowNew = false;
            this.salesRBS.Table = this.dsComboBoxTable.Buyer;
            //
            // inventoryRBS
            //
            this.inventoryRBS.AllowDelete = false;
            this.inventoryRBS.AllowEdit = false;
            this.inventoryRBS.Sort = StringTable.Get(4542);
            this.inventoryRBS.Table = this.dsInventory1.InventoryR;
            //
            // customCaptionBS
            //
            this.customCaptionBS.AllowDelete = false;
            this.customCaptionBS.AllowEdit = false;
            this.customCaptionBS.AllowNew = false;
            this.customCaptionBS.RowFilter = StringTable.Get(19432);
            this.customCaptionBS.Sort = StringTable.Get(4916);
            this.customCaptionBS.Table = this.dsComboBoxTable.MiscTable;
            //
            // miscBS
            //
            this.miscBS.AllowDelete = false;
            this.miscBS.AllowEdit = false;
            this.miscBS.AllowNew = false;
            this.miscBS.RowFilter = StringTable.Get(19353);
            this.miscBS.Sort = StringTable.Get(4916);
            this.miscBS.Table = this.dsComboBoxTable.MiscTable;
            //
            // taxBS
            //
            this.taxBS.AllowDelete = false;
            this.taxBS.AllowEdit = false;
            this.taxBS.AllowNew = false;
            this.taxBS.Sort = StringTable.Get(4916);
            this.taxBS.Table = this.dsComboBoxTable.TaxTable;
            //
            // lastPriceBS
            //
            this.lastPriceBS.Sort = StringTable.Get(35157);
            this.lastPriceBS.Table = this.dsInventory1.LastPrice;
            //
            // JSALESR_R
            //
            this.JSALESR_R.DataSetName = StringTable.Get(4993);
            this.JSALESR_R.Locale = new System.Globalization.CultureInfo(StringTable.Get(5042));
            this.JSALESR_R.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // FrmPeriodBFSales
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(700, 461);
            this.Controls.Add(this.TabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font(StringTable.Get(4318), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)222));
            this.helpProvider.SetHelpKeyword(this, StringTable.Get(35192));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(4731))));
            this.Name = StringTable.Get(1179689);
            this.helpProvider.SetShowHelp(this, true);
            this.Tag = StringTable.Get(35098);
            this.Text = StringTable.Get(1179870);
            this.Activated += this.FrmPeriodBFSales_Activated;
            this.Closing += this.FrmPeriodBFSales_Closing;
            this.Load += this.FrmPeriodBFSales_Load;
            this.Shown += this.FrmPeriodBFSales_Shown;
            this.ResizeEnd += this.FrmPeriodBFSales_ResizeEnd;
            this.BackColorChanged += this.ColorChanged;
            this.Enter += this.FrmPeriodBFSales_Activated;
            this.Move += this.FrmPeriodBFSales_Move;
            ((System.ComponentModel.ISupportInitialize)(this.grid1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepSalesInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetailBS)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl2)).EndInit();
            this.TabControl2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepGrid2Inventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custgriditemview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepUnitPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepCostPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepDiscAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepItemUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepGrossMgn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepOnHand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBoxModel)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDetail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepCostPrice2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepDiscAmt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepItemUnit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepGrossMgn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepOnHand2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBalQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRepBoxModel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemLastDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepItemLastDate)).EndInit();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsComboBoxTable)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myCompBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesRBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryRBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customCaptionBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miscBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastPriceBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JSALESR_R)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
