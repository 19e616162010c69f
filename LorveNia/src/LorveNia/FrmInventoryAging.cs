/*
 * Shows an aging report of inventory. Load reads day thresholds from the company table, builds one
 * range label per bucket, and then fills two pivot grids over inventory rows: a stock tab and a
 * summary tab. Each row's por_CompanyID is overwritten with its range label, so the ranges become
 * the pivot columns. Double-clicking a pivot cell refills one shared drill-down view and shows it
 * in a popup. A third tab lists requisition rows between two picker dates. Toolbar commands come
 * in through BackColor changes and act on the selected tab. Every query shares
 * FrmMain.ConnectionStd, and the thresholds must be read before FillStock and FillSummary run.
 */
namespace LorveNia
{
    using DevExpress.Utils;
    using DevExpress.Utils.Localization;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPivotGrid;
    using DevExpress.XtraPivotGrid.Localization;
    using DevExpress.XtraPivotGrid.Selection;
    using DevExpress.XtraPivotGrid.Store;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Native;
    using JRO;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;

    public class FrmInventoryAging : MDIForm
    {
        /// <summary>
        /// Splash window shown from construction until the end of Load, where it is disposed after
        /// the last progress step.
        /// </summary>
        private FrmSplash splash;
        /// <summary>
        /// Shared by the company threshold query and both inventory loaders. Each user replaces
        /// CommandText before executing, so no text carries over between them.
        /// </summary>
        private OdbcCommand command = new OdbcCommand();
        /// <summary>
        /// Its text and two positional parameters are set once in Load. LoadRequisitions only
        /// assigns parameter values before each run.
        /// </summary>
        private OdbcCommand requisitionCommand = new OdbcCommand();
        /// <summary>
        /// Used only for the company threshold query in Load, and closed there before the command
        /// is reused.
        /// </summary>
        private OdbcDataReader reader;
        private ToolTip toolTip;
        /// <summary>
        /// One popup grid instance serves the drill-down of both pivots. Its columns are remapped
        /// once in Load.
        /// </summary>
        private PopupDataGridOrderHis popupGrid = new PopupDataGridOrderHis();
        private Popup popup;
        /// <summary>
        /// Colour captured in Load and restored by the BackColorChanged handler after each toolbar
        /// signal.
        /// </summary>
        private Color savedBackColor;
        /// <summary>
        /// Starts false and flips on every BackColorChanged, so odd-numbered changes arm and
        /// even-numbered ones act.
        /// </summary>
        private bool backColorHandled;
        /// <summary>
        /// Reference size recorded in the constructor and passed to the GeneralPurpose size save
        /// and restore calls.
        /// </summary>
        private int formHeight;
        private int formWidth;
        /// <summary>
        /// Day thresholds read from the company table in Load. They stay 0 when nothing can be
        /// read.
        /// </summary>
        private double agingDays1;
        private double agingDays2;
        private double agingDays3;
        private double agingDays4;
        /// <summary>
        /// Range labels built in Load from the thresholds and written into por_CompanyID by
        /// FillStock and FillSummary.
        /// </summary>
        private string agingRange1;
        private string agingRange2;
        private string agingRange3;
        private string agingRange4;
        private LorveNiaEnum.RefreshToolbarText toolbarMode;
        /// <summary>
        /// Replaced in Load by a schema-only clone of InventoryIM, which dvSummary then views.
        /// </summary>
        private DataTable summaryTable = new DataTable();
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        private HelpProvider helpProvider1;
        private dsReports dsReports1;
        /// <summary>
        /// View over dsReports1.InventoryPivot whose rows are rebuilt on every drill-down and shown
        /// by the popup grid.
        /// </summary>
        private DataView dvDrillDown;
        private dsInventoryR dsInventoryR1;
        /// <summary>
        /// View over InventoryIM and the data source of the stock pivot. LoadStock fills the table
        /// and FillStock relabels its rows.
        /// </summary>
        private DataView dvInventory;
        private PivotGridField pcfSCompanyID;
        private PivotGridField pcfSTotalAmount;
        private PivotGridField pcfSStatus;
        private PivotGridField pcfSNumber;
        private PivotGridField pcfSDate;
        private PivotGridControl pivotGridControl1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private PivotGridControl pivotGridControl2;
        private PivotGridField pcfNDate;
        private PivotGridField pcfNNumber;
        private PivotGridField pcfNStatus;
        private PivotGridField pcfNTotalAmount;
        private PivotGridField pcfNCompanyID;
        /// <summary>
        /// Summary pivot source. Its Table is swapped to summaryTable in Load.
        /// </summary>
        private DataView dvSummary;
        private TabPage tabPage3;
        private SplitContainerControl splitContainerControl2;
        private Label label14;
        private Label label16;
        private DateTimePicker rdtSDYearsInit;
        private DateTimePicker rdtSDYearEnd;
        private Button btnSMove;
        private GridControl aveSearch;
        private GridView gridView1;
        private GridColumn cvcNumber;
        private GridColumn cvcDescription;
        private GridColumn cvcQuantity;
        private GridColumn cvcRequisition;
        private GridColumn cvcDate;
        /// <summary>
        /// View over RequisitionDetail and the data source of the requisition grid on the third
        /// tab.
        /// </summary>
        private DataView dvRequisition;
        private dsInventory dsInventory1;
        private IContainer components;

        /// <summary>
        /// The splash must be shown and painted before the controls are built, because
        /// InitializeComponent and the setup below can take time.
        /// </summary>
        public FrmInventoryAging()
        {
            this.splash = new FrmSplash();
            this.splash.Show();
            // DoEvents lets the splash paint before the constructor blocks in InitializeComponent.
            Application.DoEvents();
            FrmSplash.piProgress = 5;
            this.splash.Refresh();
            // Must run before the following lines, which use helpProvider1, the popup grid columns
            // and the captions set up here.
            this.InitializeComponent();
            this.helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            this.toolTip = new ToolTip();
            this.popup = new Popup(this.popupGrid);
            this.popup.Resizable = true;
            // SetLanguage runs before the width and height are recorded, so formWidth and
            // formHeight are still 0 when it reaches ControlsSizeSave.
            this.SetLanguage();
            this.BackColor = FrmMain.pcSkillColor;
            // This size is the reference that SizeChanged and Closing pass to GeneralPurpose.
            this.formWidth = base.Width;
            this.formHeight = base.Height;
            FrmSplash.piProgress = 10;
            this.splash.Refresh();
            // PivotGridLocalizer.Active is a static setting, so the localizer applies to every
            // pivot grid in the process, not just the two on this form.
            PivotGridLocalizer.Active = new PivotGridLocalizerPCC();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Both pivots get the same five field names, with por_CompanyID as the
        /// column area and por_TotalPriceHome summed in the data area. Shown is wired to the
        /// SizeChanged handler and Enter to the Activated handler, so both events reuse those
        /// methods.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmInventoryAging));
            this.helpProvider1 = new HelpProvider();
            this.dvInventory = new DataView();
            this.dsInventoryR1 = new dsInventoryR();
            this.dsReports1 = new dsReports();
            this.dvDrillDown = new DataView();
            this.pcfSCompanyID = new PivotGridField();
            this.pcfSTotalAmount = new PivotGridField();
            this.pcfSStatus = new PivotGridField();
            this.pcfSNumber = new PivotGridField();
            this.pcfSDate = new PivotGridField();
            this.pivotGridControl1 = new PivotGridControl();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.pivotGridControl2 = new PivotGridControl();
            this.dvSummary = new DataView();
            this.pcfNDate = new PivotGridField();
            this.pcfNNumber = new PivotGridField();
            this.pcfNStatus = new PivotGridField();
            this.pcfNTotalAmount = new PivotGridField();
            this.pcfNCompanyID = new PivotGridField();
            this.tabPage3 = new TabPage();
            this.splitContainerControl2 = new SplitContainerControl();
            this.label14 = new Label();
            this.label16 = new Label();
            this.rdtSDYearsInit = new DateTimePicker();
            this.rdtSDYearEnd = new DateTimePicker();
            this.btnSMove = new Button();
            this.aveSearch = new GridControl();
            this.dvRequisition = new DataView();
            this.dsInventory1 = new dsInventory();
            this.gridView1 = new GridView();
            this.cvcNumber = new GridColumn();
            this.cvcDescription = new GridColumn();
            this.cvcQuantity = new GridColumn();
            this.cvcRequisition = new GridColumn();
            this.cvcDate = new GridColumn();
            ((ISupportInitialize) this.dvInventory).BeginInit();
            ((ISupportInitialize) this.dsInventoryR1).BeginInit();
            ((ISupportInitialize) this.dsReports1).BeginInit();
            ((ISupportInitialize) this.dvDrillDown).BeginInit();
            ((ISupportInitialize) this.pivotGridControl1).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize) this.pivotGridControl2).BeginInit();
            ((ISupportInitialize) this.dvSummary).BeginInit();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize) this.splitContainerControl2).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((ISupportInitialize) this.aveSearch).BeginInit();
            ((ISupportInitialize) this.dvRequisition).BeginInit();
            ((ISupportInitialize) this.dsInventory1).BeginInit();
            ((ISupportInitialize) this.gridView1).BeginInit();
            base.SuspendLayout();
            this.dvInventory.Table = this.dsInventoryR1.InventoryIM;
            this.dsInventoryR1.DataSetName = "dsInventoryR";
            this.dsInventoryR1.Locale = new CultureInfo("en-US");
            this.dsInventoryR1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.dsReports1.DataSetName = "dsReports";
            this.dsReports1.Locale = new CultureInfo("en-US");
            this.dsReports1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.dvDrillDown.AllowNew = false;
            this.dvDrillDown.Table = this.dsReports1.InventoryPivot;
            this.pcfSCompanyID.Area = PivotArea.ColumnArea;
            this.pcfSCompanyID.AreaIndex = 0;
            this.pcfSCompanyID.FieldName = "por_CompanyID";
            this.pcfSCompanyID.Name = "pcfSCompanyID";
            this.pcfSCompanyID.Options.AllowEdit = false;
            this.pcfSTotalAmount.Area = PivotArea.DataArea;
            this.pcfSTotalAmount.AreaIndex = 0;
            this.pcfSTotalAmount.CellFormat.FormatString = "0,0.00";
            this.pcfSTotalAmount.CellFormat.FormatType = FormatType.Numeric;
            this.pcfSTotalAmount.FieldName = "por_TotalPriceHome";
            this.pcfSTotalAmount.Name = "pcfSTotalAmount";
            this.pcfSTotalAmount.TotalCellFormat.FormatString = "0,0.00";
            this.pcfSTotalAmount.TotalCellFormat.FormatType = FormatType.Numeric;
            this.pcfSStatus.Area = PivotArea.RowArea;
            this.pcfSStatus.AreaIndex = 2;
            this.pcfSStatus.FieldName = "por_Status";
            this.pcfSStatus.Name = "pcfSStatus";
            this.pcfSNumber.Area = PivotArea.RowArea;
            this.pcfSNumber.AreaIndex = 1;
            this.pcfSNumber.FieldName = "por_Number";
            this.pcfSNumber.Name = "pcfSNumber";
            this.pcfSDate.Area = PivotArea.RowArea;
            this.pcfSDate.AreaIndex = 0;
            this.pcfSDate.FieldName = "por_InitialDate";
            this.pcfSDate.Name = "pcfSDate";
            this.pivotGridControl1.Cursor = Cursors.Default;
            this.pivotGridControl1.DataSource = this.dvInventory;
            this.pivotGridControl1.Dock = DockStyle.Fill;
            this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { this.pcfSDate, this.pcfSNumber, this.pcfSStatus, this.pcfSTotalAmount, this.pcfSCompanyID });
            this.pivotGridControl1.Location = new Point(3, 3);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsView.ShowColumnHeaders = false;
            this.pivotGridControl1.OptionsView.ShowDataHeaders = false;
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new Size(0x29f, 380);
            this.pivotGridControl1.TabIndex = 0;
            this.pivotGridControl1.CellDoubleClick += new PivotCellEventHandler(this.pivotGridControl1_CellDoubleClick);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x2ad, 0x1a1);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.Click += new EventHandler(this.tabControl1_Click);
            this.tabPage1.Controls.Add(this.pivotGridControl1);
            this.tabPage1.Location = new Point(4, 0x1b);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x2a5, 0x182);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Stock";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.pivotGridControl2);
            this.tabPage2.Location = new Point(4, 0x19);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x2a5, 0x184);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Resumen";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.pivotGridControl2.Cursor = Cursors.Default;
            this.pivotGridControl2.DataSource = this.dvSummary;
            this.pivotGridControl2.Dock = DockStyle.Fill;
            this.pivotGridControl2.Fields.AddRange(new PivotGridField[] { this.pcfNDate, this.pcfNNumber, this.pcfNStatus, this.pcfNTotalAmount, this.pcfNCompanyID });
            this.pivotGridControl2.Location = new Point(3, 3);
            this.pivotGridControl2.Name = "pivotGridControl2";
            this.pivotGridControl2.OptionsView.ShowColumnGrandTotalHeader = false;
            this.pivotGridControl2.OptionsView.ShowColumnGrandTotals = false;
            this.pivotGridControl2.OptionsView.ShowColumnHeaders = false;
            this.pivotGridControl2.OptionsView.ShowDataHeaders = false;
            this.pivotGridControl2.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl2.Size = new Size(0x29f, 0x17e);
            this.pivotGridControl2.TabIndex = 1;
            this.pivotGridControl2.CellDoubleClick += new PivotCellEventHandler(this.pivotGridControl2_CellDoubleClick);
            this.pcfNDate.Area = PivotArea.RowArea;
            this.pcfNDate.AreaIndex = 0;
            this.pcfNDate.FieldName = "por_InitialDate";
            this.pcfNDate.Name = "pcfNDate";
            this.pcfNNumber.Area = PivotArea.RowArea;
            this.pcfNNumber.AreaIndex = 1;
            this.pcfNNumber.FieldName = "por_Number";
            this.pcfNNumber.Name = "pcfNNumber";
            this.pcfNStatus.Area = PivotArea.RowArea;
            this.pcfNStatus.AreaIndex = 2;
            this.pcfNStatus.FieldName = "por_Status";
            this.pcfNStatus.Name = "pcfNStatus";
            this.pcfNTotalAmount.Area = PivotArea.DataArea;
            this.pcfNTotalAmount.AreaIndex = 0;
            this.pcfNTotalAmount.CellFormat.FormatString = "0,0.00";
            this.pcfNTotalAmount.CellFormat.FormatType = FormatType.Numeric;
            this.pcfNTotalAmount.FieldName = "por_TotalPriceHome";
            this.pcfNTotalAmount.Name = "pcfNTotalAmount";
            this.pcfNTotalAmount.TotalCellFormat.FormatString = "0,0.00";
            this.pcfNTotalAmount.TotalCellFormat.FormatType = FormatType.Numeric;
            this.pcfNCompanyID.Area = PivotArea.ColumnArea;
            this.pcfNCompanyID.AreaIndex = 0;
            this.pcfNCompanyID.FieldName = "por_CompanyID";
            this.pcfNCompanyID.Name = "pcfNCompanyID";
            this.pcfNCompanyID.Options.AllowEdit = false;
            this.tabPage3.Controls.Add(this.splitContainerControl2);
            this.tabPage3.Location = new Point(4, 0x1b);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(0x2a5, 0x182);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.splitContainerControl2.CollapsePanel = SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new Point(3, 3);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.label14);
            this.splitContainerControl2.Panel1.Controls.Add(this.label16);
            this.splitContainerControl2.Panel1.Controls.Add(this.rdtSDYearsInit);
            this.splitContainerControl2.Panel1.Controls.Add(this.rdtSDYearEnd);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnSMove);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.aveSearch);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new Size(0x29f, 380);
            this.splitContainerControl2.SplitterPosition = 0x27;
            this.splitContainerControl2.TabIndex = 1;
            this.splitContainerControl2.Text = "splitContainerControl2";
            this.label14.BackColor = Color.Transparent;
            this.label14.Location = new Point(0x23, 7);
            this.label14.Name = "label14";
            this.label14.Size = new Size(90, 20);
            this.label14.TabIndex = 0x3d;
            this.label14.Text = "label14";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            this.label16.BackColor = Color.Transparent;
            this.label16.Location = new Point(0x146, 7);
            this.label16.Name = "label16";
            this.label16.Size = new Size(90, 20);
            this.label16.TabIndex = 0x40;
            this.label16.Text = "label16";
            this.label16.TextAlign = ContentAlignment.MiddleRight;
            this.rdtSDYearsInit.Location = new Point(0x83, 5);
            this.rdtSDYearsInit.Name = "rdtSDYearsInit";
            this.rdtSDYearsInit.Size = new Size(0xc0, 0x1a);
            this.rdtSDYearsInit.TabIndex = 0x3e;
            this.rdtSDYearsInit.TabStop = false;
            this.rdtSDYearEnd.Location = new Point(0x1a6, 5);
            this.rdtSDYearEnd.Name = "rdtSDYearEnd";
            this.rdtSDYearEnd.Size = new Size(0xc1, 0x1a);
            this.rdtSDYearEnd.TabIndex = 0x3f;
            this.rdtSDYearEnd.TabStop = false;
            this.btnSMove.BackColor = SystemColors.GradientInactiveCaption;
            this.btnSMove.FlatStyle = FlatStyle.Flat;
            this.btnSMove.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btnSMove.ForeColor = SystemColors.GradientActiveCaption;
            this.btnSMove.Image = (Image) resources.GetObject("btnSMove.Image");
            this.btnSMove.Location = new Point(0x26d, 5);
            this.btnSMove.MaximumSize = new Size(0x1d, 0x18);
            this.btnSMove.MinimumSize = new Size(0, 0x18);
            this.btnSMove.Name = "btnSMove";
            this.btnSMove.Size = new Size(0x1d, 0x18);
            this.btnSMove.TabIndex = 60;
            this.btnSMove.TabStop = false;
            this.btnSMove.UseVisualStyleBackColor = false;
            this.btnSMove.Click += new EventHandler(this.btnSMove_Click);
            this.aveSearch.DataSource = this.dvRequisition;
            this.aveSearch.Dock = DockStyle.Fill;
            this.aveSearch.Location = new Point(0, 0);
            this.aveSearch.MainView = this.gridView1;
            this.aveSearch.Name = "aveSearch";
            this.aveSearch.Size = new Size(0x29f, 0x14f);
            this.aveSearch.TabIndex = 0;
            this.aveSearch.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.dvRequisition.Table = this.dsInventory1.RequisitionDetail;
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new CultureInfo("es-MX");
            this.dsInventory1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.gridView1.Columns.AddRange(new GridColumn[] { this.cvcNumber, this.cvcDescription, this.cvcQuantity, this.cvcRequisition, this.cvcDate });
            this.gridView1.GridControl = this.aveSearch;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.cvcNumber.Caption = "cvcNumber";
            this.cvcNumber.FieldName = "por_Status";
            this.cvcNumber.Name = "cvcNumber";
            this.cvcNumber.Visible = true;
            this.cvcNumber.VisibleIndex = 0;
            this.cvcDescription.Caption = "cvcDescription";
            this.cvcDescription.FieldName = "ite_Description";
            this.cvcDescription.Name = "cvcDescription";
            this.cvcDescription.Visible = true;
            this.cvcDescription.VisibleIndex = 1;
            this.cvcDescription.Width = 250;
            this.cvcQuantity.Caption = "cvcQuantity";
            this.cvcQuantity.DisplayFormat.FormatString = "0,0.00";
            this.cvcQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.cvcQuantity.FieldName = "por_TotalPriceHome";
            this.cvcQuantity.Name = "cvcQuantity";
            this.cvcQuantity.Visible = true;
            this.cvcQuantity.VisibleIndex = 2;
            this.cvcRequisition.Caption = "cvcRequisition";
            this.cvcRequisition.FieldName = "ren_RequisitionNumber";
            this.cvcRequisition.Name = "cvcRequisition";
            this.cvcRequisition.Visible = true;
            this.cvcRequisition.VisibleIndex = 3;
            this.cvcRequisition.Width = 0x5c;
            this.cvcDate.Caption = "cvcDate";
            this.cvcDate.FieldName = "ren_Date";
            this.cvcDate.Name = "cvcDate";
            this.cvcDate.Visible = true;
            this.cvcDate.VisibleIndex = 4;
            this.cvcDate.Width = 0x5f;
            this.AutoScaleBaseSize = new Size(7, 0x13);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.ControlLightLight;
            base.ClientSize = new Size(0x2ad, 0x1a1);
            base.Controls.Add(this.tabControl1);
            base.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.helpProvider1.SetHelpKeyword(this, "");
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "FrmInventoryAging";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "Shared";
            this.Text = "Inventory Age";
            base.Activated += new EventHandler(this.FrmInventoryAging_Activated);
            base.Closing += new CancelEventHandler(this.FrmInventoryAging_Closing);
            base.Load += new EventHandler(this.FrmInventoryAging_Load);
            base.Shown += new EventHandler(this.FrmInventoryAging_SizeChanged);
            this.BackColorChanged += new EventHandler(this.FrmInventoryAging_BackColorChanged);
            this.Enter += new EventHandler(this.FrmInventoryAging_Activated);
            ((ISupportInitialize) this.dvInventory).EndInit();
            ((ISupportInitialize) this.dsInventoryR1).EndInit();
            ((ISupportInitialize) this.dsReports1).EndInit();
            ((ISupportInitialize) this.dvDrillDown).EndInit();
            ((ISupportInitialize) this.pivotGridControl1).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize) this.pivotGridControl2).EndInit();
            ((ISupportInitialize) this.dvSummary).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((ISupportInitialize) this.splitContainerControl2).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((ISupportInitialize) this.aveSearch).EndInit();
            ((ISupportInitialize) this.dvRequisition).EndInit();
            ((ISupportInitialize) this.dsInventory1).EndInit();
            ((ISupportInitialize) this.gridView1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Load runs in a fixed order: thresholds, labels, stock, summary, then layout restore. The
        /// labels and limits must exist before FillStock and FillSummary bucket any row.
        /// </summary>
        private void FrmInventoryAging_Load(object sender, EventArgs e)
        {
            // The summary table is a schema-only copy of InventoryIM, so both pivots bind to the
            // same column names and the same field setup works on each.
            this.summaryTable = this.dvInventory.Table.Clone();
            // After this, LoadSummary's Clear and Load act on the clone and leave InventoryIM
            // alone.
            this.dvSummary.Table = this.summaryTable;
            // The drill-down popup grid is bound once here. Each drill-down detaches it, refills
            // dvDrillDown and rebinds it.
            this.popupGrid.grdOrderHis.DataSource = this.dvDrillDown;
            // The drill-down rows never fill these two columns, so they are hidden.
            this.popupGrid.colTotalSales.Visible = false;
            this.popupGrid.colRevenue.Visible = false;
            FrmMain.SetGridViewFont(this.popupGrid.gvOrderHis);
            FrmMain.SetPivotGridFont(this.pivotGridControl1);
            FrmMain.SetPivotGridFont(this.pivotGridControl2);
            FrmMain.SetGridViewFont(this.gridView1);
            // The popup's columns are repointed to the drill-down fields: the product column shows
            // chl_ColumnHeader, the quantity column the date, the unit-price column the status and
            // the amount column the total.
            this.popupGrid.colProduct.FieldName = "chl_ColumnHeader";
            this.popupGrid.colQuantity.FieldName = "por_InitialDate";
            this.popupGrid.colUnitPrice.FieldName = "por_Status";
            this.popupGrid.colAmount.FieldName = "por_TotalPriceHome";
            this.popupGrid.colQuantity.DisplayFormat.FormatString = "d";
            this.popupGrid.colQuantity.DisplayFormat.FormatType = FormatType.DateTime;
            this.popupGrid.colQuantity.ImageAlignment = StringAlignment.Near;
            this.popupGrid.colUnitPrice.DisplayFormat.FormatType = FormatType.None;
            this.popupGrid.colUnitPrice.ImageAlignment = StringAlignment.Near;
            this.popupGrid.colAmount.DisplayFormat.FormatString = FrmMain.pszNumberF;
            this.popupGrid.colAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.popupGrid.colAmount.ImageAlignment = StringAlignment.Far;
            this.popupGrid.gvOrderHis.OptionsView.ShowFooter = false;
            // The default requisition range runs from the start of the period holding 01.01.2000
            // to the end of the period holding 31.12.2090, so the first search covers practically
            // every date.
            GetPeriodSE period = new GetPeriodSE();
            period.Process("01.01.2000");
            this.rdtSDYearsInit.Value = period.StartDate;
            period.Process("31.12.2090");
            this.rdtSDYearEnd.Value = period.EndDate;
            // All queries share FrmMain.ConnectionStd. Each loader opens it only if it is closed
            // and closes it when done, so no loader expects it to stay open afterwards.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                // The threshold query below needs an open connection. It is closed again after the
                // labels are built.
                FrmMain.ConnectionStd.Open();
            }
            // Both commands are attached to the shared connection once. Later loaders only reopen
            // and close that connection.
            this.requisitionCommand.Connection = FrmMain.ConnectionStd;
            this.command.Connection = FrmMain.ConnectionStd;
            // The two ODBC parameters are positional and must be added in the same order as the
            // '?' markers: initial date first, then end date.
            this.requisitionCommand.CommandText = "Select * from requisitiondetail Where ren_CIN = 1 and ren_Date >= ? and ren_Date <= ? order by ren_Number desc";
            // The names are used only as lookup keys when LoadRequisitions assigns values. ODBC
            // binds by position.
            this.requisitionCommand.Parameters.Add("InitialDate", OdbcType.DateTime);
            this.requisitionCommand.Parameters.Add("EndDate", OdbcType.DateTime);
            // The first four columns of company are read as the aging thresholds in days.
            this.command.CommandText = "Select ia1,ia2,ia3,ia4 from company";
            this.reader = this.command.ExecuteReader();
            // If company has several rows, the last row read supplies the thresholds. If it has no
            // rows, or a value can't be read as Int32, the thresholds that were not set stay 0.
            while (this.reader.Read())
            {
                try
                {
                    // GetInt32 results are widened to double so that AddDays and the label
                    // arithmetic can use them directly.
                    this.agingDays1 = this.reader.GetInt32(0);
                    this.agingDays2 = this.reader.GetInt32(1);
                    this.agingDays3 = this.reader.GetInt32(2);
                    this.agingDays4 = this.reader.GetInt32(3);
                }
                catch
                {
                }
            }
            // The reader is closed before the connection closes and before LoadStock reuses the
            // same command.
            this.reader.Close();
            FrmSplash.piProgress = 30;
            this.splash.Refresh();
            // Each label shows an inclusive day range that ends one day before the next threshold.
            // With ia1=30, ia2=60 and ia3=90 the labels are "(0-29 dias", "(30-59 dias", "(60-89
            // dias" and "(90 dias - +)".
            double num = 0.0;
            // Localized word for days, shared by all four labels.
            string str = FrmMain.GetWord("dias");
            num = this.agingDays1 - 1.0;
            this.agingRange1 = "(0-" + num.ToString() + " " + str;
            num = this.agingDays2 - 1.0;
            this.agingRange2 = string.Concat(new object[] { "(", this.agingDays1, "-", num, " ", str });
            num = this.agingDays3 - 1.0;
            this.agingRange3 = string.Concat(new object[] { "(", this.agingDays2, "-", num, " ", str });
            // The last range has no upper bound and starts at the third threshold.
            this.agingRange4 = string.Concat(new object[] { "(", this.agingDays3, " ", str, " - +)" });
            // Closed here. LoadStock reopens the connection because it finds it closed.
            FrmMain.ConnectionStd.Close();
            FrmSplash.piProgress = 40;
            this.splash.Refresh();
            // Taken after the constructor applied FrmMain.pcSkillColor, so the toolbar handler
            // restores the skin colour.
            this.savedBackColor = this.BackColor;
            FrmSplash.piProgress = 60;
            this.splash.Refresh();
            // Each fill loads its own data and relabels it with the labels built above.
            this.FillStock();
            this.FillSummary();
            FrmSplash.piProgress = 90;
            this.splash.Refresh();
            // The toolbar offers only print and Excel actions for this form.
            this.toolbarMode = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
            this.RefreshToolbar(this.toolbarMode);
            FrmSplash.piProgress = 100;
            this.splash.Refresh();
            Cursor.Current = Cursors.Default;
            // SizeChanged is attached only after loading, so resizes during setup don't trigger
            // control re-layout before the saved form state is applied.
            this.SizeChanged += new EventHandler(this.FrmInventoryAging_SizeChanged);
            // The saved form state is applied first, then the stock pivot layout is restored from
            // the registry.
            this.generalPurpose.GetFormState(this);
            this.SaveRestoreLayout(false);
            // A maximized main window forces one re-layout now, because SizeChanged may not fire
            // for the restored state.
            if (FrmMain.pbIsMaximized)
            {
                this.FrmInventoryAging_SizeChanged(this, new EventArgs());
            }
            // The key matches the one SaveGridSize uses in Closing, so the popup reopens at its
            // last size.
            this.generalPurpose.SetGridSize(this.Text + "Close", this.popup);
            this.splash.Dispose();
            // Selecting the summary tab and then the stock tab again makes both tabs show once
            // before BestFit runs. The form opens on the stock tab.
            this.tabControl1.SelectedIndex = 1;
            this.tabControl1.SelectedIndex = 0;
            // BestFit runs once, after the data is bound, so column widths fit the loaded rows.
            this.pivotGridControl1.BestFit();
            this.pivotGridControl2.BestFit();
        }

        /// <summary>
        /// Captions come from FrmMain.GetWord by key. The summary pivot reuses the stock pivot's
        /// keys, so both tabs show identical headers.
        /// </summary>
        private void SetLanguage()
        {
            this.pcfSDate.Caption = FrmMain.GetWord("pcfSDate");
            this.pcfSNumber.Caption = FrmMain.GetWord("pcfSNumber");
            this.pcfSStatus.Caption = FrmMain.GetWord("pcfSStatus");
            this.pcfNDate.Caption = FrmMain.GetWord("pcfSDate");
            this.pcfNNumber.Caption = FrmMain.GetWord("pcfSNumber");
            this.pcfNStatus.Caption = FrmMain.GetWord("pcfSStatus");
            this.popupGrid.colProduct.Caption = FrmMain.GetWord("chl_ColumnHeader");
            this.popupGrid.colQuantity.Caption = FrmMain.GetWord("dat_Date");
            this.popupGrid.colUnitPrice.Caption = FrmMain.GetWord("est_Status");
            this.popupGrid.colAmount.Caption = FrmMain.GetWord("imp_Amount");
            this.label14.Text = FrmMain.GetWord("min");
            this.label16.Text = FrmMain.GetWord("max");
            this.tabPage3.Text = FrmMain.GetWord("Envases por Retornar");
            this.cvcNumber.Caption = FrmMain.GetWord("pcfSStatus");
            this.cvcDescription.Caption = FrmMain.GetWord("ite_ItemID");
            this.cvcQuantity.Caption = FrmMain.GetWord("mrp_Quantity");
            this.cvcRequisition.Caption = FrmMain.GetWord("pcfSDate");
            this.cvcDate.Caption = FrmMain.GetWord("pcfSNumber");
            // The tab captions are replaced only when a translation exists. Otherwise the designer
            // texts stay.
            if (!string.IsNullOrEmpty(FrmMain.GetWord("omAgingLbl")))
            {
                this.tabPage1.Text = FrmMain.GetWord("omAgingLbl");
                this.tabPage2.Text = FrmMain.GetWord("blckResume");
            }
            // When the font has changed, control sizes are stored against the reference width and
            // height.
            if (FrmMain.pbFontChange)
            {
                this.generalPurpose.ControlsSizeSave(this, this.formWidth, this.formHeight);
            }
        }

        /// <summary>
        /// Wired to both Activated and Enter, so the status bar count is refreshed whenever the
        /// form gains focus.
        /// </summary>
        private void FrmInventoryAging_Activated(object sender, EventArgs e)
        {
            this.ShowRecordCount();
        }

        /// <summary>
        /// Delegates to GeneralPurpose, which receives this form and the chosen toolbar mode.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText mode)
        {
            this.generalPurpose.RefreshColor(this, mode, "");
        }

        private void RefreshParentColor()
        {
            // Setting the parent's colour to AliceBlue and back raises BackColorChanged on the
            // parent twice. The parent's colour ends up unchanged.
            Color backColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = backColor;
        }

        /// <summary>
        /// Saves form state, popup size and the stock pivot layout, sets the FrmMain menu and
        /// toolbar flags, and only then toggles the parent's colour.
        /// </summary>
        private void FrmInventoryAging_Closing(object sender, CancelEventArgs e)
        {
            this.generalPurpose.SaveFormState(this, this.formWidth, this.formHeight);
            // The key pairs with SetGridSize in Load.
            this.generalPurpose.SaveGridSize(this.Text + "Close", this.popup.Width, this.popup.Height);
            // true selects the save branch of SaveRestoreLayout.
            bool flag = true;
            this.SaveRestoreLayout(flag);
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionInvAge;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RefreshParentColor();
            // The form disposes itself while closing. Nothing on it may be used after this handler
            // returns.
            base.Dispose();
        }

        /// <summary>
        /// Only the stock pivot's layout is saved and restored. The summary pivot opens with its
        /// designer layout each time.
        /// </summary>
        private void SaveRestoreLayout(bool save)
        {
            if (save)
            {
                // The registry key includes the form caption and the control name. Changing either
                // one makes a saved layout unreachable.
                this.pivotGridControl1.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\FrmStart\FrmInventoryAging\" + this.Text + this.pivotGridControl1.Name);
            }
            else
            {
                // The alignments are set after the layout is restored, so the date, number and
                // status values are always right-aligned whatever the stored layout holds.
                this.pivotGridControl1.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\FrmStart\FrmInventoryAging\" + this.Text + this.pivotGridControl1.Name);
                this.pcfSDate.Appearance.Value.Options.UseTextOptions = true;
                this.pcfSDate.Appearance.Value.TextOptions.HAlignment = HorzAlignment.Far;
                this.pcfSNumber.Appearance.Value.Options.UseTextOptions = true;
                this.pcfSNumber.Appearance.Value.TextOptions.HAlignment = HorzAlignment.Far;
                this.pcfSStatus.Appearance.Value.Options.UseTextOptions = true;
                this.pcfSStatus.Appearance.Value.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }

        /// <summary>
        /// Also handles Shown, and is called directly from Load when the main window is maximized.
        /// </summary>
        private void FrmInventoryAging_SizeChanged(object sender, EventArgs e)
        {
            this.generalPurpose.ControlsSizeGet(this, this.formWidth, this.formHeight);
        }

        protected override void WndProc(ref Message m)
        {
            // 0x112 is WM_SYSCOMMAND, with SC_RESTORE (0xF120) and SC_MAXIMIZE (0xF030). The
            // shared maximized flag tracks the last of the two that was chosen, and it is set
            // before the base handler resizes the window.
            if ((m.Msg == 0x112) && (((((int) m.WParam) & 0xfff0) == 0xf120) || ((((int) m.WParam) & 0xfff0) == 0xf030)))
            {
                FrmMain.pbIsMaximized = false;
                if ((((int) m.WParam) & 0xfff0) == 0xf030)
                {
                    FrmMain.pbIsMaximized = true;
                }
            }
            // Every message reaches the base handler. The check above only records the maximized
            // state.
            base.WndProc(ref m);
        }

        /// <summary>
        /// The handler returns early when the flag is armed, so only every second colour change
        /// runs a toolbar action.
        /// </summary>
        private void FrmInventoryAging_BackColorChanged(object sender, EventArgs e)
        {
            // The colour change works as a command signal. The first change only arms the flag.
            // The second change disarms it, puts back the saved colour and runs the toolbar action
            // in FrmMain.pToolBar. Putting the colour back raises this event again, and that call
            // only re-arms the flag.
            if (!this.backColorHandled)
            {
                this.backColorHandled = true;
                return;
            }
            this.backColorHandled = false;
            this.BackColor = this.savedBackColor;
            // Clear and any other action do nothing here.
            switch (FrmMain.pToolBar)
            {
                // true sends the document to the default printer.
                case LorveNiaEnum.TableMovementText.Print:
                    this.PrintReport(true);
                    return;

                // false opens the preview instead of printing.
                case LorveNiaEnum.TableMovementText.Preview:
                    this.PrintReport(false);
                    return;

                case LorveNiaEnum.TableMovementText.Excel:
                    // The export follows the selected tab: the stock pivot, the summary pivot or
                    // the requisition grid.
                    if (this.tabControl1.SelectedIndex == 0)
                    {
                        FrmMain.ShowExcelPivot(this.tabPage1.Text, this.pivotGridControl1, this);
                    }
                    else if (this.tabControl1.SelectedIndex == 1)
                    {
                        FrmMain.ShowExcelPivot(this.tabPage2.Text, this.pivotGridControl2, this);
                    }
                    else if (this.tabControl1.SelectedIndex == 2)
                    {
                        // The third tab holds a plain grid, so it uses the grid export instead of
                        // the pivot export.
                        FrmMain.ShowExcel(this.tabPage3.Text, this.aveSearch, this);
                    }
                    break;

                case LorveNiaEnum.TableMovementText.Clear:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// A new printing system and link are built on every call, with A4 paper, a 30-unit top
        /// margin and the header handler attached.
        /// </summary>
        private void PrintReport(bool print)
        {
            PrintingSystem system = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(system) {
                PaperKind = PaperKind.A4
            };
            link.Margins.Top = 30;
            link.CreateReportHeaderArea += new CreateAreaEventHandler(this.Link_CreateReportHeaderArea);
            // Printing and preview render the summary pivot when its tab is selected and the stock
            // pivot otherwise. The header text includes the caption of the selected tab.
            link.Component = (this.tabControl1.SelectedIndex == 1) ? this.pivotGridControl2 : this.pivotGridControl1;
            // CreateDocument runs after the component and header handler are set, so the document
            // includes both.
            link.CreateDocument();
            if (print)
            {
                // The name from a new PrintDocument is the default printer's name, so printing
                // goes there without a dialog.
                link.Print(new PrintDocument().PrinterSettings.PrinterName);
            }
            else
            {
                link.ShowPreview();
            }
        }

        private void Link_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // A 50-unit band across the full page width holds the centred bold title
            // "caption-tab".
            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
            // Uses the application's font family at 20 points bold.
            e.Graph.Font = new Font(FrmMain.pfFont.Name, 20f, FontStyle.Bold);
            RectangleF bounds = new RectangleF(0f, 0f, e.Graph.ClientPageSize.Width, 50f);
            // The title is the form caption, a hyphen and the selected tab's caption.
            e.Graph.DrawString(this.Text + "-" + this.tabControl1.SelectedTab.Text, Color.Black, bounds, BorderSide.None);
        }

        /// <summary>
        /// Loads the inventory rows and then writes an age-range label into every row whose date
        /// falls in a range, comparing each date with three limits derived from FrmMain.pdDate.
        /// </summary>
        private void FillStock()
        {
            // The pivot is detached while rows are relabelled, so it doesn't react to each edit
            // and then rebinds to the finished view once.
            this.pivotGridControl1.DataSource = null;
            DateTime initialDate = DateTime.Today;
            // Each limit lies that many days before FrmMain.pdDate. With pdDate 31 Mar and ia1=30,
            // ia2=60 and ia3=90, the limits are 1 Mar, 30 Jan and 31 Dec, and a row dated 15 Jan
            // falls in the third range.
            DateTime limit1 = FrmMain.pdDate.AddDays((double) (this.agingDays1 * -1.0));
            DateTime limit2 = FrmMain.pdDate.AddDays((double) (this.agingDays2 * -1.0));
            DateTime limit3 = FrmMain.pdDate.AddDays((double) (this.agingDays3 * -1.0));
            // The limits do not depend on the loaded data, so they are computed before loading.
            this.LoadStock();
            for (int i = 0; i < this.dvInventory.Count; i++)
            {
                try
                {
                    // initialDate is set only once, before the loop. When a row's date can't be
                    // cast, that row is bucketed with the previous row's date, or with today's
                    // date for the first row.
                    initialDate = (DateTime) this.dvInventory[i]["por_InitialDate"];
                }
                catch
                {
                }
                // por_CompanyID is reused to hold the age-range label. That column is the pivot's
                // column area, so each range becomes one column.
                if (initialDate >= limit1)
                {
                    this.dvInventory[i]["por_CompanyID"] = this.agingRange1;
                }
                else if (initialDate >= limit2)
                {
                    this.dvInventory[i]["por_CompanyID"] = this.agingRange2;
                }
                else if (initialDate >= limit3)
                {
                    this.dvInventory[i]["por_CompanyID"] = this.agingRange3;
                }
                else if ((limit3.ToShortDateString() != DateTime.Now.ToShortDateString()) && (initialDate < limit3))
                {
                    // A date older than limit3 gets the open-ended label unless limit3 falls on
                    // today's date, for example when the third threshold is 0 and pdDate is today.
                    // Such a row keeps the por_CompanyID value it was loaded with.
                    this.dvInventory[i]["por_CompanyID"] = this.agingRange4;
                }
                // Commits the edit of this row through its DataRowView before moving on.
                this.dvInventory[i].EndEdit();
            }
            // Rebinding makes the pivot regroup once by the new labels.
            this.pivotGridControl1.DataSource = this.dvInventory;
        }

        /// <summary>
        /// Rebuilds InventoryIM from two queries on the shared connection. Failures are swallowed,
        /// so an empty table is the only sign of a failed load.
        /// </summary>
        private void LoadStock()
        {
            try
            {
                // A clear that fails is ignored, and the loads below then append to whatever rows
                // remain.
                this.dsInventoryR1.InventoryIM.Clear();
            }
            catch
            {
            }
            // FillStock runs after Load closed the connection, so this reopens it.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Both loads append to InventoryIM. Rows with a true status, surplus or shortage come
            // first, then rows with a false status. A query that fails just contributes no rows.
            this.command.CommandText = "Select * from InventoryIMView where ITE_CIN = 1 and (POR_Status = '" + FrmMain.pszTrue + "' Or POR_Surplus = " + FrmMain.pszTrue + " or POR_Shortage = " + FrmMain.pszTrue + ")";
            try
            {
                // DataTable.Load merges rows by primary key when the table has one, so a row found
                // by both queries appears only once.
                this.dsInventoryR1.InventoryIM.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            // The false value from FrmMain is spliced into the SQL text. The statement has no
            // parameters.
            this.command.CommandText = "Select * from InventoryIMView where ITE_CIN = 1 and POR_Status = " + FrmMain.pszFalse;
            try
            {
                this.dsInventoryR1.InventoryIM.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            // Reached even when both loads failed, because their exceptions are caught.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Same bucketing as FillStock, but over the summary rows loaded by LoadSummary into the
        /// cloned table.
        /// </summary>
        private void FillSummary()
        {
            this.pivotGridControl2.DataSource = null;
            DateTime initialDate = DateTime.Today;
            // The thresholds and labels are the same as in FillStock, so the two tabs bucket a
            // given date the same way.
            DateTime limit1 = FrmMain.pdDate.AddDays((double) (this.agingDays1 * -1.0));
            DateTime limit2 = FrmMain.pdDate.AddDays((double) (this.agingDays2 * -1.0));
            DateTime limit3 = FrmMain.pdDate.AddDays((double) (this.agingDays3 * -1.0));
            // Loading happens while the summary pivot is detached.
            this.LoadSummary();
            for (int i = 0; i < this.dvSummary.Count; i++)
            {
                try
                {
                    // Both attempts read the same cell. When both fail, the previous row's date is
                    // used, as in FillStock.
                    initialDate = (DateTime) this.dvSummary[i]["por_InitialDate"];
                }
                catch
                {
                    try
                    {
                        initialDate = (DateTime) this.dvSummary[i]["por_InitialDate"];
                    }
                    catch
                    {
                    }
                }
                if (initialDate >= limit1)
                {
                    this.dvSummary[i]["por_CompanyID"] = this.agingRange1;
                }
                else if (initialDate >= limit2)
                {
                    this.dvSummary[i]["por_CompanyID"] = this.agingRange2;
                }
                else if (initialDate >= limit3)
                {
                    this.dvSummary[i]["por_CompanyID"] = this.agingRange3;
                }
                else if ((limit3.ToShortDateString() != DateTime.Now.ToShortDateString()) && (initialDate < limit3))
                {
                    // The same today's-date rule applies as in FillStock.
                    this.dvSummary[i]["por_CompanyID"] = this.agingRange4;
                }
                this.dvSummary[i].EndEdit();
            }
            // Rebinding regroups the summary pivot by the new labels.
            this.pivotGridControl2.DataSource = this.dvSummary;
        }

        /// <summary>
        /// Clears and reloads summaryTable through dvSummary, reading one row per distinct
        /// combination of number, status, total and date.
        /// </summary>
        private void LoadSummary()
        {
            try
            {
                // dvSummary.Table is summaryTable after Load, so this clears the clone.
                this.dvSummary.Table.Clear();
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // por_CompanyID is forced to 1 in the query and is overwritten with the age-range
            // label in FillSummary.
            this.command.CommandText = "Select por_CompanyID=1,por_Number,por_Status,por_TotalPriceHome,por_InitialDate from InventoryIMView where ITE_CIN = 1 group by por_CompanyID,por_CompanyID,por_Number,por_Status,por_TotalPriceHome,por_InitialDate";
            try
            {
                // A failed query leaves the summary empty and is not reported.
                this.dvSummary.Table.Load(this.command.ExecuteReader());
            }
            catch
            {
            }
            // Closed after the load, whether it succeeded or not.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// The drill-down is filled before the popup opens, so the popup never shows stale rows.
        /// </summary>
        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // The drill-down rows come from the focused cell, so the popup shows the records
            // behind the double-clicked total.
            this.ShowDrillDownStock();
            // The popup is anchored to the double-clicked cell's bounds.
            this.popup.Show(this.pivotGridControl1, e.Bounds);
        }

        /// <summary>
        /// Copies the focused cell's underlying records into dvDrillDown, then rebinds the popup
        /// grid to it.
        /// </summary>
        private void ShowDrillDownStock()
        {
            // Drill-down source of the focused cell in the stock pivot.
            PivotDrillDownDataSource cCurrentPivotDrillDownDataSource = this.pivotGridControl1.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            // The grid is detached while rows are added, so it does not refresh after each one.
            this.popupGrid.grdOrderHis.DataSource = null;
            // AllowNew is turned on only while rows are added through the currency manager and is
            // turned off again afterwards, so the grid can't add rows itself.
            this.dvDrillDown.AllowNew = true;
            if (this.dvDrillDown.Count > 0)
            {
                // Earlier drill-down rows are removed so that the popup shows only the current
                // cell's records.
                this.dvDrillDown.Table.Clear();
            }
            // Holds the index of the row just added. It is reassigned for each drill-down record.
            int position = 0;
            for (int i = 0; i < cCurrentPivotDrillDownDataSource.RowCount; i++)
            {
                // AddNew moves the currency manager to the new row, and its Position is the index
                // used to fill that row.
                this.BindingContext[this.dvDrillDown].AddNew();
                position = this.BindingContext[this.dvDrillDown].Position;
                // Only the four columns the popup grid shows are copied. Any other drill-down
                // property is ignored.
                foreach (PropertyDescriptor descriptor in ((ITypedList) cCurrentPivotDrillDownDataSource).GetItemProperties(null))
                {
                    if (descriptor.Name == "por_InitialDate")
                    {
                        // The value is copied as is. The popup's date column formats it.
                        this.dvDrillDown[position]["por_InitialDate"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                    }
                    if (descriptor.Name == "por_Status")
                    {
                        this.dvDrillDown[position]["por_Status"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                    }
                    if (descriptor.Name == "por_TotalPriceHome")
                    {
                        this.dvDrillDown[position]["por_TotalPriceHome"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                        // The names are distinct, so skipping the remaining checks for this
                        // property changes nothing.
                        continue;
                    }
                    if (descriptor.Name == "chl_ColumnHeader")
                    {
                        this.dvDrillDown[position]["chl_ColumnHeader"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                    }
                }
                // EndEdit commits the added row. Without it the row stays pending and the next
                // AddNew can drop it.
                this.dvDrillDown[position].EndEdit();
            }
            this.dvDrillDown.AllowNew = false;
            // Rebinding shows the completed rows in the popup.
            this.popupGrid.grdOrderHis.DataSource = this.dvDrillDown;
        }

        /// <summary>
        /// Same flow as the stock pivot, against the summary pivot.
        /// </summary>
        private void pivotGridControl2_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            this.ShowDrillDownSummary();
            // The popup is anchored to the summary cell that was double-clicked.
            this.popup.Show(this.pivotGridControl2, e.Bounds);
        }

        private void ShowDrillDownSummary()
        {
            // This matches ShowDrillDownStock but reads the summary pivot's focused cell.
            PivotDrillDownDataSource cCurrentPivotDrillDownDataSource = this.pivotGridControl2.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            // Detached for the same reason as in ShowDrillDownStock.
            this.popupGrid.grdOrderHis.DataSource = null;
            this.dvDrillDown.AllowNew = true;
            if (this.dvDrillDown.Count > 0)
            {
                // Rows from any earlier drill-down, whether from the stock or the summary pivot,
                // are removed.
                this.dvDrillDown.Table.Clear();
            }
            int position = 0;
            for (int i = 0; i < cCurrentPivotDrillDownDataSource.RowCount; i++)
            {
                this.BindingContext[this.dvDrillDown].AddNew();
                position = this.BindingContext[this.dvDrillDown].Position;
                foreach (PropertyDescriptor descriptor in ((ITypedList) cCurrentPivotDrillDownDataSource).GetItemProperties(null))
                {
                    if (descriptor.Name == "por_InitialDate")
                    {
                        this.dvDrillDown[position]["por_InitialDate"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                    }
                    if (descriptor.Name == "por_Status")
                    {
                        this.dvDrillDown[position]["por_Status"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                    }
                    if (descriptor.Name == "por_TotalPriceHome")
                    {
                        this.dvDrillDown[position]["por_TotalPriceHome"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                        continue;
                    }
                    if (descriptor.Name == "chl_ColumnHeader")
                    {
                        this.dvDrillDown[position]["chl_ColumnHeader"] = descriptor.GetValue(cCurrentPivotDrillDownDataSource[i]);
                    }
                }
                // Commits the new row before the next AddNew.
                this.dvDrillDown[position].EndEdit();
            }
            // Row adding is turned off again after the loop.
            this.dvDrillDown.AllowNew = false;
            this.popupGrid.grdOrderHis.DataSource = this.dvDrillDown;
        }

        /// <summary>
        /// The button runs the requisition search with the dates currently in the pickers.
        /// </summary>
        private void btnSMove_Click(object sender, EventArgs e)
        {
            this.LoadRequisitions();
        }

        /// <summary>
        /// Reloads RequisitionDetail for the picker range, then rebinds the grid and updates the
        /// status bar count.
        /// </summary>
        private void LoadRequisitions()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The grid is detached while its table is cleared and reloaded.
            this.aveSearch.DataSource = null;
            try
            {
                // Clearing only when rows exist leaves an empty table alone. A clear that fails is
                // ignored.
                if (this.dsInventory1.RequisitionDetail.Rows.Count > 0)
                {
                    this.dsInventory1.RequisitionDetail.Clear();
                }
            }
            catch
            {
            }
            // Going through the short date string drops the time part, so the range starts at
            // midnight of the chosen first day.
            this.requisitionCommand.Parameters["InitialDate"].Value = DateTime.Parse(this.rdtSDYearsInit.Value.ToShortDateString());
            // The end picker's time part is dropped the same way before one day is added.
            DateTime time = DateTime.Parse(this.rdtSDYearEnd.Value.ToShortDateString());
            // The end date is moved to the following midnight, so rows from any time on the chosen
            // last day match the "<=" comparison. With an end date of 5 Jun, the bound is 6 Jun
            // 00:00.
            this.requisitionCommand.Parameters["EndDate"].Value = time.AddDays(1.0);
            // Load closed the connection, so each search reopens it.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A query that fails leaves the grid empty rather than showing an error. The
                // record count below then shows 0.
                this.dsInventory1.RequisitionDetail.Load(this.requisitionCommand.ExecuteReader());
            }
            catch
            {
            }
            // Closed once the load has finished, whether it succeeded or failed.
            FrmMain.ConnectionStd.Close();
            // Rebinding shows the reloaded rows.
            this.aveSearch.DataSource = this.dvRequisition;
            this.ShowRecordCount();
            // Resets the wait cursor set at the start of the search.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The status bar count is refreshed for whichever tab is now selected.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            this.ShowRecordCount();
        }

        /// <summary>
        /// Writes "record" plus the selected tab's row count to the main status bar. Any other tab
        /// index leaves the label unchanged.
        /// </summary>
        private void ShowRecordCount()
        {
            // The status bar count follows the selected tab. This runs on activation, on a tab
            // click and after each requisition search.
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    // The count is formatted with the application's number format.
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + this.dvInventory.Count.ToString(FrmMain.pszNumberF);
                    return;

                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + this.dvSummary.Count.ToString(FrmMain.pszNumberF);
                    return;

                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + this.dvRequisition.Count.ToString(FrmMain.pszNumberF);
                    return;
            }
        }
    }
}
