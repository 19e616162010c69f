// Fields of FrmInventoryKit outside the designer code. Those that InitializeComponent does not create are created
// here, so that the code that reads them runs.
namespace LorveNia
{
	public partial class FrmInventoryKit
	{
		// The kit code box: its Click (btxtKitItemNo_Click) and KeyDown (btxtKitItemNo_KeyDown) open the item list under comItem.
		private ButtonEdit comItem => btxtKitItemNo;
		private LorveNia.ButtonEdit btxtKitItemNo;
		private bool AddRecord;
		private System.Windows.Forms.CheckBox ChkCancelled = new System.Windows.Forms.CheckBox();
		private bool ControlEvent;
		private System.Collections.ArrayList Description = new System.Collections.ArrayList();
		private System.Collections.ArrayList Description1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList GRP1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList GRP2 = new System.Collections.ArrayList();
		private System.Drawing.Color GroupBoxColor;
		private bool InProgress;
		private bool IsEntered;
		private bool IsInCurrent;
		private bool IsLocked;
		private System.Collections.ArrayList Item = new System.Collections.ArrayList();
		private System.Collections.ArrayList ItemKit = new System.Collections.ArrayList();
		private System.Collections.ArrayList LOK1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList LOK2 = new System.Collections.ArrayList();
		private System.Collections.ArrayList LOK3 = new System.Collections.ArrayList();
		private System.Collections.ArrayList LOK3_1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList LOK4 = new System.Collections.ArrayList();
		private System.Windows.Forms.Label LblDepartment = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label LblGoodsRefundNO = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label LblPONo = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label LblReceiveNo = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label LblUserReqNo = new System.Windows.Forms.Label();
		private bool PrintAll;
		private LorveNiaEnum.RefreshToolbarText RefreshToolbar;
		private System.Collections.ArrayList TAX1 = new System.Collections.ArrayList();
		private System.Collections.ArrayList TAX2 = new System.Collections.ArrayList();
		private System.Collections.ArrayList TAX3 = new System.Collections.ArrayList();
		private System.Windows.Forms.TabPage TabReport = new System.Windows.Forms.TabPage();
		private System.Collections.ArrayList alReports = new System.Collections.ArrayList();
		private System.Collections.ArrayList alReportsNone = new System.Collections.ArrayList();
		private bool bAddMode;
		private bool bComponentITransaction;
		private bool bEditMode;
		// Print or preview (btnPreview_Click): the flag the toolbar's Print and Preview set (PrintAll).
		private bool bImmediatePrint { get => PrintAll; set => PrintAll = value; }
		private bool bMaximizedLayout;
		private bool bPosting;
		private bool bReclassChanged;
		private bool bRowChanged;
		private bool bTransactionOk;
		private DevExpress.XtraBars.BarButtonItem bbiDeliveryTerm = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiDepartment = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiDescription = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiDocNo = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiGradeName = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiOperation = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiPayTerm = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiQualification = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiSingleCheck = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bbiSpreadTable = new DevExpress.XtraBars.BarButtonItem();
		private DevExpress.XtraBars.BarButtonItem bsiRecord = new DevExpress.XtraBars.BarButtonItem();
		private System.Windows.Forms.Button btnWhItemSearch2 = new System.Windows.Forms.Button();
		private System.Windows.Forms.CheckBox chkPrintSelectedRecord = new System.Windows.Forms.CheckBox();
		private System.Collections.ArrayList clsMiscTable = new System.Collections.ArrayList();
		private System.Collections.ArrayList clsReportTable = new System.Collections.ArrayList();
		private System.Data.DataView clsResultTable = new System.Data.DataView();
		private System.Data.DataView clsResultTable1 = new System.Data.DataView();
		private KitGrid cmsKit = new KitGrid();
		private DevExpress.XtraGrid.Columns.GridColumn colReport1 = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn colReport2 = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn colReport3 = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn colReport4 = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn colReport5 = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn colReport6 = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn colReport7 = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn colReport8 = new DevExpress.XtraGrid.Columns.GridColumn();
		private System.Windows.Forms.ComboBox comAdjustment = new System.Windows.Forms.ComboBox();
		private System.Windows.Forms.ComboBox comDate = new System.Windows.Forms.ComboBox();
		private System.Windows.Forms.ComboBox comNumber = new System.Windows.Forms.ComboBox();
		private System.Data.Odbc.OdbcCommand comPmsAdjList = new System.Data.Odbc.OdbcCommand();
		// The report combo: ControlSizing sets the kit tab's splitter at its bottom; it is the lowest control of the kit header.
		private System.Windows.Forms.ComboBox comViewerFind => cboKitItem;
		private System.Data.Odbc.OdbcCommand deleteCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand deleteLogCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand deleteLogCmd1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand deleteRecurringCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand deleteRecurringCmd1 = new System.Data.Odbc.OdbcCommand();
		private System.Windows.Forms.ErrorProvider diu = new System.Windows.Forms.ErrorProvider();
		// The save's reload of the inventory after the commit (dlz.Inventory); it takes no parameters, as selectToolsCmd,
		// which the Load uses for the same table.
		private System.Data.Odbc.OdbcCommand diy = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djb = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djf = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djg = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djj = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djk = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djl = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djm = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djn = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djp = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djq = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djr = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djt = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand djv = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcDataReader djw;
		// A misc dataset that the designer code creates and sets up; nothing else reads it.
		private dsCommon dka;
		private System.Data.DataRowView dkb;
		private GeneralPurpose dke = new GeneralPurpose();
		private bool dkg;
		private bool dkh;
		private bool dkj;
		private bool dkk;
		private bool bInsertInTransaction;
		private bool dkn;
		private bool dko;
		private int dkq;
		private int dkr;
		private double dkt;
		private double dku;
		private double dkv;
		private double kitUnitCost;
		private string szReclassItemID;
		private System.Collections.ArrayList dlg = new System.Collections.ArrayList();
		private System.Collections.ArrayList dlh = new System.Collections.ArrayList();
		private System.Collections.ArrayList dli = new System.Collections.ArrayList();
		// The designer's dataset and the kit grid's lines: the kit selection loads dlz.InventoryKit and sets the kit grid's source to dma,
		// the save reloads dlz.Inventory and finds the saved item in dmb.
		private dsInventory dlz => dsInventory1;
		private System.Data.DataView dma => dvInventoryKit;
		// The kit item list the header binds: typing in btxtKitItemNo (bound to its ITEMNO) moves it to the item, and the save finds the saved item in it.
		private System.Data.DataView dmb => dvInventoryKitItems;
		private System.Data.DataView dmc = new System.Data.DataView();
		private System.Data.DataView dmd;
		private System.Data.DataView dme;
		// The kits (inventory items with isKit set, sorted by ITEMNO): the kit lookup's list, in which the cost step reads a kit's CLASS_CODE.
		private System.Data.DataView dvKitLookup;
		private System.Data.DataView dng = new System.Data.DataView();
		// The Load fills the inventory that the header's kit list (dmb) and the kit lookup (dvKitLookup) show.
		private dsInventory ds => dsInventory1;
		// The history load (SearchItem) reads the history tab's dates and fills the table the history grid shows.
		private dsInventory dsInventoryKit => dsInventory1;
		private System.Windows.Forms.DateTimePicker dtpLogFrom => dtpStartDate;
		private System.Windows.Forms.DateTimePicker dtpLogTo => dtpEndDate;
		// The Load's three dates: the period start and today go into the history dates (dtpLogFrom, dtpLogTo), the working
		// date into the document date.
		private System.Windows.Forms.DateTimePicker dtpOperation3 => dtpTransactionDate;
		private System.Windows.Forms.DateTimePicker dtpOperationFrom3 => dtpStartDate;
		private System.Windows.Forms.DateTimePicker dtpOperationTo3 => dtpEndDate;
		private System.Data.DataView dvComponent = new System.Data.DataView();
		private System.Data.DataView dvKitLog => dvInventoryKitLog;
		private System.Windows.Forms.ErrorProvider errProvider = new System.Windows.Forms.ErrorProvider();
		// The form's one popup (the constructor wraps popupDataGridProdCat in it and wires its keys and double-click).
		private Popup frmItemPopup => popupProdCat;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit gleControlTableRep = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit gleItemRep = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit gleLocationRep = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
		private System.Windows.Forms.TextBox glkGradeName = new System.Windows.Forms.TextBox();
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit glkItemKitRep = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
		private DevExpress.XtraGrid.Views.Grid.GridView grdData1 = new DevExpress.XtraGrid.Views.Grid.GridView();
		private DevExpress.XtraGrid.Views.Grid.GridView grdData2 = new DevExpress.XtraGrid.Views.Grid.GridView();
		private DevExpress.XtraGrid.Views.Grid.GridView grdReport = new DevExpress.XtraGrid.Views.Grid.GridView();
		// The kit grid: the handlers of its item lookup (repItemLookup) post and update the row of gridReclass's view.
		private DevExpress.XtraGrid.GridControl gridReclass => gridKit;
		private int iReclassRow;
		private System.Data.Odbc.OdbcCommand insertCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand insertCmd1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand insertHistoryCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand insertItemCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand insertLogCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand insertRecurringCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand insertRecurringCmd1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand insertTransCmd = new System.Data.Odbc.OdbcCommand();
		private System.Windows.Forms.Label lblOperationFrom3 = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label lblOperationTo3 = new System.Windows.Forms.Label();
		private System.Windows.Forms.DialogResult loadResult;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit luleControlTableRep = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit luleControlTableRep1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private System.Windows.Forms.ComboBox luleDescription = new System.Windows.Forms.ComboBox();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit luleLocationRep = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private System.Data.Odbc.OdbcCommand mComm = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand mCommComponent = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand mCommComponentI = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand mCommComponentU = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand mCommU = new System.Data.Odbc.OdbcCommand();
		private GeneralPurpose mGeneral = new GeneralPurpose();
		private System.Data.DataView mItemCbt = new System.Data.DataView();
		private ItemPopup mItemPopup;
		private KitSql mObjSP;
		private System.Data.Odbc.OdbcDataReader mReader;
		private System.Windows.Forms.CheckBox mRepoComm = new System.Windows.Forms.CheckBox();
		private System.Data.DataView mRepoDataTable = new System.Data.DataView();
		private LorveNiaEnum.RefreshToolbarText mReportToolbar;
		// The box beside the kit code box in its row (same top and height), whose height Shown's layout gives the code box.
		private System.Windows.Forms.Label pGeneral => lblDescription;
		private System.Windows.Forms.Panel panelAdj = new System.Windows.Forms.Panel();
		private DevExpress.XtraEditors.SplitContainerControl panelViewNFind = new DevExpress.XtraEditors.SplitContainerControl();
		private string pszGradeName;
		private string pszGradeNameCondition;
		private System.Windows.Forms.RadioButton rbnPending = new System.Windows.Forms.RadioButton();
		private System.Windows.Forms.RadioButton rbnWhAll = new System.Windows.Forms.RadioButton();
		private GeneralPurpose rec = new GeneralPurpose();
		private bool redoFlag;
		private System.Data.Odbc.OdbcCommand saveToolsCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand selectCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand selectCmd1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand selectCmd2 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand selectPeriodCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand selectToolsCmd = new System.Data.Odbc.OdbcCommand();
		private string szLastReport;
		// The report type the report designer and the report list are given.
		private string szReportType;
		// The date ProcessKit posts: the save's document date, the screen's one date of the entry.
		private System.Windows.Forms.DateTimePicker tDate => dtpTransactionDate;
		// The tab control: the designer wires its Click to CmdTab_Click, which reads tViewer's tab (0 kit, 1 history).
		private System.Windows.Forms.TabControl tViewer => tabControl1;
		private bool tabControlResized;
		private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
		private System.Windows.Forms.TextBox txtKitItem = new System.Windows.Forms.TextBox();
		private System.Windows.Forms.TextBox txtKitQty = new System.Windows.Forms.TextBox();
		// The reference number that the save draws and stores as the last number.
		private System.Windows.Forms.TextBox txtNumber => txtReferenceNo;
		private System.Data.Odbc.OdbcCommand updateCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand updateCostCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand updateItemCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand updateLogCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand updateRecurringCmd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand updateRecurringCmd1 = new System.Data.Odbc.OdbcCommand();
		// Print, Preview and Excel on the second tab print its grid: the history tab's one grid.
		private DevExpress.XtraGrid.GridControl GridView2 => gridHistory;

		/// <summary>Puts the controls created above, which no layout holds, in a plain panel at the foot of the form.</summary>
		private void PlaceFieldControls()
		{
			System.Windows.Forms.FlowLayoutPanel panel = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, AutoScroll = true, Height = 120 };
			panel.Controls.AddRange(new System.Windows.Forms.Control[] { ChkCancelled, LblDepartment, LblGoodsRefundNO, LblPONo, LblReceiveNo, LblUserReqNo, btnWhItemSearch2, chkPrintSelectedRecord, comAdjustment, comDate, comNumber, glkGradeName, lblOperationFrom3, lblOperationTo3, luleDescription, mRepoComm, rbnPending, rbnWhAll, txtKitItem, txtKitQty });
			Controls.Add(panel);
		}
	}
}
