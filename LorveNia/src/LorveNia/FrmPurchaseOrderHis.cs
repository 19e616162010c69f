/*
 * Builds a Windows Forms child window, derived from MDIForm, whose constructor shows a splash
 * screen and updates its progress while the designer controls and item setup are created. It then
 * applies number formats, date formats, a colour and a help file taken from static members of
 * FrmMain. Most of the declared state is controls, data views, database command objects and lookup
 * lists that are filled and read outside the constructor, and only a few fields get values where
 * they are declared. The constructor's order matters: controls have to exist before their size,
 * formats and help settings are read or set. The two PositionChanged subscriptions come last,
 * after all of that setup has run.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraTab;
    using SpreadsheetGear.Windows.Forms;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrderHis : MDIForm
    {
        private DbProviderClass MyProvider = new DbProviderClass();
        /// <summary>
        /// The two ODBC commands are created empty, with no command text or connection, whereas the
        /// DbCommand fields below have no initializer and stay null until something assigns them.
        /// </summary>
        private OdbcCommand BlankCommand = new OdbcCommand();
        private OdbcCommand MyCommand = new OdbcCommand();
        private FrmSplash MyFrmSplash;
        private ToolTip MyToolTip = new ToolTip();
        private DbCommand MySQLCommand;
        private DbCommand SQLCommand;
        private DbCommand MySQLCommand1;
        private DbCommand MySQLCommand2;
        private DbCommand MySQLCommand3;
        private DbCommand MySQLCommand4;
        private DbCommand MySQLCommand5;
        private DbCommand MySQLCommand6;
        /// <summary>
        /// Starts as an empty table with no columns or rows.
        /// </summary>
        private DataTable MyDataTable = new DataTable();
        private XtraReport MyReport;
        private LorveNiaEnum.RefreshToolbarText mbRefreshToolbarText;
        private Color mLightRed;
        private Color mLightYellow;
        private DataView MyDataView;
        private DataRowView MyRow;
        private GeneralPurpose MyGeneralPurpose = new GeneralPurpose();
        /// <summary>
        /// All of these flags default to false except mbFirstLoad, which is the only one set to
        /// true at declaration.
        /// </summary>
        private bool mbLoaded;
        private bool mbCancel;
        private bool mbNew;
        private bool mbMatch;
        private bool mbSaveSuccess;
        private bool mbDelete;
        private bool mbSelectDescBox;
        private bool mbNoDupesNTax;
        private bool mbFirstLoad = true;
        private int giGridRows;
        private int miOriginalWidth;
        private int miOriginalHeight;
        /// <summary>
        /// miXRate starts at 1 instead of the default 0, so multiplying by it before it is
        /// reassigned leaves an amount unchanged, for example 250 * 1 = 250. The multiplier and the
        /// three running totals below start at 0.
        /// </summary>
        private double miXRate = 1d;
        private double miXMultiplier;
        private double miTotAmount;
        private double miTotPayment;
        private double miTotGST;
        private DialogResult ReturnValue;
        /// <summary>
        /// Every ArrayList here is created empty at declaration, so code can add to one without a
        /// null check. An ArrayList stores object, so values read back need a cast or conversion.
        /// </summary>
        private ArrayList alCustomerCode = new ArrayList();
        private ArrayList alCustomerAbbr = new ArrayList();
        private ArrayList alSalesman = new ArrayList();
        private ArrayList alCurrency = new ArrayList();
        private ArrayList alTerm = new ArrayList();
        private ArrayList alDelMethod = new ArrayList();
        private ArrayList alWarehouse = new ArrayList();
        private ArrayList alContactPerson = new ArrayList();
        private ArrayList alCustomerBranchCode = new ArrayList();
        private ArrayList alCustomerBranch = new ArrayList();
        private ArrayList alWarehouseCode = new ArrayList();
        private ArrayList alWarehouseName = new ArrayList();
        private ArrayList alDN = new ArrayList();
        private ArrayList alItemCode = new ArrayList();
        private ArrayList alItemDescription = new ArrayList();
        private ArrayList alItemUOM = new ArrayList();
        private ArrayList alItemUOM1 = new ArrayList();
        private ArrayList alItemUOM1_PURRate = new ArrayList();
        private ArrayList alItemUOM1_SALESRate = new ArrayList();
        private ArrayList alItemUOM2 = new ArrayList();
        private ArrayList alItemUOM2_PURRate = new ArrayList();
        private ArrayList alItemUOM2_SALESRate = new ArrayList();
        private ArrayList alItemUOM3 = new ArrayList();
        private ArrayList alItemUOM3_PURRate = new ArrayList();
        private ArrayList alItemUOM3_SALESRate = new ArrayList();
        private ArrayList alTaxPerc = new ArrayList();
        private ArrayList alTaxRate = new ArrayList();
        private ArrayList alCMY = new ArrayList();
        /// <summary>
        /// Like the other DataView and dataset fields in this class, this has no initializer and is
        /// null until something assigns it.
        /// </summary>
        private DataView viewPO;
        private string mszQueryName;
        private DataView MyDataView1;
        private DataView MyDataView2;
        private DataView MyDataView3;
        private DataView MyDataView4;
        private DataView MyDataView5;
        private dsCommon dsCompany;
        private DataView MyDataView6;
        private DataView MyDataView7;
        private dsInventory ds;
        private DataView MyDataView8;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private DataView viewInv;
        private dsAccount dsAccount;
        /// <summary>
        /// Both streams start empty at position 0 and grow as data is written to them.
        /// </summary>
        private MemoryStream ms = new MemoryStream();
        private MemoryStream ms1 = new MemoryStream();
        private DataView viewAttachment;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox4;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private TextBox textBox17;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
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
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private Label label21;
        private TextBox textBox18;
        private ComboBox comboBox7;
        private TabPage tabPage1;
        private ComboBox comboBox8;
        private Label label22;
        private ListBox listBox1;
        private DateTimePicker dateTimePicker1;
        private Label label23;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private DateTimePicker dateTimePicker5;
        private DateTimePicker dateTimePicker6;
        private Label label24;
        private Label label25;
        private TabPage tabPage2;
        private ComboBox comboBox9;
        private Label label26;
        private dsInventoryR dsInvR;
        private DataView vwPO;
        private DataView vwPODetail;
        private HelpProvider helpProvider1;
        private TabControl MyTabControl;
        private TabPage PageCustomerList;
        private TabPage PageCustomerInfo;
        private AccPanel accPanel1;
        private ComboBox cbCustomerCode;
        private ComboBox CBCustomerName;
        private Label label3;
        private Label label1;
        private Label label2;
        private Label label10;
        private Label label4;
        private SplitContainerControl splitContainerControl1;
        private GridControl gridControl1;
        private GridView MyGridView1;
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
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private TabPage tabPage3;
        private WorkbookView workbookView1;
        private FormulaBar formulaBar1;
        private AccPanel accPanel2;
        private Button button1;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private GridControl gridControl2;
        private GridView MyGridView2;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private XtraTabPage xtraTabPage2;
        private GridControl gridControl3;
        private GridView MyGridView3;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private GridColumn gridColumn38;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private GridControl gridControl4;
        private GridView MyGridView4;
        private GridColumn gridColumn39;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private GridColumn gridColumn40;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridColumn gridColumn41;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn gridColumn42;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private GridColumn gridColumn43;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private GridColumn gridColumn44;
        private RepositoryItemTextEdit TextAmount;
        private GridColumn gridColumn45;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private GridColumn gridColumn46;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private GridColumn gridColumn47;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private GridColumn gridColumn48;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private GridColumn gridColumn49;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private GridColumn gridColumn50;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private GridColumn gridColumn51;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumn52;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn53;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private Button button2;
        private Button button3;
        private Button button4;
        private GridColumn gridColumn54;
        private GridColumn gridColumn55;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// Defaults to false until something sets it.
        /// </summary>
        private bool QueryOK;
        private SplitContainerControl splitContainerControl2;
        private SplitContainerControl splitContainerControl3;
        private GridColumn Loginname;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private GridColumn gridColumn56;
        private GridColumn gridColumn57;
        private GridColumn gridColumn58;
        private PictureBox PictureBox1;
        private GridColumn gridColumn59;

        /// <summary>
        /// Shows the splash screen first, then builds the form, and then applies the shared display
        /// settings. Handlers are attached only at the end, so DocumentNo_SelectedIndexChanged and
        /// VendorPosition_Changed cannot be triggered by a position change while the form is still
        /// being built.
        /// </summary>
        public FrmPurchaseOrderHis()
        {
            this.MyFrmSplash = new FrmSplash();
            // Show followed by Application.DoEvents lets the splash window process its pending
            // paint messages. Without that, it could stay blank while the constructor keeps the UI
            // thread busy.
            this.MyFrmSplash.Show();
            Application.DoEvents();
            // Each change to the static progress value is followed by Refresh, so the splash is
            // redrawn at once rather than when the message loop next runs.
            FrmSplash.piProgress = 5;
            this.MyFrmSplash.Refresh();
            // This has to run before any line below that touches a control, a grid column or
            // helpProvider1, because those fields have no initializer and are null until it runs.
            this.InitializeComponent();
            this.InitializeItems();
            this.LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;
            // The size is captured after the controls, items and labels are set up and before any
            // later resizing, giving a baseline of the form's starting width and height.
            this.miOriginalWidth = base.Width;
            this.miOriginalHeight = base.Height;
            // This second step moves the splash from 5 to 10 once the designer setup, item setup
            // and label loading have finished.
            FrmSplash.piProgress = 10;
            this.MyFrmSplash.Refresh();
            // Display formats come from shared FrmMain strings instead of literals, so these
            // columns follow the application-wide setting. Columns 16 and 17 share one number
            // format, column 18 uses a different one, and column 13 uses the date-time format.
            this.gridColumn16.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn18.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.gridColumn17.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn13.DisplayFormat.FormatString = FrmMain.pszDateTime;
            // Points the help provider at the application's shared help file, so help for this
            // form resolves against the same file as the rest of the program.
            this.helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            // Each indexer call returns the binding manager for that view from this form's
            // BindingContext, and PositionChanged fires whenever that manager's current row moves.
            // The handler on MyDataView2 and the handler on MyDataView3 therefore run on
            // navigation through their own views. These subscriptions are made once per form
            // instance, and they rely on both views having been assigned by this point, since
            // neither field has an initializer.
            this.BindingContext[this.MyDataView2].PositionChanged += new EventHandler(this.DocumentNo_SelectedIndexChanged);
            this.BindingContext[this.MyDataView3].PositionChanged += new EventHandler(this.VendorPosition_Changed);
        }
    }
}
