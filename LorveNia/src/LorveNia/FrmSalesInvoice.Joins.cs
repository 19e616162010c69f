// Short names that forward to the members holding the steps.
namespace LorveNia
{
	using DevExpress.XtraReports.UserDesigner;
	using System;

	public partial class FrmSalesInvoice
	{
		private void SetUpCommands() { this.PrepareCommands(); }
		private void WriteNewHeader() { this.InsertInvoiceHeader(); }
		private void WriteHeaderUpdate() { this.UpdateInvoiceHeader(); }
		private void bvr() { this.SaveInvoiceLines(); }
		private void WriteInvoiceDetails() { this.SaveInvoiceDetails(); }
		private void WriteBackOrderDetails() { this.SaveBackOrderDetails(); }
		private void WriteCustomerTransaction(string tranType, string paidTo, string number, int row) { this.SaveCustomerTransaction(tranType, paidTo, number, row); }
		private void WriteSalesDetails(string mcCode) { this.SaveSalesDetails(mcCode); }
		private void bvy() { this.pCreateTickSalesTable(); }
		private void UpdateInventorySerials() { this.pUpdateInventSerial(); }
		private void bwa() { this.pUpdateStock(); }
		private void WriteStockLines(string documentNo, string accountId, DateTime documentDate, string remarks) { this.pSaveStockLines(documentNo, accountId, documentDate, remarks); }
		private void WriteBankDetails() { this.pCreateBankDetailData(); }
		private void bwd() { this.Clean_bnClean(); }
		private void bwe() { this.daClean(); }
		private void DeleteCurrentRecord() { this.Delete_bnDelete(); }
		private void RemoveSalesLine() { this.pRemoveSalesLine(); }
		private void RemoveStockLine() { this.pRemoveStockLine(); }
		private void RemoveExtraLine() { this.pRemoveExtraLine(); }
		private string bya(string TheCode) { return this.GetLineAccNo(TheCode); }
		private void byb(string pszItemNo) { this.ProductBundle(pszItemNo); }
		private void bye() { this.CalculateAmount(); }
		private void byf() { this.ReCalculateAmount(); }
		private void ReselectLastReport() { this.SelectLastReport(); }
		private void byh() { this.LoadReport(); }
		private void byi(bool e) { this.CreateReportLines(e); }
		private void byk(bool lbDetailPic, bool lbHeaderPic) { this.Generate(lbDetailPic, lbHeaderPic); }
		private void byl() { this.GenerateData(); }
		private void bym() { this.GetComp(); }
		private void byq(string currencyCode) { this.applySellingRate(currencyCode); }
		private void byu() { this.computeFigure(); }
		private bool CheckItemNumbers() { return this.checkItemNoEmpty(); }
		private bool CheckPaymentType() { return this.validatePaymentType(); }
		private bool CheckPaymentTypeTotal() { return this.validatePaymentTypeTotal(); }
		private bool CheckCreditLimit() { return this.checkExceedCredit(); }
		private void ReloadSalesLines(string invoiceNo) { this.reloadSalesDetail(invoiceNo); }
		private void bzl() { this.SetPaymentTypeControls(); }
		private void bzo() { this._New(); }
		private bool bzp() { return this._CanUse(); }
		private void OpenSerialPanel() { this.ShowSerialPanel(); }
		private void HideSerialPanel() { this.CloseSerialPanel(); }
		private void LoadSerials(string itemCode) { this.LoadInventorySerial(itemCode); }
		private void FillOrderQuantities() { this.FillMissingOrderQuantity(); }
		private void cal() { this.ExecuteTransaction(); }
		private void cas() { this.TotalPrice(); }
		private void cat() { this.ClearTotalPrice(); }
		private void cau(string pMessage) { this.Error_Proc(pMessage); }
		private void caw(string pCondition) { this.Search_Proc(pCondition); }
		private void cax() { this.StartState(); }
		private bool cba() { return this.IfMasterOk(); }
		private void SaveAllocationRows() { this.DeleteSO(); }
		private void cbc() { this.UpdateSOInventoryBuf(); }
		private bool cbd() { return this.IfRefNoOk(); }
		private bool cbe() { return this.IfRefQtyOk(); }
		private void FrmSalesInvoice_SizeChanged(object sender, System.EventArgs e) { this.AdjustLayout(sender, e); }
		private bool cbs() { return this.IsTaxTotalUnchanged(); }
		private void SaveRecurringEntry() { this.SaveRecurring(); }
		private void LoadRecurringEntry() { this.LoadRecurring(); }
		private void cbz() { this.LoadInventoryReference(); }
		private void PickLotNumber() { this.SelectLotNumber(); }
		private double GetPromotion(string promoCode, string productCode, double quantity) { return this.CalculatePromotion(promoCode, productCode, quantity); }
		private void OpenReportDesigner() { this.DesignReport(); }
		private void LoadReportTypeList(bool skipReset) { this.LoadReportTypes(skipReset); }
		private void ReportDesigner_DesignerLoaded(object sender, DesignerLoadedEventArgs e) { this.OnDesignerLoaded(sender, e); }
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

// The save and stock steps' names of the form's views, grids, number box and flags.
namespace LorveNia
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using System.Data;

	public partial class FrmSalesInvoice
	{
		// The invoices (bgr, on Sales, moved by the toolbar) and their lines (bbg, on SalesDetail).
		private DataView dvSalesTable => this.bgr;
		private DataView dvSales => this.bbg;
		// The items (bgq, on Inventory, sorted by the key its Find takes).
		private DataView dvClassification => this.bgq;
		// The serials (bio, on InventorySerial) and the serial quantities (buh, on InventorySerialQDetail).
		private DataView dvSalesLines => this.bio;
		private GridView gvwSalesLines => this.boi;
		private DataView dvStockLines => this.buh;
		private GridView gvwStockLines => this.bqb;
		// The lines' view and grid; the save detaches the grid from its data while rows are written.
		private GridView gvwSales => this.bmg;
		private GridControl bdsSales => this.bmf;
		// The lines (detailView) and their grid (gcDetail) under the names of the checks and the allocation step.
		private DataView detailView => this.bbg;
		private GridControl gcDetail => this.bmf;
		// The number box (brm): .Toolbar asks about set transactions when it has the focus where .SaveStock
		// removes a line only when it has not, and selects it after a save; the shown number
		// (bdo), which .Toolbar's save empties where .SaveStock empties pLocalRefNo1.
		private ButtonEdit btnLocalRefNo => this.brm;
		private string pLocalRefNo1 { get => this.bdo; set => this.bdo = value; }
		// The document type (bcw) and the customer lookup (boc): in mode 2 the lookup is disabled.
		private int pFormMode { get => this.bcw; set => this.bcw = value; }
		private LookUpEdit oldRefNoButtonEdit => this.boc;
		private System.Windows.Forms.Panel pnlSummary => this.bjk;
		// The current invoice row (bbh), the cost total the stock steps leave (bdi) and the invoice's customer (bdr).
		private DataRowView drvSalesTable { get => this.bbh; set => this.bbh = value; }
		private double dBaseNetAmt { get => this.bdi; set => this.bdi = value; }
		private string pszRefNo { get => this.bdr; set => this.bdr = value; }
		// The form's flags: adding (bbu), editing (bbt), and the load and refresh flags bcd, bce, bcf and bcg.
		private bool bShowAll { get => this.bbu; set => this.bbu = value; }
		private bool bRefresh { get => this.bbt; set => this.bbt = value; }
		private bool bDDOEvent { get => this.bcd; set => this.bcd = value; }
		private bool bRefreshRef { get => this.bce; set => this.bce = value; }
		private bool bRefreshEvent { get => this.bcf; set => this.bcf = value; }
		private bool btnDelete { get => this.bcg; set => this.bcg = value; }
		private bool bIdle { get => this.bcb; set => this.bcb = value; }

		// The commands the price, additional-cost, serial and stock steps run, and the delete's commands.
		// sqlCheck is a command of its own.
		private System.Data.Odbc.OdbcCommand sqlGetRate => this.ayh;
		private System.Data.Odbc.OdbcCommand sqlInsDetRate => this.azl;
		private System.Data.Odbc.OdbcCommand sqlUpdDetRate => this.azm;
		private System.Data.Odbc.OdbcCommand sqlUpdAdditionalCost => this.azk;
		private System.Data.Odbc.OdbcCommand sqlUpdInventSerial => this.ayo;
		private System.Data.Odbc.OdbcCommand sqlInsStockLine => this.bao;
		private System.Data.Odbc.OdbcCommand sqlUpdStockLine => this.ban;
		private System.Data.Odbc.OdbcCommand sqlUpdStock => this.bap;
		private System.Data.Odbc.OdbcCommand sqlDelStockLine => this.bam;
		private System.Data.Odbc.OdbcCommand sqlTickSalesOrder => this.azy;
		private System.Data.Odbc.OdbcCommand sqlTickSales => this.azx;
		private System.Data.Odbc.OdbcCommand sqlTickDetailChild => this.baq;
		private System.Data.Odbc.OdbcCommand sqlDelBankDetail => this.azw;
	}
}
