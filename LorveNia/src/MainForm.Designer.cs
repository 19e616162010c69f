using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;

public partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Builds the ribbon, quick-access toolbar, tab strip and MDI container; handlers are bound by
    /// name.
    /// </summary>
    private void InitializeComponent()
    {
        this.Components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
        this.HelpProvider = new System.Windows.Forms.HelpProvider();
        this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.CommonData = new LorveNia.dsCommon();
        this.StatusBar = new System.Windows.Forms.StatusStrip();
        this.MainTabs = new System.Windows.Forms.TabControl();
        this.SmallImages = new DevExpress.Utils.ImageCollection(this.Components);
        this.LargeImages = new DevExpress.Utils.ImageCollection(this.Components);
        this.LookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.Components);
        this.BarController = new DevExpress.XtraBars.DefaultBarAndDockingController(this.Components);
        this.Ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
        this.SpacerItem = new DevExpress.XtraBars.BarStaticItem();
        this.bbiNew = new DevExpress.XtraBars.BarButtonItem();
        this.bbiEdit = new DevExpress.XtraBars.BarButtonItem();
        this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCancel = new DevExpress.XtraBars.BarButtonItem();
        this.bbiPrint = new DevExpress.XtraBars.BarButtonItem();
        this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
        this.bbiNewTransaction = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCopyTransaction = new DevExpress.XtraBars.BarButtonItem();
        this.bbiAddNew = new DevExpress.XtraBars.BarButtonItem();
        this.bbiBrowseTransaction = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCommonBrowserFirst = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCommonBrowserPrev = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCommonBrowserNext = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCommonBrowserLast = new DevExpress.XtraBars.BarButtonItem();
        this.bbiDebitNote = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCreditNote = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCash = new DevExpress.XtraBars.BarCheckItem();
        this.bbiQues = new DevExpress.XtraBars.BarCheckItem();
        this.bbiPrevFailure = new DevExpress.XtraBars.BarButtonItem();
        this.bbiUpdDashboard = new DevExpress.XtraBars.BarButtonItem();
        this.bbiOptions = new DevExpress.XtraBars.BarButtonItem();
        this.bbiChangePW = new DevExpress.XtraBars.BarButtonItem();
        this.bbiSwitchAccount = new DevExpress.XtraBars.BarButtonItem();
        this.bbiAppVenderInfo = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCommValueList = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCommObjectList = new DevExpress.XtraBars.BarButtonItem();
        this.bbiCommAuditList = new DevExpress.XtraBars.BarButtonItem();
        this.bbi_AppHelpContents = new DevExpress.XtraBars.BarButtonItem();
        this.bbi_AppOpenManual = new DevExpress.XtraBars.BarButtonItem();
        this.bbi_AppSetPassword = new DevExpress.XtraBars.BarButtonItem();
        this.bbi_AppRemovePassword = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem63 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem64 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem65 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem66 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem67 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem68 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem69 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem70 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem71 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem72 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem77 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem81 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem82 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem83 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem84 = new DevExpress.XtraBars.BarButtonItem();
        this.DefaultItem = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem86 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem87 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem88 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem89 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem90 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem91 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem92 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem93 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem94 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem95 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem96 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem97 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem98 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem99 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem100 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem101 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem111 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem112 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem113 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem114 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem115 = new DevExpress.XtraBars.BarButtonItem();
        this.secondViewButton = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem117 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem118 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem119 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem120 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem121 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem122 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem123 = new DevExpress.XtraBars.BarButtonItem();
        this.thirdViewButton = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem125 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem126 = new DevExpress.XtraBars.BarButtonItem();
        this.fourthViewButton = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem128 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem129 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem130 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem131 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem132 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem135 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem136 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem138 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem139 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem140 = new DevExpress.XtraBars.BarButtonItem();
        this.skinGalleryItem = new DevExpress.XtraBars.RibbonGalleryBarItem();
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
        this.barButtonItem187 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem188 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem190 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem192 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem193 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem195 = new DevExpress.XtraBars.BarButtonItem();
        this.SettingsItem = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem206 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem207 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem208 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem209 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem210 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton01 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton02 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton03 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton04 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton05 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton06 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton07 = new DevExpress.XtraBars.BarButtonItem();
        this.CloseItem = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton09 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton10 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton11 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton12 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton13 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton14 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem238 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton15 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton16 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton17 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton18 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton19 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton20 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton21 = new DevExpress.XtraBars.BarButtonItem();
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
        this.CommandButton22 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem328 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton23 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem330 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem331 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem332 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem333 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem334 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem335 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem336 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem337 = new DevExpress.XtraBars.BarButtonItem();
        this.CommandButton24 = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem341 = new DevExpress.XtraBars.BarButtonItem();
        this.barStaticItem342 = new DevExpress.XtraBars.BarStaticItem();
        this.ribbonHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.homeGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.homeGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.homeGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.homeGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.homeGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageTransactions = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.transactionsGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.transactionsGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.transactionsGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.transactionsGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageBrowsers = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.browsersGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.browsersGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.browsersGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.browsersGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.browsersGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup01 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup02 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup03 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.page1Group1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.page1Group2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.page1Group3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup04 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.page1Group5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup05 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup06 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup07 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup08 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageProcess = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.processGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.processGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.processGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.RibbonGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageTransfers = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.transfersGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.transfersGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.transfersGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageReports = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.reportsGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.reportsGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.reportsGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.reportsGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageSettings = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.settingsGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.settingsGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.settingsGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.helpGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.helpGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.helpGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ToolTipController = new DevExpress.Utils.DefaultToolTipController(this.Components);
        this.MainMenu = new System.Windows.Forms.MenuStrip();
        this.detachedGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.detachedGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        ((System.ComponentModel.ISupportInitialize)(this.CommonData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SmallImages)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LargeImages)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BarController.Controller)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
        this.SuspendLayout();
        this.CommonData.DataSetName = StringTable.Lookup(226406);
        this.CommonData.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
        this.CommonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        this.ToolTipController.SetAllowHtmlText(this.StatusBar, DevExpress.Utils.DefaultBoolean.Default);
        this.StatusBar.Location = new System.Drawing.Point(0, 543);
        this.StatusBar.Name = StringTable.Lookup(1688146);
        this.StatusBar.Size = new System.Drawing.Size(912, 22);
        this.StatusBar.TabIndex = 13;
        this.StatusBar.Text = StringTable.Lookup(1688146);
        this.ToolTipController.SetAllowHtmlText(this.MainTabs, DevExpress.Utils.DefaultBoolean.Default);
        this.MainTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
        this.MainTabs.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.MainTabs.Location = new System.Drawing.Point(0, 514);
        this.MainTabs.Name = StringTable.Lookup(686615);
        this.MainTabs.SelectedIndex = 0;
        this.MainTabs.Size = new System.Drawing.Size(912, 29);
        this.MainTabs.TabIndex = 14;
        this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.SyncSelectedTabChild);
        this.MainTabs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MarkMouseDown);
        this.SmallImages.ImageSize = new System.Drawing.Size(32, 32);
        this.SmallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Lookup(1688225))));
        this.SmallImages.Images.SetKeyName(61, StringTable.Lookup(1688252));
        this.SmallImages.Images.SetKeyName(62, StringTable.Lookup(1688201));
        this.SmallImages.Images.SetKeyName(63, StringTable.Lookup(1688219));
        this.SmallImages.Images.SetKeyName(64, StringTable.Lookup(1688293));
        this.SmallImages.Images.SetKeyName(65, StringTable.Lookup(1688304));
        this.SmallImages.Images.SetKeyName(66, StringTable.Lookup(1688319));
        this.LargeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.Lookup(1688270))));
        this.LargeImages.Images.SetKeyName(272, StringTable.Lookup(1688365));
        this.LargeImages.Images.SetKeyName(273, StringTable.Lookup(1688378));
        this.LargeImages.Images.SetKeyName(274, StringTable.Lookup(1688327));
        this.LargeImages.Images.SetKeyName(275, StringTable.Lookup(1688339));
        this.LargeImages.Images.SetKeyName(276, StringTable.Lookup(1688304));
        this.LargeImages.Images.SetKeyName(277, StringTable.Lookup(1688350));
        this.LargeImages.Images.SetKeyName(278, StringTable.Lookup(1688427));
        this.LargeImages.Images.SetKeyName(279, StringTable.Lookup(1688438));
        this.LargeImages.Images.SetKeyName(280, StringTable.Lookup(1688391));
        this.LargeImages.Images.SetKeyName(281, StringTable.Lookup(1688404));
        this.LargeImages.Images.SetKeyName(282, StringTable.Lookup(1688483));
        this.LargeImages.Images.SetKeyName(283, StringTable.Lookup(1688497));
        this.LargeImages.Images.SetKeyName(284, StringTable.Lookup(1688511));
        this.LargeImages.Images.SetKeyName(285, StringTable.Lookup(1688461));
        this.LargeImages.Images.SetKeyName(286, StringTable.Lookup(1688474));
        this.LargeImages.Images.SetKeyName(287, StringTable.Lookup(1688552));
        this.LargeImages.Images.SetKeyName(288, StringTable.Lookup(1688568));
        this.LargeImages.Images.SetKeyName(289, StringTable.Lookup(1688522));
        this.LargeImages.Images.SetKeyName(290, StringTable.Lookup(1688540));
        this.LargeImages.Images.SetKeyName(291, StringTable.Lookup(1687598));
        this.LookAndFeel.LookAndFeel.SkinName = StringTable.Lookup(1687611);
        this.BarController.Controller.AppearancesRibbon.Item.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.BarController.Controller.AppearancesRibbon.Item.Options.UseFont = true;
        this.BarController.Controller.AppearancesRibbon.PageGroupCaption.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.BarController.Controller.AppearancesRibbon.PageGroupCaption.Options.UseFont = true;
        this.BarController.Controller.AppearancesRibbon.PageHeader.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.BarController.Controller.AppearancesRibbon.PageHeader.Options.UseFont = true;
        this.BarController.Controller.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
        this.BarController.Controller.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
        this.Ribbon.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject(StringTable.Lookup(1687553))));
        this.Ribbon.ExpandCollapseItem.Id = 0;
        this.Ribbon.Images = this.LargeImages;
        this.Ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.Ribbon.ExpandCollapseItem,
            this.SpacerItem,
            this.bbiNew,
            this.bbiEdit,
            this.bbiSave,
            this.bbiCancel,
            this.bbiPrint,
            this.bbiExit,
            this.bbiNewTransaction,
            this.bbiCopyTransaction,
            this.bbiAddNew,
            this.bbiBrowseTransaction,
            this.bbiCommonBrowserFirst,
            this.bbiCommonBrowserPrev,
            this.bbiCommonBrowserNext,
            this.bbiCommonBrowserLast,
            this.bbiDebitNote,
            this.bbiCreditNote,
            this.bbiCash,
            this.bbiQues,
            this.bbiPrevFailure,
            this.bbiUpdDashboard,
            this.bbiOptions,
            this.bbiChangePW,
            this.bbiSwitchAccount,
            this.bbiAppVenderInfo,
            this.bbiCommValueList,
            this.bbiCommObjectList,
            this.bbiCommAuditList,
            this.bbi_AppHelpContents,
            this.bbi_AppOpenManual,
            this.bbi_AppSetPassword,
            this.bbi_AppRemovePassword,
            this.barButtonItem63,
            this.barButtonItem64,
            this.barButtonItem65,
            this.barButtonItem66,
            this.barButtonItem67,
            this.barButtonItem68,
            this.barButtonItem69,
            this.barButtonItem70,
            this.barButtonItem71,
            this.barButtonItem72,
            this.barButtonItem77,
            this.barButtonItem81,
            this.barButtonItem82,
            this.barButtonItem83,
            this.barButtonItem84,
            this.DefaultItem,
            this.barButtonItem86,
            this.barButtonItem87,
            this.barButtonItem88,
            this.barButtonItem89,
            this.barButtonItem90,
            this.barButtonItem91,
            this.barButtonItem92,
            this.barButtonItem93,
            this.barButtonItem94,
            this.barButtonItem95,
            this.barButtonItem96,
            this.barButtonItem97,
            this.barButtonItem98,
            this.barButtonItem99,
            this.barButtonItem100,
            this.barButtonItem101,
            this.barButtonItem111,
            this.barButtonItem112,
            this.barButtonItem113,
            this.barButtonItem114,
            this.barButtonItem115,
            this.secondViewButton,
            this.barButtonItem117,
            this.barButtonItem118,
            this.barButtonItem119,
            this.barButtonItem120,
            this.barButtonItem121,
            this.barButtonItem122,
            this.barButtonItem123,
            this.thirdViewButton,
            this.barButtonItem125,
            this.barButtonItem126,
            this.fourthViewButton,
            this.barButtonItem128,
            this.barButtonItem129,
            this.barButtonItem130,
            this.barButtonItem131,
            this.barButtonItem132,
            this.barButtonItem135,
            this.barButtonItem136,
            this.barButtonItem138,
            this.barButtonItem139,
            this.barButtonItem140,
            this.skinGalleryItem,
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
            this.barButtonItem187,
            this.barButtonItem188,
            this.barButtonItem190,
            this.barButtonItem192,
            this.barButtonItem193,
            this.barButtonItem195,
            this.SettingsItem,
            this.barButtonItem206,
            this.barButtonItem207,
            this.barButtonItem208,
            this.barButtonItem209,
            this.barButtonItem210,
            this.CommandButton01,
            this.CommandButton02,
            this.CommandButton03,
            this.CommandButton04,
            this.CommandButton05,
            this.CommandButton06,
            this.CommandButton07,
            this.CloseItem,
            this.CommandButton09,
            this.CommandButton10,
            this.CommandButton11,
            this.CommandButton12,
            this.CommandButton13,
            this.CommandButton14,
            this.barButtonItem238,
            this.CommandButton15,
            this.CommandButton16,
            this.CommandButton17,
            this.CommandButton18,
            this.CommandButton19,
            this.CommandButton20,
            this.CommandButton21,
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
            this.CommandButton22,
            this.barButtonItem328,
            this.CommandButton23,
            this.barButtonItem330,
            this.barButtonItem331,
            this.barButtonItem332,
            this.barButtonItem333,
            this.barButtonItem334,
            this.barButtonItem335,
            this.barButtonItem336,
            this.barButtonItem337,
            this.CommandButton24,
            this.barButtonItem339,
            this.barButtonItem340,
            this.barButtonItem341,
            this.barStaticItem342});
        this.Ribbon.LargeImages = this.SmallImages;
        this.Ribbon.Location = new System.Drawing.Point(0, 0);
        this.Ribbon.MaxItemId = 343;
        this.Ribbon.Name = StringTable.Lookup(1585437);
        this.Ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonHome,
            this.ribbonPageTransactions,
            this.ribbonPageBrowsers,
            this.ribbonPage1,
            this.ribbonPageProcess,
            this.ribbonPageTransfers,
            this.ribbonPageReports,
            this.ribbonPageSettings,
            this.ribbonPageHelp});
        this.Ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
        this.Ribbon.Size = new System.Drawing.Size(912, 173);
        this.Ribbon.Toolbar.ItemLinks.Add(this.SpacerItem);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiExit, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiNewTransaction);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiCopyTransaction);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiAddNew);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiNew, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiEdit);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiSave);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiCancel, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiBrowseTransaction, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiCommonBrowserFirst);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiCommonBrowserPrev, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiCommonBrowserNext);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiCommonBrowserLast);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiDebitNote);
        this.Ribbon.Toolbar.ItemLinks.Add(this.barButtonItem323, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.barButtonItem325);
        this.Ribbon.Toolbar.ItemLinks.Add(this.bbiPrint, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.barStaticItem342, true);
        this.Ribbon.Toolbar.ItemLinks.Add(this.barButtonItem341, true);
        this.Ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
        this.SpacerItem.Id = 10;
        this.SpacerItem.Name = StringTable.Lookup(1634348);
        this.SpacerItem.ShowImageInToolbar = false;
        this.SpacerItem.TextAlignment = System.Drawing.StringAlignment.Near;
        this.bbiNew.Caption = StringTable.Lookup(1210056);
        this.bbiNew.Id = 11;
        this.bbiNew.ImageIndex = 6;
        this.bbiNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F2));
        this.bbiNew.Name = StringTable.Lookup(1687582);
        this.bbiNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
        this.bbiNew.SmallWithoutTextWidth = 30;
        this.bbiNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme4Click);
        this.bbiEdit.Caption = StringTable.Lookup(1687659);
        this.bbiEdit.Id = 14;
        this.bbiEdit.ImageIndex = 11;
        this.bbiEdit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
        this.bbiEdit.Name = StringTable.Lookup(1687667);
        this.bbiEdit.SmallWithoutTextWidth = 30;
        this.bbiEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme5Click);
        this.bbiSave.Caption = StringTable.Lookup(921780);
        this.bbiSave.Id = 15;
        this.bbiSave.ImageIndex = 10;
        this.bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F9));
        this.bbiSave.Name = StringTable.Lookup(1687616);
        this.bbiSave.SmallWithoutTextWidth = 30;
        this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme6Click);
        this.bbiCancel.Caption = StringTable.Lookup(666409);
        this.bbiCancel.Id = 16;
        this.bbiCancel.ImageIndex = 13;
        this.bbiCancel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
        this.bbiCancel.Name = StringTable.Lookup(1687628);
        this.bbiCancel.SmallWithoutTextWidth = 30;
        this.bbiCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme8Click);
        this.bbiPrint.Caption = StringTable.Lookup(922054);
        this.bbiPrint.Id = 17;
        this.bbiPrint.ImageIndex = 22;
        this.bbiPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4));
        this.bbiPrint.Name = StringTable.Lookup(1687642);
        this.bbiPrint.SmallWithoutTextWidth = 30;
        this.bbiPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExitClick);
        this.bbiExit.Caption = StringTable.Lookup(1687721);
        this.bbiExit.Id = 25;
        this.bbiExit.ImageIndex = 44;
        this.bbiExit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W));
        this.bbiExit.Name = StringTable.Lookup(1687727);
        this.bbiExit.SmallWithoutTextWidth = 30;
        this.bbiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme0Click);
        this.bbiNewTransaction.Caption = StringTable.Lookup(1687738);
        this.bbiNewTransaction.Id = 26;
        this.bbiNewTransaction.ImageIndex = 45;
        this.bbiNewTransaction.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
        this.bbiNewTransaction.Name = StringTable.Lookup(1687685);
        this.bbiNewTransaction.SmallWithoutTextWidth = 30;
        this.bbiNewTransaction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme1Click);
        this.bbiCopyTransaction.Caption = StringTable.Lookup(1687701);
        this.bbiCopyTransaction.Id = 27;
        this.bbiCopyTransaction.ImageIndex = 46;
        this.bbiCopyTransaction.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R));
        this.bbiCopyTransaction.Name = StringTable.Lookup(1687704);
        this.bbiCopyTransaction.SmallWithoutTextWidth = 30;
        this.bbiCopyTransaction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme2Click);
        this.bbiAddNew.Caption = StringTable.Lookup(1687780);
        this.bbiAddNew.Id = 28;
        this.bbiAddNew.ImageIndex = 47;
        this.bbiAddNew.ItemShortcut = new BarShortcut((Keys.Control | Keys.T));
        this.bbiAddNew.Name = StringTable.Lookup(1687787);
        this.bbiAddNew.SmallWithoutTextWidth = 30;
        this.bbiAddNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme3Click);
        this.bbiBrowseTransaction.Caption = StringTable.Lookup(1687799);
        this.bbiBrowseTransaction.Id = 33;
        this.bbiBrowseTransaction.ImageIndex = 49;
        this.bbiBrowseTransaction.Name = StringTable.Lookup(1687745);
        this.bbiBrowseTransaction.SmallWithoutTextWidth = 30;
        this.bbiBrowseTransaction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme9Click);
        this.bbiCommonBrowserFirst.Caption = StringTable.Lookup(1687764);
        this.bbiCommonBrowserFirst.Id = 34;
        this.bbiCommonBrowserFirst.ImageIndex = 50;
        this.bbiCommonBrowserFirst.Name = StringTable.Lookup(1687775);
        this.bbiCommonBrowserFirst.SmallWithoutTextWidth = 30;
        this.bbiCommonBrowserFirst.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme10Click);
        this.bbiCommonBrowserPrev.Caption = StringTable.Lookup(29786);
        this.bbiCommonBrowserPrev.Id = 35;
        this.bbiCommonBrowserPrev.ImageIndex = 9;
        this.bbiCommonBrowserPrev.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
        this.bbiCommonBrowserPrev.Name = StringTable.Lookup(1687859);
        this.bbiCommonBrowserPrev.SmallWithoutTextWidth = 30;
        this.bbiCommonBrowserPrev.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme11Click);
        this.bbiCommonBrowserNext.Caption = StringTable.Lookup(1687870);
        this.bbiCommonBrowserNext.Id = 36;
        this.bbiCommonBrowserNext.ImageIndex = 51;
        this.bbiCommonBrowserNext.ItemShortcut = new BarShortcut((Keys.Control | Keys.Q));
        this.bbiCommonBrowserNext.Name = StringTable.Lookup(1687814);
        this.bbiCommonBrowserNext.SmallWithoutTextWidth = 30;
        this.bbiCommonBrowserNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme13Click);
        this.bbiCommonBrowserLast.Caption = StringTable.Lookup(1687831);
        this.bbiCommonBrowserLast.Id = 37;
        this.bbiCommonBrowserLast.ImageIndex = 52;
        this.bbiCommonBrowserLast.Name = StringTable.Lookup(1687907);
        this.bbiCommonBrowserLast.SmallWithoutTextWidth = 30;
        this.bbiCommonBrowserLast.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme14Click);
        this.bbiDebitNote.Caption = StringTable.Lookup(1687920);
        this.bbiDebitNote.Id = 38;
        this.bbiDebitNote.ImageIndex = 53;
        this.bbiDebitNote.Name = StringTable.Lookup(1687932);
        this.bbiDebitNote.SmallWithoutTextWidth = 30;
        this.bbiDebitNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme15Click);
        this.bbiCreditNote.Caption = StringTable.Lookup(862988);
        this.bbiCreditNote.Id = 39;
        this.bbiCreditNote.ImageIndex = 64;
        this.bbiCreditNote.Name = StringTable.Lookup(1687887);
        this.bbiCreditNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChangeCaptionAndReload);
        this.bbiCash.Caption = StringTable.Lookup(1687970);
        this.bbiCash.Checked = true;
        this.bbiCash.Id = 42;
        this.bbiCash.Name = StringTable.Lookup(1687987);
        this.bbiCash.ItemClick += new ItemClickEventHandler(this.SwitchToViewOne);
        this.bbiQues.Caption = StringTable.Lookup(1687944);
        this.bbiQues.Id = 43;
        this.bbiQues.Name = StringTable.Lookup(1687960);
        this.bbiQues.ItemClick += new ItemClickEventHandler(this.SwitchToViewTwo);
        this.bbiPrevFailure.Caption = StringTable.Lookup(892049);
        this.bbiPrevFailure.Id = 45;
        this.bbiPrevFailure.ImageIndex = 267;
        this.bbiPrevFailure.LargeImageIndex = 66;
        this.bbiPrevFailure.Name = StringTable.Lookup(1688047);
        this.bbiPrevFailure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOptionsClick);
        this.bbiUpdDashboard.Caption = StringTable.Lookup(1688058);
        this.bbiUpdDashboard.Id = 47;
        this.bbiUpdDashboard.ImageIndex = 42;
        this.bbiUpdDashboard.Name = StringTable.Lookup(1688003);
        this.bbiUpdDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenNoteWindow);
        this.bbiOptions.Caption = StringTable.Lookup(1687659);
        this.bbiOptions.Id = 48;
        this.bbiOptions.ImageIndex = 43;
        this.bbiOptions.Name = StringTable.Lookup(1688017);
        this.bbiOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnContactClick);
        this.bbiChangePW.Caption = StringTable.Lookup(1688030);
        this.bbiChangePW.Id = 49;
        this.bbiChangePW.ImageIndex = 66;
        this.bbiChangePW.Name = StringTable.Lookup(1687078);
        this.bbiChangePW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshConnectionsClick);
        this.bbiSwitchAccount.Caption = StringTable.Lookup(1687095);
        this.bbiSwitchAccount.Id = 50;
        this.bbiSwitchAccount.ImageIndex = 71;
        this.bbiSwitchAccount.Name = StringTable.Lookup(1687044);
        this.bbiSwitchAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenCommandConfigForm);
        this.bbiAppVenderInfo.Caption = StringTable.Lookup(1691450);
        this.bbiAppVenderInfo.Id = 52;
        this.bbiAppVenderInfo.ImageIndex = 67;
        this.bbiAppVenderInfo.Name = StringTable.Lookup(1687069);
        this.bbiAppVenderInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildFormA);
        this.bbiCommValueList.Caption = StringTable.Lookup(766957);
        this.bbiCommValueList.Id = 56;
        this.bbiCommValueList.ImageIndex = 80;
        this.bbiCommValueList.LargeImageIndex = 11;
        this.bbiCommValueList.Name = StringTable.Lookup(1687158);
        this.bbiCommValueList.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.bbiCommValueList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm3);
        this.bbiCommObjectList.Caption = StringTable.Lookup(1126591);
        this.bbiCommObjectList.Id = 57;
        this.bbiCommObjectList.ImageIndex = 75;
        this.bbiCommObjectList.LargeImageIndexDisabled = 23;
        this.bbiCommObjectList.Name = StringTable.Lookup(1687119);
        this.bbiCommObjectList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage21);
        this.bbiCommAuditList.Caption = StringTable.Lookup(1687205);
        this.bbiCommAuditList.Id = 58;
        this.bbiCommAuditList.ImageIndex = 73;
        this.bbiCommAuditList.Name = StringTable.Lookup(1687229);
        this.bbiCommAuditList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm3Second);
        this.bbi_AppHelpContents.Caption = StringTable.Lookup(1687189);
        this.bbi_AppHelpContents.Id = 59;
        this.bbi_AppHelpContents.ImageIndex = 74;
        this.bbi_AppHelpContents.Name = StringTable.Lookup(1687272);
        this.bbi_AppHelpContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenGridEditForm);
        this.bbi_AppOpenManual.Caption = StringTable.Lookup(102170);
        this.bbi_AppOpenManual.Id = 60;
        this.bbi_AppOpenManual.ImageIndex = 85;
        this.bbi_AppOpenManual.LargeImageIndex = 26;
        this.bbi_AppOpenManual.Name = StringTable.Lookup(1687235);
        this.bbi_AppOpenManual.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.bbi_AppOpenManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView03);
        this.bbi_AppSetPassword.Caption = StringTable.Lookup(844856);
        this.bbi_AppSetPassword.Id = 61;
        this.bbi_AppSetPassword.ImageIndex = 77;
        this.bbi_AppSetPassword.LargeImageIndex = 25;
        this.bbi_AppSetPassword.Name = StringTable.Lookup(1687257);
        this.bbi_AppSetPassword.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.bbi_AppSetPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenStatusGridForm);
        this.bbi_AppRemovePassword.Caption = StringTable.Lookup(26678);
        this.bbi_AppRemovePassword.Id = 62;
        this.bbi_AppRemovePassword.ImageIndex = 86;
        this.bbi_AppRemovePassword.Name = StringTable.Lookup(1687342);
        this.bbi_AppRemovePassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage22);
        this.barButtonItem63.Caption = StringTable.Lookup(1165088);
        this.barButtonItem63.Id = 63;
        this.barButtonItem63.ImageIndex = 77;
        this.barButtonItem63.Name = StringTable.Lookup(1687300);
        this.barButtonItem63.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView02);
        this.barButtonItem64.Caption = StringTable.Lookup(1687322);
        this.barButtonItem64.Id = 64;
        this.barButtonItem64.ImageIndex = 76;
        this.barButtonItem64.Name = StringTable.Lookup(1687402);
        this.barButtonItem64.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView01);
        this.barButtonItem65.Caption = StringTable.Lookup(1687363);
        this.barButtonItem65.Id = 65;
        this.barButtonItem65.ImageIndex = 92;
        this.barButtonItem65.LargeImageIndex = 52;
        this.barButtonItem65.Name = StringTable.Lookup(1687372);
        this.barButtonItem65.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem65.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView04);
        this.barButtonItem66.Caption = StringTable.Lookup(1687463);
        this.barButtonItem66.Id = 66;
        this.barButtonItem66.ImageIndex = 30;
        this.barButtonItem66.LargeImageIndex = 41;
        this.barButtonItem66.Name = StringTable.Lookup(1687471);
        this.barButtonItem66.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem66.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView05);
        this.barButtonItem67.Caption = StringTable.Lookup(1687430);
        this.barButtonItem67.Id = 67;
        this.barButtonItem67.ImageIndex = 91;
        this.barButtonItem67.LargeImageIndex = 53;
        this.barButtonItem67.Name = StringTable.Lookup(1687448);
        this.barButtonItem67.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem67.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView06);
        this.barButtonItem68.Caption = StringTable.Lookup(1687539);
        this.barButtonItem68.Id = 68;
        this.barButtonItem68.ImageIndex = 89;
        this.barButtonItem68.Name = StringTable.Lookup(1687549);
        this.barButtonItem68.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage29);
        this.barButtonItem69.Caption = StringTable.Lookup(1687508);
        this.barButtonItem69.Id = 69;
        this.barButtonItem69.ImageIndex = 90;
        this.barButtonItem69.Name = StringTable.Lookup(1686562);
        this.barButtonItem69.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage29Second);
        this.barButtonItem70.Caption = StringTable.Lookup(1686589);
        this.barButtonItem70.Id = 70;
        this.barButtonItem70.ImageIndex = 88;
        this.barButtonItem70.Name = StringTable.Lookup(1686538);
        this.barButtonItem70.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage29Third);
        this.barButtonItem71.Caption = StringTable.Lookup(1686628);
        this.barButtonItem71.Id = 71;
        this.barButtonItem71.ImageIndex = 78;
        this.barButtonItem71.Name = StringTable.Lookup(1686644);
        this.barButtonItem71.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm3Third);
        this.barButtonItem72.Caption = StringTable.Lookup(1686604);
        this.barButtonItem72.Id = 72;
        this.barButtonItem72.ImageIndex = 80;
        this.barButtonItem72.Name = StringTable.Lookup(1686619);
        this.barButtonItem72.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage22Second);
        this.barButtonItem77.Caption = StringTable.Lookup(844921);
        this.barButtonItem77.Id = 77;
        this.barButtonItem77.ImageIndex = 87;
        this.barButtonItem77.Name = StringTable.Lookup(1686707);
        this.barButtonItem77.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView09);
        this.barButtonItem81.Caption = StringTable.Lookup(1686666);
        this.barButtonItem81.Id = 81;
        this.barButtonItem81.ImageIndex = 81;
        this.barButtonItem81.Name = StringTable.Lookup(1686685);
        this.barButtonItem81.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView10);
        this.barButtonItem82.Caption = StringTable.Lookup(1686775);
        this.barButtonItem82.Id = 82;
        this.barButtonItem82.ImageIndex = 67;
        this.barButtonItem82.Name = StringTable.Lookup(1686727);
        this.barButtonItem82.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView11);
        this.barButtonItem83.Caption = StringTable.Lookup(1686817);
        this.barButtonItem83.Id = 83;
        this.barButtonItem83.ImageIndex = 83;
        this.barButtonItem83.Name = StringTable.Lookup(1686827);
        this.barButtonItem83.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage30);
        this.barButtonItem84.Caption = StringTable.Lookup(1686785);
        this.barButtonItem84.Id = 84;
        this.barButtonItem84.ImageIndex = 82;
        this.barButtonItem84.Name = StringTable.Lookup(1686800);
        this.barButtonItem84.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage27);
        this.DefaultItem.Caption = StringTable.Lookup(357521);
        this.DefaultItem.Id = 85;
        this.DefaultItem.ImageIndex = 61;
        this.DefaultItem.LargeImageIndex = 17;
        this.DefaultItem.Name = StringTable.Lookup(1686888);
        this.DefaultItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.DefaultItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormZ);
        this.barButtonItem86.Caption = StringTable.Lookup(1701705);
        this.barButtonItem86.Id = 86;
        this.barButtonItem86.ImageIndex = 125;
        this.barButtonItem86.Name = StringTable.Lookup(1686849);
        this.barButtonItem86.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenLedgerAllocator);
        this.barButtonItem87.Caption = StringTable.Lookup(1700940);
        this.barButtonItem87.Id = 87;
        this.barButtonItem87.ImageIndex = 127;
        this.barButtonItem87.Name = StringTable.Lookup(1686871);
        this.barButtonItem87.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage02);
        this.barButtonItem88.Caption = StringTable.Lookup(29714);
        this.barButtonItem88.Id = 88;
        this.barButtonItem88.ImageIndex = 128;
        this.barButtonItem88.Name = StringTable.Lookup(1686957);
        this.barButtonItem88.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.barButtonItem88.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage03);
        this.barButtonItem89.Caption = StringTable.Lookup(1686914);
        this.barButtonItem89.Id = 89;
        this.barButtonItem89.ImageIndex = 117;
        this.barButtonItem89.Name = StringTable.Lookup(1686926);
        this.barButtonItem89.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormAb);
        this.barButtonItem90.Caption = StringTable.Lookup(1687015);
        this.barButtonItem90.Id = 90;
        this.barButtonItem90.ImageIndex = 126;
        this.barButtonItem90.Name = StringTable.Lookup(1687022);
        this.barButtonItem90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage07);
        this.barButtonItem91.Caption = StringTable.Lookup(1701106);
        this.barButtonItem91.Id = 91;
        this.barButtonItem91.ImageIndex = 129;
        this.barButtonItem91.Name = StringTable.Lookup(1686983);
        this.barButtonItem91.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm2);
        this.barButtonItem92.Caption = StringTable.Lookup(1687007);
        this.barButtonItem92.Id = 92;
        this.barButtonItem92.ImageIndex = 130;
        this.barButtonItem92.Name = StringTable.Lookup(1686069);
        this.barButtonItem92.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm2Second);
        this.barButtonItem93.Caption = StringTable.Lookup(1686029);
        this.barButtonItem93.Id = 93;
        this.barButtonItem93.ImageIndex = 124;
        this.barButtonItem93.Name = StringTable.Lookup(1686041);
        this.barButtonItem93.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage08);
        this.barButtonItem94.Caption = StringTable.Lookup(1686127);
        this.barButtonItem94.Id = 94;
        this.barButtonItem94.ImageIndex = 118;
        this.barButtonItem94.Name = StringTable.Lookup(1686085);
        this.barButtonItem94.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage09);
        this.barButtonItem95.Caption = StringTable.Lookup(1686177);
        this.barButtonItem95.Id = 95;
        this.barButtonItem95.ImageIndex = 122;
        this.barButtonItem95.Name = StringTable.Lookup(1686193);
        this.barButtonItem95.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage10);
        this.barButtonItem96.Caption = StringTable.Lookup(1686157);
        this.barButtonItem96.Id = 96;
        this.barButtonItem96.ImageIndex = 119;
        this.barButtonItem96.Name = StringTable.Lookup(1686240);
        this.barButtonItem96.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage11);
        this.barButtonItem97.Caption = StringTable.Lookup(1686268);
        this.barButtonItem97.Id = 97;
        this.barButtonItem97.ImageIndex = 121;
        this.barButtonItem97.Name = StringTable.Lookup(1686225);
        this.barButtonItem97.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage12);
        this.barButtonItem98.Caption = StringTable.Lookup(1686317);
        this.barButtonItem98.Id = 98;
        this.barButtonItem98.ImageIndex = 123;
        this.barButtonItem98.Name = StringTable.Lookup(1686325);
        this.barButtonItem98.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage14);
        this.barButtonItem99.Caption = StringTable.Lookup(1686289);
        this.barButtonItem99.Id = 99;
        this.barButtonItem99.ImageIndex = 120;
        this.barButtonItem99.Name = StringTable.Lookup(1686297);
        this.barButtonItem99.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage13);
        this.barButtonItem100.Caption = StringTable.Lookup(1686389);
        this.barButtonItem100.Id = 100;
        this.barButtonItem100.ImageIndex = 92;
        this.barButtonItem100.LargeImageIndex = 52;
        this.barButtonItem100.Name = StringTable.Lookup(1686337);
        this.barButtonItem100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenBalanceReportForm);
        this.barButtonItem101.Caption = StringTable.Lookup(1687463);
        this.barButtonItem101.Id = 101;
        this.barButtonItem101.ImageIndex = 30;
        this.barButtonItem101.LargeImageIndex = 41;
        this.barButtonItem101.Name = StringTable.Lookup(1686359);
        this.barButtonItem101.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage05);
        this.barButtonItem111.Caption = StringTable.Lookup(1686445);
        this.barButtonItem111.Id = 111;
        this.barButtonItem111.ImageIndex = 97;
        this.barButtonItem111.LargeImageIndex = 27;
        this.barButtonItem111.Name = StringTable.Lookup(1686403);
        this.barButtonItem111.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem111.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm4Second);
        this.barButtonItem112.Caption = StringTable.Lookup(1411427);
        this.barButtonItem112.Id = 112;
        this.barButtonItem112.ImageIndex = 96;
        this.barButtonItem112.Name = StringTable.Lookup(1686423);
        this.barButtonItem112.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm4);
        this.barButtonItem113.Caption = StringTable.Lookup(1686504);
        this.barButtonItem113.Id = 113;
        this.barButtonItem113.ImageIndex = 98;
        this.barButtonItem113.Name = StringTable.Lookup(1686467);
        this.barButtonItem113.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm4Third);
        this.barButtonItem114.Caption = StringTable.Lookup(1686486);
        this.barButtonItem114.Id = 114;
        this.barButtonItem114.ImageIndex = 99;
        this.barButtonItem114.Name = StringTable.Lookup(1685541);
        this.barButtonItem114.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView14);
        this.barButtonItem115.Caption = StringTable.Lookup(1685563);
        this.barButtonItem115.Id = 115;
        this.barButtonItem115.ImageIndex = 93;
        this.barButtonItem115.Name = StringTable.Lookup(1685504);
        this.barButtonItem115.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenFirstView);
        this.secondViewButton.Caption = StringTable.Lookup(1685527);
        this.secondViewButton.Id = 116;
        this.secondViewButton.ImageIndex = 94;
        this.secondViewButton.Name = StringTable.Lookup(1685605);
        this.secondViewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenSecondView);
        this.barButtonItem117.Caption = StringTable.Lookup(1685624);
        this.barButtonItem117.Id = 117;
        this.barButtonItem117.ImageIndex = 95;
        this.barButtonItem117.Name = StringTable.Lookup(1685570);
        this.barButtonItem117.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView17);
        this.barButtonItem118.Caption = StringTable.Lookup(1685588);
        this.barButtonItem118.Id = 118;
        this.barButtonItem118.ImageIndex = 106;
        this.barButtonItem118.LargeImageIndex = 28;
        this.barButtonItem118.Name = StringTable.Lookup(1685670);
        this.barButtonItem118.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem118.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView21);
        this.barButtonItem119.Caption = StringTable.Lookup(1703348);
        this.barButtonItem119.Id = 119;
        this.barButtonItem119.ImageIndex = 107;
        this.barButtonItem119.LargeImageIndex = 29;
        this.barButtonItem119.Name = StringTable.Lookup(1685691);
        this.barButtonItem119.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem119.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView22);
        this.barButtonItem120.Caption = StringTable.Lookup(26678);
        this.barButtonItem120.Id = 120;
        this.barButtonItem120.ImageIndex = 103;
        this.barButtonItem120.Name = StringTable.Lookup(1685647);
        this.barButtonItem120.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView16);
        this.barButtonItem121.Caption = StringTable.Lookup(1685728);
        this.barButtonItem121.Id = 121;
        this.barButtonItem121.ImageIndex = 114;
        this.barButtonItem121.Name = StringTable.Lookup(1685741);
        this.barButtonItem121.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView25);
        this.barButtonItem122.Caption = StringTable.Lookup(1687363);
        this.barButtonItem122.Id = 122;
        this.barButtonItem122.ImageIndex = 92;
        this.barButtonItem122.LargeImageIndex = 52;
        this.barButtonItem122.Name = StringTable.Lookup(1685758);
        this.barButtonItem122.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem122.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView29);
        this.barButtonItem123.Caption = StringTable.Lookup(1687463);
        this.barButtonItem123.Id = 123;
        this.barButtonItem123.ImageIndex = 30;
        this.barButtonItem123.LargeImageIndex = 41;
        this.barButtonItem123.Name = StringTable.Lookup(1685716);
        this.barButtonItem123.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem123.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView30);
        this.thirdViewButton.Caption = StringTable.Lookup(1687430);
        this.thirdViewButton.Id = 124;
        this.thirdViewButton.ImageIndex = 91;
        this.thirdViewButton.LargeImageIndex = 53;
        this.thirdViewButton.Name = StringTable.Lookup(1685802);
        this.thirdViewButton.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.thirdViewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenThirdView);
        this.barButtonItem125.Caption = StringTable.Lookup(1685760);
        this.barButtonItem125.Id = 125;
        this.barButtonItem125.ImageIndex = 108;
        this.barButtonItem125.Name = StringTable.Lookup(1685777);
        this.barButtonItem125.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView26OrView12);
        this.barButtonItem126.Caption = StringTable.Lookup(1686604);
        this.barButtonItem126.Id = 126;
        this.barButtonItem126.ImageIndex = 109;
        this.barButtonItem126.Name = StringTable.Lookup(1685860);
        this.barButtonItem126.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView27OrView16);
        this.fourthViewButton.Caption = StringTable.Lookup(1685883);
        this.fourthViewButton.Id = 127;
        this.fourthViewButton.ImageIndex = 113;
        this.fourthViewButton.Name = StringTable.Lookup(1685829);
        this.fourthViewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenFourthView);
        this.barButtonItem128.Caption = StringTable.Lookup(1685851);
        this.barButtonItem128.Id = 128;
        this.barButtonItem128.ImageIndex = 110;
        this.barButtonItem128.LargeImageIndex = 30;
        this.barButtonItem128.Name = StringTable.Lookup(1685924);
        this.barButtonItem128.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView27OrView28);
        this.barButtonItem129.Caption = StringTable.Lookup(1685946);
        this.barButtonItem129.Id = 129;
        this.barButtonItem129.ImageIndex = 265;
        this.barButtonItem129.LargeImageIndex = 20;
        this.barButtonItem129.Name = StringTable.Lookup(1685950);
        this.barButtonItem129.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NoOpItemClick);
        this.barButtonItem130.Caption = StringTable.Lookup(1685906);
        this.barButtonItem130.Id = 130;
        this.barButtonItem130.ImageIndex = 100;
        this.barButtonItem130.Name = StringTable.Lookup(1685987);
        this.barButtonItem130.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView20);
        this.barButtonItem131.Caption = StringTable.Lookup(1687508);
        this.barButtonItem131.Id = 131;
        this.barButtonItem131.ImageIndex = 102;
        this.barButtonItem131.Name = StringTable.Lookup(1686009);
        this.barButtonItem131.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView20Second);
        this.barButtonItem132.Caption = StringTable.Lookup(1685967);
        this.barButtonItem132.Id = 132;
        this.barButtonItem132.ImageIndex = 101;
        this.barButtonItem132.Name = StringTable.Lookup(1685983);
        this.barButtonItem132.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView20Third);
        this.barButtonItem135.Caption = StringTable.Lookup(1685044);
        this.barButtonItem135.Id = 135;
        this.barButtonItem135.ImageIndex = 111;
        this.barButtonItem135.Name = StringTable.Lookup(1684996);
        this.barButtonItem135.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage27Second);
        this.barButtonItem136.Caption = StringTable.Lookup(1685019);
        this.barButtonItem136.Id = 136;
        this.barButtonItem136.ImageIndex = 112;
        this.barButtonItem136.Name = StringTable.Lookup(1685093);
        this.barButtonItem136.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage30Second);
        this.barButtonItem138.Caption = StringTable.Lookup(1485014);
        this.barButtonItem138.Id = 138;
        this.barButtonItem138.ImageIndex = 115;
        this.barButtonItem138.Name = StringTable.Lookup(1685110);
        this.barButtonItem138.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView24);
        this.barButtonItem139.Caption = StringTable.Lookup(862617);
        this.barButtonItem139.Id = 139;
        this.barButtonItem139.ImageIndex = 118;
        this.barButtonItem139.LargeImageIndex = 22;
        this.barButtonItem139.Name = StringTable.Lookup(1685066);
        this.barButtonItem139.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildFormD);
        this.barButtonItem140.Caption = StringTable.Lookup(1638911);
        this.barButtonItem140.Id = 140;
        this.barButtonItem140.ImageIndex = 22;
        this.barButtonItem140.LargeImageIndex = 21;
        this.barButtonItem140.Name = StringTable.Lookup(1685082);
        this.barButtonItem140.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExitClick);
        this.skinGalleryItem.Caption = StringTable.Lookup(1685158);
        this.skinGalleryItem.Gallery.AllowHoverImages = true;
        this.skinGalleryItem.Gallery.ColumnCount = 4;
        galleryItemGroup1.Caption = StringTable.Lookup(1685164);
        this.skinGalleryItem.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
        this.skinGalleryItem.Id = 142;
        this.skinGalleryItem.Name = StringTable.Lookup(1685171);
        this.barButtonItem164.Caption = StringTable.Lookup(1685181);
        this.barButtonItem164.Id = 164;
        this.barButtonItem164.ImageIndex = 167;
        this.barButtonItem164.LargeImageIndex = 34;
        this.barButtonItem164.Name = StringTable.Lookup(1685127);
        this.barButtonItem164.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem164.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenAccountReport);
        this.barButtonItem165.Caption = StringTable.Lookup(1384228);
        this.barButtonItem165.Id = 165;
        this.barButtonItem165.ImageIndex = 169;
        this.barButtonItem165.Name = StringTable.Lookup(1685150);
        this.barButtonItem165.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormD);
        this.barButtonItem167.Caption = StringTable.Lookup(1686785);
        this.barButtonItem167.Id = 167;
        this.barButtonItem167.ImageIndex = 168;
        this.barButtonItem167.Name = StringTable.Lookup(1685241);
        this.barButtonItem167.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage27);
        this.barButtonItem168.Caption = StringTable.Lookup(1685197);
        this.barButtonItem168.Id = 168;
        this.barButtonItem168.ImageIndex = 166;
        this.barButtonItem168.Name = StringTable.Lookup(1685215);
        this.barButtonItem168.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormQSecond);
        this.barButtonItem173.Caption = StringTable.Lookup(31891);
        this.barButtonItem173.Id = 173;
        this.barButtonItem173.ImageIndex = 177;
        this.barButtonItem173.LargeImageIndex = 35;
        this.barButtonItem173.Name = StringTable.Lookup(1685298);
        this.barButtonItem173.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem173.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenAccountReportSecond);
        this.barButtonItem174.Caption = StringTable.Lookup(1335135);
        this.barButtonItem174.Id = 174;
        this.barButtonItem174.ImageIndex = 175;
        this.barButtonItem174.Name = StringTable.Lookup(1685261);
        this.barButtonItem174.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormDSecond);
        this.barButtonItem176.Caption = StringTable.Lookup(1686785);
        this.barButtonItem176.Id = 176;
        this.barButtonItem176.ImageIndex = 176;
        this.barButtonItem176.Name = StringTable.Lookup(1685348);
        this.barButtonItem176.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage27Second);
        this.barButtonItem177.Caption = StringTable.Lookup(1685197);
        this.barButtonItem177.Id = 177;
        this.barButtonItem177.ImageIndex = 174;
        this.barButtonItem177.Name = StringTable.Lookup(1685368);
        this.barButtonItem177.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormQ);
        this.barButtonItem178.Caption = StringTable.Lookup(1685327);
        this.barButtonItem178.Id = 178;
        this.barButtonItem178.ImageIndex = 148;
        this.barButtonItem178.LargeImageIndex = 59;
        this.barButtonItem178.Name = StringTable.Lookup(1685340);
        this.barButtonItem178.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormI);
        this.barButtonItem181.Caption = StringTable.Lookup(1685422);
        this.barButtonItem181.Id = 181;
        this.barButtonItem181.ImageIndex = 162;
        this.barButtonItem181.LargeImageIndex = 64;
        this.barButtonItem181.Name = StringTable.Lookup(1685439);
        this.barButtonItem181.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
        this.barButtonItem181.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormB);
        this.barButtonItem184.Caption = StringTable.Lookup(1685397);
        this.barButtonItem184.Id = 184;
        this.barButtonItem184.ImageIndex = 92;
        this.barButtonItem184.LargeImageIndex = 52;
        this.barButtonItem184.Name = StringTable.Lookup(1685481);
        this.barButtonItem184.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem184.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormG);
        this.barButtonItem185.Caption = StringTable.Lookup(1685440);
        this.barButtonItem185.Id = 185;
        this.barButtonItem185.ImageIndex = 30;
        this.barButtonItem185.LargeImageIndex = 41;
        this.barButtonItem185.Name = StringTable.Lookup(1685456);
        this.barButtonItem185.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem185.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormH);
        this.barButtonItem186.Caption = StringTable.Lookup(665983);
        this.barButtonItem186.Id = 186;
        this.barButtonItem186.ImageIndex = 181;
        this.barButtonItem186.LargeImageIndex = 51;
        this.barButtonItem186.Name = StringTable.Lookup(1684523);
        this.barButtonItem186.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem186.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormP);
        this.barButtonItem187.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
        this.barButtonItem187.Caption = StringTable.Lookup(1684482);
        this.barButtonItem187.Id = 187;
        this.barButtonItem187.ImageIndex = 154;
        this.barButtonItem187.Name = StringTable.Lookup(1684500);
        this.barButtonItem187.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormJ);
        this.barButtonItem188.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
        this.barButtonItem188.Caption = StringTable.Lookup(1684587);
        this.barButtonItem188.Id = 188;
        this.barButtonItem188.ImageIndex = 156;
        this.barButtonItem188.Name = StringTable.Lookup(1684605);
        this.barButtonItem188.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormK);
        this.barButtonItem190.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
        this.barButtonItem190.Caption = StringTable.Lookup(1684560);
        this.barButtonItem190.Id = 190;
        this.barButtonItem190.ImageIndex = 155;
        this.barButtonItem190.Name = StringTable.Lookup(1684642);
        this.barButtonItem190.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormL);
        this.barButtonItem192.Caption = StringTable.Lookup(1684667);
        this.barButtonItem192.Id = 192;
        this.barButtonItem192.ImageIndex = 161;
        this.barButtonItem192.Name = StringTable.Lookup(1684621);
        this.barButtonItem192.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormJSecond);
        this.barButtonItem193.Caption = StringTable.Lookup(1684704);
        this.barButtonItem193.Id = 193;
        this.barButtonItem193.ImageIndex = 159;
        this.barButtonItem193.Name = StringTable.Lookup(1684722);
        this.barButtonItem193.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormKSecond);
        this.barButtonItem195.Caption = StringTable.Lookup(1684680);
        this.barButtonItem195.Id = 195;
        this.barButtonItem195.ImageIndex = 160;
        this.barButtonItem195.Name = StringTable.Lookup(1684698);
        this.barButtonItem195.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormLSecond);
        this.SettingsItem.Caption = StringTable.Lookup(225595);
        this.SettingsItem.Id = 205;
        this.SettingsItem.ImageIndex = 189;
        this.SettingsItem.LargeImageIndex = 37;
        this.SettingsItem.Name = StringTable.Lookup(1684787);
        this.SettingsItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.SettingsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenCaptionedDocument);
        this.barButtonItem206.Caption = StringTable.Lookup(225541);
        this.barButtonItem206.Id = 206;
        this.barButtonItem206.ImageIndex = 190;
        this.barButtonItem206.Name = StringTable.Lookup(1684742);
        this.barButtonItem206.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenLocalizedDocument);
        this.barButtonItem207.Caption = StringTable.Lookup(227754);
        this.barButtonItem207.Id = 207;
        this.barButtonItem207.ImageIndex = 197;
        this.barButtonItem207.Name = StringTable.Lookup(1684765);
        this.barButtonItem207.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenItemDocument);
        this.barButtonItem208.Caption = StringTable.Lookup(1684847);
        this.barButtonItem208.Id = 208;
        this.barButtonItem208.ImageIndex = 192;
        this.barButtonItem208.Name = StringTable.Lookup(1684856);
        this.barButtonItem208.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChooseFont);
        this.barButtonItem209.Caption = StringTable.Lookup(1684812);
        this.barButtonItem209.Id = 209;
        this.barButtonItem209.ImageIndex = 191;
        this.barButtonItem209.Name = StringTable.Lookup(1684825);
        this.barButtonItem209.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChooseAndSaveFont);
        this.barButtonItem210.Caption = StringTable.Lookup(1684905);
        this.barButtonItem210.Id = 210;
        this.barButtonItem210.ImageIndex = 193;
        this.barButtonItem210.Name = StringTable.Lookup(1684914);
        this.barButtonItem210.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenPanelDocument);
        this.CommandButton01.Caption = StringTable.Lookup(1684870);
        this.CommandButton01.Id = 212;
        this.CommandButton01.ImageIndex = 218;
        this.CommandButton01.Name = StringTable.Lookup(1684889);
        this.CommandButton01.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTertiaryDocument);
        this.CommandButton02.Caption = StringTable.Lookup(1684970);
        this.CommandButton02.Id = 213;
        this.CommandButton02.ImageIndex = 221;
        this.CommandButton02.Name = StringTable.Lookup(1684979);
        this.CommandButton02.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton02.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenViewTypeOne);
        this.CommandButton03.Caption = StringTable.Lookup(1684931);
        this.CommandButton03.Id = 214;
        this.CommandButton03.ImageIndex = 219;
        this.CommandButton03.Name = StringTable.Lookup(1684943);
        this.CommandButton03.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton03.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenViewTypeTwo);
        this.CommandButton04.Caption = StringTable.Lookup(1684959);
        this.CommandButton04.Id = 215;
        this.CommandButton04.ImageIndex = 222;
        this.CommandButton04.Name = StringTable.Lookup(1684004);
        this.CommandButton04.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton04.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenViewTypeThree);
        this.CommandButton05.Caption = StringTable.Lookup(1684020);
        this.CommandButton05.Id = 216;
        this.CommandButton05.ImageIndex = 220;
        this.CommandButton05.Name = StringTable.Lookup(1683969);
        this.CommandButton05.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton05.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenViewTypeFour);
        this.CommandButton06.Caption = StringTable.Lookup(1683985);
        this.CommandButton06.Id = 217;
        this.CommandButton06.ImageIndex = 231;
        this.CommandButton06.Name = StringTable.Lookup(1683992);
        this.CommandButton06.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton06.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenStatusDocument);
        this.CommandButton07.Caption = StringTable.Lookup(1684074);
        this.CommandButton07.Id = 230;
        this.CommandButton07.ImageIndex = 194;
        this.CommandButton07.Name = StringTable.Lookup(1684091);
        this.CommandButton07.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton07.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewThree);
        this.CloseItem.Caption = StringTable.Lookup(24387);
        this.CloseItem.Id = 231;
        this.CloseItem.ImageIndex = 195;
        this.CloseItem.Name = StringTable.Lookup(1684045);
        this.CloseItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CloseItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewEleven);
        this.CommandButton09.Caption = StringTable.Lookup(25685);
        this.CommandButton09.Id = 232;
        this.CommandButton09.ImageIndex = 196;
        this.CommandButton09.Name = StringTable.Lookup(1684129);
        this.CommandButton09.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton09.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSalesReportClick);
        this.CommandButton10.Caption = StringTable.Lookup(356726);
        this.CommandButton10.Id = 233;
        this.CommandButton10.ImageIndex = 223;
        this.CommandButton10.Name = StringTable.Lookup(1684149);
        this.CommandButton10.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInvoiceClick);
        this.CommandButton11.Caption = StringTable.Lookup(1684105);
        this.CommandButton11.Id = 234;
        this.CommandButton11.ImageIndex = 224;
        this.CommandButton11.Name = StringTable.Lookup(1684108);
        this.CommandButton11.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInvoiceListClick);
        this.CommandButton12.Caption = StringTable.Lookup(25747);
        this.CommandButton12.Id = 235;
        this.CommandButton12.ImageIndex = 200;
        this.CommandButton12.Name = StringTable.Lookup(1684193);
        this.CommandButton12.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewFive);
        this.CommandButton13.Caption = StringTable.Lookup(26167);
        this.CommandButton13.Id = 236;
        this.CommandButton13.ImageIndex = 228;
        this.CommandButton13.Name = StringTable.Lookup(1684210);
        this.CommandButton13.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenFormViewTwo);
        this.CommandButton14.Caption = StringTable.Lookup(1684164);
        this.CommandButton14.Id = 237;
        this.CommandButton14.ImageIndex = 227;
        this.CommandButton14.Name = StringTable.Lookup(1684176);
        this.CommandButton14.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewTen);
        this.barButtonItem238.Caption = StringTable.Lookup(29191);
        this.barButtonItem238.Id = 238;
        this.barButtonItem238.ImageIndex = 201;
        this.barButtonItem238.Name = StringTable.Lookup(1684267);
        this.barButtonItem238.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.barButtonItem238.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenFormViewOne);
        this.CommandButton15.Caption = StringTable.Lookup(1684285);
        this.CommandButton15.Id = 239;
        this.CommandButton15.ImageIndex = 199;
        this.CommandButton15.Name = StringTable.Lookup(1684233);
        this.CommandButton15.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton15.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewSix);
        this.CommandButton16.Caption = StringTable.Lookup(1684253);
        this.CommandButton16.Id = 240;
        this.CommandButton16.ImageIndex = 198;
        this.CommandButton16.Name = StringTable.Lookup(1684328);
        this.CommandButton16.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton16.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewTwentySeven);
        this.CommandButton17.Caption = StringTable.Lookup(1419533);
        this.CommandButton17.Id = 241;
        this.CommandButton17.ImageIndex = 207;
        this.CommandButton17.Name = StringTable.Lookup(1684349);
        this.CommandButton17.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenSettingsDocument);
        this.CommandButton18.Caption = StringTable.Lookup(226452);
        this.CommandButton18.Id = 242;
        this.CommandButton18.ImageIndex = 225;
        this.CommandButton18.Name = StringTable.Lookup(1684303);
        this.CommandButton18.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewTwo);
        this.CommandButton19.Caption = StringTable.Lookup(1702210);
        this.CommandButton19.Id = 243;
        this.CommandButton19.ImageIndex = 230;
        this.CommandButton19.Name = StringTable.Lookup(1684386);
        this.CommandButton19.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnStockReportClick);
        this.CommandButton20.Caption = StringTable.Lookup(1684404);
        this.CommandButton20.Id = 245;
        this.CommandButton20.ImageIndex = 215;
        this.CommandButton20.Name = StringTable.Lookup(1684358);
        this.CommandButton20.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewTwentyOne);
        this.CommandButton21.Caption = StringTable.Lookup(1684377);
        this.CommandButton21.Id = 247;
        this.CommandButton21.ImageIndex = 229;
        this.CommandButton21.Name = StringTable.Lookup(1684458);
        this.CommandButton21.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCustomerClick);
        this.barButtonItem248.Caption = StringTable.Lookup(1684417);
        this.barButtonItem248.Id = 248;
        this.barButtonItem248.ImageIndex = 234;
        this.barButtonItem248.Name = StringTable.Lookup(1684424);
        this.barButtonItem248.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWebsiteClick);
        this.barButtonItem249.Caption = StringTable.Lookup(818027);
        this.barButtonItem249.Id = 249;
        this.barButtonItem249.ImageIndex = 233;
        this.barButtonItem249.Name = StringTable.Lookup(1684440);
        this.barButtonItem249.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAboutClick);
        this.barButtonItem250.Caption = StringTable.Lookup(1683498);
        this.barButtonItem250.Id = 250;
        this.barButtonItem250.ImageIndex = 232;
        this.barButtonItem250.Name = StringTable.Lookup(1683504);
        this.barButtonItem250.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLoginClick);
        this.barCheckItem251.Caption = StringTable.Lookup(1683519);
        this.barCheckItem251.Id = 251;
        this.barCheckItem251.ImageIndex = 235;
        this.barCheckItem251.Name = StringTable.Lookup(1683463);
        this.barCheckItem251.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCascadeClick);
        this.barCheckItem252.Caption = StringTable.Lookup(1683478);
        this.barCheckItem252.Id = 252;
        this.barCheckItem252.ImageIndex = 236;
        this.barCheckItem252.Name = StringTable.Lookup(1683558);
        this.barCheckItem252.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTileHorizontalClick);
        this.barCheckItem253.Caption = StringTable.Lookup(1683582);
        this.barCheckItem253.Id = 253;
        this.barCheckItem253.ImageIndex = 237;
        this.barCheckItem253.Name = StringTable.Lookup(1683532);
        this.barCheckItem253.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTileVerticalClick);
        this.barButtonItem258.Caption = StringTable.Lookup(1683618);
        this.barButtonItem258.Id = 258;
        this.barButtonItem258.ImageIndex = 246;
        this.barButtonItem258.LargeImageIndex = 47;
        this.barButtonItem258.Name = StringTable.Lookup(1683629);
        this.barButtonItem258.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem258.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryRecalcForm);
        this.barButtonItem261.Caption = StringTable.Lookup(1683584);
        this.barButtonItem261.Id = 261;
        this.barButtonItem261.ImageIndex = 230;
        this.barButtonItem261.LargeImageIndex = 55;
        this.barButtonItem261.Name = StringTable.Lookup(1683603);
        this.barButtonItem261.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
        this.barButtonItem261.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInventoryClick);
        this.barButtonItem262.Caption = StringTable.Lookup(687304);
        this.barButtonItem262.Id = 262;
        this.barButtonItem262.ImageIndex = 238;
        this.barButtonItem262.LargeImageIndex = 40;
        this.barButtonItem262.Name = StringTable.Lookup(1683614);
        this.barButtonItem262.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSupplierClick);
        this.barButtonItem265.Caption = StringTable.Lookup(1683690);
        this.barButtonItem265.Id = 265;
        this.barButtonItem265.ImageIndex = 250;
        this.barButtonItem265.LargeImageIndex = 54;
        this.barButtonItem265.Name = StringTable.Lookup(1683657);
        this.barButtonItem265.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem265.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.barButtonItem265.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage03Second);
        this.barButtonItem267.Caption = StringTable.Lookup(1683679);
        this.barButtonItem267.Id = 267;
        this.barButtonItem267.ImageIndex = 242;
        this.barButtonItem267.Name = StringTable.Lookup(1683754);
        this.barButtonItem267.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPaymentClick);
        this.barButtonItem269.Caption = StringTable.Lookup(1683774);
        this.barButtonItem269.Id = 269;
        this.barButtonItem269.ImageIndex = 241;
        this.barButtonItem269.Name = StringTable.Lookup(1683726);
        this.barButtonItem269.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenCodeEntryForm);
        this.barButtonItem281.Caption = StringTable.Lookup(1683810);
        this.barButtonItem281.Id = 281;
        this.barButtonItem281.ImageIndex = 253;
        this.barButtonItem281.LargeImageIndex = 44;
        this.barButtonItem281.Name = StringTable.Lookup(1683822);
        this.barButtonItem281.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormT);
        this.barButtonItem282.Caption = StringTable.Lookup(1683780);
        this.barButtonItem282.Id = 282;
        this.barButtonItem282.ImageIndex = 252;
        this.barButtonItem282.LargeImageIndex = 43;
        this.barButtonItem282.Name = StringTable.Lookup(1683791);
        this.barButtonItem282.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormV);
        this.barButtonItem283.Caption = StringTable.Lookup(773434);
        this.barButtonItem283.Id = 283;
        this.barButtonItem283.ImageIndex = 30;
        this.barButtonItem283.LargeImageIndex = 41;
        this.barButtonItem283.Name = StringTable.Lookup(1683872);
        this.barButtonItem283.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormX);
        this.barButtonItem284.Caption = StringTable.Lookup(1683891);
        this.barButtonItem284.Id = 284;
        this.barButtonItem284.ImageIndex = 254;
        this.barButtonItem284.LargeImageIndex = 45;
        this.barButtonItem284.Name = StringTable.Lookup(1683901);
        this.barButtonItem284.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormTSecond);
        this.barButtonItem285.Caption = StringTable.Lookup(1683857);
        this.barButtonItem285.Id = 285;
        this.barButtonItem285.ImageIndex = 251;
        this.barButtonItem285.LargeImageIndex = 42;
        this.barButtonItem285.Name = StringTable.Lookup(1683864);
        this.barButtonItem285.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormVSecond);
        this.barButtonItem286.Caption = StringTable.Lookup(773434);
        this.barButtonItem286.Id = 286;
        this.barButtonItem286.ImageIndex = 30;
        this.barButtonItem286.LargeImageIndex = 41;
        this.barButtonItem286.Name = StringTable.Lookup(1683949);
        this.barButtonItem286.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormXSecond);
        this.barButtonItem288.Caption = StringTable.Lookup(1683964);
        this.barButtonItem288.Id = 288;
        this.barButtonItem288.ImageIndex = 256;
        this.barButtonItem288.LargeImageIndex = 46;
        this.barButtonItem288.Name = StringTable.Lookup(1683916);
        this.barButtonItem288.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem288.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormAa);
        this.barButtonItem304.Caption = StringTable.Lookup(225595);
        this.barButtonItem304.Id = 304;
        this.barButtonItem304.ImageIndex = 240;
        this.barButtonItem304.Name = StringTable.Lookup(1683935);
        this.barButtonItem304.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenBackupWindow);
        this.barButtonItem305.Caption = StringTable.Lookup(31882);
        this.barButtonItem305.Id = 305;
        this.barButtonItem305.ImageIndex = 243;
        this.barButtonItem305.Name = StringTable.Lookup(1682992);
        this.barButtonItem305.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenBackupWindowSecond);
        this.barSubItem306.Caption = StringTable.Lookup(1682949);
        this.barSubItem306.Id = 306;
        this.barSubItem306.ImageIndex = 268;
        this.barSubItem306.LargeImageIndex = 56;
        this.barSubItem306.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem339),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem68),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem70),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem69)});
        this.barSubItem306.Name = StringTable.Lookup(1682960);
        this.barButtonItem339.Caption = StringTable.Lookup(1141729);
        this.barButtonItem339.Id = 339;
        this.barButtonItem339.ImageIndex = 289;
        this.barButtonItem339.Name = StringTable.Lookup(1683048);
        this.barButtonItem339.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage28);
        this.barSubItem307.Caption = StringTable.Lookup(1682949);
        this.barSubItem307.Id = 307;
        this.barSubItem307.ImageIndex = 268;
        this.barSubItem307.LargeImageIndex = 56;
        this.barSubItem307.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem340),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem130),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem131),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem132)});
        this.barSubItem307.Name = StringTable.Lookup(1683010);
        this.barButtonItem340.Caption = StringTable.Lookup(1683033);
        this.barButtonItem340.Id = 340;
        this.barButtonItem340.ImageIndex = 290;
        this.barButtonItem340.Name = StringTable.Lookup(1683114);
        this.barButtonItem340.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView19);
        this.barSubItem308.Caption = StringTable.Lookup(1683075);
        this.barSubItem308.Id = 308;
        this.barSubItem308.ImageIndex = 268;
        this.barSubItem308.LargeImageIndex = 56;
        this.barSubItem308.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem187),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem188),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem190),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem192),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem193),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem195)});
        this.barSubItem308.Name = StringTable.Lookup(1683089);
        this.barSubItem309.Caption = StringTable.Lookup(1686914);
        this.barSubItem309.Id = 309;
        this.barSubItem309.ImageIndex = 269;
        this.barSubItem309.LargeImageIndex = 57;
        this.barSubItem309.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_AppRemovePassword),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem63),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem64)});
        this.barSubItem309.Name = StringTable.Lookup(1683173);
        this.barSubItem310.Caption = StringTable.Lookup(1686914);
        this.barSubItem310.Id = 310;
        this.barSubItem310.ImageIndex = 269;
        this.barSubItem310.LargeImageIndex = 57;
        this.barSubItem310.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem120),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem121)});
        this.barSubItem310.Name = StringTable.Lookup(1683189);
        this.barButtonItem311.Caption = StringTable.Lookup(933237);
        this.barButtonItem311.Id = 311;
        this.barButtonItem311.ImageIndex = 270;
        this.barButtonItem311.LargeImageIndex = 58;
        this.barButtonItem311.Name = StringTable.Lookup(1683142);
        this.barButtonItem311.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage15);
        this.barButtonItem312.Caption = StringTable.Lookup(870787);
        this.barButtonItem312.Id = 312;
        this.barButtonItem312.ImageIndex = 271;
        this.barButtonItem312.LargeImageIndex = 60;
        this.barButtonItem312.Name = StringTable.Lookup(1683167);
        this.barButtonItem312.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormA);
        this.barButtonItem314.Caption = StringTable.Lookup(1683252);
        this.barButtonItem314.Id = 314;
        this.barButtonItem314.ImageIndex = 274;
        this.barButtonItem314.Name = StringTable.Lookup(1683207);
        this.barButtonItem314.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenInventoryForm);
        this.barButtonItem315.Caption = StringTable.Lookup(1683296);
        this.barButtonItem315.Id = 315;
        this.barButtonItem315.ImageIndex = 272;
        this.barButtonItem315.Name = StringTable.Lookup(1683313);
        this.barButtonItem315.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage17);
        this.barSubItem316.Caption = StringTable.Lookup(1683277);
        this.barSubItem316.Id = 316;
        this.barSubItem316.ImageIndex = 273;
        this.barSubItem316.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem314),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem87)});
        this.barSubItem316.Name = StringTable.Lookup(1683290);
        this.barSubItem316.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        this.barButtonItem317.Caption = StringTable.Lookup(1683382);
        this.barButtonItem317.Id = 317;
        this.barButtonItem317.ImageIndex = 275;
        this.barButtonItem317.Name = StringTable.Lookup(1683341);
        this.barButtonItem317.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage18);
        this.barButtonItem318.Caption = StringTable.Lookup(1683426);
        this.barButtonItem318.Id = 318;
        this.barButtonItem318.LargeImageIndex = 61;
        this.barButtonItem318.Name = StringTable.Lookup(1683441);
        this.barButtonItem318.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnReconnectClick);
        this.barButtonItem319.Caption = StringTable.Lookup(675399);
        this.barButtonItem319.Id = 319;
        this.barButtonItem319.LargeImageIndex = 62;
        this.barButtonItem319.Name = StringTable.Lookup(1683394);
        this.barButtonItem319.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResetUserData);
        this.barButtonItem320.Caption = StringTable.Lookup(1683417);
        this.barButtonItem320.Id = 320;
        this.barButtonItem320.LargeImageIndex = 63;
        this.barButtonItem320.Name = StringTable.Lookup(1682450);
        this.barButtonItem320.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.barButtonItem320.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnProfileClick);
        this.barButtonItem321.Caption = StringTable.Lookup(1682529);
        this.barButtonItem321.Id = 321;
        this.barButtonItem321.ImageIndex = 276;
        this.barButtonItem321.LargeImageIndex = 65;
        this.barButtonItem321.Name = StringTable.Lookup(1682558);
        this.barButtonItem321.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage01);
        this.barButtonItem323.Caption = StringTable.Lookup(1682519);
        this.barButtonItem323.Id = 323;
        this.barButtonItem323.ImageIndex = 277;
        this.barButtonItem323.Name = StringTable.Lookup(1682525);
        this.barButtonItem323.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme16Click);
        this.barButtonItem324.Caption = StringTable.Lookup(861566);
        this.barButtonItem324.Id = 324;
        this.barButtonItem324.ImageIndex = 278;
        this.barButtonItem324.Name = StringTable.Lookup(1682600);
        this.barButtonItem324.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildFormC);
        this.barButtonItem325.Caption = StringTable.Lookup(1682561);
        this.barButtonItem325.Id = 325;
        this.barButtonItem325.ImageIndex = 279;
        this.barButtonItem325.Name = StringTable.Lookup(1682566);
        this.barButtonItem325.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTheme17Click);
        this.barButtonItem326.Caption = StringTable.Lookup(1682580);
        this.barButtonItem326.Id = 326;
        this.barButtonItem326.ImageIndex = 280;
        this.barButtonItem326.Name = StringTable.Lookup(1682660);
        this.barButtonItem326.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTabbedFormS);
        this.CommandButton22.Caption = StringTable.Lookup(773361);
        this.CommandButton22.Id = 327;
        this.CommandButton22.ImageIndex = 228;
        this.CommandButton22.Name = StringTable.Lookup(1682627);
        this.CommandButton22.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenListViewThirty);
        this.barButtonItem328.Caption = StringTable.Lookup(1682646);
        this.barButtonItem328.Id = 328;
        this.barButtonItem328.ImageIndex = 117;
        this.barButtonItem328.Name = StringTable.Lookup(1682743);
        this.barButtonItem328.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
        this.barButtonItem328.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnArchiveClick);
        this.CommandButton23.Caption = StringTable.Lookup(1682694);
        this.CommandButton23.Id = 329;
        this.CommandButton23.LargeImageIndex = 33;
        this.CommandButton23.Name = StringTable.Lookup(1682717);
        this.CommandButton23.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
        this.CommandButton23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenFifthView);
        this.barButtonItem330.Caption = StringTable.Lookup(1682794);
        this.barButtonItem330.Id = 330;
        this.barButtonItem330.ImageIndex = 281;
        this.barButtonItem330.Name = StringTable.Lookup(1682763);
        this.barButtonItem330.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.barButtonItem330.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage24);
        this.barButtonItem331.Caption = StringTable.Lookup(1682851);
        this.barButtonItem331.Id = 331;
        this.barButtonItem331.ImageIndex = 282;
        this.barButtonItem331.Name = StringTable.Lookup(1682817);
        this.barButtonItem331.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.barButtonItem331.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage24Second);
        this.barButtonItem332.Caption = StringTable.Lookup(1682840);
        this.barButtonItem332.Id = 332;
        this.barButtonItem332.ImageIndex = 283;
        this.barButtonItem332.Name = StringTable.Lookup(1682927);
        this.barButtonItem332.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.barButtonItem332.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage26);
        this.barButtonItem333.Caption = StringTable.Lookup(1682889);
        this.barButtonItem333.Id = 333;
        this.barButtonItem333.ImageIndex = 284;
        this.barButtonItem333.Name = StringTable.Lookup(1681963);
        this.barButtonItem333.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.barButtonItem333.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView13);
        this.barButtonItem334.Caption = StringTable.Lookup(1681982);
        this.barButtonItem334.Id = 334;
        this.barButtonItem334.ImageIndex = 285;
        this.barButtonItem334.Name = StringTable.Lookup(1682017);
        this.barButtonItem334.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.barButtonItem334.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView13Second);
        this.barButtonItem335.Caption = StringTable.Lookup(1682039);
        this.barButtonItem335.Id = 335;
        this.barButtonItem335.ImageIndex = 286;
        this.barButtonItem335.Name = StringTable.Lookup(1681986);
        this.barButtonItem335.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.barButtonItem335.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildView15);
        this.barButtonItem336.Caption = StringTable.Lookup(1682011);
        this.barButtonItem336.Id = 336;
        this.barButtonItem336.ImageIndex = 287;
        this.barButtonItem336.Name = StringTable.Lookup(1682090);
        this.barButtonItem336.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage19);
        this.barButtonItem337.Caption = StringTable.Lookup(1682051);
        this.barButtonItem337.Id = 337;
        this.barButtonItem337.ImageIndex = 288;
        this.barButtonItem337.Name = StringTable.Lookup(1682066);
        this.barButtonItem337.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenChildPage20);
        this.CommandButton24.Caption = StringTable.Lookup(814191);
        this.CommandButton24.Id = 338;
        this.CommandButton24.ImageIndex = 266;
        this.CommandButton24.Name = StringTable.Lookup(1682157);
        this.CommandButton24.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
        this.CommandButton24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenHelpDocument);
        this.barButtonItem341.Caption = StringTable.Lookup(1682175);
        this.barButtonItem341.Id = 341;
        this.barButtonItem341.ImageIndex = 291;
        this.barButtonItem341.Name = StringTable.Lookup(1682116);
        this.barButtonItem341.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLogoutClick);
        this.barStaticItem342.Caption = StringTable.Lookup(1682130);
        this.barStaticItem342.Id = 342;
        this.barStaticItem342.Name = StringTable.Lookup(1682139);
        this.barStaticItem342.ShowImageInToolbar = false;
        this.barStaticItem342.TextAlignment = System.Drawing.StringAlignment.Near;
        this.ribbonHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.homeGroup1,
            this.homeGroup2,
            this.homeGroup3,
            this.homeGroup4,
            this.homeGroup5});
        this.ribbonHome.Name = StringTable.Lookup(1682216);
        this.ribbonHome.Text = StringTable.Lookup(1682224);
        this.homeGroup1.ItemLinks.Add(this.bbiCreditNote);
        this.homeGroup1.ItemLinks.Add(this.bbiCash);
        this.homeGroup1.ItemLinks.Add(this.bbiQues);
        this.homeGroup1.Name = StringTable.Lookup(1682231);
        this.homeGroup1.ShowCaptionButton = false;
        this.homeGroup1.Text = StringTable.Lookup(226477);
        this.homeGroup2.ItemLinks.Add(this.bbiPrevFailure);
        this.homeGroup2.ItemLinks.Add(this.bbiChangePW);
        this.homeGroup2.ItemLinks.Add(this.bbiUpdDashboard, true);
        this.homeGroup2.ItemLinks.Add(this.bbiOptions);
        this.homeGroup2.Name = StringTable.Lookup(1682183);
        this.homeGroup2.ShowCaptionButton = false;
        this.homeGroup2.Text = StringTable.Lookup(1682199);
        this.homeGroup3.ItemLinks.Add(this.bbiSwitchAccount);
        this.homeGroup3.ItemLinks.Add(this.bbiAppVenderInfo);
        this.homeGroup3.ItemLinks.Add(this.barButtonItem324);
        this.homeGroup3.ItemLinks.Add(this.barButtonItem312, true);
        this.homeGroup3.Name = StringTable.Lookup(1682206);
        this.homeGroup3.ShowCaptionButton = false;
        this.homeGroup3.Text = StringTable.Lookup(1682293);
        this.homeGroup4.ItemLinks.Add(this.skinGalleryItem);
        this.homeGroup4.Name = StringTable.Lookup(1682242);
        this.homeGroup4.ShowCaptionButton = false;
        this.homeGroup4.Text = StringTable.Lookup(1682254);
        this.homeGroup5.ItemLinks.Add(this.barButtonItem139);
        this.homeGroup5.ItemLinks.Add(this.barButtonItem319, true);
        this.homeGroup5.Name = StringTable.Lookup(1682261);
        this.homeGroup5.ShowCaptionButton = false;
        this.ribbonPageTransactions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.transactionsGroup1,
            this.transactionsGroup2,
            this.transactionsGroup3,
            this.RibbonGroup11,
            this.transactionsGroup5});
        this.ribbonPageTransactions.Name = StringTable.Lookup(1682340);
        this.ribbonPageTransactions.Text = StringTable.Lookup(225780);
        this.transactionsGroup1.AllowMinimize = false;
        this.transactionsGroup1.ItemLinks.Add(this.DefaultItem);
        this.transactionsGroup1.ItemLinks.Add(this.barButtonItem89, true);
        this.transactionsGroup1.ItemLinks.Add(this.barButtonItem88);
        this.transactionsGroup1.ItemLinks.Add(this.barSubItem316);
        this.transactionsGroup1.Name = StringTable.Lookup(1682360);
        this.transactionsGroup1.ShowCaptionButton = false;
        this.transactionsGroup1.Text = StringTable.Lookup(1682319);
        this.transactionsGroup2.AllowMinimize = false;
        this.transactionsGroup2.ItemLinks.Add(this.barButtonItem288);
        this.transactionsGroup2.Name = StringTable.Lookup(1682324);
        this.transactionsGroup2.ShowCaptionButton = false;
        this.transactionsGroup3.ItemLinks.Add(this.barButtonItem90);
        this.transactionsGroup3.ItemLinks.Add(this.barButtonItem86);
        this.transactionsGroup3.ItemLinks.Add(this.barButtonItem93);
        this.transactionsGroup3.ItemLinks.Add(this.barButtonItem91, true);
        this.transactionsGroup3.ItemLinks.Add(this.barButtonItem92);
        this.transactionsGroup3.Name = StringTable.Lookup(1682411);
        this.transactionsGroup3.ShowCaptionButton = false;
        this.transactionsGroup3.Text = StringTable.Lookup(844921);
        this.RibbonGroup11.AllowMinimize = false;
        this.RibbonGroup11.ItemLinks.Add(this.barButtonItem100);
        this.RibbonGroup11.ItemLinks.Add(this.barButtonItem101);
        this.RibbonGroup11.ItemLinks.Add(this.barButtonItem311, true);
        this.RibbonGroup11.ItemLinks.Add(this.barButtonItem321);
        this.RibbonGroup11.Name = StringTable.Lookup(1682430);
        this.RibbonGroup11.ShowCaptionButton = false;
        this.RibbonGroup11.Text = StringTable.Lookup(773434);
        this.transactionsGroup5.ItemLinks.Add(this.barButtonItem94);
        this.transactionsGroup5.ItemLinks.Add(this.barButtonItem95);
        this.transactionsGroup5.ItemLinks.Add(this.barButtonItem96);
        this.transactionsGroup5.ItemLinks.Add(this.barButtonItem97);
        this.transactionsGroup5.ItemLinks.Add(this.barButtonItem98);
        this.transactionsGroup5.ItemLinks.Add(this.barButtonItem99);
        this.transactionsGroup5.Name = StringTable.Lookup(1682391);
        this.transactionsGroup5.ShowCaptionButton = false;
        this.transactionsGroup5.Text = StringTable.Lookup(356658);
        this.ribbonPageBrowsers.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.browsersGroup1,
            this.browsersGroup2,
            this.browsersGroup3,
            this.browsersGroup4,
            this.browsersGroup5,
            this.RibbonGroup01,
            this.RibbonGroup02,
            this.RibbonGroup03});
        this.ribbonPageBrowsers.Name = StringTable.Lookup(1681457);
        this.ribbonPageBrowsers.Text = StringTable.Lookup(31897);
        this.browsersGroup1.ItemLinks.Add(this.barButtonItem336);
        this.browsersGroup1.ItemLinks.Add(this.barButtonItem337);
        this.browsersGroup1.Name = StringTable.Lookup(1681413);
        this.browsersGroup1.ShowCaptionButton = false;
        this.browsersGroup1.Text = StringTable.Lookup(357391);
        this.browsersGroup2.AllowMinimize = false;
        this.browsersGroup2.ItemLinks.Add(this.bbiCommValueList);
        this.browsersGroup2.ItemLinks.Add(this.bbiCommObjectList, true);
        this.browsersGroup2.ItemLinks.Add(this.bbiCommAuditList);
        this.browsersGroup2.ItemLinks.Add(this.bbi_AppHelpContents);
        this.browsersGroup2.ItemLinks.Add(this.barButtonItem330, true);
        this.browsersGroup2.ItemLinks.Add(this.barButtonItem331);
        this.browsersGroup2.ItemLinks.Add(this.barButtonItem332);
        this.browsersGroup2.Name = StringTable.Lookup(1681432);
        this.browsersGroup2.ShowCaptionButton = false;
        this.browsersGroup2.Text = StringTable.Lookup(1681519);
        this.browsersGroup3.AllowMinimize = false;
        this.browsersGroup3.ItemLinks.Add(this.bbi_AppOpenManual);
        this.browsersGroup3.ItemLinks.Add(this.bbi_AppSetPassword);
        this.browsersGroup3.Name = StringTable.Lookup(1681526);
        this.browsersGroup3.ShowCaptionButton = false;
        this.browsersGroup3.Text = StringTable.Lookup(1686289);
        this.browsersGroup4.AllowMinimize = false;
        this.browsersGroup4.ItemLinks.Add(this.barSubItem309);
        this.browsersGroup4.Name = StringTable.Lookup(1681485);
        this.browsersGroup4.ShowCaptionButton = false;
        this.browsersGroup5.ItemLinks.Add(this.barButtonItem71);
        this.browsersGroup5.ItemLinks.Add(this.barButtonItem72);
        this.browsersGroup5.ItemLinks.Add(this.barButtonItem77);
        this.browsersGroup5.ItemLinks.Add(this.barButtonItem81, true);
        this.browsersGroup5.ItemLinks.Add(this.barButtonItem82);
        this.browsersGroup5.Name = StringTable.Lookup(1681498);
        this.browsersGroup5.ShowCaptionButton = false;
        this.browsersGroup5.Text = StringTable.Lookup(1703234);
        this.RibbonGroup01.AllowMinimize = false;
        this.RibbonGroup01.ItemLinks.Add(this.barButtonItem65);
        this.RibbonGroup01.ItemLinks.Add(this.barButtonItem66);
        this.RibbonGroup01.ItemLinks.Add(this.barButtonItem67);
        this.RibbonGroup01.Name = StringTable.Lookup(1681584);
        this.RibbonGroup01.ShowCaptionButton = false;
        this.RibbonGroup01.Text = StringTable.Lookup(773434);
        this.RibbonGroup02.AllowMinimize = false;
        this.RibbonGroup02.ItemLinks.Add(this.barSubItem306);
        this.RibbonGroup02.Name = StringTable.Lookup(1681545);
        this.RibbonGroup02.ShowCaptionButton = false;
        this.RibbonGroup03.ItemLinks.Add(this.barButtonItem84);
        this.RibbonGroup03.ItemLinks.Add(this.barButtonItem83);
        this.RibbonGroup03.Name = StringTable.Lookup(1681566);
        this.RibbonGroup03.ShowCaptionButton = false;
        this.RibbonGroup03.Text = StringTable.Lookup(1681653);
        this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.page1Group1,
            this.page1Group2,
            this.page1Group3,
            this.RibbonGroup04,
            this.page1Group5,
            this.RibbonGroup05,
            this.RibbonGroup06,
            this.RibbonGroup07,
            this.RibbonGroup08});
        this.ribbonPage1.Name = StringTable.Lookup(1681658);
        this.ribbonPage1.Text = StringTable.Lookup(31891);
        this.page1Group1.ItemLinks.Add(this.barButtonItem115);
        this.page1Group1.ItemLinks.Add(this.secondViewButton);
        this.page1Group1.ItemLinks.Add(this.barButtonItem117);
        this.page1Group1.Name = StringTable.Lookup(1681613);
        this.page1Group1.ShowCaptionButton = false;
        this.page1Group1.Text = StringTable.Lookup(1681631);
        this.page1Group2.AllowMinimize = false;
        this.page1Group2.ItemLinks.Add(this.barButtonItem111);
        this.page1Group2.ItemLinks.Add(this.barButtonItem112, true);
        this.page1Group2.ItemLinks.Add(this.barButtonItem113);
        this.page1Group2.ItemLinks.Add(this.barButtonItem114);
        this.page1Group2.ItemLinks.Add(this.barButtonItem333, true);
        this.page1Group2.ItemLinks.Add(this.barButtonItem334);
        this.page1Group2.ItemLinks.Add(this.barButtonItem335);
        this.page1Group2.Name = StringTable.Lookup(1681702);
        this.page1Group2.ShowCaptionButton = false;
        this.page1Group2.Text = StringTable.Lookup(1681519);
        this.page1Group3.AllowMinimize = false;
        this.page1Group3.ItemLinks.Add(this.barButtonItem118);
        this.page1Group3.ItemLinks.Add(this.barButtonItem119);
        this.page1Group3.Name = StringTable.Lookup(1681720);
        this.page1Group3.ShowCaptionButton = false;
        this.page1Group3.Text = StringTable.Lookup(1686289);
        this.RibbonGroup04.AllowMinimize = false;
        this.RibbonGroup04.ItemLinks.Add(this.barSubItem310);
        this.RibbonGroup04.Name = StringTable.Lookup(1681674);
        this.RibbonGroup04.ShowCaptionButton = false;
        this.page1Group5.ItemLinks.Add(this.barButtonItem129);
        this.page1Group5.Name = StringTable.Lookup(1681692);
        this.page1Group5.ShowCaptionButton = false;
        this.page1Group5.Text = StringTable.Lookup(1685946);
        this.page1Group5.Visible = false;
        this.RibbonGroup05.AllowMinimize = false;
        this.RibbonGroup05.ItemLinks.Add(this.barButtonItem122);
        this.RibbonGroup05.ItemLinks.Add(this.barButtonItem123);
        this.RibbonGroup05.ItemLinks.Add(this.thirdViewButton);
        this.RibbonGroup05.Name = StringTable.Lookup(1681774);
        this.RibbonGroup05.ShowCaptionButton = false;
        this.RibbonGroup05.Text = StringTable.Lookup(773434);
        this.RibbonGroup06.AllowMinimize = false;
        this.RibbonGroup06.ItemLinks.Add(this.barSubItem307);
        this.RibbonGroup06.Name = StringTable.Lookup(1681730);
        this.RibbonGroup06.ShowCaptionButton = false;
        this.RibbonGroup07.ItemLinks.Add(this.barButtonItem135);
        this.RibbonGroup07.ItemLinks.Add(this.barButtonItem136);
        this.RibbonGroup07.Name = StringTable.Lookup(1681750);
        this.RibbonGroup07.ShowCaptionButton = false;
        this.RibbonGroup07.Text = StringTable.Lookup(1681653);
        this.RibbonGroup08.ItemLinks.Add(this.barButtonItem138);
        this.RibbonGroup08.Name = StringTable.Lookup(1681832);
        this.RibbonGroup08.ShowCaptionButton = false;
        this.RibbonGroup08.Text = StringTable.Lookup(1485014);
        this.ribbonPageProcess.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.processGroup1,
            this.processGroup2,
            this.RibbonGroup12,
            this.processGroup4,
            this.RibbonGroup10});
        this.ribbonPageProcess.Name = StringTable.Lookup(1681853);
        this.ribbonPageProcess.Text = StringTable.Lookup(227306);
        this.processGroup1.AllowMinimize = false;
        this.processGroup1.ItemLinks.Add(this.barButtonItem164);
        this.processGroup1.ItemLinks.Add(this.barButtonItem165);
        this.processGroup1.ItemLinks.Add(this.barButtonItem167);
        this.processGroup1.ItemLinks.Add(this.barButtonItem168);
        this.processGroup1.Name = StringTable.Lookup(1681805);
        this.processGroup1.ShowCaptionButton = false;
        this.processGroup1.Text = StringTable.Lookup(766949);
        this.processGroup2.AllowMinimize = false;
        this.processGroup2.ItemLinks.Add(this.barButtonItem173);
        this.processGroup2.ItemLinks.Add(this.barButtonItem174);
        this.processGroup2.ItemLinks.Add(this.barButtonItem176);
        this.processGroup2.ItemLinks.Add(this.barButtonItem177);
        this.processGroup2.ItemLinks.Add(this.barButtonItem178);
        this.processGroup2.Name = StringTable.Lookup(1681890);
        this.processGroup2.ShowCaptionButton = false;
        this.processGroup2.Text = StringTable.Lookup(766957);
        this.RibbonGroup12.AllowMinimize = false;
        this.RibbonGroup12.ItemLinks.Add(this.barButtonItem181);
        this.RibbonGroup12.ItemLinks.Add(this.barButtonItem326);
        this.RibbonGroup12.Name = StringTable.Lookup(1681915);
        this.RibbonGroup12.ShowCaptionButton = false;
        this.RibbonGroup12.Text = StringTable.Lookup(226467);
        this.processGroup4.AllowMinimize = false;
        this.processGroup4.ItemLinks.Add(this.CommandButton23);
        this.processGroup4.ItemLinks.Add(this.barButtonItem184);
        this.processGroup4.ItemLinks.Add(this.barButtonItem185);
        this.processGroup4.ItemLinks.Add(this.barButtonItem186);
        this.processGroup4.Name = StringTable.Lookup(1681869);
        this.processGroup4.ShowCaptionButton = false;
        this.processGroup4.Text = StringTable.Lookup(773434);
        this.RibbonGroup10.AllowMinimize = false;
        this.RibbonGroup10.ItemLinks.Add(this.barSubItem308);
        this.RibbonGroup10.Name = StringTable.Lookup(1680930);
        this.RibbonGroup10.ShowCaptionButton = false;
        this.ribbonPageTransfers.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.transfersGroup1,
            this.transfersGroup2,
            this.transfersGroup3});
        this.ribbonPageTransfers.Name = StringTable.Lookup(1680951);
        this.ribbonPageTransfers.Text = StringTable.Lookup(29459);
        this.transfersGroup1.ItemLinks.Add(this.SettingsItem);
        this.transfersGroup1.Name = StringTable.Lookup(1680903);
        this.transfersGroup1.ShowCaptionButton = false;
        this.transfersGroup2.ItemLinks.Add(this.barButtonItem281);
        this.transfersGroup2.ItemLinks.Add(this.barButtonItem282);
        this.transfersGroup2.ItemLinks.Add(this.barButtonItem283);
        this.transfersGroup2.Name = StringTable.Lookup(1680918);
        this.transfersGroup2.ShowCaptionButton = false;
        this.transfersGroup2.Text = StringTable.Lookup(224815);
        this.transfersGroup3.ItemLinks.Add(this.barButtonItem284);
        this.transfersGroup3.ItemLinks.Add(this.barButtonItem285);
        this.transfersGroup3.ItemLinks.Add(this.barButtonItem286);
        this.transfersGroup3.Name = StringTable.Lookup(1680996);
        this.transfersGroup3.ShowCaptionButton = false;
        this.transfersGroup3.Text = StringTable.Lookup(224779);
        this.ribbonPageReports.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.reportsGroup1,
            this.reportsGroup2,
            this.reportsGroup3,
            this.reportsGroup4});
        this.ribbonPageReports.Name = StringTable.Lookup(1681010);
        this.ribbonPageReports.Text = StringTable.Lookup(1687463);
        this.reportsGroup1.ItemLinks.Add(this.barButtonItem207);
        this.reportsGroup1.ItemLinks.Add(this.barButtonItem206);
        this.reportsGroup1.ItemLinks.Add(this.barButtonItem208);
        this.reportsGroup1.ItemLinks.Add(this.barButtonItem209);
        this.reportsGroup1.ItemLinks.Add(this.barButtonItem210);
        this.reportsGroup1.ItemLinks.Add(this.CommandButton01);
        this.reportsGroup1.Name = StringTable.Lookup(1681023);
        this.reportsGroup1.ShowCaptionButton = false;
        this.reportsGroup2.ItemLinks.Add(this.CommandButton02);
        this.reportsGroup2.ItemLinks.Add(this.CommandButton03);
        this.reportsGroup2.ItemLinks.Add(this.CommandButton04);
        this.reportsGroup2.ItemLinks.Add(this.CommandButton05);
        this.reportsGroup2.Name = StringTable.Lookup(1680971);
        this.reportsGroup2.ShowCaptionButton = false;
        this.reportsGroup2.Text = StringTable.Lookup(27241);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton07);
        this.reportsGroup3.ItemLinks.Add(this.CloseItem);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton09);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton10);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton11);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton12);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton13);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton14);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton16);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton15);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton21);
        this.reportsGroup3.ItemLinks.Add(this.CommandButton19);
        this.reportsGroup3.Name = StringTable.Lookup(1680985);
        this.reportsGroup3.ShowCaptionButton = false;
        this.reportsGroup3.Text = StringTable.Lookup(357521);
        this.reportsGroup4.ItemLinks.Add(this.CommandButton17);
        this.reportsGroup4.ItemLinks.Add(this.CommandButton24);
        this.reportsGroup4.ItemLinks.Add(this.CommandButton20);
        this.reportsGroup4.ItemLinks.Add(this.CommandButton22, true);
        this.reportsGroup4.ItemLinks.Add(this.barButtonItem238);
        this.reportsGroup4.ItemLinks.Add(this.CommandButton18, true);
        this.reportsGroup4.ItemLinks.Add(this.CommandButton06);
        this.reportsGroup4.Name = StringTable.Lookup(1681061);
        this.reportsGroup4.ShowCaptionButton = false;
        this.reportsGroup4.Text = StringTable.Lookup(1681653);
        this.ribbonPageSettings.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.settingsGroup1,
            this.settingsGroup2,
            this.settingsGroup3});
        this.ribbonPageSettings.Name = StringTable.Lookup(1681073);
        this.ribbonPageSettings.Text = StringTable.Lookup(1681083);
        this.settingsGroup1.ItemLinks.Add(this.barButtonItem262);
        this.settingsGroup1.ItemLinks.Add(this.barButtonItem265);
        this.settingsGroup1.ItemLinks.Add(this.barButtonItem304, true);
        this.settingsGroup1.ItemLinks.Add(this.barButtonItem267);
        this.settingsGroup1.ItemLinks.Add(this.barButtonItem305, true);
        this.settingsGroup1.ItemLinks.Add(this.barButtonItem269);
        this.settingsGroup1.Name = StringTable.Lookup(1681028);
        this.settingsGroup1.ShowCaptionButton = false;
        this.settingsGroup1.Text = StringTable.Lookup(1681045);
        this.settingsGroup2.ItemLinks.Add(this.barButtonItem258);
        this.settingsGroup2.Name = StringTable.Lookup(1681051);
        this.settingsGroup2.ShowCaptionButton = false;
        this.settingsGroup2.Text = StringTable.Lookup(1681129);
        this.settingsGroup3.ItemLinks.Add(this.barButtonItem328);
        this.settingsGroup3.ItemLinks.Add(this.barButtonItem261);
        this.settingsGroup3.Name = StringTable.Lookup(1681136);
        this.settingsGroup3.ShowCaptionButton = false;
        this.settingsGroup3.Text = StringTable.Lookup(226467);
        this.ribbonPageHelp.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.helpGroup1,
            this.helpGroup2,
            this.helpGroup3});
        this.ribbonPageHelp.Name = StringTable.Lookup(1681149);
        this.ribbonPageHelp.Text = StringTable.Lookup(1681093);
        this.helpGroup1.ItemLinks.Add(this.barButtonItem248);
        this.helpGroup1.ItemLinks.Add(this.barButtonItem249);
        this.helpGroup1.ItemLinks.Add(this.barButtonItem250);
        this.helpGroup1.ItemLinks.Add(this.barButtonItem320, true);
        this.helpGroup1.Name = StringTable.Lookup(1681096);
        this.helpGroup1.ShowCaptionButton = false;
        this.helpGroup2.ItemLinks.Add(this.barCheckItem251);
        this.helpGroup2.ItemLinks.Add(this.barCheckItem252);
        this.helpGroup2.ItemLinks.Add(this.barCheckItem253);
        this.helpGroup2.Name = StringTable.Lookup(1681107);
        this.helpGroup2.ShowCaptionButton = false;
        this.helpGroup2.Text = StringTable.Lookup(1681117);
        this.helpGroup3.ItemLinks.Add(this.barButtonItem318);
        this.helpGroup3.Name = StringTable.Lookup(1681186);
        this.helpGroup3.ShowCaptionButton = false;
        this.ToolTipController.DefaultController.AutoPopDelay = 8500;
        this.ToolTipController.SetAllowHtmlText(this.MainMenu, DevExpress.Utils.DefaultBoolean.Default);
        this.MainMenu.Location = new System.Drawing.Point(0, 0);
        this.MainMenu.Name = StringTable.Lookup(1681205);
        this.MainMenu.Size = new System.Drawing.Size(822, 24);
        this.MainMenu.TabIndex = 16;
        this.MainMenu.Text = StringTable.Lookup(1681205);
        this.MainMenu.Visible = false;
        this.detachedGroup1.Name = StringTable.Lookup(1681214);
        this.detachedGroup1.ShowCaptionButton = false;
        this.detachedGroup2.Name = StringTable.Lookup(1681161);
        this.ToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
        this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
        this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
        this.ClientSize = new System.Drawing.Size(912, 565);
        this.Controls.Add(this.Ribbon);
        this.Controls.Add(this.MainTabs);
        this.Controls.Add(this.StatusBar);
        this.Controls.Add(this.MainMenu);
        this.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Lookup(687344))));
        this.IsMdiContainer = true;
        this.MainMenuStrip = this.MainMenu;
        base.Name = StringTable.Lookup(1681176);
        this.HelpProvider.SetShowHelp(this, true);
        this.Text = StringTable.Lookup(1681248);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.AutoSizeChanged += new System.EventHandler(this.OnItemClicked);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.HandleFormLoad);
        this.MdiChildActivate += new System.EventHandler(this.SyncTabWithActiveChild);
        this.ResizeEnd += new System.EventHandler(this.OnLayoutSpacer);
        this.BackColorChanged += new System.EventHandler(this.RefreshMenuOnActivate);
        this.Enter += new System.EventHandler(this.OnMdiChildChanged);
        this.GotFocus += new System.EventHandler(this.OnMdiChildChanged);
        this.Move += new System.EventHandler(this.OnResizeSpacer);
        ((System.ComponentModel.ISupportInitialize)(this.CommonData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SmallImages)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LargeImages)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BarController.Controller)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    private DevExpress.XtraBars.BarButtonItem bbiNew;
    private DevExpress.XtraBars.BarButtonItem bbiEdit;
    private DevExpress.XtraBars.BarButtonItem bbiSave;
    private DevExpress.XtraBars.BarButtonItem bbiCancel;
    private DevExpress.XtraBars.BarButtonItem bbiPrint;
    private DevExpress.XtraBars.BarButtonItem bbiExit;
    private DevExpress.XtraBars.BarButtonItem bbiNewTransaction;
    private DevExpress.XtraBars.BarButtonItem bbiCopyTransaction;
    private DevExpress.XtraBars.BarButtonItem bbiAddNew;
    private DevExpress.XtraBars.BarButtonItem bbiBrowseTransaction;
    private DevExpress.XtraBars.BarButtonItem bbiCommonBrowserFirst;
    private DevExpress.XtraBars.BarButtonItem bbiCommonBrowserPrev;
    private DevExpress.XtraBars.BarButtonItem bbiCommonBrowserNext;
    private DevExpress.XtraBars.BarButtonItem bbiCommonBrowserLast;
    private DevExpress.XtraBars.BarButtonItem bbiDebitNote;
    private DevExpress.XtraBars.BarButtonItem bbiCreditNote;
    private DevExpress.XtraBars.BarCheckItem bbiCash;
    private DevExpress.XtraBars.BarCheckItem bbiQues;
    private DevExpress.XtraBars.BarButtonItem bbiPrevFailure;
    private DevExpress.XtraBars.BarButtonItem bbiUpdDashboard;
    private DevExpress.XtraBars.BarButtonItem bbiOptions;
    private DevExpress.XtraBars.BarButtonItem bbiChangePW;
    private DevExpress.XtraBars.BarButtonItem bbiSwitchAccount;
    private DevExpress.XtraBars.BarButtonItem bbiAppVenderInfo;
    private DevExpress.XtraBars.BarButtonItem bbiCommValueList;
    private DevExpress.XtraBars.BarButtonItem bbiCommObjectList;
    private DevExpress.XtraBars.BarButtonItem bbiCommAuditList;
    private DevExpress.XtraBars.BarButtonItem bbi_AppHelpContents;
    private DevExpress.XtraBars.BarButtonItem bbi_AppOpenManual;
    private DevExpress.XtraBars.BarButtonItem bbi_AppSetPassword;
    private DevExpress.XtraBars.BarButtonItem bbi_AppRemovePassword;
    private DevExpress.XtraBars.BarButtonItem barButtonItem63;
    private DevExpress.XtraBars.BarButtonItem barButtonItem64;
    private DevExpress.XtraBars.BarButtonItem barButtonItem65;
    private DevExpress.XtraBars.BarButtonItem barButtonItem66;
    private DevExpress.XtraBars.BarButtonItem barButtonItem67;
    private DevExpress.XtraBars.BarButtonItem barButtonItem68;
    private DevExpress.XtraBars.BarButtonItem barButtonItem69;
    private DevExpress.XtraBars.BarButtonItem barButtonItem70;
    private DevExpress.XtraBars.BarButtonItem barButtonItem71;
    private DevExpress.XtraBars.BarButtonItem barButtonItem72;
    private DevExpress.XtraBars.BarButtonItem barButtonItem77;
    private DevExpress.XtraBars.BarButtonItem barButtonItem81;
    private DevExpress.XtraBars.BarButtonItem barButtonItem82;
    private DevExpress.XtraBars.BarButtonItem barButtonItem83;
    private DevExpress.XtraBars.BarButtonItem barButtonItem84;
    private DevExpress.XtraBars.BarButtonItem barButtonItem86;
    private DevExpress.XtraBars.BarButtonItem barButtonItem87;
    private DevExpress.XtraBars.BarButtonItem barButtonItem88;
    private DevExpress.XtraBars.BarButtonItem barButtonItem89;
    private DevExpress.XtraBars.BarButtonItem barButtonItem90;
    private DevExpress.XtraBars.BarButtonItem barButtonItem91;
    private DevExpress.XtraBars.BarButtonItem barButtonItem92;
    private DevExpress.XtraBars.BarButtonItem barButtonItem93;
    private DevExpress.XtraBars.BarButtonItem barButtonItem94;
    private DevExpress.XtraBars.BarButtonItem barButtonItem95;
    private DevExpress.XtraBars.BarButtonItem barButtonItem96;
    private DevExpress.XtraBars.BarButtonItem barButtonItem97;
    private DevExpress.XtraBars.BarButtonItem barButtonItem98;
    private DevExpress.XtraBars.BarButtonItem barButtonItem99;
    private DevExpress.XtraBars.BarButtonItem barButtonItem100;
    private DevExpress.XtraBars.BarButtonItem barButtonItem101;
    private DevExpress.XtraBars.BarButtonItem barButtonItem111;
    private DevExpress.XtraBars.BarButtonItem barButtonItem112;
    private DevExpress.XtraBars.BarButtonItem barButtonItem113;
    private DevExpress.XtraBars.BarButtonItem barButtonItem114;
    private DevExpress.XtraBars.BarButtonItem barButtonItem115;
    private DevExpress.XtraBars.BarButtonItem barButtonItem117;
    private DevExpress.XtraBars.BarButtonItem barButtonItem118;
    private DevExpress.XtraBars.BarButtonItem barButtonItem119;
    private DevExpress.XtraBars.BarButtonItem barButtonItem120;
    private DevExpress.XtraBars.BarButtonItem barButtonItem121;
    private DevExpress.XtraBars.BarButtonItem barButtonItem122;
    private DevExpress.XtraBars.BarButtonItem barButtonItem123;
    private DevExpress.XtraBars.BarButtonItem barButtonItem125;
    private DevExpress.XtraBars.BarButtonItem barButtonItem126;
    private DevExpress.XtraBars.BarButtonItem barButtonItem128;
    private DevExpress.XtraBars.BarButtonItem barButtonItem129;
    private DevExpress.XtraBars.BarButtonItem barButtonItem130;
    private DevExpress.XtraBars.BarButtonItem barButtonItem131;
    private DevExpress.XtraBars.BarButtonItem barButtonItem132;
    private DevExpress.XtraBars.BarButtonItem barButtonItem135;
    private DevExpress.XtraBars.BarButtonItem barButtonItem136;
    private DevExpress.XtraBars.BarButtonItem barButtonItem138;
    private DevExpress.XtraBars.BarButtonItem barButtonItem139;
    private DevExpress.XtraBars.BarButtonItem barButtonItem140;
    private DevExpress.XtraBars.BarButtonItem barButtonItem164;
    private DevExpress.XtraBars.BarButtonItem barButtonItem165;
    private DevExpress.XtraBars.BarButtonItem barButtonItem167;
    private DevExpress.XtraBars.BarButtonItem barButtonItem168;
    private DevExpress.XtraBars.BarButtonItem barButtonItem173;
    private DevExpress.XtraBars.BarButtonItem barButtonItem174;
    private DevExpress.XtraBars.BarButtonItem barButtonItem176;
    private DevExpress.XtraBars.BarButtonItem barButtonItem177;
    private DevExpress.XtraBars.BarButtonItem barButtonItem178;
    private DevExpress.XtraBars.BarButtonItem barButtonItem181;
    private DevExpress.XtraBars.BarButtonItem barButtonItem184;
    private DevExpress.XtraBars.BarButtonItem barButtonItem185;
    private DevExpress.XtraBars.BarButtonItem barButtonItem186;
    private DevExpress.XtraBars.BarButtonItem barButtonItem187;
    private DevExpress.XtraBars.BarButtonItem barButtonItem188;
    private DevExpress.XtraBars.BarButtonItem barButtonItem190;
    private DevExpress.XtraBars.BarButtonItem barButtonItem192;
    private DevExpress.XtraBars.BarButtonItem barButtonItem193;
    private DevExpress.XtraBars.BarButtonItem barButtonItem195;
    private DevExpress.XtraBars.BarButtonItem barButtonItem206;
    private DevExpress.XtraBars.BarButtonItem barButtonItem207;
    private DevExpress.XtraBars.BarButtonItem barButtonItem208;
    private DevExpress.XtraBars.BarButtonItem barButtonItem209;
    private DevExpress.XtraBars.BarButtonItem barButtonItem210;
    private DevExpress.XtraBars.BarButtonItem barButtonItem238;
    private DevExpress.XtraBars.BarButtonItem barButtonItem248;
    private DevExpress.XtraBars.BarButtonItem barButtonItem249;
    private DevExpress.XtraBars.BarButtonItem barButtonItem250;
    private DevExpress.XtraBars.BarCheckItem barCheckItem251;
    private DevExpress.XtraBars.BarCheckItem barCheckItem252;
    private DevExpress.XtraBars.BarCheckItem barCheckItem253;
    private DevExpress.XtraBars.BarButtonItem barButtonItem258;
    private DevExpress.XtraBars.BarButtonItem barButtonItem261;
    private DevExpress.XtraBars.BarButtonItem barButtonItem262;
    private DevExpress.XtraBars.BarButtonItem barButtonItem265;
    private DevExpress.XtraBars.BarButtonItem barButtonItem267;
    private DevExpress.XtraBars.BarButtonItem barButtonItem269;
    private DevExpress.XtraBars.BarButtonItem barButtonItem281;
    private DevExpress.XtraBars.BarButtonItem barButtonItem282;
    private DevExpress.XtraBars.BarButtonItem barButtonItem283;
    private DevExpress.XtraBars.BarButtonItem barButtonItem284;
    private DevExpress.XtraBars.BarButtonItem barButtonItem285;
    private DevExpress.XtraBars.BarButtonItem barButtonItem286;
    private DevExpress.XtraBars.BarButtonItem barButtonItem288;
    private DevExpress.XtraBars.BarButtonItem barButtonItem304;
    private DevExpress.XtraBars.BarButtonItem barButtonItem305;
    private DevExpress.XtraBars.BarSubItem barSubItem306;
    private DevExpress.XtraBars.BarButtonItem barButtonItem339;
    private DevExpress.XtraBars.BarSubItem barSubItem307;
    private DevExpress.XtraBars.BarButtonItem barButtonItem340;
    private DevExpress.XtraBars.BarSubItem barSubItem308;
    private DevExpress.XtraBars.BarSubItem barSubItem309;
    private DevExpress.XtraBars.BarSubItem barSubItem310;
    private DevExpress.XtraBars.BarButtonItem barButtonItem311;
    private DevExpress.XtraBars.BarButtonItem barButtonItem312;
    private DevExpress.XtraBars.BarButtonItem barButtonItem314;
    private DevExpress.XtraBars.BarButtonItem barButtonItem315;
    private DevExpress.XtraBars.BarSubItem barSubItem316;
    private DevExpress.XtraBars.BarButtonItem barButtonItem317;
    private DevExpress.XtraBars.BarButtonItem barButtonItem318;
    private DevExpress.XtraBars.BarButtonItem barButtonItem319;
    private DevExpress.XtraBars.BarButtonItem barButtonItem320;
    private DevExpress.XtraBars.BarButtonItem barButtonItem321;
    private DevExpress.XtraBars.BarButtonItem barButtonItem323;
    private DevExpress.XtraBars.BarButtonItem barButtonItem324;
    private DevExpress.XtraBars.BarButtonItem barButtonItem325;
    private DevExpress.XtraBars.BarButtonItem barButtonItem326;
    private DevExpress.XtraBars.BarButtonItem barButtonItem328;
    private DevExpress.XtraBars.BarButtonItem barButtonItem330;
    private DevExpress.XtraBars.BarButtonItem barButtonItem331;
    private DevExpress.XtraBars.BarButtonItem barButtonItem332;
    private DevExpress.XtraBars.BarButtonItem barButtonItem333;
    private DevExpress.XtraBars.BarButtonItem barButtonItem334;
    private DevExpress.XtraBars.BarButtonItem barButtonItem335;
    private DevExpress.XtraBars.BarButtonItem barButtonItem336;
    private DevExpress.XtraBars.BarButtonItem barButtonItem337;
    private DevExpress.XtraBars.BarButtonItem barButtonItem341;
    private DevExpress.XtraBars.BarStaticItem barStaticItem342;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonHome;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup homeGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup homeGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup homeGroup3;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup homeGroup4;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup homeGroup5;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTransactions;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup transactionsGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup transactionsGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup transactionsGroup3;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup transactionsGroup5;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageBrowsers;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup browsersGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup browsersGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup browsersGroup3;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup browsersGroup4;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup browsersGroup5;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup page1Group1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup page1Group2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup page1Group3;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup page1Group5;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageProcess;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup processGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup processGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup processGroup4;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTransfers;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup transfersGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup transfersGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup transfersGroup3;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageReports;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup reportsGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup reportsGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup reportsGroup3;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup reportsGroup4;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageSettings;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup settingsGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup settingsGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup settingsGroup3;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHelp;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpGroup2;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup helpGroup3;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup detachedGroup1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup detachedGroup2;
}
