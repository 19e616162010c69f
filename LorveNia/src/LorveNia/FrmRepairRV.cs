/*
 * Runs a record form for repair headers and their detail lines: headers in
 * dsInventory.RepairInformation are browsed through one shared binding position, and each move of
 * that position can reload the current header's lines into the editable entry grid. Toolbar
 * actions arrive through FrmRepairRV_BackColorChanged, which reads FrmMain.pToolBar and dispatches
 * to navigation, DAdd, DSave, DRestore, DDelete, printing or report design. Edit state lives in
 * bool fields that key, mouse and cell handlers flip through SetEditMode, and DSave writes the
 * header and changed lines inside one ODBC transaction that HandleSaveError rolls back when any
 * step fails. A second tab loads headers and lines for a date range into a read-only master-detail
 * grid, and printing copies the current record into dsInventoryR for an XtraReport. Every command
 * the form runs uses the shared FrmMain.ConnectionStd, which the load, save, delete and refresh
 * routines open when closed and close again.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Data.Odbc;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Collections;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
namespace LorveNia
{
    /// <summary>
    /// Holds the whole form; its fields are the working state that the event handlers below read
    /// and flip, so most handlers depend on flags set by earlier handlers rather than on arguments.
    /// </summary>
    public class FrmRepairRV : MDIForm
    {
        #region Defines Variables

        /// <summary>
        /// Win32 codes read in WndProc: WM_SYSCOMMAND is 0x0112, SC_MAXIMIZE is 0xF030 and
        /// SC_RESTORE is 0xF120.
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        private const int SC_MAXIMIZE = 61488;
        private const int SC_RESTORE = 61728;

        /// <summary>
        /// Splash window shown from the constructor and advanced through FrmSplash.piProgress while
        /// loading; FrmRepairRV_Load disposes it once the form is ready.
        /// </summary>
        private FrmSplash fsSplash;
        /// <summary>
        /// Reader shared by FrmRepairRV_Load and UpdateRepairInformation; each closes it before the
        /// next command runs on the shared connection.
        /// </summary>
        private OdbcDataReader odrReader;
        /// <summary>
        /// InitializeCommands gives commands 8 through 20 the shared connection and sets text and
        /// positional parameters for those it uses; ocmCommand6 and ocmCommand7 get their
        /// connection in FrmRepairRV_Load and their text right before each use.
        /// </summary>
        private OdbcCommand ocmCommand1 = new OdbcCommand();
        private OdbcCommand ocmCommand2 = new OdbcCommand();
        private OdbcCommand ocmCommand3 = new OdbcCommand();
        private OdbcCommand ocmCommand4 = new OdbcCommand();
        private OdbcCommand ocmCommand6 = new OdbcCommand();
        private OdbcCommand ocmCommand7 = new OdbcCommand();
        private OdbcCommand ocmCommand8 = new OdbcCommand();
        private OdbcCommand ocmCommand9 = new OdbcCommand();
        private OdbcCommand ocmCommand10 = new OdbcCommand();
        private OdbcCommand ocmCommand11 = new OdbcCommand();
        private OdbcCommand ocmCommand12 = new OdbcCommand();
        private OdbcCommand ocmCommand13 = new OdbcCommand();
        private OdbcCommand ocmCommand14 = new OdbcCommand();
        private OdbcCommand ocmCommand15 = new OdbcCommand();
        private OdbcCommand ocmCommand16 = new OdbcCommand();
        private OdbcCommand ocmCommand17 = new OdbcCommand();
        private OdbcCommand ocmCommand18 = new OdbcCommand();
        private OdbcCommand ocmCommand19 = new OdbcCommand();
        private OdbcCommand ocmCommand20 = new OdbcCommand();
        private ToolTip ttTooltip = new ToolTip();
        /// <summary>
        /// Form color captured at the end of loading; FrmRepairRV_BackColorChanged puts it back
        /// after each toolbar signal so the signalling color change is undone.
        /// </summary>
        private Color cBackColor;
        private Color checkBox1BackColor;
        /// <summary>
        /// Toolbar state for an idle form; DSave, DRestore, DDelete and Tabs_Click return the
        /// toolbar to it.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText trtText;
        /// <summary>
        /// Current header row as fetched by the save, insert, update and number-check routines;
        /// each reassigns it before use, so it carries nothing between operations.
        /// </summary>
        private DataRowView drvView;
        /// <summary>
        /// True from SetEditMode until a save, restore or header delete ends the edit.
        /// </summary>
        private bool blnIsEditing;
        /// <summary>
        /// True from DAdd until a save, restore or delete; DSave uses it to choose insert over
        /// update and to run ValidateNewNumber.
        /// </summary>
        private bool blnIsAddingNew;
        /// <summary>
        /// Arms the two-step toolbar signal: a BackColorChanged while it is clear only sets it, and
        /// one while it is set clears it and runs the requested action.
        /// </summary>
        private bool blnIsToolbarPending;
        /// <summary>
        /// Set by any edit in a quantity or price cell; Qty_Leave and Price_Leave act only while it
        /// is true and clear it afterwards, so leaving a cell without typing leaves the line
        /// untouched.
        /// </summary>
        private bool blnEditInCell;
        /// <summary>
        /// Keeps cboINVOICE_NO_Validating from calling CheckNewNumber; CheckNewNumber sets it once
        /// a new number is accepted, and DAdd raises it only around its own focus change.
        /// </summary>
        private bool blnIsNumberChecked;
        /// <summary>
        /// Lets a selection change in the number combo ask about pending edits; cleared around
        /// saves, restores and navigation so those steps don't prompt again while they move the
        /// record.
        /// </summary>
        private bool blnCanPrompt;
        /// <summary>
        /// True while DSave's transaction is usable; HandleSaveError and a time stamp mismatch
        /// clear it, and each later step of the save checks it and skips its database work.
        /// </summary>
        private bool blnIsSaving;
        /// <summary>
        /// Gates FrmRepairRV_PositionChanged: while false, moving the header position doesn't
        /// reload lines. DAdd clears it so the new empty row loads nothing; save, restore, delete
        /// and CheckPendingChanges set it again.
        /// </summary>
        private bool blnIsLoadSql;
        /// <summary>
        /// Marks that the last change to the type combo or date picker followed a key or mouse
        /// action, so dccCurrency_SelectedIndexChanged starts edit mode for user changes and not
        /// for binding updates.
        /// </summary>
        private bool blnIsUserInput;
        /// <summary>
        /// Same role for chkONHOLD_FLAG: its CheckedChanged starts edit mode and recomputes the
        /// total only after a key press or mouse click on it.
        /// </summary>
        private bool blnIsCheckInput;
        /// <summary>
        /// True until FrmRepairRV_Load finishes and again from FrmRepairRV_Closing;
        /// FrmRepairRV_SizeChanged skips its work during a move unless this is set.
        /// </summary>
        private bool blnIsFormLoading = true;
        /// <summary>
        /// Unsaved changes exist; CheckPendingChanges acts only when this is set and the line list
        /// isn't empty.
        /// </summary>
        private bool blnIsChanged;
        /// <summary>
        /// Set by the toolbar: true for Print and false for Preview; DPrint reads it to open the
        /// print dialog or the preview.
        /// </summary>
        private bool blnIsPrint;
        /// <summary>
        /// State of the check box drawn in the EDIT_COLUMN header; a header click flips it and sets
        /// EDIT_COLUMN on every visible line to match.
        /// </summary>
        private bool blnIsAllChecked;
        /// <summary>
        /// Set by ShowTabsDelayed to whether the form was maximized when it last moved;
        /// FrmRepairRV_Activated reruns the resize when it is set and the main form isn't
        /// maximized.
        /// </summary>
        private bool blnIsMoving;
        /// <summary>
        /// Start size from the constructor; ControlsSizeSave, ControlsSizeGet and SaveFormState
        /// scale controls against this base size.
        /// </summary>
        private int intCurHeight;
        private int intCurWidth;
        private int intOldRecord;
        private int intPreviousRecord;
        /// <summary>
        /// Position of the row DAdd added; CheckNewNumber writes a replacement number into it and
        /// moves back to it when the typed number already exists.
        /// </summary>
        private int intNewRecord;
        /// <summary>
        /// Sum of TOTAL_AMT over the lines dvInventory shows, rebuilt by CalculateTotal;
        /// FillReportData copies it into the report header row.
        /// </summary>
        private double dblTotalAmount;
        /// <summary>
        /// Number proposed for a new header; CheckNewNumber advances it with AddNumber each time
        /// the current one already exists.
        /// </summary>
        private string szNewNumber = "";
        /// <summary>
        /// Number accepted for the header being added; empty until CheckNewNumber or
        /// ValidateNewNumber accepts one, and while it is set, typing in the number combo is
        /// refused.
        /// </summary>
        private string szValidatedNumber;
        /// <summary>
        /// Report type key, set at load from the value used to fill alReportList; report design and
        /// saving pass it on.
        /// </summary>
        private string szType = "";
        /// <summary>
        /// Name of the layout currently built in xrReport; DPrint rebuilds only when the combo's
        /// text differs, and DDesign empties it to force a rebuild after designing.
        /// </summary>
        private string szLastReport;
        /// <summary>
        /// Feeds cboType; alcboReportList below is a copy taken at load, used as the combo's
        /// DataSource while this list is refilled and passed to DeleteReport.
        /// </summary>
        private ArrayList alReportList = new ArrayList();
        private ArrayList alcboReportList = new ArrayList();
        /// <summary>
        /// Filled from CodeList at load and cloned into alPCSOrigin, which is the list of the PCS1
        /// lookup.
        /// </summary>
        private ArrayList alPCS = new ArrayList();
        private ArrayList alPCSOrigin = new ArrayList();
        /// <summary>
        /// Read through ocmCommand6 at load; feeds cboCURRENCY_CODE and the MODEL_CODE description
        /// in the report, and its copy alTypeListOrigin feeds the MODEL_CODE lookup.
        /// </summary>
        private ArrayList alTypeList = new ArrayList();
        private ArrayList alTypeListOrigin = new ArrayList();
        private ArrayList alProduct_Code = new ArrayList();
        private ArrayList alModel_Code = new ArrayList();
        private ArrayList alCboClosedListOrigin = new ArrayList();
        /// <summary>
        /// Code list behind the PCS3 lookup of the ITEM_REMARK_SAGA column and behind the unit text
        /// FillReportData looks up for each line.
        /// </summary>
        private ArrayList alDUE = new ArrayList();
        private ArrayList alCboWorkCenterListOrigin = new ArrayList();
        private ArrayList alSalesMen = new ArrayList();
        /// <summary>
        /// Snapshots of the two lookup-grid view layouts taken before saved layouts are applied;
        /// ResetLayout_Click restores from them.
        /// </summary>
        private MemoryStream msGridViewLayout1 = new System.IO.MemoryStream();
        private MemoryStream msGridViewLayout2 = new System.IO.MemoryStream();
        /// <summary>
        /// Last answer of a yes/no prompt, reused by the record delete, report delete and
        /// pending-change prompts.
        /// </summary>
        private DialogResult drDeleteResult;
        private GeneralPurpose gpPurpose = new GeneralPurpose();
        /// <summary>
        /// Report object reused between prints; DPrint and DDesign replace it with a new instance
        /// when another layout is needed.
        /// </summary>
        private DevExpress.XtraReports.UI.XtraReport xrReport = new DevExpress.XtraReports.UI.XtraReport();

        private System.Windows.Forms.HelpProvider HelpProvider1;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabSet;
        private AccPanel pnlPanel1;
        private System.Windows.Forms.GroupBox grpSet;
        private System.Windows.Forms.ComboBox txtINVOICE_NO;
        private System.Windows.Forms.Label lblINVOICE_NO;
        private System.Windows.Forms.Label lblFORM_TYPE_CODE;
        private System.Windows.Forms.Label lblINVOICE_DT;
        private dsCommon dsCommon;
        /// <summary>
        /// Header view; its BindingContext position is the current record for the number combo, the
        /// bound check boxes, the customer lookup and the type combo, and each change of it can
        /// reload the lines.
        /// </summary>
        private System.Data.DataView dvRepairInformation;
        private System.Data.DataView dvMiscTable;
        private dsInventory dsInventory;
        private System.Windows.Forms.DateTimePicker dtpINVOICE_DATE;
        private System.Windows.Forms.Label lblINVOICE_SEQ;
        private System.Windows.Forms.Label lblCURRENCY_CODE;
        private System.Windows.Forms.CheckBox chkONHOLD_FLAG;
        private System.Windows.Forms.TabPage tabLookUp;
        private System.Windows.Forms.ComboBox cboCURRENCY_CODE;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.CheckBox chkOnDeleting;
        private System.Windows.Forms.TextBox txtINVOICE_SEQ;
        private System.Data.DataView dvCustomer;
        private System.Data.DataView dvInventoryR;
        private dsInventoryR dsInventoryR;
        private System.Data.DataView dvRepairInformationR;
        private System.Data.DataView dvRepairDetailR;
        private DevExpress.XtraEditors.SplitContainerControl spcContainer;
        private System.Windows.Forms.DateTimePicker dtpfrom;
        private System.Windows.Forms.Label lblfrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnRefresh;
        private DevExpress.XtraGrid.GridControl grdInventoryR;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvwInventoryR;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPRODUCT_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn gcolITEM_NO;
        private DevExpress.XtraGrid.Columns.GridColumn gcolUNIT_PRICE;
        private DevExpress.XtraGrid.Columns.GridColumn gcolCOMMENT_SAGA;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTOTAL_AMT;
        private DevExpress.XtraGrid.Columns.GridColumn gcolINVOICE_SEQ;
        private DevExpress.XtraGrid.Columns.GridColumn gcolITEM_NO_R;
        private DevExpress.XtraGrid.Columns.GridColumn gcolINVOICE_UNIQUE_R;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvwInventory;
        private DevExpress.XtraGrid.Columns.GridColumn grdeccPRODUCT_CODE;
        private DevExpress.XtraGrid.Columns.GridColumn grdeccQTY;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit PCS1;
        private DevExpress.XtraGrid.Columns.GridColumn grdeccPRICE;
        private DevExpress.XtraGrid.Columns.GridColumn grdeccTOTALAMT;
        private DevExpress.XtraGrid.Columns.GridColumn grdeccITEM_REMARK_SAGA;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit MODEL_CODE;
        private DevExpress.XtraGrid.GridControl cgcTransactions;
        private DevExpress.XtraGrid.Views.Grid.GridView cgvwTransactions;
        private DevExpress.XtraGrid.Columns.GridColumn cgcEditColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit cgcEditCheck;
        private DevExpress.XtraGrid.Columns.GridColumn cgcITEM_SEQ;
        private DevExpress.XtraGrid.Columns.GridColumn cgcITEM_NO;
        private DevExpress.XtraGrid.Columns.GridColumn cgcPRODUCT_CODE;
        private DevExpress.XtraGrid.Columns.GridColumn cgcPCS;
        private DevExpress.XtraGrid.Columns.GridColumn cgcPRICE;
        private DevExpress.XtraGrid.Columns.GridColumn cgcTOTALAMT;
        private DevExpress.XtraGrid.Columns.GridColumn cgcITEM_REMARK_SAGA;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit REPOSITORYITEMTEXTEDIT7;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit REPOSITORYITEMTEXTEDIT8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit PCS3;
        private RepositoryItemGotFocusLookUpEdit RepositoryItemGotFocusLookUpEdit1;
        /// <summary>
        /// Second view over dsCommon.Customer; FrmRepairRV_Load adds a blank customer row through
        /// it, and it supplies the customer lookup's list.
        /// </summary>
        private System.Data.DataView dvRepairLastDetailInfo;
        private System.ComponentModel.Container components;
        private System.Data.DataView dvInventory;
        #endregion

        #region FormLoadAndClose
        #region FrmLoad
        /// <summary>
        /// Shows the splash before building controls so progress is visible, loads localized texts,
        /// records the start size used for proportional resizing and hooks the header position
        /// change once InitializeForm has given dvRepairInformation its table.
        /// </summary>
        public FrmRepairRV()
        {
            this.fsSplash = new FrmSplash();
            this.fsSplash.Show();
            // Lets the splash paint before the long control setup blocks the message loop.
            Application.DoEvents();
            FrmSplash.piProgress = 5;
            this.fsSplash.Refresh();
            this.InitializeForm();
            this.LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;
            this.intCurWidth = this.Width;   //remember start size
            this.intCurHeight = this.Height; //remember start size
            FrmSplash.piProgress = 10;
            this.fsSplash.Refresh();
            // gcolUNIT_PRICE shows QTY; its display format comes from FrmMain.pszNumberF0 at run
            // time.
            this.gcolUNIT_PRICE.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.HelpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            // Every move of the header position reaches FrmRepairRV_PositionChanged, which reloads
            // the lines when blnIsLoadSql allows.
            this.BindingContext[this.dvRepairInformation].PositionChanged += new EventHandler(FrmRepairRV_PositionChanged);
        }

        /// <summary>
        /// On explicit disposal frees the two layout snapshot streams and the component container;
        /// with disposing false only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.msGridViewLayout1 != null)
                {
                    this.msGridViewLayout1.Dispose();
                }
                if (this.msGridViewLayout2 != null)
                {
                    this.msGridViewLayout2.Dispose();
                }
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tabs, grids, views and data views and wires their events. The lookup grid
        /// shows RepairInformationR rows with child rows reached through the INVENTORY relation,
        /// the entry grid shows dvInventory over RepairDetail, and the header controls bind to
        /// dvRepairInformation over RepairInformation.
        /// </summary>
        private void InitializeForm()
        {

            // Level node that places grdvwInventoryR as the child level of grdInventoryR.
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRepairRV));
            this.grdvwInventoryR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolPRODUCT_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolITEM_NO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolUNIT_PRICE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolCOMMENT_SAGA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolTOTAL_AMT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolINVOICE_SEQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolITEM_NO_R = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolINVOICE_UNIQUE_R = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdInventoryR = new DevExpress.XtraGrid.GridControl();
            this.dvInventoryR = new System.Data.DataView();
            this.dsInventory = new LorveNia.dsInventory();
            this.grdvwInventory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdeccPRODUCT_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdeccQTY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PCS1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdeccPRICE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdeccTOTALAMT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdeccITEM_REMARK_SAGA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MODEL_CODE = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dvInventory = new System.Data.DataView();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabSet = new System.Windows.Forms.TabPage();
            this.pnlPanel1 = new LorveNia.AccPanel();
            this.cgcTransactions = new DevExpress.XtraGrid.GridControl();
            this.cgvwTransactions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cgcEditColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cgcEditCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cgcITEM_SEQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cgcITEM_NO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cgcPRODUCT_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cgcPCS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.REPOSITORYITEMTEXTEDIT7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cgcPRICE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.REPOSITORYITEMTEXTEDIT8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cgcTOTALAMT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cgcITEM_REMARK_SAGA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PCS3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.chkOnDeleting = new System.Windows.Forms.CheckBox();
            this.dvRepairInformation = new System.Data.DataView();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.grpSet = new System.Windows.Forms.GroupBox();
            this.RepositoryItemGotFocusLookUpEdit1 = new LorveNia.RepositoryItemGotFocusLookUpEdit();
            this.txtINVOICE_SEQ = new System.Windows.Forms.TextBox();
            this.cboCURRENCY_CODE = new System.Windows.Forms.ComboBox();
            this.lblCURRENCY_CODE = new System.Windows.Forms.Label();
            this.lblINVOICE_SEQ = new System.Windows.Forms.Label();
            this.chkONHOLD_FLAG = new System.Windows.Forms.CheckBox();
            this.dtpINVOICE_DATE = new System.Windows.Forms.DateTimePicker();
            this.lblINVOICE_DT = new System.Windows.Forms.Label();
            this.lblFORM_TYPE_CODE = new System.Windows.Forms.Label();
            this.lblINVOICE_NO = new System.Windows.Forms.Label();
            this.txtINVOICE_NO = new System.Windows.Forms.ComboBox();
            this.tabLookUp = new System.Windows.Forms.TabPage();
            this.spcContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.dtpfrom = new System.Windows.Forms.DateTimePicker();
            this.lblfrom = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dsCommon = new LorveNia.dsCommon();
            this.dvMiscTable = new System.Data.DataView();
            this.dvRepairInformationR = new System.Data.DataView();
            this.dsInventoryR = new LorveNia.dsInventoryR();
            this.dvCustomer = new System.Data.DataView();
            this.dvRepairDetailR = new System.Data.DataView();
            this.dvRepairLastDetailInfo = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwInventoryR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInventoryR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MODEL_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
            // Each SuspendLayout and BeginInit here is paired with ResumeLayout or EndInit at the
            // end, so property changes apply together once all controls are set.
            this.tabs.SuspendLayout();
            this.tabSet.SuspendLayout();
            this.pnlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgcTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgvwTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgcEditCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.REPOSITORYITEMTEXTEDIT7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.REPOSITORYITEMTEXTEDIT8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCS3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairInformation)).BeginInit();
            this.grpSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemGotFocusLookUpEdit1.Properties)).BeginInit();
            this.tabLookUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).BeginInit();
            this.spcContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairInformationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairDetailR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairLastDetailInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // grdvwInventoryR
            // 
            this.grdvwInventoryR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolPRODUCT_NAME,
            this.gcolITEM_NO,
            this.gcolUNIT_PRICE,
            this.gcolCOMMENT_SAGA,
            this.gcolTOTAL_AMT,
            this.gcolINVOICE_SEQ,
            this.gcolITEM_NO_R,
            this.gcolINVOICE_UNIQUE_R});
            // Child view of the lookup grid, read-only, without detail tabs or group panel. Its
            // columns show other fields than their names: gcolPRODUCT_NAME shows ITEM_SEQ,
            // gcolITEM_NO shows MODEL_NAME, gcolUNIT_PRICE shows QTY and gcolCOMMENT_SAGA shows
            // PRICE.
            this.grdvwInventoryR.GridControl = this.grdInventoryR;
            this.grdvwInventoryR.Name = "grdvwInventoryR";
            this.grdvwInventoryR.OptionsBehavior.Editable = false;
            this.grdvwInventoryR.OptionsDetail.ShowDetailTabs = false;
            this.grdvwInventoryR.OptionsView.ShowGroupPanel = false;
            // 
            // gcolPRODUCT_NAME
            // 
            this.gcolPRODUCT_NAME.Caption = "gcolPRODUCT_NAME";
            this.gcolPRODUCT_NAME.FieldName = "ITEM_SEQ";
            this.gcolPRODUCT_NAME.Name = "gcolPRODUCT_NAME";
            this.gcolPRODUCT_NAME.Visible = true;
            this.gcolPRODUCT_NAME.VisibleIndex = 0;
            // 
            // gcolITEM_NO
            // 
            this.gcolITEM_NO.Caption = "gcolITEM_NO";
            this.gcolITEM_NO.FieldName = "MODEL_NAME";
            this.gcolITEM_NO.Name = "gcolITEM_NO";
            this.gcolITEM_NO.Visible = true;
            this.gcolITEM_NO.VisibleIndex = 1;
            this.gcolITEM_NO.Width = 175;
            // 
            // gcolUNIT_PRICE
            // 
            this.gcolUNIT_PRICE.Caption = "gcolUNIT_PRICE";
            this.gcolUNIT_PRICE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcolUNIT_PRICE.FieldName = "QTY";
            this.gcolUNIT_PRICE.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcolUNIT_PRICE.Name = "gcolUNIT_PRICE";
            this.gcolUNIT_PRICE.Visible = true;
            this.gcolUNIT_PRICE.VisibleIndex = 2;
            // 
            // gcolCOMMENT_SAGA
            // 
            this.gcolCOMMENT_SAGA.Caption = "gcolCOMMENT_SAGA";
            // Numeric format N plus FrmMain.piDecimal; with piDecimal 2 a price of 1234.5 shows as
            // 1,234.50 under en-US number formatting.
            this.gcolCOMMENT_SAGA.DisplayFormat.FormatString = "N" + FrmMain.piDecimal;
            this.gcolCOMMENT_SAGA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcolCOMMENT_SAGA.FieldName = "PRICE";
            this.gcolCOMMENT_SAGA.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcolCOMMENT_SAGA.Name = "gcolCOMMENT_SAGA";
            this.gcolCOMMENT_SAGA.Visible = true;
            this.gcolCOMMENT_SAGA.VisibleIndex = 3;
            // 
            // gcolTOTAL_AMT
            // 
            this.gcolTOTAL_AMT.Caption = "gcolTOTAL_AMT";
            this.gcolTOTAL_AMT.DisplayFormat.FormatString = "N" + FrmMain.piDecimal;
            this.gcolTOTAL_AMT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcolTOTAL_AMT.FieldName = "TOTAL_AMT";
            this.gcolTOTAL_AMT.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcolTOTAL_AMT.Name = "gcolTOTAL_AMT";
            this.gcolTOTAL_AMT.Visible = true;
            this.gcolTOTAL_AMT.VisibleIndex = 4;
            // 
            // gcolINVOICE_SEQ
            // 
            this.gcolINVOICE_SEQ.Caption = "gcolINVOICE_SEQ";
            this.gcolINVOICE_SEQ.DisplayFormat.FormatString = "count";
            this.gcolINVOICE_SEQ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcolINVOICE_SEQ.FieldName = "SQ_NO";
            this.gcolINVOICE_SEQ.Name = "gcolINVOICE_SEQ";
            this.gcolINVOICE_SEQ.Visible = true;
            this.gcolINVOICE_SEQ.VisibleIndex = 5;
            // 
            // gcolITEM_NO_R
            // 
            this.gcolITEM_NO_R.Caption = "gcolITEM_NO_R";
            this.gcolITEM_NO_R.FieldName = "PRODUCT_CODE";
            this.gcolITEM_NO_R.Name = "gcolITEM_NO_R";
            this.gcolITEM_NO_R.Visible = true;
            this.gcolITEM_NO_R.VisibleIndex = 6;
            // 
            // gcolINVOICE_UNIQUE_R
            // 
            this.gcolINVOICE_UNIQUE_R.Caption = "gcolINVOICE_UNIQUE_R";
            this.gcolINVOICE_UNIQUE_R.FieldName = "INVOICE_UNIQUE";
            this.gcolINVOICE_UNIQUE_R.Name = "gcolINVOICE_UNIQUE_R";
            this.gcolINVOICE_UNIQUE_R.Visible = true;
            this.gcolINVOICE_UNIQUE_R.VisibleIndex = 7;
            // 
            // grdInventoryR
            // 
            this.grdInventoryR.DataSource = this.dvInventoryR;
            this.grdInventoryR.Dock = System.Windows.Forms.DockStyle.Fill;
            // Child rows of each master row come through the relation named INVENTORY and show in
            // grdvwInventoryR.
            gridLevelNode1.LevelTemplate = this.grdvwInventoryR;
            gridLevelNode1.RelationName = "INVENTORY";
            this.grdInventoryR.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdInventoryR.Location = new System.Drawing.Point(0, 0);
            // Master view of the lookup grid, bound through the grid to dvInventoryR; its columns
            // also show other fields than their names, e.g. grdeccPRODUCT_CODE shows ITEM_NO and
            // grdeccQTY shows CUST_CODE.
            this.grdInventoryR.MainView = this.grdvwInventory;
            this.grdInventoryR.Name = "grdInventoryR";
            this.grdInventoryR.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.PCS1,
            this.MODEL_CODE});
            this.grdInventoryR.Size = new System.Drawing.Size(694, 343);
            this.grdInventoryR.TabIndex = 0;
            this.grdInventoryR.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvwInventory,
            this.grdvwInventoryR});
            // 
            // dvInventoryR
            // 
            this.dvInventoryR.AllowDelete = false;
            this.dvInventoryR.AllowEdit = false;
            // Read-only master list of the lookup tab, RepairInformationR of dsInventory, filled
            // by RefreshLookUp.
            this.dvInventoryR.Table = this.dsInventory.RepairInformationR;
            // 
            // dsInventory
            // 
            this.dsInventory.DataSetName = "dsInventory";
            // Locale fixed to en-US, which governs string comparison, sorting and expression
            // parsing inside the dataset's tables.
            this.dsInventory.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdvwInventory
            // 
            this.grdvwInventory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdeccPRODUCT_CODE,
            this.grdeccQTY,
            this.grdeccPRICE,
            this.grdeccTOTALAMT,
            this.grdeccITEM_REMARK_SAGA});
            this.grdvwInventory.GridControl = this.grdInventoryR;
            this.grdvwInventory.Name = "grdvwInventory";
            this.grdvwInventory.OptionsBehavior.Editable = false;
            this.grdvwInventory.OptionsDetail.ShowDetailTabs = false;
            // Adds a reset-layout item to the master view's group panel menu.
            this.grdvwInventory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.view_PopupMenuShowing);
            // 
            // grdeccPRODUCT_CODE
            // 
            this.grdeccPRODUCT_CODE.Caption = "grdeccPRODUCT_CODE";
            this.grdeccPRODUCT_CODE.FieldName = "ITEM_NO";
            this.grdeccPRODUCT_CODE.Name = "grdeccPRODUCT_CODE";
            this.grdeccPRODUCT_CODE.Visible = true;
            this.grdeccPRODUCT_CODE.VisibleIndex = 0;
            this.grdeccPRODUCT_CODE.Width = 131;
            // 
            // grdeccQTY
            // 
            this.grdeccQTY.Caption = "grdeccQTY";
            // CUST_CODE shows through PCS1, which turns codes into MODEL_NAME text from its list.
            this.grdeccQTY.ColumnEdit = this.PCS1;
            this.grdeccQTY.FieldName = "CUST_CODE";
            this.grdeccQTY.Name = "grdeccQTY";
            this.grdeccQTY.Visible = true;
            this.grdeccQTY.VisibleIndex = 1;
            this.grdeccQTY.Width = 145;
            // 
            // PCS1
            // 
            this.PCS1.AutoHeight = false;
            this.PCS1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PCS1.DisplayMember = "MODEL_NAME";
            this.PCS1.Name = "PCS1";
            this.PCS1.NullText = "";
            this.PCS1.ValueMember = "CODE";
            // 
            // grdeccPRICE
            // 
            this.grdeccPRICE.Caption = "grdeccPRICE";
            this.grdeccPRICE.DisplayFormat.FormatString = "d";
            this.grdeccPRICE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.grdeccPRICE.FieldName = "INVOICE_DATE";
            this.grdeccPRICE.Name = "grdeccPRICE";
            this.grdeccPRICE.Visible = true;
            this.grdeccPRICE.VisibleIndex = 2;
            this.grdeccPRICE.Width = 125;
            // 
            // grdeccTOTALAMT
            // 
            this.grdeccTOTALAMT.Caption = "grdeccTOTALAMT";
            this.grdeccTOTALAMT.FieldName = "COMMENT_SAGA";
            this.grdeccTOTALAMT.Name = "grdeccTOTALAMT";
            this.grdeccTOTALAMT.Visible = true;
            this.grdeccTOTALAMT.VisibleIndex = 3;
            this.grdeccTOTALAMT.Width = 125;
            // 
            // grdeccITEM_REMARK_SAGA
            // 
            this.grdeccITEM_REMARK_SAGA.Caption = "grdeccITEM_REMARK_SAGA";
            this.grdeccITEM_REMARK_SAGA.ColumnEdit = this.MODEL_CODE;
            this.grdeccITEM_REMARK_SAGA.FieldName = "MODEL_CODE";
            this.grdeccITEM_REMARK_SAGA.Name = "grdeccITEM_REMARK_SAGA";
            this.grdeccITEM_REMARK_SAGA.Visible = true;
            this.grdeccITEM_REMARK_SAGA.VisibleIndex = 4;
            this.grdeccITEM_REMARK_SAGA.Width = 133;
            // 
            // MODEL_CODE
            // 
            this.MODEL_CODE.AutoHeight = false;
            this.MODEL_CODE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MODEL_CODE.DisplayMember = "MODEL_NAME";
            this.MODEL_CODE.Name = "MODEL_CODE";
            this.MODEL_CODE.NullText = "";
            this.MODEL_CODE.ValueMember = "CODE";
            // 
            // dvInventory
            // 
            this.dvInventory.AllowNew = false;
            // Lines of the current header; AllowNew is off, so the entry grid can't append rows,
            // and lines come only from RefreshDetail or RefreshDetailByCustomer.
            this.dvInventory.Table = this.dsInventory.RepairDetail;
            // 
            // tabs
            // 
            this.tabs.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabSet,
            this.tabLookUp});
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(702, 424);
            this.tabs.TabIndex = 0;
            this.tabs.TabStop = false;
            this.tabs.Click += new System.EventHandler(this.Tabs_Click);
            // 
            // Set
            // 
            this.tabSet.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabSet.Controls.Add(this.pnlPanel1);
            this.tabSet.Location = new System.Drawing.Point(4, 27);
            this.tabSet.Name = "Set";
            this.tabSet.Size = new System.Drawing.Size(694, 393);
            this.tabSet.TabIndex = 0;
            this.tabSet.Text = "Set";
            // 
            // pnlPanel1
            // 
            this.pnlPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlPanel1.Controls.Add(this.cgcTransactions);
            this.pnlPanel1.Controls.Add(this.chkOnDeleting);
            this.pnlPanel1.Controls.Add(this.cboType);
            this.pnlPanel1.Controls.Add(this.grpSet);
            this.pnlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPanel1.Location = new System.Drawing.Point(0, 0);
            this.pnlPanel1.Name = "pnlPanel1";
            this.pnlPanel1.Size = new System.Drawing.Size(694, 393);
            this.pnlPanel1.TabIndex = 0;
            // 
            // cgcTransactions
            // 
            this.cgcTransactions.DataSource = this.dvInventory;
            // Entry grid for the current header's lines, bound to dvInventory; DSave, DRestore and
            // DDelete detach and reattach this binding around their work.
            this.cgcTransactions.Location = new System.Drawing.Point(19, 141);
            this.cgcTransactions.MainView = this.cgvwTransactions;
            this.cgcTransactions.Name = "cgcTransactions";
            this.cgcTransactions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cgcEditCheck,
            this.CheckEdit1,
            this.PCS3,
            this.REPOSITORYITEMTEXTEDIT7,
            this.REPOSITORYITEMTEXTEDIT8});
            this.cgcTransactions.Size = new System.Drawing.Size(657, 205);
            this.cgcTransactions.TabIndex = 115;
            this.cgcTransactions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cgvwTransactions});
            // 
            // cgvwTransactions
            // 
            this.cgvwTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cgcEditColumn,
            this.cgcITEM_SEQ,
            this.cgcITEM_NO,
            this.cgcPRODUCT_CODE,
            this.cgcPCS,
            this.cgcPRICE,
            this.cgcTOTALAMT,
            this.cgcITEM_REMARK_SAGA});
            this.cgvwTransactions.GridControl = this.cgcTransactions;
            this.cgvwTransactions.Name = "cgvwTransactions";
            this.cgvwTransactions.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.cgvwTransactions.OptionsFilter.AllowFilterEditor = false;
            // Enter moves to the next column, so keyboard entry walks through a line cell by cell.
            this.cgvwTransactions.OptionsNavigation.EnterMoveNextColumn = true;
            this.cgvwTransactions.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.cgvwTransactions.OptionsView.RowAutoHeight = true;
            // Footer shows the QTY and TOTAL_AMT sums set on those columns.
            this.cgvwTransactions.OptionsView.ShowFooter = true;
            this.cgvwTransactions.OptionsView.ShowGroupPanel = false;
            // Custom header drawing puts a check box in the EDIT_COLUMN header;
            // cgvwTransactions_Click toggles it.
            this.cgvwTransactions.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.cgvwTransactions_CustomDrawColumnHeader);
            this.cgvwTransactions.Click += new System.EventHandler(this.cgvwTransactions_Click);
            // 
            // cgcEditColumn
            // 
            this.cgcEditColumn.ColumnEdit = this.cgcEditCheck;
            // EDIT_COLUMN is each line's check flag; UpdateRepairDetail sends it with every
            // modified line, and ocmCommand8 is always given false for it.
            this.cgcEditColumn.FieldName = "EDIT_COLUMN";
            this.cgcEditColumn.Name = "cgcEditColumn";
            this.cgcEditColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.cgcEditColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcEditColumn.OptionsColumn.ShowCaption = false;
            this.cgcEditColumn.OptionsFilter.AllowAutoFilter = false;
            this.cgcEditColumn.OptionsFilter.AllowFilter = false;
            this.cgcEditColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.cgcEditColumn.Visible = true;
            this.cgcEditColumn.VisibleIndex = 0;
            this.cgcEditColumn.Width = 55;
            // 
            // cgcEditCheck
            // 
            this.cgcEditCheck.AutoHeight = false;
            this.cgcEditCheck.Name = "cgcEditCheck";
            // A null flag draws unchecked instead of indeterminate.
            this.cgcEditCheck.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // Ticking a line's check box puts an idle form into edit mode.
            this.cgcEditCheck.EditValueChanged += new System.EventHandler(this.cgcEditCheck_EditValueChanged);
            // 
            // cgcITEM_SEQ
            // 
            this.cgcITEM_SEQ.Caption = "cgcITEM_SEQ";
            this.cgcITEM_SEQ.FieldName = "ITEM_SEQ";
            this.cgcITEM_SEQ.Name = "cgcITEM_SEQ";
            this.cgcITEM_SEQ.OptionsColumn.AllowEdit = false;
            this.cgcITEM_SEQ.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcITEM_SEQ.OptionsFilter.AllowFilter = false;
            this.cgcITEM_SEQ.Visible = true;
            this.cgcITEM_SEQ.VisibleIndex = 1;
            this.cgcITEM_SEQ.Width = 87;
            // 
            // cgcITEM_NO
            // 
            this.cgcITEM_NO.Caption = "cgcITEM_NO";
            this.cgcITEM_NO.FieldName = "MODEL_NAME";
            this.cgcITEM_NO.Name = "cgcITEM_NO";
            this.cgcITEM_NO.OptionsColumn.AllowEdit = false;
            this.cgcITEM_NO.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcITEM_NO.OptionsFilter.AllowFilter = false;
            this.cgcITEM_NO.Visible = true;
            this.cgcITEM_NO.VisibleIndex = 2;
            this.cgcITEM_NO.Width = 195;
            // 
            // cgcPRODUCT_CODE
            // 
            this.cgcPRODUCT_CODE.Caption = "cgcPRODUCT_CODE";
            // PRODUCT_CODE shows as a read-only check box through CheckEdit1.
            this.cgcPRODUCT_CODE.ColumnEdit = this.CheckEdit1;
            this.cgcPRODUCT_CODE.FieldName = "PRODUCT_CODE";
            this.cgcPRODUCT_CODE.Name = "cgcPRODUCT_CODE";
            this.cgcPRODUCT_CODE.OptionsColumn.AllowEdit = false;
            this.cgcPRODUCT_CODE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcPRODUCT_CODE.OptionsFilter.AllowFilter = false;
            this.cgcPRODUCT_CODE.Visible = true;
            this.cgcPRODUCT_CODE.VisibleIndex = 3;
            this.cgcPRODUCT_CODE.Width = 54;
            // 
            // CheckEdit1
            // 
            this.CheckEdit1.AutoHeight = false;
            this.CheckEdit1.Name = "CheckEdit1";
            this.CheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // cgcPCS
            // 
            this.cgcPCS.Caption = "cgcPCS";
            this.cgcPCS.ColumnEdit = this.REPOSITORYITEMTEXTEDIT7;
            // Quantity has its own decimal count, FrmMain.piDecimalEST, apart from price and
            // amount, which use FrmMain.piDecimal.
            this.cgcPCS.DisplayFormat.FormatString = "N" + FrmMain.piDecimalEST;
            this.cgcPCS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cgcPCS.FieldName = "QTY";
            this.cgcPCS.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.cgcPCS.Name = "cgcPCS";
            this.cgcPCS.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcPCS.OptionsFilter.AllowFilter = false;
            // Footer sums quantities and shows the fixed text of DisplayFormat, which has no
            // placeholder for the value.
            this.cgcPCS.SummaryItem.DisplayFormat = "TOTAL";
            this.cgcPCS.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.cgcPCS.Visible = true;
            this.cgcPCS.VisibleIndex = 4;
            this.cgcPCS.Width = 64;
            // 
            // REPOSITORYITEMTEXTEDIT7
            // 
            this.REPOSITORYITEMTEXTEDIT7.AutoHeight = false;
            this.REPOSITORYITEMTEXTEDIT7.Name = "REPOSITORYITEMTEXTEDIT7";
            // Editing a quantity marks the cell through Control_EditValueChanged; leaving the
            // editor runs Qty_Leave, which recomputes the line amount.
            this.REPOSITORYITEMTEXTEDIT7.EditValueChanged += new System.EventHandler(this.Control_EditValueChanged);
            this.REPOSITORYITEMTEXTEDIT7.Leave += new System.EventHandler(this.Qty_Leave);
            // 
            // cgcPRICE
            // 
            this.cgcPRICE.Caption = "cgcPRICE";
            this.cgcPRICE.ColumnEdit = this.REPOSITORYITEMTEXTEDIT8;
            this.cgcPRICE.DisplayFormat.FormatString = "N" + FrmMain.piDecimal;
            this.cgcPRICE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cgcPRICE.FieldName = "PRICE";
            this.cgcPRICE.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.cgcPRICE.Name = "cgcPRICE";
            this.cgcPRICE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcPRICE.OptionsFilter.AllowFilter = false;
            this.cgcPRICE.Visible = true;
            this.cgcPRICE.VisibleIndex = 5;
            this.cgcPRICE.Width = 53;
            // 
            // REPOSITORYITEMTEXTEDIT8
            // 
            this.REPOSITORYITEMTEXTEDIT8.AutoHeight = false;
            this.REPOSITORYITEMTEXTEDIT8.Name = "REPOSITORYITEMTEXTEDIT8";
            // Same pattern for price: Control_EditValueChanged marks the edit and Price_Leave
            // recomputes the amount.
            this.REPOSITORYITEMTEXTEDIT8.EditValueChanged += new System.EventHandler(this.Control_EditValueChanged);
            this.REPOSITORYITEMTEXTEDIT8.Leave += new System.EventHandler(this.Price_Leave);
            // 
            // cgcTOTALAMT
            // 
            this.cgcTOTALAMT.Caption = "cgcTOTALAMT";
            this.cgcTOTALAMT.DisplayFormat.FormatString = "N" + FrmMain.piDecimal;
            this.cgcTOTALAMT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cgcTOTALAMT.FieldName = "TOTAL_AMT";
            this.cgcTOTALAMT.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.cgcTOTALAMT.Name = "cgcTOTALAMT";
            // TOTAL_AMT can't be typed; only Qty_Leave and Price_Leave write it.
            this.cgcTOTALAMT.OptionsColumn.AllowEdit = false;
            this.cgcTOTALAMT.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcTOTALAMT.OptionsColumn.ReadOnly = true;
            this.cgcTOTALAMT.OptionsFilter.AllowFilter = false;
            // Footer sum of amounts shows two decimals whatever FrmMain.piDecimal is, e.g. a sum
            // of 9.755 shows as SUM 9.76.
            this.cgcTOTALAMT.SummaryItem.DisplayFormat = "SUM {0:n2}";
            this.cgcTOTALAMT.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.cgcTOTALAMT.Visible = true;
            this.cgcTOTALAMT.VisibleIndex = 6;
            this.cgcTOTALAMT.Width = 68;
            // 
            // cgcITEM_REMARK_SAGA
            // 
            this.cgcITEM_REMARK_SAGA.Caption = "cgcITEM_REMARK_SAGA";
            this.cgcITEM_REMARK_SAGA.ColumnEdit = this.PCS3;
            this.cgcITEM_REMARK_SAGA.FieldName = "ITEM_REMARK_SAGA";
            this.cgcITEM_REMARK_SAGA.Name = "cgcITEM_REMARK_SAGA";
            this.cgcITEM_REMARK_SAGA.OptionsColumn.AllowEdit = false;
            this.cgcITEM_REMARK_SAGA.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.cgcITEM_REMARK_SAGA.OptionsFilter.AllowFilter = false;
            this.cgcITEM_REMARK_SAGA.Visible = true;
            this.cgcITEM_REMARK_SAGA.VisibleIndex = 7;
            this.cgcITEM_REMARK_SAGA.Width = 60;
            // 
            // PCS3
            // 
            this.PCS3.AutoHeight = false;
            this.PCS3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PCS3.DisplayMember = "MODEL_NAME";
            this.PCS3.Name = "PCS3";
            this.PCS3.NullText = "";
            this.PCS3.ValueMember = "CODE";
            // 
            // chkOnDeleting
            // 
            this.chkOnDeleting.BackColor = System.Drawing.Color.Transparent;
            // chkOnDeleting and chkONHOLD_FLAG both bind Checked to DELETED_FLAG; this one is
            // hidden, so chkONHOLD_FLAG is the one the user changes.
            this.chkOnDeleting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvRepairInformation, "DELETED_FLAG", true));
            this.chkOnDeleting.Location = new System.Drawing.Point(194, 352);
            this.chkOnDeleting.Name = "chkOnDeleting";
            this.chkOnDeleting.Size = new System.Drawing.Size(111, 20);
            this.chkOnDeleting.TabIndex = 46;
            this.chkOnDeleting.TabStop = false;
            this.chkOnDeleting.Text = "chkOnDeleting";
            this.chkOnDeleting.UseVisualStyleBackColor = false;
            this.chkOnDeleting.Visible = false;
            // 
            // dvRepairInformation
            // 
            this.dvRepairInformation.Table = this.dsInventory.RepairInformation;
            // 
            // cboType
            // 
            this.cboType.DisplayMember = "MODEL_NAME";
            // cboType lists report layouts by MODEL_NAME with CODE as value; DPrint and DDesign
            // parse that value as an int report id.
            this.cboType.DropDownWidth = 250;
            this.cboType.ForeColor = System.Drawing.Color.Blue;
            this.cboType.Location = new System.Drawing.Point(19, 353);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(163, 26);
            this.cboType.TabIndex = 0;
            this.cboType.TabStop = false;
            this.cboType.ValueMember = "CODE";
            // 
            // grpSet
            // 
            this.grpSet.Controls.Add(this.RepositoryItemGotFocusLookUpEdit1);
            this.grpSet.Controls.Add(this.txtINVOICE_SEQ);
            this.grpSet.Controls.Add(this.cboCURRENCY_CODE);
            this.grpSet.Controls.Add(this.lblCURRENCY_CODE);
            this.grpSet.Controls.Add(this.lblINVOICE_SEQ);
            this.grpSet.Controls.Add(this.chkONHOLD_FLAG);
            this.grpSet.Controls.Add(this.dtpINVOICE_DATE);
            this.grpSet.Controls.Add(this.lblINVOICE_DT);
            this.grpSet.Controls.Add(this.lblFORM_TYPE_CODE);
            this.grpSet.Controls.Add(this.lblINVOICE_NO);
            this.grpSet.Controls.Add(this.txtINVOICE_NO);
            this.grpSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpSet.Location = new System.Drawing.Point(19, 4);
            this.grpSet.Name = "grpSet";
            this.grpSet.Size = new System.Drawing.Size(657, 131);
            this.grpSet.TabIndex = 0;
            this.grpSet.TabStop = false;
            // 
            // cboCUST_CODE
            // 
            this.RepositoryItemGotFocusLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dvRepairInformation, "CUST_CODE", true));
            this.RepositoryItemGotFocusLookUpEdit1.EnterMoveNextControl = true;
            this.RepositoryItemGotFocusLookUpEdit1.Location = new System.Drawing.Point(437, 25);
            this.RepositoryItemGotFocusLookUpEdit1.MinimumSize = new System.Drawing.Size(0, 24);
            this.RepositoryItemGotFocusLookUpEdit1.Name = "cboCUST_CODE";
            this.RepositoryItemGotFocusLookUpEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.AutoHeight = false;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemGotFocusLookUpEdit1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CUST_CODE", "CUST_CODE", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CUST_NAME", "CUST_NAME", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            // Rows come from dvRepairLastDetailInfo, the Customer view that gets a blank row at
            // load, shown by CUST_NAME and valued by CUST_CODE.
            this.RepositoryItemGotFocusLookUpEdit1.Properties.DataSource = this.dvRepairLastDetailInfo;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.DisplayMember = "CUST_NAME";
            this.RepositoryItemGotFocusLookUpEdit1.Properties.DropDownRows = 10;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.NullText = "";
            this.RepositoryItemGotFocusLookUpEdit1.Properties.PopupWidth = 450;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.ShowFooter = false;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.SortColumnIndex = 1;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.RepositoryItemGotFocusLookUpEdit1.Properties.ValueMember = "CUST_CODE";
            this.RepositoryItemGotFocusLookUpEdit1.Size = new System.Drawing.Size(197, 24);
            this.RepositoryItemGotFocusLookUpEdit1.TabIndex = 2;
            // Closing the lookup list moves focus on to the next control.
            this.RepositoryItemGotFocusLookUpEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.dccVoucher_No_Closed);
            this.RepositoryItemGotFocusLookUpEdit1.EditValueChanged += new System.EventHandler(this.cboCustName_EditValueChanged);
            // 
            // txtINVOICE_SEQ
            // 
            this.txtINVOICE_SEQ.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvRepairInformation, "COMMENT_SAGA", true));
            this.txtINVOICE_SEQ.Location = new System.Drawing.Point(129, 82);
            this.txtINVOICE_SEQ.Name = "txtINVOICE_SEQ";
            this.txtINVOICE_SEQ.Size = new System.Drawing.Size(396, 26);
            this.txtINVOICE_SEQ.TabIndex = 7;
            this.txtINVOICE_SEQ.Text = "txtINVOICE_SEQ";
            // txtINVOICE_SEQ is bound to the header's COMMENT_SAGA; typing in it while idle enters
            // edit mode, and arrow and Enter keys move between fields.
            this.txtINVOICE_SEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtINVOICE_SEQ_KeyDown);
            this.txtINVOICE_SEQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtINVOICE_SEQ_KeyPress);
            // 
            // cboCURRENCY_CODE
            // 
            this.cboCURRENCY_CODE.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvRepairInformation, "MODEL_CODE", true));
            this.cboCURRENCY_CODE.DisplayMember = "MODEL_NAME";
            this.cboCURRENCY_CODE.Location = new System.Drawing.Point(437, 52);
            this.cboCURRENCY_CODE.Name = "cboCURRENCY_CODE";
            this.cboCURRENCY_CODE.Size = new System.Drawing.Size(197, 26);
            this.cboCURRENCY_CODE.TabIndex = 3;
            this.cboCURRENCY_CODE.ValueMember = "CODE";
            // A selection change enters edit mode only when key or mouse handlers marked user
            // input first, so binding-driven changes on record moves are ignored.
            this.cboCURRENCY_CODE.SelectedIndexChanged += new System.EventHandler(this.dccCurrency_SelectedIndexChanged);
            this.cboCURRENCY_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCURRENCY_CODE_KeyDown);
            this.cboCURRENCY_CODE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboCURRENCY_CODE_KeyPress);
            this.cboCURRENCY_CODE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dccCurrency_MouseDown);
            // 
            // lblCURRENCY_CODE
            // 
            this.lblCURRENCY_CODE.Location = new System.Drawing.Point(314, 23);
            this.lblCURRENCY_CODE.Name = "lblCURRENCY_CODE";
            this.lblCURRENCY_CODE.Size = new System.Drawing.Size(118, 20);
            this.lblCURRENCY_CODE.TabIndex = 33;
            this.lblCURRENCY_CODE.Text = "lblCURRENCY_CODE";
            this.lblCURRENCY_CODE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblINVOICE_SEQ
            // 
            this.lblINVOICE_SEQ.Location = new System.Drawing.Point(6, 80);
            this.lblINVOICE_SEQ.Name = "lblINVOICE_SEQ";
            this.lblINVOICE_SEQ.Size = new System.Drawing.Size(118, 20);
            this.lblINVOICE_SEQ.TabIndex = 15;
            this.lblINVOICE_SEQ.Text = "lblINVOICE_SEQ";
            this.lblINVOICE_SEQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkONHOLD_FLAG
            // 
            this.chkONHOLD_FLAG.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvRepairInformation, "DELETED_FLAG", true));
            this.chkONHOLD_FLAG.ForeColor = System.Drawing.Color.Red;
            this.chkONHOLD_FLAG.Location = new System.Drawing.Point(541, 83);
            this.chkONHOLD_FLAG.Name = "chkONHOLD_FLAG";
            this.chkONHOLD_FLAG.Size = new System.Drawing.Size(103, 20);
            this.chkONHOLD_FLAG.TabIndex = 10;
            this.chkONHOLD_FLAG.TabStop = false;
            this.chkONHOLD_FLAG.Text = "chkONHOLD_FLAG";
            // Enter and Leave color the box while it has focus; KeyPress and MouseDown mark user
            // input before CheckedChanged runs.
            this.chkONHOLD_FLAG.CheckedChanged += new System.EventHandler(this.chkONHOLD_FLAG_CheckedChanged);
            this.chkONHOLD_FLAG.Enter += new System.EventHandler(this.chkONHOLD_FLAG_GotFocus);
            this.chkONHOLD_FLAG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkONHOLD_FLAG_KeyPress);
            this.chkONHOLD_FLAG.Leave += new System.EventHandler(this.chkONHOLD_FLAG_LostFocus);
            this.chkONHOLD_FLAG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkONHOLD_FLAG_MouseDown);
            // 
            // dtpINVOICE_DATE
            // 
            this.dtpINVOICE_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpINVOICE_DATE.Location = new System.Drawing.Point(129, 52);
            this.dtpINVOICE_DATE.Name = "dtpINVOICE_DATE";
            this.dtpINVOICE_DATE.Size = new System.Drawing.Size(163, 26);
            this.dtpINVOICE_DATE.TabIndex = 1;
            this.dtpINVOICE_DATE.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            // The date picker isn't data-bound: RefreshDetail copies INVOICE_DATE into it and the
            // save routines copy its date back. Its ValueChanged shares the type combo's handler.
            this.dtpINVOICE_DATE.ValueChanged += new System.EventHandler(this.dccCurrency_SelectedIndexChanged);
            // The DropDown event marks user input, so a date picked from the calendar counts as a
            // user change.
            this.dtpINVOICE_DATE.DropDown += new System.EventHandler(this.dtpINVOICE_DATE_DropDownClosed);
            this.dtpINVOICE_DATE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpINVOICE_DATE_KeyDown);
            this.dtpINVOICE_DATE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboCURRENCY_CODE_KeyPress);
            this.dtpINVOICE_DATE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dccCurrency_MouseDown);
            // 
            // lblINVOICE_DT
            // 
            this.lblINVOICE_DT.Location = new System.Drawing.Point(314, 51);
            this.lblINVOICE_DT.Name = "lblINVOICE_DT";
            this.lblINVOICE_DT.Size = new System.Drawing.Size(118, 20);
            this.lblINVOICE_DT.TabIndex = 7;
            this.lblINVOICE_DT.Text = "lblINVOICE_DT";
            this.lblINVOICE_DT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFORM_TYPE_CODE
            // 
            this.lblFORM_TYPE_CODE.Location = new System.Drawing.Point(6, 52);
            this.lblFORM_TYPE_CODE.Name = "lblFORM_TYPE_CODE";
            this.lblFORM_TYPE_CODE.Size = new System.Drawing.Size(118, 20);
            this.lblFORM_TYPE_CODE.TabIndex = 5;
            this.lblFORM_TYPE_CODE.Text = "lblFORM_TYPE_CODE";
            this.lblFORM_TYPE_CODE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblINVOICE_NO
            // 
            this.lblINVOICE_NO.Location = new System.Drawing.Point(6, 22);
            this.lblINVOICE_NO.Name = "lblINVOICE_NO";
            this.lblINVOICE_NO.Size = new System.Drawing.Size(118, 20);
            this.lblINVOICE_NO.TabIndex = 4;
            this.lblINVOICE_NO.Text = "lblINVOICE_NO";
            this.lblINVOICE_NO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtINVOICE_NO
            // 
            this.txtINVOICE_NO.DataSource = this.dvRepairInformation;
            // DataSource is dvRepairInformation, so picking an entry moves the shared header
            // position and drives FrmRepairRV_PositionChanged; entries show and carry ITEM_NO.
            this.txtINVOICE_NO.DisplayMember = "ITEM_NO";
            this.txtINVOICE_NO.Location = new System.Drawing.Point(129, 23);
            // At most 15 characters, the size the ITEM_NO parameters declare.
            this.txtINVOICE_NO.MaxLength = 15;
            this.txtINVOICE_NO.Name = "txtINVOICE_NO";
            this.txtINVOICE_NO.Size = new System.Drawing.Size(163, 26);
            this.txtINVOICE_NO.TabIndex = 0;
            this.txtINVOICE_NO.ValueMember = "ITEM_NO";
            // Selection change may ask about pending edits, Enter moves on or sends keys, and
            // Validating checks a new number while adding.
            this.txtINVOICE_NO.SelectedIndexChanged += new System.EventHandler(this.cboRef_NO_SelectedIndexChanged);
            this.txtINVOICE_NO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboINVOICE_NO_KeyPress);
            this.txtINVOICE_NO.Validating += new System.ComponentModel.CancelEventHandler(this.cboINVOICE_NO_Validating);
            // 
            // Look
            // 
            this.tabLookUp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabLookUp.Controls.Add(this.spcContainer);
            this.tabLookUp.Location = new System.Drawing.Point(4, 25);
            this.tabLookUp.Name = "Look";
            this.tabLookUp.Size = new System.Drawing.Size(694, 395);
            this.tabLookUp.TabIndex = 1;
            this.tabLookUp.Text = "Look";
            // The lookup tab's background is painted by gpPurpose.PaintTab.
            this.tabLookUp.Paint += new System.Windows.Forms.PaintEventHandler(this.dccCurrency_Paint);
            // 
            // spcContainer
            // 
            this.spcContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            // Horizontal false stacks the panels: date range controls above, result grid below.
            this.spcContainer.Horizontal = false;
            this.spcContainer.Location = new System.Drawing.Point(0, 0);
            this.spcContainer.Name = "spcContainer";
            // 
            // spcContainer.Panel1
            // 
            this.spcContainer.Panel1.Controls.Add(this.dtpfrom);
            this.spcContainer.Panel1.Controls.Add(this.lblfrom);
            this.spcContainer.Panel1.Controls.Add(this.dtpTo);
            this.spcContainer.Panel1.Controls.Add(this.lblTo);
            this.spcContainer.Panel1.Controls.Add(this.btnRefresh);
            this.spcContainer.Panel1.Text = "Panel1";
            // 
            // spcContainer.Panel2
            // 
            this.spcContainer.Panel2.Controls.Add(this.grdInventoryR);
            this.spcContainer.Panel2.Text = "Panel2";
            this.spcContainer.Size = new System.Drawing.Size(694, 393);
            this.spcContainer.SplitterPosition = 44;
            this.spcContainer.TabIndex = 18;
            this.spcContainer.Text = "spcContainer";
            // 
            // dtpfrom
            // 
            this.dtpfrom.Location = new System.Drawing.Point(429, 10);
            this.dtpfrom.Name = "dtpfrom";
            this.dtpfrom.Size = new System.Drawing.Size(176, 26);
            this.dtpfrom.TabIndex = 2;
            // 
            // lblfrom
            // 
            this.lblfrom.BackColor = System.Drawing.Color.Transparent;
            this.lblfrom.Location = new System.Drawing.Point(309, 10);
            this.lblfrom.Name = "lblfrom";
            this.lblfrom.Size = new System.Drawing.Size(116, 20);
            this.lblfrom.TabIndex = 14;
            this.lblfrom.Text = "lblfrom";
            this.lblfrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(130, 9);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(176, 26);
            this.dtpTo.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(7, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(118, 20);
            this.lblTo.TabIndex = 13;
            this.lblTo.Text = "lblTo";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(617, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(29, 22);
            this.btnRefresh.TabIndex = 12;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dsCommon
            // 
            this.dsCommon.DataSetName = bv.axad(5044);
            this.dsCommon.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvMiscTable
            // 
            this.dvMiscTable.AllowDelete = false;
            this.dvMiscTable.AllowEdit = false;
            this.dvMiscTable.AllowNew = false;
            // Read-only view over MiscTable with a fixed row filter, sorted by CODE.
            this.dvMiscTable.RowFilter = bv.axad(19353);
            this.dvMiscTable.Sort = "CODE";
            this.dvMiscTable.Table = this.dsCommon.MiscTable;
            // 
            // dvRepairInformationR
            // 
            this.dvRepairInformationR.Table = this.dsInventoryR.RepairInformationR;
            // 
            // dsInventoryR
            // 
            this.dsInventoryR.DataSetName = bv.axad(4993);
            this.dsInventoryR.Locale = new System.Globalization.CultureInfo(bv.axad(5042));
            this.dsInventoryR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvCustomer
            // 
            this.dvCustomer.Sort = "CUST_CODE";
            // dvCustomer is sorted by CUST_CODE above so FillReportData can use Find, which
            // searches on the sort key.
            this.dvCustomer.Table = this.dsCommon.Customer;
            // 
            // dvRepairDetailR
            // 
            this.dvRepairDetailR.Table = this.dsInventoryR.RepairDetailR;
            // 
            // dvRepairLastDetailInfo
            // 
            this.dvRepairLastDetailInfo.Table = this.dsCommon.Customer;
            // 
            // FrmRepairRV
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(702, 424);
            this.Controls.Add(this.tabs);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            // F1 opens topic 501.html of the help file set in the constructor.
            this.HelpProvider1.SetHelpKeyword(this, "501.html");
            this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRepairRV";
            this.HelpProvider1.SetShowHelp(this, true);
            this.Tag = "frmdetail_delivery_info";
            this.Text = " Sales Report";
            // Enter is wired to the Activated handler too, so focus returning to the form
            // refreshes the toolbar as activation does.
            this.Activated += new System.EventHandler(this.FrmRepairRV_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmRepairRV_Closing);
            this.Load += new System.EventHandler(this.FrmRepairRV_Load);
            this.Shown += new System.EventHandler(this.FrmRepairRV_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmRepairRV_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmRepairRV_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmRepairRV_Activated);
            this.Move += new System.EventHandler(this.FrmRepairRV_Move);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwInventoryR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInventoryR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MODEL_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
            this.tabs.ResumeLayout(false);
            this.tabSet.ResumeLayout(false);
            this.pnlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cgcTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgvwTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgcEditCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.REPOSITORYITEMTEXTEDIT7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.REPOSITORYITEMTEXTEDIT8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCS3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairInformation)).EndInit();
            this.grpSet.ResumeLayout(false);
            this.grpSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemGotFocusLookUpEdit1.Properties)).EndInit();
            this.tabLookUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).EndInit();
            this.spcContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairInformationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairDetailR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairLastDetailInfo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion FrmLoad

        #region FrmActivated_FrmActive
        /// <summary>
        /// Fills the lookup lists and first data, then restores layout and window state. Commands
        /// get their connection and text before any read, the connection stays open for the lookup
        /// list, customer list and headers, and blnIsLoadSql is set before the first line load so
        /// later position moves reload lines.
        /// </summary>
        private void FrmRepairRV_Load(Object sender, System.EventArgs e)
        {
            // Reads this form's report list into alReportList; the copy in alcboReportList serves
            // as a temporary DataSource while the list is refilled.
            this.gpPurpose.SetComboBoxRep(bv.axad(84985), this.alReportList);
            this.szType = bv.axad(84985);
            this.alcboReportList = (ArrayList)this.alReportList.Clone();
            this.cboType.DataSource = this.alReportList;
            // ocmCommand6 and ocmCommand7 aren't set up in InitializeCommands, so they get the
            // shared connection here; their text is set right before each use.
            this.ocmCommand6.Connection = FrmMain.ConnectionStd;
            this.ocmCommand7.Connection = FrmMain.ConnectionStd;
            FrmSplash.piProgress = 30;
            this.fsSplash.Refresh();
            // Codes
            this.gpPurpose.SetComboBoxData("CodeList", this.alPCS);
            // Applies the application's grid font to all three grid views.
            FrmMain.SetGridViewFont(this.cgvwTransactions);
            FrmMain.SetGridViewFont(this.grdvwInventory);
            FrmMain.SetGridViewFont(this.grdvwInventoryR);
            // The four code lists are filled from the same CodeTable key.
            FrmMain.SetComboBoxData("CodeTable", this.alProduct_Code);
            FrmMain.SetComboBoxData("CodeTable", this.alModel_Code);
            FrmMain.SetComboBoxData("CodeTable", this.alSalesMen);
            FrmMain.SetComboBoxData("CodeTable", this.alDUE);
            // Cloned after filling so PCS1 gets its own list object; ArrayList.Clone is shallow,
            // so the items themselves are shared.
            this.alPCSOrigin = (ArrayList)this.alPCS.Clone();
            // Must run before ocmCommand11 loads the headers below, since it gives that command
            // its connection and text.
            this.InitializeCommands();
            this.ocmCommand6.CommandText = bv.axad(84976);
            // GetPeriodSE.Process yields period bounds: dtpTo takes the start of one period and
            // dtpfrom the end of another, and RefreshLookUp reads dtpTo as the range start and
            // dtpfrom as the range end.
            GetPeriodSE gpsPeriod = new GetPeriodSE();
            gpsPeriod.Process(bv.axad(4624));
            this.dtpTo.Value = gpsPeriod.StartDate;
            gpsPeriod.Process(bv.axad(4630));
            this.dtpfrom.Value = gpsPeriod.EndDate;
            this.dtpINVOICE_DATE.Value = DateTime.Now.Date;
            FrmSplash.piProgress = 40;
            this.fsSplash.Refresh();
            // Opened once for the lookup list, customer list and header loads below, then closed
            // after them.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Each row becomes a MiscTable entry of its trimmed first and second columns; a row
            // that throws while converting is skipped.
            this.odrReader = this.ocmCommand6.ExecuteReader();
            while (this.odrReader.Read())
            {
                try
                {
                    this.alTypeList.Add(new MiscTable(this.odrReader[0].ToString().Trim(), this.odrReader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            this.odrReader.Close();
            this.cboCURRENCY_CODE.DataSource = this.alTypeList;
            this.alTypeListOrigin = (ArrayList)this.alTypeList.Clone();
            // Lookup editors get their lists only after alTypeList and alTypeListOrigin exist.
            this.PCS1.DataSource = this.alPCSOrigin;
            this.MODEL_CODE.DataSource = this.alTypeListOrigin;
            this.PCS3.DataSource = this.alDUE;
            FrmSplash.piProgress = 80;
            this.fsSplash.Refresh();
            // ocmCommand6 is reused with a new text that splices FrmMain.pszFalse in; any
            // exception while loading dsCommon.Customer is swallowed, so the form opens with
            // whatever rows arrived.
            this.ocmCommand6.CommandText = bv.axad(84868) + FrmMain.pszFalse + bv.axad(84515);
            try
            {
                this.dsCommon.Customer.Load(this.ocmCommand6.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                // Headers come from ocmCommand11; with none, the entry grid stays disabled below.
                this.dsInventory.RepairInformation.Load(this.ocmCommand11.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            this.fsSplash.Refresh();
            Cursor.Current = Cursors.Default;
            // Adds a customer row with empty CUST_CODE and a localized name so the lookup offers
            // an empty choice; it lives in dsCommon.Customer, which dvCustomer also views.
            this.BindingContext[this.dvRepairLastDetailInfo].AddNew();
            this.dvRepairLastDetailInfo[this.BindingContext[this.dvRepairLastDetailInfo].Position]["CUST_CODE"] = string.Empty;
            this.dvRepairLastDetailInfo[this.BindingContext[this.dvRepairLastDetailInfo].Position]["CUST_NAME"] = FrmMain.GetWord(bv.axad(34905));
            this.dvRepairLastDetailInfo[this.BindingContext[this.dvRepairLastDetailInfo].Position].EndEdit();
            // Set before the first line load so header moves from now on reload the entry grid.
            this.blnIsLoadSql = true;
            // Entry grid starts disabled and is enabled only when headers exist.
            this.SetEnable(false);
            this.cgcTransactions.DataSource = this.dvInventory;
            if (this.dvRepairInformation.Count > 0)
            {
                this.SetEnable(true);
                // With rows the position is already 0, so PositionChanged may not fire;
                // RefreshDetail is called directly to load the first header's lines.
                this.txtINVOICE_NO.SelectedIndex = 0;
                this.RefreshDetail(this.txtINVOICE_NO.Text);
            }
            this.pnlPanel1.BringToFront();
            // Selects the report layout last used on this form.
            this.SetLastReport();
            FrmSplash.piProgress = 100;
            this.fsSplash.Refresh();
            // Colors are captured only after loading, so signal restores and focus highlights
            // return to these values.
            this.cBackColor = this.BackColor;
            this.checkBox1BackColor = this.chkOnDeleting.BackColor;
            this.trtText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            this.RefreshToolbar(this.trtText);
            this.fsSplash.Dispose();
            this.txtINVOICE_NO.Select();
            // Hooked only now so sizing during loading doesn't run the scaling logic.
            this.SizeChanged += new EventHandler(this.FrmRepairRV_SizeChanged);
            // Restores saved window state, then snapshots the grid layouts and applies saved ones;
            // when the main form is maximized the resize logic runs once by hand.
            this.gpPurpose.GetFormState(this);
            this.SaveRestoreLayout(false);
            if (FrmMain.pbIsMaximized)
            {
                this.FrmRepairRV_SizeChanged(this, new EventArgs());
            }
            // Clearing this lets FrmRepairRV_SizeChanged skip resizes while the form moves.
            this.blnIsFormLoading = false;
            this.SetStatusBarRecord();
        }

        /// <summary>
        /// Sets localized texts from FrmMain.GetWord for labels, tabs, check boxes, tooltips and
        /// grid captions. Several captions are copied from labels or other columns, so those
        /// sources are set first; ControlsSizeSave then records control sizes against the start
        /// size.
        /// </summary>
        public void LoadLabel()
        {
            this.lblINVOICE_NO.Text = FrmMain.GetWord(bv.axad(84693));
            this.lblFORM_TYPE_CODE.Text = FrmMain.GetWord(bv.axad(84687));
            this.lblCURRENCY_CODE.Text = FrmMain.GetWord(bv.axad(84673));
            this.lblINVOICE_DT.Text = FrmMain.GetWord(bv.axad(84731));
            this.lblINVOICE_SEQ.Text = FrmMain.GetWord(bv.axad(84733));
            this.lblTo.Text = FrmMain.GetWord(bv.axad(4762));
            this.lblfrom.Text = FrmMain.GetWord(bv.axad(4764));
            this.tabSet.Text = FrmMain.GetWord(bv.axad(32290));
            this.tabLookUp.Text = FrmMain.GetWord(bv.axad(32464));
            this.chkOnDeleting.Text = FrmMain.GetWord(bv.axad(71189));
            this.chkONHOLD_FLAG.Text = FrmMain.GetWord(bv.axad(48888));
            this.ttTooltip.SetToolTip(this.chkOnDeleting, FrmMain.GetWord(bv.axad(48884)));
            this.ttTooltip.SetToolTip(this.chkONHOLD_FLAG, FrmMain.GetWord(bv.axad(48882)));
            this.ttTooltip.SetToolTip(this.cboType, FrmMain.GetWord(bv.axad(48864)));
            this.cgcITEM_SEQ.Caption = FrmMain.GetWord(bv.axad(32410));
            this.cgcITEM_NO.Caption = FrmMain.GetWord(bv.axad(32412));
            this.cgcPRODUCT_CODE.Caption = FrmMain.GetWord(bv.axad(84727));
            this.cgcPCS.Caption = FrmMain.GetWord(bv.axad(31076));
            this.cgcPRICE.Caption = FrmMain.GetWord(bv.axad(31006));
            this.cgcTOTALAMT.Caption = FrmMain.GetWord(bv.axad(32446));
            this.cgcITEM_REMARK_SAGA.Caption = FrmMain.GetWord(bv.axad(84713));
            // Master columns of the lookup grid take the text of the label placed beside the
            // header control bound to the same field, e.g. grdeccQTY shows CUST_CODE and takes
            // lblCURRENCY_CODE, which sits beside the customer lookup.
            this.grdeccPRODUCT_CODE.Caption = this.lblINVOICE_NO.Text;
            this.grdeccQTY.Caption = this.lblCURRENCY_CODE.Text;
            this.grdeccPRICE.Caption = this.lblFORM_TYPE_CODE.Text;
            this.grdeccTOTALAMT.Caption = this.lblINVOICE_SEQ.Text;
            this.grdeccITEM_REMARK_SAGA.Caption = this.lblINVOICE_DT.Text;
            // gcolUNIT_PRICE, gcolCOMMENT_SAGA and gcolTOTAL_AMT take the captions of the
            // entry-grid columns bound to the same fields, QTY, PRICE and TOTAL_AMT.
            this.gcolPRODUCT_NAME.Caption = this.cgcITEM_NO.Caption;
            this.gcolITEM_NO.Caption = this.cgcPRODUCT_CODE.Caption;
            this.gcolUNIT_PRICE.Caption = this.cgcPCS.Caption;
            this.gcolCOMMENT_SAGA.Caption = this.cgcPRICE.Caption;
            this.gcolTOTAL_AMT.Caption = this.cgcTOTALAMT.Caption;
            this.gcolINVOICE_SEQ.Caption = FrmMain.GetWord(bv.axad(84707));
            this.gcolITEM_NO_R.Caption = this.cgcPRODUCT_CODE.Caption;
            this.gcolINVOICE_UNIQUE_R.Caption = FrmMain.GetWord(bv.axad(84673));
            // Lookup column captions are set by index: 0 is CUST_CODE and 1 is CUST_NAME, in the
            // order InitializeForm added them.
            this.RepositoryItemGotFocusLookUpEdit1.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
            this.RepositoryItemGotFocusLookUpEdit1.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426));
            this.RepositoryItemGotFocusLookUpEdit1.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
            this.gpPurpose.ControlsSizeSave(this, this.intCurWidth, this.intCurHeight);
        }

        /// <summary>
        /// Runs on activation and on Enter: refreshes toolbar and record count through Tabs_Click,
        /// reruns the resize when a move left blnIsMoving set and the main form isn't maximized,
        /// and shows tabs a resize may have hidden.
        /// </summary>
        private void FrmRepairRV_Activated(object sender, System.EventArgs e)
        {
            this.Tabs_Click(sender, e);
            if (this.blnIsMoving && !FrmMain.pbIsMaximized)
            {
                this.blnIsMoving = false;
                this.FrmRepairRV_SizeChanged(sender, e);
            }
            if (!this.tabs.Visible)
            {
                this.tabs.Visible = true;
            }
        }

        /// <summary>
        /// Attaches the shared connection to commands 8 through 20 and sets text and parameters of
        /// those the form runs. ODBC binds parameters by position to the ? markers of the text, so
        /// each Parameters.Add order must match its SQL; names serve only for lookups such as
        /// Parameters["ITEM_NO"].
        /// </summary>
        private void InitializeCommands()
        {
            this.ocmCommand9.Connection = FrmMain.ConnectionStd;
            this.ocmCommand8.Connection = FrmMain.ConnectionStd;
            this.ocmCommand10.Connection = FrmMain.ConnectionStd;
            this.ocmCommand11.Connection = FrmMain.ConnectionStd;
            this.ocmCommand12.Connection = FrmMain.ConnectionStd;
            this.ocmCommand13.Connection = FrmMain.ConnectionStd;
            this.ocmCommand14.Connection = FrmMain.ConnectionStd;
            this.ocmCommand15.Connection = FrmMain.ConnectionStd;
            this.ocmCommand16.Connection = FrmMain.ConnectionStd;
            this.ocmCommand18.Connection = FrmMain.ConnectionStd;
            this.ocmCommand19.Connection = FrmMain.ConnectionStd;
            this.ocmCommand17.Connection = FrmMain.ConnectionStd;
            this.ocmCommand20.Connection = FrmMain.ConnectionStd;
            this.ocmCommand13.CommandText = bv.axad(84709);
            // ocmCommand13 returns a value for a header by ITEM_NO and time stamp;
            // InsertRepairInformation parses it as int into column bv.axad(36886) of the new row.
            this.ocmCommand13.Parameters.Add("ITEM_NO", OdbcType.NVarChar, 15);
            this.ocmCommand13.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // ocmCommand10 loads the lines of one header by ITEM_NO for RefreshDetail.
            this.ocmCommand10.CommandText = bv.axad(95569);
            this.ocmCommand10.Parameters.Add("ITEM_NO", OdbcType.NVarChar, 15);
            // ocmCommand11 loads the headers at start; its text splices FrmMain.pszFalse between
            // two parts.
            this.ocmCommand11.CommandText = bv.axad(95295) + FrmMain.pszFalse + bv.axad(96082);
            // ocmCommand12 loads lines for RefreshDetailByCustomer, taking the customer code in a
            // parameter named INVOICE_UNIQUE.
            this.ocmCommand12.CommandText = bv.axad(96065) + FrmMain.pszFalse + bv.axad(95752);
            this.ocmCommand12.Parameters.Add("INVOICE_UNIQUE", OdbcType.NVarChar, 13);
            this.ocmCommand14.CommandText = bv.axad(95805);
            this.ocmCommand14.Parameters.Add("ITEM_SEQ", OdbcType.NVarChar, 40);
            this.ocmCommand20.CommandText = bv.axad(94583);
            this.ocmCommand20.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
            // ocmCommand9 writes one modified line in UpdateRepairDetail; it takes twelve
            // parameters in this order, ending with the line's bv.axad(36886) value.
            this.ocmCommand9.CommandText = bv.axad(94526);
            this.ocmCommand9.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.ocmCommand9.Parameters.Add("TOTAL_AMT", OdbcType.Double);
            this.ocmCommand9.Parameters.Add("MODEL_NAME", OdbcType.NVarChar, 200);
            this.ocmCommand9.Parameters.Add(bv.axad(94239), OdbcType.DateTime, 0);
            this.ocmCommand9.Parameters.Add("ITEM_NO", OdbcType.NVarChar, 15);
            this.ocmCommand9.Parameters.Add("QTY", OdbcType.Double);
            this.ocmCommand9.Parameters.Add("PRICE", OdbcType.Double);
            this.ocmCommand9.Parameters.Add(bv.axad(60527), OdbcType.Bit);
            this.ocmCommand9.Parameters.Add("EDIT_COLUMN", OdbcType.Bit);
            this.ocmCommand9.Parameters.Add("INVOICE_UNIQUE", OdbcType.NVarChar, 13);
            this.ocmCommand9.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.ocmCommand9.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // ocmCommand8 takes an EDIT_COLUMN value and a line's bv.axad(36886) value; the form
            // always passes false for the first.
            this.ocmCommand8.CommandText = bv.axad(94211);
            this.ocmCommand8.Parameters.Add("EDIT_COLUMN", OdbcType.Bit);
            this.ocmCommand8.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // ocmCommand15 inserts a header and ocmCommand16 below updates one; both take nine
            // parameters, and ocmCommand16 ends with the row's bv.axad(36886) value where
            // ocmCommand15 has a one-character value.
            this.ocmCommand15.CommandText = bv.axad(94404);
            this.ocmCommand15.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.ocmCommand15.Parameters.Add("DELETED_FLAG", OdbcType.Bit);
            this.ocmCommand15.Parameters.Add("CUST_CODE", OdbcType.NVarChar, 13);
            this.ocmCommand15.Parameters.Add("COMMENT_SAGA", OdbcType.NVarChar, 200);
            this.ocmCommand15.Parameters.Add("INVOICE_DATE", OdbcType.DateTime, 0);
            this.ocmCommand15.Parameters.Add("ITEM_NO", OdbcType.NVarChar, 15);
            this.ocmCommand15.Parameters.Add("MODEL_CODE", OdbcType.NVarChar, 10);
            this.ocmCommand15.Parameters.Add(bv.axad(95002), OdbcType.NVarChar, 1);
            this.ocmCommand15.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.ocmCommand16.CommandText = bv.axad(94993);
            this.ocmCommand16.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.ocmCommand16.Parameters.Add("DELETED_FLAG", OdbcType.Bit);
            this.ocmCommand16.Parameters.Add("CUST_CODE", OdbcType.NVarChar, 13);
            this.ocmCommand16.Parameters.Add("COMMENT_SAGA", OdbcType.NVarChar, 200);
            this.ocmCommand16.Parameters.Add("INVOICE_DATE", OdbcType.DateTime, 0);
            this.ocmCommand16.Parameters.Add("ITEM_NO", OdbcType.NVarChar, 15);
            this.ocmCommand16.Parameters.Add("MODEL_CODE", OdbcType.NVarChar, 10);
            this.ocmCommand16.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            this.ocmCommand16.Parameters.Add(bv.axad(36886), OdbcType.Int);
            // ocmCommand18 and ocmCommand19 feed the lookup tab, 18 for lines and 19 for headers;
            // both take the same date pair that RefreshLookUp fills.
            this.ocmCommand18.CommandText = bv.axad(95146) + FrmMain.pszFalse + bv.axad(97354);
            this.ocmCommand18.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            this.ocmCommand18.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            this.ocmCommand19.CommandText = bv.axad(97325) + FrmMain.pszFalse + bv.axad(97455);
            this.ocmCommand19.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            this.ocmCommand19.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
        }
        #endregion FrmActivated_FrmActive
        #endregion FormLoadAndClose

        #region ToolBar
        /// <summary>
        /// Toolbar commands arrive here. A color change while blnIsToolbarPending is clear only
        /// sets it; one while it is set clears it and runs the action named by FrmMain.pToolBar.
        /// Restoring cBackColor raises this event again when the color differs, and that nested
        /// call sets the flag once more.
        /// </summary>
        private void FrmRepairRV_BackColorChanged(object sender, EventArgs e)
        {
            if (!this.blnIsToolbarPending)
            {
                this.blnIsToolbarPending = true;
                return;
            }
            this.blnIsToolbarPending = false;
            // Clears user-input marking so control events raised by the action aren't taken as
            // typing.
            this.blnIsUserInput = false;
            this.BackColor = this.cBackColor;
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each navigation first settles unsaved edits, since CheckPendingChanges may
                    // save or restore the current record before the position moves.
                    this.CheckPendingChanges();
                    this.BindingContext[this.dvRepairInformation].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    this.CheckPendingChanges();
                    // CurrencyManager clamps Position to the list's range, so Previous on the
                    // first record and Next on the last leave the position where it is.
                    this.BindingContext[this.dvRepairInformation].Position = this.BindingContext[this.dvRepairInformation].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    this.CheckPendingChanges();
                    this.BindingContext[this.dvRepairInformation].Position = this.BindingContext[this.dvRepairInformation].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    this.CheckPendingChanges();
                    this.BindingContext[this.dvRepairInformation].Position = this.BindingContext[this.dvRepairInformation].Count - 1;
                    break;
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    this.CheckPendingChanges();
                    this.intOldRecord = this.BindingContext[this.dvRepairInformation].Position;
                    try
                    {
                        // Commits the line being edited in the entry grid; if that throws, its
                        // message is shown and no record is added.
                        this.BindingContext[this.dvInventory].EndCurrentEdit();
                    }
                    catch (Exception exAdd_Item)
                    {
                        MessageBox.Show(exAdd_Item.Message, FrmMain.psTitle
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    this.intPreviousRecord = this.BindingContext[this.dvRepairInformation].Position;
                    this.DAdd();
                    this.SetStatusBarRecord();
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // blnCanPrompt off so the restore's selection changes don't ask to save again.
                    this.blnCanPrompt = false;
                    this.DRestore();
                    this.SetStatusBarRecord();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Save needs a number in the combo; with empty text nothing happens.
                    if (string.IsNullOrEmpty(this.txtINVOICE_NO.Text)) break;
                    Cursor.Current = Cursors.WaitCursor;
                    this.DSave();
                    Cursor.Current = Cursors.Default;
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The prompt depends on focus: with focus in the number combo the whole record
                    // is meant, otherwise the current line, matching how DDelete chooses.
                    if (this.txtINVOICE_NO.Focused) this.drDeleteResult = this.gpPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    else this.drDeleteResult = this.gpPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    if (this.drDeleteResult == DialogResult.Yes) this.DDelete();
                    this.SetStatusBarRecord();
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    this.blnIsPrint = true;
                    // On the lookup tab (index 1) the grid itself is printed; on the entry tab a
                    // report is built for the current header when one exists.
                    if (this.tabs.SelectedIndex == 1)
                    {
                        this.grdInventoryR.Print();
                        break;
                    }
                    if (this.dvRepairInformation.Count > 0)
                    {
                        this.DPrint();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    this.blnIsPrint = false;
                    if (this.tabs.SelectedIndex == 1)
                    {
                        this.grdInventoryR.ShowPrintPreview();
                        break;
                    }
                    if (this.dvRepairInformation.Count > 0)
                    {
                        this.DPrint();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Report design and report delete work only on the entry tab; delete also
                    // needs more than one layout, so this path can't remove the last one.
                    if (this.tabs.SelectedIndex == 0 && this.cboType.SelectedIndex != -1)
                    {
                        this.DDesign();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if (this.tabs.SelectedIndex == 0)
                    {
                        if (this.cboType.Items.Count > 1)
                        {
                            this.drDeleteResult = this.gpPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                            if (this.drDeleteResult == DialogResult.Yes)
                            {
                                this.gpPurpose.DeleteReport(this.alReportList, this.alcboReportList, this.cboType);
                            }
                        }
                    }
                    break;
                // These commands aren't handled by this form.
                case LorveNiaEnum.TableMovementText.RecordEdit:
                case LorveNiaEnum.TableMovementText.RecurringSave:
                case LorveNiaEnum.TableMovementText.RecurringUse:
                case LorveNiaEnum.TableMovementText.Clear:
                default:
                    break;
            }
        }
        #endregion ToolBar

        #region Menu_DB
        /// <summary>
        /// Enters edit mode for the current header. With no headers the user chooses between adding
        /// one and restoring; otherwise the edit flags are set, the total recomputed and the
        /// toolbar narrowed to save, restore and delete.
        /// </summary>
        private void SetEditMode()
        {
            if (this.dvRepairInformation.Count == 0)
            {
                this.gpPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                if (this.gpPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    this.DAdd();
                }
                else
                {
                    this.DRestore();
                }
                return;
            }
            this.blnIsChanged = false;
            this.blnCanPrompt = true;
            this.blnIsEditing = true;
            this.intPreviousRecord = this.BindingContext[this.dvRepairInformation].Position;
            this.CalculateTotal();
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Starts a new header: enables the entry grid, adds a row to dvRepairInformation, proposes
        /// the next number from gpPurpose.GetNewNumber, sets the date and clears the lines. The
        /// number is checked later, when the combo validates or the record is saved.
        /// </summary>
        private void DAdd()
        {
            this.SetEnable(true);
            // Raised only around this Select so the focus change can't run CheckNewNumber through
            // cboINVOICE_NO_Validating.
            this.blnIsNumberChecked = true;
            this.txtINVOICE_NO.Select();
            this.blnIsNumberChecked = false;
            this.blnIsChanged = true;
            this.blnIsAddingNew = true;
            // Turned off before AddNew so moving to the new row doesn't query lines for it.
            this.blnIsLoadSql = false;
            this.szValidatedNumber = string.Empty;
            this.BindingContext[this.dvRepairInformation].AddNew();
            this.intNewRecord = this.BindingContext[this.dvRepairInformation].Position;
            this.szNewNumber = this.gpPurpose.GetNewNumber(bv.axad(98117));
            // ResetText empties the combo and SelectedText inserts the proposed number, so the
            // text shows it without picking a list entry.
            this.txtINVOICE_NO.ResetText();
            this.txtINVOICE_NO.SelectedText = this.szNewNumber;
            this.txtINVOICE_NO.Select();
            // New records start on FrmMain.pdDate, not the current date the picker got at load.
            this.dtpINVOICE_DATE.Value = FrmMain.pdDate;
            this.dsInventory.RepairDetail.Clear();
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        #region DSave
        /// <summary>
        /// Saves the current header and its changed lines in one transaction: commit bindings,
        /// validate a new number, take one time stamp, detach the grid, insert or update the header
        /// and, if that held, write the lines, then commit. blnIsSaving carries success through the
        /// steps; a failure rolls back in HandleSaveError and the remaining steps skip their
        /// database calls.
        /// </summary>
        private void DSave()
        {
            this.blnCanPrompt = false;
            // Moving focus to the number combo ends any open field or cell edit, and its
            // Validating may run CheckNewNumber, before the binding commit below.
            this.txtINVOICE_NO.Select();
            this.BindingContext[this.dvRepairInformation].EndCurrentEdit();
            // A new number that already exists stops the save before the connection or transaction
            // is touched.
            if (this.blnIsAddingNew && !this.ValidateNewNumber()) return;
            // One stamp for header and lines; after commit it is stored in the row so the next
            // update's stamp comparison matches the database.
            FrmMain.pdTimeStamp = this.gpPurpose.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.blnIsSaving = true;
            // Unbinding keeps the grid from reacting while UpdateRepairDetail switches
            // dvInventory's row and state filters.
            this.cgcTransactions.DataSource = null;
            // Recomputes dblTotalAmount while dvInventory still has no filter.
            this.CalculateTotal();
            int intPosition = this.BindingContext[this.dvRepairInformation].Position;
            // Stored in FrmMain.pTransaction, where HandleSaveError and UpdateRepairInformation
            // find it for rollback.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            if (this.blnIsAddingNew)
            {
                // Commands run while the connection has a pending local transaction must carry it,
                // or ADO.NET refuses to execute them.
                this.ocmCommand15.Transaction = FrmMain.pTransaction;
                this.ocmCommand13.Transaction = FrmMain.pTransaction;
                this.InsertRepairInformation();
            }
            else
            {
                this.ocmCommand16.Transaction = FrmMain.pTransaction;
                // ocmCommand6 reads the stored stamp in UpdateRepairInformation, so it joins the
                // transaction too.
                this.ocmCommand6.Transaction = FrmMain.pTransaction;
                this.UpdateRepairInformation();
            }
            // Lines are written only when the header step left blnIsSaving set; the commit below
            // needs the same.
            if (this.blnIsSaving)
            {
                this.UpdateRepairDetail();
            }
            if (this.blnIsSaving)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // The stamp goes into the row at intPosition, taken before the save, and
                    // AcceptChanges below marks it unchanged.
                    this.dvRepairInformation[intPosition][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    this.dvRepairInformation[intPosition].EndEdit();
                }
                catch (Exception exSave)
                {
                    this.HandleSaveError(exSave.Message);
                }
            }
            else
            {
                // After a failed save DELETED_FLAG is cleared on the check box and the row, so the
                // form doesn't keep the record marked.
                this.chkONHOLD_FLAG.Checked = false;
                this.dvRepairInformation[intPosition]["DELETED_FLAG"] = false;
                this.dvRepairInformation[intPosition].EndEdit();
            }
            // The connection is closed on both outcomes before the grid is rebound.
            FrmMain.ConnectionStd.Close();
            this.cgcTransactions.DataSource = this.dvInventory;
            // A failed save returns here with its edit flags untouched; a stamp mismatch has
            // already run DRestore.
            if (!this.blnIsSaving) return;
            // A saved header with DELETED_FLAG set leaves the list: it is removed from the view
            // and the combo selects whatever row the position lands on.
            if (this.chkONHOLD_FLAG.Checked)
            {
                int intRemove = this.BindingContext[this.dvRepairInformation].Position;
                this.BindingContext[this.dvRepairInformation].RemoveAt(intRemove);
                intRemove = this.BindingContext[this.dvRepairInformation].Position;
                if (intRemove >= 0)
                {
                    this.txtINVOICE_NO.SelectedIndex = intRemove;
                }
            }
            // Marks header rows unchanged, so a later restore doesn't undo what was saved.
            this.dvRepairInformation.Table.AcceptChanges();
            this.blnIsAddingNew = false;
            // With no headers left the grid is emptied and disabled; otherwise the current
            // header's lines are reloaded from the database.
            if (this.dvRepairInformation.Count == 0)
            {
                try
                {
                    this.dvInventory.Table.Clear();
                }
                catch
                {
                }
                this.SetEnable(false);
                this.chkONHOLD_FLAG.Checked = false;
            }
            else
            {
                this.RefreshDetail(this.txtINVOICE_NO.Text);
            }
            this.blnIsEditing = false;
            this.blnIsChanged = false;
            this.blnCanPrompt = true;
            this.blnIsUserInput = false;
            this.blnIsCheckInput = false;
            this.blnIsLoadSql = true;
            // SendKeys.Flush processes pending messages, including keys queued by SendKeys, before
            // focus returns to the number combo.
            SendKeys.Flush();
            this.txtINVOICE_NO.Select();
            this.RefreshToolbar(this.trtText);
        }

        /// <summary>
        /// Inserts the current header with ocmCommand15, then runs ocmCommand13 by ITEM_NO and
        /// stamp and stores its result in column bv.axad(36886), which later line and update
        /// commands pass on. Any exception goes to HandleSaveError.
        /// </summary>
        private void InsertRepairInformation()
        {
            this.drvView = (DataRowView)this.BindingContext[this.dvRepairInformation].Current;
            // The picker's date without time is written into the row first, so the parameter
            // copies below take it.
            this.drvView["INVOICE_DATE"] = this.dtpINVOICE_DATE.Value.Date;
            this.drvView.EndEdit();
            // The first parameter carries the current user's employee id, as in the update and
            // line commands.
            this.ocmCommand15.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.ocmCommand15.Parameters["DELETED_FLAG"].Value = this.drvView["DELETED_FLAG"];
            this.ocmCommand15.Parameters["CUST_CODE"].Value = this.drvView["CUST_CODE"];
            this.ocmCommand15.Parameters["COMMENT_SAGA"].Value = this.drvView["COMMENT_SAGA"];
            this.ocmCommand15.Parameters["INVOICE_DATE"].Value = this.drvView["INVOICE_DATE"];
            this.ocmCommand15.Parameters["ITEM_NO"].Value = this.drvView["ITEM_NO"];
            this.ocmCommand15.Parameters["MODEL_CODE"].Value = this.drvView["MODEL_CODE"];
            this.ocmCommand15.Parameters[bv.axad(95002)].Value = bv.axad(18216);
            this.ocmCommand15.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (this.blnIsSaving)
                {
                    this.ocmCommand15.ExecuteNonQuery();
                    this.ocmCommand13.Parameters["ITEM_NO"].Value = this.drvView["ITEM_NO"];
                    this.ocmCommand13.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // ExecuteScalar's result is parsed as int; a null result or non-numeric text
                    // throws, and the catch turns that into a rolled-back save.
                    this.drvView[bv.axad(36886)] = int.Parse(this.ocmCommand13.ExecuteScalar().ToString());
                    this.drvView.EndEdit();
                }
            }
            catch (Exception exInsert)
            {
                this.HandleSaveError(exInsert.Message);
            }
        }

        /// <summary>
        /// Updates the current header with a time stamp check: the stamp the database holds for the
        /// row is compared with the row's own, and only a match lets ocmCommand16 write. On a
        /// mismatch the user is told who changed the record, the transaction is rolled back and the
        /// record restored.
        /// </summary>
        private void UpdateRepairInformation()
        {
            // When the query returns no row, both stamps keep the current time from these
            // initializers; a read that throws copies the row stamp over the database one.
            DateTime dtDatabaseStamp = DateTime.Now;
            DateTime dtRecordStamp = DateTime.Now;
            string szModifiedBy = string.Empty;
            string szDatabaseStamp = string.Empty;
            string szRecordStamp = string.Empty;
            this.drvView = (DataRowView)this.BindingContext[this.dvRepairInformation].Current;
            // Query text is a fixed part plus the row's bv.axad(36886) value; the reader's first
            // column is read as the stored stamp.
            this.ocmCommand6.CommandText = bv.axad(98168) + this.drvView[bv.axad(36886)];
            this.odrReader = this.ocmCommand6.ExecuteReader();
            if (this.odrReader.HasRows && this.odrReader.Read())
            {
                try
                {
                    dtRecordStamp = (DateTime)this.drvView[bv.axad(36750)];
                    dtDatabaseStamp = this.odrReader.GetDateTime(0);
                    szModifiedBy = this.odrReader[bv.axad(36834)].ToString();
                }
                catch
                {
                    dtDatabaseStamp = dtRecordStamp;
                }
            }
            this.odrReader.Close();
            // Both stamps are turned into text with the same format, so differences finer than
            // that format shows don't count.
            szDatabaseStamp = dtDatabaseStamp.ToString(bv.axad(63509));
            szRecordStamp = dtRecordStamp.ToString(bv.axad(63509));
            this.drvView["INVOICE_DATE"] = this.dtpINVOICE_DATE.Value.Date;
            this.drvView.EndEdit();
            this.ocmCommand16.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.ocmCommand16.Parameters["DELETED_FLAG"].Value = this.drvView["DELETED_FLAG"];
            this.ocmCommand16.Parameters["CUST_CODE"].Value = this.drvView["CUST_CODE"];
            this.ocmCommand16.Parameters["COMMENT_SAGA"].Value = this.drvView["COMMENT_SAGA"];
            this.ocmCommand16.Parameters["INVOICE_DATE"].Value = this.drvView["INVOICE_DATE"];
            this.ocmCommand16.Parameters["ITEM_NO"].Value = this.drvView["ITEM_NO"];
            this.ocmCommand16.Parameters["MODEL_CODE"].Value = this.drvView["MODEL_CODE"];
            this.ocmCommand16.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            this.ocmCommand16.Parameters[bv.axad(36886)].Value = this.drvView[bv.axad(36886)];
            if (szDatabaseStamp == szRecordStamp)
            {
                try
                {
                    if (this.blnIsSaving)
                    {
                        this.ocmCommand16.ExecuteNonQuery();
                    }
                }
                catch (Exception exUpdate)
                {
                    this.HandleSaveError(exUpdate.Message);
                }
            }
            else
            {
                // The message names the user read from the database row as the one who changed the
                // record.
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + szModifiedBy, FrmMain.psTitle
                    , MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                try
                {
                    // Cleared before the rollback so DSave skips the line step and the commit.
                    this.blnIsSaving = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }
                // Discards local edits and reloads the lines; DSave then returns at its
                // blnIsSaving check.
                this.DRestore();
            }
        }

        /// <summary>
        /// Writes line changes in three passes over dvInventory by switching its filters: deleted
        /// lines, then current lines matching one row filter, each sent to ocmCommand8 with
        /// EDIT_COLUMN false, then modified lines matching another filter, each written in full by
        /// ocmCommand9. Filters are reset at the end because the grid rebinds to this view.
        /// </summary>
        private void UpdateRepairDetail()
        {
            this.drvView = (DataRowView)this.BindingContext[this.dvRepairInformation].Current;
            // Through the Deleted state filter a DataRowView reads the values the row had before
            // deletion, which is how a removed line's bv.axad(36886) value is still available.
            this.dvInventory.RowStateFilter = DataViewRowState.Deleted;
            this.ocmCommand8.Transaction = FrmMain.pTransaction;
            this.ocmCommand8.Parameters["EDIT_COLUMN"].Value = false;
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                this.ocmCommand8.Parameters[bv.axad(36886)].Value = this.dvInventory[i][bv.axad(36886)];
                try
                {
                    if (this.blnIsSaving)
                    {
                        this.ocmCommand8.ExecuteNonQuery();
                    }
                }
                catch (Exception exDelete)
                {
                    this.HandleSaveError(exDelete.Message);
                }
            }
            // Back to current rows so the row filter below applies to live lines.
            this.dvInventory.RowStateFilter = DataViewRowState.CurrentRows;
            this.dvInventory.RowFilter = bv.axad(98099);
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                this.ocmCommand8.Parameters[bv.axad(36886)].Value = this.dvInventory[i][bv.axad(36886)];
                try
                {
                    if (this.blnIsSaving)
                    {
                        this.ocmCommand8.ExecuteNonQuery();
                    }
                }
                catch (Exception exUncheck)
                {
                    this.HandleSaveError(exUncheck.Message);
                }
            }
            this.dvInventory.RowFilter = bv.axad(98081);
            // ModifiedCurrent limits this pass to lines changed since the last AcceptChanges,
            // which the line loaders call after loading; untouched lines aren't written.
            this.dvInventory.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (this.dvInventory.Count > 0)
            {
                this.ocmCommand9.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                this.ocmCommand9.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.ocmCommand9.Parameters["TOTAL_AMT"].Value = this.dvInventory[i]["TOTAL_AMT"];
                this.ocmCommand9.Parameters["MODEL_NAME"].Value = this.dvInventory[i]["MODEL_NAME"];
                this.ocmCommand9.Parameters[bv.axad(94239)].Value = this.dtpINVOICE_DATE.Value.Date;
                // ITEM_NO comes from the header so each line is written under the current record.
                this.ocmCommand9.Parameters["ITEM_NO"].Value = this.drvView["ITEM_NO"];
                this.ocmCommand9.Parameters["QTY"].Value = this.dvInventory[i]["QTY"];
                this.ocmCommand9.Parameters["PRICE"].Value = this.dvInventory[i]["PRICE"];
                // With the header's DELETED_FLAG checked, this flag parameter is false for every
                // line instead of the line's own value.
                if (this.chkONHOLD_FLAG.Checked)
                {
                    this.ocmCommand9.Parameters[bv.axad(60527)].Value = false;
                }
                else
                {
                    this.ocmCommand9.Parameters[bv.axad(60527)].Value = this.dvInventory[i][bv.axad(60527)];
                }
                this.ocmCommand9.Parameters["EDIT_COLUMN"].Value = this.dvInventory[i]["EDIT_COLUMN"];
                // The INVOICE_UNIQUE parameter receives the header's CUST_CODE.
                this.ocmCommand9.Parameters["INVOICE_UNIQUE"].Value = this.drvView["CUST_CODE"];
                this.ocmCommand9.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.ocmCommand9.Parameters[bv.axad(36886)].Value = this.dvInventory[i][bv.axad(36886)];
                try
                {
                    if (this.blnIsSaving)
                    {
                        this.ocmCommand9.ExecuteNonQuery();
                    }
                }
                catch (Exception exDetail)
                {
                    this.HandleSaveError(exDetail.Message);
                }
            }
            this.dvInventory.RowStateFilter = DataViewRowState.CurrentRows;
            this.dvInventory.RowFilter = "";
        }
        #endregion DSave

        #region DRestore
        /// <summary>
        /// Drops unsaved edits: cancels the pending binding edit, rejects changes on the current
        /// header row and reloads its lines, or empties and disables the grid when no header is
        /// left. The grid is unbound during the reload and all edit flags are reset at the end.
        /// </summary>
        private void DRestore()
        {
            this.blnIsChanged = false;
            this.blnIsUserInput = false;
            this.BindingContext[this.dvRepairInformation].CancelCurrentEdit();
            // RejectChanges returns a modified row to its last accepted values and removes a row
            // still in the Added state.
            if (this.BindingContext[this.dvRepairInformation].Position != -1) this.dvRepairInformation[this.BindingContext[this.dvRepairInformation].Position].Row.RejectChanges();
            this.blnIsAddingNew = false;
            this.blnIsEditing = false;
            this.blnIsChanged = false;
            this.cgcTransactions.DataSource = null;
            this.txtINVOICE_NO.Select();
            if (this.dvRepairInformation.Count == 0)
            {
                try
                {
                    this.dvInventory.Table.Clear();
                }
                catch
                {
                }
                this.SetEnable(false);
            }
            else
            {
                this.RefreshDetail(this.txtINVOICE_NO.Text);
            }
            this.cgcTransactions.DataSource = this.dvInventory;
            this.blnIsAddingNew = false;
            this.blnIsEditing = false;
            this.blnIsChanged = false;
            this.blnCanPrompt = true;
            this.blnIsUserInput = false;
            this.blnIsCheckInput = false;
            this.blnIsLoadSql = true;
            this.RefreshToolbar(this.trtText);
        }
        #endregion DRestore

        #region DDelete
        /// <summary>
        /// Deletes a line when focus is outside the number combo and lines exist, otherwise the
        /// whole header. A line removal is local and reaches the database only through a later
        /// save; a header delete runs two SQL statements at once and removes the row from the view.
        /// </summary>
        private void DDelete()
        {
            // True only when the number combo lacks focus and the line view has rows; & evaluates
            // both sides either way.
            bool blnIsDetail = !this.txtINVOICE_NO.Focused & this.dvInventory.Count > 0;
            if (blnIsDetail)
            {
                // An idle form enters edit mode first so the removal counts as an unsaved change.
                if (!this.blnIsAddingNew && !this.blnIsEditing)
                {
                    this.SetEditMode();
                }
                int intDetail = this.BindingContext[this.dvInventory].Position;
                string szParent = "";
                // A line whose bv.axad(33108) column equals one value is a parent: it goes with
                // every line whose bv.axad(33428) column or ITEM_SEQ equals its ITEM_SEQ.
                if (this.dvInventory[intDetail][bv.axad(33108)].ToString().Trim() == bv.axad(18216))
                {
                    szParent = this.dvInventory[intDetail]["ITEM_SEQ"].ToString().Trim();
                    this.BindingContext[this.dvInventory].RemoveAt(intDetail);
                    // Walks backwards so removing a row doesn't shift the rows still to be
                    // checked.
                    for (int i = this.dvInventory.Count - 1; i >= 0; i--)
                    {
                        if (this.dvInventory[i][bv.axad(33428)].ToString().Trim() == szParent | this.dvInventory[i]["ITEM_SEQ"].ToString().Trim() == szParent)
                        {
                            this.BindingContext[this.dvInventory].RemoveAt(i);
                        }
                    }
                }
                else if (this.dvInventory[intDetail][bv.axad(33108)].ToString().Trim() != bv.axad(64267) & this.dvInventory[intDetail][bv.axad(33108)].ToString().Trim() != bv.axad(4577))
                {
                    // Any other line is removed unless that column holds one of two further
                    // values; such lines stay.
                    this.BindingContext[this.dvInventory].RemoveAt(intDetail);
                }
                this.blnIsChanged = true;
                this.blnCanPrompt = true;
                this.CalculateTotal();
                return;
            }

            int intPosition = this.BindingContext[this.dvRepairInformation].Position;
            // No current header, nothing to delete.
            if (intPosition == -1) return;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The header's lines go first, then the header; a statement that throws shows its
            // message and the next step still runs.
            this.ocmCommand7.CommandText = string.Concat(bv.axad(98262), FrmMain.pszFalse, bv.axad(98280), this.dvRepairInformation[intPosition].Row["ITEM_NO"].ToString().Replace("'", "''"), bv.axad(5791));
            try
            {
                this.ocmCommand7.ExecuteNonQuery();
            }
            catch (Exception exDetail)
            {
                MessageBox.Show(exDetail.Message, FrmMain.psTitle
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            this.ocmCommand7.CommandText = bv.axad(98179) + this.dvRepairInformation[intPosition].Row["ITEM_NO"].ToString().Replace("'", "''") + bv.axad(5791);
            try
            {
                this.ocmCommand7.ExecuteNonQuery();
            }
            catch (Exception exMaster)
            {
                MessageBox.Show(exMaster.Message, FrmMain.psTitle
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // The row leaves the view whatever the statements returned.
            this.BindingContext[this.dvRepairInformation].RemoveAt(intPosition);
            FrmMain.ConnectionStd.Close();
            this.cgcTransactions.DataSource = null;
            this.txtINVOICE_NO.Select();
            if (this.dvRepairInformation.Count == 0)
            {
                try
                {
                    this.dvInventory.Table.Clear();
                }
                catch
                {
                }
                this.SetEnable(false);
            }
            else
            {
                this.RefreshDetail(this.txtINVOICE_NO.Text);
            }
            this.cgcTransactions.DataSource = this.dvInventory;
            this.blnIsAddingNew = false;
            this.blnIsEditing = false;
            this.blnIsChanged = false;
            this.blnCanPrompt = true;
            this.blnIsUserInput = false;
            this.blnIsCheckInput = false;
            this.blnIsLoadSql = true;
            this.RefreshToolbar(this.trtText);
        }
        #endregion DDelete

        /// <summary>
        /// Settles unsaved changes before the record changes. Only with blnIsChanged set and lines
        /// present: while adding or editing the user picks save or discard, otherwise the edits are
        /// discarded. Afterwards prompting is off and line reloading on position change is on.
        /// </summary>
        private void CheckPendingChanges()
        {
            if (this.blnIsChanged && this.BindingContext[this.dvInventory].Count != 0)
            {
                if (this.blnIsAddingNew || this.blnIsEditing)
                {
                    this.drDeleteResult = this.gpPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    if (this.drDeleteResult == DialogResult.No)
                    {
                        this.blnCanPrompt = false;
                        this.DRestore();
                    }
                    else
                    {
                        this.DSave();
                    }
                }
                else
                {
                    this.DRestore();
                }
            }
            this.blnCanPrompt = false;
            this.blnIsLoadSql = true;
        }

        /// <summary>
        /// Passes the state to gpPurpose.RefreshColor together with a fixed key.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText trtToolbar)
        {
            this.gpPurpose.RefreshColor(this, trtToolbar, bv.axad(17597));
        }

        /// <summary>
        /// Sets the parent's color to AliceBlue and back, raising its BackColorChanged twice unless
        /// it already was AliceBlue.
        /// </summary>
        private void RefreshParentColor()
        {
            Color cOldColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = cOldColor;
        }

        /// <summary>
        /// On close: saves window state and grid layouts, settles pending changes, tells the main
        /// form through its static fields which menu and toolbar state to show, signals it through
        /// a color change and disposes the form.
        /// </summary>
        private void FrmRepairRV_Closing(object sender, CancelEventArgs e)
        {
            // Set so a resize while closing isn't skipped as part of a move.
            this.blnIsFormLoading = true;
            this.gpPurpose.SaveFormState(this, this.intCurWidth, this.intCurHeight);
            this.SaveRestoreLayout(true);
            this.CheckPendingChanges();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsRRV;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RefreshParentColor();
            base.Dispose();
        }

        /// <summary>
        /// With true, writes all three view layouts to the registry under a fixed prefix plus the
        /// form text and view name. With false, first copies the current layouts of the two lookup
        /// views into memory streams, then loads all three saved layouts from the registry.
        /// </summary>
        private void SaveRestoreLayout(bool blnIsSave)
        {
            if (blnIsSave)
            {
                this.grdvwInventory.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.grdvwInventory.Name);
                this.grdvwInventoryR.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.grdvwInventoryR.Name);
                this.cgvwTransactions.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.cgvwTransactions.Name);
                return;
            }
            // Save Layout
            this.msGridViewLayout1.Seek(0L, SeekOrigin.Begin);
            // Seeking to 0 before saving writes from the start; seeking again after lets a later
            // restore read from the start.
            this.grdvwInventory.SaveLayoutToStream(this.msGridViewLayout1);
            this.msGridViewLayout1.Seek(0L, SeekOrigin.Begin);
            this.msGridViewLayout2.Seek(0L, SeekOrigin.Begin);
            this.grdvwInventoryR.SaveLayoutToStream(this.msGridViewLayout2);
            this.msGridViewLayout2.Seek(0L, SeekOrigin.Begin);
            this.grdvwInventory.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.grdvwInventory.Name);
            this.grdvwInventoryR.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.grdvwInventoryR.Name);
            this.cgvwTransactions.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.cgvwTransactions.Name);
        }

        /// <summary>
        /// Only the group panel menu gets the extra item; its click restores the layouts kept in
        /// memory.
        /// </summary>
        private void view_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group) return;
            GridViewGroupPanelMenu gpmMenu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem dmiItem = new DXMenuItem(bv.axad(36967), new EventHandler(this.ResetLayout_Click));
            dmiItem.Tag = e.Menu;
            gpmMenu.Items.Add(dmiItem);
        }

        /// <summary>
        /// Restores the two lookup views from their snapshots; cgvwTransactions has no snapshot and
        /// keeps its layout.
        /// </summary>
        private void ResetLayout_Click(object sender, EventArgs e)
        {
            this.msGridViewLayout1.Seek(0L, SeekOrigin.Begin);
            this.grdvwInventory.RestoreLayoutFromStream(this.msGridViewLayout1);
            this.msGridViewLayout1.Seek(0L, SeekOrigin.Begin);
            this.msGridViewLayout2.Seek(0L, SeekOrigin.Begin);
            this.grdvwInventoryR.RestoreLayoutFromStream(this.msGridViewLayout2);
            this.msGridViewLayout2.Seek(0L, SeekOrigin.Begin);
        }

        /// <summary>
        /// Sets the toolbar for the selected tab: on the entry tab save and restore only while
        /// adding or editing, the idle state otherwise; on the lookup tab print only. Then updates
        /// the record count.
        /// </summary>
        private void Tabs_Click(object sender, EventArgs e)
        {
            switch (this.tabs.SelectedIndex)
            {
                case 0:
                    if (this.blnIsAddingNew | this.blnIsEditing)
                    {
                        this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        this.RefreshToolbar(this.trtText);
                    }
                    break;
                case 1:
                    this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnly);
                    break;
            }
            this.SetStatusBarRecord();
        }

        /// <summary>
        /// Shows the active tab's record count, headers on the entry tab and lookup rows on the
        /// other, formatted with FrmMain.pszNumberF.
        /// </summary>
        private void SetStatusBarRecord()
        {
            switch (this.tabs.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + this.dvRepairInformation.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + this.dvInventoryR.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }
        #endregion Menu_DB

        #region Data Methods
        /// <summary>
        /// Loads the lines of header szNumber: copies its INVOICE_DATE into the picker, clears the
        /// old lines, reads new ones with ocmCommand10, recomputes the total and accepts changes.
        /// Nothing happens without a current header or with an empty number.
        /// </summary>
        private void RefreshDetail(string szNumber)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Flags are reset first so control events raised by the refresh don't count as user
            // edits.
            this.blnIsUserInput = false;
            this.blnIsCheckInput = false;
            this.blnIsChanged = false;
            int intPosition = this.BindingContext[this.dvRepairInformation].Position;
            if (intPosition == -1 || string.IsNullOrEmpty(szNumber))
            {
                Cursor.Current = Cursors.Default;
                return;
            }
            try
            {
                // A DBNull date fails the cast and leaves the picker as it was.
                this.dtpINVOICE_DATE.Value = (DateTime)this.dvRepairInformation[intPosition]["INVOICE_DATE"];
            }
            catch
            {
            }
            try
            {
                this.dsInventory.RepairDetail.Clear();
            }
            catch
            {
            }
            this.ocmCommand10.Parameters["ITEM_NO"].Value = szNumber;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                this.dsInventory.RepairDetail.Load(this.ocmCommand10.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            if (this.BindingContext[this.dvInventory].Count > 0)
            {
                this.CalculateTotal();
                // Loaded rows become Unchanged, so UpdateRepairDetail's ModifiedCurrent pass sees
                // only later edits; lines are then sorted by column bv.axad(36886).
                this.dvInventory.Table.AcceptChanges();
                this.dvInventory.Sort = bv.axad(36886);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Replaces the lines with those of a customer. While editing, each current line is first
        /// sent to ocmCommand8 with EDIT_COLUMN false at once, exceptions ignored; then the table
        /// is cleared and ocmCommand12 loads the customer's lines, which are totalled, accepted and
        /// sorted.
        /// </summary>
        private void RefreshDetailByCustomer(string szCustCode)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            if (this.dvInventory.Count > 0)
            {
                if (this.blnIsEditing)
                {
                    this.ocmCommand8.Parameters["EDIT_COLUMN"].Value = false;
                    for (int i = 0; i < this.dvInventory.Count; i++)
                    {
                        this.ocmCommand8.Parameters[bv.axad(36886)].Value = this.dvInventory[i][bv.axad(36886)];
                        try
                        {
                            this.ocmCommand8.ExecuteNonQuery();
                        }
                        catch
                        {
                        }
                    }
                }
                this.dsInventory.RepairDetail.Clear();
            }
            this.ocmCommand12.Parameters["INVOICE_UNIQUE"].Value = szCustCode;
            try
            {
                this.dsInventory.RepairDetail.Load(this.ocmCommand12.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            this.CalculateTotal();
            this.dvInventory.Table.AcceptChanges();
            this.dvInventory.Sort = bv.axad(36886);
        }

        /// <summary>
        /// Reloads the lookup tab for the chosen range: clears both result tables when they hold
        /// rows, then loads headers with ocmCommand19 and lines with ocmCommand18 using the same
        /// bounds.
        /// </summary>
        private void RefreshLookUp()
        {
            // Formatting as a short date and parsing back cuts off the time; dtpTo gives the start
            // of the range and dtpfrom the end.
            DateTime dtFrom = DateTime.Parse(this.dtpTo.Value.ToShortDateString());
            DateTime dtTo = DateTime.Parse(this.dtpfrom.Value.ToShortDateString());
            // The end bound becomes the start of the day after the chosen end date, so a range
            // ending on day D at 15:30 ends at D+1 00:00.
            dtTo = dtTo.AddDays(1d);
            this.ocmCommand19.Parameters[bv.axad(17551)].Value = dtFrom;
            this.ocmCommand19.Parameters[bv.axad(17541)].Value = dtTo;
            this.ocmCommand18.Parameters[bv.axad(17551)].Value = dtFrom;
            this.ocmCommand18.Parameters[bv.axad(17541)].Value = dtTo;
            try
            {
                if (this.dsInventory.RepairDetailR.Rows.Count > 0)
                {
                    this.dsInventory.RepairDetailR.Clear();
                }
                if (this.dsInventory.RepairInformationR.Rows.Count > 0)
                {
                    this.dsInventory.RepairInformationR.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                this.dsInventory.RepairInformationR.Load(this.ocmCommand19.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                this.dsInventory.RepairDetailR.Load(this.ocmCommand18.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Reloads lines for the now-current header by its trimmed ITEM_NO; skipped while
        /// blnIsLoadSql is off or no headers exist.
        /// </summary>
        private void FrmRepairRV_PositionChanged(object sender, EventArgs e)
        {
            if (this.blnIsLoadSql & this.dvRepairInformation.Count > 0)
            {
                this.RefreshDetail(this.dvRepairInformation[this.BindingContext[this.dvRepairInformation].Position]["ITEM_NO"].ToString().Trim());
            }
        }
        #endregion Data Methods

        #region Control Events
        /// <summary>
        /// Enter in the number combo moves on while editing and otherwise sends a fixed key
        /// sequence. Once a new number has been accepted, other keys are refused with a message.
        /// </summary>
        private void cboINVOICE_NO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (this.blnIsAddingNew || this.blnIsEditing)
                {
                    this.ProcessTabKey(true);
                }
                else
                {
                    SendKeys.Send(bv.axad(97872));
                }
                return;
            }
            if (this.blnIsAddingNew && !string.IsNullOrEmpty(this.szValidatedNumber))
            {
                this.gpPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        /// <summary>
        /// A selection change while adding or editing asks about pending changes, unless prompting
        /// is off.
        /// </summary>
        private void cboRef_NO_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.blnIsEditing | this.blnIsAddingNew) && this.blnCanPrompt)
            {
                this.CheckPendingChanges();
            }
        }

        /// <summary>
        /// Checks the typed number of a new header. Empty text is refused. When CheckExisting
        /// reports false the number is accepted once: written to the row with MODEL_CODE set to the
        /// employee id, saved as last number and marked checked. When it reports true the proposed
        /// number is advanced, written into the new row and the position moved back to it.
        /// </summary>
        private void CheckNewNumber()
        {
            string szNumber = this.txtINVOICE_NO.Text.Trim();
            if (string.IsNullOrEmpty(szNumber))
            {
                this.gpPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_be_empty);
                this.txtINVOICE_NO.Select();
                return;
            }
            if (!this.gpPurpose.CheckExisting(41, szNumber))
            {
                // An accepted number isn't accepted again, so the row and the saved last number
                // are written once.
                if (!string.IsNullOrEmpty(this.szValidatedNumber)) return;
                this.szValidatedNumber = szNumber;
                this.drvView = (DataRowView)this.BindingContext[this.dvRepairInformation].Current;
                this.drvView.BeginEdit();
                this.drvView["ITEM_NO"] = szNumber;
                this.drvView["MODEL_CODE"] = FrmMain.psEmployee_id;
                this.drvView.EndEdit();
                this.gpPurpose.SaveLastNumber(bv.axad(98117), szNumber);
                this.blnIsNumberChecked = true;
                return;
            }
            this.gpPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.txtINVOICE_NO.Select();
            this.szNewNumber = this.gpPurpose.AddNumber(this.szNewNumber);
            this.dvRepairInformation[this.intNewRecord]["ITEM_NO"] = this.szNewNumber;
            this.BindingContext[this.dvRepairInformation].Position = this.intNewRecord;
            this.szValidatedNumber = string.Empty;
        }

        /// <summary>
        /// Final number check DSave runs for new headers. Returns false and clears the accepted
        /// number when the number exists; otherwise writes the number to the row and saves it as
        /// last number unless one was already accepted, then returns true. Unlike CheckNewNumber it
        /// doesn't set MODEL_CODE.
        /// </summary>
        private bool ValidateNewNumber()
        {
            string szNumber = this.txtINVOICE_NO.Text.Trim();
            if (this.gpPurpose.CheckExisting(41, szNumber))
            {
                this.gpPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                this.txtINVOICE_NO.Select();
                this.szValidatedNumber = string.Empty;
                return false;
            }
            if (string.IsNullOrEmpty(this.szValidatedNumber))
            {
                this.szValidatedNumber = szNumber;
                this.drvView = (DataRowView)this.BindingContext[this.dvRepairInformation].Current;
                this.drvView.BeginEdit();
                this.drvView["ITEM_NO"] = szNumber;
                this.drvView.EndEdit();
                this.gpPurpose.SaveLastNumber(bv.axad(98117), szNumber);
            }
            return true;
        }

        /// <summary>
        /// Checks the number when focus leaves the combo during an add, until one is accepted.
        /// </summary>
        private void cboINVOICE_NO_Validating(object sender, CancelEventArgs e)
        {
            if (this.blnIsAddingNew && !this.blnIsNumberChecked)
            {
                this.CheckNewNumber();
            }
        }

        /// <summary>
        /// Any character but Enter or Escape typed while idle enters edit mode and marks the record
        /// changed.
        /// </summary>
        private void txtINVOICE_SEQ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.blnIsAddingNew || this.blnIsEditing) return;
            if (e.KeyChar == '\r' || e.KeyChar == (char)27) return;
            this.SetEditMode();
            this.blnIsChanged = true;
        }

        /// <summary>
        /// Delete while idle enters edit mode; Down and Enter move to the next control and Up to
        /// the previous one.
        /// </summary>
        private void txtINVOICE_SEQ_KeyDown(object sender, KeyEventArgs e)
        {
            bool blnIsIdle = !this.blnIsAddingNew && !this.blnIsEditing;
            if (blnIsIdle & e.KeyCode == Keys.Delete)
            {
                this.SetEditMode();
                this.blnIsChanged = true;
                return;
            }
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Same idle-typing rule for the type combo and for the date picker, whose KeyPress is
        /// wired here too.
        /// </summary>
        private void cboCURRENCY_CODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.blnIsAddingNew || this.blnIsEditing) return;
            if (e.KeyChar == '\r' || e.KeyChar == (char)27) return;
            this.SetEditMode();
            this.blnIsChanged = true;
        }

        /// <summary>
        /// Enter sends a fixed key sequence; every key marks user input so the selection change
        /// that follows counts as the user's.
        /// </summary>
        private void cboCURRENCY_CODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }
            this.blnIsUserInput = true;
        }

        /// <summary>
        /// Shared by the type combo's selection change and the date picker's value change: an idle
        /// form enters edit mode only when the change follows user input.
        /// </summary>
        private void dccCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool blnIsIdle = !this.blnIsAddingNew && !this.blnIsEditing;
            if (!(blnIsIdle & this.blnIsUserInput)) return;
            this.SetEditMode();
            this.blnIsChanged = true;
        }

        private void dccCurrency_MouseDown(object sender, MouseEventArgs e)
        {
            this.blnIsUserInput = true;
        }

        /// <summary>
        /// Enter moves on; Up or Down change the date, so an idle form enters edit mode; every key
        /// marks user input for the ValueChanged that follows.
        /// </summary>
        private void dtpINVOICE_DATE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!this.blnIsAddingNew && !this.blnIsEditing)
                {
                    this.SetEditMode();
                    this.blnIsChanged = true;
                }
            }
            this.blnIsUserInput = true;
        }

        private void dtpINVOICE_DATE_DropDownClosed(object sender, EventArgs e)
        {
            this.blnIsUserInput = true;
        }

        /// <summary>
        /// Enter moves on; any key marks the next check change as the user's.
        /// </summary>
        private void chkONHOLD_FLAG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            this.blnIsCheckInput = true;
        }

        private void chkONHOLD_FLAG_MouseDown(object sender, MouseEventArgs e)
        {
            this.blnIsCheckInput = true;
        }

        /// <summary>
        /// Binding updates of DELETED_FLAG land here too; only user-driven changes start edit mode
        /// and recompute the total, while blnIsChanged is set in either case.
        /// </summary>
        private void chkONHOLD_FLAG_CheckedChanged(object sender, EventArgs e)
        {
            bool blnIsIdle = !this.blnIsAddingNew && !this.blnIsEditing;
            if (blnIsIdle & this.blnIsCheckInput)
            {
                this.SetEditMode();
            }
            this.blnIsChanged = true;
            if (this.blnIsCheckInput)
            {
                this.CalculateTotal();
            }
        }

        /// <summary>
        /// Highlights the focused check box; the Leave handler below restores the color captured at
        /// load.
        /// </summary>
        private void chkONHOLD_FLAG_GotFocus(object sender, EventArgs e)
        {
            ((CheckBox)sender).BackColor = Color.AntiqueWhite;
        }

        private void chkONHOLD_FLAG_LostFocus(object sender, EventArgs e)
        {
            ((CheckBox)sender).BackColor = this.checkBox1BackColor;
        }

        /// <summary>
        /// Ticking a line while idle enters edit mode and marks the record changed.
        /// </summary>
        private void cgcEditCheck_EditValueChanged(object sender, EventArgs e)
        {
            if (this.blnIsAddingNew) return;
            if (this.blnIsEditing) return;
            this.SetEditMode();
            this.blnIsChanged = true;
        }

        /// <summary>
        /// Any edit in a quantity or price cell enters edit mode when idle and marks the cell so
        /// its Leave handler recomputes.
        /// </summary>
        private void Control_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.blnIsAddingNew && !this.blnIsEditing)
            {
                this.SetEditMode();
                this.blnIsChanged = true;
            }
            this.blnEditInCell = true;
        }

        /// <summary>
        /// Applies the typed quantity to the current line. The value comes from the editor, or the
        /// cell text when the editor gives none; a nonzero quantity is stored and, with a nonzero
        /// price, TOTAL_AMT becomes quantity times price rounded to FrmMain.piDecimal with
        /// FrmMain.pMRound, e.g. 3 x 2.5 gives 7.5. A zero or unreadable quantity sets QTY and
        /// TOTAL_AMT to 0.
        /// </summary>
        private void Qty_Leave(object sender, EventArgs e)
        {
            bool blnIsValid = true;
            double dblQty = 0d;
            double dblPrice = 0d;
            if (!this.blnEditInCell) return;
            string szValue = "";
            try
            {
                szValue = this.cgvwTransactions.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(szValue))
            {
                szValue = this.cgvwTransactions.GetFocusedRowCellDisplayText(this.cgcPCS).ToString();
            }
            int intPosition = this.BindingContext[this.dvInventory].Position;
            try
            {
                // TryParse leaves 0 for text it can't read, and the zero branch below handles that
                // like an entered zero.
                double.TryParse(szValue, out dblQty);
            }
            catch
            {
                blnIsValid = false;
            }
            try
            {
                // A DBNull price fails the cast and counts as 0.
                dblPrice = (double)this.dvInventory[intPosition].Row["PRICE"];
            }
            catch
            {
            }
            if (blnIsValid && dblQty != 0d)
            {
                if (intPosition != -1)
                {
                    this.dvInventory[intPosition].Row["QTY"] = dblQty;
                    // With no price yet the amount keeps its value.
                    if (dblPrice != 0d)
                    {
                        // The product goes through decimal so Math.Round rounds the decimal value
                        // with the chosen midpoint rule.
                        this.dvInventory[intPosition].Row["TOTAL_AMT"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblQty * dblPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                this.dvInventory[intPosition].Row["QTY"] = 0;
                this.dvInventory[intPosition].Row["TOTAL_AMT"] = 0;
            }
            // EndEdit commits the line before CalculateTotal sums it.
            this.dvInventory[intPosition].EndEdit();
            this.CalculateTotal();
            this.blnEditInCell = false;
        }

        /// <summary>
        /// Counterpart of Qty_Leave for price: a nonzero price is stored and, with a nonzero
        /// quantity, TOTAL_AMT becomes the rounded product, e.g. 4 x 1.25 gives 5. A zero or
        /// unreadable price sets only TOTAL_AMT to 0 and doesn't write PRICE.
        /// </summary>
        private void Price_Leave(object sender, EventArgs e)
        {
            bool blnIsValid = true;
            double dblQty = 0d;
            double dblPrice = 0d;
            if (!this.blnEditInCell) return;
            string szValue = "";
            try
            {
                szValue = this.cgvwTransactions.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(szValue))
            {
                szValue = this.cgvwTransactions.GetFocusedRowCellDisplayText(this.cgcPRICE).ToString();
            }
            int intPosition = this.BindingContext[this.dvInventory].Position;
            try
            {
                double.TryParse(szValue, out dblPrice);
            }
            catch
            {
                blnIsValid = false;
            }
            try
            {
                dblQty = (double)this.dvInventory[intPosition].Row["QTY"];
            }
            catch
            {
            }
            if (blnIsValid && dblPrice != 0d)
            {
                if (intPosition != -1)
                {
                    this.dvInventory[intPosition].Row["PRICE"] = dblPrice;
                    if (dblQty != 0d)
                    {
                        this.dvInventory[intPosition].Row["TOTAL_AMT"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblQty * dblPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                this.dvInventory[intPosition].Row["TOTAL_AMT"] = 0;
            }
            this.dvInventory[intPosition].EndEdit();
            this.CalculateTotal();
            this.blnEditInCell = false;
        }

        /// <summary>
        /// Only the entry grid is switched; header controls stay enabled.
        /// </summary>
        private void SetEnable(bool blnEnable)
        {
            this.cgcTransactions.Enabled = blnEnable;
        }

        /// <summary>
        /// Handles only the EDIT_COLUMN header: clears its inner elements so no caption or glyph is
        /// drawn, paints the background and draws a check box for blnIsAllChecked.
        /// </summary>
        private void cgvwTransactions_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != this.cgcEditColumn) return;
            e.Info.InnerElements.Clear();
            e.Painter.DrawObject(e.Info);
            this.DrawCheckBox(e.Graphics, e.Bounds, this.blnIsAllChecked);
            e.Handled = true;
        }

        /// <summary>
        /// Paints a check box into r with the cgcEditCheck repository item's own view info and
        /// painter, caption emptied, then draws a fixed text in red over the same bounds; the
        /// GraphicsCache made here is disposed at the end.
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            CheckEditViewInfo ceviInfo = this.cgcEditCheck.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter cepPainter = this.cgcEditCheck.CreatePainter() as CheckEditPainter;
            ceviInfo.EditValue = Checked;
            ceviInfo.Bounds = r;
            ceviInfo.CalcViewInfo(g);
            ceviInfo.CheckInfo.Caption = string.Empty;
            ControlGraphicsInfoArgs cgiArgs = new ControlGraphicsInfoArgs(ceviInfo, new GraphicsCache(g), r);
            cepPainter.Draw(cgiArgs);
            this.cgcEditCheck.Appearance.DrawString(cgiArgs.Cache, bv.axad(4589), cgiArgs.Bounds, Brushes.Red);
            cgiArgs.Cache.Dispose();
        }

        /// <summary>
        /// Only a click outside the rows on the EDIT_COLUMN column, such as its header, toggles
        /// every line's check; the total is then recomputed and an idle form enters edit mode.
        /// </summary>
        private void cgvwTransactions_Click(object sender, EventArgs e)
        {
            Point ptPoint = this.cgvwTransactions.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo ghiInfo = this.cgvwTransactions.CalcHitInfo(ptPoint);
            if (ghiInfo.InRow) return;
            if (ghiInfo.Column != this.cgcEditColumn) return;
            if (this.blnIsAllChecked)
            {
                this.blnIsAllChecked = false;
                this.UncheckAll();
            }
            else
            {
                this.blnIsAllChecked = true;
                this.CheckAll();
            }
            this.CalculateTotal();
            if (this.blnIsAddingNew) return;
            if (this.blnIsEditing) return;
            this.SetEditMode();
            this.blnIsChanged = true;
        }

        /// <summary>
        /// Sets EDIT_COLUMN on every row the view shows and commits each; UncheckAll does the
        /// reverse.
        /// </summary>
        private void CheckAll()
        {
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                this.dvInventory[i]["EDIT_COLUMN"] = true;
                this.dvInventory[i].EndEdit();
            }
        }

        private void UncheckAll()
        {
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                this.dvInventory[i]["EDIT_COLUMN"] = false;
                this.dvInventory[i].EndEdit();
            }
        }

        /// <summary>
        /// Sums TOTAL_AMT over the rows dvInventory shows under its current filters into
        /// dblTotalAmount; a DBNull or non-double value fails the cast and counts as 0, so lines of
        /// 7.5, DBNull and 2.25 give 9.75.
        /// </summary>
        private void CalculateTotal()
        {
            this.dblTotalAmount = 0d;
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                double dblAmount = 0d;
                try
                {
                    dblAmount = (double)this.dvInventory[i]["TOTAL_AMT"];
                }
                catch
                {
                }
                if (dblAmount != 0d)
                {
                    this.dblTotalAmount += dblAmount;
                }
            }
        }
        #endregion Control Events

        #region ReportMethods
        /// <summary>
        /// Selects the layout last saved for this form; FindString matches by prefix, and without a
        /// match the first layout is chosen.
        /// </summary>
        private void SetLastReport()
        {
            string szReport = "";
            if (this.cboType.Items.Count > 0)
            {
                szReport = this.gpPurpose.GetLastReport(this.Text + bv.axad(85031));
                this.cboType.SelectedIndex = this.cboType.FindString(szReport);
                if (this.cboType.SelectedIndex == -1)
                {
                    this.cboType.SelectedIndex = 0;
                }
            }
        }

        #region DPrint
        /// <summary>
        /// Prints or previews the current header with the selected layout. The layout is rebuilt
        /// and saved as this form's last report only when the selection differs from szLastReport;
        /// FillReportData copies the data into dsInventoryR before the document is created.
        /// </summary>
        private void DPrint()
        {
            if (this.cboType.SelectedIndex == -1) return;
            Cursor.Current = Cursors.WaitCursor;
            if (this.szLastReport != this.cboType.Text)
            {
                this.szLastReport = this.cboType.Text;
                this.gpPurpose.SaveLastReport(this.Text + bv.axad(85031), this.cboType.Text);
                this.xrReport = new DevExpress.XtraReports.UI.XtraReport();
                // The combo's value is parsed as an int report id.
                this.gpPurpose.CreateReport(this.xrReport, int.Parse(this.cboType.SelectedValue.ToString()));
            }
            this.FillReportData();
            this.xrReport.DataSource = this.dsInventoryR;
            this.xrReport.DataMember = this.dvRepairInformationR.Table.TableName;
            DevExpress.XtraReports.UI.ReportPrintTool prtTool = new DevExpress.XtraReports.UI.ReportPrintTool(this.xrReport);
            // CreateDocument(false) builds the pages in the foreground before a dialog opens.
            prtTool.Report.CreateDocument(false);
            if (this.blnIsPrint)
            {
                Cursor.Current = Cursors.Default;
                prtTool.PrintDialog();
            }
            else
            {
                prtTool.ShowPreviewDialog();
            }
            prtTool.Dispose();
        }
        #endregion DPrint

        /// <summary>
        /// Copies the current header and its lines into dsInventoryR: both report tables are
        /// cleared, one header row gets customer fields found by CUST_CODE plus number, date,
        /// comment, total and MODEL_CODE description, and one line row is added per visible line.
        /// </summary>
        private void FillReportData()
        {
            try
            {
                this.dsInventoryR.Tables[bv.axad(97867)].Clear();
            }
            catch
            {
            }
            try
            {
                this.dsInventoryR.Tables[bv.axad(97861)].Clear();
            }
            catch
            {
            }
            // Rows are added through each report view's BindingContext, and the new position gives
            // the row's index.
            this.BindingContext[this.dvRepairInformationR].AddNew();
            int intReportRow = this.BindingContext[this.dvRepairInformationR].Position;
            int intPosition = this.BindingContext[this.dvRepairInformation].Position;
            // Find needs dvCustomer's CUST_CODE sort; an unknown customer gives -1 and the
            // customer fields stay empty.
            int intCustomer = this.dvCustomer.Find(this.dvRepairInformation[intPosition]["CUST_CODE"]);
            if (intCustomer != -1)
            {
                this.dvRepairInformationR[intReportRow][bv.axad(36464)] = this.dvCustomer[intCustomer][bv.axad(18436)];
                this.dvRepairInformationR[intReportRow][bv.axad(97896)] = this.dvCustomer[intCustomer][bv.axad(64318)];
                this.dvRepairInformationR[intReportRow][bv.axad(97889)] = this.dvCustomer[intCustomer][bv.axad(64308)];
                this.dvRepairInformationR[intReportRow][bv.axad(97822)] = this.dvCustomer[intCustomer][bv.axad(64290)];
                this.dvRepairInformationR[intReportRow][bv.axad(97811)] = this.dvCustomer[intCustomer][bv.axad(64292)];
                this.dvRepairInformationR[intReportRow][bv.axad(97813)] = this.dvCustomer[intCustomer][bv.axad(64464)];
            }
            this.dvRepairInformationR[intReportRow]["ITEM_NO"] = this.dvRepairInformation[intPosition]["ITEM_NO"];
            this.dvRepairInformationR[intReportRow]["INVOICE_DATE"] = this.dvRepairInformation[intPosition]["INVOICE_DATE"];
            this.dvRepairInformationR[intReportRow]["COMMENT_SAGA"] = this.dvRepairInformation[intPosition]["COMMENT_SAGA"];
            // The total is whatever CalculateTotal last left in dblTotalAmount.
            this.dvRepairInformationR[intReportRow][bv.axad(97805)] = this.dblTotalAmount;
            this.dvRepairInformationR[intReportRow]["MODEL_CODE"] = FrmMain.GetDescription(this.dvRepairInformation[intPosition]["MODEL_CODE"].ToString(), this.alTypeList);
            this.dvRepairInformationR[intReportRow].EndEdit();
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                this.BindingContext[this.dvRepairDetailR].AddNew();
                intReportRow = this.BindingContext[this.dvRepairDetailR].Position;
                // Unit text is the description of the line's ITEM_REMARK_SAGA code in alDUE.
                string szUnit = FrmMain.GetDescription(this.dvInventory[i]["ITEM_REMARK_SAGA"].ToString().Trim(), this.alDUE);
                this.dvRepairDetailR[intReportRow]["ITEM_REMARK_SAGA"] = szUnit;
                double dblQty;
                try
                {
                    // An empty or unreadable QTY becomes 0 for the combined quantity text below.
                    dblQty = double.Parse(this.dvInventory[i]["QTY"].ToString());
                }
                catch
                {
                    dblQty = 0d;
                }
                // Quantity is formatted with a fixed format, then a fixed separator and the unit
                // text are appended.
                this.dvRepairDetailR[intReportRow][bv.axad(58552)] = dblQty.ToString(bv.axad(59240)) + bv.axad(4589) + szUnit;
                this.dvRepairDetailR[intReportRow]["QTY"] = this.dvInventory[i]["QTY"];
                this.dvRepairDetailR[intReportRow]["ITEM_NO"] = this.dvRepairInformation[intPosition]["ITEM_NO"];
                this.dvRepairDetailR[intReportRow]["ITEM_SEQ"] = this.dvInventory[i]["ITEM_SEQ"];
                this.dvRepairDetailR[intReportRow]["MODEL_NAME"] = this.dvInventory[i]["MODEL_NAME"];
                this.dvRepairDetailR[intReportRow]["PRICE"] = this.dvInventory[i]["PRICE"];
                this.dvRepairDetailR[intReportRow]["TOTAL_AMT"] = this.dvInventory[i]["TOTAL_AMT"];
                this.dvRepairDetailR[intReportRow].EndEdit();
            }
        }

        /// <summary>
        /// Opens the report designer for the selected layout on an empty dataset shaped like the
        /// report data: cloned schemas of the two report tables joined by the INVENTORY relation on
        /// ITEM_NO. A name returned by the designer saves the layout under it, and szLastReport is
        /// cleared so the next print rebuilds xrReport.
        /// </summary>
        private void DDesign()
        {
            this.szLastReport = "";
            Cursor.Current = Cursors.WaitCursor;
            RPDataSet rdsDataSet = new RPDataSet();
            this.xrReport = new DevExpress.XtraReports.UI.XtraReport();
            this.gpPurpose.CreateReport(this.xrReport, int.Parse(this.cboType.SelectedValue.ToString()));
            // Clone copies columns without rows, so the designer sees fields but no data.
            DataTable dtTable = this.dsInventoryR.Tables[bv.axad(97861)].Clone();
            rdsDataSet.Tables.Add(dtTable);
            dtTable = this.dsInventoryR.Tables[bv.axad(97867)].Clone();
            rdsDataSet.Tables.Add(dtTable);
            DataColumn dcParent = rdsDataSet.Tables[bv.axad(97861)].Columns["ITEM_NO"];
            DataColumn dcChild = rdsDataSet.Tables[bv.axad(97867)].Columns["ITEM_NO"];
            DataRelation drRelation = new DataRelation("INVENTORY", dcParent, dcChild);
            rdsDataSet.Relations.Add(drRelation);
            this.xrReport.DataSource = rdsDataSet;
            this.xrReport.DataMember = bv.axad(97861);
            ReportDesigner rdDesigner = new ReportDesigner();
            rdDesigner.iID = int.Parse(this.cboType.SelectedValue.ToString());
            rdDesigner.szRepType = this.szType;
            rdDesigner.xrDesignPanel.OpenReport(this.xrReport);
            try
            {
                rdDesigner.ShowDialog();
            }
            finally
            {
                // Runs even when the designer throws, so a new name is still saved and the
                // designer disposed.
                if (!string.IsNullOrEmpty(rdDesigner.szNewName))
                {
                    this.SaveNewReport(rdDesigner.szNewName);
                }
                rdDesigner.Dispose();
            }
        }

        /// <summary>
        /// Saves xrReport under szName for this report type, refills alReportList and selects the
        /// new entry. cboType points at alcboReportList while alReportList is cleared and refilled,
        /// then back, so it rebinds to the new contents.
        /// </summary>
        private void SaveNewReport(string szName)
        {
            if (this.tabs.SelectedIndex != 0) return;
            if (this.cboType.SelectedIndex == -1) return;
            this.gpPurpose.SaveReportNew(this.xrReport, szName, this.szType);
            this.cboType.DataSource = this.alcboReportList;
            this.alReportList.Clear();
            this.gpPurpose.SetComboBoxRep(this.szType, this.alReportList);
            this.cboType.DataSource = this.alReportList;
            this.cboType.SelectedIndex = this.cboType.FindString(szName);
        }
        #endregion ReportMethods

        #region BackGround of Page Methods
        private void dccCurrency_Paint(object sender, PaintEventArgs e)
        {
            this.gpPurpose.PaintTab(sender, e);
        }

        /// <summary>
        /// Runs the date-range query and updates the record count.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshLookUp();
            this.SetStatusBarRecord();
        }

        /// <summary>
        /// Shared failure path of a save: clears blnIsSaving so later steps skip their database
        /// calls, rolls back FrmMain.pTransaction and shows the message. Several steps can fail in
        /// one save, so a rollback that throws on an already finished transaction is ignored.
        /// </summary>
        private void HandleSaveError(string szMessage)
        {
            this.blnIsSaving = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(szMessage, FrmMain.psTitle
                , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Rescales controls from the start size, with the tabs hidden during the work; ResizeEnd,
        /// Shown, Activated or the delayed ShowTabs show them again. Skipped during a move, except
        /// while loading or closing.
        /// </summary>
        private void FrmRepairRV_SizeChanged(object sender, EventArgs e)
        {
            if (this.blnIsMoving && !this.blnIsFormLoading) return;
            this.tabs.Visible = false;
            this.gpPurpose.ControlsSizeGet(this, this.intCurWidth, this.intCurHeight);
            // Places the lookup tab's splitter just below the lblTo label.
            this.gpPurpose.SetSplitterLocationS(this.lblTo.Top + this.lblTo.Height, this.spcContainer);
            // The customer lookup takes the number combo's height so the field row lines up after
            // scaling.
            this.RepositoryItemGotFocusLookUpEdit1.Height = this.txtINVOICE_NO.Height;
            // Select(0, 0) clears any text highlight left in the combo boxes.
            this.txtINVOICE_NO.Select(0, 0);
            this.cboCURRENCY_CODE.Select(0, 0);
            this.cboType.Select(0, 0);
        }

        /// <summary>
        /// Shows the tabs hidden by FrmRepairRV_SizeChanged once the user stops resizing.
        /// </summary>
        private void FrmRepairRV_ResizeEnd(object sender, EventArgs e)
        {
            this.tabs.Visible = true;
        }

        /// <summary>
        /// Runs the resize once when the form first appears, then shows the tabs and focuses the
        /// number combo.
        /// </summary>
        private void FrmRepairRV_Shown(object sender, EventArgs e)
        {
            this.FrmRepairRV_SizeChanged(sender, e);
            this.tabs.Visible = true;
            this.txtINVOICE_NO.Select();
        }

        /// <summary>
        /// Tracks maximize and restore through WM_SYSCOMMAND: restore sets FrmMain.pbIsMaximized
        /// false and maximize sets it true. The low four bits of wParam belong to the system, so
        /// they are masked off before comparing, and every message goes on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                if ((m.WParam.ToInt32() & 0xFFF0) == SC_RESTORE | (m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE)
                {
                    FrmMain.pbIsMaximized = false;
                    if ((m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// On a move, unless the main form is maximized and a move is already flagged, clears
        /// blnIsMoving and starts a thread that after 200 ms records whether the form was maximized
        /// and shows the tabs.
        /// </summary>
        private void FrmRepairRV_Move(object sender, EventArgs e)
        {
            if (FrmMain.pbIsMaximized && this.blnIsMoving) return;
            this.blnIsMoving = false;
            bool blnIsMaximized = false;
            if (this.WindowState == FormWindowState.Maximized)
            {
                blnIsMaximized = true;
            }
            // WindowState is read here on the UI thread and handed to the worker as a value.
            new Thread(() => this.ShowTabsDelayed(blnIsMaximized)).Start();
        }

        private void ShowTabsDelayed(bool blnIsMaximized)
        {
            Thread.Sleep(200);
            this.blnIsMoving = blnIsMaximized;
            try
            {
                // Control.Invoke runs ShowTabs on the thread that owns the tabs; if the control is
                // gone by then, the exception is swallowed.
                this.tabs.Invoke(new MethodInvoker(this.ShowTabs));
            }
            catch
            {
            }
        }

        private void ShowTabs()
        {
            this.tabs.Visible = true;
        }

        /// <summary>
        /// Loads lines for the chosen customer only when the change comes while the lookup has
        /// focus, so binding updates on record moves don't reload; an idle form then enters edit
        /// mode.
        /// </summary>
        private void cboCustName_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.RepositoryItemGotFocusLookUpEdit1.EditorContainsFocus) return;
            this.RefreshDetailByCustomer(Convert.ToString(this.RepositoryItemGotFocusLookUpEdit1.EditValue));
            if (this.blnIsAddingNew) return;
            if (this.blnIsEditing) return;
            this.SetEditMode();
        }

        /// <summary>
        /// Closing the lookup's list moves focus on to the next control.
        /// </summary>
        private void dccVoucher_No_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.ProcessTabKey(true);
        }
        #endregion BackGround of Page Methods
    }
}
