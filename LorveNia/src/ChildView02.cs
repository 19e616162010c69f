/*
 * Builds a Windows Forms child window on BaseForm that owns many ODBC commands, data views,
 * DevExpress grid columns and scratch fields. The constructor shows a splash screen and moves its
 * progress to 5 and then 10 while controls are created. It may mirror the layout right to left,
 * applies MainForm's amount and quantity display formats to grid columns, and attaches
 * position-change handlers to three binding managers. The dvMain handler keeps currentPosition in
 * step with that view's current row. Escape on the first tab moves focus to comboBox1 while
 * isEscapePressed is raised. Disposal hides and detaches the form, then releases its streams,
 * formatter and component container.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;

public partial class ChildView02 : BaseForm
{
	/// <summary>
	/// Each command is built empty when the form instance is created, so every instance has its own
	/// set; as with any OdbcCommand, its text and connection must be set before it is executed.
	/// </summary>
	OdbcCommand ICmdInvIns = new OdbcCommand();
	OdbcCommand ICmdInvDel = new OdbcCommand();	
	OdbcCommand ICmdInvSel = new OdbcCommand();	
	OdbcCommand ICmdInvUpd = new OdbcCommand();
	OdbcCommand ICmdInvITew = new OdbcCommand();
	OdbcCommand ICmdInvIIn = new OdbcCommand();
	OdbcCommand ICmdInvEwb=new OdbcCommand();
	OdbcCommand ICmdInvIex = new OdbcCommand();	
	OdbcCommand ICmdInvEIn = new OdbcCommand();
	OdbcCommand ICmdInvEIns = new OdbcCommand();
	OdbcCommand ICmdInvIns2 = new OdbcCommand();
	OdbcCommand ICmdInvDel2 = new OdbcCommand();	
	OdbcCommand ICmdInvSel2 = new OdbcCommand();	
	OdbcCommand ICmdInvUpd2 = new OdbcCommand();
	OdbcCommand ICmdInvIIn2 = new OdbcCommand();
	OdbcCommand ICmdInvEwb2=new OdbcCommand();
	OdbcCommand ICmdInvIex2 = new OdbcCommand();	
	OdbcCommand ICmdInvEIn2 = new OdbcCommand();
	OdbcCommand ICmdInvEIns2 = new OdbcCommand();
	OdbcCommand ICmdInvDelm = new OdbcCommand();	
	OdbcCommand ICmdInvDelm2 = new OdbcCommand();
	OdbcCommand ICmdInvSqr = new OdbcCommand();
	OdbcCommand ICmdTODSel = new OdbcCommand();
	OdbcCommand ICmdExtra1 = new OdbcCommand();
	OdbcCommand ICmdExtra2 = new OdbcCommand();
	OdbcCommand ICmdExtra3 = new OdbcCommand();
	OdbcCommand ICmdExtra4 = new OdbcCommand();
	ToolTip ttToolTip = new System.Windows.Forms.ToolTip();
	
	private ErrorProvider ePrv = new ErrorProvider();
	/// <summary>
	/// Owned by this form instance: Dispose releases it together with the two memory streams.
	/// </summary>
	AmountFormatter sqlCon=new AmountFormatter ();
	bool BolGAddItem=true;
	/// <summary>
	/// Created, shown and advanced by the constructor before and during control creation.
	/// </summary>
	private LorveNia.FrmSplash progressSplash;
	private DevExpress.XtraReports.UI.XtraReport Rptv14;
	private OdbcDataReader drinvprn;
	MenuCommands.ViewMode sCf;
	Color orgColor1, orgColor2;
	private System.Data.DataView dvMain;
	private System.Data.DataRowView drvCurrent;
	private bool stateFlag1;
	private bool stateFlag2;
	private bool stateFlag3;
	private bool stateFlag4;
	private bool stateFlag5;
	private bool stateFlag6;
	private bool stateFlag7;
	private bool stateFlag8;
	private bool stateFlag9;
	private bool stateFlag10;
	private bool stateFlag11;
	private bool stateFlag12;
	private bool stateFlag13;
	private bool stateFlag14;
	/// <summary>
	/// Both sizes are recorded once, after InitializeComponent and InitializeSettings, so they hold
	/// the size as laid out rather than any size the user later gives the form.
	/// </summary>
	private int formHeight;
	private int formWidth;
	private int intValue1;
	/// <summary>
	/// Mirrors BindingContext[dvMain].Position, but only from the first PositionChanged after
	/// construction; until then it keeps the int default of 0. A currency manager over an empty
	/// list reports -1, which this field would then copy.
	/// </summary>
	private int currentPosition;
	private int intValue2;
	private int intValue3;
	private double dblValue1;
	private double dblValue2;
	private double dblValue3;
	private double dblValue4;
	private double dblValue5;
	private double dblValue6;
	private double dblValue7;
	private double dblValue8;
	private string strValue1;
	private string strValue2;
	private string strValue3;
	private string strValue4;
	private string strValue5;
	private string strValue6;
	private string strValue7;
	private string strValue8;
	private string strValue9;
	private string strValue10;
	private string strValue11;
	private string strValue12;
	/// <summary>
	/// These three start as empty strings while the other string fields start as null, so reads of
	/// these three need no null check.
	/// </summary>
	private string strValue13 = "";
	private string strValue14 = "";
	private string strValue15 = "";
	private DialogResult dialogResult;
	/// <summary>
	/// ArrayList stores items as object, so values read back from these lists must be cast to their
	/// real type.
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
	private HelpProvider helpProvider;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.TabPage tabPage2;
	private SectionPanel panel1;
	private System.Windows.Forms.ComboBox comboBox1;
	private System.Windows.Forms.ComboBox comboBox2;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.CheckBox checkBox1;
	
	LorveNia.dsCommon dsCommon1;
	private System.Data.DataView dvBillType;
	private System.Data.DataView dvTaxGroup;
	private System.Data.DataView dvDiscountType;
	private System.Data.DataView dvDiscountTypeN;
	private System.Data.DataView dvUnitMod;
	LorveNia.dsInventory dsInventory1;
	private System.Data.DataView dvItemType;
	private System.Windows.Forms.CheckBox checkBox2;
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
	private Label lblSLO2Tf;
	private Label label26;
	private Label lblSFD2Df;
	private Label label28;
	private Label label29;
	private Label label30;
	private DateTimePicker dateTimePicker1;
	private System.Data.DataView dataView1;
	private Label label31;
	private ComboBox comboBox10;
	private TextBox textBox25;
	private CheckBox checkBox5;
	private ComboBox comboBox3;
	private TextBox textBox26;
	private Label label32;
	private ComboBox comboBox11;
	private Label label5;
	private System.Data.DataView drarpt;
	private System.Data.DataView dvVform;
	private Button button4;
	private DateTimePicker dateTimePicker6;
	private Label label40;
	private System.Data.DataView gdata1;
	private Label label3;
	private TextBox textBox27;
	private TabPage tabPage3;
	private Label label33;
	private Label lblSString16;
	private Button button2;
	private System.Data.DataView dataView2;
	private Label datechange;
	private DateTimePicker dateTimePicker2;
	private DateTimePicker dateTimePicker8;
	private DateTimePicker dateTimePicker9;
	private LorveNia.dsAccount dsAccount1;
	private System.Data.DataView dvSalesMan;
	private TextBox textBox20;
	private DateTimePicker dateTimePicker3;
	private Label label36;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
	private DevExpress.XtraGrid.GridControl TransactionGrid;
	private DevExpress.XtraGrid.Views.Grid.GridView TransactionView;
	private DevExpress.XtraGrid.Views.Grid.GridView transactiontransit;
	private DevExpress.XtraGrid.Columns.GridColumn TransColDocNo;
	private DevExpress.XtraGrid.Columns.GridColumn transitcolTxtRef;
	private DevExpress.XtraGrid.Columns.GridColumn transitcoldate;
	private DevExpress.XtraGrid.Columns.GridColumn transitcolCode1;
	private DevExpress.XtraGrid.Columns.GridColumn transitcolCode2;
	private DevExpress.XtraGrid.Columns.GridColumn transitcolArea;
	private DevExpress.XtraGrid.Columns.GridColumn TransColTxtRef;
	private DevExpress.XtraGrid.Columns.GridColumn TransColDate;
	private DevExpress.XtraGrid.Columns.GridColumn TransColCode1;
	private DevExpress.XtraGrid.Columns.GridColumn TransColCode2;
	private DevExpress.XtraGrid.Columns.GridColumn TransColArea;
	private DevExpress.XtraGrid.Columns.GridColumn transitTxtRef;
	private DevExpress.XtraGrid.Columns.GridColumn transitcolDisnum;
	private DevExpress.XtraGrid.Columns.GridColumn TransColExtra;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TransColTxtRefRep;
	private Label label15;
	private Label label14;
	private Label label13;
	private Label label12;
	private Label label11;
	private Label label10;
	private Label label9;
	private Label label8;
	private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
	private DevExpress.XtraTab.XtraTabPage GrditemTabPage;
	private DevExpress.XtraGrid.GridControl ItemGrid;
	private DevExpress.XtraGrid.Views.Grid.GridView ItemView;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColCode;
	private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ItemColCodeRep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColBarcode;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColBarcodeRep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDesc;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColdescrep;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn106;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColUnitRep;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn104;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit gridColumn104Rep;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn105;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn107;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColUnit2Rep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDiscountText;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColDiscountTextRep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDiscount3;
	private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ItemColDiscount3Rep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDiscount2;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ItemColDiscount2Rep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDiscount1;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColDiscount1Rep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDiscAmount;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColDiscAmountRep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDocDate;
	private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ItemColDocdateRep;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColDisrep;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ItemColDisRepTxt;
	private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
	private DevExpress.XtraGrid.GridControl TransitionGrid;
	private DevExpress.XtraGrid.Views.Grid.GridView TranView;
	private DevExpress.XtraGrid.Columns.GridColumn TranColCode;
	private DevExpress.XtraGrid.Columns.GridColumn TranColBarcode;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TransColBarcoderep;
	private DevExpress.XtraGrid.Columns.GridColumn tranColDesc;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TransColdescrep;
	private DevExpress.XtraGrid.Columns.GridColumn TranColUnit;
	private DevExpress.XtraGrid.Columns.GridColumn TransStore;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TransStoreRep;
	private DevExpress.XtraGrid.Columns.GridColumn TranColQty;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TransColQtyRep;
	private DevExpress.XtraGrid.Columns.GridColumn transitchkdate;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit transitChkDateRep;
	private DevExpress.XtraGrid.Columns.GridColumn TranColPrice;
	private DevExpress.XtraGrid.Columns.GridColumn TranColValue;
	private DevExpress.XtraGrid.Columns.GridColumn TranColExtra1;
	private DevExpress.XtraGrid.Columns.GridColumn TranColExtra2;
	private DevExpress.XtraGrid.Columns.GridColumn TransColLocation;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TransColLocationRep;
	private DevExpress.XtraGrid.Columns.GridColumn TransColProject;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TransProjectRepLook;
	private DevExpress.XtraGrid.Columns.GridColumn transitStatus;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit transitStatusRep;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
	private ContextMenuStrip mnSViewProp;
	private ToolStripMenuItem mnPVdoit;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
	private ToolStripMenuItem MNToolStripMenuItem;
	private CheckBox checkBoxClose;
	private ComboBox comboBox8;
	private CheckBox checkBox3;
	private DevExpress.XtraGrid.Columns.GridColumn ItemColExtra;
	private System.Data.DataView dvLookup;
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Raised only for the duration of the comboBox1.Select call in ProcessCmdKey. Any event raised
	/// synchronously while focus moves there sees true; at every other time it is false.
	/// </summary>
	private bool isEscapePressed;
	private bool pFormOk;
	private string strValue16;
	private MemoryStream memoryStream1 = new MemoryStream();
	private MemoryStream memoryStream2 = new MemoryStream();
	/// <summary>
	/// Field initializers run before the constructor body, so this time is taken before the splash
	/// screen appears.
	/// </summary>
	private DateTime startTime = DateTime.Now;

	public ChildView02()
	{
		// The splash is shown and DoEvents lets pending messages run so it can paint before
		// InitializeComponent occupies the UI thread.
		progressSplash = new LorveNia.FrmSplash();
		progressSplash.Show();
		Application.DoEvents();
		// ProgressValue is set on the LorveNia.FrmSplash type, not on this instance. Refresh is then
		// called on the instance to repaint with the new value.
		LorveNia.FrmSplash.piProgress = 5;
		progressSplash.Refresh();

		// Must come before every line below that touches a designer field such as tabControl1,
		// dvMain or the grid columns. Those fields have no initializer, so they are null until
		// this call assigns them, and an earlier access would throw NullReferenceException.
		InitializeComponent();

		// RightToLeftLayout mirrors a form or tab control only when its RightToLeft property is
		// Yes. It is therefore set on both the form and tabControl1, since the tab control's
		// layout is controlled separately.
		if (MainForm.UseCache)
		{
			RightToLeftLayout = true;
			tabControl1.RightToLeftLayout = true;
		}
		// BackColor is assigned after InitializeSettings, so MainForm.ControlDarkColor wins over
		// any back color set during the earlier steps.
		InitializeSettings();
		this.BackColor = MainForm.ControlDarkColor;
		formWidth = this.Width;
		formHeight = this.Height;
		LorveNia.FrmSplash.piProgress = 10;
		progressSplash.Refresh();
		// Columns that show money values get MainForm.AmountFormat and columns that show counts
		// get MainForm.QuantityFormat. Five columns take the amount format and four take the
		// quantity format across this block and the lines below.
		TransColArea.DisplayFormat.FormatString = MainForm.AmountFormat;
		helpProvider.HelpNamespace = MainForm.HelpFilePath;
		// Indexing BindingContext with a view returns that view's binding manager for this form
		// and creates it on first access. The handler therefore fires when the current row changes
		// through this form's bindings, not through another form's.
		this.BindingContext[dvTaxGroup].PositionChanged += new EventHandler(dvTaxGroup_PositionChanged);
		this.BindingContext[dvDiscountType].PositionChanged += new EventHandler(dvDiscountType_PositionChanged);
		ItemColDesc.DisplayFormat.FormatString = MainForm.AmountFormat;
		gridColumn104.DisplayFormat.FormatString = MainForm.QuantityFormat;
		transitStatus.DisplayFormat.FormatString = MainForm.QuantityFormat;
		gridColumn106.DisplayFormat.FormatString = MainForm.AmountFormat;
		TranColPrice.DisplayFormat.FormatString = MainForm.AmountFormat;
		TranColValue.DisplayFormat.FormatString = MainForm.AmountFormat;
		transitTxtRef.DisplayFormat.FormatString = MainForm.QuantityFormat;
		transitcolDisnum.DisplayFormat.FormatString = MainForm.QuantityFormat;
		// Attached last, after the other setup, so position changes made while the form is being
		// built do not reach currentPosition.
		this.BindingContext[dvMain].PositionChanged += new EventHandler(dvMain_PositionChanged);
	}

	/// <summary>
	/// Copies the manager's position instead of tracking rows itself. For example, moving from the
	/// third row to the first sets currentPosition from 2 to 0.
	/// </summary>
	private void dvMain_PositionChanged(object sender, EventArgs e)
	{
		currentPosition = this.BindingContext[dvMain].Position;
	}

	/// <summary>
	/// Only Escape while the first tab (index 0) is selected gets extra handling; other keys, and
	/// Escape on other tabs, go straight to the base implementation.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (keyData == Keys.Escape && tabControl1.SelectedIndex == 0)
		{
			// The flag is set just before the focus change and cleared right after it. Code that
			// reacts to focus entering comboBox1 can then tell an Escape-driven move from a click
			// or Tab.
			isEscapePressed = true;
			comboBox1.Select();
			isEscapePressed = false;
		}
		// The key is not marked as handled here: the base implementation still receives Escape
		// after the focus move, and its result is what this method returns.
		return base.ProcessCmdKey(ref msg, keyData);
	}

	/// <summary>
	/// With disposing true, managed resources are released. With false, only the base class runs,
	/// because the streams, formatter and container are managed objects.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The form is hidden and detached from its parent before its resources are released,
			// on this path only, never from the finalizer.
			this.Hide();
			this.Parent = null;
			// These are the form's own memory streams, created with the form and released here
			// once; nothing later in this method reads them.
			memoryStream1.Dispose();
			memoryStream2.Dispose();
			sqlCon.Dispose();
			// components has no initializer, so it stays null unless something assigns a
			// container; the check avoids a NullReferenceException in that case.
			if (components != null)
			{
				components.Dispose();
			}
		}
		// Called for both values of disposing, and after the form's own members, so the base class
		// releases its resources last.
		base.Dispose(disposing);
	}
}
