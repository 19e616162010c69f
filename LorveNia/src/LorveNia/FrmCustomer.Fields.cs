/*
 * Holds the state that FrmCustomer's other parts share: the controls, the data views over the aopn
 * dataset, the ODBC commands, the mode flags and the size values. Most controls and views are
 * created here together with the form, so InitializeComponent in the layout part only places them,
 * wires their events and points the views at aopn's tables. Several members at the end are other
 * names for fields: gv_tCustomer_tVendor returns aool, is_Adding and is_Editing read and write
 * bIsAdding and bIsEditing, and FuncProc returns objGeneralPurpose. aoly and aomu start null until
 * the constructor and InitializeComponent create them.
 */
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	// Fields of FrmCustomer that its other parts use.
	public partial class FrmCustomer
	{
		/// <summary>The code lookup popup: its grid (ed), view (eg) and columns.</summary>
		private class CodePopup : UserControl
		{
			/// <summary>
			/// Docked to fill the popup control, so the grid takes the whole 400 by 240 area the
			/// constructor sets.
			/// </summary>
			internal GridControl ed = new GridControl();
			internal GridView eg = new GridView();
			internal GridColumn ee = new GridColumn(), ef = new GridColumn(), eh = new GridColumn();
			/// <summary>
			/// The columns are added to eg first, then eg becomes ed's main view and ed is placed
			/// on the control, so the view shows all three columns once data is bound to ed.
			/// </summary>
			public CodePopup()
			{
				ee.Visible = ef.Visible = eh.Visible = true;
				eg.Columns.AddRange(new GridColumn[] { ee, ef, eh });
				ed.MainView = eg;
				ed.Dock = DockStyle.Fill;
				Controls.Add(ed);
				Size = new Size(400, 240);
			}
		}

		private ArrayList aony = new ArrayList(), aonz = new ArrayList(), aooa = new ArrayList(), aoob = new ArrayList();
		private ArrayList aooc = new ArrayList(), aood = new ArrayList(), aooe = new ArrayList(), aoof = new ArrayList();
		private ArrayList aoog = new ArrayList(), aooh = new ArrayList(), aooi = new ArrayList(), aoyo = new ArrayList();
		private Button aovv = new Button(), aovw = new Button(), aovx = new Button(), aovy = new Button();
		private Button aovz = new Button(), aowa = new Button(), aowb = new Button();
		/// <summary>
		/// The code editor in the entry page's top panel; its KeyDown, KeyPress and Validating go
		/// to the Code_ handlers and its button click to CodeButton_Click.
		/// </summary>
		private ButtonEdit aoyp = new ButtonEdit();
		/// <summary>
		/// checkBox1 and aoov share one set of handlers for key press, enter, leave and mouse
		/// click, so a change in CheckBoxControl_ handlers affects both boxes.
		/// </summary>
		private CheckBox aoov = new CheckBox(), checkBox1 = new CheckBox();
		/// <summary>
		/// The one code popup instance; InitializeComponent wraps it in aomu, and its grid's
		/// KeyDown and DoubleClick go to the PopupGrid_ handlers.
		/// </summary>
		private CodePopup aomt = new CodePopup();
		private Color formBackColor, checkBoxBackColor;
		private ComboBox aoqf = new ComboBox(), aoqg = new ComboBox(), aoqh = new ComboBox(), aoqj = new ComboBox();
		private ComboBox aoql = new ComboBox(), aoqm = new ComboBox(), aorf = new ComboBox(), aorg = new ComboBox();
		private ComboBox aorv = new ComboBox(), aorw = new ComboBox(), aoss = new ComboBox(), aoto = new ComboBox();
		private ComboBox aouk = new ComboBox(), aovp = new ComboBox(), aoxp = new ComboBox(), aoxq = new ComboBox();
		private ComboBox aoxr = new ComboBox(), aoxv = new ComboBox(), aoxw = new ComboBox(), aoxx = new ComboBox();
		private ComboBox aoxy = new ComboBox(), aoyj = new ComboBox(), aoyq = new ComboBox(), aoyr = new ComboBox();
		/// <summary>
		/// tCustomerGroupCombo's selection change runs tCustomerGroupCombo_SelectedIndexChanged,
		/// while the name and process-by combos of the customer, vendor and employee are handled on
		/// Leave rather than on every selection.
		/// </summary>
		private ComboBox comboBox12 = new ComboBox(), tCustomerGroupCombo = new ComboBox(), tCustomer_CusAliasCombo = new ComboBox(), tCustomer_CusNameCombo = new ComboBox();
		private ComboBox tCustomer_ProsesByAliasCombo = new ComboBox(), tCustomer_ProsesByCombo = new ComboBox(), tEmployee_ProsesByAliasCombo = new ComboBox(), tEmployee_ProsesByCombo = new ComboBox();
		private ComboBox tVendor_CusAliasCombo = new ComboBox(), tVendor_CusNameCombo = new ComboBox(), tVendor_ProsesByAliasCombo = new ComboBox(), tVendor_ProsesByCombo = new ComboBox();
		private DataRowView drvCustomer, drv_Local;
		private DataTable aomv;
		/// <summary>
		/// dvCustomer and aopl both view aopn.Customer and aopm views aopn.Vendor once
		/// InitializeComponent sets their tables; aoqc views a Clone of the Vendor table, which
		/// copies its columns but no rows, so edits through aoqc don't reach aopn.
		/// </summary>
		private DataView dvCustomer = new DataView(), aopl = new DataView(), aopm = new DataView(), aoqc = new DataView();
		/// <summary>
		/// aoqd views aopn.Buyer itself, while aorb views a Clone of the same table, which has its
		/// columns but starts with no rows.
		/// </summary>
		private DataView aoqd = new DataView(), aorb = new DataView(), dgv_tCustomer = new DataView(), dgv_tCustomerDetail = new DataView();
		private DataView dgv_tCustomerVendor = new DataView(), dgv_tVendorDetail = new DataView(), tCustomer_dv = new DataView(), tCustomer_ref = new DataView();
		private DataView tVendor_dv = new DataView();
		/// <summary>
		/// The splash the constructor shows before building the controls; the Application.DoEvents
		/// call right after lets it paint before InitializeComponent runs.
		/// </summary>
		private FrmSplash aoly;
		private GeneralPurpose objGeneralPurpose = new GeneralPurpose();
		private GridColumn aowg = new GridColumn(), aowh = new GridColumn(), aowi = new GridColumn(), aowj = new GridColumn();
		private GridColumn aowk = new GridColumn(), aowl = new GridColumn(), aowm = new GridColumn(), aown = new GridColumn();
		private GridColumn aowo = new GridColumn(), aowp = new GridColumn(), aoxz = new GridColumn(), aoya = new GridColumn();
		private GridColumn aoyb = new GridColumn(), aoyc = new GridColumn(), aoyd = new GridColumn(), aoye = new GridColumn();
		private GridColumn aoyf = new GridColumn(), aoyg = new GridColumn(), aoyi = new GridColumn(), aoyk = new GridColumn();
		private GridColumn aoyl = new GridColumn(), aoym = new GridColumn(), aoyn = new GridColumn();
		/// <summary>
		/// The customer list grid, docked to fill the list page with aowf as its view; a double
		/// click on it runs CustomerGrid_DoubleClick.
		/// </summary>
		private GridControl aowe = new GridControl();
		private GridView aowf = new GridView();
		private Label aoom = new Label(), aoon = new Label(), aooq = new Label(), aoor = new Label();
		private Label aoos = new Label(), aopd = new Label(), aope = new Label(), aopf = new Label();
		private Label aopg = new Label(), aoph = new Label(), aopi = new Label(), aopj = new Label();
		private Label aopv = new Label(), aopw = new Label(), aopx = new Label(), aopy = new Label();
		private Label aopz = new Label(), aoqa = new Label(), aoqb = new Label(), aoqe = new Label();
		private Label aoqi = new Label(), aoqo = new Label(), aore = new Label(), aorh = new Label();
		private Label aori = new Label(), aork = new Label(), aorq = new Label(), aorr = new Label();
		private Label aors = new Label(), aoru = new Label(), aosr = new Label(), aotn = new Label();
		private Label aouj = new Label(), aove = new Label(), aovf = new Label(), aovg = new Label();
		private Label aovi = new Label(), aovj = new Label(), aovk = new Label(), aovl = new Label();
		private Label aovm = new Label(), aovn = new Label(), aovo = new Label(), aovq = new Label();
		private Label aovr = new Label(), aovu = new Label(), aowc = new Label(), aowq = new Label();
		private Label aoww = new Label(), aowx = new Label(), aowy = new Label(), aoxa = new Label();
		private Label aoxt = new Label(), aoxu = new Label(), aoyh = new Label(), aoys = new Label();
		/// <summary>
		/// ResetAfterSave hands this state to RefreshToolbarText, which passes it on to
		/// RefreshColor, so the toolbar returns to it after a save.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText browseToolbarState;
		/// <summary>
		/// Each command is created empty: CommandText and Connection must be set before it can be
		/// executed, and the open transaction too when the command is to run inside one.
		/// </summary>
		private OdbcCommand InsertstCustomer = new OdbcCommand(), InserttVendor = new OdbcCommand(), UpdatetCustomer = new OdbcCommand(), UpdatetVendor = new OdbcCommand();
		private OdbcCommand aolz = new OdbcCommand(), aoma = new OdbcCommand(), aomb = new OdbcCommand(), aomc = new OdbcCommand();
		private OdbcCommand aomd = new OdbcCommand(), aome = new OdbcCommand(), aomf = new OdbcCommand(), aomg = new OdbcCommand();
		private OdbcCommand aomh = new OdbcCommand(), aomi = new OdbcCommand(), aomj = new OdbcCommand(), aomk = new OdbcCommand();
		private OdbcCommand aoml = new OdbcCommand(), aomm = new OdbcCommand(), aomn = new OdbcCommand(), aomo = new OdbcCommand();
		private OdbcCommand aomp = new OdbcCommand(), aomq = new OdbcCommand();
		private OdbcDataReader aoms;
		/// <summary>
		/// tCustomerAddress, tCustomerFinance, tCustomerInventory, tCustomerOrganice and
		/// tCustomerOthers are all docked Fill in the split's second panel, so they overlap and
		/// only the one at the front of the z-order is seen.
		/// </summary>
		private Panel tCustomerAddress = new Panel(), tCustomerFinance = new Panel(), tCustomerInventory = new Panel(), tCustomerOrganice = new Panel();
		/// <summary>
		/// The top panel is a 40-pixel strip docked at the top of the entry page; it holds only the
		/// code editor aoyp.
		/// </summary>
		private Panel tCustomerOthers = new Panel(), tCustomerTopPanel = new Panel();
		private PictureBox aovs = new PictureBox();
		/// <summary>
		/// Wraps aomt; it is created in InitializeComponent, so it stays null until then.
		/// </summary>
		private Popup aomu;
		/// <summary>
		/// With Horizontal set to false the split stacks its two panels one above the other: the
		/// flowing entry fields in Panel1 over the detail panels in Panel2.
		/// </summary>
		private SplitContainerControl tCustomerSplitPanel = new SplitContainerControl();
		/// <summary>
		/// Pages in order: entry, list (named TabPage2), customer details, vendor details; a page
		/// change runs TabControl_SelectedIndexChanged.
		/// </summary>
		private TabControl aool = new TabControl();
		// The main tab control: the resize hides it and ResizeEnd, the Activated step and ShowTabs show it
		// again; Update_tCustomer_tVendor reads its page 2 as the customer page.
		private TabControl gv_tCustomer_tVendor => this.aool;
		private TextBox aooo = new TextBox(), aoop = new TextBox(), aoow = new TextBox(), aoox = new TextBox();
		private TextBox aooz = new TextBox(), aoqk = new TextBox(), aoqn = new TextBox(), aoqp = new TextBox();
		private TextBox aoqq = new TextBox(), aoqr = new TextBox(), aoqs = new TextBox(), aoqt = new TextBox();
		private TextBox aoqu = new TextBox(), aory = new TextBox(), aorz = new TextBox(), aosa = new TextBox();
		private TextBox aosb = new TextBox(), aosc = new TextBox(), aosd = new TextBox(), aose = new TextBox();
		private TextBox aosf = new TextBox(), aosg = new TextBox(), aosh = new TextBox(), aosu = new TextBox();
		private TextBox aosv = new TextBox(), aosw = new TextBox(), aosx = new TextBox(), aosy = new TextBox();
		private TextBox aosz = new TextBox(), aota = new TextBox(), aotb = new TextBox(), aotc = new TextBox();
		private TextBox aotd = new TextBox(), aotq = new TextBox(), aotr = new TextBox(), aots = new TextBox();
		private TextBox aott = new TextBox(), aotu = new TextBox(), aotv = new TextBox(), aotw = new TextBox();
		private TextBox aotx = new TextBox(), aoty = new TextBox(), aotz = new TextBox(), aoum = new TextBox();
		private TextBox aoun = new TextBox(), aouo = new TextBox(), aoup = new TextBox(), aouq = new TextBox();
		private TextBox aour = new TextBox(), aous = new TextBox(), aout = new TextBox(), aouu = new TextBox();
		/// <summary>
		/// aovt's TextChanged runs FilterText_TextChanged, so every keystroke in it reapplies the
		/// filter.
		/// </summary>
		private TextBox aovh = new TextBox(), aovt = new TextBox(), aoxc = new TextBox(), aoxe = new TextBox();
		private TextBox aoxk = new TextBox(), aoxl = new TextBox(), tCustomerAlias_AdrsTxt = new TextBox(), tCustomer_AddressTxt = new TextBox();
		/// <summary>
		/// tCustomer_Code_Txt is made read-only by EnableControlByDbAnalysis whenever
		/// CheckDateAnalysis returns false.
		/// </summary>
		private TextBox tCustomer_AliasTxt = new TextBox(), tCustomer_Code_Txt = new TextBox(), tCustomer_CommentTxt = new TextBox(), tCustomer_ContactNameTxt = new TextBox();
		private TextBox tCustomer_CusNameTxt = new TextBox(), tCustomer_EmailAddressTxt = new TextBox(), tCustomer_FaxNumberTxt = new TextBox(), tCustomer_FocusTxt = new TextBox();
		private TextBox tCustomer_NameTxt = new TextBox(), tCustomer_PayingByNameTxt = new TextBox(), tCustomer_ProsesByTxt = new TextBox(), tCustomer_RemarkTxt = new TextBox();
		private TextBox tCustomer_TaxNumberTxt = new TextBox(), tCustomer_TelNumber2Txt = new TextBox(), tCustomer_TelNumberTxt = new TextBox(), tEmployee_ProsesByTxt = new TextBox();
		private TextBox tVendor_AddressTxt = new TextBox(), tVendor_AliasTxt = new TextBox(), tVendor_CommentTxt = new TextBox(), tVendor_ContactNameTxt = new TextBox();
		private TextBox tVendor_CusNameTxt = new TextBox(), tVendor_EmailAddressTxt = new TextBox(), tVendor_FaxNumberTxt = new TextBox(), tVendor_FocusTxt = new TextBox();
		private TextBox tVendor_NameTxt = new TextBox(), tVendor_PayingByNameTxt = new TextBox(), tVendor_ProsesByTxt = new TextBox(), tVendor_RemarkTxt = new TextBox();
		private TextBox tVendor_TaxNumberTxt = new TextBox(), tVendor_TelNumber2Txt = new TextBox(), tVendor_TelNumberTxt = new TextBox();
		private ToolTip aomw = new ToolTip();
		/// <summary>
		/// All flags start false; bIsAdding and bIsEditing are the fields behind is_Adding and
		/// is_Editing, so code using either name sees the same value.
		/// </summary>
		private bool bIsEditing, bIsAdding, bTransactionOk, aonb, aonc, bInAddNew, aone, aonf, aong, aonh, aoni, aonj;
		private bool aonk, aonl, aonm, aonn, aono, aonp, aonq, aoyu, aoyv, is_Changed;
		// The add flag, which the combo and text handlers read.
		private bool is_Adding { get => bIsAdding; set => bIsAdding = value; }
		private bool is_Editing { get => bIsEditing; set => bIsEditing = value; }
		private bool is_Loaded, is_SizeEnabled, mouseDown;
		/// <summary>
		/// The dataset whose Customer, Vendor and Buyer tables the views are bound to in
		/// InitializeComponent; only aoqc and aorb work on schema copies instead of its tables.
		/// </summary>
		private dsCommon aopn = new dsCommon();
		/// <summary>
		/// The constructor sets aons and aonr from Width and Height after InitializeComponent has
		/// set the client area to 900 by 600, so they hold the built outer size, borders included.
		/// </summary>
		private int alControlsSize, aonr, aons, positionBeforeAdd, newRowPosition, fFontSize;
		private string assignedCode, aonw;
		private GeneralPurpose FuncProc { get { return objGeneralPurpose; } }
		private GridViewFilterHelperCus aomx;
	}
}
