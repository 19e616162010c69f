using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    // Names that the pieces .FormLoad to .GridEvents use: the commands, lists, flags and positions of the
    // requisition screen.
    public partial class FrmPurchaseReq
    {
        // Commands of the header, the lines and the serial rows (.FormLoad InitializeCommands, .Toolbar saves).
        private OdbcCommand cmdQuery = new OdbcCommand(), cmdQuery2 = new OdbcCommand(), cmdCheck = new OdbcCommand(), cmdDelete = new OdbcCommand();
        private OdbcCommand cmdInsert = new OdbcCommand(), cmdUpdate = new OdbcCommand(), cmdInsertDetail = new OdbcCommand(), cmdUpdateDetail = new OdbcCommand();
        private OdbcCommand cmdDetail = new OdbcCommand(), cmdDetailDelete = new OdbcCommand(), cmd4Update = new OdbcCommand(), cmdHeader = new OdbcCommand();
        private OdbcCommand cmdHeader4Insert = new OdbcCommand(), cmdHeader4Update = new OdbcCommand();
        private OdbcCommand cmdSelectByCode = new OdbcCommand(), cmdSelectById = new OdbcCommand(), cmdSelectByNo = new OdbcCommand();
        // .Toolbar's save reads the new header's key back by its number and save stamp, reads the stored stamp and
        // user by the header's id, and writes a serial row's status flag and id (flag first and id second).
        private OdbcCommand cmdHeaderKey => cmdCheck;
        private OdbcCommand cmdSavedStamp => cmdSelectById;
        private OdbcCommand cmdSNQ => cmdUpdateFlag;
        private OdbcCommand cmdSelectList = new OdbcCommand(), cmdSelectPeriod1 = new OdbcCommand(), cmdSelectPeriod2 = new OdbcCommand(), cmdSelectPeriod3 = new OdbcCommand();
        private OdbcCommand cmdSelectRecent = new OdbcCommand(), cmdUpdateFlag = new OdbcCommand();
        // Commands of the report and search pieces (.LoadData, .Report).
        private OdbcCommand syo = new OdbcCommand(), syp = new OdbcCommand(), sys = new OdbcCommand();
        // The requisition's lines by its number, a line's descriptions by the code typed, and the last-numbers picker
        // (the recent list).
        private OdbcDataReader reader, syu, SqlReaderStamp;

        private GeneralPurpose gpOC = new GeneralPurpose(), szc = new GeneralPurpose();
        private RepAccount rptRequisition = new RepAccount();
        private DataRowView drHeader, syz;
        private DialogResult dr;
        private Hashtable htAdd = new Hashtable();

        // Lookup lists: each grid editor and lookup gets its own list (.FormLoad Load).
        private ArrayList formatList = new ArrayList(), formatListCopy = new ArrayList(), projectList = new ArrayList(), projectListDetail = new ArrayList();
        private ArrayList unitList = new ArrayList(), unitListA = new ArrayList(), unitListB = new ArrayList(), unitListSearch = new ArrayList();
        private ArrayList categoryList = new ArrayList(), categoryListDetail = new ArrayList(), categoryListSearch = new ArrayList(), categoryListApproval = new ArrayList();
        private ArrayList locationList = new ArrayList(), locationListDetail = new ArrayList(), statusList = new ArrayList(), priorityList = new ArrayList();
        private ArrayList requesterList = new ArrayList(), requesterListDetail = new ArrayList();
        private ArrayList tai = new ArrayList(), tao = new ArrayList(), tap = new ArrayList(), taq = new ArrayList();
        private ArrayList tas = new ArrayList(), tat = new ArrayList(), tau = new ArrayList(), taw = new ArrayList();

        // Layout streams of the grids (.LoadData SaveLayoutNow).
        private System.IO.MemoryStream tgc = new System.IO.MemoryStream(), tgd = new System.IO.MemoryStream();

        // State of the record and of the form.
        private bool bFirstTime, bIsReportThere, hasChanges, isLoading = true, loaded, ptDirty, ptNextDay, ptSerialDirty, resizePending;
        private bool Stage, StatusEdit, StatusModify, StatusNew, StatusNormal;
        private bool szh, szi, szj, DoTransaction, szm, szn, szo, szp, szq, szr, szs, tgf;
        private int iCurrentPosition, iHeaderPosition, iNewPosition, szt, szu, taa;
        private string edtNumber2Retrieve, FindDocNo, formatKey, tab, tac, tad, tge;
        private Color approveBackColor, formBackColor;
        private Color syy { get => approveBackColor; }
        // The form's colour taken once the Load is done (.FormLoad), put back by each toolbar action (.Toolbar).
        private Color clrBack { get => formBackColor; set => formBackColor = value; }
        private LorveNiaEnum.RefreshToolbarText toolbarState;
        // The toolbar state the Load sets (.FormLoad toolbarState), which a save, a restore (.Toolbar) and the
        // entry page (.LoadData) go back to.
        private LorveNiaEnum.RefreshToolbarText eDefaultToolbar { get => toolbarState; set => toolbarState = value; }
        // The form's size as the designer gave it (originalWidth, originalHeight), under the names the pieces save and
        // read it by.
        private int savedWidth { get => originalWidth; set => originalWidth = value; }
        private int savedHeight { get => originalHeight; set => originalHeight = value; }

        // The unit popup (popupGrid, shown through popup) under the short names of .GridEvents.
        private class UMNames
        {
            readonly PopupDataGridUM p;
            internal UMNames(PopupDataGridUM p) { this.p = p; }
            internal DevExpress.XtraGrid.GridControl orv { get { return p.gridPopup; } }
            internal DevExpress.XtraGrid.Views.Grid.GridView ory { get { return p.viewPopup; } }
            internal DevExpress.XtraGrid.Columns.GridColumn orw { get { return p.colId; } }
        }
        private UMNames sza { get { return new UMNames(popupGrid); } }
        private void FilterPopup_KeyDown(object sender, KeyEventArgs e) { goOnUnitPopupKeyDown(sender, e); }
        private void FilterPopup_DoubleClick(object sender, EventArgs e) { goOnUnitPopupClick(sender, e); }

        // Steps that the pieces call under two names: joined to the piece that holds the work.
        private void Error(string message) { RollbackWithMessage(message); } // .Report: stops the transaction
        private void LoadRequest(string pszRef) { LoadDataRequiement(pszRef); } // .LoadData: the lines of one requisition
        private void reportItem_Click() { PrintReport(); }
        private void FrmPurchaseReq_SizeChanged(object sender, EventArgs e) { ResizeAndFocus(sender, e); } // .Report
        private void OnFormActivated(object sender, EventArgs e) { StartDelayedShow(sender, e); }        // .Report

        // The report list of the format combo (.FormLoad formatList, .Report tag), the copy it is pointed at
        // while the list is refilled (formatListCopy), and the report type key
        // (formatKey); .Toolbar passes the two lists to DeleteReport as psFormName and psMenuFile.
        private ArrayList tag { get => formatList; set => formatList = value; }
        private ArrayList psFormName { get => formatList; set => formatList = value; }
        private ArrayList psMenuFile { get => formatListCopy; set => formatListCopy = value; }

        // The .FormLoad piece's item search is the unit popup (popupGrid): its view, grid, code and name columns.
        private class ItemSearchPanel
        {
            readonly PopupDataGridUM p;
            internal ItemSearchPanel(PopupDataGridUM p) { this.p = p; }
            internal DevExpress.XtraGrid.Views.Grid.GridView ItemView { get { return p.viewPopup; } }
            internal DevExpress.XtraGrid.GridControl UnitLookup { get { return p.gridPopup; } }
            internal DevExpress.XtraGrid.Columns.GridColumn CodeColumn { get { return p.colId; } }
            internal DevExpress.XtraGrid.Columns.GridColumn NameColumn { get { return p.colName; } }
        }
        private ItemSearchPanel itemSearch { get { return new ItemSearchPanel(popupGrid); } }

        /// <summary>Keeps taa, the position in the requisitions that .LoadData writes back to, equal to dvLookUP's.</summary>
        private void dvLookUP_PositionChanged(object sender, EventArgs e)
        {
            this.taa = this.BindingContext[dvLookUP].Position;
        }

        // A form that is still loading takes no edit: the grid and field handlers that put the
        // record into modify mode (Edit) fire while the lists are filled.
        private bool IsLocked => isLoading;

        // A new number is checked (and taken) before the first save (.LoadData UpdateVoucherNumber).
        private bool Verify() { return UpdateVoucherNumber(); }
        // After a restore or a delete the lines of the number shown are read again.
        private void CheckEditNumber(string number) { LoadRequest(number); }
        // The record count in the status bar follows the change at once (.LoadData ShowStatus).
        private void TmrRefresh_Tick() { ShowStatus(); }
        // The Load's last layout step: the default layouts kept, the saved ones applied.
        private void SetModified(bool modified) { SaveLayoutNow(modified); }

        // The lines grid opened or closed.
        private void SetNavigationEnabled(bool enabled) { goEnableGrid(enabled); }
        private void SetEnable(bool enable) { goEnableGrid(enable); }

        // The last report chosen in the format combo.
        private void UpdateButtons() { LoadLastReport(); }

        // The toolbar of the requisition takes the shared colour step of .Toolbar (RefreshColor).
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText) { RefreshColor(toolbarText); }
        // Report editing is the designer of .Report (DesignReport).
        private void ReportEdit() { DesignReport(); }
    }
}
