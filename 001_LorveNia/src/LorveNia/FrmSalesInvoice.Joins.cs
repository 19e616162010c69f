// The pieces call FrmSalesInvoice's steps by their short names, while the word-named pieces hold
// them under other names. Paired by signature and declaration order (the short names follow the
// order of the members: bvk..bvo and bwj..bwx hold their places in .5 and .9, the steps between
// them are the members of the pieces in between, in order).
namespace LorveNia
{
	using DevExpress.XtraReports.UserDesigner;
	using System;

	public partial class FrmSalesInvoice
	{
		private void bvj() { this.PrepareCommands(); }
		private void bvp() { this.InsertInvoiceHeader(); }
		private void bvq() { this.UpdateInvoiceHeader(); }
		private void bvr() { this.SaveInvoiceLines(); }
		private void bvs() { this.SaveInvoiceDetails(); }
		private void bvt() { this.SaveBackOrderDetails(); }
		private void bvu(string tranType, string paidTo, string number, int row) { this.SaveCustomerTransaction(tranType, paidTo, number, row); }
		private void bvx(string mcCode) { this.SaveSalesDetails(mcCode); }
		private void bvy() { this.pCreateTickSalesTable(); }
		private void bvz() { this.pUpdateInventSerial(); }
		private void bwa() { this.pUpdateStock(); }
		private void bwb(string documentNo, string accountId, DateTime documentDate, string remarks) { this.pSaveStockLines(documentNo, accountId, documentDate, remarks); }
		private void bwc() { this.pCreateBankDetailData(); }
		private void bwd() { this.Clean_bnClean(); }
		private void bwe() { this.daClean(); }
		private void bwf() { this.Delete_bnDelete(); }
		private void bwg() { this.pRemoveSalesLine(); }
		private void bwh() { this.pRemoveStockLine(); }
		private void bwi() { this.pRemoveExtraLine(); }
		private string bya(string TheCode) { return this.GetLineAccNo(TheCode); }
		private void byb(string pszItemNo) { this.ProductBundle(pszItemNo); }
		private void bye() { this.CalculateAmount(); }
		private void byf() { this.ReCalculateAmount(); }
		private void byg() { this.SelectLastReport(); }
		private void byh() { this.LoadReport(); }
		private void byi(bool e) { this.CreateReportLines(e); }
		private void byk(bool lbDetailPic, bool lbHeaderPic) { this.Generate(lbDetailPic, lbHeaderPic); }
		private void byl() { this.GenerateData(); }
		private void bym() { this.GetComp(); }
		private void byq(string currencyCode) { this.applySellingRate(currencyCode); }
		private void byu() { this.computeFigure(); }
		private bool byv() { return this.checkItemNoEmpty(); }
		private bool byx() { return this.validatePaymentType(); }
		private bool byy() { return this.validatePaymentTypeTotal(); }
		private bool byz() { return this.checkExceedCredit(); }
		private void bzf(string invoiceNo) { this.reloadSalesDetail(invoiceNo); }
		private void bzl() { this.SetPaymentTypeControls(); }
		private void bzo() { this._New(); }
		private bool bzp() { return this._CanUse(); }
		private void bzt() { this.ShowSerialPanel(); }
		private void cac() { this.CloseSerialPanel(); }
		private void cad(string itemCode) { this.LoadInventorySerial(itemCode); }
		private void caf() { this.FillMissingOrderQuantity(); }
		private void cal() { this.ExecuteTransaction(); }
		private void cas() { this.TotalPrice(); }
		private void cat() { this.ClearTotalPrice(); }
		private void cau(string pMessage) { this.Error_Proc(pMessage); }
		private void caw(string pCondition) { this.Search_Proc(pCondition); }
		private void cax() { this.StartState(); }
		private bool cba() { return this.IfMasterOk(); }
		private void cbb() { this.DeleteSO(); }
		private void cbc() { this.UpdateSOInventoryBuf(); }
		private bool cbd() { return this.IfRefNoOk(); }
		private bool cbe() { return this.IfRefQtyOk(); }
		private void cbj(object sender, System.EventArgs e) { this.AdjustLayout(sender, e); }
		private bool cbs() { return this.IsTaxTotalUnchanged(); }
		private void cbw() { this.SaveRecurring(); }
		private void cbx() { this.LoadRecurring(); }
		private void cbz() { this.LoadInventoryReference(); }
		private void ccb() { this.SelectLotNumber(); }
		private double ccc(string promoCode, string productCode, double quantity) { return this.CalculatePromotion(promoCode, productCode, quantity); }
		private void ccd() { this.DesignReport(); }
		private void ccf(bool skipReset) { this.LoadReportTypes(skipReset); }
		private void ccg(object sender, DesignerLoadedEventArgs e) { this.OnDesignerLoaded(sender, e); }
		private void cci() { this.LoadBuyers(); }
		private void ccr() { this.SelectPopupValue(); }
		private void cct(bool enabled) { this.SetDetailGridEnabled(enabled); }
		private void ccx(object sender, EventArgs e) { this.DetailView_StartAdd(sender, e); }
		private bool cec() { return this.CheckSerialQuantities(); }
		private void cej(string serialNo) { this.LoadSerialDetail(serialNo); }
		private bool cfa() { return this.ValidateNewNumber(); }
		private Boolean cfv() { return this.CheckCreditCardAmount(); }
		private void cfz(bool status, string number) { this.SaveCreditCardDetail(status, number); }
		private void cgi() { this.SetWorksheetTitles(); }
	}
}
