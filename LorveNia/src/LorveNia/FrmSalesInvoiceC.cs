/*
 * Sets up this form's starting state in two stages. Field initializers run first and create the
 * error provider, the ODBC command objects, the popup grid contents, the lists and the memory
 * streams. The constructor then shows a splash window and moves its progress value while
 * InitializeComponent and LoadLabel build the controls. After that it records the form size,
 * applies number display formats to grid columns and sets the help file. Last, it subscribes this
 * form's handlers to position changes of three data views and to key, double-click and focus
 * events of three popup grids; those handlers run from then on.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.Common;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using SpreadsheetGear;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace LorveNia
{
	public partial class FrmSalesInvoiceC : MDIForm
	{
		private const string wv = "SortID";
		/// <summary>
		/// Holds the splash window that the constructor creates and shows. The constructor leaves
		/// it open, so it is still on screen and still referenced when construction ends.
		/// </summary>
		private FrmSplash wx;
		private DevExpress.XtraReports.UI.XtraReport wy;
		/// <summary>
		/// These command fields have no initializer, so they start as null. Any code that uses them
		/// has to run after something assigns them, unlike the ODBC command fields further down,
		/// which are created with the form.
		/// </summary>
		private System.Data.Common.DbCommand xa;
		private System.Data.Common.DbCommand xb;
		/// <summary>
		/// Starts as null. A reader can only be used while its command's connection is open, so
		/// anything kept here is valid only for that span.
		/// </summary>
		private System.Data.Odbc.OdbcDataReader zo;
		private LorveNiaEnum.RefreshToolbarText zq;
		/// <summary>
		/// Color is a struct. Until a value is assigned, both colors equal Color.Empty, not black
		/// or any visible color.
		/// </summary>
		private System.Drawing.Color zr;
		private System.Drawing.Color zs;
		/// <summary>
		/// The constructor subscribes app to position changes of this view's currency manager. That
		/// subscription belongs to this exact DataView object. If the field is later pointed at a
		/// new DataView, app will not fire for it.
		/// </summary>
		private System.Data.DataView zt;
		private System.Data.DataRowView zu;
		private Popup zx;
		private Popup zz;
		private Popup aab;
		private GridCheckMarksSR aad;
		/// <summary>
		/// Every flag in this group starts as false. aaj, declared further down with an
		/// initializer, is the one flag that starts as true.
		/// </summary>
		private bool aae;
		private bool aaf;
		private bool aag;
		private bool aah;
		private bool aai;
		private bool aak;
		private bool aal;
		private bool aam;
		private bool aan;
		private bool aao;
		private bool aap;
		private bool aaq;
		private bool aar;
		private bool aas;
		private bool aat;
		private bool aau;
		/// <summary>
		/// Starts at 0. The constructor then stores the form's Height here. Note the order: aav
		/// holds the height and aaw holds the width.
		/// </summary>
		private int aav;
		/// <summary>
		/// Starts at 0. The constructor then stores the form's Width here.
		/// </summary>
		private int aaw;
		private int aax;
		private int aay;
		private int aaz;
		private int aba;
		private int abb;
		private int abc;
		private int abd;
		/// <summary>
		/// These doubles all start at 0.0. Any division by one of them before it is assigned gives
		/// Infinity or NaN, not an exception, because floating-point division does not throw.
		/// </summary>
		private double abe;
		private double abf;
		private double abg;
		private double abh;
		private double abi;
		private double abj;
		private double abk;
		private double abl;
		private double abm;
		private double abn;
		private double abo;
		private double abp;
		private bool abr;
		private double abs;
		/// <summary>
		/// These strings have no initializer, so they start as null, while acc, acd and the others
		/// declared with "" start empty. Concatenation treats both the same, but calling a member
		/// such as Length or Trim on a null one throws NullReferenceException.
		/// </summary>
		private string abt;
		private string abu;
		private string abv;
		private string abw;
		private string abx;
		private string aby;
		private string abz;
		private string aca;
		private string acb;
		private string acf;
		private string ach;
		private string acj;
		/// <summary>
		/// Starts at DialogResult.None, the enum's zero value, until a dialog result is stored.
		/// </summary>
		private System.Windows.Forms.DialogResult aco;
		/// <summary>
		/// The constructor sets HelpNamespace from FrmMain.pszHelpFile, so help requests from
		/// controls registered with this provider go to that file.
		/// </summary>
		private System.Windows.Forms.HelpProvider adt;
		private System.Windows.Forms.TabControl adu;
		private System.Windows.Forms.TabPage adv;
		private System.Windows.Forms.TabPage adw;
		private AccPanel adx;
		private System.Windows.Forms.Label ady;
		private System.Windows.Forms.Label adz;
		private System.Windows.Forms.Label aea;
		private System.Windows.Forms.Label aeb;
		private System.Windows.Forms.Label aec;
		private System.Windows.Forms.TextBox aed;
		private System.Windows.Forms.CheckBox checkBox1;
		private dsCommon aee;
		private System.Windows.Forms.Label aef;
		private System.Windows.Forms.Label aeg;
		private System.Windows.Forms.Label aeh;
		private System.Windows.Forms.Label aei;
		private System.Data.DataView aej;
		/// <summary>
		/// Its currency manager drives InvoiceList_PositionChanged. If this field is replaced by a
		/// new DataView instance, the handler stays attached to the old manager and stops firing
		/// for the list in use.
		/// </summary>
		private System.Data.DataView aek;
		private System.Data.DataView ael;
		private System.Data.DataView aem;
		private System.Data.DataView aen;
		private dsInventory aeo;
		private System.Data.DataView aep;
		private System.Windows.Forms.CheckBox aeq;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox aer;
		private System.Windows.Forms.TextBox aes;
		private System.Windows.Forms.TextBox aet;
		private System.Windows.Forms.TextBox aeu;
		private System.Windows.Forms.TextBox aev;
		private System.Windows.Forms.TextBox aew;
		private System.Windows.Forms.TextBox aex;
		private System.Windows.Forms.TextBox aey;
		private System.Windows.Forms.ComboBox aez;
		private System.Windows.Forms.ComboBox afa;
		private System.Windows.Forms.TextBox afb;
		private System.Windows.Forms.TextBox afc;
		private System.Windows.Forms.TextBox afd;
		private System.Windows.Forms.TextBox afe;
		private System.Windows.Forms.TextBox aff;
		private System.Windows.Forms.TextBox afg;
		private System.Windows.Forms.TextBox afh;
		private System.Windows.Forms.TextBox afi;
		private System.Windows.Forms.Label afj;
		private System.Windows.Forms.Label afk;
		private System.Windows.Forms.Label afl;
		private System.Windows.Forms.Label afm;
		private System.Windows.Forms.Label afn;
		private System.Windows.Forms.Label afo;
		private System.Windows.Forms.Label afp;
		private System.Windows.Forms.Label afq;
		private System.Windows.Forms.Label afr;
		private System.Windows.Forms.Label afs;
		private System.Windows.Forms.Label aft;
		private System.Windows.Forms.DateTimePicker afu;
		private System.Windows.Forms.DateTimePicker afv;
		private System.Data.DataView afw;
		private System.Windows.Forms.ComboBox afx;
		/// <summary>
		/// apq is attached to this view's currency manager in the constructor. As with aek and zt,
		/// the subscription holds only for this DataView instance.
		/// </summary>
		private System.Data.DataView afy;
		private System.Data.DataView afz;
		private System.Windows.Forms.ComboBox aga;
		private System.Windows.Forms.Label agb;
		private System.Windows.Forms.TextBox agc;
		private System.Windows.Forms.ComboBox agd;
		private System.Windows.Forms.TabPage age;
		private System.Data.DataView agf;
		private System.Windows.Forms.ComboBox agg;
		private System.Windows.Forms.Label agh;
		private System.Windows.Forms.ListBox agi;
		private System.Windows.Forms.CheckBox agj;
		private System.Data.DataView agk;
		private System.Windows.Forms.Button agl;
		private AccPanel agm;
		private System.Data.DataView agn;
		private System.Windows.Forms.Button ago;
		private System.Windows.Forms.TextBox agp;
		private System.Windows.Forms.Label agq;
		private System.Windows.Forms.Label agr;
		private System.Windows.Forms.DateTimePicker ags;
		private System.Windows.Forms.DateTimePicker agt;
		private AccPanel agu;
		private System.Windows.Forms.Button agv;
		private System.Data.DataView agw;
		private System.Data.DataView agx;
		private System.Data.DataView agy;
		private dsInventoryR agz;
		private System.Data.DataView aha;
		private System.Data.DataView ahb;
		private DevExpress.XtraEditors.SplitContainerControl ahc;
		private System.Windows.Forms.Button ahd;
		private System.Windows.Forms.ComboBox ahe;
		private System.Windows.Forms.ComboBox ahf;
		private DevExpress.XtraGrid.GridControl ahg;
		private DevExpress.XtraGrid.Views.Grid.GridView ahh;
		private DevExpress.XtraGrid.Columns.GridColumn ahi;
		/// <summary>
		/// ahj and ahk, together with aho, ahp and ahq, get the FrmMain.pszNumberF0 display format
		/// in the constructor. A DevExpress FormatString changes only how a cell is shown when it
		/// is not being edited, and it takes effect only when the column's FormatType is not None.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn ahj;
		private DevExpress.XtraGrid.Columns.GridColumn ahk;
		private DevExpress.XtraGrid.Views.Grid.GridView ahl;
		private DevExpress.XtraGrid.Columns.GridColumn ahm;
		private DevExpress.XtraGrid.Columns.GridColumn ahn;
		private DevExpress.XtraGrid.Columns.GridColumn aho;
		private DevExpress.XtraGrid.Columns.GridColumn ahp;
		private DevExpress.XtraGrid.Columns.GridColumn ahq;
		private DevExpress.XtraGrid.Columns.GridColumn ahr;
		private DevExpress.XtraGrid.Columns.GridColumn ahs;
		private DevExpress.XtraGrid.Columns.GridColumn aht;
		private DevExpress.XtraGrid.Columns.GridColumn ahu;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ahv;
		private DevExpress.XtraGrid.Columns.GridColumn ahw;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ahx;
		private DevExpress.XtraGrid.Columns.GridColumn ahy;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ahz;
		private System.Data.DataView aia;
		private System.Windows.Forms.TextBox aib;
		private System.Windows.Forms.TextBox aic;
		private System.Windows.Forms.TextBox aid;
		private System.Windows.Forms.TextBox aie;
		private DevExpress.XtraTab.XtraTabControl aif;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl gcSalesDetail;
		private DevExpress.XtraGrid.Views.Grid.GridView gvSalesDetail;
		private DevExpress.XtraGrid.Columns.GridColumn aii;
		private DevExpress.XtraGrid.Columns.GridColumn aij;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aik;
		private DevExpress.XtraGrid.Columns.GridColumn ail;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aim;
		private DevExpress.XtraGrid.Columns.GridColumn ain;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aio;
		/// <summary>
		/// aip gets FrmMain.pszNumberF000 in the constructor, not the F0 format most other numeric
		/// columns get here. Its cells can therefore show a different number pattern from its
		/// neighbours.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn aip;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aiq;
		private DevExpress.XtraGrid.Columns.GridColumn air;
		private DevExpress.XtraGrid.Columns.GridColumn ais;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ait;
		private DevExpress.XtraGrid.Columns.GridColumn aiu;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aiv;
		private DevExpress.XtraGrid.Columns.GridColumn aiw;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit aix;
		private DevExpress.XtraGrid.Columns.GridColumn aiy;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aiz;
		private DevExpress.XtraGrid.Columns.GridColumn aja;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ajb;
		private DevExpress.XtraGrid.Columns.GridColumn ajc;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ajd;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit aje;
		private DevExpress.XtraGrid.Columns.GridColumn ajf;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ajg;
		private DevExpress.XtraTab.XtraTabPage ajh;
		private DevExpress.XtraGrid.GridControl aji;
		private DevExpress.XtraGrid.Views.Grid.GridView ajj;
		private DevExpress.XtraGrid.Columns.GridColumn ajk;
		private DevExpress.XtraGrid.Columns.GridColumn ajl;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ajm;
		private DevExpress.XtraGrid.Columns.GridColumn ajn;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ajo;
		private DevExpress.XtraGrid.Columns.GridColumn ajp;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ajq;
		private DevExpress.XtraGrid.Columns.GridColumn ajr;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ajs;
		private DevExpress.XtraGrid.Columns.GridColumn ajt;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aju;
		private DevExpress.XtraGrid.Columns.GridColumn ajv;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ajw;
		private DevExpress.XtraGrid.Columns.GridColumn ajx;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ajy;
		private DevExpress.XtraGrid.Columns.GridColumn ajz;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit aka;
		private DevExpress.XtraGrid.Columns.GridColumn akb;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit akc;
		private DevExpress.XtraGrid.Columns.GridColumn akd;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ake;
		private DevExpress.XtraGrid.Columns.GridColumn akf;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit akg;
		private DevExpress.XtraGrid.Columns.GridColumn akh;
		private DevExpress.XtraGrid.Columns.GridColumn aki;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit akj;
		private bk cmbCustomer;
		private DevExpress.XtraGrid.Columns.GridColumn akl;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit akm;
		private DevExpress.XtraGrid.Columns.GridColumn akn;
		private DevExpress.XtraGrid.Columns.GridColumn ako;
		private DevExpress.XtraGrid.GridControl akp;
		private DevExpress.XtraGrid.Views.Grid.GridView akq;
		private DevExpress.XtraGrid.Columns.GridColumn akr;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aks;
		private DevExpress.XtraGrid.Columns.GridColumn akt;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aku;
		private DevExpress.XtraGrid.Columns.GridColumn akv;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit akw;
		private DevExpress.XtraGrid.Columns.GridColumn akx;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aky;
		private System.Data.DataView akz;
		private DevExpress.XtraGrid.Columns.GridColumn ala;
		private DevExpress.XtraGrid.Columns.GridColumn alb;
		private System.Windows.Forms.TextBox alc;
		private System.Windows.Forms.ComboBox ald;
		private System.Windows.Forms.Label ale;
		private System.Windows.Forms.ComboBox alf;
		private System.Windows.Forms.Button alg;
		private System.Windows.Forms.TextBox alh;
		private System.Windows.Forms.ContextMenuStrip ali;
		private System.Windows.Forms.ToolStripMenuItem mnuLastNumber;
		private System.Windows.Forms.TabPage alk;
		private System.Windows.Forms.TabPage all;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private System.Windows.Forms.DateTimePicker alm;
		private System.Windows.Forms.Label aln;
		private System.Windows.Forms.DateTimePicker alo;
		private System.Windows.Forms.Label alp;
		private System.Windows.Forms.Button alq;
		private DevExpress.XtraGrid.GridControl alr;
		private DevExpress.XtraGrid.Views.Grid.GridView als;
		private DevExpress.XtraGrid.Columns.GridColumn alt;
		private DevExpress.XtraGrid.Columns.GridColumn alu;
		private DevExpress.XtraGrid.Columns.GridColumn alv;
		private DevExpress.XtraGrid.Columns.GridColumn alw;
		private DevExpress.XtraGrid.Columns.GridColumn alx;
		private DevExpress.XtraGrid.Columns.GridColumn aly;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit alz;
		private DevExpress.XtraGrid.Columns.GridColumn ama;
		private DevExpress.XtraGrid.Columns.GridColumn amb;
		private DevExpress.XtraGrid.Columns.GridColumn amc;
		private DevExpress.XtraGrid.Columns.GridColumn amd;
		private DevExpress.XtraGrid.Columns.GridColumn ame;
		private DevExpress.XtraGrid.Columns.GridColumn amf;
		private DevExpress.XtraGrid.Columns.GridColumn amg;
		private DevExpress.XtraGrid.Columns.GridColumn amh;
		private DevExpress.XtraGrid.Columns.GridColumn ami;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit amj;
		private DevExpress.XtraGrid.Columns.GridColumn amk;
		private DevExpress.XtraGrid.Columns.GridColumn aml;
		private SpreadsheetGear.Windows.Forms.WorkbookView amm;
		private AccPanel amn;
		private System.Windows.Forms.Button amo;
		private System.Data.DataView amp;
		private DevExpress.XtraGrid.Columns.GridColumn amq;
		private DevExpress.XtraGrid.Columns.GridColumn amr;
		private DevExpress.XtraGrid.Columns.GridColumn ams;
		private DevExpress.XtraGrid.Columns.GridColumn amt;
		private System.Data.DataView amu;
		private System.Data.DataView amv;
		private System.Windows.Forms.TextBox amw;
		private System.Windows.Forms.Button serialEditButton;
		private System.Windows.Forms.Button amy;
		private DevExpress.XtraGrid.GridControl amz;
		private DevExpress.XtraGrid.Views.Grid.GridView ana;
		private DevExpress.XtraGrid.Columns.GridColumn anb;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit anc;
		private DevExpress.XtraGrid.Columns.GridColumn ane;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit anf;
		/// <summary>
		/// ang shares the FrmMain.pszNumberF000 format with aip. Every other column formatted in
		/// the constructor uses FrmMain.pszNumberF0.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn ang;
		private DevExpress.XtraGrid.Columns.GridColumn anh;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ani;
		private DevExpress.XtraGrid.Columns.GridColumn anj;
		private DevExpress.XtraGrid.Columns.GridColumn ank;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private System.Windows.Forms.TextBox anl;
		private System.Windows.Forms.Label anm;
		private System.Windows.Forms.Label ann;
		private System.Windows.Forms.Label ano;
		private System.Windows.Forms.Label anp;
		private System.Windows.Forms.TextBox anq;
		private System.Windows.Forms.Label anr;
		private System.Windows.Forms.Label ans;
		private System.Windows.Forms.Label ant;
		private System.Windows.Forms.Label anu;
		private System.Windows.Forms.ComboBox anv;
		private System.Windows.Forms.ComboBox anw;
		private System.Windows.Forms.TextBox anx;
		private System.Windows.Forms.TextBox any;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
		private DevExpress.XtraGrid.Columns.GridColumn anz;
		private DevExpress.XtraGrid.Columns.GridColumn aoa;
		private System.Windows.Forms.TextBox aob;
		private DevExpress.XtraGrid.Columns.GridColumn aoc;
		private System.Data.DataView aod;
		private DevExpress.XtraGrid.Columns.GridColumn aoe;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aof;
		private System.Windows.Forms.ContextMenuStrip aog;
		private System.Windows.Forms.ToolStripMenuItem aoh;
		private System.Windows.Forms.ToolStripMenuItem mnuMissingNumber;
		private ButtonEdit aoj;
		private System.Windows.Forms.DateTimePicker aok;
		private System.Windows.Forms.DateTimePicker aol;
		private DevExpress.XtraGrid.Columns.GridColumn aom;
		private DevExpress.XtraGrid.Columns.GridColumn aon;
		private DevExpress.XtraGrid.Columns.GridColumn aoo;
		private DevExpress.XtraGrid.Columns.GridColumn aop;
		private DevExpress.XtraGrid.Columns.GridColumn aoq;
		private System.Windows.Forms.ToolStripMenuItem mnuChangeNumber;
		private System.Windows.Forms.TextBox aos;
		private System.Windows.Forms.TextBox aot;
		private DevExpress.XtraGrid.Columns.GridColumn aou;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aov;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aow;
		private System.Windows.Forms.TextBox aox;
		private System.Windows.Forms.Label aoy;
		private System.Windows.Forms.PictureBox aoz;
		private System.ComponentModel.IContainer apa;
		private bool apb;
		private bool apc;
		private bool apf;
		private string apg;
		private int aph;
		private double api;
		private bool apj;
		/// <summary>
		/// Starts as null. Code that reads it needs a hit-test result stored here first.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo apk;
		/// <summary>
		/// This error provider is created by a field initializer, so it already exists when the
		/// constructor body starts, before InitializeComponent runs.
		/// </summary>
		private System.Windows.Forms.ErrorProvider ww = new System.Windows.Forms.ErrorProvider();
		private DbProviderClass wz = new DbProviderClass();
		/// <summary>
		/// Each of the 63 OdbcCommand fields from here to zn gets its own instance when the form is
		/// created. A parameterless OdbcCommand has no connection and empty command text, so each
		/// one needs both set before it can execute.
		/// </summary>
		private System.Data.Odbc.OdbcCommand xc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xe = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xf = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xg = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xh = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xi = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xj = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xk = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xl = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xm = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xn = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xo = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xp = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xq = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xr = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xt = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xu = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xv = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xw = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xx = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xy = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xz = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ya = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yb = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ye = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yf = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yg = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yh = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yi = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yj = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yk = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yl = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ym = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yn = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yo = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yp = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yq = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yr = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ys = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yt = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yu = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yv = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yw = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yx = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yy = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand yz = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand za = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zb = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ze = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zf = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zg = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zh = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zi = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zj = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zk = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zl = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zm = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand zn = new System.Data.Odbc.OdbcCommand();
		/// <summary>
		/// Created without a component container, so it is not in the designer's container and its
		/// lifetime is tied to this field.
		/// </summary>
		private System.Windows.Forms.ToolTip zp = new System.Windows.Forms.ToolTip();
		/// <summary>
		/// Starts as an empty table with no columns and no rows. Rows can only be added after
		/// columns are defined.
		/// </summary>
		private System.Data.DataTable zv = new System.Data.DataTable();
		/// <summary>
		/// Field initialization creates this popup content before the constructor body runs. The
		/// constructor wraps it in zx and subscribes to its viewPopup and gridPopup events. If the
		/// field were later replaced, those subscriptions would stay on the old instance.
		/// </summary>
		private PopupDataGridUM zw = new PopupDataGridUM();
		/// <summary>
		/// The constructor wraps this popup content in zz and subscribes three handlers to its
		/// grid: KeyDown, DoubleClick and LostFocus.
		/// </summary>
		private PopupDataGridDepo zy = new PopupDataGridDepo();
		/// <summary>
		/// The constructor wraps this popup content in aab and subscribes to the KeyDown of its
		/// gridView1 and the DoubleClick of its gridControl1.
		/// </summary>
		private PopupDataGridPOSO aaa = new PopupDataGridPOSO();
		private GeneralPurpose aac = new GeneralPurpose();
		/// <summary>
		/// The only flag with an initializer. It starts as true while every other bool field starts
		/// as false.
		/// </summary>
		private bool aaj = true;
		/// <summary>
		/// Starts at 1.0, not 0, so a multiplication by it leaves a value unchanged and a division
		/// by it is safe until something assigns another value.
		/// </summary>
		private double abq = 1d;
		private string acc = "";
		private string acd = "";
		private string ace = "";
		private string acg = "";
		private string aci = "";
		/// <summary>
		/// The value is computed once per form instance, during field initialization, before the
		/// constructor body and InitializeComponent. An exception thrown by this call would make
		/// construction of the whole form fail.
		/// </summary>
		private string ack = bv.axad(33094);
		private string acl = "";
		private string acm = "";
		private string acn = "";
		/// <summary>
		/// The 29 lists from here to ads start empty. ArrayList stores elements as object, so
		/// reading an element back needs a cast, and value types such as int or double are boxed
		/// when added.
		/// </summary>
		private System.Collections.ArrayList acp = new System.Collections.ArrayList();
		private System.Collections.ArrayList acq = new System.Collections.ArrayList();
		private System.Collections.ArrayList acr = new System.Collections.ArrayList();
		private System.Collections.ArrayList acs = new System.Collections.ArrayList();
		private System.Collections.ArrayList act = new System.Collections.ArrayList();
		private System.Collections.ArrayList acu = new System.Collections.ArrayList();
		private System.Collections.ArrayList acv = new System.Collections.ArrayList();
		private System.Collections.ArrayList acw = new System.Collections.ArrayList();
		private System.Collections.ArrayList acx = new System.Collections.ArrayList();
		private System.Collections.ArrayList acy = new System.Collections.ArrayList();
		private System.Collections.ArrayList acz = new System.Collections.ArrayList();
		private System.Collections.ArrayList ada = new System.Collections.ArrayList();
		private System.Collections.ArrayList adb = new System.Collections.ArrayList();
		private System.Collections.ArrayList adc = new System.Collections.ArrayList();
		private System.Collections.ArrayList ade = new System.Collections.ArrayList();
		private System.Collections.ArrayList adf = new System.Collections.ArrayList();
		private System.Collections.ArrayList adg = new System.Collections.ArrayList();
		private System.Collections.ArrayList adh = new System.Collections.ArrayList();
		private System.Collections.ArrayList adi = new System.Collections.ArrayList();
		private System.Collections.ArrayList adj = new System.Collections.ArrayList();
		private System.Collections.ArrayList adk = new System.Collections.ArrayList();
		private System.Collections.ArrayList adl = new System.Collections.ArrayList();
		private System.Collections.ArrayList adm = new System.Collections.ArrayList();
		private System.Collections.ArrayList adn = new System.Collections.ArrayList();
		private System.Collections.ArrayList ado = new System.Collections.ArrayList();
		private System.Collections.ArrayList adp = new System.Collections.ArrayList();
		private System.Collections.ArrayList adq = new System.Collections.ArrayList();
		private System.Collections.ArrayList adr = new System.Collections.ArrayList();
		private System.Collections.ArrayList ads = new System.Collections.ArrayList();
		/// <summary>
		/// Both memory streams start empty, with position 0, and grow when written to. After a
		/// write, the position has to be reset to 0 before the same stream can be read from the
		/// start.
		/// </summary>
		private System.IO.MemoryStream apd = new System.IO.MemoryStream();
		private System.IO.MemoryStream ape = new System.IO.MemoryStream();

		/// <summary>
		/// Work runs in a fixed order. The splash comes first, then control creation and labels,
		/// then size capture, column formats and help setup. Event wiring comes last, once every
		/// control and popup it touches exists.
		/// </summary>
		public FrmSalesInvoiceC()
		{
			// The splash is created and shown before InitializeComponent(), so it is on screen during the longest
			// part of construction.
			wx = new FrmSplash();
			// Show opens the splash without blocking, so construction continues while it is
			// visible.
			wx.Show();
			// DoEvents processes pending window messages, which lets the splash paint before the
			// long InitializeComponent call holds the thread. It also processes any other queued
			// messages, so other handlers can run at this point.
			System.Windows.Forms.Application.DoEvents();
			// piProgress is read through the type name, so it is static and shared by every
			// FrmSplash instance. Refresh repaints the splash so the new value shows; it goes from
			// 5 here to 10 after the size is captured.
			FrmSplash.piProgress = 5;
			wx.Refresh();
			// Everything below dereferences grid columns, views, data views and popup content
			// fields. These fields have no initializer, so they are null until assigned. Keep
			// these lines after InitializeComponent() and LoadLabel().
			InitializeComponent();
			LoadLabel();
			// The color is read once, at construction. A later change to FrmMain.pcSkillColor does
			// not update this already created form.
			this.BackColor = FrmMain.pcSkillColor;
			// Width and Height are captured after InitializeComponent() and LoadLabel(), so they hold the size as
			// set up by that point.
			this.aaw = this.Width;
			this.aav = this.Height;
			FrmSplash.piProgress = 10;
			wx.Refresh();
			// Only akx and the other columns listed here get a format in the constructor. Any
			// other numeric column keeps whatever format InitializeComponent gave it.
			this.akx.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ang.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.aho.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ahp.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ahq.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ahj.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ahk.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.adt.HelpNamespace = FrmMain.pszHelpFile;
			// The indexer returns this form's CurrencyManager for aek and creates it on first use.
			// InvoiceList_PositionChanged fires only when the current row moves through this manager. A control bound to
			// aek through a different BindingContext will not raise it.
			this.BindingContext[this.aek].PositionChanged += new System.EventHandler(this.InvoiceList_PositionChanged);
			// zx wraps zw, and its Resizable is not set in the constructor, while aab and zz are
			// both made resizable.
			this.zx = new Popup(this.zw);
			this.aab = new Popup(this.aaa);
            this.aab.Resizable = true;
			// This second batch formats the detail grid columns the same way as the first. Here
			// aip is the one that takes the F000 pattern.
			this.ail.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ala.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.aip.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.ain.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ajx.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.ajz.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// Together with the aek subscription above, three data views now report position
			// changes to this form: aek to InvoiceList_PositionChanged, zt to app and afy to apq.
			this.BindingContext[this.zt].PositionChanged += new System.EventHandler(this.app);
			this.BindingContext[this.afy].PositionChanged += new System.EventHandler(this.apq);
			// These subscriptions attach to the grid objects inside zw as they exist now. Pressing
			// a key in the popup's view or double-clicking its grid calls back into this form.
			this.zw.viewPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewPopup_KeyDown);
			this.zw.gridPopup.DoubleClick += new System.EventHandler(this.gridPopup_DoubleClick);
			this.zz = new Popup(this.zy);
            this.zz.Resizable = true;
			// zy's grid gets a LostFocus handler in addition to KeyDown and DoubleClick, which the
			// other two popup grids do not get.
			this.zy.gridViewDPD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewDPD_KeyDown);
			this.zy.gridControlDPD.DoubleClick += new System.EventHandler(this.gridControlDPD_DoubleClick);
			this.zy.gridViewDPD.LostFocus += new System.EventHandler(this.gridViewDPD_LostFocus);
			// aaa's grid is wired last, with the same KeyDown and DoubleClick pair as zw's grid.
			this.aaa.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
			this.aaa.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
		}
	}
}
