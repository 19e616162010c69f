/*
 * Holds the state and start-up wiring of a Windows Forms MDI child built on LorveNia.MDIForm that
 * combines standard controls, DevExpress grids and repository editors, typed data sets with many
 * DataViews, and 54 ODBC commands. The constructor shows a splash form and raises its progress
 * value while it runs shh() and LoadLabel(). It then copies shared settings from FrmMain into the
 * form: the form number, back color, help file, and number formats for grid columns and group
 * summaries. Last, it subscribes to the PositionChanged events of the currency managers for
 * dataView1, dataView3 and dataView9, and to key and double-click events of popupGridUM, so later
 * row moves and popup picks run through handlers. Two of those handlers just cache the current row
 * index in mainPosition and secondaryPosition.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraExport;
namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : LorveNia.MDIForm
	{
		/// <summary>
		/// The field keeps the splash instance that the constructor creates and shows, so it stays
		/// reachable after the constructor returns.
		/// </summary>
		private FrmSplash splashForm;
		private XtraReport report;
		/// <summary>
		/// While an OdbcDataReader is open, its connection serves only that reader, and other
		/// commands on the same connection fail until the reader is closed. A reader kept in a
		/// field can therefore hold its connection busy between method calls.
		/// </summary>
		private OdbcDataReader dataReader;
		/// <summary>
		/// An enum field with no initializer starts at the enum's zero value until code assigns it.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText refreshToolbarText;
		/// <summary>
		/// Color is a struct, so color1 and color2 start as Color.Empty, whose IsEmpty is true,
		/// until code assigns them.
		/// </summary>
		private Color color1;
		private Color color2;
		private DataView dataView1;
		/// <summary>
		/// currentRowView starts null, so code that reads it before any assignment needs a null
		/// check.
		/// </summary>
		private DataRowView currentRowView;
		private Popup popup;
		private GridCheckMarksSR gridCheckMarks;
		/// <summary>
		/// flag1 to flag19 have no initializer, so each starts false until assigned.
		/// </summary>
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
		private bool flag15;
		private bool flag16;
		/// <summary>
		/// The constructor fills this before it calls LoadLabel(), so LoadLabel() already sees the
		/// copied form number.
		/// </summary>
		private int formNumber;
		/// <summary>
		/// The constructor writes initialHeight and initialWidth once. A later resize leaves them
		/// unchanged unless other code writes them.
		/// </summary>
		private int initialHeight;
		private int initialWidth;
		private int intValue1;
		private int intValue2;
		/// <summary>
		/// Only the two position handlers below write these fields, and both fields start at 0. A
		/// view that is already empty when the handler is subscribed has its manager at -1 while
		/// this field still reads 0, so a value of 0 does not prove that a row exists.
		/// </summary>
		private int mainPosition;
		private int secondaryPosition;
		private int intValue3;
		private int intValue4;
		private int intValue5;
		/// <summary>
		/// doubleValue1 to doubleValue11 start at 0.0. Dividing a nonzero double by one of them
		/// before it is assigned gives infinity or NaN, not an exception.
		/// </summary>
		private double doubleValue1;
		private double doubleValue2;
		private double doubleValue3;
		private double doubleValue4;
		private double doubleValue5;
		private double doubleValue6;
		private double doubleValue7;
		private double doubleValue8;
		private double doubleValue9;
		private double doubleValue10;
		private bool flag17;
		/// <summary>
		/// text1 to text17 start null, unlike text18 to text22. Reading Length or calling Trim on
		/// one of them before assignment throws NullReferenceException, while concatenation with +
		/// treats null as an empty string: null + "A" gives "A".
		/// </summary>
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
		private string text13;
		private string text14;
		private string text15;
		private string text16;
		/// <summary>
		/// dialogResult starts as DialogResult.None, the zero value of that enum.
		/// </summary>
		private DialogResult dialogResult;
		private HelpProvider helpProvider;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private AccPanel accPanel1;
		private ComboBox comboBox1;
		private Label label1;
		private Label label2;
		private Label label3;
		private CheckBox checkBox1;
		/// <summary>
		/// dsCommon1, dsInventory1 and dsInventoryR1 are typed DataSet fields. Each DataView field
		/// is a separate object, and each view gets its own currency manager and position in the
		/// form's BindingContext.
		/// </summary>
		private dsCommon dsCommon1;
		private DataView dataView2;
		private DataView dataView3;
		private DataView dataView4;
		private DataView dataView5;
		private DataView dataView6;
		private dsInventory dsInventory1;
		private DataView dataView7;
		private CheckBox checkBox2;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox textBox5;
		private TextBox textBox6;
		private TextBox textBox7;
		private ComboBox comboBox2;
		private ComboBox comboBox3;
		private TextBox textBox8;
		private TextBox textBox9;
		private TextBox textBox10;
		private TextBox textBox11;
		private TextBox textBox12;
		private TextBox textBox13;
		private TextBox textBox14;
		private GroupBox groupBox4;
		private TextBox textBox15;
		private TextBox textBox16;
		private ComboBox comboBox4;
		private ComboBox comboBox5;
		private Label label4;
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
		private DateTimePicker dateTimePicker1;
		private DataView dataView8;
		private CheckBox checkBox3;
		private ComboBox comboBox6;
		private DataView dataView9;
		private DataView dataView10;
		private ComboBox comboBox7;
		private Label label18;
		private TextBox textBox17;
		private ComboBox comboBox8;
		private TabPage tabPage3;
		private DataView dataView11;
		private ComboBox comboBox9;
		private Label label19;
		private ListBox listBox1;
		private CheckBox checkBox4;
		private DataView dataView12;
		private AccPanel accPanel2;
		private DataView dataView13;
		private Button button1;
		private TextBox textBox18;
		private TabPage tabPage4;
		private Label label20;
		private Label label21;
		private DateTimePicker dateTimePicker2;
		private DateTimePicker dateTimePicker3;
		private Button button2;
		private AccPanel accPanel3;
		private DataView dataView14;
		private Button button3;
		private DataView dataView15;
		private TabPage tabPage5;
		private DateTimePicker dateTimePicker4;
		private Label label22;
		private Label label23;
		private DateTimePicker dateTimePicker5;
		private Button button4;
		private DataView dataView16;
		private DataView dataView17;
		private dsInventoryR dsInventoryR1;
		private DataView dataView18;
		private DataView dataView19;
		private CheckBox checkBox5;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private Button button5;
		private ComboBox comboBox10;
		private ComboBox comboBox11;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		/// <summary>
		/// The constructor indexes gridView2's GroupSummary collection by position. Reordering or
		/// removing summary items in the designer therefore changes which items get the number
		/// format.
		/// </summary>
		private GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		/// <summary>
		/// A repository item is an editor template that grid columns refer to, and one item can
		/// serve several columns. Changing its settings affects every column that uses it.
		/// </summary>
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private GridView gridView3;
		private GridView gridView4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private DevExpress.XtraGrid.GridControl gridControl3;
		private GridView gridView5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
		private Label label24;
		private Label label25;
		private Label label26;
		private Label label27;
		private Label label28;
		private Label label29;
		private Label label30;
		private Label label31;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl gridControl4;
		private GridView gridView6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
		private RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
		private RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
		private RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
		private RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
		private RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
		private RepositoryItemTextEdit repositoryItemTextEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn47;
		private RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn48;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
		private RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;
		private RepositoryItemTextEdit repositoryItemTextEdit8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn51;
		private RepositoryItemTextEdit repositoryItemTextEdit9;
		private RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl gridControl5;
		private GridView gridView7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn52;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn53;
		private RepositoryItemTextEdit repositoryItemTextEdit10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn54;
		private RepositoryItemTextEdit repositoryItemTextEdit11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn55;
		private RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn56;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn57;
		private RepositoryItemTextEdit repositoryItemTextEdit12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn58;
		private RepositoryItemTextEdit repositoryItemTextEdit13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn59;
		private RepositoryItemTextEdit repositoryItemTextEdit14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn60;
		private RepositoryItemTextEdit TextQuantityBac;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn61;
		private RepositoryItemTextEdit repositoryItemTextEdit15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn62;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn63;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn64;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn65;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
		private RepositoryItemDateEdit repositoryItemDateEdit2;
		private DataView dataView20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn66;
		private RepositoryItemTextEdit repositoryItemTextEdit16;
		private bk helperComponent;
		private TextBox textBox19;
		private Label label32;
		private Label label33;
		private DateTimePicker dateTimePicker6;
		private CheckBox checkBox6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn67;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn68;
		private RepositoryItemTextEdit repositoryItemTextEdit17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn69;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn70;
		private RepositoryItemTextEdit repositoryItemTextEdit18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn71;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn72;
		private DataView dataView21;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn73;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn74;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn75;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn76;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
		private Label label34;
		private TextBox textBox20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn77;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
		private CheckBox checkBox7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn78;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn79;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
		private DataView dataView22;
		private DevExpress.XtraGrid.GridControl gridControl6;
		private GridView gridView8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn80;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn81;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn82;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn83;
		private RepositoryItemTextEdit repositoryItemTextEdit19;
		private ComboBox comboBox12;
		private Label label35;
		private ComboBox comboBox13;
		private TextBox textBox21;
		private Label label36;
		private ContextMenuStrip contextMenuStrip1;
		/// <summary>
		/// components has no initializer in this class and stays null until assigned.
		/// </summary>
		private IContainer components;
		private Button button6;
		private TextBox textBox22;
		private DevExpress.XtraGrid.GridControl gridControl7;
		private GridView gridView9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn84;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn85;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn86;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn87;
		private RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn88;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn89;
		private Button button7;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private bool flag18;
		private string text17;
		private int intValue6;
		private double doubleValue11;
		private bool flag19;
		/// <summary>
		/// errorProvider is created with the form and has no ContainerControl set here. An
		/// ErrorProvider shows its icon beside a control once SetError receives a non-empty message
		/// for that control, and an empty message clears the icon.
		/// </summary>
		private ErrorProvider errorProvider = new ErrorProvider();
		/// <summary>
		/// All 54 commands are created with the form, before the constructor body runs. No text or
		/// connection is set on them here.
		/// </summary>
		private OdbcCommand command1 = new OdbcCommand();
		/// <summary>
		/// Executing any of these commands throws InvalidOperationException until code sets its
		/// Connection to an open OdbcConnection and gives it CommandText. ODBC parameters are
		/// positional, so added parameters must follow the order of the ? markers in the text.
		/// </summary>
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
		private OdbcCommand command52 = new OdbcCommand();
		private OdbcCommand command53 = new OdbcCommand();
		private OdbcCommand command54 = new OdbcCommand();
		/// <summary>
		/// A ToolTip shows text for a control only after SetToolTip registers that control with it.
		/// </summary>
		private ToolTip toolTip = new ToolTip();
		/// <summary>
		/// Field initializers run in declaration order before the constructor body. popupGridUM,
		/// popupGrid4 and generalPurpose therefore exist before shh() runs and before the
		/// constructor wraps popupGridUM in popup.
		/// </summary>
		private PopupDataGridUM popupGridUM = new PopupDataGridUM();
		private PopupDataGrid4 popupGrid4 = new PopupDataGrid4();
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		/// <summary>
		/// flag20 starts true and doubleValue12 starts at 1, unlike the other bool and double
		/// fields, which start at false and 0.
		/// </summary>
		private bool flag20 = true;
		private double doubleValue12 = 1d;
		/// <summary>
		/// These strings start as empty strings, not null, so string methods can be called on them
		/// before any assignment.
		/// </summary>
		private string text18 = "";
		private string text19 = "";
		private string text20 = "";
		private string text21 = "";
		private string text22 = "";
		/// <summary>
		/// The lists and memory streams are created empty with the form, so code can add or write
		/// to them without a null check.
		/// </summary>
		private ArrayList list1 = new ArrayList();
		/// <summary>
		/// ArrayList stores every item as object. Values read back need casts, value types are
		/// boxed, and a cast to the wrong type throws InvalidCastException at run time rather than
		/// failing at compile time.
		/// </summary>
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
		private ArrayList list26 = new ArrayList();
		private ArrayList list27 = new ArrayList();
		private ArrayList list28 = new ArrayList();
		private ArrayList list29 = new ArrayList();
		private ArrayList list30 = new ArrayList();
		private ArrayList list31 = new ArrayList();
		/// <summary>
		/// A new MemoryStream starts with length and position 0 and grows as it is written. After a
		/// write, Position sits at the end, so a reader must first reset Position to 0 or it reads
		/// nothing.
		/// </summary>
		private MemoryStream stream1 = new MemoryStream();
		private MemoryStream stream2 = new MemoryStream();
		private MemoryStream stream3 = new MemoryStream();
		private MemoryStream stream4 = new MemoryStream();
		private MemoryStream stream5 = new MemoryStream();
		private MemoryStream stream6 = new MemoryStream();
		/// <summary>
		/// The order of the steps matters. shh() and LoadLabel() run before every statement that
		/// reads a control or view field, settings come next, and the event subscriptions come at
		/// the end. None of the handlers attached here can run while the earlier statements are
		/// still assigning fields, even when DoEvents dispatches queued messages.
		/// </summary>
		public FrmSalesDemoSELMEZA()
		{
			// The splash is created and shown first, so it is visible during the rest of the setup
			// in this constructor.
			this.splashForm = new FrmSplash();
			// Show is not modal, so it returns at once, and the constructor continues while the
			// splash stays open.
			this.splashForm.Show();
			// DoEvents handles pending messages so the splash paints before the rest of the
			// constructor holds the UI thread. Without it the splash would stay blank until
			// construction ends. It can also dispatch other queued events while this form is only
			// partly built.
			Application.DoEvents();
			// piProgress is static on FrmSplash, and each new value is followed by Refresh, which
			// forces an immediate repaint instead of waiting for the message loop.
			FrmSplash.piProgress = 5;
			this.splashForm.Refresh();
			// The grid columns, summaries, data views and helpProvider used below are instance
			// fields with no initializer, so everything after this call depends on shh() or
			// LoadLabel() having assigned them. Moving any of those statements above this call
			// would throw NullReferenceException.
			this.shh();
			// piFormNo is copied once, at construction, so later changes in FrmMain do not reach
			// this form.
			this.formNumber = FrmMain.piFormNo;
			// LoadLabel() runs after shh() and after formNumber is set, and before the form reads
			// its own size below.
			this.LoadLabel();
			// BackColor is an ambient property in Windows Forms. Child controls that have no back
			// color of their own take on this color.
			this.BackColor = FrmMain.pcSkillColor;
			// The size is captured after shh() and LoadLabel(), so it reflects whatever size those
			// calls leave.
			this.initialWidth = base.Width;
			this.initialHeight = base.Height;
			// Progress moves from 5 to 10 across shh() and LoadLabel(). Because piProgress is
			// static, every FrmSplash instance sees the same value.
			FrmSplash.piProgress = 10;
			this.splashForm.Refresh();
			// HelpNamespace names the help file that F1 opens for controls registered with this
			// HelpProvider.
			this.helpProvider.HelpNamespace = FrmMain.pszHelpFile;
			// A column's FormatString takes the bare format specifier, unlike the group summaries
			// below, which need the "{0:...}" wrapper.
			this.gridColumn6.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn7.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn8.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn2.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn24.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn31.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn36.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn37.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// A group summary's DisplayFormat is a composite format string, so the bare number
			// format is wrapped in a placeholder: a setting of "N0" becomes "{0:N0}". Only items
			// 0, 2 and 3 are restyled here, so item 1 keeps its designer format, and gridView2
			// must hold at least four summary items or this indexing throws.
			this.gridView2.GroupSummary[0].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
			this.gridView2.GroupSummary[2].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
			this.gridView2.GroupSummary[3].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
			(base.BindingContext[this.dataView3] as CurrencyManager).PositionChanged += new EventHandler(this.SaveIndex);
			// popupGridUM is assigned by its field initializer, which runs before the constructor
			// body, so it is never null at this point.
			this.popup = new Popup(this.popupGridUM);
			this.gridColumn41.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// gridColumn43 and gridColumn86 take pszNumberF000 while the other numeric columns
			// take pszNumberF0, so new columns must choose their setting deliberately.
			this.gridColumn43.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.gridColumn42.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn59.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn60.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn83.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.gridColumn86.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			(base.BindingContext[this.dataView1] as CurrencyManager).PositionChanged += new EventHandler(this.OnMainViewPositionChanged);
			(base.BindingContext[this.dataView9] as CurrencyManager).PositionChanged += new EventHandler(this.OnSecondaryViewPositionChanged);
			// These handlers on popupGridUM's ory and orv are attached only here, once per form
			// instance, so each KeyDown or DoubleClick reaches viewPopup_KeyDown or gridPopup_DoubleClick a single time.
			this.popupGridUM.viewPopup.KeyDown += new KeyEventHandler(this.viewPopup_KeyDown);
			this.popupGridUM.gridPopup.DoubleClick += new EventHandler(this.gridPopup_DoubleClick);
		}
		/// <summary>
		/// Caches the current row index of dataView1 so other code can read it without going back
		/// through BindingContext. It runs on every position change, including the -1 reported when
		/// the view empties.
		/// </summary>
		private void OnMainViewPositionChanged(object e, EventArgs g)
		{
			// The sender is this same CurrencyManager. The handler ignores it and asks
			// BindingContext again, which returns the same manager and so the same Position.
			this.mainPosition = base.BindingContext[this.dataView1].Position;
		}
		/// <summary>
		/// Caches the current row index of dataView9. It is the counterpart of
		/// OnMainViewPositionChanged and has the same -1 case for an empty view.
		/// </summary>
		private void OnSecondaryViewPositionChanged(object e, EventArgs g)
		{
			// If dataView9 holds five rows and the user selects the first, secondaryPosition
			// becomes 0, the same value it holds before any event fires, so the value alone cannot
			// tell these two cases apart.
			this.secondaryPosition = base.BindingContext[this.dataView9].Position;
		}
		/// <summary>
		/// Forwards to smi(); the sender and event arguments are ignored.
		/// </summary>
		private void OnCommandInvoked(object e, EventArgs g)
		{
			// smi() takes no arguments, so the same work runs whichever event triggers this
			// handler.
			this.smi();
		}
	}
}
