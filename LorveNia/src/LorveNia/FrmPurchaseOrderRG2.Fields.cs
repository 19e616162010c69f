// Fields of FrmPurchaseOrderRG2.
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2
    {
        /// <summary>
        /// The constructor shows this splash and calls Application.DoEvents before
        /// InitializeComponent, so the splash can paint while the designer builds the form rather
        /// than after it.
        /// </summary>
        private FrmSplash wbh = new FrmSplash();
        private DbProviderClass wbi = new DbProviderClass();
        private System.Data.Common.DbCommand wbj;
        /// <summary>
        /// Twelve commands over this line and the next, each its own object created with the form,
        /// so CommandText or Parameters set on one never carry over to another; each has no
        /// Connection until one is assigned.
        /// </summary>
        private OdbcCommand wbk = new OdbcCommand(), wbl = new OdbcCommand(), wbm = new OdbcCommand(), wbn = new OdbcCommand(), wbo = new OdbcCommand(), wbp = new OdbcCommand();
        private OdbcCommand wbq = new OdbcCommand(), wbr = new OdbcCommand(), wbs = new OdbcCommand(), wbt = new OdbcCommand(), wbu = new OdbcCommand(), wbv = new OdbcCommand();
        /// <summary>
        /// No initializer, so wbw is null until a reader is assigned to it.
        /// </summary>
        private OdbcDataReader wbw;
        private ErrorProvider wbg = new ErrorProvider();
        private ToolTip wbx = new ToolTip();
        private LorveNiaEnum.RefreshToolbarText dTbrRefresh;
        /// <summary>
        /// Both colors start as Color.Empty, the struct's default, until code stores a real color.
        /// </summary>
        private System.Drawing.Color wbz, wca;
        private DataRowView wcc;
        /// <summary>
        /// Built with the form so that the constructor can wrap it in wce and hook its grid's
        /// KeyDown and DoubleClick to pPopupDataGridKeyDown and pPopupDataGridClick.
        /// </summary>
        private OrderPopup wcd = new OrderPopup();
        /// <summary>
        /// Null until the constructor wraps wcd in it, which happens only after InitializeComponent
        /// has run.
        /// </summary>
        private Popup wce;
        private GeneralPurpose wcf = new GeneralPurpose();
        /// <summary>
        /// All twelve flags start false and keep their value between event handlers, so a flag set
        /// in one call is still set in the next until code clears it.
        /// </summary>
        private bool bSaveFlag, wch, wci, wcj, bRefresh, bAddFlag, wcm, wco, wcp, wcq, wjm, wjn;
        /// <summary>
        /// dSizeH and dSizeW are read from Height and Width right after InitializeComponent, so
        /// they hold the form's starting size and not its size after a user resize; wct and wcu
        /// start at 0.
        /// </summary>
        private int dSizeH, dSizeW, wct, wcu;
        /// <summary>
        /// All six start at 0.0, so a total read before any line is added comes out as zero rather
        /// than failing.
        /// </summary>
        private double dTotal, wcy, dTaxAmount, wda, wdb, wdc;
        /// <summary>
        /// wdd starts as an empty string, while wde to wdi and wdo start null; those six feed the
        /// account-name getters below, and wdh is also read as dszAcc.
        /// </summary>
        private string wdd = "", wde, wdf, wdg, wdh, wdi, wdo;
        private object wdq;
        // The names of the fall-back accounts that PostJournalLine posts beside them.
        private object wdj => FrmMain.GetAccountName(wde);
        /// <summary>
        /// Each getter calls FrmMain.GetAccountName on every read and caches nothing, so a new id
        /// in its field shows on the next read, and every read repeats the lookup.
        /// </summary>
        private object wdk => FrmMain.GetAccountName(wdf);
        private object wdl => FrmMain.GetAccountName(wdg);
        private object wdm => FrmMain.GetAccountName(wdh);
        private object wdn => FrmMain.GetAccountName(wdi);
        private object wdp => FrmMain.GetAccountName(wdo);
        /// <summary>
        /// wdr starts as DialogResult.None, the enum's zero value.
        /// </summary>
        private DialogResult wdr;
        /// <summary>
        /// Fourteen lists over this line and the next two, all created empty, so code can call Add
        /// or read Count on them without a null check.
        /// </summary>
        private ArrayList wds = new ArrayList(), wdt = new ArrayList(), wdu = new ArrayList(), wdv = new ArrayList(), wdw = new ArrayList(), wdx = new ArrayList();
        private ArrayList wdy = new ArrayList(), wdz = new ArrayList(), wea = new ArrayList(), web = new ArrayList(), wec = new ArrayList(), wed = new ArrayList();
        private ArrayList wee = new ArrayList(), wef = new ArrayList();
        /// <summary>
        /// Null until a hit-test result is assigned to it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo wjo;

        // Other names under which the save code reaches the designer's objects.
        private GeneralPurpose gf => wcf;
        /// <summary>
        /// These getters store nothing and read their target on every call, so replacing gvMain
        /// also changes what dgView1 and tbgViewHeader return, and grdMain is read both as dgItems
        /// and as gdGrid.
        /// </summary>
        private DataView dtTb0 => weu;
        private DevExpress.XtraGrid.Views.Grid.GridView dgView1 => gvMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgView2 => wic;
        private DevExpress.XtraGrid.Views.Grid.GridView tbgViewHeader => gvMain;
        private DevExpress.XtraGrid.GridControl dgItems => grdMain;
        private DevExpress.XtraGrid.GridControl gdGrid => grdMain;
        private ErrorProvider dxErrorProvider1 => wbg;
        private ButtonEdit cBbs => wjd;
        private bool bSaveOK, bTextChanged, dDel, dNew, dRestore, dSave;
        // The edit flags are bSaveFlag and bAddFlag, which TrackValueChanged sets; SaveNew reads them and sets
        // bRefresh, which TrackValueChanged reads.
        private int fyear, dModuleFlag;
        private double dOldTotal, dRate;
        private string sDepartmentId, sOldRef;
        /// <summary>
        /// Reads wdh, the same id that wdm passes to FrmMain.GetAccountName, so a change to wdh
        /// shows through both.
        /// </summary>
        private string dszAcc => wdh;
        private DialogResult drResult;
        private DataRowView drvCurrent;
        /// <summary>
        /// Created with no table attached, so it has no rows to read until a table is set on it.
        /// </summary>
        private DataView dtTb1 = new DataView();
        /// <summary>
        /// These controls are created with the form, so unlike the global:: fields below they are
        /// not null when code first reads them.
        /// </summary>
        private CheckBox cbClosed = new CheckBox(), dDoc = new CheckBox();
        private DateTimePicker dtDelivery = new DateTimePicker(), dtODate = new DateTimePicker(), dtPostDate = new DateTimePicker(), dtRequired = new DateTimePicker();
        private TextBox txBalance = new TextBox(), txDocn = new TextBox(), txItemCode = new TextBox(), txNote = new TextBox(), txPayee = new TextBox(), txReceive = new TextBox();
        private TextBox txRef = new TextBox(), txRemark = new TextBox(), txTotal = new TextBox(), txTotal1 = new TextBox(), txTotal2 = new TextBox();
        private Panel pnAttachment = new Panel();
        private DevExpress.XtraGrid.Columns.GridColumn gvDescription = new DevExpress.XtraGrid.Columns.GridColumn(), gvStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        private OdbcCommand objCommand1 = new OdbcCommand(), objCommand2 = new OdbcCommand(), objCommandDetail = new OdbcCommand(), objCommandDt = new OdbcCommand(), objCommandTerm = new OdbcCommand();
        /// <summary>The item description editor whose grid layout SaveLayout keeps.</summary>
        private class ItemDescriptionRepo { internal DevExpress.XtraGrid.Views.Grid.GridView grdItemDescription = new DevExpress.XtraGrid.Views.Grid.GridView(); }
        /// <summary>
        /// Created with the form, so gRepoTex1.grdItemDescription holds a GridView from the start.
        /// </summary>
        private ItemDescriptionRepo gRepoTex1 = new ItemDescriptionRepo();
        /// <summary>
        /// The global:: fields from here on have no initializer and stay null until assigned; the
        /// constructor sets weg.HelpNamespace right after InitializeComponent, so weg must be
        /// assigned by then.
        /// </summary>
        private global::System.Windows.Forms.CheckBox checkBox1, wfa, wgs, wje;
        private global::System.Windows.Forms.GroupBox groupBox2, groupBox4, wfb;
        private global::DevExpress.XtraEditors.SplitContainerControl splitContainerControl2, wja;
        private global::System.Data.DataView dvItems, wet, weu, wev, wew, wex, wez, wgo, dvSerial, wiz;
        private global::System.Windows.Forms.HelpProvider weg;
        private global::System.Windows.Forms.TabControl tabControl;
        private global::System.Windows.Forms.TabPage wei, wej;
        private global::LorveNia.AccPanel wek;
        private global::System.Windows.Forms.ComboBox wel, wfj, wfk, wfu, wfv, wgt, wjj;
        private global::System.Windows.Forms.Label wem, wen, weo, wep, weq, wfx, wfy, wfz, wga, wgb, wgc, wgd, wge, wgf, wgg, wgh, wgi, wgj, wgk, wgl, wgq, wgz, whc, whe, whf, whg, whh, wjg, wji;
        private global::System.Windows.Forms.TextBox wer, wfc, wfd, wfe, wff, wfg, wfh, wfi, wfl, wfm, wfn, wfo, wfp, wfq, wfr, wfs, wft, wfw, wgr, wgu, wgy, wha, wit, wiu, wiv, wiw, wjh;
        private global::LorveNia.dsCommon wes;
        private global::LorveNia.dsInventory dsItem;
        private global::System.Windows.Forms.DateTimePicker wgm, wgn, whd, wjf;
        private global::System.Windows.Forms.Button wgv, wgx, whb;
        private global::System.Windows.Forms.ListBox lbItemNote;
        private global::DevExpress.XtraTab.XtraTabControl whi;
        /// <summary>
        /// grdMain is also read as dgItems and gdGrid, gvMain as dgView1 and tbgViewHeader, and wic
        /// as dgView2.
        /// </summary>
        private global::DevExpress.XtraGrid.GridControl grdMain, wib;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gvMain, wic;
        private global::DevExpress.XtraGrid.Columns.GridColumn whl, whm, whn, who, whp, whq, whr, whs, wht, whu, whw, whx, why, whz, wid, wie, wif, wig, wih, wij, wik, wil, wim, win, wio, wip, wir, wix, wjb, wjc;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit whv, wii, wiq, wis;
        private global::DevExpress.XtraTab.XtraTabPage wia, xtraTabPage1;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit wiy;
        private global::LorveNia.ButtonEdit wjd;
        private global::System.Windows.Forms.PictureBox wjk;
    }
}
