namespace LorveNia
{
    public partial class FrmPurchaseOrderHis : MDIForm
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseOrderHis));
            this.dvPurchaseDetail = new System.Data.DataView();
            this.dsInventory1 = new LorveNia.dsInventory();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPurchase = new System.Windows.Forms.TabPage();
            this.pnlPurchase = new AccPanel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnDN = new System.Windows.Forms.Button();
            this.dtpReference = new System.Windows.Forms.DateTimePicker();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dtpPeriod = new System.Windows.Forms.DateTimePicker();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lstVendorAddress = new System.Windows.Forms.ListBox();
            this.cmbTerms = new System.Windows.Forms.ComboBox();
            this.dtpDocDate = new System.Windows.Forms.DateTimePicker();
            this.cmbVendor = new System.Windows.Forms.ComboBox();
            this.dvPurchase = new System.Data.DataView();
            this.dvVendor = new System.Data.DataView();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.lblTerms = new System.Windows.Forms.Label();
            this.lblDocument = new System.Windows.Forms.Label();
            this.cmbDocNumber = new System.Windows.Forms.ComboBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.chkTaxInclusive = new System.Windows.Forms.CheckBox();
            this.lblDocNo = new System.Windows.Forms.Label();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabDetail = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridLine = new DevExpress.XtraGrid.GridControl();
            this.gvLine = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLineAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLinePacking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineCostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineItemGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineTaxType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLineTaxType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colLineQuantityOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineQuantityBonus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineReferenceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineReferenceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLineMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tabTax = new DevExpress.XtraTab.XtraTabPage();
            this.gridTax = new DevExpress.XtraGrid.GridControl();
            this.gvTax = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTaxAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxItemGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxTaxType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTaxTaxType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTaxQuantityOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxQuantityBonus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxReferenceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxReferenceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTaxNumber = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTaxDocRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTaxDocRef = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTaxSeq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblHeadLocation = new System.Windows.Forms.Label();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.chkIsTaxInclusive = new System.Windows.Forms.CheckBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cmbFooter = new System.Windows.Forms.ComboBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblHeadUnits = new System.Windows.Forms.Label();
            this.lblHeadTaxAmount = new System.Windows.Forms.Label();
            this.lblHeadAmount = new System.Windows.Forms.Label();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblReceiveEmployee = new System.Windows.Forms.Label();
            this.lblPaymentEmployee = new System.Windows.Forms.Label();
            this.lblDeliveryDate = new System.Windows.Forms.Label();
            this.lblDeliveryNo = new System.Windows.Forms.Label();
            this.cmbReceiveEmployee = new System.Windows.Forms.ComboBox();
            this.cmbPaymentEmployee = new System.Windows.Forms.ComboBox();
            this.txtDeliveryDate = new System.Windows.Forms.TextBox();
            this.txtDeliveryNo = new System.Windows.Forms.TextBox();
            this.grpDocAgainst = new System.Windows.Forms.GroupBox();
            this.lblDocType = new System.Windows.Forms.Label();
            this.cmbDocType = new System.Windows.Forms.ComboBox();
            this.txtDocAgainstRef = new System.Windows.Forms.TextBox();
            this.txtAuthorizeNo = new System.Windows.Forms.TextBox();
            this.txtDocumentationNo = new System.Windows.Forms.TextBox();
            this.txtAuthorizeBy = new System.Windows.Forms.TextBox();
            this.txtExportNo = new System.Windows.Forms.TextBox();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.txtExportDocNumber = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtRefund = new System.Windows.Forms.TextBox();
            this.lblRefund = new System.Windows.Forms.Label();
            this.cmbRefund = new System.Windows.Forms.ComboBox();
            this.lblTransportType = new System.Windows.Forms.Label();
            this.lblTradingPartner = new System.Windows.Forms.Label();
            this.lblTradingMode = new System.Windows.Forms.Label();
            this.lblTradeTerm = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblTotalParcel = new System.Windows.Forms.Label();
            this.lblGrossWeight = new System.Windows.Forms.Label();
            this.lblNetWeight = new System.Windows.Forms.Label();
            this.lblTaxType = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.cmbTransportType = new System.Windows.Forms.ComboBox();
            this.cmbTradingPartner = new System.Windows.Forms.ComboBox();
            this.cmbTradingMode = new System.Windows.Forms.ComboBox();
            this.txtTradeTerm = new System.Windows.Forms.TextBox();
            this.txtCurrency = new System.Windows.Forms.TextBox();
            this.txtTotalParcel = new System.Windows.Forms.TextBox();
            this.txtGrossWeight = new System.Windows.Forms.TextBox();
            this.txtNetWeight = new System.Windows.Forms.TextBox();
            this.txtTaxType = new System.Windows.Forms.TextBox();
            this.txtCost = new System.Windows.Forms.TextBox();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.gridSummary = new DevExpress.XtraGrid.GridControl();
            this.dvPurchaseEx = new System.Data.DataView();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSumLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumLocation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSumItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSumName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSumRefDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumRefDate = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSumRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumRefNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSumAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSumTaxType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumTaxType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSumGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSumPacking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumPacking = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSumCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSumQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSumUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumUnit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSumDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colSumInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumInclusive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colSumAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSumItemNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSumItemNo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.riSumMemo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabTaxData = new System.Windows.Forms.TabPage();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnSearchTaxData = new System.Windows.Forms.Button();
            this.dtpTaxDataTo = new System.Windows.Forms.DateTimePicker();
            this.lblTaxDataTo = new System.Windows.Forms.Label();
            this.dtpTaxDataFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTaxDataFrom = new System.Windows.Forms.Label();
            this.gridTaxData = new DevExpress.XtraGrid.GridControl();
            this.dvTaxData = new System.Data.DataView();
            this.dsAccount1 = new LorveNia.dsAccount();
            this.gvTaxData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocRefTransType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocRefNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocRefDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTaxAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxBaseAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxRefNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocAmountEx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRowID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabOwc = new System.Windows.Forms.TabPage();
            this.workbookView1 = new SpreadsheetGear.Windows.Forms.WorkbookView();
            this.formulaBar1 = new SpreadsheetGear.Windows.Forms.FormulaBar();
            this.pnlOwc = new AccPanel();
            this.btnRefreshOwc = new System.Windows.Forms.Button();
            this.dvInventory = new System.Data.DataView();
            this.dvUnit = new System.Data.DataView();
            this.dvGroup = new System.Data.DataView();
            this.dvTaxPurchase = new System.Data.DataView();
            this.dvPOReport = new System.Data.DataView();
            this.dvTaxType = new System.Data.DataView();
            this.dvPurchaseR = new System.Data.DataView();
            this.dsInventoryR1 = new LorveNia.dsInventoryR();
            this.dvPurchaseDetailR = new System.Data.DataView();
            this.dvVendorList = new System.Data.DataView();
            this.picStatus = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPurchase.SuspendLayout();
            this.pnlPurchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetail)).BeginInit();
            this.tabDetail.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLineTaxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLineMemo)).BeginInit();
            this.tabTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTaxTaxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTaxNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTaxDocRef)).BeginInit();
            this.tabGeneral.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpDocAgainst.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumRefDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumRefNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumTaxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumPacking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumInclusive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumItemNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumMemo)).BeginInit();
            this.tabTaxData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxData)).BeginInit();
            this.tabOwc.SuspendLayout();
            this.pnlOwc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvVendorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // dvPurchaseDetail
            // 
            this.dvPurchaseDetail.AllowDelete = false;
            this.dvPurchaseDetail.AllowNew = false;
            this.dvPurchaseDetail.Table = this.dsInventory1.PurchaseDetail;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPurchase);
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabSummary);
            this.tabControl1.Controls.Add(this.tabTaxData);
            this.tabControl1.Controls.Add(this.tabOwc);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(705, 446);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.Click += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabPurchase
            // 
            this.tabPurchase.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPurchase.Controls.Add(this.pnlPurchase);
            this.tabPurchase.Location = new System.Drawing.Point(4, 27);
            this.tabPurchase.Name = "tabPurchase";
            this.tabPurchase.Size = new System.Drawing.Size(697, 415);
            this.tabPurchase.TabIndex = 0;
            this.tabPurchase.Text = "Purchase";
            this.tabPurchase.UseVisualStyleBackColor = true;
            // 
            // pnlPurchase
            // 
            this.pnlPurchase.Controls.Add(this.splitContainerControl2);
            this.pnlPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPurchase.Location = new System.Drawing.Point(0, 0);
            this.pnlPurchase.Name = "pnlPurchase";
            this.pnlPurchase.Size = new System.Drawing.Size(697, 415);
            this.pnlPurchase.TabIndex = 0;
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
            this.splitContainerControl2.Panel1.Controls.Add(this.picStatus);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnDN);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpReference);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnRefresh);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpPeriod);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblPeriod);
            this.splitContainerControl2.Panel1.Controls.Add(this.lstVendorAddress);
            this.splitContainerControl2.Panel1.Controls.Add(this.cmbTerms);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDocDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.cmbVendor);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDocDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblTerms);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDocument);
            this.splitContainerControl2.Panel1.Controls.Add(this.cmbDocNumber);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblReference);
            this.splitContainerControl2.Panel1.Controls.Add(this.chkTaxInclusive);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDocNo);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDueDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDueDate);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(697, 415);
            this.splitContainerControl2.SplitterPosition = 137;
            this.splitContainerControl2.TabIndex = 44;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // btnDN
            // 
            this.btnDN.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnDN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnDN.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnDN.Image = ((System.Drawing.Image)(resources.GetObject("btnDN.Image")));
            this.btnDN.Location = new System.Drawing.Point(259, 43);
            this.btnDN.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnDN.Name = "btnDN";
            this.btnDN.Size = new System.Drawing.Size(29, 24);
            this.btnDN.TabIndex = 57;
            this.btnDN.TabStop = false;
            this.btnDN.UseVisualStyleBackColor = false;
            this.btnDN.Click += new System.EventHandler(this.ShowOrder_Click);
            // 
            // dtpReference
            // 
            this.dtpReference.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReference.Location = new System.Drawing.Point(386, 13);
            this.dtpReference.Name = "dtpReference";
            this.dtpReference.Size = new System.Drawing.Size(115, 26);
            this.dtpReference.TabIndex = 46;
            this.dtpReference.TabStop = false;
            this.dtpReference.Value = new System.DateTime(2005, 4, 15, 0, 0, 0, 0);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(507, 12);
            this.btnRefresh.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(29, 24);
            this.btnRefresh.TabIndex = 56;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.QueryPurchases_Click);
            // 
            // dtpPeriod
            // 
            this.dtpPeriod.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPeriod.Location = new System.Drawing.Point(123, 13);
            this.dtpPeriod.Name = "dtpPeriod";
            this.dtpPeriod.Size = new System.Drawing.Size(128, 26);
            this.dtpPeriod.TabIndex = 0;
            this.dtpPeriod.TabStop = false;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Location = new System.Drawing.Point(13, 13);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(105, 20);
            this.lblPeriod.TabIndex = 4;
            this.lblPeriod.Text = "Period";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lstVendorAddress
            // 
            this.lstVendorAddress.IntegralHeight = false;
            this.lstVendorAddress.ItemHeight = 18;
            this.lstVendorAddress.Location = new System.Drawing.Point(386, 76);
            this.lstVendorAddress.Name = "lstVendorAddress";
            this.lstVendorAddress.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstVendorAddress.Size = new System.Drawing.Size(273, 55);
            this.lstVendorAddress.TabIndex = 0;
            this.lstVendorAddress.TabStop = false;
            this.lstVendorAddress.UseTabStops = false;
            // 
            // cmbTerms
            // 
            this.cmbTerms.FormattingEnabled = true;
            this.cmbTerms.Location = new System.Drawing.Point(257, 105);
            this.cmbTerms.Name = "cmbTerms";
            this.cmbTerms.Size = new System.Drawing.Size(120, 26);
            this.cmbTerms.TabIndex = 54;
            this.cmbTerms.SelectedIndexChanged += new System.EventHandler(this.Field_SelectedValueChanged);
            // 
            // dtpDocDate
            // 
            this.dtpDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocDate.Location = new System.Drawing.Point(123, 73);
            this.dtpDocDate.Name = "dtpDocDate";
            this.dtpDocDate.Size = new System.Drawing.Size(128, 26);
            this.dtpDocDate.TabIndex = 1;
            // 
            // cmbVendor
            // 
            this.cmbVendor.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "VendorID", true));
            this.cmbVendor.DataSource = this.dvVendor;
            this.cmbVendor.DisplayMember = "VendorName";
            this.cmbVendor.Enabled = false;
            this.cmbVendor.Location = new System.Drawing.Point(386, 44);
            this.cmbVendor.Name = "cmbVendor";
            this.cmbVendor.Size = new System.Drawing.Size(273, 26);
            this.cmbVendor.TabIndex = 0;
            this.cmbVendor.TabStop = false;
            this.cmbVendor.ValueMember = "VendorID";
            this.cmbVendor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HeaderField_KeyDown);
            this.cmbVendor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
            this.cmbVendor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HeaderField_MouseDown);
            // 
            // dvPurchase
            // 
            this.dvPurchase.AllowDelete = false;
            this.dvPurchase.AllowEdit = false;
            this.dvPurchase.AllowNew = false;
            this.dvPurchase.Sort = "DocNumber";
            this.dvPurchase.Table = this.dsInventory1.Purchase;
            // 
            // dvVendor
            // 
            this.dvVendor.AllowEdit = false;
            this.dvVendor.AllowNew = false;
            this.dvVendor.Sort = "VendorID";
            this.dvVendor.Table = this.dsCommon1.Vendor;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblDocDate
            // 
            this.lblDocDate.Location = new System.Drawing.Point(13, 72);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Size = new System.Drawing.Size(105, 20);
            this.lblDocDate.TabIndex = 9;
            this.lblDocDate.Text = "Document Date";
            this.lblDocDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(261, 81);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(116, 20);
            this.lblTerms.TabIndex = 53;
            this.lblTerms.Text = "Terms";
            this.lblTerms.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDocument
            // 
            this.lblDocument.AutoEllipsis = true;
            this.lblDocument.Location = new System.Drawing.Point(291, 43);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(90, 20);
            this.lblDocument.TabIndex = 7;
            this.lblDocument.Text = "Document";
            this.lblDocument.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDocNumber
            // 
            this.cmbDocNumber.DataSource = this.dvPurchase;
            this.cmbDocNumber.DisplayMember = "DocNumber";
            this.cmbDocNumber.Location = new System.Drawing.Point(123, 43);
            this.cmbDocNumber.Name = "cmbDocNumber";
            this.cmbDocNumber.Size = new System.Drawing.Size(128, 26);
            this.cmbDocNumber.TabIndex = 0;
            this.cmbDocNumber.ValueMember = "DocNumber";
            this.cmbDocNumber.SelectedIndexChanged += new System.EventHandler(this.DocumentNo_SelectedIndexChanged);
            this.cmbDocNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.cmbDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterToTab_KeyPress);
            // 
            // lblReference
            // 
            this.lblReference.Location = new System.Drawing.Point(259, 12);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(120, 20);
            this.lblReference.TabIndex = 48;
            this.lblReference.Text = "Reference";
            this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkTaxInclusive
            // 
            this.chkTaxInclusive.Location = new System.Drawing.Point(546, 14);
            this.chkTaxInclusive.Name = "chkTaxInclusive";
            this.chkTaxInclusive.Size = new System.Drawing.Size(132, 23);
            this.chkTaxInclusive.TabIndex = 51;
            this.chkTaxInclusive.Text = "Tax Inclusive";
            this.chkTaxInclusive.CheckedChanged += new System.EventHandler(this.SortOption_CheckedChanged);
            // 
            // lblDocNo
            // 
            this.lblDocNo.Location = new System.Drawing.Point(13, 42);
            this.lblDocNo.Name = "lblDocNo";
            this.lblDocNo.Size = new System.Drawing.Size(105, 20);
            this.lblDocNo.TabIndex = 6;
            this.lblDocNo.Text = "Document No";
            this.lblDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDueDate
            // 
            this.lblDueDate.Location = new System.Drawing.Point(13, 105);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(105, 20);
            this.lblDueDate.TabIndex = 5;
            this.lblDueDate.Text = "Due Date";
            this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDueDate.Location = new System.Drawing.Point(123, 105);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new System.Drawing.Size(128, 26);
            this.dtpDueDate.TabIndex = 50;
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
            this.splitContainerControl3.Panel1.Controls.Add(this.tabDetail);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.lblHeadLocation);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblTaxAmount);
            this.splitContainerControl3.Panel2.Controls.Add(this.checkBox1);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblAmount);
            this.splitContainerControl3.Panel2.Controls.Add(this.chkIsTaxInclusive);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblLocation);
            this.splitContainerControl3.Panel2.Controls.Add(this.cmbFooter);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblUnits);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblHeadUnits);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblHeadTaxAmount);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblHeadAmount);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(697, 273);
            this.splitContainerControl3.SplitterPosition = 64;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // tabDetail
            // 
            this.tabDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetail.Location = new System.Drawing.Point(0, 0);
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.SelectedTabPage = this.xtraTabPage1;
            this.tabDetail.Size = new System.Drawing.Size(697, 204);
            this.tabDetail.TabIndex = 42;
            this.tabDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tabTax});
            this.tabDetail.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridLine);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(691, 173);
            this.xtraTabPage1.Text = "Line";
            // 
            // gridLine
            // 
            this.gridLine.DataSource = this.dvPurchaseDetail;
            this.gridLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLine.Location = new System.Drawing.Point(0, 0);
            this.gridLine.MainView = this.gvLine;
            this.gridLine.Name = "gridLine";
            this.gridLine.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLineTaxType,
            this.riLineMemo});
            this.gridLine.Size = new System.Drawing.Size(691, 173);
            this.gridLine.TabIndex = 0;
            this.gridLine.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLine});
            // 
            // gvLine
            // 
            this.gvLine.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLineAccount,
            this.colLineName,
            this.colLineQuantity,
            this.colLinePacking,
            this.colLineCostPrice,
            this.colLineAmount,
            this.colLineDiscount,
            this.colLineTax,
            this.colLineItemGroup,
            this.colLineTaxType,
            this.colLineQuantityOrder,
            this.colLineQuantityBonus,
            this.colLineReferenceDate,
            this.colLineReferenceNo,
            this.colLineNumber,
            this.colLineNote});
            this.gvLine.GridControl = this.gridLine;
            this.gvLine.Name = "gvLine";
            this.gvLine.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gvLine.OptionsBehavior.Editable = false;
            this.gvLine.OptionsFilter.AllowFilterEditor = false;
            this.gvLine.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvLine.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvLine.OptionsView.RowAutoHeight = true;
            this.gvLine.OptionsView.ShowFooter = true;
            this.gvLine.OptionsView.ShowGroupPanel = false;
            this.gvLine.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            this.gvLine.TopRowChanged += new System.EventHandler(this.GridView_TopRowChanged);
            this.gvLine.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ColumnMenu_PopupMenuShowing);
            // 
            // colLineAccount
            // 
            this.colLineAccount.Caption = "Location";
            this.colLineAccount.FieldName = "Account";
            this.colLineAccount.Name = "colLineAccount";
            this.colLineAccount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineAccount.OptionsFilter.AllowFilter = false;
            this.colLineAccount.Visible = true;
            this.colLineAccount.VisibleIndex = 0;
            this.colLineAccount.Width = 111;
            // 
            // colLineName
            // 
            this.colLineName.Caption = "Item";
            this.colLineName.FieldName = "Name";
            this.colLineName.Name = "colLineName";
            this.colLineName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineName.OptionsFilter.AllowFilter = false;
            this.colLineName.Visible = true;
            this.colLineName.VisibleIndex = 1;
            this.colLineName.Width = 212;
            // 
            // colLineQuantity
            // 
            this.colLineQuantity.Caption = "Quantity";
            this.colLineQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineQuantity.FieldName = "Quantity";
            this.colLineQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLineQuantity.Name = "colLineQuantity";
            this.colLineQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineQuantity.OptionsFilter.AllowFilter = false;
            this.colLineQuantity.Visible = true;
            this.colLineQuantity.VisibleIndex = 2;
            this.colLineQuantity.Width = 57;
            // 
            // colLinePacking
            // 
            this.colLinePacking.Caption = "Packing";
            this.colLinePacking.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLinePacking.FieldName = "Packing";
            this.colLinePacking.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLinePacking.Name = "colLinePacking";
            this.colLinePacking.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLinePacking.OptionsFilter.AllowFilter = false;
            this.colLinePacking.Visible = true;
            this.colLinePacking.VisibleIndex = 3;
            this.colLinePacking.Width = 58;
            // 
            // colLineCostPrice
            // 
            this.colLineCostPrice.Caption = "Cost Price";
            this.colLineCostPrice.DisplayFormat.FormatString = "#,#.000";
            this.colLineCostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineCostPrice.FieldName = "CostPrice";
            this.colLineCostPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLineCostPrice.Name = "colLineCostPrice";
            this.colLineCostPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineCostPrice.OptionsFilter.AllowFilter = false;
            this.colLineCostPrice.Visible = true;
            this.colLineCostPrice.VisibleIndex = 4;
            this.colLineCostPrice.Width = 91;
            // 
            // colLineAmount
            // 
            this.colLineAmount.Caption = "Amount";
            this.colLineAmount.DisplayFormat.FormatString = "#,#.000";
            this.colLineAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineAmount.FieldName = "Amount";
            this.colLineAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLineAmount.Name = "colLineAmount";
            this.colLineAmount.OptionsColumn.AllowEdit = false;
            this.colLineAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineAmount.OptionsFilter.AllowFilter = false;
            this.colLineAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:#,0.00}")});
            this.colLineAmount.Visible = true;
            this.colLineAmount.VisibleIndex = 5;
            this.colLineAmount.Width = 100;
            // 
            // colLineDiscount
            // 
            this.colLineDiscount.Caption = "Discount";
            this.colLineDiscount.DisplayFormat.FormatString = "#,#.000";
            this.colLineDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineDiscount.FieldName = "Discount";
            this.colLineDiscount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLineDiscount.Name = "colLineDiscount";
            this.colLineDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineDiscount.OptionsFilter.AllowFilter = false;
            // 
            // colLineTax
            // 
            this.colLineTax.Caption = "Tax";
            this.colLineTax.DisplayFormat.FormatString = "#,#.000";
            this.colLineTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineTax.FieldName = "Tax";
            this.colLineTax.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLineTax.Name = "colLineTax";
            this.colLineTax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineTax.OptionsFilter.AllowFilter = false;
            // 
            // colLineItemGroup
            // 
            this.colLineItemGroup.Caption = "Group";
            this.colLineItemGroup.FieldName = "ItemGroup";
            this.colLineItemGroup.Name = "colLineItemGroup";
            this.colLineItemGroup.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineItemGroup.OptionsFilter.AllowFilter = false;
            // 
            // colLineTaxType
            // 
            this.colLineTaxType.Caption = "Tax Type";
            this.colLineTaxType.ColumnEdit = this.riLineTaxType;
            this.colLineTaxType.FieldName = "TaxIDSales";
            this.colLineTaxType.Name = "colLineTaxType";
            this.colLineTaxType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineTaxType.OptionsFilter.AllowFilter = false;
            this.riLineTaxType.AutoHeight = false;
            this.riLineTaxType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLineTaxType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 30, "Name")});
            this.riLineTaxType.DisplayMember = "Name";
            this.riLineTaxType.Name = "riLineTaxType";
            this.riLineTaxType.NullText = "";
            this.riLineTaxType.ValueMember = "ID";
            // 
            // colLineQuantityOrder
            // 
            this.colLineQuantityOrder.Caption = "Order";
            this.colLineQuantityOrder.DisplayFormat.FormatString = "#,#.000";
            this.colLineQuantityOrder.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineQuantityOrder.FieldName = "QuantityOrder";
            this.colLineQuantityOrder.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLineQuantityOrder.Name = "colLineQuantityOrder";
            this.colLineQuantityOrder.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineQuantityOrder.OptionsFilter.AllowFilter = false;
            // 
            // colLineQuantityBonus
            // 
            this.colLineQuantityBonus.Caption = "Bonus";
            this.colLineQuantityBonus.DisplayFormat.FormatString = "#,#.000";
            this.colLineQuantityBonus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLineQuantityBonus.FieldName = "QuantityBonus";
            this.colLineQuantityBonus.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLineQuantityBonus.Name = "colLineQuantityBonus";
            this.colLineQuantityBonus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineQuantityBonus.OptionsFilter.AllowFilter = false;
            // 
            // colLineReferenceDate
            // 
            this.colLineReferenceDate.Caption = "RefNo";
            this.colLineReferenceDate.DisplayFormat.FormatString = "d";
            this.colLineReferenceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLineReferenceDate.FieldName = "ReferenceDate";
            this.colLineReferenceDate.Name = "colLineReferenceDate";
            this.colLineReferenceDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineReferenceDate.OptionsFilter.AllowFilter = false;
            // 
            // colLineReferenceNo
            // 
            this.colLineReferenceNo.Caption = "Remark";
            this.colLineReferenceNo.FieldName = "ReferenceNo";
            this.colLineReferenceNo.Name = "colLineReferenceNo";
            this.colLineReferenceNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLineReferenceNo.OptionsFilter.AllowFilter = false;
            // 
            // colLineNumber
            // 
            this.colLineNumber.Caption = "Seq";
            this.colLineNumber.FieldName = "Number";
            this.colLineNumber.Name = "colLineNumber";
            // 
            // colLineNote
            // 
            this.colLineNote.Caption = "Note";
            this.colLineNote.ColumnEdit = this.riLineMemo;
            this.colLineNote.FieldName = "Name";
            this.colLineNote.Name = "colLineNote";
            this.riLineMemo.Name = "memoEdit1";
            // 
            // tabTax
            // 
            this.tabTax.Controls.Add(this.gridTax);
            this.tabTax.Name = "tabTax";
            this.tabTax.Size = new System.Drawing.Size(691, 173);
            this.tabTax.Text = "Tax";
            // 
            // gridTax
            // 
            this.gridTax.DataSource = this.dvPurchaseDetail;
            this.gridTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTax.Location = new System.Drawing.Point(0, 0);
            this.gridTax.MainView = this.gvTax;
            this.gridTax.Name = "gridTax";
            this.gridTax.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riTaxTaxType,
            this.riTaxNumber,
            this.riTaxDocRef});
            this.gridTax.Size = new System.Drawing.Size(691, 173);
            this.gridTax.TabIndex = 1;
            this.gridTax.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTax});
            // 
            // gvTax
            // 
            this.gvTax.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTaxAccount,
            this.colTaxDiscount,
            this.colTaxTax,
            this.colTaxItemGroup,
            this.colTaxTaxType,
            this.colTaxQuantityOrder,
            this.colTaxQuantityBonus,
            this.colTaxReferenceDate,
            this.colTaxReferenceNo,
            this.colTaxNumber,
            this.colTaxDocRef,
            this.colTaxSeq});
            this.gvTax.GridControl = this.gridTax;
            this.gvTax.Name = "gvTax";
            this.gvTax.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gvTax.OptionsBehavior.Editable = false;
            this.gvTax.OptionsFilter.AllowFilterEditor = false;
            this.gvTax.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvTax.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvTax.OptionsView.RowAutoHeight = true;
            this.gvTax.OptionsView.ShowGroupPanel = false;
            this.gvTax.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ColumnMenu_PopupMenuShowing);
            // 
            // colTaxAccount
            // 
            this.colTaxAccount.Caption = "Location";
            this.colTaxAccount.FieldName = "Account";
            this.colTaxAccount.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colTaxAccount.Name = "colTaxAccount";
            this.colTaxAccount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxAccount.OptionsColumn.ReadOnly = true;
            this.colTaxAccount.OptionsFilter.AllowFilter = false;
            this.colTaxAccount.Visible = true;
            this.colTaxAccount.VisibleIndex = 0;
            this.colTaxAccount.Width = 111;
            // 
            // colTaxDiscount
            // 
            this.colTaxDiscount.Caption = "RefNo";
            this.colTaxDiscount.DisplayFormat.FormatString = "#,#.000";
            this.colTaxDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxDiscount.FieldName = "Discount";
            this.colTaxDiscount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxDiscount.Name = "colTaxDiscount";
            this.colTaxDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxDiscount.OptionsFilter.AllowFilter = false;
            this.colTaxDiscount.Visible = true;
            this.colTaxDiscount.VisibleIndex = 1;
            // 
            // colTaxTax
            // 
            this.colTaxTax.Caption = "Remark";
            this.colTaxTax.DisplayFormat.FormatString = "#,#.000";
            this.colTaxTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxTax.FieldName = "Tax";
            this.colTaxTax.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxTax.Name = "colTaxTax";
            this.colTaxTax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxTax.OptionsFilter.AllowFilter = false;
            this.colTaxTax.Visible = true;
            this.colTaxTax.VisibleIndex = 2;
            // 
            // colTaxItemGroup
            // 
            this.colTaxItemGroup.Caption = "Amount";
            this.colTaxItemGroup.FieldName = "ItemGroup";
            this.colTaxItemGroup.Name = "colTaxItemGroup";
            this.colTaxItemGroup.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxItemGroup.OptionsFilter.AllowFilter = false;
            this.colTaxItemGroup.Visible = true;
            this.colTaxItemGroup.VisibleIndex = 3;
            // 
            // colTaxTaxType
            // 
            this.colTaxTaxType.Caption = "Tax Type";
            this.colTaxTaxType.ColumnEdit = this.riTaxTaxType;
            this.colTaxTaxType.FieldName = "TaxIDSales";
            this.colTaxTaxType.Name = "colTaxTaxType";
            this.colTaxTaxType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxTaxType.OptionsFilter.AllowFilter = false;
            this.colTaxTaxType.Visible = true;
            this.colTaxTaxType.VisibleIndex = 4;
            this.riTaxTaxType.AutoHeight = false;
            this.riTaxTaxType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riTaxTaxType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 30, "Name")});
            this.riTaxTaxType.DisplayMember = "Name";
            this.riTaxTaxType.Name = "riTaxTaxType";
            this.riTaxTaxType.NullText = "";
            this.riTaxTaxType.ValueMember = "ID";
            // 
            // colTaxQuantityOrder
            // 
            this.colTaxQuantityOrder.Caption = "Tax Amount";
            this.colTaxQuantityOrder.DisplayFormat.FormatString = "#,#.000";
            this.colTaxQuantityOrder.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxQuantityOrder.FieldName = "QuantityOrder";
            this.colTaxQuantityOrder.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxQuantityOrder.Name = "colTaxQuantityOrder";
            this.colTaxQuantityOrder.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxQuantityOrder.OptionsFilter.AllowFilter = false;
            this.colTaxQuantityOrder.Visible = true;
            this.colTaxQuantityOrder.VisibleIndex = 5;
            // 
            // colTaxQuantityBonus
            // 
            this.colTaxQuantityBonus.Caption = "Base Amount";
            this.colTaxQuantityBonus.DisplayFormat.FormatString = "#,#.000";
            this.colTaxQuantityBonus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxQuantityBonus.FieldName = "QuantityBonus";
            this.colTaxQuantityBonus.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxQuantityBonus.Name = "colTaxQuantityBonus";
            this.colTaxQuantityBonus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxQuantityBonus.OptionsColumn.ReadOnly = true;
            this.colTaxQuantityBonus.OptionsFilter.AllowFilter = false;
            this.colTaxQuantityBonus.Visible = true;
            this.colTaxQuantityBonus.VisibleIndex = 6;
            // 
            // colTaxReferenceDate
            // 
            this.colTaxReferenceDate.Caption = "Tax Rate";
            this.colTaxReferenceDate.DisplayFormat.FormatString = "d";
            this.colTaxReferenceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTaxReferenceDate.FieldName = "ReferenceDate";
            this.colTaxReferenceDate.Name = "colTaxReferenceDate";
            this.colTaxReferenceDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxReferenceDate.OptionsFilter.AllowFilter = false;
            this.colTaxReferenceDate.Visible = true;
            this.colTaxReferenceDate.VisibleIndex = 7;
            // 
            // colTaxReferenceNo
            // 
            this.colTaxReferenceNo.Caption = "Group";
            this.colTaxReferenceNo.FieldName = "ReferenceNo";
            this.colTaxReferenceNo.Name = "colTaxReferenceNo";
            this.colTaxReferenceNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxReferenceNo.OptionsFilter.AllowFilter = false;
            this.colTaxReferenceNo.Visible = true;
            this.colTaxReferenceNo.VisibleIndex = 8;
            // 
            // colTaxNumber
            // 
            this.colTaxNumber.Caption = "Adjustment";
            this.colTaxNumber.ColumnEdit = this.riTaxNumber;
            this.colTaxNumber.FieldName = "Number";
            this.colTaxNumber.Name = "colTaxNumber";
            this.colTaxNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxNumber.OptionsFilter.AllowFilter = false;
            this.colTaxNumber.Visible = true;
            this.colTaxNumber.VisibleIndex = 9;
            this.riTaxNumber.AutoHeight = false;
            this.riTaxNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riTaxNumber.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 30, "Name")});
            this.riTaxNumber.DisplayMember = "Name";
            this.riTaxNumber.Name = "riTaxNumber";
            this.riTaxNumber.NullText = "";
            this.riTaxNumber.ValueMember = "ID";
            // 
            // colTaxDocRef
            // 
            this.colTaxDocRef.Caption = "Tax No";
            this.colTaxDocRef.ColumnEdit = this.riTaxDocRef;
            this.colTaxDocRef.FieldName = "DocRefNumber";
            this.colTaxDocRef.Name = "colTaxDocRef";
            this.colTaxDocRef.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTaxDocRef.OptionsFilter.AllowFilter = false;
            this.colTaxDocRef.Visible = true;
            this.colTaxDocRef.VisibleIndex = 10;
            this.riTaxDocRef.AutoHeight = false;
            this.riTaxDocRef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riTaxDocRef.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 30, "Name")});
            this.riTaxDocRef.DisplayMember = "Name";
            this.riTaxDocRef.Name = "riTaxDocRef";
            this.riTaxDocRef.NullText = "";
            this.riTaxDocRef.ValueMember = "ID";
            // 
            // colTaxSeq
            // 
            this.colTaxSeq.Caption = "Seq";
            this.colTaxSeq.FieldName = "Number";
            this.colTaxSeq.Name = "colTaxSeq";
            // 
            // lblHeadLocation
            // 
            this.lblHeadLocation.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblHeadLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeadLocation.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblHeadLocation.Location = new System.Drawing.Point(16, 7);
            this.lblHeadLocation.Name = "lblHeadLocation";
            this.lblHeadLocation.Size = new System.Drawing.Size(95, 23);
            this.lblHeadLocation.TabIndex = 18;
            this.lblHeadLocation.Text = "Location";
            this.lblHeadLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.BackColor = System.Drawing.Color.Black;
            this.lblTaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTaxAmount.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblTaxAmount.ForeColor = System.Drawing.Color.LawnGreen;
            this.lblTaxAmount.Location = new System.Drawing.Point(301, 30);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(122, 23);
            this.lblTaxAmount.TabIndex = 24;
            this.lblTaxAmount.Text = "label7";
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "IsClosed", true));
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(447, 30);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(14, 24);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.TabStop = false;
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // lblAmount
            // 
            this.lblAmount.BackColor = System.Drawing.SystemColors.Info;
            this.lblAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAmount.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblAmount.Location = new System.Drawing.Point(111, 30);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(95, 23);
            this.lblAmount.TabIndex = 23;
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsTaxInclusive
            // 
            this.chkIsTaxInclusive.BackColor = System.Drawing.Color.Transparent;
            this.chkIsTaxInclusive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvPurchase, "IsTaxInclusive", true));
            this.chkIsTaxInclusive.Enabled = false;
            this.chkIsTaxInclusive.Location = new System.Drawing.Point(489, 30);
            this.chkIsTaxInclusive.Name = "chkIsTaxInclusive";
            this.chkIsTaxInclusive.Size = new System.Drawing.Size(15, 24);
            this.chkIsTaxInclusive.TabIndex = 0;
            this.chkIsTaxInclusive.TabStop = false;
            this.chkIsTaxInclusive.UseVisualStyleBackColor = false;
            // 
            // lblLocation
            // 
            this.lblLocation.BackColor = System.Drawing.SystemColors.Info;
            this.lblLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLocation.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblLocation.Location = new System.Drawing.Point(16, 30);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(95, 23);
            this.lblLocation.TabIndex = 22;
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFooter
            // 
            this.cmbFooter.DisplayMember = "Name";
            this.cmbFooter.DropDownWidth = 250;
            this.cmbFooter.ForeColor = System.Drawing.Color.Blue;
            this.cmbFooter.Location = new System.Drawing.Point(537, 29);
            this.cmbFooter.Name = "cmbFooter";
            this.cmbFooter.Size = new System.Drawing.Size(134, 26);
            this.cmbFooter.TabIndex = 0;
            this.cmbFooter.TabStop = false;
            this.cmbFooter.ValueMember = "ID";
            // 
            // lblUnits
            // 
            this.lblUnits.BackColor = System.Drawing.SystemColors.Info;
            this.lblUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUnits.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblUnits.Location = new System.Drawing.Point(206, 30);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(95, 23);
            this.lblUnits.TabIndex = 21;
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeadUnits
            // 
            this.lblHeadUnits.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblHeadUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeadUnits.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblHeadUnits.Location = new System.Drawing.Point(206, 7);
            this.lblHeadUnits.Name = "lblHeadUnits";
            this.lblHeadUnits.Size = new System.Drawing.Size(95, 23);
            this.lblHeadUnits.TabIndex = 17;
            this.lblHeadUnits.Text = "Units";
            this.lblHeadUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeadTaxAmount
            // 
            this.lblHeadTaxAmount.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblHeadTaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeadTaxAmount.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblHeadTaxAmount.Location = new System.Drawing.Point(301, 7);
            this.lblHeadTaxAmount.Name = "lblHeadTaxAmount";
            this.lblHeadTaxAmount.Size = new System.Drawing.Size(122, 23);
            this.lblHeadTaxAmount.TabIndex = 20;
            this.lblHeadTaxAmount.Text = "TaxAmount";
            this.lblHeadTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeadAmount
            // 
            this.lblHeadAmount.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblHeadAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeadAmount.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblHeadAmount.Location = new System.Drawing.Point(111, 7);
            this.lblHeadAmount.Name = "lblHeadAmount";
            this.lblHeadAmount.Size = new System.Drawing.Size(95, 23);
            this.lblHeadAmount.TabIndex = 19;
            this.lblHeadAmount.Text = "Amount";
            this.lblHeadAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabGeneral
            // 
            this.tabGeneral.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabGeneral.Controls.Add(this.lblMemo);
            this.tabGeneral.Controls.Add(this.txtMemo);
            this.tabGeneral.Controls.Add(this.groupBox4);
            this.tabGeneral.Controls.Add(this.grpDocAgainst);
            this.tabGeneral.Controls.Add(this.groupBox2);
            this.tabGeneral.Location = new System.Drawing.Point(4, 25);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(697, 417);
            this.tabGeneral.TabIndex = 1;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            this.tabGeneral.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControl_Paint);
            // 
            // lblMemo
            // 
            this.lblMemo.BackColor = System.Drawing.Color.Transparent;
            this.lblMemo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblMemo.Location = new System.Drawing.Point(18, 357);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(150, 20);
            this.lblMemo.TabIndex = 13;
            this.lblMemo.Text = "Memo";
            this.lblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMemo
            // 
            this.txtMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Memo", true));
            this.txtMemo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtMemo.Location = new System.Drawing.Point(176, 358);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(499, 34);
            this.txtMemo.TabIndex = 9;
            this.txtMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMemo_KeyDown);
            this.txtMemo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMemo_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.lblReceiveEmployee);
            this.groupBox4.Controls.Add(this.lblPaymentEmployee);
            this.groupBox4.Controls.Add(this.lblDeliveryDate);
            this.groupBox4.Controls.Add(this.lblDeliveryNo);
            this.groupBox4.Controls.Add(this.cmbReceiveEmployee);
            this.groupBox4.Controls.Add(this.cmbPaymentEmployee);
            this.groupBox4.Controls.Add(this.txtDeliveryDate);
            this.groupBox4.Controls.Add(this.txtDeliveryNo);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(380, 212);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(295, 142);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Deliver";
            // 
            // lblReceiveEmployee
            // 
            this.lblReceiveEmployee.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblReceiveEmployee.Location = new System.Drawing.Point(10, 109);
            this.lblReceiveEmployee.Name = "lblReceiveEmployee";
            this.lblReceiveEmployee.Size = new System.Drawing.Size(126, 20);
            this.lblReceiveEmployee.TabIndex = 15;
            this.lblReceiveEmployee.Text = "Receive Employee";
            this.lblReceiveEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPaymentEmployee
            // 
            this.lblPaymentEmployee.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblPaymentEmployee.Location = new System.Drawing.Point(10, 79);
            this.lblPaymentEmployee.Name = "lblPaymentEmployee";
            this.lblPaymentEmployee.Size = new System.Drawing.Size(126, 20);
            this.lblPaymentEmployee.TabIndex = 14;
            this.lblPaymentEmployee.Text = "Payment Employee";
            this.lblPaymentEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeliveryDate
            // 
            this.lblDeliveryDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDeliveryDate.Location = new System.Drawing.Point(10, 50);
            this.lblDeliveryDate.Name = "lblDeliveryDate";
            this.lblDeliveryDate.Size = new System.Drawing.Size(126, 20);
            this.lblDeliveryDate.TabIndex = 13;
            this.lblDeliveryDate.Text = "Delivery Date";
            this.lblDeliveryDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeliveryNo
            // 
            this.lblDeliveryNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDeliveryNo.Location = new System.Drawing.Point(10, 20);
            this.lblDeliveryNo.Name = "lblDeliveryNo";
            this.lblDeliveryNo.Size = new System.Drawing.Size(126, 20);
            this.lblDeliveryNo.TabIndex = 12;
            this.lblDeliveryNo.Text = "Delivery No";
            this.lblDeliveryNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbReceiveEmployee
            // 
            this.cmbReceiveEmployee.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "ReceiveEmployeeID", true));
            this.cmbReceiveEmployee.DisplayMember = "Name";
            this.cmbReceiveEmployee.DropDownWidth = 230;
            this.cmbReceiveEmployee.ItemHeight = 18;
            this.cmbReceiveEmployee.Location = new System.Drawing.Point(139, 110);
            this.cmbReceiveEmployee.Name = "cmbReceiveEmployee";
            this.cmbReceiveEmployee.Size = new System.Drawing.Size(130, 26);
            this.cmbReceiveEmployee.TabIndex = 3;
            this.cmbReceiveEmployee.ValueMember = "ID";
            // 
            // cmbPaymentEmployee
            // 
            this.cmbPaymentEmployee.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "PaymentEmployeeID", true));
            this.cmbPaymentEmployee.DisplayMember = "Name";
            this.cmbPaymentEmployee.DropDownWidth = 230;
            this.cmbPaymentEmployee.ItemHeight = 18;
            this.cmbPaymentEmployee.Location = new System.Drawing.Point(139, 79);
            this.cmbPaymentEmployee.Name = "cmbPaymentEmployee";
            this.cmbPaymentEmployee.Size = new System.Drawing.Size(130, 26);
            this.cmbPaymentEmployee.TabIndex = 2;
            this.cmbPaymentEmployee.ValueMember = "ID";
            this.cmbPaymentEmployee.SelectedIndexChanged += new System.EventHandler(this.DetailField_Changed);
            this.cmbPaymentEmployee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DetailField_KeyDown);
            this.cmbPaymentEmployee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Field_KeyPress);
            this.cmbPaymentEmployee.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DetailField_MouseDown);
            // 
            // txtDeliveryDate
            // 
            this.txtDeliveryDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "DeliveryDate", true));
            this.txtDeliveryDate.Location = new System.Drawing.Point(139, 50);
            this.txtDeliveryDate.Name = "txtDeliveryDate";
            this.txtDeliveryDate.Size = new System.Drawing.Size(130, 26);
            this.txtDeliveryDate.TabIndex = 1;
            this.txtDeliveryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDeliveryNo
            // 
            this.txtDeliveryNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "DeliveryNo", true));
            this.txtDeliveryNo.Location = new System.Drawing.Point(139, 21);
            this.txtDeliveryNo.Name = "txtDeliveryNo";
            this.txtDeliveryNo.Size = new System.Drawing.Size(130, 26);
            this.txtDeliveryNo.TabIndex = 0;
            this.txtDeliveryNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpDocAgainst
            // 
            this.grpDocAgainst.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpDocAgainst.Controls.Add(this.lblDocType);
            this.grpDocAgainst.Controls.Add(this.cmbDocType);
            this.grpDocAgainst.Controls.Add(this.txtDocAgainstRef);
            this.grpDocAgainst.Controls.Add(this.txtAuthorizeNo);
            this.grpDocAgainst.Controls.Add(this.txtDocumentationNo);
            this.grpDocAgainst.Controls.Add(this.txtAuthorizeBy);
            this.grpDocAgainst.Controls.Add(this.txtExportNo);
            this.grpDocAgainst.Controls.Add(this.txtEnd);
            this.grpDocAgainst.Controls.Add(this.txtExportDocNumber);
            this.grpDocAgainst.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDocAgainst.Location = new System.Drawing.Point(380, 4);
            this.grpDocAgainst.Name = "grpDocAgainst";
            this.grpDocAgainst.Size = new System.Drawing.Size(295, 204);
            this.grpDocAgainst.TabIndex = 1;
            this.grpDocAgainst.TabStop = false;
            this.grpDocAgainst.Text = "Doc.Against";
            // 
            // lblDocType
            // 
            this.lblDocType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDocType.Location = new System.Drawing.Point(12, 16);
            this.lblDocType.Name = "lblDocType";
            this.lblDocType.Size = new System.Drawing.Size(126, 19);
            this.lblDocType.TabIndex = 16;
            this.lblDocType.Text = "Doc Type";
            this.lblDocType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDocType
            // 
            this.cmbDocType.Location = new System.Drawing.Point(141, 14);
            this.cmbDocType.Name = "cmbDocType";
            this.cmbDocType.Size = new System.Drawing.Size(149, 26);
            this.cmbDocType.TabIndex = 0;
            this.cmbDocType.TabStop = false;
            this.cmbDocType.SelectedIndexChanged += new System.EventHandler(this.FilterCombo_SelectedIndexChanged);
            // 
            // txtDocAgainstRef
            // 
            this.txtDocAgainstRef.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "DocAgainstRef", true));
            this.txtDocAgainstRef.Location = new System.Drawing.Point(14, 173);
            this.txtDocAgainstRef.Name = "txtDocAgainstRef";
            this.txtDocAgainstRef.Size = new System.Drawing.Size(275, 26);
            this.txtDocAgainstRef.TabIndex = 6;
            // 
            // txtAuthorizeNo
            // 
            this.txtAuthorizeNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "AuthorizeNo", true));
            this.txtAuthorizeNo.Location = new System.Drawing.Point(180, 147);
            this.txtAuthorizeNo.Name = "txtAuthorizeNo";
            this.txtAuthorizeNo.Size = new System.Drawing.Size(109, 26);
            this.txtAuthorizeNo.TabIndex = 5;
            // 
            // txtDocumentationNo
            // 
            this.txtDocumentationNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "DocumentationNo", true));
            this.txtDocumentationNo.Location = new System.Drawing.Point(14, 147);
            this.txtDocumentationNo.Name = "txtDocumentationNo";
            this.txtDocumentationNo.Size = new System.Drawing.Size(166, 26);
            this.txtDocumentationNo.TabIndex = 4;
            // 
            // txtAuthorizeBy
            // 
            this.txtAuthorizeBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "AuthorizeBy", true));
            this.txtAuthorizeBy.Location = new System.Drawing.Point(14, 121);
            this.txtAuthorizeBy.Name = "txtAuthorizeBy";
            this.txtAuthorizeBy.Size = new System.Drawing.Size(275, 26);
            this.txtAuthorizeBy.TabIndex = 3;
            // 
            // txtExportNo
            // 
            this.txtExportNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ExportNo", true));
            this.txtExportNo.Location = new System.Drawing.Point(14, 95);
            this.txtExportNo.Name = "txtExportNo";
            this.txtExportNo.Size = new System.Drawing.Size(275, 26);
            this.txtExportNo.TabIndex = 2;
            // 
            // txtEnd
            // 
            this.txtEnd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "End", true));
            this.txtEnd.Location = new System.Drawing.Point(14, 69);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(275, 26);
            this.txtEnd.TabIndex = 1;
            // 
            // txtExportDocNumber
            // 
            this.txtExportDocNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ExportDocNumber", true));
            this.txtExportDocNumber.Location = new System.Drawing.Point(14, 43);
            this.txtExportDocNumber.Name = "txtExportDocNumber";
            this.txtExportDocNumber.Size = new System.Drawing.Size(275, 26);
            this.txtExportDocNumber.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.txtRefund);
            this.groupBox2.Controls.Add(this.lblRefund);
            this.groupBox2.Controls.Add(this.cmbRefund);
            this.groupBox2.Controls.Add(this.lblTransportType);
            this.groupBox2.Controls.Add(this.lblTradingPartner);
            this.groupBox2.Controls.Add(this.lblTradingMode);
            this.groupBox2.Controls.Add(this.lblTradeTerm);
            this.groupBox2.Controls.Add(this.lblCurrency);
            this.groupBox2.Controls.Add(this.lblTotalParcel);
            this.groupBox2.Controls.Add(this.lblGrossWeight);
            this.groupBox2.Controls.Add(this.lblNetWeight);
            this.groupBox2.Controls.Add(this.lblTaxType);
            this.groupBox2.Controls.Add(this.lblCost);
            this.groupBox2.Controls.Add(this.cmbTransportType);
            this.groupBox2.Controls.Add(this.cmbTradingPartner);
            this.groupBox2.Controls.Add(this.cmbTradingMode);
            this.groupBox2.Controls.Add(this.txtTradeTerm);
            this.groupBox2.Controls.Add(this.txtCurrency);
            this.groupBox2.Controls.Add(this.txtTotalParcel);
            this.groupBox2.Controls.Add(this.txtGrossWeight);
            this.groupBox2.Controls.Add(this.txtNetWeight);
            this.groupBox2.Controls.Add(this.txtTaxType);
            this.groupBox2.Controls.Add(this.txtCost);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(21, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(353, 350);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Info";
            // 
            // txtRefund
            // 
            this.txtRefund.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "Discount", true));
            this.txtRefund.Location = new System.Drawing.Point(288, 317);
            this.txtRefund.Name = "txtRefund";
            this.txtRefund.ReadOnly = true;
            this.txtRefund.Size = new System.Drawing.Size(62, 26);
            this.txtRefund.TabIndex = 0;
            this.txtRefund.TabStop = false;
            this.txtRefund.Text = "0";
            this.txtRefund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRefund
            // 
            this.lblRefund.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblRefund.Location = new System.Drawing.Point(12, 316);
            this.lblRefund.Name = "lblRefund";
            this.lblRefund.Size = new System.Drawing.Size(136, 20);
            this.lblRefund.TabIndex = 21;
            this.lblRefund.Text = "Refund";
            this.lblRefund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRefund
            // 
            this.cmbRefund.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "RefundID", true));
            this.cmbRefund.DisplayMember = "Name";
            this.cmbRefund.Location = new System.Drawing.Point(155, 317);
            this.cmbRefund.Name = "cmbRefund";
            this.cmbRefund.Size = new System.Drawing.Size(130, 26);
            this.cmbRefund.TabIndex = 8;
            this.cmbRefund.ValueMember = "ID";
            // 
            // lblTransportType
            // 
            this.lblTransportType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTransportType.Location = new System.Drawing.Point(12, 286);
            this.lblTransportType.Name = "lblTransportType";
            this.lblTransportType.Size = new System.Drawing.Size(136, 20);
            this.lblTransportType.TabIndex = 19;
            this.lblTransportType.Text = "Transport Type";
            this.lblTransportType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTradingPartner
            // 
            this.lblTradingPartner.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTradingPartner.Location = new System.Drawing.Point(12, 257);
            this.lblTradingPartner.Name = "lblTradingPartner";
            this.lblTradingPartner.Size = new System.Drawing.Size(136, 20);
            this.lblTradingPartner.TabIndex = 18;
            this.lblTradingPartner.Text = "Trading Partnwer";
            this.lblTradingPartner.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTradingMode
            // 
            this.lblTradingMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTradingMode.Location = new System.Drawing.Point(12, 228);
            this.lblTradingMode.Name = "lblTradingMode";
            this.lblTradingMode.Size = new System.Drawing.Size(136, 20);
            this.lblTradingMode.TabIndex = 17;
            this.lblTradingMode.Text = "Trading Mode";
            this.lblTradingMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTradeTerm
            // 
            this.lblTradeTerm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTradeTerm.Location = new System.Drawing.Point(12, 196);
            this.lblTradeTerm.Name = "lblTradeTerm";
            this.lblTradeTerm.Size = new System.Drawing.Size(136, 20);
            this.lblTradeTerm.TabIndex = 16;
            this.lblTradeTerm.Text = "Trade Term";
            this.lblTradeTerm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCurrency.Location = new System.Drawing.Point(12, 165);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(136, 20);
            this.lblCurrency.TabIndex = 15;
            this.lblCurrency.Text = "Currency";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalParcel
            // 
            this.lblTotalParcel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTotalParcel.Location = new System.Drawing.Point(12, 137);
            this.lblTotalParcel.Name = "lblTotalParcel";
            this.lblTotalParcel.Size = new System.Drawing.Size(136, 20);
            this.lblTotalParcel.TabIndex = 14;
            this.lblTotalParcel.Text = "Total Parcel";
            this.lblTotalParcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblGrossWeight.Location = new System.Drawing.Point(12, 107);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(136, 20);
            this.lblGrossWeight.TabIndex = 13;
            this.lblGrossWeight.Text = "Gross Weight";
            this.lblGrossWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNetWeight
            // 
            this.lblNetWeight.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblNetWeight.Location = new System.Drawing.Point(12, 79);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Size = new System.Drawing.Size(136, 20);
            this.lblNetWeight.TabIndex = 12;
            this.lblNetWeight.Text = "Net Weight";
            this.lblNetWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxType
            // 
            this.lblTaxType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTaxType.Location = new System.Drawing.Point(12, 50);
            this.lblTaxType.Name = "lblTaxType";
            this.lblTaxType.Size = new System.Drawing.Size(136, 20);
            this.lblTaxType.TabIndex = 11;
            this.lblTaxType.Text = "Tax Type";
            this.lblTaxType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCost
            // 
            this.lblCost.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCost.Location = new System.Drawing.Point(12, 21);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(136, 20);
            this.lblCost.TabIndex = 10;
            this.lblCost.Text = "Cost";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTransportType
            // 
            this.cmbTransportType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "TaxIDSales", true));
            this.cmbTransportType.DisplayMember = "Name";
            this.cmbTransportType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cmbTransportType.ItemHeight = 18;
            this.cmbTransportType.Location = new System.Drawing.Point(155, 287);
            this.cmbTransportType.Name = "cmbTransportType";
            this.cmbTransportType.Size = new System.Drawing.Size(130, 26);
            this.cmbTransportType.TabIndex = 7;
            this.cmbTransportType.ValueMember = "ID";
            this.cmbTransportType.SelectedIndexChanged += new System.EventHandler(this.DetailField_Changed);
            // 
            // cmbTradingPartner
            // 
            this.cmbTradingPartner.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "TradingPartnerID", true));
            this.cmbTradingPartner.DisplayMember = "Name";
            this.cmbTradingPartner.Location = new System.Drawing.Point(155, 258);
            this.cmbTradingPartner.Name = "cmbTradingPartner";
            this.cmbTradingPartner.Size = new System.Drawing.Size(130, 26);
            this.cmbTradingPartner.TabIndex = 6;
            this.cmbTradingPartner.ValueMember = "ID";
            // 
            // cmbTradingMode
            // 
            this.cmbTradingMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvPurchase, "TradingModeID", true));
            this.cmbTradingMode.DisplayMember = "Name";
            this.cmbTradingMode.Location = new System.Drawing.Point(155, 228);
            this.cmbTradingMode.Name = "cmbTradingMode";
            this.cmbTradingMode.Size = new System.Drawing.Size(130, 26);
            this.cmbTradingMode.TabIndex = 5;
            this.cmbTradingMode.ValueMember = "ID";
            // 
            // txtTradeTerm
            // 
            this.txtTradeTerm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "TermName", true));
            this.txtTradeTerm.Location = new System.Drawing.Point(155, 197);
            this.txtTradeTerm.Name = "txtTradeTerm";
            this.txtTradeTerm.ReadOnly = true;
            this.txtTradeTerm.Size = new System.Drawing.Size(130, 26);
            this.txtTradeTerm.TabIndex = 6;
            this.txtTradeTerm.TabStop = false;
            this.txtTradeTerm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCurrency
            // 
            this.txtCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "ExchangeRate", true));
            this.txtCurrency.Location = new System.Drawing.Point(155, 166);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Size = new System.Drawing.Size(130, 26);
            this.txtCurrency.TabIndex = 4;
            this.txtCurrency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalParcel
            // 
            this.txtTotalParcel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "TotalPackage", true));
            this.txtTotalParcel.Location = new System.Drawing.Point(155, 138);
            this.txtTotalParcel.Name = "txtTotalParcel";
            this.txtTotalParcel.Size = new System.Drawing.Size(130, 26);
            this.txtTotalParcel.TabIndex = 3;
            this.txtTotalParcel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "GrossAmount", true));
            this.txtGrossWeight.Location = new System.Drawing.Point(155, 109);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new System.Drawing.Size(130, 26);
            this.txtGrossWeight.TabIndex = 2;
            this.txtGrossWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNetWeight
            // 
            this.txtNetWeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "NetTotal", true));
            this.txtNetWeight.Location = new System.Drawing.Point(155, 81);
            this.txtNetWeight.Name = "txtNetWeight";
            this.txtNetWeight.Size = new System.Drawing.Size(130, 26);
            this.txtNetWeight.TabIndex = 1;
            this.txtNetWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTaxType
            // 
            this.txtTaxType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvPurchase, "NetWeight", true));
            this.txtTaxType.Location = new System.Drawing.Point(155, 51);
            this.txtTaxType.Name = "txtTaxType";
            this.txtTaxType.Size = new System.Drawing.Size(184, 26);
            this.txtTaxType.TabIndex = 0;
            // 
            // txtCost
            // 
            this.txtCost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvVendor, "CostPrice", true));
            this.txtCost.Location = new System.Drawing.Point(155, 23);
            this.txtCost.Name = "txtCost";
            this.txtCost.ReadOnly = true;
            this.txtCost.Size = new System.Drawing.Size(130, 26);
            this.txtCost.TabIndex = 0;
            this.txtCost.TabStop = false;
            this.txtCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabSummary
            // 
            this.tabSummary.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabSummary.Controls.Add(this.gridSummary);
            this.tabSummary.Location = new System.Drawing.Point(4, 25);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Size = new System.Drawing.Size(697, 417);
            this.tabSummary.TabIndex = 3;
            this.tabSummary.Text = "Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            this.tabSummary.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControl_Paint);
            // 
            // gridSummary
            // 
            this.gridSummary.DataSource = this.dvPurchaseEx;
            this.gridSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "PurchaseEx_xfk_SerialNo";
            this.gridSummary.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridSummary.Location = new System.Drawing.Point(0, 0);
            this.gridSummary.MainView = this.gvSummary;
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riSumPacking,
            this.riSumRefDate,
            this.TextAmount,
            this.riSumQuantity,
            this.riSumDate,
            this.riSumUnit,
            this.riSumLocation,
            this.riSumItem,
            this.riSumName,
            this.riSumRefNo,
            this.riSumTaxType,
            this.riSumGroup,
            this.riSumCost,
            this.riSumInclusive,
            this.riSumMemo,
            this.riSumAccount,
            this.riSumItemNo});
            this.gridSummary.Size = new System.Drawing.Size(697, 415);
            this.gridSummary.TabIndex = 50;
            this.gridSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // dvPurchaseEx
            // 
            this.dvPurchaseEx.AllowNew = false;
            this.dvPurchaseEx.Table = this.dsInventory1.PurchaseEx;
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSumLocation,
            this.colSumItem,
            this.colSumName,
            this.colSumRefDate,
            this.colSumRefNo,
            this.colSumAmount,
            this.colSumTaxType,
            this.colSumGroup,
            this.colSumPacking,
            this.colSumCost,
            this.colSumQuantity,
            this.colSumUnit,
            this.colSumDate,
            this.colSumInclusive,
            this.colSumAccount,
            this.colSumItemNo});
            this.gvSummary.CustomizationFormBounds = new System.Drawing.Rectangle(762, 533, 225, 230);
            this.gvSummary.GridControl = this.gridSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsCustomization.AllowSort = false;
            this.gvSummary.OptionsFilter.AllowFilterEditor = false;
            this.gvSummary.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvSummary.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ColumnMenuReload_PopupMenuShowing);
            // 
            // colSumLocation
            // 
            this.colSumLocation.Caption = "Location";
            this.colSumLocation.ColumnEdit = this.riSumLocation;
            this.colSumLocation.FieldName = "AccountID";
            this.colSumLocation.Name = "colSumLocation";
            this.colSumLocation.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumLocation.OptionsFilter.AllowFilter = false;
            this.colSumLocation.Visible = true;
            this.colSumLocation.VisibleIndex = 0;
            this.colSumLocation.Width = 51;
            this.riSumLocation.AutoHeight = false;
            this.riSumLocation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumLocation.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", 5, "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.riSumLocation.DisplayMember = "Name";
            this.riSumLocation.Name = "riSumLocation";
            this.riSumLocation.NullText = "";
            this.riSumLocation.PopupWidth = 200;
            this.riSumLocation.ValueMember = "ID";
            // 
            // colSumItem
            // 
            this.colSumItem.Caption = "Item";
            this.colSumItem.ColumnEdit = this.riSumItem;
            this.colSumItem.FieldName = "VendorID";
            this.colSumItem.Name = "colSumItem";
            this.colSumItem.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumItem.OptionsFilter.AllowFilter = false;
            this.colSumItem.Visible = true;
            this.colSumItem.VisibleIndex = 1;
            this.colSumItem.Width = 63;
            this.riSumItem.AutoHeight = false;
            this.riSumItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumItem.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", 5, "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.riSumItem.DisplayMember = "Name";
            this.riSumItem.Name = "riSumItem";
            this.riSumItem.NullText = "";
            this.riSumItem.PopupWidth = 250;
            this.riSumItem.ValueMember = "ID";
            // 
            // colSumName
            // 
            this.colSumName.Caption = "SodID";
            this.colSumName.ColumnEdit = this.riSumName;
            this.colSumName.FieldName = "Name";
            this.colSumName.Name = "colSumName";
            this.colSumName.Visible = true;
            this.colSumName.VisibleIndex = 2;
            this.colSumName.Width = 54;
            this.riSumName.AutoHeight = false;
            this.riSumName.Name = "txtPrice";
            // 
            // colSumRefDate
            // 
            this.colSumRefDate.Caption = "RefDate";
            this.colSumRefDate.ColumnEdit = this.riSumRefDate;
            this.colSumRefDate.DisplayFormat.FormatString = "#,#.000";
            this.colSumRefDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumRefDate.FieldName = "WTaxAmount";
            this.colSumRefDate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSumRefDate.Name = "colSumRefDate";
            this.colSumRefDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumRefDate.OptionsFilter.AllowFilter = false;
            this.colSumRefDate.Visible = true;
            this.colSumRefDate.VisibleIndex = 3;
            this.colSumRefDate.Width = 32;
            this.riSumRefDate.AutoHeight = false;
            this.riSumRefDate.Name = "dteDate";
            // 
            // colSumRefNo
            // 
            this.colSumRefNo.Caption = "RefNo";
            this.colSumRefNo.ColumnEdit = this.riSumRefNo;
            this.colSumRefNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumRefNo.FieldName = "AuthorizeNo";
            this.colSumRefNo.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSumRefNo.Name = "colSumRefNo";
            this.colSumRefNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumRefNo.OptionsFilter.AllowFilter = false;
            this.colSumRefNo.Visible = true;
            this.colSumRefNo.VisibleIndex = 4;
            this.colSumRefNo.Width = 22;
            this.riSumRefNo.AutoHeight = false;
            this.riSumRefNo.Name = "txtFormat";
            // 
            // colSumAmount
            // 
            this.colSumAmount.Caption = "Discount";
            this.colSumAmount.ColumnEdit = this.TextAmount;
            this.colSumAmount.DisplayFormat.FormatString = "#,#.000";
            this.colSumAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumAmount.FieldName = "Amount";
            this.colSumAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSumAmount.Name = "colSumAmount";
            this.colSumAmount.OptionsColumn.AllowEdit = false;
            this.colSumAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumAmount.OptionsFilter.AllowFilter = false;
            this.colSumAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:#,0.00}")});
            this.colSumAmount.Visible = true;
            this.colSumAmount.VisibleIndex = 5;
            this.colSumAmount.Width = 39;
            this.TextAmount.AutoHeight = false;
            this.TextAmount.Name = "txtAmount";
            // 
            // colSumTaxType
            // 
            this.colSumTaxType.Caption = "Tax Type";
            this.colSumTaxType.ColumnEdit = this.riSumTaxType;
            this.colSumTaxType.FieldName = "TaxIDSales";
            this.colSumTaxType.Name = "colSumTaxType";
            this.colSumTaxType.Visible = true;
            this.colSumTaxType.VisibleIndex = 6;
            this.colSumTaxType.Width = 40;
            this.riSumTaxType.AutoHeight = false;
            this.riSumTaxType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumTaxType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", 5, "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.riSumTaxType.DisplayMember = "Name";
            this.riSumTaxType.Name = "riSumTaxType";
            this.riSumTaxType.NullText = "";
            this.riSumTaxType.PopupWidth = 200;
            this.riSumTaxType.ValueMember = "ID";
            // 
            // colSumGroup
            // 
            this.colSumGroup.Caption = "Group";
            this.colSumGroup.ColumnEdit = this.riSumGroup;
            this.colSumGroup.FieldName = "ItemGroupID";
            this.colSumGroup.Name = "colSumGroup";
            this.colSumGroup.Visible = true;
            this.colSumGroup.VisibleIndex = 7;
            this.colSumGroup.Width = 32;
            this.riSumGroup.AutoHeight = false;
            this.riSumGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", 5, "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.riSumGroup.DisplayMember = "Name";
            this.riSumGroup.Name = "riSumGroup";
            this.riSumGroup.NullText = "";
            this.riSumGroup.PopupWidth = 200;
            this.riSumGroup.ValueMember = "ID";
            // 
            // colSumPacking
            // 
            this.colSumPacking.Caption = "Packing";
            this.colSumPacking.ColumnEdit = this.riSumPacking;
            this.colSumPacking.DisplayFormat.FormatString = "#,#.000";
            this.colSumPacking.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumPacking.FieldName = "Packing";
            this.colSumPacking.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSumPacking.Name = "colSumPacking";
            this.colSumPacking.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumPacking.OptionsFilter.AllowFilter = false;
            this.colSumPacking.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Packing", "{0:#,0.00}")});
            this.colSumPacking.Visible = true;
            this.colSumPacking.VisibleIndex = 8;
            this.colSumPacking.Width = 30;
            this.riSumPacking.AutoHeight = false;
            this.riSumPacking.Name = "txtPrice3";
            // 
            // colSumCost
            // 
            this.colSumCost.Caption = "Cost";
            this.colSumCost.ColumnEdit = this.riSumCost;
            this.colSumCost.DisplayFormat.FormatString = "#,#.000";
            this.colSumCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSumCost.FieldName = "QuantityBonus";
            this.colSumCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSumCost.Name = "colSumCost";
            this.colSumCost.Visible = true;
            this.colSumCost.VisibleIndex = 9;
            this.colSumCost.Width = 51;
            this.riSumCost.AutoHeight = false;
            this.riSumCost.Name = "txtPrice";
            // 
            // colSumQuantity
            // 
            this.colSumQuantity.Caption = "Qty";
            this.colSumQuantity.ColumnEdit = this.riSumQuantity;
            this.colSumQuantity.FieldName = "Quantity";
            this.colSumQuantity.Name = "colSumQuantity";
            this.colSumQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumQuantity.OptionsFilter.AllowFilter = false;
            this.colSumQuantity.Visible = true;
            this.colSumQuantity.VisibleIndex = 10;
            this.colSumQuantity.Width = 45;
            this.riSumQuantity.AutoHeight = false;
            this.riSumQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumQuantity.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", 5, "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 30, "Name")});
            this.riSumQuantity.DisplayMember = "Name";
            this.riSumQuantity.Name = "riSumQuantity";
            this.riSumQuantity.NullText = "";
            this.riSumQuantity.PopupWidth = 200;
            this.riSumQuantity.ValueMember = "ID";
            // 
            // colSumUnit
            // 
            this.colSumUnit.Caption = "Unit";
            this.colSumUnit.ColumnEdit = this.riSumUnit;
            this.colSumUnit.FieldName = "UnitID";
            this.colSumUnit.Name = "colSumUnit";
            this.colSumUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSumUnit.OptionsFilter.AllowFilter = false;
            this.colSumUnit.Visible = true;
            this.colSumUnit.VisibleIndex = 11;
            this.colSumUnit.Width = 34;
            this.riSumUnit.AutoHeight = false;
            this.riSumUnit.Name = "txtPrice2";
            // 
            // colSumDate
            // 
            this.colSumDate.Caption = "Focus";
            this.colSumDate.ColumnEdit = this.riSumDate;
            this.colSumDate.DisplayFormat.FormatString = "d";
            this.colSumDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSumDate.FieldName = "DocRefDate";
            this.colSumDate.Name = "colSumDate";
            this.colSumDate.Visible = true;
            this.colSumDate.VisibleIndex = 12;
            this.colSumDate.Width = 34;
            this.riSumDate.AutoHeight = false;
            this.riSumDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumDate.Name = "cmbYear";
            this.riSumDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colSumInclusive
            // 
            this.colSumInclusive.Caption = "Inclu";
            this.colSumInclusive.ColumnEdit = this.riSumInclusive;
            this.colSumInclusive.FieldName = "IsDiscount1Inclusive";
            this.colSumInclusive.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colSumInclusive.Name = "colSumInclusive";
            this.colSumInclusive.Visible = true;
            this.colSumInclusive.VisibleIndex = 13;
            this.colSumInclusive.Width = 30;
            this.riSumInclusive.AutoHeight = false;
            this.riSumInclusive.Name = "rchkIncl";
            this.riSumInclusive.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // colSumAccount
            // 
            this.colSumAccount.Caption = "Account";
            this.colSumAccount.ColumnEdit = this.riSumAccount;
            this.colSumAccount.FieldName = "RefundID";
            this.colSumAccount.Name = "colSumAccount";
            this.colSumAccount.Visible = true;
            this.colSumAccount.VisibleIndex = 14;
            this.colSumAccount.Width = 59;
            this.riSumAccount.AutoHeight = false;
            this.riSumAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumAccount.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", 5, "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.riSumAccount.DisplayMember = "Name";
            this.riSumAccount.Name = "txtAccount";
            this.riSumAccount.NullText = "";
            this.riSumAccount.PopupWidth = 200;
            this.riSumAccount.ValueMember = "ID";
            // 
            // colSumItemNo
            // 
            this.colSumItemNo.Caption = "Item No";
            this.colSumItemNo.ColumnEdit = this.riSumItemNo;
            this.colSumItemNo.FieldName = "Account";
            this.colSumItemNo.Name = "colSumItemNo";
            this.colSumItemNo.Visible = true;
            this.colSumItemNo.VisibleIndex = 15;
            this.colSumItemNo.Width = 60;
            this.riSumItemNo.AutoHeight = false;
            this.riSumItemNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSumItemNo.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", 50, "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 200, "Name")});
            this.riSumItemNo.DisplayMember = "Name";
            this.riSumItemNo.Name = "repositoryItemLookUpEdit1";
            this.riSumItemNo.NullText = "";
            this.riSumItemNo.ValueMember = "ID";
            this.riSumMemo.AutoHeight = false;
            this.riSumMemo.Name = "memoEdit1";
            // 
            // tabTaxData
            // 
            this.tabTaxData.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabTaxData.Controls.Add(this.splitContainerControl4);
            this.tabTaxData.Location = new System.Drawing.Point(4, 25);
            this.tabTaxData.Name = "tabTaxData";
            this.tabTaxData.Size = new System.Drawing.Size(697, 417);
            this.tabTaxData.TabIndex = 2;
            this.tabTaxData.Text = "Tax Data";
            this.tabTaxData.UseVisualStyleBackColor = true;
            this.tabTaxData.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControl_Paint);
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl4.Name = "splitContainerControl4";
            // 
            // splitContainerControl4.Panel1
            // 
            this.splitContainerControl4.Panel1.Controls.Add(this.btnSearchTaxData);
            this.splitContainerControl4.Panel1.Controls.Add(this.dtpTaxDataTo);
            this.splitContainerControl4.Panel1.Controls.Add(this.lblTaxDataTo);
            this.splitContainerControl4.Panel1.Controls.Add(this.dtpTaxDataFrom);
            this.splitContainerControl4.Panel1.Controls.Add(this.lblTaxDataFrom);
            this.splitContainerControl4.Panel1.Text = "Panel1";
            // 
            // splitContainerControl4.Panel2
            // 
            this.splitContainerControl4.Panel2.Controls.Add(this.gridTaxData);
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new System.Drawing.Size(697, 415);
            this.splitContainerControl4.SplitterPosition = 44;
            this.splitContainerControl4.TabIndex = 49;
            this.splitContainerControl4.Text = "splitContainerControl4";
            // 
            // btnSearchTaxData
            // 
            this.btnSearchTaxData.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSearchTaxData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchTaxData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnSearchTaxData.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSearchTaxData.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchTaxData.Image")));
            this.btnSearchTaxData.Location = new System.Drawing.Point(606, 10);
            this.btnSearchTaxData.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnSearchTaxData.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnSearchTaxData.Name = "btnSearchTaxData";
            this.btnSearchTaxData.Size = new System.Drawing.Size(29, 24);
            this.btnSearchTaxData.TabIndex = 49;
            this.btnSearchTaxData.TabStop = false;
            this.btnSearchTaxData.UseVisualStyleBackColor = false;
            this.btnSearchTaxData.Click += new System.EventHandler(this.QueryTaxData_Click);
            // 
            // dtpTaxDataTo
            // 
            this.dtpTaxDataTo.Location = new System.Drawing.Point(416, 12);
            this.dtpTaxDataTo.Name = "dtpTaxDataTo";
            this.dtpTaxDataTo.Size = new System.Drawing.Size(184, 26);
            this.dtpTaxDataTo.TabIndex = 2;
            this.dtpTaxDataTo.TabStop = false;
            // 
            // lblTaxDataTo
            // 
            this.lblTaxDataTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTaxDataTo.Location = new System.Drawing.Point(316, 12);
            this.lblTaxDataTo.Name = "lblTaxDataTo";
            this.lblTaxDataTo.Size = new System.Drawing.Size(90, 20);
            this.lblTaxDataTo.TabIndex = 48;
            this.lblTaxDataTo.Text = "To";
            this.lblTaxDataTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpTaxDataFrom
            // 
            this.dtpTaxDataFrom.Location = new System.Drawing.Point(104, 12);
            this.dtpTaxDataFrom.Name = "dtpTaxDataFrom";
            this.dtpTaxDataFrom.Size = new System.Drawing.Size(192, 26);
            this.dtpTaxDataFrom.TabIndex = 1;
            this.dtpTaxDataFrom.TabStop = false;
            // 
            // lblTaxDataFrom
            // 
            this.lblTaxDataFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblTaxDataFrom.Location = new System.Drawing.Point(4, 12);
            this.lblTaxDataFrom.Name = "lblTaxDataFrom";
            this.lblTaxDataFrom.Size = new System.Drawing.Size(90, 20);
            this.lblTaxDataFrom.TabIndex = 47;
            this.lblTaxDataFrom.Text = "From";
            this.lblTaxDataFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gridTaxData
            // 
            this.gridTaxData.DataSource = this.dvTaxData;
            this.gridTaxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaxData.Location = new System.Drawing.Point(0, 0);
            this.gridTaxData.MainView = this.gvTaxData;
            this.gridTaxData.Name = "gridTaxData";
            this.gridTaxData.Size = new System.Drawing.Size(697, 366);
            this.gridTaxData.TabIndex = 0;
            this.gridTaxData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaxData});
            this.gridTaxData.DoubleClick += new System.EventHandler(this.OpenTaxRecord_Click);
            // 
            // dvTaxData
            // 
            this.dvTaxData.AllowDelete = false;
            this.dvTaxData.AllowEdit = false;
            this.dvTaxData.AllowNew = false;
            this.dvTaxData.Table = this.dsAccount1.TaxData;
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvTaxData
            // 
            this.gvTaxData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocRefTransType,
            this.colDocRefNumber,
            this.colDocRefDate,
            this.colVendorName,
            this.colDocAmount,
            this.colWTaxAmount,
            this.colTaxBaseAmount,
            this.colDescription,
            this.colWTaxRate,
            this.colAccountTo,
            this.colTaxRate,
            this.colTaxRefNumber,
            this.colTaxAmount,
            this.colAccountID,
            this.colDocAmountEx,
            this.colRowID});
            this.gvTaxData.GridControl = this.gridTaxData;
            this.gvTaxData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvTaxData.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", this.colDocAmount, "{0:#,0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "WTaxAmount", this.colWTaxAmount, "{0:#,0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxBaseAmount", this.colTaxBaseAmount, "{0:#,0.00}")});
            this.gvTaxData.Name = "gvTaxData";
            this.gvTaxData.OptionsBehavior.Editable = false;
            this.gvTaxData.OptionsView.ShowFooter = true;
            this.gvTaxData.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GroupPanelMenu_PopupMenuShowing);
            // 
            // colDocRefTransType
            // 
            this.colDocRefTransType.Caption = "Ref Trans Type";
            this.colDocRefTransType.FieldName = "DocRefTransType";
            this.colDocRefTransType.Name = "colDocRefTransType";
            this.colDocRefTransType.Visible = true;
            this.colDocRefTransType.VisibleIndex = 0;
            this.colDocRefTransType.Width = 110;
            // 
            // colDocRefNumber
            // 
            this.colDocRefNumber.Caption = "Ref No";
            this.colDocRefNumber.FieldName = "DocRefNumber";
            this.colDocRefNumber.Name = "colDocRefNumber";
            this.colDocRefNumber.Visible = true;
            this.colDocRefNumber.VisibleIndex = 1;
            this.colDocRefNumber.Width = 110;
            // 
            // colDocRefDate
            // 
            this.colDocRefDate.Caption = "Ref Date";
            this.colDocRefDate.DisplayFormat.FormatString = "d";
            this.colDocRefDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDocRefDate.FieldName = "DocRefDate";
            this.colDocRefDate.Name = "colDocRefDate";
            this.colDocRefDate.Visible = true;
            this.colDocRefDate.VisibleIndex = 2;
            // 
            // colVendorName
            // 
            this.colVendorName.Caption = "Vendor";
            this.colVendorName.FieldName = "Name";
            this.colVendorName.Name = "colVendorName";
            this.colVendorName.Visible = true;
            this.colVendorName.VisibleIndex = 3;
            this.colVendorName.Width = 175;
            // 
            // colDocAmount
            // 
            this.colDocAmount.Caption = "Doc Amount";
            this.colDocAmount.DisplayFormat.FormatString = "#,#.000";
            this.colDocAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDocAmount.FieldName = "Amount";
            this.colDocAmount.GroupFormat.FormatString = "#,#.000";
            this.colDocAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDocAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDocAmount.Name = "colDocAmount";
            this.colDocAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:#,0.00}")});
            this.colDocAmount.Visible = true;
            this.colDocAmount.VisibleIndex = 4;
            // 
            // colWTaxAmount
            // 
            this.colWTaxAmount.Caption = "WTax Amount";
            this.colWTaxAmount.DisplayFormat.FormatString = "#,#.000";
            this.colWTaxAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWTaxAmount.FieldName = "WTaxAmount";
            this.colWTaxAmount.GroupFormat.FormatString = "#,#.000";
            this.colWTaxAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWTaxAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colWTaxAmount.Name = "colWTaxAmount";
            this.colWTaxAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "WTaxAmount", "{0:#,0.00}")});
            this.colWTaxAmount.Visible = true;
            this.colWTaxAmount.VisibleIndex = 5;
            // 
            // colTaxBaseAmount
            // 
            this.colTaxBaseAmount.Caption = "Net Amount";
            this.colTaxBaseAmount.DisplayFormat.FormatString = "#,#.000";
            this.colTaxBaseAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxBaseAmount.FieldName = "TaxBaseAmount";
            this.colTaxBaseAmount.GroupFormat.FormatString = "#,#.000";
            this.colTaxBaseAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxBaseAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTaxBaseAmount.Name = "colTaxBaseAmount";
            this.colTaxBaseAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TaxBaseAmount", "{0:#,0.00}")});
            this.colTaxBaseAmount.Visible = true;
            this.colTaxBaseAmount.VisibleIndex = 6;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 7;
            this.colDescription.Width = 175;
            // 
            // colWTaxRate
            // 
            this.colWTaxRate.Caption = "Rate";
            this.colWTaxRate.DisplayFormat.FormatString = "d";
            this.colWTaxRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colWTaxRate.FieldName = "WTaxRate";
            this.colWTaxRate.Name = "colWTaxRate";
            this.colWTaxRate.Visible = true;
            this.colWTaxRate.VisibleIndex = 8;
            this.colWTaxRate.Width = 100;
            // 
            // colAccountTo
            // 
            this.colAccountTo.Caption = "Account";
            this.colAccountTo.FieldName = "AccountTo";
            this.colAccountTo.Name = "colAccountTo";
            this.colAccountTo.Visible = true;
            this.colAccountTo.VisibleIndex = 9;
            // 
            // colTaxRate
            // 
            this.colTaxRate.Caption = "Tax Rate";
            this.colTaxRate.DisplayFormat.FormatString = "d";
            this.colTaxRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTaxRate.FieldName = "TaxRate";
            this.colTaxRate.Name = "colTaxRate";
            this.colTaxRate.Visible = true;
            this.colTaxRate.VisibleIndex = 10;
            // 
            // colTaxRefNumber
            // 
            this.colTaxRefNumber.Caption = "Ref No";
            this.colTaxRefNumber.FieldName = "TaxRefNumber";
            this.colTaxRefNumber.Name = "colTaxRefNumber";
            this.colTaxRefNumber.Visible = true;
            this.colTaxRefNumber.VisibleIndex = 11;
            this.colTaxRefNumber.Width = 125;
            // 
            // colTaxAmount
            // 
            this.colTaxAmount.Caption = "Tax Amount";
            this.colTaxAmount.DisplayFormat.FormatString = "d";
            this.colTaxAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTaxAmount.FieldName = "TaxAmount";
            this.colTaxAmount.Name = "colTaxAmount";
            this.colTaxAmount.Visible = true;
            this.colTaxAmount.VisibleIndex = 12;
            // 
            // colAccountID
            // 
            this.colAccountID.Caption = "AccountID";
            this.colAccountID.FieldName = "AccountID";
            this.colAccountID.Name = "colAccountID";
            // 
            // colDocAmountEx
            // 
            this.colDocAmountEx.Caption = "Amount";
            this.colDocAmountEx.DisplayFormat.FormatString = "d";
            this.colDocAmountEx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDocAmountEx.FieldName = "DocAmountEx";
            this.colDocAmountEx.Name = "colDocAmountEx";
            // 
            // colRowID
            // 
            this.colRowID.Caption = "RowID";
            this.colRowID.FieldName = "RowID";
            this.colRowID.Name = "colRowID";
            this.colRowID.Visible = true;
            this.colRowID.VisibleIndex = 13;
            // 
            // tabOwc
            // 
            this.tabOwc.Controls.Add(this.workbookView1);
            this.tabOwc.Controls.Add(this.formulaBar1);
            this.tabOwc.Controls.Add(this.pnlOwc);
            this.tabOwc.Location = new System.Drawing.Point(4, 25);
            this.tabOwc.Name = "tabOwc";
            this.tabOwc.Size = new System.Drawing.Size(697, 417);
            this.tabOwc.TabIndex = 4;
            this.tabOwc.Text = "Owc";
            this.tabOwc.UseVisualStyleBackColor = true;
            // 
            // workbookView1
            // 
            this.workbookView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workbookView1.Location = new System.Drawing.Point(0, 63);
            this.workbookView1.Name = "workbookView1";
            this.workbookView1.Size = new System.Drawing.Size(697, 352);
            this.workbookView1.TabIndex = 3;
            this.workbookView1.WorkbookSetState = resources.GetString("workbookView1.WorkbookSetState");
            // 
            // formulaBar1
            // 
            this.formulaBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formulaBar1.Location = new System.Drawing.Point(0, 32);
            this.formulaBar1.Name = "formulaBar1";
            this.formulaBar1.Size = new System.Drawing.Size(697, 31);
            this.formulaBar1.TabIndex = 2;
            this.formulaBar1.TabStop = false;
            // 
            // pnlOwc
            // 
            this.pnlOwc.Controls.Add(this.btnRefreshOwc);
            this.pnlOwc.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOwc.Location = new System.Drawing.Point(0, 0);
            this.pnlOwc.Name = "pnlOwc";
            this.pnlOwc.Size = new System.Drawing.Size(697, 32);
            this.pnlOwc.TabIndex = 1;
            // 
            // btnRefreshOwc
            // 
            this.btnRefreshOwc.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnRefreshOwc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshOwc.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshOwc.Image")));
            this.btnRefreshOwc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshOwc.Location = new System.Drawing.Point(578, 6);
            this.btnRefreshOwc.Name = "btnRefreshOwc";
            this.btnRefreshOwc.Size = new System.Drawing.Size(95, 22);
            this.btnRefreshOwc.TabIndex = 235;
            this.btnRefreshOwc.Text = "Refresh";
            this.btnRefreshOwc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshOwc.UseVisualStyleBackColor = false;
            this.btnRefreshOwc.Click += new System.EventHandler(this.ExportTaxData_Click);
            // 
            // dvInventory
            // 
            this.dvInventory.AllowDelete = false;
            this.dvInventory.AllowEdit = false;
            this.dvInventory.AllowNew = false;
            this.dvInventory.Sort = "ID";
            this.dvInventory.Table = this.dsInventory1.Inventory;
            // 
            // dvUnit
            // 
            this.dvUnit.AllowDelete = false;
            this.dvUnit.AllowEdit = false;
            this.dvUnit.AllowNew = false;
            this.dvUnit.RowFilter = "GroupName = \'Unit\'";
            this.dvUnit.Sort = "ID";
            this.dvUnit.Table = this.dsCommon1.MiscTable;
            // 
            // dvGroup
            // 
            this.dvGroup.AllowDelete = false;
            this.dvGroup.AllowEdit = false;
            this.dvGroup.AllowNew = false;
            this.dvGroup.RowFilter = "GroupName = \'Group\'";
            this.dvGroup.Sort = "ID";
            this.dvGroup.Table = this.dsCommon1.MiscTable;
            // 
            // dvTaxPurchase
            // 
            this.dvTaxPurchase.AllowDelete = false;
            this.dvTaxPurchase.AllowEdit = false;
            this.dvTaxPurchase.AllowNew = false;
            this.dvTaxPurchase.RowFilter = "Type = \'1\'";
            this.dvTaxPurchase.Sort = "ID";
            this.dvTaxPurchase.Table = this.dsCommon1.TaxTable;
            // 
            // dvPOReport
            // 
            this.dvPOReport.Table = this.dsInventory1.POReport;
            // 
            // dvTaxType
            // 
            this.dvTaxType.AllowDelete = false;
            this.dvTaxType.AllowEdit = false;
            this.dvTaxType.AllowNew = false;
            this.dvTaxType.RowFilter = "Type = \'1\'";
            this.dvTaxType.Sort = "ID";
            this.dvTaxType.Table = this.dsCommon1.TaxTable;
            // 
            // dvPurchaseR
            // 
            this.dvPurchaseR.Table = this.dsInventoryR1.PurchaseR;
            // 
            // dsInventoryR1
            // 
            this.dsInventoryR1.DataSetName = "dsInventoryR";
            this.dsInventoryR1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvPurchaseDetailR
            // 
            this.dvPurchaseDetailR.Table = this.dsInventoryR1.PurchaseDetailR;
            // 
            // dvVendorList
            // 
            this.dvVendorList.Sort = "VendorID";
            this.dvVendorList.Table = this.dsCommon1.Vendor;
            // 
            // picStatus
            // 
            this.picStatus.ErrorImage = null;
            this.picStatus.Image = ((System.Drawing.Image)(resources.GetObject("picStatus.Image")));
            this.picStatus.Location = new System.Drawing.Point(665, 41);
            this.picStatus.MaximumSize = new System.Drawing.Size(26, 26);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(26, 26);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStatus.TabIndex = 72;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            // 
            // FrmPurchaseOrderHis
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(705, 446);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "1_Ref_No.htm#Purchase_Order");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("FormInvoice.Icon")));
            this.Name = "FrmPurchaseOrderHis";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "FormInvoice";
            this.Text = "Purchase Order";
            this.Activated += new System.EventHandler(this.FrmPurchaseOrderHis_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseOrderHis_Closing);
            this.Load += new System.EventHandler(this.FrmPurchaseOrderHis_Load);
            this.Shown += new System.EventHandler(this.Form_ResizeAndShow);
            this.ResizeEnd += new System.EventHandler(this.Form_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmPurchaseOrderHis_ToolClick);
            this.Enter += new System.EventHandler(this.FrmPurchaseOrderHis_Activated);
            this.Move += new System.EventHandler(this.Form_SizeChanged);

            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPurchase.ResumeLayout(false);
            this.pnlPurchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabDetail)).EndInit();
            this.tabDetail.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLineTaxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLineMemo)).EndInit();
            this.tabTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTaxTaxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTaxNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTaxDocRef)).EndInit();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpDocAgainst.ResumeLayout(false);
            this.grpDocAgainst.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumRefDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumRefNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumTaxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumPacking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumInclusive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumItemNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSumMemo)).EndInit();
            this.tabTaxData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTaxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxData)).EndInit();
            this.tabOwc.ResumeLayout(false);
            this.pnlOwc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPOReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetailR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvVendorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
