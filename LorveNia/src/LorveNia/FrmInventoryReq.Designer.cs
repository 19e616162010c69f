namespace LorveNia
{
    public partial class FrmInventoryReq
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryReq));
            this.adbb = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adbo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NetAmtR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbu = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.NetAmtZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adba = new DevExpress.XtraGrid.GridControl();
            this.adaq = new System.Data.DataView();
            this.aczu = new LorveNia.dsInventory();
            this.adbc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adbd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adbi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbw = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adbj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbx = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adbk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adby = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adbl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfh = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.adea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.acwn = new System.Data.DataView();
            this.ukErrorProvider = new System.Windows.Forms.HelpProvider();
            this.aczi = new System.Windows.Forms.TabControl();
            this.aczj = new System.Windows.Forms.TabPage();
            this.aczk = new LorveNia.AccPanel();
            this.addm = new System.Windows.Forms.Panel();
            this.adez = new System.Windows.Forms.ComboBox();
            this.aczr = new System.Data.DataView();
            this.ades = new System.Windows.Forms.Button();
            this.aczm = new System.Windows.Forms.Label();
            this.adap = new System.Windows.Forms.Label();
            this.aczl = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.adan = new System.Windows.Forms.Label();
            this.aczn = new System.Windows.Forms.Label();
            this.adam = new System.Windows.Forms.Label();
            this.aczo = new System.Windows.Forms.Label();
            this.adal = new System.Windows.Forms.RadioButton();
            this.aczv = new System.Windows.Forms.DateTimePicker();
            this.adak = new System.Windows.Forms.RadioButton();
            this.adab = new System.Windows.Forms.CheckBox();
            this.adaj = new System.Windows.Forms.ComboBox();
            this.aczy = new System.Windows.Forms.Label();
            this.adai = new System.Windows.Forms.ComboBox();
            this.adaa = new System.Windows.Forms.Label();
            this.adah = new System.Windows.Forms.ComboBox();
            this.adac = new System.Windows.Forms.Label();
            this.adag = new System.Windows.Forms.ComboBox();
            this.adae = new System.Windows.Forms.DateTimePicker();
            this.adaf = new System.Windows.Forms.ComboBox();
            this.addj = new System.Windows.Forms.TextBox();
            this.addk = new System.Windows.Forms.Label();
            this.adca = new DevExpress.XtraGrid.GridControl();
            this.adcb = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adcc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfb = new LorveNia.RepositoryItemCustomGridLookUpEdit();
            this.adco = new System.Data.DataView();
            this.adfc = new LorveNia.CustomGridView();
            this.adfd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adcd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adce = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.adcf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adcg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.adch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adci = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.adcj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adck = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.adcl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adcm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adcn = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.addd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addf = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.adde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.adao = new System.Windows.Forms.ComboBox();
            this.adaw = new LorveNia.AccPanel();
            this.aded = new System.Windows.Forms.Button();
            this.adee = new System.Windows.Forms.TextBox();
            this.adef = new DevExpress.XtraGrid.GridControl();
            this.aczx = new System.Data.DataView();
            this.adeg = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adeh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adei = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adcs = new System.Data.DataView();
            this.adej = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adek = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.TaxAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aden = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.adeo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adfm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adeq = new System.Windows.Forms.Button();
            this.adax = new LorveNia.AccPanel();
            this.adct = new DevExpress.XtraGrid.GridControl();
            this.aday = new System.Data.DataView();
            this.adcu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adcv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adcw = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adcx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adcy = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adcz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adda = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.DiscAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.adaz = new System.Windows.Forms.Button();
            this.addn = new LorveNia.AccPanel();
            this.addo = new System.Windows.Forms.Button();
            this.addp = new System.Windows.Forms.Button();
            this.addq = new DevExpress.XtraGrid.GridControl();
            this.adeb = new System.Data.DataView();
            this.addr = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adds = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addt = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.addu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.adec = new System.Data.DataView();
            this.addw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BaseAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addy = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.addz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adad = new System.Windows.Forms.TabPage();
            this.adbz = new DevExpress.XtraEditors.SplitContainerControl();
            this.adey = new System.Windows.Forms.CheckBox();
            this.adat = new System.Windows.Forms.DateTimePicker();
            this.adas = new System.Windows.Forms.DateTimePicker();
            this.adau = new System.Windows.Forms.Label();
            this.adar = new System.Windows.Forms.Button();
            this.adav = new System.Windows.Forms.Label();
            this.aczq = new System.Data.DataView();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.aczs = new System.Data.DataView();
            this.aczt = new System.Data.DataView();
            this.aczw = new System.Data.DataView();
            this.aczz = new System.Data.DataView();
            this.dsInventoryR1 = new LorveNia.dsInventoryR();
            this.adcq = new System.Data.DataView();
            this.adcr = new System.Data.DataView();
            this.addl = new System.Data.DataView();
            this.ader = new System.Data.DataView();
            this.adet = new System.Data.DataView();
            this.adex = new System.Data.DataView();
            this.adfn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.adbb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adaq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acwn)).BeginInit();
            this.aczi.SuspendLayout();
            this.aczj.SuspendLayout();
            this.aczk.SuspendLayout();
            this.addm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aczr)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addf.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addg)).BeginInit();
            this.adaw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aden)).BeginInit();
            this.adax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addc)).BeginInit();
            this.addn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addy)).BeginInit();
            this.adad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adbz)).BeginInit();
            this.adbz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aczq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfn)).BeginInit();
            this.SuspendLayout();
            // 
            // 表格檢視物件 - adbb
            // 
            this.adbb.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.adbo,
            this.adbp,
            this.NetAmtR,
            this.adbr,
            this.adbs,
            this.NetAmtZ,
            this.addh,
            this.addi});
            this.adbb.GridControl = this.adba;
            this.adbb.Name = "adbb";
            this.adbb.OptionsBehavior.Editable = false;
            this.adbb.OptionsView.ShowGroupPanel = false;
            // 
            // 欄位物件 - adbo
            // 
            this.adbo.Caption = "需求條碼";
            this.adbo.FieldName = "RequisitionNo";
            this.adbo.Name = "adbo";
            this.adbo.Visible = true;
            this.adbo.VisibleIndex = 0;
            this.adbo.Width = 63;
            // 
            // 欄位物件 - adbp
            // 
            this.adbp.Caption = "股東名稱";
            this.adbp.FieldName = "Name";
            this.adbp.Name = "adbp";
            this.adbp.Visible = true;
            this.adbp.VisibleIndex = 1;
            this.adbp.Width = 175;
            // 
            // 欄位物件 - NetAmtR
            // 
            this.NetAmtR.Caption = "出貨倉庫";
            this.NetAmtR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.NetAmtR.FieldName = "OutWarehouse";
            this.NetAmtR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.NetAmtR.Name = "adbq";
            this.NetAmtR.Visible = true;
            this.NetAmtR.VisibleIndex = 2;
            this.NetAmtR.Width = 35;
            // 
            // 欄位物件 - adbr
            // 
            this.adbr.Caption = "進貨倉庫";
            this.adbr.DisplayFormat.FormatString = "n0";
            this.adbr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adbr.FieldName = "InWarehouse";
            this.adbr.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.adbr.Name = "adbr";
            this.adbr.Visible = true;
            this.adbr.VisibleIndex = 3;
            this.adbr.Width = 35;
            // 
            // 欄位物件 - adbs
            // 
            this.adbs.Caption = "單據日期";
            this.adbs.ColumnEdit = this.adbu;
            this.adbs.FieldName = "RequisitionDate";
            this.adbs.Name = "adbs";
            this.adbs.Visible = true;
            this.adbs.VisibleIndex = 4;
            this.adbs.Width = 35;
            // 
            // 控制器物件 - adbu
            // 
            this.adbu.AutoHeight = false;
            this.adbu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adbu.DisplayMember = "CurrName";
            this.adbu.Name = "adbu";
            this.adbu.NullText = "";
            this.adbu.ValueMember = "CurrID";
            // 
            // 欄位物件 - NetAmtZ
            // 
            this.NetAmtZ.Caption = "單據類別";
            this.NetAmtZ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.NetAmtZ.FieldName = "RequisitionType";
            this.NetAmtZ.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.NetAmtZ.Name = "adbt";
            this.NetAmtZ.Visible = true;
            this.NetAmtZ.VisibleIndex = 5;
            this.NetAmtZ.Width = 36;
            // 
            // 欄位物件 - addh
            // 
            this.addh.Caption = "匯率";
            this.addh.DisplayFormat.FormatString = "###,###,###,##0.0000_ ";
            this.addh.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.addh.FieldName = "Rate";
            this.addh.Name = "addh";
            // 
            // 欄位物件 - addi
            // 
            this.addi.Caption = "字軌編號";
            this.addi.FieldName = "TicketNo";
            this.addi.Name = "addi";
            // 
            // 元件物件 - adba
            // 
            this.adba.DataSource = this.adaq;
            this.adba.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.adbb;
            gridLevelNode1.RelationName = "RequisitionRelation";
            this.adba.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.adba.Location = new System.Drawing.Point(0, 0);
            this.adba.MainView = this.adbc;
            this.adba.Name = "adba";
            this.adba.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.adbu,
            this.adbv,
            this.adbw,
            this.adbx,
            this.adby,
            this.adfh});
            this.adba.Size = new System.Drawing.Size(694, 368);
            this.adba.TabIndex = 20;
            this.adba.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.adbc,
            this.adbb});
            // 
            // 資料視景物件 - adaq
            // 
            this.adaq.AllowDelete = false;
            this.adaq.Table = this.aczu.RequisitionR;
            // 
            // 資料來源物件 - aczu
            // 
            this.aczu.DataSetName = "dsInventory";
            this.aczu.Locale = new System.Globalization.CultureInfo("zh-TW");
            this.aczu.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // 表格檢視物件 - adbc
            // 
            this.adbc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.adbd,
            this.adbe,
            this.adbf,
            this.adbg,
            this.adbh,
            this.adbi,
            this.adbj,
            this.adbk,
            this.adbl,
            this.adfa,
            this.adbm,
            this.adbn,
            this.adfg});
            this.adbc.GridControl = this.adba;
            this.adbc.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.adbc.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "NetAmount", this.adbg, "{0:#,##0}")});
            this.adbc.Name = "adbc";
            this.adbc.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.adbc.OptionsDetail.ShowDetailTabs = false;
            this.adbc.OptionsPrint.ExpandAllDetails = true;
            this.adbc.OptionsPrint.PrintDetails = true;
            this.adbc.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.adbc.OptionsView.ShowFooter = true;
            this.adbc.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdvwReqI_PopupMenuShowing1);
            // 
            // 欄位物件 - adbd
            // 
            this.adbd.Caption = "序";
            this.adbd.FieldName = "RowNum";
            this.adbd.Name = "adbd";
            this.adbd.OptionsColumn.AllowEdit = false;
            this.adbd.Visible = true;
            this.adbd.VisibleIndex = 0;
            // 
            // 欄位物件 - adbe
            // 
            this.adbe.Caption = "料號";
            this.adbe.DisplayFormat.FormatString = "n0";
            this.adbe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.adbe.FieldName = "ProductNum";
            this.adbe.Name = "adbe";
            this.adbe.OptionsColumn.AllowEdit = false;
            this.adbe.Visible = true;
            this.adbe.VisibleIndex = 1;
            // 
            // 欄位物件 - adbf
            // 
            this.adbf.Caption = "品名";
            this.adbf.DisplayFormat.FormatString = "n0";
            this.adbf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.adbf.FieldName = "ProductNum_Name";
            this.adbf.Name = "adbf";
            this.adbf.OptionsColumn.AllowEdit = false;
            this.adbf.Visible = true;
            this.adbf.VisibleIndex = 2;
            // 
            // 欄位物件 - adbg
            // 
            this.adbg.Caption = "數量";
            this.adbg.DisplayFormat.FormatString = "###,###,###,##0.00_ ";
            this.adbg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adbg.FieldName = "Qty";
            this.adbg.GroupFormat.FormatString = "###,###,###,##0.00_ ";
            this.adbg.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adbg.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.adbg.Name = "adbg";
            this.adbg.OptionsColumn.AllowEdit = false;
            this.adbg.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", "{0:#,##0}")});
            this.adbg.Visible = true;
            this.adbg.VisibleIndex = 3;
            // 
            // 欄位物件 - adbh
            // 
            this.adbh.Caption = "單位";
            this.adbh.ColumnEdit = this.adbv;
            this.adbh.FieldName = "UnitNumber";
            this.adbh.Name = "adbh";
            this.adbh.OptionsColumn.AllowEdit = false;
            this.adbh.Visible = true;
            this.adbh.VisibleIndex = 4;
            // 
            // 控制器物件 - adbv
            // 
            this.adbv.AutoHeight = false;
            this.adbv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adbv.DisplayMember = "CurrName";
            this.adbv.Name = "adbv";
            this.adbv.NullText = "";
            this.adbv.ValueMember = "CurrID";
            // 
            // 欄位物件 - adbi
            // 
            this.adbi.Caption = "倉庫";
            this.adbi.ColumnEdit = this.adbw;
            this.adbi.FieldName = "Warehouse";
            this.adbi.Name = "adbi";
            this.adbi.OptionsColumn.AllowEdit = false;
            this.adbi.Visible = true;
            this.adbi.VisibleIndex = 5;
            // 
            // 控制器物件 - adbw
            // 
            this.adbw.AutoHeight = false;
            this.adbw.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adbw.DisplayMember = "CurrName";
            this.adbw.Name = "adbw";
            this.adbw.NullText = "";
            this.adbw.ValueMember = "CurrID";
            // 
            // 欄位物件 - adbj
            // 
            this.adbj.Caption = "專案";
            this.adbj.ColumnEdit = this.adbx;
            this.adbj.FieldName = "Project";
            this.adbj.Name = "adbj";
            this.adbj.OptionsColumn.AllowEdit = false;
            this.adbj.Visible = true;
            this.adbj.VisibleIndex = 6;
            // 
            // 控制器物件 - adbx
            // 
            this.adbx.AutoHeight = false;
            this.adbx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adbx.DisplayMember = "CurrName";
            this.adbx.Name = "adbx";
            this.adbx.NullText = "";
            this.adbx.ValueMember = "CurrID";
            // 
            // 欄位物件 - adbk
            // 
            this.adbk.Caption = "部門";
            this.adbk.ColumnEdit = this.adby;
            this.adbk.FieldName = "Dept";
            this.adbk.Name = "adbk";
            this.adbk.OptionsColumn.AllowEdit = false;
            this.adbk.Visible = true;
            this.adbk.VisibleIndex = 7;
            // 
            // 控制器物件 - adby
            // 
            this.adby.AutoHeight = false;
            this.adby.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adby.DisplayMember = "CurrName";
            this.adby.Name = "adby";
            this.adby.NullText = "";
            this.adby.ValueMember = "CurrID";
            // 
            // 欄位物件 - adbl
            // 
            this.adbl.Caption = "客戶訂單";
            this.adbl.FieldName = "DocNumber";
            this.adbl.Name = "adbl";
            this.adbl.OptionsColumn.AllowEdit = false;
            this.adbl.Visible = true;
            this.adbl.VisibleIndex = 8;
            // 
            // 欄位物件 - adfa
            // 
            this.adfa.Caption = "庫存數量";
            this.adfa.FieldName = "ProdQty";
            this.adfa.Name = "adfa";
            this.adfa.OptionsColumn.AllowEdit = false;
            this.adfa.Visible = true;
            this.adfa.VisibleIndex = 11;
            // 
            // 欄位物件 - adbm
            // 
            this.adbm.Caption = "備註";
            this.adbm.FieldName = "Remark";
            this.adbm.Name = "adbm";
            this.adbm.OptionsColumn.AllowEdit = false;
            this.adbm.Visible = true;
            this.adbm.VisibleIndex = 9;
            // 
            // 欄位物件 - adbn
            // 
            this.adbn.Caption = "客戶品號";
            this.adbn.FieldName = "CustomPN";
            this.adbn.Name = "adbn";
            this.adbn.OptionsColumn.AllowEdit = false;
            this.adbn.Visible = true;
            this.adbn.VisibleIndex = 10;
            // 
            // 欄位物件 - adfg
            // 
            this.adfg.Caption = "零件";
            this.adfg.ColumnEdit = this.adfh;
            this.adfg.FieldName = "Component";
            this.adfg.Name = "adfg";
            this.adfg.Visible = true;
            this.adfg.VisibleIndex = 12;
            // 
            // 控制器物件 - adfh
            // 
            this.adfh.AutoHeight = false;
            this.adfh.Name = "adfh";
            this.adfh.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.adfh.EditValueChanged += new System.EventHandler(this.FrmInventoryReq_Paint);
            // 
            // 欄位物件 - adea
            // 
            this.adea.Caption = "標記";
            this.adea.FieldName = "Selected";
            this.adea.Name = "adea";
            this.adea.OptionsColumn.ShowCaption = false;
            // 
            // acwn
            // 
            this.acwn.Table = this.aczu.RequisitionDetail;
            // 
            // 控制器物件 - aczi
            // 
            this.aczi.Controls.Add(this.aczj);
            this.aczi.Controls.Add(this.adad);
            this.aczi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aczi.Location = new System.Drawing.Point(0, 0);
            this.aczi.Name = "aczi";
            this.aczi.SelectedIndex = 0;
            this.aczi.Size = new System.Drawing.Size(702, 448);
            this.aczi.TabIndex = 0;
            this.aczi.TabStop = false;
            this.aczi.Click += new System.EventHandler(this.cmbItem_Changed);
            // 
            // 分頁物件 - aczj
            // 
            this.aczj.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.aczj.Controls.Add(this.aczk);
            this.aczj.Controls.Add(this.adaw);
            this.aczj.Controls.Add(this.adax);
            this.aczj.Controls.Add(this.addn);
            this.aczj.Location = new System.Drawing.Point(4, 27);
            this.aczj.Name = "aczj";
            this.aczj.Size = new System.Drawing.Size(694, 417);
            this.aczj.TabIndex = 0;
            this.aczj.Text = "需求單";
            this.aczj.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
            // 
            // 面板物件 - aczk
            // 
            this.aczk.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.aczk.Controls.Add(this.addm);
            this.aczk.Controls.Add(this.addj);
            this.aczk.Controls.Add(this.addk);
            this.aczk.Controls.Add(this.adca);
            this.aczk.Controls.Add(this.checkBox1);
            this.aczk.Controls.Add(this.adao);
            this.aczk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aczk.Location = new System.Drawing.Point(0, 0);
            this.aczk.Name = "aczk";
            this.aczk.Size = new System.Drawing.Size(694, 417);
            this.aczk.TabIndex = 0;
            // 
            // 面板物件 - addm
            // 
            this.addm.BackColor = System.Drawing.Color.Transparent;
            this.addm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addm.Controls.Add(this.adfn);
            this.addm.Controls.Add(this.adez);
            this.addm.Controls.Add(this.ades);
            this.addm.Controls.Add(this.aczm);
            this.addm.Controls.Add(this.adap);
            this.addm.Controls.Add(this.aczl);
            this.addm.Controls.Add(this.adan);
            this.addm.Controls.Add(this.aczn);
            this.addm.Controls.Add(this.adam);
            this.addm.Controls.Add(this.aczo);
            this.addm.Controls.Add(this.adal);
            this.addm.Controls.Add(this.aczv);
            this.addm.Controls.Add(this.adak);
            this.addm.Controls.Add(this.adab);
            this.addm.Controls.Add(this.adaj);
            this.addm.Controls.Add(this.aczy);
            this.addm.Controls.Add(this.adai);
            this.addm.Controls.Add(this.adaa);
            this.addm.Controls.Add(this.adah);
            this.addm.Controls.Add(this.adac);
            this.addm.Controls.Add(this.adag);
            this.addm.Controls.Add(this.adae);
            this.addm.Controls.Add(this.adaf);
            this.addm.Location = new System.Drawing.Point(17, 13);
            this.addm.Name = "addm";
            this.addm.Size = new System.Drawing.Size(657, 185);
            this.addm.TabIndex = 54;
            // 
            // 控制器物件 - adez
            // 
            this.adez.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aczr, "DepartmentID", true));
            this.adez.DropDownWidth = 180;
            this.adez.Location = new System.Drawing.Point(129, 152);
            this.adez.Name = "adez";
            this.adez.Size = new System.Drawing.Size(304, 26);
            this.adez.TabIndex = 5;
            this.adez.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.adez.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboItem_KeyDown);
            this.adez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.adez.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboItem_MouseDown);
            this.adez.Validated += new System.EventHandler(this.lookVendorCode_Validating);
            // 
            // 資料視景物件 - aczr
            // 
            this.aczr.Table = this.aczu.Requisition;
            // 
            // 控制器物件 - ades
            // 
            this.ades.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ades.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ades.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ades.Image = ((System.Drawing.Image)(resources.GetObject("ades.Image")));
            this.ades.Location = new System.Drawing.Point(606, 34);
            this.ades.MaximumSize = new System.Drawing.Size(29, 24);
            this.ades.MinimumSize = new System.Drawing.Size(0, 24);
            this.ades.Name = "ades";
            this.ades.Size = new System.Drawing.Size(29, 24);
            this.ades.TabIndex = 49;
            this.ades.TabStop = false;
            this.ades.UseVisualStyleBackColor = false;
            this.ades.Click += new System.EventHandler(this.lookTermType_EditValueChanged);
            // 
            // 標籤物件 - aczm
            // 
            this.aczm.Location = new System.Drawing.Point(6, 10);
            this.aczm.Name = "aczm";
            this.aczm.Size = new System.Drawing.Size(118, 20);
            this.aczm.TabIndex = 4;
            this.aczm.Text = "單號";
            this.aczm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 標籤物件 - adap
            // 
            this.adap.Location = new System.Drawing.Point(6, 151);
            this.adap.Name = "adap";
            this.adap.Size = new System.Drawing.Size(118, 20);
            this.adap.TabIndex = 48;
            this.adap.Text = "請購部門";
            this.adap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 控制器物件 - aczl
            // 
            this.aczl.ContextMenuStrip = this.contextMenuStrip1;
            this.aczl.DataSource = this.aczr;
            this.aczl.DisplayMember = "RequisitionNo";
            this.aczl.Location = new System.Drawing.Point(129, 8);
            this.aczl.MaxLength = 15;
            this.aczl.Name = "aczl";
            this.aczl.Size = new System.Drawing.Size(170, 26);
            this.aczl.TabIndex = 0;
            this.aczl.ValueMember = "RequisitionNo";
            this.aczl.SelectedIndexChanged += new System.EventHandler(this.RecordPosition_Changed);
            this.aczl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grcReg_KeyPress);
            this.aczl.Validating += new System.ComponentModel.CancelEventHandler(this.cmbNo_ValidateData);
            // 
            // 快顯功能表物件 - contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "单据";
            this.contextMenuStrip1.Size = new System.Drawing.Size(227, 52);
            // 
            // 功能表項目物件 - toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "bmiSend";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(226, 24);
            this.toolStripMenuItem1.Text = "發送單據...";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.lastNumberToolStripMenuItem_Click);
            // 
            // 功能表項目物件 - toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "bmiRun";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(226, 24);
            this.toolStripMenuItem2.Text = "執行已發送的單據...";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.lastNumberToolStripMenuItem1_Click);
            // 
            // 標籤物件 - adan
            // 
            this.adan.Location = new System.Drawing.Point(308, 92);
            this.adan.Name = "adan";
            this.adan.Size = new System.Drawing.Size(125, 20);
            this.adan.TabIndex = 46;
            this.adan.Text = "顧客訂單";
            this.adan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 標籤物件 - aczn
            // 
            this.aczn.Location = new System.Drawing.Point(6, 35);
            this.aczn.Name = "aczn";
            this.aczn.Size = new System.Drawing.Size(118, 20);
            this.aczn.TabIndex = 5;
            this.aczn.Text = "需求日期";
            this.aczn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 標籤物件 - adam
            // 
            this.adam.Location = new System.Drawing.Point(308, 63);
            this.adam.Name = "adam";
            this.adam.Size = new System.Drawing.Size(125, 20);
            this.adam.TabIndex = 45;
            this.adam.Text = "專案號碼";
            this.adam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 標籤物件 - aczo
            // 
            this.aczo.Location = new System.Drawing.Point(6, 91);
            this.aczo.Name = "aczo";
            this.aczo.Size = new System.Drawing.Size(118, 20);
            this.aczo.TabIndex = 7;
            this.aczo.Text = "申請人";
            this.aczo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton
            // 
            this.adal.Location = new System.Drawing.Point(520, 9);
            this.adal.Name = "adal";
            this.adal.Size = new System.Drawing.Size(131, 20);
            this.adal.TabIndex = 43;
            this.adal.Text = "未標記";
            this.adal.CheckedChanged += new System.EventHandler(this.rbInWard_CheckedChanged);
            this.adal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewBrw_MouseDown);
            // 
            // 日期選擇物件 - aczv
            // 
            this.aczv.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.aczv.Location = new System.Drawing.Point(129, 35);
            this.aczv.Name = "aczv";
            this.aczv.Size = new System.Drawing.Size(170, 26);
            this.aczv.TabIndex = 1;
            this.aczv.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.aczv.ValueChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.aczv.DropDown += new System.EventHandler(this.dtpItem_DropDown);
            this.aczv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpItem_KeyDown);
            this.aczv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.aczv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboItem_MouseDown);
            // 
            // RadioButton
            // 
            this.adak.Checked = true;
            this.adak.Location = new System.Drawing.Point(376, 9);
            this.adak.Name = "adak";
            this.adak.Size = new System.Drawing.Size(138, 20);
            this.adak.TabIndex = 0;
            this.adak.TabStop = true;
            this.adak.Text = "縮排檢視";
            this.adak.CheckedChanged += new System.EventHandler(this.rbInWard_CheckedChanged);
            this.adak.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewBrw_MouseDown);
            // 
            // 核取方塊物件 - adab
            // 
            this.adab.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.aczr, "ClosingCode", true));
            this.adab.ForeColor = System.Drawing.Color.Red;
            this.adab.Location = new System.Drawing.Point(507, 148);
            this.adab.Name = "adab";
            this.adab.Size = new System.Drawing.Size(100, 20);
            this.adab.TabIndex = 10;
            this.adab.TabStop = false;
            this.adab.Text = "結案碼";
            this.adab.CheckedChanged += new System.EventHandler(this.chkItem_CheckedChanged);
            this.adab.Enter += new System.EventHandler(this.chkItem_Enter);
            this.adab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkItem_KeyPress);
            this.adab.Leave += new System.EventHandler(this.chkItem_Leave);
            this.adab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkItem_MouseDown);
            // 
            // 控制器物件 - adaj
            // 
            this.adaj.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aczr, "Ref_No", true));
            this.adaj.DisplayMember = "CurrName";
            this.adaj.DropDownWidth = 300;
            this.adaj.Location = new System.Drawing.Point(439, 92);
            this.adaj.Name = "adaj";
            this.adaj.Size = new System.Drawing.Size(163, 26);
            this.adaj.TabIndex = 7;
            this.adaj.ValueMember = "CurrID";
            this.adaj.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.adaj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboItem_KeyDown);
            this.adaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.adaj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboItem_MouseDown);
            // 
            // 標籤物件 - aczy
            // 
            this.aczy.Location = new System.Drawing.Point(6, 121);
            this.aczy.Name = "aczy";
            this.aczy.Size = new System.Drawing.Size(118, 20);
            this.aczy.TabIndex = 15;
            this.aczy.Text = "備註";
            this.aczy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 控制器物件 - adai
            // 
            this.adai.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aczr, "Project", true));
            this.adai.DisplayMember = "CurrName";
            this.adai.DropDownWidth = 300;
            this.adai.Location = new System.Drawing.Point(439, 63);
            this.adai.Name = "adai";
            this.adai.Size = new System.Drawing.Size(163, 26);
            this.adai.TabIndex = 6;
            this.adai.ValueMember = "CurrID";
            this.adai.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.adai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboItem_KeyDown);
            this.adai.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.adai.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboItem_MouseDown);
            // 
            // 標籤物件 - adaa
            // 
            this.adaa.Location = new System.Drawing.Point(6, 63);
            this.adaa.Name = "adaa";
            this.adaa.Size = new System.Drawing.Size(118, 20);
            this.adaa.TabIndex = 33;
            this.adaa.Text = "請購日期";
            this.adaa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 控制器物件 - adah
            // 
            this.adah.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aczr, "DocNumber", true));
            this.adah.DisplayMember = "CurrName";
            this.adah.DropDownWidth = 300;
            this.adah.Location = new System.Drawing.Point(439, 35);
            this.adah.Name = "adah";
            this.adah.Size = new System.Drawing.Size(163, 26);
            this.adah.TabIndex = 5;
            this.adah.ValueMember = "CurrID";
            this.adah.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.adah.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboItem_KeyDown);
            this.adah.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.adah.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboItem_MouseDown);
            // 
            // 標籤物件 - adac
            // 
            this.adac.Location = new System.Drawing.Point(308, 36);
            this.adac.Name = "adac";
            this.adac.Size = new System.Drawing.Size(125, 20);
            this.adac.TabIndex = 35;
            this.adac.Text = "客戶訂單號碼";
            this.adac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 控制器物件 - adag
            // 
            this.adag.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aczr, "Remark", true));
            this.adag.DisplayMember = "CurrName";
            this.adag.Location = new System.Drawing.Point(129, 120);
            this.adag.Name = "adag";
            this.adag.Size = new System.Drawing.Size(170, 26);
            this.adag.TabIndex = 4;
            this.adag.ValueMember = "CurrID";
            this.adag.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.adag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboItem_KeyDown);
            this.adag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.adag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboItem_MouseDown);
            // 
            // 日期選擇物件 - adae
            // 
            this.adae.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.adae.Location = new System.Drawing.Point(129, 63);
            this.adae.Name = "adae";
            this.adae.Size = new System.Drawing.Size(170, 26);
            this.adae.TabIndex = 2;
            this.adae.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.adae.ValueChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.adae.DropDown += new System.EventHandler(this.dtpItem_DropDown);
            this.adae.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpItem_KeyDown);
            this.adae.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            // 
            // 控制器物件 - adaf
            // 
            this.adaf.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aczr, "Dept", true));
            this.adaf.DisplayMember = "CurrName";
            this.adaf.Location = new System.Drawing.Point(129, 92);
            this.adaf.Name = "adaf";
            this.adaf.Size = new System.Drawing.Size(170, 26);
            this.adaf.TabIndex = 3;
            this.adaf.ValueMember = "CurrID";
            this.adaf.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            this.adaf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboItem_KeyDown);
            this.adaf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.adaf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboItem_MouseDown);
            // 
            // 文字方塊物件 - addj
            // 
            this.addj.Location = new System.Drawing.Point(146, 379);
            this.addj.Name = "addj";
            this.addj.Size = new System.Drawing.Size(170, 26);
            this.addj.TabIndex = 53;
            this.addj.Enter += new System.EventHandler(this.ResetInputLanguage);
            this.addj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItem_KeyDown);
            this.addj.Leave += new System.EventHandler(this.OnBarcodeEntered);
            // 
            // 標籤物件 - addk
            // 
            this.addk.BackColor = System.Drawing.Color.Transparent;
            this.addk.Location = new System.Drawing.Point(18, 379);
            this.addk.Name = "addk";
            this.addk.Size = new System.Drawing.Size(123, 20);
            this.addk.TabIndex = 52;
            this.addk.Text = "請購申請人";
            this.addk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 元件物件 - adca
            // 
            this.adca.DataSource = this.acwn;
            this.adca.Location = new System.Drawing.Point(17, 204);
            this.adca.MainView = this.adcb;
            this.adca.Name = "adca";
            this.adca.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.adcg,
            this.adck,
            this.adci,
            this.adce,
            this.adcn,
            this.addf,
            this.addg,
            this.adfb});
            this.adca.Size = new System.Drawing.Size(657, 167);
            this.adca.TabIndex = 49;
            this.adca.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.adcb});
            // 
            // 表格檢視物件 - adcb
            // 
            this.adcb.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.adcc,
            this.adcd,
            this.adcf,
            this.adch,
            this.adcj,
            this.adcl,
            this.adcm,
            this.addd,
            this.adde});
            this.adcb.GridControl = this.adca;
            this.adcb.Name = "adcb";
            this.adcb.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.adcb.OptionsFilter.AllowFilterEditor = false;
            this.adcb.OptionsNavigation.EnterMoveNextColumn = true;
            this.adcb.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.adcb.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.adcb.OptionsView.RowAutoHeight = true;
            this.adcb.OptionsView.ShowFooter = true;
            this.adcb.OptionsView.ShowGroupPanel = false;
            this.adcb.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.adcb.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdvwReqI_PopupMenuShowing);
            // 
            // 欄位物件 - adcc
            // 
            this.adcc.Caption = "料號";
            this.adcc.ColumnEdit = this.adfb;
            this.adcc.FieldName = "ProductNum";
            this.adcc.Name = "adcc";
            this.adcc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adcc.OptionsFilter.AllowFilter = false;
            this.adcc.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.adcc.Visible = true;
            this.adcc.VisibleIndex = 0;
            this.adcc.Width = 135;
            // 
            // 控制器物件 - adfb
            // 
            this.adfb.AutoComplete = false;
            this.adfb.AutoHeight = false;
            this.adfb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adfb.DataSource = this.adco;
            this.adfb.DisplayMember = "ProductNum";
            this.adfb.Name = "adfb";
            this.adfb.NullText = "";
            this.adfb.PopupFormSize = new System.Drawing.Size(600, 250);
            this.adfb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.adfb.ValueMember = "ProductNum";
            this.adfb.View = this.adfc;
            this.adfb.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.OnItemLookUpProcessNewValue);
            this.adfb.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnItemLookUpQueryPopUp);
            this.adfb.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.comboBox1_CloseUp);
            this.adfb.Popup += new System.EventHandler(this.comboBox1_Popup);
            this.adfb.EditValueChanged += new System.EventHandler(this.comboBox1_EditValueChanged);
            this.adfb.DoubleClick += new System.EventHandler(this.OnIgnoredEvent);
            this.adfb.Enter += new System.EventHandler(this.comboBox1_TextChanged);
            this.adfb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
            this.adfb.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox1_Validating);
            // 
            // 資料視景物件 - adco
            // 
            this.adco.Table = this.aczu.Inventory;
            // 
            // 表格檢視物件 - adfc
            // 
            this.adfc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.adfd,
            this.adfe,
            this.adff});
            this.adfc.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.adfc.Name = "adfc";
            this.adfc.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.adfc.OptionsView.ShowGroupPanel = false;
            // 
            // 欄位物件 - adfd
            // 
            this.adfd.Caption = "料號";
            this.adfd.FieldName = "ProductNum";
            this.adfd.Name = "adfd";
            this.adfd.Visible = true;
            this.adfd.VisibleIndex = 0;
            this.adfd.Width = 160;
            // 
            // 欄位物件 - adfe
            // 
            this.adfe.Caption = "品名";
            this.adfe.FieldName = "ProductName";
            this.adfe.Name = "adfe";
            this.adfe.Visible = true;
            this.adfe.VisibleIndex = 1;
            this.adfe.Width = 416;
            // 
            // 欄位物件 - adff
            // 
            this.adff.Caption = "數量";
            this.adff.DisplayFormat.FormatString = "###,###,###,##0.00_ ";
            this.adff.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adff.FieldName = "Qty";
            this.adff.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.adff.Name = "adff";
            this.adff.Visible = true;
            this.adff.VisibleIndex = 2;
            this.adff.Width = 112;
            // 
            // 欄位物件 - adcd
            // 
            this.adcd.Caption = "品名";
            this.adcd.ColumnEdit = this.adce;
            this.adcd.FieldName = "ProductNum_Name";
            this.adcd.Name = "adcd";
            this.adcd.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adcd.OptionsFilter.AllowFilter = false;
            this.adcd.Visible = true;
            this.adcd.VisibleIndex = 1;
            this.adcd.Width = 244;
            // 
            // 控制器物件 - adce
            // 
            this.adce.AutoHeight = false;
            this.adce.Name = "adce";
            this.adce.EditValueChanged += new System.EventHandler(this.DetailChanged);
            // 
            // 欄位物件 - adcf
            // 
            this.adcf.Caption = "數量";
            this.adcf.ColumnEdit = this.adcg;
            this.adcf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adcf.FieldName = "Qty";
            this.adcf.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.adcf.Name = "adcf";
            this.adcf.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adcf.OptionsFilter.AllowFilter = false;
            this.adcf.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", "{0:#,###,##0}")});
            this.adcf.Visible = true;
            this.adcf.VisibleIndex = 2;
            this.adcf.Width = 71;
            // 
            // 控制器物件 - adcg
            // 
            this.adcg.AutoHeight = false;
            this.adcg.Name = "adcg";
            this.adcg.EditValueChanged += new System.EventHandler(this.gridView1_CellValueChanged);
            this.adcg.DoubleClick += new System.EventHandler(this.OnSelectDetailClick);
            this.adcg.Leave += new System.EventHandler(this.OnQtyValidated);
            // 
            // 欄位物件 - adch
            // 
            this.adch.Caption = "單位";
            this.adch.ColumnEdit = this.adci;
            this.adch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adch.FieldName = "UnitNumber";
            this.adch.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.adch.Name = "adch";
            this.adch.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adch.OptionsFilter.AllowFilter = false;
            this.adch.Width = 58;
            // 
            // 控制器物件 - adci
            // 
            this.adci.AutoHeight = false;
            this.adci.Name = "adci";
            this.adci.EditValueChanged += new System.EventHandler(this.gridView1_CellValueChanged);
            this.adci.Leave += new System.EventHandler(this.OnNetWeightValidated);
            // 
            // 欄位物件 - adcj
            // 
            this.adcj.Caption = "預交日";
            this.adcj.ColumnEdit = this.adck;
            this.adcj.DisplayFormat.FormatString = "###,###,###,##0.0000_ ";
            this.adcj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adcj.FieldName = "ExpectDate";
            this.adcj.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.adcj.Name = "adcj";
            this.adcj.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adcj.OptionsFilter.AllowFilter = false;
            this.adcj.Visible = true;
            this.adcj.VisibleIndex = 3;
            this.adcj.Width = 101;
            // 
            // 控制器物件 - adck
            // 
            this.adck.AutoHeight = false;
            this.adck.Name = "adck";
            this.adck.EditValueChanged += new System.EventHandler(this.gridView1_CellValueChanged);
            this.adck.Leave += new System.EventHandler(this.OnPackQtyValidated);
            // 
            // 欄位物件 - adcl
            // 
            this.adcl.Caption = "已交數量";
            this.adcl.DisplayFormat.FormatString = "###,###,###,##0.00_ ";
            this.adcl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adcl.FieldName = "deliveredqty";
            this.adcl.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.adcl.Name = "adcl";
            this.adcl.OptionsColumn.AllowEdit = false;
            this.adcl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adcl.OptionsFilter.AllowFilter = false;
            this.adcl.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "deliveredqty", "{0:#,###,##0}")});
            this.adcl.Visible = true;
            this.adcl.VisibleIndex = 4;
            this.adcl.Width = 116;
            // 
            // 欄位物件 - adcm
            // 
            this.adcm.Caption = "確認數量";
            this.adcm.ColumnEdit = this.adcn;
            this.adcm.FieldName = "Qty";
            this.adcm.Name = "adcm";
            this.adcm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adcm.OptionsFilter.AllowFilter = false;
            // 
            // 控制器物件 - adcn
            // 
            this.adcn.AutoHeight = false;
            this.adcn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.adcn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adcn.Name = "adcn";
            this.adcn.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemUnit_ButtonClick);
            this.adcn.EditValueChanged += new System.EventHandler(this.DetailChanged);
            this.adcn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboField1_KeyDown);
            this.adcn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboField1_KeyPress);
            // 
            // 欄位物件 - addd
            // 
            this.addd.Caption = "匯率";
            this.addd.ColumnEdit = this.addf;
            this.addd.DisplayFormat.FormatString = "###,###,###,##0.0000_ ";
            this.addd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.addd.FieldName = "Rate";
            this.addd.Name = "addd";
            // 
            // 控制器物件 - addf
            // 
            this.addf.AutoHeight = false;
            this.addf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.addf.Name = "addf";
            this.addf.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.addf.EditValueChanged += new System.EventHandler(this.DetailChanged);
            // 
            // 欄位物件 - adde
            // 
            this.adde.Caption = "序號";
            this.adde.ColumnEdit = this.addg;
            this.adde.FieldName = "RowID";
            this.adde.Name = "adde";
            // 
            // 控制器物件 - addg
            // 
            this.addg.AutoHeight = false;
            this.addg.Name = "addg";
            this.addg.EditValueChanged += new System.EventHandler(this.DetailChanged);
            // 
            // 核取方塊物件 - checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(383, 381);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(114, 20);
            this.checkBox1.TabIndex = 46;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "請購單或單身";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.Visible = false;
            // 
            // 控制器物件 - adao
            // 
            this.adao.DisplayMember = "CurrName";
            this.adao.DropDownWidth = 250;
            this.adao.ForeColor = System.Drawing.Color.Blue;
            this.adao.Location = new System.Drawing.Point(511, 379);
            this.adao.Name = "adao";
            this.adao.Size = new System.Drawing.Size(163, 26);
            this.adao.TabIndex = 45;
            this.adao.TabStop = false;
            this.adao.ValueMember = "CurrID";
            // 
            // 分頁物件 - adaw
            // 
            this.adaw.Controls.Add(this.aded);
            this.adaw.Controls.Add(this.adee);
            this.adaw.Controls.Add(this.adef);
            this.adaw.Controls.Add(this.adeq);
            this.adaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adaw.Location = new System.Drawing.Point(0, 0);
            this.adaw.Name = "adaw";
            this.adaw.Size = new System.Drawing.Size(694, 417);
            this.adaw.TabIndex = 1;
            // 
            // 控制器物件 - aded
            // 
            this.aded.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.aded.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.aded.Location = new System.Drawing.Point(415, 11);
            this.aded.Name = "aded";
            this.aded.Size = new System.Drawing.Size(156, 26);
            this.aded.TabIndex = 23;
            this.aded.TabStop = false;
            this.aded.Text = "條碼不重覆檢查";
            this.aded.UseVisualStyleBackColor = false;
            this.aded.Click += new System.EventHandler(this.btnRestoreSerial_Click);
            // 
            // 文字方塊物件 - adee
            // 
            this.adee.Location = new System.Drawing.Point(325, 11);
            this.adee.Name = "adee";
            this.adee.ReadOnly = true;
            this.adee.Size = new System.Drawing.Size(68, 26);
            this.adee.TabIndex = 22;
            this.adee.TabStop = false;
            this.adee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.adee.Visible = false;
            // 
            // 元件物件 - adef
            // 
            this.adef.DataSource = this.aczx;
            this.adef.Location = new System.Drawing.Point(32, 47);
            this.adef.MainView = this.adeg;
            this.adef.Name = "adef";
            this.adef.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.adek,
            this.adei,
            this.aden});
            this.adef.Size = new System.Drawing.Size(630, 352);
            this.adef.TabIndex = 21;
            this.adef.TabStop = false;
            this.adef.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.adeg});
            // 
            // 資料視景物件 - aczx
            // 
            this.aczx.Table = this.aczu.InventorySerial;
            // 
            // 表格檢視物件 - adeg
            // 
            this.adeg.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.adeh,
            this.adej,
            this.TaxAmt,
            this.adem,
            this.adeo,
            this.adep,
            this.adfi,
            this.adfj,
            this.adfk,
            this.adfl,
            this.adfm});
            this.adeg.GridControl = this.adef;
            this.adeg.Name = "adeg";
            this.adeg.NewItemRowText = "新增一列";
            this.adeg.OptionsNavigation.AutoFocusNewRow = true;
            this.adeg.OptionsNavigation.EnterMoveNextColumn = true;
            this.adeg.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.adeg.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.adeg.OptionsView.ShowFooter = true;
            this.adeg.OptionsView.ShowGroupPanel = false;
            this.adeg.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvSerial_RowCellStyle);
            this.adeg.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvSerial_CustomSummaryCalculate);
            // 
            // 欄位物件 - adeh
            // 
            this.adeh.Caption = "條碼";
            this.adeh.ColumnEdit = this.adei;
            this.adeh.FieldName = "Serial";
            this.adeh.Name = "adeh";
            this.adeh.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Serial", "", "{0:#,##0}")});
            this.adeh.Visible = true;
            this.adeh.VisibleIndex = 1;
            this.adeh.Width = 107;
            // 
            // 控制器物件 - adei
            // 
            this.adei.AutoHeight = false;
            this.adei.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adei.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Serial", "Serial")});
            this.adei.DataSource = this.adcs;
            this.adei.DisplayMember = "Serial";
            this.adei.Name = "adei";
            this.adei.NullText = "";
            this.adei.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.adei.ShowHeader = false;
            this.adei.ValueMember = "Serial";
            this.adei.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.repSerial_Closed);
            this.adei.EditValueChanged += new System.EventHandler(this.DetailEditing);
            this.adei.Enter += new System.EventHandler(this.repSerial_EditValueChanged);
            this.adei.Leave += new System.EventHandler(this.repSerial_Leave);
            // 
            // 資料視景物件 - adcs
            // 
            this.adcs.Sort = "Serial";
            this.adcs.Table = this.aczu.InventorySerial1;
            // 
            // 欄位物件 - adej
            // 
            this.adej.Caption = "料號";
            this.adej.ColumnEdit = this.adek;
            this.adej.FieldName = "ProductNum";
            this.adej.Name = "adej";
            this.adej.OptionsColumn.AllowFocus = false;
            this.adej.OptionsColumn.ReadOnly = true;
            this.adej.Visible = true;
            this.adej.VisibleIndex = 2;
            this.adej.Width = 107;
            // 
            // 控制器物件 - adek
            // 
            this.adek.AutoHeight = false;
            this.adek.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adek.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 50, "Name")});
            this.adek.DisplayMember = "Name";
            this.adek.Name = "adek";
            this.adek.NullText = "";
            this.adek.ValueMember = "ID";
            // 
            // 欄位物件 - TaxAmt
            // 
            this.TaxAmt.Caption = "數量";
            this.TaxAmt.FieldName = "Qty";
            this.TaxAmt.Name = "adel";
            this.TaxAmt.OptionsColumn.AllowFocus = false;
            this.TaxAmt.OptionsColumn.ReadOnly = true;
            this.TaxAmt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Qty", "{0:#,###,###,##0.00}", "{0:#,##0}")});
            this.TaxAmt.Visible = true;
            this.TaxAmt.VisibleIndex = 3;
            this.TaxAmt.Width = 107;
            // 
            // 欄位物件 - adem
            // 
            this.adem.Caption = "已交數量";
            this.adem.ColumnEdit = this.aden;
            this.adem.FieldName = "deliveredqty";
            this.adem.Name = "adem";
            this.adem.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adem.OptionsColumn.ShowCaption = false;
            this.adem.Visible = true;
            this.adem.VisibleIndex = 0;
            this.adem.Width = 68;
            // 
            // 控制器物件 - aden
            // 
            this.aden.AutoHeight = false;
            this.aden.Name = "aden";
            this.aden.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.aden.EditValueChanged += new System.EventHandler(this.repCheck_CheckedChanged);
            // 
            // 欄位物件 - adeo
            // 
            this.adeo.Caption = "預交日";
            this.adeo.DisplayFormat.FormatString = "###,###,###,##0.0000_ ";
            this.adeo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.adeo.FieldName = "ExpectDate";
            this.adeo.Name = "adeo";
            this.adeo.Visible = true;
            this.adeo.VisibleIndex = 4;
            this.adeo.Width = 107;
            // 
            // 欄位物件 - adep
            // 
            this.adep.Caption = "單位";
            this.adep.DisplayFormat.FormatString = "###,###,###,##0.0000_ ";
            this.adep.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.adep.FieldName = "UnitNumber";
            this.adep.Name = "adep";
            this.adep.Visible = true;
            this.adep.VisibleIndex = 5;
            this.adep.Width = 113;
            // 
            // 欄位物件 - adfi
            // 
            this.adfi.Caption = "QC 狀態";
            this.adfi.FieldName = "QCState";
            this.adfi.Name = "adfi";
            this.adfi.Visible = true;
            this.adfi.VisibleIndex = 6;
            // 
            // 欄位物件 - adfj
            // 
            this.adfj.Caption = "LocationID";
            this.adfj.FieldName = "LocationID";
            this.adfj.Name = "adfj";
            this.adfj.Visible = true;
            this.adfj.VisibleIndex = 7;
            // 
            // 欄位物件 - adfk
            // 
            this.adfk.Caption = "已輸出次數";
            this.adfk.FieldName = "NumberOfSPPrints";
            this.adfk.Name = "adfk";
            this.adfk.Visible = true;
            this.adfk.VisibleIndex = 8;
            // 
            // 欄位物件 - adfl
            // 
            this.adfl.Caption = "覆判次數";
            this.adfl.FieldName = "CheckTimes";
            this.adfl.Name = "adfl";
            this.adfl.Visible = true;
            this.adfl.VisibleIndex = 9;
            // 
            // 欄位物件 - adfm
            // 
            this.adfm.Caption = "品質原因";
            this.adfm.FieldName = "QualityReason";
            this.adfm.Name = "adfm";
            this.adfm.Visible = true;
            this.adfm.VisibleIndex = 10;
            // 
            // 控制器物件 - adeq
            // 
            this.adeq.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.adeq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adeq.Location = new System.Drawing.Point(577, 11);
            this.adeq.Name = "adeq";
            this.adeq.Size = new System.Drawing.Size(85, 26);
            this.adeq.TabIndex = 20;
            this.adeq.TabStop = false;
            this.adeq.Text = "自動編號";
            this.adeq.UseVisualStyleBackColor = false;
            this.adeq.Click += new System.EventHandler(this.btnSerialOK_Click);
            // 
            // 分頁物件 - adax
            // 
            this.adax.Controls.Add(this.adct);
            this.adax.Controls.Add(this.adaz);
            this.adax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adax.Location = new System.Drawing.Point(0, 0);
            this.adax.Name = "adax";
            this.adax.Size = new System.Drawing.Size(694, 417);
            this.adax.TabIndex = 2;
            // 
            // 元件物件 - adct
            // 
            this.adct.DataSource = this.aday;
            this.adct.Location = new System.Drawing.Point(101, 58);
            this.adct.MainView = this.adcu;
            this.adct.Name = "adct";
            this.adct.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.adcw,
            this.adcy,
            this.adda,
            this.addc});
            this.adct.Size = new System.Drawing.Size(499, 336);
            this.adct.TabIndex = 5;
            this.adct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.adcu});
            // 
            // 資料視景物件 - aday
            // 
            this.aday.Table = this.aczu.InventoryCS;
            // 
            // 表格檢視物件 - adcu
            // 
            this.adcu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.adcv,
            this.adcx,
            this.adcz,
            this.DiscAmt});
            this.adcu.GridControl = this.adct;
            this.adcu.Name = "adcu";
            this.adcu.OptionsNavigation.EnterMoveNextColumn = true;
            this.adcu.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.adcu.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.adcu.OptionsView.ShowGroupPanel = false;
            // 
            // 欄位物件 - adcv
            // 
            this.adcv.Caption = "來源號";
            this.adcv.ColumnEdit = this.adcw;
            this.adcv.FieldName = "DocNumber";
            this.adcv.Name = "adcv";
            this.adcv.Visible = true;
            this.adcv.VisibleIndex = 0;
            // 
            // 控制器物件 - adcw
            // 
            this.adcw.AutoHeight = false;
            this.adcw.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adcw.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 50, "Name")});
            this.adcw.DisplayMember = "Name";
            this.adcw.Name = "adcw";
            this.adcw.NullText = "";
            this.adcw.ValueMember = "ID";
            this.adcw.EditValueChanged += new System.EventHandler(this.DetailEditing);
            // 
            // 欄位物件 - adcx
            // 
            this.adcx.Caption = "料況";
            this.adcx.ColumnEdit = this.adcy;
            this.adcx.FieldName = "MoveCode";
            this.adcx.Name = "adcx";
            this.adcx.Visible = true;
            this.adcx.VisibleIndex = 1;
            // 
            // 控制器物件 - adcy
            // 
            this.adcy.AutoHeight = false;
            this.adcy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adcy.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 50, "Name")});
            this.adcy.DisplayMember = "Name";
            this.adcy.Name = "adcy";
            this.adcy.NullText = "";
            this.adcy.ValueMember = "ID";
            this.adcy.EditValueChanged += new System.EventHandler(this.DetailEditing);
            // 
            // 欄位物件 - adcz
            // 
            this.adcz.Caption = "合約";
            this.adcz.ColumnEdit = this.adda;
            this.adcz.FieldName = "ContractID";
            this.adcz.Name = "adcz";
            this.adcz.Visible = true;
            this.adcz.VisibleIndex = 2;
            // 
            // 控制器物件 - adda
            // 
            this.adda.AutoHeight = false;
            this.adda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.adda.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 50, "Name")});
            this.adda.DisplayMember = "Name";
            this.adda.Name = "adda";
            this.adda.NullText = "";
            this.adda.ValueMember = "ID";
            this.adda.EditValueChanged += new System.EventHandler(this.DetailEditing);
            // 
            // 欄位物件 - DiscAmt
            // 
            this.DiscAmt.Caption = "匯率";
            this.DiscAmt.ColumnEdit = this.addc;
            this.DiscAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.DiscAmt.FieldName = "Rate";
            this.DiscAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.DiscAmt.Name = "addb";
            this.DiscAmt.Visible = true;
            this.DiscAmt.VisibleIndex = 3;
            // 
            // 控制器物件 - addc
            // 
            this.addc.AutoHeight = false;
            this.addc.Name = "addc";
            this.addc.EditValueChanged += new System.EventHandler(this.DetailEditing);
            // 
            // 控制器物件 - adaz
            // 
            this.adaz.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.adaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adaz.Location = new System.Drawing.Point(519, 27);
            this.adaz.Name = "adaz";
            this.adaz.Size = new System.Drawing.Size(81, 25);
            this.adaz.TabIndex = 2;
            this.adaz.Text = "批次輸入";
            this.adaz.UseVisualStyleBackColor = false;
            this.adaz.Click += new System.EventHandler(this.btnGoodsItemAdd_Click);
            // 
            // 分頁物件 - addn
            // 
            this.addn.Controls.Add(this.addo);
            this.addn.Controls.Add(this.addp);
            this.addn.Controls.Add(this.addq);
            this.addn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addn.Location = new System.Drawing.Point(0, 0);
            this.addn.Name = "addn";
            this.addn.Size = new System.Drawing.Size(694, 417);
            this.addn.TabIndex = 4;
            // 
            // 控制器物件 - addo
            // 
            this.addo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.addo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addo.Location = new System.Drawing.Point(371, 10);
            this.addo.Name = "addo";
            this.addo.Size = new System.Drawing.Size(199, 26);
            this.addo.TabIndex = 18;
            this.addo.TabStop = false;
            this.addo.Text = "條碼不重覆檢查";
            this.addo.UseVisualStyleBackColor = false;
            this.addo.Click += new System.EventHandler(this.OnResetSerialClick);
            // 
            // 控制器物件 - addp
            // 
            this.addp.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.addp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addp.Location = new System.Drawing.Point(587, 10);
            this.addp.Name = "addp";
            this.addp.Size = new System.Drawing.Size(87, 26);
            this.addp.TabIndex = 17;
            this.addp.TabStop = false;
            this.addp.Text = "自動編號";
            this.addp.UseVisualStyleBackColor = false;
            this.addp.Click += new System.EventHandler(this.OnSerialPanelClose);
            // 
            // 元件物件 - addq
            // 
            this.addq.DataSource = this.adeb;
            this.addq.Location = new System.Drawing.Point(20, 42);
            this.addq.MainView = this.addr;
            this.addq.Name = "addq";
            this.addq.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.addy,
            this.addt,
            this.addv});
            this.addq.Size = new System.Drawing.Size(654, 359);
            this.addq.TabIndex = 16;
            this.addq.TabStop = false;
            this.addq.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.addr});
            // 
            // 資料視景物件 - adeb
            // 
            this.adeb.Table = this.aczu.InventorySerialQDetail;
            // 
            // 表格檢視物件 - addr
            // 
            this.addr.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.adds,
            this.addu,
            this.addw,
            this.BaseAmt,
            this.addz,
            this.adea});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition1.Appearance.BackColor2 = System.Drawing.Color.White;
            styleFormatCondition1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.adea;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.addr.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.addr.GridControl = this.addq;
            this.addr.Name = "addr";
            this.addr.NewItemRowText = "新增一列";
            this.addr.OptionsNavigation.AutoFocusNewRow = true;
            this.addr.OptionsNavigation.EnterMoveNextColumn = true;
            this.addr.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.addr.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.addr.OptionsView.ShowFooter = true;
            this.addr.OptionsView.ShowGroupPanel = false;
            // 
            // 欄位物件 - adds
            // 
            this.adds.ColumnEdit = this.addt;
            this.adds.FieldName = "Selected";
            this.adds.Name = "adds";
            this.adds.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.adds.OptionsColumn.ShowCaption = false;
            this.adds.Visible = true;
            this.adds.VisibleIndex = 0;
            this.adds.Width = 60;
            // 
            // 控制器物件 - addt
            // 
            this.addt.AutoHeight = false;
            this.addt.Name = "addt";
            this.addt.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.addt.EditValueChanged += new System.EventHandler(this.ch_Wholesale_CheckedChanged);
            this.addt.Enter += new System.EventHandler(this.gridView1_ShowingEditor);
            this.addt.Leave += new System.EventHandler(this.gridView1_LostFocus);
            // 
            // 欄位物件 - addu
            // 
            this.addu.Caption = "料號";
            this.addu.ColumnEdit = this.addv;
            this.addu.FieldName = "ProductNum";
            this.addu.Name = "addu";
            this.addu.Visible = true;
            this.addu.VisibleIndex = 1;
            this.addu.Width = 196;
            // 
            // 控制器物件 - addv
            // 
            this.addv.AutoHeight = false;
            this.addv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.addv.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ProductNum", "料號", 52, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.addv.DataSource = this.adec;
            this.addv.DisplayMember = "ProductNum";
            this.addv.Name = "addv";
            this.addv.NullText = "";
            this.addv.ShowHeader = false;
            this.addv.ValueMember = "ProductNum";
            this.addv.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.gridView1_HiddenEditor);
            this.addv.EditValueChanged += new System.EventHandler(this.DetailEditing);
            this.addv.Enter += new System.EventHandler(this.OnSerialCellChanged);
            this.addv.Leave += new System.EventHandler(this.OnSerialRowLeave);
            // 
            // 資料視景物件 - adec
            // 
            this.adec.Sort = "ProductNum";
            this.adec.Table = this.aczu.InventorySerialQ1;
            // 
            // 欄位物件 - addw
            // 
            this.addw.Caption = "料號";
            this.addw.FieldName = "ProductNum";
            this.addw.Name = "addw";
            this.addw.OptionsColumn.AllowEdit = false;
            this.addw.OptionsColumn.AllowFocus = false;
            this.addw.OptionsColumn.ReadOnly = true;
            // 
            // 欄位物件 - BaseAmt
            // 
            this.BaseAmt.Caption = "數量";
            this.BaseAmt.ColumnEdit = this.addy;
            this.BaseAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BaseAmt.FieldName = "Qty";
            this.BaseAmt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.BaseAmt.Name = "addx";
            this.BaseAmt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.BaseAmt.Visible = true;
            this.BaseAmt.VisibleIndex = 2;
            this.BaseAmt.Width = 187;
            // 
            // 控制器物件 - addy
            // 
            this.addy.AutoHeight = false;
            this.addy.Name = "addy";
            this.addy.EditValueChanged += new System.EventHandler(this.DetailEditing);
            // 
            // 欄位物件 - addz
            // 
            this.addz.Caption = "庫存數";
            this.addz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.addz.FieldName = "InventoryQty";
            this.addz.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.addz.Name = "addz";
            this.addz.OptionsColumn.AllowEdit = false;
            this.addz.OptionsColumn.AllowFocus = false;
            this.addz.OptionsColumn.ReadOnly = true;
            this.addz.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.addz.Visible = true;
            this.addz.VisibleIndex = 3;
            this.addz.Width = 190;
            // 
            // 分頁物件 - adad
            // 
            this.adad.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.adad.Controls.Add(this.adbz);
            this.adad.Location = new System.Drawing.Point(4, 25);
            this.adad.Name = "adad";
            this.adad.Size = new System.Drawing.Size(694, 419);
            this.adad.TabIndex = 1;
            this.adad.Text = "查詢";
            this.adad.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
            // 
            // 控制器物件 - adbz
            // 
            this.adbz.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.adbz.Appearance.Options.UseBackColor = true;
            this.adbz.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.adbz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adbz.Horizontal = false;
            this.adbz.Location = new System.Drawing.Point(0, 0);
            this.adbz.Name = "adbz";
            this.adbz.Panel1.Controls.Add(this.adey);
            this.adbz.Panel1.Controls.Add(this.adat);
            this.adbz.Panel1.Controls.Add(this.adas);
            this.adbz.Panel1.Controls.Add(this.adau);
            this.adbz.Panel1.Controls.Add(this.adar);
            this.adbz.Panel1.Controls.Add(this.adav);
            this.adbz.Panel1.Text = "Panel1";
            this.adbz.Panel2.Controls.Add(this.adba);
            this.adbz.Panel2.Text = "Panel2";
            this.adbz.Size = new System.Drawing.Size(694, 417);
            this.adbz.SplitterPosition = 44;
            this.adbz.TabIndex = 21;
            this.adbz.Text = "splitContainerControl1";
            // 
            // 核取方塊物件 - adey
            // 
            this.adey.Location = new System.Drawing.Point(562, 11);
            this.adey.Name = "adey";
            this.adey.Size = new System.Drawing.Size(125, 21);
            this.adey.TabIndex = 20;
            this.adey.Text = "請購日期";
            this.adey.UseVisualStyleBackColor = true;
            // 
            // 日期選擇物件 - adat
            // 
            this.adat.Location = new System.Drawing.Point(358, 10);
            this.adat.Name = "adat";
            this.adat.Size = new System.Drawing.Size(163, 26);
            this.adat.TabIndex = 15;
            // 
            // 日期選擇物件 - adas
            // 
            this.adas.Location = new System.Drawing.Point(101, 10);
            this.adas.Name = "adas";
            this.adas.Size = new System.Drawing.Size(163, 26);
            this.adas.TabIndex = 16;
            // 
            // 標籤物件 - adau
            // 
            this.adau.BackColor = System.Drawing.Color.Transparent;
            this.adau.Location = new System.Drawing.Point(276, 12);
            this.adau.Name = "adau";
            this.adau.Size = new System.Drawing.Size(78, 20);
            this.adau.TabIndex = 19;
            this.adau.Text = "查詢日期";
            this.adau.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 控制器物件 - adar
            // 
            this.adar.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.adar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adar.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.adar.Image = ((System.Drawing.Image)(resources.GetObject("adar.Image")));
            this.adar.Location = new System.Drawing.Point(527, 11);
            this.adar.MaximumSize = new System.Drawing.Size(29, 24);
            this.adar.Name = "adar";
            this.adar.Size = new System.Drawing.Size(29, 24);
            this.adar.TabIndex = 17;
            this.adar.UseVisualStyleBackColor = false;
            this.adar.Click += new System.EventHandler(this.miCreateLot_Click);
            // 
            // 標籤物件 - adav
            // 
            this.adav.BackColor = System.Drawing.Color.Transparent;
            this.adav.Location = new System.Drawing.Point(14, 11);
            this.adav.Name = "adav";
            this.adav.Size = new System.Drawing.Size(83, 20);
            this.adav.TabIndex = 18;
            this.adav.Text = "查詢單號";
            this.adav.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // 資料視景物件 - aczq
            // 
            this.aczq.AllowDelete = false;
            this.aczq.AllowEdit = false;
            this.aczq.AllowNew = false;
            this.aczq.Sort = "ProductNum";
            this.aczq.Table = this.aczu.Inventory;
            // 
            // 資料來源物件 - dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("zh-TW");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // 資料視景物件 - aczs
            // 
            this.aczs.AllowDelete = false;
            this.aczs.AllowEdit = false;
            this.aczs.AllowNew = false;
            this.aczs.RowFilter = "ItemNo = \'08\'";
            this.aczs.Sort = "ID";
            this.aczs.Table = this.dsCommon1.MiscTable;
            // 
            // 資料視景物件 - aczt
            // 
            this.aczt.AllowDelete = false;
            this.aczt.AllowEdit = false;
            this.aczt.AllowNew = false;
            this.aczt.RowFilter = "ItemNo = \'07\'";
            this.aczt.Sort = "ID";
            this.aczt.Table = this.dsCommon1.MiscTable;
            // 
            // 資料視景物件 - aczw
            // 
            this.aczw.Table = this.aczu.SOReport;
            // 
            // 資料視景物件 - aczz
            // 
            this.aczz.Table = this.aczu.PurchaseDetailLog;
            // 
            // 資料來源物件 - dsInventoryR1
            // 
            this.dsInventoryR1.DataSetName = "dsInventoryR";
            this.dsInventoryR1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // 資料視景物件 - adcq
            // 
            this.adcq.Table = this.dsInventoryR1.InventoryOrderR;
            // 
            // 資料視景物件 - adcr
            // 
            this.adcr.Table = this.dsInventoryR1.InventoryOrderDetailR;
            // 
            // 資料視景物件 - addl
            // 
            this.addl.Sort = "RowID";
            this.addl.Table = this.aczu.RequisitionDetail;
            // 
            // 資料視景物件 - ader
            // 
            this.ader.Table = this.aczu.InventorySerial1;
            // 
            // 資料視景物件 - adet
            // 
            this.adet.Sort = "Serial";
            this.adet.Table = this.aczu.InventorySerial2;
            // 
            // 資料視景物件 - adex
            // 
            this.adex.Table = this.aczu.RequisitionDetailR;
            // 
            // 圖片方塊物件 - adfn
            // 
            this.adfn.ErrorImage = null;
            this.adfn.Image = ((System.Drawing.Image)(resources.GetObject("adfn.Image")));
            this.adfn.Location = new System.Drawing.Point(609, 63);
            this.adfn.MaximumSize = new System.Drawing.Size(26, 26);
            this.adfn.Name = "adfn";
            this.adfn.Size = new System.Drawing.Size(26, 26);
            this.adfn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.adfn.TabIndex = 72;
            this.adfn.TabStop = false;
            this.adfn.Visible = false;
            // 
            // 表單物件
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(702, 448);
            this.Controls.Add(this.aczi);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ukErrorProvider.SetHelpKeyword(this, "Q1110");
            this.ukErrorProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "tsfrmReq";
            this.ukErrorProvider.SetShowHelp(this, true);
            this.Tag = "";
            this.Text = "請購單維護";
            this.Activated += new System.EventHandler(this.FrmInventoryReq_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmInventoryReq_Closed);
            this.Load += new System.EventHandler(this.FrmInventoryReq_Load);
            this.Shown += new System.EventHandler(this.ControlsResize);
            this.ResizeEnd += new System.EventHandler(this.ControlsInVisible);
            this.BackColorChanged += new System.EventHandler(this.ToolBar_Click);
            this.Enter += new System.EventHandler(this.FrmInventoryReq_Activated);
            this.Move += new System.EventHandler(this.ControlsVisibleMaximize);
            ((System.ComponentModel.ISupportInitialize)(this.adbb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adaq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adbx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acwn)).EndInit();
            this.aczi.ResumeLayout(false);
            this.aczj.ResumeLayout(false);
            this.aczk.ResumeLayout(false);
            this.aczk.PerformLayout();
            this.addm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aczr)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addf.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addg)).EndInit();
            this.adaw.ResumeLayout(false);
            this.adaw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aden)).EndInit();
            this.adax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addc)).EndInit();
            this.addn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addy)).EndInit();
            this.adad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adbz)).EndInit();
            this.adbz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aczq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aczz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adcr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adfn)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
