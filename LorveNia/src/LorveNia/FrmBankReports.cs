/*
 * Runs a bank reporting window. The user picks a saved report layout and a date range, plus an
 * account range for movement reports. The form then loads the matching rows over the shared
 * FrmMain connection and hands them to a DevExpress report for preview or printing. The chosen
 * report's Tag decides which loader runs: a bank-movement copy into a print table, a bank summary
 * with per-type amount columns, or three expense queries appended into one table. Toolbar commands
 * arrive as pairs of BackColor changes and are dispatched on FrmMain.pToolBar, and the comboReady
 * flag keeps the report-change handler quiet while the list is rebuilt.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

#endregion

namespace LorveNia
{
    /// <summary>
    /// MDI child form. Its commands are created and given SQL in the Load handler, so none of the
    /// loaders can run before Load has finished.
    /// </summary>
    public class FrmBankReports : MDIForm
    {
        /// <summary>
        /// Used only during Load, to fill account periods and account balances.
        /// </summary>
        private DbCommand cmdGeneral;
        private DbCommand cmdBankMovement;
        private DbCommand cmdBankSummary;
        private DbCommand cmdExpenses1;
        private DbCommand cmdExpenses2;
        private DbCommand cmdExpenses3;
        /// <summary>
        /// Last toolbar state; Activated and Enter re-apply it so the shared toolbar matches this
        /// form whenever it regains focus.
        /// </summary>
        private RefreshToolbarText toolbarState;
        private Color formBackColor;
        private int originalHeight;
        private int originalWidth;
        /// <summary>
        /// Toggles on every BackColor change; a toolbar action is carried out only on the change
        /// that finds it already true.
        /// </summary>
        private bool toolbarPending;
        private bool isBase;
        private bool printDirect;
        /// <summary>
        /// While false, cboReport_SelectedIndexChanged does nothing. It is cleared around list
        /// rebuilds and deletions so that temporary selections do not build reports.
        /// </summary>
        private bool comboReady;
        private DialogResult dialogResult;
        private dsAccount dsAccount1;
        private dsCommon dsCommon1;
        /// <summary>
        /// View over the Bank table. It holds raw movement or summary rows, and LoadBankData
        /// filters and sorts it per report kind.
        /// </summary>
        private DataView bankView;
        /// <summary>
        /// View over the GeneralA4 table that movement reports print from; LoadBankData fills it
        /// row by row from bankView.
        /// </summary>
        private DataView reportView;
        private GroupBox grpCriteria;
        private Label lblAccount;
        private HelpProvider helpProvider1;
        private GroupBox grpReport;
        private ComboBox cboReport;
        private Label lblStartDate;
        private Label lblEndDate;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private ComboBox cboMonth;
        private CheckBox checkBox1;
        /// <summary>
        /// Sorted view over AccBalance, not bound to any control in this form.
        /// </summary>
        private DataView accountView;
        private bk lkpAccountFrom;
        private bk lkpAccountTo;
        /// <summary>
        /// The two account lookups each have their own view with the same filter and sort, so each
        /// lookup keeps its own position.
        /// </summary>
        private DataView accountFromView;
        private DataView accountToView;
        private DataView expensesView;
        private IContainer components;
        /// <summary>
        /// Replaced with a fresh RepAccount each time a report is built, previewed or edited.
        /// </summary>
        private RepAccount report = new RepAccount();
        private DbProviderClass dbProvider = new DbProviderClass();
        private string reportType = "";
        /// <summary>
        /// Built-in report entries followed by user entries; it is the combo's data source after
        /// LoadReportList.
        /// </summary>
        private ArrayList reportList = new ArrayList();
        private ArrayList userReportList = new ArrayList();
        /// <summary>
        /// Parallel to reportList: one type entry per report, in the same order, which
        /// FrmMain.GetReportType reads with the combo.
        /// </summary>
        private ArrayList reportTypeList = new ArrayList();
        private ArrayList comboData = new ArrayList();
        private GeneralPurpose generalPurpose = new GeneralPurpose();

        /// <summary>
        /// LoadLabel runs before the original size is captured, and the size is captured before the
        /// MDI parent can resize the form.
        /// </summary>
        public FrmBankReports()
        {
            InitializeComponent();
            LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            originalWidth = Width;
            originalHeight = Height;
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            isBase = FrmMain.pbBase;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. Both account lookups show two columns with a 400-pixel popup and
        /// use the same column as display and value, so EditValue and Text carry the same code. The
        /// To lookup accepts null input and the From lookup does not. The month combo and checkBox1
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof (FrmBankReports));
            dsAccount1 = new dsAccount();
            bankView = new DataView();
            dsCommon1 = new dsCommon();
            grpCriteria = new GroupBox();
            lkpAccountTo = new bk();
            accountToView = new DataView();
            lkpAccountFrom = new bk();
            accountFromView = new DataView();
            checkBox1 = new CheckBox();
            dtpEnd = new DateTimePicker();
            dtpStart = new DateTimePicker();
            lblEndDate = new Label();
            lblStartDate = new Label();
            lblAccount = new Label();
            cboMonth = new ComboBox();
            helpProvider1 = new HelpProvider();
            grpReport = new GroupBox();
            cboReport = new ComboBox();
            reportView = new DataView();
            accountView = new DataView();
            expensesView = new DataView();
            ((ISupportInitialize) (dsAccount1)).BeginInit();
            ((ISupportInitialize) (bankView)).BeginInit();
            ((ISupportInitialize) (dsCommon1)).BeginInit();
            grpCriteria.SuspendLayout();
            ((ISupportInitialize) (lkpAccountTo.Properties)).BeginInit();
            ((ISupportInitialize) (accountToView)).BeginInit();
            ((ISupportInitialize) (lkpAccountFrom.Properties)).BeginInit();
            ((ISupportInitialize) (accountFromView)).BeginInit();
            grpReport.SuspendLayout();
            ((ISupportInitialize) (reportView)).BeginInit();
            ((ISupportInitialize) (accountView)).BeginInit();
            ((ISupportInitialize) (expensesView)).BeginInit();
            SuspendLayout();
            dsAccount1.DataSetName = bv.axad(19442);
            dsAccount1.Locale = new CultureInfo(bv.axad(5037));
            dsAccount1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            bankView.Table = dsCommon1.Bank;
            dsCommon1.DataSetName = bv.axad(5044);
            dsCommon1.Locale = new CultureInfo(bv.axad(5037));
            dsCommon1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            grpCriteria.Controls.Add(lkpAccountTo);
            grpCriteria.Controls.Add(lkpAccountFrom);
            grpCriteria.Controls.Add(checkBox1);
            grpCriteria.Controls.Add(dtpEnd);
            grpCriteria.Controls.Add(dtpStart);
            grpCriteria.Controls.Add(lblEndDate);
            grpCriteria.Controls.Add(lblStartDate);
            grpCriteria.Controls.Add(lblAccount);
            grpCriteria.Controls.Add(cboMonth);
            grpCriteria.FlatStyle = FlatStyle.System;
            grpCriteria.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
            grpCriteria.Location = new Point(61, 100);
            grpCriteria.Name = bv.axad(4942);
            grpCriteria.Size = new Size(402, 180);
            grpCriteria.TabIndex = 0;
            grpCriteria.TabStop = false;
            grpCriteria.Text = bv.axad(4932);
            lkpAccountTo.EnterMoveNextControl = true;
            lkpAccountTo.Location = new Point(206, 140);
            lkpAccountTo.MinimumSize = new Size(177, 24);
            lkpAccountTo.Name = bv.axad(293475);
            lkpAccountTo.Properties.AllowNullInput = DefaultBoolean.True;
            lkpAccountTo.Properties.AutoHeight = false;
            lkpAccountTo.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            lkpAccountTo.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            lkpAccountTo.Properties.Columns.AddRange(new[]
                                           {
                                               new LookUpColumnInfo(bv.axad(19628), bv.axad(899769), 75, FormatType.None,
                                                                    "", true, HorzAlignment.Near),
                                               new LookUpColumnInfo(bv.axad(19646), bv.axad(18436), 175,
                                                                    FormatType.None, "", true, HorzAlignment.Near,
                                                                    ColumnSortOrder.Ascending)
                                           });
            lkpAccountTo.Properties.DataSource = accountToView;
            lkpAccountTo.Properties.DisplayMember = bv.axad(19628);
            lkpAccountTo.Properties.DropDownRows = 10;
            lkpAccountTo.Properties.NullText = "";
            lkpAccountTo.Properties.PopupWidth = 400;
            lkpAccountTo.Properties.ShowFooter = false;
            lkpAccountTo.Properties.TextEditStyle = TextEditStyles.Standard;
            lkpAccountTo.Properties.ValueMember = bv.axad(19628);
            lkpAccountTo.Size = new Size(177, 24);
            lkpAccountTo.TabIndex = 16;
            accountToView.RowFilter = bv.axad(758276);
            accountToView.Sort = bv.axad(19628);
            accountToView.Table = dsAccount1.AccBalance;
            lkpAccountFrom.EnterMoveNextControl = true;
            lkpAccountFrom.Location = new Point(206, 88);
            lkpAccountFrom.MinimumSize = new Size(177, 24);
            lkpAccountFrom.Name = bv.axad(293405);
            lkpAccountFrom.Properties.AllowNullInput = DefaultBoolean.False;
            lkpAccountFrom.Properties.AutoHeight = false;
            lkpAccountFrom.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
            lkpAccountFrom.Properties.ButtonsStyle = BorderStyles.UltraFlat;
            lkpAccountFrom.Properties.Columns.AddRange(new[]
                                           {
                                               new LookUpColumnInfo(bv.axad(19628), bv.axad(899769), 75, FormatType.None,
                                                                    "", true, HorzAlignment.Near),
                                               new LookUpColumnInfo(bv.axad(19646), bv.axad(18436), 175,
                                                                    FormatType.None, "", true, HorzAlignment.Near,
                                                                    ColumnSortOrder.Ascending)
                                           });
            lkpAccountFrom.Properties.DataSource = accountFromView;
            lkpAccountFrom.Properties.DisplayMember = bv.axad(19628);
            lkpAccountFrom.Properties.DropDownRows = 10;
            lkpAccountFrom.Properties.NullText = "";
            lkpAccountFrom.Properties.PopupWidth = 400;
            lkpAccountFrom.Properties.ShowFooter = false;
            lkpAccountFrom.Properties.TextEditStyle = TextEditStyles.Standard;
            lkpAccountFrom.Properties.ValueMember = bv.axad(19628);
            lkpAccountFrom.Size = new Size(177, 24);
            lkpAccountFrom.TabIndex = 15;
            accountFromView.RowFilter = bv.axad(758276);
            accountFromView.Sort = bv.axad(19628);
            accountFromView.Table = dsAccount1.AccBalance;
            checkBox1.Location = new Point(17, 34);
            checkBox1.Name = bv.axad(16825);
            checkBox1.Size = new Size(173, 23);
            checkBox1.TabIndex = 15;
            checkBox1.Text = bv.axad(16825);
            checkBox1.Visible = false;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            dtpEnd.Location = new Point(16, 141);
            dtpEnd.Name = bv.axad(4981);
            dtpEnd.Size = new Size(182, 26);
            dtpEnd.TabIndex = 14;
            dtpStart.Location = new Point(16, 89);
            dtpStart.Name = bv.axad(4965);
            dtpStart.Size = new Size(182, 26);
            dtpStart.TabIndex = 13;
            lblEndDate.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
            lblEndDate.Location = new Point(16, 118);
            lblEndDate.Name = bv.axad(16823);
            lblEndDate.Size = new Size(62, 23);
            lblEndDate.TabIndex = 12;
            lblEndDate.Text = bv.axad(642925);
            lblEndDate.TextAlign = ContentAlignment.MiddleLeft;
            lblStartDate.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
            lblStartDate.Location = new Point(16, 65);
            lblStartDate.Name = bv.axad(4885);
            lblStartDate.Size = new Size(183, 21);
            lblStartDate.TabIndex = 11;
            lblStartDate.Text = bv.axad(642913);
            lblStartDate.TextAlign = ContentAlignment.MiddleLeft;
            lblAccount.Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
            lblAccount.Location = new Point(208, 65);
            lblAccount.Name = bv.axad(4156);
            lblAccount.Size = new Size(170, 22);
            lblAccount.TabIndex = 6;
            lblAccount.Text = bv.axad(899767);
            lblAccount.TextAlign = ContentAlignment.MiddleLeft;
            cboMonth.DropDownWidth = 250;
            cboMonth.Location = new Point(206, 30);
            cboMonth.Name = bv.axad(16798);
            cboMonth.Size = new Size(177, 26);
            cboMonth.TabIndex = 7;
            cboMonth.Text = bv.axad(16798);
            cboMonth.Visible = false;
            grpReport.Controls.Add(cboReport);
            grpReport.FlatStyle = FlatStyle.System;
            grpReport.Location = new Point(61, 26);
            grpReport.Name = bv.axad(4905);
            grpReport.Size = new Size(402, 64);
            grpReport.TabIndex = 5;
            grpReport.TabStop = false;
            grpReport.Text = bv.axad(4903);
            cboReport.DisplayMember = bv.axad(4525);
            cboReport.Location = new Point(17, 24);
            cboReport.Name = bv.axad(4926);
            cboReport.Size = new Size(364, 26);
            cboReport.TabIndex = 0;
            cboReport.Text = bv.axad(4926);
            cboReport.ValueMember = bv.axad(4916);
            cboReport.SelectedIndexChanged += cboReport_SelectedIndexChanged;
            cboReport.Click += cboReport_Click;
            reportView.Table = dsCommon1.GeneralA4;
            accountView.Sort = bv.axad(19628);
            accountView.Table = dsAccount1.AccBalance;
            expensesView.Table = dsCommon1.ExpensesHistory;
            AutoScaleBaseSize = new Size(7, 19);
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = SystemColors.ControlLightLight;
            ClientSize = new Size(513, 314);
            Controls.Add(grpReport);
            Controls.Add(grpCriteria);
            DoubleBuffered = true;
            Font = new Font(bv.axad(4318), 9f, FontStyle.Regular, GraphicsUnit.Point, 222);
            helpProvider1.SetHelpKeyword(this, bv.axad(642834));
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            Icon = ((Icon) (componentResourceManager.GetObject(bv.axad(4731))));
            MaximumSize = new Size(900, 600);
            Name = bv.axad(899746);
            helpProvider1.SetShowHelp(this, true);
            Text = bv.axad(894301);
            Activated += FrmBankReports_Activated;
            Closing += FrmBankReports_Closing;
            Load += FrmBankReports_Load;
            Shown += FrmBankReports_Shown;
            BackColorChanged += FrmBankReports_BackColorChanged;
            Enter += FrmBankReports_Activated;
            ((ISupportInitialize) (dsAccount1)).EndInit();
            ((ISupportInitialize) (bankView)).EndInit();
            ((ISupportInitialize) (dsCommon1)).EndInit();
            grpCriteria.ResumeLayout(false);
            ((ISupportInitialize) (lkpAccountTo.Properties)).EndInit();
            ((ISupportInitialize) (accountToView)).EndInit();
            ((ISupportInitialize) (lkpAccountFrom.Properties)).EndInit();
            ((ISupportInitialize) (accountFromView)).EndInit();
            grpReport.ResumeLayout(false);
            ((ISupportInitialize) (reportView)).EndInit();
            ((ISupportInitialize) (accountView)).EndInit();
            ((ISupportInitialize) (expensesView)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Creates six commands on the shared connection, loads periods and balances, prepares the
        /// report SQL, sets the default dates and month list, then selects the first report.
        /// </summary>
        private void FrmBankReports_Load(object sender, EventArgs e)
        {
            cmdBankMovement = dbProvider.GetCommand();
            cmdBankSummary = dbProvider.GetCommand();
            cmdExpenses1 = dbProvider.GetCommand();
            cmdExpenses2 = dbProvider.GetCommand();
            cmdExpenses3 = dbProvider.GetCommand();
            cmdBankMovement.Connection = FrmMain.ConnectionDb;
            cmdBankSummary.Connection = FrmMain.ConnectionDb;
            cmdExpenses1.Connection = FrmMain.ConnectionDb;
            cmdExpenses2.Connection = FrmMain.ConnectionDb;
            cmdExpenses3.Connection = FrmMain.ConnectionDb;
            cmdGeneral = dbProvider.GetCommand();
            cmdGeneral.Connection = FrmMain.ConnectionDb;
            // Passing true skips the clearing step, since the lists are still empty on first load.
            LoadReportList(true);
            helpProvider1.SetHelpKeyword(this, bv.axad(642834));
            FrmMain.SetComboBoxData(bv.axad(85908), comboData);
            cmdGeneral.CommandText = bv.axad(293561);
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                // A failed query is swallowed and leaves AccPeriod empty or partly filled; the
                // month loop further down still expects at least twelve rows.
                dsAccount1.AccPeriod.Load(cmdGeneral.ExecuteReader());
            }
            catch
            {
            }
            // The balance query text is chosen by the UI language and has FrmMain.pszFalse spliced
            // into it as literal SQL.
            cmdGeneral.CommandText = FrmMain.psLanguage == bv.axad(4583)
                                   ? bv.axad(894286) + FrmMain.pszFalse + bv.axad(894419)
                                   : bv.axad(894462) + FrmMain.pszFalse + bv.axad(894419);
            try
            {
                dsAccount1.AccBalance.Load(cmdGeneral.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed here even if it was already open before Load ran.
            FrmMain.ConnectionDb.Close();
            PrepareCommands();
            DateTime startDate;
            var getPeriodSE = new GetPeriodSE();
            getPeriodSE.Process(bv.axad(4624));
            dtpStart.Value = getPeriodSE.StartDate;
            getPeriodSE.Process(bv.axad(4630));
            dtpEnd.Value = getPeriodSE.EndDate;
            // Takes the start date of the first twelve rows of the period table's default view and
            // adds each month's localized name. Fewer than twelve rows makes the indexer throw.
            for (var i = 0; i <= 11; i++)
            {
                startDate = (DateTime) dsAccount1.Tables[bv.axad(288604)].DefaultView[i][bv.axad(17551)];
                cboMonth.Items.Add(FrmMain.GetMonth(startDate.Month, FrmMain.psLanguage));
            }
            // Preselects the month of FrmMain.pdDate; if that name is not in the list,
            // FindStringExact returns -1 and nothing is selected.
            var index = cboMonth.FindStringExact(FrmMain.GetMonth(FrmMain.pdDate.Month, FrmMain.psLanguage));
            cboMonth.SelectedIndex = index;
            // Defaults the range to the first and last account of the sorted view, for example
            // 1000 and 9999, covering all accounts.
            if (accountFromView.Count > 0)
            {
                lkpAccountFrom.EditValue = accountFromView[0][bv.axad(19628)].ToString();
                lkpAccountTo.EditValue = accountToView[accountToView.Count - 1][bv.axad(19628)].ToString();
            }
            formBackColor = BackColor;
            toolbarState = RefreshToolbarText.DisableAllExceptPrint;
            RefreshToolbar(toolbarState);
            // Forcing -1 before comboReady turns on makes the later assignment of 0 a real index
            // change, so the handler runs and sets the enabled state of the controls.
            cboReport.SelectedIndex = -1;
            // Attached before GetFormState, so resizing during restore also runs the Shown
            // handler's resizing logic.
            SizeChanged += FrmBankReports_Shown;
            generalPurpose.GetFormState(this);
            cboReport.SelectedIndex = -1;
            comboReady = true;
            if (cboReport.Items.Count > 0)
            {
                cboReport.SelectedIndex = 0;
            }
            cboReport.Select();
            if (FrmMain.pbIsMaximized)
            {
                // When the MDI children are maximized, Shown's layout adjustment is applied right
                // away.
                FrmBankReports_Shown(this, new EventArgs());
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Applies localized captions. The To lookup copies its column captions from the From
        /// lookup, so the From captions must be set first.
        /// </summary>
        public void LoadLabel()
        {
            grpCriteria.Text = FrmMain.GetWord(bv.axad(894064));
            grpReport.Text = FrmMain.GetWord(bv.axad(4832));
            lblAccount.Text = FrmMain.GetWord(bv.axad(894058));
            lblStartDate.Text = FrmMain.GetWord(bv.axad(32458));
            lblEndDate.Text = FrmMain.GetWord(bv.axad(32460));
            checkBox1.Text = FrmMain.GetWord(bv.axad(894060));
            lkpAccountFrom.Properties.Columns[0].Caption = FrmMain.GetWord(bv.axad(531571));
            lkpAccountFrom.Properties.Columns[1].Caption = FrmMain.GetWord(bv.axad(894054));
            lkpAccountFrom.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
            lkpAccountTo.Properties.Columns[0].Caption = lkpAccountFrom.Properties.Columns[0].Caption;
            lkpAccountTo.Properties.Columns[1].Caption = lkpAccountFrom.Properties.Columns[1].Caption;
            lkpAccountTo.Properties.AppearanceDropDown.Font = FrmMain.pfFont;
            generalPurpose.ControlsSizeSave(this, originalWidth, originalHeight);
        }

        /// <summary>
        /// Also wired to Enter. It restores this form's toolbar state and clears the status text.
        /// </summary>
        private void FrmBankReports_Activated(object sender, EventArgs e)
        {
            RefreshToolbar(toolbarState);
            FrmMain.toolStripStatusLabel2.Text = "";
        }

        /// <summary>
        /// Picks one SQL set when FrmMain.piDatabase is 1 and another set otherwise, then declares
        /// the parameters. The loaders later assign these parameters by the same names.
        /// </summary>
        private void PrepareCommands()
        {
            var piDatabase = FrmMain.piDatabase;
            const int num2 = 1;
            if (piDatabase == num2)
            {
                cmdBankMovement.CommandText = bv.axad(893976) + FrmMain.pszFalse + bv.axad(894769);
                cmdBankSummary.CommandText = bv.axad(894965) + FrmMain.pszFalse + bv.axad(893857) + FrmMain.pszFalse;
                cmdExpenses1.CommandText = bv.axad(893464);
                cmdExpenses2.CommandText = bv.axad(896812);
                cmdExpenses3.CommandText = bv.axad(536550) + FrmMain.pszFalse + bv.axad(538111) + FrmMain.pszFalse;
            }
            else
            {
                cmdBankMovement.CommandText = bv.axad(893976) + FrmMain.pszFalse + bv.axad(895423);
                cmdBankSummary.CommandText = bv.axad(894965) + FrmMain.pszFalse + bv.axad(894997) + FrmMain.pszFalse;
                cmdExpenses1.CommandText = bv.axad(895228);
                cmdExpenses2.CommandText = bv.axad(906672);
                cmdExpenses3.CommandText = bv.axad(534472) + FrmMain.pszFalse + bv.axad(538111) + FrmMain.pszFalse;
            }
            // Every command gets the same start and end date parameters; only the movement command
            // also takes the two 15-character account bounds.
            dbProvider.SetParameter(cmdBankMovement, bv.axad(17551), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdBankMovement, bv.axad(17541), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdBankMovement, bv.axad(906803), DbType.AnsiString, 15);
            dbProvider.SetParameter(cmdBankMovement, bv.axad(906796), DbType.AnsiString, 15);
            dbProvider.SetParameter(cmdBankSummary, bv.axad(17551), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdBankSummary, bv.axad(17541), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdExpenses1, bv.axad(17551), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdExpenses1, bv.axad(17541), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdExpenses2, bv.axad(17551), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdExpenses2, bv.axad(17541), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdExpenses3, bv.axad(17551), DbType.DateTime, 0);
            dbProvider.SetParameter(cmdExpenses3, bv.axad(17541), DbType.DateTime, 0);
        }

        /// <summary>
        /// Hands the state to GeneralPurpose.RefreshColor, which updates the shared toolbar for
        /// this form.
        /// </summary>
        private void RefreshToolbar(RefreshToolbarText state)
        {
            generalPurpose.RefreshColor(this, state, bv.axad(494287));
        }

        /// <summary>
        /// Sets the parent's color to AliceBlue and back. If the parent was not already AliceBlue,
        /// this raises two BackColorChanged events on it, though its final color is unchanged.
        /// </summary>
        private void RefreshParent()
        {
            var backColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = backColor;
        }

        /// <summary>
        /// Saves size and position, flags FrmMain to rebuild its menu and disable the toolbar, then
        /// signals the parent through RefreshParent.
        /// </summary>
        private void FrmBankReports_Closing(object sender, CancelEventArgs e)
        {
            generalPurpose.SaveFormState(this, originalWidth, originalHeight);
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = MenuRefresh.FunctionBankRF;
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RefreshParent();
            base.Dispose();
        }

        /// <summary>
        /// After a font change, restores the saved control sizes and matches the lookups' height to
        /// the report combo. It then clears any text highlight in the two combos.
        /// </summary>
        private void FrmBankReports_Shown(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                generalPurpose.ControlsSizeGet(this, originalWidth, originalHeight);
                lkpAccountFrom.Height = cboReport.Height;
                lkpAccountTo.Height = cboReport.Height;
            }
            cboMonth.Select(0, 0);
            cboReport.Select(0, 0);
        }

        /// <summary>
        /// 274 is WM_SYSCOMMAND. After masking the low four bits, 61728 is SC_RESTORE and 61488 is
        /// SC_MAXIMIZE; the shared maximized flag is updated before the default handling runs.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 274)
            {
                // The mask matters because Windows may set the low bits: a WParam of 0xF032 still
                // counts as maximize.
                var flag = ((int)m.WParam & 0xFFF0) == 61728 || ((int)m.WParam & 0xFFF0) == 61488;
                if (flag)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 61488)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Toolbar commands arrive as BackColor changes. The first change of a pair only sets
        /// toolbarPending; the second one acts on FrmMain.pToolBar and restores the form's own
        /// color.
        /// </summary>
        private void FrmBankReports_BackColorChanged(object sender, EventArgs e)
        {
            if (toolbarPending)
            {
                toolbarPending = false;
                // Restoring the saved color raises the event again if the color differs, which
                // sets toolbarPending back to true.
                BackColor = formBackColor;
                switch (FrmMain.pToolBar)
                {
                    case TableMovementText.Print:
                        printDirect = true;
                        PrintReport();
                        break;

                    case TableMovementText.Preview:
                        printDirect = false;
                        PrintReport();
                        break;

                    // Editing needs a selected report; the type is read from reportTypeList at the
                    // combo's current position.
                    case TableMovementText.ReportEdit:
                        if (cboReport.SelectedIndex == -1)
                        {
                            break;
                        }
                        reportType = FrmMain.GetReportType(reportTypeList, cboReport, "");
                        EditReport();
                        break;

                    // With one report or fewer, deletion is refused, so the list is never emptied
                    // this way.
                    case TableMovementText.ReportDelete:
                        if (cboReport.Items.Count <= 1)
                        {
                            break;
                        }
                        dialogResult =
                            generalPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
                        if (dialogResult != DialogResult.Yes)
                        {
                            break;
                        }
                        reportType = FrmMain.GetReportType(reportTypeList, cboReport, "");
                        comboReady = false;
                        generalPurpose.DeleteReport(reportList, userReportList, cboReport);
                        // Selecting the last item while comboReady is off, then item 0 with it on,
                        // makes the final assignment an index change (unless only one item
                        // remains) so the controls update for the new selection.
                        cboReport.SelectedIndex = cboReport.Items.Count - 1;
                        comboReady = true;
                        cboReport.SelectedIndex = 0;
                        break;

                    case TableMovementText.Clear:
                        break;
                }
            }
            else
            {
                toolbarPending = true;
            }
        }


        /// <summary>
        /// Builds the selected report, maps its Tag to a kind from 0 to 7, and loads data for that
        /// kind. The report is printed or previewed only if the loaded view has rows.
        /// </summary>
        private void PrintReport()
        {
            var cursor = Cursors.WaitCursor;
            if (cboReport.SelectedIndex != -1)
            {
                var reportKind = 0;
                Cursor.Current = cursor;
                FrmMain.toolStripProgressBar1.Visible = true;
                FrmMain.toolStripProgressBar1.Value = 15;
                report = new RepAccount();
                // SelectedValue is parsed as an int report id, so a non-numeric value throws here.
                generalPurpose.CreateReport(report, int.Parse(cboReport.SelectedValue.ToString()));
                var tag = report.Tag.ToString();
                // A Tag that matches none of the eight strings leaves reportKind at 0, so it is
                // loaded as the first movement kind.
                if (tag == bv.axad(906971))
                {
                    reportKind = 0;
                }
                else if (tag == bv.axad(906967))
                {
                    reportKind = 1;
                }
                else if (tag == bv.axad(906956))
                {
                    reportKind = 2;
                }
                else if (tag == bv.axad(906949))
                {
                    reportKind = 3;
                }
                else if (tag == bv.axad(906994))
                {
                    reportKind = 4;
                }
                else if (tag == bv.axad(906987))
                {
                    reportKind = 5;
                }
                else if (tag == bv.axad(336222))
                {
                    reportKind = 6;
                }
                else if (tag == bv.axad(906980))
                {
                    reportKind = 7;
                }
                var hasData = false;
                // Kinds 0 to 5 are movement reports filtered by kind and need the account range;
                // kind 6 is the summary and kind 7 the expenses, which use only the dates.
                if (reportKind < 6)
                {
                    LoadBankData(reportKind);
                    if (reportView.Count > 0)
                    {
                        FrmMain.toolStripProgressBar1.Value = 50;
                        report.DataSource = reportView;
                        report.DataMember = reportView.Table.TableName;
                        // Fills the report's header labels with the chosen account bounds and
                        // dates; the other two branches set only the dates.
                        report.aguw.Text = lkpAccountFrom.Text;
                        report.agux.Text = lkpAccountTo.Text;
                        report.aguz.Text = dtpStart.Value.ToLongDateString();
                        report.aguy.Text = dtpEnd.Value.ToLongDateString();
                        hasData = true;
                    }
                }
                else if (reportKind == 6)
                {
                    LoadBankSummary();
                    if (bankView.Count > 0)
                    {
                        report.DataSource = bankView;
                        report.DataMember = bankView.Table.TableName;
                        report.aguz.Text = dtpStart.Value.ToLongDateString();
                        report.aguy.Text = dtpEnd.Value.ToLongDateString();
                        hasData = true;
                    }
                }
                else
                {
                    LoadExpenses();
                    if (expensesView.Count > 0)
                    {
                        report.DataSource = expensesView;
                        report.DataMember = expensesView.Table.TableName;
                        report.aguz.Text = dtpStart.Value.ToLongDateString();
                        report.aguy.Text = dtpEnd.Value.ToLongDateString();
                        hasData = true;
                    }
                }
                if (hasData)
                {
                    FrmMain.SetRepAccount(report);
                    FrmMain.toolStripProgressBar1.Value = 100;
                    var reportPrintTool = new ReportPrintTool(report);
                    // The document is built before the dialog opens. printDirect decides between
                    // the print dialog and the preview window.
                    reportPrintTool.Report.CreateDocument(false);
                    if (printDirect)
                    {
                        Cursor.Current = Cursors.Default;
                        reportPrintTool.PrintDialog();
                    }
                    else
                    {
                        reportPrintTool.ShowPreviewDialog();
                    }
                    reportPrintTool.Dispose();
                }
            }
            // The progress bar is hidden on every path, even when nothing was selected or no rows
            // were found.
            FrmMain.toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Reloads Bank for the date and account range, filters it by reportKind, and copies each
        /// visible row into the GeneralA4 print table with the date and amount formatted as text.
        /// </summary>
        private void LoadBankData(int reportKind)
        {
            try
            {
                dsCommon1.Bank.Clear();
            }
            catch
            {
            }
            // Drops the time of day and moves the end to midnight of the next day: an end of 31
            // Mar 15:20 becomes 1 Apr 00:00.
            var dateTime = DateTime.Parse(dtpStart.Value.ToShortDateString());
            var time2 = DateTime.Parse(dtpEnd.Value.ToShortDateString());
            time2 = time2.AddDays(1.0);
            cmdBankMovement.Parameters[bv.axad(17551)].Value = dateTime;
            cmdBankMovement.Parameters[bv.axad(17541)].Value = time2;
            cmdBankMovement.Parameters[bv.axad(906803)].Value = lkpAccountFrom.Text;
            cmdBankMovement.Parameters[bv.axad(906796)].Value = lkpAccountTo.Text;
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                dsCommon1.Bank.Load(cmdBankMovement.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            // The sort is set before the kind filter and again before the copy loop, so rows are
            // copied in the order of this column.
            bankView.Sort = bv.axad(50154);
            var id = reportKind;
            switch (id)
            {
                case 0:
                    bankView.RowFilter = bv.axad(906909);
                    break;

                case 1:
                    bankView.RowFilter = bv.axad(905502);
                    break;

                case 2:
                    bankView.RowFilter = bv.axad(905507);
                    break;

                case 3:
                    bankView.RowFilter = bv.axad(905609);
                    break;

                case 4:
                    bankView.RowFilter = bv.axad(905296);
                    break;

                case 5:
                    bankView.RowFilter = bv.axad(905250);
                    break;
            }
            FrmMain.toolStripProgressBar1.Value = 35;
            // The previous contents of the print table are removed before new rows are added;
            // reportView has no filter, so its count is the table's row count.
            if (reportView.Count > 0)
            {
                reportView.Table.Clear();
            }
            bankView.Sort = bv.axad(50154);
            var today = DateTime.Today;
            for (var i = 0; i < bankView.Count; i ++)
            {
                // AddNew through the form's BindingContext appends a row and moves the position to
                // it, so Position indexes the new row for the assignments below.
                BindingContext[reportView].AddNew();
                var position = BindingContext[reportView].Position;
                try
                {
                    // A value that is not a DateTime, such as DBNull, makes the cast throw, and
                    // the date cell is left empty instead.
                    today = (DateTime) bankView[i][bv.axad(50154)];
                    reportView[position][bv.axad(291014)] = today.ToShortDateString();
                }
                catch
                {
                    reportView[position][bv.axad(291014)] = "";
                }
                reportView[position][bv.axad(291064)] = bankView[i][bv.axad(50144)];
                reportView[position][bv.axad(291020)] = bankView[i][bv.axad(19628)];
                reportView[position][bv.axad(291018)] = bankView[i][bv.axad(36464)];
                // The amount must be stored as a double; it is written to the print table as text
                // in a fixed format.
                var num3 = (double) bankView[i][bv.axad(18336)];
                reportView[position][bv.axad(291024)] = num3.ToString(bv.axad(18363));
                reportView[position].EndEdit();
            }
            FrmMain.toolStripProgressBar1.Value = 80;
        }

        /// <summary>
        /// Reloads Bank for the date range with no filter. It copies each row's amount into one of
        /// five columns chosen by its trimmed type code and sets a flag column from the first
        /// character of another column.
        /// </summary>
        private void LoadBankSummary()
        {
            try
            {
                dsCommon1.Bank.Clear();
            }
            catch
            {
            }
            var dateTime = DateTime.Parse(dtpStart.Value.ToShortDateString());
            var time = DateTime.Parse(dtpEnd.Value.ToShortDateString());
            time = time.AddDays(1.0);
            cmdBankSummary.Parameters[bv.axad(17551)].Value = dateTime;
            cmdBankSummary.Parameters[bv.axad(17541)].Value = time;
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                dsCommon1.Bank.Load(cmdBankSummary.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            bankView.RowFilter = "";
            var str = "";
            for (var i = 0; i < bankView.Count; i ++)
            {
                // A type code matching none of the five strings leaves all five amount columns as
                // loaded.
                str = bankView[i][bv.axad(18224)].ToString().Trim();
                if (str == bv.axad(4624))
                {
                    bankView[i][bv.axad(50058)] = bankView[i][bv.axad(18336)];
                }
                else if (str == bv.axad(18218))
                {
                    bankView[i][bv.axad(50100)] = bankView[i][bv.axad(18336)];
                }
                else if (str == bv.axad(18216))
                {
                    bankView[i][bv.axad(50050)] = bankView[i][bv.axad(18336)];
                }
                else if (str == bv.axad(18222))
                {
                    bankView[i][bv.axad(50108)] = bankView[i][bv.axad(18336)];
                }
                else if (str == bv.axad(71484))
                {
                    bankView[i][bv.axad(50093)] = bankView[i][bv.axad(18336)];
                }
                // An empty value makes Substring(0, 1) throw, and the flag is then set to true.
                try
                {
                    bankView[i][bv.axad(347470)] =
                        bankView[i][bv.axad(49694)].ToString().Substring(0, 1) == bv.axad(4583);
                }
                catch
                {
                    bankView[i][bv.axad(347470)] = true;
                }
                bankView[i].EndEdit();
            }
            FrmMain.toolStripProgressBar1.Value = 80;
        }

        /// <summary>
        /// Fills ExpensesHistory from three queries in turn over the same date range. Rows
        /// accumulate in one table, and a failing query is skipped without stopping the others.
        /// </summary>
        private void LoadExpenses()
        {
            try
            {
                dsCommon1.ExpensesHistory.Clear();
            }
            catch
            {
            }
            var dateTime = DateTime.Parse(dtpStart.Value.ToShortDateString());
            var time2 = DateTime.Parse(dtpEnd.Value.ToShortDateString());
            time2 = time2.AddDays(1.0);
            cmdExpenses1.Parameters[bv.axad(17551)].Value = dateTime;
            cmdExpenses1.Parameters[bv.axad(17541)].Value = time2;
            cmdExpenses2.Parameters[bv.axad(17551)].Value = dateTime;
            cmdExpenses2.Parameters[bv.axad(17541)].Value = time2;
            cmdExpenses3.Parameters[bv.axad(17551)].Value = dateTime;
            cmdExpenses3.Parameters[bv.axad(17541)].Value = time2;
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                dsCommon1.ExpensesHistory.Load(cmdExpenses1.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsCommon1.ExpensesHistory.Load(cmdExpenses2.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsCommon1.ExpensesHistory.Load(cmdExpenses3.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            FrmMain.toolStripProgressBar1.Value = 80;
        }

        /// <summary>
        /// Enables controls for the selected report: dates only for the summary and expense tags,
        /// dates and accounts for the six movement tags. Any other tag leaves the enabled state as
        /// it was.
        /// </summary>
        private void cboReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Off while the list is rebuilt or a report deleted, so temporary selections neither
            // build reports nor toggle controls.
            if (comboReady)
            {
                Cursor.Current = Cursors.WaitCursor;
                report = new RepAccount();
                generalPurpose.CreateReport(report, int.Parse(cboReport.SelectedValue.ToString()));
                var str = report.Tag.ToString();
                if ((str == bv.axad(336222)) ||
                    (str == bv.axad(906980)))
                {
                    dtpStart.Enabled = true;
                    dtpEnd.Enabled = true;
                    lkpAccountFrom.Enabled = false;
                    lkpAccountTo.Enabled = false;
                }
                else if (((str == bv.axad(906971)) || (str == bv.axad(906967))) || (str == bv.axad(906956))
                         || (str == bv.axad(906949)) || (str == bv.axad(906994)) || (str == bv.axad(906987)))
                {
                    dtpStart.Enabled = true;
                    dtpEnd.Enabled = true;
                    lkpAccountFrom.Enabled = true;
                    lkpAccountTo.Enabled = true;
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the dropdown on any click, not only on the arrow.
        /// </summary>
        private void cboReport_Click(object sender, EventArgs e)
        {
            cboReport.DroppedDown = true;
        }

        /// <summary>
        /// When checked, the range comes from GetPeriodSE for the selected month index; when
        /// unchecked, the start and end come from the same two calls Load uses.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            var getPeriodSE = new GetPeriodSE();
            if (checkBox1.Checked)
            {
                getPeriodSE.Process(cboMonth.SelectedIndex.ToString());
                dtpStart.Value = getPeriodSE.StartDate;
                dtpEnd.Value = getPeriodSE.EndDate;
            }
            else
            {
                getPeriodSE.Process(bv.axad(4624));
                dtpStart.Value = getPeriodSE.StartDate;
                getPeriodSE.Process(bv.axad(4630));
                dtpEnd.Value = getPeriodSE.EndDate;
            }
        }

        /// <summary>
        /// Gives the designer an empty copy of the table schema matching the report kind, so the
        /// field list is available without loading data.
        /// </summary>
        private void EditReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            var dataSet = new DataSet();
            report = new RepAccount();
            generalPurpose.CreateReport(report, int.Parse(cboReport.SelectedValue.ToString()));
            // Same tag test as PrintReport: summary uses Bank, expenses use ExpensesHistory, and
            // every other tag uses the GeneralA4 print table.
            if (report.Tag.ToString() == bv.axad(336222))
            {
                var dataTable = bankView.Table.Clone();
                dataSet.Tables.Add(dataTable);
                report.DataSource = dataSet;
                report.DataMember = dataTable.TableName;
            }
            else if (report.Tag.ToString() == bv.axad(906980))
            {
                var table2 = expensesView.Table.Clone();
                dataSet.Tables.Add(table2);
                report.DataSource = dataSet;
                report.DataMember = table2.TableName;
            }
            else
            {
                var table3 = reportView.Table.Clone();
                dataSet.Tables.Add(table3);
                report.DataSource = dataSet;
                report.DataMember = table3.TableName;
            }
            // The designer receives the report id and the type chosen earlier, so saving can
            // update the right entry.
            var reportDesigner = new ReportDesigner
                                     {
                                         iID = int.Parse(cboReport.SelectedValue.ToString()),
                                         szRepType = reportType
                                     };
            reportDesigner.xrDesignPanel.OpenReport(report);
            try
            {
                reportDesigner.ShowDialog();
            }
            finally
            {
                // Runs in finally so the designer is always disposed. When the designer reports a
                // new name, the list is reloaded and that report selected.
                if (!string.IsNullOrEmpty(reportDesigner.szNewName))
                {
                    ReloadReports(reportDesigner.szNewName);
                }
                reportDesigner.Dispose();
            }
        }

        /// <summary>
        /// Does nothing without a current selection. FindString selects the first item starting
        /// with the name, or -1 if none does.
        /// </summary>
        private void ReloadReports(string reportName)
        {
            if (cboReport.SelectedIndex != -1)
            {
                comboReady = false;
                LoadReportList(false);
                cboReport.SelectedIndex = cboReport.FindString(reportName);
                comboReady = true;
            }
        }

        /// <summary>
        /// Rebuilds reportList from the built-in reports followed by the user reports, keeping
        /// reportTypeList one-to-one with it. userReportList ends up as a copy of the whole list.
        /// </summary>
        private void LoadReportList(bool initial)
        {
            if (!initial)
            {
                // Binding the combo to a copy first keeps it off the lists while they are cleared;
                // rebinding to reportList at the end refreshes the items.
                cboReport.DataSource = (ArrayList) reportList.Clone();
                reportTypeList.Clear();
                reportList.Clear();
                userReportList.Clear();
            }
            generalPurpose.SetComboBoxRep(bv.axad(905404), reportList);
            MiscTable miscTable;
            for (var i = 0; i < reportList.Count; i ++)
            {
                miscTable = (MiscTable) reportList[i];
                reportTypeList.Add(new MiscTable(bv.axad(905404), miscTable.Description));
            }
            generalPurpose.SetComboBoxRep(bv.axad(905392), userReportList);
            for (var i = 0; i < userReportList.Count; i ++)
            {
                miscTable = (MiscTable) userReportList[i];
                reportTypeList.Add(new MiscTable(bv.axad(905392), miscTable.Description));
                // User reports are appended after the built-in ones, so their types sit at the
                // matching positions in reportTypeList.
                reportList.Add(miscTable);
            }
            userReportList = (ArrayList) reportList.Clone();
            // The default type is the built-in kind until a report is picked for editing or
            // deletion.
            reportType = bv.axad(905404);
            cboReport.DataSource = reportList;
        }
    }
}
