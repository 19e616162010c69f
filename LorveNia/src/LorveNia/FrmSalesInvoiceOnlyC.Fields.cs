// Fields of FrmSalesInvoiceOnlyC that its pieces use and no piece declares (its designer piece declares none).
// Types follow from each name's creation in InitializeComponent or from its uses; names the
// designer does not create are created here.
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
		// The short-named controls, views and data sets are the first piece's members at the same place
		// in its member order (type checked at each step): auhu view, auhw popupGrid (its ee, eh, eg, ek),
		// auhx popup, auhy generalPurpose; aukw tabControl (Escape's tab), aula comboBox1, aulb label1 (the
		// number caption 48654, as .Load sets it), aulf textBox1; aulh..aulj, auln dataView1..3, dataView6
		// around aulm dsInventory1 (dataView2 and dataView3, whose positions the constructor follows, are
		// the record list and the customer list); aulo checkBox2. The eleven boxes .Totals's Enter step
		// deselects (aula, aulx, auly, aumi, aumj, aunb, aunf, aung, auql, aura, aurc) are comboBox1..11 in
		// order; between them one group box has no short name (the text boxes aulq..aulw are textBox2..8,
		// aumg, aumh textBox16, 17; a text box in a group box's place would make aulq or aumg a group box).
		// aumj comboBox5 (.Load gives it the accounts), auna..aunb dataView7, comboBox6, aune textBox19,
		// aunf, aung comboBox7, 8, auni listBox1, aunj button1, aunl textBox20, aunm..auno
		// dateTimePicker1..3, aunr..aunt dataView9, dsInventoryR1, dataView10. auod, auoe gridControl1,
		// gridView1, auoh its gridColumn3, auph gridView2; auqi checkBox3, auql comboBox9, auqm textBox21;
		// back from auqv buttonEdit1: auqp, auqq gridColumn29, 30, auqt, auqu toolStripMenuItem1, 2 (the
		// last-number and missing-number lists take their text as title); auqw dateTimePicker4, auqy
		// textBox22, aura comboBox10, aurb pictureBox1, aurc comboBox11. Not joined: aunu..aunx, the total
		// boxes, fall on label24..28, which .Load gives captions: order and type disagree there.
		// The main popup of the list is the one the constructor builds.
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
		// The two boxes the load gives the currency list (29784, the list FrmSalesInvoiceOnly's load gives
		// its currency combo aqwn): the first piece's two currency combos, comboBox10 and comboBox11
		// (aura, aurc, whose changes .Currency takes through ApplyCurrency), in their order.
		private ComboBox repositoryItemLookUpEdit6 => this.comboBox10;
		private ComboBox repositoryItemLookUpEdit7 => this.comboBox11;
		// The splash the load refreshes from 30 to 100 and disposes: the constructor's splash (shown
		// there at 5 and 10), as FrmSalesInvoiceOnly's load refreshes and disposes aqkq in the same places.
		private FrmSplash splashForm => this.splash;
		private DbCommand cmdSelect = new System.Data.Odbc.OdbcCommand();
		private ArrayList arlAccTable = new ArrayList();
		private string lookupControl1;
		private string lookupControl2;
		private string lookupControl3;
		private string lookupControl4;
		private string lookupControl5;
		private string lookupControl6;
		// The load (.Load) fills the tax, last-price, item and customer tables into the data sets the steps
		// read: the first piece has one dsCommon (dsCommon1) and one dsInventory (dsInventory1, aulm), and
		// the invoice view whose count the load checks before it moves to a record (ShowInvoice) is
		// the record list the move uses (auli, dataView2).
		private dsCommon dsSales => this.dsCommon1;
		private dsInventory dsInventory => this.dsInventory1;
		private DataView dvInvoice => this.dataView2;
		private RefreshToolbarText toolbarState;
		private bool isLoaded;
		// The number the load moves to when there are records (ShowInvoice) is the record lookup's box,
		// buttonEdit1 (auqv), whose text the lookup (ReceiveData) and ShowDetails read, as
		// FrmSalesInvoiceOnly's load moves to its lookup box's text (navigateTo(aqwh.Text)).
		private ButtonEdit txtInvoiceNo => this.buttonEdit1;
		// The panel the load brings to the front after the record is shown: the first piece's accPanel
		// (its only AccPanel), as FrmSalesInvoiceOnly's load brings PnlTop (aqpc) to the front there.
		private AccPanel pnlCover => this.accPanel;
		// The colours the load keeps (.Load: the form's and checkBox1's BackColor) are the first piece's
		// color1 and color2, which the toolbar step (auhs, .Toolbar) and a check box's Leave (auht, .DetailDisplay) put
		// back: in the member order color1, color2 are auhs, auht.
		private System.Drawing.Color formBackColor { get { return this.color1; } set { this.color1 = value; } }
		private System.Drawing.Color checkBoxBackColor { get { return this.color2; } set { this.color2 = value; } }
		// The load's tab control (.Load turns its pages, and Activated shows it again) is the first piece's
		// tabControl, aukw, which the resize steps hide and show (.Totals's Enter, ResizeBegin, unShade).
		private TabControl tabControl1 => this.tabControl;
		private bool isLoading;
		// The load's and LoadLabel's names, by FrmSalesInvoiceOnly's same lines (colour, caption 32504,
		// tooltips 48878, 32494, 48864 on aqps, aqpt, aqrf): groupBox3 is the group box no other name
		// takes (groupBox1; the load colours the three, as the twin's groupBox2, GrpAddress, groupBox4),
		// toolTip1 the first piece's only ToolTip, button3 the header-tax check (aulo, which .DetailDisplay's totals
		// read where the twin's read aqps), button4 the report combo (aunb, the twin's CbPrintForm).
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
		// The activation's pending resize: aurg, the flag the size step (FrmInvoice_ResizeEnd) tests and clears, as
		// FrmSalesInvoiceOnly's ResizeEnd tests aqwt, its size step's flag (FrmSalesInvoiceOnly.Designer.cs:410-414).
		private bool resizePending { get => this.aurg; set => this.aurg = value; }
		private ArrayList detailList = new ArrayList();
		// The rate box the load opens for editing with currencies: aune (textBox19), which .Currency's
		// ApplyCurrency fills and refreshes as FrmSalesInvoiceOnly's ComboEntryA does ETExcRate (aqri),
		// the box its load opens in the same place.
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
		// DataChanged's guard: the first piece's isEscaping, which ProcessCmdKey raises while Escape
		// moves the focus (in the member order comboBox10, pictureBox1, comboBox11, isEscaping are
		// aura, aurb, aurc, aurd).
		private bool aurd => this.isEscaping;
		private bool auif;
		private bool auib;
		private bool auhz;
		private int auin;
		private bool auic;
		private TextBox aulf => this.textBox1;
		// The first piece's errorProvider, the class's only one.
		private ErrorProvider augw => this.errorProvider;
		private ComboBox aulx => this.comboBox2;
		private DateTimePicker auno => this.dateTimePicker3;
		private bool auid;
		private DataView auhu => this.view;
		// The short names follow the first piece's member order: flag1..flag12 are auhz..auik,
		// formHeight, formWidth, index auil..auin, amount1..7 auio..auiu, factor auiv, text1 auiw.
		// The exchange rate auiv is the first piece's factor, which starts at 1.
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
		// auhm (.Toolbar's InsertDocMaster, 23 named values) and auhi (.Totals's ledger rows, 12) match no list
		// InitializeCommands sets up (odbcCommand8 has 26, odbcCommand9 nine). The member order
		// would make them odbcCommand10 and odbcCommand6, whose parameters GeneralPurpose's
		// SetInsertCommand adds for a file whose name is hidden; none of its plain files has 23
		// parameters or these names. They stay their own commands, without parameters.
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
		// .Toolbar's line writer (UpdateItemText) fills auhn's seven parameters: the employee, Posted, the
		// document number, the type "t", TotalPrice, Amt and the time stamp. odbcCommand11 is the one
		// command InitializeCommands gives seven: the employee (the id odbcCommand7's first takes, which
		// auhj fills with the employee too), a one-character text, a bit, a text, a double, the time
		// stamp (odbcCommand7's id again) and an int; by the member order too (auhn is odbcCommand11).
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
		// text2..text12 of the first piece (text1 is auiw, text13..15 auji..aujk, dialogResult aujl;
		// the account ids text6, 7, 8, 10, 12 start empty as their pairs' second ids do).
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
		// giving both their text: the commands InitializeCommands leaves without text, odbcCommand5
		// (a connection only; auhh gets its parameters there too) and odbcCommand7 (its six
		// parameters, the employee, the period, two amounts, the time stamp and the int key, in the
		// order auhj's six are filled; "its CommandText has to be set elsewhere before it runs").
		private OdbcCommand auhh => this.odbcCommand5;
		private DbCommand auhj => this.odbcCommand7;
		// .Totals's ShowLastNumbers reads a list of numbers through auho on ConnectionStd and fills no
		// parameter: odbcCommand12, the last command InitializeCommands sets up, whose one parameter
		// (a date a year back) it fills itself.
		private DbCommand auho => this.odbcCommand12;
		private ToolStripMenuItem auqt => this.toolStripMenuItem1;
		private ToolStripMenuItem auqu => this.toolStripMenuItem2;
		private bool aurg;
		// The Enter handler's forced layout reset: the first piece's flag12, which starts true.
		private bool auik => this.flag12;
		private ComboBox aula => this.comboBox1;
		private ComboBox auly => this.comboBox3;
		private ComboBox auql => this.comboBox9;
		private ComboBox aunf => this.comboBox7;
		private ComboBox aumi => this.comboBox4;
		private GridColumn auoh => this.gridColumn3;
		private GridHitInfo aurh;
		private Label aulb => this.label1;
		// .Lookup's ListBoxLoad reads the record list through auhb (edit) or auhc on ConnectionDb and fills
		// no parameter: the Load's generic commands on ConnectionDb, created after cmdSelect in this
		// order and given their text without parameters by InitializeCommands. In the short names'
		// order auha..auhc (the Load's three, the first piece's dbCommand1..3) come just before
		// auhd..auho (odbcCommand1..12) and auhp (the reader).
		private DbCommand auhb => this.cmdCustomer;
		private DbCommand auhc => this.cmdCustomerList;
	}
}
