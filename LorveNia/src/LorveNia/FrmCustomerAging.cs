/*
 * Builds an aging report of open receivables or payables and shows the totals in a pivot grid.
 * Load reads the day limits from the option table and builds four band labels. It then has
 * LoadTheData fill TaxData over the shared ODBC connection, and CalculateAging passes each row to
 * SetAgingRange, which writes the aged amount into TranAmount and the band label into TranNoPGG so
 * the pivot groups by band. Double-clicking a cell copies that cell's underlying rows into a
 * second table shown in a popup grid. Toolbar print, preview and Excel commands reach the form as
 * BackColorChanged events, and the radio buttons re-age the loaded rows without a new query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using System.Xml.Serialization;
using System.Data.Odbc;
using System.Drawing.Printing;



namespace LorveNia
{
    /// <summary>
    /// Summary description for FrmCustomerAging.
    /// </summary>
    public class FrmCustomerAging : MDIForm
    {
        /// <summary>
        /// Created first in the constructor so it can show while the controls are built.
        /// FrmSplash.piProgress is static, so each step writes the value to the class and
        /// splashForm.Refresh repaints it, rising from 5 to 100 by the end of Load.
        /// </summary>
        private FrmSplash splashForm;
        private System.Windows.Forms.ToolTip ToolTip1;
        /// <summary>
        /// Drop-down host that wraps _pgeditFormValue. Its size is restored in Load under the
        /// window title plus "_popup" and saved under the same key in Closing, so both calls must
        /// keep the same key.
        /// </summary>
        private Popup _pgeditForm;
        /// <summary>
        /// Form background captured in Load. BackColorChanged puts it back after handling a toolbar
        /// command, so the command color never stays on the form.
        /// </summary>
        private Color clrColor;
        /// <summary>
        /// Toggle read and flipped by BackColorChanged. It decides whether a color change is acted
        /// on or only recorded, which keeps the handler from reacting to its own restore.
        /// </summary>
        private bool bThemeColor;
        /// <summary>
        /// Set in Load from FrmMain.piFormNo: true for form 1. LoadTheData reads it to choose
        /// between the receivables and payables query sets.
        /// </summary>
        private bool bLocalParam;
        /// <summary>
        /// Form width and height taken in the constructor. The font-scaling helpers and
        /// SaveFormState receive them as the base size.
        /// </summary>
        private Int32 fPiWidth;
        private Int32 fPiHeight;
        /// <summary>
        /// Copy of FrmMain.piFormNo taken in the constructor. Closing uses this copy, so the menu
        /// entry it returns to matches the form as opened, even if the static value moves on while
        /// the form is open.
        /// </summary>
        private Int32 fFormNo;
        /// <summary>
        /// Day limits read from the AGERNG option row. They start at 0 and stay 0 if the row is
        /// missing. CalculateAging turns the first three into cutoff dates counted back from
        /// FrmMain.pdDate.
        /// </summary>
        private double pCurrentRange;
        private double pThirtyDaysRange;
        private double pSixtyDaysRange;
        private double pNinetyDaysRange;
        /// <summary>
        /// Band labels built in Load from the day limits. SetAgingRange writes one of them into
        /// TranNoPGG, so these strings become the pivot's column headings.
        /// </summary>
        private string pszCurrentRange;
        private string pszFirstRange;
        private string pszSecondRange;
        private string pszThirdRange;
        /// <summary>
        /// Toolbar mode handed to RefreshColor after loading. Load sets it to print and Excel only.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText pTbrReports;
        /// <summary>
        /// Typed dataset whose TaxData table holds every loaded transaction and note row. dataView
        /// sits over it, and both aging and the pivot read through that view.
        /// </summary>
        private dsAccount pdsAccount;
        /// <summary>
        /// One command object reused for the option query and for each load query. Each use
        /// replaces CommandText, and the connection is FrmMain.ConnectionStd, set once in Load.
        /// </summary>
        private System.Data.Odbc.OdbcCommand myCommand;
        /// <summary>
        /// Holds the reader of the current query. Each stored reader is closed before the command
        /// runs its next query on the shared connection.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader myReader;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Pivot that sums TranAmount. Its rows are ModuleNo, Description and GroupDesc, and its
        /// columns are the band labels in TranNoPGG. Its data source is detached and reattached
        /// around each aging pass.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTranNoPGG;
        /// <summary>
        /// Supplies the InventoryPivot table that dataViewMaster shows in the popup.
        /// </summary>
        private dsReports dsInventoryReports;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAmountPGG;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPastOrCurrent;
        /// <summary>
        /// View over TaxData that the pivot binds to. CalculateAging walks it by index and edits
        /// its rows in place.
        /// </summary>
        private System.Data.DataView dataView;
        /// <summary>
        /// View over the popup table. RefreshPivotCell clears and refills it on each double-click.
        /// </summary>
        private System.Data.DataView dataViewMaster;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTranDatePGG;
        /// <summary>
        /// Grid control shown inside _pgeditForm. SetViewLayoutStd sets its column captions, and
        /// Load binds its grid to dataViewMaster.
        /// </summary>
        private PopupDataGridCU _pgeditFormValue = new PopupDataGridCU();
        private DevExpress.XtraPivotGrid.PivotGridField fieldTranCode;
        private Panel panel1;
        private RadioButton rbInvoice;
        private RadioButton rbDueDate;
        /// <summary>
        /// Shared helper for saving and restoring form state, popup size, toolbar color and
        /// font-based control sizes.
        /// </summary>
        private GeneralPurpose Procedures = new GeneralPurpose();
        private Panel panel2;
        private System.ComponentModel.Container components;

        //Constructor*******************************************************************************************************
        public FrmCustomerAging()
        {
            // The splash form shows load progress. It is disposed at the end of Load.
            splashForm = new FrmSplash();
            splashForm.Show();
            // DoEvents lets the new splash paint before the constructor's work holds the message
            // loop.
            System.Windows.Forms.Application.DoEvents();
            FrmSplash.piProgress = 5; splashForm.Refresh();
            // Must run before anything below, because every control, field and view used
            // afterwards is created inside it.
            initializer();
            // Points F1 help at the application's help file. The topic itself is chosen by the
            // keyword set in initializer and again in Load.
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            //Task 12.20F: Init Tooltip
            ToolTip1 = new ToolTip();

            //Init popup edit form
            _pgeditForm = new Popup(_pgeditFormValue);
            // Lets the user resize the drill-down popup. Closing saves the resulting size.
            _pgeditForm.Resizable = true;

            // Captured before Load runs, so Closing still has the number this form was opened
            // with.
            fFormNo = FrmMain.piFormNo;
            // Needs the pivot fields and popup columns that initializer created. It translates
            // their captions before the form is first shown.
            SetViewLayoutStd();
            // The BackColorChanged handler is already attached at this point. If this assignment
            // changes the color, it passes through that handler and flips bThemeColor before any
            // toolbar command arrives.
            this.BackColor = FrmMain.pcSkillColor;
            // The size is read after the theme and captions are applied, and it serves as the base
            // size for font scaling and saved form state.
            fPiWidth = this.Width;
            fPiHeight = this.Height;
            FrmSplash.piProgress = 10; splashForm.Refresh();

            // Installing the localizer here affects every pivot grid created afterwards, not only
            // this one.
            DevExpress.XtraPivotGrid.Localization.PivotGridLocalizer.Active = new PivotGridLocalizerPCC();
        }
        //Dispose Method********************************************************************************************************
        //[Dispose Method]  AUTO CODE GENERATED BY SYSTEM 
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose call, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The base form releases its own controls, including the pivot and the panels.
            base.Dispose(disposing);
        }
        //Initialize

        //************************************************************************************************************************
        //[Initializer]  Auto Generated Code...
        private void initializer()
        {
            // Used here only to load the form icon from the embedded resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomerAging));
            this.fieldPastOrCurrent = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pdsAccount = new dsAccount();
            this.myCommand = new System.Data.Odbc.OdbcCommand();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.dataView = new System.Data.DataView();
            this.fieldTranCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTranDatePGG = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTranNoPGG = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldAmountPGG = new DevExpress.XtraPivotGrid.PivotGridField();
            this.dsInventoryReports = new dsReports();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataViewMaster = new System.Data.DataView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbDueDate = new System.Windows.Forms.RadioButton();
            this.rbInvoice = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pdsAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewMaster)).BeginInit();
            // Layout stays suspended until the end, so docking and sizes are worked out once at
            // ResumeLayout rather than after each property set.
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fieldPastOrCurrent
            // 
            this.fieldPastOrCurrent.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            // Second row level, under ModuleNo and above GroupDesc.
            this.fieldPastOrCurrent.AreaIndex = 1;
            this.fieldPastOrCurrent.FieldName = "Description";
            this.fieldPastOrCurrent.Name = "PGG_PastCurrent";
            this.fieldPastOrCurrent.Width = 200;
            // 
            // pdsAccount
            // 
            this.pdsAccount.DataSetName = ".";
            // An empty culture name gives the invariant culture, so the dataset's string
            // comparison does not depend on the user's regional settings.
            this.pdsAccount.Locale = new System.Globalization.CultureInfo("");
            this.pdsAccount.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            // Bound at design time. CalculateAging sets it to null and back to dataView around
            // each aging pass.
            this.pivotGridControl1.DataSource = this.dataView;
            this.pivotGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // The field order here does not set the layout. Area and AreaIndex on each field do,
            // and a layout restored from the registry can still move them.
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldTranCode,
            this.fieldPastOrCurrent,
            this.fieldTranDatePGG,
            this.fieldAmountPGG,
            this.fieldTranNoPGG});
            this.pivotGridControl1.Location = new System.Drawing.Point(0, 0);
            this.pivotGridControl1.Name = "pivotInventoryLedger";
            // Group rows cannot be collapsed, so each row level stays expanded.
            this.pivotGridControl1.OptionsCustomization.AllowExpand = false;
            this.pivotGridControl1.OptionsView.GroupFieldsInCustomizationWindow = false;
            this.pivotGridControl1.OptionsView.ShowButtonMode = DevExpress.XtraPivotGrid.PivotShowButtonModeEnum.ShowOnlyInEditor;
            // Headers are hidden, which leaves no header drag area for the user to move fields
            // between areas.
            this.pivotGridControl1.OptionsView.ShowColumnHeaders = false;
            this.pivotGridControl1.OptionsView.ShowDataHeaders = false;
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(685, 375);
            this.pivotGridControl1.TabIndex = 0;
            // A double-click opens the drill-down popup for the focused cell.
            this.pivotGridControl1.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pivotGridControl1_CellDoubleClick);
            // 
            // dataView
            // 
            this.dataView.Table = this.pdsAccount.TaxData;
            // 
            // fieldTranCode
            // 
            this.fieldTranCode.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            // Top row level. Receivables rows carry ModuleNo '1' and payables rows '2', so each
            // run shows a single group at this level.
            this.fieldTranCode.AreaIndex = 0;
            this.fieldTranCode.FieldName = "ModuleNo";
            this.fieldTranCode.Name = "PGG_TranCode";
            // 
            // fieldTranDatePGG
            // 
            this.fieldTranDatePGG.Appearance.Value.Options.UseTextOptions = true;
            this.fieldTranDatePGG.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.fieldTranDatePGG.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldTranDatePGG.AreaIndex = 2;
            this.fieldTranDatePGG.CellFormat.FormatString = "dd/MM/yyyy";
            this.fieldTranDatePGG.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldTranDatePGG.FieldName = "GroupDesc";
            this.fieldTranDatePGG.Name = "PGG_TranDate";
            this.fieldTranDatePGG.ValueFormat.FormatString = "dd/MM/yyyy";
            this.fieldTranDatePGG.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // fieldTranNoPGG
            // 
            this.fieldTranNoPGG.Appearance.Header.Options.UseTextOptions = true;
            this.fieldTranNoPGG.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.fieldTranNoPGG.Appearance.ValueTotal.Options.UseTextOptions = true;
            this.fieldTranNoPGG.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // The column values are the band labels that SetAgingRange writes into TranNoPGG, one
            // column per band that has rows.
            this.fieldTranNoPGG.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldTranNoPGG.AreaIndex = 0;
            this.fieldTranNoPGG.FieldName = "TranNoPGG";
            this.fieldTranNoPGG.Name = "PGG_TranNo";
            // Band cells are read-only in the grid; their values come from the aging pass.
            this.fieldTranNoPGG.Options.AllowEdit = false;
            this.fieldTranNoPGG.TotalCellFormat.FormatString = "dd/MM/yyyy";
            this.fieldTranNoPGG.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // fieldAmountPGG
            // 
            this.fieldAmountPGG.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            // The only data field, so each cell is the sum of TranAmount over the rows in that
            // group and band.
            this.fieldAmountPGG.AreaIndex = 0;
            // The number of decimal places follows the application setting pbDec, so for example a
            // setting of 2 gives format "n2".
            this.fieldAmountPGG.CellFormat.FormatString = "n" + FrmMain.pbDec;
            this.fieldAmountPGG.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // SetAgingRange overwrites TranAmount with the open balance less interest, with the
            // contra sign applied. The pivot therefore totals those aged amounts, not the amounts
            // loaded from the database.
            this.fieldAmountPGG.FieldName = "TranAmount";
            this.fieldAmountPGG.Name = "PGG_TranAmount";
            // Totals use the same decimal count as the cells, so row and column sums line up with
            // their parts.
            this.fieldAmountPGG.TotalCellFormat.FormatString = "n" + FrmMain.pbDec;
            this.fieldAmountPGG.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // dsInventoryReports
            // 
            this.dsInventoryReports.DataSetName = ".";
            this.dsInventoryReports.Locale = new System.Globalization.CultureInfo("");
            this.dsInventoryReports.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "OpenAmount";
            // The grid columns below follow one pattern: caption and field name are the same
            // TaxData column name, and each is visible at its own index.
            this.gridColumn1.FieldName = "OpenAmount";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "ModuleNo";
            this.gridColumn2.FieldName = "ModuleNo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Address";
            this.gridColumn3.FieldName = "Address";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "BankAcctNo";
            this.gridColumn4.FieldName = "BankAcctNo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "TranNoPGG";
            this.gridColumn5.FieldName = "TranNoPGG";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "TranNo";
            this.gridColumn6.FieldName = "TranNo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "TranDesc";
            this.gridColumn7.FieldName = "TranDesc";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "BankCode";
            this.gridColumn8.FieldName = "BankCode";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "TranCode";
            this.gridColumn9.FieldName = "TranCode";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "GroupHierarchy";
            this.gridColumn10.FieldName = "GroupHierarchy";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Item";
            this.gridColumn11.FieldName = "Item";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "TranDate";
            this.gridColumn12.FieldName = "TranDate";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 11;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "ThirdRange";
            this.gridColumn13.FieldName = "ThirdRange";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "PostDate";
            this.gridColumn14.FieldName = "PostDate";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Description";
            this.gridColumn15.FieldName = "Description";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 14;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "ItemNo";
            this.gridColumn16.FieldName = "ItemNo";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 15;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "GroupCode";
            this.gridColumn17.FieldName = "GroupCode";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 16;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "PerCode";
            this.gridColumn18.FieldName = "PerCode";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 17;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "TranAmount";
            this.gridColumn19.FieldName = "TranAmount";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 18;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "GroupDesc";
            this.gridColumn20.FieldName = "GroupDesc";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 19;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "ItemDesc";
            this.gridColumn21.FieldName = "ItemDesc";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 20;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "PerName";
            this.gridColumn22.FieldName = "PerName";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 21;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "ContraAccess";
            this.gridColumn23.FieldName = "ContraAccess";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 22;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "FirstRange";
            this.gridColumn24.FieldName = "FirstRange";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 23;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "SecondRange";
            this.gridColumn25.FieldName = "SecondRange";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 24;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "DueDate";
            this.gridColumn26.FieldName = "DueDate";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 25;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "TellerNo";
            this.gridColumn27.FieldName = "TellerNo";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 26;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Code";
            this.gridColumn28.FieldName = "Code";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 27;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "PMD_Currency";
            this.gridColumn29.FieldName = "PMD_Currency";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 28;
            // 
            // dataViewMaster
            // 
            this.dataViewMaster.AllowNew = false;
            // The drill-down rows are written into this table, using column names such as Code,
            // Date and Amount.
            this.dataViewMaster.Table = this.dsInventoryReports.InventoryPivot;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbDueDate);
            this.panel1.Controls.Add(this.rbInvoice);
            // Docked along the top to hold the two radio buttons, with the pivot panel filling the
            // rest.
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            // A width of 0 sets no width limit; only the height is capped, at 62.
            this.panel1.MaximumSize = new System.Drawing.Size(0, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(685, 42);
            this.panel1.TabIndex = 1;
            // 
            // rbDueDate
            // 
            this.rbDueDate.AutoSize = true;
            this.rbDueDate.Location = new System.Drawing.Point(340, 12);
            this.rbDueDate.Name = "rbDueDate";
            this.rbDueDate.Size = new System.Drawing.Size(111, 22);
            this.rbDueDate.TabIndex = 1;
            this.rbDueDate.Text = "rbDueDate";
            this.rbDueDate.UseVisualStyleBackColor = true;
            // rbDueDate starts unchecked, so its first change comes from the user.
            this.rbDueDate.CheckedChanged += new System.EventHandler(this.rbDueDate_CheckedChanged);
            // 
            // rbInvoice
            // 
            this.rbInvoice.AutoSize = true;
            // Invoice dating is the default. This is set before the handler is attached below, so
            // it does not start an aging pass during setup.
            this.rbInvoice.Checked = true;
            this.rbInvoice.Location = new System.Drawing.Point(125, 12);
            this.rbInvoice.Name = "rbInvoice";
            this.rbInvoice.Size = new System.Drawing.Size(111, 22);
            this.rbInvoice.TabIndex = 0;
            this.rbInvoice.TabStop = true;
            this.rbInvoice.Text = "rbInvoice";
            this.rbInvoice.UseVisualStyleBackColor = true;
            // Both radio buttons share one handler, so a switch ages the rows twice: once for the
            // button being cleared and once for the button being checked.
            this.rbInvoice.CheckedChanged += new System.EventHandler(this.rbDueDate_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pivotGridControl1);
            // Fills the area below panel1 and hosts the pivot, which itself fills this panel.
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(685, 375);
            this.panel2.TabIndex = 2;
            // 
            // FrmCustomerAging
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(685, 417);
            // panel2 is added before panel1. Docking is applied from the last-added control first,
            // so the Top panel takes its strip and the Fill panel gets what is left.
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            // Chooses the help topic opened for this form; Load sets the same keyword again.
            this.helpProvider1.SetHelpKeyword(this, "html/Track_Individual_Customer_-_Aging_Schedule.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustomerAging";
            this.helpProvider1.SetShowHelp(this, true);
            // Marks the form as belonging to the report menu; the tag is read outside this class.
            this.Tag = "Report Menu";
            this.Text = "Track Individual Customer - Aging Schedule";
            this.Activated += new System.EventHandler(this.FrmCustomerAging_Activated);
            // Closing saves the state and disposes the form, so the close goes through that
            // handler.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCustomerAging_Closing);
            this.Load += new System.EventHandler(this.FrmCustomerAging_Load);
            // Shown is wired to the resize handler, so font-based scaling is applied once when the
            // form first appears.
            this.Shown += new System.EventHandler(this.FrmCustomerAging_Resize);
            this.BackColorChanged += new System.EventHandler(this.FrmCustomerAging_BackColorChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pdsAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventoryReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewMaster)).EndInit();
            // Layout resumes inner panels first and the form last, matching the order it was
            // suspended.
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        //Form Events*******************************************************************************************************
        //Form Load... Recalc Balances
        private void FrmCustomerAging_Load(object sender, System.EventArgs e)
        {
            // The popup grid is bound once here. RefreshPivotCell unbinds and rebinds it around
            // each refill.
            _pgeditFormValue.dataGrid.DataSource = dataViewMaster;
            FrmMain.SetGridViewFont(_pgeditFormValue.dataGridView);
            // Applies the application font to the pivot before data is bound, so BestFit at the
            // end measures with that font.
            FrmMain.SetPivotGridFont(pivotGridControl1);

            // Form number 1 runs the receivables queries, which mark their rows with ModuleNo '1'.
            // Every other number runs the payables queries, which use '2'.
            if (FrmMain.piFormNo == 1)
                bLocalParam = true;
            else
                bLocalParam = false;

            // Repeats the keyword set in initializer, so the help topic is set again when the form
            // loads.
            helpProvider1.SetHelpKeyword(this, "html/Track_Individual_Customer_-_Aging_Schedule.htm");

            // The shared connection is opened only if closed. It is closed again once the option
            // query and labels are done, and LoadTheData opens it on its own.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // Every later query in this form runs on this same connection through myCommand.
            myCommand.Connection = FrmMain.ConnectionStd;
            // The four age limits come from the option row with code AGERNG, read as whole days.
            // If the row is missing or a value is not an integer, the limits stay at 0.
            myCommand.CommandText = "Select Cast(Op.OP_1 as integer) as OP_1, " +
                                          "Cast(Op.OP_2 as integer) as OP_2, " +
                                          "Cast(Op.OP_3 as integer) as OP_3, " +
                                          "Cast(Op.OP_4 as integer) as OP_4 from Option Op where Op.Code='AGERNG'";
            // The option row has to be read before the labels and before CalculateAging, which
            // both use the four limits.
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                try
                {
                    // Only the last row returned is kept. A row that fails part way through keeps
                    // the values read before the failure.
                    pCurrentRange = myReader.GetInt32(0);
                    pThirtyDaysRange = myReader.GetInt32(1);
                    this.pSixtyDaysRange = myReader.GetInt32(2);
                    pNinetyDaysRange = myReader.GetInt32(3);
                }
                catch
                {
                }
            }
            // Closed before the next query runs on the shared connection.
            myReader.Close();

            FrmSplash.piProgress = 30; splashForm.Refresh();

            // Holds the upper end shown in each label, one day below the next limit.
            Double dblAgingRangeDisplay = 0.0;

            // Localized day word added to each label.
            string pszDay = FrmMain.GetWord("<%Day(s)%>");
            //First Range...
            dblAgingRangeDisplay = this.pCurrentRange - 1;
            // With limits 30, 60 and 90 the labels read From Now to 29, From 30 to 59, From 60 to
            // 89, and From 90 and Above. If the option row is missing, all limits are 0 and the
            // first label reads From Now to -1.
            pszCurrentRange = "From Now to " + dblAgingRangeDisplay.ToString()+" "+ pszDay;

            //Second Range..
            dblAgingRangeDisplay = this.pThirtyDaysRange - 1;
            pszFirstRange = "From " + this.pCurrentRange.ToString() + " to " + dblAgingRangeDisplay.ToString() +" "+ pszDay;

            //Third Range..
            dblAgingRangeDisplay = this.pSixtyDaysRange - 1;
            pszSecondRange = "From " + this.pThirtyDaysRange.ToString() + " to " + dblAgingRangeDisplay.ToString()+" "+ pszDay;

            //Fourth Range...
            pszThirdRange = "From " + this.pSixtyDaysRange.ToString() +" "+ pszDay + " and Above";

            // Closed before LoadTheData, which opens it again.
            FrmMain.ConnectionStd.Close();

            FrmSplash.piProgress = 40; splashForm.Refresh();

            // Captured after the constructor applied the theme color, so the restore in
            // BackColorChanged returns to that color.
            clrColor = this.BackColor;

            FrmSplash.piProgress = 60; splashForm.Refresh();
            // The data must be loaded before CalculateAging runs, because aging works on the rows
            // already in TaxData. Both need the range labels built above.
            LoadTheData();
            CalculateAging();
            FrmSplash.piProgress = 90; splashForm.Refresh();
            // Only printing and Excel export are offered on the toolbar for this report.
            pTbrReports = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
            FrmBase_SetToolbarText(pTbrReports);
            FrmSplash.piProgress = 100; splashForm.Refresh();
            Cursor.Current = Cursors.Default;
            // Size changes are handled only after loading, so the font-based resize does not run
            // while controls are still being set up.
            SizeChanged += new System.EventHandler(this.FrmCustomerAging_Resize);

            // Restores the saved size and position that Closing stored through SaveFormState.
            Procedures.GetFormState(this);
            // Restores the popup size that Closing saved under the same key.
            Procedures.SetGridSize(this.Text + "_popup", _pgeditForm);

            // The saved layout is restored after the data is bound, so the stored field layout
            // applies to populated fields.
            SaveRestoreLayout(false);

            // When the shared flag says forms are maximized, the resize handler runs once here, so
            // font scaling is applied for the maximized size.
            if (FrmMain.pbIsMaximized)
                FrmCustomerAging_Resize(this, new System.EventArgs());
            // Load is the last use of the splash, so it is released here.
            splashForm.Dispose();
            // Widths are fitted last, after data and the saved layout are in place, so they match
            // the values on screen.
            pivotGridControl1.BestFit();
        }

        //Initialize Pivot Table Fields
        private void SetViewLayoutStd()
        {
            // GetWord looks up each placeholder key in the word list, so captions follow the
            // chosen language.
            fieldPastOrCurrent.Caption = FrmMain.GetWord("<%PGG_PastCurrent%>");
            fieldTranCode.Caption = FrmMain.GetWord("<%PGG_TranCode%>");
            fieldTranDatePGG.Caption = FrmMain.GetWord("<%PGG_TranDate%>");
            // Popup column captions come from the same word list. gridColumn5 is not set here and
            // keeps the caption it already has.
            _pgeditFormValue.gridColumn1.Caption = FrmMain.GetWord("<%TranCode%>");
            _pgeditFormValue.gridColumn2.Caption = FrmMain.GetWord("<%TranNo%>");
            _pgeditFormValue.gridColumn3.Caption = FrmMain.GetWord("<%TranDate%>");
            _pgeditFormValue.gridColumn4.Caption = FrmMain.GetWord("<%TranAmount%>");
            _pgeditFormValue.gridColumn6.Caption = FrmMain.GetWord("<%Aging%>");
            // Copies the pivot field caption rather than looking it up again, so both show the
            // same text.
            _pgeditFormValue.gridColumn7.Caption = fieldPastOrCurrent.Caption;
            _pgeditFormValue.gridColumn8.Caption = FrmMain.GetWord("<%DueDate%>");
            // The due date column is shown in the popup whichever radio button is chosen.
            _pgeditFormValue.gridColumn8.Visible = true;

            // The radio buttons take their text from the popup captions, so they follow the same
            // translation.
            rbInvoice.Text = _pgeditFormValue.gridColumn2.Caption;
            rbDueDate.Text = _pgeditFormValue.gridColumn8.Caption;

            // Records control sizes only when the application font was changed; the resize handler
            // uses the same flag before scaling.
            if (FrmMain.pbFontChange)
                Procedures.ControlsSizeSave(this, fPiWidth, fPiHeight);

            Font fmTemp = new Font(FrmMain.pfFont.Name, 8f);
        }
        private void FrmCustomerAging_Activated(object sender, System.EventArgs e)
        {
        }

        //Set Toolbar Color
        private void FrmBase_SetToolbarText(LorveNiaEnum.RefreshToolbarText refresh_tbr)
        {
            // Hands the toolbar mode to the shared helper, which refreshes the toolbar for this
            // form; the third argument is left empty.
            Procedures.RefreshColor(this, refresh_tbr, "");
        }

        private void FrmCustomerAging_BackColorChanged(object sender, System.EventArgs e)
        {
            // A toolbar command arrives as a change of this form's BackColor. The flag alternates
            // so that only every second change is acted on, and the change caused by restoring
            // clrColor below is absorbed by the early return.
            if (bThemeColor == false)
            {
                // Recorded and ignored: the next change is the one acted on.
                bThemeColor = true;
                return;
            }
            // Cleared before the restore below, so the nested event from that restore only sets
            // the flag.
            bThemeColor = false;

            // Restoring the saved color fires this handler again. The flag has just been cleared,
            // so that nested call only sets it and returns.
            this.BackColor = clrColor; //Restore back the color
            // The command to carry out is read from FrmMain.pToolBar. Clear and any value not
            // listed here do nothing.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.Print:
                    // true sends the document to the printer and false opens a preview.
                    PopPrintPreview(true);
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    PopPrintPreview(false);
                    break;
                case LorveNiaEnum.TableMovementText.Excel:
                    // Exports the pivot as shown, under the window title.
                    FrmMain.ShowExcelPivot(this.Text, pivotGridControl1, this);
                    break;
                case LorveNiaEnum.TableMovementText.Clear:
                    break;
                default:
                    break;
            }
        }
        private void PopPrintPreview(bool printer)
        {
            // A new printing system is built on each call, so each print or preview shows the
            // pivot as it is at that moment.
            PrintingSystem ps = new PrintingSystem();
            PrintableComponentLink linkPrintTable = new DevExpress.XtraPrinting.PrintableComponentLink(ps);

            linkPrintTable.PaperKind = System.Drawing.Printing.PaperKind.A4;
            linkPrintTable.Margins.Top = 30;
            // The header handler must be attached before CreateDocument, which is when the header
            // area is drawn.
            linkPrintTable.CreateReportHeaderArea += new CreateAreaEventHandler(linkPrintTable_CreateReportHeaderArea);
            linkPrintTable.Component = this.pivotGridControl1;
            // Builds the pages from the pivot's current state; printing and previewing both use
            // this document.
            linkPrintTable.CreateDocument();

            if (printer == true)
            {
                // A new PrintDocument reports the system default printer, so the output goes there
                // without a print dialog.
                PrintDocument prt = new PrintDocument();
                // Sends the document to the printer named by the new PrintDocument's settings.
                linkPrintTable.Print(prt.PrinterSettings.PrinterName);
            }
            else
                linkPrintTable.ShowPreview();
        }
        private void linkPrintTable_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // The window title is printed as the report header.
            string reportHeader = this.Text;
            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
            // Header text is drawn in the application font at 20 point bold.
            e.Graph.Font = new Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);
            // The title band is the full page width and 50 units tall, with the text centered on
            // it.
            RectangleF r = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
            e.Graph.DrawString(reportHeader, Color.Black, r, BorderSide.None);
        }

        //Repaint the Parent Form with its own Color
        private void RefreshParentColor()
        {
            // The parent's color is set to a different value and then back. This makes the parent
            // raise BackColorChanged, which it appears to use to pick up the menu and toolbar
            // flags set during closing.
            Color clrParent = this.ParentForm.BackColor;
            // Any color that differs from the current one would serve. If the parent is already
            // AliceBlue, neither assignment changes its color.
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = clrParent;
        }

        //Close and Dispose the Form
        private void FrmCustomerAging_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The state is saved before Dispose runs, while the form size, popup size and pivot
            // layout can still be read.
            Procedures.SaveFormState(this, fPiWidth, fPiHeight);
            // Saved under the same window title plus "_popup" key that Load reads.
            Procedures.SaveGridSize(this.Text + "_popup", _pgeditForm.Width, _pgeditForm.Height);
            // Stores the pivot layout so the next Load can restore it.
            SaveRestoreLayout(true);
            // These static flags tell the main form which menu and toolbar state to apply once
            // this form is gone.
            FrmMain.pbMenu = true;
            // fFormNo was captured in the constructor from FrmMain.piFormNo. Form 1 hands the menu
            // back to the receivables aging entry and any other value to the payables entry.
            if (fFormNo == 1)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionARAging;
            else
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionAPAging;
            // Turns the toolbar off, since no report form will remain active.
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            // Comes after the flags are set, so whatever reacts to the parent's color change sees
            // the new values.
            RefreshParentColor();
            // The form disposes itself inside Closing, and the close is not cancelled.
            this.Dispose();
        }

        //END Form Events :)
        //Generic Procedures************************************************************************************************
        private void SaveRestoreLayout(bool pbMode)
        {
            // true saves the current layout and false restores the stored one.
            if (pbMode)
            {
                // The registry key joins the window title and the pivot name, so a translated
                // title leads to a different stored layout.
                pivotGridControl1.SaveLayoutToRegistry("Software\\JalleVel\\StarIn\\" + this.Text + pivotGridControl1.Name);
            }
            else
            {
                // Restoring can bring back the stored field positions and widths; if no layout is
                // stored under this key, the designer layout stays.
                pivotGridControl1.RestoreLayoutFromRegistry("Software\\JalleVel\\StarIn\\" + this.Text + pivotGridControl1.Name);
                //Reset Main Column Grid
                fieldTranDatePGG.Appearance.Value.Options.UseTextOptions = true;
                // Set again after the restore, so the right alignment of the third row level holds
                // whatever the stored layout says.
                fieldTranDatePGG.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }
        }

        //Resize Controls
        private void FrmCustomerAging_Resize(object sender, System.EventArgs e)
        {
            // Controls are rescaled only when the application font was changed; otherwise docking
            // handles the resize.
            if (FrmMain.pbFontChange)
                Procedures.ControlsSizeGet(this, fPiWidth, fPiHeight);

        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Listen for operating system messages
            switch (m.Msg)
            {
                // The WM_SYSCOMMAND message is sent when the window is 
                // maximized or restored.
                case ((int)0x0112):
                    // These are WM_SYSCOMMAND values: 0xF030 is maximize and 0xF120 is restore.
                    // The shared maximized flag is recorded so that other forms open in the same
                    // state.
                    if (((int)m.WParam & 0xFFF0) == 0xF120 | ((int)m.WParam & 0xFFF0) == 0xF030)
                    {
                        // The low four bits of wParam are masked off before comparing. The flag is
                        // cleared first and set again only for maximize, so a restore leaves it
                        // false.
                        FrmMain.pbIsMaximized = false;
                        if (((int)m.WParam & 0xFFF0) == 0xF030)
                            FrmMain.pbIsMaximized = true;
                    }

                    // Other system commands pass through unchanged.
                    break;
            }

            // Pass message to default handler.
            base.WndProc(ref m);
        }

        //LoadTheDataFrom the Database
        private void LoadTheData()
        {
            // Opened here because Load closed it after reading the option row.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // Clearing first keeps rows from an earlier load from adding to the new totals.
            try
            {
                // The table is emptied before reloading. Load appends rows, so both queries below
                // add to the same table.
                this.pdsAccount.TaxData.Clear();
            }
            catch
            {
            }

            // Each branch runs a transaction query and then a note query, and both queries in a
            // branch tag their rows with the same ModuleNo.
            if (bLocalParam)
            {
                // The main query gives one row per bank transaction line. OpenAmount is the
                // transaction amount less settled debit amounts plus credit amounts from the
                // reconciliation details. ModuleNo '1' tags these rows as receivables.
                myCommand.CommandText = "Select '1' as ModuleNo, Cast(b.InHouse as integer) as ContraAccess , " +
                        "case when p.Code is null then CAST(b.TranCode as varchar(1000)) else CAST(b.TranCode+' - '+  p.Code as varchar(1000)) end as PerCode, " +
                    "case when p.Name is null then b.BK_Name else p.Name + ' : ' + b.BK_Code end as PerName, " +
                    "p.CrDays,p.CrLimit,b.TranCode,b.TranNo,CAST(b.TranCode as varchar(1000)) as TranNoPGG,b.TranDate as PGG_TranDate, ar.DueDate, " +
                    "b.TranDate, N.PostDate,(b.TranAmount*n.USDRate)-IsNull(ar.DebitAmount,0) as PGG_TranAmount, " +
                    "b.TranAmount-Sum(IsNull(ar.DebitAmount,0)-IsNull(ac.CreditAmount,0)) as OpenAmount,b.BK_Code,b.Description,N.Description as TranDesc, " +
                    "N.Srce as BankCode,N.TellerNo, N.Currency as PMD_Currency " +
                    "From NoteData N  " +
                    "Left Outer Join BankData B on N.TranCode=b.TranCode and N.TranNo=b.TranNo and N.ItemNo=b.ItemNo   " +
                    "Left Outer Join Period Per on Per.PeriodNo=N.PeriodNo   " +
                    "Left Outer Join PersonData P on P.PerCode=N.PartyCode   " +
                    "Left Outer Join PersonData PC on PC.PerCode=N.PartyCode   " +
                    "Left Outer Join BankRecDetl ar on ar.AcctCode=N.AcctCodeContra1 and ar.TranCode=n.TranCode and ar.TranNo=N.TranNo and ar.ItemNo=N.ItemNo   " +
                    "and ar.AcctCode=N.AcctCodeContra1 and case when PC.BO<>" + FrmMain.pszFalse +
                    " then ar.PerCodeContra1=pc.PerCode else '1' end=case when PC.BO<>" + FrmMain.pszFalse +
                    " then n.PartyCode else '1' end   " +
                    "left outer join (select Max(RecDate) as DateRec,RecNo,TranCode,TranNo, PeriodNo,ItemNo,AcctCode,Max(LineNo) from BankRecData   " +
                    "Group by TranCode,TranNo,PeriodNo,ItemNo,AcctCode,RecNo) as ard on ard.RecNo=ar.RecNo and ard.TranCode=ar.TranCode and ard.TranNo=ar.TranNo and ard.PeriodNo=ar.PeriodNo and  " +
                    "ard.ItemNo=ar.ItemNo and ard.AcctCode=ar.AcctCode   " +
                    "left outer join BankRecDetl ac on ac.AcctCodeContra1=N.AcctCodeContra1 and ac.TranCode=n.TranCode and ac.TranNo=N.TranNo and ac.ItemNo=N.ItemNo and   " +
                    "ac.AcctCode=N.AcctCodeContra1 And ac.AcctCodeBase=N.AcctCode And ac.PerCodeBase=N.PartyCode   " +
                    "left outer join (select Max(RecDate) as DateRec,RecNo,TranCode,TranNo, PeriodNo,ItemNo,AcctCode,Max(LineNo) from BankRecData   " +
                    "Group by TranCode,TranNo,PeriodNo,ItemNo,AcctCode,RecNo)  as acd on acd.RecNo=ac.RecNo and acd.TranCode=ac.TranCode and acd.TranNo=ac.TranNo and   " +
                    "acd.ItemNo=ac.ItemNo and acd.AcctCode=ac.AcctCode   " +
                    "Group by b.InHouse,ar.StartDate,n.CrAcctNo,b.TranCode,b.TranNo,b.ItemNo,ar.DebitAmount,ac.CreditAmount,ard.DateRec,acd.DateRec,  " +
                    "b.TranCode,N.TranNo, b.BK_Code, p.Name, b.BK_Name, N.TranDate, N.TranAmount, p.Code, N.USDRate,b.BK_Code,b.Description,N.Description,N.TranCode, N.Srce, ar.DueDate,b.TranDate,N.Currency,TellerNo " +
                    "order by N.TranDate,b.TranCode,N.TranNo";
                // The SQL text joins in FrmMain.pszFalse as the literal used for false in the
                // comparisons with PC.BO.
                myReader = myCommand.ExecuteReader();
                try
                {
                    // Load adds the reader's rows to TaxData. If it throws, the rows already added
                    // stay and the method moves on to the note query.
                    this.pdsAccount.TaxData.Load(myReader);
                }
                catch
                {
                }
                // Closed before the note query runs on the same connection.
                myReader.Close();

                //Credit and Debit Notes
                myCommand.CommandText = "select  N.TranCode, N.TranNo as TranNoPGG, N.TranDate as PGG_TranDate, N.PostDate, " +
                    "(n.TranAmount*n.USDRate*'-1') as PGG_TranAmount, (n.TranAmount*n.USDRate*'-1') as OpenAmount, N.Srce as BankCode,N.Description as TranDesc , " +
                    "n.Description,C.Code as PerCode, " +
                    "C.Name as PerName,C.CrDays,c.CrLimit,n.TranNo, b.ItemNo, N.TellerNo, b.AcctCode, '1' as ModuleNo, " + FrmMain.pszFalse +
                    " as ContraAccess, NULL as DueDate, " + FrmMain.pszFalse +
                    " as Interest, n.Currency as PMD_Currency  " +
                    "from CreditData CC " +
                    "left outer join NoteData N on n.TranNo=cc.CNReason " +
                    "left outer join PersonData C on n.PartyCode=C.PerCode  " +
                    "left outer join CreditDetl CD on cc.TranNo=Cd.TranNo and CC.TranCode=cd.TranCode " +
                    "left outer join BankData b on cd.NoteTranNo=b.TranNo and cd.NoteTranCode=b.TranCode and cd.NoteItemNo=b.ItemNo " +
                    "Where CC.CNType='2' " +
                    "union " +
                    "select  N.TranCode, N.TranNo as TranNoPGG, N.TranDate as PGG_TranDate, N.PostDate, " +
                    "(n.TranAmount*n.USDRate) as PGG_TranAmount, (n.TranAmount*n.USDRate) as OpenAmount, N.Srce as BankCode,N.Description as TranDesc ," +
                    "n.Description,D.Code as PerCode, " +
                    "D.Name as PerName,D.CrDays,d.CrLimit,n.TranNo, b.ItemNo, '' as TellerNo, b.AcctCode, '1' as ModuleNo, " + FrmMain.pszFalse +
                    " as ContraAccess, NULL as DueDate , '0' as Interest, n.Currency as PMD_Currency " +
                    "from DebitData DC " +
                    "left outer join NoteData N on n.TranNo=dc.DNReason " +
                    "left outer join PersonData D on n.PartyCode=D.PerCode   " +
                    "left outer join DebitDetl DD on dc.TranNo=Dd.TranNo and DC.TranCode=Dd.TranCode " +
                    "left outer join BankData b on Dd.NoteTranNo=b.TranNo and Dd.NoteTranCode=b.TranCode and Dd.NoteItemNo=b.ItemNo " +
                    "Where DC.DNType='1' " +
                    "group by N.TranCode, N.TranNo, N.Srce, N.TranDate, n.TranAmount, n.USDRate, n.PostDate,n.Description ,D.Code, D.Name,D.CrDays,d.CrLimit,n.TranNo, b.ItemNo, b.AcctCode " +
                    "order by N.TranCode, N.TranDate";
                // Credit notes of CNType '2' are made negative by multiplying by '-1', and debit
                // notes of DNType '1' stay positive. A note of 100 at USDRate 1.5 gives OpenAmount
                // -150 as a credit note and 150 as a debit note. DueDate is NULL on every note
                // row.
                myReader = myCommand.ExecuteReader();
                try
                {
                    // Note rows are appended after the transaction rows in the same table, so the
                    // pivot totals them together.
                    this.pdsAccount.TaxData.Load(myReader);
                }
                catch
                {
                }
                // Closed before the connection is shut at the end of the method.
                myReader.Close();
            }
            else
            {
                // This query mirrors the receivables one, but reads the ARUData and ACUD detail
                // tables and tags rows with ModuleNo '2'.
                myCommand.CommandText = "Select '2' as ModuleNo, Cast(b.InHouse as bit) as ContraAccess, " +
                        "case when p.Code is null then CAST(b.TranCode as varchar(1000)) else CAST(b.TranCode+' - '+  p.Code as varchar(1000)) end as PerCode, " +
                    "case when p.Name is null then b.BK_Name else p.Name + ' : ' + b.BK_Code end as PerName, " +
                    "p.CrDays,p.CrLimit,b.TranCode,b.TranNo,CAST(b.TranCode as varchar(1000)) as TranNoPGG,b.TranDate as PGG_TranDate, ar.DueDate, " +
                    "b.TranDate, N.PostDate,(b.TranAmount*n.USDRate)-IsNull(ar.DebitAmount,0) as PGG_TranAmount, " +
                    "b.TranAmount-sum(IsNull(ar.DebitAmount,0)-IsNull(ac.CreditAmount,0)) as OpenAmount,   " +
                    "b.BK_Code,N.Description,N.Description as TranDesc, " +
                    "N.Srce as BankCode,N.TellerNo,N.Currency as PMD_Currency  " +
                    "From NoteData N   " +
                    "Left Outer Join BankData B on N.TranCode=b.TranCode and N.TranNo=b.TranNo and N.ItemNo=b.ItemNo    " +
                    "Left Outer Join Period Per on Per.PeriodNo=N.PeriodNo    " +
                    "Left Outer Join PersonData P on P.PerCode=N.PartyCode    " +
                    "Left Outer Join PersonData PC on PC.PerCode=N.PartyCode    " +
                    "Left Outer Join ARUData ar on ar.AcctCode=N.AcctCodeContra1 and ar.TranCode=n.TranCode and ar.TranNo=N.TranNo and ar.ItemNo=N.ItemNo    " +
                    "and ar.AcctCode=N.AcctCodeContra1 and case when PC.BO<>" + FrmMain.pszFalse +
                    " then ar.PerCodeContra1=pc.PerCode else 1 end=case when PC.BO<>" + FrmMain.pszFalse +
                    " then n.PartyCode else 1 end     " +
                    "left outer join (select Max(RecDate) as DateRec,RecNo,TranCode,TranNo, PeriodNo,ItemNo,AcctCode,Max(LineNo)   " +
                    "from ARDU   " +
                    "Group by TranCode,TranNo,PeriodNo,ItemNo,AcctCode,RecNo) as ard   " +
                    "on ard.RecNo=ar.RecNo and ard.TranCode=ar.TranCode and ard.TranNo=ar.TranNo and ard.PeriodNo=ar.PeriodNo and   " +
                    "ard.ItemNo=ar.ItemNo and ard.AcctCode=ar.AcctCode    " +
                    "left outer join ACUD ac on ac.AcctCodeContra1=N.AcctCodeContra1 and ac.TranCode=n.TranCode and ac.TranNo=N.TranNo and ac.ItemNo=N.ItemNo and     " +
                    "ac.AcctCode=N.AcctCodeContra1 And ac.AcctCodeBase=N.AcctCode And ac.PerCodeBase=N.PartyCode    " +
                    "left outer join (select Max(RecDate) as DateRec,RecNo,TranCode,TranNo, PeriodNo,ItemNo,AcctCode,Max(LineNo)   " +
                    "from ARDU   " +
                    "Group by TranCode,TranNo,PeriodNo,ItemNo,AcctCode,RecNo)  as acd   " +
                    "on acd.RecNo=ac.RecNo and acd.TranCode=ac.TranCode and acd.TranNo=ac.TranNo and    " +
                    "acd.ItemNo=ac.ItemNo and acd.AcctCode=ac.AcctCode    " +
                    "Group by b.InHouse,ar.StartDate,n.DrAcctNo,b.TranCode,b.TranNo,b.ItemNo,ar.DebitAmount,ac.CreditAmount,ard.DateRec,acd.DateRec,   " +
                    "b.TranCode, N.TranNo, p.Name, b.BK_Name, N.TranDate, N.TranAmount, p.Code, N.USDRate,b.BK_Code,b.Description,N.Description,N.TranCode, N.Srce," +
                    "ar.DueDate,b.TranDate,N.Currency,TellerNo " +
                    "order by N.TranDate,b.TranCode,N.TranNo";
                // These rows carry ContraAccess cast as a bit, while the receivables query casts
                // it as an integer. CalculateAging reads both through one cast.
                myReader = myCommand.ExecuteReader();
                try
                {
                    // If Load throws, the rows already added stay and the note query still runs.
                    this.pdsAccount.TaxData.Load(myReader);
                }
                catch
                {
                }
                // Closed before the payables note query runs on the same connection.
                myReader.Close();

                //Credit and Debit Notes
                myCommand.CommandText = "select  N.TranCode, N.TranNo as TranNoPGG, N.TranDate as PGG_TranDate, N.PostDate, " +
                    "(n.TranAmount*n.USDRate*'-1') as PGG_TranAmount, (n.TranAmount*n.USDRate*'-1') as OpenAmount, N.Srce as BankCode,N.Description as TranDesc , " +
                    "n.Description,C.Code as PerCode, " +
                    "C.Name as PerName,C.CrDays,c.CrLimit,n.TranNo, b.ItemNo, N.TellerNo, b.AcctCode, '2' as ModuleNo, " + FrmMain.pszFalse +
                    " as ContraAccess, NULL as DueDate, " + FrmMain.pszFalse +
                    " as Interest, n.Currency as PMD_Currency  " +
                    "from CreditData CC " +
                    "left outer join NoteData N on n.TranNo=cc.CNReason " +
                    "left outer join PersonData C on n.PartyCode=C.PerCode  " +
                    "left outer join CreditDetl CD on cc.TranNo=Cd.TranNo and CC.TranCode=cd.TranCode " +
                    "left outer join BankData b on cd.NoteTranNo=b.TranNo and cd.NoteTranCode=b.TranCode and cd.NoteItemNo=b.ItemNo " +
                    "Where CC.CNType='2' " +
                    "union " +
                    "select  N.TranCode, N.TranNo as TranNoPGG, N.TranDate as PGG_TranDate, N.PostDate, " +
                    "(n.TranAmount*n.USDRate) as PGG_TranAmount, (n.TranAmount*n.USDRate) as OpenAmount, N.Srce as BankCode,N.Description as TranDesc ," +
                    "n.Description,D.Code as PerCode, " +
                    "D.Name as PerName,D.CrDays,d.CrLimit,n.TranNo, b.ItemNo, '' as TellerNo, b.AcctCode, '2' as ModuleNo, " + FrmMain.pszFalse +
                    " as ContraAccess, NULL as DueDate , '0' as Interest, n.Currency as PMD_Currency " +
                    "from DebitData DC " +
                    "left outer join NoteData N on n.TranNo=dc.DNReason " +
                    "left outer join PersonData D on n.PartyCode=D.PerCode   " +
                    "left outer join DebitDetl DD on dc.TranNo=Dd.TranNo and DC.TranCode=Dd.TranCode " +
                    "left outer join BankData b on Dd.NoteTranNo=b.TranNo and Dd.NoteTranCode=b.TranCode and Dd.NoteItemNo=b.ItemNo " +
                    "Where DC.DNType='1' " +
                    "group by N.TranCode, N.TranNo, N.Srce, N.TranDate, n.TranAmount, n.USDRate, n.PostDate,n.Description ,D.Code, D.Name,D.CrDays,d.CrLimit,n.TranNo, b.ItemNo, b.AcctCode " +
                    "order by N.TranCode, N.TranDate";
                // A load failure here is swallowed, which leaves only the rows loaded so far.
                try
                {
                    // The reader goes straight into Load and is not kept in myReader.
                    this.pdsAccount.TaxData.Load(myCommand.ExecuteReader());
                }
                catch
                {
                }
            }

        // Closed once both queries of the chosen branch have run.
        FrmMain.ConnectionStd.Close();
        }

        //DevExpress Pivot Procedures|Events=========================================================================================
        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // The popup rows are filled first, then the popup opens anchored to the clicked cell's
            // bounds.
            RefreshPivotCell();
            _pgeditForm.Show(pivotGridControl1, e.Bounds);
        }
        private void RefreshPivotCell()
        {
            // The drill-down source holds the underlying rows of the focused pivot cell, not of
            // the clicked cell's event arguments.
            PivotDrillDownDataSource ds = ((PivotCellBaseEventArgs)pivotGridControl1.Cells.GetFocusedCellInfo()).CreateDrillDownDataSource();

            //Insert the Columns as Define in the Report
            _pgeditFormValue.dataGrid.DataSource = null;
            // The master view is created with AllowNew off. New rows can be added only while it is
            // switched on here, and it is switched off again afterwards.
            dataViewMaster.AllowNew = true;
            // Clears the previous double-click's rows from the underlying table. An empty view has
            // nothing to clear.
            if (dataViewMaster.Count > 0)
                dataViewMaster.Table.Clear();
            // miLoop indexes the drill-down rows; tranCounter is the matching row index in
            // dataViewMaster.
            int tranCounter = 0, miLoop = 0;

            // One popup row is added per drill-down row; a cell backed by three TaxData rows gives
            // three popup rows.
            while (miLoop < ds.RowCount)
            {
                // Adding through the form's currency manager for this view creates the row and
                // moves the position to it.
                this.BindingContext[dataViewMaster].AddNew();
                // The currency manager position after AddNew is the index of the new row, which is
                // then used to fill that row's fields.
                tranCounter = this.BindingContext[dataViewMaster].Position;
                // Walks the properties of the drill-down list so each value is copied by field
                // name.
                foreach (PropertyDescriptor prop in ((ITypedList)ds).GetItemProperties(null))
                {
                    // Drill-down field names are mapped to the popup table's column names, such as
                    // TranCode to Code and TranDate to Date. Fields not listed here are dropped.
                    if (prop.Name == "TranCode")
                        dataViewMaster[tranCounter]["Code"] = prop.GetValue(ds[miLoop]);
                    else if (prop.Name == "TranDate")
                        dataViewMaster[tranCounter]["Date"] = prop.GetValue(ds[miLoop]);
                    else if (prop.Name == "DueDate")
                        dataViewMaster[tranCounter]["DueDate"] = prop.GetValue(ds[miLoop]);
                    else if (prop.Name == "OpenAmount")
                        dataViewMaster[tranCounter]["OpenAmount"] = prop.GetValue(ds[miLoop]);
                    else if (prop.Name == "Interest")
                        dataViewMaster[tranCounter]["InterestAmount"] = prop.GetValue(ds[miLoop]);
                    else if (prop.Name == "TranAmount")
                        dataViewMaster[tranCounter]["Amount"] = prop.GetValue(ds[miLoop]);
                    else if (prop.Name == "Description")
                        dataViewMaster[tranCounter]["Description"] = prop.GetValue(ds[miLoop]);
                }

                // Commits the new row so it is part of the view before the next AddNew.
                dataViewMaster[tranCounter].EndEdit();
                miLoop++;
            }
            // Closes the view to new rows again, as set up in initializer.
            dataViewMaster.AllowNew = false;
            // Rebinding after the fill lets the grid show all the new rows at once.
            _pgeditFormValue.dataGrid.DataSource = dataViewMaster;
        }

        #region "Other Functions"
        //Put every Transaction in its Aging Range
        private void CalculateAging()
        {
            // The grid is detached while the rows are rewritten, so it rebuilds once at the end
            // rather than after every cell edit.
            pivotGridControl1.DataSource = null;
            // Starts at today, so if the first row's date cannot be read, that row ages as if
            // dated today.
            DateTime dtTranDate = DateTime.Today;
            // Reset for each row by the cast below or by its catch.
            bool bContra = false;
            // Each cutoff is the report date pdDate minus that many days. A transaction dated
            // after a cutoff is younger than that many days.
            DateTime dtCurrentRange = FrmMain.pdDate.AddDays(pCurrentRange * -1);
            // With pdDate on 31 March and limits 30, 60 and 90, the cutoffs fall on 1 March, 30
            // January and 31 December.
            DateTime dtThirtyDaysRange = FrmMain.pdDate.AddDays(pThirtyDaysRange * -1);
            // The last band also requires this cutoff's short date to differ from today's. When
            // all limits are 0 and pdDate is today, every cutoff is today, so rows dated after
            // today go to the current band and no others are placed.
            DateTime dtSixtyDaysRange = FrmMain.pdDate.AddDays(pSixtyDaysRange * -1);

            // Each pass recomputes TranAmount from OpenAmount, so running it again after a radio
            // change replaces the earlier results instead of adding to them.
            for (int miLoop = 0; miLoop < dataView.Count; miLoop++)
            {
                try
                {
                    // The radio buttons pick the date that ages a row: the transaction date or the
                    // due date. The note rows load DueDate as NULL, so the cast fails for them
                    // under the due-date choice and dtTranDate keeps the value it held before.
                    if (rbInvoice.Checked)
                        dtTranDate = (DateTime)dataView[miLoop]["TranDate"];
                    else
                        dtTranDate = (DateTime)dataView[miLoop]["DueDate"];
                }
                catch
                {
                }
                try
                {
                    // ContraAccess comes back from the database as an integer on one query path
                    // and as a bit on the other. Any value that is not a boolean is read as false.
                    bContra = (bool)dataView[miLoop]["ContraAccess"];
                }
                catch
                {
                    // A contra row whose flag cannot be read is aged as an ordinary row.
                    bContra = false;
                }

                // Rows are tested from the newest cutoff to the oldest, so each row lands in the
                // first band whose cutoff it reaches. For example, with pdDate on 31 March and
                // ranges of 30, 60 and 90, a row dated 15 March is after 1 March and goes to
                // the current band. A row dated 10 February is after 30 January and goes to
                // the first band.
                if (dtTranDate > dtCurrentRange)
                    SetAgingRange(miLoop, bContra, pszCurrentRange);
                else if (dtTranDate > dtThirtyDaysRange)
                    SetAgingRange(miLoop, bContra, pszFirstRange);
                else if (dtTranDate > dtSixtyDaysRange)
                    SetAgingRange(miLoop, bContra, pszSecondRange);
                else if (dtSixtyDaysRange.ToShortDateString() != DateTime.Now.ToShortDateString() && dtTranDate <= dtSixtyDaysRange)
                    SetAgingRange(miLoop, bContra, pszThirdRange);

                // This commits the row edit so the recomputed TranAmount and TranNoPGG are final
                // before the grid is attached again.
                dataView[miLoop].EndEdit();
            }
            // Reattaching the view makes the pivot regroup on the new TranNoPGG values in one
            // rebuild.
            pivotGridControl1.DataSource = dataView;
        }

        //Store the Balance and the Range of one Transaction
        private void SetAgingRange(int miLoop, bool bContra, string pszRange)
        {
            // Starts at 0, so an OpenAmount that cannot be parsed leaves 0.
            double dblAmount = 0.0;
            // Starts at 0, so a row without a usable Interest value has nothing taken off.
            double dblInterest = 0.0;
            try
            {
                // DBNull turns into an empty string, the parse throws, and the catch leaves the
                // amount at 0.
                dblAmount = double.Parse(dataView[miLoop]["OpenAmount"].ToString());
            }
            catch
            {
            }
            try
            {
                // The note queries add an Interest column. Where a row has no value that parses,
                // the catch keeps the deduction at 0.
                dblInterest = double.Parse(dataView[miLoop]["Interest"].ToString());
            }
            catch
            {
            }
            // The aged amount is the open balance less any interest column. A value that cannot be
            // parsed counts as 0, so for example an OpenAmount of 500 with a blank Interest ages
            // 500.
            dblAmount -= dblInterest;
            // For contra rows a positive balance is shown as a negative, so 500 becomes -500. A
            // contra balance that is already negative or zero keeps its sign.
            if (bContra & dblAmount > 0)
                dblAmount *= -1;
            // The pivot sums TranAmount as its data field and groups columns by TranNoPGG. Writing
            // the band label into TranNoPGG is what places the row under an aging column.
            dataView[miLoop]["TranAmount"] = dblAmount;
            // A row placed in no band keeps whatever TranNoPGG and TranAmount it already held.
            dataView[miLoop]["TranNoPGG"] = pszRange;
        }

        private void rbDueDate_CheckedChanged(object sender, EventArgs e)
        {
            // Only the loaded rows are re-aged; no query runs, so the band labels and the data
            // from Load stay as they were.
            CalculateAging();
        }

        #endregion

    }
}
