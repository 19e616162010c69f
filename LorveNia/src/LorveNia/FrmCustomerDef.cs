/*
 * Shows the rows of an ODBC CustomerDef table in bound text boxes and lookup combos on two tab
 * pages, and writes the current row back with a parameterised UPDATE. On load, CustomerDef_Load
 * fills a typed dataset and lookup lists over a connection shared with FrmMain. Key and combo
 * handlers start an edit through WannaDoChange and then set isModified. AskForSave, UpdateRecord
 * and RestoreRecord settle the edit on tab change, on closing, or when the main window signals a
 * toolbar command through BackColorChanged. GetParameters must have run before UpdateRecord is
 * called.
 */
using System;
using System.Data.Odbc;
using static LorveNia.LorveNiaEnum;
using System.Globalization;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace LorveNia
{
	// The class.
	public class FrmCustomerDef:MDIForm
	{
		/// <summary>
		/// Window message for system-menu commands such as maximize and restore; WndProc compares
		/// m.Msg against it.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		/// <summary>
		/// SC_MAXIMIZE and SC_RESTORE are compared with WParam after its low four bits are masked
		/// off.
		/// </summary>
		private const int SC_MAXIMIZE = 0xF030;
		private const int SC_RESTORE = 0xF120;

		/// <summary>
		/// Set only in UpdateRecord, from the binding manager's Current, and read there for every
		/// parameter value.
		/// </summary>
		private System.Data.DataRowView currentRow;
		/// <summary>
		/// Reused by the three lookup queries in CustomerDef_Load; each reader is closed before the
		/// next ExecuteReader runs on the same command.
		/// </summary>
		private OdbcDataReader reader;
		/// <summary>
		/// While isEditing or isAdding is true, keystrokes and combo changes do not start a new
		/// edit, and activation shows only the save and restore toolbar.
		/// </summary>
		private bool isEditing;
		private bool isAdding;
		/// <summary>
		/// Flips on every BackColorChanged, so only every second colour change runs a toolbar
		/// command.
		/// </summary>
		private bool backColorSignal;
		/// <summary>
		/// Set by a click or key in a lookup combo. A selection change counts as an edit only after
		/// this is set, and UpdateRecord and RestoreRecord clear it.
		/// </summary>
		private bool comboTouched;
		/// <summary>
		/// True once an edit has been started by a key or combo; AskForSave returns at once while
		/// it is false.
		/// </summary>
		private bool isModified;
		/// <summary>
		/// formHeight and formWidth hold the size captured right after InitializeComponent. They
		/// are passed as the reference size to the control-sizing helpers and to SaveFormState.
		/// </summary>
		private int formHeight;
		private int formWidth;
		/// <summary>
		/// Position last set by this form: 0 on load, and 0 or 1 on a tab change. It is compared
		/// with the binding position to tell navigation apart from a user selection.
		/// </summary>
		private int currentPosition;
		/// <summary>
		/// Toolbar state shown when no edit is pending; load sets it to DisableAllExceptEdit.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText toolbarState;
		/// <summary>
		/// Colour put back after each signalled toolbar command. Load captures it after applying
		/// pcSkillColor.
		/// </summary>
		private Color formColor;
		/// <summary>
		/// Typed dataset whose CustomerDef table receives the loaded rows.
		/// </summary>
		private dsCommon lcCommonDef;
		/// <summary>
		/// View over CustomerDef with adding and deleting disabled. Every text box and combo binds
		/// to it, and its BindingContext entry supplies the current position.
		/// </summary>
		private DataView lcCommonDefView;
		private TabControl tabCustomerDef;
		private TabPage tabDef;
		private TabPage tabAddress;
		private ComboBox cmbCustomerTermsType_id;
		private ComboBox cmbArea_id;
		private Label lblCustomerTermsType_id;
		private Label lblArea_id;
		private Label lblCustomer_id;
		private Label lblAc1Name1;
		private Label lblAc1Address2;
		private Label lblAc1Address3;
		private Label lblAc1Address4;
		private Label lblAc1Address5;
		private Label lblSalesman_id;
		private ComboBox cmbSalesman_id;
		private Label lblAc2Address4;
		private Label lblAc2Address5;
		private Label lblVat_Table_id;
		private Label lblContact_person;
		private Label lblCurrency_id;
		private Label lblPublish_price_flag;
		private Label lblagent_id;
		private Label lblCustomeragent_id;
		private Label lblCustomerDiscountType_id;
		private ComboBox cmbCustomerDiscountType_id;
		private ComboBox cmbCustomerAgent_id;
		private ComboBox cmbVat_Table_id;
		private TextBox txtCustomer_id;
		private TextBox txtAc1Name1;
		private TextBox txtAc1Address2;
		private TextBox txtAc1Address3;
		private TextBox txtAc1Address4;
		private TextBox txtAc1Address5;
		private TextBox txtAc2Customer_id;
		private TextBox txtProcessing_Fee;
		private TextBox txtAgents;
		private TextBox txtPublish_price_flag;
		private TextBox txtCurrency_id;
		private TextBox txtContact_person;
		private HelpProvider helpProvider;
		private System.ComponentModel.Container components;
		/// <summary>
		/// commandSelect runs every query in load and commandUpdate runs the UPDATE; both are given
		/// FrmMain.ConnectionStd in CustomerDef_Load.
		/// </summary>
		private OdbcCommand commandSelect = new OdbcCommand();
		private OdbcCommand commandUpdate = new OdbcCommand();
		/// <summary>
		/// MiscTable lists used as combo DataSources, with DisplayMember "title" and ValueMember
		/// "code". customerList and subCustomerList are filled by FrmMain.SetComboBoxData, and
		/// agentList becomes a clone of termsTypeList.
		/// </summary>
		private ArrayList termsTypeList = new ArrayList();
		private ArrayList agentList = new ArrayList();
		private ArrayList areaList = new ArrayList();
		private ArrayList salesmanList = new ArrayList();
		private ArrayList subCustomerList = new ArrayList();
		private ArrayList customerList = new ArrayList();
		/// <summary>
		/// Starts true so that selection events raised while the combos receive their DataSource
		/// are ignored.
		/// </summary>
		private bool isLoading = true;
		/// <summary>
		/// Helper for toolbar colouring, form state, message boxes, tab painting and timestamps.
		/// </summary>
		private GeneralPurpose generalPurpose = new GeneralPurpose();

		// Creates the form.
		public FrmCustomerDef()
		{
			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();
			// Read before any saved state is applied, so these are the sizes set by
			// InitializeComponent.
			formWidth = this.Width;
			formHeight = this.Height;
			// Together with the CustomerDef.htm keyword set in InitializeComponent, help requests
			// open that topic in FrmMain's help file.
			helpProvider.HelpNamespace = FrmMain.pszHelpFile;
		}

		// Cleans up the resources.
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on explicit disposal and only if they
			// exist; base.Dispose runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// The procedure that load all the neccesary components.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomerDef));
			lcCommonDef = new dsCommon();
			lcCommonDefView = new DataView();
			tabCustomerDef = new TabControl();
			tabDef = new TabPage();
			txtAc1Address5 = new TextBox();
			txtAc1Address4 = new TextBox();
			txtAc1Address3 = new TextBox();
			txtAc1Address2 = new TextBox();
			txtAc1Name1 = new TextBox();
			txtCustomer_id = new TextBox();
			cmbSalesman_id = new ComboBox();
			lblSalesman_id = new Label();
			lblAc1Address5 = new Label();
			lblAc1Address4 = new Label();
			lblAc1Address3 = new Label();
			lblAc1Address2 = new Label();
			lblAc1Name1 = new Label();
			lblCustomer_id = new Label();
			lblArea_id = new Label();
			lblCustomerTermsType_id = new Label();
			cmbArea_id = new ComboBox();
			cmbCustomerTermsType_id = new ComboBox();
			tabAddress = new TabPage();
			txtContact_person = new TextBox();
			txtCurrency_id = new TextBox();
			txtPublish_price_flag = new TextBox();
			txtAgents = new TextBox();
			txtProcessing_Fee = new TextBox();
			txtAc2Customer_id = new TextBox();
			cmbVat_Table_id = new ComboBox();
			cmbCustomerAgent_id = new ComboBox();
			cmbCustomerDiscountType_id = new ComboBox();
			lblCustomerDiscountType_id = new Label();
			lblCustomeragent_id = new Label();
			lblagent_id = new Label();
			lblPublish_price_flag = new Label();
			lblCurrency_id = new Label();
			lblContact_person = new Label();
			lblVat_Table_id = new Label();
			lblAc2Address5 = new Label();
			lblAc2Address4 = new Label();
			helpProvider = new HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.lcCommonDef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcCommonDefView)).BeginInit();
			this.tabCustomerDef.SuspendLayout();
			this.tabDef.SuspendLayout();
			this.tabAddress.SuspendLayout();
			this.SuspendLayout();
			// 
			// lcCommonDef
			// 
			this.lcCommonDef.DataSetName = "dsCommon";
			this.lcCommonDef.Locale = new System.Globalization.CultureInfo("en-US");
			this.lcCommonDef.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lcCommonDefView
			// 
			this.lcCommonDefView.AllowDelete = false;
			this.lcCommonDefView.AllowNew = false;
			this.lcCommonDefView.Table = this.lcCommonDef.CustomerDef;
			// 
			// tabCustomerDef
			// 
			this.tabCustomerDef.Controls.Add(this.tabDef);
			this.tabCustomerDef.Controls.Add(this.tabAddress);
			this.tabCustomerDef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCustomerDef.Location = new System.Drawing.Point(0, 0);
			this.tabCustomerDef.Name = "tabCustomerDef";
			this.tabCustomerDef.SelectedIndex = 0;
			this.tabCustomerDef.Size = new System.Drawing.Size(503, 384);
			this.tabCustomerDef.TabIndex = 3;
			this.tabCustomerDef.TabStop = false;
			this.tabCustomerDef.SelectedIndexChanged += new System.EventHandler(this.tabCustomerDef_SelectedIndexChanged);
			// 
			// tabDef
			// 
			this.tabDef.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabDef.Controls.Add(this.txtAc1Address5);
			this.tabDef.Controls.Add(this.txtAc1Address4);
			this.tabDef.Controls.Add(this.txtAc1Address3);
			this.tabDef.Controls.Add(this.txtAc1Address2);
			this.tabDef.Controls.Add(this.txtAc1Name1);
			this.tabDef.Controls.Add(this.txtCustomer_id);
			this.tabDef.Controls.Add(this.cmbSalesman_id);
			this.tabDef.Controls.Add(this.lblSalesman_id);
			this.tabDef.Controls.Add(this.lblAc1Address5);
			this.tabDef.Controls.Add(this.lblAc1Address4);
			this.tabDef.Controls.Add(this.lblAc1Address3);
			this.tabDef.Controls.Add(this.lblAc1Address2);
			this.tabDef.Controls.Add(this.lblAc1Name1);
			this.tabDef.Controls.Add(this.lblCustomer_id);
			this.tabDef.Controls.Add(this.lblArea_id);
			this.tabDef.Controls.Add(this.lblCustomerTermsType_id);
			this.tabDef.Controls.Add(this.cmbArea_id);
			this.tabDef.Controls.Add(this.cmbCustomerTermsType_id);
			this.tabDef.Location = new System.Drawing.Point(4, 27);
			this.tabDef.Name = "tabDef";
			this.tabDef.Size = new System.Drawing.Size(495, 353);
			this.tabDef.TabIndex = 0;
			this.tabDef.Text = "tabDef";
			this.tabDef.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// txtAc1Address5
			// 
			this.txtAc1Address5.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address5", true));
			this.txtAc1Address5.Location = new System.Drawing.Point(216, 199);
			this.txtAc1Address5.Name = "txtAc1Address5";
			this.txtAc1Address5.Size = new System.Drawing.Size(130, 26);
			this.txtAc1Address5.TabIndex = 5;
			this.txtAc1Address5.Text = "txtAc1Address5";
			this.txtAc1Address5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAc1Address5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			this.txtAc1Address5.Validated += new System.EventHandler(this.txtAsword_Validated);
			// 
			// txtAc1Address4
			// 
			this.txtAc1Address4.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address4", true));
			this.txtAc1Address4.Location = new System.Drawing.Point(216, 166);
			this.txtAc1Address4.Name = "txtAc1Address4";
			this.txtAc1Address4.Size = new System.Drawing.Size(130, 26);
			this.txtAc1Address4.TabIndex = 4;
			this.txtAc1Address4.Text = "txtAc1Address4";
			this.txtAc1Address4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAc1Address4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtAc1Address4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			// 
			// txtAc1Address3
			// 
			this.txtAc1Address3.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address3", true));
			this.txtAc1Address3.Location = new System.Drawing.Point(216, 133);
			this.txtAc1Address3.Name = "txtAc1Address3";
			this.txtAc1Address3.Size = new System.Drawing.Size(130, 26);
			this.txtAc1Address3.TabIndex = 3;
			this.txtAc1Address3.Text = "txtAc1Address3";
			this.txtAc1Address3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAc1Address3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtAc1Address3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			this.txtAc1Address3.Validated += new System.EventHandler(this.txtAsword_Validated);
			// 
			// txtAc1Address2
			// 
			this.txtAc1Address2.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address2", true));
			this.txtAc1Address2.Location = new System.Drawing.Point(216, 100);
			this.txtAc1Address2.Name = "txtAc1Address2";
			this.txtAc1Address2.Size = new System.Drawing.Size(130, 26);
			this.txtAc1Address2.TabIndex = 2;
			this.txtAc1Address2.Text = "txtAc1Address2";
			this.txtAc1Address2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAc1Address2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtAc1Address2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			// 
			// txtAc1Name1
			// 
			this.txtAc1Name1.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1name1", true));
			this.txtAc1Name1.Location = new System.Drawing.Point(216, 67);
			this.txtAc1Name1.Name = "txtAc1Name1";
			this.txtAc1Name1.Size = new System.Drawing.Size(231, 26);
			this.txtAc1Name1.TabIndex = 1;
			this.txtAc1Name1.Text = "txtAc1Name1";
			this.txtAc1Name1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtAc1Name1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// txtCustomer_id
			// 
			this.txtCustomer_id.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "Customer_id", true));
			this.txtCustomer_id.Location = new System.Drawing.Point(216, 34);
			this.txtCustomer_id.Name = "txtCustomer_id";
			this.txtCustomer_id.Size = new System.Drawing.Size(130, 26);
			this.txtCustomer_id.TabIndex = 0;
			this.txtCustomer_id.Text = "txtCustomer_id";
			this.txtCustomer_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCustomer_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtCustomer_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			this.txtCustomer_id.Validated += new System.EventHandler(this.txtAsword_Validated);
			// 
			// cmbSalesman_id
			// 
			this.cmbSalesman_id.DataBindings.Add(
            new System.Windows.Forms.Binding("SelectedValue", this.lcCommonDefView, "salesman_id", true));
			this.cmbSalesman_id.DisplayMember = "title";
			this.cmbSalesman_id.DropDownWidth = 350;
			this.cmbSalesman_id.Location = new System.Drawing.Point(216, 301);
			this.cmbSalesman_id.Name = "cmbSalesman_id";
			this.cmbSalesman_id.Size = new System.Drawing.Size(188, 26);
			this.cmbSalesman_id.TabIndex = 8;
			this.cmbSalesman_id.Text = "cmbSalesman_id";
			this.cmbSalesman_id.ValueMember = "code";
			this.cmbSalesman_id.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedValueChanged);
			this.cmbSalesman_id.Click += new System.EventHandler(this.cmbTable_Click);
			this.cmbSalesman_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTable_KeyDown);
			this.cmbSalesman_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// lblSalesman_id
			// 
			this.lblSalesman_id.BackColor = System.Drawing.Color.Transparent;
			this.lblSalesman_id.Location = new System.Drawing.Point(12, 304);
			this.lblSalesman_id.Name = "lblSalesman_id";
			this.lblSalesman_id.Size = new System.Drawing.Size(196, 23);
			this.lblSalesman_id.TabIndex = 17;
			this.lblSalesman_id.Text = "lblSalesman_id";
			this.lblSalesman_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAc1Address5
			// 
			this.lblAc1Address5.BackColor = System.Drawing.Color.Transparent;
			this.lblAc1Address5.Location = new System.Drawing.Point(12, 269);
			this.lblAc1Address5.Name = "lblAc1Address5";
			this.lblAc1Address5.Size = new System.Drawing.Size(196, 22);
			this.lblAc1Address5.TabIndex = 16;
			this.lblAc1Address5.Text = "lblAc1Address5";
			this.lblAc1Address5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAc1Address4
			// 
			this.lblAc1Address4.BackColor = System.Drawing.Color.Transparent;
			this.lblAc1Address4.Location = new System.Drawing.Point(12, 232);
			this.lblAc1Address4.Name = "lblAc1Address4";
			this.lblAc1Address4.Size = new System.Drawing.Size(196, 23);
			this.lblAc1Address4.TabIndex = 15;
			this.lblAc1Address4.Text = "lblAc1Address4";
			this.lblAc1Address4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAc1Address3
			// 
			this.lblAc1Address3.BackColor = System.Drawing.Color.Transparent;
			this.lblAc1Address3.Location = new System.Drawing.Point(12, 196);
			this.lblAc1Address3.Name = "lblAc1Address3";
			this.lblAc1Address3.Size = new System.Drawing.Size(196, 23);
			this.lblAc1Address3.TabIndex = 14;
			this.lblAc1Address3.Text = "lblAc1Address3";
			this.lblAc1Address3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAc1Address2
			// 
			this.lblAc1Address2.BackColor = System.Drawing.Color.Transparent;
			this.lblAc1Address2.Location = new System.Drawing.Point(12, 163);
			this.lblAc1Address2.Name = "lblAc1Address2";
			this.lblAc1Address2.Size = new System.Drawing.Size(196, 24);
			this.lblAc1Address2.TabIndex = 13;
			this.lblAc1Address2.Text = "lblAc1Address2";
			this.lblAc1Address2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAc1Name1
			// 
			this.lblAc1Name1.BackColor = System.Drawing.Color.Transparent;
			this.lblAc1Name1.Location = new System.Drawing.Point(12, 132);
			this.lblAc1Name1.Name = "lblAc1Name1";
			this.lblAc1Name1.Size = new System.Drawing.Size(196, 23);
			this.lblAc1Name1.TabIndex = 12;
			this.lblAc1Name1.Text = "lblAc1Name1";
			this.lblAc1Name1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomer_id
			// 
			this.lblCustomer_id.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomer_id.Location = new System.Drawing.Point(12, 100);
			this.lblCustomer_id.Name = "lblCustomer_id";
			this.lblCustomer_id.Size = new System.Drawing.Size(196, 23);
			this.lblCustomer_id.TabIndex = 11;
			this.lblCustomer_id.Text = "lblCustomer_id";
			this.lblCustomer_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblArea_id
			// 
			this.lblArea_id.BackColor = System.Drawing.Color.Transparent;
			this.lblArea_id.Location = new System.Drawing.Point(12, 68);
			this.lblArea_id.Name = "lblArea_id";
			this.lblArea_id.Size = new System.Drawing.Size(196, 23);
			this.lblArea_id.TabIndex = 10;
			this.lblArea_id.Text = "lblArea_id";
			this.lblArea_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomerTermsType_id
			// 
			this.lblCustomerTermsType_id.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerTermsType_id.Location = new System.Drawing.Point(12, 35);
			this.lblCustomerTermsType_id.Name = "lblCustomerTermsType_id";
			this.lblCustomerTermsType_id.Size = new System.Drawing.Size(196, 25);
			this.lblCustomerTermsType_id.TabIndex = 9;
			this.lblCustomerTermsType_id.Text = "lblCustomerTermsType_id";
			this.lblCustomerTermsType_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbArea_id
			// 
			this.cmbArea_id.DataBindings.Add(
            new System.Windows.Forms.Binding("SelectedValue", this.lcCommonDefView, "area_id", true));
			this.cmbArea_id.DisplayMember = "title";
			this.cmbArea_id.DropDownWidth = 350;
			this.cmbArea_id.Location = new System.Drawing.Point(216, 267);
			this.cmbArea_id.Name = "cmbArea_id";
			this.cmbArea_id.Size = new System.Drawing.Size(188, 26);
			this.cmbArea_id.TabIndex = 7;
			this.cmbArea_id.Text = "cmbArea_id";
			this.cmbArea_id.ValueMember = "code";
			this.cmbArea_id.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedValueChanged);
			this.cmbArea_id.Click += new System.EventHandler(this.cmbTable_Click);
			this.cmbArea_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTable_KeyDown);
			this.cmbArea_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// cmbCustomerTermsType_id
			// 
			this.cmbCustomerTermsType_id.DataBindings.Add(
            new System.Windows.Forms.Binding("SelectedValue", this.lcCommonDefView, "CustomerTermsType_id", true));
			this.cmbCustomerTermsType_id.DisplayMember = "title";
			this.cmbCustomerTermsType_id.DropDownWidth = 350;
			this.cmbCustomerTermsType_id.Location = new System.Drawing.Point(216, 232);
			this.cmbCustomerTermsType_id.Name = "cmbCustomerTermsType_id";
			this.cmbCustomerTermsType_id.Size = new System.Drawing.Size(188, 26);
			this.cmbCustomerTermsType_id.TabIndex = 6;
			this.cmbCustomerTermsType_id.Text = "cmbCustomerTermsType_id";
			this.cmbCustomerTermsType_id.ValueMember = "code";
			this.cmbCustomerTermsType_id.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedValueChanged);
			this.cmbCustomerTermsType_id.Click += new System.EventHandler(this.cmbTable_Click);
			this.cmbCustomerTermsType_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTable_KeyDown);
			this.cmbCustomerTermsType_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// tabAddress
			// 
			this.tabAddress.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabAddress.Controls.Add(this.txtContact_person);
			this.tabAddress.Controls.Add(this.txtCurrency_id);
			this.tabAddress.Controls.Add(this.txtPublish_price_flag);
			this.tabAddress.Controls.Add(this.txtAgents);
			this.tabAddress.Controls.Add(this.txtProcessing_Fee);
			this.tabAddress.Controls.Add(this.txtAc2Customer_id);
			this.tabAddress.Controls.Add(this.cmbVat_Table_id);
			this.tabAddress.Controls.Add(this.cmbCustomerAgent_id);
			this.tabAddress.Controls.Add(this.cmbCustomerDiscountType_id);
			this.tabAddress.Controls.Add(this.lblCustomerDiscountType_id);
			this.tabAddress.Controls.Add(this.lblCustomeragent_id);
			this.tabAddress.Controls.Add(this.lblagent_id);
			this.tabAddress.Controls.Add(this.lblPublish_price_flag);
			this.tabAddress.Controls.Add(this.lblCurrency_id);
			this.tabAddress.Controls.Add(this.lblContact_person);
			this.tabAddress.Controls.Add(this.lblVat_Table_id);
			this.tabAddress.Controls.Add(this.lblAc2Address5);
			this.tabAddress.Controls.Add(this.lblAc2Address4);
			this.tabAddress.Location = new System.Drawing.Point(4, 27);
			this.tabAddress.Name = "tabAddress";
			this.tabAddress.Size = new System.Drawing.Size(495, 353);
			this.tabAddress.TabIndex = 1;
			this.tabAddress.Text = "tabAddress";
			this.tabAddress.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// txtContact_person
			// 
			this.txtContact_person.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address5", true));
			this.txtContact_person.Location = new System.Drawing.Point(216, 199);
			this.txtContact_person.Name = "txtContact_person";
			this.txtContact_person.Size = new System.Drawing.Size(130, 26);
			this.txtContact_person.TabIndex = 5;
			this.txtContact_person.Text = "txtContact_person";
			this.txtContact_person.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtContact_person.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtContact_person.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			this.txtContact_person.Validated += new System.EventHandler(this.txtAsword_Validated);
			// 
			// txtCurrency_id
			// 
			this.txtCurrency_id.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address4", true));
			this.txtCurrency_id.Location = new System.Drawing.Point(216, 166);
			this.txtCurrency_id.Name = "txtCurrency_id";
			this.txtCurrency_id.Size = new System.Drawing.Size(130, 26);
			this.txtCurrency_id.TabIndex = 4;
			this.txtCurrency_id.Text = "txtCurrency_id";
			this.txtCurrency_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCurrency_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtCurrency_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			// 
			// txtPublish_price_flag
			// 
			this.txtPublish_price_flag.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address3", true));
			this.txtPublish_price_flag.Location = new System.Drawing.Point(216, 133);
			this.txtPublish_price_flag.Name = "txtPublish_price_flag";
			this.txtPublish_price_flag.Size = new System.Drawing.Size(130, 26);
			this.txtPublish_price_flag.TabIndex = 3;
			this.txtPublish_price_flag.Text = "txtPublish_price_flag";
			this.txtPublish_price_flag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPublish_price_flag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtPublish_price_flag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			this.txtPublish_price_flag.Validated += new System.EventHandler(this.txtAsword_Validated);
			// 
			// txtAgents
			// 
			this.txtAgents.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1address2", true));
			this.txtAgents.Location = new System.Drawing.Point(216, 100);
			this.txtAgents.Name = "txtAgents";
			this.txtAgents.Size = new System.Drawing.Size(130, 26);
			this.txtAgents.TabIndex = 2;
			this.txtAgents.Text = "txtAgents";
			this.txtAgents.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAgents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtAgents.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			// 
			// txtProcessing_Fee
			// 
			this.txtProcessing_Fee.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "ac1name1", true));
			this.txtProcessing_Fee.Location = new System.Drawing.Point(216, 67);
			this.txtProcessing_Fee.Name = "txtProcessing_Fee";
			this.txtProcessing_Fee.Size = new System.Drawing.Size(231, 26);
			this.txtProcessing_Fee.TabIndex = 1;
			this.txtProcessing_Fee.Text = "txtProcessing_Fee";
			this.txtProcessing_Fee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtProcessing_Fee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// txtAc2Customer_id
			// 
			this.txtAc2Customer_id.DataBindings.Add(
            new System.Windows.Forms.Binding("Text", this.lcCommonDefView, "Customer_id", true));
			this.txtAc2Customer_id.Location = new System.Drawing.Point(216, 34);
			this.txtAc2Customer_id.Name = "txtAc2Customer_id";
			this.txtAc2Customer_id.Size = new System.Drawing.Size(130, 26);
			this.txtAc2Customer_id.TabIndex = 0;
			this.txtAc2Customer_id.Text = "txtAc2Customer_id";
			this.txtAc2Customer_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAc2Customer_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Deleting);
			this.txtAc2Customer_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTypeNumber_KeyPress);
			this.txtAc2Customer_id.Validated += new System.EventHandler(this.txtAsword_Validated);
			// 
			// cmbVat_Table_id
			// 
			this.cmbVat_Table_id.DataBindings.Add(
            new System.Windows.Forms.Binding("SelectedValue", this.lcCommonDefView, "salesman_id", true));
			this.cmbVat_Table_id.DisplayMember = "title";
			this.cmbVat_Table_id.DropDownWidth = 350;
			this.cmbVat_Table_id.Location = new System.Drawing.Point(216, 301);
			this.cmbVat_Table_id.Name = "cmbVat_Table_id";
			this.cmbVat_Table_id.Size = new System.Drawing.Size(188, 26);
			this.cmbVat_Table_id.TabIndex = 8;
			this.cmbVat_Table_id.Text = "cmbVat_Table_id";
			this.cmbVat_Table_id.ValueMember = "code";
			this.cmbVat_Table_id.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedValueChanged);
			this.cmbVat_Table_id.Click += new System.EventHandler(this.cmbTable_Click);
			this.cmbVat_Table_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTable_KeyDown);
			this.cmbVat_Table_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// lblCustomerDiscountType_id
			// 
			this.lblCustomerDiscountType_id.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerDiscountType_id.Location = new System.Drawing.Point(12, 304);
			this.lblCustomerDiscountType_id.Name = "lblCustomerDiscountType_id";
			this.lblCustomerDiscountType_id.Size = new System.Drawing.Size(196, 23);
			this.lblCustomerDiscountType_id.TabIndex = 28;
			this.lblCustomerDiscountType_id.Text = "lblCustomerDiscountType_id";
			this.lblCustomerDiscountType_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustomeragent_id
			// 
			this.lblCustomeragent_id.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomeragent_id.Location = new System.Drawing.Point(12, 269);
			this.lblCustomeragent_id.Name = "lblCustomeragent_id";
			this.lblCustomeragent_id.Size = new System.Drawing.Size(196, 22);
			this.lblCustomeragent_id.TabIndex = 27;
			this.lblCustomeragent_id.Text = "lblCustomeragent_id";
			this.lblCustomeragent_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblagent_id
			// 
			this.lblagent_id.BackColor = System.Drawing.Color.Transparent;
			this.lblagent_id.Location = new System.Drawing.Point(12, 232);
			this.lblagent_id.Name = "lblagent_id";
			this.lblagent_id.Size = new System.Drawing.Size(196, 23);
			this.lblagent_id.TabIndex = 26;
			this.lblagent_id.Text = "lblagent_id";
			this.lblagent_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPublish_price_flag
			// 
			this.lblPublish_price_flag.BackColor = System.Drawing.Color.Transparent;
			this.lblPublish_price_flag.Location = new System.Drawing.Point(12, 196);
			this.lblPublish_price_flag.Name = "lblPublish_price_flag";
			this.lblPublish_price_flag.Size = new System.Drawing.Size(196, 23);
			this.lblPublish_price_flag.TabIndex = 25;
			this.lblPublish_price_flag.Text = "lblPublish_price_flag";
			this.lblPublish_price_flag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCurrency_id
			// 
			this.lblCurrency_id.BackColor = System.Drawing.Color.Transparent;
			this.lblCurrency_id.Location = new System.Drawing.Point(12, 163);
			this.lblCurrency_id.Name = "lblCurrency_id";
			this.lblCurrency_id.Size = new System.Drawing.Size(196, 24);
			this.lblCurrency_id.TabIndex = 24;
			this.lblCurrency_id.Text = "lblCurrency_id";
			this.lblCurrency_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblContact_person
			// 
			this.lblContact_person.BackColor = System.Drawing.Color.Transparent;
			this.lblContact_person.Location = new System.Drawing.Point(12, 132);
			this.lblContact_person.Name = "lblContact_person";
			this.lblContact_person.Size = new System.Drawing.Size(196, 23);
			this.lblContact_person.TabIndex = 23;
			this.lblContact_person.Text = "lblContact_person";
			this.lblContact_person.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVat_Table_id
			// 
			this.lblVat_Table_id.BackColor = System.Drawing.Color.Transparent;
			this.lblVat_Table_id.Location = new System.Drawing.Point(12, 100);
			this.lblVat_Table_id.Name = "lblVat_Table_id";
			this.lblVat_Table_id.Size = new System.Drawing.Size(196, 23);
			this.lblVat_Table_id.TabIndex = 22;
			this.lblVat_Table_id.Text = "lblVat_Table_id";
			this.lblVat_Table_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAc2Address5
			// 
			this.lblAc2Address5.BackColor = System.Drawing.Color.Transparent;
			this.lblAc2Address5.Location = new System.Drawing.Point(12, 68);
			this.lblAc2Address5.Name = "lblAc2Address5";
			this.lblAc2Address5.Size = new System.Drawing.Size(196, 23);
			this.lblAc2Address5.TabIndex = 21;
			this.lblAc2Address5.Text = "lblAc2Address5";
			this.lblAc2Address5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAc2Address4
			// 
			this.lblAc2Address4.BackColor = System.Drawing.Color.Transparent;
			this.lblAc2Address4.Location = new System.Drawing.Point(12, 35);
			this.lblAc2Address4.Name = "lblAc2Address4";
			this.lblAc2Address4.Size = new System.Drawing.Size(196, 25);
			this.lblAc2Address4.TabIndex = 20;
			this.lblAc2Address4.Text = "lblAc2Address4";
			this.lblAc2Address4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbCustomerDiscountType_id
			// 
			this.cmbCustomerDiscountType_id.DataBindings.Add(
            new System.Windows.Forms.Binding("SelectedValue", this.lcCommonDefView, "CustomerTermsType_id", true));
			this.cmbCustomerDiscountType_id.DisplayMember = "title";
			this.cmbCustomerDiscountType_id.DropDownWidth = 350;
			this.cmbCustomerDiscountType_id.Location = new System.Drawing.Point(216, 232);
			this.cmbCustomerDiscountType_id.Name = "cmbCustomerDiscountType_id";
			this.cmbCustomerDiscountType_id.Size = new System.Drawing.Size(188, 26);
			this.cmbCustomerDiscountType_id.TabIndex = 6;
			this.cmbCustomerDiscountType_id.Text = "cmbCustomerDiscountType_id";
			this.cmbCustomerDiscountType_id.ValueMember = "code";
			this.cmbCustomerDiscountType_id.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedValueChanged);
			this.cmbCustomerDiscountType_id.Click += new System.EventHandler(this.cmbTable_Click);
			this.cmbCustomerDiscountType_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTable_KeyDown);
			this.cmbCustomerDiscountType_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// cmbCustomerAgent_id
			// 
			this.cmbCustomerAgent_id.DataBindings.Add(
            new System.Windows.Forms.Binding("SelectedValue", this.lcCommonDefView, "area_id", true));
			this.cmbCustomerAgent_id.DisplayMember = "title";
			this.cmbCustomerAgent_id.DropDownWidth = 350;
			this.cmbCustomerAgent_id.Location = new System.Drawing.Point(216, 267);
			this.cmbCustomerAgent_id.Name = "cmbCustomerAgent_id";
			this.cmbCustomerAgent_id.Size = new System.Drawing.Size(188, 26);
			this.cmbCustomerAgent_id.TabIndex = 7;
			this.cmbCustomerAgent_id.Text = "cmbCustomerAgent_id";
			this.cmbCustomerAgent_id.ValueMember = "code";
			this.cmbCustomerAgent_id.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedValueChanged);
			this.cmbCustomerAgent_id.Click += new System.EventHandler(this.cmbTable_Click);
			this.cmbCustomerAgent_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTable_KeyDown);
			this.cmbCustomerAgent_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAsword_KeyPress);
			// 
			// FrmCustomerDef
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(503, 384);
			this.Controls.Add(this.tabCustomerDef);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.helpProvider.SetHelpKeyword(this, "CustomerDef.htm");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("CustomerDef.lookupIcon")));
			this.Name = "FrmCustomerDef";
			this.helpProvider.SetShowHelp(this, true);
			this.Text = "Customer Definition";
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CheckNecessitySave);
			this.Load += new System.EventHandler(this.CustomerDef_Load);
			this.Shown += new System.EventHandler(this.FrmCustomerDef_Focus);
			this.BackColorChanged += new System.EventHandler(this.FrmCustomerDef_BackColorChanged);
			this.Enter += new System.EventHandler(this.Form_Activated);
			((System.ComponentModel.ISupportInitialize)(this.lcCommonDef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcCommonDefView)).EndInit();
			this.tabCustomerDef.ResumeLayout(false);
			this.tabDef.ResumeLayout(false);
			this.tabDef.PerformLayout();
			this.tabAddress.ResumeLayout(false);
			this.tabAddress.PerformLayout();
			this.ResumeLayout(false);

		}

		// When loading this form, the necessary components are loaded.
		private void CustomerDef_Load(object sender, System.EventArgs e)
		{
			// Both commands use FrmMain's shared connection. Each method here opens it when it is
			// closed and closes it when finished.
			commandSelect.Connection = FrmMain.ConnectionStd;
			commandUpdate.Connection = FrmMain.ConnectionStd;
			// Builds the UPDATE text and its eighteen parameters once, before any save can happen.
			GetParameters();
			// The sort by name and then address lines sets the view order, so record 0 is the
			// first customer by name.
			commandSelect.CommandText = "select	CustomerDefID," +
									"cust_no,customer_id," +
									"ac1name1,ac1address2,ac1address3,ac1address4,ac1address5," +
									"cr_limit,sales_on_stop,customertypes_id,area_id,CustomerTermsType_id," +
									"taxtypes_id,customersalesmen_id,VAT_Table_id,first_ip,maintain_date " +
									"from CustomerDef order by " +
									"Ac1Name1,ac1address2,ac1address3,ac1address4,ac1address5";
			// The shared connection is opened only if it is closed, and it is closed again after
			// the three lookup readers.
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			try
			{
				// Any failure while loading the customers is swallowed, so the form can still open
				// with an empty table.
				lcCommonDef.CustomerDef.Load(commandSelect.ExecuteReader());
			}
			catch
			{
			}
			
			// Each lookup query returns the id and then the title, read by ordinal 0 and 1 into
			// MiscTable(code, title).
			commandSelect.CommandText = "select CustomerTermsType_id,title from CustomerTermsType order by title";
			reader = commandSelect.ExecuteReader();
			// Rows whose id or title is not a string, for example NULL, are skipped instead of
			// aborting the lookup load.
			while (reader.Read()) 
				try
				{
					termsTypeList.Add(new MiscTable((string)reader[0],(string)reader[1]));
				}
				catch
				{
				}
			reader.Close();
			// Area rows feed cmbArea_id, sorted by title.
			commandSelect.CommandText = "select area_id,title from areas order by title";
			reader = commandSelect.ExecuteReader();
			while (reader.Read()) 
				try
				{
					areaList.Add(new MiscTable((string)reader[0],(string)reader[1]));
				}
				catch
				{
				}
			reader.Close();

			// Tradestaff rows fill salesmanList, which becomes the DataSource of both
			// cmbSalesman_id and cmbVat_Table_id.
			commandSelect.CommandText = "select tradestaff_id,title from tradestaff order by title";
			reader = commandSelect.ExecuteReader();
			while (reader.Read()) 
				try
				{
					salesmanList.Add(new MiscTable((string)reader[0],(string)reader[1]));
				}
				catch
				{
				}
			reader.Close();
			// The customer load and all three lookups ran on the one open connection, which is
			// closed here.
			FrmMain.ConnectionStd.Close();
			
			// FrmMain fills these two lists by key name. customerList then becomes the source of
			// cmbCustomerDiscountType_id.
			FrmMain.SetComboBoxData("Customer_id",customerList);
			FrmMain.SetComboBoxData("SubCustomer_id",subCustomerList);
			// Clone makes a separate list, so the agent combo does not share a list instance with
			// the terms combo bound on the next lines.
			agentList = (System.Collections.ArrayList)termsTypeList.Clone();

			cmbCustomerTermsType_id.DataSource = termsTypeList;
			cmbArea_id.DataSource = areaList;
			cmbSalesman_id.DataSource = salesmanList;
			cmbCustomerDiscountType_id.DataSource = customerList;
			cmbCustomerAgent_id.DataSource = agentList;
			// This is the same list instance given to cmbSalesman_id. Within the form's
			// BindingContext, combos with one DataSource share one currency position.
			cmbVat_Table_id.DataSource = salesmanList;

			// Captions are set after the lists. LoadLabel may also rescale controls when the
			// font-change flag is set.
			LoadLabel();
			// The BackColorChanged this raises finds backColorSignal false, so it only arms the
			// flag and runs no toolbar command.
			this.BackColor = FrmMain.pcSkillColor;
			currentPosition = 0;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			formColor = this.BackColor;
			toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAllExceptEdit;
			// isLoading is cleared only after the combos have been bound, so the selection events
			// raised by binding are not taken as edits.
			isLoading = false;
			// SizeChanged is hooked only here, after loading, so the resizing logic does not run
			// during construction.
			this.SizeChanged += new System.EventHandler(this.FrmCustomerDef_Focus);
			// Saved form state is applied first; if the main window is marked maximized, the
			// resize handler then runs once.
			generalPurpose.GetFormState(this);
			if (FrmMain.pbIsMaximized)
				FrmCustomerDef_Focus(this, new System.EventArgs());
			// Both combos disabled here bind to CustomerTermsType_id, so without pbIsUpdateAC that
			// column cannot be changed from either tab.
			if (!FrmMain.pbIsUpdateAC)
			{
				cmbCustomerTermsType_id.Enabled = false;
				cmbCustomerDiscountType_id.Enabled = false;
			}
		}

		// Loads the captions in the current language.
		public void LoadLabel()
		{
			// Captions come from FrmMain.GetWord by key, so they follow the current language each
			// time LoadLabel runs.
			lblCustomerTermsType_id.Text = FrmMain.GetWord("CustomerTermsType");
			lblArea_id.Text = FrmMain.GetWord("Area");
			lblCustomer_id.Text = FrmMain.GetWord("Customer");
			lblAc1Name1.Text = FrmMain.GetWord("Name");
			lblAc1Address2.Text = FrmMain.GetWord("Address2");
			lblAc1Address3.Text = FrmMain.GetWord("Address3");
			lblAc1Address4.Text = FrmMain.GetWord("Address4");
			lblAc1Address5.Text = FrmMain.GetWord("Address5");
			lblSalesman_id.Text = FrmMain.GetWord("Salesman");
			// Most second-tab labels copy first-tab captions instead of doing their own lookup;
			// only lblagent_id has its own key.
			lblAc2Address4.Text = lblCustomerTermsType_id.Text;
			lblAc2Address5.Text = lblArea_id.Text;
			lblVat_Table_id.Text = lblCustomer_id.Text;
			lblContact_person.Text = lblAc1Name1.Text;
			lblCurrency_id.Text = lblAc1Address2.Text;
			lblPublish_price_flag.Text = lblAc1Address3.Text;
			lblagent_id.Text = FrmMain.GetWord("Agent");
			lblCustomeragent_id.Text = lblAc1Address5.Text;
			lblCustomerDiscountType_id.Text = lblSalesman_id.Text;
			tabDef.Text = FrmMain.GetWord("CustomerDef");
			tabAddress.Text = FrmMain.GetWord("AdditionalData");
			// With the font-change flag set, controls are rescaled against the size recorded in
			// the constructor.
			if (FrmMain.pbFontChange)
				generalPurpose.ControlsSizeSave(this, formWidth, formHeight);
		}

		// If there's a need to save or restore, refreshing the toolbar text.
		private void Form_Activated(object sender, System.EventArgs e)
		{
			// The single | evaluates both flags, with the same result as ||. The status text is
			// cleared on every activation.
			if (isAdding | isEditing) RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			else RefreshToolbarText(toolbarState);
			FrmMain.toolStripStatusLabel2.Text = "";
		}

		// Load the Update or Insert SQLDataSource for this form.
		private void GetParameters()
		{
			// Eighteen ? markers, from cust_no through the CustomerDefID key in the WHERE clause,
			// which comes last.
			commandUpdate.CommandText = "update CustomerDef Set " +
								"	cust_no = ?," +
								"	customer_id = ?," +
								"	ac1name1 = ?,ac1address2 = ?,ac1address3 = ?,ac1address4 = ?,ac1address5 = ?," +
								"	cr_limit = ?,sales_on_stop = ?,customertypes_id = ?,area_id = ?,CustomerTermsType_id = ?," +
								"	taxtypes_id = ?,customersalesmen_id = ?,VAT_Table_id = ?,first_ip = ?, " +
								"	maintain_date = ? " +
								"where CustomerDefID = ?";
			// Parameters are bound by position, so the order in which they are added is the order
			// they fill the ? markers. The names are only used as keys when UpdateRecord assigns
			// the values.
			commandUpdate.Parameters.Add("?cust_no", OdbcType.NVarChar, 10);
			commandUpdate.Parameters.Add("Customer_id", OdbcType.Double);
			commandUpdate.Parameters.Add("ac1name1", OdbcType.NVarChar, 20);
			commandUpdate.Parameters.Add("ac1address2", OdbcType.Double);
			commandUpdate.Parameters.Add("ac1address3", OdbcType.Double);
			commandUpdate.Parameters.Add("ac1address4", OdbcType.Double);
			commandUpdate.Parameters.Add("ac1address5", OdbcType.Double);
			commandUpdate.Parameters.Add("cr_limit", OdbcType.Double);
			commandUpdate.Parameters.Add("sales_on_stop", OdbcType.NVarChar, 15);
			commandUpdate.Parameters.Add("customertypes_id", OdbcType.NVarChar, 15);
			commandUpdate.Parameters.Add("area_id", OdbcType.NVarChar, 15);
			commandUpdate.Parameters.Add("CustomerTermsType_id", OdbcType.NVarChar, 15);
			commandUpdate.Parameters.Add("taxtypes_id", OdbcType.NVarChar, 15);
			// The parameter keyed salesman_id sits fourteenth, so it fills the customersalesmen_id
			// marker.
			commandUpdate.Parameters.Add("salesman_id", OdbcType.NVarChar, 15);
			commandUpdate.Parameters.Add("VAT_Table_id", OdbcType.Int);
			commandUpdate.Parameters.Add("first_ip", OdbcType.NVarChar, 50);
			commandUpdate.Parameters.Add("maintain_date", OdbcType.DateTime);
			// Added last to match the WHERE marker that selects the row by its key.
			commandUpdate.Parameters.Add("CustomerDefID", OdbcType.Int);
		}

		// Asks whether changes are saved or restored.
		private void AskForSave()
		{
			// No edit has been marked, so there is nothing to ask about.
			if (!isModified) return;
			// With no records there is nothing to save or restore.
			if (this.BindingContext[lcCommonDefView].Count == 0) return;
			// Only a No answer restores. Any other answer from the message box saves.
			if (isAdding || isEditing)
			{
				if (generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) == System.Windows.Forms.DialogResult.No)
					RestoreRecord();
				else
					UpdateRecord();
				return;
			}
			// When modified but not in add or edit mode, changes are discarded without asking.
			RestoreRecord();
		}

		// Refreshes the toolbar.
		private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText state)
		{
			// Toolbar appearance is delegated to the helper, with an empty third argument.
			generalPurpose.RefreshColor(this, state, "");
		}

		// Repaints the parent form.
		private void RefreshParentColor()
		{
			// Setting the parent's colour to a different value and back forces a BackColorChanged
			// on the parent. The intermediate colour itself is not used.
			System.Drawing.Color parentColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = parentColor;
		}

		// Saves the state when closing the form.
		private void CheckNecessitySave(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Pending changes are settled first. The state is then saved with the constructor's
			// sizes, and FrmMain is told to reset its menu to DefaultCustomer and disable the
			// whole toolbar.
			AskForSave();
			generalPurpose.SaveFormState(this, formWidth, formHeight);
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultCustomer;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshParentColor();
			base.Dispose();
		}

		// Changing the tab moves the record position.
		private void tabCustomerDef_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			AskForSave();
			// Saving or restoring happens before the position moves. Tab 0 goes to record 0 and
			// any other tab to record 1. currentPosition is kept in step so the combo handler can
			// tell a user change apart from a navigation change.
			if (tabCustomerDef.SelectedIndex == 0)
			{
				this.BindingContext[lcCommonDefView].Position = 0;
				currentPosition = 0;
			}
			else
			{
				this.BindingContext[lcCommonDefView].Position = 1;
				currentPosition = 1;
			}
			// Reformats the numeric boxes for the record now shown.
			CalculateFigure();
		}

		// Resizes the controls and clears the combo box selections.
		private void FrmCustomerDef_Focus(object sender, System.EventArgs e)
		{
			// Runs on Shown and, after load, on every SizeChanged. Select(0, 0) sets each combo's
			// text selection to length zero, so no text stays highlighted.
			if (FrmMain.pbFontChange)
				generalPurpose.ControlsSizeGet(this, formWidth, formHeight);
			cmbCustomerTermsType_id.Select(0, 0);
			cmbArea_id.Select(0, 0);
			cmbSalesman_id.Select(0, 0);
			cmbCustomerDiscountType_id.Select(0, 0);
			cmbCustomerAgent_id.Select(0, 0);
			cmbVat_Table_id.Select(0, 0);
		}

		// Keeps track of maximize and restore.
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_SYSCOMMAND)
			{
				// The system uses the low four bits internally. For example, 0xF032 & 0xFFF0 gives
				// 0xF030, which is SC_MAXIMIZE.
				int command = (int)m.WParam & 0xFFF0;
				// Only maximize and restore commands update the shared maximized flag. Every
				// message is still passed on to the base handler.
				if (command == SC_RESTORE | command == SC_MAXIMIZE)
				{
					// Cleared for both commands, then set again only for maximize.
					FrmMain.pbIsMaximized = false;
					if (command == SC_MAXIMIZE)
						FrmMain.pbIsMaximized = true;
				}
			}
			base.WndProc(ref m);
		}

		// Carries out the toolbar command signalled by the back color.
		private void FrmCustomerDef_BackColorChanged(object sender, System.EventArgs e)
		{
			// The first BackColor change after the flag is cleared is let through and only arms
			// the flag. The second change runs the toolbar command held in FrmMain.pToolBar, so
			// the form colour serves as the signal from the main window.
			if (!backColorSignal)
			{
				backColorSignal = true;
				return;
			}
			backColorSignal = false;
			// Putting back the saved colour raises BackColorChanged again. Because the flag was
			// cleared just above, that nested call only re-arms it and runs no command a second
			// time.
			this.BackColor = formColor;
			// Only restore and save are acted on; any other pToolBar value is ignored.
			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.RecordRestore:
					RestoreRecord();
					return;
				case LorveNiaEnum.TableMovementText.RecordSave:
					UpdateRecord();
					return;
				default:
					return;
			}
		}

		// Turn on the necessity change.
		private void WannaDoChange()
		{
			// With an empty view no edit mode is entered. AskForSave also returns on an empty
			// view, so the isModified set by the caller has no effect there.
			if (lcCommonDefView.Count == 0) return;
			// This resets isModified to false, so every caller sets it back to true straight after
			// calling. If that order is reversed, the edit is lost.
			isModified = false;
			isEditing = true;
			// Switches the toolbar to save and restore only until UpdateRecord or RestoreRecord
			// resets it.
			RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		// Update the record.
		private void UpdateRecord()
		{
			switch(tabCustomerDef.SelectedIndex)
			{
				// Moving focus away from the field being edited makes its binding write the typed
				// text into the current row before the row is read below. Without this, the last
				// keystrokes would not be saved.
				case 0 : if (txtCustomer_id.Focused) txtAc1Name1.Focus();
					else txtCustomer_id.Focus();
					break;
				default : if (txtAc2Customer_id.Focused) txtProcessing_Fee.Focus();
					else txtAc2Customer_id.Focus();
					break;
			}
			// Get back the value.
			currentRow = (System.Data.DataRowView)this.BindingContext[lcCommonDefView].Current;
			// The timestamp is taken once and used for both the parameter and the row, so the two
			// match.
			FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();

			// Opened only if closed. It is closed after the update whether or not the update
			// succeeded.
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			// Get the parameters.
			commandUpdate.Parameters["?cust_no"].Value = FrmMain.psEmployee_id;
			// Values are assigned by key in any order. Their place in the SQL comes from the order
			// set in GetParameters.
			commandUpdate.Parameters["CustomerTermsType_id"].Value = currentRow["CustomerTermsType_id"];
			commandUpdate.Parameters["Customer_id"].Value = currentRow["Customer_id"];
			commandUpdate.Parameters["ac1address3"].Value = currentRow["ac1address3"];
			commandUpdate.Parameters["ac1address2"].Value = currentRow["ac1address2"];
			commandUpdate.Parameters["ac1address4"].Value = currentRow["ac1address4"];
			commandUpdate.Parameters["ac1address5"].Value = currentRow["ac1address5"];
			commandUpdate.Parameters["area_id"].Value = currentRow["area_id"];
			commandUpdate.Parameters["salesman_id"].Value = currentRow["salesman_id"];
			commandUpdate.Parameters["ac1name1"].Value = currentRow["ac1name1"];
			// Uses the timestamp taken above, which is also written into the row on success.
			commandUpdate.Parameters["maintain_date"].Value = FrmMain.pdTimeStamp;
			commandUpdate.Parameters["VAT_Table_id"].Value = currentRow["VAT_Table_id"];
			commandUpdate.Parameters["cr_limit"].Value = currentRow["cr_limit"];
			commandUpdate.Parameters["sales_on_stop"].Value = currentRow["sales_on_stop"];
			commandUpdate.Parameters["customertypes_id"].Value = currentRow["customertypes_id"];
			commandUpdate.Parameters["taxtypes_id"].Value = currentRow["taxtypes_id"];
			commandUpdate.Parameters["first_ip"].Value = currentRow["first_ip"];
			// The row's key picks which database row the UPDATE changes.
			commandUpdate.Parameters["CustomerDefID"].Value = currentRow["CustomerDefID"];
			// Invoke the update method.
			try
			{
				commandUpdate.ExecuteNonQuery();
				// The timestamp is copied into the row only after the database update succeeds.
				// EndEdit then commits the edit of the bound row. If the update fails, the message
				// is shown and the row keeps its pending edit.
				currentRow["maintain_date"] = FrmMain.pdTimeStamp;
				currentRow.EndEdit();

			}
			catch(System.Exception ex)
			{
				// Database errors are shown in a message box titled with FrmMain.psTitle, and the
				// method then carries on.
				System.Windows.Forms.MessageBox.Show(ex.Message,
					FrmMain.psTitle,System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			// The flags are cleared whether or not the update succeeded, so the form leaves edit
			// mode either way.
			FrmMain.ConnectionStd.Close();
			isModified = false;
			comboTouched = false;
			isAdding = false;
			isEditing = false;
			// Numeric boxes are reformatted and the toolbar returns to toolbarState.
			CalculateFigure();
			RefreshToolbarText(toolbarState);
		}

		// Restore the value.
		private void RestoreRecord()
		{
			// CancelCurrentEdit throws away the pending binding edit. RejectChanges then returns
			// the row to its last accepted values, which covers edits already written into the
			// row.
			this.BindingContext[lcCommonDefView].CancelCurrentEdit();
			// Position is -1 when the view is empty; then only the binding edit is cancelled.
			if (this.BindingContext[lcCommonDefView].Position != -1)
			{
				// Restore the value.
				lcCommonDefView[this.BindingContext[lcCommonDefView].Position].Row.RejectChanges();
			}
			isAdding = false;
			isEditing = false;
			comboTouched = false;
			// Reformats the boxes so that the restored values show in the number format.
			CalculateFigure();
			RefreshToolbarText(toolbarState);
		}

		// Disable something when delete is pressed.
		private void Deleting(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete starts an edit only when not already editing. Down and Return move focus
			// forward, and Up moves it back.
			if (e.KeyCode == System.Windows.Forms.Keys.Delete & !isAdding & !isEditing)
			{
				WannaDoChange();
				isModified = true;
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Return)
				this.ProcessTabKey(true);
			else if (e.KeyCode == System.Windows.Forms.Keys.Up)
				this.ProcessTabKey(false);
		}

		// Entered or else on keypress event.
		private void txtAsword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (13) and Escape (27) never start an edit; any other key starts one, but only
			// if the form is not already adding or editing.
			if (!isAdding && !isEditing && !(e.KeyChar == 13 | e.KeyChar == 27))
			{
				WannaDoChange();
				isModified = true;
			}
		}

		// Entered or enter or else on keypress event.
		private void txtTypeNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!isAdding && !isEditing && !(e.KeyChar == 13 | e.KeyChar == 27))
			{
				WannaDoChange();
				isModified = true;
			}
			// Only digits, '.' and Backspace (8) reach the box; every other key is swallowed. A
			// key that is rejected can still put the form into edit mode, because the check above
			// runs first.
			if ((char.IsDigit(e.KeyChar)) || (e.KeyChar =='.') || (e.KeyChar == 8))
			{
				isModified = true;
				e.Handled = false;
			}
			else
				e.Handled = true;
		}

		// Disable return on lookup field.
		private void cmbTable_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key in a combo, arrows included, marks it touched before the Return check.
			comboTouched = true;
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Return in a lookup combo is turned into Tab so that it moves to the next field.
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		// Update focused bool.
		private void cmbTable_Click(object sender, System.EventArgs e)
		{
			comboTouched = true;
		}

		// For lookup field.
		private void cmbTable_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Fires only for a real user change on the same record: not while loading, not when
			// already editing, not after the position moved, and only once a combo was clicked or
			// keyed. Data binding also raises SelectedIndexChanged when the record changes, and
			// these guards keep that from marking the record dirty.
			if (!isAdding && !isEditing & !isLoading & (currentPosition == this.BindingContext[lcCommonDefView].Position) & comboTouched)
			{
				WannaDoChange();
				isModified = true;
			}
		}

		// Calculate the needed figure.
		private void CalculateFigure()
		{
			// Six boxes are handled one after another. ldecTempData is parsed anew for each and
			// set to 0 on any parse failure, so one bad field does not affect the rest.
			double ldecTempData = 0;
			try
			{
				// Double.Parse accepts group separators, so text this method produced earlier,
				// such as "1,234.50", parses back to 1234.5 under the same culture, and repeated
				// calls keep the value.
				ldecTempData = System.Double.Parse(txtCustomer_id.Text);
			}
			catch
			{
				ldecTempData = 0;
			}

			// Reformats the field in place, for example "1234.5" becomes "1,234.50". Text that
			// does not parse, including an empty field, is shown as "0.00". Parsing and formatting
			// use the current culture.
			txtCustomer_id.Text = ldecTempData.ToString("##,##0.00");

			try
			{
				ldecTempData = System.Double.Parse(txtAc1Address3.Text);
			}
			catch
			{
				ldecTempData = 0;
			}

			txtAc1Address3.Text = ldecTempData.ToString("##,##0.00");

			try
			{
				ldecTempData = System.Double.Parse(txtAc1Address5.Text);
			}
			catch
			{
				ldecTempData = 0;
			}

			// txtAc1Address5 is reformatted here; in the sequence it sits between txtAc1Address3
			// and the second-tab boxes.
			txtAc1Address5.Text = ldecTempData.ToString("##,##0.00");

			try
			{
				ldecTempData = System.Double.Parse(txtAc2Customer_id.Text);
			}
			catch
			{
				ldecTempData = 0;
			}

			txtAc2Customer_id.Text = ldecTempData.ToString("##,##0.00");

			try
			{
				ldecTempData = System.Double.Parse(txtPublish_price_flag.Text);
			}
			catch
			{
				ldecTempData = 0;
			}

			txtPublish_price_flag.Text = ldecTempData.ToString("##,##0.00");

			try
			{
				ldecTempData = System.Double.Parse(txtContact_person.Text);
			}
			catch
			{
				ldecTempData = 0;
			}

			txtContact_person.Text = ldecTempData.ToString("##,##0.00");
		}

		// Page color event handling.
		private void tabPage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Both tab pages share this handler, so their painting comes from the one helper.
			generalPurpose.PaintTab(sender,e);
		}
	
		// Restoring after leaving textbox.
		private void txtAsword_Validated(object sender, System.EventArgs e)
		{
			// Fields are reformatted on leaving only while in edit mode.
			if (isEditing) CalculateFigure();
		}
	}
}
