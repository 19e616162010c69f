// Steps the toolbar handler (FrmPurchaseRTCS_LoadEvent) and the other pieces call under other names, joined
// to the pieces' members of the same work.
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        /// <summary>Before the toolbar moves to another record, a pending change is saved or dropped as
        /// the user answers.</summary>
        private void StopEvent() { RestoreRecord(); }

        /// <summary>The record count in the status bar after an add or a delete.</summary>
        private void GetExitText() { CheckRecordCount(); }
        // The delete choices of the toolbar's delete (deleteChoice 0, 2, 3): the record, the serial row, the
        // cost row.
        private void DeleteBill() { DeleteRecord(); }
        private void DeleteTaxInvoice() { DeleteSerialRow(); }
        private void DeleteFixedAsset() { DeleteInventoryCsRow(); }
        /// <summary>Print (isPrint set) or preview of the selected report.</summary>
        private void PrintPreviewRecord() { ShowReport(); }
        /// <summary>Opens the report designer on the selected report.</summary>
        private void CreateUserReport() { tbCreate_Click_Processing(); }
        /// <summary>A failed statement of the save, reported as RollbackWithMessage reports the save's others.</summary>
        private void Catch(string message) { RollbackWithMessage(message); }
        /// <summary>The totals of the lines after a rate change or a reload.</summary>
        private void SumValue() { SubTotal(); }

        // The steps of the load and of add and edit under the FormLoad.cs and Save.cs pieces' names.
        /// <summary>The line grid is enabled while a record is shown, disabled with none.</summary>
        private void RecordView(bool enabled) { SetItemDetailEnabled(enabled); }
        private void ViewIsEnable(bool enabled) { SetItemDetailEnabled(enabled); }
        private void SetEditState(bool enabled) { SetItemDetailEnabled(enabled); }
        private void ClearRecordScreen() { ClearTotals(); }
        private void function_default() { ClearTotals(); }
        private void function_location(string tableNumber) { LoadPurchaseDetail(tableNumber); }
        private void function_load_data() { ShowSourceDocument(); }
        private void LoadSearchData() { SelectLastReport(); }
        private void MenuToolbarState(LorveNiaEnum.RefreshToolbarText state) { ChangeRefreshText(state); }
        private void MenuButtonSetFalse(bool toRegistry) { SaveGridLayouts(toRegistry); }
        private void ReportDesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { rtReportDesigner_DesignerLoaded(sender, e); }
        /// <summary>A resize lays the controls out again, as the screen's VisibleChanged does.</summary>
        private void FormSizeChanged(object sender, System.EventArgs e) { FrmPurchaseRTCS_VisibleChanged(sender, e); }

        // The save's steps under the Save.cs piece's names: the number is checked for a new record, the totals and
        // amounts are worked out again, the header is updated through cmdUpdateHeader, the referenced documents are written,
        // the serial/cost rows are written by state, the contra and main book entries (cmdInsertBookEntry), the return's journal,
        // and the pending line changes.
        private bool CheckAddBill() { return CheckChangeDocNo(); }
        private void ChangeNumberUsed() { SubTotal(); }
        private void CalRecordDiscount() { SetAmounts(); }
        private void UpdateRecord() { InsertHeader(); }
        private void SaveRecordDetail() { InsertEqPaymentM(); }
        private void DeleteFinanceRecords() { SaveCsRows(); }
        private void CreateTransactionBillDetail(string key, string book, string reference) { InsertContraEntry(key, book, reference); }
        private void InsertTransactionBillTotal(string key) { InsertBookEntry(key); }
        private void UpdateAccount() { PostJournal(); }
        private void SaveRecordExtra() { InsertDetail(); }
        // The load's command set-up.
        private void function_next() { InitializeCommands(); }
        private void LoadLookupData() { InitializeBillCommands(); }
        /// <summary>The bill's amount comes off its account's balances (DeductAccountBalance).</summary>
        private void UpdateBillAmount(double amount, string account) { DeductAccountBalance(amount, account); }
        /// <summary>The amount boxes are shown again in the amount format after the save.</summary>
        private void InquiryRecord() { FormatAmountBoxes(); }
        /// <summary>The save's first check of the lines.</summary>
        private bool CheckCreditor() { return CheckDetailAccounts(); }
        // A line or serial deletion outside add and edit begins the edit; the tab change works the totals out again
        // and shows the amounts.
        private void AddReconClearRow() { NewRecord(); }
        private void CalcAmount() { SubTotal(); }
        private void FirstTextData() { FormatAmountBoxes(); }
        // A cell change works the totals out again; the toolbar state; the unit list of an item (LoadUnitChoices
        // fills unitChoices).
        private void CalculateSummary() { SubTotal(); }
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText state) { ChangeRefreshText(state); }
        private void LoadUnitCodeSet() { FillUnitList(); }
        private System.Collections.ArrayList adsUnitCodeSet => unitChoices;
        // The save's checks of the lines: the serial rows against the quantities, the returned amounts against the
        // order, the order number of every PO or NS line, and the cost rows.
        private bool CheckAll() { return DeleteJpRows(); }
        private bool CheckCreditorAccountDebit() { return CheckOrderQuantities(); }
        private bool CheckAllTaInvoice() { return CheckOrderNumbers(); }
        // The record's serial rows and cost rows, loaded after its lines.
        private void FindVoucherAndSetTitle(string documentNo) { LoadInventorySerial(documentNo); }
        private void LoadSerialData(string documentNo) { LoadInventoryCs(documentNo); }
        /// <summary>The toolbar returns to its state after the list is reloaded.</summary>
        private void MReports(LorveNiaEnum.RefreshToolbarText state) { ChangeRefreshText(state); }

        /// <summary>
        /// Stores the VAT rate typed in a line's VAT cell (VatRate, which CalculateTotalPurchase reads),
        /// as UpdateDiscountPercent stores the discount percent: only during add or edit and after a
        /// cell change, and the totals follow.
        /// </summary>
        void UpdateVat(string sValue)
        {
            bool bParse = true;
            double dVatRate = 0;

            if ((pbAddNew == false && pbEdit == false) || pbCellChanged == false) return;

            int pi = this.BindingContext[ods].Position;
            try { bParse = double.TryParse(sValue, out dVatRate); } catch { bParse = false; }

            if (bParse)
            {
                ods[pi].Row["VatRate"] = dVatRate;
                ods[pi].EndEdit();
                CalculateSummary();
            }
            pbCellChanged = false;
        }

        // A lot chosen outside add and edit begins the edit; the address copied from its source is followed by the
        // totals; a header whose stored timestamp changed drops the pending edit after the rollback.
        private void RunNumber() { NewRecord(); }
        private void RefreshAmounts() { SubTotal(); }
        private void clear_Details() { CancelChanges(); }

        // The vendor's addresses are shown; the report tab loads the returns of the chosen dates.
        private void SelectDept() { ShowSourceDocument(); }
        private void CollectItemInDepartment() { GetDataByDate(); }

        // The stock steps of the save: each line's quantity comes off its receipt rows and its cost is recorded.
        private void InsertTransactionBill() { InsertGLPosting(); }
        private void ProcessGLPosting(double quantity, double altQuantity, string stockCode, string transaction, int sequence) { UpdateDT(quantity, altQuantity, stockCode, transaction, sequence); }
        private void ProcessGLControl(double quantity, string stockCode, int sequence) { UpdateDTBySeq(quantity, stockCode, sequence); }
        private void UpdateBalanceTable(double amount, double vat, string transaction, string stockCode) { SetCost(amount, vat, transaction, stockCode); }
        // The detail report's amounts: after tax, the current record with its lines and the total
        // amount (SumStdInventoryR); before tax, every listed record by its amount before VAT
        // (SumStdInventoryH).
        private void SetReportWithAmountAfterTax() { SumStdInventoryR(); }
        private void SetReportWithAmountBfTax() { SumStdInventoryH(); }
    }
}
