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

    // Fields of FrmSalesDemo that the code uses; the properties give designer objects the names the
    // code uses for them.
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
        // The document number box, whose first item the load selects and loads.
        private ComboBox argu { get { return cboType; } set { cboType = value; } }
        // The header and report captions that LoadLabel sets.
        private Label argv { get { return lblPJNo; } set { lblPJNo = value; } }
        private Label argw { get { return Label20; } set { Label20 = value; } }
        private Label argx { get { return lblItemName; } set { lblItemName = value; } }
        private dsCommon argy { get { return DsCommon1; } set { DsCommon1 = value; } }
        private DataView argz { get { return InventoryBindingSource; } set { InventoryBindingSource = value; } }
        private DataView arha { get { return DInvoiceDetailBindingSource; } set { DInvoiceDetailBindingSource = value; } }
        private dsInventory arhd { get { return Requisition; } set { Requisition = value; } }
        // The header's two dates, which SaveToRequisitionH writes; RecordAdd sets arhe to the working date.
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
        // The header lists, in the load's binding order.
        private ComboBox arho { get { return cboDoctype; } set { cboDoctype = value; } }
        private ComboBox arhp { get { return cboEmployee; } set { cboEmployee = value; } }
        private ComboBox arhq { get { return cboSalesDog; } set { cboSalesDog = value; } }
        private ComboBox arhr { get { return cboLocation; } set { cboLocation = value; } }
        private ComboBox arhs { get { return cboCourier; } set { cboCourier = value; } }
        private Label arht { get { return Label31; } set { Label31 = value; } }
        private Label arhu { get { return Label38; } set { Label38 = value; } }
        // The report list (SetComboBoxRep's arfs).
        private ComboBox arhv { get { return cboPhoto; } set { cboPhoto = value; } }
        private Label arhw { get { return Label21; } set { Label21 = value; } }
        private TextBox arhx = new TextBox();
        // The report tab's date range, which the load sets to the period's start and end and LoadReportData reads.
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
        // GridControl1's other view.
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
        // The product's serials that arpc loads into arhd.InventorySerial1 and arpd copies (sorted by serial).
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
        // The serials aroy loads into arhd.InventorySerial1 and filters by product (arkc is the serial lookup's source).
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
        // Word-named fields.
        private string currentItemCode;
        // The number box's steps in FrmSalesDemo_Event.cs (TxtCode_KeyPress, TxtCode_Validating, CheckNewCode):
        // the accepted number (cleared by RecordAdd), the check's done flag (set around the number box's Select),
        // the proposed number (GetNewNumberDep) at the new row's position, and the save prompt's flag (cleared
        // first by the save and by the toolbar's restore).
        private string acceptedCode { get { return arfj; } set { arfj = value; } }
        private string nextCode { get { return arfo; } set { arfo = value; } }
        private int lastPosition { get { return arfg; } set { arfg = value; } }
        private bool isCodeAccepted { get { return arej; } set { arej = value; } }
        private bool promptOnLeave { get { return arek; } set { arek = value; } }
        private ComboBox txtCode { get { return cboType; } }
        // The report list that SelectLastReport selects in.
        private ComboBox cboReport { get { return cboPhoto; } }
        private OdbcCommand cmdDetail = new OdbcCommand(), cmdItem = new OdbcCommand();
        // The report tab's requisition list (RequisitionR) and its lines (RequisitionDetailR) by date range.
        private OdbcCommand cmdReportHeader => ardf;
        private OdbcCommand cmdReportDetail => arde;
        private System.IO.MemoryStream detailLayoutStream = new System.IO.MemoryStream(), headerLayoutStream = new System.IO.MemoryStream();
        // The sorted Inventory view that GetItemDescription and LoadUnitOptions find item codes in.
        private DataView itemView { get { return InventoryBindingSource; } }
        // The customer lookup (its EditValueChanged runs LookUpParty_EditValueChanged) and the customer view
        // sorted by Customer, in which LoadRecord and that handler find its value.
        private DataView partyView { get { return BuyerBindingSource1; } }
        // The data set whose lines LoadRecord loads and whose RequisitionR the report refresh loads.
        private dsInventory dsRequisition { get { return Requisition; } }
        // LoadRecord's two dates.
        private DateTimePicker dtpDate { get { return DTDelivery; } }
        private DateTimePicker dtpDueDate { get { return DTPicker; } }
        private DateTimePicker dtpReportFrom { get { return tDateSI; } }
        private DateTimePicker dtpReportTo { get { return tDateIN; } }
        // The lines grid, which LoadRecord detaches and reattaches around the lines' reload.
        private GridControl gridDetail { get { return GridControl3; } }
        private GridView gridViewDetail = new GridView(), gridViewHeader = new GridView(), gridViewList = new GridView(), gridViewReportDetail = new GridView(), gridViewReportHeader = new GridView();
        private bool isCheckTouched, isComboTouched, isDirty, isLoaded;
        private OdbcDataReader itemReader;
        private LookUpEdit lookUpParty { get { return NumberTextBox; } }
        // The attachment icon that CheckAttached shows.
        private PictureBox picAttachment { get { return PictureBox2; } }
        private DialogResult saveAnswer;
        // The form's tab control, which RefreshToolbar and the tab handler read; its Click runs that handler.
        private TabControl tabControlMain { get { return TabControl1; } }
        private double totalAmount;
        private ArrayList unitList = new ArrayList();
        // Names that FrmSalesDemo_Event.cs uses for objects and values the other files keep:
        // - the header and lines views and the current line's position;
        private DataView headerView { get { return dataView3; } }
        private DataView detailView { get { return dataView1; } }
        private int detailIndex { get { return dataView1Position; } }
        // - the form number, the design size that the closing saves and the popup size that
        //   ItemLookUpCloseUp keeps for SaveGridSize;
        private int documentType { get { return formNo; } }
        private int formStateX { get { return initialWidth; } }
        private int formStateY { get { return initialHeight; } }
        private int gridSizeWidth { get { return arex; } }
        private int gridSizeHeight { get { return arew; } }
        // - the check box colour the load keeps, the toolbar state the load sets, the adding and editing
        //   flags (ShowMainPanel keeps the toolbar at save/restore/delete while either is set, and a row
        //   edit raises the editing flag only when the adding one is not set) and the number prefix the
        //   load reads with GetLastNumberDep.
        private Color normalBackColor { get { return ardw; } }
        private LorveNiaEnum.RefreshToolbarText toolbarState { get { return ardu; } }
        private bool isNewRecord { get { return aref; } set { aref = value; } }
        private bool isEditMode { get { return aree; } set { aree = value; } }
        private string documentPrefix { get { return arfn; } }
    }
}
