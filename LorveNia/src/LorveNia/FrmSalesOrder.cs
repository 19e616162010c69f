/*
 * A Windows Forms MDI child for sales orders. Its constructor shows a splash window and reports
 * progress while it runs setup. It then builds three resizable or plain popups around lookup
 * grids, sets number display formats on grid columns, and routes currency, key and double-click
 * events to handlers on the form. At run time, dataView1's current row index is kept in a field. A
 * lot-number dialog can open for the current row of dataView11, and Escape on the first tab moves
 * focus to buttonEdit1. Dispose releases the two memory streams and the designer container.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataGridNetPlus;
using DataGridNetPlus.ColumnStyles;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;

namespace LorveNia
{
public partial class FrmSalesOrder : MDIForm
{
    /// <summary>
    /// Created and shown at the start of the constructor, so the splash is visible while the rest
    /// of the setup runs.
    /// </summary>
    private FrmSplash splash;

    private string text11 = bv.axad(59679);

    private XtraReport report;

    /// <summary>
    /// Thirty-eight ODBC command objects, command1 through command38, are created eagerly when the
    /// form is constructed. None gets a connection, text or parameters in the code shown here, so
    /// each must be configured before it is executed.
    /// </summary>
    private System.Data.Odbc.OdbcCommand command1 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command2 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command3 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command4 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command5 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command6 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command7 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command8 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command9 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command10 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command11 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command12 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command13 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command14 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command15 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command16 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command17 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command18 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command19 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command20 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command21 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command22 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command23 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command24 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command25 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command26 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command27 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command28 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command29 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command30 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command31 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command32 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command33 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command34 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command35 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command36 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command37 = new System.Data.Odbc.OdbcCommand();

    private System.Data.Odbc.OdbcCommand command38 = new System.Data.Odbc.OdbcCommand();

    /// <summary>
    /// A single reader field shared by the whole form rather than a local per query; it is not
    /// assigned anywhere in the code shown.
    /// </summary>
    private System.Data.Odbc.OdbcDataReader dataReader;

    private ToolTip toolTip = new ToolTip();

    private LorveNiaEnum.RefreshToolbarText refreshToolbarText;

    private Color color1;

    private Color color2;

    private System.Data.DataView dataView1;

    private DataRowView dataRowView;

    private DataTable dataTable1 = new DataTable();

    private DataTable dataTable2 = new DataTable();

    /// <summary>
    /// The three popup grids are created by field initializers, which run before the constructor
    /// body. They therefore already exist when the constructor wraps them in Popup objects and
    /// subscribes to their inner controls' events.
    /// </summary>
    private PopupDataGridUM unitPopupGrid = new PopupDataGridUM();

    /// <summary>
    /// Stays null until the constructor wraps unitPopupGrid in it. Unlike the quotation and order
    /// popups, Resizable is not set on this one.
    /// </summary>
    private Popup unitPopup;

    private PopupDataGridSQ quotationPopupGrid = new PopupDataGridSQ();

    private Popup quotationPopup;

    private PopupDataGridPOSO orderPopupGrid = new PopupDataGridPOSO();

    private Popup orderPopup;

    private GeneralPurpose generalPurpose = new GeneralPurpose();

    private bool flag1;

    private bool flag2;

    private bool flag3;

    private bool flag4;

    private bool flag5 = true;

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

    private bool flag17;

    private bool flag18;

    private bool flag19;

    private bool flag20;

    private int number1;

    private int number2;

    /// <summary>
    /// initialHeight and initialWidth are captured in the constructor after zej() and LoadLabel()
    /// have run, so they hold the form size at that moment rather than a later, resized size.
    /// </summary>
    private int initialHeight;

    private int initialWidth;

    private int number3;

    private int number4;

    /// <summary>
    /// Mirrors BindingContext[dataView1].Position through DataView1_PositionChanged. It is -1 when
    /// the view has no current row; with three rows and the third one current, it holds 2.
    /// </summary>
    private int currentPosition;

    private int number5;

    private double value1;

    private double value2;

    private double value3;

    private double value4;

    private double value5;

    private double value6 = 1d;

    private double value7;

    private double value8;

    private double value9;

    private string text1;

    private string text2;

    private string text3;

    private string text4;

    private string text5;

    private string text6;

    private string text7;

    private string text8;

    private string text9 = "";

    private string text10;

    private string text12 = bv.axad(33094);

    private string text13 = "";

    /// <summary>
    /// Twenty-nine untyped ArrayList instances, list1 through list29, created with the form. Their
    /// elements are stored as object, so each read needs a cast to the expected type.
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

    private DialogResult dialogResult;

    /// <summary>
    /// Created eagerly, so it is ready before any control shows an error icon. It is not added to
    /// the components container, and the Dispose override does not release it.
    /// </summary>
    private ErrorProvider errorProvider = new ErrorProvider();

    private HelpProvider helpProvider;

    private TabControl tabControl1;

    private TabPage tabPage1;

    private TabPage tabPage2;

    private AccPanel accPanel1;

    private Label label1;

    private Label label2;

    private Label label3;

    private Label label4;

    private Label label5;

    private CheckBox checkBox1;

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

    private ComboBox comboBox1;

    private ComboBox comboBox2;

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

    private ComboBox comboBox3;

    private ComboBox comboBox4;

    private TextBox textBox17;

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

    private CheckBox checkBox3;

    private ComboBox comboBox5;

    private DataView dataView9;

    private DataView dataView10;

    private ComboBox comboBox6;

    private Label label21;

    private TextBox textBox18;

    private ComboBox comboBox7;

    private TabPage tabPage3;

    private DataView dataView11;

    private ComboBox comboBox8;

    private Label label22;

    private ListBox listBox1;

    private Label label23;

    private AccPanel accPanel2;

    private DataGridNetPlus.DataGridNetPlus dataGridNetPlus1;

    private DataView dataView12;

    private DataGridNetPlusTableStyle dataGridNetPlusTableStyle1;

    private DataGridComboBoxColumn dataGridComboBoxColumn1;

    private DataGridComboBoxColumn dataGridComboBoxColumn2;

    private DataGridComboBoxColumn dataGridComboBoxColumn3;

    private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;

    private Button button1;

    private DataView dataView13;

    private dsInventoryR dsInventoryR1;

    private DataView dataView14;

    private DataView dataView15;

    private DataView dataView16;

    private Button button2;

    private SplitContainerControl splitContainerControl1;

    private Button button3;

    private ComboBox comboBox9;

    private ComboBox comboBox10;

    private GridControl gridControl1;

    private GridView gridView1;

    private GridColumn gridColumn1;

    private GridColumn gridColumn2;

    private GridColumn gridColumn3;

    private GridView gridView2;

    private GridColumn gridColumn4;

    private GridColumn gridColumn5;

    private GridColumn gridColumn6;

    private GridColumn gridColumn7;

    private GridColumn gridColumn8;

    private GridColumn gridColumn9;

    private GridColumn gridColumn10;

    private GridColumn gridColumn11;

    private GridColumn gridColumn12;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;

    private GridColumn gridColumn13;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;

    private GridColumn gridColumn14;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;

    private Button button4;

    private DataView dataView17;

    private TextBox textBox19;

    private TextBox textBox20;

    private TextBox textBox21;

    private TextBox textBox22;

    private Label label24;

    private Label label25;

    private Label label26;

    private Label label27;

    private XtraTabControl xtraTabControl1;

    private XtraTabPage xtraTabPage1;

    private GridControl gridControl2;

    private GridView gridView3;

    private GridColumn gridColumn15;

    private GridColumn gridColumn16;

    private RepositoryItemTextEdit repositoryItemTextEdit1;

    private GridColumn gridColumn17;

    private GridColumn gridColumn18;

    private GridColumn gridColumn19;

    private GridColumn gridColumn20;

    private GridColumn gridColumn21;

    private GridColumn gridColumn22;

    private GridColumn gridColumn23;

    private RepositoryItemButtonEdit repositoryItemButtonEdit1;

    private GridColumn gridColumn24;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;

    private GridColumn gridColumn25;

    private RepositoryItemTextEdit repositoryItemTextEdit2;

    private GridColumn gridColumn26;

    private RepositoryItemTextEdit repositoryItemTextEdit3;

    private GridColumn gridColumn27;

    private RepositoryItemTextEdit repositoryItemTextEdit4;

    private XtraTabPage xtraTabPage2;

    private GridControl gridControl3;

    private GridView gridView4;

    private GridColumn gridColumn28;

    private GridColumn gridColumn29;

    private GridColumn gridColumn30;

    private GridColumn gridColumn31;

    private RepositoryItemButtonEdit repositoryItemButtonEdit2;

    private GridColumn gridColumn32;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;

    private GridColumn gridColumn33;

    private RepositoryItemTextEdit repositoryItemTextEdit5;

    private GridColumn gridColumn34;

    private RepositoryItemTextEdit repositoryItemTextEdit6;

    private GridColumn gridColumn35;

    private RepositoryItemTextEdit repositoryItemTextEdit7;

    private GridColumn gridColumn36;

    private RepositoryItemTextEdit TextQuantityBac;

    private GridColumn gridColumn37;

    private RepositoryItemTextEdit repositoryItemTextEdit8;

    private GridColumn gridColumn38;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;

    private GridColumn gridColumn39;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;

    private GridColumn gridColumn40;

    private GridColumn gridColumn41;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;

    private bk helper1;

    private RepositoryItemCalcEdit repositoryItemCalcEdit1;

    private RepositoryItemCalcEdit repositoryItemCalcEdit2;

    private RepositoryItemCalcEdit repositoryItemCalcEdit3;

    private RepositoryItemCalcEdit repositoryItemCalcEdit4;

    private RepositoryItemCalcEdit repositoryItemCalcEdit5;

    private RepositoryItemCalcEdit repositoryItemCalcEdit6;

    private RepositoryItemCalcEdit repositoryItemCalcEdit7;

    private Label label28;

    private ComboBox comboBox11;

    private ContextMenuStrip contextMenuStrip1;

    private ToolStripMenuItem toolStripMenuItem1;

    private TabPage tabPage4;

    private GridControl gridControl4;

    private GridView gridView5;

    private GridColumn gridColumn42;

    private GridColumn gridColumn43;

    private GridColumn gridColumn44;

    private GridColumn gridColumn45;

    private GridColumn gridColumn46;

    private GridColumn gridColumn47;

    private GridColumn gridColumn48;

    private GridColumn gridColumn49;

    private GridColumn gridColumn50;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;

    private GridColumn gridColumn51;

    private GridColumn gridColumn52;

    private RepositoryItemCheckEdit repositoryItemCheckEdit1;

    private DataView dataView18;

    private DataView dataView19;

    private TabPage tabPage5;

    private GridControl gridControl5;

    private GridView gridView6;

    private GridColumn gridColumn53;

    private GridColumn gridColumn54;

    private RepositoryItemDateEdit repositoryItemDateEdit1;

    private GridColumn gridColumn55;

    private GridColumn gridColumn56;

    private RepositoryItemDateEdit repositoryItemDateEdit2;

    private GridColumn gridColumn57;

    private Button button5;

    private DateTimePicker dateTimePicker3;

    private DateTimePicker dateTimePicker4;

    private Label label29;

    private Label label30;

    private DataView dataView20;

    private TextBox textBox23;

    private ComboBox comboBox12;

    private DateTimePicker dateTimePicker5;

    private SplitContainerControl splitContainerControl2;

    private Button button6;

    private DateTimePicker dateTimePicker6;

    private Label label31;

    private DateTimePicker dateTimePicker7;

    private Label label32;

    private XtraTabControl xtraTabControl2;

    private XtraTabPage xtraTabPage3;

    private XtraTabPage xtraTabPage4;

    private GridControl gridControl6;

    private GridView gridView7;

    private GridColumn gridColumn58;

    private GridColumn gridColumn59;

    private GridColumn gridColumn60;

    private GridColumn gridColumn61;

    private GridColumn gridColumn62;

    private SplitContainerControl splitContainerControl3;

    private GridColumn gridColumn63;

    private GridColumn gridColumn64;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;

    private GridColumn gridColumn65;

    private GridColumn gridColumn66;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;

    private DataView dataView21;

    private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;

    private GridColumn gridColumn67;

    private RepositoryItemMemoEdit repositoryItemMemoEdit1;

    private DataView dataView22;

    private DataView dataView23;

    private DataView dataView24;

    private Button button7;

    private bk helper2;

    private SplitContainerControl splitContainerControl4;

    private SplitContainerControl splitContainerControl5;

    private ContextMenuStrip contextMenuStrip2;

    private ToolStripMenuItem toolStripMenuItem2;

    private GridColumn gridColumn68;

    private GridColumn gridColumn69;

    private ToolStripMenuItem toolStripMenuItem3;

    private ButtonEdit buttonEdit1;

    private ToolStripMenuItem toolStripMenuItem4;

    private GridColumn gridColumn70;

    private TextBox textBox24;

    private GridColumn gridColumn71;

    private GridColumn gridColumn72;

    private GridColumn gridColumn73;

    private RepositoryItemTextEdit repositoryItemTextEdit9;

    private RepositoryItemTextEdit repositoryItemTextEdit10;

    private GridColumn gridColumn74;

    private RepositoryItemDateEdit repositoryItemDateEdit3;

    private GridColumn gridColumn75;

    private RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit1;

    private RepositoryItemPictureEdit repositoryItemPictureEdit1;

    private CustomGridView customGridView1;

    private GridColumn gridColumn76;

    private GridColumn gridColumn77;

    private GridColumn gridColumn78;

    private GridColumn gridColumn79;

    private ToolStripMenuItem toolStripMenuItem5;

    private TextBox textBox25;

    private TextBox textBox26;

    private Label label33;

    private TextBox textBox27;

    private PictureBox pictureBox1;

    private IContainer components;

    /// <summary>
    /// Column name kept as a constant so that every use of the sort column spells it the same way.
    /// </summary>
    private const string SortIdField = "SortID";

    /// <summary>
    /// True only during the buttonEdit1.Select() call in ProcessCmdKey. Any focus-change handler
    /// that runs during that call can read it to tell an Escape-driven focus move from a normal
    /// one.
    /// </summary>
    private bool isEscaping;

    /// <summary>
    /// Both streams are created with the form and released only in Dispose, so they live for the
    /// form's whole lifetime.
    /// </summary>
    private MemoryStream memoryStream1 = new MemoryStream();

    private MemoryStream memoryStream2 = new MemoryStream();

    private string text14;

    private bool flag21;

    /// <summary>
    /// Holds a DevExpress hit-test result, which describes the grid element found under a point.
    /// </summary>
    private GridHitInfo gridHitInfo;

    public FrmSalesOrder()
    {
        // The splash is shown first. DoEvents lets it paint before the slower setup steps block
        // the UI thread.
        splash = new FrmSplash();
        splash.Show();
        System.Windows.Forms.Application.DoEvents();
        // piProgress is a static value on FrmSplash. Refresh is called after each change so the
        // splash repaints with the new value; the value moves from 5 here to 10 after the labels
        // and sizes are set.
        FrmSplash.piProgress = 5;
        splash.Refresh();
        // zej() runs before any popup, label, size or column setting below. Those later lines read
        // designer fields such as helpProvider and the grid columns, so this order is kept.
        zej();
        // The quotation popup is wrapped and made resizable before the rest of the layout work,
        // and its grid controls are subscribed to a few lines later.
        quotationPopup = new Popup(quotationPopupGrid);
        quotationPopup.Resizable = true;
        LoadLabel();
        base.BackColor = FrmMain.pcSkillColor;
        // The size is read after LoadLabel() and the BackColor change, so both values reflect the
        // form as built at this point.
        initialWidth = base.Width;
        initialHeight = base.Height;
        FrmSplash.piProgress = 10;
        splash.Refresh();
        helpProvider.HelpNamespace = FrmMain.pszHelpFile;
        // Five columns of gridColumn1 through gridColumn14 (6, 7, 8, 2 and 3) share one format
        // string from FrmMain, so changing that static value changes all five together.
        gridColumn6.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        gridColumn7.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        gridColumn8.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        gridColumn2.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        // BindingContext returns the same currency manager for dataView3 each time within this
        // form's binding context. Every change of dataView3's current row therefore calls
        // TextBoxDetail_GotFocus, even though the handler's name suggests a focus event.
        BindingContext[dataView3].PositionChanged += TextBoxDetail_GotFocus;
        // A key press in the quotation popup's Edtshort and a double-click on its Edtcode both
        // reach handlers on this form through these subscriptions.
        quotationPopupGrid.Edtshort.KeyDown += Edtshort_KeyDown;
        quotationPopupGrid.Edtcode.DoubleClick += Edtcode_DoubleClick;
        // The unit and order popups are built only after the quotation popup setup and splash
        // update. Of these two, only the order popup is made resizable.
        unitPopup = new Popup(unitPopupGrid);
        orderPopup = new Popup(orderPopupGrid);
        orderPopup.Resizable = true;
        gridColumn17.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        // gridColumn19 is the one column in this group given FrmMain.pszNumberF000 instead of
        // pszNumberF0, so it is formatted differently from its neighbours.
        gridColumn19.DisplayFormat.FormatString = FrmMain.pszNumberF000;
        gridColumn18.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        gridColumn35.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        gridColumn36.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        // Registered after zej() and the other setup, so position changes made while the form is
        // being built before this point do not update currentPosition.
        BindingContext[dataView1].PositionChanged += DataView1_PositionChanged;
        // Routes keyboard input and double-clicks from the unit and order popup grids to this
        // form's handlers. Each popup grid gets one subscription for keys and one for
        // double-clicks.
        unitPopupGrid.viewPopup.KeyDown += viewPopup_KeyDown;
        unitPopupGrid.gridPopup.DoubleClick += gridPopup_DoubleClick;
        orderPopupGrid.gridView1.KeyDown += popupGrid_KeyDown;
        orderPopupGrid.gridControl1.DoubleClick += gridControl1_DoubleClick;
    }

    /// <summary>
    /// Called by dataView1's currency manager whenever its current row changes, and nowhere else in
    /// the code shown.
    /// </summary>
    private void DataView1_PositionChanged(object sender, EventArgs e)
    {
        // Reads Position directly from the binding context instead of the event arguments, which
        // carry no position.
        currentPosition = BindingContext[dataView1].Position;
    }

    /// <summary>
    /// Shows FrmLotNumber for the current row of dataView11. Three conditions must all hold:
    /// dataView11 has a current row, gridView2's focused column has the expected field name, and
    /// the row's item-type value equals one of two values. The row is taken from dataView11's
    /// currency manager, not from gridView2's focused row handle.
    /// </summary>
    private void OpenLotNumbers(object sender, EventArgs e)
    {
        // Example: with five rows and the fourth current, position is 3, so dataView11[3] supplies
        // both the item type and the value passed to LoadData.
        int position = BindingContext[dataView11].Position;
        // A position of -1 means dataView11 has no current row, for example when it is empty.
        // Indexing the view with -1 would throw, so the method returns first.
        if (position == -1)
        {
            return;
        }
        // Only a focus on one particular column of gridView2 opens the dialog; focus on any other
        // column returns without action.
        if (gridView2.FocusedColumn.FieldName != bv.axad(4160))
        {
            return;
        }
        // The field value is converted with ToString, so a DBNull value becomes an empty string,
        // which fails both comparisons below.
        string itemType = dataView11[position][bv.axad(33108)].ToString();
        // Any item type other than these two values does nothing and shows no message.
        if (itemType == bv.axad(33088) || itemType == bv.axad(33145))
        {
            // The using block disposes the dialog once ShowDialog returns, so each call creates a
            // new FrmLotNumber.
            using (FrmLotNumber frmLotNumber = new FrmLotNumber())
            {
                // The current row's value in another column is passed to LoadData together with 0
                // before the dialog is shown, so the dialog has its data before it appears.
                frmLotNumber.LoadData(dataView11[position][bv.axad(4542)].ToString(), 0);
                // Modal with this form as owner, so the sales order form is blocked until the
                // lot-number dialog closes.
                frmLotNumber.ShowDialog(this);
            }
        }
    }

    /// <summary>
    /// Sees command keys before the focused control does. Only a plain Escape is matched: keyData
    /// includes modifier bits, so Shift+Escape is not equal to Keys.Escape and is ignored here.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape)
        {
            // On any other tab Escape is not intercepted, and only the base handling below
            // applies.
            if (tabControl1.SelectedIndex == 0)
            {
                // isEscaping is set before Select and cleared right after it. Handlers raised by
                // the focus change during Select see true; any later code sees false.
                isEscaping = true;
                buttonEdit1.Select();
                isEscaping = false;
            }
        }
        // The key is always passed on to the base class, even after the focus move, so Escape
        // still gets its normal form handling and this override never reports the key as handled
        // by itself.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Follows the standard dispose pattern: managed objects are released only when disposing is
    /// true, and the base class is always called.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The two streams are created by field initializers and are never null here, so they
            // are disposed without a check.
            memoryStream1.Dispose();
            memoryStream2.Dispose();
            // components can be null if the form never created the container, so it is checked
            // before disposal.
            if (components != null)
            {
                components.Dispose();
            }
        }
        // Called outside the if block, so the base form releases its own resources on both the
        // explicit and the finalizer path.
        base.Dispose(disposing);
    }
}
}
