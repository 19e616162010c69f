namespace LorveNia
{
    using System.Collections;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UI;

    // Fields that the obfuscated pieces of FrmSalesDemo use and no piece declares; types from their uses.
    // Properties join a name to the designer object that plays its part (by type and role).
    public partial class FrmSalesDemo
    {
        private ErrorProvider arbm { get { return errorProvider; } set { errorProvider = value; } }
        private FrmSplash arbn { get { return splash; } set { splash = value; } }
        private XtraReport arbo { get { return report; } set { report = value; } }
        private OdbcCommand arbp = new OdbcCommand();
        private OdbcCommand arbq = new OdbcCommand();
        private OdbcCommand arbr = new OdbcCommand();
        private OdbcCommand arbs = new OdbcCommand();
        private OdbcCommand arbt = new OdbcCommand();
        private OdbcCommand arbu = new OdbcCommand();
        private OdbcCommand arbv = new OdbcCommand();
        private OdbcCommand arbw = new OdbcCommand();
        private OdbcCommand arbx = new OdbcCommand();
        private OdbcCommand arby = new OdbcCommand();
        private OdbcCommand arbz = new OdbcCommand();
        private OdbcCommand arca = new OdbcCommand();
        private OdbcCommand arcb = new OdbcCommand();
        private OdbcCommand arcc = new OdbcCommand();
        private OdbcCommand arcd = new OdbcCommand();
        private OdbcCommand arce = new OdbcCommand();
        private OdbcCommand arcf = new OdbcCommand();
        private OdbcCommand arch = new OdbcCommand();
        private OdbcCommand arci = new OdbcCommand();
        private OdbcCommand arcj = new OdbcCommand();
        private OdbcCommand arck = new OdbcCommand();
        private OdbcCommand arcl = new OdbcCommand();
        private OdbcCommand arcm = new OdbcCommand();
        private OdbcCommand arcn = new OdbcCommand();
        private OdbcCommand arco = new OdbcCommand();
        private OdbcCommand arcp = new OdbcCommand();
        private OdbcCommand arcq = new OdbcCommand();
        private OdbcCommand arcr = new OdbcCommand();
        private OdbcCommand arcs = new OdbcCommand();
        private OdbcCommand arct = new OdbcCommand();
        private OdbcCommand arcu = new OdbcCommand();
        private OdbcCommand arcv = new OdbcCommand();
        private OdbcCommand arcw = new OdbcCommand();
        private OdbcCommand arcx = new OdbcCommand();
        private OdbcCommand arcy = new OdbcCommand();
        private OdbcCommand arcz = new OdbcCommand();
        private OdbcCommand arda = new OdbcCommand();
        private OdbcCommand ardb = new OdbcCommand();
        private OdbcCommand ardc = new OdbcCommand();
        private OdbcCommand ardd = new OdbcCommand();
        private OdbcCommand arde = new OdbcCommand();
        private OdbcCommand ardf = new OdbcCommand();
        private OdbcCommand ardg = new OdbcCommand();
        private OdbcCommand ardh = new OdbcCommand();
        private OdbcCommand ardi = new OdbcCommand();
        private OdbcCommand ardj = new OdbcCommand();
        private OdbcCommand ardk = new OdbcCommand();
        private OdbcCommand ardl = new OdbcCommand();
        private OdbcCommand ardm = new OdbcCommand();
        private OdbcCommand ardn = new OdbcCommand();
        private OdbcCommand ardo = new OdbcCommand();
        private OdbcCommand ardp = new OdbcCommand();
        private OdbcCommand ardq = new OdbcCommand();
        private OdbcCommand ardr = new OdbcCommand();
        private OdbcDataReader ards;
        private ToolTip ardt { get { return toolTip; } set { toolTip = value; } }
        private LorveNiaEnum.RefreshToolbarText ardu;
        private Color ardv;
        private Color ardw;
        private DataView ardx { get { return RequisitionDetailBindingSource; } set { RequisitionDetailBindingSource = value; } }
        private DataRowView ardy;
        private PopupDataGridUM ardz { get { return popupDataGrid; } set { popupDataGrid = value; } }
        private Popup areb { get { return popup; } set { popup = value; } }
        private GeneralPurpose arec { get { return generalPurpose; } set { generalPurpose = value; } }
        private GridCheckMarksSR ared;
        private bool aree;
        private bool aref;
        private bool areg;
        private bool areh;
        private bool arei;
        private bool arej;
        private bool arek;
        private bool arel;
        private bool arem;
        private bool aren;
        private bool areo;
        private bool arep;
        private bool areq;
        private bool arer;
        private bool ares;
        private bool aret = true;
        private bool areu;
        private bool arev;
        private int arew;
        private int arex;
        private int arey { get { return initialHeight; } set { initialHeight = value; } }
        private int arez { get { return initialWidth; } set { initialWidth = value; } }
        private int arfa;
        private int arfb { get { return formNo; } set { formNo = value; } }
        private int arfc { get { return dataView1Position; } set { dataView1Position = value; } }
        private int arfd;
        private int arfe { get { return dataView7Position; } set { dataView7Position = value; } }
        private double arff;
        private int arfg;
        private double arfh;
        private double arfi;
        private string arfj;
        private string arfk;
        private string arfl;
        private string arfm;
        private string arfn;
        private string arfo;
        private string arfp;
        private string arfq;
        private DialogResult arfr;
        private ArrayList arfs = new ArrayList();
        private ArrayList arft = new ArrayList();
        private ArrayList arfu = new ArrayList();
        private ArrayList arfv = new ArrayList();
        private ArrayList arfw = new ArrayList();
        private ArrayList arfx = new ArrayList();
        private ArrayList arfy = new ArrayList();
        private ArrayList arfz = new ArrayList();
        private ArrayList arga = new ArrayList();
        private ArrayList argb = new ArrayList();
        private ArrayList argc = new ArrayList();
        private ArrayList argd = new ArrayList();
        private ArrayList arge = new ArrayList();
        private ArrayList argg = new ArrayList();
        private ArrayList argh = new ArrayList();
        private ArrayList argi = new ArrayList();
        private ArrayList argj = new ArrayList();
        private ArrayList argk = new ArrayList();
        private ArrayList argn = new ArrayList();
        private ArrayList argo = new ArrayList();
        private HelpProvider argp { get { return HelpProvider1; } set { HelpProvider1 = value; } }
        private TabControl argq { get { return TabControl1; } set { TabControl1 = value; } }
        private TabPage argr { get { return TabPage1; } set { TabPage1 = value; } }
        private AccPanel argt { get { return Panel1; } set { Panel1 = value; } }
        // The number box: the designer's cboType (header view DInvoiceDetailBindingSource = arha, shown by ID,
        // TabIndex 0 at the top), whose first item the load selects and loads; FrmSalesDemoRT's number box jzr
        // (FrmSalesDemoRT.Designer.cs:672-682) and FrmSalesDemoCS's pth (:873-883) sit in the same place.
        private ComboBox argu { get { return cboType; } set { cboType = value; } }
        // The header and report captions LoadLabel sets (.Load:262-284) are the designer's labels at the places and tab
        // indexes of the labels FrmSalesDemoRT's LoadLabel sets with the same words in the same order
        // (FrmSalesDemoRT_Load.cs:28-39: kag, jzu, kae, kba, jzs, jzt, kai, kaq, kar, kat, kbm, kbk).
        private Label argv { get { return lblPJNo; } set { lblPJNo = value; } }
        private Label argw { get { return Label20; } set { Label20 = value; } }
        private Label argx { get { return lblItemName; } set { lblItemName = value; } }
        private dsCommon argy { get { return DsCommon1; } set { DsCommon1 = value; } }
        private DataView argz { get { return InventoryBindingSource; } set { InventoryBindingSource = value; } }
        private DataView arha { get { return DInvoiceDetailBindingSource; } set { DInvoiceDetailBindingSource = value; } }
        private dsInventory arhd { get { return Requisition; } set { Requisition = value; } }
        // The header's two dates: SaveToRequisitionH writes arhe then arhn (FrmSalesDemo.Toolbar.cs:643-644) where FrmSalesDemoRT's
        // InsertHeader writes kab then kak (.Toolbar:548-549), and RecordAdd sets arhe to the working date where DataAdd sets kab
        // (.Toolbar:298); kab sits at TabIndex 1 (143,37), kak at TabIndex 2 (143,66) (FrmSalesDemoRT.Designer.cs), the places of
        // the designer's DTDelivery (TabIndex 1, 145,40) and DTPicker (TabIndex 2, 145,70).
        private DateTimePicker arhe { get { return DTDelivery; } set { DTDelivery = value; } }
        private DataView arhg { get { return InventorySerialBindingSource; } set { InventorySerialBindingSource = value; } }
        private Label arhh { get { return lblInvoice; } set { lblInvoice = value; } }
        // The purchase lots arow loads into arhd.PurchaseDetailLog (clearing it when arhi has rows) and then walks.
        private DataView arhi { get { return PurchaseDetailLogBindingSource; } set { PurchaseDetailLogBindingSource = value; } }
        private Label arhj { get { return Label30; } set { Label30 = value; } }
        private CheckBox arhk { get { return chkExcPaperless; } set { chkExcPaperless = value; } }
        private Label arhl { get { return Label15; } set { Label15 = value; } }
        private Label arhm = new Label();
        private DateTimePicker arhn { get { return DTPicker; } set { DTPicker = value; } }
        // The header lists, by the load's binding order (.Load:110-112, 182-183), which is FrmSalesDemoRT's
        // (FrmSalesDemoRT_Load.cs:210-212, 274-275: kal, kao, kap, then kam, kan); the designer's combos at those
        // combos' places and tab indexes (FrmSalesDemoRT.Designer.cs: kal TabIndex 3, kam 4, kan 5, kao 6, kap 7).
        private ComboBox arho { get { return cboDoctype; } set { cboDoctype = value; } }
        private ComboBox arhp { get { return cboEmployee; } set { cboEmployee = value; } }
        private ComboBox arhq { get { return cboSalesDog; } set { cboSalesDog = value; } }
        private ComboBox arhr { get { return cboLocation; } set { cboLocation = value; } }
        private ComboBox arhs { get { return cboCourier; } set { cboCourier = value; } }
        private Label arht { get { return Label31; } set { Label31 = value; } }
        private Label arhu { get { return Label38; } set { Label38 = value; } }
        // The report list (SetComboBoxRep's arfs): cboPhoto (TabIndex 45, no tab stop), where FrmSalesDemoRT has kas,
        // bound to the same list (FrmSalesDemoRT_Load.cs:166).
        private ComboBox arhv { get { return cboPhoto; } set { cboPhoto = value; } }
        private Label arhw { get { return Label21; } set { Label21 = value; } }
        private TextBox arhx = new TextBox();
        // The report tab's date range, which the load sets to the period's start and end (.Load:73-75) and LoadReportData
        // (dtpReportFrom/To, FrmSalesDemoRT's GetRequisitionRecords line for line, .Requisitions:115) reads: the designer's tDateSI
        // and tDateIN, at the places and tab indexes of FrmSalesDemoRT's kbl (DateFrom, 133,11, TabIndex 16) and kbj
        // (AsAt, 435,11, TabIndex 15), which that load sets the same way (FrmSalesDemoRT_Load.cs:174-176).
        private DateTimePicker aria { get { return tDateSI; } set { tDateSI = value; } }
        private DateTimePicker arib { get { return tDateIN; } set { tDateIN = value; } }
        private Label aric { get { return lblInvoiceM; } set { lblInvoiceM = value; } }
        private Label arid { get { return lblDate; } set { lblDate = value; } }
        private AccPanel arie { get { return Panel_SN; } set { Panel_SN = value; } }
        private AccPanel arif { get { return Panel_CN; } set { Panel_CN = value; } }
        private DataView arig { get { return RequisitionDetailCSBindingSource; } set { RequisitionDetailCSBindingSource = value; } }
        private Label arih = new Label();
        private Label arii { get { return lblInvoice1; } set { lblInvoice1 = value; } }
        private DataView arij = new DataView();
        private dsInventoryR arik { get { return DsSalesR1; } set { DsSalesR1 = value; } }
        private DataView aril = new DataView();
        private DataView arim = new DataView();
        private DataView arin { get { return BuyerBindingSource1; } set { BuyerBindingSource1 = value; } }
        private GridControl arip { get { return GridControl1; } set { GridControl1 = value; } }
        private GridView ariq { get { return gridView2; } set { gridView2 = value; } }
        // The view after ariq (GridControl1's gridView2) in the load's font run: GridControl1's other view,
        // gridView1, the one designer view no short name stood for.
        private GridView arir { get { return gridView1; } set { gridView1 = value; } }
        private GridColumn aris = new GridColumn();
        private GridColumn arit = new GridColumn();
        private GridColumn ariu = new GridColumn();
        private GridColumn ariv = new GridColumn();
        private GridColumn ariw = new GridColumn();
        private GridColumn arix = new GridColumn();
        private GridColumn ariy = new GridColumn();
        private GridColumn ariz = new GridColumn();
        private GridColumn arja = new GridColumn();
        private GridColumn arjb = new GridColumn();
        private GridColumn arjc = new GridColumn();
        private GridColumn arjd = new GridColumn();
        private GridColumn arje = new GridColumn();
        private GridColumn arjf = new GridColumn();
        private GridColumn arjg = new GridColumn();
        private GridColumn arjh = new GridColumn();
        private GridColumn arji = new GridColumn();
        private RepositoryItemLookUpEdit arjj = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit arjl = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit arjm = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit arjn = new RepositoryItemLookUpEdit();
        private GridColumn arjo = new GridColumn();
        private Button arjp = new Button();
        // The items of the line's item lookup (RepositoryItemCustomGridLookUpEdit1's source), whose filter
        // ProcessItemCode clears and whose price and ItemID it and ApplyUnitPrice read.
        private DataView arjq { get { return RequisitionDetailBindingSource1; } set { RequisitionDetailBindingSource1 = value; } }
        private AccLookUpEdit arjr { get { return NumberTextBox; } set { NumberTextBox = value; } }
        private GridControl arjs { get { return GridControl3; } set { GridControl3 = value; } }
        private GridView arjt { get { return GridView3; } set { GridView3 = value; } }
        private GridColumn arju = new GridColumn();
        private GridColumn arjv = new GridColumn();
        private GridColumn arjw = new GridColumn();
        private GridColumn arjx = new GridColumn();
        private GridColumn arjy = new GridColumn();
        private GridColumn arjz = new GridColumn();
        private GridColumn arka = new GridColumn();
        private GridColumn arkb = new GridColumn();
        // arpd copies the product's serials that arpc loads into arhd.InventorySerial1: the view over it
        // created last before arkd's gridControl6 (InventorySerial1BindingSource, sorted by serial).
        private DataView arkc { get { return InventorySerial1BindingSource; } set { InventorySerial1BindingSource = value; } }
        private GridControl arkd { get { return gridControl6; } set { gridControl6 = value; } }
        private GridView arke { get { return gridView6; } set { gridView6 = value; } }
        private GridColumn arkf = new GridColumn();
        private RepositoryItemLookUpEdit arkg = new RepositoryItemLookUpEdit();
        private GridColumn arkh = new GridColumn();
        private RepositoryItemLookUpEdit arki = new RepositoryItemLookUpEdit();
        private GridColumn arkj = new GridColumn();
        private RepositoryItemLookUpEdit arkk = new RepositoryItemLookUpEdit();
        private GridColumn arkl = new GridColumn();
        private GridColumn arkn = new GridColumn();
        private GridColumn arko = new GridColumn();
        private GridColumn arkp = new GridColumn();
        private GridColumn arkq = new GridColumn();
        private Label arkr = new Label();
        private GridControl arkt { get { return sGridSerial; } set { sGridSerial = value; } }
        private GridView arku { get { return sgvSerial; } set { sgvSerial = value; } }
        private GridColumn arkv = new GridColumn();
        private RepositoryItemLookUpEdit arkw = new RepositoryItemLookUpEdit();
        private GridColumn arkx = new GridColumn();
        private RepositoryItemLookUpEdit arky = new RepositoryItemLookUpEdit();
        private GridColumn arkz = new GridColumn();
        private GridColumn arla = new GridColumn();
        private RepositoryItemCheckEdit arlb { get { return RepositoryItemCheckEdit1; } set { RepositoryItemCheckEdit1 = value; } }
        private GridColumn arlc = new GridColumn();
        private GridColumn arld = new GridColumn();
        private Label arle = new Label();
        private RepositoryItemLookUpEdit arll { get { return RepositoryItemLookUpEdit10; } set { RepositoryItemLookUpEdit10 = value; } }
        // The serials aroy loads into arhd.InventorySerial1 and filters by product: the designer's second view of
        // that table (the first, arkc, is the serial lookup's source).
        private DataView arlo { get { return InventorySerial2BindingSource1; } set { InventorySerial2BindingSource1 = value; } }
        private RepositoryItemCustomGridLookUpEdit arlr { get { return RepositoryItemCustomGridLookUpEdit1; } set { RepositoryItemCustomGridLookUpEdit1 = value; } }
        private CustomGridView arlt { get { return RepositoryItemCustomGridLookUpEdit1View; } set { RepositoryItemCustomGridLookUpEdit1View = value; } }
        private GridColumn arlu { get { return RIGLUEInvNoView; } set { RIGLUEInvNoView = value; } }
        private GridColumn arlv { get { return RIGLUEDescView; } set { RIGLUEDescView = value; } }
        private GridColumn arlw { get { return RIGLUEQTYView; } set { RIGLUEQTYView = value; } }
        private GridColumn arlx { get { return RIGLUEPhotoView; } set { RIGLUEPhotoView = value; } }
        private bool arma;
        private string armd;
        private int arme;
        private double armf;
        private bool armg;
        // Word-named fields of the other decompiled pieces.
        private string currentItemCode;
        // The number-box steps of FrmSalesDemo_Event.cs (TxtCode_KeyPress, TxtCode_Validating, CheckNewCode) are
        // FrmSalesDemoRT's OnKeyPress, OnValidating_Reference and OnLeave_Reference (.Requisitions:174-265) line for line:
        // the accepted number is jyh (arfj, which RecordAdd clears where DataAdd clears jyh, FrmSalesDemo.Toolbar.cs:359 /
        // FrmSalesDemoRT.Toolbar.cs:283), the check's done flag jxi (arej, set around the number box's Select in both),
        // the proposed number jym (arfo, GetNewNumberDep) at the new row's position jye (arfg), the save prompt's
        // flag jxj (arek, cleared first by the save and by the toolbar's restore), the code box the number box.
        private string acceptedCode { get { return arfj; } set { arfj = value; } }
        private string nextCode { get { return arfo; } set { arfo = value; } }
        private int lastPosition { get { return arfg; } set { arfg = value; } }
        private bool isCodeAccepted { get { return arej; } set { arej = value; } }
        private bool promptOnLeave { get { return arek; } set { arek = value; } }
        private ComboBox txtCode { get { return cboType; } }
        // SelectLastReport is FrmSalesDemoRT's LoadLastReport (.Requisitions:572) on kas, the report list at cboPhoto's place (arhv).
        private ComboBox cboReport { get { return cboPhoto; } }
        private OdbcCommand cmdDetail = new OdbcCommand(), cmdItem = new OdbcCommand();
        // The report tab's requisition list (RequisitionR) and its lines (RequisitionDetailR) by date range: .Commands's
        // two commands with the date pair (17551, 17541) that no obfuscated step runs, built as FrmSalesDemoRT's
        // jwc and jwb are (the same rights split; the lines' text goes on after the authority piece, the list's
        // ends with it).
        private OdbcCommand cmdReportHeader => ardf;
        private OdbcCommand cmdReportDetail => arde;
        private System.IO.MemoryStream detailLayoutStream = new System.IO.MemoryStream(), headerLayoutStream = new System.IO.MemoryStream();
        // The item view that GetItemDescription (arol, from the item lookup's ProcessNewValue) and LoadUnitOptions
        // Find item codes in: the sorted Inventory view (InventoryBindingSource, argz, in which .Lookups finds item IDs),
        // as the twins' steps use theirs (FrmSalesDemoCS's pna, FrmSalesDemoRT's jzw).
        private DataView itemView { get { return InventoryBindingSource; } }
        // The customer lookup whose EditValueChanged the designer wires to LookUpParty_EditValueChanged
        // (NumberTextBox, arjr), and the customer view that LoadRecord and that handler Find its value
        // (Customer) in: the one sorted by Customer (BuyerBindingSource1, arin, which .Print finds debtors in).
        private DataView partyView { get { return BuyerBindingSource1; } }
        // LoadRecord (arnn) loads the lines that detailView (ardx, Requisition.RequisitionDetail) then counts and shows,
        // and the report refresh loads the RequisitionR that GridControl1's view shows: the designer's set.
        private dsInventory dsRequisition { get { return Requisition; } }
        // LoadRecord's two dates are RT's LoadRecord's kab and kak (.Requisitions:67-68): arhe's DTDelivery and arhn's DTPicker.
        private DateTimePicker dtpDate { get { return DTDelivery; } }
        private DateTimePicker dtpDueDate { get { return DTPicker; } }
        private DateTimePicker dtpReportFrom { get { return tDateSI; } }
        private DateTimePicker dtpReportTo { get { return tDateIN; } }
        // LoadRecord detaches and reattaches the lines grid around the lines' reload, as the steps do with arjs and ardx
        // (.Operations:704/728): the designer's GridControl3, whose source is ardx's RequisitionDetailBindingSource.
        private GridControl gridDetail { get { return GridControl3; } }
        private GridView gridViewDetail = new GridView(), gridViewHeader = new GridView(), gridViewList = new GridView(), gridViewReportDetail = new GridView(), gridViewReportHeader = new GridView();
        private bool isCheckTouched, isComboTouched, isDirty, isLoaded;
        private OdbcDataReader itemReader;
        private LookUpEdit lookUpParty { get { return NumberTextBox; } }
        // The attachment icon CheckAttached shows: the designer's only picture box PictureBox2 (26x26, zoomed, hidden, no tab
        // stop), as FrmSalesDemoCS's same step shows its picChai (picChai, FrmSalesDemoCS.Records.cs:469, Designer.cs:676-685).
        private PictureBox picAttachment { get { return PictureBox2; } }
        private DialogResult saveAnswer;
        // RefreshToolbar and the tab handler read the form's tab control TabControl1 (argq), whose Click runs that handler,
        // as FrmSalesDemoRT's RefreshToolbar reads jzo (PL, at 0,0, TabIndex 0, Click wired to its tab handler, Designer.cs:553).
        private TabControl tabControlMain { get { return TabControl1; } }
        private double totalAmount;
        private ArrayList unitList = new ArrayList();
        // The word-named pieces (FrmSalesDemo_Event.cs) read the objects and values the other pieces keep
        // under other names, as the twin screens show the same steps:
        // - the header and lines views: HeaderView_PositionChanged is hooked on dataView3 (arha), and
        //   FillItemDetails writes the current line as FrmSalesDemoRT's GetItemDetail writes jwx[jya]
        //   (dataView1, ardx, at its position arfc);
        private DataView headerView { get { return dataView3; } }
        private DataView detailView { get { return dataView1; } }
        private int detailIndex { get { return dataView1Position; } }
        // - the form number (arfb; its 1 picks the same 71447/85031 pair as .Load's load), the design size
        //   that the closing saves (as FrmSalesRT's SaveFormState(this, fwq, fwp)) and the popup size that
        //   ItemLookUpCloseUp keeps for SaveGridSize (arex, arew, as FrmSalesDemoCS's pjx, pjw);
        private int documentType { get { return formNo; } }
        private int formStateX { get { return initialWidth; } }
        private int formStateY { get { return initialHeight; } }
        private int gridSizeWidth { get { return arex; } }
        private int gridSizeHeight { get { return arew; } }
        // - the check box colour the load keeps (ardw, as FrmSalesDemoCS's leave restores piu), the toolbar
        //   state the load sets (ardu, as FrmSalesDemoRT's tab change restores jwu), the adding and editing
        //   flags (aref, aree: ShowMainPanel keeps the toolbar at save/restore/delete while either is set, and a row
        //   edit raises aree only when aref is not set) and the number the load reads with
        //   GetLastNumberDep (arfn, which FrmSalesDemoRT writes to the same header column as jyl).
        private Color normalBackColor { get { return ardw; } }
        private LorveNiaEnum.RefreshToolbarText toolbarState { get { return ardu; } }
        private bool isNewRecord { get { return aref; } set { aref = value; } }
        private bool isEditMode { get { return aree; } set { aree = value; } }
        private string documentPrefix { get { return arfn; } }
    }
}
