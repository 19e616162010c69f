/*
 * Each member is a one-line method that hands its call, with the same arguments or none, to
 * another member of FrmSalesOrder and returns that member's result unchanged where there is one.
 * No member keeps state of its own or depends on the order of calls, so any ordering rule comes
 * from the member it forwards to.
 */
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
        /// <summary>
        /// FrmSalesOrder_Closing stores the form and grid layouts, may ask whether to save pending
        /// changes, and then disposes the form, so cancelling e here does not keep it open.
        /// </summary>
        private void Form_Closing(object sender, CancelEventArgs e) { FrmSalesOrder_Closing(sender, e); }
        private void tbSubTotal_KeyPress(object sender, KeyPressEventArgs e) { TextBoxRemark_KeyPress(sender, e); }
        /// <summary>
        /// The looked-up string is returned as received; the Run wrappers below return their
        /// callee's bool the same way.
        /// </summary>
        private string RunLookupCode(string code) { return LookupCode(code); }
        private void cboInvAna5_SelectedIndexChanged(object sender, EventArgs e) { ComboBoxCurrency_SelectedIndexChanged(sender, e); }
        private bool RunIsHasProductCodeEmpty() { return IsHasProductCodeEmpty(); }
        private void DetailOk_Click(object sender, EventArgs e) { OnDetailOkClick(sender, e); }
        private void DetailPosition_Changed(object sender, EventArgs e) { OnDetailPositionChanged(sender, e); }
        private bool RunValidateDetailQuantities() { return ValidateDetailQuantities(); }
        private void LastNumber_Click(object sender, EventArgs e) { OnLastNumberClick(sender, e); }
        private void MissingNumber_Click(object sender, EventArgs e) { OnMissingNumberClick(sender, e); }
        private void Form_ResizeEnd(object sender, EventArgs e) { OnFormResizeEnd(sender, e); }
        private void Form_Shown(object sender, EventArgs e) { OnFormShown(sender, e); }
        /// <summary>
        /// FrmSalesOrder_Load attaches this handler to SizeChanged only after loading. When the
        /// main form is maximized, Load also calls it once directly.
        /// </summary>
        private void Form_SizeOrMove(object sender, EventArgs e) { OnFormSizeChanged(sender, e); }
        private void tbForeignRate_Enter(object sender, EventArgs e) { OnValueEnter(sender, e); }
        private void tbForeignRate_Leave(object sender, EventArgs e) { OnValueLeave(sender, e); }
        private void btnTax_Click(object sender, EventArgs e) { DataGrid_Click(sender, e); }
        private void Edtcode_DoubleClick(object sender, EventArgs e) { DataGridMenu_Click(sender, e); }
        private void Edtshort_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { DataGridMenU_KeyUp(sender, e); }
        /// <summary>
        /// tab_switch calls this only when the inventory view yvx is empty, so the inventory is
        /// fetched on the first visit to tab 2.
        /// </summary>
        private void zip() { GetInventoy(); }
        /// <summary>
        /// The sender and event arguments are dropped, because DisplayData takes none.
        /// </summary>
        private void btnNewBuyer_Click(object sender, EventArgs e) { DisplayData(); }
        private void tbSubTotal_Validated(object sender, System.EventArgs e) { txtTotalSumAmount_TextChanged(sender, e); }
        private void tbTaxRegNo_Validated(object sender, System.EventArgs e) { txtInputGrid_TextChanged(sender, e); }
        private void viewPopup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { FillDataUM(sender, e); }
        private void gridPopup_DoubleClick(object sender, System.EventArgs e) { CellDblclicked(sender, e); }
        /// <summary>
        /// Load, ReloadTableData and DelRow pass false when no order is left. Load passes true once
        /// orders exist, before the current order's lines are loaded.
        /// </summary>
        private void RunEnableMiniStockGrid(bool enabled) { EnableMiniStockGrid(enabled); }
        private void gridLookUpEdit1_EditValueChanged(object sender, EventArgs e) { txtItemID_EditValueChanged(sender, e); }
        private void gridLookUpEdit1_Enter(object sender, EventArgs e) { txtItemID_GotFocus(sender, e); }
        private void gridLookUpEdit1_Validating(object sender, CancelEventArgs e) { txtItemID_Validating(sender, e); }
        private void gridLookUpEdit1_CloseUp(object sender, CloseUpEventArgs e) { txtItemID_CloseUp(sender, e); }
        private void gridLookUpEdit1_Popup(object sender, EventArgs e) { txtItemID_Popup(sender, e); }
        private void gridLookUpEdit1_ProcessNewValue(object sender, ProcessNewValueEventArgs e) { txtItemID_ProcessNewValue(sender, e); }
        private void gridLookUpEdit1_QueryPopUp(object sender, CancelEventArgs e) { txtItemID_QueryPopUp(sender, e); }
        private void gridLookUpEdit1_DoubleClick(object sender, EventArgs e) { txtAmount_TextChanged(sender, e); }
        private void btnSearchRange2_Click(object sender, EventArgs e) { btnRefreshDeliveryDate_Click(sender, e); }
        private void btnSearchRange_Click(object sender, EventArgs e) { btnRefresh_Click(sender, e); }
        private void gridControl1_DoubleClick(object sender, System.EventArgs e) { popupGrid_DoubleClick(sender, e); }
        private bool RunMenuItemSave() { return menuItemSave(); }
        private void btnRandomBuyer_Click(object sender, EventArgs e) { hidePanel(sender, e); }
        private void dtpEnd_ValueChanged(object sender, System.EventArgs e) { dateTimePicker1_ValueChanged(sender, e); }
        private void dtpStart_ValueChanged(object sender, System.EventArgs e) { dtpfrom_ValueChanged(sender, e); }
        private void dteStrat_ValueChanged(object sender, System.EventArgs e) { dateTimePicker2_ValueChanged(sender, e); }
        private void dteEnd_ValueChanged(object sender, System.EventArgs e) { dateTimePicker4_ValueChanged(sender, e); }
        private void OnGridMouseUp(object sender, MouseEventArgs e) { grid_MouseUp(sender, e); }
        private void OnGridMouseMove(object sender, MouseEventArgs e) { grid_MouseMove(sender, e); }
        private void SetEditMode() { EditRecord(); }
        private void SalesBottomSum() { SumTotal(); }
        /// <summary>
        /// The mode reaches yqe.RefreshColor together with the "[so_id]" key, through
        /// RefreshToolbar.
        /// </summary>
        private void EnableBtn(LorveNiaEnum.RefreshToolbarText toolbarText) { RefreshToolbar(toolbarText); }
        /// <summary>
        /// FrmSalesOrder_ActivatedOrEntered runs this first on every activation. Its later check of
        /// yqw depends on Display having run.
        /// </summary>
        private void FrmSalesOrder_Activated(object sender, System.EventArgs e) { Display(sender, e); }
        private void Form_Load(object sender, EventArgs e) { FrmSalesOrder_Load(sender, e); }
        /// <summary>
        /// Activated and Enter both come here, so the pending resize flag zef and the tab control's
        /// visibility are checked each time the form regains focus.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e) { FrmSalesOrder_ActivatedOrEntered(sender, e); }
        /// <summary>
        /// tab_switch also calls TakeOrderStatus directly after every tab change, so the order
        /// status is refreshed from both paths.
        /// </summary>
        private void RefreshDisplay() { TakeOrderStatus(); }
    }
}
