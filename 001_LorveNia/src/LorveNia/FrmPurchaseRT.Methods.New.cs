// Members of FrmPurchaseRT that its pieces call and no piece holds, written from their callers.
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRT
    {
        // The serial-number grid (aazj / view aazk) under the word names the serial code uses.
        private DevExpress.XtraGrid.GridControl GridControl => aazj;
        private DevExpress.XtraGrid.Views.Grid.GridView GridView => aazk;
        private DevExpress.XtraGrid.Columns.GridColumn Item => aazl;

        /// <summary>A failed save step: later steps guarded by aana are skipped and the transaction rolled back.</summary>
        private void LogEorro(string msg)
        {
            aana = false;
            try { FrmMain.pTransaction.Rollback(); }
            catch { }
            MessageBox.Show(msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        // Short names the designer-side pieces call, joined to the word-named methods of the other pieces.
        private void abew(string msg) { LogEorro(msg); }
        private void abbn(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void ChangeState(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void abbm() { PromptSaveChanges(); }
        private void abbk() { CancelChanges(); }
        private void abbh() { DeleteRecord(); }
        private void abbi() { DeleteSerialRow(); }
        private void abbj() { DeleteExtraRow(); }
        private void abbv() { UpdateRecordCount(); }
        private void abbw(string vouNo) { LoadVoucher(vouNo); }
        private void abbx() { ClearTotals(); }
        private void abaz() { SaveRecord(); }
        private void abbb() { SaveHeader(); }
        private void abbe() { SaveDetails(); }
        private void abfd() { UpdateStock(); }
        private void abbg(string memo) { InsertDetailHistory(memo); }
        private void abbf(string reference, string account, string description) { InsertLedgerEntry(reference, account, description); }
        private void abax() { EditRecord(); }
        private void BeginEditMode() { EditRecord(); }
        private void abco(object s, KeyEventArgs e) { EditField_KeyDown(s, e); }
        private void abcm(object s, KeyPressEventArgs e) { EditField_KeyPress(s, e); }
        private void abcn(object s, KeyPressEventArgs e) { EditCombo_KeyPress(s, e); }
        private void abct(object s, MouseEventArgs e) { DatePicker_MouseDown(s, e); }
        private void abeu(object s, PaintEventArgs e) { FrmAdmSalesInvoice_PaintTab(s, e); }
        private string abde(string text) { return LookupItem(text); }
        private void abdg() { CalculateTotals(); }

        /// <summary>The unit popup's parts under the short names the designer pieces use.</summary>
        private sealed class PopParts
        {
            internal DevExpress.XtraGrid.GridControl orv;
            internal DevExpress.XtraGrid.Views.Grid.GridView ory;
            internal DevExpress.XtraGrid.Columns.GridColumn orw, orx;
        }
        private PopParts _aamp;
        private PopParts aamp => _aamp ?? (_aamp = new PopParts { orv = mscPopupContainer.gridPopup, ory = mscPopupContainer.viewPopup, orw = mscPopupContainer.colId, orx = mscPopupContainer.colName });
        /// <summary>The splash form that Load refreshes while it fills the screen and disposes at the end.</summary>
        private FrmSplash aakk = new FrmSplash();
        /// <summary>Hidden strings of one decompiled piece; like bv.axad they give an empty string.</summary>
        private static class acs { internal static string S(int id) { return bv.axad(id); } }
        private void abgj(object s, System.EventArgs e) { qtyEdit_EditValueChanged(s, e); }
        private void abgk(object s, System.EventArgs e) { gvPOD_CellValueChanged(s, e); }
        private void abgw(object s, System.EventArgs e) { quantityEdit_Leave(s, e); }
        private void abgv(object s, System.EventArgs e) { itemLookUp_Click(s, e); }
        private void abgu(object s, System.ComponentModel.CancelEventArgs e) { itemLookUp_QueryPopUp(s, e); }
        private void abgb(object s, KeyEventArgs e) { unitButtonEdit_KeyUp(s, e); }
        private void abdm() { Process(); }
        private void abfv() { designReport(); }
        private void abgh(bool enabled) { setGridEnabled(enabled); }
        private dsInventory mDataSet => aaqs;
        private void abeg(string vouNo) { InventorySerial(vouNo); }
        private void abfj(object s, System.EventArgs e) { FrmPurchaseRT_Resize(s, e); }
    }
}
