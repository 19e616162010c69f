// Fields of FrmSalesInvoiceC; names the designer does not create are created here.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraTab;
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Data.Odbc;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceC
	{
		// The amount .DetailGrid's DistAmt_Changed spreads over the lines: the box aib, whose Validated runs that
		// step (txtDistAmt_Validated) and whose key press (txtDistAmt_KeyPress, .InputEvents's tbCurrAmount_KeyPress, wired on aib alone) sets aat on
		// every key, the flag the step waits for and clears.
		private bool bDistAmtChanged { get => this.aat; set => this.aat = value; }
		private TextBox txtDistAmt => this.aib;
		// .DetailGrid's lines view: the designer's zt (SalesDetail, the lines grid gvSalesDetail's view, dvDetail): its unit
		// popup takes the line at this view's position and anchors at gvDetail's (gvSalesDetail's) focused cell.
		private DataView dvSalesInvoiceDTL => this.zt;
		// The edit flag under the name the detail grid's steps use.
		private bool bEditMode { get => this.aae; set => this.aae = value; }
		// The tax amount .DetailGrid's TaxAmt_Changed spreads over the lines: the box aey, on whose Validated alone the
		// designer wires that step (txtTaxAmt_Validated; .DetailGrid's members txtDistAmt_Validated..avp follow its order: DistAmt_Changed, TaxAmt_Changed,
		// btnBank_Click, GetBankDetail, SetBankPaid, SavePaymentTotalMatched, SavePayment, the unit editor's three).
		private TextBox txtTaxAmt => this.aey;
		// The bank amount box, at which .DetailGrid's btnBank_Click opens the bank popup and into which its
		// SetBankPaid writes the paid total that it also writes to the header's Amount: the designer's
		// alh (txtAmount), the read-only box bound to aek's Amount right beside the bank button alg
		// (cmdEdit, whose Click avi runs btnBank_Click); .Load hides the two together.
		private TextBox txtBankAmt => this.alh;
		// .DetailGrid's header view: the designer's aek (Sales, dvInvoice): SetBankPaid writes the paid total to
		// this view's Amount and to txtBankAmt (alh), the box bound to aek's Amount.
		private DataView dvSalesInvoice => this.aek;
		// The bank-detail command.
		private OdbcCommand cmdBankDetail = new OdbcCommand();
		// The change mark: New sets it and the save clears it.
		private bool bModified { get => this.fm_IsDataUpdated; set => this.fm_IsDataUpdated = value; }
		private OdbcCommand cmdBankUpdate = new OdbcCommand();
		private ArrayList arrUnitSet = new ArrayList();
		// The stock button turns the tab control (cboSearchType) to its stock page.
		private System.Windows.Forms.TabControl cboSearchType => this.adu;
		private ArrayList arrDisc => this.adf;
		private ArrayList arrUnit = new ArrayList();
		// The item tabs (aif): its first page holds the lines' grid gcSalesDetail (view gvSalesDetail), its second (ajh) the
		// second lines' grid aji (view ajj, over zt). The unit popup and the discount step act on the view
		// of the page shown: gvDetailC is ajj, whose unit editor (ajq, column ajp) opens the popup and
		// whose discount editor (ajm, column ajl) runs DiscC_Changed, as gvSalesDetail's unit editor (aix, column
		// aiw) and discount editor (ait, column ais) do for gvDetail; .DetailGrid's other line steps read the
		// column whose editor runs them (aim's ail, aio's ain, aiq's aip, aiv's aiu).
		private XtraTabControl tabDetail => this.aif;
		// The lines' view (gvSalesDetail); the save closes its editor first.
		private GridView gvDetail => this.gvSalesDetail;
		// .DetailGrid's SelectFilterItem and FillFilterList (avd, ave): the layout combo afx and its lists acp and acq.
		private ComboBox cboSearch => this.afx;
		private GridView gvDetailC => this.ajj;
		private ArrayList arrFilter => this.acp;
		private GridColumn colUnit => this.aiw;
		private GridColumn colUnitC => this.ajp;
		private GridColumn colQty => this.ail;
		private bool bCellChanged;
		private ArrayList arrFilterType = new ArrayList();
		// The stock list of the inventory page (agf, over InventoryR, sorted by item) under the name the
		// stock-information button uses.
		private DataView dvStockMaster => this.agf;
		private ArrayList arrFilter2 { get => this.acq; set => this.acq = value; }
		private GeneralPurpose libMain = new GeneralPurpose();
		// The item list a line's item is found in for its conversion rate.
		private DataView dvStockUnit => this.aej;
		private GridColumn colSubQty => this.ain;
		private GridColumn colUnitPrice => this.aip;
		private bool bPriceChanged;
		private GridColumn colDisc => this.ais;
		private GridColumn colDiscC => this.ajl;
		private GridColumn colItemTax => this.aiu;
		private bool IsReCalc;
		// .CellEdit's apr runs on the item grid ahg's double click (the designer's wiring): its list is ahg's source agf,
		// its view ahg's main view ahl.
		private DataView DVItems => this.agf;
		private GridView grdViewItem => this.ahl;
		// Escape selects the number box on the tab control's first page unless the form is locked.
		private System.Windows.Forms.TabControl tabControl1 => this.adu;
		private bool AmountIsReCalc;
		private LorveNia.ButtonEdit txtPerDis => this.aoj;
		// Commands set up by ConfigureOleDb, under the names of the save and record steps.
		private OdbcCommand objInsertDocumentCommand => this.ya;
		private OdbcCommand objUpdateCostCommand => this.yb;
		private OdbcCommand objItemCostCommand => this.yc;
		private OdbcCommand objItemCostByGroupCommand => this.yd;
		private OdbcCommand objItemBalanceByGroupCommand => this.ye;
		private OdbcCommand objItemBalanceCommand => this.yf;
		private OdbcCommand objUpdateAmountCommand => this.yg;
		private OdbcCommand objDeleteAmountCommand => this.yh;
		private OdbcCommand objInsertLedgerCommand => this.yi;
		private OdbcCommand objInsertLedgerLineCommand => this.yj;
		private OdbcCommand objItemSerialCommand => this.yk;
		private OdbcCommand objSelectQuotationCommand => this.yl;
		private OdbcCommand objInsertDocumentLineCommand => this.ym;
		private OdbcCommand objInsertDeliveryLineCommand => this.yn;
		private OdbcCommand objUpdateItemQuantityCommand => this.yo;
		private OdbcCommand objInsertCustomerPriceCommand => this.yp;
		private OdbcCommand objUpdateCustomerPriceCommand => this.yq;
		private OdbcCommand objCustomerPriceCommand => this.yr;
		private OdbcCommand objCustomerBalanceCommand => this.ys;
		private OdbcCommand objCustomerCreditCommand => this.yt;
		private OdbcCommand objCurrencyComboCommand => this.yu;
		private OdbcCommand objEmployeeLookupCommand => this.yv;
		private OdbcCommand objGetLocationCommand => this.yw;
		private OdbcCommand objGetInvoiceFromNoSeriesCommand => this.yx;
		private OdbcCommand objGetNoSeriesDateCommand => this.yy;
		private OdbcCommand objDeleteDeliveryLineCommand => this.yz;
		private OdbcCommand objUpdateEmployeeNoSeriesLineCommand => this.za;
		private OdbcCommand objSalesInformationCommand4 => this.zb;
		private OdbcCommand objCheckExistingSalesInformationCommand => this.zc;
		private OdbcCommand objSelectSalesOrderDateCommand => this.zd;
		private OdbcCommand objCompanyLookupCommand => this.ze;
		private OdbcCommand objSalesInformationCommand2 => this.zf;
		private OdbcCommand objSalesInformationCommand3 => this.zg;
		private OdbcCommand objSelectSalesOrderCommand => this.zh;
		private OdbcCommand objCheckSalesInformationCommook => this.zi;
		private OdbcCommand objItemInformationCommand => this.zj;
		private OdbcCommand objInvoiceReferenceCommand = new OdbcCommand();
		private OdbcCommand objCustomerDetailCommand = new OdbcCommand();
		private OdbcCommand objDepartmentLookupCommand = new OdbcCommand();
		private OdbcCommand objItemTxLookupCommand => this.zn;
		private OdbcCommand objQuotationSalesCommand => this.xh;
		private OdbcCommand objSelectStandardItemCommand => this.xc;
		private OdbcCommand objCheckSalesOrderCommand = new OdbcCommand();
		private DbProviderClass objParameterHelper = new DbProviderClass();
		private OdbcCommand objSelectQuotationSalesCommand = new OdbcCommand();
		private OdbcCommand objItemLookupCommand => this.xi;
		private OdbcCommand objItemPriceCommand => this.xj;
		private OdbcCommand objItemCustomerPriceCommand => this.xk;
		private OdbcCommand objItemInvoiceCommand => this.xl;
		private OdbcCommand objItemDetailCommand => this.xm;
		private OdbcCommand objItemUnitCommand => this.xt;
		private OdbcCommand objSelectEmployeeInformationCommand => this.xf;
		private OdbcCommand objDeleteInvoiceLineCommand => this.xe;
		private OdbcCommand objInsertInvoiceHeaderCommand => this.xn;
		private OdbcCommand objUpdateInvoiceHeaderCommand => this.xo;
		private OdbcCommand objInvoiceByNoCommand => this.xp;
		private OdbcCommand objUpdateInvoiceStatusCommand => this.xq;
		private OdbcCommand objInsertStockCommand => this.xu;
		private OdbcCommand objUpdateStockCommand => this.xv;
		private OdbcCommand objStockByLocationCommand => this.xw;
		private OdbcCommand objInsertStockBalanceCommand => this.xx;
		private OdbcCommand objUpdateStockBalanceCommand => this.xy;
		private OdbcCommand objInvoiceStatusCommand => this.xr;
		private OdbcCommand objStockBalanceCommand => this.xz;
		// The document number box and the current record's number, which the box is put back to.
		private LorveNia.ButtonEdit tx_DocumentNo => this.aoj;
		private bool fm_IsDataUpdated;
		// The tab control, returned to its first page by the toolbar.
		private System.Windows.Forms.TabControl tb_SalesInvoice => this.adu;
		private DialogResult pResult;
		private GeneralPurpose m_var = new GeneralPurpose();
		private bool fm_IsPreview;
		// The header view of .Toolbar's save and navigation: the designer's aek (the Sales rows every header
		// field binds through; .Toolbar's save passes its position to .SaveLines's steps as the row of aek).
		private DataView SalesInvoice => this.aek;
		// The print, layout and export steps: the layout combo afx (bound to the layout list acp, which the load
		// fills and copies to acq) and the grid of the history page (alr on alk).
		private GridControl myDoc => this.alr;
		private ComboBox combReportName => this.afx;
		private string psReportType;
		// The Excel export's title: the page that holds the grid it exports (alk, "Sales History").
		private System.Windows.Forms.TabPage txPrintFile => this.alk;
		// The add and edit flags: a new entry replaces the number only while fm_NewEntry is set.
		private bool fm_EditEntry { get => this.aae; set => this.aae = value; }
		private bool fm_NewEntry { get => this.aaf; set => this.aaf = value; }
		// The exchange rate: 1 for a new entry.
		private double pExchangeRate { get => this.abq; set => this.abq = value; }
		private bool fm_Loading;
		private bool fm_NoAlert;
		// The posted box, written as the header's posted flag.
		private CheckBox chkPosted => this.agj;
		// The customer lookup; a new record requires it.
		private LookUpEdit lkCustomer => this.cmbCustomer;
		private string psOldInvoiceNo;
		private string psNewNumber;
		// The name list, the tax-on-total check and the totals boxes New clears.
		private ListBox ts_Prefix => this.agi;
		private CheckBox chkTaxOnTotal => this.aeq;
		// The date boxes: invoice (afu), payment (afv), delivery (agt) and posting (ags) date.
		private DateTimePicker dtSI => this.afu;
		private DateTimePicker dtPayment => this.afv;
		private DateTimePicker dtDelivery => this.agt;
		private DateTimePicker dtPosting => this.ags;
		private XtraTabControl tb_Details => this.aif;
		// The form's dsInventory: the designer's aeo (the table of dvSerial is its InventorySerial).
		private dsInventory dsSales => this.aeo;
		private TextBox tx_SubTotal => this.aie;
		private TextBox tx_TaxTotal => this.aib;
		private TextBox tx_DiscountTotal => this.aid;
		private TextBox tx_DocumentTotal => this.aic;
		private OdbcCommand prDetailSelectCommand = new OdbcCommand();
		private OdbcCommand prDetailCommand = new OdbcCommand();
		private OdbcCommand prDGDetailCommand = new OdbcCommand();
		private OdbcCommand prInsertIDCommand = new OdbcCommand();
		private OdbcCommand prIDCommand = new OdbcCommand();
		private OdbcCommand prIDInsertByColCommand = new OdbcCommand();
		private GridView gvSales => this.gvSalesDetail;
		// The lines view whose filter the save clears so its checks and line save see every line: zt.
		private DataView SalesDetailView => this.zt;
		// The save's flag: the writes read it and LogError clears it.
		private bool fm_IsSaveOK { get => this.aal; set => this.aal = value; }
		// The invoice number box, which the new-number step fills.
		private TextBox tx_InvoiceNo => this.aed;
		private ComboBox combPrefix = new ComboBox();
		// The form's error provider, cleared by the toolbar.
		private ErrorProvider errorProvider => this.ww;
		// The rate box, marked when a currency has rate 1.
		private TextBox tx_ExchangeRate => this.agc;
		private string psAccountID;
		// The deposit box the save's deposit check marks.
		private TextBox tx_Deposit => this.alh;
		private bool fm_AcceptClick;
		private bool fm_click;
		// The invoice lines of .Toolbar (the lines' grid source, cleared when no header is left): the
		// designer's zt, the SalesDetail rows the item grids show and .SaveLines's SaveInvoiceLines writes.
		private DataView dtSales => this.zt;
		// The order date and the due date the save writes.
		private DateTimePicker dtOrder => this.aok;
		// The due date the save writes: aol ("dtmSalesDue"), the picker the invoice load fills from the header.
		private DateTimePicker dtDueDate => this.aol;
		private OdbcCommand prMasterInsertCommand => this.xn;
		// The new header's id, read right after its insert.
		private OdbcCommand prMasterIDCommand => this.yl;
		private OdbcCommand prMasterUpdateCommand => this.xo;
		// The description the posting prefixes with the number.
		private TextBox tx_Description => this.agp;
		private OdbcCommand prGLCommand => this.ym;
		private string pszDocumentNo { get => this.abx; set => this.abx = value; }
		private OdbcCommand prARCommand => this.ya;
		private bool fm_AddNew;
		private bool fm_AddNewParent;
		private OdbcCommand cmdUpdateLastPrice => this.yq;
		// The save's flag under .Records's name: .Toolbar's fm_IsSaveOK (SaveRecord sets it, HandleSaveError, LogError, clears it).
		private bool isSaveOk { get => this.fm_IsSaveOK; set => this.fm_IsSaveOK = value; }
		private OdbcCommand cmdInsertLastPrice => this.yp;
		// The item list of .Records (UpdateInventory finds a line's item in it for its unit and cost
		// method): the designer's aej, the Inventory rows sorted by item, which .AccountCurrency and .Cost search.
		private DataView dvItems => this.aej;
		// The line cost: UpdateInventory resets it before its loop and writes it to each line after the line's
		// stock steps, which set it.
		private double costAmount { get => this.abn; set => this.abn = value; }
		private OdbcCommand cmdUpdateQuantity => this.yo;
		// The invoice lines of .Records (UpdateInventory, the checks): zt, whose line columns .SaveLines and .AccountCurrency
		// read under the same ids (item, quantity, location, price, cost, line type, reference).
		private DataView dvDetail => this.zt;
		private DataRowView drvInvoice;
		// The header view of .Records: aek, whose columns .SaveLines and .AccountCurrency read under the same ids (invoice key,
		// number, line id).
		private DataView dvInvoice => this.aek;
		// The serial lines of .Records (released or stamped by the save, their table dsSales.InventorySerial):
		// the designer's afy, the InventorySerial rows .Delivery fills and deletes.
		private DataView dvSerial => this.afy;
		private OdbcCommand cmdUpdateSerial => this.xq;
		private CheckBox chkSerialDate = new CheckBox();
		private DateTimePicker dtpSerialDate = new DateTimePicker();
		private bool trackChanges;
		private bool stateFlag1;
		private LorveNia.ButtonEdit txtInvoiceNo => this.aoj;
		// The add and edit flags under the names of the record steps.
		private bool isNew { get => this.aaf; set => this.aaf = value; }
		// The restore puts the previous row's customer into this lookup.
		private LookUpEdit lookupInvoice => this.cmbCustomer;
		private string loadedInvoiceNo;
		private bool isEdited { get => this.aae; set => this.aae = value; }
		private bool stateFlag2;
		private bool stateFlag3;
		private bool canNavigate;
		// The ten commands enlisted before the stock steps: the item's balance, the location row read and update,
		// the item update, the balance row's write, the document's serials, the lots, the lots of a reference,
		// a lot read again, a lot update.
		private OdbcCommand cmdSave1 => this.xt;
		private OdbcCommand cmdSave2 => this.xw;
		private OdbcCommand cmdSave3 => this.xy;
		private OdbcCommand cmdSave4 => this.xu;
		private OdbcCommand cmdSave5 => this.xv;
		private OdbcCommand cmdSave6 => this.xp;
		private OdbcCommand cmdSave7 => this.yc;
		private OdbcCommand cmdCheckRecords = new OdbcCommand();
		private OdbcCommand cmdSave8 => this.yd;
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		private OdbcCommand cmdSave9 => this.yh;
		private OdbcCommand cmdDeleteDetails => this.zb;
		private OdbcCommand cmdSave10 => this.yg;
		// The delete's header and related-rows commands.
		private OdbcCommand cmdDeleteInvoice => this.za;
		private OdbcCommand cmdDeleteRelated => this.objInvoiceReferenceCommand;
		private OdbcCommand cmdGetLastPrice => this.xk;
		// Cleared before the stock steps: marks that CreateSC's insert command (xx) has the save's transaction.
		private bool postingFlag { get => this.abr; set => this.abr = value; }
		// The serial panel's grid view (ana) and the compound panel's view and rows (akq, agw), under
		// .Records's names (its delete steps of those panels).
		private GridView gvSerial => this.ana;
		private GridView gvSubDetail => this.akq;
		private DataView dvSubDetail => this.agw;
		private DialogResult dialogResult;
		private bool isClosing;
		// The size the load keeps (aaw, aav) and the labels' step saves the controls' sizes at.
		private int savedWidth => this.aaw;
		private int savedHeight => this.aav;
		// The closing saves the popups' sizes; the Load restores them.
		private Popup pnlHeader => this.aab;
		private Popup pnlDetail => this.zz;
		private System.Windows.Forms.TabControl tabMain => this.adu;
		// The layouts saved and restored: the item grid ahg's main view ahl (InventoryR, with the group-panel
		// menu's reset item) and its level view ahh (SalesDetailR); the history grid's view als.
		private GridView gvItemList => this.ahl;
		private GridView gvItemStock => this.ahh;
		private GridView gvHistory => this.als;
		// The column menu clears sorting back to the two sort columns; the layout reset of ahl hides the
		// cost columns when pbIsCost is off.
		private GridColumn colSortPrimary => this.anz;
		private GridColumn colSortSecondary => this.aoa;
		private GridColumn colCost => this.ahq;
		private GridColumn colCostAmount => this.ahr;
	}
}
