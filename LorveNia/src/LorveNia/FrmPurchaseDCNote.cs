/*
 * A form built on MDIForm that combines ODBC commands, data views, DevExpress grids and a tab
 * control, and shows a splash screen with rising progress while it sets itself up. The constructor
 * first allocates the commands, lists and memory streams. It then runs designer setup, H8Items and
 * LoadLabel, applies application-wide settings from FrmMain, and subscribes to binding position
 * changes on dataView2, dataView3 and currentView. currentView_PositionChanged copies the selected
 * row index of currentView into currentPosition, so it can be read from a field. ProcessCmdKey
 * sends Escape on the first tab back to comboBox1, and Dispose releases both memory streams along
 * with the designer components.
 */
using LorveNia;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
namespace LorveNia
{
	public partial class FrmPurchaseDCNote : MDIForm
	{
		private System.Windows.Forms.ErrorProvider errorProvider;
		/// <summary>
		/// Shown at the very start of construction and refreshed each time the shared
		/// FrmSplash.piProgress value is raised; this constructor never closes it.
		/// </summary>
		private FrmSplash splash;
		/// <summary>
		/// Twenty commands, all created empty in the constructor; none gets command text or a
		/// connection there.
		/// </summary>
		private OdbcCommand odbcCommand1;
		private OdbcCommand odbcCommand2;
		private OdbcCommand odbcCommand3;
		private OdbcCommand odbcCommand4;
		private OdbcCommand odbcCommand5;
		private OdbcCommand odbcCommand6;
		private OdbcCommand odbcCommand7;
		private OdbcCommand odbcCommand8;
		private OdbcCommand odbcCommand9;
		private OdbcCommand odbcCommand10;
		private OdbcCommand odbcCommand11;
		private OdbcCommand odbcCommand12;
		private OdbcCommand odbcCommand13;
		private OdbcCommand odbcCommand14;
		private OdbcCommand odbcCommand15;
		private OdbcCommand odbcCommand16;
		private OdbcCommand odbcCommand17;
		private OdbcCommand odbcCommand18;
		private OdbcCommand odbcCommand19;
		private OdbcCommand odbcCommand20;
		private OdbcDataReader dataReader;
		private ToolTip toolTip;
		private LorveNiaEnum.RefreshToolbarText refreshToolbarText;
		private Color color1;
		private Color color2;
		private DataView currentView;
		private DataRowView currentRow;
		private GeneralPurpose generalPurpose;
		private bool flag1;
		private bool flag2;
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
		/// <summary>
		/// Set to true in the constructor, while every other flag here keeps the default false.
		/// </summary>
		private bool flag15;
		/// <summary>
		/// Width and height are read once, after designer setup, H8Items and LoadLabel have run, so
		/// they hold the form's starting size rather than any later size.
		/// </summary>
		private int initialHeight;
		private int initialWidth;
		private int index1;
		/// <summary>
		/// Follows BindingContext[currentView].Position through currentView_PositionChanged; it
		/// stays 0 until the first position change fires.
		/// </summary>
		private int currentPosition;
		private int index2;
		private int index3;
		private double amount1;
		private double amount2;
		private double amount3;
		private double amount4;
		private double amount5;
		private double amount6;
		private double amount7;
		private string text1;
		private string text2;
		private string text3;
		private string text4;
		private string text5;
		private string text6;
		private string text7;
		private string text8;
		private string text9;
		private string text10;
		private string text11;
		private string text12;
		/// <summary>
		/// text13 and text14 start as empty strings, unlike text1 through text12, which stay null
		/// until something assigns them.
		/// </summary>
		private string text13;
		private string text14;
		private DialogResult dialogResult;
		/// <summary>
		/// All seventeen lists are allocated in the constructor, so code can add to them without a
		/// null check from the moment the form exists.
		/// </summary>
		private ArrayList list1;
		private ArrayList list2;
		private ArrayList list3;
		private ArrayList list4;
		private ArrayList list5;
		private ArrayList list6;
		private ArrayList list7;
		private ArrayList list8;
		private ArrayList list9;
		private ArrayList list10;
		private ArrayList list11;
		private ArrayList list12;
		private ArrayList list13;
		private ArrayList list14;
		private ArrayList list15;
		private ArrayList list16;
		private ArrayList list17;
		private HelpProvider helpProvider;
		private TabControl tabControl;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private AccPanel accPanel;
		private ComboBox comboBox1;
		private ComboBox comboBox2;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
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
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox textBox5;
		private TextBox textBox6;
		private TextBox textBox7;
		private TextBox textBox8;
		private ComboBox comboBox3;
		private ComboBox comboBox4;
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
		private ComboBox comboBox5;
		private ComboBox comboBox6;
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
		private DateTimePicker dateTimePicker1;
		private DataView dataView7;
		private DataView dataView8;
		private Label label20;
		private ComboBox comboBox7;
		private TextBox textBox19;
		private CheckBox checkBox3;
		private ComboBox comboBox8;
		private TextBox textBox20;
		private Label label21;
		private ComboBox comboBox9;
		private Label label22;
		private DataView dataView9;
		private DataView dataView10;
		private Button button1;
		private DateTimePicker dateTimePicker2;
		private Label label23;
		private DataView dataView11;
		private Label label24;
		private TextBox textBox21;
		private TabPage tabPage3;
		private Label label25;
		private Label label26;
		private Button button2;
		private DataView dataView12;
		private Label label27;
		private DateTimePicker dateTimePicker3;
		private DateTimePicker dateTimePicker4;
		private DateTimePicker dateTimePicker5;
		private dsAccount dsAccount1;
		private DataView dataView13;
		private TextBox textBox22;
		private DateTimePicker dateTimePicker6;
		private Label label28;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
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
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private Label label29;
		private Label label30;
		private Label label31;
		private Label label32;
		private Label label33;
		private Label label34;
		private Label label35;
		private Label label36;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl gridControl3;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem toolStripMenuItem1;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private ToolStripMenuItem toolStripMenuItem2;
		private IContainer components;
		/// <summary>
		/// True only for the short span in which ProcessCmdKey moves focus to comboBox1 after
		/// Escape, and false at every other time.
		/// </summary>
		private bool escapePressed;
		private bool flag16;
		/// <summary>
		/// Both streams are created when the form is built and disposed in Dispose(true), so the
		/// form owns them for its whole lifetime.
		/// </summary>
		private MemoryStream memoryStream1;
		private MemoryStream memoryStream2;
		/// <summary>
		/// The order matters: fields are allocated first, then the splash is shown, then the
		/// designer builds the controls, and only after that are control properties and event
		/// handlers touched.
		/// </summary>
		public FrmPurchaseDCNote()
		{
			// Every command and helper object is created before InitializeComponent, so nothing
			// that runs during designer setup finds them null.
			this.errorProvider = new ErrorProvider();
			this.odbcCommand1 = new OdbcCommand();
			this.odbcCommand2 = new OdbcCommand();
			this.odbcCommand3 = new OdbcCommand();
			this.odbcCommand4 = new OdbcCommand();
			this.odbcCommand5 = new OdbcCommand();
			this.odbcCommand6 = new OdbcCommand();
			this.odbcCommand7 = new OdbcCommand();
			this.odbcCommand8 = new OdbcCommand();
			this.odbcCommand9 = new OdbcCommand();
			this.odbcCommand10 = new OdbcCommand();
			this.odbcCommand11 = new OdbcCommand();
			this.odbcCommand12 = new OdbcCommand();
			this.odbcCommand13 = new OdbcCommand();
			this.odbcCommand14 = new OdbcCommand();
			this.odbcCommand15 = new OdbcCommand();
			this.odbcCommand16 = new OdbcCommand();
			this.odbcCommand17 = new OdbcCommand();
			this.odbcCommand18 = new OdbcCommand();
			this.odbcCommand19 = new OdbcCommand();
			this.odbcCommand20 = new OdbcCommand();
			this.toolTip = new ToolTip();
			this.flag15 = true;
			this.generalPurpose = new GeneralPurpose();
			this.text13 = "";
			this.text14 = "";
			this.list1 = new ArrayList();
			this.list2 = new ArrayList();
			this.list3 = new ArrayList();
			this.list4 = new ArrayList();
			this.list5 = new ArrayList();
			this.list6 = new ArrayList();
			this.list7 = new ArrayList();
			this.list8 = new ArrayList();
			this.list9 = new ArrayList();
			this.list10 = new ArrayList();
			this.list11 = new ArrayList();
			this.list12 = new ArrayList();
			this.list13 = new ArrayList();
			this.list14 = new ArrayList();
			this.list15 = new ArrayList();
			this.list16 = new ArrayList();
			this.list17 = new ArrayList();
			this.memoryStream1 = new MemoryStream();
			this.memoryStream2 = new MemoryStream();
			this.splash = new FrmSplash();
			// Application.DoEvents lets the splash paint before the long, blocking
			// InitializeComponent call; without it the splash could stay blank until construction
			// ends.
			this.splash.Show();
			Application.DoEvents();
			// FrmSplash.piProgress is static, so the splash reads it on Refresh; it goes to 5
			// before designer setup and to 10 after labels and sizes are set.
			FrmSplash.piProgress = 5;
			this.splash.Refresh();
			// Controls, grid columns and data views are assigned here or later, so every line
			// below that uses them must stay after this call.
			this.InitializeComponent();
			this.H8Items();
			this.LoadLabel();
			// The back colour comes from FrmMain.pcSkillColor, so this form matches whatever
			// colour the main form currently holds.
			this.BackColor = FrmMain.pcSkillColor;
			this.initialWidth = this.Width;
			this.initialHeight = this.Height;
			FrmSplash.piProgress = 10;
			this.splash.Refresh();
			// Grid column number formats are taken from FrmMain at run time, which overrides any
			// format string the designer gave them; gridColumn11, 17, 18, 36 and 37 get
			// pszNumberF0, and gridColumn12, 13, 19 and 42 get pszNumberF000.
			this.gridColumn11.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// The help file path is read from FrmMain, so the HelpProvider points at the same file
			// as the rest of the application.
			this.helpProvider.HelpNamespace = FrmMain.pszHelpFile;
			// The form's BindingContext holds one CurrencyManager per data source; these handlers
			// fire whenever the selected row of dataView2 or dataView3 changes in this form.
			this.BindingContext[this.dataView2].PositionChanged += new EventHandler(this.dataView2_PositionChanged);
			this.BindingContext[this.dataView3].PositionChanged += new EventHandler(this.dataView3_PositionChanged);
			this.gridColumn17.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn19.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.gridColumn42.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.gridColumn18.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn36.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn37.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn12.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.gridColumn13.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			// This subscription is made last, after every control and view is set up, and it feeds
			// currentPosition for the whole lifetime of the form.
			this.BindingContext[this.currentView].PositionChanged += new EventHandler(this.currentView_PositionChanged);
		}
		private void currentView_PositionChanged(object sender, EventArgs e)
		{
			// The position is read back from the same BindingContext entry that raised the event,
			// so after moving to row 3 of currentView, currentPosition holds 3.
			this.currentPosition = this.BindingContext[this.currentView].Position;
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape is handled only when the first tab (index 0) is selected; on every other tab
			// the switch has no case and does nothing.
			if (keyData == Keys.Escape)
			{
				switch (this.tabControl.SelectedIndex)
				{
				case 0:
					// Select moves focus at once and raises the focus events of the controls
					// losing and gaining it, so any handler that runs during that change sees
					// escapePressed as true; it is cleared straight after, so later focus changes
					// see false.
					this.escapePressed = true;
					this.comboBox1.Select();
					this.escapePressed = false;
					break;
				}
			}
			// The key is always passed on to the base class, even after Escape was handled above,
			// so Escape is not consumed here and its normal handling still runs.
			return base.ProcessCmdKey(ref msg, keyData);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The streams are released only when disposing is true, that is, on an explicit
				// Dispose rather than from a finalizer, before the designer components are
				// released.
				this.memoryStream1.Dispose();
				this.memoryStream2.Dispose();
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// The base call always runs, whatever the value of disposing, so MDIForm and Form
			// still release their own resources.
			base.Dispose(disposing);
		}
	}
}
