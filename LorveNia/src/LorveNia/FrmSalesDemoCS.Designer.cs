namespace LorveNia {
    
    
    public partial class FrmSalesDemoCS : MDIForm {
        
        /// <summary>
        /// 設計工具所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.puf = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesDemoCS));
            this.ppy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ppz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ppu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ppv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ppw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ppx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ppt = new DevExpress.XtraGrid.GridControl();
            this.ppb = new System.Data.DataView();
            this.pnf = new LorveNia.dsInventory();
            this.pqc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqi = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pqj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqk = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pql = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqm = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.piv = new System.Data.DataView();
            this.pmq = new System.Windows.Forms.HelpProvider();
            this.pmr = new System.Windows.Forms.TabControl();
            this.pms = new System.Windows.Forms.TabPage();
            this.pmu = new LorveNia.AccPanel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.picChai = new System.Windows.Forms.PictureBox();
            this.psx = new LorveNia.bk();
            this.pnb = new System.Data.DataView();
            this.pnc = new System.Data.DataView();
            this.pmv = new LorveNia.dsCommon();
            this.ptg = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.psy = new System.Windows.Forms.Button();
            this.pte = new System.Windows.Forms.Label();
            this.ptk = new System.Windows.Forms.DateTimePicker();
            this.ptd = new System.Windows.Forms.CheckBox();
            this.psz = new System.Windows.Forms.ListBox();
            this.ptf = new System.Windows.Forms.Label();
            this.ptj = new System.Windows.Forms.Label();
            this.ptc = new System.Windows.Forms.DateTimePicker();
            this.pta = new System.Windows.Forms.Button();
            this.pth = new System.Windows.Forms.ComboBox();
            this.pue = new System.Windows.Forms.ContextMenuStrip(this.puf);
            this.pvj = new System.Windows.Forms.ToolStripMenuItem();
            this.pux = new System.Windows.Forms.ToolStripMenuItem();
            this.textParentNo = new System.Windows.Forms.TextBox();
            this.ptb = new System.Windows.Forms.CheckBox();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pqs = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlDetail = new DevExpress.XtraGrid.GridControl();
            this.puy = new System.Windows.Forms.ContextMenuStrip(this.puf);
            this.puz = new System.Windows.Forms.ToolStripMenuItem();
            this.pva = new System.Windows.Forms.ToolStripMenuItem();
            this.pqu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pvb = new LorveNia.RepositoryItemCustomGridLookUpEdit();
            this.pqn = new System.Data.DataView();
            this.pvc = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.pvd = new LorveNia.CustomGridView();
            this.pve = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pvf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pvg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pvh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqx = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pqy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pqz = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prb = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prd = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCostTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pri = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDelivery = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prk = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colItemApply = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prm = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.prn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pro = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colMemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prt = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prr = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colPurchase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptq = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumnIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pru = new DevExpress.XtraTab.XtraTabPage();
            this.prv = new DevExpress.XtraGrid.GridControl();
            this.prw = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSymbo1l = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prz = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCost1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psb = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDelivery1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psd = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colItemApply1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colReceipt1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psh = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCostTotal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psj = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.psk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psl = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colQuantityBac = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colMemo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psp = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSerial1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psn = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colLocationID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psr = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colWarehouseID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pst = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchase2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psw = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumnIndex2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pmx = new System.Windows.Forms.Label();
            this.ptn = new System.Windows.Forms.Label();
            this.pmw = new System.Windows.Forms.Label();
            this.textBalance = new System.Windows.Forms.TextBox();
            this.pmy = new System.Windows.Forms.Label();
            this.textGM = new System.Windows.Forms.TextBox();
            this.pmz = new System.Windows.Forms.Label();
            this.textGrossWeight = new System.Windows.Forms.TextBox();
            this.pos = new System.Windows.Forms.CheckBox();
            this.textPrice = new System.Windows.Forms.TextBox();
            this.pot = new System.Windows.Forms.ComboBox();
            this.textItemNo = new System.Windows.Forms.TextBox();
            this.ppf = new LorveNia.AccPanel();
            this.pug = new System.Windows.Forms.Button();
            this.textUpLink = new System.Windows.Forms.TextBox();
            this.gridControlSerial = new DevExpress.XtraGrid.GridControl();
            this.pou = new System.Data.DataView();
            this.gridViewSerial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWarehouseIDSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pul = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ptr = new System.Data.DataView();
            this.colLocationIDSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pun = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colOrderSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.puq = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colCostSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliverySerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.put = new System.Windows.Forms.Button();
            this.pph = new LorveNia.AccPanel();
            this.gridControlCombo = new DevExpress.XtraGrid.GridControl();
            this.ppj = new System.Data.DataView();
            this.gridViewCombo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSymbolCombo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colNonCombo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptx = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colItemNoCombo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptz = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colPriceCombo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pub = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ppi = new System.Windows.Forms.Button();
            this.pmt = new System.Windows.Forms.TabPage();
            this.por = new System.Windows.Forms.Label();
            this.textPayNote = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.poq = new System.Windows.Forms.Label();
            this.pop = new System.Windows.Forms.Label();
            this.poo = new System.Windows.Forms.Label();
            this.pon = new System.Windows.Forms.Label();
            this.cbSpace = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.textTaxSum = new System.Windows.Forms.TextBox();
            this.textTaxNumber = new System.Windows.Forms.TextBox();
            this.pnh = new System.Windows.Forms.GroupBox();
            this.ppd = new System.Windows.Forms.Label();
            this.cbPCIndex = new System.Windows.Forms.ComboBox();
            this.textCashTaker = new System.Windows.Forms.TextBox();
            this.textCashStock = new System.Windows.Forms.TextBox();
            this.textCashMemo = new System.Windows.Forms.TextBox();
            this.textCashReceiver = new System.Windows.Forms.TextBox();
            this.textCashPayer = new System.Windows.Forms.TextBox();
            this.textCashBuyer = new System.Windows.Forms.TextBox();
            this.textCashID = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.puc = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.poy = new System.Windows.Forms.TextBox();
            this.pox = new System.Windows.Forms.Label();
            this.cbCurrency2 = new System.Windows.Forms.ComboBox();
            this.pom = new System.Windows.Forms.Label();
            this.pol = new System.Windows.Forms.Label();
            this.pok = new System.Windows.Forms.Label();
            this.poj = new System.Windows.Forms.Label();
            this.poi = new System.Windows.Forms.Label();
            this.poh = new System.Windows.Forms.Label();
            this.pog = new System.Windows.Forms.Label();
            this.pof = new System.Windows.Forms.Label();
            this.poe = new System.Windows.Forms.Label();
            this.pod = new System.Windows.Forms.Label();
            this.cbCurrency1 = new System.Windows.Forms.ComboBox();
            this.cbDate = new System.Windows.Forms.ComboBox();
            this.cbCurrency0 = new System.Windows.Forms.ComboBox();
            this.pno = new System.Windows.Forms.TextBox();
            this.pnn = new System.Windows.Forms.TextBox();
            this.textTaxPrice = new System.Windows.Forms.TextBox();
            this.pnl = new System.Windows.Forms.TextBox();
            this.textTax = new System.Windows.Forms.TextBox();
            this.textTax1 = new System.Windows.Forms.TextBox();
            this.textCurrency = new System.Windows.Forms.TextBox();
            this.ppa = new System.Windows.Forms.TabPage();
            this.ppp = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnQry = new System.Windows.Forms.Button();
            this.cmbSearchItemNo = new System.Windows.Forms.ComboBox();
            this.cmbSearchSymbol = new System.Windows.Forms.ComboBox();
            this.ppe = new System.Data.DataView();
            this.pna = new System.Data.DataView();
            this.pnd = new System.Data.DataView();
            this.pne = new System.Data.DataView();
            this.png = new System.Data.DataView();
            this.pov = new System.Data.DataView();
            this.ppg = new System.Data.DataView();
            this.ppk = new System.Data.DataView();
            this.ppm = new LorveNia.dsInventoryR();
            this.ppl = new System.Data.DataView();
            this.ppn = new System.Data.DataView();
            this.ppo = new System.Data.DataView();
            this.puw = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.ppy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piv)).BeginInit();
            this.pmr.SuspendLayout();
            this.pms.SuspendLayout();
            this.pmu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmv)).BeginInit();
            this.pue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pqs)).BeginInit();
            this.pqs.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetail)).BeginInit();
            this.puy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pqu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prr.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptq)).BeginInit();
            this.pru.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psn.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psw)).BeginInit();
            this.ppf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.puq)).BeginInit();
            this.pph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pub)).BeginInit();
            this.pmt.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnh.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ppa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ppp)).BeginInit();
            this.ppp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.png)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.puw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChai)).BeginInit();
            this.SuspendLayout();
            // 
            // ppy
            // 
            this.ppy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ppz,
            this.pqa,
            this.pqb,
            this.pqc,
            this.pqd,
            this.pqe,
            this.pqf,
            this.pqg,
            this.pqh,
            this.pqj,
            this.pql});
            this.ppy.GridControl = this.ppt;
            this.ppy.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.ppy.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "NameC", this.pqb, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "WarehouseID", this.pqc, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "LocationID", this.pqd, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Position", this.pqe, "C")});
            this.ppy.Name = "gridView3";
            this.ppy.OptionsBehavior.Editable = false;
            this.ppy.OptionsDetail.ShowDetailTabs = false;
            this.ppy.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GroupPanelMenuShowing);
            // 
            // ppz
            // 
            this.ppz.Caption = "ID符號";
            this.ppz.FieldName = "Symbol";
            this.ppz.Name = "gridColumn18";
            this.ppz.Visible = true;
            this.ppz.VisibleIndex = 0;
            // 
            // pqa
            // 
            this.pqa.Caption = "產品型號";
            this.pqa.FieldName = "ItemNo";
            this.pqa.Name = "gridColumn19";
            this.pqa.Visible = true;
            this.pqa.VisibleIndex = 1;
            this.pqa.Width = 175;
            // 
            // pqb
            // 
            this.pqb.Caption = "產品名稱";
            this.pqb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqb.FieldName = "NameC";
            this.pqb.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqb.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pqb.Name = "gridColumn20";
            this.pqb.Visible = true;
            this.pqb.VisibleIndex = 2;
            // 
            // ppu
            // 
            this.ppu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ppv,
            this.ppw,
            this.ppx});
            this.ppu.GridControl = this.ppt;
            this.ppu.Name = "gridView2";
            this.ppu.OptionsBehavior.Editable = false;
            this.ppu.OptionsView.ShowGroupPanel = false;
            // 
            // ppv
            // 
            this.ppv.Caption = "產品型號";
            this.ppv.FieldName = "ItemNo";
            this.ppv.Name = "gridColumn15";
            this.ppv.Visible = true;
            this.ppv.VisibleIndex = 0;
            this.ppv.Width = 175;
            // 
            // ppw
            // 
            this.ppw.Caption = "售出數量";
            this.ppw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ppw.FieldName = "Quantity";
            this.ppw.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ppw.Name = "gridColumn16";
            this.ppw.Visible = true;
            this.ppw.VisibleIndex = 1;
            // 
            // ppx
            // 
            this.ppx.Caption = "庫存數量";
            this.ppx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ppx.FieldName = "Order";
            this.ppx.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ppx.Name = "gridColumn17";
            this.ppx.Visible = true;
            this.ppx.VisibleIndex = 2;
            // 
            // ppt
            // 
            this.ppt.DataSource = this.ppb;
            this.ppt.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.ppu;
            gridLevelNode1.RelationName = "ArrayInventoryR";
            this.ppt.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.ppt.Location = new System.Drawing.Point(0, 0);
            this.ppt.MainView = this.ppy;
            this.ppt.Name = "gridControl2";
            this.ppt.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pqi,
            this.pqk,
            this.pqm});
            this.ppt.Size = new System.Drawing.Size(694, 379);
            this.ppt.TabIndex = 0;
            this.ppt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ppy,
            this.ppu});
            this.ppt.DoubleClick += new System.EventHandler(this.InventoryGrid_DoubleClick);
            // 
            // ppb
            // 
            this.ppb.AllowDelete = false;
            this.ppb.AllowEdit = false;
            this.ppb.Sort = "Symbol";
            this.ppb.Table = this.pnf.InventoryR;
            // 
            // pnf
            // 
            this.pnf.DataSetName = "dsInventory";
            this.pnf.Locale = new System.Globalization.CultureInfo("zh-TW");
            this.pnf.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pqc
            // 
            this.pqc.Caption = "倉庫號碼";
            this.pqc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqc.FieldName = "WarehouseID";
            this.pqc.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqc.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pqc.Name = "gridColumn2";
            this.pqc.Visible = true;
            this.pqc.VisibleIndex = 3;
            // 
            // pqd
            // 
            this.pqd.Caption = "庫區號碼";
            this.pqd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqd.FieldName = "LocationID";
            this.pqd.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqd.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pqd.Name = "gridColumn3";
            this.pqd.Visible = true;
            this.pqd.VisibleIndex = 4;
            // 
            // pqe
            // 
            this.pqe.Caption = "序號";
            this.pqe.DisplayFormat.FormatString = "c";
            this.pqe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqe.FieldName = "Position";
            this.pqe.GroupFormat.FormatString = "c";
            this.pqe.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqe.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pqe.Name = "gridColumn4";
            this.pqe.OptionsColumn.ShowInCustomizationForm = false;
            this.pqe.Visible = true;
            this.pqe.VisibleIndex = 5;
            // 
            // pqf
            // 
            this.pqf.Caption = "單號";
            this.pqf.DisplayFormat.FormatString = "c";
            this.pqf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqf.FieldName = "ID";
            this.pqf.GroupFormat.FormatString = "c";
            this.pqf.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqf.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pqf.Name = "gridColumn5";
            this.pqf.OptionsColumn.ShowInCustomizationForm = false;
            this.pqf.Visible = true;
            this.pqf.VisibleIndex = 6;
            // 
            // pqg
            // 
            this.pqg.Caption = "批號";
            this.pqg.DisplayFormat.FormatString = "d";
            this.pqg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.pqg.FieldName = "Order";
            this.pqg.Name = "gridColumn6";
            this.pqg.Visible = true;
            this.pqg.VisibleIndex = 7;
            // 
            // pqh
            // 
            this.pqh.Caption = "數量";
            this.pqh.ColumnEdit = this.pqi;
            this.pqh.FieldName = "Order1";
            this.pqh.Name = "col數量";
            this.pqh.Visible = true;
            this.pqh.VisibleIndex = 8;
            // 
            // pqi
            // 
            this.pqi.AutoHeight = false;
            this.pqi.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pqi.DisplayMember = "ItemNo";
            this.pqi.Name = "repositoryItemLookUpEdit2";
            this.pqi.NullText = "";
            this.pqi.ValueMember = "Symbol";
            // 
            // pqj
            // 
            this.pqj.Caption = "倉庫名稱";
            this.pqj.ColumnEdit = this.pqk;
            this.pqj.FieldName = "Warehouse";
            this.pqj.Name = "gridColumn7";
            this.pqj.Visible = true;
            this.pqj.VisibleIndex = 9;
            // 
            // pqk
            // 
            this.pqk.AutoHeight = false;
            this.pqk.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pqk.DisplayMember = "ItemNo";
            this.pqk.Name = "repositoryItemLookUpEdit3";
            this.pqk.NullText = "";
            this.pqk.ValueMember = "Symbol";
            // 
            // pql
            // 
            this.pql.Caption = "庫區名稱";
            this.pql.ColumnEdit = this.pqm;
            this.pql.FieldName = "Location";
            this.pql.Name = "gridColumn8";
            this.pql.Visible = true;
            this.pql.VisibleIndex = 10;
            // 
            // pqm
            // 
            this.pqm.AutoHeight = false;
            this.pqm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pqm.DisplayMember = "ItemNo";
            this.pqm.Name = "repositoryItemLookUpEdit4";
            this.pqm.NullText = "";
            this.pqm.ValueMember = "Symbol";
            // 
            // piv
            // 
            this.piv.Table = this.pnf.SalesDetail;
            // 
            // pmr
            // 
            this.pmr.Controls.Add(this.pms);
            this.pmr.Controls.Add(this.pmt);
            this.pmr.Controls.Add(this.ppa);
            this.pmr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pmr.Location = new System.Drawing.Point(0, 0);
            this.pmr.Name = "tabControl1";
            this.pmr.SelectedIndex = 0;
            this.pmr.Size = new System.Drawing.Size(702, 459);
            this.pmr.TabIndex = 0;
            this.pmr.TabStop = false;
            this.pmr.Click += new System.EventHandler(this.TabSelectedIndexChanged);
            // 
            // pms
            // 
            this.pms.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pms.Controls.Add(this.pmu);
            this.pms.Controls.Add(this.ppf);
            this.pms.Controls.Add(this.pph);
            this.pms.Location = new System.Drawing.Point(4, 27);
            this.pms.Name = "tabPage1";
            this.pms.Size = new System.Drawing.Size(694, 428);
            this.pms.TabIndex = 0;
            this.pms.Text = "銷貨單";
            // 
            // pmu
            // 
            this.pmu.Controls.Add(this.splitContainerControl2);
            this.pmu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pmu.Location = new System.Drawing.Point(0, 0);
            this.pmu.Name = "panel3";
            this.pmu.Size = new System.Drawing.Size(694, 428);
            this.pmu.TabIndex = 0;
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
            this.splitContainerControl2.Panel1.Controls.Add(this.picChai);
            this.splitContainerControl2.Panel1.Controls.Add(this.psx);
            this.splitContainerControl2.Panel1.Controls.Add(this.ptg);
            this.splitContainerControl2.Panel1.Controls.Add(this.checkBox1);
            this.splitContainerControl2.Panel1.Controls.Add(this.psy);
            this.splitContainerControl2.Panel1.Controls.Add(this.pte);
            this.splitContainerControl2.Panel1.Controls.Add(this.ptk);
            this.splitContainerControl2.Panel1.Controls.Add(this.ptd);
            this.splitContainerControl2.Panel1.Controls.Add(this.psz);
            this.splitContainerControl2.Panel1.Controls.Add(this.ptf);
            this.splitContainerControl2.Panel1.Controls.Add(this.ptj);
            this.splitContainerControl2.Panel1.Controls.Add(this.ptc);
            this.splitContainerControl2.Panel1.Controls.Add(this.pta);
            this.splitContainerControl2.Panel1.Controls.Add(this.pth);
            this.splitContainerControl2.Panel1.Controls.Add(this.textParentNo);
            this.splitContainerControl2.Panel1.Controls.Add(this.ptb);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(694, 428);
            this.splitContainerControl2.SplitterPosition = 109;
            this.splitContainerControl2.TabIndex = 49;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // picChai
            // 
            this.picChai.ErrorImage = null;
            this.picChai.Image = ((System.Drawing.Image)(resources.GetObject("pingWei.Image")));
            this.picChai.Location = new System.Drawing.Point(364, 45);
            this.picChai.MaximumSize = new System.Drawing.Size(26, 26);
            this.picChai.Name = "picChai";
            this.picChai.Size = new System.Drawing.Size(26, 26);
            this.picChai.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picChai.TabIndex = 118;
            this.picChai.TabStop = false;
            this.picChai.Visible = false;
            // 
            // psx
            // 
            this.psx.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pnb, "Seller", true));
            this.psx.EnterMoveNextControl = true;
            this.psx.Location = new System.Drawing.Point(395, 15);
            this.psx.MinimumSize = new System.Drawing.Size(0, 24);
            this.psx.Name = "survey";
            this.psx.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.psx.Properties.AutoHeight = false;
            this.psx.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.psx.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.psx.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                                                                                           new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
                                                                                           new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.psx.Properties.DataSource = this.pnc;
            this.psx.Properties.DisplayMember = "Name";
            this.psx.Properties.DropDownRows = 10;
            this.psx.Properties.NullText = "";
            this.psx.Properties.PopupWidth = 400;
            this.psx.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.psx.Properties.ShowFooter = false;
            this.psx.Properties.SortColumnIndex = 1;
            this.psx.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.psx.Properties.ValueMember = "Symbol";
            this.psx.Size = new System.Drawing.Size(253, 24);
            this.psx.TabIndex = 1;
            this.psx.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cboCurrency_PopupClosed);
            this.psx.EditValueChanged += new System.EventHandler(this.AccountSelector_EditValueChanged);
            // 
            // pnb
            // 
            this.pnb.Table = this.pnf.Sales;
            // 
            // pnc
            // 
            this.pnc.Sort = "Symbol";
            this.pnc.Table = this.pmv.Buyer;
            // 
            // pmv
            // 
            this.pmv.DataSetName = "dsCommon";
            this.pmv.Locale = new System.Globalization.CultureInfo("zh-TW");
            this.pmv.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ptg
            // 
            this.ptg.Location = new System.Drawing.Point(12, 12);
            this.ptg.Name = "label15";
            this.ptg.Size = new System.Drawing.Size(117, 20);
            this.ptg.TabIndex = 4;
            this.ptg.Text = "銷貨單號";
            this.ptg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.pnb, "Enable", true));
            this.checkBox1.Location = new System.Drawing.Point(309, 77);
            this.checkBox1.Name = "checkEnable";
            this.checkBox1.Size = new System.Drawing.Size(122, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "單號啟用";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.checkBox1.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.checkBox1.Leave += new System.EventHandler(this.CheckBox_Leave);
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // psy
            // 
            this.psy.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.psy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.psy.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.psy.Image = ((System.Drawing.Image)(resources.GetObject("button6.Image")));
            this.psy.Location = new System.Drawing.Point(654, 14);
            this.psy.MaximumSize = new System.Drawing.Size(29, 24);
            this.psy.MinimumSize = new System.Drawing.Size(0, 24);
            this.psy.Name = "button6";
            this.psy.Size = new System.Drawing.Size(29, 24);
            this.psy.TabIndex = 117;
            this.psy.TabStop = false;
            this.psy.UseVisualStyleBackColor = false;
            this.psy.Click += new System.EventHandler(this.FrmSalesCS_Load);
            // 
            // pte
            // 
            this.pte.Location = new System.Drawing.Point(271, 15);
            this.pte.Name = "label25";
            this.pte.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pte.Size = new System.Drawing.Size(119, 20);
            this.pte.TabIndex = 7;
            this.pte.Text = "負責營業員";
            this.pte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ptk
            // 
            this.ptk.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ptk.Location = new System.Drawing.Point(137, 75);
            this.ptk.Name = "dateTime1";
            this.ptk.Size = new System.Drawing.Size(128, 26);
            this.ptk.TabIndex = 51;
            this.ptk.TabStop = false;
            this.ptk.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // ptd
            // 
            this.ptd.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.pnb, "Payed", true));
            this.ptd.Location = new System.Drawing.Point(436, 78);
            this.ptd.Name = "checkPayed";
            this.ptd.Size = new System.Drawing.Size(117, 20);
            this.ptd.TabIndex = 0;
            this.ptd.TabStop = false;
            this.ptd.Text = "已收貨款";
            this.ptd.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.ptd.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.ptd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.ptd.Leave += new System.EventHandler(this.CheckBox_Leave);
            this.ptd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // psz
            // 
            this.psz.IntegralHeight = false;
            this.psz.ItemHeight = 18;
            this.psz.Location = new System.Drawing.Point(395, 44);
            this.psz.Name = "ItemVolDis";
            this.psz.ScrollAlwaysVisible = true;
            this.psz.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.psz.Size = new System.Drawing.Size(253, 27);
            this.psz.TabIndex = 0;
            this.psz.TabStop = false;
            this.psz.UseTabStops = false;
            this.psz.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AddressList_MouseDoubleClick);
            // 
            // ptf
            // 
            this.ptf.Location = new System.Drawing.Point(12, 46);
            this.ptf.Name = "label17";
            this.ptf.Size = new System.Drawing.Size(117, 20);
            this.ptf.TabIndex = 5;
            this.ptf.Text = "客戶";
            this.ptf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ptj
            // 
            this.ptj.AutoEllipsis = true;
            this.ptj.Location = new System.Drawing.Point(12, 76);
            this.ptj.Name = "label23";
            this.ptj.Size = new System.Drawing.Size(117, 20);
            this.ptj.TabIndex = 53;
            this.ptj.Text = "到期日";
            this.ptj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ptc
            // 
            this.ptc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ptc.Location = new System.Drawing.Point(137, 45);
            this.ptc.Name = "dateTime0";
            this.ptc.Size = new System.Drawing.Size(128, 26);
            this.ptc.TabIndex = 2;
            this.ptc.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.ptc.ValueChanged += new System.EventHandler(this.InvoiceDate_ValueChanged);
            this.ptc.DropDown += new System.EventHandler(this.cboCurrency_Leave);
            this.ptc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvoiceDate_KeyDown);
            this.ptc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.ptc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InvoiceDate_MouseDown);
            // 
            // pta
            // 
            this.pta.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pta.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pta.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearch.Image")));
            this.pta.Location = new System.Drawing.Point(654, 43);
            this.pta.MaximumSize = new System.Drawing.Size(29, 24);
            this.pta.MinimumSize = new System.Drawing.Size(0, 24);
            this.pta.Name = "buttonSearch";
            this.pta.Size = new System.Drawing.Size(29, 24);
            this.pta.TabIndex = 0;
            this.pta.TabStop = false;
            this.pta.UseVisualStyleBackColor = false;
            this.pta.Click += new System.EventHandler(this.cboLocation_SelectedIndexChanged);
            // 
            // pth
            // 
            this.pth.ContextMenuStrip = this.pue;
            this.pth.DataSource = this.pnb;
            this.pth.DisplayMember = "No";
            this.pth.Location = new System.Drawing.Point(137, 14);
            this.pth.MaxLength = 15;
            this.pth.Name = "comboID";
            this.pth.Size = new System.Drawing.Size(128, 26);
            this.pth.TabIndex = 0;
            this.pth.ValueMember = "No";
            this.pth.SelectedIndexChanged += new System.EventHandler(this.InvoiceNo_SelectedIndexChanged);
            this.pth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvoiceNo_KeyPress);
            this.pth.Validating += new System.ComponentModel.CancelEventHandler(this.InvoiceNo_Validating);
            // 
            // pue
            // 
            this.pue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pvj,
            this.pux});
            this.pue.Name = "contextMenuStrip1";
            this.pue.Size = new System.Drawing.Size(227, 52);
            // 
            // pvj
            // 
            this.pvj.Name = "toolStripMenuItem1";
            this.pvj.Size = new System.Drawing.Size(226, 24);
            this.pvj.Text = "帶出TA2000資料";
            this.pvj.Click += new System.EventHandler(this.DocumentNumberMenu_Click);
            // 
            // pux
            // 
            this.pux.Name = "import";
            this.pux.Size = new System.Drawing.Size(226, 24);
            this.pux.Text = "帶出商務資料";
            this.pux.Click += new System.EventHandler(this.MissingNumberMenu_Click);
            // 
            // textParentNo
            // 
            this.textParentNo.Location = new System.Drawing.Point(397, 46);
            this.textParentNo.Name = "textParentNo";
            this.textParentNo.Size = new System.Drawing.Size(251, 26);
            this.textParentNo.TabIndex = 42;
            this.textParentNo.Visible = false;
            // 
            // ptb
            // 
            this.ptb.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.pnb, "TaxEnable", true));
            this.ptb.ForeColor = System.Drawing.Color.Red;
            this.ptb.Location = new System.Drawing.Point(556, 78);
            this.ptb.Name = "checkTaxEnable";
            this.ptb.Size = new System.Drawing.Size(121, 20);
            this.ptb.TabIndex = 0;
            this.ptb.TabStop = false;
            this.ptb.Text = "發票啟用";
            this.ptb.CheckedChanged += new System.EventHandler(this.chkCustomer_CheckedChanged);
            this.ptb.Enter += new System.EventHandler(this.CheckBox_Enter);
            this.ptb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckBox_KeyPress);
            this.ptb.Leave += new System.EventHandler(this.CheckBox_Leave);
            this.ptb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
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
            this.splitContainerControl3.Panel1.Controls.Add(this.pqs);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.pmx);
            this.splitContainerControl3.Panel2.Controls.Add(this.ptn);
            this.splitContainerControl3.Panel2.Controls.Add(this.pmw);
            this.splitContainerControl3.Panel2.Controls.Add(this.textBalance);
            this.splitContainerControl3.Panel2.Controls.Add(this.pmy);
            this.splitContainerControl3.Panel2.Controls.Add(this.textGM);
            this.splitContainerControl3.Panel2.Controls.Add(this.pmz);
            this.splitContainerControl3.Panel2.Controls.Add(this.textGrossWeight);
            this.splitContainerControl3.Panel2.Controls.Add(this.pos);
            this.splitContainerControl3.Panel2.Controls.Add(this.textPrice);
            this.splitContainerControl3.Panel2.Controls.Add(this.pot);
            this.splitContainerControl3.Panel2.Controls.Add(this.textItemNo);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(694, 314);
            this.splitContainerControl3.SplitterPosition = 72;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // pqs
            // 
            this.pqs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pqs.Location = new System.Drawing.Point(0, 0);
            this.pqs.Name = "tabControl3";
            this.pqs.SelectedTabPage = this.xtraTabPage1;
            this.pqs.Size = new System.Drawing.Size(694, 237);
            this.pqs.TabIndex = 41;
            this.pqs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.pru});
            this.pqs.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControlDetail);
            this.xtraTabPage1.Name = "pagePurchaseLog";
            this.xtraTabPage1.Size = new System.Drawing.Size(688, 206);
            this.xtraTabPage1.Text = "銷售明細";
            // 
            // gridControlDetail
            // 
            this.gridControlDetail.AllowDrop = true;
            this.gridControlDetail.ContextMenuStrip = this.puy;
            this.gridControlDetail.DataSource = this.piv;
            this.gridControlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDetail.Location = new System.Drawing.Point(0, 0);
            this.gridControlDetail.MainView = this.pqu;
            this.gridControlDetail.Name = "gridControlDetail";
            this.gridControlDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pqz,
            this.prd,
            this.prb,
            this.pqx,
            this.prg,
            this.pri,
            this.pro,
            this.prq,
            this.prm,
            this.prr,
            this.prt,
            this.prk,
            this.ptq,
            this.pvb});
            this.gridControlDetail.Size = new System.Drawing.Size(688, 206);
            this.gridControlDetail.TabIndex = 0;
            this.gridControlDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pqu});
            this.gridControlDetail.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdView_DragDrop);
            this.gridControlDetail.DragOver += new System.Windows.Forms.DragEventHandler(this.grdView_DragOver);
            // 
            // puy
            // 
            this.puy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.puz,
            this.pva});
            this.puy.Name = "contextMenuStrip2";
            this.puy.Size = new System.Drawing.Size(262, 52);
            // 
            // puz
            // 
            this.puz.Name = "toolStripMenuItem2";
            this.puz.Size = new System.Drawing.Size(261, 24);
            this.puz.Text = "貼上";
            this.puz.Click += new System.EventHandler(this.grdView_InsertItem);
            // 
            // pva
            // 
            this.pva.Name = "toolStripMenuItem3";
            this.pva.Size = new System.Drawing.Size(261, 24);
            this.pva.Text = "清除所有明細資料";
            this.pva.Click += new System.EventHandler(this.frm_AddItem_Click);
            // 
            // pqu
            // 
            this.pqu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSymbol,
            this.pqw,
            this.pqy,
            this.pra,
            this.prc,
            this.pre,
            this.colCost,
            this.colCostTotal,
            this.colDelivery,
            this.colItemApply,
            this.prn,
            this.prp,
            this.colMemo,
            this.colSerial,
            this.colPurchase,
            this.gridColumnIndex});
            this.pqu.GridControl = this.gridControlDetail;
            this.pqu.Name = "gridView1";
            this.pqu.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.pqu.OptionsFilter.AllowFilterEditor = false;
            this.pqu.OptionsNavigation.EnterMoveNextColumn = true;
            this.pqu.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.pqu.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.pqu.OptionsView.RowAutoHeight = true;
            this.pqu.OptionsView.ShowFooter = true;
            this.pqu.OptionsView.ShowGroupPanel = false;
            this.pqu.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.pqu.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvEditSL_CustomDrawCell);
            this.pqu.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridPopupMenuShowing);
            this.pqu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdView_MouseDown);
            this.pqu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdView_MouseMove);
            // 
            // colSymbol
            // 
            this.colSymbol.Caption = "編號";
            this.colSymbol.ColumnEdit = this.pvb;
            this.colSymbol.FieldName = "Symbol";
            this.colSymbol.Name = "colSymbol";
            this.colSymbol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSymbol.OptionsFilter.AllowFilter = false;
            this.colSymbol.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.colSymbol.Visible = true;
            this.colSymbol.VisibleIndex = 0;
            this.colSymbol.Width = 111;
            // 
            // pvb
            // 
            this.pvb.AutoComplete = false;
            this.pvb.AutoHeight = false;
            this.pvb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pvb.DataSource = this.pqn;
            this.pvb.DisplayMember = "Symbol";
            this.pvb.Name = "RepositoryItemCustomGridLookUpEdit1";
            this.pvb.NullText = "";
            this.pvb.PopupFormSize = new System.Drawing.Size(600, 250);
            this.pvb.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pvc});
            this.pvb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pvb.ValueMember = "Symbol";
            this.pvb.View = this.pvd;
            this.pvb.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.lookUpItem_ProcessNewValue);
            this.pvb.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lookUpItem_QueryPopUp);
            this.pvb.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookUpItem_CloseUp);
            this.pvb.Popup += new System.EventHandler(this.lookUpItem_Click);
            this.pvb.EditValueChanged += new System.EventHandler(this.lookUpItem_EditValueChanged);
            this.pvb.DoubleClick += new System.EventHandler(this.lookUpItem_Popup);
            this.pvb.Enter += new System.EventHandler(this.lookUpItem_TextChanged);
            this.pvb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lookUpItem_KeyPress);
            this.pvb.Validating += new System.ComponentModel.CancelEventHandler(this.lookUpItem_Validating);
            // 
            // pqn
            // 
            this.pqn.Table = this.pnf.Inventory;
            // 
            // pvc
            // 
            this.pvc.Name = "picture";
            this.pvc.NullText = "No picture";
            this.pvc.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // pvd
            // 
            this.pvd.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.pve,
            this.pvf,
            this.pvg,
            this.pvh});
            this.pvd.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.pvd.Name = "CustomGridView1";
            this.pvd.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.pvd.OptionsView.ShowGroupPanel = false;
            // 
            // pve
            // 
            this.pve.Caption = "產品編號";
            this.pve.FieldName = "Symbol";
            this.pve.Name = "BarCode";
            this.pve.Visible = true;
            this.pve.VisibleIndex = 0;
            this.pve.Width = 157;
            // 
            // pvf
            // 
            this.pvf.Caption = "產品名稱";
            this.pvf.FieldName = "ItemNo";
            this.pvf.Name = "pa.ItemNo";
            this.pvf.Visible = true;
            this.pvf.VisibleIndex = 1;
            this.pvf.Width = 283;
            // 
            // pvg
            // 
            this.pvg.Caption = "庫存量";
            this.pvg.DisplayFormat.FormatString = "n0";
            this.pvg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pvg.FieldName = "Stock";
            this.pvg.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pvg.Name = "Stock";
            this.pvg.Visible = true;
            this.pvg.VisibleIndex = 2;
            this.pvg.Width = 123;
            // 
            // pvh
            // 
            this.pvh.Caption = "圖片";
            this.pvh.ColumnEdit = this.pvc;
            this.pvh.FieldName = "Picture";
            this.pvh.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.pvh.Name = "pa.Picture";
            this.pvh.Width = 125;
            // 
            // pqw
            // 
            this.pqw.Caption = "名稱";
            this.pqw.ColumnEdit = this.pqx;
            this.pqw.FieldName = "ItemNo";
            this.pqw.Name = "ItemName";
            this.pqw.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pqw.OptionsFilter.AllowFilter = false;
            this.pqw.Visible = true;
            this.pqw.VisibleIndex = 1;
            this.pqw.Width = 212;
            // 
            // pqx
            // 
            this.pqx.AutoHeight = false;
            this.pqx.Name = "repositoryItemTextEdit1";
            this.pqx.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.pqx.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // pqy
            // 
            this.pqy.Caption = "數量";
            this.pqy.ColumnEdit = this.pqz;
            this.pqy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pqy.FieldName = "Qty";
            this.pqy.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pqy.Name = "Quantity";
            this.pqy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pqy.OptionsFilter.AllowFilter = false;
            this.pqy.Visible = true;
            this.pqy.VisibleIndex = 2;
            this.pqy.Width = 57;
            // 
            // pqz
            // 
            this.pqz.AutoHeight = false;
            this.pqz.Name = "repositoryItemTextEdit0";
            this.pqz.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.pqz.DoubleClick += new System.EventHandler(this.frm_ViewDetail_Click);
            this.pqz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.pqz.Leave += new System.EventHandler(this.repositoryItemQty_Leave);
            // 
            // pra
            // 
            this.pra.Caption = "售價";
            this.pra.ColumnEdit = this.prb;
            this.pra.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pra.FieldName = "Price";
            this.pra.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pra.Name = "UnitPrice";
            this.pra.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pra.OptionsFilter.AllowFilter = false;
            this.pra.Visible = true;
            this.pra.VisibleIndex = 3;
            this.pra.Width = 58;
            // 
            // prb
            // 
            this.prb.AutoHeight = false;
            this.prb.Name = "repositoryItemTextEdit1";
            this.prb.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.prb.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.prb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.prb.Leave += new System.EventHandler(this.txtCalPrice_Validating);
            // 
            // prc
            // 
            this.prc.Caption = "折扣(%)";
            this.prc.ColumnEdit = this.prd;
            this.prc.DisplayFormat.FormatString = "n2";
            this.prc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prc.FieldName = "Discount";
            this.prc.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.prc.Name = "colSeller3";
            this.prc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prc.OptionsFilter.AllowFilter = false;
            this.prc.Visible = true;
            this.prc.VisibleIndex = 4;
            this.prc.Width = 91;
            // 
            // prd
            // 
            this.prd.AutoHeight = false;
            this.prd.Name = "repositoryItemTextEdit2";
            this.prd.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.prd.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.prd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.prd.Leave += new System.EventHandler(this.txtDCLineText_Validating);
            // 
            // pre
            // 
            this.pre.Caption = "小計";
            this.pre.DisplayFormat.FormatString = "c";
            this.pre.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pre.FieldName = "SubTotal1";
            this.pre.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pre.Name = "RowTotal";
            this.pre.OptionsColumn.AllowEdit = false;
            this.pre.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pre.OptionsFilter.AllowFilter = false;
            this.pre.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SubTotal1", "C")});
            this.pre.Visible = true;
            this.pre.VisibleIndex = 5;
            this.pre.Width = 100;
            // 
            // colCost
            // 
            this.colCost.Caption = "成本單價";
            this.colCost.ColumnEdit = this.prg;
            this.colCost.DisplayFormat.FormatString = "c";
            this.colCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost.FieldName = "Cost";
            this.colCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCost.Name = "colCost";
            this.colCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCost.OptionsFilter.AllowFilter = false;
            // 
            // prg
            // 
            this.prg.AutoHeight = false;
            this.prg.Name = "repositoryItemTextEdit3";
            this.prg.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.prg.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.prg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.prg.Leave += new System.EventHandler(this.gv1_privateLabel_Change);
            // 
            // colCostTotal
            // 
            this.colCostTotal.Caption = "成本金額";
            this.colCostTotal.ColumnEdit = this.pri;
            this.colCostTotal.DisplayFormat.FormatString = "c";
            this.colCostTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostTotal.FieldName = "Cost1";
            this.colCostTotal.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCostTotal.Name = "colCostTotal";
            this.colCostTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCostTotal.OptionsFilter.AllowFilter = false;
            // 
            // pri
            // 
            this.pri.AutoHeight = false;
            this.pri.Name = "repositoryItemTextEdit4";
            this.pri.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.pri.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.pri.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.pri.Leave += new System.EventHandler(this.gv1_commission_amount_Change);
            // 
            // colDelivery
            // 
            this.colDelivery.Caption = "交貨日";
            this.colDelivery.ColumnEdit = this.prk;
            this.colDelivery.FieldName = "ProTime";
            this.colDelivery.Name = "colDelivery";
            this.colDelivery.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDelivery.OptionsFilter.AllowFilter = false;
            // 
            // prk
            // 
            this.prk.AutoHeight = false;
            this.prk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.prk.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.prk.Name = "repositoryItemButtonEdit1";
            this.prk.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.psxItem_ButtonClick);
            this.prk.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.prk.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.prk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.psxItem_KeyDown);
            this.prk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.psxItem_KeyPress);
            // 
            // colItemApply
            // 
            this.colItemApply.Caption = "發票項目";
            this.colItemApply.ColumnEdit = this.prm;
            this.colItemApply.FieldName = "Symbol";
            this.colItemApply.Name = "colItemApply";
            this.colItemApply.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemApply.OptionsFilter.AllowFilter = false;
            // 
            // prm
            // 
            this.prm.AutoHeight = false;
            this.prm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.prm.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Index", "Index"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NameC", 30, "NameC")});
            this.prm.DisplayMember = "NameC";
            this.prm.Name = "repositoryItemLookUpEdit1";
            this.prm.ValueMember = "Index";
            this.prm.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.prm.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // prn
            // 
            this.prn.Caption = "進項稅額";
            this.prn.ColumnEdit = this.pro;
            this.prn.DisplayFormat.FormatString = "c";
            this.prn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prn.FieldName = "Receipt";
            this.prn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.prn.Name = "colReceipt";
            this.prn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prn.OptionsFilter.AllowFilter = false;
            // 
            // pro
            // 
            this.pro.AutoHeight = false;
            this.pro.Name = "repositoryItemTextEdit5";
            this.pro.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.pro.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.pro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.pro.Leave += new System.EventHandler(this.gv1_fee_percentage_Change);
            // 
            // prp
            // 
            this.prp.Caption = "合計";
            this.prp.ColumnEdit = this.prq;
            this.prp.DisplayFormat.FormatString = "c";
            this.prp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prp.FieldName = "SubTotal";
            this.prp.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.prp.Name = "colAmount";
            this.prp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prp.OptionsFilter.AllowFilter = false;
            // 
            // prq
            // 
            this.prq.AutoHeight = false;
            this.prq.Name = "repositoryItemTextEdit6";
            this.prq.ReadOnly = true;
            this.prq.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colMemo
            // 
            this.colMemo.Caption = "備註";
            this.colMemo.ColumnEdit = this.prt;
            this.colMemo.FieldName = "Memo";
            this.colMemo.Name = "colMemo";
            this.colMemo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colMemo.OptionsFilter.AllowFilter = false;
            // 
            // prt
            // 
            this.prt.AutoHeight = false;
            this.prt.Name = "repositoryItemTextEdit7";
            this.prt.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.prt.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colSerial
            // 
            this.colSerial.Caption = "序號";
            this.colSerial.ColumnEdit = this.prr;
            this.colSerial.DisplayFormat.FormatString = "d";
            this.colSerial.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSerial.FieldName = "Serial";
            this.colSerial.Name = "colSerial";
            this.colSerial.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // prr
            // 
            this.prr.AutoHeight = false;
            this.prr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.prr.Name = "repositoryItemDateEdit1";
            this.prr.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.prr.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.prr.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colPurchase
            // 
            this.colPurchase.Caption = "PO單號";
            this.colPurchase.ColumnEdit = this.ptq;
            this.colPurchase.FieldName = "PurchaseID";
            this.colPurchase.Name = "colPurchase";
            this.colPurchase.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ptq
            // 
            this.ptq.AutoHeight = false;
            this.ptq.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ptq.DisplayMember = "ItemNo";
            this.ptq.Name = "repositoryItemLookUpEdit2";
            this.ptq.NullText = "";
            this.ptq.ValueMember = "Symbol";
            // 
            // gridColumnIndex
            // 
            this.gridColumnIndex.Caption = "行號";
            this.gridColumnIndex.FieldName = "Index";
            this.gridColumnIndex.Name = "gridColumnIndex";
            this.gridColumnIndex.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // pru
            // 
            this.pru.Controls.Add(this.prv);
            this.pru.Name = "tabPage1";
            this.pru.Size = new System.Drawing.Size(688, 206);
            this.pru.Text = "序號輸入";
            // 
            // prv
            // 
            this.prv.DataSource = this.piv;
            this.prv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prv.Location = new System.Drawing.Point(0, 0);
            this.prv.MainView = this.prw;
            this.prv.Name = "gridControl1";
            this.prv.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.prz,
            this.psb,
            this.psh,
            this.psj,
            this.psf,
            this.psn,
            this.psp,
            this.psd,
            this.psr,
            this.psl,
            this.TextQuantityBac,
            this.pst,
            this.psw});
            this.prv.Size = new System.Drawing.Size(688, 206);
            this.prv.TabIndex = 1;
            this.prv.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.prw});
            // 
            // prw
            // 
            this.prw.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSymbo1l,
            this.pry,
            this.colCost1,
            this.colDelivery1,
            this.colItemApply1,
            this.colReceipt1,
            this.colCostTotal1,
            this.psk,
            this.colQuantityBac,
            this.colMemo1,
            this.colSerial1,
            this.colLocationID,
            this.colWarehouseID,
            this.colRef,
            this.colPurchase2,
            this.gridColumnIndex2});
            this.prw.GridControl = this.prv;
            this.prw.Name = "gridView0";
            this.prw.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.prw.OptionsFilter.AllowFilterEditor = false;
            this.prw.OptionsNavigation.EnterMoveNextColumn = true;
            this.prw.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.prw.OptionsView.ColumnAutoWidth = false;
            this.prw.OptionsView.RowAutoHeight = true;
            this.prw.OptionsView.ShowGroupPanel = false;
            this.prw.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnIndex2, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.prw.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridPopupMenuShowing);
            // 
            // colSymbo1l
            // 
            this.colSymbo1l.Caption = "編號";
            this.colSymbo1l.FieldName = "Symbol";
            this.colSymbo1l.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colSymbo1l.Name = "colSymbo1l";
            this.colSymbo1l.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSymbo1l.OptionsColumn.ReadOnly = true;
            this.colSymbo1l.OptionsFilter.AllowFilter = false;
            this.colSymbo1l.Visible = true;
            this.colSymbo1l.VisibleIndex = 0;
            this.colSymbo1l.Width = 111;
            // 
            // pry
            // 
            this.pry.Caption = "數量";
            this.pry.ColumnEdit = this.prz;
            this.pry.DisplayFormat.FormatString = "n0";
            this.pry.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pry.FieldName = "Qty";
            this.pry.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pry.Name = "Quantity1";
            this.pry.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pry.OptionsFilter.AllowFilter = false;
            this.pry.Visible = true;
            this.pry.VisibleIndex = 1;
            // 
            // prz
            // 
            this.prz.AutoHeight = false;
            this.prz.Name = "repositoryItemTextEdit011";
            this.prz.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.prz.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.prz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.prz.Leave += new System.EventHandler(this.gv1_privateLabel2_Change);
            // 
            // colCost1
            // 
            this.colCost1.Caption = "成本單價";
            this.colCost1.ColumnEdit = this.psb;
            this.colCost1.DisplayFormat.FormatString = "c";
            this.colCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost1.FieldName = "Cost";
            this.colCost1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCost1.Name = "colCost1";
            this.colCost1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCost1.OptionsFilter.AllowFilter = false;
            this.colCost1.Visible = true;
            this.colCost1.VisibleIndex = 2;
            // 
            // psb
            // 
            this.psb.AutoHeight = false;
            this.psb.Name = "repositoryItemTextEdit11";
            this.psb.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.psb.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.psb.Leave += new System.EventHandler(this.gv1_commission_amount2_Change);
            // 
            // colDelivery1
            // 
            this.colDelivery1.Caption = "交貨日";
            this.colDelivery1.ColumnEdit = this.psd;
            this.colDelivery1.FieldName = "ProTime";
            this.colDelivery1.Name = "colDelivery1";
            this.colDelivery1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDelivery1.OptionsFilter.AllowFilter = false;
            this.colDelivery1.Visible = true;
            this.colDelivery1.VisibleIndex = 3;
            // 
            // psd
            // 
            this.psd.AutoHeight = false;
            this.psd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.psd.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.psd.Name = "repositoryItemButtonEdited1";
            this.psd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.psxItem_ButtonClick);
            this.psd.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.psd.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.psd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.psxItem_KeyDown);
            this.psd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.psxItem_KeyPress);
            // 
            // colItemApply1
            // 
            this.colItemApply1.Caption = "發票項目";
            this.colItemApply1.ColumnEdit = this.psf;
            this.colItemApply1.FieldName = "Symbol";
            this.colItemApply1.Name = "colItemApply1";
            this.colItemApply1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemApply1.OptionsFilter.AllowFilter = false;
            this.colItemApply1.Visible = true;
            this.colItemApply1.VisibleIndex = 4;
            // 
            // psf
            // 
            this.psf.AutoHeight = false;
            this.psf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.psf.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Index", "Index"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NameC", 30, "NameC")});
            this.psf.DisplayMember = "NameC";
            this.psf.Name = "repositoryItemLookUpEditedit1";
            this.psf.NullText = "";
            this.psf.ValueMember = "Index";
            this.psf.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.psf.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colReceipt1
            // 
            this.colReceipt1.Caption = "稅額";
            this.colReceipt1.ColumnEdit = this.psh;
            this.colReceipt1.DisplayFormat.FormatString = "c";
            this.colReceipt1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceipt1.FieldName = "Receipt";
            this.colReceipt1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colReceipt1.Name = "colReceipt1";
            this.colReceipt1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colReceipt1.OptionsFilter.AllowFilter = false;
            this.colReceipt1.Visible = true;
            this.colReceipt1.VisibleIndex = 5;
            // 
            // psh
            // 
            this.psh.AutoHeight = false;
            this.psh.Name = "repositoryItemTextEdit5";
            this.psh.EditValueChanged += new System.EventHandler(this.QtyEditor_EditValueChanged);
            this.psh.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            this.psh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvEditSL_KeyPress);
            this.psh.Leave += new System.EventHandler(this.gv1_fee_percentage2_Change);
            // 
            // colCostTotal1
            // 
            this.colCostTotal1.Caption = "進貨量";
            this.colCostTotal1.ColumnEdit = this.psj;
            this.colCostTotal1.DisplayFormat.FormatString = "c";
            this.colCostTotal1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCostTotal1.FieldName = "Cost1";
            this.colCostTotal1.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colCostTotal1.Name = "colCostTotal1";
            this.colCostTotal1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCostTotal1.OptionsColumn.ReadOnly = true;
            this.colCostTotal1.OptionsFilter.AllowFilter = false;
            this.colCostTotal1.Visible = true;
            this.colCostTotal1.VisibleIndex = 6;
            // 
            // psj
            // 
            this.psj.AutoHeight = false;
            this.psj.Name = "repositoryItemTextEdit15";
            this.psj.ReadOnly = true;
            this.psj.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // psk
            // 
            this.psk.Caption = "進貨小計";
            this.psk.ColumnEdit = this.psl;
            this.psk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.psk.FieldName = "SubTotal1";
            this.psk.Name = "colReceipt";
            this.psk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.psk.OptionsColumn.ReadOnly = true;
            this.psk.OptionsFilter.AllowFilter = false;
            this.psk.Visible = true;
            this.psk.VisibleIndex = 7;
            // 
            // psl
            // 
            this.psl.AutoHeight = false;
            this.psl.Name = "repositoryItemTextEdit4";
            this.psl.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colQuantityBac
            // 
            this.colQuantityBac.Caption = "發貨量";
            this.colQuantityBac.ColumnEdit = this.TextQuantityBac;
            this.colQuantityBac.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantityBac.FieldName = "Remainder1";
            this.colQuantityBac.Name = "colQuantityBac";
            this.colQuantityBac.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuantityBac.OptionsColumn.ReadOnly = true;
            this.colQuantityBac.OptionsFilter.AllowFilter = false;
            this.colQuantityBac.Visible = true;
            this.colQuantityBac.VisibleIndex = 8;
            // 
            // TextQuantityBac
            // 
            this.TextQuantityBac.AutoHeight = false;
            this.TextQuantityBac.Name = "repositoryItemTextEdit011";
            this.TextQuantityBac.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colMemo1
            // 
            this.colMemo1.Caption = "備註";
            this.colMemo1.ColumnEdit = this.psp;
            this.colMemo1.FieldName = "Memo";
            this.colMemo1.Name = "colMemo1";
            this.colMemo1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colMemo1.OptionsFilter.AllowFilter = false;
            this.colMemo1.Visible = true;
            this.colMemo1.VisibleIndex = 9;
            // 
            // psp
            // 
            this.psp.AutoHeight = false;
            this.psp.Name = "repositoryItemTextEdit9";
            this.psp.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.psp.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colSerial1
            // 
            this.colSerial1.Caption = "序號";
            this.colSerial1.ColumnEdit = this.psn;
            this.colSerial1.DisplayFormat.FormatString = "d";
            this.colSerial1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSerial1.FieldName = "Serial";
            this.colSerial1.Name = "colSerial1";
            this.colSerial1.Visible = true;
            this.colSerial1.VisibleIndex = 10;
            // 
            // psn
            // 
            this.psn.AutoHeight = false;
            this.psn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.psn.Name = "repositoryItemDateEdit11";
            this.psn.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.psn.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.psn.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colLocationID
            // 
            this.colLocationID.Caption = "儲位";
            this.colLocationID.ColumnEdit = this.psr;
            this.colLocationID.FieldName = "LocationID";
            this.colLocationID.Name = "colLocationID";
            this.colLocationID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLocationID.OptionsFilter.AllowFilter = false;
            this.colLocationID.Visible = true;
            this.colLocationID.VisibleIndex = 11;
            // 
            // psr
            // 
            this.psr.AutoHeight = false;
            this.psr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.psr.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNo", 30, "ItemNo")});
            this.psr.DisplayMember = "ItemNo";
            this.psr.Name = "repositoryItemLookUpEdit2";
            this.psr.NullText = "";
            this.psr.ValueMember = "Symbol";
            this.psr.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.psr.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colWarehouseID
            // 
            this.colWarehouseID.Caption = "貨位";
            this.colWarehouseID.ColumnEdit = this.pst;
            this.colWarehouseID.FieldName = "WarehouseID";
            this.colWarehouseID.Name = "colWarehouseID";
            this.colWarehouseID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colWarehouseID.OptionsFilter.AllowFilter = false;
            this.colWarehouseID.Visible = true;
            this.colWarehouseID.VisibleIndex = 12;
            // 
            // pst
            // 
            this.pst.AutoHeight = false;
            this.pst.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pst.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNo", 30, "ItemNo")});
            this.pst.DisplayMember = "ItemNo";
            this.pst.Name = "repositoryItemLookUpEdit1";
            this.pst.NullText = "";
            this.pst.ValueMember = "Symbol";
            this.pst.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.pst.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // colRef
            // 
            this.colRef.Caption = "來源單號";
            this.colRef.FieldName = "Parent";
            this.colRef.Name = "colRef";
            this.colRef.OptionsColumn.AllowEdit = false;
            this.colRef.OptionsFilter.AllowFilter = false;
            this.colRef.Visible = true;
            this.colRef.VisibleIndex = 13;
            // 
            // colPurchase2
            // 
            this.colPurchase2.Caption = "PO單號";
            this.colPurchase2.ColumnEdit = this.psw;
            this.colPurchase2.FieldName = "PurchaseID";
            this.colPurchase2.Name = "colPurchase2";
            this.colPurchase2.OptionsFilter.AllowFilter = false;
            this.colPurchase2.Visible = true;
            this.colPurchase2.VisibleIndex = 14;
            // 
            // psw
            // 
            this.psw.AutoHeight = false;
            this.psw.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.psw.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNo", "ItemNo")});
            this.psw.DisplayMember = "ItemNo";
            this.psw.Name = "repositoryItemLookUpEdit3";
            this.psw.NullText = "";
            this.psw.ValueMember = "Symbol";
            this.psw.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.psw.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // gridColumnIndex2
            // 
            this.gridColumnIndex2.Caption = "行號";
            this.gridColumnIndex2.FieldName = "Index";
            this.gridColumnIndex2.Name = "gridColumnIndex2";
            this.gridColumnIndex2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // pmx
            // 
            this.pmx.BackColor = System.Drawing.SystemColors.Highlight;
            this.pmx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pmx.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pmx.Location = new System.Drawing.Point(21, 13);
            this.pmx.Name = "label22";
            this.pmx.Size = new System.Drawing.Size(95, 23);
            this.pmx.TabIndex = 10;
            this.pmx.Text = "料號";
            this.pmx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ptn
            // 
            this.ptn.BackColor = System.Drawing.Color.Transparent;
            this.ptn.Location = new System.Drawing.Point(437, 10);
            this.ptn.Name = "label20";
            this.ptn.Size = new System.Drawing.Size(102, 20);
            this.ptn.TabIndex = 47;
            this.ptn.Text = "進貨成本";
            this.ptn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pmw
            // 
            this.pmw.BackColor = System.Drawing.SystemColors.Highlight;
            this.pmw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pmw.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pmw.Location = new System.Drawing.Point(211, 13);
            this.pmw.Name = "label16";
            this.pmw.Size = new System.Drawing.Size(95, 23);
            this.pmw.TabIndex = 9;
            this.pmw.Text = "品名";
            this.pmw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBalance
            // 
            this.textBalance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Balance", true));
            this.textBalance.Location = new System.Drawing.Point(545, 8);
            this.textBalance.Name = "textBalance";
            this.textBalance.ReadOnly = true;
            this.textBalance.Size = new System.Drawing.Size(63, 26);
            this.textBalance.TabIndex = 46;
            this.textBalance.TabStop = false;
            this.textBalance.Text = "000000";
            this.textBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBalance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RateBox_KeyPress);
            this.textBalance.Validated += new System.EventHandler(this.RateBox_Validated);
            // 
            // pmy
            // 
            this.pmy.BackColor = System.Drawing.SystemColors.Highlight;
            this.pmy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pmy.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pmy.Location = new System.Drawing.Point(116, 13);
            this.pmy.Name = "label17";
            this.pmy.Size = new System.Drawing.Size(95, 23);
            this.pmy.TabIndex = 11;
            this.pmy.Text = "數量";
            this.pmy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textGM
            // 
            this.textGM.BackColor = System.Drawing.SystemColors.ControlText;
            this.textGM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textGM.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.textGM.ForeColor = System.Drawing.Color.Chartreuse;
            this.textGM.Location = new System.Drawing.Point(306, 36);
            this.textGM.Name = "textGM";
            this.textGM.ReadOnly = true;
            this.textGM.Size = new System.Drawing.Size(122, 26);
            this.textGM.TabIndex = 23;
            this.textGM.TabStop = false;
            this.textGM.Text = "000000.000000";
            this.textGM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textGM.WordWrap = false;
            this.textGM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // pmz
            // 
            this.pmz.BackColor = System.Drawing.SystemColors.Highlight;
            this.pmz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pmz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pmz.Location = new System.Drawing.Point(306, 13);
            this.pmz.Name = "label18";
            this.pmz.Size = new System.Drawing.Size(122, 23);
            this.pmz.TabIndex = 12;
            this.pmz.Text = "售價";
            this.pmz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textGrossWeight
            // 
            this.textGrossWeight.BackColor = System.Drawing.SystemColors.Info;
            this.textGrossWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textGrossWeight.Location = new System.Drawing.Point(211, 36);
            this.textGrossWeight.Name = "textGrossWeight";
            this.textGrossWeight.ReadOnly = true;
            this.textGrossWeight.Size = new System.Drawing.Size(95, 26);
            this.textGrossWeight.TabIndex = 22;
            this.textGrossWeight.TabStop = false;
            this.textGrossWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textGrossWeight.WordWrap = false;
            this.textGrossWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // pos
            // 
            this.pos.BackColor = System.Drawing.Color.Transparent;
            this.pos.Location = new System.Drawing.Point(440, 36);
            this.pos.Name = "buttonTarget";
            this.pos.Size = new System.Drawing.Size(92, 20);
            this.pos.TabIndex = 0;
            this.pos.TabStop = false;
            this.pos.Text = "到此筆";
            this.pos.UseVisualStyleBackColor = false;
            // 
            // textPrice
            // 
            this.textPrice.BackColor = System.Drawing.SystemColors.Info;
            this.textPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPrice.Location = new System.Drawing.Point(116, 36);
            this.textPrice.Name = "textPrice";
            this.textPrice.ReadOnly = true;
            this.textPrice.Size = new System.Drawing.Size(95, 26);
            this.textPrice.TabIndex = 21;
            this.textPrice.TabStop = false;
            this.textPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textPrice.WordWrap = false;
            this.textPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // pot
            // 
            this.pot.DisplayMember = "NameC";
            this.pot.DropDownWidth = 300;
            this.pot.ForeColor = System.Drawing.Color.Blue;
            this.pot.Location = new System.Drawing.Point(545, 36);
            this.pot.Name = "comboApply";
            this.pot.Size = new System.Drawing.Size(131, 26);
            this.pot.TabIndex = 0;
            this.pot.TabStop = false;
            this.pot.ValueMember = "Index";
            // 
            // textItemNo
            // 
            this.textItemNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textItemNo.Location = new System.Drawing.Point(21, 36);
            this.textItemNo.Name = "textItemNo";
            this.textItemNo.Size = new System.Drawing.Size(95, 26);
            this.textItemNo.TabIndex = 20;
            this.textItemNo.TabStop = false;
            this.textItemNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textItemNo.WordWrap = false;
            this.textItemNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textItemNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textItemNo_KeyPress);
            this.textItemNo.Validated += new System.EventHandler(this.txtUseSAmt_EditValueChanged);
            // 
            // ppf
            // 
            this.ppf.Controls.Add(this.pug);
            this.ppf.Controls.Add(this.textUpLink);
            this.ppf.Controls.Add(this.gridControlSerial);
            this.ppf.Controls.Add(this.put);
            this.ppf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppf.Location = new System.Drawing.Point(0, 0);
            this.ppf.Name = "panel2";
            this.ppf.Size = new System.Drawing.Size(694, 428);
            this.ppf.TabIndex = 1;
            // 
            // pug
            // 
            this.pug.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pug.Location = new System.Drawing.Point(415, 11);
            this.pug.Name = "button7";
            this.pug.Size = new System.Drawing.Size(156, 26);
            this.pug.TabIndex = 23;
            this.pug.TabStop = false;
            this.pug.Text = "自序號匯入";
            this.pug.UseVisualStyleBackColor = false;
            this.pug.Click += new System.EventHandler(this.cmdSelectSerials_Click);
            // 
            // textUpLink
            // 
            this.textUpLink.Location = new System.Drawing.Point(325, 11);
            this.textUpLink.Name = "textUpLink";
            this.textUpLink.ReadOnly = true;
            this.textUpLink.Size = new System.Drawing.Size(68, 26);
            this.textUpLink.TabIndex = 22;
            this.textUpLink.TabStop = false;
            this.textUpLink.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textUpLink.Visible = false;
            // 
            // gridControlSerial
            // 
            this.gridControlSerial.DataSource = this.pou;
            this.gridControlSerial.Location = new System.Drawing.Point(32, 47);
            this.gridControlSerial.MainView = this.gridViewSerial;
            this.gridControlSerial.Name = "gridControlSerial";
            this.gridControlSerial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pun,
            this.pul,
            this.puq});
            this.gridControlSerial.Size = new System.Drawing.Size(630, 364);
            this.gridControlSerial.TabIndex = 21;
            this.gridControlSerial.TabStop = false;
            this.gridControlSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSerial});
            // 
            // pou
            // 
            this.pou.Table = this.pnf.InventorySerial;
            // 
            // gridViewSerial
            // 
            this.gridViewSerial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWarehouseIDSerial,
            this.colLocationIDSerial,
            this.colOrderSerial,
            this.colCheck,
            this.colCostSerial,
            this.colDeliverySerial});
            this.gridViewSerial.GridControl = this.gridControlSerial;
            this.gridViewSerial.Name = "gridViewSerial";
            this.gridViewSerial.NewItemRowText = "輸入序號...";
            this.gridViewSerial.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewSerial.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewSerial.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewSerial.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewSerial.OptionsView.ShowFooter = true;
            this.gridViewSerial.OptionsView.ShowGroupPanel = false;
            this.gridViewSerial.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grdSerialView_RowCellStyle);
            this.gridViewSerial.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.grdSerialView_CustomSummaryCalculate);
            // 
            // colWarehouseIDSerial
            // 
            this.colWarehouseIDSerial.Caption = "倉庫";
            this.colWarehouseIDSerial.ColumnEdit = this.pul;
            this.colWarehouseIDSerial.FieldName = "WarehouseID";
            this.colWarehouseIDSerial.Name = "colWarehouseIDSerial";
            this.colWarehouseIDSerial.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "WarehouseID", "", "Totel=")});
            this.colWarehouseIDSerial.Visible = true;
            this.colWarehouseIDSerial.VisibleIndex = 1;
            this.colWarehouseIDSerial.Width = 107;
            // 
            // pul
            // 
            this.pul.AutoHeight = false;
            this.pul.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pul.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol")});
            this.pul.DataSource = this.ptr;
            this.pul.DisplayMember = "Symbol";
            this.pul.Name = "repositoryItemLookUpEdit2";
            this.pul.NullText = "";
            this.pul.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.pul.ShowHeader = false;
            this.pul.ValueMember = "Symbol";
            this.pul.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.grdSerialView_EditorClosed);
            this.pul.EditValueChanged += new System.EventHandler(this.Editor_BeginEdit);
            this.pul.Enter += new System.EventHandler(this.grdSerialView_ShownEditor);
            this.pul.Leave += new System.EventHandler(this.grdSerialView_LostFocus);
            // 
            // ptr
            // 
            this.ptr.Sort = "Symbol";
            this.ptr.Table = this.pnf.InventorySerial1;
            // 
            // colLocationIDSerial
            // 
            this.colLocationIDSerial.Caption = "庫位";
            this.colLocationIDSerial.ColumnEdit = this.pun;
            this.colLocationIDSerial.FieldName = "WarehouseID";
            this.colLocationIDSerial.Name = "colLocationIDSerial";
            this.colLocationIDSerial.OptionsColumn.AllowFocus = false;
            this.colLocationIDSerial.OptionsColumn.ReadOnly = true;
            this.colLocationIDSerial.Visible = true;
            this.colLocationIDSerial.VisibleIndex = 2;
            this.colLocationIDSerial.Width = 107;
            // 
            // pun
            // 
            this.pun.AutoHeight = false;
            this.pun.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pun.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNo", 50, "ItemNo")});
            this.pun.DisplayMember = "ItemNo";
            this.pun.Name = "repositoryItemLookUpEdit4";
            this.pun.NullText = "";
            this.pun.ValueMember = "Symbol";
            // 
            // colOrderSerial
            // 
            this.colOrderSerial.Caption = "序號";
            this.colOrderSerial.FieldName = "Order";
            this.colOrderSerial.Name = "colOrderSerial";
            this.colOrderSerial.OptionsColumn.AllowFocus = false;
            this.colOrderSerial.OptionsColumn.ReadOnly = true;
            this.colOrderSerial.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Order", "C", "Count=")});
            this.colOrderSerial.Visible = true;
            this.colOrderSerial.VisibleIndex = 3;
            this.colOrderSerial.Width = 107;
            // 
            // colCheck
            // 
            this.colCheck.Caption = "啟用";
            this.colCheck.ColumnEdit = this.puq;
            this.colCheck.FieldName = "Check";
            this.colCheck.Name = "colCheck";
            this.colCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCheck.OptionsColumn.ShowCaption = false;
            this.colCheck.Visible = true;
            this.colCheck.VisibleIndex = 0;
            this.colCheck.Width = 68;
            // 
            // puq
            // 
            this.puq.AutoHeight = false;
            this.puq.Name = "repositoryItemCheckEdit1";
            this.puq.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.puq.EditValueChanged += new System.EventHandler(this.grdSerialView_CellValueChanged);
            // 
            // colCostSerial
            // 
            this.colCostSerial.Caption = "成本單價";
            this.colCostSerial.DisplayFormat.FormatString = "d";
            this.colCostSerial.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCostSerial.FieldName = "Cost";
            this.colCostSerial.Name = "colCostSerial";
            this.colCostSerial.Visible = true;
            this.colCostSerial.VisibleIndex = 4;
            this.colCostSerial.Width = 107;
            // 
            // colDeliverySerial
            // 
            this.colDeliverySerial.Caption = "交貨日";
            this.colDeliverySerial.DisplayFormat.FormatString = "d";
            this.colDeliverySerial.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDeliverySerial.FieldName = "ProTime";
            this.colDeliverySerial.Name = "colDeliverySerial";
            this.colDeliverySerial.Visible = true;
            this.colDeliverySerial.VisibleIndex = 5;
            this.colDeliverySerial.Width = 113;
            // 
            // put
            // 
            this.put.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.put.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.put.Location = new System.Drawing.Point(577, 11);
            this.put.Name = "button8";
            this.put.Size = new System.Drawing.Size(85, 26);
            this.put.TabIndex = 20;
            this.put.TabStop = false;
            this.put.Text = "全部重選";
            this.put.UseVisualStyleBackColor = false;
            this.put.Click += new System.EventHandler(this.cmdSerialOk_Click);
            // 
            // pph
            // 
            this.pph.Controls.Add(this.gridControlCombo);
            this.pph.Controls.Add(this.ppi);
            this.pph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pph.Location = new System.Drawing.Point(0, 0);
            this.pph.Name = "panel3";
            this.pph.Size = new System.Drawing.Size(694, 428);
            this.pph.TabIndex = 3;
            // 
            // gridControlCombo
            // 
            this.gridControlCombo.DataSource = this.ppj;
            this.gridControlCombo.Location = new System.Drawing.Point(100, 47);
            this.gridControlCombo.MainView = this.gridViewCombo;
            this.gridControlCombo.Name = "gridControlCombo";
            this.gridControlCombo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ptv,
            this.ptx,
            this.ptz,
            this.pub});
            this.gridControlCombo.Size = new System.Drawing.Size(491, 358);
            this.gridControlCombo.TabIndex = 5;
            this.gridControlCombo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCombo});
            // 
            // ppj
            // 
            this.ppj.Table = this.pnf.InventoryCS;
            // 
            // gridViewCombo
            // 
            this.gridViewCombo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSymbolCombo,
            this.colNonCombo,
            this.colItemNoCombo,
            this.colPriceCombo});
            this.gridViewCombo.GridControl = this.gridControlCombo;
            this.gridViewCombo.Name = "gridViewCombo";
            this.gridViewCombo.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewCombo.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewCombo.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewCombo.OptionsView.ShowGroupPanel = false;
            // 
            // colSymbolCombo
            // 
            this.colSymbolCombo.Caption = "ID符號";
            this.colSymbolCombo.ColumnEdit = this.ptv;
            this.colSymbolCombo.FieldName = "Symbol";
            this.colSymbolCombo.Name = "colSymbolCombo";
            this.colSymbolCombo.Visible = true;
            this.colSymbolCombo.VisibleIndex = 0;
            // 
            // ptv
            // 
            this.ptv.AutoHeight = false;
            this.ptv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ptv.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNo", 50, "ItemNo")});
            this.ptv.DisplayMember = "ItemNo";
            this.ptv.Name = "repositoryItemLookUpEdit1";
            this.ptv.NullText = "";
            this.ptv.ValueMember = "Symbol";
            this.ptv.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            // 
            // colNonCombo
            // 
            this.colNonCombo.Caption = "產品型號";
            this.colNonCombo.ColumnEdit = this.ptx;
            this.colNonCombo.FieldName = "Non";
            this.colNonCombo.Name = "colNonCombo";
            this.colNonCombo.Visible = true;
            this.colNonCombo.VisibleIndex = 1;
            // 
            // ptx
            // 
            this.ptx.AutoHeight = false;
            this.ptx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ptx.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNo", 50, "ItemNo")});
            this.ptx.DisplayMember = "ItemNo";
            this.ptx.Name = "repositoryItemLookUpEdit2";
            this.ptx.NullText = "";
            this.ptx.ValueMember = "Symbol";
            this.ptx.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            // 
            // colItemNoCombo
            // 
            this.colItemNoCombo.Caption = "產品名稱";
            this.colItemNoCombo.ColumnEdit = this.ptz;
            this.colItemNoCombo.FieldName = "ItemNo";
            this.colItemNoCombo.Name = "colItemNoCombo";
            this.colItemNoCombo.Visible = true;
            this.colItemNoCombo.VisibleIndex = 2;
            // 
            // ptz
            // 
            this.ptz.AutoHeight = false;
            this.ptz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ptz.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ItemNo", 50, "ItemNo")});
            this.ptz.DisplayMember = "ItemNo";
            this.ptz.Name = "repositoryItemLookUpEdit0";
            this.ptz.NullText = "";
            this.ptz.ValueMember = "Symbol";
            this.ptz.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            // 
            // colPriceCombo
            // 
            this.colPriceCombo.Caption = "售價";
            this.colPriceCombo.ColumnEdit = this.pub;
            this.colPriceCombo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceCombo.FieldName = "Price";
            this.colPriceCombo.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colPriceCombo.Name = "colPriceCombo";
            this.colPriceCombo.Visible = true;
            this.colPriceCombo.VisibleIndex = 3;
            // 
            // pub
            // 
            this.pub.AutoHeight = false;
            this.pub.Name = "repositoryItemTextEdit1";
            this.pub.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            // 
            // ppi
            // 
            this.ppi.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ppi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ppi.Location = new System.Drawing.Point(512, 19);
            this.ppi.Name = "button4";
            this.ppi.Size = new System.Drawing.Size(79, 22);
            this.ppi.TabIndex = 3;
            this.ppi.TabStop = false;
            this.ppi.Text = "取消";
            this.ppi.UseVisualStyleBackColor = false;
            this.ppi.Click += new System.EventHandler(this.btnSerialOK_Click);
            // 
            // pmt
            // 
            this.pmt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pmt.Controls.Add(this.por);
            this.pmt.Controls.Add(this.textPayNote);
            this.pmt.Controls.Add(this.groupBox4);
            this.pmt.Controls.Add(this.pnh);
            this.pmt.Controls.Add(this.groupBox2);
            this.pmt.Location = new System.Drawing.Point(4, 25);
            this.pmt.Name = "tabPage4";
            this.pmt.Size = new System.Drawing.Size(694, 430);
            this.pmt.TabIndex = 1;
            this.pmt.Text = "付款細節";
            this.pmt.Paint += new System.Windows.Forms.PaintEventHandler(this.tabMain_Paint);
            // 
            // por
            // 
            this.por.BackColor = System.Drawing.Color.Transparent;
            this.por.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.por.Location = new System.Drawing.Point(6, 392);
            this.por.Name = "label21";
            this.por.Size = new System.Drawing.Size(165, 20);
            this.por.TabIndex = 13;
            this.por.Text = "備註";
            this.por.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textPayNote
            // 
            this.textPayNote.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "PayNote", true));
            this.textPayNote.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.textPayNote.Location = new System.Drawing.Point(179, 390);
            this.textPayNote.Multiline = true;
            this.textPayNote.Name = "textPayNote";
            this.textPayNote.Size = new System.Drawing.Size(496, 22);
            this.textPayNote.TabIndex = 9;
            this.textPayNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textPayNote_KeyDown);
            this.textPayNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.poq);
            this.groupBox4.Controls.Add(this.pop);
            this.groupBox4.Controls.Add(this.poo);
            this.groupBox4.Controls.Add(this.pon);
            this.groupBox4.Controls.Add(this.cbSpace);
            this.groupBox4.Controls.Add(this.cbType);
            this.groupBox4.Controls.Add(this.textTaxSum);
            this.groupBox4.Controls.Add(this.textTaxNumber);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(380, 212);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(295, 175);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "政府發票檢查號碼";
            // 
            // poq
            // 
            this.poq.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poq.Location = new System.Drawing.Point(9, 109);
            this.poq.Name = "label14";
            this.poq.Size = new System.Drawing.Size(126, 20);
            this.poq.TabIndex = 15;
            this.poq.Text = "隨機碼：";
            this.poq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pop
            // 
            this.pop.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pop.Location = new System.Drawing.Point(9, 78);
            this.pop.Name = "label13";
            this.pop.Size = new System.Drawing.Size(126, 20);
            this.pop.TabIndex = 14;
            this.pop.Text = "銷售額總計：";
            this.pop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // poo
            // 
            this.poo.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poo.Location = new System.Drawing.Point(9, 49);
            this.poo.Name = "label12";
            this.poo.Size = new System.Drawing.Size(126, 20);
            this.poo.TabIndex = 13;
            this.poo.Text = "稅額：";
            this.poo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pon
            // 
            this.pon.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pon.Location = new System.Drawing.Point(9, 19);
            this.pon.Name = "label11";
            this.pon.Size = new System.Drawing.Size(126, 20);
            this.pon.TabIndex = 12;
            this.pon.Text = "發票號碼：";
            this.pon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSpace
            // 
            this.cbSpace.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "TaxApply", true));
            this.cbSpace.DisplayMember = "NameC";
            this.cbSpace.DropDownWidth = 300;
            this.cbSpace.ItemHeight = 18;
            this.cbSpace.Location = new System.Drawing.Point(139, 110);
            this.cbSpace.Name = "cbSpace";
            this.cbSpace.Size = new System.Drawing.Size(130, 26);
            this.cbSpace.TabIndex = 3;
            this.cbSpace.ValueMember = "Index";
            this.cbSpace.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            this.cbSpace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.cbSpace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.cbSpace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // cbType
            // 
            this.cbType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "TaxType", true));
            this.cbType.DisplayMember = "Symbol";
            this.cbType.DropDownWidth = 300;
            this.cbType.ItemHeight = 18;
            this.cbType.Location = new System.Drawing.Point(139, 79);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(130, 26);
            this.cbType.TabIndex = 2;
            this.cbType.ValueMember = "Index";
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            this.cbType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.cbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.cbType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // textTaxSum
            // 
            this.textTaxSum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "TaxSum", true));
            this.textTaxSum.Enabled = false;
            this.textTaxSum.Location = new System.Drawing.Point(139, 50);
            this.textTaxSum.Name = "textTaxSum";
            this.textTaxSum.Size = new System.Drawing.Size(130, 26);
            this.textTaxSum.TabIndex = 1;
            this.textTaxSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textTaxSum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textTaxSum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textTaxSum.Validated += new System.EventHandler(this.AmountBox_Validated);
            // 
            // textTaxNumber
            // 
            this.textTaxNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "TaxNumber", true));
            this.textTaxNumber.Enabled = false;
            this.textTaxNumber.Location = new System.Drawing.Point(139, 21);
            this.textTaxNumber.Name = "textTaxNumber";
            this.textTaxNumber.Size = new System.Drawing.Size(130, 26);
            this.textTaxNumber.TabIndex = 0;
            this.textTaxNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textTaxNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textTaxNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.textTaxNumber.Validated += new System.EventHandler(this.AmountBox_Validated);
            // 
            // pnh
            // 
            this.pnh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnh.Controls.Add(this.ppd);
            this.pnh.Controls.Add(this.cbPCIndex);
            this.pnh.Controls.Add(this.textCashTaker);
            this.pnh.Controls.Add(this.textCashStock);
            this.pnh.Controls.Add(this.textCashMemo);
            this.pnh.Controls.Add(this.textCashReceiver);
            this.pnh.Controls.Add(this.textCashPayer);
            this.pnh.Controls.Add(this.textCashBuyer);
            this.pnh.Controls.Add(this.textCashID);
            this.pnh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.pnh.Location = new System.Drawing.Point(380, 4);
            this.pnh.Name = "group";
            this.pnh.Size = new System.Drawing.Size(295, 204);
            this.pnh.TabIndex = 1;
            this.pnh.TabStop = false;
            this.pnh.Text = "零用金出納";
            // 
            // ppd
            // 
            this.ppd.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.ppd.Location = new System.Drawing.Point(12, 16);
            this.ppd.Name = "label19";
            this.ppd.Size = new System.Drawing.Size(126, 19);
            this.ppd.TabIndex = 16;
            this.ppd.Text = "編號：";
            this.ppd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPCIndex
            // 
            this.cbPCIndex.DropDownWidth = 300;
            this.cbPCIndex.Location = new System.Drawing.Point(141, 14);
            this.cbPCIndex.Name = "cbPCIndex";
            this.cbPCIndex.Size = new System.Drawing.Size(149, 26);
            this.cbPCIndex.TabIndex = 0;
            this.cbPCIndex.TabStop = false;
            this.cbPCIndex.SelectedIndexChanged += new System.EventHandler(this.cboPriceLevel_SelectedIndexChanged);
            // 
            // textCashTaker
            // 
            this.textCashTaker.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashTaker", true));
            this.textCashTaker.Location = new System.Drawing.Point(14, 173);
            this.textCashTaker.Name = "textCashTaker";
            this.textCashTaker.Size = new System.Drawing.Size(275, 26);
            this.textCashTaker.TabIndex = 6;
            this.textCashTaker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textCashTaker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textCashStock
            // 
            this.textCashStock.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashStock", true));
            this.textCashStock.Location = new System.Drawing.Point(180, 147);
            this.textCashStock.Name = "textCashStock";
            this.textCashStock.Size = new System.Drawing.Size(109, 26);
            this.textCashStock.TabIndex = 5;
            this.textCashStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textCashStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textCashMemo
            // 
            this.textCashMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashMemo", true));
            this.textCashMemo.Location = new System.Drawing.Point(14, 147);
            this.textCashMemo.Name = "textCashMemo";
            this.textCashMemo.Size = new System.Drawing.Size(166, 26);
            this.textCashMemo.TabIndex = 4;
            this.textCashMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textCashMemo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textCashReceiver
            // 
            this.textCashReceiver.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashReceiver", true));
            this.textCashReceiver.Location = new System.Drawing.Point(14, 121);
            this.textCashReceiver.Name = "textCashReceiver";
            this.textCashReceiver.Size = new System.Drawing.Size(275, 26);
            this.textCashReceiver.TabIndex = 3;
            this.textCashReceiver.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textCashReceiver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textCashPayer
            // 
            this.textCashPayer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashPayer", true));
            this.textCashPayer.Location = new System.Drawing.Point(14, 95);
            this.textCashPayer.Name = "textCashPayer";
            this.textCashPayer.Size = new System.Drawing.Size(275, 26);
            this.textCashPayer.TabIndex = 2;
            this.textCashPayer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textCashPayer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textCashBuyer
            // 
            this.textCashBuyer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashBuyer", true));
            this.textCashBuyer.Location = new System.Drawing.Point(14, 69);
            this.textCashBuyer.Name = "textCashBuyer";
            this.textCashBuyer.Size = new System.Drawing.Size(275, 26);
            this.textCashBuyer.TabIndex = 1;
            this.textCashBuyer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textCashBuyer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textCashID
            // 
            this.textCashID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashID", true));
            this.textCashID.Location = new System.Drawing.Point(14, 43);
            this.textCashID.Name = "textCashID";
            this.textCashID.Size = new System.Drawing.Size(275, 26);
            this.textCashID.TabIndex = 0;
            this.textCashID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textCashID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.puc);
            this.groupBox2.Controls.Add(this.cbPayType);
            this.groupBox2.Controls.Add(this.poy);
            this.groupBox2.Controls.Add(this.pox);
            this.groupBox2.Controls.Add(this.cbCurrency2);
            this.groupBox2.Controls.Add(this.pom);
            this.groupBox2.Controls.Add(this.pol);
            this.groupBox2.Controls.Add(this.pok);
            this.groupBox2.Controls.Add(this.poj);
            this.groupBox2.Controls.Add(this.poi);
            this.groupBox2.Controls.Add(this.poh);
            this.groupBox2.Controls.Add(this.pog);
            this.groupBox2.Controls.Add(this.pof);
            this.groupBox2.Controls.Add(this.poe);
            this.groupBox2.Controls.Add(this.pod);
            this.groupBox2.Controls.Add(this.cbCurrency1);
            this.groupBox2.Controls.Add(this.cbDate);
            this.groupBox2.Controls.Add(this.cbCurrency0);
            this.groupBox2.Controls.Add(this.pno);
            this.groupBox2.Controls.Add(this.pnn);
            this.groupBox2.Controls.Add(this.textTaxPrice);
            this.groupBox2.Controls.Add(this.pnl);
            this.groupBox2.Controls.Add(this.textTax);
            this.groupBox2.Controls.Add(this.textTax1);
            this.groupBox2.Controls.Add(this.textCurrency);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(24, 4);
            this.groupBox2.Name = "group1";
            this.groupBox2.Size = new System.Drawing.Size(351, 383);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "應收與實收";
            // 
            // puc
            // 
            this.puc.BackColor = System.Drawing.Color.Transparent;
            this.puc.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.puc.Location = new System.Drawing.Point(13, 351);
            this.puc.Name = "label27";
            this.puc.Size = new System.Drawing.Size(134, 20);
            this.puc.TabIndex = 23;
            this.puc.Text = "付款條件";
            this.puc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPayType
            // 
            this.cbPayType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "PayType", true));
            this.cbPayType.DisplayMember = "ItemNo";
            this.cbPayType.Location = new System.Drawing.Point(155, 349);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(130, 26);
            this.cbPayType.TabIndex = 22;
            this.cbPayType.ValueMember = "Symbol";
            this.cbPayType.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            this.cbPayType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.cbPayType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.cbPayType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // poy
            // 
            this.poy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Balance", true));
            this.poy.Location = new System.Drawing.Point(288, 317);
            this.poy.Name = "textBalance2";
            this.poy.ReadOnly = true;
            this.poy.Size = new System.Drawing.Size(58, 26);
            this.poy.TabIndex = 0;
            this.poy.TabStop = false;
            this.poy.Text = "0000000";
            this.poy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.poy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.poy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RateBox_KeyPress);
            this.poy.Validated += new System.EventHandler(this.RateBox_Validated);
            // 
            // pox
            // 
            this.pox.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pox.Location = new System.Drawing.Point(11, 317);
            this.pox.Name = "label9";
            this.pox.Size = new System.Drawing.Size(136, 20);
            this.pox.TabIndex = 21;
            this.pox.Text = "尚欠金額";
            this.pox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCurrency2
            // 
            this.cbCurrency2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "Currency2", true));
            this.cbCurrency2.DisplayMember = "NameC";
            this.cbCurrency2.Location = new System.Drawing.Point(155, 317);
            this.cbCurrency2.Name = "cbCurrency2";
            this.cbCurrency2.Size = new System.Drawing.Size(130, 26);
            this.cbCurrency2.TabIndex = 8;
            this.cbCurrency2.ValueMember = "Symbol";
            this.cbCurrency2.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            this.cbCurrency2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.cbCurrency2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.cbCurrency2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // pom
            // 
            this.pom.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pom.Location = new System.Drawing.Point(11, 286);
            this.pom.Name = "label10";
            this.pom.Size = new System.Drawing.Size(136, 20);
            this.pom.TabIndex = 19;
            this.pom.Text = "付款幣別";
            this.pom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pol
            // 
            this.pol.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pol.Location = new System.Drawing.Point(11, 257);
            this.pol.Name = "label26";
            this.pol.Size = new System.Drawing.Size(136, 20);
            this.pol.TabIndex = 18;
            this.pol.Text = "銷貨日";
            this.pol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pok
            // 
            this.pok.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pok.Location = new System.Drawing.Point(11, 228);
            this.pok.Name = "label24";
            this.pok.Size = new System.Drawing.Size(136, 20);
            this.pok.TabIndex = 17;
            this.pok.Text = "銷貨日匯率";
            this.pok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // poj
            // 
            this.poj.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poj.Location = new System.Drawing.Point(11, 196);
            this.poj.Name = "label16";
            this.poj.Size = new System.Drawing.Size(136, 20);
            this.poj.TabIndex = 16;
            this.poj.Text = "貨款";
            this.poj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // poi
            // 
            this.poi.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poi.Location = new System.Drawing.Point(11, 165);
            this.poi.Name = "label7";
            this.poi.Size = new System.Drawing.Size(136, 20);
            this.poi.TabIndex = 15;
            this.poi.Text = "未稅金額";
            this.poi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // poh
            // 
            this.poh.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poh.Location = new System.Drawing.Point(11, 137);
            this.poh.Name = "label6";
            this.poh.Size = new System.Drawing.Size(136, 20);
            this.poh.TabIndex = 14;
            this.poh.Text = "金額";
            this.poh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pog
            // 
            this.pog.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pog.Location = new System.Drawing.Point(11, 107);
            this.pog.Name = "label5";
            this.pog.Size = new System.Drawing.Size(136, 20);
            this.pog.TabIndex = 13;
            this.pog.Text = "稅金";
            this.pog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pof
            // 
            this.pof.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pof.Location = new System.Drawing.Point(11, 79);
            this.pof.Name = "label4";
            this.pof.Size = new System.Drawing.Size(136, 20);
            this.pof.TabIndex = 12;
            this.pof.Text = "稅率(%)";
            this.pof.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // poe
            // 
            this.poe.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poe.Location = new System.Drawing.Point(11, 50);
            this.poe.Name = "label8";
            this.poe.Size = new System.Drawing.Size(136, 20);
            this.poe.TabIndex = 11;
            this.poe.Text = "發貨倉庫";
            this.poe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pod
            // 
            this.pod.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pod.Location = new System.Drawing.Point(11, 21);
            this.pod.Name = "label3";
            this.pod.Size = new System.Drawing.Size(136, 20);
            this.pod.TabIndex = 10;
            this.pod.Text = "幣別";
            this.pod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCurrency1
            // 
            this.cbCurrency1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "Currency1", true));
            this.cbCurrency1.DisplayMember = "Symbol";
            this.cbCurrency1.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbCurrency1.ItemHeight = 18;
            this.cbCurrency1.Location = new System.Drawing.Point(155, 287);
            this.cbCurrency1.Name = "cbCurrency1";
            this.cbCurrency1.Size = new System.Drawing.Size(130, 26);
            this.cbCurrency1.TabIndex = 7;
            this.cbCurrency1.ValueMember = "Symbol";
            this.cbCurrency1.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            this.cbCurrency1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.cbCurrency1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.cbCurrency1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // cbDate
            // 
            this.cbDate.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "ExportDate", true));
            this.cbDate.DisplayMember = "ItemNo";
            this.cbDate.Location = new System.Drawing.Point(155, 258);
            this.cbDate.Name = "cbDate";
            this.cbDate.Size = new System.Drawing.Size(130, 26);
            this.cbDate.TabIndex = 6;
            this.cbDate.ValueMember = "Symbol";
            this.cbDate.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            this.cbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.cbDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.cbDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // cbCurrency0
            // 
            this.cbCurrency0.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "Currency0", true));
            this.cbCurrency0.DisplayMember = "ItemNo";
            this.cbCurrency0.Location = new System.Drawing.Point(155, 228);
            this.cbCurrency0.Name = "cbCurrency0";
            this.cbCurrency0.Size = new System.Drawing.Size(130, 26);
            this.cbCurrency0.TabIndex = 5;
            this.cbCurrency0.ValueMember = "Symbol";
            this.cbCurrency0.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            this.cbCurrency0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            this.cbCurrency0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HeaderField_KeyPress);
            this.cbCurrency0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Combo_MouseDown);
            // 
            // pno
            // 
            this.pno.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Currency0Rate", true));
            this.pno.Location = new System.Drawing.Point(155, 197);
            this.pno.Name = "textCurrency0Rate";
            this.pno.Size = new System.Drawing.Size(130, 26);
            this.pno.TabIndex = 6;
            this.pno.TabStop = false;
            this.pno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.pno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.pno.Validated += new System.EventHandler(this.txtUseQty_EditValueChanged);
            // 
            // pnn
            // 
            this.pnn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "ApplyAmt", true));
            this.pnn.Location = new System.Drawing.Point(155, 166);
            this.pnn.Name = "textApplyAmt";
            this.pnn.Size = new System.Drawing.Size(130, 26);
            this.pnn.TabIndex = 4;
            this.pnn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pnn.Enter += new System.EventHandler(this.HeaderDiscount_Enter);
            this.pnn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.pnn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.pnn.Leave += new System.EventHandler(this.HeaderDiscount_Leave);
            this.pnn.Validated += new System.EventHandler(this.AmountBox_Validated);
            // 
            // textTaxPrice
            // 
            this.textTaxPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "TaxPrice", true));
            this.textTaxPrice.Location = new System.Drawing.Point(155, 138);
            this.textTaxPrice.Name = "textTaxPrice";
            this.textTaxPrice.Size = new System.Drawing.Size(131, 26);
            this.textTaxPrice.TabIndex = 3;
            this.textTaxPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textTaxPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textTaxPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // pnl
            // 
            this.pnl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Revenue", true));
            this.pnl.Location = new System.Drawing.Point(155, 109);
            this.pnl.Name = "textRevenue";
            this.pnl.Size = new System.Drawing.Size(130, 26);
            this.pnl.TabIndex = 2;
            this.pnl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pnl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.pnl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.pnl.Validated += new System.EventHandler(this.AmountBox_Validated);
            // 
            // textTax
            // 
            this.textTax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Tax", true));
            this.textTax.Location = new System.Drawing.Point(155, 81);
            this.textTax.Name = "textTax";
            this.textTax.Size = new System.Drawing.Size(130, 26);
            this.textTax.TabIndex = 1;
            this.textTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textTax1
            // 
            this.textTax1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Tax1", true));
            this.textTax1.Location = new System.Drawing.Point(155, 51);
            this.textTax1.Name = "textTax1";
            this.textTax1.Size = new System.Drawing.Size(191, 26);
            this.textTax1.TabIndex = 0;
            this.textTax1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textTax1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // textCurrency
            // 
            this.textCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnc, "Symbol", true));
            this.textCurrency.Location = new System.Drawing.Point(155, 23);
            this.textCurrency.Name = "textCurrency";
            this.textCurrency.ReadOnly = true;
            this.textCurrency.Size = new System.Drawing.Size(130, 26);
            this.textCurrency.TabIndex = 0;
            this.textCurrency.TabStop = false;
            this.textCurrency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ppa
            // 
            this.ppa.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ppa.Controls.Add(this.ppp);
            this.ppa.Location = new System.Drawing.Point(4, 25);
            this.ppa.Name = "tabPage3";
            this.ppa.Size = new System.Drawing.Size(694, 430);
            this.ppa.TabIndex = 2;
            this.ppa.Text = "庫存查詢";
            // 
            // ppp
            // 
            this.ppp.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.ppp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppp.Horizontal = false;
            this.ppp.Location = new System.Drawing.Point(0, 0);
            this.ppp.Name = "splitContainerControl1";
            // 
            // ppp.Panel1
            // 
            this.ppp.Panel1.Controls.Add(this.btnQry);
            this.ppp.Panel1.Controls.Add(this.cmbSearchItemNo);
            this.ppp.Panel1.Controls.Add(this.cmbSearchSymbol);
            this.ppp.Panel1.Text = "Panel1";
            // 
            // ppp.Panel2
            // 
            this.ppp.Panel2.Controls.Add(this.ppt);
            this.ppp.Panel2.Text = "Panel2";
            this.ppp.Size = new System.Drawing.Size(694, 428);
            this.ppp.SplitterPosition = 44;
            this.ppp.TabIndex = 6;
            this.ppp.Text = "splitContainerControl1";
            // 
            // btnQry
            // 
            this.btnQry.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnQry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQry.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQry.Location = new System.Drawing.Point(433, 9);
            this.btnQry.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnQry.Name = "btnQry";
            this.btnQry.Size = new System.Drawing.Size(87, 26);
            this.btnQry.TabIndex = 2;
            this.btnQry.Text = "查詢(&Q)";
            this.btnQry.UseVisualStyleBackColor = false;
            this.btnQry.Click += new System.EventHandler(this.btnQry_Click);
            // 
            // cmbSearchItemNo
            // 
            this.cmbSearchItemNo.DataSource = this.ppb;
            this.cmbSearchItemNo.DisplayMember = "ItemNo";
            this.cmbSearchItemNo.DropDownWidth = 350;
            this.cmbSearchItemNo.FormattingEnabled = true;
            this.cmbSearchItemNo.Location = new System.Drawing.Point(183, 9);
            this.cmbSearchItemNo.Name = "cmbSearchItemNo";
            this.cmbSearchItemNo.Size = new System.Drawing.Size(244, 26);
            this.cmbSearchItemNo.TabIndex = 4;
            this.cmbSearchItemNo.ValueMember = "ItemNo";
            // 
            // cmbSearchSymbol
            // 
            this.cmbSearchSymbol.DataSource = this.ppb;
            this.cmbSearchSymbol.DisplayMember = "Symbol";
            this.cmbSearchSymbol.FormattingEnabled = true;
            this.cmbSearchSymbol.Location = new System.Drawing.Point(24, 9);
            this.cmbSearchSymbol.Name = "cmbSearchSymbol";
            this.cmbSearchSymbol.Size = new System.Drawing.Size(153, 26);
            this.cmbSearchSymbol.TabIndex = 3;
            this.cmbSearchSymbol.ValueMember = "Symbol";
            // 
            // ppe
            // 
            this.ppe.Sort = "NameC";
            this.ppe.Table = this.pnf.Sales1;
            // 
            // pna
            // 
            this.pna.AllowDelete = false;
            this.pna.AllowNew = false;
            this.pna.Sort = "Symbol";
            this.pna.Table = this.pnf.Inventory;
            // 
            // pnd
            // 
            this.pnd.AllowDelete = false;
            this.pnd.AllowEdit = false;
            this.pnd.AllowNew = false;
            this.pnd.RowFilter = "ParentSymbol=\'003\'";
            this.pnd.Sort = "Index";
            this.pnd.Table = this.pmv.MiscTable;
            // 
            // pne
            // 
            this.pne.AllowDelete = false;
            this.pne.AllowEdit = false;
            this.pne.AllowNew = false;
            this.pne.RowFilter = "ParentSymbol=\'002\'";
            this.pne.Sort = "Index";
            this.pne.Table = this.pmv.MiscTable;
            // 
            // png
            // 
            this.png.AllowDelete = false;
            this.png.AllowEdit = false;
            this.png.AllowNew = false;
            this.png.Sort = "Index";
            this.png.Table = this.pmv.TaxTable;
            // 
            // pov
            // 
            this.pov.Sort = "ItemNo";
            this.pov.Table = this.pnf.LastPrice;
            // 
            // ppg
            // 
            this.ppg.Table = this.pnf.PurchaseDetailLog;
            // 
            // ppk
            // 
            this.ppk.Table = this.ppm.SalesDetailR;
            // 
            // ppm
            // 
            this.ppm.DataSetName = "dsInventoryResults";
            this.ppm.Locale = new System.Globalization.CultureInfo("en-US");
            this.ppm.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ppl
            // 
            this.ppl.Table = this.ppm.SalesR;
            // 
            // ppn
            // 
            this.ppn.Sort = "Symbol";
            this.ppn.Table = this.pmv.Buyer;
            // 
            // ppo
            // 
            this.ppo.Table = this.pmv.InventoryVolDis;
            // 
            // puw
            // 
            this.puw.Table = this.pnf.InventorySerial1;
            // 
            // FrmSalesDemoCS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(702, 459);
            this.Controls.Add(this.pmr);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pmq.SetHelpKeyword(this, "UI/Forms/000108/FrmSales.htm");
            this.pmq.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("Icon")));
            this.Name = "FrmSales";
            this.pmq.SetShowHelp(this, true);
            this.Tag = "LorveNia.UI.Forms.000108.FrmSales";
            this.Text = "銷貨單";
            this.Activated += new System.EventHandler(this.FrmSalesDemoCS_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesDemoCS_Closing);
            this.Load += new System.EventHandler(this.FrmSalesDemoCS_Load);
            this.Shown += new System.EventHandler(this.FrmSalesDemoCS_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmSalesDemoCS_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.ToolBar_ButtonClick);
            this.Enter += new System.EventHandler(this.FrmSalesDemoCS_Activated);
            this.Move += new System.EventHandler(this.FrmSalesDemoCS_Move);
            ((System.ComponentModel.ISupportInitialize)(this.ppy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piv)).EndInit();
            this.pmr.ResumeLayout(false);
            this.pms.ResumeLayout(false);
            this.pmu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.psx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmv)).EndInit();
            this.pue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pqs)).EndInit();
            this.pqs.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetail)).EndInit();
            this.puy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pqu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pqz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prr.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptq)).EndInit();
            this.pru.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.prv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psn.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psw)).EndInit();
            this.ppf.ResumeLayout(false);
            this.ppf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.puq)).EndInit();
            this.pph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pub)).EndInit();
            this.pmt.ResumeLayout(false);
            this.pmt.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.pnh.ResumeLayout(false);
            this.pnh.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ppa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ppp)).EndInit();
            this.ppp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.png)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.puw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChai)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
