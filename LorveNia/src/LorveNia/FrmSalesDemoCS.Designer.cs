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
            this.pvi = new System.Windows.Forms.PictureBox();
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
            this.pti = new System.Windows.Forms.TextBox();
            this.ptb = new System.Windows.Forms.CheckBox();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pqs = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pqt = new DevExpress.XtraGrid.GridControl();
            this.puy = new System.Windows.Forms.ContextMenuStrip(this.puf);
            this.puz = new System.Windows.Forms.ToolStripMenuItem();
            this.pva = new System.Windows.Forms.ToolStripMenuItem();
            this.pqu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pqv = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.prf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pri = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prk = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.prl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prm = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.prn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pro = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prt = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ptl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prr = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ptp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptq = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.puu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pru = new DevExpress.XtraTab.XtraTabPage();
            this.prv = new DevExpress.XtraGrid.GridControl();
            this.prw = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.prx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prz = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.psa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psb = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.psc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psd = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.psg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psh = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.psi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psj = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.psk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psl = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.psm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psp = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ptm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psn = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.psq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psr = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pst = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.psu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.psw = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.puv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pmx = new System.Windows.Forms.Label();
            this.ptn = new System.Windows.Forms.Label();
            this.pmw = new System.Windows.Forms.Label();
            this.pto = new System.Windows.Forms.TextBox();
            this.pmy = new System.Windows.Forms.Label();
            this.pqp = new System.Windows.Forms.TextBox();
            this.pmz = new System.Windows.Forms.Label();
            this.pqq = new System.Windows.Forms.TextBox();
            this.pos = new System.Windows.Forms.CheckBox();
            this.pqr = new System.Windows.Forms.TextBox();
            this.pot = new System.Windows.Forms.ComboBox();
            this.pqo = new System.Windows.Forms.TextBox();
            this.ppf = new LorveNia.AccPanel();
            this.pug = new System.Windows.Forms.Button();
            this.puh = new System.Windows.Forms.TextBox();
            this.pui = new DevExpress.XtraGrid.GridControl();
            this.pou = new System.Data.DataView();
            this.puj = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.puk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pul = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ptr = new System.Data.DataView();
            this.pum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pun = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.puo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.puq = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pur = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.put = new System.Windows.Forms.Button();
            this.pph = new LorveNia.AccPanel();
            this.pts = new DevExpress.XtraGrid.GridControl();
            this.ppj = new System.Data.DataView();
            this.ptt = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ptu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ptw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptx = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ptz = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pua = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pub = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ppi = new System.Windows.Forms.Button();
            this.pmt = new System.Windows.Forms.TabPage();
            this.por = new System.Windows.Forms.Label();
            this.poc = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.poq = new System.Windows.Forms.Label();
            this.pop = new System.Windows.Forms.Label();
            this.poo = new System.Windows.Forms.Label();
            this.pon = new System.Windows.Forms.Label();
            this.pob = new System.Windows.Forms.ComboBox();
            this.poa = new System.Windows.Forms.ComboBox();
            this.pnz = new System.Windows.Forms.TextBox();
            this.pny = new System.Windows.Forms.TextBox();
            this.pnh = new System.Windows.Forms.GroupBox();
            this.ppd = new System.Windows.Forms.Label();
            this.ppc = new System.Windows.Forms.ComboBox();
            this.pnx = new System.Windows.Forms.TextBox();
            this.pnw = new System.Windows.Forms.TextBox();
            this.pnv = new System.Windows.Forms.TextBox();
            this.pnu = new System.Windows.Forms.TextBox();
            this.pnt = new System.Windows.Forms.TextBox();
            this.pns = new System.Windows.Forms.TextBox();
            this.pnr = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.puc = new System.Windows.Forms.Label();
            this.pud = new System.Windows.Forms.ComboBox();
            this.poy = new System.Windows.Forms.TextBox();
            this.pox = new System.Windows.Forms.Label();
            this.pow = new System.Windows.Forms.ComboBox();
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
            this.poz = new System.Windows.Forms.ComboBox();
            this.pnq = new System.Windows.Forms.ComboBox();
            this.pnp = new System.Windows.Forms.ComboBox();
            this.pno = new System.Windows.Forms.TextBox();
            this.pnn = new System.Windows.Forms.TextBox();
            this.pnm = new System.Windows.Forms.TextBox();
            this.pnl = new System.Windows.Forms.TextBox();
            this.pnk = new System.Windows.Forms.TextBox();
            this.pnj = new System.Windows.Forms.TextBox();
            this.pni = new System.Windows.Forms.TextBox();
            this.ppa = new System.Windows.Forms.TabPage();
            this.ppp = new DevExpress.XtraEditors.SplitContainerControl();
            this.ppq = new System.Windows.Forms.Button();
            this.ppr = new System.Windows.Forms.ComboBox();
            this.pps = new System.Windows.Forms.ComboBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.pqt)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.puj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.puq)).BeginInit();
            this.pph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptt)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pvi)).BeginInit();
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
            this.ppt.DoubleClick += new System.EventHandler(this.pvu);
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
            this.splitContainerControl2.Panel1.Controls.Add(this.pvi);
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
            this.splitContainerControl2.Panel1.Controls.Add(this.pti);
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
            // pvi
            // 
            this.pvi.ErrorImage = null;
            this.pvi.Image = ((System.Drawing.Image)(resources.GetObject("pingWei.Image")));
            this.pvi.Location = new System.Drawing.Point(364, 45);
            this.pvi.MaximumSize = new System.Drawing.Size(26, 26);
            this.pvi.Name = "picChai";
            this.pvi.Size = new System.Drawing.Size(26, 26);
            this.pvi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pvi.TabIndex = 118;
            this.pvi.TabStop = false;
            this.pvi.Visible = false;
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
            this.psx.EditValueChanged += new System.EventHandler(this.pyo);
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
            this.checkBox1.CheckedChanged += new System.EventHandler(this.pya);
            this.checkBox1.Enter += new System.EventHandler(this.pyc);
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxy);
            this.checkBox1.Leave += new System.EventHandler(this.pyd);
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxz);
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
            this.ptd.CheckedChanged += new System.EventHandler(this.pya);
            this.ptd.Enter += new System.EventHandler(this.pyc);
            this.ptd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxy);
            this.ptd.Leave += new System.EventHandler(this.pyd);
            this.ptd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxz);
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
            this.psz.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.qar);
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
            this.ptc.ValueChanged += new System.EventHandler(this.pyg);
            this.ptc.DropDown += new System.EventHandler(this.cboCurrency_Leave);
            this.ptc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxq);
            this.ptc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.ptc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxm);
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
            this.pth.SelectedIndexChanged += new System.EventHandler(this.pxh);
            this.pth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxg);
            this.pth.Validating += new System.ComponentModel.CancelEventHandler(this.pxk);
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
            this.pvj.Click += new System.EventHandler(this.qah);
            // 
            // pux
            // 
            this.pux.Name = "import";
            this.pux.Size = new System.Drawing.Size(226, 24);
            this.pux.Text = "帶出商務資料";
            this.pux.Click += new System.EventHandler(this.qaj);
            // 
            // pti
            // 
            this.pti.Location = new System.Drawing.Point(397, 46);
            this.pti.Name = "textParentNo";
            this.pti.Size = new System.Drawing.Size(251, 26);
            this.pti.TabIndex = 42;
            this.pti.Visible = false;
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
            this.ptb.CheckedChanged += new System.EventHandler(this.pyb);
            this.ptb.Enter += new System.EventHandler(this.pyc);
            this.ptb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxy);
            this.ptb.Leave += new System.EventHandler(this.pyd);
            this.ptb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxz);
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
            this.splitContainerControl3.Panel2.Controls.Add(this.pto);
            this.splitContainerControl3.Panel2.Controls.Add(this.pmy);
            this.splitContainerControl3.Panel2.Controls.Add(this.pqp);
            this.splitContainerControl3.Panel2.Controls.Add(this.pmz);
            this.splitContainerControl3.Panel2.Controls.Add(this.pqq);
            this.splitContainerControl3.Panel2.Controls.Add(this.pos);
            this.splitContainerControl3.Panel2.Controls.Add(this.pqr);
            this.splitContainerControl3.Panel2.Controls.Add(this.pot);
            this.splitContainerControl3.Panel2.Controls.Add(this.pqo);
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
            this.xtraTabPage1.Controls.Add(this.pqt);
            this.xtraTabPage1.Name = "pagePurchaseLog";
            this.xtraTabPage1.Size = new System.Drawing.Size(688, 206);
            this.xtraTabPage1.Text = "銷售明細";
            // 
            // pqt
            // 
            this.pqt.AllowDrop = true;
            this.pqt.ContextMenuStrip = this.puy;
            this.pqt.DataSource = this.piv;
            this.pqt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pqt.Location = new System.Drawing.Point(0, 0);
            this.pqt.MainView = this.pqu;
            this.pqt.Name = "gridControlDetail";
            this.pqt.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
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
            this.pqt.Size = new System.Drawing.Size(688, 206);
            this.pqt.TabIndex = 0;
            this.pqt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pqu});
            this.pqt.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdView_DragDrop);
            this.pqt.DragOver += new System.Windows.Forms.DragEventHandler(this.grdView_DragOver);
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
            this.pqv,
            this.pqw,
            this.pqy,
            this.pra,
            this.prc,
            this.pre,
            this.prf,
            this.prh,
            this.prj,
            this.prl,
            this.prn,
            this.prp,
            this.prs,
            this.ptl,
            this.ptp,
            this.puu});
            this.pqu.GridControl = this.pqt;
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.puu, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.pqu.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvEditSL_CustomDrawCell);
            this.pqu.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridPopupMenuShowing);
            this.pqu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdView_MouseDown);
            this.pqu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdView_MouseMove);
            // 
            // pqv
            // 
            this.pqv.Caption = "編號";
            this.pqv.ColumnEdit = this.pvb;
            this.pqv.FieldName = "Symbol";
            this.pqv.Name = "colSymbol";
            this.pqv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pqv.OptionsFilter.AllowFilter = false;
            this.pqv.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.pqv.Visible = true;
            this.pqv.VisibleIndex = 0;
            this.pqv.Width = 111;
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
            // prf
            // 
            this.prf.Caption = "成本單價";
            this.prf.ColumnEdit = this.prg;
            this.prf.DisplayFormat.FormatString = "c";
            this.prf.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prf.FieldName = "Cost";
            this.prf.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.prf.Name = "colCost";
            this.prf.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prf.OptionsFilter.AllowFilter = false;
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
            // prh
            // 
            this.prh.Caption = "成本金額";
            this.prh.ColumnEdit = this.pri;
            this.prh.DisplayFormat.FormatString = "c";
            this.prh.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.prh.FieldName = "Cost1";
            this.prh.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.prh.Name = "colCostTotal";
            this.prh.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prh.OptionsFilter.AllowFilter = false;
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
            // prj
            // 
            this.prj.Caption = "交貨日";
            this.prj.ColumnEdit = this.prk;
            this.prj.FieldName = "ProTime";
            this.prj.Name = "colDelivery";
            this.prj.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prj.OptionsFilter.AllowFilter = false;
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
            // prl
            // 
            this.prl.Caption = "發票項目";
            this.prl.ColumnEdit = this.prm;
            this.prl.FieldName = "Symbol";
            this.prl.Name = "colItemApply";
            this.prl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prl.OptionsFilter.AllowFilter = false;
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
            // prs
            // 
            this.prs.Caption = "備註";
            this.prs.ColumnEdit = this.prt;
            this.prs.FieldName = "Memo";
            this.prs.Name = "colMemo";
            this.prs.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prs.OptionsFilter.AllowFilter = false;
            // 
            // prt
            // 
            this.prt.AutoHeight = false;
            this.prt.Name = "repositoryItemTextEdit7";
            this.prt.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.prt.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // ptl
            // 
            this.ptl.Caption = "序號";
            this.ptl.ColumnEdit = this.prr;
            this.ptl.DisplayFormat.FormatString = "d";
            this.ptl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ptl.FieldName = "Serial";
            this.ptl.Name = "colSerial";
            this.ptl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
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
            // ptp
            // 
            this.ptp.Caption = "PO單號";
            this.ptp.ColumnEdit = this.ptq;
            this.ptp.FieldName = "PurchaseID";
            this.ptp.Name = "colPurchase";
            this.ptp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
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
            // puu
            // 
            this.puu.Caption = "行號";
            this.puu.FieldName = "Index";
            this.puu.Name = "gridColumnIndex";
            this.puu.OptionsColumn.ShowInCustomizationForm = false;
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
            this.prx,
            this.pry,
            this.psa,
            this.psc,
            this.pse,
            this.psg,
            this.psi,
            this.psk,
            this.psm,
            this.pso,
            this.ptm,
            this.psq,
            this.pss,
            this.psu,
            this.psv,
            this.puv});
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.puv, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.prw.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridPopupMenuShowing);
            // 
            // prx
            // 
            this.prx.Caption = "編號";
            this.prx.FieldName = "Symbol";
            this.prx.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.prx.Name = "colSymbo1l";
            this.prx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prx.OptionsColumn.ReadOnly = true;
            this.prx.OptionsFilter.AllowFilter = false;
            this.prx.Visible = true;
            this.prx.VisibleIndex = 0;
            this.prx.Width = 111;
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
            // psa
            // 
            this.psa.Caption = "成本單價";
            this.psa.ColumnEdit = this.psb;
            this.psa.DisplayFormat.FormatString = "c";
            this.psa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.psa.FieldName = "Cost";
            this.psa.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.psa.Name = "colCost1";
            this.psa.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.psa.OptionsFilter.AllowFilter = false;
            this.psa.Visible = true;
            this.psa.VisibleIndex = 2;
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
            // psc
            // 
            this.psc.Caption = "交貨日";
            this.psc.ColumnEdit = this.psd;
            this.psc.FieldName = "ProTime";
            this.psc.Name = "colDelivery1";
            this.psc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.psc.OptionsFilter.AllowFilter = false;
            this.psc.Visible = true;
            this.psc.VisibleIndex = 3;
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
            // pse
            // 
            this.pse.Caption = "發票項目";
            this.pse.ColumnEdit = this.psf;
            this.pse.FieldName = "Symbol";
            this.pse.Name = "colItemApply1";
            this.pse.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pse.OptionsFilter.AllowFilter = false;
            this.pse.Visible = true;
            this.pse.VisibleIndex = 4;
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
            // psg
            // 
            this.psg.Caption = "稅額";
            this.psg.ColumnEdit = this.psh;
            this.psg.DisplayFormat.FormatString = "c";
            this.psg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.psg.FieldName = "Receipt";
            this.psg.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.psg.Name = "colReceipt1";
            this.psg.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.psg.OptionsFilter.AllowFilter = false;
            this.psg.Visible = true;
            this.psg.VisibleIndex = 5;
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
            // psi
            // 
            this.psi.Caption = "進貨量";
            this.psi.ColumnEdit = this.psj;
            this.psi.DisplayFormat.FormatString = "c";
            this.psi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.psi.FieldName = "Cost1";
            this.psi.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.psi.Name = "colCostTotal1";
            this.psi.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.psi.OptionsColumn.ReadOnly = true;
            this.psi.OptionsFilter.AllowFilter = false;
            this.psi.Visible = true;
            this.psi.VisibleIndex = 6;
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
            // psm
            // 
            this.psm.Caption = "發貨量";
            this.psm.ColumnEdit = this.TextQuantityBac;
            this.psm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.psm.FieldName = "Remainder1";
            this.psm.Name = "colQuantityBac";
            this.psm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.psm.OptionsColumn.ReadOnly = true;
            this.psm.OptionsFilter.AllowFilter = false;
            this.psm.Visible = true;
            this.psm.VisibleIndex = 8;
            // 
            // TextQuantityBac
            // 
            this.TextQuantityBac.AutoHeight = false;
            this.TextQuantityBac.Name = "repositoryItemTextEdit011";
            this.TextQuantityBac.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // pso
            // 
            this.pso.Caption = "備註";
            this.pso.ColumnEdit = this.psp;
            this.pso.FieldName = "Memo";
            this.pso.Name = "colMemo1";
            this.pso.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pso.OptionsFilter.AllowFilter = false;
            this.pso.Visible = true;
            this.pso.VisibleIndex = 9;
            // 
            // psp
            // 
            this.psp.AutoHeight = false;
            this.psp.Name = "repositoryItemTextEdit9";
            this.psp.EditValueChanged += new System.EventHandler(this.Editor_Modified);
            this.psp.DoubleClick += new System.EventHandler(this.gvEditSL_DoubleClick);
            // 
            // ptm
            // 
            this.ptm.Caption = "序號";
            this.ptm.ColumnEdit = this.psn;
            this.ptm.DisplayFormat.FormatString = "d";
            this.ptm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ptm.FieldName = "Serial";
            this.ptm.Name = "colSerial1";
            this.ptm.Visible = true;
            this.ptm.VisibleIndex = 10;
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
            // psq
            // 
            this.psq.Caption = "儲位";
            this.psq.ColumnEdit = this.psr;
            this.psq.FieldName = "LocationID";
            this.psq.Name = "colLocationID";
            this.psq.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.psq.OptionsFilter.AllowFilter = false;
            this.psq.Visible = true;
            this.psq.VisibleIndex = 11;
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
            // pss
            // 
            this.pss.Caption = "貨位";
            this.pss.ColumnEdit = this.pst;
            this.pss.FieldName = "WarehouseID";
            this.pss.Name = "colWarehouseID";
            this.pss.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pss.OptionsFilter.AllowFilter = false;
            this.pss.Visible = true;
            this.pss.VisibleIndex = 12;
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
            // psu
            // 
            this.psu.Caption = "來源單號";
            this.psu.FieldName = "Parent";
            this.psu.Name = "colRef";
            this.psu.OptionsColumn.AllowEdit = false;
            this.psu.OptionsFilter.AllowFilter = false;
            this.psu.Visible = true;
            this.psu.VisibleIndex = 13;
            // 
            // psv
            // 
            this.psv.Caption = "PO單號";
            this.psv.ColumnEdit = this.psw;
            this.psv.FieldName = "PurchaseID";
            this.psv.Name = "colPurchase2";
            this.psv.OptionsFilter.AllowFilter = false;
            this.psv.Visible = true;
            this.psv.VisibleIndex = 14;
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
            // puv
            // 
            this.puv.Caption = "行號";
            this.puv.FieldName = "Index";
            this.puv.Name = "gridColumnIndex2";
            this.puv.OptionsColumn.ShowInCustomizationForm = false;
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
            // pto
            // 
            this.pto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Balance", true));
            this.pto.Location = new System.Drawing.Point(545, 8);
            this.pto.Name = "textBalance";
            this.pto.ReadOnly = true;
            this.pto.Size = new System.Drawing.Size(63, 26);
            this.pto.TabIndex = 46;
            this.pto.TabStop = false;
            this.pto.Text = "000000";
            this.pto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxt);
            this.pto.Validated += new System.EventHandler(this.pxs);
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
            // pqp
            // 
            this.pqp.BackColor = System.Drawing.SystemColors.ControlText;
            this.pqp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pqp.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.pqp.ForeColor = System.Drawing.Color.Chartreuse;
            this.pqp.Location = new System.Drawing.Point(306, 36);
            this.pqp.Name = "textGM";
            this.pqp.ReadOnly = true;
            this.pqp.Size = new System.Drawing.Size(122, 26);
            this.pqp.TabIndex = 23;
            this.pqp.TabStop = false;
            this.pqp.Text = "000000.000000";
            this.pqp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pqp.WordWrap = false;
            this.pqp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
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
            // pqq
            // 
            this.pqq.BackColor = System.Drawing.SystemColors.Info;
            this.pqq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pqq.Location = new System.Drawing.Point(211, 36);
            this.pqq.Name = "textGrossWeight";
            this.pqq.ReadOnly = true;
            this.pqq.Size = new System.Drawing.Size(95, 26);
            this.pqq.TabIndex = 22;
            this.pqq.TabStop = false;
            this.pqq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pqq.WordWrap = false;
            this.pqq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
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
            // pqr
            // 
            this.pqr.BackColor = System.Drawing.SystemColors.Info;
            this.pqr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pqr.Location = new System.Drawing.Point(116, 36);
            this.pqr.Name = "textPrice";
            this.pqr.ReadOnly = true;
            this.pqr.Size = new System.Drawing.Size(95, 26);
            this.pqr.TabIndex = 21;
            this.pqr.TabStop = false;
            this.pqr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pqr.WordWrap = false;
            this.pqr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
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
            // pqo
            // 
            this.pqo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pqo.Location = new System.Drawing.Point(21, 36);
            this.pqo.Name = "textItemNo";
            this.pqo.Size = new System.Drawing.Size(95, 26);
            this.pqo.TabIndex = 20;
            this.pqo.TabStop = false;
            this.pqo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pqo.WordWrap = false;
            this.pqo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pqo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxv);
            this.pqo.Validated += new System.EventHandler(this.txtUseSAmt_EditValueChanged);
            // 
            // ppf
            // 
            this.ppf.Controls.Add(this.pug);
            this.ppf.Controls.Add(this.puh);
            this.ppf.Controls.Add(this.pui);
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
            // puh
            // 
            this.puh.Location = new System.Drawing.Point(325, 11);
            this.puh.Name = "textUpLink";
            this.puh.ReadOnly = true;
            this.puh.Size = new System.Drawing.Size(68, 26);
            this.puh.TabIndex = 22;
            this.puh.TabStop = false;
            this.puh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.puh.Visible = false;
            // 
            // pui
            // 
            this.pui.DataSource = this.pou;
            this.pui.Location = new System.Drawing.Point(32, 47);
            this.pui.MainView = this.puj;
            this.pui.Name = "gridControlSerial";
            this.pui.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pun,
            this.pul,
            this.puq});
            this.pui.Size = new System.Drawing.Size(630, 364);
            this.pui.TabIndex = 21;
            this.pui.TabStop = false;
            this.pui.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.puj});
            // 
            // pou
            // 
            this.pou.Table = this.pnf.InventorySerial;
            // 
            // puj
            // 
            this.puj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.puk,
            this.pum,
            this.puo,
            this.pup,
            this.pur,
            this.pus});
            this.puj.GridControl = this.pui;
            this.puj.Name = "gridViewSerial";
            this.puj.NewItemRowText = "輸入序號...";
            this.puj.OptionsNavigation.AutoFocusNewRow = true;
            this.puj.OptionsNavigation.EnterMoveNextColumn = true;
            this.puj.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.puj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.puj.OptionsView.ShowFooter = true;
            this.puj.OptionsView.ShowGroupPanel = false;
            this.puj.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grdSerialView_RowCellStyle);
            this.puj.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.grdSerialView_CustomSummaryCalculate);
            // 
            // puk
            // 
            this.puk.Caption = "倉庫";
            this.puk.ColumnEdit = this.pul;
            this.puk.FieldName = "WarehouseID";
            this.puk.Name = "colWarehouseIDSerial";
            this.puk.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "WarehouseID", "", "Totel=")});
            this.puk.Visible = true;
            this.puk.VisibleIndex = 1;
            this.puk.Width = 107;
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
            // pum
            // 
            this.pum.Caption = "庫位";
            this.pum.ColumnEdit = this.pun;
            this.pum.FieldName = "WarehouseID";
            this.pum.Name = "colLocationIDSerial";
            this.pum.OptionsColumn.AllowFocus = false;
            this.pum.OptionsColumn.ReadOnly = true;
            this.pum.Visible = true;
            this.pum.VisibleIndex = 2;
            this.pum.Width = 107;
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
            // puo
            // 
            this.puo.Caption = "序號";
            this.puo.FieldName = "Order";
            this.puo.Name = "colOrderSerial";
            this.puo.OptionsColumn.AllowFocus = false;
            this.puo.OptionsColumn.ReadOnly = true;
            this.puo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Order", "C", "Count=")});
            this.puo.Visible = true;
            this.puo.VisibleIndex = 3;
            this.puo.Width = 107;
            // 
            // pup
            // 
            this.pup.Caption = "啟用";
            this.pup.ColumnEdit = this.puq;
            this.pup.FieldName = "Check";
            this.pup.Name = "colCheck";
            this.pup.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.pup.OptionsColumn.ShowCaption = false;
            this.pup.Visible = true;
            this.pup.VisibleIndex = 0;
            this.pup.Width = 68;
            // 
            // puq
            // 
            this.puq.AutoHeight = false;
            this.puq.Name = "repositoryItemCheckEdit1";
            this.puq.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.puq.EditValueChanged += new System.EventHandler(this.grdSerialView_CellValueChanged);
            // 
            // pur
            // 
            this.pur.Caption = "成本單價";
            this.pur.DisplayFormat.FormatString = "d";
            this.pur.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.pur.FieldName = "Cost";
            this.pur.Name = "colCostSerial";
            this.pur.Visible = true;
            this.pur.VisibleIndex = 4;
            this.pur.Width = 107;
            // 
            // pus
            // 
            this.pus.Caption = "交貨日";
            this.pus.DisplayFormat.FormatString = "d";
            this.pus.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.pus.FieldName = "ProTime";
            this.pus.Name = "colDeliverySerial";
            this.pus.Visible = true;
            this.pus.VisibleIndex = 5;
            this.pus.Width = 113;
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
            this.pph.Controls.Add(this.pts);
            this.pph.Controls.Add(this.ppi);
            this.pph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pph.Location = new System.Drawing.Point(0, 0);
            this.pph.Name = "panel3";
            this.pph.Size = new System.Drawing.Size(694, 428);
            this.pph.TabIndex = 3;
            // 
            // pts
            // 
            this.pts.DataSource = this.ppj;
            this.pts.Location = new System.Drawing.Point(100, 47);
            this.pts.MainView = this.ptt;
            this.pts.Name = "gridControlCombo";
            this.pts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ptv,
            this.ptx,
            this.ptz,
            this.pub});
            this.pts.Size = new System.Drawing.Size(491, 358);
            this.pts.TabIndex = 5;
            this.pts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ptt});
            // 
            // ppj
            // 
            this.ppj.Table = this.pnf.InventoryCS;
            // 
            // ptt
            // 
            this.ptt.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ptu,
            this.ptw,
            this.pty,
            this.pua});
            this.ptt.GridControl = this.pts;
            this.ptt.Name = "gridViewCombo";
            this.ptt.OptionsNavigation.EnterMoveNextColumn = true;
            this.ptt.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ptt.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ptt.OptionsView.ShowGroupPanel = false;
            // 
            // ptu
            // 
            this.ptu.Caption = "ID符號";
            this.ptu.ColumnEdit = this.ptv;
            this.ptu.FieldName = "Symbol";
            this.ptu.Name = "colSymbolCombo";
            this.ptu.Visible = true;
            this.ptu.VisibleIndex = 0;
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
            // ptw
            // 
            this.ptw.Caption = "產品型號";
            this.ptw.ColumnEdit = this.ptx;
            this.ptw.FieldName = "Non";
            this.ptw.Name = "colNonCombo";
            this.ptw.Visible = true;
            this.ptw.VisibleIndex = 1;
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
            // pty
            // 
            this.pty.Caption = "產品名稱";
            this.pty.ColumnEdit = this.ptz;
            this.pty.FieldName = "ItemNo";
            this.pty.Name = "colItemNoCombo";
            this.pty.Visible = true;
            this.pty.VisibleIndex = 2;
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
            // pua
            // 
            this.pua.Caption = "售價";
            this.pua.ColumnEdit = this.pub;
            this.pua.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pua.FieldName = "Price";
            this.pua.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.pua.Name = "colPriceCombo";
            this.pua.Visible = true;
            this.pua.VisibleIndex = 3;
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
            this.pmt.Controls.Add(this.poc);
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
            // poc
            // 
            this.poc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "PayNote", true));
            this.poc.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poc.Location = new System.Drawing.Point(179, 390);
            this.poc.Multiline = true;
            this.poc.Name = "textPayNote";
            this.poc.Size = new System.Drawing.Size(496, 22);
            this.poc.TabIndex = 9;
            this.poc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxx);
            this.poc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.poq);
            this.groupBox4.Controls.Add(this.pop);
            this.groupBox4.Controls.Add(this.poo);
            this.groupBox4.Controls.Add(this.pon);
            this.groupBox4.Controls.Add(this.pob);
            this.groupBox4.Controls.Add(this.poa);
            this.groupBox4.Controls.Add(this.pnz);
            this.groupBox4.Controls.Add(this.pny);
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
            // pob
            // 
            this.pob.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "TaxApply", true));
            this.pob.DisplayMember = "NameC";
            this.pob.DropDownWidth = 300;
            this.pob.ItemHeight = 18;
            this.pob.Location = new System.Drawing.Point(139, 110);
            this.pob.Name = "cbSpace";
            this.pob.Size = new System.Drawing.Size(130, 26);
            this.pob.TabIndex = 3;
            this.pob.ValueMember = "Index";
            this.pob.SelectedIndexChanged += new System.EventHandler(this.pxo);
            this.pob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxn);
            this.pob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.pob.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxp);
            // 
            // poa
            // 
            this.poa.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "TaxType", true));
            this.poa.DisplayMember = "Symbol";
            this.poa.DropDownWidth = 300;
            this.poa.ItemHeight = 18;
            this.poa.Location = new System.Drawing.Point(139, 79);
            this.poa.Name = "cbType";
            this.poa.Size = new System.Drawing.Size(130, 26);
            this.poa.TabIndex = 2;
            this.poa.ValueMember = "Index";
            this.poa.SelectedIndexChanged += new System.EventHandler(this.pxo);
            this.poa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxn);
            this.poa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.poa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxp);
            // 
            // pnz
            // 
            this.pnz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "TaxSum", true));
            this.pnz.Enabled = false;
            this.pnz.Location = new System.Drawing.Point(139, 50);
            this.pnz.Name = "textTaxSum";
            this.pnz.Size = new System.Drawing.Size(130, 26);
            this.pnz.TabIndex = 1;
            this.pnz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pnz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            this.pnz.Validated += new System.EventHandler(this.pxr);
            // 
            // pny
            // 
            this.pny.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "TaxNumber", true));
            this.pny.Enabled = false;
            this.pny.Location = new System.Drawing.Point(139, 21);
            this.pny.Name = "textTaxNumber";
            this.pny.Size = new System.Drawing.Size(130, 26);
            this.pny.TabIndex = 0;
            this.pny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pny.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pny.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            this.pny.Validated += new System.EventHandler(this.pxr);
            // 
            // pnh
            // 
            this.pnh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnh.Controls.Add(this.ppd);
            this.pnh.Controls.Add(this.ppc);
            this.pnh.Controls.Add(this.pnx);
            this.pnh.Controls.Add(this.pnw);
            this.pnh.Controls.Add(this.pnv);
            this.pnh.Controls.Add(this.pnu);
            this.pnh.Controls.Add(this.pnt);
            this.pnh.Controls.Add(this.pns);
            this.pnh.Controls.Add(this.pnr);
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
            // ppc
            // 
            this.ppc.DropDownWidth = 300;
            this.ppc.Location = new System.Drawing.Point(141, 14);
            this.ppc.Name = "cbPCIndex";
            this.ppc.Size = new System.Drawing.Size(149, 26);
            this.ppc.TabIndex = 0;
            this.ppc.TabStop = false;
            this.ppc.SelectedIndexChanged += new System.EventHandler(this.cboPriceLevel_SelectedIndexChanged);
            // 
            // pnx
            // 
            this.pnx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashTaker", true));
            this.pnx.Location = new System.Drawing.Point(14, 173);
            this.pnx.Name = "textCashTaker";
            this.pnx.Size = new System.Drawing.Size(275, 26);
            this.pnx.TabIndex = 6;
            this.pnx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pnw
            // 
            this.pnw.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashStock", true));
            this.pnw.Location = new System.Drawing.Point(180, 147);
            this.pnw.Name = "textCashStock";
            this.pnw.Size = new System.Drawing.Size(109, 26);
            this.pnw.TabIndex = 5;
            this.pnw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pnv
            // 
            this.pnv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashMemo", true));
            this.pnv.Location = new System.Drawing.Point(14, 147);
            this.pnv.Name = "textCashMemo";
            this.pnv.Size = new System.Drawing.Size(166, 26);
            this.pnv.TabIndex = 4;
            this.pnv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pnu
            // 
            this.pnu.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashReceiver", true));
            this.pnu.Location = new System.Drawing.Point(14, 121);
            this.pnu.Name = "textCashReceiver";
            this.pnu.Size = new System.Drawing.Size(275, 26);
            this.pnu.TabIndex = 3;
            this.pnu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pnt
            // 
            this.pnt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashPayer", true));
            this.pnt.Location = new System.Drawing.Point(14, 95);
            this.pnt.Name = "textCashPayer";
            this.pnt.Size = new System.Drawing.Size(275, 26);
            this.pnt.TabIndex = 2;
            this.pnt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pns
            // 
            this.pns.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashBuyer", true));
            this.pns.Location = new System.Drawing.Point(14, 69);
            this.pns.Name = "textCashBuyer";
            this.pns.Size = new System.Drawing.Size(275, 26);
            this.pns.TabIndex = 1;
            this.pns.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pns.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pnr
            // 
            this.pnr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "CashID", true));
            this.pnr.Location = new System.Drawing.Point(14, 43);
            this.pnr.Name = "textCashID";
            this.pnr.Size = new System.Drawing.Size(275, 26);
            this.pnr.TabIndex = 0;
            this.pnr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.puc);
            this.groupBox2.Controls.Add(this.pud);
            this.groupBox2.Controls.Add(this.poy);
            this.groupBox2.Controls.Add(this.pox);
            this.groupBox2.Controls.Add(this.pow);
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
            this.groupBox2.Controls.Add(this.poz);
            this.groupBox2.Controls.Add(this.pnq);
            this.groupBox2.Controls.Add(this.pnp);
            this.groupBox2.Controls.Add(this.pno);
            this.groupBox2.Controls.Add(this.pnn);
            this.groupBox2.Controls.Add(this.pnm);
            this.groupBox2.Controls.Add(this.pnl);
            this.groupBox2.Controls.Add(this.pnk);
            this.groupBox2.Controls.Add(this.pnj);
            this.groupBox2.Controls.Add(this.pni);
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
            // pud
            // 
            this.pud.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "PayType", true));
            this.pud.DisplayMember = "ItemNo";
            this.pud.Location = new System.Drawing.Point(155, 349);
            this.pud.Name = "cbPayType";
            this.pud.Size = new System.Drawing.Size(130, 26);
            this.pud.TabIndex = 22;
            this.pud.ValueMember = "Symbol";
            this.pud.SelectedIndexChanged += new System.EventHandler(this.pxo);
            this.pud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxn);
            this.pud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.pud.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxp);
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
            this.poy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.poy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxt);
            this.poy.Validated += new System.EventHandler(this.pxs);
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
            // pow
            // 
            this.pow.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "Currency2", true));
            this.pow.DisplayMember = "NameC";
            this.pow.Location = new System.Drawing.Point(155, 317);
            this.pow.Name = "cbCurrency2";
            this.pow.Size = new System.Drawing.Size(130, 26);
            this.pow.TabIndex = 8;
            this.pow.ValueMember = "Symbol";
            this.pow.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            this.pow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxn);
            this.pow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.pow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxp);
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
            // poz
            // 
            this.poz.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "Currency1", true));
            this.poz.DisplayMember = "Symbol";
            this.poz.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.poz.ItemHeight = 18;
            this.poz.Location = new System.Drawing.Point(155, 287);
            this.poz.Name = "cbCurrency1";
            this.poz.Size = new System.Drawing.Size(130, 26);
            this.poz.TabIndex = 7;
            this.poz.ValueMember = "Symbol";
            this.poz.SelectedIndexChanged += new System.EventHandler(this.pxo);
            this.poz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxn);
            this.poz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.poz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxp);
            // 
            // pnq
            // 
            this.pnq.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "ExportDate", true));
            this.pnq.DisplayMember = "ItemNo";
            this.pnq.Location = new System.Drawing.Point(155, 258);
            this.pnq.Name = "cbDate";
            this.pnq.Size = new System.Drawing.Size(130, 26);
            this.pnq.TabIndex = 6;
            this.pnq.ValueMember = "Symbol";
            this.pnq.SelectedIndexChanged += new System.EventHandler(this.pxo);
            this.pnq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxn);
            this.pnq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.pnq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxp);
            // 
            // pnp
            // 
            this.pnp.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.pnb, "Currency0", true));
            this.pnp.DisplayMember = "ItemNo";
            this.pnp.Location = new System.Drawing.Point(155, 228);
            this.pnp.Name = "cbCurrency0";
            this.pnp.Size = new System.Drawing.Size(130, 26);
            this.pnp.TabIndex = 5;
            this.pnp.ValueMember = "Symbol";
            this.pnp.SelectedIndexChanged += new System.EventHandler(this.pxo);
            this.pnp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxn);
            this.pnp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxl);
            this.pnp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pxp);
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
            this.pno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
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
            this.pnn.Enter += new System.EventHandler(this.qas);
            this.pnn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            this.pnn.Leave += new System.EventHandler(this.qat);
            this.pnn.Validated += new System.EventHandler(this.pxr);
            // 
            // pnm
            // 
            this.pnm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "TaxPrice", true));
            this.pnm.Location = new System.Drawing.Point(155, 138);
            this.pnm.Name = "textTaxPrice";
            this.pnm.Size = new System.Drawing.Size(131, 26);
            this.pnm.TabIndex = 3;
            this.pnm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pnm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pnl
            // 
            this.pnl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Revenue", true));
            this.pnl.Location = new System.Drawing.Point(155, 109);
            this.pnl.Name = "textRevenue";
            this.pnl.Size = new System.Drawing.Size(130, 26);
            this.pnl.TabIndex = 2;
            this.pnl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pnl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            this.pnl.Validated += new System.EventHandler(this.pxr);
            // 
            // pnk
            // 
            this.pnk.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Tax", true));
            this.pnk.Location = new System.Drawing.Point(155, 81);
            this.pnk.Name = "textTax";
            this.pnk.Size = new System.Drawing.Size(130, 26);
            this.pnk.TabIndex = 1;
            this.pnk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pnk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pnj
            // 
            this.pnj.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnb, "Tax1", true));
            this.pnj.Location = new System.Drawing.Point(155, 51);
            this.pnj.Name = "textTax1";
            this.pnj.Size = new System.Drawing.Size(191, 26);
            this.pnj.TabIndex = 0;
            this.pnj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pxw);
            this.pnj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pxu);
            // 
            // pni
            // 
            this.pni.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pnc, "Symbol", true));
            this.pni.Location = new System.Drawing.Point(155, 23);
            this.pni.Name = "textCurrency";
            this.pni.ReadOnly = true;
            this.pni.Size = new System.Drawing.Size(130, 26);
            this.pni.TabIndex = 0;
            this.pni.TabStop = false;
            this.pni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.ppp.Panel1.Controls.Add(this.ppq);
            this.ppp.Panel1.Controls.Add(this.ppr);
            this.ppp.Panel1.Controls.Add(this.pps);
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
            // ppq
            // 
            this.ppq.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ppq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ppq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ppq.Location = new System.Drawing.Point(433, 9);
            this.ppq.MinimumSize = new System.Drawing.Size(0, 24);
            this.ppq.Name = "btnQry";
            this.ppq.Size = new System.Drawing.Size(87, 26);
            this.ppq.TabIndex = 2;
            this.ppq.Text = "查詢(&Q)";
            this.ppq.UseVisualStyleBackColor = false;
            this.ppq.Click += new System.EventHandler(this.qay);
            // 
            // ppr
            // 
            this.ppr.DataSource = this.ppb;
            this.ppr.DisplayMember = "ItemNo";
            this.ppr.DropDownWidth = 350;
            this.ppr.FormattingEnabled = true;
            this.ppr.Location = new System.Drawing.Point(183, 9);
            this.ppr.Name = "cmbSearchItemNo";
            this.ppr.Size = new System.Drawing.Size(244, 26);
            this.ppr.TabIndex = 4;
            this.ppr.ValueMember = "ItemNo";
            // 
            // pps
            // 
            this.pps.DataSource = this.ppb;
            this.pps.DisplayMember = "Symbol";
            this.pps.FormattingEnabled = true;
            this.pps.Location = new System.Drawing.Point(24, 9);
            this.pps.Name = "cmbSearchSymbol";
            this.pps.Size = new System.Drawing.Size(153, 26);
            this.pps.TabIndex = 3;
            this.pps.ValueMember = "Symbol";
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
            this.Shown += new System.EventHandler(this.qan);
            this.ResizeEnd += new System.EventHandler(this.qam);
            this.BackColorChanged += new System.EventHandler(this.ToolBar_ButtonClick);
            this.Enter += new System.EventHandler(this.FrmSalesDemoCS_Activated);
            this.Move += new System.EventHandler(this.qao);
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
            ((System.ComponentModel.ISupportInitialize)(this.pqt)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.puj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.puq)).EndInit();
            this.pph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptt)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pvi)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
