using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LorveNia;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;

namespace LorveNia
{
	public partial class FrmPurchaseAdj : MDIForm
	{
		/// <summary>
		/// Both detail grids bind dvPurchaseDetail, so an edit in one shows in the other.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseAdj));
			this.dvPurchaseDetail = new System.Data.DataView();
			this.dsInventory1 = new LorveNia.dsInventory();
			this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.AccPanel1 = new LorveNia.AccPanel();
			this.SplitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.lbOrderAdjNum = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.TextAdjNbr = new System.Windows.Forms.TextBox();
			this.btnFindOrderAdj = new System.Windows.Forms.Button();
			this.TextTerms = new System.Windows.Forms.TextBox();
			this.TextRef1 = new System.Windows.Forms.TextBox();
			this.ComboBoxVendID = new System.Windows.Forms.ComboBox();
			this.dvPurchase = new System.Data.DataView();
			this.dvVendor = new System.Data.DataView();
			this.dsCommon1 = new LorveNia.dsCommon();
			this.ListBoxVendorAddr = new System.Windows.Forms.ListBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.DateP = new System.Windows.Forms.DateTimePicker();
			this.btnFindVendor = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			this.XtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.GridControl2 = new DevExpress.XtraGrid.GridControl();
			this.GridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.GridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.GridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.GridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.XtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.GridControl3 = new DevExpress.XtraGrid.GridControl();
			this.GridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.GridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit17 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.GridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.ComboBoxVend = new System.Windows.Forms.ComboBox();
			this.ComboBoxVendAddr = new System.Windows.Forms.ComboBox();
			this.TabPage2 = new System.Windows.Forms.TabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.CheckBoxPending = new System.Windows.Forms.CheckBox();
			this.TextControl = new System.Windows.Forms.TextBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.GridControl1 = new DevExpress.XtraGrid.GridControl();
			this.dvPurchaseEx = new System.Data.DataView();
			this.GridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit21 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit23 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit24 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemTextEdit25 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.GridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemDateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.GridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.GridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RepositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.RepositoryItemTextEdit26 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.dvVend = new System.Data.DataView();
			this.dvPurchEx = new System.Data.DataView();
			this.dvDisc = new System.Data.DataView();
			this.dvPoType = new System.Data.DataView();
			this.dvShipVia = new System.Data.DataView();
			this.dvTax = new System.Data.DataView();
			this.dvTaxCat = new System.Data.DataView();
			this.dvTaxZone = new System.Data.DataView();
			this.dvPrinterLayout = new System.Data.DataView();
			this.dsAccount1 = new LorveNia.dsAccount();
			this.dvPurchEx2 = new System.Data.DataView();
			this.dvVendor2 = new System.Data.DataView();
			((ISupportInitialize)this.dvPurchaseDetail).BeginInit();
			((ISupportInitialize)this.dsInventory1).BeginInit();
			this.TabControl1.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.AccPanel1.SuspendLayout();
			((ISupportInitialize)this.SplitContainerControl1).BeginInit();
			this.SplitContainerControl1.SuspendLayout();
			((ISupportInitialize)this.dvPurchase).BeginInit();
			((ISupportInitialize)this.dvVendor).BeginInit();
			((ISupportInitialize)this.dsCommon1).BeginInit();
			((ISupportInitialize)this.splitContainerControl3).BeginInit();
			this.splitContainerControl3.SuspendLayout();
			((ISupportInitialize)this.XtraTabControl1).BeginInit();
			this.XtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((ISupportInitialize)this.GridControl2).BeginInit();
			((ISupportInitialize)this.GridView3).BeginInit();
			((ISupportInitialize)this.RepositoryItemButtonEdit1).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit3).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit4).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit5).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit6).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit8).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit9).BeginInit();
			((ISupportInitialize)this.RepositoryItemButtonEdit3).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit1).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit12).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit13).BeginInit();
			((ISupportInitialize)this.RepositoryItemDateEdit2).BeginInit();
			((ISupportInitialize)this.RepositoryItemDateEdit2.VistaTimeProperties).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit14).BeginInit();
			this.XtraTabPage2.SuspendLayout();
			((ISupportInitialize)this.GridControl3).BeginInit();
			((ISupportInitialize)this.GridView4).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit15).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit16).BeginInit();
			((ISupportInitialize)this.RepositoryItemButtonEdit4).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit2).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit17).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit18).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit19).BeginInit();
			((ISupportInitialize)this.TextQuantityBac).BeginInit();
			((ISupportInitialize)this.RepositoryItemDateEdit3).BeginInit();
			((ISupportInitialize)this.RepositoryItemDateEdit3.VistaTimeProperties).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit20).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit3).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit4).BeginInit();
			this.TabPage2.SuspendLayout();
			((ISupportInitialize)this.splitContainerControl2).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			((ISupportInitialize)this.GridControl1).BeginInit();
			((ISupportInitialize)this.dvPurchaseEx).BeginInit();
			((ISupportInitialize)this.GridView2).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit5).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit6).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit10).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit11).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit21).BeginInit();
			((ISupportInitialize)this.TextAmount).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit7).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit8).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit23).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit24).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit9).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit25).BeginInit();
			((ISupportInitialize)this.RepositoryItemDateEdit4).BeginInit();
			((ISupportInitialize)this.RepositoryItemDateEdit4.VistaTimeProperties).BeginInit();
			((ISupportInitialize)this.RepositoryItemCheckEdit1).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit10).BeginInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit11).BeginInit();
			((ISupportInitialize)this.RepositoryItemTextEdit26).BeginInit();
			((ISupportInitialize)this.dvVend).BeginInit();
			((ISupportInitialize)this.dvPurchEx).BeginInit();
			((ISupportInitialize)this.dvDisc).BeginInit();
			((ISupportInitialize)this.dvPoType).BeginInit();
			((ISupportInitialize)this.dvShipVia).BeginInit();
			((ISupportInitialize)this.dvTax).BeginInit();
			((ISupportInitialize)this.dvTaxCat).BeginInit();
			((ISupportInitialize)this.dvTaxZone).BeginInit();
			((ISupportInitialize)this.dvPrinterLayout).BeginInit();
			((ISupportInitialize)this.dsAccount1).BeginInit();
			((ISupportInitialize)this.dvPurchEx2).BeginInit();
			((ISupportInitialize)this.dvVendor2).BeginInit();
			this.SuspendLayout();

			// dvPurchaseDetail

			this.dvPurchaseDetail.Table = this.dsInventory1.PurchaseDetail;

			// dsInventory1

			this.dsInventory1.DataSetName = "dsInventory";
			this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

			// TabControl1

			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl1.Location = new System.Drawing.Point(0, 0);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(702, 419);
			this.TabControl1.TabIndex = 0;
			this.TabControl1.TabStop = false;
			this.TabControl1.Click += new System.EventHandler(this.TabControl_SelectedIndexChanged);

			// TabPage1

			this.TabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.TabPage1.Controls.Add(this.AccPanel1);
			this.TabPage1.Location = new System.Drawing.Point(4, 27);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Size = new System.Drawing.Size(694, 388);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "TabPage1";

			// AccPanel1

			this.AccPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.AccPanel1.Controls.Add(this.SplitContainerControl1);
			this.AccPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AccPanel1.Location = new System.Drawing.Point(0, 0);
			this.AccPanel1.Name = "AccPanel1";
			this.AccPanel1.Size = new System.Drawing.Size(694, 388);
			this.AccPanel1.TabIndex = 0;

			// SplitContainerControl1

			this.SplitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.SplitContainerControl1.Appearance.Options.UseBackColor = true;
			this.SplitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.SplitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainerControl1.Horizontal = false;
			this.SplitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.SplitContainerControl1.Name = "SplitContainerControl1";
			this.SplitContainerControl1.Panel1.Controls.Add(this.lbOrderAdjNum);
			this.SplitContainerControl1.Panel1.Controls.Add(this.Label5);
			this.SplitContainerControl1.Panel1.Controls.Add(this.TextAdjNbr);
			this.SplitContainerControl1.Panel1.Controls.Add(this.btnFindOrderAdj);
			this.SplitContainerControl1.Panel1.Controls.Add(this.TextTerms);
			this.SplitContainerControl1.Panel1.Controls.Add(this.TextRef1);
			this.SplitContainerControl1.Panel1.Controls.Add(this.ComboBoxVendID);
			this.SplitContainerControl1.Panel1.Controls.Add(this.ListBoxVendorAddr);
			this.SplitContainerControl1.Panel1.Controls.Add(this.Label3);
			this.SplitContainerControl1.Panel1.Controls.Add(this.DateP);
			this.SplitContainerControl1.Panel1.Controls.Add(this.btnFindVendor);
			this.SplitContainerControl1.Panel1.Controls.Add(this.Label2);
			this.SplitContainerControl1.Panel1.Text = "Panel1";
			this.SplitContainerControl1.Panel2.Controls.Add(this.splitContainerControl3);
			this.SplitContainerControl1.Panel2.Text = "Panel2";
			this.SplitContainerControl1.Size = new System.Drawing.Size(694, 388);
			this.SplitContainerControl1.SplitterPosition = 106;
			this.SplitContainerControl1.TabIndex = 61;
			this.SplitContainerControl1.Text = "SplitContainerControl1";

			// lbOrderAdjNum

			this.lbOrderAdjNum.Location = new System.Drawing.Point(9, 42);
			this.lbOrderAdjNum.Name = "lbOrderAdjNum";
			this.lbOrderAdjNum.Size = new System.Drawing.Size(111, 20);
			this.lbOrderAdjNum.TabIndex = 61;
			this.lbOrderAdjNum.Text = "lbOrderAdjNum";
			this.lbOrderAdjNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// Label5

			this.Label5.Location = new System.Drawing.Point(10, 11);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(111, 20);
			this.Label5.TabIndex = 4;
			this.Label5.Text = "Label5";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// TextAdjNbr

			this.TextAdjNbr.Location = new System.Drawing.Point(126, 9);
			this.TextAdjNbr.Name = "TextAdjNbr";
			this.TextAdjNbr.Size = new System.Drawing.Size(123, 26);
			this.TextAdjNbr.TabIndex = 58;

			// btnFindOrderAdj

			this.btnFindOrderAdj.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnFindOrderAdj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFindOrderAdj.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFindOrderAdj.Image = ((System.Drawing.Image)(resources.GetObject("btnFindOrderAdj.Image")));
			this.btnFindOrderAdj.Location = new System.Drawing.Point(639, 9);
			this.btnFindOrderAdj.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnFindOrderAdj.MinimumSize = new System.Drawing.Size(0, 24);
			this.btnFindOrderAdj.Name = "btnFindOrderAdj";
			this.btnFindOrderAdj.Size = new System.Drawing.Size(29, 24);
			this.btnFindOrderAdj.TabIndex = 42;
			this.btnFindOrderAdj.TabStop = false;
			this.btnFindOrderAdj.UseVisualStyleBackColor = false;
			this.btnFindOrderAdj.Click += new System.EventHandler(this.lblReference_DoubleClick);

			// TextTerms

			this.TextTerms.Location = new System.Drawing.Point(126, 40);
			this.TextTerms.Name = "TextTerms";
			this.TextTerms.Size = new System.Drawing.Size(123, 26);
			this.TextTerms.TabIndex = 0;
			this.TextTerms.TabStop = false;

			// TextRef1

			this.TextRef1.Location = new System.Drawing.Point(373, 38);
			this.TextRef1.Name = "TextRef1";
			this.TextRef1.Size = new System.Drawing.Size(292, 26);
			this.TextRef1.TabIndex = 12;
			this.TextRef1.TabStop = false;
			this.TextRef1.Visible = false;

			// ComboBoxVendID

			this.ComboBoxVendID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "VendID", true));
			this.ComboBoxVendID.DataSource = this.dvVendor;
			this.ComboBoxVendID.DisplayMember = "Name";
			this.ComboBoxVendID.Enabled = false;
			this.ComboBoxVendID.Location = new System.Drawing.Point(373, 9);
			this.ComboBoxVendID.Name = "ComboBoxVendID";
			this.ComboBoxVendID.Size = new System.Drawing.Size(260, 26);
			this.ComboBoxVendID.TabIndex = 0;
			this.ComboBoxVendID.TabStop = false;
			this.ComboBoxVendID.ValueMember = "VendID";

			// dvPurchase

			this.dvPurchase.Table = this.dsInventory1.Purchase;

			// dvVendor

			this.dvVendor.Sort = "VendID";
			this.dvVendor.Table = this.dsCommon1.Vendor;

			// dsCommon1

			this.dsCommon1.DataSetName = "dsCommon";
			this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

			// ListBoxVendorAddr

			this.ListBoxVendorAddr.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			this.ListBoxVendorAddr.ItemHeight = 16;
			this.ListBoxVendorAddr.Location = new System.Drawing.Point(373, 41);
			this.ListBoxVendorAddr.Name = "ListBoxVendorAddr";
			this.ListBoxVendorAddr.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.ListBoxVendorAddr.Size = new System.Drawing.Size(295, 52);
			this.ListBoxVendorAddr.TabIndex = 0;
			this.ListBoxVendorAddr.TabStop = false;
			this.ListBoxVendorAddr.UseTabStops = false;

			// Label3

			this.Label3.Location = new System.Drawing.Point(284, 10);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(82, 20);
			this.Label3.TabIndex = 7;
			this.Label3.Text = "Label3";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// DateP

			this.DateP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DateP.Location = new System.Drawing.Point(126, 71);
			this.DateP.Name = "DateP";
			this.DateP.Size = new System.Drawing.Size(123, 26);
			this.DateP.TabIndex = 55;
			this.DateP.TabStop = false;
			this.DateP.Value = new System.DateTime(2005, 4, 15, 0, 0, 0, 0);

			// btnFindVendor

			this.btnFindVendor.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnFindVendor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFindVendor.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFindVendor.Image = ((System.Drawing.Image)(resources.GetObject("btnFindVendor.Image")));
			this.btnFindVendor.Location = new System.Drawing.Point(255, 9);
			this.btnFindVendor.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnFindVendor.MinimumSize = new System.Drawing.Size(0, 24);
			this.btnFindVendor.Name = "btnFindVendor";
			this.btnFindVendor.Size = new System.Drawing.Size(29, 24);
			this.btnFindVendor.TabIndex = 47;
			this.btnFindVendor.TabStop = false;
			this.btnFindVendor.UseVisualStyleBackColor = false;
			this.btnFindVendor.Click += new System.EventHandler(this.lblBuyer_DoubleClick);

			// Label2

			this.Label2.Location = new System.Drawing.Point(10, 74);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(111, 20);
			this.Label2.TabIndex = 5;
			this.Label2.Text = "Label2";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// splitContainerControl3

			this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl3.Name = "SplitContainerControl3";
			this.splitContainerControl3.Panel1.Controls.Add(this.XtraTabControl1);
			this.splitContainerControl3.Panel1.Text = "Panel1";
			this.splitContainerControl3.Panel2.Controls.Add(this.ComboBoxVend);
			this.splitContainerControl3.Panel2.Controls.Add(this.ComboBoxVendAddr);
			this.splitContainerControl3.Panel2.Text = "Panel2";
			this.splitContainerControl3.Size = new System.Drawing.Size(694, 276);
			this.splitContainerControl3.SplitterPosition = 38;
			this.splitContainerControl3.TabIndex = 0;
			this.splitContainerControl3.Text = "SplitContainerControl3";

			// XtraTabControl1

			this.XtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.XtraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.XtraTabControl1.Name = "XtraTabControl1";
			this.XtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.XtraTabControl1.Size = new System.Drawing.Size(694, 232);
			this.XtraTabControl1.TabIndex = 58;
			this.XtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage1,
				this.XtraTabPage2
			});
			this.XtraTabControl1.TabStop = false;

			// xtraTabPage1

			this.xtraTabPage1.Controls.Add(this.GridControl2);
			this.xtraTabPage1.Name = "XtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(687, 200);
			this.xtraTabPage1.Text = "XtraTabPage1";

			// GridControl2

			this.GridControl2.DataSource = this.dvPurchaseDetail;
			this.GridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridControl2.Location = new System.Drawing.Point(0, 0);
			this.GridControl2.MainView = this.GridView3;
			this.GridControl2.Name = "GridControl2";
			this.GridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemButtonEdit1,
				this.RepositoryItemTextEdit4,
				this.RepositoryItemTextEdit6,
				this.RepositoryItemTextEdit5,
				this.RepositoryItemTextEdit3,
				this.RepositoryItemTextEdit8,
				this.RepositoryItemTextEdit9,
				this.RepositoryItemTextEdit12,
				this.RepositoryItemTextEdit13,
				this.RepositoryItemLookUpEdit1,
				this.RepositoryItemDateEdit2,
				this.RepositoryItemTextEdit14,
				this.RepositoryItemButtonEdit3
			});
			this.GridControl2.Size = new System.Drawing.Size(687, 200);
			this.GridControl2.TabIndex = 0;
			this.GridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.GridView3
			});

			// GridView3

			this.GridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.GridColumn2,
				this.GridColumn3,
				this.GridColumn4,
				this.GridColumn5,
				this.GridColumn6,
				this.GridColumn8,
				this.GridColumn9,
				this.GridColumn10,
				this.GridColumn14,
				this.GridColumn15,
				this.GridColumn16,
				this.GridColumn17,
				this.GridColumn18,
				this.GridColumn19
			});
			this.GridView3.GridControl = this.GridControl2;
			this.GridView3.Name = "GridView3";
			this.GridView3.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.GridView3.OptionsFilter.AllowFilterEditor = false;
			this.GridView3.OptionsNavigation.EnterMoveNextColumn = true;
			this.GridView3.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.GridView3.OptionsView.RowAutoHeight = true;
			this.GridView3.OptionsView.ShowFooter = true;
			this.GridView3.OptionsView.ShowGroupPanel = false;
			this.GridView3.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.DetailGridPopupMenuShowing);

			// GridColumn2

			this.GridColumn2.Caption = "GridColumn2";
			this.GridColumn2.ColumnEdit = this.RepositoryItemButtonEdit1;
			this.GridColumn2.FieldName = "InvtID";
			this.GridColumn2.Name = "GridColumn2";
			this.GridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn2.OptionsFilter.AllowFilter = false;
			this.GridColumn2.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
			this.GridColumn2.Visible = true;
			this.GridColumn2.VisibleIndex = 0;
			this.GridColumn2.Width = 111;

			// RepositoryItemButtonEdit1

			this.RepositoryItemButtonEdit1.AutoHeight = false;
			this.RepositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.RepositoryItemButtonEdit1.Name = "RepositoryItemButtonEdit1";
			this.RepositoryItemButtonEdit1.ValidateOnEnterKey = true;

			// GridColumn3

			this.GridColumn3.Caption = "GridColumn3";
			this.GridColumn3.ColumnEdit = this.RepositoryItemTextEdit3;
			this.GridColumn3.FieldName = "Description";
			this.GridColumn3.Name = "GridColumn3";
			this.GridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn3.OptionsFilter.AllowFilter = false;
			this.GridColumn3.Visible = true;
			this.GridColumn3.VisibleIndex = 1;
			this.GridColumn3.Width = 212;

			// RepositoryItemTextEdit3

			this.RepositoryItemTextEdit3.AutoHeight = false;
			this.RepositoryItemTextEdit3.Name = "RepositoryItemTextEdit3";

			// GridColumn4

			this.GridColumn4.Caption = "GridColumn4";
			this.GridColumn4.ColumnEdit = this.RepositoryItemTextEdit4;
			this.GridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn4.FieldName = "QtyOrd";
			this.GridColumn4.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn4.Name = "GridColumn4";
			this.GridColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn4.OptionsFilter.AllowFilter = false;
			this.GridColumn4.Visible = true;
			this.GridColumn4.VisibleIndex = 2;
			this.GridColumn4.Width = 57;

			// RepositoryItemTextEdit4

			this.RepositoryItemTextEdit4.AutoHeight = false;
			this.RepositoryItemTextEdit4.Name = "RepositoryItemTextEdit4";

			// GridColumn5

			this.GridColumn5.Caption = "GridColumn5";
			this.GridColumn5.ColumnEdit = this.RepositoryItemTextEdit5;
			this.GridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn5.FieldName = "CostPerUnit";
			this.GridColumn5.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn5.Name = "GridColumn5";
			this.GridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn5.OptionsFilter.AllowFilter = false;
			this.GridColumn5.Visible = true;
			this.GridColumn5.VisibleIndex = 3;
			this.GridColumn5.Width = 58;

			// RepositoryItemTextEdit5

			this.RepositoryItemTextEdit5.AutoHeight = false;
			this.RepositoryItemTextEdit5.Name = "RepositoryItemTextEdit5";

			// GridColumn6

			this.GridColumn6.Caption = "GridColumn6";
			this.GridColumn6.ColumnEdit = this.RepositoryItemTextEdit6;
			this.GridColumn6.DisplayFormat.FormatString = "C2";
			this.GridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn6.FieldName = "Amount";
			this.GridColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn6.Name = "GridColumn6";
			this.GridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn6.OptionsFilter.AllowFilter = false;
			this.GridColumn6.Visible = true;
			this.GridColumn6.VisibleIndex = 4;
			this.GridColumn6.Width = 91;

			// RepositoryItemTextEdit6

			this.RepositoryItemTextEdit6.AutoHeight = false;
			this.RepositoryItemTextEdit6.Name = "RepositoryItemTextEdit6";

			// GridColumn8

			this.GridColumn8.Caption = "GridColumn8";
			this.GridColumn8.DisplayFormat.FormatString = "C2";
			this.GridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn8.FieldName = "TranAmt";
			this.GridColumn8.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn8.Name = "GridColumn8";
			this.GridColumn8.OptionsColumn.AllowEdit = false;
			this.GridColumn8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn8.OptionsFilter.AllowFilter = false;
			this.GridColumn8.SummaryItem.DisplayFormat = "{0:n2}";
			this.GridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColumn8.Visible = true;
			this.GridColumn8.VisibleIndex = 5;
			this.GridColumn8.Width = 100;

			// GridColumn9

			this.GridColumn9.Caption = "GridColumn9";
			this.GridColumn9.ColumnEdit = this.RepositoryItemTextEdit8;
			this.GridColumn9.DisplayFormat.FormatString = "C2";
			this.GridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn9.FieldName = "Amount";
			this.GridColumn9.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn9.Name = "GridColumn9";
			this.GridColumn9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn9.OptionsFilter.AllowFilter = false;

			// RepositoryItemTextEdit8

			this.RepositoryItemTextEdit8.AutoHeight = false;
			this.RepositoryItemTextEdit8.Name = "RepositoryItemTextEdit8";

			// GridColumn10

			this.GridColumn10.Caption = "GridColumn10";
			this.GridColumn10.ColumnEdit = this.RepositoryItemTextEdit9;
			this.GridColumn10.DisplayFormat.FormatString = "C2";
			this.GridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn10.FieldName = "CostPerUnit";
			this.GridColumn10.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn10.Name = "GridColumn10";
			this.GridColumn10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn10.OptionsFilter.AllowFilter = false;

			// RepositoryItemTextEdit9

			this.RepositoryItemTextEdit9.AutoHeight = false;
			this.RepositoryItemTextEdit9.Name = "RepositoryItemTextEdit9";

			// GridColumn14

			this.GridColumn14.Caption = "GridColumn14";
			this.GridColumn14.ColumnEdit = this.RepositoryItemButtonEdit3;
			this.GridColumn14.FieldName = "TaskID";
			this.GridColumn14.Name = "GridColumn14";
			this.GridColumn14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn14.OptionsFilter.AllowFilter = false;

			// RepositoryItemButtonEdit3

			this.RepositoryItemButtonEdit3.AutoHeight = false;
			this.RepositoryItemButtonEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.RepositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemButtonEdit3.Name = "RepositoryItemButtonEdit3";

			// GridColumn15

			this.GridColumn15.Caption = "GridColumn15";
			this.GridColumn15.ColumnEdit = this.RepositoryItemLookUpEdit1;
			this.GridColumn15.FieldName = "CostCode";
			this.GridColumn15.Name = "GridColumn15";
			this.GridColumn15.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn15.OptionsFilter.AllowFilter = false;

			// RepositoryItemLookUpEdit1

			this.RepositoryItemLookUpEdit1.AutoHeight = false;
			this.RepositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")
			});
			this.RepositoryItemLookUpEdit1.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit1.Name = "RepositoryItemLookUpEdit1";
			this.RepositoryItemLookUpEdit1.NullText = "";
			this.RepositoryItemLookUpEdit1.ValueMember = "Code";

			// GridColumn16

			this.GridColumn16.Caption = "GridColumn16";
			this.GridColumn16.ColumnEdit = this.RepositoryItemTextEdit12;
			this.GridColumn16.DisplayFormat.FormatString = "C2";
			this.GridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn16.FieldName = "TranAmt";
			this.GridColumn16.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn16.Name = "GridColumn16";
			this.GridColumn16.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn16.OptionsFilter.AllowFilter = false;

			// RepositoryItemTextEdit12

			this.RepositoryItemTextEdit12.AutoHeight = false;
			this.RepositoryItemTextEdit12.Name = "RepositoryItemTextEdit12";

			// GridColumn17

			this.GridColumn17.Caption = "GridColumn17";
			this.GridColumn17.ColumnEdit = this.RepositoryItemTextEdit13;
			this.GridColumn17.DisplayFormat.FormatString = "C2";
			this.GridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn17.FieldName = "LineRef";
			this.GridColumn17.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn17.Name = "GridColumn17";
			this.GridColumn17.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn17.OptionsFilter.AllowFilter = false;

			// RepositoryItemTextEdit13

			this.RepositoryItemTextEdit13.AutoHeight = false;
			this.RepositoryItemTextEdit13.Name = "RepositoryItemTextEdit13";
			this.RepositoryItemTextEdit13.ReadOnly = true;

			// GridColumn18

			this.GridColumn18.Caption = "GridColumn18";
			this.GridColumn18.ColumnEdit = this.RepositoryItemDateEdit2;
			this.GridColumn18.DisplayFormat.FormatString = "d";
			this.GridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GridColumn18.FieldName = "ReqDate";
			this.GridColumn18.Name = "GridColumn18";
			this.GridColumn18.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn18.OptionsFilter.AllowFilter = false;

			// RepositoryItemDateEdit2

			this.RepositoryItemDateEdit2.AutoHeight = false;
			this.RepositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemDateEdit2.Name = "RepositoryItemDateEdit2";
			this.RepositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()
			});

			// GridColumn19

			this.GridColumn19.Caption = "GridColumn19";
			this.GridColumn19.ColumnEdit = this.RepositoryItemTextEdit14;
			this.GridColumn19.FieldName = "Notes";
			this.GridColumn19.Name = "GridColumn19";
			this.GridColumn19.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn19.OptionsFilter.AllowFilter = false;

			// RepositoryItemTextEdit14

			this.RepositoryItemTextEdit14.AutoHeight = false;
			this.RepositoryItemTextEdit14.Name = "RepositoryItemTextEdit14";

			// XtraTabPage2

			this.XtraTabPage2.Controls.Add(this.GridControl3);
			this.XtraTabPage2.Name = "XtraTabPage2";
			this.XtraTabPage2.Size = new System.Drawing.Size(687, 200);
			this.XtraTabPage2.Text = "XtraTabPage2";

			// GridControl3

			this.GridControl3.DataSource = this.dvPurchaseDetail;
			this.GridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridControl3.Location = new System.Drawing.Point(0, 0);
			this.GridControl3.MainView = this.GridView4;
			this.GridControl3.Name = "GridControl3";
			this.GridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemTextEdit15,
				this.RepositoryItemTextEdit16,
				this.RepositoryItemTextEdit17,
				this.RepositoryItemTextEdit18,
				this.RepositoryItemLookUpEdit2,
				this.RepositoryItemDateEdit3,
				this.RepositoryItemTextEdit20,
				this.RepositoryItemButtonEdit4,
				this.RepositoryItemLookUpEdit3,
				this.RepositoryItemTextEdit19,
				this.TextQuantityBac,
				this.RepositoryItemLookUpEdit4
			});
			this.GridControl3.Size = new System.Drawing.Size(687, 200);
			this.GridControl3.TabIndex = 1;
			this.GridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.GridView4
			});

			// GridView4

			this.GridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.GridColumn20,
				this.GridColumn21,
				this.GridColumn22,
				this.GridColumn23,
				this.GridColumn24,
				this.GridColumn25,
				this.GridColumn26,
				this.GridColumn27,
				this.GridColumn28,
				this.GridColumn29,
				this.GridColumn30,
				this.GridColumn31,
				this.GridColumn32
			});
			this.GridView4.GridControl = this.GridControl3;
			this.GridView4.Name = "GridView4";
			this.GridView4.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.GridView4.OptionsFilter.AllowFilterEditor = false;
			this.GridView4.OptionsNavigation.EnterMoveNextColumn = true;
			this.GridView4.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.GridView4.OptionsView.ColumnAutoWidth = false;
			this.GridView4.OptionsView.RowAutoHeight = true;
			this.GridView4.OptionsView.ShowGroupPanel = false;
			this.GridView4.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.DetailGridPopupMenuShowing);

			// GridColumn20

			this.GridColumn20.Caption = "GridColumn20";
			this.GridColumn20.FieldName = "InvtID";
			this.GridColumn20.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			this.GridColumn20.Name = "GridColumn20";
			this.GridColumn20.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn20.OptionsColumn.ReadOnly = true;
			this.GridColumn20.OptionsFilter.AllowFilter = false;
			this.GridColumn20.Visible = true;
			this.GridColumn20.VisibleIndex = 0;
			this.GridColumn20.Width = 111;

			// GridColumn21

			this.GridColumn21.Caption = "GridColumn21";
			this.GridColumn21.ColumnEdit = this.RepositoryItemTextEdit15;
			this.GridColumn21.DisplayFormat.FormatString = "C2";
			this.GridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn21.FieldName = "Amount";
			this.GridColumn21.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn21.Name = "GridColumn21";
			this.GridColumn21.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn21.OptionsFilter.AllowFilter = false;
			this.GridColumn21.Visible = true;
			this.GridColumn21.VisibleIndex = 1;

			// RepositoryItemTextEdit15

			this.RepositoryItemTextEdit15.AutoHeight = false;
			this.RepositoryItemTextEdit15.Name = "RepositoryItemTextEdit15";

			// GridColumn22

			this.GridColumn22.Caption = "GridColumn22";
			this.GridColumn22.ColumnEdit = this.RepositoryItemTextEdit16;
			this.GridColumn22.DisplayFormat.FormatString = "C2";
			this.GridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn22.FieldName = "CostPerUnit";
			this.GridColumn22.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn22.Name = "GridColumn22";
			this.GridColumn22.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn22.OptionsFilter.AllowFilter = false;
			this.GridColumn22.Visible = true;
			this.GridColumn22.VisibleIndex = 2;

			// RepositoryItemTextEdit16

			this.RepositoryItemTextEdit16.AutoHeight = false;
			this.RepositoryItemTextEdit16.Name = "RepositoryItemTextEdit16";

			// GridColumn23

			this.GridColumn23.Caption = "GridColumn23";
			this.GridColumn23.ColumnEdit = this.RepositoryItemButtonEdit4;
			this.GridColumn23.FieldName = "TaskID";
			this.GridColumn23.Name = "GridColumn23";
			this.GridColumn23.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn23.OptionsFilter.AllowFilter = false;
			this.GridColumn23.Visible = true;
			this.GridColumn23.VisibleIndex = 3;

			// RepositoryItemButtonEdit4

			this.RepositoryItemButtonEdit4.AutoHeight = false;
			this.RepositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemButtonEdit4.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.RepositoryItemButtonEdit4.Name = "RepositoryItemButtonEdit4";

			// GridColumn24

			this.GridColumn24.Caption = "GridColumn24";
			this.GridColumn24.ColumnEdit = this.RepositoryItemLookUpEdit2;
			this.GridColumn24.FieldName = "CostCode";
			this.GridColumn24.Name = "GridColumn24";
			this.GridColumn24.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn24.OptionsFilter.AllowFilter = false;
			this.GridColumn24.Visible = true;
			this.GridColumn24.VisibleIndex = 4;

			// RepositoryItemLookUpEdit2

			this.RepositoryItemLookUpEdit2.AutoHeight = false;
			this.RepositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")
			});
			this.RepositoryItemLookUpEdit2.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit2.Name = "RepositoryItemLookUpEdit2";
			this.RepositoryItemLookUpEdit2.NullText = "";
			this.RepositoryItemLookUpEdit2.ValueMember = "Code";

			// GridColumn25

			this.GridColumn25.Caption = "GridColumn25";
			this.GridColumn25.ColumnEdit = this.RepositoryItemTextEdit17;
			this.GridColumn25.DisplayFormat.FormatString = "C2";
			this.GridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn25.FieldName = "TranAmt";
			this.GridColumn25.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn25.Name = "GridColumn25";
			this.GridColumn25.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn25.OptionsFilter.AllowFilter = false;
			this.GridColumn25.Visible = true;
			this.GridColumn25.VisibleIndex = 5;

			// RepositoryItemTextEdit17

			this.RepositoryItemTextEdit17.AutoHeight = false;
			this.RepositoryItemTextEdit17.Name = "RepositoryItemTextEdit17";

			// GridColumn26

			this.GridColumn26.Caption = "GridColumn26";
			this.GridColumn26.ColumnEdit = this.RepositoryItemTextEdit18;
			this.GridColumn26.DisplayFormat.FormatString = "C2";
			this.GridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn26.FieldName = "LineRef";
			this.GridColumn26.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn26.Name = "GridColumn26";
			this.GridColumn26.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn26.OptionsColumn.ReadOnly = true;
			this.GridColumn26.OptionsFilter.AllowFilter = false;
			this.GridColumn26.Visible = true;
			this.GridColumn26.VisibleIndex = 6;

			// RepositoryItemTextEdit18

			this.RepositoryItemTextEdit18.AutoHeight = false;
			this.RepositoryItemTextEdit18.Name = "RepositoryItemTextEdit18";
			this.RepositoryItemTextEdit18.ReadOnly = true;
			this.RepositoryItemTextEdit18.EditValueChanged += new System.EventHandler(this.gridDetail_CellValueChanging);
			this.RepositoryItemTextEdit18.Leave += new System.EventHandler(this.gridDetail_MouseDown);

			// GridColumn27

			this.GridColumn27.Caption = "GridColumn27";
			this.GridColumn27.ColumnEdit = this.RepositoryItemTextEdit19;
			this.GridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn27.FieldName = "QtyOrd";
			this.GridColumn27.Name = "GridColumn27";
			this.GridColumn27.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn27.OptionsColumn.ReadOnly = true;
			this.GridColumn27.OptionsFilter.AllowFilter = false;
			this.GridColumn27.Visible = true;
			this.GridColumn27.VisibleIndex = 7;

			// RepositoryItemTextEdit19

			this.RepositoryItemTextEdit19.AutoHeight = false;
			this.RepositoryItemTextEdit19.Name = "RepositoryItemTextEdit19";

			// GridColumn28

			this.GridColumn28.Caption = "GridColumn28";
			this.GridColumn28.ColumnEdit = this.TextQuantityBac;
			this.GridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn28.FieldName = "QtyRecd";
			this.GridColumn28.Name = "GridColumn28";
			this.GridColumn28.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn28.OptionsColumn.ReadOnly = true;
			this.GridColumn28.OptionsFilter.AllowFilter = false;
			this.GridColumn28.Visible = true;
			this.GridColumn28.VisibleIndex = 8;

			// TextQuantityBac

			this.TextQuantityBac.AutoHeight = false;
			this.TextQuantityBac.Name = "TextQuantityBac";

			// GridColumn29

			this.GridColumn29.Caption = "GridColumn29";
			this.GridColumn29.ColumnEdit = this.RepositoryItemDateEdit3;
			this.GridColumn29.DisplayFormat.FormatString = "d";
			this.GridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GridColumn29.FieldName = "ReqDate";
			this.GridColumn29.Name = "GridColumn29";
			this.GridColumn29.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn29.OptionsFilter.AllowFilter = false;
			this.GridColumn29.Visible = true;
			this.GridColumn29.VisibleIndex = 9;

			// RepositoryItemDateEdit3

			this.RepositoryItemDateEdit3.AutoHeight = false;
			this.RepositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemDateEdit3.Name = "RepositoryItemDateEdit3";
			this.RepositoryItemDateEdit3.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()
			});

			// GridColumn30

			this.GridColumn30.Caption = "GridColumn30";
			this.GridColumn30.ColumnEdit = this.RepositoryItemTextEdit20;
			this.GridColumn30.FieldName = "Notes";
			this.GridColumn30.Name = "GridColumn30";
			this.GridColumn30.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn30.OptionsFilter.AllowFilter = false;
			this.GridColumn30.Visible = true;
			this.GridColumn30.VisibleIndex = 10;

			// RepositoryItemTextEdit20

			this.RepositoryItemTextEdit20.AutoHeight = false;
			this.RepositoryItemTextEdit20.Name = "RepositoryItemTextEdit20";

			// GridColumn31

			this.GridColumn31.Caption = "GridColumn31";
			this.GridColumn31.ColumnEdit = this.RepositoryItemLookUpEdit3;
			this.GridColumn31.FieldName = "ShipAddrID";
			this.GridColumn31.Name = "GridColumn31";
			this.GridColumn31.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn31.OptionsFilter.AllowFilter = false;
			this.GridColumn31.Visible = true;
			this.GridColumn31.VisibleIndex = 11;

			// RepositoryItemLookUpEdit3

			this.RepositoryItemLookUpEdit3.AutoHeight = false;
			this.RepositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")
			});
			this.RepositoryItemLookUpEdit3.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit3.Name = "RepositoryItemLookUpEdit3";
			this.RepositoryItemLookUpEdit3.NullText = "";
			this.RepositoryItemLookUpEdit3.ValueMember = "Code";

			// GridColumn32

			this.GridColumn32.Caption = "GridColumn32";
			this.GridColumn32.ColumnEdit = this.RepositoryItemLookUpEdit4;
			this.GridColumn32.FieldName = "CurrencyID";
			this.GridColumn32.Name = "GridColumn32";
			this.GridColumn32.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn32.OptionsFilter.AllowFilter = false;
			this.GridColumn32.Visible = true;
			this.GridColumn32.VisibleIndex = 12;

			// RepositoryItemLookUpEdit4

			this.RepositoryItemLookUpEdit4.AutoHeight = false;
			this.RepositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")
			});
			this.RepositoryItemLookUpEdit4.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit4.Name = "RepositoryItemLookUpEdit4";
			this.RepositoryItemLookUpEdit4.NullText = "";
			this.RepositoryItemLookUpEdit4.ValueMember = "Code";

			// ComboBoxVend

			this.ComboBoxVend.DisplayMember = "Description";
			this.ComboBoxVend.DropDownWidth = 250;
			this.ComboBoxVend.ForeColor = System.Drawing.Color.Blue;
			this.ComboBoxVend.Location = new System.Drawing.Point(12, 6);
			this.ComboBoxVend.Name = "ComboBoxVend";
			this.ComboBoxVend.Size = new System.Drawing.Size(157, 26);
			this.ComboBoxVend.TabIndex = 8;
			this.ComboBoxVend.ValueMember = "Code";

			// ComboBoxVendAddr

			this.ComboBoxVendAddr.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "ShipAddrID", true));
			this.ComboBoxVendAddr.DisplayMember = "Description";
			this.ComboBoxVendAddr.DropDownWidth = 300;
			this.ComboBoxVendAddr.Enabled = false;
			this.ComboBoxVendAddr.Location = new System.Drawing.Point(175, 6);
			this.ComboBoxVendAddr.Name = "ComboBoxVendAddr";
			this.ComboBoxVendAddr.Size = new System.Drawing.Size(130, 26);
			this.ComboBoxVendAddr.TabIndex = 60;
			this.ComboBoxVendAddr.ValueMember = "Code";

			// TabPage2

			this.TabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.TabPage2.Controls.Add(this.splitContainerControl2);
			this.TabPage2.Location = new System.Drawing.Point(4, 25);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Size = new System.Drawing.Size(694, 390);
			this.TabPage2.TabIndex = 4;
			this.TabPage2.Text = "TabPage2";
			this.TabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);

			// splitContainerControl2

			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl2.Name = "SplitContainerControl2";
			this.splitContainerControl2.Panel1.Controls.Add(this.CheckBoxPending);
			this.splitContainerControl2.Panel1.Controls.Add(this.TextControl);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label11);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			this.splitContainerControl2.Panel2.Controls.Add(this.GridControl1);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(694, 388);
			this.splitContainerControl2.SplitterPosition = 43;
			this.splitContainerControl2.TabIndex = 52;
			this.splitContainerControl2.Text = "SplitContainerControl2";

			// CheckBoxPending

			this.CheckBoxPending.BackColor = System.Drawing.Color.Transparent;
			this.CheckBoxPending.Location = new System.Drawing.Point(81, 8);
			this.CheckBoxPending.Name = "CheckBoxPending";
			this.CheckBoxPending.Size = new System.Drawing.Size(284, 31);
			this.CheckBoxPending.TabIndex = 9;
			this.CheckBoxPending.Text = "Generate GL Transaction From Other Transactions";
			this.CheckBoxPending.UseVisualStyleBackColor = false;

			// TextControl

			this.TextControl.Location = new System.Drawing.Point(575, 8);
			this.TextControl.Name = "TextControl";
			this.TextControl.Size = new System.Drawing.Size(106, 26);
			this.TextControl.TabIndex = 6;
			this.TextControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			// Label11

			this.Label11.BackColor = System.Drawing.Color.Transparent;
			this.Label11.Location = new System.Drawing.Point(453, 11);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(113, 20);
			this.Label11.TabIndex = 7;
			this.Label11.Text = "Label11";
			this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			// GridControl1

			this.GridControl1.DataSource = this.dvPurchaseEx;
			this.GridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridControl1.Location = new System.Drawing.Point(0, 0);
			this.GridControl1.MainView = this.GridView2;
			this.GridControl1.Name = "GridControl1";
			this.GridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.RepositoryItemTextEdit23,
				this.RepositoryItemTextEdit11,
				this.TextAmount,
				this.RepositoryItemLookUpEdit9,
				this.RepositoryItemDateEdit4,
				this.RepositoryItemTextEdit25,
				this.RepositoryItemLookUpEdit5,
				this.RepositoryItemLookUpEdit6,
				this.RepositoryItemTextEdit10,
				this.RepositoryItemTextEdit21,
				this.RepositoryItemLookUpEdit7,
				this.RepositoryItemLookUpEdit8,
				this.RepositoryItemTextEdit24,
				this.RepositoryItemCheckEdit1,
				this.RepositoryItemTextEdit26,
				this.RepositoryItemLookUpEdit10,
				this.RepositoryItemLookUpEdit11
			});
			this.GridControl1.Size = new System.Drawing.Size(694, 339);
			this.GridControl1.TabIndex = 50;
			this.GridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.GridView2
			});
			this.dvPurchaseEx.Table = this.dsInventory1.PurchaseEx;

			// GridView2

			this.GridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.GridColumn11,
				this.GridColumn12,
				this.GridColumn13,
				this.GridColumn33,
				this.GridColumn34,
				this.GridColumn35,
				this.GridColumn36,
				this.GridColumn38,
				this.GridColumn39,
				this.GridColumn40,
				this.GridColumn41,
				this.GridColumn42,
				this.GridColumn43,
				this.GridColumn44,
				this.GridColumn45,
				this.GridColumn46
			});
			this.GridView2.CustomizationFormBounds = new System.Drawing.Rectangle(762, 533, 225, 230);
			this.GridView2.GridControl = this.GridControl1;
			this.GridView2.Name = "GridView2";
			this.GridView2.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.GridView2.OptionsCustomization.AllowSort = false;
			this.GridView2.OptionsFilter.AllowFilterEditor = false;
			this.GridView2.OptionsNavigation.EnterMoveNextColumn = true;
			this.GridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.GridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.GridView2.OptionsView.ShowFooter = true;
			this.GridView2.OptionsView.ShowGroupPanel = false;
			this.GridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridPopupMenuShowing);

			// GridColumn11

			this.GridColumn11.Caption = "GridColumn11";
			this.GridColumn11.ColumnEdit = this.RepositoryItemLookUpEdit5;
			this.GridColumn11.FieldName = "CreditCode";
			this.GridColumn11.Name = "GridColumn11";
			this.GridColumn11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn11.OptionsFilter.AllowFilter = false;
			this.GridColumn11.Visible = true;
			this.GridColumn11.VisibleIndex = 0;
			this.GridColumn11.Width = 51;

			// RepositoryItemLookUpEdit5

			this.RepositoryItemLookUpEdit5.AutoHeight = false;
			this.RepositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 30, "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 200, "Description")
			});
			this.RepositoryItemLookUpEdit5.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit5.Name = "RepositoryItemLookUpEdit5";
			this.RepositoryItemLookUpEdit5.NullText = "";
			this.RepositoryItemLookUpEdit5.PopupWidth = 250;
			this.RepositoryItemLookUpEdit5.ValueMember = "Code";
			this.RepositoryItemLookUpEdit5.EditValueChanged += new System.EventHandler(this.repAccount_EditValueChanged);

			// GridColumn12

			this.GridColumn12.Caption = "GridColumn12";
			this.GridColumn12.ColumnEdit = this.RepositoryItemLookUpEdit6;
			this.GridColumn12.FieldName = "VendID";
			this.GridColumn12.Name = "GridColumn12";
			this.GridColumn12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn12.OptionsFilter.AllowFilter = false;
			this.GridColumn12.Visible = true;
			this.GridColumn12.VisibleIndex = 1;
			this.GridColumn12.Width = 63;

			// RepositoryItemLookUpEdit6

			this.RepositoryItemLookUpEdit6.AutoHeight = false;
			this.RepositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 30, "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 200, "Description")
			});
			this.RepositoryItemLookUpEdit6.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit6.Name = "RepositoryItemLookUpEdit6";
			this.RepositoryItemLookUpEdit6.NullText = "";
			this.RepositoryItemLookUpEdit6.PopupWidth = 250;
			this.RepositoryItemLookUpEdit6.ValueMember = "Code";
			this.RepositoryItemLookUpEdit6.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn13

			this.GridColumn13.Caption = "GridColumn13";
			this.GridColumn13.ColumnEdit = this.RepositoryItemTextEdit10;
			this.GridColumn13.FieldName = "Description";
			this.GridColumn13.Name = "GridColumn13";
			this.GridColumn13.Visible = true;
			this.GridColumn13.VisibleIndex = 2;
			this.GridColumn13.Width = 54;

			// RepositoryItemTextEdit10

			this.RepositoryItemTextEdit10.AutoHeight = false;
			this.RepositoryItemTextEdit10.Name = "RepositoryItemTextEdit10";

			// GridColumn33

			this.GridColumn33.Caption = "GridColumn33";
			this.GridColumn33.ColumnEdit = this.RepositoryItemTextEdit11;
			this.GridColumn33.DisplayFormat.FormatString = "C2";
			this.GridColumn33.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn33.FieldName = "TranAmt";
			this.GridColumn33.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn33.Name = "GridColumn33";
			this.GridColumn33.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn33.OptionsFilter.AllowFilter = false;
			this.GridColumn33.Visible = true;
			this.GridColumn33.VisibleIndex = 3;
			this.GridColumn33.Width = 32;

			// RepositoryItemTextEdit11

			this.RepositoryItemTextEdit11.AutoHeight = false;
			this.RepositoryItemTextEdit11.Name = "RepositoryItemTextEdit11";
			this.RepositoryItemTextEdit11.EditValueChanged += new System.EventHandler(this.gridDetail_CellValueChanging);
			this.RepositoryItemTextEdit11.Leave += new System.EventHandler(this.repQuantity_EditValueChanged);

			// GridColumn34

			this.GridColumn34.Caption = "GridColumn34";
			this.GridColumn34.ColumnEdit = this.RepositoryItemTextEdit21;
			this.GridColumn34.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn34.FieldName = "DrCr";
			this.GridColumn34.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn34.Name = "GridColumn34";
			this.GridColumn34.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn34.OptionsFilter.AllowFilter = false;
			this.GridColumn34.Visible = true;
			this.GridColumn34.VisibleIndex = 4;
			this.GridColumn34.Width = 22;

			// RepositoryItemTextEdit21

			this.RepositoryItemTextEdit21.AutoHeight = false;
			this.RepositoryItemTextEdit21.Name = "RepositoryItemTextEdit21";
			this.RepositoryItemTextEdit21.EditValueChanged += new System.EventHandler(this.gridDetail_CellValueChanging);
			this.RepositoryItemTextEdit21.Leave += new System.EventHandler(this.repPrice_EditValueChanged);

			// GridColumn35

			this.GridColumn35.Caption = "GridColumn35";
			this.GridColumn35.ColumnEdit = this.TextAmount;
			this.GridColumn35.DisplayFormat.FormatString = "C2";
			this.GridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn35.FieldName = "TranAmt";
			this.GridColumn35.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn35.Name = "GridColumn35";
			this.GridColumn35.OptionsColumn.AllowEdit = false;
			this.GridColumn35.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn35.OptionsFilter.AllowFilter = false;
			this.GridColumn35.SummaryItem.DisplayFormat = "{0:n2}";
			this.GridColumn35.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColumn35.Visible = true;
			this.GridColumn35.VisibleIndex = 5;
			this.GridColumn35.Width = 39;

			// TextAmount

			this.TextAmount.AutoHeight = false;
			this.TextAmount.Name = "TextAmount";
			this.TextAmount.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn36

			this.GridColumn36.Caption = "GridColumn36";
			this.GridColumn36.ColumnEdit = this.RepositoryItemLookUpEdit7;
			this.GridColumn36.FieldName = "CFrom";
			this.GridColumn36.Name = "GridColumn36";
			this.GridColumn36.Visible = true;
			this.GridColumn36.VisibleIndex = 6;
			this.GridColumn36.Width = 40;

			// RepositoryItemLookUpEdit7

			this.RepositoryItemLookUpEdit7.AutoHeight = false;
			this.RepositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit7.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 5, "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")
			});
			this.RepositoryItemLookUpEdit7.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit7.Name = "RepositoryItemLookUpEdit7";
			this.RepositoryItemLookUpEdit7.NullText = "";
			this.RepositoryItemLookUpEdit7.PopupWidth = 200;
			this.RepositoryItemLookUpEdit7.ValueMember = "Code";
			this.RepositoryItemLookUpEdit7.EditValueChanged += new System.EventHandler(this.gridDetail_CellValueChanging);
			this.RepositoryItemLookUpEdit7.Leave += new System.EventHandler(this.repCode_EditValueChanged);

			// GridColumn38

			this.GridColumn38.Caption = "GridColumn38";
			this.GridColumn38.ColumnEdit = this.RepositoryItemLookUpEdit8;
			this.GridColumn38.FieldName = "DetTaxType";
			this.GridColumn38.Name = "GridColumn38";
			this.GridColumn38.Visible = true;
			this.GridColumn38.VisibleIndex = 7;
			this.GridColumn38.Width = 32;

			// RepositoryItemLookUpEdit8

			this.RepositoryItemLookUpEdit8.AutoHeight = false;
			this.RepositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit8.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 5, "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")
			});
			this.RepositoryItemLookUpEdit8.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit8.Name = "RepositoryItemLookUpEdit8";
			this.RepositoryItemLookUpEdit8.NullText = "";
			this.RepositoryItemLookUpEdit8.PopupWidth = 200;
			this.RepositoryItemLookUpEdit8.ValueMember = "Code";
			this.RepositoryItemLookUpEdit8.EditValueChanged += new System.EventHandler(this.gridDetail_CellValueChanging);
			this.RepositoryItemLookUpEdit8.Leave += new System.EventHandler(this.gridDetail_MouseDown);

			// GridColumn39

			this.GridColumn39.Caption = "GridColumn39";
			this.GridColumn39.ColumnEdit = this.RepositoryItemTextEdit23;
			this.GridColumn39.DisplayFormat.FormatString = "C2";
			this.GridColumn39.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn39.FieldName = "TaxAmt00";
			this.GridColumn39.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn39.Name = "GridColumn39";
			this.GridColumn39.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn39.OptionsFilter.AllowFilter = false;
			this.GridColumn39.SummaryItem.DisplayFormat = "{0:n2}";
			this.GridColumn39.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.GridColumn39.Visible = true;
			this.GridColumn39.VisibleIndex = 8;
			this.GridColumn39.Width = 29;

			// RepositoryItemTextEdit23

			this.RepositoryItemTextEdit23.AutoHeight = false;
			this.RepositoryItemTextEdit23.Name = "RepositoryItemTextEdit23";
			this.RepositoryItemTextEdit23.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn40

			this.GridColumn40.Caption = "GridColumn40";
			this.GridColumn40.ColumnEdit = this.RepositoryItemTextEdit24;
			this.GridColumn40.DisplayFormat.FormatString = "C2";
			this.GridColumn40.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GridColumn40.FieldName = "LineRef";
			this.GridColumn40.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.GridColumn40.Name = "GridColumn40";
			this.GridColumn40.Visible = true;
			this.GridColumn40.VisibleIndex = 9;
			this.GridColumn40.Width = 50;

			// RepositoryItemTextEdit24

			this.RepositoryItemTextEdit24.AutoHeight = false;
			this.RepositoryItemTextEdit24.Name = "RepositoryItemTextEdit24";

			// GridColumn41

			this.GridColumn41.Caption = "GridColumn41";
			this.GridColumn41.ColumnEdit = this.RepositoryItemLookUpEdit9;
			this.GridColumn41.FieldName = "CurrencyID";
			this.GridColumn41.Name = "GridColumn41";
			this.GridColumn41.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn41.OptionsFilter.AllowFilter = false;
			this.GridColumn41.Visible = true;
			this.GridColumn41.VisibleIndex = 10;
			this.GridColumn41.Width = 45;

			// RepositoryItemLookUpEdit9

			this.RepositoryItemLookUpEdit9.AutoHeight = false;
			this.RepositoryItemLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit9.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 30, "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 200, "Description")
			});
			this.RepositoryItemLookUpEdit9.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit9.Name = "RepositoryItemLookUpEdit9";
			this.RepositoryItemLookUpEdit9.NullText = "";
			this.RepositoryItemLookUpEdit9.PopupWidth = 250;
			this.RepositoryItemLookUpEdit9.ValueMember = "Code";
			this.RepositoryItemLookUpEdit9.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn42

			this.GridColumn42.Caption = "GridColumn42";
			this.GridColumn42.ColumnEdit = this.RepositoryItemTextEdit25;
			this.GridColumn42.FieldName = "CuryMultDiv";
			this.GridColumn42.Name = "GridColumn42";
			this.GridColumn42.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.GridColumn42.OptionsFilter.AllowFilter = false;
			this.GridColumn42.Visible = true;
			this.GridColumn42.VisibleIndex = 11;
			this.GridColumn42.Width = 34;

			// RepositoryItemTextEdit25

			this.RepositoryItemTextEdit25.AutoHeight = false;
			this.RepositoryItemTextEdit25.Name = "RepositoryItemTextEdit25";
			this.RepositoryItemTextEdit25.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn43

			this.GridColumn43.Caption = "GridColumn43";
			this.GridColumn43.ColumnEdit = this.RepositoryItemDateEdit4;
			this.GridColumn43.DisplayFormat.FormatString = "d";
			this.GridColumn43.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GridColumn43.FieldName = "TranDate";
			this.GridColumn43.Name = "GridColumn43";
			this.GridColumn43.Visible = true;
			this.GridColumn43.VisibleIndex = 12;
			this.GridColumn43.Width = 34;

			// RepositoryItemDateEdit4

			this.RepositoryItemDateEdit4.AutoHeight = false;
			this.RepositoryItemDateEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemDateEdit4.Name = "RepositoryItemDateEdit4";
			this.RepositoryItemDateEdit4.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.RepositoryItemDateEdit4.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn44

			this.GridColumn44.Caption = "GridColumn44";
			this.GridColumn44.ColumnEdit = this.RepositoryItemCheckEdit1;
			this.GridColumn44.FieldName = "Posted";
			this.GridColumn44.ImageAlignment = System.Drawing.StringAlignment.Center;
			this.GridColumn44.Name = "GridColumn44";
			this.GridColumn44.Visible = true;
			this.GridColumn44.VisibleIndex = 13;
			this.GridColumn44.Width = 30;

			// RepositoryItemCheckEdit1

			this.RepositoryItemCheckEdit1.AutoHeight = false;
			this.RepositoryItemCheckEdit1.Name = "RepositoryItemCheckEdit1";
			this.RepositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.RepositoryItemCheckEdit1.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn45

			this.GridColumn45.Caption = "GridColumn45";
			this.GridColumn45.ColumnEdit = this.RepositoryItemLookUpEdit10;
			this.GridColumn45.FieldName = "TaskID";
			this.GridColumn45.Name = "GridColumn45";
			this.GridColumn45.Visible = true;
			this.GridColumn45.VisibleIndex = 14;
			this.GridColumn45.Width = 64;

			// RepositoryItemLookUpEdit10

			this.RepositoryItemLookUpEdit10.AutoHeight = false;
			this.RepositoryItemLookUpEdit10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit10.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 5, "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")
			});
			this.RepositoryItemLookUpEdit10.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit10.Name = "RepositoryItemLookUpEdit10";
			this.RepositoryItemLookUpEdit10.NullText = "";
			this.RepositoryItemLookUpEdit10.PopupWidth = 200;
			this.RepositoryItemLookUpEdit10.ValueMember = "Code";
			this.RepositoryItemLookUpEdit10.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// GridColumn46

			this.GridColumn46.Caption = "GridColumn46";
			this.GridColumn46.ColumnEdit = this.RepositoryItemLookUpEdit11;
			this.GridColumn46.FieldName = "InvtID";
			this.GridColumn46.Name = "GridColumn46";
			this.GridColumn46.Visible = true;
			this.GridColumn46.VisibleIndex = 15;
			this.GridColumn46.Width = 54;

			// RepositoryItemLookUpEdit11

			this.RepositoryItemLookUpEdit11.AutoHeight = false;
			this.RepositoryItemLookUpEdit11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.RepositoryItemLookUpEdit11.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 50, "Code"),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 200, "Description")
			});
			this.RepositoryItemLookUpEdit11.DisplayMember = "Description";
			this.RepositoryItemLookUpEdit11.Name = "RepositoryItemLookUpEdit11";
			this.RepositoryItemLookUpEdit11.NullText = "";
			this.RepositoryItemLookUpEdit11.ValueMember = "Code";
			this.RepositoryItemLookUpEdit11.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// RepositoryItemTextEdit26

			this.RepositoryItemTextEdit26.AutoHeight = false;
			this.RepositoryItemTextEdit26.Name = "RepositoryItemTextEdit26";
			this.RepositoryItemTextEdit26.EditValueChanged += new System.EventHandler(this.Header_TextChanged);

			// dvVend

			this.dvVend.AllowDelete = false;
			this.dvVend.AllowEdit = false;
			this.dvVend.AllowNew = false;
			this.dvVend.Sort = "InvtID";
			this.dvVend.Table = this.dsInventory1.Inventory;

			// dvPurchEx

			this.dvPurchEx.AllowDelete = false;
			this.dvPurchEx.AllowEdit = false;
			this.dvPurchEx.AllowNew = false;
			this.dvPurchEx.Table = this.dsCommon1.Vendor;

			// dvDisc

			this.dvDisc.AllowDelete = false;
			this.dvDisc.AllowEdit = false;
			this.dvDisc.AllowNew = false;
			this.dvDisc.Table = this.dsInventory1.Inventory;

			// dvPoType

			this.dvPoType.AllowDelete = false;
			this.dvPoType.AllowEdit = false;
			this.dvPoType.AllowNew = false;
			this.dvPoType.RowFilter = "Field= 'POTYPE'";
			this.dvPoType.Sort = "Code";
			this.dvPoType.Table = this.dsCommon1.MiscTable;

			// dvShipVia

			this.dvShipVia.AllowDelete = false;
			this.dvShipVia.AllowEdit = false;
			this.dvShipVia.AllowNew = false;
			this.dvShipVia.RowFilter = "Type ='SHIPVIA'";
			this.dvShipVia.Sort = "Code";
			this.dvShipVia.Table = this.dsCommon1.TaxTable;

			// dvTax

			this.dvTax.Table = this.dsInventory1.POReport;

			// dvTaxCat

			this.dvTaxCat.AllowDelete = false;
			this.dvTaxCat.AllowEdit = false;
			this.dvTaxCat.AllowNew = false;
			this.dvTaxCat.RowFilter = "Type ='TAXCAT'";
			this.dvTaxCat.Sort = "Code";
			this.dvTaxCat.Table = this.dsCommon1.TaxTable;

			// dvTaxZone

			this.dvTaxZone.Table = this.dsInventory1.PurchaseEx;

			// dvPrinterLayout

			this.dvPrinterLayout.Table = this.dsAccount1.GLTran;

			// dsAccount1

			this.dsAccount1.DataSetName = "dsAccount";
			this.dsAccount1.Locale = new System.Globalization.CultureInfo("En-us");
			this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.dvPurchEx2.Table = this.dsInventory1.PurchaseDetail;
			this.dvVendor2.Sort = "VendID";
			this.dvVendor2.Table = this.dsCommon1.Vendor;

			// FrmPurchaseAdj

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(702, 419);
			this.Controls.Add(this.TabControl1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)222);
			this.HelpProvider1.SetHelpKeyword(this, "POAdjustEntry.htm#POadjustment");
			this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPurchaseAdj";
			this.HelpProvider1.SetShowHelp(this, true);
			this.Tag = "AP";
			this.Text = "Purchase Order Adjustment";
			this.Activated += new System.EventHandler(this.FrmPurchaseAdj_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MyFormClose);
			this.Load += new System.EventHandler(this.FrmPurchaseAdj_Load);
			this.Shown += new System.EventHandler(this.FrmPurchaseAdj_Shown);
			this.BackColorChanged += new System.EventHandler(this.FrmPurchaseAdj_ToolbarClick);
			this.Enter += new System.EventHandler(this.FrmPurchaseAdj_Activated);
			((ISupportInitialize)this.dvPurchaseDetail).EndInit();
			((ISupportInitialize)this.dsInventory1).EndInit();
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.AccPanel1.ResumeLayout(false);
			((ISupportInitialize)this.SplitContainerControl1).EndInit();
			this.SplitContainerControl1.ResumeLayout(false);
			((ISupportInitialize)this.dvPurchase).EndInit();
			((ISupportInitialize)this.dvVendor).EndInit();
			((ISupportInitialize)this.dsCommon1).EndInit();
			((ISupportInitialize)this.splitContainerControl3).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			((ISupportInitialize)this.XtraTabControl1).EndInit();
			this.XtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((ISupportInitialize)this.GridControl2).EndInit();
			((ISupportInitialize)this.GridView3).EndInit();
			((ISupportInitialize)this.RepositoryItemButtonEdit1).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit3).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit4).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit5).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit6).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit8).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit9).EndInit();
			((ISupportInitialize)this.RepositoryItemButtonEdit3).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit1).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit12).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit13).EndInit();
			((ISupportInitialize)this.RepositoryItemDateEdit2.VistaTimeProperties).EndInit();
			((ISupportInitialize)this.RepositoryItemDateEdit2).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit14).EndInit();
			this.XtraTabPage2.ResumeLayout(false);
			((ISupportInitialize)this.GridControl3).EndInit();
			((ISupportInitialize)this.GridView4).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit15).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit16).EndInit();
			((ISupportInitialize)this.RepositoryItemButtonEdit4).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit2).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit17).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit18).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit19).EndInit();
			((ISupportInitialize)this.TextQuantityBac).EndInit();
			((ISupportInitialize)this.RepositoryItemDateEdit3.VistaTimeProperties).EndInit();
			((ISupportInitialize)this.RepositoryItemDateEdit3).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit20).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit3).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit4).EndInit();
			this.TabPage2.ResumeLayout(false);
			((ISupportInitialize)this.splitContainerControl2).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((ISupportInitialize)this.GridControl1).EndInit();
			((ISupportInitialize)this.dvPurchaseEx).EndInit();
			((ISupportInitialize)this.GridView2).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit5).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit6).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit10).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit11).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit21).EndInit();
			((ISupportInitialize)this.TextAmount).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit7).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit8).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit23).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit24).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit9).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit25).EndInit();
			((ISupportInitialize)this.RepositoryItemDateEdit4.VistaTimeProperties).EndInit();
			((ISupportInitialize)this.RepositoryItemDateEdit4).EndInit();
			((ISupportInitialize)this.RepositoryItemCheckEdit1).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit10).EndInit();
			((ISupportInitialize)this.RepositoryItemLookUpEdit11).EndInit();
			((ISupportInitialize)this.RepositoryItemTextEdit26).EndInit();
			((ISupportInitialize)this.dvVend).EndInit();
			((ISupportInitialize)this.dvPurchEx).EndInit();
			((ISupportInitialize)this.dvDisc).EndInit();
			((ISupportInitialize)this.dvPoType).EndInit();
			((ISupportInitialize)this.dvShipVia).EndInit();
			((ISupportInitialize)this.dvTax).EndInit();
			((ISupportInitialize)this.dvTaxCat).EndInit();
			((ISupportInitialize)this.dvTaxZone).EndInit();
			((ISupportInitialize)this.dvPrinterLayout).EndInit();
			((ISupportInitialize)this.dsAccount1).EndInit();
			((ISupportInitialize)this.dvPurchEx2).EndInit();
			((ISupportInitialize)this.dvVendor2).EndInit();
			this.ResumeLayout(false);
		}
	}
}
