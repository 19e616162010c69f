/*
 * This is one part of a multi-file MDI child form. It holds the form's working state and its
 * constructor, Escape-key handling and disposal. The constructor shows a splash screen and reports
 * progress on it while the designer controls are built. It then applies FrmMain's number formats
 * to the amount columns and subscribes to the binding managers of four data views. Those handlers
 * copy each manager's current position into row-index fields, so the rest of the class can read
 * the current row without asking the binding context again. Dispose releases the two memory
 * streams and the designer container before the base form cleans up.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Link;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.IO.Compression;
using System.Security.Policy;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {

        /// <summary>
        /// Splash form created and shown at the very start of the constructor; its progress is
        /// driven through the static FrmSplash.piProgress and a Refresh call.
        /// </summary>
        FrmSplash _FrmSplash;
        /// <summary>
        /// ODBC reader kept at form level rather than per call, so whoever opens it shares it with
        /// the rest of the class.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader _odrTable;
        /// <summary>
        /// Created together with the form, so it is never null when first used.
        /// </summary>
        private ErrorProvider _erpCheckData = new ErrorProvider();
        private LorveNiaEnum.RefreshToolbarText _enmRefreshToolbarText;
        private Color _defaultStatusColor;
        private Color _changeStatusColor;
        /// <summary>
        /// Account helper created eagerly with the form.
        /// </summary>
        private RepAccount _objAccount = new RepAccount();
        private System.Data.DataRowView _drvSearchRow;
        private System.Data.DataView _dvwView;
        private Popup _rpwPopup;
        private GridCheckMarksSQ _GroupCheckQR;
        private GridCheckMarksSR _GroupCheckR;
        /// <summary>
        /// Permission and state flags for the form; apart from _blnFormActivated, which starts
        /// false explicitly, each begins at the bool default of false.
        /// </summary>
        private bool _blnUpdate;
        private bool _blnAllowModify;
        private bool _blnAllowDelete;
        private bool _blnAllowInsert;
        private bool _blnAllowPost;
        private bool _blnAllowUnpost;
        private bool _blnAllowImport;
        private bool _blnAllowDebug;
        private bool _blnProcess;
        private bool _blnFormActivated = false;
        private bool _blnEdit;
        private bool _blnBegin;
        private bool _blnCancel;
        private bool _blnVoid;
        private bool _blnImported;
        private bool _blnModified;
        private bool _blnRefresh;
        private bool _blnSaved;
        private int _intSelectedTab;
        private int _intWidth;
        private int _intHeight;
        private int _intPlanHeight;
        private int _intSideHeight;
        private int _intSidebarPosition;
        /// <summary>
        /// Cached row positions: _intCurrentRow, _intCurrentRowR and _intCurrentRowRR are written
        /// by the PositionChanged handlers of _dvwView, _dvwSearchTableR and _dvwImport
        /// respectively.
        /// </summary>
        private int _intCurrentRow;
        private int _intCurrentRowR;
        private int _intCurrentRowRR;
        private int _intCurrentRowX;
        private int _intCurrentRowY;
        /// <summary>
        /// Monetary working values are held as double, so sums and rates are subject to binary
        /// floating-point rounding rather than decimal arithmetic.
        /// </summary>
        private double _dblBaseAmount;
        private int _intKeyPressed;
        private double _dblSubAmount;
        private double _dblDiscAmount;
        private string pszInvoiceX;

        private string _pszDebtorCode;
        private string _pszCreditTerm;
        private string _pszInvoiceStatus;
        private double _dblDiscountRate;
        private System.Windows.Forms.DialogResult _result;

        private string _pszImport = "";
        private string _pszCancel;
        private ArrayList _ArList = new ArrayList();
        /// <summary>
        /// ODBC commands grouped by operation (select, insert, update, delete) and by table suffix;
        /// every one is constructed at field initialization, so none is null, but none has a
        /// connection or command text set at that point.
        /// </summary>
        private System.Data.Odbc.OdbcCommand _comSelectTable = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableR = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableX = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableL = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableM = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableN = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableO = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableGT = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableST = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableCH = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableHL = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableAC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableOP = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableIC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableID = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTablePU = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTablePR = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comSelectTableCC = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Insert commands; like the select group, each starts with no connection or command text.
        /// </summary>
        private System.Data.Odbc.OdbcCommand _comInsertTable = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comInsertTableR = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comInsertTableX = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comInsertTableL = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comInsertTableM = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comInsertTableN = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comInsertTableC = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Update commands; the update and delete groups include suffixes such as P and CD that the
        /// select group does not have.
        /// </summary>
        private System.Data.Odbc.OdbcCommand _comUpdateTable = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableR = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableX = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableL = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableM = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableN = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableP = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableGT = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableST = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableCH = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableHL = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableAC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableOP = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableIC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableID = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTablePU = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTablePR = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableCC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comUpdateTableCD = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Delete commands; GLG appears only in this group.
        /// </summary>
        private System.Data.Odbc.OdbcCommand _comDeleteTable = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableR = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableX = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableL = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableM = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableN = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableP = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableGT = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableST = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableCH = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableGLG = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableAC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableOP = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableIC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableID = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTablePU = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTablePR = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableCC = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand _comDeleteTableCD = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// One tooltip instance for the whole form.
        /// </summary>
        private System.Windows.Forms.ToolTip _objToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Popup grid that the constructor wraps in _rpwPopup; its inner view's KeyDown and grid's
        /// DoubleClick are hooked in the constructor too.
        /// </summary>
        private PopupDataGridUM _dgwPopup = new PopupDataGridUM();
        private GeneralPurpose GenPur = new GeneralPurpose();
        /// <summary>
        /// Starts true, unlike the other state flags.
        /// </summary>
        private bool _blnStart = true;
        private string pszNumber = "";
        private string pszNumberR;
        /// <summary>
        /// Untyped lists created empty with the form.
        /// </summary>
        private ArrayList rThread = new ArrayList();
        private ArrayList rCommand = new ArrayList();
        private ArrayList aThread = new ArrayList();
        private ArrayList bThread = new ArrayList();
        private ArrayList cThread = new ArrayList();
        private ArrayList dThread = new ArrayList();
        private ArrayList eThread = new ArrayList();
        private ArrayList fThread = new ArrayList();
        private ArrayList gThread = new ArrayList();
        private ArrayList hThread = new ArrayList();
        private ArrayList iThread = new ArrayList();
        private ArrayList jThread = new ArrayList();
        private ArrayList kThread = new ArrayList();
        private ArrayList lThread = new ArrayList();
        private ArrayList mThread = new ArrayList();
        private ArrayList qThread = new ArrayList();
        private ArrayList sThread = new ArrayList();
        private ArrayList WThread = new ArrayList();
        private ArrayList YThread = new ArrayList();
        private ArrayList ZThread = new ArrayList();
        private ArrayList ggThread = new ArrayList();
        /// <summary>
        /// Memory streams owned by the form; Dispose releases both when disposing is true.
        /// </summary>
        private MemoryStream ms = new MemoryStream();
        private MemoryStream msR = new MemoryStream();

        /// <summary>
        /// Despite its name this field is a HelpProvider, not an ErrorProvider; the constructor
        /// points its HelpNamespace at FrmMain.pszHelpFile.
        /// </summary>
        private System.Windows.Forms.HelpProvider ukErrorProvider;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private AccPanel accPanel1;
        private System.Windows.Forms.ComboBox cboSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Typed datasets and DataViews that the designer code populates; the constructor reads
        /// several of these views as BindingContext keys, so they must exist by the time
        /// InitializeComponent returns.
        /// </summary>
        private dsCommon dsCommon1;
        private System.Data.DataView dataView1;
        private System.Data.DataView _dvwSearchTableD;
        private System.Data.DataView dataView2;
        private System.Data.DataView dataView3;
        private dsInventory dsInventory1;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Data.DataView dataView4;
        private System.Data.DataView _dvwSearchTableR;
        private System.Windows.Forms.Label label4;
        private System.Data.DataView dataView5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DateTimePicker dtpDateR;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label9;
        private System.Data.DataView dataView6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private AccPanel accPanel2;
        private AccPanel accPanel3;
        private System.Data.DataView dataView7;
        private System.Windows.Forms.Button button2;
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
        /// <summary>
        /// NetAmtR and NetAmtZ get FrmMain.pszNumberF as their display format in the constructor,
        /// whereas NetAmt gets pszNumberF0.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn NetAmtR;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn NetAmtZ;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// DiscAmtX, DiscRate, SubRate, DiscAmt, BaseAmt, NetAmt and TaxAmt are named columns
        /// because the constructor sets their display formats directly.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn DiscAmtX;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn DiscRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn SubRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Data.DataView dataView8;
        private dsInventoryR dsInventoryR1;
        private System.Data.DataView dataView9;
        private System.Data.DataView dataView10;
        private System.Data.DataView dataView11;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn DiscAmt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Data.DataView dataView12;
        private System.Windows.Forms.Panel panel1;
        private AccPanel accPanel4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn BaseAmt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn NetAmt;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private System.Data.DataView _dvwImport;
        private System.Data.DataView dataView13;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox textBox2;
        private DevExpress.XtraGrid.GridControl gridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn TaxAmt;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private System.Windows.Forms.Button button6;
        private System.Data.DataView dataView14;
        private System.Windows.Forms.Button button7;
        private System.Data.DataView dataView15;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Data.DataView dataView16;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ComboBox comboBox7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        /// <summary>
        /// Custom grid lookup editor and view types belong to the application, not to the
        /// DevExpress library.
        /// </summary>
        private RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit1;
        private CustomGridView customGridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Designer container; it may be null, which is why Dispose checks it before calling
        /// Dispose on it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True only while ProcessCmdKey is moving focus to cboSearch after Escape on the first
        /// tab.
        /// </summary>
        private bool _blnEscape;
        private string _pszSearchKey;
        private int _intCurrentRowD;
        /// <summary>
        /// Loading flag, false by default.
        /// </summary>
        private bool _blnLoading;

        /// <summary>
        /// The order is fixed. The splash appears first, then InitializeComponent builds the
        /// controls and views. Only after that can columns, views and the popup grid be touched.
        /// LoadLabel and the colour assignment follow. Width and height are captured at that point,
        /// before formats and event wiring.
        /// </summary>
        public FrmInventoryReq()
        {
            this._FrmSplash = new FrmSplash();
            this._FrmSplash.Show();
            // Lets pending window messages run so the splash actually paints before the long
            // InitializeComponent call blocks the UI thread.
            Application.DoEvents();
            // Progress is a shared static value; Refresh repaints the splash so the new value
            // shows.
            FrmSplash.piProgress = 5;
            this._FrmSplash.Refresh();

            // Creates every designer control, column and DataView referenced below; moving any
            // later line above this would touch fields that are still null.
            InitializeComponent();

            // Remembers which form number FrmMain had selected at the moment this form was
            // constructed.
            this._intSelectedTab = FrmMain.piFormNo;

            LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;

            // Size is captured after InitializeComponent and LoadLabel, so it reflects the
            // designer layout rather than the default form size.
            this._intWidth = this.Width;
            this._intHeight = this.Height;

            FrmSplash.piProgress = 10;
            this._FrmSplash.Refresh();


            // The popup wrapper is built around the shared _dgwPopup grid, so both refer to the
            // same grid control.
            this._rpwPopup = new Popup(_dgwPopup);
            // Integer-style format FrmMain.pszNumberF0 goes to the discount, base and net amount
            // columns, while SubRate and TaxAmt use FrmMain.pszNumberF000.
            this.DiscAmtX.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.SubRate.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.DiscRate.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.DiscAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.TaxAmt.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            this.BaseAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            this.NetAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // The format string is wrapped into a composite format item for the column footer
            // summary. For example, a format of N2 would give {0:N2}, which shows a total of
            // 1234.5 as 1,234.50 under an en-US culture.
            this.BaseAmt.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            this.NetAmt.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";

            // BindingContext[view] returns this form's CurrencyManager for that DataView, and
            // PositionChanged fires whenever its current row moves. Only controls bound to the
            // same view object through this form's context share that position.
            BindingContext[_dvwView].PositionChanged += new EventHandler(grvView_PositionChanged);
            BindingContext[_dvwSearchTableR].PositionChanged += new EventHandler(grvViewR_PositionChanged);
            BindingContext[_dvwImport].PositionChanged += new EventHandler(grvViewQRRR_PositionChanged);
            // Keyboard and double-click on the popup grid are routed to handlers in this class.
            _dgwPopup.viewPopup.KeyDown += new KeyEventHandler(PopupMasterView_KeyDown);
            _dgwPopup.gridPopup.DoubleClick += new EventHandler(PopUp_DoubleClick);
            // These two net-amount columns use the plain pszNumberF format rather than the F0
            // variant used for NetAmt.
            this.NetAmtR.DisplayFormat.FormatString = FrmMain.pszNumberF;
            this.NetAmtZ.DisplayFormat.FormatString = FrmMain.pszNumberF;

            // F1 help for controls registered with this provider resolves against the
            // application's help file.
            this.ukErrorProvider.HelpNamespace = FrmMain.pszHelpFile;
            // The fourth view subscribed; its handler grvViewD_PositionChanged keeps a separate
            // cached position from the other three.
            BindingContext[_dvwSearchTableD].PositionChanged += new EventHandler(grvViewD_PositionChanged);
        }
        /// <summary>
        /// Copies the manager's Position into _intCurrentRow. A CurrencyManager reports -1 when its
        /// list has no rows, so readers of the field must allow for -1.
        /// </summary>
        private void grvView_PositionChanged(object sender, EventArgs e)
        {
            _intCurrentRow = BindingContext[_dvwView].Position;
        }

        /// <summary>
        /// Same pattern for _dvwSearchTableR, storing into _intCurrentRowR; the value is an index
        /// into the view's current sorted and filtered order, not into the underlying table.
        /// </summary>
        private void grvViewR_PositionChanged(object sender, EventArgs e)
        {
            _intCurrentRowR = BindingContext[_dvwSearchTableR].Position;
        }
        /// <summary>
        /// Same pattern for the import view, storing into _intCurrentRowRR.
        /// </summary>
        private void grvViewQRRR_PositionChanged(object sender, EventArgs e)
        {
            _intCurrentRowRR = BindingContext[_dvwImport].Position;
        }
        /// <summary>
        /// Runs before the focused control handles the key, so Escape is seen here even when a grid
        /// or combo box has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == Keys.Escape)
            {
                // Only the first tab (index 0) reacts; on any other tab Escape goes straight to
                // the base handling.
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        // The flag is set just around Select, so handlers raised synchronously by
                        // this focus change see true. It is false again as soon as Select returns.
                        this._blnEscape = true;
                        cboSearch.Select();
                        this._blnEscape = false;
                        break;
                }
            }
            // The base call is always made, including after handling Escape, so the key is not
            // swallowed here and normal processing still decides the return value.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// With disposing true (an explicit Dispose), managed resources are released: both streams,
        /// then the designer container if it exists. On the finalizer path only the base cleanup
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The streams are released before the container and before base.Dispose.
                ms.Dispose();
                msR.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
