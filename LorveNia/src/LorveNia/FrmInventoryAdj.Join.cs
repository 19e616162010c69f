/*
 * Binds many names to single members, mostly through properties that read and write one field of
 * another part, so setting any alias, such as asbx or isSaveOk, changes that field for every other
 * name. Handlers and step methods under other names pass their calls straight on to the form's own
 * methods and do no work of their own. The rest holds small pieces of form logic. The toolbar and
 * status bar follow the selected tab. BeginNavigate saves or restores pending changes, both before
 * another adjustment is shown and on closing. The layouts of the list and log views go to and from
 * the registry, and the serial grid strikes out serials whose expiry has passed. The reference
 * popup's extra columns and lookups are built lazily, on the first read of asbm.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // Other names for the same members: InitializeComponent (FrmInventoryAdj.Components.cs) uses the designer's words,
    // FrmInventoryAdj.cs its own words, other parts short names or other words. These join them to one member each.
    public partial class FrmInventoryAdj
    {
        // FrmInventoryAdj.cs's own fields under their short names and the names the commands and the save use.
        private OdbcDataReader asbg { get => dtrCommon; set => dtrCommon = value; }
        /// <summary>
        /// RefreshTabToolbar applies this stored mode on tab 0 when neither an edit nor an addition
        /// is under way.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText toolbarMode { get => _RefreshToolbarText; set => _RefreshToolbarText = value; }
        private Color normalBackColor { get => _BackgroundColor; set => _BackgroundColor = value; }
        private DataRowView currentRow { get => drvInventoryAdj; set => drvInventoryAdj = value; }
        /// <summary>
        /// formHelper and miscTable are two names for the one objGeneralPurpose instance, so
        /// replacing either one replaces it for both and for the methods below.
        /// </summary>
        private GeneralPurpose formHelper { get => objGeneralPurpose; set => objGeneralPurpose = value; }
        private GeneralPurpose miscTable { get => objGeneralPurpose; set => objGeneralPurpose = value; }
        private ErrorProvider errorProvider { get => _errPelmeDex; set => _errPelmeDex = value; }
        private DialogResult deleteAnswer { get => dlgResult; set => dlgResult = value; }
        // flgNew: a new record is being added; flgEdit: the record is being edited; flgInformation: it has changes; asbx: the
        // save goes on (AbortTransaction clears it); flgOpen: the form is loading.
        private bool isAdding { get => flgNew; set => flgNew = value; }
        private bool isEditing { get => flgEdit; set => flgEdit = value; }
        private bool isDirty { get => flgInformation; set => flgInformation = value; }
        private bool asbx { get => flgSave; set => flgSave = value; }
        /// <summary>
        /// A second name over flgSave, the same flag as asbx; AbortTransaction clearing it is
        /// therefore also seen as isSaveOk becoming false.
        /// </summary>
        private bool isSaveOk { get => flgSave; set => flgSave = value; }
        /// <summary>
        /// SaveOrLoadLayouts seeks and writes this stream, so ms must be assigned before that
        /// method runs with closing false, or it throws a NullReferenceException.
        /// </summary>
        private System.IO.MemoryStream layoutStream { get => ms; set => ms = value; }

        // The reference popup (pdgProdCat, which FrmInventoryAdj.cs wraps in poPopup): its grid and view, the
        // columns its list shows and the lookups of its reason columns.
        private ReferencePopupParts referencePopup;
        /// <summary>
        /// The first read builds the parts from pdgProdCat and keeps them, and later reads return
        /// that same instance, so the columns and lookups are added to the popup only once.
        /// pdgProdCat must exist by that first read, because the constructor reads its grid and
        /// view.
        /// </summary>
        private ReferencePopupParts asbm => referencePopup ?? (referencePopup = new ReferencePopupParts(pdgProdCat));
        /// <summary>
        /// Takes the popup's existing grid and view and adds five new columns and two lookup
        /// editors to them.
        /// </summary>
        private sealed class ReferencePopupParts
        {
            public readonly DevExpress.XtraGrid.GridControl jng;
            public readonly GridView jnk;
            /// <summary>
            /// Of the five columns, only jnh and jni are given a field name here (Reference and
            /// Description); jnj, jnl and jnn get none in this constructor.
            /// </summary>
            public readonly GridColumn jnh = new GridColumn(), jni = new GridColumn(), jnj = new GridColumn(), jnl = new GridColumn(), jnn = new GridColumn();
            /// <summary>
            /// These two lookups become the editors of jnl and jnn.
            /// </summary>
            public readonly RepositoryItemLookUpEdit jnm = new RepositoryItemLookUpEdit(), jno = new RepositoryItemLookUpEdit();
            public readonly TextBox jnp = new TextBox();
            public ReferencePopupParts(PopupDataGridProdCat popup)
            {
                jng = popup.GrdPopupDataGrid;
                jnk = popup.gdvPopupDataGrid;
                jnh.FieldName = "Reference";
                jni.FieldName = "Description";
                jnl.ColumnEdit = jnm;
                jnn.ColumnEdit = jno;
                // The lookups are added to the popup grid's repository item collection, which the
                // grid keeps for the editors its columns use.
                jng.RepositoryItems.AddRange(new RepositoryItem[] { jnm, jno });
                // The five columns are appended to the popup view's column list in this order.
                jnk.Columns.AddRange(new GridColumn[] { jnh, jni, jnj, jnl, jnn });
                // A chained assignment that makes all five columns visible at once.
                jnh.Visible = jni.Visible = jnj.Visible = jnl.Visible = jnn.Visible = true;
            }
        }

        // The designer's objects under their short names.
        private TabControl tabMain { get => tabControl; set => tabControl = value; }
        /// <summary>
        /// Each of these writes through a name from the Fields part. For example, tabMain goes to
        /// tabControl, which goes to tabInventoryAdj.
        /// </summary>
        private TabPage lblTitle { get => tabPageC; set => tabPageC = value; }
        private TabPage asfm { get => tabPage1; set => tabPage1 = value; }
        private AccPanel asdy { get => panelH; set => panelH = value; }
        private AccPanel asfn { get => panelD; set => panelD = value; }
        private AccPanel ashj { get => panelC; set => panelC = value; }
        /// <summary>
        /// The property is named inventoryDataSet, but it reads and writes the field named
        /// dsInventory, whose type has the same name.
        /// </summary>
        private dsInventory inventoryDataSet { get => dsInventory; set => dsInventory = value; }
        // The adjustments listed (their header), their purchase lines and log, serials and generated items.
        private DataView asek { get => dvIH; set => dvIH = value; }
        /// <summary>
        /// asek, headerView and adjustView are three names for dvIH, so filtering or replacing the
        /// view under any one of them affects the other two.
        /// </summary>
        private DataView headerView { get => dvIH; set => dvIH = value; }
        private DataView adjustView { get => dvIH; set => dvIH = value; }
        private DataView asfp { get => dvSerial3; set => dvSerial3 = value; }
        /// <summary>
        /// asfp and lotView both store in dvSerial3.
        /// </summary>
        private DataView lotView { get => dvSerial3; set => dvSerial3 = value; }
        private DataView detailView { get => dvSIL2; set => dvSIL2 = value; }
        private DataView askj { get => dvSIQ1; set => dvSIQ1 = value; }
        private DevExpress.XtraGrid.GridControl asio { get => gridControl4; set => gridControl4 = value; }
        private DevExpress.XtraGrid.GridControl gridList { get => gridControlList; set => gridControlList = value; }
        private GridView asfs { get => gridView1; set => gridView1 = value; }
        private GridView asgh { get => gridView4; set => gridView4 = value; }
        /// <summary>
        /// asgh and lotGridView both store in gridView4.
        /// </summary>
        private GridView lotGridView { get => gridView4; set => gridView4 = value; }
        private GridView asgy { get => gridView2; set => gridView2 = value; }
        /// <summary>
        /// asgy and detailGridView both store in gridView2.
        /// </summary>
        private GridView detailGridView { get => gridView2; set => gridView2 = value; }
        private GridView ashn { get => gridView8; set => gridView8 = value; }
        // The header panel's editors.
        private DateTimePicker adjustDateEdit { get => dteAdjDate; set => dteAdjDate = value; }
        private DateTimePicker expireDateEdit { get => dateEdit; set => dateEdit = value; }
        /// <summary>
        /// A RadioButton, rbPurChgNa, despite the name of the property.
        /// </summary>
        private RadioButton increaseCheckBox { get => rbPurChgNa; set => rbPurChgNa = value; }
        private ButtonEdit txtDocNo { get => buttonEdit; set => buttonEdit = value; }
        /// <summary>
        /// The names on the left do not match the designer names on the right, so follow the
        /// right-hand side to find the box a value is written to. For example, qtyTextEdit writes
        /// txtADis and amountTextEdit writes txtTotal.
        /// </summary>
        private TextBox qtyTextEdit { get => txtADis; set => txtADis = value; }
        private TextBox costTextEdit { get => txtAmount; set => txtAmount = value; }
        private TextBox amountTextEdit { get => txtTotal; set => txtTotal = value; }
        private TextBox newCostTextEdit { get => txtAExcRate; set => txtAExcRate = value; }
        private TextBox transferNoTextEdit { get => mtxtACur; set => mtxtACur = value; }
        private TextBox documentNoTextEdit { get => txtExcRate; set => txtExcRate = value; }
        private TextBox balanceTextEdit { get => txtSerialQty; set => txtSerialQty = value; }
        private TextBox productItemEdit { get => txtSerialItem; set => txtSerialItem = value; }
        private Label asgc { get => label11; set => label11 = value; }
        private ComboBox documentSeriesComboBox { get => comboBox1; set => comboBox1 = value; }
        private ComboBox locationComboBox { get => cboWarehouse; set => cboWarehouse = value; }
        private ComboBox asei { get => comboBox2; set => comboBox2 = value; }
        // The lookups the load fills.
        private RepositoryItemLookUpEdit asit { get => repositoryItemLookUpEdit3; set => repositoryItemLookUpEdit3 = value; }
        /// <summary>
        /// A second name over comboBox1, the same box as documentSeriesComboBox.
        /// </summary>
        private ComboBox asif { get => comboBox1; set => comboBox1 = value; }
        private Label asey { get => label5; set => label5 = value; }
        private Label asex { get => label3; set => label3 = value; }
        private Label asim { get => Label16; set => Label16 = value; }
        private Label asij { get => Label8; set => Label8 = value; }

        // Fields under their short names, and the names the commands and the save use for them.
        private bool bInTransaction, bClearOut, asko, bEditorChanged;
        // entryMode: the panel shown (0 the adjustment, 3 its lines, 5 its serials), which the toolbar's Delete acts on.
        private int entryMode;
        private int ascf;
        private double ascm, askn;
        private string currentDocNo;
        private string ascn, asco, ascr;
        /// <summary>
        /// ascv to ascz, like asdm and asdn below, start null, so they must be assigned before
        /// anything adds to them. The lists given new ArrayList() here start empty.
        /// </summary>
        private ArrayList ascv, ascw, ascx, ascy, ascz;
        private ArrayList asda = new ArrayList(), asdb = new ArrayList(), asde = new ArrayList(), asdf = new ArrayList(), asdg = new ArrayList(), asdh = new ArrayList();
        private ArrayList asdi = new ArrayList(), asdj = new ArrayList(), asdk = new ArrayList(), asdl = new ArrayList(), asdm, asdn, asdo = new ArrayList();
        private ArrayList asdr = new ArrayList(), asds = new ArrayList(), asdt = new ArrayList();
        private bool toolBarReady, isClearing, isClearBalance, isCostPosted;
        private int currentPosition;
        private double adjustQty, adjustCost, adjustAmount;
        private string itemType, docType, locationCode;
        /// <summary>
        /// Both views are created with no table; their Table is null until one is assigned.
        /// </summary>
        private DataView groupItemView = new DataView(), assemblyView = new DataView();
        // The commands (InitializeCommands gives them their SQL) and those of the save.
        private OdbcCommand cmdAddItemAdjQty = new OdbcCommand(), cmdAddItemAdjQtyPur = new OdbcCommand(), cmdAddWarehouseAdjQty = new OdbcCommand();
        private OdbcCommand cmdClearVoucher = new OdbcCommand(), cmdDeleteAdjustmentHistory = new OdbcCommand(), cmdDeleteHistory = new OdbcCommand();
        private OdbcCommand cmdDeleteVoucher = new OdbcCommand(), cmdDeleteVoucherById = new OdbcCommand(), cmdDeleteVoucherItem = new OdbcCommand(), cmdDeleteVoucherItems = new OdbcCommand();
        private OdbcCommand cmdInsertHeader = new OdbcCommand(), cmdInsertHistory = new OdbcCommand(), cmdInsertHistoryCost = new OdbcCommand(), cmdInsertHistoryStatus = new OdbcCommand();
        private OdbcCommand cmdInsertTransfer = new OdbcCommand(), cmdInsertTransferItem = new OdbcCommand(), cmdInsertVoucher = new OdbcCommand();
        private OdbcCommand cmdInsertVoucherItem = new OdbcCommand(), cmdInsertVoucherItemFull = new OdbcCommand(), cmdLookup = new OdbcCommand();
        private OdbcCommand cmdMoveItemAdjQty = new OdbcCommand(), cmdMoveWarehouseAdjQty = new OdbcCommand(), cmdQuery = new OdbcCommand();
        private OdbcCommand cmdReduceItemAdjQty = new OdbcCommand(), cmdReduceWarehouseAdjQty = new OdbcCommand(), cmdReduceWarehouseAdjQtyAll = new OdbcCommand();
        private OdbcCommand cmdResetItemAdjQty = new OdbcCommand(), cmdResetWarehouseAdjQty = new OdbcCommand(), cmdResetWarehouseIsAdjQty = new OdbcCommand();
        private OdbcCommand cmdSelect = new OdbcCommand(), cmdSetWarehouseAdjQty = new OdbcCommand(), cmdSetWarehouseAdjQtyById = new OdbcCommand();
        private OdbcCommand cmdUpdateItem = new OdbcCommand(), cmdUpdateItemStock = new OdbcCommand(), cmdUpdateItemSummary = new OdbcCommand();
        private OdbcCommand cmdUpdateTransferCost = new OdbcCommand(), cmdUpdateTransferItemQty = new OdbcCommand(), cmdUpdateTransferTime = new OdbcCommand();
        private OdbcCommand cmdUpdateTransferTotals = new OdbcCommand(), cmdUpdateVoucherQty = new OdbcCommand(), cmdUpdateWarehouseStock = new OdbcCommand();
        private OdbcCommand increaseCommand = new OdbcCommand(), decreaseCommand = new OdbcCommand(), assemblyIncreaseCommand = new OdbcCommand(), assemblyItemCommand = new OdbcCommand();
        private OdbcCommand costHistoryCommand = new OdbcCommand(), costInsertCommand = new OdbcCommand(), costUpdateCommand = new OdbcCommand();
        private OdbcCommand groupItemCommand = new OdbcCommand(), itemCommand = new OdbcCommand(), journalCommand = new OdbcCommand();
        private OdbcCommand lotCommand = new OdbcCommand(), lotCloseCommand = new OdbcCommand(), lotIncreaseCommand = new OdbcCommand(), lotSelectCommand = new OdbcCommand(), lotUpdateCommand = new OdbcCommand();
        private OdbcCommand locationDecreaseCommand = new OdbcCommand(), locationIncreaseCommand = new OdbcCommand(), serialCommand = new OdbcCommand(), stockCardCommand = new OdbcCommand();

        // Handlers InitializeComponent wires, passed on to the form's methods for the same controls and events.
        private void FrmInv_Load(object sender, EventArgs e) => FrmInventoryAdj_Load(sender, e);
        private void FrmInv_Activated(object sender, EventArgs e) => FrmInventoryAdj_Activated(sender, e);
        /// <summary>
        /// A change of back colour runs OnToolBarAction.
        /// </summary>
        private void FrmController_BackColorChanged(object sender, EventArgs e) => OnToolBarAction(sender, e);
        private void FrmInv_Move(object sender, EventArgs e) => MaximizeRestore(sender, e);
        private void FrmInv_ResizeEnd(object sender, EventArgs e) => ShowTabs(sender, e);
        private void FrmInv_Shown(object sender, EventArgs e) => InitialLayout(sender, e);
        /// <summary>
        /// Load and Activated both run RefreshTabToolbar, so the toolbar and status bar are brought
        /// in line with the selected tab whenever either event fires.
        /// </summary>
        private void FrmImport_Load(object sender, EventArgs e) => RefreshTabToolbar(sender, e);
        private void FrmImport_Activated(object sender, EventArgs e) => RefreshTabToolbar(sender, e);
        private void tabPage_Paint(object sender, PaintEventArgs e) => Panel_Paint(sender, e);
        private void btnAdd_Click(object sender, EventArgs e) => NewClick(sender, e);
        private void btnAddID_Click(object sender, EventArgs e) => ShowDetailPanel();
        private void btnCAdd_Click(object sender, EventArgs e) => DetailOk_Click(sender, e);
        /// <summary>
        /// Both toggle buttons return to the main panel.
        /// </summary>
        private void btnCToggle_Click(object sender, EventArgs e) => ShowMainPanel();
        private void btnIToggle_Click(object sender, EventArgs e) => ShowMainPanel();
        private void btnGenAdd_Click(object sender, EventArgs e) => ProcessButton1(sender, e);
        private void btnGenFind_Click(object sender, EventArgs e) => LoadAdjustmentDetails();
        private void btnLogRefresh_Click(object sender, EventArgs e) => RefreshLog_Click(sender, e);
        private void btnSerialFind_Click(object sender, EventArgs e) => SelectAllClick(sender, e);
        private void butTM_Click(object sender, EventArgs e) => SelectLotNumber();
        private void buttonEdit_Click(object sender, EventArgs e) => ReferenceButtonClick(sender, e);
        private void buttonEdit_KeyDown(object sender, KeyEventArgs e) => ReferenceKeyDown(sender, e);
        private void buttonEdit_Validating(object sender, CancelEventArgs e) => ReferenceValidating(sender, e);
        private void chkADisPer_CheckedChanged(object sender, EventArgs e) => ReferenceCheckChanged(sender, e);
        private void chkCharge_CheckedChanged(object sender, EventArgs e) => AutoDateChanged(sender, e);
        private void gridControlList_DoubleClick(object sender, EventArgs e) => ListDoubleClick(sender, e);
        private void rbPurChg_CheckedChanged(object sender, EventArgs e) => AdjustType_CheckedChanged(sender, e);
        /// <summary>
        /// The check editor resets on Enter, reports each value change, and runs SelectedChanged on
        /// Leave.
        /// </summary>
        private void repositoryCChk_EditValueChanged(object sender, EventArgs e) => SelectedEditorChanged(sender, e);
        private void repositoryCChk_Enter(object sender, EventArgs e) => EditorReset(sender, e);
        private void repositoryCChk_Leave(object sender, EventArgs e) => SelectedChanged(sender, e);
        private void repositoryCSerial_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) => SerialEditorClosed(sender, e);
        private void repositoryCSerial_Enter(object sender, EventArgs e) => EditorReset(sender, e);
        private void repositoryCSerial_Leave(object sender, EventArgs e) => SerialEditorLeave(sender, e);
        private void repositoryItemTextEdit10_EditValueChanged(object sender, EventArgs e) => SerialEditorChanged(sender, e);
        private void repositoryItemTextEdit10_Leave(object sender, EventArgs e) => DetailChanged(sender, e);
        private void repositoryItemTextEdit12_EditValueChanged(object sender, EventArgs e) => SerialEditorChanged(sender, e);
        /// <summary>
        /// Entering the serial number editor or the search box runs ResetInputLanguage.
        /// </summary>
        private void repositorySerialNo_Enter(object sender, EventArgs e) => ResetInputLanguage(sender, e);
        private void txtSearch_Enter(object sender, EventArgs e) => ResetInputLanguage(sender, e);
        private void txtSearch_Leave(object sender, EventArgs e) => BarcodeLeave(sender, e);
        private void txx_KeyDown(object sender, KeyEventArgs e) => Field_KeyDown(sender, e);
        private void txx_KeyPress(object sender, KeyPressEventArgs e) => Field_KeyPress(sender, e);
        /// <summary>
        /// After a validated edit, the amounts are calculated again.
        /// </summary>
        private void ttxx_Validated(object sender, EventArgs e) => CalculateAmounts();
        // The reference popup's grid (FrmInventoryAdj.cs wires these).
        private void pdgProdCat_KeyPress(object sender, KeyEventArgs e) => PopupKeyDown(sender, e);
        /// <summary>
        /// Resizing runs PopupDoubleClick's code.
        /// </summary>
        private void pdgProdCat_Resize(object sender, EventArgs e) => PopupDoubleClick(sender, e);
        /// <summary>
        /// Each position change of the currency manager runs InventoryTrans_PositionChanged.
        /// </summary>
        private void CurrencyManager_InvAdjDetailGrid(object sender, EventArgs e) => InventoryTrans_PositionChanged(sender, e);
        // Handlers InitializeComponent wires that do nothing: the hidden currency button, and the serial panel's date
        // range, whose values nothing reads.
        private void btnCur_Click(object sender, EventArgs e) { }
        private void dteFrom_ValueChanged(object sender, EventArgs e) { }
        private void dteTo_ValueChanged(object sender, EventArgs e) { }
        // The serial grid (gridView4): a serial whose expiry date is past is greyed and struck out. A row with no
        // date keeps its look.
        private void gridView3_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The cast is outside the try, so attaching this handler to a view that is not a
            // GridView throws an InvalidCastException.
            GridView view = (GridView)sender;
            // Only a null value is caught here. A DBNull or any other value that is not a DateTime
            // reaches the cast below, which throws, and the empty catch leaves the row as it was.
            if (view.GetRowCellValue(e.RowHandle, colExpiry) == null)
            {
                return;
            }
            try
            {
                DateTime expiry = (DateTime)view.GetRowCellValue(e.RowHandle, colExpiry);
                // Compare is below zero only when the expiry is before today's midnight, so a
                // serial dated today, at any time, keeps its normal look.
                if (DateTime.Compare(expiry, DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = SystemColors.ControlDark;
                    // The Font(Font, FontStyle) constructor sets the style to Strikeout alone, so
                    // a bold or italic cell font loses that style on struck-out rows.
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch
            {
            }
        }

        // Steps called under other names.
        private void EndNavigate() => LoadTransaction();
        /// <summary>
        /// EndNavigate and ShowCurrent both reload the adjustment through LoadTransaction.
        /// </summary>
        private void ShowCurrent() => LoadTransaction();
        private void RefreshDetails() => LoadAdjustmentDetails();
        private void SaveRecord() => SaveAdjustment();
        private void RestoreRecord() => RestoreEntry();
        /// <summary>
        /// AbortTransaction clears flgSave, so once HandleError has run, asbx and isSaveOk read
        /// false.
        /// </summary>
        private void HandleError(string message) => AbortTransaction(message);
        private void DeleteAdjustmentRecord() => DeleteDetailRow();
        private void DeleteCountRecord() => DeleteLotRow();
        private void DeleteTransferRecord() => InventoryTransDetailDelete();
        private void DeleteWorksheetRecord() => InvTransSerialDelete();
        private bool CheckDecrease() => ValidateDetailQuantity();
        private bool CheckOptions() => ValidateLotQty();
        private bool CheckLots(double quantity, string item) => Item_Located(quantity, item);
        /// <summary>
        /// The increase and decrease checks both run ValidateLocationTotal with the same arguments,
        /// so they give the same result for the same quantity and item.
        /// </summary>
        private bool CheckAssemblyIncrease(double quantity, string item) => ValidateLocationTotal(quantity, item);
        private bool CheckAssemblyDecrease(double quantity, string item) => ValidateLocationTotal(quantity, item);
        private void PostIncreaseDetails() => SaveDetails();
        private void PostDecreaseDetails() => UpdateSerialQuantities();
        private void PostCostJournal() => PostJournal();
        /// <summary>
        /// The arguments are passed on in the same order. In UpdateDecreaseCost, creditAccount
        /// becomes DeductStock's fourth argument.
        /// </summary>
        private void UpdateIncreaseCost(double quantity, double oldPrice, double cost, string costGroup) => UpdateInventoryQty(quantity, oldPrice, cost, costGroup);
        private void UpdateDecreaseCost(double quantity, double oldPrice, string costGroup, string creditAccount) => DeductStock(quantity, oldPrice, costGroup, creditAccount);
        private void UpdateLocationIncrease(double quantity, double oldPrice, string location, string costGroup) => UpdateLocationStock(quantity, oldPrice, location, costGroup);
        private void UpdateLocationDecrease(double quantity, double oldPrice, string location, string costGroup) => UpdateWIPQty(quantity, oldPrice, location, costGroup);
        /// <summary>
        /// PostServiceQty runs ComputeItemCost, and PostServiceCost runs DeductStockByLot.
        /// </summary>
        private void PostServiceQty(double quantity, string costGroup) => ComputeItemCost(quantity, costGroup);
        private void PostServiceCost(double quantity, string costGroup, string creditAccount) => DeductStockByLot(quantity, costGroup, creditAccount);

        /// <summary>
        /// The toolbar for the given state, coloured for this form's module.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText state)
        {
            // Passes this form, the state and bv.axad(17597) to objGeneralPurpose.RefreshColor.
            objGeneralPurpose.RefreshColor(this, state, bv.axad(17597));
        }

        /// <summary>
        /// Before another adjustment is shown: pending changes of the one being edited are saved or, when
        /// the user says No, restored.
        /// </summary>
        private void BeginNavigate()
        {
            // The prompt appears only when an edit or addition is under way and flgInformation is
            // set. A record that is only viewed, or edited with no change, goes through without a
            // prompt.
            if ((flgEdit || flgNew) && flgInformation)
            {
                // Any result other than No saves, so this method never stops the navigation or
                // closing itself.
                if (objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) != DialogResult.No)
                {
                    SaveAdjustment();
                }
                else
                {
                    // On No, the pending changes are discarded through RestoreEntry.
                    RestoreEntry();
                }
            }
        }

        /// <summary>
        /// The toolbar follows the selected tab and the edit mode (the adjustment tab allows editing, the
        /// list and the log only print and export), and the status bar shows that tab's record count.
        /// </summary>
        private void RefreshTabToolbar(object sender, EventArgs e)
        {
            // Tab 0 is the only case that looks at the edit state. Every other index, including -1
            // when no tab is selected, gets PrintOnlyAndExcel.
            switch (tabControl.SelectedIndex)
            {
                case 0:
                    if (flgEdit || flgNew)
                    {
                        // While an edit or addition is under way, the toolbar keeps only Save and
                        // Restore enabled, which stops navigation away from unsaved changes
                        // through the toolbar.
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        // Outside an edit, the mode stored in _RefreshToolbarText is applied
                        // again.
                        RefreshToolbar(_RefreshToolbarText);
                    }
                    break;

                default:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
            }

            // The status bar is refreshed after the toolbar for every tab.
            RefreshStatus();
        }

        /// <summary>
        /// Counts the view shown on the selected tab: index 1 counts dvMultiPage, index 2 counts
        /// dvLog, and any other index, 0 or -1 included, counts asek. For example, tab 2 with 37
        /// log rows ends the label with 37, formatted by FrmMain.pszNumberF.
        /// </summary>
        private void RefreshStatus()
        {
            DataView shown;
            switch (tabControl.SelectedIndex)
            {
                case 1:
                    shown = dvMultiPage;
                    break;

                case 2:
                    shown = dvLog;
                    break;

                default:
                    shown = asek;
                    break;
            }

            // DataView.Count counts only the rows that pass the view's filter, so the number
            // follows any RowFilter in force.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + shown.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// With closing true, writes the layouts of the list and log views to the registry; otherwise keeps
        /// the list view's designer layout in memory and then applies the saved ones.
        /// </summary>
        private void SaveOrLoadLayouts(bool closing)
        {
            // Save and restore build the same key from bv.axad(36935), the form's Text and the
            // view's Name, so a layout saved under one caption is looked up again only under that
            // same caption.
            if (closing)
            {
                gridViewList.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewList.Name);
                gridViewLog.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewLog.Name);
            }
            else
            {
                // Before the registry layout is applied, the list view's current layout is written
                // to layoutStream from its start, so the stream keeps the layout the view had
                // before the restore.
                layoutStream.Seek(0, System.IO.SeekOrigin.Begin);
                gridViewList.SaveLayoutToStream(layoutStream);
                // The stream is rewound so that a later read of layoutStream starts at the layout
                // just written. The log view gets no copy in the stream.
                layoutStream.Seek(0, System.IO.SeekOrigin.Begin);
                gridViewList.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewList.Name);
                gridViewLog.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewLog.Name);
            }
        }

        /// <summary>
        /// Closing (InitializeComponent): the form's state and layouts are saved, pending changes are offered
        /// for saving, and the main window's menu and toolbar are reset.
        /// </summary>
        private void FrmInv_Closing(object sender, CancelEventArgs e)
        {
            // The form's size is stored with intWidth and intHeight before the layouts are saved.
            objGeneralPurpose.SaveFormState(this, intWidth, intHeight);
            SaveOrLoadLayouts(true);
            // e.Cancel is never set, so closing goes on whatever the user answers in
            // BeginNavigate's prompt.
            BeginNavigate();
            FrmMain.pbMenu = true;
            // The main window gets its menu flag set and its toolbar mode set to DisableAll.
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
        }

        /// <summary>
        /// A user change of the warehouse starts editing the adjustment (not while the form loads).
        /// </summary>
        private void iHWarehouseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The change is ignored while the form loads (flgOpen), during an edit or addition,
            // and when asek has no rows. Otherwise ClearEntry runs and then flgInformation is set.
            if (!flgOpen && !flgEdit && !flgNew && asek.Count > 0)
            {
                ClearEntry();
                flgInformation = true;
            }
        }

        /// <summary>
        /// Typing in an amount field marks the adjustment as changed while it is edited.
        /// </summary>
        private void txx_TextChanged(object sender, EventArgs e)
        {
            // Outside an edit or addition, or while the form loads, typing leaves flgInformation
            // unchanged.
            if (!flgOpen && (flgEdit || flgNew))
            {
                flgInformation = true;
            }
        }

        /// <summary>
        /// The log's column menu: its items 3 and 4 are turned off.
        /// </summary>
        private void gridViewLog_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the column header menu is changed. Items are picked by index, so that menu must
            // have at least five items.
            if (e.MenuType == GridMenuType.Column)
            {
                // Items 3 and 4 stay in the menu but are disabled, not removed.
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }
    }
}
