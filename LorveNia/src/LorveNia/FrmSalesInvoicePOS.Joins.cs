// Short names that forward to the members holding the steps.
namespace LorveNia
{
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoicePOS
	{
		/// <summary>
		/// Each wrapper passes its arguments unchanged to the member it names and hands back that
		/// member's result. Its effects and exceptions are therefore those of the target.
		/// </summary>
		private void SaveDetailLines() { this.saveSalesDetail(); }
		private void UpdateQuotationLines() { this.updateQuotation(); }
		private void SaveMemoLines(string sCurrCode, string sLocation, string sSalesType) { this.saveMemo(sCurrCode, sLocation, sSalesType); }
		private void SaveNewDetailLines(string sSalesType) { this.saveNewSalesDetail(sSalesType); }
		private void UpdateStockQuantities() { this.updateStockQty(); }
		private void CancelChanges() { this.cancelEdit(); }
		private void DeleteInvoice() { this.deleteRecord(); }
		private void DeleteItemLine() { this.deleteItemRow(); }
		private void DeletePaymentLine() { this.deletePayTypeRow(); }
		private void FillItemDetail(string sItemId) { this.fnSetItemDetail(sItemId); }
		private void SelectLastReport() { this.fnSetLastReport(); }
		private void SaveAndPreview() { this.fnSaveAndPreview(); }
		private void FillDetailedInvoiceReport() { this.FillInvoiceReportWithDetails(); }
		private void FillInvoiceReportRows() { this.FillInvoiceReport(); }
		private void FillReceiptReportRows() { this.FillReceiptReport(); }
		private void SaveReceiptRecord() { this.SaveReceipt(); }
		private void PostLedger() { this.PostGeneralLedger(); }
		private void UpdateLedgerStock(double amt, string busDocNo) { this.UpdateLedgerStockAmount(amt, busDocNo); }
		private bool ValidateSetItemLines() { return this.ValidateSetItems(); }
		private void FillSerialsFromDetail(string itemno) { this.PutInvDetailToCs(itemno); }
		/// <summary>
		/// Forwards to gridCS with no arguments.
		/// </summary>
		private void auek() { this.gridCS(); }
		private bool CheckItemLines() { return this.CheckDetailItems(); }
		private bool CheckPaymentSplit() { return this.CheckPaymentTotal(); }
		private void ClearPaymentFields() { this.ClearPayment(); }
		private void RollbackWithMessage(string message) { this.RollbackAndShow(message); }
		private void LoadCompoundLines(string tranNo) { this.LoadInventoryCS(tranNo); }
		private bool RevenueMatchesStock() { return this.IsRevenueTotalEquatoStkCodeQty(); }
		private void UpdateRevenueRows() { this.UpdateRevenue(); }
		private void UpdateSalesRows() { this.UpdateSales(); }
		/// <summary>
		/// Passes the same sender and arguments on to the Resize handler.
		/// </summary>
		private void FrmSalesInvoicePOS_SizeChanged(object sender, EventArgs e) { this.FrmSalesInvoicePOS_Resize(sender, e); }
		private void RefreshOutstanding() { this.RefreshOutstandingSales(); }
		/// <summary>
		/// Returns CompileDiscount's result for the same item code, fitting and order quantity.
		/// </summary>
		private double aufs(string pstkcode, string pFittingFor, double pOrderQty) { return this.CompileDiscount(pstkcode, pFittingFor, pOrderQty); }
		private void LoadOnlineInventory() { this.OnclickedForeignInv(); }
		private void EnableInput(bool enabled) { this.SetInputEnabled(enabled); }

		// The form's own fields and controls under the names the save and record steps use.
		private bool isSaveOk { get { return this.atsj; } set { this.atsj = value; } }
		/// <summary>
		/// isSaveOk, pblnCommit, postingEnabled and oCmdNoExec all read the one field atsj. Writing
		/// isSaveOk or pblnCommit therefore changes what the others report: setting isSaveOk to
		/// false makes postingEnabled and oCmdNoExec false as well.
		/// </summary>
		private bool pblnCommit { get { return this.atsj; } set { this.atsj = value; } }
		private bool postingEnabled => this.atsj;
		private bool oCmdNoExec => this.atsj;
		/// <summary>
		/// isAdd, isAdding and pblnAdding share atrz, and only pblnAdding can write it, so any set
		/// through pblnAdding shows at once in the other two.
		/// </summary>
		private bool isAdd => this.atrz;
		private bool isAdding => this.atrz;
		private bool pblnAdding { get { return this.atrz; } set { this.atrz = value; } }
		/// <summary>
		/// isEdit, isEditing and pblnEditing share atry in the same way, and only pblnEditing
		/// writes it.
		/// </summary>
		private bool isEdit => this.atry;
		private bool isEditing => this.atry;
		private bool pblnEditing { get { return this.atry; } set { this.atry = value; } }
		private LorveNiaEnum.RefreshToolbarText toolbarRefresh => this.atrl;
		/// <summary>
		/// All four names return the open-invoices view atvq. A filter, sort or current position
		/// set through one name is seen through every other.
		/// </summary>
		private DataView dtpFilter => this.atvq;
		private DataView dtvInvoiceHeader => this.atvq;
		private DataView receiptHeaderView => this.atvq;
		private DataView Sales => this.atvq;
		/// <summary>
		/// Both names return the same dataset object atvt, so tables filled through one are the
		/// ones read through the other.
		/// </summary>
		private dsInventory SaleAcDB => this.atvt;
		private dsInventory dsSalesInvoice => this.atvt;
		/// <summary>
		/// All five names return atro, the view over SalesDetail, so rows added or filtered through
		/// any name are the invoice's lines.
		/// </summary>
		private DataView dvSalesDetail => this.atro;
		private DataView dtMainDataInvoice => this.atro;
		private DataView salesLinesView => this.atro;
		private DataView dvInvoiceLines => this.atro;
		private DataView SaleDetail => this.atro;
		/// <summary>
		/// drowMaster, currentReceipt and fdrCurrentRow read and write the single field atrp.
		/// Assigning a row under one name moves the current row for all three.
		/// </summary>
		private DataRowView drowMaster { get { return this.atrp; } set { this.atrp = value; } }
		private DataRowView currentReceipt { get { return this.atrp; } set { this.atrp = value; } }
		private DataRowView fdrCurrentRow { get { return this.atrp; } set { this.atrp = value; } }
		/// <summary>
		/// The detail grid control and its view under the names the save and report steps use.
		/// </summary>
		private GridControl grd3DJPEG => this.gcDetail;
		private GridView grdSalesItem => this.gvDetail;
		/// <summary>
		/// cbLocation returns the invoice-number combo, not a separate control.
		/// </summary>
		private ComboBox cbLocation => this.cboInvoiceNo;
		/// <summary>
		/// deTransDate, dtpBusDocDate and dtpReceiptDate all return dtpInvoiceDate. A value set
		/// under any of them is the invoice date and raises its ValueChanged handler when it
		/// changes.
		/// </summary>
		private DateTimePicker deTransDate => this.dtpInvoiceDate;
		private DateTimePicker dtpBusDocDate => this.dtpInvoiceDate;
		private DateTimePicker dtpReceiptDate => this.dtpInvoiceDate;
		private DataView dvItem => this.atvp;
		/// <summary>
		/// Both names return the one GeneralPurpose object atrx, so its state is shared between
		/// callers under either name.
		/// </summary>
		private GeneralPurpose formOperation => this.atrx;
		private GeneralPurpose oGeneralPurpose => this.atrx;
		// The cost of sale the stock steps of .StockValue leave (attj), as updateStockQty reads it.
		private double pdCost { get { return this.attj; } set { this.attj = value; } }
		private double maTtlAmt => this.atte;

		// The commands the save steps fill under their own names: 28 new line, 1 line delete, 29 line update,
		// 26 new sales line; 25 receipt header, 9 receipt line, 12 journal line (the number of parameters each takes).
		private System.Data.Odbc.OdbcCommand flpNewDetail => this.atpk;
		/// <summary>
		/// Each getter returns the same command object every time. Parameter values set under one
		/// name are still on the command when another step uses it.
		/// </summary>
		private System.Data.Odbc.OdbcCommand flpDelDetail => this.atpl;
		private System.Data.Odbc.OdbcCommand flpEditDetail => this.atpm;
		private System.Data.Odbc.OdbcCommand flpNewSalesDetail => this.atqx;
		private System.Data.Odbc.OdbcCommand cmdReceiptHeader => this.atqq;
		private System.Data.Odbc.OdbcCommand cmdReceiptDetail => this.atqr;
		private System.Data.Odbc.OdbcCommand cmdJournalLine => this.atqt;
		// The record load's compound lines (atrd) and serials (atpx).
		private System.Data.Odbc.OdbcCommand cmdInventoryCS => this.atrd;
		private System.Data.Odbc.OdbcCommand cmdInvSerial => this.atpx;

		// The same steps under other names.
		private void EnableToolBarButton(LorveNiaEnum.RefreshToolbarText value) { this.RefreshToolbar(value); }
		/// <summary>
		/// DeleteRecord and deleteRecord are distinct members because C# is case-sensitive. This
		/// one only forwards to the other.
		/// </summary>
		private void DeleteRecord() { this.deleteRecord(); }
		/// <summary>
		/// msg, ReportPostingError and ShowException all reach RollbackAndShow through
		/// RollbackWithMessage, passing the message unchanged.
		/// </summary>
		private void msg(string message) { this.RollbackWithMessage(message); }
		private void ReportPostingError(string message) { this.RollbackWithMessage(message); }
		private void ShowException(string message) { this.RollbackWithMessage(message); }
	}
}
