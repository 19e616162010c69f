/*
 * Maintains employee records on an MDI child form: it loads open Employee rows, zip codes and two
 * lookup lists into a typed dataset over the shared ODBC connection held by FrmMain, then binds
 * detail controls to one DataView and a DevExpress grid to a second, read-only view of the same
 * table. Toolbar commands do not arrive as method calls. The toolbar changes the form's BackColor,
 * and FrmEmployee_BackColorChanged routes the command in FrmMain.pToolBar to navigation, add,
 * save, restore, delete, print or attach. Key, mouse and value-change handlers set touched flags
 * and isAdding, isEditing and isDirty, which ConfirmPendingChanges, SaveRecord, RestoreRecord and
 * DeleteRecord read and reset. A save writes through prepared insert or update commands guarded by
 * a timestamp check, and a delete is a soft update that marks the row closed.
 */
namespace LorveNia {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;


    /// <summary>
    /// The form keeps its add and edit state in plain bool fields instead of asking the binding.
    /// SaveRecord, RestoreRecord and DeleteRecord each reset most of these flags, and a rejected
    /// number in AcceptNewNumber resets several, so any new path that ends an add or edit has to
    /// clear the same flags. Otherwise later key presses and value changes are misread.
    /// </summary>
    public class FrmEmployee
    : MDIForm {
        /// <summary>
        /// Reused for every query in FrmEmployee_Load. Its CommandText is replaced before each
        /// ExecuteReader, so the queries there run one after another and never overlap.
        /// </summary>
        private OdbcCommand selectCommand = new OdbcCommand();
        /// <summary>
        /// Shared by the lookup loops in FrmEmployee_Load and by UpdateRecord. Each use closes it
        /// before the connection is closed or another reader is opened.
        /// </summary>
        private OdbcDataReader reader;
        /// <summary>
        /// This command and the four after it get their connection, SQL and parameters once, in
        /// PrepareCommands. Calling that method a second time would add every parameter again.
        /// </summary>
        private OdbcCommand insertCommand = new OdbcCommand();
        private OdbcCommand afterInsertCommand = new OdbcCommand();
        private OdbcCommand updateCommand = new OdbcCommand();
        /// <summary>
        /// PrepareCommands gives this command only its connection. DeleteRecord sets its SQL and
        /// rebuilds its parameters on each call, because it runs two different statements.
        /// </summary>
        private OdbcCommand deleteCommand = new OdbcCommand();
        private OdbcCommand idCommand = new OdbcCommand();
        private OdbcCommand timeStampCommand = new OdbcCommand();
        /// <summary>
        /// Set from the binding's Current by the save, insert, update, delete and number-accepting
        /// methods just before use. Each method re-reads it instead of relying on an earlier value.
        /// </summary>
        private DataRowView currentRow;
        private TabControl tabControl;
        private TabPage tabEmployee;
        private TabPage tabList;
        private dsCommon commonData;
        /// <summary>
        /// Detail view, sorted by Employee_ID. Its BindingContext position is the current record
        /// for every detail control and for cboEmployeeId, which lists the same view.
        /// </summary>
        private DataView employeeView;
        /// <summary>
        /// Sorted by Zip_Code, so zipCodeView.Find in txtZipCode_Leave searches that column. It is
        /// also the data source of both zipCodeGrid and the hidden cboZipCode.
        /// </summary>
        private DataView zipCodeView;
        private Label lblStartDate;
        private Label lblRemark;
        private Label lblEmployeeNo;
        private TextBox txtRemark;
        private TextBox txtEmployeeName;
        private Button btnZipCode;
        private Label lblFax;
        private Label lblPostAddress;
        private Label lblExtraAddress;
        private Label lblDistrict;
        private Label lblCountry;
        private Label lblProvince;
        private Label lblZipCode;
        private TextBox txtFax;
        private TextBox txtPostAddress;
        private TextBox txtExtraAddress;
        private TextBox txtDistrict;
        private TextBox txtCountry;
        private TextBox txtProvince;
        private TextBox txtZipCode;
        private TextBox txtHomeAddress;
        private TextBox txtEmployeeOrder;
        private Label lblSex;
        private Label lblPassword;
        private Label lblIdCardNo;
        private Label lblSocialNo;
        private TextBox txtNote;
        private TextBox txtPassword;
        private TextBox txtIdCardNo;
        private TextBox txtSocialNo;
        private ToolTip toolTip;
        /// <summary>
        /// True from BeginEdit until a save, restore or delete. Add mode is tracked separately in
        /// isAdding, and the two can both be true at once.
        /// </summary>
        private bool isEditing;
        private bool isAdding;
        /// <summary>
        /// Armed and disarmed by FrmEmployee_BackColorChanged. A toolbar command only runs when the
        /// flag was already true as the color changed.
        /// </summary>
        private bool isToolbarCall;
        /// <summary>
        /// Cleared by SaveRecord and RestoreRecord while they move the binding, so
        /// cboEmployeeId_SelectedIndexChanged does not call ConfirmPendingChanges again from inside
        /// them.
        /// </summary>
        private bool selectionReady = true;
        /// <summary>
        /// This flag and the next two record that the user touched a combo, check box or date
        /// picker. The value-change handlers use them to tell user edits from changes caused by
        /// navigation or binding.
        /// </summary>
        private bool comboTouched;
        private bool checkBoxTouched;
        private bool datePickerTouched;
        /// <summary>
        /// When true, SaveRecord encrypts the Passward value before writing. It is set by
        /// btnPassword_Click and by the RecordAdd command, and cleared by BeginEdit.
        /// </summary>
        private bool passwordChanged;
        /// <summary>
        /// True once the typed number for a new row is accepted. While it is false in add mode,
        /// Enter and Validating on cboEmployeeId run AcceptNewNumber.
        /// </summary>
        private bool numberAccepted;
        /// <summary>
        /// Marks unsaved changes. ConfirmPendingChanges acts only when this is set.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Starts true so value changes raised while the form loads and binds do not start an edit.
        /// FrmEmployee_Load clears it at the end.
        /// </summary>
        private bool suspendEditTracking = true;
        /// <summary>
        /// Updated on every position change. The date-picker and combo handlers start an edit only
        /// when the position still equals this value.
        /// </summary>
        private int lastPosition;
        private int positionBeforeAdd;
        private int initialHeight;
        private int initialWidth;
        /// <summary>
        /// Position of the row created by AddNew. AcceptNewNumber removes the row at this position
        /// when the number is rejected.
        /// </summary>
        private int newRowPosition;
        /// <summary>
        /// Empty until a number for the new row has been written into it. A non-empty value blocks
        /// typing and clicks in cboEmployeeId for the rest of the add.
        /// </summary>
        private string newNumber;
        private string lastButtonName;
        /// <summary>
        /// Filled in FrmEmployee_Load: a first "No Dept" or "All Dept" entry, then one MiscTable
        /// per Department_Info row.
        /// </summary>
        private ArrayList departmentItems = new ArrayList();
        private ArrayList departmentLookupItems = new ArrayList();
        /// <summary>
        /// Starts with an "All Dept" entry added in FrmEmployee_Load, followed by the Misc_Table
        /// rows of set 16.
        /// </summary>
        private ArrayList miscItems = new ArrayList();
        /// <summary>
        /// Toolbar layout used whenever no add or edit is active. Restore, save and delete return
        /// the toolbar to it.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText toolbarState;
        /// <summary>
        /// Color captured at load. The toolbar handler resets BackColor to it after each command.
        /// </summary>
        private Color formBackColor;
        private DialogResult deleteAnswer;
        private GeneralPurpose general = new GeneralPurpose();
        private DataGrid zipCodeGrid;
        private DataGridTableStyle zipCodeTableStyle;
        private DataGridTextBoxColumn colZipCode;
        private DataGridTextBoxColumn colProvinceCode;
        private DataGridTextBoxColumn colCountryCode;
        private ComboBox cboZipCode;
        private ComboBox cboEmployeeId;
        private DataView employeeListView;
        private DateTimePicker dtpStartDate;
        private Label lblTerminationDate;
        private DateTimePicker dtpTerminationDate;
        private Label lblNote;
        private ComboBox cboSex;
        private HelpProvider helpProvider;
        private Button btnPassword;
        private CheckBox checkBox1;
        private CheckBox chkIsLocal;
        private CheckBox chkIsManPower;
        private CheckBox chkFreelance;
        private GridControl gridEmployees;
        private GridView gridViewEmployees;
        private GridColumn colId;
        private GridColumn colName;
        private GridColumn colRemark;
        private GridColumn colSex;
        private GridColumn colIdCard;
        private RepositoryItemLookUpEdit sexLookup;
        private Label lblDepartment;
        private ComboBox cboDepartment;
        private Panel panelHeader;
        private Panel panelPersonal;
        private Panel panelAddress;
        private CheckBox chkSalaryRecord;
        private PictureBox picAttachment;
        private IContainer components;
        /// <summary>
        /// Set from a background thread in ShowTabsLater. FrmEmployee_SizeChanged and
        /// FrmEmployee_Move read it to decide whether to hide the tabs and redo the layout.
        /// </summary>
        private bool moveHandled;

        public FrmEmployee() {
            this.InitializeComponent();
            toolTip = new ToolTip();
            // LoadLabel sets tooltips through toolTip, so it has to run after toolTip is created
            // on the line above. Otherwise SetToolTip is called on a null reference.
            LoadLabel();
            // The BackColorChanged handler is wired in InitializeComponent. If this assignment
            // changes the color, it runs once with isToolbarCall clear and only arms the flag, so
            // the first real toolbar change already dispatches a command.
            BackColor = FrmMain.pcSkillColor;
            // The size right after InitializeComponent is the baseline that ControlsSizeSave,
            // ControlsSizeGet and SaveFormState scale from. It has to be captured before anything
            // resizes the form.
            initialWidth = this.Width;
            initialHeight = this.Height;
            helpProvider.HelpNamespace = FrmMain.pszHelpFile;
            // Each position change stores lastPosition for the edit checks and updates the
            // attachment icon for the shown number.
            this.BindingContext[employeeView].PositionChanged += new EventHandler(Employee_PositionChanged);
        }

        /// <summary>
        /// Closing calls Dispose itself, so this override runs from inside the Closing handler as
        /// well as on a normal dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls, binds each detail control to a column of employeeView
        /// with formatting enabled, and wires the shared key, mouse and change handlers. Several
        /// controls are bound to columns whose names differ from their own, for example txtSocialNo
        /// to Passport, txtIdCardNo to Email2 and txtPassword to Passward, and the binding strings
        /// decide which column is edited. Label and caption texts set here are later replaced by
        /// LoadLabel.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmEmployee));
            tabControl = new TabControl();
            tabEmployee = new TabPage();
            zipCodeGrid = new DataGrid();
            zipCodeView = new DataView();
            commonData = new dsCommon();
            zipCodeTableStyle = new DataGridTableStyle();
            colZipCode = new DataGridTextBoxColumn();
            colProvinceCode = new DataGridTextBoxColumn();
            colCountryCode = new DataGridTextBoxColumn();
            panelPersonal = new Panel();
            chkSalaryRecord = new CheckBox();
            employeeView = new DataView();
            lblDepartment = new Label();
            lblSocialNo = new Label();
            cboDepartment = new ComboBox();
            txtSocialNo = new TextBox();
            chkFreelance = new CheckBox();
            txtIdCardNo = new TextBox();
            chkIsManPower = new CheckBox();
            txtPassword = new TextBox();
            chkIsLocal = new CheckBox();
            txtNote = new TextBox();
            btnPassword = new Button();
            lblIdCardNo = new Label();
            cboSex = new ComboBox();
            lblPassword = new Label();
            lblNote = new Label();
            lblSex = new Label();
            panelAddress = new Panel();
            btnZipCode = new Button();
            txtEmployeeOrder = new TextBox();
            lblFax = new Label();
            txtHomeAddress = new TextBox();
            lblPostAddress = new Label();
            txtZipCode = new TextBox();
            lblExtraAddress = new Label();
            txtProvince = new TextBox();
            lblDistrict = new Label();
            txtCountry = new TextBox();
            lblCountry = new Label();
            txtDistrict = new TextBox();
            lblProvince = new Label();
            txtExtraAddress = new TextBox();
            lblZipCode = new Label();
            txtPostAddress = new TextBox();
            txtFax = new TextBox();
            panelHeader = new Panel();
            checkBox1 = new CheckBox();
            lblEmployeeNo = new Label();
            dtpTerminationDate = new DateTimePicker();
            txtEmployeeName = new TextBox();
            lblTerminationDate = new Label();
            txtRemark = new TextBox();
            dtpStartDate = new DateTimePicker();
            lblRemark = new Label();
            cboEmployeeId = new ComboBox();
            lblStartDate = new Label();
            cboZipCode = new ComboBox();
            tabList = new TabPage();
            gridEmployees = new GridControl();
            employeeListView = new DataView();
            gridViewEmployees = new GridView();
            colId = new GridColumn();
            colName = new GridColumn();
            colRemark = new GridColumn();
            colSex = new GridColumn();
            sexLookup = new RepositoryItemLookUpEdit();
            colIdCard = new GridColumn();
            helpProvider = new HelpProvider();
            picAttachment = new PictureBox();
            tabControl.SuspendLayout();
            tabEmployee.SuspendLayout();
            zipCodeGrid.BeginInit();
            zipCodeView.BeginInit();
            commonData.BeginInit();
            panelPersonal.SuspendLayout();
            employeeView.BeginInit();
            panelAddress.SuspendLayout();
            panelHeader.SuspendLayout();
            tabList.SuspendLayout();
            gridEmployees.BeginInit();
            employeeListView.BeginInit();
            gridViewEmployees.BeginInit();
            sexLookup.BeginInit();
            ((System.ComponentModel.ISupportInitialize)picAttachment).BeginInit();
            SuspendLayout();
            tabControl.Controls.Add(tabEmployee);
            tabControl.Controls.Add(tabList);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(640, 0x214);
            tabControl.TabIndex = 0;
            tabControl.TabStop = false;
            tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
            tabControl.KeyDown += new KeyEventHandler(tabControl_KeyDown);
            tabEmployee.BackColor = SystemColors.ControlLightLight;
            tabEmployee.Controls.Add(zipCodeGrid);
            tabEmployee.Controls.Add(panelPersonal);
            tabEmployee.Controls.Add(panelAddress);
            tabEmployee.Controls.Add(panelHeader);
            tabEmployee.Location = new Point(4, 0x1b);
            tabEmployee.Name = "tabEmployee";
            tabEmployee.Size = new Size(0x278, 0x1f5);
            tabEmployee.TabIndex = 0;
            tabEmployee.Text = "Employee";
            tabEmployee.Paint += new PaintEventHandler(TabPage_Paint);
            zipCodeGrid.AllowNavigation = false;
            zipCodeGrid.BackgroundColor = SystemColors.ControlLightLight;
            zipCodeGrid.CaptionVisible = false;
            zipCodeGrid.DataMember = "";
            zipCodeGrid.DataSource = zipCodeView;
            zipCodeGrid.HeaderForeColor = SystemColors.ControlText;
            zipCodeGrid.Location = new Point(8, 0x106);
            zipCodeGrid.Name = "zipCodeGrid";
            zipCodeGrid.ReadOnly = true;
            zipCodeGrid.RowHeadersVisible = false;
            zipCodeGrid.RowHeaderWidth = 15;
            zipCodeGrid.Size = new Size(0x177, 0x7b);
            zipCodeGrid.TabIndex = 5;
            zipCodeGrid.TableStyles.AddRange(new DataGridTableStyle[] { zipCodeTableStyle });
            zipCodeGrid.TabStop = false;
            zipCodeGrid.Visible = false;
            zipCodeGrid.DoubleClick += new EventHandler(zipCodeGrid_DoubleClick);
            zipCodeGrid.MouseUp += new MouseEventHandler(zipCodeGrid_MouseUp);
            zipCodeView.Sort = "Zip_Code";
            zipCodeView.Table = commonData.ZipCode;
            commonData.DataSetName = "dsCommon";
            commonData.Locale = new CultureInfo("en-US");
            commonData.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            zipCodeTableStyle.DataGrid = zipCodeGrid;
            zipCodeTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colZipCode, colProvinceCode, colCountryCode });
            zipCodeTableStyle.HeaderBackColor = SystemColors.Highlight;
            zipCodeTableStyle.HeaderForeColor = SystemColors.Control;
            zipCodeTableStyle.MappingName = "Zip_Code";
            zipCodeTableStyle.RowHeadersVisible = false;
            zipCodeTableStyle.RowHeaderWidth = 15;
            colZipCode.Format = "";
            colZipCode.FormatInfo = null;
            colZipCode.MappingName = "Zip_Code";
            colZipCode.Width = 0x4b;
            colProvinceCode.Format = "";
            colProvinceCode.FormatInfo = null;
            colProvinceCode.MappingName = "Province_Code";
            colProvinceCode.Width = 0x7d;
            colCountryCode.Format = "";
            colCountryCode.FormatInfo = null;
            colCountryCode.MappingName = "Country_Code";
            colCountryCode.Width = 0x94;
            panelPersonal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelPersonal.BackColor = Color.Transparent;
            panelPersonal.BorderStyle = BorderStyle.FixedSingle;
            panelPersonal.Controls.Add(chkSalaryRecord);
            panelPersonal.Controls.Add(lblDepartment);
            panelPersonal.Controls.Add(lblSocialNo);
            panelPersonal.Controls.Add(cboDepartment);
            panelPersonal.Controls.Add(txtSocialNo);
            panelPersonal.Controls.Add(chkFreelance);
            panelPersonal.Controls.Add(txtIdCardNo);
            panelPersonal.Controls.Add(chkIsManPower);
            panelPersonal.Controls.Add(txtPassword);
            panelPersonal.Controls.Add(chkIsLocal);
            panelPersonal.Controls.Add(txtNote);
            panelPersonal.Controls.Add(btnPassword);
            panelPersonal.Controls.Add(lblIdCardNo);
            panelPersonal.Controls.Add(cboSex);
            panelPersonal.Controls.Add(lblPassword);
            panelPersonal.Controls.Add(lblNote);
            panelPersonal.Controls.Add(lblSex);
            panelPersonal.Location = new Point(0x146, 160);
            panelPersonal.Name = "panelPersonal";
            panelPersonal.Size = new Size(0x122, 0x145);
            panelPersonal.TabIndex = 8;
            chkSalaryRecord.DataBindings.Add(new Binding("Checked", employeeView, "Salary_Record", true));
            chkSalaryRecord.Location = new Point(0x9a, 0xbd);
            chkSalaryRecord.Name = "chkSalaryRecord";
            chkSalaryRecord.Size = new Size(0x7a, 20);
            chkSalaryRecord.TabIndex = 0x1a;
            chkSalaryRecord.Text = "Salary record";
            chkSalaryRecord.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            chkSalaryRecord.KeyPress += new KeyPressEventHandler(CheckBox_KeyPress);
            chkSalaryRecord.MouseDown += new MouseEventHandler(CheckBox_MouseDown);
            employeeView.Sort = "Employee_ID";
            employeeView.Table = commonData.Employee;
            lblDepartment.Location = new Point(6, 0x86);
            lblDepartment.Name = "lblDepartment";
            lblDepartment.Size = new Size(0x7e, 20);
            lblDepartment.TabIndex = 0x19;
            lblDepartment.Text = "Department";
            lblDepartment.TextAlign = ContentAlignment.MiddleRight;
            lblSocialNo.Location = new Point(6, 10);
            lblSocialNo.Name = "lblSocialNo";
            lblSocialNo.Size = new Size(0x7e, 20);
            lblSocialNo.TabIndex = 0x13;
            lblSocialNo.Text = "Social No.";
            lblSocialNo.TextAlign = ContentAlignment.MiddleRight;
            cboDepartment.DataBindings.Add(new Binding("SelectedValue", employeeView, "Department_ID", true));
            cboDepartment.DisplayMember = "Value";
            cboDepartment.DropDownWidth = 0xaf;
            cboDepartment.Location = new Point(0x8a, 0x83);
            cboDepartment.Name = "cboDepartment";
            cboDepartment.Size = new Size(0x8e, 0x1a);
            cboDepartment.TabIndex = 5;
            cboDepartment.Text = "comboBox1";
            cboDepartment.ValueMember = "ID";
            cboDepartment.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            cboDepartment.KeyDown += new KeyEventHandler(ComboBox_KeyDown);
            cboDepartment.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            cboDepartment.MouseDown += new MouseEventHandler(ComboBox_MouseDown);
            txtSocialNo.DataBindings.Add(new Binding("Text", employeeView, "Passport", true));
            txtSocialNo.Location = new Point(0x8a, 11);
            txtSocialNo.Name = "txtSocialNo";
            txtSocialNo.Size = new Size(0x8e, 0x1a);
            txtSocialNo.TabIndex = 0;
            txtSocialNo.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtSocialNo.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            chkFreelance.DataBindings.Add(new Binding("Checked", employeeView, "Freelance", true));
            chkFreelance.Location = new Point(0x9a, 0xa3);
            chkFreelance.Name = "chkFreelance";
            chkFreelance.Size = new Size(0x7a, 20);
            chkFreelance.TabIndex = 8;
            chkFreelance.Text = "Freelance";
            chkFreelance.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            chkFreelance.KeyPress += new KeyPressEventHandler(CheckBox_KeyPress);
            chkFreelance.MouseDown += new MouseEventHandler(CheckBox_MouseDown);
            txtIdCardNo.DataBindings.Add(new Binding("Text", employeeView, "Email2", true));
            txtIdCardNo.Location = new Point(0x8a, 0x29);
            txtIdCardNo.Name = "txtIdCardNo";
            txtIdCardNo.Size = new Size(0x8e, 0x1a);
            txtIdCardNo.TabIndex = 1;
            txtIdCardNo.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtIdCardNo.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            chkIsManPower.DataBindings.Add(new Binding("Checked", employeeView, "IsManPower", true));
            chkIsManPower.Location = new Point(20, 0xbd);
            chkIsManPower.Name = "chkIsManPower";
            chkIsManPower.Size = new Size(0x80, 20);
            chkIsManPower.TabIndex = 7;
            chkIsManPower.Text = "Foreign";
            chkIsManPower.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            chkIsManPower.KeyPress += new KeyPressEventHandler(CheckBox_KeyPress);
            chkIsManPower.MouseDown += new MouseEventHandler(CheckBox_MouseDown);
            txtPassword.DataBindings.Add(new Binding("Text", employeeView, "Passward", true));
            txtPassword.Enabled = false;
            txtPassword.Location = new Point(0x8a, 0x49);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(0x74, 0x1a);
            txtPassword.TabIndex = 2;
            txtPassword.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtPassword.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            chkIsLocal.DataBindings.Add(new Binding("Checked", employeeView, "IsLocal", true));
            chkIsLocal.Location = new Point(20, 0xa3);
            chkIsLocal.Name = "chkIsLocal";
            chkIsLocal.Size = new Size(0x80, 20);
            chkIsLocal.TabIndex = 6;
            chkIsLocal.Text = "Local";
            chkIsLocal.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            chkIsLocal.KeyPress += new KeyPressEventHandler(CheckBox_KeyPress);
            chkIsLocal.MouseDown += new MouseEventHandler(CheckBox_MouseDown);
            txtNote.DataBindings.Add(new Binding("Text", employeeView, "Note", true));
            txtNote.Location = new Point(20, 0xf3);
            txtNote.Multiline = true;
            txtNote.Name = "txtNote";
            txtNote.Size = new Size(260, 0x45);
            txtNote.TabIndex = 8;
            txtNote.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtNote.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            btnPassword.BackColor = SystemColors.GradientInactiveCaption;
            btnPassword.FlatStyle = FlatStyle.Flat;
            btnPassword.ForeColor = SystemColors.GradientActiveCaption;
            btnPassword.Image = (Image)manager.GetObject("Button16_Save.Image");
            btnPassword.Location = new Point(260, 0x48);
            btnPassword.MaximumSize = new Size(0x22, 0);
            btnPassword.Name = "btnPassword";
            btnPassword.Size = new Size(0x15, 0x1b);
            btnPassword.TabIndex = 3;
            btnPassword.TabStop = false;
            btnPassword.UseVisualStyleBackColor = false;
            btnPassword.Click += new EventHandler(btnPassword_Click);
            lblIdCardNo.Location = new Point(7, 0x29);
            lblIdCardNo.Name = "lblIdCardNo";
            lblIdCardNo.Size = new Size(0x7e, 20);
            lblIdCardNo.TabIndex = 20;
            lblIdCardNo.Text = "ID Card No.";
            lblIdCardNo.TextAlign = ContentAlignment.MiddleRight;
            cboSex.DataBindings.Add(new Binding("SelectedValue", employeeView, "Sex", true));
            cboSex.DisplayMember = "Value";
            cboSex.DropDownWidth = 0xaf;
            cboSex.Location = new Point(0x8a, 0x65);
            cboSex.Name = "cboSex";
            cboSex.Size = new Size(0x8f, 0x1a);
            cboSex.TabIndex = 4;
            cboSex.Text = "comboBox1";
            cboSex.ValueMember = "ID";
            cboSex.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            cboSex.KeyDown += new KeyEventHandler(ComboBox_KeyDown);
            cboSex.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            cboSex.MouseDown += new MouseEventHandler(ComboBox_MouseDown);
            lblPassword.Location = new Point(7, 0x48);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(0x7e, 20);
            lblPassword.TabIndex = 0x15;
            lblPassword.Text = "Military Service";
            lblPassword.TextAlign = ContentAlignment.MiddleRight;
            lblNote.Location = new Point(0x11, 0xdb);
            lblNote.Name = "lblNote";
            lblNote.Size = new Size(0x5f, 20);
            lblNote.TabIndex = 0x17;
            lblNote.Text = "Note";
            lblNote.TextAlign = ContentAlignment.MiddleLeft;
            lblSex.Location = new Point(7, 0x67);
            lblSex.Name = "lblSex";
            lblSex.Size = new Size(0x7e, 20);
            lblSex.TabIndex = 0x16;
            lblSex.Text = "Gender";
            lblSex.TextAlign = ContentAlignment.MiddleRight;
            panelAddress.BackColor = Color.Transparent;
            panelAddress.BorderStyle = BorderStyle.FixedSingle;
            panelAddress.Controls.Add(btnZipCode);
            panelAddress.Controls.Add(txtEmployeeOrder);
            panelAddress.Controls.Add(lblFax);
            panelAddress.Controls.Add(txtHomeAddress);
            panelAddress.Controls.Add(lblPostAddress);
            panelAddress.Controls.Add(txtZipCode);
            panelAddress.Controls.Add(lblExtraAddress);
            panelAddress.Controls.Add(txtProvince);
            panelAddress.Controls.Add(lblDistrict);
            panelAddress.Controls.Add(txtCountry);
            panelAddress.Controls.Add(lblCountry);
            panelAddress.Controls.Add(txtDistrict);
            panelAddress.Controls.Add(lblProvince);
            panelAddress.Controls.Add(txtExtraAddress);
            panelAddress.Controls.Add(lblZipCode);
            panelAddress.Controls.Add(txtPostAddress);
            panelAddress.Controls.Add(txtFax);
            panelAddress.Location = new Point(15, 160);
            panelAddress.Name = "panelAddress";
            panelAddress.Size = new Size(0x131, 0x145);
            panelAddress.TabIndex = 7;
            btnZipCode.BackColor = SystemColors.GradientInactiveCaption;
            btnZipCode.FlatStyle = FlatStyle.Flat;
            btnZipCode.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            btnZipCode.ForeColor = SystemColors.GradientActiveCaption;
            btnZipCode.Image = (Image)manager.GetObject("Button48_DelX.Image");
            btnZipCode.Location = new Point(0xf8, 0x49);
            btnZipCode.MaximumSize = new Size(0x22, 0);
            btnZipCode.Name = "btnZipCode";
            btnZipCode.Size = new Size(0x22, 0x19);
            btnZipCode.TabIndex = 0x13;
            btnZipCode.TabStop = false;
            btnZipCode.TextAlign = ContentAlignment.BottomCenter;
            btnZipCode.UseVisualStyleBackColor = false;
            btnZipCode.Click += new EventHandler(btnZipCode_Click);
            txtEmployeeOrder.DataBindings.Add(new Binding("Text", employeeView, "Employee_Order", true));
            txtEmployeeOrder.Location = new Point(0x12, 11);
            txtEmployeeOrder.Name = "txtEmployeeOrder";
            txtEmployeeOrder.Size = new Size(0x108, 0x1a);
            txtEmployeeOrder.TabIndex = 0;
            txtEmployeeOrder.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtEmployeeOrder.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            lblFax.Location = new Point(10, 0x10b);
            lblFax.Name = "lblFax";
            lblFax.Size = new Size(0x58, 0x16);
            lblFax.TabIndex = 0x12;
            lblFax.Text = "Remark";
            lblFax.TextAlign = ContentAlignment.MiddleRight;
            txtHomeAddress.DataBindings.Add(new Binding("Text", employeeView, "Home_Address", true));
            txtHomeAddress.Location = new Point(0x12, 0x2b);
            txtHomeAddress.Name = "txtHomeAddress";
            txtHomeAddress.Size = new Size(0x108, 0x1a);
            txtHomeAddress.TabIndex = 1;
            txtHomeAddress.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtHomeAddress.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            lblPostAddress.Location = new Point(0x12, 0xeb);
            lblPostAddress.Name = "lblPostAddress";
            lblPostAddress.Size = new Size(0x68, 20);
            lblPostAddress.TabIndex = 0x11;
            lblPostAddress.Text = "Zip Code";
            lblPostAddress.TextAlign = ContentAlignment.MiddleRight;
            txtZipCode.DataBindings.Add(new Binding("Text", employeeView, "Zip_Code", true));
            txtZipCode.Location = new Point(130, 0x4a);
            txtZipCode.Name = "txtZipCode";
            txtZipCode.Size = new Size(0x70, 0x1a);
            txtZipCode.TabIndex = 2;
            txtZipCode.KeyDown += new KeyEventHandler(txtZipCode_KeyDown);
            txtZipCode.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            txtZipCode.Leave += new EventHandler(txtZipCode_Leave);
            lblExtraAddress.Location = new Point(0x12, 0xcc);
            lblExtraAddress.Name = "lblExtraAddress";
            lblExtraAddress.Size = new Size(0x68, 20);
            lblExtraAddress.TabIndex = 0x10;
            lblExtraAddress.Text = "Tel";
            lblExtraAddress.TextAlign = ContentAlignment.MiddleRight;
            txtProvince.DataBindings.Add(new Binding("Text", employeeView, "Province_Code", true));
            txtProvince.Location = new Point(130, 0x6b);
            txtProvince.Name = "txtProvince";
            txtProvince.Size = new Size(0x98, 0x1a);
            txtProvince.TabIndex = 3;
            txtProvince.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtProvince.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            lblDistrict.Location = new Point(0x12, 0xab);
            lblDistrict.Name = "lblDistrict";
            lblDistrict.Size = new Size(0x68, 20);
            lblDistrict.TabIndex = 15;
            lblDistrict.Text = "Mobile";
            lblDistrict.TextAlign = ContentAlignment.MiddleRight;
            txtCountry.DataBindings.Add(new Binding("Text", employeeView, "Country_Code", true));
            txtCountry.Location = new Point(130, 0x8b);
            txtCountry.Name = "txtCountry";
            txtCountry.Size = new Size(0x98, 0x1a);
            txtCountry.TabIndex = 4;
            txtCountry.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtCountry.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            lblCountry.Location = new Point(0x12, 0x8b);
            lblCountry.Name = "lblCountry";
            lblCountry.Size = new Size(0x68, 20);
            lblCountry.TabIndex = 14;
            lblCountry.Text = "Province";
            lblCountry.TextAlign = ContentAlignment.MiddleRight;
            txtDistrict.DataBindings.Add(new Binding("Text", employeeView, "District", true));
            txtDistrict.Location = new Point(130, 0xab);
            txtDistrict.Name = "txtDistrict";
            txtDistrict.Size = new Size(0x98, 0x1a);
            txtDistrict.TabIndex = 5;
            txtDistrict.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtDistrict.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            lblProvince.Location = new Point(0x12, 0x6b);
            lblProvince.Name = "lblProvince";
            lblProvince.Size = new Size(0x68, 20);
            lblProvince.TabIndex = 13;
            lblProvince.Text = "County";
            lblProvince.TextAlign = ContentAlignment.MiddleRight;
            txtExtraAddress.DataBindings.Add(new Binding("Text", employeeView, "Extra_Address", true));
            txtExtraAddress.Location = new Point(130, 0xcc);
            txtExtraAddress.Name = "txtExtraAddress";
            txtExtraAddress.Size = new Size(0x98, 0x1a);
            txtExtraAddress.TabIndex = 6;
            txtExtraAddress.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtExtraAddress.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            lblZipCode.Location = new Point(0x12, 0x4a);
            lblZipCode.Name = "lblZipCode";
            lblZipCode.Size = new Size(0x68, 20);
            lblZipCode.TabIndex = 12;
            lblZipCode.Text = "City";
            lblZipCode.TextAlign = ContentAlignment.MiddleRight;
            txtPostAddress.DataBindings.Add(new Binding("Text", employeeView, "Post_Address", true));
            txtPostAddress.Location = new Point(130, 0xeb);
            txtPostAddress.Name = "txtPostAddress";
            txtPostAddress.Size = new Size(0x98, 0x1a);
            txtPostAddress.TabIndex = 7;
            txtPostAddress.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtPostAddress.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            txtFax.DataBindings.Add(new Binding("Text", employeeView, "Fax", true));
            txtFax.Location = new Point(0x66, 0x10b);
            txtFax.Name = "txtFax";
            txtFax.Size = new Size(180, 0x1a);
            txtFax.TabIndex = 8;
            txtFax.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtFax.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelHeader.BackColor = Color.Transparent;
            panelHeader.BorderStyle = BorderStyle.FixedSingle;
            panelHeader.Controls.Add(picAttachment);
            panelHeader.Controls.Add(checkBox1);
            panelHeader.Controls.Add(lblEmployeeNo);
            panelHeader.Controls.Add(dtpTerminationDate);
            panelHeader.Controls.Add(txtEmployeeName);
            panelHeader.Controls.Add(lblTerminationDate);
            panelHeader.Controls.Add(txtRemark);
            panelHeader.Controls.Add(dtpStartDate);
            panelHeader.Controls.Add(lblRemark);
            panelHeader.Controls.Add(cboEmployeeId);
            panelHeader.Controls.Add(lblStartDate);
            panelHeader.Controls.Add(cboZipCode);
            panelHeader.Location = new Point(15, 13);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(0x259, 0x8d);
            panelHeader.TabIndex = 6;
            checkBox1.DataBindings.Add(new Binding("Checked", employeeView, "Termination", true));
            checkBox1.Location = new Point(0x16f, 0x6c);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(0x90, 20);
            checkBox1.TabIndex = 13;
            checkBox1.Text = "Termination";
            checkBox1.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            checkBox1.KeyPress += new KeyPressEventHandler(CheckBox_KeyPress);
            checkBox1.MouseDown += new MouseEventHandler(CheckBox_MouseDown);
            lblEmployeeNo.Location = new Point(12, 9);
            lblEmployeeNo.Name = "lblEmployeeNo";
            lblEmployeeNo.Size = new Size(0x8c, 20);
            lblEmployeeNo.TabIndex = 3;
            lblEmployeeNo.Text = "Employee No.";
            lblEmployeeNo.TextAlign = ContentAlignment.MiddleRight;
            dtpTerminationDate.DataBindings.Add(new Binding("Checked", employeeView, "Termination_Date", true));
            dtpTerminationDate.Location = new Point(0x9c, 0x69);
            dtpTerminationDate.Name = "dtpTerminationDate";
            dtpTerminationDate.Size = new Size(0xc0, 0x1a);
            dtpTerminationDate.TabIndex = 4;
            dtpTerminationDate.ValueChanged += new EventHandler(DatePicker_ValueChanged);
            dtpTerminationDate.DropDown += new EventHandler(DatePicker_DropDown);
            dtpTerminationDate.KeyDown += new KeyEventHandler(DatePicker_KeyDown);
            dtpTerminationDate.MouseDown += new MouseEventHandler(DatePicker_MouseDown);
            txtEmployeeName.DataBindings.Add(new Binding("Text", employeeView, "Employee", true));
            txtEmployeeName.Location = new Point(0x117, 10);
            txtEmployeeName.Name = "txtEmployeeName";
            txtEmployeeName.Size = new Size(0x134, 0x1a);
            txtEmployeeName.TabIndex = 1;
            txtEmployeeName.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtEmployeeName.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            lblTerminationDate.Location = new Point(12, 0x69);
            lblTerminationDate.Name = "lblTerminationDate";
            lblTerminationDate.Size = new Size(0x8c, 20);
            lblTerminationDate.TabIndex = 11;
            lblTerminationDate.Text = "Termination Date";
            lblTerminationDate.TextAlign = ContentAlignment.MiddleRight;
            txtRemark.DataBindings.Add(new Binding("Text", employeeView, "Remark", true));
            txtRemark.Location = new Point(0x9c, 0x2a);
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new Size(0xc0, 0x1a);
            txtRemark.TabIndex = 2;
            txtRemark.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            txtRemark.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            dtpStartDate.Checked = false;
            dtpStartDate.DataBindings.Add(new Binding("Checked", employeeView, "Start_Date", true));
            dtpStartDate.Location = new Point(0x9c, 0x4a);
            dtpStartDate.Name = "dtpStartDate";
            dtpStartDate.Size = new Size(0xc0, 0x1a);
            dtpStartDate.TabIndex = 3;
            dtpStartDate.ValueChanged += new EventHandler(DatePicker_ValueChanged);
            dtpStartDate.DropDown += new EventHandler(DatePicker_DropDown);
            dtpStartDate.KeyDown += new KeyEventHandler(DatePicker_KeyDown);
            dtpStartDate.MouseDown += new MouseEventHandler(DatePicker_MouseDown);
            lblRemark.Location = new Point(12, 0x2a);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new Size(0x8c, 20);
            lblRemark.TabIndex = 4;
            lblRemark.Text = "Remark";
            lblRemark.TextAlign = ContentAlignment.MiddleRight;
            cboEmployeeId.DataSource = employeeView;
            cboEmployeeId.DisplayMember = "Employee_ID";
            cboEmployeeId.Location = new Point(0x9c, 10);
            cboEmployeeId.MaxLength = 10;
            cboEmployeeId.Name = "cboEmployeeId";
            cboEmployeeId.Size = new Size(120, 0x1a);
            cboEmployeeId.TabIndex = 0;
            cboEmployeeId.ValueMember = "Employee_ID";
            cboEmployeeId.SelectedIndexChanged += new EventHandler(cboEmployeeId_SelectedIndexChanged);
            cboEmployeeId.Click += new EventHandler(cboEmployeeId_Click);
            cboEmployeeId.KeyDown += new KeyEventHandler(cboEmployeeId_KeyDown);
            cboEmployeeId.KeyPress += new KeyPressEventHandler(cboEmployeeId_KeyPress);
            cboEmployeeId.Validating += new CancelEventHandler(cboEmployeeId_Validating);
            lblStartDate.Location = new Point(12, 0x4a);
            lblStartDate.Name = "lblStartDate";
            lblStartDate.Size = new Size(0x8c, 20);
            lblStartDate.TabIndex = 5;
            lblStartDate.Text = "Employee Order";
            lblStartDate.TextAlign = ContentAlignment.MiddleRight;
            cboZipCode.DataSource = zipCodeView;
            cboZipCode.DisplayMember = "Zip_Code";
            cboZipCode.Location = new Point(0x213, 0x69);
            cboZipCode.Name = "cboZipCode";
            cboZipCode.Size = new Size(0x41, 0x1a);
            cboZipCode.TabIndex = 6;
            cboZipCode.TabStop = false;
            cboZipCode.ValueMember = "Zip_Code";
            cboZipCode.Visible = false;
            tabList.BackColor = SystemColors.ControlLightLight;
            tabList.Controls.Add(gridEmployees);
            tabList.Location = new Point(4, 0x19);
            tabList.Name = "tabList";
            tabList.Size = new Size(0x278, 0x1f7);
            tabList.TabIndex = 1;
            tabList.Text = "List Chart";
            tabList.Paint += new PaintEventHandler(TabPage_Paint);
            gridEmployees.DataSource = employeeListView;
            gridEmployees.Dock = DockStyle.Fill;
            gridEmployees.Location = new Point(0, 0);
            gridEmployees.MainView = gridViewEmployees;
            gridEmployees.Name = "gridEmployees";
            gridEmployees.RepositoryItems.AddRange(new RepositoryItem[] { sexLookup });
            gridEmployees.Size = new Size(0x278, 0x1f5);
            gridEmployees.TabIndex = 3;
            gridEmployees.ViewCollection.AddRange(new BaseView[] { gridViewEmployees });
            gridEmployees.DoubleClick += new EventHandler(gridEmployees_DoubleClick);
            employeeListView.AllowDelete = false;
            employeeListView.AllowEdit = false;
            employeeListView.AllowNew = false;
            employeeListView.Sort = "Employee_ID";
            employeeListView.Table = commonData.Employee;
            gridViewEmployees.Columns.AddRange(new GridColumn[] { colId, colName, colRemark, colSex, colIdCard });
            gridViewEmployees.GridControl = gridEmployees;
            gridViewEmployees.Name = "gridViewEmployees";
            gridViewEmployees.OptionsBehavior.Editable = false;
            colId.Caption = "Number";
            colId.FieldName = "Employee_ID";
            colId.Name = "colId";
            colId.Visible = true;
            colId.VisibleIndex = 0;
            colId.Width = 0x45;
            colName.Caption = "Name";
            colName.FieldName = "Employee";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 1;
            colName.Width = 0xad;
            colRemark.Caption = "Remark";
            colRemark.FieldName = "Remark";
            colRemark.Name = "colRemark";
            colRemark.Visible = true;
            colRemark.VisibleIndex = 2;
            colRemark.Width = 0x75;
            colSex.Caption = "Gender";
            colSex.ColumnEdit = sexLookup;
            colSex.FieldName = "Sex";
            colSex.Name = "colSex";
            colSex.Visible = true;
            colSex.VisibleIndex = 3;
            colSex.Width = 0x4e;
            sexLookup.AutoHeight = false;
            sexLookup.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            sexLookup.DisplayMember = "Value";
            sexLookup.Name = "sexLookup";
            sexLookup.NullText = "";
            sexLookup.ValueMember = "ID";
            colIdCard.Caption = "ID Card No.";
            colIdCard.FieldName = "Email2";
            colIdCard.Name = "colIdCard";
            colIdCard.Visible = true;
            colIdCard.VisibleIndex = 4;
            colIdCard.Width = 0x57;
            picAttachment.ErrorImage = null;
            picAttachment.Image = (Image)manager.GetObject("aghz.Image");
            picAttachment.Location = new Point(0x231, 0x2a);
            picAttachment.MaximumSize = new Size(0x1a, 0x1a);
            picAttachment.Name = "picAttachment";
            picAttachment.Size = new Size(0x1a, 0x1a);
            picAttachment.SizeMode = PictureBoxSizeMode.Zoom;
            picAttachment.TabIndex = 0x48;
            picAttachment.TabStop = false;
            picAttachment.Visible = false;
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = SystemColors.ControlLightLight;
            ClientSize = new Size(640, 0x214);
            Controls.Add(tabControl);
            Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            helpProvider.SetHelpKeyword(this, "Employee record");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            Icon = (Icon)manager.GetObject("$this.Icon");
            Name = "FrmEmployee";
            helpProvider.SetShowHelp(this, true);
            Text = "Employee";
            Activated += new EventHandler(FrmEmployee_Activated);
            Closing += new CancelEventHandler(FrmEmployee_Closing);
            Load += new EventHandler(FrmEmployee_Load);
            Shown += new EventHandler(FrmEmployee_Shown);
            ResizeEnd += new EventHandler(FrmEmployee_ResizeEnd);
            BackColorChanged += new EventHandler(FrmEmployee_BackColorChanged);
            Enter += new EventHandler(FrmEmployee_Activated);
            Move += new EventHandler(FrmEmployee_Move);
            tabControl.ResumeLayout(false);
            tabEmployee.ResumeLayout(false);
            zipCodeGrid.EndInit();
            zipCodeView.EndInit();
            commonData.EndInit();
            panelPersonal.ResumeLayout(false);
            panelPersonal.PerformLayout();
            employeeView.EndInit();
            panelAddress.ResumeLayout(false);
            panelAddress.PerformLayout();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            tabList.ResumeLayout(false);
            gridEmployees.EndInit();
            employeeListView.EndInit();
            gridViewEmployees.EndInit();
            sexLookup.EndInit();
            ((System.ComponentModel.ISupportInitialize)picAttachment).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Loads all data and wires everything that depends on it. The employee rows are loaded
        /// before the department and misc lists are attached to their combos, and edit tracking is
        /// switched on only at the very end.
        /// </summary>
        private void FrmEmployee_Load(object e, EventArgs g) {
            // Added before any lookup is read, so the misc list always starts with this "All Dept"
            // entry.
            miscItems.Add(new MiscTable("", FrmMain.GetWord("All Dept")));
            FrmMain.SetGridViewFont(gridViewEmployees);
            zipCodeTableStyle.GridLineColor = FrmMain.pcGridLineColor;
            zipCodeTableStyle.BackColor = FrmMain.pcGridBackColor;
            // FrmMain.pbLongDate selects the long or short date format for both pickers.
            if (FrmMain.pbLongDate) {
                dtpStartDate.Format = DateTimePickerFormat.Long;
                dtpTerminationDate.Format = DateTimePickerFormat.Long;
            }
            else {
                dtpStartDate.Format = DateTimePickerFormat.Short;
                dtpTerminationDate.Format = DateTimePickerFormat.Short;
            }
            // Format and Parse are attached before the employee table is filled, so the very first
            // values pushed through the Checked bindings already go through DatePicker_Format.
            dtpStartDate.DataBindings["Checked"].Format += new ConvertEventHandler(DatePicker_Format);
            dtpStartDate.DataBindings["Checked"].Parse += new ConvertEventHandler(DatePicker_Parse);
            dtpTerminationDate.DataBindings["Checked"].Format += new ConvertEventHandler(DatePicker_Format);
            dtpTerminationDate.DataBindings["Checked"].Parse += new ConvertEventHandler(DatePicker_Parse);
            // Opened only if it is closed. It is closed again after the lookups, and each save or
            // delete opens and closes it itself.
            selectCommand.Connection = FrmMain.ConnectionStd;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            // Only open rows that have a Passport value are loaded. If the load fails, the form
            // closes and the rest of the load is skipped.
            selectCommand.CommandText = "SELECT * FROM Employee WHERE Clsd = 0 AND Passport IS NOT NULL ORDER BY Employee_ID";
            try {
                commonData.Employee.Load(selectCommand.ExecuteReader());
            }
            catch {
                MessageBox.Show("Missing 'Passport' Column Failed to Convert! \n  Please Contact PelmeDex support!", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                FrmMain.ConnectionStd.Close();
                Close();
                return;
            }
            // Under en-US the zip list is ordered by Zip_Code; other cultures order it by
            // Province_Code.
            if (CultureInfo.CurrentCulture.Name == "en-US") {
                selectCommand.CommandText = "SELECT * FROM Zip_Code_Info ORDER BY Zip_Code";
            }
            else {
                selectCommand.CommandText = "SELECT * FROM Zip_Code_Info ORDER BY Province_Code";
            }
            // A failed zip load is ignored and leaves the zip table empty, so the zip grid shows
            // nothing and txtZipCode_Leave finds no match.
            try {
                commonData.ZipCode.Load(selectCommand.ExecuteReader());
            }
            catch {
            }
            // Selects the first employee as soon as the rows exist. The selection is set again
            // further down, after the combos have their data sources.
            if (cboEmployeeId.Items.Count > 0) {
                cboEmployeeId.SelectedIndex = 0;
            }
            if (FrmMain.psLanguage == "THAI") {
                selectCommand.CommandText = "SELECT Serial_Number, Department_Name_THAI FROM Department_Info WHERE Status = 0 ORDER BY Department_Name_THAI ";
            }
            else {
                selectCommand.CommandText = "SELECT Serial_Number, Department_Name_ENGLISH FROM Department_Info WHERE Status = 0 ORDER BY Department_Name_ENGLISH ";
            }
            // The first list entry depends on pbDepartmentNo: "0" for no department, or an empty
            // ID for all departments.
            if (FrmMain.pbDepartmentNo) {
                departmentItems.Add(new MiscTable("0", "No Dept"));
            }
            else {
                departmentItems.Add(new MiscTable(string.Empty, FrmMain.GetWord("All Dept")));
            }
            // Each row becomes one entry. A row whose first column is not a string, or whose name
            // cannot be read as a string, throws inside the try and is skipped without a message.
            reader = selectCommand.ExecuteReader();
            while (reader.Read()) {
                try {
                    if (FrmMain.psLanguage == "THAI") {
                        departmentItems.Add(new MiscTable((string) reader[0], reader.GetString(1)));
                    }
                    else {
                        departmentItems.Add(new MiscTable((string) reader[0], reader.GetString(1)));
                    }
                }
                catch {
                }
            }
            // Closed before the next ExecuteReader reuses selectCommand on the same connection.
            reader.Close();
            if (FrmMain.psLanguage == "THAI") {
                selectCommand.CommandText = "SELECT ID, THAI FROM Misc_Table WHERE [Set] = 16 ORDER BY ID ";
            }
            else {
                selectCommand.CommandText = "SELECT ID, ENGLISH FROM Misc_Table WHERE [Set] = 16 ORDER BY ID ";
            }
            reader = selectCommand.ExecuteReader();
            while (reader.Read()) {
                try {
                    // Same rule as the department loop: a row that fails its casts is left out of
                    // the list.
                    miscItems.Add(new MiscTable((string) reader[0], reader.GetString(1)));
                }
                catch {
                }
            }
            reader.Close();
            // The lookups are done, so the connection is closed. PrepareCommands below only
            // assigns the connection and does not open it.
            FrmMain.ConnectionStd.Close();
            // The grid lookup gets its own copy of the list, so it is a separate instance from the
            // one bound to cboSex.
            departmentLookupItems = (ArrayList) departmentItems.Clone();
            // The grid column that shows the Sex field resolves its display text through this
            // department-list copy, with Value as the display member and ID as the value member.
            sexLookup.DataSource = departmentLookupItems;
            PrepareCommands();
            // cboSex lists the department entries and cboDepartment lists the Misc_Table set 16
            // entries, each binding SelectedValue through the ID member set in
            // InitializeComponent.
            cboSex.DataSource = departmentItems;
            cboDepartment.DataSource = miscItems;
            // Without pbDepartmentNo the department field is hidden, though its binding stays.
            if (!FrmMain.pbDepartmentNo) {
                cboDepartment.Visible = false;
                lblDepartment.Visible = false;
            }
            Cursor.Current = Cursors.Default;
            // BackColor already holds FrmMain.pcSkillColor from the constructor. That color is
            // what every toolbar command restores.
            formBackColor = BackColor;
            if (employeeView.Count > 0) {
                cboEmployeeId.SelectedIndex = 0;
            }
            cboEmployeeId.Select();
            // On an idle detail view this state, passed to RefreshToolbar, enables everything
            // except save, restore, the recurring command and attach.
            toolbarState = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurringAttach;
            RefreshToolbar(toolbarState);
            // Edit tracking is turned on only after the bindings and the first selection are set,
            // so value changes made during loading don't count as user edits.
            suspendEditTracking = false;
            // Attached only now, so size changes during construction and loading do not hide the
            // tabs or redo the layout. When the form opens maximized, the handler is run once by
            // hand below.
            SizeChanged += new EventHandler(FrmEmployee_SizeChanged);
            general.GetFormState(this);
            // Runs after GetFormState, so the grid's column layout is restored from the same key
            // that FrmEmployee_Closing saves to.
            SaveOrRestoreGridLayout(false);
            if (FrmMain.pbIsMaximized) {
                FrmEmployee_SizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Public, so the form can be relabelled after construction. Every text comes from
        /// FrmMain.GetWord, and only the salary check box keeps its designer text when no
        /// translation is returned.
        /// </summary>
        public void LoadLabel() {
            lblEmployeeNo.Text = FrmMain.GetWord("Employee No.");
            lblRemark.Text = FrmMain.GetWord("Remarks");
            lblStartDate.Text = FrmMain.GetWord("Employee Order");
            lblZipCode.Text = FrmMain.GetWord("City");
            lblProvince.Text = FrmMain.GetWord("County");
            lblCountry.Text = FrmMain.GetWord("Province");
            lblDistrict.Text = FrmMain.GetWord("Moblie");
            lblExtraAddress.Text = FrmMain.GetWord("Tel");
            lblPostAddress.Text = FrmMain.GetWord("Zip Code");
            lblFax.Text = FrmMain.GetWord("Remark");
            lblSocialNo.Text = FrmMain.GetWord("Social No.");
            lblIdCardNo.Text = FrmMain.GetWord("ID Card No.");
            lblPassword.Text = FrmMain.GetWord("Military Service");
            lblSex.Text = FrmMain.GetWord("Sex");
            lblNote.Text = FrmMain.GetWord("Note");
            lblTerminationDate.Text = FrmMain.GetWord("Termination Date");
            lblDepartment.Text = FrmMain.GetWord("Department");
            checkBox1.Text = FrmMain.GetWord("Termination");
            chkIsLocal.Text = FrmMain.GetWord("IsLocal");
            chkIsManPower.Text = FrmMain.GetWord("IsManPower");
            chkFreelance.Text = FrmMain.GetWord("Freelance");
            string text = FrmMain.GetWord("Salary record");
            if (!string.IsNullOrEmpty(text)) {
                chkSalaryRecord.Text = text;
            }
            toolTip.SetToolTip(lblEmployeeNo, FrmMain.GetWord("MSG_NodeEditingText"));
            toolTip.SetToolTip(lblZipCode, FrmMain.GetWord("MSG_NodePostFixText"));
            toolTip.SetToolTip(btnPassword, FrmMain.GetWord("MSG_ToolTipText"));
            tabEmployee.Text = FrmMain.GetWord("Employee");
            tabList.Text = FrmMain.GetWord("List Chart");
            colZipCode.HeaderText = FrmMain.GetWord("City");
            colProvinceCode.HeaderText = FrmMain.GetWord("County");
            colCountryCode.HeaderText = FrmMain.GetWord("Province");
            // colName's caption comes from the "List Chart" word, the same word used for the tab
            // title.
            colId.Caption = FrmMain.GetWord("ID");
            colName.Caption = FrmMain.GetWord("List Chart");
            // These three captions copy the label texts set above, so they must come after those
            // labels, or the grid would keep the untranslated captions.
            colRemark.Caption = lblRemark.Text;
            colSex.Caption = lblSex.Text;
            colIdCard.Caption = lblIdCardNo.Text;
            // When the font setting changed, the control sizes are saved against the initial width
            // and height captured in the constructor.
            if (FrmMain.pbFontChange) {
                general.ControlsSizeSave(this, initialWidth, initialHeight);
            }
        }

        /// <summary>
        /// Wired to both Activated and Enter. Each time the form gains focus, the toolbar and the
        /// record count are refreshed for the visible tab.
        /// </summary>
        private void FrmEmployee_Activated(object e, EventArgs g) {
            tabControl_SelectedIndexChanged(e, g);
        }

        /// <summary>
        /// Called once from FrmEmployee_Load. Parameters are looked up by name in InsertRecord,
        /// UpdateRecord and the helpers, so the names given here must match those lookups exactly.
        /// </summary>
        private void PrepareCommands() {
            insertCommand.Connection = FrmMain.ConnectionStd;
            afterInsertCommand.Connection = FrmMain.ConnectionStd;
            updateCommand.Connection = FrmMain.ConnectionStd;
            deleteCommand.Connection = FrmMain.ConnectionStd;
            idCommand.Connection = FrmMain.ConnectionStd;
            timeStampCommand.Connection = FrmMain.ConnectionStd;
            // Reads the stored stamp and the last user for one row. UpdateRecord compares it with
            // the row's Time_Stamp to find changes made elsewhere since the load.
            timeStampCommand.CommandText = "SELECT Time_Stamp, User_ID FROM Employee WHERE ID = ?";
            timeStampCommand.Parameters.Add("ID", OdbcType.Int);
            // Used only after an insert, to read back the ID that the new row received in the
            // database.
            idCommand.CommandText = "SELECT ID FROM Employee WHERE Employee_ID = ?";
            idCommand.Parameters.Add("Employee_ID", OdbcType.NVarChar, 10);
            // ODBC placeholders are positional. The parameters added below must stay in exactly
            // this column order, or values land in the wrong columns.
            insertCommand.CommandText = "INSERT INTO Employee (User_ID, Start_Date, Employee_Order, Home_Address, Province_Code, Fax, Sex, Post_Address, Employee_ID, Extra_Address, Termination_Date, District, Employee, Note, Passward, Country_Code, Passport, Remark, Email2, Zip_Code, Sex_Code, Termination, IsLocal, IsManPower, Freelance, Salary_Record, BasicWage, Department_ID, Time_Stamp) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            insertCommand.Parameters.Add("User_ID", OdbcType.NVarChar, 10);
            insertCommand.Parameters.Add("Start_Date", OdbcType.DateTime, 0);
            insertCommand.Parameters.Add("Employee_Order", OdbcType.NVarChar, 100);
            insertCommand.Parameters.Add("Home_Address", OdbcType.NVarChar, 100);
            insertCommand.Parameters.Add("Province_Code", OdbcType.NVarChar, 50);
            insertCommand.Parameters.Add("Fax", OdbcType.NVarChar, 50);
            insertCommand.Parameters.Add("Sex", OdbcType.NVarChar, 15);
            insertCommand.Parameters.Add("Post_Address", OdbcType.NVarChar, 100);
            insertCommand.Parameters.Add("Employee_ID", OdbcType.NVarChar, 10);
            insertCommand.Parameters.Add("Extra_Address", OdbcType.NVarChar, 50);
            insertCommand.Parameters.Add("Termination_Date", OdbcType.DateTime, 0);
            insertCommand.Parameters.Add("District", OdbcType.NVarChar, 50);
            insertCommand.Parameters.Add("Employee", OdbcType.NVarChar, 100);
            insertCommand.Parameters.Add("Note", OdbcType.NVarChar, 200);
            insertCommand.Parameters.Add("Passward", OdbcType.NVarChar, 50);
            insertCommand.Parameters.Add("Country_Code", OdbcType.NVarChar, 50);
            insertCommand.Parameters.Add("Passport", OdbcType.NVarChar, 30);
            insertCommand.Parameters.Add("Remark", OdbcType.NVarChar, 30);
            insertCommand.Parameters.Add("Email2", OdbcType.NVarChar, 20);
            insertCommand.Parameters.Add("Zip_Code", OdbcType.NVarChar, 10);
            insertCommand.Parameters.Add("Sex_Code", OdbcType.NVarChar, 1);
            insertCommand.Parameters.Add("Termination", OdbcType.Bit);
            insertCommand.Parameters.Add("IsLocal", OdbcType.Bit);
            insertCommand.Parameters.Add("IsManPower", OdbcType.Bit);
            insertCommand.Parameters.Add("Freelance", OdbcType.Bit);
            insertCommand.Parameters.Add("Salary_Record", OdbcType.Bit);
            // No control on this form binds BasicWage or Sex_Code, so both are sent with whatever
            // the row holds, which for a new row is the row's default or DBNull.
            insertCommand.Parameters.Add("BasicWage", OdbcType.Double);
            insertCommand.Parameters.Add("Department_ID", OdbcType.NVarChar, 15);
            insertCommand.Parameters.Add("Time_Stamp", OdbcType.DateTime);
            // The SET parameters follow the same order as the insert, and ID comes last to match
            // the WHERE placeholder.
            updateCommand.CommandText = "UPDATE Employee SET User_ID = ?, Start_Date = ?, Employee_Order = ?, Home_Address = ?, Province_Code = ?, Fax = ?, Sex = ?, Post_Address = ?, Employee_ID = ?, Extra_Address = ?, Termination_Date = ?, District = ?, Employee = ?, Note = ?, Passward = ?, Country_Code = ?, Passport = ?, Remark = ?, Email2 = ?, Zip_Code = ?, Sex_Code = ?, Termination = ?, IsLocal = ?, IsManPower = ?, Freelance = ?, Salary_Record = ?, BasicWage = ?, Department_ID = ?, Time_Stamp = ? WHERE ID = ?";
            updateCommand.Parameters.Add("User_ID", OdbcType.NVarChar, 10);
            updateCommand.Parameters.Add("Start_Date", OdbcType.DateTime, 0);
            updateCommand.Parameters.Add("Employee_Order", OdbcType.NVarChar, 100);
            updateCommand.Parameters.Add("Home_Address", OdbcType.NVarChar, 100);
            updateCommand.Parameters.Add("Province_Code", OdbcType.NVarChar, 50);
            updateCommand.Parameters.Add("Fax", OdbcType.NVarChar, 50);
            updateCommand.Parameters.Add("Sex", OdbcType.NVarChar, 15);
            updateCommand.Parameters.Add("Post_Address", OdbcType.NVarChar, 100);
            updateCommand.Parameters.Add("Employee_ID", OdbcType.NVarChar, 10);
            updateCommand.Parameters.Add("Extra_Address", OdbcType.NVarChar, 50);
            updateCommand.Parameters.Add("Termination_Date", OdbcType.DateTime, 0);
            updateCommand.Parameters.Add("District", OdbcType.NVarChar, 50);
            updateCommand.Parameters.Add("Employee", OdbcType.NVarChar, 100);
            updateCommand.Parameters.Add("Note", OdbcType.NVarChar, 200);
            updateCommand.Parameters.Add("Passward", OdbcType.NVarChar, 50);
            updateCommand.Parameters.Add("Country_Code", OdbcType.NVarChar, 50);
            updateCommand.Parameters.Add("Passport", OdbcType.NVarChar, 30);
            updateCommand.Parameters.Add("Remark", OdbcType.NVarChar, 30);
            updateCommand.Parameters.Add("Email2", OdbcType.NVarChar, 20);
            updateCommand.Parameters.Add("Zip_Code", OdbcType.NVarChar, 10);
            updateCommand.Parameters.Add("Sex_Code", OdbcType.NVarChar, 1);
            updateCommand.Parameters.Add("Termination", OdbcType.Bit);
            updateCommand.Parameters.Add("IsLocal", OdbcType.Bit);
            updateCommand.Parameters.Add("IsManPower", OdbcType.Bit);
            updateCommand.Parameters.Add("Freelance", OdbcType.Bit);
            updateCommand.Parameters.Add("Salary_Record", OdbcType.Bit);
            updateCommand.Parameters.Add("BasicWage", OdbcType.Double);
            updateCommand.Parameters.Add("Department_ID", OdbcType.NVarChar, 15);
            updateCommand.Parameters.Add("Time_Stamp", OdbcType.DateTime);
            // Filled from the row's ID. For a new row that value comes only from the read-back in
            // InsertRecord.
            updateCommand.Parameters.Add("ID", OdbcType.Int);
            // Run after every insert so the new row has Clsd = 0, which the load query in
            // FrmEmployee_Load requires.
            afterInsertCommand.CommandText = "UPDATE Employee SET Clsd = 0 WHERE Employee_ID = ?";
            afterInsertCommand.Parameters.Add("Employee_ID", OdbcType.NVarChar, 10);
        }

        /// <summary>
        /// Called before every navigation, before an add, from Closing and from a combo selection
        /// change during an edit. Whatever the user answers, the record is left saved or reverted
        /// before the caller goes on.
        /// </summary>
        private void ConfirmPendingChanges() {
            // Does nothing unless a change is pending and the view has rows. Without an active add
            // or edit, pending changes are discarded without asking.
            if (isDirty && this.BindingContext[employeeView].Count != 0) {
                if (isAdding || isEditing) {
                    if (general.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) == DialogResult.No) {
                        RestoreRecord();
                    }
                    else {
                        // If SaveRecord stops at one of its input messages, nothing is written,
                        // the flags stay set, and the caller carries on with its move or close.
                        SaveRecord();
                    }
                }
                else {
                    RestoreRecord();
                }
            }
        }

        /// <summary>
        /// general.RefreshColor receives this form and the requested toolbar state, with an empty
        /// string as the third argument.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText refreshToolbar) {
            general.RefreshColor(this, refreshToolbar, "");
        }

        /// <summary>
        /// Setting the parent to another color and back makes its BackColorChanged fire even though
        /// the final color is the same.
        /// </summary>
        private void RefreshParentColor() {
            Color color = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = color;
        }

        /// <summary>
        /// The form size is saved first, then pending changes are resolved, then the grid layout is
        /// saved while the grid still exists. The handler never sets Cancel, so a close always goes
        /// ahead.
        /// </summary>
        private void FrmEmployee_Closing(object e, CancelEventArgs g) {
            general.SaveFormState(this, initialWidth, initialHeight);
            ConfirmPendingChanges();
            SaveOrRestoreGridLayout(true);
            // These FrmMain values are assigned before RefreshParentColor fires the parent's color
            // change.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionEmployee;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            // Dispose is called inside Closing, so nothing after this may touch the form.
            Dispose();
        }

        private void SaveOrRestoreGridLayout(bool IsSaveMode) {
            if (IsSaveMode) {
                // The layout key combines Text and the view name; with Text "Employee" it is
                // "settings\EmployeegridViewEmployees". A change to Text, for example a translated
                // title, changes the key.
                gridViewEmployees.SaveLayoutToRegistry("settings" + "\\" + Text + gridViewEmployees.Name);
            }
            else {
                // Reads from the same key that the save branch writes, so the list tab opens with
                // the last saved column layout for this form title.
                gridViewEmployees.RestoreLayoutFromRegistry("settings" + "\\" + Text + gridViewEmployees.Name);
            }
        }

        /// <summary>
        /// Shared by text boxes and combos. Only the first printable key press while idle starts an
        /// edit; during an add or an edit nothing changes here.
        /// </summary>
        private void Control_KeyPress(object e, KeyPressEventArgs g) {
            if (!isAdding) {
                if (!isEditing) {
                    // Enter and Esc move focus or cancel and do not start an edit.
                    if (g.KeyChar != '\r' && g.KeyChar != '\x001b') {
                        BeginEdit();
                        isDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// The sender is cast to Button. txtZipCode_KeyDown passes btnZipCode as the sender, so the
        /// cast holds for F4 as well as for a click.
        /// </summary>
        private void btnZipCode_Click(object e, EventArgs g) {
            Button button = (Button) e;
            lastButtonName = button.Name;
            // Each call toggles the popup grid, so a second click or F4 hides it again.
            if (zipCodeGrid.Visible) {
                zipCodeGrid.Visible = false;
            }
            else {
                zipCodeGrid.Visible = true;
            }
            // cboZipCode and zipCodeGrid share zipCodeView under the form's BindingContext, so
            // moving the combo to the typed zip in SelectZipCode also moves the grid's current
            // row.
            if (zipCodeView.Count > 0) {
                zipCodeGrid.UnSelect(zipCodeGrid.CurrentRowIndex);
                SelectZipCode();
            }
            if (zipCodeGrid.CurrentRowIndex >= 0) {
                zipCodeGrid.Select(zipCodeGrid.CurrentRowIndex);
            }
            // Recomputes the widths of the three zip columns for the current row count each time
            // the grid is toggled.
            general.GridColumnWidth(zipCodeGrid, zipCodeTableStyle, 3, zipCodeView.Count);
            zipCodeGrid.Focus();
        }

        /// <summary>
        /// Index 0 is the detail tab, index 1 the list tab. The else branch only runs for any other
        /// index, such as -1 when no tab is selected, and is the only place here that turns edit
        /// tracking off.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object e, EventArgs g) {
            int selectedIndex = tabControl.SelectedIndex;
            if (selectedIndex == 0) {
                suspendEditTracking = false;
                if (!isAdding) {
                    if (isEditing) {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else {
                        RefreshToolbar(toolbarState);
                    }
                }
                else {
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                }
            }
            else if (tabControl.SelectedIndex == 1) {
                // Switching to the list leaves suspendEditTracking and the add and edit flags as
                // they are, so a pending edit is still active on return to the detail tab.
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
            }
            else {
                suspendEditTracking = true;
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            ShowRecordCount();
        }

        /// <summary>
        /// Shows the detail view's row count in the main status bar, formatted with
        /// FrmMain.pszNumberF.
        /// </summary>
        private void ShowRecordCount() {
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + employeeView.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// The toolbar drives this form by changing its BackColor, so this handler acts only when
        /// isToolbarCall is already set; a change that arrives with it clear just sets it. The flag
        /// is cleared before BackColor is put back to formBackColor, so any event raised by that
        /// reset only sets the flag again and does not rerun the command held in FrmMain.pToolBar.
        /// </summary>
        private void FrmEmployee_BackColorChanged(object e, EventArgs g) {
            if (isToolbarCall) {
                FrmWorkSheet sheet;
                isToolbarCall = false;
                comboTouched = false;
                BackColor = formBackColor;
                // FrmMain.pToolBar holds the command chosen on the toolbar. Navigation, add and
                // similar commands resolve pending changes first, so moving never silently keeps
                // an unsaved edit.
                switch (FrmMain.pToolBar) {
                    case LorveNiaEnum.TableMovementText.MoveFirst:
                        ConfirmPendingChanges();
                        this.BindingContext[employeeView].Position = 0;
                        break;

                    case LorveNiaEnum.TableMovementText.MovePrevious:
                        ConfirmPendingChanges();
                        // CurrencyManager clamps the position, so Previous on the first row stays
                        // at 0 and Next on the last row stays on it.
                        this.BindingContext[employeeView].Position = this.BindingContext[employeeView].Position - 1;
                        break;

                    case LorveNiaEnum.TableMovementText.MoveNext:
                        ConfirmPendingChanges();
                        this.BindingContext[employeeView].Position = this.BindingContext[employeeView].Position + 1;
                        break;

                    case LorveNiaEnum.TableMovementText.MoveLast:
                        ConfirmPendingChanges();
                        // MoveLast targets Count - 1. With 5 rows that is position 4.
                        this.BindingContext[employeeView].Position = this.BindingContext[employeeView].Count - 1;
                        break;

                    case LorveNiaEnum.TableMovementText.RecordAdd:
                        ConfirmPendingChanges();
                        // A new row always gets a typed password. It is enabled and flagged for
                        // encryption before AddRecord creates the row.
                        passwordChanged = true;
                        txtPassword.Enabled = true;
                        try {
                            // Any error from committing the edit on the row being left is ignored,
                            // and the add goes ahead.
                            this.BindingContext[employeeView].EndCurrentEdit();
                        }
                        catch {
                        }
                        AddRecord();
                        ShowRecordCount();
                        break;

                    case LorveNiaEnum.TableMovementText.RecordRestore:
                        RestoreRecord();
                        break;

                    case LorveNiaEnum.TableMovementText.RecordSave:
                        SaveRecord();
                        break;

                    case LorveNiaEnum.TableMovementText.RecordEdit:
                        // BeginEdit does not set isDirty, so an edit started from the toolbar and
                        // left unchanged is not offered for saving on navigation.
                        BeginEdit();
                        break;

                    case LorveNiaEnum.TableMovementText.RecordDelete:
                        // An empty view ignores Delete. The toolbar and count are refreshed
                        // whatever the answer.
                        if (employeeView.Count != 0) {
                            cboEmployeeId.Select();
                            // The delete prompt's answer is kept in a field; only Yes calls
                            // DeleteRecord.
                            deleteAnswer = general.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                            if (deleteAnswer == DialogResult.Yes) {
                                DeleteRecord();
                            }
                            RefreshToolbar(toolbarState);
                            ShowRecordCount();
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.Print:
                        // Print, preview and Excel act only on the list tab.
                        if (tabControl.SelectedIndex == 1) {
                            gridEmployees.Print();
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.Preview:
                        if (tabControl.SelectedIndex == 1) {
                            gridEmployees.ShowPrintPreview();
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.Excel:
                        if (tabControl.SelectedIndex == 1) {
                            FrmMain.ShowExcel(tabList.Text, gridEmployees, this);
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.Attach:
                        // The sheet is modal and disposed even if loading throws.
                        sheet = new FrmWorkSheet();
                        try {
                            // Opens the attachment sheet for the number shown in cboEmployeeId,
                            // with "PA" as the kind. Employee_PositionChanged passes the same
                            // value to CheckAttached for the attachment icon.
                            sheet.LoadData(cboEmployeeId.Text, "PA", false);
                            sheet.ShowDialog(this);
                        }
                        finally {
                            if (sheet != null) {
                                sheet.Dispose();
                            }
                        }
                        break;
                }
            }
            else {
                isToolbarCall = true;
            }
        }

        /// <summary>
        /// Resets passwordChanged and disables the password box, so an edit writes the stored,
        /// already encrypted password back unchanged unless btnPassword is clicked.
        /// </summary>
        private void BeginEdit() {
            isEditing = true;
            passwordChanged = false;
            txtPassword.Enabled = false;
            btnPassword.Enabled = true;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        private void AddRecord() {
            positionBeforeAdd = this.BindingContext[employeeView].Position;
            // numberAccepted stays true while AddNew runs, so the Validating raised by the focus
            // change doesn't run AcceptNewNumber on a half-created row.
            numberAccepted = true;
            cboEmployeeId.Select();
            this.BindingContext[employeeView].AddNew();
            numberAccepted = false;
            isDirty = true;
            isAdding = true;
            newNumber = string.Empty;
            // The new row's position is stored so AcceptNewNumber can remove exactly this row if
            // the number is rejected.
            newRowPosition = this.BindingContext[employeeView].Position;
            // general.GetNewNumber supplies the next suggested number for "PA". An empty result
            // goes to the else branch and leaves the combo text empty.
            string nextNumber = general.GetNewNumber("PA");
            // A suggested number that already exists in the list is dropped after a warning, and
            // the user has to type one.
            if (!string.IsNullOrEmpty(nextNumber) && (cboEmployeeId.FindStringExact(nextNumber) != -1)) {
                MessageBox.Show(FrmMain.GetWord("Duplicate Number") + " " + nextNumber + " ! ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                // ResetText clears the editor, then SelectedText inserts the suggested or empty
                // number in its place.
                cboEmployeeId.ResetText();
                cboEmployeeId.SelectedText = string.Empty;
            }
            else {
                cboEmployeeId.ResetText();
                cboEmployeeId.SelectedText = nextNumber;
            }
            cboEmployeeId.Select();
            // During an add the toolbar state allows save, edit and restore only.
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }

        private void SaveRecord() {
            // Cleared so that the Select and EndCurrentEdit calls below, which can change
            // cboEmployeeId's selection, do not call ConfirmPendingChanges again. It is set back
            // to true only after a successful save.
            selectionReady = false;
            cboEmployeeId.Select();
            // The current edit is pushed to the row before checking, so the checks and the
            // commands see what the controls show.
            this.BindingContext[employeeView].EndCurrentEdit();
            // An edit skips the number check. An add needs ValidateNewNumber to accept the typed
            // number before any field is checked.
            if (!isAdding || ValidateNewNumber()) {
                // A row with a blank or whitespace Employee_ID is not saved, and no message is
                // shown.
                if (!string.IsNullOrEmpty(employeeView[this.BindingContext[employeeView].Position]["Employee_ID"].ToString().Trim())) {
                    // The name and then the password are required, in that order. Each failure
                    // shows one message and returns without writing.
                    if (string.IsNullOrEmpty(txtEmployeeName.Text)) {
                        MessageBox.Show("Please input Employee name", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else if (string.IsNullOrEmpty(txtPassword.Text)) {
                        MessageBox.Show("Please input Employee password", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else {
                        isDirty = false;
                        currentRow = (DataRowView) this.BindingContext[employeeView].Current;
                        if (passwordChanged) {
                            EncryptDecrypt decrypt = new EncryptDecrypt();
                            // Only a newly typed password is encrypted. Otherwise the value
                            // already stored is written back unchanged.
                            currentRow["Passward"] = decrypt.Encrypt(currentRow["Passward"].ToString());
                        }
                        currentRow.EndEdit();
                        // One timestamp is taken per save. Insert and update write it to the
                        // database and put the same value into the row, so the next update's
                        // comparison matches.
                        FrmMain.pdTimeStamp = general.GetTimeStamp();
                        if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                            FrmMain.ConnectionStd.Open();
                        }
                        // isAdding chooses between insert and update; the same row and timestamp
                        // feed either one.
                        if (isAdding) {
                            InsertRecord();
                        }
                        else {
                            UpdateRecord();
                        }
                        FrmMain.ConnectionStd.Close();
                        // Accepting changes after the write makes the saved values the baseline
                        // that RestoreRecord's RejectChanges returns to.
                        employeeView.Table.AcceptChanges();
                        lastPosition = this.BindingContext[employeeView].Position;
                        txtPassword.Enabled = false;
                        isAdding = false;
                        isEditing = false;
                        isDirty = false;
                        selectionReady = true;
                        comboTouched = false;
                        datePickerTouched = false;
                        checkBoxTouched = false;
                        RefreshToolbar(toolbarState);
                    }
                }
            }
        }

        /// <summary>
        /// Fills every insert parameter from the current row, runs the insert, then reads back the
        /// ID and sets Clsd. Each step after the insert runs only if the insert succeeded.
        /// </summary>
        private void InsertRecord() {
            Cursor.Current = Cursors.WaitCursor;
            currentRow = (DataRowView) this.BindingContext[employeeView].Current;
            insertCommand.Parameters["User_ID"].Value = FrmMain.psEmployee_id;
            // The start date comes from the picker's Value, not from the row, so an unchecked
            // picker still sends its current date.
            insertCommand.Parameters["Start_Date"].Value = dtpStartDate.Value.Date;
            insertCommand.Parameters["Employee_Order"].Value = currentRow["Employee_Order"];
            insertCommand.Parameters["Home_Address"].Value = currentRow["Home_Address"];
            insertCommand.Parameters["Province_Code"].Value = currentRow["Province_Code"];
            insertCommand.Parameters["Fax"].Value = currentRow["Fax"];
            insertCommand.Parameters["Sex"].Value = currentRow["Sex"];
            insertCommand.Parameters["Post_Address"].Value = currentRow["Post_Address"];
            insertCommand.Parameters["Employee_ID"].Value = currentRow["Employee_ID"];
            insertCommand.Parameters["Extra_Address"].Value = currentRow["Extra_Address"];
            // Only the date part is sent. A value of 14:30 on some day goes out as midnight of
            // that day, and an unchecked picker, which DatePicker_Parse stores as DBNull, goes out
            // as DBNull.
            insertCommand.Parameters["Termination_Date"].Value = currentRow["Termination_Date"] is DateTime ? (object) ((DateTime) currentRow["Termination_Date"]).Date : DBNull.Value;
            insertCommand.Parameters["District"].Value = currentRow["District"];
            insertCommand.Parameters["Employee"].Value = currentRow["Employee"];
            insertCommand.Parameters["Note"].Value = currentRow["Note"];
            insertCommand.Parameters["Passward"].Value = currentRow["Passward"];
            insertCommand.Parameters["Country_Code"].Value = currentRow["Country_Code"];
            insertCommand.Parameters["Passport"].Value = currentRow["Passport"];
            insertCommand.Parameters["Remark"].Value = currentRow["Remark"];
            insertCommand.Parameters["Email2"].Value = currentRow["Email2"];
            insertCommand.Parameters["Zip_Code"].Value = currentRow["Zip_Code"];
            insertCommand.Parameters["Sex_Code"].Value = currentRow["Sex_Code"];
            insertCommand.Parameters["Termination"].Value = currentRow["Termination"];
            insertCommand.Parameters["IsLocal"].Value = currentRow["IsLocal"];
            insertCommand.Parameters["IsManPower"].Value = currentRow["IsManPower"];
            insertCommand.Parameters["Freelance"].Value = currentRow["Freelance"];
            insertCommand.Parameters["Salary_Record"].Value = currentRow["Salary_Record"];
            insertCommand.Parameters["BasicWage"].Value = currentRow["BasicWage"];
            insertCommand.Parameters["Department_ID"].Value = currentRow["Department_ID"];
            insertCommand.Parameters["Time_Stamp"].Value = FrmMain.pdTimeStamp;
            try {
                // On failure the exception message is shown and the ID read-back and Clsd update
                // are skipped. SaveRecord carries on after this method either way.
                insertCommand.ExecuteNonQuery();
                idCommand.Parameters["Employee_ID"].Value = currentRow["Employee_ID"];
                try {
                    // The insert does not return the new key, so it is read back by Employee_ID.
                    // If this fails, ID is left unset and later timestamp checks and deletes for
                    // this row have no key.
                    currentRow["ID"] = (int)idCommand.ExecuteScalar();
                }
                catch {
                }
                afterInsertCommand.Parameters["Employee_ID"].Value = currentRow["Employee_ID"];
                try {
                    afterInsertCommand.ExecuteNonQuery();
                    // The row gets the same stamp that was written, which is what UpdateRecord
                    // later compares against the server's Time_Stamp.
                    currentRow["Time_Stamp"] = FrmMain.pdTimeStamp;
                    this.BindingContext[employeeView].EndCurrentEdit();
                }
                catch {
                }
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads the server's stamp for the row, fills the update parameters, and writes only when
        /// that stamp matches the row's own. Otherwise it shows who changed the row and restores
        /// it.
        /// </summary>
        private void UpdateRecord() {
            // Both stamps start as DateTime.Now and are replaced only when the stamp query returns
            // a row.
            DateTime serverStamp = DateTime.Now;
            DateTime localStamp = DateTime.Now;
            string changedBy = string.Empty;
            currentRow = (DataRowView) this.BindingContext[employeeView].Current;
            // BeginEdit keeps the row open, so RestoreRecord can undo it when the stamps differ.
            currentRow.BeginEdit();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            timeStampCommand.Parameters["ID"].Value = currentRow["ID"];
            reader = timeStampCommand.ExecuteReader();
            while (reader.Read()) {
                try {
                    localStamp = (DateTime)currentRow["Time_Stamp"];
                    serverStamp = reader.GetDateTime(0);
                    // GetString throws on a null User_ID as well. The catch then sets serverStamp
                    // to localStamp, so a row whose stamp was read but whose user is null is still
                    // updated.
                    changedBy = reader.GetString(1);
                }
                catch {
                    serverStamp = localStamp;
                }
            }
            reader.Close();
            // Both stamps use the same pattern, for example "2020-01-31 08:05:09:123", so only
            // differences of a millisecond or more count as a change.
            string serverText = serverStamp.ToString("yyyy-MM-dd HH:mm:ss:fff");
            string localText = localStamp.ToString("yyyy-MM-dd HH:mm:ss:fff");
            updateCommand.Parameters["User_ID"].Value = FrmMain.psEmployee_id;
            updateCommand.Parameters["Start_Date"].Value = dtpStartDate.Value.Date;
            updateCommand.Parameters["Employee_Order"].Value = currentRow["Employee_Order"];
            updateCommand.Parameters["Home_Address"].Value = currentRow["Home_Address"];
            updateCommand.Parameters["Province_Code"].Value = currentRow["Province_Code"];
            updateCommand.Parameters["Fax"].Value = currentRow["Fax"];
            updateCommand.Parameters["Sex"].Value = currentRow["Sex"];
            updateCommand.Parameters["Post_Address"].Value = currentRow["Post_Address"];
            updateCommand.Parameters["Employee_ID"].Value = currentRow["Employee_ID"];
            updateCommand.Parameters["Extra_Address"].Value = currentRow["Extra_Address"];
            updateCommand.Parameters["Termination_Date"].Value = currentRow["Termination_Date"] is DateTime ? (object) ((DateTime) currentRow["Termination_Date"]).Date : DBNull.Value;
            updateCommand.Parameters["District"].Value = currentRow["District"];
            updateCommand.Parameters["Employee"].Value = currentRow["Employee"];
            updateCommand.Parameters["Note"].Value = currentRow["Note"];
            updateCommand.Parameters["Passward"].Value = currentRow["Passward"];
            updateCommand.Parameters["Country_Code"].Value = currentRow["Country_Code"];
            updateCommand.Parameters["Passport"].Value = currentRow["Passport"];
            updateCommand.Parameters["Remark"].Value = currentRow["Remark"];
            updateCommand.Parameters["Email2"].Value = currentRow["Email2"];
            updateCommand.Parameters["Zip_Code"].Value = currentRow["Zip_Code"];
            updateCommand.Parameters["Sex_Code"].Value = currentRow["Sex_Code"];
            updateCommand.Parameters["Termination"].Value = currentRow["Termination"];
            updateCommand.Parameters["IsLocal"].Value = currentRow["IsLocal"];
            updateCommand.Parameters["IsManPower"].Value = currentRow["IsManPower"];
            updateCommand.Parameters["Freelance"].Value = currentRow["Freelance"];
            updateCommand.Parameters["Salary_Record"].Value = currentRow["Salary_Record"];
            updateCommand.Parameters["BasicWage"].Value = currentRow["BasicWage"];
            updateCommand.Parameters["Department_ID"].Value = currentRow["Department_ID"];
            // The new stamp comes from SaveRecord; the WHERE uses the row's ID.
            updateCommand.Parameters["Time_Stamp"].Value = FrmMain.pdTimeStamp;
            updateCommand.Parameters["ID"].Value = currentRow["ID"];
            // The row is written only if the server's Time_Stamp still equals the one loaded with
            // the row, compared to the millisecond as formatted text. If reading the stamp or user
            // fails, serverStamp is set to localStamp and the update goes ahead.
            if (serverText == localText) {
                try {
                    updateCommand.ExecuteNonQuery();
                    // The row gets the written stamp, so the next save of this row compares equal
                    // unless someone else writes in between.
                    currentRow["Time_Stamp"] = FrmMain.pdTimeStamp;
                    this.BindingContext[employeeView].EndCurrentEdit();
                }
                catch (Exception exc) {
                    MessageBox.Show(exc.Message);
                }
            }
            else {
                // changedBy is the User_ID read with the server stamp, or empty if none was read.
                MessageBox.Show(FrmMain.GetWord("Time_Stamp Has Been Changed By") + " " + "\t" + changedBy, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                RestoreRecord();
            }
        }

        /// <summary>
        /// Undoes the current record and clears all add, edit and touched flags. SaveRecord and
        /// UpdateRecord call it as well as the toolbar.
        /// </summary>
        private void RestoreRecord() {
            selectionReady = false;
            isDirty = false;
            comboTouched = false;
            // For a row created by AddNew and not yet committed, this discards the new row, and
            // the position then points at another row.
            this.BindingContext[employeeView].CancelCurrentEdit();
            // Position is -1 when the view is empty, and there is then no row to reject.
            if (this.BindingContext[employeeView].Position != -1) {
                // RejectChanges returns the row to the values accepted at the last load or save. A
                // row still in the Added state is removed from the table by it.
                employeeView[this.BindingContext[employeeView].Position].Row.RejectChanges();
            }
            selectionReady = true;
            isAdding = false;
            datePickerTouched = false;
            isEditing = false;
            numberAccepted = false;
            comboTouched = false;
            checkBoxTouched = false;
            txtPassword.Enabled = false;
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Deletes the current record: protected rows are refused, the row is removed from the
        /// view, and for a saved row two soft-delete updates run. The flags are then reset as in
        /// RestoreRecord.
        /// </summary>
        private void DeleteRecord() {
            currentRow = (DataRowView) this.BindingContext[employeeView].Current;
            try {
                // Rows flagged Fixed cannot be deleted. If the value is DBNull or not a bool, the
                // cast throws and the row is treated as not protected.
                if ((bool)currentRow["Fixed"]) {
                    MessageBox.Show("Record is protected", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            catch {
            }
            int num = -1;
            string text = "";
            // ID and number are read before RemoveAt, because the position no longer points at
            // this row afterwards.
            if (this.BindingContext[employeeView].Count > 0) {
                int num2 = this.BindingContext[employeeView].Position;
                num = (int) employeeView[num2]["ID"];
                text = employeeView[num2]["Employee_ID"].ToString().Trim();
                // Removes the row from the view and table only. The database changes only through
                // the commands below.
                this.BindingContext[employeeView].RemoveAt(num2);
            }
            // A row that was still being added was never inserted, so only the local copy is
            // removed.
            if ((num != -1) && !isAdding) {
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                    FrmMain.ConnectionStd.Open();
                }
                // Delete is soft. The row is marked closed and its number gets a "dis_" prefix, so
                // "E001" becomes "dis_E001" and "E001" can be used again. Errors from either
                // statement are ignored.
                deleteCommand.CommandText = "UPDATE Employee SET Clsd = 1 WHERE ID = ?";
                // Cleared on each use because the command carries two different statements with
                // different parameter lists.
                deleteCommand.Parameters.Clear();
                deleteCommand.Parameters.Add("ID", OdbcType.Int).Value = num;
                try {
                    deleteCommand.ExecuteNonQuery();
                }
                catch {
                }
                // This rename matches on Employee_ID, not ID, so every row holding that exact
                // number gets the prefix.
                deleteCommand.CommandText = "UPDATE Employee SET Employee_ID = ? WHERE Employee_ID = ?";
                deleteCommand.Parameters.Clear();
                deleteCommand.Parameters.Add("New_Employee_ID", OdbcType.NVarChar, 50).Value = "dis_" + text;
                deleteCommand.Parameters.Add("Employee_ID", OdbcType.NVarChar, 50).Value = text;
                try {
                    deleteCommand.ExecuteNonQuery();
                }
                catch {
                }
                FrmMain.ConnectionStd.Close();
            }
            selectionReady = true;
            comboTouched = false;
            datePickerTouched = false;
            checkBoxTouched = false;
            isAdding = false;
            isEditing = false;
            numberAccepted = false;
            txtPassword.Enabled = false;
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Enter during an add tries to accept the typed number and moves on only when it was
        /// accepted. Enter while editing picks the first matching employee and moves on.
        /// </summary>
        private void cboEmployeeId_KeyPress(object e, KeyPressEventArgs g) {
            char keyChar = g.KeyChar;
            if (keyChar == '\r') {
                if (isAdding && !numberAccepted) {
                    AcceptNewNumber();
                    if (numberAccepted) {
                        base.ProcessTabKey(true);
                    }
                    return;
                }
                // FindString matches by prefix. If nothing matches it returns -1, which clears the
                // selection.
                cboEmployeeId.SelectedIndex = cboEmployeeId.FindString(cboEmployeeId.Text);
                if (isEditing) {
                    base.ProcessTabKey(true);
                }
            }
            else if (isAdding && !string.IsNullOrEmpty(newNumber)) {
                // Once a new number has been accepted, typing in the field is blocked until the
                // add ends.
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                g.Handled = true;
            }
        }

        /// <summary>
        /// During an add alone isEditing is false, so this returns at once and never asks about
        /// saving.
        /// </summary>
        private void cboEmployeeId_SelectedIndexChanged(object e, EventArgs g) {
            if (!isEditing) {
                return;
            }
            if (!selectionReady) {
                return;
            }
            // While editing, picking another employee first asks whether to save. selectionReady
            // is false during save and restore, so their own selection changes don't ask again.
            this.ConfirmPendingChanges();
        }

        /// <summary>
        /// Checks the typed number for a new row. A blank number keeps the add going, a free number
        /// is written into the row once, and a taken number ends the add.
        /// </summary>
        private void AcceptNewNumber() {
            string text = cboEmployeeId.Text.Trim();
            // A blank or all-space entry gives a message and refocuses the combo; add mode and
            // numberAccepted stay as they were.
            if (string.IsNullOrEmpty(text)) {
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.Code_can_not_be_empty);
                cboEmployeeId.Select();
                return;
            }
            // CheckExisting returns true when the number is already taken. In that case the
            // unsaved row is removed and add mode ends.
            if (!general.CheckExisting(0x20, text)) {
                // The number is written only if none has been accepted yet, so a second Enter or
                // Validating leaves the row untouched.
                if (string.IsNullOrEmpty(newNumber)) {
                    newNumber = cboEmployeeId.Text;
                    currentRow = (DataRowView) this.BindingContext[employeeView].Current;
                    currentRow.BeginEdit();
                    currentRow["Employee_ID"] = cboEmployeeId.Text;
                    currentRow.EndEdit();
                    // After the number is written into the row, the combo is reselected so its
                    // text and the current row agree.
                    cboEmployeeId.SelectedIndex = cboEmployeeId.FindStringExact(newNumber);
                    // Records the accepted number under "PA", the same key used by GetNewNumber in
                    // AddRecord.
                    general.SaveLastNumber("PA", cboEmployeeId.Text);
                    numberAccepted = true;
                }
                return;
            }
            general.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            cboEmployeeId.Select();
            newNumber = string.Empty;
            this.BindingContext[employeeView].RemoveAt(newRowPosition);
            // With isAdding now false, later Validating and Enter on the combo no longer call this
            // method.
            isAdding = false;
            isEditing = false;
            isDirty = false;
            comboTouched = false;
            checkBoxTouched = false;
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Returns false and clears newNumber if the typed number already exists. Otherwise the
        /// number is written into the row once, the first time only.
        /// </summary>
        private bool ValidateNewNumber() {
            string text = cboEmployeeId.Text.Trim();
            // Unlike AcceptNewNumber, a taken number here keeps the added row and add mode, so the
            // user can type another number and save again.
            if (general.CheckExisting(0x20, text)) {
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                cboEmployeeId.Select();
                newNumber = string.Empty;
            }
            else {
                if (string.IsNullOrEmpty(newNumber)) {
                    newNumber = cboEmployeeId.Text;
                    currentRow = (DataRowView) this.BindingContext[employeeView].Current;
                    currentRow.BeginEdit();
                    currentRow["Employee_ID"] = cboEmployeeId.Text;
                    currentRow.EndEdit();
                    general.SaveLastNumber("PA", cboEmployeeId.Text);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Never sets Cancel, so focus can leave the combo even when the number was rejected.
        /// </summary>
        private void cboEmployeeId_Validating(object e, CancelEventArgs g) {
            if (isAdding && !numberAccepted) {
                AcceptNewNumber();
            }
        }

        /// <summary>
        /// Only shows the message. The click itself is not blocked, while the key handlers block
        /// changes.
        /// </summary>
        private void cboEmployeeId_Click(object e, EventArgs g) {
            if (isAdding && !string.IsNullOrEmpty(newNumber)) {
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
            }
        }

        /// <summary>
        /// Exact match on the Zip_Code display member. An unknown zip leaves the combo, and the
        /// grid row tied to it, where it was.
        /// </summary>
        private void SelectZipCode() {
            int index = cboZipCode.FindStringExact(txtZipCode.Text);
            if (index != -1) {
                cboZipCode.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Hands the grid and mouse position to general.GridSelected.
        /// </summary>
        private void zipCodeGrid_MouseUp(object e, MouseEventArgs g) {
            general.GridSelected((DataGrid) e, g);
        }

        private void zipCodeGrid_DoubleClick(object e, EventArgs g) {
            zipCodeGrid.Visible = false;
            // A double-click while idle starts an edit. During an add or edit the current mode
            // stays.
            if (!isAdding && !isEditing) {
                BeginEdit();
            }
            // Columns 0, 1 and 2 follow the table-style order: zip, province, country.
            txtZipCode.Text = (string) zipCodeGrid[zipCodeGrid.CurrentRowIndex, 0];
            txtProvince.Text = (string) zipCodeGrid[zipCodeGrid.CurrentRowIndex, 1];
            txtCountry.Text = (string) zipCodeGrid[zipCodeGrid.CurrentRowIndex, 2];
            // Each field gets focus in turn so its binding is refreshed and the value pushed to
            // the row.
            txtZipCode.Focus();
            txtProvince.Focus();
            txtCountry.Focus();
            isDirty = true;
        }

        /// <summary>
        /// Null or DBNull in the row shows as an unchecked picker set to today. The returned bool
        /// is what the Checked binding receives.
        /// </summary>
        private void DatePicker_Format(object e, ConvertEventArgs g) {
            Binding binding = e as Binding;
            DateTimePicker control = binding.Control as DateTimePicker;
            if (control != null) {
                if (g.Value == null || g.Value == DBNull.Value) {
                    // Setting Value here raises ValueChanged. DatePicker_ValueChanged ignores it
                    // unless the picker was touched on the same row.
                    control.Value = DateTime.Now;
                    g.Value = false;
                }
                else {
                    control.Value = (DateTime) g.Value;
                    g.Value = true;
                }
            }
        }

        /// <summary>
        /// Reverse of DatePicker_Format: an unchecked picker stores DBNull, a checked one stores
        /// its value.
        /// </summary>
        private void DatePicker_Parse(object e, ConvertEventArgs g) {
            Binding binding = e as Binding;
            DateTimePicker control = binding.Control as DateTimePicker;
            if (control != null) {
                if (control.Checked) {
                    g.Value = control.Value;
                }
                else {
                    g.Value = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Each branch enables the password box and flags the password for encryption. Only the
        /// idle branch starts an edit first.
        /// </summary>
        private void btnPassword_Click(object e, EventArgs g) {
            if (isAdding) {
                passwordChanged = true;
                txtPassword.Enabled = true;
            }
            else if (isEditing) {
                passwordChanged = true;
                txtPassword.Enabled = true;
            }
            else {
                BeginEdit();
                passwordChanged = true;
                txtPassword.Enabled = true;
            }
            // The box is emptied for a fresh entry. Saving with it still empty is stopped by
            // SaveRecord's password check.
            txtPassword.Text = string.Empty;
            txtPassword.Focus();
            txtPassword.Refresh();
        }

        /// <summary>
        /// Delete raises no KeyPress, so Control_KeyPress never sees it. This handler starts an
        /// edit for it instead, and Down, Return and Up move focus forward or back.
        /// </summary>
        private void TextBox_KeyDown(object e, KeyEventArgs g) {
            bool flag = !isAdding && !isEditing && (g.KeyCode == Keys.Delete);
            if (flag) {
                BeginEdit();
                isDirty = true;
            }
            else if ((g.KeyCode == Keys.Down) || (g.KeyCode == Keys.Return)) {
                base.ProcessTabKey(true);
            }
            else if (g.KeyCode == Keys.Up) {
                base.ProcessTabKey(false);
            }
        }

        private void DatePicker_ValueChanged(object e, EventArgs g) {
            // A value change counts as an edit only after the user has touched the picker on the
            // same row. Position changes also rebind the picker and raise this event.
            bool flag = (!isEditing && !suspendEditTracking) && ((lastPosition == this.BindingContext[employeeView].Position) && datePickerTouched);
            if (flag) {
                BeginEdit();
                isDirty = true;
            }
        }

        private void Employee_PositionChanged(object e, EventArgs g) {
            lastPosition = this.BindingContext[employeeView].Position;
            picAttachment.Visible = general.CheckAttached(cboEmployeeId.Text, "PA");
        }

        private void ComboBox_SelectedIndexChanged(object e, EventArgs g) {
            // Same rule as DatePicker_ValueChanged: selection changes caused by navigation or
            // rebinding are ignored unless the combo was touched on this row.
            bool flag = (!isEditing && !suspendEditTracking) && ((lastPosition == this.BindingContext[employeeView].Position) && comboTouched);
            if (flag) {
                BeginEdit();
                isDirty = true;
            }
        }

        private void tabControl_KeyDown(object e, KeyEventArgs g) {
            if (g.KeyCode == Keys.Escape) {
                cboEmployeeId.Select();
            }
        }

        private void ComboBox_MouseDown(object e, MouseEventArgs g) {
            comboTouched = true;
        }

        private void ComboBox_KeyDown(object e, KeyEventArgs g) {
            comboTouched = true;
            if (g.KeyCode == Keys.Return) {
                // Enter opens the next item instead of submitting.
                SendKeys.Send("{DOWN}");
            }
        }

        /// <summary>
        /// Up and Down change the date directly, so they start an edit at once while idle; Enter
        /// moves to the next control instead.
        /// </summary>
        private void DatePicker_KeyDown(object e, KeyEventArgs g) {
            datePickerTouched = true;
            if (g.KeyCode == Keys.Return) {
                base.ProcessTabKey(true);
            }
            else if ((((g.KeyCode == Keys.Down) || (g.KeyCode == Keys.Up)) && !isAdding) && !isEditing) {
                BeginEdit();
                isDirty = true;
            }
            // Also sets comboTouched, which ComboBox_SelectedIndexChanged reads.
            comboTouched = true;
        }

        private void DatePicker_DropDown(object e, EventArgs g) {
            datePickerTouched = true;
        }

        private void DatePicker_MouseDown(object e, MouseEventArgs g) {
            datePickerTouched = true;
        }

        private void cboEmployeeId_KeyDown(object e, KeyEventArgs g) {
            // While adding, arrow keys must not move to another existing employee.
            if (((g.KeyCode == Keys.Down) || (g.KeyCode == Keys.Up)) && isAdding) {
                g.Handled = true;
            }
        }

        /// <summary>
        /// Tab page painting is delegated to general.PaintTab for both tabs.
        /// </summary>
        private void TabPage_Paint(object e, PaintEventArgs g) {
            general.PaintTab(e, g);
        }

        private void txtZipCode_KeyDown(object e, KeyEventArgs g) {
            EventArgs args = new EventArgs();
            // F4 toggles the zip grid just like a click on btnZipCode.
            if (g.KeyCode == Keys.F4) {
                btnZipCode_Click(btnZipCode, args);
            }
            else if ((g.KeyCode == Keys.Down) || (g.KeyCode == Keys.Return)) {
                base.ProcessTabKey(true);
            }
            else if (g.KeyCode == Keys.Up) {
                base.ProcessTabKey(false);
            }
            // Any key here, including arrows and F4, starts an edit.
            if (!isAdding && !isEditing) {
                BeginEdit();
            }
        }

        private void txtZipCode_Leave(object e, EventArgs g) {
            if (isAdding || isEditing) {
                // Find uses the view's sort key, Zip_Code. An unknown code leaves province and
                // country as they are.
                int index = zipCodeView.Find(txtZipCode.Text);
                if (index != -1) {
                    txtProvince.Text = zipCodeView[index]["Province_Code"].ToString().Trim();
                    txtCountry.Text = zipCodeView[index]["Country_Code"].ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Space toggles a check box on key release, after this KeyPress, so the flag is already
        /// set when CheckedChanged runs.
        /// </summary>
        private void CheckBox_KeyPress(object e, KeyPressEventArgs g) {
            if (g.KeyChar == '\r') {
                base.ProcessTabKey(true);
            }
            checkBoxTouched = true;
        }

        /// <summary>
        /// The toggle happens on the click that follows the mouse press, so the flag is already set
        /// when CheckedChanged fires.
        /// </summary>
        private void CheckBox_MouseDown(object e, MouseEventArgs g) {
            checkBoxTouched = true;
        }

        private void CheckBox_CheckedChanged(object e, EventArgs g) {
            // Only a user touch starts an edit, but any change marks the record dirty, including
            // changes from binding.
            if (!isEditing && checkBoxTouched) {
                BeginEdit();
            }
            isDirty = true;
        }

        private void FrmEmployee_SizeChanged(object e, EventArgs g) {
            // During a move the tabs are hidden and the layout is recalculated. Select(0, 0)
            // clears the text highlight that the resize leaves in the combos.
            if (!moveHandled || suspendEditTracking) {
                tabControl.Visible = false;
                general.ControlsSizeGet(this, initialWidth, initialHeight);
                cboEmployeeId.Select(0, 0);
                cboZipCode.Select(0, 0);
                cboSex.Select(0, 0);
                cboDepartment.Select(0, 0);
            }
        }

        /// <summary>
        /// Shows the tabs again once a drag resize ends, after FrmEmployee_SizeChanged hid them.
        /// </summary>
        private void FrmEmployee_ResizeEnd(object e, EventArgs g) {
            tabControl.Visible = true;
        }

        /// <summary>
        /// Runs the layout once and then shows the tabs, since the SizeChanged handler hides them.
        /// </summary>
        private void FrmEmployee_Shown(object e, EventArgs g) {
            FrmEmployee_SizeChanged(e, g);
            tabControl.Visible = true;
        }

        protected override void WndProc(ref Message m) {
            // WM_SYSCOMMAND with SC_RESTORE or SC_MAXIMIZE records whether the form is being
            // maximized, for FrmEmployee_Move and the load.
            if ((m.Msg == 0x112) && (((((int) ((IntPtr) m.WParam)) & 0xfff0) == 0xf120) || ((((int) ((IntPtr) m.WParam)) & 0xfff0) == 0xf030))) {
                FrmMain.pbIsMaximized = false;
                if ((((int) ((IntPtr) m.WParam)) & 0xfff0) == 0xf030) {
                    FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        private void FrmEmployee_Move(object e, EventArgs g) {
            // Once a maximized form has a finished move, later moves are ignored until a restore
            // or maximize command clears pbIsMaximized.
            if (FrmMain.pbIsMaximized && moveHandled) {
                return;
            }
            moveHandled = false;
            // WindowState is read here on the UI thread and passed in, so the worker never touches
            // the form's state directly.
            bool isMaximized = WindowState == FormWindowState.Maximized;
            // The worker waits 200 ms before showing the tabs, so a move in progress finishes
            // first. The Invoke marshals back to the UI thread.
            ThreadStart start = delegate {
                this.ShowTabsLater(isMaximized);
            };
            // Each Move starts a new thread. Several quick moves each sleep, set moveHandled and
            // show the tabs in turn.
            new Thread(start).Start();
        }

        private void ShowTabsLater(bool isOk) {
            Thread.Sleep(200);
            // Written from the worker thread; FrmEmployee_SizeChanged and FrmEmployee_Move read it
            // on the UI thread.
            moveHandled = isOk;
            try {
                // Invoke throws if the form is already disposed, and that exception is ignored.
                tabControl.Invoke(new MethodInvoker(ShowTabs));
            }
            catch {
            }
        }

        /// <summary>
        /// Runs on the UI thread through the Invoke in ShowTabsLater.
        /// </summary>
        private void ShowTabs() {
            tabControl.Visible = true;
        }

        private void gridEmployees_DoubleClick(object e, EventArgs g) {
            // Double-clicking outside a data row gives a handle with no DataRow.
            GridHitInfo info = gridViewEmployees.CalcHitInfo((e as Control).PointToClient(Control.MousePosition));
            DataRow row = gridViewEmployees.GetDataRow(info.RowHandle);
            if (row == null) {
                return;
            }
            // cboEmployeeId is bound to employeeView, so selecting the number moves the detail
            // record. The match is exact, so the row picked in the grid becomes the current
            // employee before the detail tab opens.
            cboEmployeeId.SelectedIndex = cboEmployeeId.FindStringExact(row["Employee_ID"].ToString());
            tabControl.SelectedIndex = 0;
        }
    }
}
