/*
 * Shows item rows (code, description, rate, unit, total, three flags and branch) in a grid bound
 * to a DataView over dsCommon1.InventoryVolDis, and writes the changes to inventory_camp in one
 * ODBC transaction on the shared FrmMain.ConnectionStd connection. Form load fills the lookup
 * lists, the stock item table and the grid rows, then prepares the insert, update, delete and
 * select commands. A code is picked from a popup list over the stock items, or typed and checked
 * when focus leaves the code column; pr_GetDescription then reads inventory_camp to fill the row's
 * name, unit and unit-set flag. Toolbar commands arrive as BackColorChanged events, with
 * FrmMain.pToolBar naming the action. The flags pbAddedNew, pbAddedNewComplete and pbEdit mark
 * edit mode and decide the toolbar state, and pnRow and pcCacheCode carry the row and code from
 * the code cell's Enter to the later lookups.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports;


namespace LorveNia
{
    /// <summary>
    /// Edit state lives in the boolean fields below, alongside the DataRow states. Every handler
    /// that starts an edit calls pr_AddNew, and save and restore clear the same flags again.
    /// </summary>
    public class FrmMiscellaneousVolDis : MDIForm
    {
        //------- Misc Variables ----------
        private FrmSplash loForm;
        /// <summary>
        /// Report kept between prints; it is rebuilt only when the report chosen in cboXxxReport
        /// differs from mReportProcess.
        /// </summary>
        private XtraReport loRpt = new XtraReport();
        /// <summary>
        /// General read command; load and restore overwrite its CommandText before each reader they
        /// open.
        /// </summary>
        private OdbcCommand loCmd = new OdbcCommand();
        /// <summary>
        /// Looks up inventory_camp rows by xxx_id for pr_GetDescription; its one parameter is added
        /// once in pr_SetData.
        /// </summary>
        private OdbcCommand loCmdS = new OdbcCommand();
        /// <summary>
        /// The insert, update and delete commands are built once in pr_SetData and get a
        /// transaction only at save time.
        /// </summary>
        private OdbcCommand loCmdI = new OdbcCommand();
        private OdbcCommand loCmdU = new OdbcCommand();
        private OdbcCommand loCmdD = new OdbcCommand();
        /// <summary>
        /// Reader opened and closed inside pr_GetDescription.
        /// </summary>
        private OdbcDataReader loDtr;
        private ToolTip loToolTip = new ToolTip();
        /// <summary>
        /// Toolbar state put back after a save or restore, and on activation when the form is not
        /// in edit mode.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText lpTbrRefresh;
        /// <summary>
        /// Popup list of stock items, shown through pvPopup and bound to dataViewItem in form load.
        /// </summary>
        private PopupDataGrid lpPopupDataGrid = new PopupDataGrid();
        /// <summary>
        /// Form color captured at the end of load; the BackColorChanged handler sets it back after
        /// each toolbar signal.
        /// </summary>
        private Color pcRefreshColor;
        private Color pcEditColor;
        private DataRowView pvDataRowView;
        private Popup pvPopup;
        /// <summary>
        /// Last current cell, recorded on every cell change.
        /// </summary>
        private DataGridCell pvDataGridCellN = new DataGridCell();
        /// <summary>
        /// Cell recorded when the code column is left; pr_DataGrid1_CurrentCellChanged compares it
        /// with the new cell to tell when to validate a code.
        /// </summary>
        private DataGridCell pvDataGridCellO = new DataGridCell();
        private GeneralPurpose pvGeneral = new GeneralPurpose();
        /// <summary>
        /// When either of these two flags is true the form is in edit mode, which affects the
        /// toolbar, the delete prompt and the close check.
        /// </summary>
        private bool pbAddedNew;
        private bool pbAddedNewComplete;
        /// <summary>
        /// Set when focus leaves the code column; pr_CheckXxx looks a code up only while it is true
        /// and clears it afterwards.
        /// </summary>
        private bool pbEnterKey;
        /// <summary>
        /// Toggle that makes only every second BackColorChanged event dispatch a toolbar command.
        /// </summary>
        private bool lbRefresh;
        /// <summary>
        /// Marks pending changes; pr_TableChanged and pr_Form_Closing ask to save only when it is
        /// set.
        /// </summary>
        private bool pbEdit;
        /// <summary>
        /// Result of the current save: true until a database statement or the commit fails.
        /// </summary>
        private bool lbSaveRestoreDelete;
        /// <summary>
        /// Read and cleared by pr_InputName, which takes the popup value only while this is true
        /// and edit mode is on.
        /// </summary>
        private bool pbF6key;
        /// <summary>
        /// Set by a key, a button click or the mouse entering the code column; a typed code is
        /// checked only after one of these.
        /// </summary>
        private bool pbComboEdit;
        private bool pbCombo;
        private bool lbChange;
        /// <summary>
        /// Chooses between the print dialog (true) and the preview (false) in
        /// pr_GridToCruistalReport.
        /// </summary>
        private bool lbIsPrint;
        /// <summary>
        /// Form size at construction, used as the base that pr_Form_SizeChanged scales column
        /// widths against; it also divides there, so it must not be zero.
        /// </summary>
        private int pnDataGridWidth;
        private int pnDataGridHeight;
        /// <summary>
        /// Binding position of the row whose code cell was last entered; pr_GetDescription writes
        /// into this row.
        /// </summary>
        private int pnRow;
        /// <summary>
        /// Code that the row held when its cell was entered, or the code last found by
        /// pr_CheckDescIdInput; an equal code makes pr_CheckXxx skip the lookup.
        /// </summary>
        private string pcCacheCode;
        private DialogResult lpResult;
        /// <summary>
        /// Report entries from common_wards with ward_type 36, bound to cboXxxReport.
        /// </summary>
        private ArrayList laReports = new ArrayList();
        private ArrayList laDocType = new ArrayList();
        /// <summary>
        /// Default unit list for the unit column, loaded once from ward_type 37.
        /// </summary>
        private ArrayList laUnitLabel = new ArrayList();
        /// <summary>
        /// Unit list handed to FrmMain.SetDataGridComboUnitSetMany for items that have their own
        /// unit set.
        /// </summary>
        private ArrayList laUnitLabelSet = new ArrayList();
        /// <summary>
        /// Unit list rebuilt for each edit of an item without a unit set; it is cleared before
        /// every fill.
        /// </summary>
        private ArrayList laUnitNoSet = new ArrayList();
        /// <summary>
        /// Unit list that is only read: its first entry is the fallback unit in pr_GetDescription.
        /// </summary>
        private ArrayList laUnitYesSet = new ArrayList();
        /// <summary>
        /// Branch list for the branch column; the first entry is blank.
        /// </summary>
        private ArrayList laBuyer= new ArrayList();
        private HelpProvider lpHelpProvider;
        private DataGridNetPlus.DataGridNetPlus DataGrid1;
        private dsCommon dsCommon1;
        private DataGridNetPlus.DataGridNetPlusTableStyle DataGridTableStyle1;
        private DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn txtXxxNo;
        private System.Windows.Forms.DataGridTextBoxColumn txtXName;
        private System.Windows.Forms.DataGridTextBoxColumn txtXxxRate;
        /// <summary>
        /// View of the stock items. The popup fill methods and the code lookups change its Sort and
        /// RowFilter, so each lookup sets both again first.
        /// </summary>
        private DataView dataViewItem;
        /// <summary>
        /// View the grid, the save passes and the reports all use; the save changes its
        /// RowStateFilter for a while and then puts it back.
        /// </summary>
        private DataView DocHdrTableView;
        private DataView DocDetTableView;
        private dsInventory dsInventory1;
        private DataView DocTypeView;
        private ComboBox cboXxxReport;
        private DataView UnitLabelView;
        private DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn cboXxxUnitLabel;
        private DataView BuyerTableView;
        private DataView StkUnitView;
        private dsInventoryR dsInventoryR1;
        private DataView InventoryTVView;
        private System.Windows.Forms.DataGridBoolColumn clmXxxY;
        private System.Windows.Forms.DataGridBoolColumn clmXxxN;
        private System.Windows.Forms.DataGridTextBoxColumn txtXxxKOFlag;
        private DataGridNetPlus.ColumnStyles.DataGridComboBoxColumnCU cboXxxBuyer;
        private System.Windows.Forms.DataGridBoolColumn clmXxxWh_Serialized;

        // Variables
        private string mReportProcess;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Shows a splash screen and moves its progress up while the designer controls are built
        /// and the popup and handlers are wired.
        /// </summary>
        public FrmMiscellaneousVolDis()
        {
            //---------- Check for splash screen ------------------------
            loForm = new FrmSplash();
            // DoEvents lets the splash paint before InitializeComponent blocks the UI thread.
            loForm.Show();
            System.Windows.Forms.Application.DoEvents();
            FrmSplash.piProgress = 5;
            loForm.Refresh();

            this.InitializeComponent();

            // Popup host that wraps the popup grid control and can be resized by the user.
            pvPopup = new Popup(lpPopupDataGrid);
            pvPopup.Resizable = true;

            // Runs after InitializeComponent because it sets header texts on the column styles
            // that method creates.
            LoadLabel(); // Add label for multi language

            this.BackColor = FrmMain.pcSkillColor;
            // This size, taken after the designer layout, is the base used by the proportional
            // resizing.
            pnDataGridWidth = this.Width;
            pnDataGridHeight = this.Height;

            //--------------- To Configuration Form -------------------
            FrmSplash.piProgress = 10; loForm.Refresh();

            // The name column takes the shared number format from FrmMain.
            txtXName.Format = FrmMain.pszNumberF;

            lpPopupDataGrid.dgcRem.Format = FrmMain.pszNumberF0;

            // Help file for the keyword set in the designer.
            lpHelpProvider.HelpNamespace = FrmMain.pszHelpFile;

            //--------------- KeyDown,  DoubleClick Event files -------------------
            lpPopupDataGrid.dgcCode.TextBox.KeyDown += new KeyEventHandler(this.pr_PopupDataGrid_KeyDown);
            lpPopupDataGrid.dgcName.TextBox.KeyDown += new KeyEventHandler(this.pr_PopupDataGrid_KeyDown);
            lpPopupDataGrid.dgcRem.TextBox.KeyDown += new KeyEventHandler(this.pr_PopupDataGrid_KeyDown);
            lpPopupDataGrid.dgcCode.TextBox.DoubleClick += new EventHandler(this.pr_PopupDataGrid_DoubleClick);
            lpPopupDataGrid.dgcName.TextBox.DoubleClick += new EventHandler(this.pr_PopupDataGrid_DoubleClick);
            lpPopupDataGrid.dgcRem.TextBox.DoubleClick += new EventHandler(this.pr_PopupDataGrid_DoubleClick);
            // Entering the name column may take the popup value or skip to another column; see
            // pr_InputName.
            txtXName.TextBox.Enter += new EventHandler(this.pr_InputName);

            //----- DataGrid Event
            txtXxxRate.TextBox.KeyPress += new KeyPressEventHandler(this.pr_txtXxxRate_KeyPress);
            txtXxxRate.TextBox.KeyDown += new KeyEventHandler(this.pr_txtXxxRate_KeyDown);

            //---------- Button click with enter ------------
            lpPopupDataGrid.KeyDown += new KeyEventHandler(this.pr_PopupDataGrid_KeyDown);

        } // Constructor

        /// <summary>
        /// Releases the designer container when disposing, then runs the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //------------------------------------------------------------------------------
        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMiscellaneousVolDis));
            this.dsInventory1 = new LorveNia.dsInventory();
            this.lpHelpProvider = new System.Windows.Forms.HelpProvider();
            this.dataViewItem = new System.Data.DataView();
            this.DataGrid1 = new DataGridNetPlus.DataGridNetPlus();
            this.DocHdrTableView = new System.Data.DataView();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.DataGridTableStyle1 = new DataGridNetPlus.DataGridNetPlusTableStyle();
            this.txtXxxNo = new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn();
            this.txtXName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtXxxRate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.cboXxxUnitLabel = new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn();
            this.txtXxxKOFlag = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmXxxY = new System.Windows.Forms.DataGridBoolColumn();
            this.clmXxxN = new System.Windows.Forms.DataGridBoolColumn();
            this.clmXxxWh_Serialized = new System.Windows.Forms.DataGridBoolColumn();
            this.cboXxxBuyer = new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumnCU();
            this.cboXxxReport = new System.Windows.Forms.ComboBox();
            this.InventoryTVView = new System.Data.DataView();
            this.UnitLabelView = new System.Data.DataView();
            this.StkUnitView = new System.Data.DataView();
            this.BuyerTableView = new System.Data.DataView();
            this.dsInventoryR1 = new LorveNia.dsInventoryR();
            this.DocDetTableView = new System.Data.DataView();
            this.DocTypeView = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocHdrTableView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InventoryTVView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLabelView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StkUnitView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyerTableView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocDetTableView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocTypeView)).BeginInit();
            this.SuspendLayout();
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataViewItem
            // 
            this.dataViewItem.AllowDelete = false;
            this.dataViewItem.AllowEdit = false;
            this.dataViewItem.AllowNew = false;
            this.dataViewItem.Sort = "ward_id";
            this.dataViewItem.Table = this.dsInventory1.Inventory;
            // 
            // DataGrid1
            // 
            this.DataGrid1.AllowSorting = false;
            this.DataGrid1.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DataGrid1.CaptionBackColor = System.Drawing.SystemColors.Desktop;
            this.DataGrid1.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGrid1.CaptionForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.DataGrid1.CaptionText = "ภาษีมูลค่าเพิ่ม / Value Added Tax";
            this.DataGrid1.CaptionVisible = false;
            this.DataGrid1.DataMember = "";
            this.DataGrid1.DataSource = this.DocHdrTableView;
            this.DataGrid1.EnterNormal = false;
            this.DataGrid1.EnterToNext = true;
            this.DataGrid1.HeaderForeColor = System.Drawing.SystemColors.WindowText;
            this.DataGrid1.Location = new System.Drawing.Point(26, 26);
            this.DataGrid1.Name = "DataGrid1";
            this.DataGrid1.Size = new System.Drawing.Size(654, 357);
            this.DataGrid1.TabIndex = 0;
            this.DataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.DataGridTableStyle1});
            this.DataGrid1.UpDownKey = false;
            this.DataGrid1.VertScrollBars = false;
            this.DataGrid1.CurrentCellChanged += new System.EventHandler(this.pr_DataGrid1_CurrentCellChanged);
            // 
            // DocHdrTableView
            // 
            this.DocHdrTableView.Table = this.dsCommon1.InventoryVolDis;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DataGridTableStyle1
            // 
            this.DataGridTableStyle1.AllowSorting = false;
            this.DataGridTableStyle1.DataGrid = this.DataGrid1;
            this.DataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.txtXxxNo,
            this.txtXName,
            this.txtXxxRate,
            this.cboXxxUnitLabel,
            this.txtXxxKOFlag,
            this.clmXxxY,
            this.clmXxxN,
            this.clmXxxWh_Serialized,
            this.cboXxxBuyer});
            this.DataGridTableStyle1.HeaderBackColor = System.Drawing.SystemColors.Highlight;
            this.DataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.Control;
            this.DataGridTableStyle1.MappingName = "dataViewDetail";
            this.DataGridTableStyle1.RowHeadersVisible = false;
            // 
            // txtXxxNo
            // 
            this.txtXxxNo.Format = "";
            this.txtXxxNo.FormatInfo = null;
            this.txtXxxNo.MappingName = "ward_id";
            this.txtXxxNo.NullText = "";
            this.txtXxxNo.TextX = "";
            this.txtXxxNo.Width = 120;
            this.txtXxxNo.Enter += new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn.EnterEventHandler(this.pr_txtXxxNo_Enter);
            this.txtXxxNo.Leave += new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn.LeaveEventHandler(this.pr_txtXxxNo_Leave);
            this.txtXxxNo.KeyPress += new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn.KeyPressEventHandler(this.pr_txtXxxNo_KeyPress);
            this.txtXxxNo.KeyPressO += new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn.KeyPressOEventHandler(this.pr_txtXxxNo_KeyPressO);
            this.txtXxxNo.KeyDown += new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn.KeyDownEventHandler(this.pr_txtXxxNo_KeyDown);
            this.txtXxxNo.ButtonClick += new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn.ButtonClickEventHandler(this.pr_txtXxxNo_ButtonClick);
            this.txtXxxNo.MouseEnter += new DataGridNetPlus.ColumnStyles.DataGridTextboxButtonColumn.MouseEnterEventHandler(this.pr_txtXxxNo_MouseEnter);
            // 
            // txtXName
            // 
            this.txtXName.Format = "";
            this.txtXName.FormatInfo = null;
            this.txtXName.MappingName = "ward_name";
            this.txtXName.NullText = "";
            this.txtXName.ReadOnly = true;
            this.txtXName.Width = 150;
            // 
            // txtXxxRate
            // 
            this.txtXxxRate.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXxxRate.Format = "";
            this.txtXxxRate.FormatInfo = null;
            this.txtXxxRate.MappingName = "xxx_rate";
            this.txtXxxRate.NullText = "";
            this.txtXxxRate.Width = 80;
            // 
            // cboXxxUnitLabel
            // 
            this.cboXxxUnitLabel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cboXxxUnitLabel.DataSource1 = null;
            this.cboXxxUnitLabel.DataSource2 = null;
            this.cboXxxUnitLabel.DisplayMember = "ward_name";
            this.cboXxxUnitLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboXxxUnitLabel.Dropdownwidth = 121;
            this.cboXxxUnitLabel.Format = "";
            this.cboXxxUnitLabel.FormatInfo = null;
            this.cboXxxUnitLabel.MappingName = "xxx_unit";
            this.cboXxxUnitLabel.MaxDropDownItems = 8;
            this.cboXxxUnitLabel.MaxLength = 0;
            this.cboXxxUnitLabel.NullText = "";
            this.cboXxxUnitLabel.SelectedIndex = -1;
            this.cboXxxUnitLabel.Text = "";
            this.cboXxxUnitLabel.ValueMember = "ward_id";
            this.cboXxxUnitLabel.Width = 90;
            this.cboXxxUnitLabel.SelectedIndexChanged += new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn.SelectedIndexChangedEventHandler(this.pr_cboXxxUnitLabelMS_SelectedIndexChanged);
            this.cboXxxUnitLabel.KeyDown += new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn.KeyDownEventHandler(this.pr_cboXxxUnitLabelMS_KeyDown);
            this.cboXxxUnitLabel.BeforeEdit += new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn.BeforeEditEventHandler(this.pr_cboXxxUnitLabelMS_BeforeEdit);
            this.cboXxxUnitLabel.MouseDown += new DataGridNetPlus.ColumnStyles.DataGridComboBoxColumn.MouseDownEventHandler(this.pr_cboXxxUnitLabelMS_MouseDown);
            // 
            // txtXxxKOFlag
            // 
            this.txtXxxKOFlag.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXxxKOFlag.Format = "F3";
            this.txtXxxKOFlag.FormatInfo = null;
            this.txtXxxKOFlag.MappingName = "xxx_conv_rate";
            this.txtXxxKOFlag.NullText = "";
            this.txtXxxKOFlag.Width = 80;
            // 
            // clmXxxY
            // 
            this.clmXxxY.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmXxxY.AllowNull = false;
            this.clmXxxY.MappingName = "xxx_forbidden";
            this.clmXxxY.NullText = "";
            this.clmXxxY.Width = 50;
            // 
            // clmXxxN
            // 
            this.clmXxxN.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmXxxN.AllowNull = false;
            this.clmXxxN.MappingName = "xxx_Alcohol";
            this.clmXxxN.NullText = "";
            this.clmXxxN.Width = 50;
            // 
            // clmXxxWh_Serialized
            // 
            this.clmXxxWh_Serialized.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmXxxWh_Serialized.AllowNull = false;
            this.clmXxxWh_Serialized.MappingName = "xxx_quantity";
            this.clmXxxWh_Serialized.NullText = "";
            this.clmXxxWh_Serialized.Width = 50;
            // 
            // cboXxxBuyer
            // 
            this.cboXxxBuyer.DataSource1 = null;
            this.cboXxxBuyer.DataSource2 = null;
            this.cboXxxBuyer.DataSource3 = null;
            this.cboXxxBuyer.DisplayMember = "ward_name";
            this.cboXxxBuyer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboXxxBuyer.Dropdownwidth = 121;
            this.cboXxxBuyer.Format = "";
            this.cboXxxBuyer.FormatInfo = null;
            this.cboXxxBuyer.MappingName = "xxx_wh_location";
            this.cboXxxBuyer.MaxDropDownItems = 8;
            this.cboXxxBuyer.MaxLength = 0;
            this.cboXxxBuyer.NullText = "";
            this.cboXxxBuyer.SelectedIndex = -1;
            this.cboXxxBuyer.SetSelection = true;
            this.cboXxxBuyer.Text = "";
            this.cboXxxBuyer.ValueMember = "ward_id";
            this.cboXxxBuyer.Width = 200;
            // 
            // cboXxxReport
            // 
            this.cboXxxReport.DisplayMember = "ward_name";
            this.cboXxxReport.DropDownWidth = 250;
            this.cboXxxReport.ForeColor = System.Drawing.Color.Blue;
            this.cboXxxReport.Location = new System.Drawing.Point(536, 389);
            this.cboXxxReport.Name = "cboXxxReport";
            this.cboXxxReport.Size = new System.Drawing.Size(144, 26);
            this.cboXxxReport.TabIndex = 29;
            this.cboXxxReport.TabStop = false;
            this.cboXxxReport.ValueMember = "ward_id";
            // 
            // InventoryTVView
            // 
            this.InventoryTVView.Table = this.dsInventory1.InventoryTR;
            // 
            // UnitLabelView
            // 
            this.UnitLabelView.AllowNew = false;
            this.UnitLabelView.Table = this.dsInventory1.InventorySerial;
            // 
            // StkUnitView
            // 
            this.StkUnitView.Table = this.dsInventory1.InventoryCS;
            // 
            // BuyerTableView
            // 
            this.BuyerTableView.Sort = "ward_name";
            this.BuyerTableView.Table = this.dsInventoryR1.InventoryTRR;
            // 
            // dsInventoryR1
            // 
            this.dsInventoryR1.DataSetName = "dsInventoryR";
            this.dsInventoryR1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DocDetTableView
            // 
            this.DocDetTableView.AllowDelete = false;
            this.DocDetTableView.AllowEdit = false;
            this.DocDetTableView.AllowNew = false;
            this.DocDetTableView.RowFilter = "ward_type = \'36\'";
            this.DocDetTableView.Sort = "ward_id";
            this.DocDetTableView.Table = this.dsCommon1.MiscTable;
            // 
            // DocTypeView
            // 
            this.DocTypeView.Table = this.dsInventory1.SOReport;
            // 
            // FrmMiscellaneousVolDis
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(711, 430);
            this.Controls.Add(this.DataGrid1);
            this.Controls.Add(this.cboXxxReport);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lpHelpProvider.SetHelpKeyword(this, "XE040.htm");
            this.lpHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMiscellaneousVolDis";
            this.lpHelpProvider.SetShowHelp(this, true);
            this.Tag = "10010";
            this.Text = "ภาษีมูลค่าเพิ่ม [XE040] / Value Added Tax";
            this.Activated += new System.EventHandler(this.pr_Form_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.pr_Form_Closing);
            this.Load += new System.EventHandler(this.pr_Form_Load);
            this.Shown += new System.EventHandler(this.pr_Form_SizeChanged);
            this.BackColorChanged += new System.EventHandler(this.pr_Form_BackColorChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMiscellaneousVolDis_Paint);
            this.Enter += new System.EventHandler(this.pr_Form_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocHdrTableView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InventoryTVView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLabelView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StkUnitView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyerTableView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocDetTableView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocTypeView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        //------------------------------------------------------------------------------
        private void pr_Form_Load(object sender, System.EventArgs e)
        {
            // Order matters in load: grid styling, lookup lists, commands, an open connection, the
            // branch list, stock items, grid rows, and last the toolbar and size state.
            DataGridTableStyle1.GridLineColor = FrmMain.pcGridLineColor;

            lpPopupDataGrid.dgTStyle.GridLineColor = FrmMain.pcGridLineColor;
            lpPopupDataGrid.dgTStyle.BackColor = FrmMain.pcGridBackColor;

            // The table style applies only when its MappingName equals the bound table's name, so
            // it is set from dataViewItem's table.
            lpPopupDataGrid.dgTStyle.MappingName = dataViewItem.Table.TableName;
            lpPopupDataGrid.dgList.DataSource = dataViewItem;

            // Report list comes from common_wards rows with ward_type 36 and a non-empty name.
            pvGeneral.SetComboBoxRep("SELECT ward_name, ward_id FROM common_wards WHERE ward_type = 36  AND ward_name <> '' ", laReports);
            cboXxxReport.DataSource = laReports;

            // loCmd shares FrmMain.ConnectionStd, which is opened below if it is closed.
            loCmd.Connection = FrmMain.ConnectionStd;

            FrmSplash.piProgress = 30; loForm.Refresh();

            //Document Types
            FrmMain.SetComboBoxData("SELECT DS_Name, DS_Code FROM inventory_docsetup WHERE DS_Type <> 'DSB' AND DS_Type <> 'DSY' AND DS_Type <> 'DSJ' ", laDocType);
            //Prepare Lists
            FrmMain.SetComboBoxData("SELECT ward_name, ward_id FROM common_wards WHERE ward_type = 37  AND ward_name <> '' ", laUnitYesSet);
            // The three unit lists are filled by the same query into separate ArrayLists, so that
            // refilling one for a row does not change the others.
            FrmMain.SetComboBoxData("SELECT ward_name, ward_id FROM common_wards WHERE ward_type = 37  AND ward_name <> '' ", laUnitLabelSet);
            FrmMain.SetComboBoxData("SELECT ward_name, ward_id FROM common_wards WHERE ward_type = 37  AND ward_name <> '' ", laUnitLabel);
            // The unit column starts on laUnitLabelSet; pr_cboXxxUnitLabelMS_BeforeEdit swaps the
            // list for each row.
            cboXxxUnitLabel.DataSource3 = laUnitLabelSet;

            // Commands must be prepared before the first save, and pr_GetDescription uses loCmdS.
            pr_SetData();

            // ExecuteReader needs an open connection; save and pr_GetDescription close it again
            // later.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            //Buyer
            dsCommon1.Buyer.DefaultView.Sort = "ward_id";
            // Reads the branch rows from sales_commission into dsCommon1.Buyer.
            loCmd.CommandText = "SELECT * FROM sales_commission ";
            // Load failures are swallowed, and the screen opens with whatever was loaded.
            try { dsCommon1.Buyer.Load(loCmd.ExecuteReader()); }
            catch { }

            // The empty first entry lets a row have no branch selected.
            laBuyer.Add(new MiscTable("", ""));
            // Walks the DefaultView, so the list follows the ward_id sort set above; each entry
            // pairs the row's trimmed xxx_wh_location with its ward_id.
            for (int n = 0; n < dsCommon1.Buyer.DefaultView.Count; n++)
            {
                laBuyer.Add(new MiscTable(
                    dsCommon1.Buyer.DefaultView[n]["xxx_wh_location"].ToString().Trim(),
                     dsCommon1.Buyer.DefaultView[n]["ward_id"].ToString()));
            } //for
            // The branch column's list, with the blank entry first.
            cboXxxBuyer.DataSource3 = laBuyer;

            FrmSplash.piProgress = 80; loForm.Refresh();

            // Stock items go into dsInventory1.Inventory, which dataViewItem shows in the popup
            // and which the code lookups search.
            loCmd.CommandText = "SELECT * FROM stockitem ORDER BY xxx_no";

            try
            {
                dsInventory1.Inventory.Load(loCmd.ExecuteReader());
            }
            catch
            { }

            // Grid rows are the common_mistable rows with ward_type 36, loaded into the table
            // behind DocHdrTableView.
            loCmd.CommandText = "SELECT * FROM common_mistable WHERE ward_type = 36 ORDER BY ward_id ";
            try
            {
                dsCommon1.InventoryVolDis.Load(loCmd.ExecuteReader());
            }
            catch
            { }

            // An empty table gets one blank row so the grid always has a row to edit.
            if (DocHdrTableView.Count == 0)
            {
                // The blank row is committed in the Added state; a later save drops it in
                // pr_CheckDuplicate because its code is empty.
                this.BindingContext[DocHdrTableView].AddNew();
                this.BindingContext[DocHdrTableView].EndCurrentEdit();
            }

            loForm.Refresh();

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Runs after cboXxxReport is bound, because it picks among the loaded report entries.
            pr_LastReport();    // Last selected report
            FrmSplash.piProgress = 100; loForm.Refresh();

            // Taken after the constructor set BackColor to FrmMain.pcSkillColor, so that is the
            // color the toolbar handler puts back.
            pcRefreshColor = this.BackColor;
            pcEditColor = txtXxxRate.TextBox.BackColor;
            // Outside edit mode the toolbar starts with only delete and print enabled.
            lpTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrint;
            pr_EnableDisableToolbar(lpTbrRefresh);
            loForm.Dispose(); //Done Splash Screen
            // Hooked only after the sizes are set up, so earlier resizes do not run the scaling
            // code.
            this.SizeChanged += new System.EventHandler(this.pr_Form_SizeChanged);

            // Form zoom
            pvGeneral.GetFormState(this);

            // FrmMain.pbIsMaximized is set by WndProc of this form; the layout is redone once when
            // it is already true.
            if (FrmMain.pbIsMaximized == true) pr_Form_SizeChanged(this, new System.EventArgs());

            // Restores the popup size saved on close, stored under the form title.
            pvGeneral.SetGridSize(this.Text + " PopupDataGrid", pvPopup);

        } // form load

        /// <summary>
        /// Sets every column header of the grid and the popup through FrmMain.GetWord.
        /// </summary>
        public void LoadLabel()
        {
            this.txtXxxNo.HeaderText = FrmMain.GetWord("Code");
            this.txtXName.HeaderText = FrmMain.GetWord("Description");
            this.txtXxxRate.HeaderText = FrmMain.GetWord("Rate");
            this.cboXxxUnitLabel.HeaderText = FrmMain.GetWord("Unit");
            this.txtXxxKOFlag.HeaderText = FrmMain.GetWord("Total");
            this.clmXxxY.HeaderText = FrmMain.GetWord("WHT");
            this.clmXxxN.HeaderText = FrmMain.GetWord("VAT");
            this.clmXxxWh_Serialized.HeaderText = FrmMain.GetWord("Active");
            this.cboXxxBuyer.HeaderText = FrmMain.GetWord("Branch");

            //  Grid Colum label
            this.lpPopupDataGrid.dgcCode.HeaderText = FrmMain.GetWord("Code");
            this.lpPopupDataGrid.dgcName.HeaderText = FrmMain.GetWord("Name");
            this.lpPopupDataGrid.dgcRem.HeaderText = FrmMain.GetWord("Barcode");

            // When the font-change flag is on, stores control sizes against the design size in
            // pnDataGridWidth and pnDataGridHeight.
            if (FrmMain.pbFontChange == true)
                pvGeneral.ControlsSizeSave(this, pnDataGridWidth, pnDataGridHeight);

        } // Load label

        /// <summary>
        /// Refreshes the toolbar for this form each time it gets focus: save, restore and delete
        /// while editing, the stored state otherwise.
        /// </summary>
        private void pr_Form_Activated(object sender, System.EventArgs e)
        {
            if (pbAddedNew)
            {
                pr_EnableDisableToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                pr_EnableDisableToolbar(lpTbrRefresh);
            }
            // Clears the main form's status text.
            FrmMain.toolStripStatusLabel2.Text = "";
        }

        /// <summary>
        /// Puts all four commands on the shared connection and defines their SQL and parameters;
        /// they get a transaction only when the save runs.
        /// </summary>
        private void pr_SetData()
        {
            loCmdU.Connection = FrmMain.ConnectionStd;

            loCmdI.Connection = FrmMain.ConnectionStd;

            loCmdD.Connection = FrmMain.ConnectionStd;

            loCmdS.Connection = FrmMain.ConnectionStd;
            // The single "?" is bound to @xxx_id; pr_GetDescription sets its value for each
            // lookup.
            loCmdS.CommandText = "SELECT * FROM inventory_camp WHERE xxx_id =?";
            // Parameter sizes cap each text value, e.g. xxx_id at 40 and xxx_wh_location at 13
            // characters.
            loCmdS.Parameters.Add("@xxx_id", OdbcType.NVarChar, 40);

            //Inventory
            loCmdI.CommandText = "INSERT INTO inventory_camp (";
            loCmdI.CommandText += "   emp_id";
            loCmdI.CommandText += "  ,xxx_id";
            loCmdI.CommandText += "  ,xxx_name";
            loCmdI.CommandText += "  ,xxx_wh_location";
            loCmdI.CommandText += "  ,xxx_rate";
            loCmdI.CommandText += "  ,xxx_conv_rate";
            loCmdI.CommandText += "  ,xxx_unit";
            loCmdI.CommandText += "  ,xxx_forbidden";
            loCmdI.CommandText += "  ,xxx_Alcohol";
            loCmdI.CommandText += "  ,xxx_quantity";
            loCmdI.CommandText += "  ,xxx_unit_set";
            loCmdI.CommandText += "  ,xxx_Timestamp";
            loCmdI.CommandText += ") VALUES (";
            loCmdI.CommandText += "   ?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += "  ,?";
            loCmdI.CommandText += ")";

            loCmdI.Parameters.Add("@emp_id", OdbcType.NVarChar, 10);
            loCmdI.Parameters.Add("@xxx_id", OdbcType.NVarChar, 40);
            loCmdI.Parameters.Add("@xxx_name", OdbcType.NVarChar, 200);
            loCmdI.Parameters.Add("@xxx_wh_location", OdbcType.NVarChar, 13);
            loCmdI.Parameters.Add("@xxx_rate", OdbcType.Double);
            loCmdI.Parameters.Add("@xxx_conv_rate", OdbcType.Double);
            loCmdI.Parameters.Add("@xxx_unit", OdbcType.NVarChar, 15);
            loCmdI.Parameters.Add("@xxx_forbidden", OdbcType.Bit);
            loCmdI.Parameters.Add("@xxx_Alcohol", OdbcType.Bit);
            loCmdI.Parameters.Add("@xxx_quantity", OdbcType.Bit);
            loCmdI.Parameters.Add("@xxx_unit_set", OdbcType.Bit);
            loCmdI.Parameters.Add("@xxx_Timestamp", OdbcType.DateTime);

            //UPDATE
            loCmdU.CommandText = "UPDATE inventory_camp SET";
            loCmdU.CommandText += "   emp_id          = ?";
            loCmdU.CommandText += "  ,xxx_id          = ?";
            loCmdU.CommandText += "  ,xxx_name        = ?";
            loCmdU.CommandText += "  ,xxx_wh_location  = ?";
            loCmdU.CommandText += "  ,xxx_rate  = ?";
            loCmdU.CommandText += "  ,xxx_conv_rate   = ?";
            loCmdU.CommandText += "  ,xxx_unit        = ?";
            loCmdU.CommandText += "  ,xxx_forbidden  = ?";
            loCmdU.CommandText += "  ,xxx_Alcohol  = ?";
            loCmdU.CommandText += "  ,xxx_quantity  = ?";
            loCmdU.CommandText += "  ,xxx_unit_set  = ?";
            loCmdU.CommandText += "  ,xxx_Timestamp   = ?";
            loCmdU.CommandText += " WHERE xxx_no       = ?";


            loCmdU.Parameters.Add("@emp_id", OdbcType.NVarChar, 10);
            loCmdU.Parameters.Add("@xxx_id", OdbcType.NVarChar, 40);
            loCmdU.Parameters.Add("@xxx_name", OdbcType.NVarChar, 200);
            loCmdU.Parameters.Add("@xxx_wh_location", OdbcType.NVarChar, 13);
            loCmdU.Parameters.Add("@xxx_rate", OdbcType.Double);
            loCmdU.Parameters.Add("@xxx_conv_rate", OdbcType.Double);
            loCmdU.Parameters.Add("@xxx_unit", OdbcType.NVarChar, 15);
            loCmdU.Parameters.Add("@xxx_forbidden", OdbcType.Bit);
            loCmdU.Parameters.Add("@xxx_Alcohol", OdbcType.Bit);
            loCmdU.Parameters.Add("@xxx_quantity", OdbcType.Bit);
            loCmdU.Parameters.Add("@xxx_unit_set", OdbcType.Bit);
            loCmdU.Parameters.Add("@xxx_Timestamp", OdbcType.DateTime);

            loCmdU.Parameters.Add("@xxx_no", OdbcType.Int); // Where

            //---------     DELETE
            loCmdD.CommandText = "DELETE FROM inventory_camp  WHERE xxx_no = ?";
            loCmdD.Parameters.Add("@xxx_no", OdbcType.Int);
        }

        private void pr_Form_BackColorChanged(object sender, System.EventArgs e)
        {
            // BackColorChanged doubles as the toolbar signal: the first change only arms
            // lbRefresh, the second restores the color and runs the command in FrmMain.pToolBar.
            // Setting BackColor inside this handler raises the event again, so the toggle keeps
            // the restore from dispatching twice.
            if (lbRefresh == false)
            {
                lbRefresh = true;
                return;
            }
            lbRefresh = false;
            this.BackColor = pcRefreshColor;

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.RecordRestore: pr_RecordRestore(); break;
                case LorveNiaEnum.TableMovementText.RecordSave: pr_RecordSave(); break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The prompt text depends on edit mode, and only a Yes answer deletes.
                    if (pbAddedNewComplete | pbAddedNew)
                        lpResult = pvGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    else
                        lpResult = pvGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    if (lpResult == DialogResult.Yes) pr_RecordDelete();
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    // Print and preview share one path; lbIsPrint tells pr_GridToCruistalReport
                    // which dialog to open, and an empty view prints nothing.
                    lbIsPrint = true;
                    if (DocHdrTableView.Count > 0) pr_GridToCruistalReport(); break;
                case LorveNiaEnum.TableMovementText.Preview:
                    lbIsPrint = false;
                    if (DocHdrTableView.Count > 0) pr_GridToCruistalReport(); break;
            }
        }

        /// <summary>
        /// Does not add a table row; it only sets the flags and toolbar for edit mode and clears
        /// pbEdit and pbEnterKey.
        /// </summary>
        private void pr_AddNew()
        {
            pbEdit = false; pbEnterKey = false;
            pbAddedNew = true;
            pr_EnableDisableToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        private void pr_RecordSave()
        {
            // lbSaveRestoreDelete starts true and turns false on the first database error; commit
            // and AcceptChanges run only while it is still true.
            lbSaveRestoreDelete = true;

            BindingManagerBase lBindingManagerBase = this.BindingContext[DocHdrTableView];
            // Commits any edit still open in the grid so the last typed value is in the row before
            // the row states are read.
            lBindingManagerBase.EndCurrentEdit();

            // Stops before the transaction opens when a code is not in the stock list; rows with
            // an empty code have already been dropped by then.
            if (pr_CheckDuplicate() == false) return;

            // The grid is detached during the save, so switching the view's RowStateFilter does
            // not repaint it or move its current cell.
            DataGrid1.DataSource = null;

            // One timestamp is taken for the whole save and written to every inserted and updated
            // row.
            FrmMain.pdTimeStamp = pvGeneral.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // The transaction is kept in FrmMain.pTransaction, where pr_SaveToDataBase and
            // pr_Rollback reach it. The connection is closed afterwards whether the commit
            // succeeded or not.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            pr_SaveToDataBase();

            if (lbSaveRestoreDelete)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // AcceptChanges clears the Added, Modified and Deleted states, so the next
                    // save sends only new edits. When the commit fails, the states stay in place
                    // so the same rows can be saved again.
                    DocHdrTableView.Table.AcceptChanges();
                }
                catch (Exception ex) {
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    lbSaveRestoreDelete = false;
                }
            }

            // The connection is closed even after a failure; the next save or lookup reopens it.
            FrmMain.ConnectionStd.Close();

            // Binding back after the filters return to CurrentRows shows the saved rows.
            DataGrid1.DataSource = DocHdrTableView;

            if (lbSaveRestoreDelete == true)
            {
                DocHdrTableView.Table.AcceptChanges();

                // Flags are cleared only on success; after a failure the form stays in edit mode,
                // so the user can save again or restore.
                pbAddedNewComplete = false;     pbAddedNew = false;
                pbEdit = false;
                pbCombo = false;
                pr_EnableDisableToolbar(lpTbrRefresh);

            }//-------- if 

        } // Save record

        /// <summary>
        /// Runs deletes, then inserts, then updates, each over a RowStateFilter view of the same
        /// table. The filter must go back to CurrentRows at the end or the grid keeps showing only
        /// the last state.
        /// </summary>
        private void pr_SaveToDataBase()
        {
            //--------------------------------------------------------
            DocHdrTableView.RowStateFilter = DataViewRowState.Deleted;
            // The transaction is attached only when the pass has rows to run.
            if (DocHdrTableView.Count > 0) loCmdD.Transaction = FrmMain.pTransaction;
            for (int n = 0; n < DocHdrTableView.Count; n++)
            {
                // Rows in the Deleted state expose their original values through the view, so
                // xxx_no is still readable here.
                loCmdD.Parameters["@xxx_no"].Value = DocHdrTableView[n]["xxx_no"];

                try
                {
                    // After one failed statement pr_Rollback clears lbSaveRestoreDelete; every
                    // later row then gets its parameters filled but is not executed, so nothing
                    // runs against a transaction that has been rolled back.
                    if (lbSaveRestoreDelete)
                    {
                        loCmdD.ExecuteNonQuery();
                    }
                }
                catch (Exception ex) {
                    pr_Rollback(ex.Message);
                }
            }

            //--------------------------------------------------------
            DocHdrTableView.RowStateFilter = DataViewRowState.Added;
            // The insert pass sees only rows in the Added state, including ones added from the
            // popup.
            if (DocHdrTableView.Count > 0) loCmdI.Transaction = FrmMain.pTransaction;
            for (int n = 0; n < DocHdrTableView.Count; n++)
            {
                // Parameters are set by name, but ODBC binds "?" markers by position, so the Add
                // order in pr_SetData must match the column order of the SQL text.
                loCmdI.Parameters["@emp_id"].Value = FrmMain.psEmployee_id;
                loCmdI.Parameters["@xxx_id"].Value = DocHdrTableView[n]["ward_id"];
                loCmdI.Parameters["@xxx_name"].Value = DocHdrTableView[n]["ward_name"];
                loCmdI.Parameters["@xxx_wh_location"].Value = DocHdrTableView[n]["xxx_wh_location"];
                loCmdI.Parameters["@xxx_rate"].Value = DocHdrTableView[n]["xxx_rate"];
                loCmdI.Parameters["@xxx_conv_rate"].Value = DocHdrTableView[n]["xxx_conv_rate"];
                loCmdI.Parameters["@xxx_unit"].Value = DocHdrTableView[n]["xxx_unit"];
                loCmdI.Parameters["@xxx_forbidden"].Value = DocHdrTableView[n]["xxx_forbidden"];
                loCmdI.Parameters["@xxx_Alcohol"].Value = DocHdrTableView[n]["xxx_Alcohol"];
                loCmdI.Parameters["@xxx_quantity"].Value = DocHdrTableView[n]["xxx_quantity"];
                loCmdI.Parameters["@xxx_unit_set"].Value = DocHdrTableView[n]["xxx_unit_set"];
                loCmdI.Parameters["@xxx_Timestamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (lbSaveRestoreDelete)
                    {
                        loCmdI.ExecuteNonQuery();
                        // The row takes the xxx_no the database gave it, so that its update or
                        // delete later in this session finds it.
                        OdbcCommand loCmdNo = new OdbcCommand("SELECT MAX(xxx_no) FROM inventory_camp WHERE xxx_id = ?", FrmMain.ConnectionStd, FrmMain.pTransaction);
                        loCmdNo.Parameters.Add("@xxx_id", OdbcType.NVarChar, 40).Value = DocHdrTableView[n]["ward_id"];
                        // Setting xxx_no on an Added row keeps it Added, so it does not also
                        // appear in the ModifiedCurrent pass below and stays in view during this
                        // loop. The value is the largest xxx_no stored for that xxx_id.
                        DocHdrTableView[n]["xxx_no"] = loCmdNo.ExecuteScalar();
                    }
                }
                catch (Exception ex) {
                    pr_Rollback(ex.Message);
                }
            }

            //--------------------------------------------------------
            DocHdrTableView.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // Loaded rows that were edited are shown here with their current values.
            if (DocHdrTableView.Count > 0) loCmdU.Transaction = FrmMain.pTransaction;
            for (int n = 0; n < DocHdrTableView.Count; n++)
            {
                loCmdU.Parameters["@emp_id"].Value = FrmMain.psEmployee_id;
                loCmdU.Parameters["@xxx_id"].Value = DocHdrTableView[n]["ward_id"];
                loCmdU.Parameters["@xxx_name"].Value = DocHdrTableView[n]["ward_name"];
                loCmdU.Parameters["@xxx_wh_location"].Value = DocHdrTableView[n]["xxx_wh_location"];
                loCmdU.Parameters["@xxx_rate"].Value = DocHdrTableView[n]["xxx_rate"];
                loCmdU.Parameters["@xxx_conv_rate"].Value = DocHdrTableView[n]["xxx_conv_rate"];
                loCmdU.Parameters["@xxx_unit"].Value = DocHdrTableView[n]["xxx_unit"];
                loCmdU.Parameters["@xxx_forbidden"].Value = DocHdrTableView[n]["xxx_forbidden"];
                loCmdU.Parameters["@xxx_Alcohol"].Value = DocHdrTableView[n]["xxx_Alcohol"];
                loCmdU.Parameters["@xxx_quantity"].Value = DocHdrTableView[n]["xxx_quantity"];
                loCmdU.Parameters["@xxx_unit_set"].Value = DocHdrTableView[n]["xxx_unit_set"];
                loCmdU.Parameters["@xxx_Timestamp"].Value = FrmMain.pdTimeStamp;
                // Updates are keyed on xxx_no, which the database gives a row on its insert.
                loCmdU.Parameters["@xxx_no"].Value = DocHdrTableView[n]["xxx_no"];       //Where

                try
                {
                    if (lbSaveRestoreDelete)
                    {
                        loCmdU.ExecuteNonQuery();
                    }
                }
                catch (Exception ex) {
                    pr_Rollback(ex.Message);
                }
            }

            DocHdrTableView.RowStateFilter = DataViewRowState.CurrentRows;

        } // Saved Document into database

        /// <summary>
        /// Drops every pending change, including deletions, by clearing the table and reading it
        /// again; lbChange is true meanwhile so combo events raised by the rebinding do not start
        /// an edit.
        /// </summary>
        private void pr_RecordRestore()
        {
            pbAddedNewComplete = false; pbAddedNew = false;
            pbEdit = false;
            lbChange = true;

            DataGrid1.DataSource = null;
            // Clearing the table discards the row states, so nothing from before the restore is
            // left for the next save.
            try { dsCommon1.InventoryVolDis.Clear(); }
            catch { }

            // Restore reloads only the first 20 rows ordered by xxx_id, so rows past that are not
            // shown after a restore.
            loCmd.CommandText = "SELECT * FROM inventory_camp ORDER BY xxx_id LIMIT 20";
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                dsCommon1.InventoryVolDis.Load(loCmd.ExecuteReader());
            }
            catch { }

            // Binding back redraws the grid with the reloaded rows.
            DataGrid1.DataSource = DocHdrTableView;

            pbCombo = false;
            lbChange = false;
            pr_EnableDisableToolbar(lpTbrRefresh);
        } // method

        /// <summary>
        /// Removes the grid's current row; the removal reaches the database only when the form is
        /// saved.
        /// </summary>
        private void pr_RecordDelete()
        {
            // Deleting a row switches the form into edit mode, so the removal stays pending until
            // save or restore.
            if (!(pbAddedNewComplete | pbAddedNew))
                pr_AddNew();

            DataGrid1.Focus();
            // Selects the row that will be removed.
            DataGrid1.Select(DataGrid1.CurrentRowIndex);
            // Position is -1 when the view has no rows, and then nothing is removed.
            int row = BindingContext[DocHdrTableView].Position;
            if (row != -1)
                this.BindingContext[DocHdrTableView].RemoveAt(row);

            pbEdit = true;
            DataGrid1.Focus();
            // Selection goes back to the first row after the removal.
            DataGrid1.Select(0);
        }

        /// <summary>
        /// Settles pending changes when pbEdit is set and rows exist: in edit mode the user is
        /// asked, and No restores while any other answer saves; outside edit mode the rows are
        /// restored.
        /// </summary>
        private void pr_TableChanged()
        {
            if (pbEdit == true)
            {
                if (this.BindingContext[DocHdrTableView].Count > 0)
                {
                    if (pbAddedNewComplete == true | pbAddedNew == true)
                    {
                        lpResult = pvGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (lpResult == DialogResult.No)
                            pr_RecordRestore();
                        else
                            pr_RecordSave();
                    }
                    else
                        pr_RecordRestore();
                }
            }
        }  // Change Record Set

        /// <summary>
        /// All toolbar state changes go through pvGeneral.RefreshColor with this form and the
        /// requested state.
        /// </summary>
        private void pr_EnableDisableToolbar(LorveNiaEnum.RefreshToolbarText psTbrRefresh)
        {
            pvGeneral.RefreshColor(this, psTbrRefresh, "");
        } // refresh toolbar

        /// <summary>
        /// Flips the parent form's BackColor to another value and back, which raises
        /// BackColorChanged on the parent so it refreshes its own toolbar state.
        /// </summary>
        private void pr_ChangeColorWindows()
        {
            Color loBackColor = this.ParentForm.BackColor;

            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = loBackColor;
        } // method

        private void pr_Form_Closing(object sender, CancelEventArgs e)
        {
            // Form and popup sizes are saved first, so they are stored even when the close is
            // cancelled below.
            pvGeneral.SaveFormState(this, pnDataGridWidth, pnDataGridHeight);

            pvGeneral.SaveGridSize(this.Text + " PopupDataGrid", pvPopup.Width, pvPopup.Height);

            // May ask to save or restore before the form is disposed.
            pr_TableChanged();
            // The close is cancelled when the form is still in edit mode after pr_TableChanged,
            // for example when a code was not found or the commit failed, so the rows stay on
            // screen for correction.
            if (pbEdit && (pbAddedNewComplete | pbAddedNew) && this.BindingContext[DocHdrTableView].Count > 0)
            {
                e.Cancel = true;
                return;
            }
            // The FrmMain menu and toolbar values are set before pr_ChangeColorWindows, because
            // that color flip is what makes the parent read them.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscVolDis;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            pr_ChangeColorWindows();
            this.Dispose();
        }

        //-- PopUp code -----------------------------------------
        private void pr_PopupDataGrid_KeyDown(Object sender, KeyEventArgs e)
        {
            // F3 and F11 take the highlighted item; F4 and F6 close the popup without taking one
            // and return focus to the grid.
            switch (e.KeyCode)
            {
                case Keys.F3:
                    GetNextValueOfPopupDataGrid();
                    break;
                case Keys.F11:
                    GetNextValueOfPopupDataGrid();
                    break;
                case Keys.F4:
                    pvPopup.Close();
                    DataGrid1.Focus();
                    break;
                case Keys.F6:
                    pvPopup.Close();
                    DataGrid1.Focus();
                    break;
            }
        }

        /// <summary>
        /// Writes the chosen or typed code into the row at pnRow, enters edit mode, closes the
        /// popup and moves focus to the rate cell of the current row.
        /// </summary>
        private void GetNextValueOfPopupDataGrid()
        {
            // Column 2 is the rate column; focus goes there once the popup closes.
            DataGridCell loCell = new DataGridCell(DataGrid1.CurrentCell.RowNumber, 2);

            // Choosing an item puts the form in edit mode if it is not already.
            if (!(pbAddedNewComplete | pbAddedNew))
                pr_AddNew();
            pbEdit = true;

            BindingManagerBase lBindingManagerBase = this.BindingContext[DocHdrTableView];

            int lrowTemp = lBindingManagerBase.Position;
            // A new row is added only when the current position is above the row that was being
            // edited when the code cell got focus.
            if (lrowTemp < pnRow) lBindingManagerBase.AddNew();
            // From the code column the code is read from column 0 of the popup's current row; from
            // other columns the code already in the cell is looked up again.
            if (DataGrid1.CurrentCell.ColumnNumber == 0)
            {
                txtXxxNo.TextX = lpPopupDataGrid.dgList[lpPopupDataGrid.dgList.CurrentRowIndex, 0].ToString();
                pr_GetDescription(txtXxxNo.TextX);
            }
            else
                pr_GetDescription(txtXxxNo.TextX);

            // The popup is closed before focus moves, so the grid receives the focus.
            pvPopup.Close();

            DataGrid1.Focus();
            DataGrid1.CurrentCell = loCell;
        } // get value into datagrid

        private void pr_PopupDataGrid_DoubleClick(Object sender, EventArgs e)
        {
            GetNextValueOfPopupDataGrid();
            // Cleared so that no further typed-code check runs until the code column is left
            // again.
            pbEnterKey = false;
        }

        /// <summary>
        /// Any key pressed in the code cell starts edit mode and allows the later code check.
        /// </summary>
        private void pr_txtXxxNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (pbAddedNewComplete == false && pbAddedNew == false)
                pr_AddNew();
            pbEdit = true;

            pbComboEdit = true;
        }

        /// <summary>
        /// F4 opens the popup ordered by code, and F6 opens it ordered by name.
        /// </summary>
        private void pr_txtXxxNo_KeyPress(object sender, System.Windows.Forms.Keys e)
        {
            switch (e)
            {
                case Keys.F4:
                    pr_FillPopupGrid();
                    break;
                case Keys.F6:
                    pr_FillPopupGridByNumber();
                    break;
            }
        } //  txtXxxNo.TextBox.KeyPress

        private void pr_txtXxxNo_ButtonClick(object sender, EventArgs e)
        {
            pbComboEdit = true;

            // The button opens the name-ordered popup when FrmMain.pbOrderName is set and the
            // code-ordered one otherwise.
            if (FrmMain.pbOrderName == true)
            {
                pr_FillPopupGridByNumber();
            }// if 
            else
            {
                pr_FillPopupGrid();
            }// if

        } // Event

        private void pr_txtXxxNo_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the code cell also allows the code check.
            pbComboEdit = true;

            if (string.IsNullOrEmpty(txtXxxNo.TextX))
            {
                // An empty code cell sends F6 and then "." to open the name-ordered popup and make
                // the cell register an edit.
                SendKeys.Send("{F6}");
                SendKeys.Send("."); // force save
            }// if
        }

        //-- InputName with PopUpGrid
        private void pr_InputName(object sender, EventArgs e)
        {
            // When the name column is hidden (width 0), focus skips to column 5.
            if ((this.txtXName.Width == 0))
            {
                DataGrid1.CurrentCell = new DataGridCell(DataGrid1.CurrentCell.RowNumber, 5);
                return;
            }

            // Takes the popup value only in edit mode and only when pbF6key is set.
            if ((pbAddedNewComplete | pbAddedNew) & pbF6key)
            {
                GetNextValueOfPopupDataGrid();
            }

            txtXName.TextBox.Refresh();
            // Cleared each time, so the popup value is taken at most once per flag setting.
            pbF6key = false;
        } // Event

        //-- Search Document Number same as field ward_id
        private void pr_CheckXxx()
        {
            // Current row of the grid's binding; its ward_id is the code being checked.
            pvDataRowView = (DataRowView)this.BindingContext[DocHdrTableView].Current;

            // Returns early when the code in the row matches the one cached on entering the cell,
            // so an unchanged code is not looked up again and its description is not reloaded.
            if (pcCacheCode == DocHdrTableView[pnRow]["ward_id"].ToString().Trim())
                return;

            // Position -1 means there is no current row.
            if (pbEnterKey & !(this.BindingContext[DocHdrTableView].Position == -1))
            {
                string lcTemp = pvDataRowView["ward_id"].ToString().Trim();

                if (!string.IsNullOrEmpty(lcTemp))
                {
                    // An item found with a blank ward_name counts the same as a code that is
                    // missing.
                    if (string.IsNullOrEmpty(pr_CheckDescIdInput(lcTemp)))
                    {
                        MessageBox.Show(FrmMain.GetWord("Entry Not Found in Inventory Table") + " : " + lcTemp + ".", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        // After the message, focus goes back to the code column so the code can be
                        // corrected.
                        txtXxxNo.Focus();
                    }
                    else
                        GetNextValueOfPopupDataGrid();

                    // Cleared only when a code was present; an empty cell leaves pbEnterKey as it
                    // was.
                    pbEnterKey = false;
                }
            }

        } // method

        /// <summary>
        /// Finds a code in the stock items and returns its trimmed ward_name, or "" when the code
        /// is not there; on success it also caches the code in pcCacheCode.
        /// </summary>
        private string pr_CheckDescIdInput(string pcColumnName)
        {
            string lcText1 = "";

            // Clears any filter left by the popup, because Find would not see rows hidden by it.
            dataViewItem.RowFilter = "";
            dataViewItem.Sort = "ward_id";
            // DataView.Find searches on the Sort column, so Sort is set to ward_id first; the
            // popup fill methods may have left it on ward_name.
            int lnRow = dataViewItem.Find(pcColumnName);

            // pcCacheCode is left empty when the code is not found, so the next cell-leave check
            // does not treat that code as already resolved.
            pcCacheCode = "";
            if (lnRow != -1)
            {
                pcCacheCode = dataViewItem[lnRow]["ward_id"].ToString().Trim();
                lcText1 = dataViewItem[lnRow]["ward_name"].ToString().Trim();
            }
            return lcText1;
        } // Method

        private void pr_txtXxxNo_Enter(object sender, EventArgs e)
        {
            // Records which row is being edited and its code at entry, for pr_GetDescription and
            // the unchanged-code check in pr_CheckXxx.
            pnRow = this.BindingContext[DocHdrTableView].Position;
            pcCacheCode = DocHdrTableView[pnRow]["ward_id"].ToString().Trim();

            // An empty code cell sends the same keys as in pr_txtXxxNo_MouseEnter.
            if (string.IsNullOrEmpty(txtXxxNo.TextX))
            {
                SendKeys.Send("{F6}");
                SendKeys.Send(".");
            }
        }

        private void pr_txtXxxNo_Leave(object sender, EventArgs e)
        {
            // Remembered so that pr_DataGrid1_CurrentCellChanged can tell the code column was
            // left.
            pvDataGridCellO = DataGrid1.CurrentCell;
        }

        private void pr_txtXxxNo_KeyPressO(object sender, KeyPressEventArgs e)
        {
            char lcAsci = e.KeyChar;

            // Enter also sends "." so the grid commits the cell.
            if (lcAsci == (char)Keys.Enter)
                SendKeys.Send(".");

            // Any character other than Enter or Escape starts edit mode.
            if (pbAddedNewComplete == false && pbAddedNew == false
                && lcAsci != (char)Keys.Enter && lcAsci != (char)Keys.Escape)
            {
                pr_AddNew();
                pbEdit = true;
            }
        } //txtXxxNo.TextBox.KeyPressO

        private void pr_DataGrid1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Every cell move passes here, including moves made by code such as
            // GetNextValueOfPopupDataGrid.
            pvDataGridCellN = DataGrid1.CurrentCell;

            int liTemp = this.BindingContext[DocHdrTableView].Position;
            // When a row at position 1 or later is reached and the row above it has no code, the
            // current row is removed, so blank rows do not pile up under an unfinished one.
            if (DocHdrTableView.Count > 0 & liTemp >= 1)
            {
                // Example: row 0 has code "A", row 1 is empty, and moving to row 2 removes row 2,
                // leaving row 1 as the only blank row.
                if (string.IsNullOrEmpty(DocHdrTableView[liTemp - 1]["ward_id"].ToString().Trim()))
                    this.BindingContext[DocHdrTableView].RemoveAt(liTemp);
            }

            // Fires only when focus leaves the code column (column 0) for another column; that is
            // when an entered code gets validated.
            if (pvDataGridCellO.ColumnNumber == 0 && pvDataGridCellO.ColumnNumber != DataGrid1.CurrentCell.ColumnNumber)
            {
                pbEnterKey = true;
                // A code is checked only after a key, a button click or the mouse on the code
                // column set pbComboEdit.
                if (pbComboEdit) pr_CheckXxx();
                // Updated so the check does not run again until the code column is left once more.
                pvDataGridCellO = DataGrid1.CurrentCell;
            }
        } // method

        private void pr_txtXxxRate_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete in the rate cell starts edit mode and is handled no further.
            if (pbAddedNewComplete == false && pbAddedNew == false && Keys.Delete == e.KeyCode)
            {
                pr_AddNew();
                pbEdit = true;
                return;
            }

            // Return moves on as Tab would.
            if (e.KeyCode == Keys.Return) ProcessTabKey(true);
        }

        private void pr_txtXxxRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character other than Enter or Escape typed into the rate starts edit mode.
            if (pbAddedNewComplete == false && pbAddedNew == false
                && e.KeyChar != (Char)Keys.Enter && e.KeyChar != (Char)Keys.Escape)
            {
                pr_AddNew();
                pbEdit = true;
            }
        }  // Event

        /// <summary>
        /// Shows the popup ordered by code, filtered to codes that start with the text in the code
        /// cell.
        /// </summary>
        private void pr_FillPopupGrid()
        {
            // loView is the same object as dataViewItem, so the Sort and RowFilter set here stay
            // in place after the popup closes.
            DataView loView = dataViewItem;
            loView.Sort = "ward_id";

            // Filters on the typed prefix; when nothing matches, the filter is cleared so the
            // popup shows the full list instead of an empty one. Single quotes are doubled to keep
            // the filter expression valid.
            if (txtXxxNo.TextX.Length > 0)
            {
                // Example: the text AB' gives the filter ward_id LIKE 'AB''%'.
                loView.RowFilter = "ward_id LIKE '" + txtXxxNo.TextX.Replace("'", "''") + "%'";
                if (loView.Count == 0) loView.RowFilter = "";
            }
            else
            {
                loView.RowFilter = "";
            } // if 

            // The popup's Tag carries a row count plus 3.
            lpPopupDataGrid.Tag = (loView.Count + 3).ToString();

            // The popup opens at the bounds of the current grid cell.
            pvPopup.Show(DataGrid1, DataGrid1.GetCurrentCellBounds());

            // The first row is highlighted, so F3 or a double-click with no other choice takes it.
            lpPopupDataGrid.dgList.CurrentCell = new DataGridCell(0, 0);

        } // Method

        /// <summary>
        /// Same as pr_FillPopupGrid, but sorted and filtered on ward_name.
        /// </summary>
        private void pr_FillPopupGridByNumber()
        {
            DataView loView = dataViewItem;
            loView.Sort = "ward_name";

            if (txtXxxNo.TextX.Length > 0)
            {
                loView.RowFilter = "ward_name LIKE '" + txtXxxNo.TextX.Replace("'", "''") + "%'";
                if (loView.Count == 0) loView.RowFilter = "";
            }
            else
            {
                loView.RowFilter = "";
            } // if

            // Row count plus 3, the same as in pr_FillPopupGrid.
            lpPopupDataGrid.Tag = (loView.Count + 3).ToString();

            pvPopup.Show(DataGrid1, DataGrid1.GetCurrentCellBounds());

            lpPopupDataGrid.dgList.CurrentCell = new DataGridCell(0, 0);

        } // Method

        /// <summary>
        /// Fills the row at pnRow from inventory_camp for the given code: name, rate 1, unit and
        /// unit-set flag.
        /// </summary>
        private void pr_GetDescription(string lcXxxCode)
        {
            // Writes into the row at pnRow, the position saved in pr_txtXxxNo_Enter, not
            // necessarily the current position.
            DataRow loRow = this.DocHdrTableView[pnRow].Row;
            loRow["ward_id"] = lcXxxCode;

            // The connection may be closed after a save or an earlier lookup, so it is reopened
            // here when needed.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            //Header
            loCmdS.Parameters["@xxx_id"].Value = lcXxxCode;
            // Several rows with the same xxx_id are read in turn, each overwriting the one before,
            // so the last row read wins.
            loDtr = loCmdS.ExecuteReader();
            //Fill to table

            while (loDtr.Read())
            {
                try
                {
                    // With FrmMain.pbIsNoPOSODesc set the name comes from ward_name; otherwise it
                    // is ward_description when pbIsEngThai is set and the language is "1", and
                    // ward_name3 in every other case.
                    if(FrmMain.pbIsNoPOSODesc)
                    DocHdrTableView[pnRow].Row["ward_name"] = loDtr["ward_name"];
                    else {
                        if(FrmMain.pbIsEngThai)
                        {
                            if (FrmMain.psLanguage == "1")
                     DocHdrTableView[pnRow].Row["ward_name"] = loDtr["ward_description"];
                            else
                        DocHdrTableView[pnRow].Row["ward_name"] = loDtr["ward_name3"];
                        }
                        else
                    DocHdrTableView[pnRow].Row["ward_name"] = loDtr["ward_name3"];
                    }

                    // Each selected item starts with a rate of 1.
                    DocHdrTableView[pnRow].Row["xxx_rate"] = 1;

                    try
                    {
                        DocHdrTableView[pnRow].Row["xxx_unit"] = loDtr["xxx_unit"].ToString(); //UnitLabelID
                    }
                    catch
                    {
                        // When the item has no usable xxx_unit, the first unit from the unit list
                        // is used; this throws if that list is empty.
                        MiscTable loData = new MiscTable();
                        loData = (MiscTable)laUnitYesSet[0];
                        DocHdrTableView[pnRow].Row["xxx_unit"] = loData.Code;
                    }

                    try
                    {
                        // A null or non-boolean value makes the cast throw, and the row then gets
                        // false.
                        DocHdrTableView[pnRow].Row["xxx_unit_set"] = (bool)loDtr["xxx_unit_set"];
                    }
                    catch
                    {
                        DocHdrTableView[pnRow].Row["xxx_unit_set"] = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure for a row is shown to the user, and reading moves on to
                    // the next row.
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            // The reader is closed before EndEdit commits the row and before the connection
            // closes.
            loDtr.Close();
            DocHdrTableView[pnRow].EndEdit();
            FrmMain.ConnectionStd.Close();
        }  // get description

        /// <summary>
        /// Selects the report last used under this form title and company; when none matches, the
        /// first entry is selected.
        /// </summary>
        private void pr_LastReport()
        {
            int i;
            string ltext = "";
            i = cboXxxReport.Items.Count;
            if (i > 0)
            {
                ltext = pvGeneral.GetLastReport(this.Text + FrmMain.psCompany);
                // FindString matches by prefix, so the first entry whose text starts with the
                // saved name is chosen.
                cboXxxReport.SelectedIndex = cboXxxReport.FindString(ltext);
                if (cboXxxReport.SelectedIndex == -1) cboXxxReport.SelectedIndex = 0;
            }
        } // method

        private void pr_GridToCruistalReport()
        {
            // With no report selected nothing is printed or previewed.
            if (cboXxxReport.SelectedIndex == -1)
                return;

            System.Windows.Forms.Cursor loCur = System.Windows.Forms.Cursors.WaitCursor;

            System.Windows.Forms.Cursor.Current = loCur;

            // The report layout is rebuilt and saved as the last used one only when the selection
            // changes; otherwise the cached loRpt is bound to the current data again.
            bool l1 = (mReportProcess != this.cboXxxReport.Text);

            if (l1)
            {
                mReportProcess = this.cboXxxReport.Text;
                pvGeneral.SaveLastReport(this.Text + FrmMain.psCompany, this.cboXxxReport.Text);
                this.loRpt = new XtraReport();
                // SelectedValue must parse as an int; it comes from ward_id in common_wards rows
                // with ward_type 36.
                pvGeneral.CreateReport(loRpt, int.Parse(this.cboXxxReport.SelectedValue.ToString()));
            }

            ((XtraReportBase)loRpt).DataSource = this.DocHdrTableView;
            ((XtraReportBase)loRpt).DataMember = this.DocHdrTableView.Table.TableName;
            // A new print tool is made for each run; CreateDocument(false) builds the pages before
            // the dialog opens.
            DevExpress.XtraReports.UI.ReportPrintTool rpt = new DevExpress.XtraReports.UI.ReportPrintTool(loRpt);
            rpt.Report.CreateDocument(false);

            if (lbIsPrint == true)
            {
                // The wait cursor is reset before the print dialog; the preview leaves it to the
                // dialog.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                rpt.PrintDialog();
            }
            else
                rpt.ShowPreviewDialog();

            // Only the print tool is disposed; loRpt is kept for the next run.
            rpt.Dispose();

        } // Cruistal Report

        /// <summary>
        /// Marks the save as failed before it rolls back. A second rollback on a transaction
        /// already ended may throw, and that exception is swallowed so the user still gets the
        /// original message.
        /// </summary>
        private void pr_Rollback(string e)
        {
            lbSaveRestoreDelete = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch { }
            MessageBox.Show(e, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Scales the grid and its columns to the new size when the font-change flag is set; in
        /// every case it clears the text selection in the report combo.
        /// </summary>
        private void pr_Form_SizeChanged(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange == true)
            {
                pvGeneral.ControlsSizeGet(this, pnDataGridWidth, pnDataGridHeight);

                // Widens the grid by 1.2%. Column widths are fixed shares of the client width
                // against the design width, e.g. 711 wide at a design width of 711 gives code 100,
                // name 120, rate 60, flags 35.
                DataGrid1.Width = DataGrid1.Width * 1012 / 1000;
                cboXxxReport.Left = DataGrid1.Right - cboXxxReport.Width;
                int ri93rd = this.DisplayRectangle.Width * 100 / pnDataGridWidth;
                int ri93rdrate = this.DisplayRectangle.Width * 120 / pnDataGridWidth;
                int ri93rdamount = this.DisplayRectangle.Width * 60 / pnDataGridWidth;
                int ri7th = this.DisplayRectangle.Width * 35 / pnDataGridWidth;
                txtXxxNo.Width = ri93rd;
                txtXName.Width = ri93rdrate;
                txtXxxRate.Width = ri93rdamount;
                txtXxxKOFlag.Width = ri93rdamount;
                cboXxxUnitLabel.Width = ri93rdamount;
                clmXxxY.Width = ri7th;
                clmXxxN.Width = ri7th;
                clmXxxWh_Serialized.Width = ri7th;

                // Nine is the number of column styles in DataGridTableStyle1.
                pvGeneral.GridColumnWidth(DataGrid1, DataGridTableStyle1, 9, DocHdrTableView.Count);
            }

            // Clears the text selection that the combo shows after a resize.
            cboXxxReport.Select(0, 0);

        } // end method

        protected override void WndProc(ref Message m)
        {
            const Int32 WM_SYSCOMMAND = 274;
            switch (m.Msg)
            {
                case (WM_SYSCOMMAND):
                    {
                        // WM_SYSCOMMAND with SC_MAXIMIZE (61488) or SC_RESTORE (61728); the flag
                        // is true only after maximize, and the choice is shared through FrmMain.
                        bool lbMaximize = 61488 == ((int)(m.WParam) & 0xFFF0) || 61728 == ((int)(m.WParam) & 0xFFF0);
                        if (lbMaximize)
                        {
                            FrmMain.pbIsMaximized = false;
                            if (61488 == ((int)(m.WParam) & 0xFFF0))
                                FrmMain.pbIsMaximized = true;
                        }
                        break;
                    } // end case
            } //end switch
            // The message is always passed on, so maximize and restore still happen.
            base.WndProc(ref m);
        }  // end wpproc

        private void pr_cboXxxUnitLabelMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // pbCombo is set only by a key or mouse action on the unit combo, and lbChange is set
            // during restore, so SelectedIndexChanged raised by data binding does not start an
            // edit.
            if (pbAddedNewComplete == false && pbAddedNew == false && pbCombo == true && lbChange == false)
            {
                pr_AddNew();
                pbEdit = true;
            }
        }//

        private void pr_cboXxxUnitLabelMS_KeyDown(object sender, KeyEventArgs e)
        {
            // A key pressed in the unit combo marks the next index change as the user's.
            pbCombo = true;
        }

        /// <summary>
        /// Before the unit cell is edited, puts into the combo the unit list that fits the current
        /// row's item.
        /// </summary>
        private void pr_cboXxxUnitLabelMS_BeforeEdit(object sender, EventArgs e)
        {
            int liTemp = this.BindingContext[DocHdrTableView].Position;

            // Starts from the default list, which the row's own list then replaces.
            cboXxxUnitLabel.DataSource3 = laUnitLabel;

            // Items with xxx_unit_set true offer their own unit set; other items get a list built
            // from their current unit only. laUnitNoSet is cleared first because SetComboBoxDataUN
            // fills it again.
            if ((bool)DocHdrTableView[liTemp]["xxx_unit_set"] == true)
            {
                FrmMain.SetDataGridComboUnitSetMany((DocHdrTableView[liTemp]["ward_id"]).ToString(),
                     laUnitLabelSet);

                cboXxxUnitLabel.DataSource3 = laUnitLabelSet;
            }
            else
            {
                laUnitNoSet.Clear();

                FrmMain.SetComboBoxDataUN((DocHdrTableView[liTemp]["xxx_unit"]).ToString(),
                     laUnitNoSet);
                cboXxxUnitLabel.DataSource3 = laUnitNoSet;
            }
        }

        /// <summary>
        /// Checks every row's code against the stock items before saving: rows with an empty code
        /// are removed, and each missing code gets a message; returns false if any code was
        /// missing.
        /// </summary>
        private bool pr_CheckDuplicate()
        {
            bool lbOk = true;
            string lcTextTemp = "";

            // Clears the popup filter and sets the sort, so Find searches every item by code.
            dataViewItem.RowFilter = "";
            dataViewItem.Sort = "ward_id";

            // Walks backwards because RemoveAt removes rows from the view; a forward walk would
            // skip the row after each one removed. An empty code deletes the row, and a code
            // missing from dataViewItem only fails the check.
            for (int i = DocHdrTableView.Count - 1; i >= 0; i--)
            {
                try
                {
                    // lcTextTemp is not reset for each row, so if the read throws, the previous
                    // row's code is checked again.
                    lcTextTemp = DocHdrTableView[i].Row["ward_id"].ToString().Trim();
                }
                catch { }

                if (!string.IsNullOrEmpty(lcTextTemp))
                {
                    int ri = dataViewItem.Find(lcTextTemp);
                    if (ri == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord("Item Not Found") + " : " + lcTextTemp + "."
                            , FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        lbOk = false;
                    }
                }
                else
                {
                    this.BindingContext[DocHdrTableView].RemoveAt(i);
                }

            }//For
            // Focus goes back to the grid, so the user can fix a reported code.
            DataGrid1.Focus();

            if (DataGrid1.CurrentRowIndex != -1)
            {
                try
                {
                    dsInventory1.InventoryTRDetail.Rows[DataGrid1.CurrentRowIndex].EndEdit();
                }
                catch { }
            }

            return lbOk;
        } // Function

        private void pr_cboXxxUnitLabelMS_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse click on the unit combo, like a key, marks the next index change as the
            // user's.
            pbCombo = true;
        } // MouseDown

        private void FrmMiscellaneousVolDis_Paint(object sender, PaintEventArgs e)
        {
            // Painting is done by the shared pvGeneral.PaintForm routine.
            pvGeneral.PaintForm(sender, e);
        }
    }// Class
} // namespace
