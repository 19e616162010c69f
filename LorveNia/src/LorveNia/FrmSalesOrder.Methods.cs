namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    // Names that the designer (zej) wires or one file of FrmSalesOrder calls for a method that another
    // file holds under another name: each passes the call on to the member that does the work.
    public partial class FrmSalesOrder
    {
        private void gcInventory_DoubleClick(object sender, EventArgs e) { OpenLotNumbers(sender, e); }
        private void Form_BackColorChanged(object sender, System.EventArgs e) { ToolBar_ButtonClick(sender, e); }
        private void RunEditRecord() { EditRecord(); }
        private void RunMarkEdited() { MarkEdited(); }
        private void RunSaveEdit() { SaveEdit(); }
        private void RunReloadTableData() { ReloadTableData(); }
        private void RunCancelForPrint() { CancelForPrint(); }
        private void RunDisableSave() { DisableSave(); }
        private void RunDelRow() { DelRow(); }
        private void RunDelRowSerial() { DelRowSerial(); }
        private void RunRestoreForError() { RestoreForError(); }
        private void RunRefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText) { RefreshToolbar(toolbarText); }
        private void Form_Closing(object sender, CancelEventArgs e) { FrmSalesOrder_Closing(sender, e); }
        private void OnGridViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { gridView_PopupMenuShowing(sender, e); }
        private void OnVEDDPopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { VE_dD_PopupMenuShowing(sender, e); }
        private void OnTabSwitch(object sender, EventArgs e) { tab_switch(sender, e); }
        private void RunTakeOrderStatus() { TakeOrderStatus(); }
        private void RunPopulateRecord(string strRecno) { PopulateRecord(strRecno); }
        private void RunClearScrn() { ClearScrn(); }
        private void RunShowDebtorInfo() { ShowDebtorInfo(); }
        private void RunRSalesCopyData() { rSalesCopyData(); }
        private void OnTextBoxDetailGotFocus(object sender, EventArgs e) { TextBoxDetail_GotFocus(sender, e); }
        private void OnTextBoxHeaderKeyPress(object sender, KeyPressEventArgs e) { TextBoxHeader_KeyPress(sender, e); }
        private void OnSelectionControlKeyDown(object sender, KeyEventArgs e) { SelectionControl_KeyDown(sender, e); }
        private void OnSelectionControlMouseDown(object sender, MouseEventArgs e) { SelectionControl_MouseDown(sender, e); }
        private void OnDateControlKeyDown(object sender, KeyEventArgs e) { DateControl_KeyDown(sender, e); }
        private void OnDateControlValueChanged(object sender, EventArgs e) { DateControl_ValueChanged(sender, e); }
        private void OnDateControlMouseDown(object sender, MouseEventArgs e) { DateControl_MouseDown(sender, e); }
        private void OnListControlKeyDown(object sender, KeyEventArgs e) { ListControl_KeyDown(sender, e); }
        private void OnTextBoxNumGotFocus(object sender, System.EventArgs e) { TextBoxNum_GotFocus(sender, e); }
        private void OnTextBoxNumLostFocus(object sender, System.EventArgs e) { TextBoxNum_LostFocus(sender, e); }
        private void OnTxtBoxDetailRateLostFocus(object sender, EventArgs e) { TxtBox_DetailRate_LostFocus(sender, e); }
        private void tbSubTotal_KeyPress(object sender, KeyPressEventArgs e) { TextBoxRemark_KeyPress(sender, e); }
        private void OnTextBoxFieldKeyPress(object sender, KeyPressEventArgs e) { TextBoxField_KeyPress(sender, e); }
        private void OnTextBoxFieldKeyDown(object sender, KeyEventArgs e) { TextBoxField_KeyDown(sender, e); }
        private void OnTextBoxRateLeave(object sender, EventArgs e) { TextBoxRate_Leave(sender, e); }
        private void OnTextBoxRateKeyPress(object sender, KeyPressEventArgs e) { TextBoxRate_KeyPress(sender, e); }
        private void OnCheckBoxKeyPress(object sender, KeyPressEventArgs e) { CheckBox_KeyPress(sender, e); }
        private void OnCheckBoxMouseDown(object sender, MouseEventArgs e) { CheckBox_MouseDown(sender, e); }
        private void OnCheckBoxCheckedChanged(object sender, EventArgs e) { CheckBox_CheckedChanged(sender, e); }
        private void OnCheckBoxEnter(object sender, EventArgs e) { CheckBox_Enter(sender, e); }
        private void OnCheckBoxLeave(object sender, EventArgs e) { CheckBox_Leave(sender, e); }
        private string RunLookupCode(string code) { return LookupCode(code); }
        private void RunSumTotal() { SumTotal(); }
        private void RunSetTotalAmount() { SetTotalAmount(); }
        private void RunInsertProduct(string code) { insertProduct(code); }
        private void OnDteDateFrValueChanged(object sender, System.EventArgs e) { dteDateFr_ValueChanged(sender, e); }
        private void RunCreateNewReport() { CreateNewReport(); }
        private void RunFillReportData(bool includePicture) { FillReportData(includePicture); }
        private void OnLookUpEditCodeEditValueChanged(object sender, EventArgs e) { LookUpEditCode_EditValueChanged(sender, e); }
        private void OnLookUpEditCodeClosed(object sender, ClosedEventArgs e) { LookUpEditCode_Closed(sender, e); }
        private void RunSetExchangeRate(string sCurrency) { SetExchangeRate(sCurrency); }
        private void cboInvAna5_SelectedIndexChanged(object sender, EventArgs e) { ComboBoxCurrency_SelectedIndexChanged(sender, e); }
        private void OnComboBoxLocCurrencySelectedIndexChanged(object sender, EventArgs e) { ComboBoxLocCurrency_SelectedIndexChanged(sender, e); }
        private void OnComboBoxLocCurrencyDropDown(object sender, EventArgs e) { ComboBoxLocCurrency_DropDown(sender, e); }
        private void RunFormatDiscountTextBoxes() { FormatDiscountTextBoxes(); }
        private bool RunIsHasProductCodeEmpty() { return IsHasProductCodeEmpty(); }
        private void OnTabControlPaint(object sender, PaintEventArgs e) { TabControl_Paint(sender, e); }
        private void OnPeripheralInfoChanged(object sender, EventArgs e) { PeripheralInfo_Changed(sender, e); }
        private void RunRollbackWithMessage(string sMessage) { RollbackWithMessage(sMessage); }
        private void RunLoadInventoryCS(string sDocNo) { LoadInventoryCS(sDocNo); }
        private void RunShowInventoryCS() { ShowInventoryCS(); }
        private void DetailOk_Click(object sender, EventArgs e) { OnDetailOkClick(sender, e); }
        private void DetailPosition_Changed(object sender, EventArgs e) { OnDetailPositionChanged(sender, e); }
        private bool RunValidateDetailQuantities() { return ValidateDetailQuantities(); }
        private void RunSaveDetailRows() { SaveDetailRows(); }
        private void LastNumber_Click(object sender, EventArgs e) { OnLastNumberClick(sender, e); }
        private void MissingNumber_Click(object sender, EventArgs e) { OnMissingNumberClick(sender, e); }
        private void Form_ResizeEnd(object sender, EventArgs e) { OnFormResizeEnd(sender, e); }
        private void Form_Shown(object sender, EventArgs e) { OnFormShown(sender, e); }
        private void Form_SizeOrMove(object sender, EventArgs e) { OnFormSizeChanged(sender, e); }
        private void tbForeignRate_Enter(object sender, EventArgs e) { OnValueEnter(sender, e); }
        private void tbForeignRate_Leave(object sender, EventArgs e) { OnValueLeave(sender, e); }
        private double RunCalculateBenefit(string productId, string locationId, double quantity) { return CalculateBenefit(productId, locationId, quantity); }
        private void RunSaveRecurring() { SaveRecurring(); }
        private void RunLoadRecurring() { LoadRecurring(); }
        private void RunClearRowItemName(string PrefixID) { ClearRowItemName(PrefixID); }
        private void RunPrintBill() { printBill(); }
        private void btnTax_Click(object sender, EventArgs e) { DataGrid_Click(sender, e); }
        private void Edtcode_DoubleClick(object sender, EventArgs e) { DataGridMenu_Click(sender, e); }
        private void Edtshort_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { DataGridMenU_KeyUp(sender, e); }
        private void zip() { GetInventoy(); }
        private void OnComboRunningChange(object sender, System.EventArgs e) { ComboRunning_Change(sender, e); }
        private void btnNewBuyer_Click(object sender, EventArgs e) { DisplayData(); }
        private void tbSubTotal_Validated(object sender, System.EventArgs e) { txtTotalSumAmount_TextChanged(sender, e); }
        private void tbTaxRegNo_Validated(object sender, System.EventArgs e) { txtInputGrid_TextChanged(sender, e); }
        private void OnOpenCalculator(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { OpenCalculator(sender, e); }
        private void OnDateYearKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { DateYear_KeyDown(sender, e); }
        private void OnDateYearKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { DateYear_KeyPress(sender, e); }
        private void viewPopup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { FillDataUM(sender, e); }
        private void gridPopup_DoubleClick(object sender, System.EventArgs e) { CellDblclicked(sender, e); }
        private void RunEnableMiniStockGrid(bool enabled) { EnableMiniStockGrid(enabled); }
        private void OnGridViewCustomDrawCell(object sender, RowCellCustomDrawEventArgs e) { gridView_CustomDrawCell(sender, e); }
        private void OnDetailValueChanged(object sender, System.EventArgs e) { DetailValue_Changed(sender, e); }
        private void OnCalculateValueChanged(object sender, System.EventArgs e) { CalculateValue_Changed(sender, e); }
        private void OnTabSalesEnter(object sender, System.EventArgs e) { TabSales_Enter(sender, e); }
        private void OnCheckLastRow(object sender, EventArgs e) { CheckLastRow(sender, e); }
        private void RunAddItemDescriptionLines() { AddItemDescriptionLines(); }
        private void gridLookUpEdit1_EditValueChanged(object sender, EventArgs e) { txtItemID_EditValueChanged(sender, e); }
        private void gridLookUpEdit1_Enter(object sender, EventArgs e) { txtItemID_GotFocus(sender, e); }
        private void gridLookUpEdit1_Validating(object sender, CancelEventArgs e) { txtItemID_Validating(sender, e); }
        private void gridLookUpEdit1_CloseUp(object sender, CloseUpEventArgs e) { txtItemID_CloseUp(sender, e); }
        private void gridLookUpEdit1_Popup(object sender, EventArgs e) { txtItemID_Popup(sender, e); }
        private void gridLookUpEdit1_ProcessNewValue(object sender, ProcessNewValueEventArgs e) { txtItemID_ProcessNewValue(sender, e); }
        private void gridLookUpEdit1_QueryPopUp(object sender, CancelEventArgs e) { txtItemID_QueryPopUp(sender, e); }
        private void gridLookUpEdit1_DoubleClick(object sender, EventArgs e) { txtAmount_TextChanged(sender, e); }
        private void OnTxtQuantityEditValueChanged(object sender, EventArgs e) { txtQuantity_EditValueChanged(sender, e); }
        private void OnTxtCurrentBaseQuantityEditValueChanged(object sender, EventArgs e) { txtCurrentBaseQuantity_EditValueChanged(sender, e); }
        private void OnTxtUnitPriceEditValueChanged(object sender, EventArgs e) { txtUnitPrice_EditValueChanged(sender, e); }
        private void OnTxtDiscPercentEditValueChanged(object sender, EventArgs e) { txtDiscPercent_EditValueChanged(sender, e); }
        private void OnTxtDetailDiscPercentEditValueChanged(object sender, EventArgs e) { txtDetailDiscPercent_EditValueChanged(sender, e); }
        private void OnTxtDiscAmtEditValueChanged(object sender, EventArgs e) { txtDiscAmt_EditValueChanged(sender, e); }
        private void OnTxtDetailDiscAmtEditValueChanged(object sender, EventArgs e) { txtDetailDiscAmt_EditValueChanged(sender, e); }
        private void OnTxtTaxEditValueChanged(object sender, EventArgs e) { txtTax_EditValueChanged(sender, e); }
        private void OnTxtDetailTaxEditValueChanged(object sender, EventArgs e) { txtDetailTax_EditValueChanged(sender, e); }
        private void OnBtnViewItemClick(object sender, EventArgs e) { btnViewItem_Click(sender, e); }
        private void btnSearchRange2_Click(object sender, EventArgs e) { btnRefreshDeliveryDate_Click(sender, e); }
        private void RunSaveDeliveryDates() { SaveDeliveryDates(); }
        private void OnGrdDeliveryDateEditValueChanged(object sender, EventArgs e) { grdDeliveryDate_EditValueChanged(sender, e); }
        private void OnGrdDeliveryDateKeyPress(object sender, KeyPressEventArgs e) { grdDeliveryDate_KeyPress(sender, e); }
        private void OnEventOpenLinkToOrderH(object sender, EventArgs e) { EventOpenLinkToOrderH(sender, e); }
        private void OnEventOpenLinkToOrderO(object sender, EventArgs e) { EventOpenLinkToOrderO(sender, e); }
        private void btnSearchRange_Click(object sender, EventArgs e) { btnRefresh_Click(sender, e); }
        private void RunDofetch() { dofetch(); }
        private void OnFrmToolScreenResize(object sender, EventArgs e) { FrmToolScreen_Resize(sender, e); }
        private void OnTabSalesOrderSelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) { tabSalesOrder_SelectedPageChanged(sender, e); }
        private void OnBtnSearchClick(object sender, System.EventArgs e) { btnSearch_Click(sender, e); }
        private void OnPopupGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { popupGrid_KeyDown(sender, e); }
        private void gridControl1_DoubleClick(object sender, System.EventArgs e) { popupGrid_DoubleClick(sender, e); }
        private void OnGridView1KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { gridView1_KeyDown(sender, e); }
        private void OnGridView1KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { gridView1_KeyPress(sender, e); }
        private bool RunMenuItemSave() { return menuItemSave(); }
        private void OnSearchControl1Validating(object sender, System.ComponentModel.CancelEventArgs e) { searchControl1_Validating(sender, e); }
        private void btnRandomBuyer_Click(object sender, EventArgs e) { hidePanel(sender, e); }
        private void OnGlookUpEdit1EditValueChanged(object sender, System.EventArgs e) { glookUpEdit1_EditValueChanged(sender, e); }
        private void dtpEnd_ValueChanged(object sender, System.EventArgs e) { dateTimePicker1_ValueChanged(sender, e); }
        private void dtpStart_ValueChanged(object sender, System.EventArgs e) { dtpfrom_ValueChanged(sender, e); }
        private void dteStrat_ValueChanged(object sender, System.EventArgs e) { dateTimePicker2_ValueChanged(sender, e); }
        private void dteEnd_ValueChanged(object sender, System.EventArgs e) { dateTimePicker4_ValueChanged(sender, e); }
        private void OnGridControl1DragDrop(object sender, System.Windows.Forms.DragEventArgs e) { gridControl1_DragDrop(sender, e); }
        private void OnGridControl1DragOver(object sender, System.Windows.Forms.DragEventArgs e) { gridControl1_DragOver(sender, e); }
        private void OnGridMouseUp(object sender, MouseEventArgs e) { grid_MouseUp(sender, e); }
        private void OnGridMouseMove(object sender, MouseEventArgs e) { grid_MouseMove(sender, e); }
        private void OnMenuItemInsertClick(object sender, EventArgs e) { menuItemInsert_Click(sender, e); }
        private void OnShowAddItemToSearchMenu(object sender, EventArgs e) { showAddItemToSearchMenu(sender, e); }
        private void OnMenuItemChangeNumberClick(object sender, EventArgs e) { menuItemChangeNumber_Click(sender, e); }
        private void SetEditMode() { EditRecord(); }
        private void SalesBottomSum() { SumTotal(); }
        private void EnableBtn(LorveNiaEnum.RefreshToolbarText toolbarText) { RefreshToolbar(toolbarText); }
        private void FrmSalesOrder_Activated(object sender, System.EventArgs e) { Display(sender, e); }
        private void RunLoadLastReport() { loadLastReport(); }
        private void RunFormResize(object sender, EventArgs e) { OnFormResize(sender, e); }
        private void RunShowTabControl() { ShowTabControl(); }
        private void RunSaveRestoreLayout(bool bSave) { SaveRestoreLayout(bSave); }
        private void Form_Load(object sender, EventArgs e) { FrmSalesOrder_Load(sender, e); }
        private void Form_Activated(object sender, EventArgs e) { FrmSalesOrder_ActivatedOrEntered(sender, e); }
        private void RunDoInventory(bool bIsSclassAdd) { DoInventory(bIsSclassAdd); }
        private void RefreshDisplay() { TakeOrderStatus(); }
    }
}
