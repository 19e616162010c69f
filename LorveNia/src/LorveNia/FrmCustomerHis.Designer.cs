namespace LorveNia
{
    public partial class FrmCustomerHis : MDIForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                memoryStreamGrid1.Dispose();
                memoryStreamGrid2.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomerHis));
            DevExpress.XtraCharts.XYDiagram3D xyDiagram3D1 = new DevExpress.XtraCharts.XYDiagram3D();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Bar3DSeriesLabel sideBySideBar3DSeriesLabel1 = new DevExpress.XtraCharts.Bar3DSeriesLabel();
            DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView1 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Bar3DSeriesLabel sideBySideBar3DSeriesLabel2 = new DevExpress.XtraCharts.Bar3DSeriesLabel();
            DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView2 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
            DevExpress.XtraCharts.Bar3DSeriesLabel sideBySideBar3DSeriesLabel3 = new DevExpress.XtraCharts.Bar3DSeriesLabel();
            DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView3 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
            this.gridViewNoDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookupItemCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookupLocation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            HelpKeyWord = new System.Windows.Forms.HelpProvider();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            checkEditShowB = new DevExpress.XtraEditors.CheckEdit();
            checkEditShowC = new DevExpress.XtraEditors.CheckEdit();
            checkEditLocation = new DevExpress.XtraEditors.CheckEdit();
            checkEditByQty = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditReports = new DevExpress.XtraEditors.ComboBoxEdit();
            buttonRefresh = new System.Windows.Forms.Button();
            xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            salesViewRprt = new System.Data.DataView();
            dsInventory1 = new dsInventory();
            pivotGridFieldShortName = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridFieldName = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridFieldColumnArea = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridFieldDataArea = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotGridFieldRowArea = new DevExpress.XtraPivotGrid.PivotGridField();
            chartControl1 = new DevExpress.XtraCharts.ChartControl();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            dsReports1 = new dsReports();
            reportViewRprt = new System.Data.DataView();
            dsInventoryR1 = new dsInventoryR();
            salesPurchaseDetail2 = new System.Data.DataView();
            purchaseSalesDetail2 = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNoDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookupItemCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookupLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEditShowB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditShowC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditByQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditReports.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl)).BeginInit();
            xtraTabControl.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).BeginInit();
            splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(salesViewRprt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3D1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView3)).BeginInit();
            xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dsReports1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(reportViewRprt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsInventoryR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPurchaseDetail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseSalesDetail2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewNoDetail
            // 
            this.gridViewNoDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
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
            this.gridColumn22});
            this.gridViewNoDetail.GridControl = this.gridControl;
            this.gridViewNoDetail.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridViewNoDetail.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Debet", this.gridColumn3, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, "BalanceSub", this.gridColumn4, "{0:n}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Credit", this.gridColumn5, "{0:n}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxPayable", this.gridColumn7, "{0:n}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", this.gridColumn10, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "InventoryTotal", this.gridColumn11, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "JobCost", this.gridColumn19, "{0:n}")});
            this.gridViewNoDetail.Name = "gridViewNoDetail";
            this.gridViewNoDetail.OptionsBehavior.Editable = false;
            this.gridViewNoDetail.OptionsView.ColumnAutoWidth = false;
            this.gridViewNoDetail.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "InvoiceNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 175;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Debet";
            this.gridColumn3.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.DisplayFormat.FormatString = "N";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "BalanceSub";
            this.gridColumn4.GroupFormat.FormatString = "N";
            this.gridColumn4.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.SummaryItem.DisplayFormat = "{0:n}";
            this.gridColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "gridColumn5";
            this.gridColumn5.DisplayFormat.FormatString = "N";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Credit";
            this.gridColumn5.GroupFormat.FormatString = "N";
            this.gridColumn5.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.SummaryItem.DisplayFormat = "{0:n}";
            this.gridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "gridColumn6";
            this.gridColumn6.DisplayFormat.FormatString = "N";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "TaxCode";
            this.gridColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "gridColumn7";
            this.gridColumn7.DisplayFormat.FormatString = "N";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "TaxPayable";
            this.gridColumn7.GroupFormat.FormatString = "N";
            this.gridColumn7.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "gridColumn8";
            this.gridColumn8.FieldName = "VendorCode";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 90;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "gridColumn9";
            this.gridColumn9.DisplayFormat.FormatString = "d";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn9.FieldName = "Reference";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "gridColumn10";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Qty";
            this.gridColumn10.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "gridColumn11";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "InventoryTotal";
            this.gridColumn11.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "gridColumn12";
            this.gridColumn12.DisplayFormat.FormatString = "d";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn12.FieldName = "Total";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 11;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "gridColumn13";
            this.gridColumn13.ColumnEdit = this.repositoryItemLookupItemCode;
            this.gridColumn13.FieldName = "ItemCode";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            this.gridColumn13.Width = 125;
            // 
            // repositoryItemLookupItemCode
            // 
            this.repositoryItemLookupItemCode.AutoHeight = false;
            this.repositoryItemLookupItemCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookupItemCode.DisplayMember = "Name";
            this.repositoryItemLookupItemCode.Name = "repositoryItemLookupItemCode";
            this.repositoryItemLookupItemCode.ValueMember = "Code";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "gridColumn14";
            this.gridColumn14.ColumnEdit = this.repositoryItemLookupLocation;
            this.gridColumn14.FieldName = "LocationCode";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            this.gridColumn14.Width = 125;
            // 
            // repositoryItemLookupLocation
            // 
            this.repositoryItemLookupLocation.AutoHeight = false;
            this.repositoryItemLookupLocation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookupLocation.DisplayMember = "Name";
            this.repositoryItemLookupLocation.Name = "repositoryItemLookupLocation";
            this.repositoryItemLookupLocation.NullText = "";
            this.repositoryItemLookupLocation.ValueMember = "Code";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "gridColumn15";
            this.gridColumn15.FieldName = "SalespersonCode";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 14;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "gridColumn16";
            this.gridColumn16.FieldName = "ShippingMethod";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 15;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "gridColumn17";
            this.gridColumn17.FieldName = "PaymentMethod";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 16;
            this.gridColumn17.Width = 175;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "gridColumn18";
            this.gridColumn18.FieldName = "Description";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 17;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "gridColumn19";
            this.gridColumn19.DisplayFormat.FormatString = "N";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "JobCost";
            this.gridColumn19.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 18;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "gridColumn20";
            this.gridColumn20.FieldName = "CurrencyCode";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 19;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "gridColumn21";
            this.gridColumn21.FieldName = "ExchangeRate";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 20;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "gridColumn22";
            this.gridColumn22.FieldName = "ExchangeRate";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 21;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridViewNoDetail;
            gridLevelNode1.RelationName = "SalesPurchaseDetail";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView1;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookupItemCode,
            this.repositoryItemLookupLocation});
            this.gridControl.Size = new System.Drawing.Size(721, 320);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridViewNoDetail});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35,
            this.gridColumn36,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn40,
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45,
            this.gridColumn46});
            this.gridView1.GridControl = this.gridControl;
            this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Debet", this.gridColumn25, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, "BalanceSub", this.gridColumn26, "{0:n}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Credit", this.gridColumn27, "{0:n}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxPayable", this.gridColumn29, "{0:n}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", this.gridColumn32, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, "InventoryTotal", this.gridColumn33, "{0:n}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "JobCost", this.gridColumn40, "{0:n}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridViewDetail_PopupMenuShowing);
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "gridColumn23";
            this.gridColumn23.FieldName = "InvoiceNo";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 0;
            this.gridColumn23.Width = 90;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "gridColumn24";
            this.gridColumn24.FieldName = "Name";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 1;
            this.gridColumn24.Width = 175;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "gridColumn25";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "Debet";
            this.gridColumn25.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 2;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "gridColumn26";
            this.gridColumn26.DisplayFormat.FormatString = "N";
            this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.FieldName = "BalanceSub";
            this.gridColumn26.GroupFormat.FormatString = "N";
            this.gridColumn26.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.SummaryItem.DisplayFormat = "{0:n}";
            this.gridColumn26.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 3;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "gridColumn27";
            this.gridColumn27.DisplayFormat.FormatString = "N";
            this.gridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn27.FieldName = "Credit";
            this.gridColumn27.GroupFormat.FormatString = "N";
            this.gridColumn27.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn27.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.SummaryItem.DisplayFormat = "{0:n}";
            this.gridColumn27.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 4;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "gridColumn28";
            this.gridColumn28.DisplayFormat.FormatString = "N";
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn28.FieldName = "TaxCode";
            this.gridColumn28.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 5;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "gridColumn29";
            this.gridColumn29.DisplayFormat.FormatString = "N";
            this.gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn29.FieldName = "TaxPayable";
            this.gridColumn29.GroupFormat.FormatString = "N";
            this.gridColumn29.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn29.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.SummaryItem.DisplayFormat = "{0:n}";
            this.gridColumn29.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 6;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "gridColumn30";
            this.gridColumn30.FieldName = "JobCode";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 7;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "gridColumn31";
            this.gridColumn31.DisplayFormat.FormatString = "d";
            this.gridColumn31.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn31.FieldName = "InvoiceDate";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 8;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "gridColumn32";
            this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn32.FieldName = "Qty";
            this.gridColumn32.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn32.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 9;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "gridColumn33";
            this.gridColumn33.DisplayFormat.FormatString = "N";
            this.gridColumn33.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn33.FieldName = "InventoryTotal";
            this.gridColumn33.GroupFormat.FormatString = "N";
            this.gridColumn33.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn33.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.SummaryItem.DisplayFormat = "{0:n}";
            this.gridColumn33.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 10;
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "gridColumn34";
            this.gridColumn34.ColumnEdit = this.repositoryItemLookupItemCode;
            this.gridColumn34.FieldName = "ItemCode";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.AllowEdit = false;
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 11;
            this.gridColumn34.Width = 125;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "gridColumn35";
            this.gridColumn35.ColumnEdit = this.repositoryItemLookupLocation;
            this.gridColumn35.FieldName = "LocationCode";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.AllowEdit = false;
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 12;
            this.gridColumn35.Width = 125;
            // 
            // gridColumn36
            // 
            this.gridColumn36.Caption = "gridColumn36";
            this.gridColumn36.FieldName = "CostOfGoodsSold";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.Visible = true;
            this.gridColumn36.VisibleIndex = 13;
            // 
            // gridColumn37
            // 
            this.gridColumn37.Caption = "gridColumn37";
            this.gridColumn37.FieldName = "ShortName";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 16;
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "gridColumn38";
            this.gridColumn38.FieldName = "SalespersonCode";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 17;
            this.gridColumn38.Width = 175;
            // 
            // gridColumn39
            // 
            this.gridColumn39.Caption = "gridColumn39";
            this.gridColumn39.FieldName = "CustomerCode";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 14;
            // 
            // gridColumn40
            // 
            this.gridColumn40.Caption = "gridColumn40";
            this.gridColumn40.DisplayFormat.FormatString = "N";
            this.gridColumn40.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn40.FieldName = "JobCost";
            this.gridColumn40.GroupFormat.FormatString = "N";
            this.gridColumn40.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.SummaryItem.DisplayFormat = "{0:n}";
            this.gridColumn40.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 15;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "gridColumn41";
            this.gridColumn41.FieldName = "Description";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 18;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "gridColumn42";
            this.gridColumn42.FieldName = "ExchangeRate";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 19;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "gridColumn43";
            this.gridColumn43.FieldName = "CurrencyCode";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 20;
            // 
            // gridColumn44
            // 
            this.gridColumn44.Caption = "gridColumn44";
            this.gridColumn44.FieldName = "ExchangeRate";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 21;
            // 
            // gridColumn45
            // 
            this.gridColumn45.Caption = "gridColumn45";
            this.gridColumn45.FieldName = "Amount";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 22;
            this.gridColumn45.Width = 125;
            // 
            // gridColumn46
            // 
            this.gridColumn46.Caption = "gridColumn46";
            this.gridColumn46.FieldName = "SubTotal";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 23;
            this.gridColumn46.Width = 110;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(351, 13);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(111, 21);
            label2.TabIndex = 7;
            label2.Text = "label2";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(63, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(90, 21);
            label1.TabIndex = 6;
            label1.Text = "label1";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerTo
            // 
            dateTimePickerTo.Location = new System.Drawing.Point(469, 10);
            dateTimePickerTo.Name = "dateTimePickerTo";
            dateTimePickerTo.Size = new System.Drawing.Size(174, 26);
            dateTimePickerTo.TabIndex = 5;
            // 
            // dateTimePickerFrom
            // 
            dateTimePickerFrom.Location = new System.Drawing.Point(160, 10);
            dateTimePickerFrom.Name = "dateTimePickerFrom";
            dateTimePickerFrom.Size = new System.Drawing.Size(174, 26);
            dateTimePickerFrom.TabIndex = 4;
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            splitContainerControl1.Appearance.Options.UseBackColor = true;
            splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(checkEditShowB);
            splitContainerControl1.Panel1.Controls.Add(checkEditShowC);
            splitContainerControl1.Panel1.Controls.Add(checkEditLocation);
            splitContainerControl1.Panel1.Controls.Add(checkEditByQty);
            splitContainerControl1.Panel1.Controls.Add(comboBoxEditReports);
            splitContainerControl1.Panel1.Controls.Add(buttonRefresh);
            splitContainerControl1.Panel1.Controls.Add(dateTimePickerTo);
            splitContainerControl1.Panel1.Controls.Add(label2);
            splitContainerControl1.Panel1.Controls.Add(dateTimePickerFrom);
            splitContainerControl1.Panel1.Controls.Add(label1);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(xtraTabControl);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(728, 427);
            splitContainerControl1.SplitterPosition = 70;
            splitContainerControl1.TabIndex = 8;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // checkEditShowB
            // 
            checkEditShowB.EditValue = true;
            checkEditShowB.Location = new System.Drawing.Point(614, 43);
            checkEditShowB.Name = "checkEditShowB";
            checkEditShowB.Properties.Caption = "Show Balance";
            checkEditShowB.Size = new System.Drawing.Size(110, 21);
            checkEditShowB.TabIndex = 251;
            checkEditShowB.CheckedChanged += new System.EventHandler(this.checkEditB_CheckedChanged);
            // 
            // checkEditShowC
            // 
            checkEditShowC.Location = new System.Drawing.Point(482, 43);
            checkEditShowC.Name = "checkEditShowC";
            checkEditShowC.Properties.Caption = "Show Customer";
            checkEditShowC.Size = new System.Drawing.Size(125, 21);
            checkEditShowC.TabIndex = 250;
            checkEditShowC.CheckedChanged += new System.EventHandler(this.checkEditC_CheckedChanged);
            // 
            // checkEditLocation
            // 
            checkEditLocation.Location = new System.Drawing.Point(350, 43);
            checkEditLocation.Name = "checkEditLocation";
            checkEditLocation.Properties.Caption = "Show Loca / Proj.";
            checkEditLocation.Size = new System.Drawing.Size(125, 21);
            checkEditLocation.TabIndex = 249;
            checkEditLocation.CheckedChanged += new System.EventHandler(this.checkEditL_CheckedChanged);
            // 
            // checkEditByQty
            // 
            checkEditByQty.Location = new System.Drawing.Point(204, 42);
            checkEditByQty.Name = "checkEditByQty";
            checkEditByQty.Properties.Caption = "Provide Data by Col.";
            checkEditByQty.Size = new System.Drawing.Size(140, 21);
            checkEditByQty.TabIndex = 248;
            checkEditByQty.CheckedChanged += new System.EventHandler(this.checkEditByQty_CheckedChanged);
            // 
            // comboBoxEditReports
            // 
            comboBoxEditReports.EditValue = "Shape";
            comboBoxEditReports.Location = new System.Drawing.Point(12, 42);
            comboBoxEditReports.MinimumSize = new System.Drawing.Size(0, 24);
            comboBoxEditReports.Name = "comboBoxEditReports";
            comboBoxEditReports.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditReports.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditReports.Size = new System.Drawing.Size(173, 24);
            comboBoxEditReports.TabIndex = 247;
            comboBoxEditReports.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditReports_SelectedIndexChanged);
            // 
            // buttonRefresh
            // 
            buttonRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
            buttonRefresh.Location = new System.Drawing.Point(650, 10);
            buttonRefresh.MaximumSize = new System.Drawing.Size(29, 24);
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.Size = new System.Drawing.Size(29, 24);
            buttonRefresh.TabIndex = 246;
            buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonRefresh.UseVisualStyleBackColor = false;
            buttonRefresh.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // xtraTabControl
            // 
            xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl.Location = new System.Drawing.Point(0, 0);
            xtraTabControl.Name = "xtraTabControl";
            xtraTabControl.SelectedTabPage = xtraTabPage1;
            xtraTabControl.Size = new System.Drawing.Size(728, 351);
            xtraTabControl.TabIndex = 1;
            xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            xtraTabPage1,
            xtraTabPage2});
            xtraTabControl.Click += new System.EventHandler(this.xtraTabControl_Click);
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(splitContainerControl2);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(721, 320);
            xtraTabPage1.Text = "xtraTabPage1";
            // 
            // splitContainerControl2
            // 
            splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            splitContainerControl2.Horizontal = false;
            splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            splitContainerControl2.Panel1.Controls.Add(pivotGridControl1);
            splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            splitContainerControl2.Panel2.Controls.Add(chartControl1);
            splitContainerControl2.Panel2.Text = "Panel2";
            splitContainerControl2.Size = new System.Drawing.Size(721, 320);
            splitContainerControl2.SplitterPosition = 97;
            splitContainerControl2.TabIndex = 0;
            splitContainerControl2.Text = "splitContainerControl2";
            // 
            // pivotGridControl1
            // 
            pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            pivotGridControl1.DataSource = this.salesViewRprt;
            pivotGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridFieldShortName,
            this.pivotGridFieldName,
            this.pivotGridFieldColumnArea,
            this.pivotGridFieldDataArea,
            this.pivotGridFieldRowArea});
            pivotGridControl1.Location = new System.Drawing.Point(0, 0);
            pivotGridControl1.Name = "pivotGridControl1";
            pivotGridControl1.OptionsView.ShowColumnHeaders = false;
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.Size = new System.Drawing.Size(721, 217);
            pivotGridControl1.TabIndex = 0;
            pivotGridControl1.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pivotGridControl1_CellDoubleClick);
            // 
            // salesViewRprt
            // 
            this.salesViewRprt.AllowDelete = false;
            this.salesViewRprt.AllowNew = false;
            this.salesViewRprt.Table = this.dsInventory1.Sales;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("id-ID");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pivotGridFieldShortName
            // 
            this.pivotGridFieldShortName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridFieldShortName.AreaIndex = 0;
            this.pivotGridFieldShortName.FieldName = "ShortName";
            this.pivotGridFieldShortName.Name = "pivotGridFieldShortName";
            this.pivotGridFieldShortName.Width = 200;
            // 
            // pivotGridFieldName
            // 
            this.pivotGridFieldName.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridFieldName.AreaIndex = 0;
            this.pivotGridFieldName.CellFormat.FormatString = "N";
            this.pivotGridFieldName.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridFieldName.FieldName = "Total";
            this.pivotGridFieldName.Name = "pivotGridFieldName";
            this.pivotGridFieldName.TotalCellFormat.FormatString = "N";
            this.pivotGridFieldName.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // pivotGridFieldColumnArea
            // 
            this.pivotGridFieldColumnArea.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridFieldColumnArea.AreaIndex = 1;
            this.pivotGridFieldColumnArea.FieldName = "InvoiceDate";
            this.pivotGridFieldColumnArea.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            this.pivotGridFieldColumnArea.Name = "pivotGridFieldColumnArea";
            this.pivotGridFieldColumnArea.UnboundFieldName = "pivotGridFieldColumnArea";
            // 
            // pivotGridFieldDataArea
            // 
            this.pivotGridFieldDataArea.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridFieldDataArea.AreaIndex = 1;
            this.pivotGridFieldDataArea.CellFormat.FormatString = "N";
            this.pivotGridFieldDataArea.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridFieldDataArea.FieldName = "InvoiceDate";
            this.pivotGridFieldDataArea.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateQuarter;
            this.pivotGridFieldDataArea.Name = "pivotGridFieldDataArea";
            this.pivotGridFieldDataArea.TotalCellFormat.FormatString = "N";
            this.pivotGridFieldDataArea.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridFieldDataArea.UnboundFieldName = "pivotGridFieldDataArea";
            this.pivotGridFieldDataArea.Visible = false;
            // 
            // pivotGridFieldRowArea
            // 
            this.pivotGridFieldRowArea.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridFieldRowArea.AreaIndex = 0;
            this.pivotGridFieldRowArea.CellFormat.FormatString = "N";
            this.pivotGridFieldRowArea.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridFieldRowArea.FieldName = "InvoiceDate";
            this.pivotGridFieldRowArea.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            this.pivotGridFieldRowArea.Name = "pivotGridFieldRowArea";
            this.pivotGridFieldRowArea.TotalCellFormat.FormatString = "N";
            this.pivotGridFieldRowArea.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridFieldRowArea.UnboundFieldName = "pivotGridFieldRowArea";
            // 
            // chartControl1
            // 
            chartControl1.DataSource = this.dsInventory1.InventoryLocation;
            xyDiagram3D1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram3D1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram3D1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram3D1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram3D1.RotationMatrixSerializable = "0.939136530255099;-0.223158752036687;-0.261483705043793;0;0.343226253986359;0.84851" +
    "4786939621;0.405636697852688;0;0.0412969924509525;-0.476734638214111;0.8780164" +
    "51183319;0;0;0;0;1";
            chartControl1.Diagram = xyDiagram3D1;
            chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            chartControl1.Location = new System.Drawing.Point(0, 0);
            chartControl1.Name = "chartControl1";
            sideBySideBar3DSeriesLabel1.LineVisible = true;
            series1.Label = sideBySideBar3DSeriesLabel1;
            series1.Name = "Series A";
            series1.View = sideBySideBar3DSeriesView1;
            sideBySideBar3DSeriesLabel2.LineVisible = true;
            series2.Label = sideBySideBar3DSeriesLabel2;
            series2.Name = "Series B";
            series2.View = sideBySideBar3DSeriesView2;
            chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            sideBySideBar3DSeriesLabel3.LineVisible = true;
            chartControl1.SeriesTemplate.Label = sideBySideBar3DSeriesLabel3;
            chartControl1.SeriesTemplate.View = sideBySideBar3DSeriesView3;
            chartControl1.Size = new System.Drawing.Size(721, 97);
            chartControl1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(gridControl);
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(721, 320);
            xtraTabPage2.Text = "xtraTabPage2";
            // 
            // dsReports1
            // 
            dsReports1.DataSetName = "dsReports";
            dsReports1.Locale = new System.Globalization.CultureInfo("en-US");
            dsReports1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewRprt
            // 
            this.reportViewRprt.AllowNew = false;
            this.reportViewRprt.Table = dsReports1.InventoryPivot;
            // 
            // dsInventoryR1
            // 
            this.dsInventoryR1.DataSetName = "dsInventoryR";
            this.dsInventoryR1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // salesPurchaseDetail2
            // 
            this.salesPurchaseDetail2.Table = this.dsInventoryR1.SalesDetail;
            // 
            // purchaseSalesDetail2
            // 
            this.purchaseSalesDetail2.Table = this.dsInventoryR1.PurchaseDetail;
            // 
            // FrmCustomerHis
            // 
            AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            ClientSize = new System.Drawing.Size(728, 427);
            Controls.Add(splitContainerControl1);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            HelpKeyWord.SetHelpKeyword(this, "Customer_Transaction_History.htm");
            HelpKeyWord.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "FrmCustomerHis";
            HelpKeyWord.SetShowHelp(this, true);
            Tag = "2A6";
            Text = "Customer Transaction History";
            Activated += new System.EventHandler(this.FrmInventoryHistory_Activated);
            Closing += new System.ComponentModel.CancelEventHandler(this.FrmInventoryHistory_Closing);
            Load += new System.EventHandler(this.FrmInventoryHistory_Load);
            Shown += new System.EventHandler(this.FrmInventoryHistory_Shown);
            this.BackColorChanged += new System.EventHandler(this.FrmCustomerHis_BackColorChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustomerHis_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNoDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookupItemCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookupLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkEditShowB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditShowC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditByQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditReports.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl)).EndInit();
            xtraTabControl.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(salesViewRprt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3D1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartControl1)).EndInit();
            xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dsReports1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(reportViewRprt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dsInventoryR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesPurchaseDetail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseSalesDetail2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.HelpProvider HelpKeyWord;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private System.Windows.Forms.Button buttonRefresh;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldShortName;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldName;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldColumnArea;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditReports;
        private DevExpress.XtraEditors.CheckEdit checkEditByQty;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldDataArea;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridFieldRowArea;
        private DevExpress.XtraEditors.CheckEdit checkEditShowB;
        private DevExpress.XtraEditors.CheckEdit checkEditShowC;
        private DevExpress.XtraEditors.CheckEdit checkEditLocation;
        private dsInventory dsInventory1;
        private System.Data.DataView salesViewRprt;
        private dsReports dsReports1;
        private System.Data.DataView reportViewRprt;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private dsInventoryR dsInventoryR1;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNoDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private System.Data.DataView salesPurchaseDetail2;
        private System.Data.DataView purchaseSalesDetail2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookupItemCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookupLocation;
    }
}
