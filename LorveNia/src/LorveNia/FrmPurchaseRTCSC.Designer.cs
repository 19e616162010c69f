using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.Threading;
using System.Data.Odbc;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    public class FrmPurchaseRTCSC : MDIForm
    {

        #region 
        private ToolTip toolTip;

        private OdbcCommand cmdGeneral = new OdbcCommand();

        private OdbcCommand cmdSalesDetailLog = new OdbcCommand();

        private OdbcCommand cmdTaxData = new OdbcCommand();

        private OdbcCommand cmdPurchaseDetail = new OdbcCommand();

        private OdbcCommand cmdPurchase = new OdbcCommand();

        private Color savedBackColor;

        private bool backColorSyncing;

        private bool isLoading = true;

        private int initialHeight;

        private int initialWidth;

        private LorveNiaEnum.RefreshToolbarText toolbarState;

        private ArrayList warehouseList = new ArrayList();

        private ArrayList unitList = new ArrayList();

        private GeneralPurpose generalPurpose = new GeneralPurpose();

        private HelpProvider helpProvider;

        private Label lblNumberCS;

        private Button btnRefresh;

        private dsInventory dsInventoryData;

        private TextBox txtNumberCS;        

        private TabControl tabMain;

        private TabPage tabPageCS;

        private TabPage tabPageCSC;

        private Button btnDeleteCS;

        private TextBox txtUserCS;

        private Label lblStartDate;

        private DateTimePicker dtpStartDate;

        private Label lblEndDate;

        private DateTimePicker dtpEndDate;

        private System.Data.DataView dvPurchaseR;

        private System.Data.DataView dvTaxDataR;

        private dsCommon dsCommonData;

        private AccPanel pnlTop;

        private AccPanel pnlBody;

        private AccPanel pnlGridCS;

        private AccPanel pnlBottomCS;

        private Label lblUserCS;

        private AccPanel pnlBottomCSC;

        private Label lblUserCSC;

        private TextBox txtUserCSC;

        private Button btnDeleteCSC;

        private TextBox txtNumberCSC;

        private Label lblNumberCSC;

        private AccPanel pnlGridCSC;

        private GridControl gridCS;

        private DevExpress.XtraGrid.Views.Grid.GridView gvCSDetail;

        private DevExpress.XtraGrid.Views.Grid.GridView gvCS;

        private GridColumn colCSDetItem;

        private GridColumn colCSDetName;

        private GridColumn colCSDetPcs;

        private GridColumn colCSDetDus;

        private GridColumn colCSDetQty;

        private GridColumn colCSDetUnit;

        private GridColumn colCSDetPrice;

        private GridColumn colCSDetPriceStr;

        private GridColumn colCSDetWarehouse;

        private GridColumn colCSItem;

        private GridColumn colCSDate;

        private GridColumn colCSInvoice;

        private GridColumn colCSTotal;

        private GridColumn colCSDisc;

        private GridColumn colCSTax;

        private GridColumn colCSUser;

        private RepositoryItemLookUpEdit repUnitCS;

        private RepositoryItemLookUpEdit repWarehouseCS;

        private GridControl gridCSC;

        private DevExpress.XtraGrid.Views.Grid.GridView gvCSCDetail;

        private DevExpress.XtraGrid.Views.Grid.GridView gvCSC;

        private GridColumn colCSCItem;

        private GridColumn colCSCDate;

        private GridColumn colCSCInvoice;

        private GridColumn colCSCTotal;

        private GridColumn colCSCDisc;

        private GridColumn colCSCUser;

        private GridColumn colCSCLastEdit;

        private GridColumn colCSCDetItem;

        private GridColumn colCSCDetName;

        private GridColumn colCSCDetDus;

        private GridColumn colCSCDetPcs;

        private GridColumn colCSCDetQty;

        private GridColumn colCSCDetUnit;

        private GridColumn colCSCDetPrice;

        private GridColumn colCSCDetWarehouse;

        private GridColumn colCSCDetPriceStr;

        private RepositoryItemLookUpEdit repUnitCSC;

        private RepositoryItemLookUpEdit repWarehouseCSC;

        private System.ComponentModel.Container components;

        private System.IO.MemoryStream layoutCS = new System.IO.MemoryStream();

        private System.IO.MemoryStream layoutCSDetail = new System.IO.MemoryStream();

        private System.IO.MemoryStream layoutCSC = new System.IO.MemoryStream();

        private System.IO.MemoryStream layoutCSCDetail = new System.IO.MemoryStream();

        private bool isMoving;

        public FrmPurchaseRTCSC()
        {
            InitializeComponent();
            toolTip = new ToolTip();
            LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            initialWidth = Width;
            initialHeight = Height;
            helpProvider.HelpNamespace = FrmMain.pszHelpFile;
            colCSDetPcs.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colCSCDetDus.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                layoutCS.Dispose();
                layoutCSDetail.Dispose();
                layoutCSC.Dispose();
                layoutCSCDetail.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseRTCSC));
            this.gvCSDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCSDetItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDetPcs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDetDus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDetQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDetUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repUnitCS = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCSDetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDetPriceStr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDetWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWarehouseCS = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridCS = new DevExpress.XtraGrid.GridControl();
            this.dvTaxDataR = new System.Data.DataView();
            this.dsInventoryData = new dsInventory();
            this.gvCS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCSItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSInvoice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSDisc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvCSCDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCSCDetItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDetDus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDetPcs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDetQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDetUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repUnitCSC = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCSCDetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDetWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWarehouseCSC = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCSCDetPriceStr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCSC = new DevExpress.XtraGrid.GridControl();
            this.dvPurchaseR = new System.Data.DataView();
            this.gvCSC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCSCItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCInvoice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCDisc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSCLastEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.lblNumberCS = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtNumberCS = new System.Windows.Forms.TextBox();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPageCS = new System.Windows.Forms.TabPage();
            this.pnlGridCS = new AccPanel();
            this.pnlBottomCS = new AccPanel();
            this.lblUserCS = new System.Windows.Forms.Label();
            this.txtUserCS = new System.Windows.Forms.TextBox();
            this.btnDeleteCS = new System.Windows.Forms.Button();
            this.tabPageCSC = new System.Windows.Forms.TabPage();
            this.pnlGridCSC = new AccPanel();
            this.pnlBottomCSC = new AccPanel();
            this.lblUserCSC = new System.Windows.Forms.Label();
            this.txtUserCSC = new System.Windows.Forms.TextBox();
            this.btnDeleteCSC = new System.Windows.Forms.Button();
            this.txtNumberCSC = new System.Windows.Forms.TextBox();
            this.lblNumberCSC = new System.Windows.Forms.Label();
            this.dsCommonData = new dsCommon();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.pnlTop = new AccPanel();
            this.pnlBody = new AccPanel();
            ((System.ComponentModel.ISupportInitialize)this.gvCSDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repUnitCS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repWarehouseCS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridCS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dvTaxDataR).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsInventoryData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gvCS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gvCSCDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repUnitCSC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repWarehouseCSC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridCSC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dvPurchaseR).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gvCSC).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabPageCS.SuspendLayout();
            this.pnlGridCS.SuspendLayout();
            this.pnlBottomCS.SuspendLayout();
            this.tabPageCSC.SuspendLayout();
            this.pnlGridCSC.SuspendLayout();
            this.pnlBottomCSC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dsCommonData).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvCSDetail
            // 
            this.gvCSDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCSDetItem,
            this.colCSDetName,
            this.colCSDetPcs,
            this.colCSDetDus,
            this.colCSDetQty,
            this.colCSDetUnit,
            this.colCSDetPrice,
            this.colCSDetPriceStr,
            this.colCSDetWarehouse});
            this.gvCSDetail.GridControl = this.gridCS;
            this.gvCSDetail.Name = "GridView2";
            this.gvCSDetail.OptionsBehavior.Editable = false;
            this.gvCSDetail.OptionsView.ShowGroupPanel = false;
            // 
            // colCSDetItem
            // 
            this.colCSDetItem.Caption = "Item";
            this.colCSDetItem.FieldName = "InventoryId";
            this.colCSDetItem.Name = "Item";
            this.colCSDetItem.Visible = true;
            this.colCSDetItem.VisibleIndex = 0;
            // 
            // colCSDetName
            // 
            this.colCSDetName.Caption = "Nama";
            this.colCSDetName.FieldName = "Description";
            this.colCSDetName.Name = "Nama";
            this.colCSDetName.Visible = true;
            this.colCSDetName.VisibleIndex = 1;
            this.colCSDetName.Width = 175;
            // 
            // colCSDetPcs
            // 
            this.colCSDetPcs.Caption = "Pcs";
            this.colCSDetPcs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSDetPcs.FieldName = "QtyOut";
            this.colCSDetPcs.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSDetPcs.Name = "Pcs";
            this.colCSDetPcs.Visible = true;
            this.colCSDetPcs.VisibleIndex = 2;
            // 
            // colCSDetDus
            // 
            this.colCSDetDus.Caption = "Dus";
            this.colCSDetDus.DisplayFormat.FormatString = "N0";
            this.colCSDetDus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSDetDus.FieldName = "QtyOutCtn";
            this.colCSDetDus.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSDetDus.Name = "Dus";
            this.colCSDetDus.Visible = true;
            this.colCSDetDus.VisibleIndex = 3;
            // 
            // colCSDetQty
            // 
            this.colCSDetQty.Caption = "Qty";
            this.colCSDetQty.FieldName = "AmountB";
            this.colCSDetQty.GroupFormat.FormatString = "N0";
            this.colCSDetQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSDetQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSDetQty.Name = "Qty";
            this.colCSDetQty.Visible = true;
            this.colCSDetQty.VisibleIndex = 4;
            // 
            // colCSDetUnit
            // 
            this.colCSDetUnit.Caption = "Unit";
            this.colCSDetUnit.ColumnEdit = this.repUnitCS;
            this.colCSDetUnit.FieldName = "InventoryUnit";
            this.colCSDetUnit.Name = "Unit";
            this.colCSDetUnit.Visible = true;
            this.colCSDetUnit.VisibleIndex = 5;
            // 
            // repUnitCS
            // 
            this.repUnitCS.AutoHeight = false;
            this.repUnitCS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repUnitCS.DisplayMember = "Description";
            this.repUnitCS.Name = "RepositoryItemLookUpEdit1";
            this.repUnitCS.NullText = "";
            this.repUnitCS.ValueMember = "InventoryUnitId";
            // 
            // colCSDetPrice
            // 
            this.colCSDetPrice.Caption = "Price";
            this.colCSDetPrice.FieldName = "Discount";
            this.colCSDetPrice.Name = "Price";
            this.colCSDetPrice.Visible = true;
            this.colCSDetPrice.VisibleIndex = 6;
            // 
            // colCSDetPriceStr
            // 
            this.colCSDetPriceStr.Caption = "PriceStr";
            this.colCSDetPriceStr.FieldName = "DiscountStr";
            this.colCSDetPriceStr.Name = "PriceStr";
            this.colCSDetPriceStr.Visible = true;
            this.colCSDetPriceStr.VisibleIndex = 7;
            // 
            // colCSDetWarehouse
            // 
            this.colCSDetWarehouse.Caption = "Gudang";
            this.colCSDetWarehouse.ColumnEdit = this.repWarehouseCS;
            this.colCSDetWarehouse.FieldName = "WarehouseId";
            this.colCSDetWarehouse.Name = "Gudang";
            this.colCSDetWarehouse.Visible = true;
            this.colCSDetWarehouse.VisibleIndex = 8;
            // 
            // repWarehouseCS
            // 
            this.repWarehouseCS.AutoHeight = false;
            this.repWarehouseCS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repWarehouseCS.DisplayMember = "Description";
            this.repWarehouseCS.Name = "RepositoryItemLookUpEdit2";
            this.repWarehouseCS.NullText = "";
            this.repWarehouseCS.ValueMember = "InventoryUnitId";
            // 
            // gridCS
            // 
            this.gridCS.DataSource = this.dvTaxDataR;
            this.gridCS.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode.LevelTemplate = this.gvCSDetail;
            gridLevelNode.RelationName = "TaxDataReport";
            this.gridCS.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode});
            this.gridCS.Location = new System.Drawing.Point(0, 0);
            this.gridCS.MainView = this.gvCS;
            this.gridCS.Name = "GridControl2";
            this.gridCS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repUnitCS,
            this.repWarehouseCS});
            this.gridCS.Size = new System.Drawing.Size(663, 333);
            this.gridCS.TabIndex = 0;
            this.gridCS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCS,
            this.gvCSDetail});
            // 
            // dvTaxDataR
            // 
            this.dvTaxDataR.Table = this.dsInventoryData.TaxDataR;
            // 
            // dsInventoryData
            // 
            this.dsInventoryData.DataSetName = "dsInventory";
            this.dsInventoryData.Locale = new System.Globalization.CultureInfo("");
            this.dsInventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvCS
            // 
            this.gvCS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCSItem,
            this.colCSDate,
            this.colCSInvoice,
            this.colCSTotal,
            this.colCSDisc,
            this.colCSTax,
            this.colCSUser});
            this.gvCS.GridControl = this.gridCS;
            this.gvCS.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountB", this.colCSTotal, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxAmount", this.colCSDisc, "")});
            this.gvCS.Name = "GridView1";
            this.gvCS.OptionsBehavior.Editable = false;
            this.gvCS.OptionsDetail.ShowDetailTabs = false;
            this.gvCS.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvCS_PopupMenuShowing);
            // 
            // colCSItem
            // 
            this.colCSItem.Caption = "Item";
            this.colCSItem.FieldName = "DiscRate";
            this.colCSItem.Name = "Item";
            this.colCSItem.Visible = true;
            this.colCSItem.VisibleIndex = 0;
            this.colCSItem.Width = 91;
            // 
            // colCSDate
            // 
            this.colCSDate.Caption = "Tanggal";
            this.colCSDate.DisplayFormat.FormatString = "d";
            this.colCSDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCSDate.FieldName = "TaxDate";
            this.colCSDate.Name = "Tanggal";
            this.colCSDate.Visible = true;
            this.colCSDate.VisibleIndex = 1;
            this.colCSDate.Width = 91;
            // 
            // colCSInvoice
            // 
            this.colCSInvoice.Caption = "No INV";
            this.colCSInvoice.FieldName = "Description";
            this.colCSInvoice.Name = "No INV";
            this.colCSInvoice.Visible = true;
            this.colCSInvoice.VisibleIndex = 2;
            this.colCSInvoice.Width = 175;
            // 
            // colCSTotal
            // 
            this.colCSTotal.Caption = "Total";
            this.colCSTotal.DisplayFormat.FormatString = "N0";
            this.colCSTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSTotal.FieldName = "AmountB";
            this.colCSTotal.GroupFormat.FormatString = "N0";
            this.colCSTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSTotal.Name = "Total";
            this.colCSTotal.Visible = true;
            this.colCSTotal.VisibleIndex = 3;
            this.colCSTotal.Width = 70;
            // 
            // colCSDisc
            // 
            this.colCSDisc.Caption = "Disc";
            this.colCSDisc.DisplayFormat.FormatString = "N0";
            this.colCSDisc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSDisc.FieldName = "TaxAmount";
            this.colCSDisc.GroupFormat.FormatString = "N0";
            this.colCSDisc.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSDisc.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSDisc.Name = "Disc";
            this.colCSDisc.Visible = true;
            this.colCSDisc.VisibleIndex = 4;
            this.colCSDisc.Width = 70;
            // 
            // colCSTax
            // 
            this.colCSTax.Caption = "PPN";
            this.colCSTax.FieldName = "TaxType";
            this.colCSTax.Name = "PPN";
            this.colCSTax.Visible = true;
            this.colCSTax.VisibleIndex = 5;
            this.colCSTax.Width = 70;
            // 
            // colCSUser
            // 
            this.colCSUser.Caption = "UserId";
            this.colCSUser.FieldName = "LastEditby";
            this.colCSUser.Name = "UserId";
            this.colCSUser.Visible = true;
            this.colCSUser.VisibleIndex = 6;
            this.colCSUser.Width = 125;
            // 
            // gvCSCDetail
            // 
            this.gvCSCDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCSCDetItem,
            this.colCSCDetName,
            this.colCSCDetDus,
            this.colCSCDetPcs,
            this.colCSCDetQty,
            this.colCSCDetUnit,
            this.colCSCDetPrice,
            this.colCSCDetWarehouse,
            this.colCSCDetPriceStr});
            this.gvCSCDetail.GridControl = this.gridCSC;
            this.gvCSCDetail.Name = "GridView3";
            this.gvCSCDetail.OptionsBehavior.Editable = false;
            this.gvCSCDetail.OptionsView.ShowGroupPanel = false;
            // 
            // colCSCDetItem
            // 
            this.colCSCDetItem.Caption = "Item No";
            this.colCSCDetItem.FieldName = "InventoryId";
            this.colCSCDetItem.Name = "Item No";
            this.colCSCDetItem.Visible = true;
            this.colCSCDetItem.VisibleIndex = 0;
            this.colCSCDetItem.Width = 90;
            // 
            // colCSCDetName
            // 
            this.colCSCDetName.Caption = "Nama";
            this.colCSCDetName.FieldName = "Description";
            this.colCSCDetName.Name = "Nama";
            this.colCSCDetName.Visible = true;
            this.colCSCDetName.VisibleIndex = 1;
            this.colCSCDetName.Width = 175;
            // 
            // colCSCDetDus
            // 
            this.colCSCDetDus.Caption = "Dus";
            this.colCSCDetDus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSCDetDus.FieldName = "QtyOut";
            this.colCSCDetDus.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSCDetDus.Name = "Dus";
            this.colCSCDetDus.Visible = true;
            this.colCSCDetDus.VisibleIndex = 2;
            // 
            // colCSCDetPcs
            // 
            this.colCSCDetPcs.Caption = "Pcs";
            this.colCSCDetPcs.DisplayFormat.FormatString = "N0";
            this.colCSCDetPcs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSCDetPcs.FieldName = "QtyOutCtn";
            this.colCSCDetPcs.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSCDetPcs.Name = "Pcs";
            this.colCSCDetPcs.Visible = true;
            this.colCSCDetPcs.VisibleIndex = 3;
            // 
            // colCSCDetQty
            // 
            this.colCSCDetQty.Caption = "Qty";
            this.colCSCDetQty.DisplayFormat.FormatString = "N0";
            this.colCSCDetQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSCDetQty.FieldName = "AmountB";
            this.colCSCDetQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCSCDetQty.Name = "Qty";
            this.colCSCDetQty.Visible = true;
            this.colCSCDetQty.VisibleIndex = 4;
            // 
            // colCSCDetUnit
            // 
            this.colCSCDetUnit.Caption = "Unit";
            this.colCSCDetUnit.ColumnEdit = this.repUnitCSC;
            this.colCSCDetUnit.FieldName = "InventoryUnit";
            this.colCSCDetUnit.Name = "Unit";
            this.colCSCDetUnit.Visible = true;
            this.colCSCDetUnit.VisibleIndex = 5;
            // 
            // repUnitCSC
            // 
            this.repUnitCSC.AutoHeight = false;
            this.repUnitCSC.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repUnitCSC.DisplayMember = "Description";
            this.repUnitCSC.Name = "RepositoryItemLookUpEdit3";
            this.repUnitCSC.NullText = "";
            this.repUnitCSC.ValueMember = "InventoryUnitId";
            // 
            // colCSCDetPrice
            // 
            this.colCSCDetPrice.Caption = "Price";
            this.colCSCDetPrice.FieldName = "Discount";
            this.colCSCDetPrice.Name = "Price";
            this.colCSCDetPrice.Visible = true;
            this.colCSCDetPrice.VisibleIndex = 6;
            // 
            // colCSCDetWarehouse
            // 
            this.colCSCDetWarehouse.Caption = "Gudang";
            this.colCSCDetWarehouse.ColumnEdit = this.repWarehouseCSC;
            this.colCSCDetWarehouse.FieldName = "WarehouseId";
            this.colCSCDetWarehouse.Name = "Gudang";
            this.colCSCDetWarehouse.Visible = true;
            this.colCSCDetWarehouse.VisibleIndex = 7;
            // 
            // repWarehouseCSC
            // 
            this.repWarehouseCSC.AutoHeight = false;
            this.repWarehouseCSC.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repWarehouseCSC.DisplayMember = "Description";
            this.repWarehouseCSC.Name = "RepositoryItemLookUpEdit4";
            this.repWarehouseCSC.ValueMember = "InventoryUnitId";
            // 
            // colCSCDetPriceStr
            // 
            this.colCSCDetPriceStr.Caption = "PriceStr";
            this.colCSCDetPriceStr.FieldName = "DiscountStr";
            this.colCSCDetPriceStr.Name = "PriceStr";
            this.colCSCDetPriceStr.Visible = true;
            this.colCSCDetPriceStr.VisibleIndex = 8;
            // 
            // gridCSC
            // 
            this.gridCSC.DataSource = this.dvPurchaseR;
            this.gridCSC.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode2.LevelTemplate = this.gvCSCDetail;
            gridLevelNode2.RelationName = "PurchaseDetail";
            this.gridCSC.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gridCSC.Location = new System.Drawing.Point(0, 0);
            this.gridCSC.MainView = this.gvCSC;
            this.gridCSC.Name = "GridControl3";
            this.gridCSC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repUnitCSC,
            this.repWarehouseCSC});
            this.gridCSC.Size = new System.Drawing.Size(663, 333);
            this.gridCSC.TabIndex = 0;
            this.gridCSC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCSC,
            this.gvCSCDetail});
            // 
            // dvPurchaseR
            // 
            this.dvPurchaseR.Table = this.dsInventoryData.PurchaseR;
            // 
            // gvCSC
            // 
            this.gvCSC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCSCItem,
            this.colCSCDate,
            this.colCSCInvoice,
            this.colCSCTotal,
            this.colCSCDisc,
            this.colCSCUser,
            this.colCSCLastEdit});
            this.gvCSC.GridControl = this.gridCSC;
            this.gvCSC.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SubTotal", this.colCSCTotal, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxAmount", this.colCSCDisc, "")});
            this.gvCSC.Name = "GridView4";
            this.gvCSC.OptionsBehavior.Editable = false;
            this.gvCSC.OptionsDetail.ShowDetailTabs = false;
            this.gvCSC.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvCS_PopupMenuShowing);
            // 
            // colCSCItem
            // 
            this.colCSCItem.Caption = "Item No";
            this.colCSCItem.FieldName = "DiscRate";
            this.colCSCItem.Name = "Item No";
            this.colCSCItem.Visible = true;
            this.colCSCItem.VisibleIndex = 0;
            this.colCSCItem.Width = 91;
            // 
            // colCSCDate
            // 
            this.colCSCDate.Caption = "Tanggal";
            this.colCSCDate.DisplayFormat.FormatString = "d";
            this.colCSCDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCSCDate.FieldName = "TaxDate";
            this.colCSCDate.Name = "Tanggal";
            this.colCSCDate.Visible = true;
            this.colCSCDate.VisibleIndex = 1;
            this.colCSCDate.Width = 91;
            // 
            // colCSCInvoice
            // 
            this.colCSCInvoice.Caption = "No. Inv";
            this.colCSCInvoice.FieldName = "DriverId";
            this.colCSCInvoice.Name = "No. Inv";
            this.colCSCInvoice.Visible = true;
            this.colCSCInvoice.VisibleIndex = 2;
            this.colCSCInvoice.Width = 91;
            // 
            // colCSCTotal
            // 
            this.colCSCTotal.Caption = "Total";
            this.colCSCTotal.FieldName = "SubTotal";
            this.colCSCTotal.Name = "Total";
            this.colCSCTotal.Visible = true;
            this.colCSCTotal.VisibleIndex = 3;
            this.colCSCTotal.Width = 91;
            // 
            // colCSCDisc
            // 
            this.colCSCDisc.Caption = "Disc";
            this.colCSCDisc.DisplayFormat.FormatString = "N0";
            this.colCSCDisc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCSCDisc.FieldName = "TaxAmount";
            this.colCSCDisc.Name = "Disc";
            this.colCSCDisc.Visible = true;
            this.colCSCDisc.VisibleIndex = 4;
            this.colCSCDisc.Width = 91;
            // 
            // colCSCUser
            // 
            this.colCSCUser.Caption = "User Id";
            this.colCSCUser.FieldName = "DiscountStr";
            this.colCSCUser.Name = "User Id";
            this.colCSCUser.Visible = true;
            this.colCSCUser.VisibleIndex = 5;
            this.colCSCUser.Width = 91;
            // 
            // colCSCLastEdit
            // 
            this.colCSCLastEdit.Caption = "PurchaseDate";
            this.colCSCLastEdit.FieldName = "LastEditby";
            this.colCSCLastEdit.Name = "PurchaseDate";
            this.colCSCLastEdit.Visible = true;
            this.colCSCLastEdit.VisibleIndex = 6;
            this.colCSCLastEdit.Width = 125;
            // 
            // lblNumberCS
            // 
            this.lblNumberCS.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberCS.Location = new System.Drawing.Point(28, 10);
            this.lblNumberCS.Name = "_lbl235";
            this.lblNumberCS.Size = new System.Drawing.Size(119, 20);
            this.lblNumberCS.TabIndex = 4;
            this.lblNumberCS.Text = "_lbl23";
            this.lblNumberCS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("aagl.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(618, 12);
            this.btnRefresh.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(29, 24);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.Button1_Click);
            // 
            // txtNumberCS
            // 
            this.txtNumberCS.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvTaxDataR, "DiscRate", true));
            this.txtNumberCS.Location = new System.Drawing.Point(153, 11);
            this.txtNumberCS.Name = "txtNumberCS";
            this.txtNumberCS.Size = new System.Drawing.Size(145, 26);
            this.txtNumberCS.TabIndex = 10;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPageCS);
            this.tabMain.Controls.Add(this.tabPageCSC);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(677, 419);
            this.tabMain.TabIndex = 11;
            this.tabMain.Click += new System.EventHandler(this.tabMain_Click);
            // 
            // tabPageCS
            // 
            this.tabPageCS.Controls.Add(this.pnlGridCS);
            this.tabPageCS.Controls.Add(this.pnlBottomCS);
            this.tabPageCS.Location = new System.Drawing.Point(4, 27);
            this.tabPageCS.Name = "Page1";
            this.tabPageCS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCS.Size = new System.Drawing.Size(669, 388);
            this.tabPageCS.TabIndex = 0;
            this.tabPageCS.Text = "Page1";
            this.tabPageCS.UseVisualStyleBackColor = true;
            // 
            // pnlGridCS
            // 
            this.pnlGridCS.Controls.Add(this.gridCS);
            this.pnlGridCS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridCS.Location = new System.Drawing.Point(3, 3);
            this.pnlGridCS.Name = "pnlGridCS";
            this.pnlGridCS.Size = new System.Drawing.Size(663, 333);
            this.pnlGridCS.TabIndex = 14;
            // 
            // pnlBottomCS
            // 
            this.pnlBottomCS.Controls.Add(this.lblUserCS);
            this.pnlBottomCS.Controls.Add(this.txtUserCS);
            this.pnlBottomCS.Controls.Add(this.btnDeleteCS);
            this.pnlBottomCS.Controls.Add(this.txtNumberCS);
            this.pnlBottomCS.Controls.Add(this.lblNumberCS);
            this.pnlBottomCS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomCS.Location = new System.Drawing.Point(3, 336);
            this.pnlBottomCS.Name = "pnlBottomCS";
            this.pnlBottomCS.Size = new System.Drawing.Size(663, 49);
            this.pnlBottomCS.TabIndex = 13;
            // 
            // lblUserCS
            // 
            this.lblUserCS.BackColor = System.Drawing.Color.Transparent;
            this.lblUserCS.Location = new System.Drawing.Point(309, 10);
            this.lblUserCS.Name = "_lbl22";
            this.lblUserCS.Size = new System.Drawing.Size(82, 20);
            this.lblUserCS.TabIndex = 13;
            this.lblUserCS.Text = "_lbl23";
            this.lblUserCS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserCS
            // 
            this.txtUserCS.Location = new System.Drawing.Point(397, 11);
            this.txtUserCS.Name = "txtUserCS";
            this.txtUserCS.Size = new System.Drawing.Size(145, 26);
            this.txtUserCS.TabIndex = 11;
            // 
            // btnDeleteCS
            // 
            this.btnDeleteCS.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnDeleteCS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteCS.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnDeleteCS.Image = ((System.Drawing.Image)(resources.GetObject("aagr.Image")));
            this.btnDeleteCS.Location = new System.Drawing.Point(553, 11);
            this.btnDeleteCS.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnDeleteCS.Name = "btnDeleteCS";
            this.btnDeleteCS.Size = new System.Drawing.Size(29, 24);
            this.btnDeleteCS.TabIndex = 12;
            this.btnDeleteCS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteCS.UseVisualStyleBackColor = false;
            this.btnDeleteCS.Click += new System.EventHandler(this.btnDeleteCS_Click);
            // 
            // tabPageCSC
            // 
            this.tabPageCSC.Controls.Add(this.pnlGridCSC);
            this.tabPageCSC.Controls.Add(this.pnlBottomCSC);
            this.tabPageCSC.Location = new System.Drawing.Point(4, 27);
            this.tabPageCSC.Name = "Page2";
            this.tabPageCSC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCSC.Size = new System.Drawing.Size(669, 388);
            this.tabPageCSC.TabIndex = 1;
            this.tabPageCSC.Text = "Page2";
            this.tabPageCSC.UseVisualStyleBackColor = true;
            // 
            // pnlGridCSC
            // 
            this.pnlGridCSC.Controls.Add(this.gridCSC);
            this.pnlGridCSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridCSC.Location = new System.Drawing.Point(3, 3);
            this.pnlGridCSC.Name = "pnlGridCSC";
            this.pnlGridCSC.Size = new System.Drawing.Size(663, 333);
            this.pnlGridCSC.TabIndex = 15;
            // 
            // pnlBottomCSC
            // 
            this.pnlBottomCSC.Controls.Add(this.lblUserCSC);
            this.pnlBottomCSC.Controls.Add(this.txtUserCSC);
            this.pnlBottomCSC.Controls.Add(this.btnDeleteCSC);
            this.pnlBottomCSC.Controls.Add(this.txtNumberCSC);
            this.pnlBottomCSC.Controls.Add(this.lblNumberCSC);
            this.pnlBottomCSC.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomCSC.Location = new System.Drawing.Point(3, 336);
            this.pnlBottomCSC.Name = "pnlBottomCSC";
            this.pnlBottomCSC.Size = new System.Drawing.Size(663, 49);
            this.pnlBottomCSC.TabIndex = 14;
            // 
            // lblUserCSC
            // 
            this.lblUserCSC.BackColor = System.Drawing.Color.Transparent;
            this.lblUserCSC.Location = new System.Drawing.Point(309, 10);
            this.lblUserCSC.Name = "_lbl24";
            this.lblUserCSC.Size = new System.Drawing.Size(82, 20);
            this.lblUserCSC.TabIndex = 13;
            this.lblUserCSC.Text = "_lbl23";
            this.lblUserCSC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserCSC
            // 
            this.txtUserCSC.Location = new System.Drawing.Point(397, 11);
            this.txtUserCSC.Name = "txtUserCSC";
            this.txtUserCSC.Size = new System.Drawing.Size(145, 26);
            this.txtUserCSC.TabIndex = 11;
            // 
            // btnDeleteCSC
            // 
            this.btnDeleteCSC.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnDeleteCSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteCSC.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnDeleteCSC.Image = ((System.Drawing.Image)(resources.GetObject("aahi.Image")));
            this.btnDeleteCSC.Location = new System.Drawing.Point(553, 11);
            this.btnDeleteCSC.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnDeleteCSC.Name = "btnDeleteCSC";
            this.btnDeleteCSC.Size = new System.Drawing.Size(29, 24);
            this.btnDeleteCSC.TabIndex = 12;
            this.btnDeleteCSC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteCSC.UseVisualStyleBackColor = false;
            this.btnDeleteCSC.Click += new System.EventHandler(this.btnDeleteCSC_Click);
            // 
            // txtNumberCSC
            // 
            this.txtNumberCSC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchaseR, "DiscRate", true));
            this.txtNumberCSC.Location = new System.Drawing.Point(153, 11);
            this.txtNumberCSC.Name = "txtNumberCSC";
            this.txtNumberCSC.Size = new System.Drawing.Size(145, 26);
            this.txtNumberCSC.TabIndex = 10;
            // 
            // lblNumberCSC
            // 
            this.lblNumberCSC.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberCSC.Location = new System.Drawing.Point(15, 10);
            this.lblNumberCSC.Name = "_lbl233";
            this.lblNumberCSC.Size = new System.Drawing.Size(132, 20);
            this.lblNumberCSC.TabIndex = 4;
            this.lblNumberCSC.Text = "_lbl23";
            this.lblNumberCSC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dsCommonData
            // 
            this.dsCommonData.DataSetName = "dsCommon";
            this.dsCommonData.Locale = new System.Globalization.CultureInfo("");
            this.dsCommonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblEndDate
            // 
            this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDate.Location = new System.Drawing.Point(310, 11);
            this.lblEndDate.Name = "_lbl07";
            this.lblEndDate.Size = new System.Drawing.Size(118, 20);
            this.lblEndDate.TabIndex = 16;
            this.lblEndDate.Text = "_lbl07";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(434, 12);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(178, 26);
            this.dtpEndDate.TabIndex = 15;
            this.dtpEndDate.TabStop = false;
            // 
            // lblStartDate
            // 
            this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDate.Location = new System.Drawing.Point(18, 11);
            this.lblStartDate.Name = "_lbl04";
            this.lblStartDate.Size = new System.Drawing.Size(108, 20);
            this.lblStartDate.TabIndex = 14;
            this.lblStartDate.Text = "_lbl04";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(132, 12);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(172, 26);
            this.dtpStartDate.TabIndex = 13;
            this.dtpStartDate.TabStop = false;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.dtpStartDate);
            this.pnlTop.Controls.Add(this.lblEndDate);
            this.pnlTop.Controls.Add(this.lblStartDate);
            this.pnlTop.Controls.Add(this.dtpEndDate);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(677, 48);
            this.pnlTop.TabIndex = 12;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tabMain);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 48);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(677, 419);
            this.pnlBody.TabIndex = 13;
            // 
            // FrmPurchaseRTCSC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(677, 467);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider.SetHelpKeyword(this, "");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BelroNex - Purchase RTR CS/CSC";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "940014824";
            this.Text = "Daftar Retur CS/CSC ";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.FrmPurchaseRTCSC_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmPurchaseRTCSC_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmPurchaseRTCSC_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmPurchaseRTCSC_Enter);
            this.Move += new System.EventHandler(this.FrmPurchaseRTCSC_Move);
            ((System.ComponentModel.ISupportInitialize)(this.gvCSDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnitCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWarehouseCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxDataR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCSCDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnitCSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWarehouseCSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCSC)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabPageCS.ResumeLayout(false);
            this.pnlGridCS.ResumeLayout(false);
            this.pnlBottomCS.ResumeLayout(false);
            this.pnlBottomCS.PerformLayout();
            this.tabPageCSC.ResumeLayout(false);
            this.pnlGridCSC.ResumeLayout(false);
            this.pnlBottomCSC.ResumeLayout(false);
            this.pnlBottomCSC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommonData)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        
        private void Form_Load(object sender, System.EventArgs e)
        {
            cmdGeneral.Connection = FrmMain.ConnectionStd;
            var objGetStartAndEndPeriod = new GetPeriodSE();
            objGetStartAndEndPeriod.Process("Start");
            dtpStartDate.Value = objGetStartAndEndPeriod.StartDate;
            objGetStartAndEndPeriod.Process("End");
            dtpEndDate.Value = objGetStartAndEndPeriod.EndDate;
            FrmMain.SetComboBoxData("Gudang", warehouseList);
            FrmMain.SetComboBoxData("Unit", unitList);
            repUnitCS.DataSource = unitList;
            repWarehouseCS.DataSource = warehouseList;
            repUnitCSC.DataSource = unitList;
            repWarehouseCSC.DataSource = warehouseList;
            SettingOurCommand();
            savedBackColor = BackColor;
            toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ReflashToolbar(toolbarState);
            SizeChanged += new EventHandler(FrmPurchaseRTCSC_SizeChanged);
            generalPurpose.GetFormState(this);
            Cursor.Current = Cursors.Default;
            FormSetting(false);
            if (FrmMain.pbIsMaximized)
            {
                FrmPurchaseRTCSC_SizeChanged(this, new System.EventArgs());
            }

            isLoading = false;
        }

        
        public void LoadLabel()
        {
            lblNumberCS.Text = FrmMain.GetWord("507010");
            lblStartDate.Text = FrmMain.GetWord("32458");
            lblEndDate.Text = FrmMain.GetWord("32460");
            lblUserCS.Text = FrmMain.GetWord("851561");
            lblNumberCSC.Text = lblNumberCS.Text;
            lblUserCSC.Text = lblUserCS.Text;
            tabPageCS.Text = FrmMain.GetWord("491547");
            tabPageCSC.Text = FrmMain.GetWord("491617");
            toolTip.SetToolTip(btnRefresh, FrmMain.GetWord("100846"));
            colCSItem.Caption = FrmMain.GetWord("507010");
            colCSDate.Caption = FrmMain.GetWord("35121");
            colCSInvoice.Caption = FrmMain.GetWord("31181");
            colCSTotal.Caption = FrmMain.GetWord("32446");
            colCSDisc.Caption = FrmMain.GetWord("319148");
            colCSTax.Caption = FrmMain.GetWord("851555");
            colCSUser.Caption = FrmMain.GetWord("96446");
            colCSDetItem.Caption = FrmMain.GetWord("32410");
            colCSDetName.Caption = FrmMain.GetWord("32412");
            colCSDetPcs.Caption = FrmMain.GetWord("31076");
            colCSDetDus.Caption = FrmMain.GetWord("31006");
            colCSDetQty.Caption = FrmMain.GetWord("32446");
            colCSDetUnit.Caption = FrmMain.GetWord("32422");
            colCSDetPrice.Caption = FrmMain.GetWord("851557");
            colCSDetPriceStr.Caption = colCSItem.Caption + " Str";
            colCSDetWarehouse.Caption = FrmMain.GetWord("31098");
            colCSCItem.Caption = colCSItem.Caption;
            colCSCDate.Caption = colCSDate.Caption;
            colCSCInvoice.Caption = colCSInvoice.Caption;
            colCSCTotal.Caption = colCSTotal.Caption;
            colCSCDisc.Caption = colCSDisc.Caption;
            colCSCUser.Caption = FrmMain.GetWord("97142");
            colCSCLastEdit.Caption = colCSUser.Caption;
            colCSCDetItem.Caption = colCSDetItem.Caption;
            colCSCDetName.Caption = colCSDetName.Caption;
            colCSCDetDus.Caption = colCSDetPcs.Caption;
            colCSCDetPcs.Caption = colCSDetDus.Caption;
            colCSCDetQty.Caption = colCSDetQty.Caption;
            colCSCDetUnit.Caption = colCSDetUnit.Caption;
            colCSCDetPrice.Caption = colCSDetPrice.Caption;
            colCSCDetWarehouse.Caption = colCSDetWarehouse.Caption;
            colCSCDetPriceStr.Caption = colCSDetPriceStr.Caption;
            if (FrmMain.pbFontChange)
            {
                generalPurpose.ControlsSizeSave(this, initialWidth, initialHeight);
            }
        }

        
        private void FrmPurchaseRTCSC_Enter(object sender, System.EventArgs e)
        {
            ReflashToolbar(toolbarState);
            PageChangeEvent();

            if (isMoving)
            {
                if (FrmMain.pbIsMaximized == false)
                {
                    isMoving = false;
                    FrmPurchaseRTCSC_SizeChanged(sender, e);
                }
            }

            if (tabMain.Visible == false)
            {
                tabMain.Visible = true;
            }
        }

        
        private void SettingOurCommand()
        {
            cmdSalesDetailLog.Connection = FrmMain.ConnectionStd;
            cmdTaxData.Connection = FrmMain.ConnectionStd;
            cmdPurchaseDetail.Connection = FrmMain.ConnectionStd;
            cmdPurchase.Connection = FrmMain.ConnectionStd;

            cmdTaxData.CommandText = "SELECT RT.TaxDate, RT.DiscRate, RT.SalesID AS InventoryId, PurchaseAmount AS AmountB, TaxAmount, 0 AS PPN, RT.TaxType, RT.LastEditby FROM PurchaseRetCS RT WHERE IfNull(RT.VoidAc, " + FrmMain.pszFalse + ") = " + FrmMain.pszFalse + " AND RT.TaxTypeId = 'TC' AND RT.VoidAc = " + FrmMain.pszFalse + " AND RT.TaxDate BETWEEN ? AND ? ORDER BY RT.TaxDate DESC";
            cmdTaxData.Parameters.Add("@StkT0", OdbcType.DateTime, 0);
            cmdTaxData.Parameters.Add("@StkT1", OdbcType.DateTime, 0);

            cmdSalesDetailLog.CommandText = "SELECT RT.TaxDate, RT.InventoryId,inv.GroupInventory, Inv.Description, '0' AS QtyOut, '0' AS QtyOutCtn, RT.QtyOut AS AmountB, RT.InventoryUnit, RT.TaxAmount AS Discount, ( RT.TaxAmount * RT.ExcTax )  AS DiscountStr,RT.LastEditby, RT.WarehouseId,RT.DiscRate FROM PurchaseRetCS RT LEFT JOIN Inventory Inv ON RT.InventoryId = Inv.InventoryId WHERE IfNull(RT.VoidAc, " + FrmMain.pszFalse + ") = " + FrmMain.pszFalse + " AND RT.TaxTypeId = 'TC' AND RT.VoidAc = " + FrmMain.pszFalse + " AND RT.TaxDate BETWEEN ? AND ?";
            cmdSalesDetailLog.Parameters.Add("@StkT0", OdbcType.DateTime, 0);
            cmdSalesDetailLog.Parameters.Add("@StkT1", OdbcType.DateTime, 0);

            cmdPurchase.CommandText = "SELECT RT.TaxDate, RT.InventoryId, RT.DiscRate, RT.SalesID AS DriverId, RT.PurchaseAmount AS SubTotal, RT.TaxAmount, RT.TaxType, RT.LastEditby FROM PurchaseRetCS RT WHERE IfNull(RT.VoidAc, " + FrmMain.pszFalse + ") = " + FrmMain.pszFalse + " AND RT.TaxTypeId = 'TC' AND RT.VoidAc = " + FrmMain.pszFalse + " AND RT.TaxDate BETWEEN ? AND ? ORDER BY RT.TaxDate DESC";
            cmdPurchase.Parameters.Add("@StkT0", OdbcType.DateTime, 0);
            cmdPurchase.Parameters.Add("@StkT1", OdbcType.DateTime, 0);

            cmdPurchaseDetail.CommandText = "SELECT RT.TaxDate, RT.InventoryId, RT.AmountB, RT.QtyOut AS QtyOutCtn, RT.TaxAmount AS QtyOut, RT.InventoryUnit, RT.TaxAmount AS Price, RT.WarehouseId, RT.DiscountStr FROM PurchaseRetCS RT WHERE IfNull(RT.VoidAc, " + FrmMain.pszFalse + ") = " + FrmMain.pszFalse + " AND RT.TaxTypeId = 'TC' AND RT.VoidAc = " + FrmMain.pszFalse + " AND RT.TaxDate BETWEEN ? AND ?";
            cmdPurchaseDetail.Parameters.Add("@StkT0", OdbcType.DateTime, 0);
            cmdPurchaseDetail.Parameters.Add("@StkT1", OdbcType.DateTime, 0);
        }
                
        
        private void ReflashToolbar(LorveNiaEnum.RefreshToolbarText Paramete1)
        {            
            generalPurpose.RefreshColor(this, Paramete1, "");
        }

        
        private void SynchronizeFormColor()
        {
            Color parentColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = parentColor;
        }

        
        private void Form_Closing(object sender, CancelEventArgs e)
        {
            GeneralPurpose pObj = generalPurpose;
            var _with1 = this;
            int Paramete1 = initialWidth;
            pObj.SaveFormState(_with1, Paramete1, initialHeight);
            this.FormSetting(true);
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseCSRTA2;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            SynchronizeFormColor();
            base.Dispose();
        }

        
        private void FormSetting(bool SaveOrRestore)
        {
            if (SaveOrRestore)
            {
                gvCS.SaveLayoutToRegistry("Setting" + this.Text + gvCS.Name);
                gvCSDetail.SaveLayoutToRegistry("Setting" + this.Text + gvCSDetail.Name);
                gvCSC.SaveLayoutToRegistry("Setting" + this.Text + gvCSC.Name);
                gvCSCDetail.SaveLayoutToRegistry("Setting" + this.Text + gvCSCDetail.Name);
            }
            else
            {
                layoutCS.Seek(0L, System.IO.SeekOrigin.Begin);
                gvCS.SaveLayoutToStream(layoutCS);
                layoutCS.Seek(0L, System.IO.SeekOrigin.Begin);
                layoutCSDetail.Seek(0L, System.IO.SeekOrigin.Begin);
                gvCSDetail.SaveLayoutToStream(layoutCSDetail);
                layoutCSDetail.Seek(0L, System.IO.SeekOrigin.Begin);

                layoutCSC.Seek(0L, System.IO.SeekOrigin.Begin);
                gvCSC.SaveLayoutToStream(layoutCSC);
                layoutCSC.Seek(0L, System.IO.SeekOrigin.Begin);
                layoutCSCDetail.Seek(0L, System.IO.SeekOrigin.Begin);
                gvCSCDetail.SaveLayoutToStream(layoutCSCDetail);
                layoutCSCDetail.Seek(0L, System.IO.SeekOrigin.Begin);
                gvCS.RestoreLayoutFromRegistry("Setting" + this.Text + gvCS.Name);
                gvCSDetail.RestoreLayoutFromRegistry("Setting" + this.Text + gvCSDetail.Name);
                gvCSC.RestoreLayoutFromRegistry("Setting" + this.Text + gvCSC.Name);
                gvCSCDetail.RestoreLayoutFromRegistry("Setting" + this.Text + gvCSCDetail.Name);
            }
        }

        
        private void gvCS_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
            {
                return;
            }
            var gridViewGroupPanelMenu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
            var ResetLayoutItem = new DevExpress.Utils.Menu.DXMenuItem("Reset Layout", ResetLayoutItem_Click);
            ResetLayoutItem.Tag = e.Menu;
            gridViewGroupPanelMenu.Items.Add(ResetLayoutItem);
        }

        
        private void ResetLayoutItem_Click(object sender, System.EventArgs e)
        {
            var dxMenuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            var gridViewGroupPanelMenu = dxMenuItem.Tag;
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    layoutCS.Seek(0L, System.IO.SeekOrigin.Begin);
                    gvCS.RestoreLayoutFromStream(layoutCS);
                    layoutCS.Seek(0L, System.IO.SeekOrigin.Begin);
                    layoutCSDetail.Seek(0L, System.IO.SeekOrigin.Begin);
                    gvCSDetail.RestoreLayoutFromStream(layoutCSDetail);
                    layoutCSDetail.Seek(0L, System.IO.SeekOrigin.Begin);
                    break;
                case 1:
                    layoutCSC.Seek(0L, System.IO.SeekOrigin.Begin);
                    gvCSC.RestoreLayoutFromStream(layoutCSC);
                    layoutCSC.Seek(0L, System.IO.SeekOrigin.Begin);
                    layoutCSCDetail.Seek(0L, System.IO.SeekOrigin.Begin);
                    gvCSCDetail.RestoreLayoutFromStream(layoutCSCDetail);
                    layoutCSCDetail.Seek(0L, System.IO.SeekOrigin.Begin);
                    break;
            }
        }

        
        #region Synchronize BackColor.

        
        private void FrmPurchaseRTCSC_BackColorChanged(object sender, System.EventArgs e)
        {
            if (backColorSyncing)
            {
                backColorSyncing = false;
                BackColor = savedBackColor;
                return;
            }
            backColorSyncing = true;
        }

        #endregion

        
        private void Button1_Click(object sender, System.EventArgs e)
        {
            RefreshData();
        }

        
        private void FrmPurchaseRTCSC_SizeChanged(object sender, System.EventArgs e)
        {
            if (isMoving)
            {
                if (!isLoading)
                {
                    return;
                }
            }

            tabMain.Visible = false;
            if (FrmMain.pbFontChange)
            {
                generalPurpose.ControlsSizeGet(this, initialWidth, initialHeight);
            }
        }

        
        private void FrmPurchaseRTCSC_ResizeEnd(object sender, System.EventArgs e)
        {
            tabMain.Visible = true;
        }

        private void FrmPurchaseRTCSC_Shown(object sender, System.EventArgs e)
        {
            FrmPurchaseRTCSC_SizeChanged(sender, e);
            tabMain.Visible = true;
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;
            if ((m.Msg == WM_SYSCOMMAND))
            {
                bool ISMaxorRestore = (m.WParam.ToInt32() & 0xFFF0) == SC_RESTORE || (m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE;
                if (ISMaxorRestore)
                {
                    FrmMain.pbIsMaximized = false;
                    if ((m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }

            base.WndProc(ref m);
        }

        private void FrmPurchaseRTCSC_Move(object sender, System.EventArgs e)
        {
            if (FrmMain.pbIsMaximized == true)
            {
                if (isMoving)
                    return;
            }
            isMoving = false;
            bool isMaximized = false;
            if (WindowState == FormWindowState.Maximized)
            {
                isMaximized = true;
            }
            Thread t = new Thread(delegate()
            {
                this.ShowTabsDelayed(isMaximized);
            });
            t.Start();
        }

        private void ShowTabsDelayed(bool PBool)
        {            
            int ISleep = 200;
            System.Threading.Thread.Sleep(ISleep);
            isMoving = PBool;

            try
            {
                tabMain.Invoke(new MethodInvoker(ShowTabs));
            }
            catch
            {
            }
        }

        private void ShowTabs()
        {
            tabMain.Visible = true;
        }

        
        private void RefreshData()
        {
            DateTime dateStart = dtpStartDate.Value.Date;
            DateTime dateEnd = dtpEndDate.Value.Date;
            dateEnd = dateEnd.AddDays(1d);
            cmdTaxData.Parameters["@StkT0"].Value = dateStart;
            cmdTaxData.Parameters["@StkT1"].Value = dateEnd;
            cmdSalesDetailLog.Parameters["@StkT0"].Value = dateStart;
            cmdSalesDetailLog.Parameters["@StkT1"].Value = dateEnd;
            cmdPurchase.Parameters["@StkT0"].Value = dateStart;
            cmdPurchase.Parameters["@StkT1"].Value = dateEnd;
            cmdPurchaseDetail.Parameters["@StkT0"].Value = dateStart;
            cmdPurchaseDetail.Parameters["@StkT1"].Value = dateEnd;

            try
            {
                if (dsInventoryData.SalesDetailLogR.Rows.Count > 0)
                {
                    dsInventoryData.SalesDetailLogR.Clear();
                }
                if (dsInventoryData.TaxDataR.Rows.Count > 0)
                {
                    dsInventoryData.TaxDataR.Clear();
                }
            }
            catch
            {
            }
            try
            {
                if (dsInventoryData.PurchaseDetailR.Rows.Count > 0)
                {
                    dsInventoryData.PurchaseDetailR.Clear();
                }
                if (dsInventoryData.PurchaseR.Rows.Count > 0)
                {
                    dsInventoryData.PurchaseR.Clear();
                }
            }
            catch
            {
            }

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsInventoryData.TaxDataR.Load(cmdTaxData.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventoryData.SalesDetailLogR.Load(cmdSalesDetailLog.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventoryData.PurchaseR.Load(cmdPurchase.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInventoryData.PurchaseDetailR.Load(cmdPurchaseDetail.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        
        private void tabMain_Click(object sender, System.EventArgs e)
        {
            PageChangeEvent();
        }

        
        private void PageChangeEvent()
        {
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvTaxDataR.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvPurchaseR.Count.ToString(FrmMain.pszNumberF);
                    break;
            }

        }

        
        private void btnDeleteCS_Click(object sender, System.EventArgs e)
        {
            DialogResult UserChoice = MessageBox.Show(FrmMain.GetWord("845585"), FrmMain.psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (UserChoice == DialogResult.Yes)
            {
                KillProcess(this.txtNumberCS.Text, this.txtUserCS.Text.Trim());
            }
        }

        
        private void btnDeleteCSC_Click(object sender, System.EventArgs e)
        {
            DialogResult UserChoice = MessageBox.Show(FrmMain.GetWord("845585"), FrmMain.psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (UserChoice == DialogResult.Yes)
            {
                KillProcess(this.txtNumberCSC.Text, this.txtUserCSC.Text.Trim());
            }
        }

        
        private void KillProcess(string lParamete1, string lParamete2)
        {
            OdbcCommand cmdDelete = new OdbcCommand();
            var _with22 = cmdDelete;
            _with22.Connection = FrmMain.ConnectionStd;
            Cursor.Current = Cursors.WaitCursor;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            _with22.CommandText = "DELETE FROM PurchaseRetCS WHERE UserIdentity = ? AND InventoryId = ?";
            _with22.Parameters.AddWithValue("@UserIdentity", lParamete2);
            _with22.Parameters.AddWithValue("@InventoryId", lParamete1);
            cmdDelete.ExecuteNonQuery();
            _with22.CommandText = "DELETE FROM PurchaseRetCSCDetail WHERE UserIdentity = ? AND InventoryIdR = ?";
            cmdDelete.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
            Cursor.Current = Cursors.Default;
        }
    }
}
