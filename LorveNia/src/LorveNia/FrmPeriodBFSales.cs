/*
 * A form that shows a splash window while it builds its controls, then applies shared display
 * settings and wires its event handlers before the user sees it. The constructor advances the
 * splash progress around InitializeComponent, copies the colour, number formats and help file from
 * static FrmMain members, and subscribes to row-position changes on several data views and to key
 * and double-click events of a popup grid. The dvDetail handler keeps currentPosition in step with
 * that view's current row. ProcessCmdKey moves focus to comboBox1 on Escape while the first tab is
 * selected, and Dispose frees two layout memory streams and the component container. The many
 * commands, flags, amounts, lists and controls declared below are state shared with the rest of
 * this partial class.
 */
using DevExpress.XtraEditors.Repository;
using SpreadsheetGear;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmPeriodBFSales : MDIForm
	{
		/// <summary>
		/// Splash window shown from the start of construction; its progress bar is driven through
		/// the static FrmSplash.piProgress field, so each change only appears after an explicit
		/// Refresh call.
		/// </summary>
		private FrmSplash splashForm;
		private Container components;
		private DataView dataView11;
		private BindingHelper bindingHelper;
		private TextBox textBox22;
		private TextBox textBox23;
		private TextBox textBox24;
		private TextBox textBox25;
		/// <summary>
		/// Set only for the length of the comboBox1.Select call in ProcessCmdKey, so code that runs
		/// synchronously during that focus change can tell an Escape-driven move from an ordinary
		/// one.
		/// </summary>
		private bool isEscapePressed;
		private Label label25;
		private Label label26;
		private Label label27;
		private Label label28;
		private RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit1;
		private CustomGridView customGridView1;
		private bool flag20;
		private GridColumn colLookup1;
		private GridColumn colLookup2;
		private GridColumn colLookup3;

		/// <summary>
		/// Order matters here: the splash must show before the slow InitializeComponent call, and
		/// every control, column and data view touched afterwards exists only once
		/// InitializeComponent has created it.
		/// </summary>
		public FrmPeriodBFSales()
		{
			splashForm = new FrmSplash();
			splashForm.Show();
			// Pumps pending messages so the freshly shown splash actually paints before the form's
			// own construction blocks the UI thread.
			Application.DoEvents();
			// Progress moves from 5 before the designer setup to 10 after it, each step followed
			// by Refresh so the splash redraws without a message loop.
			FrmSplash.piProgress = 5;
			splashForm.Refresh();
			InitializeComponent();
			// Runs after InitializeComponent because it works on the controls that call creates.
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// Captures the designed size after InitializeComponent has set it, so later code can
			// compare against the starting dimensions.
			formWidth = this.Width;
			formHeight = this.Height;
			FrmSplash.piProgress = 10;
			splashForm.Refresh();
			// Number format strings come from FrmMain so every form formats quantities and amounts
			// the same way.
			gridColumn10.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			helpProvider.HelpNamespace = FrmMain.pszHelpFile;
			// BindingContext[view] returns the CurrencyManager for that data view; PositionChanged
			// then fires whenever its current row moves, whether through a bound control or in
			// code.
			this.BindingContext[dataView2].PositionChanged += new EventHandler(dataView2_PositionChanged);
			this.BindingContext[dataView3].PositionChanged += new EventHandler(dataView3_PositionChanged);
			// popupGrid is a field initializer, and field initializers run before the constructor
			// body, so it is already built when passed to Popup here.
			this.popup = new Popup(this.popupGrid);
			// Columns 16, 17, 34 and 35 use the whole-number format; column 18 takes the
			// three-place variant.
			this.gridColumn16.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn18.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.gridColumn17.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn34.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn35.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// Tracks the current row of dvDetail; this relies on dvDetail having been assigned
			// during InitializeComponent.
			this.BindingContext[dvDetail].PositionChanged += new EventHandler(this.dvDetail_PositionChanged);
			// Keyboard and double-click on the popup grid are routed to this form's handlers,
			// which are defined elsewhere in the partial class.
			this.popupGrid.viewPopup.KeyDown += new KeyEventHandler(this.popupGrid_KeyDown);
			this.popupGrid.gridPopup.DoubleClick += new EventHandler(this.popupGrid_DoubleClick);
		}

		/// <summary>
		/// Keeps currentPosition equal to the CurrencyManager position of dvDetail, so other code
		/// can read the current detail row index without asking the binding context again.
		/// </summary>
		private void dvDetail_PositionChanged(object sender, EventArgs e)
		{
			this.currentPosition = this.BindingContext[this.dvDetail].Position;
		}

		/// <summary>
		/// Intercepts Escape before the focused control handles it, but only while the first tab is
		/// selected; on other tabs the key passes through unchanged.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape && this.tabControl.SelectedIndex == 0)
			{
				// The flag is raised before Select and cleared right after, so it is true only
				// during the focus change that Select triggers.
				this.isEscapePressed = true;
				this.comboBox1.Select();
				this.isEscapePressed = false;
			}
            // The key is always handed on to the base implementation, so Escape is not swallowed
            // even after focus has moved.
            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// The two layout streams are created by field initializers and owned by this form, so they
		/// are released here along with the designer components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.layoutStream1.Dispose();
				this.layoutStream2.Dispose();
				// components may not be assigned, so it is checked before disposing.
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// Called whether or not disposing is true, so the base form always runs its own
			// cleanup.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Created once per form instance by its field initializer.
		/// </summary>
		private ErrorProvider errorProvider = new ErrorProvider();

		private OdbcDataReader dataReader;

		/// <summary>
		/// Each command object is allocated when the form is created; the methods that use them are
		/// in other parts of this partial class.
		/// </summary>
		private OdbcCommand cmdQuery01 = new OdbcCommand();

		private OdbcCommand cmdQuery02 = new OdbcCommand();

		private OdbcCommand cmdQuery03 = new OdbcCommand();

		private OdbcCommand cmdQuery04 = new OdbcCommand();

		private OdbcCommand cmdQuery05 = new OdbcCommand();

		private OdbcCommand cmdQuery06 = new OdbcCommand();

		private OdbcCommand cmdQuery07 = new OdbcCommand();

		private OdbcCommand cmdQuery08 = new OdbcCommand();

		private OdbcCommand cmdQuery09 = new OdbcCommand();

		private OdbcCommand cmdQuery10 = new OdbcCommand();

		private OdbcCommand cmdQuery11 = new OdbcCommand();

		private OdbcCommand cmdQuery12 = new OdbcCommand();

		private OdbcCommand cmdQuery13 = new OdbcCommand();

		private OdbcCommand cmdQuery14 = new OdbcCommand();

		private OdbcCommand cmdQuery15 = new OdbcCommand();

		private OdbcCommand cmdQuery16 = new OdbcCommand();

		private OdbcCommand cmdQuery17 = new OdbcCommand();

		private OdbcCommand cmdQuery18 = new OdbcCommand();

		private OdbcCommand cmdQuery19 = new OdbcCommand();

		private OdbcCommand cmdQuery20 = new OdbcCommand();

		private OdbcCommand cmdQuery21 = new OdbcCommand();

		private OdbcCommand cmdQuery22 = new OdbcCommand();

		private OdbcCommand cmdQuery23 = new OdbcCommand();

		private OdbcCommand cmdQuery24 = new OdbcCommand();

		private OdbcCommand cmdQuery25 = new OdbcCommand();

		private OdbcCommand cmdQuery26 = new OdbcCommand();

		/// <summary>
		/// Enum value from LorveNiaEnum kept as form state; its type is declared outside this
		/// class.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText refreshToolbarText;

		private ToolTip toolTip = new ToolTip();

		private Color colorPrimary;

		private Color colorSecondary;

		/// <summary>
		/// Data view whose CurrencyManager position is mirrored into currentPosition by
		/// dvDetail_PositionChanged.
		/// </summary>
		private DataView dvDetail;

		private DataRowView currentRow;

		/// <summary>
		/// Built by its field initializer, so it exists before the constructor wraps it in popup
		/// and hooks its events.
		/// </summary>
		private PopupDataGridUM popupGrid = new PopupDataGridUM();

		private Popup popup;

		private GeneralPurpose generalPurpose = new GeneralPurpose();

		private bool bIsEditing;

		private bool bIsAdding;

		private bool flag3;

		private bool flag4;

		private bool flag5;

		private bool flag6;

		private bool flag7;

		private bool flag8;

		private bool flag9;

		private bool flag10;

		private bool flag11;

		private bool flag12;

		private bool flag13;

		private bool flag14;

		private bool flag15;

		private bool flag16;

		private bool flag17;

		private bool flag18;

		/// <summary>
		/// Starts true, unlike the other flags, which default to false.
		/// </summary>
		private bool flag19 = true;

		private int intValue1;

		private int intValue2;

		private int formHeight;

		private int formWidth;

		private int intValue3;

		private int intValue4;

		/// <summary>
		/// Row index in dvDetail, updated on every position change of that view.
		/// </summary>
		private int currentPosition;

		private int intValue5;

		private double amount1;

		private double amount2;

		private double amount3;

		private double amount4;

		private double amount5;

		private double amount6;

		private double amount7;

		private double amount8;

		private double amount9;

		private double amount10;

		private double amount11;

		/// <summary>
		/// Starts at 1 rather than the default 0, so multiplying by it leaves a value unchanged
		/// until it is set.
		/// </summary>
		private double factor = 1;

		private string strValue1;

		private string strValue2;

		private string strValue3;

		private string strValue4;

		/// <summary>
		/// This field and the next start as empty strings, while strValue1 to strValue4 default to
		/// null.
		/// </summary>
		private string strValue5 = "";

		private string strValue6 = "";

		private DialogResult dialogResult;

		private HelpProvider helpProvider;

		private TabControl tabControl;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private AccPanel accPanel;

		private System.Windows.Forms.GroupBox groupBox1;

		private ComboBox comboBox1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private TextBox textBox1;

		private CheckBox checkBox1;

		private dsCommon dsCommon1;

		private DataView dataView1;

		private DataView dataView2;

		private DataView dataView3;

		private DataView dataView4;

		private DataView dataView5;

		private dsInventory dsInventory1;

		private DataView dataView6;

		private CheckBox checkBox2;

		private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.GroupBox groupBox3;

		private TextBox textBox2;

		private TextBox textBox3;

		private TextBox textBox4;

		private TextBox textBox5;

		private TextBox textBox6;

		private TextBox textBox7;

		private TextBox textBox8;

		private ComboBox comboBox2;

		private ComboBox comboBox3;

		private TextBox textBox9;

		private TextBox textBox10;

		private TextBox textBox11;

		private TextBox textBox12;

		private TextBox textBox13;

		private TextBox textBox14;

		private TextBox textBox15;

		private System.Windows.Forms.GroupBox groupBox4;

		private TextBox textBox16;

		private TextBox textBox17;

		private ComboBox comboBox4;

		private ComboBox comboBox5;

		private TextBox textBox18;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label label10;

		private Label label11;

		private Label label12;

		private Label label13;

		private Label label14;

		private Label label15;

		private Label label16;

		private Label label17;

		private Label label18;

		private Label label19;

		private Label label20;

		private DateTimePicker dateTimePicker1;

		private DateTimePicker dateTimePicker2;

		private DataView dataView7;

		private ComboBox comboBox6;

		private Label label21;

		private TextBox textBox19;

		private ComboBox comboBox7;

		private DataView dataView8;

		private ComboBox comboBox8;

		private Label label22;

		private ListBox listBox1;

		private Label label23;

		private CheckBox checkBox3;

		private Button button1;

		private TextBox textBox20;

		private Label label24;

		private DateTimePicker dateTimePicker3;

		private dsInventoryR dsInventoryR1;

		private TextBox textBox21;

		private TabPage tabPage3;

		private DataView dataView9;

		private DataView dataView10;

		private DevExpress.XtraGrid.GridControl gridControl1;

		private GridView gridView1;

		private GridView gridView2;

		private GridColumn gridColumn1;

		private GridColumn gridColumn2;

		private GridColumn gridColumn3;

		private GridColumn gridColumn4;

		private GridColumn gridColumn5;

		private GridColumn gridColumn6;

		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

		private GridColumn gridColumn7;

		private GridColumn gridColumn8;

		private GridColumn gridColumn9;

		private GridColumn gridColumn10;

		private GridColumn gridColumn11;

		private GridColumn gridColumn12;

		private GridColumn gridColumn13;

		private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;

		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;

		private DevExpress.XtraGrid.GridControl gridControl2;

		private GridView gridView3;

		private GridColumn gridColumn14;

		private GridColumn gridColumn15;

		private RepositoryItemTextEdit repositoryItemTextEdit1;

		private GridColumn gridColumn16;

		private RepositoryItemTextEdit repositoryItemTextEdit2;

		private GridColumn gridColumn17;

		private RepositoryItemTextEdit repositoryItemTextEdit3;

		private GridColumn gridColumn18;

		private RepositoryItemTextEdit repositoryItemTextEdit4;

		private GridColumn gridColumn19;

		private GridColumn gridColumn20;

		private RepositoryItemTextEdit repositoryItemTextEdit5;

		private GridColumn gridColumn21;

		private RepositoryItemTextEdit repositoryItemTextEdit6;

		private GridColumn gridColumn22;

		private RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private GridColumn gridColumn23;

		private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;

		private GridColumn gridColumn24;

		private RepositoryItemTextEdit repositoryItemTextEdit7;

		private GridColumn gridColumn25;

		private RepositoryItemTextEdit repositoryItemTextEdit8;

		private GridColumn gridColumn26;

		private RepositoryItemTextEdit repositoryItemTextEdit9;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;

		private DevExpress.XtraGrid.GridControl gridControl3;

		private GridView gridView4;

		private GridColumn gridColumn27;

		private GridColumn gridColumn28;

		private RepositoryItemTextEdit repositoryItemTextEdit10;

		private GridColumn gridColumn29;

		private RepositoryItemTextEdit repositoryItemTextEdit11;

		private GridColumn gridColumn30;

		private RepositoryItemButtonEdit repositoryItemButtonEdit2;

		private GridColumn gridColumn31;

		private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;

		private GridColumn gridColumn32;

		private RepositoryItemTextEdit repositoryItemTextEdit12;

		private GridColumn gridColumn33;

		private RepositoryItemTextEdit repositoryItemTextEdit13;

		private GridColumn gridColumn34;

		private RepositoryItemTextEdit repositoryItemTextEdit14;

		private GridColumn gridColumn35;

		private RepositoryItemTextEdit TextQuantityBac;

		private GridColumn gridColumn36;

		private RepositoryItemTextEdit repositoryItemTextEdit15;

		private GridColumn gridColumn37;

		private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;

		private GridColumn gridColumn38;

		private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;

		private GridColumn gridColumn39;

		private GridColumn gridColumn40;

		private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;

		private RepositoryItemDateEdit repositoryItemDateEdit1;

		/// <summary>
		/// Each list is created empty at construction, so code that adds to it need not check for
		/// null first.
		/// </summary>
		private ArrayList list1 = new ArrayList();

		private ArrayList list2 = new ArrayList();

		private ArrayList list3 = new ArrayList();

		private ArrayList list4 = new ArrayList();

		private ArrayList list5 = new ArrayList();

		private ArrayList list6 = new ArrayList();

		private ArrayList list7 = new ArrayList();

		private ArrayList list8 = new ArrayList();

		private ArrayList list9 = new ArrayList();

		private ArrayList list10 = new ArrayList();

		private ArrayList list11 = new ArrayList();

		private ArrayList list12 = new ArrayList();

		private ArrayList list13 = new ArrayList();

		private ArrayList list14 = new ArrayList();

		private ArrayList list15 = new ArrayList();

		private ArrayList list16 = new ArrayList();

		private ArrayList list17 = new ArrayList();

		private ArrayList list18 = new ArrayList();

		private ArrayList list19 = new ArrayList();

		private ArrayList list20 = new ArrayList();

		private ArrayList list21 = new ArrayList();

		private ArrayList list22 = new ArrayList();

		private ArrayList list23 = new ArrayList();

		private ArrayList list24 = new ArrayList();

		private ArrayList list25 = new ArrayList();

		/// <summary>
		/// In-memory buffers disposed in Dispose; unlike the ODBC commands they need explicit
		/// release there.
		/// </summary>
		private System.IO.MemoryStream layoutStream1 = new System.IO.MemoryStream();

		private System.IO.MemoryStream layoutStream2 = new System.IO.MemoryStream();
	}
}
