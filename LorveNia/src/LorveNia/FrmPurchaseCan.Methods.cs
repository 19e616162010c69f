// Methods of FrmPurchaseCan that its pieces call.
using System;
using System.Data;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmPurchaseCan
    {
        private void Style(RefreshToolbarText t) { this.RefreshToolbar(t); }
        private void Refreshtoolbar(RefreshToolbarText t) { this.RefreshToolbar(t); }
        private void SetRefreshLevel(RefreshToolbarText t) { this.RefreshToolbar(t); }

        // The lookups show the Description of their MiscTable/AccTable lists and give back the Code.
        private void InitLookUps()
        {
            foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit r in new[] { npd, npq, npy, nqa, nqm, nqo, nqq })
            {
                r.DisplayMember = "Description";
                r.ValueMember = "Code";
            }
        }

        // The main panel comes to the front with the toolbar as the last state left it.
        private void Me()
        {
            this.ShowMainPanel();
        }

        // The size step the Load hooks.
        private void Form5_SizeChanged(object sender, EventArgs e) { this.FrmPurchaseCan_MaximumSizeChanged(sender, e); }

        private void ShowRecords(object sender, EventArgs e)
        {
            this.LoadPurchaseOrder(this.txtDocumentNo.Text);
            if (this.dvPurchaseDetail.Count > 0)
            {
                this.Confirm();
            }
        }

        private void MessageCommitTransection(string message)
        {
            this.Rollback_Transaction(message);
        }

        private void RollbackTransaction(string message)
        {
            this.IsSavingToSP = false;
            this.Rollback_Transaction(message);
        }

        private void DisposeForm()
        {
            this.Close();
        }

        private void NullTransaction1()
        {
            this.RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            this.pan_pur_can.BringToFront();
        }

        private void NullTransaction2()
        {
            this.RefreshToolbar(RefreshToolbarText.DisableAll);
            this.pan_pur_can.BringToFront();
        }

        private void LoadReceiptDetail(string receiptId)
        {
            this.Refreshs();
            this.dvProducts.RowFilter = "receiptid = '" + receiptId.Replace("'", "''") + "'";
        }
    }
}
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    // The load and save steps that the pieces call under other names.
    public partial class FrmPurchaseCan
    {
        private void BeginUpdate() { Cursor.Current = Cursors.WaitCursor; }
        private void ClearLocks() { this.aCANItemsView.RowFilter = ""; this.itemSearchView.RowFilter = ""; }
        private void Confirm_Update() { this.IsConfirming = false; }
        // The toolbar's Restore and the save's end clear the form; the toolbar's Delete removes a serial line or a
        // stock line.
        private void MovingNext_First() { this.ClearForm(); }
        // Stock-out by serial, and its reversal.
        private void Insert_tSales_OrderItems() { this.UpdateDataOut(); }
        // The save's accounting step (run when FrmMain.pbIsUpdateAC), on the new path and on the edit
        // path: .Ledger's ledger reversal, over the document's orders and over the one document.
        private void Update_Invoice() { this.SaveLedger(); }
        private void Update_Invoice2() { this.SaveLedger1(); }
        // The stock card of the document (the InventoryCS rows ListInventory loads into dvInventoryCS) is stamped by .Ledger's
        // UpdateSerialNo; FormUpdate has already moved the stock itself (UpdateStockOut) before this step.
        private void Update_stock_Card() { this.UpdateSerialNo(); }
        // The supplier's balance by the document amount (three balances, the period's column, by voucher id).
        private void UpdateInventory(double amount, string account) { this.UpdateTransactionAmount(amount, account); }
        private void UpdateInventoryEdit() { this.UpdateDataOut_Back(); }
        private void UpdateTable_aiv_invoice() { this.UpdateCancelTransaction(); }
        private void UpdateTable_aiv_invoice2() { this.UpdatePurchaseOrderMain(); }
        private void Update_tSales_Order_Series() { this.UpdateCoreLcation(); }
        private void UpdateTemp() { this.DeletePOSub(); }
        private void UpdateTempItems() { this.UpdateRetunedQty(); }
        // .Cancel's stock steps are .Stock's and .Ledger's under their word names (same parameter lists): the new
        // path's FirstCostDiff and lot Stock fill OdbcCommand12's list that InitializeCommands gives for every type but
        // 2, the edit path's Stock the one it gives for type 2; UpdatePO reads OdbcCommand13 by item
        // and location, as UpdateStockOut passes them.
        private void UpdateStockCard(double quantity, double altQuantity, double price, string itemNo, string itemType) { this.FirstCostDiff(quantity, altQuantity, price, itemNo, itemType); }
        private void UpdateStockCardEdit(double quantity, double altQuantity, double price, string itemNo) { this.Stock(quantity, altQuantity, price, itemNo); }
        private void UpdateStockCardReserved(double quantity, double altQuantity, string itemNo, string itemType, int stockId) { this.Stock(quantity, altQuantity, itemNo, itemType, stockId); }
        private void UpdateStockQuantity(double quantity, double altQuantity, string location, string itemNo) { this.UpdatePO(quantity, altQuantity, location, itemNo); }

        private void IntDel_Record() { this.DeleteSerialGridRow(); }
        private void IntDelete_Record() { this.DeleteListGridRow(); }
    }
}
