/*
 * Builds the vendor credit memo form's three tabs, binding text boxes, combos and DevExpress grids
 * to data views over typed dataset tables and attaching event handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace LorveNia
{
	public partial class FrmPurchaseDCNote : MDIForm
	{
    /// <summary>
    /// Components stay in BeginInit or SuspendLayout until the end, so bindings and grid views
    /// apply their settings once.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
      System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPurchaseDCNote));
      this.gridViewReturnDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colReturnRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colReturnVendor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colReturnAmount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colReturnTax = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colReturnTotal = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colReturnStatus = new DevExpress.XtraGrid.Columns.GridColumn();
      this.grdTransaction = new DevExpress.XtraGrid.GridControl();
      this.dvPurchaseReturn = new System.Data.DataView();
      this.dsInventory1 = new LorveNia.dsInventory();
      this.gridViewTransaction = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colTranDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTranAmount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTranReference = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTranInvoice = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repTranInvoice = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.colTranSubtotal = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTranTax = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTranTotal = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTranDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.dvPurchaseDetail = new System.Data.DataView();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.tabHeaderArea = new System.Windows.Forms.TabControl();
      this.tabHeader = new System.Windows.Forms.TabPage();
      this.panelHeader = new LorveNia.AccPanel();
      this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
      this.lblCity = new System.Windows.Forms.Label();
      this.cboRef = new System.Windows.Forms.ComboBox();
      this.contextMenuRef = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
      this.dvPurchase = new System.Data.DataView();
      this.txtDesc = new System.Windows.Forms.TextBox();
      this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
      this.lblRefNbr = new System.Windows.Forms.Label();
      this.txtRefNbr = new System.Windows.Forms.TextBox();
      this.dtpDate = new System.Windows.Forms.DateTimePicker();
      this.txtInvoice = new System.Windows.Forms.TextBox();
      this.btnVendorQuery = new System.Windows.Forms.Button();
      this.cboVendor = new System.Windows.Forms.ComboBox();
      this.dvVendor = new System.Data.DataView();
      this.dsCommon1 = new LorveNia.dsCommon();
      this.txtVendorId = new System.Windows.Forms.TextBox();
      this.lblState = new System.Windows.Forms.Label();
      this.dtpPostDate = new System.Windows.Forms.DateTimePicker();
      this.lblReferenceNo = new System.Windows.Forms.Label();
      this.lblInvoiceNbr = new System.Windows.Forms.Label();
      this.dtpTranAmt = new System.Windows.Forms.DateTimePicker();
      this.lblPostDate = new System.Windows.Forms.Label();
      this.lblTranDate = new System.Windows.Forms.Label();
      this.lblVendor = new System.Windows.Forms.Label();
      this.lblDescription = new System.Windows.Forms.Label();
      this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
      this.invoiceItemTab = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.grdInvoiceDetail = new DevExpress.XtraGrid.GridControl();
      this.gridViewInvoiceDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repItemCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.colDescr = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repDescr = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colUom = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repUom = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repUnitCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colUnitDisc = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repUnitDisc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.TextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repTax = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repTotal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colDocDesc = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colModule = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repModule = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.colRONbr = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repRONbr = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colAssignedQty = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repAssignedQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repOrderDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
      this.colItemRef = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repItemRef = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repTaxButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.tabInvoiceDetailSerial = new DevExpress.XtraTab.XtraTabPage();
      this.grdInvoiceDetailSerial = new DevExpress.XtraGrid.GridControl();
      this.gridViewSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colSerialInventory = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSerialQty = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colSerialUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialUnitCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colSerialUom = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSerialCounted = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialCounted = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.colSerialExtCost = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialExtCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colSerialExtraCost = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialExtraCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colSerialSource = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSerialRefNbr = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSerialDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSerialItemRef = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSerialUdf1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialUdf1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.colSerialUdf2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repSerialUdf2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.lblSubtotalCaption = new System.Windows.Forms.Label();
      this.lblTotalValue = new System.Windows.Forms.Label();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.lblDiscountValue = new System.Windows.Forms.Label();
      this.chkCancelled = new System.Windows.Forms.CheckBox();
      this.lblSubtotalValue = new System.Windows.Forms.Label();
      this.lblTaxCaption = new System.Windows.Forms.Label();
      this.lblTaxValue = new System.Windows.Forms.Label();
      this.lblDiscountCaption = new System.Windows.Forms.Label();
      this.lblTotalCaption = new System.Windows.Forms.Label();
      this.tabDetail = new System.Windows.Forms.TabPage();
      this.lblDocDesc = new System.Windows.Forms.Label();
      this.txtDocDesc = new System.Windows.Forms.TextBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.lblTranAmt = new System.Windows.Forms.Label();
      this.lblTranCount = new System.Windows.Forms.Label();
      this.lblSumOfUnits = new System.Windows.Forms.Label();
      this.lblStockUnit = new System.Windows.Forms.Label();
      this.cboUnitDescr = new System.Windows.Forms.ComboBox();
      this.cboTotalUnit = new System.Windows.Forms.ComboBox();
      this.txtTotalQty = new System.Windows.Forms.TextBox();
      this.txtStockQty = new System.Windows.Forms.TextBox();
      this.groupBoxMailingAddress = new System.Windows.Forms.GroupBox();
      this.lblAddressId = new System.Windows.Forms.Label();
      this.cboShopAddress = new System.Windows.Forms.ComboBox();
      this.txtShipAddr3 = new System.Windows.Forms.TextBox();
      this.txtShipPhone = new System.Windows.Forms.TextBox();
      this.txtShipOtherAttn = new System.Windows.Forms.TextBox();
      this.txtShipAddr = new System.Windows.Forms.TextBox();
      this.txtShipContact = new System.Windows.Forms.TextBox();
      this.txtShipPhone2 = new System.Windows.Forms.TextBox();
      this.txtShipName = new System.Windows.Forms.TextBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.chkTax1 = new System.Windows.Forms.CheckBox();
      this.txtDiscPct = new System.Windows.Forms.TextBox();
      this.cboSellingPerson = new System.Windows.Forms.ComboBox();
      this.lblSellingPerson = new System.Windows.Forms.Label();
      this.lblTaxOption3 = new System.Windows.Forms.Label();
      this.lblTaxOption2 = new System.Windows.Forms.Label();
      this.lblTaxOption1 = new System.Windows.Forms.Label();
      this.lblInvoiceReference = new System.Windows.Forms.Label();
      this.lblTaxOption4 = new System.Windows.Forms.Label();
      this.lblTaxAssembly = new System.Windows.Forms.Label();
      this.lblTaxCategory = new System.Windows.Forms.Label();
      this.lblTaxClass = new System.Windows.Forms.Label();
      this.lblDiscountCategory = new System.Windows.Forms.Label();
      this.lblPriceClassId = new System.Windows.Forms.Label();
      this.cboTaxOption3 = new System.Windows.Forms.ComboBox();
      this.cboTaxOption2 = new System.Windows.Forms.ComboBox();
      this.cboTaxOption1 = new System.Windows.Forms.ComboBox();
      this.txtInvoiceReference = new System.Windows.Forms.TextBox();
      this.txtTaxOption4 = new System.Windows.Forms.TextBox();
      this.txtTaxAssembly = new System.Windows.Forms.TextBox();
      this.txtTaxCalcLevel = new System.Windows.Forms.TextBox();
      this.txtTaxCatId = new System.Windows.Forms.TextBox();
      this.txtDiscountId = new System.Windows.Forms.TextBox();
      this.txtPriceClassId = new System.Windows.Forms.TextBox();
      this.tabDocument = new System.Windows.Forms.TabPage();
      this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
      this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
      this.lblEndDate = new System.Windows.Forms.Label();
      this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
      this.btnRefresh = new System.Windows.Forms.Button();
      this.lblStartDate = new System.Windows.Forms.Label();
      this.dvInventory = new System.Data.DataView();
      this.dvInventorySerial = new System.Data.DataView();
      this.dvVendorList = new System.Data.DataView();
      this.dvInventoryByDescr = new System.Data.DataView();
      this.dvInvoiceNbrCodes = new System.Data.DataView();
      this.dvTotalUnitCodes = new System.Data.DataView();
      this.dvTaxTable = new System.Data.DataView();
      this.dvPOReport = new System.Data.DataView();
      this.dvSalesTax = new System.Data.DataView();
      this.dsAccount1 = new LorveNia.dsAccount();
      this.dvGLTran = new System.Data.DataView();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewReturnDetail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdTransaction)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseReturn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewTransaction)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTranInvoice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).BeginInit();
      this.tabHeaderArea.SuspendLayout();
      this.tabHeader.SuspendLayout();
      this.panelHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
      this.splitContainerControl2.SuspendLayout();
      this.contextMenuRef.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvVendor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
      this.splitContainerControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.invoiceItemTab)).BeginInit();
      this.invoiceItemTab.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdInvoiceDetail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewInvoiceDetail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repItemCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDescr)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repUom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repQty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repUnitCost)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repUnitDisc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTotal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repModule)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRONbr)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repAssignedQty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repOrderDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repOrderDate.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repItemRef)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTaxButton)).BeginInit();
      this.tabInvoiceDetailSerial.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdInvoiceDetailSerial)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewSerial)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialQty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialUnitCost)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialCounted)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialExtCost)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialExtraCost)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialUdf1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialUdf2)).BeginInit();
      this.tabDetail.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBoxMailingAddress.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.tabDocument.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
      this.splitContainerControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvVendorList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvInventoryByDescr)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvInvoiceNbrCodes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvTotalUnitCodes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvSalesTax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).BeginInit();
      this.SuspendLayout();
      // gridViewReturnDetail
      this.gridViewReturnDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReturnRefNo,
            this.colReturnVendor,
            this.colReturnAmount,
            this.colReturnTax,
            this.colReturnTotal,
            this.colReturnStatus});
      this.gridViewReturnDetail.GridControl = this.grdTransaction;
      this.gridViewReturnDetail.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
      this.gridViewReturnDetail.Name = "gridView2";
      this.gridViewReturnDetail.OptionsBehavior.Editable = false;
      this.gridViewReturnDetail.OptionsView.ShowGroupPanel = false;
      // colReturnRefNo
      this.colReturnRefNo.Caption = "Ref No.";
      this.colReturnRefNo.FieldName = "InventoryCode";
      this.colReturnRefNo.Name = "Ref No.";
      this.colReturnRefNo.Visible = true;
      this.colReturnRefNo.VisibleIndex = 0;
      this.colReturnRefNo.Width = 109;
      // colReturnVendor
      this.colReturnVendor.Caption = "Vendor Name";
      this.colReturnVendor.FieldName = "Descr";
      this.colReturnVendor.Name = "Vendor Name";
      this.colReturnVendor.Visible = true;
      this.colReturnVendor.VisibleIndex = 1;
      this.colReturnVendor.Width = 175;
      // colReturnAmount
      this.colReturnAmount.Caption = "Amount";
      this.colReturnAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colReturnAmount.FieldName = "StkUnit";
      this.colReturnAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colReturnAmount.Name = "Amount";
      this.colReturnAmount.Visible = true;
      this.colReturnAmount.VisibleIndex = 2;
      this.colReturnAmount.Width = 92;
      // colReturnTax
      this.colReturnTax.Caption = "Tax";
      this.colReturnTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colReturnTax.FieldName = "UnitCost";
      this.colReturnTax.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colReturnTax.Name = "Tax";
      this.colReturnTax.Visible = true;
      this.colReturnTax.VisibleIndex = 3;
      this.colReturnTax.Width = 92;
      // colReturnTotal
      this.colReturnTotal.Caption = "Total";
      this.colReturnTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colReturnTotal.FieldName = "Total";
      this.colReturnTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colReturnTotal.Name = "Total";
      this.colReturnTotal.Visible = true;
      this.colReturnTotal.VisibleIndex = 4;
      this.colReturnTotal.Width = 92;
      // colReturnStatus
      this.colReturnStatus.Caption = "Status";
      this.colReturnStatus.DisplayFormat.FormatString = "n2";
      this.colReturnStatus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colReturnStatus.FieldName = "Cancelled";
      this.colReturnStatus.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colReturnStatus.Name = "Status";
      this.colReturnStatus.Visible = true;
      this.colReturnStatus.VisibleIndex = 5;
      this.colReturnStatus.Width = 95;
      // grdTransaction
      this.grdTransaction.DataSource = this.dvPurchaseReturn;
      this.grdTransaction.Dock = System.Windows.Forms.DockStyle.Fill;
      gridLevelNode1.LevelTemplate = this.gridViewReturnDetail;
      gridLevelNode1.RelationName = "Detail";
      this.grdTransaction.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
      this.grdTransaction.Location = new System.Drawing.Point(0, 0);
      this.grdTransaction.MainView = this.gridViewTransaction;
      this.grdTransaction.Name = "grdTransaction";
      this.grdTransaction.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTranInvoice});
      this.grdTransaction.Size = new System.Drawing.Size(693, 359);
      this.grdTransaction.TabIndex = 0;
      this.grdTransaction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTransaction,
            this.gridViewReturnDetail});
      // dvPurchaseReturn
      this.dvPurchaseReturn.AllowDelete = false;
      this.dvPurchaseReturn.Table = this.dsInventory1.PurchaseR;
      // dsInventory1
      this.dsInventory1.DataSetName = "dsInventory";
      this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
      this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // gridViewTransaction
      this.gridViewTransaction.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTranDate,
            this.colTranAmount,
            this.colTranReference,
            this.colTranInvoice,
            this.colTranSubtotal,
            this.colTranTax,
            this.colTranTotal,
            this.colTranDescription});
      this.gridViewTransaction.GridControl = this.grdTransaction;
      this.gridViewTransaction.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DiscAmt", this.colTranSubtotal, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxAmt00", this.colTranTax, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", this.colTranTotal, "{0:n2}")});
      this.gridViewTransaction.Name = "grdTransactionDetail";
      this.gridViewTransaction.OptionsBehavior.Editable = false;
      this.gridViewTransaction.OptionsDetail.ShowDetailTabs = false;
      this.gridViewTransaction.OptionsView.ShowFooter = true;
      this.gridViewTransaction.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewTransaction_PopupMenuShowing);
      // colTranDate
      this.colTranDate.Caption = "Date";
      this.colTranDate.FieldName = "RefNo";
      this.colTranDate.Name = "Date";
      this.colTranDate.Visible = true;
      this.colTranDate.VisibleIndex = 0;
      // colTranAmount
      this.colTranAmount.Caption = "Amount";
      this.colTranAmount.DisplayFormat.FormatString = "d";
      this.colTranAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colTranAmount.FieldName = "Amount";
      this.colTranAmount.Name = "Amount";
      this.colTranAmount.Visible = true;
      this.colTranAmount.VisibleIndex = 1;
      // colTranReference
      this.colTranReference.Caption = "Reference";
      this.colTranReference.FieldName = "DocNbr";
      this.colTranReference.Name = "Reference";
      this.colTranReference.Visible = true;
      this.colTranReference.VisibleIndex = 2;
      // colTranInvoice
      this.colTranInvoice.Caption = "Invoice #";
      this.colTranInvoice.ColumnEdit = this.repTranInvoice;
      this.colTranInvoice.FieldName = "VendorId";
      this.colTranInvoice.Name = "Invoice #";
      this.colTranInvoice.Visible = true;
      this.colTranInvoice.VisibleIndex = 3;
      this.colTranInvoice.Width = 125;
      // repTranInvoice
      this.repTranInvoice.AutoHeight = false;
      this.repTranInvoice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repTranInvoice.DisplayMember = "Descr";
      this.repTranInvoice.Name = "purchaseDetailInvoice";
      this.repTranInvoice.NullText = "";
      this.repTranInvoice.ValueMember = "CpnyID";
      // colTranSubtotal
      this.colTranSubtotal.Caption = "Subtotal";
      this.colTranSubtotal.DisplayFormat.FormatString = "n2";
      this.colTranSubtotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTranSubtotal.FieldName = "DiscAmt";
      this.colTranSubtotal.GroupFormat.FormatString = "n2";
      this.colTranSubtotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTranSubtotal.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colTranSubtotal.Name = "Subtotal";
      this.colTranSubtotal.SummaryItem.DisplayFormat = "{0:n2}";
      this.colTranSubtotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colTranSubtotal.Visible = true;
      this.colTranSubtotal.VisibleIndex = 4;
      // colTranTax
      this.colTranTax.Caption = "Tax";
      this.colTranTax.DisplayFormat.FormatString = "n2";
      this.colTranTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTranTax.FieldName = "TaxAmt00";
      this.colTranTax.GroupFormat.FormatString = "n2";
      this.colTranTax.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTranTax.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colTranTax.Name = "Tax";
      this.colTranTax.SummaryItem.DisplayFormat = "{0:n2}";
      this.colTranTax.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colTranTax.Visible = true;
      this.colTranTax.VisibleIndex = 5;
      // colTranTotal
      this.colTranTotal.Caption = "Amount";
      this.colTranTotal.DisplayFormat.FormatString = "n2";
      this.colTranTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTranTotal.FieldName = "Total";
      this.colTranTotal.GroupFormat.FormatString = "n2";
      this.colTranTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTranTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colTranTotal.Name = "Amount";
      this.colTranTotal.SummaryItem.DisplayFormat = "{0:n2}";
      this.colTranTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colTranTotal.Visible = true;
      this.colTranTotal.VisibleIndex = 6;
      // colTranDescription
      this.colTranDescription.Caption = "Description";
      this.colTranDescription.FieldName = "InvoiceNbr";
      this.colTranDescription.Name = "Description";
      this.colTranDescription.Visible = true;
      this.colTranDescription.VisibleIndex = 7;
      // dvPurchaseDetail
      this.dvPurchaseDetail.Table = this.dsInventory1.PurchaseDetail;
      // tabHeaderArea
      this.tabHeaderArea.Controls.Add(this.tabHeader);
      this.tabHeaderArea.Controls.Add(this.tabDetail);
      this.tabHeaderArea.Controls.Add(this.tabDocument);
      this.tabHeaderArea.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabHeaderArea.Location = new System.Drawing.Point(0, 0);
      this.tabHeaderArea.Name = "tabHeaderArea";
      this.tabHeaderArea.SelectedIndex = 0;
      this.tabHeaderArea.Size = new System.Drawing.Size(701, 440);
      this.tabHeaderArea.TabIndex = 0;
      this.tabHeaderArea.TabStop = false;
      this.tabHeaderArea.Click += new System.EventHandler(this.tabHeaderArea_Click);
      // tabHeader
      this.tabHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.tabHeader.Controls.Add(this.panelHeader);
      this.tabHeader.Location = new System.Drawing.Point(4, 27);
      this.tabHeader.Name = "Header";
      this.tabHeader.Size = new System.Drawing.Size(693, 409);
      this.tabHeader.TabIndex = 0;
      this.tabHeader.Text = "Header";
      // panelHeader
      this.panelHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panelHeader.Controls.Add(this.splitContainerControl2);
      this.panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelHeader.Location = new System.Drawing.Point(0, 0);
      this.panelHeader.Name = "panel1";
      this.panelHeader.Size = new System.Drawing.Size(693, 409);
      this.panelHeader.TabIndex = 0;
      // splitContainerControl2
      this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.splitContainerControl2.Appearance.Options.UseBackColor = true;
      this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
      this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerControl2.Horizontal = false;
      this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
      this.splitContainerControl2.Name = "splitContainerControl2";
      this.splitContainerControl2.Panel1.Controls.Add(this.lblCity);
      this.splitContainerControl2.Panel1.Controls.Add(this.cboRef);
      this.splitContainerControl2.Panel1.Controls.Add(this.txtDesc);
      this.splitContainerControl2.Panel1.Controls.Add(this.dtpDueDate);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblRefNbr);
      this.splitContainerControl2.Panel1.Controls.Add(this.txtRefNbr);
      this.splitContainerControl2.Panel1.Controls.Add(this.dtpDate);
      this.splitContainerControl2.Panel1.Controls.Add(this.txtInvoice);
      this.splitContainerControl2.Panel1.Controls.Add(this.btnVendorQuery);
      this.splitContainerControl2.Panel1.Controls.Add(this.cboVendor);
      this.splitContainerControl2.Panel1.Controls.Add(this.txtVendorId);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblState);
      this.splitContainerControl2.Panel1.Controls.Add(this.dtpPostDate);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblReferenceNo);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblInvoiceNbr);
      this.splitContainerControl2.Panel1.Controls.Add(this.dtpTranAmt);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblPostDate);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblTranDate);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblVendor);
      this.splitContainerControl2.Panel1.Controls.Add(this.lblDescription);
      this.splitContainerControl2.Panel1.Text = "Panel1";
      this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
      this.splitContainerControl2.Panel2.Text = "Panel2";
      this.splitContainerControl2.Size = new System.Drawing.Size(693, 409);
      this.splitContainerControl2.SplitterPosition = 136;
      this.splitContainerControl2.TabIndex = 60;
      this.splitContainerControl2.Text = "splitContainerControl2";
      // lblCity
      this.lblCity.Location = new System.Drawing.Point(261, 103);
      this.lblCity.Name = "label6";
      this.lblCity.Size = new System.Drawing.Size(56, 20);
      this.lblCity.TabIndex = 64;
      this.lblCity.Text = "City";
      this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cboRef
      this.cboRef.ContextMenuStrip = this.contextMenuRef;
      this.cboRef.DataSource = this.dvPurchase;
      this.cboRef.DisplayMember = "RefNo";
      this.cboRef.Location = new System.Drawing.Point(129, 12);
      this.cboRef.MaxLength = 15;
      this.cboRef.Name = "cboRef";
      this.cboRef.Size = new System.Drawing.Size(128, 26);
      this.cboRef.TabIndex = 0;
      this.cboRef.ValueMember = "RefNo";
      this.cboRef.SelectedIndexChanged += new System.EventHandler(this.cboRef_SelectedIndexChanged);
      this.cboRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboRef_KeyDown);
      this.cboRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboRef_KeyPress);
      this.cboRef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboRef_MouseDown);
      this.cboRef.Validating += new CancelEventHandler(this.cboRef_Validating);
      // contextMenuRef
      this.contextMenuRef.Items.AddRange(new ToolStripItem[] {
            this.menuItemEdit,
            this.menuItemNew});
      this.contextMenuRef.Name = "contextMenuStrip1";
      this.contextMenuRef.Size = new System.Drawing.Size(227, 74);
      // menuItemEdit
      this.menuItemEdit.Name = "toolStripMenuItem_Edit";
      this.menuItemEdit.Size = new System.Drawing.Size(226, 24);
      this.menuItemEdit.Text = "Edit";
      this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
      // menuItemNew
      this.menuItemNew.Name = "toolStripMenuItem_NewDon";
      this.menuItemNew.Size = new System.Drawing.Size(226, 24);
      this.menuItemNew.Text = "New";
      this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
      // dvPurchase
      this.dvPurchase.Table = this.dsInventory1.Purchase;
      // txtDesc
      this.txtDesc.Location = new System.Drawing.Point(393, 42);
      this.txtDesc.Name = "txtDesc";
      this.txtDesc.Size = new System.Drawing.Size(280, 26);
      this.txtDesc.TabIndex = 12;
      this.txtDesc.TabStop = false;
      // dtpDueDate
      this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpDueDate.Location = new System.Drawing.Point(548, 103);
      this.dtpDueDate.Name = "dtpDueDate";
      this.dtpDueDate.Size = new System.Drawing.Size(125, 26);
      this.dtpDueDate.TabIndex = 7;
      this.dtpDueDate.TabStop = false;
      this.dtpDueDate.Value = new System.DateTime(2006, 2, 2, 0, 0, 0, 0);
      this.dtpDueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
      this.dtpDueDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      // lblRefNbr
      this.lblRefNbr.Location = new System.Drawing.Point(8, 73);
      this.lblRefNbr.Name = "Ref Nbr:";
      this.lblRefNbr.Size = new System.Drawing.Size(117, 20);
      this.lblRefNbr.TabIndex = 45;
      this.lblRefNbr.Text = "Ref Nbr:";
      this.lblRefNbr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // txtRefNbr
      this.txtRefNbr.Location = new System.Drawing.Point(323, 73);
      this.txtRefNbr.Name = "txtRefNbr";
      this.txtRefNbr.Size = new System.Drawing.Size(125, 26);
      this.txtRefNbr.TabIndex = 59;
      // dtpDate
      this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpDate.Location = new System.Drawing.Point(129, 42);
      this.dtpDate.Name = "dtpDate";
      this.dtpDate.Size = new System.Drawing.Size(128, 26);
      this.dtpDate.TabIndex = 1;
      this.dtpDate.Value = new System.DateTime(2006, 2, 2, 0, 0, 0, 0);
      this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
      this.dtpDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
      this.dtpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
      this.dtpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      // txtInvoice
      this.txtInvoice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "InvoiceNbr", true));
      this.txtInvoice.Location = new System.Drawing.Point(129, 103);
      this.txtInvoice.Name = "txtInvoice";
      this.txtInvoice.Size = new System.Drawing.Size(128, 26);
      this.txtInvoice.TabIndex = 4;
      this.txtInvoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtInvoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // btnVendorQuery
      this.btnVendorQuery.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.btnVendorQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnVendorQuery.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.btnVendorQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnVendorQuery.Image")));
      this.btnVendorQuery.Location = new System.Drawing.Point(262, 73);
      this.btnVendorQuery.MaximumSize = new System.Drawing.Size(29, 24);
      this.btnVendorQuery.MinimumSize = new System.Drawing.Size(0, 24);
      this.btnVendorQuery.Name = "btnVendorQuery";
      this.btnVendorQuery.Size = new System.Drawing.Size(29, 24);
      this.btnVendorQuery.TabIndex = 3;
      this.btnVendorQuery.TabStop = false;
      this.btnVendorQuery.UseVisualStyleBackColor = false;
      this.btnVendorQuery.Click += new System.EventHandler(this.btnVendorQuery_Click);
      // cboVendor
      this.cboVendor.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "VendorId", true));
      this.cboVendor.DataSource = this.dvVendor;
      this.cboVendor.DisplayMember = "Vendor";
      this.cboVendor.Enabled = false;
      this.cboVendor.Location = new System.Drawing.Point(393, 12);
      this.cboVendor.Name = "cboVendor";
      this.cboVendor.Size = new System.Drawing.Size(280, 26);
      this.cboVendor.TabIndex = 0;
      this.cboVendor.TabStop = false;
      this.cboVendor.ValueMember = "VendorId";
      this.cboVendor.SelectedIndexChanged += new System.EventHandler(this.cboVendor_SelectedIndexChanged);
      this.cboVendor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboVendor_KeyDown);
      this.cboVendor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      this.cboVendor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboVendor_MouseDown);
      // dvVendor
      this.dvVendor.Sort = "VendorId";
      this.dvVendor.Table = this.dsCommon1.Vendor;
      // dsCommon1
      this.dsCommon1.DataSetName = "dsCommon";
      this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
      this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // txtVendorId
      this.txtVendorId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "VendorDefLocId", true));
      this.txtVendorId.Location = new System.Drawing.Point(129, 73);
      this.txtVendorId.Name = "txtVendorId";
      this.txtVendorId.Size = new System.Drawing.Size(128, 26);
      this.txtVendorId.TabIndex = 2;
      this.txtVendorId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtVendorId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVendorId_KeyPress);
      // lblState
      this.lblState.AutoEllipsis = true;
      this.lblState.Location = new System.Drawing.Point(455, 103);
      this.lblState.Name = "label7";
      this.lblState.Size = new System.Drawing.Size(88, 20);
      this.lblState.TabIndex = 61;
      this.lblState.Text = "State";
      this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // dtpPostDate
      this.dtpPostDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpPostDate.Location = new System.Drawing.Point(548, 73);
      this.dtpPostDate.Name = "dtpPostDate";
      this.dtpPostDate.Size = new System.Drawing.Size(125, 26);
      this.dtpPostDate.TabIndex = 6;
      this.dtpPostDate.TabStop = false;
      this.dtpPostDate.Value = new System.DateTime(2006, 2, 2, 0, 0, 0, 0);
      this.dtpPostDate.ValueChanged += new System.EventHandler(this.dtpPostDate_ValueChanged);
      this.dtpPostDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
      this.dtpPostDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
      this.dtpPostDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      // lblReferenceNo
      this.lblReferenceNo.Location = new System.Drawing.Point(8, 10);
      this.lblReferenceNo.Name = "Reference No:";
      this.lblReferenceNo.Size = new System.Drawing.Size(117, 20);
      this.lblReferenceNo.TabIndex = 4;
      this.lblReferenceNo.Text = "Reference No:";
      this.lblReferenceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblInvoiceNbr
      this.lblInvoiceNbr.Location = new System.Drawing.Point(8, 103);
      this.lblInvoiceNbr.Name = "Invoice Nbr:";
      this.lblInvoiceNbr.Size = new System.Drawing.Size(117, 20);
      this.lblInvoiceNbr.TabIndex = 9;
      this.lblInvoiceNbr.Text = "Invoice Nbr:";
      this.lblInvoiceNbr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // dtpTranAmt
      this.dtpTranAmt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpTranAmt.Location = new System.Drawing.Point(323, 103);
      this.dtpTranAmt.Name = "dtpTranAmt";
      this.dtpTranAmt.Size = new System.Drawing.Size(125, 26);
      this.dtpTranAmt.TabIndex = 5;
      this.dtpTranAmt.TabStop = false;
      this.dtpTranAmt.Value = new System.DateTime(2006, 2, 2, 0, 0, 0, 0);
      this.dtpTranAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
      this.dtpTranAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      // lblPostDate
      this.lblPostDate.AutoEllipsis = true;
      this.lblPostDate.Location = new System.Drawing.Point(455, 73);
      this.lblPostDate.Name = "label10";
      this.lblPostDate.Size = new System.Drawing.Size(88, 20);
      this.lblPostDate.TabIndex = 57;
      this.lblPostDate.Text = "Post Date";
      this.lblPostDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTranDate
      this.lblTranDate.Location = new System.Drawing.Point(8, 41);
      this.lblTranDate.Name = "Transaction Date:";
      this.lblTranDate.Size = new System.Drawing.Size(117, 20);
      this.lblTranDate.TabIndex = 5;
      this.lblTranDate.Text = "Transaction Date:";
      this.lblTranDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblVendor
      this.lblVendor.Location = new System.Drawing.Point(263, 10);
      this.lblVendor.Name = "Vendor:";
      this.lblVendor.Size = new System.Drawing.Size(123, 20);
      this.lblVendor.TabIndex = 7;
      this.lblVendor.Text = "Vendor:";
      this.lblVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblDescription
      this.lblDescription.Location = new System.Drawing.Point(263, 40);
      this.lblDescription.Name = "Description:";
      this.lblDescription.Size = new System.Drawing.Size(123, 20);
      this.lblDescription.TabIndex = 58;
      this.lblDescription.Text = "Description:";
      this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // splitContainerControl3
      this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
      this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
      this.splitContainerControl3.Horizontal = false;
      this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
      this.splitContainerControl3.Name = "splitContainerControl3";
      this.splitContainerControl3.Panel1.Controls.Add(this.invoiceItemTab);
      this.splitContainerControl3.Panel1.Text = "Panel1";
      this.splitContainerControl3.Panel2.Controls.Add(this.lblSubtotalCaption);
      this.splitContainerControl3.Panel2.Controls.Add(this.lblTotalValue);
      this.splitContainerControl3.Panel2.Controls.Add(this.checkBox1);
      this.splitContainerControl3.Panel2.Controls.Add(this.lblDiscountValue);
      this.splitContainerControl3.Panel2.Controls.Add(this.chkCancelled);
      this.splitContainerControl3.Panel2.Controls.Add(this.lblSubtotalValue);
      this.splitContainerControl3.Panel2.Controls.Add(this.lblTaxCaption);
      this.splitContainerControl3.Panel2.Controls.Add(this.lblTaxValue);
      this.splitContainerControl3.Panel2.Controls.Add(this.lblDiscountCaption);
      this.splitContainerControl3.Panel2.Controls.Add(this.lblTotalCaption);
      this.splitContainerControl3.Panel2.Text = "Panel2";
      this.splitContainerControl3.Size = new System.Drawing.Size(693, 267);
      this.splitContainerControl3.SplitterPosition = 66;
      this.splitContainerControl3.TabIndex = 0;
      this.splitContainerControl3.Text = "splitContainerControl3";
      // invoiceItemTab
      this.invoiceItemTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.invoiceItemTab.Location = new System.Drawing.Point(0, 0);
      this.invoiceItemTab.Name = "invoiceItemTab";
      this.invoiceItemTab.SelectedTabPage = this.xtraTabPage1;
      this.invoiceItemTab.Size = new System.Drawing.Size(693, 195);
      this.invoiceItemTab.TabIndex = 58;
      this.invoiceItemTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tabInvoiceDetailSerial});
      this.invoiceItemTab.TabStop = false;
      // xtraTabPage1
      this.xtraTabPage1.Controls.Add(this.grdInvoiceDetail);
      this.xtraTabPage1.Name = "Grid1";
      this.xtraTabPage1.Size = new System.Drawing.Size(686, 163);
      this.xtraTabPage1.Text = "Grid1";
      // grdInvoiceDetail
      this.grdInvoiceDetail.DataSource = this.dvPurchaseDetail;
      this.grdInvoiceDetail.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdInvoiceDetail.Location = new System.Drawing.Point(0, 0);
      this.grdInvoiceDetail.MainView = this.gridViewInvoiceDetail;
      this.grdInvoiceDetail.Name = "grdInvoiceDetail";
      this.grdInvoiceDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemCode,
            this.repUom,
            this.repUnitCost,
            this.repQty,
            this.repDescr,
            this.repTax,
            this.repTotal,
            this.repRONbr,
            this.repAssignedQty,
            this.repModule,
            this.repOrderDate,
            this.repItemRef,
            this.repTaxButton,
            this.repUnitDisc,
            this.TextAmount});
      this.grdInvoiceDetail.Size = new System.Drawing.Size(686, 163);
      this.grdInvoiceDetail.TabIndex = 0;
      this.grdInvoiceDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewInvoiceDetail});
      // gridViewInvoiceDetail
      this.gridViewInvoiceDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colDescr,
            this.colUom,
            this.colQty,
            this.colUnitCost,
            this.colUnitDisc,
            this.colAmount,
            this.colTax,
            this.colTotal,
            this.colDocDesc,
            this.colModule,
            this.colRONbr,
            this.colAssignedQty,
            this.colOrderDate,
            this.colItemRef});
      this.gridViewInvoiceDetail.GridControl = this.grdInvoiceDetail;
      this.gridViewInvoiceDetail.Name = "gridView3";
      this.gridViewInvoiceDetail.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
      this.gridViewInvoiceDetail.OptionsFilter.AllowFilterEditor = false;
      this.gridViewInvoiceDetail.OptionsNavigation.EnterMoveNextColumn = true;
      this.gridViewInvoiceDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.gridViewInvoiceDetail.OptionsView.RowAutoHeight = true;
      this.gridViewInvoiceDetail.OptionsView.ShowFooter = true;
      this.gridViewInvoiceDetail.OptionsView.ShowGroupPanel = false;
      this.gridViewInvoiceDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewInvoiceDetail_CustomDrawCell);
      this.gridViewInvoiceDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
      // colCode
      this.colCode.Caption = "Code";
      this.colCode.ColumnEdit = this.repItemCode;
      this.colCode.FieldName = "InventoryCode";
      this.colCode.Name = "Code";
      this.colCode.OptionsColumn.AllowEdit = false;
      this.colCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colCode.OptionsFilter.AllowFilter = false;
      this.colCode.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
      this.colCode.Visible = true;
      this.colCode.VisibleIndex = 0;
      this.colCode.Width = 99;
      // repItemCode
      this.repItemCode.AutoHeight = false;
      this.repItemCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repItemCode.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.repItemCode.Name = "purchaseDetailItemCode";
      this.repItemCode.ValidateOnEnterKey = true;
      // colDescr
      this.colDescr.Caption = "Description";
      this.colDescr.ColumnEdit = this.repDescr;
      this.colDescr.FieldName = "Descr";
      this.colDescr.Name = "Description";
      this.colDescr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colDescr.OptionsFilter.AllowFilter = false;
      this.colDescr.Visible = true;
      this.colDescr.VisibleIndex = 1;
      this.colDescr.Width = 190;
      // repDescr
      this.repDescr.AutoHeight = false;
      this.repDescr.Name = "purchaseDetailDescr";
      this.repDescr.EditValueChanged += new System.EventHandler(this.repDescr_EditValueChanged);
      // colUom
      this.colUom.Caption = "UOM";
      this.colUom.ColumnEdit = this.repUom;
      this.colUom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colUom.FieldName = "StkUnit";
      this.colUom.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colUom.Name = "UOM";
      this.colUom.OptionsColumn.AllowEdit = false;
      this.colUom.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colUom.OptionsFilter.AllowFilter = false;
      this.colUom.Visible = true;
      this.colUom.VisibleIndex = 2;
      this.colUom.Width = 51;
      // repUom
      this.repUom.AutoHeight = false;
      this.repUom.Name = "purchaseDetailUOM";
      // colQty
      this.colQty.Caption = "Qty";
      this.colQty.ColumnEdit = this.repQty;
      this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colQty.FieldName = "it_Qty";
      this.colQty.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colQty.Name = "Qty";
      this.colQty.OptionsColumn.AllowEdit = false;
      this.colQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colQty.OptionsFilter.AllowFilter = false;
      this.colQty.Visible = true;
      this.colQty.VisibleIndex = 3;
      this.colQty.Width = 52;
      // repQty
      this.repQty.AutoHeight = false;
      this.repQty.Name = "purchaseDetailQty";
      // colUnitCost
      this.colUnitCost.Caption = "Unit Cost";
      this.colUnitCost.ColumnEdit = this.repUnitCost;
      this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colUnitCost.FieldName = "UnitCost";
      this.colUnitCost.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colUnitCost.Name = "Unit Cost";
      this.colUnitCost.OptionsColumn.AllowEdit = false;
      this.colUnitCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colUnitCost.OptionsFilter.AllowFilter = false;
      this.colUnitCost.Visible = true;
      this.colUnitCost.VisibleIndex = 4;
      this.colUnitCost.Width = 70;
      // repUnitCost
      this.repUnitCost.AutoHeight = false;
      this.repUnitCost.Name = "purchaseDetailUnitCost";
      // colUnitDisc
      this.colUnitDisc.Caption = "Discount";
      this.colUnitDisc.ColumnEdit = this.repUnitDisc;
      this.colUnitDisc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colUnitDisc.FieldName = "UnitDisc";
      this.colUnitDisc.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colUnitDisc.Name = "Discount";
      this.colUnitDisc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.colUnitDisc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colUnitDisc.OptionsFilter.AllowFilter = false;
      this.colUnitDisc.Visible = true;
      this.colUnitDisc.VisibleIndex = 5;
      this.colUnitDisc.Width = 71;
      // repUnitDisc
      this.repUnitDisc.AutoHeight = false;
      this.repUnitDisc.Name = "purchaseDetail_UnitDisc";
      this.repUnitDisc.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.repUnitDisc.Leave += new System.EventHandler(this.repUnitDisc_Leave);
      // colAmount
      this.colAmount.Caption = "Amount";
      this.colAmount.ColumnEdit = this.TextAmount;
      this.colAmount.DisplayFormat.FormatString = "n2";
      this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colAmount.FieldName = "Cancelled";
      this.colAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colAmount.Name = "Amount";
      this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colAmount.OptionsFilter.AllowFilter = false;
      this.colAmount.SummaryItem.DisplayFormat = "{0:n2}";
      this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colAmount.Visible = true;
      this.colAmount.VisibleIndex = 6;
      this.colAmount.Width = 99;
      // TextAmount
      this.TextAmount.AutoHeight = false;
      this.TextAmount.Name = "purchaseDetailAmt";
      this.TextAmount.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.TextAmount.Leave += new System.EventHandler(this.TextAmount_Leave);
      // colTax
      this.colTax.Caption = "Tax";
      this.colTax.ColumnEdit = this.repTax;
      this.colTax.DisplayFormat.FormatString = "n2";
      this.colTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTax.FieldName = "TaxCalcLevel";
      this.colTax.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colTax.Name = "Tax";
      this.colTax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colTax.OptionsFilter.AllowFilter = false;
      // repTax
      this.repTax.AutoHeight = false;
      this.repTax.Name = "purchaseDetailTaxAmt00";
      this.repTax.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.repTax.Leave += new System.EventHandler(this.repTax_Leave);
      // colTotal
      this.colTotal.Caption = "Total";
      this.colTotal.ColumnEdit = this.repTotal;
      this.colTotal.DisplayFormat.FormatString = "n2";
      this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colTotal.FieldName = "Total";
      this.colTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colTotal.Name = "Total";
      this.colTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colTotal.OptionsFilter.AllowFilter = false;
      // repTotal
      this.repTotal.AutoHeight = false;
      this.repTotal.Name = "purchaseDetailTotal";
      this.repTotal.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.repTotal.Leave += new System.EventHandler(this.repTotal_Leave);
      // colDocDesc
      this.colDocDesc.Caption = "Description";
      this.colDocDesc.FieldName = "DocDesc";
      this.colDocDesc.Name = "Description";
      this.colDocDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colDocDesc.OptionsFilter.AllowFilter = false;
      // colModule
      this.colModule.Caption = "Module";
      this.colModule.ColumnEdit = this.repModule;
      this.colModule.FieldName = "Counted";
      this.colModule.Name = "Module";
      this.colModule.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colModule.OptionsFilter.AllowFilter = false;
      // repModule
      this.repModule.AutoHeight = false;
      this.repModule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repModule.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CpnyID", "CpnyID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descr", 30, "Descr")});
      this.repModule.DisplayMember = "Descr";
      this.repModule.Name = "purchDtorderNoType";
      this.repModule.NullText = "";
      this.repModule.ValueMember = "CpnyID";
      // colRONbr
      this.colRONbr.Caption = "RONbr";
      this.colRONbr.ColumnEdit = this.repRONbr;
      this.colRONbr.DisplayFormat.FormatString = "n2";
      this.colRONbr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colRONbr.FieldName = "RONbr";
      this.colRONbr.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colRONbr.Name = "RONbr";
      this.colRONbr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colRONbr.OptionsFilter.AllowFilter = false;
      // repRONbr
      this.repRONbr.AutoHeight = false;
      this.repRONbr.Name = "purDtorderNbr";
      this.repRONbr.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.repRONbr.Leave += new System.EventHandler(this.repRONbr_Leave);
      // colAssignedQty
      this.colAssignedQty.Caption = "Assigned Qty";
      this.colAssignedQty.ColumnEdit = this.repAssignedQty;
      this.colAssignedQty.DisplayFormat.FormatString = "n2";
      this.colAssignedQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colAssignedQty.FieldName = "RcvdQty";
      this.colAssignedQty.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colAssignedQty.Name = "Assigned Qty";
      this.colAssignedQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colAssignedQty.OptionsFilter.AllowFilter = false;
      // repAssignedQty
      this.repAssignedQty.AutoHeight = false;
      this.repAssignedQty.Name = "purchaseDetailAssigedQty";
      this.repAssignedQty.ReadOnly = true;
      // colOrderDate
      this.colOrderDate.Caption = "Order Date";
      this.colOrderDate.ColumnEdit = this.repOrderDate;
      this.colOrderDate.DisplayFormat.FormatString = "d";
      this.colOrderDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colOrderDate.FieldName = "OrderDate";
      this.colOrderDate.Name = "Order Date";
      this.colOrderDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colOrderDate.OptionsFilter.AllowFilter = false;
      // repOrderDate
      this.repOrderDate.AutoHeight = false;
      this.repOrderDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repOrderDate.Name = "purchDtOrderDt";
      this.repOrderDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      // colItemRef
      this.colItemRef.Caption = "Ref.1,2";
      this.colItemRef.ColumnEdit = this.repItemRef;
      this.colItemRef.FieldName = "ItemRef1";
      this.colItemRef.Name = "Ref.1,2";
      this.colItemRef.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colItemRef.OptionsFilter.AllowFilter = false;
      // repItemRef
      this.repItemRef.AutoHeight = false;
      this.repItemRef.Name = "purchaseDetailERPRef";
      // repTaxButton
      this.repTaxButton.AutoHeight = false;
      this.repTaxButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.repTaxButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repTaxButton.Name = "purchaseDetailTax";
      // tabInvoiceDetailSerial
      this.tabInvoiceDetailSerial.Controls.Add(this.grdInvoiceDetailSerial);
      this.tabInvoiceDetailSerial.Name = "Grid2";
      this.tabInvoiceDetailSerial.Size = new System.Drawing.Size(686, 163);
      this.tabInvoiceDetailSerial.Text = "Grid2";
      // grdInvoiceDetailSerial
      this.grdInvoiceDetailSerial.DataSource = this.dvPurchaseDetail;
      this.grdInvoiceDetailSerial.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdInvoiceDetailSerial.Location = new System.Drawing.Point(0, 0);
      this.grdInvoiceDetailSerial.MainView = this.gridViewSerial;
      this.grdInvoiceDetailSerial.Name = "grdInvoiceDetailSerial";
      this.grdInvoiceDetailSerial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repSerialQty,
            this.repSerialUnitCost,
            this.repSerialExtCost,
            this.repSerialExtraCost,
            this.repSerialCounted,
            this.repSerialUdf1,
            this.repSerialUdf2});
      this.grdInvoiceDetailSerial.Size = new System.Drawing.Size(686, 163);
      this.grdInvoiceDetailSerial.TabIndex = 1;
      this.grdInvoiceDetailSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSerial});
      // gridViewSerial
      this.gridViewSerial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerialInventory,
            this.colSerialQty,
            this.colSerialUnitCost,
            this.colSerialUom,
            this.colSerialCounted,
            this.colSerialExtCost,
            this.colSerialExtraCost,
            this.colSerialSource,
            this.colSerialRefNbr,
            this.colSerialDescription,
            this.colSerialItemRef,
            this.colSerialUdf1,
            this.colSerialUdf2});
      this.gridViewSerial.GridControl = this.grdInvoiceDetailSerial;
      this.gridViewSerial.Name = "gridView1";
      this.gridViewSerial.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
      this.gridViewSerial.OptionsFilter.AllowFilterEditor = false;
      this.gridViewSerial.OptionsNavigation.EnterMoveNextColumn = true;
      this.gridViewSerial.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.gridViewSerial.OptionsView.ColumnAutoWidth = false;
      this.gridViewSerial.OptionsView.RowAutoHeight = true;
      this.gridViewSerial.OptionsView.ShowGroupPanel = false;
      this.gridViewSerial.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
      // colSerialInventory
      this.colSerialInventory.Caption = "Inventory";
      this.colSerialInventory.FieldName = "InventoryCode";
      this.colSerialInventory.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
      this.colSerialInventory.Name = "Inventory";
      this.colSerialInventory.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialInventory.OptionsColumn.ReadOnly = true;
      this.colSerialInventory.OptionsFilter.AllowFilter = false;
      this.colSerialInventory.Visible = true;
      this.colSerialInventory.VisibleIndex = 0;
      this.colSerialInventory.Width = 111;
      // colSerialQty
      this.colSerialQty.Caption = "Qty";
      this.colSerialQty.ColumnEdit = this.repSerialQty;
      this.colSerialQty.DisplayFormat.FormatString = "n2";
      this.colSerialQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colSerialQty.FieldName = "TaxCalcLevel";
      this.colSerialQty.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colSerialQty.Name = "Qty";
      this.colSerialQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialQty.OptionsFilter.AllowFilter = false;
      this.colSerialQty.Visible = true;
      this.colSerialQty.VisibleIndex = 1;
      // repSerialQty
      this.repSerialQty.AutoHeight = false;
      this.repSerialQty.Name = "serialNbrQty";
      this.repSerialQty.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.repSerialQty.Leave += new System.EventHandler(this.repSerialQty_Leave);
      // colSerialUnitCost
      this.colSerialUnitCost.Caption = "Unit Cost";
      this.colSerialUnitCost.ColumnEdit = this.repSerialUnitCost;
      this.colSerialUnitCost.DisplayFormat.FormatString = "n2";
      this.colSerialUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colSerialUnitCost.FieldName = "Total";
      this.colSerialUnitCost.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colSerialUnitCost.Name = "Unit Cost";
      this.colSerialUnitCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialUnitCost.OptionsFilter.AllowFilter = false;
      this.colSerialUnitCost.Visible = true;
      this.colSerialUnitCost.VisibleIndex = 2;
      // repSerialUnitCost
      this.repSerialUnitCost.AutoHeight = false;
      this.repSerialUnitCost.Name = "serialNbrUnitCost";
      this.repSerialUnitCost.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.repSerialUnitCost.Leave += new System.EventHandler(this.repSerialUnitCost_Leave);
      // colSerialUom
      this.colSerialUom.Caption = "UOM";
      this.colSerialUom.FieldName = "DocDesc";
      this.colSerialUom.Name = "UOM";
      this.colSerialUom.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialUom.OptionsFilter.AllowFilter = false;
      this.colSerialUom.Visible = true;
      this.colSerialUom.VisibleIndex = 3;
      // colSerialCounted
      this.colSerialCounted.Caption = "Counted";
      this.colSerialCounted.ColumnEdit = this.repSerialCounted;
      this.colSerialCounted.FieldName = "Counted";
      this.colSerialCounted.Name = "Counted";
      this.colSerialCounted.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialCounted.OptionsFilter.AllowFilter = false;
      this.colSerialCounted.Visible = true;
      this.colSerialCounted.VisibleIndex = 4;
      // repSerialCounted
      this.repSerialCounted.AutoHeight = false;
      this.repSerialCounted.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repSerialCounted.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CpnyID", "CpnyID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descr", 30, "Descr")});
      this.repSerialCounted.DisplayMember = "Descr";
      this.repSerialCounted.Name = "serialNbrOrderNoType";
      this.repSerialCounted.NullText = "";
      this.repSerialCounted.ValueMember = "CpnyID";
      // colSerialExtCost
      this.colSerialExtCost.Caption = "Ext. Cost";
      this.colSerialExtCost.ColumnEdit = this.repSerialExtCost;
      this.colSerialExtCost.DisplayFormat.FormatString = "n2";
      this.colSerialExtCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colSerialExtCost.FieldName = "RONbr";
      this.colSerialExtCost.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colSerialExtCost.Name = "Ext. Cost";
      this.colSerialExtCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialExtCost.OptionsFilter.AllowFilter = false;
      this.colSerialExtCost.Visible = true;
      this.colSerialExtCost.VisibleIndex = 5;
      // repSerialExtCost
      this.repSerialExtCost.AutoHeight = false;
      this.repSerialExtCost.Name = "serialNbrDiscAmt";
      this.repSerialExtCost.EditValueChanged += new System.EventHandler(this.Repository_EditValueChanged);
      this.repSerialExtCost.Leave += new System.EventHandler(this.repSerialExtCost_Leave);
      // colSerialExtraCost
      this.colSerialExtraCost.Caption = "Extra Cost";
      this.colSerialExtraCost.ColumnEdit = this.repSerialExtraCost;
      this.colSerialExtraCost.DisplayFormat.FormatString = "n2";
      this.colSerialExtraCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colSerialExtraCost.FieldName = "RcvdQty";
      this.colSerialExtraCost.ImageAlignment = System.Drawing.StringAlignment.Far;
      this.colSerialExtraCost.Name = "Extra Cost";
      this.colSerialExtraCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialExtraCost.OptionsColumn.ReadOnly = true;
      this.colSerialExtraCost.OptionsFilter.AllowFilter = false;
      this.colSerialExtraCost.Visible = true;
      this.colSerialExtraCost.VisibleIndex = 6;
      // repSerialExtraCost
      this.repSerialExtraCost.AutoHeight = false;
      this.repSerialExtraCost.Name = "serialNbrTax";
      this.repSerialExtraCost.ReadOnly = true;
      // colSerialSource
      this.colSerialSource.Caption = "Source";
      this.colSerialSource.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colSerialSource.FieldName = "CpnyId";
      this.colSerialSource.Name = "Source";
      this.colSerialSource.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialSource.OptionsColumn.ReadOnly = true;
      this.colSerialSource.OptionsFilter.AllowFilter = false;
      this.colSerialSource.Visible = true;
      this.colSerialSource.VisibleIndex = 7;
      // colSerialRefNbr
      this.colSerialRefNbr.Caption = "Ref Nbr.";
      this.colSerialRefNbr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colSerialRefNbr.FieldName = "RefNbr";
      this.colSerialRefNbr.Name = "Ref Nbr.";
      this.colSerialRefNbr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialRefNbr.OptionsColumn.ReadOnly = true;
      this.colSerialRefNbr.OptionsFilter.AllowFilter = false;
      this.colSerialRefNbr.Visible = true;
      this.colSerialRefNbr.VisibleIndex = 8;
      // colSerialDescription
      this.colSerialDescription.Caption = "Description";
      this.colSerialDescription.DisplayFormat.FormatString = "d";
      this.colSerialDescription.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colSerialDescription.FieldName = "OrderDate";
      this.colSerialDescription.Name = "Description";
      this.colSerialDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialDescription.OptionsFilter.AllowFilter = false;
      this.colSerialDescription.Visible = true;
      this.colSerialDescription.VisibleIndex = 9;
      // colSerialItemRef
      this.colSerialItemRef.Caption = "Ref.1,2";
      this.colSerialItemRef.FieldName = "ItemRef1";
      this.colSerialItemRef.Name = "Ref.1,2";
      this.colSerialItemRef.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialItemRef.OptionsFilter.AllowFilter = false;
      this.colSerialItemRef.Visible = true;
      this.colSerialItemRef.VisibleIndex = 10;
      // colSerialUdf1
      this.colSerialUdf1.Caption = "UDF 1";
      this.colSerialUdf1.ColumnEdit = this.repSerialUdf1;
      this.colSerialUdf1.FieldName = "UDF1";
      this.colSerialUdf1.Name = "UDF 1";
      this.colSerialUdf1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialUdf1.OptionsFilter.AllowFilter = false;
      this.colSerialUdf1.Visible = true;
      this.colSerialUdf1.VisibleIndex = 11;
      // repSerialUdf1
      this.repSerialUdf1.AutoHeight = false;
      this.repSerialUdf1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repSerialUdf1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CpnyID", "CpnyID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descr", 30, "Descr")});
      this.repSerialUdf1.DisplayMember = "Descr";
      this.repSerialUdf1.Name = "serialNbrUDF1";
      this.repSerialUdf1.NullText = "";
      this.repSerialUdf1.ValueMember = "CpnyID";
      // colSerialUdf2
      this.colSerialUdf2.Caption = "UDF 2";
      this.colSerialUdf2.ColumnEdit = this.repSerialUdf2;
      this.colSerialUdf2.FieldName = "UDF2";
      this.colSerialUdf2.Name = "UDF 2";
      this.colSerialUdf2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.colSerialUdf2.OptionsFilter.AllowFilter = false;
      this.colSerialUdf2.Visible = true;
      this.colSerialUdf2.VisibleIndex = 12;
      // repSerialUdf2
      this.repSerialUdf2.AutoHeight = false;
      this.repSerialUdf2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repSerialUdf2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CpnyID", "CpnyID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descr", 30, "Descr")});
      this.repSerialUdf2.DisplayMember = "Descr";
      this.repSerialUdf2.Name = "serialNbrUDF2";
      this.repSerialUdf2.NullText = "";
      this.repSerialUdf2.ValueMember = "CpnyID";
      // lblSubtotalCaption
      this.lblSubtotalCaption.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSubtotalCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblSubtotalCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSubtotalCaption.Location = new System.Drawing.Point(11, 9);
      this.lblSubtotalCaption.Name = "Subtotal";
      this.lblSubtotalCaption.Size = new System.Drawing.Size(95, 23);
      this.lblSubtotalCaption.TabIndex = 18;
      this.lblSubtotalCaption.Text = "Subtotal";
      this.lblSubtotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // lblTotalValue
      this.lblTotalValue.BackColor = System.Drawing.Color.Black;
      this.lblTotalValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblTotalValue.Font = new System.Drawing.Font("Tahoma", 10F);
      this.lblTotalValue.ForeColor = System.Drawing.Color.LawnGreen;
      this.lblTotalValue.Location = new System.Drawing.Point(296, 32);
      this.lblTotalValue.Name = "label14";
      this.lblTotalValue.Size = new System.Drawing.Size(122, 23);
      this.lblTotalValue.TabIndex = 24;
      this.lblTotalValue.Text = "0.00";
      this.lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // checkBox1
      this.checkBox1.BackColor = System.Drawing.Color.Transparent;
      this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "Taxed", true));
      this.checkBox1.Location = new System.Drawing.Point(430, 16);
      this.checkBox1.Name = "Tax Invoice";
      this.checkBox1.Size = new System.Drawing.Size(105, 20);
      this.checkBox1.TabIndex = 0;
      this.checkBox1.TabStop = false;
      this.checkBox1.Text = "Tax Invoice";
      this.checkBox1.UseVisualStyleBackColor = false;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
      this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
      this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
      this.checkBox1.Leave += new System.EventHandler(this.CheckBox_Leave);
      this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
      // lblDiscountValue
      this.lblDiscountValue.BackColor = System.Drawing.SystemColors.Info;
      this.lblDiscountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblDiscountValue.ForeColor = System.Drawing.SystemColors.InfoText;
      this.lblDiscountValue.Location = new System.Drawing.Point(106, 32);
      this.lblDiscountValue.Name = "label15";
      this.lblDiscountValue.Size = new System.Drawing.Size(95, 23);
      this.lblDiscountValue.TabIndex = 23;
      this.lblDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // chkCancelled
      this.chkCancelled.BackColor = System.Drawing.Color.Transparent;
      this.chkCancelled.Checked = true;
      this.chkCancelled.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkCancelled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "Cancelled", true));
      this.chkCancelled.Location = new System.Drawing.Point(539, 16);
      this.chkCancelled.Name = "Cancelled";
      this.chkCancelled.Size = new System.Drawing.Size(127, 20);
      this.chkCancelled.TabIndex = 0;
      this.chkCancelled.TabStop = false;
      this.chkCancelled.Text = "Cancelled";
      this.chkCancelled.UseVisualStyleBackColor = false;
      this.chkCancelled.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
      this.chkCancelled.Enter += new System.EventHandler(this.CheckBox_Enter);
      this.chkCancelled.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
      this.chkCancelled.Leave += new System.EventHandler(this.CheckBox_Leave);
      this.chkCancelled.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
      // lblSubtotalValue
      this.lblSubtotalValue.BackColor = System.Drawing.SystemColors.Info;
      this.lblSubtotalValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblSubtotalValue.ForeColor = System.Drawing.SystemColors.InfoText;
      this.lblSubtotalValue.Location = new System.Drawing.Point(11, 32);
      this.lblSubtotalValue.Name = "label16";
      this.lblSubtotalValue.Size = new System.Drawing.Size(95, 23);
      this.lblSubtotalValue.TabIndex = 22;
      this.lblSubtotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxCaption
      this.lblTaxCaption.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblTaxCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblTaxCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblTaxCaption.Location = new System.Drawing.Point(201, 9);
      this.lblTaxCaption.Name = "Tax";
      this.lblTaxCaption.Size = new System.Drawing.Size(95, 23);
      this.lblTaxCaption.TabIndex = 17;
      this.lblTaxCaption.Text = "Tax";
      this.lblTaxCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // lblTaxValue
      this.lblTaxValue.BackColor = System.Drawing.SystemColors.Info;
      this.lblTaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblTaxValue.ForeColor = System.Drawing.SystemColors.InfoText;
      this.lblTaxValue.Location = new System.Drawing.Point(201, 32);
      this.lblTaxValue.Name = "label17";
      this.lblTaxValue.Size = new System.Drawing.Size(95, 23);
      this.lblTaxValue.TabIndex = 21;
      this.lblTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblDiscountCaption
      this.lblDiscountCaption.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblDiscountCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblDiscountCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblDiscountCaption.Location = new System.Drawing.Point(106, 9);
      this.lblDiscountCaption.Name = "Discount";
      this.lblDiscountCaption.Size = new System.Drawing.Size(95, 23);
      this.lblDiscountCaption.TabIndex = 19;
      this.lblDiscountCaption.Text = "Discount";
      this.lblDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // lblTotalCaption
      this.lblTotalCaption.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblTotalCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblTotalCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblTotalCaption.Location = new System.Drawing.Point(296, 9);
      this.lblTotalCaption.Name = "Total";
      this.lblTotalCaption.Size = new System.Drawing.Size(122, 23);
      this.lblTotalCaption.TabIndex = 20;
      this.lblTotalCaption.Text = "Total";
      this.lblTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // tabDetail
      this.tabDetail.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.tabDetail.Controls.Add(this.lblDocDesc);
      this.tabDetail.Controls.Add(this.txtDocDesc);
      this.tabDetail.Controls.Add(this.groupBox4);
      this.tabDetail.Controls.Add(this.groupBoxMailingAddress);
      this.tabDetail.Controls.Add(this.groupBox2);
      this.tabDetail.Location = new System.Drawing.Point(4, 27);
      this.tabDetail.Name = "Detail";
      this.tabDetail.Size = new System.Drawing.Size(693, 409);
      this.tabDetail.TabIndex = 1;
      this.tabDetail.Text = "Detail";
      this.tabDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
      // lblDocDesc
      this.lblDocDesc.BackColor = System.Drawing.Color.Transparent;
      this.lblDocDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblDocDesc.Location = new System.Drawing.Point(18, 358);
      this.lblDocDesc.Name = "Description:";
      this.lblDocDesc.Size = new System.Drawing.Size(147, 20);
      this.lblDocDesc.TabIndex = 13;
      this.lblDocDesc.Text = "Description:";
      this.lblDocDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // txtDocDesc
      this.txtDocDesc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "DocNbr", true));
      this.txtDocDesc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.txtDocDesc.Location = new System.Drawing.Point(172, 359);
      this.txtDocDesc.Multiline = true;
      this.txtDocDesc.Name = "txtDocDesc";
      this.txtDocDesc.ReadOnly = true;
      this.txtDocDesc.Size = new System.Drawing.Size(501, 42);
      this.txtDocDesc.TabIndex = 9;
      this.txtDocDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtDocDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // groupBox4
      this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
      this.groupBox4.Controls.Add(this.lblTranAmt);
      this.groupBox4.Controls.Add(this.lblTranCount);
      this.groupBox4.Controls.Add(this.lblSumOfUnits);
      this.groupBox4.Controls.Add(this.lblStockUnit);
      this.groupBox4.Controls.Add(this.cboUnitDescr);
      this.groupBox4.Controls.Add(this.cboTotalUnit);
      this.groupBox4.Controls.Add(this.txtTotalQty);
      this.groupBox4.Controls.Add(this.txtStockQty);
      this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.groupBox4.Location = new System.Drawing.Point(378, 212);
      this.groupBox4.Name = "Current Period Totals";
      this.groupBox4.Size = new System.Drawing.Size(295, 141);
      this.groupBox4.TabIndex = 2;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Current Period Totals";
      // lblTranAmt
      this.lblTranAmt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTranAmt.Location = new System.Drawing.Point(9, 109);
      this.lblTranAmt.Name = "Tran Amt:";
      this.lblTranAmt.Size = new System.Drawing.Size(126, 20);
      this.lblTranAmt.TabIndex = 15;
      this.lblTranAmt.Text = "Tran Amt:";
      this.lblTranAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTranCount
      this.lblTranCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTranCount.Location = new System.Drawing.Point(9, 78);
      this.lblTranCount.Name = "Tran Count:";
      this.lblTranCount.Size = new System.Drawing.Size(126, 20);
      this.lblTranCount.TabIndex = 14;
      this.lblTranCount.Text = "Tran Count:";
      this.lblTranCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblSumOfUnits
      this.lblSumOfUnits.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblSumOfUnits.Location = new System.Drawing.Point(9, 49);
      this.lblSumOfUnits.Name = "Sum of Units:";
      this.lblSumOfUnits.Size = new System.Drawing.Size(126, 20);
      this.lblSumOfUnits.TabIndex = 13;
      this.lblSumOfUnits.Text = "Sum of Units:";
      this.lblSumOfUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblStockUnit
      this.lblStockUnit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblStockUnit.Location = new System.Drawing.Point(9, 21);
      this.lblStockUnit.Name = "Stock Unit:";
      this.lblStockUnit.Size = new System.Drawing.Size(126, 20);
      this.lblStockUnit.TabIndex = 12;
      this.lblStockUnit.Text = "Stock Unit:";
      this.lblStockUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cboUnitDescr
      this.cboUnitDescr.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "UnitDescr", true));
      this.cboUnitDescr.DisplayMember = "UnitDesc";
      this.cboUnitDescr.ItemHeight = 18;
      this.cboUnitDescr.Location = new System.Drawing.Point(139, 110);
      this.cboUnitDescr.Name = "cboTotalUnit";
      this.cboUnitDescr.Size = new System.Drawing.Size(130, 26);
      this.cboUnitDescr.TabIndex = 3;
      this.cboUnitDescr.ValueMember = "Code";
      this.cboUnitDescr.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
      this.cboUnitDescr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
      this.cboUnitDescr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      this.cboUnitDescr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
      // cboTotalUnit
      this.cboTotalUnit.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "TotalUnit", true));
      this.cboTotalUnit.DisplayMember = "Descr";
      this.cboTotalUnit.ItemHeight = 18;
      this.cboTotalUnit.Location = new System.Drawing.Point(139, 79);
      this.cboTotalUnit.Name = "cboTotalUnit";
      this.cboTotalUnit.Size = new System.Drawing.Size(130, 26);
      this.cboTotalUnit.TabIndex = 2;
      this.cboTotalUnit.ValueMember = "CpnyID";
      this.cboTotalUnit.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
      this.cboTotalUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
      this.cboTotalUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      this.cboTotalUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
      // txtTotalQty
      this.txtTotalQty.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "TotalQty", true));
      this.txtTotalQty.Location = new System.Drawing.Point(139, 50);
      this.txtTotalQty.Name = "columnTotalQty";
      this.txtTotalQty.Size = new System.Drawing.Size(130, 26);
      this.txtTotalQty.TabIndex = 1;
      this.txtTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtTotalQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtTotalQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      this.txtTotalQty.Validated += new System.EventHandler(this.Quantity_Validated);
      // txtStockQty
      this.txtStockQty.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "StockQty", true));
      this.txtStockQty.Location = new System.Drawing.Point(139, 21);
      this.txtStockQty.Name = "columnStockQty";
      this.txtStockQty.Size = new System.Drawing.Size(130, 26);
      this.txtStockQty.TabIndex = 0;
      this.txtStockQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtStockQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtStockQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      this.txtStockQty.Validated += new System.EventHandler(this.Quantity_Validated);
      // groupBoxMailingAddress
      this.groupBoxMailingAddress.BackColor = System.Drawing.Color.WhiteSmoke;
      this.groupBoxMailingAddress.Controls.Add(this.lblAddressId);
      this.groupBoxMailingAddress.Controls.Add(this.cboShopAddress);
      this.groupBoxMailingAddress.Controls.Add(this.txtShipAddr3);
      this.groupBoxMailingAddress.Controls.Add(this.txtShipPhone);
      this.groupBoxMailingAddress.Controls.Add(this.txtShipOtherAttn);
      this.groupBoxMailingAddress.Controls.Add(this.txtShipAddr);
      this.groupBoxMailingAddress.Controls.Add(this.txtShipContact);
      this.groupBoxMailingAddress.Controls.Add(this.txtShipPhone2);
      this.groupBoxMailingAddress.Controls.Add(this.txtShipName);
      this.groupBoxMailingAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBoxMailingAddress.Location = new System.Drawing.Point(378, 2);
      this.groupBoxMailingAddress.Name = "groupBox3";
      this.groupBoxMailingAddress.Size = new System.Drawing.Size(295, 210);
      this.groupBoxMailingAddress.TabIndex = 1;
      this.groupBoxMailingAddress.TabStop = false;
      this.groupBoxMailingAddress.Text = "Mailing Address";
      // lblAddressId
      this.lblAddressId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblAddressId.Location = new System.Drawing.Point(14, 19);
      this.lblAddressId.Name = "Address ID:";
      this.lblAddressId.Size = new System.Drawing.Size(126, 19);
      this.lblAddressId.TabIndex = 20;
      this.lblAddressId.Text = "Address ID:";
      this.lblAddressId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cboShopAddress
      this.cboShopAddress.Location = new System.Drawing.Point(143, 17);
      this.cboShopAddress.Name = "cboShopAddress";
      this.cboShopAddress.Size = new System.Drawing.Size(149, 26);
      this.cboShopAddress.TabIndex = 0;
      this.cboShopAddress.TabStop = false;
      // txtShipAddr3
      this.txtShipAddr3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ShipAddr3", true));
      this.txtShipAddr3.Location = new System.Drawing.Point(16, 177);
      this.txtShipAddr3.Name = "columnShopAddr3";
      this.txtShipAddr3.Size = new System.Drawing.Size(275, 26);
      this.txtShipAddr3.TabIndex = 6;
      this.txtShipAddr3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtShipAddr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtShipPhone
      this.txtShipPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ShipPhone", true));
      this.txtShipPhone.Location = new System.Drawing.Point(182, 151);
      this.txtShipPhone.Name = "columnShopPhone";
      this.txtShipPhone.Size = new System.Drawing.Size(109, 26);
      this.txtShipPhone.TabIndex = 5;
      this.txtShipPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtShipPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtShipOtherAttn
      this.txtShipOtherAttn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ShipOthAttn", true));
      this.txtShipOtherAttn.Location = new System.Drawing.Point(16, 151);
      this.txtShipOtherAttn.Name = "columnShopOtherAttn";
      this.txtShipOtherAttn.Size = new System.Drawing.Size(166, 26);
      this.txtShipOtherAttn.TabIndex = 4;
      this.txtShipOtherAttn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtShipOtherAttn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtShipAddr
      this.txtShipAddr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ShipAddr", true));
      this.txtShipAddr.Location = new System.Drawing.Point(16, 125);
      this.txtShipAddr.Name = "columnShopAddr1";
      this.txtShipAddr.Size = new System.Drawing.Size(275, 26);
      this.txtShipAddr.TabIndex = 3;
      this.txtShipAddr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtShipAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtShipContact
      this.txtShipContact.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ShipContact", true));
      this.txtShipContact.Location = new System.Drawing.Point(16, 99);
      this.txtShipContact.Name = "columnShopContact";
      this.txtShipContact.Size = new System.Drawing.Size(275, 26);
      this.txtShipContact.TabIndex = 2;
      this.txtShipContact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtShipContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtShipPhone2
      this.txtShipPhone2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ShipPhone", true));
      this.txtShipPhone2.Location = new System.Drawing.Point(16, 73);
      this.txtShipPhone2.Name = "columnShopPhone2";
      this.txtShipPhone2.Size = new System.Drawing.Size(275, 26);
      this.txtShipPhone2.TabIndex = 1;
      this.txtShipPhone2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtShipPhone2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtShipName
      this.txtShipName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ShipName", true));
      this.txtShipName.Location = new System.Drawing.Point(16, 47);
      this.txtShipName.Name = "columnShopNameB";
      this.txtShipName.Size = new System.Drawing.Size(275, 26);
      this.txtShipName.TabIndex = 0;
      this.txtShipName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtShipName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // groupBox2
      this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
      this.groupBox2.Controls.Add(this.chkTax1);
      this.groupBox2.Controls.Add(this.txtDiscPct);
      this.groupBox2.Controls.Add(this.cboSellingPerson);
      this.groupBox2.Controls.Add(this.lblSellingPerson);
      this.groupBox2.Controls.Add(this.lblTaxOption3);
      this.groupBox2.Controls.Add(this.lblTaxOption2);
      this.groupBox2.Controls.Add(this.lblTaxOption1);
      this.groupBox2.Controls.Add(this.lblInvoiceReference);
      this.groupBox2.Controls.Add(this.lblTaxOption4);
      this.groupBox2.Controls.Add(this.lblTaxAssembly);
      this.groupBox2.Controls.Add(this.lblTaxCategory);
      this.groupBox2.Controls.Add(this.lblTaxClass);
      this.groupBox2.Controls.Add(this.lblDiscountCategory);
      this.groupBox2.Controls.Add(this.lblPriceClassId);
      this.groupBox2.Controls.Add(this.cboTaxOption3);
      this.groupBox2.Controls.Add(this.cboTaxOption2);
      this.groupBox2.Controls.Add(this.cboTaxOption1);
      this.groupBox2.Controls.Add(this.txtInvoiceReference);
      this.groupBox2.Controls.Add(this.txtTaxOption4);
      this.groupBox2.Controls.Add(this.txtTaxAssembly);
      this.groupBox2.Controls.Add(this.txtTaxCalcLevel);
      this.groupBox2.Controls.Add(this.txtTaxCatId);
      this.groupBox2.Controls.Add(this.txtDiscountId);
      this.groupBox2.Controls.Add(this.txtPriceClassId);
      this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox2.Location = new System.Drawing.Point(17, 2);
      this.groupBox2.Name = "Sales Account";
      this.groupBox2.Size = new System.Drawing.Size(355, 352);
      this.groupBox2.TabIndex = 0;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Sales Account";
      // chkTax1
      this.chkTax1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "TaxID00", true));
      this.chkTax1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.chkTax1.Location = new System.Drawing.Point(225, 173);
      this.chkTax1.Name = "checkTax1";
      this.chkTax1.Size = new System.Drawing.Size(126, 20);
      this.chkTax1.TabIndex = 0;
      this.chkTax1.TabStop = false;
      this.chkTax1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
      this.chkTax1.Enter += new System.EventHandler(this.CheckBox_Enter);
      this.chkTax1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
      this.chkTax1.Leave += new System.EventHandler(this.CheckBox_Leave);
      this.chkTax1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
      // txtDiscPct
      this.txtDiscPct.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "DiscPct", true));
      this.txtDiscPct.Location = new System.Drawing.Point(287, 320);
      this.txtDiscPct.Name = "columnDiscPct";
      this.txtDiscPct.Size = new System.Drawing.Size(62, 26);
      this.txtDiscPct.TabIndex = 0;
      this.txtDiscPct.TabStop = false;
      this.txtDiscPct.Text = "0.00";
      this.txtDiscPct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtDiscPct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtDiscPct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscPct_KeyPress);
      this.txtDiscPct.Validated += new System.EventHandler(this.txtDiscPct_Validated);
      // cboSellingPerson
      this.cboSellingPerson.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "SlsperId", true));
      this.cboSellingPerson.DisplayMember = "Descr";
      this.cboSellingPerson.DropDownWidth = 300;
      this.cboSellingPerson.Location = new System.Drawing.Point(155, 320);
      this.cboSellingPerson.Name = "cboSellingPerson";
      this.cboSellingPerson.Size = new System.Drawing.Size(130, 26);
      this.cboSellingPerson.TabIndex = 8;
      this.cboSellingPerson.ValueMember = "CpnyID";
      this.cboSellingPerson.SelectedIndexChanged += new System.EventHandler(this.cboSellingPerson_SelectedIndexChanged);
      this.cboSellingPerson.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
      this.cboSellingPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      this.cboSellingPerson.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
      // lblSellingPerson
      this.lblSellingPerson.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblSellingPerson.Location = new System.Drawing.Point(12, 318);
      this.lblSellingPerson.Name = "Selling Person:";
      this.lblSellingPerson.Size = new System.Drawing.Size(136, 20);
      this.lblSellingPerson.TabIndex = 21;
      this.lblSellingPerson.Text = "Selling Person:";
      this.lblSellingPerson.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxOption3
      this.lblTaxOption3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTaxOption3.Location = new System.Drawing.Point(12, 289);
      this.lblTaxOption3.Name = "Tax Option 3:";
      this.lblTaxOption3.Size = new System.Drawing.Size(136, 20);
      this.lblTaxOption3.TabIndex = 19;
      this.lblTaxOption3.Text = "Tax Option 3:";
      this.lblTaxOption3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxOption2
      this.lblTaxOption2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTaxOption2.Location = new System.Drawing.Point(12, 259);
      this.lblTaxOption2.Name = "Tax Option 2:";
      this.lblTaxOption2.Size = new System.Drawing.Size(136, 20);
      this.lblTaxOption2.TabIndex = 18;
      this.lblTaxOption2.Text = "Tax Option 2:";
      this.lblTaxOption2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxOption1
      this.lblTaxOption1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTaxOption1.Location = new System.Drawing.Point(12, 229);
      this.lblTaxOption1.Name = "Tax Option 1:";
      this.lblTaxOption1.Size = new System.Drawing.Size(136, 20);
      this.lblTaxOption1.TabIndex = 17;
      this.lblTaxOption1.Text = "Tax Option 1:";
      this.lblTaxOption1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblInvoiceReference
      this.lblInvoiceReference.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblInvoiceReference.Location = new System.Drawing.Point(12, 199);
      this.lblInvoiceReference.Name = "Invoice Reference:";
      this.lblInvoiceReference.Size = new System.Drawing.Size(136, 20);
      this.lblInvoiceReference.TabIndex = 16;
      this.lblInvoiceReference.Text = "Invoice Reference:";
      this.lblInvoiceReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxOption4
      this.lblTaxOption4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTaxOption4.Location = new System.Drawing.Point(12, 169);
      this.lblTaxOption4.Name = "Tax Option 4:";
      this.lblTaxOption4.Size = new System.Drawing.Size(136, 20);
      this.lblTaxOption4.TabIndex = 15;
      this.lblTaxOption4.Text = "Tax Option 4:";
      this.lblTaxOption4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxAssembly
      this.lblTaxAssembly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTaxAssembly.Location = new System.Drawing.Point(12, 138);
      this.lblTaxAssembly.Name = "Tax Assembly:";
      this.lblTaxAssembly.Size = new System.Drawing.Size(136, 20);
      this.lblTaxAssembly.TabIndex = 14;
      this.lblTaxAssembly.Text = "Tax Assembly:";
      this.lblTaxAssembly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxCategory
      this.lblTaxCategory.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTaxCategory.Location = new System.Drawing.Point(12, 107);
      this.lblTaxCategory.Name = "Tax Category:";
      this.lblTaxCategory.Size = new System.Drawing.Size(136, 20);
      this.lblTaxCategory.TabIndex = 13;
      this.lblTaxCategory.Text = "Tax Category:";
      this.lblTaxCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblTaxClass
      this.lblTaxClass.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblTaxClass.Location = new System.Drawing.Point(12, 77);
      this.lblTaxClass.Name = "Tax Class:";
      this.lblTaxClass.Size = new System.Drawing.Size(136, 20);
      this.lblTaxClass.TabIndex = 12;
      this.lblTaxClass.Text = "Tax Class:";
      this.lblTaxClass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblDiscountCategory
      this.lblDiscountCategory.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblDiscountCategory.Location = new System.Drawing.Point(12, 48);
      this.lblDiscountCategory.Name = "Discount Category:";
      this.lblDiscountCategory.Size = new System.Drawing.Size(136, 20);
      this.lblDiscountCategory.TabIndex = 11;
      this.lblDiscountCategory.Text = "Discount Category:";
      this.lblDiscountCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // lblPriceClassId
      this.lblPriceClassId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblPriceClassId.Location = new System.Drawing.Point(12, 20);
      this.lblPriceClassId.Name = "Price Class ID:";
      this.lblPriceClassId.Size = new System.Drawing.Size(136, 20);
      this.lblPriceClassId.TabIndex = 10;
      this.lblPriceClassId.Text = "Price Class ID:";
      this.lblPriceClassId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // cboTaxOption3
      this.cboTaxOption3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "UDF1", true));
      this.cboTaxOption3.DisplayMember = "Descr";
      this.cboTaxOption3.DropDownWidth = 300;
      this.cboTaxOption3.Location = new System.Drawing.Point(155, 290);
      this.cboTaxOption3.Name = "cboTaxOption3";
      this.cboTaxOption3.Size = new System.Drawing.Size(130, 26);
      this.cboTaxOption3.TabIndex = 7;
      this.cboTaxOption3.ValueMember = "CpnyID";
      this.cboTaxOption3.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
      this.cboTaxOption3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
      this.cboTaxOption3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      this.cboTaxOption3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
      // cboTaxOption2
      this.cboTaxOption2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "TaxOption2", true));
      this.cboTaxOption2.DisplayMember = "Descr";
      this.cboTaxOption2.DropDownWidth = 300;
      this.cboTaxOption2.Location = new System.Drawing.Point(155, 260);
      this.cboTaxOption2.Name = "cboTaxOption2";
      this.cboTaxOption2.Size = new System.Drawing.Size(130, 26);
      this.cboTaxOption2.TabIndex = 6;
      this.cboTaxOption2.ValueMember = "CpnyID";
      this.cboTaxOption2.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
      this.cboTaxOption2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
      this.cboTaxOption2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      this.cboTaxOption2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
      // cboTaxOption1
      this.cboTaxOption1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "TaxOption1", true));
      this.cboTaxOption1.DisplayMember = "Descr";
      this.cboTaxOption1.DropDownWidth = 300;
      this.cboTaxOption1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cboTaxOption1.ItemHeight = 18;
      this.cboTaxOption1.Location = new System.Drawing.Point(155, 230);
      this.cboTaxOption1.Name = "cboTaxOption1";
      this.cboTaxOption1.Size = new System.Drawing.Size(130, 26);
      this.cboTaxOption1.TabIndex = 5;
      this.cboTaxOption1.ValueMember = "CpnyID";
      this.cboTaxOption1.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
      this.cboTaxOption1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
      this.cboTaxOption1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
      this.cboTaxOption1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
      // txtInvoiceReference
      this.txtInvoiceReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "RONbr", true));
      this.txtInvoiceReference.Location = new System.Drawing.Point(155, 201);
      this.txtInvoiceReference.Name = "columnInvcRef";
      this.txtInvoiceReference.Size = new System.Drawing.Size(130, 26);
      this.txtInvoiceReference.TabIndex = 6;
      this.txtInvoiceReference.TabStop = false;
      this.txtInvoiceReference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtInvoiceReference.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtInvoiceReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtTaxOption4
      this.txtTaxOption4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "TaxRate4", true));
      this.txtTaxOption4.Location = new System.Drawing.Point(155, 170);
      this.txtTaxOption4.Name = "columnTaxOption4";
      this.txtTaxOption4.Size = new System.Drawing.Size(63, 26);
      this.txtTaxOption4.TabIndex = 4;
      this.txtTaxOption4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtTaxOption4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtTaxOption4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      this.txtTaxOption4.Validated += new System.EventHandler(this.Quantity_Validated);
      // txtTaxAssembly
      this.txtTaxAssembly.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "AssemblyRate", true));
      this.txtTaxAssembly.Location = new System.Drawing.Point(155, 140);
      this.txtTaxAssembly.Name = "columnTaxAssembly";
      this.txtTaxAssembly.Size = new System.Drawing.Size(130, 26);
      this.txtTaxAssembly.TabIndex = 3;
      this.txtTaxAssembly.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtTaxAssembly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtTaxAssembly.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtTaxCalcLevel
      this.txtTaxCalcLevel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "TaxCalcLevel", true));
      this.txtTaxCalcLevel.Location = new System.Drawing.Point(155, 110);
      this.txtTaxCalcLevel.Name = "columnTaxCalcLvl";
      this.txtTaxCalcLevel.Size = new System.Drawing.Size(130, 26);
      this.txtTaxCalcLevel.TabIndex = 2;
      this.txtTaxCalcLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtTaxCalcLevel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtTaxCalcLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      this.txtTaxCalcLevel.Validated += new System.EventHandler(this.Quantity_Validated);
      // txtTaxCatId
      this.txtTaxCatId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "TaxCatId", true));
      this.txtTaxCatId.Location = new System.Drawing.Point(155, 80);
      this.txtTaxCatId.Name = "columnTaxCatId";
      this.txtTaxCatId.Size = new System.Drawing.Size(130, 26);
      this.txtTaxCatId.TabIndex = 1;
      this.txtTaxCatId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtTaxCatId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtTaxCatId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtDiscountId
      this.txtDiscountId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Discount", true));
      this.txtDiscountId.Location = new System.Drawing.Point(155, 50);
      this.txtDiscountId.Name = "columnDiscountID";
      this.txtDiscountId.Size = new System.Drawing.Size(184, 26);
      this.txtDiscountId.TabIndex = 0;
      this.txtDiscountId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
      this.txtDiscountId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // txtPriceClassId
      this.txtPriceClassId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvVendor, "SlsPrice", true));
      this.txtPriceClassId.Location = new System.Drawing.Point(155, 22);
      this.txtPriceClassId.Name = "columnPriceClassID";
      this.txtPriceClassId.ReadOnly = true;
      this.txtPriceClassId.Size = new System.Drawing.Size(130, 26);
      this.txtPriceClassId.TabIndex = 0;
      this.txtPriceClassId.TabStop = false;
      this.txtPriceClassId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // tabDocument
      this.tabDocument.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.tabDocument.Controls.Add(this.splitContainerControl4);
      this.tabDocument.Location = new System.Drawing.Point(4, 27);
      this.tabDocument.Name = "Document";
      this.tabDocument.Size = new System.Drawing.Size(693, 409);
      this.tabDocument.TabIndex = 2;
      this.tabDocument.Text = "Document";
      this.tabDocument.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
      // splitContainerControl4
      this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
      this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerControl4.Horizontal = false;
      this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
      this.splitContainerControl4.Name = "splitContainerControl4";
      this.splitContainerControl4.Panel1.Controls.Add(this.dtpEndDate);
      this.splitContainerControl4.Panel1.Controls.Add(this.lblEndDate);
      this.splitContainerControl4.Panel1.Controls.Add(this.dtpStartDate);
      this.splitContainerControl4.Panel1.Controls.Add(this.btnRefresh);
      this.splitContainerControl4.Panel1.Controls.Add(this.lblStartDate);
      this.splitContainerControl4.Panel1.Text = "Panel1";
      this.splitContainerControl4.Panel2.Controls.Add(this.grdTransaction);
      this.splitContainerControl4.Panel2.Text = "Panel2";
      this.splitContainerControl4.Size = new System.Drawing.Size(693, 409);
      this.splitContainerControl4.SplitterPosition = 44;
      this.splitContainerControl4.TabIndex = 53;
      this.splitContainerControl4.Text = "splitContainerControl4";
      // dtpEndDate
      this.dtpEndDate.Location = new System.Drawing.Point(425, 9);
      this.dtpEndDate.Name = "txtcEndDate";
      this.dtpEndDate.Size = new System.Drawing.Size(182, 26);
      this.dtpEndDate.TabIndex = 50;
      this.dtpEndDate.TabStop = false;
      // lblEndDate
      this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
      this.lblEndDate.Location = new System.Drawing.Point(325, 11);
      this.lblEndDate.Name = "End Date :";
      this.lblEndDate.Size = new System.Drawing.Size(90, 20);
      this.lblEndDate.TabIndex = 52;
      this.lblEndDate.Text = "End Date :";
      this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // dtpStartDate
      this.dtpStartDate.Location = new System.Drawing.Point(113, 9);
      this.dtpStartDate.Name = "txtcStartDate";
      this.dtpStartDate.Size = new System.Drawing.Size(192, 26);
      this.dtpStartDate.TabIndex = 48;
      this.dtpStartDate.TabStop = false;
      // btnRefresh
      this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
      this.btnRefresh.Location = new System.Drawing.Point(613, 9);
      this.btnRefresh.MaximumSize = new System.Drawing.Size(29, 24);
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Size = new System.Drawing.Size(29, 24);
      this.btnRefresh.TabIndex = 51;
      this.btnRefresh.TabStop = false;
      this.btnRefresh.UseVisualStyleBackColor = false;
      this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
      // lblStartDate
      this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
      this.lblStartDate.Location = new System.Drawing.Point(13, 11);
      this.lblStartDate.Name = "Start Date :";
      this.lblStartDate.Size = new System.Drawing.Size(90, 20);
      this.lblStartDate.TabIndex = 49;
      this.lblStartDate.Text = "Start Date :";
      this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // dvInventory
      this.dvInventory.AllowDelete = false;
      this.dvInventory.AllowEdit = false;
      this.dvInventory.AllowNew = false;
      this.dvInventory.Sort = "InventoryCode";
      this.dvInventory.Table = this.dsInventory1.Inventory;
      // dvInventorySerial
      this.dvInventorySerial.AllowNew = false;
      this.dvInventorySerial.Table = this.dsInventory1.InventorySerial;
      // dvVendorList
      this.dvVendorList.AllowDelete = false;
      this.dvVendorList.AllowEdit = false;
      this.dvVendorList.AllowNew = false;
      this.dvVendorList.Table = this.dsCommon1.Vendor;
      // dvInventoryByDescr
      this.dvInventoryByDescr.AllowDelete = false;
      this.dvInventoryByDescr.AllowEdit = false;
      this.dvInventoryByDescr.AllowNew = false;
      this.dvInventoryByDescr.Sort = "Descr";
      this.dvInventoryByDescr.Table = this.dsInventory1.Inventory;
      // dvInvoiceNbrCodes
      this.dvInvoiceNbrCodes.AllowDelete = false;
      this.dvInvoiceNbrCodes.AllowEdit = false;
      this.dvInvoiceNbrCodes.AllowNew = false;
      this.dvInvoiceNbrCodes.RowFilter = "FieldClassName = \'InvcNbr\'";
      this.dvInvoiceNbrCodes.Sort = "CpnyID";
      this.dvInvoiceNbrCodes.Table = this.dsCommon1.MiscTable;
      // dvTotalUnitCodes
      this.dvTotalUnitCodes.AllowDelete = false;
      this.dvTotalUnitCodes.AllowEdit = false;
      this.dvTotalUnitCodes.AllowNew = false;
      this.dvTotalUnitCodes.RowFilter = "FieldClassName = \'TotalUnit\'";
      this.dvTotalUnitCodes.Sort = "CpnyID";
      this.dvTotalUnitCodes.Table = this.dsCommon1.MiscTable;
      // dvTaxTable
      this.dvTaxTable.AllowDelete = false;
      this.dvTaxTable.AllowEdit = false;
      this.dvTaxTable.AllowNew = false;
      this.dvTaxTable.RowFilter = "Descr Is Not Null";
      this.dvTaxTable.Sort = "CpnyID";
      this.dvTaxTable.Table = this.dsCommon1.TaxTable;
      // dvPOReport
      this.dvPOReport.Table = this.dsInventory1.POReport;
      // dvSalesTax
      this.dvSalesTax.AllowDelete = false;
      this.dvSalesTax.AllowEdit = false;
      this.dvSalesTax.AllowNew = false;
      this.dvSalesTax.RowFilter = "cCode like \'ST%\'";
      this.dvSalesTax.Sort = "CpnyID";
      this.dvSalesTax.Table = this.dsCommon1.TaxTable;
      // dsAccount1
      this.dsAccount1.DataSetName = "dsAccount";
      this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
      this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // dvGLTran
      this.dvGLTran.Table = this.dsAccount1.GLTran;
      // FrmPurchaseDCNote
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ClientSize = new System.Drawing.Size(701, 440);
      this.Controls.Add(this.tabHeaderArea);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.helpProvider1.SetHelpKeyword(this, "3050-INV-Vendor_Return_Note.htm");
      this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FrmPurchaseDCNote";
      this.helpProvider1.SetShowHelp(this, true);
      this.Tag = "26200000";
      this.Text = "Vendor Credit Memo";
      this.Activated += new System.EventHandler(this.FrmPurchaseDCNote_Activated);
      this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseDCNote_Closing);
      this.Load += new System.EventHandler(this.FrmPurchaseDCNote_Load);
      this.Shown += new System.EventHandler(this.FrmPurchaseDCNote_Shown);
      this.ResizeEnd += new System.EventHandler(this.FrmPurchaseDCNote_ResizeEnd);
      this.BackColorChanged += new System.EventHandler(this.FrmPurchaseDCNote_BackColorChanged);
      this.Enter += new System.EventHandler(this.FrmPurchaseDCNote_Activated);
      this.Move += new System.EventHandler(this.FrmPurchaseDCNote_Move);
      ((System.ComponentModel.ISupportInitialize)(this.gridViewReturnDetail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdTransaction)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseReturn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewTransaction)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTranInvoice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).EndInit();
      this.tabHeaderArea.ResumeLayout(false);
      this.tabHeader.ResumeLayout(false);
      this.panelHeader.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
      this.splitContainerControl2.ResumeLayout(false);
      this.contextMenuRef.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvVendor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
      this.splitContainerControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.invoiceItemTab)).EndInit();
      this.invoiceItemTab.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grdInvoiceDetail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewInvoiceDetail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repItemCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDescr)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repUom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repQty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repUnitCost)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repUnitDisc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTotal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repModule)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRONbr)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repAssignedQty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repOrderDate.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repOrderDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repItemRef)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repTaxButton)).EndInit();
      this.tabInvoiceDetailSerial.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grdInvoiceDetailSerial)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewSerial)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialQty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialUnitCost)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialCounted)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialExtCost)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialExtraCost)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialUdf1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repSerialUdf2)).EndInit();
      this.tabDetail.ResumeLayout(false);
      this.tabDetail.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBoxMailingAddress.ResumeLayout(false);
      this.groupBoxMailingAddress.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.tabDocument.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
      this.splitContainerControl4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvVendorList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvInventoryByDescr)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvInvoiceNbrCodes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvTotalUnitCodes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvSalesTax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).EndInit();
      this.ResumeLayout(false);
    }
	}
}
