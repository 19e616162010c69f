/*
 * Builds three tab pages of controls and grids bound to dataset views.
 */
using DevExpress.XtraEditors;
using System;

namespace LorveNia
{
	public partial class FrmInventoryDis : MDIForm
	{
		/// <summary>
		/// Components stay in init mode until every property and binding is set.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryDis));
			this.dsCommon1 = new dsCommon();
			this.DvInventory = new System.Data.DataView();
			this.dsInventory1 = new dsInventory();
			this.DvInventoryKit = new System.Data.DataView();
			this.DvInventoryFilter = new System.Data.DataView();
			this.DvMiscTable = new System.Data.DataView();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.DvInventoryLookup = new System.Data.DataView();
			this.DvPurchaseDetail = new System.Data.DataView();
			this.DvPurchaseDetailLog = new System.Data.DataView();
			this.BtnWarehouse = new System.Windows.Forms.Button();
			this.CboWarehouse = new System.Windows.Forms.ComboBox();
			this.BtnCusEditList = new System.Windows.Forms.Button();
			this.LblWarehouse = new System.Windows.Forms.Label();
			this.TxtDescription = new System.Windows.Forms.TextBox();
			this.LblInvoicedDate = new System.Windows.Forms.Label();
			this.DtpTrnDate = new System.Windows.Forms.DateTimePicker();
			this.LblDescription = new System.Windows.Forms.Label();
			this.LblInventoryKitNameDis = new System.Windows.Forms.Label();
			this.LblInvoicedNo = new System.Windows.Forms.Label();
			this.TxtCashMethod = new System.Windows.Forms.TextBox();
			this.TxtCurrRate = new System.Windows.Forms.TextBox();
			this.LblInventoryKitNo = new System.Windows.Forms.Label();
			this.LblInvoicedType = new System.Windows.Forms.Label();
			this.CboCurr = new System.Windows.Forms.ComboBox();
			this.TxtTrnNo = new System.Windows.Forms.TextBox();
			this.XtcFrom = new System.Windows.Forms.TabControl();
			this.XtpGeneral = new System.Windows.Forms.TabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.GdlCboKitTrnNo = new DevExpress.XtraEditors.LookUpEdit();
			this.DvInventoryKitDis = new System.Data.DataView();
			this.GcGeneral = new DevExpress.XtraGrid.GridControl();
			this.GvGeneral = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GgcItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrlCboItemCode = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.GvItemCode = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GgcLngID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcSalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcQty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrlQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GgcTotal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcTrnSatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrlCboTrnSatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GgcUnitID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrlCboUnitID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GrtDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.XtpGeneral2 = new System.Windows.Forms.TabPage();
			this.XscGeneral2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.DtpOpenTime = new System.Windows.Forms.DateTimePicker();
			this.LblOpenTime = new System.Windows.Forms.Label();
			this.BtnOpenYearEndTrnLst = new System.Windows.Forms.Button();
			this.LblYearEndTrn = new System.Windows.Forms.Label();
			this.DtpYearEndTrn = new System.Windows.Forms.DateTimePicker();
			this.GcDetail = new DevExpress.XtraGrid.GridControl();
			this.DvInventoryKitLog = new System.Data.DataView();
			this.GvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GgcDetailLngID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcIsKit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrtIsKit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.GgcDetailItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcDetailQty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcCurrID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcDetailSalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcDetailTrnSatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrtCboTrnSatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GgcRemark = new DevExpress.XtraGrid.Columns.GridColumn();
			this.XtpSummary = new System.Windows.Forms.TabPage();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			this.GdlCboFromWarehouse = new DevExpress.XtraEditors.LookUpEdit();
			this.DvInventoryKitDisSummary = new System.Data.DataView();
			this.DvWarehouse = new System.Data.DataView();
			this.GdlCboBarcode = new DevExpress.XtraEditors.LookUpEdit();
			this.DvBarcode = new System.Data.DataView();
			this.TxtPcsUnit = new System.Windows.Forms.TextBox();
			this.LblPcs = new System.Windows.Forms.Label();
			this.LblFromWarehouse = new System.Windows.Forms.Label();
			this.CboStatus = new System.Windows.Forms.ComboBox();
			this.LblStatus = new System.Windows.Forms.Label();
			this.LblBarcodePrintQty = new System.Windows.Forms.Label();
			this.CboPmtTrm = new System.Windows.Forms.ComboBox();
			this.LblPmtTrm = new System.Windows.Forms.Label();
			this.GcOrderPolicy = new DevExpress.XtraGrid.GridControl();
			this.GvOrderPolicy = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GgcFromWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrlCboOrderItemCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GgcOrderItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GgcMagnitude = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrtMagnitude = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.DvItemSet = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)this.dsCommon1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventory).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dsInventory1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryFilter).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvMiscTable).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryLookup).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvPurchaseDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvPurchaseDetailLog).BeginInit();
			this.XtcFrom.SuspendLayout();
			this.XtpGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl2).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.GdlCboKitTrnNo.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKitDis).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GcGeneral).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GvGeneral).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboItemCode).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GvItemCode).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrlQty).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboTrnSatus).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboUnitID).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrtDescription).BeginInit();
			this.XtpGeneral2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.XscGeneral2).BeginInit();
			this.XscGeneral2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.GcDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKitLog).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GvDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrtIsKit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrtCboTrnSatus).BeginInit();
			this.XtpSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl3).BeginInit();
			this.splitContainerControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.GdlCboFromWarehouse.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKitDisSummary).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvWarehouse).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GdlCboBarcode.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvBarcode).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GcOrderPolicy).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GvOrderPolicy).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboOrderItemCode).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GrtMagnitude).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DvItemSet).BeginInit();
			base.SuspendLayout();
			this.dsCommon1.DataSetName = "dsCommon";
			this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.DvInventory.RowFilter = "InvoiceType=3";
			this.DvInventory.Sort = "LngID";
			this.DvInventory.Table = this.dsInventory1.Inventory;
			this.dsInventory1.DataSetName = "dsInventory";
			this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.DvInventoryKit.Table = this.dsInventory1.InventoryKit;
			this.DvInventoryFilter.AllowDelete = false;
			this.DvInventoryFilter.AllowEdit = false;
			this.DvInventoryFilter.AllowNew = false;
			this.DvInventoryFilter.RowFilter = "InvoiceType IN (0, 1, 5) AND (RefInvoiceType IS NULL OR RefInvoiceType <> 3)";
			this.DvInventoryFilter.Sort = "LngID";
			this.DvInventoryFilter.Table = this.dsInventory1.Inventory;
			this.DvMiscTable.AllowDelete = false;
			this.DvMiscTable.AllowEdit = false;
			this.DvMiscTable.AllowNew = false;
			this.DvMiscTable.Table = this.dsCommon1.MiscTable;
			this.DvInventoryLookup.Sort = "LngID";
			this.DvInventoryLookup.Table = this.dsInventory1.Inventory;
			this.DvPurchaseDetail.Table = this.dsInventory1.PurchaseDetail;
			this.DvPurchaseDetailLog.Table = this.dsInventory1.PurchaseDetailLog;
			this.BtnWarehouse.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.BtnWarehouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnWarehouse.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.BtnWarehouse.Image = (System.Drawing.Image)componentResourceManager.GetObject("BtnWarehouse.Image");
			this.BtnWarehouse.Location = new System.Drawing.Point(637, 115);
			this.BtnWarehouse.Name = "BtnWarehouse";
			this.BtnWarehouse.Size = new System.Drawing.Size(23, 24);
			this.BtnWarehouse.TabIndex = 42;
			this.BtnWarehouse.UseVisualStyleBackColor = false;
			this.BtnWarehouse.Click += new System.EventHandler(this.BtnWarehouse_Click);
			this.CboWarehouse.DisplayMember = "Name";
			this.CboWarehouse.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.CboWarehouse.Location = new System.Drawing.Point(535, 115);
			this.CboWarehouse.Name = "CboWarehouse";
			this.CboWarehouse.Size = new System.Drawing.Size(97, 24);
			this.CboWarehouse.TabIndex = 41;
			this.CboWarehouse.TabStop = false;
			this.CboWarehouse.Text = "CboWarehouse";
			this.CboWarehouse.ValueMember = "LngID";
			this.BtnCusEditList.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.BtnCusEditList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnCusEditList.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.BtnCusEditList.Image = (System.Drawing.Image)componentResourceManager.GetObject("BtnCusEditList.Image");
			this.BtnCusEditList.Location = new System.Drawing.Point(606, 53);
			this.BtnCusEditList.Name = "BtnCusEditList";
			this.BtnCusEditList.Size = new System.Drawing.Size(26, 24);
			this.BtnCusEditList.TabIndex = 40;
			this.BtnCusEditList.TabStop = false;
			this.BtnCusEditList.UseVisualStyleBackColor = false;
			this.BtnCusEditList.Click += new System.EventHandler(this.BtnCusEditList_Click);
			this.LblWarehouse.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblWarehouse.Location = new System.Drawing.Point(348, 118);
			this.LblWarehouse.Name = "LblWarehouse";
			this.LblWarehouse.Size = new System.Drawing.Size(122, 17);
			this.LblWarehouse.TabIndex = 37;
			this.LblWarehouse.Text = "LblWarehouse";
			this.LblWarehouse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.TxtDescription.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.TxtDescription.Location = new System.Drawing.Point(473, 54);
			this.TxtDescription.Name = "TxtDescription";
			this.TxtDescription.Size = new System.Drawing.Size(126, 23);
			this.TxtDescription.TabIndex = 1;
			this.TxtDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.LblInvoicedDate.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblInvoicedDate.Location = new System.Drawing.Point(347, 87);
			this.LblInvoicedDate.Name = "LblInvoicedDate";
			this.LblInvoicedDate.Size = new System.Drawing.Size(122, 17);
			this.LblInvoicedDate.TabIndex = 35;
			this.LblInvoicedDate.Text = "LblInvoicedDate";
			this.LblInvoicedDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DtpTrnDate.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.DtpTrnDate.Location = new System.Drawing.Point(473, 84);
			this.DtpTrnDate.Name = "DtpTrnDate";
			this.DtpTrnDate.Size = new System.Drawing.Size(159, 23);
			this.DtpTrnDate.TabIndex = 2;
			this.DtpTrnDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			this.DtpTrnDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.LblDescription.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblDescription.Location = new System.Drawing.Point(348, 56);
			this.LblDescription.Name = "LblDescription";
			this.LblDescription.Size = new System.Drawing.Size(122, 17);
			this.LblDescription.TabIndex = 33;
			this.LblDescription.Text = "LblDescription";
			this.LblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LblInventoryKitNameDis.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblInventoryKitNameDis.Location = new System.Drawing.Point(25, 118);
			this.LblInventoryKitNameDis.Name = "LblInventoryKitNameDis";
			this.LblInventoryKitNameDis.Size = new System.Drawing.Size(137, 17);
			this.LblInventoryKitNameDis.TabIndex = 32;
			this.LblInventoryKitNameDis.Text = "LblInventoryKitNameDis";
			this.LblInventoryKitNameDis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LblInvoicedNo.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblInvoicedNo.Location = new System.Drawing.Point(25, 87);
			this.LblInvoicedNo.Name = "LblInvoicedNo";
			this.LblInvoicedNo.Size = new System.Drawing.Size(137, 17);
			this.LblInvoicedNo.TabIndex = 31;
			this.LblInvoicedNo.Text = "LblInvoicedNo";
			this.LblInvoicedNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.TxtCashMethod.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.TxtCashMethod.Location = new System.Drawing.Point(473, 115);
			this.TxtCashMethod.Name = "TxtCashMethod";
			this.TxtCashMethod.Size = new System.Drawing.Size(57, 23);
			this.TxtCashMethod.TabIndex = 3;
			this.TxtCashMethod.Text = "0.00";
			this.TxtCashMethod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TxtCashMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
			this.TxtCurrRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DvInventory, "CurrRate", true));
			this.TxtCurrRate.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.TxtCurrRate.Location = new System.Drawing.Point(167, 115);
			this.TxtCurrRate.Name = "TxtCurrRate";
			this.TxtCurrRate.ReadOnly = true;
			this.TxtCurrRate.Size = new System.Drawing.Size(167, 23);
			this.TxtCurrRate.TabIndex = 28;
			this.TxtCurrRate.TabStop = false;
			this.TxtCurrRate.Text = "0.00";
			this.TxtCurrRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LblInventoryKitNo.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblInventoryKitNo.Location = new System.Drawing.Point(24, 57);
			this.LblInventoryKitNo.Name = "LblInventoryKitNo";
			this.LblInventoryKitNo.Size = new System.Drawing.Size(137, 17);
			this.LblInventoryKitNo.TabIndex = 4;
			this.LblInventoryKitNo.Text = "LblInventoryKitNo";
			this.LblInventoryKitNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LblInvoicedType.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblInvoicedType.Location = new System.Drawing.Point(24, 25);
			this.LblInvoicedType.Name = "LblInvoicedType";
			this.LblInvoicedType.Size = new System.Drawing.Size(137, 17);
			this.LblInvoicedType.TabIndex = 0;
			this.LblInvoicedType.Text = "LblInvoicedType";
			this.LblInvoicedType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CboCurr.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DvInventory, "CurrID", true));
			this.CboCurr.DisplayMember = "Name";
			this.CboCurr.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.CboCurr.Location = new System.Drawing.Point(167, 54);
			this.CboCurr.Name = "CboCurr";
			this.CboCurr.Size = new System.Drawing.Size(167, 24);
			this.CboCurr.TabIndex = 2;
			this.CboCurr.TabStop = false;
			this.CboCurr.Text = "CboCurr";
			this.CboCurr.ValueMember = "LngID";
			this.TxtTrnNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DvInventory, "TrnNo", true));
			this.TxtTrnNo.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.TxtTrnNo.Location = new System.Drawing.Point(167, 85);
			this.TxtTrnNo.Name = "TxtTrnNo";
			this.TxtTrnNo.ReadOnly = true;
			this.TxtTrnNo.Size = new System.Drawing.Size(167, 23);
			this.TxtTrnNo.TabIndex = 1;
			this.TxtTrnNo.TabStop = false;
			this.TxtTrnNo.Text = "0.00";
			this.TxtTrnNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.XtcFrom.Controls.Add(this.XtpGeneral);
			this.XtcFrom.Controls.Add(this.XtpGeneral2);
			this.XtcFrom.Controls.Add(this.XtpSummary);
			this.XtcFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.XtcFrom.Location = new System.Drawing.Point(0, 0);
			this.XtcFrom.Name = "XtcFrom";
			this.XtcFrom.SelectedIndex = 0;
			this.XtcFrom.Size = new System.Drawing.Size(694, 441);
			this.XtcFrom.TabIndex = 4;
			this.XtcFrom.TabStop = false;
			this.XtcFrom.Click += new System.EventHandler(this.XtcFrom_Click);
			this.XtpGeneral.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.XtpGeneral.Controls.Add(this.splitContainerControl2);
			this.XtpGeneral.Location = new System.Drawing.Point(4, 27);
			this.XtpGeneral.Name = "XtpGeneral";
			this.XtpGeneral.Size = new System.Drawing.Size(686, 410);
			this.XtpGeneral.TabIndex = 0;
			this.XtpGeneral.Text = "XtpGeneral";
			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl2.Name = "XscGeneral";
			this.splitContainerControl2.Panel1.Controls.Add(this.GdlCboKitTrnNo);
			this.splitContainerControl2.Panel1.Controls.Add(this.LblInvoicedType);
			this.splitContainerControl2.Panel1.Controls.Add(this.TxtTrnNo);
			this.splitContainerControl2.Panel1.Controls.Add(this.BtnWarehouse);
			this.splitContainerControl2.Panel1.Controls.Add(this.CboCurr);
			this.splitContainerControl2.Panel1.Controls.Add(this.CboWarehouse);
			this.splitContainerControl2.Panel1.Controls.Add(this.BtnCusEditList);
			this.splitContainerControl2.Panel1.Controls.Add(this.LblInventoryKitNo);
			this.splitContainerControl2.Panel1.Controls.Add(this.LblWarehouse);
			this.splitContainerControl2.Panel1.Controls.Add(this.TxtDescription);
			this.splitContainerControl2.Panel1.Controls.Add(this.TxtCurrRate);
			this.splitContainerControl2.Panel1.Controls.Add(this.LblInvoicedDate);
			this.splitContainerControl2.Panel1.Controls.Add(this.TxtCashMethod);
			this.splitContainerControl2.Panel1.Controls.Add(this.DtpTrnDate);
			this.splitContainerControl2.Panel1.Controls.Add(this.LblInvoicedNo);
			this.splitContainerControl2.Panel1.Controls.Add(this.LblDescription);
			this.splitContainerControl2.Panel1.Controls.Add(this.LblInventoryKitNameDis);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			this.splitContainerControl2.Panel2.Controls.Add(this.GcGeneral);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(686, 410);
			this.splitContainerControl2.SplitterPosition = 151;
			this.splitContainerControl2.TabIndex = 2;
			this.splitContainerControl2.Text = "XscGeneral";
			this.GdlCboKitTrnNo.Location = new System.Drawing.Point(167, 24);
			this.GdlCboKitTrnNo.Name = "GdlCboKitTrnNo";
			this.GdlCboKitTrnNo.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.GdlCboKitTrnNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GdlCboKitTrnNo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LngID", 30, "ID"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 150, "Name"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RefNo", "RefNo"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Qty", "Qty", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Far)
			});
			this.GdlCboKitTrnNo.Properties.DataSource = this.DvInventoryKitDis;
			this.GdlCboKitTrnNo.Properties.DisplayMember = "Name";
			this.GdlCboKitTrnNo.Properties.DropDownRows = 15;
			this.GdlCboKitTrnNo.Properties.NullText = "";
			this.GdlCboKitTrnNo.Properties.ValueMember = "LngID";
			this.GdlCboKitTrnNo.Size = new System.Drawing.Size(277, 22);
			this.GdlCboKitTrnNo.TabIndex = 0;
			this.GdlCboKitTrnNo.EditValueChanged += new System.EventHandler(this.GdlCboKitTrnNo_EditValueChanged);
			this.DvInventoryKitDis.Sort = "LngID";
			this.DvInventoryKitDis.Table = this.dsInventory1.InventoryKitDis;
			this.GcGeneral.DataSource = this.DvInventoryKit;
			this.GcGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GcGeneral.Location = new System.Drawing.Point(0, 0);
			this.GcGeneral.MainView = this.GvGeneral;
			this.GcGeneral.Name = "GcGeneral";
			this.GcGeneral.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.GrlQty,
				this.GrtDescription,
				this.GrlCboItemCode,
				this.GrlCboTrnSatus,
				this.GrlCboUnitID
			});
			this.GcGeneral.Size = new System.Drawing.Size(686, 253);
			this.GcGeneral.TabIndex = 3;
			this.GcGeneral.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.GvGeneral
			});
			this.GvGeneral.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.GgcItemCode,
				this.GgcQty,
				this.GgcTotal,
				this.GgcTrnSatus,
				this.GgcUnitID
			});
			this.GvGeneral.GridControl = this.GcGeneral;
			this.GvGeneral.Name = "GvGeneral";
			this.GvGeneral.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.GvGeneral.OptionsBehavior.Editable = false;
			this.GvGeneral.OptionsFilter.AllowFilterEditor = false;
			this.GvGeneral.OptionsNavigation.EnterMoveNextColumn = true;
			this.GvGeneral.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.GvGeneral.OptionsView.RowAutoHeight = true;
			this.GvGeneral.OptionsView.ShowGroupPanel = false;
			this.GgcItemCode.Caption = "GgcItemCode";
			this.GgcItemCode.ColumnEdit = this.GrlCboItemCode;
			this.GgcItemCode.FieldName = "RefNo";
			this.GgcItemCode.Name = "GgcItemCode";
			this.GgcItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GgcItemCode.OptionsFilter.AllowFilter = false;
			this.GgcItemCode.Visible = true;
			this.GgcItemCode.VisibleIndex = 0;
			this.GgcItemCode.Width = 281;
			this.GrlCboItemCode.AutoHeight = false;
			this.GrlCboItemCode.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.GrlCboItemCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GrlCboItemCode.DataSource = this.DvInventoryLookup;
			this.GrlCboItemCode.DisplayMember = "Name";
			this.GrlCboItemCode.Name = "GrlCboItemCode";
			this.GrlCboItemCode.NullText = "";
			this.GrlCboItemCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.GrlCboItemCode.ValueMember = "LngID";
			this.GrlCboItemCode.View = this.GvItemCode;
			this.GrlCboItemCode.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.GrlCboItemCode_CloseUp);
			this.GrlCboItemCode.EditValueChanged += new System.EventHandler(this.GrlCboItemCode_EditValueChanged);
			this.GrlCboItemCode.Leave += new System.EventHandler(this.GrlCboItemCode_Leave);
			this.GvItemCode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.GgcLngID,
				this.GgcDescription,
				this.GgcSalPrice
			});
			this.GvItemCode.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.GvItemCode.Name = "GvItemCode";
			this.GvItemCode.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.GvItemCode.OptionsView.ShowGroupPanel = false;
			this.GgcLngID.Caption = "GgcLngID";
			this.GgcLngID.FieldName = "LngID";
			this.GgcLngID.Name = "GgcLngID";
			this.GgcLngID.Visible = true;
			this.GgcLngID.VisibleIndex = 0;
			this.GgcLngID.Width = 177;
			this.GgcDescription.Caption = "GgcDescription";
			this.GgcDescription.FieldName = "Name";
			this.GgcDescription.Name = "GgcDescription";
			this.GgcDescription.Visible = true;
			this.GgcDescription.VisibleIndex = 1;
			this.GgcDescription.Width = 374;
			this.GgcSalPrice.Caption = "GgcSalPrice";
			this.GgcSalPrice.DisplayFormat.FormatString = "n2";
			this.GgcSalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GgcSalPrice.FieldName = "TrnNo";
			this.GgcSalPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GgcSalPrice.Name = "GgcSalPrice";
			this.GgcSalPrice.Visible = true;
			this.GgcSalPrice.VisibleIndex = 2;
			this.GgcSalPrice.Width = 116;
			this.GgcQty.Caption = "GgcQty";
			this.GgcQty.ColumnEdit = this.GrlQty;
			this.GgcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GgcQty.FieldName = "Qty";
			this.GgcQty.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GgcQty.Name = "GgcQty";
			this.GgcQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GgcQty.OptionsFilter.AllowFilter = false;
			this.GgcQty.Visible = true;
			this.GgcQty.VisibleIndex = 1;
			this.GgcQty.Width = 112;
			this.GrlQty.AutoHeight = false;
			this.GrlQty.Name = "GrlQty";
			this.GrlQty.EditValueChanged += new System.EventHandler(this.GrlQty_EditValueChanged);
			this.GgcTotal.Caption = "GgcTotal";
			this.GgcTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GgcTotal.FieldName = "Total";
			this.GgcTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GgcTotal.Name = "GgcTotal";
			this.GgcTotal.Visible = true;
			this.GgcTotal.VisibleIndex = 2;
			this.GgcTotal.Width = 96;
			this.GgcTrnSatus.Caption = "GgcTrnSatus";
			this.GgcTrnSatus.ColumnEdit = this.GrlCboTrnSatus;
			this.GgcTrnSatus.FieldName = "TrnSatus";
			this.GgcTrnSatus.Name = "GgcTrnSatus";
			this.GgcTrnSatus.OptionsColumn.AllowEdit = false;
			this.GgcTrnSatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GgcTrnSatus.OptionsFilter.AllowFilter = false;
			this.GgcTrnSatus.Visible = true;
			this.GgcTrnSatus.VisibleIndex = 3;
			this.GgcTrnSatus.Width = 91;
			this.GrlCboTrnSatus.AutoHeight = false;
			this.GrlCboTrnSatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GrlCboTrnSatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")
			});
			this.GrlCboTrnSatus.DisplayMember = "Name";
			this.GrlCboTrnSatus.Name = "GrlCboTrnSatus";
			this.GrlCboTrnSatus.NullText = "";
			this.GrlCboTrnSatus.ShowHeader = false;
			this.GrlCboTrnSatus.ValueMember = "LngID";
			this.GgcUnitID.Caption = "GgcUnitID";
			this.GgcUnitID.ColumnEdit = this.GrlCboUnitID;
			this.GgcUnitID.FieldName = "CurrID";
			this.GgcUnitID.Name = "GgcUnitID";
			this.GgcUnitID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GgcUnitID.Visible = true;
			this.GgcUnitID.VisibleIndex = 4;
			this.GgcUnitID.Width = 85;
			this.GrlCboUnitID.AutoHeight = false;
			this.GrlCboUnitID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GrlCboUnitID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LngID", "LngID"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 100, "Name")
			});
			this.GrlCboUnitID.DisplayMember = "Name";
			this.GrlCboUnitID.Name = "GrlCboUnitID";
			this.GrlCboUnitID.NullText = "";
			this.GrlCboUnitID.ValueMember = "LngID";
			this.GrtDescription.AutoHeight = false;
			this.GrtDescription.Name = "GrtDescription";
			this.XtpGeneral2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.XtpGeneral2.Controls.Add(this.XscGeneral2);
			this.XtpGeneral2.Location = new System.Drawing.Point(4, 25);
			this.XtpGeneral2.Name = "XtpGeneral2";
			this.XtpGeneral2.Size = new System.Drawing.Size(686, 412);
			this.XtpGeneral2.TabIndex = 1;
			this.XtpGeneral2.Text = "XtpGeneral2";
			this.XscGeneral2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.XscGeneral2.Horizontal = false;
			this.XscGeneral2.Location = new System.Drawing.Point(0, 0);
			this.XscGeneral2.Name = "XscGeneral2";
			this.XscGeneral2.Panel1.Controls.Add(this.DtpOpenTime);
			this.XscGeneral2.Panel1.Controls.Add(this.LblOpenTime);
			this.XscGeneral2.Panel1.Controls.Add(this.BtnOpenYearEndTrnLst);
			this.XscGeneral2.Panel1.Controls.Add(this.LblYearEndTrn);
			this.XscGeneral2.Panel1.Controls.Add(this.DtpYearEndTrn);
			this.XscGeneral2.Panel1.Text = "Panel1";
			this.XscGeneral2.Panel2.Controls.Add(this.GcDetail);
			this.XscGeneral2.Panel2.Text = "Panel2";
			this.XscGeneral2.Size = new System.Drawing.Size(686, 412);
			this.XscGeneral2.SplitterPosition = 44;
			this.XscGeneral2.TabIndex = 45;
			this.XscGeneral2.Text = "XscGeneral2";
			this.DtpOpenTime.Location = new System.Drawing.Point(387, 10);
			this.DtpOpenTime.Name = "DtpOpenTime";
			this.DtpOpenTime.Size = new System.Drawing.Size(168, 26);
			this.DtpOpenTime.TabIndex = 12;
			this.LblOpenTime.BackColor = System.Drawing.Color.Transparent;
			this.LblOpenTime.Location = new System.Drawing.Point(299, 10);
			this.LblOpenTime.Name = "LblOpenTime";
			this.LblOpenTime.Size = new System.Drawing.Size(84, 20);
			this.LblOpenTime.TabIndex = 10;
			this.LblOpenTime.Text = "LblOpenTime";
			this.LblOpenTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtnOpenYearEndTrnLst.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.BtnOpenYearEndTrnLst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtnOpenYearEndTrnLst.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.BtnOpenYearEndTrnLst.Image = (System.Drawing.Image)componentResourceManager.GetObject("BtnOpenYearEndTrnLst.Image");
			this.BtnOpenYearEndTrnLst.Location = new System.Drawing.Point(561, 10);
			this.BtnOpenYearEndTrnLst.Name = "BtnOpenYearEndTrnLst";
			this.BtnOpenYearEndTrnLst.Size = new System.Drawing.Size(28, 22);
			this.BtnOpenYearEndTrnLst.TabIndex = 43;
			this.BtnOpenYearEndTrnLst.UseVisualStyleBackColor = false;
			this.BtnOpenYearEndTrnLst.Click += new System.EventHandler(this.BtnOpenYearEndTrnLst_Click);
			this.LblYearEndTrn.BackColor = System.Drawing.Color.Transparent;
			this.LblYearEndTrn.Location = new System.Drawing.Point(39, 10);
			this.LblYearEndTrn.Name = "LblYearEndTrn";
			this.LblYearEndTrn.Size = new System.Drawing.Size(84, 20);
			this.LblYearEndTrn.TabIndex = 11;
			this.LblYearEndTrn.Text = "LblYearEndTrn";
			this.LblYearEndTrn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DtpYearEndTrn.Location = new System.Drawing.Point(127, 10);
			this.DtpYearEndTrn.Name = "DtpYearEndTrn";
			this.DtpYearEndTrn.Size = new System.Drawing.Size(168, 26);
			this.DtpYearEndTrn.TabIndex = 13;
			this.GcDetail.DataSource = this.DvInventoryKitLog;
			this.GcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GcDetail.Location = new System.Drawing.Point(0, 0);
			this.GcDetail.MainView = this.GvDetail;
			this.GcDetail.Name = "GcDetail";
			this.GcDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.GrtCboTrnSatus,
				this.GrtIsKit
			});
			this.GcDetail.Size = new System.Drawing.Size(686, 362);
			this.GcDetail.TabIndex = 44;
			this.GcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.GvDetail
			});
			this.DvInventoryKitLog.AllowNew = false;
			this.DvInventoryKitLog.Table = this.dsInventory1.InventoryKitLog;
			this.GvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.GgcDetailLngID,
				this.GgcIsKit,
				this.GgcDetailItemCode,
				this.GgcDetailQty,
				this.GgcCurrID,
				this.GgcDetailSalPrice,
				this.GgcDetailTrnSatus,
				this.GgcRemark
			});
			this.GvDetail.GridControl = this.GcDetail;
			this.GvDetail.Name = "GvDetail";
			this.GvDetail.OptionsBehavior.Editable = false;
			this.GvDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GvDetail_PopupMenuShowing);
			this.GgcDetailLngID.Caption = "GgcLngID";
			this.GgcDetailLngID.FieldName = "LngID";
			this.GgcDetailLngID.Name = "GgcLngID";
			this.GgcDetailLngID.Visible = true;
			this.GgcDetailLngID.VisibleIndex = 0;
			this.GgcDetailLngID.Width = 77;
			this.GgcIsKit.Caption = "GgcIsKit";
			this.GgcIsKit.ColumnEdit = this.GrtIsKit;
			this.GgcIsKit.FieldName = "IsKit";
			this.GgcIsKit.Name = "GgcIsKit";
			this.GgcIsKit.Visible = true;
			this.GgcIsKit.VisibleIndex = 1;
			this.GgcIsKit.Width = 45;
			this.GrtIsKit.AutoHeight = false;
			this.GrtIsKit.Name = "GrtIsKit";
			this.GrtIsKit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.GgcDetailItemCode.Caption = "GgcItemCode";
			this.GgcDetailItemCode.FieldName = "ItemCode";
			this.GgcDetailItemCode.Name = "GgcItemCode";
			this.GgcDetailItemCode.Visible = true;
			this.GgcDetailItemCode.VisibleIndex = 2;
			this.GgcDetailItemCode.Width = 82;
			this.GgcDetailQty.Caption = "GgcQty";
			this.GgcDetailQty.DisplayFormat.FormatString = "n0";
			this.GgcDetailQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GgcDetailQty.FieldName = "Qty";
			this.GgcDetailQty.Name = "GgcQty";
			this.GgcDetailQty.Visible = true;
			this.GgcDetailQty.VisibleIndex = 3;
			this.GgcDetailQty.Width = 82;
			this.GgcCurrID.Caption = "GgcCurrID";
			this.GgcCurrID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GgcCurrID.FieldName = "Qty";
			this.GgcCurrID.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GgcCurrID.Name = "GgcCurrID";
			this.GgcCurrID.Visible = true;
			this.GgcCurrID.VisibleIndex = 4;
			this.GgcCurrID.Width = 82;
			this.GgcDetailSalPrice.Caption = "GgcSalPrice";
			this.GgcDetailSalPrice.DisplayFormat.FormatString = "n2";
			this.GgcDetailSalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GgcDetailSalPrice.FieldName = "UnitPrice";
			this.GgcDetailSalPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GgcDetailSalPrice.Name = "GgcSalPrice";
			this.GgcDetailSalPrice.Visible = true;
			this.GgcDetailSalPrice.VisibleIndex = 5;
			this.GgcDetailSalPrice.Width = 82;
			this.GgcDetailTrnSatus.Caption = "GgcTrnSatus";
			this.GgcDetailTrnSatus.ColumnEdit = this.GrtCboTrnSatus;
			this.GgcDetailTrnSatus.FieldName = "CurrID";
			this.GgcDetailTrnSatus.Name = "GgcTrnSatus";
			this.GgcDetailTrnSatus.Visible = true;
			this.GgcDetailTrnSatus.VisibleIndex = 6;
			this.GgcDetailTrnSatus.Width = 82;
			this.GrtCboTrnSatus.AutoHeight = false;
			this.GrtCboTrnSatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GrtCboTrnSatus.DisplayMember = "Name";
			this.GrtCboTrnSatus.Name = "GrtCboTrnSatus";
			this.GrtCboTrnSatus.NullText = "";
			this.GrtCboTrnSatus.ValueMember = "LngID";
			this.GgcRemark.Caption = "GgcRemark";
			this.GgcRemark.FieldName = "CboItemCode.Name";
			this.GgcRemark.Name = "GgcRemark";
			this.GgcRemark.Visible = true;
			this.GgcRemark.VisibleIndex = 7;
			this.GgcRemark.Width = 87;
			this.XtpSummary.Controls.Add(this.splitContainerControl3);
			this.XtpSummary.Location = new System.Drawing.Point(4, 25);
			this.XtpSummary.Name = "XtpSummary";
			this.XtpSummary.Padding = new System.Windows.Forms.Padding(3);
			this.XtpSummary.Size = new System.Drawing.Size(686, 412);
			this.XtpSummary.TabIndex = 2;
			this.XtpSummary.Text = "XtpSummary";
			this.XtpSummary.UseVisualStyleBackColor = true;
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(3, 3);
			this.splitContainerControl3.Name = "XscSummary";
			this.splitContainerControl3.Panel1.Controls.Add(this.GdlCboFromWarehouse);
			this.splitContainerControl3.Panel1.Controls.Add(this.GdlCboBarcode);
			this.splitContainerControl3.Panel1.Controls.Add(this.TxtPcsUnit);
			this.splitContainerControl3.Panel1.Controls.Add(this.LblPcs);
			this.splitContainerControl3.Panel1.Controls.Add(this.LblFromWarehouse);
			this.splitContainerControl3.Panel1.Controls.Add(this.CboStatus);
			this.splitContainerControl3.Panel1.Controls.Add(this.LblStatus);
			this.splitContainerControl3.Panel1.Controls.Add(this.LblBarcodePrintQty);
			this.splitContainerControl3.Panel1.Controls.Add(this.CboPmtTrm);
			this.splitContainerControl3.Panel1.Controls.Add(this.LblPmtTrm);
			this.splitContainerControl3.Panel1.Text = "Panel1";
			this.splitContainerControl3.Panel2.Controls.Add(this.GcOrderPolicy);
			this.splitContainerControl3.Panel2.Text = "Panel2";
			this.splitContainerControl3.Size = new System.Drawing.Size(680, 406);
			this.splitContainerControl3.SplitterPosition = 138;
			this.splitContainerControl3.TabIndex = 0;
			this.splitContainerControl3.Text = "XscSummary";
			this.GdlCboFromWarehouse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.DvInventoryKitDisSummary, "RefNo", true));
			this.GdlCboFromWarehouse.Location = new System.Drawing.Point(155, 71);
			this.GdlCboFromWarehouse.Name = "GdlCboFromWarehouse";
			this.GdlCboFromWarehouse.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.GdlCboFromWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GdlCboFromWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LngID", 30, "ID"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 150, "Name")
			});
			this.GdlCboFromWarehouse.Properties.DataSource = this.DvWarehouse;
			this.GdlCboFromWarehouse.Properties.DisplayMember = "Name";
			this.GdlCboFromWarehouse.Properties.DropDownRows = 15;
			this.GdlCboFromWarehouse.Properties.NullText = "";
			this.GdlCboFromWarehouse.Properties.ValueMember = "LngID";
			this.GdlCboFromWarehouse.Size = new System.Drawing.Size(247, 22);
			this.GdlCboFromWarehouse.TabIndex = 58;
			this.DvInventoryKitDisSummary.Table = this.dsInventory1.InventoryKitDis;
			this.DvWarehouse.RowFilter = "InvoiceType=3";
			this.DvWarehouse.Sort = "LngID";
			this.DvWarehouse.Table = this.dsInventory1.Inventory;
			this.GdlCboBarcode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.DvInventoryKitDisSummary, "LngID", true));
			this.GdlCboBarcode.Location = new System.Drawing.Point(155, 43);
			this.GdlCboBarcode.Name = "GdlCboBarcode";
			this.GdlCboBarcode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.GdlCboBarcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GdlCboBarcode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LngID", 30, "ID"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 150, "Name")
			});
			this.GdlCboBarcode.Properties.DataSource = this.DvBarcode;
			this.GdlCboBarcode.Properties.DisplayMember = "Name";
			this.GdlCboBarcode.Properties.DropDownRows = 15;
			this.GdlCboBarcode.Properties.NullText = "";
			this.GdlCboBarcode.Properties.ValueMember = "LngID";
			this.GdlCboBarcode.Size = new System.Drawing.Size(247, 22);
			this.GdlCboBarcode.TabIndex = 57;
			this.DvBarcode.RowFilter = "InvoiceType=3";
			this.DvBarcode.Sort = "LngID";
			this.DvBarcode.Table = this.dsInventory1.Inventory;
			this.TxtPcsUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DvInventoryKitDisSummary, "Qty", true));
			this.TxtPcsUnit.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.TxtPcsUnit.Location = new System.Drawing.Point(155, 108);
			this.TxtPcsUnit.Name = "TxtPcsUnit";
			this.TxtPcsUnit.Size = new System.Drawing.Size(57, 23);
			this.TxtPcsUnit.TabIndex = 56;
			this.TxtPcsUnit.Text = "0.00";
			this.TxtPcsUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.LblPcs.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblPcs.Location = new System.Drawing.Point(12, 108);
			this.LblPcs.Name = "LblPcs";
			this.LblPcs.Size = new System.Drawing.Size(137, 17);
			this.LblPcs.TabIndex = 55;
			this.LblPcs.Text = "LblPcs";
			this.LblPcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LblFromWarehouse.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblFromWarehouse.Location = new System.Drawing.Point(12, 78);
			this.LblFromWarehouse.Name = "LblFromWarehouse";
			this.LblFromWarehouse.Size = new System.Drawing.Size(137, 17);
			this.LblFromWarehouse.TabIndex = 54;
			this.LblFromWarehouse.Text = "LblFromWarehouse";
			this.LblFromWarehouse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CboStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DvInventory, "PmtTrmLngID", true));
			this.CboStatus.DisplayMember = "Name";
			this.CboStatus.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.CboStatus.Location = new System.Drawing.Point(461, 12);
			this.CboStatus.Name = "CboStatus";
			this.CboStatus.Size = new System.Drawing.Size(159, 24);
			this.CboStatus.TabIndex = 51;
			this.CboStatus.TabStop = false;
			this.CboStatus.ValueMember = "LngID";
			this.CboStatus.SelectedIndexChanged += new System.EventHandler(this.CboPmtTrm_SelectedIndexChanged);
			this.LblStatus.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblStatus.Location = new System.Drawing.Point(335, 16);
			this.LblStatus.Name = "LblStatus";
			this.LblStatus.Size = new System.Drawing.Size(122, 17);
			this.LblStatus.TabIndex = 50;
			this.LblStatus.Text = "LblStatus";
			this.LblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LblBarcodePrintQty.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblBarcodePrintQty.Location = new System.Drawing.Point(12, 45);
			this.LblBarcodePrintQty.Name = "LblBarcodePrintQty";
			this.LblBarcodePrintQty.Size = new System.Drawing.Size(137, 17);
			this.LblBarcodePrintQty.TabIndex = 45;
			this.LblBarcodePrintQty.Text = "LblBarcodePrintQty";
			this.LblBarcodePrintQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CboPmtTrm.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.DvInventory, "PmtTrmLngID", true));
			this.CboPmtTrm.DisplayMember = "Name";
			this.CboPmtTrm.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.CboPmtTrm.Location = new System.Drawing.Point(155, 13);
			this.CboPmtTrm.Name = "CboPmtTrm";
			this.CboPmtTrm.Size = new System.Drawing.Size(167, 24);
			this.CboPmtTrm.TabIndex = 47;
			this.CboPmtTrm.TabStop = false;
			this.CboPmtTrm.ValueMember = "LngID";
			this.CboPmtTrm.SelectedIndexChanged += new System.EventHandler(this.CboPmtTrm_SelectedIndexChanged);
			this.LblPmtTrm.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.LblPmtTrm.Location = new System.Drawing.Point(12, 15);
			this.LblPmtTrm.Name = "LblPmtTrm";
			this.LblPmtTrm.Size = new System.Drawing.Size(137, 17);
			this.LblPmtTrm.TabIndex = 48;
			this.LblPmtTrm.Text = "LblPmtTrm";
			this.LblPmtTrm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.GcOrderPolicy.DataSource = this.DvInventoryKitDisSummary;
			this.GcOrderPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GcOrderPolicy.Location = new System.Drawing.Point(0, 0);
			this.GcOrderPolicy.MainView = this.GvOrderPolicy;
			this.GcOrderPolicy.Name = "GcOrderPolicy";
			this.GcOrderPolicy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.GrlCboOrderItemCode,
				this.GrtMagnitude
			});
			this.GcOrderPolicy.Size = new System.Drawing.Size(680, 262);
			this.GcOrderPolicy.TabIndex = 0;
			this.GcOrderPolicy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.GvOrderPolicy
			});
			this.GvOrderPolicy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.GgcFromWarehouse,
				this.GgcOrderItemCode,
				this.GgcMagnitude
			});
			this.GvOrderPolicy.GridControl = this.GcOrderPolicy;
			this.GvOrderPolicy.Name = "GvOrderPolicy";
			this.GvOrderPolicy.OptionsView.ShowGroupPanel = false;
			this.GgcFromWarehouse.Caption = "GgcFromWarehouse";
			this.GgcFromWarehouse.ColumnEdit = this.GrlCboOrderItemCode;
			this.GgcFromWarehouse.FieldName = "LngID";
			this.GgcFromWarehouse.Name = "GgcFromWarehouse";
			this.GgcFromWarehouse.OptionsColumn.AllowEdit = false;
			this.GgcFromWarehouse.Visible = true;
			this.GgcFromWarehouse.VisibleIndex = 0;
			this.GgcFromWarehouse.Width = 266;
			this.GrlCboOrderItemCode.AutoHeight = false;
			this.GrlCboOrderItemCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			});
			this.GrlCboOrderItemCode.DisplayMember = "Name";
			this.GrlCboOrderItemCode.Name = "GrlCboItemCode";
			this.GrlCboOrderItemCode.NullText = "";
			this.GrlCboOrderItemCode.ValueMember = "LngID";
			this.GgcOrderItemCode.Caption = "GgcItemCode";
			this.GgcOrderItemCode.ColumnEdit = this.GrlCboOrderItemCode;
			this.GgcOrderItemCode.FieldName = "RefNo";
			this.GgcOrderItemCode.Name = "GgcItemCode";
			this.GgcOrderItemCode.Visible = true;
			this.GgcOrderItemCode.VisibleIndex = 1;
			this.GgcOrderItemCode.Width = 229;
			this.GgcMagnitude.Caption = "GgcMagnitude";
			this.GgcMagnitude.ColumnEdit = this.GrtMagnitude;
			this.GgcMagnitude.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GgcMagnitude.FieldName = "Qty";
			this.GgcMagnitude.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GgcMagnitude.Name = "GgcMagnitude";
			this.GgcMagnitude.Visible = true;
			this.GgcMagnitude.VisibleIndex = 2;
			this.GgcMagnitude.Width = 61;
			this.GrtMagnitude.AutoHeight = false;
			this.GrtMagnitude.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GrtMagnitude.Name = "GrtMagnitude";
			this.GrtMagnitude.EditValueChanged += new System.EventHandler(this.GrlQty_EditValueChanged);
			this.DvItemSet.Sort = "LngID";
			this.DvItemSet.Table = this.dsInventory1.ItemSet;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			base.ClientSize = new System.Drawing.Size(694, 441);
			base.Controls.Add(this.XtcFrom);
			this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.helpProvider.SetHelpKeyword(this, "Sale.htm#DS");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "FrmInventoryDis";
			this.helpProvider.SetShowHelp(this, true);
			this.Tag = "FrmInventoryKit";
			this.Text = "FrmInventoryDis";
			base.Load += new System.EventHandler(this.FrmInventoryDis_Load);
			base.Shown += new System.EventHandler(this.FrmInventoryDis_Shown);
			base.Activated += new System.EventHandler(this.FrmInventoryDis_Activated);
			this.Enter += new System.EventHandler(this.FrmInventoryDis_Activated);
			base.Closing += new System.ComponentModel.CancelEventHandler(this.FrmInventoryDis_Closing);
			this.BackColorChanged += new System.EventHandler(this.FrmInventoryDis_BackColorChanged);
			((System.ComponentModel.ISupportInitialize)this.dsCommon1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventory).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dsInventory1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryFilter).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvMiscTable).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryLookup).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvPurchaseDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvPurchaseDetailLog).EndInit();
			this.XtcFrom.ResumeLayout(false);
			this.XtpGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl2).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.GdlCboKitTrnNo.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKitDis).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GcGeneral).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GvGeneral).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboItemCode).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GvItemCode).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrlQty).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboTrnSatus).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboUnitID).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrtDescription).EndInit();
			this.XtpGeneral2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.XscGeneral2).EndInit();
			this.XscGeneral2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.GcDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKitLog).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GvDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrtIsKit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrtCboTrnSatus).EndInit();
			this.XtpSummary.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl3).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.GdlCboFromWarehouse.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvInventoryKitDisSummary).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvWarehouse).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GdlCboBarcode.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvBarcode).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GcOrderPolicy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GvOrderPolicy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrlCboOrderItemCode).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GrtMagnitude).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DvItemSet).EndInit();
			base.ResumeLayout(false);
		}
	}
}
