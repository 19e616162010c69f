/*
 * Builds the sales form: it shows a splash window, creates the controls through
 * InitializeComponent, applies colours, help and number formats taken from static FrmMain
 * settings, and subscribes to binding and popup events. Most field initialisers run before the
 * constructor body, so every OdbcCommand, ArrayList, MemoryStream and helper created inline
 * already exists when the body starts. Two small handlers copy the current row index of dataView1
 * and dataView9 into position1 and position2 each time the binding moves. The rest of the partial
 * class can then read the last position from those fields. InitializeComponent has to run before
 * anything that touches a control, column or grid view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Security.Cryptography;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using SpreadsheetGear;
using System.IO;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// Created and shown at the start of the constructor. It is redrawn after each progress
        /// step, so it stays visible while the form is being built.
        /// </summary>
        FrmSplash splash;
        DevExpress.XtraReports.UI.XtraReport report;
        /// <summary>
        /// Each command is created with no connection and empty command text. A connection and SQL
        /// must be assigned before any of them can be executed.
        /// </summary>
        OdbcCommand odbcCommand1 = new OdbcCommand();
        OdbcCommand odbcCommand2 = new OdbcCommand();
        OdbcCommand odbcCommand3 = new OdbcCommand();
        OdbcCommand odbcCommand4 = new OdbcCommand();
        OdbcCommand odbcCommand5 = new OdbcCommand();
        OdbcCommand odbcCommand6 = new OdbcCommand();
        OdbcCommand odbcCommand7 = new OdbcCommand();
        OdbcCommand odbcCommand8 = new OdbcCommand();
        OdbcCommand odbcCommand9 = new OdbcCommand();
        OdbcCommand odbcCommand10 = new OdbcCommand();
        OdbcCommand odbcCommand11 = new OdbcCommand();
        OdbcCommand odbcCommand12 = new OdbcCommand();
        OdbcCommand odbcCommand13 = new OdbcCommand();
        OdbcCommand odbcCommand14 = new OdbcCommand();
        OdbcCommand odbcCommand15 = new OdbcCommand();
        OdbcCommand odbcCommand16 = new OdbcCommand();
        OdbcCommand odbcCommand17 = new OdbcCommand();
        OdbcCommand odbcCommand18 = new OdbcCommand();
        OdbcCommand odbcCommand19 = new OdbcCommand();
        OdbcCommand odbcCommand20 = new OdbcCommand();
        OdbcCommand odbcCommand21 = new OdbcCommand();
        OdbcCommand odbcCommand22 = new OdbcCommand();
        OdbcCommand odbcCommand23 = new OdbcCommand();
        /// <summary>
        /// Created here with no container control. It only shows an error once the form's code
        /// assigns it a control and a message.
        /// </summary>
        ErrorProvider errorProvider = new ErrorProvider();
        OdbcCommand odbcCommand24 = new OdbcCommand();
        OdbcCommand odbcCommand25 = new OdbcCommand();
        OdbcCommand odbcCommand26 = new OdbcCommand();
        OdbcCommand odbcCommand27 = new OdbcCommand();
        OdbcCommand odbcCommand28 = new OdbcCommand();
        OdbcCommand odbcCommand29 = new OdbcCommand();
        OdbcCommand odbcCommand30 = new OdbcCommand();
        OdbcCommand odbcCommand31 = new OdbcCommand();
        OdbcCommand odbcCommand32 = new OdbcCommand();
        OdbcCommand odbcCommand33 = new OdbcCommand();
        OdbcCommand odbcCommand34 = new OdbcCommand();
        OdbcCommand odbcCommand35 = new OdbcCommand();
        OdbcCommand odbcCommand36 = new OdbcCommand();
        OdbcCommand odbcCommand37 = new OdbcCommand();
        OdbcCommand odbcCommand38 = new OdbcCommand();
        OdbcCommand odbcCommand39 = new OdbcCommand();
        OdbcCommand odbcCommand40 = new OdbcCommand();
        OdbcCommand odbcCommand41 = new OdbcCommand();
        OdbcCommand odbcCommand42 = new OdbcCommand();
        OdbcCommand odbcCommand43 = new OdbcCommand();
        OdbcCommand odbcCommand44 = new OdbcCommand();
        OdbcCommand odbcCommand45 = new OdbcCommand();
        OdbcCommand odbcCommand46 = new OdbcCommand();
        OdbcCommand odbcCommand47 = new OdbcCommand();
        OdbcCommand odbcCommand48 = new OdbcCommand();
        OdbcCommand odbcCommand49 = new OdbcCommand();
        OdbcCommand odbcCommand50 = new OdbcCommand();
        OdbcCommand odbcCommand51 = new OdbcCommand();
        OdbcCommand odbcCommand52 = new OdbcCommand();
        OdbcCommand odbcCommand53 = new OdbcCommand();
        OdbcCommand odbcCommand54 = new OdbcCommand();
        OdbcCommand odbcCommand55 = new OdbcCommand();
        OdbcCommand odbcCommand56 = new OdbcCommand();
        /// <summary>
        /// Has no initialiser, so it is null until code in the form assigns it a reader.
        /// </summary>
        OdbcDataReader dataReader;
        ToolTip toolTip = new ToolTip();
        LorveNiaEnum.RefreshToolbarText refreshToolbarText;
        System.Drawing.Color color1;
        System.Drawing.Color color2;
        DataView dataView1;
        DataRowView currentRowView;
        PopupDataGridUM popupDataGridUM = new PopupDataGridUM();
        Popup popup;
        PopupDataGrid4 popupDataGrid4 = new PopupDataGrid4();
        GeneralPurpose generalPurpose = new GeneralPurpose();
        GridCheckMarksSR gridCheckMarks;
        /// <summary>
        /// Of flag1 to flag19 only flag4 starts true. The others, and flag20 further down, start
        /// false.
        /// </summary>
        bool flag1 = false;
        bool flag2 = false;
        bool flag3 = false;
        bool flag4 = true;
        bool flag5 = false;
        bool flag6 = false;
        bool flag7 = false;
        bool flag8 = false;
        bool flag9 = false;
        bool flag10 = false;
        bool flag11 = false;
        bool flag12 = false;
        bool flag13 = false;
        bool flag14 = false;
        bool flag15 = false;
        bool flag16 = false;
        bool flag17 = false;
        bool flag18 = false;
        bool flag19 = false;
        /// <summary>
        /// These counters have no initialiser, so they read 0 until they are assigned.
        /// </summary>
        int intValue1;
        int intValue2;
        int intValue3;
        /// <summary>
        /// formHeight and formWidth are set once in the constructor from the form's size after
        /// InitializeComponent. They keep that starting size even if the window is resized later.
        /// </summary>
        int formHeight;
        int formWidth;
        int intValue4;
        int intValue5;
        /// <summary>
        /// Written only by the two PositionChanged handlers at the end of the constructor section.
        /// They start at 0, which is also the index of a first row, so a 0 does not show whether a
        /// handler has run.
        /// </summary>
        int position1;
        int position2;
        int intValue6;
        int intValue7;
        int intValue8;
        /// <summary>
        /// These amounts start at 0.0 until they are assigned.
        /// </summary>
        double amount1;
        double amount2;
        double amount3;
        double amount4;
        double amount5;
        double amount6;
        double amount7;
        double amount8;
        double amount9;
        double amount10;
        /// <summary>
        /// Starts at 1 instead of the default 0. If it is used as a factor or divisor before being
        /// set, it neither zeroes the result nor causes a division by zero.
        /// </summary>
        double rate = 1;
        bool flag20;
        /// <summary>
        /// text12, text13 and text18 to text20 start as empty strings, so string members can be
        /// called on them at once. The other text fields are null until assigned, and the same
        /// calls on them would throw a NullReferenceException.
        /// </summary>
        string text1;
        string text2;
        string text3;
        string text4;
        string text5;
        string text6;
        string text7;
        string text8;
        string text9;
        string text10;
        string text11;
        string text12 = "";
        string text13 = "";
        string text14;
        string text15;
        string text16;
        string text17;
        string text18 = "";
        string text19 = "";
        string text20 = "";

        /// <summary>
        /// Thirty-three untyped lists, all created empty. Elements come back as object and must be
        /// cast to their real type when read.
        /// </summary>
        ArrayList list1 = new ArrayList();
        ArrayList list2 = new ArrayList();
        ArrayList list3 = new ArrayList();
        ArrayList list4 = new ArrayList();
        ArrayList list5 = new ArrayList();
        ArrayList list6 = new ArrayList();
        ArrayList list7 = new ArrayList();
        ArrayList list8 = new ArrayList();
        ArrayList list9 = new ArrayList();
        ArrayList list10 = new ArrayList();
        ArrayList list11 = new ArrayList();
        ArrayList list12 = new ArrayList();
        ArrayList list13 = new ArrayList();
        ArrayList list14 = new ArrayList();
        ArrayList list15 = new ArrayList();
        ArrayList list16 = new ArrayList();
        ArrayList list17 = new ArrayList();
        ArrayList list18 = new ArrayList();
        ArrayList list19 = new ArrayList();
        ArrayList list20 = new ArrayList();
        ArrayList list21 = new ArrayList();
        ArrayList list22 = new ArrayList();
        ArrayList list23 = new ArrayList();
        ArrayList list24 = new ArrayList();
        ArrayList list25 = new ArrayList();
        ArrayList list26 = new ArrayList();
        ArrayList list27 = new ArrayList();
        ArrayList list28 = new ArrayList();
        ArrayList list29 = new ArrayList();
        ArrayList list30 = new ArrayList();
        ArrayList list31 = new ArrayList();
        ArrayList list32 = new ArrayList();
        ArrayList list33 = new ArrayList();
        /// <summary>
        /// Has no initialiser, so it holds DialogResult.None until a dialog result is stored in it.
        /// </summary>
        DialogResult dialogResult;
        /// <summary>
        /// Declared without an initialiser, yet the constructor sets HelpNamespace on it right
        /// after InitializeComponent. It must be assigned by then, or that line throws a
        /// NullReferenceException.
        /// </summary>
        HelpProvider helpProvider;

        /// <summary>
        /// The control, data view and data set fields below have no initialisers. The constructor
        /// uses several of them directly after InitializeComponent, so they must be non-null by
        /// that point.
        /// </summary>
        System.Windows.Forms.TabControl tabControl1;
        System.Windows.Forms.TabPage tabPage1;
        System.Windows.Forms.TabPage tabPage2;
        AccPanel accPanel1;
        System.Windows.Forms.ComboBox comboBox1;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.TextBox textBox1;
        System.Windows.Forms.CheckBox checkBox1;
        dsCommon dsCommon1;
        DataView dataView2;
        DataView dataView3;
        DataView dataView4;
        DataView dataView5;
        DataView dataView6;
        dsInventory dsInventory1;
        DataView dataView7;
        System.Windows.Forms.CheckBox checkBox2;
        System.Windows.Forms.GroupBox groupBox2;
        System.Windows.Forms.GroupBox groupBox3;
        System.Windows.Forms.TextBox textBox2;
        System.Windows.Forms.TextBox textBox3;
        System.Windows.Forms.TextBox textBox4;
        System.Windows.Forms.TextBox textBox5;
        System.Windows.Forms.TextBox textBox6;
        System.Windows.Forms.TextBox textBox7;
        System.Windows.Forms.TextBox textBox8;
        System.Windows.Forms.ComboBox comboBox2;
        System.Windows.Forms.ComboBox comboBox3;
        System.Windows.Forms.TextBox textBox9;
        System.Windows.Forms.TextBox textBox10;
        System.Windows.Forms.TextBox textBox11;
        System.Windows.Forms.TextBox textBox12;
        System.Windows.Forms.TextBox textBox13;
        System.Windows.Forms.TextBox textBox14;
        System.Windows.Forms.TextBox textBox15;
        System.Windows.Forms.GroupBox groupBox4;
        System.Windows.Forms.TextBox textBox16;
        System.Windows.Forms.TextBox textBox17;
        System.Windows.Forms.ComboBox comboBox4;
        System.Windows.Forms.ComboBox comboBox5;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.Label label8;
        System.Windows.Forms.Label label9;
        System.Windows.Forms.Label label10;
        System.Windows.Forms.Label label11;
        System.Windows.Forms.Label label12;
        System.Windows.Forms.Label label13;
        System.Windows.Forms.Label label14;
        System.Windows.Forms.Label label15;
        System.Windows.Forms.Label label16;
        System.Windows.Forms.Label label17;
        System.Windows.Forms.Label label18;
        System.Windows.Forms.Label label19;
        System.Windows.Forms.DateTimePicker dateTimePicker1;
        System.Windows.Forms.DateTimePicker dateTimePicker2;
        DataView dataView8;
        System.Windows.Forms.CheckBox checkBox3;
        System.Windows.Forms.ComboBox comboBox6;
        DataView dataView9;
        DataView dataView10;
        System.Windows.Forms.ComboBox comboBox7;
        System.Windows.Forms.Label label20;
        System.Windows.Forms.TextBox textBox18;
        System.Windows.Forms.ComboBox comboBox8;
        System.Windows.Forms.TabPage tabPage3;
        DataView dataView11;
        System.Windows.Forms.ComboBox comboBox9;
        System.Windows.Forms.Label label21;
        System.Windows.Forms.ListBox listBox1;
        System.Windows.Forms.CheckBox checkBox4;
        System.Windows.Forms.ComboBox comboBox10;
        System.Windows.Forms.TextBox textBox19;
        System.Windows.Forms.DateTimePicker dateTimePicker3;
        System.Windows.Forms.ComboBox comboBox12;
        System.Windows.Forms.Label label22;
        DataView dataView12;
        AccPanel accPanel2;
        DataView dataView13;
        Button button1;
        System.Windows.Forms.TextBox textBox20;
        System.Windows.Forms.TabPage tabPage4;
        System.Windows.Forms.Label label23;
        System.Windows.Forms.Label label24;
        System.Windows.Forms.DateTimePicker dateTimePicker4;
        System.Windows.Forms.DateTimePicker dateTimePicker5;
        DataView dataView14;
        System.Windows.Forms.Button button2;
        System.Windows.Forms.Button button3;
        System.Windows.Forms.DateTimePicker dateTimePicker6;
        System.Windows.Forms.Label label25;
        AccPanel accPanel3;
        DataView dataView15;
        Button button4;
        Button button5;
        DataView dataView16;
        System.Windows.Forms.Label label26;
        System.Windows.Forms.TextBox textBox21;
        System.Windows.Forms.TabPage tabPage5;
        System.Windows.Forms.DateTimePicker dateTimePicker7;
        System.Windows.Forms.Label label27;
        System.Windows.Forms.Label label28;
        System.Windows.Forms.DateTimePicker dateTimePicker8;
        System.Windows.Forms.Button button6;
        DataView dataView17;
        DataView dataView18;
        DataView dataView19;
        dsInventoryR dsInventoryR1;
        DataView dataView20;
        DataView dataView21;
        System.Windows.Forms.CheckBox checkBox5;
        /// <summary>
        /// Grid controls, views, columns and repository editors. The constructor later overrides
        /// the display format of several of these columns.
        /// </summary>
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private Button button7;
        private ComboBox comboBox11;
        private ComboBox comboBox13;
        DevExpress.XtraGrid.GridControl gridControl1;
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
        RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridColumn gridColumn13;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumn14;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        DevExpress.XtraGrid.GridControl gridControl2;
        private GridView gridView3;
        private GridView gridView4;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private GridColumn gridColumn28;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        DevExpress.XtraGrid.GridControl gridControl3;
        private GridView gridView5;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn gridColumn41;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private GridColumn gridColumn42;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private GridColumn gridColumn43;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private GridColumn gridColumn44;
        private GridColumn gridColumn45;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private GridColumn gridColumn46;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private GridColumn gridColumn47;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private GridColumn gridColumn48;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private GridColumn gridColumn49;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private GridColumn gridColumn50;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private GridColumn gridColumn51;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        DevExpress.XtraGrid.GridControl gridControl5;
        DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private GridColumn gridColumn52;
        private GridColumn gridColumn53;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private GridColumn gridColumn54;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private GridColumn gridColumn55;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private GridColumn gridColumn56;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private GridColumn gridColumn57;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        private GridColumn gridColumn58;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
        private GridColumn gridColumn59;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
        private GridColumn gridColumn60;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac;
        private GridColumn gridColumn61;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit15;
        private GridColumn gridColumn62;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private GridColumn gridColumn63;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private GridColumn gridColumn64;
        private GridColumn gridColumn65;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        DataView dataView22;
        private GridColumn gridColumn66;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit16;
        /// <summary>
        /// Declared without an initialiser, so it is null until assigned.
        /// </summary>
        bk helper;
        private GridColumn gridColumn67;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private GridColumn gridColumn68;
        private GridColumn gridColumn69;
        private GridColumn gridColumn70;
        private GridColumn gridColumn71;
        private GridColumn gridColumn72;
        DataView dataView23;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private GridColumn gridColumn73;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private GridColumn gridColumn74;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private GridColumn gridColumn75;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private GridColumn gridColumn76;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit17;
        System.Windows.Forms.Label label40;
        System.Windows.Forms.ComboBox comboBox14;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Button button8;
        System.Windows.Forms.TextBox textBox25;
        private GridControl gridControl7;
        private GridView gridView9;
        private GridColumn gridColumn77;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private GridColumn gridColumn78;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private GridColumn gridColumn79;
        private GridColumn gridColumn80;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn81;
        private GridColumn gridColumn82;
        private Button button9;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private ToolStripMenuItem toolStripMenuItem2;

        /// <summary>
        /// The custom lookup editor and its grid view are declared here without initialisers.
        /// </summary>
        RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        CustomGridView customGridView1;
        /// <summary>
        /// Five empty in-memory streams created with the form. Nothing is written to them in the
        /// constructor.
        /// </summary>
        MemoryStream memoryStream1 = new MemoryStream();
        MemoryStream memoryStream2 = new MemoryStream();
        MemoryStream memoryStream3 = new MemoryStream();
        MemoryStream memoryStream4 = new MemoryStream();
        MemoryStream memoryStream5 = new MemoryStream();
        private GridColumn gridColumn83;
        private GridColumn gridColumn84;
        private GridColumn gridColumn85;
        private GridColumn gridColumn86;
        private Button button10;
        /// <summary>
        /// These fields are given their default values explicitly, so they start false, null, 0 and
        /// 0.0 just like the uninitialised fields above.
        /// </summary>
        private bool flag21 = false;
        private string text21;
        private int intValue9 = 0;
        private double amount11 = 0;
        private bool flag22 = false;

        /// <summary>
        /// Shows the splash first so the user sees progress while InitializeComponent does its
        /// work. It then configures formats and events, in an order where every control must
        /// already exist before it is touched.
        /// </summary>
        public FrmSalesRT()
        {
            // The splash is shown before InitializeComponent. Application.DoEvents processes
            // pending window messages so the splash can paint before the long initialisation
            // blocks the UI thread.
            this.splash = new LorveNia.FrmSplash();
            this.splash.Show();
            Application.DoEvents();
            // piProgress is a static field on FrmSplash, so the splash can read the value without
            // a reference back to this form. Refresh forces a redraw so the step from 5 to 10
            // becomes visible.
            FrmSplash.piProgress = 5;
            this.splash.Refresh();
            // Every later statement in the constructor uses controls, columns or grid views.
            // Moving any of them above this call would dereference null fields.
            this.InitializeComponent();
            // Runs after InitializeComponent, so any controls it updates already exist.
            this.LoadLabel();
            // The background colour is read from a static FrmMain field once, at construction. A
            // later change to that field does not recolour an open form.
            this.BackColor = FrmMain.pcSkillColor;
            // Captured after InitializeComponent, so these hold the form's initial size before any
            // later resize.
            this.formWidth = this.Width;
            this.formHeight = this.Height;
            FrmSplash.piProgress = 10;
            this.splash.Refresh();
            // The help file path comes from FrmMain. It is assigned once, so changing
            // FrmMain.pszHelpFile later does not reach an open form.
            this.helpProvider.HelpNamespace = FrmMain.pszHelpFile;
            // Most numeric columns take the shared FrmMain.pszNumberF0 format. The string
            // reference is copied at construction, so reassigning the FrmMain field later does not
            // reformat this form. The statements that follow wrap the same format into a composite
            // item, "{0:" + format + " }", for group summaries 0, 2 and 3 of gridView2. Summary 1
            // keeps its own format, and the collection must hold at least four items or indexing
            // [3] throws.
            this.gridColumn6.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn7.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn8.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn2.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn24.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn31.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn36.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn37.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            ((DevExpress.XtraGrid.GridSummaryItemCollection)this.gridView2.GroupSummary)[0].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + " }";
            ((DevExpress.XtraGrid.GridSummaryItemCollection)this.gridView2.GroupSummary)[2].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + " }";
            ((DevExpress.XtraGrid.GridSummaryItemCollection)this.gridView2.GroupSummary)[3].DisplayFormat = "{0:" + FrmMain.pszNumberF0 + " }";
            // BindingContext returns one manager per data source, so every control bound to
            // dataView3 through this form shares the position whose changes raise this event.
            // Because it is subscribed in the constructor, position moves caused by later data
            // loads also raise it.
            this.BindingContext[this.dataView3].PositionChanged += new System.EventHandler(this.gmo);
            // Wraps the single popupDataGridUM created at field initialisation. The KeyDown and
            // DoubleClick handlers attached below are on that same instance, so they fire for
            // input in this popup.
            this.popup = new Popup(this.popupDataGridUM);
            this.gridColumn41.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // gridColumn43, and gridColumn79 below, use FrmMain.pszNumberF000 instead of
            // pszNumberF0, so they can show a different number format from the other columns.
            this.gridColumn43.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.gridColumn42.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn59.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn60.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn76.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.gridColumn79.DisplayFormat.FormatString = FrmMain.pszNumberF000;

            // Keeps position1 and position2 in step with the binding managers of dataView1 and
            // dataView9. Other code can then use the last row index without querying the
            // BindingContext.
            this.BindingContext[this.dataView1].PositionChanged += new EventHandler(this.dataView1_PositionChanged);
            this.BindingContext[this.dataView9].PositionChanged += new EventHandler(this.dataView9_PositionChanged);
            // Keyboard and double-click input in the popup grid are handled by this form's
            // methods.
            this.popupDataGridUM.viewPopup.KeyDown += new KeyEventHandler(this.viewPopup_KeyDown);
            this.popupDataGridUM.gridPopup.DoubleClick += new EventHandler(this.gridPopup_DoubleClick);
        }

        /// <summary>
        /// Reads Position from the same BindingContext entry that raised the event. After a move to
        /// the third row, position1 becomes 2. When the bound list has no rows, the currency
        /// manager reports -1 and that value is stored.
        /// </summary>
        void dataView1_PositionChanged(Object sender, EventArgs e)
        {
            this.position1 = this.BindingContext[this.dataView1].Position;
        }
        /// <summary>
        /// Mirrors the dataView1 handler for dataView9. Moving to the first row stores 0, and an
        /// empty list stores -1.
        /// </summary>
        void dataView9_PositionChanged(Object sender, EventArgs e)
        {
            this.position2 = this.BindingContext[this.dataView9].Position;
        }
    }
}
