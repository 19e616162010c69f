// The pieces call FrmSalesInvoice's steps by their short names, while the word-named pieces hold
// them under other names; each short name here forwards to the member that holds the step.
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
		private void FrmSalesInvoice_SizeChanged(object sender, System.EventArgs e) { this.AdjustLayout(sender, e); }
		private bool cbs() { return this.IsTaxTotalUnchanged(); }
		private void cbw() { this.SaveRecurring(); }
		private void cbx() { this.LoadRecurring(); }
		private void cbz() { this.LoadInventoryReference(); }
		private void ccb() { this.SelectLotNumber(); }
		private double ccc(string promoCode, string productCode, double quantity) { return this.CalculatePromotion(promoCode, productCode, quantity); }
		private void ccd() { this.DesignReport(); }
		private void ccf(bool skipReset) { this.LoadReportTypes(skipReset); }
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

// .SaveStock's names of the form's members (its views, grids, number box and flags), joined to the members
// the designer piece creates and the Load fills, by the type, the table, the columns each reads, and
// the order of use in .Toolbar's save and .FormState's LoadRecord and in FrmSalesInvoicePOS's same steps (cancelEdit,
// deleteRecord: the lines' grid detached while the tables change and reattached to the lines, the
// list emptied or the shown record loaded again by the number box's text).
namespace LorveNia
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using System.Data;

	public partial class FrmSalesInvoice
	{
		// The invoices (bgr, on Sales, whose position the toolbar moves) and their lines (bbg, on
		// SalesDetail, which LoadRecord loads): .SaveStock's empty branch (lines cleared, cct(false), number
		// reset) is .Toolbar's save's after the last record goes, and its lines carry the item (4542),
		// unit (18387), user type (33108) and 53722 values that .InputEvents copies into bbg's rows.
		private DataView dvSalesTable => this.bgr;
		private DataView dvSales => this.bbg;
		// The items (bgq, on Inventory, sorted on the key its Find takes): .LocalStock's stock step finds
		// the line's item in bgq, and .SheetImport reads 18387 from bgq's row as .SaveStock does.
		private DataView dvClassification => this.bgq;
		// The serials (bio, on InventorySerial, shown by boh/boi; bcy 2 opens them and makes bwg,
		// pRemoveSalesLine, the delete step) and the serial quantities (buh, on
		// InventorySerialQDetail, shown by bqa/bqb; bcy 4 opens them for bwh, pRemoveStockLine):
		// buh's rows carry the 33428 and 82847 values pUpdateStock reads, and the 4542, 18279 and
		// 36750 defaults that pSetStockLineParameters writes.
		private DataView dvSalesLines => this.bio;
		private GridView gvwSalesLines => this.boi;
		private DataView dvStockLines => this.buh;
		private GridView gvwStockLines => this.bqb;
		// The lines' view and grid: .Toolbar's save closes bmg's editor first, and detaches bmf from bbg
		// while rows are written and binds it to bbg again, where .SaveStock sets bdsSales's DataSource to
		// null and to dvSales (weaker: named as a binding source; no binding source is in any
		// piece, and bdsSales's only use is that data source).
		private GridView gvwSales => this.bmg;
		private GridControl bdsSales => this.bmf;
		// .Routines's name of the lines (detailView) and their grid (gcDetail): its save checks (cba,
		// cbd, cbe, which .Toolbar's save runs) walk the lines by the user type (33108) and the 17936
		// value with .SaveStock's user types (33088, 33145), and its allocation step writes the summed
		// quantity back into the current line and works the amounts out again (bye, over bbg),
		// and rebinds gcDetail as .FormState's LoadRecord rebinds bmf (weaker: .Routines's other columns are named in
		// plain words no other piece uses, and the lines' table it finds rows in is named by a
		// hidden id).
		private DataView detailView => this.bbg;
		private GridControl gcDetail => this.bmf;
		// The number box (brm): .Toolbar asks about set transactions when it has the focus where .SaveStock
		// removes a line only when it has not, and selects it after a save; the shown number
		// (bdo), which .Toolbar's save empties where .SaveStock empties pLocalRefNo1.
		private ButtonEdit btnLocalRefNo => this.brm;
		private string pLocalRefNo1 { get => this.bdo; set => this.bdo = value; }
		// The document type (bcw), the customer lookup (boc) and the panel beside it (bjk): .Toolbar's
		// save ends with "if bcw is 2, boc disabled and bjk hidden" where .SaveStock's restore and delete
		// end with "if pFormMode is 2, oldRefNoButtonEdit disabled and pnlSummary hidden"; the
		// restore puts the previous invoice's 18157 value, the customer (.PrintRows finds it in the
		// customers, .SaveHeader and .Cost pass bdr under that id), into oldRefNoButtonEdit.
		private int pFormMode { get => this.bcw; set => this.bcw = value; }
		private LookUpEdit oldRefNoButtonEdit => this.boc;
		private System.Windows.Forms.Panel pnlSummary => this.bjk;
		// The current invoice row that .Toolbar's save takes (bbh) before it runs the steps, the cost
		// .LocalStock/.Cost's stock steps leave (bdi, which .Posting resets and sums the same way), and the
		// customer that .Toolbar's save takes from the invoice (bdr), which .SaveHeader's and .Cost's writes pass
		// under the same id (18157) as .SaveStock's rate commands take pszRefNo, and which .InputEvents's price
		// read (ayh, sqlGetRate below) takes from the invoice's 18157 value.
		private DataRowView drvSalesTable { get => this.bbh; set => this.bbh = value; }
		private double dBaseNetAmt { get => this.bdi; set => this.bdi = value; }
		private string pszRefNo { get => this.bdr; set => this.bdr = value; }
		// The form's flags, in the order .SaveStock's restore and delete reset them and .Toolbar's save resets
		// its own (bbu, bbt, bcd, bce, bcf, bcg false; bcb true): adding (bbu) and editing (bbt),
		// as .SaveStock's delete calls needAddOrChange (EditRecord) unless either is set, as .FindItem does, and a
		// removed line sets editing as EditRecord does; the idle flag (bcb) that a save and .SaveStock's delete
		// clear at their start. bDDOEvent, bRefreshRef, bRefreshEvent and btnDelete are joined to
		// bcd, bce, bcf and bcg by that order only (weaker).
		private bool bShowAll { get => this.bbu; set => this.bbu = value; }
		private bool bRefresh { get => this.bbt; set => this.bbt = value; }
		private bool bDDOEvent { get => this.bcd; set => this.bcd = value; }
		private bool bRefreshRef { get => this.bce; set => this.bce = value; }
		private bool bRefreshEvent { get => this.bcf; set => this.bcf = value; }
		private bool btnDelete { get => this.bcg; set => this.bcg = value; }
		private bool bIdle { get => this.bcb; set => this.bcb = value; }

		// The commands .SaveStock's steps fill, joined to the commands .Commands's PrepareCommands (run by the
		// Load through bvj) sets up with the same parameter ids in the same order, which no other
		// piece runs: the item's price for the customer (ayh: 4542, 18157, as .InputEvents reads it), its
		// insert (azl: 18361, 4542, 18157, 36750) and update (azm: 18361, 36750, then the keys
		// 4542, 18157; which of the two is the insert rests on that order, weaker), the
		// additional cost (azk: 53073, 53068, 4542), the serials (ayo: 36834, 18031, 50454, 50447,
		// 36750, 36886), the stock lines' insert (bao: the fourteen ids pSetStockLineParameters
		// fills) and update (ban: the same and 36886), the stock update (bap: 70930, 85361, 36886)
		// and, set up with them, the stock lines' delete (bam: 36886), and the delete of the sales
		// order (azy: the one command with 42916). The same delete's other two steps are the
		// commands that take the same text ids in the twins' delete steps: the header's (azx:
		// 42591 with 36886, the header delete after the 42894 one in FrmSalesDemoSELMEZA's and
		// FrmSalesRTCS's whole-document deletes) and the document's other rows' (baq: 50432 with
		// 18031, the delete by document number in FrmInventoryTR's three-step voucher delete; the
		// one 18031 command that FrmSalesInvoiceC's set-up also holds and no step runs). The
		// save's delete of the removed bank lines (sqlDelBankDetail, one 36886 a line) is azw
		// (53135 with 36886: the set-up's one 36886 command left that no step runs, and the text
		// FrmPurchaseOrderRG1's designer gives its delete command odbcDeleteCommand5, beside the
		// same bank-line delete step, acgm). sqlCheck stays unjoined: several commands take its
		// one id (18031) and nothing tells which.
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
