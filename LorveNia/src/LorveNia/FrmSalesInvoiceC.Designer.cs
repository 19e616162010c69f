using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
namespace LorveNia
{
	public partial class FrmSalesInvoiceC : MDIForm
	{
        /// <summary>
        /// Builds every control, data view and dataset of the form, binds the header fields to the
        /// Sales rows and the item grids to the detail rows, and wires each handler. Each field is
        /// assigned only here, so anything that touches a field before this method has run sees
        /// null. The method keeps a fixed shape: create every object, call BeginInit or
        /// SuspendLayout on each, set properties, then call EndInit and ResumeLayout in the same
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            // Components that are not controls, such as the two context menus created at 51 and
            // 82, are registered with this container. Disposing the container disposes them.
            // Controls are disposed through the Controls tree instead.
            this.apa = new System.ComponentModel.Container();
            // This level node is a local because it is needed only until it is added to ahg's
            // LevelTree at 483. After that the grid holds it, so no field keeps a reference.
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            // Images, the form icon and the preview workbook state are looked up by key in the
            // resources compiled for FrmSalesInvoiceC. GetObject returns null for a key that is
            // missing or renamed, so a button or picture then shows no image and no error is
            // raised.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesInvoiceC));
            // Every field is created before any property is set, because the settings below
            // cross-reference one another: views name their grid, columns name their editors, and
            // bindings name their views. If a creation is moved below its first use, the result is
            // either a NullReferenceException or a link that silently stays null.
            this.ahh = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ahi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahg = new DevExpress.XtraGrid.GridControl();
            this.agf = new System.Data.DataView();
            // Typed dataset that holds the Sales, SalesDetail, inventory, serial and history
            // tables. Most DataViews below take their Table from it, so it must exist before any
            // of those assignments run.
            this.aeo = new LorveNia.dsInventory();
            this.ahl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ahm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aht = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ahw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahx = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ahy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ahz = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            // zt lists the SalesDetail rows and is the data source of both item grids: gcSalesDetail on the
            // Description tab and aji on the Details tab. The two tabs therefore show and edit the
            // very same DataRows, and a change made on one tab is already present on the other.
            this.zt = new System.Data.DataView();
            this.adt = new System.Windows.Forms.HelpProvider();
            this.adu = new System.Windows.Forms.TabControl();
            this.adv = new System.Windows.Forms.TabPage();
            this.adx = new LorveNia.AccPanel();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.aoj = new LorveNia.ButtonEdit();
            // Passing the container ties this menu's disposal to apa. The menu is shared by aoj
            // and aed, so its handlers can run for either box. ContextMenuStrip.SourceControl
            // tells which control opened it.
            this.ali = new System.Windows.Forms.ContextMenuStrip(this.apa);
            this.mnuLastNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMissingNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeNumber = new System.Windows.Forms.ToolStripMenuItem();
            // aek lists the Sales rows, and every header field on the form binds through it. All
            // of those fields show the row at aek's current position and move together when that
            // position changes.
            this.aek = new System.Data.DataView();
            this.ady = new System.Windows.Forms.Label();
            this.cmbCustomer = new LorveNia.bk();
            this.ael = new System.Data.DataView();
            this.aee = new LorveNia.dsCommon();
            this.aec = new System.Windows.Forms.Label();
            this.agi = new System.Windows.Forms.ListBox();
            this.aeb = new System.Windows.Forms.Label();
            this.agt = new System.Windows.Forms.DateTimePicker();
            this.aed = new System.Windows.Forms.TextBox();
            this.ago = new System.Windows.Forms.Button();
            this.aea = new System.Windows.Forms.Label();
            this.ags = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.agl = new System.Windows.Forms.Button();
            this.adz = new System.Windows.Forms.Label();
            this.agr = new System.Windows.Forms.Label();
            this.aeq = new System.Windows.Forms.CheckBox();
            this.agj = new System.Windows.Forms.CheckBox();
            this.afu = new System.Windows.Forms.DateTimePicker();
            this.agq = new System.Windows.Forms.Label();
            this.agp = new System.Windows.Forms.TextBox();
            this.afv = new System.Windows.Forms.DateTimePicker();
            this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            this.aif = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gcSalesDetail = new DevExpress.XtraGrid.GridControl();
            // Created with the container for the same reason as ali at 51. It holds only the
            // Delete Row item for the detail grid gcSalesDetail.
            this.aog = new System.Windows.Forms.ContextMenuStrip(this.apa);
            this.aoh = new System.Windows.Forms.ToolStripMenuItem();
            this.gvSalesDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.aii = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aij = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aik = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ala = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aim = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aio = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.aip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aiq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.air = new DevExpress.XtraGrid.Columns.GridColumn();
            this.alb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ais = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ait = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.aiu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aiv = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.aiw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aix = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.aiy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aiz = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.aja = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajb = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ajc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajd = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ajf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.akl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.akm = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.akn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aje = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.aoc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.anz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajh = new DevExpress.XtraTab.XtraTabPage();
            this.aji = new DevExpress.XtraGrid.GridControl();
            this.ajj = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ajk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajm = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ajn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ajp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajq = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ajr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajs = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ajt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aju = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ajv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajw = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ajx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ajy = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ajz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.akb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.akc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.akd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ake = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.akf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.akg = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.akh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aki = new DevExpress.XtraGrid.Columns.GridColumn();
            this.akj = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ako = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aka = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.aoe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aof = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.aon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.aox = new System.Windows.Forms.TextBox();
            this.aoy = new System.Windows.Forms.Label();
            this.aol = new System.Windows.Forms.DateTimePicker();
            this.aok = new System.Windows.Forms.DateTimePicker();
            this.anl = new System.Windows.Forms.TextBox();
            this.anm = new System.Windows.Forms.Label();
            this.ann = new System.Windows.Forms.Label();
            this.ano = new System.Windows.Forms.Label();
            this.anp = new System.Windows.Forms.Label();
            this.anq = new System.Windows.Forms.TextBox();
            this.anr = new System.Windows.Forms.Label();
            this.ans = new System.Windows.Forms.Label();
            this.ant = new System.Windows.Forms.Label();
            this.anu = new System.Windows.Forms.Label();
            this.anv = new System.Windows.Forms.ComboBox();
            this.anw = new System.Windows.Forms.ComboBox();
            this.anx = new System.Windows.Forms.TextBox();
            this.any = new System.Windows.Forms.TextBox();
            this.aeg = new System.Windows.Forms.Label();
            this.alh = new System.Windows.Forms.TextBox();
            this.aef = new System.Windows.Forms.Label();
            this.alg = new System.Windows.Forms.Button();
            this.aeh = new System.Windows.Forms.Label();
            this.alc = new System.Windows.Forms.TextBox();
            this.aei = new System.Windows.Forms.Label();
            this.ald = new System.Windows.Forms.ComboBox();
            this.afx = new System.Windows.Forms.ComboBox();
            this.aic = new System.Windows.Forms.TextBox();
            this.aib = new System.Windows.Forms.TextBox();
            this.aid = new System.Windows.Forms.TextBox();
            this.aie = new System.Windows.Forms.TextBox();
            this.agm = new LorveNia.AccPanel();
            this.amz = new DevExpress.XtraGrid.GridControl();
            this.afy = new System.Data.DataView();
            this.ana = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.anb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.anc = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.akz = new System.Data.DataView();
            this.ane = new DevExpress.XtraGrid.Columns.GridColumn();
            this.anf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.anh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ani = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.anj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.serialEditButton = new System.Windows.Forms.Button();
            this.amy = new System.Windows.Forms.Button();
            this.amw = new System.Windows.Forms.TextBox();
            this.agu = new LorveNia.AccPanel();
            this.akp = new DevExpress.XtraGrid.GridControl();
            this.agw = new System.Data.DataView();
            this.akq = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.akr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aks = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.akt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aku = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.akv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.akw = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.akx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aky = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.agv = new System.Windows.Forms.Button();
            this.adw = new System.Windows.Forms.TabPage();
            this.aft = new System.Windows.Forms.Label();
            this.afi = new System.Windows.Forms.TextBox();
            this.aer = new System.Windows.Forms.GroupBox();
            this.aos = new System.Windows.Forms.TextBox();
            this.aot = new System.Windows.Forms.TextBox();
            this.aob = new System.Windows.Forms.TextBox();
            this.agh = new System.Windows.Forms.Label();
            this.agg = new System.Windows.Forms.ComboBox();
            this.afh = new System.Windows.Forms.TextBox();
            this.afg = new System.Windows.Forms.TextBox();
            this.aff = new System.Windows.Forms.TextBox();
            this.afe = new System.Windows.Forms.TextBox();
            this.afd = new System.Windows.Forms.TextBox();
            this.afc = new System.Windows.Forms.TextBox();
            this.afb = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ale = new System.Windows.Forms.Label();
            this.alf = new System.Windows.Forms.ComboBox();
            this.agc = new System.Windows.Forms.TextBox();
            this.agb = new System.Windows.Forms.Label();
            this.aga = new System.Windows.Forms.ComboBox();
            this.afs = new System.Windows.Forms.Label();
            this.afr = new System.Windows.Forms.Label();
            this.afq = new System.Windows.Forms.Label();
            this.afp = new System.Windows.Forms.Label();
            this.afo = new System.Windows.Forms.Label();
            this.afn = new System.Windows.Forms.Label();
            this.afm = new System.Windows.Forms.Label();
            this.afl = new System.Windows.Forms.Label();
            this.afk = new System.Windows.Forms.Label();
            this.afj = new System.Windows.Forms.Label();
            this.agd = new System.Windows.Forms.ComboBox();
            this.afa = new System.Windows.Forms.ComboBox();
            this.aez = new System.Windows.Forms.ComboBox();
            this.aey = new System.Windows.Forms.TextBox();
            this.aex = new System.Windows.Forms.TextBox();
            this.aew = new System.Windows.Forms.TextBox();
            this.aev = new System.Windows.Forms.TextBox();
            this.aeu = new System.Windows.Forms.TextBox();
            this.aet = new System.Windows.Forms.TextBox();
            this.aes = new System.Windows.Forms.TextBox();
            this.age = new System.Windows.Forms.TabPage();
            this.ahc = new DevExpress.XtraEditors.SplitContainerControl();
            this.ahd = new System.Windows.Forms.Button();
            this.ahe = new System.Windows.Forms.ComboBox();
            this.ahf = new System.Windows.Forms.ComboBox();
            this.alk = new System.Windows.Forms.TabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.alm = new System.Windows.Forms.DateTimePicker();
            this.aln = new System.Windows.Forms.Label();
            this.alo = new System.Windows.Forms.DateTimePicker();
            this.alp = new System.Windows.Forms.Label();
            this.alq = new System.Windows.Forms.Button();
            this.alr = new DevExpress.XtraGrid.GridControl();
            this.amp = new System.Data.DataView();
            this.als = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.alt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.alu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.alv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.alw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.alx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.alz = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ame = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ami = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amj = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.amk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aml = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ams = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aov = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.amt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aow = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.aoo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aop = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aoq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aou = new DevExpress.XtraGrid.Columns.GridColumn();
            this.all = new System.Windows.Forms.TabPage();
            this.amm = new SpreadsheetGear.Windows.Forms.WorkbookView();
            this.amn = new LorveNia.AccPanel();
            this.amo = new System.Windows.Forms.Button();
            this.aha = new System.Data.DataView();
            this.agk = new System.Data.DataView();
            this.aej = new System.Data.DataView();
            this.aem = new System.Data.DataView();
            this.aen = new System.Data.DataView();
            this.aep = new System.Data.DataView();
            this.afw = new System.Data.DataView();
            this.afz = new System.Data.DataView();
            this.agn = new System.Data.DataView();
            this.agx = new System.Data.DataView();
            this.agz = new LorveNia.dsInventoryR();
            this.agy = new System.Data.DataView();
            this.ahb = new System.Data.DataView();
            this.aia = new System.Data.DataView();
            this.amu = new System.Data.DataView();
            this.amv = new System.Data.DataView();
            this.aod = new System.Data.DataView();
            this.aoz = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ahh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zt)).BeginInit();
            // The ISupportInitialize calls above make grids, editors, DataViews and datasets hold
            // back work until their EndInit. That work includes loading data and applying Sort and
            // RowFilter, so the properties below can be set in any order. SuspendLayout here and
            // on each container stops a layout pass from running after every child is added or
            // resized.
            this.adu.SuspendLayout();
            this.adv.SuspendLayout();
            this.adx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            this.ali.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ael)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
            this.splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aif)).BeginInit();
            this.aif.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalesDetail)).BeginInit();
            this.aog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aiq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aiz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aje.VistaTimeProperties)).BeginInit();
            this.ajh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aju)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aka.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aof)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.agm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.anc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.anf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ani)).BeginInit();
            this.agu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.akp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.akw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aky)).BeginInit();
            this.adw.SuspendLayout();
            this.aer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.age.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ahc)).BeginInit();
            this.ahc.SuspendLayout();
            this.alk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.als)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aow)).BeginInit();
            this.all.SuspendLayout();
            this.amn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aej)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aoz)).BeginInit();
            // The form's own layout is suspended last and resumed last, at 3998. Docking and
            // anchoring are then worked out once, over the finished control tree.
            this.SuspendLayout();
            // 
            // ahh
            // 
            this.ahh.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ahi,
            this.ahj,
            this.ahk});
            // A view must name its GridControl as well as being listed in the grid's
            // ViewCollection at 494. A view that is not tied to its grid cannot serve as the level
            // template at 481.
            this.ahh.GridControl = this.ahg;
            this.ahh.Name = "SalesDetailR";
            // Detail rows are display only. With Editable false no cell editor opens, whatever the
            // DataView beneath would allow.
            this.ahh.OptionsBehavior.Editable = false;
            this.ahh.OptionsView.ShowGroupPanel = false;
            // 
            // ahi
            // 
            this.ahi.Caption = "Description";
            // FieldName must match a column of the rows shown by this view exactly. If the name is
            // misspelt, the column stays blank and no error is raised.
            this.ahi.FieldName = "Description";
            // A column's Name only has to be unique within its own view. That is why names such as
            // "Total" and "Quantity" are reused in ahh, ahl and gvSalesDetail, which each have their own
            // column collection.
            this.ahi.Name = "Description";
            this.ahi.Visible = true;
            this.ahi.VisibleIndex = 0;
            this.ahi.Width = 175;
            // 
            // ahj
            // 
            this.ahj.Caption = "Quantity";
            // A Numeric FormatType with no FormatString uses the default numeric formatting of the
            // current thread culture, not the dataset's Locale.
            this.ahj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahj.FieldName = "Quantity";
            this.ahj.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ahj.Name = "Quantity";
            this.ahj.Visible = true;
            this.ahj.VisibleIndex = 1;
            // 
            // ahk
            // 
            this.ahk.Caption = "Total";
            this.ahk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahk.FieldName = "Total";
            this.ahk.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ahk.Name = "Total";
            this.ahk.Visible = true;
            this.ahk.VisibleIndex = 2;
            // 
            // ahg
            // 
            this.ahg.DataSource = this.agf;
            // This grid shows agf, the InventoryR rows sorted by ItemCode. The combos ahe and ahf
            // at 3284 and 3296 read the same DataView.
            this.ahg.Dock = System.Windows.Forms.DockStyle.Fill;
            // ahh becomes the template used for detail rows reached through the named relation.
            // RelationName must equal the name of a DataRelation exposed by the table of the
            // master rows. If no relation matches, an expanded row has no detail rows to show.
            gridLevelNode1.LevelTemplate = this.ahh;
            gridLevelNode1.RelationName = "Sales_SalesDetailR";
            this.ahg.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.ahg.Location = new System.Drawing.Point(0, 0);
            // MainView is the top-level view of the grid. It must also appear in ViewCollection,
            // which is done at 494.
            this.ahg.MainView = this.ahl;
            this.ahg.Name = "InvR";
            // The three tax-group lookups are held by this grid so that the columns ahu, ahw and
            // ahy of ahl can use them as their ColumnEdit.
            this.ahg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ahv,
            this.ahx,
            this.ahz});
            this.ahg.Size = new System.Drawing.Size(694, 384);
            this.ahg.TabIndex = 0;
            this.ahg.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ahl,
            this.ahh});
            // DoubleClick is raised for the whole grid control, including headers and empty space,
            // and its arguments carry no row. The row that was hit has to be found from the cursor
            // position.
            this.ahg.DoubleClick += new System.EventHandler(this.apr);
            // 
            // agf
            // 
            this.agf.AllowDelete = false;
            // With AllowDelete and AllowEdit false, deleting or editing a row through this
            // DataView throws a DataException. Adding rows is still permitted, because AllowNew
            // keeps its default value.
            this.agf.AllowEdit = false;
            // The sort is applied at EndInit. Rows are then ordered by ItemCode in ahg and in both
            // combos that share this view.
            this.agf.Sort = "ItemCode";
            this.agf.Table = this.aeo.InventoryR;
            // 
            // aeo
            // 
            this.aeo.DataSetName = "dsInventory";
            // The dataset's Locale governs string comparison in its Sort, RowFilter and Select.
            // en-US here differs from the th-TH of agz at 3818, so the same strings can sort and
            // compare differently in the two datasets.
            this.aeo.Locale = new System.Globalization.CultureInfo("en-US");
            // IncludeSchema writes the full schema along with the data when the dataset is
            // serialized.
            this.aeo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ahl
            // 
            this.ahl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ahm,
            this.ahn,
            this.aho,
            this.ahp,
            this.ahq,
            this.ahr,
            this.ahs,
            this.aht,
            this.ahu,
            this.ahw,
            this.ahy});
            // ahl is the top-level view of ahg. Its rows come from agf, and detail rows open
            // through the level set up at 481.
            this.ahl.GridControl = this.ahg;
            // Group footers appear only after the user groups by a column. VisibleAlways keeps
            // them shown whether a group row is expanded or collapsed.
            this.ahl.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            // Each group summary names the field it sums and, as its third argument, the column
            // under which the result is printed in the group footer. The GrossP format prints a
            // sum of 1234.5 as "$ 1,234.50" and a sum of 0.5 as "$ .50", because a "#" before the
            // decimal point drops a lone zero.
            this.ahl.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", this.aho, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", this.ahp, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", this.ahq, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GrossP", this.ahr, "$ {0:#,#.00}")});
            this.ahl.Name = "InventoryR";
            this.ahl.OptionsBehavior.Editable = false;
            // ShowDetailTabs false hides the tab strip above an expanded detail area. With a
            // single relation level there would be only one tab anyway.
            this.ahl.OptionsDetail.ShowDetailTabs = false;
            // PopupMenuShowing lets gvItemList_PopupMenuShowing change or suppress the grid's own context menu before it
            // opens.
            this.ahl.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvItemList_PopupMenuShowing);
            // 
            // ahm
            // 
            this.ahm.Caption = "Code";
            // The column captioned Code reads InventoryKey, while the view underneath is sorted by
            // ItemCode at 503. The order of the rows therefore does not follow this column.
            this.ahm.FieldName = "InventoryKey";
            this.ahm.Name = "Code";
            this.ahm.Visible = true;
            this.ahm.VisibleIndex = 0;
            // 
            // ahn
            // 
            this.ahn.Caption = "Name";
            this.ahn.FieldName = "Name";
            this.ahn.Name = "Name";
            this.ahn.Visible = true;
            this.ahn.VisibleIndex = 1;
            this.ahn.Width = 175;
            // 
            // aho
            // 
            this.aho.Caption = "Total";
            this.aho.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.aho.FieldName = "Total";
            this.aho.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.aho.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.aho.Name = "Total";
            this.aho.Visible = true;
            this.aho.VisibleIndex = 2;
            // 
            // ahp
            // 
            this.ahp.Caption = "Qty Sold";
            this.ahp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahp.FieldName = "Quantity";
            this.ahp.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahp.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ahp.Name = "Quantity";
            this.ahp.Visible = true;
            this.ahp.VisibleIndex = 3;
            // 
            // ahq
            // 
            this.ahq.Caption = "Amount";
            this.ahq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahq.FieldName = "Amount";
            this.ahq.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahq.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ahq.Name = "Amount";
            this.ahq.Visible = true;
            this.ahq.VisibleIndex = 4;
            // 
            // ahr
            // 
            this.ahr.Caption = "Gross P (%)";
            // In "###,##.00" the comma only switches on digit grouping, and its position among the
            // "#" signs is ignored. 1234567.891 prints as "1,234,567.89". A value of 0 prints as
            // ".00", because no "0" placeholder stands before the decimal point.
            this.ahr.DisplayFormat.FormatString = "###,##.00";
            this.ahr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahr.FieldName = "GrossP";
            this.ahr.GroupFormat.FormatString = "###,##.00";
            this.ahr.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahr.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ahr.Name = "GrossP";
            // ShowInCustomizationForm false keeps this column out of the customization form. Once
            // the column is hidden, the user cannot bring it back from there.
            this.ahr.OptionsColumn.ShowInCustomizationForm = false;
            this.ahr.Visible = true;
            this.ahr.VisibleIndex = 5;
            // 
            // ahs
            // 
            this.ahs.Caption = "Net P (%)";
            this.ahs.DisplayFormat.FormatString = "###,##.00";
            this.ahs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahs.FieldName = "NetP";
            this.ahs.GroupFormat.FormatString = "###,##.00";
            this.ahs.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ahs.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ahs.Name = "NetP";
            this.ahs.OptionsColumn.ShowInCustomizationForm = false;
            this.ahs.Visible = true;
            this.ahs.VisibleIndex = 6;
            // 
            // aht
            // 
            this.aht.Caption = "Amount/Quantity";
            this.aht.DisplayFormat.FormatString = "c";
            this.aht.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.aht.FieldName = "AmountPerQty";
            this.aht.Name = "AmountPerQty";
            this.aht.Visible = true;
            this.aht.VisibleIndex = 7;
            // 
            // ahu
            // 
            this.ahu.Caption = "Tax Group";
            // ColumnEdit replaces the default text editor. In this non-editable view the lookup
            // only translates the stored TaxGroupKey into a Description for display.
            this.ahu.ColumnEdit = this.ahv;
            this.ahu.FieldName = "TaxGroupKey";
            this.ahu.Name = "TaxGroupKey";
            this.ahu.Visible = true;
            this.ahu.VisibleIndex = 8;
            // 
            // ahv
            // 
            this.ahv.AutoHeight = false;
            // The Combo button only draws the drop-down arrow. The list it opens comes from the
            // lookup's DataSource.
            this.ahv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // DisplayMember and ValueMember name columns of the lookup's own list, not of the grid
            // rows. No DataSource is set on these three lookups in this method, so they have no
            // rows to translate keys with until one is assigned.
            this.ahv.DisplayMember = "Description";
            this.ahv.Name = "ahv";
            // NullText "" shows a null key as an empty cell instead of the editor's default
            // placeholder text.
            this.ahv.NullText = "";
            this.ahv.ValueMember = "TaxGroupKey";
            // 
            // ahw
            // 
            this.ahw.Caption = "Tax Group 2";
            this.ahw.ColumnEdit = this.ahx;
            this.ahw.FieldName = "TaxGroupKey2";
            this.ahw.Name = "TaxGroupKey2";
            this.ahw.Visible = true;
            this.ahw.VisibleIndex = 9;
            // 
            // ahx
            // 
            this.ahx.AutoHeight = false;
            this.ahx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ahx.DisplayMember = "Description";
            this.ahx.Name = "ahx";
            this.ahx.NullText = "";
            this.ahx.ValueMember = "TaxGroupKey";
            // 
            // ahy
            // 
            this.ahy.Caption = "Tax Group 3";
            this.ahy.ColumnEdit = this.ahz;
            this.ahy.FieldName = "TaxGroupKey3";
            this.ahy.Name = "TaxGroupKey3";
            this.ahy.Visible = true;
            this.ahy.VisibleIndex = 10;
            // 
            // ahz
            // 
            this.ahz.AutoHeight = false;
            this.ahz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ahz.DisplayMember = "Description";
            this.ahz.Name = "ahz";
            this.ahz.NullText = "";
            this.ahz.ValueMember = "TaxGroupKey";
            // 
            // zt
            // 
            this.zt.Table = this.aeo.SalesDetail;
            // 
            // adu
            // 
            this.adu.Controls.Add(this.adv);
            // The order of these Add calls is the order of the tabs from left to right.
            // SelectedIndex 0 at 697 opens the form on adv, the Sales Details page.
            this.adu.Controls.Add(this.adw);
            this.adu.Controls.Add(this.age);
            this.adu.Controls.Add(this.alk);
            this.adu.Controls.Add(this.all);
            this.adu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adu.Location = new System.Drawing.Point(0, 0);
            this.adu.Name = "bookingTabControl";
            this.adu.SelectedIndex = 0;
            this.adu.Size = new System.Drawing.Size(702, 464);
            this.adu.TabIndex = 0;
            // TabStop false keeps keyboard focus out of the tab strip, so pressing Tab never lands
            // on the page headers.
            this.adu.TabStop = false;
            // TabControl.Click is raised by clicks on the tab headers. Switching pages by
            // keyboard, or by setting SelectedIndex in code, does not raise it, so tabMain_Click does not
            // run in those cases.
            this.adu.Click += new System.EventHandler(this.tabMain_Click);
            // 
            // adv
            // 
            this.adv.BackColor = System.Drawing.SystemColors.ControlLightLight;
            // adx, agm and agu are all docked Fill in the same page. The first one added, adx, is
            // frontmost in the z-order. agm and agu lie behind it and are seen only when they are
            // brought to the front or adx is hidden.
            this.adv.Controls.Add(this.adx);
            this.adv.Controls.Add(this.agm);
            this.adv.Controls.Add(this.agu);
            this.adv.Location = new System.Drawing.Point(4, 27);
            this.adv.Name = "cartTabPage";
            this.adv.Size = new System.Drawing.Size(694, 433);
            this.adv.TabIndex = 0;
            this.adv.Text = "Sales Details";
            // 
            // adx
            // 
            this.adx.Controls.Add(this.splitContainerControl3);
            this.adx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adx.Location = new System.Drawing.Point(0, 0);
            this.adx.Name = "topPanel";
            this.adx.Size = new System.Drawing.Size(694, 433);
            this.adx.TabIndex = 0;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl3.Appearance.Options.UseBackColor = true;
            // With Horizontal false the two panels are stacked top and bottom. SplitterPosition
            // 133 at 765 is the height of Panel1, which holds the header fields. CollapsePanel
            // Panel1 lets the user fold the header away and leave only the item area.
            this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.aoz);
            // In Panel1 the order of the Add calls sets the z-order. aoz, added first, lies in
            // front of every control added after it.
            this.splitContainerControl3.Panel1.Controls.Add(this.aoj);
            this.splitContainerControl3.Panel1.Controls.Add(this.ady);
            this.splitContainerControl3.Panel1.Controls.Add(this.cmbCustomer);
            this.splitContainerControl3.Panel1.Controls.Add(this.aec);
            this.splitContainerControl3.Panel1.Controls.Add(this.agi);
            this.splitContainerControl3.Panel1.Controls.Add(this.aeb);
            this.splitContainerControl3.Panel1.Controls.Add(this.agt);
            this.splitContainerControl3.Panel1.Controls.Add(this.aed);
            this.splitContainerControl3.Panel1.Controls.Add(this.ago);
            this.splitContainerControl3.Panel1.Controls.Add(this.aea);
            this.splitContainerControl3.Panel1.Controls.Add(this.ags);
            this.splitContainerControl3.Panel1.Controls.Add(this.checkBox1);
            this.splitContainerControl3.Panel1.Controls.Add(this.agl);
            this.splitContainerControl3.Panel1.Controls.Add(this.adz);
            this.splitContainerControl3.Panel1.Controls.Add(this.agr);
            this.splitContainerControl3.Panel1.Controls.Add(this.aeq);
            this.splitContainerControl3.Panel1.Controls.Add(this.agj);
            this.splitContainerControl3.Panel1.Controls.Add(this.afu);
            this.splitContainerControl3.Panel1.Controls.Add(this.agq);
            this.splitContainerControl3.Panel1.Controls.Add(this.agp);
            this.splitContainerControl3.Panel1.Controls.Add(this.afv);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.splitContainerControl4);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            // 433 px in total, minus 133 for Panel1 and 5 for the splitter, leaves 295 px. That is
            // the height given to splitContainerControl4 at 1124, which fills Panel2.
            this.splitContainerControl3.Size = new System.Drawing.Size(694, 433);
            this.splitContainerControl3.SplitterPosition = 133;
            this.splitContainerControl3.TabIndex = 47;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // aoj
            // 
            this.aoj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // aoj and aed share the menu ali, so LastNumberMenu_Click, MissingNumberMenu_Click and mnuChangeNumber_Click run for either box.
            this.aoj.ContextMenuStrip = this.ali;
            // The sales key is bound to Tag, not to Text, with formatting switched on. Text typed
            // into the box is not written back to SalesKey by this binding.
            this.aoj.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.aek, "SalesKey", true));
            this.aoj.Location = new System.Drawing.Point(130, 8);
            this.aoj.MinimumSize = new System.Drawing.Size(2, 22);
            this.aoj.Name = "lblSalesKey";
            this.aoj.Size = new System.Drawing.Size(128, 24);
            // TabIndex 0 makes the key box the first stop in the header. cmbCustomer (1), afu (2), aed (3)
            // and afv (5) follow. Every header control with TabStop false is skipped, whatever its
            // TabIndex.
            this.aoj.TabIndex = 0;
            this.aoj.Click += new System.EventHandler(this.txtInvoiceNo_Click);
            this.aoj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInvoiceNo_KeyDown);
            this.aoj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInvoiceNo_KeyPress);
            // Validating runs before focus leaves the box. Setting e.Cancel in txtInvoiceNo_Validating keeps focus
            // inside aoj.
            this.aoj.Validating += new System.ComponentModel.CancelEventHandler(this.txtInvoiceNo_Validating);
            // 
            // ali
            // 
            this.ali.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLastNumber,
            this.mnuMissingNumber,
            this.mnuChangeNumber});
            this.ali.Name = "ctmPX";
            this.ali.Size = new System.Drawing.Size(227, 76);
            // 
            // mnuLastNumber
            // 
            this.mnuLastNumber.Name = "Menu1";
            this.mnuLastNumber.Size = new System.Drawing.Size(226, 24);
            this.mnuLastNumber.Text = "Menu1";
            this.mnuLastNumber.Click += new System.EventHandler(this.LastNumberMenu_Click);
            // 
            // mnuMissingNumber
            // 
            this.mnuMissingNumber.Name = "Menu2";
            this.mnuMissingNumber.Size = new System.Drawing.Size(226, 24);
            this.mnuMissingNumber.Text = "Menu2";
            this.mnuMissingNumber.Click += new System.EventHandler(this.MissingNumberMenu_Click);
            // 
            // mnuChangeNumber
            // 
            this.mnuChangeNumber.Name = "Menu3";
            this.mnuChangeNumber.Size = new System.Drawing.Size(226, 24);
            this.mnuChangeNumber.Text = "Menu3";
            this.mnuChangeNumber.Click += new System.EventHandler(this.mnuChangeNumber_Click);
            // 
            // aek
            // 
            this.aek.Table = this.aeo.Sales;
            // 
            // ady
            // 
            this.ady.Location = new System.Drawing.Point(5, 8);
            this.ady.Name = "lblSalesKey";
            this.ady.Size = new System.Drawing.Size(122, 20);
            this.ady.TabIndex = 4;
            this.ady.Text = "sSales Key";
            this.ady.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Buyer", true));
            // EnterMoveNextControl lets Enter move focus on to the next control in tab order, the
            // way Tab does.
            this.cmbCustomer.EnterMoveNextControl = true;
            this.cmbCustomer.Location = new System.Drawing.Point(388, 8);
            this.cmbCustomer.MinimumSize = new System.Drawing.Size(0, 24);
            this.cmbCustomer.Name = "cmbCustomer";
            this.cmbCustomer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cmbCustomer.Properties.AutoHeight = false;
            this.cmbCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCustomer.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.cmbCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Buyer", "Buyer", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BuyerN", "Name", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            // The list comes from ael, which sorts the Buyer table by Buyer. Bound values, on the
            // other hand, reach cmbCustomer through aek at its DataBindings line, and the two views keep
            // separate positions.
            this.cmbCustomer.Properties.DataSource = this.ael;
            this.cmbCustomer.Properties.DisplayMember = "Name";
            this.cmbCustomer.Properties.DropDownRows = 10;
            this.cmbCustomer.Properties.NullText = "";
            this.cmbCustomer.Properties.PopupWidth = 400;
            this.cmbCustomer.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.cmbCustomer.Properties.ShowFooter = false;
            // Sort column index 1 is the second LookUpColumnInfo, BuyerN, which is also the column
            // marked Ascending at 840.
            this.cmbCustomer.Properties.SortColumnIndex = 1;
            this.cmbCustomer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // ValueMember names the column of ael's rows that is matched against the value, here
            // the Buyer key.
            this.cmbCustomer.Properties.ValueMember = "Buyer";
            this.cmbCustomer.Size = new System.Drawing.Size(253, 24);
            this.cmbCustomer.TabIndex = 1;
            // cmbCustomer_Closed runs when the popup closes and cmbCustomer_EditValueChanged on every change of the value. A value set
            // from code raises EditValueChanged as well, not only a user's choice.
            this.cmbCustomer.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbCustomer_Closed);
            this.cmbCustomer.EditValueChanged += new System.EventHandler(this.cmbCustomer_EditValueChanged);
            // 
            // ael
            // 
            this.ael.Sort = "Buyer";
            // ael and aha at 3758 both sort the Buyer table by Buyer, but they are separate
            // DataViews with separate positions. aes at 3225 follows ael only.
            this.ael.Table = this.aee.Buyer;
            // 
            // aee
            // 
            this.aee.DataSetName = "dsCommon";
            this.aee.Locale = new System.Globalization.CultureInfo("en-US");
            this.aee.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // aec
            // 
            this.aec.Location = new System.Drawing.Point(5, 101);
            this.aec.Name = "lblCurrency";
            this.aec.Size = new System.Drawing.Size(122, 20);
            this.aec.TabIndex = 9;
            this.aec.Text = "Currency";
            this.aec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agi
            // 
            this.agi.IntegralHeight = false;
            // One 18 px row fits in the box's 24 px height. IntegralHeight false lets the box keep
            // that exact height rather than being rounded to whole rows. The scroll bar at 882
            // then pages through any further lines.
            this.agi.ItemHeight = 18;
            this.agi.Location = new System.Drawing.Point(388, 37);
            this.agi.Name = "lstNameDetail";
            this.agi.ScrollAlwaysVisible = true;
            // SelectionMode None means items can never be selected, and setting SelectedIndex on
            // such a list throws ArgumentException. MouseDoubleClick (auv) still fires.
            this.agi.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.agi.Size = new System.Drawing.Size(253, 24);
            this.agi.TabIndex = 0;
            this.agi.TabStop = false;
            this.agi.UseTabStops = false;
            this.agi.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.auv);
            // 
            // aeb
            // 
            this.aeb.AutoEllipsis = true;
            this.aeb.Location = new System.Drawing.Point(293, 8);
            this.aeb.Name = "lblSalesClosing";
            this.aeb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.aeb.Size = new System.Drawing.Size(90, 20);
            this.aeb.TabIndex = 7;
            this.aeb.Text = "sSales Closing";
            this.aeb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agt
            // 
            this.agt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.agt.Location = new System.Drawing.Point(353, 67);
            this.agt.Name = "dtmRealSalesClosing";
            this.agt.Size = new System.Drawing.Size(115, 26);
            this.agt.TabIndex = 50;
            this.agt.TabStop = false;
            // The fixed Value is set before ValueChanged is wired at 910, so this assignment does
            // not call asg. The same order holds for the other pickers. Later changes, including
            // ones made by code, do raise the event.
            this.agt.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // agt, ags and afu share asg, asu, arp, ari and arl, and afv, aol and aok share
            // several of them. These handlers can only tell the pickers apart through sender, and
            // any change to a handler affects every picker wired to it.
            this.agt.ValueChanged += new System.EventHandler(this.asg);
            this.agt.DropDown += new System.EventHandler(this.asu);
            this.agt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arp);
            this.agt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.agt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // aed
            // 
            this.aed.ContextMenuStrip = this.ali;
            // With formatting enabled, the binding formats and parses SalesD through type
            // converters. A null value shows as empty text, and typed text has to parse back to
            // the column's type before it reaches the row.
            this.aed.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "SalesD", true));
            this.aed.Location = new System.Drawing.Point(130, 69);
            this.aed.Name = "dtmSalesD";
            this.aed.Size = new System.Drawing.Size(99, 26);
            this.aed.TabIndex = 3;
            this.aed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ary);
            this.aed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.arx);
            this.aed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arz);
            // 
            // ago
            // 
            this.ago.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ago.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ago.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            // The image is loaded by the resource key "cmdEditBuyer.Image". If that key is missing
            // from the form's resources, the button shows no image.
            this.ago.Image = ((System.Drawing.Image)(resources.GetObject("cmdEditBuyer.Image")));
            this.ago.Location = new System.Drawing.Point(647, 36);
            // MaximumSize caps the button at 29 x 24 px, even if a larger Size is set later.
            this.ago.MaximumSize = new System.Drawing.Size(29, 24);
            this.ago.MinimumSize = new System.Drawing.Size(0, 24);
            this.ago.Name = "cmdEditBuyer";
            this.ago.Size = new System.Drawing.Size(29, 24);
            this.ago.TabIndex = 0;
            this.ago.TabStop = false;
            this.ago.UseVisualStyleBackColor = false;
            this.ago.Click += new System.EventHandler(this.EditBuyerButton_Click);
            // 
            // aea
            // 
            this.aea.Location = new System.Drawing.Point(5, 70);
            this.aea.Name = "lblSalesDeliver";
            this.aea.Size = new System.Drawing.Size(122, 20);
            this.aea.TabIndex = 6;
            this.aea.Text = "Sales Deliver";
            this.aea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ags
            // 
            this.ags.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ags.Location = new System.Drawing.Point(555, 67);
            this.ags.Name = "dtmRealSalesDeliver";
            this.ags.Size = new System.Drawing.Size(115, 26);
            this.ags.TabIndex = 51;
            this.ags.TabStop = false;
            this.ags.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.ags.ValueChanged += new System.EventHandler(this.asg);
            this.ags.DropDown += new System.EventHandler(this.asu);
            this.ags.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arp);
            this.ags.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.ags.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // checkBox1
            // 
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.aek, "Shipped", true));
            // checkBox1 and aeq are bound through aek, so their Checked state follows the current
            // Sales row. Both send CheckedChanged to the same handler, asc.
            this.checkBox1.Location = new System.Drawing.Point(301, 102);
            this.checkBox1.Name = "chkShip";
            this.checkBox1.Size = new System.Drawing.Size(122, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "Tax Included";
            // Setting Checked from code, and a refresh by the binding when the row changes, raise
            // CheckedChanged too. asc therefore also runs when no user clicked the box.
            this.checkBox1.CheckedChanged += new System.EventHandler(this.asc);
            this.checkBox1.Enter += new System.EventHandler(this.ase);
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.asa);
            this.checkBox1.Leave += new System.EventHandler(this.asf);
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.asb);
            // 
            // agl
            // 
            this.agl.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.agl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.agl.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.agl.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectSO.Image")));
            this.agl.Location = new System.Drawing.Point(232, 69);
            this.agl.MinimumSize = new System.Drawing.Size(0, 24);
            this.agl.Name = "cmdSelectSO";
            this.agl.Size = new System.Drawing.Size(26, 24);
            this.agl.TabIndex = 0;
            this.agl.TabStop = false;
            this.agl.UseVisualStyleBackColor = false;
            this.agl.Click += new System.EventHandler(this.atb);
            // 
            // adz
            // 
            this.adz.Location = new System.Drawing.Point(5, 40);
            this.adz.Name = "lblBuyer";
            this.adz.Size = new System.Drawing.Size(122, 20);
            this.adz.TabIndex = 5;
            this.adz.Text = "Buyer";
            this.adz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agr
            // 
            this.agr.AutoEllipsis = true;
            this.agr.Location = new System.Drawing.Point(264, 69);
            this.agr.Name = "lblMonth";
            this.agr.Size = new System.Drawing.Size(83, 20);
            this.agr.TabIndex = 52;
            this.agr.Text = "Month";
            this.agr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aeq
            // 
            this.aeq.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.aek, "Closed", true));
            this.aeq.Location = new System.Drawing.Point(428, 103);
            this.aeq.Name = "chkClose";
            this.aeq.Size = new System.Drawing.Size(117, 20);
            this.aeq.TabIndex = 0;
            this.aeq.TabStop = false;
            this.aeq.Text = "Exempted";
            // aeq shares asc, ase, asa, asf and asb with checkBox1. The shared handlers need
            // sender to tell the boxes apart.
            this.aeq.CheckedChanged += new System.EventHandler(this.asc);
            this.aeq.Enter += new System.EventHandler(this.ase);
            this.aeq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.asa);
            this.aeq.Leave += new System.EventHandler(this.asf);
            this.aeq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.asb);
            // 
            // agj
            // 
            this.agj.ForeColor = System.Drawing.Color.Red;
            // agj has no data binding here, so its Checked state does not follow aek's current row
            // on its own. Its CheckedChanged goes to chkPosted_CheckedChanged, not to the asc shared by the two bound
            // boxes.
            this.agj.Location = new System.Drawing.Point(548, 103);
            this.agj.Name = "chkVoid";
            this.agj.Size = new System.Drawing.Size(121, 20);
            this.agj.TabIndex = 0;
            this.agj.TabStop = false;
            this.agj.Text = "Void";
            this.agj.CheckedChanged += new System.EventHandler(this.chkPosted_CheckedChanged);
            this.agj.Enter += new System.EventHandler(this.ase);
            this.agj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.asa);
            this.agj.Leave += new System.EventHandler(this.asf);
            this.agj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.asb);
            // 
            // afu
            // 
            this.afu.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.afu.Location = new System.Drawing.Point(130, 38);
            this.afu.Name = "dtmSales";
            this.afu.Size = new System.Drawing.Size(128, 26);
            this.afu.TabIndex = 2;
            this.afu.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.afu.ValueChanged += new System.EventHandler(this.asg);
            this.afu.DropDown += new System.EventHandler(this.asu);
            this.afu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arp);
            this.afu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.afu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // agq
            // 
            this.agq.AutoEllipsis = true;
            this.agq.Location = new System.Drawing.Point(474, 69);
            this.agq.Name = "lblYear";
            this.agq.Size = new System.Drawing.Size(72, 20);
            this.agq.TabIndex = 53;
            this.agq.Text = "Year";
            this.agq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agp
            // 
            this.agp.Location = new System.Drawing.Point(390, 39);
            this.agp.Name = "txtMonth";
            this.agp.Size = new System.Drawing.Size(251, 26);
            this.agp.TabIndex = 42;
            // agp is hidden and placed under agi. While Visible is false it cannot receive focus
            // and is not drawn, but its Text can still be read and set from code.
            this.agp.Visible = false;
            // 
            // afv
            // 
            this.afv.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.afv.Location = new System.Drawing.Point(130, 99);
            this.afv.Name = "dtmRealDelivery";
            this.afv.Size = new System.Drawing.Size(128, 26);
            this.afv.TabIndex = 5;
            this.afv.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // afv is wired differently from the other pickers: dtPayment_ValueChanged runs on ValueChanged and asg
            // runs only on Leave. Its KeyDown goes to arj, not to arp.
            this.afv.ValueChanged += new System.EventHandler(this.dtPayment_ValueChanged);
            this.afv.DropDown += new System.EventHandler(this.asu);
            this.afv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arj);
            this.afv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.afv.Leave += new System.EventHandler(this.asg);
            this.afv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // splitContainerControl4
            // 
            this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            // FixedPanel Panel2 keeps Panel2 the same height when the form is resized, and
            // SplitterPosition at 1125 then measures Panel2. That gives 74 px for the entry strip,
            // and 295 - 74 - 5 = 216 px for aif, matching its Size at 1135. CollapsePanel Panel2
            // lets the user fold the strip away.
            this.splitContainerControl4.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl4.Name = "splitContainerControl4";
            // 
            // splitContainerControl4.Panel1
            // 
            this.splitContainerControl4.Panel1.Controls.Add(this.aif);
            this.splitContainerControl4.Panel1.Text = "Panel1";
            // 
            // splitContainerControl4.Panel2
            // 
            this.splitContainerControl4.Panel2.Controls.Add(this.aeg);
            this.splitContainerControl4.Panel2.Controls.Add(this.alh);
            this.splitContainerControl4.Panel2.Controls.Add(this.aef);
            this.splitContainerControl4.Panel2.Controls.Add(this.alg);
            this.splitContainerControl4.Panel2.Controls.Add(this.aeh);
            this.splitContainerControl4.Panel2.Controls.Add(this.alc);
            this.splitContainerControl4.Panel2.Controls.Add(this.aei);
            this.splitContainerControl4.Panel2.Controls.Add(this.ald);
            this.splitContainerControl4.Panel2.Controls.Add(this.afx);
            this.splitContainerControl4.Panel2.Controls.Add(this.aic);
            this.splitContainerControl4.Panel2.Controls.Add(this.aib);
            this.splitContainerControl4.Panel2.Controls.Add(this.aid);
            this.splitContainerControl4.Panel2.Controls.Add(this.aie);
            this.splitContainerControl4.Panel2.Text = "Panel2";
            this.splitContainerControl4.Size = new System.Drawing.Size(694, 295);
            this.splitContainerControl4.SplitterPosition = 74;
            this.splitContainerControl4.TabIndex = 0;
            this.splitContainerControl4.Text = "splitContainerControl4";
            // 
            // aif
            // 
            this.aif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aif.Location = new System.Drawing.Point(0, 0);
            this.aif.Name = "itemTab";
            // The Description page, which holds gcSalesDetail, is the page shown first in the item tabs.
            this.aif.SelectedTabPage = this.xtraTabPage1;
            this.aif.Size = new System.Drawing.Size(694, 216);
            this.aif.TabIndex = 41;
            this.aif.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.ajh,
            this.xtraTabPage3});
            this.aif.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gcSalesDetail);
            this.xtraTabPage1.Name = "descTab";
            this.xtraTabPage1.Size = new System.Drawing.Size(688, 185);
            this.xtraTabPage1.Text = "Description";
            // 
            // gcSalesDetail
            // 
            this.gcSalesDetail.AllowDrop = true;
            // AllowDrop must be true for DragOver and DragDrop to be raised at all. DragOver (gcSalesDetail_DragOver)
            // has to set e.Effect to something other than None, or the drop is refused and gcSalesDetail_DragDrop
            // never runs.
            this.gcSalesDetail.ContextMenuStrip = this.aog;
            // gcSalesDetail and aji both take their data from zt, so an edit made on either tab changes the
            // same DataRow.
            this.gcSalesDetail.DataSource = this.zt;
            this.gcSalesDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSalesDetail.Location = new System.Drawing.Point(0, 0);
            this.gcSalesDetail.MainView = this.gvSalesDetail;
            this.gcSalesDetail.Name = "salesDetail";
            // The grid holds here every editor that the columns of gvSalesDetail use as ColumnEdit. The
            // editors of aji are held by that grid at 1584.
            this.gcSalesDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aim,
            this.aiq,
            this.aio,
            this.aik,
            this.ait,
            this.aiv,
            this.ajb,
            this.ajd,
            this.aiz,
            this.aje,
            this.ajg,
            this.aix,
            this.akm});
            this.gcSalesDetail.Size = new System.Drawing.Size(688, 185);
            this.gcSalesDetail.TabIndex = 0;
            this.gcSalesDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalesDetail});
            this.gcSalesDetail.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcSalesDetail_DragDrop);
            this.gcSalesDetail.DragOver += new System.Windows.Forms.DragEventHandler(this.gcSalesDetail_DragOver);
            // 
            // aog
            // 
            this.aog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aoh});
            this.aog.Name = "ctmSalesDetail";
            this.aog.Size = new System.Drawing.Size(175, 28);
            // 
            // aoh
            // 
            this.aoh.Name = "ctmSalesDetailDelete";
            this.aoh.Size = new System.Drawing.Size(174, 24);
            this.aoh.Text = "Delete Row";
            this.aoh.Click += new System.EventHandler(this.axh);
            // 
            // gvSalesDetail
            // 
            this.gvSalesDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aii,
            this.aij,
            this.ala,
            this.ail,
            this.ain,
            this.aip,
            this.air,
            this.alb,
            this.ais,
            this.aiu,
            this.aiw,
            this.aiy,
            this.aja,
            this.ajc,
            this.ajf,
            this.akl,
            this.akn,
            this.aoc,
            this.anz,
            this.aom});
            this.gvSalesDetail.GridControl = this.gcSalesDetail;
            this.gvSalesDetail.Name = "SalesDetail";
            // CacheValuesOnRowUpdating Disabled is set on both item views, gvSalesDetail and ajj, so
            // they behave alike while a row is being posted.
            this.gvSalesDetail.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gvSalesDetail.OptionsFilter.AllowFilterEditor = false;
            // EnterMoveNextColumn makes Enter move to the next cell in the row, so a line can be
            // keyed in without using the mouse.
            this.gvSalesDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvSalesDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            // New SalesDetail rows are started from the new-item row at the bottom of the grid.
            // Because of the sort at 1227, a row that has been posted moves to its LocateNo
            // position.
            this.gvSalesDetail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvSalesDetail.OptionsView.RowAutoHeight = true;
            // ShowFooter must stay true for the Sum on air at 1351 to be visible.
            this.gvSalesDetail.OptionsView.ShowFooter = true;
            this.gvSalesDetail.OptionsView.ShowGroupPanel = false;
            // Rows are ordered by anz (LocateNo), a column that is never made visible. aii, aij
            // and ala do not set AllowSort, so a click on their headers replaces this order. The
            // columns marked AllowSort False cannot be used to re-sort.
            this.gvSalesDetail.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.anz, DevExpress.Data.ColumnSortOrder.Ascending)});
            // gvSalesDetail_CustomDrawCell draws cells itself. aqw is shared with ajj, so it serves both item
            // grids. MouseDown (gvSalesDetail_MouseDown) and MouseMove (gvSalesDetail_MouseMove) run on the view, while the drop events
            // are wired on the grid control at 1177.
            this.gvSalesDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSalesDetail_CustomDrawCell);
            this.gvSalesDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.aqw);
            this.gvSalesDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvSalesDetail_MouseDown);
            this.gvSalesDetail.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvSalesDetail_MouseMove);
            // 
            // aii
            // 
            this.aii.Caption = "Code";
            this.aii.FieldName = "InventoryKey";
            this.aii.Name = "SInventoryKey";
            // Code cannot be edited in the cell here, because AllowEdit false keeps its editor
            // from opening.
            this.aii.OptionsColumn.AllowEdit = false;
            this.aii.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.aii.Visible = true;
            this.aii.VisibleIndex = 0;
            this.aii.Width = 111;
            // 
            // aij
            // 
            this.aij.Caption = "Description";
            this.aij.ColumnEdit = this.aik;
            this.aij.FieldName = "Description";
            this.aij.Name = "SalesDesc";
            this.aij.Visible = true;
            this.aij.VisibleIndex = 1;
            this.aij.Width = 212;
            // 
            // aik
            // 
            this.aik.AutoHeight = false;
            this.aik.Name = "InventoryKeyText";
            // The detail editors fall into two groups. The numeric ones (aim, aio, aiq, ait, aiv,
            // ajb, ajm, ajo, aju) raise avw on every change and then run a handler of their own on
            // Leave. The others, such as aik, aix, aiz, ajg, the lookups and the date editors,
            // raise avx. Changing avw or avx affects every editor in that group in both item
            // grids, and avx also serves the compound grid.
            this.aik.EditValueChanged += new System.EventHandler(this.avx);
            this.aik.DoubleClick += new System.EventHandler(this.avz);
            // 
            // ala
            // 
            this.ala.Caption = "ExRate";
            this.ala.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ala.FieldName = "ExRate";
            this.ala.Name = "ExRate";
            // ExRate cannot be edited in this grid. It is editable in aji through ajm at 1653, so
            // detail exchange rates can be changed only on the Details tab.
            this.ala.OptionsColumn.AllowEdit = false;
            this.ala.Visible = true;
            this.ala.VisibleIndex = 2;
            // 
            // ail
            // 
            this.ail.Caption = "Qty";
            this.ail.ColumnEdit = this.aim;
            this.ail.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ail.FieldName = "Quantity";
            this.ail.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ail.Name = "SalesDetailQuantity";
            // AllowSort False stops header clicks from sorting by this column. AllowFilter false
            // at 1281 removes its filter button.
            this.ail.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ail.OptionsFilter.AllowFilter = false;
            this.ail.Visible = true;
            this.ail.VisibleIndex = 3;
            this.ail.Width = 57;
            // 
            // aim
            // 
            this.aim.AutoHeight = false;
            this.aim.Name = "QuantityField";
            this.aim.EditValueChanged += new System.EventHandler(this.avw);
            this.aim.DoubleClick += new System.EventHandler(this.awn);
            this.aim.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            // awb runs when the quantity editor loses focus. Price, amount, discount and tax each
            // have their own Leave handler: awc, awd, awe, awh and awk.
            this.aim.Leave += new System.EventHandler(this.awb);
            // 
            // ain
            // 
            this.ain.Caption = "Price";
            this.ain.ColumnEdit = this.aio;
            this.ain.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ain.FieldName = "UnitPrice";
            this.ain.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ain.Name = "UnitPrice";
            this.ain.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ain.OptionsFilter.AllowFilter = false;
            // ain sets no Visible, so Price is hidden in gvSalesDetail by default and appears on the Details
            // tab as ajn. ais, aiu, aiw, aiy, aja, ajc, ajf, akl, akn, aoc and aom are hidden the
            // same way and can be shown from the customization form.
            this.ain.Width = 58;
            // 
            // aio
            // 
            this.aio.AutoHeight = false;
            this.aio.Name = "PriceText";
            this.aio.EditValueChanged += new System.EventHandler(this.avw);
            this.aio.DoubleClick += new System.EventHandler(this.avz);
            this.aio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.aio.Leave += new System.EventHandler(this.awc);
            // 
            // aip
            // 
            this.aip.Caption = "Amt";
            this.aip.ColumnEdit = this.aiq;
            // With this format 1234567.5 shows as "1,234,567.50" in the 91 px column, and 0 shows
            // as ".00".
            this.aip.DisplayFormat.FormatString = "###,##.00";
            this.aip.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.aip.FieldName = "Amount";
            this.aip.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.aip.Name = "Amount";
            this.aip.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.aip.OptionsFilter.AllowFilter = false;
            this.aip.Visible = true;
            this.aip.VisibleIndex = 4;
            this.aip.Width = 91;
            // 
            // aiq
            // 
            this.aiq.AutoHeight = false;
            this.aiq.Name = "AdAmount";
            this.aiq.EditValueChanged += new System.EventHandler(this.avw);
            this.aiq.DoubleClick += new System.EventHandler(this.avz);
            this.aiq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.aiq.Leave += new System.EventHandler(this.awd);
            // 
            // air
            // 
            this.air.Caption = "Total";
            this.air.DisplayFormat.FormatString = "###,##.00";
            this.air.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.air.FieldName = "Total";
            this.air.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.air.Name = "Total";
            // Total is read-only in the cell, so it changes only through code or the data.
            this.air.OptionsColumn.AllowEdit = false;
            this.air.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.air.OptionsFilter.AllowFilter = false;
            // The footer sums Total over the rows that are shown. "{0:n}" uses the current thread
            // culture, not the dataset's Locale. Under en-US a sum of 1234.5 prints as "1,234.50",
            // with two decimals.
            this.air.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:n}")});
            this.air.Visible = true;
            this.air.VisibleIndex = 5;
            this.air.Width = 100;
            // 
            // alb
            // 
            this.alb.Caption = "Serial";
            this.alb.FieldName = "SerialKey";
            this.alb.Name = "SerialKey";
            this.alb.OptionsColumn.AllowEdit = false;
            this.alb.Visible = true;
            this.alb.VisibleIndex = 6;
            // 
            // ais
            // 
            this.ais.Caption = "Dis %";
            this.ais.ColumnEdit = this.ait;
            this.ais.DisplayFormat.FormatString = "###,##.00";
            this.ais.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ais.FieldName = "DisP";
            this.ais.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ais.Name = "DisP";
            this.ais.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ais.OptionsFilter.AllowFilter = false;
            // 
            // ait
            // 
            this.ait.AutoHeight = false;
            this.ait.Name = "DisPText";
            this.ait.EditValueChanged += new System.EventHandler(this.avw);
            this.ait.DoubleClick += new System.EventHandler(this.avz);
            this.ait.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.ait.Leave += new System.EventHandler(this.awe);
            // 
            // aiu
            // 
            this.aiu.Caption = "Dis Amt";
            this.aiu.ColumnEdit = this.aiv;
            this.aiu.DisplayFormat.FormatString = "###,##.00";
            this.aiu.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.aiu.FieldName = "DisA";
            this.aiu.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.aiu.Name = "DisA";
            this.aiu.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.aiu.OptionsFilter.AllowFilter = false;
            // 
            // aiv
            // 
            this.aiv.AutoHeight = false;
            this.aiv.Name = "DisAText";
            this.aiv.EditValueChanged += new System.EventHandler(this.avw);
            this.aiv.DoubleClick += new System.EventHandler(this.avz);
            this.aiv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.aiv.Leave += new System.EventHandler(this.awh);
            // 
            // aiw
            // 
            this.aiw.Caption = "Description";
            this.aiw.ColumnEdit = this.aix;
            this.aiw.FieldName = "Remark";
            this.aiw.Name = "Remark";
            this.aiw.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.aiw.OptionsFilter.AllowFilter = false;
            // 
            // aix
            // 
            this.aix.AutoHeight = false;
            this.aix.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            // The button shows a Combo arrow, but this is a button edit and has no list of its
            // own. A click runs avn through ButtonClick.
            this.aix.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aix.Name = "RemarkText";
            this.aix.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.avn);
            this.aix.EditValueChanged += new System.EventHandler(this.avx);
            this.aix.DoubleClick += new System.EventHandler(this.avz);
            // avo (KeyDown) and avp (KeyPress) are shared with ajq on the Details tab, so the
            // Description editors in both grids behave alike.
            this.aix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.avo);
            this.aix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avp);
            // 
            // aiy
            // 
            this.aiy.Caption = "Tax Group";
            this.aiy.ColumnEdit = this.aiz;
            this.aiy.FieldName = "TaxGroupKey";
            this.aiy.Name = "TaxGroupKey1";
            this.aiy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.aiy.OptionsFilter.AllowFilter = false;
            // 
            // aiz
            // 
            this.aiz.AutoHeight = false;
            this.aiz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // The popup lists TaxGroupKey and a Description column 30 px wide. The cell shows the
            // Description of the matching row.
            this.aiz.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TaxGroupKey", "TaxGroupKey"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.aiz.DisplayMember = "Description";
            this.aiz.Name = "TaxGroup";
            this.aiz.NullText = "";
            this.aiz.ValueMember = "TaxGroupKey";
            this.aiz.EditValueChanged += new System.EventHandler(this.avx);
            this.aiz.DoubleClick += new System.EventHandler(this.avz);
            // 
            // aja
            // 
            this.aja.Caption = "Tax Amt";
            this.aja.ColumnEdit = this.ajb;
            this.aja.DisplayFormat.FormatString = "###,##.00";
            this.aja.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.aja.FieldName = "TaxAmount";
            this.aja.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.aja.Name = "TaxAmount";
            this.aja.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.aja.OptionsFilter.AllowFilter = false;
            // 
            // ajb
            // 
            this.ajb.AutoHeight = false;
            this.ajb.Name = "TaxAmount";
            this.ajb.EditValueChanged += new System.EventHandler(this.avw);
            this.ajb.DoubleClick += new System.EventHandler(this.avz);
            this.ajb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.ajb.Leave += new System.EventHandler(this.awk);
            // 
            // ajc
            // 
            this.ajc.Caption = "Net Total";
            this.ajc.ColumnEdit = this.ajd;
            this.ajc.DisplayFormat.FormatString = "###,##.00";
            this.ajc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ajc.FieldName = "NetTotal";
            this.ajc.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ajc.Name = "NetTotal";
            this.ajc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajc.OptionsFilter.AllowFilter = false;
            // 
            // ajd
            // 
            this.ajd.AutoHeight = false;
            this.ajd.Name = "NetTotal";
            // ReadOnly on the editor shows the value but does not let it be typed over.
            // DoubleClick (avz) still fires.
            this.ajd.ReadOnly = true;
            this.ajd.DoubleClick += new System.EventHandler(this.avz);
            // 
            // ajf
            // 
            this.ajf.Caption = "GR Item";
            this.ajf.ColumnEdit = this.ajg;
            this.ajf.FieldName = "GRQuantity";
            this.ajf.Name = "GRItem";
            this.ajf.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajf.OptionsFilter.AllowFilter = false;
            // 
            // ajg
            // 
            this.ajg.AutoHeight = false;
            this.ajg.Name = "SalesDetailQuantity";
            this.ajg.EditValueChanged += new System.EventHandler(this.avx);
            this.ajg.DoubleClick += new System.EventHandler(this.avz);
            // 
            // akl
            // 
            this.akl.Caption = "COGS UPrice";
            this.akl.ColumnEdit = this.akm;
            this.akl.FieldName = "COGSUnitPrice";
            this.akl.Name = "COGSUnitPrice";
            this.akl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.akl.OptionsFilter.AllowFilter = false;
            // 
            // akm
            // 
            this.akm.AutoHeight = false;
            this.akm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.akm.DisplayMember = "Description";
            this.akm.Name = "PriceListKey2";
            this.akm.NullText = "";
            this.akm.ValueMember = "PriceListKey";
            this.akm.EditValueChanged += new System.EventHandler(this.avx);
            this.akm.DoubleClick += new System.EventHandler(this.avz);
            // 
            // akn
            // 
            this.akn.Caption = "GR Date";
            this.akn.ColumnEdit = this.aje;
            // "d" uses the short date pattern of the current culture, so the way GRDate looks here
            // depends on the machine's settings.
            this.akn.DisplayFormat.FormatString = "d";
            this.akn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.akn.FieldName = "GRDate";
            this.akn.Name = "GRDate";
            this.akn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.akn.OptionsFilter.AllowFilter = false;
            // 
            // aje
            // 
            this.aje.AutoHeight = false;
            this.aje.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aje.Name = "SalesDetailRealSalesD";
            this.aje.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.aje.EditValueChanged += new System.EventHandler(this.avx);
            this.aje.DoubleClick += new System.EventHandler(this.avz);
            // 
            // aoc
            // 
            this.aoc.Caption = "InventoryKeyCopy";
            // aoc here and aoa at 1979 both read ItemCode. aoa is the column that orders aji.
            this.aoc.FieldName = "ItemCode";
            this.aoc.Name = "InventoryKey2";
            this.aoc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // anz
            // 
            this.anz.Caption = "LocateNo";
            this.anz.FieldName = "LocateNo";
            this.anz.Name = "LocateNo";
            // anz is kept out of the customization form, so the user cannot show it, yet it still
            // orders gvSalesDetail through its sort.
            this.anz.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // aom
            // 
            this.aom.Caption = "UPrice W/O Dis";
            this.aom.DisplayFormat.FormatString = "###,##.00";
            this.aom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.aom.FieldName = "OrgUnitPrice";
            this.aom.Name = "OrgUnitPrice";
            // 
            // ajh
            // 
            this.ajh.Controls.Add(this.aji);
            this.ajh.Name = "batchTab";
            this.ajh.Size = new System.Drawing.Size(688, 185);
            this.ajh.Text = "Details";
            // 
            // aji
            // 
            this.aji.DataSource = this.zt;
            this.aji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aji.Location = new System.Drawing.Point(0, 0);
            this.aji.MainView = this.ajj;
            this.aji.Name = "salesDetail1";
            this.aji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ajm,
            this.ajo,
            this.aju,
            this.ajw,
            this.ajs,
            this.aka,
            this.akc,
            this.ajq,
            this.ake,
            this.ajy,
            this.TextQuantityBac,
            this.akg,
            this.akj,
            this.aof});
            this.aji.Size = new System.Drawing.Size(688, 185);
            this.aji.TabIndex = 1;
            this.aji.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ajj});
            // 
            // ajj
            // 
            this.ajj.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ajk,
            this.ajl,
            this.ajn,
            this.ajp,
            this.ajr,
            this.ajt,
            this.ajv,
            this.ajx,
            this.ajz,
            this.akb,
            this.akd,
            this.akf,
            this.akh,
            this.aki,
            this.ako,
            this.aoe,
            this.aon,
            this.aoa});
            // ajj shows the same rows as gvSalesDetail but sets no NewItemRowPosition. It therefore has no
            // new-item row, and lines can be started only on the Description tab.
            this.ajj.GridControl = this.aji;
            this.ajj.Name = "salesDetail";
            this.ajj.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.ajj.OptionsFilter.AllowFilterEditor = false;
            this.ajj.OptionsNavigation.EnterMoveNextColumn = true;
            this.ajj.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ajj.OptionsView.RowAutoHeight = true;
            this.ajj.OptionsView.ShowGroupPanel = false;
            // aji is ordered by ItemCode (aoa), while gcSalesDetail is ordered by LocateNo. The same rows
            // can appear in a different order on the two tabs.
            this.ajj.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.aoa, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.ajj.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.aqw);
            // 
            // ajk
            // 
            this.ajk.Caption = "Code";
            this.ajk.FieldName = "InventoryKey";
            // Fixed Left keeps Code in view while the other columns of this wide view scroll
            // sideways.
            this.ajk.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.ajk.Name = "SInventoryKey1";
            this.ajk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // ReadOnly lets the cell take focus while blocking any change. The Code column in gvSalesDetail
            // uses AllowEdit false instead, which keeps the editor from opening at all.
            this.ajk.OptionsColumn.ReadOnly = true;
            this.ajk.OptionsFilter.AllowFilter = false;
            this.ajk.Visible = true;
            this.ajk.VisibleIndex = 0;
            this.ajk.Width = 111;
            // 
            // ajl
            // 
            this.ajl.Caption = "ExRate";
            this.ajl.ColumnEdit = this.ajm;
            this.ajl.DisplayFormat.FormatString = "###,##.00";
            this.ajl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ajl.FieldName = "ExRate";
            this.ajl.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ajl.Name = "ExRate1";
            this.ajl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajl.OptionsFilter.AllowFilter = false;
            this.ajl.Visible = true;
            this.ajl.VisibleIndex = 1;
            // 
            // ajm
            // 
            this.ajm.AutoHeight = false;
            this.ajm.Name = "exRate";
            this.ajm.EditValueChanged += new System.EventHandler(this.avw);
            this.ajm.DoubleClick += new System.EventHandler(this.avz);
            this.ajm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.ajm.Leave += new System.EventHandler(this.awf);
            // 
            // ajn
            // 
            this.ajn.Caption = "Price";
            this.ajn.ColumnEdit = this.ajo;
            this.ajn.DisplayFormat.FormatString = "###,##.00";
            this.ajn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ajn.FieldName = "UnitPrice";
            this.ajn.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ajn.Name = "PriceCurrency";
            this.ajn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajn.OptionsFilter.AllowFilter = false;
            this.ajn.Visible = true;
            this.ajn.VisibleIndex = 2;
            // 
            // ajo
            // 
            this.ajo.AutoHeight = false;
            this.ajo.Name = "PriceCurrencyText";
            this.ajo.EditValueChanged += new System.EventHandler(this.avw);
            this.ajo.DoubleClick += new System.EventHandler(this.avz);
            this.ajo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.ajo.Leave += new System.EventHandler(this.awi);
            // 
            // ajp
            // 
            this.ajp.Caption = "Description";
            this.ajp.ColumnEdit = this.ajq;
            this.ajp.FieldName = "Remark";
            this.ajp.Name = "Remark1";
            this.ajp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajp.OptionsFilter.AllowFilter = false;
            this.ajp.Visible = true;
            this.ajp.VisibleIndex = 3;
            // 
            // ajq
            // 
            this.ajq.AutoHeight = false;
            this.ajq.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ajq.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.ajq.Name = "RemarkText1";
            this.ajq.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.avn);
            this.ajq.EditValueChanged += new System.EventHandler(this.avx);
            this.ajq.DoubleClick += new System.EventHandler(this.avz);
            this.ajq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.avo);
            this.ajq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avp);
            // 
            // ajr
            // 
            this.ajr.Caption = "Tax Group";
            this.ajr.ColumnEdit = this.ajs;
            this.ajr.FieldName = "TaxGroupKey";
            this.ajr.Name = "TaxGroup1";
            this.ajr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajr.OptionsFilter.AllowFilter = false;
            this.ajr.Visible = true;
            this.ajr.VisibleIndex = 4;
            // 
            // ajs
            // 
            this.ajs.AutoHeight = false;
            this.ajs.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ajs.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TaxGroupKey", "TaxGroupKey"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.ajs.DisplayMember = "Description";
            this.ajs.Name = "TaxGroupLookup";
            this.ajs.NullText = "";
            this.ajs.ValueMember = "TaxGroupKey";
            this.ajs.EditValueChanged += new System.EventHandler(this.avx);
            this.ajs.DoubleClick += new System.EventHandler(this.avz);
            // 
            // ajt
            // 
            this.ajt.Caption = "Tax Amt";
            this.ajt.ColumnEdit = this.aju;
            this.ajt.DisplayFormat.FormatString = "###,##.00";
            this.ajt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ajt.FieldName = "TaxAmount";
            this.ajt.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ajt.Name = "TaxAmount1";
            this.ajt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajt.OptionsFilter.AllowFilter = false;
            this.ajt.Visible = true;
            this.ajt.VisibleIndex = 5;
            // 
            // aju
            // 
            this.aju.AutoHeight = false;
            this.aju.Name = "TaxCurrency";
            this.aju.EditValueChanged += new System.EventHandler(this.avw);
            this.aju.DoubleClick += new System.EventHandler(this.avz);
            this.aju.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.awa);
            this.aju.Leave += new System.EventHandler(this.awl);
            // 
            // ajv
            // 
            this.ajv.Caption = "Net Total";
            this.ajv.ColumnEdit = this.ajw;
            this.ajv.DisplayFormat.FormatString = "###,##.00";
            this.ajv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ajv.FieldName = "NetTotal";
            this.ajv.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ajv.Name = "NetTotal1";
            this.ajv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajv.OptionsColumn.ReadOnly = true;
            this.ajv.OptionsFilter.AllowFilter = false;
            this.ajv.Visible = true;
            this.ajv.VisibleIndex = 6;
            // 
            // ajw
            // 
            this.ajw.AutoHeight = false;
            this.ajw.Name = "ReadOnlyText";
            this.ajw.ReadOnly = true;
            this.ajw.DoubleClick += new System.EventHandler(this.avz);
            // 
            // ajx
            // 
            this.ajx.Caption = "Total";
            this.ajx.ColumnEdit = this.ajy;
            this.ajx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ajx.FieldName = "Total";
            this.ajx.Name = "Total1";
            this.ajx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // The column's ReadOnly decides here, because the editor ajy is not read-only itself.
            this.ajx.OptionsColumn.ReadOnly = true;
            this.ajx.OptionsFilter.AllowFilter = false;
            this.ajx.Visible = true;
            this.ajx.VisibleIndex = 7;
            // 
            // ajy
            // 
            this.ajy.AutoHeight = false;
            this.ajy.Name = "ReadOnlyText3D";
            this.ajy.DoubleClick += new System.EventHandler(this.avz);
            // 
            // ajz
            // 
            this.ajz.Caption = "Total Bac";
            this.ajz.ColumnEdit = this.TextQuantityBac;
            this.ajz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ajz.FieldName = "TotalBac";
            this.ajz.Name = "TotalBac";
            this.ajz.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ajz.OptionsColumn.ReadOnly = true;
            this.ajz.OptionsFilter.AllowFilter = false;
            this.ajz.Visible = true;
            this.ajz.VisibleIndex = 8;
            // 
            // TextQuantityBac
            // 
            this.TextQuantityBac.AutoHeight = false;
            this.TextQuantityBac.Name = "ReadOnlyText4D";
            this.TextQuantityBac.DoubleClick += new System.EventHandler(this.avz);
            // 
            // akb
            // 
            this.akb.Caption = "GR Item";
            this.akb.ColumnEdit = this.akc;
            this.akb.FieldName = "GRQuantity";
            this.akb.Name = "GRItem1";
            this.akb.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.akb.OptionsFilter.AllowFilter = false;
            this.akb.Visible = true;
            this.akb.VisibleIndex = 9;
            // 
            // akc
            // 
            this.akc.AutoHeight = false;
            this.akc.Name = "SalesDetailQuantity1";
            this.akc.EditValueChanged += new System.EventHandler(this.avx);
            this.akc.DoubleClick += new System.EventHandler(this.avz);
            // 
            // akd
            // 
            this.akd.Caption = "COGS UPrice";
            this.akd.ColumnEdit = this.ake;
            this.akd.FieldName = "COGSUnitPrice";
            this.akd.Name = "COGSUnitPrice1";
            this.akd.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.akd.OptionsFilter.AllowFilter = false;
            this.akd.Visible = true;
            this.akd.VisibleIndex = 10;
            // 
            // ake
            // 
            this.ake.AutoHeight = false;
            this.ake.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ake.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PriceListKey", "PriceListKey"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.ake.DisplayMember = "Description";
            this.ake.Name = "PriceListKey1";
            this.ake.NullText = "";
            this.ake.ValueMember = "PriceListKey";
            this.ake.EditValueChanged += new System.EventHandler(this.avx);
            this.ake.DoubleClick += new System.EventHandler(this.avz);
            // 
            // akf
            // 
            this.akf.Caption = "GR Date";
            this.akf.ColumnEdit = this.akg;
            this.akf.FieldName = "GRDate";
            this.akf.Name = "GRDate1";
            this.akf.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.akf.OptionsFilter.AllowFilter = false;
            this.akf.Visible = true;
            this.akf.VisibleIndex = 11;
            // 
            // akg
            // 
            this.akg.AutoHeight = false;
            this.akg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.akg.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PriceListKey", "PriceListKey"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 30, "Description")});
            this.akg.DisplayMember = "Description";
            this.akg.Name = "GRInventoryKey";
            this.akg.NullText = "";
            this.akg.ValueMember = "PriceListKey";
            this.akg.EditValueChanged += new System.EventHandler(this.avx);
            this.akg.DoubleClick += new System.EventHandler(this.avz);
            // 
            // akh
            // 
            this.akh.Caption = "GR Code";
            this.akh.FieldName = "GRInventoryKey";
            this.akh.Name = "GRCode";
            this.akh.OptionsColumn.AllowEdit = false;
            this.akh.OptionsFilter.AllowFilter = false;
            this.akh.Visible = true;
            this.akh.VisibleIndex = 12;
            // 
            // aki
            // 
            this.aki.Caption = "COGS Currency";
            this.aki.ColumnEdit = this.akj;
            this.aki.FieldName = "COGSCurrencyKey";
            this.aki.Name = "COGSCurrencyKey";
            this.aki.OptionsFilter.AllowFilter = false;
            this.aki.Visible = true;
            this.aki.VisibleIndex = 13;
            // 
            // akj
            // 
            this.akj.AutoHeight = false;
            this.akj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.akj.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyKey", "Currency Key"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.akj.DisplayMember = "Description";
            this.akj.Name = "COGSCurrencyLookUp";
            this.akj.NullText = "";
            this.akj.ValueMember = "CurrencyKey";
            this.akj.EditValueChanged += new System.EventHandler(this.avx);
            this.akj.DoubleClick += new System.EventHandler(this.avz);
            // 
            // ako
            // 
            this.ako.Caption = "GR Date";
            this.ako.ColumnEdit = this.aka;
            // "dd-MM-yyyy" is a fixed pattern whatever the culture: two-digit day, two-digit month
            // and four-digit year, joined by hyphens. akf at 1874 shows the same GRDate through
            // the lookup akg.
            this.ako.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.ako.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ako.FieldName = "GRDate";
            this.ako.Name = "GRDate2";
            this.ako.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ako.OptionsFilter.AllowFilter = false;
            this.ako.Visible = true;
            this.ako.VisibleIndex = 14;
            // 
            // aka
            // 
            this.aka.AutoHeight = false;
            this.aka.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aka.Name = "SalesDetailRealSalesD1";
            this.aka.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.aka.EditValueChanged += new System.EventHandler(this.avx);
            this.aka.DoubleClick += new System.EventHandler(this.avz);
            // 
            // aoe
            // 
            this.aoe.Caption = "Delivery Number";
            this.aoe.ColumnEdit = this.aof;
            this.aoe.FieldName = "OrderNumber";
            this.aoe.Name = "Doc Order Number";
            this.aoe.Visible = true;
            this.aoe.VisibleIndex = 15;
            // 
            // aof
            // 
            this.aof.AutoHeight = false;
            this.aof.Name = "repositoryItemCheckEdit1";
            this.aof.EditValueChanged += new System.EventHandler(this.avx);
            // 
            // aon
            // 
            this.aon.Caption = "Free";
            this.aon.DisplayFormat.FormatString = "c";
            this.aon.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.aon.FieldName = "Free";
            this.aon.Name = "Free";
            this.aon.Visible = true;
            this.aon.VisibleIndex = 16;
            // 
            // aoa
            // 
            this.aoa.Caption = "InventoryKeyCopy2";
            this.aoa.FieldName = "ItemCode";
            this.aoa.Name = "InventoryKey1";
            this.aoa.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.aox);
            this.xtraTabPage3.Controls.Add(this.aoy);
            this.xtraTabPage3.Controls.Add(this.aol);
            this.xtraTabPage3.Controls.Add(this.aok);
            this.xtraTabPage3.Controls.Add(this.anl);
            this.xtraTabPage3.Controls.Add(this.anm);
            this.xtraTabPage3.Controls.Add(this.ann);
            this.xtraTabPage3.Controls.Add(this.ano);
            this.xtraTabPage3.Controls.Add(this.anp);
            this.xtraTabPage3.Controls.Add(this.anq);
            this.xtraTabPage3.Controls.Add(this.anr);
            this.xtraTabPage3.Controls.Add(this.ans);
            this.xtraTabPage3.Controls.Add(this.ant);
            this.xtraTabPage3.Controls.Add(this.anu);
            this.xtraTabPage3.Controls.Add(this.anv);
            this.xtraTabPage3.Controls.Add(this.anw);
            this.xtraTabPage3.Controls.Add(this.anx);
            this.xtraTabPage3.Controls.Add(this.any);
            this.xtraTabPage3.Name = "optionalTab";
            this.xtraTabPage3.Size = new System.Drawing.Size(688, 185);
            this.xtraTabPage3.Text = "Optional";
            // 
            // aox
            // 
            this.aox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "ActivityCode", true));
            // The Optional tab's text boxes (aox, anl, anq, anx, any) all bind through aek and
            // share arv on KeyDown and art on KeyPress.
            this.aox.Location = new System.Drawing.Point(461, 137);
            this.aox.Name = "txtActivityCode";
            this.aox.Size = new System.Drawing.Size(156, 26);
            this.aox.TabIndex = 52;
            this.aox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // aoy
            // 
            this.aoy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.aoy.Location = new System.Drawing.Point(319, 139);
            this.aoy.Name = "lblActivityCode";
            this.aoy.Size = new System.Drawing.Size(136, 20);
            this.aoy.TabIndex = 60;
            this.aoy.Text = "Activity Code";
            this.aoy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aol
            // 
            this.aol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.aol.Location = new System.Drawing.Point(461, 107);
            this.aol.Name = "dtmSalesDue";
            this.aol.Size = new System.Drawing.Size(156, 26);
            this.aol.TabIndex = 51;
            this.aol.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // aol and aok have no data binding here, so their Value does not follow aek's row on
            // its own. Their ValueChanged handler, ark, is shared with the combos anv and anw.
            this.aol.ValueChanged += new System.EventHandler(this.ark);
            this.aol.DropDown += new System.EventHandler(this.asu);
            this.aol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arj);
            this.aol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.aol.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // aok
            // 
            this.aok.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.aok.Location = new System.Drawing.Point(461, 49);
            this.aok.Name = "dtmCreateDate";
            this.aok.Size = new System.Drawing.Size(156, 26);
            this.aok.TabIndex = 49;
            this.aok.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.aok.ValueChanged += new System.EventHandler(this.ark);
            this.aok.DropDown += new System.EventHandler(this.asu);
            this.aok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arj);
            this.aok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.aok.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // anl
            // 
            this.anl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "CreateUID", true));
            this.anl.Location = new System.Drawing.Point(461, 21);
            this.anl.Name = "txtCreateUID";
            this.anl.Size = new System.Drawing.Size(156, 26);
            this.anl.TabIndex = 48;
            this.anl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.anl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // anm
            // 
            this.anm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.anm.Location = new System.Drawing.Point(319, 52);
            this.anm.Name = "lblCreateDate";
            this.anm.Size = new System.Drawing.Size(136, 20);
            this.anm.TabIndex = 59;
            this.anm.Text = "Create Date";
            this.anm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ann
            // 
            this.ann.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ann.Location = new System.Drawing.Point(319, 24);
            this.ann.Name = "lblCreateUserID";
            this.ann.Size = new System.Drawing.Size(136, 20);
            this.ann.TabIndex = 58;
            this.ann.Text = "Create Userid";
            this.ann.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ano
            // 
            this.ano.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ano.Location = new System.Drawing.Point(319, 108);
            this.ano.Name = "lblSalesDue";
            this.ano.Size = new System.Drawing.Size(136, 20);
            this.ano.TabIndex = 57;
            this.ano.Text = "Sales Due";
            this.ano.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // anp
            // 
            this.anp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.anp.Location = new System.Drawing.Point(319, 79);
            this.anp.Name = "lblSalesDateIssue";
            this.anp.Size = new System.Drawing.Size(136, 20);
            this.anp.TabIndex = 56;
            this.anp.Text = "Sales Date Issue";
            this.anp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // anq
            // 
            this.anq.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "SalesDateIssue", true));
            this.anq.Location = new System.Drawing.Point(461, 77);
            this.anq.Name = "txtSalesDateIssue";
            this.anq.Size = new System.Drawing.Size(156, 26);
            this.anq.TabIndex = 50;
            this.anq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.anq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // anr
            // 
            this.anr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.anr.Location = new System.Drawing.Point(28, 108);
            this.anr.Name = "lblDepartmentKey";
            this.anr.Size = new System.Drawing.Size(126, 20);
            this.anr.TabIndex = 55;
            this.anr.Text = "Person In Charge";
            this.anr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ans
            // 
            this.ans.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ans.Location = new System.Drawing.Point(28, 79);
            this.ans.Name = "lblDivisionKey";
            this.ans.Size = new System.Drawing.Size(126, 20);
            this.ans.TabIndex = 54;
            this.ans.Text = "Department";
            this.ans.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ant
            // 
            this.ant.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ant.Location = new System.Drawing.Point(28, 52);
            this.ant.Name = "lblPostingPeriodKey";
            this.ant.Size = new System.Drawing.Size(126, 20);
            this.ant.TabIndex = 53;
            this.ant.Text = "Delivery Code";
            this.ant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // anu
            // 
            this.anu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.anu.Location = new System.Drawing.Point(28, 24);
            this.anu.Name = "lblSalesPeriodKey";
            this.anu.Size = new System.Drawing.Size(126, 20);
            this.anu.TabIndex = 52;
            this.anu.Text = "Sales Order Code";
            this.anu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // anv
            // 
            this.anv.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "PersonInCharge", true));
            // A SelectedValue binding works only once the combo has a DataSource whose rows carry
            // the ValueMember column. No DataSource is set in this method, so PersonInCharge is
            // neither shown nor written until a list is given.
            this.anv.DisplayMember = "PersonInChargeName";
            this.anv.ItemHeight = 18;
            this.anv.Location = new System.Drawing.Point(161, 107);
            this.anv.Name = "cmbPersonInCharge";
            this.anv.Size = new System.Drawing.Size(152, 26);
            this.anv.TabIndex = 47;
            this.anv.ValueMember = "PersonInChargeKey";
            // SelectedIndexChanged also fires when the binding or a new DataSource moves the
            // selection, not only when a user makes a choice. ark therefore runs during data
            // changes as well.
            this.anv.SelectedIndexChanged += new System.EventHandler(this.ark);
            this.anv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arj);
            this.anv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.anv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // anw
            // 
            this.anw.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "DepartmentKey", true));
            this.anw.DisplayMember = "Description";
            this.anw.ItemHeight = 18;
            this.anw.Location = new System.Drawing.Point(161, 77);
            this.anw.Name = "cmbDepartmentKey";
            this.anw.Size = new System.Drawing.Size(152, 26);
            this.anw.TabIndex = 46;
            this.anw.ValueMember = "DepartmentKey";
            this.anw.SelectedIndexChanged += new System.EventHandler(this.ark);
            this.anw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arj);
            this.anw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.anw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // anx
            // 
            this.anx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Doc_SalesOrderNumber", true));
            // anx and any share axl on Validated. Validated runs only after validation has
            // succeeded, so axl cannot keep focus in the box.
            this.anx.Location = new System.Drawing.Point(161, 49);
            this.anx.Name = "txtDelOrderNumber";
            this.anx.Size = new System.Drawing.Size(152, 26);
            this.anx.TabIndex = 45;
            this.anx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.anx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.anx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            this.anx.Validated += new System.EventHandler(this.axl);
            // 
            // any
            // 
            this.any.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "OrderNumber", true));
            this.any.Location = new System.Drawing.Point(161, 21);
            this.any.Name = "txtSalesOrderNumber";
            this.any.Size = new System.Drawing.Size(152, 26);
            this.any.TabIndex = 44;
            this.any.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.any.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.any.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            this.any.Validated += new System.EventHandler(this.axl);
            // 
            // aeg
            // 
            this.aeg.BackColor = System.Drawing.SystemColors.Highlight;
            this.aeg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aeg.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.aeg.Location = new System.Drawing.Point(18, 9);
            this.aeg.Name = "lblInventoryKey";
            this.aeg.Size = new System.Drawing.Size(95, 23);
            this.aeg.TabIndex = 10;
            this.aeg.Text = "Code";
            this.aeg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alh
            // 
            this.alh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Amount", true));
            // alh and agc at 2971 both bind Amount of aek. They always show the same value, and
            // since both are ReadOnly, neither changes it by typing.
            this.alh.Location = new System.Drawing.Point(437, 39);
            this.alh.Name = "txtAmount";
            this.alh.ReadOnly = true;
            this.alh.Size = new System.Drawing.Size(69, 26);
            this.alh.TabIndex = 46;
            this.alh.TabStop = false;
            this.alh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // aef
            // 
            this.aef.BackColor = System.Drawing.SystemColors.Highlight;
            this.aef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aef.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.aef.Location = new System.Drawing.Point(208, 9);
            this.aef.Name = "lblPrice";
            this.aef.Size = new System.Drawing.Size(95, 23);
            this.aef.TabIndex = 9;
            this.aef.Text = "UPrice";
            this.aef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alg
            // 
            this.alg.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.alg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alg.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.alg.Image = ((System.Drawing.Image)(resources.GetObject("cmdEdit.Image")));
            this.alg.Location = new System.Drawing.Point(512, 40);
            this.alg.MaximumSize = new System.Drawing.Size(29, 24);
            this.alg.MinimumSize = new System.Drawing.Size(0, 24);
            this.alg.Name = "cmdEdit";
            this.alg.Size = new System.Drawing.Size(29, 24);
            this.alg.TabIndex = 45;
            this.alg.TabStop = false;
            this.alg.UseVisualStyleBackColor = false;
            this.alg.Click += new System.EventHandler(this.avi);
            // 
            // aeh
            // 
            this.aeh.BackColor = System.Drawing.SystemColors.Highlight;
            this.aeh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aeh.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.aeh.Location = new System.Drawing.Point(113, 9);
            this.aeh.Name = "lblQty";
            this.aeh.Size = new System.Drawing.Size(95, 23);
            this.aeh.TabIndex = 11;
            this.aeh.Text = "Qty";
            this.aeh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alc
            // 
            this.alc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "ExRate", true));
            this.alc.Location = new System.Drawing.Point(597, 8);
            this.alc.Name = "txtExRate";
            this.alc.Size = new System.Drawing.Size(78, 26);
            this.alc.TabIndex = 42;
            this.alc.TabStop = false;
            // "1" is design-time text. Once the binding has a current Sales row, the row's ExRate
            // replaces it.
            this.alc.Text = "1";
            this.alc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.alc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            // ars and arr are shared with agc on the Info tab.
            this.alc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ars);
            this.alc.Validated += new System.EventHandler(this.arr);
            // 
            // aei
            // 
            this.aei.BackColor = System.Drawing.SystemColors.Highlight;
            this.aei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aei.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.aei.Location = new System.Drawing.Point(303, 9);
            this.aei.Name = "lblAmount";
            this.aei.Size = new System.Drawing.Size(122, 23);
            this.aei.TabIndex = 12;
            this.aei.Text = "Amount";
            this.aei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ald
            // 
            this.ald.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "CurrencyKey", true));
            // ald and aga at 2996 both bind CurrencyKey of aek. A choice in either writes the same
            // field, and the other combo follows once the value reaches the row. Each still raises
            // its own handler: ast here and ass there.
            this.ald.DisplayMember = "Description";
            this.ald.Location = new System.Drawing.Point(437, 8);
            this.ald.Name = "currencyLookUp";
            this.ald.Size = new System.Drawing.Size(153, 26);
            this.ald.TabIndex = 43;
            this.ald.TabStop = false;
            this.ald.Text = "currencyLookUp";
            this.ald.ValueMember = "CurrencyKey";
            this.ald.SelectedIndexChanged += new System.EventHandler(this.ast);
            this.ald.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arj);
            this.ald.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.ald.MouseDown += new System.Windows.Forms.MouseEventHandler(this.arl);
            // 
            // afx
            // 
            this.afx.DisplayMember = "Description";
            // afx has no data binding, is out of the tab order and has no handler wired here. Its
            // list and its selection are handled wholly outside this method.
            this.afx.DropDownWidth = 300;
            this.afx.ForeColor = System.Drawing.Color.Blue;
            this.afx.Location = new System.Drawing.Point(544, 40);
            this.afx.Name = "tGroupLookUp";
            this.afx.Size = new System.Drawing.Size(131, 26);
            this.afx.TabIndex = 0;
            this.afx.TabStop = false;
            this.afx.ValueMember = "TaxGroupKey";
            // 
            // aic
            // 
            this.aic.BackColor = System.Drawing.SystemColors.ControlText;
            this.aic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.aic.ForeColor = System.Drawing.Color.Chartreuse;
            this.aic.Location = new System.Drawing.Point(303, 32);
            this.aic.Name = "tPriceLabel";
            this.aic.ReadOnly = true;
            this.aic.Size = new System.Drawing.Size(122, 26);
            this.aic.TabIndex = 23;
            this.aic.TabStop = false;
            // "0" is shown until something sets the text. The box is read-only, so the user cannot
            // type over it.
            this.aic.Text = "0";
            this.aic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aic.WordWrap = false;
            this.aic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            // 
            // aib
            // 
            this.aib.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aib.Location = new System.Drawing.Point(18, 32);
            this.aib.Name = "iCodeText";
            this.aib.Size = new System.Drawing.Size(95, 26);
            this.aib.TabIndex = 20;
            this.aib.TabStop = false;
            this.aib.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aib.WordWrap = false;
            this.aib.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            // aib uses txtDistAmt_KeyPress for KeyPress, unlike the art shared by most text boxes, and txtDistAmt_Validated on
            // Validated.
            this.aib.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDistAmt_KeyPress);
            this.aib.Validated += new System.EventHandler(this.txtDistAmt_Validated);
            // 
            // aid
            // 
            this.aid.BackColor = System.Drawing.SystemColors.Window;
            this.aid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // aid binds UnitPrice of the Sales header row through aek, not of a detail row in zt.
            // awo runs once its value has passed validation.
            this.aid.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "UnitPrice", true));
            this.aid.Location = new System.Drawing.Point(208, 32);
            this.aid.Name = "pText";
            this.aid.Size = new System.Drawing.Size(95, 26);
            this.aid.TabIndex = 22;
            this.aid.TabStop = false;
            this.aid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aid.WordWrap = false;
            this.aid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            this.aid.Validated += new System.EventHandler(this.awo);
            // 
            // aie
            // 
            this.aie.BackColor = System.Drawing.SystemColors.Info;
            this.aie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aie.Location = new System.Drawing.Point(113, 32);
            this.aie.Name = "qLabel";
            this.aie.ReadOnly = true;
            this.aie.Size = new System.Drawing.Size(95, 26);
            this.aie.TabIndex = 21;
            this.aie.TabStop = false;
            this.aie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aie.WordWrap = false;
            this.aie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            // 
            // agm
            // 
            this.agm.Controls.Add(this.amz);
            this.agm.Controls.Add(this.serialEditButton);
            this.agm.Controls.Add(this.amy);
            this.agm.Controls.Add(this.amw);
            // agm fills the same page as adx and agu; see 706 for which one is seen.
            this.agm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agm.Location = new System.Drawing.Point(0, 0);
            this.agm.Name = "topPanel2";
            this.agm.Size = new System.Drawing.Size(694, 433);
            this.agm.TabIndex = 1;
            // 
            // amz
            // 
            this.amz.DataSource = this.afy;
            // amz shows afy, the InventorySerial rows. Its SerialKey lookup anc lists akz, which
            // is InventorySerial1 sorted by SerialKey. The lookup's list is a different table, so
            // editing the grid's rows does not change it.
            this.amz.Location = new System.Drawing.Point(32, 52);
            this.amz.MainView = this.ana;
            this.amz.Name = "serialView";
            this.amz.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.anf,
            this.anc,
            this.ani});
            this.amz.Size = new System.Drawing.Size(634, 359);
            this.amz.TabIndex = 22;
            this.amz.TabStop = false;
            this.amz.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ana});
            // 
            // afy
            // 
            this.afy.Table = this.aeo.InventorySerial;
            // 
            // ana
            // 
            this.ana.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.anb,
            this.ane,
            this.ang,
            this.anh,
            this.anj,
            this.ank});
            this.ana.GridControl = this.amz;
            this.ana.Name = "serialView";
            this.ana.NewItemRowText = "Press here to add a new row";
            // AutoFocusNewRow moves focus to a row as soon as it is added from the new-item row.
            this.ana.OptionsNavigation.AutoFocusNewRow = true;
            this.ana.OptionsNavigation.EnterMoveNextColumn = true;
            this.ana.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ana.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ana.OptionsView.ShowFooter = true;
            this.ana.OptionsView.ShowGroupPanel = false;
            // gvSerial_RowCellStyle sets cell styles row by row, and it runs on every repaint, so the styling
            // follows the current data.
            this.ana.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvSerial_RowCellStyle);
            // gvSerial_CustomSummaryCalculate produces both Custom summaries, the one on anb and the one on ang.
            // A Custom summary has no value of its own, so its footer stays empty unless gvSerial_CustomSummaryCalculate
            // supplies a total value.
            this.ana.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvSerial_CustomSummaryCalculate);
            // 
            // anb
            // 
            this.anb.Caption = "Serial Number";
            // The serial column shows akz through anc, while the value is stored in afy's
            // SerialKey field.
            this.anb.ColumnEdit = this.anc;
            this.anb.FieldName = "SerialKey";
            this.anb.Name = "SerialKey";
            this.anb.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "SerialKey", "", "")});
            this.anb.Visible = true;
            this.anb.VisibleIndex = 1;
            this.anb.Width = 107;
            // 
            // anc
            // 
            this.anc.AutoHeight = false;
            this.anc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.anc.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SerialKey", "SerialKey")});
            this.anc.DataSource = this.akz;
            this.anc.DisplayMember = "SerialKey";
            this.anc.Name = "SerialSalesLookUp";
            this.anc.NullText = "";
            // ShowDropDown Never stops the list from opening on a click in the text. SerialLookup_Enter runs on
            // Enter, ati on Leave, atj after the popup closes, and avy on every value change.
            this.anc.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.anc.ShowHeader = false;
            this.anc.ValueMember = "SerialKey";
            this.anc.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.atj);
            this.anc.EditValueChanged += new System.EventHandler(this.avy);
            this.anc.Enter += new System.EventHandler(this.SerialLookup_Enter);
            this.anc.Leave += new System.EventHandler(this.ati);
            // 
            // akz
            // 
            this.akz.Sort = "SerialKey";
            this.akz.Table = this.aeo.InventorySerial1;
            // 
            // ane
            // 
            this.ane.Caption = "Inventory Code";
            this.ane.ColumnEdit = this.anf;
            this.ane.FieldName = "InventoryKey";
            this.ane.Name = "InventoryKey";
            // AllowFocus false, together with ReadOnly at 2482, makes keyboard navigation skip
            // these cells and prevents any change. ang at 2504 is set up the same way.
            this.ane.OptionsColumn.AllowFocus = false;
            this.ane.OptionsColumn.ReadOnly = true;
            this.ane.Visible = true;
            this.ane.VisibleIndex = 2;
            this.ane.Width = 107;
            // 
            // anf
            // 
            this.anf.AutoHeight = false;
            this.anf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.anf.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InventoryKey", "Inventory Key"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.anf.DisplayMember = "Description";
            this.anf.Name = "InventorySerialLookUp";
            this.anf.NullText = "";
            this.anf.ValueMember = "InventoryKey";
            // 
            // ang
            // 
            this.ang.Caption = "Quantity";
            this.ang.FieldName = "Quantity";
            this.ang.Name = "SerialQuantity";
            this.ang.OptionsColumn.AllowFocus = false;
            this.ang.OptionsColumn.ReadOnly = true;
            // The third argument is the display format, here a plain "{0}" of gvSerial_CustomSummaryCalculate's result. The
            // fourth argument of this constructor is the item's Tag, not a second format.
            this.ang.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Quantity", "{0}", "{0:0.00}")});
            this.ang.Visible = true;
            this.ang.VisibleIndex = 3;
            this.ang.Width = 107;
            // 
            // anh
            // 
            this.anh.Caption = "Bundle";
            this.anh.ColumnEdit = this.ani;
            this.anh.FieldName = "Released";
            this.anh.Name = "Released";
            this.anh.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.anh.OptionsColumn.ShowCaption = false;
            this.anh.Visible = true;
            this.anh.VisibleIndex = 0;
            this.anh.Width = 68;
            // 
            // ani
            // 
            this.ani.AutoHeight = false;
            this.ani.Name = "SerialSold";
            // NullStyle Unchecked shows a null Released as an unchecked box rather than in the
            // grey indeterminate state. ato runs on every change of the box.
            this.ani.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.ani.EditValueChanged += new System.EventHandler(this.ato);
            // 
            // anj
            // 
            this.anj.Caption = "Del Qty";
            this.anj.DisplayFormat.FormatString = "c";
            this.anj.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.anj.FieldName = "DelNumberQty";
            this.anj.Name = "DelNumberQty";
            this.anj.Visible = true;
            this.anj.VisibleIndex = 4;
            this.anj.Width = 107;
            // 
            // ank
            // 
            this.ank.Caption = "Sales Qty";
            this.ank.DisplayFormat.FormatString = "c";
            this.ank.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ank.FieldName = "SalesQty";
            this.ank.Name = "SalesQty";
            this.ank.Visible = true;
            this.ank.VisibleIndex = 5;
            this.ank.Width = 113;
            // 
            // serialEditButton
            // 
            this.serialEditButton.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.serialEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.serialEditButton.Location = new System.Drawing.Point(419, 17);
            this.serialEditButton.Name = "serialEditButton";
            this.serialEditButton.Size = new System.Drawing.Size(156, 26);
            this.serialEditButton.TabIndex = 21;
            this.serialEditButton.TabStop = false;
            this.serialEditButton.Text = "Select Good Receipt SN";
            this.serialEditButton.UseVisualStyleBackColor = false;
            this.serialEditButton.Click += new System.EventHandler(this.serialEditButton_Click);
            // 
            // amy
            // 
            this.amy.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.amy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.amy.Location = new System.Drawing.Point(581, 17);
            this.amy.Name = "serialOKButton";
            this.amy.Size = new System.Drawing.Size(85, 26);
            this.amy.TabIndex = 20;
            this.amy.TabStop = false;
            this.amy.Text = "OK";
            this.amy.UseVisualStyleBackColor = false;
            this.amy.Click += new System.EventHandler(this.SerialOkButton_Click);
            // 
            // amw
            // 
            this.amw.Location = new System.Drawing.Point(335, 17);
            this.amw.Name = "serialSum";
            this.amw.ReadOnly = true;
            this.amw.Size = new System.Drawing.Size(68, 26);
            this.amw.TabIndex = 18;
            this.amw.TabStop = false;
            this.amw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // amw is hidden, but it remains in the tree and its Text can still be set and read
            // from code.
            this.amw.Visible = false;
            // 
            // agu
            // 
            this.agu.Controls.Add(this.akp);
            // agu fills the same page as adx and agm; see 706.
            this.agu.Controls.Add(this.agv);
            this.agu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agu.Location = new System.Drawing.Point(0, 0);
            this.agu.Name = "topPanel3";
            this.agu.Size = new System.Drawing.Size(694, 433);
            this.agu.TabIndex = 3;
            // 
            // akp
            // 
            this.akp.DataSource = this.agw;
            this.akp.Location = new System.Drawing.Point(109, 50);
            this.akp.MainView = this.akq;
            this.akp.Name = "csmGridControl1";
            this.akp.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aks,
            this.aku,
            this.akw,
            this.aky});
            this.akp.Size = new System.Drawing.Size(483, 355);
            this.akp.TabIndex = 4;
            this.akp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.akq});
            // 
            // agw
            // 
            this.agw.Table = this.aeo.InventoryCS;
            // 
            // akq
            // 
            this.akq.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.akr,
            this.akt,
            this.akv,
            this.akx});
            this.akq.GridControl = this.akp;
            this.akq.Name = "compoundItemView";
            this.akq.OptionsNavigation.EnterMoveNextColumn = true;
            this.akq.OptionsSelection.EnableAppearanceFocusedRow = false;
            // Compound rows are added from a new-item row at the bottom. Each of this grid's
            // editors raises avx, the handler shared with the item grids.
            this.akq.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.akq.OptionsView.ShowGroupPanel = false;
            // 
            // akr
            // 
            this.akr.Caption = "Item Key";
            this.akr.ColumnEdit = this.aks;
            this.akr.FieldName = "InventoryKey";
            this.akr.Name = "InventoryKeyCS";
            this.akr.Visible = true;
            this.akr.VisibleIndex = 0;
            // 
            // aks
            // 
            this.aks.AutoHeight = false;
            this.aks.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aks.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InventoryKey", "Inventory Key"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.aks.DisplayMember = "Description";
            this.aks.Name = "InventoryKeyLookCSup";
            this.aks.NullText = "";
            this.aks.ValueMember = "InventoryKey";
            this.aks.EditValueChanged += new System.EventHandler(this.avx);
            // 
            // akt
            // 
            this.akt.Caption = "Component Key";
            this.akt.ColumnEdit = this.aku;
            this.akt.FieldName = "ComponentKey";
            this.akt.Name = "ComponentKey";
            this.akt.Visible = true;
            this.akt.VisibleIndex = 1;
            // 
            // aku
            // 
            this.aku.AutoHeight = false;
            this.aku.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aku.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InventoryKey", "Inventory Key"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.aku.DisplayMember = "Description";
            this.aku.Name = "ComponentKeyLook";
            this.aku.NullText = "";
            this.aku.ValueMember = "InventoryKey";
            this.aku.EditValueChanged += new System.EventHandler(this.avx);
            // 
            // akv
            // 
            this.akv.Caption = "Code";
            this.akv.ColumnEdit = this.akw;
            this.akv.FieldName = "ItemCode";
            this.akv.Name = "ItemCode";
            this.akv.Visible = true;
            this.akv.VisibleIndex = 2;
            // 
            // akw
            // 
            this.akw.AutoHeight = false;
            this.akw.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.akw.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InventoryKey", "Inventory Key"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 50, "Description")});
            this.akw.DisplayMember = "Description";
            this.akw.Name = "ItemCodeCompound";
            this.akw.NullText = "";
            this.akw.ValueMember = "InventoryKey";
            this.akw.EditValueChanged += new System.EventHandler(this.avx);
            // 
            // akx
            // 
            this.akx.Caption = "Quantity";
            this.akx.ColumnEdit = this.aky;
            this.akx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.akx.FieldName = "Quantity";
            this.akx.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.akx.Name = "QuantityCompound";
            this.akx.Visible = true;
            this.akx.VisibleIndex = 3;
            // 
            // aky
            // 
            this.aky.AutoHeight = false;
            this.aky.Name = "QuantityText";
            this.aky.EditValueChanged += new System.EventHandler(this.avx);
            // 
            // agv
            // 
            this.agv.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.agv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.agv.Location = new System.Drawing.Point(512, 19);
            this.agv.Name = "compoundOKButton";
            this.agv.Size = new System.Drawing.Size(79, 25);
            this.agv.TabIndex = 3;
            this.agv.TabStop = false;
            this.agv.Text = "OK";
            this.agv.UseVisualStyleBackColor = false;
            this.agv.Click += new System.EventHandler(this.CompoundOkButton_Click);
            // 
            // adw
            // 
            this.adw.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.adw.Controls.Add(this.aft);
            this.adw.Controls.Add(this.afi);
            this.adw.Controls.Add(this.aer);
            this.adw.Controls.Add(this.groupBox2);
            this.adw.Location = new System.Drawing.Point(4, 25);
            this.adw.Name = "delOrderTabPage";
            this.adw.Size = new System.Drawing.Size(694, 435);
            this.adw.TabIndex = 1;
            this.adw.Text = "Info";
            // axi runs at every repaint of the Info page, which also happens when the page is
            // uncovered or resized, not only when data changes.
            this.adw.Paint += new System.Windows.Forms.PaintEventHandler(this.axi);
            // 
            // aft
            // 
            this.aft.BackColor = System.Drawing.Color.Transparent;
            this.aft.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.aft.Location = new System.Drawing.Point(11, 395);
            this.aft.Name = "lblRemark";
            this.aft.Size = new System.Drawing.Size(159, 20);
            this.aft.TabIndex = 13;
            this.aft.Text = "Description";
            this.aft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afi
            // 
            this.afi.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Remark", true));
            this.afi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afi.Location = new System.Drawing.Point(179, 393);
            // A multiline box 26 px tall shows one line at a time. Its KeyDown goes to arw, not to
            // the arv used by the single-line boxes.
            this.afi.Multiline = true;
            this.afi.Name = "remarkText";
            this.afi.Size = new System.Drawing.Size(496, 26);
            this.afi.TabIndex = 9;
            this.afi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arw);
            this.afi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // aer
            // 
            this.aer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.aer.Controls.Add(this.aos);
            this.aer.Controls.Add(this.aot);
            this.aer.Controls.Add(this.aob);
            this.aer.Controls.Add(this.agh);
            this.aer.Controls.Add(this.agg);
            this.aer.Controls.Add(this.afh);
            this.aer.Controls.Add(this.afg);
            this.aer.Controls.Add(this.aff);
            this.aer.Controls.Add(this.afe);
            this.aer.Controls.Add(this.afd);
            this.aer.Controls.Add(this.afc);
            this.aer.Controls.Add(this.afb);
            this.aer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.aer.Location = new System.Drawing.Point(380, 4);
            this.aer.Name = "groupBox3";
            this.aer.Size = new System.Drawing.Size(295, 235);
            this.aer.TabIndex = 1;
            this.aer.TabStop = false;
            this.aer.Text = "Shipping Address";
            // 
            // aos
            // 
            this.aos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Footer5", true));
            // aos and aot have no key handlers, unlike the other address boxes, so what arv and
            // art do does not apply to them.
            this.aos.Location = new System.Drawing.Point(169, 198);
            this.aos.Name = "txtFooter5";
            this.aos.Size = new System.Drawing.Size(121, 26);
            this.aos.TabIndex = 9;
            // 
            // aot
            // 
            this.aot.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Footer4", true));
            this.aot.Location = new System.Drawing.Point(15, 199);
            this.aot.Name = "txtFooter4";
            this.aot.Size = new System.Drawing.Size(148, 26);
            this.aot.TabIndex = 8;
            // 
            // aob
            // 
            this.aob.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Footer3", true));
            this.aob.Location = new System.Drawing.Point(169, 172);
            this.aob.Name = "txtFooter3";
            this.aob.Size = new System.Drawing.Size(120, 26);
            this.aob.TabIndex = 7;
            this.aob.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // agh
            // 
            this.agh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.agh.Location = new System.Drawing.Point(12, 16);
            this.agh.Name = "lblCountryKeyShipping";
            this.agh.Size = new System.Drawing.Size(126, 19);
            this.agh.TabIndex = 16;
            this.agh.Text = "Country Code";
            this.agh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agg
            // 
            this.agg.DropDownWidth = 300;
            // agg has no data binding, and asz at 2835 is the only handler wired to it here.
            this.agg.Location = new System.Drawing.Point(141, 14);
            this.agg.Name = "lookUpCountryCode";
            this.agg.Size = new System.Drawing.Size(149, 26);
            this.agg.TabIndex = 0;
            this.agg.TabStop = false;
            this.agg.Text = "lookUpCountryCode";
            this.agg.SelectedIndexChanged += new System.EventHandler(this.asz);
            // 
            // afh
            // 
            this.afh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Footer2", true));
            this.afh.Location = new System.Drawing.Point(14, 173);
            this.afh.Name = "txtFooter2";
            this.afh.Size = new System.Drawing.Size(149, 26);
            this.afh.TabIndex = 6;
            this.afh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.afh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // afg
            // 
            this.afg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "DestinationNo", true));
            this.afg.Location = new System.Drawing.Point(206, 147);
            this.afg.Name = "txtDestinationNo";
            this.afg.Size = new System.Drawing.Size(83, 26);
            this.afg.TabIndex = 5;
            this.afg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.afg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // aff
            // 
            this.aff.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "RoadName", true));
            this.aff.Location = new System.Drawing.Point(14, 147);
            this.aff.Name = "txtRoadName";
            this.aff.Size = new System.Drawing.Size(186, 26);
            this.aff.TabIndex = 4;
            this.aff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // afe
            // 
            this.afe.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Footer1", true));
            this.afe.Location = new System.Drawing.Point(14, 121);
            this.afe.Name = "txtFooter1";
            this.afe.Size = new System.Drawing.Size(275, 26);
            this.afe.TabIndex = 3;
            this.afe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.afe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // afd
            // 
            this.afd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Area", true));
            this.afd.Location = new System.Drawing.Point(14, 95);
            this.afd.Name = "txtArea";
            this.afd.Size = new System.Drawing.Size(275, 26);
            this.afd.TabIndex = 2;
            this.afd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.afd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // afc
            // 
            this.afc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "City", true));
            this.afc.Location = new System.Drawing.Point(14, 69);
            this.afc.Name = "txtCity";
            this.afc.Size = new System.Drawing.Size(275, 26);
            this.afc.TabIndex = 1;
            this.afc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.afc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // afb
            // 
            this.afb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Address", true));
            this.afb.Location = new System.Drawing.Point(14, 43);
            this.afb.Name = "txtAddress";
            this.afb.Size = new System.Drawing.Size(275, 26);
            this.afb.TabIndex = 0;
            this.afb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.afb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.ale);
            this.groupBox2.Controls.Add(this.alf);
            this.groupBox2.Controls.Add(this.agc);
            this.groupBox2.Controls.Add(this.agb);
            this.groupBox2.Controls.Add(this.aga);
            this.groupBox2.Controls.Add(this.afs);
            this.groupBox2.Controls.Add(this.afr);
            this.groupBox2.Controls.Add(this.afq);
            this.groupBox2.Controls.Add(this.afp);
            this.groupBox2.Controls.Add(this.afo);
            this.groupBox2.Controls.Add(this.afn);
            this.groupBox2.Controls.Add(this.afm);
            this.groupBox2.Controls.Add(this.afl);
            this.groupBox2.Controls.Add(this.afk);
            this.groupBox2.Controls.Add(this.afj);
            this.groupBox2.Controls.Add(this.agd);
            this.groupBox2.Controls.Add(this.afa);
            this.groupBox2.Controls.Add(this.aez);
            this.groupBox2.Controls.Add(this.aey);
            this.groupBox2.Controls.Add(this.aex);
            this.groupBox2.Controls.Add(this.aew);
            this.groupBox2.Controls.Add(this.aev);
            this.groupBox2.Controls.Add(this.aeu);
            this.groupBox2.Controls.Add(this.aet);
            this.groupBox2.Controls.Add(this.aes);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(24, 4);
            this.groupBox2.Name = "groupBox1";
            this.groupBox2.Size = new System.Drawing.Size(351, 383);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Attention To";
            // 
            // ale
            // 
            this.ale.BackColor = System.Drawing.Color.Transparent;
            this.ale.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ale.Location = new System.Drawing.Point(14, 351);
            this.ale.Name = "lblRemarkNote";
            this.ale.Size = new System.Drawing.Size(132, 20);
            this.ale.TabIndex = 23;
            this.ale.Text = "Remark Note";
            this.ale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // alf
            // 
            this.alf.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "RemarkNoteKey", true));
            // alf shares arn, arm, ari and aro with the three country combos below. Any change to
            // those handlers affects all four.
            this.alf.DisplayMember = "Description";
            this.alf.Location = new System.Drawing.Point(155, 349);
            this.alf.Name = "lookUpRemarkNote";
            this.alf.Size = new System.Drawing.Size(130, 26);
            this.alf.TabIndex = 22;
            this.alf.ValueMember = "RemarkNoteKey";
            this.alf.SelectedIndexChanged += new System.EventHandler(this.arn);
            this.alf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arm);
            this.alf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.alf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aro);
            // 
            // agc
            // 
            this.agc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Amount", true));
            this.agc.Location = new System.Drawing.Point(288, 317);
            this.agc.Name = "batchAmountText";
            this.agc.ReadOnly = true;
            this.agc.Size = new System.Drawing.Size(58, 26);
            this.agc.TabIndex = 0;
            this.agc.TabStop = false;
            this.agc.Text = "Amount";
            this.agc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.agc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.agc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ars);
            this.agc.Validated += new System.EventHandler(this.arr);
            // 
            // agb
            // 
            this.agb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.agb.Location = new System.Drawing.Point(10, 317);
            this.agb.Name = "lblBatchAmount";
            this.agb.Size = new System.Drawing.Size(136, 20);
            this.agb.TabIndex = 21;
            this.agb.Text = "Batch Amount";
            this.agb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aga
            // 
            this.aga.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "CurrencyKey", true));
            this.aga.DisplayMember = "Description";
            this.aga.Location = new System.Drawing.Point(155, 317);
            this.aga.Name = "lookUpCurrencyBatch";
            this.aga.Size = new System.Drawing.Size(130, 26);
            this.aga.TabIndex = 8;
            this.aga.ValueMember = "CurrencyKey";
            // aga writes the same CurrencyKey as ald at 2301, but raises ass rather than ast.
            this.aga.SelectedIndexChanged += new System.EventHandler(this.ass);
            this.aga.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arm);
            this.aga.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.aga.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aro);
            // 
            // afs
            // 
            this.afs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afs.Location = new System.Drawing.Point(10, 286);
            this.afs.Name = "lblFax";
            this.afs.Size = new System.Drawing.Size(136, 20);
            this.afs.TabIndex = 19;
            this.afs.Text = "Fax";
            this.afs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afr
            // 
            this.afr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afr.Location = new System.Drawing.Point(10, 257);
            this.afr.Name = "lblMobile";
            this.afr.Size = new System.Drawing.Size(136, 20);
            this.afr.TabIndex = 18;
            this.afr.Text = "Mobile";
            this.afr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afq
            // 
            this.afq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afq.Location = new System.Drawing.Point(10, 228);
            this.afq.Name = "lblPhone3";
            this.afq.Size = new System.Drawing.Size(136, 20);
            this.afq.TabIndex = 17;
            this.afq.Text = "Phone 3";
            this.afq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afp
            // 
            this.afp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afp.Location = new System.Drawing.Point(10, 196);
            this.afp.Name = "lblPhone2";
            this.afp.Size = new System.Drawing.Size(136, 20);
            this.afp.TabIndex = 16;
            this.afp.Text = "Phone 2";
            this.afp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afo
            // 
            this.afo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afo.Location = new System.Drawing.Point(10, 165);
            this.afo.Name = "lblPhone1";
            this.afo.Size = new System.Drawing.Size(136, 20);
            this.afo.TabIndex = 15;
            this.afo.Text = "Phone 1";
            this.afo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afn
            // 
            this.afn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afn.Location = new System.Drawing.Point(10, 137);
            this.afn.Name = "lblArea1";
            this.afn.Size = new System.Drawing.Size(136, 20);
            this.afn.TabIndex = 14;
            this.afn.Text = "Area 1";
            this.afn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afm
            // 
            this.afm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afm.Location = new System.Drawing.Point(10, 107);
            this.afm.Name = "lblCity";
            this.afm.Size = new System.Drawing.Size(136, 20);
            this.afm.TabIndex = 13;
            this.afm.Text = "City";
            this.afm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afl
            // 
            this.afl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afl.Location = new System.Drawing.Point(10, 79);
            this.afl.Name = "lblAddress";
            this.afl.Size = new System.Drawing.Size(136, 20);
            this.afl.TabIndex = 12;
            this.afl.Text = "Address";
            this.afl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afk
            // 
            this.afk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afk.Location = new System.Drawing.Point(10, 50);
            this.afk.Name = "lblRemarkNote1";
            this.afk.Size = new System.Drawing.Size(136, 20);
            this.afk.TabIndex = 11;
            this.afk.Text = "Remark Note2";
            this.afk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // afj
            // 
            this.afj.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.afj.Location = new System.Drawing.Point(10, 21);
            this.afj.Name = "lblResponsiblePerson";
            this.afj.Size = new System.Drawing.Size(136, 20);
            this.afj.TabIndex = 10;
            this.afj.Text = "Responsible Person";
            this.afj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // agd
            // 
            this.agd.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "CountryKey", true));
            // DisplayMember and ValueMember name columns of the combo's list. The binding names a
            // field of the Sales row. agd, afa and aez all read the list's CountryKey column, but
            // they write CountryKey, CountryKey2 and CountryKey3 respectively.
            this.agd.DisplayMember = "Name";
            this.agd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.agd.ItemHeight = 18;
            this.agd.Location = new System.Drawing.Point(155, 287);
            this.agd.Name = "lookUpCountryCodeFax";
            this.agd.Size = new System.Drawing.Size(130, 26);
            this.agd.TabIndex = 7;
            this.agd.ValueMember = "CountryKey";
            this.agd.SelectedIndexChanged += new System.EventHandler(this.arn);
            this.agd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arm);
            this.agd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.agd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aro);
            // 
            // afa
            // 
            this.afa.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "CountryKey2", true));
            this.afa.DisplayMember = "Name";
            this.afa.Location = new System.Drawing.Point(155, 258);
            this.afa.Name = "lookUpCountryCodeMobile";
            this.afa.Size = new System.Drawing.Size(130, 26);
            this.afa.TabIndex = 6;
            this.afa.ValueMember = "CountryKey";
            this.afa.SelectedIndexChanged += new System.EventHandler(this.arn);
            this.afa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arm);
            this.afa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.afa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aro);
            // 
            // aez
            // 
            this.aez.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.aek, "CountryKey3", true));
            this.aez.DisplayMember = "Name";
            this.aez.Location = new System.Drawing.Point(155, 228);
            this.aez.Name = "lookUpCountryCodePhone3";
            this.aez.Size = new System.Drawing.Size(130, 26);
            this.aez.TabIndex = 5;
            this.aez.ValueMember = "CountryKey";
            this.aez.SelectedIndexChanged += new System.EventHandler(this.arn);
            this.aez.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arm);
            this.aez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ari);
            this.aez.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aro);
            // 
            // aey
            // 
            this.aey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Phone3", true));
            // aey is out of the tab order, so it is reached only by mouse. txtTaxAmt_Validated runs after its
            // value has passed validation.
            this.aey.Location = new System.Drawing.Point(155, 197);
            this.aey.Name = "phone3Text";
            this.aey.Size = new System.Drawing.Size(130, 26);
            this.aey.TabIndex = 6;
            this.aey.TabStop = false;
            this.aey.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            this.aey.Validated += new System.EventHandler(this.txtTaxAmt_Validated);
            // 
            // aex
            // 
            this.aex.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "ResponsiblePerson", true));
            // HeaderDiscount_Leave (Leave) runs before arq (Validated): focus changes raise Enter, then Leave, then
            // Validating and Validated. aev at 3199 also ends in arq.
            this.aex.Location = new System.Drawing.Point(155, 166);
            this.aex.Name = "resPersonText";
            this.aex.Size = new System.Drawing.Size(130, 26);
            this.aex.TabIndex = 4;
            this.aex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aex.Enter += new System.EventHandler(this.HeaderDiscount_Enter);
            this.aex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            this.aex.Leave += new System.EventHandler(this.HeaderDiscount_Leave);
            this.aex.Validated += new System.EventHandler(this.arq);
            // 
            // aew
            // 
            this.aew.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "ManualRemark", true));
            this.aew.Location = new System.Drawing.Point(155, 138);
            this.aew.Name = "remarkNText";
            this.aew.Size = new System.Drawing.Size(131, 26);
            this.aew.TabIndex = 3;
            this.aew.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aew.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // aev
            // 
            this.aev.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "ManualRemark2", true));
            this.aev.Location = new System.Drawing.Point(155, 109);
            this.aev.Name = "remarkNText2";
            this.aev.Size = new System.Drawing.Size(130, 26);
            this.aev.TabIndex = 2;
            this.aev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            this.aev.Validated += new System.EventHandler(this.arq);
            // 
            // aeu
            // 
            this.aeu.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Fax", true));
            this.aeu.Location = new System.Drawing.Point(155, 81);
            this.aeu.Name = "faxText";
            this.aeu.Size = new System.Drawing.Size(130, 26);
            this.aeu.TabIndex = 1;
            this.aeu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aeu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aeu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // aet
            // 
            this.aet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.aek, "Mobile", true));
            this.aet.Location = new System.Drawing.Point(155, 51);
            this.aet.Name = "mobileText";
            this.aet.Size = new System.Drawing.Size(191, 26);
            this.aet.TabIndex = 0;
            this.aet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.arv);
            this.aet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.art);
            // 
            // aes
            // 
            this.aes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ael, "Name", true));
            // aes binds to ael, the Buyer list, and not to aek. It shows the Name of ael's current
            // row, which moves only with ael's position and not with the Buyer stored in the Sales
            // row.
            this.aes.Location = new System.Drawing.Point(155, 23);
            this.aes.Name = "lblBuyerName";
            this.aes.ReadOnly = true;
            this.aes.Size = new System.Drawing.Size(130, 26);
            this.aes.TabIndex = 0;
            this.aes.TabStop = false;
            this.aes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // age
            // 
            this.age.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.age.Controls.Add(this.ahc);
            this.age.Location = new System.Drawing.Point(4, 25);
            this.age.Name = "invRTabPage";
            this.age.Size = new System.Drawing.Size(694, 435);
            this.age.TabIndex = 2;
            this.age.Text = "Inventory Reference";
            // 
            // ahc
            // 
            this.ahc.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.ahc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ahc.Horizontal = false;
            this.ahc.Location = new System.Drawing.Point(0, 0);
            this.ahc.Name = "splitContainerControl1";
            // 
            // ahc.Panel1
            // 
            this.ahc.Panel1.Controls.Add(this.ahd);
            this.ahc.Panel1.Controls.Add(this.ahe);
            this.ahc.Panel1.Controls.Add(this.ahf);
            this.ahc.Panel1.Text = "Panel1";
            // 
            // ahc.Panel2
            // 
            this.ahc.Panel2.Controls.Add(this.ahg);
            this.ahc.Panel2.Text = "Panel2";
            this.ahc.Size = new System.Drawing.Size(694, 433);
            // 433 px minus 44 for Panel1 and 5 for the splitter leaves 384 px, the height of ahg
            // at 492.
            this.ahc.SplitterPosition = 44;
            this.ahc.TabIndex = 6;
            this.ahc.Text = "splitContainerControl1";
            // 
            // ahd
            // 
            this.ahd.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ahd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ahd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ahd.Location = new System.Drawing.Point(451, 8);
            this.ahd.MinimumSize = new System.Drawing.Size(0, 24);
            this.ahd.Name = "toggleButton";
            this.ahd.Size = new System.Drawing.Size(87, 26);
            this.ahd.TabIndex = 2;
            this.ahd.Text = "🡙🡘";
            this.ahd.UseVisualStyleBackColor = false;
            this.ahd.Click += new System.EventHandler(this.RefreshInventory_Click);
            // 
            // ahe
            // 
            this.ahe.DataSource = this.agf;
            // ahe and ahf both use agf as their DataSource. Within one BindingContext they share a
            // CurrencyManager, so picking an item code selects the matching description, and the
            // other way round.
            this.ahe.DisplayMember = "Description";
            this.ahe.DropDownWidth = 350;
            this.ahe.FormattingEnabled = true;
            this.ahe.Location = new System.Drawing.Point(201, 9);
            this.ahe.Name = "descriptionComboBox";
            this.ahe.Size = new System.Drawing.Size(244, 26);
            this.ahe.TabIndex = 4;
            this.ahe.ValueMember = "Description";
            // 
            // ahf
            // 
            this.ahf.DataSource = this.agf;
            this.ahf.DisplayMember = "ItemCode";
            this.ahf.FormattingEnabled = true;
            this.ahf.Location = new System.Drawing.Point(41, 9);
            this.ahf.Name = "itemCodeComboBox";
            this.ahf.Size = new System.Drawing.Size(154, 26);
            this.ahf.TabIndex = 3;
            this.ahf.ValueMember = "ItemCode";
            // 
            // alk
            // 
            this.alk.Controls.Add(this.splitContainerControl2);
            this.alk.Location = new System.Drawing.Point(4, 25);
            this.alk.Name = "invRTabPage1";
            this.alk.Padding = new System.Windows.Forms.Padding(3);
            this.alk.Size = new System.Drawing.Size(694, 435);
            this.alk.TabIndex = 3;
            this.alk.Text = "Sales History";
            this.alk.UseVisualStyleBackColor = true;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(3, 3);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.alm);
            this.splitContainerControl2.Panel1.Controls.Add(this.aln);
            this.splitContainerControl2.Panel1.Controls.Add(this.alo);
            this.splitContainerControl2.Panel1.Controls.Add(this.alp);
            this.splitContainerControl2.Panel1.Controls.Add(this.alq);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.alr);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(688, 427);
            // 427 px minus 46 for Panel1 and 5 for the splitter leaves 376 px, the height of alr
            // at 3406.
            this.splitContainerControl2.SplitterPosition = 46;
            this.splitContainerControl2.TabIndex = 51;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // alm
            // 
            this.alm.Location = new System.Drawing.Point(416, 12);
            // alm and alo keep the default Long date format and are out of the tab order, so the
            // history range is chosen by mouse.
            this.alm.Name = "salesDateTo";
            this.alm.Size = new System.Drawing.Size(184, 26);
            this.alm.TabIndex = 2;
            this.alm.TabStop = false;
            // 
            // aln
            // 
            this.aln.BackColor = System.Drawing.Color.Transparent;
            this.aln.Location = new System.Drawing.Point(316, 14);
            this.aln.Name = "to";
            this.aln.Size = new System.Drawing.Size(90, 20);
            this.aln.TabIndex = 48;
            this.aln.Text = "To";
            this.aln.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // alo
            // 
            this.alo.Location = new System.Drawing.Point(104, 12);
            this.alo.Name = "salesDateFrom";
            this.alo.Size = new System.Drawing.Size(192, 26);
            this.alo.TabIndex = 1;
            this.alo.TabStop = false;
            // 
            // alp
            // 
            this.alp.BackColor = System.Drawing.Color.Transparent;
            this.alp.Location = new System.Drawing.Point(4, 14);
            this.alp.Name = "from";
            this.alp.Size = new System.Drawing.Size(90, 20);
            this.alp.TabIndex = 47;
            this.alp.Text = "From";
            this.alp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // alq
            // 
            this.alq.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.alq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.alq.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.alq.Image = ((System.Drawing.Image)(resources.GetObject("cmdDateSubmit.Image")));
            this.alq.Location = new System.Drawing.Point(606, 12);
            this.alq.MaximumSize = new System.Drawing.Size(29, 24);
            this.alq.MinimumSize = new System.Drawing.Size(0, 24);
            this.alq.Name = "cmdDateSubmit";
            this.alq.Size = new System.Drawing.Size(29, 24);
            this.alq.TabIndex = 46;
            this.alq.TabStop = false;
            this.alq.UseVisualStyleBackColor = false;
            this.alq.Click += new System.EventHandler(this.awp);
            // 
            // alr
            // 
            this.alr.DataSource = this.amp;
            // alr shows amp, the OrderHistory rows. als at 3446 is not editable, so the history is
            // read-only in this grid.
            this.alr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alr.Location = new System.Drawing.Point(0, 0);
            this.alr.MainView = this.als;
            this.alr.Name = "historyDetailGridControl";
            this.alr.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.alz,
            this.amj,
            this.aov,
            this.aow});
            this.alr.Size = new System.Drawing.Size(688, 376);
            this.alr.TabIndex = 0;
            this.alr.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.als});
            // 
            // amp
            // 
            this.amp.Table = this.aeo.OrderHistory;
            // 
            // als
            // 
            this.als.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.alt,
            this.alu,
            this.alv,
            this.alw,
            this.alx,
            this.aly,
            this.ama,
            this.amb,
            this.amc,
            this.amd,
            this.ame,
            this.amf,
            this.amg,
            this.amh,
            this.ami,
            this.amk,
            this.aml,
            this.amq,
            this.amr,
            this.ams,
            this.amt,
            this.aoo,
            this.aop,
            this.aoq,
            this.aou});
            this.als.GridControl = this.alr;
            this.als.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.als.Name = "OrderHistory";
            this.als.OptionsBehavior.Editable = false;
            // 
            // alt
            // 
            this.alt.Caption = "Date";
            this.alt.FieldName = "OrderDate";
            this.alt.Name = "OrderDate";
            this.alt.Visible = true;
            this.alt.VisibleIndex = 0;
            this.alt.Width = 110;
            // 
            // alu
            // 
            this.alu.Caption = "Amount";
            this.alu.DisplayFormat.FormatString = "c";
            this.alu.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.alu.FieldName = "Amount";
            this.alu.Name = "SummAmount";
            this.alu.Visible = true;
            this.alu.VisibleIndex = 1;
            this.alu.Width = 81;
            // 
            // alv
            // 
            this.alv.Caption = "Code";
            this.alv.FieldName = "InventoryKey";
            this.alv.Name = "CodeInventoryKey";
            this.alv.Visible = true;
            this.alv.VisibleIndex = 2;
            this.alv.Width = 93;
            // 
            // alw
            // 
            this.alw.Caption = "Name";
            this.alw.FieldName = "Name";
            this.alw.Name = "NamePro";
            this.alw.Visible = true;
            this.alw.VisibleIndex = 3;
            this.alw.Width = 175;
            // 
            // alx
            // 
            this.alx.Caption = "QtySales";
            this.alx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.alx.FieldName = "Quantity";
            this.alx.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.alx.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.alx.Name = "QtySales";
            this.alx.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:n}")});
            this.alx.Visible = true;
            this.alx.VisibleIndex = 4;
            this.alx.Width = 71;
            // 
            // aly
            // 
            this.aly.Caption = "Transaction";
            this.aly.ColumnEdit = this.alz;
            this.aly.FieldName = "TransactionKey";
            this.aly.Name = "TransactionKey1";
            this.aly.Visible = true;
            this.aly.VisibleIndex = 5;
            // 
            // alz
            // 
            this.alz.AutoHeight = false;
            this.alz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.alz.DisplayMember = "Description";
            this.alz.Name = "TransactionLookUp";
            this.alz.NullText = "";
            this.alz.ValueMember = "TransactionKey";
            // 
            // ama
            // 
            this.ama.Caption = "Local Amount";
            this.ama.DisplayFormat.FormatString = "###,##.00";
            this.ama.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ama.FieldName = "ForeignAmount";
            this.ama.GroupFormat.FormatString = "###,##.00";
            this.ama.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ama.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.ama.Name = "ForeignAmount";
            this.ama.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ForeignAmount", "{0:n}")});
            this.ama.Visible = true;
            this.ama.VisibleIndex = 6;
            // 
            // amb
            // 
            this.amb.Caption = "TaxInc Cost";
            this.amb.DisplayFormat.FormatString = "###,##.00";
            this.amb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amb.FieldName = "Amount";
            this.amb.GroupFormat.FormatString = "###,##.00";
            this.amb.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amb.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.amb.Name = "Amount1";
            this.amb.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:n}")});
            this.amb.Visible = true;
            this.amb.VisibleIndex = 7;
            // 
            // amc
            // 
            this.amc.Caption = "Document No";
            this.amc.FieldName = "Document";
            this.amc.Name = "DocumentNO";
            this.amc.Visible = true;
            this.amc.VisibleIndex = 8;
            this.amc.Width = 81;
            // 
            // amd
            // 
            this.amd.Caption = "Customer";
            this.amd.FieldName = "Buyer";
            this.amd.Name = "Buyer";
            this.amd.Visible = true;
            this.amd.VisibleIndex = 9;
            this.amd.Width = 85;
            // 
            // ame
            // 
            this.ame.Caption = "Exchange Rate";
            this.ame.DisplayFormat.FormatString = "c";
            this.ame.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ame.FieldName = "ExRate";
            this.ame.Name = "ExRate2";
            this.ame.Visible = true;
            this.ame.VisibleIndex = 10;
            // 
            // amf
            // 
            this.amf.Caption = "Currency";
            this.amf.FieldName = "CurrencyKey";
            this.amf.Name = "CurrencyKey";
            this.amf.Visible = true;
            this.amf.VisibleIndex = 11;
            // 
            // amg
            // 
            this.amg.Caption = "Del Document No";
            this.amg.FieldName = "Doc_Document";
            this.amg.Name = "Doc_DocumentNO";
            this.amg.Visible = true;
            this.amg.VisibleIndex = 12;
            this.amg.Width = 94;
            // 
            // amh
            // 
            this.amh.Caption = "Tax Amount";
            this.amh.DisplayFormat.FormatString = "###,##.00";
            this.amh.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.amh.FieldName = "TaxAmount";
            this.amh.Name = "TaxAmount2";
            this.amh.Visible = true;
            this.amh.VisibleIndex = 13;
            this.amh.Width = 142;
            // 
            // ami
            // 
            this.ami.Caption = "Tax Code";
            this.ami.ColumnEdit = this.amj;
            this.ami.FieldName = "TaxPolicyKey";
            this.ami.Name = "TaxPolicyKey1";
            this.ami.Visible = true;
            this.ami.VisibleIndex = 14;
            // 
            // amj
            // 
            this.amj.AutoHeight = false;
            this.amj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.amj.DisplayMember = "Description";
            this.amj.Name = "TaxPolicyLookUp";
            this.amj.NullText = "";
            this.amj.ValueMember = "TaxPolicyKey";
            // 
            // amk
            // 
            this.amk.Caption = "Unit Price";
            this.amk.DisplayFormat.FormatString = "c";
            this.amk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.amk.FieldName = "UnitPrice";
            this.amk.Name = "UnitPrice1";
            this.amk.Visible = true;
            this.amk.VisibleIndex = 15;
            // 
            // aml
            // 
            this.aml.Caption = "GR Date";
            this.aml.FieldName = "GRDate";
            this.aml.Name = "GRDate";
            this.aml.Visible = true;
            this.aml.VisibleIndex = 16;
            // 
            // amq
            // 
            this.amq.Caption = "Location";
            this.amq.FieldName = "LocationKey";
            this.amq.Name = "LocationKey";
            this.amq.Visible = true;
            this.amq.VisibleIndex = 17;
            // 
            // amr
            // 
            this.amr.Caption = "GR Code";
            this.amr.FieldName = "GRInventoryKey";
            this.amr.Name = "GRInventoryKey";
            this.amr.Visible = true;
            this.amr.VisibleIndex = 18;
            // 
            // ams
            // 
            this.ams.Caption = "COGS Currency";
            this.ams.ColumnEdit = this.aov;
            this.ams.FieldName = "COGSCurrencyKey";
            this.ams.Name = "COGSCurrencyKey1";
            this.ams.Visible = true;
            this.ams.VisibleIndex = 19;
            // 
            // amt
            // 
            this.amt.Caption = "COGS UPrice";
            this.amt.ColumnEdit = this.aow;
            this.amt.FieldName = "COGSUnitPrice";
            this.amt.Name = "COGSUnitPrice1";
            this.amt.Visible = true;
            this.amt.VisibleIndex = 20;
            // 
            // aoo
            // 
            this.aoo.Caption = "Free";
            this.aoo.DisplayFormat.FormatString = "c";
            this.aoo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.aoo.FieldName = "Free";
            this.aoo.Name = "Free1";
            this.aoo.Visible = true;
            this.aoo.VisibleIndex = 21;
            // 
            // aop
            // 
            this.aop.Caption = "Operation Code";
            this.aop.FieldName = "OperationCode";
            this.aop.Name = "OperationCode";
            this.aop.Visible = true;
            this.aop.VisibleIndex = 22;
            // 
            // aoq
            // 
            this.aoq.Caption = "Doc Number";
            this.aoq.DisplayFormat.FormatString = "c";
            this.aoq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.aoq.FieldName = "Doc_Document";
            this.aoq.Name = "Doc_Document";
            this.aoq.Visible = true;
            this.aoq.VisibleIndex = 23;
            // 
            // aou
            // 
            this.aou.Caption = "Warehouse";
            this.aou.FieldName = "LocationKey1";
            this.aou.Name = "LocationKey1";
            this.aou.Visible = true;
            this.aou.VisibleIndex = 24;
            // 
            // all
            // 
            this.all.Controls.Add(this.amm);
            // The order of the Add calls matters. amm (Fill) is added first and amn (Top) second.
            // Docking is laid out from the back of the z-order, so amn claims the top 32 px and
            // amm fills what is left. With the two calls swapped, amm would cover the strip
            // holding the print button.
            this.all.Controls.Add(this.amn);
            this.all.Location = new System.Drawing.Point(4, 25);
            this.all.Name = "mailPanel";
            this.all.Padding = new System.Windows.Forms.Padding(3);
            this.all.Size = new System.Drawing.Size(694, 435);
            this.all.TabIndex = 4;
            this.all.Text = "Print";
            this.all.UseVisualStyleBackColor = true;
            // 
            // amm
            // 
            this.amm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amm.Location = new System.Drawing.Point(3, 35);
            this.amm.Name = "printPreview";
            this.amm.Size = new System.Drawing.Size(688, 395);
            this.amm.TabIndex = 7;
            // The preview workbook is restored from the string resource
            // "printPreview.WorkbookSetState". Replacing that resource changes what the Print tab
            // shows at start.
            this.amm.WorkbookSetState = resources.GetString("printPreview.WorkbookSetState");
            // 
            // amn
            // 
            this.amn.Controls.Add(this.amo);
            this.amn.Dock = System.Windows.Forms.DockStyle.Top;
            this.amn.Location = new System.Drawing.Point(3, 3);
            this.amn.Name = "topPanel4";
            this.amn.Size = new System.Drawing.Size(688, 32);
            this.amn.TabIndex = 6;
            // 
            // amo
            // 
            this.amo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.amo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.amo.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
            this.amo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.amo.Location = new System.Drawing.Point(578, 6);
            this.amo.Name = "printButton";
            this.amo.Size = new System.Drawing.Size(95, 22);
            this.amo.TabIndex = 235;
            this.amo.Text = "Print     ";
            this.amo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.amo.UseVisualStyleBackColor = false;
            this.amo.Click += new System.EventHandler(this.awr);
            // 
            // aha
            // 
            this.aha.Sort = "Buyer";
            // aha is a second sorted view of the Buyer table. It has its own position, separate
            // from ael's.
            this.aha.Table = this.aee.Buyer;
            // 
            // agk
            // 
            this.agk.Sort = "SerialKey";
            // agk sorts the Sales1 table by SerialKey.
            this.agk.Table = this.aeo.Sales1;
            // 
            // aej
            // 
            this.aej.AllowDelete = false;
            // Inventory rows cannot be added or deleted through aej; either attempt throws a
            // DataException. Edits are still allowed, and rows are sorted by InventoryKey.
            this.aej.AllowNew = false;
            this.aej.Sort = "InventoryKey";
            this.aej.Table = this.aeo.Inventory;
            // 
            // aem
            // 
            this.aem.AllowDelete = false;
            // aem, aen and aep refuse every change made through them, so each is a read-only list
            // of tax rows sorted by TaxPolicyKey.
            this.aem.AllowEdit = false;
            this.aem.AllowNew = false;
            // RowFilter keeps only the MiscTable rows whose ModuleKey equals the quoted text
            // exactly. aem and aen are two views of the same table with different filters, and
            // each keeps its own position.
            this.aem.RowFilter = "ModuleKey = \'C_3\'";
            this.aem.Sort = "TaxPolicyKey";
            this.aem.Table = this.aee.MiscTable;
            // 
            // aen
            // 
            this.aen.AllowDelete = false;
            this.aen.AllowEdit = false;
            this.aen.AllowNew = false;
            this.aen.RowFilter = "ModuleKey = \'C_5\'";
            this.aen.Sort = "TaxPolicyKey";
            this.aen.Table = this.aee.MiscTable;
            // 
            // aep
            // 
            this.aep.AllowDelete = false;
            this.aep.AllowEdit = false;
            this.aep.AllowNew = false;
            this.aep.Sort = "TaxPolicyKey";
            this.aep.Table = this.aee.TaxTable;
            // 
            // afw
            // 
            this.afw.Table = this.aeo.SOReport;
            // 
            // afz
            // 
            this.afz.Sort = "PriceListKey";
            this.afz.Table = this.aeo.LastPrice;
            // 
            // agn
            // 
            this.agn.Table = this.aeo.PurchaseDetailLog;
            // 
            // agx
            // 
            this.agx.Table = this.agz.SalesDetailR;
            // 
            // agz
            // 
            this.agz.DataSetName = "dsInventoryR";
            // th-TH governs string comparison in the Sort and RowFilter of views over agz, such as
            // agx and agy. It differs from the en-US of the other two datasets.
            this.agz.Locale = new System.Globalization.CultureInfo("th-TH");
            this.agz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // agy
            // 
            this.agy.Table = this.agz.SalesR;
            // 
            // ahb
            // 
            this.ahb.Table = this.aee.InventoryVolDis;
            // 
            // aia
            // 
            this.aia.Table = this.aeo.Inventory;
            // 
            // amu
            // 
            this.amu.Table = this.aee.Employee;
            // 
            // amv
            // 
            this.amv.Table = this.aeo.Sales;
            // 
            // aod
            // 
            this.aod.Table = this.aeo.InventorySerial1;
            // 
            // aoz
            // 
            this.aoz.ErrorImage = null;
            // picStatus starts hidden. Zoom scales the image to fit 26 x 26 px while keeping its
            // aspect ratio, and MaximumSize at 3850 stops the box from growing.
            this.aoz.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.aoz.Location = new System.Drawing.Point(650, 6);
            this.aoz.MaximumSize = new System.Drawing.Size(26, 26);
            this.aoz.Name = "picStatus";
            this.aoz.Size = new System.Drawing.Size(26, 26);
            this.aoz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.aoz.TabIndex = 72;
            this.aoz.TabStop = false;
            this.aoz.Visible = false;
            // 
            // FrmSalesInvoiceC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            // The form's BackColor is set here, and FrmSalesInvoiceC_BackColorChanged runs whenever it changes after the
            // handler is wired.
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(702, 464);
            this.Controls.Add(this.adu);
            // DoubleBuffered applies to the form's own painting. Child controls such as the grids
            // paint on their own surfaces and are not covered by it.
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            // The help keyword is used only together with a HelpNamespace on adt, and none is set
            // in this method. SetShowHelp at 3870 turns on F1 help for the form.
            this.adt.SetHelpKeyword(this, "sSalesInvoice.htm");
            this.adt.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("UID_C")));
            this.Name = "FrmSalesInvoiceC";
            this.adt.SetShowHelp(this, true);
            this.Tag = "FrmSalesInvoiceC";
            this.Text = "Sales Quotation";
            // apv is wired to both Activated and Enter, so it can run twice for a single change of
            // focus and has to cope with repeated calls.
            this.Activated += new System.EventHandler(this.apv);
            // Closing passes a CancelEventArgs. Setting e.Cancel in Form_Closing keeps the form open.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            // Form_Load runs on Load, before the form is first shown. FrmSalesInvoiceC_Shown runs on Shown, once, after the
            // first display.
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.FrmSalesInvoiceC_Shown);
            // ResizeEnd is raised once when a drag-resize finishes, not during the drag. Move
            // (FrmSalesInvoiceC_Move) is raised on every change of position.
            this.ResizeEnd += new System.EventHandler(this.FrmSalesInvoiceC_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmSalesInvoiceC_BackColorChanged);
            this.Enter += new System.EventHandler(this.apv);
            this.Move += new System.EventHandler(this.FrmSalesInvoiceC_Move);
            ((System.ComponentModel.ISupportInitialize)(this.ahh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zt)).EndInit();
            // EndInit and ResumeLayout follow the same order as the BeginInit and SuspendLayout
            // calls above. Passing false postpones layout to one later pass instead of running a
            // pass for each container.
            this.adu.ResumeLayout(false);
            this.adv.ResumeLayout(false);
            this.adx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            this.ali.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ael)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aif)).EndInit();
            this.aif.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSalesDetail)).EndInit();
            this.aog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aiq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aiz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aje.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aje)).EndInit();
            this.ajh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aju)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextQuantityBac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aka.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aof)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            // PerformLayout right after ResumeLayout(false) lays out this page's children now.
            // Only some containers get this call: xtraTabPage3, agm, adw, aer and groupBox2.
            this.xtraTabPage3.PerformLayout();
            this.agm.ResumeLayout(false);
            this.agm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.anc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.anf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ani)).EndInit();
            this.agu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.akp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aky)).EndInit();
            this.adw.ResumeLayout(false);
            this.adw.PerformLayout();
            this.aer.ResumeLayout(false);
            this.aer.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.age.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ahc)).EndInit();
            this.ahc.ResumeLayout(false);
            this.alk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.als)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aow)).EndInit();
            this.all.ResumeLayout(false);
            this.amn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aej)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aoz)).EndInit();
            // The form's layout resumes last without an immediate pass, so the whole tree is laid
            // out at once when the form is first shown.
            this.ResumeLayout(false);

        }
    }
}
