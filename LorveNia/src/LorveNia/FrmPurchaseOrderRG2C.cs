/*
 * Holds part of a Windows Forms MDI child form that uses DevExpress grids and ODBC commands,
 * covering its field set, constructor, Escape key handling and disposal. The constructor shows a
 * splash window, builds the controls, and then applies colours, help, grid number formats and
 * event wiring to them, so every step after InitializeComponent depends on those controls already
 * existing. Row changes in two data views and key presses or double clicks in a pop-up grid are
 * routed to handler methods on this form. The many fields hold state that those handlers share
 * across the form's lifetime.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Filtering;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraTab;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrderRG2C : MDIForm
    {
        /// <summary>
        /// Column name kept as a constant so every use of it refers to the same spelling.
        /// </summary>
        private const string SortIdField = "SortID";
        private FrmSplash splashForm;
        private DbCommand dbCommand1;
        private DbCommand dbCommand2;
        private DbCommand dbCommand3;
        private OdbcDataReader odbcReader;
        private LorveNiaEnum.RefreshToolbarText toolbarTextMode;
        private Color storedColor1;
        private Color storedColor2;
        private DataView dataView1;
        private DataRowView currentRowView;
        private Popup popup;
        private bool stateFlag1;
        private bool stateFlag2;
        private bool stateFlag4;
        private bool stateFlag5;
        private bool stateFlag6;
        private bool stateFlag7;
        private bool stateFlag8;
        private bool stateFlag9;
        private bool stateFlag10;
        private bool stateFlag11;
        /// <summary>
        /// Captured in the constructor after the controls are built, so they hold the form's
        /// designed size rather than any later resized size.
        /// </summary>
        private int originalHeight;
        private int originalWidth;
        private int counter1;
        private int counter2;
        private double amount1;
        private double amount2;
        private double amount3;
        private double amount4;
        private double amount5;
        private double amount6;
        private string textValue1;
        private string textValue2;
        private string textValue3;
        private string textValue4;
        private string textValue5;
        private string textValue10;
        private DialogResult dialogResult;
        private HelpProvider helpProvider1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private AccPanel accPanel1;
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBox1;
        private CheckBox checkBox1;
        private dsCommon dsCommon1;
        private DataView dataView2;
        private DataView dataView3;
        private DataView dataView4;
        private DataView dataView5;
        private DataView dataView6;
        private dsInventory dsInventory1;
        private DataView dataView7;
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
        private DataView dataView8;
        private DataView dataView9;
        private Label label21;
        private TextBox textBox19;
        private CheckBox checkBox2;
        private ComboBox comboBox6;
        private TextBox textBox20;
        private Button button1;
        private ListBox listBox1;
        private Button button2;
        private TextBox textBox21;
        private Label label22;
        private DateTimePicker dateTimePicker3;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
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
        private GridColumn gridColumn14;
        private XtraTabPage xtraTabPage2;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private GridColumn gridColumn27;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private CheckBox checkBox3;
        private GridColumn gridColumn28;
        private TextBox textBox22;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private DataView dataView10;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl2;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private ButtonEdit buttonEdit1;
        private DateTimePicker dateTimePicker4;
        private Label label27;
        private TextBox textBox27;
        private Label label28;
        private ComboBox comboBox7;
        private ComboBox comboBox8;
        private PictureBox pictureBox1;
        private Container components;
        /// <summary>
        /// True only while ProcessCmdKey moves focus to buttonEdit1, so code that runs during that
        /// Select call can tell the focus change came from the Escape key.
        /// </summary>
        private bool isSelectingOnKey;
        private bool stateFlag12;
        private bool stateFlag13;
        private GridHitInfo gridHitInfo;
        /// <summary>
        /// Field initializers run before the constructor body, so these helpers, commands and lists
        /// already exist when InitializeComponent and the rest of the constructor run.
        /// </summary>
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private DbProviderClass dbProvider = new DbProviderClass();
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
        private ToolTip toolTip1 = new ToolTip();
        private PopupDataGridPOSO popupGrid = new PopupDataGridPOSO();
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        /// <summary>
        /// Starts true, while every other stateFlag field starts false by default.
        /// </summary>
        private bool stateFlag3 = true;
        /// <summary>
        /// These text fields start as empty strings, while textValue1 to textValue5 and textValue10
        /// start as null, so code reading them must allow for both.
        /// </summary>
        private string textValue6 = "";
        private string textValue7 = "";
        private string textValue8 = "";
        private string textValue9 = "";
        private string textValue11 = "";
        private string textValue12 = "";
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

        public FrmPurchaseOrderRG2C()
        {
            // The splash form is shown and pumped with Application.DoEvents before the slow
            // control setup, so it is painted while construction is still running.
            this.splashForm = new FrmSplash();
            this.splashForm.Show();
            Application.DoEvents();
            // Progress is set through a static field on FrmSplash and only takes effect on screen
            // after the following Refresh call.
            FrmSplash.piProgress = 5;
            this.splashForm.Refresh();
            // Every later line touches designer-created controls or data views, so this call must
            // come first.
            this.InitializeComponent();
            this.LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;
            // Read after InitializeComponent and LoadLabel have run, so the stored size is the one
            // the form has once its controls and labels are set up.
            this.originalWidth = this.Width;
            this.originalHeight = this.Height;
            FrmSplash.piProgress = 10;
            this.splashForm.Refresh();
            // Pressing F1 on controls registered with helpProvider1 opens this help file.
            this.helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            // Columns 3, 4, 22 and 23 share one format string and column 5 uses another, all taken
            // from FrmMain so grids across the program format numbers the same way.
            this.gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn5.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.gridColumn4.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn22.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn23.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // BindingContext indexed by a data view returns the binding manager for that source,
            // and its PositionChanged event fires when the current row moves. Subscribing here,
            // after InitializeComponent has created the bindings, sends row changes in dataView3
            // and dataView4 to their handlers.
            this.BindingContext[this.dataView3].PositionChanged += new EventHandler(this.dataView3_PositionChanged);
            this.BindingContext[this.dataView4].PositionChanged += new EventHandler(this.dataView4_PositionChanged);
            // popupGrid is wrapped in a Popup host so it can appear as a floating drop-down, and
            // Resizable lets the user drag its size.
            this.popup = new Popup(this.popupGrid);
            this.popup.Resizable = true;
            ((BaseView)this.popupGrid.gridView1).KeyDown += new KeyEventHandler(this.popupGridView_KeyDown);
            ((Control)this.popupGrid.gridControl1).DoubleClick += new EventHandler(this.popupGrid_DoubleClick);
        }

        /// <summary>
        /// Runs before the focused control sees the key, so Escape is caught here even when a child
        /// control has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // The Escape handling applies only while the first page of tabControl1 is
                // selected; on other pages the key passes straight to the base handling.
                int selectedIndex = tabControl1.SelectedIndex;
                if (selectedIndex == 0)
                {
                    // The flag is raised just before Select and cleared right after it, so it is
                    // true only during focus events raised by this call.
                    this.isSelectingOnKey = true;
                    this.buttonEdit1.Select();
                    this.isSelectingOnKey = false;
                }
            }
            // The base result is always returned, so Escape still goes on to the default
            // processing after focus has moved.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Standard Windows Forms disposal: when called from Dispose rather than a finalizer, the
        /// designer's components container is released, then the base form cleans up its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components that need it, so the check
            // avoids a null reference.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
