/*
 * Maintains brought-forward balance rows in the BFForeignRecords table for one of two account
 * lists, chosen at load by FrmMain.piFormNo: 1 pairs the customer list with rows whose
 * mk_periodcustomer is 0, and any other value pairs the vendor list with rows flagged 1. The first
 * tab edits one row at a time through controls bound to dataViewBFRecords and saves it with an
 * insert or a stamp-checked update. The second tab edits amounts and currency of every row in a
 * grid over a separately loaded table, and writes all modified rows in one transaction. Toolbar
 * commands arrive through the BackColorChanged event and are routed by RefreshOn using
 * FrmMain.pToolBar, while the flags bAddNew, bEditStatus and bDataChanged carry edit state between
 * key, mouse and toolbar handlers. CheckToSave resolves pending input before any move, tab switch
 * or close, and Fill_Command must run before any save because the insert, update and grid-update
 * commands fill parameters by names that only it creates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// Connection, transaction, timestamp, employee id and the pending toolbar command are read
    /// from static FrmMain fields rather than held here; FrmMain.pTransaction is replaced by each
    /// save.
    /// </summary>
    public class FrmPeriodBFCustomer : MDIForm
    {
        #region Declaring variables

        /// <summary>
        /// Row being saved, taken from the current position in SaveRecord and PrimaryKeyCheck and
        /// then read by InsertModeOn and UpdateModeOn, so those two may only run after it is
        /// assigned.
        /// </summary>
        private DataRowView vDataRowView;
        private OdbcDataReader vOdbcDataReader;
        private DialogResult vDialogResult;
        /// <summary>
        /// General command reused for loading lists, loading records and the stamp check in
        /// UpdateModeOn; its CommandText and parameters are overwritten on each use.
        /// </summary>
        private OdbcCommand sqlCommand1 = new OdbcCommand();
        private OdbcCommand vQueryInsert = new OdbcCommand();
        private OdbcCommand vQueryUpdate = new OdbcCommand();
        private OdbcCommand vQueryDelete = new OdbcCommand();
        private OdbcCommand vOdbcCommand1 = new OdbcCommand();
        private OdbcCommand vTransferDetail = new OdbcCommand();
        private OdbcCommand vQuerySequence = new OdbcCommand();
        /// <summary>
        /// Currency choices for cmbAccount2; vCmbAccount2 becomes a shallow clone for the grid
        /// lookup, so the two controls do not share one list object.
        /// </summary>
        private ArrayList vCmbCurrency = new ArrayList();
        private ArrayList vCmbAccount2 = new ArrayList();
        /// <summary>
        /// Account choices for cmbAccount; entry 0 is a blank item that PrimaryKeyCheck refuses.
        /// </summary>
        private ArrayList vCmbAccount = new ArrayList();
        private ToolTip toolTip1 = new ToolTip();
        private DateTime vUpdateTimeStamp;
        /// <summary>
        /// Colour captured after loading; RefreshOn restores it after each toolbar signal.
        /// </summary>
        Color vOriginalColor;

        /// <summary>
        /// True while an existing row or the grid is being edited; set by EditModeOn and cleared by
        /// save, undo, delete and CheckToSave.
        /// </summary>
        private bool bEditStatus;
        /// <summary>
        /// True from NewRecord until the new row is saved, undone or deleted; makes SaveRecord
        /// insert instead of update.
        /// </summary>
        private bool bAddNew;
        /// <summary>
        /// Toggled by RefreshOn so that the event raised by its own colour reset does no work.
        /// </summary>
        private bool bBackColorReady;
        /// <summary>
        /// Set by mouse or key input on cmbAccount2, so a selection change made by data binding is
        /// not taken as an edit.
        /// </summary>
        private bool bComboBoxMouseDown;
        /// <summary>
        /// Same role as bComboBoxMouseDown, for checkBox1.
        /// </summary>
        private bool bCheckBox1;
        /// <summary>
        /// Acts as the success flag of a save: set true at the start of SaveRecord and
        /// SaveAllRecord, cleared by Errors or a stamp mismatch, and each later database step runs
        /// only while it stays true.
        /// </summary>
        private bool bNewRow;
        /// <summary>
        /// True once PrimaryKeyCheck has accepted the account of a new row, so
        /// cmbAccount_Validating stops checking.
        /// </summary>
        private bool bPrimaryKeyChecked;
        /// <summary>
        /// Marks unsaved input; CheckToSave does nothing while it is false.
        /// </summary>
        private bool bDataChanged;
        /// <summary>
        /// Value written to mk_periodcustomer on insert: false when iMonthNo is 1, true otherwise,
        /// matching the filter the records were loaded with.
        /// </summary>
        private bool bCustomer;
        /// <summary>
        /// Set when a grid editor value changes, so repositoryItem_Leave commits and re-totals only
        /// after real input.
        /// </summary>
        private bool bCellClick;

        private int iFormHeight;
        private int iFormWidth;
        private int iLastPosition;
        /// <summary>
        /// Copied from FrmMain.piFormNo at load; 1 selects the customer list and rows flagged 0,
        /// any other value the vendor list and rows flagged 1.
        /// </summary>
        private int iMonthNo;
        /// <summary>
        /// Account accepted for the current new row; empty until PrimaryKeyCheck passes, after
        /// which it blocks a second assignment.
        /// </summary>
        private string sAccountId;
        private LorveNiaEnum.RefreshToolbarText toolbarRefreshDefault;

        dsCommon dsC;
        dsAccount dsA;
        /// <summary>
        /// Single-record view over dsA.BFRecords; every first-tab binding and every toolbar move
        /// uses its currency manager.
        /// </summary>
        private System.Data.DataView dataViewBFRecords;
        /// <summary>
        /// Second view of the same table, sorted by account_id, so PrimaryKeyCheck can look up an
        /// account with Find.
        /// </summary>
        private System.Data.DataView dataViewAmount2;
        /// <summary>
        /// Grid source over dsA.BFRecords1, a separately loaded copy; AllowNew and AllowDelete are
        /// off, so rows leave it only through DeleteDetailRecord.
        /// </summary>
        private System.Data.DataView dataViewBFRecords1;

        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ComboBox cmbAccount;
        private TextBox textBox1;
        private TextBox textBoxFLocalAmt;
        private ComboBox cmbAccount2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label6;
        private HelpProvider helpProvider1;
        private TextBox textBoxFLocalAmt2;
        private Label label7;
        private CheckBox checkBox1;
        private Label label8;
        private TextBox textBoxBFLocalAmt;
        private Button buttonRefresh;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.ComponentModel.Container components = null;

        GeneralPurpose GP = new GeneralPurpose();

        #endregion Declaring variables

        #region  Constructor, Destructor

        /// <summary>
        /// Controls exist only after InitializeComponent, and LoadLabel then sets their captions.
        /// Setting BackColor raises BackColorChanged if the colour differs, and that first call
        /// only arms RefreshOn's flag.
        /// </summary>
        public FrmPeriodBFCustomer()
        {
            InitializeComponent();
            LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            //
            // Save the form's original size.
            //  
            iFormWidth = Width;
            // The designer size is kept so GP can scale controls relative to it when fonts change
            // and when the form state is saved.
            iFormHeight = Height;
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

            // Subscribes to the same currency manager the first-tab bindings use, so every move
            // reformats the amount boxes through Highlight_Columns.
            this.BindingContext[dataViewBFRecords].PositionChanged += new EventHandler(FrmVote_Chg_CN_PositionChanged);
        }

        /// <summary>
        /// The first grid edit outside add or edit mode switches to edit mode; bDataChanged is set
        /// afterwards because EditModeOn clears it.
        /// </summary>
        private void repositoryItem_EditValueChanged(object sender, EventArgs e)
        {
            if (bAddNew == false && bEditStatus == false)
            {
                EditModeOn();
                bDataChanged = true;
            }
            bCellClick = true;
        }

        /// <summary>
        /// Only after a real change does leaving the editor post its value into the grid row and
        /// re-total the amounts; otherwise leaving is ignored.
        /// </summary>
        private void repositoryItem_Leave(object sender, EventArgs e)
        {
            if (bCellClick == false)
            {
                return;
            }
            // CloseEditor then UpdateCurrentRow pushes the edited value into dataViewBFRecords1,
            // so the DataRow becomes Modified and UpdateAllRecords picks it up.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            bCellClick = false;
            CalculateBFOutstandingAmount();
        }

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

        #endregion Constructor, Destructor

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the two tabs: each input on the first tab binds to a column of dataViewBFRecords,
        /// and the grid on the second tab shows dataViewBFRecords1 with editors for foreign_amt,
        /// local_amt and currency_id while account_name stays read-only. Amounts display as
        /// #,##0.00. Load, Activated, Enter, Closing, Shown and BackColorChanged are routed to the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPeriodBFCustomer));
            this.dsC = new dsCommon();
            this.dataViewBFRecords = new System.Data.DataView();
            this.dsA = new dsAccount();
            this.dataViewAmount2 = new System.Data.DataView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cmbAccount2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.textBoxFLocalAmt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxFLocalAmt2 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dataViewBFRecords1 = new System.Data.DataView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.textBoxBFLocalAmt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dsC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewBFRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewAmount2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewBFRecords1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // dsC
            // 
            this.dsC.DataSetName = "dsCommon";
            this.dsC.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsC.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataViewBFRecords
            // 
            this.dataViewBFRecords.Table = this.dsA.BFRecords;
            // 
            // dsA
            // 
            this.dsA.DataSetName = "dsAccount";
            this.dsA.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsA.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataViewAmount2
            // 
            this.dataViewAmount2.AllowDelete = false;
            this.dataViewAmount2.AllowNew = false;
            this.dataViewAmount2.Sort = "account_id";
            this.dataViewAmount2.Table = this.dsA.BFRecords;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpNavigator(this.tabControl1, System.Windows.Forms.HelpNavigator.Topic);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControl1, true);
            this.tabControl1.Size = new System.Drawing.Size(593, 321);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabStop = false;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.cmbAccount2);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cmbAccount);
            this.tabPage1.Controls.Add(this.textBoxFLocalAmt);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBoxFLocalAmt2);
            this.helpProvider1.SetHelpNavigator(this.tabPage1, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.helpProvider1.SetShowHelp(this.tabPage1, true);
            this.tabPage1.Size = new System.Drawing.Size(585, 290);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBFRecords1_Paint);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(21, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 22);
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataViewBFRecords, "minus_invoice_yesno", true));
            this.checkBox1.ForeColor = System.Drawing.Color.Red;
            this.checkBox1.Location = new System.Drawing.Point(451, 35);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(116, 22);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkBox1_KeyPress);
            this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseDown);
            // 
            // cmbAccount2
            // 
            this.cmbAccount2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataViewBFRecords, "currency_id", true));
            this.cmbAccount2.DisplayMember = "description";
            this.cmbAccount2.Location = new System.Drawing.Point(209, 143);
            this.cmbAccount2.Name = "cmbAccount2";
            this.cmbAccount2.Size = new System.Drawing.Size(160, 26);
            this.cmbAccount2.TabIndex = 3;
            this.cmbAccount2.Text = "cmbAccount2";
            this.cmbAccount2.ValueMember = "ID";
            this.cmbAccount2.SelectedIndexChanged += new System.EventHandler(this.cmbAccount2_SelectedIndexChanged);
            this.cmbAccount2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAccount2_KeyDown);
            this.cmbAccount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAccount2_KeyPress);
            this.cmbAccount2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbAccount2_MouseDown);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(21, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 22);
            this.label6.TabIndex = 8;
            this.label6.Text = "label6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(21, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 22);
            this.label7.TabIndex = 10;
            this.label7.Text = "label7";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataViewBFRecords, "description", true));
            this.textBox1.Location = new System.Drawing.Point(209, 71);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(308, 26);
            this.textBox1.TabIndex = 1;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(21, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 22);
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAccount
            // 
            this.cmbAccount.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dataViewBFRecords, "account_id", true));
            this.cmbAccount.DisplayMember = "description";
            this.cmbAccount.ItemHeight = 18;
            this.cmbAccount.Location = new System.Drawing.Point(209, 35);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(228, 26);
            this.cmbAccount.TabIndex = 0;
            this.cmbAccount.ValueMember = "ID";
            this.cmbAccount.Validating += new System.ComponentModel.CancelEventHandler(this.cmbAccount_Validating);
            // 
            // textBoxFLocalAmt
            // 
            this.textBoxFLocalAmt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataViewBFRecords, "foreign_amt", true));
            this.textBoxFLocalAmt.Location = new System.Drawing.Point(209, 107);
            this.textBoxFLocalAmt.Name = "textBoxFLocalAmt";
            this.textBoxFLocalAmt.Size = new System.Drawing.Size(160, 26);
            this.textBoxFLocalAmt.TabIndex = 2;
            this.textBoxFLocalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFLocalAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxFLocalAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(21, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 22);
            this.label3.TabIndex = 7;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxFLocalAmt2
            // 
            this.textBoxFLocalAmt2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataViewBFRecords, "local_amt", true));
            this.textBoxFLocalAmt2.Location = new System.Drawing.Point(209, 179);
            this.textBoxFLocalAmt2.Name = "textBoxFLocalAmt2";
            this.textBoxFLocalAmt2.Size = new System.Drawing.Size(160, 26);
            this.textBoxFLocalAmt2.TabIndex = 9;
            this.textBoxFLocalAmt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFLocalAmt2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxFLocalAmt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage2.Controls.Add(this.gridControl1);
            this.tabPage2.Controls.Add(this.buttonRefresh);
            this.tabPage2.Controls.Add(this.textBoxBFLocalAmt);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(585, 290);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBFRecords1_Paint);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.dataViewBFRecords1;
            this.gridControl1.Location = new System.Drawing.Point(26, 25);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(531, 216);
            this.gridControl1.TabIndex = 248;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dataViewBFRecords1
            // 
            this.dataViewBFRecords1.AllowDelete = false;
            this.dataViewBFRecords1.AllowNew = false;
            this.dataViewBFRecords1.Table = this.dsA.BFRecords1;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "account_name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 209;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn2.FieldName = "foreign_amt";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 108;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "#,##0.00";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.EditFormat.FormatString = "#,##0.00";
            this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
            this.repositoryItemTextEdit1.Leave += new System.EventHandler(this.repositoryItem_Leave);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn3.FieldName = "local_amt";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 94;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.DisplayFormat.FormatString = "#,##0.00";
            this.repositoryItemTextEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit2.EditFormat.FormatString = "#,##0.00";
            this.repositoryItemTextEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
            this.repositoryItemTextEdit2.Leave += new System.EventHandler(this.repositoryItem_Leave);
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn4.FieldName = "currency_id";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 99;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", "description")});
            this.repositoryItemLookUpEdit1.DisplayMember = "description";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "ID";
            this.repositoryItemLookUpEdit1.EditValueChanged += new System.EventHandler(this.repositoryItem_EditValueChanged);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
            this.buttonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRefresh.Location = new System.Drawing.Point(396, 247);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(81, 26);
            this.buttonRefresh.TabIndex = 247;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // textBoxBFLocalAmt
            // 
            this.textBoxBFLocalAmt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.textBoxBFLocalAmt.Location = new System.Drawing.Point(266, 247);
            this.textBoxBFLocalAmt.Name = "textBoxBFLocalAmt";
            this.textBoxBFLocalAmt.Size = new System.Drawing.Size(124, 26);
            this.textBoxBFLocalAmt.TabIndex = 12;
            this.textBoxBFLocalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(142, 247);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 22);
            this.label8.TabIndex = 11;
            this.label8.Text = "label8";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmPeriodBFCustomer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(593, 321);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "Accounting_BFA.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPeriodBFCustomer";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "FrmPeriodBFCustomer";
            this.Text = "FrmPeriodBFCustomer";
            this.Activated += new System.EventHandler(this.FrmShortCut_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ShortCut_Closing);
            this.Load += new System.EventHandler(this.FrmShortCut_Load);
            this.Shown += new System.EventHandler(this.FrmPeriodBFCustomer_Shown);
            this.BackColorChanged += new System.EventHandler(this.RefreshOn);
            this.Enter += new System.EventHandler(this.FrmShortCut_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dsC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewBFRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewAmount2)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewBFRecords1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region Initial setting

        /// <summary>
        /// Inserts vDataRowView inside the transaction SaveRecord opened, then reads back the key
        /// the database assigned. A local_amt that is zero or cannot be cast to double, such as a
        /// null cell, is replaced by foreign_amt: foreign 250 with a blank local amount saves 250
        /// in both. The stamp written is the current FrmMain.pdTimeStamp.
        /// </summary>
        private void InsertModeOn()
        {
            Cursor.Current = Cursors.WaitCursor;
            double dUpdateLocalAmt = 0;
            try
            {
                dUpdateLocalAmt = (double)vDataRowView["local_amt"];
            }
            catch
            {
            }

            if (dUpdateLocalAmt == 0)
            {
                vDataRowView["local_amt"] = vDataRowView["foreign_amt"];
            }
            // The flag comes from the form's mode, not from user input, so the row stays within
            // the filter this form loads by.
            vDataRowView["mk_periodcustomer"] = bCustomer;
            // EndEdit commits the defaulted values to the row before they are copied into
            // parameters.
            vDataRowView.EndEdit();

            vQueryInsert.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
            vQueryInsert.Parameters["account_id"].Value = vDataRowView["account_id"];
            vQueryInsert.Parameters["description"].Value = vDataRowView["description"];
            vQueryInsert.Parameters["foreign_amt"].Value = vDataRowView["foreign_amt"];
            vQueryInsert.Parameters["local_amt"].Value = vDataRowView["local_amt"];
            vQueryInsert.Parameters["currency_id"].Value = vDataRowView["currency_id"];
            vQueryInsert.Parameters["minus_invoice_yesno"].Value = vDataRowView["minus_invoice_yesno"];
            vQueryInsert.Parameters["mk_periodcustomer"].Value = vDataRowView["mk_periodcustomer"];
            vQueryInsert.Parameters["create_stamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (bNewRow)
                {
                    vQueryInsert.ExecuteNonQuery();
                    // The key is taken as the highest xsequence with this account and stamp, and
                    // stored in the row so later updates and deletes can address it. If the query
                    // gives no value, the conversion or int.Parse throws and Errors rolls the
                    // insert back.
                    vQuerySequence.Parameters["account_id"].Value = vDataRowView["account_id"];
                    vQuerySequence.Parameters["create_stamp"].Value = FrmMain.pdTimeStamp;
                    vDataRowView["xsequence"] = int.Parse(vQuerySequence.ExecuteScalar().ToString());
                    vDataRowView.EndEdit();
                }
            }
            catch (Exception e)
            {
                Errors(e.Message);
            }
            this.BindingContext[dataViewBFRecords].EndCurrentEdit();
            vDataRowView.EndEdit();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Updates vDataRowView only if the create_stamp stored in the database still equals the
        /// row's own create_stamp to the second. On a match the update runs in SaveRecord's
        /// transaction. On a mismatch the user sees message 1432 with the last writer's employee
        /// id, the transaction is rolled back, bNewRow is cleared so SaveRecord skips its commit,
        /// and the local edit is undone.
        /// </summary>
        private void UpdateModeOn()
        {
            DateTime dStoredStamp = DateTime.Now;
            DateTime dCurrentStamp = DateTime.Now;
            string sEmployee = string.Empty;
            string sStoredStamp = string.Empty;
            string sCurrentStamp = string.Empty;

            sqlCommand1.CommandText = "SELECT create_stamp, employee_id FROM BFForeignRecords WHERE xsequence = ?";
            sqlCommand1.Parameters.Clear();
            sqlCommand1.Parameters.AddWithValue("xsequence", vDataRowView["xsequence"]);
            vOdbcDataReader = sqlCommand1.ExecuteReader();
            // If a read or cast fails, the stored stamp is set equal to the current one so the
            // update goes ahead; if no row is found, both keep the DateTime.Now values taken on
            // entry.
            if (vOdbcDataReader.Read())
            {
                try
                {
                    dCurrentStamp = (DateTime)vDataRowView["create_stamp"];
                    dStoredStamp = vOdbcDataReader.GetDateTime(0);
                    sEmployee = vOdbcDataReader["employee_id"].ToString().Trim();
                }
                catch
                {
                    dStoredStamp = dCurrentStamp;
                }
            }
            vOdbcDataReader.Close();
            sqlCommand1.Parameters.Clear();

            // The yyyyMMddHHmmss format drops fractions of a second, so two stamps within the same
            // second give the same 14-digit string and compare equal.
            sStoredStamp = dStoredStamp.ToString("yyyyMMddHHmmss");
            sCurrentStamp = dCurrentStamp.ToString("yyyyMMddHHmmss");

            double dUpdateLocalAmt = 0;
            try
            {
                dUpdateLocalAmt = (double)vDataRowView["local_amt"];
            }
            catch
            {
            }
            if (dUpdateLocalAmt == 0)
            {
                vDataRowView["local_amt"] = vDataRowView["foreign_amt"];
            }
            vDataRowView.EndEdit();

            vQueryUpdate.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
            vQueryUpdate.Parameters["account_id"].Value = vDataRowView["account_id"];
            vQueryUpdate.Parameters["description"].Value = vDataRowView["description"];
            vQueryUpdate.Parameters["foreign_amt"].Value = vDataRowView["foreign_amt"];
            vQueryUpdate.Parameters["local_amt"].Value = vDataRowView["local_amt"];
            vQueryUpdate.Parameters["currency_id"].Value = vDataRowView["currency_id"];
            vQueryUpdate.Parameters["minus_invoice_yesno"].Value = vDataRowView["minus_invoice_yesno"];
            vQueryUpdate.Parameters["mk_periodcustomer"].Value = vDataRowView["mk_periodcustomer"];
            // A new stamp is written, and SaveRecord copies the same value into the row after
            // commit, so the next update of this row compares equal.
            vQueryUpdate.Parameters["create_stamp"].Value = FrmMain.pdTimeStamp;
            vQueryUpdate.Parameters["xsequence"].Value = vDataRowView["xsequence"];

            if (sStoredStamp == sCurrentStamp)
            {
                try
                {
                    if (bNewRow)
                    {
                        vQueryUpdate.ExecuteNonQuery();
                    }
                }
                catch (Exception e)
                {
                    Errors(e.Message);
                }
                return;
            }

            MessageBox.Show(FrmMain.GetWord("1432") + " " + sEmployee, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            // Rollback may throw if the transaction is already finished; that error is ignored.
            try
            {
                bNewRow = false;
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            UndoRecord();
        }

        /// <summary>
        /// Loads in a fixed order: currency lists, the customer or vendor account list, the
        /// first-tab rows, the grid rows through FindData1, and only then the save commands through
        /// Fill_Command. The shared connection is opened and closed around each read, so it ends up
        /// closed once loading finishes.
        /// </summary>
        private void FrmShortCut_Load(object sender, EventArgs e)
        {
            FrmMain.SetGridViewFont(gridView1);
            iMonthNo = FrmMain.piFormNo;
            sqlCommand1.Connection = FrmMain.ConnectionStd;

            FrmMain.SetComboBoxData(FrmMain.pszCurrencyList, vCmbCurrency);

            // A shallow clone gives the grid lookup its own list while the items themselves stay
            // shared.
            vCmbAccount2 = (ArrayList)vCmbCurrency.Clone();

            GetPeriodSE GPSE = new GetPeriodSE();

            GPSE.Process(FrmMain.pszCompany_id);
            vUpdateTimeStamp = GPSE.StartDate;

            cmbAccount2.DataSource = vCmbCurrency;
            repositoryItemLookUpEdit1.DataSource = vCmbAccount2;

            // Both queries alias the same columns, so column 0 is the id and column 1 the name
            // whichever list is read.
            if (iMonthNo == 1)
            {
                sqlCommand1.CommandText = "SELECT Customer.cust_id AS AccountID, Customer.Cust_name AS AccountName, Customer.cust_name AS AccountName2, Customer.Cust_id AS AccountCode, Customer.Currency_id AS CurrencyID,     '_CompanyName' AS SortType FROM " + FrmMain.pszCustomerList + "  Customer     " + FrmMain.pszFalse + "ORDER BY SortType, AccountCode";
            }
            else
            {
                sqlCommand1.CommandText = "SELECT Vendor.Vend_id     AS AccountID, Vendor.Vend_name AS AccountName, Vendor.Vend_name AS AccountName2, Vendor.Vend_id AS AccountCode, Vendor.Currency_id AS CurrencyID,     '_CompanyName' AS SortType FROM " + FrmMain.pszVendorList + "    Vendor     " + FrmMain.pszFalse + "ORDER BY SortType, AccountCode";
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // A blank first entry gives cmbAccount an empty choice at index 0, which
            // PrimaryKeyCheck treats as no account.
            vCmbAccount.Add(new MiscTable(string.Empty, string.Empty));

            vOdbcDataReader = sqlCommand1.ExecuteReader();

            while (vOdbcDataReader.Read())
            {
                try
                {
                    // Rows whose id or name cannot be read as strings, such as nulls, throw here
                    // and are skipped by the empty catch.
                    vCmbAccount.Add(new MiscTable((string)vOdbcDataReader[0], vOdbcDataReader.GetString(1)));
                }
                catch
                {
                }
            }
            vOdbcDataReader.Close();
            FrmMain.ConnectionStd.Close();

            cmbAccount.DataSource = vCmbAccount;

            // The same mode choice sets bCustomer and the record filter: mode 1 loads rows flagged
            // 0 and inserts with false, other modes load rows flagged 1 and insert with true.
            if (iMonthNo == 1)
            {
                bCustomer = false;
                helpProvider1.SetHelpKeyword(this, "Accounting_BFAC.html");
                sqlCommand1.CommandText = "SELECT * " + FrmMain.pszFalse + "FROM BFForeignRecords WHERE (mk_periodcustomer = 0) " + FrmMain.pszFalse + "ORDER BY xsequence";
            }
            else
            {
                bCustomer = true;
                helpProvider1.SetHelpKeyword(this, "Accounting_BFA.html");
                sqlCommand1.CommandText = "SELECT * " + FrmMain.pszFalse + "FROM BFForeignRecords WHERE (mk_periodcustomer = 1) " + FrmMain.pszFalse + "ORDER BY xsequence";
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // A failed read is ignored, leaving the first tab empty instead of stopping the
                // load.
                dsA.BFRecords.Load(sqlCommand1.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();

            FindData1();
            Fill_Command();

            Cursor.Current = Cursors.Default;

            // The account of an existing row is locked; NewRecord is the only place that enables
            // this combo.
            cmbAccount.Enabled = false;
            cmbAccount.Select();

            // Captured after loading so RefreshOn can restore this colour whenever a toolbar
            // signal changes it.
            vOriginalColor = BackColor;
            Highlight_Columns();

            toolbarRefreshDefault = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
            setRefreshToolbar(toolbarRefreshDefault);

            // Resizing reruns the Shown handler so controls are rescaled to the new size.
            this.SizeChanged += new System.EventHandler(this.FrmPeriodBFCustomer_Shown);

            GP.GetFormState(this);
            // When child windows are kept maximized, the sizing step runs now instead of waiting
            // for Shown.
            if (FrmMain.pbIsMaximized)
            {
                FrmPeriodBFCustomer_Shown(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Sets every caption from FrmMain.GetWord by word number, then copies the first-tab label
        /// texts to the grid headers, so each grid column carries the caption of the first-tab
        /// control bound to the same field.
        /// </summary>
        public void LoadLabel()
        {
            label1.Text = FrmMain.GetWord("215");
            label2.Text = FrmMain.GetWord("1429");
            label3.Text = FrmMain.GetWord("1431");

            label6.Text = FrmMain.GetWord("983");
            label7.Text = FrmMain.GetWord("1593");
            label8.Text = FrmMain.GetWord("957");

            checkBox1.Text = FrmMain.GetWord("1362");
            toolTip1.SetToolTip(checkBox1, FrmMain.GetWord("1361"));

            tabPage1.Text = FrmMain.GetWord("562");
            tabPage2.Text = FrmMain.GetWord("1225");

            gridColumn1.Caption = label1.Text;
            gridColumn2.Caption = label3.Text;
            gridColumn3.Caption = label7.Text;
            gridColumn4.Caption = label6.Text;
            if (FrmMain.pbFontChange)
            {
                GP.ControlsSizeSave(this, iFormWidth, iFormHeight);
            }
        }

        /// <summary>
        /// Activation and Enter reuse the tab click logic, so returning to the form resolves
        /// pending edits and resets the toolbar for the visible tab.
        /// </summary>
        private void FrmShortCut_Activated(object sender, EventArgs e)
        {
            tabControl1_Click(sender, e);
        }

        #endregion Initial setting

        #region Setup OdbcCommands

        /// <summary>
        /// Attaches the save commands to the shared connection and builds their parameters. ODBC
        /// binds ? placeholders by position, so each Add must follow the order of the placeholders
        /// in its CommandText; the names only let the save methods set values through
        /// Parameters[name].
        /// </summary>
        private void Fill_Command()
        {
            vQueryInsert.Connection = FrmMain.ConnectionStd;
            vQueryUpdate.Connection = FrmMain.ConnectionStd;
            vQueryDelete.Connection = FrmMain.ConnectionStd;
            vTransferDetail.Connection = FrmMain.ConnectionStd;
            vOdbcCommand1.Connection = FrmMain.ConnectionStd;
            vQuerySequence.Connection = FrmMain.ConnectionStd;

            //
            // Sequence of the inserted record
            //
            vQuerySequence.CommandText = "SELECT MAX(xsequence) FROM BFForeignRecords WHERE (account_id = ?) AND (create_stamp = ?)";
            vQuerySequence.Parameters.Add("account_id", OdbcType.NVarChar, 15);
            vQuerySequence.Parameters.Add("create_stamp", OdbcType.DateTime);
            //
            // Insert new record
            //
            vQueryInsert.CommandText = "INSERT INTO BFForeignRecords (employee_id, account_id, description, foreign_amt, local_amt, " + "currency_id, minus_invoice_yesno, mk_periodcustomer, create_stamp) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
            vQueryInsert.Parameters.Add("employee_id", OdbcType.NVarChar, 10);
            vQueryInsert.Parameters.Add("account_id", OdbcType.NVarChar, 13);
            vQueryInsert.Parameters.Add("description", OdbcType.NVarChar, 100);
            vQueryInsert.Parameters.Add("foreign_amt", OdbcType.Double);
            vQueryInsert.Parameters.Add("local_amt", OdbcType.Double);
            vQueryInsert.Parameters.Add("currency_id", OdbcType.NVarChar, 15);
            vQueryInsert.Parameters.Add("minus_invoice_yesno", OdbcType.Bit);
            vQueryInsert.Parameters.Add("mk_periodcustomer", OdbcType.Bit);
            vQueryInsert.Parameters.Add("create_stamp", OdbcType.DateTime);
            //
            // Update existing record
            //
            vQueryUpdate.CommandText = "UPDATE BFForeignRecords SET employee_id = ?, account_id = ?, description = ?, foreign_amt = ?, local_amt = ?, " + "currency_id = ?, minus_invoice_yesno = ?, mk_periodcustomer = ?, create_stamp = ? WHERE (xsequence = ?)";
            vQueryUpdate.Parameters.Add("employee_id", OdbcType.NVarChar, 10);
            vQueryUpdate.Parameters.Add("account_id", OdbcType.NVarChar, 13);
            vQueryUpdate.Parameters.Add("description", OdbcType.NVarChar, 100);
            vQueryUpdate.Parameters.Add("foreign_amt", OdbcType.Double);
            vQueryUpdate.Parameters.Add("local_amt", OdbcType.Double);
            vQueryUpdate.Parameters.Add("currency_id", OdbcType.NVarChar, 15);
            vQueryUpdate.Parameters.Add("minus_invoice_yesno", OdbcType.Bit);
            vQueryUpdate.Parameters.Add("mk_periodcustomer", OdbcType.Bit);
            vQueryUpdate.Parameters.Add("create_stamp", OdbcType.DateTime);
            vQueryUpdate.Parameters.Add("xsequence", OdbcType.Int);
            //
            // Update records of the grid
            //
            vTransferDetail.CommandText = "UPDATE BFForeignRecords SET employee_id = ?, foreign_amt = ?, local_amt = ?, currency_id = ?, create_stamp = ? WHERE (xsequence = ?)";
            // Grid saves write only employee, amounts, currency and stamp; account, description
            // and flags are not changed from the second tab.
            vTransferDetail.Parameters.Add("employee_id", OdbcType.NVarChar, 10);
            vTransferDetail.Parameters.Add("foreign_amt", OdbcType.Double);
            vTransferDetail.Parameters.Add("local_amt", OdbcType.Double);
            vTransferDetail.Parameters.Add("currency_id", OdbcType.NVarChar, 15);
            vTransferDetail.Parameters.Add("create_stamp", OdbcType.DateTime);
            vTransferDetail.Parameters.Add("xsequence", OdbcType.Int);

            vOdbcCommand1.Parameters.Add("employee_id", OdbcType.NVarChar, 10);
            vOdbcCommand1.Parameters.Add("outstanding_amt", OdbcType.Double);
            vOdbcCommand1.Parameters.Add("create_stamp", OdbcType.DateTime);
            vOdbcCommand1.Parameters.Add("account_id", OdbcType.NVarChar, 13);
        }
        #endregion Setup OdbcCommands

        #region Utilities functions

        private void setRefreshToolbar(LorveNiaEnum.RefreshToolbarText ts)
        {
            GP.RefreshColor(this, ts, "");
        }

        /// <summary>
        /// Sets the parent form's colour away and back, which raises its BackColorChanged event
        /// unless it is already AliceBlue, without leaving a visible change; ShortCut_Closing sets
        /// FrmMain.pbMenu, pMenuRefresh and pTbrRefresh just before calling it.
        /// </summary>
        private void RefreshMainMenu()
        {
            Color vParentColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = vParentColor;
        }

        /// <summary>
        /// Saves the size, resolves pending edits, picks the menu refresh matching the mode,
        /// disables the main toolbar, signals the parent and disposes the form.
        /// </summary>
        private void ShortCut_Closing(object sender, CancelEventArgs e)
        {
            GP.SaveFormState(this, iFormWidth, iFormHeight);

            CheckToSave();

            FrmMain.pbMenu = true;
            if (iMonthNo == 1)
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.PeriodCustomerB;
            }
            else
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.PeriodCustomerV;
            }
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            RefreshMainMenu();

            this.Dispose();
        }

        #endregion Utilities functions

        #region Utilities sub-routines

        /// <summary>
        /// Resolves unsaved input before a move, tab switch, new row or close. With changes present
        /// and either rows in the first-tab view or the first tab shown, the user is asked only in
        /// add or edit mode: No undoes, otherwise the visible tab is saved; changes made outside
        /// those modes are discarded. With an empty view on the grid tab, the question is asked
        /// only in add or edit mode. bEditStatus is cleared at the end.
        /// </summary>
        private void CheckToSave()
        {
            try
            {
                if (bDataChanged)
                {
                    // The single | evaluates both sides; a non-empty view or the first tab being
                    // selected leads here.
                    if (this.BindingContext[dataViewBFRecords].Count != 0 | tabControl1.SelectedIndex == 0)
                    {
                        if (bAddNew || bEditStatus)
                        {
                            vDialogResult = GP.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                            if (vDialogResult == DialogResult.No)
                            {
                                UndoRecord();
                            }
                            else if (tabControl1.SelectedIndex == 0)
                            {
                                SaveRecord();
                            }
                            else
                            {
                                SaveAllRecord();
                            }
                        }
                        else
                        {
                            UndoRecord();
                        }
                    }
                    else if (tabControl1.SelectedIndex == 1 && (bAddNew || bEditStatus))
                    {
                        vDialogResult = GP.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (vDialogResult == DialogResult.No)
                        {
                            UndoRecord();
                        }
                        else
                        {
                            SaveAllRecord();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            bEditStatus = false;
        }

        /// <summary>
        /// Receives toolbar commands: the main form signals by changing this form's BackColor, and
        /// the command is read from FrmMain.pToolBar. Restoring vOriginalColor raises this event
        /// again from inside, and that nested call only re-arms bBackColorReady, so each command
        /// runs once.
        /// </summary>
        private void RefreshOn(object sender, EventArgs e)
        {
            if (bBackColorReady == false)
            {
                bBackColorReady = true;
                return;
            }
            bBackColorReady = false;
            BackColor = vOriginalColor;

            switch (FrmMain.pToolBar)
            {
                // Each move first resolves pending edits; the currency manager keeps Position
                // inside the list, so moving before the first row or past the last stays put.
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    CheckToSave();
                    //
                    // Move To First Record
                    //
                    BindingContext[dataViewBFRecords].Position = 0;
                    break;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    CheckToSave();
                    //
                    // Move To Previous Record
                    //
                    BindingContext[dataViewBFRecords].Position = BindingContext[dataViewBFRecords].Position - 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    CheckToSave();
                    //
                    // Move To Next Record
                    //
                    BindingContext[dataViewBFRecords].Position = BindingContext[dataViewBFRecords].Position + 1;
                    break;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    CheckToSave();
                    //
                    // Move To Last Record
                    //
                    BindingContext[dataViewBFRecords].Position = BindingContext[dataViewBFRecords].Count - 1;
                    break;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    CheckToSave();
                    //
                    // Add Records
                    //
                    try
                    {
                        // Committing the current row can fail on a constraint; the message is
                        // shown and no new row is added.
                        this.BindingContext[dataViewBFRecords].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    NewRecord();
                    Record_Movement();
                    break;

                // On the first tab the current row is reverted; on the grid tab all grid edits are
                // dropped by reloading from the database.
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    //
                    // Restore Records
                    //
                    if ((tabControl1.SelectedIndex == 0))
                    {
                        UndoRecord();
                        break;
                    }
                    bDataChanged = false;
                    FindData1();
                    setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    //
                    // Save Records
                    //
                    if ((tabControl1.SelectedIndex == 0))
                    {
                        SaveRecord();
                    }
                    else
                    {
                        SaveAllRecord();
                    }
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    //
                    // Delete Records
                    //
                    if ((tabControl1.SelectedIndex == 0))
                    {
                        if (dataViewBFRecords.Count == 0) return;
                        cmbAccount.Select();

                        if (GP.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record) == DialogResult.Yes)
                        {
                            DeleteRecord();
                        }
                        setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring);
                    }
                    else
                    {
                        if (GP.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record) == DialogResult.Yes)
                        {
                            DeleteDetailRecord();
                        }
                    }
                    // The status bar count is refreshed after either kind of delete.
                    Record_Movement();
                    break;
            }
        }

        /// <summary>
        /// Enters edit mode, or on an empty first tab offers to add a row instead and otherwise
        /// undoes. It clears bDataChanged, so callers set it to true after the call.
        /// </summary>
        private void EditModeOn()
        {
            if (dataViewBFRecords.Count == 0 && tabControl1.SelectedIndex == 0)
            {
                GP.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Record_Found);
                if (GP.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    NewRecord();
                    return;
                }
                UndoRecord();
                return;
            }
            bEditStatus = true;
            bDataChanged = false;
            setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// AddNew appends a blank row to dataViewBFRecords and moves to it; the account combo is
        /// unlocked and cleared so the user must pick an account, which PrimaryKeyCheck validates
        /// when focus leaves it.
        /// </summary>
        private void NewRecord()
        {
            bAddNew = true;
            iLastPosition = this.BindingContext[dataViewBFRecords].Position;
            this.BindingContext[dataViewBFRecords].AddNew();
            sAccountId = string.Empty;
            cmbAccount.Enabled = true;
            cmbAccount.ResetText();
            cmbAccount.SelectedText = string.Empty;
            cmbAccount.Select();
            bPrimaryKeyChecked = false;
            setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }

        /// <summary>
        /// Saves the current first-tab row in its own transaction: an insert when bAddNew,
        /// otherwise a stamp-checked update. bNewRow starts true and any failure clears it, so the
        /// commit and the stamp copy happen only after success. With checkBox1 ticked, a successful
        /// save also removes the row from the view, and AcceptChanges then drops it from the local
        /// table while the database keeps it.
        /// </summary>
        private void SaveRecord()
        {
            bNewRow = true;
            if (cmbAccount.Focused == false)
            {
                cmbAccount.Select();
            }
            // Without a selection in cmbAccount the save stops here and nothing is written.
            if (cmbAccount.SelectedIndex == -1)
            {
                return;
            }

            this.BindingContext[dataViewBFRecords].EndCurrentEdit();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The transaction is kept in FrmMain.pTransaction so Errors and UpdateModeOn can roll
            // it back.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            vDataRowView = (DataRowView)this.BindingContext[dataViewBFRecords].Current;

            if (bAddNew)
            {
                vQueryInsert.Transaction = FrmMain.pTransaction;
                vQuerySequence.Transaction = FrmMain.pTransaction;
                InsertModeOn();
            }
            else
            {
                vQueryUpdate.Transaction = FrmMain.pTransaction;
                sqlCommand1.Transaction = FrmMain.pTransaction;
                UpdateModeOn();
            }

            if (bNewRow)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // Copying the written stamp into the row keeps the next UpdateModeOn
                    // comparison equal.
                    vDataRowView["create_stamp"] = FrmMain.pdTimeStamp;
                    vDataRowView.EndEdit();
                }
                catch (Exception e)
                {
                    Errors(e.Message);
                }
            }
            FrmMain.ConnectionStd.Close();

            if (checkBox1.Checked & bNewRow)
            {
                int i = this.BindingContext[dataViewBFRecords].Position;
                this.BindingContext[dataViewBFRecords].RemoveAt(i);
            }

            // AcceptChanges marks the row unchanged, so a later UndoRecord's RejectChanges cannot
            // revert the saved values.
            dataViewBFRecords.Table.AcceptChanges();

            bAddNew = false;
            bEditStatus = false;
            bDataChanged = false;
            bComboBoxMouseDown = false;
            bCheckBox1 = false;

            dataViewBFRecords.Table.AcceptChanges();

            setRefreshToolbar(toolbarRefreshDefault);
            Highlight_Columns();
        }

        /// <summary>
        /// Common failure path: clears bNewRow so the caller skips its commit and later steps,
        /// rolls back the shared transaction, ignoring a rollback that throws, and shows the
        /// message.
        /// </summary>
        private void Errors(string e)
        {
            bNewRow = false;

            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            System.Windows.Forms.MessageBox.Show(e, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Writes every modified grid row in one transaction with a fresh timestamp. The open cell
        /// editor is closed first so its value reaches the row. The grid is unbound while
        /// UpdateAllRecords narrows dataViewBFRecords1 to modified rows, then rebound.
        /// AcceptChanges runs whether or not the commit succeeded and marks the rows unchanged, so
        /// the next save starts from an empty set of changes.
        /// </summary>
        private void SaveAllRecord()
        {
            bNewRow = true;

            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();

            this.BindingContext[dataViewBFRecords1].EndCurrentEdit();

            gridControl1.DataSource = null;

            // One stamp is shared by every row written in this save.
            FrmMain.pdTimeStamp = GP.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            //  update the changed rows one by one
            vTransferDetail.Transaction = FrmMain.pTransaction;
            UpdateAllRecords();

            if (bNewRow)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception e)
                {
                    Errors(e.Message);
                }
            }

            FrmMain.ConnectionStd.Close();

            //rebind again
            gridControl1.DataSource = dataViewBFRecords1;
            dataViewBFRecords1.Table.AcceptChanges();

            bAddNew = false;
            bEditStatus = false;
            bDataChanged = false;
            bComboBoxMouseDown = false;

            setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
        }

        /// <summary>
        /// Filters the view to rows whose state is Modified and sends one UPDATE per row by
        /// xsequence: with five grid rows of which two were edited, two statements run. After a
        /// failure bNewRow is false, so the remaining rows get parameters but are not executed. The
        /// filter is reset to all current rows at the end.
        /// </summary>
        private void UpdateAllRecords()
        {
            dataViewBFRecords1.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // The count is taken once after filtering, and the indexing below walks the filtered
            // view.
            int max1 = this.BindingContext[dataViewBFRecords1].Count;

            for (int i = 0; i < max1; i++)
            {
                vTransferDetail.Parameters["employee_id"].Value = FrmMain.psEmployee_id;
                vTransferDetail.Parameters["foreign_amt"].Value = dataViewBFRecords1[i]["foreign_amt"];
                vTransferDetail.Parameters["local_amt"].Value = dataViewBFRecords1[i]["local_amt"];
                vTransferDetail.Parameters["currency_id"].Value = dataViewBFRecords1[i]["currency_id"];
                vTransferDetail.Parameters["create_stamp"].Value = FrmMain.pdTimeStamp;
                vTransferDetail.Parameters["xsequence"].Value = dataViewBFRecords1[i]["xsequence"];
                try
                {
                    if (bNewRow)
                    {
                        vTransferDetail.ExecuteNonQuery();
                    }
                }
                catch (Exception e)
                {
                    Errors(e.Message);
                }
            }
            dataViewBFRecords1.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Reverts the first tab: CancelCurrentEdit discards a row still in edit, including one
        /// just added, and RejectChanges restores the current row to its last accepted values when
        /// edits were already ended into it. All edit flags are cleared and the account combo is
        /// locked again.
        /// </summary>
        private void UndoRecord()
        {
            bDataChanged = false;
            bComboBoxMouseDown = false;
            this.BindingContext[dataViewBFRecords].CancelCurrentEdit();
            if (this.BindingContext[dataViewBFRecords].Position != -1)
            {
                dataViewBFRecords[this.BindingContext[dataViewBFRecords].Position].Row.RejectChanges();
            }
            bAddNew = false;
            bEditStatus = false;
            bPrimaryKeyChecked = false;
            bDataChanged = false;
            bComboBoxMouseDown = false;
            bCheckBox1 = false;
            cmbAccount.Enabled = false;

            Highlight_Columns();
            setRefreshToolbar(toolbarRefreshDefault);
        }

        /// <summary>
        /// Removes the current first-tab row from the view and, unless it was an unsaved new row,
        /// deletes it in the database by xsequence outside any transaction. The key is read before
        /// RemoveAt because the row leaves the view afterwards. A database error is shown, but the
        /// row stays removed locally; it also drops out of dataViewAmount2, so its account can be
        /// entered again.
        /// </summary>
        private void DeleteRecord()
        {
            cmbAccount.Select();
            int iChkDel = -1;
            if (this.BindingContext[dataViewBFRecords].Count > 0)
            {
                int i = this.BindingContext[dataViewBFRecords].Position;
                iChkDel = (int)dataViewBFRecords[i]["xsequence"];
                this.BindingContext[dataViewBFRecords].RemoveAt(i);
            }

            if (iChkDel != -1 && !bAddNew) //  not a new line
            {
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                vQueryDelete.CommandText = "DELETE FROM BFForeignRecords WHERE xsequence = ?";
                vQueryDelete.Parameters.Clear();
                vQueryDelete.Parameters.AddWithValue("xsequence", iChkDel);
                try
                {
                    vQueryDelete.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                FrmMain.ConnectionStd.Close();
            }
            //
            // Clear Variables
            //
            bAddNew = false;
            bEditStatus = false;
            bDataChanged = false;
            bCheckBox1 = false;
            setRefreshToolbar(toolbarRefreshDefault);
        }

        /// <summary>
        /// Deletes the current grid row in the database first and then from the view. The view
        /// forbids deletes, so AllowDelete is switched on only around RemoveAt. The row is removed
        /// locally even when the database delete reported an error.
        /// </summary>
        private void DeleteDetailRecord()
        {
            int iChkDel = -1;
            if (this.BindingContext[dataViewBFRecords1].Count == 0) return;

            int i2 = this.BindingContext[dataViewBFRecords1].Position;
            iChkDel = (int)dataViewBFRecords1[i2]["xsequence"];

            if (iChkDel == -1) return; //  a new line

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            vQueryDelete.CommandText = "DELETE FROM BFForeignRecords WHERE xsequence = ?";
            vQueryDelete.Parameters.Clear();
            vQueryDelete.Parameters.AddWithValue("xsequence", iChkDel);
            try
            {
                vQueryDelete.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            FrmMain.ConnectionStd.Close();

            dataViewBFRecords1.AllowDelete = true;
            this.BindingContext[dataViewBFRecords1].RemoveAt(i2);
            dataViewBFRecords1.AllowDelete = false;
        }

        /// <summary>
        /// Validates the account chosen for a new row. Index -1 (nothing chosen) and 0 (the blank
        /// entry) only return focus to the combo. An account already present in the loaded rows,
        /// found through the account-sorted dataViewAmount2, or reported by GP.CheckExisting, gives
        /// the Existing_Code message. Otherwise the id is written to the current row, the combo is
        /// locked and bPrimaryKeyChecked stops further checks.
        /// </summary>
        private void PrimaryKeyCheck()
        {
            string sID = Convert.ToString(cmbAccount.SelectedValue);
            bool bChk = false;

            if (cmbAccount.SelectedIndex != -1 & cmbAccount.SelectedIndex != 0)
            {
                //
                // Check existing code
                //
                if (iMonthNo == 1)
                {
                    bChk = GP.CheckExisting(0, sID);
                }
                else
                {
                    bChk = GP.CheckExisting(25, sID);
                }

                if (dataViewAmount2.Find(sID) != -1 || bChk == true)
                {
                    GP.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    cmbAccount.Select();
                    return;
                }

                // Once an account is recorded for this new row, it is not overwritten.
                if (string.IsNullOrEmpty(sAccountId) == false)
                {
                    return;
                }

                sAccountId = sID;
                vDataRowView = (DataRowView)this.BindingContext[dataViewBFRecords].Current;
                vDataRowView.BeginEdit();
                vDataRowView["account_id"] = sID;
                vDataRowView.EndEdit();
                cmbAccount.Enabled = false;
                bPrimaryKeyChecked = true;
                return;
            }
            cmbAccount.Select();
        }

        /// <summary>
        /// Shows in the main status bar the row count of the view on the visible tab, formatted
        /// with FrmMain.pszNumberF: dataViewBFRecords on tab 0, dataViewBFRecords1 on tab 1.
        /// </summary>
        private void Record_Movement()
        {
            int z = tabControl1.SelectedIndex;
            switch (z)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " / " + dataViewBFRecords.Count.ToString(FrmMain.pszNumberF);
                    break;

                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " / " + dataViewBFRecords1.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Runs only for a new row whose account has not been accepted yet.
        /// </summary>
        private void cmbAccount_Validating(object sender, CancelEventArgs e)
        {
            if (bAddNew == true && bPrimaryKeyChecked == false)
            {
                this.PrimaryKeyCheck();
            }
        }

        /// <summary>
        /// Delete raises no KeyPress event, so it is caught here to start edit mode; Down and Enter
        /// move to the next control and Up to the previous one.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (bAddNew == false & bEditStatus == false & (e.KeyCode == Keys.Delete))
            {
                EditModeOn();
                bDataChanged = true;
                return;
            }

            if ((e.KeyCode == Keys.Down) | (e.KeyCode == Keys.Return))
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Any character other than Enter or Escape typed outside add or edit mode starts edit
        /// mode, so the toolbar offers Save and Restore before the text changes.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bAddNew || bEditStatus)
            {
                return;
            }
            switch (e.KeyChar)
            {
                case '\r':
                    return;
                case (char)27:
                    return;
                default:
                    EditModeOn();
                    bDataChanged = true;
                    break;
            }
        }

        private void panelBFRecords1_Paint(object sender, PaintEventArgs e)
        {
            GP.PaintTab(sender, e);
        }

        /// <summary>
        /// Data binding changes the selection when the position moves; bComboBoxMouseDown limits
        /// the switch to edit mode to changes after user input.
        /// </summary>
        private void cmbAccount2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((bAddNew == false) & (bEditStatus == false) & bComboBoxMouseDown)
            {
                EditModeOn();
                bDataChanged = true;
            }
        }

        /// <summary>
        /// Same rule as textBox_KeyPress, for the currency combo.
        /// </summary>
        private void cmbAccount2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bAddNew || bEditStatus)
            {
                return;
            }
            switch (e.KeyChar)
            {
                case '\r':
                    return;
                case (char)27:
                    return;
                default:
                    EditModeOn();
                    bDataChanged = true;
                    break;
            }
        }

        /// <summary>
        /// Resolves pending edits, then sets the toolbar for the tab: during add or edit only Save
        /// and Restore, otherwise the default set on the first tab and print-and-delete on the grid
        /// tab. The status count follows the tab.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            CheckToSave();
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    if (bAddNew | bEditStatus)
                    {
                        setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        setRefreshToolbar(toolbarRefreshDefault);
                    }
                    Highlight_Columns();
                    break;

                default:
                    if (bAddNew | bEditStatus)
                    {
                        setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        setRefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndDelete);
                    }
                    break;
            }
            Record_Movement();
        }

        private void cmbAccount2_MouseDown(object sender, MouseEventArgs e)
        {
            bComboBoxMouseDown = true;
        }

        /// <summary>
        /// Enter, key code 13 (the value of Keys.Enter), sends a Tab so focus moves on; any key
        /// also marks the combo as user-touched for cmbAccount2_SelectedIndexChanged.
        /// </summary>
        private void cmbAccount2_KeyDown(object sender, KeyEventArgs e)
        {
            Keys vKey = e.KeyCode;

            const int VK_ENTER = 13;

            if ((int)vKey == VK_ENTER)
            {
                SendKeys.Send("{TAB}");
            }

            bComboBoxMouseDown = true;
        }

        /// <summary>
        /// Rewrites both amount boxes in #,##0.00 form using the current culture; text that does
        /// not parse becomes 0.00, so under en-US 1234.5 shows as 1,234.50 and an empty box as
        /// 0.00.
        /// </summary>
        private void Highlight_Columns()
        {
            double val = 0;
            try
            {
                val = double.Parse(textBoxFLocalAmt.Text);
            }
            catch
            {
                val = 0;
            }
            textBoxFLocalAmt.Text = val.ToString("#,##0.00");
            try
            {
                val = double.Parse(textBoxFLocalAmt2.Text);
            }
            catch
            {
                val = 0;
            }
            textBoxFLocalAmt2.Text = val.ToString("#,##0.00");
        }

        /// <summary>
        /// Runs on every position change of the first-tab view, so amounts of the newly shown row
        /// are formatted.
        /// </summary>
        private void FrmVote_Chg_CN_PositionChanged(object sender, System.EventArgs e)
        {
            Highlight_Columns();
        }

        /// <summary>
        /// Enter moves to the next control; any key marks the box as changed by the user.
        /// </summary>
        private void checkBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox cbo = (CheckBox)sender;
            switch (e.KeyChar)
            {
                case (char)13:
                    this.ProcessTabKey(true);
                    break;
                default:
                    break;
            }
            bCheckBox1 = true;
        }

        private void checkBox1_MouseDown(object sender, MouseEventArgs e)
        {
            bCheckBox1 = true;
        }

        /// <summary>
        /// Binding also raises CheckedChanged when the position moves, so bCheckBox1 limits the
        /// switch to edit mode to user input. bDataChanged is set after EditModeOn because that
        /// call clears it.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bAddNew == false & bEditStatus == false & bCheckBox1)
            {
                EditModeOn();
            }
            bDataChanged = true;
        }

        #region FindData
        /// <summary>
        /// Reloads the grid table from the database with the same mk_periodcustomer filter as the
        /// first tab, dropping any unsaved grid edits, then recomputes the total. A failed read is
        /// ignored and leaves the grid empty.
        /// </summary>
        private void FindData1()
        {
            if (dsA.BFRecords1.Count > 0)
            {
                dsA.BFRecords1.Clear();
            }

            if (iMonthNo == 1)
            {
                sqlCommand1.CommandText = "SELECT  BFRecords.xsequence, BFRecords.account_id, BFRecords.account_name, BFRecords.description, BFRecords.foreign_amt, BFRecords.local_amt,                    BFRecords.currency_id, BFRecords.minus_invoice_yesno, BFRecords.mk_periodcustomer,                    BFRecords.create_stamp " + FrmMain.pszFalse + "FROM  BFForeignRecords                     BFRecords WHERE (BFRecords.mk_periodcustomer = 0) " + FrmMain.pszFalse + "ORDER BY BFRecords.xsequence";
            }
            else
            {
                sqlCommand1.CommandText = "SELECT  BFRecords.xsequence, BFRecords.account_id, BFRecords.account_name, BFRecords.description, BFRecords.foreign_amt, BFRecords.local_amt,                    BFRecords.currency_id, BFRecords.minus_invoice_yesno, BFRecords.mk_periodcustomer,                    BFRecords.create_stamp " + FrmMain.pszFalse + "FROM  BFForeignRecords                     BFRecords WHERE (BFRecords.mk_periodcustomer = 1) " + FrmMain.pszFalse + "ORDER BY BFRecords.xsequence";
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dsA.BFRecords1.Load(sqlCommand1.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();

            CalculateBFOutstandingAmount();
        }

        /// <summary>
        /// Sums foreign_amt over the rows visible in dataViewBFRecords1, counting a null or
        /// non-double cell as 0: rows of 100, null and 50.5 show 150.50.
        /// </summary>
        private void CalculateBFOutstandingAmount()
        {
            double v_Value = 0;
            double v_Amount = 0;

            for (int i = 0; i < dataViewBFRecords1.Count; i++)
            {
                try
                {
                    v_Value = (double)dataViewBFRecords1[i]["foreign_amt"];
                }
                catch
                {
                    v_Value = 0;
                }

                v_Amount = v_Amount + v_Value;
            }

            textBoxBFLocalAmt.Text = v_Amount.ToString("#,##0.00");
        }
        #endregion FindData 
        #endregion Utilities sub-routines

        /// <summary>
        /// Reloads the grid from the database, dropping unsaved grid edits without asking, and
        /// updates the count.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            FindData1();
            Record_Movement();
        }

        /// <summary>
        /// After a font change, GP rescales controls from the designer size and the refresh button
        /// is matched to the total box height. Select(0, 0) puts the caret at the start of each
        /// combo with no text selected.
        /// </summary>
        private void FrmPeriodBFCustomer_Shown(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                GP.ControlsSizeGet(this, iFormWidth, iFormHeight);
                buttonRefresh.Height = textBoxBFLocalAmt.Height;
            }
            cmbAccount.Select(0, 0);
            cmbAccount2.Select(0, 0);
        }

        /// <summary>
        /// Records in FrmMain.pbIsMaximized whether the user maximized or restored the window,
        /// which FrmShortCut_Load reads on the next load. The low four bits of a system command's
        /// wParam are used by Windows internally, so they are masked off before comparing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;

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
    }
}
