// The bill steps of the save (FrmPurchaseRTCS.Save.cs's ahdn branch) and of the save as (.Toolbar's
// SaveData_Processing) under the names they are called by, joined to the pieces' steps of the same work.
using System;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        /// <summary>
        /// The bill number of a bill document (ahdn): a new bill (ahes) must not be on file yet under
        /// CheckExisting's kinds 2 and 7, a bill already on file must be there.
        /// </summary>
        private bool CheckNumberBill()
        {
            bool onFile = agxx.CheckExisting(2, txtReference.Text) || agxx.CheckExisting(7, txtReference.Text);
            if (onFile != ahes.Checked)
            {
                return true;
            }
            agxx.SendMessageBox(ahes.Checked ? LorveNiaEnum.ErrorMessage.Existing_Reference_Voucher_No
                                             : LorveNiaEnum.ErrorMessage.No_Reference_Voucher_no);
            txtReference.Focus();
            return false;
        }

        /// <summary>The bill's stock rows, one per line (SaveInventoryTransactions), under the bill
        /// number, the document number, the voucher and the reference the save passes.</summary>
        private void InsertTransactionBillAccountSet(string transType, string tableNumber, string voucherNo, string reference)
        {
            SaveInventoryTransactions(transType, tableNumber, voucherNo, reference);
        }

        /// <summary>For a bill on file, the lines are posted as InsertTransactionBill posts a new
        /// bill's, without the balances (InsertGLControlPosting).</summary>
        private void CreateTransactionBillRecord() { InsertGLControlPosting(); }

        /// <summary>The bill's ledger lines (PostLedgerLines) after its journal, when the accounts are updated.</summary>
        private void UpdateAccountBill() { PostLedgerLines(); }

        /// <summary>The cost rows (the toolbar's DeleteFixedAsset deletes one) come off the stock
        /// balances of their item, location and lot (PostInventory).</summary>
        private void UpdateFixedAsset() { PostInventory(); }

        /// <summary>
        /// A bill already on file keeps the voucher it was made under: the steps after this one write
        /// agzk with its rows. A failure stops the save as the save's other steps do (RollbackWithMessage).
        /// </summary>
        private void ReadPOBill()
        {
            try
            {
                agzk = dvPurchase[this.BindingContext[dvPurchase].Position][StringTable.Get(93552)].ToString().Trim();
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }
        }

        /// <summary>
        /// The new bill's number becomes the last number of its book for the document type, as the
        /// save keeps the bill counter (SaveLastNumberDep) when it checks the number.
        /// </summary>
        private void UpdateAssetDocumentNo(string documentNo, string book, string docType, bool saveLast)
        {
            if (saveLast && !string.IsNullOrEmpty(documentNo))
            {
                agxx.SaveLastNumberDep(book, docType, documentNo);
            }
        }

        /// <summary>
        /// The numbering of the department (or, without department numbers, of the location) for the
        /// document type moves past the new bill's number, as SaveData_Processing saves its numbers.
        /// </summary>
        private void GetUpdateAssetDocumentNoEntry(string documentNo, string docType)
        {
            if (string.IsNullOrEmpty(documentNo))
            {
                return;
            }
            agxx.SaveLastNumberDep(FrmMain.pbDepartmentNo ? FrmMain.pszDepartmentNo : FrmMain.pszLocation, docType, documentNo);
        }

        /// <summary>
        /// A document made by the save as: its lines, which AddSelect put under its number, are
        /// written (InsertDetail, with the voucher agzk) and their stock rows follow under the number
        /// and the voucher passed; such a document has no bill number.
        /// </summary>
        private void PostPurchase(string documentNo, string voucherNo)
        {
            InsertDetail();
            if (saveSucceeded)
            {
                SaveInventoryTransactions("", documentNo, voucherNo, "");
            }
        }

        /// <summary>After a save, the saved document is selected again in the number list, so the
        /// screen and its print and preview show it as it was written.</summary>
        private void RefreshPrintPreview(string documentNo)
        {
            cboPurchaseNo.SelectedIndex = cboPurchaseNo.FindStringExact(documentNo);
        }
    }
}
