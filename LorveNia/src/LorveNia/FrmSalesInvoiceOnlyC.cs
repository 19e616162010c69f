/*
 * A Windows Forms MDI child built on DevExpress grids, ADO.NET data views and ODBC commands. Its
 * constructor shows a splash screen and advances it while the designer controls are built. It then
 * applies shared colours, the help file and number formats taken from FrmMain, and subscribes to
 * position changes on two data views and to key and double-click input on a popup grid. Escape on
 * the first tab moves focus to buttonEdit1, with isEscaping raised only while that focus move
 * runs. The remaining fields hold flags, amounts, strings, lists, commands and control references
 * that the form's handlers share.
 */
namespace LorveNia
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.Drawing;
	using System.Windows.Forms;
	using static LorveNia.LorveNiaEnum;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraTab;
	public partial class FrmSalesInvoiceOnlyC : MDIForm
	{
		public FrmSalesInvoiceOnlyC()
		{
			// The splash is shown before InitializeComponent so it is on screen during control
			// construction. Application.DoEvents pumps pending messages once, so the splash can
			// paint before the blocking work that follows.
			splash = new LorveNia.FrmSplash();
			splash.Show();
			Application.DoEvents();
			// Progress goes through the static FrmSplash.piProgress rather than the splash
			// instance. Refresh forces an immediate redraw, because no message loop runs between
			// the steps of this constructor.
			LorveNia.FrmSplash.piProgress = 5;
			splash.Refresh();
			// InitializeComponent must come first: LoadLabel, the size capture, the help provider,
			// the binding subscriptions and the column formats all dereference control fields that
			// have no initializer of their own.
			this.InitializeComponent();
			this.LoadLabel();
			this.BackColor = LorveNia.FrmMain.pcSkillColor;
			// The width and height are read right after InitializeComponent, so they hold the
			// designed size before the user can resize the form.
			this.formWidth = this.Width;
			this.formHeight = this.Height;
			LorveNia.FrmSplash.piProgress = 10;
			splash.Refresh();
			this.helpProvider.HelpNamespace = LorveNia.FrmMain.pszHelpFile;
			// BindingContext[view] returns the CurrencyManager for that DataView. The handlers
			// therefore fire whenever the current row of dataView2 or dataView3 changes, whether
			// the change comes from a bound control or from code.
			this.BindingContext[this.dataView2].PositionChanged += new EventHandler(this.DataView2_PositionChanged);
			this.BindingContext[this.dataView3].PositionChanged += new EventHandler(this.DataView3_PositionChanged);
            // Format strings come from FrmMain at runtime, replacing any designer value. Four
            // columns use pszNumberF0 and gridColumn5 alone uses pszNumberF000.
            this.gridColumn3.DisplayFormat.FormatString = LorveNia.FrmMain.pszNumberF0;
            this.gridColumn5.DisplayFormat.FormatString = LorveNia.FrmMain.pszNumberF000;
            this.gridColumn4.DisplayFormat.FormatString = LorveNia.FrmMain.pszNumberF0;
            this.gridColumn21.DisplayFormat.FormatString = LorveNia.FrmMain.pszNumberF0;
            this.gridColumn22.DisplayFormat.FormatString = LorveNia.FrmMain.pszNumberF0;
			// popupGrid is created by its field initializer, which runs before this constructor
			// body, so it exists when it is wrapped here.
			this.popup = new Popup(this.popupGrid);
			this.popup.Resizable = true;
			// The handlers attach to the popup grid's inner gridView1 and gridControl1, not to the
			// popup wrapper.
			this.popupGrid.gridView1.KeyDown += new KeyEventHandler(this.PopupGridView_KeyDown);
			this.popupGrid.gridControl1.DoubleClick += new EventHandler(this.PopupGridControl_DoubleClick);
		}
		/// <summary>
		/// ProcessCmdKey sees keys before the focused control does. Only Escape is acted on, and
		/// only when tabControl is on index 0. Every key, Escape included, is still passed to the
		/// base implementation, and its result is returned.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
		    
			switch (keyData) {
				case Keys.Escape:
					switch (this.tabControl.SelectedIndex) {
						case 0:
							// isEscaping is true only while Select runs, then reset at once. Any
							// handler that runs synchronously during that focus change sees it
							// set; code running at any other time sees false.
							this.isEscaping = true;
							this.buttonEdit1.Select();
							this.isEscaping = false;
							break;
					}
					break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Unlike the designer controls, errorProvider, toolTip and dbProvider are created by field
		/// initializers, before InitializeComponent runs.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider = new System.Windows.Forms.ErrorProvider();
		private string text16;
		private bool flag13 = false;
		private bool flag14 = false;
		private DbProviderClass dbProvider = new LorveNia.DbProviderClass();

		/// <summary>
		/// Twelve OdbcCommand objects are created up front, with no connection or command text set
		/// here.
		/// </summary>
		private OdbcCommand odbcCommand1 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand2 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand3 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand4 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand5 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand6 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand7 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand8 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand9 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand10 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand11 = new System.Data.Odbc.OdbcCommand();
		private OdbcCommand odbcCommand12 = new System.Data.Odbc.OdbcCommand();
		/// <summary>
		/// The DbCommand fields and dataReader have no initializer, so they stay null until code
		/// assigns them.
		/// </summary>
		private DbCommand dbCommand1;
		private DbCommand dbCommand2;
		private DbCommand dbCommand3;
		private OdbcDataReader dataReader;
		private ToolTip toolTip = new System.Windows.Forms.ToolTip();
		private RefreshToolbarText refreshToolbarText;
		private Color color1;
		private Color color2;
		private DataView view;
		private DataRowView rowView;
		private PopupDataGridPOSO popupGrid = new LorveNia.PopupDataGridPOSO();
		private Popup popup;
		private GeneralPurpose generalPurpose = new LorveNia.GeneralPurpose();
		/// <summary>
		/// All of the numbered flags start false except flag12, which starts true.
		/// </summary>
		private bool flag1 = false;
		private bool flag2 = false;
		private bool flag3 = false;
		private bool flag4 = false;
		private bool flag5 = false;
		private bool flag6 = false;
		private bool flag7 = false;
		private bool flag8 = false;
		private bool flag9 = false;
		private bool flag10 = false;
		private bool flag11 = false;
		private bool flag12 = true;
		private int formHeight;
		private int formWidth;
		private int index;
		/// <summary>
		/// The seven amounts start at zero, while factor starts at one.
		/// </summary>
		private double amount1 = 0;
		private double amount2 = 0;
		private double amount3 = 0;
		private double amount4 = 0;
		private double amount5 = 0;
		private double amount6 = 0;
		private double amount7 = 0;
		private double factor = 1;
		private string text1;
		private string text2;
		private string text3;
		private string text4;
		private string text5;
		/// <summary>
		/// text6, text7, text8, text10, text12 and text15 start as empty strings. The other
		/// numbered text fields start as null, so code that reads them must allow for either
		/// starting state.
		/// </summary>
		private string text6 = "";
		private string text7 = "";
		private string text8 = "";
		private string text9;
		private string text10 = "";
		private string text11;
		private string text12 = "";
		private string text13;
		private string text14;
		private string text15 = "";
		private DialogResult dialogResult;
		/// <summary>
		/// Thirty-five non-generic ArrayLists are created eagerly. Their elements are stored as
		/// object, so reading them requires a cast.
		/// </summary>
		private ArrayList list1 = new System.Collections.ArrayList();
		private ArrayList list2 = new System.Collections.ArrayList();
		private ArrayList list3 = new System.Collections.ArrayList();
		private ArrayList list4 = new System.Collections.ArrayList();
		private ArrayList list5 = new System.Collections.ArrayList();
		private ArrayList list6 = new System.Collections.ArrayList();
		private ArrayList list7 = new System.Collections.ArrayList();
		private ArrayList list8 = new System.Collections.ArrayList();
		private ArrayList list9 = new System.Collections.ArrayList();
		private ArrayList list10 = new System.Collections.ArrayList();
		private ArrayList list11 = new System.Collections.ArrayList();
		private ArrayList list12 = new System.Collections.ArrayList();
		private ArrayList list13 = new System.Collections.ArrayList();
		private ArrayList list14 = new System.Collections.ArrayList();
		private ArrayList list15 = new System.Collections.ArrayList();
		private ArrayList list16 = new System.Collections.ArrayList();
		private ArrayList list17 = new System.Collections.ArrayList();
		private ArrayList list18 = new System.Collections.ArrayList();
		private ArrayList list19 = new System.Collections.ArrayList();
		private ArrayList list20 = new System.Collections.ArrayList();
		private ArrayList list21 = new System.Collections.ArrayList();
		private ArrayList list22 = new System.Collections.ArrayList();
		private ArrayList list23 = new System.Collections.ArrayList();
		private ArrayList list24 = new System.Collections.ArrayList();
		private ArrayList list25 = new System.Collections.ArrayList();
		private ArrayList list26 = new System.Collections.ArrayList();
		private ArrayList list27 = new System.Collections.ArrayList();
		private ArrayList list28 = new System.Collections.ArrayList();
		private ArrayList list29 = new System.Collections.ArrayList();
		private ArrayList list30 = new System.Collections.ArrayList();
		private ArrayList list31 = new System.Collections.ArrayList();
		private ArrayList list32 = new System.Collections.ArrayList();
		private ArrayList list33 = new System.Collections.ArrayList();
		private ArrayList list34 = new System.Collections.ArrayList();
		private ArrayList list35 = new System.Collections.ArrayList();
		/// <summary>
		/// Compile-time constant holding the literal "SortID", defined once for use as a column
		/// name.
		/// </summary>
		private const string SortIdColumn = "SortID";
		/// <summary>
		/// Holds the splash form the constructor creates, so it can be refreshed while setup
		/// progresses.
		/// </summary>
		private FrmSplash splash;
		/// <summary>
		/// No initializer, so report is null until assigned.
		/// </summary>
		private XtraReport report;

		/// <summary>
		/// The control and data fields from here on have no initializers. The constructor only
		/// touches them after InitializeComponent.
		/// </summary>
		private HelpProvider helpProvider;
		private TabControl tabControl;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private AccPanel accPanel;
		private ComboBox comboBox1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox textBox1;
		private CheckBox checkBox1;
		/// <summary>
		/// dsCommon1, dsInventory1 and dsInventoryR1 are typed DataSet instances, and the numbered
		/// DataView fields are the views over them that controls bind to.
		/// </summary>
		private dsCommon dsCommon1;
		private DataView dataView1;
		private DataView dataView2;
		private DataView dataView3;
		private DataView dataView4;
		private DataView dataView5;
		private dsInventory dsInventory1;
		private DataView dataView6;
		private CheckBox checkBox2;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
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
		private GroupBox groupBox4;
		private TextBox textBox16;
		private TextBox textBox17;
		private ComboBox comboBox4;
		private ComboBox comboBox5;
		private TextBox textBox18;
		private Label label5;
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
		private DataView dataView7;
		private ComboBox comboBox6;
		private DataView dataView8;
		private Label label20;
		private TextBox textBox19;
		private ComboBox comboBox7;
		private ComboBox comboBox8;
		private Label label21;
		private ListBox listBox1;
		private Button button1;
		private Button button2;
		private TextBox textBox20;
		private DateTimePicker dateTimePicker1;
		private DateTimePicker dateTimePicker2;
		private DateTimePicker dateTimePicker3;
		private Label label22;
		private Label label23;
		private DataView dataView9;
		private dsInventoryR dsInventoryR1;
		private DataView dataView10;
		private Label label24;
		private Label label25;
		private Label label26;
		private Label label27;
		private Label label28;
		private Label label29;
		private Label label30;
		private Label label31;
		private XtraTabControl xtraTabControl1;
		private XtraTabPage xtraTabPage1;
		/// <summary>
		/// The numbered gridColumn fields include gridColumn3, 4 and 5, which take their number
		/// formats in the constructor.
		/// </summary>
		private GridControl gridControl1;
		private GridView gridView1;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridColumn gridColumn5;
		private GridColumn gridColumn6;
		private GridColumn gridColumn7;
		private GridColumn gridColumn8;
		private GridColumn gridColumn9;
		private GridColumn gridColumn10;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private GridColumn gridColumn11;
		private GridColumn gridColumn12;
		private GridColumn gridColumn13;
		private RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private RepositoryItemTextEdit repositoryItemTextEdit1;
		private RepositoryItemTextEdit repositoryItemTextEdit2;
		private RepositoryItemTextEdit repositoryItemTextEdit3;
		private RepositoryItemTextEdit repositoryItemTextEdit4;
		private RepositoryItemTextEdit repositoryItemTextEdit5;
		private RepositoryItemTextEdit repositoryItemTextEdit6;
		private RepositoryItemTextEdit repositoryItemTextEdit7;
		private RepositoryItemTextEdit repositoryItemTextEdit8;
		private RepositoryItemDateEdit repositoryItemDateEdit1;
		private RepositoryItemTextEdit repositoryItemTextEdit9;
		private RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private XtraTabPage xtraTabPage2;
		/// <summary>
		/// gridColumn21 and gridColumn22, declared under this second grid, also receive the
		/// pszNumberF0 format in the constructor.
		/// </summary>
		private GridControl gridControl2;
		private GridView gridView2;
		private GridColumn gridColumn14;
		private GridColumn gridColumn15;
		private GridColumn gridColumn16;
		private GridColumn gridColumn17;
		private GridColumn gridColumn18;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private GridColumn gridColumn19;
		private GridColumn gridColumn20;
		private GridColumn gridColumn21;
		private GridColumn gridColumn22;
		private GridColumn gridColumn23;
		private GridColumn gridColumn24;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private GridColumn gridColumn25;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		private GridColumn gridColumn26;
		private GridColumn gridColumn27;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
		private RepositoryItemTextEdit repositoryItemTextEdit10;
		private RepositoryItemTextEdit repositoryItemTextEdit11;
		private RepositoryItemTextEdit repositoryItemTextEdit12;
		private RepositoryItemTextEdit repositoryItemTextEdit13;
		private RepositoryItemDateEdit repositoryItemDateEdit2;
		private RepositoryItemTextEdit repositoryItemTextEdit14;
		private RepositoryItemButtonEdit repositoryItemButtonEdit3;
		private RepositoryItemTextEdit repositoryItemTextEdit15;
		private RepositoryItemTextEdit TextQuantityBac;
		private CheckBox checkBox3;
		private GridColumn gridColumn28;
		private Label label32;
		private ComboBox comboBox9;
		private TextBox textBox21;
		private DataView dataView11;
		private SplitContainerControl splitContainerControl1;
		private SplitContainerControl splitContainerControl2;
		private GridColumn gridColumn29;
		private GridColumn gridColumn30;
		private ContextMenuStrip contextMenuStrip1;
		/// <summary>
		/// IContainer that owns designer components.
		/// </summary>
		private IContainer components;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		/// <summary>
		/// buttonEdit1 is the control Escape focuses on the first tab.
		/// </summary>
		private ButtonEdit buttonEdit1;
		private DateTimePicker dateTimePicker4;
		private Label label33;
		private TextBox textBox22;
		private Label label34;
		private ComboBox comboBox10;
		private PictureBox pictureBox1;
		private ComboBox comboBox11;
		/// <summary>
		/// Only ProcessCmdKey sets this flag, and only around the Select call.
		/// </summary>
		private bool isEscaping;
		/// <summary>
		/// No initializer, so gridHitInfo is null until assigned.
		/// </summary>
		private GridHitInfo gridHitInfo;
	}
}
