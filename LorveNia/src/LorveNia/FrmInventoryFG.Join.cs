using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // Other names for the same members: InitializeComponent (FrmInventoryFG.Components.cs) uses the designer's words,
    // FrmInventoryFG.cs its own words, other parts short names or other words. These join them to one member each.
    public partial class FrmInventoryFG
    {
        // The commands under their short names.
        private System.Data.Odbc.OdbcCommand xdi { get => pMyOdbcCommandReadSerial; set => pMyOdbcCommandReadSerial = value; }
        private System.Data.Odbc.OdbcCommand xdk { get => pMyOdbcCommand3; set => pMyOdbcCommand3 = value; }
        private System.Data.Odbc.OdbcCommand xdm { get => pMyOdbcCommandUpdateREC; set => pMyOdbcCommandUpdateREC = value; }
        private System.Data.Odbc.OdbcCommand xec { get => pMyOdbcCommand5; set => pMyOdbcCommand5 = value; }

        // The commands under the names the toolbar and the serial steps use (pMyOdbcCommandSum and pMyOdbcCommandSave write the header, pMyOdbcCommandGet31 and pMyOdbcCommandInsertLebel
        // its lines, pMyOdbcCommandInsertSerial to pMyOdbcCommandCode the layers, xdm the perpetual journal, pMyOdbcCommandCheckProduction checks a serial).
        private OdbcCommand cmdInsertHeader { get => pMyOdbcCommandSum; set => pMyOdbcCommandSum = value; }
        private OdbcCommand cmdUpdateHeader { get => pMyOdbcCommandSave; set => pMyOdbcCommandSave = value; }
        private OdbcCommand cmdSelectHeaderSysid { get => pMyOdbcCommandSale; set => pMyOdbcCommandSale = value; }
        private OdbcCommand cmdHeaderEdit { get => pMyOdbcCommand; set => pMyOdbcCommand = value; }
        private OdbcCommand cmdInsertDetail { get => pMyOdbcCommandGet31; set => pMyOdbcCommandGet31 = value; }
        private OdbcCommand cmdUpdateDetail { get => pMyOdbcCommandInsertLebel; set => pMyOdbcCommandInsertLebel = value; }
        private OdbcCommand cmdDeleteDetail { get => pMyOdbcCommandCount; set => pMyOdbcCommandCount = value; }
        private OdbcCommand cmdInsertFifo { get => pMyOdbcCommandInsertSerial; set => pMyOdbcCommandInsertSerial = value; }
        private OdbcCommand cmdUpdateFifo { get => pMyOdbcCommandCode; set => pMyOdbcCommandCode = value; }
        private OdbcCommand cmdDeleteFifo { get => pMyOdbcCommandDeleteSerial; set => pMyOdbcCommandDeleteSerial = value; }
        private OdbcCommand cmdPerpetual { get => xdm; set => xdm = value; }
        private OdbcCommand cmd { get => pMyOdbcCommandCheckProduction; set => pMyOdbcCommandCheckProduction = value; }

        // FrmInventoryFG.cs's own fields under their short names.
        private OdbcDataReader xed { get => myOdbcDataReader; set => myOdbcDataReader = value; }
        private OdbcDataReader rdrHeaderEdit { get => myOdbcDataReader; set => myOdbcDataReader = value; }
        private LorveNiaEnum.RefreshToolbarText tbState { get => iRefreshToolbar_Text; set => iRefreshToolbar_Text = value; }
        private Color cFormColor { get => iLeft; set => iLeft = value; }
        private DataView xei { get => dvW; set => dvW = value; }
        private DataView dvDetail { get => dvW; set => dvW = value; }
        private DataView showdata { get => dvW; set => dvW = value; }
        private DataRowView xej { get => dv; set => dv = value; }
        private DataRowView drvHeader { get => dv; set => dv = value; }
        private GeneralPurpose xem { get => generalPurpose; set => generalPurpose = value; }
        private GeneralPurpose gp { get => generalPurpose; set => generalPurpose = value; }
        private ErrorProvider errorProvider { get => pMyErrorProvider; set => pMyErrorProvider = value; }
        private DialogResult drResult { get => pResult; set => pResult = value; }

        // The unit popup's grid (popupDataGridUM) and names for its parts.
        private PopupParts xek => new PopupParts(popupDataGridUM);
        private struct PopupParts
        {
            private readonly PopupDataGridUM p;
            public PopupParts(PopupDataGridUM popup) { p = popup; }
            public DevExpress.XtraGrid.GridControl orv => p.gridPopup;
            public DevExpress.XtraGrid.GridControl dgcPDG => p.gridPopup;
            public GridView ory => p.viewPopup;
            public GridView gridView1 => p.viewPopup;
            public DevExpress.XtraGrid.Columns.GridColumn orw => p.colId;
            public DevExpress.XtraGrid.Columns.GridColumn ColumnMISCCODE => p.colId;
            public DevExpress.XtraGrid.Columns.GridColumn ColumnMISCNAME => p.colName;
        }

        // The designer's objects under their short names.
        private TabControl tabMain { get => tcInventoryFG; set => tcInventoryFG = value; }
        private TabPage lblTitle { get => tpFGList; set => tpFGList = value; }
        private AccPanel mtnPanel { get => pbSerialQ; set => pbSerialQ = value; }
        private ComboBox cboInvoiceNo { get => cmbFGNumber; set => cmbFGNumber = value; }
        // The report combo (cmbPriceLevel, cboReport) is cmbPriceLevel: the Load fills it with the report list and gives it the
        // report tool tip, and ResetComboSelections clears it.
        private ComboBox cboStatus { get => cmbAccountID; set => cmbAccountID = value; }
        private ComboBox cboReport { get => cmbPriceLevel; set => cmbPriceLevel = value; }
        // cmbIncomeAccount: a header combo that the Load fills item by item from a reader.
        private ComboBox cboCustomer { get => cmbIncomeAccount; set => cmbIncomeAccount = value; }
        private CheckBox chkPosted { get => chkCleared; set => chkCleared = value; }
        private DateTimePicker dtpDate { get => dtpDepositDate; set => dtpDepositDate = value; }
        private TextBox txtSerial { get => txtSerialQDocNo; set => txtSerialQDocNo = value; }
        private TextBox txtNum { get => txtInventoryFGStatus; set => txtInventoryFGStatus = value; }
        private TextBox txtQty { get => txtSalesAccountFixedAmount; set => txtSalesAccountFixedAmount = value; }
        private PictureBox xml { get => pb; set => pb = value; }
        private DataView xha { get => dvFinishedGoods; set => dvFinishedGoods = value; }
        private DataView dvHeader { get => dvFinishedGoods; set => dvFinishedGoods = value; }
        private DataView xgz { get => dvInventoryFG1; set => dvInventoryFG1 = value; }
        private DataView xhf { get => dvSOReport; set => dvSOReport = value; }
        private DataView xhg { get => dvInventorySerial; set => dvInventorySerial = value; }
        private DataView dvFifo { get => dvInventorySerial; set => dvInventorySerial = value; }
        private DataView xie { get => dvInventorySerialQ; set => dvInventorySerialQ = value; }
        private DataView ds { get => dvInventorySerialQ; set => dvInventorySerialQ = value; }
        private DataView dvAttachment { get => dvInventorySerialQ; set => dvInventorySerialQ = value; }
        private DataView dvCost { get => dvInventorySO; set => dvInventorySO = value; }
        private DevExpress.XtraGrid.GridControl gridDetail { get => gcInventoryFGDetail; set => gcInventoryFGDetail = value; }
        private DevExpress.XtraGrid.GridControl gridList { get => dtgList; set => dtgList = value; }
        private GridView gridViewDetail { get => gvInventoryFGDetail; set => gvInventoryFGDetail = value; }
        private GridView xih { get => gridView1; set => gridView1 = value; }
        private GridView gridViewList { get => gridView1; set => gridView1 = value; }
        private GridView GridView1 { get => gvSerialQ; set => gvSerialQ = value; }
        private CustomGridView xmh { get => (CustomGridView)gridView2; set => gridView2 = value; }
        // The lookups the load fills (their lists) and captions.
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit xke { get => repositoryItemLookUpEdit3; set => repositoryItemLookUpEdit3 = value; }
        // Captions: the header panel's labels and buttons, the columns of the list (gv, gridView1), of the
        // lines (gvInventoryFGDetail), of the serials (gvSerial, gvSerialQ), of gvw and of the item lookup.
        private Label xgw { get => label2; set => label2 = value; }
        private Label xls { get => lblSerial4; set => lblSerial4 = value; }
        private Label xko { get => label43; set => label43 = value; }
        private Label xkt { get => label21; set => label21 = value; }
        private Label xkv { get => label11; set => label11 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn xkd { get => col1; set => col1 = value; }

        // Fields under their short names, and the names the toolbar and the serial steps use for them.
        // bNewRecord: a new record is being added; xen: the record is being edited.
        private bool bNewRecord, xen;
        private bool bAdding { get => xen; set => xen = value; }
        private bool isEdit { get => xen; set => xen = value; }
        // bSaved: saved (nothing to offer to save); bTransactionOk: the save goes on (RollbackTransaction clears it).
        private bool bSaved, bTransactionOk;
        // bRecordLoaded: the record is loaded; bHeaderChanged: the header changed; bDetailChanged: the posted box changed; bGridEdited: the lines changed.
        private bool bRecordLoaded, bHeaderChanged, bDetailChanged, bGridEdited;
        private bool xeq, xer, xey, xfa, xfb, xmr;
        // The popup's height and width, kept when it closes and saved with the grid sizes.
        private int popupHeight, popupWidth;
        // shownPanel: the panel shown (0 the document, 2 serials, 3 materials, 4 the item's serial quantities), which
        // the toolbar's Delete acts on.
        private int shownPanel;
        private int iDeleteMode { get => shownPanel; set => shownPanel = value; }
        private int _iKey { get => shownPanel; set => shownPanel = value; }
        // iAddPosition: the position of the header row being added.
        private int iAddPosition;
        // dTotalAmount: the total quantity of the lines (FrmInventoryFG_UpdateQty).
        private double dTotalAmount, xfm;
        private string xfn, xfo, xfp, defaultAccount, defaultAccountName, xft, lastReport;
        private string sNewNumber;
        private ArrayList sReportModule = new ArrayList(), xfw = new ArrayList();
        private ArrayList sReportName { get => xfw; set => xfw = value; }
        private ArrayList xfx = new ArrayList(), xfy, xfz, xga, xgb = new ArrayList(), xgc = new ArrayList(), xgd = new ArrayList(), xge;
        private ArrayList xgf = new ArrayList(), xgg, xgh = new ArrayList(), xgi = new ArrayList(), xgj = new ArrayList(), xgk = new ArrayList();
        private ArrayList xgl = new ArrayList(), xgn = new ArrayList(), xgo = new ArrayList(), xgp = new ArrayList();
        private bool bToolbarReady, bLoading, bRecordChanged, bDirectPrint, isDeleted;
        private int iLastPosition, iNewPosition;
        private double _dConvertUnit;
        private string sLastFilter, sCode, sLocation;
        private ComboBox cboSplitLine = new ComboBox();
        private ComboBox cboFactor => lkeLocationX;

        // Handlers InitializeComponent wires, passed on to the form's methods for the same controls and events.
        private void FrmStockCounts_Load(object sender, EventArgs e) => FrmManualFG_Load(sender, e);
        private void FrmFG_BackColorChanged(object sender, EventArgs e) => ToolBar_Click(sender, e);
        private void FrmFixedAsset_Shown(object sender, EventArgs e) => ResetComboSelections(sender, e);
        private void gvInventoryFGDetail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) => Grid_CustomDrawCell(sender, e);
        private void cmbFGNumber_KeyPress(object sender, KeyPressEventArgs e) => Code_KeyPress(sender, e);
        private void cmbFGNumber_SelectedIndexChanged(object sender, EventArgs e) => Prefix_SelectedIndexChanged(sender, e);
        private void cmbFGNumber_Validating(object sender, CancelEventArgs e) => Code_Validating(sender, e);
        private void aList_KeyDown(object sender, KeyEventArgs e) => cmbItem_KeyDown(sender, e);
        private void aList_Keypress(object sender, KeyPressEventArgs e) => cmbItem_KeyPress(sender, e);
        private void Afilter_MouseDown(object sender, MouseEventArgs e) => cmbItem_MouseDown(sender, e);
        private void AList_Changed(object sender, EventArgs e) => cmbItem_Leave(sender, e);
        private void mproject_InvFGStatus_Validated(object sender, EventArgs e) => addFactorToCombo(sender, e);
        private void chkCleared_CheckedChanged(object sender, EventArgs e) => gridInventoryDetail_LostFocus(sender, e);
        private void chkCleared_Enter(object sender, EventArgs e) => txtQuantity_Enter(sender, e);
        private void chkCleared_Leave(object sender, EventArgs e) => txtQuantity_Leave(sender, e);
        private void chkCleared_KeyPress(object sender, KeyPressEventArgs e) => txtQuantity_KeyPress(sender, e);
        private void chkCleared_MouseDown(object sender, MouseEventArgs e) => txtQuantity_MouseDown(sender, e);
        private void dtpDepositDate_DropDown(object sender, EventArgs e) => txtQuantity_TextChanged(sender, e);
        private void dtpDepositDate_KeyDown(object sender, KeyEventArgs e) => txtQuantity_KeyDown(sender, e);
        private void ab_KeyDown(object sender, KeyEventArgs e) => txtQuantity_KeyDown(sender, e);
        private void btnPrepare_Click(object sender, EventArgs e) => AddSerial(sender, e);
        private void btnRefresh_Click(object sender, EventArgs e) => GridView1_Validated(sender, e);
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) => UnitButton_ButtonPressed(sender, e);
        private void repositoryItemButtonEdit1_KeyDown(object sender, KeyEventArgs e) => UnitEdit_KeyDown(sender, e);
        private void repositoryItemButtonEdit1_KeyPress(object sender, KeyPressEventArgs e) => UnitEdit_KeyPress(sender, e);
        private void repositoryItem_EditValueChanged(object sender, EventArgs e) => Detail_Changed(sender, e);
        private void repositoryItemTextEdit_EditValueChanged(object sender, EventArgs e) => Detail_TextChanged(sender, e);
        private void serialQItem_EditValueChanged(object sender, EventArgs e) => Detail_ValueChanged(sender, e);
        private void repositoryItemTextEdit2_DoubleClick(object sender, EventArgs e) => StatusAction_Click(sender, e);
        private void repositoryItemTextEdit2_Leave(object sender, EventArgs e) => QuantityEdit_Validated(sender, e);
        private void repositoryItemTextEdit3_Leave(object sender, EventArgs e) => SecondQuantityEdit_Validated(sender, e);
        private void repositoryItemTextEdit4_Leave(object sender, EventArgs e) => PriceEdit_Validated(sender, e);
        private void rleInventoryFGID_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e) => ItemLookUp_CloseUp(sender, e);
        private void rleInventoryFGID_DoubleClick(object sender, EventArgs e) => ItemLookUp_Click(sender, e);
        private void rleInventoryFGID_Popup(object sender, EventArgs e) => ItemLookUp_Click(sender, e);
        private void rleInventoryFGID_EditValueChanged(object sender, EventArgs e) => ItemLookUp_EditValueChanged(sender, e);
        private void rleInventoryFGID_Enter(object sender, EventArgs e) => ItemLookUp_Enter(sender, e);
        private void rleInventoryFGID_KeyPress(object sender, KeyPressEventArgs e) => ItemLookUp_KeyPress(sender, e);
        private void rleInventoryFGID_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e) => ItemLookUp_ProcessNewValue(sender, e);
        private void rleInventoryFGID_QueryPopUp(object sender, CancelEventArgs e) => RefreshOnlineInventory(sender, e);
        private void rleInventoryFGID_Validating(object sender, CancelEventArgs e) => ItemLookUp_Validating(sender, e);
        // The unit popup's grid (FrmInventoryFG.cs wires these).
        private void popupGridView_KeyDown(object sender, KeyEventArgs e) => UnitPopup_KeyDown(sender, e);
        private void popupGrid_DoubleClick(object sender, EventArgs e) => UnitPopup_DoubleClick(sender, e);

        // Methods called under other names.
        private void OpenGID(string transNo) => FrmInventoryFG_LoadInventory(transNo);
        private void LoadRecord(string transNo) => FrmInventoryFG_LoadInventory(transNo);
        // The Load's step after the main panel comes to front: LoadLastReport shows the last report; the list by dates
        // (LoadFG) is the refresh's (btnSearch_Click).
        private void GetTransaction() => LoadLastReport();
        private void EnableIJButtons(bool enabled) => SetGridEnabled(enabled);
        private void EnableControls(bool enabled) => SetGridEnabled(enabled);
        private void FormSize_SizeChanged(object sender, EventArgs e) => ResetComboSelections(sender, e);
        private void DeleteCostRow() => Deleterows();
        private void EditReport() => DesignReport();
        private bool CheckNewNumber() => Code_VerifyNoMessageBox();
        private bool ValidateHeader() => ValidateBatchEntries();
        private bool ValidateFifo() => CheckMasterRemains();
        private void CalculateTotal() => FrmInventoryFG_UpdateQty();
        private void PostPerpetual() => ProcessPayroll();
        private void UpdateDataset() => BeginRecordEdit();
        private void showdata_ListChanged() => FrmInventoryFG_UpdateQty();
        private void dvInventoryFG_PositionChanged(object sender, EventArgs e) => RefreshRecordCount();

        // Activated and Enter run OnActionEvent.
        private void FrmFG_Activated(object sender, EventArgs e) => OnActionEvent(sender, e);

        /// <summary>
        /// OnActionEvent's step, the form's activation: the toolbar follows the selected tab and the edit mode again
        /// (tcInventoryFG_Click), and the tabs, hidden while the form is resized, are shown.
        /// </summary>
        private void HandleAction(object sender, EventArgs e)
        {
            tcInventoryFG_Click(sender, e);
            if (!tcInventoryFG.Visible)
            {
                tcInventoryFG.Visible = true;
            }
        }
    }
}
