// Fields of FrmPurchaseRT that the code uses and no piece declares; types from their uses (not yet
// complete: the screen's methods and the rest of its names are still missing).
namespace LorveNia
{
    public partial class FrmPurchaseRT
    {
        // .Serials's print step (PrintData_Fill, DSFull) is .PrintPages's Query_Trn_Current over every document: it adds the print
        // headers to aatx (PurchaseR of aatv, which it clears as dsInventoryR1) for the documents (aaqo) with the
        // vendor's address (aatm), then walks the printed lines (aatw, aatv's PurchaseDetailR) and finds their item
        // in aaqn. .Serials's serial steps are FrmPurchaseRTCS's ShowSerialDetail and SetSerialAppendRow: the current
        // document's vendor (aaqo), the current line (aamn), the vendor's serials InventoryDataView loads into
        // InventorySerial1 (aayu) and the batch grid's serials (aasm).
        private System.Data.DataView ARPayment => aaqn;
        private System.Data.DataView ARPaymentView => aaqo;
        private System.Data.DataView Amend => aayu;
        private System.Data.DataView AmendDetailDataView => aamn;
        // The three panels filling the first page (aaqd header, aaqe batch with the serial grid aazj, aatj tax):
        // ControllerPanel_Show (miPanel 0, the record) brings the header panel to the front as the Load does,
        // AddNewRecord (miPanel 2, the serial rows it loads into aazj) the batch panel (panel2).
        private AccPanel ControllerPanel => aaqd;
        private System.Data.DataView InventorySerialDataView => aasm;
        private System.Windows.Forms.ToolStripMenuItem Label17 => aazw;
        private System.Data.DataView PurchaseDetailDataView => aatx;
        private System.Data.DataView PurchaseOrderDataView => aatm;
        private System.Data.DataView PurchaseOrderDetailsDataView => aatw;
        /// <summary>The tab control that Resize hides and ResizeEnd, Shown and Move (thisNumber) show again: the
        /// designer's form-filling tab control aaqa, as FrmPurchaseOrderHis shows its tabs after a move.</summary>
        private System.Windows.Forms.TabControl TabControl => aaqa;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider aakj = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
        private DevExpress.XtraReports.UI.XtraReport aakl = new DevExpress.XtraReports.UI.XtraReport();
        private System.Data.Odbc.OdbcCommand aakm = new System.Data.Odbc.OdbcCommand();
        // The save's, cost and print steps' commands are InitCommands' (run by the Load) under the short names:
        // each step fills that set-up's parameter list (the hidden ids' types, in the order the sibling set-ups with
        // those ids add them: FrmPurchaseDCNote's showCombo, FrmPeriodBFPurchase's pSetupDB), and the short names
        // follow InitCommands' connection order (cusCommand17, 16, 21, 2, 1, 27, 4, 5, 6, .., 36, 8, 19, 9, 10, 11,
        // 12, 13, 20, 22, 23, 32, 24, 14, 18, .., 38, 39, 40, 15, 45, 46, 37), as FrmPurchaseRTCS's twin steps run
        // their short names in the same order (agvq-agwa are aakn-aakx, agwe-agwt aalb-aalq). aakn the line insert
        // (17, 32 parameters), aakp the line update by id (16, 33), aakq the document's lines by number (2, the one text parameter between 16 and
        // 1; weaker: its readers fill it under another model's name, memo_no), aakr the item read by code (1), aakv
        // and aakx the header insert and update (4, 6: 53, 55), aakw the stock line (5, 31), aalb the flags update
        // by id (36, 7); .Post's cost steps: aalc the item's cost read (19), aald (9, 10), aale/aalf/aalg the return
        // log read, insert and update (10, 11, 12), aalk/aall/aalm/aaln the PurchaseDetailLog reads by product,
        // product and document, and id (20, 22, 23, 24), aalo (32), aalj (18); aalq the ledger line (14, built by
        // SetInsertCommand as FrmPeriodBFPurchase's same step's tkq is; it gets nothing for the name given), aamd
        // the lines by id (40), aame the report lines between two dates (15), aamg the Load's InventoryR by date
        // (46). Some of these set-ups carry another table's text (16, 36, 1, 2, 19, 32, 40, 15: the same kind of
        // statement as the step's), left as given. Their parameter names are hidden (blank, or Column names, in
        // InitCommands), so the steps stop at their first parameter. Left without a set-up: aaku (its one
        // same-shaped set-up, 55, lies elsewhere in the order), aali (no twelve-parameter set-up), aako (the lines'
        // delete; the one-id set-up beside 17 and 16, 21, is a read) and comVendor (the batch button's vendor serial
        // read, in the twin's agvv's place, aaks's, is 27, an insert).
        private System.Data.Odbc.OdbcCommand aakn => cusCommand17;
        private System.Data.Odbc.OdbcCommand aako = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aakp => cusCommand16;
        private System.Data.Odbc.OdbcCommand aakq => cusCommand2;
        private System.Data.Odbc.OdbcCommand aakr => cusCommand1;
        private System.Data.Odbc.OdbcCommand aaks = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aaku = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aakv => cusCommand4;
        private System.Data.Odbc.OdbcCommand aakw => cusCommand5;
        private System.Data.Odbc.OdbcCommand aakx => cusCommand6;
        private System.Data.Odbc.OdbcCommand aalb => cusCommand36;
        private System.Data.Odbc.OdbcCommand aalc => cusCommand19;
        private System.Data.Odbc.OdbcCommand aald => cusCommand9;
        private System.Data.Odbc.OdbcCommand aale => cusCommand10;
        private System.Data.Odbc.OdbcCommand aalf => cusCommand11;
        private System.Data.Odbc.OdbcCommand aalg => cusCommand12;
        private System.Data.Odbc.OdbcCommand aalh = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aali = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aalj => cusCommand18;
        private System.Data.Odbc.OdbcCommand aalk => cusCommand20;
        private System.Data.Odbc.OdbcCommand aall => cusCommand22;
        private System.Data.Odbc.OdbcCommand aalm => cusCommand23;
        private System.Data.Odbc.OdbcCommand aaln => cusCommand24;
        private System.Data.Odbc.OdbcCommand aalo => cusCommand32;
        private System.Data.Odbc.OdbcCommand aalq => cusCommand14;
        private System.Data.Odbc.OdbcCommand aals = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aalt = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aalu = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aalv = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aalw = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aalx = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aaly = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aalz = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aamb = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aamc = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand aamd => cusCommand40;
        private System.Data.Odbc.OdbcCommand aame => cusCommand15;
        private System.Data.Odbc.OdbcCommand aamg => cusCommand46;
        private System.Data.Odbc.OdbcCommand aamh = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcDataReader aami;
        private System.Windows.Forms.ToolTip aamj = new System.Windows.Forms.ToolTip();
        private LorveNia.LorveNiaEnum.RefreshToolbarText aamk;
        private System.Drawing.Color aaml;
        private System.Drawing.Color aamm;
        private System.Data.DataView aamn;
        private System.Data.DataRowView aamo;
        private LorveNia.GeneralPurpose aamr = new GeneralPurpose();
        private LorveNia.GridCheckMarksSR aams = new LorveNia.GridCheckMarksSR();
        private bool aamt;
        private bool aamu;
        private bool aamv;
        private bool aamx;
        private bool aamy;
        private bool aamz;
        private bool mbTransSucceed;
        private bool aanb;
        private bool aanc;
        private bool aand;
        private bool aane;
        private bool aanf;
        private bool aang;
        private bool aanh;
        private bool aani;
        private bool aank;
        private bool aanl;
        private bool aanm;
        private bool aann;
        private int aano;
        private int aanp;
        private int aanq;
        private int aant;
        private int aanu;
        private int aanv => this.BindingContext[this.aamn].Position;
        private int aany;
        private int aanz;
        private double aaoa;
        private double aaob;
        private double aaoc;
        private double aaoe;
        private double aaog;
        private double aaoh;
        private double aaoi;
        private string aaoj;
        private string aaok;
        private string aaol;
        private string aaom;
        private string aaon;
        private string aaoo;
        private string aaop;
        private string aaoq;
        private string aaov;
        private string aaox;
        private string aaoy;
        private string aaoz;
        private System.Windows.Forms.DialogResult aapa;
        private System.Collections.ArrayList aapb = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapc = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapd = new System.Collections.ArrayList();
        private System.Collections.ArrayList aape = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapf = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapg = new System.Collections.ArrayList();
        private System.Collections.ArrayList aaph = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapi = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapj = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapk = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapl = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapm = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapn = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapo = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapp = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapq = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapr = new System.Collections.ArrayList();
        private System.Collections.ArrayList aaps = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapt = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapu = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapv = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapw = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapx = new System.Collections.ArrayList();
        private System.Collections.ArrayList aapy = new System.Collections.ArrayList();
        private System.Windows.Forms.HelpProvider aapz;
        private System.Windows.Forms.TabControl aaqa;
        private System.Windows.Forms.TabPage aaqb;
        private System.Windows.Forms.TabPage aaqc;
        private AccPanel aaqd;
        private AccPanel aaqe;
        private System.Windows.Forms.ComboBox aaqf;
        private System.Windows.Forms.Label aaqg;
        private System.Windows.Forms.Label aaqh;
        private System.Windows.Forms.Label aaqi;
        private System.Windows.Forms.Label aaqj;
        private System.Windows.Forms.Label aaqk;
        private System.Windows.Forms.TextBox aaql;
        private dsCommon aaqm;
        private System.Data.DataView aaqn;
        private System.Data.DataView aaqo;
        private System.Data.DataView aaqp;
        private System.Data.DataView aaqq;
        private System.Data.DataView aaqr;
        private dsInventory aaqs;
        private System.Data.DataView aaqt;
        private System.Windows.Forms.CheckBox aaqu;
        private System.Windows.Forms.GroupBox aaqv;
        private System.Windows.Forms.TextBox aaqw;
        private System.Windows.Forms.TextBox aaqx;
        private System.Windows.Forms.TextBox aaqy;
        private System.Windows.Forms.TextBox aaqz;
        private System.Windows.Forms.TextBox aara;
        private System.Windows.Forms.TextBox aarb;
        private System.Windows.Forms.TextBox aarc;
        private System.Windows.Forms.ComboBox aard;
        private System.Windows.Forms.ComboBox aare;
        private System.Windows.Forms.TextBox aarf;
        private System.Windows.Forms.TextBox aarg;
        private System.Windows.Forms.TextBox aarh;
        private System.Windows.Forms.TextBox aari;
        private System.Windows.Forms.TextBox aarj;
        private System.Windows.Forms.TextBox aark;
        private System.Windows.Forms.TextBox aarl;
        private System.Windows.Forms.TextBox aarm;
        private System.Windows.Forms.TextBox aarn;
        private System.Windows.Forms.ComboBox aaro;
        private System.Windows.Forms.ComboBox aarp;
        private System.Windows.Forms.TextBox aarq;
        private System.Windows.Forms.Label aarr;
        private System.Windows.Forms.Label aars;
        private System.Windows.Forms.Label aart;
        private System.Windows.Forms.Label aaru;
        private System.Windows.Forms.Label aarv;
        private System.Windows.Forms.Label aarw;
        private System.Windows.Forms.Label aarx;
        private System.Windows.Forms.Label aary;
        private System.Windows.Forms.Label aarz;
        private System.Windows.Forms.Label aasa;
        private System.Windows.Forms.Label aasb;
        private System.Windows.Forms.Label aasc;
        private System.Windows.Forms.Label aasd;
        private System.Windows.Forms.Label aase;
        private System.Windows.Forms.Label aasf;
        private System.Windows.Forms.DateTimePicker aasg;
        private System.Windows.Forms.DateTimePicker aash;
        private System.Data.DataView aasi;
        private System.Windows.Forms.CheckBox aasj;
        private System.Windows.Forms.ComboBox aask;
        private System.Windows.Forms.CheckBox aasl;
        private System.Data.DataView aasm;
        private System.Windows.Forms.Label aasn;
        private System.Windows.Forms.ComboBox aaso;
        private System.Windows.Forms.TextBox aasp;
        private System.Windows.Forms.CheckBox aasq;
        private System.Windows.Forms.ComboBox aasr;
        private System.Windows.Forms.TextBox aass;
        private System.Windows.Forms.Button aast;
        private System.Windows.Forms.ListBox aasu;
        private System.Windows.Forms.TabPage aasv;
        private System.Data.DataView aasw;
        private System.Windows.Forms.Label aasx;
        private System.Windows.Forms.ComboBox aasy;
        private System.Windows.Forms.TabPage aasz;
        private System.Windows.Forms.DateTimePicker aata;
        private System.Windows.Forms.DateTimePicker aatb;
        private System.Data.DataView aatc;
        private System.Windows.Forms.Label aatd;
        private System.Windows.Forms.Label aate;
        private System.Windows.Forms.Button aatf;
        private System.Data.DataView aatg;
        private System.Windows.Forms.DateTimePicker aath;
        private System.Windows.Forms.Label aati;
        private AccPanel aatj;
        private System.Data.DataView aatk;
        private System.Windows.Forms.Button aatl;
        private System.Data.DataView aatm;
        private System.Windows.Forms.TabPage aatn;
        private System.Windows.Forms.DateTimePicker aato;
        private System.Windows.Forms.Label aatp;
        private System.Windows.Forms.Button aatq;
        private System.Windows.Forms.Label aatr;
        private System.Windows.Forms.DateTimePicker aats;
        private System.Data.DataView aatt;
        private System.Data.DataView aatu;
        private dsInventoryR aatv;
        private System.Data.DataView aatw;
        private System.Data.DataView aatx;
        private System.Windows.Forms.CheckBox aaty;
        private DevExpress.XtraEditors.SplitContainerControl aatz;
        private System.Windows.Forms.ComboBox aaua;
        private DevExpress.XtraGrid.GridControl aaub;
        private DevExpress.XtraGrid.Views.Grid.GridView aauc;
        private DevExpress.XtraGrid.Columns.GridColumn aaud;
        private DevExpress.XtraGrid.Columns.GridColumn aaue;
        private DevExpress.XtraGrid.Columns.GridColumn aauf;
        private DevExpress.XtraGrid.Views.Grid.GridView aaug;
        private DevExpress.XtraGrid.Columns.GridColumn aauh;
        private DevExpress.XtraGrid.Columns.GridColumn aaui;
        private DevExpress.XtraGrid.Columns.GridColumn aauj;
        private DevExpress.XtraGrid.Columns.GridColumn aauk;
        private DevExpress.XtraGrid.Columns.GridColumn aaul;
        private DevExpress.XtraGrid.Columns.GridColumn aaum;
        private DevExpress.XtraGrid.Columns.GridColumn aaun;
        private DevExpress.XtraGrid.Columns.GridColumn aauo;
        private DevExpress.XtraGrid.Columns.GridColumn aaup;
        private DevExpress.XtraGrid.Columns.GridColumn aauq;
        private DevExpress.XtraGrid.Columns.GridColumn aaur;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aaus;
        private DevExpress.XtraGrid.Columns.GridColumn aaut;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aauu;
        private DevExpress.XtraGrid.Columns.GridColumn aauv;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aauw;
        private DevExpress.XtraGrid.GridControl aaux;
        private DevExpress.XtraGrid.Views.Grid.GridView aauy;
        private DevExpress.XtraGrid.Views.Grid.GridView aauz;
        private DevExpress.XtraGrid.Columns.GridColumn aava;
        private DevExpress.XtraGrid.Columns.GridColumn aavb;
        private DevExpress.XtraGrid.Columns.GridColumn aavc;
        private DevExpress.XtraGrid.Columns.GridColumn aavd;
        private DevExpress.XtraGrid.Columns.GridColumn aave;
        private DevExpress.XtraGrid.Columns.GridColumn aavf;
        private DevExpress.XtraGrid.Columns.GridColumn aavg;
        private DevExpress.XtraGrid.Columns.GridColumn aavh;
        private DevExpress.XtraGrid.Columns.GridColumn aavi;
        private DevExpress.XtraGrid.Columns.GridColumn aavj;
        private DevExpress.XtraGrid.Columns.GridColumn aavk;
        private DevExpress.XtraGrid.Columns.GridColumn aavl;
        private DevExpress.XtraGrid.Columns.GridColumn aavm;
        private DevExpress.XtraGrid.Columns.GridColumn aavn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aavo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aavp;
        private DevExpress.XtraGrid.GridControl aavq;
        private DevExpress.XtraGrid.Views.Grid.GridView aavr;
        private DevExpress.XtraGrid.Columns.GridColumn aavs;
        private DevExpress.XtraGrid.Columns.GridColumn aavt;
        private DevExpress.XtraGrid.Columns.GridColumn aavu;
        private DevExpress.XtraGrid.Columns.GridColumn aavv;
        private DevExpress.XtraGrid.Columns.GridColumn aavw;
        private DevExpress.XtraGrid.Columns.GridColumn aavx;
        private DevExpress.XtraGrid.Columns.GridColumn aavy;
        private DevExpress.XtraGrid.Columns.GridColumn aavz;
        private DevExpress.XtraGrid.Columns.GridColumn aawa;
        private DevExpress.XtraGrid.Columns.GridColumn aawb;
        private System.Data.DataView aawc;
        private System.Windows.Forms.Label aawd;
        private System.Windows.Forms.Label aawe;
        private System.Windows.Forms.Label aawf;
        private System.Windows.Forms.Label aawg;
        private System.Windows.Forms.Label aawh;
        private System.Windows.Forms.Label aawi;
        private System.Windows.Forms.Label aawj;
        private System.Windows.Forms.Label aawk;
        private DevExpress.XtraTab.XtraTabControl aawl;
        private DevExpress.XtraGrid.GridControl aawm;
        private DevExpress.XtraGrid.Views.Grid.GridView aawn;
        private DevExpress.XtraGrid.Columns.GridColumn aawo;
        private DevExpress.XtraGrid.Columns.GridColumn aawp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aawq;
        private DevExpress.XtraGrid.Columns.GridColumn aawr;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaws;
        private DevExpress.XtraGrid.Columns.GridColumn aawt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aawu;
        private DevExpress.XtraGrid.Columns.GridColumn aawv;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaww;
        private DevExpress.XtraGrid.Columns.GridColumn aawx;
        private DevExpress.XtraGrid.Columns.GridColumn aawy;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aawz;
        private DevExpress.XtraGrid.Columns.GridColumn aaxa;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaxb;
        private DevExpress.XtraGrid.Columns.GridColumn aaxc;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit aaxd;
        private DevExpress.XtraGrid.Columns.GridColumn aaxe;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aaxf;
        private DevExpress.XtraGrid.Columns.GridColumn aaxg;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaxh;
        private DevExpress.XtraGrid.Columns.GridColumn aaxi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaxj;
        private DevExpress.XtraGrid.Columns.GridColumn aaxk;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit aaxl;
        private DevExpress.XtraGrid.Columns.GridColumn aaxm;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaxn;
        private DevExpress.XtraTab.XtraTabPage aaxo;
        private DevExpress.XtraGrid.GridControl aaxp;
        private DevExpress.XtraGrid.Views.Grid.GridView aaxq;
        private DevExpress.XtraGrid.Columns.GridColumn aaxr;
        private DevExpress.XtraGrid.Columns.GridColumn aaxs;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaxt;
        private DevExpress.XtraGrid.Columns.GridColumn aaxu;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaxv;
        private DevExpress.XtraGrid.Columns.GridColumn aaxw;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit aaxx;
        private DevExpress.XtraGrid.Columns.GridColumn aaxy;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aaxz;
        private DevExpress.XtraGrid.Columns.GridColumn aaya;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aayb;
        private DevExpress.XtraGrid.Columns.GridColumn aayc;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aayd;
        private DevExpress.XtraGrid.Columns.GridColumn aaye;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aayf;
        private DevExpress.XtraGrid.Columns.GridColumn aayg;
        private DevExpress.XtraGrid.Columns.GridColumn aayh;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit aayi;
        private DevExpress.XtraGrid.Columns.GridColumn aayj;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aayk;
        private DevExpress.XtraGrid.Columns.GridColumn aayl;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aaym;
        private DevExpress.XtraGrid.Columns.GridColumn aayn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aayo;
        private bk aayp;
        private DevExpress.XtraGrid.Columns.GridColumn aayq;
        private DevExpress.XtraGrid.Columns.GridColumn aayr;
        private DevExpress.XtraGrid.Columns.GridColumn aays;
        private DevExpress.XtraGrid.Columns.GridColumn aayt;
        private System.Data.DataView aayu;
        private DevExpress.XtraGrid.GridControl aayv;
        private DevExpress.XtraGrid.Views.Grid.GridView aayw;
        private DevExpress.XtraGrid.Columns.GridColumn aayx;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aayy;
        private DevExpress.XtraGrid.Columns.GridColumn aayz;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aaza;
        private DevExpress.XtraGrid.Columns.GridColumn aazb;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aazc;
        private DevExpress.XtraGrid.Columns.GridColumn aazd;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit aaze;
        private System.Windows.Forms.ContextMenuStrip aazf;
        private System.ComponentModel.Container aazg;
        private System.Windows.Forms.Button aazh;
        private System.Windows.Forms.TextBox aazi;
        private DevExpress.XtraGrid.GridControl aazj;
        private DevExpress.XtraGrid.Views.Grid.GridView aazk;
        private DevExpress.XtraGrid.Columns.GridColumn aazl;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aazm;
        private DevExpress.XtraGrid.Columns.GridColumn aazn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit aazo;
        private DevExpress.XtraGrid.Columns.GridColumn aazp;
        private DevExpress.XtraGrid.Columns.GridColumn aazq;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit aazr;
        private DevExpress.XtraGrid.Columns.GridColumn aazs;
        private DevExpress.XtraGrid.Columns.GridColumn aazt;
        private System.Windows.Forms.Button aazu;
        private DevExpress.XtraEditors.SplitContainerControl aazv;
        private System.Windows.Forms.ToolStripMenuItem aazw;
        private RepositoryItemCustomGridLookUpEdit aazx;
        private CustomGridView aazy;
        private DevExpress.XtraGrid.Columns.GridColumn aazz;
        private DevExpress.XtraGrid.Columns.GridColumn abaa;
        private DevExpress.XtraGrid.Columns.GridColumn abab;
        private System.Windows.Forms.ToolStripMenuItem abac;
        private bool abad;
        private System.IO.MemoryStream abae = new System.IO.MemoryStream();
        private System.IO.MemoryStream abaf = new System.IO.MemoryStream();
        private System.IO.MemoryStream abag = new System.IO.MemoryStream();
        private System.IO.MemoryStream abah = new System.IO.MemoryStream();
        private System.IO.MemoryStream abai = new System.IO.MemoryStream();
        private string abaj;
        private bool abam;
        private int bModifyOpt;
        private System.Collections.ArrayList branchAddressCollection = new System.Collections.ArrayList();
        // The combos that Resize (FrmPurchaseRT_Resize) clears the selection of: where FrmPurchaseRTCS's same step
        // (FrmPurchaseRTCS.Toolbar.cs:185-189) selects the designer's report list cboDetailOption and
        // address list cboAddressSelect, this one selects cboVendor and cboCurrency: the report list aask (at
        // (540,15), 135 wide, the list .ItemLookup's designReport reads as FrmPurchaseRTCS.Toolbar.cs:357 reads cboDetailOption) and the
        // address list aasy (at (143,17), 149 wide, as cboAddressSelect).
        private System.Windows.Forms.ComboBox cboCurrency => aasy;
        private System.Windows.Forms.ComboBox cboLocation = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox cboVendor => aask;
        private System.Windows.Forms.CheckBox chkDelete = new System.Windows.Forms.CheckBox();
        private GeneralPurpose clsGeneralPurpose = new GeneralPurpose();
        private System.Data.Odbc.OdbcCommand comInventory = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand comTaxSumary = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand comVendor = new System.Data.Odbc.OdbcCommand();
        private System.Collections.ArrayList companyAddressCollection = new System.Collections.ArrayList();
        private System.Data.Odbc.OdbcCommand cusCommand1 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand10 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand11 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand12 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand13 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand14 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand15 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand16 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand17 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand18 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand19 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand2 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand20 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand21 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand22 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand23 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand24 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand25 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand26 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand27 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand28 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand29 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand3 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand30 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand31 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand32 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand33 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand34 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand35 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand36 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand37 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand38 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand39 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand4 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand40 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand41 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand42 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand43 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand44 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand45 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand46 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand5 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand55 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand6 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand7 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand8 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand cusCommand9 = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcDataReader dr;
        /// <summary>The data set .Serials's serial steps load (InventorySerial, InventorySerial1): the designer's aaqs, whose
        /// views aasm and aayu they read, as FrmPurchaseRTCS's twin steps load dsInventoryData.</summary>
        private dsInventory dsInvenotry => aaqs;
        /// <summary>The button beside the vendor (aast, btnFilter_click) shows one of the two at the same place: the
        /// designer's hidden description box (aass) or the vendor's address list (aasu), as FrmPurchaseRTCS's
        /// vendor info button shows its ahdu and ahdw.</summary>
        private System.Windows.Forms.TextBox gpbFilter => aass;
        /// <summary>The view the tax panel's Close (aatl -> GridView1_CellValueChanged) commits: its grid aayv's view
        /// aayw, as FrmPurchaseRTCS's twin step (CloseCsPanel, on btnCSClose) commits gvCS.</summary>
        private DevExpress.XtraGrid.Views.Grid.GridView grdVw => aayw;
        private double iSerialAmount;
        private int iSerialCounter;
        // The number dialogs of the number combo's menu (aazf on aaqf) take their item's text as title (words
        // 48842, 48844, as FrmSalesDCNote's zvy and zvz): lblDOno the first item's (abac, getNumber), Label17
        // the second's (aazw, getNumberGR).
        private System.Windows.Forms.ToolStripMenuItem lblDOno => abac;
        private GeneralPurpose mMF = new GeneralPurpose();
        private bool mbAmend;
        private bool mbCiReady;
        private bool mbDataChange;
        // .Validation's txtCi_* flags are the form's, as FrmPurchaseRTCS's same handlers (ApplyCurrencyChoice and ahpi..ahpk, FrmPurchaseRTCS.Ledger.cs:263-
        // 301) set and read agyi, agyj, agyk where these set and read mbDataChanged, mdsRows, mdbEditFinish: aanc (set
        // beside every EditRecord call, as agyi beside NewRecord's), aand (the dates' flag, as agyj) and aane (as agyk).
        private bool mbDataChanged { get => aanc; set => aanc = value; }
        private bool mbDisPercEdit;
        private bool mbFocus;
        private bool mbIsRunning;
        // The new-record flag the number dialogs (getNumber, getNumberGR) and the edit steps read: aamu, which
        // AddRecord sets and the save/restore clears (FrmPurchaseRTCS's same steps read agya, its isAdding).
        private bool mbModified => aamu;
        private double mdDisPercOld;
        private double mdExchangeRate;
        private bool mdbEditFinish { get => aane; set => aane = value; }
        // Piece 11's order list, its lines and its order view stay its own: its steps read another model's columns
        // (po_no, cn_type, tax_rate, qty_rcv, comp_cd, branch_cd) that none of this screen's tables has, and its
        // line check (the save's isInputValid) removes every row without a po_no, so on the screen's lines (aamn) a save
        // would drop them all.
        private System.Data.DataView mdsDetx = new System.Data.DataView();
        private System.Data.DataView mdsFaci = new System.Data.DataView();
        private System.Data.DataView mdsMas = new System.Data.DataView();
        private System.Data.DataView mdsPD = new System.Data.DataView();
        private bool mdsRows { get => aand; set => aand = value; }
        private int miCurRow;
        private int miFormHeight => _FormHeight;
        private int miFormWidth => _FormWidth;
        private int miPanel;
        private string msDocNo;
        private int namDBOperations;
        private System.Data.Odbc.OdbcCommand oc_I = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand oc_P = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand oc_delDet = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand oc_insDet = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand oc_trx = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand oc_updBal = new System.Data.Odbc.OdbcCommand();
        private System.Data.Odbc.OdbcCommand oc_updDet = new System.Data.Odbc.OdbcCommand();
        private AccPanel panel2 => aaqe;
        private System.Windows.Forms.ListBox pnlFilter => aasu;
        private AccPanel pnlMat = new AccPanel();
        /// <summary>The list whose choice txtCi_edit reads: the combo that raises it (aaso's SelectedIndexChanged -> CurrencyComboBox_SelectedIndexChanged).</summary>
        private System.Windows.Forms.ComboBox psdPO => aaso;
        private System.Collections.ArrayList rateCollection = new System.Collections.ArrayList();
        private GeneralPurpose tableAdapterManager = new GeneralPurpose();
        private string temp_po_no;
        // The number box that the number menu's dialogs write the chosen number into, that Resize and Shown
        // select: the number combo aaqf, which the menu opens from (FrmPurchaseRTCS's same steps write
        // its number combo cboPurchaseNo).
        private System.Windows.Forms.ComboBox txtDWno => aaqf;
        private System.Windows.Forms.TextBox txtDisComp = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox txtDisCompRM = new System.Windows.Forms.TextBox();
        // The box whose Enter and Leave the designer wires to txtDisPerc1_Enter/_Leave (on aarb); the
        // third of Summary's six boxes, as FrmPurchaseRTCS's ahcd (txtInfo06, at the same place) and FrmSalesRTCS's
        // tbxDetailLineAmt (akag) in their same steps.
        private System.Windows.Forms.TextBox txtDisPerc1 => aarb;
        private System.Windows.Forms.TextBox txtDisPerc2 = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox txtTaxAmtComp = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox txtTaxAmtCompRM = new System.Windows.Forms.TextBox();
        private System.Collections.ArrayList vendorAddressCollection = new System.Collections.ArrayList();
    }
}
