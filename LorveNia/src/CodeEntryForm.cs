/*
 * Builds a data-entry form behind a splash screen that shows a shared progress value while the
 * designer controls are created. Once those controls exist, it takes layout direction, background
 * colour, column date formats and help settings from values held on MainForm. The constructor must
 * call InitializeComponent before any line that touches a control, dataset or data view, because
 * those fields get no value of their own. The form listens for row changes on dataView2, dataView3
 * and currentView through its BindingContext, and the currentView handler stores the row index in
 * currentPosition. Escape on the first tab moves focus to comboBox1 and still reaches base key
 * handling. Dispose releases the memory streams, the amount formatter and the designer components
 * that the form owns.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.IO;
using LorveNia;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

public partial class CodeEntryForm : BaseForm
{
    #region Very Old
    /// <summary>
    /// Private Variables
    /// </summary>
    /// 
    OdbcCommand command1 = new OdbcCommand();
    /// <summary>
    /// Created and shown at the very start of the constructor, and repainted as the shared progress
    /// value rises during setup.
    /// </summary>
    private FrmSplash splash;
    private ErrorProvider errorProvider = new ErrorProvider();
    /// <summary>
    /// Each command is created empty by its field initializer, with no connection or command text
    /// set here, so each must be configured before it can run anything.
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
    private ToolTip toolTip = new ToolTip();
    private OdbcDataReader dataReader;
    private MenuCommands.ViewMode viewMode;
    private Color color1;
    private Color color2;
    private DataTable table1 = new System.Data.DataTable();
    private DataTable table2 = new System.Data.DataTable();
    private DataView currentView;
    private DataRowView currentRow;
    /// <summary>
    /// Owned by this form. The constructor binds it to the inventory table, and Dispose releases
    /// it.
    /// </summary>
    private AmountFormatter amountFormatter = new AmountFormatter();
    private bool flag1 = false;
    private bool flag2 = false;
    private bool flag3 = false;
    private bool flag4 = false;
    private bool flag5 = false;
    private bool flag6 = false;
    private bool flag7 = false;
    private bool flag8 = false;
    private bool flag9 = false;
    private bool flag10 = false;
    private bool flag11 = false;
    private bool flag12 = false;
    private bool flag13 = false;
    private bool flag14 = false;
    private bool flag15 = false;
    private bool flag16 = false;
    /// <summary>
    /// Unlike every other flag in this block, this one starts true.
    /// </summary>
    private bool flag19 = true;
    private bool flag17 = false;
    private bool flag18 = false;
    private int dataView2Position = 0;
    private int dataView3Position = 0;
    /// <summary>
    /// Stays zero until the constructor records the form's size, just after designer setup and
    /// layout mirroring.
    /// </summary>
    private int initialHeight = 0;
    private int initialWidth = 0;
    private int number3 = 0;
    /// <summary>
    /// Stays -1 until the currency manager for currentView first raises PositionChanged. After
    /// that, OnCurrentViewPositionChanged copies the manager's Position here each time it moves.
    /// </summary>
    private int currentPosition = -1;
    private int number4 = 0;
    private string text1 = "";
    private string text2 = "";
    private double value1 = 0;
    private double value2 = 0;
    private double value3 = 0;
    private double value4 = 0;
    private double value5 = 0;
    private double value6 = 0;
    private double value7 = 0;
    private double value8 = 0;
    private double value9 = 0;
    private double value10 = 0;
    private double value11 = 0;
    private double value12 = 0;
    private DateTime date1;
    private string text3;
    private string text4;
    private string text5;
    private string text6;
    private string text7;
    private string text8 = "";
    /// <summary>
    /// Field initializers run before the constructor body, so this lookup happens before the splash
    /// appears and before InitializeComponent.
    /// </summary>
    private string lookupText = StringTable.Lookup(844811);
    private DialogResult dialogResult;
    private System.Windows.Forms.HelpProvider helpProvider;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private SectionPanel panel1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.CheckBox checkBox1;
    private LorveNia.dsCommon commonDataSet;
    private System.Data.DataView dataView1;
    private System.Data.DataView dataView2;
    private System.Data.DataView dataView3;
    private System.Data.DataView dataView4;
    private System.Data.DataView dataView5;
    private LorveNia.dsInventory inventoryDataSet;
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
    private System.Windows.Forms.CheckBox checkBoxClose;
    private System.Data.DataView dataView7;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.ComboBox comboBox10;
    private System.Windows.Forms.TextBox textBox25;
    private CheckBox checkBox5;
    private ComboBox comboBox3;
    private TextBox textBox26;
    private Button button3;
    private ListBox listBox1;
    /// <summary>
    /// The numbers passed to these ArrayLists are only starting capacities, not limits. For
    /// example, a list made with capacity 2 accepts a third Add by growing its internal buffer.
    /// </summary>
    private ArrayList list1 = new ArrayList(2); private ArrayList list2 = new ArrayList(2);
    private ArrayList list3 = new ArrayList(2); private ArrayList list4 = new ArrayList(2);
    private ArrayList list5 = new ArrayList(8); private ArrayList list6 = new ArrayList(8); private ArrayList list7 = new ArrayList(8);
    private ArrayList list8 = new ArrayList(8); private ArrayList list9 = new ArrayList(8); private ArrayList list10 = new ArrayList(8);
    private ArrayList list11 = new ArrayList(8); private ArrayList list12 = new ArrayList(8); private ArrayList list13 = new ArrayList(8);
    private ArrayList list14 = new ArrayList(8); private ArrayList list15 = new ArrayList(8); private ArrayList list16 = new ArrayList(8);
    private ArrayList list17 = new ArrayList(8); private ArrayList list18 = new ArrayList(8); private ArrayList list19 = new ArrayList(8);
    private ArrayList list20 = new ArrayList(8); private ArrayList list21 = new ArrayList(8);
    private System.Windows.Forms.TabPage tabPage3;
    private System.Data.DataView dataView8;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.ComboBox comboBox11;
    private System.Windows.Forms.DateTimePicker dateTimePicker3;
    private System.Windows.Forms.Label label5;
    private System.Data.DataView dataView9;
    private System.Data.DataView dataView10;
    private System.Data.DataView dataView11;
    private System.Data.DataView dataView12;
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
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
    private AmountTextBox2 amountTextBox1;
    private System.Data.DataView dataView13;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraGrid.GridControl gridControl2;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn106;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn104;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn105;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn107;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraGrid.GridControl gridControl3;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityOrd;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
    private System.Windows.Forms.TextBox textBoxT3;
    private System.Windows.Forms.TextBox textBox20;
    private System.Windows.Forms.TextBox textBox21;
    private System.Windows.Forms.TextBox textBox22;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private LookupEditControl accountSelector;
    private DocumentSelector documentSelector;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TextLookUpEditUM;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
    private System.Windows.Forms.TabPage tabPage4;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label label7;
    private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
    private DevExpress.XtraEditors.SplitterControl splitterControl1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
    private DevExpress.XtraSpreadsheet.SpreadsheetNameBoxControl spreadsheetNameBoxControl1;
    private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBarControl spreadsheetFormulaBarControl1;
    private System.Data.DataView dataView14;
    private System.Data.DataView dataView15;
    private System.Windows.Forms.TabPage tabPage5;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Label label2;
    private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl2;
    private DevExpress.XtraEditors.SplitterControl splitterControl2;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private DevExpress.XtraSpreadsheet.SpreadsheetNameBoxControl spreadsheetNameBoxControl2;
    private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBarControl spreadsheetFormulaBarControl2;
    private LorveNia.dsAccount accountDataSet;
    private System.Data.DataView dataView16;
    private System.Windows.Forms.DateTimePicker dateTimePicker2;
    private System.Windows.Forms.TextBox textBox1A;
    private System.Windows.Forms.Button button4;
    /// <summary>
    /// This can stay null when the designer adds no components, which is why Dispose checks it
    /// before use.
    /// </summary>
    private System.ComponentModel.Container components;
    /// <summary>
    /// Set to true only around the comboBox1.Select call in ProcessCmdKey. Code that runs during
    /// that call reads it as true, and at every other time it is false.
    /// </summary>
    private bool escapeSelecting;
    private bool flag20;
    private bool flag21;
    /// <summary>
    /// Both streams are created with the form, and Dispose releases them only when disposing is
    /// true.
    /// </summary>
    private MemoryStream stream1 = new MemoryStream();
    private MemoryStream stream2 = new MemoryStream();
    private System.Collections.ArrayList list22 = new System.Collections.ArrayList();
    /// <summary>
    /// Set by the field initializer, so it holds the moment the instance was created, slightly
    /// before the constructor body and the splash run.
    /// </summary>
    private DateTime openedAt = DateTime.Now;

    #endregion
    /// <summary>
    /// constractor
    /// </summary>
    public CodeEntryForm()
    {
        // The splash is shown first, and DoEvents then pumps pending window messages so it paints
        // before InitializeComponent occupies the UI thread.
        splash = new FrmSplash();
        splash.Show();
        System.Windows.Forms.Application.DoEvents();

        #region Old
        // FrmSplash.piProgress is static and shared with the splash. It is set before each Refresh
        // so the repaint shows the new value. Here it is 5 before component setup and 10 once
        // setup is done.
        FrmSplash.piProgress = 5;
        // Refresh invalidates and repaints at once, so the new progress value is on screen before
        // the long InitializeComponent call begins.
        splash.Refresh();
        // Creates the designer-declared controls, datasets and views. The later lines here read
        // fields that have no initializer, such as inventoryDataSet, tabControl and the grid
        // columns, so they must come after this call.
        InitializeComponent();

        // When MainForm.UseCache is true, the form and tabControl are set to mirror their layout.
        // In WinForms, RightToLeftLayout changes the layout only when RightToLeft is also set to
        // Yes.
        if (MainForm.UseCache == true)
        {
            this.RightToLeftLayout = true;
            this.tabControl.RightToLeftLayout = true;
        }

        // The formatter is bound to the fawc table of inventoryDataSet, which can only be reached
        // after InitializeComponent has assigned the dataset.
        amountFormatter.BindInventoryTable(this.inventoryDataSet.fawc);
        ApplyLocalizedText();

        // The background comes from MainForm.ControlDarkColor at run time, replacing any colour
        // the designer gave the form.
        this.BackColor = MainForm.ControlDarkColor;
        // The size is recorded after designer setup and layout mirroring but before the form is
        // shown, so it is the starting size. For example, if the designer leaves the form at 800
        // by 600, initialWidth stays 800 and initialHeight stays 600 even after the user resizes
        // the window.
        initialWidth = this.Width;
        initialHeight = this.Height;
        FrmSplash.piProgress = 10;
        splash.Refresh();
        // The display formats are copied from MainForm after InitializeComponent so they override
        // whatever format the designer assigned to these columns. gridColumn11, 17, 106, 32 and 33
        // share MainForm.DateTimeDisplayFormat, while gridColumn104 uses MainForm.ekjj.
        this.gridColumn11.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
        // Help requests on controls registered with helpProvider open the file named by
        // MainForm.HelpNamespaceFile.
        this.helpProvider.HelpNamespace = MainForm.HelpNamespaceFile;

        // BindingContext hands back the same currency manager for the same data source on this
        // form. Subscribing here means OnDataView2PositionChanged and OnDataView3PositionChanged run whenever any control bound through this
        // form's context moves to a different row of dataView2 or dataView3.
        BindingContext[dataView2].PositionChanged += new EventHandler(OnDataView2PositionChanged);
        BindingContext[dataView3].PositionChanged += new EventHandler(OnDataView3PositionChanged);

        this.gridColumn17.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
        this.gridColumn104.DisplayFormat.FormatString = MainForm.ekjj;
        this.gridColumn106.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;

        this.gridColumn32.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
        this.gridColumn33.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;

        // Subscribed last. Whenever the currency manager for currentView moves to another row, the
        // handler below records the new index.
        BindingContext[currentView].PositionChanged += new EventHandler(OnCurrentViewPositionChanged);
        #endregion
    }
    private void OnCurrentViewPositionChanged(object e, EventArgs m)
    {
        // The position is read back from the same currency manager because plain EventArgs carry
        // no position. The sender and arguments passed in are not used. When currentView has no
        // rows, the manager reports -1.
        this.currentPosition = this.BindingContext[currentView].Position;
    }

    /// <summary>
    /// Moves the focus to the main selector when Escape is pressed on the first tab.
    /// </summary>
    /// <param name="keyData"></param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {

        // ProcessCmdKey runs before the focused control handles the key, so Escape is caught here
        // whichever control on the form has focus.
        if (keyData == Keys.Escape)
        {
            // Only the first tab reacts. For example, with tabControl on index 2, Escape skips
            // this block and goes straight to the base handling below.
            if (this.tabControl.SelectedIndex == 0)
            {
                // The flag brackets the Select call, so it is true exactly while focus moves to
                // comboBox1 and false again as soon as Select returns.
                escapeSelecting = true;
                this.comboBox1.Select();
                escapeSelecting = false;
            }
        }

        // The base result is returned instead of true, so Escape is not consumed here and later
        // key processing can still act on it after the focus move.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Managed objects are released only when disposing is true. On the finalizer path they may
        // already have been collected, so they are left alone, and the window is not touched.
        if (disposing)
        {
            // The window is taken off screen first, before the form's owned resources and child
            // components are released.
            this.Hide();
            // Detaches the form from any container control it was placed in, so it no longer
            // appears among that container's children.
            Parent = null;
            // The two memory streams and the amount formatter belong to this form, so they are
            // released here together with the designer components.
            stream1.Dispose();
            stream2.Dispose();
            amountFormatter.Dispose();
            // components stays null when the designer created no components, so it is checked
            // before Dispose is called on it.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        // The base call runs on both the disposing path and the finalizer path, so the base class
        // always releases its own resources.
        base.Dispose(disposing);
    }
}
