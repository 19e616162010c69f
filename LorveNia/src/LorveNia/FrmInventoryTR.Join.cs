/*
 * Builds FrmInventoryTR and joins the word names used by InitializeComponent and the form's steps
 * to the form's short-named members. The constructor shows a splash and runs the designer code. It
 * then creates the extra controls, wires the unit popup's key and double-click events to this
 * form, and records the form's starting color and size. Most members here are properties whose
 * getter and setter reach one backing field, so several names can stand for one grid column, view,
 * command, dataset or flag. Assigning through any of those names replaces the object for all of
 * them. The remaining methods forward to a step under its other name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // Other names for the same members: InitializeComponent (FrmInventoryTR.Designer.cs) and some steps use short names,
    // the others words. These join them to one member each.
    public partial class FrmInventoryTR
    {
        /// <summary>
        /// The order of steps matters: the splash is painted first, CreateJoinedControls runs after
        /// InitializeComponent and hands aiur to the tool tip and error provider, and popupGrid
        /// already exists because its field initializer runs before this body.
        /// </summary>
        public FrmInventoryTR()
        {
            // The splash is shown before the designer code runs; Load refreshes and disposes it.
            splash = new FrmSplash();
            splash.Show();
            // DoEvents lets the splash handle its pending paint messages before the designer code
            // takes the UI thread.
            Application.DoEvents();
            // piProgress is static on FrmSplash, so the splash picks up the shared value when
            // Refresh repaints it; the value goes from 5 here to 10 at the end of the constructor.
            FrmSplash.piProgress = 5;
            splash.Refresh();

            InitializeComponent();
            // The extra controls are created only after the designer code has run, not before it.
            CreateJoinedControls();

            // The unit picker: the popup wraps the shared popup grid, whose keys and double-clicks
            // reach this form.
            ainp = new Popup(popupGrid);
            // Key presses in the popup's view and double-clicks on its grid go to PopupUM_KeyDown
            // and PopupUM_DoubleClick, so picking a unit is handled by this form.
            popupGrid.viewPopup.KeyDown += new KeyEventHandler(PopupUM_KeyDown);
            popupGrid.gridPopup.DoubleClick += new EventHandler(PopupUM_DoubleClick);

            LoadLabel();
            // The form takes FrmMain.pcSkillColor before pColor copies it, so pColor holds that
            // skill color rather than the designer's color.
            this.BackColor = FrmMain.pcSkillColor;
            pColor = this.BackColor;
            // Width and height are read after InitializeComponent has set them, so these fields
            // keep the size the form starts with.
            controlSizes = this.Width;
            controlFontSizes = this.Height;
            FrmSplash.piProgress = 10;
            splash.Refresh();
        }

        /// <summary>
        /// The controls and components that InitializeComponent does not create.
        /// </summary>
        private void CreateJoinedControls()
        {
            // Passing aiur adds the tool tip and the error provider to that container along with
            // the designer's components.
            toolTip1 = new ToolTip(aiur);
            errpInvenTR = new ErrorProvider(aiur);
            // ContainerControl ties the error provider to this form.
            errpInvenTR.ContainerControl = this;
            // label9 to label17 are plain fields, not aliases like label1 to label8; this method
            // creates them with no text, position or parent and does not add them to the form's
            // Controls.
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            // lookUpEdit2 and repositoryItemPopupEdit1 are new repository items with default
            // settings, while lookUpEdit1 is the designer's aitx.
            lookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemPopupEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupEdit();
        }

        // Designer objects under other names.
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1 { get => airf; set => airf = value; }
        /// <summary>
        /// Each of these is a property, not a copy: reading gridColumn2 returns airg and assigning
        /// it replaces airg, so the designer code and the steps always see the same column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2 { get => airg; set => airg = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3 { get => airh; set => airh = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4 { get => airj; set => airj = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5 { get => airl; set => airl = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6 { get => airm; set => airm = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7 { get => airn; set => airn = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8 { get => airo; set => airo = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9 { get => airq; set => airq = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10 { get => airr; set => airr = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11 { get => airs; set => airs = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12 { get => airt; set => airt = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13 { get => airw; set => airw = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14 { get => airx; set => airx = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15 { get => airy; set => airy = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16 { get => airz; set => airz = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17 { get => aisa; set => aisa = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18 { get => aisb; set => aisb = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19 { get => aisc; set => aisc = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20 { get => aisd; set => aisd = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21 { get => aise; set => aise = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22 { get => aisf; set => aisf = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23 { get => aisg; set => aisg = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24 { get => aism; set => aism = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25 { get => aisn; set => aisn = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26 { get => aisp; set => aisp = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27 { get => aisr; set => aisr = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28 { get => aist; set => aist = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29 { get => aisv; set => aisv = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30 { get => aisw; set => aisw = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31 { get => aite; set => aite = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32 { get => aitg; set => aitg = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33 { get => aiti; set => aiti = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34 { get => aitk; set => aitk = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35 { get => aitu; set => aitu = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36 { get => aitw; set => aitw = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38 { get => aiub; set => aiub = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39 { get => aiuc; set => aiuc = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40 { get => aiuo; set => aiuo = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41 { get => aiup; set => aiup = value; }
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42 { get => aiuq; set => aiuq = value; }
        /// <summary>
        /// gridView4 and xtraGridView both read and write aisl, so they are one view under two
        /// names.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1 { get => aird; set => aird = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2 { get => aire; set => aire = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3 { get => airv; set => airv = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4 { get => aisl; set => aisl = value; }
        /// <summary>
        /// label1 to label8 reach the designer's labels.
        /// </summary>
        private System.Windows.Forms.Label label1 { get => aipz; set => aipz = value; }
        private System.Windows.Forms.Label label2 { get => aiqa; set => aiqa = value; }
        private System.Windows.Forms.Label label3 { get => aiqn; set => aiqn = value; }
        private System.Windows.Forms.Label label4 { get => aiqo; set => aiqo = value; }
        private System.Windows.Forms.Label label5 { get => aiqs; set => aiqs = value; }
        private System.Windows.Forms.Label label6 { get => aiqt; set => aiqt = value; }
        private System.Windows.Forms.Label label7 { get => aito; set => aito = value; }
        private System.Windows.Forms.Label label8 { get => aiug; set => aiug = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1 { get => airi; set => airi = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2 { get => airk; set => airk = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3 { get => airp; set => airp = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4 { get => aish; set => aish = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5 { get => aisi; set => aisi = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6 { get => aisj; set => aisj = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7 { get => aitf; set => aitf = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8 { get => aith; set => aith = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9 { get => aitj; set => aitj = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10 { get => aitv; set => aitv = value; }
        /// <summary>
        /// lookUpEdit1 is the designer's aitx and is a different object from the lookUpEdit2 field.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUpEdit1 { get => aitx; set => aitx = value; }
        // The commands, which InitCommands (FrmInventoryTR.cs) gives their connection (aimd reads the transfer's lines by
        // its code, aimf a product, aimj its serials, ainb updates a stock row by its key, aing lists the recent numbers).
        private System.Data.Odbc.OdbcCommand commandLoad = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Each command is created empty by its field initializer, before the constructor body
        /// runs, so no name is null. It gets its connection only later, in InitCommands.
        /// </summary>
        private System.Data.Odbc.OdbcCommand commandRead = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertInventory_Child = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateInventory_Child = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDeleteInventory_Child = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimd = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSelectInventory_ID = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimf = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvenMaster = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInvenMasterProposed = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimi = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimj = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdInsertInventory_Header = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateInventory = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDeletePost = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSICheck = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimo = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimp = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdUpdateInventory_Serial = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSIInsertQD = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aims = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSICheckQD = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimu = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimv = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand deleteCommand3 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand insertCommand3 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand updateCommand3 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aimz = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aina = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand ainb = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand ainc = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDeleteInventory = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdSelectInventory = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cmdDelete_PostCS = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aing = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Each odbcCommandN name and its short name reach one command, so parameters added under
        /// one name are seen under the other.
        /// </summary>
        private System.Data.Odbc.OdbcCommand odbcCommand1 { get => aimd; set => aimd = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand3 { get => aimf; set => aimf = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand6 { get => aimi; set => aimi = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand7 { get => aimj; set => aimj = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand10 { get => aimo; set => aimo = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand11 { get => aimp; set => aimp = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand14 { get => aims; set => aims = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand16 { get => aimu; set => aimu = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand17 { get => aimv; set => aimv = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand18 { get => aimz; set => aimz = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand19 { get => aina; set => aina = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand20 { get => ainb; set => ainb = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand21 { get => ainc; set => ainc = value; }
        private System.Data.Odbc.OdbcCommand odbcCommand25 { get => aing; set => aing = value; }
        // Other names for the same commands.
        private System.Data.Odbc.OdbcCommand cmdUpdateStock { get => aimu; set => aimu = value; }
        /// <summary>
        /// aimv answers to cmdUpdateStockValue, cmdSIInsert and odbcCommand17, and aimu to
        /// cmdUpdateStock, cmdSIUpdate and odbcCommand16: two command objects under three names
        /// each.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdUpdateStockValue { get => aimv; set => aimv = value; }
        // StockSI's two stock writers are the commands settingPostStock puts in the transaction before
        // it calls StockSI (which gives cmdSIInsert none of its own): cmdSIInsert's seven values and
        // cmdSIUpdate's four are odbcCommand17's and odbcCommand16's parameter lists in InitCommands.
        // insertCommand3 and updateCommand3 (insertCommand3, updateCommand3) are the ones Save_Detail uses.
        private System.Data.Odbc.OdbcCommand cmdSIInsert { get => aimv; set => aimv = value; }
        private System.Data.Odbc.OdbcCommand cmdSIUpdate { get => aimu; set => aimu = value; }
        /// <summary>
        /// dateEditEnd is the DateTimePicker dtpEndDate under another name.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateEditEnd { get => dtpEndDate; set => dtpEndDate = value; }
        /// <summary>
        /// Spreadsheet1 and Spreadsheet4 are the grid controls airc and airu.
        /// </summary>
        private DevExpress.XtraGrid.GridControl Spreadsheet1 { get => airc; set => airc = value; }
        private DevExpress.XtraGrid.GridControl Spreadsheet4 { get => airu; set => airu = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView xtraGridView { get => aisl; set => aisl = value; }
        private CustomGridView customGridView1 { get => aiun; set => aiun = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1 { get => aiua; set => aiua = value; }
        /// <summary>
        /// inventoryData, FrmMain_dst and dsInven all reach aiqf, so replacing the dataset through
        /// one of them replaces it for all three.
        /// </summary>
        private dsInventory inventoryData { get => aiqf; set => aiqf = value; }
        private dsInventory FrmMain_dst { get => aiqf; set => aiqf = value; }
        private dsInventory dsInven { get => aiqf; set => aiqf = value; }
        // The header list (InventoryTR), its lines (InventoryTRDetail), serials, products and the
        // stock postings, under their word names.
        private System.Data.DataView MainTableAdapter { get => aiqd; set => aiqd = value; }
        /// <summary>
        /// MainTableAdapter, recordList and dvInvenDetailStock are three names for the DataView
        /// aiqd; adrpTS, checkEditAll and dvInventory are three names for aiqk.
        /// </summary>
        private System.Data.DataView recordList { get => aiqd; set => aiqd = value; }
        private System.Data.DataView dvInvenDetailStock { get => aiqd; set => aiqd = value; }
        private System.Data.DataView adrpTS { get => aiqk; set => aiqk = value; }
        private System.Data.DataView checkEditAll { get => aiqk; set => aiqk = value; }
        private System.Data.DataView dvInventory { get => aiqk; set => aiqk = value; }

        // The item lookup of the lines grid (customGridControl, its view aiun and its code and name columns).
        private ItemLookupParts itemLookup => new ItemLookupParts(this);
        /// <summary>
        /// itemLookup builds a new struct on each read. The struct keeps only the form, and each of
        /// its members reads the form's field when accessed, so it follows any later reassignment
        /// of those fields.
        /// </summary>
        private struct ItemLookupParts
        {
            private readonly FrmInventoryTR f;
            public ItemLookupParts(FrmInventoryTR form) { f = form; }
            /// <summary>
            /// Grid is the repository lookup editor customGridControl, View is its view aiun, and
            /// CodeColumn and NameColumn are aiuo and aiup.
            /// </summary>
            public RepositoryItemCustomGridLookUpEdit Grid => f.customGridControl;
            public CustomGridView View => f.aiun;
            public DevExpress.XtraGrid.Columns.GridColumn CodeColumn => f.aiuo;
            public DevExpress.XtraGrid.Columns.GridColumn NameColumn => f.aiup;
        }

        // The unit picker (ShowPopupUM): the popup grid and the popup that shows it.
        private PopupDataGridUM popupGrid = new PopupDataGridUM();
        /// <summary>
        /// aino is built fresh on each read and wraps whatever popupGrid holds at that moment.
        /// </summary>
        private PopupParts aino => new PopupParts(popupGrid);
        private struct PopupParts
        {
            private readonly PopupDataGridUM p;
            public PopupParts(PopupDataGridUM popup) { p = popup; }
            /// <summary>
            /// orv is the popup's grid control, View its grid view, and ValueMember its colId
            /// column.
            /// </summary>
            public DevExpress.XtraGrid.GridControl orv => p.gridPopup;
            public GridView View => p.viewPopup;
            public DevExpress.XtraGrid.Columns.GridColumn ValueMember => p.colId;
        }
        /// <summary>
        /// ainp is set in the constructor, after popupGrid exists, and wraps that popup grid.
        /// </summary>
        private Popup ainp;

        private ToolTip toolTip1;
        private ErrorProvider errpInvenTR;
        private Label label9, label10, label11, label12, label13, label14, label15, label16, label17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupEdit repositoryItemPopupEdit1;
        private FrmSplash splash;

        // Fields under their short names, with their word names where they have one.
        private RepAccount ailx;
        private OdbcDataReader dataReader;
        /// <summary>
        /// The toolbar state starts as EnableAllExceptSaveEditRestoreWithPrint; toolbarState,
        /// ExceptToken and gsRefreshToolbarText all read and write this one field.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText ainj = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
        private LorveNiaEnum.RefreshToolbarText toolbarState { get => ainj; set => ainj = value; }
        private LorveNiaEnum.RefreshToolbarText ExceptToken { get => ainj; set => ainj = value; }
        private LorveNiaEnum.RefreshToolbarText gsRefreshToolbarText { get => ainj; set => ainj = value; }
        private DataRowView ainn;
        /// <summary>
        /// pCurrentRow is ainn under its word name.
        /// </summary>
        private DataRowView pCurrentRow { get => ainn; set => ainn = value; }
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        private GridCheckMarksSR GridMenu = new GridCheckMarksSR();
        /// <summary>
        /// gridCheckMarks and GridMenu are the same GridCheckMarksSR object.
        /// </summary>
        private GridCheckMarksSR gridCheckMarks { get => GridMenu; set => GridMenu = value; }
        // pModify: the record is being edited; pAdd: a new record is being added.
        private bool pModify, pAdd;
        /// <summary>
        /// These flags start false, as C# bool fields do.
        /// </summary>
        private bool bLookupEntered, ainx, ainy, bCodeLoadEnabled, aiob, aioc, aiof, aioh, aioi, bLineNotFilled, aiuz;
        // saveOk: the save goes on (showErrorSave clears it).
        private bool saveOk;
        /// <summary>
        /// pSave and saveOk are one flag, so when showErrorSave clears saveOk, pSave reads false as
        /// well.
        /// </summary>
        private bool pSave { get => saveOk; set => saveOk = value; }
        // lbChangedData: the record has changes to save.
        private bool lbChangedData;
        // isPrint: print straight to the printer rather than preview.
        private bool isPrint;
        // controlSizes, controlFontSizes: the form's width and height; popupWidth, popupHeight: the grid's.
        private int controlSizes, controlFontSizes, popupWidth, popupHeight;
        /// <summary>
        /// These numbers start at zero until a step sets them.
        /// </summary>
        private int aioq, liModuleButtonIndex, pPosition;
        private double aiou, aiov;
        private string aiow, lsPosting, lsInvenNoTrn, pVoucher, repKey, lastReport;
        private DialogResult pResult;
        /// <summary>
        /// repList and aipe to aipr each start as an empty list; aipe is also repListCopy and
        /// pReportVersion, and aipo and aipq are the two oMiscTable lists.
        /// </summary>
        private ArrayList repList = new ArrayList(), aipe = new ArrayList(), aipl = new ArrayList(), aipm = new ArrayList(), aipn = new ArrayList(), aipo = new ArrayList(), aipq = new ArrayList(), aipr = new ArrayList();
        private ArrayList repListCopy { get => aipe; set => aipe = value; }
        private ArrayList pReportVersion { get => aipe; set => aipe = value; }
        private ArrayList oMiscTableUNList { get => aipo; set => aipo = value; }
        private ArrayList oMiscTableStockLocationList { get => aipq; set => aipq = value; }
        // The layouts of the first three grid views as the designer left them (SetChanged).
        private System.IO.MemoryStream defaultLayoutStream = new System.IO.MemoryStream(), aiuu = new System.IO.MemoryStream(), aiuv = new System.IO.MemoryStream();

        // Fields known only by word names.
        private ArrayList comboListA = new ArrayList(), comboListA1, comboListA2, comboListA3, comboListA4, comboListA5;
        /// <summary>
        /// comboListB, comboListC and comboListD start as empty lists, while comboListB1,
        /// comboListB2 and comboListA1 to comboListA5 start null until a step assigns them.
        /// </summary>
        private ArrayList comboListB = new ArrayList(), comboListB1, comboListB2, comboListC = new ArrayList(), comboListD = new ArrayList();
        /// <summary>
        /// isLoading starts true and every other flag here starts false.
        /// </summary>
        private bool isReady, isLoading = true, isSubFormLoaded, isLocked, isEditTable, pRestore, pLocate, pAns, pUpdate, pCancel, pStockChecked;
        private bool lbQDChange, lbQDPosted;
        private int pOldPosition, nPosition, liIndex, liQuantity;
        /// <summary>
        /// The calling form's view starts as MasterView, stored as its int value.
        /// </summary>
        private int puCallFormID = (int)LorveNiaEnum.FormView.MasterView;
        /// <summary>
        /// The exchange and summary amounts start at 0.
        /// </summary>
        private double lmExch, lmSummaryAmt;
        private string lsInvenNoTul, ImmediateVoucher, pDocType;
        private object pPostStatus;
        private Color pColor, formBackColor, buttonBackColor;
        private ArrayList adrpTable = new ArrayList();

        // Steps called under other names.
        private void showSaveError(string message) => showErrorSave(message);
        /// <summary>
        /// RecordException and showSaveError both pass the message to showErrorSave, so either one
        /// also ends the save by clearing saveOk.
        /// </summary>
        private void RecordException(string message) => showErrorSave(message);
        /// <summary>
        /// AddList runs settingEdit.
        /// </summary>
        private void AddList() => settingEdit();
        /// <summary>
        /// SelectPopupUM runs HideFrom.
        /// </summary>
        private void SelectPopupUM() => HideFrom();
        /// <summary>
        /// Form_SizeChanged passes its sender and arguments on to FrmInventory_Resize unchanged.
        /// </summary>
        private void Form_SizeChanged(object sender, EventArgs e) => FrmInventory_Resize(sender, e);
        /// <summary>
        /// EnableRecordControls and settingColumnToolbar both hand the same flag to EnableGrid.
        /// </summary>
        private void EnableRecordControls(bool enable) => EnableGrid(enable);
        private void settingColumnToolbar(bool enable) => EnableGrid(enable);
        // The detail panel's confirm checks its lines with Validate_Data: zero lines dropped, repeated item and unit
        // refused (on dvInvenMasterNotPosted, the lines it then sums).
        private bool CheckDetail() => Validate_Data();
        /// <summary>
        /// tableInventory is a second name for the same check, so it returns whatever Validate_Data
        /// returns.
        /// </summary>
        private bool tableInventory() => Validate_Data();
        /// <summary>
        /// checkReferenced_Qty returns the result of Validate_PR.
        /// </summary>
        private bool checkReferenced_Qty() => Validate_PR();
        /// <summary>
        /// checkStock_Qty returns the result of IsSerialCountValid.
        /// </summary>
        private bool checkStock_Qty() => IsSerialCountValid();
        /// <summary>
        /// settingPostLedger runs Save_detailog and settingPostHistory runs Save_detailog1.
        /// </summary>
        private void settingPostLedger() => Save_detailog();
        private void settingPostHistory() => Save_detailog1();
        /// <summary>
        /// The two stock steps reach two StockSI overloads: one takes a single quantity and the
        /// code, the other two quantities and the code.
        /// </summary>
        private void settingUpdateStock(double qty, string code) => StockSI(qty, code);
        private void settingUpdateStockTransfer(double qty, double qty2, string code) => StockSI(qty, qty2, code);
        /// <summary>
        /// settingDetailSave runs PrintPreview.
        /// </summary>
        private void settingDetailSave() => PrintPreview();
        /// <summary>
        /// ViewAfterFocusedRowChanged forwards its sender and arguments to gvQuickDetail_LostFocus.
        /// </summary>
        private void ViewAfterFocusedRowChanged(object sender, EventArgs e) => gvQuickDetail_LostFocus(sender, e);

        /// <summary>
        /// ActionMenu_Click's step, the form's activation: the toolbar follows the selected tab and the edit mode
        /// again (Tab_Click), and the tabs, hidden while the form is resized, are shown.
        /// </summary>
        private void Action_Click(object sender, EventArgs e)
        {
            // Tab_Click gets the same sender and arguments and runs before the tabs are shown, so
            // the toolbar already matches the tab when they appear.
            Tab_Click(sender, e);
            // Visible is set only while the tabs are hidden; if they are already visible, this
            // step does nothing more.
            if (!xtraTabControl3.Visible)
            {
                xtraTabControl3.Visible = true;
            }
        }
    }
}
