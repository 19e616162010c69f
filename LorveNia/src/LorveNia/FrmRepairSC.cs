/*
 * Edits repair records in the RepairInformation table and their RepairDetail lines over the shared
 * ODBC connection FrmMain.ConnectionStd, and lists and prints them. Load puts the records whose
 * Check equals FrmMain.pszFalse into dv, and each move through dv reloads that record's lines into
 * dvRD. Toolbar commands arrive through BackColorChanged, which reads FrmMain.pToolBar, while user
 * input in viewing mode calls BeginEdit to switch on the edit flags. RecordSave writes header and
 * lines in one transaction, with blnIsSaved as the failure flag that each step checks. The second
 * tab lists records whose Check differs from that value within a date range, and printing feeds
 * the current record into an XtraReport.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public class FrmRepairSC : MDIForm
    {

        #region    "Variables"
        /// <summary>
        /// Splash window shown from the constructor until the end of FrmRepairSC_Load. Load
        /// advances FrmSplash.piProgress between its steps and disposes the splash once the form is
        /// ready.
        /// </summary>
        FrmSplash frmSplash;
        /// <summary>
        /// Reader shared by FrmRepairSC_Load, which reads the employee list, and UpdateHeader,
        /// which reads the stored timestamp. Each use closes it before the next command runs on the
        /// shared connection.
        /// </summary>
        OdbcDataReader dr;
        /// <summary>
        /// Toolbar state used whenever the form is back in viewing mode. It is set once at the end
        /// of Load and reapplied by RecordRestore, RecordDelete, RecordSave and TabControl1_Click.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText _RefreshToolbarText;
        /// <summary>
        /// Form color captured at the end of Load. BackColorChanged assigns it back after every
        /// outside color change, so the color change only carries a command and does not alter how
        /// the form looks.
        /// </summary>
        Color clBackColor;
        /// <summary>
        /// Background color of the hidden checkBox1, which is Transparent. chkAssignment_Leave
        /// reuses it to undo the AntiqueWhite highlight set in chkAssignment_Enter.
        /// </summary>
        Color clClearColor;
        /// <summary>
        /// View of dsInventory1.RepairDetail holding the lines of the current record. It feeds
        /// gridControl2, totals, printing and SaveDetail, and both LoadDetail and
        /// LoadCustomerEquipment refill it.
        /// </summary>
        DataView dvRD;
        /// <summary>
        /// Row view of the current header. InsertHeader, UpdateHeader and the code checks reassign
        /// it before they use it, and SaveDetail reads its RepairNo for every line it updates.
        /// </summary>
        DataRowView drv;

        /// <summary>
        /// blnIsEdit and blnIsNew mark edit mode and add mode. When both are false the form is only
        /// viewing, and the first key press, value change or grid edit calls BeginEdit.
        /// </summary>
        bool blnIsEdit;
        bool blnIsNew;
        bool blnBackColorSet;
        /// <summary>
        /// Set by the Qty and Price cell editors on every change. Their Leave handlers recompute
        /// Amount only while it is true and then clear it, so leaving a cell without typing does
        /// nothing.
        /// </summary>
        bool blnGridDataChanged;
        /// <summary>
        /// True once a new code has been accepted, or while RecordAdd moves focus to cmbCode.
        /// cmbCode_Validating runs CheckExistingCode only while it is false.
        /// </summary>
        bool blnIsCodeChecked;
        /// <summary>
        /// cmbCode_SelectedIndexChanged offers to save only while this is true in add or edit mode.
        /// RecordSave clears it first, so the index changes caused by the save itself ask nothing.
        /// </summary>
        bool blnIsPending;
        /// <summary>
        /// Failure flag for one save. RecordSave sets it to true, ShowError or a timestamp conflict
        /// sets it to false, and every later insert, update and commit in the save is skipped once
        /// it is false.
        /// </summary>
        bool blnIsSaved;
        /// <summary>
        /// Gates dv_PositionChanged. RecordAdd clears it so that creating the blank row does not
        /// load lines for a record that has no RepairNo yet.
        /// </summary>
        bool blnLoadDetail;
        /// <summary>
        /// Set only by user input on dtpDate and cmbTech, such as a mouse press, key press or
        /// drop-down. Control_ValueChanged requires it, so values that LoadDetail or the data
        /// bindings set in code do not start editing.
        /// </summary>
        bool blnIsDateTimePicker;
        /// <summary>
        /// Same role for chkAssignment: chkAssignment_CheckedChanged starts editing and recomputes
        /// the total only after a mouse press or key press on the box.
        /// </summary>
        bool blnIsCheckBox;
        /// <summary>
        /// Marks unsaved changes. CheckSaveChanges acts only when this is true, and every path that
        /// reloads or saves a record clears it.
        /// </summary>
        bool blnIsTextChanged;
        /// <summary>
        /// Chosen by the Print and Preview toolbar commands. FunPreviewPrint opens the print dialog
        /// when true and the preview window when false.
        /// </summary>
        bool blnIsPrint;

        /// <summary>
        /// Form size recorded in the constructor. It is passed to gp.ControlsSizeSave,
        /// gp.ControlsSizeGet and gp.SaveFormState.
        /// </summary>
        int iFormHeight;
        int iFormWidth;
        /// <summary>
        /// Index in dv of the row that RecordAdd created. CheckExistingCode writes the next
        /// candidate number into this row when the typed code already exists.
        /// </summary>
        int iNewRow;
        /// <summary>
        /// Sum of the Amount column over dvRD, recomputed by CalculateTotal. FillReportData copies
        /// it into the report header's Total.
        /// </summary>
        double dTotalAmount;
        /// <summary>
        /// Code accepted for the record being added. It is empty until accepted, and once it is set
        /// cmbCode_KeyPress blocks further typing in add mode.
        /// </summary>
        string pszOldCode;
        System.Windows.Forms.DialogResult iResult;

        HelpProvider helpProvider1;
        TabControl TabControl1;
        TabPage TabPage1;
        AccPanel accPanel1;
        GroupBox groupBox1;
        ComboBox cmbCode;
        Label Label10;
        Label Label9;
        Label Label5;
        dsCommon dsCommon1;
        /// <summary>
        /// Header rows bound to cmbCode, lookUpCustomer, txtDescrip, cmbTech and chkAssignment. The
        /// position of its currency manager is the current record for every method in the form.
        /// </summary>
        DataView dv;
        DataView dvMisc;
        dsInventory dsInventory1;
        DateTimePicker dtpDate;
        Label Label15;
        Label Label16;
        CheckBox chkAssignment;
        TabPage tabPage2;
        ComboBox cmbTech;
        ComboBox cmbType;
        CheckBox checkBox1;
        TextBox txtDescrip;
        DataView dvCustomer;
        /// <summary>
        /// Source of the list tab grid. It reads dsInventory1.RepairInformationR, which
        /// LoadReportList fills, and is a different table from the dsInventoryR1 copy that printing
        /// uses.
        /// </summary>
        DataView dvRepairList;
        /// <summary>
        /// Dataset used only as the print data source. FillReportData rebuilds it for the current
        /// record before each print or preview.
        /// </summary>
        dsInventoryR dsInventoryR1;
        DataView dvReportHeader;
        DataView dvReportDetail;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        DateTimePicker dtpTo;
        Label Label1;
        DateTimePicker dtpFrom;
        Label Label2;
        Button Button1;
        DevExpress.XtraGrid.GridControl gridControl1;
        DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
        DevExpress.XtraGrid.Columns.GridColumn colListItemCode;
        DevExpress.XtraGrid.Columns.GridColumn colListName;
        DevExpress.XtraGrid.Columns.GridColumn colListQty;
        DevExpress.XtraGrid.Columns.GridColumn colListPrice;
        DevExpress.XtraGrid.Columns.GridColumn colListAmount;
        DevExpress.XtraGrid.Columns.GridColumn colListLastDone;
        DevExpress.XtraGrid.Columns.GridColumn colListRemark;
        DevExpress.XtraGrid.Columns.GridColumn colListNextDue;
        DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        DevExpress.XtraGrid.Columns.GridColumn colCode;
        DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemCustomer;
        DevExpress.XtraGrid.Columns.GridColumn colDate;
        DevExpress.XtraGrid.Columns.GridColumn colDescription;
        DevExpress.XtraGrid.Columns.GridColumn colEmployee;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemEmployee;
        DevExpress.XtraGrid.GridControl gridControl2;
        DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        DevExpress.XtraGrid.Columns.GridColumn colCheck;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheck;
        DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        DevExpress.XtraGrid.Columns.GridColumn colName;
        DevExpress.XtraGrid.Columns.GridColumn colRemark;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemRemark;
        DevExpress.XtraGrid.Columns.GridColumn colQty;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemQty;
        DevExpress.XtraGrid.Columns.GridColumn colPrice;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemPrice;
        DevExpress.XtraGrid.Columns.GridColumn colAmount;
        DevExpress.XtraGrid.Columns.GridColumn colMeasure;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemMeasure;
        DevExpress.XtraEditors.LookUpEdit lookUpCustomer;
        /// <summary>
        /// Shares dsCommon1.Customer with dvCustomer. dvCustomer is sorted on CustomerCode so that
        /// FillReportData can call Find on it, while this view feeds lookUpCustomer and receives
        /// the extra row that Load adds.
        /// </summary>
        DataView dvCustomerLookup;
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// State of the check box drawn in the colCheck header. gridView1_Click toggles it, and
        /// gridView1_CustomDrawColumnHeader paints it.
        /// </summary>
        bool blnIsCheckedAll;
        /// <summary>
        /// Name of the report whose layout is loaded in report. FunPreviewPrint rebuilds the layout
        /// only when the selected name differs, and FunReportDesigner clears the name so the next
        /// preview reloads the layout.
        /// </summary>
        string pszLastReport;
        /// <summary>
        /// Set by ShowTabAfterMove when a move happened while the form was maximized.
        /// FrmRepairSC_SizeChanged is then skipped, and FrmRepairSC_Activated re-runs the sizing
        /// once the form is no longer maximized.
        /// </summary>
        bool blnMaximizedMoved;

        /// <summary>
        /// Cached report layout, replaced by FunPreviewPrint when the selection changes and by
        /// FunReportDesigner before designing.
        /// </summary>
        XtraReport report = new XtraReport();
        OdbcCommand cmdSelect = new OdbcCommand();
        OdbcCommand cmdDelete = new OdbcCommand();
        OdbcCommand cmdUncheckDetail = new OdbcCommand();
        OdbcCommand cmdUpdateDetail = new OdbcCommand();
        OdbcCommand cmdLoadDetail = new OdbcCommand();
        OdbcCommand cmdLoadRepair = new OdbcCommand();
        OdbcCommand cmdLoadEquipment = new OdbcCommand();
        /// <summary>
        /// Reads back the AutoNum of a header just inserted by matching its RepairNo and the
        /// timestamp written with it.
        /// </summary>
        OdbcCommand cmdGetAutoNum = new OdbcCommand();
        OdbcCommand cmdInsert = new OdbcCommand();
        OdbcCommand cmdUpdate = new OdbcCommand();
        OdbcCommand cmdReportDetail = new OdbcCommand();
        OdbcCommand cmdReportHeader = new OdbcCommand();
        ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
        GeneralPurpose gp = new GeneralPurpose();
        /// <summary>
        /// True during Load and again from Closing, so FrmRepairSC_SizeChanged still runs then even
        /// after a maximized move.
        /// </summary>
        bool blnAllowResize = true;
        /// <summary>
        /// Number proposed for a new record by gp.GetNewNumber. CheckExistingCode replaces it with
        /// gp.AddNumber when the number is taken.
        /// </summary>
        string pszNewCode = "";
        /// <summary>
        /// Report type key passed to gp.SetComboBoxRep and to the designer. Load sets it.
        /// </summary>
        string pszReportType = "";

        /// <summary>
        /// alReport backs cmbType. alReportBak is a shallow copy that RefreshReportList binds while
        /// alReport is emptied and refilled.
        /// </summary>
        ArrayList alReport = new ArrayList();
        ArrayList alReportBak = new ArrayList();
        ArrayList alCustomer = new ArrayList();
        ArrayList alCustomerLookup = new ArrayList();
        ArrayList alEmployee = new ArrayList();
        ArrayList alEmployeeLookup = new ArrayList();
        ArrayList alMeasure = new ArrayList();
        //------- grid layout backup -------
        MemoryStream msLayoutList = new MemoryStream();
        /// <summary>
        /// Default layouts of gridView2 and gridViewItems, captured by FunGridLayOut before the
        /// saved layouts are applied. ResetLayout_Click replays them, and Dispose releases them.
        /// </summary>
        MemoryStream msLayoutItems = new MemoryStream();

        #endregion "Variables"

        #region "Load"
        /// <summary>
        /// Shows the splash before the long control setup, then localizes the captions and
        /// subscribes to record navigation. The lookup data and the database work wait for
        /// FrmRepairSC_Load.
        /// </summary>
        public FrmRepairSC()
        {
            #region "splash"
            frmSplash = new FrmSplash();
            frmSplash.Show();
            // Lets the splash paint before InitializeComponent blocks the message loop.
            Application.DoEvents();
            FrmSplash.piProgress = 5;
            frmSplash.Refresh();
            InitializeComponent();
            #endregion
            // Must follow InitializeComponent, because it writes captions onto the controls
            // created there.
            LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;

            // Size the form has right after construction. The gp sizing calls in SizeChanged and
            // Closing use it as the reference size.
            iFormWidth = this.Width;
            iFormHeight = this.Height;

            FrmSplash.piProgress = 10;
            frmSplash.Refresh();

            colListQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            // Subscribed here because dv only exists after InitializeComponent. From then on,
            // every change of record position reloads that record's lines through
            // dv_PositionChanged.
            this.BindingContext[dv].PositionChanged += new EventHandler(this.dv_PositionChanged);
        }

        /// <summary>
        /// Releases the two layout streams along with the components container. Both streams are
        /// created with the form, so they are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                msLayoutList.Dispose();
                msLayoutItems.Dispose();

                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires the controls. dv is bound to RepairInformation, and the header
        /// controls bind to its CustomerCode, Description, Employee and Check columns. dvRD is
        /// bound to RepairDetail and shown in gridControl2. gridControl1 shows dvRepairList with a
        /// child level through the relation RepairInformationR_RepairDetailR. dvMisc hides rows
        /// where Inactive is 1.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRepairSC));
            this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colListItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListLastDone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListNextDue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dvRepairList = new System.Data.DataView();
            this.dsInventory1 = new LorveNia.dsInventory();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemEmployee = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dvRD = new System.Data.DataView();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.accPanel1 = new LorveNia.AccPanel();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRemark = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeasure = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMeasure = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dv = new System.Data.DataView();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lookUpCustomer = new DevExpress.XtraEditors.LookUpEdit();
            this.txtDescrip = new System.Windows.Forms.TextBox();
            this.cmbTech = new System.Windows.Forms.ComboBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.chkAssignment = new System.Windows.Forms.CheckBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.cmbCode = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.Label2 = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.dvMisc = new System.Data.DataView();
            this.dvReportHeader = new System.Data.DataView();
            this.dsInventoryR1 = new LorveNia.dsInventoryR();
            this.dvCustomer = new System.Data.DataView();
            this.dvReportDetail = new System.Data.DataView();
            this.dvCustomerLookup = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRD)).BeginInit();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.accPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMeasure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dv)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCustomer.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomerLookup)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewItems
            // 
            this.gridViewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colListItemCode,
            this.colListName,
            this.colListQty,
            this.colListPrice,
            this.colListAmount,
            this.colListLastDone,
            this.colListRemark,
            this.colListNextDue});
            this.gridViewItems.GridControl = this.gridControl1;
            this.gridViewItems.Name = "gridViewItems";
            this.gridViewItems.OptionsBehavior.Editable = false;
            this.gridViewItems.OptionsDetail.ShowDetailTabs = false;
            this.gridViewItems.OptionsView.ShowGroupPanel = false;
            // 
            // colListItemCode
            // 
            this.colListItemCode.Caption = "colListItemCode";
            this.colListItemCode.FieldName = "ItemCode";
            this.colListItemCode.Name = "colListItemCode";
            this.colListItemCode.Visible = true;
            this.colListItemCode.VisibleIndex = 0;
            // 
            // colListName
            // 
            this.colListName.Caption = "colListName";
            this.colListName.FieldName = "Name";
            this.colListName.Name = "colListName";
            this.colListName.Visible = true;
            this.colListName.VisibleIndex = 1;
            this.colListName.Width = 175;
            // 
            // colListQty
            // 
            this.colListQty.Caption = "colListQty";
            this.colListQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colListQty.FieldName = "Qty";
            this.colListQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colListQty.Name = "colListQty";
            this.colListQty.Visible = true;
            this.colListQty.VisibleIndex = 2;
            // 
            // colListPrice
            // 
            this.colListPrice.Caption = "colListPrice";
            this.colListPrice.DisplayFormat.FormatString = "c";
            this.colListPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colListPrice.FieldName = "Price";
            this.colListPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colListPrice.Name = "colListPrice";
            this.colListPrice.Visible = true;
            this.colListPrice.VisibleIndex = 3;
            // 
            // colListAmount
            // 
            this.colListAmount.Caption = "colListAmount";
            this.colListAmount.DisplayFormat.FormatString = "c";
            this.colListAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colListAmount.FieldName = "Amount";
            this.colListAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colListAmount.Name = "colListAmount";
            this.colListAmount.Visible = true;
            this.colListAmount.VisibleIndex = 4;
            // 
            // colListLastDone
            // 
            this.colListLastDone.Caption = "colListLastDone";
            this.colListLastDone.DisplayFormat.FormatString = "d";
            this.colListLastDone.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colListLastDone.FieldName = "LastDone";
            this.colListLastDone.Name = "colListLastDone";
            this.colListLastDone.Visible = true;
            this.colListLastDone.VisibleIndex = 5;
            // 
            // colListRemark
            // 
            this.colListRemark.Caption = "colListRemark";
            this.colListRemark.FieldName = "Remark";
            this.colListRemark.Name = "colListRemark";
            this.colListRemark.Visible = true;
            this.colListRemark.VisibleIndex = 6;
            // 
            // colListNextDue
            // 
            this.colListNextDue.Caption = "colListNextDue";
            this.colListNextDue.FieldName = "NextDueTime";
            this.colListNextDue.Name = "colListNextDue";
            this.colListNextDue.Visible = true;
            this.colListNextDue.VisibleIndex = 7;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.dvRepairList;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridViewItems;
            gridLevelNode1.RelationName = "RepairInformationR_RepairDetailR";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView2;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCustomer,
            this.repositoryItemEmployee});
            this.gridControl1.Size = new System.Drawing.Size(695, 347);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2,
            this.gridViewItems});
            // 
            // dvRepairList
            // 
            this.dvRepairList.AllowDelete = false;
            this.dvRepairList.AllowEdit = false;
            this.dvRepairList.Table = this.dsInventory1.RepairInformationR;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colCustomer,
            this.colDate,
            this.colDescription,
            this.colEmployee});
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsDetail.ShowDetailTabs = false;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView2_PopupMenuShowing);
            // 
            // colCode
            // 
            this.colCode.Caption = "colCode";
            this.colCode.FieldName = "RepairNo";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            this.colCode.Width = 131;
            // 
            // colCustomer
            // 
            this.colCustomer.Caption = "colCustomer";
            this.colCustomer.ColumnEdit = this.repositoryItemCustomer;
            this.colCustomer.FieldName = "CustomerCode";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 1;
            this.colCustomer.Width = 145;
            // 
            // repositoryItemCustomer
            // 
            this.repositoryItemCustomer.AutoHeight = false;
            this.repositoryItemCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCustomer.DisplayMember = "Name";
            this.repositoryItemCustomer.Name = "repositoryItemCustomer";
            this.repositoryItemCustomer.NullText = "";
            this.repositoryItemCustomer.ValueMember = "Code";
            // 
            // colDate
            // 
            this.colDate.Caption = "colDate";
            this.colDate.DisplayFormat.FormatString = "d";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 2;
            this.colDate.Width = 125;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "colDescription";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 125;
            // 
            // colEmployee
            // 
            this.colEmployee.Caption = "colEmployee";
            this.colEmployee.ColumnEdit = this.repositoryItemEmployee;
            this.colEmployee.FieldName = "Employee";
            this.colEmployee.Name = "colEmployee";
            this.colEmployee.Visible = true;
            this.colEmployee.VisibleIndex = 4;
            this.colEmployee.Width = 133;
            // 
            // repositoryItemEmployee
            // 
            this.repositoryItemEmployee.AutoHeight = false;
            this.repositoryItemEmployee.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemEmployee.DisplayMember = "Name";
            this.repositoryItemEmployee.Name = "repositoryItemEmployee";
            this.repositoryItemEmployee.NullText = "";
            this.repositoryItemEmployee.ValueMember = "Code";
            // 
            // dvRD
            // 
            this.dvRD.AllowNew = false;
            this.dvRD.Table = this.dsInventory1.RepairDetail;
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.tabPage2);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(703, 428);
            this.TabControl1.TabIndex = 0;
            this.TabControl1.TabStop = false;
            this.TabControl1.Click += new System.EventHandler(this.TabControl1_Click);
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage1.Controls.Add(this.accPanel1);
            this.TabPage1.Location = new System.Drawing.Point(4, 27);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(695, 397);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "TabPage1";
            // 
            // accPanel1
            // 
            this.accPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.accPanel1.Controls.Add(this.gridControl2);
            this.accPanel1.Controls.Add(this.checkBox1);
            this.accPanel1.Controls.Add(this.cmbType);
            this.accPanel1.Controls.Add(this.groupBox1);
            this.accPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accPanel1.Location = new System.Drawing.Point(0, 0);
            this.accPanel1.Name = "accPanel1";
            this.accPanel1.Size = new System.Drawing.Size(695, 397);
            this.accPanel1.TabIndex = 0;
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.dvRD;
            this.gridControl2.Location = new System.Drawing.Point(19, 142);
            this.gridControl2.MainView = this.gridView1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheck,
            this.repositoryItemRemark,
            this.repositoryItemMeasure,
            this.repositoryItemQty,
            this.repositoryItemPrice});
            this.gridControl2.Size = new System.Drawing.Size(657, 200);
            this.gridControl2.TabIndex = 116;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheck,
            this.colItemCode,
            this.colName,
            this.colRemark,
            this.colQty,
            this.colPrice,
            this.colAmount,
            this.colMeasure});
            this.gridView1.GridControl = this.gridControl2;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView1_CustomDrawColumnHeader);
            this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
            // 
            // colCheck
            // 
            this.colCheck.ColumnEdit = this.repositoryItemCheck;
            this.colCheck.FieldName = "Check";
            this.colCheck.Name = "colCheck";
            this.colCheck.OptionsColumn.AllowIncrementalSearch = false;
            this.colCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCheck.OptionsColumn.ShowCaption = false;
            this.colCheck.OptionsFilter.AllowAutoFilter = false;
            this.colCheck.OptionsFilter.AllowFilter = false;
            this.colCheck.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colCheck.Visible = true;
            this.colCheck.VisibleIndex = 0;
            this.colCheck.Width = 55;
            // 
            // repositoryItemCheck
            // 
            this.repositoryItemCheck.AutoHeight = false;
            this.repositoryItemCheck.Name = "repositoryItemCheck";
            this.repositoryItemCheck.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            this.repositoryItemCheck.EditValueChanged += new System.EventHandler(this.repositoryItemCheck_EditValueChanged);
            // 
            // colItemCode
            // 
            this.colItemCode.Caption = "colItemCode";
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.OptionsColumn.AllowEdit = false;
            this.colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemCode.OptionsFilter.AllowFilter = false;
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 1;
            this.colItemCode.Width = 87;
            // 
            // colName
            // 
            this.colName.Caption = "colName";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 195;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "colRemark";
            this.colRemark.ColumnEdit = this.repositoryItemRemark;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.OptionsColumn.AllowEdit = false;
            this.colRemark.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRemark.OptionsFilter.AllowFilter = false;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 3;
            this.colRemark.Width = 54;
            // 
            // repositoryItemRemark
            // 
            this.repositoryItemRemark.AutoHeight = false;
            this.repositoryItemRemark.Name = "repositoryItemRemark";
            this.repositoryItemRemark.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            // 
            // colQty
            // 
            this.colQty.Caption = "colQty";
            this.colQty.ColumnEdit = this.repositoryItemQty;
            this.colQty.DisplayFormat.FormatString = "n2";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = "Qty";
            this.colQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQty.OptionsFilter.AllowFilter = false;
            this.colQty.SummaryItem.DisplayFormat = "{0:0.#0}";
            this.colQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 4;
            this.colQty.Width = 64;
            // 
            // repositoryItemQty
            // 
            this.repositoryItemQty.AutoHeight = false;
            this.repositoryItemQty.Name = "repositoryItemQty";
            this.repositoryItemQty.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
            this.repositoryItemQty.Leave += new System.EventHandler(this.repositoryItemQty_Leave);
            // 
            // colPrice
            // 
            this.colPrice.Caption = "colPrice";
            this.colPrice.ColumnEdit = this.repositoryItemPrice;
            this.colPrice.DisplayFormat.FormatString = "c";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice.OptionsFilter.AllowFilter = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 5;
            this.colPrice.Width = 53;
            // 
            // repositoryItemPrice
            // 
            this.repositoryItemPrice.AutoHeight = false;
            this.repositoryItemPrice.Name = "repositoryItemPrice";
            this.repositoryItemPrice.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
            this.repositoryItemPrice.Leave += new System.EventHandler(this.repositoryItemPrice_Leave);
            // 
            // colAmount
            // 
            this.colAmount.Caption = "colAmount";
            this.colAmount.DisplayFormat.FormatString = "c";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.OptionsFilter.AllowFilter = false;
            this.colAmount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 6;
            this.colAmount.Width = 68;
            // 
            // colMeasure
            // 
            this.colMeasure.Caption = "colMeasure";
            this.colMeasure.ColumnEdit = this.repositoryItemMeasure;
            this.colMeasure.FieldName = "Measure";
            this.colMeasure.Name = "colMeasure";
            this.colMeasure.OptionsColumn.AllowEdit = false;
            this.colMeasure.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colMeasure.OptionsFilter.AllowFilter = false;
            this.colMeasure.Visible = true;
            this.colMeasure.VisibleIndex = 7;
            this.colMeasure.Width = 60;
            // 
            // repositoryItemMeasure
            // 
            this.repositoryItemMeasure.AutoHeight = false;
            this.repositoryItemMeasure.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMeasure.DisplayMember = "Name";
            this.repositoryItemMeasure.Name = "repositoryItemMeasure";
            this.repositoryItemMeasure.NullText = "";
            this.repositoryItemMeasure.ValueMember = "Code";
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dv, "Check", true));
            this.checkBox1.Location = new System.Drawing.Point(194, 356);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(111, 20);
            this.checkBox1.TabIndex = 46;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.Visible = false;
            // 
            // dv
            // 
            this.dv.Table = this.dsInventory1.RepairInformation;
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "Name";
            this.cmbType.DropDownWidth = 250;
            this.cmbType.ForeColor = System.Drawing.Color.Blue;
            this.cmbType.Location = new System.Drawing.Point(19, 356);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(163, 26);
            this.cmbType.TabIndex = 0;
            this.cmbType.TabStop = false;
            this.cmbType.ValueMember = "Code";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lookUpCustomer);
            this.groupBox1.Controls.Add(this.txtDescrip);
            this.groupBox1.Controls.Add(this.cmbTech);
            this.groupBox1.Controls.Add(this.Label16);
            this.groupBox1.Controls.Add(this.Label15);
            this.groupBox1.Controls.Add(this.chkAssignment);
            this.groupBox1.Controls.Add(this.dtpDate);
            this.groupBox1.Controls.Add(this.Label5);
            this.groupBox1.Controls.Add(this.Label9);
            this.groupBox1.Controls.Add(this.Label10);
            this.groupBox1.Controls.Add(this.cmbCode);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(19, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lookUpCustomer
            // 
            this.lookUpCustomer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.dv, "CustomerCode", true));
            this.lookUpCustomer.EnterMoveNextControl = true;
            this.lookUpCustomer.Location = new System.Drawing.Point(437, 24);
            this.lookUpCustomer.MinimumSize = new System.Drawing.Size(0, 24);
            this.lookUpCustomer.Name = "lookUpCustomer";
            this.lookUpCustomer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpCustomer.Properties.AutoHeight = false;
            this.lookUpCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpCustomer.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lookUpCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerCode", "CustomerCode", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CustomerName", "CustomerName", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.lookUpCustomer.Properties.DataSource = this.dvCustomerLookup;
            this.lookUpCustomer.Properties.DisplayMember = "CustomerName";
            this.lookUpCustomer.Properties.DropDownRows = 10;
            this.lookUpCustomer.Properties.NullText = "";
            this.lookUpCustomer.Properties.PopupWidth = 450;
            this.lookUpCustomer.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.lookUpCustomer.Properties.ShowFooter = false;
            this.lookUpCustomer.Properties.SortColumnIndex = 1;
            this.lookUpCustomer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpCustomer.Properties.ValueMember = "CustomerCode";
            this.lookUpCustomer.Size = new System.Drawing.Size(197, 24);
            this.lookUpCustomer.TabIndex = 2;
            this.lookUpCustomer.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lookUpCustomer_Closed);
            this.lookUpCustomer.EditValueChanged += new System.EventHandler(this.lookUpCustomer_EditValueChanged);
            // 
            // txtDescrip
            // 
            this.txtDescrip.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dv, "Description", true));
            this.txtDescrip.Location = new System.Drawing.Point(129, 82);
            this.txtDescrip.Name = "txtDescrip";
            this.txtDescrip.Size = new System.Drawing.Size(396, 26);
            this.txtDescrip.TabIndex = 7;
            this.txtDescrip.Text = "txtDescrip";
            this.txtDescrip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescrip_KeyDown);
            this.txtDescrip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescrip_KeyPress);
            // 
            // cmbTech
            // 
            this.cmbTech.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dv, "Employee", true));
            this.cmbTech.DisplayMember = "Name";
            this.cmbTech.Location = new System.Drawing.Point(437, 52);
            this.cmbTech.Name = "cmbTech";
            this.cmbTech.Size = new System.Drawing.Size(197, 26);
            this.cmbTech.TabIndex = 3;
            this.cmbTech.ValueMember = "Code";
            this.cmbTech.SelectedIndexChanged += new System.EventHandler(this.Control_ValueChanged);
            this.cmbTech.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTech_KeyDown);
            this.cmbTech.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbTech.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(314, 23);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(118, 20);
            this.Label16.TabIndex = 33;
            this.Label16.Text = "Label16";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label15
            // 
            this.Label15.Location = new System.Drawing.Point(6, 81);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(118, 20);
            this.Label15.TabIndex = 15;
            this.Label15.Text = "Label15";
            this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkAssignment
            // 
            this.chkAssignment.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dv, "Check", true));
            this.chkAssignment.ForeColor = System.Drawing.Color.Red;
            this.chkAssignment.Location = new System.Drawing.Point(541, 83);
            this.chkAssignment.Name = "chkAssignment";
            this.chkAssignment.Size = new System.Drawing.Size(103, 20);
            this.chkAssignment.TabIndex = 10;
            this.chkAssignment.TabStop = false;
            this.chkAssignment.Text = "chkAssignment";
            this.chkAssignment.CheckedChanged += new System.EventHandler(this.chkAssignment_CheckedChanged);
            this.chkAssignment.Enter += new System.EventHandler(this.chkAssignment_Enter);
            this.chkAssignment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkAssignment_KeyPress);
            this.chkAssignment.Leave += new System.EventHandler(this.chkAssignment_Leave);
            this.chkAssignment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkAssignment_MouseDown);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(129, 52);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(163, 26);
            this.dtpDate.TabIndex = 1;
            this.dtpDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpDate.ValueChanged += new System.EventHandler(this.Control_ValueChanged);
            this.dtpDate.DropDown += new System.EventHandler(this.dtpDate_DropDown);
            this.dtpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpDate_KeyDown);
            this.dtpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.dtpDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(314, 51);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(118, 20);
            this.Label5.TabIndex = 7;
            this.Label5.Text = "Label5";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(6, 52);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(118, 20);
            this.Label9.TabIndex = 5;
            this.Label9.Text = "Label9";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(6, 22);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(118, 20);
            this.Label10.TabIndex = 4;
            this.Label10.Text = "Label10";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCode
            // 
            this.cmbCode.DataSource = this.dv;
            this.cmbCode.DisplayMember = "RepairNo";
            this.cmbCode.Location = new System.Drawing.Point(129, 23);
            this.cmbCode.MaxLength = 15;
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new System.Drawing.Size(163, 26);
            this.cmbCode.TabIndex = 0;
            this.cmbCode.ValueMember = "RepairNo";
            this.cmbCode.SelectedIndexChanged += new System.EventHandler(this.cmbCode_SelectedIndexChanged);
            this.cmbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCode_KeyPress);
            this.cmbCode.Validating += new System.ComponentModel.CancelEventHandler(this.cmbCode_Validating);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage2.Controls.Add(this.splitContainerControl1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(695, 399);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage2_Paint);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpTo);
            this.splitContainerControl1.Panel1.Controls.Add(this.Label1);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpFrom);
            this.splitContainerControl1.Panel1.Controls.Add(this.Label2);
            this.splitContainerControl1.Panel1.Controls.Add(this.Button1);
            this.splitContainerControl1.Panel1.Text = "Condition";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Text = "Report Treeview";
            this.splitContainerControl1.Size = new System.Drawing.Size(695, 397);
            this.splitContainerControl1.SplitterPosition = 44;
            this.splitContainerControl1.TabIndex = 17;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(429, 10);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(176, 26);
            this.dtpTo.TabIndex = 2;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Location = new System.Drawing.Point(309, 10);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(116, 20);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Label1";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(130, 9);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(176, 26);
            this.dtpFrom.TabIndex = 1;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point(7, 10);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(118, 20);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "Label2";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Button1
            // 
            this.Button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Button1.Image = ((System.Drawing.Image)(resources.GetObject("Button1.Image")));
            this.Button1.Location = new System.Drawing.Point(617, 10);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(29, 22);
            this.Button1.TabIndex = 12;
            this.Button1.UseVisualStyleBackColor = false;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvMisc
            // 
            this.dvMisc.AllowDelete = false;
            this.dvMisc.AllowEdit = false;
            this.dvMisc.AllowNew = false;
            this.dvMisc.RowFilter = "Inactive <> 1";
            this.dvMisc.Sort = "Code";
            this.dvMisc.Table = this.dsCommon1.MiscTable;
            // 
            // dvReportHeader
            // 
            this.dvReportHeader.Table = this.dsInventoryR1.RepairInformationR;
            // 
            // dsInventoryR1
            // 
            this.dsInventoryR1.DataSetName = "dsInventoryR";
            this.dsInventoryR1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvCustomer
            // 
            this.dvCustomer.Sort = "CustomerCode";
            this.dvCustomer.Table = this.dsCommon1.Customer;
            // 
            // dvReportDetail
            // 
            this.dvReportDetail.Table = this.dsInventoryR1.RepairDetailR;
            // 
            // dvCustomerLookup
            // 
            this.dvCustomerLookup.Table = this.dsCommon1.Customer;
            // 
            // FrmRepairSC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(703, 428);
            this.Controls.Add(this.TabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "Service Call.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRepairSC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "IV050";
            this.Text = "Service Calls";
            this.Activated += new System.EventHandler(this.FrmRepairSC_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmRepairSC_Closing);
            this.Load += new System.EventHandler(this.FrmRepairSC_Load);
            this.Shown += new System.EventHandler(this.FrmRepairSC_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmRepairSC_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmRepairSC_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmRepairSC_Activated);
            this.Move += new System.EventHandler(this.FrmRepairSC_Move);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRepairList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvRD)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.accPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMeasure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dv)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCustomer.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvReportDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomerLookup)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs the start-up steps in order. It fills the report, customer, unit and employee
        /// lists, prepares every command, and loads the records through cmdLoadRepair. It then adds
        /// the extra customer row, shows the first record and restores the saved window and grid
        /// layouts.
        /// </summary>
        private void FrmRepairSC_Load(System.Object sender, System.EventArgs e)
        {
            //--- set combo data ---
            gp.SetComboBoxRep("RepairSC", alReport);
            pszReportType = "RepairSC";
            // Shallow copy kept so RefreshReportList has a second list to bind while alReport is
            // rebuilt.
            alReportBak = (ArrayList)alReport.Clone();
            cmbType.DataSource = alReport;

            // Only cmdSelect and cmdDelete get their connection here. SetCommands attaches every
            // other command.
            cmdSelect.Connection = FrmMain.ConnectionStd;
            cmdDelete.Connection = FrmMain.ConnectionStd;
            FrmSplash.piProgress = 30;
            frmSplash.Refresh();

            FrmMain.SetGridViewFont(gridView1);
            FrmMain.SetGridViewFont(gridView2);
            FrmMain.SetGridViewFont(gridViewItems);

            gp.SetComboBoxData("Customer", alCustomer);
            FrmMain.SetComboBoxData("UOM", alMeasure);

            alCustomerLookup = (ArrayList)alCustomer.Clone();

            // Must run before cmdLoadRepair executes below, because that command gets its SQL text
            // and connection there.
            SetCommands();

            cmdSelect.CommandText = "SELECT Employee_Id, Employee_Name FROM Employee ORDER BY Employee_Id";
            // The report date range on the second tab starts from the values GetPeriodSE returns.
            GetPeriodSE GPSE = new LorveNia.GetPeriodSE();
            GPSE.Process("L0002");
            dtpFrom.Value = GPSE.StartDate;
            GPSE.Process("L0001");
            dtpTo.Value = GPSE.EndDate;

            dtpDate.Value = DateTime.Now.Date;

            FrmSplash.piProgress = 40;
            frmSplash.Refresh();

            //--- conn check ---
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            //--- get employee ---
            dr = cmdSelect.ExecuteReader();
            // Each employee row becomes a MiscTable of trimmed id and name. A row that fails to
            // convert is skipped instead of stopping the load.
            while ((dr.Read()))
            {
                try
                {
                    alEmployee.Add(new LorveNia.MiscTable(dr[0].ToString().Trim(), dr[1].ToString().Trim()));
                }
                catch { }
            }
            dr.Close();
            cmbTech.DataSource = alEmployee;
            // Separate list object for the grid's employee column, so the grid editor and cmbTech
            // do not share one list.
            alEmployeeLookup = (ArrayList)alEmployee.Clone();

            //--- gridview datasource
            repositoryItemCustomer.DataSource = alCustomerLookup;
            repositoryItemEmployee.DataSource = alEmployeeLookup;
            repositoryItemMeasure.DataSource = alMeasure;

            FrmSplash.piProgress = 70;
            frmSplash.Refresh();

            FrmSplash.piProgress = 80;
            frmSplash.Refresh();

            //--- get lookup table ---
            cmdSelect.CommandText = "SELECT * FROM [Customer] WHERE Inactive <> " + FrmMain.pszFalse + " ORDER BY [Code] ";
            // Customer and record loads swallow errors, leaving the affected table empty instead
            // of stopping the form from opening.
            try { dsCommon1.Customer.Load(cmdSelect.ExecuteReader()); }
            catch { }
            // Fills dv with only the records that cmdLoadRepair selects, those whose Check equals
            // FrmMain.pszFalse. A record saved with chkAssignment ticked drops out of dv and shows
            // only on the second tab.
            try { dsInventory1.RepairInformation.Load(cmdLoadRepair.ExecuteReader()); }
            catch { }

            // The connection stays closed between operations. LoadDetail, RecordSave and the other
            // database methods reopen it when they find it closed.
            FrmMain.ConnectionStd.Close();

            // manual add row //
            BindingContext[dvCustomerLookup].AddNew();
            // Adds a row whose CustomerCode is an empty string and whose name is a localized word.
            // Because the view shares dsCommon1.Customer, dvCustomer sees the row too.
            dvCustomerLookup[BindingContext[dvCustomerLookup].Position]["CustomerCode"] = string.Empty;
            dvCustomerLookup[BindingContext[dvCustomerLookup].Position]["CustomerName"] = FrmMain.GetWord("32446");
            dvCustomerLookup[BindingContext[dvCustomerLookup].Position].EndEdit();

            frmSplash.Refresh();

            Cursor.Current = Cursors.Default;

            // Details load on navigation from now on. The line grid stays disabled until at least
            // one record exists.
            blnLoadDetail = true;
            FunGridControlStatus(false);

            gridControl2.DataSource = dvRD;
            if (dv.Count > 0)
            {
                FunGridControlStatus(true);
                // Setting the index moves dv's position, but LoadDetail is also called directly so
                // the first record's lines appear even when the position was already 0 and no
                // PositionChanged fires.
                cmbCode.SelectedIndex = 0;
                LoadDetail(cmbCode.Text);
            }

            accPanel1.BringToFront();

            SelectLastReport();

            FrmSplash.piProgress = 100;
            frmSplash.Refresh();
            clBackColor = this.BackColor;
            clClearColor = checkBox1.BackColor;
            // Viewing-mode toolbar: everything is enabled except save, edit and restore, and print
            // is included.
            _RefreshToolbarText = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;

            FunRefreshToolbar(_RefreshToolbarText);

            frmSplash.Dispose();

            cmbCode.Select();

            // Subscribed only now, so size changes during construction and layout restore do not
            // run the resize logic before the controls and lists are ready.
            SizeChanged += new EventHandler(FrmRepairSC_SizeChanged);

            gp.GetFormState(this);
            // Captures the default grid layouts first, then applies the layouts saved in the
            // registry.
            FunGridLayOut(false);

            if ((FrmMain.pbIsMaximized))
            {
                // A form opened maximized raises no later SizeChanged, so the controls are laid
                // out once here.
                FrmRepairSC_SizeChanged(this, new EventArgs());
            }

            // From here on a maximized move can suppress FrmRepairSC_SizeChanged, until Closing
            // sets this back to true.
            blnAllowResize = false;

            ShowRecordCount();
        }

        /// <summary>
        /// Sets every caption and tooltip from FrmMain.GetWord, keyed by word ids. List-tab columns
        /// reuse the captions of the matching edit-tab labels and columns, so both tabs read the
        /// same. It ends by passing the reference size to gp.ControlsSizeSave.
        /// </summary>
        public void LoadLabel()
        {
            Label10.Text = FrmMain.GetWord("32180");
            Label9.Text = FrmMain.GetWord("32026");
            Label16.Text = FrmMain.GetWord("32616");
            Label5.Text = FrmMain.GetWord("2842");
            Label15.Text = FrmMain.GetWord("32191");
            Label2.Text = FrmMain.GetWord("33208");
            Label1.Text = FrmMain.GetWord("29255");
            TabPage1.Text = FrmMain.GetWord("1298");
            tabPage2.Text = FrmMain.GetWord("14625");
            checkBox1.Text = FrmMain.GetWord("20891");
            chkAssignment.Text = FrmMain.GetWord("32625");
            toolTip1.SetToolTip(checkBox1, FrmMain.GetWord("32048"));
            toolTip1.SetToolTip(chkAssignment, FrmMain.GetWord("32186"));
            toolTip1.SetToolTip(cmbType, FrmMain.GetWord("32956"));
            colItemCode.Caption = FrmMain.GetWord("32038");
            colName.Caption = FrmMain.GetWord("32572");
            colRemark.Caption = FrmMain.GetWord("32569");
            colQty.Caption = FrmMain.GetWord("32346");
            colPrice.Caption = FrmMain.GetWord("32387");
            colAmount.Caption = FrmMain.GetWord("32437");
            colMeasure.Caption = FrmMain.GetWord("32453");
            colCode.Caption = Label10.Text;
            colCustomer.Caption = Label16.Text;
            colDate.Caption = Label9.Text;
            colDescription.Caption = Label15.Text;
            colEmployee.Caption = Label5.Text;
            colListItemCode.Caption = colName.Caption;
            colListName.Caption = colRemark.Caption;
            colListQty.Caption = colQty.Caption;
            colListPrice.Caption = colPrice.Caption;
            colListAmount.Caption = colAmount.Caption;
            colListLastDone.Caption = FrmMain.GetWord("32178");
            colListRemark.Caption = colRemark.Caption;
            colListNextDue.Caption = FrmMain.GetWord("32175");
            lookUpCustomer.Properties.Columns[0].Caption = FrmMain.GetWord("24818");
            lookUpCustomer.Properties.Columns[1].Caption = FrmMain.GetWord("32183");

            lookUpCustomer.Properties.AppearanceDropDown.Font = FrmMain.pfFont;

            gp.ControlsSizeSave(this, iFormWidth, iFormHeight);
        }

        /// <summary>
        /// Also wired to Enter. Reapplies the toolbar for the selected tab, and re-runs the sizing
        /// skipped while a maximized window was moved once the form is no longer maximized. It
        /// shows TabControl1 again in case a resize left it hidden.
        /// </summary>
        private void FrmRepairSC_Activated(object sender, System.EventArgs e)
        {
            TabControl1_Click(sender, e);

            if (blnMaximizedMoved && !FrmMain.pbIsMaximized)
            {
                blnMaximizedMoved = false;
                FrmRepairSC_SizeChanged(sender, e);
            }

            if (TabControl1.Visible == false)
            {
                TabControl1.Visible = true;
            }
        }

        /// <summary>
        /// Attaches the shared connection and builds the parameterized commands once. ODBC binds
        /// '?' markers by position, so parameters must be added in the order their markers appear
        /// in the SQL, and the names only serve to look the parameters up later.
        /// </summary>
        private void SetCommands()
        {
            cmdUpdateDetail.Connection = FrmMain.ConnectionStd;
            cmdUncheckDetail.Connection = FrmMain.ConnectionStd;
            cmdLoadDetail.Connection = FrmMain.ConnectionStd;
            cmdLoadRepair.Connection = FrmMain.ConnectionStd;
            cmdLoadEquipment.Connection = FrmMain.ConnectionStd;
            cmdGetAutoNum.Connection = FrmMain.ConnectionStd;
            cmdInsert.Connection = FrmMain.ConnectionStd;
            cmdUpdate.Connection = FrmMain.ConnectionStd;
            cmdReportDetail.Connection = FrmMain.ConnectionStd;
            cmdReportHeader.Connection = FrmMain.ConnectionStd;

            // Combining RepairNo with the exact timestamp written by the insert picks out the row
            // that this save created.
            cmdGetAutoNum.CommandText = "SELECT AutoNum FROM RepairInformation WHERE RepairNo = ? AND TimeStamp = ?";
            cmdGetAutoNum.Parameters.Add("RepairNo", OdbcType.NVarChar, 15);
            cmdGetAutoNum.Parameters.Add("TimeStamp", OdbcType.DateTime);

            cmdLoadDetail.CommandText = "SELECT * FROM RepairDetail WHERE RepairNo = ? ORDER BY AutoNum";
            cmdLoadDetail.Parameters.Add("RepairNo", OdbcType.NVarChar, 15);

            // Only records whose Check equals FrmMain.pszFalse are loaded for editing.
            cmdLoadRepair.CommandText = "SELECT * FROM RepairInformation WHERE [Check] = " + FrmMain.pszFalse + " ORDER BY RepairNo";

            // Equipment rows for one customer where both Inactive and Remark equal
            // FrmMain.pszFalse. LoadCustomerEquipment loads them into the RepairDetail table as
            // the new record's lines.
            cmdLoadEquipment.CommandText = string.Concat(new string[] {
                "SELECT * FROM Equipment WHERE Inactive = ",
                FrmMain.pszFalse,
                " AND Remark = ",
                FrmMain.pszFalse,
                " AND CustomerCode = ? ORDER BY ItemCode" });
            cmdLoadEquipment.Parameters.Add("CustomerCode", OdbcType.NVarChar, 13);

            cmdUpdateDetail.CommandText = "UPDATE RepairDetail SET UpdatedBy = ?, Amount = ?, Name = ?, DetailDate = ?, RepairNo = ?, Qty = ?, Price = ?, [Check] = ?, TimeStamp = ? WHERE AutoNum = ?";
            cmdUpdateDetail.Parameters.Add("UpdatedBy", OdbcType.NVarChar, 10);
            cmdUpdateDetail.Parameters.Add("Amount", OdbcType.Double);
            cmdUpdateDetail.Parameters.Add("Name", OdbcType.NVarChar, 200);
            cmdUpdateDetail.Parameters.Add("DetailDate", OdbcType.DateTime, 0);
            cmdUpdateDetail.Parameters.Add("RepairNo", OdbcType.NVarChar, 15);
            cmdUpdateDetail.Parameters.Add("Qty", OdbcType.Double);
            cmdUpdateDetail.Parameters.Add("Price", OdbcType.Double);
            cmdUpdateDetail.Parameters.Add("Check", OdbcType.Bit);
            cmdUpdateDetail.Parameters.Add("TimeStamp", OdbcType.DateTime);
            cmdUpdateDetail.Parameters.Add("AutoNum", OdbcType.Int);

            cmdUncheckDetail.CommandText = "UPDATE RepairDetail SET [Check] = ? WHERE AutoNum = ?";
            cmdUncheckDetail.Parameters.Add("Check", OdbcType.Bit);
            cmdUncheckDetail.Parameters.Add("AutoNum", OdbcType.Int);

            // InsertHeader always writes "+" into CheckExt, and only inserts carry that column.
            cmdInsert.CommandText = "INSERT INTO RepairInformation (UpdatedBy, [Check], CustomerCode, Description, [Date], RepairNo, Employee, CheckExt, TimeStamp) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
            cmdInsert.Parameters.Add("UpdatedBy", OdbcType.NVarChar, 10);
            cmdInsert.Parameters.Add("Check", OdbcType.Bit);
            cmdInsert.Parameters.Add("CustomerCode", OdbcType.NVarChar, 13);
            cmdInsert.Parameters.Add("Description", OdbcType.NVarChar, 200);
            cmdInsert.Parameters.Add("Date", OdbcType.DateTime, 0);
            cmdInsert.Parameters.Add("RepairNo", OdbcType.NVarChar, 15);
            cmdInsert.Parameters.Add("Employee", OdbcType.NVarChar, 10);
            cmdInsert.Parameters.Add("CheckExt", OdbcType.NVarChar, 1);
            cmdInsert.Parameters.Add("TimeStamp", OdbcType.DateTime);

            cmdUpdate.CommandText = "UPDATE RepairInformation SET UpdatedBy = ?, [Check] = ?, CustomerCode = ?, Description = ?, [Date] = ?, RepairNo = ?, Employee = ?, TimeStamp = ? WHERE AutoNum = ?";
            cmdUpdate.Parameters.Add("UpdatedBy", OdbcType.NVarChar, 10);
            cmdUpdate.Parameters.Add("Check", OdbcType.Bit);
            cmdUpdate.Parameters.Add("CustomerCode", OdbcType.NVarChar, 13);
            cmdUpdate.Parameters.Add("Description", OdbcType.NVarChar, 200);
            cmdUpdate.Parameters.Add("Date", OdbcType.DateTime, 0);
            cmdUpdate.Parameters.Add("RepairNo", OdbcType.NVarChar, 15);
            cmdUpdate.Parameters.Add("Employee", OdbcType.NVarChar, 10);
            cmdUpdate.Parameters.Add("TimeStamp", OdbcType.DateTime);
            cmdUpdate.Parameters.Add("AutoNum", OdbcType.Int);

            // The line query joins the header so it applies the same Check and date filter as
            // cmdReportHeader below.
            cmdReportDetail.CommandText = "SELECT d.* FROM RepairDetail d INNER JOIN RepairInformation h ON d.RepairNo = h.RepairNo WHERE h.[Check] <> " + FrmMain.pszFalse + " AND h.[Date] >= ? AND h.[Date] < ?";
            cmdReportDetail.Parameters.Add("DateFrom", OdbcType.DateTime, 0);
            cmdReportDetail.Parameters.Add("DateTo", OdbcType.DateTime, 0);

            // Header rows whose Check differs from FrmMain.pszFalse, with Date in the half-open
            // range from DateFrom up to but excluding DateTo.
            cmdReportHeader.CommandText = "SELECT * FROM RepairInformation WHERE [Check] <> " + FrmMain.pszFalse + " AND [Date] >= ? AND [Date] < ? ORDER BY RepairNo";
            cmdReportHeader.Parameters.Add("DateFrom", OdbcType.DateTime, 0);
            cmdReportHeader.Parameters.Add("DateTo", OdbcType.DateTime, 0);
        }

        /// <summary>
        /// Receives toolbar commands: the parent changes this form's BackColor, and
        /// FrmMain.pToolBar names the command. The first event after arming only sets the flag. The
        /// next one clears it, restores clBackColor and runs the command.
        /// </summary>
        private void FrmRepairSC_BackColorChanged(object sender, System.EventArgs e)
        {
            if (!blnBackColorSet)
            {
                blnBackColorSet = true;
                return;
            }

            blnBackColorSet = false;
            blnIsDateTimePicker = false;
            // If this assignment changes the color, it raises this event again. The nested call
            // finds the flag false, sets it back to true and returns, so each outside change runs
            // one command.
            BackColor = clBackColor;
            switch (FrmMain.pToolBar)
            {
                // Navigation first lets CheckSaveChanges save or discard pending changes. The new
                // position then reloads the lines through dv_PositionChanged. CurrencyManager
                // clamps positions outside 0..Count-1, so moving past either end stays on the end
                // record.
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    CheckSaveChanges();
                    BindingContext[dv].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    CheckSaveChanges();
                    BindingContext[dv].Position = BindingContext[dv].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    CheckSaveChanges();
                    BindingContext[dv].Position = BindingContext[dv].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    CheckSaveChanges();
                    BindingContext[dv].Position = BindingContext[dv].Count - 1;
                    break;
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    CheckSaveChanges();
                    try
                    {
                        // Commits any line cell still being edited. If that throws, the message is
                        // shown and no new record is started.
                        BindingContext[dvRD].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    RecordAdd();
                    ShowRecordCount();
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    blnIsPending = false;
                    RecordRestore();
                    ShowRecordCount();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    //--- unfocused ---
                    if ((string.IsNullOrEmpty(cmbCode.Text)))
                    {
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    RecordSave();
                    Cursor.Current = Cursors.Default;
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The prompt follows the same test RecordDelete uses: with focus in cmbCode
                    // the whole record is deleted, otherwise a line.
                    if ((cmbCode.Focused))
                    {
                        iResult = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    }
                    else
                    {
                        iResult = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    }
                    if ((iResult == System.Windows.Forms.DialogResult.Yes))
                    {
                        RecordDelete();
                    }
                    ShowRecordCount();
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    blnIsPrint = true;
                    // On the list tab the grid itself is printed. On the edit tab a report is
                    // built for the current record, and only if one exists.
                    if ((TabControl1.SelectedIndex == 1))
                    {
                        gridControl1.Print();
                    }
                    else if ((dv.Count > 0))
                    {
                        FunPreviewPrint();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    blnIsPrint = false;
                    if ((TabControl1.SelectedIndex == 1))
                    {
                        gridControl1.ShowPrintPreview();
                    }
                    else if ((dv.Count > 0))
                    {
                        FunPreviewPrint();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Report design needs the edit tab and a selected report type.
                    if (((TabControl1.SelectedIndex != 0) || (cmbType.SelectedIndex == -1)))
                    {
                        return;
                    }
                    FunReportDesigner();
                    break;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if ((TabControl1.SelectedIndex != 0))
                    {
                        return;
                    }
                    // The last remaining report type cannot be deleted.
                    if (cmbType.Items.Count > 1)
                    {
                        iResult = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if ((iResult == DialogResult.Yes))
                        {
                            gp.DeleteReport(alReport, alReportBak, cmbType);
                        }
                    }
                    break;
                case LorveNiaEnum.TableMovementText.RecordEdit:
                case LorveNiaEnum.TableMovementText.RecurringSave:
                case LorveNiaEnum.TableMovementText.RecurringUse:
                case LorveNiaEnum.TableMovementText.Clear:
                    break;
            }
        }

        /// <summary>
        /// Switches from viewing to edit mode. With no records loaded it offers to add one instead,
        /// and RecordRestore runs if the user declines. It recomputes the total and limits the
        /// toolbar to save, restore and delete.
        /// </summary>
        private void BeginEdit()
        {
            if (dv.Count == 0)
            {
                gp.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                if (gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    RecordAdd();
                }
                else
                {
                    RecordRestore();
                }
                return;
            }

            blnIsTextChanged = false;
            blnIsPending = true;
            blnIsEdit = true;
            CalculateTotal();
            FunRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// All toolbar changes go through gp.RefreshColor with this form and a fixed id.
        /// </summary>
        private void FunRefreshToolbar(LorveNiaEnum.RefreshToolbarText e)
        {
            gp.RefreshColor(this, e, "1825");
        }

        /// <summary>
        /// Sets the parent's color to AliceBlue and back, raising its color-change notifications
        /// while it ends on its original color. If the parent already is AliceBlue, neither
        /// assignment changes anything.
        /// </summary>
        private void RefreshParentColor()
        {
            Color clParent = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = clParent;
        }

        /// <summary>
        /// Saves the window state and grid layouts, then resolves unsaved changes. It sets the
        /// FrmMain flags for the menu and toolbar and nudges the parent through RefreshParentColor
        /// before disposing.
        /// </summary>
        private void FrmRepairSC_Closing(object sender, CancelEventArgs e)
        {
            blnAllowResize = true;
            gp.SaveFormState(this, iFormWidth, iFormHeight);
            FunGridLayOut(true);
            CheckSaveChanges();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsRSC;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            base.Dispose();
        }

        /// <summary>
        /// With blnSave true it writes the three view layouts to the registry under a key built
        /// from the form text and view name. Otherwise it captures the default layouts into the
        /// memory streams and then restores the saved ones.
        /// </summary>
        private void FunGridLayOut(bool blnSave)
        {
            string pszKey = "Software\\LorveNia\\Layout\\" + this.Text;
            if (blnSave)
            {
                gridView2.SaveLayoutToRegistry(pszKey + gridView2.Name);
                gridViewItems.SaveLayoutToRegistry(pszKey + gridViewItems.Name);
                gridView1.SaveLayoutToRegistry(pszKey + gridView1.Name);
                return;
            }

            //------- keep default layout for reset -------
            msLayoutList.Seek(0, SeekOrigin.Begin);
            // Each stream is rewound before writing so a repeat call overwrites the earlier
            // snapshot, and rewound after writing so ResetLayout_Click reads it from the start.
            gridView2.SaveLayoutToStream(msLayoutList);
            msLayoutList.Seek(0, SeekOrigin.Begin);
            msLayoutItems.Seek(0, SeekOrigin.Begin);
            gridViewItems.SaveLayoutToStream(msLayoutItems);
            msLayoutItems.Seek(0, SeekOrigin.Begin);

            // The snapshot above is taken before these restores, so the streams keep the defaults
            // built by InitializeComponent. gridView1 has no snapshot and cannot be reset.
            gridView2.RestoreLayoutFromRegistry(pszKey + gridView2.Name);
            gridViewItems.RestoreLayoutFromRegistry(pszKey + gridViewItems.Name);
            gridView1.RestoreLayoutFromRegistry(pszKey + gridView1.Name);
        }

        /// <summary>
        /// Adds a "Reset Layout" item only to the group panel's context menu of the list grid.
        /// Other menu types are left alone.
        /// </summary>
        private void gridView2_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
            {
                return;
            }
            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
            DevExpress.Utils.Menu.DXMenuItem menuItem = new DevExpress.Utils.Menu.DXMenuItem("Reset Layout", new EventHandler(ResetLayout_Click));
            menuItem.Tag = e.Menu;
            menu.Items.Add(menuItem);
        }

        /// <summary>
        /// Replays the default layouts captured at load. The streams are rewound on both sides of
        /// each read, so the reset can be repeated.
        /// </summary>
        private void ResetLayout_Click(object sender, EventArgs e)
        {
            msLayoutList.Seek(0, SeekOrigin.Begin);
            gridView2.RestoreLayoutFromStream(msLayoutList);
            msLayoutList.Seek(0, SeekOrigin.Begin);
            msLayoutItems.Seek(0, SeekOrigin.Begin);
            gridViewItems.RestoreLayoutFromStream(msLayoutItems);
            msLayoutItems.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Picks the toolbar for the selected tab: print only on the list tab, and on the edit tab
        /// the editing or viewing set. It then refreshes the record count in the main status bar.
        /// </summary>
        private void TabControl1_Click(object sender, EventArgs e)
        {
            switch (TabControl1.SelectedIndex)
            {
                case 0:
                    if (blnIsNew | blnIsEdit)
                    {
                        FunRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        FunRefreshToolbar(_RefreshToolbarText);
                    }
                    break;
                case 1:
                    FunRefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnly);
                    break;
            }
            ShowRecordCount();
        }

        /// <summary>
        /// Shows the record count of dv on the edit tab and of dvRepairList on the list tab,
        /// formatted with FrmMain.pszNumberF.
        /// </summary>
        private void ShowRecordCount()
        {
            switch (TabControl1.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dv.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvRepairList.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        private void dv_PositionChanged(object sender, EventArgs e)
        {
            // Skipped while adding, so creating the blank row does not load lines, and skipped
            // when dv is empty.
            if (blnLoadDetail & dv.Count > 0)
            {
                LoadDetail(dv[BindingContext[dv].Position]["RepairNo"].ToString().Trim());
            }
        }

        /// <summary>
        /// Enter moves to the next control, through ProcessTabKey in add or edit mode and a sent
        /// Tab key while viewing. In add mode, once a code has been accepted into pszOldCode, every
        /// other key is refused with a message.
        /// </summary>
        private void cmbCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (blnIsNew || blnIsEdit)
                {
                    this.ProcessTabKey(true);
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
                return;
            }

            if (blnIsNew)
            {
                if ((!string.IsNullOrEmpty(pszOldCode)))
                {
                    gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Changing the selected record while changes are pending asks whether to save them first.
        /// </summary>
        private void cmbCode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if ((blnIsEdit | blnIsNew) && blnIsPending)
            {
                CheckSaveChanges();
            }
        }

        /// <summary>
        /// Checks the code typed for a new record when cmbCode loses focus. An empty code is
        /// refused. A taken code is replaced by the next number from gp.AddNumber, which is written
        /// into the new row and clears pszOldCode. A free code is written with the current employee
        /// and stored as the last number used.
        /// </summary>
        private void CheckExistingCode()
        {
            string pszCode = cmbCode.Text.Trim();
            if (string.IsNullOrEmpty(pszCode))
            {
                gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Code_can_not_be_empty);
                cmbCode.Select();
                return;
            }

            if (gp.CheckExisting(41, pszCode))
            {
                gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                cmbCode.Select();
                pszNewCode = gp.AddNumber(pszNewCode);
                // The new number goes into the row itself, and the position moves back to it so
                // the bound cmbCode shows it.
                dv[iNewRow]["RepairNo"] = pszNewCode;
                BindingContext[dv].Position = iNewRow;
                pszOldCode = string.Empty;
                return;
            }

            // A code accepted once is not written again.
            if (!string.IsNullOrEmpty(pszOldCode))
            {
                return;
            }
            pszOldCode = pszCode;
            drv = (DataRowView)BindingContext[dv].Current;
            drv.BeginEdit();
            drv["RepairNo"] = pszCode;
            drv["Employee"] = FrmMain.psEmployee_id;
            drv.EndEdit();
            gp.SaveLastNumber("RSC", pszCode);
            blnIsCodeChecked = true;
        }

        /// <summary>
        /// Rechecks a new code at save time, because another user may have taken it since it was
        /// typed. It returns false and clears pszOldCode when the code exists. Unlike
        /// CheckExistingCode, it writes only RepairNo and leaves Employee as it is.
        /// </summary>
        private bool ValidateNewCode()
        {
            string pszCode = cmbCode.Text.Trim();
            if (gp.CheckExisting(41, pszCode))
            {
                gp.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                cmbCode.Select();
                pszOldCode = string.Empty;
                return false;
            }

            if (string.IsNullOrEmpty(pszOldCode))
            {
                pszOldCode = pszCode;
                drv = (DataRowView)BindingContext[dv].Current;
                drv.BeginEdit();
                drv["RepairNo"] = pszCode;
                drv.EndEdit();
                gp.SaveLastNumber("RSC", pszCode);
            }
            return true;
        }

        /// <summary>
        /// Runs the code check once per new record. RecordAdd and a successful check set
        /// blnIsCodeChecked to stop repeats.
        /// </summary>
        private void cmbCode_Validating(object sender, CancelEventArgs e)
        {
            if (blnIsNew && !blnIsCodeChecked)
            {
                CheckExistingCode();
            }
        }

        /// <summary>
        /// The first printable key typed while viewing starts editing. Enter and Escape (char 27)
        /// do not.
        /// </summary>
        private void txtDescrip_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (blnIsNew || blnIsEdit)
            {
                return;
            }
            if (e.KeyChar == '\r' || e.KeyChar == (char)27)
            {
                return;
            }
            BeginEdit();
            blnIsTextChanged = true;
        }

        private void txtDescrip_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete raises KeyDown but not KeyPress, so it starts editing here instead.
            bool blnIsViewing = !blnIsNew && !blnIsEdit;
            if (blnIsViewing & e.KeyCode == Keys.Delete)
            {
                BeginEdit();
                blnIsTextChanged = true;
                return;
            }

            // Enter and Down move to the next control, and Up moves to the previous one.
            if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Return))
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Shared by cmbTech and dtpDate. It uses the same rule as txtDescrip_KeyPress.
        /// </summary>
        private void Control_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (blnIsNew || blnIsEdit)
            {
                return;
            }
            if (e.KeyChar == '\r' || e.KeyChar == (char)27)
            {
                return;
            }
            BeginEdit();
            blnIsTextChanged = true;
        }

        /// <summary>
        /// Enter moves on with a sent Tab. Any key marks user input, so the selection change that
        /// follows may start editing.
        /// </summary>
        private void cmbTech_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            blnIsDateTimePicker = true;
        }

        /// <summary>
        /// Shared by dtpDate and cmbTech. Value changes start editing only in viewing mode and only
        /// after user input has set blnIsDateTimePicker.
        /// </summary>
        private void Control_ValueChanged(object sender, System.EventArgs e)
        {
            if (!blnIsNew && !blnIsEdit && blnIsDateTimePicker)
            {
                BeginEdit();
                blnIsTextChanged = true;
            }
        }

        private void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.blnIsDateTimePicker = true;
        }

        /// <summary>
        /// Up and Down change the date, so they start editing while viewing. Enter only moves on.
        /// </summary>
        private void dtpDate_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!blnIsNew && !blnIsEdit)
                {
                    BeginEdit();
                    blnIsTextChanged = true;
                }
            }

            blnIsDateTimePicker = true;
        }

        private void dtpDate_DropDown(object sender, System.EventArgs e)
        {
            this.blnIsDateTimePicker = true;
        }

        /// <summary>
        /// Enter moves on. Every key marks user input for chkAssignment_CheckedChanged.
        /// </summary>
        private void chkAssignment_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r'))
            {
                this.ProcessTabKey(true);
            }

            blnIsCheckBox = true;
        }

        private void chkAssignment_MouseDown(object sender, MouseEventArgs e)
        {
            blnIsCheckBox = true;
        }

        /// <summary>
        /// blnIsTextChanged is set on every change, including ones the binding makes. Editing
        /// starts and the total is recomputed only after user input on the box.
        /// </summary>
        private void chkAssignment_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!blnIsNew && !blnIsEdit && blnIsCheckBox)
            {
                BeginEdit();
            }
            blnIsTextChanged = true;

            if (blnIsCheckBox)
            {
                CalculateTotal();
            }
        }

        /// <summary>
        /// Highlights the box while it has focus. chkAssignment_Leave restores clClearColor.
        /// </summary>
        private void chkAssignment_Enter(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox curCheckBox = (System.Windows.Forms.CheckBox)sender;
            curCheckBox.BackColor = System.Drawing.Color.AntiqueWhite;
        }

        private void chkAssignment_Leave(object sender, EventArgs e)
        {
            CheckBox curCheckBox = (CheckBox)sender;
            curCheckBox.BackColor = clClearColor;
        }

        #endregion "Load"

        #region "Grid"

        /// <summary>
        /// Ticking a line while viewing starts editing, and the tick itself marks the changes.
        /// </summary>
        private void repositoryItemCheck_EditValueChanged(object sender, System.EventArgs e)
        {
            if (blnIsNew || blnIsEdit)
            {
                return;
            }
            BeginEdit();
            blnIsTextChanged = true;
        }

        /// <summary>
        /// Shared by the Qty and Price cell editors. It starts editing while viewing, and in every
        /// mode flags the cell so its Leave handler recomputes Amount.
        /// </summary>
        private void repositoryItem_EditValueChanged(System.Object sender, System.EventArgs e)
        {
            if (!blnIsNew && !blnIsEdit)
            {
                BeginEdit();
                blnIsTextChanged = true;
            }

            blnGridDataChanged = true;
        }

        /// <summary>
        /// Recomputes the line Amount when the user leaves an edited Qty cell. It reads the editor
        /// value, falling back to the cell's display text, and parses it. Amount is Qty times the
        /// row's Price, rounded to FrmMain.piDecimal places with FrmMain.pMRound: Qty 2.5 at Price
        /// 1.333 gives 3.3325, stored as 3.33 with two decimals. A zero or unparsable Qty sets both
        /// Qty and Amount to zero.
        /// </summary>
        private void repositoryItemQty_Leave(System.Object sender, System.EventArgs e)
        {
            bool blnIsValid = true;
            double dQty = 0;
            double dPrice = 0;
            if (!blnGridDataChanged)
            {
                return;
            }

            string pszValue = "";
            try
            {
                pszValue = gridView1.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(pszValue))
            {
                pszValue = gridView1.GetFocusedRowCellDisplayText(colQty).ToString();
            }
            int iPos = BindingContext[dvRD].Position;
            try
            {
                double.TryParse(pszValue, out dQty);
            }
            catch
            {
                blnIsValid = false;
            }
            try
            {
                dPrice = (double)dvRD[iPos].Row["Price"];
            }
            catch { }

            if (blnIsValid && dQty != 0)
            {
                if (iPos != -1)
                {
                    dvRD[iPos].Row["Qty"] = dQty;
                    // With a zero Price, only Qty is stored and the previous Amount stays.
                    if (dPrice != 0)
                    {
                        dvRD[iPos].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                dvRD[iPos].Row["Qty"] = 0;
                dvRD[iPos].Row["Amount"] = 0;
            }
            dvRD[iPos].EndEdit();
            CalculateTotal();
            blnGridDataChanged = false;
        }

        /// <summary>
        /// Mirror of repositoryItemQty_Leave for Price: it stores the parsed Price and, when Qty is
        /// nonzero, the rounded product as Amount. A zero or unparsable Price sets Amount to zero
        /// but leaves the stored Price unchanged.
        /// </summary>
        private void repositoryItemPrice_Leave(System.Object sender, System.EventArgs e)
        {
            bool blnIsValid = true;
            double dQty = 0;
            double dPrice = 0;
            if (!blnGridDataChanged)
            {
                return;
            }

            string pszValue = "";
            try
            {
                pszValue = gridView1.EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(pszValue))
            {
                pszValue = gridView1.GetFocusedRowCellDisplayText(colPrice).ToString();
            }
            int iPos = BindingContext[dvRD].Position;
            try
            {
                double.TryParse(pszValue, out dPrice);
            }
            catch
            {
                blnIsValid = false;
            }
            try
            {
                dQty = (double)dvRD[iPos].Row["Qty"];
            }
            catch { }

            if (blnIsValid && dPrice != 0)
            {
                if (iPos != -1)
                {
                    dvRD[iPos].Row["Price"] = dPrice;
                    if (dQty != 0)
                    {
                        dvRD[iPos].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                dvRD[iPos].Row["Amount"] = 0;
            }
            dvRD[iPos].EndEdit();
            CalculateTotal();
            blnGridDataChanged = false;
        }

        /// <summary>
        /// Enables or disables the line grid. Load, RecordAdd, RecordRestore, RecordDelete and
        /// RecordSave switch it on and off as records appear and disappear.
        /// </summary>
        private void FunGridControlStatus(bool pobStatus)
        {
            gridControl2.Enabled = pobStatus;
        }

        /// <summary>
        /// Paints the colCheck header as a check box showing blnIsCheckedAll. The default header is
        /// drawn without its inner elements first, and Handled stops the grid from drawing over the
        /// box.
        /// </summary>
        private void gridView1_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == colCheck)
            {
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);

                DrawCheckBox(e.Graphics, e.Bounds, blnIsCheckedAll);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Draws a check box in a rectangle using a view info and painter built from
        /// repositoryItemCheck, so it matches the cells of the column. The caption is emptied
        /// before drawing, and the cache is disposed afterwards.
        /// </summary>
        protected void DrawCheckBox(System.Drawing.Graphics g, System.Drawing.Rectangle r, bool Checked)
        {
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info = repositoryItemCheck.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter = repositoryItemCheck.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
            info.EditValue = Checked;
            info.Bounds = r;
            info.CalcViewInfo(g);
            info.CheckInfo.Caption = string.Empty;
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
            painter.Draw(args);
            repositoryItemCheck.Appearance.DrawString(args.Cache, " ", args.Bounds, System.Drawing.Brushes.Red);
            args.Cache.Dispose();
        }

        /// <summary>
        /// Clicks outside the rows on the colCheck column toggle blnIsCheckedAll and tick or untick
        /// every line. The total is then recomputed, and editing starts if the form was only
        /// viewing.
        /// </summary>
        private void gridView1_Click(object sender, EventArgs e)
        {
            Point P = gridView1.GridControl.PointToClient(Control.MousePosition);

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo H = gridView1.CalcHitInfo(P);

            //--- header click checks or unchecks all rows ---
            if (H.InRow)
            {
                return;
            }
            if (H.Column != colCheck)
            {
                return;
            }

            if (blnIsCheckedAll)
            {
                blnIsCheckedAll = false;
                gridViewChkUnSel();
            }
            else
            {
                blnIsCheckedAll = true;
                gridViewChkSel();
            }
            CalculateTotal();
            if ((blnIsNew | blnIsEdit))
            {
                return;
            }
            BeginEdit();
            blnIsTextChanged = true;
        }

        /// <summary>
        /// Ticks every visible line. EndEdit commits each row so its state becomes Modified and
        /// SaveDetail picks it up.
        /// </summary>
        private void gridViewChkSel()
        {
            for (int i = 0; i < dvRD.Count; i++)
            {
                dvRD[i]["Check"] = true;
                dvRD[i].EndEdit();
            }
        }

        /// <summary>
        /// Unticks every visible line. SaveDetail's second pass then writes them as unchecked.
        /// </summary>
        private void gridViewChkUnSel()
        {
            for (int i = 0; i < dvRD.Count; i++)
            {
                dvRD[i]["Check"] = false;
                dvRD[i].EndEdit();
            }
        }

        /// <summary>
        /// Sums Amount over the rows currently visible in dvRD. A value that cannot be cast to
        /// double, such as DBNull, counts as zero, so Amounts of 10, null and 5.5 give 15.5.
        /// </summary>
        private void CalculateTotal()
        {
            dTotalAmount = 0;
            for (int i = 0; i < dvRD.Count; i++)
            {
                double dAmount = 0;
                try
                {
                    dAmount = (double)dvRD[i]["Amount"];
                }
                catch { }
                if (dAmount != 0)
                {
                    dTotalAmount += dAmount;
                }
            }
        }
        #endregion "Grid"

        #region "Detail"
        /// <summary>
        /// Reloads the lines of the record at dv's position. It resets the user-input flags, takes
        /// the date from the record and refills RepairDetail through cmdLoadDetail. Nothing happens
        /// when there is no position or the code is empty.
        /// </summary>
        private void LoadDetail(string pszCode)
        {
            Cursor.Current = Cursors.WaitCursor;
            blnIsDateTimePicker = false;
            blnIsCheckBox = false;
            blnIsTextChanged = false;

            int iPos = BindingContext[dv].Position;
            if (iPos != -1 && !string.IsNullOrEmpty(pszCode))
            {
                try
                {
                    // A missing or non-date value leaves the picker as it was. Because
                    // blnIsDateTimePicker was just cleared, this assignment does not start
                    // editing.
                    dtpDate.Value = (DateTime)dv[iPos]["Date"];
                }
                catch { }
                try
                {
                    dsInventory1.RepairDetail.Clear();
                }
                catch { }

                cmdLoadDetail.Parameters["RepairNo"].Value = pszCode;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    dsInventory1.RepairDetail.Load(cmdLoadDetail.ExecuteReader());
                }
                catch { }
                FrmMain.ConnectionStd.Close();

                if (BindingContext[dvRD].Count > 0)
                {
                    CalculateTotal();
                    // Accepting the loaded rows marks them Unchanged, so SaveDetail later sends
                    // only the rows the user changed or removed.
                    dvRD.Table.AcceptChanges();
                    dvRD.Sort = "AutoNum";
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Replaces the lines with the customer's equipment rows. When editing an existing record,
        /// its current lines are first unticked in the database, outside any transaction. The
        /// loaded rows are then accepted as Unchanged and sorted by AutoNum.
        /// </summary>
        private void LoadCustomerEquipment(string pszCustomer)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            if (dvRD.Count > 0)
            {
                if (blnIsEdit)
                {
                    cmdUncheckDetail.Parameters["Check"].Value = false;
                    for (int i = 0; i < dvRD.Count; i++)
                    {
                        cmdUncheckDetail.Parameters["AutoNum"].Value = dvRD[i]["AutoNum"];
                        try
                        {
                            cmdUncheckDetail.ExecuteNonQuery();
                        }
                        catch { }
                    }
                }
                dsInventory1.RepairDetail.Clear();
            }

            cmdLoadEquipment.Parameters["CustomerCode"].Value = pszCustomer;
            try
            {
                dsInventory1.RepairDetail.Load(cmdLoadEquipment.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            CalculateTotal();
            dvRD.Table.AcceptChanges();
            dvRD.Sort = "AutoNum";
        }

        /// <summary>
        /// Loads the list tab for the chosen dates. Both dates are cut to midnight, and DateTo
        /// moves one day on, so a To day picked at 15:30 becomes the next day's 00:00 and the whole
        /// To day is included by the queries' "&lt;".
        /// </summary>
        private void LoadReportList()
        {
            DateTime dtFrom = DateTime.Parse(dtpFrom.Value.ToShortDateString());
            DateTime dtTo = DateTime.Parse(dtpTo.Value.ToShortDateString());
            dtTo = dtTo.AddDays(1);
            cmdReportHeader.Parameters["DateFrom"].Value = dtFrom;
            cmdReportHeader.Parameters["DateTo"].Value = dtTo;
            cmdReportDetail.Parameters["DateFrom"].Value = dtFrom;
            cmdReportDetail.Parameters["DateTo"].Value = dtTo;

            try
            {
                if (dsInventory1.RepairDetailR.Rows.Count > 0)
                {
                    dsInventory1.RepairDetailR.Clear();
                }
                if (dsInventory1.RepairInformationR.Rows.Count > 0)
                {
                    dsInventory1.RepairInformationR.Clear();
                }
            }
            catch { }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsInventory1.RepairInformationR.Load(cmdReportHeader.ExecuteReader());
            }
            catch { }
            try
            {
                dsInventory1.RepairDetailR.Load(cmdReportDetail.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Only a change made while the editor has focus reloads equipment, so record navigation
        /// through the binding does not. The load runs before BeginEdit, so a change made while
        /// viewing reaches LoadCustomerEquipment with blnIsEdit still false and skips its database
        /// unticking.
        /// </summary>
        private void lookUpCustomer_EditValueChanged(object sender, EventArgs e)
        {
            if (!lookUpCustomer.EditorContainsFocus)
            {
                return;
            }
            string pszCustomer = Convert.ToString(lookUpCustomer.EditValue);
            LoadCustomerEquipment(pszCustomer);
            if (blnIsNew || blnIsEdit)
            {
                return;
            }
            BeginEdit();
        }

        /// <summary>
        /// Closing the customer drop-down moves focus to the next control.
        /// </summary>
        private void lookUpCustomer_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.ProcessTabKey(true);
        }
        #endregion "Detail"

        #region "ToolBar"
        /// <summary>
        /// Resolves pending changes before navigation, add, close or a selection change. This
        /// happens only when blnIsTextChanged is set and lines exist. In add or edit mode any
        /// answer other than No saves, and No restores. In viewing mode the record is restored
        /// without asking.
        /// </summary>
        private void CheckSaveChanges()
        {
            if (blnIsTextChanged && BindingContext[dvRD].Count != 0)
            {
                if (blnIsNew || blnIsEdit)
                {
                    iResult = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    if (iResult != DialogResult.No)
                    {
                        RecordSave();
                    }
                    else
                    {
                        blnIsPending = false;
                        RecordRestore();
                    }
                }
                else
                {
                    RecordRestore();
                }
            }
            blnIsPending = false;
            blnLoadDetail = true;
        }

        /// <summary>
        /// Starts a new record: it enables the line grid and adds a blank row to dv, whose index is
        /// kept in iNewRow. It proposes a number from gp.GetNewNumber in cmbCode, sets the date to
        /// FrmMain.pdDate and clears the lines. blnLoadDetail is cleared first so adding the row
        /// does not load lines.
        /// </summary>
        private void RecordAdd()
        {
            FunGridControlStatus(true);
            // Suppresses cmbCode_Validating while focus moves to cmbCode, then allows the check
            // again for the code the user enters.
            blnIsCodeChecked = true;
            cmbCode.Select();
            blnIsCodeChecked = false;
            blnIsTextChanged = true;
            blnIsNew = true;
            blnLoadDetail = false;
            pszOldCode = string.Empty;

            this.BindingContext[this.dv].AddNew();
            iNewRow = this.BindingContext[this.dv].Position;
            pszNewCode = gp.GetNewNumber("RSC");
            cmbCode.ResetText();
            cmbCode.SelectedText = pszNewCode;
            cmbCode.Select();

            dtpDate.Value = FrmMain.pdDate;
            dsInventory1.RepairDetail.Clear();
            FunRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Discards the edit on the current header, including a new row added by RecordAdd, and
        /// rejects its row changes. It then reloads the lines and returns every flag to viewing
        /// mode. The line grid is detached during the reload and reattached after.
        /// </summary>
        private void RecordRestore()
        {
            blnIsTextChanged = false;
            blnIsDateTimePicker = false;
            this.BindingContext[this.dv].CancelCurrentEdit();

            if ((this.BindingContext[this.dv].Position != -1))
            {
                this.dv[this.BindingContext[this.dv].Position].Row.RejectChanges();
            }
            blnIsNew = false;
            blnIsEdit = false;
            blnIsTextChanged = false;

            gridControl2.DataSource = null;
            cmbCode.Select();

            if ((this.dv.Count == 0))
            {
                try { this.dvRD.Table.Clear(); }
                catch { }
                this.FunGridControlStatus(false);
            }
            else
            {
                LoadDetail(cmbCode.Text);
            }

            gridControl2.DataSource = dvRD;

            blnIsNew = false;
            blnIsEdit = false;
            blnIsTextChanged = false;
            blnIsPending = true;
            blnIsDateTimePicker = false;
            blnIsCheckBox = false;
            blnLoadDetail = true;
            FunRefreshToolbar(_RefreshToolbarText);
        }

        /// <summary>
        /// With focus outside cmbCode and lines present, removes the focused line in memory and
        /// starts editing if needed. Otherwise it deletes the whole record in the database, first
        /// unticking its RepairDetail rows and then deleting the header. Each failure is shown
        /// without stopping the next step, and no transaction is used.
        /// </summary>
        private void RecordDelete()
        {
            bool blnDeleteItem = !cmbCode.Focused & (dvRD.Count > 0);
            if (blnDeleteItem)
            {
                if (!blnIsNew && !blnIsEdit)
                {
                    BeginEdit();
                }
                gridControl2.Focus();
                int iPos = BindingContext[dvRD].Position;
                string pszCode = "";
                // Removing a "Header" line also removes every line whose ParentCode or ItemCode
                // matches its ItemCode. The loop runs from the end so removals do not shift rows
                // not yet visited.
                if ((dvRD[iPos]["Type"].ToString().Trim() == "Header"))
                {
                    pszCode = dvRD[iPos]["ItemCode"].ToString().Trim();
                    this.BindingContext[this.dvRD].RemoveAt(iPos);
                    for (int i = dvRD.Count - 1; i >= 0; i -= 1)
                    {
                        if ((dvRD[i]["ParentCode"].ToString().Trim() == pszCode | dvRD[i]["ItemCode"].ToString().Trim() == pszCode))
                        {
                            this.BindingContext[this.dvRD].RemoveAt(i);
                        }
                    }
                }
                else if ((dvRD[iPos]["Type"].ToString().Trim() != "Sub Header" & dvRD[iPos]["Type"].ToString().Trim() != "Sub Title"))
                {
                    this.BindingContext[this.dvRD].RemoveAt(iPos);
                }
                blnIsTextChanged = true;
                blnIsPending = true;
                CalculateTotal();
                gridControl2.Focus();
                return;
            }

            int iRow = BindingContext[dv].Position;
            if ((iRow == -1))
            {
                return;
            }

            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionStd.Open();
            }

            cmdDelete.CommandText = "UPDATE RepairDetail SET [Check] = " + FrmMain.pszFalse + " WHERE RepairNo = ?";
            cmdDelete.Parameters.Clear();
            cmdDelete.Parameters.AddWithValue("RepairNo", dv[iRow].Row["RepairNo"]);

            try { cmdDelete.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            cmdDelete.CommandText = "DELETE FROM RepairInformation WHERE RepairNo = ?";

            try { cmdDelete.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            cmdDelete.Parameters.Clear();

            // The row leaves dv even if the database steps reported an error.
            BindingContext[dv].RemoveAt(iRow);

            FrmMain.ConnectionStd.Close();

            gridControl2.DataSource = null;
            cmbCode.Select();

            if (dv.Count == 0)
            {
                try { dvRD.Table.Clear(); }
                catch { }
                FunGridControlStatus(false);
            }
            else
            {
                LoadDetail(cmbCode.Text);
            }
            gridControl2.DataSource = dvRD;
            blnIsNew = false;
            blnIsEdit = false;
            blnIsTextChanged = false;
            blnIsPending = true;
            blnIsDateTimePicker = false;
            blnIsCheckBox = false;
            blnLoadDetail = true;

            ////================== REFRESH =============== 
            FunRefreshToolbar(_RefreshToolbarText);
        }

        /// <summary>
        /// Commits the bound edits and rechecks a new code. It then opens one ReadCommitted
        /// transaction under a fresh timestamp and inserts or updates the header. SaveDetail writes
        /// the lines, and the save commits only if blnIsSaved survived. On failure the record's
        /// Check is cleared so it stays in the editable list.
        /// </summary>
        private void RecordSave()
        {
            blnIsPending = false;
            // Moving focus to cmbCode ends any pending edit in the control that had focus, so its
            // value reaches the row before EndCurrentEdit.
            cmbCode.Select();
            BindingContext[dv].EndCurrentEdit();

            if (blnIsNew && !ValidateNewCode())
            {
                return;
            }

            FrmMain.pdTimeStamp = gp.GetTimeStamp();

            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionStd.Open();
            }

            blnIsSaved = true;

            // The line grid is detached while SaveDetail changes dvRD's filters.
            gridControl2.DataSource = null;
            CalculateTotal();

            int iPos = BindingContext[dv].Position;
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            drv = (DataRowView)BindingContext[dv].Current;

            if (blnIsNew)
            {
                cmdInsert.Transaction = FrmMain.pTransaction;
                cmdGetAutoNum.Transaction = FrmMain.pTransaction;
                InsertHeader();
            }
            else
            {
                cmdUpdate.Transaction = FrmMain.pTransaction;
                // ODBC commands must carry the transaction while the connection has one pending,
                // and UpdateHeader runs cmdSelect for its timestamp check.
                cmdSelect.Transaction = FrmMain.pTransaction;
                UpdateHeader();
            }

            if (blnIsSaved)
            {
                SaveDetail();
            }

            if (blnIsSaved)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // The new timestamp is stored on the row so the next UpdateHeader comparison
                    // matches the database.
                    dv[iPos]["TimeStamp"] = FrmMain.pdTimeStamp;
                    dv[iPos].EndEdit();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
            else
            {
                chkAssignment.Checked = false;
                dv[iPos]["Check"] = false;
                dv[iPos].EndEdit();
            }

            FrmMain.ConnectionStd.Close();
            gridControl2.DataSource = dvRD;

            if (!blnIsSaved)
            {
                return;
            }

            //--- completed calls leave the list ---
            if ((chkAssignment.Checked))
            {
                // A record saved with chkAssignment ticked is removed from dv, and cmbCode follows
                // the position that the removal leaves.
                int j = BindingContext[dv].Position;
                BindingContext[dv].RemoveAt(j);
                j = BindingContext[dv].Position;
                if ((j >= 0))
                {
                    cmbCode.SelectedIndex = j;
                }
            }
            dv.Table.AcceptChanges();

            blnIsNew = false;

            if ((dv.Count == 0))
            {
                try { dvRD.Table.Clear(); }
                catch { }
                FunGridControlStatus(false);
                chkAssignment.Checked = false;
            }
            else
            {
                LoadDetail(cmbCode.Text);
            }

            blnIsEdit = false;
            blnIsTextChanged = false;
            blnIsPending = true;
            blnIsDateTimePicker = false;
            blnIsCheckBox = false;
            blnLoadDetail = true;

            // Discards keystrokes queued by SendKeys during the save so they do not reach the
            // reloaded controls.
            System.Windows.Forms.SendKeys.Flush();

            cmbCode.Select();

            FunRefreshToolbar(_RefreshToolbarText);
        }

        /// <summary>
        /// Inserts the current header with the picked date and "+" in CheckExt. It then reads back
        /// the new AutoNum by RepairNo and timestamp and stores it on the row, so later updates can
        /// find it. Any error rolls back through ShowError.
        /// </summary>
        private void InsertHeader()
        {
            drv = (DataRowView)BindingContext[dv].Current;
            drv["Date"] = dtpDate.Value.Date;
            drv.EndEdit();

            cmdInsert.Parameters["UpdatedBy"].Value = FrmMain.psEmployee_id;
            cmdInsert.Parameters["Check"].Value = drv["Check"];
            cmdInsert.Parameters["CustomerCode"].Value = drv["CustomerCode"];
            cmdInsert.Parameters["Description"].Value = drv["Description"];
            cmdInsert.Parameters["Date"].Value = drv["Date"];
            cmdInsert.Parameters["RepairNo"].Value = drv["RepairNo"];
            cmdInsert.Parameters["Employee"].Value = drv["Employee"];
            cmdInsert.Parameters["CheckExt"].Value = "+";
            cmdInsert.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if ((blnIsSaved))
                {
                    cmdInsert.ExecuteNonQuery();
                }
                cmdGetAutoNum.Parameters["RepairNo"].Value = drv["RepairNo"];
                cmdGetAutoNum.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                drv["AutoNum"] = int.Parse(cmdGetAutoNum.ExecuteScalar().ToString());
                drv.EndEdit();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Checks that the record was not changed elsewhere since it was loaded. It compares the
        /// stored and database timestamps as text to the second, so 10:15:30.4 and 10:15:30.0 count
        /// as equal. On a match the header is updated. Otherwise the user who last saved it is
        /// named, the transaction rolls back, blnIsSaved becomes false and the record is restored.
        /// </summary>
        private void UpdateHeader()
        {
            DateTime dtDatabase = DateTime.Now;
            DateTime dtRecord = DateTime.Now;
            string pszUser = string.Empty;
            string strSC = string.Empty;
            string strStamp = string.Empty;

            drv = (DataRowView)BindingContext[dv].Current;
            //--- record changed by another user? ---
            cmdSelect.CommandText = "SELECT TimeStamp, UpdatedBy FROM RepairInformation WHERE AutoNum = ?";
            cmdSelect.Parameters.Clear();
            cmdSelect.Parameters.AddWithValue("AutoNum", drv["AutoNum"]);
            dr = cmdSelect.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                try
                {
                    dtRecord = (DateTime)drv["TimeStamp"];
                    dtDatabase = dr.GetDateTime(0);
                    pszUser = dr["UpdatedBy"].ToString();
                }
                catch
                {
                    // If the stored values cannot be read, both times are treated as equal and the
                    // update goes ahead.
                    dtDatabase = dtRecord;
                }
            }
            dr.Close();
            cmdSelect.Parameters.Clear();

            strSC = dtDatabase.ToString("yyyy-dd-MM HH:mm:ss");
            strStamp = dtRecord.ToString("yyyy-dd-MM HH:mm:ss");

            drv["Date"] = dtpDate.Value.Date;
            drv.EndEdit();

            cmdUpdate.Parameters["UpdatedBy"].Value = FrmMain.psEmployee_id;
            cmdUpdate.Parameters["Check"].Value = drv["Check"];
            cmdUpdate.Parameters["CustomerCode"].Value = drv["CustomerCode"];
            cmdUpdate.Parameters["Description"].Value = drv["Description"];
            cmdUpdate.Parameters["Date"].Value = drv["Date"];
            cmdUpdate.Parameters["RepairNo"].Value = drv["RepairNo"];
            cmdUpdate.Parameters["Employee"].Value = drv["Employee"];
            cmdUpdate.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            cmdUpdate.Parameters["AutoNum"].Value = drv["AutoNum"];

            if ((strSC == strStamp))
            {
                try
                {
                    if ((blnIsSaved))
                    {
                        cmdUpdate.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                return;
            }

            MessageBox.Show(FrmMain.GetWord("34120") + " : " + pszUser, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            try
            {
                blnIsSaved = false;
                FrmMain.pTransaction.Rollback();
            }
            catch { }
            RecordRestore();
        }

        /// <summary>
        /// Writes the lines in three passes over dvRD by changing its filters. Removed rows are
        /// unticked, and current rows with Check false are unticked. Rows with Check true that the
        /// user modified are updated in full with the header's RepairNo, the picked date and the
        /// new timestamp. The filters are reset at the end so the grid shows every row again.
        /// </summary>
        private void SaveDetail()
        {
            //--- removed rows are unchecked ---
            dvRD.RowStateFilter = DataViewRowState.Deleted;
            cmdUncheckDetail.Transaction = FrmMain.pTransaction;
            cmdUncheckDetail.Parameters["Check"].Value = false;
            for (int i = 0; i < dvRD.Count; i++)
            {
                cmdUncheckDetail.Parameters["AutoNum"].Value = dvRD[i]["AutoNum"];
                try
                {
                    if ((blnIsSaved))
                    {
                        cmdUncheckDetail.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
            dvRD.RowStateFilter = DataViewRowState.CurrentRows;
            dvRD.RowFilter = "Check = False";
            for (int i = 0; i < dvRD.Count; i++)
            {
                cmdUncheckDetail.Parameters["AutoNum"].Value = dvRD[i]["AutoNum"];
                try
                {
                    if ((blnIsSaved))
                    {
                        cmdUncheckDetail.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
            dvRD.RowFilter = "";
            dvRD.RowFilter = "Check = True";
            // Only rows edited since LoadDetail or LoadCustomerEquipment accepted them are
            // Modified, so untouched ticked lines are not rewritten.
            dvRD.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if ((dvRD.Count > 0))
            {
                cmdUpdateDetail.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < dvRD.Count; i++)
            {
                cmdUpdateDetail.Parameters["UpdatedBy"].Value = FrmMain.psEmployee_id;
                cmdUpdateDetail.Parameters["Amount"].Value = dvRD[i]["Amount"];
                cmdUpdateDetail.Parameters["Name"].Value = dvRD[i]["Name"];
                cmdUpdateDetail.Parameters["DetailDate"].Value = dtpDate.Value.Date;
                cmdUpdateDetail.Parameters["RepairNo"].Value = drv["RepairNo"];
                cmdUpdateDetail.Parameters["Qty"].Value = dvRD[i]["Qty"];
                cmdUpdateDetail.Parameters["Price"].Value = dvRD[i]["Price"];
                cmdUpdateDetail.Parameters["Check"].Value = dvRD[i]["Check"];
                cmdUpdateDetail.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateDetail.Parameters["AutoNum"].Value = dvRD[i]["AutoNum"];
                try
                {
                    if ((blnIsSaved))
                    {
                        cmdUpdateDetail.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
            dvRD.RowStateFilter = DataViewRowState.CurrentRows;
            dvRD.RowFilter = "";
        }

        /// <summary>
        /// Marks the save as failed, rolls back, ignoring an error from a transaction already
        /// ended, and shows the message. Later steps of the same save then skip their database
        /// calls.
        /// </summary>
        private void ShowError(string pszMessage)
        {
            blnIsSaved = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch { }
            MessageBox.Show(pszMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        #endregion "ToolBar"

        #region "Report"
        /// <summary>
        /// Selects the report type last used with this form by matching the stored name as a
        /// prefix. It falls back to the first type when nothing matches.
        /// </summary>
        private void SelectLastReport()
        {
            string pszReport = "";
            if (cmbType.Items.Count > 0)
            {
                pszReport = gp.GetLastReport(this.Text + "Report");
                cmbType.SelectedIndex = cmbType.FindString(pszReport);
                if (cmbType.SelectedIndex == -1)
                {
                    cmbType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Prints or previews the current record with the selected report type. The layout is
        /// rebuilt and the choice remembered only when the type changed since the last run. The
        /// data is refilled on every call so it reflects the record on screen.
        /// </summary>
        private void FunPreviewPrint()
        {
            if (cmbType.SelectedIndex == -1)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            if (pszLastReport != cmbType.Text)
            {
                pszLastReport = cmbType.Text;
                gp.SaveLastReport(this.Text + "Report", cmbType.Text);
                report = new XtraReport();
                gp.CreateReport(report, int.Parse(cmbType.SelectedValue.ToString()));
            }

            FillReportData();
            report.DataSource = dsInventoryR1;
            report.DataMember = dvReportHeader.Table.TableName;
            ReportPrintTool printTool = new ReportPrintTool(report);
            report.CreateDocument(false);
            if (blnIsPrint)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
        }

        /// <summary>
        /// Rebuilds the print data for one record. It writes one header row with customer details
        /// found in dvCustomer, the record's fields, the employee name and dTotalAmount. It then
        /// writes one detail row per visible line. QtyText joins the quantity formatted "#,##0.##"
        /// with the unit name, so 1234.5 shows as "1,234.5" followed by the unit under a
        /// comma-grouping culture.
        /// </summary>
        private void FillReportData()
        {
            try
            {
                dsInventoryR1.Tables["RepairDetailR"].Clear();
            }
            catch { }
            try
            {
                dsInventoryR1.Tables["RepairInformationR"].Clear();
            }
            catch { }

            BindingContext[dvReportHeader].AddNew();
            int iHeader = BindingContext[dvReportHeader].Position;
            int iPos = BindingContext[dv].Position;

            int iCustomer = dvCustomer.Find(dv[iPos]["CustomerCode"]);
            // A customer code missing from dvCustomer, such as the empty one of the extra lookup
            // row, leaves the address fields unset.
            if (iCustomer != -1)
            {
                dvReportHeader[iHeader]["CustomerName"] = dvCustomer[iCustomer]["FullName"];
                dvReportHeader[iHeader]["Address1"] = dvCustomer[iCustomer]["Addr1"];
                dvReportHeader[iHeader]["Address2"] = dvCustomer[iCustomer]["Addr2"];
                dvReportHeader[iHeader]["Address3"] = dvCustomer[iCustomer]["Addr3"];
                dvReportHeader[iHeader]["Phone"] = dvCustomer[iCustomer]["Tel"];
                dvReportHeader[iHeader]["Fax"] = dvCustomer[iCustomer]["FaxNo"];
            }
            dvReportHeader[iHeader]["RepairNo"] = dv[iPos]["RepairNo"];
            dvReportHeader[iHeader]["Date"] = dv[iPos]["Date"];
            dvReportHeader[iHeader]["Description"] = dv[iPos]["Description"];
            dvReportHeader[iHeader]["Total"] = dTotalAmount;
            dvReportHeader[iHeader]["Employee"] = FrmMain.GetDescription(dv[iPos]["Employee"].ToString(), alEmployee);
            dvReportHeader[iHeader].EndEdit();

            for (int i = 0; i < dvRD.Count; i++)
            {
                BindingContext[dvReportDetail].AddNew();
                int iDetail = BindingContext[dvReportDetail].Position;
                string pszMeasure = FrmMain.GetDescription(dvRD[i]["Measure"].ToString().Trim(), alMeasure);
                dvReportDetail[iDetail]["Measure"] = pszMeasure;
                double dQty;
                try
                {
                    dQty = double.Parse(dvRD[i]["Qty"].ToString());
                }
                catch
                {
                    dQty = 0;
                }
                dvReportDetail[iDetail]["QtyText"] = dQty.ToString("#,##0.##") + " " + pszMeasure;
                dvReportDetail[iDetail]["RepairNo"] = dv[iPos]["RepairNo"];
                dvReportDetail[iDetail]["Qty"] = dvRD[i]["Qty"];
                dvReportDetail[iDetail]["ItemCode"] = dvRD[i]["ItemCode"];
                dvReportDetail[iDetail]["Name"] = dvRD[i]["Name"];
                dvReportDetail[iDetail]["Price"] = dvRD[i]["Price"];
                dvReportDetail[iDetail]["Amount"] = dvRD[i]["Amount"];
                dvReportDetail[iDetail].EndEdit();
            }
        }

        /// <summary>
        /// Opens the report designer on the selected type with an empty dataset of the same shape.
        /// That dataset clones both report tables and adds the RepairInformationR_RepairDetailR
        /// relation, so the designer offers the header and line fields. A report saved under a new
        /// name is added to cmbType afterwards.
        /// </summary>
        private void FunReportDesigner()
        {
            pszLastReport = "";
            Cursor.Current = Cursors.WaitCursor;
            RPDataSet dsReport = new RPDataSet();
            report = new XtraReport();
            gp.CreateReport(report, int.Parse(cmbType.SelectedValue.ToString()));

            DataTable dtTable = dsInventoryR1.Tables["RepairInformationR"].Clone();
            dsReport.Tables.Add(dtTable);
            dtTable = dsInventoryR1.Tables["RepairDetailR"].Clone();
            dsReport.Tables.Add(dtTable);
            DataColumn dcParent = dsReport.Tables["RepairInformationR"].Columns["RepairNo"];
            DataColumn dcChild = dsReport.Tables["RepairDetailR"].Columns["RepairNo"];
            DataRelation drRelation = new DataRelation("RepairInformationR_RepairDetailR", dcParent, dcChild);
            dsReport.Relations.Add(drRelation);
            report.DataSource = dsReport;
            report.DataMember = "RepairInformationR";

            ReportDesigner frmDesigner = new ReportDesigner();
            frmDesigner.iID = int.Parse(cmbType.SelectedValue.ToString());
            frmDesigner.szRepType = pszReportType;
            frmDesigner.xrDesignPanel.OpenReport(report);
            try
            {
                frmDesigner.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(frmDesigner.szNewName))
                {
                    RefreshReportList(frmDesigner.szNewName);
                }
                frmDesigner.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the report list after the designer saved a new report and selects it. cmbType
        /// is bound to the backup list while alReport is cleared and refilled, so the combo never
        /// points at a list being emptied.
        /// </summary>
        private void RefreshReportList(string pszNewName)
        {
            if (TabControl1.SelectedIndex != 0)
            {
                return;
            }
            if (cmbType.SelectedIndex == -1)
            {
                return;
            }
            cmbType.DataSource = alReportBak;
            alReport.Clear();
            gp.SetComboBoxRep(pszReportType, alReport);
            cmbType.DataSource = alReport;
            cmbType.SelectedIndex = cmbType.FindString(pszNewName);
        }

        /// <summary>
        /// The second tab is painted by gp.PaintTab.
        /// </summary>
        private void tabPage2_Paint(object sender, PaintEventArgs e)
        {
            gp.PaintTab(sender, e);
        }

        /// <summary>
        /// Loads the list tab for the chosen dates and updates the record count.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            LoadReportList();
            ShowRecordCount();
        }
        #endregion "Report"

        #region "Form"
        /// <summary>
        /// Hides the tab control while gp rescales the controls from the reference size, then
        /// restores the splitter position and matches the lookup height to cmbCode. The Select(0,
        /// 0) calls clear the text highlight that resizing leaves in the combo boxes. It is skipped
        /// after a maximized move, except during Load and Closing.
        /// </summary>
        private void FrmRepairSC_SizeChanged(object sender, EventArgs e)
        {
            if (blnMaximizedMoved && !blnAllowResize)
            {
                return;
            }
            TabControl1.Visible = false;
            gp.ControlsSizeGet(this, iFormWidth, iFormHeight);
            gp.SetSplitterLocationS(Label2.Top + Label2.Height, splitContainerControl1);
            lookUpCustomer.Height = cmbCode.Height;
            cmbCode.Select(0, 0);
            cmbTech.Select(0, 0);
            cmbType.Select(0, 0);
        }

        /// <summary>
        /// Shows the tab control again once the user finishes resizing.
        /// </summary>
        private void FrmRepairSC_ResizeEnd(object sender, EventArgs e)
        {
            TabControl1.Visible = true;
        }

        /// <summary>
        /// Lays the controls out once the form is visible, then shows them and puts focus on
        /// cmbCode.
        /// </summary>
        private void FrmRepairSC_Shown(object sender, EventArgs e)
        {
            FrmRepairSC_SizeChanged(sender, e);
            TabControl1.Visible = true;
            cmbCode.Select();
        }

        /// <summary>
        /// Keeps FrmMain.pbIsMaximized in step with the window's maximize and restore commands. The
        /// low four bits of a system command's wParam are used by Windows, so they are masked off
        /// before comparing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_RESTORE = 0xF120;
            const int SC_MAXIMIZE = 0xF030;

            if (m.Msg == WM_SYSCOMMAND)
            {
                int iCommand = (int)m.WParam & 0xFFF0;
                if (iCommand == SC_RESTORE | iCommand == SC_MAXIMIZE)
                {
                    FrmMain.pbIsMaximized = false;
                    if (iCommand == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// After each move a short-lived thread waits, then shows the tab control again and records
        /// whether the window was maximized. While maximized and already flagged, further moves are
        /// ignored.
        /// </summary>
        private void FrmRepairSC_Move(object sender, EventArgs e)
        {
            if (FrmMain.pbIsMaximized && blnMaximizedMoved)
            {
                return;
            }
            blnMaximizedMoved = false;

            bool blnIsMaximized = false;
            if (WindowState == FormWindowState.Maximized)
            {
                blnIsMaximized = true;
            }

            Thread thread = new Thread(new ThreadStart(() => ShowTabAfterMove(blnIsMaximized)));
            thread.Start();
        }

        /// <summary>
        /// Runs on the worker thread: it waits 200 ms, sets blnMaximizedMoved and marshals ShowTab
        /// onto the UI thread through Invoke. Errors from Invoke, such as the form having closed,
        /// are swallowed.
        /// </summary>
        private void ShowTabAfterMove(bool blnIsMaximized)
        {
            int iSleep = 200;
            Thread.Sleep(iSleep);
            blnMaximizedMoved = blnIsMaximized;
            try
            {
                TabControl1.Invoke(new MethodInvoker(ShowTab));
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and shows the tab control.
        /// </summary>
        private void ShowTab()
        {
            TabControl1.Visible = true;
        }
        #endregion "Form"
    }
}
