/*
 * Defines, as one part of a partial class, an MDI child form that keeps ODBC command objects,
 * scratch values and lists, data sets, data views and WinForms and DevExpress grid controls as
 * instance fields. The constructor builds the form while a splash window is on screen. It shows
 * the splash, processes pending messages and reports progress before and after control setup. It
 * then applies a shared back color, numeric display formats and the help file, all taken from
 * static members of FrmMain. The format and help steps use control fields that have no
 * initializer, so they must run after InitializeComponent.
 */
namespace LorveNia
{
    using static LorveNia.LorveNiaEnum;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using System.Collections;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmPurchaseCan : MDIForm
    {
        /// <summary>
        /// Created and shown first in the constructor, before any control exists, so progress can
        /// be reported while the rest of the form is built.
        /// </summary>
        private FrmSplash fSplash;
        /// <summary>
        /// Each command field below is its own OdbcCommand instance, made by a field initializer
        /// that runs before the constructor body. None has command text or a connection here, and
        /// settings made on one don't carry over to another.
        /// </summary>
        private OdbcCommand sqlcmd = new OdbcCommand();
        private OdbcCommand Cmd = new OdbcCommand();
        private OdbcCommand Cmd1 = new OdbcCommand();
        private OdbcCommand _Cmd = new OdbcCommand();
        private OdbcCommand _Cmd1 = new OdbcCommand();
        private OdbcCommand _Cmd2 = new OdbcCommand();
        private OdbcCommand _Cmd3 = new OdbcCommand();
        private OdbcCommand oCmd = new OdbcCommand();
        private OdbcCommand oCmd1 = new OdbcCommand();
        private OdbcCommand oCmd2 = new OdbcCommand();
        /// <summary>
        /// The only data reader field. Unlike the commands it has no initializer, so it stays null
        /// until assigned.
        /// </summary>
        private OdbcDataReader sqldr;
        private OdbcCommand sqlcmd1 = new OdbcCommand();
        private OdbcCommand sqlcmd2 = new OdbcCommand();
        private OdbcCommand sqlcmd3 = new OdbcCommand();
        private OdbcCommand sqlcmd4 = new OdbcCommand();
        private OdbcCommand sqlcmd5 = new OdbcCommand();
        private OdbcCommand sqlcmd6 = new OdbcCommand();
        private OdbcCommand oSQlComd = new OdbcCommand();
        private OdbcCommand oSQlComd1 = new OdbcCommand();
        private OdbcCommand oSQlComd2 = new OdbcCommand();
        private OdbcCommand oSQlComd3 = new OdbcCommand();
        private OdbcCommand oSQlComd4 = new OdbcCommand();
        private OdbcCommand oSQlComd5 = new OdbcCommand();
        private OdbcCommand oSQlComd6 = new OdbcCommand();
        private OdbcCommand oSQlComd7 = new OdbcCommand();
        private OdbcCommand oSQlComd8 = new OdbcCommand();
        private OdbcCommand oSQlComd9 = new OdbcCommand();
        private OdbcCommand cmd = new OdbcCommand();
        private OdbcCommand cmd1 = new OdbcCommand();
        private OdbcCommand cmd2 = new OdbcCommand();
        private OdbcCommand cmd3 = new OdbcCommand();
        private OdbcCommand oCmd3 = new OdbcCommand();
        private OdbcCommand oCmd4 = new OdbcCommand();
        private OdbcCommand oCmd5 = new OdbcCommand();
        private OdbcCommand oCmd6 = new OdbcCommand();
        private OdbcCommand oCmd7 = new OdbcCommand();
        private OdbcCommand oCmd8 = new OdbcCommand();
        private OdbcCommand oCmd9 = new OdbcCommand();
        private OdbcCommand oCmd10 = new OdbcCommand();
        private OdbcCommand oCmd11 = new OdbcCommand();
        private OdbcCommand oCmd12 = new OdbcCommand();
        private OdbcCommand oCmd13 = new OdbcCommand();
        private OdbcCommand oCmd14 = new OdbcCommand();
        private OdbcCommand oCmd15 = new OdbcCommand();
        private OdbcCommand oCmd16 = new OdbcCommand();
        private OdbcCommand oCmd17 = new OdbcCommand();
        private OdbcCommand oCmd18 = new OdbcCommand();
        private OdbcCommand oCmd19 = new OdbcCommand();
        private OdbcCommand oCmd20 = new OdbcCommand();
        private OdbcCommand oCmd21 = new OdbcCommand();
        private OdbcCommand oCmd22 = new OdbcCommand();
        private OdbcCommand oCmd23 = new OdbcCommand();
        /// <summary>
        /// Created empty by its initializer, so it is non-null and has no columns or rows when the
        /// constructor body starts.
        /// </summary>
        private DataTable dt = new DataTable();
        private HelpProvider helpProvider1;
        /// <summary>
        /// A separate command instance with the same empty starting state as the commands above.
        /// </summary>
        private OdbcCommand cmdDel = new OdbcCommand();
        /// <summary>
        /// Built at field initialization, independently of the control fields declared further
        /// down.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

        private RefreshToolbarText refreshToolbarText;
        /// <summary>
        /// Has no initializer, so it starts as Color.Empty, the default value of the Color struct.
        /// </summary>
        private Color savedColor;
        /// <summary>
        /// Has no initializer; both dvData and drvCurrent start null.
        /// </summary>
        private DataView dvData;
        private DataRowView drvCurrent;
        /// <summary>
        /// Each form instance gets its own object through this initializer.
        /// </summary>
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        /// <summary>
        /// These bool fields start false by default, except bFlag7, which is initialized to true.
        /// </summary>
        private bool bFlag1;
        private bool bFlag2;
        private bool bFlag3;
        private bool bFlag4;
        private bool bFlag5;
        private bool bFlag6;
        private bool bFlag7 = true;
        /// <summary>
        /// Set in the constructor from base.Width and base.Height right after InitializeComponent,
        /// so they hold the form's size before it is first shown or resized by the user.
        /// </summary>
        private int Iheight;
        private int Iwidth;
        /// <summary>
        /// These integer fields have no initializer, so each starts at 0.
        /// </summary>
        private int iIndex1;
        private int iIndex2;
        private int iIndex3;
        /// <summary>
        /// These double fields start at 0.0, except dFactor, which starts at 1.
        /// </summary>
        private double dValue1;
        private double dValue2;
        private double dValue3;
        private double dValue4;
        private double dValue5;
        private double dValue6;
        private double dValue7;
        private double dValue8;
        /// <summary>
        /// Initialized to 1 rather than the default 0. A product with it leaves the other factor
        /// unchanged until it is reassigned, for example 250 * 1 = 250.
        /// </summary>
        private double dFactor = 1d;
        private bool bFlag8;
        /// <summary>
        /// These string fields start null, except sValue15, which starts as an empty string.
        /// Calling an instance method on any of the others before assignment throws
        /// NullReferenceException.
        /// </summary>
        private string sValue1;
        private string sValue2;
        private string sValue3;
        private string sValue4;
        private string sValue5;
        private string sValue6;
        private string sValue7;
        private string sValue8;
        private string sValue9;
        private string sValue10;
        private string sValue11;
        private string sValue12;
        private string sValue13;
        private string sValue14;
        private string sValue15 = "";
        /// <summary>
        /// DialogResult is an enum, so this field starts as DialogResult.None (value 0) until
        /// assigned.
        /// </summary>
        private DialogResult dialogResult;
        /// <summary>
        /// Each list is a separate empty ArrayList made at field initialization. ArrayList stores
        /// items as object, so value types are boxed and reads need a cast back.
        /// </summary>
        private ArrayList alList1 = new ArrayList();
        private ArrayList alList2 = new ArrayList();
        private ArrayList alList3 = new ArrayList();
        private ArrayList alList4 = new ArrayList();
        private ArrayList alList5 = new ArrayList();
        private ArrayList alList6 = new ArrayList();
        private ArrayList alList7 = new ArrayList();
        private ArrayList alList8 = new ArrayList();
        private ArrayList alList9 = new ArrayList();
        private ArrayList alList10 = new ArrayList();
        private ArrayList alList11 = new ArrayList();
        private ArrayList alList12 = new ArrayList();
        private ArrayList alList13 = new ArrayList();
        private ArrayList alList14 = new ArrayList();
        private ArrayList alList15 = new ArrayList();
        private ArrayList alList16 = new ArrayList();
        private ArrayList alList17 = new ArrayList();
        private ArrayList alList18 = new ArrayList();
        private ArrayList alList19 = new ArrayList();
        private ArrayList alList20 = new ArrayList();
        private ArrayList alList21 = new ArrayList();
        private ArrayList alList22 = new ArrayList();
        private ArrayList alList23 = new ArrayList();
        private ArrayList alList24 = new ArrayList();
        private ArrayList alList25 = new ArrayList();
        private ArrayList alList26 = new ArrayList();
        private ArrayList alList27 = new ArrayList();
        private ArrayList alList28 = new ArrayList();
        private ArrayList alList29 = new ArrayList();
        private ArrayList alList30 = new ArrayList();
        private ArrayList alList31 = new ArrayList();
        private ArrayList alList32 = new ArrayList();

        /// <summary>
        /// The control, data set and view fields from here down have no initializers and are null
        /// until the constructor's setup assigns them.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private AccPanel accPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox1;
        private dsCommon dsCommon1;
        /// <summary>
        /// A DataView presents a filtered and sorted view over one DataTable without copying its
        /// rows. Several such fields are declared across this list.
        /// </summary>
        private DataView dataView1;
        private DataView dataView2;
        private DataView dataView3;
        private DataView dataView4;
        private DataView dataView5;
        private dsInventory dsInventory1;
        private DataView dataView6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private DataView dataView7;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.ComboBox comboBox6;
        private DataView dataView8;
        private DataView dataView9;
        private AccPanel accPanel2;
        private System.Windows.Forms.Button button1;
        private DataView dataView10;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private dsAccount dsAccount1;
        private DataView dataView11;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox24;
        private AccPanel accPanel3;
        private DataView dataView12;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage3;
        private DataView dataView13;
        private DataView dataView14;
        private DataView dataView15;
        private System.Windows.Forms.CheckBox checkBox3;
        private DataView dataView16;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        /// <summary>
        /// Each GridControl here is followed by a GridView field. In DevExpress the GridControl
        /// hosts the view, and the view holds the GridColumn objects.
        /// </summary>
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        /// <summary>
        /// TVatAmount, TWHTAmount and TVatRate are GridColumn fields whose display formats the
        /// constructor sets. TVatRate gets pszNumberF000, while the two amount columns get
        /// pszNumberF0.
        /// </summary>
        private GridColumn TVatAmount;
        private GridColumn TWHTAmount;
        private GridColumn TVatRate;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private XtraTabPage xtraTabPage2;
        private GridControl gridControl2;
        private GridView gridView2;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        /// <summary>
        /// Despite its name, this field and the next are GridColumn objects, not repository
        /// editors. That is why the constructor assigns to their column DisplayFormat.
        /// </summary>
        private GridColumn repositoryItemTextEdit7;
        private GridColumn repositoryItemTextEdit8;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private GridColumn gridColumn22;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridControl gridControl3;
        private GridView gridView3;
        /// <summary>
        /// The constructor builds a footer summary format for this column but sets no cell
        /// DisplayFormat for it, unlike TextAmountColumn and TSAmount.
        /// </summary>
        private GridColumn TTotalAmount;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private GridColumn gridColumn23;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private GridColumn gridColumn24;
        private GridControl gridControl4;
        private GridView gridView4;
        private GridColumn gridColumn25;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridColumn gridColumn26;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private GridColumn gridColumn27;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        /// <summary>
        /// The constructor formats this column with pszNumberF0, like the other amount columns.
        /// </summary>
        private GridColumn TAmount;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage4;
        private SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label34;
        private GridControl gridControl5;
        private GridView gridView5;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private DataView dataView17;
        private GridControl gridControl6;
        private GridView gridView6;
        private GridColumn gridColumn38;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private GridColumn gridColumn39;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private GridColumn gridColumn40;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private GridColumn gridColumn41;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private GridColumn gridColumn42;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private GridColumn gridColumn43;
        /// <summary>
        /// Named like a column but typed as a repository text editor. The GridColumn
        /// TextAmountColumn further down is a separate object.
        /// </summary>
        private RepositoryItemTextEdit TextAmount;
        private GridColumn gridColumn44;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private GridColumn gridColumn45;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private GridColumn gridColumn46;
        private RepositoryItemTextEdit repositoryItemTextEdit9;
        private GridColumn gridColumn47;
        private RepositoryItemTextEdit repositoryItemTextEdit10;
        private GridColumn gridColumn48;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private GridColumn gridColumn49;
        private RepositoryItemTextEdit repositoryItemTextEdit11;
        private GridColumn gridColumn50;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumn51;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn52;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private RepositoryItemTextEdit repositoryItemTextEdit12;
        private AccPanel accPanel4;
        private GridControl gridControl7;
        private GridView gridView7;
        private GridColumn gridColumn53;
        private GridColumn gridColumn54;
        /// <summary>
        /// This column and TSAmount get the same pszNumberF0 specifier, both for cell display and,
        /// wrapped as a composite string, for their footer summaries.
        /// </summary>
        private GridColumn TextAmountColumn;
        private RepositoryItemTextEdit repositoryItemTextEdit13;
        private GridColumn TSAmount;
        private RepositoryItemTextEdit repositoryItemTextEdit14;
        private DataView dataView18;
        private GridColumn gridColumn55;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DataView dataView19;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button button5;

        /// <summary>
        /// Order matters here: the splash is shown and repainted before InitializeComponent, and
        /// the control fields are touched only after it.
        /// </summary>
        public FrmPurchaseCan()
        {
            this.fSplash = new FrmSplash();
            this.fSplash.Show();
            // Application.DoEvents processes queued window messages, so the newly shown splash can
            // paint before the rest of the constructor keeps the UI thread busy.
            Application.DoEvents();
            // piProgress is reached through the type name, so it is a static value shared by every
            // FrmSplash instance. It is set to 5 here and to 10 after control setup, and each
            // assignment is followed by a Refresh that repaints the splash at once.
            FrmSplash.piProgress = 5;
            this.fSplash.Refresh();
            this.InitializeComponent();
            this.LoadLabel();
            // Applied after InitializeComponent, so this shared color replaces any BackColor
            // assigned earlier in construction.
            this.BackColor = FrmMain.pcSkillColor;
            // Captured before the form is shown, so the values are the starting dimensions and
            // later resizing does not change these fields.
            this.Iwidth = base.Width;
            this.Iheight = base.Height;
            FrmSplash.piProgress = 10;
            this.fSplash.Refresh();
            // These column fields have no initializer, so these assignments would throw
            // NullReferenceException if moved above InitializeComponent.
            this.TAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.TVatAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // The rate column uses pszNumberF000, a different static format string from the
            // pszNumberF0 given to every amount column here.
            this.TVatRate.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.TWHTAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.repositoryItemTextEdit7.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.repositoryItemTextEdit8.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // SummaryItem.DisplayFormat is a composite format string, so the bare specifier is
            // wrapped in an index-0 placeholder. A specifier such as N2, for instance, would give
            // "{0:N2}", and a summary value of 1234.5 would then show as 1,234.50 under an en-US
            // culture.
            this.TTotalAmount.SummaryItem.DisplayFormat = "{0:"+ FrmMain.pszNumberF0 + "}";
            this.TextAmountColumn.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.TSAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // Uses the same wrapping as for TTotalAmount, here for the footer summaries of these
            // two columns. Their cell display formats were set just above with the bare specifier.
            this.TextAmountColumn.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            this.TSAmount.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            // HelpProvider uses HelpNamespace as the help file path for controls that have help
            // set on this provider. The path comes from the static FrmMain.pszHelpFile, so every
            // form reading it shares one value.
            this.helpProvider1.HelpNamespace =
            FrmMain.pszHelpFile;
        }
    }
}
