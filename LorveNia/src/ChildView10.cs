/*
 * Holds the field declarations, constructor and a few small handlers of a WinForms child form
 * derived from BaseForm that works with ODBC commands, typed datasets, data views and DevExpress
 * grids spread over several tabs. The constructor shows a splash screen and advances its progress
 * while the designer layout and the form setup run. It then applies the application-wide amount
 * and quantity formats to chosen grid columns and group summaries. Once setup is done it
 * subscribes to position changes of three data views through the form's BindingContext, and two of
 * the handlers shown cache the current position in fields. Key handling catches Escape on the
 * first tab and moves focus to comboBox1, raising a flag for the length of that focus change.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Collections;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraTab;
using DevExpress.Utils;
public partial class ChildView10 : BaseForm
{
	/// <summary>
	/// Splash form created and shown at the very start of the constructor, so the user sees
	/// progress while the designer layout and form setup are still being built.
	/// </summary>
	private LorveNia.FrmSplash progressSplash ;
	private ErrorProvider errorProvider = new ErrorProvider();
	/// <summary>
	/// Fifty-one separate OdbcCommand instances, one per field, all created whenever a form
	/// instance is created; none has a connection or command text assigned here.
	/// </summary>
	private OdbcCommand command1 = new OdbcCommand(); 
	private OdbcCommand command2 = new OdbcCommand();
	private OdbcCommand command3 = new OdbcCommand();
	private OdbcCommand command4 = new OdbcCommand();
	private OdbcCommand command5 = new OdbcCommand();
	private OdbcCommand command6 = new OdbcCommand();
	private OdbcCommand command7 = new OdbcCommand();
	private OdbcCommand command8 = new OdbcCommand();
	private OdbcCommand command9 = new OdbcCommand();
	private OdbcCommand command10 = new OdbcCommand();
	private OdbcCommand command11 = new OdbcCommand();
	private OdbcCommand command12 = new OdbcCommand();
	private OdbcCommand command13 = new OdbcCommand();
	private OdbcCommand command14 = new OdbcCommand();
	private OdbcCommand command15 = new OdbcCommand(); 
	private OdbcCommand command16 = new OdbcCommand();
	private OdbcCommand command17 = new OdbcCommand();
	private OdbcCommand command18 = new OdbcCommand();
	private OdbcCommand command19 = new OdbcCommand();
	private OdbcCommand command20 = new OdbcCommand();
	private OdbcCommand command21 = new OdbcCommand();
	private OdbcCommand command22 = new OdbcCommand();
	private OdbcCommand command23 = new OdbcCommand();
	private OdbcCommand command24 = new OdbcCommand();
	private OdbcCommand command25 = new OdbcCommand();
	private OdbcCommand command26 = new OdbcCommand();
	private OdbcCommand command27 = new OdbcCommand();
	private OdbcCommand command28 = new OdbcCommand();
	private OdbcCommand command29 = new OdbcCommand();
	private OdbcCommand command30 = new OdbcCommand();
	private OdbcCommand command31 = new OdbcCommand();
	private OdbcCommand command32 = new OdbcCommand();
	private OdbcCommand command33 = new OdbcCommand();
	private OdbcCommand command34 = new OdbcCommand();
	private OdbcCommand command35 = new OdbcCommand();
	private OdbcCommand command36 = new OdbcCommand();
	private OdbcCommand command37 = new OdbcCommand();
	private OdbcCommand command38 = new OdbcCommand();
	private OdbcCommand command39 = new OdbcCommand();
	private OdbcCommand command40 = new OdbcCommand();
	private OdbcCommand command41 = new OdbcCommand();
	private OdbcCommand command42 = new OdbcCommand();
	private OdbcCommand command43 = new OdbcCommand();
	private OdbcCommand command44 = new OdbcCommand();
	private OdbcCommand command45 = new OdbcCommand();
	private OdbcCommand command46 = new OdbcCommand();
	private OdbcCommand command47 = new OdbcCommand();
	private OdbcCommand command48 = new OdbcCommand();
	private OdbcCommand command49 = new OdbcCommand();	
	private OdbcCommand command50 = new OdbcCommand();	
	private OdbcCommand command51 = new OdbcCommand();
	private XtraReport report;
	private ToolTip toolTip = new ToolTip();
	private AmountFormatter amountFormatter = new AmountFormatter();
	/// <summary>
	/// Holds one reader at a time; assigning a new reader to it drops the reference to the previous
	/// one.
	/// </summary>
	private OdbcDataReader dataReader;
	private MenuCommands.ViewMode viewMode;
	private Color primaryColor;
	private Color secondaryColor;
	private string text1 = "";
	private string text2 = "";
	private DataView rowsView;
	private DataRowView currentRowView;
	private PricingHelper pricingHelper;
	private bool flag1;
	private bool flag2;
	private bool flag3;
	/// <summary>
	/// Set to false explicitly, which is the same value every other bool field gets by default.
	/// </summary>
	private bool flag4=false;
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
	/// <summary>
	/// The only flag that starts as true, so any test of it before its first assignment sees true,
	/// while flag1 to flag17 read false.
	/// </summary>
	private bool flag18 = true;
	/// <summary>
	/// Filled near the end of constructor setup, after InitializeComponent and InitializeForm, so
	/// it holds the size after both layout steps rather than the designer's raw size.
	/// </summary>
	private int initialHeight;
	private int initialWidth;
	private int dataView2Position;
	private int number2;
	/// <summary>
	/// rowsPosition and dataView8Position are written by the PositionChanged handlers below and
	/// hold -1 while their view has no rows, because that is what CurrencyManager.Position reports
	/// for an empty list.
	/// </summary>
	private int rowsPosition;
	private int dataView8Position;
	private int number3;
	private int number4;
	private int number5;
	private double amount1;
	private double amount2;
	private double amount3;
	private double amount4;
	private double amount5;
	private double amount6;
	private double amount7;
	private double amount8;
	private double amount9;
	private string text3;
	private string text4;
	private string text5;
	private string text6;
	private string text7;
	private string text8;
	private string text9;
	private string text10;
	/// <summary>
	/// text11 to text14 and text16 to text20 start as empty strings, so string calls on them before
	/// assignment do not throw, while text3 to text10 and text15 start null.
	/// </summary>
	private string text11 = "";
	private string text12 = "";
	private string text13 = "";
	private string text14 = "";
	private string text15;
	private string text16 = "";
	private string text17 = "";
	private string text18 = "";
	private string text19 = "";
	private string text20 = "";
	private DialogResult dialogResult;
	private HelpProvider helpProvider= new HelpProvider();
	/// <summary>
	/// Twenty-three ArrayLists, each empty when the form is created; being non-generic they take
	/// any element type, so every read needs a cast.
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
	private TabControl tabControl;
	private TabPage tabPage1;
	private TabPage tabPage2;
	private SectionPanel panel1;
	private SectionPanel panel2;
	private ComboBox comboBox1;
	private Label label1;
	private Label label2;
	private Label label3;
	private Label label4;
	private Label label6;
	private TextBox textBox1;
	private CheckBox checkBox1;
	private LorveNia.dsCommon dsCommon1;
	private DataView dataView1;
	private DataView dataView2;
	private DataView dataView3;
	private DataView dataView4;
	private DataView dataView5;
	private LorveNia.dsInventory dsInventory1;
	private DataView dataView6;
	private CheckBox checkBox2;
	private GroupBox groupBox2;
	private GroupBox groupBox3;
	private TextBox textBox3;
	private TextBox textBox4;
	private TextBox textBox5;
	private TextBox textBox6;
	private TextBox textBox7;
	private TextBox textBox8;
	private TextBox textBox9;
	private ComboBox comboBox4;
	private ComboBox comboBox5;
	private TextBox textBox10;
	private TextBox textBox11;
	private TextBox textBox12;
	private TextBox textBox13;
	private TextBox textBox14;
	private TextBox textBox15;
	private TextBox textBox16;
	private GroupBox groupBox4;
	private TextBox textBox17;
	private TextBox textBox18;
	private ComboBox comboBox6;
	private ComboBox comboBox7;
	private TextBox textBox19;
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
	private Label label28;
	private Label label29;
	private Label label30;
	private DateTimePicker dateTimePicker1;
	private DateTimePicker dateTimePicker2;
	private DataView dataView7;
	private CheckBox checkBox3;
	private ComboBox comboBox8;
	private CheckBox checkBoxClose;
	private DataView dataView8;
	private Label label31;
	private ComboBox comboBox10;
	private TextBox textBox25;
	private CheckBox checkBox5;
	private ComboBox comboBox3;
	private TextBox textBox26;
	private Button button2;
	private ListBox listBox1;
	private TabPage tabPage3;
	private DataView dataView9;
	private Label label32;
	private ComboBox comboBox11;
	private TabPage tabPage4;
	private DataView dataView10;
	private DataView dataView11;
	private DateTimePicker dateTimePicker3;
	private Label labelInfo;
	private SectionPanel panel3;
	private DataView dataView12;
	private Button button6;
	private DataView dataView13;
	private TabPage tabPage5;
	private DataView dataView14;
	private DataView dataView15;
	private LorveNia.dsInventoryR dsInventoryR1;
	private DataView dataView16;
	private DataView dataView17;
	private Button button4;
	private CheckBox checkBox4;
	private CheckBox checkBox9;
	private Button button7;
	private SplitContainerControl splitContainerControl1;
	private ComboBox comboBox13;
	private ComboBox comboBox12;
	private GridControl gridControl1;
	private GridView gridView1;
	private GridColumn gridColumn1;
	private GridColumn gridColumn2;
	private GridColumn gridColumn3;
	private GridView gridView2;
	private GridColumn gridColumn4;
	private GridColumn gridColumn5;
	private GridColumn gridColumn6;
	private GridColumn gridColumn7;
	private GridColumn gridColumn8;
	private GridColumn gridColumn9;
	private GridColumn gridColumn10;
	private GridColumn gridColumn11;
	private GridColumn gridColumn12;
	private GridColumn gridColumn13;
	private GridColumn gridColumn14;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
	private GridColumn gridColumn15;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
	private GridColumn gridColumn16;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
	private SplitContainerControl splitContainerControl2;
	private DateTimePicker dateTimePicker5;
	private Button button3;
	private DateTimePicker dateTimePicker4;
	private Label label33;
	private Label label5;
	private GridControl gridControl2;
	private GridView gridView3;
	private GridColumn gridColumn17;
	private GridColumn gridColumn18;
	private GridColumn gridColumn19;
	private GridColumn gridColumn20;
	private GridColumn gridColumn21;
	private GridColumn gridColumn22;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
	private GridColumn gridColumn23;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
	private GridView gridView4;
	private GridColumn gridColumn24;
	private GridColumn gridColumn25;
	private GridColumn gridColumn26;
	private GridColumn gridColumn27;
	private GridColumn gridColumn28;
	private GridColumn gridColumn29;
	private GridColumn gridColumn30;
	private SplitContainerControl splitContainerControl3;
	private DateTimePicker dateTimePicker8;
	private CheckBox checkBox7;
	private Label label61;
	private Button button5;
	private DateTimePicker dateTimePicker6;
	private Label label62;
	private GridControl gridControl3;
	private GridView gridView5;
	private GridColumn gridColumn31;
	private GridColumn gridColumn32;
	private GridColumn gridColumn33;
	private GridColumn gridColumn34;
	private GridColumn gridColumn35;
	private GridColumn gridColumn36;
	private GridColumn gridColumn37;
	private GridColumn gridColumn38;
	private GridColumn gridColumn39;
	private GridColumn gridColumn40;
	private Label label15;
	private Label label14;
	private Label label13;
	private Label label12;
	private Label label11;
	private Label label10;
	private Label label9;
	private Label label8;
	private XtraTabControl xtraTabControl1;
	private XtraTabPage xtraTabPage1;
	private GridControl gridControl4;
	private GridView gridView6;
	private GridColumn gridColumn41;
	private GridColumn gridColumn42;
	private RepositoryItemTextEdit repositoryItemTextEdit1;
	private GridColumn gridColumn43;
	private RepositoryItemTextEdit repositoryItemTextEdit2;
	private GridColumn gridColumn106;
	private RepositoryItemTextEdit repositoryItemTextEdit3;
	private GridColumn gridColumn104;
	private RepositoryItemTextEdit repositoryItemTextEdit4;
	private GridColumn gridColumn105;
	private GridColumn gridColumn107;
	private RepositoryItemTextEdit repositoryItemTextEdit5;
	private GridColumn gridColumn44;
	private RepositoryItemTextEdit repositoryItemTextEdit6;
	private GridColumn gridColumn45;
	private GridColumn gridColumn46;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
	private GridColumn gridColumn47;
	private RepositoryItemTextEdit repositoryItemTextEdit7;
	private GridColumn gridColumn48;
	private RepositoryItemTextEdit repositoryItemTextEdit8;
	private GridColumn gridColumn49;
	private RepositoryItemDateEdit repositoryItemDateEdit1;
	private GridColumn gridColumn50;
	private RepositoryItemTextEdit repositoryItemTextEdit9;
	private XtraTabPage xtraTabPage2;
	private GridControl gridControl5;
	private GridView gridView7;
	private GridColumn gridColumn51;
	private GridColumn gridColumn52;
	private RepositoryItemTextEdit repositoryItemTextEdit10;
	private GridColumn gridColumn53;
	private RepositoryItemTextEdit repositoryItemTextEdit11;
	private GridColumn gridColumn54;
	private GridColumn gridColumn55;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
	private GridColumn gridColumn56;
	private RepositoryItemTextEdit repositoryItemTextEdit12;
	private GridColumn gridColumn57;
	private RepositoryItemTextEdit repositoryItemTextEdit13;
	private GridColumn gridColumn58;
	private RepositoryItemTextEdit TextQuantityOrd;
	private GridColumn gridColumn59;
	private RepositoryItemTextEdit TextQuantityBac;
	private GridColumn gridColumn60;
	private RepositoryItemDateEdit repositoryItemDateEdit2;
	private GridColumn gridColumn61;
	private RepositoryItemTextEdit repositoryItemTextEdit14;
	private GridColumn gridColumn62;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
	private GridColumn gridColumn63;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
	private AmountTextBox2 amountTextBox1;
	private DataView dataView18;
	private GridControl gridControl6;
	private GridView gridView8;
	private GridColumn gridColumn64;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
	private GridColumn gridColumn65;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
	private GridColumn gridColumn66;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
	private GridColumn gridColumn67;
	private RepositoryItemTextEdit repositoryItemTextEdit15;
	private ContextMenuStrip contextMenuStrip1;
	private IContainer components;
	private Button button12;
	private TextBox textBox24;
	private GridControl gridControl7;
	private GridView gridView9;
	private GridColumn gridColumn68;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
	private GridColumn gridColumn69;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
	private GridColumn gridColumn70;
	private GridColumn gridColumn71;
	private RepositoryItemCheckEdit repositoryItemCheckEdit1;
	private GridColumn gridColumn72;
	private GridColumn gridColumn73;
	private Button button1;
	private SplitContainerControl splitContainerControl4;
	private SplitContainerControl splitContainerControl5;
	private ToolStripMenuItem MNToolStripMenuItem;
	private RepositoryItemLookUpEdit TextLookUpEditUM;
	private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
	private ToolStripMenuItem toolStripMenuItem1;
	/// <summary>
	/// Builds the form in a fixed order: splash, designer controls, layout direction,
	/// InitializeForm, column formats, then event wiring. The formats and subscriptions must come
	/// after InitializeComponent because the columns, summaries and views they touch are created
	/// there.
	/// </summary>
	public ChildView10()
	{
		progressSplash = new LorveNia.FrmSplash();
		progressSplash.Show();
		// DoEvents lets the splash paint before InitializeComponent keeps the UI thread busy;
		// without it the splash could stay blank until construction ends.
		System.Windows.Forms.Application.DoEvents();		
		// Progress is set through the LorveNia.FrmSplash type while Refresh is called on the instance,
		// so the value shown is whatever the shared setting holds at the moment of the refresh.
		LorveNia.FrmSplash.piProgress = 5;
		progressSplash.Refresh();		
		InitializeComponent();
		// When MainForm.UseCache is set, both the form and the tab control mirror their layout; in
		// WinForms this mirroring only shows where RightToLeft is also Yes.
		if (MainForm.UseCache)	
		{			
			RightToLeftLayout=true;
			tabControl.RightToLeftLayout=true;			
		}		
		// Runs after the mirroring choice, so anything it lays out already sees the final
		// direction.
		InitializeForm();	
		this.BackColor = MainForm.ControlDarkColor;
		// Width and height are read here, after all layout work, so they record the size the form
		// actually opens with.
		initialWidth = this.Width;
		initialHeight = this.Height;
		// Second and last progress step set in the constructor; the splash moves from 5 to 10 once
		// the form setup is done.
		LorveNia.FrmSplash.piProgress = 10;
		progressSplash.Refresh();		
		// Columns 20, 70 and 104 get the quantity format and the rest get the amount format. Both
		// formats are read once here, so an open form does not pick up a later change to
		// MainForm.AmountFormat or QuantityFormat.
		gridColumn6.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn7.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn8.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn10.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn11.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn2.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn3.DisplayFormat.FormatString=MainForm.AmountFormat;		
		gridColumn19.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn20.DisplayFormat.FormatString=MainForm.QuantityFormat;
		gridColumn33.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn38.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn39.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn67.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn70.DisplayFormat.FormatString=MainForm.QuantityFormat;
		((GridSummaryItem)gridView2.GroupSummary[0]).DisplayFormat =StringTable.Lookup(802060) + MainForm.AmountFormat + StringTable.Lookup(802064);
		((GridSummaryItem)gridView2.GroupSummary[1]).DisplayFormat =StringTable.Lookup(802060) + MainForm.AmountFormat + StringTable.Lookup(802064);
		((GridSummaryItem)gridView2.GroupSummary[2]).DisplayFormat =StringTable.Lookup(802060) + MainForm.AmountFormat + StringTable.Lookup(802064);
		// Points the HelpProvider at the application's help file, so controls registered with this
		// provider open that file for help.
		helpProvider.HelpNamespace = MainForm.HelpFilePath;
		// The BindingContext indexer returns this form's CurrencyManager for dataView2 and creates
		// it on first use. Controls bound to the same view share that manager, so moving between
		// rows in any of them raises this event. Subscribing after InitializeForm keeps position
		// changes made during setup away from the handler.
		BindingContext[dataView2].PositionChanged+= new System.EventHandler(OnDataView2PositionChanged);
		gridColumn43.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn104.DisplayFormat.FormatString=MainForm.QuantityFormat;
		gridColumn106.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn58.DisplayFormat.FormatString=MainForm.AmountFormat;
		gridColumn59.DisplayFormat.FormatString=MainForm.AmountFormat;
		// Same wiring for rowsView, feeding rowsPosition through OnRowsPositionChanged.
		BindingContext[rowsView].PositionChanged+= new System.EventHandler(OnRowsPositionChanged);
		// Same wiring for dataView8, feeding dataView8Position through OnDataView8PositionChanged.
		BindingContext[dataView8].PositionChanged+= new System.EventHandler(OnDataView8PositionChanged);

	}
	/// <summary>
	/// Copies the current rowsView position into a field so other code can read it without querying
	/// BindingContext; after moving to the third row the field holds 2.
	/// </summary>
	private void OnRowsPositionChanged(object e, System.EventArgs m)
	{		
		rowsPosition=BindingContext[rowsView].Position;
	}
	/// <summary>
	/// Works like OnRowsPositionChanged, but for dataView8, keeping dataView8Position in step with
	/// the shared CurrencyManager.
	/// </summary>
	private void OnDataView8PositionChanged(object e, System.EventArgs m)
	{		
		dataView8Position=BindingContext[dataView8].Position;
	}
	/// <summary>
	/// Is true only while comboBox1.Select runs inside ProcessCmdKey, so handlers raised
	/// synchronously by that focus change can tell it was caused by Escape.
	/// </summary>
	private bool escapePressed;
	private string lastText;
	private int number6;
	private double amount10;
	private bool flag19;
	/// <summary>
	/// Field initializers run before the constructor body even when declared after it, so openedAt
	/// holds the moment the instance was created, before the splash is shown.
	/// </summary>
	private DateTime openedAt=System.DateTime.Now; 
	/// <summary>
	/// Five empty memory streams are allocated for each form instance, and like every field
	/// initializer they exist before the constructor body starts.
	/// </summary>
	private System.IO.MemoryStream stream1 = new System.IO.MemoryStream();
	private System.IO.MemoryStream stream2 = new System.IO.MemoryStream();
	private System.IO.MemoryStream stream3 = new System.IO.MemoryStream();
	private System.IO.MemoryStream stream4 = new System.IO.MemoryStream();
	private System.IO.MemoryStream stream5 = new System.IO.MemoryStream();	
	/// <summary>
	/// ProcessCmdKey receives command keys before the focused control does, so Escape is caught
	/// here whichever control on the first tab has focus.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Acts only when the first tab is selected; on any other tab Escape goes straight on to
		// base processing with no focus change.
		if (keyData == System.Windows.Forms.Keys.Escape && tabControl.SelectedIndex == 0)
		{
			// The flag is raised just before Select and cleared right after it, so it is true only
			// for the events that fire during this one focus move.
			escapePressed = true;
			comboBox1.Select();
			escapePressed = false;
		}

		// The base call is made for every key, Escape included, so after the focus move Escape
		// still continues through the standard key processing instead of being consumed here.
		return base.ProcessCmdKey(ref msg, keyData);
	}
}
