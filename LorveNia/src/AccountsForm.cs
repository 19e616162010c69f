/*
 * Builds an accounts form on BaseForm whose constructor sets layout, formatting, help and data
 * binding from MainForm settings once the designer-built controls exist. It tracks the current row
 * of four data views by subscribing to their binding managers' PositionChanged events, and the
 * dataView1 handler copies the new position into mainViewPosition. Escape on the first tab moves
 * focus to comboBox1 while selectingOnEscape is raised for just that call, and the key is still
 * handed on to the base handler. On disposal the form hides and detaches itself before it releases
 * the memory streams, the amount formatter and the designer container.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using LorveNia;

public partial class AccountsForm : BaseForm {
    /// <summary>
    /// Twenty-three ODBC commands are created empty with the form, so each needs a connection and
    /// command text assigned before it can be executed.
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
    private OdbcDataReader dataReader;
    private LorveNia.DbProviderClass dbHelper = new LorveNia.DbProviderClass();
    private dsAccount accountData;
    private DataView dataView1;
    private DataView dataView2;
    private DataView dataView3;
    private DataRowView currentRowView;
    string text3 = "";
    string text4 = "";
    private DataGridTextBoxColumn textBoxColumn;
    private ToolTip toolTip;
    string text1;
    string text2;
    bool flag1;
    bool flag2;
    bool flag3;
    bool flag4;
    string text5 = "";
    string text6 = "";
    bool flag5;
    bool flag6;
    bool flag7 = true;
    bool flag8;
    bool flag9;
    bool flag10;
    bool flag11;
    bool flag12;
    bool flag13;
    double value1;
    /// <summary>
    /// Both sizes are captured once in the constructor; see there for which size they record.
    /// </summary>
    int initialHeight;
    int initialWidth;
    /// <summary>
    /// Seeded from MainForm.LastViewKind in the constructor, so a new form starts with the view
    /// kind last recorded there.
    /// </summary>
    int viewKind;
    /// <summary>
    /// Row positions of binding managers; mainViewPosition is refreshed by
    /// dataView1_PositionChanged and can hold -1 when that view has no rows.
    /// </summary>
    int dataView2Position;
    int dataView4Position;
    int dataView5Position;
    int mainViewPosition;
    int int4;
    string text7 = "";
    MenuCommands.ViewMode viewMode;
    System.Collections.ArrayList list1 = new System.Collections.ArrayList();
    System.Collections.ArrayList list2 = new System.Collections.ArrayList();
    System.Collections.ArrayList list3 = new System.Collections.ArrayList();
    System.Collections.ArrayList list4 = new System.Collections.ArrayList();
    System.Collections.ArrayList list5 = new System.Collections.ArrayList();
    System.Collections.ArrayList list6 = new System.Collections.ArrayList();
    System.Collections.ArrayList list7 = new System.Collections.ArrayList();
    System.Collections.ArrayList list8 = new System.Collections.ArrayList();
    System.Collections.ArrayList list9 = new System.Collections.ArrayList();
    System.Collections.ArrayList list10 = new System.Collections.ArrayList();
    System.Collections.ArrayList list11 = new System.Collections.ArrayList();
    System.Collections.ArrayList list12 = new System.Collections.ArrayList();
    System.Collections.ArrayList list13 = new System.Collections.ArrayList();
    /// <summary>
    /// Owned by this form: it is bound to a common table in the constructor and disposed in
    /// Dispose.
    /// </summary>
    private AmountFormatter amountFormatter = new AmountFormatter();
    Color color1;
    Color color2;
    string text8 = "";
    private DialogResult dialogResult;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private Label label1;
    private Label label2;
    private TabPage tabPage3;
    private Label label3;
    private Label label4;
    private DateTimePicker dateTimePicker1;
    private DateTimePicker dateTimePicker2;
    private DateTimePicker dateTimePicker3;
    private DateTimePicker dateTimePicker4;
    private DateTimePicker dateTimePicker7;
    private ComboBox comboBox1;
    private Label label5;
    
    /// <summary>
    /// Each stream is created with the form and released in Dispose, so any use of them has to
    /// finish before the form is disposed.
    /// </summary>
    private System.IO.MemoryStream stream1 = new System.IO.MemoryStream();
    private System.IO.MemoryStream stream2 = new System.IO.MemoryStream();
    private System.IO.MemoryStream stream3 = new System.IO.MemoryStream();
    private System.IO.MemoryStream stream4 = new System.IO.MemoryStream();

    /// <summary>
    /// True only while ProcessCmdKey is calling comboBox1.Select after Escape, so code that runs
    /// during that call can tell an Escape-driven focus move from an ordinary one.
    /// </summary>
    private bool selectingOnEscape;
    private Label label7;
    private Label label8;
    private HelpProvider helpProvider1;
    private SectionPanel panel1;
    private Label label6;
    private DataView dataView4;
    private DataView dataView5;
    private ComboBox comboBox8;
    private DataView dataView6;
    private DataView dataView7;
    private DataView dataView8;
    private dsCommon commonData;
    private DataView dataView9;
    private CheckBox checkBoxClose;
    private DataView dataView10;
    private DataView dataView11;
    private dsInventory inventoryData;
    private DataView dataView12;
    private Label label10;
    private TextBox textBox1;
    private TextBox textBox4;
    private TextBox textBox5;
    private TextBox textBox6;
    private DateTimePicker dateTimePicker5;
    private Label label11;
    private CheckBox checkBox3;
    private DateTimePicker dateTimePicker6;
    private Label label13;
    private Button button12;
    private Label label14;
    private DateTimePicker dateTimePicker9;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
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
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private DevExpress.XtraGrid.GridControl gridControl2;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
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
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
    private Button button1;
    private Button button2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
    private AmountTextBox2 amountTextBox;
    private DevExpress.XtraGrid.GridControl gridControl3;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn104;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn105;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn106;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
    private CheckBox checkBox1;
    private Label label9;
    private DateTimePicker dateTimePicker8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private CheckBox checkBox2;
    private Label label12;
    private TextBox textBox2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn107;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextYourRef;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem MNToolStripMenuItem;
    private ToolStripMenuItem CHToolStripMenuItem;
    private CheckBox checkBox4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
    private System.ComponentModel.IContainer components;
    string text9;
    /// <summary>
    /// Set once, in local time, when the form instance is constructed.
    /// </summary>
    DateTime createdAt = System.DateTime.Now;
    bool flag14;

    public AccountsForm() {
        InitializeComponent();

        // RightToLeftLayout only mirrors when RightToLeft is also Yes, and the tab control has its
        // own RightToLeftLayout property, so it is set separately from the form's.
        if (MainForm.UseCache) {
            RightToLeftLayout = true;
            tabControl1.RightToLeftLayout = true;
        }

        // commonData is not initialized at its declaration, so this call and the later uses of
        // designer fields such as gridColumn27 and the data views must stay after
        // InitializeComponent.
        amountFormatter.BindCommonTable(commonData.eugo);
        
        viewKind = MainForm.LastViewKind;

        toolTip = new ToolTip();
        ApplyLocalizedText();

        BackColor = MainForm.ControlDarkColor;

        // Taken after InitializeComponent and ApplyLocalizedText, so these hold the size those
        // steps leave rather than the default Form size.
        initialWidth = Width;
        initialHeight = Height;
        // Replaces the column's designer format at run time, so this date column follows the
        // application-wide MainForm.DateTimeDisplayFormat.
        gridColumn27.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
        helpProvider1.HelpNamespace = MainForm.HelpNamespaceFile;
        
        // BindingContext returns this form's single binding manager for each data source, the same
        // one that controls bound through this context move, so each handler sees every row change
        // of its own view whatever caused it.
        BindingContext[dataView2].PositionChanged += new System.EventHandler(dataView2_PositionChanged);
        BindingContext[dataView4].PositionChanged += new System.EventHandler(dataView4_PositionChanged);
        BindingContext[dataView5].PositionChanged += new System.EventHandler(dataView5_PositionChanged);
        BindingContext[dataView1].PositionChanged += new System.EventHandler(dataView1_PositionChanged);
    }


    /// <summary>
    /// Copies the new position of dataView1's binding manager; the sender and event arguments are
    /// not used, and the stored value is -1 when the view is empty.
    /// </summary>
    private void dataView1_PositionChanged(object e, System.EventArgs m) {
    	mainViewPosition = (BindingContext[dataView1].Position);
    }
    
    
    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData) {
        // keyData is compared exactly, so only a bare Escape counts: Shift+Escape arrives as
        // Keys.Escape | Keys.Shift, which is not equal, and Escape on any tab other than index 0
        // is ignored too.
        if ((keyData == Keys.Escape) && (tabControl1.SelectedIndex == 0)) {
            // The flag is raised only around the Select call and lowered straight after it, so
            // handlers that run later see it false again.
            selectingOnEscape = true;
            comboBox1.Select();
            selectingOnEscape = false;
        }
        // The key is not claimed here, so after the focus move Escape still goes through the base
        // form's normal command-key handling.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// The form is hidden and detached from its parent before anything is released, so no repaint
    /// reaches controls that are being torn down. These two steps touch the window, so they run only
    /// when disposing is true, never from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            Hide();

            Parent = null;

			// The streams and the formatter belong to this form alone, so they are released only
			// on the disposing path; a finalizer pass with disposing false leaves them untouched.
			stream1.Dispose();
			stream2.Dispose();
			stream3.Dispose();
			stream4.Dispose();
			amountFormatter.Dispose();

            // components stays null when the designer adds no component that needs a container,
            // hence the check before disposing it.
            if (components != null) {
                components.Dispose();
            }
        }

        // Called for both values of disposing and only after this class has released its own
        // resources, so the base form frees its handle last.
        base.Dispose(disposing);
    }
}
