// Fields of FrmInventoryDis outside the designer code. Those that InitializeComponent does not create are created
// here, so that the code that reads them runs.
namespace LorveNia
{
	public partial class FrmInventoryDis
	{
		/// <summary>
		/// The capitalized fields from here to XtpSummary are declared with no value. The rest of
		/// the form reaches several of them only through the forwarding properties below
		/// (CboWarehouse as cboUnit, DtpTrnDate as the document date, XtcFrom as tabMain), so
		/// renaming one of these fields means renaming its forwarder too.
		/// </summary>
		private System.Windows.Forms.Button BtnCusEditList;
		private System.Windows.Forms.Button BtnOpenYearEndTrnLst;
		/// <summary>
		/// BtnWarehouse_Click and BtnOpenYearEndTrnLst_Click both pass to OnRefresh_Click, so the
		/// two buttons run the same refresh. BtnCusEditList_Click passes to OnTransferNumber_Click
		/// instead.
		/// </summary>
		private System.Windows.Forms.Button BtnWarehouse;
		private System.Windows.Forms.ComboBox CboCurr;
		/// <summary>
		/// CboPmtTrm_SelectedIndexChanged passes to OnComboBox_Common, so each change of selection,
		/// including one made from code, runs that shared handler.
		/// </summary>
		private System.Windows.Forms.ComboBox CboPmtTrm;
		private System.Windows.Forms.ComboBox CboStatus;
		private System.Windows.Forms.ComboBox CboWarehouse;
		private System.Windows.Forms.DateTimePicker DtpOpenTime;
		private System.Windows.Forms.DateTimePicker DtpTrnDate;
		private System.Windows.Forms.DateTimePicker DtpYearEndTrn;
		private System.Data.DataView DvBarcode;
		private System.Data.DataView DvInventory;
		private System.Data.DataView DvInventoryFilter;
		private System.Data.DataView DvInventoryKit;
		private System.Data.DataView DvInventoryKitDis;
		private System.Data.DataView DvInventoryKitDisSummary;
		private System.Data.DataView DvInventoryKitLog;
		private System.Data.DataView DvInventoryLookup;
		private System.Data.DataView DvItemSet;
		private System.Data.DataView DvMiscTable;
		private System.Data.DataView DvPurchaseDetail;
		private System.Data.DataView DvPurchaseDetailLog;
		private System.Data.DataView DvWarehouse;
		private DevExpress.XtraGrid.GridControl GcDetail;
		private DevExpress.XtraGrid.GridControl GcGeneral;
		private DevExpress.XtraGrid.GridControl GcOrderPolicy;
		/// <summary>
		/// GdlCboKitTrnNo_EditValueChanged passes each change of this lookup's value to
		/// OnBar_Transfer. Setting EditValue from code therefore runs the transfer step just as a
		/// pick by the user does.
		/// </summary>
		private DevExpress.XtraEditors.LookUpEdit GdlCboBarcode;
		private DevExpress.XtraEditors.LookUpEdit GdlCboFromWarehouse;
		private DevExpress.XtraEditors.LookUpEdit GdlCboKitTrnNo;
		private DevExpress.XtraGrid.Columns.GridColumn GgcCurrID;
		private DevExpress.XtraGrid.Columns.GridColumn GgcDescription;
		private DevExpress.XtraGrid.Columns.GridColumn GgcDetailItemCode;
		private DevExpress.XtraGrid.Columns.GridColumn GgcDetailLngID;
		private DevExpress.XtraGrid.Columns.GridColumn GgcDetailQty;
		private DevExpress.XtraGrid.Columns.GridColumn GgcDetailSalPrice;
		private DevExpress.XtraGrid.Columns.GridColumn GgcDetailTrnSatus;
		private DevExpress.XtraGrid.Columns.GridColumn GgcFromWarehouse;
		private DevExpress.XtraGrid.Columns.GridColumn GgcIsKit;
		private DevExpress.XtraGrid.Columns.GridColumn GgcItemCode;
		private DevExpress.XtraGrid.Columns.GridColumn GgcLngID;
		private DevExpress.XtraGrid.Columns.GridColumn GgcMagnitude;
		private DevExpress.XtraGrid.Columns.GridColumn GgcOrderItemCode;
		private DevExpress.XtraGrid.Columns.GridColumn GgcQty;
		private DevExpress.XtraGrid.Columns.GridColumn GgcRemark;
		private DevExpress.XtraGrid.Columns.GridColumn GgcSalPrice;
		private DevExpress.XtraGrid.Columns.GridColumn GgcTotal;
		private DevExpress.XtraGrid.Columns.GridColumn GgcTrnSatus;
		private DevExpress.XtraGrid.Columns.GridColumn GgcUnitID;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit GrlCboItemCode;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit GrlCboOrderItemCode;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit GrlCboTrnSatus;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit GrlCboUnitID;
		/// <summary>
		/// GrlQty_EditValueChanged passes to OnQtyLeave on every edit-value change, not only when
		/// the cell is left, so the quantity handler can run several times while one number is
		/// typed.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit GrlQty;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit GrtCboTrnSatus;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit GrtDescription;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit GrtIsKit;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit GrtMagnitude;
		/// <summary>
		/// GvDetail_PopupMenuShowing hands this view's context-menu event to
		/// OnGridPopupMenuShowing, the shared popup handler.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView GvDetail;
		private DevExpress.XtraGrid.Views.Grid.GridView GvGeneral;
		private DevExpress.XtraGrid.Views.Grid.GridView GvItemCode;
		private DevExpress.XtraGrid.Views.Grid.GridView GvOrderPolicy;
		private System.Windows.Forms.Label LblBarcodePrintQty;
		private System.Windows.Forms.Label LblDescription;
		private System.Windows.Forms.Label LblFromWarehouse;
		private System.Windows.Forms.Label LblInventoryKitNameDis;
		private System.Windows.Forms.Label LblInventoryKitNo;
		private System.Windows.Forms.Label LblInvoicedDate;
		private System.Windows.Forms.Label LblInvoicedNo;
		private System.Windows.Forms.Label LblInvoicedType;
		private System.Windows.Forms.Label LblOpenTime;
		private System.Windows.Forms.Label LblPcs;
		private System.Windows.Forms.Label LblPmtTrm;
		private System.Windows.Forms.Label LblStatus;
		private System.Windows.Forms.Label LblWarehouse;
		private System.Windows.Forms.Label LblYearEndTrn;
		private System.Windows.Forms.TextBox TxtCashMethod;
		private System.Windows.Forms.TextBox TxtCurrRate;
		private System.Windows.Forms.TextBox TxtDescription;
		private System.Windows.Forms.TextBox TxtPcsUnit;
		private System.Windows.Forms.TextBox TxtTrnNo;
		private DevExpress.XtraEditors.SplitContainerControl XscGeneral2;
		/// <summary>
		/// XtcFrom_Click passes to OnTabCommon_Selected, so the tab handler runs on a click on the
		/// control. Changing SelectedIndex from code, as ArrangeControls does, raises no click.
		/// </summary>
		private System.Windows.Forms.TabControl XtcFrom;
		private System.Windows.Forms.TabPage XtpGeneral;
		private System.Windows.Forms.TabPage XtpGeneral2;
		private System.Windows.Forms.TabPage XtpSummary;
		/// <summary>
		/// Controls created here with new exist before any constructor code runs, so the code that
		/// reads them never meets null. This button and the other loose controls listed in
		/// PlaceFieldControls are shown in the panel that method docks at the foot of the form.
		/// </summary>
		private System.Windows.Forms.Button buttonGenerateQuickname = new System.Windows.Forms.Button();
		// The unit combo that the save reads: the header's CboWarehouse, which SelectCurrentKit fills with the kit's units.
		private System.Windows.Forms.ComboBox cboUnit => CboWarehouse;
		/// <summary>
		/// Each ODBC command is created here with no command text and no connection. It has to be
		/// given both before it is executed, or ADO.NET throws an InvalidOperationException.
		/// </summary>
		private System.Data.Odbc.OdbcCommand cmdDeleteDetail = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdDeleteItem = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdInsertDetail = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdInsertHeader = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdInsertItem = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdInsertJournal = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdInsertLedger = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost2 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost3 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost4 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost5 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost6 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost7 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdPost8 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdUpdateDetail = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand cmdUpdateItem = new System.Data.Odbc.OdbcCommand();
		/// <summary>
		/// SetEditMode enables or disables this box together with txtQuantity, txtAmount and
		/// cboUnit. It is therefore read-only whenever ShowRecord runs and editable after
		/// AddRecord.
		/// </summary>
		private System.Windows.Forms.TextBox ctlItemCode = new System.Windows.Forms.TextBox();
		private System.Data.DataRowView currentRow;
		// The Load fills the kits, items and inventory (SQLMasterKit, SQLStock, SQLMaster) and the misc table
		// into the datasets the designer's views show (DvInventoryKitDis, DvItemSet and DvInventory over
		// dsInventory1, DvMiscTable over dsCommon1).
		private dsInventory dataSetInventory => dsInventory1;
		/// <summary>
		/// SetLookUpEditItem points a list at this dataset's MiscTable. It filters the list only
		/// when the table has a MainType column, doubling single quotes in the filter: type A'B
		/// gives MainType = 'A''B'. Without that column the list keeps every row of the table.
		/// </summary>
		private dsCommon dataSetMisc => dsCommon1;
		// The Load's three dates: the period start and now go into the log tab's DtpYearEndTrn and DtpOpenTime,
		// which the log refresh reads, and the working date into the document date, DtpTrnDate.
		private System.Windows.Forms.DateTimePicker dateTimePickerDate => DtpTrnDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerEnd => DtpOpenTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerStart => DtpYearEndTrn;
		// DeleteRecord's kit lines (detailView, InventoryKit) are the rows of GcGeneral's view; the kit header
		// whose layout the closing keeps (headerView, InventoryKitDis) is GcOrderPolicy's.
		private DevExpress.XtraGrid.Views.Grid.GridView detailGridView => GvGeneral;
		/// <summary>
		/// A new DataView that has no table until InitializeItems sets its Table to the dataset's
		/// InventoryKit. Code that uses it must run after that call.
		/// </summary>
		private System.Data.DataView detailView = new System.Data.DataView();
		/// <summary>
		/// Declared with no value and read through dataSetMisc. InitializeItems and
		/// SetLookUpEditItem both dereference dataSetMisc.MiscTable, so dsCommon1 must be assigned
		/// before either of them runs.
		/// </summary>
		private dsCommon dsCommon1;
		// The document date of the save's header.
		private System.Windows.Forms.DateTimePicker dtpDocDate => DtpTrnDate;
		private int editPosition;
		private System.Drawing.Color formBackColor;
		/// <summary>
		/// The SizeChanged handler calls ControlsSizeGet on this helper with formWidth and
		/// formHeight, which forward to iFormWidth and iFormHeight. It does so only while
		/// FrmMain.pbFontChange is true; otherwise resizing leaves the controls as they are.
		/// </summary>
		private GeneralPurpose formHelper = new GeneralPurpose();
		private System.Data.DataView fxStatusList = new System.Data.DataView();
		private System.Data.DataView fxTransactionList = new System.Data.DataView();
		private GeneralPurpose general = new GeneralPurpose();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFullName = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetDate = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetFullName = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetName = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetQuantityOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetStatus = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemSetSubSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextLevel = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextLevelAmount = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextLevelName = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextLevelPrice = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextLevelQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPriceLevel = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPriceLevelQuantityOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPriceLevelQuickname = new DevExpress.XtraGrid.Columns.GridColumn();
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantityOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
		// Print and Preview of the second tab print its grid: the second tab (XtpGeneral2) holds the one grid GcDetail.
		private DevExpress.XtraGrid.GridControl gridControlItemSet => GcDetail;
		/// <summary>
		/// AddRecord sets this after adding a new header row and before switching the form into
		/// edit mode.
		/// </summary>
		private bool hasChanges;
		private DevExpress.XtraGrid.Views.Grid.GridView headerGridView => GvOrderPolicy;
		/// <summary>
		/// Its table is InventoryKitDis from InitializeItems on. AddRecord adds to its binding, and
		/// ShowRecord reads its count. GetUnitRate parses SysQty from its current row: "12" gives
		/// 12, while "0", an empty value or a non-number gives 1. A table without a SysQty column
		/// also gives 1.
		/// </summary>
		private System.Data.DataView headerView = new System.Data.DataView();
		private System.Windows.Forms.HelpProvider helpProvider;
		/// <summary>
		/// Shows the dataset's Inventory table once InitializeItems has set it; no row filter is
		/// applied here.
		/// </summary>
		private System.Data.DataView inventoryView = new System.Data.DataView();
		private bool isAdding;
		private bool isEditing;
		private bool isModified;
		private double issueQuantity;
		private DevExpress.XtraGrid.Views.Grid.GridView itemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		/// <summary>
		/// Bound to the ItemSet table. SaveItemSet ends the current edit on this view's binding
		/// before calling SaveItem, so a value still in an editor is written to the row first.
		/// Reversing those two steps would save the row without that value.
		/// </summary>
		private System.Data.DataView itemView = new System.Data.DataView();
		private System.Windows.Forms.Label labelCustomization = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelFullName = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelItemCategory = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelItemGroup = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelItemSubCategory = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelItemSubSubCategory = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelPrice1 = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelPriceLevel = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelQuantityOnHand = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelQuantityOnHand2 = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelQuickname = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelQuickname2 = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelSellingPrice = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label labelServiceCharge = new System.Windows.Forms.Label();
		private System.IO.MemoryStream layoutStream = new System.IO.MemoryStream();
		private DevExpress.XtraEditors.LookUpEdit lookUpEditItem1 = new DevExpress.XtraEditors.LookUpEdit();
		private DevExpress.XtraEditors.LookUpEdit lookUpEditItem2 = new DevExpress.XtraEditors.LookUpEdit();
		private DevExpress.XtraEditors.LookUpEdit lookUpEditPriceLevel = new DevExpress.XtraEditors.LookUpEdit();
		private System.Collections.ArrayList miscTableList = new System.Collections.ArrayList();
		/// <summary>
		/// Points at the whole MiscTable with no row filter, unlike the lists SetLookUpEditItem
		/// prepares, which keep only one main type when the table has a MainType column.
		/// </summary>
		private System.Data.DataView miscTableView = new System.Data.DataView();
		private System.Data.Odbc.OdbcCommand odbcCommandAdd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandAdjustmentUpdate = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandArUpdate = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandArUpdateAmended = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandArUpdateRecId = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandAux1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandAux2 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandAux3 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandCheckExpired = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandCheckItemName = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandCheckKitItem = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandDelete = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandEdit = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandItem = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandItemEdit = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandKitDisExpireDate = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandKitDisInsert = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandKitDisUpdate = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandKitPrice = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandLotRecId = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandLotTotal = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandLotUpdateQty = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandMasterUpdate = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandRetrieveRecId = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandSelect = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandStockAdd = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandStockDelete = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommandStockInsert = new System.Data.Odbc.OdbcCommand();
		private System.Collections.ArrayList priceLevelView = new System.Collections.ArrayList();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemFXStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemFXTransaction = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemMiscTable = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemTaxCode1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemTaxCode3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemTaxStructure1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemTaxStructure2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemTaxStructure3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		/// <summary>
		/// HandleSaveError clears this flag before showing the message. Each Update* stock helper
		/// copies it into stockOk, runs its step and copies stockOk back. Once it is false, every
		/// later step therefore starts with stockOk false: if the first component fails, the next
		/// UpdateIssueQuantity begins already stopped.
		/// </summary>
		private bool saveOk;
		// The tab that the toolbar, restore and delete ask for: the form's one tab control.
		private System.Windows.Forms.TabControl tabControlMain => XtcFrom;
		/// <summary>
		/// The same tab control as tabControlMain. ArrangeControls clamps a combo's SelectedIndex
		/// into 0..TabCount-1 before selecting a page. With three tabs, index 5 selects tab 2, and
		/// index -1 (nothing chosen) selects tab 0.
		/// </summary>
		private System.Windows.Forms.TabControl tabMain => XtcFrom;
		private System.Windows.Forms.TabPage tabPageGeneral = new System.Windows.Forms.TabPage();
		private System.Windows.Forms.TabPage tabPageOther = new System.Windows.Forms.TabPage();
		private System.Windows.Forms.TabPage tabPageRecurring = new System.Windows.Forms.TabPage();
		private System.Data.DataView taxCodeList1 = new System.Data.DataView();
		private System.Data.DataView taxCodeList2 = new System.Data.DataView();
		private System.Data.DataView taxCodeList3 = new System.Data.DataView();
		private System.Data.DataView taxStructureList1 = new System.Data.DataView();
		private System.Data.DataView taxStructureList2 = new System.Data.DataView();
		private System.Data.DataView taxStructureList3 = new System.Data.DataView();
		private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		/// <summary>
		/// ShowRecord only stores a state here; unlike AddRecord, it does not call RefreshToolbar.
		/// With no header rows it stores DisableAll, otherwise EnableAllExceptSaveRestoreRecurring.
		/// Some other step must apply the stored value before the toolbar changes.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText toolbarState;
		private bool toolbarToggle;
		/// <summary>
		/// UpdateReceiveQuantity overwrites this with issuedLotCost instead of adding to it, so it
		/// holds only the cost of the most recent kit issue.
		/// </summary>
		private double totalCost;
		/// <summary>
		/// Enabled and disabled by SetEditMode along with the quantity, unit and item-code
		/// controls, and shown in the bottom panel.
		/// </summary>
		private System.Windows.Forms.TextBox txtAmount = new System.Windows.Forms.TextBox();
		// The save's posting number.
		private System.Windows.Forms.TextBox txtPostingNo => TxtDescription;
		// The kit quantity the save reads.
		private System.Windows.Forms.TextBox txtQuantity => TxtCashMethod;
		private System.Windows.Forms.ErrorProvider xrj = new System.Windows.Forms.ErrorProvider();
		private System.Data.Odbc.OdbcCommand xrp = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xrr = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xrt = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xru = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xry = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xsa = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xsb = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xse = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xsf = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand xsi = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcDataReader xsn;
		// The current kit row, whose stock the entered kit quantity may not exceed.
		private System.Data.DataRowView currentKitRow;
		private GeneralPurpose xst = new GeneralPurpose();
		// Whether the stock writes may go on: a failed write clears it (ShowError), and every later write checks it.
		private bool stockOk;
		private bool postedFlag;
		private bool xtb;
		private int xtc;
		private int xtd;
		private int targetRow;
		private int kitLookupRow;
		/// <summary>
		/// UpdateReceiveQuantity reads this right after IssueStock returns. Reading it before that
		/// call would pick up the cost left by the previous issue.
		/// </summary>
		private double issuedLotCost;
		private System.Collections.ArrayList xto = new System.Collections.ArrayList();
		private System.Collections.ArrayList xtp = new System.Collections.ArrayList();
		private System.Collections.ArrayList xtq = new System.Collections.ArrayList();
		private System.Data.DataView xud = new System.Data.DataView();
		// The designer's one dsInventory: the refresh buttons load the kit log GcDetail shows (DvInventoryKitLog),
		// IssueStock the lots of DvPurchaseDetailLog, AddKitComponent the kit lines of DvInventoryKit.
		private dsInventory xuf => dsInventory1;
		private System.Data.DataView xug = new System.Data.DataView();
		private System.Data.DataView xuh = new System.Data.DataView();
		private System.Data.DataView xui = new System.Data.DataView();
		// The purchase lots IssueStock loads into xuf.PurchaseDetailLog (clearing it when xuk has rows) and then walks.
		private System.Data.DataView xuk => DvPurchaseDetailLog;
		private System.Windows.Forms.TextBox xun = new System.Windows.Forms.TextBox();
		private System.Collections.ArrayList xvb = new System.Collections.ArrayList();
		// The items' costing methods, which the stock steps find by item number.
		private System.Data.DataView itemCostView = new System.Data.DataView();
		private System.Data.DataView xvj = new System.Data.DataView();
		private System.Windows.Forms.ComboBox xwq = new System.Windows.Forms.ComboBox();
		private System.Windows.Forms.ComboBox xwt = new System.Windows.Forms.ComboBox();
		private System.Data.DataView xwz = new System.Data.DataView();
		private System.Data.DataView xxa = new System.Data.DataView();
		// OnBar_Transfer finds the kit chosen in the header's kit lookup (the lookup over DvInventoryKitDis).
		private System.Data.DataView kitLookupView = new System.Data.DataView();
		private System.IO.MemoryStream detailLayoutStream = new System.IO.MemoryStream();
		private bool xxo;
		private bool xxp;

		/// <summary>Puts the controls created above, which no layout holds, in a plain panel at the foot of the form.</summary>
		private void PlaceFieldControls()
		{
			// The panel docks to the bottom at a fixed height of 120 and scrolls when its controls
			// need more room. The FlowLayoutPanel lays them out left to right and wraps them onto
			// new rows, with no positions needed.
			System.Windows.Forms.FlowLayoutPanel panel = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, AutoScroll = true, Height = 120 };
			// Twenty-three controls go into the panel. A WinForms control has one parent, so a
			// second call to this method would move them all into a new panel and leave the first
			// one empty.
			panel.Controls.AddRange(new System.Windows.Forms.Control[] { buttonGenerateQuickname, ctlItemCode, labelCustomization, labelFullName, labelItemCategory, labelItemGroup, labelItemSubCategory, labelItemSubSubCategory, labelPrice1, labelPriceLevel, labelQuantityOnHand, labelQuantityOnHand2, labelQuickname, labelQuickname2, labelSellingPrice, labelServiceCharge, lookUpEditItem1, lookUpEditItem2, lookUpEditPriceLevel, txtAmount, xun, xwq, xwt });
			// The panel is added to the form's own Controls collection, outside the tab control.
			// The controls stay visible whichever tab is selected.
			Controls.Add(panel);
		}
	}
}
