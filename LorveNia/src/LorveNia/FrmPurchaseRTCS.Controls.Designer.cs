using System;
using System.Data;

namespace LorveNia
{
	public partial class FrmPurchaseRTCS : MDIForm
	{
		/// <summary>
		/// Builds every control; each BeginInit and SuspendLayout needs its matching EndInit and
		/// ResumeLayout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseRTCS));
			this.gvInventoryRDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colInvRDetail1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvRDetail2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvRDetail3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridInventoryR = new DevExpress.XtraGrid.GridControl();
			this.dvInventoryR = new System.Data.DataView();
			this.dsInventoryData = new dsInventory();
			this.gvInventoryR = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colInvR01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR04 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR05 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR06 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR07 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR08 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR09 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInvR11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoInvRLookUp1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colInvR12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoInvRLookUp2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colInvR13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoInvRLookUp3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gvTaxDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colTaxDetail1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTaxDetail2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTaxDetail3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTaxDetail4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTaxDetail5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTaxDetail6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoTaxDetailLookUp1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colTaxDetail7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoTaxDetailLookUp2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridTaxData = new DevExpress.XtraGrid.GridControl();
			this.dvTaxDataR = new System.Data.DataView();
			this.gvTaxData = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colTax1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTax2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTax3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTax4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTax5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTax6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTax7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dvPurchaseDetail = new System.Data.DataView();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageMain = new System.Windows.Forms.TabPage();
			this.panelMain = new AccPanel();
			this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
			this.lookUpVendor = new AccLookUpEdit();
			this.dvPurchase = new System.Data.DataView();
			this.dvVendor = new System.Data.DataView();
			this.dsCommonData = new dsCommon();
			this.lblPurchaseNo = new System.Windows.Forms.Label();
			this.cboPurchaseNo = new System.Windows.Forms.ComboBox();
			this.contextMenuPurchase = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.btnReference = new System.Windows.Forms.Button();
			this.chkVoid = new System.Windows.Forms.CheckBox();
			this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
			this.chkOption2 = new System.Windows.Forms.CheckBox();
			this.txtHidden = new System.Windows.Forms.TextBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.chkFlag2 = new System.Windows.Forms.CheckBox();
			this.chkOption1 = new System.Windows.Forms.CheckBox();
			this.btnVendorInfo = new System.Windows.Forms.Button();
			this.lblReference = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.btnVendorFind = new System.Windows.Forms.Button();
			this.lstVendorAddress = new System.Windows.Forms.ListBox();
			this.lblVendor = new System.Windows.Forms.Label();
			this.txtReference = new System.Windows.Forms.TextBox();
			this.lblReceiveDate = new System.Windows.Forms.Label();
			this.dtpReceiveDate = new System.Windows.Forms.DateTimePicker();
			this.lblDueDate = new System.Windows.Forms.Label();
			this.splitContainerDetail = new DevExpress.XtraEditors.SplitContainerControl();
			this.xtraTabControlDetail = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.gridDetail = new DevExpress.XtraGrid.GridControl();
			this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colDetail01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText01 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText02 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText03 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail04 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText04 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail05 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText05 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail06 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDetail07 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText06 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail08 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText07 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail09 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.colDetail10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colDetail11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText08 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailText09 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colDetail14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetailCodeButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.gridDetail2 = new DevExpress.XtraGrid.GridControl();
			this.gvDetail2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colDetail2_01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDetail2_02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Text01 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail2_03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Text02 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail2_04 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Button = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.colDetail2_05 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2LookUp1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colDetail2_06 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Text03 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail2_07 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Text04 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail2_08 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Text05 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail2_09 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail2_10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Date = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.colDetail2_11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2Text06 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colDetail2_12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2LookUp2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colDetail2_13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoDetail2LookUp3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.lblSummaryHeader1 = new System.Windows.Forms.Label();
			this.lblSummaryValue4 = new System.Windows.Forms.Label();
			this.chkDetailOption = new System.Windows.Forms.CheckBox();
			this.lblSummaryValue2 = new System.Windows.Forms.Label();
			this.cboDetailOption = new System.Windows.Forms.ComboBox();
			this.lblSummaryValue1 = new System.Windows.Forms.Label();
			this.lblSummaryHeader3 = new System.Windows.Forms.Label();
			this.lblSummaryValue3 = new System.Windows.Forms.Label();
			this.lblSummaryHeader2 = new System.Windows.Forms.Label();
			this.lblSummaryHeader4 = new System.Windows.Forms.Label();
			this.panelSerial = new AccPanel();
			this.btnSerialAction = new System.Windows.Forms.Button();
			this.txtSerialCount = new System.Windows.Forms.TextBox();
			this.gridSerial = new DevExpress.XtraGrid.GridControl();
			this.dvInventorySerial = new System.Data.DataView();
			this.gvSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSerialNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoSerialLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.dvInventorySerial1 = new System.Data.DataView();
			this.colSerialItem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoSerialItemLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colSerialCost = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSerialSelect = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoSerialCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colSerialDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSerialDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnSerialClose = new System.Windows.Forms.Button();
			this.panelCS = new AccPanel();
			this.gridCS = new DevExpress.XtraGrid.GridControl();
			this.dvInventoryCS = new System.Data.DataView();
			this.gvCS = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCS1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoCSLookUp1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colCS2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoCSLookUp2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colCS3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoCSLookUp3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colCS4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoCSText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.btnCSClose = new System.Windows.Forms.Button();
			this.tabPageDetails = new System.Windows.Forms.TabPage();
			this.lblRemark = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblPayment4 = new System.Windows.Forms.Label();
			this.lblPayment3 = new System.Windows.Forms.Label();
			this.lblPayment2 = new System.Windows.Forms.Label();
			this.lblPayment1 = new System.Windows.Forms.Label();
			this.cboPayment4 = new System.Windows.Forms.ComboBox();
			this.cboPayment3 = new System.Windows.Forms.ComboBox();
			this.txtPayment2 = new System.Windows.Forms.TextBox();
			this.txtPayment1 = new System.Windows.Forms.TextBox();
			this.grpAddress = new System.Windows.Forms.GroupBox();
			this.lblAddressSelect = new System.Windows.Forms.Label();
			this.cboAddressSelect = new System.Windows.Forms.ComboBox();
			this.txtAddress7 = new System.Windows.Forms.TextBox();
			this.txtAddress6 = new System.Windows.Forms.TextBox();
			this.txtAddress5 = new System.Windows.Forms.TextBox();
			this.txtAddress4 = new System.Windows.Forms.TextBox();
			this.txtAddress3 = new System.Windows.Forms.TextBox();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkTaxOption = new System.Windows.Forms.CheckBox();
			this.txtTaxRate = new System.Windows.Forms.TextBox();
			this.cboTax = new System.Windows.Forms.ComboBox();
			this.lblTax = new System.Windows.Forms.Label();
			this.lblInfo10 = new System.Windows.Forms.Label();
			this.lblInfo09 = new System.Windows.Forms.Label();
			this.lblInfo08 = new System.Windows.Forms.Label();
			this.lblInfo07 = new System.Windows.Forms.Label();
			this.lblInfo06 = new System.Windows.Forms.Label();
			this.lblInfo05 = new System.Windows.Forms.Label();
			this.lblInfo04 = new System.Windows.Forms.Label();
			this.lblInfo03 = new System.Windows.Forms.Label();
			this.lblInfo02 = new System.Windows.Forms.Label();
			this.lblInfo01 = new System.Windows.Forms.Label();
			this.cboInfo10 = new System.Windows.Forms.ComboBox();
			this.cboInfo09 = new System.Windows.Forms.ComboBox();
			this.cboInfo08 = new System.Windows.Forms.ComboBox();
			this.txtInfo07 = new System.Windows.Forms.TextBox();
			this.txtInfo06 = new System.Windows.Forms.TextBox();
			this.txtInfo05 = new System.Windows.Forms.TextBox();
			this.txtInfo04 = new System.Windows.Forms.TextBox();
			this.txtInfo03 = new System.Windows.Forms.TextBox();
			this.txtInfo02 = new System.Windows.Forms.TextBox();
			this.txtInfo01 = new System.Windows.Forms.TextBox();
			this.tabPageInventoryR = new System.Windows.Forms.TabPage();
			this.splitContainerInventoryR = new DevExpress.XtraEditors.SplitContainerControl();
			this.cboInvRDescription = new System.Windows.Forms.ComboBox();
			this.comboBox12 = new System.Windows.Forms.ComboBox();
			this.tabPageTax = new System.Windows.Forms.TabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.dtpTaxTo = new System.Windows.Forms.DateTimePicker();
			this.btnTaxRefresh = new System.Windows.Forms.Button();
			this.dtpTaxFrom = new System.Windows.Forms.DateTimePicker();
			this.lblTaxTo = new System.Windows.Forms.Label();
			this.lblTaxFrom = new System.Windows.Forms.Label();
			this.tabPageHistory = new System.Windows.Forms.TabPage();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			this.dtpHistoryTo = new System.Windows.Forms.DateTimePicker();
			this.chkHistoryOption = new System.Windows.Forms.CheckBox();
			this.lblHistoryFrom = new System.Windows.Forms.Label();
			this.btnHistoryRefresh = new System.Windows.Forms.Button();
			this.dtpHistoryFrom = new System.Windows.Forms.DateTimePicker();
			this.lblHistoryTo = new System.Windows.Forms.Label();
			this.gridHistory = new DevExpress.XtraGrid.GridControl();
			this.dvPurchaseDetailR = new System.Data.DataView();
			this.gvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colHistory01 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory02 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory03 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory04 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory05 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory06 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory07 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory08 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory09 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHistory10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dvVendorSorted = new System.Data.DataView();
			this.dvInventory = new System.Data.DataView();
			this.dvMisc1 = new System.Data.DataView();
			this.dvMisc2 = new System.Data.DataView();
			this.dvTaxTable = new System.Data.DataView();
			this.dvPOReport = new System.Data.DataView();
			this.dvPurchaseDetailLog = new System.Data.DataView();
			this.dvVendor2 = new System.Data.DataView();
			this.dsInventoryRData = new dsInventoryR();
			this.dvReportPurchaseDetailR = new System.Data.DataView();
			this.dvReportPurchaseR = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.gvInventoryRDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridInventoryR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsInventoryData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvInventoryR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvRLookUp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvRLookUp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvRLookUp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTaxDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTaxDetailLookUp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTaxDetailLookUp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridTaxData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxDataR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTaxData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPageMain.SuspendLayout();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
			this.splitContainerControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpVendor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCommonData)).BeginInit();
			this.contextMenuPurchase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDetail)).BeginInit();
			this.splitContainerDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlDetail)).BeginInit();
			this.xtraTabControlDetail.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText03)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText04)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText05)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText06)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText07)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailLookUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText08)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText09)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailDate.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailCodeButton)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDetail2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDetail2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Button)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2LookUp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text03)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text04)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text05)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Date)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Date.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text06)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2LookUp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2LookUp3)).BeginInit();
			this.panelSerial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSerial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSerial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoSerialLookUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoSerialItemLookUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoSerialCheck)).BeginInit();
			this.panelCS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryCS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSLookUp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSLookUp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSLookUp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSText)).BeginInit();
			this.tabPageDetails.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.grpAddress.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPageInventoryR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerInventoryR)).BeginInit();
			this.splitContainerInventoryR.SuspendLayout();
			this.tabPageTax.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			this.tabPageHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
			this.splitContainerControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendorSorted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMisc1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMisc2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsInventoryRData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvReportPurchaseDetailR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvReportPurchaseR)).BeginInit();
			this.SuspendLayout();
			// 
			// gvInventoryRDetail
			// 
			this.gvInventoryRDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colInvRDetail1,
				this.colInvRDetail2,
				this.colInvRDetail3});
			this.gvInventoryRDetail.GridControl = this.gridInventoryR;
			this.gvInventoryRDetail.Name = StringResource.Get(18170);
			this.gvInventoryRDetail.OptionsBehavior.Editable = false;
			this.gvInventoryRDetail.OptionsView.ShowGroupPanel = false;
			// 
			// colInvRDetail1
			// 
			this.colInvRDetail1.Caption = StringResource.Get(18985);
			this.colInvRDetail1.FieldName = StringResource.Get(18279);
			this.colInvRDetail1.Name = StringResource.Get(18985);
			this.colInvRDetail1.Visible = true;
			this.colInvRDetail1.VisibleIndex = 0;
			this.colInvRDetail1.Width = 175;
			// 
			// colInvRDetail2
			// 
			this.colInvRDetail2.Caption = StringResource.Get(18160);
			this.colInvRDetail2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvRDetail2.FieldName = StringResource.Get(4160);
			this.colInvRDetail2.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvRDetail2.Name = StringResource.Get(18160);
			this.colInvRDetail2.Visible = true;
			this.colInvRDetail2.VisibleIndex = 1;
			// 
			// colInvRDetail3
			// 
			this.colInvRDetail3.Caption = StringResource.Get(18072);
			this.colInvRDetail3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvRDetail3.FieldName = StringResource.Get(33151);
			this.colInvRDetail3.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvRDetail3.Name = StringResource.Get(18072);
			this.colInvRDetail3.Visible = true;
			this.colInvRDetail3.VisibleIndex = 2;
			// 
			// gridInventoryR
			// 
			this.gridInventoryR.DataSource = this.dvInventoryR;
			this.gridInventoryR.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode1.LevelTemplate = this.gvInventoryRDetail;
			gridLevelNode1.RelationName = StringResource.Get(33140);
			this.gridInventoryR.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
				gridLevelNode1});
			this.gridInventoryR.Location = new System.Drawing.Point(0, 0);
			this.gridInventoryR.MainView = this.gvInventoryR;
			this.gridInventoryR.Name = StringResource.Get(4507);
			this.gridInventoryR.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repoInvRLookUp1,
				this.repoInvRLookUp2,
				this.repoInvRLookUp3});
			this.gridInventoryR.Size = new System.Drawing.Size(696, 368);
			this.gridInventoryR.TabIndex = 0;
			this.gridInventoryR.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvInventoryR,
				this.gvInventoryRDetail});
			// 
			// dvInventoryR
			// 
			this.dvInventoryR.AllowDelete = false;
			this.dvInventoryR.AllowEdit = false;
			this.dvInventoryR.Sort = StringResource.Get(4542);
			this.dvInventoryR.Table = this.dsInventoryData.InventoryR;
			// 
			// dsInventoryData
			// 
			this.dsInventoryData.DataSetName = StringResource.Get(18140);
			this.dsInventoryData.Locale = new System.Globalization.CultureInfo(StringResource.Get(5037));
			this.dsInventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// gvInventoryR
			// 
			this.gvInventoryR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colInvR01,
				this.colInvR02,
				this.colInvR03,
				this.colInvR04,
				this.colInvR05,
				this.colInvR06,
				this.colInvR07,
				this.colInvR08,
				this.colInvR09,
				this.colInvR10,
				this.colInvR11,
				this.colInvR12,
				this.colInvR13});
			this.gvInventoryR.GridControl = this.gridInventoryR;
			this.gvInventoryR.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.gvInventoryR.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(4160), this.colInvR03, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(18322), this.colInvR04, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(33122), this.colInvR05, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(33055), this.colInvR06, StringResource.Get(18112))});
			this.gvInventoryR.Name = StringResource.Get(4500);
			this.gvInventoryR.OptionsBehavior.Editable = false;
			this.gvInventoryR.OptionsDetail.ShowDetailTabs = false;
			this.gvInventoryR.OptionsView.ColumnAutoWidth = false;
			this.gvInventoryR.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ReportView_PopupMenuShowing);
			// 
			// colInvR01
			// 
			this.colInvR01.Caption = StringResource.Get(4482);
			this.colInvR01.FieldName = StringResource.Get(4542);
			this.colInvR01.Name = StringResource.Get(4482);
			this.colInvR01.Visible = true;
			this.colInvR01.VisibleIndex = 0;
			// 
			// colInvR02
			// 
			this.colInvR02.Caption = StringResource.Get(4529);
			this.colInvR02.FieldName = StringResource.Get(4525);
			this.colInvR02.Name = StringResource.Get(4529);
			this.colInvR02.Visible = true;
			this.colInvR02.VisibleIndex = 1;
			this.colInvR02.Width = 175;
			// 
			// colInvR03
			// 
			this.colInvR03.Caption = StringResource.Get(4185);
			this.colInvR03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR03.FieldName = StringResource.Get(4160);
			this.colInvR03.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR03.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvR03.Name = StringResource.Get(4185);
			this.colInvR03.Visible = true;
			this.colInvR03.VisibleIndex = 2;
			// 
			// colInvR04
			// 
			this.colInvR04.Caption = StringResource.Get(4212);
			this.colInvR04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR04.FieldName = StringResource.Get(18322);
			this.colInvR04.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR04.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvR04.Name = StringResource.Get(4212);
			this.colInvR04.Visible = true;
			this.colInvR04.VisibleIndex = 3;
			// 
			// colInvR05
			// 
			this.colInvR05.Caption = StringResource.Get(19033);
			this.colInvR05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR05.FieldName = StringResource.Get(33122);
			this.colInvR05.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR05.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvR05.Name = StringResource.Get(19033);
			this.colInvR05.Visible = true;
			this.colInvR05.VisibleIndex = 4;
			// 
			// colInvR06
			// 
			this.colInvR06.Caption = StringResource.Get(19029);
			this.colInvR06.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colInvR06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR06.FieldName = StringResource.Get(33055);
			this.colInvR06.GroupFormat.FormatString = StringResource.Get(18363);
			this.colInvR06.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR06.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvR06.Name = StringResource.Get(19029);
			this.colInvR06.Visible = true;
			this.colInvR06.VisibleIndex = 5;
			// 
			// colInvR07
			// 
			this.colInvR07.Caption = StringResource.Get(19009);
			this.colInvR07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR07.FieldName = StringResource.Get(114062);
			this.colInvR07.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR07.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvR07.Name = StringResource.Get(19009);
			this.colInvR07.Visible = true;
			this.colInvR07.VisibleIndex = 6;
			// 
			// colInvR08
			// 
			this.colInvR08.Caption = StringResource.Get(19069);
			this.colInvR08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR08.FieldName = StringResource.Get(114107);
			this.colInvR08.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR08.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvR08.Name = StringResource.Get(19069);
			this.colInvR08.Visible = true;
			this.colInvR08.VisibleIndex = 7;
			// 
			// colInvR09
			// 
			this.colInvR09.Caption = StringResource.Get(19049);
			this.colInvR09.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colInvR09.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR09.FieldName = StringResource.Get(33032);
			this.colInvR09.GroupFormat.FormatString = StringResource.Get(18363);
			this.colInvR09.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInvR09.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colInvR09.Name = StringResource.Get(19049);
			this.colInvR09.Visible = true;
			this.colInvR09.VisibleIndex = 8;
			// 
			// colInvR10
			// 
			this.colInvR10.Caption = StringResource.Get(19045);
			this.colInvR10.DisplayFormat.FormatString = StringResource.Get(4328);
			this.colInvR10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colInvR10.FieldName = StringResource.Get(33037);
			this.colInvR10.Name = StringResource.Get(19045);
			this.colInvR10.Visible = true;
			this.colInvR10.VisibleIndex = 9;
			// 
			// colInvR11
			// 
			this.colInvR11.Caption = StringResource.Get(18966);
			this.colInvR11.ColumnEdit = this.repoInvRLookUp1;
			this.colInvR11.FieldName = StringResource.Get(18608);
			this.colInvR11.Name = StringResource.Get(18966);
			this.colInvR11.Visible = true;
			this.colInvR11.VisibleIndex = 10;
			// 
			// repoInvRLookUp1
			// 
			this.repoInvRLookUp1.AutoHeight = false;
			this.repoInvRLookUp1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoInvRLookUp1.DisplayMember = StringResource.Get(4525);
			this.repoInvRLookUp1.Name = StringResource.Get(30028);
			this.repoInvRLookUp1.NullText = "";
			this.repoInvRLookUp1.ValueMember = StringResource.Get(4916);
			// 
			// colInvR12
			// 
			this.colInvR12.Caption = StringResource.Get(18947);
			this.colInvR12.ColumnEdit = this.repoInvRLookUp2;
			this.colInvR12.FieldName = StringResource.Get(19265);
			this.colInvR12.Name = StringResource.Get(18947);
			this.colInvR12.Visible = true;
			this.colInvR12.VisibleIndex = 11;
			// 
			// repoInvRLookUp2
			// 
			this.repoInvRLookUp2.AutoHeight = false;
			this.repoInvRLookUp2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoInvRLookUp2.DisplayMember = StringResource.Get(4525);
			this.repoInvRLookUp2.Name = StringResource.Get(16756);
			this.repoInvRLookUp2.NullText = "";
			this.repoInvRLookUp2.ValueMember = StringResource.Get(4916);
			// 
			// colInvR13
			// 
			this.colInvR13.Caption = StringResource.Get(19004);
			this.colInvR13.ColumnEdit = this.repoInvRLookUp3;
			this.colInvR13.FieldName = StringResource.Get(33087);
			this.colInvR13.Name = StringResource.Get(19004);
			this.colInvR13.Visible = true;
			this.colInvR13.VisibleIndex = 12;
			// 
			// repoInvRLookUp3
			// 
			this.repoInvRLookUp3.AutoHeight = false;
			this.repoInvRLookUp3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoInvRLookUp3.DisplayMember = StringResource.Get(4525);
			this.repoInvRLookUp3.Name = StringResource.Get(18004);
			this.repoInvRLookUp3.NullText = "";
			this.repoInvRLookUp3.ValueMember = StringResource.Get(4916);
			// 
			// gvTaxDetail
			// 
			this.gvTaxDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colTaxDetail1,
				this.colTaxDetail2,
				this.colTaxDetail3,
				this.colTaxDetail4,
				this.colTaxDetail5,
				this.colTaxDetail6,
				this.colTaxDetail7});
			this.gvTaxDetail.GridControl = this.gridTaxData;
			this.gvTaxDetail.Name = StringResource.Get(18870);
			this.gvTaxDetail.OptionsBehavior.Editable = false;
			this.gvTaxDetail.OptionsView.ShowGroupPanel = false;
			// 
			// colTaxDetail1
			// 
			this.colTaxDetail1.Caption = StringResource.Get(18401);
			this.colTaxDetail1.FieldName = StringResource.Get(4542);
			this.colTaxDetail1.Name = StringResource.Get(18401);
			this.colTaxDetail1.Visible = true;
			this.colTaxDetail1.VisibleIndex = 0;
			// 
			// colTaxDetail2
			// 
			this.colTaxDetail2.Caption = StringResource.Get(18318);
			this.colTaxDetail2.FieldName = StringResource.Get(4525);
			this.colTaxDetail2.Name = StringResource.Get(18318);
			this.colTaxDetail2.Visible = true;
			this.colTaxDetail2.VisibleIndex = 1;
			this.colTaxDetail2.Width = 135;
			// 
			// colTaxDetail3
			// 
			this.colTaxDetail3.Caption = StringResource.Get(18359);
			this.colTaxDetail3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTaxDetail3.FieldName = StringResource.Get(16602);
			this.colTaxDetail3.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colTaxDetail3.Name = StringResource.Get(18359);
			this.colTaxDetail3.Visible = true;
			this.colTaxDetail3.VisibleIndex = 2;
			// 
			// colTaxDetail4
			// 
			this.colTaxDetail4.Caption = StringResource.Get(18011);
			this.colTaxDetail4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTaxDetail4.FieldName = StringResource.Get(18361);
			this.colTaxDetail4.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colTaxDetail4.Name = StringResource.Get(18011);
			this.colTaxDetail4.Visible = true;
			this.colTaxDetail4.VisibleIndex = 3;
			// 
			// colTaxDetail5
			// 
			this.colTaxDetail5.Caption = StringResource.Get(18034);
			this.colTaxDetail5.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colTaxDetail5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTaxDetail5.FieldName = StringResource.Get(18336);
			this.colTaxDetail5.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colTaxDetail5.Name = StringResource.Get(18034);
			this.colTaxDetail5.Visible = true;
			this.colTaxDetail5.VisibleIndex = 4;
			// 
			// colTaxDetail6
			// 
			this.colTaxDetail6.Caption = StringResource.Get(19162);
			this.colTaxDetail6.ColumnEdit = this.repoTaxDetailLookUp1;
			this.colTaxDetail6.FieldName = StringResource.Get(18387);
			this.colTaxDetail6.Name = StringResource.Get(19162);
			this.colTaxDetail6.Visible = true;
			this.colTaxDetail6.VisibleIndex = 5;
			// 
			// repoTaxDetailLookUp1
			// 
			this.repoTaxDetailLookUp1.AutoHeight = false;
			this.repoTaxDetailLookUp1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoTaxDetailLookUp1.DisplayMember = StringResource.Get(4525);
			this.repoTaxDetailLookUp1.Name = StringResource.Get(29968);
			this.repoTaxDetailLookUp1.NullText = "";
			this.repoTaxDetailLookUp1.ValueMember = StringResource.Get(4916);
			// 
			// colTaxDetail7
			// 
			this.colTaxDetail7.Caption = StringResource.Get(19159);
			this.colTaxDetail7.ColumnEdit = this.repoTaxDetailLookUp2;
			this.colTaxDetail7.FieldName = StringResource.Get(18279);
			this.colTaxDetail7.Name = StringResource.Get(19159);
			this.colTaxDetail7.Visible = true;
			this.colTaxDetail7.VisibleIndex = 6;
			// 
			// repoTaxDetailLookUp2
			// 
			this.repoTaxDetailLookUp2.AutoHeight = false;
			this.repoTaxDetailLookUp2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoTaxDetailLookUp2.DisplayMember = StringResource.Get(4525);
			this.repoTaxDetailLookUp2.Name = StringResource.Get(18634);
			this.repoTaxDetailLookUp2.NullText = "";
			this.repoTaxDetailLookUp2.ValueMember = StringResource.Get(4916);
			// 
			// gridTaxData
			// 
			this.gridTaxData.DataSource = this.dvTaxDataR;
			this.gridTaxData.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode2.LevelTemplate = this.gvTaxDetail;
			gridLevelNode2.RelationName = StringResource.Get(110893);
			this.gridTaxData.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
				gridLevelNode2});
			this.gridTaxData.Location = new System.Drawing.Point(0, 0);
			this.gridTaxData.MainView = this.gvTaxData;
			this.gridTaxData.Name = StringResource.Get(17955);
			this.gridTaxData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repoTaxDetailLookUp1,
				this.repoTaxDetailLookUp2});
			this.gridTaxData.Size = new System.Drawing.Size(696, 368);
			this.gridTaxData.TabIndex = 0;
			this.gridTaxData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvTaxData,
				this.gvTaxDetail});
			// 
			// dvTaxDataR
			// 
			this.dvTaxDataR.Table = this.dsInventoryData.TaxDataR;
			// 
			// gvTaxData
			// 
			this.gvTaxData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colTax1,
				this.colTax2,
				this.colTax3,
				this.colTax4,
				this.colTax5,
				this.colTax6,
				this.colTax7});
			this.gvTaxData.GridControl = this.gridTaxData;
			this.gvTaxData.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(18336), this.colTax4, StringResource.Get(18112)),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(17172), this.colTax5, StringResource.Get(18112))});
			this.gvTaxData.Name = StringResource.Get(18381);
			this.gvTaxData.OptionsBehavior.Editable = false;
			this.gvTaxData.OptionsDetail.ShowDetailTabs = false;
			this.gvTaxData.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ReportView_PopupMenuShowing);
			// 
			// colTax1
			// 
			this.colTax1.Caption = StringResource.Get(18069);
			this.colTax1.FieldName = StringResource.Get(53548);
			this.colTax1.Name = StringResource.Get(18069);
			this.colTax1.Visible = true;
			this.colTax1.VisibleIndex = 0;
			this.colTax1.Width = 94;
			// 
			// colTax2
			// 
			this.colTax2.Caption = StringResource.Get(18054);
			this.colTax2.DisplayFormat.FormatString = StringResource.Get(4328);
			this.colTax2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colTax2.FieldName = StringResource.Get(41169);
			this.colTax2.Name = StringResource.Get(18054);
			this.colTax2.Visible = true;
			this.colTax2.VisibleIndex = 1;
			this.colTax2.Width = 94;
			// 
			// colTax3
			// 
			this.colTax3.Caption = StringResource.Get(18099);
			this.colTax3.FieldName = StringResource.Get(4525);
			this.colTax3.Name = StringResource.Get(18099);
			this.colTax3.Visible = true;
			this.colTax3.VisibleIndex = 2;
			this.colTax3.Width = 175;
			// 
			// colTax4
			// 
			this.colTax4.Caption = StringResource.Get(18086);
			this.colTax4.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colTax4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTax4.FieldName = StringResource.Get(18336);
			this.colTax4.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colTax4.Name = StringResource.Get(18086);
			this.colTax4.Visible = true;
			this.colTax4.VisibleIndex = 3;
			this.colTax4.Width = 73;
			// 
			// colTax5
			// 
			this.colTax5.Caption = StringResource.Get(16716);
			this.colTax5.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colTax5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTax5.FieldName = StringResource.Get(17172);
			this.colTax5.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colTax5.Name = StringResource.Get(16716);
			this.colTax5.Visible = true;
			this.colTax5.VisibleIndex = 4;
			this.colTax5.Width = 73;
			// 
			// colTax6
			// 
			this.colTax6.Caption = StringResource.Get(18427);
			this.colTax6.FieldName = StringResource.Get(63693);
			this.colTax6.Name = StringResource.Get(18427);
			this.colTax6.Visible = true;
			this.colTax6.VisibleIndex = 5;
			this.colTax6.Width = 73;
			// 
			// colTax7
			// 
			this.colTax7.Caption = StringResource.Get(18420);
			this.colTax7.FieldName = StringResource.Get(18157);
			this.colTax7.Name = StringResource.Get(18420);
			this.colTax7.Visible = true;
			this.colTax7.VisibleIndex = 6;
			this.colTax7.Width = 110;
			// 
			// dvPurchaseDetail
			// 
			this.dvPurchaseDetail.Table = this.dsInventoryData.PurchaseDetail;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageMain);
			this.tabControl.Controls.Add(this.tabPageDetails);
			this.tabControl.Controls.Add(this.tabPageInventoryR);
			this.tabControl.Controls.Add(this.tabPageTax);
			this.tabControl.Controls.Add(this.tabPageHistory);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = StringResource.Get(16696);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(704, 449);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			this.tabControl.Click += new System.EventHandler(this.tabControl_Click);
			// 
			// tabPageMain
			// 
			this.tabPageMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageMain.Controls.Add(this.panelMain);
			this.tabPageMain.Controls.Add(this.panelSerial);
			this.tabPageMain.Controls.Add(this.panelCS);
			this.tabPageMain.Location = new System.Drawing.Point(4, 27);
			this.tabPageMain.Name = StringResource.Get(16692);
			this.tabPageMain.Size = new System.Drawing.Size(696, 418);
			this.tabPageMain.TabIndex = 0;
			this.tabPageMain.Text = StringResource.Get(16692);
			this.tabPageMain.UseVisualStyleBackColor = true;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.splitContainerControl4);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = StringResource.Get(4140);
			this.panelMain.Size = new System.Drawing.Size(696, 418);
			this.panelMain.TabIndex = 0;
			// 
			// splitContainerControl4
			// 
			this.splitContainerControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl4.Appearance.Options.UseBackColor = true;
			this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl4.Horizontal = false;
			this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl4.Name = StringResource.Get(16467);
			this.splitContainerControl4.Panel1.Controls.Add(this.lookUpVendor);
			this.splitContainerControl4.Panel1.Controls.Add(this.lblPurchaseNo);
			this.splitContainerControl4.Panel1.Controls.Add(this.cboPurchaseNo);
			this.splitContainerControl4.Panel1.Controls.Add(this.dtpDate);
			this.splitContainerControl4.Panel1.Controls.Add(this.btnReference);
			this.splitContainerControl4.Panel1.Controls.Add(this.chkVoid);
			this.splitContainerControl4.Panel1.Controls.Add(this.dtpDueDate);
			this.splitContainerControl4.Panel1.Controls.Add(this.chkOption2);
			this.splitContainerControl4.Panel1.Controls.Add(this.txtHidden);
			this.splitContainerControl4.Panel1.Controls.Add(this.lblDate);
			this.splitContainerControl4.Panel1.Controls.Add(this.chkFlag2);
			this.splitContainerControl4.Panel1.Controls.Add(this.chkOption1);
			this.splitContainerControl4.Panel1.Controls.Add(this.btnVendorInfo);
			this.splitContainerControl4.Panel1.Controls.Add(this.lblReference);
			this.splitContainerControl4.Panel1.Controls.Add(this.checkBox1);
			this.splitContainerControl4.Panel1.Controls.Add(this.btnVendorFind);
			this.splitContainerControl4.Panel1.Controls.Add(this.lstVendorAddress);
			this.splitContainerControl4.Panel1.Controls.Add(this.lblVendor);
			this.splitContainerControl4.Panel1.Controls.Add(this.txtReference);
			this.splitContainerControl4.Panel1.Controls.Add(this.lblReceiveDate);
			this.splitContainerControl4.Panel1.Controls.Add(this.dtpReceiveDate);
			this.splitContainerControl4.Panel1.Controls.Add(this.lblDueDate);
			this.splitContainerControl4.Panel1.Text = StringResource.Get(16852);
			this.splitContainerControl4.Panel2.Controls.Add(this.splitContainerDetail);
			this.splitContainerControl4.Panel2.Text = StringResource.Get(16847);
			this.splitContainerControl4.Size = new System.Drawing.Size(696, 418);
			this.splitContainerControl4.SplitterPosition = 128;
			this.splitContainerControl4.TabIndex = 43;
			this.splitContainerControl4.Text = StringResource.Get(16467);
			// 
			// lookUpVendor
			// 
			this.lookUpVendor.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(33187), this.dvPurchase, StringResource.Get(18157), true));
			this.lookUpVendor.EnterMoveNextControl = true;
			this.lookUpVendor.Location = new System.Drawing.Point(377, 9);
			this.lookUpVendor.MinimumSize = new System.Drawing.Size(0, 24);
			this.lookUpVendor.Name = StringResource.Get(32857);
			this.lookUpVendor.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.lookUpVendor.Properties.AutoHeight = false;
			this.lookUpVendor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpVendor.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.lookUpVendor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(18157), StringResource.Get(18157), 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4342), StringResource.Get(4342), 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.lookUpVendor.Properties.DataSource = this.dvVendor;
			this.lookUpVendor.Properties.DisplayMember = StringResource.Get(4342);
			this.lookUpVendor.Properties.DropDownRows = 10;
			this.lookUpVendor.Properties.NullText = "";
			this.lookUpVendor.Properties.PopupWidth = 400;
			this.lookUpVendor.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.lookUpVendor.Properties.ShowFooter = false;
			this.lookUpVendor.Properties.SortColumnIndex = 1;
			this.lookUpVendor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.lookUpVendor.Properties.ValueMember = StringResource.Get(18157);
			this.lookUpVendor.Size = new System.Drawing.Size(252, 24);
			this.lookUpVendor.TabIndex = 1;
			this.lookUpVendor.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lookUpVendor_Closed);
			this.lookUpVendor.EditValueChanged += new System.EventHandler(this.lookUpVendor_EditValueChanged);
			// 
			// dvPurchase
			// 
			this.dvPurchase.Table = this.dsInventoryData.Purchase;
			// 
			// dvVendor
			// 
			this.dvVendor.Sort = StringResource.Get(18157);
			this.dvVendor.Table = this.dsCommonData.Vendor;
			// 
			// dsCommonData
			// 
			this.dsCommonData.DataSetName = StringResource.Get(5044);
			this.dsCommonData.Locale = new System.Globalization.CultureInfo(StringResource.Get(5037));
			this.dsCommonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblPurchaseNo
			// 
			this.lblPurchaseNo.Location = new System.Drawing.Point(3, 8);
			this.lblPurchaseNo.Name = StringResource.Get(4156);
			this.lblPurchaseNo.Size = new System.Drawing.Size(121, 20);
			this.lblPurchaseNo.TabIndex = 4;
			this.lblPurchaseNo.Text = StringResource.Get(4156);
			this.lblPurchaseNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboPurchaseNo
			// 
			this.cboPurchaseNo.ContextMenuStrip = this.contextMenuPurchase;
			this.cboPurchaseNo.DataSource = this.dvPurchase;
			this.cboPurchaseNo.DisplayMember = StringResource.Get(40268);
			this.cboPurchaseNo.Location = new System.Drawing.Point(128, 9);
			this.cboPurchaseNo.MaxLength = 15;
			this.cboPurchaseNo.Name = StringResource.Get(16798);
			this.cboPurchaseNo.Size = new System.Drawing.Size(126, 26);
			this.cboPurchaseNo.TabIndex = 0;
			this.cboPurchaseNo.ValueMember = StringResource.Get(40268);
			this.cboPurchaseNo.SelectedIndexChanged += new System.EventHandler(this.cboPurchaseNo_SelectedIndexChanged);
			this.cboPurchaseNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPurchaseNo_KeyDown);
			this.cboPurchaseNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPurchaseNo_KeyPress);
			this.cboPurchaseNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboPurchaseNo_MouseDown);
			this.cboPurchaseNo.Validating += new System.ComponentModel.CancelEventHandler(this.cboPurchaseNo_Validating);
			// 
			// contextMenuPurchase
			// 
			this.contextMenuPurchase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem1,
				this.toolStripMenuItem2});
			this.contextMenuPurchase.Name = StringResource.Get(33069);
			this.contextMenuPurchase.Size = new System.Drawing.Size(227, 52);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = StringResource.Get(33232);
			this.toolStripMenuItem1.Size = new System.Drawing.Size(226, 24);
			this.toolStripMenuItem1.Text = StringResource.Get(33220);
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = StringResource.Get(33269);
			this.toolStripMenuItem2.Size = new System.Drawing.Size(226, 24);
			this.toolStripMenuItem2.Text = StringResource.Get(33177);
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// dtpDate
			// 
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(128, 37);
			this.dtpDate.Name = StringResource.Get(4981);
			this.dtpDate.Size = new System.Drawing.Size(126, 26);
			this.dtpDate.TabIndex = 2;
			this.dtpDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
			this.dtpDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
			this.dtpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
			this.dtpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			this.dtpDate.Leave += new System.EventHandler(this.Date_Changed);
			// 
			// btnReference
			// 
			this.btnReference.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnReference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReference.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnReference.Image = ((System.Drawing.Image)(resources.GetObject(StringResource.Get(318751))));
			this.btnReference.Location = new System.Drawing.Point(228, 66);
			this.btnReference.Name = StringResource.Get(60288);
			this.btnReference.Size = new System.Drawing.Size(26, 23);
			this.btnReference.TabIndex = 70;
			this.btnReference.TabStop = false;
			this.btnReference.UseVisualStyleBackColor = false;
			this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
			// 
			// chkVoid
			// 
			this.chkVoid.ForeColor = System.Drawing.Color.Red;
			this.chkVoid.Location = new System.Drawing.Point(544, 100);
			this.chkVoid.Name = StringResource.Get(32977);
			this.chkVoid.Size = new System.Drawing.Size(124, 20);
			this.chkVoid.TabIndex = 0;
			this.chkVoid.TabStop = false;
			this.chkVoid.Text = StringResource.Get(32977);
			this.chkVoid.CheckedChanged += new System.EventHandler(this.chkVoid_CheckedChanged);
			this.chkVoid.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.chkVoid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
			this.chkVoid.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.chkVoid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			// 
			// dtpDueDate
			// 
			this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDueDate.Location = new System.Drawing.Point(128, 96);
			this.dtpDueDate.Name = StringResource.Get(4965);
			this.dtpDueDate.Size = new System.Drawing.Size(128, 26);
			this.dtpDueDate.TabIndex = 5;
			this.dtpDueDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.dtpDueDate.ValueChanged += new System.EventHandler(this.Date_Changed);
			this.dtpDueDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
			this.dtpDueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
			this.dtpDueDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			// 
			// chkOption2
			// 
			this.chkOption2.Checked = true;
			this.chkOption2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOption2.Location = new System.Drawing.Point(505, 37);
			this.chkOption2.Name = StringResource.Get(979735);
			this.chkOption2.Size = new System.Drawing.Size(124, 22);
			this.chkOption2.TabIndex = 69;
			this.chkOption2.Text = StringResource.Get(979735);
			this.chkOption2.UseVisualStyleBackColor = true;
			this.chkOption2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.chkOption2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
			// 
			// txtHidden
			// 
			this.txtHidden.Location = new System.Drawing.Point(377, 66);
			this.txtHidden.Name = StringResource.Get(59795);
			this.txtHidden.Size = new System.Drawing.Size(291, 26);
			this.txtHidden.TabIndex = 12;
			this.txtHidden.TabStop = false;
			this.txtHidden.Visible = false;
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(3, 38);
			this.lblDate.Name = StringResource.Get(4885);
			this.lblDate.Size = new System.Drawing.Size(121, 20);
			this.lblDate.TabIndex = 5;
			this.lblDate.Text = StringResource.Get(4885);
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkFlag2
			// 
			this.chkFlag2.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(16788), this.dvPurchase, StringResource.Get(16814), true));
			this.chkFlag2.Location = new System.Drawing.Point(400, 100);
			this.chkFlag2.Name = StringResource.Get(16805);
			this.chkFlag2.Size = new System.Drawing.Size(138, 20);
			this.chkFlag2.TabIndex = 0;
			this.chkFlag2.TabStop = false;
			this.chkFlag2.Text = StringResource.Get(16805);
			this.chkFlag2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.chkFlag2.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.chkFlag2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
			this.chkFlag2.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.chkFlag2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			// 
			// chkOption1
			// 
			this.chkOption1.Checked = true;
			this.chkOption1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOption1.Location = new System.Drawing.Point(377, 37);
			this.chkOption1.Name = StringResource.Get(979725);
			this.chkOption1.Size = new System.Drawing.Size(122, 22);
			this.chkOption1.TabIndex = 68;
			this.chkOption1.Text = StringResource.Get(979725);
			this.chkOption1.UseVisualStyleBackColor = true;
			// 
			// btnVendorInfo
			// 
			this.btnVendorInfo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnVendorInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnVendorInfo.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnVendorInfo.Image = ((System.Drawing.Image)(resources.GetObject(StringResource.Get(32793))));
			this.btnVendorInfo.Location = new System.Drawing.Point(634, 37);
			this.btnVendorInfo.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnVendorInfo.MinimumSize = new System.Drawing.Size(0, 24);
			this.btnVendorInfo.Name = StringResource.Get(32779);
			this.btnVendorInfo.Size = new System.Drawing.Size(29, 24);
			this.btnVendorInfo.TabIndex = 0;
			this.btnVendorInfo.TabStop = false;
			this.btnVendorInfo.UseVisualStyleBackColor = false;
			this.btnVendorInfo.Click += new System.EventHandler(this.btnVendorInfo_Click);
			// 
			// lblReference
			// 
			this.lblReference.Location = new System.Drawing.Point(3, 67);
			this.lblReference.Name = StringResource.Get(16823);
			this.lblReference.Size = new System.Drawing.Size(121, 20);
			this.lblReference.TabIndex = 6;
			this.lblReference.Text = StringResource.Get(16823);
			this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkBox1
			// 
			this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(16788), this.dvPurchase, StringResource.Get(16780), true));
			this.checkBox1.Location = new System.Drawing.Point(269, 100);
			this.checkBox1.Name = StringResource.Get(16825);
			this.checkBox1.Size = new System.Drawing.Size(127, 20);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.TabStop = false;
			this.checkBox1.Text = StringResource.Get(16825);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
			this.checkBox1.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			// 
			// btnVendorFind
			// 
			this.btnVendorFind.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnVendorFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnVendorFind.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btnVendorFind.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnVendorFind.Image = ((System.Drawing.Image)(resources.GetObject(StringResource.Get(32819))));
			this.btnVendorFind.Location = new System.Drawing.Point(634, 9);
			this.btnVendorFind.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnVendorFind.MinimumSize = new System.Drawing.Size(0, 24);
			this.btnVendorFind.Name = StringResource.Get(32813);
			this.btnVendorFind.Size = new System.Drawing.Size(29, 24);
			this.btnVendorFind.TabIndex = 67;
			this.btnVendorFind.TabStop = false;
			this.btnVendorFind.UseVisualStyleBackColor = false;
			this.btnVendorFind.Click += new System.EventHandler(this.btnVendorFind_Click);
			// 
			// lstVendorAddress
			// 
			this.lstVendorAddress.Font = new System.Drawing.Font(StringResource.Get(4318), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lstVendorAddress.IntegralHeight = false;
			this.lstVendorAddress.ItemHeight = 16;
			this.lstVendorAddress.Location = new System.Drawing.Point(377, 66);
			this.lstVendorAddress.Name = StringResource.Get(32835);
			this.lstVendorAddress.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstVendorAddress.Size = new System.Drawing.Size(289, 26);
			this.lstVendorAddress.TabIndex = 0;
			this.lstVendorAddress.TabStop = false;
			this.lstVendorAddress.UseTabStops = false;
			// 
			// lblVendor
			// 
			this.lblVendor.Location = new System.Drawing.Point(256, 9);
			this.lblVendor.Name = StringResource.Get(32888);
			this.lblVendor.Size = new System.Drawing.Size(117, 20);
			this.lblVendor.TabIndex = 7;
			this.lblVendor.Text = StringResource.Get(32888);
			this.lblVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtReference
			// 
			this.txtReference.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(49854), true));
			this.txtReference.Location = new System.Drawing.Point(128, 66);
			this.txtReference.Name = StringResource.Get(4151);
			this.txtReference.Size = new System.Drawing.Size(95, 26);
			this.txtReference.TabIndex = 3;
			this.txtReference.Text = StringResource.Get(4151);
			this.txtReference.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReference_KeyPress);
			// 
			// lblReceiveDate
			// 
			this.lblReceiveDate.Location = new System.Drawing.Point(259, 41);
			this.lblReceiveDate.Name = StringResource.Get(18883);
			this.lblReceiveDate.Size = new System.Drawing.Size(112, 20);
			this.lblReceiveDate.TabIndex = 60;
			this.lblReceiveDate.Text = StringResource.Get(18883);
			this.lblReceiveDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dtpReceiveDate
			// 
			this.dtpReceiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpReceiveDate.Location = new System.Drawing.Point(258, 67);
			this.dtpReceiveDate.Name = StringResource.Get(18899);
			this.dtpReceiveDate.Size = new System.Drawing.Size(116, 26);
			this.dtpReceiveDate.TabIndex = 4;
			this.dtpReceiveDate.TabStop = false;
			this.dtpReceiveDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.dtpReceiveDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
			this.dtpReceiveDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
			this.dtpReceiveDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
			this.dtpReceiveDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			// 
			// lblDueDate
			// 
			this.lblDueDate.Location = new System.Drawing.Point(3, 98);
			this.lblDueDate.Name = StringResource.Get(32840);
			this.lblDueDate.Size = new System.Drawing.Size(121, 20);
			this.lblDueDate.TabIndex = 9;
			this.lblDueDate.Text = StringResource.Get(32840);
			this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// splitContainerDetail
			// 
			this.splitContainerDetail.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
			this.splitContainerDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDetail.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitContainerDetail.Horizontal = false;
			this.splitContainerDetail.Location = new System.Drawing.Point(0, 0);
			this.splitContainerDetail.Name = StringResource.Get(71113);
			this.splitContainerDetail.Panel1.Controls.Add(this.xtraTabControlDetail);
			this.splitContainerDetail.Panel1.Text = StringResource.Get(16852);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryHeader1);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryValue4);
			this.splitContainerDetail.Panel2.Controls.Add(this.chkDetailOption);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryValue2);
			this.splitContainerDetail.Panel2.Controls.Add(this.cboDetailOption);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryValue1);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryHeader3);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryValue3);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryHeader2);
			this.splitContainerDetail.Panel2.Controls.Add(this.lblSummaryHeader4);
			this.splitContainerDetail.Panel2.Text = StringResource.Get(16847);
			this.splitContainerDetail.Size = new System.Drawing.Size(696, 284);
			this.splitContainerDetail.SplitterPosition = 62;
			this.splitContainerDetail.TabIndex = 0;
			this.splitContainerDetail.Text = StringResource.Get(71113);
			// 
			// xtraTabControlDetail
			// 
			this.xtraTabControlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControlDetail.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControlDetail.Name = StringResource.Get(16506);
			this.xtraTabControlDetail.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControlDetail.Size = new System.Drawing.Size(696, 216);
			this.xtraTabControlDetail.TabIndex = 41;
			this.xtraTabControlDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage1,
				this.xtraTabPage2});
			this.xtraTabControlDetail.TabStop = false;
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.gridDetail);
			this.xtraTabPage1.Name = StringResource.Get(16490);
			this.xtraTabPage1.Size = new System.Drawing.Size(689, 184);
			this.xtraTabPage1.Text = StringResource.Get(16490);
			// 
			// gridDetail
			// 
			this.gridDetail.DataSource = this.dvPurchaseDetail;
			this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridDetail.Location = new System.Drawing.Point(0, 0);
			this.gridDetail.MainView = this.gvDetail;
			this.gridDetail.Name = StringResource.Get(16487);
			this.gridDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repoDetailCodeButton,
				this.repoDetailText03,
				this.repoDetailText05,
				this.repoDetailText04,
				this.repoDetailText02,
				this.repoDetailText06,
				this.repoDetailText07,
				this.repoDetailText08,
				this.repoDetailText09,
				this.repoDetailLookUp,
				this.repoDetailDate,
				this.repoDetailText01,
				this.repoDetailButton});
			this.gridDetail.Size = new System.Drawing.Size(689, 184);
			this.gridDetail.TabIndex = 0;
			this.gridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvDetail});
			// 
			// gvDetail
			// 
			this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colDetail01,
				this.colDetail02,
				this.colDetail03,
				this.colDetail04,
				this.colDetail05,
				this.colDetail06,
				this.colDetail07,
				this.colDetail08,
				this.colDetail09,
				this.colDetail10,
				this.colDetail11,
				this.colDetail12,
				this.colDetail13,
				this.colDetail14});
			this.gvDetail.GridControl = this.gridDetail;
			this.gvDetail.Name = StringResource.Get(16401);
			this.gvDetail.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.gvDetail.OptionsFilter.AllowFilterEditor = false;
			this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvDetail.OptionsView.RowAutoHeight = true;
			this.gvDetail.OptionsView.ShowFooter = true;
			this.gvDetail.OptionsView.ShowGroupPanel = false;
			this.gvDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvDetail_CustomDrawCell);
			this.gvDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvDetail_PopupMenuShowing);
			// 
			// colDetail01
			// 
			this.colDetail01.Caption = StringResource.Get(16396);
			this.colDetail01.ColumnEdit = this.repoDetailText01;
			this.colDetail01.FieldName = StringResource.Get(4542);
			this.colDetail01.Name = StringResource.Get(16396);
			this.colDetail01.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail01.OptionsFilter.AllowFilter = false;
			this.colDetail01.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
			this.colDetail01.Visible = true;
			this.colDetail01.VisibleIndex = 0;
			this.colDetail01.Width = 111;
			// 
			// repoDetailText01
			// 
			this.repoDetailText01.AutoHeight = false;
			this.repoDetailText01.Name = StringResource.Get(17010);
			this.repoDetailText01.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetailText01.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail02
			// 
			this.colDetail02.Caption = StringResource.Get(16446);
			this.colDetail02.ColumnEdit = this.repoDetailText02;
			this.colDetail02.FieldName = StringResource.Get(4525);
			this.colDetail02.Name = StringResource.Get(16446);
			this.colDetail02.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail02.OptionsFilter.AllowFilter = false;
			this.colDetail02.Visible = true;
			this.colDetail02.VisibleIndex = 1;
			this.colDetail02.Width = 212;
			// 
			// repoDetailText02
			// 
			this.repoDetailText02.AutoHeight = false;
			this.repoDetailText02.Name = StringResource.Get(17294);
			this.repoDetailText02.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetailText02.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail03
			// 
			this.colDetail03.Caption = StringResource.Get(16424);
			this.colDetail03.ColumnEdit = this.repoDetailText03;
			this.colDetail03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail03.FieldName = StringResource.Get(16602);
			this.colDetail03.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail03.Name = StringResource.Get(16424);
			this.colDetail03.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail03.OptionsFilter.AllowFilter = false;
			this.colDetail03.Visible = true;
			this.colDetail03.VisibleIndex = 2;
			this.colDetail03.Width = 57;
			// 
			// repoDetailText03
			// 
			this.repoDetailText03.AutoHeight = false;
			this.repoDetailText03.Name = StringResource.Get(17393);
			this.repoDetailText03.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetailText03.DoubleClick += new System.EventHandler(this.repoDetailText03_DoubleClick);
			this.repoDetailText03.Leave += new System.EventHandler(this.repoDetailText03_Leave);
			// 
			// colDetail04
			// 
			this.colDetail04.Caption = StringResource.Get(16578);
			this.colDetail04.ColumnEdit = this.repoDetailText04;
			this.colDetail04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail04.FieldName = StringResource.Get(16636);
			this.colDetail04.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail04.Name = StringResource.Get(16578);
			this.colDetail04.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail04.OptionsFilter.AllowFilter = false;
			this.colDetail04.Visible = true;
			this.colDetail04.VisibleIndex = 3;
			this.colDetail04.Width = 58;
			// 
			// repoDetailText04
			// 
			this.repoDetailText04.AutoHeight = false;
			this.repoDetailText04.Name = StringResource.Get(17308);
			this.repoDetailText04.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetailText04.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetailText04.Leave += new System.EventHandler(this.repoDetailText04_Leave);
			// 
			// colDetail05
			// 
			this.colDetail05.Caption = StringResource.Get(16618);
			this.colDetail05.ColumnEdit = this.repoDetailText05;
			this.colDetail05.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail05.FieldName = StringResource.Get(18361);
			this.colDetail05.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail05.Name = StringResource.Get(16618);
			this.colDetail05.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail05.OptionsFilter.AllowFilter = false;
			this.colDetail05.Visible = true;
			this.colDetail05.VisibleIndex = 4;
			this.colDetail05.Width = 91;
			// 
			// repoDetailText05
			// 
			this.repoDetailText05.AutoHeight = false;
			this.repoDetailText05.Name = StringResource.Get(17378);
			this.repoDetailText05.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetailText05.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetailText05.Leave += new System.EventHandler(this.repoDetailText05_Leave);
			// 
			// colDetail06
			// 
			this.colDetail06.Caption = StringResource.Get(16612);
			this.colDetail06.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail06.FieldName = StringResource.Get(18336);
			this.colDetail06.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail06.Name = StringResource.Get(16612);
			this.colDetail06.OptionsColumn.AllowEdit = false;
			this.colDetail06.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail06.OptionsFilter.AllowFilter = false;
			this.colDetail06.SummaryItem.DisplayFormat = StringResource.Get(18112);
			this.colDetail06.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colDetail06.Visible = true;
			this.colDetail06.VisibleIndex = 5;
			this.colDetail06.Width = 100;
			// 
			// colDetail07
			// 
			this.colDetail07.Caption = StringResource.Get(16534);
			this.colDetail07.ColumnEdit = this.repoDetailText06;
			this.colDetail07.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail07.FieldName = StringResource.Get(16512);
			this.colDetail07.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail07.Name = StringResource.Get(16534);
			this.colDetail07.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail07.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailText06
			// 
			this.repoDetailText06.AutoHeight = false;
			this.repoDetailText06.Name = StringResource.Get(17342);
			this.repoDetailText06.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetailText06.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetailText06.Leave += new System.EventHandler(this.repoDetailText06_Leave);
			// 
			// colDetail08
			// 
			this.colDetail08.Caption = StringResource.Get(16569);
			this.colDetail08.ColumnEdit = this.repoDetailText07;
			this.colDetail08.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail08.FieldName = StringResource.Get(16555);
			this.colDetail08.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail08.Name = StringResource.Get(16569);
			this.colDetail08.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail08.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailText07
			// 
			this.repoDetailText07.AutoHeight = false;
			this.repoDetailText07.Name = StringResource.Get(17323);
			this.repoDetailText07.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetailText07.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetailText07.Leave += new System.EventHandler(this.repoDetailText07_Leave);
			// 
			// colDetail09
			// 
			this.colDetail09.Caption = StringResource.Get(17242);
			this.colDetail09.ColumnEdit = this.repoDetailButton;
			this.colDetail09.FieldName = StringResource.Get(18387);
			this.colDetail09.Name = StringResource.Get(17242);
			this.colDetail09.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail09.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailButton
			// 
			this.repoDetailButton.AutoHeight = false;
			this.repoDetailButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.repoDetailButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetailButton.Name = StringResource.Get(17004);
			this.repoDetailButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoDetailButton_ButtonClick);
			this.repoDetailButton.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetailButton.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail10
			// 
			this.colDetail10.Caption = StringResource.Get(17236);
			this.colDetail10.ColumnEdit = this.repoDetailLookUp;
			this.colDetail10.FieldName = StringResource.Get(18279);
			this.colDetail10.Name = StringResource.Get(17236);
			this.colDetail10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail10.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailLookUp
			// 
			this.repoDetailLookUp.AutoHeight = false;
			this.repoDetailLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetailLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 30, StringResource.Get(4525))});
			this.repoDetailLookUp.DisplayMember = StringResource.Get(4525);
			this.repoDetailLookUp.Name = StringResource.Get(17222);
			this.repoDetailLookUp.NullText = "";
			this.repoDetailLookUp.ValueMember = StringResource.Get(4916);
			this.repoDetailLookUp.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetailLookUp.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail11
			// 
			this.colDetail11.Caption = StringResource.Get(17264);
			this.colDetail11.ColumnEdit = this.repoDetailText08;
			this.colDetail11.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail11.FieldName = StringResource.Get(17250);
			this.colDetail11.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail11.Name = StringResource.Get(17264);
			this.colDetail11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail11.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailText08
			// 
			this.repoDetailText08.AutoHeight = false;
			this.repoDetailText08.Name = StringResource.Get(16990);
			this.repoDetailText08.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetailText08.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetailText08.Leave += new System.EventHandler(this.repoDetailText08_Leave);
			// 
			// colDetail12
			// 
			this.colDetail12.Caption = StringResource.Get(17178);
			this.colDetail12.ColumnEdit = this.repoDetailText09;
			this.colDetail12.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail12.FieldName = StringResource.Get(17172);
			this.colDetail12.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail12.Name = StringResource.Get(17178);
			this.colDetail12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail12.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailText09
			// 
			this.repoDetailText09.AutoHeight = false;
			this.repoDetailText09.Name = StringResource.Get(16970);
			this.repoDetailText09.ReadOnly = true;
			this.repoDetailText09.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail13
			// 
			this.colDetail13.Caption = StringResource.Get(17212);
			this.colDetail13.ColumnEdit = this.repoDetailDate;
			this.colDetail13.DisplayFormat.FormatString = StringResource.Get(4328);
			this.colDetail13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDetail13.FieldName = StringResource.Get(17979);
			this.colDetail13.Name = StringResource.Get(17212);
			this.colDetail13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail13.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailDate
			// 
			this.repoDetailDate.AutoHeight = false;
			this.repoDetailDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetailDate.Name = StringResource.Get(16964);
			this.repoDetailDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoDetailDate.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetailDate.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail14
			// 
			this.colDetail14.Caption = StringResource.Get(17154);
			this.colDetail14.ColumnEdit = this.repoDetailText01;
			this.colDetail14.FieldName = StringResource.Get(17936);
			this.colDetail14.Name = StringResource.Get(17154);
			this.colDetail14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail14.OptionsFilter.AllowFilter = false;
			// 
			// repoDetailCodeButton
			// 
			this.repoDetailCodeButton.AutoHeight = false;
			this.repoDetailCodeButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetailCodeButton.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.repoDetailCodeButton.Name = StringResource.Get(17349);
			this.repoDetailCodeButton.ValidateOnEnterKey = true;
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.gridDetail2);
			this.xtraTabPage2.Name = StringResource.Get(16920);
			this.xtraTabPage2.Size = new System.Drawing.Size(689, 184);
			this.xtraTabPage2.Text = StringResource.Get(16920);
			// 
			// gridDetail2
			// 
			this.gridDetail2.DataSource = this.dvPurchaseDetail;
			this.gridDetail2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridDetail2.Location = new System.Drawing.Point(0, 0);
			this.gridDetail2.MainView = this.gvDetail2;
			this.gridDetail2.Name = StringResource.Get(16917);
			this.gridDetail2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repoDetail2Text01,
				this.repoDetail2Text02,
				this.repoDetail2Text03,
				this.repoDetail2Text04,
				this.repoDetail2LookUp1,
				this.repoDetail2Date,
				this.repoDetail2Text06,
				this.repoDetail2Button,
				this.repoDetail2LookUp2,
				this.repoDetail2Text05,
				this.TextQuantityBac,
				this.repoDetail2LookUp3});
			this.gridDetail2.Size = new System.Drawing.Size(689, 184);
			this.gridDetail2.TabIndex = 1;
			this.gridDetail2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvDetail2});
			// 
			// gvDetail2
			// 
			this.gvDetail2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colDetail2_01,
				this.colDetail2_02,
				this.colDetail2_03,
				this.colDetail2_04,
				this.colDetail2_05,
				this.colDetail2_06,
				this.colDetail2_07,
				this.colDetail2_08,
				this.colDetail2_09,
				this.colDetail2_10,
				this.colDetail2_11,
				this.colDetail2_12,
				this.colDetail2_13});
			this.gvDetail2.GridControl = this.gridDetail2;
			this.gvDetail2.Name = StringResource.Get(16903);
			this.gvDetail2.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.gvDetail2.OptionsFilter.AllowFilterEditor = false;
			this.gvDetail2.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvDetail2.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvDetail2.OptionsView.ColumnAutoWidth = false;
			this.gvDetail2.OptionsView.RowAutoHeight = true;
			this.gvDetail2.OptionsView.ShowGroupPanel = false;
			this.gvDetail2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvDetail_PopupMenuShowing);
			// 
			// colDetail2_01
			// 
			this.colDetail2_01.Caption = StringResource.Get(16946);
			this.colDetail2_01.FieldName = StringResource.Get(4542);
			this.colDetail2_01.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.colDetail2_01.Name = StringResource.Get(16946);
			this.colDetail2_01.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_01.OptionsColumn.ReadOnly = true;
			this.colDetail2_01.OptionsFilter.AllowFilter = false;
			this.colDetail2_01.Visible = true;
			this.colDetail2_01.VisibleIndex = 0;
			this.colDetail2_01.Width = 111;
			// 
			// colDetail2_02
			// 
			this.colDetail2_02.Caption = StringResource.Get(16940);
			this.colDetail2_02.ColumnEdit = this.repoDetail2Text01;
			this.colDetail2_02.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail2_02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail2_02.FieldName = StringResource.Get(16512);
			this.colDetail2_02.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail2_02.Name = StringResource.Get(16940);
			this.colDetail2_02.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_02.OptionsFilter.AllowFilter = false;
			this.colDetail2_02.Visible = true;
			this.colDetail2_02.VisibleIndex = 1;
			// 
			// repoDetail2Text01
			// 
			this.repoDetail2Text01.AutoHeight = false;
			this.repoDetail2Text01.Name = StringResource.Get(19945);
			this.repoDetail2Text01.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetail2Text01.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetail2Text01.Leave += new System.EventHandler(this.repoDetail2Text01_Leave);
			// 
			// colDetail2_03
			// 
			this.colDetail2_03.Caption = StringResource.Get(17118);
			this.colDetail2_03.ColumnEdit = this.repoDetail2Text02;
			this.colDetail2_03.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail2_03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail2_03.FieldName = StringResource.Get(16555);
			this.colDetail2_03.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail2_03.Name = StringResource.Get(17118);
			this.colDetail2_03.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_03.OptionsFilter.AllowFilter = false;
			this.colDetail2_03.Visible = true;
			this.colDetail2_03.VisibleIndex = 2;
			// 
			// repoDetail2Text02
			// 
			this.repoDetail2Text02.AutoHeight = false;
			this.repoDetail2Text02.Name = StringResource.Get(19867);
			this.repoDetail2Text02.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetail2Text02.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetail2Text02.Leave += new System.EventHandler(this.repoDetail2Text02_Leave);
			// 
			// colDetail2_04
			// 
			this.colDetail2_04.Caption = StringResource.Get(17096);
			this.colDetail2_04.ColumnEdit = this.repoDetail2Button;
			this.colDetail2_04.FieldName = StringResource.Get(18387);
			this.colDetail2_04.Name = StringResource.Get(17096);
			this.colDetail2_04.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_04.OptionsFilter.AllowFilter = false;
			this.colDetail2_04.Visible = true;
			this.colDetail2_04.VisibleIndex = 3;
			// 
			// repoDetail2Button
			// 
			this.repoDetail2Button.AutoHeight = false;
			this.repoDetail2Button.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetail2Button.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.repoDetail2Button.Name = StringResource.Get(19536);
			this.repoDetail2Button.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoDetailButton_ButtonClick);
			this.repoDetail2Button.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetail2Button.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_05
			// 
			this.colDetail2_05.Caption = StringResource.Get(17146);
			this.colDetail2_05.ColumnEdit = this.repoDetail2LookUp1;
			this.colDetail2_05.FieldName = StringResource.Get(18279);
			this.colDetail2_05.Name = StringResource.Get(17146);
			this.colDetail2_05.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_05.OptionsFilter.AllowFilter = false;
			this.colDetail2_05.Visible = true;
			this.colDetail2_05.VisibleIndex = 4;
			// 
			// repoDetail2LookUp1
			// 
			this.repoDetail2LookUp1.AutoHeight = false;
			this.repoDetail2LookUp1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetail2LookUp1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 30, StringResource.Get(4525))});
			this.repoDetail2LookUp1.DisplayMember = StringResource.Get(4525);
			this.repoDetail2LookUp1.Name = StringResource.Get(17140);
			this.repoDetail2LookUp1.NullText = "";
			this.repoDetail2LookUp1.ValueMember = StringResource.Get(4916);
			this.repoDetail2LookUp1.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetail2LookUp1.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_06
			// 
			this.colDetail2_06.Caption = StringResource.Get(17127);
			this.colDetail2_06.ColumnEdit = this.repoDetail2Text03;
			this.colDetail2_06.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail2_06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail2_06.FieldName = StringResource.Get(17250);
			this.colDetail2_06.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail2_06.Name = StringResource.Get(17127);
			this.colDetail2_06.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_06.OptionsFilter.AllowFilter = false;
			this.colDetail2_06.Visible = true;
			this.colDetail2_06.VisibleIndex = 5;
			// 
			// repoDetail2Text03
			// 
			this.repoDetail2Text03.AutoHeight = false;
			this.repoDetail2Text03.Name = StringResource.Get(19855);
			this.repoDetail2Text03.EditValueChanged += new System.EventHandler(this.RepositoryNumber_EditValueChanged);
			this.repoDetail2Text03.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			this.repoDetail2Text03.Leave += new System.EventHandler(this.repoDetail2Text03_Leave);
			// 
			// colDetail2_07
			// 
			this.colDetail2_07.Caption = StringResource.Get(17041);
			this.colDetail2_07.ColumnEdit = this.repoDetail2Text04;
			this.colDetail2_07.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colDetail2_07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail2_07.FieldName = StringResource.Get(17172);
			this.colDetail2_07.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colDetail2_07.Name = StringResource.Get(17041);
			this.colDetail2_07.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_07.OptionsColumn.ReadOnly = true;
			this.colDetail2_07.OptionsFilter.AllowFilter = false;
			this.colDetail2_07.Visible = true;
			this.colDetail2_07.VisibleIndex = 6;
			// 
			// repoDetail2Text04
			// 
			this.repoDetail2Text04.AutoHeight = false;
			this.repoDetail2Text04.Name = StringResource.Get(19896);
			this.repoDetail2Text04.ReadOnly = true;
			this.repoDetail2Text04.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_08
			// 
			this.colDetail2_08.Caption = StringResource.Get(17027);
			this.colDetail2_08.ColumnEdit = this.repoDetail2Text05;
			this.colDetail2_08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail2_08.FieldName = StringResource.Get(18322);
			this.colDetail2_08.Name = StringResource.Get(17027);
			this.colDetail2_08.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_08.OptionsColumn.ReadOnly = true;
			this.colDetail2_08.OptionsFilter.AllowFilter = false;
			this.colDetail2_08.Visible = true;
			this.colDetail2_08.VisibleIndex = 7;
			// 
			// repoDetail2Text05
			// 
			this.repoDetail2Text05.AutoHeight = false;
			this.repoDetail2Text05.Name = StringResource.Get(19532);
			this.repoDetail2Text05.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_09
			// 
			this.colDetail2_09.Caption = StringResource.Get(17085);
			this.colDetail2_09.ColumnEdit = this.TextQuantityBac;
			this.colDetail2_09.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDetail2_09.FieldName = StringResource.Get(18874);
			this.colDetail2_09.Name = StringResource.Get(17085);
			this.colDetail2_09.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_09.OptionsColumn.ReadOnly = true;
			this.colDetail2_09.OptionsFilter.AllowFilter = false;
			this.colDetail2_09.Visible = true;
			this.colDetail2_09.VisibleIndex = 8;
			// 
			// TextQuantityBac
			// 
			this.TextQuantityBac.AutoHeight = false;
			this.TextQuantityBac.Name = StringResource.Get(19580);
			this.TextQuantityBac.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_10
			// 
			this.colDetail2_10.Caption = StringResource.Get(19917);
			this.colDetail2_10.ColumnEdit = this.repoDetail2Date;
			this.colDetail2_10.DisplayFormat.FormatString = StringResource.Get(4328);
			this.colDetail2_10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDetail2_10.FieldName = StringResource.Get(17979);
			this.colDetail2_10.Name = StringResource.Get(19917);
			this.colDetail2_10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_10.OptionsFilter.AllowFilter = false;
			this.colDetail2_10.Visible = true;
			this.colDetail2_10.VisibleIndex = 9;
			// 
			// repoDetail2Date
			// 
			this.repoDetail2Date.AutoHeight = false;
			this.repoDetail2Date.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetail2Date.Name = StringResource.Get(19883);
			this.repoDetail2Date.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoDetail2Date.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetail2Date.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_11
			// 
			this.colDetail2_11.Caption = StringResource.Get(19803);
			this.colDetail2_11.ColumnEdit = this.repoDetail2Text06;
			this.colDetail2_11.FieldName = StringResource.Get(17936);
			this.colDetail2_11.Name = StringResource.Get(19803);
			this.colDetail2_11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_11.OptionsFilter.AllowFilter = false;
			this.colDetail2_11.Visible = true;
			this.colDetail2_11.VisibleIndex = 10;
			// 
			// repoDetail2Text06
			// 
			this.repoDetail2Text06.AutoHeight = false;
			this.repoDetail2Text06.Name = StringResource.Get(19873);
			this.repoDetail2Text06.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetail2Text06.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_12
			// 
			this.colDetail2_12.Caption = StringResource.Get(19797);
			this.colDetail2_12.ColumnEdit = this.repoDetail2LookUp2;
			this.colDetail2_12.FieldName = StringResource.Get(18393);
			this.colDetail2_12.Name = StringResource.Get(19797);
			this.colDetail2_12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_12.OptionsFilter.AllowFilter = false;
			this.colDetail2_12.Visible = true;
			this.colDetail2_12.VisibleIndex = 11;
			// 
			// repoDetail2LookUp2
			// 
			this.repoDetail2LookUp2.AutoHeight = false;
			this.repoDetail2LookUp2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetail2LookUp2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 30, StringResource.Get(4525))});
			this.repoDetail2LookUp2.DisplayMember = StringResource.Get(4525);
			this.repoDetail2LookUp2.Name = StringResource.Get(19783);
			this.repoDetail2LookUp2.NullText = "";
			this.repoDetail2LookUp2.ValueMember = StringResource.Get(4916);
			this.repoDetail2LookUp2.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetail2LookUp2.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// colDetail2_13
			// 
			this.colDetail2_13.Caption = StringResource.Get(19829);
			this.colDetail2_13.ColumnEdit = this.repoDetail2LookUp3;
			this.colDetail2_13.FieldName = StringResource.Get(19815);
			this.colDetail2_13.Name = StringResource.Get(19829);
			this.colDetail2_13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDetail2_13.OptionsFilter.AllowFilter = false;
			this.colDetail2_13.Visible = true;
			this.colDetail2_13.VisibleIndex = 12;
			// 
			// repoDetail2LookUp3
			// 
			this.repoDetail2LookUp3.AutoHeight = false;
			this.repoDetail2LookUp3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoDetail2LookUp3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 30, StringResource.Get(4525))});
			this.repoDetail2LookUp3.DisplayMember = StringResource.Get(4525);
			this.repoDetail2LookUp3.Name = StringResource.Get(19731);
			this.repoDetail2LookUp3.NullText = "";
			this.repoDetail2LookUp3.ValueMember = StringResource.Get(4916);
			this.repoDetail2LookUp3.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			this.repoDetail2LookUp3.DoubleClick += new System.EventHandler(this.RepositoryItem_DoubleClick);
			// 
			// lblSummaryHeader1
			// 
			this.lblSummaryHeader1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSummaryHeader1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryHeader1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSummaryHeader1.Location = new System.Drawing.Point(17, 6);
			this.lblSummaryHeader1.Name = StringResource.Get(19564);
			this.lblSummaryHeader1.Size = new System.Drawing.Size(95, 23);
			this.lblSummaryHeader1.TabIndex = 18;
			this.lblSummaryHeader1.Text = StringResource.Get(19564);
			this.lblSummaryHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSummaryValue4
			// 
			this.lblSummaryValue4.BackColor = System.Drawing.Color.Black;
			this.lblSummaryValue4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryValue4.Font = new System.Drawing.Font(StringResource.Get(4318), 10F);
			this.lblSummaryValue4.ForeColor = System.Drawing.Color.LawnGreen;
			this.lblSummaryValue4.Location = new System.Drawing.Point(302, 29);
			this.lblSummaryValue4.Name = StringResource.Get(19559);
			this.lblSummaryValue4.Size = new System.Drawing.Size(122, 23);
			this.lblSummaryValue4.TabIndex = 24;
			this.lblSummaryValue4.Text = StringResource.Get(19487);
			this.lblSummaryValue4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkDetailOption
			// 
			this.chkDetailOption.BackColor = System.Drawing.Color.Transparent;
			this.chkDetailOption.Location = new System.Drawing.Point(434, 28);
			this.chkDetailOption.Name = StringResource.Get(60215);
			this.chkDetailOption.Size = new System.Drawing.Size(99, 21);
			this.chkDetailOption.TabIndex = 0;
			this.chkDetailOption.TabStop = false;
			this.chkDetailOption.Text = StringResource.Get(60215);
			this.chkDetailOption.UseVisualStyleBackColor = false;
			// 
			// lblSummaryValue2
			// 
			this.lblSummaryValue2.BackColor = System.Drawing.SystemColors.Info;
			this.lblSummaryValue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryValue2.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lblSummaryValue2.Location = new System.Drawing.Point(112, 29);
			this.lblSummaryValue2.Name = StringResource.Get(19467);
			this.lblSummaryValue2.Size = new System.Drawing.Size(95, 23);
			this.lblSummaryValue2.TabIndex = 23;
			this.lblSummaryValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboDetailOption
			// 
			this.cboDetailOption.DisplayMember = StringResource.Get(4525);
			this.cboDetailOption.DropDownWidth = 250;
			this.cboDetailOption.ForeColor = System.Drawing.Color.Blue;
			this.cboDetailOption.Location = new System.Drawing.Point(539, 25);
			this.cboDetailOption.Name = StringResource.Get(18787);
			this.cboDetailOption.Size = new System.Drawing.Size(134, 26);
			this.cboDetailOption.TabIndex = 0;
			this.cboDetailOption.TabStop = false;
			this.cboDetailOption.Text = StringResource.Get(18787);
			this.cboDetailOption.ValueMember = StringResource.Get(4916);
			// 
			// lblSummaryValue1
			// 
			this.lblSummaryValue1.BackColor = System.Drawing.SystemColors.Info;
			this.lblSummaryValue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryValue1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lblSummaryValue1.Location = new System.Drawing.Point(17, 29);
			this.lblSummaryValue1.Name = StringResource.Get(19515);
			this.lblSummaryValue1.Size = new System.Drawing.Size(95, 23);
			this.lblSummaryValue1.TabIndex = 22;
			this.lblSummaryValue1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSummaryHeader3
			// 
			this.lblSummaryHeader3.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSummaryHeader3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryHeader3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSummaryHeader3.Location = new System.Drawing.Point(207, 6);
			this.lblSummaryHeader3.Name = StringResource.Get(19472);
			this.lblSummaryHeader3.Size = new System.Drawing.Size(95, 23);
			this.lblSummaryHeader3.TabIndex = 17;
			this.lblSummaryHeader3.Text = StringResource.Get(19472);
			this.lblSummaryHeader3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSummaryValue3
			// 
			this.lblSummaryValue3.BackColor = System.Drawing.SystemColors.Info;
			this.lblSummaryValue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryValue3.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lblSummaryValue3.Location = new System.Drawing.Point(207, 29);
			this.lblSummaryValue3.Name = StringResource.Get(19499);
			this.lblSummaryValue3.Size = new System.Drawing.Size(95, 23);
			this.lblSummaryValue3.TabIndex = 21;
			this.lblSummaryValue3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSummaryHeader2
			// 
			this.lblSummaryHeader2.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSummaryHeader2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryHeader2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSummaryHeader2.Location = new System.Drawing.Point(112, 6);
			this.lblSummaryHeader2.Name = StringResource.Get(19459);
			this.lblSummaryHeader2.Size = new System.Drawing.Size(95, 23);
			this.lblSummaryHeader2.TabIndex = 19;
			this.lblSummaryHeader2.Text = StringResource.Get(19459);
			this.lblSummaryHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSummaryHeader4
			// 
			this.lblSummaryHeader4.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSummaryHeader4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSummaryHeader4.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSummaryHeader4.Location = new System.Drawing.Point(302, 6);
			this.lblSummaryHeader4.Name = StringResource.Get(19507);
			this.lblSummaryHeader4.Size = new System.Drawing.Size(122, 23);
			this.lblSummaryHeader4.TabIndex = 20;
			this.lblSummaryHeader4.Text = StringResource.Get(19507);
			this.lblSummaryHeader4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelSerial
			// 
			this.panelSerial.Controls.Add(this.btnSerialAction);
			this.panelSerial.Controls.Add(this.txtSerialCount);
			this.panelSerial.Controls.Add(this.gridSerial);
			this.panelSerial.Controls.Add(this.btnSerialClose);
			this.panelSerial.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSerial.Location = new System.Drawing.Point(0, 0);
			this.panelSerial.Name = StringResource.Get(4135);
			this.panelSerial.Size = new System.Drawing.Size(696, 418);
			this.panelSerial.TabIndex = 1;
			// 
			// btnSerialAction
			// 
			this.btnSerialAction.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnSerialAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSerialAction.Location = new System.Drawing.Point(417, 12);
			this.btnSerialAction.Name = StringResource.Get(36097);
			this.btnSerialAction.Size = new System.Drawing.Size(156, 26);
			this.btnSerialAction.TabIndex = 27;
			this.btnSerialAction.TabStop = false;
			this.btnSerialAction.Text = StringResource.Get(36158);
			this.btnSerialAction.UseVisualStyleBackColor = false;
			this.btnSerialAction.Click += new System.EventHandler(this.btnSerialAction_Click);
			// 
			// txtSerialCount
			// 
			this.txtSerialCount.Location = new System.Drawing.Point(327, 12);
			this.txtSerialCount.Name = StringResource.Get(36314);
			this.txtSerialCount.ReadOnly = true;
			this.txtSerialCount.Size = new System.Drawing.Size(68, 26);
			this.txtSerialCount.TabIndex = 26;
			this.txtSerialCount.TabStop = false;
			this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSerialCount.Visible = false;
			// 
			// gridSerial
			// 
			this.gridSerial.DataSource = this.dvInventorySerial;
			this.gridSerial.Location = new System.Drawing.Point(34, 48);
			this.gridSerial.MainView = this.gvSerial;
			this.gridSerial.Name = StringResource.Get(33483);
			this.gridSerial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repoSerialItemLookUp,
				this.repoSerialLookUp,
				this.repoSerialCheck});
			this.gridSerial.Size = new System.Drawing.Size(630, 351);
			this.gridSerial.TabIndex = 25;
			this.gridSerial.TabStop = false;
			this.gridSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvSerial});
			// 
			// dvInventorySerial
			// 
			this.dvInventorySerial.Table = this.dsInventoryData.InventorySerial;
			// 
			// gvSerial
			// 
			this.gvSerial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colSerialNo,
				this.colSerialItem,
				this.colSerialCost,
				this.colSerialSelect,
				this.colSerialDate1,
				this.colSerialDate2});
			this.gvSerial.GridControl = this.gridSerial;
			this.gvSerial.Name = StringResource.Get(33476);
			this.gvSerial.NewItemRowText = StringResource.Get(33522);
			this.gvSerial.OptionsNavigation.AutoFocusNewRow = true;
			this.gvSerial.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvSerial.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvSerial.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gvSerial.OptionsView.ShowFooter = true;
			this.gvSerial.OptionsView.ShowGroupPanel = false;
			this.gvSerial.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvSerial_RowCellStyle);
			this.gvSerial.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvSerial_CustomSummaryCalculate);
			// 
			// colSerialNo
			// 
			this.colSerialNo.Caption = StringResource.Get(33435);
			this.colSerialNo.ColumnEdit = this.repoSerialLookUp;
			this.colSerialNo.FieldName = StringResource.Get(33428);
			this.colSerialNo.Name = StringResource.Get(33435);
			this.colSerialNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.colSerialNo.SummaryItem.Tag = StringResource.Get(18218);
			this.colSerialNo.Visible = true;
			this.colSerialNo.VisibleIndex = 1;
			this.colSerialNo.Width = 107;
			// 
			// repoSerialLookUp
			// 
			this.repoSerialLookUp.AutoHeight = false;
			this.repoSerialLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoSerialLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(33428), StringResource.Get(33428))});
			this.repoSerialLookUp.DataSource = this.dvInventorySerial1;
			this.repoSerialLookUp.DisplayMember = StringResource.Get(33428);
			this.repoSerialLookUp.Name = StringResource.Get(33421);
			this.repoSerialLookUp.NullText = "";
			this.repoSerialLookUp.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.repoSerialLookUp.ShowHeader = false;
			this.repoSerialLookUp.ValueMember = StringResource.Get(33428);
			this.repoSerialLookUp.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.repoSerialLookUp_Closed);
			this.repoSerialLookUp.EditValueChanged += new System.EventHandler(this.repoSerialLookUp_EditValueChanged);
			this.repoSerialLookUp.Enter += new System.EventHandler(this.repoSerialLookUp_Enter);
			this.repoSerialLookUp.Leave += new System.EventHandler(this.repoSerialLookUp_Leave);
			// 
			// dvInventorySerial1
			// 
			this.dvInventorySerial1.Sort = StringResource.Get(33428);
			this.dvInventorySerial1.Table = this.dsInventoryData.InventorySerial1;
			// 
			// colSerialItem
			// 
			this.colSerialItem.Caption = StringResource.Get(33458);
			this.colSerialItem.ColumnEdit = this.repoSerialItemLookUp;
			this.colSerialItem.FieldName = StringResource.Get(18279);
			this.colSerialItem.Name = StringResource.Get(33458);
			this.colSerialItem.OptionsColumn.AllowFocus = false;
			this.colSerialItem.OptionsColumn.ReadOnly = true;
			this.colSerialItem.Visible = true;
			this.colSerialItem.VisibleIndex = 2;
			this.colSerialItem.Width = 107;
			// 
			// repoSerialItemLookUp
			// 
			this.repoSerialItemLookUp.AutoHeight = false;
			this.repoSerialItemLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoSerialItemLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 50, StringResource.Get(4525))});
			this.repoSerialItemLookUp.DisplayMember = StringResource.Get(4525);
			this.repoSerialItemLookUp.Name = StringResource.Get(33455);
			this.repoSerialItemLookUp.NullText = "";
			this.repoSerialItemLookUp.ValueMember = StringResource.Get(4916);
			// 
			// colSerialCost
			// 
			this.colSerialCost.Caption = StringResource.Get(36189);
			this.colSerialCost.FieldName = StringResource.Get(33032);
			this.colSerialCost.Name = StringResource.Get(36189);
			this.colSerialCost.OptionsColumn.AllowFocus = false;
			this.colSerialCost.OptionsColumn.ReadOnly = true;
			this.colSerialCost.SummaryItem.DisplayFormat = StringResource.Get(18112);
			this.colSerialCost.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.colSerialCost.SummaryItem.Tag = StringResource.Get(4624);
			this.colSerialCost.Visible = true;
			this.colSerialCost.VisibleIndex = 3;
			this.colSerialCost.Width = 107;
			// 
			// colSerialSelect
			// 
			this.colSerialSelect.Caption = StringResource.Get(36174);
			this.colSerialSelect.ColumnEdit = this.repoSerialCheck;
			this.colSerialSelect.FieldName = StringResource.Get(36219);
			this.colSerialSelect.Name = StringResource.Get(36174);
			this.colSerialSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colSerialSelect.OptionsColumn.ShowCaption = false;
			this.colSerialSelect.Visible = true;
			this.colSerialSelect.VisibleIndex = 0;
			this.colSerialSelect.Width = 68;
			// 
			// repoSerialCheck
			// 
			this.repoSerialCheck.AutoHeight = false;
			this.repoSerialCheck.Name = StringResource.Get(36210);
			this.repoSerialCheck.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.repoSerialCheck.EditValueChanged += new System.EventHandler(this.repoSerialCheck_EditValueChanged);
			// 
			// colSerialDate1
			// 
			this.colSerialDate1.Caption = StringResource.Get(36207);
			this.colSerialDate1.DisplayFormat.FormatString = StringResource.Get(4328);
			this.colSerialDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSerialDate1.FieldName = StringResource.Get(36120);
			this.colSerialDate1.Name = StringResource.Get(36207);
			this.colSerialDate1.Visible = true;
			this.colSerialDate1.VisibleIndex = 4;
			this.colSerialDate1.Width = 107;
			// 
			// colSerialDate2
			// 
			this.colSerialDate2.Caption = StringResource.Get(36116);
			this.colSerialDate2.DisplayFormat.FormatString = StringResource.Get(4328);
			this.colSerialDate2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSerialDate2.FieldName = StringResource.Get(17979);
			this.colSerialDate2.Name = StringResource.Get(36116);
			this.colSerialDate2.Visible = true;
			this.colSerialDate2.VisibleIndex = 5;
			this.colSerialDate2.Width = 113;
			// 
			// btnSerialClose
			// 
			this.btnSerialClose.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnSerialClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSerialClose.Location = new System.Drawing.Point(579, 12);
			this.btnSerialClose.Name = StringResource.Get(36138);
			this.btnSerialClose.Size = new System.Drawing.Size(85, 26);
			this.btnSerialClose.TabIndex = 24;
			this.btnSerialClose.TabStop = false;
			this.btnSerialClose.Text = StringResource.Get(36130);
			this.btnSerialClose.UseVisualStyleBackColor = false;
			this.btnSerialClose.Click += new System.EventHandler(this.btnSerialClose_Click);
			// 
			// panelCS
			// 
			this.panelCS.Controls.Add(this.gridCS);
			this.panelCS.Controls.Add(this.btnCSClose);
			this.panelCS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCS.Location = new System.Drawing.Point(0, 0);
			this.panelCS.Name = StringResource.Get(60297);
			this.panelCS.Size = new System.Drawing.Size(696, 418);
			this.panelCS.TabIndex = 2;
			// 
			// gridCS
			// 
			this.gridCS.DataSource = this.dvInventoryCS;
			this.gridCS.Location = new System.Drawing.Point(101, 54);
			this.gridCS.MainView = this.gvCS;
			this.gridCS.Name = StringResource.Get(36299);
			this.gridCS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repoCSLookUp1,
				this.repoCSLookUp2,
				this.repoCSLookUp3,
				this.repoCSText});
			this.gridCS.Size = new System.Drawing.Size(483, 341);
			this.gridCS.TabIndex = 5;
			this.gridCS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvCS});
			// 
			// dvInventoryCS
			// 
			this.dvInventoryCS.Table = this.dsInventoryData.InventoryCS;
			// 
			// gvCS
			// 
			this.gvCS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colCS1,
				this.colCS2,
				this.colCS3,
				this.colCS4});
			this.gvCS.GridControl = this.gridCS;
			this.gvCS.Name = StringResource.Get(36293);
			this.gvCS.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvCS.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvCS.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gvCS.OptionsView.ShowGroupPanel = false;
			// 
			// colCS1
			// 
			this.colCS1.Caption = StringResource.Get(36336);
			this.colCS1.ColumnEdit = this.repoCSLookUp1;
			this.colCS1.FieldName = StringResource.Get(36322);
			this.colCS1.Name = StringResource.Get(36336);
			this.colCS1.Visible = true;
			this.colCS1.VisibleIndex = 0;
			// 
			// repoCSLookUp1
			// 
			this.repoCSLookUp1.AutoHeight = false;
			this.repoCSLookUp1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoCSLookUp1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 50, StringResource.Get(4525))});
			this.repoCSLookUp1.DisplayMember = StringResource.Get(4525);
			this.repoCSLookUp1.Name = StringResource.Get(36248);
			this.repoCSLookUp1.NullText = "";
			this.repoCSLookUp1.ValueMember = StringResource.Get(4916);
			this.repoCSLookUp1.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			// 
			// colCS2
			// 
			this.colCS2.Caption = StringResource.Get(36238);
			this.colCS2.ColumnEdit = this.repoCSLookUp2;
			this.colCS2.FieldName = StringResource.Get(36280);
			this.colCS2.Name = StringResource.Get(36238);
			this.colCS2.Visible = true;
			this.colCS2.VisibleIndex = 1;
			// 
			// repoCSLookUp2
			// 
			this.repoCSLookUp2.AutoHeight = false;
			this.repoCSLookUp2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoCSLookUp2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 50, StringResource.Get(4525))});
			this.repoCSLookUp2.DisplayMember = StringResource.Get(4525);
			this.repoCSLookUp2.Name = StringResource.Get(36273);
			this.repoCSLookUp2.NullText = "";
			this.repoCSLookUp2.ValueMember = StringResource.Get(4916);
			this.repoCSLookUp2.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			// 
			// colCS3
			// 
			this.colCS3.Caption = StringResource.Get(36263);
			this.colCS3.ColumnEdit = this.repoCSLookUp3;
			this.colCS3.FieldName = StringResource.Get(18279);
			this.colCS3.Name = StringResource.Get(36263);
			this.colCS3.Visible = true;
			this.colCS3.VisibleIndex = 2;
			// 
			// repoCSLookUp3
			// 
			this.repoCSLookUp3.AutoHeight = false;
			this.repoCSLookUp3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repoCSLookUp3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4916), StringResource.Get(4916)),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResource.Get(4525), 50, StringResource.Get(4525))});
			this.repoCSLookUp3.DisplayMember = StringResource.Get(4525);
			this.repoCSLookUp3.Name = StringResource.Get(35921);
			this.repoCSLookUp3.NullText = "";
			this.repoCSLookUp3.ValueMember = StringResource.Get(4916);
			this.repoCSLookUp3.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			// 
			// colCS4
			// 
			this.colCS4.Caption = StringResource.Get(35911);
			this.colCS4.ColumnEdit = this.repoCSText;
			this.colCS4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colCS4.FieldName = StringResource.Get(16602);
			this.colCS4.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colCS4.Name = StringResource.Get(35911);
			this.colCS4.Visible = true;
			this.colCS4.VisibleIndex = 3;
			// 
			// repoCSText
			// 
			this.repoCSText.AutoHeight = false;
			this.repoCSText.Name = StringResource.Get(35953);
			this.repoCSText.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
			// 
			// btnCSClose
			// 
			this.btnCSClose.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnCSClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCSClose.Location = new System.Drawing.Point(505, 23);
			this.btnCSClose.Name = StringResource.Get(59903);
			this.btnCSClose.Size = new System.Drawing.Size(79, 25);
			this.btnCSClose.TabIndex = 2;
			this.btnCSClose.TabStop = false;
			this.btnCSClose.Text = StringResource.Get(59903);
			this.btnCSClose.UseVisualStyleBackColor = false;
			this.btnCSClose.Click += new System.EventHandler(this.btnCSClose_Click);
			// 
			// tabPageDetails
			// 
			this.tabPageDetails.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageDetails.Controls.Add(this.lblRemark);
			this.tabPageDetails.Controls.Add(this.txtRemark);
			this.tabPageDetails.Controls.Add(this.groupBox4);
			this.tabPageDetails.Controls.Add(this.grpAddress);
			this.tabPageDetails.Controls.Add(this.groupBox2);
			this.tabPageDetails.Location = new System.Drawing.Point(4, 25);
			this.tabPageDetails.Name = StringResource.Get(19491);
			this.tabPageDetails.Size = new System.Drawing.Size(696, 420);
			this.tabPageDetails.TabIndex = 1;
			this.tabPageDetails.Text = StringResource.Get(19491);
			this.tabPageDetails.UseVisualStyleBackColor = true;
			this.tabPageDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
			// 
			// lblRemark
			// 
			this.lblRemark.BackColor = System.Drawing.Color.Transparent;
			this.lblRemark.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblRemark.Location = new System.Drawing.Point(12, 358);
			this.lblRemark.Name = StringResource.Get(19672);
			this.lblRemark.Size = new System.Drawing.Size(160, 20);
			this.lblRemark.TabIndex = 13;
			this.lblRemark.Text = StringResource.Get(19672);
			this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRemark
			// 
			this.txtRemark.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(98000), true));
			this.txtRemark.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.txtRemark.Location = new System.Drawing.Point(179, 359);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = StringResource.Get(19660);
			this.txtRemark.Size = new System.Drawing.Size(497, 33);
			this.txtRemark.TabIndex = 9;
			this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox4.Controls.Add(this.lblPayment4);
			this.groupBox4.Controls.Add(this.lblPayment3);
			this.groupBox4.Controls.Add(this.lblPayment2);
			this.groupBox4.Controls.Add(this.lblPayment1);
			this.groupBox4.Controls.Add(this.cboPayment4);
			this.groupBox4.Controls.Add(this.cboPayment3);
			this.groupBox4.Controls.Add(this.txtPayment2);
			this.groupBox4.Controls.Add(this.txtPayment1);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.groupBox4.Location = new System.Drawing.Point(381, 214);
			this.groupBox4.Name = StringResource.Get(19706);
			this.groupBox4.Size = new System.Drawing.Size(295, 141);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = StringResource.Get(19706);
			// 
			// lblPayment4
			// 
			this.lblPayment4.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblPayment4.Location = new System.Drawing.Point(9, 110);
			this.lblPayment4.Name = StringResource.Get(19696);
			this.lblPayment4.Size = new System.Drawing.Size(126, 20);
			this.lblPayment4.TabIndex = 15;
			this.lblPayment4.Text = StringResource.Get(19696);
			this.lblPayment4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPayment3
			// 
			this.lblPayment3.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblPayment3.Location = new System.Drawing.Point(9, 78);
			this.lblPayment3.Name = StringResource.Get(19688);
			this.lblPayment3.Size = new System.Drawing.Size(126, 20);
			this.lblPayment3.TabIndex = 14;
			this.lblPayment3.Text = StringResource.Get(19688);
			this.lblPayment3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPayment2
			// 
			this.lblPayment2.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblPayment2.Location = new System.Drawing.Point(9, 49);
			this.lblPayment2.Name = StringResource.Get(19680);
			this.lblPayment2.Size = new System.Drawing.Size(126, 20);
			this.lblPayment2.TabIndex = 13;
			this.lblPayment2.Text = StringResource.Get(19680);
			this.lblPayment2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPayment1
			// 
			this.lblPayment1.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblPayment1.Location = new System.Drawing.Point(9, 21);
			this.lblPayment1.Name = StringResource.Get(19608);
			this.lblPayment1.Size = new System.Drawing.Size(126, 20);
			this.lblPayment1.TabIndex = 12;
			this.lblPayment1.Text = StringResource.Get(19608);
			this.lblPayment1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboPayment4
			// 
			this.cboPayment4.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19600), this.dvPurchase, StringResource.Get(19586), true));
			this.cboPayment4.DisplayMember = StringResource.Get(19646);
			this.cboPayment4.ItemHeight = 18;
			this.cboPayment4.Location = new System.Drawing.Point(139, 110);
			this.cboPayment4.Name = StringResource.Get(19638);
			this.cboPayment4.Size = new System.Drawing.Size(130, 26);
			this.cboPayment4.TabIndex = 3;
			this.cboPayment4.ValueMember = StringResource.Get(19628);
			this.cboPayment4.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.cboPayment4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.cboPayment4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			this.cboPayment4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// cboPayment3
			// 
			this.cboPayment3.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19600), this.dvPurchase, StringResource.Get(19620), true));
			this.cboPayment3.DisplayMember = StringResource.Get(4525);
			this.cboPayment3.ItemHeight = 18;
			this.cboPayment3.Location = new System.Drawing.Point(139, 79);
			this.cboPayment3.Name = StringResource.Get(20316);
			this.cboPayment3.Size = new System.Drawing.Size(130, 26);
			this.cboPayment3.TabIndex = 2;
			this.cboPayment3.ValueMember = StringResource.Get(4916);
			this.cboPayment3.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.cboPayment3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.cboPayment3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			this.cboPayment3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// txtPayment2
			// 
			this.txtPayment2.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(97922), true));
			this.txtPayment2.Location = new System.Drawing.Point(139, 50);
			this.txtPayment2.Name = StringResource.Get(20289);
			this.txtPayment2.Size = new System.Drawing.Size(130, 26);
			this.txtPayment2.TabIndex = 1;
			this.txtPayment2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPayment2.TextChanged += new System.EventHandler(this.Amount_TextChanged);
			this.txtPayment2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtPayment2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtPayment2.Validated += new System.EventHandler(this.Amount_Validated);
			// 
			// txtPayment1
			// 
			this.txtPayment1.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20351), true));
			this.txtPayment1.Location = new System.Drawing.Point(139, 21);
			this.txtPayment1.Name = StringResource.Get(20340);
			this.txtPayment1.Size = new System.Drawing.Size(130, 26);
			this.txtPayment1.TabIndex = 0;
			this.txtPayment1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPayment1.TextChanged += new System.EventHandler(this.Amount_TextChanged);
			this.txtPayment1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtPayment1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtPayment1.Validated += new System.EventHandler(this.Amount_Validated);
			// 
			// grpAddress
			// 
			this.grpAddress.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grpAddress.Controls.Add(this.lblAddressSelect);
			this.grpAddress.Controls.Add(this.cboAddressSelect);
			this.grpAddress.Controls.Add(this.txtAddress7);
			this.grpAddress.Controls.Add(this.txtAddress6);
			this.grpAddress.Controls.Add(this.txtAddress5);
			this.grpAddress.Controls.Add(this.txtAddress4);
			this.grpAddress.Controls.Add(this.txtAddress3);
			this.grpAddress.Controls.Add(this.txtAddress2);
			this.grpAddress.Controls.Add(this.txtAddress1);
			this.grpAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpAddress.Location = new System.Drawing.Point(381, 4);
			this.grpAddress.Name = StringResource.Get(4905);
			this.grpAddress.Size = new System.Drawing.Size(295, 210);
			this.grpAddress.TabIndex = 1;
			this.grpAddress.TabStop = false;
			this.grpAddress.Text = StringResource.Get(20322);
			// 
			// lblAddressSelect
			// 
			this.lblAddressSelect.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblAddressSelect.Location = new System.Drawing.Point(14, 19);
			this.lblAddressSelect.Name = StringResource.Get(20243);
			this.lblAddressSelect.Size = new System.Drawing.Size(126, 19);
			this.lblAddressSelect.TabIndex = 20;
			this.lblAddressSelect.Text = StringResource.Get(20243);
			this.lblAddressSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboAddressSelect
			// 
			this.cboAddressSelect.Location = new System.Drawing.Point(143, 17);
			this.cboAddressSelect.Name = StringResource.Get(59876);
			this.cboAddressSelect.Size = new System.Drawing.Size(149, 26);
			this.cboAddressSelect.TabIndex = 0;
			this.cboAddressSelect.TabStop = false;
			this.cboAddressSelect.SelectedIndexChanged += new System.EventHandler(this.cboAddressSelect_SelectedIndexChanged);
			// 
			// txtAddress7
			// 
			this.txtAddress7.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20225), true));
			this.txtAddress7.Location = new System.Drawing.Point(16, 177);
			this.txtAddress7.Name = StringResource.Get(20287);
			this.txtAddress7.Size = new System.Drawing.Size(275, 26);
			this.txtAddress7.TabIndex = 6;
			this.txtAddress7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtAddress7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtAddress6
			// 
			this.txtAddress6.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20277), true));
			this.txtAddress6.Location = new System.Drawing.Point(182, 151);
			this.txtAddress6.Name = StringResource.Get(20269);
			this.txtAddress6.Size = new System.Drawing.Size(109, 26);
			this.txtAddress6.TabIndex = 5;
			this.txtAddress6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtAddress6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtAddress5
			// 
			this.txtAddress5.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20443), true));
			this.txtAddress5.Location = new System.Drawing.Point(16, 151);
			this.txtAddress5.Name = StringResource.Get(20433);
			this.txtAddress5.Size = new System.Drawing.Size(166, 26);
			this.txtAddress5.TabIndex = 4;
			this.txtAddress5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtAddress5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtAddress4
			// 
			this.txtAddress4.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20431), true));
			this.txtAddress4.Location = new System.Drawing.Point(16, 125);
			this.txtAddress4.Name = StringResource.Get(20420);
			this.txtAddress4.Size = new System.Drawing.Size(275, 26);
			this.txtAddress4.TabIndex = 3;
			this.txtAddress4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtAddress3
			// 
			this.txtAddress3.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20466), true));
			this.txtAddress3.Location = new System.Drawing.Point(16, 99);
			this.txtAddress3.Name = StringResource.Get(20459);
			this.txtAddress3.Size = new System.Drawing.Size(275, 26);
			this.txtAddress3.TabIndex = 2;
			this.txtAddress3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtAddress2
			// 
			this.txtAddress2.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20449), true));
			this.txtAddress2.Location = new System.Drawing.Point(16, 73);
			this.txtAddress2.Name = StringResource.Get(20382);
			this.txtAddress2.Size = new System.Drawing.Size(275, 26);
			this.txtAddress2.TabIndex = 1;
			this.txtAddress2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtAddress1
			// 
			this.txtAddress1.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20372), true));
			this.txtAddress1.Location = new System.Drawing.Point(16, 47);
			this.txtAddress1.Name = StringResource.Get(20365);
			this.txtAddress1.Size = new System.Drawing.Size(275, 26);
			this.txtAddress1.TabIndex = 0;
			this.txtAddress1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.chkTaxOption);
			this.groupBox2.Controls.Add(this.txtTaxRate);
			this.groupBox2.Controls.Add(this.cboTax);
			this.groupBox2.Controls.Add(this.lblTax);
			this.groupBox2.Controls.Add(this.lblInfo10);
			this.groupBox2.Controls.Add(this.lblInfo09);
			this.groupBox2.Controls.Add(this.lblInfo08);
			this.groupBox2.Controls.Add(this.lblInfo07);
			this.groupBox2.Controls.Add(this.lblInfo06);
			this.groupBox2.Controls.Add(this.lblInfo05);
			this.groupBox2.Controls.Add(this.lblInfo04);
			this.groupBox2.Controls.Add(this.lblInfo03);
			this.groupBox2.Controls.Add(this.lblInfo02);
			this.groupBox2.Controls.Add(this.lblInfo01);
			this.groupBox2.Controls.Add(this.cboInfo10);
			this.groupBox2.Controls.Add(this.cboInfo09);
			this.groupBox2.Controls.Add(this.cboInfo08);
			this.groupBox2.Controls.Add(this.txtInfo07);
			this.groupBox2.Controls.Add(this.txtInfo06);
			this.groupBox2.Controls.Add(this.txtInfo05);
			this.groupBox2.Controls.Add(this.txtInfo04);
			this.groupBox2.Controls.Add(this.txtInfo03);
			this.groupBox2.Controls.Add(this.txtInfo02);
			this.groupBox2.Controls.Add(this.txtInfo01);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(24, 4);
			this.groupBox2.Name = StringResource.Get(5087);
			this.groupBox2.Size = new System.Drawing.Size(350, 352);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = StringResource.Get(5087);
			// 
			// chkTaxOption
			// 
			this.chkTaxOption.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(16788), this.dvPurchase, StringResource.Get(64495), true));
			this.chkTaxOption.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.chkTaxOption.Location = new System.Drawing.Point(225, 173);
			this.chkTaxOption.Name = StringResource.Get(97978);
			this.chkTaxOption.Size = new System.Drawing.Size(119, 20);
			this.chkTaxOption.TabIndex = 0;
			this.chkTaxOption.TabStop = false;
			this.chkTaxOption.Text = StringResource.Get(97978);
			this.chkTaxOption.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.chkTaxOption.Enter += new System.EventHandler(this.CheckBox_Enter);
			this.chkTaxOption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
			this.chkTaxOption.Leave += new System.EventHandler(this.CheckBox_Leave);
			this.chkTaxOption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
			// 
			// txtTaxRate
			// 
			this.txtTaxRate.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(16723), true));
			this.txtTaxRate.Location = new System.Drawing.Point(287, 320);
			this.txtTaxRate.Name = StringResource.Get(20058);
			this.txtTaxRate.ReadOnly = true;
			this.txtTaxRate.Size = new System.Drawing.Size(57, 26);
			this.txtTaxRate.TabIndex = 0;
			this.txtTaxRate.TabStop = false;
			this.txtTaxRate.Text = StringResource.Get(20048);
			this.txtTaxRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTaxRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtTaxRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTaxRate_KeyPress);
			this.txtTaxRate.Validated += new System.EventHandler(this.txtTaxRate_Validated);
			// 
			// cboTax
			// 
			this.cboTax.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19600), this.dvPurchase, StringResource.Get(16761), true));
			this.cboTax.DisplayMember = StringResource.Get(4525);
			this.cboTax.DropDownWidth = 300;
			this.cboTax.Location = new System.Drawing.Point(155, 320);
			this.cboTax.Name = StringResource.Get(20035);
			this.cboTax.Size = new System.Drawing.Size(130, 26);
			this.cboTax.TabIndex = 8;
			this.cboTax.Text = StringResource.Get(20035);
			this.cboTax.ValueMember = StringResource.Get(4916);
			this.cboTax.SelectedIndexChanged += new System.EventHandler(this.cboTax_SelectedIndexChanged);
			this.cboTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.cboTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			this.cboTax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// lblTax
			// 
			this.lblTax.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblTax.Location = new System.Drawing.Point(12, 320);
			this.lblTax.Name = StringResource.Get(20043);
			this.lblTax.Size = new System.Drawing.Size(136, 20);
			this.lblTax.TabIndex = 21;
			this.lblTax.Text = StringResource.Get(20043);
			this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo10
			// 
			this.lblInfo10.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo10.Location = new System.Drawing.Point(12, 290);
			this.lblInfo10.Name = StringResource.Get(20094);
			this.lblInfo10.Size = new System.Drawing.Size(136, 20);
			this.lblInfo10.TabIndex = 19;
			this.lblInfo10.Text = StringResource.Get(20094);
			this.lblInfo10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo09
			// 
			this.lblInfo09.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo09.Location = new System.Drawing.Point(12, 259);
			this.lblInfo09.Name = StringResource.Get(20086);
			this.lblInfo09.Size = new System.Drawing.Size(136, 20);
			this.lblInfo09.TabIndex = 18;
			this.lblInfo09.Text = StringResource.Get(20086);
			this.lblInfo09.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo08
			// 
			this.lblInfo08.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo08.Location = new System.Drawing.Point(12, 229);
			this.lblInfo08.Name = StringResource.Get(20078);
			this.lblInfo08.Size = new System.Drawing.Size(136, 20);
			this.lblInfo08.TabIndex = 17;
			this.lblInfo08.Text = StringResource.Get(20078);
			this.lblInfo08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo07
			// 
			this.lblInfo07.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo07.Location = new System.Drawing.Point(12, 200);
			this.lblInfo07.Name = StringResource.Get(20070);
			this.lblInfo07.Size = new System.Drawing.Size(136, 20);
			this.lblInfo07.TabIndex = 16;
			this.lblInfo07.Text = StringResource.Get(20070);
			this.lblInfo07.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo06
			// 
			this.lblInfo06.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo06.Location = new System.Drawing.Point(12, 169);
			this.lblInfo06.Name = StringResource.Get(19998);
			this.lblInfo06.Size = new System.Drawing.Size(136, 20);
			this.lblInfo06.TabIndex = 15;
			this.lblInfo06.Text = StringResource.Get(19998);
			this.lblInfo06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo05
			// 
			this.lblInfo05.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo05.Location = new System.Drawing.Point(12, 139);
			this.lblInfo05.Name = StringResource.Get(19990);
			this.lblInfo05.Size = new System.Drawing.Size(136, 20);
			this.lblInfo05.TabIndex = 14;
			this.lblInfo05.Text = StringResource.Get(19990);
			this.lblInfo05.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo04
			// 
			this.lblInfo04.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo04.Location = new System.Drawing.Point(12, 108);
			this.lblInfo04.Name = StringResource.Get(19982);
			this.lblInfo04.Size = new System.Drawing.Size(136, 20);
			this.lblInfo04.TabIndex = 13;
			this.lblInfo04.Text = StringResource.Get(19982);
			this.lblInfo04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo03
			// 
			this.lblInfo03.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo03.Location = new System.Drawing.Point(12, 78);
			this.lblInfo03.Name = StringResource.Get(19974);
			this.lblInfo03.Size = new System.Drawing.Size(136, 20);
			this.lblInfo03.TabIndex = 12;
			this.lblInfo03.Text = StringResource.Get(19974);
			this.lblInfo03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo02
			// 
			this.lblInfo02.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo02.Location = new System.Drawing.Point(12, 49);
			this.lblInfo02.Name = StringResource.Get(20030);
			this.lblInfo02.Size = new System.Drawing.Size(136, 20);
			this.lblInfo02.TabIndex = 11;
			this.lblInfo02.Text = StringResource.Get(20030);
			this.lblInfo02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInfo01
			// 
			this.lblInfo01.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblInfo01.Location = new System.Drawing.Point(12, 21);
			this.lblInfo01.Name = StringResource.Get(20022);
			this.lblInfo01.Size = new System.Drawing.Size(136, 20);
			this.lblInfo01.TabIndex = 10;
			this.lblInfo01.Text = StringResource.Get(20022);
			this.lblInfo01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboInfo10
			// 
			this.cboInfo10.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19600), this.dvPurchase, StringResource.Get(18393), true));
			this.cboInfo10.DisplayMember = StringResource.Get(4525);
			this.cboInfo10.DropDownWidth = 300;
			this.cboInfo10.Location = new System.Drawing.Point(155, 290);
			this.cboInfo10.Name = StringResource.Get(20007);
			this.cboInfo10.Size = new System.Drawing.Size(130, 26);
			this.cboInfo10.TabIndex = 7;
			this.cboInfo10.ValueMember = StringResource.Get(4916);
			this.cboInfo10.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.cboInfo10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.cboInfo10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			this.cboInfo10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// cboInfo09
			// 
			this.cboInfo09.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19600), this.dvPurchase, StringResource.Get(20400), true));
			this.cboInfo09.DisplayMember = StringResource.Get(4525);
			this.cboInfo09.DropDownWidth = 300;
			this.cboInfo09.Location = new System.Drawing.Point(155, 260);
			this.cboInfo09.Name = StringResource.Get(4926);
			this.cboInfo09.Size = new System.Drawing.Size(130, 26);
			this.cboInfo09.TabIndex = 6;
			this.cboInfo09.ValueMember = StringResource.Get(4916);
			this.cboInfo09.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.cboInfo09.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.cboInfo09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			this.cboInfo09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// cboInfo08
			// 
			this.cboInfo08.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19600), this.dvPurchase, StringResource.Get(97968), true));
			this.cboInfo08.DisplayMember = StringResource.Get(4525);
			this.cboInfo08.DropDownWidth = 300;
			this.cboInfo08.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cboInfo08.ItemHeight = 18;
			this.cboInfo08.Location = new System.Drawing.Point(155, 230);
			this.cboInfo08.Name = StringResource.Get(20174);
			this.cboInfo08.Size = new System.Drawing.Size(130, 26);
			this.cboInfo08.TabIndex = 5;
			this.cboInfo08.ValueMember = StringResource.Get(4916);
			this.cboInfo08.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			this.cboInfo08.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
			this.cboInfo08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Input_KeyPress);
			this.cboInfo08.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseDown);
			// 
			// txtInfo07
			// 
			this.txtInfo07.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(17250), true));
			this.txtInfo07.Location = new System.Drawing.Point(155, 201);
			this.txtInfo07.Name = StringResource.Get(20164);
			this.txtInfo07.Size = new System.Drawing.Size(130, 26);
			this.txtInfo07.TabIndex = 6;
			this.txtInfo07.TabStop = false;
			this.txtInfo07.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInfo07.TextChanged += new System.EventHandler(this.Amount_TextChanged);
			this.txtInfo07.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtInfo07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtInfo06
			// 
			this.txtInfo06.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20221), true));
			this.txtInfo06.Location = new System.Drawing.Point(155, 170);
			this.txtInfo06.Name = StringResource.Get(20205);
			this.txtInfo06.Size = new System.Drawing.Size(63, 26);
			this.txtInfo06.TabIndex = 4;
			this.txtInfo06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInfo06.Enter += new System.EventHandler(this.txtInfo06_Enter);
			this.txtInfo06.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtInfo06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtInfo06.Leave += new System.EventHandler(this.txtInfo06_Leave);
			this.txtInfo06.Validated += new System.EventHandler(this.Amount_Validated);
			// 
			// txtInfo05
			// 
			this.txtInfo05.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20122), true));
			this.txtInfo05.Location = new System.Drawing.Point(155, 140);
			this.txtInfo05.Name = StringResource.Get(20125);
			this.txtInfo05.Size = new System.Drawing.Size(130, 26);
			this.txtInfo05.TabIndex = 3;
			this.txtInfo05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInfo05.TextChanged += new System.EventHandler(this.Number_TextChanged);
			this.txtInfo05.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtInfo05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtInfo04
			// 
			this.txtInfo04.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(16512), true));
			this.txtInfo04.Location = new System.Drawing.Point(155, 110);
			this.txtInfo04.Name = StringResource.Get(20106);
			this.txtInfo04.Size = new System.Drawing.Size(130, 26);
			this.txtInfo04.TabIndex = 2;
			this.txtInfo04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInfo04.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtInfo04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			this.txtInfo04.Validated += new System.EventHandler(this.Amount_Validated);
			// 
			// txtInfo03
			// 
			this.txtInfo03.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20099), true));
			this.txtInfo03.Location = new System.Drawing.Point(155, 80);
			this.txtInfo03.Name = StringResource.Get(20159);
			this.txtInfo03.Size = new System.Drawing.Size(130, 26);
			this.txtInfo03.TabIndex = 1;
			this.txtInfo03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInfo03.TextChanged += new System.EventHandler(this.Number_TextChanged);
			this.txtInfo03.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtInfo03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtInfo02
			// 
			this.txtInfo02.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvPurchase, StringResource.Get(20148), true));
			this.txtInfo02.Location = new System.Drawing.Point(155, 50);
			this.txtInfo02.Name = StringResource.Get(20129);
			this.txtInfo02.Size = new System.Drawing.Size(184, 26);
			this.txtInfo02.TabIndex = 0;
			this.txtInfo02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
			this.txtInfo02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// txtInfo01
			// 
			this.txtInfo01.DataBindings.Add(new System.Windows.Forms.Binding(StringResource.Get(19664), this.dvVendor, StringResource.Get(18782), true));
			this.txtInfo01.Location = new System.Drawing.Point(155, 22);
			this.txtInfo01.Name = StringResource.Get(18762);
			this.txtInfo01.ReadOnly = true;
			this.txtInfo01.Size = new System.Drawing.Size(130, 26);
			this.txtInfo01.TabIndex = 0;
			this.txtInfo01.TabStop = false;
			this.txtInfo01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInfo01.TextChanged += new System.EventHandler(this.Number_TextChanged);
			// 
			// tabPageInventoryR
			// 
			this.tabPageInventoryR.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageInventoryR.Controls.Add(this.splitContainerInventoryR);
			this.tabPageInventoryR.Location = new System.Drawing.Point(4, 25);
			this.tabPageInventoryR.Name = StringResource.Get(18755);
			this.tabPageInventoryR.Size = new System.Drawing.Size(696, 420);
			this.tabPageInventoryR.TabIndex = 2;
			this.tabPageInventoryR.Text = StringResource.Get(18755);
			this.tabPageInventoryR.UseVisualStyleBackColor = true;
			this.tabPageInventoryR.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
			// 
			// splitContainerInventoryR
			// 
			this.splitContainerInventoryR.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerInventoryR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerInventoryR.Horizontal = false;
			this.splitContainerInventoryR.Location = new System.Drawing.Point(0, 0);
			this.splitContainerInventoryR.Name = StringResource.Get(18808);
			this.splitContainerInventoryR.Panel1.Controls.Add(this.cboInvRDescription);
			this.splitContainerInventoryR.Panel1.Controls.Add(this.comboBox12);
			this.splitContainerInventoryR.Panel1.Text = StringResource.Get(16852);
			this.splitContainerInventoryR.Panel2.Controls.Add(this.gridInventoryR);
			this.splitContainerInventoryR.Panel2.Text = StringResource.Get(16847);
			this.splitContainerInventoryR.Size = new System.Drawing.Size(696, 418);
			this.splitContainerInventoryR.SplitterPosition = 44;
			this.splitContainerInventoryR.TabIndex = 7;
			this.splitContainerInventoryR.Text = StringResource.Get(18808);
			// 
			// cboInvRDescription
			// 
			this.cboInvRDescription.DataSource = this.dvInventoryR;
			this.cboInvRDescription.DisplayMember = StringResource.Get(4525);
			this.cboInvRDescription.DropDownWidth = 350;
			this.cboInvRDescription.FormattingEnabled = true;
			this.cboInvRDescription.Location = new System.Drawing.Point(251, 9);
			this.cboInvRDescription.Name = StringResource.Get(36040);
			this.cboInvRDescription.Size = new System.Drawing.Size(235, 26);
			this.cboInvRDescription.TabIndex = 4;
			this.cboInvRDescription.ValueMember = StringResource.Get(4525);
			// 
			// comboBox12
			// 
			this.comboBox12.DataSource = this.dvInventoryR;
			this.comboBox12.DisplayMember = StringResource.Get(4542);
			this.comboBox12.FormattingEnabled = true;
			this.comboBox12.Location = new System.Drawing.Point(90, 9);
			this.comboBox12.Name = StringResource.Get(59862);
			this.comboBox12.Size = new System.Drawing.Size(155, 26);
			this.comboBox12.TabIndex = 3;
			this.comboBox12.ValueMember = StringResource.Get(4542);
			// 
			// tabPageTax
			// 
			this.tabPageTax.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPageTax.Controls.Add(this.splitContainerControl2);
			this.tabPageTax.Location = new System.Drawing.Point(4, 25);
			this.tabPageTax.Name = StringResource.Get(18713);
			this.tabPageTax.Size = new System.Drawing.Size(696, 420);
			this.tabPageTax.TabIndex = 3;
			this.tabPageTax.Text = StringResource.Get(18713);
			this.tabPageTax.UseVisualStyleBackColor = true;
			this.tabPageTax.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
			// 
			// splitContainerControl2
			// 
			this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl2.Name = StringResource.Get(18710);
			this.splitContainerControl2.Panel1.Controls.Add(this.dtpTaxTo);
			this.splitContainerControl2.Panel1.Controls.Add(this.btnTaxRefresh);
			this.splitContainerControl2.Panel1.Controls.Add(this.dtpTaxFrom);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblTaxTo);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblTaxFrom);
			this.splitContainerControl2.Panel1.Text = StringResource.Get(16852);
			this.splitContainerControl2.Panel2.Controls.Add(this.gridTaxData);
			this.splitContainerControl2.Panel2.Text = StringResource.Get(16847);
			this.splitContainerControl2.Size = new System.Drawing.Size(696, 418);
			this.splitContainerControl2.SplitterPosition = 44;
			this.splitContainerControl2.TabIndex = 5;
			this.splitContainerControl2.Text = StringResource.Get(18710);
			// 
			// dtpTaxTo
			// 
			this.dtpTaxTo.Location = new System.Drawing.Point(419, 12);
			this.dtpTaxTo.Name = StringResource.Get(32883);
			this.dtpTaxTo.Size = new System.Drawing.Size(178, 26);
			this.dtpTaxTo.TabIndex = 0;
			this.dtpTaxTo.TabStop = false;
			// 
			// btnTaxRefresh
			// 
			this.btnTaxRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnTaxRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTaxRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnTaxRefresh.Image = ((System.Drawing.Image)(resources.GetObject(StringResource.Get(35986))));
			this.btnTaxRefresh.Location = new System.Drawing.Point(603, 12);
			this.btnTaxRefresh.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnTaxRefresh.MinimumSize = new System.Drawing.Size(0, 24);
			this.btnTaxRefresh.Name = StringResource.Get(35980);
			this.btnTaxRefresh.Size = new System.Drawing.Size(29, 24);
			this.btnTaxRefresh.TabIndex = 0;
			this.btnTaxRefresh.TabStop = false;
			this.btnTaxRefresh.UseVisualStyleBackColor = false;
			// 
			// dtpTaxFrom
			// 
			this.dtpTaxFrom.Location = new System.Drawing.Point(115, 12);
			this.dtpTaxFrom.Name = StringResource.Get(18745);
			this.dtpTaxFrom.Size = new System.Drawing.Size(172, 26);
			this.dtpTaxFrom.TabIndex = 0;
			this.dtpTaxFrom.TabStop = false;
			// 
			// lblTaxTo
			// 
			this.lblTaxTo.BackColor = System.Drawing.Color.Transparent;
			this.lblTaxTo.Location = new System.Drawing.Point(295, 13);
			this.lblTaxTo.Name = StringResource.Get(18939);
			this.lblTaxTo.Size = new System.Drawing.Size(118, 20);
			this.lblTaxTo.TabIndex = 3;
			this.lblTaxTo.Text = StringResource.Get(18939);
			this.lblTaxTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTaxFrom
			// 
			this.lblTaxFrom.BackColor = System.Drawing.Color.Transparent;
			this.lblTaxFrom.Location = new System.Drawing.Point(1, 13);
			this.lblTaxFrom.Name = StringResource.Get(59895);
			this.lblTaxFrom.Size = new System.Drawing.Size(108, 20);
			this.lblTaxFrom.TabIndex = 2;
			this.lblTaxFrom.Text = StringResource.Get(59895);
			this.lblTaxFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageHistory
			// 
			this.tabPageHistory.Controls.Add(this.splitContainerControl3);
			this.tabPageHistory.Location = new System.Drawing.Point(4, 25);
			this.tabPageHistory.Name = StringResource.Get(36593);
			this.tabPageHistory.Size = new System.Drawing.Size(696, 420);
			this.tabPageHistory.TabIndex = 4;
			this.tabPageHistory.Text = StringResource.Get(36593);
			this.tabPageHistory.UseVisualStyleBackColor = true;
			this.tabPageHistory.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPage_Paint);
			// 
			// splitContainerControl3
			// 
			this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl3.Name = StringResource.Get(16685);
			this.splitContainerControl3.Panel1.Controls.Add(this.dtpHistoryTo);
			this.splitContainerControl3.Panel1.Controls.Add(this.chkHistoryOption);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblHistoryFrom);
			this.splitContainerControl3.Panel1.Controls.Add(this.btnHistoryRefresh);
			this.splitContainerControl3.Panel1.Controls.Add(this.dtpHistoryFrom);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblHistoryTo);
			this.splitContainerControl3.Panel1.Text = StringResource.Get(16852);
			this.splitContainerControl3.Panel2.Controls.Add(this.gridHistory);
			this.splitContainerControl3.Panel2.Text = StringResource.Get(16847);
			this.splitContainerControl3.Size = new System.Drawing.Size(696, 418);
			this.splitContainerControl3.SplitterPosition = 44;
			this.splitContainerControl3.TabIndex = 72;
			this.splitContainerControl3.Text = StringResource.Get(16685);
			// 
			// dtpHistoryTo
			// 
			this.dtpHistoryTo.Location = new System.Drawing.Point(344, 11);
			this.dtpHistoryTo.Name = StringResource.Get(36082);
			this.dtpHistoryTo.Size = new System.Drawing.Size(154, 26);
			this.dtpHistoryTo.TabIndex = 64;
			this.dtpHistoryTo.TabStop = false;
			// 
			// chkHistoryOption
			// 
			this.chkHistoryOption.Location = new System.Drawing.Point(540, 14);
			this.chkHistoryOption.Name = StringResource.Get(845813);
			this.chkHistoryOption.Size = new System.Drawing.Size(131, 20);
			this.chkHistoryOption.TabIndex = 70;
			this.chkHistoryOption.Text = StringResource.Get(845813);
			this.chkHistoryOption.UseVisualStyleBackColor = true;
			// 
			// lblHistoryFrom
			// 
			this.lblHistoryFrom.BackColor = System.Drawing.Color.Transparent;
			this.lblHistoryFrom.Location = new System.Drawing.Point(1, 11);
			this.lblHistoryFrom.Name = StringResource.Get(318942);
			this.lblHistoryFrom.Size = new System.Drawing.Size(83, 20);
			this.lblHistoryFrom.TabIndex = 62;
			this.lblHistoryFrom.Text = StringResource.Get(318942);
			this.lblHistoryFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnHistoryRefresh
			// 
			this.btnHistoryRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnHistoryRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHistoryRefresh.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btnHistoryRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnHistoryRefresh.Image = ((System.Drawing.Image)(resources.GetObject(StringResource.Get(318934))));
			this.btnHistoryRefresh.Location = new System.Drawing.Point(506, 10);
			this.btnHistoryRefresh.MaximumSize = new System.Drawing.Size(0, 24);
			this.btnHistoryRefresh.Name = StringResource.Get(318913);
			this.btnHistoryRefresh.Size = new System.Drawing.Size(0, 23);
			this.btnHistoryRefresh.TabIndex = 66;
			this.btnHistoryRefresh.TabStop = false;
			this.btnHistoryRefresh.UseVisualStyleBackColor = false;
			// 
			// dtpHistoryFrom
			// 
			this.dtpHistoryFrom.Location = new System.Drawing.Point(90, 11);
			this.dtpHistoryFrom.Name = StringResource.Get(36066);
			this.dtpHistoryFrom.Size = new System.Drawing.Size(161, 26);
			this.dtpHistoryFrom.TabIndex = 63;
			this.dtpHistoryFrom.TabStop = false;
			// 
			// lblHistoryTo
			// 
			this.lblHistoryTo.BackColor = System.Drawing.Color.Transparent;
			this.lblHistoryTo.Location = new System.Drawing.Point(256, 11);
			this.lblHistoryTo.Name = StringResource.Get(318974);
			this.lblHistoryTo.Size = new System.Drawing.Size(82, 20);
			this.lblHistoryTo.TabIndex = 65;
			this.lblHistoryTo.Text = StringResource.Get(318974);
			this.lblHistoryTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gridHistory
			// 
			this.gridHistory.DataSource = this.dvPurchaseDetailR;
			this.gridHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridHistory.Location = new System.Drawing.Point(0, 0);
			this.gridHistory.MainView = this.gvHistory;
			this.gridHistory.Name = StringResource.Get(18825);
			this.gridHistory.Size = new System.Drawing.Size(696, 368);
			this.gridHistory.TabIndex = 0;
			this.gridHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvHistory});
			// 
			// dvPurchaseDetailR
			// 
			this.dvPurchaseDetailR.AllowNew = false;
			this.dvPurchaseDetailR.Table = this.dsInventoryData.PurchaseDetailR;
			// 
			// gvHistory
			// 
			this.gvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colHistory01,
				this.colHistory02,
				this.colHistory03,
				this.colHistory04,
				this.colHistory05,
				this.colHistory06,
				this.colHistory07,
				this.colHistory08,
				this.colHistory09,
				this.colHistory10});
			this.gvHistory.GridControl = this.gridHistory;
			this.gvHistory.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.gvHistory.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(16602), this.colHistory03, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(18336), this.colHistory05, StringResource.Get(18112)),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringResource.Get(50447), this.colHistory08, "")});
			this.gvHistory.Name = StringResource.Get(318966);
			this.gvHistory.OptionsBehavior.Editable = false;
			this.gvHistory.OptionsView.ColumnAutoWidth = false;
			this.gvHistory.OptionsView.ShowFooter = true;
			this.gvHistory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ReportView_PopupMenuShowing);
			// 
			// colHistory01
			// 
			this.colHistory01.Caption = StringResource.Get(18023);
			this.colHistory01.FieldName = StringResource.Get(4542);
			this.colHistory01.Name = StringResource.Get(18023);
			this.colHistory01.Visible = true;
			this.colHistory01.VisibleIndex = 0;
			// 
			// colHistory02
			// 
			this.colHistory02.Caption = StringResource.Get(17934);
			this.colHistory02.FieldName = StringResource.Get(4525);
			this.colHistory02.Name = StringResource.Get(17934);
			this.colHistory02.Visible = true;
			this.colHistory02.VisibleIndex = 1;
			this.colHistory02.Width = 175;
			// 
			// colHistory03
			// 
			this.colHistory03.Caption = StringResource.Get(19136);
			this.colHistory03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory03.FieldName = StringResource.Get(16602);
			this.colHistory03.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory03.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colHistory03.Name = StringResource.Get(19136);
			this.colHistory03.Visible = true;
			this.colHistory03.VisibleIndex = 2;
			// 
			// colHistory04
			// 
			this.colHistory04.Caption = StringResource.Get(19197);
			this.colHistory04.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colHistory04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory04.FieldName = StringResource.Get(18361);
			this.colHistory04.GroupFormat.FormatString = StringResource.Get(18363);
			this.colHistory04.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory04.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colHistory04.Name = StringResource.Get(19197);
			this.colHistory04.Visible = true;
			this.colHistory04.VisibleIndex = 3;
			// 
			// colHistory05
			// 
			this.colHistory05.Caption = StringResource.Get(19182);
			this.colHistory05.DisplayFormat.FormatString = StringResource.Get(18363);
			this.colHistory05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory05.FieldName = StringResource.Get(18336);
			this.colHistory05.GroupFormat.FormatString = StringResource.Get(18363);
			this.colHistory05.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory05.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colHistory05.Name = StringResource.Get(19182);
			this.colHistory05.SummaryItem.DisplayFormat = StringResource.Get(18112);
			this.colHistory05.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colHistory05.Visible = true;
			this.colHistory05.VisibleIndex = 4;
			// 
			// colHistory06
			// 
			this.colHistory06.Caption = StringResource.Get(19099);
			this.colHistory06.FieldName = StringResource.Get(40268);
			this.colHistory06.Name = StringResource.Get(19099);
			this.colHistory06.Visible = true;
			this.colHistory06.VisibleIndex = 5;
			// 
			// colHistory07
			// 
			this.colHistory07.Caption = StringResource.Get(19092);
			this.colHistory07.DisplayFormat.FormatString = StringResource.Get(4328);
			this.colHistory07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colHistory07.FieldName = StringResource.Get(98009);
			this.colHistory07.Name = StringResource.Get(19092);
			this.colHistory07.Visible = true;
			this.colHistory07.VisibleIndex = 6;
			// 
			// colHistory08
			// 
			this.colHistory08.Caption = StringResource.Get(18860);
			this.colHistory08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory08.FieldName = StringResource.Get(50447);
			this.colHistory08.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory08.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colHistory08.Name = StringResource.Get(18860);
			this.colHistory08.Visible = true;
			this.colHistory08.VisibleIndex = 7;
			// 
			// colHistory09
			// 
			this.colHistory09.Caption = StringResource.Get(18521);
			this.colHistory09.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory09.FieldName = StringResource.Get(18874);
			this.colHistory09.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colHistory09.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colHistory09.Name = StringResource.Get(18521);
			this.colHistory09.Visible = true;
			this.colHistory09.VisibleIndex = 8;
			// 
			// colHistory10
			// 
			this.colHistory10.Caption = StringResource.Get(19129);
			this.colHistory10.FieldName = StringResource.Get(114028);
			this.colHistory10.Name = StringResource.Get(19129);
			this.colHistory10.Visible = true;
			this.colHistory10.VisibleIndex = 9;
			this.colHistory10.Width = 175;
			// 
			// dvVendorSorted
			// 
			this.dvVendorSorted.Sort = StringResource.Get(4342);
			this.dvVendorSorted.Table = this.dsCommonData.Vendor;
			// 
			// dvInventory
			// 
			this.dvInventory.AllowDelete = false;
			this.dvInventory.AllowEdit = false;
			this.dvInventory.AllowNew = false;
			this.dvInventory.Sort = StringResource.Get(4542);
			this.dvInventory.Table = this.dsInventoryData.Inventory;
			// 
			// dvMisc1
			// 
			this.dvMisc1.AllowDelete = false;
			this.dvMisc1.AllowEdit = false;
			this.dvMisc1.AllowNew = false;
			this.dvMisc1.RowFilter = StringResource.Get(19432);
			this.dvMisc1.Sort = StringResource.Get(4916);
			this.dvMisc1.Table = this.dsCommonData.MiscTable;
			// 
			// dvMisc2
			// 
			this.dvMisc2.AllowDelete = false;
			this.dvMisc2.AllowEdit = false;
			this.dvMisc2.AllowNew = false;
			this.dvMisc2.RowFilter = StringResource.Get(19353);
			this.dvMisc2.Sort = StringResource.Get(4916);
			this.dvMisc2.Table = this.dsCommonData.MiscTable;
			// 
			// dvTaxTable
			// 
			this.dvTaxTable.AllowDelete = false;
			this.dvTaxTable.AllowEdit = false;
			this.dvTaxTable.AllowNew = false;
			this.dvTaxTable.Sort = StringResource.Get(4916);
			this.dvTaxTable.Table = this.dsCommonData.TaxTable;
			// 
			// dvPOReport
			// 
			this.dvPOReport.Table = this.dsInventoryData.POReport;
			// 
			// dvPurchaseDetailLog
			// 
			this.dvPurchaseDetailLog.Table = this.dsInventoryData.PurchaseDetailLog;
			// 
			// dvVendor2
			// 
			this.dvVendor2.Sort = StringResource.Get(18157);
			this.dvVendor2.Table = this.dsCommonData.Vendor;
			// 
			// dsInventoryRData
			// 
			this.dsInventoryRData.DataSetName = StringResource.Get(4993);
			this.dsInventoryRData.Locale = new System.Globalization.CultureInfo(StringResource.Get(5042));
			this.dsInventoryRData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dvReportPurchaseDetailR
			// 
			this.dvReportPurchaseDetailR.Table = this.dsInventoryRData.PurchaseDetailR;
			// 
			// dvReportPurchaseR
			// 
			this.dvReportPurchaseR.Table = this.dsInventoryRData.PurchaseR;
			// 
			// FrmPurchaseRTCS
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(704, 449);
			this.Controls.Add(this.tabControl);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font(StringResource.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.helpProvider.SetHelpKeyword(this, StringResource.Get(845795));
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResource.Get(4731))));
			this.Name = StringResource.Get(979771);
			this.helpProvider.SetShowHelp(this, true);
			this.Tag = StringResource.Get(845708);
			this.Text = StringResource.Get(485071);
			this.Activated += new System.EventHandler(this.FrmPurchaseRTCS_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseRTCS_Closing);
			this.Load += new System.EventHandler(this.FrmPurchaseRTCS_Load);
			this.Shown += new System.EventHandler(this.FrmPurchaseRTCS_Shown);
			this.ResizeEnd += new System.EventHandler(this.FrmPurchaseRTCS_ResizeEnd);
			this.BackColorChanged += new System.EventHandler(this.FrmPurchaseRTCS_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmPurchaseRTCS_Activated);
			this.Move += new System.EventHandler(this.FrmPurchaseRTCS_Move);
			((System.ComponentModel.ISupportInitialize)(this.gvInventoryRDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridInventoryR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsInventoryData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvInventoryR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvRLookUp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvRLookUp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInvRLookUp3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTaxDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTaxDetailLookUp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoTaxDetailLookUp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridTaxData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxDataR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTaxData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPageMain.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
			this.splitContainerControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lookUpVendor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCommonData)).EndInit();
			this.contextMenuPurchase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerDetail)).EndInit();
			this.splitContainerDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlDetail)).EndInit();
			this.xtraTabControlDetail.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText03)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText04)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText05)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText06)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText07)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailLookUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText08)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailText09)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailDate.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetailCodeButton)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDetail2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvDetail2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Button)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2LookUp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text03)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text04)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text05)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Date.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Date)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2Text06)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2LookUp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDetail2LookUp3)).EndInit();
			this.panelSerial.ResumeLayout(false);
			this.panelSerial.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSerial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSerial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoSerialLookUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoSerialItemLookUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoSerialCheck)).EndInit();
			this.panelCS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryCS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSLookUp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSLookUp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSLookUp3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCSText)).EndInit();
			this.tabPageDetails.ResumeLayout(false);
			this.tabPageDetails.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpAddress.ResumeLayout(false);
			this.grpAddress.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPageInventoryR.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerInventoryR)).EndInit();
			this.splitContainerInventoryR.ResumeLayout(false);
			this.tabPageTax.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			this.tabPageHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendorSorted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMisc1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvMisc2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvVendor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsInventoryRData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvReportPurchaseDetailR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvReportPurchaseR)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
