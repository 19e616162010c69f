namespace LorveNia {
	public partial class FrmAccTaxThai : MDIForm {
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager Resource = (new System.ComponentModel.ComponentResourceManager(typeof(FrmAccTaxThai)));
			this.ReportTemplateCommand = new System.Data.Odbc.OdbcCommand();
			this.TaxReportCommand = new System.Data.Odbc.OdbcCommand();
			this.dsCommon = new dsCommon();
			this.HelpProvider = new System.Windows.Forms.HelpProvider();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.dateSEARCHFS = new System.Windows.Forms.DateTimePicker();
			this.dateSEARCHF = new System.Windows.Forms.DateTimePicker();
			this.bAccFind = new System.Windows.Forms.Button();
			this.chkBALANCE = new System.Windows.Forms.CheckBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.ccbTaxGroup = new System.Windows.Forms.ComboBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.ccbBranchFind = new System.Windows.Forms.ComboBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.gdAccFindGridControl = new DevExpress.XtraGrid.GridControl();
			this.tbTaxCalculationBindingSource = new System.Data.DataView();
			this.dsAccount = new dsAccount();
			this.gdAccFindGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.AccFindColVoucher = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColVoucherDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColPeriodNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColDocNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColVatAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColCreateBy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AccFindColTaxType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.AccFindColBranchName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.dateSEARCHTS = new System.Windows.Forms.DateTimePicker();
			this.dateSEARCHT = new System.Windows.Forms.DateTimePicker();
			this.Label10 = new System.Windows.Forms.Label();
			this.bTaxFind = new System.Windows.Forms.Button();
			this.Label8 = new System.Windows.Forms.Label();
			this.gdTaxFindGridControl = new DevExpress.XtraGrid.GridControl();
			this.tbTaxFormBindingSource = new System.Data.DataView();
			this.gdTaxFindGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.TaxFindColVoucher = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColVoucherDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColPeriodNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColDocNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColVatAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColCreateBy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TaxFindColTaxType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDateEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.TaxFindColBranchName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.Label24 = new System.Windows.Forms.Label();
			this.Label23 = new System.Windows.Forms.Label();
			this.ccbVatChange = new System.Windows.Forms.TextBox();
			this.Label25 = new System.Windows.Forms.Label();
			this.ccbVatGroup = new System.Windows.Forms.TextBox();
			this.Label26 = new System.Windows.Forms.Label();
			this.ccbBaht = new System.Windows.Forms.TextBox();
			this.ccbBaht8 = new System.Windows.Forms.TextBox();
			this.bAccSave = new System.Windows.Forms.Button();
			this.Label7 = new System.Windows.Forms.Label();
			this.bAddTaxTable = new System.Windows.Forms.Button();
			this.dateACVoucherDate = new System.Windows.Forms.DateTimePicker();
			this.Label22 = new System.Windows.Forms.Label();
			this.dateVoucherDate = new System.Windows.Forms.DateTimePicker();
			this.Label21 = new System.Windows.Forms.Label();
			this.Label19 = new System.Windows.Forms.Label();
			this.dateTaxDate = new System.Windows.Forms.DateTimePicker();
			this.tbVoucher = new System.Windows.Forms.TextBox();
			this.tffDocNumber = new System.Windows.Forms.TextBox();
			this.tffProvider = new System.Windows.Forms.TextBox();
			this.Label14 = new System.Windows.Forms.Label();
			this.Label20 = new System.Windows.Forms.Label();
			this.ccbTAXGROUP = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.Label16 = new System.Windows.Forms.Label();
			this.Label17 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label53 = new System.Windows.Forms.Label();
			this.Labelpro = new System.Windows.Forms.Label();
			this.Label54 = new System.Windows.Forms.Label();
			this.tffOtherBaht = new System.Windows.Forms.TextBox();
			this.Label55 = new System.Windows.Forms.Label();
			this.tffAmount1 = new System.Windows.Forms.TextBox();
			this.tffAmount2 = new System.Windows.Forms.TextBox();
			this.tffAmount3 = new System.Windows.Forms.TextBox();
			this.Label56 = new System.Windows.Forms.Label();
			this.tffAmount4 = new System.Windows.Forms.TextBox();
			this.Label57 = new System.Windows.Forms.Label();
			this.tffAmount5 = new System.Windows.Forms.TextBox();
			this.tffAmount6 = new System.Windows.Forms.TextBox();
			this.tffAmount7 = new System.Windows.Forms.TextBox();
			this.tffAmount8 = new System.Windows.Forms.TextBox();
			this.tffAmount9 = new System.Windows.Forms.TextBox();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.panel5 = new System.Windows.Forms.Panel();
			this.bPaySave = new System.Windows.Forms.Button();
			this.dateblDate = new System.Windows.Forms.DateTimePicker();
			this.Label36 = new System.Windows.Forms.Label();
			this.dateTaxDate1 = new System.Windows.Forms.DateTimePicker();
			this.tbBL = new System.Windows.Forms.TextBox();
			this.Label35 = new System.Windows.Forms.Label();
			this.Label37 = new System.Windows.Forms.Label();
			this.Label29 = new System.Windows.Forms.Label();
			this.Label30 = new System.Windows.Forms.Label();
			this.tbBLvatSeq = new System.Windows.Forms.TextBox();
			this.dateBLTaxDate = new System.Windows.Forms.DateTimePicker();
			this.tbTaxVoucher3 = new System.Windows.Forms.TextBox();
			this.tbBLcustomerName = new System.Windows.Forms.TextBox();
			this.Label31 = new System.Windows.Forms.Label();
			this.Label38 = new System.Windows.Forms.Label();
			this.Label32 = new System.Windows.Forms.Label();
			this.ccbTAXGROUP1 = new System.Windows.Forms.ComboBox();
			this.Label28 = new System.Windows.Forms.Label();
			this.tbBLAmount = new System.Windows.Forms.TextBox();
			this.Label33 = new System.Windows.Forms.Label();
			this.tffTaxWht3 = new System.Windows.Forms.TextBox();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.panel6 = new System.Windows.Forms.Panel();
			this.bSRPSave = new System.Windows.Forms.Button();
			this.dateSRPblDate = new System.Windows.Forms.DateTimePicker();
			this.Label11 = new System.Windows.Forms.Label();
			this.dateTaxDate2 = new System.Windows.Forms.DateTimePicker();
			this.tffTaxWht2 = new System.Windows.Forms.TextBox();
			this.Label58 = new System.Windows.Forms.Label();
			this.Label59 = new System.Windows.Forms.Label();
			this.Label60 = new System.Windows.Forms.Label();
			this.Label61 = new System.Windows.Forms.Label();
			this.tbSRPvatSeq = new System.Windows.Forms.TextBox();
			this.dateSRPTaxDate = new System.Windows.Forms.DateTimePicker();
			this.tbSRPTaxVoucher = new System.Windows.Forms.TextBox();
			this.tbSRPcustomerName = new System.Windows.Forms.TextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.Label13 = new System.Windows.Forms.Label();
			this.Label39 = new System.Windows.Forms.Label();
			this.ccbTAXGROUP2 = new System.Windows.Forms.ComboBox();
			this.Label12 = new System.Windows.Forms.Label();
			this.tbSRPAmount = new System.Windows.Forms.TextBox();
			this.Label40 = new System.Windows.Forms.Label();
			this.tbSRPTaxWht = new System.Windows.Forms.TextBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tffWhtAmount2 = new System.Windows.Forms.TextBox();
			this.tffVatAmount2 = new System.Windows.Forms.TextBox();
			this.tffVatBaht2 = new System.Windows.Forms.TextBox();
			this.Label62 = new System.Windows.Forms.Label();
			this.Label63 = new System.Windows.Forms.Label();
			this.Label64 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tffWhtAmount = new System.Windows.Forms.TextBox();
			this.tffVatAmount = new System.Windows.Forms.TextBox();
			this.tffVatBaht = new System.Windows.Forms.TextBox();
			this.Label18 = new System.Windows.Forms.Label();
			this.Label65 = new System.Windows.Forms.Label();
			this.Label66 = new System.Windows.Forms.Label();
			this.Bank = new System.Data.DataView();
			this.TaxReport = new System.Data.DataView();
			this.Customer = new System.Data.DataView();
			this.TaxTable = new System.Data.DataView();
			this.ReportTemplate = new System.Data.DataView();
			this.ACCInformationTable = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.dsCommon)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdAccFindGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTaxCalculationBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdAccFindGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gdTaxFindGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTaxFormBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gdTaxFindGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit5.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Bank)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TaxReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Customer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TaxTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ACCInformationTable)).BeginInit();
			this.SuspendLayout();
			// 
			// dsCommon
			// 
			this.dsCommon.DataSetName = "dsCommon";
			this.dsCommon.Locale = new System.Globalization.CultureInfo("th-TH");
			this.dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(716, 462);
			this.tabControl1.TabIndex = 2;
			this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage1.Controls.Add(this.splitContainerControl1);
			this.tabPage1.Location = new System.Drawing.Point(4, 27);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(708, 431);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "รายการไม่ออกภาษีหัก";
			this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl1.Appearance.Options.UseBackColor = true;
			this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "splitContainerControl1";
			// 
			// splitContainerControl1.Panel1
			// 
			this.splitContainerControl1.Panel1.Controls.Add(this.radioButton2);
			this.splitContainerControl1.Panel1.Controls.Add(this.radioButton1);
			this.splitContainerControl1.Panel1.Controls.Add(this.dateSEARCHFS);
			this.splitContainerControl1.Panel1.Controls.Add(this.dateSEARCHF);
			this.splitContainerControl1.Panel1.Controls.Add(this.bAccFind);
			this.splitContainerControl1.Panel1.Controls.Add(this.chkBALANCE);
			this.splitContainerControl1.Panel1.Controls.Add(this.Label1);
			this.splitContainerControl1.Panel1.Controls.Add(this.ccbTaxGroup);
			this.splitContainerControl1.Panel1.Controls.Add(this.Label4);
			this.splitContainerControl1.Panel1.Controls.Add(this.ccbBranchFind);
			this.splitContainerControl1.Panel1.Controls.Add(this.checkBox1);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			// 
			// splitContainerControl1.Panel2
			// 
			this.splitContainerControl1.Panel2.Controls.Add(this.gdAccFindGridControl);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(708, 431);
			this.splitContainerControl1.SplitterPosition = 73;
			this.splitContainerControl1.TabIndex = 13;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(322, 39);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(53, 22);
			this.radioButton2.TabIndex = 12;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "ถึง";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.OnChangeValue);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(241, 39);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(53, 22);
			this.radioButton1.TabIndex = 11;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "ถึง";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.OnChangeValue);
			// 
			// dateSEARCHFS
			// 
			this.dateSEARCHFS.Location = new System.Drawing.Point(389, 7);
			this.dateSEARCHFS.Name = "dateSEARCHFS";
			this.dateSEARCHFS.Size = new System.Drawing.Size(173, 26);
			this.dateSEARCHFS.TabIndex = 2;
			this.dateSEARCHFS.ValueChanged += new System.EventHandler(this.OnValueChangedFile);
			// 
			// dateSEARCHF
			// 
			this.dateSEARCHF.Location = new System.Drawing.Point(122, 7);
			this.dateSEARCHF.Name = "dateSEARCHF";
			this.dateSEARCHF.Size = new System.Drawing.Size(175, 26);
			this.dateSEARCHF.TabIndex = 1;
			this.dateSEARCHF.ValueChanged += new System.EventHandler(this.OnChangeValueDate);
			// 
			// bAccFind
			// 
			this.bAccFind.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bAccFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bAccFind.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.bAccFind.Image = ((System.Drawing.Image)(Resource.GetObject("bAccFind.Image")));
			this.bAccFind.Location = new System.Drawing.Point(572, 7);
			this.bAccFind.MaximumSize = new System.Drawing.Size(31, 24);
			this.bAccFind.Name = "bAccFind";
			this.bAccFind.Size = new System.Drawing.Size(31, 24);
			this.bAccFind.TabIndex = 3;
			this.bAccFind.UseVisualStyleBackColor = false;
			this.bAccFind.Click += new System.EventHandler(this.bAccFind_Click);
			// 
			// chkBALANCE
			// 
			this.chkBALANCE.BackColor = System.Drawing.Color.Transparent;
			this.chkBALANCE.Checked = true;
			this.chkBALANCE.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBALANCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.chkBALANCE.Location = new System.Drawing.Point(173, 41);
			this.chkBALANCE.Name = "chkBALANCE";
			this.chkBALANCE.Size = new System.Drawing.Size(62, 20);
			this.chkBALANCE.TabIndex = 10;
			this.chkBALANCE.Text = "เลือก";
			this.chkBALANCE.UseVisualStyleBackColor = false;
			this.chkBALANCE.CheckedChanged += new System.EventHandler(this.OnChangeValue);
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			this.Label1.Location = new System.Drawing.Point(20, 9);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(99, 20);
			this.Label1.TabIndex = 4;
			this.Label1.Text = "วันที่ อว./ภพ. ";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbTaxGroup
			// 
			this.ccbTaxGroup.DisplayMember = "NAME";
			this.ccbTaxGroup.DropDownWidth = 200;
			this.ccbTaxGroup.Location = new System.Drawing.Point(15, 39);
			this.ccbTaxGroup.Name = "ccbTaxGroup";
			this.ccbTaxGroup.Size = new System.Drawing.Size(149, 26);
			this.ccbTaxGroup.TabIndex = 9;
			this.ccbTaxGroup.Text = "ภพ.30";
			this.ccbTaxGroup.ValueMember = "VALUE";
			this.ccbTaxGroup.SelectedIndexChanged += new System.EventHandler(this.bTaxGroup_SelectedChange);
			// 
			// Label4
			// 
			this.Label4.BackColor = System.Drawing.Color.Transparent;
			this.Label4.Location = new System.Drawing.Point(301, 9);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(83, 20);
			this.Label4.TabIndex = 5;
			this.Label4.Text = "ถึงสาขา";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbBranchFind
			// 
			this.ccbBranchFind.DisplayMember = "NAME";
			this.ccbBranchFind.Location = new System.Drawing.Point(535, 39);
			this.ccbBranchFind.Name = "ccbBranchFind";
			this.ccbBranchFind.Size = new System.Drawing.Size(165, 26);
			this.ccbBranchFind.TabIndex = 8;
			this.ccbBranchFind.ValueMember = "VALUE";
			// 
			// checkBox1
			// 
			this.checkBox1.BackColor = System.Drawing.Color.Transparent;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(405, 42);
			this.checkBox1.Name = "chkSEARCH";
			this.checkBox1.Size = new System.Drawing.Size(124, 20);
			this.checkBox1.TabIndex = 6;
			this.checkBox1.Text = "ทุกสาขา";
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.OnChangeValue);
			// 
			// gdAccFindGridControl
			// 
			this.gdAccFindGridControl.DataSource = this.tbTaxCalculationBindingSource;
			this.gdAccFindGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdAccFindGridControl.Location = new System.Drawing.Point(0, 0);
			this.gdAccFindGridControl.MainView = this.gdAccFindGridView;
			this.gdAccFindGridControl.Name = "gdAccFindGridControl";
			this.gdAccFindGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2,
            this.repositoryItemDateEdit3});
			this.gdAccFindGridControl.Size = new System.Drawing.Size(708, 352);
			this.gdAccFindGridControl.TabIndex = 12;
			this.gdAccFindGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdAccFindGridView});
			// 
			// tbTaxCalculationBindingSource
			// 
			this.tbTaxCalculationBindingSource.AllowNew = false;
			this.tbTaxCalculationBindingSource.RowFilter = "ACCOUNT_ID = 60";
			this.tbTaxCalculationBindingSource.Table = this.dsAccount.TaxData;
			// 
			// dsAccount
			// 
			this.dsAccount.DataSetName = "dsAccount";
			this.dsAccount.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsAccount.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// gdAccFindGridView
			// 
			this.gdAccFindGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.AccFindColVoucher,
            this.AccFindColVoucherDate,
            this.AccFindColPeriodNumber,
            this.AccFindColDocNumber,
            this.AccFindColAmount,
            this.AccFindColVatAmount,
            this.AccFindColCreateDate,
            this.AccFindColCustomerName,
            this.AccFindColCreateBy,
            this.AccFindColTaxType,
            this.AccFindColBranchName});
			this.gdAccFindGridView.GridControl = this.gdAccFindGridControl;
			this.gdAccFindGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", this.AccFindColAmount, "{0:#,##0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", this.AccFindColVatAmount, "{0:#,##0.00}")});
			this.gdAccFindGridView.Name = "gdAccFindGridView";
			this.gdAccFindGridView.OptionsView.ShowFooter = true;
			this.gdAccFindGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gdViewPopup);
			// 
			// AccFindColVoucher
			// 
			this.AccFindColVoucher.Caption = "ใบสำคัญ";
			this.AccFindColVoucher.DisplayFormat.FormatString = "{0:#,##0.00;-#,##0.00}";
			this.AccFindColVoucher.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.AccFindColVoucher.FieldName = "VOUCHER";
			this.AccFindColVoucher.Name = "AccFindColVoucher";
			this.AccFindColVoucher.Visible = true;
			this.AccFindColVoucher.VisibleIndex = 0;
			// 
			// AccFindColVoucherDate
			// 
			this.AccFindColVoucherDate.Caption = "วันที่ อว./ภพ.";
			this.AccFindColVoucherDate.FieldName = "VOUCHER_DATE";
			this.AccFindColVoucherDate.Name = "AccFindColVoucherDate";
			this.AccFindColVoucherDate.Visible = true;
			this.AccFindColVoucherDate.VisibleIndex = 1;
			// 
			// AccFindColPeriodNumber
			// 
			this.AccFindColPeriodNumber.Caption = "งวด";
			this.AccFindColPeriodNumber.FieldName = "PERIOD_NUMBER";
			this.AccFindColPeriodNumber.Name = "AccFindColPeriodNumber";
			this.AccFindColPeriodNumber.Visible = true;
			this.AccFindColPeriodNumber.VisibleIndex = 2;
			// 
			// AccFindColDocNumber
			// 
			this.AccFindColDocNumber.Caption = "รหัส";
			this.AccFindColDocNumber.FieldName = "CUST_CODE";
			this.AccFindColDocNumber.Name = "AccFindColDocNumber";
			this.AccFindColDocNumber.Visible = true;
			this.AccFindColDocNumber.VisibleIndex = 3;
			this.AccFindColDocNumber.Width = 175;
			// 
			// AccFindColAmount
			// 
			this.AccFindColAmount.Caption = "ที่เสียภาษี";
			this.AccFindColAmount.DisplayFormat.FormatString = "#,##0.00";
			this.AccFindColAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.AccFindColAmount.FieldName = "AMOUNT";
			this.AccFindColAmount.GroupFormat.FormatString = "#,##0.00";
			this.AccFindColAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.AccFindColAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.AccFindColAmount.Name = "AccFindColAmount";
			this.AccFindColAmount.SummaryItem.DisplayFormat = "{0:#,##0.00}";
			this.AccFindColAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.AccFindColAmount.Visible = true;
			this.AccFindColAmount.VisibleIndex = 4;
			// 
			// AccFindColVatAmount
			// 
			this.AccFindColVatAmount.Caption = "ภาษี";
			this.AccFindColVatAmount.DisplayFormat.FormatString = "#,##0.00";
			this.AccFindColVatAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.AccFindColVatAmount.FieldName = "VAT_AMOUNT";
			this.AccFindColVatAmount.GroupFormat.FormatString = "#,##0.00";
			this.AccFindColVatAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.AccFindColVatAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.AccFindColVatAmount.Name = "AccFindColVatAmount";
			this.AccFindColVatAmount.SummaryItem.DisplayFormat = "{0:#,##0.00}";
			this.AccFindColVatAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.AccFindColVatAmount.Visible = true;
			this.AccFindColVatAmount.VisibleIndex = 5;
			// 
			// AccFindColCreateDate
			// 
			this.AccFindColCreateDate.Caption = "ตีพิมพ์ ใน อว./ภพ.";
			this.AccFindColCreateDate.FieldName = "CREATE_DATE";
			this.AccFindColCreateDate.Name = "AccFindColCreateDate";
			this.AccFindColCreateDate.Visible = true;
			this.AccFindColCreateDate.VisibleIndex = 6;
			// 
			// AccFindColCustomerName
			// 
			this.AccFindColCustomerName.Caption = "ชื่อ";
			this.AccFindColCustomerName.FieldName = "NAME";
			this.AccFindColCustomerName.Name = "AccFindColCustomerName";
			this.AccFindColCustomerName.Visible = true;
			this.AccFindColCustomerName.VisibleIndex = 7;
			this.AccFindColCustomerName.Width = 175;
			// 
			// AccFindColCreateBy
			// 
			this.AccFindColCreateBy.Caption = "โดย";
			this.AccFindColCreateBy.FieldName = "CREATE_BY";
			this.AccFindColCreateBy.Name = "AccFindColCreateBy";
			// 
			// AccFindColTaxType
			// 
			this.AccFindColTaxType.Caption = "ชุด";
			this.AccFindColTaxType.ColumnEdit = this.repositoryItemDateEdit3;
			this.AccFindColTaxType.DisplayFormat.FormatString = "{0:#,##0.00;-#,##0.00}";
			this.AccFindColTaxType.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.AccFindColTaxType.FieldName = "TAX_TYPE";
			this.AccFindColTaxType.Name = "AccFindColTaxType";
			this.AccFindColTaxType.Visible = true;
			this.AccFindColTaxType.VisibleIndex = 8;
			// 
			// repositoryItemDateEdit3
			// 
			this.repositoryItemDateEdit3.AutoHeight = false;
			this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
			this.repositoryItemDateEdit3.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemDateEdit3.EditValueChanged += new System.EventHandler(this.gdView_ValueChanged);
			// 
			// AccFindColBranchName
			// 
			this.AccFindColBranchName.Caption = "สาขา";
			this.AccFindColBranchName.ColumnEdit = this.repositoryItemLookUpEdit2;
			this.AccFindColBranchName.FieldName = "BRANCH_ID";
			this.AccFindColBranchName.Name = "AccFindColBranchName";
			this.AccFindColBranchName.Visible = true;
			this.AccFindColBranchName.VisibleIndex = 9;
			this.AccFindColBranchName.Width = 125;
			// 
			// repositoryItemLookUpEdit2
			// 
			this.repositoryItemLookUpEdit2.AutoHeight = false;
			this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VALUE", "VALUE"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", 80, "NAME")});
			this.repositoryItemLookUpEdit2.DisplayMember = "NAME";
			this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			this.repositoryItemLookUpEdit2.NullText = "";
			this.repositoryItemLookUpEdit2.ValueMember = "VALUE";
			this.repositoryItemLookUpEdit2.EditValueChanged += new System.EventHandler(this.gdView_ValueChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage2.Controls.Add(this.splitContainerControl2);
			this.tabPage2.Location = new System.Drawing.Point(4, 27);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(708, 431);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "รายการภาษีหัก ณ ที่จ่าย";
			this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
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
			this.splitContainerControl2.Panel1.Controls.Add(this.dateSEARCHTS);
			this.splitContainerControl2.Panel1.Controls.Add(this.dateSEARCHT);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label10);
			this.splitContainerControl2.Panel1.Controls.Add(this.bTaxFind);
			this.splitContainerControl2.Panel1.Controls.Add(this.Label8);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			// 
			// splitContainerControl2.Panel2
			// 
			this.splitContainerControl2.Panel2.Controls.Add(this.gdTaxFindGridControl);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(708, 431);
			this.splitContainerControl2.SplitterPosition = 49;
			this.splitContainerControl2.TabIndex = 10;
			this.splitContainerControl2.Text = "splitContainerControl2";
			// 
			// dateSEARCHTS
			// 
			this.dateSEARCHTS.Location = new System.Drawing.Point(381, 12);
			this.dateSEARCHTS.Name = "dateSEARCHTS";
			this.dateSEARCHTS.Size = new System.Drawing.Size(173, 26);
			this.dateSEARCHTS.TabIndex = 5;
			this.dateSEARCHTS.ValueChanged += new System.EventHandler(this.OnValueChangedSales);
			// 
			// dateSEARCHT
			// 
			this.dateSEARCHT.Location = new System.Drawing.Point(116, 12);
			this.dateSEARCHT.Name = "dateSEARCHT";
			this.dateSEARCHT.Size = new System.Drawing.Size(173, 26);
			this.dateSEARCHT.TabIndex = 4;
			this.dateSEARCHT.ValueChanged += new System.EventHandler(this.OnValueChangedDates);
			// 
			// Label10
			// 
			this.Label10.BackColor = System.Drawing.Color.Transparent;
			this.Label10.Location = new System.Drawing.Point(293, 14);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(83, 20);
			this.Label10.TabIndex = 8;
			this.Label10.Text = "ถึงสาขา";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bTaxFind
			// 
			this.bTaxFind.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bTaxFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bTaxFind.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.bTaxFind.Image = ((System.Drawing.Image)(Resource.GetObject("bTaxFind.Image")));
			this.bTaxFind.Location = new System.Drawing.Point(565, 11);
			this.bTaxFind.MaximumSize = new System.Drawing.Size(31, 24);
			this.bTaxFind.Name = "bTaxFind";
			this.bTaxFind.Size = new System.Drawing.Size(31, 24);
			this.bTaxFind.TabIndex = 6;
			this.bTaxFind.UseVisualStyleBackColor = false;
			this.bTaxFind.Click += new System.EventHandler(this.bAccFind_Click);
			// 
			// Label8
			// 
			this.Label8.BackColor = System.Drawing.Color.Transparent;
			this.Label8.Location = new System.Drawing.Point(12, 14);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(99, 20);
			this.Label8.TabIndex = 7;
			this.Label8.Text = "วันที่ อว./ภพ.";
			this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gdTaxFindGridControl
			// 
			this.gdTaxFindGridControl.DataSource = this.tbTaxFormBindingSource;
			this.gdTaxFindGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gdTaxFindGridControl.Location = new System.Drawing.Point(0, 0);
			this.gdTaxFindGridControl.MainView = this.gdTaxFindGridView;
			this.gdTaxFindGridControl.Name = "gdTaxFindGridControl";
			this.gdTaxFindGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemDateEdit5});
			this.gdTaxFindGridControl.Size = new System.Drawing.Size(708, 376);
			this.gdTaxFindGridControl.TabIndex = 9;
			this.gdTaxFindGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdTaxFindGridView,
            this.gridView2});
			// 
			// tbTaxFormBindingSource
			// 
			this.tbTaxFormBindingSource.AllowNew = false;
			this.tbTaxFormBindingSource.RowFilter = "ACCOUNT_ID = 80";
			this.tbTaxFormBindingSource.Table = this.dsAccount.TaxData;
			// 
			// gdTaxFindGridView
			// 
			this.gdTaxFindGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.TaxFindColVoucher,
            this.TaxFindColVoucherDate,
            this.TaxFindColPeriodNumber,
            this.TaxFindColDocNumber,
            this.TaxFindColAmount,
            this.TaxFindColVatAmount,
            this.TaxFindColCreateDate,
            this.TaxFindColCustomerName,
            this.TaxFindColCreateBy,
            this.TaxFindColTaxType,
            this.TaxFindColBranchName,
            this.colAmount});
			this.gdTaxFindGridView.GridControl = this.gdTaxFindGridControl;
			this.gdTaxFindGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AMOUNT", this.TaxFindColAmount, "{0:#,##0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "VAT_AMOUNT", this.TaxFindColVatAmount, "{0:#,##0.00}")});
			this.gdTaxFindGridView.Name = "gdTaxFindGridView";
			this.gdTaxFindGridView.OptionsView.ShowFooter = true;
			this.gdTaxFindGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gdViewPopup);
			// 
			// TaxFindColVoucher
			// 
			this.TaxFindColVoucher.Caption = "ใบสำคัญ";
			this.TaxFindColVoucher.DisplayFormat.FormatString = "{0:#,##0.00;-#,##0.00}";
			this.TaxFindColVoucher.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.TaxFindColVoucher.FieldName = "VOUCHER";
			this.TaxFindColVoucher.Name = "TaxFindColVoucher";
			this.TaxFindColVoucher.Visible = true;
			this.TaxFindColVoucher.VisibleIndex = 0;
			// 
			// TaxFindColVoucherDate
			// 
			this.TaxFindColVoucherDate.Caption = "วันที่ อว./ภพ.";
			this.TaxFindColVoucherDate.FieldName = "VOUCHER_DATE";
			this.TaxFindColVoucherDate.Name = "TaxFindColVoucherDate";
			this.TaxFindColVoucherDate.Visible = true;
			this.TaxFindColVoucherDate.VisibleIndex = 1;
			// 
			// TaxFindColPeriodNumber
			// 
			this.TaxFindColPeriodNumber.Caption = "งวด";
			this.TaxFindColPeriodNumber.FieldName = "PERIOD_NUMBER";
			this.TaxFindColPeriodNumber.Name = "TaxFindColPeriodNumber";
			this.TaxFindColPeriodNumber.Visible = true;
			this.TaxFindColPeriodNumber.VisibleIndex = 2;
			// 
			// TaxFindColDocNumber
			// 
			this.TaxFindColDocNumber.Caption = "รหัส";
			this.TaxFindColDocNumber.FieldName = "CUST_CODE";
			this.TaxFindColDocNumber.Name = "TaxFindColDocNumber";
			this.TaxFindColDocNumber.Visible = true;
			this.TaxFindColDocNumber.VisibleIndex = 3;
			this.TaxFindColDocNumber.Width = 175;
			// 
			// TaxFindColAmount
			// 
			this.TaxFindColAmount.Caption = "ที่เสียภาษี";
			this.TaxFindColAmount.DisplayFormat.FormatString = "#,##0.00";
			this.TaxFindColAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.TaxFindColAmount.FieldName = "AMOUNT";
			this.TaxFindColAmount.GroupFormat.FormatString = "#,##0.00";
			this.TaxFindColAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.TaxFindColAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.TaxFindColAmount.Name = "TaxFindColAmount";
			this.TaxFindColAmount.SummaryItem.DisplayFormat = "{0:#,##0.00}";
			this.TaxFindColAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.TaxFindColAmount.Visible = true;
			this.TaxFindColAmount.VisibleIndex = 4;
			// 
			// TaxFindColVatAmount
			// 
			this.TaxFindColVatAmount.Caption = "ภาษี";
			this.TaxFindColVatAmount.DisplayFormat.FormatString = "#,##0.00";
			this.TaxFindColVatAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.TaxFindColVatAmount.FieldName = "VAT_AMOUNT";
			this.TaxFindColVatAmount.GroupFormat.FormatString = "#,##0.00";
			this.TaxFindColVatAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.TaxFindColVatAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.TaxFindColVatAmount.Name = "TaxFindColVatAmount";
			this.TaxFindColVatAmount.SummaryItem.DisplayFormat = "{0:#,##0.00}";
			this.TaxFindColVatAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.TaxFindColVatAmount.Visible = true;
			this.TaxFindColVatAmount.VisibleIndex = 5;
			// 
			// TaxFindColCreateDate
			// 
			this.TaxFindColCreateDate.Caption = "ตีพิมพ์ ใน อว./ภพ.";
			this.TaxFindColCreateDate.FieldName = "CREATE_DATE";
			this.TaxFindColCreateDate.Name = "TaxFindColCreateDate";
			this.TaxFindColCreateDate.Visible = true;
			this.TaxFindColCreateDate.VisibleIndex = 6;
			// 
			// TaxFindColCustomerName
			// 
			this.TaxFindColCustomerName.Caption = "ชื่อ";
			this.TaxFindColCustomerName.FieldName = "NAME";
			this.TaxFindColCustomerName.Name = "TaxFindColCustomerName";
			this.TaxFindColCustomerName.Visible = true;
			this.TaxFindColCustomerName.VisibleIndex = 7;
			this.TaxFindColCustomerName.Width = 175;
			// 
			// TaxFindColCreateBy
			// 
			this.TaxFindColCreateBy.Caption = "โดย";
			this.TaxFindColCreateBy.FieldName = "CREATE_BY";
			this.TaxFindColCreateBy.Name = "TaxFindColCreateBy";
			// 
			// TaxFindColTaxType
			// 
			this.TaxFindColTaxType.Caption = "ชุด";
			this.TaxFindColTaxType.ColumnEdit = this.repositoryItemDateEdit5;
			this.TaxFindColTaxType.DisplayFormat.FormatString = "{0:#,##0.00;-#,##0.00}";
			this.TaxFindColTaxType.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.TaxFindColTaxType.FieldName = "TAX_TYPE";
			this.TaxFindColTaxType.Name = "TaxFindColTaxType";
			this.TaxFindColTaxType.Visible = true;
			this.TaxFindColTaxType.VisibleIndex = 8;
			// 
			// repositoryItemDateEdit5
			// 
			this.repositoryItemDateEdit5.AutoHeight = false;
			this.repositoryItemDateEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit5.Name = "repositoryItemDateEdit5";
			this.repositoryItemDateEdit5.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemDateEdit5.EditValueChanged += new System.EventHandler(this.gdView_ValueChanged);
			// 
			// TaxFindColBranchName
			// 
			this.TaxFindColBranchName.Caption = "สาขา";
			this.TaxFindColBranchName.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.TaxFindColBranchName.FieldName = "BRANCH_ID";
			this.TaxFindColBranchName.Name = "TaxFindColBranchName";
			this.TaxFindColBranchName.Visible = true;
			this.TaxFindColBranchName.VisibleIndex = 9;
			// 
			// repositoryItemLookUpEdit1
			// 
			this.repositoryItemLookUpEdit1.AutoHeight = false;
			this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VALUE", "VALUE"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", 80, "NAME")});
			this.repositoryItemLookUpEdit1.DisplayMember = "NAME";
			this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			this.repositoryItemLookUpEdit1.NullText = "";
			this.repositoryItemLookUpEdit1.ValueMember = "VALUE";
			this.repositoryItemLookUpEdit1.EditValueChanged += new System.EventHandler(this.gdView_ValueChanged);
			// 
			// colAmount
			// 
			this.colAmount.Caption = "รหัส";
			this.colAmount.FieldName = "CUST_CODE";
			this.colAmount.Name = "colAmount";
			// 
			// gridView2
			// 
			this.gridView2.GridControl = this.gdTaxFindGridControl;
			this.gridView2.Name = "gridView2";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage3.Controls.Add(this.panel2);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(708, 433);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "รายการหัก ณ ที่จ่าย";
			this.tabPage3.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.bAccSave);
			this.panel2.Controls.Add(this.Label7);
			this.panel2.Controls.Add(this.bAddTaxTable);
			this.panel2.Controls.Add(this.dateACVoucherDate);
			this.panel2.Controls.Add(this.Label22);
			this.panel2.Controls.Add(this.dateVoucherDate);
			this.panel2.Controls.Add(this.Label21);
			this.panel2.Controls.Add(this.Label19);
			this.panel2.Controls.Add(this.dateTaxDate);
			this.panel2.Controls.Add(this.tbVoucher);
			this.panel2.Controls.Add(this.tffDocNumber);
			this.panel2.Controls.Add(this.tffProvider);
			this.panel2.Controls.Add(this.Label14);
			this.panel2.Controls.Add(this.Label20);
			this.panel2.Controls.Add(this.ccbTAXGROUP);
			this.panel2.Controls.Add(this.Label5);
			this.panel2.Controls.Add(this.Label15);
			this.panel2.Controls.Add(this.Label16);
			this.panel2.Controls.Add(this.Label17);
			this.panel2.Controls.Add(this.Label6);
			this.panel2.Controls.Add(this.Label53);
			this.panel2.Controls.Add(this.Labelpro);
			this.panel2.Controls.Add(this.Label54);
			this.panel2.Controls.Add(this.tffOtherBaht);
			this.panel2.Controls.Add(this.Label55);
			this.panel2.Controls.Add(this.tffAmount1);
			this.panel2.Controls.Add(this.tffAmount2);
			this.panel2.Controls.Add(this.tffAmount3);
			this.panel2.Controls.Add(this.Label56);
			this.panel2.Controls.Add(this.tffAmount4);
			this.panel2.Controls.Add(this.Label57);
			this.panel2.Controls.Add(this.tffAmount5);
			this.panel2.Controls.Add(this.tffAmount6);
			this.panel2.Controls.Add(this.tffAmount7);
			this.panel2.Controls.Add(this.tffAmount8);
			this.panel2.Controls.Add(this.tffAmount9);
			this.panel2.Location = new System.Drawing.Point(30, 11);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(651, 409);
			this.panel2.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.Label24);
			this.panel4.Controls.Add(this.Label23);
			this.panel4.Controls.Add(this.ccbVatChange);
			this.panel4.Controls.Add(this.Label25);
			this.panel4.Controls.Add(this.ccbVatGroup);
			this.panel4.Controls.Add(this.Label26);
			this.panel4.Controls.Add(this.ccbBaht);
			this.panel4.Controls.Add(this.ccbBaht8);
			this.panel4.Location = new System.Drawing.Point(30, 249);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(574, 88);
			this.panel4.TabIndex = 50;
			// 
			// Label24
			// 
			this.Label24.Location = new System.Drawing.Point(38, 46);
			this.Label24.Name = "Label24";
			this.Label24.Size = new System.Drawing.Size(112, 22);
			this.Label24.TabIndex = 45;
			this.Label24.Text = "รวมฐาน 5%";
			this.Label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label23
			// 
			this.Label23.Location = new System.Drawing.Point(38, 16);
			this.Label23.Name = "Label23";
			this.Label23.Size = new System.Drawing.Size(112, 18);
			this.Label23.TabIndex = 44;
			this.Label23.Text = "รวมฐาน 0%";
			this.Label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbVatChange
			// 
			this.ccbVatChange.Location = new System.Drawing.Point(154, 47);
			this.ccbVatChange.Name = "ccbVatChange";
			this.ccbVatChange.Size = new System.Drawing.Size(128, 26);
			this.ccbVatChange.TabIndex = 1;
			this.ccbVatChange.Text = "0.00";
			this.ccbVatChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ccbVatChange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// Label25
			// 
			this.Label25.Location = new System.Drawing.Point(290, 11);
			this.Label25.Name = "Label25";
			this.Label25.Size = new System.Drawing.Size(112, 24);
			this.Label25.TabIndex = 43;
			this.Label25.Text = "ภาษี 7%";
			this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbVatGroup
			// 
			this.ccbVatGroup.Location = new System.Drawing.Point(154, 15);
			this.ccbVatGroup.Name = "ccbVatGroup";
			this.ccbVatGroup.Size = new System.Drawing.Size(128, 26);
			this.ccbVatGroup.TabIndex = 0;
			this.ccbVatGroup.Text = "0.00";
			this.ccbVatGroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ccbVatGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// Label26
			// 
			this.Label26.Location = new System.Drawing.Point(290, 46);
			this.Label26.Name = "Label26";
			this.Label26.Size = new System.Drawing.Size(112, 21);
			this.Label26.TabIndex = 42;
			this.Label26.Text = "ภาษี 0 บาท";
			this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbBaht
			// 
			this.ccbBaht.Location = new System.Drawing.Point(406, 15);
			this.ccbBaht.Name = "ccbBaht";
			this.ccbBaht.Size = new System.Drawing.Size(112, 26);
			this.ccbBaht.TabIndex = 2;
			this.ccbBaht.Text = "0.00";
			this.ccbBaht.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ccbBaht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// ccbBaht8
			// 
			this.ccbBaht8.Location = new System.Drawing.Point(406, 47);
			this.ccbBaht8.Name = "ccbBaht8";
			this.ccbBaht8.Size = new System.Drawing.Size(112, 26);
			this.ccbBaht8.TabIndex = 3;
			this.ccbBaht8.Text = "0.00";
			this.ccbBaht8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ccbBaht8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// bAccSave
			// 
			this.bAccSave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bAccSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bAccSave.Location = new System.Drawing.Point(554, 42);
			this.bAccSave.Name = "bAccSave";
			this.bAccSave.Size = new System.Drawing.Size(80, 23);
			this.bAccSave.TabIndex = 49;
			this.bAccSave.Text = "บันทึก";
			this.bAccSave.UseVisualStyleBackColor = false;
			this.bAccSave.Click += new System.EventHandler(this.bAccSave_Click);
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(48, 11);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(88, 20);
			this.Label7.TabIndex = 12;
			this.Label7.Text = "วันที่ อว./ภพ.";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bAddTaxTable
			// 
			this.bAddTaxTable.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bAddTaxTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bAddTaxTable.Location = new System.Drawing.Point(554, 13);
			this.bAddTaxTable.Name = "bAddTaxTable";
			this.bAddTaxTable.Size = new System.Drawing.Size(80, 23);
			this.bAddTaxTable.TabIndex = 48;
			this.bAddTaxTable.Text = "เพิ่ม";
			this.bAddTaxTable.UseVisualStyleBackColor = false;
			this.bAddTaxTable.Click += new System.EventHandler(this.bAddTaxTable_Click);
			// 
			// dateACVoucherDate
			// 
			this.dateACVoucherDate.Location = new System.Drawing.Point(392, 13);
			this.dateACVoucherDate.Name = "dateACVoucherDate";
			this.dateACVoucherDate.Size = new System.Drawing.Size(156, 26);
			this.dateACVoucherDate.TabIndex = 9;
			this.dateACVoucherDate.TabStop = false;
			this.dateACVoucherDate.ValueChanged += new System.EventHandler(this.OnValueChangedACVoucherDate);
			// 
			// Label22
			// 
			this.Label22.Location = new System.Drawing.Point(40, 375);
			this.Label22.Name = "Label22";
			this.Label22.Size = new System.Drawing.Size(64, 18);
			this.Label22.TabIndex = 47;
			this.Label22.Text = "ผู้ให้บริการ";
			this.Label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dateVoucherDate
			// 
			this.dateVoucherDate.Location = new System.Drawing.Point(140, 13);
			this.dateVoucherDate.Name = "dateVoucherDate";
			this.dateVoucherDate.Size = new System.Drawing.Size(173, 26);
			this.dateVoucherDate.TabIndex = 10;
			this.dateVoucherDate.TabStop = false;
			this.dateVoucherDate.ValueChanged += new System.EventHandler(this.OnValueChangedVoucherDate);
			// 
			// Label21
			// 
			this.Label21.Location = new System.Drawing.Point(40, 345);
			this.Label21.Name = "Label21";
			this.Label21.Size = new System.Drawing.Size(64, 20);
			this.Label21.TabIndex = 46;
			this.Label21.Text = "สถานที่ออก";
			this.Label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label19
			// 
			this.Label19.Location = new System.Drawing.Point(320, 11);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(68, 20);
			this.Label19.TabIndex = 13;
			this.Label19.Text = "วันที่ ภพ.30";
			this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dateTaxDate
			// 
			this.dateTaxDate.Location = new System.Drawing.Point(112, 373);
			this.dateTaxDate.Name = "dateTaxDate";
			this.dateTaxDate.Size = new System.Drawing.Size(173, 26);
			this.dateTaxDate.TabIndex = 45;
			this.dateTaxDate.TabStop = false;
			// 
			// tbVoucher
			// 
			this.tbVoucher.Location = new System.Drawing.Point(184, 53);
			this.tbVoucher.Name = "tbVoucher";
			this.tbVoucher.Size = new System.Drawing.Size(128, 26);
			this.tbVoucher.TabIndex = 0;
			this.tbVoucher.Text = "0.00";
			this.tbVoucher.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbVoucher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tffDocNumber
			// 
			this.tffDocNumber.Location = new System.Drawing.Point(112, 345);
			this.tffDocNumber.Name = "tffDocNumber";
			this.tffDocNumber.Size = new System.Drawing.Size(276, 26);
			this.tffDocNumber.TabIndex = 44;
			// 
			// tffProvider
			// 
			this.tffProvider.Location = new System.Drawing.Point(184, 85);
			this.tffProvider.Name = "tffProvider";
			this.tffProvider.Size = new System.Drawing.Size(128, 26);
			this.tffProvider.TabIndex = 1;
			this.tffProvider.Text = "0.00";
			this.tffProvider.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffProvider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// Label14
			// 
			this.Label14.Location = new System.Drawing.Point(300, 373);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(80, 18);
			this.Label14.TabIndex = 43;
			this.Label14.Text = "สถานที่ภพ.30";
			this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label20
			// 
			this.Label20.Location = new System.Drawing.Point(40, 81);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(140, 24);
			this.Label20.TabIndex = 16;
			this.Label20.Text = "รหัสผู้ให้บริการ";
			this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbTAXGROUP
			// 
			this.ccbTAXGROUP.DisplayMember = "NAME";
			this.ccbTAXGROUP.Location = new System.Drawing.Point(388, 373);
			this.ccbTAXGROUP.Name = "ccbTAXGROUP";
			this.ccbTAXGROUP.Size = new System.Drawing.Size(160, 26);
			this.ccbTAXGROUP.TabIndex = 42;
			this.ccbTAXGROUP.ValueMember = "VALUE";
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(40, 50);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(140, 24);
			this.Label5.TabIndex = 17;
			this.Label5.Text = "เลขที่ภพ.";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label15
			// 
			this.Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.Label15.Location = new System.Drawing.Point(320, 217);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(112, 18);
			this.Label15.TabIndex = 41;
			this.Label15.Text = "ภาษี 0 บาท";
			this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label16
			// 
			this.Label16.Location = new System.Drawing.Point(40, 114);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(140, 24);
			this.Label16.TabIndex = 18;
			this.Label16.Text = "รวมยอดที่ตัดส่วน ภ.พ.30";
			this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label17
			// 
			this.Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.Label17.Location = new System.Drawing.Point(68, 215);
			this.Label17.Name = "Label17";
			this.Label17.Size = new System.Drawing.Size(112, 22);
			this.Label17.TabIndex = 40;
			this.Label17.Text = "ภาษี 7%";
			this.Label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(36, 147);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(144, 23);
			this.Label6.TabIndex = 19;
			this.Label6.Text = "Label6";
			this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label53
			// 
			this.Label53.Location = new System.Drawing.Point(320, 186);
			this.Label53.Name = "Label53";
			this.Label53.Size = new System.Drawing.Size(112, 18);
			this.Label53.TabIndex = 39;
			this.Label53.Text = "Label53";
			this.Label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Labelpro
			// 
			this.Labelpro.Location = new System.Drawing.Point(320, 50);
			this.Labelpro.Name = "Labelpro";
			this.Labelpro.Size = new System.Drawing.Size(112, 24);
			this.Labelpro.TabIndex = 20;
			this.Labelpro.Text = "Labelpro";
			this.Labelpro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label54
			// 
			this.Label54.Location = new System.Drawing.Point(320, 151);
			this.Label54.Name = "Label54";
			this.Label54.Size = new System.Drawing.Size(112, 18);
			this.Label54.TabIndex = 38;
			this.Label54.Text = "Label54";
			this.Label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tffOtherBaht
			// 
			this.tffOtherBaht.Location = new System.Drawing.Point(184, 117);
			this.tffOtherBaht.Name = "tffOtherBaht";
			this.tffOtherBaht.Size = new System.Drawing.Size(128, 26);
			this.tffOtherBaht.TabIndex = 2;
			this.tffOtherBaht.Text = "0.00";
			this.tffOtherBaht.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffOtherBaht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// Label55
			// 
			this.Label55.Location = new System.Drawing.Point(320, 117);
			this.Label55.Name = "Label55";
			this.Label55.Size = new System.Drawing.Size(112, 21);
			this.Label55.TabIndex = 37;
			this.Label55.Text = "Label55";
			this.Label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tffAmount1
			// 
			this.tffAmount1.Location = new System.Drawing.Point(184, 149);
			this.tffAmount1.Name = "tffAmount1";
			this.tffAmount1.Size = new System.Drawing.Size(128, 26);
			this.tffAmount1.TabIndex = 3;
			this.tffAmount1.Text = "0.00";
			this.tffAmount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tffAmount2
			// 
			this.tffAmount2.Location = new System.Drawing.Point(436, 53);
			this.tffAmount2.Name = "tffAmount2";
			this.tffAmount2.Size = new System.Drawing.Size(112, 26);
			this.tffAmount2.TabIndex = 5;
			this.tffAmount2.Text = "0.00";
			this.tffAmount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tffAmount3
			// 
			this.tffAmount3.Location = new System.Drawing.Point(436, 217);
			this.tffAmount3.Name = "tffAmount3";
			this.tffAmount3.Size = new System.Drawing.Size(112, 26);
			this.tffAmount3.TabIndex = 11;
			this.tffAmount3.Text = "0.00";
			this.tffAmount3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// Label56
			// 
			this.Label56.Location = new System.Drawing.Point(40, 182);
			this.Label56.Name = "Label56";
			this.Label56.Size = new System.Drawing.Size(140, 24);
			this.Label56.TabIndex = 24;
			this.Label56.Text = "Label56";
			this.Label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tffAmount4
			// 
			this.tffAmount4.Location = new System.Drawing.Point(184, 217);
			this.tffAmount4.Name = "tffAmount4";
			this.tffAmount4.Size = new System.Drawing.Size(128, 26);
			this.tffAmount4.TabIndex = 10;
			this.tffAmount4.Text = "0.00";
			this.tffAmount4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// Label57
			// 
			this.Label57.Location = new System.Drawing.Point(320, 82);
			this.Label57.Name = "Label57";
			this.Label57.Size = new System.Drawing.Size(112, 24);
			this.Label57.TabIndex = 25;
			this.Label57.Text = "Label57";
			this.Label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tffAmount5
			// 
			this.tffAmount5.Location = new System.Drawing.Point(436, 185);
			this.tffAmount5.Name = "tffAmount5";
			this.tffAmount5.Size = new System.Drawing.Size(112, 26);
			this.tffAmount5.TabIndex = 9;
			this.tffAmount5.Text = "0.00";
			this.tffAmount5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tffAmount6
			// 
			this.tffAmount6.Location = new System.Drawing.Point(184, 185);
			this.tffAmount6.Name = "tffAmount6";
			this.tffAmount6.Size = new System.Drawing.Size(128, 26);
			this.tffAmount6.TabIndex = 4;
			this.tffAmount6.Text = "0.00";
			this.tffAmount6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tffAmount7
			// 
			this.tffAmount7.Location = new System.Drawing.Point(436, 149);
			this.tffAmount7.Name = "tffAmount7";
			this.tffAmount7.Size = new System.Drawing.Size(112, 26);
			this.tffAmount7.TabIndex = 8;
			this.tffAmount7.Text = "0.00";
			this.tffAmount7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tffAmount8
			// 
			this.tffAmount8.Location = new System.Drawing.Point(436, 85);
			this.tffAmount8.Name = "tffAmount8";
			this.tffAmount8.Size = new System.Drawing.Size(112, 26);
			this.tffAmount8.TabIndex = 6;
			this.tffAmount8.Text = "0.00";
			this.tffAmount8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tffAmount9
			// 
			this.tffAmount9.Location = new System.Drawing.Point(436, 117);
			this.tffAmount9.Name = "tffAmount9";
			this.tffAmount9.Size = new System.Drawing.Size(112, 26);
			this.tffAmount9.TabIndex = 7;
			this.tffAmount9.Text = "0.00";
			this.tffAmount9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tffAmount9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			// 
			// tabPage6
			// 
			this.tabPage6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage6.Controls.Add(this.panel5);
			this.tabPage6.Location = new System.Drawing.Point(4, 25);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(708, 433);
			this.tabPage6.TabIndex = 3;
			this.tabPage6.Text = "ค่าขนส่ง ขนของ(หัก ณ ที่จ่าย)";
			this.tabPage6.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.bPaySave);
			this.panel5.Controls.Add(this.dateblDate);
			this.panel5.Controls.Add(this.Label36);
			this.panel5.Controls.Add(this.dateTaxDate1);
			this.panel5.Controls.Add(this.tbBL);
			this.panel5.Controls.Add(this.Label35);
			this.panel5.Controls.Add(this.Label37);
			this.panel5.Controls.Add(this.Label29);
			this.panel5.Controls.Add(this.Label30);
			this.panel5.Controls.Add(this.tbBLvatSeq);
			this.panel5.Controls.Add(this.dateBLTaxDate);
			this.panel5.Controls.Add(this.tbTaxVoucher3);
			this.panel5.Controls.Add(this.tbBLcustomerName);
			this.panel5.Controls.Add(this.Label31);
			this.panel5.Controls.Add(this.Label38);
			this.panel5.Controls.Add(this.Label32);
			this.panel5.Controls.Add(this.ccbTAXGROUP1);
			this.panel5.Controls.Add(this.Label28);
			this.panel5.Controls.Add(this.tbBLAmount);
			this.panel5.Controls.Add(this.Label33);
			this.panel5.Controls.Add(this.tffTaxWht3);
			this.panel5.Location = new System.Drawing.Point(30, 27);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(649, 381);
			this.panel5.TabIndex = 2;
			// 
			// bPaySave
			// 
			this.bPaySave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bPaySave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bPaySave.Location = new System.Drawing.Point(544, 27);
			this.bPaySave.Name = "bPaySave";
			this.bPaySave.Size = new System.Drawing.Size(87, 23);
			this.bPaySave.TabIndex = 50;
			this.bPaySave.Text = "บันทึก";
			this.bPaySave.UseVisualStyleBackColor = false;
			this.bPaySave.Click += new System.EventHandler(this.bPaySave_Click);
			// 
			// dateblDate
			// 
			this.dateblDate.Location = new System.Drawing.Point(130, 28);
			this.dateblDate.Name = "dateblDate";
			this.dateblDate.Size = new System.Drawing.Size(173, 26);
			this.dateblDate.TabIndex = 10;
			this.dateblDate.TabStop = false;
			// 
			// Label36
			// 
			this.Label36.Location = new System.Drawing.Point(198, 256);
			this.Label36.Name = "Label36";
			this.Label36.Size = new System.Drawing.Size(88, 24);
			this.Label36.TabIndex = 49;
			this.Label36.Text = "ผู้ให้บริการ";
			this.Label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dateTaxDate1
			// 
			this.dateTaxDate1.Location = new System.Drawing.Point(382, 28);
			this.dateTaxDate1.Name = "dateTaxDate1";
			this.dateTaxDate1.Size = new System.Drawing.Size(156, 26);
			this.dateTaxDate1.TabIndex = 9;
			this.dateTaxDate1.TabStop = false;
			// 
			// tbBL
			// 
			this.tbBL.Location = new System.Drawing.Point(294, 260);
			this.tbBL.Name = "tbBL";
			this.tbBL.Size = new System.Drawing.Size(168, 26);
			this.tbBL.TabIndex = 48;
			// 
			// Label35
			// 
			this.Label35.Location = new System.Drawing.Point(38, 27);
			this.Label35.Name = "Label35";
			this.Label35.Size = new System.Drawing.Size(88, 20);
			this.Label35.TabIndex = 12;
			this.Label35.Text = "วันที่ อว./ภพ.";
			this.Label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label37
			// 
			this.Label37.Location = new System.Drawing.Point(222, 295);
			this.Label37.Name = "Label37";
			this.Label37.Size = new System.Drawing.Size(64, 24);
			this.Label37.TabIndex = 47;
			this.Label37.Text = "ผู้ให้บริการ";
			this.Label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label29
			// 
			this.Label29.Location = new System.Drawing.Point(310, 27);
			this.Label29.Name = "Label29";
			this.Label29.Size = new System.Drawing.Size(68, 20);
			this.Label29.TabIndex = 13;
			this.Label29.Text = "วันที่ ภพ.30";
			this.Label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label30
			// 
			this.Label30.Location = new System.Drawing.Point(198, 222);
			this.Label30.Name = "Label30";
			this.Label30.Size = new System.Drawing.Size(88, 24);
			this.Label30.TabIndex = 46;
			this.Label30.Text = "สถานที่ออก";
			this.Label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbBLvatSeq
			// 
			this.tbBLvatSeq.Location = new System.Drawing.Point(294, 76);
			this.tbBLvatSeq.Name = "tbBLvatSeq";
			this.tbBLvatSeq.Size = new System.Drawing.Size(128, 26);
			this.tbBLvatSeq.TabIndex = 0;
			this.tbBLvatSeq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dateBLTaxDate
			// 
			this.dateBLTaxDate.Location = new System.Drawing.Point(294, 296);
			this.dateBLTaxDate.Name = "dateBLTaxDate";
			this.dateBLTaxDate.Size = new System.Drawing.Size(168, 26);
			this.dateBLTaxDate.TabIndex = 45;
			this.dateBLTaxDate.TabStop = false;
			// 
			// tbTaxVoucher3
			// 
			this.tbTaxVoucher3.Location = new System.Drawing.Point(294, 108);
			this.tbTaxVoucher3.Name = "tbTaxVoucher3";
			this.tbTaxVoucher3.Size = new System.Drawing.Size(128, 26);
			this.tbTaxVoucher3.TabIndex = 1;
			this.tbTaxVoucher3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbBLcustomerName
			// 
			this.tbBLcustomerName.Location = new System.Drawing.Point(294, 224);
			this.tbBLcustomerName.Name = "tbBLcustomerName";
			this.tbBLcustomerName.Size = new System.Drawing.Size(260, 26);
			this.tbBLcustomerName.TabIndex = 44;
			// 
			// Label31
			// 
			this.Label31.Location = new System.Drawing.Point(146, 104);
			this.Label31.Name = "Label31";
			this.Label31.Size = new System.Drawing.Size(140, 24);
			this.Label31.TabIndex = 16;
			this.Label31.Text = "ฐานภาษี";
			this.Label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label38
			// 
			this.Label38.Location = new System.Drawing.Point(206, 327);
			this.Label38.Name = "Label38";
			this.Label38.Size = new System.Drawing.Size(80, 24);
			this.Label38.TabIndex = 43;
			this.Label38.Text = "สถานที่ภพ.30";
			this.Label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label32
			// 
			this.Label32.Location = new System.Drawing.Point(146, 72);
			this.Label32.Name = "Label32";
			this.Label32.Size = new System.Drawing.Size(140, 24);
			this.Label32.TabIndex = 17;
			this.Label32.Text = "ภาษีมูลค่าเพิ่ม ภพ.30";
			this.Label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbTAXGROUP1
			// 
			this.ccbTAXGROUP1.DisplayMember = "NAME";
			this.ccbTAXGROUP1.Location = new System.Drawing.Point(294, 332);
			this.ccbTAXGROUP1.Name = "ccbTAXGROUP1";
			this.ccbTAXGROUP1.Size = new System.Drawing.Size(168, 26);
			this.ccbTAXGROUP1.TabIndex = 42;
			this.ccbTAXGROUP1.ValueMember = "VALUE";
			// 
			// Label28
			// 
			this.Label28.Location = new System.Drawing.Point(146, 136);
			this.Label28.Name = "Label28";
			this.Label28.Size = new System.Drawing.Size(140, 24);
			this.Label28.TabIndex = 18;
			this.Label28.Text = "รวมฐาน 0%";
			this.Label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbBLAmount
			// 
			this.tbBLAmount.Location = new System.Drawing.Point(294, 172);
			this.tbBLAmount.Name = "tbBLAmount";
			this.tbBLAmount.Size = new System.Drawing.Size(128, 26);
			this.tbBLAmount.TabIndex = 3;
			this.tbBLAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Label33
			// 
			this.Label33.Location = new System.Drawing.Point(142, 168);
			this.Label33.Name = "Label33";
			this.Label33.Size = new System.Drawing.Size(144, 24);
			this.Label33.TabIndex = 19;
			this.Label33.Text = "ยอดชำระสุทธิ";
			this.Label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tffTaxWht3
			// 
			this.tffTaxWht3.Location = new System.Drawing.Point(294, 140);
			this.tffTaxWht3.Name = "tffTaxWht3";
			this.tffTaxWht3.Size = new System.Drawing.Size(128, 26);
			this.tffTaxWht3.TabIndex = 2;
			this.tffTaxWht3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabPage7
			// 
			this.tabPage7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage7.Controls.Add(this.panel6);
			this.tabPage7.Location = new System.Drawing.Point(4, 25);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(708, 433);
			this.tabPage7.TabIndex = 4;
			this.tabPage7.Text = "ค่าโฆษณา(หัก ณ ที่จ่าย)";
			this.tabPage7.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.Transparent;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.bSRPSave);
			this.panel6.Controls.Add(this.dateSRPblDate);
			this.panel6.Controls.Add(this.Label11);
			this.panel6.Controls.Add(this.dateTaxDate2);
			this.panel6.Controls.Add(this.tffTaxWht2);
			this.panel6.Controls.Add(this.Label58);
			this.panel6.Controls.Add(this.Label59);
			this.panel6.Controls.Add(this.Label60);
			this.panel6.Controls.Add(this.Label61);
			this.panel6.Controls.Add(this.tbSRPvatSeq);
			this.panel6.Controls.Add(this.dateSRPTaxDate);
			this.panel6.Controls.Add(this.tbSRPTaxVoucher);
			this.panel6.Controls.Add(this.tbSRPcustomerName);
			this.panel6.Controls.Add(this.Label9);
			this.panel6.Controls.Add(this.Label13);
			this.panel6.Controls.Add(this.Label39);
			this.panel6.Controls.Add(this.ccbTAXGROUP2);
			this.panel6.Controls.Add(this.Label12);
			this.panel6.Controls.Add(this.tbSRPAmount);
			this.panel6.Controls.Add(this.Label40);
			this.panel6.Controls.Add(this.tbSRPTaxWht);
			this.panel6.Location = new System.Drawing.Point(33, 28);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(645, 382);
			this.panel6.TabIndex = 3;
			// 
			// bSRPSave
			// 
			this.bSRPSave.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.bSRPSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bSRPSave.Location = new System.Drawing.Point(539, 27);
			this.bSRPSave.Name = "bSRPSave";
			this.bSRPSave.Size = new System.Drawing.Size(88, 23);
			this.bSRPSave.TabIndex = 50;
			this.bSRPSave.Text = "บันทึก";
			this.bSRPSave.UseVisualStyleBackColor = false;
			this.bSRPSave.Click += new System.EventHandler(this.bSRPSave_Click);
			// 
			// dateSRPblDate
			// 
			this.dateSRPblDate.Location = new System.Drawing.Point(125, 27);
			this.dateSRPblDate.Name = "dateSRPblDate";
			this.dateSRPblDate.Size = new System.Drawing.Size(173, 26);
			this.dateSRPblDate.TabIndex = 10;
			this.dateSRPblDate.TabStop = false;
			// 
			// Label11
			// 
			this.Label11.Location = new System.Drawing.Point(193, 259);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(88, 22);
			this.Label11.TabIndex = 49;
			this.Label11.Text = "ผู้ให้บริการ";
			this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dateTaxDate2
			// 
			this.dateTaxDate2.Location = new System.Drawing.Point(377, 27);
			this.dateTaxDate2.Name = "dateTaxDate2";
			this.dateTaxDate2.Size = new System.Drawing.Size(156, 26);
			this.dateTaxDate2.TabIndex = 9;
			this.dateTaxDate2.TabStop = false;
			// 
			// tffTaxWht2
			// 
			this.tffTaxWht2.Location = new System.Drawing.Point(289, 259);
			this.tffTaxWht2.Name = "tffTaxWht2";
			this.tffTaxWht2.Size = new System.Drawing.Size(168, 26);
			this.tffTaxWht2.TabIndex = 48;
			// 
			// Label58
			// 
			this.Label58.Location = new System.Drawing.Point(33, 26);
			this.Label58.Name = "Label58";
			this.Label58.Size = new System.Drawing.Size(88, 22);
			this.Label58.TabIndex = 12;
			this.Label58.Text = "วันที่ อว./ภพ.";
			this.Label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label59
			// 
			this.Label59.Location = new System.Drawing.Point(217, 295);
			this.Label59.Name = "Label59";
			this.Label59.Size = new System.Drawing.Size(64, 22);
			this.Label59.TabIndex = 47;
			this.Label59.Text = "ผู้ให้บริการ";
			this.Label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label60
			// 
			this.Label60.Location = new System.Drawing.Point(305, 26);
			this.Label60.Name = "Label60";
			this.Label60.Size = new System.Drawing.Size(68, 22);
			this.Label60.TabIndex = 13;
			this.Label60.Text = "วันที่ ภพ.30";
			this.Label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label61
			// 
			this.Label61.Location = new System.Drawing.Point(193, 221);
			this.Label61.Name = "Label61";
			this.Label61.Size = new System.Drawing.Size(88, 24);
			this.Label61.TabIndex = 46;
			this.Label61.Text = "สถานที่ออก";
			this.Label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSRPvatSeq
			// 
			this.tbSRPvatSeq.Location = new System.Drawing.Point(289, 75);
			this.tbSRPvatSeq.Name = "tbSRPvatSeq";
			this.tbSRPvatSeq.Size = new System.Drawing.Size(128, 26);
			this.tbSRPvatSeq.TabIndex = 0;
			this.tbSRPvatSeq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dateSRPTaxDate
			// 
			this.dateSRPTaxDate.Location = new System.Drawing.Point(289, 295);
			this.dateSRPTaxDate.Name = "dateSRPTaxDate";
			this.dateSRPTaxDate.Size = new System.Drawing.Size(168, 26);
			this.dateSRPTaxDate.TabIndex = 45;
			this.dateSRPTaxDate.TabStop = false;
			// 
			// tbSRPTaxVoucher
			// 
			this.tbSRPTaxVoucher.Location = new System.Drawing.Point(289, 107);
			this.tbSRPTaxVoucher.Name = "tbSRPTaxVoucher";
			this.tbSRPTaxVoucher.Size = new System.Drawing.Size(128, 26);
			this.tbSRPTaxVoucher.TabIndex = 1;
			this.tbSRPTaxVoucher.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbSRPcustomerName
			// 
			this.tbSRPcustomerName.Location = new System.Drawing.Point(289, 223);
			this.tbSRPcustomerName.Name = "tbSRPcustomerName";
			this.tbSRPcustomerName.Size = new System.Drawing.Size(260, 26);
			this.tbSRPcustomerName.TabIndex = 44;
			// 
			// Label9
			// 
			this.Label9.Location = new System.Drawing.Point(141, 103);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(140, 24);
			this.Label9.TabIndex = 16;
			this.Label9.Text = "ฐานภาษี";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label13
			// 
			this.Label13.Location = new System.Drawing.Point(201, 331);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(80, 22);
			this.Label13.TabIndex = 43;
			this.Label13.Text = "สถานที่ภพ.30";
			this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label39
			// 
			this.Label39.Location = new System.Drawing.Point(141, 71);
			this.Label39.Name = "Label39";
			this.Label39.Size = new System.Drawing.Size(140, 24);
			this.Label39.TabIndex = 17;
			this.Label39.Text = "ภาษีมูลค่าเพิ่ม ภพ.30";
			this.Label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ccbTAXGROUP2
			// 
			this.ccbTAXGROUP2.DisplayMember = "NAME";
			this.ccbTAXGROUP2.Location = new System.Drawing.Point(289, 331);
			this.ccbTAXGROUP2.Name = "ccbTAXGROUP2";
			this.ccbTAXGROUP2.Size = new System.Drawing.Size(168, 26);
			this.ccbTAXGROUP2.TabIndex = 42;
			this.ccbTAXGROUP2.ValueMember = "VALUE";
			// 
			// Label12
			// 
			this.Label12.Location = new System.Drawing.Point(141, 135);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(140, 24);
			this.Label12.TabIndex = 18;
			this.Label12.Text = "รวมฐาน 0%";
			this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSRPAmount
			// 
			this.tbSRPAmount.Location = new System.Drawing.Point(289, 171);
			this.tbSRPAmount.Name = "tbSRPAmount";
			this.tbSRPAmount.Size = new System.Drawing.Size(128, 26);
			this.tbSRPAmount.TabIndex = 3;
			this.tbSRPAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Label40
			// 
			this.Label40.Location = new System.Drawing.Point(137, 168);
			this.Label40.Name = "Label40";
			this.Label40.Size = new System.Drawing.Size(144, 24);
			this.Label40.TabIndex = 19;
			this.Label40.Text = "ยอดชำระสุทธิ";
			this.Label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSRPTaxWht
			// 
			this.tbSRPTaxWht.Location = new System.Drawing.Point(289, 139);
			this.tbSRPTaxWht.Name = "tbSRPTaxWht";
			this.tbSRPTaxWht.Size = new System.Drawing.Size(128, 26);
			this.tbSRPTaxWht.TabIndex = 2;
			this.tbSRPTaxWht.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage4.Controls.Add(this.groupBox2);
			this.tabPage4.Controls.Add(this.groupBox1);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(708, 433);
			this.tabPage4.TabIndex = 5;
			this.tabPage4.Text = "ภ.ง.ด.53";
			this.tabPage4.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tffWhtAmount2);
			this.groupBox2.Controls.Add(this.tffVatAmount2);
			this.groupBox2.Controls.Add(this.tffVatBaht2);
			this.groupBox2.Controls.Add(this.Label62);
			this.groupBox2.Controls.Add(this.Label63);
			this.groupBox2.Controls.Add(this.Label64);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(112, 204);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(516, 148);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "groupBox2";
			// 
			// tffWhtAmount2
			// 
			this.tffWhtAmount2.Location = new System.Drawing.Point(176, 100);
			this.tffWhtAmount2.Name = "tffWhtAmount2";
			this.tffWhtAmount2.Size = new System.Drawing.Size(124, 26);
			this.tffWhtAmount2.TabIndex = 8;
			this.tffWhtAmount2.Text = "0.00";
			this.tffWhtAmount2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			this.tffWhtAmount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tfNumberKeyPress);
			// 
			// tffVatAmount2
			// 
			this.tffVatAmount2.Location = new System.Drawing.Point(176, 68);
			this.tffVatAmount2.Name = "tffVatAmount2";
			this.tffVatAmount2.Size = new System.Drawing.Size(124, 26);
			this.tffVatAmount2.TabIndex = 7;
			this.tffVatAmount2.Text = "0.00";
			this.tffVatAmount2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			this.tffVatAmount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tfNumberKeyPress);
			// 
			// tffVatBaht2
			// 
			this.tffVatBaht2.Location = new System.Drawing.Point(176, 36);
			this.tffVatBaht2.Name = "tffVatBaht2";
			this.tffVatBaht2.Size = new System.Drawing.Size(124, 26);
			this.tffVatBaht2.TabIndex = 6;
			this.tffVatBaht2.Text = "0.00";
			this.tffVatBaht2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			this.tffVatBaht2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tfNumberKeyPress);
			// 
			// Label62
			// 
			this.Label62.Location = new System.Drawing.Point(48, 100);
			this.Label62.Name = "Label62";
			this.Label62.Size = new System.Drawing.Size(120, 18);
			this.Label62.TabIndex = 5;
			this.Label62.Text = "ภาษี 7%";
			this.Label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label63
			// 
			this.Label63.Location = new System.Drawing.Point(84, 68);
			this.Label63.Name = "Label63";
			this.Label63.Size = new System.Drawing.Size(84, 18);
			this.Label63.TabIndex = 4;
			this.Label63.Text = "ภาษี 0%";
			this.Label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label64
			// 
			this.Label64.Location = new System.Drawing.Point(84, 37);
			this.Label64.Name = "Label64";
			this.Label64.Size = new System.Drawing.Size(84, 18);
			this.Label64.TabIndex = 3;
			this.Label64.Text = "ไม่มีภาษี";
			this.Label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tffWhtAmount);
			this.groupBox1.Controls.Add(this.tffVatAmount);
			this.groupBox1.Controls.Add(this.tffVatBaht);
			this.groupBox1.Controls.Add(this.Label18);
			this.groupBox1.Controls.Add(this.Label65);
			this.groupBox1.Controls.Add(this.Label66);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(112, 44);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(516, 148);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// tffWhtAmount
			// 
			this.tffWhtAmount.Location = new System.Drawing.Point(172, 96);
			this.tffWhtAmount.Name = "tffWhtAmount";
			this.tffWhtAmount.Size = new System.Drawing.Size(124, 26);
			this.tffWhtAmount.TabIndex = 5;
			this.tffWhtAmount.Text = "0.00";
			this.tffWhtAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			this.tffWhtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tfNumberKeyPress);
			// 
			// tffVatAmount
			// 
			this.tffVatAmount.Location = new System.Drawing.Point(172, 64);
			this.tffVatAmount.Name = "tffVatAmount";
			this.tffVatAmount.Size = new System.Drawing.Size(124, 26);
			this.tffVatAmount.TabIndex = 4;
			this.tffVatAmount.Text = "0.00";
			this.tffVatAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			this.tffVatAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tfNumberKeyPress);
			// 
			// tffVatBaht
			// 
			this.tffVatBaht.Location = new System.Drawing.Point(172, 32);
			this.tffVatBaht.Name = "tffVatBaht";
			this.tffVatBaht.Size = new System.Drawing.Size(124, 26);
			this.tffVatBaht.TabIndex = 3;
			this.tffVatBaht.Text = "0.00";
			this.tffVatBaht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tfVatKeyDown);
			this.tffVatBaht.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tfNumberKeyPress);
			// 
			// Label18
			// 
			this.Label18.Location = new System.Drawing.Point(52, 97);
			this.Label18.Name = "Label18";
			this.Label18.Size = new System.Drawing.Size(112, 18);
			this.Label18.TabIndex = 2;
			this.Label18.Text = "ภาษี 7%";
			this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label65
			// 
			this.Label65.Location = new System.Drawing.Point(60, 64);
			this.Label65.Name = "Label65";
			this.Label65.Size = new System.Drawing.Size(104, 18);
			this.Label65.TabIndex = 1;
			this.Label65.Text = "ภาษี 0%";
			this.Label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label66
			// 
			this.Label66.Location = new System.Drawing.Point(80, 33);
			this.Label66.Name = "Label66";
			this.Label66.Size = new System.Drawing.Size(84, 18);
			this.Label66.TabIndex = 0;
			this.Label66.Text = "ไม่มีภาษี";
			this.Label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Bank
			// 
			this.Bank.AllowDelete = false;
			this.Bank.Table = this.dsCommon.Bank;
			// 
			// TaxReport
			// 
			this.TaxReport.Table = this.dsCommon.TaxReport;
			// 
			// Customer
			// 
			this.Customer.AllowDelete = false;
			this.Customer.Sort = "CUST_CODE";
			this.Customer.Table = this.dsCommon.Customer;
			// 
			// TaxTable
			// 
			this.TaxTable.AllowDelete = false;
			this.TaxTable.Table = this.dsCommon.TaxTable;
			// 
			// ReportTemplate
			// 
			this.ReportTemplate.AllowDelete = false;
			this.ReportTemplate.Table = this.dsCommon.ReportTemplate;
			// 
			// ACCInformationTable
			// 
			this.ACCInformationTable.AllowDelete = false;
			this.ACCInformationTable.AllowEdit = false;
			this.ACCInformationTable.AllowNew = false;
			this.ACCInformationTable.Sort = "VOUCHER";
			this.ACCInformationTable.Table = this.dsAccount.AccInformation;
			// 
			// FrmAccTaxThai
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(716, 462);
			this.Controls.Add(this.tabControl1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.HelpProvider.SetHelpKeyword(this, "FrmAccTaxThai");
			this.HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(Resource.GetObject("$this.Icon")));
			this.Name = "FrmAccTaxThai";
			this.HelpProvider.SetShowHelp(this, true);
			this.Tag = "0";
			this.Text = "ภาษีหัก ณ ที่จ่าย เอกสาร ภงด.3 ภงด.53";
			this.Activated += new System.EventHandler(this.FrmAccountAR_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmAccountAR_Closing);
			this.Load += new System.EventHandler(this.FrmAccountAR_Load);
			this.Shown += new System.EventHandler(this.FrmAccountAR_Shown);
			this.ResizeEnd += new System.EventHandler(this.FrmAccountAR_ResizeEnd);
			this.BackColorChanged += new System.EventHandler(this.FrmAccountAR_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmAccountAR_Activated);
			this.Move += new System.EventHandler(this.FrmAccountAR_Move);
			((System.ComponentModel.ISupportInitialize)(this.dsCommon)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gdAccFindGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTaxCalculationBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdAccFindGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gdTaxFindGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTaxFormBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gdTaxFindGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit5.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Bank)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TaxReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Customer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TaxTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ACCInformationTable)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
