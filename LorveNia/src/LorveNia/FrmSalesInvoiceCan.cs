/*
 * Builds an MDI child form. Its constructor shows a splash window and advances the splash's
 * progress value twice. It then lays out the designer controls and applies settings read from
 * static members of FrmMain: the background color, the help file, and number format strings for
 * five grid columns. The splash is shown and pumped with DoEvents before InitializeComponent, so
 * it can paint while the controls are created. The help provider and the formatted columns are
 * properties that forward to designer fields, which is why their setup follows
 * InitializeComponent. Dispose releases the component container and then the base form.
 */
using DevExpress.XtraEditors;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace LorveNia
{
	public partial class FrmSalesInvoiceCan : MDIForm
	{
		/// <summary>
		/// Splash window created and shown by the constructor. Its progress value is the static
		/// FrmSplash.piProgress rather than a member of this instance, so the constructor writes
		/// the static and then calls Refresh on this window.
		/// </summary>
		private FrmSplash splash;
		/// <summary>
		/// Each of these commands is created empty, with no command text and no connection, when
		/// the form is constructed, so all 49 exist before the constructor body runs.
		/// </summary>
		private OdbcCommand odbcCommand1 = new OdbcCommand();
		private OdbcCommand odbcCommand2 = new OdbcCommand();
		private OdbcCommand odbcCommand3 = new OdbcCommand();
		private OdbcCommand odbcCommand4 = new OdbcCommand();
		private OdbcCommand odbcCommand5 = new OdbcCommand();
		private OdbcCommand odbcCommand6 = new OdbcCommand();
		private OdbcCommand odbcCommand7 = new OdbcCommand();
		private OdbcCommand odbcCommand8 = new OdbcCommand();
		private OdbcCommand odbcCommand9 = new OdbcCommand();
		private OdbcCommand odbcCommand10 = new OdbcCommand();
		private OdbcCommand odbcCommand11 = new OdbcCommand();
		private OdbcCommand odbcCommand12 = new OdbcCommand();
		private OdbcCommand odbcCommand13 = new OdbcCommand();
		private OdbcCommand odbcCommand14 = new OdbcCommand();
		private OdbcCommand odbcCommand15 = new OdbcCommand();
		private OdbcCommand odbcCommand16 = new OdbcCommand();
		private OdbcCommand odbcCommand17 = new OdbcCommand();
		private OdbcCommand odbcCommand18 = new OdbcCommand();
		private OdbcCommand odbcCommand19 = new OdbcCommand();
		private OdbcCommand odbcCommand20 = new OdbcCommand();
		private OdbcCommand odbcCommand21 = new OdbcCommand();
		private OdbcCommand odbcCommand22 = new OdbcCommand();
		private OdbcCommand odbcCommand23 = new OdbcCommand();
		private OdbcCommand odbcCommand24 = new OdbcCommand();
		private OdbcCommand odbcCommand25 = new OdbcCommand();
		private OdbcCommand odbcCommand26 = new OdbcCommand();
		private OdbcCommand odbcCommand27 = new OdbcCommand();
		private OdbcCommand odbcCommand28 = new OdbcCommand();
		private OdbcCommand odbcCommand29 = new OdbcCommand();
		private OdbcCommand odbcCommand30 = new OdbcCommand();
		private OdbcCommand odbcCommand31 = new OdbcCommand();
		private OdbcCommand odbcCommand32 = new OdbcCommand();
		private OdbcCommand odbcCommand33 = new OdbcCommand();
		private OdbcCommand odbcCommand34 = new OdbcCommand();
		private OdbcCommand odbcCommand35 = new OdbcCommand();
		private OdbcCommand odbcCommand36 = new OdbcCommand();
		private OdbcCommand odbcCommand37 = new OdbcCommand();
		private OdbcCommand odbcCommand38 = new OdbcCommand();
		private OdbcCommand odbcCommand39 = new OdbcCommand();
		private OdbcCommand odbcCommand40 = new OdbcCommand();
		private OdbcCommand odbcCommand41 = new OdbcCommand();
		private OdbcCommand odbcCommand42 = new OdbcCommand();
		private OdbcCommand odbcCommand43 = new OdbcCommand();
		private OdbcCommand odbcCommand44 = new OdbcCommand();
		private OdbcCommand odbcCommand45 = new OdbcCommand();
		private OdbcCommand odbcCommand46 = new OdbcCommand();
		private OdbcCommand odbcCommand47 = new OdbcCommand();
		private OdbcCommand odbcCommand48 = new OdbcCommand();
		private OdbcCommand odbcCommand49 = new OdbcCommand();
		/// <summary>
		/// Declared without a value, so it is null until a reader is assigned.
		/// </summary>
		private OdbcDataReader dataReader;
		/// <summary>
		/// One tooltip instance per form, created along with the other field initializers before
		/// the constructor body.
		/// </summary>
		private ToolTip toolTip = new ToolTip();
		/// <summary>
		/// Not initialized, so it holds the enum's zero value until assigned.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText refreshToolbarText;
		/// <summary>
		/// Starts as an empty table with no columns or rows.
		/// </summary>
		private DataTable dataTable = new DataTable();
		/// <summary>
		/// Each form gets its own GeneralPurpose instance rather than sharing one.
		/// </summary>
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		private Color savedColor;
		/// <summary>
		/// Both start null, because neither has an initializer.
		/// </summary>
		private DataView currentView;
		private DataRowView currentRowView;
		/// <summary>
		/// Flags one to six default to false. Flag7 below starts true and flag8 is explicitly
		/// false.
		/// </summary>
		private bool flag1;
		private bool flag2;
		private bool flag3;
		private bool flag4;
		private bool flag5;
		private bool flag6;
		/// <summary>
		/// Filled in the constructor right after InitializeComponent and LoadLabel, so they hold
		/// the size the form has at that point, before it is shown or resized.
		/// </summary>
		private int formHeight;
		private int formWidth;
		/// <summary>
		/// The first two start at zero explicitly, and intValue3 gets the default of zero.
		/// </summary>
		private int intValue1 = 0;
		private int intValue2 = 0;
		private int intValue3;
		/// <summary>
		/// All eight amounts start at 0.0.
		/// </summary>
		private double amount1 = 0.0;
		private double amount2 = 0.0;
		private double amount3 = 0.0;
		private double amount4 = 0.0;
		private double amount5 = 0.0;
		private double amount6 = 0.0;
		private double amount7 = 0.0;
		private double amount8 = 0.0;
		/// <summary>
		/// Starts true, unlike the other flags.
		/// </summary>
		private bool flag7 = true;
		/// <summary>
		/// Starts at 1.0 rather than zero, so multiplying by it leaves a value unchanged until it
		/// is reassigned.
		/// </summary>
		private double factor = 1.0;
		private bool flag8 = false;
		/// <summary>
		/// Starts null, while text2 to text10 start as empty strings. Code that reads text1 before
		/// it is assigned sees null, not "".
		/// </summary>
		private string text1;
		private string text2 = "";
		private string text3 = "";
		private string text4 = "";
		private string text5 = "";
		private string text6 = "";
		private string text7 = "";
		private string text8 = "";
		private string text9 = "";
		private string text10 = "";
		/// <summary>
		/// Starts as No rather than the enum's default, None.
		/// </summary>
		private DialogResult dialogResult = System.Windows.Forms.DialogResult.No;
		/// <summary>
		/// Each of the 25 lists is a separate, empty ArrayList created per form instance.
		/// </summary>
		private System.Collections.ArrayList list1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list2 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list3 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list4 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list5 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list6 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list7 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list8 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list9 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list10 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list11 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list12 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list13 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list14 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list15 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list16 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list17 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list18 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list19 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list20 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list21 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list22 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list23 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list24 = new System.Collections.ArrayList();
		private System.Collections.ArrayList list25 = new System.Collections.ArrayList();
		// The designer's help provider, which takes the help file.
		private HelpProvider helpProvider { get { return this.hlpTxnCanvas; } }
		/// <summary>
		/// Controls, views and datasets from here on have no initializers. Each one is null until
		/// something assigns it, such as InitializeComponent.
		/// </summary>
		private TabControl tabControl;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private AccPanel accPanel1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox textBox1;
		private dsCommon dsCommon1;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private DataView dataView1;
		private DataView dataView2;
		private DataView dataView3;
		private DataView dataView4;
		private DataView dataView5;
		private dsInventory dsInventory1;
		private DataView dataView6;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox textBox5;
		private TextBox textBox6;
		private TextBox textBox7;
		private TextBox textBox8;
		private ComboBox comboBox1;
		private ComboBox comboBox2;
		private TextBox textBox9;
		private TextBox textBox10;
		private TextBox textBox11;
		private TextBox textBox12;
		private TextBox textBox13;
		private TextBox textBox14;
		private TextBox textBox15;
		private GroupBox groupBox4;
		private TextBox textBox16;
		private TextBox textBox17;
		private ComboBox comboBox3;
		private ComboBox comboBox4;
		private TextBox textBox18;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label19;
		private Label label20;
		private Label label21;
		private Label label22;
		private Label label23;
		private Label label24;
		private Label label25;
		private Label label26;
		private Label label27;
		private DataView dataView7;
		private ComboBox comboBox5;
		private Label label28;
		private TextBox textBox19;
		private ComboBox comboBox6;
		private DataView dataView8;
		private DataView dataView9;
		private AccPanel accPanel2;
		private Button button1;
		private DataView dataView10;
		private TextBox textBox20;
		private Label label29;
		private ComboBox comboBox7;
		private Button button2;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private dsAccount dsAccount1;
		private DataView dataView11;
		private TextBox textBox21;
		private TextBox textBox22;
		private Label label30;
		private DateTimePicker dateTimePicker1;
		private DateTimePicker dateTimePicker2;
		private Label label31;
		private Label label32;
		private TextBox textBox23;
		private CheckBox checkBox3;
		private DataView dataView12;
		private AccPanel accPanel3;
		private Button button3;
		private DataView dataView13;
		private DataView dataView14;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		// The columns the constructor formats: the item grid's third to fifth and the COA grid's eighth and ninth.
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3 { get { return this.IDescQtyColumn; } }
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4 { get { return this.IDescUomColumn; } }
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5 { get { return this.IDescUintPriceColumn; } }
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21 { get { return this.AAmtEditColumn; } }
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22 { get { return this.AAcCurrColumn; } }
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.GridControl gridControl3;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraGrid.GridControl gridControl4;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
		private Panel panel1;
		private Label label33;
		private ComboBox comboBox8;
		private TabPage tabPage3;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DateTimePicker dateTimePicker3;
		private Label label34;
		private DateTimePicker dateTimePicker4;
		private Label label35;
		private Button button4;
		private DevExpress.XtraGrid.GridControl gridControl5;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
		private DataView dataView15;
		private AccPanel accPanel4;
		private Button button5;
		private DevExpress.XtraGrid.GridControl gridControl6;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DataView dataView16;
		/// <summary>
		/// Null by its initializer, so Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The steps run in a fixed order: create items, show the splash, build controls, then
		/// configure them. Anything that touches a forwarded property, such as helpProvider or
		/// gridColumn3, has to stay below InitializeComponent.
		/// </summary>
		public FrmSalesInvoiceCan()
		{
			// Runs before anything else, even before the splash is created.
			this.CreateItems();
			// Show displays the splash window. DoEvents then processes pending window messages, so
			// the splash can paint before the long InitializeComponent call.
			this.splash = new FrmSplash();
			this.splash.Show();
			System.Windows.Forms.Application.DoEvents();
			// First progress point, set before the controls are built. Refresh follows so the
			// splash is redrawn after the value changes.
			FrmSplash.piProgress = 5;
			this.splash.Refresh();
			// Creates and lays out the designer controls. LoadLabel runs after it because it comes
			// after the controls in the constructor's order.
			this.InitializeComponent();
			this.LoadLabel();
			// Takes its color from a static on FrmMain, so it matches whatever value FrmMain holds
			// when this form is constructed.
			this.BackColor = FrmMain.pcSkillColor;
			// Read from base after InitializeComponent and LoadLabel, so these capture the
			// laid-out size, not a default.
			this.formWidth = base.Width;
			this.formHeight = base.Height;
			// Second progress point, after the controls exist. The value goes from 5 to 10, again
			// followed by a Refresh.
			FrmSplash.piProgress = 10;
			this.splash.Refresh();
			// helpProvider forwards to the designer's provider, so this assignment depends on
			// InitializeComponent having run.
			this.helpProvider.HelpNamespace = FrmMain.pszHelpFile;
			// gridColumn3 and gridColumn4 get pszNumberF0, and gridColumn5 gets pszNumberF000.
			// Each property forwards to a designer column, so these lines must follow
			// InitializeComponent.
			this.gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn5.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.gridColumn4.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// Both forwarded account-grid columns share pszNumberF0.
			this.gridColumn21.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn22.DisplayFormat.FormatString = FrmMain.pszNumberF0;
		}
		/// <summary>
		/// Releases the component container only when disposing is true, meaning Dispose was called
		/// directly rather than by the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Guards against the container still being the null set by its field initializer.
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// Always called, whatever disposing is, so the base form releases its own resources in
			// both cases.
			base.Dispose(disposing);
		}
	}
}
