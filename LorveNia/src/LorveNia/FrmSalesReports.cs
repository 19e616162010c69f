/*
 * Lets the user pick a stored sales report layout, set a date range, and then print, preview, edit
 * or delete that layout when toolbar commands arrive as changes of the form's background colour.
 * Load creates the commands on the shared FrmMain connection, and LoadSO gives them their SQL and
 * parameters, so LoadSO must run before any LoadReport call. Preview reads the report kind from
 * the layout's Tag, LoadReport fills the Sales or SalesDetail table of dsSalesDetail, and the
 * matching view is bound and printed. DisableChange, FieldChanged and bInitializing carry state
 * between the handlers, and alRep and alRepAll back the combo.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Globalization;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
    /// <summary>
    /// MDI child form. All report data passes through dsSalesDetail and the dvSales, dvSalesDetail
    /// and dvMisc views declared below, and no data is read from the database until Load or Preview
    /// runs.
    /// </summary>
    public class FrmSalesReports : LorveNia.MDIForm
    {
        /// <summary>
        /// Shared between the constructor, which shows it, and the end of Load, which disposes of
        /// it.
        /// </summary>
        FrmSplash frmSplash;
        /// <summary>
        /// Each of Preview, cmbReport_SelectedIndexChanged and EditReport replaces this with a
        /// fresh RepInventory before it reads Tag, so no layout state carries over from one call to
        /// the next.
        /// </summary>
        RepInventory rep = new RepInventory();
        DbProviderClass dbFactory = new DbProviderClass();
        /// <summary>
        /// Each command serves one report number in LoadReport: cmd serves 5, cmdHDS and cmdHDP
        /// serve 6, cmdHDSMonth serves 18, cmdHDV and cmdHDVS serve 24, cmdHDSR serves 4, cmdHDRS
        /// serves 8 and cmdHDRSD serves 23. cmdR only reads the misc table in Load.
        /// </summary>
        DbCommand cmdR, cmd, cmdHDSR, cmdHDSMonth, cmdHDV, cmdHDVS, cmdHDS, cmdHDP, cmdHDRSD, cmdHDRS;
        /// <summary>
        /// Set to OrderReport in Load. The same value goes to the designer in EditReport and to
        /// gp.SetComboBoxRep when NewReport rebuilds the list.
        /// </summary>
        string RepType = "";
        /// <summary>
        /// The combo's data source. NewReport empties and refills it in place, so the combo must be
        /// pointed elsewhere first.
        /// </summary>
        ArrayList alRep = new ArrayList();
        /// <summary>
        /// Filled once in Load as a copy of alRep. It is the list handed to gp.DeleteReport
        /// together with alRep, and NewReport binds it as a temporary data source.
        /// </summary>
        ArrayList alRepAll = new ArrayList();
        /// <summary>
        /// Filled with staff data in Load. Report 23 uses it to turn each StockCategory value into
        /// a description.
        /// </summary>
        ArrayList alRepDay = new ArrayList();
        ArrayList alRepList = new ArrayList();
        GeneralPurpose gp = new GeneralPurpose();
        /// <summary>
        /// Set once near the end of Load. It is reapplied on every Activated and Enter event.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText TbrState;
        /// <summary>
        /// Captured at the end of Load, after the constructor has set the skin colour.
        /// FormColorChanged writes it back after each toolbar signal, so the form keeps its colour.
        /// </summary>
        Color FormColor;
        /// <summary>
        /// iWidth and iHeight hold the form size taken in the constructor right after
        /// InitializeComponent. They are the base passed to the gp size and state calls in
        /// LoadLabel, Closing and the resize handler.
        /// </summary>
        int iWidth = 0;
        int iHeight = 0;
        /// <summary>
        /// Starts false. See FormColorChanged for how it pairs colour changes.
        /// </summary>
        bool bInitializing = false;
        /// <summary>
        /// While false, cmbReport_SelectedIndexChanged returns at once. Load, NewReport and the
        /// delete branch switch it off and on around index changes to control when that handler
        /// does its work.
        /// </summary>
        bool DisableChange = false;
        /// <summary>
        /// Written by FormColorChanged right before each Preview call. Preview reads it only to
        /// choose between the print dialog and the preview window.
        /// </summary>
        bool FieldChanged = false;
        /// <summary>
        /// Holds the answer to the delete confirmation in FormColorChanged.
        /// </summary>
        DialogResult result;
        DateTime MinDate;
        private System.Windows.Forms.GroupBox gbxAgeing;
        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.HelpProvider hlpManual;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.ComboBox cmbReport;
        private System.Windows.Forms.GroupBox gbxReports;
        /// <summary>
        /// Typed dataset with the Sales and SalesDetail tables. Every LoadReport case clears one of
        /// the two tables and loads it again.
        /// </summary>
        private LorveNia.dsInventoryR dsSalesDetail;
        private System.Windows.Forms.GroupBox gbxReportType;
        private System.Windows.Forms.RadioButton rdbPreview;
        private System.Windows.Forms.RadioButton rdbPaid;
        private System.Windows.Forms.RadioButton rdbNonPaid;
        /// <summary>
        /// View over SalesDetail. Report 23 sets its Sort to StockName, and nothing in this form
        /// resets it, so later reports see the rows in that order.
        /// </summary>
        private System.Data.DataView dvSalesDetail;
        private System.Data.DataView dvSales;
        private LorveNia.dsCommon dscommon;
        /// <summary>
        /// The two sort columns form the two-part key that CalculateStockAmount passes to Find.
        /// Changing this Sort breaks that lookup.
        /// </summary>
        private System.Data.DataView dvMisc;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The splash is painted by DoEvents before the slower initialization starts. The loading
        /// code disposes of it again.
        /// </summary>
        public FrmSalesReports()
        {
            // The splash must exist before InitializeComponent so that it is visible while the
            // controls are built.
            frmSplash = new FrmSplash();
            frmSplash.Show();
            Application.DoEvents();

            // InitializeComponent must come before LoadLabel, because LoadLabel writes captions
            // into controls created there.
            InitializeComponent();
            LoadLabel();

            // The BackColorChanged handler is already attached at this point. If this assignment
            // really changes the colour, it runs FormColorChanged once, and that call only sets
            // bInitializing to true.
            this.BackColor = FrmMain.pcSkillColor;

            // The size is read after InitializeComponent and LoadLabel, so it is the designer size
            // and not a restored one. Saved state is only applied later in Load.
            iWidth = this.Width;
            iHeight = this.Height;

            // Gives the HelpProvider its file. The topic keyword and navigator are set in
            // InitializeComponent.
            hlpManual.HelpNamespace = FrmMain.pszHelpFile;
            // PivotGridLocalizer.Active is static, so this assignment replaces the pivot grid
            // localizer for the whole application, not only for this form.
            PivotGridLocalizer.Active = new PivotGridLocalizerPCC();
        }
        /// <summary>
        /// Releases the designer components container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout code. Activated and Enter share one handler, and Shown goes to the
        /// resize handler. SizeChanged is wired later in Load instead. gbxReportType starts
        /// disabled with rdbNonPaid checked. dvMisc gets its two-column sort here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesReports));
            this.gbxAgeing = new System.Windows.Forms.GroupBox();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.hlpManual = new System.Windows.Forms.HelpProvider();
            this.cmbReport = new System.Windows.Forms.ComboBox();
            this.gbxReports = new System.Windows.Forms.GroupBox();
            this.gbxReportType = new System.Windows.Forms.GroupBox();
            this.rdbPreview = new System.Windows.Forms.RadioButton();
            this.rdbPaid = new System.Windows.Forms.RadioButton();
            this.rdbNonPaid = new System.Windows.Forms.RadioButton();
            this.dsSalesDetail = new LorveNia.dsInventoryR();
            this.dvSalesDetail = new System.Data.DataView();
            this.dvSales = new System.Data.DataView();
            this.dscommon = new LorveNia.dsCommon();
            this.dvMisc = new System.Data.DataView();
            this.gbxAgeing.SuspendLayout();
            this.gbxReports.SuspendLayout();
            this.gbxReportType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dscommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxAgeing
            // 
            this.gbxAgeing.Controls.Add(this.dtpEndDate);
            this.gbxAgeing.Controls.Add(this.dtpBeginDate);
            this.gbxAgeing.Controls.Add(this.lblEndDate);
            this.gbxAgeing.Controls.Add(this.lblBeginDate);
            this.gbxAgeing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxAgeing.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxAgeing.Location = new System.Drawing.Point(31, 81);
            this.gbxAgeing.Name = "gbxAgeing";
            this.gbxAgeing.Size = new System.Drawing.Size(537, 105);
            this.gbxAgeing.TabIndex = 0;
            this.gbxAgeing.TabStop = false;
            this.gbxAgeing.Text = "Aging Date (Today, ";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(259, 51);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(185, 26);
            this.dtpEndDate.TabIndex = 12;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.Location = new System.Drawing.Point(59, 51);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(185, 26);
            this.dtpBeginDate.TabIndex = 11;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblEndDate.Location = new System.Drawing.Point(255, 22);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(171, 22);
            this.lblEndDate.TabIndex = 10;
            this.lblEndDate.Text = "End Date";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblBeginDate.Location = new System.Drawing.Point(59, 22);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(170, 21);
            this.lblBeginDate.TabIndex = 6;
            this.lblBeginDate.Text = "Begin Date";
            this.lblBeginDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbReport
            // 
            this.cmbReport.DisplayMember = "RepName";
            this.cmbReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cmbReport.ItemHeight = 18;
            this.cmbReport.Location = new System.Drawing.Point(59, 25);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(385, 26);
            this.cmbReport.TabIndex = 0;
            this.cmbReport.Text = "cmbReport";
            this.cmbReport.ValueMember = "RepId";
            this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
            this.cmbReport.Click += new System.EventHandler(this.cmbReport_Click);
            // 
            // gbxReports
            // 
            this.gbxReports.Controls.Add(this.cmbReport);
            this.gbxReports.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxReports.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxReports.Location = new System.Drawing.Point(31, 11);
            this.gbxReports.Name = "gbxReports";
            this.gbxReports.Size = new System.Drawing.Size(537, 64);
            this.gbxReports.TabIndex = 5;
            this.gbxReports.TabStop = false;
            this.gbxReports.Text = "Select Report";
            // 
            // gbxReportType
            // 
            this.gbxReportType.Controls.Add(this.rdbPreview);
            this.gbxReportType.Controls.Add(this.rdbPaid);
            this.gbxReportType.Controls.Add(this.rdbNonPaid);
            this.gbxReportType.Enabled = false;
            this.gbxReportType.Location = new System.Drawing.Point(31, 193);
            this.gbxReportType.Name = "gbxReportType";
            this.gbxReportType.Size = new System.Drawing.Size(537, 65);
            this.gbxReportType.TabIndex = 8;
            this.gbxReportType.TabStop = false;
            this.gbxReportType.Text = "Sales Report Type";
            // 
            // rdbPreview
            // 
            this.rdbPreview.Location = new System.Drawing.Point(315, 30);
            this.rdbPreview.Name = "rdbPreview";
            this.rdbPreview.Size = new System.Drawing.Size(152, 21);
            this.rdbPreview.TabIndex = 2;
            this.rdbPreview.Text = "Preview Order";
            this.rdbPreview.UseVisualStyleBackColor = true;
            // 
            // rdbPaid
            // 
            this.rdbPaid.Location = new System.Drawing.Point(132, 30);
            this.rdbPaid.Name = "rdbPaid";
            this.rdbPaid.Size = new System.Drawing.Size(177, 21);
            this.rdbPaid.TabIndex = 1;
            this.rdbPaid.Text = "Confirm Order";
            this.rdbPaid.UseVisualStyleBackColor = true;
            // 
            // rdbNonPaid
            // 
            this.rdbNonPaid.Checked = true;
            this.rdbNonPaid.Location = new System.Drawing.Point(17, 30);
            this.rdbNonPaid.Name = "rdbNonPaid";
            this.rdbNonPaid.Size = new System.Drawing.Size(93, 21);
            this.rdbNonPaid.TabIndex = 0;
            this.rdbNonPaid.TabStop = true;
            this.rdbNonPaid.Text = "All";
            this.rdbNonPaid.UseVisualStyleBackColor = true;
            // 
            // dsSalesDetail
            // 
            this.dsSalesDetail.DataSetName = "dsInventoryR";
            this.dsSalesDetail.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsSalesDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvSalesDetail
            // 
            this.dvSalesDetail.Table = this.dsSalesDetail.SalesDetail;
            // 
            // dvSales
            // 
            this.dvSales.Table = this.dsSalesDetail.Sales;
            // 
            // dscommon
            // 
            this.dscommon.DataSetName = "dsCommon";
            this.dscommon.Locale = new System.Globalization.CultureInfo("en-AU");
            this.dscommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvMisc
            // 
            this.dvMisc.Sort = "MiscTypeID, MiscValue";
            this.dvMisc.Table = this.dscommon.MiscTable;
            // 
            // FrmSalesReports
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(594, 299);
            this.Controls.Add(this.gbxReportType);
            this.Controls.Add(this.gbxReports);
            this.Controls.Add(this.gbxAgeing);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hlpManual.SetHelpKeyword(this, "SO_Inventory_Report.htm");
            this.hlpManual.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmSalesReports";
            this.hlpManual.SetShowHelp(this, true);
            this.Text = "Sales Report";
            this.Activated += new System.EventHandler(this.FrmReportVistaCustomer_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesReports_Closing);
            this.Load += new System.EventHandler(this.FrmSalesReports_Load);
            this.Shown += new System.EventHandler(this.FrmReportVistaCustomer_Resize);
            this.BackColorChanged += new System.EventHandler(this.FormColorChanged);
            this.Enter += new System.EventHandler(this.FrmReportVistaCustomer_Activated);
            this.gbxAgeing.ResumeLayout(false);
            this.gbxReports.ResumeLayout(false);
            this.gbxReportType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dscommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMisc)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Every command shares the one application connection, FrmMain.ConnectionDb. Each load
        /// below opens it only when it is closed and closes it again afterwards, so no command is
        /// left holding it open between reports.
        /// </summary>
        private void FrmSalesReports_Load(object sender, System.EventArgs e)
        {
            // All ten commands must exist before LoadSO runs, because LoadSO assigns their text
            // and adds their parameters.
            cmd = dbFactory.GetCommand();
            cmdHDS = dbFactory.GetCommand();
            cmdHDP = dbFactory.GetCommand();
            cmdHDRSD = dbFactory.GetCommand();
            cmdHDRS = dbFactory.GetCommand();
            cmdHDSR = dbFactory.GetCommand();
            cmdHDSMonth = dbFactory.GetCommand();
            cmdHDV = dbFactory.GetCommand();
            cmdHDVS = dbFactory.GetCommand();

            // Every command points at the same FrmMain.ConnectionDb object, so only one reader can
            // be open at a time. Each load below finishes its reader before the next starts.
            cmd.Connection = FrmMain.ConnectionDb;
            cmdHDS.Connection = FrmMain.ConnectionDb;
            cmdHDP.Connection = FrmMain.ConnectionDb;
            cmdHDRSD.Connection = FrmMain.ConnectionDb;
            cmdHDRS.Connection = FrmMain.ConnectionDb;
            cmdHDSR.Connection = FrmMain.ConnectionDb;
            cmdHDSMonth.Connection = FrmMain.ConnectionDb;
            cmdHDV.Connection = FrmMain.ConnectionDb;
            cmdHDVS.Connection = FrmMain.ConnectionDb;
            // Created separately from the other nine because it only serves the misc query below.
            cmdR = dbFactory.GetCommand();
            cmdR.Connection = FrmMain.ConnectionDb;

            // The default range runs from the start of the year to the end of the current month.
            // MinDate keeps the year start.
            GetPeriodSE ps = new GetPeriodSE();
            ps.Process(LorveNiaEnum.PeriodText.Year);
            dtpBeginDate.Value = ps.StartDate;
            MinDate = ps.StartDate;
            ps.Process(LorveNiaEnum.PeriodText.CurrentMonth);
            dtpEndDate.Value = ps.EndDate;

            // alRepAll is a separate copy of the report list. NewReport can bind the combo to it
            // while alRep is being emptied and refilled.
            gp.SetComboBoxRep(LorveNiaEnum.ReportType.OrderReport, alRep);
            // ArrayList.Clone is shallow: the two lists are distinct, but they hold the same item
            // objects.
            alRepAll = (ArrayList)alRep.Clone();
            RepType = LorveNiaEnum.ReportType.OrderReport;

            // Binding raises SelectedIndexChanged, but DisableChange is still false here, so the
            // handler returns without building a report.
            cmbReport.DataSource = alRep;

            //Staff
            FrmMain.SetComboBoxData(LorveNiaEnum.CmbData.Staff, alRepDay);

            // The command texts and their parameters are built once here. Each report afterwards
            // only sets the parameter values.
            LoadSO();

            // A failure while reading the misc table is swallowed, and MiscTable is then left
            // empty or partly filled. The form still opens.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            // The rows are read into dscommon.MiscTable, which dvMisc views. CalculateStockAmount
            // later searches that view by MiscTypeID and MiscValue.
            cmdR.CommandText = "SELECT MiscID, MiscValue, MiscTypeID FROM misc ORDER BY MiscValue";
            try
            {
                dscommon.MiscTable.Load(cmdR.ExecuteReader());
            }
            catch { }

            // Closed right after the misc read, in line with the open-use-close pattern every
            // report load follows.
            FrmMain.ConnectionDb.Close();

            // Resets any wait cursor left from the slower setup above.
            Cursor.Current = Cursors.Default;
            FormColor = this.BackColor;
            TbrState = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint;
            // Only printing stays enabled on the toolbar for this form.
            RefreshToolbar(TbrState);
            // The splash shown in the constructor stays up for the whole load and is only removed
            // here.
            frmSplash.Dispose();

            // The resize handler is attached only after the saved form state has been applied.
            // Restoring size or state therefore does not run it early.
            this.SizeChanged += new EventHandler(FrmReportVistaCustomer_Resize);
            gp.GetFormState(this);
            // pbIsMaximized is written by WndProc. When it is set, the resize handler runs at
            // once, because SizeChanged was hooked too late to catch the restore.
            if (FrmMain.pbIsMaximized)
                FrmReportVistaCustomer_Resize(this, new EventArgs());

            // Going to -1 first, and only then enabling DisableChange, makes the move to index 0 a
            // real change. SelectedIndexChanged then runs exactly once and sets the date and type
            // controls for the first report. With no reports the combo stays at -1.
            cmbReport.SelectedIndex = -1;
            DisableChange = true;
            // Guards against an empty report list, where setting index 0 would throw.
            if (cmbReport.Items.Count > 0)
                cmbReport.SelectedIndex = 0;
        }
        /// <summary>
        /// Each caption comes from FrmMain.GetWord by a fixed numeric key. rdbPaid and rdbPreview
        /// get a literal " Order" appended to the looked-up word. The size save only runs when the
        /// font setting has changed.
        /// </summary>
        public void LoadLabel()
        {
            gbxAgeing.Text = FrmMain.GetWord("59872");
            gbxReports.Text = FrmMain.GetWord("20621");
            lblBeginDate.Text = FrmMain.GetWord("56878");
            lblEndDate.Text = FrmMain.GetWord("56894");
            gbxReportType.Text = FrmMain.GetWord("59850");
            rdbNonPaid.Text = FrmMain.GetWord("20592");
            rdbPaid.Text = FrmMain.GetWord("59849") + " Order";
            rdbPreview.Text = FrmMain.GetWord("59845") + " Order";

            if (FrmMain.pbFontChange)
                gp.ControlsSizeSave(this, iWidth, iHeight);
        }
        /// <summary>
        /// Runs on both Activated and Enter. It puts the toolbar back into this form's state and
        /// clears the second status label, so switching between child windows does not leave
        /// another form's toolbar behind.
        /// </summary>
        private void FrmReportVistaCustomer_Activated(object sender, EventArgs e)
        {
            RefreshToolbar(TbrState);
            FrmMain.toolStripStatusLabel2.Text = "";
        }
        private void LoadSO()
        {
            // Sales Orders
            if (FrmMain.piDatabase == 1)
            {
                // Report 5 reads order header columns from sales and loads them into the
                // SalesDetail table, not into the Sales table.
                cmd.CommandText = "SELECT SalesID, OrderNo, OrderDate, DeliveryDate, BillDiscount, BillTax, "
                                + "BillExtraDiscount, Rate, DecimalPoint "
                                + "FROM sales WHERE OrderDate>=@10 AND OrderDate<@01 AND DepartmentID=" + FrmMain.pszSalesAuthority
                                + " ORDER BY OrderDate";
                // Same column list as cmdHDS, but it filters only on ReservedSales, the date range
                // and the department. The Service, tax authority and ServicesType conditions are
                // left out.
                cmdHDSMonth.CommandText = "SELECT salesdetail.SalesID, AmountBase, UnitPriceBase, OrderQty, Stock.DescriptionID, avgCost, Stock.ServicesType, Stock.MinRebateQty, "
                                + "salesdetail.ItemDiscount, BillDiscount, UnitDiscount, BillTax, BillExtraDiscount, ItemTax, salesdetail.Brokerage, salesdetail.FOCQty "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE ReservedSales=" + FrmMain.pszFalse
                                + " AND OrderDate>=@10 AND OrderDate<@01 AND sales.DepartmentID=" + FrmMain.pszSalesAuthority
                                + " ORDER BY salesdetail.SalesID";
                // Report 4 source. Reserved, service and void orders are excluded, and so is any
                // order with an empty OrderType. Report 4 later translates the remaining OrderType
                // codes to words.
                cmdHDSR.CommandText = "SELECT SalesID, OrderNo, OrderDate, OrderType, CustomerID, AmountBase, BillDiscount, BillTax, BillExtraDiscount "
                                + "FROM sales WHERE OrderDate>=@10 AND OrderDate<@01 AND ReservedSales=" + FrmMain.pszFalse
                                + " AND Service=" + FrmMain.pszFalse
                                + " AND IsVoid=" + FrmMain.pszFalse
                                + " AND OrderType<>''" + FrmMain.pszSalesAuthorityTax
                                + " ORDER BY OrderDate";
                // cmdHDV and cmdHDVS return the same nine columns from sales and from salesr,
                // which is what lets report 24 load both into the one Sales table. Neither has an
                // ORDER BY.
                cmdHDV.CommandText = "SELECT SalesID, OrderNo, OrderDate, OrderType, CustomerID, AmountBase, BillDiscount, BillTax, BillExtraDiscount "
                                + "FROM sales WHERE OrderDate>=@10 AND OrderDate<@01 AND DepartmentID=" + FrmMain.pszSalesAuthority;
                cmdHDVS.CommandText = "SELECT SalesID, OrderNo, OrderDate, OrderType, CustomerID, AmountBase, BillDiscount, BillTax, BillExtraDiscount "
                                + "FROM salesr WHERE OrderDate>=@10 AND OrderDate<@01 AND DepartmentID=" + FrmMain.pszSalesAuthority;
                // Only a lower date bound, which report 8 sets relative to FrmMain.pdDate.
                cmdHDRS.CommandText = "SELECT salesdetail.SalesID, OrderNo, OrderDate, OrderQty, Stock.DescriptionID, avgCost "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE OrderDate>=@10 AND ReservedSales=" + FrmMain.pszFalse
                                + " AND sales.DepartmentID=" + FrmMain.pszSalesAuthority
                                + " ORDER BY OrderDate";
                // Item rows for report 6. Service orders and service-type stock are both excluded,
                // and the tax authority text is added right after the Service condition.
                cmdHDS.CommandText = "SELECT salesdetail.SalesID, AmountBase, UnitPriceBase, OrderQty, Stock.DescriptionID, avgCost, Stock.ServicesType, Stock.MinRebateQty, "
                                + "salesdetail.ItemDiscount, BillDiscount, UnitDiscount, BillTax, BillExtraDiscount, ItemTax, salesdetail.Brokerage, salesdetail.FOCQty "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE OrderDate>=@10 AND OrderDate<@01 AND ReservedSales=" + FrmMain.pszFalse
                                + " AND sales.Service=" + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax
                                + " AND Stock.ServicesType=" + FrmMain.pszFalse
                                + " ORDER BY salesdetail.SalesID";
                // Payments are filtered by PaymentDate rather than OrderDate. The sales discount
                // and tax columns are aliased with a Split prefix so their names differ from the
                // BillDiscount, BillExtraDiscount and BillTax columns returned by cmdHDS, which
                // loads into the same table.
                cmdHDP.CommandText = "SELECT payment.PaymentID, AmountBank, AmountCash, AmountBankCharge, sales.BillDiscount AS SplitBillDiscount, sales.BillExtraDiscount AS SplitBillExtraDiscount, "
                                + "AmountPointsRedeemed, AmountCredit, AmountPointsRedeemedDisc, AmountCa, sales.BillTax AS SplitBillTax "
                                + "FROM ((payment INNER JOIN paymentsplit ON payment.PaymentID=paymentsplit.PaymentID) "
                                + "INNER JOIN paymentcredit ON payment.PaymentID=paymentcredit.PaymentID) "
                                + "INNER JOIN sales ON paymentsplit.SplitID=sales.SalesID "
                                + "WHERE PaymentDate>=@10 AND PaymentDate<@01 AND sales.ReservedSales=" + FrmMain.pszFalse
                                + " AND sales.Service=" + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax
                                + " AND payment.IsVoid=" + FrmMain.pszFalse
                                + " ORDER BY payment.PaymentID";
                // Unlike the other item queries, this one has no department or reserved-sales
                // filter. It returns StockName and StockCategory for the grouping step of report
                // 23.
                cmdHDRSD.CommandText = "SELECT salesdetail.SalesID, OrderNo, OrderDate, OrderQty, AmountBase, Stock.StockName, Stock.StockCategory "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE OrderDate>=@10 AND OrderDate<@01 ORDER BY Stock.StockName";
            }
            else
            {
                // SQL Server branch. CONVERT style 120 reads the value in the ODBC canonical form
                // yyyy-mm-dd hh:mi:ss.
                cmd.CommandText = "SELECT SalesID, OrderNo, OrderDate, DeliveryDate, BillDiscount, BillTax, BillExtraDiscount, Rate, DecimalPoint "
                                + "FROM sales WHERE OrderDate>=CONVERT(datetime,@10,120) AND OrderDate<CONVERT(datetime,@01,120) AND DepartmentID=" + FrmMain.pszSalesAuthority
                                + " ORDER BY OrderDate";
                // Each query in this branch matches the one above except for the CONVERT wrapping.
                // Keep the column lists of both branches the same, because one typed table and one
                // layout read the results.
                cmdHDSMonth.CommandText = "SELECT salesdetail.SalesID, AmountBase, UnitPriceBase, OrderQty, Stock.DescriptionID, avgCost, Stock.ServicesType, Stock.MinRebateQty, "
                                + "salesdetail.ItemDiscount, BillDiscount, UnitDiscount, BillTax, BillExtraDiscount, ItemTax, salesdetail.Brokerage, salesdetail.FOCQty "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE ReservedSales=" + FrmMain.pszFalse
                                + " AND OrderDate>=CONVERT(datetime,@10,120) AND OrderDate<CONVERT(datetime,@01,120) AND sales.DepartmentID=" + FrmMain.pszSalesAuthority
                                + " ORDER BY salesdetail.SalesID";
                cmdHDSR.CommandText = "SELECT SalesID, OrderNo, OrderDate, OrderType, CustomerID, AmountBase, BillDiscount, BillTax, BillExtraDiscount "
                                + "FROM sales WHERE OrderDate>=CONVERT(datetime,@10,120) AND OrderDate<CONVERT(datetime,@01,120) AND ReservedSales=" + FrmMain.pszFalse
                                + " AND Service=" + FrmMain.pszFalse
                                + " AND IsVoid=" + FrmMain.pszFalse
                                + " AND OrderType<>''" + FrmMain.pszSalesAuthorityTax
                                + " ORDER BY OrderDate";
                // No ORDER BY here either, so the order of rows from sales and salesr is left to
                // the database.
                cmdHDV.CommandText = "SELECT SalesID, OrderNo, OrderDate, OrderType, CustomerID, AmountBase, BillDiscount, BillTax, BillExtraDiscount "
                                + "FROM sales WHERE OrderDate>=CONVERT(datetime,@10,120) AND OrderDate<CONVERT(datetime,@01,120) AND DepartmentID=" + FrmMain.pszSalesAuthority;
                cmdHDVS.CommandText = "SELECT SalesID, OrderNo, OrderDate, OrderType, CustomerID, AmountBase, BillDiscount, BillTax, BillExtraDiscount "
                                + "FROM salesr WHERE OrderDate>=CONVERT(datetime,@10,120) AND OrderDate<CONVERT(datetime,@01,120) AND DepartmentID=" + FrmMain.pszSalesAuthority;
                cmdHDRS.CommandText = "SELECT salesdetail.SalesID, OrderNo, OrderDate, OrderQty, Stock.DescriptionID, avgCost "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE OrderDate>=CONVERT(datetime,@10,120) AND ReservedSales=" + FrmMain.pszFalse
                                + " AND sales.DepartmentID=" + FrmMain.pszSalesAuthority
                                + " ORDER BY OrderDate";
                cmdHDS.CommandText = "SELECT salesdetail.SalesID, AmountBase, UnitPriceBase, OrderQty, Stock.DescriptionID, avgCost, Stock.ServicesType, Stock.MinRebateQty, "
                                + "salesdetail.ItemDiscount, BillDiscount, UnitDiscount, BillTax, BillExtraDiscount, ItemTax, salesdetail.Brokerage, salesdetail.FOCQty "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE OrderDate>=CONVERT(datetime,@10,120) AND OrderDate<CONVERT(datetime,@01,120) AND ReservedSales=" + FrmMain.pszFalse
                                + " AND sales.Service=" + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax
                                + " AND Stock.ServicesType=" + FrmMain.pszFalse
                                + " ORDER BY salesdetail.SalesID";
                cmdHDP.CommandText = "SELECT payment.PaymentID, AmountBank, AmountCash, AmountBankCharge, sales.BillDiscount AS SplitBillDiscount, sales.BillExtraDiscount AS SplitBillExtraDiscount, "
                                + "AmountPointsRedeemed, AmountCredit, AmountPointsRedeemedDisc, AmountCa, sales.BillTax AS SplitBillTax "
                                + "FROM ((payment INNER JOIN paymentsplit ON payment.PaymentID=paymentsplit.PaymentID) "
                                + "INNER JOIN paymentcredit ON payment.PaymentID=paymentcredit.PaymentID) "
                                + "INNER JOIN sales ON paymentsplit.SplitID=sales.SalesID "
                                + "WHERE PaymentDate>=CONVERT(datetime,@10,120) AND PaymentDate<CONVERT(datetime,@01,120) AND sales.ReservedSales=" + FrmMain.pszFalse
                                + " AND sales.Service=" + FrmMain.pszFalse + FrmMain.pszSalesAuthorityTax
                                + " AND payment.IsVoid=" + FrmMain.pszFalse
                                + " ORDER BY payment.PaymentID";
                cmdHDRSD.CommandText = "SELECT salesdetail.SalesID, OrderNo, OrderDate, OrderQty, AmountBase, Stock.StockName, Stock.StockCategory "
                                + "FROM (salesdetail INNER JOIN stock ON salesdetail.ItemID=Stock.ItemID) "
                                + "INNER JOIN sales ON salesdetail.SalesID=sales.SalesID "
                                + "WHERE OrderDate>=CONVERT(datetime,@10,120) AND OrderDate<CONVERT(datetime,@01,120) ORDER BY Stock.StockName";
            }
            // Each parameter is created with a dummy value. LoadReport overwrites it before the
            // command runs.
            dbFactory.SetParameter(cmd, "@10", DbType.DateTime, 0);
            // Every date parameter is typed DbType.DateTime, so LoadReport assigns DateTime values
            // and never strings.
            dbFactory.SetParameter(cmd, "@01", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDSMonth, "@10", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDSMonth, "@01", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDSR, "@10", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDSR, "@01", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDV, "@10", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDV, "@01", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDVS, "@10", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDVS, "@01", DbType.DateTime, 0);
            // cmdHDRS has no end bound. Report 8 reads everything from 180 days before
            // FrmMain.pdDate onward.
            dbFactory.SetParameter(cmdHDRS, "@10", DbType.DateTime, 0);
            // Report 6 sets cmdHDS and cmdHDP from the same pair of dates, so item rows and
            // payment rows cover the same days.
            dbFactory.SetParameter(cmdHDS, "@10", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDS, "@01", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDP, "@10", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDP, "@01", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDRSD, "@10", DbType.DateTime, 0);
            dbFactory.SetParameter(cmdHDRSD, "@01", DbType.DateTime, 0);
        }
        /// <summary>
        /// Every toolbar refresh from this form goes through this one call, with the fixed title
        /// string passed alongside the state.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText TbrText)
        {
            gp.RefreshColor(this, TbrText, "Sales Orders Report");
        }
        /// <summary>
        /// Setting the parent's colour to another value and back raises its BackColorChanged. This
        /// is how the form signals the main window after closing. The parent keeps its original
        /// colour.
        /// </summary>
        private void SwitchColor()
        {
            // The current colour is kept so that it can be written back and the parent ends with
            // its original value.
            Color color = this.ParentForm.BackColor;
            // When the parent already is AliceBlue, neither assignment changes the colour, and no
            // BackColorChanged is raised.
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = color;
        }
        /// <summary>
        /// Before the signal, the menu and toolbar refresh state is set in FrmMain. The main window
        /// reads it when the colour switch fires.
        /// </summary>
        private void FrmSalesReports_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stored against the constructor size, which is the same base that gp.ControlsSizeGet
            // rescales from.
            gp.SaveFormState(this, iWidth, iHeight);
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSORepRF;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            SwitchColor();
            base.Dispose();
        }
        /// <summary>
        /// Used for Shown and SizeChanged. Control sizes are rescaled only when the font setting
        /// has changed. Select(0, 0) clears the text highlight in the combo.
        /// </summary>
        private void FrmReportVistaCustomer_Resize(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
                gp.ControlsSizeGet(this, iWidth, iHeight);

            cmbReport.Select(0, 0);
        }
        /// <summary>
        /// 0x112 is WM_SYSCOMMAND. On restore or maximize the state is recorded in
        /// FrmMain.pbIsMaximized, which Load reads to decide on an immediate resize. Other system
        /// commands leave the flag as it is.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The low four bits of WParam are masked off before comparing, because the system uses
            // them inside WM_SYSCOMMAND.
            if (m.Msg == 0x112) // WM_SYSCOMMAND
                if (((int)m.WParam & 0xFFF0) == 0xF120 /*SC_RESTORE*/
                    || ((int)m.WParam & 0xFFF0) == 0xF030 /*SC_MAXIMIZE*/)
                {
                    // Cleared for both commands and then set again only for maximize, so restore
                    // leaves it false.
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030 /*SC_MAXIMIZE*/)
                        FrmMain.pbIsMaximized = true;
                }
            // Called for every message, so the restore or maximize still takes effect after the
            // flag is recorded.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Toolbar commands reach this form through changes of its BackColor. The flag makes only
        /// every second change act. Restoring FormColor below raises the event again whenever the
        /// colour really changes, and that call only flips the flag back. The command to run is
        /// then read from FrmMain.pToolBar.
        /// </summary>
        private void FormColorChanged(object sender, EventArgs e)
        {
            if (bInitializing == false)
            {
                bInitializing = true;
                return;
            }
            bInitializing = false;
            this.BackColor = FormColor;
            // Values other than the five cases listed fall through and do nothing. Clear is
            // accepted but ignored.
            switch (FrmMain.pToolBar)
            {
                // Print and Preview share Preview(). FieldChanged chooses the print dialog (true)
                // or the preview window (false).
                case LorveNiaEnum.TableMovementText.Print:
                    FieldChanged = true;
                    Preview();
                    return;
                case LorveNiaEnum.TableMovementText.Preview:
                    FieldChanged = false;
                    Preview();
                    return;
                // Without a selection, SelectedValue would not hold a report id, so editing is
                // skipped.
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    if (cmbReport.SelectedIndex != -1)
                        EditReport();
                    return;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // Deletion is only offered while more than one report exists, so at least one
                    // always remains.
                    if (cmbReport.Items.Count > 1)
                    {
                        // The selection is only changed after the user confirms with Yes.
                        result = gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (result == DialogResult.Yes)
                        {
                            // With DisableChange off, moving to the last item does nothing
                            // visible. Moving back to 0 with it on is then a real index change, so
                            // the handler refreshes the controls for the new first report. When
                            // only one item is left after the delete, both moves hit the same
                            // index and no refresh happens.
                            DisableChange = false;
                            gp.DeleteReport(alRep, alRepAll, cmbReport);
                            cmbReport.SelectedIndex = cmbReport.Items.Count - 1;
                            DisableChange = true;
                            cmbReport.SelectedIndex = 0;
                        }
                    }
                    return;
                case LorveNiaEnum.TableMovementText.Clear:
                    return;
            }
        }
        /// <summary>
        /// Builds the selected report, fills its data and either prints or previews it. Nothing
        /// happens when no report is selected. It returns before showing anything when the bound
        /// view has no rows.
        /// </summary>
        private void Preview()
        {
            // The combo takes focus before anything else happens, even when no report is selected.
            cmbReport.Focus();

            if (cmbReport.SelectedIndex == -1)
                return;

            Cursor CurrentCursor = Cursors.WaitCursor;
            Cursor.Current = CurrentCursor;

            // Create and show the report.
            FrmMain.toolStripProgressBar1.Visible = true;
            // The progress bar moves through 25, 45, 70 and 100 at the main stages: layout
            // created, data loaded, data bound, done.
            FrmMain.toolStripProgressBar1.Value = 25;
            rep = new RepInventory();
            // The report layout is created from the selected RepId. Its Tag names the report kind,
            // and the branches below dispatch on that kind.
            gp.CreateReport(rep, int.Parse(cmbReport.SelectedValue.ToString()));
            FrmMain.toolStripProgressBar1.Value = 45;

            string Name = rep.Tag.ToString();
            // Report 8 gets no date labels, because its range is fixed. A Tag that matches none of
            // the branches loads nothing, so the views still hold whatever the last run left in
            // them.
            if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_8)
                LoadReport(8);
            else if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_6)
            {
                // ToLongDateString formats in the current culture. Only the date part appears in
                // the labels.
                rep.xrDateFrom.Text = dtpBeginDate.Value.ToLongDateString();
                rep.xrDateTo.Text = dtpEndDate.Value.ToLongDateString();
                LoadReport(6);
            }
            else if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_5)
            {
                rep.xrDateFrom.Text = dtpBeginDate.Value.ToLongDateString();
                rep.xrDateTo.Text = dtpEndDate.Value.ToLongDateString();
                LoadReport(5);
            }
            else if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_4)
            {
                rep.xrDateFrom.Text = dtpBeginDate.Value.ToLongDateString();
                rep.xrDateTo.Text = dtpEndDate.Value.ToLongDateString();
                LoadReport(4);
            }
            else if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_18)
            {
                rep.xrDateFrom.Text = dtpBeginDate.Value.ToLongDateString();
                rep.xrDateTo.Text = dtpEndDate.Value.ToLongDateString();
                LoadReport(18);
            }
            else if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_24)
            {
                rep.xrDateFrom.Text = dtpBeginDate.Value.ToLongDateString();
                rep.xrDateTo.Text = dtpEndDate.Value.ToLongDateString();
                LoadReport(24);
            }
            else if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_23)
            {
                rep.xrDateFrom.Text = dtpBeginDate.Value.ToLongDateString();
                rep.xrDateTo.Text = dtpEndDate.Value.ToLongDateString();
                LoadReport(23);
            }
            // Reached after any branch, including when no report kind matched.
            FrmMain.toolStripProgressBar1.Value = 70;

            // Reports 4 and 24 bind the Sales view directly. All other reports bind the dataset
            // with the SalesDetail table as DataMember. The empty check has to test the same view
            // that gets bound.
            if ((Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_4)
                || (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_24))
            {
                // An empty result returns silently, with no message to the user.
                if (dvSales.Count == 0)
                    return;
                rep.DataSource = dvSales;
            }
            else
            {
                if (dvSalesDetail.Count == 0)
                    return;
                rep.DataSource = dsSalesDetail;
                // DataMember names the SalesDetail table inside the dataset.
                rep.DataMember = dvSalesDetail.Table.TableName;
            }
            // The report is handed to FrmMain before it is printed or previewed.
            FrmMain.SetRepInventory(rep);
            FrmMain.toolStripProgressBar1.Value = 100;
            FrmMain.toolStripProgressBar1.Visible = false;

            // CreateDocument(false) builds the pages synchronously, so they exist before the print
            // or preview dialog opens.
            ReportPrintTool printTool = new ReportPrintTool(rep);
            printTool.Report.CreateDocument(false);

            if (FieldChanged)
            {
                // The cursor is reset before the modal print dialog so the user does not see a
                // wait cursor inside it.
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
                printTool.ShowPreviewDialog();
            // Dispose of the printing tool.
            printTool.Dispose();
            FrmMain.toolStripProgressBar1.Visible = false;
        }
        /// <summary>
        /// Loads the data for report number i into dsSalesDetail. The table is always cleared first
        /// so rows from an earlier run do not pile up. Read errors are swallowed, leaving the table
        /// empty or partly filled.
        /// </summary>
        private void LoadReport(int i)
        {
            // Declared once for the whole switch and assigned only in the dated cases. Case 8
            // never reads the date pickers.
            DateTime datBegin, datEnd;
            // The case numbers match the ones Preview passes. Any other number leaves both tables
            // untouched.
            switch (i)
            {
                case 8:
                    try
                    {
                        dsSalesDetail.SalesDetail.Clear();
                    }
                    catch { }
                    // AddDays keeps the time of day of pdDate. Example: a pdDate of 30 June in a
                    // non-leap year gives a lower bound of 1 January at the same time.
                    cmdHDRS.Parameters["@10"].Value = FrmMain.pdDate.AddDays(-180);
                    // The connection is opened only when it is closed, so if a caller left it open
                    // it is reused, and it is still closed afterwards.
                    if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                        FrmMain.ConnectionDb.Open();
                    try
                    {
                        dsSalesDetail.SalesDetail.Load(cmdHDRS.ExecuteReader());
                    }
                    catch { }
                    FrmMain.ConnectionDb.Close();
                    break;
                case 6:
                    // Sales
                    try
                    {
                        dsSalesDetail.SalesDetail.Clear();
                    }
                    catch { }
                    // The round trip through a short date string removes the time of day. The end
                    // is then pushed to the next midnight so that the end date itself is included
                    // under the "<" bound. Example: begin 1 Mar 14:30 and end 31 Mar 09:00 become
                    // @10 = 1 Mar 00:00 and @01 = 1 Apr 00:00, so all of 31 Mar is covered.
                    datBegin = DateTime.Parse(dtpBeginDate.Value.ToShortDateString());
                    datEnd = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
                    datEnd = datEnd.AddDays(1);
                    cmdHDS.Parameters["@10"].Value = datBegin;
                    cmdHDS.Parameters["@01"].Value = datEnd;
                    cmdHDP.Parameters["@10"].Value = datBegin;
                    cmdHDP.Parameters["@01"].Value = datEnd;
                    if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                        FrmMain.ConnectionDb.Open();
                    // The sales detail rows and the payment rows are loaded into the same table,
                    // one after the other.
                    try
                    {
                        dsSalesDetail.SalesDetail.Load(cmdHDS.ExecuteReader());
                    }
                    catch { }
                    try
                    {
                        dsSalesDetail.SalesDetail.Load(cmdHDP.ExecuteReader());
                    }
                    catch { }
                    FrmMain.ConnectionDb.Close();
                    // Runs after the connection is closed. It works only on rows already in
                    // memory.
                    CalculateStockAmount();
                    break;
                // Loads header rows through cmd into SalesDetail and then runs the same StockName
                // lookup as the item reports.
                case 5:
                    // Sales
                    try
                    {
                        dsSalesDetail.SalesDetail.Clear();
                    }
                    catch { }
                    datBegin = DateTime.Parse(dtpBeginDate.Value.ToShortDateString());
                    datEnd = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
                    datEnd = datEnd.AddDays(1);
                    cmd.Parameters["@10"].Value = datBegin;
                    cmd.Parameters["@01"].Value = datEnd;
                    if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                        FrmMain.ConnectionDb.Open();
                    try
                    {
                        dsSalesDetail.SalesDetail.Load(cmd.ExecuteReader());
                    }
                    catch { }
                    FrmMain.ConnectionDb.Close();
                    CalculateStockAmount();
                    break;
                // Same steps as report 6, but with the single cmdHDSMonth query and no payment
                // rows.
                case 18:
                    // Sales
                    try
                    {
                        dsSalesDetail.SalesDetail.Clear();
                    }
                    catch { }
                    datBegin = DateTime.Parse(dtpBeginDate.Value.ToShortDateString());
                    datEnd = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
                    datEnd = datEnd.AddDays(1);
                    cmdHDSMonth.Parameters["@10"].Value = datBegin;
                    cmdHDSMonth.Parameters["@01"].Value = datEnd;
                    if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                        FrmMain.ConnectionDb.Open();
                    try
                    {
                        dsSalesDetail.SalesDetail.Load(cmdHDSMonth.ExecuteReader());
                    }
                    catch { }
                    FrmMain.ConnectionDb.Close();
                    CalculateStockAmount();
                    break;
                // Fills the Sales table, which Preview binds through dvSales for this report. No
                // StockName lookup follows.
                case 24:
                    // Sales
                    try
                    {
                        dsSalesDetail.Sales.Clear();
                    }
                    catch { }
                    datBegin = DateTime.Parse(dtpBeginDate.Value.ToShortDateString());
                    datEnd = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
                    datEnd = datEnd.AddDays(1);
                    cmdHDV.Parameters["@10"].Value = datBegin;
                    cmdHDV.Parameters["@01"].Value = datEnd;
                    cmdHDVS.Parameters["@10"].Value = datBegin;
                    cmdHDVS.Parameters["@01"].Value = datEnd;
                    if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                        FrmMain.ConnectionDb.Open();
                    // Rows from sales and from salesr both go into the Sales table. A failure of
                    // one load does not stop the other.
                    try
                    {
                        dsSalesDetail.Sales.Load(cmdHDV.ExecuteReader());
                    }
                    catch { }
                    try
                    {
                        dsSalesDetail.Sales.Load(cmdHDVS.ExecuteReader());
                    }
                    catch { }
                    FrmMain.ConnectionDb.Close();
                    break;
                // Fills the Sales table and then rewrites OrderType in place.
                case 4:
                    // Sales
                    try
                    {
                        dsSalesDetail.Sales.Clear();
                    }
                    catch { }
                    datBegin = DateTime.Parse(dtpBeginDate.Value.ToShortDateString());
                    datEnd = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
                    datEnd = datEnd.AddDays(1);
                    cmdHDSR.Parameters["@10"].Value = datBegin;
                    cmdHDSR.Parameters["@01"].Value = datEnd;
                    if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                        FrmMain.ConnectionDb.Open();
                    try
                    {
                        dsSalesDetail.Sales.Load(cmdHDSR.ExecuteReader());
                    }
                    catch { }
                    FrmMain.ConnectionDb.Close();

                    //For Delivery Order and Invoice Order
                    string szInvoice = FrmMain.GetWord("35349");
                    string szDeliveryOrder = FrmMain.GetWord("20601");
                    string szDInvoice = FrmMain.GetWord("24176");
                    string szQuotation = FrmMain.GetWord("26453");
                    string szConsignment = FrmMain.GetWord("56105");

                    for (int j = 0; j < dvSales.Count; j++)
                    {
                        // The checks run in order, and each row gets at most one replacement. A
                        // row already holding a translated word no longer matches any code.
                        if (dvSales[j]["OrderType"].ToString() == LorveNiaEnum.OrderType.Invoice)
                            dvSales[j]["OrderType"] = szInvoice;
                        else if (dvSales[j]["OrderType"].ToString() == LorveNiaEnum.OrderType.DeliveryOrder)
                            dvSales[j]["OrderType"] = szDeliveryOrder;
                        else if (dvSales[j]["OrderType"].ToString() == LorveNiaEnum.OrderType.DeliveryInvoice)
                            dvSales[j]["OrderType"] = szDInvoice;
                        else if (dvSales[j]["OrderType"].ToString() == LorveNiaEnum.OrderType.Quotation)
                            dvSales[j]["OrderType"] = szQuotation;
                        else if (dvSales[j]["OrderType"].ToString() == LorveNiaEnum.OrderType.ConsignmentSale)
                            dvSales[j]["OrderType"] = szConsignment;

                        // EndEdit commits each row edit. Rows not matching any type keep their
                        // code.
                        dvSales[j].EndEdit();
                    }
                    break;
                // The only case that sorts the view and numbers its rows.
                case 23:
                    // Sales
                    try
                    {
                        dsSalesDetail.SalesDetail.Clear();
                    }
                    catch { }
                    datBegin = DateTime.Parse(dtpBeginDate.Value.ToShortDateString());
                    datEnd = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
                    datEnd = datEnd.AddDays(1);
                    cmdHDRSD.Parameters["@10"].Value = datBegin;
                    cmdHDRSD.Parameters["@01"].Value = datEnd;
                    if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                        FrmMain.ConnectionDb.Open();
                    try
                    {
                        dsSalesDetail.SalesDetail.Load(cmdHDRSD.ExecuteReader());
                    }
                    catch { }
                    FrmMain.ConnectionDb.Close();
                    // The rows are sorted by StockName so that equal names sit next to each other.
                    // MaxQty then holds a running group number. Example: names A, A, B, C, C get
                    // 1, 1, 2, 3, 3.
                    dvSalesDetail.Sort = "StockName";
                    // szStockName holds the name of the current group. j2 counts the groups and
                    // starts at 0.
                    string szStockName = "";
                    string szStockName1 = "";
                    int j2 = 0;
                    int iCount0 = 0;
                    for (iCount0 = 0; iCount0 < (dvSalesDetail.Count); iCount0++)
                    {
                        szStockName1 = dvSalesDetail[iCount0]["StockName"].ToString();
                        if (szStockName != szStockName1)
                        {
                            szStockName = szStockName1;
                            j2++;
                        }
                        // The group number is stored as text in MaxQty.
                        dvSalesDetail[iCount0]["MaxQty"] = j2.ToString();
                        // StockCategory is replaced by its description from the staff list loaded
                        // in Load.
                        dvSalesDetail[iCount0]["StockCategory"] = FrmMain.GetDescription(dvSalesDetail[iCount0]["StockCategory"].ToString(), alRepDay);

                        // Commits the edits to MaxQty and StockCategory for this row before the
                        // loop moves on.
                        dvSalesDetail[iCount0].EndEdit();
                    }
                    break;
            }
        }
        /// <summary>
        /// For each detail row, the key is looked up in dvMisc. When found, StockName is replaced
        /// by Description for English, otherwise by Description2. Rows without a match keep their
        /// value.
        /// </summary>
        private void CalculateStockAmount()
        {
            // Find needs one value per sort column of dvMisc. The first is the literal MiscTypeID
            // value, and the second is filled in for each row.
            object[] sKeys = new object[2];
            sKeys[0] = "DescriptionID";
            for (int i = 0; i < dvSalesDetail.Count; i++)
            {
                // Example: a row whose StockName is 12 searches for MiscTypeID DescriptionID with
                // MiscValue 12.
                sKeys[1] = dvSalesDetail[i]["StockName"];
                // Find returns the index of the first matching row, or -1 when there is none. It
                // throws if the key count differs from the number of sort columns.
                int j = dvMisc.Find(sKeys);
                if (j != -1)
                    if (FrmMain.psLanguage == LorveNiaEnum.Language.English)
                        dvSalesDetail[i]["StockName"] = dvMisc[j]["Description"];
                    else
                        dvSalesDetail[i]["StockName"] = dvMisc[j]["Description2"];
                // EndEdit is called for every row, changed or not.
                dvSalesDetail[i].EndEdit();
            }
        }
        /// <summary>
        /// Enables the inputs that the selected report uses. This is skipped while DisableChange is
        /// false, which happens during startup and list rebuilds.
        /// </summary>
        private void cmbReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lets Load, NewReport and the delete branch move the selection without this work
            // running.
            if (DisableChange == false)
                return;
            Cursor cs = Cursors.WaitCursor;
            Cursor.Current = cs;
            // A full layout is built only to read its Tag. No data is loaded here.
            rep = new RepInventory();
            gp.CreateReport(rep, int.Parse(cmbReport.SelectedValue.ToString()));
            string Name = rep.Tag.ToString();
            // Report 8 has a fixed 180-day window, so both dates are disabled.
            if (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_8)
            {
                dtpBeginDate.Enabled = false;
                dtpEndDate.Enabled = false;
                gbxReportType.Enabled = false;
            }
            else if ((Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_6)
                || (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_5)
                || (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_18)
                || (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_24)
                || (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_4))
            {
                dtpBeginDate.Enabled = true;
                dtpEndDate.Enabled = true;
                gbxReportType.Enabled = false;
            }
            else
            {
                dtpBeginDate.Enabled = true;
                dtpEndDate.Enabled = true;
                gbxReportType.Enabled = true;
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// A click opens the list straight away.
        /// </summary>
        private void cmbReport_Click(object sender, EventArgs e)
        {
            cmbReport.DroppedDown = true;
        }
        /// <summary>
        /// Opens the selected layout in the designer. It is bound to empty clones that carry the
        /// table schema only, so fields are available without loading data. Reports 4 and 24 use
        /// the Sales schema, the others the SalesDetail table wrapped in a new dataset.
        /// </summary>
        private void EditReport()
        {
            // A new dataset is built on each call, so clones from earlier edits are not reused.
            System.Data.DataSet dsRep = new DataSet();
            Cursor.Current = Cursors.WaitCursor;
            DataTable dtAble;
            rep = new RepInventory();
            gp.CreateReport(rep, int.Parse(cmbReport.SelectedValue.ToString()));
            string Name = rep.Tag.ToString();
            bool bTrue = (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_4)
                || (Name == LorveNiaEnum.RepVistaCustomerReportEnum.Report_24);
            if (bTrue)
            {
                // DataTable.Clone copies columns and constraints but no rows.
                dtAble = dvSales.Table.Clone();
                rep.DataSource = dtAble;
            }
            else
            {
                dtAble = dvSalesDetail.Table.Clone();
                dsRep.Tables.Add(dtAble);
                rep.DataSource = dsRep;
                rep.DataMember = dtAble.TableName;
            }
            ReportDesigner frmRep = new ReportDesigner();
            // Passes the layout id and the report type to the designer.
            frmRep.iID = int.Parse(cmbReport.SelectedValue.ToString());
            frmRep.szRepType = RepType;
            frmRep.xrDesignPanel.OpenReport(rep);
            // The finally block runs even if ShowDialog throws, so the list is rebuilt and the
            // designer disposed on every path.
            try
            {
                frmRep.ShowDialog();
            }
            finally
            {
                // szNewName is only acted on when the designer returns a non-empty name.
                if (!string.IsNullOrEmpty(frmRep.szNewName))
                    NewReport(frmRep.szNewName);
                frmRep.Dispose();
            }
        }
        /// <summary>
        /// Rebuilds the report list after a save under a new name and selects that name. The combo
        /// is first pointed at alRepAll so that it is never bound to alRep while alRep is being
        /// emptied. When FindString finds nothing the index becomes -1.
        /// </summary>
        private void NewReport(string szReport)
        {
            // Without a selection there is nothing to rebuild from, so the list is left as it is.
            if (cmbReport.SelectedIndex == -1)
                return;
            DisableChange = false;
            // Switching the data source raises index changes. With DisableChange false they are
            // ignored.
            cmbReport.DataSource = alRepAll;
            alRep.Clear();
            gp.SetComboBoxRep(RepType, alRep);
            cmbReport.DataSource = alRep;
            // FindString matches the first item whose text starts with szReport, ignoring case.
            cmbReport.SelectedIndex = cmbReport.FindString(szReport);
            // Re-enabled only after the index is set, so the handler does not refresh the date and
            // type controls for the newly selected report.
            DisableChange = true;
        }
    }
}
