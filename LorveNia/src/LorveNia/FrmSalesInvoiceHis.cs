/*
 * Builds the form's controls: header fields, two non-editable grids sharing the SalesDetail view,
 * billing and tax tabs, and a spreadsheet print tab, mostly bound to the Sales view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using SpreadsheetGear;
using SpreadsheetGear.Advanced.Cells;
using SpreadsheetGear.Charts;
using SpreadsheetGear.Drawing;
using SpreadsheetGear.Shapes;
namespace LorveNia
{
    public partial class FrmSalesInvoiceHis : LorveNia.MDIForm
    {
        /// <summary>
        /// Containers and data sources are suspended or begun first, configured and wired to
        /// handlers, then ended and resumed, so layout and binding settle only once setup
        /// completes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesInvoiceHis));
            dvSalesDetail = new System.Data.DataView();
            dsInventoryData = new LorveNia.dsInventory();
            helpProvider = new System.Windows.Forms.HelpProvider();
            tabControl = new System.Windows.Forms.TabControl();
            tabSalesInvoice = new System.Windows.Forms.TabPage();
            panelInvoice = new LorveNia.AccPanel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnSONumber = new System.Windows.Forms.Button();
            lblInvoiceDate = new System.Windows.Forms.Label();
            dtpDeliveryDate = new System.Windows.Forms.DateTimePicker();
            lblDeliveryDate = new System.Windows.Forms.Label();
            dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            cboSalesMan = new System.Windows.Forms.ComboBox();
            dvSales = new System.Data.DataView();
            dvBuyer = new System.Data.DataView();
            dsCommonData = new LorveNia.dsCommon();
            txtSONumber = new System.Windows.Forms.TextBox();
            chkNtrPo = new System.Windows.Forms.CheckBox();
            lstInfo = new System.Windows.Forms.ListBox();
            cboLocation = new System.Windows.Forms.ComboBox();
            lblBuyer = new System.Windows.Forms.Label();
            dtpDueDate = new System.Windows.Forms.DateTimePicker();
            btnSOLookup = new System.Windows.Forms.Button();
            lblDueDate = new System.Windows.Forms.Label();
            lblSalesMan = new System.Windows.Forms.Label();
            lblSODate = new System.Windows.Forms.Label();
            dtpSODate = new System.Windows.Forms.DateTimePicker();
            lblLocation = new System.Windows.Forms.Label();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabDetails = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridDetail = new DevExpress.XtraGrid.GridControl();
            this.viewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            colItemId = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colExtendedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            colExtraDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colToItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colItemTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxableAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemTotalFC = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colAccountId = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoItemName = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.btnEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoText1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoText2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoText3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoText4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoText5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoText6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoText7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoTextReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            repoText8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repoButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tabPageDetail2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridDetail2 = new DevExpress.XtraGrid.GridControl();
            this.viewDetail2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colItemId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountPercent2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnit2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colExtendedPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscAmt2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxableAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemTotal2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemTotalFC2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAccount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colTax2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupTax = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colTaxAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupTaxCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoDetailText1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoDetailText2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoDetailText3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoDetailTextReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoDetailDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repoDetailText4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoDetailButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoDetailText5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            lblSalesOrderHeader = new System.Windows.Forms.Label();
            lblTaxAmountValue = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            lblTaxValue = new System.Windows.Forms.Label();
            chkTaxInclusive = new System.Windows.Forms.CheckBox();
            lblSalesOrderValue = new System.Windows.Forms.Label();
            cboTax = new System.Windows.Forms.ComboBox();
            lblTotalValue = new System.Windows.Forms.Label();
            lblTotalHeader = new System.Windows.Forms.Label();
            lblTaxAmountHeader = new System.Windows.Forms.Label();
            lblTaxHeader = new System.Windows.Forms.Label();
            tabAdditional = new System.Windows.Forms.TabPage();
            lblNarration = new System.Windows.Forms.Label();
            txtNarration = new System.Windows.Forms.TextBox();
            groupBox4 = new System.Windows.Forms.GroupBox();
            lblDeliveryMan = new System.Windows.Forms.Label();
            lblHelpers = new System.Windows.Forms.Label();
            lblDriverMobile = new System.Windows.Forms.Label();
            lblVehicleNo = new System.Windows.Forms.Label();
            cboDeliveryMan = new System.Windows.Forms.ComboBox();
            cboDriver = new System.Windows.Forms.ComboBox();
            txtDriverMobile = new System.Windows.Forms.TextBox();
            txtVehicleNo = new System.Windows.Forms.TextBox();
            grpColour = new System.Windows.Forms.GroupBox();
            lblPrintColour = new System.Windows.Forms.Label();
            cboPrintColour = new System.Windows.Forms.ComboBox();
            txtPanelColor = new System.Windows.Forms.TextBox();
            txtSpecialColour = new System.Windows.Forms.TextBox();
            txtSpecialPrint = new System.Windows.Forms.TextBox();
            txtFrontSideColour = new System.Windows.Forms.TextBox();
            txtBackCoverSideColour = new System.Windows.Forms.TextBox();
            txtSignBoardSideColour = new System.Windows.Forms.TextBox();
            txtSignBoardTopColour = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            lblPointId = new System.Windows.Forms.Label();
            txtPointId = new System.Windows.Forms.TextBox();
            lblInvoiceType = new System.Windows.Forms.Label();
            cboInvoiceType = new System.Windows.Forms.ComboBox();
            txtCashAmount = new System.Windows.Forms.TextBox();
            lblPaidId = new System.Windows.Forms.Label();
            cboCash = new System.Windows.Forms.ComboBox();
            lblDiscountAccount = new System.Windows.Forms.Label();
            lblFreightType = new System.Windows.Forms.Label();
            lblLocationTo = new System.Windows.Forms.Label();
            lblTotalTax = new System.Windows.Forms.Label();
            lblFreightAmount = new System.Windows.Forms.Label();
            lblTotalTransAmount = new System.Windows.Forms.Label();
            lblCurrencyRate = new System.Windows.Forms.Label();
            lblCurrencyName = new System.Windows.Forms.Label();
            lblTotalAmount = new System.Windows.Forms.Label();
            lblReferenceNo = new System.Windows.Forms.Label();
            cboDiscountAccount = new System.Windows.Forms.ComboBox();
            cboFreightType = new System.Windows.Forms.ComboBox();
            cboLocationTo = new System.Windows.Forms.ComboBox();
            txtTaxAmount = new System.Windows.Forms.TextBox();
            txtFreightAmount = new System.Windows.Forms.TextBox();
            txtTotalTransAmount = new System.Windows.Forms.TextBox();
            txtCurrencyRate = new System.Windows.Forms.TextBox();
            txtCurrencyName = new System.Windows.Forms.TextBox();
            txtInvoiceAmount = new System.Windows.Forms.TextBox();
            txtReferenceNo = new System.Windows.Forms.TextBox();
            tabTax = new System.Windows.Forms.TabPage();
            this.splitTax = new DevExpress.XtraEditors.SplitContainerControl();
            dtpTaxTo = new System.Windows.Forms.DateTimePicker();
            lblTaxTo = new System.Windows.Forms.Label();
            dtpTaxFrom = new System.Windows.Forms.DateTimePicker();
            lblTaxFrom = new System.Windows.Forms.Label();
            this.btnTaxRefresh = new System.Windows.Forms.Button();
            this.gridTax = new DevExpress.XtraGrid.GridControl();
            this.dvTaxData = new System.Data.DataView();
            this.dsAccountData = new LorveNia.dsAccount();
            this.viewTax = new DevExpress.XtraGrid.Views.Grid.GridView();
            colTaxInvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxLedgerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxAmountValue = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxId = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxDebitId = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxOtherId = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxLineNo = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxTotalFC = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxSalesClerk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupEmployee = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dvEmployee = new System.Data.DataView();
            colTaxDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxInventory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupInventory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colTaxReferenceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            tabPrintView = new System.Windows.Forms.TabPage();
            this.workbookView = new SpreadsheetGear.Windows.Forms.WorkbookView();
            this.formulaBar = new SpreadsheetGear.Windows.Forms.FormulaBar();
            this.panelPrint = new LorveNia.AccPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.dvInventory = new System.Data.DataView();
            this.dvTaxType = new System.Data.DataView();
            this.dvFreightType = new System.Data.DataView();
            this.dvTaxTable = new System.Data.DataView();
            this.dvSOReport = new System.Data.DataView();
            this.dsInventoryReport = new LorveNia.dsInventoryR();
            this.dvBuyerReport = new System.Data.DataView();
            this.dvSalesReport = new System.Data.DataView();
            this.dvSalesDetailReport = new System.Data.DataView();
            this.picBuyerStatus = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryData)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabSalesInvoice.SuspendLayout();
            this.panelInvoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommonData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetails)).BeginInit();
            this.tabDetails.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTextReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoButton)).BeginInit();
            this.tabPageDetail2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupTaxCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailTextReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
            this.tabAdditional.SuspendLayout();
            groupBox4.SuspendLayout();
            this.grpColour.SuspendLayout();
            groupBox2.SuspendLayout();
            this.tabTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTax)).BeginInit();
            this.splitTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccountData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupInventory)).BeginInit();
            this.tabPrintView.SuspendLayout();
            this.panelPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvFreightType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyerReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetailReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBuyerStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // dvSalesDetail
            // 
            this.dvSalesDetail.Table = this.dsInventoryData.SalesDetail;
            // 
            // dsInventoryData
            // 
            this.dsInventoryData.DataSetName = "dsInventory";
            this.dsInventoryData.Locale = new System.Globalization.CultureInfo("en-SG");
            this.dsInventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSalesInvoice);
            this.tabControl.Controls.Add(this.tabAdditional);
            this.tabControl.Controls.Add(this.tabTax);
            this.tabControl.Controls.Add(this.tabPrintView);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "gve";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(703, 452);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            this.tabControl.Click += new System.EventHandler(this.tabControl_Click);
            // 
            // tabSalesInvoice
            // 
            this.tabSalesInvoice.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabSalesInvoice.Controls.Add(this.panelInvoice);
            this.tabSalesInvoice.Location = new System.Drawing.Point(4, 27);
            this.tabSalesInvoice.Name = "gvf";
            this.tabSalesInvoice.Size = new System.Drawing.Size(695, 421);
            this.tabSalesInvoice.TabIndex = 0;
            this.tabSalesInvoice.Text = "Sales Invoice";
            this.tabSalesInvoice.UseVisualStyleBackColor = true;
            // 
            // panelInvoice
            // 
            this.panelInvoice.Controls.Add(this.splitContainerControl2);
            this.panelInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInvoice.Location = new System.Drawing.Point(0, 0);
            this.panelInvoice.Name = "gvh";
            this.panelInvoice.Size = new System.Drawing.Size(695, 421);
            this.panelInvoice.TabIndex = 0;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.cboSalesMan);
            this.splitContainerControl2.Panel1.Controls.Add(this.picBuyerStatus);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnSONumber);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblInvoiceDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDeliveryDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDeliveryDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpInvoiceDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.txtSONumber);
            this.splitContainerControl2.Panel1.Controls.Add(this.chkNtrPo);
            this.splitContainerControl2.Panel1.Controls.Add(this.lstInfo);
            this.splitContainerControl2.Panel1.Controls.Add(this.cboLocation);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblBuyer);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDueDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnSOLookup);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDueDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblSalesMan);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblSODate);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpSODate);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblLocation);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(695, 421);
            this.splitContainerControl2.SplitterPosition = 136;
            this.splitContainerControl2.TabIndex = 44;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // btnSONumber
            // 
            this.btnSONumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSONumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSONumber.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSONumber.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSONumber.Image = ((System.Drawing.Image)(resources.GetObject("gyj.Image")));
            this.btnSONumber.Location = new System.Drawing.Point(362, 102);
            this.btnSONumber.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnSONumber.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnSONumber.Name = "gyj";
            this.btnSONumber.Size = new System.Drawing.Size(29, 24);
            this.btnSONumber.TabIndex = 53;
            this.btnSONumber.TabStop = false;
            this.btnSONumber.UseVisualStyleBackColor = false;
            this.btnSONumber.Click += new System.EventHandler(this.btnSONumber_Click);
            // 
            // lblInvoiceDate
            // 
            lblInvoiceDate.Location = new System.Drawing.Point(3, 13);
            lblInvoiceDate.Name = "gvk";
            lblInvoiceDate.Size = new System.Drawing.Size(120, 20);
            lblInvoiceDate.TabIndex = 4;
            lblInvoiceDate.Text = "Invoice Date";
            lblInvoiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDeliveryDate
            // 
            this.dtpDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDeliveryDate.Location = new System.Drawing.Point(129, 71);
            this.dtpDeliveryDate.Name = "gxz";
            this.dtpDeliveryDate.Size = new System.Drawing.Size(128, 26);
            this.dtpDeliveryDate.TabIndex = 1;
            // 
            // lblDeliveryDate
            // 
            lblDeliveryDate.Location = new System.Drawing.Point(261, 76);
            lblDeliveryDate.Name = "gyi";
            lblDeliveryDate.Size = new System.Drawing.Size(116, 20);
            lblDeliveryDate.TabIndex = 52;
            lblDeliveryDate.Text = "Delivery Date";
            lblDeliveryDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInvoiceDate.Location = new System.Drawing.Point(129, 11);
            this.dtpInvoiceDate.Name = "gxu";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(128, 26);
            this.dtpInvoiceDate.TabIndex = 0;
            this.dtpInvoiceDate.TabStop = false;
            // 
            // cboSalesMan
            // 
            this.cboSalesMan.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "Employee_Id", true));
            this.cboSalesMan.DataSource = this.dvBuyer;
            this.cboSalesMan.DisplayMember = "Employee_Name";
            this.cboSalesMan.Enabled = false;
            this.cboSalesMan.Location = new System.Drawing.Point(407, 42);
            this.cboSalesMan.Name = "gvj";
            this.cboSalesMan.Size = new System.Drawing.Size(273, 26);
            this.cboSalesMan.TabIndex = 0;
            this.cboSalesMan.TabStop = false;
            this.cboSalesMan.ValueMember = "Employee_Id";
            this.cboSalesMan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboSalesMan_KeyDown);
            this.cboSalesMan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
            this.cboSalesMan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReadOnly_MouseDown);
            // 
            // dvSales
            // 
            this.dvSales.Table = this.dsInventoryData.Sales;
            // 
            // dvBuyer
            // 
            this.dvBuyer.Sort = "Employee_Id";
            this.dvBuyer.Table = this.dsCommonData.Buyer;
            // 
            // dsCommonData
            // 
            this.dsCommonData.DataSetName = "dsCommon";
            this.dsCommonData.Locale = new System.Globalization.CultureInfo("fr-FR");
            this.dsCommonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtSONumber
            // 
            this.txtSONumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "SONumber", true));
            this.txtSONumber.Location = new System.Drawing.Point(261, 102);
            this.txtSONumber.Name = "gvp";
            this.txtSONumber.Size = new System.Drawing.Size(99, 26);
            this.txtSONumber.TabIndex = 2;
            // 
            // chkNtrPo
            // 
            chkNtrPo.Location = new System.Drawing.Point(567, 10);
            chkNtrPo.Name = "gye";
            chkNtrPo.Size = new System.Drawing.Size(115, 23);
            chkNtrPo.TabIndex = 51;
            chkNtrPo.Text = "NTR/PO ";
            chkNtrPo.CheckedChanged += new System.EventHandler(this.chkNtrPo_CheckedChanged);
            // 
            // lstInfo
            // 
            this.lstInfo.IntegralHeight = false;
            this.lstInfo.ItemHeight = 18;
            this.lstInfo.Location = new System.Drawing.Point(407, 74);
            this.lstInfo.Name = "gxt";
            this.lstInfo.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstInfo.Size = new System.Drawing.Size(273, 54);
            this.lstInfo.TabIndex = 0;
            this.lstInfo.TabStop = false;
            this.lstInfo.UseTabStops = false;
            // 
            // cboLocation
            // 
            this.cboLocation.DataSource = this.dvSales;
            this.cboLocation.DisplayMember = "Location_Id";
            this.cboLocation.Location = new System.Drawing.Point(129, 41);
            this.cboLocation.Name = "gvi";
            this.cboLocation.Size = new System.Drawing.Size(128, 26);
            this.cboLocation.TabIndex = 0;
            this.cboLocation.ValueMember = "Location_Id";
            this.cboLocation.SelectedIndexChanged += new System.EventHandler(this.cboLocation_SelectedIndexChanged);
            this.cboLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboLocation_KeyDown);
            this.cboLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboLocation_KeyPress);
            // 
            // lblBuyer
            // 
            lblBuyer.Location = new System.Drawing.Point(3, 73);
            lblBuyer.Name = "gvo";
            lblBuyer.Size = new System.Drawing.Size(120, 20);
            lblBuyer.TabIndex = 9;
            lblBuyer.Text = "Buyer";
            lblBuyer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDueDate.Location = new System.Drawing.Point(129, 102);
            this.dtpDueDate.Name = "gya";
            this.dtpDueDate.Size = new System.Drawing.Size(128, 26);
            this.dtpDueDate.TabIndex = 50;
            // 
            // btnSOLookup
            // 
            this.btnSOLookup.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSOLookup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSOLookup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSOLookup.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSOLookup.Image = ((System.Drawing.Image)(resources.GetObject("gxx.Image")));
            this.btnSOLookup.Location = new System.Drawing.Point(528, 11);
            this.btnSOLookup.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnSOLookup.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnSOLookup.Name = "gxx";
            this.btnSOLookup.Size = new System.Drawing.Size(29, 24);
            this.btnSOLookup.TabIndex = 45;
            this.btnSOLookup.TabStop = false;
            this.btnSOLookup.UseVisualStyleBackColor = false;
            this.btnSOLookup.Click += new System.EventHandler(this.btnSOLookup_Click);
            // 
            // lblDueDate
            // 
            lblDueDate.Location = new System.Drawing.Point(3, 104);
            lblDueDate.Name = "gvl";
            lblDueDate.Size = new System.Drawing.Size(120, 20);
            lblDueDate.TabIndex = 5;
            lblDueDate.Text = "Due Date";
            lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSalesMan
            // 
            lblSalesMan.Location = new System.Drawing.Point(264, 43);
            lblSalesMan.Name = "gvn";
            lblSalesMan.Size = new System.Drawing.Size(133, 20);
            lblSalesMan.TabIndex = 7;
            lblSalesMan.Text = "Sales Man";
            lblSalesMan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSODate
            // 
            lblSODate.Location = new System.Drawing.Point(264, 13);
            lblSODate.Name = "gxw";
            lblSODate.Size = new System.Drawing.Size(133, 20);
            lblSODate.TabIndex = 48;
            lblSODate.Text = "SO Date";
            lblSODate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpSODate
            // 
            this.dtpSODate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSODate.Location = new System.Drawing.Point(407, 11);
            this.dtpSODate.Name = "gxy";
            this.dtpSODate.Size = new System.Drawing.Size(115, 26);
            this.dtpSODate.TabIndex = 46;
            this.dtpSODate.TabStop = false;
            this.dtpSODate.Value = new System.DateTime(2005, 4, 15, 0, 0, 0, 0);
            // 
            // lblLocation
            // 
            lblLocation.Location = new System.Drawing.Point(3, 43);
            lblLocation.Name = "gvm";
            lblLocation.Size = new System.Drawing.Size(120, 20);
            lblLocation.TabIndex = 6;
            lblLocation.Text = "Location";
            lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.tabDetails);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(lblSalesOrderHeader);
            this.splitContainerControl3.Panel2.Controls.Add(lblTaxAmountValue);
            this.splitContainerControl3.Panel2.Controls.Add(checkBox1);
            this.splitContainerControl3.Panel2.Controls.Add(lblTaxValue);
            this.splitContainerControl3.Panel2.Controls.Add(chkTaxInclusive);
            this.splitContainerControl3.Panel2.Controls.Add(lblSalesOrderValue);
            this.splitContainerControl3.Panel2.Controls.Add(cboTax);
            this.splitContainerControl3.Panel2.Controls.Add(lblTotalValue);
            this.splitContainerControl3.Panel2.Controls.Add(lblTotalHeader);
            this.splitContainerControl3.Panel2.Controls.Add(lblTaxAmountHeader);
            this.splitContainerControl3.Panel2.Controls.Add(lblTaxHeader);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(695, 280);
            this.splitContainerControl3.SplitterPosition = 61;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // tabDetails
            // 
            this.tabDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetails.Location = new System.Drawing.Point(0, 0);
            this.tabDetails.Name = "gzr";
            this.tabDetails.SelectedTabPage = this.xtraTabPage1;
            this.tabDetails.Size = new System.Drawing.Size(695, 214);
            this.tabDetails.TabIndex = 42;
            this.tabDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tabPageDetail2});
            this.tabDetails.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridDetail);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(689, 183);
            this.xtraTabPage1.Text = "Page1";
            // 
            // gridDetail
            // 
            this.gridDetail.DataSource = this.dvSalesDetail;
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail.Location = new System.Drawing.Point(0, 0);
            this.gridDetail.MainView = this.viewDetail;
            this.gridDetail.Name = "gzs";
            this.gridDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnEditItem,
            this.repoText1,
            this.repoText2,
            this.repoText3,
            this.repoText4,
            this.repoText5,
            this.repoText6,
            this.repoText7,
            this.repoTextReadOnly,
            this.lookupItem,
            this.repoDate,
            this.repoText8,
            this.repoButton,
            this.memoItemName});
            this.gridDetail.Size = new System.Drawing.Size(689, 183);
            this.gridDetail.TabIndex = 0;
            this.gridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDetail});
            // 
            // viewDetail
            // 
            this.viewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colItemId,
            colItemDescription,
            colQuantity,
            colUnit,
            colUnitPrice,
            colExtendedPrice,
            colDiscountPercent,
            colDiscAmt,
            colExtraDescription,
            colToItem,
            colItemTotal,
            colTaxableAmount,
            colItemTotalFC,
            colPrice,
            colAccountId,
            colItemName});
            this.viewDetail.GridControl = this.gridDetail;
            this.viewDetail.Name = "gzt";
            this.viewDetail.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.viewDetail.OptionsBehavior.Editable = false;
            this.viewDetail.OptionsFilter.AllowFilterEditor = false;
            this.viewDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.viewDetail.OptionsView.RowAutoHeight = true;
            this.viewDetail.OptionsView.ShowFooter = true;
            this.viewDetail.OptionsView.ShowGroupPanel = false;
            this.viewDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewDetail_CustomDrawCell);
            this.viewDetail.TopRowChanged += new System.EventHandler(this.viewDetail_TopRowChanged);
            this.viewDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.detailView_PopupMenuShowing);
            // 
            // colItemId
            // 
            colItemId.Caption = "Item Code";
            colItemId.FieldName = "Item_Id";
            colItemId.Name = "gzu";
            colItemId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colItemId.OptionsFilter.AllowFilter = false;
            colItemId.Visible = true;
            colItemId.VisibleIndex = 0;
            colItemId.Width = 111;
            // 
            // colItemDescription
            // 
            colItemDescription.Caption = "Item Description";
            colItemDescription.FieldName = "Item_Name";
            colItemDescription.Name = "gzw";
            colItemDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colItemDescription.OptionsFilter.AllowFilter = false;
            colItemDescription.Visible = true;
            colItemDescription.VisibleIndex = 1;
            colItemDescription.Width = 212;
            // 
            // colQuantity
            // 
            colQuantity.Caption = "Qty";
            colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantity.FieldName = "Quantity";
            colQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            colQuantity.Name = "gzy";
            colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colQuantity.OptionsFilter.AllowFilter = false;
            colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:f}")});
            colQuantity.Visible = true;
            colQuantity.VisibleIndex = 2;
            colQuantity.Width = 57;
            // 
            // colUnit
            // 
            colUnit.Caption = "UOM";
            colUnit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUnit.FieldName = "Unit_Id";
            colUnit.ImageAlignment = System.Drawing.StringAlignment.Far;
            colUnit.Name = "haa";
            colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colUnit.OptionsFilter.AllowFilter = false;
            colUnit.Visible = true;
            colUnit.VisibleIndex = 3;
            colUnit.Width = 58;
            // 
            // colUnitPrice
            // 
            colUnitPrice.Caption = "Unit Price";
            colUnitPrice.DisplayFormat.FormatString = "f8";
            colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUnitPrice.FieldName = "UnitPrice";
            colUnitPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            colUnitPrice.Name = "hac";
            colUnitPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colUnitPrice.OptionsFilter.AllowFilter = false;
            colUnitPrice.Visible = true;
            colUnitPrice.VisibleIndex = 4;
            colUnitPrice.Width = 91;
            // 
            // colExtendedPrice
            // 
            colExtendedPrice.Caption = "Extended Price";
            colExtendedPrice.DisplayFormat.FormatString = "f8";
            colExtendedPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colExtendedPrice.FieldName = "ExtendedPrice";
            colExtendedPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            colExtendedPrice.Name = "hae";
            colExtendedPrice.OptionsColumn.AllowEdit = false;
            colExtendedPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colExtendedPrice.OptionsFilter.AllowFilter = false;
            colExtendedPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ExtendedPrice", "{0:f2} ")});
            colExtendedPrice.Visible = true;
            colExtendedPrice.VisibleIndex = 5;
            colExtendedPrice.Width = 100;
            // 
            // colDiscountPercent
            // 
            colDiscountPercent.Caption = "Discount %";
            colDiscountPercent.DisplayFormat.FormatString = "f8";
            colDiscountPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscountPercent.FieldName = "DiscountPercent";
            colDiscountPercent.ImageAlignment = System.Drawing.StringAlignment.Far;
            colDiscountPercent.Name = "haf";
            colDiscountPercent.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDiscountPercent.OptionsFilter.AllowFilter = false;
            // 
            // colDiscAmt
            // 
            colDiscAmt.Caption = "Disc Amt";
            colDiscAmt.DisplayFormat.FormatString = "f8";
            colDiscAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscAmt.FieldName = "Disc_Amt";
            colDiscAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            colDiscAmt.Name = "hah";
            colDiscAmt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDiscAmt.OptionsFilter.AllowFilter = false;
            // 
            // colExtraDescription
            // 
            colExtraDescription.Caption = "Extra Description";
            colExtraDescription.FieldName = "ExtraDescription";
            colExtraDescription.Name = "haj";
            colExtraDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colExtraDescription.OptionsFilter.AllowFilter = false;
            // 
            // colToItem
            // 
            colToItem.Caption = "Item Code";
            colToItem.ColumnEdit = this.lookupItem;
            colToItem.FieldName = "ToItem_Id";
            colToItem.Name = "hal";
            colToItem.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colToItem.OptionsFilter.AllowFilter = false;
            // 
            // lookupItem
            // 
            this.lookupItem.AutoHeight = false;
            this.lookupItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Item_Id", "Item_Id"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Item_Name", 30, "Item_Name")});
            this.lookupItem.DisplayMember = "Item_Name";
            this.lookupItem.Name = "ham";
            this.lookupItem.ValueMember = "Item_Id";
            // 
            // colItemTotal
            // 
            colItemTotal.Caption = "Total Amount";
            colItemTotal.DisplayFormat.FormatString = "f8";
            colItemTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colItemTotal.FieldName = "ItemTotal";
            colItemTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            colItemTotal.Name = "han";
            colItemTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colItemTotal.OptionsFilter.AllowFilter = false;
            // 
            // colTaxableAmount
            // 
            colTaxableAmount.Caption = "Taxable Amount";
            colTaxableAmount.DisplayFormat.FormatString = "f8";
            colTaxableAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxableAmount.FieldName = "ItemTaxableAmount";
            colTaxableAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            colTaxableAmount.Name = "hap";
            colTaxableAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colTaxableAmount.OptionsFilter.AllowFilter = false;
            // 
            // colItemTotalFC
            // 
            colItemTotalFC.Caption = "Total FC";
            colItemTotalFC.FieldName = "ItemTotalFC";
            colItemTotalFC.Name = "har";
            colItemTotalFC.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colItemTotalFC.OptionsFilter.AllowFilter = false;
            // 
            // colPrice
            // 
            colPrice.Caption = "Price";
            colPrice.DisplayFormat.FormatString = "";
            colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colPrice.FieldName = "Price_Id";
            colPrice.Name = "hbx";
            // 
            // colAccountId
            // 
            colAccountId.Caption = "Account Id";
            colAccountId.FieldName = "Account_Id";
            colAccountId.Name = "hcb";
            // 
            // colItemName
            // 
            colItemName.Caption = "Item Name";
            colItemName.ColumnEdit = this.memoItemName;
            colItemName.FieldName = "Item_Name";
            colItemName.Name = "hcd";
            // 
            // memoItemName
            // 
            this.memoItemName.Name = "hce";
            // 
            // btnEditItem
            // 
            this.btnEditItem.AutoHeight = false;
            this.btnEditItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.btnEditItem.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnEditItem.Name = "gzv";
            this.btnEditItem.ValidateOnEnterKey = true;
            // 
            // repoText1
            // 
            this.repoText1.AutoHeight = false;
            this.repoText1.Name = "gzz";
            // 
            // repoText2
            // 
            this.repoText2.AutoHeight = false;
            this.repoText2.Name = "had";
            // 
            // repoText3
            // 
            this.repoText3.AutoHeight = false;
            this.repoText3.Name = "hab";
            // 
            // repoText4
            // 
            this.repoText4.AutoHeight = false;
            this.repoText4.Name = "gzx";
            // 
            // repoText5
            // 
            this.repoText5.AutoHeight = false;
            this.repoText5.Name = "hag";
            // 
            // repoText6
            // 
            this.repoText6.AutoHeight = false;
            this.repoText6.Name = "hai";
            // 
            // repoText7
            // 
            this.repoText7.AutoHeight = false;
            this.repoText7.Name = "hao";
            // 
            // repoTextReadOnly
            // 
            this.repoTextReadOnly.AutoHeight = false;
            this.repoTextReadOnly.Name = "haq";
            this.repoTextReadOnly.ReadOnly = true;
            // 
            // repoDate
            // 
            this.repoDate.AutoHeight = false;
            this.repoDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoDate.Name = "hat";
            this.repoDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repoText8
            // 
            this.repoText8.AutoHeight = false;
            this.repoText8.Name = "has";
            // 
            // repoButton
            // 
            this.repoButton.AutoHeight = false;
            this.repoButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.repoButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoButton.Name = "hak";
            // 
            // tabPageDetail2
            // 
            this.tabPageDetail2.Controls.Add(this.gridDetail2);
            this.tabPageDetail2.Name = "hau";
            this.tabPageDetail2.Size = new System.Drawing.Size(689, 183);
            this.tabPageDetail2.Text = "Page2";
            // 
            // gridDetail2
            // 
            this.gridDetail2.DataSource = this.dvSalesDetail;
            this.gridDetail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail2.Location = new System.Drawing.Point(0, 0);
            this.gridDetail2.MainView = this.viewDetail2;
            this.gridDetail2.Name = "hav";
            this.gridDetail2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoDetailText1,
            this.repoDetailText2,
            this.repoDetailText3,
            this.repoDetailTextReadOnly,
            this.lookupUnit,
            this.repoDetailDate,
            this.repoDetailText4,
            this.repoDetailButton,
            this.lookupAccount,
            this.repoDetailText5,
            this.TextQuantityBac,
            this.lookupTax,
            this.lookupTaxCode});
            this.gridDetail2.Size = new System.Drawing.Size(689, 183);
            this.gridDetail2.TabIndex = 1;
            this.gridDetail2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDetail2});
            // 
            // viewDetail2
            // 
            this.viewDetail2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colItemId2,
            colQuantity2,
            colUnitPrice2,
            colDiscountPercent2,
            colUnit2,
            colExtendedPrice2,
            colDiscAmt2,
            colTaxableAmount2,
            colItemTotal2,
            colItemTotalFC2,
            colAccount2,
            colTax2,
            colTaxAmount2,
            colTaxCode2,
            colPrice2,
            colItemName2});
            this.viewDetail2.GridControl = this.gridDetail2;
            this.viewDetail2.Name = "haw";
            this.viewDetail2.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.viewDetail2.OptionsBehavior.Editable = false;
            this.viewDetail2.OptionsFilter.AllowFilterEditor = false;
            this.viewDetail2.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewDetail2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.viewDetail2.OptionsView.RowAutoHeight = true;
            this.viewDetail2.OptionsView.ShowGroupPanel = false;
            this.viewDetail2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.detailView_PopupMenuShowing);
            // 
            // colItemId2
            // 
            colItemId2.Caption = "Item Code";
            colItemId2.FieldName = "Item_Id";
            colItemId2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            colItemId2.Name = "hax";
            colItemId2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colItemId2.OptionsColumn.ReadOnly = true;
            colItemId2.OptionsFilter.AllowFilter = false;
            colItemId2.Visible = true;
            colItemId2.VisibleIndex = 0;
            colItemId2.Width = 111;
            // 
            // colQuantity2
            // 
            colQuantity2.Caption = "Qty";
            colQuantity2.DisplayFormat.FormatString = "f8";
            colQuantity2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantity2.FieldName = "Quantity";
            colQuantity2.ImageAlignment = System.Drawing.StringAlignment.Far;
            colQuantity2.Name = "hay";
            colQuantity2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colQuantity2.OptionsFilter.AllowFilter = false;
            colQuantity2.Visible = true;
            colQuantity2.VisibleIndex = 1;
            // 
            // colUnitPrice2
            // 
            colUnitPrice2.Caption = "Unit Price";
            colUnitPrice2.DisplayFormat.FormatString = "f8";
            colUnitPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colUnitPrice2.FieldName = "UnitPrice";
            colUnitPrice2.ImageAlignment = System.Drawing.StringAlignment.Far;
            colUnitPrice2.Name = "hba";
            colUnitPrice2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colUnitPrice2.OptionsFilter.AllowFilter = false;
            colUnitPrice2.Visible = true;
            colUnitPrice2.VisibleIndex = 2;
            // 
            // colDiscountPercent2
            // 
            colDiscountPercent2.Caption = "Discount %";
            colDiscountPercent2.FieldName = "DiscountPercent";
            colDiscountPercent2.Name = "hbc";
            colDiscountPercent2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDiscountPercent2.OptionsFilter.AllowFilter = false;
            colDiscountPercent2.Visible = true;
            colDiscountPercent2.VisibleIndex = 3;
            // 
            // colUnit2
            // 
            colUnit2.Caption = "UOM";
            colUnit2.ColumnEdit = this.lookupUnit;
            colUnit2.FieldName = "Unit_Id";
            colUnit2.Name = "hbe";
            colUnit2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colUnit2.OptionsFilter.AllowFilter = false;
            colUnit2.Visible = true;
            colUnit2.VisibleIndex = 4;
            // 
            // lookupUnit
            // 
            this.lookupUnit.AutoHeight = false;
            this.lookupUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupUnit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Unit_Id", "Unit_Id"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Unit_Name", 30, "Unit_Name")});
            this.lookupUnit.DisplayMember = "Unit_Name";
            this.lookupUnit.Name = "hbf";
            this.lookupUnit.ValueMember = "Unit_Id";
            // 
            // colExtendedPrice2
            // 
            colExtendedPrice2.Caption = "Extended Price";
            colExtendedPrice2.DisplayFormat.FormatString = "f8";
            colExtendedPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colExtendedPrice2.FieldName = "ExtendedPrice";
            colExtendedPrice2.ImageAlignment = System.Drawing.StringAlignment.Far;
            colExtendedPrice2.Name = "hbg";
            colExtendedPrice2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colExtendedPrice2.OptionsFilter.AllowFilter = false;
            colExtendedPrice2.Visible = true;
            colExtendedPrice2.VisibleIndex = 5;
            // 
            // colDiscAmt2
            // 
            colDiscAmt2.Caption = "Disc Amt";
            colDiscAmt2.DisplayFormat.FormatString = "f8";
            colDiscAmt2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscAmt2.FieldName = "Disc_Amt";
            colDiscAmt2.ImageAlignment = System.Drawing.StringAlignment.Far;
            colDiscAmt2.Name = "hbi";
            colDiscAmt2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDiscAmt2.OptionsColumn.ReadOnly = true;
            colDiscAmt2.OptionsFilter.AllowFilter = false;
            colDiscAmt2.Visible = true;
            colDiscAmt2.VisibleIndex = 6;
            // 
            // colTaxableAmount2
            // 
            colTaxableAmount2.Caption = "TaxableAmount";
            colTaxableAmount2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxableAmount2.FieldName = "ItemTaxableAmount";
            colTaxableAmount2.Name = "hbk";
            colTaxableAmount2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colTaxableAmount2.OptionsColumn.ReadOnly = true;
            colTaxableAmount2.OptionsFilter.AllowFilter = false;
            colTaxableAmount2.Visible = true;
            colTaxableAmount2.VisibleIndex = 7;
            // 
            // colItemTotal2
            // 
            colItemTotal2.Caption = "ItemTotal";
            colItemTotal2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colItemTotal2.FieldName = "ItemTotal";
            colItemTotal2.Name = "hbm";
            colItemTotal2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colItemTotal2.OptionsColumn.ReadOnly = true;
            colItemTotal2.OptionsFilter.AllowFilter = false;
            colItemTotal2.Visible = true;
            colItemTotal2.VisibleIndex = 8;
            // 
            // colItemTotalFC2
            // 
            colItemTotalFC2.Caption = "Total (FC)";
            colItemTotalFC2.FieldName = "ItemTotalFC";
            colItemTotalFC2.Name = "hbn";
            colItemTotalFC2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colItemTotalFC2.OptionsFilter.AllowFilter = false;
            colItemTotalFC2.Visible = true;
            colItemTotalFC2.VisibleIndex = 9;
            // 
            // colAccount2
            // 
            colAccount2.Caption = "Account";
            colAccount2.ColumnEdit = this.lookupAccount;
            colAccount2.FieldName = "Account_Id";
            colAccount2.Name = "hbp";
            colAccount2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colAccount2.OptionsFilter.AllowFilter = false;
            colAccount2.Visible = true;
            colAccount2.VisibleIndex = 10;
            // 
            // lookupAccount
            // 
            this.lookupAccount.AutoHeight = false;
            this.lookupAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupAccount.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Account_Id", "Account_Id"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Account_Name", 30, "Account_Name")});
            this.lookupAccount.DisplayMember = "Account_Name";
            this.lookupAccount.Name = "hbq";
            this.lookupAccount.NullText = "";
            this.lookupAccount.ValueMember = "Account_Id";
            // 
            // colTax2
            // 
            colTax2.Caption = "Tax";
            colTax2.ColumnEdit = this.lookupTax;
            colTax2.FieldName = "Tax_Id";
            colTax2.Name = "hbr";
            colTax2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colTax2.OptionsFilter.AllowFilter = false;
            colTax2.Visible = true;
            colTax2.VisibleIndex = 11;
            // 
            // lookupTax
            // 
            this.lookupTax.AutoHeight = false;
            this.lookupTax.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupTax.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Account_Id", "Account_Id"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Account_Name", 30, "Account_Name")});
            this.lookupTax.DisplayMember = "Account_Name";
            this.lookupTax.Name = "hbs";
            this.lookupTax.NullText = "";
            this.lookupTax.ValueMember = "Account_Id";
            // 
            // colTaxAmount2
            // 
            colTaxAmount2.Caption = "Tax Amt";
            colTaxAmount2.FieldName = "ItemTaxAmount";
            colTaxAmount2.Name = "hbt";
            colTaxAmount2.OptionsColumn.AllowEdit = false;
            colTaxAmount2.OptionsFilter.AllowFilter = false;
            colTaxAmount2.Visible = true;
            colTaxAmount2.VisibleIndex = 12;
            // 
            // colTaxCode2
            // 
            colTaxCode2.Caption = "Tax Code";
            colTaxCode2.ColumnEdit = this.lookupTaxCode;
            colTaxCode2.FieldName = "Tax_Id";
            colTaxCode2.Name = "hbu";
            colTaxCode2.OptionsFilter.AllowFilter = false;
            colTaxCode2.Visible = true;
            colTaxCode2.VisibleIndex = 13;
            // 
            // lookupTaxCode
            // 
            this.lookupTaxCode.AutoHeight = false;
            this.lookupTaxCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupTaxCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Tax_Id", "Tax_Id"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Tax_Pc", "Tax_Pc")});
            this.lookupTaxCode.DisplayMember = "Tax_Pc";
            this.lookupTaxCode.Name = "hbv";
            this.lookupTaxCode.NullText = "";
            this.lookupTaxCode.ValueMember = "Tax_Id";
            // 
            // colPrice2
            // 
            colPrice2.Caption = "Price";
            colPrice2.DisplayFormat.FormatString = "";
            colPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colPrice2.FieldName = "Price_Id";
            colPrice2.Name = "hby";
            colPrice2.Visible = true;
            colPrice2.VisibleIndex = 14;
            // 
            // colItemName2
            // 
            colItemName2.Caption = "Item Name";
            colItemName2.FieldName = "Item_Name";
            colItemName2.Name = "hcc";
            // 
            // repoDetailText1
            // 
            this.repoDetailText1.AutoHeight = false;
            this.repoDetailText1.Name = "haz";
            // 
            // repoDetailText2
            // 
            this.repoDetailText2.AutoHeight = false;
            this.repoDetailText2.Name = "hbb";
            // 
            // repoDetailText3
            // 
            this.repoDetailText3.AutoHeight = false;
            this.repoDetailText3.Name = "hbh";
            // 
            // repoDetailTextReadOnly
            // 
            this.repoDetailTextReadOnly.AutoHeight = false;
            this.repoDetailTextReadOnly.Name = "hbj";
            this.repoDetailTextReadOnly.ReadOnly = true;
            // 
            // repoDetailDate
            // 
            this.repoDetailDate.AutoHeight = false;
            this.repoDetailDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoDetailDate.Name = "hbw";
            this.repoDetailDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repoDetailText4
            // 
            this.repoDetailText4.AutoHeight = false;
            this.repoDetailText4.Name = "hbo";
            // 
            // repoDetailButton
            // 
            this.repoDetailButton.AutoHeight = false;
            this.repoDetailButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoDetailButton.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.repoDetailButton.Name = "hbd";
            // 
            // repoDetailText5
            // 
            this.repoDetailText5.AutoHeight = false;
            this.repoDetailText5.Name = "hbl";
            // 
            // TextQuantityBac
            // 
            this.TextQuantityBac.AutoHeight = false;
            this.TextQuantityBac.Name = "TextQuantityBac";
            // 
            // lblSalesOrderHeader
            // 
            lblSalesOrderHeader.BackColor = System.Drawing.SystemColors.Highlight;
            lblSalesOrderHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblSalesOrderHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblSalesOrderHeader.Location = new System.Drawing.Point(17, 7);
            lblSalesOrderHeader.Name = "gzp";
            lblSalesOrderHeader.Size = new System.Drawing.Size(95, 23);
            lblSalesOrderHeader.TabIndex = 18;
            lblSalesOrderHeader.Text = "Sales Order";
            lblSalesOrderHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTaxAmountValue
            // 
            lblTaxAmountValue.BackColor = System.Drawing.Color.Black;
            lblTaxAmountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTaxAmountValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblTaxAmountValue.ForeColor = System.Drawing.Color.LawnGreen;
            lblTaxAmountValue.Location = new System.Drawing.Point(302, 30);
            lblTaxAmountValue.Name = "gzj";
            lblTaxAmountValue.Size = new System.Drawing.Size(122, 23);
            lblTaxAmountValue.TabIndex = 24;
            lblTaxAmountValue.Text = "0.000";
            lblTaxAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            checkBox1.BackColor = System.Drawing.Color.Transparent;
            checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvSales, "Is_ThermalPrint", true));
            checkBox1.Location = new System.Drawing.Point(531, 3);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(149, 22);
            checkBox1.TabIndex = 0;
            checkBox1.TabStop = false;
            checkBox1.UseVisualStyleBackColor = false;
            checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReadOnly_MouseDown);
            // 
            // lblTaxValue
            // 
            lblTaxValue.BackColor = System.Drawing.SystemColors.Info;
            lblTaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTaxValue.ForeColor = System.Drawing.SystemColors.InfoText;
            lblTaxValue.Location = new System.Drawing.Point(112, 30);
            lblTaxValue.Name = "gzk";
            lblTaxValue.Size = new System.Drawing.Size(95, 23);
            lblTaxValue.TabIndex = 23;
            lblTaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkTaxInclusive
            // 
            chkTaxInclusive.BackColor = System.Drawing.Color.Transparent;
            chkTaxInclusive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvSales, "Is_TaxInclusive", true));
            chkTaxInclusive.Enabled = false;
            chkTaxInclusive.Location = new System.Drawing.Point(474, 29);
            chkTaxInclusive.Name = "gvy";
            chkTaxInclusive.Size = new System.Drawing.Size(15, 24);
            chkTaxInclusive.TabIndex = 0;
            chkTaxInclusive.TabStop = false;
            chkTaxInclusive.UseVisualStyleBackColor = false;
            // 
            // lblSalesOrderValue
            // 
            lblSalesOrderValue.BackColor = System.Drawing.SystemColors.Info;
            lblSalesOrderValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblSalesOrderValue.ForeColor = System.Drawing.SystemColors.InfoText;
            lblSalesOrderValue.Location = new System.Drawing.Point(17, 30);
            lblSalesOrderValue.Name = "gzl";
            lblSalesOrderValue.Size = new System.Drawing.Size(95, 23);
            lblSalesOrderValue.TabIndex = 22;
            lblSalesOrderValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboTax
            // 
            cboTax.DisplayMember = "Tax_Pc";
            cboTax.DropDownWidth = 236;
            cboTax.ForeColor = System.Drawing.Color.Blue;
            cboTax.Location = new System.Drawing.Point(531, 29);
            cboTax.Name = "gxl";
            cboTax.Size = new System.Drawing.Size(142, 26);
            cboTax.TabIndex = 0;
            cboTax.TabStop = false;
            cboTax.ValueMember = "Tax_Id";
            // 
            // lblTotalValue
            // 
            lblTotalValue.BackColor = System.Drawing.SystemColors.Info;
            lblTotalValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTotalValue.ForeColor = System.Drawing.SystemColors.InfoText;
            lblTotalValue.Location = new System.Drawing.Point(207, 30);
            lblTotalValue.Name = "gzm";
            lblTotalValue.Size = new System.Drawing.Size(95, 23);
            lblTotalValue.TabIndex = 21;
            lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalHeader
            // 
            lblTotalHeader.BackColor = System.Drawing.SystemColors.Highlight;
            lblTotalHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTotalHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblTotalHeader.Location = new System.Drawing.Point(207, 7);
            lblTotalHeader.Name = "gzq";
            lblTotalHeader.Size = new System.Drawing.Size(95, 23);
            lblTotalHeader.TabIndex = 17;
            lblTotalHeader.Text = "Total";
            lblTotalHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTaxAmountHeader
            // 
            lblTaxAmountHeader.BackColor = System.Drawing.SystemColors.Highlight;
            lblTaxAmountHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTaxAmountHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblTaxAmountHeader.Location = new System.Drawing.Point(302, 7);
            lblTaxAmountHeader.Name = "gzn";
            lblTaxAmountHeader.Size = new System.Drawing.Size(122, 23);
            lblTaxAmountHeader.TabIndex = 20;
            lblTaxAmountHeader.Text = "Tax Amt";
            lblTaxAmountHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTaxHeader
            // 
            lblTaxHeader.BackColor = System.Drawing.SystemColors.Highlight;
            lblTaxHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTaxHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblTaxHeader.Location = new System.Drawing.Point(112, 7);
            lblTaxHeader.Name = "gzo";
            lblTaxHeader.Size = new System.Drawing.Size(95, 23);
            lblTaxHeader.TabIndex = 19;
            lblTaxHeader.Text = "Tax";
            lblTaxHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabAdditional
            // 
            this.tabAdditional.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabAdditional.Controls.Add(lblNarration);
            this.tabAdditional.Controls.Add(txtNarration);
            this.tabAdditional.Controls.Add(groupBox4);
            this.tabAdditional.Controls.Add(this.grpColour);
            this.tabAdditional.Controls.Add(groupBox2);
            this.tabAdditional.Location = new System.Drawing.Point(4, 25);
            this.tabAdditional.Name = "gvg";
            this.tabAdditional.Size = new System.Drawing.Size(695, 423);
            this.tabAdditional.TabIndex = 1;
            this.tabAdditional.Text = "Additional Details";
            this.tabAdditional.UseVisualStyleBackColor = true;
            this.tabAdditional.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
            // 
            // lblNarration
            // 
            lblNarration.BackColor = System.Drawing.Color.Transparent;
            lblNarration.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblNarration.Location = new System.Drawing.Point(12, 389);
            lblNarration.Name = "gxj";
            lblNarration.Size = new System.Drawing.Size(160, 23);
            lblNarration.TabIndex = 13;
            lblNarration.Text = "Narration";
            lblNarration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNarration
            // 
            txtNarration.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "Narration", true));
            txtNarration.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            txtNarration.Location = new System.Drawing.Point(181, 389);
            txtNarration.Multiline = true;
            txtNarration.Name = "gwu";
            txtNarration.Size = new System.Drawing.Size(495, 26);
            txtNarration.TabIndex = 9;
            txtNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNarration_KeyDown);
            txtNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNarration_KeyPress);
            // 
            // groupBox4
            // 
            groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox4.Controls.Add(lblDeliveryMan);
            groupBox4.Controls.Add(lblHelpers);
            groupBox4.Controls.Add(lblDriverMobile);
            groupBox4.Controls.Add(lblVehicleNo);
            groupBox4.Controls.Add(cboDeliveryMan);
            groupBox4.Controls.Add(cboDriver);
            groupBox4.Controls.Add(txtDriverMobile);
            groupBox4.Controls.Add(txtVehicleNo);
            groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            groupBox4.Location = new System.Drawing.Point(381, 212);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(295, 172);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "Vehicle";
            // 
            // lblDeliveryMan
            // 
            lblDeliveryMan.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblDeliveryMan.Location = new System.Drawing.Point(9, 108);
            lblDeliveryMan.Name = "gxi";
            lblDeliveryMan.Size = new System.Drawing.Size(126, 20);
            lblDeliveryMan.TabIndex = 15;
            lblDeliveryMan.Text = "Delivery Man";
            lblDeliveryMan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHelpers
            // 
            lblHelpers.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblHelpers.Location = new System.Drawing.Point(9, 78);
            lblHelpers.Name = "gxh";
            lblHelpers.Size = new System.Drawing.Size(126, 20);
            lblHelpers.TabIndex = 14;
            lblHelpers.Text = "Helpers";
            lblHelpers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDriverMobile
            // 
            lblDriverMobile.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblDriverMobile.Location = new System.Drawing.Point(9, 48);
            lblDriverMobile.Name = "gxg";
            lblDriverMobile.Size = new System.Drawing.Size(126, 20);
            lblDriverMobile.TabIndex = 13;
            lblDriverMobile.Text = "Driver Mobile";
            lblDriverMobile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVehicleNo
            // 
            lblVehicleNo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblVehicleNo.Location = new System.Drawing.Point(9, 19);
            lblVehicleNo.Name = "gxf";
            lblVehicleNo.Size = new System.Drawing.Size(126, 20);
            lblVehicleNo.TabIndex = 12;
            lblVehicleNo.Text = "Vehicle NO";
            lblVehicleNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDeliveryMan
            // 
            cboDeliveryMan.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "DelMan_Id", true));
            cboDeliveryMan.DisplayMember = "Employee_Name";
            cboDeliveryMan.DropDownWidth = 230;
            cboDeliveryMan.ItemHeight = 18;
            cboDeliveryMan.Location = new System.Drawing.Point(139, 110);
            cboDeliveryMan.Name = "gwt";
            cboDeliveryMan.Size = new System.Drawing.Size(130, 26);
            cboDeliveryMan.TabIndex = 3;
            cboDeliveryMan.ValueMember = "Employee_Id";
            // 
            // cboDriver
            // 
            cboDriver.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "Driver_Id", true));
            cboDriver.DisplayMember = "Account_Name";
            cboDriver.DropDownWidth = 230;
            cboDriver.ItemHeight = 18;
            cboDriver.Location = new System.Drawing.Point(139, 79);
            cboDriver.Name = "gws";
            cboDriver.Size = new System.Drawing.Size(130, 26);
            cboDriver.TabIndex = 2;
            cboDriver.ValueMember = "Account_Id";
            cboDriver.SelectedIndexChanged += new System.EventHandler(this.AccountCombo_SelectedIndexChanged);
            cboDriver.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboDriver_KeyDown);
            cboDriver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
            cboDriver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboDriver_MouseDown);
            // 
            // txtDriverMobile
            // 
            txtDriverMobile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "DriverMobile", true));
            txtDriverMobile.Location = new System.Drawing.Point(139, 50);
            txtDriverMobile.Name = "gwr";
            txtDriverMobile.Size = new System.Drawing.Size(130, 26);
            txtDriverMobile.TabIndex = 1;
            txtDriverMobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtVehicleNo
            // 
            txtVehicleNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "VehicleNo", true));
            txtVehicleNo.Location = new System.Drawing.Point(139, 21);
            txtVehicleNo.Name = "gwq";
            txtVehicleNo.Size = new System.Drawing.Size(130, 26);
            txtVehicleNo.TabIndex = 0;
            txtVehicleNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpColour
            // 
            this.grpColour.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpColour.Controls.Add(lblPrintColour);
            this.grpColour.Controls.Add(cboPrintColour);
            this.grpColour.Controls.Add(txtPanelColor);
            this.grpColour.Controls.Add(txtSpecialColour);
            this.grpColour.Controls.Add(txtSpecialPrint);
            this.grpColour.Controls.Add(txtFrontSideColour);
            this.grpColour.Controls.Add(txtBackCoverSideColour);
            this.grpColour.Controls.Add(txtSignBoardSideColour);
            this.grpColour.Controls.Add(txtSignBoardTopColour);
            this.grpColour.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpColour.Location = new System.Drawing.Point(381, 4);
            this.grpColour.Name = "gvz";
            this.grpColour.Size = new System.Drawing.Size(295, 204);
            this.grpColour.TabIndex = 1;
            this.grpColour.TabStop = false;
            this.grpColour.Text = "Colour";
            // 
            // lblPrintColour
            // 
            lblPrintColour.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblPrintColour.Location = new System.Drawing.Point(12, 16);
            lblPrintColour.Name = "gxs";
            lblPrintColour.Size = new System.Drawing.Size(126, 19);
            lblPrintColour.TabIndex = 16;
            lblPrintColour.Text = "Print Colour";
            lblPrintColour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPrintColour
            // 
            cboPrintColour.Location = new System.Drawing.Point(141, 14);
            cboPrintColour.Name = "gxr";
            cboPrintColour.Size = new System.Drawing.Size(149, 26);
            cboPrintColour.TabIndex = 0;
            cboPrintColour.TabStop = false;
            // 
            // txtPanelColor
            // 
            txtPanelColor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "PanelColor", true));
            txtPanelColor.Location = new System.Drawing.Point(14, 173);
            txtPanelColor.Name = "gwp";
            txtPanelColor.Size = new System.Drawing.Size(275, 26);
            txtPanelColor.TabIndex = 6;
            // 
            // txtSpecialColour
            // 
            txtSpecialColour.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "SpecialColour", true));
            txtSpecialColour.Location = new System.Drawing.Point(180, 147);
            txtSpecialColour.Name = "gwo";
            txtSpecialColour.Size = new System.Drawing.Size(109, 26);
            txtSpecialColour.TabIndex = 5;
            // 
            // txtSpecialPrint
            // 
            txtSpecialPrint.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "SpecialPrint_Id", true));
            txtSpecialPrint.Location = new System.Drawing.Point(14, 147);
            txtSpecialPrint.Name = "gwn";
            txtSpecialPrint.Size = new System.Drawing.Size(166, 26);
            txtSpecialPrint.TabIndex = 4;
            // 
            // txtFrontSideColour
            // 
            txtFrontSideColour.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "FrontSideColour", true));
            txtFrontSideColour.Location = new System.Drawing.Point(14, 121);
            txtFrontSideColour.Name = "gwm";
            txtFrontSideColour.Size = new System.Drawing.Size(275, 26);
            txtFrontSideColour.TabIndex = 3;
            // 
            // txtBackCoverSideColour
            // 
            txtBackCoverSideColour.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "BackCoverSideColour", true));
            txtBackCoverSideColour.Location = new System.Drawing.Point(14, 95);
            txtBackCoverSideColour.Name = "gwl";
            txtBackCoverSideColour.Size = new System.Drawing.Size(275, 26);
            txtBackCoverSideColour.TabIndex = 2;
            // 
            // txtSignBoardSideColour
            // 
            txtSignBoardSideColour.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "SignBoardSideColour", true));
            txtSignBoardSideColour.Location = new System.Drawing.Point(14, 69);
            txtSignBoardSideColour.Name = "gwk";
            txtSignBoardSideColour.Size = new System.Drawing.Size(275, 26);
            txtSignBoardSideColour.TabIndex = 1;
            // 
            // txtSignBoardTopColour
            // 
            txtSignBoardTopColour.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "SignBoardTopColour", true));
            txtSignBoardTopColour.Location = new System.Drawing.Point(14, 43);
            txtSignBoardTopColour.Name = "gwj";
            txtSignBoardTopColour.Size = new System.Drawing.Size(275, 26);
            txtSignBoardTopColour.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox2.Controls.Add(lblPointId);
            groupBox2.Controls.Add(txtPointId);
            groupBox2.Controls.Add(lblInvoiceType);
            groupBox2.Controls.Add(cboInvoiceType);
            groupBox2.Controls.Add(txtCashAmount);
            groupBox2.Controls.Add(lblPaidId);
            groupBox2.Controls.Add(cboCash);
            groupBox2.Controls.Add(lblDiscountAccount);
            groupBox2.Controls.Add(lblFreightType);
            groupBox2.Controls.Add(lblLocationTo);
            groupBox2.Controls.Add(lblTotalTax);
            groupBox2.Controls.Add(lblFreightAmount);
            groupBox2.Controls.Add(lblTotalTransAmount);
            groupBox2.Controls.Add(lblCurrencyRate);
            groupBox2.Controls.Add(lblCurrencyName);
            groupBox2.Controls.Add(lblTotalAmount);
            groupBox2.Controls.Add(lblReferenceNo);
            groupBox2.Controls.Add(cboDiscountAccount);
            groupBox2.Controls.Add(cboFreightType);
            groupBox2.Controls.Add(cboLocationTo);
            groupBox2.Controls.Add(txtTaxAmount);
            groupBox2.Controls.Add(txtFreightAmount);
            groupBox2.Controls.Add(txtTotalTransAmount);
            groupBox2.Controls.Add(txtCurrencyRate);
            groupBox2.Controls.Add(txtCurrencyName);
            groupBox2.Controls.Add(txtInvoiceAmount);
            groupBox2.Controls.Add(txtReferenceNo);
            groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox2.Location = new System.Drawing.Point(26, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(351, 380);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "Billing";
            // 
            // lblPointId
            // 
            lblPointId.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblPointId.Location = new System.Drawing.Point(294, 264);
            lblPointId.Name = "hcl";
            lblPointId.Size = new System.Drawing.Size(51, 20);
            lblPointId.TabIndex = 25;
            lblPointId.Text = "Point Id";
            lblPointId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPointId
            // 
            txtPointId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "PointId", true));
            txtPointId.Location = new System.Drawing.Point(289, 287);
            txtPointId.Name = "hcm";
            txtPointId.ReadOnly = true;
            txtPointId.Size = new System.Drawing.Size(62, 26);
            txtPointId.TabIndex = 24;
            txtPointId.TabStop = false;
            txtPointId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInvoiceType
            // 
            lblInvoiceType.BackColor = System.Drawing.Color.Transparent;
            lblInvoiceType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblInvoiceType.Location = new System.Drawing.Point(14, 349);
            lblInvoiceType.Name = "hbz";
            lblInvoiceType.Size = new System.Drawing.Size(132, 20);
            lblInvoiceType.TabIndex = 23;
            lblInvoiceType.Text = "Sales Invoice Type";
            lblInvoiceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboInvoiceType
            // 
            this.cboInvoiceType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "SalesOrdTypeId", true));
            this.cboInvoiceType.DisplayMember = "Account_Name";
            this.cboInvoiceType.Location = new System.Drawing.Point(155, 347);
            this.cboInvoiceType.Name = "hca";
            this.cboInvoiceType.Size = new System.Drawing.Size(130, 26);
            this.cboInvoiceType.TabIndex = 22;
            this.cboInvoiceType.ValueMember = "Account_Id";
            // 
            // txtCashAmount
            // 
            this.txtCashAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "Cash_Amount", true));
            txtCashAmount.Location = new System.Drawing.Point(288, 317);
            txtCashAmount.Name = "gxo";
            txtCashAmount.ReadOnly = true;
            txtCashAmount.Size = new System.Drawing.Size(62, 26);
            txtCashAmount.TabIndex = 0;
            txtCashAmount.TabStop = false;
            txtCashAmount.Text = "0.000";
            txtCashAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPaidId
            // 
            lblPaidId.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblPaidId.Location = new System.Drawing.Point(10, 316);
            lblPaidId.Name = "gxn";
            lblPaidId.Size = new System.Drawing.Size(136, 20);
            lblPaidId.TabIndex = 21;
            lblPaidId.Text = "Paid Id";
            lblPaidId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCash
            // 
            this.cboCash.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "Cash_Id", true));
            this.cboCash.DisplayMember = "Cash_Name";
            this.cboCash.Location = new System.Drawing.Point(155, 317);
            this.cboCash.Name = "gxm";
            this.cboCash.Size = new System.Drawing.Size(130, 26);
            this.cboCash.TabIndex = 8;
            this.cboCash.ValueMember = "Cash_Id";
            // 
            // lblDiscountAccount
            // 
            lblDiscountAccount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblDiscountAccount.Location = new System.Drawing.Point(10, 286);
            lblDiscountAccount.Name = "gxe";
            lblDiscountAccount.Size = new System.Drawing.Size(136, 20);
            lblDiscountAccount.TabIndex = 19;
            lblDiscountAccount.Text = "Discount Account";
            lblDiscountAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFreightType
            // 
            lblFreightType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblFreightType.Location = new System.Drawing.Point(10, 257);
            lblFreightType.Name = "gxd";
            lblFreightType.Size = new System.Drawing.Size(136, 20);
            lblFreightType.TabIndex = 18;
            lblFreightType.Text = "Freight Type";
            lblFreightType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLocationTo
            // 
            lblLocationTo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblLocationTo.Location = new System.Drawing.Point(10, 228);
            lblLocationTo.Name = "gxc";
            lblLocationTo.Size = new System.Drawing.Size(136, 20);
            lblLocationTo.TabIndex = 17;
            lblLocationTo.Text = "Location To";
            lblLocationTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTax
            // 
            lblTotalTax.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblTotalTax.Location = new System.Drawing.Point(10, 196);
            lblTotalTax.Name = "gxb";
            lblTotalTax.Size = new System.Drawing.Size(136, 20);
            lblTotalTax.TabIndex = 16;
            lblTotalTax.Text = "Total Tax";
            lblTotalTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFreightAmount
            // 
            lblFreightAmount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblFreightAmount.Location = new System.Drawing.Point(10, 165);
            lblFreightAmount.Name = "gxa";
            lblFreightAmount.Size = new System.Drawing.Size(136, 20);
            lblFreightAmount.TabIndex = 15;
            lblFreightAmount.Text = "Freight Amount";
            lblFreightAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTransAmount
            // 
            lblTotalTransAmount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblTotalTransAmount.Location = new System.Drawing.Point(10, 136);
            lblTotalTransAmount.Name = "gwz";
            lblTotalTransAmount.Size = new System.Drawing.Size(136, 20);
            lblTotalTransAmount.TabIndex = 14;
            lblTotalTransAmount.Text = "Total Trans Amount";
            lblTotalTransAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrencyRate
            // 
            lblCurrencyRate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblCurrencyRate.Location = new System.Drawing.Point(10, 108);
            lblCurrencyRate.Name = "gwy";
            lblCurrencyRate.Size = new System.Drawing.Size(136, 20);
            lblCurrencyRate.TabIndex = 13;
            lblCurrencyRate.Text = "Currency Rate";
            lblCurrencyRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrencyName
            // 
            lblCurrencyName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblCurrencyName.Location = new System.Drawing.Point(10, 79);
            lblCurrencyName.Name = "gwx";
            lblCurrencyName.Size = new System.Drawing.Size(136, 20);
            lblCurrencyName.TabIndex = 12;
            lblCurrencyName.Text = "Currency Name";
            lblCurrencyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalAmount
            // 
            lblTotalAmount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblTotalAmount.Location = new System.Drawing.Point(10, 50);
            lblTotalAmount.Name = "gww";
            lblTotalAmount.Size = new System.Drawing.Size(136, 20);
            lblTotalAmount.TabIndex = 11;
            lblTotalAmount.Text = "Total Amount";
            lblTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReferenceNo
            // 
            lblReferenceNo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lblReferenceNo.Location = new System.Drawing.Point(10, 21);
            lblReferenceNo.Name = "gwv";
            lblReferenceNo.Size = new System.Drawing.Size(136, 20);
            lblReferenceNo.TabIndex = 10;
            lblReferenceNo.Text = "Reference No";
            lblReferenceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDiscountAccount
            // 
            this.cboDiscountAccount.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "DiscountAccount_Id", true));
            this.cboDiscountAccount.DisplayMember = "Account_Name";
            this.cboDiscountAccount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboDiscountAccount.ItemHeight = 18;
            this.cboDiscountAccount.Location = new System.Drawing.Point(155, 287);
            this.cboDiscountAccount.Name = "gxp";
            this.cboDiscountAccount.Size = new System.Drawing.Size(130, 26);
            this.cboDiscountAccount.TabIndex = 7;
            this.cboDiscountAccount.ValueMember = "Account_Id";
            this.cboDiscountAccount.SelectedIndexChanged += new System.EventHandler(this.AccountCombo_SelectedIndexChanged);
            // 
            // cboFreightType
            // 
            this.cboFreightType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "FreightType_Id", true));
            this.cboFreightType.DisplayMember = "Account_Name";
            this.cboFreightType.Location = new System.Drawing.Point(155, 258);
            this.cboFreightType.Name = "gwi";
            this.cboFreightType.Size = new System.Drawing.Size(130, 26);
            this.cboFreightType.TabIndex = 6;
            this.cboFreightType.ValueMember = "Account_Id";
            // 
            // cboLocationTo
            // 
            this.cboLocationTo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvSales, "LocationTo_Id", true));
            this.cboLocationTo.DisplayMember = "Location_Name";
            this.cboLocationTo.Location = new System.Drawing.Point(155, 228);
            this.cboLocationTo.Name = "gwh";
            this.cboLocationTo.Size = new System.Drawing.Size(130, 26);
            this.cboLocationTo.TabIndex = 5;
            this.cboLocationTo.ValueMember = "Location_Id";
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "Tax_Amount", true));
            txtTaxAmount.Location = new System.Drawing.Point(155, 197);
            txtTaxAmount.Name = "gwg";
            txtTaxAmount.ReadOnly = true;
            txtTaxAmount.Size = new System.Drawing.Size(130, 26);
            txtTaxAmount.TabIndex = 6;
            txtTaxAmount.TabStop = false;
            txtTaxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFreightAmount
            // 
            this.txtFreightAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "FreightAmount", true));
            txtFreightAmount.Location = new System.Drawing.Point(155, 166);
            txtFreightAmount.Name = "gwf";
            txtFreightAmount.Size = new System.Drawing.Size(130, 26);
            txtFreightAmount.TabIndex = 4;
            txtFreightAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalTransAmount
            // 
            this.txtTotalTransAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "TotalTransAmt", true));
            txtTotalTransAmount.Location = new System.Drawing.Point(155, 138);
            txtTotalTransAmount.Name = "gwe";
            txtTotalTransAmount.Size = new System.Drawing.Size(130, 26);
            txtTotalTransAmount.TabIndex = 3;
            txtTotalTransAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCurrencyRate
            // 
            this.txtCurrencyRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "CurrencyRate", true));
            txtCurrencyRate.Location = new System.Drawing.Point(155, 109);
            txtCurrencyRate.Name = "gwd";
            txtCurrencyRate.Size = new System.Drawing.Size(130, 26);
            txtCurrencyRate.TabIndex = 2;
            txtCurrencyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCurrencyName
            // 
            this.txtCurrencyName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "CurrencyName", true));
            txtCurrencyName.Location = new System.Drawing.Point(155, 81);
            txtCurrencyName.Name = "gwc";
            txtCurrencyName.Size = new System.Drawing.Size(130, 26);
            txtCurrencyName.TabIndex = 1;
            txtCurrencyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtInvoiceAmount
            // 
            this.txtInvoiceAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvSales, "InvoiceAmount", true));
            txtInvoiceAmount.Location = new System.Drawing.Point(155, 51);
            txtInvoiceAmount.Name = "gwb";
            txtInvoiceAmount.Size = new System.Drawing.Size(184, 26);
            txtInvoiceAmount.TabIndex = 0;
            // 
            // txtReferenceNo
            // 
            this.txtReferenceNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBuyer, "Employee_Name", true));
            txtReferenceNo.Location = new System.Drawing.Point(155, 23);
            txtReferenceNo.Name = "gwa";
            txtReferenceNo.ReadOnly = true;
            txtReferenceNo.Size = new System.Drawing.Size(130, 26);
            txtReferenceNo.TabIndex = 0;
            txtReferenceNo.TabStop = false;
            txtReferenceNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabTax
            // 
            this.tabTax.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabTax.Controls.Add(this.splitTax);
            this.tabTax.Location = new System.Drawing.Point(4, 25);
            this.tabTax.Name = "gxq";
            this.tabTax.Size = new System.Drawing.Size(695, 423);
            this.tabTax.TabIndex = 2;
            this.tabTax.Text = "Tax";
            this.tabTax.UseVisualStyleBackColor = true;
            this.tabTax.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
            // 
            // splitTax
            // 
            this.splitTax.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTax.Horizontal = false;
            this.splitTax.Location = new System.Drawing.Point(0, 0);
            this.splitTax.Name = "gyo";
            // 
            // splitTax.Panel1
            // 
            this.splitTax.Panel1.Controls.Add(dtpTaxTo);
            this.splitTax.Panel1.Controls.Add(lblTaxTo);
            this.splitTax.Panel1.Controls.Add(dtpTaxFrom);
            this.splitTax.Panel1.Controls.Add(lblTaxFrom);
            this.splitTax.Panel1.Controls.Add(this.btnTaxRefresh);
            this.splitTax.Panel1.Text = "Panel1";
            // 
            // splitTax.Panel2
            // 
            this.splitTax.Panel2.Controls.Add(this.gridTax);
            this.splitTax.Panel2.Text = "Panel2";
            this.splitTax.Size = new System.Drawing.Size(695, 421);
            this.splitTax.SplitterPosition = 44;
            this.splitTax.TabIndex = 49;
            this.splitTax.Text = "splitContainerControl1";
            // 
            // dtpTaxTo
            // 
            dtpTaxTo.Location = new System.Drawing.Point(428, 9);
            dtpTaxTo.Name = "gyc";
            dtpTaxTo.Size = new System.Drawing.Size(182, 26);
            dtpTaxTo.TabIndex = 2;
            dtpTaxTo.TabStop = false;
            // 
            // lblTaxTo
            // 
            lblTaxTo.BackColor = System.Drawing.Color.Transparent;
            lblTaxTo.Location = new System.Drawing.Point(328, 11);
            lblTaxTo.Name = "gyh";
            lblTaxTo.Size = new System.Drawing.Size(90, 20);
            lblTaxTo.TabIndex = 48;
            lblTaxTo.Text = "To Date";
            lblTaxTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpTaxFrom
            // 
            dtpTaxFrom.Location = new System.Drawing.Point(116, 9);
            dtpTaxFrom.Name = "gyb";
            dtpTaxFrom.Size = new System.Drawing.Size(192, 26);
            dtpTaxFrom.TabIndex = 1;
            dtpTaxFrom.TabStop = false;
            // 
            // lblTaxFrom
            // 
            lblTaxFrom.BackColor = System.Drawing.Color.Transparent;
            lblTaxFrom.Location = new System.Drawing.Point(16, 11);
            lblTaxFrom.Name = "gyg";
            lblTaxFrom.Size = new System.Drawing.Size(90, 20);
            lblTaxFrom.TabIndex = 47;
            lblTaxFrom.Text = "From Date";
            lblTaxFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTaxRefresh
            // 
            this.btnTaxRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnTaxRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTaxRefresh.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnTaxRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnTaxRefresh.Image = ((System.Drawing.Image)(resources.GetObject("gyd.Image")));
            this.btnTaxRefresh.Location = new System.Drawing.Point(616, 9);
            this.btnTaxRefresh.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnTaxRefresh.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnTaxRefresh.Name = "gyd";
            this.btnTaxRefresh.Size = new System.Drawing.Size(29, 24);
            this.btnTaxRefresh.TabIndex = 46;
            this.btnTaxRefresh.TabStop = false;
            this.btnTaxRefresh.UseVisualStyleBackColor = false;
            this.btnTaxRefresh.Click += new System.EventHandler(this.btnTaxRefresh_Click);
            // 
            // gridTax
            // 
            this.gridTax.DataSource = this.dvTaxData;
            this.gridTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTax.Location = new System.Drawing.Point(0, 0);
            this.gridTax.MainView = this.viewTax;
            this.gridTax.Name = "gyp";
            this.gridTax.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lookupEmployee,
            this.lookupInventory});
            this.gridTax.Size = new System.Drawing.Size(695, 372);
            this.gridTax.TabIndex = 0;
            this.gridTax.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTax});
            this.gridTax.DoubleClick += new System.EventHandler(this.gridTax_DoubleClick);
            // 
            // dvTaxData
            // 
            this.dvTaxData.AllowDelete = false;
            this.dvTaxData.AllowEdit = false;
            this.dvTaxData.AllowNew = false;
            this.dvTaxData.Table = this.dsAccountData.TaxData;
            // 
            // dsAccountData
            // 
            this.dsAccountData.DataSetName = "dsAccount";
            this.dsAccountData.Locale = new System.Globalization.CultureInfo("fr-FR");
            this.dsAccountData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // viewTax
            // 
            this.viewTax.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colTaxInvoiceNo,
            colTaxDate,
            colTaxAccount,
            colTaxQuantity,
            colTaxLedgerCode,
            colTaxAmountValue,
            colTaxAmt,
            colTaxRate,
            colTaxId,
            colTaxDebitId,
            colTaxCredit,
            colTaxOtherId,
            colTaxTotal,
            colTaxLineNo,
            colTaxTotalFC,
            colTaxDescription,
            colTaxSalesClerk,
            colTaxDiscount,
            colTaxInventory,
            colTaxReferenceNo});
            this.viewTax.GridControl = this.gridTax;
            this.viewTax.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.viewTax.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Item_Code", this.colTaxQuantity, "({0:n3}) "),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", this.colTaxAmountValue, "({0:c2})"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxAmt", this.colTaxAmt, "({0:c2})"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Discount", this.colTaxDiscount, "({0:n2})")});
            this.viewTax.Name = "gyq";
            this.viewTax.OptionsBehavior.Editable = false;
            this.viewTax.OptionsView.ShowFooter = true;
            this.viewTax.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewTax_PopupMenuShowing);
            // 
            // colTaxInvoiceNo
            // 
            colTaxInvoiceNo.Caption = "Sales Invoice No.";
            colTaxInvoiceNo.FieldName = "SalesInvoiceNo";
            colTaxInvoiceNo.Name = "gyr";
            colTaxInvoiceNo.Visible = true;
            colTaxInvoiceNo.VisibleIndex = 0;
            // 
            // colTaxDate
            // 
            colTaxDate.Caption = "Date";
            colTaxDate.DisplayFormat.FormatString = "d";
            colTaxDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colTaxDate.FieldName = "Reg_Date";
            colTaxDate.Name = "gys";
            colTaxDate.Visible = true;
            colTaxDate.VisibleIndex = 1;
            // 
            // colTaxAccount
            // 
            colTaxAccount.Caption = "Account";
            colTaxAccount.FieldName = "Account_Name";
            colTaxAccount.Name = "gyt";
            colTaxAccount.Visible = true;
            colTaxAccount.VisibleIndex = 2;
            colTaxAccount.Width = 175;
            // 
            // colTaxQuantity
            // 
            colTaxQuantity.Caption = "Qty";
            colTaxQuantity.DisplayFormat.FormatString = "f8";
            colTaxQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxQuantity.FieldName = "Quantity";
            colTaxQuantity.GroupFormat.FormatString = "f8";
            colTaxQuantity.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            colTaxQuantity.Name = "gyu";
            colTaxQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:f8} ")});
            colTaxQuantity.Visible = true;
            colTaxQuantity.VisibleIndex = 3;
            // 
            // colTaxLedgerCode
            // 
            colTaxLedgerCode.Caption = "Ledger Code";
            colTaxLedgerCode.FieldName = "Account_Id";
            colTaxLedgerCode.Name = "gyv";
            colTaxLedgerCode.Visible = true;
            colTaxLedgerCode.VisibleIndex = 4;
            colTaxLedgerCode.Width = 125;
            // 
            // colTaxAmountValue
            // 
            colTaxAmountValue.Caption = "Amount";
            colTaxAmountValue.DisplayFormat.FormatString = "f8";
            colTaxAmountValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxAmountValue.FieldName = "Amount";
            colTaxAmountValue.GroupFormat.FormatString = "f8";
            colTaxAmountValue.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxAmountValue.ImageAlignment = System.Drawing.StringAlignment.Far;
            colTaxAmountValue.Name = "gyw";
            colTaxAmountValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:f8} ")});
            colTaxAmountValue.Visible = true;
            colTaxAmountValue.VisibleIndex = 5;
            // 
            // colTaxAmt
            // 
            colTaxAmt.Caption = "Tax Amt";
            colTaxAmt.DisplayFormat.FormatString = "f8";
            colTaxAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxAmt.FieldName = "TaxAmt";
            colTaxAmt.GroupFormat.FormatString = "f8";
            colTaxAmt.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            colTaxAmt.Name = "gyx";
            colTaxAmt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxAmt", "{0:f8} ")});
            colTaxAmt.Visible = true;
            colTaxAmt.VisibleIndex = 6;
            // 
            // colTaxRate
            // 
            colTaxRate.Caption = "Rate";
            colTaxRate.DisplayFormat.FormatString = "f8";
            colTaxRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colTaxRate.FieldName = "Rate";
            colTaxRate.Name = "gyy";
            colTaxRate.Visible = true;
            colTaxRate.VisibleIndex = 7;
            // 
            // colTaxId
            // 
            colTaxId.Caption = "Tax ID";
            colTaxId.FieldName = "Tax_Id";
            colTaxId.Name = "gyz";
            colTaxId.Visible = true;
            colTaxId.VisibleIndex = 8;
            // 
            // colTaxDebitId
            // 
            colTaxDebitId.Caption = "Debit ID";
            colTaxDebitId.FieldName = "DebitAccount_Id";
            colTaxDebitId.Name = "gza";
            colTaxDebitId.Visible = true;
            colTaxDebitId.VisibleIndex = 9;
            // 
            // colTaxCredit
            // 
            colTaxCredit.Caption = "Credit";
            colTaxCredit.DisplayFormat.FormatString = "f8";
            colTaxCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colTaxCredit.FieldName = "Credit";
            colTaxCredit.Name = "gzb";
            colTaxCredit.Visible = true;
            colTaxCredit.VisibleIndex = 10;
            // 
            // colTaxOtherId
            // 
            colTaxOtherId.Caption = "Other ID";
            colTaxOtherId.FieldName = "OtherAccount_Id";
            colTaxOtherId.Name = "gzc";
            colTaxOtherId.Visible = true;
            colTaxOtherId.VisibleIndex = 11;
            // 
            // colTaxTotal
            // 
            colTaxTotal.Caption = "Total";
            colTaxTotal.DisplayFormat.FormatString = "f8";
            colTaxTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colTaxTotal.FieldName = "Total";
            colTaxTotal.Name = "gzd";
            colTaxTotal.Visible = true;
            colTaxTotal.VisibleIndex = 12;
            // 
            // colTaxLineNo
            // 
            colTaxLineNo.Caption = "Line No.";
            colTaxLineNo.FieldName = "LineNo";
            colTaxLineNo.Name = "hcf";
            // 
            // colTaxTotalFC
            // 
            colTaxTotalFC.Caption = "TotalFC";
            colTaxTotalFC.DisplayFormat.FormatString = "f8";
            colTaxTotalFC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colTaxTotalFC.FieldName = "TotalFC";
            colTaxTotalFC.Name = "hcg";
            // 
            // colTaxDescription
            // 
            colTaxDescription.Caption = "Description";
            colTaxDescription.FieldName = "Description";
            colTaxDescription.Name = "hch";
            colTaxDescription.Visible = true;
            colTaxDescription.VisibleIndex = 13;
            // 
            // colTaxSalesClerk
            // 
            colTaxSalesClerk.Caption = "Sales Claerk";
            colTaxSalesClerk.ColumnEdit = this.lookupEmployee;
            colTaxSalesClerk.FieldName = "Employee_Id";
            colTaxSalesClerk.Name = "hci";
            colTaxSalesClerk.Visible = true;
            colTaxSalesClerk.VisibleIndex = 14;
            // 
            // lookupEmployee
            // 
            this.lookupEmployee.AutoHeight = false;
            this.lookupEmployee.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupEmployee.DataSource = this.dvEmployee;
            this.lookupEmployee.DisplayMember = "Employee_Name";
            this.lookupEmployee.Name = "hck";
            this.lookupEmployee.NullText = "";
            this.lookupEmployee.ValueMember = "Employee_Id";
            // 
            // dvEmployee
            // 
            this.dvEmployee.Table = this.dsCommonData.Employee;
            // 
            // colTaxDiscount
            // 
            colTaxDiscount.Caption = "Discount";
            colTaxDiscount.DisplayFormat.FormatString = "f8";
            colTaxDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTaxDiscount.FieldName = "Discount";
            colTaxDiscount.Name = "hcj";
            colTaxDiscount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Discount", "{0:f8} ")});
            colTaxDiscount.Visible = true;
            colTaxDiscount.VisibleIndex = 15;
            // 
            // colTaxInventory
            // 
            colTaxInventory.Caption = "Inventory";
            colTaxInventory.ColumnEdit = this.lookupInventory;
            colTaxInventory.FieldName = "Item_Id";
            colTaxInventory.Name = "hcn";
            colTaxInventory.Visible = true;
            colTaxInventory.VisibleIndex = 16;
            // 
            // lookupInventory
            // 
            this.lookupInventory.AutoHeight = false;
            this.lookupInventory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupInventory.DisplayMember = "Item_Name";
            this.lookupInventory.Name = "hcp";
            this.lookupInventory.NullText = "";
            this.lookupInventory.ValueMember = "Item_Id";
            // 
            // colTaxReferenceNo
            // 
            colTaxReferenceNo.Caption = "Reference No.";
            colTaxReferenceNo.FieldName = "ExtraDescription";
            colTaxReferenceNo.Name = "hco";
            colTaxReferenceNo.Visible = true;
            colTaxReferenceNo.VisibleIndex = 17;
            // 
            // tabPrintView
            // 
            this.tabPrintView.Controls.Add(this.workbookView);
            this.tabPrintView.Controls.Add(this.formulaBar);
            this.tabPrintView.Controls.Add(this.panelPrint);
            this.tabPrintView.Location = new System.Drawing.Point(4, 25);
            this.tabPrintView.Name = "gze";
            this.tabPrintView.Size = new System.Drawing.Size(695, 423);
            this.tabPrintView.TabIndex = 3;
            this.tabPrintView.Text = "Print View";
            this.tabPrintView.UseVisualStyleBackColor = true;
            // 
            // workbookView
            // 
            this.workbookView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workbookView.Location = new System.Drawing.Point(0, 63);
            this.workbookView.Name = "gzf";
            this.workbookView.Size = new System.Drawing.Size(695, 358);
            this.workbookView.TabIndex = 3;
            this.workbookView.WorkbookSetState = resources.GetString("gzf.WorkbookSetState");
            // 
            // formulaBar
            // 
            this.formulaBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.formulaBar.Location = new System.Drawing.Point(0, 32);
            this.formulaBar.Name = "gzg";
            this.formulaBar.Size = new System.Drawing.Size(695, 31);
            this.formulaBar.TabIndex = 2;
            this.formulaBar.TabStop = false;
            // 
            // panelPrint
            // 
            this.panelPrint.Controls.Add(this.btnPrint);
            this.panelPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrint.Location = new System.Drawing.Point(0, 0);
            this.panelPrint.Name = "gzh";
            this.panelPrint.Size = new System.Drawing.Size(695, 32);
            this.panelPrint.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("gzi.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.Location = new System.Drawing.Point(578, 6);
            this.btnPrint.Name = "gzi";
            this.btnPrint.Size = new System.Drawing.Size(98, 22);
            this.btnPrint.TabIndex = 236;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // dvInventory
            // 
            this.dvInventory.AllowDelete = false;
            this.dvInventory.AllowEdit = false;
            this.dvInventory.AllowNew = false;
            this.dvInventory.Sort = "Item_Id";
            this.dvInventory.Table = this.dsInventoryData.Inventory;
            // 
            // dvTaxType
            // 
            this.dvTaxType.AllowDelete = false;
            this.dvTaxType.AllowEdit = false;
            this.dvTaxType.AllowNew = false;
            this.dvTaxType.RowFilter = "Register_Id=\'Taxt\'";
            this.dvTaxType.Sort = "Code";
            this.dvTaxType.Table = this.dsCommonData.MiscTable;
            // 
            // dvFreightType
            // 
            this.dvFreightType.AllowDelete = false;
            this.dvFreightType.AllowEdit = false;
            this.dvFreightType.AllowNew = false;
            this.dvFreightType.RowFilter = "Register_Id=\'FrgtTyp\'";
            this.dvFreightType.Sort = "Code";
            this.dvFreightType.Table = this.dsCommonData.MiscTable;
            // 
            // dvTaxTable
            // 
            this.dvTaxTable.AllowDelete = false;
            this.dvTaxTable.AllowEdit = false;
            this.dvTaxTable.AllowNew = false;
            this.dvTaxTable.Sort = "Code";
            this.dvTaxTable.Table = this.dsCommonData.TaxTable;
            // 
            // dvSOReport
            // 
            this.dvSOReport.Table = this.dsInventoryData.SOReport;
            // 
            // dsInventoryReport
            // 
            this.dsInventoryReport.DataSetName = "dsInventoryR";
            this.dsInventoryReport.Locale = new System.Globalization.CultureInfo("fr-FR");
            this.dsInventoryReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvBuyerReport
            // 
            this.dvBuyerReport.Sort = "Employee_Id";
            this.dvBuyerReport.Table = this.dsCommonData.Buyer;
            // 
            // dvSalesReport
            // 
            this.dvSalesReport.Table = this.dsInventoryReport.SalesR;
            // 
            // dvSalesDetailReport
            // 
            this.dvSalesDetailReport.Table = this.dsInventoryReport.SalesDetailR;
            // 
            // picBuyerStatus
            // 
            this.picBuyerStatus.ErrorImage = null;
            this.picBuyerStatus.Image = ((System.Drawing.Image)(resources.GetObject("hcq.Image")));
            this.picBuyerStatus.Location = new System.Drawing.Point(681, 42);
            this.picBuyerStatus.MaximumSize = new System.Drawing.Size(26, 26);
            this.picBuyerStatus.Name = "hcq";
            this.picBuyerStatus.Size = new System.Drawing.Size(18, 26);
            this.picBuyerStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBuyerStatus.TabIndex = 72;
            this.picBuyerStatus.TabStop = false;
            this.picBuyerStatus.Visible = false;
            // 
            // FrmSalesInvoiceHis
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(703, 452);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider.SetHelpKeyword(this, "Sales_Invoice.htm");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSalesInvoiceHis";
            this.helpProvider.SetShowHelp(this, true);
            this.Tag = "form_SalesInvoice_ID";
            this.Text = "Sales Invoice";
            this.Activated += new System.EventHandler(this.FrmSalesInvoiceHis_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesInvoiceHis_Closing);
            this.Load += new System.EventHandler(this.FrmSalesInvoiceHis_Load);
            this.Shown += new System.EventHandler(this.FrmSalesInvoiceHis_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmSalesInvoiceHis_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmSalesInvoiceHis_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmSalesInvoiceHis_Activated);
            this.Move += new System.EventHandler(this.FrmSalesInvoiceHis_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryData)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabSalesInvoice.ResumeLayout(false);
            this.panelInvoice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommonData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabDetails)).EndInit();
            this.tabDetails.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTextReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoText8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoButton)).EndInit();
            this.tabPageDetail2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupTaxCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailTextReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDetailText5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
            this.tabAdditional.ResumeLayout(false);
            this.tabAdditional.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            this.grpColour.ResumeLayout(false);
            this.grpColour.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            this.tabTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTax)).EndInit();
            this.splitTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccountData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupInventory)).EndInit();
            this.tabPrintView.ResumeLayout(false);
            this.panelPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvFreightType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyerReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetailReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBuyerStatus)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
