// Fields of FrmSalesInvoiceOnlyC; names the designer does not create are created here.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraTab;
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceOnlyC
	{
		// The main popup of the list, built by the constructor.
		private Popup gridViewMain => this.popup;
		private ArrayList arlList2 = new ArrayList();
		private ArrayList arlList3 = new ArrayList();
		private ArrayList arlList4 = new ArrayList();
		private ArrayList arlList5 = new ArrayList();
		private ArrayList arlList6 = new ArrayList();
		private ArrayList arlList7 = new ArrayList();
		private ArrayList arlList8 = new ArrayList();
		private ArrayList arlList9 = new ArrayList();
		private ArrayList arlList10 = new ArrayList();
		private ArrayList arlList11 = new ArrayList();
		private ArrayList arlList12 = new ArrayList();
		private ArrayList arlList13 = new ArrayList();
		private ArrayList arlList14 = new ArrayList();
		private ArrayList arlList15 = new ArrayList();
		private ArrayList arlList16 = new ArrayList();
		private ArrayList arlAllocation = new ArrayList();
		private RepositoryItemLookUpEdit lookUpEdit1 = new RepositoryItemLookUpEdit();
		private GeneralPurpose formFunctions = new GeneralPurpose();
		private ArrayList arlList17 = new ArrayList();
		private RepositoryItemLookUpEdit lookUpEdit2 = new RepositoryItemLookUpEdit();
		private ArrayList arlJob = new ArrayList();
		private RepositoryItemLookUpEdit lookUpEdit3 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit lookUpEdit4 = new RepositoryItemLookUpEdit();
		private ArrayList arlJobCopy = new ArrayList();
		private ArrayList arlList1 = new ArrayList();
		// The two currency combos the load gives the currency list.
		private ComboBox repositoryItemLookUpEdit6 => this.comboBox10;
		private ComboBox repositoryItemLookUpEdit7 => this.comboBox11;
		// The splash the load refreshes from 30 to 100 and disposes (shown by the constructor at 5 and 10).
		private FrmSplash splashForm => this.splash;
		private DbCommand cmdSelect = new System.Data.Odbc.OdbcCommand();
		private ArrayList arlAccTable = new ArrayList();
		private string lookupControl1;
		private string lookupControl2;
		private string lookupControl3;
		private string lookupControl4;
		private string lookupControl5;
		private string lookupControl6;
		// The data sets and the record list the load fills.
		private dsCommon dsSales => this.dsCommon1;
		private dsInventory dsInventory => this.dsInventory1;
		private DataView dvInvoice => this.dataView2;
		private RefreshToolbarText toolbarState;
		private bool isLoaded;
		// The record lookup's box, whose text the lookup and ShowDetails read; the load moves to its number.
		private ButtonEdit txtInvoiceNo => this.buttonEdit1;
		// The panel the load brings to the front after the record is shown.
		private AccPanel pnlCover => this.accPanel;
		// The colours the load keeps: the form's and checkBox1's.
		private System.Drawing.Color formBackColor { get { return this.color1; } set { this.color1 = value; } }
		private System.Drawing.Color checkBoxBackColor { get { return this.color2; } set { this.color2 = value; } }
		// The tab control the load turns and the resize steps hide and show.
		private TabControl tabControl1 => this.tabControl;
		private bool isLoading;
		// The group box, tooltip, header-tax check and report combo the load and LoadLabel use.
		private GroupBox groupBox3 => this.groupBox1;
		private ToolTip toolTip1 => this.toolTip;
		private CheckBox button3 => this.checkBox2;
		private ComboBox button4 => this.comboBox6;
		private TextBox button5 = new TextBox();
		private DbProviderClass dataAccess = new DbProviderClass();
		private DbCommand cmdCustomer = new System.Data.Odbc.OdbcCommand();
		private DetailPopupGrid detailGrid = new DetailPopupGrid();
		private DbCommand cmdCustomerList = new System.Data.Odbc.OdbcCommand();
		// The designed width and height under .Load's names (its LoadLabel's ControlsSizeSave and the
		// SizeChanged's ControlsSizeGet), which .Totals's resize and .Toolbar's close pass as auim, auil.
		private int savedSizes => this.auim;
		private int savedLocations => this.auil;
		// The activation's pending resize.
		private bool resizePending { get => this.aurg; set => this.aurg = value; }
		private ArrayList detailList = new ArrayList();
		// The rate box the load opens for editing with currencies.
		private TextBox txtExchangeRate => this.textBox19;
		private DataView auli => this.dataView2;
		private bool auij;
		private TabControl aukw => this.tabControl;
		private ComboBox aunb => this.comboBox6;
		private ArrayList aujo = new ArrayList();
		private string aujk;
		private GeneralPurpose auhy => this.generalPurpose;
		private DialogResult aujl;
		private ArrayList aujm = new ArrayList();
		private ArrayList aujn = new ArrayList();
		private ButtonEdit auqv => this.buttonEdit1;
		// DataChanged's guard: raised while Escape moves the focus.
		private bool aurd => this.isEscaping;
		private bool auif;
		private bool auib;
		private bool auhz;
		private int auin;
		private bool auic;
		private TextBox aulf => this.textBox1;
		// The error provider.
		private ErrorProvider augw => this.errorProvider;
		private ComboBox aulx => this.comboBox2;
		private DateTimePicker auno => this.dateTimePicker3;
		private bool auid;
		private DataView auhu => this.view;
		// The exchange rate, which starts at 1.
		private double auiv { get { return this.factor; } set { this.factor = value; } }
		private TextBox auqm => this.textBox21;
		private bool auia;
		private GridControl auod => this.gridControl1;
		private double auiq;
		private double auio;
		private double auir;
		private DateTimePicker aunm => this.dateTimePicker1;
		private DateTimePicker auqw => this.dateTimePicker4;
		private string aujj;
		private double auip;
		// Commands of their own, without parameters.
		private DbCommand auhm = new System.Data.Odbc.OdbcCommand();
		private bool auig;
		private TextBox aunl => this.textBox20;
		private System.Drawing.Color auhs => this.color1;
		private DbCommand auhi = new System.Data.Odbc.OdbcCommand();
		private string auiw;
		private bool auih;
		private bool auii;
		// The screen's toolbar state (set by the load) under the name the save and list steps use.
		private RefreshToolbarText auhr => this.toolbarState;
		private DateTimePicker aunn => this.dateTimePicker2;
		private TextBox auqy => this.textBox22;
		private DataRowView auhv;
		private double auis;
		// The line writer's command (seven parameters).
		private DbCommand auhn => this.odbcCommand11;
		private GridView auoe => this.gridView1;
		// The form's design size, which the constructor keeps as formWidth and formHeight.
		private int auim => this.formWidth;
		private int auil => this.formHeight;
		private Popup auhx => this.popup;
		private GridView auph => this.gridView2;
		private PopupDataGridPOSO auhw => this.popupGrid;
		private GridColumn auqp => this.gridColumn29;
		private GridColumn auqq => this.gridColumn30;
		private PictureBox aurb => this.pictureBox1;
		private TextBox aunx = new TextBox();
		private TextBox aunw = new TextBox();
		private TextBox aunv = new TextBox();
		private TextBox aunu = new TextBox();
		private ListBox auni => this.listBox1;
		private DataView aulj => this.dataView3;
		private string auji;
		private DataView auln => this.dataView6;
		private ComboBox aung => this.comboBox8;
		private TextBox aulq => this.textBox2;
		private bool auie;
		private Button aunj => this.button1;
		private System.Drawing.Color auht => this.color2;
		private double auiu;
		private dsInventory aulm => this.dsInventory1;
		private CheckBox aulo => this.checkBox2;
		// .DetailDisplay's DisplayDetail fills one key of both auhd and auhe and reads the lines on ConnectionStd:
		// odbcCommand1 and odbcCommand2, the first two commands InitializeCommands sets up, each with
		// text and one parameter of the same id (a text of 15).
		private DbCommand auhd => this.odbcCommand1;
		private DbCommand auhe => this.odbcCommand2;
		private CheckBox auqi => this.checkBox3;
		private double auit;
		private string aure;
		private XtraReport augy;
		private DataSet auns => this.dsInventoryR1;
		private DataView auna => this.dataView7;
		private ArrayList auke = new ArrayList();
		private DataView aulh => this.dataView1;
		private ArrayList aujp = new ArrayList();
		private ArrayList aujx = new ArrayList();
		private DataView aunr => this.dataView9;
		private ArrayList auka = new ArrayList();
		private ArrayList aukg = new ArrayList();
		private DataView aunt => this.dataView10;
		private bool aurf;
		private ComboBox aura => this.comboBox10;
		private ComboBox aurc => this.comboBox11;
		private TextBox aune => this.textBox19;
		private TextBox ault => this.textBox5;
		private TextBox aulv => this.textBox7;
		private TextBox aulw => this.textBox8;
		private TextBox aumg => this.textBox16;
		private TextBox aumh => this.textBox17;
		private DbDataReader auhp;
		// The text fields of the record's ids and account ids.
		private string auix { get { return this.text2; } set { this.text2 = value; } }
		private string auiz { get { return this.text4; } set { this.text4 = value; } }
		private string aujc { get { return this.text7; } set { this.text7 = value; } }
		private string auja { get { return this.text5; } set { this.text5 = value; } }
		private string aujd { get { return this.text8; } set { this.text8 = value; } }
		private ComboBox aumj => this.comboBox5;
		private string auiy { get { return this.text3; } set { this.text3 = value; } }
		private string aujb { get { return this.text6; } set { this.text6 = value; } }
		private string aujg { get { return this.text11; } set { this.text11 = value; } }
		private string aujh { get { return this.text12; } set { this.text12 = value; } }
		private string auje { get { return this.text9; } set { this.text9 = value; } }
		private string aujf { get { return this.text10; } set { this.text10 = value; } }
		// .Totals's AddMiscellaneous (auty) reads the balance row through auhh and writes it through auhj,
		// giving both their text and their parameters: the commands InitializeCommands leaves without
		// text, odbcCommand5 (a connection only) and odbcCommand7 (whose six parameters there give way
		// to the update's own; "its CommandText has to be set elsewhere before it runs").
		private OdbcCommand auhh => this.odbcCommand5;
		private OdbcCommand auhj => this.odbcCommand7;
		// .Totals's ShowLastNumbers reads a list of numbers through auho on ConnectionStd and fills no
		// parameter: odbcCommand12, the last command InitializeCommands sets up, whose one parameter
		// (a date a year back) it fills itself.
		private DbCommand auho => this.odbcCommand12;
		private ToolStripMenuItem auqt => this.toolStripMenuItem1;
		private ToolStripMenuItem auqu => this.toolStripMenuItem2;
		private bool aurg;
		// The Enter handler's forced layout reset, which starts true.
		private bool auik => this.flag12;
		private ComboBox aula => this.comboBox1;
		private ComboBox auly => this.comboBox3;
		private ComboBox auql => this.comboBox9;
		private ComboBox aunf => this.comboBox7;
		private ComboBox aumi => this.comboBox4;
		private GridColumn auoh => this.gridColumn3;
		private GridHitInfo aurh;
		private Label aulb => this.label1;
		// The record list's commands (edit and list).
		private DbCommand auhb => this.cmdCustomer;
		private DbCommand auhc => this.cmdCustomerList;
	}
}
