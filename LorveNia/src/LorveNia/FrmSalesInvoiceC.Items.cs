// More fields of FrmSalesInvoiceC, the column names its detail code reads, and the small popup grids it shows.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using System.Collections;
	using System.Data;
	using System.Data.Odbc;
	using System.IO;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceC
	{
		/// <summary>Column names of the sales invoice detail rows.</summary>
		private static class edSalesInvoiceDTL
		{
			public const string InvoiceDtlAutoNo = nameof(InvoiceDtlAutoNo), InvoiceQty = nameof(InvoiceQty), ItemUnit = nameof(ItemUnit),
				ItemUseUnit = nameof(ItemUseUnit), MinPrice = nameof(MinPrice), StockStatus = nameof(StockStatus), SubQty = nameof(SubQty),
				UOM = nameof(UOM), UnitPrice = nameof(UnitPrice);
		}
		private static class edSalesInvoiceDTLA
		{
			public const string AmtBalStk = nameof(AmtBalStk), FOCQty = nameof(FOCQty), TaxAmt = nameof(TaxAmt);
		}
		private static class edSalesInvoice
		{
			public const string Amount = nameof(Amount), InvoiceNo = nameof(InvoiceNo);
		}
		private static class edMiscTable
		{
			public const string Area = nameof(Area), Zone = nameof(Zone);
		}
		private static class edStockMaster
		{
			public const string ConvRate = nameof(ConvRate);
		}
		private static class edBankDebitCredit
		{
			public const string ConvertedAmt = nameof(ConvertedAmt);
		}
		/// <summary>The report kinds this screen asks FrmMain for.</summary>
		private static class enumReport1
		{
			public const string SalesInvoice = nameof(SalesInvoice);
		}

		/// <summary>The unit/discount list shown under a detail cell (.DetailGrid's names of its grid, view and code column).</summary>
		private class UnitListGrid
		{
			internal GridControl gcList;
			internal GridView gvList;
			internal GridColumn colCode;
		}

		/// <summary>The bank detail list shown under the bank amount.</summary>
		private class BankDetailGrid : UserControl
		{
			internal GridControl gcBankDetail = new GridControl();
			internal GridView gvBankDetail = new GridView();

			public BankDetailGrid()
			{
				this.gcBankDetail.Dock = DockStyle.Fill;
				this.gcBankDetail.MainView = this.gvBankDetail;
				this.Controls.Add(this.gcBankDetail);
			}
		}

		/// <summary>The lookup list whose layout is kept in the registry.</summary>
		private class LookupGrid
		{
			internal GridView gvLookup;
		}

		/// <summary>The deposit popup grid (zy) under the name the cell-edit steps use.</summary>
		private class DepositGridRef
		{
			internal GridView yng;
		}

		private DepositGridRef PopUpDg => new DepositGridRef { yng = this.zy.gridViewDPD };
		private System.ComponentModel.IContainer components => this.apa;
		private System.IDisposable swfxxx;
		private MemoryStream ms1;
		private dsBank dsBank = new dsBank();
		private DataRowView drvMaster;
		private bool bAddMode { get => this.aaf; set => this.aaf = value; }
		// The unit popup: the unit grid's keys and double click take the code column's value and close the popup.
		private UnitListGrid ucUnitList => new UnitListGrid { gcList = this.zw.gridPopup, gvList = this.zw.viewPopup, colCode = this.zw.colId };
		private BankDetailGrid ucBankDetail = new BankDetailGrid();
		private Popup popupBankField;
		private Popup popupUnit => this.zx;
		private Popup popupBank => this.popupBankField ?? (this.popupBankField = new Popup(this.ucBankDetail));
		// The record lookup's grid, whose layout is kept with the grids'.
		private LookupGrid lookupPopup => new LookupGrid { gvLookup = this.aaa.gridView1 };
		private MemoryStream msItemListLayout = new MemoryStream();
		private MemoryStream msItemStockLayout = new MemoryStream();
		// The lines' grid (gcSalesDetail), unbound while rows are written and bound again after.
		private GridControl gridDetail => this.gcSalesDetail;
		private GridControl gcDetail => this.gcSalesDetail;
		private GridControl dgSales => this.gcSalesDetail;
		// The form's mode, taken from FrmMain.piFormNo (1 the invoice).
		private int pInvoiceMode => this.abb;
		private double mySubTotal, myRounding, nAmountTendered, pPreviousAmount, dTaxAmtOld;
		// The header discount the deposit and tax steps test.
		private double pDepositAmount => this.abf;
		// .Toolbar's document total and tax: the totals .Totals's CalculateTotals computes (abe, the invoice total shown in aic;
		// abj, its tax shown in aid), which .SaveLines's customer entry sends as the invoice's amount and tax,
		// as .Toolbar sends its total to the customer's balance.
		private double myDocTotal { get => this.abe; set => this.abe = value; }
		private double myTaxTotal { get => this.abj; set => this.abj = value; }
		private string invoiceNo, psInvoiceNo, sFilterType;
		// The reference, written with the new header.
		private string psReference { get => this.abt; set => this.abt = value; }
		private int iDetailRow, pEditRows, pAccountPeriod, pRows, menuMode, curRow, currPopupRow;
		// .Records's name for the panel shown (abd): after a cancel, the list (0) gets the screen's toolbar
		// state and a detail panel only Delete, as ReturnToList and ListToDetail set them.
		private int recordStatus => this.abd;
		// The panel shown, which the toolbar's delete acts on (.Toolbar's name for abd: 0 the list, 2 the
		// serial panel, 3 the compound panel).
		private int pWhich => this.abd;
		// The promotion applies when the customer's price list (acj) equals acl.
		private string pTaxCalcType => this.acj;
		private string pTaxCalcAuto => this.acl;
		// The screen's toolbar state that the load sets (zq) and a cancel gives back.
		private RefreshToolbarText toolbarState => this.zq;
		private RefreshToolbarText RecordButton => this.zq;
		private ArrayList psConnectionType = new ArrayList();
		private ArrayList prAccessConnection => this.acp;
		private ArrayList ReportTable => this.acq;
		private GeneralPurpose objInsertCommandRegistry = new GeneralPurpose();
		private OdbcCommand objStandardItemCommand = new OdbcCommand();
		private System.Drawing.Color pbColorBackGround = FrmMain.pcSkillColor;
		private bool fm_IsLocked => this.AmountIsReCalc;
		// The save's flag, under which SavePayment writes its rows.
		private bool pbAdd => this.fm_IsSaveOK;
		// .CellEdit's app and apq follow the positions of zt and afy (the constructor's wiring).
		private DataView DVTerm => this.zt;
		private DataView DVDis => this.afy;
	}
}
