// Methods FrmSalesInvoiceC's steps call by short names, forwarded to the methods that hold them.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceC
	{
		// Short names forwarded to the methods that hold the steps.
		private void SetToolbar(RefreshToolbarText state) { this.RefreshToolbar(state); }
		private void WriteErrLog(string msg) { this.LogError(msg); }
		private void AbortSave(string msg) { this.LogError(msg); }
		private void ard(string code) { this.PopulateInvoiceHeader(code); }
		private void ApplyCurrencyRate(string currency) { this.SetCurrencyRate(currency); }
		/// <summary>Before the record lookup shows or moves: pending changes saved or dropped.</summary>
		private void aqr() { this.ConfirmPendingChanges(); }
		private void UpdateRecordCount() { this.DisplayRecordCount(); }
		private void BackToList() { this.ReturnToList(); }
		/// <summary>A change while neither adding nor editing begins the edit of the current invoice: sets the edit flag
		/// aae and leaves save and restore on the toolbar.</summary>
		private void StartEdit() { this.RecordEdited(); }
		private Popup PopPanel => this.zz;

		/// <summary>An error while saving: the save's flag cleared, the transaction rolled back, the message shown.</summary>
		private void HandleSaveError(string msg) { this.AbortSave(msg); }
		private void DisplayErrorMsg(string msg) { this.AbortSave(msg); }
		private void DBCommitTran(string msg) { this.HandleSaveError(msg); }

		// Print or preview with the chosen layout (PrintWithLayout), and the layout opened in the designer (PrepareReportData).
		private void PrintReport() { this.PrintWithLayout(); }

		/// <summary>Entry on (a new record) or off (no record left): the detail grid enabled or disabled.</summary>
		private void EnableEntry(bool state) { this.EnableDetailGrid(state); }
		private void SetControlsEnabled(bool state) { this.EnableDetailGrid(state); }
		/// <summary>Before the toolbar moves or adds: pending changes of a new or edited invoice with
		/// lines are saved or, if the user says No, dropped.</summary>
		private void NavigateRecords() { this.ConfirmPendingChanges(); }
		/// <summary>Restore, a declined add, a failed save or commit: the edits are dropped and the invoice read again.</summary>
		private void ShowOriginalData() { this.CancelChanges(); }
		/// <summary>A line's delete outside add and edit begins the edit.</summary>
		private void BeginEdit() { this.StartEdit(); }
		/// <summary>No record left after a save, a delete or a cancel: the totals zeroed, the name list and the number emptied.</summary>
		private void ClearHeader() { this.are(); }
		private void ClearForm() { this.are(); }
		private void RefreshList() { this.dvInvoice.Table?.AcceptChanges(); }

		/// <summary>After a save, a cancel or a line's delete, the current invoice is read again into the header and its
		/// lines, serial and compound rows.</summary>
		private void LoadInvoice(string no) { this.ard(no); }
		private void RefreshRecord(string no) { this.LoadInvoice(no); }

		/// <summary>After a line's or the header's amounts change: the totals recalculated, and a change outside add and
		/// edit begins the edit.</summary>
		private void Cal_Tax() { this.CalculateTotals(); }
		private void Cal_HeaderTotal() { this.StartEdit(); }
		/// <summary>The save's totals before its checks (the invoice total and its tax); the subtotal is the total less its
		/// tax and rounding, which NetAmount adds back.</summary>
		private void CalculateTotal()
		{
			this.CalculateTotals();
			this.mySubTotal = this.myDocTotal - this.myTaxTotal - this.myRounding;
		}
		private void RecalculateTotals() { this.CalculateTotal(); }
		/// <summary>After a line's discount is edited in the discount popup: the totals again.</summary>
		private void AutoCalc() { this.CalculateTotals(); }
		/// <summary>When the rate is not 1, after the header row takes the totals: the totals converted by the rate,
		/// which the postings then send.</summary>
		private void ConvertCurrency() { this.CalculateHomeTotals(); }
		/// <summary>The unit popup's second kind of line shows the line item's two units.</summary>
		private void Fill_Discount() { this.LoadItemUnitList(); }
		/// <summary>The stock list is read the first time it is needed: the inventory page's loader (ReloadInventory),
		/// which the page and the detail's document button call for the same list.</summary>
		private void LoadStockMaster() { this.ReloadInventory(); }
		/// <summary>The lines view's amount editor applies the typed amount.</summary>
		private void SetItemTax(string value) { this.ApplyDetailAmount(value); }
		/// <summary>The line's promotion amount: the volume discounts by item, currency and quantity.</summary>
		private double GetItemTaxAmt(string productId, string currency, double quantity) { return this.GetPromotionDiscount(productId, currency, quantity); }
		/// <summary>The item is listed and flagged as a stock item.</summary>
		private bool IsInventoryItem(string itemCode) { return this.IsItemFlagSet(itemCode); }

		// Checks before saving.
		/// <summary>The last check outside invoice mode 1: the lines' amounts against their split rows;
		/// split rows of items no longer listed are dropped.</summary>
		private bool CheckCostPrice() { return this.CheckSplitTotals(); }

		/// <summary>The save's deposit check: the ticked bank rows match the stored ones.</summary>
		private bool CheckDeposit() { return this.SavePaymentTotalMatched(); }

		/// <summary>Before the checks outside invoice mode 1: each line's item must be listed, the two-unit lines need
		/// their second quantity, and empty lines are dropped.</summary>
		private bool CheckDetails() { return this.ValidateItemRows(); }
		/// <summary>The serial lines' quantity must match the serial numbers listed for them.</summary>
		private bool CheckLotSerial() { return this.CheckSerialCount(); }
		/// <summary>For a posted invoice, outside invoice mode 1: each lot line's quantity may not exceed the stock of
		/// its lot reference.</summary>
		private bool CheckPostedStock() { return this.CheckLotStock(); }

		/// <summary>The first check outside invoice mode 1: each lot line needs its lot reference.</summary>
		private bool CheckStockBalance() { return this.CheckLotReferences(); }

		/// <summary>A new entry, before anything else of the save: its number may not be taken; a free one is given to
		/// the record and kept as the last number.</summary>
		private bool ValidateNewEntry() { return this.TryCreateCustomerCode(); }

		// Saving and posting steps.
		private void AssignParameter() { this.PrepareReportData(); }
		private void UpdateMasterRecord() { this.UpdateInvoiceHeader(); }
		/// <summary>After a new record is saved and its invoice read again: the header's pending edit is cancelled and
		/// its row's changes rejected.</summary>
		private void MovementRecord() { this.RejectCurrentEdit(); }
		/// <summary>After the header, for every invoice: the split rows of the compound panel (item, warehouse, location,
		/// lot reference, amount) are written, each with the posted flag.</summary>
		private void SaveDetails() { this.SaveSplitRows(); }
		private void SaveSerialDetails() { this.SaveSerialNumbers(); }
		/// <summary>The deposit step of a posted invoice: the ticked bank rows are written back; the match check
		/// (CheckDeposit) ran before the transaction.</summary>
		private void SaveDepositRecord() { this.SavePayment(); }
		/// <summary>Last of a posted invoice's stock steps: the job or order lines the invoice's lines were taken from
		/// get those lines' quantities.</summary>
		private void UpdateCost() { this.UpdateSourceLines(); }
		/// <summary>A posted invoice's lot split: each split row is taken out of its lot's stock, which is checked first.
		/// A row whose lot is short is logged and the others go on; no write runs once the save has failed.</summary>
		private void UpdateLotSerial() { this.CheckSplitStock(); }
		/// <summary>The invoice's lines are written (deleted, added and changed rows) with the posted flag add: after the
		/// stock and cost steps for a posted invoice, so the lines keep their cost, or alone for an unposted one.</summary>
		private void UpdateQuantity(bool add) { this.SaveInvoiceLines(add); }
		/// <summary>The stock transaction lines of a posted invoice, tagged with its number: the header charges spread over
		/// the lines, then one line each.</summary>
		private void UpdateReference(string no) { this.InsertTransactionLines(no); }
		/// <summary>The ledger posting of a posted invoice: the document line, the revenue groups, the discount and tax
		/// lines and, with perpetual stock, the cost lines; its command (ya) is enlisted in the save's transaction
		/// just before.</summary>
		private void UpdateAccountPeriodBalance() { this.DocAmtAndDocCur(); }
		private void UpdateCustomerBalance(double amount, string account) { this.UpdateAccountBalance(amount, account); }
		/// <summary>The customer's ledger entry of the invoice (InsertOutstandingRecord: reference, account,
		/// remark, the row whose days set the due date).</summary>
		private void GeneralLedgerInsert(string no, string account, string description, int position) { this.InsertOutstandingRecord(no, account, description, position); }
		/// <summary>A posted line's quantity taken out of the item's stock and costed (the quantity, the second quantity,
		/// the item, the line type, and the line's reference as the lot filter; the cost returned in abn is
		/// written to the line). A shortfall (it rolls back) or an error fails the save.</summary>
		private void UpdateItemQuantity(double qty, double qty2, string itemCode, string lineType, string reference) { this.RunStockStep(() => this.CalculateCost(qty, qty2, itemCode, lineType, reference)); }
		/// <summary>A posted line's quantities taken out of the item's stock row at the line's location (the row is
		/// updated, or inserted with the quantities negated). An error fails the save.</summary>
		private void UpdateLocationQuantity(double qty, double qty2, string location, string itemCode) { this.RunStockStep(() => this.CreateSC(qty, qty2, location, itemCode)); }
		/// <summary>A line of an item costed by lot (cost method "4") with a lot reference: its quantity is drawn from that
		/// lot's stock and costed at the lot's own cost; by invoice (no reference), from the serials of the line's
		/// document. The cost they return (abn, costAmount) is the line's cost amount, which UpdateInventory writes.
		/// A shortfall (they roll back) or an error fails the save.</summary>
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
		/// <summary>The toolbar's delete on the serial panel (pWhich 2): the focused serial row is removed.</summary>
		private void DeletePOSRecord() { this.DeleteSerialRow(); }
		/// <summary>On the compound panel (pWhich 3): its focused row is removed.</summary>
		private void DeleteMaterialChargeRecord() { this.DeleteSubDetailRow(); }

		// Steps of the loading and the header.
		/// <summary>At the load, after the lookups are bound: the commands get their connection, text and
		/// parameters (it must run once).</summary>
		private void PrepareCommands() { this.ConfigureOleDb(); }
		/// <summary>Then the detail and serial commands are set up.</summary>
		private void PrepareAdapterCommands() { this.InitializeAdapter(); }
		/// <summary>After the header's save met a record changed by another user (rolled back): the record is restored.</summary>
		private void RestoreRecord() { this.ShowOriginalData(); }
		/// <summary>The grids' layouts: saved (true) or, at the end of the load, restored from the registry (false).</summary>
		private void SaveOrRestoreLayouts(bool state) { this.SaveOrRestoreGridLayouts(state); }
		private void are() { this.ClearSalesAmount(); }
		private void FillCustomerAddress() { this.PopulateCustomerAddress(); }
		/// <summary>After an account is chosen (after its address): the lines are filled from the account's jobs.</summary>
		private void arg(string account) { this.PopulateJobs(account); }
		/// <summary>The print data of layouts 5/3 (false) and 11 (true): .AccountCurrency's SaveExtraInformation
		/// fills agz's header and line tables for the current
		/// invoice.</summary>
		private void asm(bool state) { this.SaveExtraInformation(state); }
		/// <summary>After the load, an invoice's or the delivery fields' fill and on the second tab: the
		/// amount boxes are formatted again.</summary>
		private void FormatAmountBoxes() { this.FormatAmountTextBoxes(); }
		/// <summary>The delivery source combo (agg): the header's delivery fields are filled again from the chosen source.</summary>
		private void ata() { this.FillDeliveryFromSource(); }
		/// <summary>F5 on the header, when the number button (agl) shows: a new number (.Delivery's
		/// AddNewDocument, which that button's Click runs).</summary>
		private void NewDocument() { this.AddNewDocument(); }
		/// <summary>The document button on a serial line: the serial panel for the line's item.</summary>
		private void ShowSerialPanel() { this.ListToDetail(); }
		/// <summary>On a compound line: the compound panel.</summary>
		private void ShowCompoundPanel() { this.Cost_SC_Calculate(); }
		/// <summary>At an invoice's load: its serial rows and its compound rows.</summary>
		private void atr(string code) { this.SearchSerialByDocKey(code); }
		private void LoadCompoundRows(string code) { this.LoadInventoryCS(code); }
		/// <summary>After the report designer saved a layout under a new name, and at the load of form 1: the layout
		/// list is read again and the new name selected in the layout combo, on the first page only.</summary>
		private void avd(string name) { this.SelectFilterItem(name); }
		private void ave(bool state) { this.FillFilterList(state); }
		/// <summary>The detail grid takes input only when the list has a record (the load turns it off, then on when
		/// records exist).</summary>
		private void EnableDetailGrid(bool state) { this.SetDetailGridEnabled(state); }
	}
}
