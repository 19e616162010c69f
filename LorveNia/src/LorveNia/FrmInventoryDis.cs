/*
 * A Windows Forms MDI child that shows a splash screen while it builds its controls, then applies
 * shared settings from FrmMain: help file, back colour, and number formats for the quantity and
 * price grid columns. It declares a set of ODBC commands, data views and grids, and registers
 * position listeners on two data views so the selected row of _dvCommon is kept in selectedIndex.
 * Dispose releases the designer component container before handing off to the base form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.Collections;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    public partial class FrmInventoryDis : MDIForm
    {
        #region Private Variable
        /// <summary>
        /// Shown by the constructor before InitializeComponent, so the user sees progress while the
        /// controls are built.
        /// </summary>
        private FrmSplash MySplash;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        /// <summary>
        ///  Select data commands
        /// </summary>
        private OdbcCommand cmd_SelectCompany = new OdbcCommand();
        private OdbcCommand cmd_SelectProductNo = new OdbcCommand();
        private OdbcCommand cmd_SelectPresentedTo = new OdbcCommand();
        private OdbcCommand cmd_SelectSalesman = new OdbcCommand();
        private OdbcCommand cmd_SelectTeam = new OdbcCommand();
        private OdbcCommand cmd_SelectLocation = new OdbcCommand();
        private OdbcCommand cmd_SelectCustomer = new OdbcCommand();
        private OdbcCommand cmd_SelectProject = new OdbcCommand();
        private OdbcCommand cmd_SelectProduct = new OdbcCommand();
        private OdbcCommand cmd_SelectEventName = new OdbcCommand();
        private OdbcCommand cmd_SelectEventType = new OdbcCommand();
        private OdbcCommand cmd_SelectUser = new OdbcCommand();
        private OdbcCommand cmd_SelectInventory = new OdbcCommand();
        private OdbcCommand cmdSelectSum = new OdbcCommand();
        private OdbcCommand cmdSelectCustomerCategory = new OdbcCommand();
        private OdbcCommand cmd_SelectProductStatus = new OdbcCommand();
        private OdbcCommand cmd_SelectPrintedGift = new OdbcCommand();
        private OdbcCommand cmd_Company_Name = new OdbcCommand();
        private OdbcCommand cmd_SelectBranch = new OdbcCommand();
        private OdbcCommand cmd_SelectFilterYear = new OdbcCommand();
        private OdbcCommand cmd_SelectFilterCustomer = new OdbcCommand();
        private OdbcCommand cmd_SelectInventoryDis = new OdbcCommand();
        private OdbcCommand cmd_SelectCategory = new OdbcCommand();
        private OdbcCommand cmd_SelectUnit = new OdbcCommand();
        private OdbcCommand cmd_SelectWarehouse = new OdbcCommand();
        /// <summary>
        /// Each command here is a new OdbcCommand with no text or connection, as created by its
        /// initializer.
        /// </summary>
        private OdbcCommand cmd_Insert = new OdbcCommand();
        private OdbcCommand cmd_Update = new OdbcCommand();
        private OdbcCommand cmd_Delete = new OdbcCommand();

        private OdbcDataReader dtrGeneralSetting;
        /// <summary>
        /// The constructor assigns a new ToolTip after InitializeComponent, so the instance created
        /// here is replaced before the form is shown.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
        private LorveNiaEnum.RefreshToolbarText _enumState;
        private Color txtBackColor;
        private dsCommon dsCommon;
        private DataRowView drCommon;
        private GeneralPurpose MyGeneralPurpose = new GeneralPurpose();

        /// <summary>
        /// Both flags start false when the form is created.
        /// </summary>
        private bool IsLoad = false;
        private bool bPreview = false;
        private bool bCompanyAddressChecked = false;
        private bool bCompanyRemarkChecked = false;
        private bool bBillAddressChecked = false;
        private bool bCustomerCodeChecked = false;
        private bool bProductNoChecked = false;
        private bool bPriceChecked = false;
        /// <summary>
        /// iFormHeight and iFormWidth are captured in the constructor right after setup, so they
        /// hold the initial form size, not any size after the user resizes it.
        /// </summary>
        private int iFormHeight;
        private int iFormWidth;
        /// <summary>
        /// Mirrors the position of the _dvCommon binding manager, updated by
        /// BindingContext_PositionChanged; starts at 0 until the first position change.
        /// </summary>
        private int selectedIndex = 0;
        /// <summary>
        /// Starts at -1, a value no row index takes.
        /// </summary>
        private int _selectRecord = -1;
        private int _dgvSaleForceSummaryCurrentRow = 0;
        /// <summary>
        /// dPriceTotal and dQuantityTotal both start at zero.
        /// </summary>
        private double dPriceTotal = 0;
        private double dQuantityTotal = 0;
        private DialogResult _dialogResult;

        private ArrayList arrayList1 = new ArrayList();
        private ArrayList arrayList2 = new ArrayList();
        private ArrayList arrayList3 = new ArrayList();
        private ArrayList arrayList4 = new ArrayList();
        private ArrayList arrayList5 = new ArrayList();
        private ArrayList arrayList6 = new ArrayList();
        private ArrayList arrayList7 = new ArrayList();
        private ArrayList arrayList8 = new ArrayList();
        private ArrayList arrayList9 = new ArrayList();
        private ArrayList arrayList10 = new ArrayList();
        private ArrayList arrayList11 = new ArrayList();
        private ArrayList arrayList12 = new ArrayList();
        private ArrayList arrayList13 = new ArrayList();
        private ArrayList arrayList14 = new ArrayList();
        private ArrayList arrayList15 = new ArrayList();
        private ArrayList arrayList16 = new ArrayList();
        private ArrayList arrayList17 = new ArrayList();
        private ArrayList arrayList18 = new ArrayList();
        private ArrayList arrayList19 = new ArrayList();

        private bool bLoaded;
        private bool bChanged;
        /// <summary>
        /// Created empty with the form; nothing is written to it in the constructor.
        /// </summary>
        private MemoryStream memoryStream = new MemoryStream();
        #endregion

        #region Controls
        private DataView dataView1;
        private HelpProvider helpProvider1;
        private dsInventory dsInventory1;
        /// <summary>
        /// The constructor asks the form's BindingContext for this view's manager after
        /// InitializeComponent and InitializeItems have run.
        /// </summary>
        private DataView _dvCommon;
        private DataView dvSumData;
        /// <summary>
        /// Its binding manager gets the BindingContext_PositionChanged2 listener in the
        /// constructor.
        /// </summary>
        private DataView dvBranch;
        private DataView dvFilterYear;
        private DataView dvFilterCustomer;
        private Label label1;
        private Label label2;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Label label3;
        private Label label4;
        private Label label5;
        private DateTimePicker dateTimePicker1;
        private Label label6;
        private TextBox textBox4;
        private Label label7;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataView dataView2;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;
        private Label label8;
        private Label label9;
        private DataView dataView3;
        private Button button1;
        private ComboBox comboBox2;
        private DataView dataView4;
        private Button button2;
        private Button button3;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        /// <summary>
        /// Its display format string is set in the constructor from FrmMain.pszNumberF.
        /// </summary>
        private GridColumn colPrice;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn gridColumn8;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private GridView repositoryItemGridLookUpEdit1View;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        /// <summary>
        /// Its display format string is set in the constructor from FrmMain.pszNumberF0, which is
        /// separate from the price format.
        /// </summary>
        private GridColumn colQuantity;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumn14;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private TabPage tabPage3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private ComboBox comboBox3;
        private Label label10;
        private Label label11;
        private ComboBox comboBox4;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox textBox5;
        private DataView dataView5;
        private DataView dataView6;
        private DataView dataView7;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private GridControl gridControl3;
        private GridView gridView3;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
        private DataView dataView8;

        /// <summary>
        /// Released in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;
        #endregion

        /// <summary>
        /// The order matters: the splash must be shown before the controls are built, and the
        /// controls must exist before labels, formats and binding listeners are applied to them.
        /// </summary>
        public FrmInventoryDis()
        {
            MySplash = new FrmSplash();
            MySplash.Show();
            // Lets the UI thread process pending messages so the splash paints before the blocking
            // initialization below.
            Application.DoEvents();
            // piProgress is static on FrmSplash; Refresh redraws the splash so the new value of 5
            // is shown.
            FrmSplash.piProgress = 5;
            MySplash.Refresh();

            // InitializeComponent runs before InitializeItems, so the controls exist before items
            // are set up.
            InitializeComponent();
            InitializeItems();

            // Points F1 help for the form at the application-wide help file held by FrmMain.
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            toolTip1 = new System.Windows.Forms.ToolTip();
            // Runs after the new ToolTip is assigned, so any tips set here go on the instance the
            // form keeps.
            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;
            // Read after InitializeComponent, so the width and height reflect the designed form
            // size.
            iFormWidth = this.Width;
            iFormHeight = this.Height;

            // Quantity uses FrmMain.pszNumberF0 and price uses FrmMain.pszNumberF, so each column
            // follows its own global format.
            colQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colPrice.DisplayFormat.FormatString = FrmMain.pszNumberF;

            // BindingContext hands out one manager per data source, so each listener fires only
            // for its own view; attached here, both also fire for position changes made while data
            // is loaded later.
            BindingContext[dvSumData].PositionChanged += new EventHandler(BindingContext_PositionChanged2);
            BindingContext[_dvCommon].PositionChanged += new EventHandler(BindingContext_PositionChanged);
        }

        #region Private Method
        /// <summary>
        /// Copies the current position of _dvCommon into selectedIndex, so later code can read the
        /// selected row without asking the binding context again; moving from the first row to the
        /// third stores 2.
        /// </summary>
        void BindingContext_PositionChanged(object sender, EventArgs e)
        {
            selectedIndex = BindingContext[_dvCommon].Position;
        }
        #endregion

        /// <summary>
        /// Standard dispose pattern: the component container is released only on an explicit
        /// Dispose (disposing true) and when it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, whether disposing is true or false, so the base form's resources are
            // released in both cases.
            base.Dispose(disposing);
        }
    }
}
