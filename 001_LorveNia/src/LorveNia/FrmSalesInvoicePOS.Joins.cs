// FrmSalesInvoicePOS's pieces call its steps by their short names, while the word-named pieces hold
// them under other names. Paired by declaration order and signature: the short names follow the
// order of the members, so aubi..aubq are the nine methods of .4, aucz..audf those of .6,
// audi..audk the report fills of .7 (AddReportPage before them), audl..audn .8, audo..audw .9,
// audx..aufc .10, aufd..aufv .11 and aufw..augf .12 (anchors: aucz(string) is fnSetItemDetail,
// audq(double, string) UpdateLedgerStockAmount, audu() and aueq() the bool checks, aufs(string,
// string, double) CompileDiscount, aufj the Resize handler, augf(bool) SetInputEnabled).
namespace LorveNia
{
	using System;

	public partial class FrmSalesInvoicePOS
	{
		private void aubi() { this.saveSalesDetail(); }
		private void aubj() { this.updateQuotation(); }
		private void aubk(string sCurrCode, string sLocation, string sSalesType) { this.saveMemo(sCurrCode, sLocation, sSalesType); }
		private void aubl(string sSalesType) { this.saveNewSalesDetail(sSalesType); }
		private void aubm() { this.updateStockQty(); }
		private void aubn() { this.cancelEdit(); }
		private void aubo() { this.deleteRecord(); }
		private void aubp() { this.deleteItemRow(); }
		private void aubq() { this.deletePayTypeRow(); }
		private void aucz(string sItemId) { this.fnSetItemDetail(sItemId); }
		private void auda() { this.fnSetLastReport(); }
		private void audb() { this.fnSaveAndPreview(); }
		private void audi() { this.FillInvoiceReportWithDetails(); }
		private void audj() { this.FillInvoiceReport(); }
		private void audk() { this.FillReceiptReport(); }
		private void audo() { this.SaveReceipt(); }
		private void audp() { this.PostGeneralLedger(); }
		private void audq(double amt, string busDocNo) { this.UpdateLedgerStockAmount(amt, busDocNo); }
		private bool audu() { return this.ValidateSetItems(); }
		private void aueb(string itemno) { this.PutInvDetailToCs(itemno); }
		private void auek() { this.gridCS(); }
		private bool aueq() { return this.CheckDetailItems(); }
		private bool aues() { return this.CheckPaymentTotal(); }
		private void auew() { this.ClearPayment(); }
		private void auex(string message) { this.RollbackAndShow(message); }
		private void aufc(string tranNo) { this.LoadInventoryCS(tranNo); }
		private bool aufg() { return this.IsRevenueTotalEquatoStkCodeQty(); }
		private void aufh() { this.UpdateRevenue(); }
		private void aufi() { this.UpdateSales(); }
		private void aufj(object sender, EventArgs e) { this.FrmSalesInvoicePOS_Resize(sender, e); }
		private void aufl() { this.RefreshOutstandingSales(); }
		private double aufs(string pstkcode, string pFittingFor, double pOrderQty) { return this.CompileDiscount(pstkcode, pFittingFor, pOrderQty); }
		private void aufv() { this.OnclickedForeignInv(); }
		private void augf(bool enabled) { this.SetInputEnabled(enabled); }

		// The word-named pieces call the same steps under their own names.
		private void EnableToolBarButton(LorveNiaEnum.RefreshToolbarText value) { this.aubs(value); }
		private void DeleteRecord() { this.deleteRecord(); }
		private void msg(string message) { this.auex(message); }
		private void ReportPostingError(string message) { this.auex(message); }
		private void ShowException(string message) { this.auex(message); }
	}
}
