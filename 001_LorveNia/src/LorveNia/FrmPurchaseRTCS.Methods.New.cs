// Steps the toolbar handler (FrmPurchaseRTCS_LoadEvent) and the other pieces call under names no piece
// holds, joined to the pieces' members of the same work, in the order FrmPurchaseRT's handler calls its
// own (abbm, abbv, abbh, abbi, abbj, abdm, abfv).
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        /// <summary>
        /// Before the toolbar moves to another record: a pending change of the record being added or
        /// edited is saved or dropped as the user answers, as FrmPurchaseRT's PromptSaveChanges does;
        /// a change outside add and edit is dropped.
        /// </summary>
        private void StopEvent()
        {
            if (agyi && this.BindingContext[ahbq].Count != 0)
            {
                if (agya || agxz)
                {
                    ahac = agxx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    if (ahac == DialogResult.No)
                    {
                        agyi = false;
                        CancelChanges();
                    }
                    else
                    {
                        SaveRecord();
                    }
                }
                else
                {
                    CancelChanges();
                }
            }
            agyi = false;
            agyh = true;
        }

        /// <summary>The record count in the status bar after an add or a delete.</summary>
        private void GetExitText() { CheckRecordCount(); }
        // The delete choices of the toolbar's delete (agyy 0, 2, 3): the record, the serial row, the
        // cost row.
        private void DeleteBill() { DeleteRecord(); }
        private void DeleteTaxInvoice() { DeleteSerialRow(); }
        private void DeleteFixedAsset() { DeleteInventoryCsRow(); }
        /// <summary>Print (agyq set) or preview of the selected report.</summary>
        private void PrintPreviewRecord() { ShowReport(); }
        /// <summary>Opens the report designer on the selected report.</summary>
        private void CreateUserReport() { tbCreate_Click_Processing(); }
        /// <summary>A failed statement of the save, reported as ahpp reports the save's others.</summary>
        private void Catch(string message) { ahpp(message); }
        /// <summary>The totals of the lines after a rate change or a reload.</summary>
        private void SumValue() { SubTotal(); }
    }
}
