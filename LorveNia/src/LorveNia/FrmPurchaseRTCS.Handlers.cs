// The handlers that the designer (FrmPurchaseRTCS.Controls.Designer.cs) wires to the line grids' editors, joined to the
// pieces' handlers of the same work (.ItemDetail holds them unwired).
using System;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        // A text, list, date or button cell of the line grids: outside add and edit its change begins
        // the edit and marks the document changed.
        private void RepositoryItem_EditValueChanged(object sender, EventArgs e) { Control_Changed(sender, e); }
        // A number cell's change also sets pbCellChanged, which the cell's Leave handler below acts on.
        private void RepositoryNumber_EditValueChanged(object sender, EventArgs e) { gdvItemDetail_CellValueChanging(sender, e); }
        // A double click on a line shows its item on the inventory tab.
        private void RepositoryItem_DoubleClick(object sender, EventArgs e) { ShowInventoryItem_Click(sender, e); }
        // The lot/serial button of a line.
        private void repoDetailButton_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) { btnTXLotSR_Click(sender, e); }

        // The number cells' Leave handlers, in the column order of the designer: the first line grid's
        // quantity, shown quantity, cost, discount percent, discount amount and VAT; the second grid
        // (even count) shares the discount percent, discount amount and VAT fields of the first.
        private void repoDetailText03_Leave(object sender, EventArgs e) { Qty_Changed(sender, e); }
        private void repoDetailText04_Leave(object sender, EventArgs e) { QtyShow_Changed(sender, e); }
        private void repoDetailText05_Leave(object sender, EventArgs e) { Cost_Changed(sender, e); }
        private void repoDetailText06_Leave(object sender, EventArgs e) { DiscountPercent_Changed(sender, e); }
        private void repoDetailText07_Leave(object sender, EventArgs e) { DiscountAmount_Changed(sender, e); }
        private void repoDetailText08_Leave(object sender, EventArgs e) { Vat_Changed(sender, e); }
        private void repoDetail2Text01_Leave(object sender, EventArgs e) { DiscountPercentEvenCount_Changed(sender, e); }
        private void repoDetail2Text02_Leave(object sender, EventArgs e) { DiscountAmountEvenCount_Changed(sender, e); }
        private void repoDetail2Text03_Leave(object sender, EventArgs e) { VatEvenCount_Changed(sender, e); }

        // The vendor list: its change begins the edit and copies the vendor's header fields; closing it
        // moves on to the next field.
        private void lookUpVendor_EditValueChanged(object sender, EventArgs e) { SourceEdit_EditValueChanged(sender, e); }
        private void lookUpVendor_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) { SourceEdit_Closed(sender, e); }

        // The header's controls, joined to the pieces' handlers: the amount and number boxes are formatted; the
        // rate box's keys and validation, the rate of the lines, the address source, the tax list, the
        // address/description switch and the cost grid's close.
        private void Amount_TextChanged(object sender, EventArgs e) { DoubleFormat_Leave(sender, e); }
        private void Number_TextChanged(object sender, EventArgs e) { IntegerFormat_Leave(sender, e); }
        private void txtTaxRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { tbCurrencyRate_KeyPress(sender, e); }
        private void txtTaxRate_Validated(object sender, EventArgs e) { tbCurrencyRate_Validated(sender, e); }
        private void txtInfo06_Enter(object sender, EventArgs e) { ExchangeRate_Enter(sender, e); }
        private void txtInfo06_Leave(object sender, EventArgs e) { ExchangeRate_Leave(sender, e); }
        private void cboAddressSelect_SelectedIndexChanged(object sender, EventArgs e) { FrmPurchaseRTCS_AfterFind(sender, e); }
        private void cboTax_SelectedIndexChanged(object sender, EventArgs e) { ApplyCurrencyChoice(sender, e); }
        private void btnVendorInfo_Click(object sender, EventArgs e) { ToggleVendorInfo(sender, e); }
        private void btnCSClose_Click(object sender, EventArgs e) { CloseCsPanel(sender, e); }
        // The serial grid's editor and panel (gridView2_CloseEditor, GridView_ShowingEditor,
        // DetailQty_Validated, ControllerPanel_Show).
        private void repoSerialLookUp_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) { gridViewS_EditFormClosed(sender, e); }
        private void repoSerialLookUp_Enter(object sender, EventArgs e) { gridViewS_FormEditorClosing(sender, e); }
        private void repoSerialLookUp_Leave(object sender, EventArgs e) { gridViewS_MouseUp(sender, e); }
        private void btnSerialClose_Click(object sender, EventArgs e) { ControlPanel(); }
        // The void check box shows the print warning (cbTaxOnTotal_Leave); the tabs' click runs the tab step.
        private void chkVoid_CheckedChanged(object sender, EventArgs e) { cbTaxOnTotal_Leave(sender, e); }
        private void tabControl_Click(object sender, EventArgs e) { tabMain_SelectedIndexChanged(sender, e); }
        // The list's menu items, the serial button (which opens the serial panel of the line), the quantity cell's
        // double click (the line's serial or lot detail) and the serial list's change.
        private void toolStripMenuItem1_Click(object sender, EventArgs e) { tbSaveAS_Click(sender, e); }
        private void toolStripMenuItem2_Click(object sender, EventArgs e) { tbSearch_Click(sender, e); }
        private void btnSerialAction_Click(object sender, EventArgs e) { ShowSerialDetail(); }
        private void repoDetailText03_DoubleClick(object sender, EventArgs e) { ShowLineDetail(sender, e); }
        private void repoSerialLookUp_EditValueChanged(object sender, EventArgs e) { gdvItemDetail_CellValueChanging(sender, e); }
        // The reference box: a key begins the edit as the header's other text boxes do.
        private void txtReference_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { TextBox_KeyPress(sender, e); }
        // The constructor's wiring: a move of the returns list (viewGroup) loads the return; the unit list's keys and
        // double click take the focused unit as the unit picker's do.
        private void M_OnChangeEx(object sender, EventArgs e) { cbInvoices_Changed(sender, e); }
        private void grdForum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { gridView1_KeyDown(sender, e); }
        private void grdForum_DoubleClick(object sender, EventArgs e) { button1_Click(sender, e); }
        // The buttons beside the reference box and the vendor list: the reference box gets a new number
        // (btnGetNewNumber_Click); the lines of the current document are loaded (tbRefresh_Click).
        private void btnReference_Click(object sender, EventArgs e) { btnGetNewNumber_Click(sender, e); }
        private void btnVendorFind_Click(object sender, EventArgs e) { tbRefresh_Click(sender, e); }
    }
}
