/*
 * A Windows Forms editing form that joins tab pages, DevExpress grids, DataViews over typed
 * datasets and ODBC command objects. The constructor shows a splash screen and raises its progress
 * value as setup goes on. In between it builds the controls, switches to right-to-left layout when
 * MainForm.UseCache is set, and binds amountFormatter to the common and inventory tables before
 * security is applied. It then records the form's size, copies MainForm's amount and quantity
 * formats onto five grid columns, and wires events on dataView2's binding position and on the
 * popup grid host. ProcessCmdKey resets buttonEdit1 when Escape is pressed on the first tab, and
 * Dispose detaches the form before it frees the formatter and the component container.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.Common;

namespace LorveNia
{
    public partial class GridEditForm : BaseForm
    {
        #region Constant Variables

        /// <summary>
        /// The constructor reads tabControl1, dsCommon1, dsInventory1, helpProvider and several
        /// grid columns right after InitializeComponent, so those fields must be assigned by then
        /// or it throws a NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private SectionPanel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Its CommonTable is passed to amountFormatter.BindCommonTable in the constructor.
        /// </summary>
        private dsCommon dsCommon1;
        /// <summary>
        /// The constructor subscribes to PositionChanged on the CurrencyManager that the form's
        /// BindingContext keeps for this view, so DataView2_PositionChanged runs whenever the
        /// current row of that binding moves.
        /// </summary>
        private System.Data.DataView dataView1;
        private System.Data.DataView dataView2;
        private System.Data.DataView dataView3;
        private System.Data.DataView dataView4;
        private System.Data.DataView dataView5;
        /// <summary>
        /// Its InventoryTable is passed to amountFormatter.BindInventoryTable in the constructor.
        /// </summary>
        private dsInventory dsInventory1;
        private System.Data.DataView dataView6;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Data.DataView dataView7;
        private System.Data.DataView dataView8;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBox1A;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.DateTimePicker dateTimePicker5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// gridColumn3 is one of the five columns whose DisplayFormat.FormatString the constructor
        /// replaces with a MainForm format, so any format set at design time is overwritten.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn106;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn104;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn105;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn107;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private System.Windows.Forms.TextBox textBoxT3;
        private System.Windows.Forms.TextBox textBoxT4;
        private System.Windows.Forms.TextBox textBoxT5;
        private System.Windows.Forms.TextBox textBoxT6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private System.Data.DataView dataView9;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        /// <summary>
        /// ProcessCmdKey calls Reset on this editor when Escape is pressed while the first tab of
        /// tabControl1 is selected.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private CheckBox checkBox4;
        private DateTimePicker dateTimePickerR1;
        private Label labelRef2;
        private TextBox textBox2;
        private Label labelRef1;
        private ComboBox comboBox10;
        private PictureBox pictureBoxA;
        private DataView dataView10;
        private ComboBox comboBox8;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem notSavingSearchDataToolStripMenuItem;
        private ToolStripMenuItem MNToolStripMenuItem;
        private AmountTextBox2 amountTextBox1;
        private dsInventoryR dsInventoryR1;
        private DataView dataView11;
        private DataView dataView12;
        private dsAccount dsAccount1;
        private DataView dataView13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditD1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;


        /// <summary>
        /// It is disposed in Dispose only if it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Variables
        private FrmSplash progressSplash;
        /// <summary>
        /// Field initializers like this one run before the constructor body, so this provider and
        /// the other initialized objects exist before the splash screen is shown.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider = new System.Windows.Forms.ErrorProvider();
        /// <summary>
        /// Two separate DbProviderClass instances are created, one in this field and one in the
        /// next, and they share no state through this form.
        /// </summary>
        private DbProviderClass dbConnectionHelper = new DbProviderClass();
        private LorveNia.DbProviderClass commandFactory = new LorveNia.DbProviderClass();
        /// <summary>
        /// All thirteen ODBC command objects are created when the form is built, before any
        /// connection is assigned to them.
        /// </summary>
        private System.Data.Odbc.OdbcCommand odbcCommand1 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand2 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand3 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand4 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand5 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand6 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand7 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand8 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand9 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand10 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand11 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand12 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand odbcCommand13 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Common.DbCommand dbCommand;
        private System.Data.Common.DbConnection dbConnection;
        /// <summary>
        /// dialogResult, dataReader, dbCommand and dbConnection have no initializer and stay null,
        /// or DialogResult.None, until code assigns them.
        /// </summary>
        private System.Windows.Forms.DialogResult dialogResult;
        private System.Data.Odbc.OdbcDataReader dataReader;
        private System.Windows.Forms.ToolTip toolTip = new ToolTip();
        private MenuCommands.ViewMode viewMode;
        private System.Drawing.Color firstColor;
        private System.Drawing.Color secondColor;
        private System.Data.DataView currentView;
        private System.Data.DataRowView currentRow;
        /// <summary>
        /// The constructor casts this host's View to a DevExpress BaseView and its Grid to Control.
        /// If either cast fails, the constructor throws an InvalidCastException.
        /// </summary>
        private RightGridHost rightGridHost = new RightGridHost();
        /// <summary>
        /// Built in the constructor as a resizable Popup around rightGridHost.
        /// </summary>
        private Popup gridHelper;
        /// <summary>
        /// BindCommonTable and BindInventoryTable are called on it in the constructor, and Dispose
        /// disposes it on the disposing path.
        /// </summary>
        private AmountFormatter amountFormatter = new AmountFormatter();
        /// <summary>
        /// No instance is created here, yet the constructor sets HelpNamespace on it, so it has to
        /// be assigned before that line runs.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider;
        private bool isFlag1;
        private bool isFlag2;
        /// <summary>
        /// stringValue3 to stringValue8 and stringValue14 start as null, while the other string
        /// fields start as empty strings. A check for empty text therefore gives different results
        /// on these until they are assigned.
        /// </summary>
        private string stringValue3;
        private string stringValue4;
        private string stringValue5;
        private string stringValue6;
        private string stringValue7;
        private string stringValue8;
        private string stringValue9 = "";
        private string stringValue10 = "";
        private string stringValue11 = "";
        private string stringValue12 = "";
        private string stringValue13 = "";
        private string stringValue14;
        private string stringValue15 = "";
        private string stringValue16 = "";
        private string stringValue17 = "";
        private string stringValue18 = "";
        private string stringValue19 = "";
        private bool isFlag3;
        private bool isFlag4;
        private bool isFlag5;
        private bool isFlag6;
        private bool isFlag7;
        private bool isFlag8;
        private bool isFlag9;
        private bool isFlag10;
        /// <summary>
        /// This flag is the only boolean field that starts true; every other boolean field starts
        /// false.
        /// </summary>
        private bool isFlag11 = true;
        private bool isFlag12;
        private bool isFlag13;
        /// <summary>
        /// Set once in the constructor, after InitializeComponent, so both values hold the designed
        /// size and not the Form default.
        /// </summary>
        private int originalHeight;
        private int originalWidth;
        private int intValue1;
        private int intValue2;
        private int intValue3;
        private double value1;
        private double value2;
        private double value3;
        private double value4;
        private double value5;
        private double value6;
        private double value7;
        private string stringValue1 = "";
        private string stringValue2 = "";
        /// <summary>
        /// Fifteen untyped ArrayLists are created empty when the form is built, so they are never
        /// null.
        /// </summary>
        private System.Collections.ArrayList list1 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list2 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list3 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list4 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list5 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list6 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list7 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list8 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list9 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list10 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list11 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list12 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list13 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list14 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list15 = new System.Collections.ArrayList();
        /// <summary>
        /// Set to true only while buttonEdit1.Reset runs in ProcessCmdKey, so handlers raised
        /// during that reset can read it.
        /// </summary>
        private bool isClearingByEscape;
        private bool isFlag14;
        /// <summary>
        /// Holds a DevExpress grid hit-test result. It stays null until code assigns it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo;
        private bool isFlag15;
        private string stringValue20 = "";

        #endregion

        #region Constructor
        /// <summary>
        /// The order of steps matters: the splash is shown first, then the controls are built, then
        /// formatting and security are applied, and last the events are wired. Each later step
        /// depends on objects the earlier ones created.
        /// </summary>
        public GridEditForm()
        {
            progressSplash = new FrmSplash();
            progressSplash.Show();
            // DoEvents lets the splash paint before InitializeComponent keeps the UI thread busy.
            // Without it the splash window may stay blank until construction ends.
            Application.DoEvents();
            // Progress is set on the FrmSplash type, not on the instance, and the instance is
            // then refreshed to redraw; the values rise from 5 here to 10 after layout and
            // security are applied.
            FrmSplash.piProgress = 5;
            progressSplash.Refresh();
            // Every later line that touches a control, dataset or grid column depends on this call
            // having created them.
            InitializeComponent();
            // The form and tabControl1 each get RightToLeftLayout set separately, because the tab
            // control does not take this setting from the form. In WinForms, RightToLeftLayout
            // only takes effect where RightToLeft is Yes.
            if (MainForm.UseCache == true)
            {
                this.RightToLeftLayout = true;
                tabControl1.RightToLeftLayout = true;
            }
            // The formatter is bound to both tables before ApplySecurity runs, so any code reached
            // from ApplySecurity finds the formatter already bound.
            amountFormatter.BindCommonTable(dsCommon1.CommonTable);
            amountFormatter.BindInventoryTable(dsInventory1.InventoryTable);
            ApplySecurity();

            this.BackColor = MainForm.ControlDarkColor;
            // The size is read after InitializeComponent and ApplySecurity. If either changes the
            // form's size, the recorded values include that change.
            originalWidth = this.Width;
            originalHeight = this.Height;
            FrmSplash.piProgress = 10;
            progressSplash.Refresh();
            helpProvider.HelpNamespace = MainForm.HelpFilePath;
            // Amount columns get MainForm.AmountFormat and gridColumn104 gets
            // MainForm.QuantityFormat. The strings are read once here, so later changes in
            // MainForm do not reach this form.
            gridColumn3.DisplayFormat.FormatString = MainForm.AmountFormat;
            gridColumn104.DisplayFormat.FormatString = MainForm.QuantityFormat;
            gridColumn106.DisplayFormat.FormatString = MainForm.AmountFormat;
            gridColumn18.DisplayFormat.FormatString = MainForm.AmountFormat;
            gridColumn19.DisplayFormat.FormatString = MainForm.AmountFormat;

            // BindingContext[dataView2] returns the CurrencyManager for dataView2 on this form and
            // creates it on first access. The handler is attached to that manager, not to the view
            // itself.
            this.BindingContext[dataView2].PositionChanged += new EventHandler(DataView2_PositionChanged);
            // The popup is built around rightGridHost, and the next lines attach KeyDown and
            // DoubleClick handlers to that host's grid, so key and mouse input in the popup grid
            // reaches this form's handlers.
            gridHelper = new Popup(rightGridHost);
            gridHelper.Resizable = true;
            DevExpress.XtraGrid.Views.Base.BaseView view = (DevExpress.XtraGrid.Views.Base.BaseView)rightGridHost.View;
            view.KeyDown += new System.Windows.Forms.KeyEventHandler(GridView_KeyDown);
            ((Control)rightGridHost.Grid).DoubleClick += new EventHandler(GridControl_DoubleClick);
        }

        /// <summary>
        /// Escape is handled only when tabControl1 is on its first page. On other pages, and for
        /// any other key, nothing extra happens. In every case the key goes on to
        /// base.ProcessCmdKey, and its result is what this method returns, so Escape is not
        /// consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {

            if (keyData == Keys.Escape)
                if (this.tabControl1.SelectedIndex == 0) 
                    {
                        // The flag is raised before Reset and lowered after it. If Reset throws,
                        // the reset to false is skipped and the flag stays true.
                        isClearingByEscape = true;
                        buttonEdit1.Reset();
                        isClearingByEscape = false;
                    }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Hide and detach from the parent come before disposal, so the form disappears from its
        /// container at once and is no longer part of the parent's control tree while components
        /// are freed. This runs only on the disposing path, not on the finalizer thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Hide();
                this.Parent = null;
                // The formatter is disposed before the component container and is not part of it,
                // so it has to be disposed here by hand.
                amountFormatter.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is called whether disposing is true or false, so its cleanup runs on
            // both the Dispose path and the finalizer path.
            base.Dispose(disposing);
        }


        #endregion

    }
}
