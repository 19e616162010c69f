namespace LorveNia
{
    partial class FrmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ilSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.ilLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
            this._allRibbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this._empty = new DevExpress.XtraBars.BarStaticItem();
            this._bNew = new DevExpress.XtraBars.BarButtonItem();
            this._bOpen = new DevExpress.XtraBars.BarButtonItem();
            this._bSave = new DevExpress.XtraBars.BarButtonItem();
            this._bPrint = new DevExpress.XtraBars.BarButtonItem();
            this._bPreview = new DevExpress.XtraBars.BarButtonItem();
            this._bUndo = new DevExpress.XtraBars.BarButtonItem();
            this._bCopy = new DevExpress.XtraBars.BarButtonItem();
            this._bPaste = new DevExpress.XtraBars.BarButtonItem();
            this._bClose = new DevExpress.XtraBars.BarButtonItem();
            this._bFind = new DevExpress.XtraBars.BarButtonItem();
            this._bReplace = new DevExpress.XtraBars.BarButtonItem();
            this._bSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this._bCancel = new DevExpress.XtraBars.BarButtonItem();
            this._bRemove = new DevExpress.XtraBars.BarButtonItem();
            this._bTransfer = new DevExpress.XtraBars.BarButtonItem();
            this._bSearch = new DevExpress.XtraBars.BarButtonItem();
            this._bMove = new DevExpress.XtraBars.BarCheckItem();
            this._bPass = new DevExpress.XtraBars.BarCheckItem();
            this._bGoBack = new DevExpress.XtraBars.BarButtonItem();
            this._bChartAbout = new DevExpress.XtraBars.BarButtonItem();
            this._bPlacePeriod = new DevExpress.XtraBars.BarButtonItem();
            this._bBalance = new DevExpress.XtraBars.BarButtonItem();
            this._bTransLog = new DevExpress.XtraBars.BarButtonItem();
            this._bStaff = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem52 = new DevExpress.XtraBars.BarButtonItem();
            this._bVendor = new DevExpress.XtraBars.BarButtonItem();
            this._bCustomer = new DevExpress.XtraBars.BarButtonItem();
            this._bOther = new DevExpress.XtraBars.BarButtonItem();
            this._bReceipt = new DevExpress.XtraBars.BarButtonItem();
            this._bPayment = new DevExpress.XtraBars.BarButtonItem();
            this._bDeposit = new DevExpress.XtraBars.BarButtonItem();
            this._bGiro = new DevExpress.XtraBars.BarButtonItem();
            this._bTaxReceipt = new DevExpress.XtraBars.BarButtonItem();
            this._bCheque = new DevExpress.XtraBars.BarButtonItem();
            this._bExpMaster = new DevExpress.XtraBars.BarButtonItem();
            this._bSavForm = new DevExpress.XtraBars.BarButtonItem();
            this._bSavReport = new DevExpress.XtraBars.BarButtonItem();
            this._bBalCosSaving = new DevExpress.XtraBars.BarButtonItem();
            this._bBackUp = new DevExpress.XtraBars.BarButtonItem();
            this._bRestore = new DevExpress.XtraBars.BarButtonItem();
            this._bCompanyInfo = new DevExpress.XtraBars.BarButtonItem();
            this._bHousekeeping = new DevExpress.XtraBars.BarButtonItem();
            this._bHistory = new DevExpress.XtraBars.BarButtonItem();
            this._bInflow = new DevExpress.XtraBars.BarButtonItem();
            this._bTrialBalance = new DevExpress.XtraBars.BarButtonItem();
            this._bBalanceSheet = new DevExpress.XtraBars.BarButtonItem();
            this._bIncomeStatement = new DevExpress.XtraBars.BarButtonItem();
            this._bGenReport = new DevExpress.XtraBars.BarButtonItem();
            this._bWaterfallChart = new DevExpress.XtraBars.BarButtonItem();
            this._bPieChart = new DevExpress.XtraBars.BarButtonItem();
            this._bLgTrend = new DevExpress.XtraBars.BarButtonItem();
            this._bQLiquidRatio = new DevExpress.XtraBars.BarButtonItem();
            this._bGaugeLRatio = new DevExpress.XtraBars.BarButtonItem();
            this._bPerfRatio = new DevExpress.XtraBars.BarButtonItem();
            this._bGaugeExp = new DevExpress.XtraBars.BarButtonItem();
            this._bGaugeDep = new DevExpress.XtraBars.BarButtonItem();
            this._bHisVsBud = new DevExpress.XtraBars.BarButtonItem();
            this._bRptYTY = new DevExpress.XtraBars.BarButtonItem();
            this._bRptMonthly = new DevExpress.XtraBars.BarButtonItem();
            this._bAgeing = new DevExpress.XtraBars.BarButtonItem();
            this._bWOF = new DevExpress.XtraBars.BarButtonItem();
            this._bWOP = new DevExpress.XtraBars.BarButtonItem();
            this._bWMOF = new DevExpress.XtraBars.BarButtonItem();
            this._bWMOP = new DevExpress.XtraBars.BarButtonItem();
            this._bPdfReader = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this._bLedger = new DevExpress.XtraBars.BarButtonItem();
            this._bRanAccounting = new DevExpress.XtraBars.BarButtonItem();
            this._bRanBS = new DevExpress.XtraBars.BarButtonItem();
            this._bRanPL = new DevExpress.XtraBars.BarButtonItem();
            this._bRanSales = new DevExpress.XtraBars.BarButtonItem();
            this._bCalendar = new DevExpress.XtraBars.BarButtonItem();
            this._bRuler = new DevExpress.XtraBars.BarButtonItem();
            this._bComputer = new DevExpress.XtraBars.BarButtonItem();
            this._bGTranslate = new DevExpress.XtraBars.BarButtonItem();
            this._bBasicAccounting = new DevExpress.XtraBars.BarButtonItem();
            this._bCalculator = new DevExpress.XtraBars.BarButtonItem();
            this._bOptions = new DevExpress.XtraBars.BarButtonItem();
            this._bWindows = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem127 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem129 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem139 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem140 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonGalleryBarItem1 = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barButtonItem164 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem165 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem167 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem168 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem173 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem174 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem176 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem177 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem178 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem181 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem184 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem185 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem186 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem123 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem124 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem190 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem192 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem193 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem195 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem205 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem206 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem207 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem208 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem209 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem210 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem212 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem213 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem214 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem215 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem216 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem217 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem230 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem231 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem232 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem233 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem234 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem235 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem236 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem237 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem238 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem239 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem240 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem241 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem242 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem243 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem245 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem247 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem248 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem249 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem250 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem251 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem252 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem253 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem258 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem261 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem262 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem265 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem267 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem269 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem281 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem282 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem283 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem284 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem285 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem286 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem288 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem304 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem305 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem306 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem339 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem307 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem340 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem308 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem309 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem310 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem311 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem312 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem314 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem315 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem316 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem317 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem318 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem319 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem320 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem321 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem323 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem324 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem325 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem326 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem327 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem328 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem329 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem330 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem331 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem332 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem333 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem334 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem335 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem336 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem337 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem338 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup14 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup15 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup16 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup17 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup18 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup19 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup20 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup21 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup22 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup23 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup24 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup25 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup26 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup27 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage5 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup28 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup29 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup30 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup31 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup32 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage6 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup33 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup34 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup35 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage7 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup36 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup37 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup38 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup39 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage8 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup40 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup41 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup42 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage9 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup43 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup44 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup45 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.toolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ribbonPageGroup46 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup47 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem344 = new DevExpress.XtraBars.BarButtonItem();
            this.barEmpty = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._allRibbon)).BeginInit();
            this.SuspendLayout();
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // statusStrip1
            // 
            this.toolTipController1.SetAllowHtmlText(this.statusStrip1, DevExpress.Utils.DefaultBoolean.Default);
            this.statusStrip1.Location = new System.Drawing.Point(0, 543);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(912, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tabControl1
            // 
            this.toolTipController1.SetAllowHtmlText(this.tabControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 514);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(912, 29);
            this.tabControl1.TabIndex = 14;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
            // 
            // ilSmall
            // 
            this.ilSmall.ImageSize = new System.Drawing.Size(32, 32);
            this.ilSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilSmall.ImageStream")));
            this.ilSmall.Images.SetKeyName(61, "mdi-box.png");
            this.ilSmall.Images.SetKeyName(62, "settings.png");
            this.ilSmall.Images.SetKeyName(63, "pdf-256.png");
            this.ilSmall.Images.SetKeyName(64, "questionmark.png");
            this.ilSmall.Images.SetKeyName(65, "flag-circle_red_64.png");
            this.ilSmall.Images.SetKeyName(66, "slidetable_nav.png");
            // 
            // ilLarge
            // 
            this.ilLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilLarge.ImageStream")));
            this.ilLarge.Images.SetKeyName(272, "InboxIcon.png");
            this.ilLarge.Images.SetKeyName(273, "DraftsIcon.png");
            this.ilLarge.Images.SetKeyName(274, "SentIcon.png");
            this.ilLarge.Images.SetKeyName(275, "OutboxIcon.png");
            this.ilLarge.Images.SetKeyName(276, "flag-circle_red_64.png");
            this.ilLarge.Images.SetKeyName(277, "deleted.png");
            this.ilLarge.Images.SetKeyName(278, "ConversationHistory.png");
            this.ilLarge.Images.SetKeyName(279, "conversation_workflow.png");
            this.ilLarge.Images.SetKeyName(280, "AutomaticFolderMapping.png");
            this.ilLarge.Images.SetKeyName(281, "SetFlag.png");
            this.ilLarge.Images.SetKeyName(282, "Favourite.png");
            this.ilLarge.Images.SetKeyName(283, "compose.png");
            this.ilLarge.Images.SetKeyName(284, "emailPI.png");
            this.ilLarge.Images.SetKeyName(285, "arrow.png");
            this.ilLarge.Images.SetKeyName(286, "chat.png");
            this.ilLarge.Images.SetKeyName(287, "lightning.png");
            this.ilLarge.Images.SetKeyName(288, "red_question_mark_icon.jpg");
            this.ilLarge.Images.SetKeyName(289, "book-closed.png");
            this.ilLarge.Images.SetKeyName(290, "alarm_clock.png");
            this.ilLarge.Images.SetKeyName(291, "biohazard.jpg");
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2007 Blue";
            // 
            // defaultBarAndDockingController1
            // 
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.Item.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.Item.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeader.Options.UseFont = true;
            // 
            // _allRibbon
            // 
            this._allRibbon.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject("_allRibbon.ApplicationIcon")));
            // 
            // _allRibbon.ExpandCollapseItem
            // 
            this._allRibbon.ExpandCollapseItem.Id = 0;
            this._allRibbon.Images = this.ilLarge;
            this._allRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._allRibbon.ExpandCollapseItem,
            this._empty,
            this._bNew,
            this._bOpen,
            this._bSave,
            this._bPrint,
            this._bPreview,
            this._bUndo,
            this._bCopy,
            this._bPaste,
            this._bClose,
            this._bFind,
            this._bReplace,
            this._bSaveAs,
            this._bCancel,
            this._bRemove,
            this._bTransfer,
            this._bSearch,
            this._bMove,
            this._bPass,
            this._bGoBack,
            this._bChartAbout,
            this._bPlacePeriod,
            this._bBalance,
            this._bTransLog,
            this._bStaff,
            this.barButtonItem52,
            this._bVendor,
            this._bCustomer,
            this._bOther,
            this._bReceipt,
            this._bPayment,
            this._bDeposit,
            this._bGiro,
            this._bTaxReceipt,
            this._bCheque,
            this._bExpMaster,
            this._bSavForm,
            this._bSavReport,
            this._bBalCosSaving,
            this._bBackUp,
            this._bRestore,
            this._bCompanyInfo,
            this._bHousekeeping,
            this._bHistory,
            this._bInflow,
            this._bTrialBalance,
            this._bBalanceSheet,
            this._bIncomeStatement,
            this._bGenReport,
            this._bWaterfallChart,
            this._bPieChart,
            this._bLgTrend,
            this._bQLiquidRatio,
            this._bGaugeLRatio,
            this._bPerfRatio,
            this._bGaugeExp,
            this._bGaugeDep,
            this._bHisVsBud,
            this._bRptYTY,
            this._bRptMonthly,
            this._bAgeing,
            this._bWOF,
            this._bWOP,
            this._bWMOF,
            this._bWMOP,
            this._bPdfReader,
            this.barButtonItem10,
            this._bLedger,
            this._bRanAccounting,
            this._bRanBS,
            this._bRanPL,
            this._bRanSales,
            this._bCalendar,
            this._bRuler,
            this._bComputer,
            this._bGTranslate,
            this._bBasicAccounting,
            this._bCalculator,
            this._bOptions,
            this._bWindows,
            this.barButtonItem11,
            this.barButtonItem127,
            this.barButtonItem13,
            this.barButtonItem129,
            this.barButtonItem7,
            this.barButtonItem1,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem30,
            this.barButtonItem3,
            this.barButtonItem139,
            this.barButtonItem140,
            this.ribbonGalleryBarItem1,
            this.barButtonItem164,
            this.barButtonItem165,
            this.barButtonItem167,
            this.barButtonItem168,
            this.barButtonItem173,
            this.barButtonItem174,
            this.barButtonItem176,
            this.barButtonItem177,
            this.barButtonItem178,
            this.barButtonItem181,
            this.barButtonItem184,
            this.barButtonItem185,
            this.barButtonItem186,
            this.barButtonItem123,
            this.barButtonItem124,
            this.barButtonItem190,
            this.barButtonItem192,
            this.barButtonItem193,
            this.barButtonItem195,
            this.barButtonItem205,
            this.barButtonItem206,
            this.barButtonItem207,
            this.barButtonItem208,
            this.barButtonItem209,
            this.barButtonItem210,
            this.barButtonItem212,
            this.barButtonItem213,
            this.barButtonItem214,
            this.barButtonItem215,
            this.barButtonItem216,
            this.barButtonItem217,
            this.barButtonItem230,
            this.barButtonItem231,
            this.barButtonItem232,
            this.barButtonItem233,
            this.barButtonItem234,
            this.barButtonItem235,
            this.barButtonItem236,
            this.barButtonItem237,
            this.barButtonItem238,
            this.barButtonItem239,
            this.barButtonItem240,
            this.barButtonItem241,
            this.barButtonItem242,
            this.barButtonItem243,
            this.barButtonItem245,
            this.barButtonItem247,
            this.barButtonItem248,
            this.barButtonItem249,
            this.barButtonItem250,
            this.barCheckItem251,
            this.barCheckItem252,
            this.barCheckItem253,
            this.barButtonItem258,
            this.barButtonItem261,
            this.barButtonItem262,
            this.barButtonItem265,
            this.barButtonItem267,
            this.barButtonItem269,
            this.barButtonItem281,
            this.barButtonItem282,
            this.barButtonItem283,
            this.barButtonItem284,
            this.barButtonItem285,
            this.barButtonItem286,
            this.barButtonItem288,
            this.barButtonItem304,
            this.barButtonItem305,
            this.barSubItem306,
            this.barSubItem307,
            this.barSubItem308,
            this.barSubItem309,
            this.barSubItem310,
            this.barButtonItem311,
            this.barButtonItem312,
            this.barButtonItem314,
            this.barButtonItem315,
            this.barSubItem316,
            this.barButtonItem317,
            this.barButtonItem318,
            this.barButtonItem319,
            this.barButtonItem320,
            this.barButtonItem321,
            this.barButtonItem323,
            this.barButtonItem324,
            this.barButtonItem325,
            this.barButtonItem326,
            this.barButtonItem327,
            this.barButtonItem328,
            this.barButtonItem329,
            this.barButtonItem330,
            this.barButtonItem331,
            this.barButtonItem332,
            this.barButtonItem333,
            this.barButtonItem334,
            this.barButtonItem335,
            this.barButtonItem336,
            this.barButtonItem337,
            this.barButtonItem338,
            this.barButtonItem339,
            this.barButtonItem340,
            this.barButtonItem344,
            this.barEmpty});
            this._allRibbon.LargeImages = this.ilSmall;
            this._allRibbon.Location = new System.Drawing.Point(0, 0);
            this._allRibbon.MaxItemId = 343;
            this._allRibbon.Name = "_allRibbon";
            this._allRibbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2,
            this.ribbonPage3,
            this.ribbonPage4,
            this.ribbonPage5,
            this.ribbonPage6,
            this.ribbonPage7,
            this.ribbonPage8,
            this.ribbonPage9});
            this._allRibbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this._allRibbon.Size = new System.Drawing.Size(912, 173);
            this._allRibbon.Toolbar.ItemLinks.Add(this._empty);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bUndo, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bCopy);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bPaste);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bClose);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bNew, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bOpen);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bSave);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bPrint, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bFind, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bReplace);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bSaveAs, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bCancel);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bRemove);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bTransfer);
            this._allRibbon.Toolbar.ItemLinks.Add(this.barButtonItem323, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this.barButtonItem325);
            this._allRibbon.Toolbar.ItemLinks.Add(this._bPreview, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this.barEmpty, true);
            this._allRibbon.Toolbar.ItemLinks.Add(this.barButtonItem344, true);
            this._allRibbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // _empty
            // 
            this._empty.Id = 10;
            this._empty.Name = "_empty";
            this._empty.ShowImageInToolbar = false;
            this._empty.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // _bNew
            // 
            this._bNew.Caption = "New";
            this._bNew.Id = 11;
            this._bNew.ImageIndex = 6;
            this._bNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F2));
            this._bNew.Name = "_bNew";
            this._bNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this._bNew.SmallWithoutTextWidth = 30;
            this._bNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bNew_ItemClick);
            // 
            // _bOpen
            // 
            this._bOpen.Caption = "Ope&n";
            this._bOpen.Id = 14;
            this._bOpen.ImageIndex = 11;
            this._bOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control));
            this._bOpen.Name = "_bOpen";
            this._bOpen.SmallWithoutTextWidth = 30;
            this._bOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bOpen_ItemClick);
            // 
            // _bSave
            // 
            this._bSave.Caption = "&Print\r\n&Preview";
            this._bSave.Id = 15;
            this._bSave.ImageIndex = 10;
            this._bSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F9));
            this._bSave.Name = "_bSave";
            this._bSave.SmallWithoutTextWidth = 30;
            this._bSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bSave_ItemClick);
            // 
            // _bPrint
            // 
            this._bPrint.Caption = "P&rint";
            this._bPrint.Id = 16;
            this._bPrint.ImageIndex = 13;
            this._bPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
            this._bPrint.Name = "_bPrint";
            this._bPrint.SmallWithoutTextWidth = 30;
            this._bPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPrint_ItemClick);
            // 
            // _bPreview
            // 
            this._bPreview.Caption = "Pr&eview";
            this._bPreview.Id = 17;
            this._bPreview.ImageIndex = 22;
            this._bPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control));
            this._bPreview.Name = "_bPreview";
            this._bPreview.SmallWithoutTextWidth = 30;
            this._bPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPreview_ItemClick);
            // 
            // _bUndo
            // 
            this._bUndo.Caption = "&Close";
            this._bUndo.Id = 25;
            this._bUndo.ImageIndex = 44;
            this._bUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control));
            this._bUndo.Name = "_bUndo";
            this._bUndo.SmallWithoutTextWidth = 30;
            this._bUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bUndo_ItemClick);
            // 
            // _bCopy
            // 
            this._bCopy.Caption = "&Next \r\nWindow";
            this._bCopy.Id = 26;
            this._bCopy.ImageIndex = 45;
            this._bCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control));
            this._bCopy.Name = "_bCopy";
            this._bCopy.SmallWithoutTextWidth = 30;
            this._bCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bCopy_ItemClick);
            // 
            // _bPaste
            // 
            this._bPaste.Caption = "&Replace";
            this._bPaste.Id = 27;
            this._bPaste.ImageIndex = 46;
            this._bPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
            this._bPaste.Name = "_bPaste";
            this._bPaste.SmallWithoutTextWidth = 30;
            this._bPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPaste_ItemClick);
            // 
            // _bClose
            // 
            this._bClose.Caption = "&Find";
            this._bClose.Id = 28;
            this._bClose.ImageIndex = 47;
            this._bClose.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control));
            this._bClose.Name = "_bClose";
            this._bClose.SmallWithoutTextWidth = 30;
            this._bClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bClose_ItemClick);
            // 
            // _bFind
            // 
            this._bFind.Caption = "&New \r\nWindow";
            this._bFind.Id = 33;
            this._bFind.ImageIndex = 49;
            this._bFind.Name = "_bFind";
            this._bFind.SmallWithoutTextWidth = 30;
            this._bFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bFind_ItemClick);
            // 
            // _bReplace
            // 
            this._bReplace.Caption = "Move To\r\nFolder...  C";
            this._bReplace.Id = 34;
            this._bReplace.ImageIndex = 50;
            this._bReplace.Name = "_bReplace";
            this._bReplace.SmallWithoutTextWidth = 30;
            this._bReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bReplace_ItemClick);
            // 
            // _bSaveAs
            // 
            this._bSaveAs.Caption = "Preferences...";
            this._bSaveAs.Id = 35;
            this._bSaveAs.ImageIndex = 9;
            this._bSaveAs.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this._bSaveAs.Name = "_bSaveAs";
            this._bSaveAs.SmallWithoutTextWidth = 30;
            this._bSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bSaveAs_ItemClick);
            // 
            // _bCancel
            // 
            this._bCancel.Caption = "&Redo";
            this._bCancel.Id = 36;
            this._bCancel.ImageIndex = 51;
            this._bCancel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control));
            this._bCancel.Name = "_bCancel";
            this._bCancel.SmallWithoutTextWidth = 30;
            this._bCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bCancel_ItemClick);
            // 
            // _bRemove
            // 
            this._bRemove.Caption = "Can&cel";
            this._bRemove.Id = 37;
            this._bRemove.ImageIndex = 52;
            this._bRemove.Name = "_bRemove";
            this._bRemove.SmallWithoutTextWidth = 30;
            this._bRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRemove_ItemClick);
            // 
            // _bTransfer
            // 
            this._bTransfer.Caption = "View";
            this._bTransfer.Id = 38;
            this._bTransfer.ImageIndex = 53;
            this._bTransfer.Name = "_bTransfer";
            this._bTransfer.SmallWithoutTextWidth = 30;
            this._bTransfer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bTransfer_ItemClick);
            // 
            // _bSearch
            // 
            this._bSearch.Caption = "Get Mail";
            this._bSearch.Id = 39;
            this._bSearch.ImageIndex = 64;
            this._bSearch.Name = "_bSearch";
            this._bSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bSearch_ItemClick);
            // 
            // _bMove
            // 
            this._bMove.Caption = "Show&Buttons";
            this._bMove.Checked = true;
            this._bMove.Id = 42;
            this._bMove.Name = "_bMove";
            this._bMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bMove_ItemClick);
            // 
            // _bPass
            // 
            this._bPass.Caption = "Show Folder List";
            this._bPass.Id = 43;
            this._bPass.Name = "_bPass";
            this._bPass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPass_ItemClick);
            // 
            // _bGoBack
            // 
            this._bGoBack.Caption = "ShowFolder&Tabs";
            this._bGoBack.Id = 45;
            this._bGoBack.ImageIndex = 267;
            this._bGoBack.LargeImageIndex = 66;
            this._bGoBack.Name = "_bGoBack";
            this._bGoBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bGoBack_ItemClick);
            // 
            // _bChartAbout
            // 
            this._bChartAbout.Caption = "New";
            this._bChartAbout.Id = 46;
            this._bChartAbout.ImageIndex = 65;
            this._bChartAbout.Name = "_bChartAbout";
            this._bChartAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bChartAbout_ItemClick);
            // 
            // _bPlacePeriod
            // 
            this._bPlacePeriod.Caption = "Show Status Bar";
            this._bPlacePeriod.Id = 47;
            this._bPlacePeriod.ImageIndex = 42;
            this._bPlacePeriod.Name = "_bPlacePeriod";
            this._bPlacePeriod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPlacePeriod_ItemClick);
            // 
            // _bBalance
            // 
            this._bBalance.Caption = "Ope&n";
            this._bBalance.Id = 48;
            this._bBalance.ImageIndex = 43;
            this._bBalance.Name = "_bBalance";
            this._bBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bBalance_ItemClick);
            // 
            // _bTransLog
            // 
            this._bTransLog.Caption = "Message";
            this._bTransLog.Id = 49;
            this._bTransLog.ImageIndex = 66;
            this._bTransLog.Name = "_bTransLog";
            this._bTransLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bTransLog_ItemClick);
            // 
            // _bStaff
            // 
            this._bStaff.Caption = "Spelling";
            this._bStaff.Id = 50;
            this._bStaff.ImageIndex = 71;
            this._bStaff.Name = "_bStaff";
            this._bStaff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bStaff_ItemClick);
            // 
            // barButtonItem52
            // 
            this.barButtonItem52.Caption = "Item 52";
            this.barButtonItem52.Id = 52;
            this.barButtonItem52.ImageIndex = 67;
            this.barButtonItem52.Name = "barButtonItem52";
            this.barButtonItem52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem52_ItemClick);
            // 
            // _bVendor
            // 
            this._bVendor.Caption = "Fonts";
            this._bVendor.Id = 56;
            this._bVendor.ImageIndex = 80;
            this._bVendor.LargeImageIndex = 11;
            this._bVendor.Name = "_bVendor";
            this._bVendor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bVendor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bVendor_ItemClick);
            // 
            // _bCustomer
            // 
            this._bCustomer.Caption = "No Tracking";
            this._bCustomer.Id = 57;
            this._bCustomer.ImageIndex = 75;
            this._bCustomer.LargeImageIndexDisabled = 23;
            this._bCustomer.Name = "_bCustomer";
            this._bCustomer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bCustomer_ItemClick);
            // 
            // _bOther
            // 
            this._bOther.Caption = "Request A Read Receipt";
            this._bOther.Id = 58;
            this._bOther.ImageIndex = 73;
            this._bOther.Name = "_bOther";
            this._bOther.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bOther_ItemClick);
            // 
            // _bReceipt
            // 
            this._bReceipt.Caption = "Request A Replay \r\nReceipt";
            this._bReceipt.Id = 59;
            this._bReceipt.ImageIndex = 74;
            this._bReceipt.Name = "_bReceipt";
            this._bReceipt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bReceipt_ItemClick);
            // 
            // _bPayment
            // 
            this._bPayment.Caption = "Priority:\r\nNormal";
            this._bPayment.Id = 60;
            this._bPayment.ImageIndex = 85;
            this._bPayment.LargeImageIndex = 26;
            this._bPayment.Name = "_bPayment";
            this._bPayment.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPayment_ItemClick);
            // 
            // _bDeposit
            // 
            this._bDeposit.Caption = "Importance:\r\nNormal";
            this._bDeposit.Id = 61;
            this._bDeposit.ImageIndex = 77;
            this._bDeposit.LargeImageIndex = 25;
            this._bDeposit.Name = "_bDeposit";
            this._bDeposit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bDeposit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bDeposit_ItemClick);
            // 
            // _bGiro
            // 
            this._bGiro.Caption = "&Follow up \r\nto...";
            this._bGiro.Id = 62;
            this._bGiro.ImageIndex = 86;
            this._bGiro.Name = "_bGiro";
            this._bGiro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bGiro_ItemClick);
            // 
            // _bTaxReceipt
            // 
            this._bTaxReceipt.Caption = "Tags";
            this._bTaxReceipt.Id = 63;
            this._bTaxReceipt.ImageIndex = 77;
            this._bTaxReceipt.Name = "_bTaxReceipt";
            this._bTaxReceipt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bTaxReceipt_ItemClick);
            // 
            // _bCheque
            // 
            this._bCheque.Caption = "Proofing";
            this._bCheque.Id = 64;
            this._bCheque.ImageIndex = 76;
            this._bCheque.Name = "_bCheque";
            this._bCheque.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bCheque_ItemClick);
            // 
            // _bExpMaster
            // 
            this._bExpMaster.Caption = "Flag for \r\nFollow-up";
            this._bExpMaster.Id = 65;
            this._bExpMaster.ImageIndex = 92;
            this._bExpMaster.LargeImageIndex = 52;
            this._bExpMaster.Name = "_bExpMaster";
            this._bExpMaster.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bExpMaster.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bExpMaster_ItemClick);
            // 
            // _bSavForm
            // 
            this._bSavForm.Caption = "Translate";
            this._bSavForm.Id = 66;
            this._bSavForm.ImageIndex = 30;
            this._bSavForm.LargeImageIndex = 41;
            this._bSavForm.Name = "_bSavForm";
            this._bSavForm.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bSavForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bSavForm_ItemClick);
            // 
            // _bSavReport
            // 
            this._bSavReport.Caption = "iCalendar";
            this._bSavReport.Id = 67;
            this._bSavReport.ImageIndex = 91;
            this._bSavReport.LargeImageIndex = 53;
            this._bSavReport.Name = "_bSavReport";
            this._bSavReport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bSavReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bSavReport_ItemClick);
            // 
            // _bBalCosSaving
            // 
            this._bBalCosSaving.Caption = "Google";
            this._bBalCosSaving.Id = 68;
            this._bBalCosSaving.ImageIndex = 89;
            this._bBalCosSaving.Name = "_bBalCosSaving";
            this._bBalCosSaving.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bBalCosSaving_ItemClick);
            // 
            // _bBackUp
            // 
            this._bBackUp.Caption = "Wikipedia";
            this._bBackUp.Id = 69;
            this._bBackUp.ImageIndex = 90;
            this._bBackUp.Name = "_bBackUp";
            this._bBackUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bBackUp_ItemClick);
            // 
            // _bRestore
            // 
            this._bRestore.Caption = "Thesaurus";
            this._bRestore.Id = 70;
            this._bRestore.ImageIndex = 88;
            this._bRestore.Name = "_bRestore";
            this._bRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRestore_ItemClick);
            // 
            // _bCompanyInfo
            // 
            this._bCompanyInfo.Caption = "Miscellaneous";
            this._bCompanyInfo.Id = 71;
            this._bCompanyInfo.ImageIndex = 78;
            this._bCompanyInfo.Name = "_bCompanyInfo";
            this._bCompanyInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bCompanyInfo_ItemClick);
            // 
            // _bHousekeeping
            // 
            this._bHousekeeping.Caption = "Spelling and \r\nGrammar";
            this._bHousekeeping.Id = 72;
            this._bHousekeeping.ImageIndex = 80;
            this._bHousekeeping.Name = "_bHousekeeping";
            this._bHousekeeping.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bHousekeeping_ItemClick);
            // 
            // _bHistory
            // 
            this._bHistory.Caption = "Recipients:  ?";
            this._bHistory.Id = 77;
            this._bHistory.ImageIndex = 87;
            this._bHistory.Name = "_bHistory";
            this._bHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bHistory_ItemClick);
            // 
            // _bInflow
            // 
            this._bInflow.Caption = "Mark As Private";
            this._bInflow.Id = 81;
            this._bInflow.ImageIndex = 81;
            this._bInflow.Name = "_bInflow";
            this._bInflow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bInflow_ItemClick);
            // 
            // _bTrialBalance
            // 
            this._bTrialBalance.Caption = "Bottom";
            this._bTrialBalance.Id = 82;
            this._bTrialBalance.ImageIndex = 67;
            this._bTrialBalance.Name = "_bTrialBalance";
            this._bTrialBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bTrialBalance_ItemClick);
            // 
            // _bBalanceSheet
            // 
            this._bBalanceSheet.Caption = "Help";
            this._bBalanceSheet.Id = 83;
            this._bBalanceSheet.ImageIndex = 83;
            this._bBalanceSheet.Name = "_bBalanceSheet";
            this._bBalanceSheet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bBalanceSheet_ItemClick);
            // 
            // _bIncomeStatement
            // 
            this._bIncomeStatement.Caption = "ShowMenu&Bar";
            this._bIncomeStatement.Id = 84;
            this._bIncomeStatement.ImageIndex = 82;
            this._bIncomeStatement.Name = "_bIncomeStatement";
            this._bIncomeStatement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bIncomeStatement_ItemClick);
            // 
            // _bGenReport
            // 
            this._bGenReport.Caption = "General";
            this._bGenReport.Id = 85;
            this._bGenReport.ImageIndex = 61;
            this._bGenReport.LargeImageIndex = 17;
            this._bGenReport.Name = "_bGenReport";
            this._bGenReport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bGenReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bGenReport_ItemClick);
            // 
            // _bWaterfallChart
            // 
            this._bWaterfallChart.Caption = "Cancel Meeting";
            this._bWaterfallChart.Id = 86;
            this._bWaterfallChart.ImageIndex = 125;
            this._bWaterfallChart.Name = "_bWaterfallChart";
            this._bWaterfallChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bWaterfallChart_ItemClick);
            // 
            // _bPieChart
            // 
            this._bPieChart.Caption = "Message Options";
            this._bPieChart.Id = 87;
            this._bPieChart.ImageIndex = 127;
            this._bPieChart.Name = "_bPieChart";
            this._bPieChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPieChart_ItemClick);
            // 
            // _bLgTrend
            // 
            this._bLgTrend.Caption = "Attach Item";
            this._bLgTrend.Id = 88;
            this._bLgTrend.ImageIndex = 128;
            this._bLgTrend.Name = "_bLgTrend";
            this._bLgTrend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bLgTrend_ItemClick);
            // 
            // _bQLiquidRatio
            // 
            this._bQLiquidRatio.Caption = "Save As File";
            this._bQLiquidRatio.Id = 89;
            this._bQLiquidRatio.ImageIndex = 117;
            this._bQLiquidRatio.Name = "_bQLiquidRatio";
            this._bQLiquidRatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bQLiquidRatio_ItemClick);
            // 
            // _bGaugeLRatio
            // 
            this._bGaugeLRatio.Caption = "Delegate Access";
            this._bGaugeLRatio.Id = 90;
            this._bGaugeLRatio.ImageIndex = 126;
            this._bGaugeLRatio.Name = "_bGaugeLRatio";
            this._bGaugeLRatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bGaugeLRatio_ItemClick);
            // 
            // _bPerfRatio
            // 
            this._bPerfRatio.Caption = "Bring Message to Office";
            this._bPerfRatio.Id = 91;
            this._bPerfRatio.ImageIndex = 129;
            this._bPerfRatio.Name = "_bPerfRatio";
            this._bPerfRatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPerfRatio_ItemClick);
            // 
            // _bGaugeExp
            // 
            this._bGaugeExp.Caption = "Attach to Remote Device";
            this._bGaugeExp.Id = 92;
            this._bGaugeExp.ImageIndex = 130;
            this._bGaugeExp.Name = "_bGaugeExp";
            this._bGaugeExp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bGaugeExp_ItemClick);
            // 
            // _bGaugeDep
            // 
            this._bGaugeDep.Caption = "Print";
            this._bGaugeDep.Id = 93;
            this._bGaugeDep.ImageIndex = 124;
            this._bGaugeDep.Name = "_bGaugeDep";
            this._bGaugeDep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bGaugeDep_ItemClick);
            // 
            // _bHisVsBud
            // 
            this._bHisVsBud.Caption = "View Message in Browser";
            this._bHisVsBud.Id = 94;
            this._bHisVsBud.ImageIndex = 118;
            this._bHisVsBud.Name = "_bHisVsBud";
            this._bHisVsBud.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bHisVsBud_ItemClick);
            // 
            // _bRptYTY
            // 
            this._bRptYTY.Caption = "Show Markup";
            this._bRptYTY.Id = 95;
            this._bRptYTY.ImageIndex = 122;
            this._bRptYTY.Name = "_bRptYTY";
            this._bRptYTY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRptYTY_ItemClick);
            // 
            // _bRptMonthly
            // 
            this._bRptMonthly.Caption = "Formatting \r\nMarks";
            this._bRptMonthly.Id = 96;
            this._bRptMonthly.ImageIndex = 119;
            this._bRptMonthly.Name = "_bRptMonthly";
            this._bRptMonthly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRptMonthly_ItemClick);
            // 
            // _bAgeing
            // 
            this._bAgeing.Caption = "Message Encoding";
            this._bAgeing.Id = 97;
            this._bAgeing.ImageIndex = 121;
            this._bAgeing.Name = "_bAgeing";
            this._bAgeing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bAgeing_ItemClick);
            // 
            // _bWOF
            // 
            this._bWOF.Caption = "Options";
            this._bWOF.Id = 98;
            this._bWOF.ImageIndex = 123;
            this._bWOF.Name = "_bWOF";
            this._bWOF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bWOF_ItemClick);
            // 
            // _bWOP
            // 
            this._bWOP.Caption = "Tags";
            this._bWOP.Id = 99;
            this._bWOP.ImageIndex = 120;
            this._bWOP.Name = "_bWOP";
            this._bWOP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bWOP_ItemClick);
            // 
            // _bWMOF
            // 
            this._bWMOF.Caption = "Proofing";
            this._bWMOF.Id = 100;
            this._bWMOF.ImageIndex = 92;
            this._bWMOF.LargeImageIndex = 52;
            this._bWMOF.Name = "_bWMOF";
            this._bWMOF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bWMOF_ItemClick);
            // 
            // _bWMOP
            // 
            this._bWMOP.Caption = "Translate";
            this._bWMOP.Id = 101;
            this._bWMOP.ImageIndex = 30;
            this._bWMOP.LargeImageIndex = 41;
            this._bWMOP.Name = "_bWMOP";
            this._bWMOP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bWMOP_ItemClick);
            // 
            // _bPdfReader
            // 
            this._bPdfReader.Caption = "Expire Message";
            this._bPdfReader.Id = 111;
            this._bPdfReader.ImageIndex = 97;
            this._bPdfReader.LargeImageIndex = 27;
            this._bPdfReader.Name = "_bPdfReader";
            this._bPdfReader.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bPdfReader.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPdfReader_ItemClick);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Thais";
            this.barButtonItem10.Id = 112;
            this.barButtonItem10.ImageIndex = 96;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10_ItemClick);
            // 
            // _bLedger
            // 
            this._bLedger.Caption = "Read Speaker Volume +";
            this._bLedger.Id = 113;
            this._bLedger.ImageIndex = 98;
            this._bLedger.Name = "_bLedger";
            this._bLedger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bLedger_ItemClick);
            // 
            // _bRanAccounting
            // 
            this._bRanAccounting.Caption = "Read Speaker Volume -";
            this._bRanAccounting.Id = 114;
            this._bRanAccounting.ImageIndex = 99;
            this._bRanAccounting.Name = "_bRanAccounting";
            this._bRanAccounting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRanAccounting_ItemClick);
            // 
            // _bRanBS
            // 
            this._bRanBS.Caption = "Next Mis-spelling ";
            this._bRanBS.Id = 115;
            this._bRanBS.ImageIndex = 93;
            this._bRanBS.Name = "_bRanBS";
            this._bRanBS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRanBS_ItemClick);
            // 
            // _bRanPL
            // 
            this._bRanPL.Caption = "Previous Mis-spelling";
            this._bRanPL.Id = 116;
            this._bRanPL.ImageIndex = 94;
            this._bRanPL.Name = "_bRanPL";
            this._bRanPL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRanPL_ItemClick);
            // 
            // _bRanSales
            // 
            this._bRanSales.Caption = "Find Next \r\nFollow-up";
            this._bRanSales.Id = 117;
            this._bRanSales.ImageIndex = 95;
            this._bRanSales.Name = "_bRanSales";
            this._bRanSales.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRanSales_ItemClick);
            // 
            // _bCalendar
            // 
            this._bCalendar.Caption = "Say \r\nNicknames";
            this._bCalendar.Id = 118;
            this._bCalendar.ImageIndex = 106;
            this._bCalendar.LargeImageIndex = 28;
            this._bCalendar.Name = "_bCalendar";
            this._bCalendar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bCalendar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bCalendar_ItemClick);
            // 
            // _bRuler
            // 
            this._bRuler.Caption = "Start Audible \r\nEvaluation";
            this._bRuler.Id = 119;
            this._bRuler.ImageIndex = 107;
            this._bRuler.LargeImageIndex = 29;
            this._bRuler.Name = "_bRuler";
            this._bRuler.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bRuler.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bRuler_ItemClick);
            // 
            // _bComputer
            // 
            this._bComputer.Caption = "&Follow up \r\nto...";
            this._bComputer.Id = 120;
            this._bComputer.ImageIndex = 103;
            this._bComputer.Name = "_bComputer";
            this._bComputer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bComputer_ItemClick);
            // 
            // _bGTranslate
            // 
            this._bGTranslate.Caption = "Microsoft\r\nCreated";
            this._bGTranslate.Id = 121;
            this._bGTranslate.ImageIndex = 114;
            this._bGTranslate.Name = "_bGTranslate";
            this._bGTranslate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bGTranslate_ItemClick);
            // 
            // _bBasicAccounting
            // 
            this._bBasicAccounting.Caption = "Flag for \r\nFollow-up";
            this._bBasicAccounting.Id = 122;
            this._bBasicAccounting.ImageIndex = 92;
            this._bBasicAccounting.LargeImageIndex = 52;
            this._bBasicAccounting.Name = "_bBasicAccounting";
            this._bBasicAccounting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bBasicAccounting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bBasicAccounting_ItemClick);
            // 
            // _bCalculator
            // 
            this._bCalculator.Caption = "Translate";
            this._bCalculator.Id = 123;
            this._bCalculator.ImageIndex = 30;
            this._bCalculator.LargeImageIndex = 41;
            this._bCalculator.Name = "_bCalculator";
            this._bCalculator.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bCalculator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bCalculator_ItemClick);
            // 
            // _bOptions
            // 
            this._bOptions.Caption = "iCalendar";
            this._bOptions.Id = 124;
            this._bOptions.ImageIndex = 91;
            this._bOptions.LargeImageIndex = 53;
            this._bOptions.Name = "_bOptions";
            this._bOptions.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this._bOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bOptions_ItemClick);
            // 
            // _bWindows
            // 
            this._bWindows.Caption = "Do Not\r\nAutoLink";
            this._bWindows.Id = 125;
            this._bWindows.ImageIndex = 108;
            this._bWindows.Name = "_bWindows";
            this._bWindows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bWindows_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Spelling and \r\nGrammar";
            this.barButtonItem11.Id = 126;
            this.barButtonItem11.ImageIndex = 109;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barButtonItem127
            // 
            this.barButtonItem127.Caption = "Item 127";
            this.barButtonItem127.Id = 127;
            this.barButtonItem127.ImageIndex = 113;
            this.barButtonItem127.Name = "barButtonItem127";
            this.barButtonItem127.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem127_ItemClick);
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "Schedule";
            this.barButtonItem13.Id = 128;
            this.barButtonItem13.ImageIndex = 110;
            this.barButtonItem13.LargeImageIndex = 30;
            this.barButtonItem13.Name = "barButtonItem13";
            this.barButtonItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem13_ItemClick);
            // 
            // barButtonItem129
            // 
            this.barButtonItem129.Caption = "Item 129";
            this.barButtonItem129.Id = 129;
            this.barButtonItem129.ImageIndex = 265;
            this.barButtonItem129.LargeImageIndex = 20;
            this.barButtonItem129.Name = "barButtonItem129";
            this.barButtonItem129.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem129_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Use Unittts";
            this.barButtonItem7.Id = 130;
            this.barButtonItem7.ImageIndex = 100;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Wikipedia";
            this.barButtonItem1.Id = 131;
            this.barButtonItem1.ImageIndex = 102;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Open Eureka Word";
            this.barButtonItem8.Id = 132;
            this.barButtonItem8.ImageIndex = 101;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Next IncomeStat";
            this.barButtonItem9.Id = 135;
            this.barButtonItem9.ImageIndex = 111;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.Caption = "Read Speed Rate +";
            this.barButtonItem30.Id = 136;
            this.barButtonItem30.ImageIndex = 112;
            this.barButtonItem30.Name = "barButtonItem30";
            this.barButtonItem30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem30_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Convert Text";
            this.barButtonItem3.Id = 138;
            this.barButtonItem3.ImageIndex = 115;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem139
            // 
            this.barButtonItem139.Caption = "Item 139";
            this.barButtonItem139.Id = 139;
            this.barButtonItem139.ImageIndex = 118;
            this.barButtonItem139.LargeImageIndex = 22;
            this.barButtonItem139.Name = "barButtonItem139";
            this.barButtonItem139.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem139_ItemClick);
            // 
            // barButtonItem140
            // 
            this.barButtonItem140.Caption = "Item 140";
            this.barButtonItem140.Id = 140;
            this.barButtonItem140.ImageIndex = 22;
            this.barButtonItem140.LargeImageIndex = 21;
            this.barButtonItem140.Name = "barButtonItem140";
            this.barButtonItem140.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bPreview_ItemClick);
            // 
            // ribbonGalleryBarItem1
            // 
            this.ribbonGalleryBarItem1.Caption = "Item 142";
            // 
            // ribbonGalleryBarItem1.Gallery
            // 
            this.ribbonGalleryBarItem1.Gallery.AllowHoverImages = true;
            this.ribbonGalleryBarItem1.Gallery.ColumnCount = 4;
            galleryItemGroup1.Caption = "Gallery Group";
            this.ribbonGalleryBarItem1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.ribbonGalleryBarItem1.Id = 142;
            this.ribbonGalleryBarItem1.Name = "ribbonGalleryBarItem1";
            // 
            // barButtonItem164
            // 
            this.barButtonItem164.Caption = "Item 164";
            this.barButtonItem164.Id = 164;
            this.barButtonItem164.ImageIndex = 167;
            this.barButtonItem164.LargeImageIndex = 34;
            this.barButtonItem164.Name = "barButtonItem164";
            this.barButtonItem164.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem164.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem164_ItemClick);
            // 
            // barButtonItem165
            // 
            this.barButtonItem165.Caption = "Item 165";
            this.barButtonItem165.Id = 165;
            this.barButtonItem165.ImageIndex = 169;
            this.barButtonItem165.Name = "barButtonItem165";
            this.barButtonItem165.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem165_ItemClick);
            // 
            // barButtonItem167
            // 
            this.barButtonItem167.Caption = "ShowMenu&Bar";
            this.barButtonItem167.Id = 167;
            this.barButtonItem167.ImageIndex = 168;
            this.barButtonItem167.Name = "barButtonItem167";
            this.barButtonItem167.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._bIncomeStatement_ItemClick);
            // 
            // barButtonItem168
            // 
            this.barButtonItem168.Caption = "Item 168";
            this.barButtonItem168.Id = 168;
            this.barButtonItem168.ImageIndex = 166;
            this.barButtonItem168.Name = "barButtonItem168";
            this.barButtonItem168.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem168_ItemClick);
            // 
            // barButtonItem173
            // 
            this.barButtonItem173.Caption = "Item 173";
            this.barButtonItem173.Id = 173;
            this.barButtonItem173.ImageIndex = 177;
            this.barButtonItem173.LargeImageIndex = 35;
            this.barButtonItem173.Name = "barButtonItem173";
            this.barButtonItem173.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem173.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem173_ItemClick);
            // 
            // barButtonItem174
            // 
            this.barButtonItem174.Caption = "Item 174";
            this.barButtonItem174.Id = 174;
            this.barButtonItem174.ImageIndex = 175;
            this.barButtonItem174.Name = "barButtonItem174";
            this.barButtonItem174.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem174_ItemClick);
            // 
            // barButtonItem176
            // 
            this.barButtonItem176.Caption = "ShowMenu&Bar";
            this.barButtonItem176.Id = 176;
            this.barButtonItem176.ImageIndex = 176;
            this.barButtonItem176.Name = "barButtonItem176";
            this.barButtonItem176.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // barButtonItem177
            // 
            this.barButtonItem177.Caption = "Item 168";
            this.barButtonItem177.Id = 177;
            this.barButtonItem177.ImageIndex = 174;
            this.barButtonItem177.Name = "barButtonItem177";
            this.barButtonItem177.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem177_ItemClick);
            // 
            // barButtonItem178
            // 
            this.barButtonItem178.Caption = "Item 178";
            this.barButtonItem178.Id = 178;
            this.barButtonItem178.ImageIndex = 148;
            this.barButtonItem178.LargeImageIndex = 59;
            this.barButtonItem178.Name = "barButtonItem178";
            this.barButtonItem178.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem178_ItemClick);
            // 
            // barButtonItem181
            // 
            this.barButtonItem181.Caption = "Item 181";
            this.barButtonItem181.Id = 181;
            this.barButtonItem181.ImageIndex = 162;
            this.barButtonItem181.LargeImageIndex = 64;
            this.barButtonItem181.Name = "barButtonItem181";
            this.barButtonItem181.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItem181.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem181_ItemClick);
            // 
            // barButtonItem184
            // 
            this.barButtonItem184.Caption = "Item 184";
            this.barButtonItem184.Id = 184;
            this.barButtonItem184.ImageIndex = 92;
            this.barButtonItem184.LargeImageIndex = 52;
            this.barButtonItem184.Name = "barButtonItem184";
            this.barButtonItem184.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem184.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem184_ItemClick);
            // 
            // barButtonItem185
            // 
            this.barButtonItem185.Caption = "Item 185";
            this.barButtonItem185.Id = 185;
            this.barButtonItem185.ImageIndex = 30;
            this.barButtonItem185.LargeImageIndex = 41;
            this.barButtonItem185.Name = "barButtonItem185";
            this.barButtonItem185.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem185.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem185_ItemClick);
            // 
            // barButtonItem186
            // 
            this.barButtonItem186.Caption = "Item 186";
            this.barButtonItem186.Id = 186;
            this.barButtonItem186.ImageIndex = 181;
            this.barButtonItem186.LargeImageIndex = 51;
            this.barButtonItem186.Name = "barButtonItem186";
            this.barButtonItem186.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem186.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem186_ItemClick);
            // 
            // barButtonItem123
            // 
            this.barButtonItem123.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barButtonItem123.Caption = "Accept";
            this.barButtonItem123.Id = 187;
            this.barButtonItem123.ImageIndex = 154;
            this.barButtonItem123.Name = "barButtonItem123";
            this.barButtonItem123.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem123_ItemClick);
            // 
            // barButtonItem124
            // 
            this.barButtonItem124.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barButtonItem124.Caption = "Reject";
            this.barButtonItem124.Id = 188;
            this.barButtonItem124.ImageIndex = 156;
            this.barButtonItem124.Name = "barButtonItem124";
            this.barButtonItem124.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem124_ItemClick);
            // 
            // barButtonItem190
            // 
            this.barButtonItem190.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barButtonItem190.Caption = "Save &&&& Close ";
            this.barButtonItem190.Id = 190;
            this.barButtonItem190.ImageIndex = 155;
            this.barButtonItem190.Name = "barButtonItem190";
            this.barButtonItem190.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem190_ItemClick);
            // 
            // barButtonItem192
            // 
            this.barButtonItem192.Caption = "Item 192";
            this.barButtonItem192.Id = 192;
            this.barButtonItem192.ImageIndex = 161;
            this.barButtonItem192.Name = "barButtonItem192";
            this.barButtonItem192.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem192_ItemClick);
            // 
            // barButtonItem193
            // 
            this.barButtonItem193.Caption = "Item 193";
            this.barButtonItem193.Id = 193;
            this.barButtonItem193.ImageIndex = 159;
            this.barButtonItem193.Name = "barButtonItem193";
            this.barButtonItem193.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem193_ItemClick);
            // 
            // barButtonItem195
            // 
            this.barButtonItem195.Caption = "Item 195";
            this.barButtonItem195.Id = 195;
            this.barButtonItem195.ImageIndex = 160;
            this.barButtonItem195.Name = "barButtonItem195";
            this.barButtonItem195.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem195_ItemClick);
            // 
            // barButtonItem205
            // 
            this.barButtonItem205.Caption = "Item 205";
            this.barButtonItem205.Id = 205;
            this.barButtonItem205.ImageIndex = 189;
            this.barButtonItem205.LargeImageIndex = 37;
            this.barButtonItem205.Name = "barButtonItem205";
            this.barButtonItem205.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem205.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem205_ItemClick);
            // 
            // barButtonItem206
            // 
            this.barButtonItem206.Caption = "Item 206";
            this.barButtonItem206.Id = 206;
            this.barButtonItem206.ImageIndex = 190;
            this.barButtonItem206.Name = "barButtonItem206";
            this.barButtonItem206.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem206_ItemClick);
            // 
            // barButtonItem207
            // 
            this.barButtonItem207.Caption = "Item 207";
            this.barButtonItem207.Id = 207;
            this.barButtonItem207.ImageIndex = 197;
            this.barButtonItem207.Name = "barButtonItem207";
            this.barButtonItem207.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem207_ItemClick);
            // 
            // barButtonItem208
            // 
            this.barButtonItem208.Caption = "Item 208";
            this.barButtonItem208.Id = 208;
            this.barButtonItem208.ImageIndex = 192;
            this.barButtonItem208.Name = "barButtonItem208";
            this.barButtonItem208.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem208_ItemClick);
            // 
            // barButtonItem209
            // 
            this.barButtonItem209.Caption = "Item 209";
            this.barButtonItem209.Id = 209;
            this.barButtonItem209.ImageIndex = 191;
            this.barButtonItem209.Name = "barButtonItem209";
            this.barButtonItem209.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem209_ItemClick);
            // 
            // barButtonItem210
            // 
            this.barButtonItem210.Caption = "Item 210";
            this.barButtonItem210.Id = 210;
            this.barButtonItem210.ImageIndex = 193;
            this.barButtonItem210.Name = "barButtonItem210";
            this.barButtonItem210.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem210_ItemClick);
            // 
            // barButtonItem212
            // 
            this.barButtonItem212.Caption = "Item 212";
            this.barButtonItem212.Id = 212;
            this.barButtonItem212.ImageIndex = 218;
            this.barButtonItem212.Name = "barButtonItem212";
            this.barButtonItem212.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem212_ItemClick);
            // 
            // barButtonItem213
            // 
            this.barButtonItem213.Caption = "Item 213";
            this.barButtonItem213.Id = 213;
            this.barButtonItem213.ImageIndex = 221;
            this.barButtonItem213.Name = "barButtonItem213";
            this.barButtonItem213.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem213.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem213_ItemClick);
            // 
            // barButtonItem214
            // 
            this.barButtonItem214.Caption = "Item 214";
            this.barButtonItem214.Id = 214;
            this.barButtonItem214.ImageIndex = 219;
            this.barButtonItem214.Name = "barButtonItem214";
            this.barButtonItem214.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem214.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem214_ItemClick);
            // 
            // barButtonItem215
            // 
            this.barButtonItem215.Caption = "Item 215";
            this.barButtonItem215.Id = 215;
            this.barButtonItem215.ImageIndex = 222;
            this.barButtonItem215.Name = "barButtonItem215";
            this.barButtonItem215.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem215.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem215_ItemClick);
            // 
            // barButtonItem216
            // 
            this.barButtonItem216.Caption = "Item 216";
            this.barButtonItem216.Id = 216;
            this.barButtonItem216.ImageIndex = 220;
            this.barButtonItem216.Name = "barButtonItem216";
            this.barButtonItem216.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem216.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem216_ItemClick);
            // 
            // barButtonItem217
            // 
            this.barButtonItem217.Caption = "Item 217";
            this.barButtonItem217.Id = 217;
            this.barButtonItem217.ImageIndex = 231;
            this.barButtonItem217.Name = "barButtonItem217";
            this.barButtonItem217.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem217.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem217_ItemClick);
            // 
            // barButtonItem230
            // 
            this.barButtonItem230.Caption = "Item 230";
            this.barButtonItem230.Id = 230;
            this.barButtonItem230.ImageIndex = 194;
            this.barButtonItem230.Name = "barButtonItem230";
            this.barButtonItem230.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem230.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem230_ItemClick);
            // 
            // barButtonItem231
            // 
            this.barButtonItem231.Caption = "Item 231";
            this.barButtonItem231.Id = 231;
            this.barButtonItem231.ImageIndex = 195;
            this.barButtonItem231.Name = "barButtonItem231";
            this.barButtonItem231.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem231.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem231_ItemClick);
            // 
            // barButtonItem232
            // 
            this.barButtonItem232.Caption = "Item 232";
            this.barButtonItem232.Id = 232;
            this.barButtonItem232.ImageIndex = 196;
            this.barButtonItem232.Name = "barButtonItem232";
            this.barButtonItem232.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem232.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem232_ItemClick);
            // 
            // barButtonItem233
            // 
            this.barButtonItem233.Caption = "Item 233";
            this.barButtonItem233.Id = 233;
            this.barButtonItem233.ImageIndex = 223;
            this.barButtonItem233.Name = "barButtonItem233";
            this.barButtonItem233.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem233.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem233_ItemClick);
            // 
            // barButtonItem234
            // 
            this.barButtonItem234.Caption = "Item 234";
            this.barButtonItem234.Id = 234;
            this.barButtonItem234.ImageIndex = 224;
            this.barButtonItem234.Name = "barButtonItem234";
            this.barButtonItem234.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem234.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem234_ItemClick);
            // 
            // barButtonItem235
            // 
            this.barButtonItem235.Caption = "Item 235";
            this.barButtonItem235.Id = 235;
            this.barButtonItem235.ImageIndex = 200;
            this.barButtonItem235.Name = "barButtonItem235";
            this.barButtonItem235.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem235.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem235_ItemClick);
            // 
            // barButtonItem236
            // 
            this.barButtonItem236.Caption = "Item 236";
            this.barButtonItem236.Id = 236;
            this.barButtonItem236.ImageIndex = 228;
            this.barButtonItem236.Name = "barButtonItem236";
            this.barButtonItem236.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem236.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem236_ItemClick);
            // 
            // barButtonItem237
            // 
            this.barButtonItem237.Caption = "Item 237";
            this.barButtonItem237.Id = 237;
            this.barButtonItem237.ImageIndex = 227;
            this.barButtonItem237.Name = "barButtonItem237";
            this.barButtonItem237.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem237.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem237_ItemClick);
            // 
            // barButtonItem238
            // 
            this.barButtonItem238.Caption = "Item 238";
            this.barButtonItem238.Id = 238;
            this.barButtonItem238.ImageIndex = 201;
            this.barButtonItem238.Name = "barButtonItem238";
            this.barButtonItem238.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem238.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem238_ItemClick);
            // 
            // barButtonItem239
            // 
            this.barButtonItem239.Caption = "Item 239";
            this.barButtonItem239.Id = 239;
            this.barButtonItem239.ImageIndex = 199;
            this.barButtonItem239.Name = "barButtonItem239";
            this.barButtonItem239.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem239.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem239_ItemClick);
            // 
            // barButtonItem240
            // 
            this.barButtonItem240.Caption = "Item 240";
            this.barButtonItem240.Id = 240;
            this.barButtonItem240.ImageIndex = 198;
            this.barButtonItem240.Name = "barButtonItem240";
            this.barButtonItem240.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem240.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem240_ItemClick);
            // 
            // barButtonItem241
            // 
            this.barButtonItem241.Caption = "Item 241";
            this.barButtonItem241.Id = 241;
            this.barButtonItem241.ImageIndex = 207;
            this.barButtonItem241.Name = "barButtonItem241";
            this.barButtonItem241.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem241.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem241_ItemClick);
            // 
            // barButtonItem242
            // 
            this.barButtonItem242.Caption = "Item 242";
            this.barButtonItem242.Id = 242;
            this.barButtonItem242.ImageIndex = 225;
            this.barButtonItem242.Name = "barButtonItem242";
            this.barButtonItem242.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem242.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem242_ItemClick);
            // 
            // barButtonItem243
            // 
            this.barButtonItem243.Caption = "Item 243";
            this.barButtonItem243.Id = 243;
            this.barButtonItem243.ImageIndex = 230;
            this.barButtonItem243.Name = "barButtonItem243";
            this.barButtonItem243.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem243.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem243_ItemClick);
            // 
            // barButtonItem245
            // 
            this.barButtonItem245.Caption = "Item 245";
            this.barButtonItem245.Id = 245;
            this.barButtonItem245.ImageIndex = 215;
            this.barButtonItem245.Name = "barButtonItem245";
            this.barButtonItem245.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem245.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem245_ItemClick);
            // 
            // barButtonItem247
            // 
            this.barButtonItem247.Caption = "Item 247";
            this.barButtonItem247.Id = 247;
            this.barButtonItem247.ImageIndex = 229;
            this.barButtonItem247.Name = "barButtonItem247";
            this.barButtonItem247.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem247.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem247_ItemClick);
            // 
            // barButtonItem248
            // 
            this.barButtonItem248.Caption = "Item 248";
            this.barButtonItem248.Id = 248;
            this.barButtonItem248.ImageIndex = 234;
            this.barButtonItem248.Name = "barButtonItem248";
            this.barButtonItem248.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem248_ItemClick);
            // 
            // barButtonItem249
            // 
            this.barButtonItem249.Caption = "Item 249";
            this.barButtonItem249.Id = 249;
            this.barButtonItem249.ImageIndex = 233;
            this.barButtonItem249.Name = "barButtonItem249";
            this.barButtonItem249.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem249_ItemClick);
            // 
            // barButtonItem250
            // 
            this.barButtonItem250.Caption = "Item 250";
            this.barButtonItem250.Id = 250;
            this.barButtonItem250.ImageIndex = 232;
            this.barButtonItem250.Name = "barButtonItem250";
            this.barButtonItem250.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem250_ItemClick);
            // 
            // barCheckItem251
            // 
            this.barCheckItem251.Caption = "Item 251";
            this.barCheckItem251.Id = 251;
            this.barCheckItem251.ImageIndex = 235;
            this.barCheckItem251.Name = "barCheckItem251";
            this.barCheckItem251.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem251_ItemClick);
            // 
            // barCheckItem252
            // 
            this.barCheckItem252.Caption = "Item 252";
            this.barCheckItem252.Id = 252;
            this.barCheckItem252.ImageIndex = 236;
            this.barCheckItem252.Name = "barCheckItem252";
            this.barCheckItem252.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem252_ItemClick);
            // 
            // barCheckItem253
            // 
            this.barCheckItem253.Caption = "Item 253";
            this.barCheckItem253.Id = 253;
            this.barCheckItem253.ImageIndex = 237;
            this.barCheckItem253.Name = "barCheckItem253";
            this.barCheckItem253.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem253_ItemClick);
            // 
            // barButtonItem258
            // 
            this.barButtonItem258.Caption = "Item 258";
            this.barButtonItem258.Id = 258;
            this.barButtonItem258.ImageIndex = 246;
            this.barButtonItem258.LargeImageIndex = 47;
            this.barButtonItem258.Name = "barButtonItem258";
            this.barButtonItem258.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem258.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem258_ItemClick);
            // 
            // barButtonItem261
            // 
            this.barButtonItem261.Caption = "Item 261";
            this.barButtonItem261.Id = 261;
            this.barButtonItem261.ImageIndex = 230;
            this.barButtonItem261.LargeImageIndex = 55;
            this.barButtonItem261.Name = "barButtonItem261";
            this.barButtonItem261.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItem261.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem261_ItemClick);
            // 
            // barButtonItem262
            // 
            this.barButtonItem262.Caption = "Item 262";
            this.barButtonItem262.Id = 262;
            this.barButtonItem262.ImageIndex = 238;
            this.barButtonItem262.LargeImageIndex = 40;
            this.barButtonItem262.Name = "barButtonItem262";
            this.barButtonItem262.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem262_ItemClick);
            // 
            // barButtonItem265
            // 
            this.barButtonItem265.Caption = "Item 265";
            this.barButtonItem265.Id = 265;
            this.barButtonItem265.ImageIndex = 250;
            this.barButtonItem265.LargeImageIndex = 54;
            this.barButtonItem265.Name = "barButtonItem265";
            this.barButtonItem265.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem265.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem265.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem265_ItemClick);
            // 
            // barButtonItem267
            // 
            this.barButtonItem267.Caption = "Item 267";
            this.barButtonItem267.Id = 267;
            this.barButtonItem267.ImageIndex = 242;
            this.barButtonItem267.Name = "barButtonItem267";
            this.barButtonItem267.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem267_ItemClick);
            // 
            // barButtonItem269
            // 
            this.barButtonItem269.Caption = "Item 269";
            this.barButtonItem269.Id = 269;
            this.barButtonItem269.ImageIndex = 241;
            this.barButtonItem269.Name = "barButtonItem269";
            this.barButtonItem269.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem269_ItemClick);
            // 
            // barButtonItem281
            // 
            this.barButtonItem281.Caption = "Item 281";
            this.barButtonItem281.Id = 281;
            this.barButtonItem281.ImageIndex = 253;
            this.barButtonItem281.LargeImageIndex = 44;
            this.barButtonItem281.Name = "barButtonItem281";
            this.barButtonItem281.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem281_ItemClick);
            // 
            // barButtonItem282
            // 
            this.barButtonItem282.Caption = "Item 282";
            this.barButtonItem282.Id = 282;
            this.barButtonItem282.ImageIndex = 252;
            this.barButtonItem282.LargeImageIndex = 43;
            this.barButtonItem282.Name = "barButtonItem282";
            this.barButtonItem282.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem282_ItemClick);
            // 
            // barButtonItem283
            // 
            this.barButtonItem283.Caption = "Item 283";
            this.barButtonItem283.Id = 283;
            this.barButtonItem283.ImageIndex = 30;
            this.barButtonItem283.LargeImageIndex = 41;
            this.barButtonItem283.Name = "barButtonItem283";
            this.barButtonItem283.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem283_ItemClick);
            // 
            // barButtonItem284
            // 
            this.barButtonItem284.Caption = "Item 284";
            this.barButtonItem284.Id = 284;
            this.barButtonItem284.ImageIndex = 254;
            this.barButtonItem284.LargeImageIndex = 45;
            this.barButtonItem284.Name = "barButtonItem284";
            this.barButtonItem284.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem284_ItemClick);
            // 
            // barButtonItem285
            // 
            this.barButtonItem285.Caption = "Item 285";
            this.barButtonItem285.Id = 285;
            this.barButtonItem285.ImageIndex = 251;
            this.barButtonItem285.LargeImageIndex = 42;
            this.barButtonItem285.Name = "barButtonItem285";
            this.barButtonItem285.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem285_ItemClick);
            // 
            // barButtonItem286
            // 
            this.barButtonItem286.Caption = "Item 283";
            this.barButtonItem286.Id = 286;
            this.barButtonItem286.ImageIndex = 30;
            this.barButtonItem286.LargeImageIndex = 41;
            this.barButtonItem286.Name = "barButtonItem286";
            this.barButtonItem286.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem286_ItemClick);
            // 
            // barButtonItem288
            // 
            this.barButtonItem288.Caption = "Item 288";
            this.barButtonItem288.Id = 288;
            this.barButtonItem288.ImageIndex = 256;
            this.barButtonItem288.LargeImageIndex = 46;
            this.barButtonItem288.Name = "barButtonItem288";
            this.barButtonItem288.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem288.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem288_ItemClick);
            // 
            // barButtonItem304
            // 
            this.barButtonItem304.Caption = "Item 205";
            this.barButtonItem304.Id = 304;
            this.barButtonItem304.ImageIndex = 240;
            this.barButtonItem304.Name = "barButtonItem304";
            this.barButtonItem304.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem304_ItemClick);
            // 
            // barButtonItem305
            // 
            this.barButtonItem305.Caption = "Item 305";
            this.barButtonItem305.Id = 305;
            this.barButtonItem305.ImageIndex = 243;
            this.barButtonItem305.Name = "barButtonItem305";
            this.barButtonItem305.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem305_ItemClick);
            // 
            // barSubItem306
            // 
            this.barSubItem306.Caption = "Item 306";
            this.barSubItem306.Id = 306;
            this.barSubItem306.ImageIndex = 268;
            this.barSubItem306.LargeImageIndex = 56;
            this.barSubItem306.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem339),
            new DevExpress.XtraBars.LinkPersistInfo(this._bBalCosSaving),
            new DevExpress.XtraBars.LinkPersistInfo(this._bRestore),
            new DevExpress.XtraBars.LinkPersistInfo(this._bBackUp)});
            this.barSubItem306.Name = "barSubItem306";
            // 
            // barButtonItem339
            // 
            this.barButtonItem339.Caption = "Item 339";
            this.barButtonItem339.Id = 339;
            this.barButtonItem339.ImageIndex = 289;
            this.barButtonItem339.Name = "barButtonItem339";
            this.barButtonItem339.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem339_ItemClick);
            // 
            // barSubItem307
            // 
            this.barSubItem307.Caption = "Item 306";
            this.barSubItem307.Id = 307;
            this.barSubItem307.ImageIndex = 268;
            this.barSubItem307.LargeImageIndex = 56;
            this.barSubItem307.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem340),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8)});
            this.barSubItem307.Name = "barSubItem307";
            // 
            // barButtonItem340
            // 
            this.barButtonItem340.Caption = "Item 340";
            this.barButtonItem340.Id = 340;
            this.barButtonItem340.ImageIndex = 290;
            this.barButtonItem340.Name = "barButtonItem340";
            this.barButtonItem340.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem340_ItemClick);
            // 
            // barSubItem308
            // 
            this.barSubItem308.Caption = "Item 308";
            this.barSubItem308.Id = 308;
            this.barSubItem308.ImageIndex = 268;
            this.barSubItem308.LargeImageIndex = 56;
            this.barSubItem308.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem123),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem124),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem190),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem192),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem193),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem195)});
            this.barSubItem308.Name = "barSubItem308";
            // 
            // barSubItem309
            // 
            this.barSubItem309.Caption = "Save As File";
            this.barSubItem309.Id = 309;
            this.barSubItem309.ImageIndex = 269;
            this.barSubItem309.LargeImageIndex = 57;
            this.barSubItem309.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._bGiro),
            new DevExpress.XtraBars.LinkPersistInfo(this._bTaxReceipt),
            new DevExpress.XtraBars.LinkPersistInfo(this._bCheque)});
            this.barSubItem309.Name = "barSubItem309";
            // 
            // barSubItem310
            // 
            this.barSubItem310.Caption = "Save As File";
            this.barSubItem310.Id = 310;
            this.barSubItem310.ImageIndex = 269;
            this.barSubItem310.LargeImageIndex = 57;
            this.barSubItem310.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._bComputer),
            new DevExpress.XtraBars.LinkPersistInfo(this._bGTranslate)});
            this.barSubItem310.Name = "barSubItem310";
            // 
            // barButtonItem311
            // 
            this.barButtonItem311.Caption = "Item 311";
            this.barButtonItem311.Id = 311;
            this.barButtonItem311.ImageIndex = 270;
            this.barButtonItem311.LargeImageIndex = 58;
            this.barButtonItem311.Name = "barButtonItem311";
            this.barButtonItem311.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem311_ItemClick);
            // 
            // barButtonItem312
            // 
            this.barButtonItem312.Caption = "Item 312";
            this.barButtonItem312.Id = 312;
            this.barButtonItem312.ImageIndex = 271;
            this.barButtonItem312.LargeImageIndex = 60;
            this.barButtonItem312.Name = "barButtonItem312";
            this.barButtonItem312.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem312_ItemClick);
            // 
            // barButtonItem314
            // 
            this.barButtonItem314.Caption = "Item 314";
            this.barButtonItem314.Id = 314;
            this.barButtonItem314.ImageIndex = 274;
            this.barButtonItem314.Name = "barButtonItem314";
            this.barButtonItem314.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem314_ItemClick);
            // 
            // barButtonItem315
            // 
            this.barButtonItem315.Caption = "Item 315";
            this.barButtonItem315.Id = 315;
            this.barButtonItem315.ImageIndex = 272;
            this.barButtonItem315.Name = "barButtonItem315";
            this.barButtonItem315.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem315_ItemClick);
            // 
            // barSubItem316
            // 
            this.barSubItem316.Caption = "Item 316";
            this.barSubItem316.Id = 316;
            this.barSubItem316.ImageIndex = 273;
            this.barSubItem316.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem314),
            new DevExpress.XtraBars.LinkPersistInfo(this._bPieChart)});
            this.barSubItem316.Name = "barSubItem316";
            // 
            // barButtonItem317
            // 
            this.barButtonItem317.Caption = "Item 317";
            this.barButtonItem317.Id = 317;
            this.barButtonItem317.ImageIndex = 275;
            this.barButtonItem317.Name = "barButtonItem317";
            this.barButtonItem317.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem317_ItemClick);
            // 
            // barButtonItem318
            // 
            this.barButtonItem318.Caption = "Item 318";
            this.barButtonItem318.Id = 318;
            this.barButtonItem318.LargeImageIndex = 61;
            this.barButtonItem318.Name = "barButtonItem318";
            this.barButtonItem318.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem318_ItemClick);
            // 
            // barButtonItem319
            // 
            this.barButtonItem319.Caption = "Item 319";
            this.barButtonItem319.Id = 319;
            this.barButtonItem319.LargeImageIndex = 62;
            this.barButtonItem319.Name = "barButtonItem319";
            this.barButtonItem319.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem319_ItemClick);
            // 
            // barButtonItem320
            // 
            this.barButtonItem320.Caption = "Item 320";
            this.barButtonItem320.Id = 320;
            this.barButtonItem320.LargeImageIndex = 63;
            this.barButtonItem320.Name = "barButtonItem320";
            this.barButtonItem320.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem320.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem320_ItemClick);
            // 
            // barButtonItem321
            // 
            this.barButtonItem321.Caption = "Item 321";
            this.barButtonItem321.Id = 321;
            this.barButtonItem321.ImageIndex = 276;
            this.barButtonItem321.LargeImageIndex = 65;
            this.barButtonItem321.Name = "barButtonItem321";
            this.barButtonItem321.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem321_ItemClick);
            // 
            // barButtonItem323
            // 
            this.barButtonItem323.Caption = "Item 323";
            this.barButtonItem323.Id = 323;
            this.barButtonItem323.ImageIndex = 277;
            this.barButtonItem323.Name = "barButtonItem323";
            this.barButtonItem323.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem323_ItemClick);
            // 
            // barButtonItem324
            // 
            this.barButtonItem324.Caption = "Item 324";
            this.barButtonItem324.Id = 324;
            this.barButtonItem324.ImageIndex = 278;
            this.barButtonItem324.Name = "barButtonItem324";
            this.barButtonItem324.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem324_ItemClick);
            // 
            // barButtonItem325
            // 
            this.barButtonItem325.Caption = "Item 325";
            this.barButtonItem325.Id = 325;
            this.barButtonItem325.ImageIndex = 279;
            this.barButtonItem325.Name = "barButtonItem325";
            this.barButtonItem325.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem325_ItemClick);
            // 
            // barButtonItem326
            // 
            this.barButtonItem326.Caption = "Item 326";
            this.barButtonItem326.Id = 326;
            this.barButtonItem326.ImageIndex = 280;
            this.barButtonItem326.Name = "barButtonItem326";
            this.barButtonItem326.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem326_ItemClick);
            // 
            // barButtonItem327
            // 
            this.barButtonItem327.Caption = "Item 327";
            this.barButtonItem327.Id = 327;
            this.barButtonItem327.ImageIndex = 228;
            this.barButtonItem327.Name = "barButtonItem327";
            this.barButtonItem327.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem327.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem327_ItemClick);
            // 
            // barButtonItem328
            // 
            this.barButtonItem328.Caption = "Item 328";
            this.barButtonItem328.Id = 328;
            this.barButtonItem328.ImageIndex = 117;
            this.barButtonItem328.Name = "barButtonItem328";
            this.barButtonItem328.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItem328.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem328_ItemClick);
            // 
            // barButtonItem329
            // 
            this.barButtonItem329.Caption = "Item 329";
            this.barButtonItem329.Id = 329;
            this.barButtonItem329.LargeImageIndex = 33;
            this.barButtonItem329.Name = "barButtonItem329";
            this.barButtonItem329.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem329.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem329_ItemClick);
            // 
            // barButtonItem330
            // 
            this.barButtonItem330.Caption = "Item 330";
            this.barButtonItem330.Id = 330;
            this.barButtonItem330.ImageIndex = 281;
            this.barButtonItem330.Name = "barButtonItem330";
            this.barButtonItem330.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem330.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem330_ItemClick);
            // 
            // barButtonItem331
            // 
            this.barButtonItem331.Caption = "Item 331";
            this.barButtonItem331.Id = 331;
            this.barButtonItem331.ImageIndex = 282;
            this.barButtonItem331.Name = "barButtonItem331";
            this.barButtonItem331.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem331.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem331_ItemClick);
            // 
            // barButtonItem332
            // 
            this.barButtonItem332.Caption = "Item 332";
            this.barButtonItem332.Id = 332;
            this.barButtonItem332.ImageIndex = 283;
            this.barButtonItem332.Name = "barButtonItem332";
            this.barButtonItem332.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem332.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem332_ItemClick);
            // 
            // barButtonItem333
            // 
            this.barButtonItem333.Caption = "Item 333";
            this.barButtonItem333.Id = 333;
            this.barButtonItem333.ImageIndex = 284;
            this.barButtonItem333.Name = "barButtonItem333";
            this.barButtonItem333.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem333.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem333_ItemClick);
            // 
            // barButtonItem334
            // 
            this.barButtonItem334.Caption = "Item 334";
            this.barButtonItem334.Id = 334;
            this.barButtonItem334.ImageIndex = 285;
            this.barButtonItem334.Name = "barButtonItem334";
            this.barButtonItem334.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem334.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem334_ItemClick);
            // 
            // barButtonItem335
            // 
            this.barButtonItem335.Caption = "Item 335";
            this.barButtonItem335.Id = 335;
            this.barButtonItem335.ImageIndex = 286;
            this.barButtonItem335.Name = "barButtonItem335";
            this.barButtonItem335.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem335.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem335_ItemClick);
            // 
            // barButtonItem336
            // 
            this.barButtonItem336.Caption = "Item 336";
            this.barButtonItem336.Id = 336;
            this.barButtonItem336.ImageIndex = 287;
            this.barButtonItem336.Name = "barButtonItem336";
            this.barButtonItem336.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem336_ItemClick);
            // 
            // barButtonItem337
            // 
            this.barButtonItem337.Caption = "Item 337";
            this.barButtonItem337.Id = 337;
            this.barButtonItem337.ImageIndex = 288;
            this.barButtonItem337.Name = "barButtonItem337";
            this.barButtonItem337.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem337_ItemClick);
            // 
            // barButtonItem338
            // 
            this.barButtonItem338.Caption = "Item 338";
            this.barButtonItem338.Id = 338;
            this.barButtonItem338.ImageIndex = 266;
            this.barButtonItem338.Name = "barButtonItem338";
            this.barButtonItem338.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barButtonItem338.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem338_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Page 1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this._bSearch);
            this.ribbonPageGroup1.ItemLinks.Add(this._bMove);
            this.ribbonPageGroup1.ItemLinks.Add(this._bPass);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Group 1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this._bGoBack);
            this.ribbonPageGroup2.ItemLinks.Add(this._bChartAbout);
            this.ribbonPageGroup2.ItemLinks.Add(this._bTransLog);
            this.ribbonPageGroup2.ItemLinks.Add(this._bPlacePeriod);
            this.ribbonPageGroup2.ItemLinks.Add(this._bBalance);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "Group 2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this._bStaff);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem52);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem324);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem312, true);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "Group 3";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.ribbonGalleryBarItem1);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            this.ribbonPageGroup4.Text = "Group 4";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem139);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem319, true);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup6,
            this.ribbonPageGroup7,
            this.ribbonPageGroup8,
            this.ribbonPageGroup9,
            this.ribbonPageGroup10});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Page 2";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.AllowMinimize = false;
            this.ribbonPageGroup6.ItemLinks.Add(this._bGenReport);
            this.ribbonPageGroup6.ItemLinks.Add(this._bQLiquidRatio, true);
            this.ribbonPageGroup6.ItemLinks.Add(this._bLgTrend);
            this.ribbonPageGroup6.ItemLinks.Add(this.barSubItem316);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.ShowCaptionButton = false;
            this.ribbonPageGroup6.Text = "Group 6";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.AllowMinimize = false;
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem288);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this._bGaugeLRatio);
            this.ribbonPageGroup8.ItemLinks.Add(this._bWaterfallChart);
            this.ribbonPageGroup8.ItemLinks.Add(this._bGaugeDep);
            this.ribbonPageGroup8.ItemLinks.Add(this._bPerfRatio, true);
            this.ribbonPageGroup8.ItemLinks.Add(this._bGaugeExp);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.ShowCaptionButton = false;
            this.ribbonPageGroup8.Text = "Recipients:  ?";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.AllowMinimize = false;
            this.ribbonPageGroup9.ItemLinks.Add(this._bWMOF);
            this.ribbonPageGroup9.ItemLinks.Add(this._bWMOP);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem311, true);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem321);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.ShowCaptionButton = false;
            this.ribbonPageGroup9.Text = "Item 283";
            // 
            // ribbonPageGroup10
            // 
            this.ribbonPageGroup10.ItemLinks.Add(this._bHisVsBud);
            this.ribbonPageGroup10.ItemLinks.Add(this._bRptYTY);
            this.ribbonPageGroup10.ItemLinks.Add(this._bRptMonthly);
            this.ribbonPageGroup10.ItemLinks.Add(this._bAgeing);
            this.ribbonPageGroup10.ItemLinks.Add(this._bWOF);
            this.ribbonPageGroup10.ItemLinks.Add(this._bWOP);
            this.ribbonPageGroup10.Name = "ribbonPageGroup10";
            this.ribbonPageGroup10.ShowCaptionButton = false;
            this.ribbonPageGroup10.Text = "Group 10";
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup11,
            this.ribbonPageGroup12,
            this.ribbonPageGroup13,
            this.ribbonPageGroup14,
            this.ribbonPageGroup15,
            this.ribbonPageGroup16,
            this.ribbonPageGroup17,
            this.ribbonPageGroup18});
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "Page 3";
            // 
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.ItemLinks.Add(this.barButtonItem336);
            this.ribbonPageGroup11.ItemLinks.Add(this.barButtonItem337);
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.ShowCaptionButton = false;
            this.ribbonPageGroup11.Text = "Group 11";
            // 
            // ribbonPageGroup12
            // 
            this.ribbonPageGroup12.AllowMinimize = false;
            this.ribbonPageGroup12.ItemLinks.Add(this._bVendor);
            this.ribbonPageGroup12.ItemLinks.Add(this._bCustomer, true);
            this.ribbonPageGroup12.ItemLinks.Add(this._bOther);
            this.ribbonPageGroup12.ItemLinks.Add(this._bReceipt);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem330, true);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem331);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem332);
            this.ribbonPageGroup12.Name = "ribbonPageGroup12";
            this.ribbonPageGroup12.ShowCaptionButton = false;
            this.ribbonPageGroup12.Text = "Group 12";
            // 
            // ribbonPageGroup13
            // 
            this.ribbonPageGroup13.AllowMinimize = false;
            this.ribbonPageGroup13.ItemLinks.Add(this._bPayment);
            this.ribbonPageGroup13.ItemLinks.Add(this._bDeposit);
            this.ribbonPageGroup13.Name = "ribbonPageGroup13";
            this.ribbonPageGroup13.ShowCaptionButton = false;
            this.ribbonPageGroup13.Text = "Tags";
            // 
            // ribbonPageGroup14
            // 
            this.ribbonPageGroup14.AllowMinimize = false;
            this.ribbonPageGroup14.ItemLinks.Add(this.barSubItem309);
            this.ribbonPageGroup14.Name = "ribbonPageGroup14";
            this.ribbonPageGroup14.ShowCaptionButton = false;
            // 
            // ribbonPageGroup15
            // 
            this.ribbonPageGroup15.ItemLinks.Add(this._bCompanyInfo);
            this.ribbonPageGroup15.ItemLinks.Add(this._bHousekeeping);
            this.ribbonPageGroup15.ItemLinks.Add(this._bHistory);
            this.ribbonPageGroup15.ItemLinks.Add(this._bInflow, true);
            this.ribbonPageGroup15.ItemLinks.Add(this._bTrialBalance);
            this.ribbonPageGroup15.Name = "ribbonPageGroup15";
            this.ribbonPageGroup15.ShowCaptionButton = false;
            this.ribbonPageGroup15.Text = "Group 15";
            // 
            // ribbonPageGroup16
            // 
            this.ribbonPageGroup16.AllowMinimize = false;
            this.ribbonPageGroup16.ItemLinks.Add(this._bExpMaster);
            this.ribbonPageGroup16.ItemLinks.Add(this._bSavForm);
            this.ribbonPageGroup16.ItemLinks.Add(this._bSavReport);
            this.ribbonPageGroup16.Name = "ribbonPageGroup16";
            this.ribbonPageGroup16.ShowCaptionButton = false;
            this.ribbonPageGroup16.Text = "Item 283";
            // 
            // ribbonPageGroup17
            // 
            this.ribbonPageGroup17.AllowMinimize = false;
            this.ribbonPageGroup17.ItemLinks.Add(this.barSubItem306);
            this.ribbonPageGroup17.Name = "ribbonPageGroup17";
            this.ribbonPageGroup17.ShowCaptionButton = false;
            // 
            // ribbonPageGroup18
            // 
            this.ribbonPageGroup18.ItemLinks.Add(this._bIncomeStatement);
            this.ribbonPageGroup18.ItemLinks.Add(this._bBalanceSheet);
            this.ribbonPageGroup18.Name = "ribbonPageGroup18";
            this.ribbonPageGroup18.ShowCaptionButton = false;
            this.ribbonPageGroup18.Text = "Group 18";
            // 
            // ribbonPage4
            // 
            this.ribbonPage4.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup19,
            this.ribbonPageGroup20,
            this.ribbonPageGroup21,
            this.ribbonPageGroup22,
            this.ribbonPageGroup23,
            this.ribbonPageGroup24,
            this.ribbonPageGroup25,
            this.ribbonPageGroup26,
            this.ribbonPageGroup27});
            this.ribbonPage4.Name = "ribbonPage4";
            this.ribbonPage4.Text = "Item 173";
            // 
            // ribbonPageGroup19
            // 
            this.ribbonPageGroup19.ItemLinks.Add(this._bRanBS);
            this.ribbonPageGroup19.ItemLinks.Add(this._bRanPL);
            this.ribbonPageGroup19.ItemLinks.Add(this._bRanSales);
            this.ribbonPageGroup19.Name = "ribbonPageGroup19";
            this.ribbonPageGroup19.ShowCaptionButton = false;
            this.ribbonPageGroup19.Text = "Group 19";
            // 
            // ribbonPageGroup20
            // 
            this.ribbonPageGroup20.AllowMinimize = false;
            this.ribbonPageGroup20.ItemLinks.Add(this._bPdfReader);
            this.ribbonPageGroup20.ItemLinks.Add(this.barButtonItem10, true);
            this.ribbonPageGroup20.ItemLinks.Add(this._bLedger);
            this.ribbonPageGroup20.ItemLinks.Add(this._bRanAccounting);
            this.ribbonPageGroup20.ItemLinks.Add(this.barButtonItem333, true);
            this.ribbonPageGroup20.ItemLinks.Add(this.barButtonItem334);
            this.ribbonPageGroup20.ItemLinks.Add(this.barButtonItem335);
            this.ribbonPageGroup20.Name = "ribbonPageGroup20";
            this.ribbonPageGroup20.ShowCaptionButton = false;
            this.ribbonPageGroup20.Text = "Group 12";
            // 
            // ribbonPageGroup21
            // 
            this.ribbonPageGroup21.AllowMinimize = false;
            this.ribbonPageGroup21.ItemLinks.Add(this._bCalendar);
            this.ribbonPageGroup21.ItemLinks.Add(this._bRuler);
            this.ribbonPageGroup21.Name = "ribbonPageGroup21";
            this.ribbonPageGroup21.ShowCaptionButton = false;
            this.ribbonPageGroup21.Text = "Tags";
            // 
            // ribbonPageGroup22
            // 
            this.ribbonPageGroup22.AllowMinimize = false;
            this.ribbonPageGroup22.ItemLinks.Add(this.barSubItem310);
            this.ribbonPageGroup22.Name = "ribbonPageGroup22";
            this.ribbonPageGroup22.ShowCaptionButton = false;
            // 
            // ribbonPageGroup23
            // 
            this.ribbonPageGroup23.ItemLinks.Add(this.barButtonItem129);
            this.ribbonPageGroup23.Name = "ribbonPageGroup23";
            this.ribbonPageGroup23.ShowCaptionButton = false;
            this.ribbonPageGroup23.Text = "Item 129";
            this.ribbonPageGroup23.Visible = false;
            // 
            // ribbonPageGroup24
            // 
            this.ribbonPageGroup24.AllowMinimize = false;
            this.ribbonPageGroup24.ItemLinks.Add(this._bBasicAccounting);
            this.ribbonPageGroup24.ItemLinks.Add(this._bCalculator);
            this.ribbonPageGroup24.ItemLinks.Add(this._bOptions);
            this.ribbonPageGroup24.Name = "ribbonPageGroup24";
            this.ribbonPageGroup24.ShowCaptionButton = false;
            this.ribbonPageGroup24.Text = "Item 283";
            // 
            // ribbonPageGroup25
            // 
            this.ribbonPageGroup25.AllowMinimize = false;
            this.ribbonPageGroup25.ItemLinks.Add(this.barSubItem307);
            this.ribbonPageGroup25.Name = "ribbonPageGroup25";
            this.ribbonPageGroup25.ShowCaptionButton = false;
            // 
            // ribbonPageGroup26
            // 
            this.ribbonPageGroup26.ItemLinks.Add(this.barButtonItem9);
            this.ribbonPageGroup26.ItemLinks.Add(this.barButtonItem30);
            this.ribbonPageGroup26.Name = "ribbonPageGroup26";
            this.ribbonPageGroup26.ShowCaptionButton = false;
            this.ribbonPageGroup26.Text = "Group 18";
            // 
            // ribbonPageGroup27
            // 
            this.ribbonPageGroup27.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup27.Name = "ribbonPageGroup27";
            this.ribbonPageGroup27.ShowCaptionButton = false;
            this.ribbonPageGroup27.Text = "Convert Text";
            // 
            // ribbonPage5
            // 
            this.ribbonPage5.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup28,
            this.ribbonPageGroup29,
            this.ribbonPageGroup30,
            this.ribbonPageGroup31,
            this.ribbonPageGroup32});
            this.ribbonPage5.Name = "ribbonPage5";
            this.ribbonPage5.Text = "Page 5";
            // 
            // ribbonPageGroup28
            // 
            this.ribbonPageGroup28.AllowMinimize = false;
            this.ribbonPageGroup28.ItemLinks.Add(this.barButtonItem164);
            this.ribbonPageGroup28.ItemLinks.Add(this.barButtonItem165);
            this.ribbonPageGroup28.ItemLinks.Add(this.barButtonItem167);
            this.ribbonPageGroup28.ItemLinks.Add(this.barButtonItem168);
            this.ribbonPageGroup28.Name = "ribbonPageGroup28";
            this.ribbonPageGroup28.ShowCaptionButton = false;
            this.ribbonPageGroup28.Text = "Group 28";
            // 
            // ribbonPageGroup29
            // 
            this.ribbonPageGroup29.AllowMinimize = false;
            this.ribbonPageGroup29.ItemLinks.Add(this.barButtonItem173);
            this.ribbonPageGroup29.ItemLinks.Add(this.barButtonItem174);
            this.ribbonPageGroup29.ItemLinks.Add(this.barButtonItem176);
            this.ribbonPageGroup29.ItemLinks.Add(this.barButtonItem177);
            this.ribbonPageGroup29.ItemLinks.Add(this.barButtonItem178);
            this.ribbonPageGroup29.Name = "ribbonPageGroup29";
            this.ribbonPageGroup29.ShowCaptionButton = false;
            this.ribbonPageGroup29.Text = "Fonts";
            // 
            // ribbonPageGroup30
            // 
            this.ribbonPageGroup30.AllowMinimize = false;
            this.ribbonPageGroup30.ItemLinks.Add(this.barButtonItem181);
            this.ribbonPageGroup30.ItemLinks.Add(this.barButtonItem326);
            this.ribbonPageGroup30.Name = "ribbonPageGroup30";
            this.ribbonPageGroup30.ShowCaptionButton = false;
            this.ribbonPageGroup30.Text = "Group 30";
            // 
            // ribbonPageGroup31
            // 
            this.ribbonPageGroup31.AllowMinimize = false;
            this.ribbonPageGroup31.ItemLinks.Add(this.barButtonItem329);
            this.ribbonPageGroup31.ItemLinks.Add(this.barButtonItem184);
            this.ribbonPageGroup31.ItemLinks.Add(this.barButtonItem185);
            this.ribbonPageGroup31.ItemLinks.Add(this.barButtonItem186);
            this.ribbonPageGroup31.Name = "ribbonPageGroup31";
            this.ribbonPageGroup31.ShowCaptionButton = false;
            this.ribbonPageGroup31.Text = "Item 283";
            // 
            // ribbonPageGroup32
            // 
            this.ribbonPageGroup32.AllowMinimize = false;
            this.ribbonPageGroup32.ItemLinks.Add(this.barSubItem308);
            this.ribbonPageGroup32.Name = "ribbonPageGroup32";
            this.ribbonPageGroup32.ShowCaptionButton = false;
            // 
            // ribbonPage6
            // 
            this.ribbonPage6.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup33,
            this.ribbonPageGroup34,
            this.ribbonPageGroup35});
            this.ribbonPage6.Name = "ribbonPage6";
            this.ribbonPage6.Text = "Page 6";
            // 
            // ribbonPageGroup33
            // 
            this.ribbonPageGroup33.ItemLinks.Add(this.barButtonItem205);
            this.ribbonPageGroup33.Name = "ribbonPageGroup33";
            this.ribbonPageGroup33.ShowCaptionButton = false;
            // 
            // ribbonPageGroup34
            // 
            this.ribbonPageGroup34.ItemLinks.Add(this.barButtonItem281);
            this.ribbonPageGroup34.ItemLinks.Add(this.barButtonItem282);
            this.ribbonPageGroup34.ItemLinks.Add(this.barButtonItem283);
            this.ribbonPageGroup34.Name = "ribbonPageGroup34";
            this.ribbonPageGroup34.ShowCaptionButton = false;
            this.ribbonPageGroup34.Text = "Group 34";
            // 
            // ribbonPageGroup35
            // 
            this.ribbonPageGroup35.ItemLinks.Add(this.barButtonItem284);
            this.ribbonPageGroup35.ItemLinks.Add(this.barButtonItem285);
            this.ribbonPageGroup35.ItemLinks.Add(this.barButtonItem286);
            this.ribbonPageGroup35.Name = "ribbonPageGroup35";
            this.ribbonPageGroup35.ShowCaptionButton = false;
            this.ribbonPageGroup35.Text = "Group 35";
            // 
            // ribbonPage7
            // 
            this.ribbonPage7.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup36,
            this.ribbonPageGroup37,
            this.ribbonPageGroup38,
            this.ribbonPageGroup39});
            this.ribbonPage7.Name = "ribbonPage7";
            this.ribbonPage7.Text = "Translate";
            // 
            // ribbonPageGroup36
            // 
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem207);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem206);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem208);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem209);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem210);
            this.ribbonPageGroup36.ItemLinks.Add(this.barButtonItem212);
            this.ribbonPageGroup36.Name = "ribbonPageGroup36";
            this.ribbonPageGroup36.ShowCaptionButton = false;
            // 
            // ribbonPageGroup37
            // 
            this.ribbonPageGroup37.ItemLinks.Add(this.barButtonItem213);
            this.ribbonPageGroup37.ItemLinks.Add(this.barButtonItem214);
            this.ribbonPageGroup37.ItemLinks.Add(this.barButtonItem215);
            this.ribbonPageGroup37.ItemLinks.Add(this.barButtonItem216);
            this.ribbonPageGroup37.Name = "ribbonPageGroup37";
            this.ribbonPageGroup37.ShowCaptionButton = false;
            this.ribbonPageGroup37.Text = "Group 37";
            // 
            // ribbonPageGroup38
            // 
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem230);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem231);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem232);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem233);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem234);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem235);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem236);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem237);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem240);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem239);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem247);
            this.ribbonPageGroup38.ItemLinks.Add(this.barButtonItem243);
            this.ribbonPageGroup38.Name = "ribbonPageGroup38";
            this.ribbonPageGroup38.ShowCaptionButton = false;
            this.ribbonPageGroup38.Text = "General";
            // 
            // ribbonPageGroup39
            // 
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem241);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem338);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem245);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem327, true);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem238);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem242, true);
            this.ribbonPageGroup39.ItemLinks.Add(this.barButtonItem217);
            this.ribbonPageGroup39.Name = "ribbonPageGroup39";
            this.ribbonPageGroup39.ShowCaptionButton = false;
            this.ribbonPageGroup39.Text = "Group 18";
            // 
            // ribbonPage8
            // 
            this.ribbonPage8.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup40,
            this.ribbonPageGroup41,
            this.ribbonPageGroup42});
            this.ribbonPage8.Name = "ribbonPage8";
            this.ribbonPage8.Text = "Page 8";
            // 
            // ribbonPageGroup40
            // 
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem262);
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem265);
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem304, true);
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem267);
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem305, true);
            this.ribbonPageGroup40.ItemLinks.Add(this.barButtonItem269);
            this.ribbonPageGroup40.Name = "ribbonPageGroup40";
            this.ribbonPageGroup40.ShowCaptionButton = false;
            this.ribbonPageGroup40.Text = "Group 40";
            // 
            // ribbonPageGroup41
            // 
            this.ribbonPageGroup41.ItemLinks.Add(this.barButtonItem258);
            this.ribbonPageGroup41.Name = "ribbonPageGroup41";
            this.ribbonPageGroup41.ShowCaptionButton = false;
            this.ribbonPageGroup41.Text = "Group 41";
            // 
            // ribbonPageGroup42
            // 
            this.ribbonPageGroup42.ItemLinks.Add(this.barButtonItem328);
            this.ribbonPageGroup42.ItemLinks.Add(this.barButtonItem261);
            this.ribbonPageGroup42.Name = "ribbonPageGroup42";
            this.ribbonPageGroup42.ShowCaptionButton = false;
            this.ribbonPageGroup42.Text = "Group 30";
            // 
            // ribbonPage9
            // 
            this.ribbonPage9.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup43,
            this.ribbonPageGroup44,
            this.ribbonPageGroup45});
            this.ribbonPage9.Name = "ribbonPage9";
            this.ribbonPage9.Text = "Page 9";
            // 
            // ribbonPageGroup43
            // 
            this.ribbonPageGroup43.ItemLinks.Add(this.barButtonItem248);
            this.ribbonPageGroup43.ItemLinks.Add(this.barButtonItem249);
            this.ribbonPageGroup43.ItemLinks.Add(this.barButtonItem250);
            this.ribbonPageGroup43.ItemLinks.Add(this.barButtonItem320, true);
            this.ribbonPageGroup43.Name = "ribbonPageGroup43";
            this.ribbonPageGroup43.ShowCaptionButton = false;
            // 
            // ribbonPageGroup44
            // 
            this.ribbonPageGroup44.ItemLinks.Add(this.barCheckItem251);
            this.ribbonPageGroup44.ItemLinks.Add(this.barCheckItem252);
            this.ribbonPageGroup44.ItemLinks.Add(this.barCheckItem253);
            this.ribbonPageGroup44.Name = "ribbonPageGroup44";
            this.ribbonPageGroup44.ShowCaptionButton = false;
            this.ribbonPageGroup44.Text = "Group 44";
            // 
            // ribbonPageGroup45
            // 
            this.ribbonPageGroup45.ItemLinks.Add(this.barButtonItem318);
            this.ribbonPageGroup45.Name = "ribbonPageGroup45";
            this.ribbonPageGroup45.ShowCaptionButton = false;
            // 
            // toolTipController1
            // 
            this.toolTipController1.DefaultController.AutoPopDelay = 8500;
            // 
            // menuStrip1
            // 
            this.toolTipController1.SetAllowHtmlText(this.menuStrip1, DevExpress.Utils.DefaultBoolean.Default);
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(822, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // ribbonPageGroup46
            // 
            this.ribbonPageGroup46.Name = "ribbonPageGroup46";
            this.ribbonPageGroup46.ShowCaptionButton = false;
            // 
            // ribbonPageGroup47
            // 
            this.ribbonPageGroup47.Name = "ribbonPageGroup47";
            // 
            // barButtonItem344
            // 
            this.barButtonItem344.Caption = "จำนวน ๑";
            this.barButtonItem344.Id = 341;
            this.barButtonItem344.ImageIndex = 291;
            this.barButtonItem344.Name = "barButtonItem344";
            this.barButtonItem344.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem344_ItemClick);
            // 
            // barEmpty
            // 
            this.barEmpty.Caption = "barStaticItem1";
            this.barEmpty.Id = 342;
            this.barEmpty.Name = "barEmpty";
            this.barEmpty.ShowImageInToolbar = false;
            this.barEmpty.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // FrmMain
            // 
            this.toolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ClientSize = new System.Drawing.Size(912, 565);
            this.Controls.Add(this._allRibbon);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "PelmeDex Network Version 3.";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.AutoSizeChanged += new System.EventHandler(this.FrmMain_AutoSizeChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MdiChildActivate += new System.EventHandler(this.FrmMain_MdiChildActivate);
            this.BackColorChanged += new System.EventHandler(this.FrmMain_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmMain_Enter);
            this.GotFocus += new System.EventHandler(this.FrmMain_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._allRibbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
