// The handlers that the designer (FrmPurchaseRTCS.2.cs) wires to the line grids' editors, joined to the
// pieces' handlers of the same work (piece 12 holds them unwired).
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
    }
}
