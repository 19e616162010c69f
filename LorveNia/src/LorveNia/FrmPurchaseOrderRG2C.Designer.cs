using System;
using System.Collections.Generic;
using System.Linq;


using System.Windows.Forms;
// Reports
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using System.Data;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Layout;
using System.Globalization;
using DevExpress.XtraGrid.Columns;

using SpreadsheetGear;
using SpreadsheetGear.Advanced.Cells;



using System.Drawing.Printing;

using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using System.Data.OleDb;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraCharts;


namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2C : MDIForm
    {
        /// <summary>
        /// Builds the purchase order layout; both item grids share dvPurchaseDetail, so edits on
        /// one tab show on the other. Views are wrapped in BeginInit and EndInit so bindings settle
        /// only after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseOrderRG2C));
            this.dvPurchaseDetail = new System.Data.DataView();
            this.dsInventory1 = new dsInventory();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.accPanel1 = new AccPanel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.txtDocNo = new ButtonEdit();
            this.dvPurchase = new System.Data.DataView();
            this.lblDocNo = new System.Windows.Forms.Label();
            this.chkOption = new System.Windows.Forms.CheckBox();
            this.dtpRefDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDocDate = new System.Windows.Forms.DateTimePicker();
            this.lblDeliveryDate = new System.Windows.Forms.Label();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.dtpDeliveryDate = new System.Windows.Forms.DateTimePicker();
            this.txtVendorName = new System.Windows.Forms.TextBox();
            this.cboVendor = new System.Windows.Forms.ComboBox();
            this.dvVendor = new System.Data.DataView();
            this.dsCommon1 = new dsCommon();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.txtVendorCode = new System.Windows.Forms.TextBox();
            this.btnVendorInfo = new System.Windows.Forms.Button();
            this.lblVendorCode = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.btnFindVendor = new System.Windows.Forms.Button();
            this.lstVendorName = new System.Windows.Forms.ListBox();
            this.lblRefNo = new System.Windows.Forms.Label();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridItems = new DevExpress.XtraGrid.GridControl();
            this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreeQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTaxCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTaxAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRowId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridReceive = new DevExpress.XtraGrid.GridControl();
            this.gridViewReceive = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRcvItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvTaxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repRcvTaxCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRcvTaxAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvPending = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvDeliveryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcvDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repRcvDepartment = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRcvProject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repRcvProject = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRcvRowId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.lblAdjustment = new System.Windows.Forms.Label();
            this.txtAdjustment = new System.Windows.Forms.TextBox();
            this.lblTaxTotal = new System.Windows.Forms.Label();
            this.txtTaxTotal = new System.Windows.Forms.TextBox();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.txtSubTotal = new System.Windows.Forms.TextBox();
            this.txtExchangeRate = new System.Windows.Forms.TextBox();
            this.tabPageDetails = new System.Windows.Forms.TabPage();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtpConfirmDate = new System.Windows.Forms.DateTimePicker();
            this.lblConfirmDate = new System.Windows.Forms.Label();
            this.txtContact = new System.Windows.Forms.TextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblShipVia = new System.Windows.Forms.Label();
            this.lblTerms = new System.Windows.Forms.Label();
            this.lblDeposit = new System.Windows.Forms.Label();
            this.lblCreditDays = new System.Windows.Forms.Label();
            this.cboShipVia = new System.Windows.Forms.ComboBox();
            this.cboTerms = new System.Windows.Forms.ComboBox();
            this.txtDeposit = new System.Windows.Forms.TextBox();
            this.txtCreditDays = new System.Windows.Forms.TextBox();
            this.grpVendorAddress = new System.Windows.Forms.GroupBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboCurrencyDetail = new System.Windows.Forms.ComboBox();
            this.chkTaxIncluded = new System.Windows.Forms.CheckBox();
            this.txtExchangeRateDetail = new System.Windows.Forms.TextBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblProject = new System.Windows.Forms.Label();
            this.lblTaxType = new System.Windows.Forms.Label();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.lblTaxRate = new System.Windows.Forms.Label();
            this.lblDiscountAmount = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblGrossAmount = new System.Windows.Forms.Label();
            this.lblQuotationNo = new System.Windows.Forms.Label();
            this.lblVendorBalance = new System.Windows.Forms.Label();
            this.cboDepartment = new System.Windows.Forms.ComboBox();
            this.cboProject = new System.Windows.Forms.ComboBox();
            this.cboTaxType = new System.Windows.Forms.ComboBox();
            this.txtTaxAmount = new System.Windows.Forms.TextBox();
            this.txtTaxRate = new System.Windows.Forms.TextBox();
            this.txtDiscountAmount = new System.Windows.Forms.TextBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.txtGrossAmount = new System.Windows.Forms.TextBox();
            this.txtQuotationNo = new System.Windows.Forms.TextBox();
            this.txtVendorBalance = new System.Windows.Forms.TextBox();
            this.dvInventorySerial = new System.Data.DataView();
            this.dvInventory = new System.Data.DataView();
            this.dvMisc1 = new System.Data.DataView();
            this.dvMisc2 = new System.Data.DataView();
            this.dvTaxTable = new System.Data.DataView();
            this.dvPOReport = new System.Data.DataView();
            this.dvPurchaseList = new System.Data.DataView();
            this.picStatus = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.accPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTaxCode)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRcvTaxCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRcvDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRcvProject)).BeginInit();
            this.tabPageDetails.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpVendorAddress.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // dvPurchaseDetail
            // 
            this.dvPurchaseDetail.Table = this.dsInventory1.PurchaseDetail;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = StringTable.Get(18140);
            this.dsInventory1.Locale = new System.Globalization.CultureInfo(StringTable.Get(5037));
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageDetails);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = StringTable.Get(16696);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(704, 446);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageGeneral.Controls.Add(this.accPanel1);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 27);
            this.tabPageGeneral.Name = StringTable.Get(16692);
            this.tabPageGeneral.Size = new System.Drawing.Size(696, 415);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = StringTable.Get(16692);
            // 
            // accPanel1
            // 
            this.accPanel1.Controls.Add(this.splitContainerControl1);
            this.accPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accPanel1.Location = new System.Drawing.Point(0, 0);
            this.accPanel1.Name = StringTable.Get(4140);
            this.accPanel1.Size = new System.Drawing.Size(696, 415);
            this.accPanel1.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl1.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = StringTable.Get(18808);
            this.splitContainerControl1.Panel1.Controls.Add(this.picStatus);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtDocNo);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblDocNo);
            this.splitContainerControl1.Panel1.Controls.Add(this.chkOption);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpRefDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpDocDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblDeliveryDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtRefNo);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpDeliveryDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtVendorName);
            this.splitContainerControl1.Panel1.Controls.Add(this.cboVendor);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblDocDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtVendorCode);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnVendorInfo);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblVendorCode);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblVendor);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnFindVendor);
            this.splitContainerControl1.Panel1.Controls.Add(this.lstVendorName);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblRefNo);
            this.splitContainerControl1.Panel1.Text = StringTable.Get(16852);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = StringTable.Get(16847);
            this.splitContainerControl1.Size = new System.Drawing.Size(696, 415);
            this.splitContainerControl1.SplitterPosition = 133;
            this.splitContainerControl1.TabIndex = 68;
            this.splitContainerControl1.Text = StringTable.Get(18808);
            // 
            // txtDocNo
            // 
            this.txtDocNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocNo.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(40268), true));
            this.txtDocNo.Location = new System.Drawing.Point(135, 9);
            this.txtDocNo.MinimumSize = new System.Drawing.Size(2, 22);
            this.txtDocNo.Name = StringTable.Get(33073);
            this.txtDocNo.Size = new System.Drawing.Size(125, 24);
            this.txtDocNo.TabIndex = 0;
            this.txtDocNo.Click += new System.EventHandler(this.txtDocNo_Click);
            this.txtDocNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDocNo_KeyDown);
            // 
            // dvPurchase
            // 
            this.dvPurchase.Table = this.dsInventory1.Purchase;
            // 
            // lblDocNo
            // 
            this.lblDocNo.Location = new System.Drawing.Point(5, 10);
            this.lblDocNo.Name = StringTable.Get(4156);
            this.lblDocNo.Size = new System.Drawing.Size(126, 20);
            this.lblDocNo.TabIndex = 4;
            this.lblDocNo.Text = StringTable.Get(4156);
            this.lblDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkOption
            // 
            this.chkOption.AutoSize = true;
            this.chkOption.ForeColor = System.Drawing.Color.Blue;
            this.chkOption.Location = new System.Drawing.Point(391, 10);
            this.chkOption.Name = StringTable.Get(60215);
            this.chkOption.Size = new System.Drawing.Size(204, 22);
            this.chkOption.TabIndex = 60;
            this.chkOption.TabStop = false;
            this.chkOption.Text = StringTable.Get(988827);
            this.chkOption.UseVisualStyleBackColor = true;
            this.chkOption.CheckedChanged += new System.EventHandler(this.chkOption_CheckedChanged);
            this.chkOption.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
            this.chkOption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.chkOption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // dtpRefDate
            // 
            this.dtpRefDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRefDate.Location = new System.Drawing.Point(266, 100);
            this.dtpRefDate.Name = StringTable.Get(4965);
            this.dtpRefDate.Size = new System.Drawing.Size(126, 26);
            this.dtpRefDate.TabIndex = 4;
            this.dtpRefDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpRefDate.ValueChanged += new System.EventHandler(this.Dates_Changed);
            this.dtpRefDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
            this.dtpRefDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.dtpRefDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // dtpDocDate
            // 
            this.dtpDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocDate.Location = new System.Drawing.Point(135, 68);
            this.dtpDocDate.Name = StringTable.Get(4981);
            this.dtpDocDate.Size = new System.Drawing.Size(126, 26);
            this.dtpDocDate.TabIndex = 2;
            this.dtpDocDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpDocDate.ValueChanged += new System.EventHandler(this.dtpDocDate_ValueChanged);
            this.dtpDocDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
            this.dtpDocDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.dtpDocDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.dtpDocDate.Leave += new System.EventHandler(this.Dates_Changed);
            // 
            // lblDeliveryDate
            // 
            this.lblDeliveryDate.Location = new System.Drawing.Point(398, 100);
            this.lblDeliveryDate.Name = StringTable.Get(59979);
            this.lblDeliveryDate.Size = new System.Drawing.Size(124, 20);
            this.lblDeliveryDate.TabIndex = 59;
            this.lblDeliveryDate.Text = StringTable.Get(33019);
            this.lblDeliveryDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(134, 100);
            this.txtRefNo.MaxLength = 20;
            this.txtRefNo.Name = StringTable.Get(4151);
            this.txtRefNo.Size = new System.Drawing.Size(126, 26);
            this.txtRefNo.TabIndex = 3;
            this.txtRefNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtRefNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRefNo_KeyPress);
            // 
            // dtpDeliveryDate
            // 
            this.dtpDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDeliveryDate.Location = new System.Drawing.Point(528, 100);
            this.dtpDeliveryDate.Name = StringTable.Get(32883);
            this.dtpDeliveryDate.Size = new System.Drawing.Size(115, 26);
            this.dtpDeliveryDate.TabIndex = 58;
            this.dtpDeliveryDate.TabStop = false;
            this.dtpDeliveryDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpDeliveryDate.ValueChanged += new System.EventHandler(this.dtpDeliveryDate_ValueChanged);
            this.dtpDeliveryDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
            this.dtpDeliveryDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.dtpDeliveryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtVendorName
            // 
            this.txtVendorName.Location = new System.Drawing.Point(391, 68);
            this.txtVendorName.Name = StringTable.Get(33664);
            this.txtVendorName.Size = new System.Drawing.Size(252, 26);
            this.txtVendorName.TabIndex = 10;
            this.txtVendorName.Visible = false;
            // 
            // cboVendor
            // 
            this.cboVendor.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(18157), true));
            this.cboVendor.DataSource = this.dvVendor;
            this.cboVendor.DisplayMember = StringTable.Get(4342);
            this.cboVendor.Enabled = false;
            this.cboVendor.Location = new System.Drawing.Point(390, 36);
            this.cboVendor.Name = StringTable.Get(16864);
            this.cboVendor.Size = new System.Drawing.Size(285, 26);
            this.cboVendor.TabIndex = 0;
            this.cboVendor.TabStop = false;
            this.cboVendor.ValueMember = StringTable.Get(18157);
            this.cboVendor.SelectedIndexChanged += new System.EventHandler(this.cboVendor_SelectedIndexChanged);
            this.cboVendor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
            this.cboVendor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboVendor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // dvVendor
            // 
            this.dvVendor.Sort = StringTable.Get(18157);
            this.dvVendor.Table = this.dsCommon1.Vendor;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = StringTable.Get(5044);
            this.dsCommon1.Locale = new System.Globalization.CultureInfo(StringTable.Get(5037));
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblDocDate
            // 
            this.lblDocDate.Location = new System.Drawing.Point(5, 68);
            this.lblDocDate.Name = StringTable.Get(32840);
            this.lblDocDate.Size = new System.Drawing.Size(126, 20);
            this.lblDocDate.TabIndex = 9;
            this.lblDocDate.Text = StringTable.Get(32840);
            this.lblDocDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVendorCode
            // 
            this.txtVendorCode.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(99872), true));
            this.txtVendorCode.Location = new System.Drawing.Point(135, 39);
            this.txtVendorCode.Name = StringTable.Get(597199);
            this.txtVendorCode.Size = new System.Drawing.Size(95, 26);
            this.txtVendorCode.TabIndex = 1;
            this.txtVendorCode.Text = StringTable.Get(597199);
            this.txtVendorCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtVendorCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // btnVendorInfo
            // 
            this.btnVendorInfo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnVendorInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVendorInfo.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnVendorInfo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(32793))));
            this.btnVendorInfo.Location = new System.Drawing.Point(649, 68);
            this.btnVendorInfo.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnVendorInfo.Name = StringTable.Get(32779);
            this.btnVendorInfo.Size = new System.Drawing.Size(26, 24);
            this.btnVendorInfo.TabIndex = 0;
            this.btnVendorInfo.TabStop = false;
            this.btnVendorInfo.UseVisualStyleBackColor = false;
            this.btnVendorInfo.Click += new System.EventHandler(this.btnVendorInfo_Click);
            // 
            // lblVendorCode
            // 
            this.lblVendorCode.Location = new System.Drawing.Point(5, 40);
            this.lblVendorCode.Name = StringTable.Get(4885);
            this.lblVendorCode.Size = new System.Drawing.Size(126, 20);
            this.lblVendorCode.TabIndex = 5;
            this.lblVendorCode.Text = StringTable.Get(4885);
            this.lblVendorCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVendor
            // 
            this.lblVendor.Location = new System.Drawing.Point(267, 37);
            this.lblVendor.Name = StringTable.Get(32888);
            this.lblVendor.Size = new System.Drawing.Size(117, 20);
            this.lblVendor.TabIndex = 7;
            this.lblVendor.Text = StringTable.Get(32888);
            this.lblVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFindVendor
            // 
            this.btnFindVendor.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnFindVendor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindVendor.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFindVendor.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(32819))));
            this.btnFindVendor.Location = new System.Drawing.Point(235, 39);
            this.btnFindVendor.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnFindVendor.Name = StringTable.Get(32813);
            this.btnFindVendor.Size = new System.Drawing.Size(26, 24);
            this.btnFindVendor.TabIndex = 48;
            this.btnFindVendor.TabStop = false;
            this.btnFindVendor.UseVisualStyleBackColor = false;
            this.btnFindVendor.Click += new System.EventHandler(this.btnFindVendor_Click);
            // 
            // lstVendorName
            // 
            this.lstVendorName.Font = new System.Drawing.Font(StringTable.Get(4318), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lstVendorName.IntegralHeight = false;
            this.lstVendorName.ItemHeight = 21;
            this.lstVendorName.Location = new System.Drawing.Point(390, 68);
            this.lstVendorName.Name = StringTable.Get(32835);
            this.lstVendorName.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstVendorName.Size = new System.Drawing.Size(253, 23);
            this.lstVendorName.TabIndex = 0;
            this.lstVendorName.TabStop = false;
            this.lstVendorName.UseTabStops = false;
            // 
            // lblRefNo
            // 
            this.lblRefNo.Location = new System.Drawing.Point(5, 100);
            this.lblRefNo.Name = StringTable.Get(16823);
            this.lblRefNo.Size = new System.Drawing.Size(126, 20);
            this.lblRefNo.TabIndex = 6;
            this.lblRefNo.Text = StringTable.Get(16823);
            this.lblRefNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = StringTable.Get(18710);
            this.splitContainerControl2.Panel1.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl2.Panel1.Text = StringTable.Get(16852);
            this.splitContainerControl2.Panel2.Controls.Add(this.cboCurrency);
            this.splitContainerControl2.Panel2.Controls.Add(this.lblSubTotal);
            this.splitContainerControl2.Panel2.Controls.Add(this.checkBox1);
            this.splitContainerControl2.Panel2.Controls.Add(this.txtGrandTotal);
            this.splitContainerControl2.Panel2.Controls.Add(this.lblAdjustment);
            this.splitContainerControl2.Panel2.Controls.Add(this.txtAdjustment);
            this.splitContainerControl2.Panel2.Controls.Add(this.lblTaxTotal);
            this.splitContainerControl2.Panel2.Controls.Add(this.txtTaxTotal);
            this.splitContainerControl2.Panel2.Controls.Add(this.lblGrandTotal);
            this.splitContainerControl2.Panel2.Controls.Add(this.txtSubTotal);
            this.splitContainerControl2.Panel2.Controls.Add(this.txtExchangeRate);
            this.splitContainerControl2.Panel2.Text = StringTable.Get(16847);
            this.splitContainerControl2.Size = new System.Drawing.Size(696, 277);
            this.splitContainerControl2.SplitterPosition = 68;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = StringTable.Get(18710);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = StringTable.Get(16506);
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(696, 204);
            this.xtraTabControl1.TabIndex = 41;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridItems);
            this.xtraTabPage1.Name = StringTable.Get(16490);
            this.xtraTabPage1.Size = new System.Drawing.Size(690, 173);
            this.xtraTabPage1.Text = StringTable.Get(16490);
            // 
            // gridItems
            // 
            this.gridItems.DataSource = this.dvPurchaseDetail;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.MainView = this.gridViewItems;
            this.gridItems.Name = StringTable.Get(16487);
            this.gridItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTaxCode});
            this.gridItems.Size = new System.Drawing.Size(690, 173);
            this.gridItems.TabIndex = 0;
            this.gridItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItems});
            this.gridItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridItems_DragDrop);
            this.gridItems.DragOver += new System.Windows.Forms.DragEventHandler(this.gridItems_DragOver);
            // 
            // gridViewItems
            // 
            this.gridViewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode,
            this.colDescription,
            this.colQuantity,
            this.colFreeQuantity,
            this.colUnitPrice,
            this.colAmount,
            this.colDepartment,
            this.colDiscount,
            this.colDiscountAmount,
            this.colUnitName,
            this.colTaxCode,
            this.colTaxAmount,
            this.colNetAmount,
            this.colDeliveryDate,
            this.colRemark,
            this.colRowId});
            this.gridViewItems.GridControl = this.gridItems;
            this.gridViewItems.Name = StringTable.Get(16401);
            this.gridViewItems.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gridViewItems.OptionsFilter.AllowFilterEditor = false;
            this.gridViewItems.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewItems.OptionsView.RowAutoHeight = true;
            this.gridViewItems.OptionsView.ShowFooter = true;
            this.gridViewItems.OptionsView.ShowGroupPanel = false;
            this.gridViewItems.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            this.gridViewItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewItems_MouseDown);
            this.gridViewItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewItems_MouseMove);
            // 
            // colItemCode
            // 
            this.colItemCode.Caption = StringTable.Get(16396);
            this.colItemCode.FieldName = StringTable.Get(4542);
            this.colItemCode.Name = StringTable.Get(16396);
            this.colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemCode.OptionsFilter.AllowFilter = false;
            this.colItemCode.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 0;
            this.colItemCode.Width = 111;
            // 
            // colDescription
            // 
            this.colDescription.Caption = StringTable.Get(16446);
            this.colDescription.FieldName = StringTable.Get(4525);
            this.colDescription.Name = StringTable.Get(16446);
            this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDescription.OptionsFilter.AllowFilter = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 212;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = StringTable.Get(16424);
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
            // colFreeQuantity
            // 
            this.colFreeQuantity.Caption = StringTable.Get(16578);
            this.colFreeQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFreeQuantity.FieldName = StringTable.Get(16636);
            this.colFreeQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colFreeQuantity.Name = StringTable.Get(16578);
            this.colFreeQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFreeQuantity.OptionsFilter.AllowFilter = false;
            this.colFreeQuantity.Visible = true;
            this.colFreeQuantity.VisibleIndex = 3;
            this.colFreeQuantity.Width = 58;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Caption = StringTable.Get(16618);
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
            // colAmount
            // 
            this.colAmount.Caption = StringTable.Get(16612);
            this.colAmount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = StringTable.Get(18336);
            this.colAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAmount.Name = StringTable.Get(16612);
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAmount.OptionsFilter.AllowFilter = false;
            this.colAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Get(18336), StringTable.Get(18112))});
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 5;
            this.colAmount.Width = 100;
            // 
            // colDepartment
            // 
            this.colDepartment.Caption = StringTable.Get(17355);
            this.colDepartment.FieldName = StringTable.Get(18393);
            this.colDepartment.Name = StringTable.Get(17355);
            this.colDepartment.OptionsColumn.AllowEdit = false;
            this.colDepartment.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colDepartment.Visible = true;
            this.colDepartment.VisibleIndex = 6;
            // 
            // colDiscount
            // 
            this.colDiscount.Caption = StringTable.Get(16534);
            this.colDiscount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscount.FieldName = StringTable.Get(16512);
            this.colDiscount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDiscount.Name = StringTable.Get(16534);
            this.colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscount.OptionsFilter.AllowFilter = false;
            // 
            // colDiscountAmount
            // 
            this.colDiscountAmount.Caption = StringTable.Get(16569);
            this.colDiscountAmount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colDiscountAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscountAmount.FieldName = StringTable.Get(16555);
            this.colDiscountAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDiscountAmount.Name = StringTable.Get(16569);
            this.colDiscountAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscountAmount.OptionsFilter.AllowFilter = false;
            // 
            // colUnitName
            // 
            this.colUnitName.Caption = StringTable.Get(17242);
            this.colUnitName.FieldName = StringTable.Get(18387);
            this.colUnitName.Name = StringTable.Get(17242);
            this.colUnitName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUnitName.OptionsFilter.AllowFilter = false;
            // 
            // colTaxCode
            // 
            this.colTaxCode.Caption = StringTable.Get(17236);
            this.colTaxCode.ColumnEdit = this.repTaxCode;
            this.colTaxCode.FieldName = StringTable.Get(18279);
            this.colTaxCode.Name = StringTable.Get(17236);
            this.colTaxCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxCode.OptionsFilter.AllowFilter = false;
            // 
            // repTaxCode
            // 
            this.repTaxCode.AutoHeight = false;
            this.repTaxCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repTaxCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.repTaxCode.DisplayMember = StringTable.Get(4525);
            this.repTaxCode.Name = StringTable.Get(17222);
            this.repTaxCode.NullText = "";
            this.repTaxCode.ValueMember = StringTable.Get(4916);
            // 
            // colTaxAmount
            // 
            this.colTaxAmount.Caption = StringTable.Get(17264);
            this.colTaxAmount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colTaxAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxAmount.FieldName = StringTable.Get(17250);
            this.colTaxAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxAmount.Name = StringTable.Get(17264);
            this.colTaxAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxAmount.OptionsFilter.AllowFilter = false;
            // 
            // colNetAmount
            // 
            this.colNetAmount.Caption = StringTable.Get(17178);
            this.colNetAmount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colNetAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNetAmount.FieldName = StringTable.Get(17172);
            this.colNetAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colNetAmount.Name = StringTable.Get(17178);
            this.colNetAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNetAmount.OptionsFilter.AllowFilter = false;
            // 
            // colDeliveryDate
            // 
            this.colDeliveryDate.Caption = StringTable.Get(17212);
            this.colDeliveryDate.DisplayFormat.FormatString = StringTable.Get(4328);
            this.colDeliveryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDeliveryDate.FieldName = StringTable.Get(17979);
            this.colDeliveryDate.Name = StringTable.Get(17212);
            this.colDeliveryDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDeliveryDate.OptionsFilter.AllowFilter = false;
            // 
            // colRemark
            // 
            this.colRemark.Caption = StringTable.Get(17154);
            this.colRemark.FieldName = StringTable.Get(17936);
            this.colRemark.Name = StringTable.Get(17154);
            this.colRemark.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRemark.OptionsFilter.AllowFilter = false;
            // 
            // colRowId
            // 
            this.colRowId.Caption = StringTable.Get(33650);
            this.colRowId.FieldName = StringTable.Get(33650);
            this.colRowId.Name = StringTable.Get(33650);
            this.colRowId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridReceive);
            this.xtraTabPage2.Name = StringTable.Get(16920);
            this.xtraTabPage2.Size = new System.Drawing.Size(690, 173);
            this.xtraTabPage2.Text = StringTable.Get(16920);
            // 
            // gridReceive
            // 
            this.gridReceive.DataSource = this.dvPurchaseDetail;
            this.gridReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridReceive.Location = new System.Drawing.Point(0, 0);
            this.gridReceive.MainView = this.gridViewReceive;
            this.gridReceive.Name = StringTable.Get(16917);
            this.gridReceive.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repRcvTaxCode,
            this.repRcvDepartment,
            this.repRcvProject});
            this.gridReceive.Size = new System.Drawing.Size(690, 173);
            this.gridReceive.TabIndex = 1;
            this.gridReceive.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewReceive});
            // 
            // gridViewReceive
            // 
            this.gridViewReceive.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRcvItemCode,
            this.colRcvDiscount,
            this.colRcvDiscountAmount,
            this.colRcvUnitName,
            this.colRcvTaxCode,
            this.colRcvTaxAmount,
            this.colRcvNetAmount,
            this.colRcvReceived,
            this.colRcvPending,
            this.colRcvDeliveryDate,
            this.colRcvRemark,
            this.colRcvDepartment,
            this.colRcvProject,
            this.colRcvRowId});
            this.gridViewReceive.GridControl = this.gridReceive;
            this.gridViewReceive.Name = StringTable.Get(16903);
            this.gridViewReceive.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gridViewReceive.OptionsFilter.AllowFilterEditor = false;
            this.gridViewReceive.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewReceive.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewReceive.OptionsView.RowAutoHeight = true;
            this.gridViewReceive.OptionsView.ShowGroupPanel = false;
            this.gridViewReceive.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // colRcvItemCode
            // 
            this.colRcvItemCode.Caption = StringTable.Get(16946);
            this.colRcvItemCode.FieldName = StringTable.Get(4542);
            this.colRcvItemCode.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colRcvItemCode.Name = StringTable.Get(16946);
            this.colRcvItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvItemCode.OptionsColumn.ReadOnly = true;
            this.colRcvItemCode.OptionsFilter.AllowFilter = false;
            this.colRcvItemCode.Visible = true;
            this.colRcvItemCode.VisibleIndex = 0;
            this.colRcvItemCode.Width = 111;
            // 
            // colRcvDiscount
            // 
            this.colRcvDiscount.Caption = StringTable.Get(16940);
            this.colRcvDiscount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colRcvDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRcvDiscount.FieldName = StringTable.Get(16512);
            this.colRcvDiscount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRcvDiscount.Name = StringTable.Get(16940);
            this.colRcvDiscount.OptionsColumn.AllowEdit = false;
            this.colRcvDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvDiscount.OptionsFilter.AllowFilter = false;
            this.colRcvDiscount.Visible = true;
            this.colRcvDiscount.VisibleIndex = 1;
            // 
            // colRcvDiscountAmount
            // 
            this.colRcvDiscountAmount.Caption = StringTable.Get(17118);
            this.colRcvDiscountAmount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colRcvDiscountAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRcvDiscountAmount.FieldName = StringTable.Get(16555);
            this.colRcvDiscountAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRcvDiscountAmount.Name = StringTable.Get(17118);
            this.colRcvDiscountAmount.OptionsColumn.AllowEdit = false;
            this.colRcvDiscountAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvDiscountAmount.OptionsFilter.AllowFilter = false;
            this.colRcvDiscountAmount.Visible = true;
            this.colRcvDiscountAmount.VisibleIndex = 2;
            // 
            // colRcvUnitName
            // 
            this.colRcvUnitName.Caption = StringTable.Get(17096);
            this.colRcvUnitName.FieldName = StringTable.Get(18387);
            this.colRcvUnitName.Name = StringTable.Get(17096);
            this.colRcvUnitName.OptionsColumn.AllowEdit = false;
            this.colRcvUnitName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvUnitName.OptionsFilter.AllowFilter = false;
            this.colRcvUnitName.Visible = true;
            this.colRcvUnitName.VisibleIndex = 3;
            // 
            // colRcvTaxCode
            // 
            this.colRcvTaxCode.Caption = StringTable.Get(17146);
            this.colRcvTaxCode.ColumnEdit = this.repRcvTaxCode;
            this.colRcvTaxCode.FieldName = StringTable.Get(18279);
            this.colRcvTaxCode.Name = StringTable.Get(17146);
            this.colRcvTaxCode.OptionsColumn.AllowEdit = false;
            this.colRcvTaxCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvTaxCode.OptionsFilter.AllowFilter = false;
            this.colRcvTaxCode.Visible = true;
            this.colRcvTaxCode.VisibleIndex = 4;
            // 
            // repRcvTaxCode
            // 
            this.repRcvTaxCode.AutoHeight = false;
            this.repRcvTaxCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repRcvTaxCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.repRcvTaxCode.DisplayMember = StringTable.Get(4525);
            this.repRcvTaxCode.Name = StringTable.Get(17140);
            this.repRcvTaxCode.NullText = "";
            this.repRcvTaxCode.ValueMember = StringTable.Get(4916);
            // 
            // colRcvTaxAmount
            // 
            this.colRcvTaxAmount.Caption = StringTable.Get(17127);
            this.colRcvTaxAmount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colRcvTaxAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRcvTaxAmount.FieldName = StringTable.Get(17250);
            this.colRcvTaxAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRcvTaxAmount.Name = StringTable.Get(17127);
            this.colRcvTaxAmount.OptionsColumn.AllowEdit = false;
            this.colRcvTaxAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvTaxAmount.OptionsFilter.AllowFilter = false;
            this.colRcvTaxAmount.Visible = true;
            this.colRcvTaxAmount.VisibleIndex = 5;
            // 
            // colRcvNetAmount
            // 
            this.colRcvNetAmount.Caption = StringTable.Get(17041);
            this.colRcvNetAmount.DisplayFormat.FormatString = StringTable.Get(18363);
            this.colRcvNetAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRcvNetAmount.FieldName = StringTable.Get(17172);
            this.colRcvNetAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colRcvNetAmount.Name = StringTable.Get(17041);
            this.colRcvNetAmount.OptionsColumn.AllowEdit = false;
            this.colRcvNetAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvNetAmount.OptionsColumn.ReadOnly = true;
            this.colRcvNetAmount.OptionsFilter.AllowFilter = false;
            this.colRcvNetAmount.Visible = true;
            this.colRcvNetAmount.VisibleIndex = 6;
            // 
            // colRcvReceived
            // 
            this.colRcvReceived.Caption = StringTable.Get(17027);
            this.colRcvReceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRcvReceived.FieldName = StringTable.Get(18322);
            this.colRcvReceived.Name = StringTable.Get(17027);
            this.colRcvReceived.OptionsColumn.AllowEdit = false;
            this.colRcvReceived.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvReceived.OptionsColumn.ReadOnly = true;
            this.colRcvReceived.OptionsFilter.AllowFilter = false;
            this.colRcvReceived.Visible = true;
            this.colRcvReceived.VisibleIndex = 7;
            // 
            // colRcvPending
            // 
            this.colRcvPending.Caption = StringTable.Get(17085);
            this.colRcvPending.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRcvPending.FieldName = StringTable.Get(18874);
            this.colRcvPending.Name = StringTable.Get(17085);
            this.colRcvPending.OptionsColumn.AllowEdit = false;
            this.colRcvPending.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvPending.OptionsColumn.ReadOnly = true;
            this.colRcvPending.OptionsFilter.AllowFilter = false;
            this.colRcvPending.Visible = true;
            this.colRcvPending.VisibleIndex = 8;
            // 
            // colRcvDeliveryDate
            // 
            this.colRcvDeliveryDate.Caption = StringTable.Get(19917);
            this.colRcvDeliveryDate.DisplayFormat.FormatString = StringTable.Get(4328);
            this.colRcvDeliveryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRcvDeliveryDate.FieldName = StringTable.Get(17979);
            this.colRcvDeliveryDate.Name = StringTable.Get(19917);
            this.colRcvDeliveryDate.OptionsColumn.AllowEdit = false;
            this.colRcvDeliveryDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvDeliveryDate.OptionsFilter.AllowFilter = false;
            this.colRcvDeliveryDate.Visible = true;
            this.colRcvDeliveryDate.VisibleIndex = 9;
            // 
            // colRcvRemark
            // 
            this.colRcvRemark.Caption = StringTable.Get(19803);
            this.colRcvRemark.FieldName = StringTable.Get(17936);
            this.colRcvRemark.Name = StringTable.Get(19803);
            this.colRcvRemark.OptionsColumn.AllowEdit = false;
            this.colRcvRemark.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvRemark.OptionsFilter.AllowFilter = false;
            this.colRcvRemark.Visible = true;
            this.colRcvRemark.VisibleIndex = 10;
            // 
            // colRcvDepartment
            // 
            this.colRcvDepartment.Caption = StringTable.Get(19797);
            this.colRcvDepartment.ColumnEdit = this.repRcvDepartment;
            this.colRcvDepartment.FieldName = StringTable.Get(18393);
            this.colRcvDepartment.Name = StringTable.Get(19797);
            this.colRcvDepartment.OptionsColumn.AllowEdit = false;
            this.colRcvDepartment.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvDepartment.OptionsFilter.AllowFilter = false;
            this.colRcvDepartment.Visible = true;
            this.colRcvDepartment.VisibleIndex = 11;
            // 
            // repRcvDepartment
            // 
            this.repRcvDepartment.AutoHeight = false;
            this.repRcvDepartment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repRcvDepartment.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.repRcvDepartment.DisplayMember = StringTable.Get(4525);
            this.repRcvDepartment.Name = StringTable.Get(19783);
            this.repRcvDepartment.NullText = "";
            this.repRcvDepartment.ValueMember = StringTable.Get(4916);
            // 
            // colRcvProject
            // 
            this.colRcvProject.Caption = StringTable.Get(19829);
            this.colRcvProject.ColumnEdit = this.repRcvProject;
            this.colRcvProject.FieldName = StringTable.Get(19815);
            this.colRcvProject.Name = StringTable.Get(19829);
            this.colRcvProject.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRcvProject.OptionsFilter.AllowFilter = false;
            this.colRcvProject.Visible = true;
            this.colRcvProject.VisibleIndex = 12;
            // 
            // repRcvProject
            // 
            this.repRcvProject.AutoHeight = false;
            this.repRcvProject.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repRcvProject.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4916), StringTable.Get(4916)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Get(4525), 30, StringTable.Get(4525))});
            this.repRcvProject.DisplayMember = StringTable.Get(4525);
            this.repRcvProject.Name = StringTable.Get(19731);
            this.repRcvProject.NullText = "";
            this.repRcvProject.ValueMember = StringTable.Get(4916);
            // 
            // colRcvRowId
            // 
            this.colRcvRowId.Caption = StringTable.Get(33650);
            this.colRcvRowId.FieldName = StringTable.Get(33650);
            this.colRcvRowId.Name = StringTable.Get(33550);
            this.colRcvRowId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // cboCurrency
            // 
            this.cboCurrency.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(16761), true));
            this.cboCurrency.DisplayMember = StringTable.Get(4525);
            this.cboCurrency.DropDownWidth = 300;
            this.cboCurrency.Location = new System.Drawing.Point(421, 9);
            this.cboCurrency.Name = StringTable.Get(33288);
            this.cboCurrency.Size = new System.Drawing.Size(144, 26);
            this.cboCurrency.TabIndex = 67;
            this.cboCurrency.ValueMember = StringTable.Get(4916);
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.Currency_SelectedIndexChanged);
            this.cboCurrency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
            this.cboCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboCurrency.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Currency_MouseDown);
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSubTotal.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSubTotal.Location = new System.Drawing.Point(8, 9);
            this.lblSubTotal.Name = StringTable.Get(19564);
            this.lblSubTotal.Size = new System.Drawing.Size(95, 23);
            this.lblSubTotal.TabIndex = 18;
            this.lblSubTotal.Text = StringTable.Get(19564);
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(16788), this.dvPurchase, StringTable.Get(16780), true));
            this.checkBox1.Location = new System.Drawing.Point(421, 33);
            this.checkBox1.Name = StringTable.Get(16825);
            this.checkBox1.Size = new System.Drawing.Size(144, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.TabStop = false;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.checkBox1.Leave += new System.EventHandler(this.CheckBox_Leave);
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.BackColor = System.Drawing.SystemColors.ControlText;
            this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGrandTotal.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtGrandTotal.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtGrandTotal.Location = new System.Drawing.Point(293, 32);
            this.txtGrandTotal.Name = StringTable.Get(33284);
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.Size = new System.Drawing.Size(122, 26);
            this.txtGrandTotal.TabIndex = 66;
            this.txtGrandTotal.TabStop = false;
            this.txtGrandTotal.Text = StringTable.Get(19487);
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrandTotal.WordWrap = false;
            // 
            // lblAdjustment
            // 
            this.lblAdjustment.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdjustment.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAdjustment.Location = new System.Drawing.Point(198, 9);
            this.lblAdjustment.Name = StringTable.Get(19472);
            this.lblAdjustment.Size = new System.Drawing.Size(95, 23);
            this.lblAdjustment.TabIndex = 17;
            this.lblAdjustment.Text = StringTable.Get(19472);
            this.lblAdjustment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAdjustment
            // 
            this.txtAdjustment.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdjustment.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(97846), true));
            this.txtAdjustment.Location = new System.Drawing.Point(198, 32);
            this.txtAdjustment.Name = StringTable.Get(33319);
            this.txtAdjustment.Size = new System.Drawing.Size(95, 26);
            this.txtAdjustment.TabIndex = 65;
            this.txtAdjustment.TabStop = false;
            this.txtAdjustment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdjustment.WordWrap = false;
            this.txtAdjustment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtAdjustment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtAdjustment.Validated += new System.EventHandler(this.txtAdjustment_Validated);
            // 
            // lblTaxTotal
            // 
            this.lblTaxTotal.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTaxTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTaxTotal.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTaxTotal.Location = new System.Drawing.Point(103, 9);
            this.lblTaxTotal.Name = StringTable.Get(19459);
            this.lblTaxTotal.Size = new System.Drawing.Size(95, 23);
            this.lblTaxTotal.TabIndex = 19;
            this.lblTaxTotal.Text = StringTable.Get(19459);
            this.lblTaxTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTaxTotal
            // 
            this.txtTaxTotal.BackColor = System.Drawing.SystemColors.Info;
            this.txtTaxTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTaxTotal.Location = new System.Drawing.Point(103, 32);
            this.txtTaxTotal.Name = StringTable.Get(33501);
            this.txtTaxTotal.ReadOnly = true;
            this.txtTaxTotal.Size = new System.Drawing.Size(95, 26);
            this.txtTaxTotal.TabIndex = 64;
            this.txtTaxTotal.TabStop = false;
            this.txtTaxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxTotal.WordWrap = false;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGrandTotal.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGrandTotal.Location = new System.Drawing.Point(293, 9);
            this.lblGrandTotal.Name = StringTable.Get(19507);
            this.lblGrandTotal.Size = new System.Drawing.Size(122, 23);
            this.lblGrandTotal.TabIndex = 20;
            this.lblGrandTotal.Text = StringTable.Get(19507);
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.BackColor = System.Drawing.SystemColors.Info;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubTotal.Location = new System.Drawing.Point(8, 32);
            this.txtSubTotal.Name = StringTable.Get(33330);
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(95, 26);
            this.txtSubTotal.TabIndex = 63;
            this.txtSubTotal.TabStop = false;
            this.txtSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSubTotal.WordWrap = false;
            // 
            // txtExchangeRate
            // 
            this.txtExchangeRate.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(16723), true));
            this.txtExchangeRate.Location = new System.Drawing.Point(571, 9);
            this.txtExchangeRate.Name = StringTable.Get(33309);
            this.txtExchangeRate.Size = new System.Drawing.Size(94, 26);
            this.txtExchangeRate.TabIndex = 60;
            this.txtExchangeRate.TabStop = false;
            this.txtExchangeRate.Text = StringTable.Get(20048);
            this.txtExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExchangeRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtExchangeRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExchangeRate_KeyPress);
            this.txtExchangeRate.Validated += new System.EventHandler(this.ExchangeRate_Validated);
            // 
            // tabPageDetails
            // 
            this.tabPageDetails.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageDetails.Controls.Add(this.lblNote);
            this.tabPageDetails.Controls.Add(this.txtNote);
            this.tabPageDetails.Controls.Add(this.groupBox4);
            this.tabPageDetails.Controls.Add(this.grpVendorAddress);
            this.tabPageDetails.Controls.Add(this.groupBox2);
            this.tabPageDetails.Location = new System.Drawing.Point(4, 25);
            this.tabPageDetails.Name = StringTable.Get(19491);
            this.tabPageDetails.Size = new System.Drawing.Size(696, 417);
            this.tabPageDetails.TabIndex = 1;
            this.tabPageDetails.Text = StringTable.Get(19491);
            this.tabPageDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageDetails_Paint);
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.Color.Transparent;
            this.lblNote.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblNote.Location = new System.Drawing.Point(18, 358);
            this.lblNote.Name = StringTable.Get(19672);
            this.lblNote.Size = new System.Drawing.Size(151, 20);
            this.lblNote.TabIndex = 13;
            this.lblNote.Text = StringTable.Get(19672);
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNote
            // 
            this.txtNote.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(98000), true));
            this.txtNote.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtNote.Location = new System.Drawing.Point(176, 359);
            this.txtNote.Multiline = true;
            this.txtNote.Name = StringTable.Get(19660);
            this.txtNote.Size = new System.Drawing.Size(194, 48);
            this.txtNote.TabIndex = 9;
            this.txtNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.dtpConfirmDate);
            this.groupBox4.Controls.Add(this.lblConfirmDate);
            this.groupBox4.Controls.Add(this.txtContact);
            this.groupBox4.Controls.Add(this.lblContact);
            this.groupBox4.Controls.Add(this.lblShipVia);
            this.groupBox4.Controls.Add(this.lblTerms);
            this.groupBox4.Controls.Add(this.lblDeposit);
            this.groupBox4.Controls.Add(this.lblCreditDays);
            this.groupBox4.Controls.Add(this.cboShipVia);
            this.groupBox4.Controls.Add(this.cboTerms);
            this.groupBox4.Controls.Add(this.txtDeposit);
            this.groupBox4.Controls.Add(this.txtCreditDays);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(380, 204);
            this.groupBox4.Name = StringTable.Get(19706);
            this.groupBox4.Size = new System.Drawing.Size(295, 203);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = StringTable.Get(19706);
            // 
            // dtpConfirmDate
            // 
            this.dtpConfirmDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpConfirmDate.Location = new System.Drawing.Point(141, 166);
            this.dtpConfirmDate.Name = StringTable.Get(33752);
            this.dtpConfirmDate.Size = new System.Drawing.Size(128, 26);
            this.dtpConfirmDate.TabIndex = 33;
            this.dtpConfirmDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpConfirmDate.DropDown += new System.EventHandler(this.DatePicker_DropDown);
            this.dtpConfirmDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DatePicker_KeyDown);
            this.dtpConfirmDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.dtpConfirmDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblConfirmDate
            // 
            this.lblConfirmDate.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblConfirmDate.Location = new System.Drawing.Point(12, 169);
            this.lblConfirmDate.Name = StringTable.Get(33789);
            this.lblConfirmDate.Size = new System.Drawing.Size(123, 20);
            this.lblConfirmDate.TabIndex = 34;
            this.lblConfirmDate.Text = StringTable.Get(33789);
            this.lblConfirmDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtContact
            // 
            this.txtContact.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(33737), true));
            this.txtContact.Location = new System.Drawing.Point(141, 137);
            this.txtContact.Name = StringTable.Get(33732);
            this.txtContact.Size = new System.Drawing.Size(128, 26);
            this.txtContact.TabIndex = 31;
            this.txtContact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // lblContact
            // 
            this.lblContact.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblContact.Location = new System.Drawing.Point(12, 139);
            this.lblContact.Name = StringTable.Get(33771);
            this.lblContact.Size = new System.Drawing.Size(123, 20);
            this.lblContact.TabIndex = 32;
            this.lblContact.Text = StringTable.Get(33771);
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShipVia
            // 
            this.lblShipVia.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblShipVia.Location = new System.Drawing.Point(12, 109);
            this.lblShipVia.Name = StringTable.Get(19696);
            this.lblShipVia.Size = new System.Drawing.Size(123, 20);
            this.lblShipVia.TabIndex = 15;
            this.lblShipVia.Text = StringTable.Get(19696);
            this.lblShipVia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTerms
            // 
            this.lblTerms.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTerms.Location = new System.Drawing.Point(12, 79);
            this.lblTerms.Name = StringTable.Get(19688);
            this.lblTerms.Size = new System.Drawing.Size(123, 20);
            this.lblTerms.TabIndex = 14;
            this.lblTerms.Text = StringTable.Get(19688);
            this.lblTerms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeposit
            // 
            this.lblDeposit.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDeposit.Location = new System.Drawing.Point(12, 50);
            this.lblDeposit.Name = StringTable.Get(19680);
            this.lblDeposit.Size = new System.Drawing.Size(123, 20);
            this.lblDeposit.TabIndex = 13;
            this.lblDeposit.Text = StringTable.Get(19680);
            this.lblDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCreditDays
            // 
            this.lblCreditDays.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCreditDays.Location = new System.Drawing.Point(12, 22);
            this.lblCreditDays.Name = StringTable.Get(19608);
            this.lblCreditDays.Size = new System.Drawing.Size(123, 20);
            this.lblCreditDays.TabIndex = 12;
            this.lblCreditDays.Text = StringTable.Get(19608);
            this.lblCreditDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboShipVia
            // 
            this.cboShipVia.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(19586), true));
            this.cboShipVia.DisplayMember = StringTable.Get(19646);
            this.cboShipVia.ItemHeight = 18;
            this.cboShipVia.Location = new System.Drawing.Point(141, 108);
            this.cboShipVia.Name = StringTable.Get(19638);
            this.cboShipVia.Size = new System.Drawing.Size(128, 26);
            this.cboShipVia.TabIndex = 3;
            this.cboShipVia.ValueMember = StringTable.Get(19628);
            this.cboShipVia.SelectedIndexChanged += new System.EventHandler(this.LookupCombo_SelectedIndexChanged);
            this.cboShipVia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LookupCombo_KeyDown);
            this.cboShipVia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboShipVia.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LookupCombo_MouseDown);
            // 
            // cboTerms
            // 
            this.cboTerms.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(19620), true));
            this.cboTerms.DisplayMember = StringTable.Get(4525);
            this.cboTerms.ItemHeight = 18;
            this.cboTerms.Location = new System.Drawing.Point(141, 79);
            this.cboTerms.Name = StringTable.Get(20316);
            this.cboTerms.Size = new System.Drawing.Size(128, 26);
            this.cboTerms.TabIndex = 2;
            this.cboTerms.ValueMember = StringTable.Get(4916);
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.LookupCombo_SelectedIndexChanged);
            this.cboTerms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LookupCombo_KeyDown);
            this.cboTerms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboTerms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LookupCombo_MouseDown);
            // 
            // txtDeposit
            // 
            this.txtDeposit.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(97922), true));
            this.txtDeposit.Location = new System.Drawing.Point(141, 50);
            this.txtDeposit.Name = StringTable.Get(20289);
            this.txtDeposit.Size = new System.Drawing.Size(128, 26);
            this.txtDeposit.TabIndex = 1;
            this.txtDeposit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeposit.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            this.txtDeposit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtDeposit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtDeposit.Validated += new System.EventHandler(this.Amount_Validated);
            // 
            // txtCreditDays
            // 
            this.txtCreditDays.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20351), true));
            this.txtCreditDays.Location = new System.Drawing.Point(141, 21);
            this.txtCreditDays.Name = StringTable.Get(20340);
            this.txtCreditDays.Size = new System.Drawing.Size(128, 26);
            this.txtCreditDays.TabIndex = 0;
            this.txtCreditDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCreditDays.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            this.txtCreditDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtCreditDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtCreditDays.Validated += new System.EventHandler(this.Amount_Validated);
            // 
            // grpVendorAddress
            // 
            this.grpVendorAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpVendorAddress.Controls.Add(this.txtPhone);
            this.grpVendorAddress.Controls.Add(this.txtPostCode);
            this.grpVendorAddress.Controls.Add(this.txtProvince);
            this.grpVendorAddress.Controls.Add(this.txtAddress4);
            this.grpVendorAddress.Controls.Add(this.txtAddress3);
            this.grpVendorAddress.Controls.Add(this.txtAddress2);
            this.grpVendorAddress.Controls.Add(this.txtAddress1);
            this.grpVendorAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpVendorAddress.Location = new System.Drawing.Point(380, 4);
            this.grpVendorAddress.Name = StringTable.Get(4905);
            this.grpVendorAddress.Size = new System.Drawing.Size(295, 196);
            this.grpVendorAddress.TabIndex = 1;
            this.grpVendorAddress.TabStop = false;
            this.grpVendorAddress.Text = StringTable.Get(20322);
            // 
            // txtPhone
            // 
            this.txtPhone.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20225), true));
            this.txtPhone.Enabled = false;
            this.txtPhone.Location = new System.Drawing.Point(16, 156);
            this.txtPhone.Name = StringTable.Get(20287);
            this.txtPhone.Size = new System.Drawing.Size(275, 26);
            this.txtPhone.TabIndex = 6;
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtPostCode
            // 
            this.txtPostCode.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20277), true));
            this.txtPostCode.Enabled = false;
            this.txtPostCode.Location = new System.Drawing.Point(182, 130);
            this.txtPostCode.Name = StringTable.Get(20269);
            this.txtPostCode.Size = new System.Drawing.Size(109, 26);
            this.txtPostCode.TabIndex = 5;
            this.txtPostCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtPostCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtProvince
            // 
            this.txtProvince.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20443), true));
            this.txtProvince.Enabled = false;
            this.txtProvince.Location = new System.Drawing.Point(16, 130);
            this.txtProvince.Name = StringTable.Get(20433);
            this.txtProvince.Size = new System.Drawing.Size(166, 26);
            this.txtProvince.TabIndex = 4;
            this.txtProvince.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtProvince.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtAddress4
            // 
            this.txtAddress4.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20431), true));
            this.txtAddress4.Enabled = false;
            this.txtAddress4.Location = new System.Drawing.Point(16, 104);
            this.txtAddress4.Name = StringTable.Get(20420);
            this.txtAddress4.Size = new System.Drawing.Size(275, 26);
            this.txtAddress4.TabIndex = 3;
            this.txtAddress4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtAddress3
            // 
            this.txtAddress3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20466), true));
            this.txtAddress3.Enabled = false;
            this.txtAddress3.Location = new System.Drawing.Point(16, 78);
            this.txtAddress3.Name = StringTable.Get(20459);
            this.txtAddress3.Size = new System.Drawing.Size(275, 26);
            this.txtAddress3.TabIndex = 2;
            this.txtAddress3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtAddress2
            // 
            this.txtAddress2.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20449), true));
            this.txtAddress2.Enabled = false;
            this.txtAddress2.Location = new System.Drawing.Point(16, 52);
            this.txtAddress2.Name = StringTable.Get(20382);
            this.txtAddress2.Size = new System.Drawing.Size(275, 26);
            this.txtAddress2.TabIndex = 1;
            this.txtAddress2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtAddress1
            // 
            this.txtAddress1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20372), true));
            this.txtAddress1.Enabled = false;
            this.txtAddress1.Location = new System.Drawing.Point(16, 26);
            this.txtAddress1.Name = StringTable.Get(20365);
            this.txtAddress1.Size = new System.Drawing.Size(275, 26);
            this.txtAddress1.TabIndex = 0;
            this.txtAddress1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.cboCurrencyDetail);
            this.groupBox2.Controls.Add(this.chkTaxIncluded);
            this.groupBox2.Controls.Add(this.txtExchangeRateDetail);
            this.groupBox2.Controls.Add(this.lblCurrency);
            this.groupBox2.Controls.Add(this.lblDepartment);
            this.groupBox2.Controls.Add(this.lblProject);
            this.groupBox2.Controls.Add(this.lblTaxType);
            this.groupBox2.Controls.Add(this.lblTaxAmount);
            this.groupBox2.Controls.Add(this.lblTaxRate);
            this.groupBox2.Controls.Add(this.lblDiscountAmount);
            this.groupBox2.Controls.Add(this.lblDiscount);
            this.groupBox2.Controls.Add(this.lblGrossAmount);
            this.groupBox2.Controls.Add(this.lblQuotationNo);
            this.groupBox2.Controls.Add(this.lblVendorBalance);
            this.groupBox2.Controls.Add(this.cboDepartment);
            this.groupBox2.Controls.Add(this.cboProject);
            this.groupBox2.Controls.Add(this.cboTaxType);
            this.groupBox2.Controls.Add(this.txtTaxAmount);
            this.groupBox2.Controls.Add(this.txtTaxRate);
            this.groupBox2.Controls.Add(this.txtDiscountAmount);
            this.groupBox2.Controls.Add(this.txtDiscount);
            this.groupBox2.Controls.Add(this.txtGrossAmount);
            this.groupBox2.Controls.Add(this.txtQuotationNo);
            this.groupBox2.Controls.Add(this.txtVendorBalance);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(21, 4);
            this.groupBox2.Name = StringTable.Get(5087);
            this.groupBox2.Size = new System.Drawing.Size(354, 352);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringTable.Get(5087);
            // 
            // cboCurrencyDetail
            // 
            this.cboCurrencyDetail.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(16761), true));
            this.cboCurrencyDetail.DisplayMember = StringTable.Get(4525);
            this.cboCurrencyDetail.DropDownWidth = 300;
            this.cboCurrencyDetail.Location = new System.Drawing.Point(155, 320);
            this.cboCurrencyDetail.Name = StringTable.Get(20035);
            this.cboCurrencyDetail.Size = new System.Drawing.Size(130, 26);
            this.cboCurrencyDetail.TabIndex = 68;
            this.cboCurrencyDetail.ValueMember = StringTable.Get(4916);
            this.cboCurrencyDetail.SelectedIndexChanged += new System.EventHandler(this.Currency_SelectedIndexChanged);
            this.cboCurrencyDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
            this.cboCurrencyDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboCurrencyDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Currency_MouseDown);
            // 
            // chkTaxIncluded
            // 
            this.chkTaxIncluded.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(16788), this.dvPurchase, StringTable.Get(64495), true));
            this.chkTaxIncluded.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chkTaxIncluded.Location = new System.Drawing.Point(225, 173);
            this.chkTaxIncluded.Name = StringTable.Get(97978);
            this.chkTaxIncluded.Size = new System.Drawing.Size(126, 20);
            this.chkTaxIncluded.TabIndex = 0;
            this.chkTaxIncluded.TabStop = false;
            this.chkTaxIncluded.Text = StringTable.Get(97978);
            this.chkTaxIncluded.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.chkTaxIncluded.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.chkTaxIncluded.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.chkTaxIncluded.Leave += new System.EventHandler(this.CheckBox_Leave);
            this.chkTaxIncluded.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // txtExchangeRateDetail
            // 
            this.txtExchangeRateDetail.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(16723), true));
            this.txtExchangeRateDetail.Location = new System.Drawing.Point(287, 320);
            this.txtExchangeRateDetail.Name = StringTable.Get(20058);
            this.txtExchangeRateDetail.ReadOnly = true;
            this.txtExchangeRateDetail.Size = new System.Drawing.Size(62, 26);
            this.txtExchangeRateDetail.TabIndex = 0;
            this.txtExchangeRateDetail.TabStop = false;
            this.txtExchangeRateDetail.Text = StringTable.Get(20048);
            this.txtExchangeRateDetail.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExchangeRateDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtExchangeRateDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExchangeRate_KeyPress);
            this.txtExchangeRateDetail.Validated += new System.EventHandler(this.ExchangeRate_Validated);
            // 
            // lblCurrency
            // 
            this.lblCurrency.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCurrency.Location = new System.Drawing.Point(12, 321);
            this.lblCurrency.Name = StringTable.Get(20043);
            this.lblCurrency.Size = new System.Drawing.Size(136, 20);
            this.lblCurrency.TabIndex = 21;
            this.lblCurrency.Text = StringTable.Get(20043);
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDepartment
            // 
            this.lblDepartment.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDepartment.Location = new System.Drawing.Point(12, 288);
            this.lblDepartment.Name = StringTable.Get(20094);
            this.lblDepartment.Size = new System.Drawing.Size(136, 20);
            this.lblDepartment.TabIndex = 19;
            this.lblDepartment.Text = StringTable.Get(20094);
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProject
            // 
            this.lblProject.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblProject.Location = new System.Drawing.Point(12, 258);
            this.lblProject.Name = StringTable.Get(20086);
            this.lblProject.Size = new System.Drawing.Size(136, 20);
            this.lblProject.TabIndex = 18;
            this.lblProject.Text = StringTable.Get(20086);
            this.lblProject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxType
            // 
            this.lblTaxType.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTaxType.Location = new System.Drawing.Point(12, 230);
            this.lblTaxType.Name = StringTable.Get(20078);
            this.lblTaxType.Size = new System.Drawing.Size(136, 20);
            this.lblTaxType.TabIndex = 17;
            this.lblTaxType.Text = StringTable.Get(20078);
            this.lblTaxType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTaxAmount.Location = new System.Drawing.Point(12, 199);
            this.lblTaxAmount.Name = StringTable.Get(20070);
            this.lblTaxAmount.Size = new System.Drawing.Size(136, 20);
            this.lblTaxAmount.TabIndex = 16;
            this.lblTaxAmount.Text = StringTable.Get(20070);
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxRate
            // 
            this.lblTaxRate.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTaxRate.Location = new System.Drawing.Point(12, 169);
            this.lblTaxRate.Name = StringTable.Get(19998);
            this.lblTaxRate.Size = new System.Drawing.Size(136, 20);
            this.lblTaxRate.TabIndex = 15;
            this.lblTaxRate.Text = StringTable.Get(19998);
            this.lblTaxRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscountAmount
            // 
            this.lblDiscountAmount.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDiscountAmount.Location = new System.Drawing.Point(12, 139);
            this.lblDiscountAmount.Name = StringTable.Get(19990);
            this.lblDiscountAmount.Size = new System.Drawing.Size(136, 20);
            this.lblDiscountAmount.TabIndex = 14;
            this.lblDiscountAmount.Text = StringTable.Get(19990);
            this.lblDiscountAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDiscount.Location = new System.Drawing.Point(12, 108);
            this.lblDiscount.Name = StringTable.Get(19982);
            this.lblDiscount.Size = new System.Drawing.Size(136, 20);
            this.lblDiscount.TabIndex = 13;
            this.lblDiscount.Text = StringTable.Get(19982);
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGrossAmount
            // 
            this.lblGrossAmount.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblGrossAmount.Location = new System.Drawing.Point(12, 78);
            this.lblGrossAmount.Name = StringTable.Get(19974);
            this.lblGrossAmount.Size = new System.Drawing.Size(136, 20);
            this.lblGrossAmount.TabIndex = 12;
            this.lblGrossAmount.Text = StringTable.Get(19974);
            this.lblGrossAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuotationNo
            // 
            this.lblQuotationNo.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblQuotationNo.Location = new System.Drawing.Point(12, 49);
            this.lblQuotationNo.Name = StringTable.Get(20030);
            this.lblQuotationNo.Size = new System.Drawing.Size(136, 20);
            this.lblQuotationNo.TabIndex = 11;
            this.lblQuotationNo.Text = StringTable.Get(20030);
            this.lblQuotationNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVendorBalance
            // 
            this.lblVendorBalance.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblVendorBalance.Location = new System.Drawing.Point(12, 21);
            this.lblVendorBalance.Name = StringTable.Get(20022);
            this.lblVendorBalance.Size = new System.Drawing.Size(136, 20);
            this.lblVendorBalance.TabIndex = 10;
            this.lblVendorBalance.Text = StringTable.Get(20022);
            this.lblVendorBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDepartment
            // 
            this.cboDepartment.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(18393), true));
            this.cboDepartment.DisplayMember = StringTable.Get(4525);
            this.cboDepartment.DropDownWidth = 300;
            this.cboDepartment.Location = new System.Drawing.Point(155, 290);
            this.cboDepartment.Name = StringTable.Get(20007);
            this.cboDepartment.Size = new System.Drawing.Size(130, 26);
            this.cboDepartment.TabIndex = 7;
            this.cboDepartment.ValueMember = StringTable.Get(4916);
            this.cboDepartment.SelectedIndexChanged += new System.EventHandler(this.LookupCombo_SelectedIndexChanged);
            this.cboDepartment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LookupCombo_KeyDown);
            this.cboDepartment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboDepartment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LookupCombo_MouseDown);
            // 
            // cboProject
            // 
            this.cboProject.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(20400), true));
            this.cboProject.DisplayMember = StringTable.Get(4525);
            this.cboProject.DropDownWidth = 300;
            this.cboProject.Location = new System.Drawing.Point(155, 260);
            this.cboProject.Name = StringTable.Get(4926);
            this.cboProject.Size = new System.Drawing.Size(130, 26);
            this.cboProject.TabIndex = 6;
            this.cboProject.ValueMember = StringTable.Get(4916);
            this.cboProject.SelectedIndexChanged += new System.EventHandler(this.LookupCombo_SelectedIndexChanged);
            this.cboProject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LookupCombo_KeyDown);
            this.cboProject.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboProject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LookupCombo_MouseDown);
            // 
            // cboTaxType
            // 
            this.cboTaxType.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19600), this.dvPurchase, StringTable.Get(97968), true));
            this.cboTaxType.DisplayMember = StringTable.Get(4525);
            this.cboTaxType.DropDownWidth = 300;
            this.cboTaxType.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboTaxType.ItemHeight = 18;
            this.cboTaxType.Location = new System.Drawing.Point(155, 230);
            this.cboTaxType.Name = StringTable.Get(20174);
            this.cboTaxType.Size = new System.Drawing.Size(130, 26);
            this.cboTaxType.TabIndex = 5;
            this.cboTaxType.ValueMember = StringTable.Get(4916);
            this.cboTaxType.SelectedIndexChanged += new System.EventHandler(this.LookupCombo_SelectedIndexChanged);
            this.cboTaxType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LookupCombo_KeyDown);
            this.cboTaxType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cboTaxType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LookupCombo_MouseDown);
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(17250), true));
            this.txtTaxAmount.Location = new System.Drawing.Point(155, 201);
            this.txtTaxAmount.Name = StringTable.Get(20164);
            this.txtTaxAmount.ReadOnly = true;
            this.txtTaxAmount.Size = new System.Drawing.Size(130, 26);
            this.txtTaxAmount.TabIndex = 6;
            this.txtTaxAmount.TabStop = false;
            this.txtTaxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxAmount.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            // 
            // txtTaxRate
            // 
            this.txtTaxRate.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20221), true));
            this.txtTaxRate.Location = new System.Drawing.Point(155, 170);
            this.txtTaxRate.Name = StringTable.Get(20205);
            this.txtTaxRate.Size = new System.Drawing.Size(63, 26);
            this.txtTaxRate.TabIndex = 4;
            this.txtTaxRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxRate.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            this.txtTaxRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtTaxRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtTaxRate.Validated += new System.EventHandler(this.Amount_Validated);
            // 
            // txtDiscountAmount
            // 
            this.txtDiscountAmount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20122), true));
            this.txtDiscountAmount.Location = new System.Drawing.Point(155, 140);
            this.txtDiscountAmount.Name = StringTable.Get(20125);
            this.txtDiscountAmount.Size = new System.Drawing.Size(130, 26);
            this.txtDiscountAmount.TabIndex = 3;
            this.txtDiscountAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscountAmount.TextChanged += new System.EventHandler(this.Total_TextChanged);
            this.txtDiscountAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtDiscountAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtDiscount
            // 
            this.txtDiscount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(16512), true));
            this.txtDiscount.Location = new System.Drawing.Point(155, 110);
            this.txtDiscount.Name = StringTable.Get(20106);
            this.txtDiscount.Size = new System.Drawing.Size(130, 26);
            this.txtDiscount.TabIndex = 2;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.TextChanged += new System.EventHandler(this.Amount_TextChanged);
            this.txtDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtDiscount.Validated += new System.EventHandler(this.Amount_Validated);
            // 
            // txtGrossAmount
            // 
            this.txtGrossAmount.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20099), true));
            this.txtGrossAmount.Location = new System.Drawing.Point(155, 80);
            this.txtGrossAmount.Name = StringTable.Get(20159);
            this.txtGrossAmount.Size = new System.Drawing.Size(130, 26);
            this.txtGrossAmount.TabIndex = 1;
            this.txtGrossAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrossAmount.TextChanged += new System.EventHandler(this.Total_TextChanged);
            this.txtGrossAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtGrossAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtQuotationNo
            // 
            this.txtQuotationNo.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvPurchase, StringTable.Get(20148), true));
            this.txtQuotationNo.Location = new System.Drawing.Point(155, 50);
            this.txtQuotationNo.Name = StringTable.Get(20129);
            this.txtQuotationNo.Size = new System.Drawing.Size(184, 26);
            this.txtQuotationNo.TabIndex = 0;
            this.txtQuotationNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.txtQuotationNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtVendorBalance
            // 
            this.txtVendorBalance.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Get(19664), this.dvVendor, StringTable.Get(18782), true));
            this.txtVendorBalance.Location = new System.Drawing.Point(155, 22);
            this.txtVendorBalance.Name = StringTable.Get(18762);
            this.txtVendorBalance.ReadOnly = true;
            this.txtVendorBalance.Size = new System.Drawing.Size(130, 26);
            this.txtVendorBalance.TabIndex = 0;
            this.txtVendorBalance.TabStop = false;
            this.txtVendorBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVendorBalance.TextChanged += new System.EventHandler(this.Total_TextChanged);
            // 
            // dvInventorySerial
            // 
            this.dvInventorySerial.AllowNew = false;
            this.dvInventorySerial.Table = this.dsInventory1.InventorySerial;
            // 
            // dvInventory
            // 
            this.dvInventory.AllowDelete = false;
            this.dvInventory.AllowEdit = false;
            this.dvInventory.AllowNew = false;
            this.dvInventory.Sort = StringTable.Get(4542);
            this.dvInventory.Table = this.dsInventory1.Inventory;
            // 
            // dvMisc1
            // 
            this.dvMisc1.AllowDelete = false;
            this.dvMisc1.AllowEdit = false;
            this.dvMisc1.AllowNew = false;
            this.dvMisc1.RowFilter = StringTable.Get(19432);
            this.dvMisc1.Sort = StringTable.Get(4916);
            this.dvMisc1.Table = this.dsCommon1.MiscTable;
            // 
            // dvMisc2
            // 
            this.dvMisc2.AllowDelete = false;
            this.dvMisc2.AllowEdit = false;
            this.dvMisc2.AllowNew = false;
            this.dvMisc2.RowFilter = StringTable.Get(19353);
            this.dvMisc2.Sort = StringTable.Get(4916);
            this.dvMisc2.Table = this.dsCommon1.MiscTable;
            // 
            // dvTaxTable
            // 
            this.dvTaxTable.AllowDelete = false;
            this.dvTaxTable.AllowEdit = false;
            this.dvTaxTable.AllowNew = false;
            this.dvTaxTable.Sort = StringTable.Get(4916);
            this.dvTaxTable.Table = this.dsCommon1.TaxTable;
            // 
            // dvPOReport
            // 
            this.dvPOReport.Table = this.dsInventory1.POReport;
            // 
            // dvPurchaseList
            // 
            this.dvPurchaseList.Table = this.dsInventory1.Purchase;
            // 
            // picStatus
            // 
            this.picStatus.ErrorImage = null;
            this.picStatus.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(16838))));
            this.picStatus.Location = new System.Drawing.Point(667, 4);
            this.picStatus.MaximumSize = new System.Drawing.Size(26, 26);
            this.picStatus.Name = StringTable.Get(16884);
            this.picStatus.Size = new System.Drawing.Size(26, 26);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatus.TabIndex = 72;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            // 
            // FrmPurchaseOrderRG2C
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(704, 446);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, StringTable.Get(802259));
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(4731))));
            this.Name = StringTable.Get(988801);
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = StringTable.Get(331948);
            this.Text = StringTable.Get(988842);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.ResizeEnd += new System.EventHandler(this.Form_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.Form_BackColorChanged);
            this.Enter += new System.EventHandler(this.Form_Activated);
            this.Move += new System.EventHandler(this.Form_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.accPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTaxCode)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridReceive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReceive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRcvTaxCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRcvDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRcvProject)).EndInit();
            this.tabPageDetails.ResumeLayout(false);
            this.tabPageDetails.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpVendorAddress.ResumeLayout(false);
            this.grpVendorAddress.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
