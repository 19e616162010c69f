using System.Globalization;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;
using JRO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using SpreadsheetGear;
using ICSharpCode.SharpZipLib.Zip;
namespace LorveNia
{
	public partial class FrmSalesDemo : MDIForm
	{
		//Required by the Windows Form Designer
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode GridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesDemo));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn53 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn54 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridControl1 = new DevExpress.XtraGrid.GridControl();
            this.RequisitionBindingSource = new System.Data.DataView();
            this.Requisition = new dsInventory();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn55 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemButtonEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.RepositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RepositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RepositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RepositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RepositoryItemButtonEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.RepositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RepositoryItemDateEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.RepositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RequisitionDetailBindingSource = new System.Data.DataView();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.Panel1 = new AccPanel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.NumberTextBox = new AccLookUpEdit();
            this.DInvoiceDetailBindingSource = new System.Data.DataView();
            this.BuyerBindingSource = new System.Data.DataView();
            this.DsCommon1 = new dsCommon();
            this.lblPJNo = new System.Windows.Forms.Label();
            this.cboDoctype = new System.Windows.Forms.ComboBox();
            this.btnRefreshBuyer = new System.Windows.Forms.Button();
            this.cboEmployee = new System.Windows.Forms.ComboBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.DTPicker = new System.Windows.Forms.DateTimePicker();
            this.lblInvoice1 = new System.Windows.Forms.Label();
            this.cboSalesDog = new System.Windows.Forms.ComboBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.tboSONo = new System.Windows.Forms.TextBox();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.Label30 = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.cboCourier = new System.Windows.Forms.ComboBox();
            this.DTDelivery = new System.Windows.Forms.DateTimePicker();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.chkExcPaperless = new System.Windows.Forms.CheckBox();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.GridControl3 = new DevExpress.XtraGrid.GridControl();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddDynamicColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemCustomGridLookUpEdit1 = new RepositoryItemCustomGridLookUpEdit();
            this.RequisitionDetailBindingSource1 = new System.Data.DataView();
            this.RepositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.RepositoryItemCustomGridLookUpEdit1View = new CustomGridView();
            this.RIGLUEInvNoView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RIGLUEDescView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RIGLUEQTYView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RIGLUEPhotoView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescript = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUOM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIGD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cboPhoto = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Panel_SN = new AccPanel();
            this.btnContinueSave = new System.Windows.Forms.Button();
            this.tboDQty = new System.Windows.Forms.TextBox();
            this.sGridSerial = new DevExpress.XtraGrid.GridControl();
            this.InventorySerialBindingSource = new System.Data.DataView();
            this.sgvSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.InventorySerial1BindingSource = new System.Data.DataView();
            this.colSerialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.sGridSerialView1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sGridSerialViewPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.sGridSerialView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sGridSerialViewSN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnUpload = new System.Windows.Forms.Button();
            this.Panel_CN = new AccPanel();
            this.gridControl6 = new DevExpress.XtraGrid.GridControl();
            this.RequisitionDetailCSBindingSource = new System.Data.DataView();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnSaveComment = new System.Windows.Forms.Button();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tDateIN = new System.Windows.Forms.DateTimePicker();
            this.lblInvoiceM = new System.Windows.Forms.Label();
            this.tDateSI = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.InventoryBindingSource = new System.Data.DataView();
            this.SIBindingSource = new System.Data.DataView();
            this.SIDetailBindingSource = new System.Data.DataView();
            this.SOReportBindingSource = new System.Data.DataView();
            this.PurchaseDetailLogBindingSource = new System.Data.DataView();
            this.DsSalesR1 = new dsInventoryR();
            this.SalesRBindingSource = new System.Data.DataView();
            this.SalesDetailRBindingSource = new System.Data.DataView();
            this.BuyerBindingSource1 = new System.Data.DataView();
            this.InventorySerial2BindingSource1 = new System.Data.DataView();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.GridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RequisitionBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Requisition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemButtonEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemButtonEdit8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemDateEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemDateEdit6.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RequisitionDetailBindingSource).BeginInit();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControl2).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.NumberTextBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.DInvoiceDetailBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.BuyerBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.DsCommon1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControl3).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.GridControl3).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.GridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemCustomGridLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RequisitionDetailBindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemPictureEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemCustomGridLookUpEdit1View).BeginInit();
            this.Panel_SN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.sGridSerial).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.InventorySerialBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.sgvSerial).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.InventorySerial1BindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemCheckEdit1).BeginInit();
            this.Panel_CN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridControl6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RequisitionDetailCSBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit11).BeginInit();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.InventoryBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SIBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SIDetailBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SOReportBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PurchaseDetailLogBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.DsSalesR1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SalesRBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SalesDetailRBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.BuyerBindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.InventorySerial2BindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
            this.SuspendLayout();
			// 
			//gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn1,
				this.gridColumn2,
				this.gridColumn4,
				this.gridColumn5,
				this.gridColumn7,
				this.gridColumn8,
				this.gridColumn53,
				this.gridColumn54
			});
			this.gridView1.GridControl = this.GridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			//
			//gridColumn1
			//
			this.gridColumn1.Caption = "gridColumn1";
			this.gridColumn1.FieldName = "InvStore";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			//
			//gridColumn2
			//
			this.gridColumn2.Caption = "gridColumn2";
			this.gridColumn2.FieldName = "Description";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 175;
			//
			//gridColumn4
			//
			this.gridColumn4.Caption = "gridColumn4";
			this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn4.FieldName = "Qty";
			this.gridColumn4.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn4.ImageAlignment = StringAlignment.Far;
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 2;
			//
			//gridColumn5
			//
			this.gridColumn5.Caption = "gridColumn5";
			this.gridColumn5.DisplayFormat.FormatString = "n";
			this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn5.FieldName = "Amount";
			this.gridColumn5.ImageAlignment = StringAlignment.Far;
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 3;
			//
			//gridColumn7
			//
			this.gridColumn7.Caption = "gridColumn7";
			this.gridColumn7.ColumnEdit = this.RepositoryItemLookUpEdit11;
			this.gridColumn7.FieldName = "Salesperson";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 4;
			//
			//RepositoryItemLookUpEdit11
			//
			this.RepositoryItemLookUpEdit11.AutoHeight = false;
			this.RepositoryItemLookUpEdit11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit11.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit11.Name = "RepositoryItemLookUpEdit11";
			this.RepositoryItemLookUpEdit11.NullText = "";
			this.RepositoryItemLookUpEdit11.ValueMember = "Code";
			//
			//gridColumn8
			//
			this.gridColumn8.Caption = "gridColumn8";
			this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn8.FieldName = "Price";
			this.gridColumn8.ImageAlignment = StringAlignment.Far;
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 5;
			//
			//gridColumn53
			//
			this.gridColumn53.Caption = "gridColumn53";
			this.gridColumn53.FieldName = "Paperless";
			this.gridColumn53.Name = "gridColumn53";
			this.gridColumn53.Visible = true;
			this.gridColumn53.VisibleIndex = 6;
			//
			//gridColumn54
			//
			this.gridColumn54.Caption = "gridColumn54";
			this.gridColumn54.FieldName = "Attached";
			this.gridColumn54.Name = "gridColumn54";
			this.gridColumn54.Visible = true;
			this.gridColumn54.VisibleIndex = 7;
			//
			//GridControl1
			//
			this.GridControl1.DataSource = this.RequisitionBindingSource;
			this.GridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			GridLevelNode1.LevelTemplate = this.gridView1;
			GridLevelNode1.RelationName = "RequisitionRequisitionDetail";
			this.GridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { GridLevelNode1
			});
			this.GridControl1.Location = new System.Drawing.Point(0, 0);
			this.GridControl1.MainView = this.gridView2;
			this.GridControl1.Name = "GridControl1";
			this.GridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemLookUpEdit1,
				this.RepositoryItemLookUpEdit2,
				this.RepositoryItemLookUpEdit3,
				this.RepositoryItemLookUpEdit4,
				this.RepositoryItemLookUpEdit11
			});
			this.GridControl1.Size = new System.Drawing.Size(693, 367);
			this.GridControl1.TabIndex = 0;
			this.GridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView2,
				this.gridView1
			});
			//
			//RequisitionBindingSource
			//
			this.RequisitionBindingSource.AllowDelete = false;
			this.RequisitionBindingSource.AllowEdit = false;
			this.RequisitionBindingSource.Table = this.Requisition.RequisitionR;
			//
			//Requisition
			//
			this.Requisition.DataSetName = "Requisition";
			this.Requisition.Locale = new System.Globalization.CultureInfo("en-US");
			this.Requisition.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			//gridView2
			//
			this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn10,
				this.gridColumn14,
				this.gridColumn16,
				this.gridColumn19,
				this.gridColumn55,
				this.gridColumn20,
				this.gridColumn22,
				this.gridColumn24,
				this.gridColumn26,
				this.gridColumn28,
				this.gridColumn29,
				this.gridColumn30
			});
			this.gridView2.GridControl = this.GridControl1;
			this.gridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalIncTax", this.gridColumn19, "(Total = {0:c})")
			});
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsBehavior.Editable = false;
			this.gridView2.OptionsDetail.ShowDetailTabs = false;
			this.gridView2.PopupMenuShowing += this.gridView2_PopupMenuShowing;
			//
			//gridColumn10
			//
			this.gridColumn10.Caption = "gridColumn10";
			this.gridColumn10.FieldName = "ID";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 0;
			//
			//gridColumn14
			//
			this.gridColumn14.Caption = "gridColumn14";
			this.gridColumn14.DisplayFormat.FormatString = "dd MMM yyyy";
			this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn14.FieldName = "ReqDate";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 1;
			//
			//gridColumn16
			//
			this.gridColumn16.Caption = "gridColumn16";
			this.gridColumn16.DisplayFormat.FormatString = "dd MMM yyyy";
			this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn16.FieldName = "DeliveryDate";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 2;
			//
			//gridColumn19
			//
			this.gridColumn19.Caption = "gridColumn19";
			this.gridColumn19.DisplayFormat.FormatString = "n";
			this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn19.FieldName = "TotalIncTax";
			this.gridColumn19.GroupFormat.FormatString = "n";
			this.gridColumn19.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn19.ImageAlignment = StringAlignment.Far;
			this.gridColumn19.Name = "gridColumn19";
			this.gridColumn19.Visible = true;
			this.gridColumn19.VisibleIndex = 3;
			//
			//gridColumn55
			//
			this.gridColumn55.Caption = "gridColumn55";
			this.gridColumn55.FieldName = "Customer";
			this.gridColumn55.Name = "gridColumn55";
			this.gridColumn55.Visible = true;
			this.gridColumn55.VisibleIndex = 4;
			this.gridColumn55.Width = 125;
			//
			//gridColumn20
			//
			this.gridColumn20.Caption = "gridColumn20";
			this.gridColumn20.ColumnEdit = this.RepositoryItemLookUpEdit1;
			this.gridColumn20.FieldName = "Courier";
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 5;
			//
			//RepositoryItemLookUpEdit1
			//
			this.RepositoryItemLookUpEdit1.AutoHeight = false;
			this.RepositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit1.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit1.Name = "RepositoryItemLookUpEdit1";
			this.RepositoryItemLookUpEdit1.NullText = "";
			this.RepositoryItemLookUpEdit1.ValueMember = "Code";
			//
			//gridColumn22
			//
			this.gridColumn22.Caption = "gridColumn22";
			this.gridColumn22.ColumnEdit = this.RepositoryItemLookUpEdit2;
			this.gridColumn22.FieldName = "Project";
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 6;
			//
			//RepositoryItemLookUpEdit2
			//
			this.RepositoryItemLookUpEdit2.AutoHeight = false;
			this.RepositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit2.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit2.Name = "RepositoryItemLookUpEdit2";
			this.RepositoryItemLookUpEdit2.NullText = "";
			this.RepositoryItemLookUpEdit2.ValueMember = "Code";
			//
			//gridColumn24
			//
			this.gridColumn24.Caption = "gridColumn24";
			this.gridColumn24.ColumnEdit = this.RepositoryItemLookUpEdit3;
			this.gridColumn24.FieldName = "Department";
			this.gridColumn24.Name = "gridColumn24";
			this.gridColumn24.Visible = true;
			this.gridColumn24.VisibleIndex = 7;
			//
			//RepositoryItemLookUpEdit3
			//
			this.RepositoryItemLookUpEdit3.AutoHeight = false;
			this.RepositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit3.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit3.Name = "RepositoryItemLookUpEdit3";
			this.RepositoryItemLookUpEdit3.NullText = "";
			this.RepositoryItemLookUpEdit3.ValueMember = "Code";
			//
			//gridColumn26
			//
			this.gridColumn26.Caption = "gridColumn26";
			this.gridColumn26.ColumnEdit = this.RepositoryItemLookUpEdit4;
			this.gridColumn26.FieldName = "Status";
			this.gridColumn26.Name = "gridColumn26";
			this.gridColumn26.Visible = true;
			this.gridColumn26.VisibleIndex = 8;
			//
			//RepositoryItemLookUpEdit4
			//
			this.RepositoryItemLookUpEdit4.AutoHeight = false;
			this.RepositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit4.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit4.Name = "RepositoryItemLookUpEdit4";
			this.RepositoryItemLookUpEdit4.NullText = "";
			this.RepositoryItemLookUpEdit4.ValueMember = "Code";
			//
			//gridColumn28
			//
			this.gridColumn28.Caption = "gridColumn28";
			this.gridColumn28.FieldName = "Locked";
			this.gridColumn28.Name = "gridColumn28";
			this.gridColumn28.Visible = true;
			this.gridColumn28.VisibleIndex = 9;
			//
			//gridColumn29
			//
			this.gridColumn29.Caption = "gridColumn29";
			this.gridColumn29.FieldName = "Comment";
			this.gridColumn29.Name = "gridColumn29";
			this.gridColumn29.Visible = true;
			this.gridColumn29.VisibleIndex = 10;
			//
			//gridColumn30
			//
			this.gridColumn30.Caption = "gridColumn30";
			this.gridColumn30.DisplayFormat.FormatString = "dd MMM yyyy";
			this.gridColumn30.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn30.FieldName = "PrintDate";
			this.gridColumn30.Name = "gridColumn30";
			this.gridColumn30.Visible = true;
			this.gridColumn30.VisibleIndex = 11;
			//
			//RepositoryItemButtonEdit6
			//
			this.RepositoryItemButtonEdit6.AutoHeight = false;
			this.RepositoryItemButtonEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemButtonEdit6.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.RepositoryItemButtonEdit6.Name = "RepositoryItemButtonEdit6";
			this.RepositoryItemButtonEdit6.ValidateOnEnterKey = true;
			//
			//RepositoryItemTextEdit6
			//
			this.RepositoryItemTextEdit6.AutoHeight = false;
			this.RepositoryItemTextEdit6.Name = "RepositoryItemTextEdit6";
			this.RepositoryItemTextEdit6.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			this.RepositoryItemTextEdit6.Leave += this.RequisitionDetailGridView_Leave;
			//
			//RepositoryItemTextEdit7
			//
			this.RepositoryItemTextEdit7.AutoHeight = false;
			this.RepositoryItemTextEdit7.Name = "RepositoryItemTextEdit7";
			this.RepositoryItemTextEdit7.EditValueChanged += this.RepositoryItemTextEdit7_EditValueChanged;
			this.RepositoryItemTextEdit7.DoubleClick += this.RepositoryItemTextEdit7_DoubleClick;
			this.RepositoryItemTextEdit7.Leave += this.RepositoryItemTextEdit7_Leave;
			//
			//RepositoryItemTextEdit8
			//
			this.RepositoryItemTextEdit8.AutoHeight = false;
			this.RepositoryItemTextEdit8.Name = "RepositoryItemTextEdit8";
			this.RepositoryItemTextEdit8.EditValueChanged += this.RepositoryItemTextEdit7_EditValueChanged;
			this.RepositoryItemTextEdit8.Leave += this.RepositoryItemTextEdit8_Leave;
			//
			//RepositoryItemTextEdit9
			//
			this.RepositoryItemTextEdit9.AutoHeight = false;
			this.RepositoryItemTextEdit9.Name = "RepositoryItemTextEdit9";
			this.RepositoryItemTextEdit9.EditValueChanged += this.RepositoryItemTextEdit7_EditValueChanged;
			this.RepositoryItemTextEdit9.Leave += this.RepositoryItemTextEdit9_Leave;
			//
			//RepositoryItemButtonEdit8
			//
			this.RepositoryItemButtonEdit8.AutoHeight = false;
			this.RepositoryItemButtonEdit8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.RepositoryItemButtonEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemButtonEdit8.Name = "RepositoryItemButtonEdit8";
			this.RepositoryItemButtonEdit8.ButtonClick += this.RepositoryItemButtonEdit8_ButtonClick;
			this.RepositoryItemButtonEdit8.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			this.RepositoryItemButtonEdit8.KeyDown += this.RepositoryItemButtonEdit8_KeyDown;
			this.RepositoryItemButtonEdit8.KeyPress += this.RepositoryItemButtonEdit8_KeyPress;
			//
			//RepositoryItemLookUpEdit10
			//
			this.RepositoryItemLookUpEdit10.AutoHeight = false;
			this.RepositoryItemLookUpEdit10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit10.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")
			});
			this.RepositoryItemLookUpEdit10.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit10.Name = "RepositoryItemLookUpEdit10";
			this.RepositoryItemLookUpEdit10.ValueMember = "Code";
			//
			//RepositoryItemDateEdit6
			//
			this.RepositoryItemDateEdit6.AutoHeight = false;
			this.RepositoryItemDateEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemDateEdit6.Name = "RepositoryItemDateEdit6";
			this.RepositoryItemDateEdit6.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			this.RepositoryItemDateEdit6.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			//
			//RepositoryItemTextEdit10
			//
			this.RepositoryItemTextEdit10.AutoHeight = false;
			this.RepositoryItemTextEdit10.Name = "RepositoryItemTextEdit10";
			this.RepositoryItemTextEdit10.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			//
			//RequisitionDetailBindingSource
			//
			this.RequisitionDetailBindingSource.Table = this.Requisition.RequisitionDetail;
			//
			//TabControl1
			//
			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl1.Location = new System.Drawing.Point(0, 0);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(701, 447);
			this.TabControl1.TabIndex = 0;
			this.TabControl1.TabStop = false;
			this.TabControl1.Click += this.TabControl1_Click;
			//
			//TabPage1
			//
			this.TabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.TabPage1.Controls.Add(this.Panel1);
			this.TabPage1.Controls.Add(this.Panel_SN);
			this.TabPage1.Controls.Add(this.Panel_CN);
			this.TabPage1.Location = new System.Drawing.Point(4, 27);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Size = new System.Drawing.Size(693, 416);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "TabPage1";
			//
			//Panel1
			//
			this.Panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Panel1.Controls.Add(this.splitContainerControl2);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(693, 416);
			this.Panel1.TabIndex = 0;
			//
			//splitContainerControl2
			//
			this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl2.Appearance.Options.UseBackColor = true;
			this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl2.Name = "splitContainerControl2";
			this.splitContainerControl2.Panel1.Controls.Add(this.PictureBox2);
			this.splitContainerControl2.Panel1.Controls.Add(this.NumberTextBox);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblPJNo);
			this.splitContainerControl2.Panel1.Controls.Add(this.cboDoctype);
			this.splitContainerControl2.Panel1.Controls.Add(this.btnRefreshBuyer);
			this.splitContainerControl2.Panel1.Controls.Add(this.cboEmployee);
			this.splitContainerControl2.Panel1.Controls.Add(this.cboType);
			this.splitContainerControl2.Panel1.Controls.Add(this.DTPicker);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblInvoice1);
			this.splitContainerControl2.Panel1.Controls.Add(this.cboSalesDog);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label20);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label15);
			this.splitContainerControl2.Panel1.Controls.Add(this.tboSONo);
			this.splitContainerControl2.Panel1.Controls.Add(this.cboLocation);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblItemName);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label30);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label21);
			this.splitContainerControl2.Panel1.Controls.Add(this.cboCourier);
			this.splitContainerControl2.Panel1.Controls.Add(this.DTDelivery);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblInvoice);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label38);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label31);
			this.splitContainerControl2.Panel1.Controls.Add(this.chkExcPaperless);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(693, 416);
			this.splitContainerControl2.SplitterPosition = 192;
			this.splitContainerControl2.TabIndex = 49;
			this.splitContainerControl2.Text = "splitContainerControl2";
			//
			//NumberTextBox
			//
			this.NumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.DInvoiceDetailBindingSource, "Customer", true));
			this.NumberTextBox.EnterMoveNextControl = true;
			this.NumberTextBox.Location = new System.Drawing.Point(441, 9);
			this.NumberTextBox.MinimumSize = new System.Drawing.Size(0, 24);
			this.NumberTextBox.Name = "NumberTextBox";
			this.NumberTextBox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.NumberTextBox.Properties.AutoHeight = false;
			this.NumberTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.NumberTextBox.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.NumberTextBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Customer", "Customer", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CompName", "CompName", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)
			});
			this.NumberTextBox.Properties.DataSource = this.BuyerBindingSource;
			this.NumberTextBox.Properties.DisplayMember = "CompName";
			this.NumberTextBox.Properties.DropDownRows = 10;
			this.NumberTextBox.Properties.NullText = "";
			this.NumberTextBox.Properties.PopupWidth = 400;
			this.NumberTextBox.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.NumberTextBox.Properties.ShowFooter = false;
			this.NumberTextBox.Properties.SortColumnIndex = 1;
			this.NumberTextBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.NumberTextBox.Properties.ValueMember = "Customer";
			this.NumberTextBox.Size = new System.Drawing.Size(182, 24);
			this.NumberTextBox.TabIndex = 1;
			this.NumberTextBox.Closed += this.NumberTextBox_Closed;
			this.NumberTextBox.EditValueChanged += this.NumberTextBox_EditValueChanged;
			//
			//DInvoiceDetailBindingSource
			//
			this.DInvoiceDetailBindingSource.Table = this.Requisition.Requisition;
			//
			//BuyerBindingSource
			//
			this.BuyerBindingSource.Sort = "CompName";
			this.BuyerBindingSource.Table = this.DsCommon1.Buyer;
			//
			//DsCommon1
			//
			this.DsCommon1.DataSetName = "dsCommon";
			this.DsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
			this.DsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			//lblPJNo
			//
			this.lblPJNo.Location = new System.Drawing.Point(9, 12);
			this.lblPJNo.Name = "lblPJNo";
			this.lblPJNo.Size = new System.Drawing.Size(131, 20);
			this.lblPJNo.TabIndex = 4;
			this.lblPJNo.Text = "lblPJNo";
			this.lblPJNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//cboDoctype
			//
			this.cboDoctype.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DInvoiceDetailBindingSource, "Courier", true));
			this.cboDoctype.DisplayMember = "Description";
			this.cboDoctype.Location = new System.Drawing.Point(145, 100);
			this.cboDoctype.Name = "cboDoctype";
			this.cboDoctype.Size = new System.Drawing.Size(163, 26);
			this.cboDoctype.TabIndex = 3;
			this.cboDoctype.ValueMember = "Code";
			this.cboDoctype.SelectedIndexChanged += this.HeaderField_Changed;
			this.cboDoctype.KeyDown += this.HeaderField_KeyDown;
			this.cboDoctype.KeyPress += this.HeaderField_KeyPress;
			this.cboDoctype.MouseDown += this.HeaderField_MouseDown;
			//
			//btnRefreshBuyer
			//
			this.btnRefreshBuyer.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnRefreshBuyer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefreshBuyer.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnRefreshBuyer.Image = (System.Drawing.Image)resources.GetObject("btnRefreshBuyer.Image");
			this.btnRefreshBuyer.Location = new System.Drawing.Point(629, 8);
			this.btnRefreshBuyer.Name = "btnRefreshBuyer";
			this.btnRefreshBuyer.Size = new System.Drawing.Size(26, 23);
			this.btnRefreshBuyer.TabIndex = 116;
			this.btnRefreshBuyer.TabStop = false;
			this.btnRefreshBuyer.UseVisualStyleBackColor = false;
			this.btnRefreshBuyer.Click += this.btnRefreshBuyer_Click;
			//
			//cboEmployee
			//
			this.cboEmployee.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DInvoiceDetailBindingSource, "Project", true));
			this.cboEmployee.DisplayMember = "Description";
			this.cboEmployee.Location = new System.Drawing.Point(145, 129);
			this.cboEmployee.Name = "cboEmployee";
			this.cboEmployee.Size = new System.Drawing.Size(163, 26);
			this.cboEmployee.TabIndex = 4;
			this.cboEmployee.ValueMember = "Code";
			this.cboEmployee.SelectedIndexChanged += this.HeaderField_Changed;
			this.cboEmployee.KeyDown += this.HeaderField_KeyDown;
			this.cboEmployee.KeyPress += this.HeaderField_KeyPress;
			this.cboEmployee.MouseDown += this.HeaderField_MouseDown;
			//
			//cboType
			//
			this.cboType.DataSource = this.DInvoiceDetailBindingSource;
			this.cboType.DisplayMember = "ID";
			this.cboType.Location = new System.Drawing.Point(145, 10);
			this.cboType.MaxLength = 15;
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(163, 26);
			this.cboType.TabIndex = 0;
			this.cboType.ValueMember = "ID";
			this.cboType.SelectedIndexChanged += this.cboType_SelectedIndexChanged;
			this.cboType.KeyPress += this.cboType_KeyPress;
			this.cboType.Validating += this.cboType_Validating;
			//
			//DTPicker
			//
			this.DTPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DTPicker.Location = new System.Drawing.Point(145, 70);
			this.DTPicker.Name = "DTPicker";
			this.DTPicker.Size = new System.Drawing.Size(163, 26);
			this.DTPicker.TabIndex = 2;
			this.DTPicker.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.DTPicker.ValueChanged += this.HeaderField_Changed;
			this.DTPicker.DropDown += this.DTPicker_DropDown;
			this.DTPicker.KeyDown += this.DTPicker_KeyDown;
			this.DTPicker.KeyPress += this.HeaderField_KeyPress;
			//
			//lblInvoice1
			//
			this.lblInvoice1.Location = new System.Drawing.Point(314, 12);
			this.lblInvoice1.Name = "lblInvoice1";
			this.lblInvoice1.Size = new System.Drawing.Size(121, 20);
			this.lblInvoice1.TabIndex = 51;
			this.lblInvoice1.Text = "lblInvoice1";
			this.lblInvoice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//cboSalesDog
			//
			this.cboSalesDog.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DInvoiceDetailBindingSource, "Locked", true));
			this.cboSalesDog.DisplayMember = "Description";
			this.cboSalesDog.Location = new System.Drawing.Point(441, 40);
			this.cboSalesDog.Name = "cboSalesDog";
			this.cboSalesDog.Size = new System.Drawing.Size(215, 26);
			this.cboSalesDog.TabIndex = 5;
			this.cboSalesDog.ValueMember = "Code";
			this.cboSalesDog.SelectedIndexChanged += this.HeaderField_Changed;
			this.cboSalesDog.KeyDown += this.HeaderField_KeyDown;
			this.cboSalesDog.KeyPress += this.HeaderField_KeyPress;
			this.cboSalesDog.MouseDown += this.HeaderField_MouseDown;
			//
			//Label20
			//
			this.Label20.Location = new System.Drawing.Point(9, 40);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(131, 20);
			this.Label20.TabIndex = 5;
			this.Label20.Text = "Label20";
			this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label15
			//
			this.Label15.Location = new System.Drawing.Point(314, 40);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(121, 20);
			this.Label15.TabIndex = 35;
			this.Label15.Text = "Label15";
			this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tboSONo
			//
			this.tboSONo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DInvoiceDetailBindingSource, "SONo", true));
			this.tboSONo.Location = new System.Drawing.Point(145, 159);
			this.tboSONo.Name = "tboSONo";
			this.tboSONo.Size = new System.Drawing.Size(418, 26);
			this.tboSONo.TabIndex = 8;
			this.tboSONo.Text = "tboSONo";
			this.tboSONo.KeyDown += this.tboSONo_KeyDown;
			this.tboSONo.KeyPress += this.tboSONo_KeyPress;
			//
			//cboLocation
			//
			this.cboLocation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DInvoiceDetailBindingSource, "Department", true));
			this.cboLocation.DisplayMember = "Description";
			this.cboLocation.Location = new System.Drawing.Point(441, 70);
			this.cboLocation.Name = "cboLocation";
			this.cboLocation.Size = new System.Drawing.Size(215, 26);
			this.cboLocation.TabIndex = 6;
			this.cboLocation.ValueMember = "Code";
			this.cboLocation.SelectedIndexChanged += this.HeaderField_Changed;
			this.cboLocation.KeyDown += this.HeaderField_KeyDown;
			this.cboLocation.KeyPress += this.HeaderField_KeyPress;
			this.cboLocation.MouseDown += this.HeaderField_MouseDown;
			//
			//lblItemName
			//
			this.lblItemName.Location = new System.Drawing.Point(9, 100);
			this.lblItemName.Name = "lblItemName";
			this.lblItemName.Size = new System.Drawing.Size(131, 20);
			this.lblItemName.TabIndex = 7;
			this.lblItemName.Text = "lblItemName";
			this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label30
			//
			this.Label30.Location = new System.Drawing.Point(9, 70);
			this.Label30.Name = "Label30";
			this.Label30.Size = new System.Drawing.Size(131, 20);
			this.Label30.TabIndex = 33;
			this.Label30.Text = "Label30";
			this.Label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label21
			//
			this.Label21.Location = new System.Drawing.Point(9, 159);
			this.Label21.Name = "Label21";
			this.Label21.Size = new System.Drawing.Size(131, 20);
			this.Label21.TabIndex = 48;
			this.Label21.Text = "Label21";
			this.Label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//cboCourier
			//
			this.cboCourier.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DInvoiceDetailBindingSource, "Status", true));
			this.cboCourier.DisplayMember = "Description";
			this.cboCourier.Location = new System.Drawing.Point(441, 100);
			this.cboCourier.Name = "cboCourier";
			this.cboCourier.Size = new System.Drawing.Size(215, 26);
			this.cboCourier.TabIndex = 7;
			this.cboCourier.ValueMember = "Code";
			this.cboCourier.SelectedIndexChanged += this.HeaderField_Changed;
			this.cboCourier.KeyDown += this.HeaderField_KeyDown;
			this.cboCourier.KeyPress += this.HeaderField_KeyPress;
			this.cboCourier.MouseDown += this.HeaderField_MouseDown;
			//
			//DTDelivery
			//
			this.DTDelivery.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DTDelivery.Location = new System.Drawing.Point(145, 40);
			this.DTDelivery.Name = "DTDelivery";
			this.DTDelivery.Size = new System.Drawing.Size(163, 26);
			this.DTDelivery.TabIndex = 1;
			this.DTDelivery.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.DTDelivery.ValueChanged += this.HeaderField_Changed;
			this.DTDelivery.DropDown += this.DTPicker_DropDown;
			this.DTDelivery.KeyDown += this.DTPicker_KeyDown;
			this.DTDelivery.KeyPress += this.HeaderField_KeyPress;
			this.DTDelivery.MouseDown += this.HeaderField_MouseDown;
			//
			//lblInvoice
			//
			this.lblInvoice.Location = new System.Drawing.Point(9, 130);
			this.lblInvoice.Name = "lblInvoice";
			this.lblInvoice.Size = new System.Drawing.Size(131, 20);
			this.lblInvoice.TabIndex = 15;
			this.lblInvoice.Text = "lblInvoice";
			this.lblInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label38
			//
			this.Label38.Location = new System.Drawing.Point(314, 100);
			this.Label38.Name = "Label38";
			this.Label38.Size = new System.Drawing.Size(121, 20);
			this.Label38.TabIndex = 46;
			this.Label38.Text = "Label38";
			this.Label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//Label31
			//
			this.Label31.Location = new System.Drawing.Point(314, 70);
			this.Label31.Name = "Label31";
			this.Label31.Size = new System.Drawing.Size(121, 20);
			this.Label31.TabIndex = 45;
			this.Label31.Text = "Label31";
			this.Label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//chkExcPaperless
			//
			this.chkExcPaperless.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.DInvoiceDetailBindingSource, "ExcPaperless", true));
			this.chkExcPaperless.ForeColor = System.Drawing.Color.Red;
			this.chkExcPaperless.Location = new System.Drawing.Point(441, 132);
			this.chkExcPaperless.Name = "chkExcPaperless";
			this.chkExcPaperless.Size = new System.Drawing.Size(178, 20);
			this.chkExcPaperless.TabIndex = 10;
			this.chkExcPaperless.TabStop = false;
			this.chkExcPaperless.Text = "chkExcPaperless";
			this.chkExcPaperless.CheckedChanged += this.chkExcPaperless_CheckedChanged;
			this.chkExcPaperless.Enter += this.chkExcPaperless_Enter;
			this.chkExcPaperless.KeyPress += this.chkExcPaperless_KeyPress;
			this.chkExcPaperless.Leave += this.chkExcPaperless_Leave;
			this.chkExcPaperless.MouseDown += this.chkExcPaperless_MouseDown;
			//
			//splitContainerControl3
			//
			this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl3.Name = "splitContainerControl3";
			this.splitContainerControl3.Panel1.Controls.Add(this.GridControl3);
			this.splitContainerControl3.Panel1.Text = "Panel1";
			this.splitContainerControl3.Panel2.Controls.Add(this.cboPhoto);
			this.splitContainerControl3.Panel2.Controls.Add(this.checkBox1);
			this.splitContainerControl3.Panel2.Text = "Panel2";
			this.splitContainerControl3.Size = new System.Drawing.Size(693, 219);
			this.splitContainerControl3.SplitterPosition = 40;
			this.splitContainerControl3.TabIndex = 0;
			this.splitContainerControl3.Text = "splitContainerControl3";
			//
			//GridControl3
			//
			this.GridControl3.ContextMenuStrip = this.ContextMenuStrip1;
			this.GridControl3.DataSource = this.RequisitionDetailBindingSource;
			this.GridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridControl3.Location = new System.Drawing.Point(0, 0);
			this.GridControl3.MainView = this.GridView3;
			this.GridControl3.Name = "GridControl3";
			this.GridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemCustomGridLookUpEdit1
			});
			this.GridControl3.Size = new System.Drawing.Size(693, 174);
			this.GridControl3.TabIndex = 47;
			this.GridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.GridView3
			});
			//
			//ContextMenuStrip1
			//
			this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.AddDynamicColumnToolStripMenuItem
			});
			this.ContextMenuStrip1.Name = "ContextMenuStrip1";
			this.ContextMenuStrip1.Size = new System.Drawing.Size(262, 28);
			//
			//AddDynamicColumnToolStripMenuItem
			//
			this.AddDynamicColumnToolStripMenuItem.Name = "AddDynamicColumnToolStripMenuItem";
			this.AddDynamicColumnToolStripMenuItem.Size = new System.Drawing.Size(261, 24);
			this.AddDynamicColumnToolStripMenuItem.Text = "Add Dynamic Column";
			this.AddDynamicColumnToolStripMenuItem.Click += this.AddDynamicColumnToolStripMenuItem_Click;
			//
			//GridView3
			//
			this.GridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn3,
				this.colDescript,
				this.colUnit,
				this.colUOM,
				this.colAmount,
				this.colIGD,
				this.colDiv,
				this.colStatus,
				this.colSN,
				this.colComment
			});
			this.GridView3.GridControl = this.GridControl3;
			this.GridView3.Name = "GridView3";
			this.GridView3.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.GridView3.OptionsCustomization.AllowFilter = false;
			this.GridView3.OptionsCustomization.AllowGroup = false;
			this.GridView3.OptionsCustomization.AllowSort = false;
			this.GridView3.OptionsFilter.AllowFilterEditor = false;
			this.GridView3.OptionsNavigation.EnterMoveNextColumn = true;
			this.GridView3.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.GridView3.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.GridView3.OptionsView.RowAutoHeight = true;
			this.GridView3.OptionsView.ShowFooter = true;
			this.GridView3.OptionsView.ShowGroupPanel = false;
			this.GridView3.CustomDrawCell += this.GridView3_CustomDrawCell;
			this.GridView3.PopupMenuShowing += this.GridView3_PopupMenuShowing;
			//
			//gridColumn3
			//
			this.gridColumn3.Caption = "gridColumn3";
			this.gridColumn3.ColumnEdit = this.RepositoryItemCustomGridLookUpEdit1;
			this.gridColumn3.FieldName = "InvStore";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn3.OptionsFilter.AllowFilter = false;
			this.gridColumn3.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 0;
			this.gridColumn3.Width = 111;
			//
			//RepositoryItemCustomGridLookUpEdit1
			//
			this.RepositoryItemCustomGridLookUpEdit1.AutoComplete = false;
			this.RepositoryItemCustomGridLookUpEdit1.AutoHeight = false;
			this.RepositoryItemCustomGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemCustomGridLookUpEdit1.DataSource = this.RequisitionDetailBindingSource1;
			this.RepositoryItemCustomGridLookUpEdit1.DisplayMember = "InvStore";
			this.RepositoryItemCustomGridLookUpEdit1.Name = "RepositoryItemCustomGridLookUpEdit1";
			this.RepositoryItemCustomGridLookUpEdit1.NullText = "";
			this.RepositoryItemCustomGridLookUpEdit1.PopupFormSize = new System.Drawing.Size(600, 250);
			this.RepositoryItemCustomGridLookUpEdit1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemPictureEdit1
			});
			this.RepositoryItemCustomGridLookUpEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.RepositoryItemCustomGridLookUpEdit1.ValueMember = "InvStore";
			this.RepositoryItemCustomGridLookUpEdit1.View = this.RepositoryItemCustomGridLookUpEdit1View;
			this.RepositoryItemCustomGridLookUpEdit1.ProcessNewValue += this.RepositoryItemCustomGridLookUpEdit1_ProcessNewValue;
			this.RepositoryItemCustomGridLookUpEdit1.QueryPopUp += this.RepositoryItemCustomGridLookUpEdit1_QueryPopUp;
			this.RepositoryItemCustomGridLookUpEdit1.CloseUp += this.RepositoryItemCustomGridLookUpEdit1_CloseUp;
			this.RepositoryItemCustomGridLookUpEdit1.Popup += this.RepositoryItemCustomGridLookUpEdit1_Popup;
			this.RepositoryItemCustomGridLookUpEdit1.EditValueChanged += this.RepositoryItemCustomGridLookUpEdit1_EditValueChanged;
			this.RepositoryItemCustomGridLookUpEdit1.DoubleClick += this.RepositoryItemCustomGridLookUpEdit1_DoubleClick;
			this.RepositoryItemCustomGridLookUpEdit1.Enter += this.RepositoryItemCustomGridLookUpEdit1_Enter;
			this.RepositoryItemCustomGridLookUpEdit1.KeyPress += this.RepositoryItemCustomGridLookUpEdit1_KeyPress;
			this.RepositoryItemCustomGridLookUpEdit1.Validating += this.RepositoryItemCustomGridLookUpEdit1_Validating;
			//
			//RequisitionDetailBindingSource1
			//
			this.RequisitionDetailBindingSource1.Table = this.Requisition.Inventory;
			//
			//RepositoryItemPictureEdit1
			//
			this.RepositoryItemPictureEdit1.Name = "RepositoryItemPictureEdit1";
			this.RepositoryItemPictureEdit1.NullText = "No Image";
			this.RepositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			//
			//RepositoryItemCustomGridLookUpEdit1View
			//
			this.RepositoryItemCustomGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.RIGLUEInvNoView,
				this.RIGLUEDescView,
				this.RIGLUEQTYView,
				this.RIGLUEPhotoView
			});
			this.RepositoryItemCustomGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.RepositoryItemCustomGridLookUpEdit1View.Name = "RepositoryItemCustomGridLookUpEdit1View";
			this.RepositoryItemCustomGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.RepositoryItemCustomGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			//
			//RIGLUEInvNoView
			//
			this.RIGLUEInvNoView.Caption = "RIGLUEInvNoView";
			this.RIGLUEInvNoView.FieldName = "InvStore";
			this.RIGLUEInvNoView.Name = "RIGLUEInvNoView";
			this.RIGLUEInvNoView.Visible = true;
			this.RIGLUEInvNoView.VisibleIndex = 0;
			this.RIGLUEInvNoView.Width = 164;
			//
			//RIGLUEDescView
			//
			this.RIGLUEDescView.Caption = "RIGLUEDescView";
			this.RIGLUEDescView.FieldName = "InvName";
			this.RIGLUEDescView.Name = "RIGLUEDescView";
			this.RIGLUEDescView.Visible = true;
			this.RIGLUEDescView.VisibleIndex = 1;
			this.RIGLUEDescView.Width = 292;
			//
			//RIGLUEQTYView
			//
			this.RIGLUEQTYView.Caption = "RIGLUEQTYView";
			this.RIGLUEQTYView.DisplayFormat.FormatString = "n0";
			this.RIGLUEQTYView.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.RIGLUEQTYView.FieldName = "QtyOnHand";
			this.RIGLUEQTYView.ImageAlignment = StringAlignment.Far;
			this.RIGLUEQTYView.Name = "RIGLUEQTYView";
			this.RIGLUEQTYView.Visible = true;
			this.RIGLUEQTYView.VisibleIndex = 2;
			this.RIGLUEQTYView.Width = 115;
			//
			//RIGLUEPhotoView
			//
			this.RIGLUEPhotoView.Caption = "RIGLUEPhotoView";
			this.RIGLUEPhotoView.ColumnEdit = this.RepositoryItemPictureEdit1;
			this.RIGLUEPhotoView.FieldName = "Photo";
			this.RIGLUEPhotoView.ImageAlignment = StringAlignment.Center;
			this.RIGLUEPhotoView.Name = "RIGLUEPhotoView";
			this.RIGLUEPhotoView.Width = 117;
			//
			//colDescript
			//
			this.colDescript.Caption = "colDescript";
			this.colDescript.ColumnEdit = this.RepositoryItemTextEdit6;
			this.colDescript.FieldName = "Description";
			this.colDescript.Name = "colDescript";
			this.colDescript.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDescript.OptionsFilter.AllowFilter = false;
			this.colDescript.Visible = true;
			this.colDescript.VisibleIndex = 1;
			this.colDescript.Width = 212;
			//
			//colUnit
			//
			this.colUnit.Caption = "colUnit";
			this.colUnit.ColumnEdit = this.RepositoryItemTextEdit7;
			this.colUnit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colUnit.FieldName = "Qty";
			this.colUnit.ImageAlignment = StringAlignment.Far;
			this.colUnit.Name = "colUnit";
			this.colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colUnit.OptionsFilter.AllowFilter = false;
			this.colUnit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", "{0:n}")
			});
			this.colUnit.Visible = true;
			this.colUnit.VisibleIndex = 2;
			this.colUnit.Width = 57;
			//
			//colUOM
			//
			this.colUOM.Caption = "colUOM";
			this.colUOM.ColumnEdit = this.RepositoryItemTextEdit8;
			this.colUOM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colUOM.FieldName = "Price";
			this.colUOM.ImageAlignment = StringAlignment.Far;
			this.colUOM.Name = "colUOM";
			this.colUOM.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colUOM.OptionsFilter.AllowFilter = false;
			this.colUOM.Visible = true;
			this.colUOM.VisibleIndex = 3;
			this.colUOM.Width = 58;
			//
			//colAmount
			//
			this.colAmount.Caption = "colAmount";
			this.colAmount.ColumnEdit = this.RepositoryItemTextEdit9;
			this.colAmount.DisplayFormat.FormatString = "n";
			this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colAmount.FieldName = "Amount";
			this.colAmount.ImageAlignment = StringAlignment.Far;
			this.colAmount.Name = "colAmount";
			this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colAmount.OptionsFilter.AllowFilter = false;
			this.colAmount.Visible = true;
			this.colAmount.VisibleIndex = 4;
			this.colAmount.Width = 91;
			//
			//colIGD
			//
			this.colIGD.Caption = "colIGD";
			this.colIGD.DisplayFormat.FormatString = "n";
			this.colIGD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colIGD.FieldName = "Total";
			this.colIGD.ImageAlignment = StringAlignment.Far;
			this.colIGD.Name = "colIGD";
			this.colIGD.OptionsColumn.AllowEdit = false;
			this.colIGD.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colIGD.OptionsFilter.AllowFilter = false;
			this.colIGD.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "(Total = {0:c})")
			});
			this.colIGD.Visible = true;
			this.colIGD.VisibleIndex = 5;
			this.colIGD.Width = 100;
			//
			//colDiv
			//
			this.colDiv.Caption = "colDiv";
			this.colDiv.ColumnEdit = this.RepositoryItemButtonEdit8;
			this.colDiv.FieldName = "Salesperson";
			this.colDiv.Name = "colDiv";
			this.colDiv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDiv.OptionsFilter.AllowFilter = false;
			//
			//colStatus
			//
			this.colStatus.Caption = "colStatus";
			this.colStatus.ColumnEdit = this.RepositoryItemLookUpEdit10;
			this.colStatus.FieldName = "Courier";
			this.colStatus.Name = "colStatus";
			this.colStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colStatus.OptionsFilter.AllowFilter = false;
			//
			//colSN
			//
			this.colSN.Caption = "colSN";
			this.colSN.ColumnEdit = this.RepositoryItemDateEdit6;
			this.colSN.DisplayFormat.FormatString = "dd MMM yyyy";
			this.colSN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSN.FieldName = "Attached";
			this.colSN.Name = "colSN";
			this.colSN.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colSN.OptionsFilter.AllowFilter = false;
			//
			//colComment
			//
			this.colComment.Caption = "colComment";
			this.colComment.ColumnEdit = this.RepositoryItemTextEdit10;
			this.colComment.FieldName = "Paperless";
			this.colComment.Name = "colComment";
			this.colComment.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colComment.OptionsFilter.AllowFilter = false;
			//
			//cboPhoto
			//
			this.cboPhoto.DisplayMember = "Description";
			this.cboPhoto.DropDownWidth = 300;
			this.cboPhoto.ForeColor = System.Drawing.Color.Blue;
			this.cboPhoto.Location = new System.Drawing.Point(441, 7);
			this.cboPhoto.Name = "cboPhoto";
			this.cboPhoto.Size = new System.Drawing.Size(215, 26);
			this.cboPhoto.TabIndex = 45;
			this.cboPhoto.TabStop = false;
			this.cboPhoto.ValueMember = "Code";
			//
			//checkBox1
			//
			this.checkBox1.BackColor = System.Drawing.Color.Transparent;
			this.checkBox1.Location = new System.Drawing.Point(267, 10);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(150, 20);
			this.checkBox1.TabIndex = 46;
			this.checkBox1.TabStop = false;
			this.checkBox1.Text = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = false;
			//
			//Panel_SN
			//
			this.Panel_SN.Controls.Add(this.btnContinueSave);
			this.Panel_SN.Controls.Add(this.tboDQty);
			this.Panel_SN.Controls.Add(this.sGridSerial);
			this.Panel_SN.Controls.Add(this.btnUpload);
			this.Panel_SN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_SN.Location = new System.Drawing.Point(0, 0);
			this.Panel_SN.Name = "Panel_SN";
			this.Panel_SN.Size = new System.Drawing.Size(693, 416);
			this.Panel_SN.TabIndex = 1;
			//
			//btnContinueSave
			//
			this.btnContinueSave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnContinueSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnContinueSave.Location = new System.Drawing.Point(416, 11);
			this.btnContinueSave.Name = "btnContinueSave";
			this.btnContinueSave.Size = new System.Drawing.Size(156, 26);
			this.btnContinueSave.TabIndex = 23;
			this.btnContinueSave.TabStop = false;
			this.btnContinueSave.Text = "Continue";
			this.btnContinueSave.UseVisualStyleBackColor = false;
			this.btnContinueSave.Click += this.btnContinueSave_Click;
			//
			//tboDQty
			//
			this.tboDQty.Location = new System.Drawing.Point(326, 11);
			this.tboDQty.Name = "tboDQty";
			this.tboDQty.ReadOnly = true;
			this.tboDQty.Size = new System.Drawing.Size(68, 26);
			this.tboDQty.TabIndex = 22;
			this.tboDQty.TabStop = false;
			this.tboDQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tboDQty.Visible = false;
			//
			//sGridSerial
			//
			this.sGridSerial.DataSource = this.InventorySerialBindingSource;
			this.sGridSerial.Location = new System.Drawing.Point(33, 47);
			this.sGridSerial.MainView = this.sgvSerial;
			this.sGridSerial.Name = "sGridSerial";
			this.sGridSerial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemLookUpEdit6,
				this.RepositoryItemLookUpEdit7,
				this.RepositoryItemCheckEdit1
			});
			this.sGridSerial.Size = new System.Drawing.Size(630, 351);
			this.sGridSerial.TabIndex = 21;
			this.sGridSerial.TabStop = false;
			this.sGridSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.sgvSerial
			});
			//
			//InventorySerialBindingSource
			//
			this.InventorySerialBindingSource.Table = this.Requisition.InventorySerial;
			//
			//sgvSerial
			//
			this.sgvSerial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colInvSerial,
				this.colSerialID,
				this.sGridSerialView1,
				this.sGridSerialViewPrint,
				this.sGridSerialView,
				this.sGridSerialViewSN
			});
			this.sgvSerial.GridControl = this.sGridSerial;
			this.sgvSerial.Name = "sgvSerial";
			this.sgvSerial.NewItemRowText = "Click here to add a new row";
			this.sgvSerial.OptionsNavigation.AutoFocusNewRow = true;
			this.sgvSerial.OptionsNavigation.EnterMoveNextColumn = true;
			this.sgvSerial.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.sgvSerial.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.sgvSerial.OptionsView.ShowFooter = true;
			this.sgvSerial.OptionsView.ShowGroupPanel = false;
			this.sgvSerial.RowCellStyle += this.sgvSerial_RowCellStyle;
			this.sgvSerial.CustomSummaryCalculate += this.sgvSerial_CustomSummaryCalculate;
			//
			//colInvSerial
			//
			this.colInvSerial.Caption = "colInvSerial";
			this.colInvSerial.ColumnEdit = this.RepositoryItemLookUpEdit7;
			this.colInvSerial.FieldName = "SerialNo";
			this.colInvSerial.Name = "colInvSerial";
			this.colInvSerial.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "SerialNo", "", "SerialCount")
			});
			this.colInvSerial.Visible = true;
			this.colInvSerial.VisibleIndex = 1;
			this.colInvSerial.Width = 107;
			//
			//RepositoryItemLookUpEdit7
			//
			this.RepositoryItemLookUpEdit7.AutoHeight = false;
			this.RepositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit7.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SerialNo", "SerialNo")
			});
			this.RepositoryItemLookUpEdit7.DataSource = this.InventorySerial1BindingSource;
			this.RepositoryItemLookUpEdit7.DisplayMember = "SerialNo";
			this.RepositoryItemLookUpEdit7.Name = "RepositoryItemLookUpEdit7";
			this.RepositoryItemLookUpEdit7.NullText = "";
			this.RepositoryItemLookUpEdit7.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.RepositoryItemLookUpEdit7.ShowHeader = false;
			this.RepositoryItemLookUpEdit7.ValueMember = "SerialNo";
			this.RepositoryItemLookUpEdit7.Closed += this.RepositoryItemLookUpEdit7_Closed;
			this.RepositoryItemLookUpEdit7.EditValueChanged += this.RepositoryItemLookUpEdit7_EditValueChanged;
			this.RepositoryItemLookUpEdit7.Enter += this.RepositoryItemLookUpEdit7_Enter;
			this.RepositoryItemLookUpEdit7.Leave += this.RepositoryItemLookUpEdit7_Leave;
			//
			//InventorySerial1BindingSource
			//
			this.InventorySerial1BindingSource.Sort = "SerialNo";
			this.InventorySerial1BindingSource.Table = this.Requisition.InventorySerial1;
			//
			//colSerialID
			//
			this.colSerialID.Caption = "colSerialID";
			this.colSerialID.ColumnEdit = this.RepositoryItemLookUpEdit6;
			this.colSerialID.FieldName = "Courier";
			this.colSerialID.Name = "colSerialID";
			this.colSerialID.OptionsColumn.AllowFocus = false;
			this.colSerialID.OptionsColumn.ReadOnly = true;
			this.colSerialID.Visible = true;
			this.colSerialID.VisibleIndex = 2;
			this.colSerialID.Width = 107;
			//
			//RepositoryItemLookUpEdit6
			//
			this.RepositoryItemLookUpEdit6.AutoHeight = false;
			this.RepositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")
			});
			this.RepositoryItemLookUpEdit6.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit6.Name = "RepositoryItemLookUpEdit6";
			this.RepositoryItemLookUpEdit6.NullText = "";
			this.RepositoryItemLookUpEdit6.ValueMember = "Code";
			//
			//sGridSerialView1
			//
			this.sGridSerialView1.Caption = "sGridSerialView1";
			this.sGridSerialView1.FieldName = "Quantity";
			this.sGridSerialView1.Name = "sGridSerialView1";
			this.sGridSerialView1.OptionsColumn.AllowFocus = false;
			this.sGridSerialView1.OptionsColumn.ReadOnly = true;
			this.sGridSerialView1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Quantity", "(Total = {0:c})", "Count")
			});
			this.sGridSerialView1.Visible = true;
			this.sGridSerialView1.VisibleIndex = 3;
			this.sGridSerialView1.Width = 107;
			//
			//sGridSerialViewPrint
			//
			this.sGridSerialViewPrint.Caption = "sGridSerialViewPrint";
			this.sGridSerialViewPrint.ColumnEdit = this.RepositoryItemCheckEdit1;
			this.sGridSerialViewPrint.FieldName = "Print";
			this.sGridSerialViewPrint.Name = "sGridSerialViewPrint";
			this.sGridSerialViewPrint.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.sGridSerialViewPrint.OptionsColumn.ShowCaption = false;
			this.sGridSerialViewPrint.Visible = true;
			this.sGridSerialViewPrint.VisibleIndex = 0;
			this.sGridSerialViewPrint.Width = 68;
			//
			//RepositoryItemCheckEdit1
			//
			this.RepositoryItemCheckEdit1.AutoHeight = false;
			this.RepositoryItemCheckEdit1.Name = "RepositoryItemCheckEdit1";
			this.RepositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.RepositoryItemCheckEdit1.EditValueChanged += this.RepositoryItemCheckEdit1_EditValueChanged;
			//
			//sGridSerialView
			//
			this.sGridSerialView.Caption = "sGridSerialView";
			this.sGridSerialView.DisplayFormat.FormatString = "dd MMM yyyy";
			this.sGridSerialView.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.sGridSerialView.FieldName = "SoldDate";
			this.sGridSerialView.Name = "sGridSerialView";
			this.sGridSerialView.Visible = true;
			this.sGridSerialView.VisibleIndex = 4;
			this.sGridSerialView.Width = 107;
			//
			//sGridSerialViewSN
			//
			this.sGridSerialViewSN.Caption = "sGridSerialViewSN";
			this.sGridSerialViewSN.DisplayFormat.FormatString = "dd MMM yyyy";
			this.sGridSerialViewSN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.sGridSerialViewSN.FieldName = "Attached";
			this.sGridSerialViewSN.Name = "sGridSerialViewSN";
			this.sGridSerialViewSN.Visible = true;
			this.sGridSerialViewSN.VisibleIndex = 5;
			this.sGridSerialViewSN.Width = 113;
			//
			//btnUpload
			//
			this.btnUpload.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUpload.Location = new System.Drawing.Point(578, 11);
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.Size = new System.Drawing.Size(85, 26);
			this.btnUpload.TabIndex = 20;
			this.btnUpload.TabStop = false;
			this.btnUpload.Text = "Upload";
			this.btnUpload.UseVisualStyleBackColor = false;
			this.btnUpload.Click += this.btnUpload_Click;
			//
			//Panel_CN
			//
			this.Panel_CN.Controls.Add(this.gridControl6);
			this.Panel_CN.Controls.Add(this.btnSaveComment);
			this.Panel_CN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_CN.Location = new System.Drawing.Point(0, 0);
			this.Panel_CN.Name = "Panel_CN";
			this.Panel_CN.Size = new System.Drawing.Size(693, 416);
			this.Panel_CN.TabIndex = 2;
			//
			//gridControl6
			//
			this.gridControl6.DataSource = this.RequisitionDetailCSBindingSource;
			this.gridControl6.Location = new System.Drawing.Point(101, 62);
			this.gridControl6.MainView = this.gridView6;
			this.gridControl6.Name = "gridControl6";
			this.gridControl6.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemLookUpEdit5,
				this.RepositoryItemLookUpEdit12,
				this.RepositoryItemLookUpEdit13,
				this.RepositoryItemTextEdit11
			});
			this.gridControl6.Size = new System.Drawing.Size(499, 331);
			this.gridControl6.TabIndex = 5;
			this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView6
			});
			//
			//RequisitionDetailCSBindingSource
			//
			this.RequisitionDetailCSBindingSource.Table = this.Requisition.InventoryCS;
			//
			//gridView6
			//
			this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumn6,
				this.gridColumn9,
				this.gridColumn13,
				this.gridColumn15
			});
			this.gridView6.GridControl = this.gridControl6;
			this.gridView6.Name = "gridView6";
			this.gridView6.OptionsNavigation.EnterMoveNextColumn = true;
			this.gridView6.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView6.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridView6.OptionsView.ShowGroupPanel = false;
			//
			//gridColumn6
			//
			this.gridColumn6.Caption = "gridColumn6";
			this.gridColumn6.ColumnEdit = this.RepositoryItemLookUpEdit5;
			this.gridColumn6.FieldName = "Category";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 0;
			//
			//RepositoryItemLookUpEdit5
			//
			this.RepositoryItemLookUpEdit5.AutoHeight = false;
			this.RepositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")
			});
			this.RepositoryItemLookUpEdit5.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit5.Name = "RepositoryItemLookUpEdit5";
			this.RepositoryItemLookUpEdit5.NullText = "";
			this.RepositoryItemLookUpEdit5.ValueMember = "Code";
			this.RepositoryItemLookUpEdit5.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			//
			//gridColumn9
			//
			this.gridColumn9.Caption = "gridColumn9";
			this.gridColumn9.ColumnEdit = this.RepositoryItemLookUpEdit12;
			this.gridColumn9.FieldName = "SubCategory";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 1;
			//
			//RepositoryItemLookUpEdit12
			//
			this.RepositoryItemLookUpEdit12.AutoHeight = false;
			this.RepositoryItemLookUpEdit12.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit12.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")
			});
			this.RepositoryItemLookUpEdit12.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit12.Name = "RepositoryItemLookUpEdit12";
			this.RepositoryItemLookUpEdit12.NullText = "";
			this.RepositoryItemLookUpEdit12.ValueMember = "Code";
			this.RepositoryItemLookUpEdit12.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			//
			//gridColumn13
			//
			this.gridColumn13.Caption = "gridColumn13";
			this.gridColumn13.ColumnEdit = this.RepositoryItemLookUpEdit13;
			this.gridColumn13.FieldName = "Courier";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 2;
			//
			//RepositoryItemLookUpEdit13
			//
			this.RepositoryItemLookUpEdit13.AutoHeight = false;
			this.RepositoryItemLookUpEdit13.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit13.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")
			});
			this.RepositoryItemLookUpEdit13.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit13.Name = "RepositoryItemLookUpEdit13";
			this.RepositoryItemLookUpEdit13.NullText = "";
			this.RepositoryItemLookUpEdit13.ValueMember = "Code";
			this.RepositoryItemLookUpEdit13.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			//
			//gridColumn15
			//
			this.gridColumn15.Caption = "gridColumn15";
			this.gridColumn15.ColumnEdit = this.RepositoryItemTextEdit11;
			this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn15.FieldName = "Qty";
			this.gridColumn15.ImageAlignment = StringAlignment.Far;
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 3;
			//
			//RepositoryItemTextEdit11
			//
			this.RepositoryItemTextEdit11.AutoHeight = false;
			this.RepositoryItemTextEdit11.Name = "RepositoryItemTextEdit11";
			this.RepositoryItemTextEdit11.EditValueChanged += this.RequisitionDetailGridView_CellValueChanged;
			//
			//btnSaveComment
			//
			this.btnSaveComment.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnSaveComment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSaveComment.Location = new System.Drawing.Point(519, 32);
			this.btnSaveComment.Name = "btnSaveComment";
			this.btnSaveComment.Size = new System.Drawing.Size(81, 24);
			this.btnSaveComment.TabIndex = 2;
			this.btnSaveComment.Text = "btnSaveComment";
			this.btnSaveComment.UseVisualStyleBackColor = false;
			this.btnSaveComment.Click += this.btnSaveComment_Click;
			//
			//TabPage2
			//
			this.TabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.TabPage2.Controls.Add(this.splitContainerControl1);
			this.TabPage2.Location = new System.Drawing.Point(4, 25);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Size = new System.Drawing.Size(693, 418);
			this.TabPage2.TabIndex = 1;
			this.TabPage2.Text = "TabPage2";
			this.TabPage2.Paint += this.TabPage2_Paint;
			//
			//splitContainerControl1
			//
			this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.tDateIN);
			this.splitContainerControl1.Panel1.Controls.Add(this.lblInvoiceM);
			this.splitContainerControl1.Panel1.Controls.Add(this.tDateSI);
			this.splitContainerControl1.Panel1.Controls.Add(this.lblDate);
			this.splitContainerControl1.Panel1.Controls.Add(this.btnRefresh);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.Controls.Add(this.GridControl1);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(693, 416);
			this.splitContainerControl1.SplitterPosition = 44;
			this.splitContainerControl1.TabIndex = 20;
			this.splitContainerControl1.Text = "splitContainerControl1";
			//
			//tDateIN
			//
			this.tDateIN.Location = new System.Drawing.Point(435, 11);
			this.tDateIN.Name = "tDateIN";
			this.tDateIN.Size = new System.Drawing.Size(176, 26);
			this.tDateIN.TabIndex = 15;
			//
			//lblInvoiceM
			//
			this.lblInvoiceM.BackColor = System.Drawing.Color.Transparent;
			this.lblInvoiceM.Location = new System.Drawing.Point(313, 12);
			this.lblInvoiceM.Name = "lblInvoiceM";
			this.lblInvoiceM.Size = new System.Drawing.Size(118, 20);
			this.lblInvoiceM.TabIndex = 19;
			this.lblInvoiceM.Text = "lblInvoiceM";
			this.lblInvoiceM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tDateSI
			//
			this.tDateSI.Location = new System.Drawing.Point(133, 11);
			this.tDateSI.Name = "tDateSI";
			this.tDateSI.Size = new System.Drawing.Size(176, 26);
			this.tDateSI.TabIndex = 16;
			//
			//lblDate
			//
			this.lblDate.BackColor = System.Drawing.Color.Transparent;
			this.lblDate.Location = new System.Drawing.Point(11, 13);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(118, 20);
			this.lblDate.TabIndex = 18;
			this.lblDate.Text = "lblDate";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//btnRefresh
			//
			this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnRefresh.Image = (System.Drawing.Image)resources.GetObject("btnRefresh.Image");
			this.btnRefresh.Location = new System.Drawing.Point(621, 11);
			this.btnRefresh.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(29, 24);
			this.btnRefresh.TabIndex = 17;
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += this.btnRefresh_Click;
			//
			//InventoryBindingSource
			//
			this.InventoryBindingSource.AllowDelete = false;
			this.InventoryBindingSource.AllowEdit = false;
			this.InventoryBindingSource.AllowNew = false;
			this.InventoryBindingSource.Sort = "InvStore";
			this.InventoryBindingSource.Table = this.Requisition.Inventory;
			//
			//SIBindingSource
			//
			this.SIBindingSource.AllowDelete = false;
			this.SIBindingSource.AllowEdit = false;
			this.SIBindingSource.AllowNew = false;
			this.SIBindingSource.RowFilter = "Type = 'SI'";
			this.SIBindingSource.Sort = "Code";
			this.SIBindingSource.Table = this.DsCommon1.MiscTable;
			//
			//SIDetailBindingSource
			//
			this.SIDetailBindingSource.AllowDelete = false;
			this.SIDetailBindingSource.AllowEdit = false;
			this.SIDetailBindingSource.AllowNew = false;
			this.SIDetailBindingSource.RowFilter = "Type = 'SD'";
			this.SIDetailBindingSource.Sort = "Code";
			this.SIDetailBindingSource.Table = this.DsCommon1.MiscTable;
			//
			//SOReportBindingSource
			//
			this.SOReportBindingSource.Table = this.Requisition.SOReport;
			//
			//PurchaseDetailLogBindingSource
			//
			this.PurchaseDetailLogBindingSource.Table = this.Requisition.PurchaseDetailLog;
			//
			//DsSalesR1
			//
			this.DsSalesR1.DataSetName = "dsInventoryR";
			this.DsSalesR1.Locale = new System.Globalization.CultureInfo("th-TH");
			this.DsSalesR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			//SalesRBindingSource
			//
			this.SalesRBindingSource.Table = this.DsSalesR1.SalesR;
			//
			//SalesDetailRBindingSource
			//
			this.SalesDetailRBindingSource.Table = this.DsSalesR1.SalesDetailR;
			//
			//BuyerBindingSource1
			//
			this.BuyerBindingSource1.Sort = "Customer";
			this.BuyerBindingSource1.Table = this.DsCommon1.Buyer;
			//
			//InventorySerial2BindingSource1
			//
			this.InventorySerial2BindingSource1.Table = this.Requisition.InventorySerial1;
			//
			//PictureBox2
			//
			this.PictureBox2.ErrorImage = null;
			this.PictureBox2.Image = (System.Drawing.Image)resources.GetObject("PictureBox2.Image");
			this.PictureBox2.Location = new System.Drawing.Point(661, 6);
			this.PictureBox2.MaximumSize = new System.Drawing.Size(26, 26);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(26, 26);
			this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureBox2.TabIndex = 117;
			this.PictureBox2.TabStop = false;
			this.PictureBox2.Visible = false;
			//
			//FrmSalesDemo
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(701, 447);
			this.Controls.Add(this.TabControl1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			this.HelpProvider1.SetHelpKeyword(this, "create_requisitio");
			this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "FrmSalesDemo";
			this.HelpProvider1.SetShowHelp(this, true);
			this.Tag = "540";
			this.Text = "Sales Order Demo";
			this.Activated += new System.EventHandler(this.FrmSalesOrder_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesOrder_Closing);
			this.Load += new System.EventHandler(this.FrmSalesOrder_Load);
			this.Shown += new System.EventHandler(this.FrmSalesOrder_Shown);
			this.ResizeEnd += new System.EventHandler(this.FrmSalesOrder_ResizeEnd);
			this.BackColorChanged += new System.EventHandler(this.FrmSalesOrder_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmSalesOrder_Activated);
			this.Move += new System.EventHandler(this.FrmSalesOrder_Move);
			((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit11).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GridControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RequisitionBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Requisition).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemButtonEdit6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit9).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemButtonEdit8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit10).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemDateEdit6.VistaTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemDateEdit6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit10).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RequisitionDetailBindingSource).EndInit();
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl2).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.NumberTextBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DInvoiceDetailBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.BuyerBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DsCommon1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl3).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.GridControl3).EndInit();
			this.ContextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.GridView3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemCustomGridLookUpEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RequisitionDetailBindingSource1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemPictureEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemCustomGridLookUpEdit1View).EndInit();
			this.Panel_SN.ResumeLayout(false);
			this.Panel_SN.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.sGridSerial).EndInit();
			((System.ComponentModel.ISupportInitialize)this.InventorySerialBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sgvSerial).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.InventorySerial1BindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemCheckEdit1).EndInit();
			this.Panel_CN.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridControl6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RequisitionDetailCSBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit12).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemLookUpEdit13).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RepositoryItemTextEdit11).EndInit();
			this.TabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.InventoryBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SIBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SIDetailBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SOReportBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PurchaseDetailLogBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DsSalesR1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SalesRBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SalesDetailRBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.BuyerBindingSource1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.InventorySerial2BindingSource1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
			this.ResumeLayout(false);
		}

		internal DevExpress.XtraGrid.GridControl GridControl1;
		internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdit6;
		internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit6;
		internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit7;
		internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit8;
		internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit9;
		internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryItemButtonEdit8;
		internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit10;
		internal DevExpress.XtraEditors.Repository.RepositoryItemDateEdit RepositoryItemDateEdit6;
		internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit10;
		internal System.Windows.Forms.HelpProvider HelpProvider1;
		internal System.Windows.Forms.TabControl TabControl1;
		internal System.Windows.Forms.TabPage TabPage1;
		internal System.Windows.Forms.TabPage TabPage2;
		internal System.Windows.Forms.Label lblPJNo;
		internal System.Windows.Forms.ComboBox cboDoctype;
		internal System.Windows.Forms.Button btnRefreshBuyer;
		internal System.Windows.Forms.ComboBox cboEmployee;
		internal System.Windows.Forms.ComboBox cboType;
		internal System.Windows.Forms.DateTimePicker DTPicker;
		internal System.Windows.Forms.Label lblInvoice1;
		internal System.Windows.Forms.ComboBox cboSalesDog;
		internal System.Windows.Forms.Label Label20;
		internal System.Windows.Forms.Label Label15;
		internal System.Windows.Forms.TextBox tboSONo;
		internal System.Windows.Forms.ComboBox cboLocation;
		internal System.Windows.Forms.Label lblItemName;
		internal System.Windows.Forms.Label Label30;
		internal System.Windows.Forms.Label Label21;
		internal System.Windows.Forms.ComboBox cboCourier;
		internal System.Windows.Forms.DateTimePicker DTDelivery;
		internal System.Windows.Forms.Label lblInvoice;
		internal System.Windows.Forms.Label Label38;
		internal System.Windows.Forms.Label Label31;
		internal System.Windows.Forms.CheckBox chkExcPaperless;
		internal AccLookUpEdit NumberTextBox;
		internal DevExpress.XtraGrid.GridControl GridControl3;
		internal DevExpress.XtraGrid.Views.Grid.GridView GridView3;
		internal RepositoryItemCustomGridLookUpEdit RepositoryItemCustomGridLookUpEdit1;
		internal CustomGridView RepositoryItemCustomGridLookUpEdit1View;
		internal DevExpress.XtraGrid.Columns.GridColumn RIGLUEInvNoView;
		internal DevExpress.XtraGrid.Columns.GridColumn RIGLUEDescView;
		internal DevExpress.XtraGrid.Columns.GridColumn RIGLUEQTYView;
		internal DevExpress.XtraGrid.Columns.GridColumn RIGLUEPhotoView;
		internal DevExpress.XtraGrid.Columns.GridColumn colDescript;
		internal DevExpress.XtraGrid.Columns.GridColumn colUnit;
		internal DevExpress.XtraGrid.Columns.GridColumn colUOM;
		internal DevExpress.XtraGrid.Columns.GridColumn colAmount;
		internal DevExpress.XtraGrid.Columns.GridColumn colIGD;
		internal DevExpress.XtraGrid.Columns.GridColumn colDiv;
		internal DevExpress.XtraGrid.Columns.GridColumn colStatus;
		internal DevExpress.XtraGrid.Columns.GridColumn colSN;
		internal DevExpress.XtraGrid.Columns.GridColumn colComment;
		internal AccPanel Panel1;
		internal AccPanel Panel_SN;
		internal DevExpress.XtraGrid.GridControl sGridSerial;
		internal DevExpress.XtraGrid.Views.Grid.GridView sgvSerial;
		internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit7;
		internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit6;
		internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEdit1;
		internal DevExpress.XtraGrid.Columns.GridColumn sGridSerialView;
		internal DevExpress.XtraGrid.Columns.GridColumn sGridSerialViewSN;
		internal DevExpress.XtraGrid.Columns.GridColumn colInvSerial;
		internal DevExpress.XtraGrid.Columns.GridColumn colSerialID;
		internal DevExpress.XtraGrid.Columns.GridColumn sGridSerialView1;
		internal DevExpress.XtraGrid.Columns.GridColumn sGridSerialViewPrint;
		internal DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit RepositoryItemPictureEdit1;

		internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit11;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColumn53;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColumn54;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColumn55;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit1;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit2;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit3;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit4;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit5;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit12;
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit13;
        internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryItemTextEdit11;
        internal System.Data.DataView RequisitionBindingSource;
        internal dsInventory Requisition;
        internal System.Data.DataView RequisitionDetailBindingSource;
        internal System.Data.DataView DInvoiceDetailBindingSource;
        internal System.Data.DataView BuyerBindingSource;
        internal dsCommon DsCommon1;
        internal System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem AddDynamicColumnToolStripMenuItem;
        internal System.Data.DataView RequisitionDetailBindingSource1;
        internal System.Windows.Forms.ComboBox cboPhoto;
        internal System.Windows.Forms.Button btnContinueSave;
        internal System.Windows.Forms.TextBox tboDQty;
        internal System.Data.DataView InventorySerialBindingSource;
        internal System.Data.DataView InventorySerial1BindingSource;
        internal System.Windows.Forms.Button btnUpload;
        internal AccPanel Panel_CN;
        internal DevExpress.XtraGrid.GridControl gridControl6;
        internal System.Data.DataView RequisitionDetailCSBindingSource;
        internal DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        internal System.Windows.Forms.Button btnSaveComment;
        internal System.Windows.Forms.DateTimePicker tDateIN;
        internal System.Windows.Forms.Label lblInvoiceM;
        internal System.Windows.Forms.DateTimePicker tDateSI;
        internal System.Windows.Forms.Label lblDate;
        internal System.Windows.Forms.Button btnRefresh;
        internal System.Data.DataView InventoryBindingSource;
        internal System.Data.DataView SIBindingSource;
        internal System.Data.DataView SIDetailBindingSource;
        internal System.Data.DataView SOReportBindingSource;
        internal System.Data.DataView PurchaseDetailLogBindingSource;
        internal dsInventoryR DsSalesR1;
        internal System.Data.DataView SalesRBindingSource;
        internal System.Data.DataView SalesDetailRBindingSource;
        internal System.Data.DataView BuyerBindingSource1;
        internal System.Data.DataView InventorySerial2BindingSource1;
        internal System.Windows.Forms.PictureBox PictureBox2;
    }
}
