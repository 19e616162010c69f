// FrmMain's instance constructor, and the creation of its items and controls in a designer's style.
// FrmMain.Designer.cs is left out of the build.
// Ribbon: the seven pages that jbz selects, their groups, and the items whose handlers open that page's
// screens. The toolbar is built by jbz. Items and groups that the code names only in ApplyMenuCaptions and
// GetFormRole (bbiItem*, ripGroup*, mi*, bar*, iT*) exist but are placed on no page. Each piece FrmMain.X.cs
// wires its own handlers in FrmMain.X.Wire.cs; FrmMain.DefaultsMenu.Screens.cs and
// FrmMain.DefaultsMenu.Customer.cs hold handlers of the defaults menu and wire them themselves.
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Its only work is InitializeComponent. Later start-up steps run from the Load event,
		/// which InitializeComponent routes to jbz, so they follow construction.
		/// </summary>
		public FrmMain()
		{
			// Every item, page, group and handler is created inside this call, so it must stay
			// ahead of anything that uses the fields.
			InitializeComponent();
		}

		/// <summary>
		/// Owns the components constructed with it, defaultLookAndFeel1 and
		/// defaultBarAndDockingController1, which ties them to this form's lifetime.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The four static fields are shared by every FrmMain and can be reached as
		/// FrmMain.coConfig and so on without an instance. InitializeComponent leaves them at their
		/// defaults.
		/// </summary>
		public static Config coConfig;
		public static LorveNiaEnum.MenuRefresh pMenuRefresh;
		public static LorveNiaEnum.RefreshToolbarText pTbrRefresh;
		public static LorveNiaEnum.TableMovementText pToolBar;
		/// <summary>
		/// Every one of these is created in InitializeComponent and added to ribbonControl.Items.
		/// An item appears on the ribbon only if a page group links it; the rest stay reachable
		/// only through their fields and handlers.
		/// </summary>
		private BarButtonItem barAccountRcv, barAiredInvoice, barAiredInvoiceQuick, barAiredRptEdu, barBillBOM,
			barButtonExit, barButtonHelpAbout, barButtonHelpContent, bareBayOnline, bareBaySOManage, barebItemMaster,
			barFreeShip, barFreeShipRpt, barFreeShipWaitList, barInStock, barInvAired, barInvBarCode,
			barInvBulkDelete, barInventNetSales, barInvFavorite, barInvNetSales, barInvNetSalesQuick,
			barInvNoAdjustList, barInvNoAdjustQuick, barInvNotAll0AliasReport, barInvQuery, barInvReorderByItem,
			barInvReorderQuick, barInvSalePriceList, barInvSalesCost, barInvSalesCostQuick, barInvSalesProfitDetail,
			barMasCreditOrder, barMasInventory, barMasInventoryList, barMasJobs, barMasKitInventory, barMasPallet,
			barMasRMA, barMasShortage, barpaymentExpense, barPOASN, barPODiscrepancy, barPOReceive, barQuote,
			barQuoteBuildNewQuote, barQuoteConvertRpt, barQuoteLeftHold, barQuoteRpt, barQuoteRptQuick,
			barQuoteWaittList, barReptCustomerList, barReptInventOnlyNegative, barReptPOLogByPrice, barReptPOLogByQty,
			barReptSaleByItem, barReptSaleLog, barReptSalePositionLog, barReptSaleWithNoAMT, barSaleReceiving,
			barSaleReceivingQuick, barSalesAired, barSalesAiredQuick, barSalesOrder, barSalesProfitDetail, barSOFast,
			barSOFastQuick, barSOManult, barSOManultQuick, barSystemBackup, barSystemRestore, barTransferDelete,
			bbiAccountClassSetup, bbiActivationRenew, bbiBackup, bbiBankDeposit, bbiChangePassword,
			bbiChangeRibbonFont, bbiExchangeRateSetup, bbiExit, bbiFindCriteria, bbiIndividualChangePassword,
			bbiInventoryAging, bbiInventoryKit, bbiInventoryMoveFG, bbiInventoryReq, bbiInventoryReqMC, bbiIO,
			bbiItem1, bbiItem10, bbiItem100, bbiItem101, bbiItem102, bbiItem103, bbiItem104, bbiItem105, bbiItem106,
			bbiItem107, bbiItem108, bbiItem109, bbiItem11, bbiItem110, bbiItem111, bbiItem112, bbiItem113, bbiItem114,
			bbiItem115, bbiItem116, bbiItem117, bbiItem118, bbiItem119, bbiItem12, bbiItem120, bbiItem121, bbiItem122,
			bbiItem123, bbiItem124, bbiItem125, bbiItem126, bbiItem127, bbiItem128, bbiItem129, bbiItem13, bbiItem130,
			bbiItem131, bbiItem132, bbiItem133, bbiItem134, bbiItem135, bbiItem136, bbiItem137, bbiItem138,
			bbiItem139, bbiItem14, bbiItem140, bbiItem141, bbiItem142, bbiItem143, bbiItem144, bbiItem145, bbiItem146,
			bbiItem147, bbiItem148, bbiItem149, bbiItem15, bbiItem150, bbiItem151, bbiItem152, bbiItem153, bbiItem154,
			bbiItem155, bbiItem156, bbiItem157, bbiItem16, bbiItem17, bbiItem18, bbiItem19, bbiItem2, bbiItem20,
			bbiItem21, bbiItem22, bbiItem23, bbiItem24, bbiItem25, bbiItem26, bbiItem27, bbiItem28, bbiItem29,
			bbiItem3, bbiItem30, bbiItem31, bbiItem32, bbiItem33, bbiItem34, bbiItem35, bbiItem36, bbiItem37,
			bbiItem38, bbiItem39, bbiItem4, bbiItem40, bbiItem41, bbiItem42, bbiItem43, bbiItem44, bbiItem45,
			bbiItem46, bbiItem47, bbiItem48, bbiItem49, bbiItem5, bbiItem50, bbiItem51, bbiItem52, bbiItem53,
			bbiItem54, bbiItem55, bbiItem56, bbiItem57, bbiItem58, bbiItem59, bbiItem6, bbiItem60, bbiItem61,
			bbiItem62, bbiItem63, bbiItem64, bbiItem65, bbiItem66, bbiItem67, bbiItem68, bbiItem69, bbiItem7,
			bbiItem70, bbiItem71, bbiItem72, bbiItem73, bbiItem74, bbiItem75, bbiItem76, bbiItem77, bbiItem78,
			bbiItem79, bbiItem8, bbiItem80, bbiItem81, bbiItem82, bbiItem83, bbiItem84, bbiItem85, bbiItem86,
			bbiItem87, bbiItem88, bbiItem89, bbiItem9, bbiItem90, bbiItem91, bbiItem92, bbiItem93, bbiItem94,
			bbiItem95, bbiItem96, bbiItem97, bbiItem98, bbiItem99, bbiPurchaceRG1, bbiPurchaceRG1C, bbiPurchaceRG1CM,
			bbiPurchaceRG1M, bbiPurchaceRG2, bbiPurchaceRG2C, bbiPurchaseCanPO, bbiPurchaseOrder, bbiPurchaseReq,
			bbiPurchaseReqOS, bbiPurchaseRT, bbiReadOnlySetting, bbiRepairCheckEQ, bbiRepairExpense,
			bbiRepairNotRepair, bbiRepairOrigin, bbiRepairReturn, bbiRepairService, bbiResetSettings, bbiRestore,
			bbiSubsidiarySetup, bbiUserCounter, bbiVoucherSetup, bbiWConfigurator, rBBToolAdd, rBBToolRestore, rBBToolSave, rBBToolDelete, isi, rBBToolMoveFirst, rBBtoolMovePrevious,
			rBBtoolMoveNext, rBBToolMoveLast, rBBToolRecurringSave, rBBToolRecurringUse, rBBToolPrint, rBBToolPreview, rBBToolReportEdit, rBBToolReportDelete, ist, rBBtnSetting, bbiNewCompany, rBBtBackup, rBBRestore, ita, bbiUserSetting, bbiFileChangeCode, itd, ite, itf, itg, barButtonPurchaseOS,
			barButtonPurchaseOrderHis, itj, barButtonPurchaseDC, barButtonPurchaseAdj, barButtonPurchaseReportsM, barButtonPurchaseReports, barButtonPurchaseCC, barButtonPurchaseCAN, barButtonPurchaseCAN2, barButtonPurchaseCAN3, barButtonPurchaseRG, barButtonPurchaseRT, barButtonPurchaseCSHis, barButtonPurchaseRTCS, barButtonPurchaseRTCSC, barButtonSOExtendOD, ity, bbiInventory, bbiInventoryTR, bbiInventoryPriceG, bbiInventoryBud,
			bbiInventoryAdj, iue, iuf, iug, iuh, iui, iuj, iuk, iul, ium, iun, bbiInventoryReportsM, bbiInventoryReports, barButtonSalesClosed, barButtonSalesInvoice, barButtonSalesInvoice3, bbiSalesInvoiceOnly, barSalesDemo, barSalesDemoRT, bbiSalesOrder, bbiSalesInvoiceOS,
			bbiSalesInvoiceHistory, bbiSalesReturn, bbiSalesDCNote, bbiSalesReportsM, bbiSalesReports, bbiSalesCC, bbiSalesDemo, bbiSalesDemoReturn, barSalesCSHis, bbiSalesDemoReturnCS, bbiSalesInvoicePos, bbiSalesInvoiceCancelForm1, bbiSalesInvoiceCancelForm2, bbiSalesInvoiceCancelForm3, bbiBankDeposit2, bbiSalesInvoiceExtendDate, bbiSalesPack, bbiSelectCompany, ivq, bbiReceiptNote, bbiReceiptNoteRT,
			ivu, bbiBankDepositRT, bbiCheckOutNote, bbiCheckOutNoteRT, ivy, bbiBankWithdrawalRT, bbiBillingManage, bbiCheckBoxReceive, bbiReportManagement, bbiRawPrint, bbiBankCashFlow, bbiReceiptCancel, bbiReceiptCancelRT, bbiDepositCancel, bbiCheckOutCancel, bbiCheckOutCancelRT, bbiBankDepositCan, barCustomer, barEmployee, barCompany, iwo,
			barFont, barLabel, barCustomerDef, barTaxType, barGSTRate, barCSTRate, barAuthorityRate, barZipCode, bbiMiscCategory, bbiMiscBrand, barButtonItemMiscDepX, bbiMiscColor, bbiMiscSize, bbiMiscUnit, barButtonItemDepT, barButtonItemPRTrailer, bbiMiscellaneousDep, bbiMiscTransport, bbiMiscStockTransact, barButtonItemBudPRCCost, barMisc,
			barButtonItemInventoryCommittee, bbiMiscPE, barButtonItemiVolProdDis, rBBComCalcul, barButtonItemYearEnd, barButtonItemiInvComRe, barButtonItemAccPeriodSetup, barButtonItemInvCostItemAna, barButtonItemiPeriodBFSales, rBBComIQ, bbiCustomerHis, bbiCustomerAging, bbiCustomerReports, bbiVendorHis, bbiVendorAging, bbiVendorReports, bbiInventoryEQ, barButtonItemiPeriodBFCustomerC, barButtonItemiPeriodBFCustomerS, jam, bbiImportExcel,
			bbiInventoryBarcode, bbiInventoryPricePOS1, bbiInventoryDis, jav, jax, barButtonViedo, bbiInventoryBar, rBBToolExcel, bbiAccUpdate, rBBToolAttach, bbiBankChangeDuedate, bbiMiscPressRelease, rBBComInAD, barAccTaxThai, jbj, jbk, jbl, barButtonSalesInvoiceC, bbiSalesInvoiceC, bbiSalesInvoiceOnlyC, jbp,
			jbq, bbiCurrency, bbiSalesInvoiceCancelSO, jbv, jbw, miAcTransLog, miApAging, miApCollect, miApReport, miApVendor, miArArchieve,
			miArCustomerAgingList, miArLists, miAuthority, miAutoD2H1, miAutoUS2HK, miBackUp, miBackUpWeb,
			miBankBilling, miBankBillingwo, miBankCF, miBankCP, miBankCRF, miBankCRP, miBankCRR, miBankCS, miBankPB,
			miBankPO, miBankPODP, miBankPR, miBankRR, miBankRRB, miBankRT, miBankSF, miBankSO, miBankSODP,
			miChangeCode, miChangeDueDate, miChangeDuedate, miComAcc, miExport, miExportCustomer, miExportDB1,
			miExportExcel, miExportHTML, miExportPDF, miExportPDF1, miExportRTF, miExportRTFF, miExportText,
			miExportXLS1, miExportXLS2, miExportXML, miImportDB, miImportDB1, miImportDB2, miImportSTD, miImportSTD1,
			miImportTXT1, miImportTXT2, miImportXLS1, miImportXLS2, miImportXML2, miLookPO, miMailCompany,
			miMailCustomer, miMailSender, miMailVendor, miMailVendor1, miNewCompany, miPassword, miPrBarcode,
			miPrBarCode1, miPrBilled, miPrBilled1, miPrBilling, miPrBuyerCommission, miPrCatDiscount, miPrCatPaid,
			miPrCatSummary, miPrCatVendor, miPrChangeAlias, miPrChangeDate, miPrCheckAch, miPrCheckSum, miPrCollect,
			miPrDiscount, miPrECP1, miPrEmailings, miPrImport, miPrInv, miPrNoneInv, miPrNoneWithBill, miPrNoSupplier,
			miPrNoSupplierOS, miPrOrphanAdj, miPrPOFlowChart, miPrPOOutstanding, miPrPORecFlowChart,
			miPrPOTranxFlowChart, miPrPRBill, miPrPRCat, miPrPricePOS, miPrPRN, miPrPurChart, miPrResetBegin,
			miPrResetWeb, miPrTaxComputationing, miPrUpdateCommission, miPrUpdateCost, miPrUpdatePrice,
			miPrUpdateReorder, miPrUpdateSPCost, miPrWareHouse, miPrWithoutBill, miPrWorkScreen1, miPrWorkScreen2,
			miPrWorkScreen3, miRestore, miRestoreWeb, miRestoreWebD, miSaBill, miSaCat, miSaCatCustomer,
			miSaCatDiscount, miSaCatPaid, miSaCatSummary, miSaCheckSales, miSaCommission, miSaCommissionList,
			miSaDeliveryFlowChart, miSaInvSummary, miSaInvSummary1, miSaList, miSaPL, miSaProfitSummary,
			miSaProfitSummary1, miSaRBFlowChart, miSaResetBegin, miSaSaChart, miSaSalesCommission, miSaSalesCost,
			miSaSalesSummary, miSaSalesSummary1, miSaSCommission, miSaSOFlowChart, miSaSOFlowChart1, miSaWeb,
			miSaWHSO, miSaWithoutGP, miSciencePos, miSciencePosD, miSetCompany, miStockQuote, miUpdateBarcode, miXRR,
			miXRT, mnuCfgOption, mnuInvFast, mnuInvNew, mnuMasterFile, rBBActLogIn, rBBComCascade, rBBComTileH,
			rBBComTileV, rBBExit, rBBRepair;
		/// <summary>
		/// BarCheckItem keeps a checked state. The two language items are linked into
		/// ripGroupUtility, while bbiCascade and the two tile items are created and registered but
		/// linked into no group here.
		/// </summary>
		private BarCheckItem bbiLanguageChinese, bbiLanguageEnglish, bbiCascade, bbiTileHorizontal, bbiTileVertical;
		/// <summary>
		/// Registered in ribbonControl.Items but linked into no group here.
		/// </summary>
		private BarStaticItem toolbarSpacer;
		private DbCommand dbCommand;
		private DefaultBarAndDockingController defaultBarAndDockingController1;
		private DefaultLookAndFeel defaultLookAndFeel1;
		private Font ribbonFont;
		private HelpProvider helpProvider1;
		private OdbcDataReader roleReader;
		private OpenFileDialog openFileDialog1;
		/// <summary>
		/// Docked at the top and holding every item; only the seven pages added to it show as tabs.
		/// </summary>
		private RibbonControl ribbonControl;
		private RibbonGalleryBarItem skinGallery;
		/// <summary>
		/// Ten pages are created, but only the first seven are added to ribbonControl.Pages, in the
		/// order that sets their tab order. rip_AccountSetup, rip_ContactAlert and ripSystem exist
		/// without being shown.
		/// </summary>
		private RibbonPage ripSales, ripUtility, ripPrint, ripDocument, ripPurchase, ripAccounting, ripInventory, rip_AccountSetup, rip_ContactAlert, ripSystem;
		/// <summary>
		/// Of these groups, only ripGroupUtility, iyr, iys, ripGroupReports, iyz, iza, izb, izc,
		/// ripGroupVideo, izh, ripGroupPurchase and ripGroupInventory are placed on pages. Of
		/// those, only ripGroupUtility, ripGroupReports, ripGroupVideo, ripGroupPurchase and
		/// ripGroupInventory receive item links here. The Sales and Accounting pages use local
		/// groups instead.
		/// </summary>
		private RibbonPageGroup iTAre, iTBom, iTCoupon, iTFre, iTImp, iTImporExport, iTInv, iTInvDelete, iTInvList,
			iTInvOption, iTKit, iTMas, iTMisc, iTOei, iTPor, iTPor2, iTPOrder, iTPur, iTQuoRpt, iTQut, iTQutList,
			iTReportCus, iTReportInv, iTReportInv2, iTReportInv3, iTReportInv4, iTReportInv5, iTReportInv6,
			iTReportInvAlias, iTReportInvPrice, iTReportPro, iTSal, iTSOrder, iTSOrderMain, iTSOrderMisc, iTSOrderRpt,
			iTSOrderRpt2, iTUti, ripGroupUtility, iyr, iys, ripGroupReports, iyz, iza, izb, izc, ripGroupVideo, izh, ripGroupPurchase, jap, ripGroupInventory, ripGroup1,
			ripGroup10, ripGroup11, ripGroup12, ripGroup13, ripGroup14, ripGroup15, ripGroup16, ripGroup17,
			ripGroup18, ripGroup19, ripGroup2, ripGroup20, ripGroup21, ripGroup22, ripGroup23, ripGroup24, ripGroup25,
			ripGroup26, ripGroup27, ripGroup28, ripGroup29, ripGroup3, ripGroup30, ripGroup31, ripGroup32, ripGroup33,
			ripGroup34, ripGroup35, ripGroup36, ripGroup37, ripGroup38, ripGroup39, ripGroup4, ripGroup5, ripGroup6,
			ripGroup7, ripGroup8, ripGroup9;
		/// <summary>
		/// After InitializeComponent, all three fields refer to the one TabControl docked under the
		/// ribbon, so a tab added or removed through any of them shows through the others.
		/// </summary>
		private TabControl tabControl1, tabbedMdiChildsManager, tabFormControl1;
		private bool bIsAccountCreditor, bIsAccountDebitor, bIsAccountEditor, bIsAccountViewer, bIsRunCash, ire,
			bTabClicked, irh, iri, irj, irk, irl, irm;
		private dsCommon dsCommon1;
		private string currentVersionText;
		/// <summary>
		/// InitializeComponent calls each of these twelve once, in this order, after every item
		/// exists. A piece with no implementation leaves its call compiled away, and handlers that
		/// two pieces attach to one item run in this call order.
		/// </summary>
		partial void WireCustomerInventory();
		partial void WireRepairPurchase();
		partial void WirePurchaseMenu();
		partial void WireSalesMenu();
		partial void WireSkinGallery();
		partial void WireRibbonModules();
		partial void WireDefaultsMenu();
		partial void WireSetupMenu();
		partial void WireToolbar();
		partial void WireFileMenu();
		partial void WireDefaultsMenuScreens();
		partial void WireDefaultsMenuCustomer();
		// The handlers that the Show steps of FrmMain.RibbonModules.cs call, in the pieces that wire them: a call does nothing
		// when no piece implements it.
		partial void OpenCustomer(object sender, ItemClickEventArgs e);
		partial void OpenCustomerDef(object sender, ItemClickEventArgs e);
		partial void OpenTaxType(object sender, ItemClickEventArgs e);
		partial void OpenGSTRate(object sender, ItemClickEventArgs e);
		partial void OpenCSTRate(object sender, ItemClickEventArgs e);
		partial void OpenMiscCategory(object sender, ItemClickEventArgs e);
		partial void OpenMiscUnit(object sender, ItemClickEventArgs e);
		partial void OpenPRTrailer(object sender, ItemClickEventArgs e);
		partial void OpenMiscBrand(object sender, ItemClickEventArgs e);
		partial void OpenMiscStockTransact(object sender, ItemClickEventArgs e);
		partial void OpenMiscDepX(object sender, ItemClickEventArgs e);
		/// <summary>
		/// Like the Open methods it has ItemClick's signature, but a delegate to a partial method
		/// compiles only when some piece implements it, so any += of this name needs that body.
		/// </summary>
		partial void bbiInventory_ItemClick(object sender, ItemClickEventArgs e);

		/// <summary>
		/// Fields are assigned first; then items, pages and groups are filled between the ribbon's
		/// BeginInit and EndInit and inside SuspendLayout, so updates are deferred until the end.
		/// The Wire calls come last because they attach to fields that must already hold items;
		/// moved above the constructions, they would meet null. Controls are added as tab strip,
		/// ribbon, then status strip, and WinForms docks the last-added control first. So the
		/// status strip takes the bottom, the ribbon the top, and the tab strip sits under the
		/// ribbon.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ribbonControl = new RibbonControl();
			this.defaultLookAndFeel1 = new DefaultLookAndFeel(this.components);
			this.defaultBarAndDockingController1 = new DefaultBarAndDockingController(this.components);
			this.tabControl1 = new TabControl();
			this.dsCommon1 = new dsCommon();
			this.helpProvider1 = new HelpProvider();
			this.openFileDialog1 = new OpenFileDialog();
			this.barAccountRcv = new BarButtonItem();
			this.barAiredInvoice = new BarButtonItem();
			this.barAiredInvoiceQuick = new BarButtonItem();
			this.barAiredRptEdu = new BarButtonItem();
			this.barBillBOM = new BarButtonItem();
			this.barButtonExit = new BarButtonItem();
			this.barButtonHelpAbout = new BarButtonItem();
			this.barButtonHelpContent = new BarButtonItem();
			this.bareBayOnline = new BarButtonItem();
			this.bareBaySOManage = new BarButtonItem();
			this.barebItemMaster = new BarButtonItem();
			this.barFreeShip = new BarButtonItem();
			this.barFreeShipRpt = new BarButtonItem();
			this.barFreeShipWaitList = new BarButtonItem();
			this.barInStock = new BarButtonItem();
			this.barInvAired = new BarButtonItem();
			this.barInvBarCode = new BarButtonItem();
			this.barInvBulkDelete = new BarButtonItem();
			this.barInventNetSales = new BarButtonItem();
			this.barInvFavorite = new BarButtonItem();
			this.barInvNetSales = new BarButtonItem();
			this.barInvNetSalesQuick = new BarButtonItem();
			this.barInvNoAdjustList = new BarButtonItem();
			this.barInvNoAdjustQuick = new BarButtonItem();
			this.barInvNotAll0AliasReport = new BarButtonItem();
			this.barInvQuery = new BarButtonItem();
			this.barInvReorderByItem = new BarButtonItem();
			this.barInvReorderQuick = new BarButtonItem();
			this.barInvSalePriceList = new BarButtonItem();
			this.barInvSalesCost = new BarButtonItem();
			this.barInvSalesCostQuick = new BarButtonItem();
			this.barInvSalesProfitDetail = new BarButtonItem();
			this.barMasCreditOrder = new BarButtonItem();
			this.barMasInventory = new BarButtonItem();
			this.barMasInventoryList = new BarButtonItem();
			this.barMasJobs = new BarButtonItem();
			this.barMasKitInventory = new BarButtonItem();
			this.barMasPallet = new BarButtonItem();
			this.barMasRMA = new BarButtonItem();
			this.barMasShortage = new BarButtonItem();
			this.barpaymentExpense = new BarButtonItem();
			this.barPOASN = new BarButtonItem();
			this.barPODiscrepancy = new BarButtonItem();
			this.barPOReceive = new BarButtonItem();
			this.barQuote = new BarButtonItem();
			this.barQuoteBuildNewQuote = new BarButtonItem();
			this.barQuoteConvertRpt = new BarButtonItem();
			this.barQuoteLeftHold = new BarButtonItem();
			this.barQuoteRpt = new BarButtonItem();
			this.barQuoteRptQuick = new BarButtonItem();
			this.barQuoteWaittList = new BarButtonItem();
			this.barReptCustomerList = new BarButtonItem();
			this.barReptInventOnlyNegative = new BarButtonItem();
			this.barReptPOLogByPrice = new BarButtonItem();
			this.barReptPOLogByQty = new BarButtonItem();
			this.barReptSaleByItem = new BarButtonItem();
			this.barReptSaleLog = new BarButtonItem();
			this.barReptSalePositionLog = new BarButtonItem();
			this.barReptSaleWithNoAMT = new BarButtonItem();
			this.barSaleReceiving = new BarButtonItem();
			this.barSaleReceivingQuick = new BarButtonItem();
			this.barSalesAired = new BarButtonItem();
			this.barSalesAiredQuick = new BarButtonItem();
			this.barSalesOrder = new BarButtonItem();
			this.barSalesProfitDetail = new BarButtonItem();
			this.barSOFast = new BarButtonItem();
			this.barSOFastQuick = new BarButtonItem();
			this.barSOManult = new BarButtonItem();
			this.barSOManultQuick = new BarButtonItem();
			this.barSystemBackup = new BarButtonItem();
			this.barSystemRestore = new BarButtonItem();
			this.barTransferDelete = new BarButtonItem();
			this.bbiAccountClassSetup = new BarButtonItem();
			this.bbiActivationRenew = new BarButtonItem();
			this.bbiBackup = new BarButtonItem();
			this.bbiBankDeposit = new BarButtonItem();
			this.bbiChangePassword = new BarButtonItem();
			this.bbiChangeRibbonFont = new BarButtonItem();
			this.bbiExchangeRateSetup = new BarButtonItem();
			this.bbiExit = new BarButtonItem();
			this.bbiFindCriteria = new BarButtonItem();
			this.bbiIndividualChangePassword = new BarButtonItem();
			this.bbiInventoryAging = new BarButtonItem();
			this.bbiInventoryKit = new BarButtonItem();
			this.bbiInventoryMoveFG = new BarButtonItem();
			this.bbiInventoryReq = new BarButtonItem();
			this.bbiInventoryReqMC = new BarButtonItem();
			this.bbiIO = new BarButtonItem();
			this.bbiItem1 = new BarButtonItem();
			this.bbiItem10 = new BarButtonItem();
			this.bbiItem100 = new BarButtonItem();
			this.bbiItem101 = new BarButtonItem();
			this.bbiItem102 = new BarButtonItem();
			this.bbiItem103 = new BarButtonItem();
			this.bbiItem104 = new BarButtonItem();
			this.bbiItem105 = new BarButtonItem();
			this.bbiItem106 = new BarButtonItem();
			this.bbiItem107 = new BarButtonItem();
			this.bbiItem108 = new BarButtonItem();
			this.bbiItem109 = new BarButtonItem();
			this.bbiItem11 = new BarButtonItem();
			this.bbiItem110 = new BarButtonItem();
			this.bbiItem111 = new BarButtonItem();
			this.bbiItem112 = new BarButtonItem();
			this.bbiItem113 = new BarButtonItem();
			this.bbiItem114 = new BarButtonItem();
			this.bbiItem115 = new BarButtonItem();
			this.bbiItem116 = new BarButtonItem();
			this.bbiItem117 = new BarButtonItem();
			this.bbiItem118 = new BarButtonItem();
			this.bbiItem119 = new BarButtonItem();
			this.bbiItem12 = new BarButtonItem();
			this.bbiItem120 = new BarButtonItem();
			this.bbiItem121 = new BarButtonItem();
			this.bbiItem122 = new BarButtonItem();
			this.bbiItem123 = new BarButtonItem();
			this.bbiItem124 = new BarButtonItem();
			this.bbiItem125 = new BarButtonItem();
			this.bbiItem126 = new BarButtonItem();
			this.bbiItem127 = new BarButtonItem();
			this.bbiItem128 = new BarButtonItem();
			this.bbiItem129 = new BarButtonItem();
			this.bbiItem13 = new BarButtonItem();
			this.bbiItem130 = new BarButtonItem();
			this.bbiItem131 = new BarButtonItem();
			this.bbiItem132 = new BarButtonItem();
			this.bbiItem133 = new BarButtonItem();
			this.bbiItem134 = new BarButtonItem();
			this.bbiItem135 = new BarButtonItem();
			this.bbiItem136 = new BarButtonItem();
			this.bbiItem137 = new BarButtonItem();
			this.bbiItem138 = new BarButtonItem();
			this.bbiItem139 = new BarButtonItem();
			this.bbiItem14 = new BarButtonItem();
			this.bbiItem140 = new BarButtonItem();
			this.bbiItem141 = new BarButtonItem();
			this.bbiItem142 = new BarButtonItem();
			this.bbiItem143 = new BarButtonItem();
			this.bbiItem144 = new BarButtonItem();
			this.bbiItem145 = new BarButtonItem();
			this.bbiItem146 = new BarButtonItem();
			this.bbiItem147 = new BarButtonItem();
			this.bbiItem148 = new BarButtonItem();
			this.bbiItem149 = new BarButtonItem();
			this.bbiItem15 = new BarButtonItem();
			this.bbiItem150 = new BarButtonItem();
			this.bbiItem151 = new BarButtonItem();
			this.bbiItem152 = new BarButtonItem();
			this.bbiItem153 = new BarButtonItem();
			this.bbiItem154 = new BarButtonItem();
			this.bbiItem155 = new BarButtonItem();
			this.bbiItem156 = new BarButtonItem();
			this.bbiItem157 = new BarButtonItem();
			this.bbiItem16 = new BarButtonItem();
			this.bbiItem17 = new BarButtonItem();
			this.bbiItem18 = new BarButtonItem();
			this.bbiItem19 = new BarButtonItem();
			this.bbiItem2 = new BarButtonItem();
			this.bbiItem20 = new BarButtonItem();
			this.bbiItem21 = new BarButtonItem();
			this.bbiItem22 = new BarButtonItem();
			this.bbiItem23 = new BarButtonItem();
			this.bbiItem24 = new BarButtonItem();
			this.bbiItem25 = new BarButtonItem();
			this.bbiItem26 = new BarButtonItem();
			this.bbiItem27 = new BarButtonItem();
			this.bbiItem28 = new BarButtonItem();
			this.bbiItem29 = new BarButtonItem();
			this.bbiItem3 = new BarButtonItem();
			this.bbiItem30 = new BarButtonItem();
			this.bbiItem31 = new BarButtonItem();
			this.bbiItem32 = new BarButtonItem();
			this.bbiItem33 = new BarButtonItem();
			this.bbiItem34 = new BarButtonItem();
			this.bbiItem35 = new BarButtonItem();
			this.bbiItem36 = new BarButtonItem();
			this.bbiItem37 = new BarButtonItem();
			this.bbiItem38 = new BarButtonItem();
			this.bbiItem39 = new BarButtonItem();
			this.bbiItem4 = new BarButtonItem();
			this.bbiItem40 = new BarButtonItem();
			this.bbiItem41 = new BarButtonItem();
			this.bbiItem42 = new BarButtonItem();
			this.bbiItem43 = new BarButtonItem();
			this.bbiItem44 = new BarButtonItem();
			this.bbiItem45 = new BarButtonItem();
			this.bbiItem46 = new BarButtonItem();
			this.bbiItem47 = new BarButtonItem();
			this.bbiItem48 = new BarButtonItem();
			this.bbiItem49 = new BarButtonItem();
			this.bbiItem5 = new BarButtonItem();
			this.bbiItem50 = new BarButtonItem();
			this.bbiItem51 = new BarButtonItem();
			this.bbiItem52 = new BarButtonItem();
			this.bbiItem53 = new BarButtonItem();
			this.bbiItem54 = new BarButtonItem();
			this.bbiItem55 = new BarButtonItem();
			this.bbiItem56 = new BarButtonItem();
			this.bbiItem57 = new BarButtonItem();
			this.bbiItem58 = new BarButtonItem();
			this.bbiItem59 = new BarButtonItem();
			this.bbiItem6 = new BarButtonItem();
			this.bbiItem60 = new BarButtonItem();
			this.bbiItem61 = new BarButtonItem();
			this.bbiItem62 = new BarButtonItem();
			this.bbiItem63 = new BarButtonItem();
			this.bbiItem64 = new BarButtonItem();
			this.bbiItem65 = new BarButtonItem();
			this.bbiItem66 = new BarButtonItem();
			this.bbiItem67 = new BarButtonItem();
			this.bbiItem68 = new BarButtonItem();
			this.bbiItem69 = new BarButtonItem();
			this.bbiItem7 = new BarButtonItem();
			this.bbiItem70 = new BarButtonItem();
			this.bbiItem71 = new BarButtonItem();
			this.bbiItem72 = new BarButtonItem();
			this.bbiItem73 = new BarButtonItem();
			this.bbiItem74 = new BarButtonItem();
			this.bbiItem75 = new BarButtonItem();
			this.bbiItem76 = new BarButtonItem();
			this.bbiItem77 = new BarButtonItem();
			this.bbiItem78 = new BarButtonItem();
			this.bbiItem79 = new BarButtonItem();
			this.bbiItem8 = new BarButtonItem();
			this.bbiItem80 = new BarButtonItem();
			this.bbiItem81 = new BarButtonItem();
			this.bbiItem82 = new BarButtonItem();
			this.bbiItem83 = new BarButtonItem();
			this.bbiItem84 = new BarButtonItem();
			this.bbiItem85 = new BarButtonItem();
			this.bbiItem86 = new BarButtonItem();
			this.bbiItem87 = new BarButtonItem();
			this.bbiItem88 = new BarButtonItem();
			this.bbiItem89 = new BarButtonItem();
			this.bbiItem9 = new BarButtonItem();
			this.bbiItem90 = new BarButtonItem();
			this.bbiItem91 = new BarButtonItem();
			this.bbiItem92 = new BarButtonItem();
			this.bbiItem93 = new BarButtonItem();
			this.bbiItem94 = new BarButtonItem();
			this.bbiItem95 = new BarButtonItem();
			this.bbiItem96 = new BarButtonItem();
			this.bbiItem97 = new BarButtonItem();
			this.bbiItem98 = new BarButtonItem();
			this.bbiItem99 = new BarButtonItem();
			this.bbiPurchaceRG1 = new BarButtonItem();
			this.bbiPurchaceRG1C = new BarButtonItem();
			this.bbiPurchaceRG1CM = new BarButtonItem();
			this.bbiPurchaceRG1M = new BarButtonItem();
			this.bbiPurchaceRG2 = new BarButtonItem();
			this.bbiPurchaceRG2C = new BarButtonItem();
			this.bbiPurchaseCanPO = new BarButtonItem();
			this.bbiPurchaseOrder = new BarButtonItem();
			this.bbiPurchaseReq = new BarButtonItem();
			this.bbiPurchaseReqOS = new BarButtonItem();
			this.bbiPurchaseRT = new BarButtonItem();
			this.bbiReadOnlySetting = new BarButtonItem();
			this.bbiRepairCheckEQ = new BarButtonItem();
			this.bbiRepairExpense = new BarButtonItem();
			this.bbiRepairNotRepair = new BarButtonItem();
			this.bbiRepairOrigin = new BarButtonItem();
			this.bbiRepairReturn = new BarButtonItem();
			this.bbiRepairService = new BarButtonItem();
			this.bbiResetSettings = new BarButtonItem();
			this.bbiRestore = new BarButtonItem();
			this.bbiSubsidiarySetup = new BarButtonItem();
			this.bbiUserCounter = new BarButtonItem();
			this.bbiVoucherSetup = new BarButtonItem();
			this.bbiWConfigurator = new BarButtonItem();
			this.rBBToolAdd = new BarButtonItem();
			this.rBBToolRestore = new BarButtonItem();
			this.rBBToolSave = new BarButtonItem();
			this.rBBToolDelete = new BarButtonItem();
			this.isi = new BarButtonItem();
			this.rBBToolMoveFirst = new BarButtonItem();
			this.rBBtoolMovePrevious = new BarButtonItem();
			this.rBBtoolMoveNext = new BarButtonItem();
			this.rBBToolMoveLast = new BarButtonItem();
			this.rBBToolRecurringSave = new BarButtonItem();
			this.rBBToolRecurringUse = new BarButtonItem();
			this.rBBToolPrint = new BarButtonItem();
			this.rBBToolPreview = new BarButtonItem();
			this.rBBToolReportEdit = new BarButtonItem();
			this.rBBToolReportDelete = new BarButtonItem();
			this.ist = new BarButtonItem();
			this.rBBtnSetting = new BarButtonItem();
			this.bbiNewCompany = new BarButtonItem();
			this.rBBtBackup = new BarButtonItem();
			this.rBBRestore = new BarButtonItem();
			this.ita = new BarButtonItem();
			this.bbiUserSetting = new BarButtonItem();
			this.bbiFileChangeCode = new BarButtonItem();
			this.itd = new BarButtonItem();
			this.ite = new BarButtonItem();
			this.itf = new BarButtonItem();
			this.itg = new BarButtonItem();
			this.barButtonPurchaseOS = new BarButtonItem();
			this.barButtonPurchaseOrderHis = new BarButtonItem();
			this.itj = new BarButtonItem();
			this.barButtonPurchaseDC = new BarButtonItem();
			this.barButtonPurchaseAdj = new BarButtonItem();
			this.barButtonPurchaseReportsM = new BarButtonItem();
			this.barButtonPurchaseReports = new BarButtonItem();
			this.barButtonPurchaseCC = new BarButtonItem();
			this.barButtonPurchaseCAN = new BarButtonItem();
			this.barButtonPurchaseCAN2 = new BarButtonItem();
			this.barButtonPurchaseCAN3 = new BarButtonItem();
			this.barButtonPurchaseRG = new BarButtonItem();
			this.barButtonPurchaseRT = new BarButtonItem();
			this.barButtonPurchaseCSHis = new BarButtonItem();
			this.barButtonPurchaseRTCS = new BarButtonItem();
			this.barButtonPurchaseRTCSC = new BarButtonItem();
			this.barButtonSOExtendOD = new BarButtonItem();
			this.ity = new BarButtonItem();
			this.bbiInventory = new BarButtonItem();
			this.bbiInventoryTR = new BarButtonItem();
			this.bbiInventoryPriceG = new BarButtonItem();
			this.bbiInventoryBud = new BarButtonItem();
			this.bbiInventoryAdj = new BarButtonItem();
			this.iue = new BarButtonItem();
			this.iuf = new BarButtonItem();
			this.iug = new BarButtonItem();
			this.iuh = new BarButtonItem();
			this.iui = new BarButtonItem();
			this.iuj = new BarButtonItem();
			this.iuk = new BarButtonItem();
			this.iul = new BarButtonItem();
			this.ium = new BarButtonItem();
			this.iun = new BarButtonItem();
			this.bbiInventoryReportsM = new BarButtonItem();
			this.bbiInventoryReports = new BarButtonItem();
			this.barButtonSalesClosed = new BarButtonItem();
			this.barButtonSalesInvoice = new BarButtonItem();
			this.barButtonSalesInvoice3 = new BarButtonItem();
			this.bbiSalesInvoiceOnly = new BarButtonItem();
			this.barSalesDemo = new BarButtonItem();
			this.barSalesDemoRT = new BarButtonItem();
			this.bbiSalesOrder = new BarButtonItem();
			this.bbiSalesInvoiceOS = new BarButtonItem();
			this.bbiSalesInvoiceHistory = new BarButtonItem();
			this.bbiSalesReturn = new BarButtonItem();
			this.bbiSalesDCNote = new BarButtonItem();
			this.bbiSalesReportsM = new BarButtonItem();
			this.bbiSalesReports = new BarButtonItem();
			this.bbiSalesCC = new BarButtonItem();
			this.bbiSalesDemo = new BarButtonItem();
			this.bbiSalesDemoReturn = new BarButtonItem();
			this.barSalesCSHis = new BarButtonItem();
			this.bbiSalesDemoReturnCS = new BarButtonItem();
			this.bbiSalesInvoicePos = new BarButtonItem();
			this.bbiSalesInvoiceCancelForm1 = new BarButtonItem();
			this.bbiSalesInvoiceCancelForm2 = new BarButtonItem();
			this.bbiSalesInvoiceCancelForm3 = new BarButtonItem();
			this.bbiBankDeposit2 = new BarButtonItem();
			this.bbiSalesInvoiceExtendDate = new BarButtonItem();
			this.bbiSalesPack = new BarButtonItem();
			this.bbiSelectCompany = new BarButtonItem();
			this.ivq = new BarButtonItem();
			this.bbiReceiptNote = new BarButtonItem();
			this.bbiReceiptNoteRT = new BarButtonItem();
			this.ivu = new BarButtonItem();
			this.bbiBankDepositRT = new BarButtonItem();
			this.bbiCheckOutNote = new BarButtonItem();
			this.bbiCheckOutNoteRT = new BarButtonItem();
			this.ivy = new BarButtonItem();
			this.bbiBankWithdrawalRT = new BarButtonItem();
			this.bbiBillingManage = new BarButtonItem();
			this.bbiCheckBoxReceive = new BarButtonItem();
			this.bbiReportManagement = new BarButtonItem();
			this.bbiRawPrint = new BarButtonItem();
			this.bbiBankCashFlow = new BarButtonItem();
			this.bbiReceiptCancel = new BarButtonItem();
			this.bbiReceiptCancelRT = new BarButtonItem();
			this.bbiDepositCancel = new BarButtonItem();
			this.bbiCheckOutCancel = new BarButtonItem();
			this.bbiCheckOutCancelRT = new BarButtonItem();
			this.bbiBankDepositCan = new BarButtonItem();
			this.barCustomer = new BarButtonItem();
			this.barEmployee = new BarButtonItem();
			this.barCompany = new BarButtonItem();
			this.iwo = new BarButtonItem();
			this.barFont = new BarButtonItem();
			this.barLabel = new BarButtonItem();
			this.barCustomerDef = new BarButtonItem();
			this.barTaxType = new BarButtonItem();
			this.barGSTRate = new BarButtonItem();
			this.barCSTRate = new BarButtonItem();
			this.barAuthorityRate = new BarButtonItem();
			this.barZipCode = new BarButtonItem();
			this.bbiMiscCategory = new BarButtonItem();
			this.bbiMiscBrand = new BarButtonItem();
			this.barButtonItemMiscDepX = new BarButtonItem();
			this.bbiMiscColor = new BarButtonItem();
			this.bbiMiscSize = new BarButtonItem();
			this.bbiMiscUnit = new BarButtonItem();
			this.barButtonItemDepT = new BarButtonItem();
			this.barButtonItemPRTrailer = new BarButtonItem();
			this.bbiMiscellaneousDep = new BarButtonItem();
			this.bbiMiscTransport = new BarButtonItem();
			this.bbiMiscStockTransact = new BarButtonItem();
			this.barButtonItemBudPRCCost = new BarButtonItem();
			this.barMisc = new BarButtonItem();
			this.barButtonItemInventoryCommittee = new BarButtonItem();
			this.bbiMiscPE = new BarButtonItem();
			this.barButtonItemiVolProdDis = new BarButtonItem();
			this.rBBComCalcul = new BarButtonItem();
			this.barButtonItemYearEnd = new BarButtonItem();
			this.barButtonItemiInvComRe = new BarButtonItem();
			this.barButtonItemAccPeriodSetup = new BarButtonItem();
			this.barButtonItemInvCostItemAna = new BarButtonItem();
			this.barButtonItemiPeriodBFSales = new BarButtonItem();
			this.rBBComIQ = new BarButtonItem();
			this.bbiCustomerHis = new BarButtonItem();
			this.bbiCustomerAging = new BarButtonItem();
			this.bbiCustomerReports = new BarButtonItem();
			this.bbiVendorHis = new BarButtonItem();
			this.bbiVendorAging = new BarButtonItem();
			this.bbiVendorReports = new BarButtonItem();
			this.bbiInventoryEQ = new BarButtonItem();
			this.barButtonItemiPeriodBFCustomerC = new BarButtonItem();
			this.barButtonItemiPeriodBFCustomerS = new BarButtonItem();
			this.jam = new BarButtonItem();
			this.bbiImportExcel = new BarButtonItem();
			this.bbiInventoryBarcode = new BarButtonItem();
			this.bbiInventoryPricePOS1 = new BarButtonItem();
			this.bbiInventoryDis = new BarButtonItem();
			this.jav = new BarButtonItem();
			this.jax = new BarButtonItem();
			this.barButtonViedo = new BarButtonItem();
			this.bbiInventoryBar = new BarButtonItem();
			this.rBBToolExcel = new BarButtonItem();
			this.bbiAccUpdate = new BarButtonItem();
			this.rBBToolAttach = new BarButtonItem();
			this.bbiBankChangeDuedate = new BarButtonItem();
			this.bbiMiscPressRelease = new BarButtonItem();
			this.rBBComInAD = new BarButtonItem();
			this.barAccTaxThai = new BarButtonItem();
			this.jbj = new BarButtonItem();
			this.jbk = new BarButtonItem();
			this.jbl = new BarButtonItem();
			this.barButtonSalesInvoiceC = new BarButtonItem();
			this.bbiSalesInvoiceC = new BarButtonItem();
			this.bbiSalesInvoiceOnlyC = new BarButtonItem();
			this.jbp = new BarButtonItem();
			this.jbq = new BarButtonItem();
			this.bbiCurrency = new BarButtonItem();
			this.bbiSalesInvoiceCancelSO = new BarButtonItem();
			this.jbv = new BarButtonItem();
			this.jbw = new BarButtonItem();
			this.miAcTransLog = new BarButtonItem();
			this.miApAging = new BarButtonItem();
			this.miApCollect = new BarButtonItem();
			this.miApReport = new BarButtonItem();
			this.miApVendor = new BarButtonItem();
			this.miArArchieve = new BarButtonItem();
			this.miArCustomerAgingList = new BarButtonItem();
			this.miArLists = new BarButtonItem();
			this.miAuthority = new BarButtonItem();
			this.miAutoD2H1 = new BarButtonItem();
			this.miAutoUS2HK = new BarButtonItem();
			this.miBackUp = new BarButtonItem();
			this.miBackUpWeb = new BarButtonItem();
			this.miBankBilling = new BarButtonItem();
			this.miBankBillingwo = new BarButtonItem();
			this.miBankCF = new BarButtonItem();
			this.miBankCP = new BarButtonItem();
			this.miBankCRF = new BarButtonItem();
			this.miBankCRP = new BarButtonItem();
			this.miBankCRR = new BarButtonItem();
			this.miBankCS = new BarButtonItem();
			this.miBankPB = new BarButtonItem();
			this.miBankPO = new BarButtonItem();
			this.miBankPODP = new BarButtonItem();
			this.miBankPR = new BarButtonItem();
			this.miBankRR = new BarButtonItem();
			this.miBankRRB = new BarButtonItem();
			this.miBankRT = new BarButtonItem();
			this.miBankSF = new BarButtonItem();
			this.miBankSO = new BarButtonItem();
			this.miBankSODP = new BarButtonItem();
			this.miChangeCode = new BarButtonItem();
			this.miChangeDueDate = new BarButtonItem();
			this.miChangeDuedate = new BarButtonItem();
			this.miComAcc = new BarButtonItem();
			this.miExport = new BarButtonItem();
			this.miExportCustomer = new BarButtonItem();
			this.miExportDB1 = new BarButtonItem();
			this.miExportExcel = new BarButtonItem();
			this.miExportHTML = new BarButtonItem();
			this.miExportPDF = new BarButtonItem();
			this.miExportPDF1 = new BarButtonItem();
			this.miExportRTF = new BarButtonItem();
			this.miExportRTFF = new BarButtonItem();
			this.miExportText = new BarButtonItem();
			this.miExportXLS1 = new BarButtonItem();
			this.miExportXLS2 = new BarButtonItem();
			this.miExportXML = new BarButtonItem();
			this.miImportDB = new BarButtonItem();
			this.miImportDB1 = new BarButtonItem();
			this.miImportDB2 = new BarButtonItem();
			this.miImportSTD = new BarButtonItem();
			this.miImportSTD1 = new BarButtonItem();
			this.miImportTXT1 = new BarButtonItem();
			this.miImportTXT2 = new BarButtonItem();
			this.miImportXLS1 = new BarButtonItem();
			this.miImportXLS2 = new BarButtonItem();
			this.miImportXML2 = new BarButtonItem();
			this.miLookPO = new BarButtonItem();
			this.miMailCompany = new BarButtonItem();
			this.miMailCustomer = new BarButtonItem();
			this.miMailSender = new BarButtonItem();
			this.miMailVendor = new BarButtonItem();
			this.miMailVendor1 = new BarButtonItem();
			this.miNewCompany = new BarButtonItem();
			this.miPassword = new BarButtonItem();
			this.miPrBarcode = new BarButtonItem();
			this.miPrBarCode1 = new BarButtonItem();
			this.miPrBilled = new BarButtonItem();
			this.miPrBilled1 = new BarButtonItem();
			this.miPrBilling = new BarButtonItem();
			this.miPrBuyerCommission = new BarButtonItem();
			this.miPrCatDiscount = new BarButtonItem();
			this.miPrCatPaid = new BarButtonItem();
			this.miPrCatSummary = new BarButtonItem();
			this.miPrCatVendor = new BarButtonItem();
			this.miPrChangeAlias = new BarButtonItem();
			this.miPrChangeDate = new BarButtonItem();
			this.miPrCheckAch = new BarButtonItem();
			this.miPrCheckSum = new BarButtonItem();
			this.miPrCollect = new BarButtonItem();
			this.miPrDiscount = new BarButtonItem();
			this.miPrECP1 = new BarButtonItem();
			this.miPrEmailings = new BarButtonItem();
			this.miPrImport = new BarButtonItem();
			this.miPrInv = new BarButtonItem();
			this.miPrNoneInv = new BarButtonItem();
			this.miPrNoneWithBill = new BarButtonItem();
			this.miPrNoSupplier = new BarButtonItem();
			this.miPrNoSupplierOS = new BarButtonItem();
			this.miPrOrphanAdj = new BarButtonItem();
			this.miPrPOFlowChart = new BarButtonItem();
			this.miPrPOOutstanding = new BarButtonItem();
			this.miPrPORecFlowChart = new BarButtonItem();
			this.miPrPOTranxFlowChart = new BarButtonItem();
			this.miPrPRBill = new BarButtonItem();
			this.miPrPRCat = new BarButtonItem();
			this.miPrPricePOS = new BarButtonItem();
			this.miPrPRN = new BarButtonItem();
			this.miPrPurChart = new BarButtonItem();
			this.miPrResetBegin = new BarButtonItem();
			this.miPrResetWeb = new BarButtonItem();
			this.miPrTaxComputationing = new BarButtonItem();
			this.miPrUpdateCommission = new BarButtonItem();
			this.miPrUpdateCost = new BarButtonItem();
			this.miPrUpdatePrice = new BarButtonItem();
			this.miPrUpdateReorder = new BarButtonItem();
			this.miPrUpdateSPCost = new BarButtonItem();
			this.miPrWareHouse = new BarButtonItem();
			this.miPrWithoutBill = new BarButtonItem();
			this.miPrWorkScreen1 = new BarButtonItem();
			this.miPrWorkScreen2 = new BarButtonItem();
			this.miPrWorkScreen3 = new BarButtonItem();
			this.miRestore = new BarButtonItem();
			this.miRestoreWeb = new BarButtonItem();
			this.miRestoreWebD = new BarButtonItem();
			this.miSaBill = new BarButtonItem();
			this.miSaCat = new BarButtonItem();
			this.miSaCatCustomer = new BarButtonItem();
			this.miSaCatDiscount = new BarButtonItem();
			this.miSaCatPaid = new BarButtonItem();
			this.miSaCatSummary = new BarButtonItem();
			this.miSaCheckSales = new BarButtonItem();
			this.miSaCommission = new BarButtonItem();
			this.miSaCommissionList = new BarButtonItem();
			this.miSaDeliveryFlowChart = new BarButtonItem();
			this.miSaInvSummary = new BarButtonItem();
			this.miSaInvSummary1 = new BarButtonItem();
			this.miSaList = new BarButtonItem();
			this.miSaPL = new BarButtonItem();
			this.miSaProfitSummary = new BarButtonItem();
			this.miSaProfitSummary1 = new BarButtonItem();
			this.miSaRBFlowChart = new BarButtonItem();
			this.miSaResetBegin = new BarButtonItem();
			this.miSaSaChart = new BarButtonItem();
			this.miSaSalesCommission = new BarButtonItem();
			this.miSaSalesCost = new BarButtonItem();
			this.miSaSalesSummary = new BarButtonItem();
			this.miSaSalesSummary1 = new BarButtonItem();
			this.miSaSCommission = new BarButtonItem();
			this.miSaSOFlowChart = new BarButtonItem();
			this.miSaSOFlowChart1 = new BarButtonItem();
			this.miSaWeb = new BarButtonItem();
			this.miSaWHSO = new BarButtonItem();
			this.miSaWithoutGP = new BarButtonItem();
			this.miSciencePos = new BarButtonItem();
			this.miSciencePosD = new BarButtonItem();
			this.miSetCompany = new BarButtonItem();
			this.miStockQuote = new BarButtonItem();
			this.miUpdateBarcode = new BarButtonItem();
			this.miXRR = new BarButtonItem();
			this.miXRT = new BarButtonItem();
			this.mnuCfgOption = new BarButtonItem();
			this.mnuInvFast = new BarButtonItem();
			this.mnuInvNew = new BarButtonItem();
			this.mnuMasterFile = new BarButtonItem();
			this.rBBActLogIn = new BarButtonItem();
			this.rBBComCascade = new BarButtonItem();
			this.rBBComTileH = new BarButtonItem();
			this.rBBComTileV = new BarButtonItem();
			this.rBBExit = new BarButtonItem();
			this.rBBRepair = new BarButtonItem();
			this.bbiLanguageChinese = new BarCheckItem();
			this.bbiLanguageEnglish = new BarCheckItem();
			this.bbiCascade = new BarCheckItem();
			this.bbiTileHorizontal = new BarCheckItem();
			this.bbiTileVertical = new BarCheckItem();
			this.toolbarSpacer = new BarStaticItem();
			this.skinGallery = new RibbonGalleryBarItem();
			this.ripSales = new RibbonPage();
			this.ripUtility = new RibbonPage();
			this.ripPrint = new RibbonPage();
			this.ripDocument = new RibbonPage();
			this.ripPurchase = new RibbonPage();
			this.ripAccounting = new RibbonPage();
			this.ripInventory = new RibbonPage();
			this.rip_AccountSetup = new RibbonPage();
			this.rip_ContactAlert = new RibbonPage();
			this.ripSystem = new RibbonPage();
			this.iTAre = new RibbonPageGroup();
			this.iTBom = new RibbonPageGroup();
			this.iTCoupon = new RibbonPageGroup();
			this.iTFre = new RibbonPageGroup();
			this.iTImp = new RibbonPageGroup();
			this.iTImporExport = new RibbonPageGroup();
			this.iTInv = new RibbonPageGroup();
			this.iTInvDelete = new RibbonPageGroup();
			this.iTInvList = new RibbonPageGroup();
			this.iTInvOption = new RibbonPageGroup();
			this.iTKit = new RibbonPageGroup();
			this.iTMas = new RibbonPageGroup();
			this.iTMisc = new RibbonPageGroup();
			this.iTOei = new RibbonPageGroup();
			this.iTPor = new RibbonPageGroup();
			this.iTPor2 = new RibbonPageGroup();
			this.iTPOrder = new RibbonPageGroup();
			this.iTPur = new RibbonPageGroup();
			this.iTQuoRpt = new RibbonPageGroup();
			this.iTQut = new RibbonPageGroup();
			this.iTQutList = new RibbonPageGroup();
			this.iTReportCus = new RibbonPageGroup();
			this.iTReportInv = new RibbonPageGroup();
			this.iTReportInv2 = new RibbonPageGroup();
			this.iTReportInv3 = new RibbonPageGroup();
			this.iTReportInv4 = new RibbonPageGroup();
			this.iTReportInv5 = new RibbonPageGroup();
			this.iTReportInv6 = new RibbonPageGroup();
			this.iTReportInvAlias = new RibbonPageGroup();
			this.iTReportInvPrice = new RibbonPageGroup();
			this.iTReportPro = new RibbonPageGroup();
			this.iTSal = new RibbonPageGroup();
			this.iTSOrder = new RibbonPageGroup();
			this.iTSOrderMain = new RibbonPageGroup();
			this.iTSOrderMisc = new RibbonPageGroup();
			this.iTSOrderRpt = new RibbonPageGroup();
			this.iTSOrderRpt2 = new RibbonPageGroup();
			this.iTUti = new RibbonPageGroup();
			this.ripGroupUtility = new RibbonPageGroup();
			this.iyr = new RibbonPageGroup();
			this.iys = new RibbonPageGroup();
			this.ripGroupReports = new RibbonPageGroup();
			this.iyz = new RibbonPageGroup();
			this.iza = new RibbonPageGroup();
			this.izb = new RibbonPageGroup();
			this.izc = new RibbonPageGroup();
			this.ripGroupVideo = new RibbonPageGroup();
			this.izh = new RibbonPageGroup();
			this.ripGroupPurchase = new RibbonPageGroup();
			this.jap = new RibbonPageGroup();
			this.ripGroupInventory = new RibbonPageGroup();
			this.ripGroup1 = new RibbonPageGroup();
			this.ripGroup10 = new RibbonPageGroup();
			this.ripGroup11 = new RibbonPageGroup();
			this.ripGroup12 = new RibbonPageGroup();
			this.ripGroup13 = new RibbonPageGroup();
			this.ripGroup14 = new RibbonPageGroup();
			this.ripGroup15 = new RibbonPageGroup();
			this.ripGroup16 = new RibbonPageGroup();
			this.ripGroup17 = new RibbonPageGroup();
			this.ripGroup18 = new RibbonPageGroup();
			this.ripGroup19 = new RibbonPageGroup();
			this.ripGroup2 = new RibbonPageGroup();
			this.ripGroup20 = new RibbonPageGroup();
			this.ripGroup21 = new RibbonPageGroup();
			this.ripGroup22 = new RibbonPageGroup();
			this.ripGroup23 = new RibbonPageGroup();
			this.ripGroup24 = new RibbonPageGroup();
			this.ripGroup25 = new RibbonPageGroup();
			this.ripGroup26 = new RibbonPageGroup();
			this.ripGroup27 = new RibbonPageGroup();
			this.ripGroup28 = new RibbonPageGroup();
			this.ripGroup29 = new RibbonPageGroup();
			this.ripGroup3 = new RibbonPageGroup();
			this.ripGroup30 = new RibbonPageGroup();
			this.ripGroup31 = new RibbonPageGroup();
			this.ripGroup32 = new RibbonPageGroup();
			this.ripGroup33 = new RibbonPageGroup();
			this.ripGroup34 = new RibbonPageGroup();
			this.ripGroup35 = new RibbonPageGroup();
			this.ripGroup36 = new RibbonPageGroup();
			this.ripGroup37 = new RibbonPageGroup();
			this.ripGroup38 = new RibbonPageGroup();
			this.ripGroup39 = new RibbonPageGroup();
			this.ripGroup4 = new RibbonPageGroup();
			this.ripGroup5 = new RibbonPageGroup();
			this.ripGroup6 = new RibbonPageGroup();
			this.ripGroup7 = new RibbonPageGroup();
			this.ripGroup8 = new RibbonPageGroup();
			this.ripGroup9 = new RibbonPageGroup();
			StatusStrip statusStrip1 = new StatusStrip();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
			this.SuspendLayout();
			// ribbonControl
			this.ribbonControl.Items.AddRange(new BarItem[] {
				this.barAccountRcv, this.barAiredInvoice, this.barAiredInvoiceQuick, this.barAiredRptEdu,
					this.barBillBOM, this.barButtonExit, this.barButtonHelpAbout, this.barButtonHelpContent,
					this.bareBayOnline, this.bareBaySOManage, this.barebItemMaster, this.barFreeShip, this.barFreeShipRpt,
					this.barFreeShipWaitList, this.barInStock, this.barInvAired, this.barInvBarCode, this.barInvBulkDelete,
					this.barInventNetSales, this.barInvFavorite, this.barInvNetSales, this.barInvNetSalesQuick,
					this.barInvNoAdjustList, this.barInvNoAdjustQuick, this.barInvNotAll0AliasReport, this.barInvQuery,
					this.barInvReorderByItem, this.barInvReorderQuick, this.barInvSalePriceList, this.barInvSalesCost,
					this.barInvSalesCostQuick, this.barInvSalesProfitDetail, this.barMasCreditOrder, this.barMasInventory,
					this.barMasInventoryList, this.barMasJobs, this.barMasKitInventory, this.barMasPallet, this.barMasRMA,
					this.barMasShortage, this.barpaymentExpense, this.barPOASN, this.barPODiscrepancy, this.barPOReceive,
					this.barQuote, this.barQuoteBuildNewQuote, this.barQuoteConvertRpt, this.barQuoteLeftHold,
					this.barQuoteRpt, this.barQuoteRptQuick, this.barQuoteWaittList, this.barReptCustomerList,
					this.barReptInventOnlyNegative, this.barReptPOLogByPrice, this.barReptPOLogByQty,
					this.barReptSaleByItem, this.barReptSaleLog, this.barReptSalePositionLog, this.barReptSaleWithNoAMT,
					this.barSaleReceiving, this.barSaleReceivingQuick, this.barSalesAired, this.barSalesAiredQuick,
					this.barSalesOrder, this.barSalesProfitDetail, this.barSOFast, this.barSOFastQuick, this.barSOManult,
					this.barSOManultQuick, this.barSystemBackup, this.barSystemRestore, this.barTransferDelete,
					this.bbiAccountClassSetup, this.bbiActivationRenew, this.bbiBackup, this.bbiBankDeposit,
					this.bbiChangePassword, this.bbiChangeRibbonFont, this.bbiExchangeRateSetup, this.bbiExit,
					this.bbiFindCriteria, this.bbiIndividualChangePassword, this.bbiInventoryAging, this.bbiInventoryKit,
					this.bbiInventoryMoveFG, this.bbiInventoryReq, this.bbiInventoryReqMC, this.bbiIO, this.bbiItem1,
					this.bbiItem10, this.bbiItem100, this.bbiItem101, this.bbiItem102, this.bbiItem103, this.bbiItem104,
					this.bbiItem105, this.bbiItem106, this.bbiItem107, this.bbiItem108, this.bbiItem109, this.bbiItem11,
					this.bbiItem110, this.bbiItem111, this.bbiItem112, this.bbiItem113, this.bbiItem114, this.bbiItem115,
					this.bbiItem116, this.bbiItem117, this.bbiItem118, this.bbiItem119, this.bbiItem12, this.bbiItem120,
					this.bbiItem121, this.bbiItem122, this.bbiItem123, this.bbiItem124, this.bbiItem125, this.bbiItem126,
					this.bbiItem127, this.bbiItem128, this.bbiItem129, this.bbiItem13, this.bbiItem130, this.bbiItem131,
					this.bbiItem132, this.bbiItem133, this.bbiItem134, this.bbiItem135, this.bbiItem136, this.bbiItem137,
					this.bbiItem138, this.bbiItem139, this.bbiItem14, this.bbiItem140, this.bbiItem141, this.bbiItem142,
					this.bbiItem143, this.bbiItem144, this.bbiItem145, this.bbiItem146, this.bbiItem147, this.bbiItem148,
					this.bbiItem149, this.bbiItem15, this.bbiItem150, this.bbiItem151, this.bbiItem152, this.bbiItem153,
					this.bbiItem154, this.bbiItem155, this.bbiItem156, this.bbiItem157, this.bbiItem16, this.bbiItem17,
					this.bbiItem18, this.bbiItem19, this.bbiItem2, this.bbiItem20, this.bbiItem21, this.bbiItem22,
					this.bbiItem23, this.bbiItem24, this.bbiItem25, this.bbiItem26, this.bbiItem27, this.bbiItem28,
					this.bbiItem29, this.bbiItem3, this.bbiItem30, this.bbiItem31, this.bbiItem32, this.bbiItem33,
					this.bbiItem34, this.bbiItem35, this.bbiItem36, this.bbiItem37, this.bbiItem38, this.bbiItem39,
					this.bbiItem4, this.bbiItem40, this.bbiItem41, this.bbiItem42, this.bbiItem43, this.bbiItem44,
					this.bbiItem45, this.bbiItem46, this.bbiItem47, this.bbiItem48, this.bbiItem49, this.bbiItem5,
					this.bbiItem50, this.bbiItem51, this.bbiItem52, this.bbiItem53, this.bbiItem54, this.bbiItem55,
					this.bbiItem56, this.bbiItem57, this.bbiItem58, this.bbiItem59, this.bbiItem6, this.bbiItem60,
					this.bbiItem61, this.bbiItem62, this.bbiItem63, this.bbiItem64, this.bbiItem65, this.bbiItem66,
					this.bbiItem67, this.bbiItem68, this.bbiItem69, this.bbiItem7, this.bbiItem70, this.bbiItem71,
					this.bbiItem72, this.bbiItem73, this.bbiItem74, this.bbiItem75, this.bbiItem76, this.bbiItem77,
					this.bbiItem78, this.bbiItem79, this.bbiItem8, this.bbiItem80, this.bbiItem81, this.bbiItem82,
					this.bbiItem83, this.bbiItem84, this.bbiItem85, this.bbiItem86, this.bbiItem87, this.bbiItem88,
					this.bbiItem89, this.bbiItem9, this.bbiItem90, this.bbiItem91, this.bbiItem92, this.bbiItem93,
					this.bbiItem94, this.bbiItem95, this.bbiItem96, this.bbiItem97, this.bbiItem98, this.bbiItem99,
					this.bbiPurchaceRG1, this.bbiPurchaceRG1C, this.bbiPurchaceRG1CM, this.bbiPurchaceRG1M,
					this.bbiPurchaceRG2, this.bbiPurchaceRG2C, this.bbiPurchaseCanPO, this.bbiPurchaseOrder,
					this.bbiPurchaseReq, this.bbiPurchaseReqOS, this.bbiPurchaseRT, this.bbiReadOnlySetting,
					this.bbiRepairCheckEQ, this.bbiRepairExpense, this.bbiRepairNotRepair, this.bbiRepairOrigin,
					this.bbiRepairReturn, this.bbiRepairService, this.bbiResetSettings, this.bbiRestore,
					this.bbiSubsidiarySetup, this.bbiUserCounter, this.bbiVoucherSetup, this.bbiWConfigurator, this.rBBToolAdd,
					this.rBBToolRestore, this.rBBToolSave, this.rBBToolDelete, this.isi, this.rBBToolMoveFirst, this.rBBtoolMovePrevious, this.rBBtoolMoveNext, this.rBBToolMoveLast, this.rBBToolRecurringSave, this.rBBToolRecurringUse,
					this.rBBToolPrint, this.rBBToolPreview, this.rBBToolReportEdit, this.rBBToolReportDelete, this.ist, this.rBBtnSetting, this.bbiNewCompany, this.rBBtBackup, this.rBBRestore, this.ita,
					this.bbiUserSetting, this.bbiFileChangeCode, this.itd, this.ite, this.itf, this.itg, this.barButtonPurchaseOS, this.barButtonPurchaseOrderHis, this.itj, this.barButtonPurchaseDC,
					this.barButtonPurchaseAdj, this.barButtonPurchaseReportsM, this.barButtonPurchaseReports, this.barButtonPurchaseCC, this.barButtonPurchaseCAN, this.barButtonPurchaseCAN2, this.barButtonPurchaseCAN3, this.barButtonPurchaseRG, this.barButtonPurchaseRT, this.barButtonPurchaseCSHis,
					this.barButtonPurchaseRTCS, this.barButtonPurchaseRTCSC, this.barButtonSOExtendOD, this.ity, this.bbiInventory, this.bbiInventoryTR, this.bbiInventoryPriceG, this.bbiInventoryBud, this.bbiInventoryAdj, this.iue,
					this.iuf, this.iug, this.iuh, this.iui, this.iuj, this.iuk, this.iul, this.ium, this.iun, this.bbiInventoryReportsM,
					this.bbiInventoryReports, this.barButtonSalesClosed, this.barButtonSalesInvoice, this.barButtonSalesInvoice3, this.bbiSalesInvoiceOnly, this.barSalesDemo, this.barSalesDemoRT, this.bbiSalesOrder, this.bbiSalesInvoiceOS, this.bbiSalesInvoiceHistory,
					this.bbiSalesReturn, this.bbiSalesDCNote, this.bbiSalesReportsM, this.bbiSalesReports, this.bbiSalesCC, this.bbiSalesDemo, this.bbiSalesDemoReturn, this.barSalesCSHis, this.bbiSalesDemoReturnCS, this.bbiSalesInvoicePos,
					this.bbiSalesInvoiceCancelForm1, this.bbiSalesInvoiceCancelForm2, this.bbiSalesInvoiceCancelForm3, this.bbiBankDeposit2, this.bbiSalesInvoiceExtendDate, this.bbiSalesPack, this.bbiSelectCompany, this.ivq, this.bbiReceiptNote, this.bbiReceiptNoteRT,
					this.ivu, this.bbiBankDepositRT, this.bbiCheckOutNote, this.bbiCheckOutNoteRT, this.ivy, this.bbiBankWithdrawalRT, this.bbiBillingManage, this.bbiCheckBoxReceive, this.bbiReportManagement, this.bbiRawPrint,
					this.bbiBankCashFlow, this.bbiReceiptCancel, this.bbiReceiptCancelRT, this.bbiDepositCancel, this.bbiCheckOutCancel, this.bbiCheckOutCancelRT, this.bbiBankDepositCan, this.barCustomer, this.barEmployee, this.barCompany,
					this.iwo, this.barFont, this.barLabel, this.barCustomerDef, this.barTaxType, this.barGSTRate, this.barCSTRate, this.barAuthorityRate, this.barZipCode, this.bbiMiscCategory,
					this.bbiMiscBrand, this.barButtonItemMiscDepX, this.bbiMiscColor, this.bbiMiscSize, this.bbiMiscUnit, this.barButtonItemDepT, this.barButtonItemPRTrailer, this.bbiMiscellaneousDep, this.bbiMiscTransport, this.bbiMiscStockTransact,
					this.barButtonItemBudPRCCost, this.barMisc, this.barButtonItemInventoryCommittee, this.bbiMiscPE, this.barButtonItemiVolProdDis, this.rBBComCalcul, this.barButtonItemYearEnd, this.barButtonItemiInvComRe, this.barButtonItemAccPeriodSetup, this.barButtonItemInvCostItemAna,
					this.barButtonItemiPeriodBFSales, this.rBBComIQ, this.bbiCustomerHis, this.bbiCustomerAging, this.bbiCustomerReports, this.bbiVendorHis, this.bbiVendorAging, this.bbiVendorReports, this.bbiInventoryEQ, this.barButtonItemiPeriodBFCustomerC,
					this.barButtonItemiPeriodBFCustomerS, this.jam, this.bbiImportExcel, this.bbiInventoryBarcode, this.bbiInventoryPricePOS1, this.bbiInventoryDis, this.jav, this.jax, this.barButtonViedo, this.bbiInventoryBar,
					this.rBBToolExcel, this.bbiAccUpdate, this.rBBToolAttach, this.bbiBankChangeDuedate, this.bbiMiscPressRelease, this.rBBComInAD, this.barAccTaxThai, this.jbj, this.jbk, this.jbl,
					this.barButtonSalesInvoiceC, this.bbiSalesInvoiceC, this.bbiSalesInvoiceOnlyC, this.jbp, this.jbq, this.bbiCurrency, this.bbiSalesInvoiceCancelSO, this.jbv, this.jbw,
					this.miAcTransLog, this.miApAging, this.miApCollect, this.miApReport, this.miApVendor,
					this.miArArchieve, this.miArCustomerAgingList, this.miArLists, this.miAuthority, this.miAutoD2H1,
					this.miAutoUS2HK, this.miBackUp, this.miBackUpWeb, this.miBankBilling, this.miBankBillingwo,
					this.miBankCF, this.miBankCP, this.miBankCRF, this.miBankCRP, this.miBankCRR, this.miBankCS,
					this.miBankPB, this.miBankPO, this.miBankPODP, this.miBankPR, this.miBankRR, this.miBankRRB,
					this.miBankRT, this.miBankSF, this.miBankSO, this.miBankSODP, this.miChangeCode, this.miChangeDueDate,
					this.miChangeDuedate, this.miComAcc, this.miExport, this.miExportCustomer, this.miExportDB1,
					this.miExportExcel, this.miExportHTML, this.miExportPDF, this.miExportPDF1, this.miExportRTF,
					this.miExportRTFF, this.miExportText, this.miExportXLS1, this.miExportXLS2, this.miExportXML,
					this.miImportDB, this.miImportDB1, this.miImportDB2, this.miImportSTD, this.miImportSTD1,
					this.miImportTXT1, this.miImportTXT2, this.miImportXLS1, this.miImportXLS2, this.miImportXML2,
					this.miLookPO, this.miMailCompany, this.miMailCustomer, this.miMailSender, this.miMailVendor,
					this.miMailVendor1, this.miNewCompany, this.miPassword, this.miPrBarcode, this.miPrBarCode1,
					this.miPrBilled, this.miPrBilled1, this.miPrBilling, this.miPrBuyerCommission, this.miPrCatDiscount,
					this.miPrCatPaid, this.miPrCatSummary, this.miPrCatVendor, this.miPrChangeAlias, this.miPrChangeDate,
					this.miPrCheckAch, this.miPrCheckSum, this.miPrCollect, this.miPrDiscount, this.miPrECP1,
					this.miPrEmailings, this.miPrImport, this.miPrInv, this.miPrNoneInv, this.miPrNoneWithBill,
					this.miPrNoSupplier, this.miPrNoSupplierOS, this.miPrOrphanAdj, this.miPrPOFlowChart,
					this.miPrPOOutstanding, this.miPrPORecFlowChart, this.miPrPOTranxFlowChart, this.miPrPRBill,
					this.miPrPRCat, this.miPrPricePOS, this.miPrPRN, this.miPrPurChart, this.miPrResetBegin,
					this.miPrResetWeb, this.miPrTaxComputationing, this.miPrUpdateCommission, this.miPrUpdateCost,
					this.miPrUpdatePrice, this.miPrUpdateReorder, this.miPrUpdateSPCost, this.miPrWareHouse,
					this.miPrWithoutBill, this.miPrWorkScreen1, this.miPrWorkScreen2, this.miPrWorkScreen3, this.miRestore,
					this.miRestoreWeb, this.miRestoreWebD, this.miSaBill, this.miSaCat, this.miSaCatCustomer,
					this.miSaCatDiscount, this.miSaCatPaid, this.miSaCatSummary, this.miSaCheckSales, this.miSaCommission,
					this.miSaCommissionList, this.miSaDeliveryFlowChart, this.miSaInvSummary, this.miSaInvSummary1,
					this.miSaList, this.miSaPL, this.miSaProfitSummary, this.miSaProfitSummary1, this.miSaRBFlowChart,
					this.miSaResetBegin, this.miSaSaChart, this.miSaSalesCommission, this.miSaSalesCost,
					this.miSaSalesSummary, this.miSaSalesSummary1, this.miSaSCommission, this.miSaSOFlowChart,
					this.miSaSOFlowChart1, this.miSaWeb, this.miSaWHSO, this.miSaWithoutGP, this.miSciencePos,
					this.miSciencePosD, this.miSetCompany, this.miStockQuote, this.miUpdateBarcode, this.miXRR, this.miXRT,
					this.mnuCfgOption, this.mnuInvFast, this.mnuInvNew, this.mnuMasterFile, this.rBBActLogIn,
					this.rBBComCascade, this.rBBComTileH, this.rBBComTileV, this.rBBExit, this.rBBRepair, this.bbiLanguageChinese,
					this.bbiLanguageEnglish, this.bbiCascade, this.bbiTileHorizontal, this.bbiTileVertical, this.toolbarSpacer, this.skinGallery});
			this.ribbonControl.Pages.AddRange(new RibbonPage[] { this.ripSales, this.ripUtility, this.ripPrint, this.ripDocument, this.ripPurchase, this.ripAccounting, this.ripInventory });
			RibbonPageGroup ripSalesGroup = new RibbonPageGroup();
			this.ripSales.Groups.AddRange(new RibbonPageGroup[] { ripSalesGroup });
			ripSalesGroup.ItemLinks.Add(this.barButtonSalesInvoice);
			ripSalesGroup.ItemLinks.Add(this.barButtonSalesClosed);
			ripSalesGroup.ItemLinks.Add(this.barButtonSalesInvoiceC);
			ripSalesGroup.ItemLinks.Add(this.barButtonSalesInvoice3);
			ripSalesGroup.ItemLinks.Add(this.barButtonSOExtendOD);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceC);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceOnly);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceOnlyC);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesReturn);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesOrder);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoicePos);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceCancelSO);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceCancelForm1);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceCancelForm2);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceCancelForm3);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceOS);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceHistory);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesInvoiceExtendDate);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesPack);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesDCNote);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesDemo);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesDemoReturn);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesDemoReturnCS);
			ripSalesGroup.ItemLinks.Add(this.bbiSalesCC);
			ripSalesGroup.ItemLinks.Add(this.barSalesDemo);
			ripSalesGroup.ItemLinks.Add(this.barSalesDemoRT);
			ripSalesGroup.ItemLinks.Add(this.barSalesCSHis);
			this.ripUtility.Groups.AddRange(new RibbonPageGroup[] { this.ripGroupUtility, this.iyr, this.iys });
			this.ripGroupUtility.ItemLinks.Add(this.barButtonHelpContent);
			this.ripGroupUtility.ItemLinks.Add(this.barButtonHelpAbout);
			this.ripGroupUtility.ItemLinks.Add(this.barButtonExit);
			this.ripGroupUtility.ItemLinks.Add(this.bbiChangeRibbonFont);
			this.ripGroupUtility.ItemLinks.Add(this.bbiResetSettings);
			this.ripGroupUtility.ItemLinks.Add(this.barCompany);
			this.ripGroupUtility.ItemLinks.Add(this.barFont);
			this.ripGroupUtility.ItemLinks.Add(this.barLabel);
			this.ripGroupUtility.ItemLinks.Add(this.rBBExit);
			this.ripGroupUtility.ItemLinks.Add(this.rBBActLogIn);
			this.ripGroupUtility.ItemLinks.Add(this.rBBtnSetting);
			this.ripGroupUtility.ItemLinks.Add(this.rBBtBackup);
			this.ripGroupUtility.ItemLinks.Add(this.rBBRestore);
			this.ripGroupUtility.ItemLinks.Add(this.rBBComCascade);
			this.ripGroupUtility.ItemLinks.Add(this.rBBComTileH);
			this.ripGroupUtility.ItemLinks.Add(this.rBBComTileV);
			this.ripGroupUtility.ItemLinks.Add(this.rBBComCalcul);
			this.ripGroupUtility.ItemLinks.Add(this.rBBRepair);
			this.ripGroupUtility.ItemLinks.Add(this.bbiLanguageChinese);
			this.ripGroupUtility.ItemLinks.Add(this.bbiLanguageEnglish);
			this.ripGroupUtility.ItemLinks.Add(this.bbiFileChangeCode);
			this.ripGroupUtility.ItemLinks.Add(this.bbiUserSetting);
			this.ripGroupUtility.ItemLinks.Add(this.bbiImportExcel);
			this.ripGroupUtility.ItemLinks.Add(this.bbiAccUpdate);
			this.ripGroupUtility.ItemLinks.Add(this.bbiSelectCompany);
			this.ripGroupUtility.ItemLinks.Add(this.bbiNewCompany);
			this.ripPrint.Groups.AddRange(new RibbonPageGroup[] { this.ripGroupReports, this.iyz, this.iza, this.izb, this.izc });
			this.ripGroupReports.ItemLinks.Add(this.bbiCustomerReports);
			this.ripGroupReports.ItemLinks.Add(this.bbiVendorReports);
			this.ripGroupReports.ItemLinks.Add(this.bbiInventoryReportsM);
			this.ripGroupReports.ItemLinks.Add(this.bbiInventoryReports);
			this.ripGroupReports.ItemLinks.Add(this.barButtonPurchaseReportsM);
			this.ripGroupReports.ItemLinks.Add(this.barButtonPurchaseReports);
			this.ripGroupReports.ItemLinks.Add(this.bbiSalesReportsM);
			this.ripGroupReports.ItemLinks.Add(this.bbiSalesReports);
			this.ripGroupReports.ItemLinks.Add(this.bbiReportManagement);
			this.ripGroupReports.ItemLinks.Add(this.bbiRawPrint);
			this.ripDocument.Groups.AddRange(new RibbonPageGroup[] { this.ripGroupVideo, this.izh });
			this.ripGroupVideo.ItemLinks.Add(this.barButtonViedo);
			this.ripPurchase.Groups.AddRange(new RibbonPageGroup[] { this.ripGroupPurchase });
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaseReq);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaseReqOS);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaseOrder);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaseRT);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaceRG1);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaceRG1C);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaceRG1M);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaceRG1CM);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaceRG2);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaceRG2C);
			this.ripGroupPurchase.ItemLinks.Add(this.bbiPurchaseCanPO);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseCAN);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseCAN2);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseCAN3);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseCC);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseDC);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseOrderHis);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseOS);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseAdj);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseRG);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseRT);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseCSHis);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseRTCS);
			this.ripGroupPurchase.ItemLinks.Add(this.barButtonPurchaseRTCSC);
			RibbonPageGroup ripAccountingGroup = new RibbonPageGroup();
			this.ripAccounting.Groups.AddRange(new RibbonPageGroup[] { ripAccountingGroup });
			ripAccountingGroup.ItemLinks.Add(this.bbiBankDepositCan);
			ripAccountingGroup.ItemLinks.Add(this.bbiBankCashFlow);
			ripAccountingGroup.ItemLinks.Add(this.bbiBankWithdrawalRT);
			ripAccountingGroup.ItemLinks.Add(this.bbiBankDepositRT);
			ripAccountingGroup.ItemLinks.Add(this.bbiBankChangeDuedate);
			ripAccountingGroup.ItemLinks.Add(this.bbiCustomerHis);
			ripAccountingGroup.ItemLinks.Add(this.bbiVendorHis);
			ripAccountingGroup.ItemLinks.Add(this.bbiCustomerAging);
			ripAccountingGroup.ItemLinks.Add(this.bbiVendorAging);
			ripAccountingGroup.ItemLinks.Add(this.bbiBankDeposit);
			ripAccountingGroup.ItemLinks.Add(this.bbiBankDeposit2);
			ripAccountingGroup.ItemLinks.Add(this.barAccTaxThai);
			ripAccountingGroup.ItemLinks.Add(this.barCustomer);
			ripAccountingGroup.ItemLinks.Add(this.barEmployee);
			ripAccountingGroup.ItemLinks.Add(this.barCustomerDef);
			ripAccountingGroup.ItemLinks.Add(this.barTaxType);
			ripAccountingGroup.ItemLinks.Add(this.barGSTRate);
			ripAccountingGroup.ItemLinks.Add(this.barCSTRate);
			ripAccountingGroup.ItemLinks.Add(this.barAuthorityRate);
			ripAccountingGroup.ItemLinks.Add(this.barZipCode);
			ripAccountingGroup.ItemLinks.Add(this.barMisc);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscCategory);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscPressRelease);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscUnit);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscTransport);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscellaneousDep);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemDepT);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemPRTrailer);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscBrand);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscPE);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscStockTransact);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemBudPRCCost);
			ripAccountingGroup.ItemLinks.Add(this.bbiCurrency);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemMiscDepX);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscColor);
			ripAccountingGroup.ItemLinks.Add(this.bbiMiscSize);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemiVolProdDis);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemAccPeriodSetup);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemYearEnd);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemiPeriodBFCustomerC);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemiPeriodBFCustomerS);
			ripAccountingGroup.ItemLinks.Add(this.barButtonItemiPeriodBFSales);
			ripAccountingGroup.ItemLinks.Add(this.rBBComIQ);
			ripAccountingGroup.ItemLinks.Add(this.bbiCheckBoxReceive);
			ripAccountingGroup.ItemLinks.Add(this.bbiReceiptNote);
			ripAccountingGroup.ItemLinks.Add(this.bbiReceiptNoteRT);
			ripAccountingGroup.ItemLinks.Add(this.bbiCheckOutNote);
			ripAccountingGroup.ItemLinks.Add(this.bbiCheckOutNoteRT);
			ripAccountingGroup.ItemLinks.Add(this.bbiBillingManage);
			ripAccountingGroup.ItemLinks.Add(this.bbiReceiptCancel);
			ripAccountingGroup.ItemLinks.Add(this.bbiReceiptCancelRT);
			ripAccountingGroup.ItemLinks.Add(this.bbiDepositCancel);
			ripAccountingGroup.ItemLinks.Add(this.bbiCheckOutCancel);
			ripAccountingGroup.ItemLinks.Add(this.bbiCheckOutCancelRT);
			this.ripInventory.Groups.AddRange(new RibbonPageGroup[] { this.ripGroupInventory });
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventory);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryEQ);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryAdj);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryBar);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryPriceG);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryBarcode);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryPricePOS1);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryDis);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryBud);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryTR);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryKit);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryReq);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryReqMC);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryMoveFG);
			this.ripGroupInventory.ItemLinks.Add(this.bbiRepairOrigin);
			this.ripGroupInventory.ItemLinks.Add(this.bbiRepairService);
			this.ripGroupInventory.ItemLinks.Add(this.bbiRepairReturn);
			this.ripGroupInventory.ItemLinks.Add(this.bbiRepairExpense);
			this.ripGroupInventory.ItemLinks.Add(this.bbiRepairNotRepair);
			this.ripGroupInventory.ItemLinks.Add(this.bbiRepairCheckEQ);
			this.ripGroupInventory.ItemLinks.Add(this.bbiInventoryAging);
			this.ripGroupInventory.ItemLinks.Add(this.barButtonItemInventoryCommittee);
			this.ripGroupInventory.ItemLinks.Add(this.barButtonItemInvCostItemAna);
			this.ripGroupInventory.ItemLinks.Add(this.barButtonItemiInvComRe);
			this.ripGroupInventory.ItemLinks.Add(this.rBBComInAD);
			this.ribbonControl.Dock = DockStyle.Top;
			// tabControl1: one tab for each screen open in the MDI area
			this.tabControl1.Dock = DockStyle.Top;
			this.tabControl1.Height = 24;
			// the pieces name the same strip also tabFormControl1 and tabbedMdiChildsManager
			this.tabFormControl1 = this.tabControl1;
			this.tabbedMdiChildsManager = this.tabControl1;
			statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2, toolStripProgressBar1 });
			// FrmMain
			this.ClientSize = new Size(1024, 700);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.ribbonControl);
			this.Controls.Add(statusStrip1);
			this.IsMdiContainer = true;
			this.Name = "FrmMain";
			this.WindowState = FormWindowState.Maximized;
			this.Load += new EventHandler(this.jbz);
			this.MdiChildActivate += new EventHandler(this.frmMain_MdiChildActivate);
			WireCustomerInventory();
			WireRepairPurchase();
			WirePurchaseMenu();
			WireSalesMenu();
			WireSkinGallery();
			WireRibbonModules();
			WireDefaultsMenu();
			WireSetupMenu();
			WireToolbar();
			WireFileMenu();
			WireDefaultsMenuScreens();
			WireDefaultsMenuCustomer();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// The step that jbz runs after the connection opens.
		private void jcc() { LoadInformation(); }     // after the connection opens (LoadSettings)
		// The refusal while a screen is open, and closing the main window.
		private bool UserLogedIn() { return IsChildWindowOpen(); }
		/// <summary>
		/// Close raises Closing, which FrmMain.FileMenu.Wire.cs routes to FrmMain_Closing. If that
		/// handler sets e.Cancel, the window stays open and Exit returns without closing it.
		/// </summary>
		private void Exit() { Close(); }
		// FrmMain.ShortcutToolTips.cs and some screens pass a hidden string's id where the other pieces pass bv.axad(id).
		public static string GetWord(int id) { return GetWord(bv.axad(id)); }
		/// <summary>
		/// Same pattern as GetWord(int): it forwards bv.axad(id) with the list to the string
		/// overload, so both overloads reach the same code.
		/// </summary>
		public static void SetComboBoxData(int id, System.Collections.ArrayList list) { SetComboBoxData(bv.axad(id), list); }

		/// <summary>
		/// The database chooser, opened as NewCompany_ItemClick opens it (the other version's load does the same
		/// in its registration loop): it writes the connection to the registry, or clears pbOK on Cancel.
		/// </summary>
		private void jcb()
		{
			// A fresh chooser is built on each call and is not kept in a field.
			FrmFileSelectDB frmFileSelectDB = new FrmFileSelectDB();
			// IsNullOrEmpty treats a null iro and an empty one alike: either hides checkBox2
			// before the dialog is shown. Any other value leaves the checkbox as the chooser sets
			// it.
			if (string.IsNullOrEmpty(iro))
				frmFileSelectDB.checkBox2.Visible = false;
			// Shown modally with FrmMain as owner, so jcb returns only after the chooser closes;
			// the DialogResult is not read here.
			frmFileSelectDB.ShowDialog(this);
		}
	}
}
