namespace LorveNia
{
    public partial class FrmSalesInvoiceCan : MDIForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesInvoiceCan));
            this.dvMaster = new System.Data.DataView();
            this.dsInventory1 = new LorveNia.dsInventory();
            this.hlpTxnCanvas = new System.Windows.Forms.HelpProvider();
            this.tcDetail = new System.Windows.Forms.TabControl();
            this.tpListHeader = new System.Windows.Forms.TabPage();
            this.apTextBoxes1 = new LorveNia.AccPanel();
            this.PanelTxRefNo = new System.Windows.Forms.Panel();
            this.cbTbTax2 = new System.Windows.Forms.TextBox();
            this.cbTbTax1 = new System.Windows.Forms.TextBox();
            this.lbTxRefNo = new System.Windows.Forms.Label();
            this.cbCombinePO = new System.Windows.Forms.CheckBox();
            this.lbOutletCode = new System.Windows.Forms.Label();
            this.tbOutletCode = new System.Windows.Forms.TextBox();
            this.lbCREDITAMOUNTTAXFOREIGN11 = new System.Windows.Forms.Label();
            this.lbCreditTerm = new System.Windows.Forms.Label();
            this.lbRateChg = new System.Windows.Forms.Label();
            this.lbTaxDescription = new System.Windows.Forms.Label();
            this.dtpTxDate = new System.Windows.Forms.DateTimePicker();
            this.tbRateChg = new System.Windows.Forms.TextBox();
            this.dvTax = new System.Data.DataView();
            this.dsAccount1 = new dsAccount();
            this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.chkIsTaxTran = new System.Windows.Forms.CheckBox();
            this.dataView1 = new System.Data.DataView();
            this.cbDueDays = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lbAddrTo = new System.Windows.Forms.Label();
            this.lbTermCD = new System.Windows.Forms.Label();
            this.lbSalesRepCD = new System.Windows.Forms.Label();
            this.lbBillNoCC = new System.Windows.Forms.Label();
            this.lbAreaCD = new System.Windows.Forms.Label();
            this.lbTxDate = new System.Windows.Forms.Label();
            this.lbDueDate = new System.Windows.Forms.Label();
            this.lbTxnNo = new System.Windows.Forms.Label();
            this.lbOutlet = new System.Windows.Forms.Label();
            this.tbTxRefNo = new System.Windows.Forms.TextBox();
            this.tcHdrDtl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gcGridItemDesc = new DevExpress.XtraGrid.GridControl();
            this.gvGridItemDesc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IisNo11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdescCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IDescQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTxtAmt = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.IDescUomColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IDescUintPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IDescAmtColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IInvRemarkCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IDescRefNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdescDetailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IDescNoteNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkUpNoteId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.IDescNoteIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IDescAccNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IDescRemarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gcGridCOA = new DevExpress.XtraGrid.GridControl();
            this.gvGridCOA = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.AcdnColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AViaRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AAcColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AAcdnIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkTax = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.AAcdnIdColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AAcNoIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AAmtEditColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AAcCurrColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ARemarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ACode1Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkCode1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ACode2Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkCode2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.apInventoryCS = new LorveNia.AccPanel();
            this.gcInventoryCS = new DevExpress.XtraGrid.GridControl();
            this.dvAccCate = new System.Data.DataView();
            this.gvInventoryCS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ICsCode1Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkCs1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ICsCode2Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkCs2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ICsStockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkCsStock = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ICsQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCsQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btRefreshAc = new System.Windows.Forms.Button();
            this.apTextBoxes2 = new LorveNia.AccPanel();
            this.gcGridHes = new DevExpress.XtraGrid.GridControl();
            this.dvInventorySerial = new System.Data.DataView();
            this.gvGridHes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SUSeSeriaNoEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riEditQtyCol = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.StSeBatNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLkSerialInvId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.SeSeInvIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btNextSerial = new System.Windows.Forms.Button();
            this.apButtonPanel1 = new LorveNia.AccPanel();
            this.btRefreshHes = new System.Windows.Forms.Button();
            this.gcListVoucher = new DevExpress.XtraGrid.GridControl();
            this.dvInventS = new System.Data.DataView();
            this.gvListVoucher = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SQSerialCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SQStockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SQQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSQQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.SQBalQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSQBalQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabHDetail = new System.Windows.Forms.TabPage();
            this.lbRemark = new System.Windows.Forms.Label();
            this.tbRemark = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbSummary4 = new System.Windows.Forms.Label();
            this.lbSummary3 = new System.Windows.Forms.Label();
            this.lbSummary2 = new System.Windows.Forms.Label();
            this.lbSummary1 = new System.Windows.Forms.Label();
            this.cbSummary2 = new System.Windows.Forms.ComboBox();
            this.cbSummary1 = new System.Windows.Forms.ComboBox();
            this.tbSummary2 = new System.Windows.Forms.TextBox();
            this.tbSummary1 = new System.Windows.Forms.TextBox();
            this.gbAddress = new System.Windows.Forms.GroupBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.tbAddress7 = new System.Windows.Forms.TextBox();
            this.tbAddress6 = new System.Windows.Forms.TextBox();
            this.tbAddress5 = new System.Windows.Forms.TextBox();
            this.tbAddress4 = new System.Windows.Forms.TextBox();
            this.tbAddress3 = new System.Windows.Forms.TextBox();
            this.tbAddress2 = new System.Windows.Forms.TextBox();
            this.tbAddress1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbHeader12 = new System.Windows.Forms.Label();
            this.cbHeader5 = new System.Windows.Forms.ComboBox();
            this.tbHeader8 = new System.Windows.Forms.TextBox();
            this.lbHeader11 = new System.Windows.Forms.Label();
            this.cbHeader4 = new System.Windows.Forms.ComboBox();
            this.lbHeader10 = new System.Windows.Forms.Label();
            this.lbHeader9 = new System.Windows.Forms.Label();
            this.lbHeader8 = new System.Windows.Forms.Label();
            this.lbHeader7 = new System.Windows.Forms.Label();
            this.lbHeader6 = new System.Windows.Forms.Label();
            this.lbHeader5 = new System.Windows.Forms.Label();
            this.lbHeader4 = new System.Windows.Forms.Label();
            this.lbHeader3 = new System.Windows.Forms.Label();
            this.lbHeader2 = new System.Windows.Forms.Label();
            this.lbHeader1 = new System.Windows.Forms.Label();
            this.cbHeader3 = new System.Windows.Forms.ComboBox();
            this.cbHeader2 = new System.Windows.Forms.ComboBox();
            this.cbHeader1 = new System.Windows.Forms.ComboBox();
            this.tbHeader7 = new System.Windows.Forms.TextBox();
            this.tbHeader6 = new System.Windows.Forms.TextBox();
            this.tbHeader5 = new System.Windows.Forms.TextBox();
            this.tbHeader4 = new System.Windows.Forms.TextBox();
            this.tbHeader3 = new System.Windows.Forms.TextBox();
            this.tbHeader2 = new System.Windows.Forms.TextBox();
            this.tbHeader1 = new System.Windows.Forms.TextBox();
            this.dvBuyer = new System.Data.DataView();
            this.dsCommon1 = new dsCommon();
            this.tpPayMethod = new System.Windows.Forms.TabPage();
            this.scTaxList = new DevExpress.XtraEditors.SplitContainerControl();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lbToDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lbFromDate = new System.Windows.Forms.Label();
            this.btTaxSearch = new System.Windows.Forms.Button();
            this.gcTaxList = new DevExpress.XtraGrid.GridControl();
            this.dvTaxList = new System.Data.DataView();
            this.gvTaxList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tlColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dvStockLog = new System.Data.DataView();
            this.dvAging = new System.Data.DataView();
            this.dvTxnHdrSO = new System.Data.DataView();
            this.dvMiscOut = new System.Data.DataView();
            this.dvTerm = new System.Data.DataView();
            this.dtOutlet = new System.Data.DataView();
            this.dvPurchaseLog = new System.Data.DataView();
            this.dvGLTran = new System.Data.DataView();
            this.dvSalesDetail2 = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.dvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            this.tcDetail.SuspendLayout();
            this.tpListHeader.SuspendLayout();
            this.apTextBoxes1.SuspendLayout();
            this.PanelTxRefNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcHdrDtl)).BeginInit();
            this.tcHdrDtl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGridItemDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGridItemDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTxtAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkUpNoteId)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGridCOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGridCOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCode2)).BeginInit();
            this.apInventoryCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAccCate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCs2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCsStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCsQty)).BeginInit();
            this.apTextBoxes2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGridHes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGridHes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEditQtyCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkSerialInvId)).BeginInit();
            this.apButtonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcListVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvListVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSQQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSQBalQty)).BeginInit();
            this.tabHDetail.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            this.tpPayMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTaxList)).BeginInit();
            this.scTaxList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTaxList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvStockLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTxnHdrSO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTerm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOutlet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail2)).BeginInit();
            this.SuspendLayout();
            // 
            // dvMaster
            // 
            this.dvMaster.Table = this.dsInventory1.SalesDetail;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tcDetail
            // 
            this.tcDetail.Controls.Add(this.tpListHeader);
            this.tcDetail.Controls.Add(this.tabHDetail);
            this.tcDetail.Controls.Add(this.tpPayMethod);
            this.tcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDetail.Location = new System.Drawing.Point(0, 0);
            this.tcDetail.Name = "tcDetail";
            this.tcDetail.SelectedIndex = 0;
            this.tcDetail.Size = new System.Drawing.Size(704, 457);
            this.tcDetail.TabIndex = 0;
            this.tcDetail.TabStop = false;
            this.tcDetail.Click += new System.EventHandler(this.tcDetail_Click);
            // 
            // tpListHeader
            // 
            this.tpListHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tpListHeader.Controls.Add(this.apTextBoxes1);
            this.tpListHeader.Controls.Add(this.apInventoryCS);
            this.tpListHeader.Controls.Add(this.apTextBoxes2);
            this.tpListHeader.Controls.Add(this.apButtonPanel1);
            this.tpListHeader.Location = new System.Drawing.Point(4, 27);
            this.tpListHeader.Name = "tpListHeader";
            this.tpListHeader.Size = new System.Drawing.Size(696, 426);
            this.tpListHeader.TabIndex = 0;
            this.tpListHeader.Text = "List&Header";
            // 
            // apTextBoxes1
            // 
            this.apTextBoxes1.Controls.Add(this.PanelTxRefNo);
            this.apTextBoxes1.Controls.Add(this.lbAddrTo);
            this.apTextBoxes1.Controls.Add(this.lbTermCD);
            this.apTextBoxes1.Controls.Add(this.lbSalesRepCD);
            this.apTextBoxes1.Controls.Add(this.lbBillNoCC);
            this.apTextBoxes1.Controls.Add(this.lbAreaCD);
            this.apTextBoxes1.Controls.Add(this.lbTxDate);
            this.apTextBoxes1.Controls.Add(this.lbDueDate);
            this.apTextBoxes1.Controls.Add(this.lbTxnNo);
            this.apTextBoxes1.Controls.Add(this.lbOutlet);
            this.apTextBoxes1.Controls.Add(this.tbTxRefNo);
            this.apTextBoxes1.Controls.Add(this.tcHdrDtl);
            this.apTextBoxes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apTextBoxes1.Location = new System.Drawing.Point(0, 0);
            this.apTextBoxes1.Name = "apTextBoxes1";
            this.apTextBoxes1.Size = new System.Drawing.Size(696, 426);
            this.apTextBoxes1.TabIndex = 0;
            // 
            // PanelTxRefNo
            // 
            this.PanelTxRefNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelTxRefNo.Controls.Add(this.cbTbTax2);
            this.PanelTxRefNo.Controls.Add(this.cbTbTax1);
            this.PanelTxRefNo.Controls.Add(this.lbTxRefNo);
            this.PanelTxRefNo.Controls.Add(this.cbCombinePO);
            this.PanelTxRefNo.Controls.Add(this.lbOutletCode);
            this.PanelTxRefNo.Controls.Add(this.tbOutletCode);
            this.PanelTxRefNo.Controls.Add(this.lbCREDITAMOUNTTAXFOREIGN11);
            this.PanelTxRefNo.Controls.Add(this.lbCreditTerm);
            this.PanelTxRefNo.Controls.Add(this.lbRateChg);
            this.PanelTxRefNo.Controls.Add(this.lbTaxDescription);
            this.PanelTxRefNo.Controls.Add(this.dtpTxDate);
            this.PanelTxRefNo.Controls.Add(this.tbRateChg);
            this.PanelTxRefNo.Controls.Add(this.dtpDueDate);
            this.PanelTxRefNo.Controls.Add(this.chkIsTaxTran);
            this.PanelTxRefNo.Controls.Add(this.cbDueDays);
            this.PanelTxRefNo.Controls.Add(this.checkBox1);
            this.PanelTxRefNo.Location = new System.Drawing.Point(19, 11);
            this.PanelTxRefNo.Name = "PanelTxRefNo";
            this.PanelTxRefNo.Size = new System.Drawing.Size(657, 134);
            this.PanelTxRefNo.TabIndex = 62;
            // 
            // cbTbTax2
            // 
            this.cbTbTax2.Location = new System.Drawing.Point(107, 11);
            this.cbTbTax2.Name = "cbTbTax2";
            this.cbTbTax2.Size = new System.Drawing.Size(128, 26);
            this.cbTbTax2.TabIndex = 0;
            this.cbTbTax2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_KeyDown);
            // 
            // cbTbTax1
            // 
            this.cbTbTax1.Location = new System.Drawing.Point(366, 42);
            this.cbTbTax1.Name = "cbTbTax1";
            this.cbTbTax1.Size = new System.Drawing.Size(279, 26);
            this.cbTbTax1.TabIndex = 42;
            this.cbTbTax1.TabStop = false;
            // 
            // lbTxRefNo
            // 
            this.lbTxRefNo.Location = new System.Drawing.Point(3, 11);
            this.lbTxRefNo.Name = "lbTxRefNo";
            this.lbTxRefNo.Size = new System.Drawing.Size(101, 20);
            this.lbTxRefNo.TabIndex = 4;
            this.lbTxRefNo.Text = "TxRefNo";
            this.lbTxRefNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCombinePO
            // 
            this.cbCombinePO.ForeColor = System.Drawing.Color.Red;
            this.cbCombinePO.Location = new System.Drawing.Point(366, 105);
            this.cbCombinePO.Name = "cbCombinePO";
            this.cbCombinePO.Size = new System.Drawing.Size(278, 22);
            this.cbCombinePO.TabIndex = 50;
            this.cbCombinePO.TabStop = false;
            this.cbCombinePO.Text = "COMBINE ALL";
            // 
            // lbOutletCode
            // 
            this.lbOutletCode.Location = new System.Drawing.Point(3, 42);
            this.lbOutletCode.Name = "lbOutletCode";
            this.lbOutletCode.Size = new System.Drawing.Size(101, 20);
            this.lbOutletCode.TabIndex = 5;
            this.lbOutletCode.Text = "OutletCode";
            this.lbOutletCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOutletCode
            // 
            this.tbOutletCode.Location = new System.Drawing.Point(107, 40);
            this.tbOutletCode.Name = "tbOutletCode";
            this.tbOutletCode.Size = new System.Drawing.Size(128, 26);
            this.tbOutletCode.TabIndex = 1;
            this.tbOutletCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_KeyDown);
            // 
            // lbCREDITAMOUNTTAXFOREIGN11
            // 
            this.lbCREDITAMOUNTTAXFOREIGN11.Location = new System.Drawing.Point(3, 72);
            this.lbCREDITAMOUNTTAXFOREIGN11.Name = "lbCREDITAMOUNTTAXFOREIGN11";
            this.lbCREDITAMOUNTTAXFOREIGN11.Size = new System.Drawing.Size(101, 20);
            this.lbCREDITAMOUNTTAXFOREIGN11.TabIndex = 6;
            this.lbCREDITAMOUNTTAXFOREIGN11.Text = "BillAddress";
            this.lbCREDITAMOUNTTAXFOREIGN11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCreditTerm
            // 
            this.lbCreditTerm.Location = new System.Drawing.Point(3, 102);
            this.lbCreditTerm.Name = "lbCreditTerm";
            this.lbCreditTerm.Size = new System.Drawing.Size(101, 20);
            this.lbCreditTerm.TabIndex = 49;
            this.lbCreditTerm.Text = "CurrencyCode";
            this.lbCreditTerm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRateChg
            // 
            this.lbRateChg.Location = new System.Drawing.Point(270, 11);
            this.lbRateChg.Name = "lbRateChg";
            this.lbRateChg.Size = new System.Drawing.Size(90, 20);
            this.lbRateChg.TabIndex = 7;
            this.lbRateChg.Text = "GSTTaxTyp";
            this.lbRateChg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTaxDescription
            // 
            this.lbTaxDescription.Location = new System.Drawing.Point(268, 42);
            this.lbTaxDescription.Name = "TaxDescription";
            this.lbTaxDescription.Size = new System.Drawing.Size(92, 20);
            this.lbTaxDescription.TabIndex = 47;
            this.lbTaxDescription.Text = "TaxDescription";
            this.lbTaxDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpTxDate
            // 
            this.dtpTxDate.Enabled = false;
            this.dtpTxDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTxDate.Location = new System.Drawing.Point(107, 70);
            this.dtpTxDate.Name = "dtpTxDate";
            this.dtpTxDate.Size = new System.Drawing.Size(128, 26);
            this.dtpTxDate.TabIndex = 0;
            this.dtpTxDate.TabStop = false;
            this.dtpTxDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // tbRateChg
            // 
            this.tbRateChg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvTax, "Description", true));
            this.tbRateChg.Location = new System.Drawing.Point(366, 10);
            this.tbRateChg.Name = "tbRateChg";
            this.tbRateChg.ReadOnly = true;
            this.tbRateChg.Size = new System.Drawing.Size(279, 26);
            this.tbRateChg.TabIndex = 46;
            this.tbRateChg.TabStop = false;
            // 
            // dvTax
            // 
            this.dvTax.Table = this.dsAccount1.TaxData;
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDueDate.Location = new System.Drawing.Point(107, 100);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new System.Drawing.Size(128, 26);
            this.dtpDueDate.TabIndex = 0;
            this.dtpDueDate.TabStop = false;
            this.dtpDueDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // chkIsTaxTran
            // 
            this.chkIsTaxTran.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataView1, "InclusiveTax", true));
            this.chkIsTaxTran.Enabled = false;
            this.chkIsTaxTran.Location = new System.Drawing.Point(514, 75);
            this.chkIsTaxTran.Name = "chkIsTaxTran";
            this.chkIsTaxTran.Size = new System.Drawing.Size(130, 21);
            this.chkIsTaxTran.TabIndex = 45;
            this.chkIsTaxTran.TabStop = false;
            this.chkIsTaxTran.Text = "TaxInclusive";
            // 
            // dataView1
            // 
            this.dataView1.Table = this.dsInventory1.Sales;
            // 
            // cbDueDays
            // 
            this.cbDueDays.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.cbDueDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDueDays.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cbDueDays.Image = ((System.Drawing.Image)(resources.GetObject("cbDueDays.Image")));
            this.cbDueDays.Location = new System.Drawing.Point(240, 11);
            this.cbDueDays.MaximumSize = new System.Drawing.Size(29, 24);
            this.cbDueDays.Name = "cbDueDays";
            this.cbDueDays.Size = new System.Drawing.Size(29, 24);
            this.cbDueDays.TabIndex = 2;
            this.cbDueDays.UseVisualStyleBackColor = false;
            this.cbDueDays.Click += new System.EventHandler(this.btEmp_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataView1, "TaxInclusive", true));
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(366, 75);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(136, 21);
            this.checkBox1.TabIndex = 44;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "InclusiveTax";
            // 
            // lbAddrTo
            // 
            this.lbAddrTo.BackColor = System.Drawing.Color.Black;
            this.lbAddrTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAddrTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbAddrTo.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbAddrTo.Location = new System.Drawing.Point(305, 381);
            this.lbAddrTo.Name = "lbAddrTo";
            this.lbAddrTo.Size = new System.Drawing.Size(122, 23);
            this.lbAddrTo.TabIndex = 16;
            this.lbAddrTo.Text = "00000";
            this.lbAddrTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTermCD
            // 
            this.lbTermCD.BackColor = System.Drawing.SystemColors.Info;
            this.lbTermCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTermCD.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbTermCD.Location = new System.Drawing.Point(115, 381);
            this.lbTermCD.Name = "lbTermCD";
            this.lbTermCD.Size = new System.Drawing.Size(95, 23);
            this.lbTermCD.TabIndex = 15;
            this.lbTermCD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSalesRepCD
            // 
            this.lbSalesRepCD.BackColor = System.Drawing.Color.Transparent;
            this.lbSalesRepCD.Location = new System.Drawing.Point(443, 377);
            this.lbSalesRepCD.Name = "lbSalesRepCD";
            this.lbSalesRepCD.Size = new System.Drawing.Size(92, 20);
            this.lbSalesRepCD.TabIndex = 48;
            this.lbSalesRepCD.Text = "Credit Limit";
            this.lbSalesRepCD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBillNoCC
            // 
            this.lbBillNoCC.BackColor = System.Drawing.SystemColors.Info;
            this.lbBillNoCC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBillNoCC.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbBillNoCC.Location = new System.Drawing.Point(20, 381);
            this.lbBillNoCC.Name = "lbBillNoCC";
            this.lbBillNoCC.Size = new System.Drawing.Size(95, 23);
            this.lbBillNoCC.TabIndex = 14;
            this.lbBillNoCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAreaCD
            // 
            this.lbAreaCD.BackColor = System.Drawing.SystemColors.Info;
            this.lbAreaCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAreaCD.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbAreaCD.Location = new System.Drawing.Point(210, 381);
            this.lbAreaCD.Name = "lbAreaCD";
            this.lbAreaCD.Size = new System.Drawing.Size(95, 23);
            this.lbAreaCD.TabIndex = 13;
            this.lbAreaCD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTxDate
            // 
            this.lbTxDate.BackColor = System.Drawing.SystemColors.Highlight;
            this.lbTxDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTxDate.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbTxDate.Location = new System.Drawing.Point(305, 358);
            this.lbTxDate.Name = "lbTxDate";
            this.lbTxDate.Size = new System.Drawing.Size(122, 23);
            this.lbTxDate.TabIndex = 12;
            this.lbTxDate.Text = "BillTo";
            this.lbTxDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDueDate
            // 
            this.lbDueDate.BackColor = System.Drawing.SystemColors.Highlight;
            this.lbDueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDueDate.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbDueDate.Location = new System.Drawing.Point(115, 358);
            this.lbDueDate.Name = "lbDueDate";
            this.lbDueDate.Size = new System.Drawing.Size(95, 23);
            this.lbDueDate.TabIndex = 11;
            this.lbDueDate.Text = "Terms";
            this.lbDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTxnNo
            // 
            this.lbTxnNo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lbTxnNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTxnNo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbTxnNo.Location = new System.Drawing.Point(20, 358);
            this.lbTxnNo.Name = "lbTxnNo";
            this.lbTxnNo.Size = new System.Drawing.Size(95, 23);
            this.lbTxnNo.TabIndex = 10;
            this.lbTxnNo.Text = "TaxID";
            this.lbTxnNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbOutlet
            // 
            this.lbOutlet.BackColor = System.Drawing.SystemColors.Highlight;
            this.lbOutlet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOutlet.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbOutlet.Location = new System.Drawing.Point(210, 358);
            this.lbOutlet.Name = "lbOutlet";
            this.lbOutlet.Size = new System.Drawing.Size(95, 23);
            this.lbOutlet.TabIndex = 9;
            this.lbOutlet.Text = "Area";
            this.lbOutlet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbTxRefNo
            // 
            this.tbTxRefNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvTax, "TxRefNo", true));
            this.tbTxRefNo.Location = new System.Drawing.Point(540, 377);
            this.tbTxRefNo.Name = "tbTxRefNo";
            this.tbTxRefNo.ReadOnly = true;
            this.tbTxRefNo.Size = new System.Drawing.Size(101, 26);
            this.tbTxRefNo.TabIndex = 0;
            this.tbTxRefNo.TabStop = false;
            this.tbTxRefNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tcHdrDtl
            // 
            this.tcHdrDtl.Location = new System.Drawing.Point(19, 151);
            this.tcHdrDtl.Name = "tcHdrDtl";
            this.tcHdrDtl.SelectedTabPage = this.xtraTabPage1;
            this.tcHdrDtl.Size = new System.Drawing.Size(657, 204);
            this.tcHdrDtl.TabIndex = 61;
            this.tcHdrDtl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.tcHdrDtl.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gcGridItemDesc);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(650, 172);
            this.xtraTabPage1.Text = "&Itemdesc";
            // 
            // gcGridItemDesc
            // 
            this.gcGridItemDesc.DataSource = this.dvMaster;
            this.gcGridItemDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGridItemDesc.Location = new System.Drawing.Point(0, 0);
            this.gcGridItemDesc.MainView = this.gvGridItemDesc;
            this.gcGridItemDesc.Name = "gridControl1";
            this.gcGridItemDesc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLkUpNoteId,
            this.riTxtAmt});
            this.gcGridItemDesc.Size = new System.Drawing.Size(650, 172);
            this.gcGridItemDesc.TabIndex = 0;
            this.gcGridItemDesc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGridItemDesc});
            // 
            // gvGridItemDesc
            // 
            this.gvGridItemDesc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IisNo11,
            this.IdescCol,
            this.IDescQtyColumn,
            this.IDescUomColumn,
            this.IDescUintPriceColumn,
            this.IDescAmtColumn,
            this.IInvRemarkCol,
            this.IDescRefNoColumn,
            this.IdescDetailColumn,
            this.IDescNoteNoColumn,
            this.IDescNoteIdColumn,
            this.IDescAccNoColumn,
            this.IDescRemarkColumn});
            this.gvGridItemDesc.GridControl = this.gcGridItemDesc;
            this.gvGridItemDesc.Name = "gvGridItemDesc";
            this.gvGridItemDesc.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gvGridItemDesc.OptionsBehavior.ReadOnly = true;
            this.gvGridItemDesc.OptionsFilter.AllowFilterEditor = false;
            this.gvGridItemDesc.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvGridItemDesc.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvGridItemDesc.OptionsView.RowAutoHeight = true;
            this.gvGridItemDesc.OptionsView.ShowFooter = true;
            this.gvGridItemDesc.OptionsView.ShowGroupPanel = false;
            this.gvGridItemDesc.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvXAcDn_CustomDrawCell);
            // 
            // IisNo11
            // 
            this.IisNo11.Caption = "ItemCode";
            this.IisNo11.FieldName = "StockCode";
            this.IisNo11.Name = "IisNo11";
            this.IisNo11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IisNo11.OptionsFilter.AllowFilter = false;
            this.IisNo11.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.IisNo11.Visible = true;
            this.IisNo11.VisibleIndex = 0;
            this.IisNo11.Width = 111;
            // 
            // IdescCol
            // 
            this.IdescCol.Caption = "ItemDescription";
            this.IdescCol.FieldName = "Description";
            this.IdescCol.Name = "IdescCol";
            this.IdescCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IdescCol.OptionsFilter.AllowFilter = false;
            this.IdescCol.Visible = true;
            this.IdescCol.VisibleIndex = 1;
            this.IdescCol.Width = 212;
            // 
            // IDescQtyColumn
            // 
            this.IDescQtyColumn.Caption = "Qty";
            this.IDescQtyColumn.ColumnEdit = this.riTxtAmt;
            this.IDescQtyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IDescQtyColumn.FieldName = "Qty";
            this.IDescQtyColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IDescQtyColumn.Name = "IDescQtyColumn";
            this.IDescQtyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescQtyColumn.OptionsFilter.AllowFilter = false;
            this.IDescQtyColumn.Visible = true;
            this.IDescQtyColumn.VisibleIndex = 2;
            this.IDescQtyColumn.Width = 57;
            // 
            // riTxtAmt
            // 
            this.riTxtAmt.AutoHeight = false;
            this.riTxtAmt.Name = "riTxtAmt";
            this.riTxtAmt.DoubleClick += new System.EventHandler(this.riTxtAmt_DoubleClick);
            // 
            // IDescUomColumn
            // 
            this.IDescUomColumn.Caption = "Unit";
            this.IDescUomColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IDescUomColumn.FieldName = "UOM";
            this.IDescUomColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IDescUomColumn.Name = "IDescUomColumn";
            this.IDescUomColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescUomColumn.OptionsFilter.AllowFilter = false;
            this.IDescUomColumn.Visible = true;
            this.IDescUomColumn.VisibleIndex = 3;
            this.IDescUomColumn.Width = 58;
            // 
            // IDescUintPriceColumn
            // 
            this.IDescUintPriceColumn.Caption = "UnitPrice";
            this.IDescUintPriceColumn.DisplayFormat.FormatString = "n4";
            this.IDescUintPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IDescUintPriceColumn.FieldName = "UnitPrice";
            this.IDescUintPriceColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IDescUintPriceColumn.Name = "IDescUintPriceColumn";
            this.IDescUintPriceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescUintPriceColumn.OptionsFilter.AllowFilter = false;
            this.IDescUintPriceColumn.Visible = true;
            this.IDescUintPriceColumn.VisibleIndex = 4;
            this.IDescUintPriceColumn.Width = 91;
            // 
            // IDescAmtColumn
            // 
            this.IDescAmtColumn.Caption = "Total";
            this.IDescAmtColumn.DisplayFormat.FormatString = "n4";
            this.IDescAmtColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IDescAmtColumn.FieldName = "TotalAmount";
            this.IDescAmtColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IDescAmtColumn.Name = "IDescAmtColumn";
            this.IDescAmtColumn.OptionsColumn.AllowEdit = false;
            this.IDescAmtColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescAmtColumn.OptionsFilter.AllowFilter = false;
            this.IDescAmtColumn.SummaryItem.DisplayFormat = "{0:n0}";
            this.IDescAmtColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.IDescAmtColumn.Visible = true;
            this.IDescAmtColumn.VisibleIndex = 5;
            this.IDescAmtColumn.Width = 100;
            // 
            // IInvRemarkCol
            // 
            this.IInvRemarkCol.Caption = "BlanketPO#";
            this.IInvRemarkCol.DisplayFormat.FormatString = "n4";
            this.IInvRemarkCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IInvRemarkCol.FieldName = "BlanketRefNo";
            this.IInvRemarkCol.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IInvRemarkCol.Name = "IInvRemarkCol";
            this.IInvRemarkCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IInvRemarkCol.OptionsFilter.AllowFilter = false;
            // 
            // IDescRefNoColumn
            // 
            this.IDescRefNoColumn.Caption = "OrderNo";
            this.IDescRefNoColumn.DisplayFormat.FormatString = "n4";
            this.IDescRefNoColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IDescRefNoColumn.FieldName = "OrderNo";
            this.IDescRefNoColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IDescRefNoColumn.Name = "IDescRefNoColumn";
            this.IDescRefNoColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescRefNoColumn.OptionsFilter.AllowFilter = false;
            // 
            // IdescDetailColumn
            // 
            this.IdescDetailColumn.Caption = "Description";
            this.IdescDetailColumn.FieldName = "Description";
            this.IdescDetailColumn.Name = "IdescDetailColumn";
            this.IdescDetailColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IdescDetailColumn.OptionsFilter.AllowFilter = false;
            // 
            // IDescNoteNoColumn
            // 
            this.IDescNoteNoColumn.Caption = "DOCode";
            this.IDescNoteNoColumn.ColumnEdit = this.riLkUpNoteId;
            this.IDescNoteNoColumn.FieldName = "DOCode";
            this.IDescNoteNoColumn.Name = "IDescNoteNoColumn";
            this.IDescNoteNoColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescNoteNoColumn.OptionsFilter.AllowFilter = false;
            // 
            // riLkUpNoteId
            // 
            this.riLkUpNoteId.AutoHeight = false;
            this.riLkUpNoteId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkUpNoteId.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TxRefNo", "RefNo"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LocalNetAmt", 30, "Amt")});
            this.riLkUpNoteId.DisplayMember = "LocalNetAmt";
            this.riLkUpNoteId.Name = "riLkUpNoteId";
            this.riLkUpNoteId.NullText = "";
            this.riLkUpNoteId.ValueMember = "TxRefNo";
            // 
            // IDescNoteIdColumn
            // 
            this.IDescNoteIdColumn.Caption = "DOTxnId";
            this.IDescNoteIdColumn.DisplayFormat.FormatString = "n4";
            this.IDescNoteIdColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IDescNoteIdColumn.FieldName = "TxRec1";
            this.IDescNoteIdColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IDescNoteIdColumn.Name = "IDescNoteIdColumn";
            this.IDescNoteIdColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescNoteIdColumn.OptionsFilter.AllowFilter = false;
            // 
            // IDescAccNoColumn
            // 
            this.IDescAccNoColumn.Caption = "AccNo";
            this.IDescAccNoColumn.DisplayFormat.FormatString = "n4";
            this.IDescAccNoColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.IDescAccNoColumn.FieldName = "AccNo";
            this.IDescAccNoColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.IDescAccNoColumn.Name = "IDescAccNoColumn";
            this.IDescAccNoColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescAccNoColumn.OptionsFilter.AllowFilter = false;
            // 
            // IDescRemarkColumn
            // 
            this.IDescRemarkColumn.Caption = "Remark";
            this.IDescRemarkColumn.FieldName = "Remark";
            this.IDescRemarkColumn.Name = "IDescRemarkColumn";
            this.IDescRemarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IDescRemarkColumn.OptionsFilter.AllowFilter = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gcGridCOA);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(650, 172);
            this.xtraTabPage2.Text = "&COA";
            // 
            // gcGridCOA
            // 
            this.gcGridCOA.DataSource = this.dvMaster;
            this.gcGridCOA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGridCOA.Location = new System.Drawing.Point(0, 0);
            this.gcGridCOA.MainView = this.gvGridCOA;
            this.gcGridCOA.Name = "GcGridCOA";
            this.gcGridCOA.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLkTax,
            this.riLkCode1,
            this.riLkCode2});
            this.gcGridCOA.Size = new System.Drawing.Size(650, 172);
            this.gcGridCOA.TabIndex = 1;
            this.gcGridCOA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGridCOA});
            // 
            // gvGridCOA
            // 
            this.gvGridCOA.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.AcdnColumn,
            this.AViaRefNo,
            this.AValueColumn,
            this.AAcColumn,
            this.AAcdnIdColumn,
            this.AAcdnIdColumn1,
            this.AAcNoIdColumn,
            this.AAmtEditColumn,
            this.AAcCurrColumn,
            this.ARemarkColumn,
            this.ACode1Column,
            this.ACode2Column});
            this.gvGridCOA.GridControl = this.gcGridCOA;
            this.gvGridCOA.Name = "gvGridCOA";
            this.gvGridCOA.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gvGridCOA.OptionsFilter.AllowFilterEditor = false;
            this.gvGridCOA.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvGridCOA.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvGridCOA.OptionsView.ColumnAutoWidth = false;
            this.gvGridCOA.OptionsView.RowAutoHeight = true;
            this.gvGridCOA.OptionsView.ShowGroupPanel = false;
            // 
            // AcdnColumn
            // 
            this.AcdnColumn.Caption = "ACNo";
            this.AcdnColumn.FieldName = "ACNo";
            this.AcdnColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.AcdnColumn.Name = "AcdnColumn";
            this.AcdnColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AcdnColumn.OptionsColumn.ReadOnly = true;
            this.AcdnColumn.OptionsFilter.AllowFilter = false;
            this.AcdnColumn.Visible = true;
            this.AcdnColumn.VisibleIndex = 0;
            this.AcdnColumn.Width = 111;
            // 
            // AViaRefNo
            // 
            this.AViaRefNo.Caption = "ACDescription";
            this.AViaRefNo.DisplayFormat.FormatString = "n4";
            this.AViaRefNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AViaRefNo.FieldName = "InvAmt";
            this.AViaRefNo.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.AViaRefNo.Name = "AViaRefNo";
            this.AViaRefNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AViaRefNo.OptionsFilter.AllowFilter = false;
            this.AViaRefNo.Visible = true;
            this.AViaRefNo.VisibleIndex = 1;
            // 
            // AValueColumn
            // 
            this.AValueColumn.Caption = "acdn";
            this.AValueColumn.DisplayFormat.FormatString = "n4";
            this.AValueColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AValueColumn.FieldName = "AccName";
            this.AValueColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.AValueColumn.Name = "AValueColumn";
            this.AValueColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AValueColumn.OptionsFilter.AllowFilter = false;
            this.AValueColumn.Visible = true;
            this.AValueColumn.VisibleIndex = 2;
            // 
            // AAcColumn
            // 
            this.AAcColumn.Caption = "Tax";
            this.AAcColumn.FieldName = "TaxCode";
            this.AAcColumn.Name = "AAcColumn";
            this.AAcColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AAcColumn.OptionsFilter.AllowFilter = false;
            this.AAcColumn.Visible = true;
            this.AAcColumn.VisibleIndex = 3;
            // 
            // AAcdnIdColumn
            // 
            this.AAcdnIdColumn.Caption = "Amt";
            this.AAcdnIdColumn.ColumnEdit = this.riLkTax;
            this.AAcdnIdColumn.FieldName = "TaxAmt";
            this.AAcdnIdColumn.Name = "AAcdnIdColumn";
            this.AAcdnIdColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AAcdnIdColumn.OptionsFilter.AllowFilter = false;
            this.AAcdnIdColumn.Visible = true;
            this.AAcdnIdColumn.VisibleIndex = 4;
            // 
            // riLkTax
            // 
            this.riLkTax.AutoHeight = false;
            this.riLkTax.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkTax.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.riLkTax.DisplayMember = "Description";
            this.riLkTax.Name = "riLkTax";
            this.riLkTax.NullText = "";
            this.riLkTax.ValueMember = "Code";
            // 
            // AAcdnIdColumn1
            // 
            this.AAcdnIdColumn1.Caption = "AcDnId";
            this.AAcdnIdColumn1.DisplayFormat.FormatString = "n4";
            this.AAcdnIdColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AAcdnIdColumn1.FieldName = "DNCN";
            this.AAcdnIdColumn1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.AAcdnIdColumn1.Name = "AAcdnIdColumn1";
            this.AAcdnIdColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AAcdnIdColumn1.OptionsFilter.AllowFilter = false;
            this.AAcdnIdColumn1.Visible = true;
            this.AAcdnIdColumn1.VisibleIndex = 5;
            // 
            // AAcNoIdColumn
            // 
            this.AAcNoIdColumn.Caption = "ACNoId";
            this.AAcNoIdColumn.DisplayFormat.FormatString = "n4";
            this.AAcNoIdColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AAcNoIdColumn.FieldName = "AccNo";
            this.AAcNoIdColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.AAcNoIdColumn.Name = "AAcNoIdColumn";
            this.AAcNoIdColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AAcNoIdColumn.OptionsColumn.ReadOnly = true;
            this.AAcNoIdColumn.OptionsFilter.AllowFilter = false;
            this.AAcNoIdColumn.Visible = true;
            this.AAcNoIdColumn.VisibleIndex = 6;
            // 
            // AAmtEditColumn
            // 
            this.AAmtEditColumn.Caption = "TaxTxnId";
            this.AAmtEditColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AAmtEditColumn.FieldName = "TaxInvAmt";
            this.AAmtEditColumn.Name = "AAmtEditColumn";
            this.AAmtEditColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AAmtEditColumn.OptionsColumn.ReadOnly = true;
            this.AAmtEditColumn.OptionsFilter.AllowFilter = false;
            this.AAmtEditColumn.Visible = true;
            this.AAmtEditColumn.VisibleIndex = 7;
            // 
            // AAcCurrColumn
            // 
            this.AAcCurrColumn.Caption = "TAXTxnId";
            this.AAcCurrColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AAcCurrColumn.FieldName = "TaxTxnId";
            this.AAcCurrColumn.Name = "AAcCurrColumn";
            this.AAcCurrColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.AAcCurrColumn.OptionsColumn.ReadOnly = true;
            this.AAcCurrColumn.OptionsFilter.AllowFilter = false;
            this.AAcCurrColumn.Visible = true;
            this.AAcCurrColumn.VisibleIndex = 8;
            // 
            // ARemarkColumn
            // 
            this.ARemarkColumn.Caption = "ARemark";
            this.ARemarkColumn.FieldName = "Remark";
            this.ARemarkColumn.Name = "ARemarkColumn";
            this.ARemarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ARemarkColumn.OptionsFilter.AllowFilter = false;
            this.ARemarkColumn.Visible = true;
            this.ARemarkColumn.VisibleIndex = 9;
            // 
            // ACode1Column
            // 
            this.ACode1Column.Caption = "Code1";
            this.ACode1Column.ColumnEdit = this.riLkCode1;
            this.ACode1Column.FieldName = "Code1";
            this.ACode1Column.Name = "ACode1Column";
            this.ACode1Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ACode1Column.OptionsFilter.AllowFilter = false;
            this.ACode1Column.Visible = true;
            this.ACode1Column.VisibleIndex = 10;
            // 
            // riLkCode1
            // 
            this.riLkCode1.AutoHeight = false;
            this.riLkCode1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkCode1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.riLkCode1.DisplayMember = "Description";
            this.riLkCode1.Name = "riLkCode1";
            this.riLkCode1.NullText = "";
            this.riLkCode1.ValueMember = "Code";
            // 
            // ACode2Column
            // 
            this.ACode2Column.Caption = "Code2";
            this.ACode2Column.ColumnEdit = this.riLkCode2;
            this.ACode2Column.FieldName = "Code2";
            this.ACode2Column.Name = "ACode2Column";
            this.ACode2Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ACode2Column.OptionsFilter.AllowFilter = false;
            this.ACode2Column.Visible = true;
            this.ACode2Column.VisibleIndex = 11;
            // 
            // riLkCode2
            // 
            this.riLkCode2.AutoHeight = false;
            this.riLkCode2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkCode2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.riLkCode2.DisplayMember = "Description";
            this.riLkCode2.Name = "riLkCode2";
            this.riLkCode2.NullText = "";
            this.riLkCode2.ValueMember = "Code";
            // 
            // apInventoryCS
            // 
            this.apInventoryCS.Controls.Add(this.gcInventoryCS);
            this.apInventoryCS.Controls.Add(this.btRefreshAc);
            this.apInventoryCS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apInventoryCS.Location = new System.Drawing.Point(0, 0);
            this.apInventoryCS.Name = "apInventoryCS";
            this.apInventoryCS.Size = new System.Drawing.Size(696, 426);
            this.apInventoryCS.TabIndex = 2;
            // 
            // gcInventoryCS
            // 
            this.gcInventoryCS.DataSource = this.dvAccCate;
            this.gcInventoryCS.Location = new System.Drawing.Point(101, 61);
            this.gcInventoryCS.MainView = this.gvInventoryCS;
            this.gcInventoryCS.Name = "gcInventoryCS";
            this.gcInventoryCS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLkCs1,
            this.riLkCs2,
            this.riLkCsStock,
            this.riCsQty});
            this.gcInventoryCS.Size = new System.Drawing.Size(483, 343);
            this.gcInventoryCS.TabIndex = 5;
            this.gcInventoryCS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInventoryCS});
            // 
            // dvAccCate
            // 
            this.dvAccCate.Table = this.dsInventory1.InventoryCS;
            // 
            // gvInventoryCS
            // 
            this.gvInventoryCS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ICsCode1Column,
            this.ICsCode2Column,
            this.ICsStockColumn,
            this.ICsQtyColumn});
            this.gvInventoryCS.GridControl = this.gcInventoryCS;
            this.gvInventoryCS.Name = "gvInventoryCS";
            this.gvInventoryCS.OptionsBehavior.Editable = false;
            this.gvInventoryCS.OptionsBehavior.ReadOnly = true;
            this.gvInventoryCS.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvInventoryCS.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvInventoryCS.OptionsView.ShowGroupPanel = false;
            // 
            // ICsCode1Column
            // 
            this.ICsCode1Column.Caption = "CSCode1";
            this.ICsCode1Column.ColumnEdit = this.riLkCs1;
            this.ICsCode1Column.FieldName = "CSCode1";
            this.ICsCode1Column.Name = "ICsCode1Column";
            this.ICsCode1Column.Visible = true;
            this.ICsCode1Column.VisibleIndex = 0;
            // 
            // riLkCs1
            // 
            this.riLkCs1.AutoHeight = false;
            this.riLkCs1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkCs1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.riLkCs1.DisplayMember = "Description";
            this.riLkCs1.Name = "riLkCs1";
            this.riLkCs1.NullText = "";
            this.riLkCs1.ValueMember = "Code";
            // 
            // ICsCode2Column
            // 
            this.ICsCode2Column.Caption = "CSCode2";
            this.ICsCode2Column.ColumnEdit = this.riLkCs2;
            this.ICsCode2Column.FieldName = "CSCode2";
            this.ICsCode2Column.Name = "ICsCode2Column";
            this.ICsCode2Column.Visible = true;
            this.ICsCode2Column.VisibleIndex = 1;
            // 
            // riLkCs2
            // 
            this.riLkCs2.AutoHeight = false;
            this.riLkCs2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkCs2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.riLkCs2.DisplayMember = "Description";
            this.riLkCs2.Name = "riLkCs2";
            this.riLkCs2.NullText = "";
            this.riLkCs2.ValueMember = "Code";
            // 
            // ICsStockColumn
            // 
            this.ICsStockColumn.Caption = "CSStock";
            this.ICsStockColumn.ColumnEdit = this.riLkCsStock;
            this.ICsStockColumn.FieldName = "DOCode";
            this.ICsStockColumn.Name = "ICsStockColumn";
            this.ICsStockColumn.Visible = true;
            this.ICsStockColumn.VisibleIndex = 2;
            // 
            // riLkCsStock
            // 
            this.riLkCsStock.AutoHeight = false;
            this.riLkCsStock.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkCsStock.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.riLkCsStock.DisplayMember = "Description";
            this.riLkCsStock.Name = "riLkCsStock";
            this.riLkCsStock.NullText = "";
            this.riLkCsStock.ValueMember = "Code";
            // 
            // ICsQtyColumn
            // 
            this.ICsQtyColumn.Caption = "CSQty";
            this.ICsQtyColumn.ColumnEdit = this.riCsQty;
            this.ICsQtyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ICsQtyColumn.FieldName = "Qty";
            this.ICsQtyColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ICsQtyColumn.Name = "ICsQtyColumn";
            this.ICsQtyColumn.Visible = true;
            this.ICsQtyColumn.VisibleIndex = 3;
            // 
            // riCsQty
            // 
            this.riCsQty.AutoHeight = false;
            this.riCsQty.Name = "riCsQty";
            // 
            // btRefreshAc
            // 
            this.btRefreshAc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRefreshAc.Location = new System.Drawing.Point(505, 31);
            this.btRefreshAc.Name = "btRefreshAc";
            this.btRefreshAc.Size = new System.Drawing.Size(79, 25);
            this.btRefreshAc.TabIndex = 4;
            this.btRefreshAc.TabStop = false;
            this.btRefreshAc.Text = "&Refresh";
            this.btRefreshAc.Click += new System.EventHandler(this.btRefreshAc_Click);
            // 
            // apTextBoxes2
            // 
            this.apTextBoxes2.Controls.Add(this.gcGridHes);
            this.apTextBoxes2.Controls.Add(this.btNextSerial);
            this.apTextBoxes2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apTextBoxes2.Location = new System.Drawing.Point(0, 0);
            this.apTextBoxes2.Name = "apTextBoxes1";
            this.apTextBoxes2.Size = new System.Drawing.Size(696, 426);
            this.apTextBoxes2.TabIndex = 1;
            // 
            // gcGridHes
            // 
            this.gcGridHes.DataSource = this.dvInventorySerial;
            this.gcGridHes.Location = new System.Drawing.Point(26, 41);
            this.gcGridHes.MainView = this.gvGridHes;
            this.gcGridHes.Name = "gridControl2";
            this.gcGridHes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLkSerialInvId,
            this.riEditQtyCol});
            this.gcGridHes.Size = new System.Drawing.Size(638, 363);
            this.gcGridHes.TabIndex = 8;
            this.gcGridHes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGridHes});
            // 
            // dvInventorySerial
            // 
            this.dvInventorySerial.AllowNew = false;
            this.dvInventorySerial.Table = this.dsInventory1.InventorySerial;
            // 
            // gvGridHes
            // 
            this.gvGridHes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SUSeSeriaNoEdit,
            this.StSeBatNoColumn,
            this.SeSeInvIdColumn});
            this.gvGridHes.GridControl = this.gcGridHes;
            this.gvGridHes.Name = "gvGridHes";
            this.gvGridHes.NewItemRowText = "Add serial number into inventory";
            this.gvGridHes.OptionsBehavior.Editable = false;
            this.gvGridHes.OptionsBehavior.ReadOnly = true;
            this.gvGridHes.OptionsNavigation.AutoFocusNewRow = true;
            this.gvGridHes.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvGridHes.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvGridHes.OptionsView.ShowFooter = true;
            this.gvGridHes.OptionsView.ShowGroupPanel = false;
            // 
            // SUSeSeriaNoEdit
            // 
            this.SUSeSeriaNoEdit.Caption = "SerialNo";
            this.SUSeSeriaNoEdit.ColumnEdit = this.riEditQtyCol;
            this.SUSeSeriaNoEdit.FieldName = "SerialCode";
            this.SUSeSeriaNoEdit.Name = "SUSeSeriaNoEdit";
            this.SUSeSeriaNoEdit.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.SUSeSeriaNoEdit.Visible = true;
            this.SUSeSeriaNoEdit.VisibleIndex = 0;
            // 
            // riEditQtyCol
            // 
            this.riEditQtyCol.AutoHeight = false;
            this.riEditQtyCol.Name = "riEditQtyCol";
            // 
            // StSeBatNoColumn
            // 
            this.StSeBatNoColumn.Caption = "StockCode";
            this.StSeBatNoColumn.ColumnEdit = this.riLkSerialInvId;
            this.StSeBatNoColumn.FieldName = "StockCode";
            this.StSeBatNoColumn.Name = "StSeBatNoColumn";
            this.StSeBatNoColumn.OptionsColumn.AllowFocus = false;
            this.StSeBatNoColumn.OptionsColumn.ReadOnly = true;
            this.StSeBatNoColumn.Visible = true;
            this.StSeBatNoColumn.VisibleIndex = 1;
            // 
            // riLkSerialInvId
            // 
            this.riLkSerialInvId.AutoHeight = false;
            this.riLkSerialInvId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLkSerialInvId.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TxRecordId", "TxRecordId"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.riLkSerialInvId.DisplayMember = "Description";
            this.riLkSerialInvId.Name = "riLkSerialInvId";
            this.riLkSerialInvId.NullText = "";
            this.riLkSerialInvId.ValueMember = "TxRecordId";
            // 
            // SeSeInvIdColumn
            // 
            this.SeSeInvIdColumn.Caption = "Description";
            this.SeSeInvIdColumn.FieldName = "Description";
            this.SeSeInvIdColumn.Name = "SeSeInvIdColumn";
            this.SeSeInvIdColumn.OptionsColumn.AllowFocus = false;
            this.SeSeInvIdColumn.OptionsColumn.ReadOnly = true;
            this.SeSeInvIdColumn.Visible = true;
            this.SeSeInvIdColumn.VisibleIndex = 2;
            // 
            // btNextSerial
            // 
            this.btNextSerial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNextSerial.Location = new System.Drawing.Point(580, 11);
            this.btNextSerial.Name = "btNextSerial";
            this.btNextSerial.Size = new System.Drawing.Size(85, 24);
            this.btNextSerial.TabIndex = 2;
            this.btNextSerial.Text = "&Refresh";
            this.btNextSerial.Click += new System.EventHandler(this.btNextSerial_Click);
            // 
            // apButtonPanel1
            // 
            this.apButtonPanel1.Controls.Add(this.btRefreshHes);
            this.apButtonPanel1.Controls.Add(this.gcListVoucher);
            this.apButtonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apButtonPanel1.Location = new System.Drawing.Point(0, 0);
            this.apButtonPanel1.Name = "apTextBoxes2";
            this.apButtonPanel1.Size = new System.Drawing.Size(696, 426);
            this.apButtonPanel1.TabIndex = 3;
            // 
            // btRefreshHes
            // 
            this.btRefreshHes.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btRefreshHes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRefreshHes.Location = new System.Drawing.Point(583, 21);
            this.btRefreshHes.Name = "btRefreshHes";
            this.btRefreshHes.Size = new System.Drawing.Size(85, 26);
            this.btRefreshHes.TabIndex = 16;
            this.btRefreshHes.TabStop = false;
            this.btRefreshHes.Text = "&Refresh";
            this.btRefreshHes.UseVisualStyleBackColor = false;
            this.btRefreshHes.Click += new System.EventHandler(this.btRefreshHes_Click);
            // 
            // gcListVoucher
            // 
            this.gcListVoucher.DataSource = this.dvInventS;
            this.gcListVoucher.Location = new System.Drawing.Point(24, 54);
            this.gcListVoucher.MainView = this.gvListVoucher;
            this.gcListVoucher.Name = "gcListVoucher";
            this.gcListVoucher.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riSQQty,
            this.riSQBalQty});
            this.gcListVoucher.Size = new System.Drawing.Size(644, 349);
            this.gcListVoucher.TabIndex = 15;
            this.gcListVoucher.TabStop = false;
            this.gcListVoucher.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvListVoucher});
            // 
            // dvInventS
            // 
            this.dvInventS.Table = this.dsInventory1.InventorySerialQDetail;
            // 
            // gvListVoucher
            // 
            this.gvListVoucher.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SQSerialCodeColumn,
            this.SQStockColumn,
            this.SQQtyColumn,
            this.SQBalQtyColumn});
            this.gvListVoucher.GridControl = this.gcListVoucher;
            this.gvListVoucher.Name = "gvListVoucher";
            this.gvListVoucher.NewItemRowText = "Add serial number into inventory";
            this.gvListVoucher.OptionsBehavior.Editable = false;
            this.gvListVoucher.OptionsBehavior.ReadOnly = true;
            this.gvListVoucher.OptionsNavigation.AutoFocusNewRow = true;
            this.gvListVoucher.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvListVoucher.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvListVoucher.OptionsView.ShowFooter = true;
            this.gvListVoucher.OptionsView.ShowGroupPanel = false;
            // 
            // SQSerialCodeColumn
            // 
            this.SQSerialCodeColumn.Caption = "SQSerialNo";
            this.SQSerialCodeColumn.FieldName = "SerialCode";
            this.SQSerialCodeColumn.Name = "SQSerialNo";
            this.SQSerialCodeColumn.OptionsColumn.AllowEdit = false;
            this.SQSerialCodeColumn.Visible = true;
            this.SQSerialCodeColumn.VisibleIndex = 0;
            this.SQSerialCodeColumn.Width = 218;
            // 
            // SQStockColumn
            // 
            this.SQStockColumn.Caption = "SQStock";
            this.SQStockColumn.FieldName = "StockCode";
            this.SQStockColumn.Name = "SQStock";
            this.SQStockColumn.OptionsColumn.AllowFocus = false;
            this.SQStockColumn.OptionsColumn.ReadOnly = true;
            // 
            // SQQtyColumn
            // 
            this.SQQtyColumn.Caption = "SQQty";
            this.SQQtyColumn.ColumnEdit = this.riSQQty;
            this.SQQtyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SQQtyColumn.FieldName = "Qty";
            this.SQQtyColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.SQQtyColumn.Name = "SQQty";
            this.SQQtyColumn.OptionsColumn.AllowEdit = false;
            this.SQQtyColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.SQQtyColumn.Visible = true;
            this.SQQtyColumn.VisibleIndex = 1;
            this.SQQtyColumn.Width = 207;
            // 
            // riSQQty
            // 
            this.riSQQty.AutoHeight = false;
            this.riSQQty.Name = "riSQQty";
            // 
            // SQBalQtyColumn
            // 
            this.SQBalQtyColumn.Caption = "SQBalQty";
            this.SQBalQtyColumn.ColumnEdit = this.riSQBalQty;
            this.SQBalQtyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SQBalQtyColumn.FieldName = "BalQty";
            this.SQBalQtyColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.SQBalQtyColumn.Name = "SQBalQty";
            this.SQBalQtyColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.SQBalQtyColumn.Visible = true;
            this.SQBalQtyColumn.VisibleIndex = 2;
            this.SQBalQtyColumn.Width = 208;
            // 
            // riSQBalQty
            // 
            this.riSQBalQty.AutoHeight = false;
            this.riSQBalQty.Name = "riSQBalQty";
            // 
            // tabHDetail
            // 
            this.tabHDetail.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabHDetail.Controls.Add(this.lbRemark);
            this.tabHDetail.Controls.Add(this.tbRemark);
            this.tabHDetail.Controls.Add(this.groupBox4);
            this.tabHDetail.Controls.Add(this.gbAddress);
            this.tabHDetail.Controls.Add(this.groupBox2);
            this.tabHDetail.Location = new System.Drawing.Point(4, 27);
            this.tabHDetail.Name = "HeaderDetail";
            this.tabHDetail.Size = new System.Drawing.Size(696, 426);
            this.tabHDetail.TabIndex = 1;
            this.tabHDetail.Text = "HeaderDetail";
            this.tabHDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.tabHDetail_Paint);
            // 
            // lbRemark
            // 
            this.lbRemark.BackColor = System.Drawing.Color.Transparent;
            this.lbRemark.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemark.Location = new System.Drawing.Point(11, 396);
            this.lbRemark.Name = "Remark";
            this.lbRemark.Size = new System.Drawing.Size(158, 20);
            this.lbRemark.TabIndex = 13;
            this.lbRemark.Text = "Remark";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRemark
            // 
            this.tbRemark.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Remark", true));
            this.tbRemark.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRemark.Location = new System.Drawing.Point(178, 392);
            this.tbRemark.Multiline = true;
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.ReadOnly = true;
            this.tbRemark.Size = new System.Drawing.Size(497, 26);
            this.tbRemark.TabIndex = 9;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.lbSummary4);
            this.groupBox4.Controls.Add(this.lbSummary3);
            this.groupBox4.Controls.Add(this.lbSummary2);
            this.groupBox4.Controls.Add(this.lbSummary1);
            this.groupBox4.Controls.Add(this.cbSummary2);
            this.groupBox4.Controls.Add(this.cbSummary1);
            this.groupBox4.Controls.Add(this.tbSummary2);
            this.groupBox4.Controls.Add(this.tbSummary1);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(380, 212);
            this.groupBox4.Name = "Summary";
            this.groupBox4.Size = new System.Drawing.Size(295, 174);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Summary";
            // 
            // lbSummary4
            // 
            this.lbSummary4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSummary4.Location = new System.Drawing.Point(9, 108);
            this.lbSummary4.Name = "Summary4";
            this.lbSummary4.Size = new System.Drawing.Size(126, 20);
            this.lbSummary4.TabIndex = 15;
            this.lbSummary4.Text = "Summary4";
            this.lbSummary4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSummary3
            // 
            this.lbSummary3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSummary3.Location = new System.Drawing.Point(9, 78);
            this.lbSummary3.Name = "Summary3";
            this.lbSummary3.Size = new System.Drawing.Size(126, 20);
            this.lbSummary3.TabIndex = 14;
            this.lbSummary3.Text = "Summary3";
            this.lbSummary3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSummary2
            // 
            this.lbSummary2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSummary2.Location = new System.Drawing.Point(9, 48);
            this.lbSummary2.Name = "Summary2";
            this.lbSummary2.Size = new System.Drawing.Size(126, 20);
            this.lbSummary2.TabIndex = 13;
            this.lbSummary2.Text = "Summary2";
            this.lbSummary2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSummary1
            // 
            this.lbSummary1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSummary1.Location = new System.Drawing.Point(9, 20);
            this.lbSummary1.Name = "Summary1";
            this.lbSummary1.Size = new System.Drawing.Size(126, 20);
            this.lbSummary1.TabIndex = 12;
            this.lbSummary1.Text = "Summary1";
            this.lbSummary1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSummary2
            // 
            this.cbSummary2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataView1, "Summary2", true));
            this.cbSummary2.DisplayMember = "Name";
            this.cbSummary2.ItemHeight = 18;
            this.cbSummary2.Location = new System.Drawing.Point(139, 110);
            this.cbSummary2.Name = "cbSummary2";
            this.cbSummary2.Size = new System.Drawing.Size(130, 26);
            this.cbSummary2.TabIndex = 3;
            this.cbSummary2.ValueMember = "Id";
            // 
            // cbSummary1
            // 
            this.cbSummary1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataView1, "Summary1", true));
            this.cbSummary1.DisplayMember = "Description";
            this.cbSummary1.Enabled = false;
            this.cbSummary1.ItemHeight = 18;
            this.cbSummary1.Location = new System.Drawing.Point(139, 79);
            this.cbSummary1.Name = "cbSummary1";
            this.cbSummary1.Size = new System.Drawing.Size(130, 26);
            this.cbSummary1.TabIndex = 2;
            this.cbSummary1.ValueMember = "Code";
            // 
            // tbSummary2
            // 
            this.tbSummary2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "SummaryAmt2", true));
            this.tbSummary2.Location = new System.Drawing.Point(139, 50);
            this.tbSummary2.Name = "tbSummary2";
            this.tbSummary2.Size = new System.Drawing.Size(130, 26);
            this.tbSummary2.TabIndex = 1;
            this.tbSummary2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSummary2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_KeyDown);
            this.tbSummary2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tbSummary2.Validated += new System.EventHandler(this.tb_Validated);
            // 
            // tbSummary1
            // 
            this.tbSummary1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "SummaryAmt1", true));
            this.tbSummary1.Location = new System.Drawing.Point(139, 21);
            this.tbSummary1.Name = "tbSummary1";
            this.tbSummary1.Size = new System.Drawing.Size(130, 26);
            this.tbSummary1.TabIndex = 0;
            this.tbSummary1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSummary1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_KeyDown);
            this.tbSummary1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tbSummary1.Validated += new System.EventHandler(this.tb_Validated);
            // 
            // gbAddress
            // 
            this.gbAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbAddress.Controls.Add(this.lbAddress);
            this.gbAddress.Controls.Add(this.cbAddress);
            this.gbAddress.Controls.Add(this.tbAddress7);
            this.gbAddress.Controls.Add(this.tbAddress6);
            this.gbAddress.Controls.Add(this.tbAddress5);
            this.gbAddress.Controls.Add(this.tbAddress4);
            this.gbAddress.Controls.Add(this.tbAddress3);
            this.gbAddress.Controls.Add(this.tbAddress2);
            this.gbAddress.Controls.Add(this.tbAddress1);
            this.gbAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbAddress.Location = new System.Drawing.Point(380, 4);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(295, 204);
            this.gbAddress.TabIndex = 1;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Address";
            // 
            // lbAddress
            // 
            this.lbAddress.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAddress.Location = new System.Drawing.Point(12, 16);
            this.lbAddress.Name = "AddressType";
            this.lbAddress.Size = new System.Drawing.Size(126, 19);
            this.lbAddress.TabIndex = 16;
            this.lbAddress.Text = "AddressType";
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAddress
            // 
            this.cbAddress.Enabled = false;
            this.cbAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAddress.ItemHeight = 18;
            this.cbAddress.Location = new System.Drawing.Point(141, 14);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(149, 26);
            this.cbAddress.TabIndex = 0;
            this.cbAddress.TabStop = false;
            // 
            // tbAddress7
            // 
            this.tbAddress7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Address7", true));
            this.tbAddress7.Location = new System.Drawing.Point(14, 173);
            this.tbAddress7.Name = "tbAddress7";
            this.tbAddress7.ReadOnly = true;
            this.tbAddress7.Size = new System.Drawing.Size(275, 26);
            this.tbAddress7.TabIndex = 6;
            // 
            // tbAddress6
            // 
            this.tbAddress6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Address6", true));
            this.tbAddress6.Location = new System.Drawing.Point(180, 147);
            this.tbAddress6.Name = "tbAddress6";
            this.tbAddress6.ReadOnly = true;
            this.tbAddress6.Size = new System.Drawing.Size(109, 26);
            this.tbAddress6.TabIndex = 5;
            // 
            // tbAddress5
            // 
            this.tbAddress5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Address5", true));
            this.tbAddress5.Location = new System.Drawing.Point(14, 147);
            this.tbAddress5.Name = "tbAddress5";
            this.tbAddress5.ReadOnly = true;
            this.tbAddress5.Size = new System.Drawing.Size(166, 26);
            this.tbAddress5.TabIndex = 4;
            // 
            // tbAddress4
            // 
            this.tbAddress4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Address4", true));
            this.tbAddress4.Location = new System.Drawing.Point(14, 121);
            this.tbAddress4.Name = "tbAddress4";
            this.tbAddress4.ReadOnly = true;
            this.tbAddress4.Size = new System.Drawing.Size(275, 26);
            this.tbAddress4.TabIndex = 3;
            // 
            // tbAddress3
            // 
            this.tbAddress3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Address3", true));
            this.tbAddress3.Location = new System.Drawing.Point(14, 95);
            this.tbAddress3.Name = "tbAddress3";
            this.tbAddress3.ReadOnly = true;
            this.tbAddress3.Size = new System.Drawing.Size(275, 26);
            this.tbAddress3.TabIndex = 2;
            // 
            // tbAddress2
            // 
            this.tbAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Address2", true));
            this.tbAddress2.Location = new System.Drawing.Point(14, 69);
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.ReadOnly = true;
            this.tbAddress2.Size = new System.Drawing.Size(275, 26);
            this.tbAddress2.TabIndex = 1;
            // 
            // tbAddress1
            // 
            this.tbAddress1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "Address1", true));
            this.tbAddress1.Location = new System.Drawing.Point(14, 43);
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.ReadOnly = true;
            this.tbAddress1.Size = new System.Drawing.Size(275, 26);
            this.tbAddress1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.lbHeader12);
            this.groupBox2.Controls.Add(this.cbHeader5);
            this.groupBox2.Controls.Add(this.tbHeader8);
            this.groupBox2.Controls.Add(this.lbHeader11);
            this.groupBox2.Controls.Add(this.cbHeader4);
            this.groupBox2.Controls.Add(this.lbHeader10);
            this.groupBox2.Controls.Add(this.lbHeader9);
            this.groupBox2.Controls.Add(this.lbHeader8);
            this.groupBox2.Controls.Add(this.lbHeader7);
            this.groupBox2.Controls.Add(this.lbHeader6);
            this.groupBox2.Controls.Add(this.lbHeader5);
            this.groupBox2.Controls.Add(this.lbHeader4);
            this.groupBox2.Controls.Add(this.lbHeader3);
            this.groupBox2.Controls.Add(this.lbHeader2);
            this.groupBox2.Controls.Add(this.lbHeader1);
            this.groupBox2.Controls.Add(this.cbHeader3);
            this.groupBox2.Controls.Add(this.cbHeader2);
            this.groupBox2.Controls.Add(this.cbHeader1);
            this.groupBox2.Controls.Add(this.tbHeader7);
            this.groupBox2.Controls.Add(this.tbHeader6);
            this.groupBox2.Controls.Add(this.tbHeader5);
            this.groupBox2.Controls.Add(this.tbHeader4);
            this.groupBox2.Controls.Add(this.tbHeader3);
            this.groupBox2.Controls.Add(this.tbHeader2);
            this.groupBox2.Controls.Add(this.tbHeader1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(23, 4);
            this.groupBox2.Name = "Header";
            this.groupBox2.Size = new System.Drawing.Size(351, 382);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Header";
            // 
            // lbHeader12
            // 
            this.lbHeader12.BackColor = System.Drawing.Color.Transparent;
            this.lbHeader12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader12.Location = new System.Drawing.Point(14, 350);
            this.lbHeader12.Name = "Header12";
            this.lbHeader12.Size = new System.Drawing.Size(132, 20);
            this.lbHeader12.TabIndex = 23;
            this.lbHeader12.Text = "Header12";
            this.lbHeader12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHeader5
            // 
            this.cbHeader5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataView1, "HeaderCode5", true));
            this.cbHeader5.DisplayMember = "Description";
            this.cbHeader5.Location = new System.Drawing.Point(155, 348);
            this.cbHeader5.Name = "cbHeader5";
            this.cbHeader5.Size = new System.Drawing.Size(130, 26);
            this.cbHeader5.TabIndex = 22;
            this.cbHeader5.ValueMember = "Code";
            // 
            // tbHeader8
            // 
            this.tbHeader8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "HeaderValue8", true));
            this.tbHeader8.Location = new System.Drawing.Point(288, 317);
            this.tbHeader8.Name = "tbHeader8";
            this.tbHeader8.ReadOnly = true;
            this.tbHeader8.Size = new System.Drawing.Size(62, 26);
            this.tbHeader8.TabIndex = 0;
            this.tbHeader8.TabStop = false;
            this.tbHeader8.Text = "0";
            this.tbHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbHeader11
            // 
            this.lbHeader11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader11.Location = new System.Drawing.Point(10, 316);
            this.lbHeader11.Name = "Header11";
            this.lbHeader11.Size = new System.Drawing.Size(136, 20);
            this.lbHeader11.TabIndex = 21;
            this.lbHeader11.Text = "Header11";
            this.lbHeader11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHeader4
            // 
            this.cbHeader4.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataView1, "HeaderCode4", true));
            this.cbHeader4.DisplayMember = "Description";
            this.cbHeader4.Enabled = false;
            this.cbHeader4.Location = new System.Drawing.Point(155, 317);
            this.cbHeader4.Name = "cbHeader4";
            this.cbHeader4.Size = new System.Drawing.Size(130, 26);
            this.cbHeader4.TabIndex = 8;
            this.cbHeader4.ValueMember = "Code";
            // 
            // lbHeader10
            // 
            this.lbHeader10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader10.Location = new System.Drawing.Point(10, 285);
            this.lbHeader10.Name = "Header10";
            this.lbHeader10.Size = new System.Drawing.Size(136, 20);
            this.lbHeader10.TabIndex = 19;
            this.lbHeader10.Text = "Header10";
            this.lbHeader10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader9
            // 
            this.lbHeader9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader9.Location = new System.Drawing.Point(10, 256);
            this.lbHeader9.Name = "Header9";
            this.lbHeader9.Size = new System.Drawing.Size(136, 20);
            this.lbHeader9.TabIndex = 18;
            this.lbHeader9.Text = "Header9";
            this.lbHeader9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader8
            // 
            this.lbHeader8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader8.Location = new System.Drawing.Point(10, 228);
            this.lbHeader8.Name = "Header8";
            this.lbHeader8.Size = new System.Drawing.Size(136, 20);
            this.lbHeader8.TabIndex = 17;
            this.lbHeader8.Text = "Header8";
            this.lbHeader8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader7
            // 
            this.lbHeader7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader7.Location = new System.Drawing.Point(10, 196);
            this.lbHeader7.Name = "Header7";
            this.lbHeader7.Size = new System.Drawing.Size(136, 20);
            this.lbHeader7.TabIndex = 16;
            this.lbHeader7.Text = "Header7";
            this.lbHeader7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader6
            // 
            this.lbHeader6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader6.Location = new System.Drawing.Point(10, 165);
            this.lbHeader6.Name = "Header6";
            this.lbHeader6.Size = new System.Drawing.Size(136, 20);
            this.lbHeader6.TabIndex = 15;
            this.lbHeader6.Text = "Header6";
            this.lbHeader6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader5
            // 
            this.lbHeader5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader5.Location = new System.Drawing.Point(10, 137);
            this.lbHeader5.Name = "Header5";
            this.lbHeader5.Size = new System.Drawing.Size(136, 20);
            this.lbHeader5.TabIndex = 14;
            this.lbHeader5.Text = "Header5";
            this.lbHeader5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader4
            // 
            this.lbHeader4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader4.Location = new System.Drawing.Point(10, 108);
            this.lbHeader4.Name = "Header4";
            this.lbHeader4.Size = new System.Drawing.Size(136, 20);
            this.lbHeader4.TabIndex = 13;
            this.lbHeader4.Text = "Header4";
            this.lbHeader4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader3
            // 
            this.lbHeader3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader3.Location = new System.Drawing.Point(10, 79);
            this.lbHeader3.Name = "Header3";
            this.lbHeader3.Size = new System.Drawing.Size(136, 20);
            this.lbHeader3.TabIndex = 12;
            this.lbHeader3.Text = "Header3";
            this.lbHeader3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader2
            // 
            this.lbHeader2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader2.Location = new System.Drawing.Point(10, 50);
            this.lbHeader2.Name = "Header2";
            this.lbHeader2.Size = new System.Drawing.Size(136, 20);
            this.lbHeader2.TabIndex = 11;
            this.lbHeader2.Text = "Header2";
            this.lbHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHeader1
            // 
            this.lbHeader1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeader1.Location = new System.Drawing.Point(10, 21);
            this.lbHeader1.Name = "Header1";
            this.lbHeader1.Size = new System.Drawing.Size(136, 20);
            this.lbHeader1.TabIndex = 10;
            this.lbHeader1.Text = "Header1";
            this.lbHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHeader3
            // 
            this.cbHeader3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataView1, "HeaderCode3", true));
            this.cbHeader3.DisplayMember = "Description";
            this.cbHeader3.Enabled = false;
            this.cbHeader3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHeader3.ItemHeight = 18;
            this.cbHeader3.Location = new System.Drawing.Point(155, 287);
            this.cbHeader3.Name = "cbHeader3";
            this.cbHeader3.Size = new System.Drawing.Size(130, 26);
            this.cbHeader3.TabIndex = 7;
            this.cbHeader3.ValueMember = "Code";
            // 
            // cbHeader2
            // 
            this.cbHeader2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataView1, "Code1", true));
            this.cbHeader2.DisplayMember = "Description";
            this.cbHeader2.Enabled = false;
            this.cbHeader2.Location = new System.Drawing.Point(155, 258);
            this.cbHeader2.Name = "cbHeader2";
            this.cbHeader2.Size = new System.Drawing.Size(130, 26);
            this.cbHeader2.TabIndex = 6;
            this.cbHeader2.ValueMember = "Code";
            // 
            // cbHeader1
            // 
            this.cbHeader1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataView1, "HeaderCode1", true));
            this.cbHeader1.DisplayMember = "Description";
            this.cbHeader1.Enabled = false;
            this.cbHeader1.Location = new System.Drawing.Point(155, 228);
            this.cbHeader1.Name = "cbHeader1";
            this.cbHeader1.Size = new System.Drawing.Size(130, 26);
            this.cbHeader1.TabIndex = 5;
            this.cbHeader1.ValueMember = "Code";
            // 
            // tbHeader7
            // 
            this.tbHeader7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "TxRec1", true));
            this.tbHeader7.Location = new System.Drawing.Point(155, 197);
            this.tbHeader7.Name = "tbHeader7";
            this.tbHeader7.ReadOnly = true;
            this.tbHeader7.Size = new System.Drawing.Size(130, 26);
            this.tbHeader7.TabIndex = 6;
            this.tbHeader7.TabStop = false;
            this.tbHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbHeader6
            // 
            this.tbHeader6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "HeaderValue6", true));
            this.tbHeader6.Location = new System.Drawing.Point(155, 166);
            this.tbHeader6.Name = "tbHeader6";
            this.tbHeader6.ReadOnly = true;
            this.tbHeader6.Size = new System.Drawing.Size(130, 26);
            this.tbHeader6.TabIndex = 4;
            this.tbHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHeader6.Validated += new System.EventHandler(this.tb_Validated);
            // 
            // tbHeader5
            // 
            this.tbHeader5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "HeaderValue5", true));
            this.tbHeader5.Location = new System.Drawing.Point(155, 138);
            this.tbHeader5.Name = "tbHeader5";
            this.tbHeader5.ReadOnly = true;
            this.tbHeader5.Size = new System.Drawing.Size(130, 26);
            this.tbHeader5.TabIndex = 3;
            this.tbHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbHeader4
            // 
            this.tbHeader4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "BlanketRefNo", true));
            this.tbHeader4.Location = new System.Drawing.Point(155, 109);
            this.tbHeader4.Name = "tbHeader4";
            this.tbHeader4.ReadOnly = true;
            this.tbHeader4.Size = new System.Drawing.Size(130, 26);
            this.tbHeader4.TabIndex = 2;
            this.tbHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHeader4.Validated += new System.EventHandler(this.tb_Validated);
            // 
            // tbHeader3
            // 
            this.tbHeader3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "HeaderValue3", true));
            this.tbHeader3.Location = new System.Drawing.Point(155, 81);
            this.tbHeader3.Name = "tbHeader3";
            this.tbHeader3.ReadOnly = true;
            this.tbHeader3.Size = new System.Drawing.Size(130, 26);
            this.tbHeader3.TabIndex = 1;
            this.tbHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbHeader2
            // 
            this.tbHeader2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataView1, "HeaderValue2", true));
            this.tbHeader2.Location = new System.Drawing.Point(155, 51);
            this.tbHeader2.Name = "tbHeader2";
            this.tbHeader2.ReadOnly = true;
            this.tbHeader2.Size = new System.Drawing.Size(184, 26);
            this.tbHeader2.TabIndex = 0;
            // 
            // tbHeader1
            // 
            this.tbHeader1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvBuyer, "BuyerCode", true));
            this.tbHeader1.Location = new System.Drawing.Point(155, 23);
            this.tbHeader1.Name = "tbHeader1";
            this.tbHeader1.ReadOnly = true;
            this.tbHeader1.Size = new System.Drawing.Size(130, 26);
            this.tbHeader1.TabIndex = 0;
            this.tbHeader1.TabStop = false;
            this.tbHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dvBuyer
            // 
            this.dvBuyer.Sort = "BuyerCode";
            this.dvBuyer.Table = this.dsCommon1.Buyer;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tpPayMethod
            // 
            this.tpPayMethod.Controls.Add(this.scTaxList);
            this.tpPayMethod.Location = new System.Drawing.Point(4, 25);
            this.tpPayMethod.Name = "TaxList";
            this.tpPayMethod.Padding = new System.Windows.Forms.Padding(3);
            this.tpPayMethod.Size = new System.Drawing.Size(696, 428);
            this.tpPayMethod.TabIndex = 2;
            this.tpPayMethod.Text = "TaxList";
            this.tpPayMethod.UseVisualStyleBackColor = true;
            // 
            // scTaxList
            // 
            this.scTaxList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTaxList.Horizontal = false;
            this.scTaxList.Location = new System.Drawing.Point(3, 3);
            this.scTaxList.Name = "scTaxList";
            this.scTaxList.Panel1.Controls.Add(this.dtpToDate);
            this.scTaxList.Panel1.Controls.Add(this.lbToDate);
            this.scTaxList.Panel1.Controls.Add(this.dtpFromDate);
            this.scTaxList.Panel1.Controls.Add(this.lbFromDate);
            this.scTaxList.Panel1.Controls.Add(this.btTaxSearch);
            this.scTaxList.Panel1.Text = "Panel1";
            this.scTaxList.Panel2.Controls.Add(this.gcTaxList);
            this.scTaxList.Panel2.Text = "Panel2";
            this.scTaxList.Size = new System.Drawing.Size(690, 420);
            this.scTaxList.SplitterPosition = 44;
            this.scTaxList.TabIndex = 50;
            this.scTaxList.Text = "scTaxList";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Location = new System.Drawing.Point(428, 9);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(182, 26);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.TabStop = false;
            // 
            // lbToDate
            // 
            this.lbToDate.BackColor = System.Drawing.Color.Transparent;
            this.lbToDate.Location = new System.Drawing.Point(328, 10);
            this.lbToDate.Name = "ToDate";
            this.lbToDate.Size = new System.Drawing.Size(90, 20);
            this.lbToDate.TabIndex = 48;
            this.lbToDate.Text = "ToDate";
            this.lbToDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Location = new System.Drawing.Point(116, 9);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(192, 26);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.TabStop = false;
            // 
            // lbFromDate
            // 
            this.lbFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lbFromDate.Location = new System.Drawing.Point(16, 9);
            this.lbFromDate.Name = "FromDate";
            this.lbFromDate.Size = new System.Drawing.Size(90, 20);
            this.lbFromDate.TabIndex = 47;
            this.lbFromDate.Text = "FromDate";
            this.lbFromDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btTaxSearch
            // 
            this.btTaxSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btTaxSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btTaxSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btTaxSearch.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btTaxSearch.Image = ((System.Drawing.Image)(resources.GetObject("btTaxSearch.Image")));
            this.btTaxSearch.Location = new System.Drawing.Point(616, 9);
            this.btTaxSearch.MaximumSize = new System.Drawing.Size(29, 24);
            this.btTaxSearch.Name = "btTaxSearch";
            this.btTaxSearch.Size = new System.Drawing.Size(29, 24);
            this.btTaxSearch.TabIndex = 46;
            this.btTaxSearch.TabStop = false;
            this.btTaxSearch.UseVisualStyleBackColor = false;
            this.btTaxSearch.Click += new System.EventHandler(this.btTaxSearch_Click);
            // 
            // gcTaxList
            // 
            this.gcTaxList.DataSource = this.dvTaxList;
            this.gcTaxList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTaxList.Location = new System.Drawing.Point(0, 0);
            this.gcTaxList.MainView = this.gvTaxList;
            this.gcTaxList.Name = "gcTaxList";
            this.gcTaxList.Size = new System.Drawing.Size(690, 370);
            this.gcTaxList.TabIndex = 0;
            this.gcTaxList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaxList});
            this.gcTaxList.DoubleClick += new System.EventHandler(this.gcListII_DoubleClick);
            // 
            // dvTaxList
            // 
            this.dvTaxList.Table = this.dsAccount1.TaxData;
            // 
            // gvTaxList
            // 
            this.gvTaxList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tlColumn1,
            this.tlColumn2,
            this.tlColumn3,
            this.tlColumn4,
            this.tlColumn5,
            this.tlColumn6,
            this.tlColumn7,
            this.tlColumn8,
            this.tlColumn9,
            this.tlColumn10});
            this.gvTaxList.GridControl = this.gcTaxList;
            this.gvTaxList.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvTaxList.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", this.tlColumn4, "{0:n0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "LocalSubTotal", this.tlColumn6, "{0:n0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "LocalTaxAmt", this.tlColumn7, "{0:n0}")});
            this.gvTaxList.Name = "gvTaxList";
            this.gvTaxList.OptionsBehavior.Editable = false;
            this.gvTaxList.OptionsBehavior.ReadOnly = true;
            this.gvTaxList.OptionsView.ShowFooter = true;
            // 
            // tlColumn1
            // 
            this.tlColumn1.Caption = "TaxTxnNo";
            this.tlColumn1.FieldName = "TaxTxnNo";
            this.tlColumn1.Name = "TaxTxnNo";
            this.tlColumn1.Visible = true;
            this.tlColumn1.VisibleIndex = 0;
            // 
            // tlColumn2
            // 
            this.tlColumn2.Caption = "TxDate";
            this.tlColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tlColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tlColumn2.FieldName = "TxDate";
            this.tlColumn2.Name = "TxDate";
            this.tlColumn2.Visible = true;
            this.tlColumn2.VisibleIndex = 1;
            // 
            // tlColumn3
            // 
            this.tlColumn3.Caption = "TaxDescription";
            this.tlColumn3.FieldName = "Description";
            this.tlColumn3.Name = "TaxDescription";
            this.tlColumn3.Visible = true;
            this.tlColumn3.VisibleIndex = 2;
            this.tlColumn3.Width = 175;
            // 
            // tlColumn4
            // 
            this.tlColumn4.Caption = "TotalAmount";
            this.tlColumn4.DisplayFormat.FormatString = "n4";
            this.tlColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlColumn4.FieldName = "TotalAmount";
            this.tlColumn4.GroupFormat.FormatString = "n4";
            this.tlColumn4.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlColumn4.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.tlColumn4.Name = "TotalAmount";
            this.tlColumn4.SummaryItem.DisplayFormat = "{0:n0}";
            this.tlColumn4.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.tlColumn4.Visible = true;
            this.tlColumn4.VisibleIndex = 3;
            // 
            // tlColumn5
            // 
            this.tlColumn5.Caption = "TaxCode";
            this.tlColumn5.FieldName = "TaxCode";
            this.tlColumn5.Name = "TaxCode";
            this.tlColumn5.Visible = true;
            this.tlColumn5.VisibleIndex = 4;
            this.tlColumn5.Width = 125;
            // 
            // tlColumn6
            // 
            this.tlColumn6.Caption = "LocalSubTotal";
            this.tlColumn6.DisplayFormat.FormatString = "n4";
            this.tlColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlColumn6.FieldName = "LocalSubTotal";
            this.tlColumn6.GroupFormat.FormatString = "n4";
            this.tlColumn6.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.tlColumn6.Name = "LocalSubTotal";
            this.tlColumn6.SummaryItem.DisplayFormat = "{0:n0}";
            this.tlColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.tlColumn6.Visible = true;
            this.tlColumn6.VisibleIndex = 5;
            // 
            // tlColumn7
            // 
            this.tlColumn7.Caption = "LocalTaxAmt";
            this.tlColumn7.DisplayFormat.FormatString = "n4";
            this.tlColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlColumn7.FieldName = "LocalTaxAmt";
            this.tlColumn7.GroupFormat.FormatString = "n4";
            this.tlColumn7.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlColumn7.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.tlColumn7.Name = "LocalTaxAmt";
            this.tlColumn7.SummaryItem.DisplayFormat = "{0:n0}";
            this.tlColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.tlColumn7.Visible = true;
            this.tlColumn7.VisibleIndex = 6;
            // 
            // tlColumn8
            // 
            this.tlColumn8.Caption = "DueDate";
            this.tlColumn8.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.tlColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tlColumn8.FieldName = "DueDate";
            this.tlColumn8.Name = "DueDate";
            this.tlColumn8.Visible = true;
            this.tlColumn8.VisibleIndex = 7;
            // 
            // tlColumn9
            // 
            this.tlColumn9.Caption = "CustomerCode";
            this.tlColumn9.FieldName = "CustomerCode";
            this.tlColumn9.Name = "CustomerCode";
            this.tlColumn9.Visible = true;
            this.tlColumn9.VisibleIndex = 8;
            // 
            // tlColumn10
            // 
            this.tlColumn10.Caption = "CustomerName";
            this.tlColumn10.FieldName = "CustomerName";
            this.tlColumn10.Name = "CustomerName";
            this.tlColumn10.Visible = true;
            this.tlColumn10.VisibleIndex = 9;
            // 
            // dvStockLog
            // 
            this.dvStockLog.AllowDelete = false;
            this.dvStockLog.AllowEdit = false;
            this.dvStockLog.AllowNew = false;
            this.dvStockLog.Sort = "StockCode";
            this.dvStockLog.Table = this.dsInventory1.Inventory;
            // 
            // dvAging
            // 
            this.dvAging.Sort = "TxRefNo";
            this.dvAging.Table = this.dsInventory1.Sales1;
            // 
            // dvTxnHdrSO
            // 
            this.dvTxnHdrSO.AllowDelete = false;
            this.dvTxnHdrSO.AllowEdit = false;
            this.dvTxnHdrSO.Sort = "StockCode";
            this.dvTxnHdrSO.Table = this.dsInventory1.InventoryR;
            // 
            // dvMiscOut
            // 
            this.dvMiscOut.AllowDelete = false;
            this.dvMiscOut.AllowEdit = false;
            this.dvMiscOut.AllowNew = false;
            this.dvMiscOut.RowFilter = "Code LIKE \'DC%\'";
            this.dvMiscOut.Sort = "Description";
            this.dvMiscOut.Table = this.dsCommon1.MiscTable;
            // 
            // dvTerm
            // 
            this.dvTerm.AllowDelete = false;
            this.dvTerm.AllowEdit = false;
            this.dvTerm.AllowNew = false;
            this.dvTerm.RowFilter = "Code LIKE \'TD%\'";
            this.dvTerm.Sort = "Description";
            this.dvTerm.Table = this.dsCommon1.MiscTable;
            // 
            // dtOutlet
            // 
            this.dtOutlet.AllowDelete = false;
            this.dtOutlet.AllowEdit = false;
            this.dtOutlet.AllowNew = false;
            this.dtOutlet.Sort = "Code";
            this.dtOutlet.Table = this.dsCommon1.TaxTable;
            // 
            // dvPurchaseLog
            // 
            this.dvPurchaseLog.Table = this.dsInventory1.PurchaseDetailLog;
            // 
            // dvGLTran
            // 
            this.dvGLTran.Table = this.dsAccount1.GLTran;
            // 
            // dvSalesDetail2
            // 
            this.dvSalesDetail2.Table = this.dsInventory1.SalesDetail1;
            // 
            // FrmSalesInvoiceCan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(704, 457);
            this.Controls.Add(this.tcDetail);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hlpTxnCanvas.SetHelpKeyword(this, "Panel31.htm");
            this.hlpTxnCanvas.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSalesInvoiceCan";
            this.hlpTxnCanvas.SetShowHelp(this, true);
            this.Tag = "GRN";
            this.Text = "Sales Order Canvas";
            this.Activated += new System.EventHandler(this.FrmSales_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesInvoiceCan_Closing);
            this.Load += new System.EventHandler(this.FrmSales_Load);
            this.Shown += new System.EventHandler(this.FrmSalesInvoiceCan_Shown);
            this.BackColorChanged += new System.EventHandler(this.MDIForm_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmSales_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            this.tcDetail.ResumeLayout(false);
            this.tpListHeader.ResumeLayout(false);
            this.apTextBoxes1.ResumeLayout(false);
            this.apTextBoxes1.PerformLayout();
            this.PanelTxRefNo.ResumeLayout(false);
            this.PanelTxRefNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcHdrDtl)).EndInit();
            this.tcHdrDtl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGridItemDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGridItemDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTxtAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkUpNoteId)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGridCOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGridCOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCode2)).EndInit();
            this.apInventoryCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAccCate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCs2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkCsStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCsQty)).EndInit();
            this.apTextBoxes2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGridHes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventorySerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGridHes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riEditQtyCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLkSerialInvId)).EndInit();
            this.apButtonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcListVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvListVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSQQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSQBalQty)).EndInit();
            this.tabHDetail.ResumeLayout(false);
            this.tabHDetail.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            this.tpPayMethod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTaxList)).EndInit();
            this.scTaxList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTaxList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvStockLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTxnHdrSO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTerm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOutlet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLTran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
