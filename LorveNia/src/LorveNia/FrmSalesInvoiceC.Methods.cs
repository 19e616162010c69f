// Methods FrmSalesInvoiceC's pieces call and no piece holds, written from their callers. Several
// short names forward to the word-named methods of other pieces.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceC
	{
		// Joins: short names of the pieces for word-named methods of other pieces.
		private void aqs(RefreshToolbarText state) { this.RefreshToolbar(state); }
		private void WriteErrLog(string msg) { this.LogError(msg); }
		private void aua(string msg) { this.LogError(msg); }
		private void ard(string code) { this.PopulateInvoiceHeader(code); }
		private void asr(string currency) { this.SetCurrencyRate(currency); }
		/// <summary>Before the record lookup shows or moves: pending changes saved or dropped (.Records's
		/// ConfirmPendingChanges, aqr by .Records's member order: aqm CancelChanges .. aqs RefreshToolbar, Form_Closing its
		/// Closing), as FrmSalesInvoice's lookup runs ConfirmSave there (FrmSalesInvoice.SerialEntry.cs:624).</summary>
		private void aqr() { this.ConfirmPendingChanges(); }
		private void arc() { this.DisplayRecordCount(); }
		private void atq() { this.ReturnToList(); }
		/// <summary>A change while neither adding nor editing begins the edit of the current invoice:
		/// .Toolbar's RecordEdited (the member after the toolbar handler FrmSalesInvoiceC_BackColorChanged; it sets the edit flag aae and
		/// leaves save and restore on the toolbar), which nothing else calls.</summary>
		private void apz() { this.RecordEdited(); }
		private Popup PopPanel => this.zz;

		/// <summary>An error while saving (.Toolbar's header insert and commit, .Records's and .DetailGrid's writes): .Calculations's LogError
		/// (aua: the save's flag cleared, the transaction rolled back, the message shown), as FrmSalesInvoice's
		/// same steps run cau there (Error_Proc, LogError's twin line for line, FrmSalesInvoice.Toolbar.cs:930,
		/// .SaveHeader.cs:158, .Routines.cs:66).</summary>
		private void HandleSaveError(string msg) { this.aua(msg); }
		private void DisplayErrorMsg(string msg) { this.aua(msg); }
		private void DBCommitTran(string msg) { this.HandleSaveError(msg); }

		// Print or preview with the chosen layout (PrintWithLayout), and the layout opened in the designer (PrepareReportData).
		private void PrintReport() { this.PrintWithLayout(); }

		/// <summary>Entry on (a new record) or off (no record left): the detail grid (.DetailGrid's
		/// SetDetailGridEnabled, avu), as FrmSalesInvoice runs its twin at the same places (cct: its
		/// add NewRecord starts with cct(true), its save's empty list ends with cct(false)).</summary>
		private void EnableEntry(bool state) { this.avu(state); }
		private void SetControlsEnabled(bool state) { this.avu(state); }
		/// <summary>Before the toolbar moves or adds: pending changes of a new or edited invoice with
		/// lines are saved or, if the user says No, dropped (.Records's ConfirmPendingChanges), as
		/// FrmSalesInvoice's toolbar runs its twin at the same places (ConfirmSave).</summary>
		private void NavigateRecords() { this.ConfirmPendingChanges(); }
		/// <summary>Restore, a declined add, a failed save or commit: the edits are dropped and the
		/// invoice read again (.Records's CancelChanges), as FrmSalesInvoice runs its twin at the same places
		/// (bwd, Clean_bnClean, the member before daClean as CancelChanges is before
		/// RejectCurrentEdit).</summary>
		private void ShowOriginalData() { this.CancelChanges(); }
		/// <summary>.Records's delete of a line outside add and edit begins the edit as the pieces do (apz).</summary>
		private void BeginEdit() { this.apz(); }
		/// <summary>No record left after a save, a delete or a cancel: the totals zeroed, the name list
		/// and the number emptied (.InputEvents's ClearSalesAmount, are), as FrmSalesInvoice's save runs its twin
		/// at the same place (ClearTotals, before cct(false)).</summary>
		private void ClearHeader() { this.are(); }
		private void ClearForm() { this.are(); }
		private void RefreshList() { this.dvInvoice.Table?.AcceptChanges(); }

		/// <summary>After a save, a cancel or a line's delete, the current invoice is read again into
		/// the header and its lines, serial and compound rows (.InputEvents's PopulateInvoiceHeader, ard), as
		/// FrmSalesInvoice's save reads its record again at the same place (LoadRecord, PopulateInvoiceHeader's
		/// twin: with no current row only the attachment mark is set).</summary>
		private void LoadInvoice(string no) { this.ard(no); }
		private void RefreshRecord(string no) { this.LoadInvoice(no); }

		/// <summary>After a line's or the header's amounts change: the totals (.Totals's CalculateTotals), and a change outside
		/// add and edit begins the edit (apz, RecordEdited), as FrmSalesInvoice's same steps run bye and EditRecord there
		/// (UpdateTaxTotal = .DetailGrid's SetBankPaid, OnDiscountAmountLeave = DistAmt_Changed, SelectPopupValue =
		/// SelectUnit; FrmSalesInvoice.Lookups.cs:111-117, 764, .DetailGrid.cs:41-48), and FrmSalesInvoiceC_A's ApplyDetailAmount
		/// (ApplyDiscountAmount's twin) ends with CalculateTotals.</summary>
		private void Cal_Tax() { this.CalculateTotals(); }
		private void Cal_HeaderTotal() { this.apz(); }
		/// <summary>The save's totals before its checks: .Totals's CalculateTotals (the invoice total abe and its tax
		/// abj, myDocTotal and myTaxTotal), as FrmSalesInvoice's save runs its twin (bye,
		/// CalculateAmount) at the same place; the subtotal is the total less its tax and rounding,
		/// which NetAmount adds back.</summary>
		private void CalculateTotal()
		{
			this.CalculateTotals();
			this.mySubTotal = this.myDocTotal - this.myTaxTotal - this.myRounding;
		}
		private void RecalculateTotals() { this.CalculateTotal(); }
		/// <summary>After a line's discount is edited in the discount popup: the totals again (.Totals's
		/// CalculateTotals), as the pieces run CalculateTotals after a line's discount amount is edited (FrmSalesInvoiceC_A).</summary>
		private void AutoCalc() { this.CalculateTotals(); }
		/// <summary>When the rate is not 1, after the header row takes the totals: the totals converted
		/// by the rate (.Totals's CalculateHomeTotals, the member after CalculateTotals), which the postings then send, as
		/// FrmSalesInvoice's save runs its twin (byf, ReCalculateAmount, after bye) at the same place
		/// when its rate is not 1.</summary>
		private void ConvertCurrency() { this.CalculateHomeTotals(); }
		/// <summary>The unit popup's second kind of line shows the line item's two units: .AccountCurrency's LoadItemUnitList
		/// (into adf), as FrmSalesInvoice's ShowUnitPopup, the same step line for line, runs bym there (GetComp,
		/// LoadItemUnitList's twin line for line, FrmSalesInvoice.Lookups.cs:828, .ReportData.cs:675).</summary>
		private void Fill_Discount() { this.LoadItemUnitList(); }
		/// <summary>The stock list is read the first time it is needed: the inventory page's loader (ReloadInventory),
		/// which the page and the detail's document button call for the same list.</summary>
		private void LoadStockMaster() { this.ReloadInventory(); }
		/// <summary>The first lines view's amount editor: FrmSalesInvoiceC_A's ApplyDetailAmount, as FrmSalesInvoice's
		/// DiscAmt_Validated and SetDiscAmt_Validated both run ApplyDiscountAmount (FrmSalesInvoice.DetailGrid.cs:925-957;
		/// DetailAmount_EditValueChanged runs it for the second view).</summary>
		private void SetItemTax(string value) { this.ApplyDetailAmount(value); }
		/// <summary>.DetailGrid's quantity step takes the line's promotion amount here: .SplitRows's GetPromotionDiscount (the volume discounts
		/// ahb by item, currency and quantity, which nothing else calls), as FrmSalesInvoice's same step runs
		/// ccc there (FrmSalesInvoice.DetailGrid.cs:609, CalculatePromotion: GetPromotionDiscount's twin line for line).</summary>
		private double GetItemTaxAmt(string productId, string currency, double quantity) { return this.GetPromotionDiscount(productId, currency, quantity); }
		/// <summary>The item is listed and flagged as a stock item (.AccountCurrency's IsItemFlagSet, which nothing
		/// else calls), as FrmSalesInvoice tests an additional-cost line's item at the same place of its
		/// stock loop (bIsItemInTable, checkItemNoExist: IsItemFlagSet's twin).</summary>
		private bool IsInventoryItem(string itemCode) { return this.IsItemFlagSet(itemCode); }

		// Checks before saving.
		/// <summary>The last check outside invoice mode 1: the lines' amounts against their split rows
		/// (agw, the compound panel's rows), split rows of items no longer listed dropped (.SplitRows's CheckSplitTotals,
		/// which nothing else calls), as FrmSalesInvoice ends the same block of checks with IfMasterOk
		/// (cba), CheckSplitTotals's twin, after its serial checks.</summary>
		private bool CheckCostPrice() { return this.CheckSplitTotals(); }

		/// <summary>The save's deposit check: the ticked bank rows match the stored ones (.DetailGrid's
		/// SavePaymentTotalMatched), as FrmSalesInvoice's save runs cbs there (IsTaxTotalUnchanged, its
		/// twin line for line, FrmSalesInvoice.Toolbar.cs:492).</summary>
		private bool CheckDeposit() { return this.SavePaymentTotalMatched(); }

		/// <summary>Before the checks outside invoice mode 1: each line's item must be listed, the
		/// two-unit lines need their second quantity, and empty lines are dropped (.AccountCurrency's
		/// ValidateItemRows, which nothing else calls), as FrmSalesInvoice checks its lines at the same
		/// place (byv, checkItemNoEmpty: ValidateItemRows' twin).</summary>
		private bool CheckDetails() { return this.ValidateItemRows(); }
		/// <summary>The serial lines' quantity must match the serial numbers listed for them: .Delivery's
		/// CheckSerialCount, which nothing else calls.</summary>
		private bool CheckLotSerial() { return this.CheckSerialCount(); }
		/// <summary>For a posted invoice, outside invoice mode 1: each lot line's quantity may not exceed
		/// the stock of its lot reference (.SplitRows's CheckLotStock, which nothing else calls), as FrmSalesInvoice checks
		/// a posted invoice at the same place, second in the block (cbe, IfRefQtyOk, CheckLotStock's twin).</summary>
		private bool CheckPostedStock() { return this.CheckLotStock(); }

		/// <summary>The first check outside invoice mode 1: each lot line needs its lot reference (.SplitRows's
		/// CheckLotReferences, which nothing else calls), as FrmSalesInvoice's first check of the same block (cbd,
		/// IfRefNoOk, CheckLotReferences's twin), before the posted invoice's lot stock (CheckPostedStock).</summary>
		private bool CheckStockBalance() { return this.CheckLotReferences(); }

		/// <summary>A new entry, before anything else of the save: its number may not be taken; a free
		/// one is given to the record and kept as the last number (FrmSalesInvoiceC_A's
		/// TryCreateCustomerCode, which nothing else calls), as FrmSalesInvoice's save starts a new
		/// record with its twin (cfa, ValidateNewNumber) and FrmSalesDemoCS's with pxj.</summary>
		private bool ValidateNewEntry() { return this.TryCreateCustomerCode(); }

		// Saving and posting steps, joined to the pieces' word-named steps.
		private void AssignParameter() { this.PrepareReportData(); }
		private void UpdateMasterRecord() { this.UpdateInvoiceHeader(); }
		/// <summary>After a new record is saved and its invoice read again: the header's pending edit is
		/// cancelled and its row's changes rejected (.Records's RejectCurrentEdit), as FrmSalesInvoice's save
		/// runs its twin at the same place under the same condition (bwe, daClean, after LoadRecord when the
		/// saved record was new).</summary>
		private void MovementRecord() { this.RejectCurrentEdit(); }
		/// <summary>After the header, for every invoice: the split rows of the compound panel (agw:
		/// item, warehouse, location, lot reference, amount) are written, deleted, added, changed and
		/// unchanged rows, each with the posted flag (.SplitRows's SaveSplitRows), as FrmSalesInvoice writes its
		/// allocation rows (dvInventoryCS, with its posted flag) at the same place for every invoice
		/// (cbb, DeleteSO: SaveSplitRows's twin) and the purchase mirror its compound rows right after the
		/// header (FrmPurchaseOrderRG1C's SaveProductGroups).</summary>
		private void SaveDetails() { this.SaveSplitRows(); }
		private void SaveSerialDetails() { this.SaveSerialNumbers(); }
		/// <summary>The deposit step of a posted invoice: the ticked bank rows are written back (.DetailGrid's
		/// SavePayment), as FrmSalesInvoice's save runs bwc there under the same condition
		/// (pCreateBankDetailData, SavePayment's twin line for line, FrmSalesInvoice.Toolbar.cs:812); the
		/// match check (CheckDeposit) ran before the transaction.</summary>
		private void SaveDepositRecord() { this.SavePayment(); }
		/// <summary>Last of a posted invoice's stock steps, after its lines and stock transaction lines:
		/// the job or order lines the invoice's lines were taken from (their link column) get those
		/// lines' quantities (.SaveLines's UpdateSourceLines), as FrmSalesInvoice's step at this place (bwa,
		/// pUpdateStock: the linked stock lines' used quantity, keyed by the link) and the purchase
		/// mirror's (FrmPurchaseOrderRG1C's UpdateSourceLines, UpdateSourceLines' twin, run only for a posted
		/// order after its lines).</summary>
		private void UpdateCost() { this.UpdateSourceLines(); }
		/// <summary>A posted invoice's lot split: each split row (written by SaveDetails) is taken out
		/// of its lot's stock, which is checked first (.SplitRows's CheckSplitStock), as FrmSalesInvoice takes its
		/// allocation rows out of stock at the same place, right after its stock loop (cbc,
		/// UpdateSOInventoryBuf: CheckSplitStock's twin). A row whose lot is short is logged (aua) and the
		/// others go on, as CheckSplitStock does; it runs no write once the save has failed (aal).</summary>
		private void UpdateLotSerial() { this.CheckSplitStock(); }
		/// <summary>The invoice's lines are written (deleted, added and changed rows, .SaveLines's
		/// SaveInvoiceLines) with the posted flag add: after the stock and cost steps for a posted
		/// invoice, so the lines keep their cost, or alone for an unposted one. The purchase mirror
		/// does the same at the same places (FrmPurchaseOrderRG1C's SaveDetail(true/false)), as does
		/// FrmSalesInvoice (SaveBackOrderDetails when posted, SaveInvoiceLines/Details when not).</summary>
		private void UpdateQuantity(bool add) { this.SaveInvoiceLines(add); }
		/// <summary>The stock transaction lines of a posted invoice, tagged with its number (.SaveLines's
		/// InsertTransactionLines: the header charges spread over the lines, then one line each),
		/// as FrmSalesInvoice writes its lines with the number at the same place (SaveSalesDetails).</summary>
		private void UpdateReference(string no) { this.InsertTransactionLines(no); }
		/// <summary>The ledger posting of a posted invoice (.Calculations's DocAmtAndDocCur, which nothing else
		/// calls: the document line, the revenue groups, the discount and tax lines and, with perpetual
		/// stock, the cost lines), its command (ya) enlisted in the save's transaction by .Toolbar under its
		/// name prARCommand just before; the other sales and purchase screens post their ledger at this
		/// place under pbIsUpdateAC (FrmSalesInvoice's PostToLedger, FrmSalesInvoicePOS's PostGeneralLedger).</summary>
		private void UpdateAccountPeriodBalance() { this.DocAmtAndDocCur(); }
		private void UpdateCustomerBalance(double amount, string account) { this.UpdateAccountBalance(amount, account); }
		/// <summary>The customer's ledger entry of the invoice (InsertOutstandingRecord: reference, account,
		/// remark, the row whose days set the due date).</summary>
		private void GeneralLedgerInsert(string no, string account, string description, int position) { this.InsertOutstandingRecord(no, account, description, position); }
		/// <summary>A posted line's quantity taken out of the item's stock and costed (.Cost's
		/// CalculateCost, the member the pieces hold for it: the quantity, the second quantity, the
		/// item, the line type, and the line's reference as the lot filter; the cost it returns in abn
		/// is costAmount, which UpdateInventory writes to the line), as FrmInventoryReq takes its lines
		/// at the same place (adio, reqFifo) and FrmSalesInvoicePOS (updateIssueQty, sb_ByValue).
		/// A shortfall (it rolls back) or an error fails the save.</summary>
		private void UpdateItemQuantity(double qty, double qty2, string itemCode, string lineType, string reference) { this.RunStockStep(() => this.CalculateCost(qty, qty2, itemCode, lineType, reference)); }
		/// <summary>A posted line's quantities taken out of the item's stock row at the line's location
		/// (.Calculations's CreateSC, the member the pieces hold for it: the quantities, the location, the item;
		/// it updates the row, or inserts it with the quantities negated), as FrmInventoryReq at the
		/// same place (adir, UpdateWarehouseQty) and FrmSalesInvoicePOS (updateStockTrans,
		/// sb_SaveSummary). An error fails the save.</summary>
		private void UpdateLocationQuantity(double qty, double qty2, string location, string itemCode) { this.RunStockStep(() => this.CreateSC(qty, qty2, location, itemCode)); }
		/// <summary>A line of an item costed by lot (cost method "4") with a lot reference: its
		/// quantity is drawn from that lot's stock and costed at the lot's own cost (.Cost's
		/// CalculateCost2, which nothing else calls), as FrmInventoryReq takes such an item at the same
		/// place (reqSerial); by invoice (no reference), from the serials of the line's document (.Calculations's
		/// Calc, as FrmInventoryReq's UpdateSerialCost). The cost they return (abn, costAmount) is the
		/// line's cost amount, which UpdateInventory writes. A shortfall (they roll back) or an error
		/// fails the save.</summary>
		private void UpdateStockByReference(double qty, string itemCode, string reference) { this.RunStockStep(() => this.CalculateCost2(qty, itemCode, reference)); }
		private void UpdateStockByInvoice(double qty, string itemCode, string no) { this.RunStockStep(() => this.Calc(qty, itemCode, no)); }
		/// <summary>Runs a stock step of .Cost/.Calculations in the save. The stock commands have
		/// their connection from the load (.Commands's ConfigureOleDb) and are enlisted by UpdateInventory
		/// (cmdSave1..10; CreateSC attaches xx itself). A step that throws closes its reader and fails
		/// the save.</summary>
		private void RunStockStep(Action step)
		{
			try
			{
				step();
			}
			catch (Exception ex)
			{
				if (this.zo != null && !this.zo.IsClosed)
				{
					this.zo.Close();
				}
				this.HandleSaveError(ex.Message);
			}
		}
		/// <summary>The toolbar's delete on the serial panel (pWhich 2, the panel ListToDetail shows):
		/// the focused serial row is removed (.Records's DeleteSerialRow), as FrmSalesDemoRT's delete does
		/// for its serial panel (kfs).</summary>
		private void DeletePOSRecord() { this.DeleteSerialRow(); }
		/// <summary>On the compound panel (pWhich 3, Cost_SC_Calculate's): its focused row is removed
		/// (.Records's DeleteSubDetailRow), as FrmSalesDemoRT's kft does.</summary>
		private void DeleteMaterialChargeRecord() { this.DeleteSubDetailRow(); }

		// Short-named steps of the loading and the header: those joined to the pieces' steps that the
		// sibling screens call at the same places.
		/// <summary>At the load, after the lookups are bound: the commands get their connection, text and
		/// parameters (.Commands's ConfigureOleDb, which nothing else calls; it must run once), as
		/// FrmSalesInvoice's load prepares its commands at the same place (bvj).</summary>
		private void apw() { this.ConfigureOleDb(); }
		/// <summary>Then the detail and serial commands of .Toolbar (InitializeAdapter, which nothing else calls),
		/// as FrmSalesInvoice's load sets up its second set at the same place (SetCommandText).</summary>
		private void apx() { this.InitializeAdapter(); }
		/// <summary>After the header's save met a record changed by another user (rolled back): the
		/// record is restored (the toolbar's Restore step), as the sibling screens restore theirs
		/// at the same place (FrmPurchaseOrder.ProductOrderRestore, FrmSalesDemoRT).</summary>
		private void aqm() { this.ShowOriginalData(); }
		/// <summary>The grids' layouts: saved (true) or, at the end of the load, restored from the
		/// registry (false); the closing handler's step (SaveOrRestoreGridLayouts), called at the
		/// load's end as the sibling screens call theirs (FrmSalesInvoice, FrmSalesInvoicePOS).</summary>
		private void aqv(bool state) { this.SaveOrRestoreGridLayouts(state); }
		private void are() { this.ClearSalesAmount(); }
		private void arf() { this.PopulateCustomerAddress(); }
		/// <summary>After an account is chosen (SelectAccount, after its address, arf): the lines
		/// are filled from the account's jobs (.InputEvents's PopulateJobs, the member after
		/// PopulateCustomerAddress).</summary>
		private void arg(string account) { this.PopulateJobs(account); }
		/// <summary>The print data of layouts 5/3 (false) and 11 (true): .AccountCurrency's SaveExtraInformation
		/// (its first member, after .ReportRows's FillReportRows) fills agz's header and line tables for the current
		/// invoice.</summary>
		private void asm(bool state) { this.SaveExtraInformation(state); }
		/// <summary>After the load, an invoice's or the delivery fields' fill and on the second tab: the
		/// amount boxes are formatted again (.AccountCurrency's FormatAmountTextBoxes). asv is one of .AccountCurrency's members
		/// (asn..asz: SetCurrencyRate is asr, its handlers cmbCustomer_EditValueChanged, cmbCustomer_Closed, ass..asu, asz), and of them only
		/// FormatAmountTextBoxes and LoadItemUnitList take no argument and return nothing;
		/// LoadItemUnitList needs a current line, which the end of the load may not have. The record
		/// count is .InputEvents's arc (DisplayRecordCount), which tab 1 shows besides.</summary>
		private void asv() { this.FormatAmountTextBoxes(); }
		/// <summary>The delivery source combo (agg, its SelectedIndexChanged handler): the header's
		/// delivery fields are filled again from the chosen source (.Delivery's FillDeliveryFromSource,
		/// which nothing else calls; it switches on agg's index).</summary>
		private void ata() { this.FillDeliveryFromSource(); }
		/// <summary>F5 on the header, when the number button (agl) shows: a new number (.Delivery's
		/// AddNewDocument, which that button's Click runs).</summary>
		private void atc() { this.AddNewDocument(); }
		/// <summary>The document button on a serial line: the serial panel for the line's item (.Delivery's
		/// ListToDetail), as FrmSalesDemoRT's ShowSerialPanel.</summary>
		private void ath() { this.ListToDetail(); }
		/// <summary>On a compound line: the compound panel (.Calculations's Cost_SC_Calculate), as
		/// FrmSalesDemoRT's ShowSerialCsPanel.</summary>
		private void aud() { this.Cost_SC_Calculate(); }
		/// <summary>At an invoice's load: its serial rows (.Delivery's SearchSerialByDocKey, the member after
		/// ReturnToList, atq) and its compound rows (.Calculations's LoadInventoryCS), as FrmSalesDemoCS loads
		/// both at the same place (LoadWarehouseSerials, MakeCodeClick).</summary>
		private void atr(string code) { this.SearchSerialByDocKey(code); }
		private void auc(string code) { this.LoadInventoryCS(code); }
		/// <summary>After the report designer saved a layout under a new name, and at the load of form 1:
		/// .DetailGrid's first two members, SelectFilterItem and FillFilterList (avd, ave by the member order that
		/// .SplitRows ends at PrepareReportData and .DetailGrid goes on with avf ReportDesigner_DesignerLoaded, txtDistAmt_Validated DistAmt_Changed ..
		/// gvSalesDetail_CustomDrawCell gvDetail_CustomDrawCell): the layout list (acp, its copy acq) is read again and the new
		/// name selected in the layout combo afx, on the first page only (adu), as the toolbar's report
		/// steps work there.</summary>
		private void avd(string name) { this.SelectFilterItem(name); }
		private void ave(bool state) { this.FillFilterList(state); }
		/// <summary>The detail grid takes input only when the list has a record (the load turns it off,
		/// then on when records exist): .DetailGrid's SetDetailGridEnabled, which FrmSalesInvoice calls at the
		/// same place (cct).</summary>
		private void avu(bool state) { this.SetDetailGridEnabled(state); }
	}
}
