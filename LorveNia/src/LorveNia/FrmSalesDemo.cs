/*
 * Sets up a sales form that opens inside a parent window. The constructor shows a splash window
 * and raises its progress value while the form builds its controls. It copies shared settings from
 * static fields of FrmMain: form number, back color, number and date formats, and help file. It
 * then hooks position-change events on three data views and key and double-click events on a popup
 * grid. The dataView1 and dataView7 handlers keep each view's current row index in a field. Escape
 * on the first tab moves focus to comboBox1, and Dispose releases two memory streams and the
 * designer components.
 */
namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraPrinting.Preview;
    using DevExpress.XtraReports.UI;

    public partial class FrmSalesDemo : MDIForm
    {
        private ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// Created and shown in the constructor, which repaints it twice as progress rises but does
        /// not close it.
        /// </summary>
        private FrmSplash splash;
        private XtraReport report = new XtraReport();
        /// <summary>
        /// Fifty-five ODBC commands, each created empty along with the form; the constructor gives
        /// none of them a connection or command text.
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
        private OdbcCommand command24 = new OdbcCommand();
        private OdbcCommand command25 = new OdbcCommand();
        private OdbcCommand command26 = new OdbcCommand();
        private OdbcCommand command27 = new OdbcCommand();
        private OdbcCommand command28 = new OdbcCommand();
        private OdbcCommand command29 = new OdbcCommand();
        private OdbcCommand command30 = new OdbcCommand();
        private OdbcCommand command31 = new OdbcCommand();
        private OdbcCommand command32 = new OdbcCommand();
        private OdbcCommand command33 = new OdbcCommand();
        private OdbcCommand command34 = new OdbcCommand();
        private OdbcCommand command35 = new OdbcCommand();
        private OdbcCommand command36 = new OdbcCommand();
        private OdbcCommand command37 = new OdbcCommand();
        private OdbcCommand command38 = new OdbcCommand();
        private OdbcCommand command39 = new OdbcCommand();
        private OdbcCommand command40 = new OdbcCommand();
        private OdbcCommand command41 = new OdbcCommand();
        private OdbcCommand command42 = new OdbcCommand();
        private OdbcCommand command43 = new OdbcCommand();
        private OdbcCommand command44 = new OdbcCommand();
        private OdbcCommand command45 = new OdbcCommand();
        private OdbcCommand command46 = new OdbcCommand();
        private OdbcCommand command47 = new OdbcCommand();
        private OdbcCommand command48 = new OdbcCommand();
        private OdbcCommand command49 = new OdbcCommand();
        private OdbcCommand command50 = new OdbcCommand();
        private OdbcCommand command51 = new OdbcCommand();
        private OdbcCommand command52 = new OdbcCommand();
        private OdbcCommand command53 = new OdbcCommand();
        private OdbcCommand command54 = new OdbcCommand();
        private OdbcCommand command55 = new OdbcCommand();
        private OdbcDataReader dataReader;
        private LorveNiaEnum.RefreshToolbarText refreshToolbarText;
        private Color firstColor;
        private Color secondColor;
        private DataView dataView1;
        private DataRowView currentRow;
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Created as a field initializer so that it already exists when the constructor wraps it
        /// in popup and hooks its view's KeyDown and its grid's DoubleClick.
        /// </summary>
        private PopupDataGridUM popupDataGrid = new PopupDataGridUM();
        private Popup popup;
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        private GridCheckMarksSR gridCheckMarks;
        private bool flag1;
        private bool flag2;
        private bool flag3;
        private bool flag4;
        private bool flag5;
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
        /// <summary>
        /// The only one of flag1 to flag19 that starts as true; all the others start false.
        /// </summary>
        private bool flag16 = true;
        private bool flag17;
        private bool flag18;
        private string text6 = "";
        private string text7 = "";
        private string text8 = "";
        private int counter1 = 0;
        private int counter2;
        /// <summary>
        /// Both sizes are read in the constructor after InitializeComponent, InitializeItems and
        /// LoadLabel have run, so they hold the size the form has once it is built.
        /// </summary>
        private int initialHeight;
        private int initialWidth;
        private int counter3;
        /// <summary>
        /// A copy of FrmMain.piFormNo taken once at construction, so later changes to that static
        /// value do not reach this field.
        /// </summary>
        private int formNo;
        /// <summary>
        /// Set by OnDataView1PositionChanged to the row index of dataView1's binding manager; it
        /// stays 0 until that position first changes.
        /// </summary>
        private int dataView1Position;
        private int counter4;
        /// <summary>
        /// Set the same way from dataView7 by OnDataView7PositionChanged, and also 0 until the
        /// first change.
        /// </summary>
        private int dataView7Position;
        private double amount1;
        private int counter5;
        private double amount2;
        private double amount3;
        private string text1;
        private string text2;
        private string text3;
        private string text4;
        private string text5;
        private DialogResult dialogResult;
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
        private System.Collections.ArrayList list16 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list17 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list18 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list19 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list20 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list21 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list22 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list23 = new System.Collections.ArrayList();
        private HelpProvider helpProvider;
        private TabControl tabControl;
        private TabPage tabPage1;
        private AccPanel panel1;
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private dsCommon commonData;
        private DataView dataView2;
        private DataView dataView3;
        private DataView dataView4;
        private DataView dataView5;
        private dsInventory inventoryData;
        private DateTimePicker dateTimePicker1;
        private DataView dataView6;
        private DataView dataView7;
        private Label label4;
        private DataView dataView8;
        private Label label5;
        private CheckBox checkBox2;
        private Label label6;
        private TabPage tabPage2;
        private DateTimePicker dateTimePicker2;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private Label label7;
        private Label label8;
        private ComboBox comboBox7;
        private CheckBox checkBox1;
        private Label label9;
        private TextBox textBox1;
        private DataView dataView9;
        private Button button1;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private Label label10;
        private Label label11;
        private AccPanel panel2;
        private AccPanel panel3;
        private DataView dataView10;
        private Button button2;
        private Label label12;
        private DataView dataView11;
        private dsInventoryR inventoryReportData;
        private DataView dataView12;
        private DataView dataView13;
        private DataView dataView14;
        private SplitContainerControl splitContainerControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridView gridView2;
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
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private RepositoryItemLookUpEdit lookUpEdit1;
        private RepositoryItemLookUpEdit lookUpEdit2;
        private RepositoryItemLookUpEdit lookUpEdit3;
        private RepositoryItemLookUpEdit lookUpEdit4;
        private RepositoryItemLookUpEdit lookUpEdit5;
        private GridColumn gridColumn18;
        private Button button3;
        private DataView dataView15;
        private bk dataSet1;
        private GridControl gridControl2;
        private GridView gridView3;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private DataView dataView16;
        private GridControl gridControl3;
        private GridView gridView4;
        private GridColumn gridColumn27;
        private RepositoryItemLookUpEdit lookUpEdit6;
        private GridColumn gridColumn28;
        private RepositoryItemLookUpEdit lookUpEdit7;
        private GridColumn gridColumn29;
        private RepositoryItemLookUpEdit lookUpEdit8;
        private GridColumn gridColumn30;
        private RepositoryItemTextEdit textEdit1;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private Button button4;
        private TextBox textBox2;
        private GridControl gridControl4;
        private GridView gridView5;
        private GridColumn gridColumn35;
        private RepositoryItemLookUpEdit lookUpEdit9;
        private GridColumn gridColumn36;
        private RepositoryItemLookUpEdit lookUpEdit10;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private RepositoryItemCheckEdit checkEdit1;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        private Button button5;
        private SplitContainerControl splitContainerControl2;
        private SplitContainerControl splitContainerControl3;
        private RepositoryItemButtonEdit buttonEdit1;
        private RepositoryItemTextEdit textEdit2;
        private RepositoryItemTextEdit textEdit3;
        private RepositoryItemTextEdit textEdit4;
        private RepositoryItemTextEdit textEdit5;
        private RepositoryItemButtonEdit buttonEdit2;
        private RepositoryItemLookUpEdit lookUpEdit11;
        private RepositoryItemDateEdit dateEdit1;
        private RepositoryItemTextEdit textEdit6;
        private DataView dataView17;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuItem1;
        private RepositoryItemCustomGridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit pictureEdit1;
        private CustomGridView customGridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private PictureBox pictureBox1;
        private IContainer components;
        /// <summary>
        /// True only for the length of the comboBox1.Select call in ProcessCmdKey, so event
        /// handlers that run during that focus change can tell it came from Escape.
        /// </summary>
        private bool escapePressed;
        private string text9;
        private int counter6;
        private double amount4;
        private bool flag19;
        /// <summary>
        /// Both streams are created with the form and are disposed in Dispose when disposing is
        /// true.
        /// </summary>
        private MemoryStream stream1 = new MemoryStream();
        private MemoryStream stream2 = new MemoryStream();

        public FrmSalesDemo()
        {
            // The splash is shown first and Application.DoEvents lets it paint before the slower
            // control set-up runs on the same thread.
            splash = new FrmSplash();
            splash.Show();
            Application.DoEvents();
            // Progress goes through the static FrmSplash.piProgress field, and Refresh repaints
            // the splash after each change: first 5, then 10 once the controls are built.
            FrmSplash.piProgress = 5;
            splash.Refresh();
            // InitializeComponent must run before InitializeItems, LoadLabel and every later line,
            // because those lines use controls, columns and views that have no initializer in
            // their field declarations.
            InitializeComponent();
            InitializeItems();
            formNo = FrmMain.piFormNo;
            LoadLabel();
            // The color and the format strings below are read from FrmMain's static fields at this
            // moment, so later changes there do not reach this form.
            this.BackColor = FrmMain.pcSkillColor;
            initialWidth = this.Width;
            initialHeight = this.Height;
            FrmSplash.piProgress = 10;
            splash.Refresh();
            // F0 formats go on the count-like columns and F000 on gridColumn23 and gridColumn37;
            // each string is taken as given from FrmMain.
            gridColumn14.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn17.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn11.DisplayFormat.FormatString = FrmMain.pszDateTime;
            helpProvider.HelpNamespace = FrmMain.pszHelpFile;
            // BindingContext[dataView3] returns this form's binding manager for that view and
            // creates it if needed, so only controls bound through this form's context move the
            // position that raises the event.
            this.BindingContext[dataView3].PositionChanged += new EventHandler(OnDataView3PositionChanged);
            // popupDataGrid is already built by its field initializer, so it can be passed
            // straight to the Popup wrapper.
            popup = new Popup(popupDataGrid);
            gridColumn21.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn23.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            gridColumn22.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn30.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn37.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            // These two handlers only copy the new position into dataView1Position and
            // dataView7Position, so the last selected row of each view can be read later without
            // asking the binding manager.
            this.BindingContext[dataView1].PositionChanged += new EventHandler(OnDataView1PositionChanged);
            this.BindingContext[dataView7].PositionChanged += new EventHandler(OnDataView7PositionChanged);
            // Handlers are added to the popup's inner view and grid rather than to the Popup
            // wrapper, so keys and double-clicks inside the popup list reach this form.
            popupDataGrid.viewPopup.KeyDown += new KeyEventHandler(OnPopupViewKeyDown);
            popupDataGrid.gridPopup.DoubleClick += new EventHandler(OnPopupGridDoubleClick);
        }

        /// <summary>
        /// Reads the position from the binding manager instead of from the sender, giving the row
        /// index of dataView1 in this form's binding context.
        /// </summary>
        private void OnDataView1PositionChanged(object sender, EventArgs e)
        {
            dataView1Position = this.BindingContext[dataView1].Position;
        }

        private void OnDataView7PositionChanged(object sender, EventArgs e)
        {
            dataView7Position = this.BindingContext[dataView7].Position;
        }

        /// <summary>
        /// Runs before the focused control handles a command key, so Escape is seen here even when
        /// an editor inside a grid has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the first tab page reacts; on any other tab Escape goes straight to the base
            // class.
            if (keyData == Keys.Escape && tabControl.SelectedIndex == 0)
            {
                // The flag is set before Select and cleared after it, so it is true only while
                // focus moves to comboBox1.
                escapePressed = true;
                comboBox1.Select();
                escapePressed = false;
            }
            // Always returns the base result, so Escape is not consumed here and the rest of the
            // key handling still sees it.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The streams and components are released only when disposing is true, which is the call
        /// from Dispose(); the base call runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The two memory streams are released before the designer components.
                stream1.Dispose();
                stream2.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called in every case so the base form releases its own resources.
            base.Dispose(disposing);
        }
    }
}
