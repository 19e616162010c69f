/*
 * Connects names across the parts of the form. Most members have a one-line body that hands their
 * arguments to another member and returns that member's result unchanged. Several entry points
 * share one target: RollbackWithMessage, RefreshToolbar, SetGridEnabled, OperationDemoSubForm,
 * UpdateFunc, ClientExcludeUOM, SaveWorkHoursJobsheet, CalculateTotal and HandleResize are each
 * reached from two or three names. Event handlers pass sender and the event arguments through
 * unchanged, so a Cancel or Handled that the target sets still reaches WinForms or DevExpress.
 * ARCoaCheck and UpdateDetailStatus do their own work instead of forwarding.
 */
namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    // Names that one file of FrmSalesDemo calls (or its designer wires) for work that another file
    // holds under another name: each passes the call on to the member that does the work.
    public partial class FrmSalesDemo
    {
        // Short names -> word-named members.
        private void arom() { CalculateTotal(); }
        /// <summary>
        /// The activation handler does nothing but call FormActivated with the same sender and
        /// arguments.
        /// </summary>
        private void OnFormActivated(object sender, EventArgs e) { FormActivated(sender, e); }
        private string RunGetItemDescription(string itemCode) { return GetItemDescription(itemCode); }
        /// <summary>
        /// HandleResize is one target behind three handlers (size change, end of resize and move),
        /// so it runs whenever the form's size or position changes.
        /// </summary>
        private void FrmSalesDemo_SizeChanged(object sender, EventArgs e) { HandleResize(sender, e); }

        // Word names -> the members that do the work.
        private void ShowError(string message) { RollbackWithMessage(message); }
        /// <summary>
        /// This and ShowError end in the same call, so a change to RollbackWithMessage affects both
        /// kinds of message.
        /// </summary>
        private void MessageBoxViewSave(string message) { RollbackWithMessage(message); }
        /// <summary>
        /// This and FuncRefreshToobarText both pass the toolbar state straight to RefreshToolbar.
        /// </summary>
        private void SetupToolBarText(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void FuncRefreshToobarText(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        /// <summary>
        /// The arguments go to arow by position; qty/altQty and the three strings share types, so
        /// the compiler would not catch two of them swapped here.
        /// </summary>
        private void ExecSalesBufferQty(double qty, double altQty, string uom, string txCode, string grpCode) { arow(qty, altQty, uom, txCode, grpCode); }
        // The stock writers: arou/arov the UOM pair (ClientExcludeUOM), arow, arox, aroy the buffer steps
        // of UpdateFunc, and .SerialStock's aroz its stock step (a new row starting at the negated quantity
        // as a sale out of stock).
        private void ExecuteSalesQty(double qty, double altQty, string location, string uom) { aroz(qty, altQty, location, uom); }
        /// <summary>
        /// This has the same signature as ExecuteSalesQty but ends in arov rather than aroz.
        /// </summary>
        private void ExecuteSalesUOM(double qty, double altQty, string location, string uom) { arov(qty, altQty, location, uom); }
        /// <summary>
        /// Unlike the other writers, arou takes an amount in place of a location.
        /// </summary>
        private void ExecSalesBufferUOM(double qty, double altQty, double amount, string uom) { arou(qty, altQty, amount, uom); }
        /// <summary>
        /// This and ExecSalesBufferGrpQty differ only in the third string: a group code goes to
        /// arox, a description goes to aroy.
        /// </summary>
        private void ExecSalesBufferGrpQtyWithItemCode(double qty, string uom, string grpCode) { arox(qty, uom, grpCode); }
        private void ExecSalesBufferGrpQty(double qty, string uom, string description) { aroy(qty, uom, description); }
        /// <summary>
        /// These four checks return their target's bool unchanged; the wrapper adds no logic.
        /// </summary>
        private bool InventoryCheck() { return arps(); }
        private bool CostingMethodCheck() { return arpz(); }
        private bool SerialNoCheck() { return arqa(); }
        private bool NegativeStockCheck() { return arpa(); }
        // After the header, .Serials's SaveSerials writes the serials (arhg) with arch, and arqb the
        // requisition detail lines (arig).
        private void SaveToRequisitionSerial() { SaveSerials(); }
        private void SaveToRequisitionD() { arqb(); }
        /// <summary>
        /// The two serial postings go opposite ways: this one reaches SubtractSerialStock and the
        /// department variant reaches AddSerialStock, so the two are not interchangeable.
        /// </summary>
        private void PostSerial() { SubtractSerialStock(); }
        private void PostSerialDepartment() { AddSerialStock(); }
        private void PrintForm() { PrintReport(); }
        private void ReportEdit() { DesignReport(); }
        private void UseRecurring() { LoadRecurring(); }
        /// <summary>
        /// RecordRestore and RestoreRecord are two names for the same OperationDemoSubForm call.
        /// </summary>
        private void RecordRestore() { OperationDemoSubForm(); }
        private void RestoreRecord() { OperationDemoSubForm(); }
        private void EditData_Delete() { OperationDemo(); }
        // The toolbar's delete cases 2 and 3 (arfd 2 is set when .SerialStock's arpe brings the serial
        // panel up) remove a serial row and a component row.
        private void EditData_QuoteDelete() { DeleteSerialRow(); }
        private void EditData_SODelete() { DeleteCSRow(); }
        /// <summary>
        /// This and IntialSalesTableStructure both end in SetGridEnabled with the flag unchanged.
        /// </summary>
        private void SetEditMode(bool edit) { SetGridEnabled(edit); }

        private void SaveRecord() { RecordSave(); }
        private void BeginEditRecord() { ButtonMore(); }
        /// <summary>
        /// The commission entry runs the same CalculateTotal as arom.
        /// </summary>
        private void SalesCommision() { CalculateTotal(); }
        private void ProgressBarReload() { ShowMainPanel(); }
        private void FormReload(string code) { LoadRecord(code); }
        // After a new record is saved and reloaded: the header's pending edit is dropped.
        private void FormReloadListView() { OperationDemoMainFrom(); }
        /// <summary>
        /// The status string passes to arpw as given.
        /// </summary>
        private void IntialSalesMaster(string status) { arpw(status); }
        private void IntialSalesTableStructure(bool enabled) { SetGridEnabled(enabled); }
        /// <summary>
        /// The code argument is ignored: LoadUnitOptions takes no argument, so the result does not
        /// depend on the code passed.
        /// </summary>
        private void ApplyDetailSettings(string code) { LoadUnitOptions(); }
        /// <summary>
        /// The attachment picture is shown only while CheckAttached returns true for this code and
        /// the second argument that bv.axad yields; each call sets Visible again.
        /// </summary>
        private void UpdateDetailStatus(string code) { picAttachment.Visible = generalPurpose.CheckAttached(code, bv.axad(510265)); }
        private void MasterRequisitionSet() { SaveLastNumber(); }
        /// <summary>
        /// The field arfk is read at call time, so LoadItemSerials sees its value at that moment.
        /// </summary>
        private void FillInventorySerial() { LoadItemSerials(arfk); }
        /// <summary>
        /// This and PostRequisitionDepartment run the same UpdateFunc, so the department variant
        /// has no separate path here.
        /// </summary>
        private void PostRequisition() { UpdateFunc(); }
        private void PostRequisitionDepartment() { UpdateFunc(); }
        /// <summary>
        /// Both stock postings reach ClientExcludeUOM.
        /// </summary>
        private void PostStock() { ClientExcludeUOM(); }
        private void PostStockDepartment() { ClientExcludeUOM(); }
        /// <summary>
        /// Both GL detail saves reach SaveWorkHoursJobsheet.
        /// </summary>
        private void SaveToGlDetail() { SaveWorkHoursJobsheet(); }
        private void SaveToGlDetailDepartment() { SaveWorkHoursJobsheet(); }
        /// <summary>Before a save when FrmMain.pbIsUpdateAC is set: the document's receivable account
        /// (the header's debtor) must be in the chart of accounts (GeneralPurpose.CheckAccount);
        /// otherwise the account is marked, the message shown and the save stops.</summary>
        private bool ARCoaCheck()
        {
            // The account comes from the header row at arha's current binding position; its
            // surrounding spaces are removed before the check and before it is shown.
            string account = arha[BindingContext[arha].Position]["debtor_id"].ToString().Trim();
            // When the account is found, the method returns at once without touching the error
            // mark, the message or the focus.
            if (generalPurpose.CheckAccount(account))
                return true;
            // One translated warning is used as both the error tip on arjr and the start of the
            // message box text.
            string warning = FrmMain.GetWord(bv.axad(98884));
            arbm.SetError(arjr, warning);
            // The text is the warning, a separator from bv.axad, the trimmed account and a closing
            // text from bv.axad, in that order.
            MessageBox.Show(string.Concat(warning, bv.axad(59194), account, bv.axad(5791)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            // Focus moves to the marked field before false is returned.
            arjr.Focus();
            return false;
        }

        // Handlers that FrmSalesDemo.Designer.cs and the constructor wire.
        private void FrmSalesOrder_Load(object sender, EventArgs e) { FrmSalesDemo_Load(sender, e); }
        private void FrmSalesOrder_Activated(object sender, EventArgs e) { FrmSalesDemo_Activated(sender, e); }
        private void FrmSalesOrder_Closing(object sender, CancelEventArgs e) { FrmSalesDemo_Closing(sender, e); }
        /// <summary>
        /// After the form is shown, AdjustLayoutAndFocus runs with the same arguments.
        /// </summary>
        private void FrmSalesOrder_Shown(object sender, EventArgs e) { AdjustLayoutAndFocus(sender, e); }
        private void FrmSalesOrder_ResizeEnd(object sender, EventArgs e) { HandleResize(sender, e); }
        private void FrmSalesOrder_Move(object sender, EventArgs e) { HandleResize(sender, e); }
        private void FrmSalesOrder_BackColorChanged(object sender, EventArgs e) { FrmSalesDemo_ButtonClick(sender, e); }
        private void HeaderField_Changed(object sender, EventArgs e) { HeaderValueChanged(sender, e); }
        private void HeaderField_KeyDown(object sender, KeyEventArgs e) { Field_KeyDown(sender, e); }
        private void HeaderField_KeyPress(object sender, KeyPressEventArgs e) { Field_KeyPress(sender, e); }
        private void HeaderField_MouseDown(object sender, MouseEventArgs e) { Combo_MouseDown(sender, e); }
        private void DTPicker_KeyDown(object sender, KeyEventArgs e) { Field_KeyDown(sender, e); }
        /// <summary>
        /// Opening a date picker's drop-down runs HeaderEdited, as does a cell change in the detail
        /// grid, even before a date is picked.
        /// </summary>
        private void DTPicker_DropDown(object sender, EventArgs e) { HeaderEdited(sender, e); }
        private void chkExcPaperless_CheckedChanged(object sender, EventArgs e) { CheckBox_CheckedChanged(sender, e); }
        private void chkExcPaperless_Enter(object sender, EventArgs e) { CheckBox_Enter(sender, e); }
        private void chkExcPaperless_KeyPress(object sender, KeyPressEventArgs e) { CheckBox_KeyPress(sender, e); }
        private void chkExcPaperless_Leave(object sender, EventArgs e) { CheckBox_Leave(sender, e); }
        private void chkExcPaperless_MouseDown(object sender, MouseEventArgs e) { CheckBox_MouseDown(sender, e); }
        // The number box's handlers.
        private void cboType_KeyPress(object sender, KeyPressEventArgs e) { TxtCode_KeyPress(sender, e); }
        private void cboType_SelectedIndexChanged(object sender, EventArgs e) { FrmSalesDemo_Deactivate(sender, e); }
        /// <summary>
        /// The CancelEventArgs passes through, so setting e.Cancel in TxtCode_Validating keeps
        /// focus in the box.
        /// </summary>
        private void cboType_Validating(object sender, CancelEventArgs e) { TxtCode_Validating(sender, e); }
        private void tboSONo_KeyDown(object sender, KeyEventArgs e) { ComboEdit_KeyDown(sender, e); }
        // tboSONo is the header's memo box.
        private void tboSONo_KeyPress(object sender, KeyPressEventArgs e) { TextField_KeyPress(sender, e); }
        private void NumberTextBox_EditValueChanged(object sender, EventArgs e) { LookUpParty_EditValueChanged(sender, e); }
        /// <summary>
        /// LookUp_Closed receives the closing mode in ClosedEventArgs.
        /// </summary>
        private void NumberTextBox_Closed(object sender, ClosedEventArgs e) { LookUp_Closed(sender, e); }
        private void RepositoryItemCustomGridLookUpEdit1_CloseUp(object sender, CloseUpEventArgs e) { ItemLookUpCloseUp(sender, e); }
        private void RepositoryItemCustomGridLookUpEdit1_EditValueChanged(object sender, EventArgs e) { ItemLookUpEditValueChanged(sender, e); }
        private void RepositoryItemCustomGridLookUpEdit1_KeyPress(object sender, KeyPressEventArgs e) { ItemLookUpKeyPress(sender, e); }
        /// <summary>
        /// Both the popup event and a double-click on the item lookup run ItemLookUpPopup.
        /// </summary>
        private void RepositoryItemCustomGridLookUpEdit1_Popup(object sender, EventArgs e) { ItemLookUpPopup(sender, e); }
        private void RepositoryItemCustomGridLookUpEdit1_ProcessNewValue(object sender, ProcessNewValueEventArgs e) { ItemLookUpProcessNewValue(sender, e); }
        /// <summary>
        /// The target can cancel the popup through e.Cancel before it opens.
        /// </summary>
        private void RepositoryItemCustomGridLookUpEdit1_QueryPopUp(object sender, CancelEventArgs e) { ItemLookUpQueryPopUp(sender, e); }
        /// <summary>
        /// When ItemLookUpValidating sets e.Cancel, the invalid item code keeps the editor focused.
        /// </summary>
        private void RepositoryItemCustomGridLookUpEdit1_Validating(object sender, CancelEventArgs e) { ItemLookUpValidating(sender, e); }
        /// <summary>
        /// Entering the editor runs ItemLookUpModified rather than a separate enter handler.
        /// </summary>
        private void RepositoryItemCustomGridLookUpEdit1_Enter(object sender, EventArgs e) { ItemLookUpModified(sender, e); }
        private void RepositoryItemCustomGridLookUpEdit1_DoubleClick(object sender, EventArgs e) { ItemLookUpPopup(sender, e); }
        private void RepositoryItemLookUpEdit7_Closed(object sender, ClosedEventArgs e) { arpg(sender, e); }
        private void RepositoryItemLookUpEdit7_EditValueChanged(object sender, EventArgs e) { arph(sender, e); }
        private void RepositoryItemLookUpEdit7_Enter(object sender, EventArgs e) { arpi(sender, e); }
        private void RepositoryItemLookUpEdit7_Leave(object sender, EventArgs e) { arpl(sender, e); }
        private void RepositoryItemCheckEdit1_EditValueChanged(object sender, EventArgs e) { arpf(sender, e); }
        private void sgvSerial_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e) { arpk(sender, e); }
        /// <summary>
        /// RowCellStyle fires for every painted cell, so arpm runs often.
        /// </summary>
        private void sgvSerial_RowCellStyle(object sender, RowCellStyleEventArgs e) { arpm(sender, e); }
        private void TabPage2_Paint(object sender, PaintEventArgs e) { arpr(sender, e); }
        /// <summary>
        /// CustomDrawCell fires for each cell drawn, so GridCustomDrawCell runs on every repaint of
        /// GridView3.
        /// </summary>
        private void GridView3_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) { GridCustomDrawCell(sender, e); }
        private void GridView3_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { GridView_PopupMenuShowing(sender, e); }
        /// <summary>
        /// gridView2's menu goes to the group-panel handler, while GridView3's goes to
        /// GridView_PopupMenuShowing.
        /// </summary>
        private void gridView2_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { GridView_GroupPanelMenuShowing(sender, e); }
        private void RepositoryItemButtonEdit8_ButtonClick(object sender, ButtonPressedEventArgs e) { UnitButtonPressed(sender, e); }
        private void RepositoryItemButtonEdit8_KeyDown(object sender, KeyEventArgs e) { UnitKeyDown(sender, e); }
        /// <summary>
        /// SuppressKeyPress receives the original KeyPressEventArgs and can mark the key handled.
        /// </summary>
        private void RepositoryItemButtonEdit8_KeyPress(object sender, KeyPressEventArgs e) { SuppressKeyPress(sender, e); }
        /// <summary>
        /// The quantity handler runs on each edit-value change and again when the editor is left.
        /// </summary>
        private void RepositoryItemTextEdit7_EditValueChanged(object sender, EventArgs e) { OnQuantityChanged(sender, e); }
        private void RepositoryItemTextEdit7_DoubleClick(object sender, EventArgs e) { GridUnitCellClick(sender, e); }
        private void RepositoryItemTextEdit7_Leave(object sender, EventArgs e) { OnQuantityChanged(sender, e); }
        /// <summary>
        /// Weight and unit price are reprocessed only on leaving their editors, not while typing.
        /// </summary>
        private void RepositoryItemTextEdit8_Leave(object sender, EventArgs e) { OnWeightChanged(sender, e); }
        private void RepositoryItemTextEdit9_Leave(object sender, EventArgs e) { OnUnitPriceChanged(sender, e); }
        private void RequisitionDetailGridView_CellValueChanged(object sender, EventArgs e) { HeaderEdited(sender, e); }
        /// <summary>
        /// Leaving the detail grid runs GridRowChanged.
        /// </summary>
        private void RequisitionDetailGridView_Leave(object sender, EventArgs e) { GridRowChanged(sender, e); }
        /// <summary>
        /// The click arguments are dropped; RefreshCustomers takes none.
        /// </summary>
        private void btnRefreshBuyer_Click(object sender, EventArgs e) { RefreshCustomers(); }
        private void btnRefresh_Click(object sender, EventArgs e) { LoadReportData(); }
        private void btnContinueSave_Click(object sender, EventArgs e) { arpy(sender, e); }
        private void btnSaveComment_Click(object sender, EventArgs e) { arpu(sender, e); }
        private void btnUpload_Click(object sender, EventArgs e) { OnItemTrackingClick(sender, e); }
        private void AddDynamicColumnToolStripMenuItem_Click(object sender, EventArgs e) { OnAddItemDescriptionClick(sender, e); }
        /// <summary>
        /// TabControlMain_SelectedIndexChanged runs on every click of the tab control.
        /// </summary>
        private void TabControl1_Click(object sender, EventArgs e) { TabControlMain_SelectedIndexChanged(sender, e); }
        /// <summary>
        /// Every position change of the header view runs HeaderView_PositionChanged.
        /// </summary>
        private void OnDataView3PositionChanged(object sender, EventArgs e) { HeaderView_PositionChanged(sender, e); }
        /// <summary>
        /// A double-click and a key press in the unit popup go to two separate handlers.
        /// </summary>
        private void OnPopupGridDoubleClick(object sender, EventArgs e) { UnitPopupDoubleClick(sender, e); }
        private void OnPopupViewKeyDown(object sender, KeyEventArgs e) { UnitPopupKeyDown(sender, e); }
    }
}
