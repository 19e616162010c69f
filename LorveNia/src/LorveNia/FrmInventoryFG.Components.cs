/*
 * Builds the finished-goods form: a two-page tab control holding DevExpress grids and WinForms
 * inputs bound to DataViews over typed dataset tables, with events wired to handlers in the rest
 * of the partial class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Runtime;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.Data;

namespace LorveNia
{
	public partial class FrmInventoryFG : MDIForm
	{
        /// <summary>
        /// Each BeginInit or SuspendLayout here is matched by an EndInit or ResumeLayout at the
        /// end, so the settings made in between take effect together.
        /// </summary>
        private void InitializeComponent()
        {
          DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (LorveNia.FrmInventoryFG));
          this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.colInventoryFGNumber = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colInventoryFGDate = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colInventoryFGDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colInventoryFGStatus = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colArchived = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colWarehouseID = new DevExpress.XtraGrid.Columns.GridColumn();
          this.rleWarehouse = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colHasSerial = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colInventoryFGID = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
          this.dtgList = new DevExpress.XtraGrid.GridControl();
          this.dvInventoryFG = new System.Data.DataView();
          this.dsInventory1 = new LorveNia.dsInventory();
          this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.colInventoryFGDetailID = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colAccountID = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colCheckNo = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
          this.lkeAccountID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colDepositID = new DevExpress.XtraGrid.Columns.GridColumn();
          this.lkeExpenseAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colDebit = new DevExpress.XtraGrid.Columns.GridColumn();
          this.lkeIncomeAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colCredit = new DevExpress.XtraGrid.Columns.GridColumn();
          this.lkeLocation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colClearedOff = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.dvInventoryFGDetail = new System.Data.DataView();
          this.hpInventoried = new System.Windows.Forms.HelpProvider();
          this.tcInventoryFG = new System.Windows.Forms.TabControl();
          this.tpFGList = new System.Windows.Forms.TabPage();
          this.apFGList = new AccPanel();
          this.dview = new System.Windows.Forms.Panel();
          this.lkeLocationX = new System.Windows.Forms.ComboBox();
          this.dvFinishedGoods = new System.Data.DataView();
          this.label1 = new System.Windows.Forms.Label();
          this.label2 = new System.Windows.Forms.Label();
          this.cmbFGNumber = new System.Windows.Forms.ComboBox();
          this.txtSalesAccountPercentage = new System.Windows.Forms.Label();
          this.lblCheckNo = new System.Windows.Forms.Label();
          this.cmbAccountID = new System.Windows.Forms.ComboBox();
          this.lblDescription = new System.Windows.Forms.Label();
          this.cmbWarehouse = new System.Windows.Forms.ComboBox();
          this.dtpDepositDate = new System.Windows.Forms.DateTimePicker();
          this.cmbDeferralAccountID = new System.Windows.Forms.ComboBox();
          this.chkCleared = new System.Windows.Forms.CheckBox();
          this.cmbPaymentMethod = new System.Windows.Forms.ComboBox();
          this.txtDepositNumber = new System.Windows.Forms.Label();
          this.cmbIncomeAccount = new System.Windows.Forms.ComboBox();
          this.lblCredit = new System.Windows.Forms.Label();
          this.lblDebit = new System.Windows.Forms.Label();
          this.gcInventoryFGDetail = new DevExpress.XtraGrid.GridControl();
          this.gvInventoryFGDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.colInventoryFGID1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.rleInventoryFGID = new RepositoryItemCustomGridLookUpEdit();
          this.dvInventoryFG1 = new System.Data.DataView();
          this.gridView2 = new CustomGridView();
          this.colInventoryFGNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colInventoryFGDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colInventoryFGStatus1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.colAccountID1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.colCheckNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.colWarehouseID1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colArchived1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
          this.colHasSerial1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.colInventoryFGID2 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
          this.checkBox1 = new System.Windows.Forms.CheckBox();
          this.cmbPriceLevel = new System.Windows.Forms.ComboBox();
          this.pbSerial = new AccPanel();
          this.gcSerial = new DevExpress.XtraGrid.GridControl();
          this.dvInventorySerial = new System.Data.DataView();
          this.gvSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.colSerialNo = new DevExpress.XtraGrid.Columns.GridColumn();
          this.riSerialNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.colSerialLocation = new DevExpress.XtraGrid.Columns.GridColumn();
          this.riSerialLocation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colSerialQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colSerialDate = new DevExpress.XtraGrid.Columns.GridColumn();
          this.riSerialDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
          this.colSerialExpiryDate = new DevExpress.XtraGrid.Columns.GridColumn();
          this.riSerialExpiryDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
          this.pnlSerial = new System.Windows.Forms.Panel();
          this.dtpSerial1 = new System.Windows.Forms.DateTimePicker();
          this.lblSerial1 = new System.Windows.Forms.Label();
          this.dtpSerial2 = new System.Windows.Forms.DateTimePicker();
          this.dtpSerial3 = new System.Windows.Forms.DateTimePicker();
          this.btnSerialSearch = new System.Windows.Forms.Button();
          this.cmbSerialLocation = new System.Windows.Forms.ComboBox();
          this.txtSerialStatus = new System.Windows.Forms.TextBox();
          this.btnSerialRefresh = new System.Windows.Forms.Button();
          this.lblSerialStatus = new System.Windows.Forms.Label();
          this.lblSerial2 = new System.Windows.Forms.Label();
          this.txtSerialWorkOrder = new System.Windows.Forms.TextBox();
          this.lblSerial3 = new System.Windows.Forms.Label();
          this.lblSerialWorkOrder = new System.Windows.Forms.Label();
          this.lblSerial4 = new System.Windows.Forms.Label();
          this.pbSerialQ = new AccPanel();
          this.pnlSerialQ = new System.Windows.Forms.Panel();
          this.label43 = new System.Windows.Forms.Label();
          this.txtSalesAccountFixedAmount = new System.Windows.Forms.TextBox();
          this.txtSerialQDocNo = new System.Windows.Forms.TextBox();
          this.btnRestock = new System.Windows.Forms.Button();
          this.btnPrepare = new System.Windows.Forms.Button();
          this.label21 = new System.Windows.Forms.Label();
          this.txtInventoryFGStatus = new System.Windows.Forms.TextBox();
          this.label11 = new System.Windows.Forms.Label();
          this.gcSerialQ = new DevExpress.XtraGrid.GridControl();
          this.dvInventorySerialQ = new System.Data.DataView();
          this.gvSerialQ = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.colSerialQNo = new DevExpress.XtraGrid.Columns.GridColumn();
          this.riSerialQNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.colSerialQLocation = new DevExpress.XtraGrid.Columns.GridColumn();
          this.colSerialQDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
          this.riSerialQDocNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.pbInventorySO = new AccPanel();
          this.dgv = new DevExpress.XtraGrid.GridControl();
          this.dvInventorySO = new System.Data.DataView();
          this.gvw = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.col1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colInventoryFGDetailID2 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colInventoryFGNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.colInventoryFGDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          this.btnDetail = new System.Windows.Forms.Button();
          this.tpFGIssue = new System.Windows.Forms.TabPage();
          this.scFGIssue = new DevExpress.XtraEditors.SplitContainerControl();
          this.dtpListTo = new System.Windows.Forms.DateTimePicker();
          this.txtProjectDone = new System.Windows.Forms.DateTimePicker();
          this.lblAccountID = new System.Windows.Forms.Label();
          this.btnSearch = new System.Windows.Forms.Button();
          this.txtDate = new System.Windows.Forms.Label();
          this.gv1 = new System.Data.DataView();
          this.dsCommon1 = new dsCommon();
          this.dvMiscTable1 = new System.Data.DataView();
          this.dvMiscTable2 = new System.Data.DataView();
          this.dvSOReport = new System.Data.DataView();
          this.dvPurchaseDetailRep = new System.Data.DataView();
          this.dsInventoryR1 = new dsInventoryR();
          this.dvInventoryOrderR = new System.Data.DataView();
          this.dvInventoryOrderDetailR = new System.Data.DataView();
          this.pb = new System.Windows.Forms.PictureBox();
          ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.rleWarehouse)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dtgList)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryFG)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeAccountID)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeExpenseAccount)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeIncomeAccount)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeLocation)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryFGDetail)).BeginInit();
          this.tcInventoryFG.SuspendLayout();
          this.tpFGList.SuspendLayout();
          this.apFGList.SuspendLayout();
          this.dview.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.dvFinishedGoods)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gcInventoryFGDetail)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvInventoryFGDetail)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.rleInventoryFGID)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryFG1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
          this.pbSerial.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.gcSerial)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvSerial)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialNo)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialLocation)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialDate)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialDate.VistaTimeProperties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialExpiryDate)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialExpiryDate.VistaTimeProperties)).BeginInit();
          this.pnlSerial.SuspendLayout();
          this.pbSerialQ.SuspendLayout();
          this.pnlSerialQ.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.gcSerialQ)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerialQ)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvSerialQ)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialQNo)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialQDocNo)).BeginInit();
          this.pbInventorySO.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventorySO)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvw)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
          this.tpFGIssue.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.scFGIssue)).BeginInit();
          this.scFGIssue.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailRep)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryOrderR)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryOrderDetailR)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
          this.SuspendLayout();
          // 
          // gv
          // 
          this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInventoryFGNumber,
            this.colInventoryFGDate,
            this.colInventoryFGDocNo,
            this.colInventoryFGStatus,
            this.colArchived,
            this.colWarehouseID,
            this.colHasSerial,
            this.colInventoryFGID,
            this.colNotes});
          this.gv.GridControl = this.dtgList;
          this.gv.Name = "gv";
          this.gv.OptionsBehavior.Editable = false;
          this.gv.OptionsView.ShowGroupPanel = false;
          // 
          // colInventoryFGNumber
          // 
          this.colInventoryFGNumber.Caption = "F/G No.";
          this.colInventoryFGNumber.FieldName = "InventoryFGNumber";
          this.colInventoryFGNumber.Name = "colInventoryFGNumber";
          this.colInventoryFGNumber.Visible = true;
          this.colInventoryFGNumber.VisibleIndex = 0;
          this.colInventoryFGNumber.Width = 54;
          // 
          // colInventoryFGDate
          // 
          this.colInventoryFGDate.Caption = "F/G Date";
          this.colInventoryFGDate.FieldName = "InventoryFGDate";
          this.colInventoryFGDate.Name = "colInventoryFGDate";
          this.colInventoryFGDate.Visible = true;
          this.colInventoryFGDate.VisibleIndex = 1;
          this.colInventoryFGDate.Width = 155;
          // 
          // colInventoryFGDocNo
          // 
          this.colInventoryFGDocNo.Caption = "Doc No.";
          this.colInventoryFGDocNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colInventoryFGDocNo.FieldName = "DocNo";
          this.colInventoryFGDocNo.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colInventoryFGDocNo.Name = "colInventoryFGDocNo";
          this.colInventoryFGDocNo.Visible = true;
          this.colInventoryFGDocNo.VisibleIndex = 2;
          this.colInventoryFGDocNo.Width = 32;
          // 
          // colInventoryFGStatus
          // 
          this.colInventoryFGStatus.Caption = "Status";
          this.colInventoryFGStatus.DisplayFormat.FormatString = "n4";
          this.colInventoryFGStatus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colInventoryFGStatus.FieldName = "InventoryFGStatus";
          this.colInventoryFGStatus.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colInventoryFGStatus.Name = "colInventoryFGStatus";
          this.colInventoryFGStatus.Visible = true;
          this.colInventoryFGStatus.VisibleIndex = 3;
          this.colInventoryFGStatus.Width = 32;
          // 
          // colArchived
          // 
          this.colArchived.Caption = "Archived";
          this.colArchived.DisplayFormat.FormatString = "n4";
          this.colArchived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colArchived.FieldName = "Archived";
          this.colArchived.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colArchived.Name = "colArchived";
          this.colArchived.Visible = true;
          this.colArchived.VisibleIndex = 4;
          this.colArchived.Width = 32;
          // 
          // colWarehouseID
          // 
          this.colWarehouseID.Caption = "Warehouse";
          this.colWarehouseID.ColumnEdit = this.rleWarehouse;
          this.colWarehouseID.FieldName = "WarehouseID";
          this.colWarehouseID.Name = "colWarehouseID";
          this.colWarehouseID.Visible = true;
          this.colWarehouseID.VisibleIndex = 5;
          this.colWarehouseID.Width = 32;
          // 
          // rleWarehouse
          // 
          this.rleWarehouse.AutoHeight = false;
          this.rleWarehouse.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.rleWarehouse.DisplayMember = "Description";
          this.rleWarehouse.Name = "rleWarehouse";
          this.rleWarehouse.NullText = "";
          this.rleWarehouse.ValueMember = "ID";
          // 
          // colHasSerial
          // 
          this.colHasSerial.Caption = "Has Serial";
          this.colHasSerial.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colHasSerial.FieldName = "HasSerial";
          this.colHasSerial.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colHasSerial.Name = "colHasSerial";
          this.colHasSerial.Visible = true;
          this.colHasSerial.VisibleIndex = 6;
          this.colHasSerial.Width = 42;
          // 
          // colInventoryFGID
          // 
          this.colInventoryFGID.Caption = "F/G ID";
          this.colInventoryFGID.FieldName = "InventoryFGID";
          this.colInventoryFGID.Name = "colInventoryFGID";
          this.colInventoryFGID.Visible = true;
          this.colInventoryFGID.VisibleIndex = 7;
          // 
          // colNotes
          // 
          this.colNotes.Caption = "Notes";
          this.colNotes.DisplayFormat.FormatString = "0.00";
          this.colNotes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
          this.colNotes.FieldName = "Notes";
          this.colNotes.Name = StringTable.Get(18069);
          this.colNotes.Visible = true;
          this.colNotes.VisibleIndex = 8;
          // 
          // dtgList
          // 
          this.dtgList.DataSource = this.dvInventoryFG;
          this.dtgList.Dock = System.Windows.Forms.DockStyle.Fill;
          gridLevelNode1.LevelTemplate = this.gv;
          gridLevelNode1.RelationName = "Level1";
          this.dtgList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
          this.dtgList.Location = new System.Drawing.Point(0, 0);
          this.dtgList.MainView = this.gridView1;
          this.dtgList.Name = "dtgList";
          this.dtgList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rleWarehouse,
            this.lkeAccountID,
            this.lkeExpenseAccount,
            this.lkeIncomeAccount,
            this.lkeLocation});
          this.dtgList.Size = new System.Drawing.Size(696, 356);
          this.dtgList.TabIndex = 15;
          this.dtgList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gv});
          // 
          // dvInventoryFG
          // 
          this.dvInventoryFG.AllowDelete = false;
          this.dvInventoryFG.AllowEdit = false;
          this.dvInventoryFG.AllowNew = false;
          this.dvInventoryFG.Table = this.dsInventory1.FinishedGoods;
          // 
          // dsInventory1
          // 
          this.dsInventory1.DataSetName = "dsInventory";
          this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
          this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
          // 
          // gridView1
          // 
          this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInventoryFGDetailID,
            this.colAccountID,
            this.colCheckNo,
            this.colDescription,
            this.colDepositID,
            this.colDebit,
            this.colCredit,
            this.colClearedOff});
          this.gridView1.GridControl = this.dtgList;
          this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
          this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Debit", this.colCheckNo, "n2")});
          this.gridView1.Name = "gridView1";
          this.gridView1.OptionsBehavior.Editable = false;
          this.gridView1.OptionsDetail.ShowDetailTabs = false;
          this.gridView1.OptionsView.ShowFooter = true;
          this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
          // 
          // colInventoryFGDetailID
          // 
          this.colInventoryFGDetailID.Caption = "FGDetailID";
          this.colInventoryFGDetailID.FieldName = "InventoryFGDetailID";
          this.colInventoryFGDetailID.Name = "colInventoryFGDetailID";
          this.colInventoryFGDetailID.Visible = true;
          this.colInventoryFGDetailID.VisibleIndex = 0;
          // 
          // colAccountID
          // 
          this.colAccountID.Caption = "Debit Account";
          this.colAccountID.DisplayFormat.FormatString = "n4";
          this.colAccountID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
          this.colAccountID.FieldName = "AccountID";
          this.colAccountID.Name = "colAccountID";
          this.colAccountID.Visible = true;
          this.colAccountID.VisibleIndex = 1;
          // 
          // colCheckNo
          // 
          this.colCheckNo.Caption = "Credit Account";
          this.colCheckNo.DisplayFormat.FormatString = "n4";
          this.colCheckNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colCheckNo.FieldName = "Credit";
          this.colCheckNo.GroupFormat.FormatString = "n4";
          this.colCheckNo.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colCheckNo.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colCheckNo.Name = "colCheckNo";
          this.colCheckNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Credit", "n2")});
          this.colCheckNo.Visible = true;
          this.colCheckNo.VisibleIndex = 2;
          // 
          // colDescription
          // 
          this.colDescription.Caption = "Description";
          this.colDescription.ColumnEdit = this.lkeAccountID;
          this.colDescription.FieldName = "Description";
          this.colDescription.Name = "colDescription";
          this.colDescription.Visible = true;
          this.colDescription.VisibleIndex = 3;
          // 
          // lkeAccountID
          // 
          this.lkeAccountID.AutoHeight = false;
          this.lkeAccountID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.lkeAccountID.DisplayMember = "Description";
          this.lkeAccountID.Name = "lkeAccountID";
          this.lkeAccountID.NullText = "";
          this.lkeAccountID.ValueMember = "ID";
          // 
          // colDepositID
          // 
          this.colDepositID.Caption = "Deposit ID";
          this.colDepositID.ColumnEdit = this.lkeExpenseAccount;
          this.colDepositID.FieldName = "InventoryFGDetailID";
          this.colDepositID.Name = "colDepositID";
          this.colDepositID.Visible = true;
          this.colDepositID.VisibleIndex = 4;
          // 
          // lkeExpenseAccount
          // 
          this.lkeExpenseAccount.AutoHeight = false;
          this.lkeExpenseAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.lkeExpenseAccount.DisplayMember = "Description";
          this.lkeExpenseAccount.Name = "lkeExpenseAccount";
          this.lkeExpenseAccount.NullText = "";
          this.lkeExpenseAccount.ValueMember = "ID";
          // 
          // colDebit
          // 
          this.colDebit.Caption = "Debit";
          this.colDebit.ColumnEdit = this.lkeIncomeAccount;
          this.colDebit.FieldName = "Debit";
          this.colDebit.Name = "colDebit";
          this.colDebit.Visible = true;
          this.colDebit.VisibleIndex = 5;
          // 
          // lkeIncomeAccount
          // 
          this.lkeIncomeAccount.AutoHeight = false;
          this.lkeIncomeAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.lkeIncomeAccount.DisplayMember = "Description";
          this.lkeIncomeAccount.Name = "lkeIncomeAccount";
          this.lkeIncomeAccount.NullText = "";
          this.lkeIncomeAccount.ValueMember = "ID";
          // 
          // colCredit
          // 
          this.colCredit.Caption = "Credit";
          this.colCredit.ColumnEdit = this.lkeLocation;
          this.colCredit.FieldName = "Credit";
          this.colCredit.Name = "colCredit";
          this.colCredit.Visible = true;
          this.colCredit.VisibleIndex = 6;
          // 
          // lkeLocation
          // 
          this.lkeLocation.AutoHeight = false;
          this.lkeLocation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.lkeLocation.DisplayMember = "Description";
          this.lkeLocation.Name = "lkeLocation";
          this.lkeLocation.NullText = "";
          this.lkeLocation.ValueMember = "ID";
          // 
          // colClearedOff
          // 
          this.colClearedOff.Caption = "Location";
          this.colClearedOff.FieldName = "LocationID";
          this.colClearedOff.Name = "colClearedOff";
          this.colClearedOff.Visible = true;
          this.colClearedOff.VisibleIndex = 7;
          // 
          // repositoryItemLookUpEdit1
          // 
          this.repositoryItemLookUpEdit1.AutoHeight = false;
          this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
          this.repositoryItemLookUpEdit1.DisplayMember = "Description";
          this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
          this.repositoryItemLookUpEdit1.NullText = "";
          this.repositoryItemLookUpEdit1.ValueMember = "ID";
          // 
          // dvInventoryFGDetail
          // 
          this.dvInventoryFGDetail.Table = this.dsInventory1.InventoryFGDetail;
          // 
          // tcInventoryFG
          // 
          this.tcInventoryFG.Controls.Add(this.tpFGList);
          this.tcInventoryFG.Controls.Add(this.tpFGIssue);
          this.tcInventoryFG.Dock = System.Windows.Forms.DockStyle.Fill;
          this.tcInventoryFG.Location = new System.Drawing.Point(0, 0);
          this.tcInventoryFG.Name = "tcInventoryFG";
          this.tcInventoryFG.SelectedIndex = 0;
          this.tcInventoryFG.Size = new System.Drawing.Size(704, 436);
          this.tcInventoryFG.TabIndex = 0;
          this.tcInventoryFG.TabStop = false;
          this.tcInventoryFG.Click += new System.EventHandler(this.tcInventoryFG_Click);
          // 
          // tpFGList
          // 
          this.tpFGList.Controls.Add(this.apFGList);
          this.tpFGList.Controls.Add(this.pbSerial);
          this.tpFGList.Controls.Add(this.pbSerialQ);
          this.tpFGList.Controls.Add(this.pbInventorySO);
          this.tpFGList.Location = new System.Drawing.Point(4, 27);
          this.tpFGList.Name = "tpFGList";
          this.tpFGList.Size = new System.Drawing.Size(696, 405);
          this.tpFGList.TabIndex = 0;
          this.tpFGList.Text = "Finished Good list";
          // 
          // apFGList
          // 
          this.apFGList.BackColor = System.Drawing.SystemColors.ControlLightLight;
          this.apFGList.Controls.Add(this.dview);
          this.apFGList.Controls.Add(this.gcInventoryFGDetail);
          this.apFGList.Controls.Add(this.checkBox1);
          this.apFGList.Controls.Add(this.cmbPriceLevel);
          this.apFGList.Dock = System.Windows.Forms.DockStyle.Fill;
          this.apFGList.Location = new System.Drawing.Point(0, 0);
          this.apFGList.Name = "apFGList";
          this.apFGList.Size = new System.Drawing.Size(696, 405);
          this.apFGList.TabIndex = 0;
          // 
          // dview
          // 
          this.dview.BackColor = System.Drawing.Color.Transparent;
          this.dview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.dview.Controls.Add(this.pb);
          this.dview.Controls.Add(this.lkeLocationX);
          this.dview.Controls.Add(this.label1);
          this.dview.Controls.Add(this.label2);
          this.dview.Controls.Add(this.cmbFGNumber);
          this.dview.Controls.Add(this.txtSalesAccountPercentage);
          this.dview.Controls.Add(this.lblCheckNo);
          this.dview.Controls.Add(this.cmbAccountID);
          this.dview.Controls.Add(this.lblDescription);
          this.dview.Controls.Add(this.cmbWarehouse);
          this.dview.Controls.Add(this.dtpDepositDate);
          this.dview.Controls.Add(this.cmbDeferralAccountID);
          this.dview.Controls.Add(this.chkCleared);
          this.dview.Controls.Add(this.cmbPaymentMethod);
          this.dview.Controls.Add(this.txtDepositNumber);
          this.dview.Controls.Add(this.cmbIncomeAccount);
          this.dview.Controls.Add(this.lblCredit);
          this.dview.Controls.Add(this.lblDebit);
          this.dview.Location = new System.Drawing.Point(20, 12);
          this.dview.Name = "dview";
          this.dview.Size = new System.Drawing.Size(656, 158);
          this.dview.TabIndex = 49;
          // 
          // lkeLocationX
          // 
          this.lkeLocationX.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.dvFinishedGoods, "LocationID", true));
          this.lkeLocationX.DropDownWidth = 180;
          this.lkeLocationX.Location = new System.Drawing.Point(128, 117);
          this.lkeLocationX.Name = "lkeLocation";
          this.lkeLocationX.Size = new System.Drawing.Size(304, 26);
          this.lkeLocationX.TabIndex = 7;
          this.lkeLocationX.SelectedIndexChanged += new System.EventHandler(this.AList_Changed);
          this.lkeLocationX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aList_KeyDown);
          this.lkeLocationX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.aList_Keypress);
          this.lkeLocationX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Afilter_MouseDown);
          this.lkeLocationX.Validated += new System.EventHandler(this.mproject_InvFGStatus_Validated);
          // 
          // dvFinishedGoods
          // 
          this.dvFinishedGoods.Table = this.dsInventory1.InventoryFG;
          // 
          // label1
          // 
          this.label1.Location = new System.Drawing.Point(5, 6);
          this.label1.Name = StringTable.Get(4156);
          this.label1.Size = new System.Drawing.Size(118, 20);
          this.label1.TabIndex = 4;
          this.label1.Text = StringTable.Get(4156);
          this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // label2
          // 
          this.label2.Location = new System.Drawing.Point(307, 64);
          this.label2.Name = StringTable.Get(19564);
          this.label2.Size = new System.Drawing.Size(125, 20);
          this.label2.TabIndex = 46;
          this.label2.Text = StringTable.Get(19564);
          this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // cmbFGNumber
          // 
          this.cmbFGNumber.DataSource = this.dvFinishedGoods;
          this.cmbFGNumber.DisplayMember = "InventoryFGDetailID";
          this.cmbFGNumber.Location = new System.Drawing.Point(128, 7);
          this.cmbFGNumber.MaxLength = 15;
          this.cmbFGNumber.Name = StringTable.Get(16798);
          this.cmbFGNumber.Size = new System.Drawing.Size(163, 26);
          this.cmbFGNumber.TabIndex = 0;
          this.cmbFGNumber.ValueMember = "InventoryFGDetailID";
          this.cmbFGNumber.SelectedIndexChanged += new System.EventHandler(this.cmbFGNumber_SelectedIndexChanged);
          this.cmbFGNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFGNumber_KeyPress);
          this.cmbFGNumber.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFGNumber_Validating);
          // 
          // txtSalesAccountPercentage
          // 
          this.txtSalesAccountPercentage.Location = new System.Drawing.Point(307, 36);
          this.txtSalesAccountPercentage.Name = "txtSalesAccountPercentage";
          this.txtSalesAccountPercentage.Size = new System.Drawing.Size(125, 20);
          this.txtSalesAccountPercentage.TabIndex = 45;
          this.txtSalesAccountPercentage.Text = "Work Order No :";
          this.txtSalesAccountPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // lblCheckNo
          // 
          this.lblCheckNo.Location = new System.Drawing.Point(5, 33);
          this.lblCheckNo.Name = "lblCheckNo";
          this.lblCheckNo.Size = new System.Drawing.Size(118, 20);
          this.lblCheckNo.TabIndex = 5;
          this.lblCheckNo.Text = "Document Date :";
          this.lblCheckNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // cmbAccountID
          // 
          this.cmbAccountID.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.dvFinishedGoods, "CustomerID", true));
          this.cmbAccountID.DisplayMember = "Description";
          this.cmbAccountID.Location = new System.Drawing.Point(438, 64);
          this.cmbAccountID.Name = "cmbAccountID";
          this.cmbAccountID.Size = new System.Drawing.Size(163, 26);
          this.cmbAccountID.TabIndex = 6;
          this.cmbAccountID.ValueMember = "ID";
          this.cmbAccountID.SelectedIndexChanged += new System.EventHandler(this.AList_Changed);
          this.cmbAccountID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aList_KeyDown);
          this.cmbAccountID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.aList_Keypress);
          this.cmbAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Afilter_MouseDown);
          // 
          // lblDescription
          // 
          this.lblDescription.Location = new System.Drawing.Point(5, 88);
          this.lblDescription.Name = "lblDescription";
          this.lblDescription.Size = new System.Drawing.Size(118, 20);
          this.lblDescription.TabIndex = 7;
          this.lblDescription.Text = "Product Code : ";
          this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // cmbWarehouse
          // 
          this.cmbWarehouse.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.dvFinishedGoods, "WarehouseID", true));
          this.cmbWarehouse.DisplayMember = "Description";
          this.cmbWarehouse.Location = new System.Drawing.Point(438, 35);
          this.cmbWarehouse.Name = "cmbWarehouse";
          this.cmbWarehouse.Size = new System.Drawing.Size(163, 26);
          this.cmbWarehouse.TabIndex = 5;
          this.cmbWarehouse.ValueMember = "ID";
          this.cmbWarehouse.SelectedIndexChanged += new System.EventHandler(this.AList_Changed);
          this.cmbWarehouse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aList_KeyDown);
          this.cmbWarehouse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.aList_Keypress);
          this.cmbWarehouse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Afilter_MouseDown);
          // 
          // dtpDepositDate
          // 
          this.dtpDepositDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
          this.dtpDepositDate.Location = new System.Drawing.Point(128, 34);
          this.dtpDepositDate.Name = "dtpDepositDate";
          this.dtpDepositDate.Size = new System.Drawing.Size(163, 26);
          this.dtpDepositDate.TabIndex = 1;
          this.dtpDepositDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
          this.dtpDepositDate.ValueChanged += new System.EventHandler(this.AList_Changed);
          this.dtpDepositDate.DropDown += new System.EventHandler(this.dtpDepositDate_DropDown);
          this.dtpDepositDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpDepositDate_KeyDown);
          this.dtpDepositDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.aList_Keypress);
          this.dtpDepositDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Afilter_MouseDown);
          // 
          // cmbDeferralAccountID
          // 
          this.cmbDeferralAccountID.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.dvFinishedGoods, "PurchaseOrderID", true));
          this.cmbDeferralAccountID.DisplayMember = "Description";
          this.cmbDeferralAccountID.Location = new System.Drawing.Point(438, 7);
          this.cmbDeferralAccountID.Name = "cmbDeferralAccountID";
          this.cmbDeferralAccountID.Size = new System.Drawing.Size(163, 26);
          this.cmbDeferralAccountID.TabIndex = 4;
          this.cmbDeferralAccountID.ValueMember = "ID";
          this.cmbDeferralAccountID.SelectedIndexChanged += new System.EventHandler(this.AList_Changed);
          this.cmbDeferralAccountID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aList_KeyDown);
          this.cmbDeferralAccountID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.aList_Keypress);
          this.cmbDeferralAccountID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Afilter_MouseDown);
          // 
          // chkCleared
          // 
          this.chkCleared.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvFinishedGoods, "DocDate", true));
          this.chkCleared.ForeColor = System.Drawing.Color.Red;
          this.chkCleared.Location = new System.Drawing.Point(507, 120);
          this.chkCleared.Name = "chkCleared";
          this.chkCleared.Size = new System.Drawing.Size(131, 20);
          this.chkCleared.TabIndex = 10;
          this.chkCleared.TabStop = false;
          this.chkCleared.Text = "Finished";
          this.chkCleared.CheckedChanged += new System.EventHandler(this.chkCleared_CheckedChanged);
          this.chkCleared.Enter += new System.EventHandler(this.chkCleared_Enter);
          this.chkCleared.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkCleared_KeyPress);
          this.chkCleared.Leave += new System.EventHandler(this.chkCleared_Leave);
          this.chkCleared.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkCleared_MouseDown);
          // 
          // cmbPaymentMethod
          // 
          this.cmbPaymentMethod.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.dvFinishedGoods, "WarehouseID", true));
          this.cmbPaymentMethod.DisplayMember = "Description";
          this.cmbPaymentMethod.Location = new System.Drawing.Point(128, 89);
          this.cmbPaymentMethod.Name = "cmbPaymentMethod";
          this.cmbPaymentMethod.Size = new System.Drawing.Size(163, 26);
          this.cmbPaymentMethod.TabIndex = 3;
          this.cmbPaymentMethod.ValueMember = "ID";
          this.cmbPaymentMethod.SelectedIndexChanged += new System.EventHandler(this.AList_Changed);
          this.cmbPaymentMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aList_KeyDown);
          this.cmbPaymentMethod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.aList_Keypress);
          this.cmbPaymentMethod.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Afilter_MouseDown);
          // 
          // txtDepositNumber
          // 
          this.txtDepositNumber.Location = new System.Drawing.Point(5, 119);
          this.txtDepositNumber.Name = "txtDepositNumber";
          this.txtDepositNumber.Size = new System.Drawing.Size(118, 20);
          this.txtDepositNumber.TabIndex = 15;
          this.txtDepositNumber.Text = "Warehouse :";
          this.txtDepositNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // cmbIncomeAccount
          // 
          this.cmbIncomeAccount.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.dvFinishedGoods, "InventoryFGDate", true));
          this.cmbIncomeAccount.DisplayMember = "Description";
          this.cmbIncomeAccount.Location = new System.Drawing.Point(128, 61);
          this.cmbIncomeAccount.Name = "cmbIncomeAccount";
          this.cmbIncomeAccount.Size = new System.Drawing.Size(163, 26);
          this.cmbIncomeAccount.TabIndex = 2;
          this.cmbIncomeAccount.ValueMember = "ID";
          this.cmbIncomeAccount.SelectedIndexChanged += new System.EventHandler(this.AList_Changed);
          this.cmbIncomeAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aList_KeyDown);
          this.cmbIncomeAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.aList_Keypress);
          this.cmbIncomeAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Afilter_MouseDown);
          // 
          // lblCredit
          // 
          this.lblCredit.Location = new System.Drawing.Point(5, 60);
          this.lblCredit.Name = "lblCredit";
          this.lblCredit.Size = new System.Drawing.Size(118, 20);
          this.lblCredit.TabIndex = 33;
          this.lblCredit.Text = "Customer : ";
          this.lblCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // lblDebit
          // 
          this.lblDebit.Location = new System.Drawing.Point(307, 6);
          this.lblDebit.Name = "lblDebit";
          this.lblDebit.Size = new System.Drawing.Size(125, 20);
          this.lblDebit.TabIndex = 35;
          this.lblDebit.Text = "Deferral Account :";
          this.lblDebit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // gcInventoryFGDetail
          // 
          this.gcInventoryFGDetail.DataSource = this.dvInventoryFGDetail;
          this.gcInventoryFGDetail.Location = new System.Drawing.Point(20, 176);
          this.gcInventoryFGDetail.MainView = this.gvInventoryFGDetail;
          this.gcInventoryFGDetail.Name = "gcInventoryFGDetail";
          this.gcInventoryFGDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit4,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemTextEdit5,
            this.repositoryItemDateEdit1,
            this.rleInventoryFGID});
          this.gcInventoryFGDetail.Size = new System.Drawing.Size(656, 185);
          this.gcInventoryFGDetail.TabIndex = 48;
          this.gcInventoryFGDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInventoryFGDetail});
          // 
          // gvInventoryFGDetail
          // 
          this.gvInventoryFGDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInventoryFGID1,
            this.colNotes1,
            this.colAccountID1,
            this.colCheckNo1,
            this.colDescription1,
            this.colWarehouseID1,
            this.colArchived1,
            this.colHasSerial1,
            this.colInventoryFGID2});
          this.gvInventoryFGDetail.GridControl = this.gcInventoryFGDetail;
          this.gvInventoryFGDetail.Name = "gvInventoryFGDetail";
          this.gvInventoryFGDetail.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
          this.gvInventoryFGDetail.OptionsFilter.AllowFilterEditor = false;
          this.gvInventoryFGDetail.OptionsNavigation.EnterMoveNextColumn = true;
          this.gvInventoryFGDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
          this.gvInventoryFGDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
          this.gvInventoryFGDetail.OptionsView.RowAutoHeight = true;
          this.gvInventoryFGDetail.OptionsView.ShowFooter = true;
          this.gvInventoryFGDetail.OptionsView.ShowGroupPanel = false;
          this.gvInventoryFGDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvInventoryFGDetail_CustomDrawCell);
          this.gvInventoryFGDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvInventoryFGDetail_PopupMenuShowing);
          // 
          // colInventoryFGID1
          // 
          this.colInventoryFGID1.Caption = "Product Code";
          this.colInventoryFGID1.ColumnEdit = this.rleInventoryFGID;
          this.colInventoryFGID1.FieldName = "InventoryID";
          this.colInventoryFGID1.Name = "colInventoryFGID1";
          this.colInventoryFGID1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colInventoryFGID1.OptionsFilter.AllowFilter = false;
          this.colInventoryFGID1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
          this.colInventoryFGID1.Visible = true;
          this.colInventoryFGID1.VisibleIndex = 0;
          this.colInventoryFGID1.Width = 135;
          // 
          // rleInventoryFGID
          // 
          this.rleInventoryFGID.AutoComplete = false;
          this.rleInventoryFGID.AutoHeight = false;
          this.rleInventoryFGID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.rleInventoryFGID.DataSource = this.dvInventoryFG1;
          this.rleInventoryFGID.DisplayMember = "InventoryID";
          this.rleInventoryFGID.Name = "rleInventoryFGID";
          this.rleInventoryFGID.NullText = "";
          this.rleInventoryFGID.PopupFormSize = new System.Drawing.Size(600, 250);
          this.rleInventoryFGID.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
          this.rleInventoryFGID.ValueMember = "InventoryID";
          this.rleInventoryFGID.View = this.gridView2;
          this.rleInventoryFGID.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.rleInventoryFGID_ProcessNewValue);
          this.rleInventoryFGID.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.rleInventoryFGID_QueryPopUp);
          this.rleInventoryFGID.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.rleInventoryFGID_CloseUp);
          this.rleInventoryFGID.Popup += new System.EventHandler(this.rleInventoryFGID_Popup);
          this.rleInventoryFGID.EditValueChanged += new System.EventHandler(this.rleInventoryFGID_EditValueChanged);
          this.rleInventoryFGID.DoubleClick += new System.EventHandler(this.rleInventoryFGID_DoubleClick);
          this.rleInventoryFGID.Enter += new System.EventHandler(this.rleInventoryFGID_Enter);
          this.rleInventoryFGID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rleInventoryFGID_KeyPress);
          this.rleInventoryFGID.Validating += new System.ComponentModel.CancelEventHandler(this.rleInventoryFGID_Validating);
          // 
          // dvInventoryFG1
          // 
          this.dvInventoryFG1.Table = this.dsInventory1.Inventory;
          // 
          // gridView2
          // 
          this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInventoryFGNumber1,
            this.colInventoryFGDate1,
            this.colInventoryFGStatus1});
          this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
          this.gridView2.Name = "gridView2";
          this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
          this.gridView2.OptionsView.ShowGroupPanel = false;
          // 
          // colInventoryFGNumber1
          // 
          this.colInventoryFGNumber1.Caption = "Product Code";
          this.colInventoryFGNumber1.FieldName = "InventoryID";
          this.colInventoryFGNumber1.Name = "colInventoryFGNumber1";
          this.colInventoryFGNumber1.Visible = true;
          this.colInventoryFGNumber1.VisibleIndex = 0;
          this.colInventoryFGNumber1.Width = 173;
          // 
          // colInventoryFGDate1
          // 
          this.colInventoryFGDate1.Caption = "Description";
          this.colInventoryFGDate1.FieldName = "Description";
          this.colInventoryFGDate1.Name = "colInventoryFGDate1";
          this.colInventoryFGDate1.Visible = true;
          this.colInventoryFGDate1.VisibleIndex = 1;
          this.colInventoryFGDate1.Width = 398;
          // 
          // colInventoryFGStatus1
          // 
          this.colInventoryFGStatus1.Caption = "On Hand";
          this.colInventoryFGStatus1.DisplayFormat.FormatString = "n2";
          this.colInventoryFGStatus1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colInventoryFGStatus1.FieldName = "QtyOnHand";
          this.colInventoryFGStatus1.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colInventoryFGStatus1.Name = "colInventoryFGStatus1";
          this.colInventoryFGStatus1.Visible = true;
          this.colInventoryFGStatus1.VisibleIndex = 2;
          this.colInventoryFGStatus1.Width = 117;
          // 
          // colNotes1
          // 
          this.colNotes1.Caption = "Notes";
          this.colNotes1.ColumnEdit = this.repositoryItemTextEdit1;
          this.colNotes1.FieldName = "Description";
          this.colNotes1.Name = "colNotes1";
          this.colNotes1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colNotes1.OptionsFilter.AllowFilter = false;
          this.colNotes1.Visible = true;
          this.colNotes1.VisibleIndex = 1;
          this.colNotes1.Width = 244;
          // 
          // repositoryItemTextEdit1
          // 
          this.repositoryItemTextEdit1.AutoHeight = false;
          this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
          this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // colAccountID1
          // 
          this.colAccountID1.Caption = "Description";
          this.colAccountID1.ColumnEdit = this.repositoryItemTextEdit2;
          this.colAccountID1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colAccountID1.FieldName = "ProductDescription";
          this.colAccountID1.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colAccountID1.Name = "colAccountID1";
          this.colAccountID1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colAccountID1.OptionsFilter.AllowFilter = false;
          this.colAccountID1.Visible = true;
          this.colAccountID1.VisibleIndex = 2;
          this.colAccountID1.Width = 71;
          // 
          // repositoryItemTextEdit2
          // 
          this.repositoryItemTextEdit2.AutoHeight = false;
          this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
          this.repositoryItemTextEdit2.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit_EditValueChanged);
          this.repositoryItemTextEdit2.DoubleClick += new System.EventHandler(this.repositoryItemTextEdit2_DoubleClick);
          this.repositoryItemTextEdit2.Leave += new System.EventHandler(this.repositoryItemTextEdit2_Leave);
          // 
          // colCheckNo1
          // 
          this.colCheckNo1.Caption = "UoM";
          this.colCheckNo1.ColumnEdit = this.repositoryItemTextEdit3;
          this.colCheckNo1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colCheckNo1.FieldName = "UOM";
          this.colCheckNo1.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colCheckNo1.Name = "colCheckNo1";
          this.colCheckNo1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colCheckNo1.OptionsFilter.AllowFilter = false;
          this.colCheckNo1.Width = 58;
          // 
          // repositoryItemTextEdit3
          // 
          this.repositoryItemTextEdit3.AutoHeight = false;
          this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
          this.repositoryItemTextEdit3.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit_EditValueChanged);
          this.repositoryItemTextEdit3.Leave += new System.EventHandler(this.repositoryItemTextEdit3_Leave);
          // 
          // colDescription1
          // 
          this.colDescription1.Caption = "Quantity";
          this.colDescription1.ColumnEdit = this.repositoryItemTextEdit4;
          this.colDescription1.DisplayFormat.FormatString = "n4";
          this.colDescription1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colDescription1.FieldName = "Quantity";
          this.colDescription1.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colDescription1.Name = "colDescription1";
          this.colDescription1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colDescription1.OptionsFilter.AllowFilter = false;
          this.colDescription1.Visible = true;
          this.colDescription1.VisibleIndex = 3;
          this.colDescription1.Width = 101;
          // 
          // repositoryItemTextEdit4
          // 
          this.repositoryItemTextEdit4.AutoHeight = false;
          this.repositoryItemTextEdit4.Name = StringTable.Get(17378);
          this.repositoryItemTextEdit4.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit_EditValueChanged);
          this.repositoryItemTextEdit4.Leave += new System.EventHandler(this.repositoryItemTextEdit4_Leave);
          // 
          // colWarehouseID1
          // 
          this.colWarehouseID1.Caption = "Serial/Lot Number";
          this.colWarehouseID1.DisplayFormat.FormatString = "n4";
          this.colWarehouseID1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colWarehouseID1.FieldName = "SerialNo";
          this.colWarehouseID1.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colWarehouseID1.Name = "colWarehouseID1";
          this.colWarehouseID1.OptionsColumn.AllowEdit = false;
          this.colWarehouseID1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colWarehouseID1.OptionsFilter.AllowFilter = false;
          this.colWarehouseID1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SerialNo", "{0:n4}")});
          this.colWarehouseID1.Visible = true;
          this.colWarehouseID1.VisibleIndex = 4;
          this.colWarehouseID1.Width = 116;
          // 
          // colArchived1
          // 
          this.colArchived1.Caption = "Asset";
          this.colArchived1.ColumnEdit = this.repositoryItemButtonEdit1;
          this.colArchived1.FieldName = "LocationID";
          this.colArchived1.Name = "colArchived1";
          this.colArchived1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colArchived1.OptionsFilter.AllowFilter = false;
          // 
          // repositoryItemButtonEdit1
          // 
          this.repositoryItemButtonEdit1.AutoHeight = false;
          this.repositoryItemButtonEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
          this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
          this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
          this.repositoryItemButtonEdit1.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          this.repositoryItemButtonEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemButtonEdit1_KeyDown);
          this.repositoryItemButtonEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.repositoryItemButtonEdit1_KeyPress);
          // 
          // colHasSerial1
          // 
          this.colHasSerial1.Caption = "Notes";
          this.colHasSerial1.ColumnEdit = this.repositoryItemTextEdit5;
          this.colHasSerial1.FieldName = "Memo";
          this.colHasSerial1.Name = "colHasSerial1";
          this.colHasSerial1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
          this.colHasSerial1.OptionsFilter.AllowFilter = false;
          // 
          // repositoryItemTextEdit5
          // 
          this.repositoryItemTextEdit5.AutoHeight = false;
          this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
          this.repositoryItemTextEdit5.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // colInventoryFGID2
          // 
          this.colInventoryFGID2.Caption = "Expiry Date";
          this.colInventoryFGID2.ColumnEdit = this.repositoryItemDateEdit1;
          this.colInventoryFGID2.FieldName = "ExpiryDate";
          this.colInventoryFGID2.Name = "colInventoryFGID2";
          // 
          // repositoryItemDateEdit1
          // 
          this.repositoryItemDateEdit1.AutoHeight = false;
          this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
          this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
          this.repositoryItemDateEdit1.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // checkBox1
          // 
          this.checkBox1.BackColor = System.Drawing.Color.Transparent;
          this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvFinishedGoods, "DocDate", true));
          this.checkBox1.Location = new System.Drawing.Point(198, 367);
          this.checkBox1.Name = "chkCreditTerm";
          this.checkBox1.Size = new System.Drawing.Size(111, 20);
          this.checkBox1.TabIndex = 46;
          this.checkBox1.TabStop = false;
          this.checkBox1.Text = "Require Batch";
          this.checkBox1.UseVisualStyleBackColor = false;
          this.checkBox1.Visible = false;
          // 
          // cmbPriceLevel
          // 
          this.cmbPriceLevel.DisplayMember = "Description";
          this.cmbPriceLevel.DropDownWidth = 250;
          this.cmbPriceLevel.ForeColor = System.Drawing.Color.Blue;
          this.cmbPriceLevel.Location = new System.Drawing.Point(20, 367);
          this.cmbPriceLevel.Name = "cmbPriceLevel";
          this.cmbPriceLevel.Size = new System.Drawing.Size(166, 26);
          this.cmbPriceLevel.TabIndex = 0;
          this.cmbPriceLevel.TabStop = false;
          this.cmbPriceLevel.ValueMember = "ID";
          // 
          // pbSerial
          // 
          this.pbSerial.BackColor = System.Drawing.SystemColors.ControlLightLight;
          this.pbSerial.Controls.Add(this.gcSerial);
          this.pbSerial.Controls.Add(this.pnlSerial);
          this.pbSerial.Dock = System.Windows.Forms.DockStyle.Fill;
          this.pbSerial.Location = new System.Drawing.Point(0, 0);
          this.pbSerial.Name = StringTable.Get(4135);
          this.pbSerial.Size = new System.Drawing.Size(696, 405);
          this.pbSerial.TabIndex = 1;
          // 
          // gcSerial
          // 
          this.gcSerial.DataSource = this.dvInventorySerial;
          this.gcSerial.Location = new System.Drawing.Point(20, 127);
          this.gcSerial.MainView = this.gvSerial;
          this.gcSerial.Name = StringTable.Get(33483);
          this.gcSerial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riSerialNo,
            this.riSerialLocation,
            this.riSerialDate,
            this.riSerialExpiryDate});
          this.gcSerial.Size = new System.Drawing.Size(656, 260);
          this.gcSerial.TabIndex = 13;
          this.gcSerial.TabStop = false;
          this.gcSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSerial});
          // 
          // dvInventorySerial
          // 
          this.dvInventorySerial.Table = this.dsInventory1.InventorySerial;
          // 
          // gvSerial
          // 
          this.gvSerial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerialNo,
            this.colSerialLocation,
            this.colSerialQuantity,
            this.colSerialDate,
            this.colSerialExpiryDate});
          this.gvSerial.GridControl = this.gcSerial;
          this.gvSerial.Name = StringTable.Get(33476);
          this.gvSerial.NewItemRowText = StringTable.Get(33522);
          this.gvSerial.OptionsNavigation.AutoFocusNewRow = true;
          this.gvSerial.OptionsNavigation.EnterMoveNextColumn = true;
          this.gvSerial.OptionsSelection.EnableAppearanceFocusedRow = false;
          this.gvSerial.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
          this.gvSerial.OptionsView.ShowFooter = true;
          this.gvSerial.OptionsView.ShowGroupPanel = false;
          // 
          // colSerialNo
          // 
          this.colSerialNo.Caption = StringTable.Get(33435);
          this.colSerialNo.ColumnEdit = this.riSerialNo;
          this.colSerialNo.FieldName = StringTable.Get(33428);
          this.colSerialNo.Name = StringTable.Get(33435);
          this.colSerialNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, StringTable.Get(33428), StringTable.Get(814314))});
          this.colSerialNo.Visible = true;
          this.colSerialNo.VisibleIndex = 0;
          // 
          // riSerialNo
          // 
          this.riSerialNo.AutoHeight = false;
          this.riSerialNo.Name = StringTable.Get(814307);
          this.riSerialNo.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          this.riSerialNo.Enter += new System.EventHandler(this.riSerialNo_Enter);
          // 
          // colSerialLocation
          // 
          this.colSerialLocation.Caption = StringTable.Get(33458);
          this.colSerialLocation.ColumnEdit = this.riSerialLocation;
          this.colSerialLocation.FieldName = StringTable.Get(18279);
          this.colSerialLocation.Name = StringTable.Get(33458);
          this.colSerialLocation.Visible = true;
          this.colSerialLocation.VisibleIndex = 1;
          // 
          // riSerialLocation
          // 
          this.riSerialLocation.AutoHeight = false;
          this.riSerialLocation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riSerialLocation.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 80, "Description")});
          this.riSerialLocation.DisplayMember = "Description";
          this.riSerialLocation.Name = StringTable.Get(814238);
          this.riSerialLocation.NullText = "";
          this.riSerialLocation.PopupWidth = 300;
          this.riSerialLocation.ValueMember = "ID";
          this.riSerialLocation.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // colSerialQuantity
          // 
          this.colSerialQuantity.Caption = StringTable.Get(36189);
          this.colSerialQuantity.FieldName = StringTable.Get(33032);
          this.colSerialQuantity.Name = StringTable.Get(36189);
          this.colSerialQuantity.OptionsColumn.AllowFocus = false;
          this.colSerialQuantity.OptionsColumn.ReadOnly = true;
          this.colSerialQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Get(33032), StringTable.Get(18112))});
          this.colSerialQuantity.Visible = true;
          this.colSerialQuantity.VisibleIndex = 2;
          // 
          // colSerialDate
          // 
          this.colSerialDate.Caption = StringTable.Get(36174);
          this.colSerialDate.ColumnEdit = this.riSerialDate;
          this.colSerialDate.DisplayFormat.FormatString = StringTable.Get(4328);
          this.colSerialDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
          this.colSerialDate.FieldName = StringTable.Get(36120);
          this.colSerialDate.Name = StringTable.Get(36174);
          this.colSerialDate.Visible = true;
          this.colSerialDate.VisibleIndex = 3;
          // 
          // riSerialDate
          // 
          this.riSerialDate.AutoHeight = false;
          this.riSerialDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riSerialDate.Name = StringTable.Get(814217);
          this.riSerialDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
          this.riSerialDate.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // colSerialExpiryDate
          // 
          this.colSerialExpiryDate.Caption = StringTable.Get(36207);
          this.colSerialExpiryDate.ColumnEdit = this.riSerialExpiryDate;
          this.colSerialExpiryDate.DisplayFormat.FormatString = StringTable.Get(4328);
          this.colSerialExpiryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
          this.colSerialExpiryDate.FieldName = StringTable.Get(17979);
          this.colSerialExpiryDate.Name = StringTable.Get(36207);
          this.colSerialExpiryDate.Visible = true;
          this.colSerialExpiryDate.VisibleIndex = 4;
          // 
          // riSerialExpiryDate
          // 
          this.riSerialExpiryDate.AutoHeight = false;
          this.riSerialExpiryDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riSerialExpiryDate.Name = StringTable.Get(814212);
          this.riSerialExpiryDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
          this.riSerialExpiryDate.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // pnlSerial
          // 
          this.pnlSerial.BackColor = System.Drawing.Color.Transparent;
          this.pnlSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.pnlSerial.Controls.Add(this.dtpSerial1);
          this.pnlSerial.Controls.Add(this.lblSerial1);
          this.pnlSerial.Controls.Add(this.dtpSerial2);
          this.pnlSerial.Controls.Add(this.dtpSerial3);
          this.pnlSerial.Controls.Add(this.btnSerialSearch);
          this.pnlSerial.Controls.Add(this.cmbSerialLocation);
          this.pnlSerial.Controls.Add(this.txtSerialStatus);
          this.pnlSerial.Controls.Add(this.btnSerialRefresh);
          this.pnlSerial.Controls.Add(this.lblSerialStatus);
          this.pnlSerial.Controls.Add(this.lblSerial2);
          this.pnlSerial.Controls.Add(this.txtSerialWorkOrder);
          this.pnlSerial.Controls.Add(this.lblSerial3);
          this.pnlSerial.Controls.Add(this.lblSerialWorkOrder);
          this.pnlSerial.Controls.Add(this.lblSerial4);
          this.pnlSerial.Location = new System.Drawing.Point(22, 9);
          this.pnlSerial.Name = StringTable.Get(814259);
          this.pnlSerial.Size = new System.Drawing.Size(653, 112);
          this.pnlSerial.TabIndex = 12;
          // 
          // dtpSerial1
          // 
          this.dtpSerial1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
          this.dtpSerial1.Location = new System.Drawing.Point(141, 41);
          this.dtpSerial1.Name = StringTable.Get(814250);
          this.dtpSerial1.Size = new System.Drawing.Size(129, 26);
          this.dtpSerial1.TabIndex = 20;
          this.dtpSerial1.TabStop = false;
          this.dtpSerial1.ValueChanged += new System.EventHandler(this.dtpSerial1_ValueChanged);
          // 
          // lblSerial1
          // 
          this.lblSerial1.Location = new System.Drawing.Point(11, 10);
          this.lblSerial1.Name = StringTable.Get(18939);
          this.lblSerial1.Size = new System.Drawing.Size(123, 23);
          this.lblSerial1.TabIndex = 6;
          this.lblSerial1.Text = StringTable.Get(814939);
          this.lblSerial1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // dtpSerial2
          // 
          this.dtpSerial2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
          this.dtpSerial2.Location = new System.Drawing.Point(141, 10);
          this.dtpSerial2.Name = StringTable.Get(814933);
          this.dtpSerial2.Size = new System.Drawing.Size(129, 26);
          this.dtpSerial2.TabIndex = 19;
          this.dtpSerial2.TabStop = false;
          this.dtpSerial2.ValueChanged += new System.EventHandler(this.dtpSerial2_ValueChanged);
          // 
          // dtpSerial3
          // 
          this.dtpSerial3.Location = new System.Drawing.Point(384, 9);
          this.dtpSerial3.Name = StringTable.Get(814970);
          this.dtpSerial3.Size = new System.Drawing.Size(166, 26);
          this.dtpSerial3.TabIndex = 0;
          this.dtpSerial3.TabStop = false;
          // 
          // btnSerialSearch
          // 
          this.btnSerialSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
          this.btnSerialSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnSerialSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.btnSerialSearch.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
          this.btnSerialSearch.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(814955))));
          this.btnSerialSearch.Location = new System.Drawing.Point(556, 72);
          this.btnSerialSearch.Name = StringTable.Get(814874);
          this.btnSerialSearch.Size = new System.Drawing.Size(26, 25);
          this.btnSerialSearch.TabIndex = 18;
          this.btnSerialSearch.UseVisualStyleBackColor = false;
          this.btnSerialSearch.Click += new System.EventHandler(this.btnSerialSearch_Click);
          // 
          // cmbSerialLocation
          // 
          this.cmbSerialLocation.DisplayMember = "Description";
          this.cmbSerialLocation.Location = new System.Drawing.Point(384, 41);
          this.cmbSerialLocation.Name = StringTable.Get(20235);
          this.cmbSerialLocation.Size = new System.Drawing.Size(166, 26);
          this.cmbSerialLocation.TabIndex = 0;
          this.cmbSerialLocation.TabStop = false;
          this.cmbSerialLocation.ValueMember = "ID";
          this.cmbSerialLocation.SelectedIndexChanged += new System.EventHandler(this.cmbSerialLocation_SelectedIndexChanged);
          // 
          // txtSerialStatus
          // 
          this.txtSerialStatus.Location = new System.Drawing.Point(478, 73);
          this.txtSerialStatus.Name = StringTable.Get(33352);
          this.txtSerialStatus.Size = new System.Drawing.Size(72, 26);
          this.txtSerialStatus.TabIndex = 15;
          this.txtSerialStatus.TabStop = false;
          this.txtSerialStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          // 
          // btnSerialRefresh
          // 
          this.btnSerialRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
          this.btnSerialRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnSerialRefresh.Location = new System.Drawing.Point(556, 9);
          this.btnSerialRefresh.Name = StringTable.Get(36138);
          this.btnSerialRefresh.Size = new System.Drawing.Size(82, 26);
          this.btnSerialRefresh.TabIndex = 0;
          this.btnSerialRefresh.TabStop = false;
          this.btnSerialRefresh.Text = "Restock";
          this.btnSerialRefresh.UseVisualStyleBackColor = false;
          this.btnSerialRefresh.Click += new System.EventHandler(this.btnSerialRefresh_Click);
          // 
          // lblSerialStatus
          // 
          this.lblSerialStatus.Location = new System.Drawing.Point(340, 73);
          this.lblSerialStatus.Name = StringTable.Get(60125);
          this.lblSerialStatus.Size = new System.Drawing.Size(132, 23);
          this.lblSerialStatus.TabIndex = 14;
          this.lblSerialStatus.Text = "Status : ";
          this.lblSerialStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // lblSerial2
          // 
          this.lblSerial2.Location = new System.Drawing.Point(11, 42);
          this.lblSerial2.Name = StringTable.Get(18883);
          this.lblSerial2.Size = new System.Drawing.Size(123, 23);
          this.lblSerial2.TabIndex = 7;
          this.lblSerial2.Text = StringTable.Get(814869);
          this.lblSerial2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // txtSerialWorkOrder
          // 
          this.txtSerialWorkOrder.Location = new System.Drawing.Point(139, 72);
          this.txtSerialWorkOrder.Name = StringTable.Get(33362);
          this.txtSerialWorkOrder.Size = new System.Drawing.Size(195, 26);
          this.txtSerialWorkOrder.TabIndex = 0;
          this.txtSerialWorkOrder.TabStop = false;
          // 
          // lblSerial3
          // 
          this.lblSerial3.Location = new System.Drawing.Point(277, 12);
          this.lblSerial3.Name = StringTable.Get(97988);
          this.lblSerial3.Size = new System.Drawing.Size(103, 23);
          this.lblSerial3.TabIndex = 8;
          this.lblSerial3.Text = StringTable.Get(814849);
          this.lblSerial3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // lblSerialWorkOrder
          // 
          this.lblSerialWorkOrder.Location = new System.Drawing.Point(11, 73);
          this.lblSerialWorkOrder.Name = StringTable.Get(60117);
          this.lblSerialWorkOrder.Size = new System.Drawing.Size(123, 23);
          this.lblSerialWorkOrder.TabIndex = 12;
          this.lblSerialWorkOrder.Text = "Works Order No : ";
          this.lblSerialWorkOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // lblSerial4
          // 
          this.lblSerial4.Location = new System.Drawing.Point(278, 39);
          this.lblSerial4.Name = StringTable.Get(97995);
          this.lblSerial4.Size = new System.Drawing.Size(103, 25);
          this.lblSerial4.TabIndex = 9;
          this.lblSerial4.Text = StringTable.Get(814889);
          this.lblSerial4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // pbSerialQ
          // 
          this.pbSerialQ.Controls.Add(this.pnlSerialQ);
          this.pbSerialQ.Controls.Add(this.gcSerialQ);
          this.pbSerialQ.Dock = System.Windows.Forms.DockStyle.Fill;
          this.pbSerialQ.Location = new System.Drawing.Point(0, 0);
          this.pbSerialQ.Name = StringTable.Get(574312);
          this.pbSerialQ.Size = new System.Drawing.Size(696, 405);
          this.pbSerialQ.TabIndex = 3;
          // 
          // pnlSerialQ
          // 
          this.pnlSerialQ.BackColor = System.Drawing.Color.Transparent;
          this.pnlSerialQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.pnlSerialQ.Controls.Add(this.label43);
          this.pnlSerialQ.Controls.Add(this.txtSalesAccountFixedAmount);
          this.pnlSerialQ.Controls.Add(this.txtSerialQDocNo);
          this.pnlSerialQ.Controls.Add(this.btnRestock);
          this.pnlSerialQ.Controls.Add(this.btnPrepare);
          this.pnlSerialQ.Controls.Add(this.label21);
          this.pnlSerialQ.Controls.Add(this.txtInventoryFGStatus);
          this.pnlSerialQ.Controls.Add(this.label11);
          this.pnlSerialQ.Location = new System.Drawing.Point(20, 11);
          this.pnlSerialQ.Name = StringTable.Get(60109);
          this.pnlSerialQ.Size = new System.Drawing.Size(656, 85);
          this.pnlSerialQ.TabIndex = 14;
          // 
          // label43
          // 
          this.label43.Location = new System.Drawing.Point(9, 43);
          this.label43.Name = "label43";
          this.label43.Size = new System.Drawing.Size(113, 22);
          this.label43.TabIndex = 60;
          this.label43.Text = "Doc No : ";
          this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // txtSalesAccountFixedAmount
          // 
          this.txtSalesAccountFixedAmount.Location = new System.Drawing.Point(132, 13);
          this.txtSalesAccountFixedAmount.Name = "txtSalesAccountFixedAmount";
          this.txtSalesAccountFixedAmount.Size = new System.Drawing.Size(175, 26);
          this.txtSalesAccountFixedAmount.TabIndex = 13;
          this.txtSalesAccountFixedAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ab_KeyDown);
          // 
          // txtSerialQDocNo
          // 
          this.txtSerialQDocNo.Location = new System.Drawing.Point(132, 43);
          this.txtSerialQDocNo.Name = StringTable.Get(59965);
          this.txtSerialQDocNo.Size = new System.Drawing.Size(106, 26);
          this.txtSerialQDocNo.TabIndex = 14;
          this.txtSerialQDocNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ab_KeyDown);
          // 
          // btnRestock
          // 
          this.btnRestock.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
          this.btnRestock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnRestock.Location = new System.Drawing.Point(553, 13);
          this.btnRestock.Name = "btnRestock";
          this.btnRestock.Size = new System.Drawing.Size(85, 26);
          this.btnRestock.TabIndex = 0;
          this.btnRestock.TabStop = false;
          this.btnRestock.Text = "Restock";
          this.btnRestock.UseVisualStyleBackColor = false;
          this.btnRestock.Click += new System.EventHandler(this.pdlist_Click);
          // 
          // btnPrepare
          // 
          this.btnPrepare.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
          this.btnPrepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnPrepare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.btnPrepare.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
          this.btnPrepare.Image = ((System.Drawing.Image)(resources.GetObject("btnPrepare.Image")));
          this.btnPrepare.Location = new System.Drawing.Point(507, 12);
          this.btnPrepare.Name = "btnPrepare";
          this.btnPrepare.Size = new System.Drawing.Size(26, 25);
          this.btnPrepare.TabIndex = 16;
          this.btnPrepare.UseVisualStyleBackColor = false;
          this.btnPrepare.Click += new System.EventHandler(this.btnPrepare_Click);
          // 
          // label21
          // 
          this.label21.Location = new System.Drawing.Point(9, 12);
          this.label21.Name = "label21";
          this.label21.Size = new System.Drawing.Size(113, 22);
          this.label21.TabIndex = 7;
          this.label21.Text = "Works Order No : ";
          this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // txtInventoryFGStatus
          // 
          this.txtInventoryFGStatus.Location = new System.Drawing.Point(433, 13);
          this.txtInventoryFGStatus.Name = "txtInventoryFGStatus";
          this.txtInventoryFGStatus.Size = new System.Drawing.Size(68, 26);
          this.txtInventoryFGStatus.TabIndex = 15;
          this.txtInventoryFGStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ab_KeyDown);
          // 
          // label11
          // 
          this.label11.Location = new System.Drawing.Point(313, 13);
          this.label11.Name = "label11";
          this.label11.Size = new System.Drawing.Size(114, 22);
          this.label11.TabIndex = 12;
          this.label11.Text = "Status : ";
          this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // gcSerialQ
          // 
          this.gcSerialQ.DataSource = this.dvInventorySerialQ;
          this.gcSerialQ.Location = new System.Drawing.Point(20, 102);
          this.gcSerialQ.MainView = this.gvSerialQ;
          this.gcSerialQ.Name = StringTable.Get(555341);
          this.gcSerialQ.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riSerialQDocNo,
            this.riSerialQNo});
          this.gcSerialQ.Size = new System.Drawing.Size(656, 291);
          this.gcSerialQ.TabIndex = 13;
          this.gcSerialQ.TabStop = false;
          this.gcSerialQ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSerialQ});
          // 
          // dvInventorySerialQ
          // 
          this.dvInventorySerialQ.Table = this.dsInventory1.InventorySerialQ;
          // 
          // gvSerialQ
          // 
          this.gvSerialQ.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerialQNo,
            this.colSerialQLocation,
            this.colSerialQDocNo});
          this.gvSerialQ.GridControl = this.gcSerialQ;
          this.gvSerialQ.Name = StringTable.Get(555391);
          this.gvSerialQ.NewItemRowText = StringTable.Get(33522);
          this.gvSerialQ.OptionsNavigation.AutoFocusNewRow = true;
          this.gvSerialQ.OptionsNavigation.EnterMoveNextColumn = true;
          this.gvSerialQ.OptionsSelection.EnableAppearanceFocusedRow = false;
          this.gvSerialQ.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
          this.gvSerialQ.OptionsView.ShowFooter = true;
          this.gvSerialQ.OptionsView.ShowGroupPanel = false;
          // 
          // colSerialQNo
          // 
          this.colSerialQNo.Caption = StringTable.Get(555370);
          this.colSerialQNo.ColumnEdit = this.riSerialQNo;
          this.colSerialQNo.FieldName = StringTable.Get(33428);
          this.colSerialQNo.Name = StringTable.Get(555370);
          this.colSerialQNo.Visible = true;
          this.colSerialQNo.VisibleIndex = 0;
          this.colSerialQNo.Width = 218;
          // 
          // riSerialQNo
          // 
          this.riSerialQNo.AutoHeight = false;
          this.riSerialQNo.Name = StringTable.Get(815056);
          this.riSerialQNo.EditValueChanged += new System.EventHandler(this.serialQItem_EditValueChanged);
          // 
          // colSerialQLocation
          // 
          this.colSerialQLocation.Caption = StringTable.Get(555367);
          this.colSerialQLocation.ColumnEdit = this.repositoryItemLookUpEdit1;
          this.colSerialQLocation.FieldName = StringTable.Get(18279);
          this.colSerialQLocation.Name = StringTable.Get(555367);
          this.colSerialQLocation.OptionsColumn.AllowFocus = false;
          this.colSerialQLocation.OptionsColumn.ReadOnly = true;
          // 
          // colSerialQDocNo
          // 
          this.colSerialQDocNo.Caption = StringTable.Get(555280);
          this.colSerialQDocNo.ColumnEdit = this.riSerialQDocNo;
          this.colSerialQDocNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colSerialQDocNo.FieldName = StringTable.Get(16602);
          this.colSerialQDocNo.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colSerialQDocNo.Name = StringTable.Get(555280);
          this.colSerialQDocNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
          this.colSerialQDocNo.Visible = true;
          this.colSerialQDocNo.VisibleIndex = 1;
          this.colSerialQDocNo.Width = 207;
          // 
          // riSerialQDocNo
          // 
          this.riSerialQDocNo.AutoHeight = false;
          this.riSerialQDocNo.Name = StringTable.Get(555277);
          this.riSerialQDocNo.EditValueChanged += new System.EventHandler(this.serialQItem_EditValueChanged);
          // 
          // pbInventorySO
          // 
          this.pbInventorySO.BackColor = System.Drawing.SystemColors.ControlLightLight;
          this.pbInventorySO.Controls.Add(this.dgv);
          this.pbInventorySO.Controls.Add(this.btnDetail);
          this.pbInventorySO.Dock = System.Windows.Forms.DockStyle.Fill;
          this.pbInventorySO.Location = new System.Drawing.Point(0, 0);
          this.pbInventorySO.Name = "pbInventorySO";
          this.pbInventorySO.Size = new System.Drawing.Size(696, 405);
          this.pbInventorySO.TabIndex = 2;
          // 
          // dgv
          // 
          this.dgv.DataSource = this.dvInventorySO;
          this.dgv.Location = new System.Drawing.Point(110, 56);
          this.dgv.MainView = this.gvw;
          this.dgv.Name = "dgv";
          this.dgv.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit4,
            this.repositoryItemLookUpEdit5,
            this.repositoryItemTextEdit6});
          this.dgv.Size = new System.Drawing.Size(499, 330);
          this.dgv.TabIndex = 3;
          this.dgv.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvw});
          // 
          // dvInventorySO
          // 
          this.dvInventorySO.Table = this.dsInventory1.InventoryCS;
          // 
          // gvw
          // 
          this.gvw.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col1,
            this.colInventoryFGDetailID2,
            this.colInventoryFGNumber2,
            this.colInventoryFGDate2});
          this.gvw.GridControl = this.dgv;
          this.gvw.Name = "gvw";
          this.gvw.OptionsNavigation.EnterMoveNextColumn = true;
          this.gvw.OptionsSelection.EnableAppearanceFocusedRow = false;
          // The account grid adds new rows at the bottom.
          this.gvw.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
          this.gvw.OptionsView.ShowGroupPanel = false;
          // 
          // col1
          // 
          this.col1.Caption = "Account No";
          this.col1.ColumnEdit = this.repositoryItemLookUpEdit3;
          this.col1.FieldName = "OwnerAccountID";
          this.col1.Name = "col1";
          this.col1.Visible = true;
          this.col1.VisibleIndex = 0;
          // 
          // repositoryItemLookUpEdit3
          // 
          this.repositoryItemLookUpEdit3.AutoHeight = false;
          this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
          this.repositoryItemLookUpEdit3.DisplayMember = "Description";
          this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
          this.repositoryItemLookUpEdit3.NullText = "";
          this.repositoryItemLookUpEdit3.ValueMember = "ID";
          this.repositoryItemLookUpEdit3.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // colInventoryFGDetailID2
          // 
          this.colInventoryFGDetailID2.Caption = "Account Name";
          this.colInventoryFGDetailID2.ColumnEdit = this.repositoryItemLookUpEdit4;
          this.colInventoryFGDetailID2.FieldName = "OwnerAccountID";
          this.colInventoryFGDetailID2.Name = "colInventoryFGDetailID2";
          this.colInventoryFGDetailID2.Visible = true;
          this.colInventoryFGDetailID2.VisibleIndex = 1;
          // 
          // repositoryItemLookUpEdit4
          // 
          this.repositoryItemLookUpEdit4.AutoHeight = false;
          this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
          this.repositoryItemLookUpEdit4.DisplayMember = "Description";
          this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
          this.repositoryItemLookUpEdit4.NullText = "";
          this.repositoryItemLookUpEdit4.ValueMember = "ID";
          this.repositoryItemLookUpEdit4.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // colInventoryFGNumber2
          // 
          this.colInventoryFGNumber2.Caption = "Account Type";
          this.colInventoryFGNumber2.ColumnEdit = this.repositoryItemLookUpEdit5;
          this.colInventoryFGNumber2.FieldName = "OwnerCS";
          this.colInventoryFGNumber2.Name = "colInventoryFGNumber2";
          this.colInventoryFGNumber2.Visible = true;
          this.colInventoryFGNumber2.VisibleIndex = 2;
          // 
          // repositoryItemLookUpEdit5
          // 
          this.repositoryItemLookUpEdit5.AutoHeight = false;
          this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.repositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
          this.repositoryItemLookUpEdit5.DisplayMember = "Description";
          this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
          this.repositoryItemLookUpEdit5.NullText = "";
          this.repositoryItemLookUpEdit5.ValueMember = "ID";
          this.repositoryItemLookUpEdit5.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // colInventoryFGDate2
          // 
          this.colInventoryFGDate2.Caption = "Amount";
          this.colInventoryFGDate2.ColumnEdit = this.repositoryItemTextEdit6;
          this.colInventoryFGDate2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.colInventoryFGDate2.FieldName = "Amount";
          this.colInventoryFGDate2.ImageAlignment = System.Drawing.StringAlignment.Far;
          this.colInventoryFGDate2.Name = "colInventoryFGDate2";
          this.colInventoryFGDate2.Visible = true;
          this.colInventoryFGDate2.VisibleIndex = 3;
          // 
          // repositoryItemTextEdit6
          // 
          this.repositoryItemTextEdit6.AutoHeight = false;
          this.repositoryItemTextEdit6.Name = StringTable.Get(35953);
          this.repositoryItemTextEdit6.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
          // 
          // btnDetail
          // 
          this.btnDetail.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
          this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnDetail.Location = new System.Drawing.Point(528, 20);
          this.btnDetail.MinimumSize = new System.Drawing.Size(0, 24);
          this.btnDetail.Name = "btnDetail";
          this.btnDetail.Size = new System.Drawing.Size(81, 24);
          this.btnDetail.TabIndex = 1;
          this.btnDetail.Text = "Refresh";
          this.btnDetail.UseVisualStyleBackColor = false;
          this.btnDetail.Click += new System.EventHandler(this.btnRefresh_Click);
          // 
          // tpFGIssue
          // 
          this.tpFGIssue.BackColor = System.Drawing.SystemColors.ControlLightLight;
          this.tpFGIssue.Controls.Add(this.scFGIssue);
          this.tpFGIssue.Location = new System.Drawing.Point(4, 25);
          this.tpFGIssue.Name = StringTable.Get(19491);
          this.tpFGIssue.Size = new System.Drawing.Size(696, 407);
          this.tpFGIssue.TabIndex = 1;
          this.tpFGIssue.Text = StringTable.Get(19491);
          // 
          // scFGIssue
          // 
          this.scFGIssue.Dock = System.Windows.Forms.DockStyle.Fill;
          this.scFGIssue.Horizontal = false;
          this.scFGIssue.Location = new System.Drawing.Point(0, 0);
          this.scFGIssue.Name = StringTable.Get(18808);
          this.scFGIssue.Panel1.Controls.Add(this.dtpListTo);
          this.scFGIssue.Panel1.Controls.Add(this.txtProjectDone);
          this.scFGIssue.Panel1.Controls.Add(this.lblAccountID);
          this.scFGIssue.Panel1.Controls.Add(this.btnSearch);
          this.scFGIssue.Panel1.Controls.Add(this.txtDate);
          this.scFGIssue.Panel1.Text = StringTable.Get(16852);
          this.scFGIssue.Panel2.Controls.Add(this.dtgList);
          this.scFGIssue.Panel2.Text = StringTable.Get(16847);
          this.scFGIssue.Size = new System.Drawing.Size(696, 405);
          this.scFGIssue.SplitterPosition = 44;
          this.scFGIssue.TabIndex = 16;
          this.scFGIssue.Text = StringTable.Get(18808);
          // 
          // dtpListTo
          // 
          this.dtpListTo.Location = new System.Drawing.Point(427, 8);
          this.dtpListTo.Name = StringTable.Get(18899);
          this.dtpListTo.Size = new System.Drawing.Size(176, 26);
          this.dtpListTo.TabIndex = 2;
          // 
          // txtProjectDone
          // 
          this.txtProjectDone.Location = new System.Drawing.Point(128, 7);
          this.txtProjectDone.Name = "txtProjectDone";
          this.txtProjectDone.Size = new System.Drawing.Size(176, 26);
          this.txtProjectDone.TabIndex = 1;
          // 
          // lblAccountID
          // 
          this.lblAccountID.BackColor = System.Drawing.Color.Transparent;
          this.lblAccountID.Location = new System.Drawing.Point(307, 9);
          this.lblAccountID.Name = "lblAccountID";
          this.lblAccountID.Size = new System.Drawing.Size(116, 20);
          this.lblAccountID.TabIndex = 14;
          this.lblAccountID.Text = "Status :";
          this.lblAccountID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // btnSearch
          // 
          this.btnSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
          this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnSearch.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
          this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(32793))));
          this.btnSearch.Location = new System.Drawing.Point(615, 8);
          this.btnSearch.MaximumSize = new System.Drawing.Size(29, 24);
          this.btnSearch.Name = StringTable.Get(32779);
          this.btnSearch.Size = new System.Drawing.Size(29, 24);
          this.btnSearch.TabIndex = 12;
          this.btnSearch.UseVisualStyleBackColor = false;
          this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
          // 
          // txtDate
          // 
          this.txtDate.BackColor = System.Drawing.Color.Transparent;
          this.txtDate.Location = new System.Drawing.Point(5, 9);
          this.txtDate.Name = "txtDate";
          this.txtDate.Size = new System.Drawing.Size(118, 20);
          this.txtDate.TabIndex = 13;
          this.txtDate.Text = "Date : ";
          this.txtDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // gv1
          // 
          this.gv1.AllowDelete = false;
          this.gv1.AllowEdit = false;
          this.gv1.AllowNew = false;
          this.gv1.Sort = "InventoryID";
          this.gv1.Table = this.dsInventory1.Inventory;
          // 
          // dsCommon1
          // 
          this.dsCommon1.DataSetName = "dsCommon";
          this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
          this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
          // 
          // dvMiscTable1
          // 
          this.dvMiscTable1.AllowDelete = false;
          this.dvMiscTable1.AllowEdit = false;
          this.dvMiscTable1.AllowNew = false;
          this.dvMiscTable1.RowFilter = "MiscTypeID=\'46\'";
          this.dvMiscTable1.Sort = "ID";
          this.dvMiscTable1.Table = this.dsCommon1.MiscTable;
          // 
          // dvMiscTable2
          // 
          this.dvMiscTable2.AllowDelete = false;
          this.dvMiscTable2.AllowEdit = false;
          this.dvMiscTable2.AllowNew = false;
          this.dvMiscTable2.RowFilter = "Name=\'Select\'";
          this.dvMiscTable2.Sort = "ID";
          this.dvMiscTable2.Table = this.dsCommon1.MiscTable;
          // 
          // dvSOReport
          // 
          this.dvSOReport.Table = this.dsInventory1.SOReport;
          // 
          // dvPurchaseDetailRep
          // 
          this.dvPurchaseDetailRep.Table = this.dsInventory1.PurchaseDetailRep;
          // 
          // dsInventoryR1
          // 
          this.dsInventoryR1.DataSetName = StringTable.Get(4993);
          this.dsInventoryR1.Locale = new System.Globalization.CultureInfo(StringTable.Get(5042));
          this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
          // 
          // dvInventoryOrderR
          // 
          this.dvInventoryOrderR.Table = this.dsInventoryR1.InventoryOrderR;
          // 
          // dvInventoryOrderDetailR
          // 
          this.dvInventoryOrderDetailR.Table = this.dsInventoryR1.InventoryOrderDetailR;
          // 
          // pb
          // 
          this.pb.ErrorImage = null;
          this.pb.Image = ((System.Drawing.Image)(resources.GetObject("pb.Image")));
          this.pb.Location = new System.Drawing.Point(607, 7);
          this.pb.MaximumSize = new System.Drawing.Size(26, 26);
          this.pb.Name = "pb";
          this.pb.Size = new System.Drawing.Size(26, 26);
          this.pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
          this.pb.TabIndex = 72;
          this.pb.TabStop = false;
          this.pb.Visible = false;
          // 
          // FrmInventoryFG
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
          this.BackColor = System.Drawing.SystemColors.ControlLightLight;
          this.ClientSize = new System.Drawing.Size(704, 436);
          this.Controls.Add(this.tcInventoryFG);
          this.DoubleBuffered = true;
          this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
          this.hpInventoried.SetHelpKeyword(this, "Ini_3.3_Finished_Goods.htm");
          this.hpInventoried.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "FrmInventoryFG";
          this.hpInventoried.SetShowHelp(this, true);
          this.Tag = "F09130";
          this.Text = "Finished Goods";
          this.Activated += new System.EventHandler(this.FrmFG_Activated);
          this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFG_Closing);
          this.Load += new System.EventHandler(this.FrmStockCounts_Load);
          this.Shown += new System.EventHandler(this.FrmFixedAsset_Shown);
          this.BackColorChanged += new System.EventHandler(this.FrmFG_BackColorChanged);
          this.Enter += new System.EventHandler(this.FrmFG_Activated);
          ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.rleWarehouse)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dtgList)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryFG)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeAccountID)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeExpenseAccount)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeIncomeAccount)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.lkeLocation)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryFGDetail)).EndInit();
          this.tcInventoryFG.ResumeLayout(false);
          this.tpFGList.ResumeLayout(false);
          this.apFGList.ResumeLayout(false);
          this.dview.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.dvFinishedGoods)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gcInventoryFGDetail)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvInventoryFGDetail)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.rleInventoryFGID)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryFG1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
          this.pbSerial.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.gcSerial)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvSerial)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialNo)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialLocation)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialDate.VistaTimeProperties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialDate)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialExpiryDate.VistaTimeProperties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialExpiryDate)).EndInit();
          this.pnlSerial.ResumeLayout(false);
          this.pnlSerial.PerformLayout();
          this.pbSerialQ.ResumeLayout(false);
          this.pnlSerialQ.ResumeLayout(false);
          this.pnlSerialQ.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.gcSerialQ)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerialQ)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvSerialQ)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialQNo)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSerialQDocNo)).EndInit();
          this.pbInventorySO.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventorySO)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gvw)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
          this.tpFGIssue.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.scFGIssue)).EndInit();
          this.scFGIssue.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailRep)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryOrderR)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.dvInventoryOrderDetailR)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
          this.ResumeLayout(false);

        }
    }
}
