// FrmMain's instance constructor, and the items and controls that its code names but no file creates,
// made here in a designer's style. FrmMain.Designer.cs (another version's ribbon) stays out of the build.
// Ribbon: the seven pages that jbz selects, the groups whose names fall between them, and the items whose
// handlers open that page's screens. The toolbar is built by jbz. Items and groups that the code names only
// in ApplyMenuCaptions and GetFormRole (bbiItem*, ripGroup*, mi*, bar*, iT*) exist but have no place that any
// file gives. Each piece FrmMain.X.cs wires its own handlers in FrmMain.X.Wire.cs, so it can come in alone;
// FrmMain.X.Screens.cs holds the handlers of a piece that the start needs which open screens that do not
// compile yet, and wires them itself.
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
		public FrmMain()
		{
			InitializeComponent();
		}

		private System.ComponentModel.IContainer components;
		public static Config coConfig;
		public static LorveNiaEnum.MenuRefresh pMenuRefresh;
		public static LorveNiaEnum.RefreshToolbarText pTbrRefresh;
		public static LorveNiaEnum.TableMovementText pToolBar;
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
			bbiSubsidiarySetup, bbiUserCounter, bbiVoucherSetup, bbiWConfigurator, ise, isf, isg, ish, isi, isj, isk,
			isl, ism, isn, iso, isp, isq, isr, iss, ist, isw, isx, isy, isz, ita, itb, itc, itd, ite, itf, itg, ith,
			iti, itj, itk, itl, itm, itn, ito, itp, itq, itr, its, itt, itu, itv, itw, itx, ity, bbiInventory, bbiInventoryTR, bbiInventoryPriceG, bbiInventoryBud,
			bbiInventoryAdj, iue, iuf, iug, iuh, iui, iuj, iuk, iul, ium, iun, bbiInventoryReportsM, bbiInventoryReports, iuq, iur, ius, iut, iuu, iuv, iuw, iux,
			iuy, iuz, iva, ivb, ivc, ivd, ive, ivf, ivg, ivh, ivi, ivj, ivk, ivl, ivm, ivn, ivo, ivp, ivq, ivs, ivt,
			ivu, bbiBankDepositRT, ivw, ivx, ivy, bbiBankWithdrawalRT, iwa, iwb, iwc, iwd, bbiBankCashFlow, iwf, iwg, iwh, iwi, iwj, bbiBankDepositCan, iwl, iwm, iwn, iwo,
			iwp, iwq, iwr, iws, iwt, iwu, iwv, iww, iwx, iwy, iwz, ixa, ixb, ixc, ixd, ixe, ixf, ixg, ixh, ixi, ixj,
			ixk, ixl, ixm, ixo, ixt, ixu, ixv, ixw, ixx, ixy, bbiCustomerHis, bbiCustomerAging, bbiCustomerReports, bbiVendorHis, bbiVendorAging, bbiVendorReports, bbiInventoryEQ, jaf, jag, jam, jan,
			bbiInventoryBarcode, bbiInventoryPricePOS1, bbiInventoryDis, jav, jax, jay, bbiInventoryBar, jbb, jbd, jbe, bbiBankChangeDuedate, jbg, jbh, jbi, jbj, jbk, jbl, jbm, jbn, jbo, jbp,
			jbq, jbs, jbu, jbv, jbw, miAcTransLog, miApAging, miApCollect, miApReport, miApVendor, miArArchieve,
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
		private BarCheckItem isu, isv, ixq, ixr, ixs;
		private BarStaticItem isd;
		private DbCommand ird;
		private DefaultBarAndDockingController isb;
		private DefaultLookAndFeel isa;
		private Font irn;
		private HelpProvider iru;
		private OdbcDataReader irs;
		private OpenFileDialog irv;
		private RibbonControl isc;
		private RibbonGalleryBarItem ivr;
		private RibbonPage iyg, iyl, iyt, izd, izi, izo, izs, rip_AccountSetup, rip_ContactAlert, ripSystem;
		private RibbonPageGroup iTAre, iTBom, iTCoupon, iTFre, iTImp, iTImporExport, iTInv, iTInvDelete, iTInvList,
			iTInvOption, iTKit, iTMas, iTMisc, iTOei, iTPor, iTPor2, iTPOrder, iTPur, iTQuoRpt, iTQut, iTQutList,
			iTReportCus, iTReportInv, iTReportInv2, iTReportInv3, iTReportInv4, iTReportInv5, iTReportInv6,
			iTReportInvAlias, iTReportInvPrice, iTReportPro, iTSal, iTSOrder, iTSOrderMain, iTSOrderMisc, iTSOrderRpt,
			iTSOrderRpt2, iTUti, iyq, iyr, iys, iyx, iyz, iza, izb, izc, izg, izh, izn, jap, jaz, ripGroup1,
			ripGroup10, ripGroup11, ripGroup12, ripGroup13, ripGroup14, ripGroup15, ripGroup16, ripGroup17,
			ripGroup18, ripGroup19, ripGroup2, ripGroup20, ripGroup21, ripGroup22, ripGroup23, ripGroup24, ripGroup25,
			ripGroup26, ripGroup27, ripGroup28, ripGroup29, ripGroup3, ripGroup30, ripGroup31, ripGroup32, ripGroup33,
			ripGroup34, ripGroup35, ripGroup36, ripGroup37, ripGroup38, ripGroup39, ripGroup4, ripGroup5, ripGroup6,
			ripGroup7, ripGroup8, ripGroup9;
		private TabControl irx, tabbedMdiChildsManager, tabFormControl1;
		private bool bIsAccountCreditor, bIsAccountDebitor, bIsAccountEditor, bIsAccountViewer, bIsRunCash, ire,
			irg, irh, iri, irj, irk, irl, irm;
		private dsCommon irt;
		private string irf;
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
		// The handlers that OpenModuleN (FrmMain.RibbonModules.cs) calls, in the pieces that wire them: a call does nothing
		// while its piece is out of the build.
		partial void jci(object sender, ItemClickEventArgs e);
		partial void jcn(object sender, ItemClickEventArgs e);
		partial void jco(object sender, ItemClickEventArgs e);
		partial void jcp(object sender, ItemClickEventArgs e);
		partial void jcq(object sender, ItemClickEventArgs e);
		partial void jcu(object sender, ItemClickEventArgs e);
		partial void jcw(object sender, ItemClickEventArgs e);
		partial void jda(object sender, ItemClickEventArgs e);
		partial void jdb(object sender, ItemClickEventArgs e);
		partial void jdd(object sender, ItemClickEventArgs e);
		partial void jdg(object sender, ItemClickEventArgs e);
		partial void bbiInventory_ItemClick(object sender, ItemClickEventArgs e);

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.isc = new RibbonControl();
			this.isa = new DefaultLookAndFeel(this.components);
			this.isb = new DefaultBarAndDockingController(this.components);
			this.irx = new TabControl();
			this.irt = new dsCommon();
			this.iru = new HelpProvider();
			this.irv = new OpenFileDialog();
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
			this.ise = new BarButtonItem();
			this.isf = new BarButtonItem();
			this.isg = new BarButtonItem();
			this.ish = new BarButtonItem();
			this.isi = new BarButtonItem();
			this.isj = new BarButtonItem();
			this.isk = new BarButtonItem();
			this.isl = new BarButtonItem();
			this.ism = new BarButtonItem();
			this.isn = new BarButtonItem();
			this.iso = new BarButtonItem();
			this.isp = new BarButtonItem();
			this.isq = new BarButtonItem();
			this.isr = new BarButtonItem();
			this.iss = new BarButtonItem();
			this.ist = new BarButtonItem();
			this.isw = new BarButtonItem();
			this.isx = new BarButtonItem();
			this.isy = new BarButtonItem();
			this.isz = new BarButtonItem();
			this.ita = new BarButtonItem();
			this.itb = new BarButtonItem();
			this.itc = new BarButtonItem();
			this.itd = new BarButtonItem();
			this.ite = new BarButtonItem();
			this.itf = new BarButtonItem();
			this.itg = new BarButtonItem();
			this.ith = new BarButtonItem();
			this.iti = new BarButtonItem();
			this.itj = new BarButtonItem();
			this.itk = new BarButtonItem();
			this.itl = new BarButtonItem();
			this.itm = new BarButtonItem();
			this.itn = new BarButtonItem();
			this.ito = new BarButtonItem();
			this.itp = new BarButtonItem();
			this.itq = new BarButtonItem();
			this.itr = new BarButtonItem();
			this.its = new BarButtonItem();
			this.itt = new BarButtonItem();
			this.itu = new BarButtonItem();
			this.itv = new BarButtonItem();
			this.itw = new BarButtonItem();
			this.itx = new BarButtonItem();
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
			this.iuq = new BarButtonItem();
			this.iur = new BarButtonItem();
			this.ius = new BarButtonItem();
			this.iut = new BarButtonItem();
			this.iuu = new BarButtonItem();
			this.iuv = new BarButtonItem();
			this.iuw = new BarButtonItem();
			this.iux = new BarButtonItem();
			this.iuy = new BarButtonItem();
			this.iuz = new BarButtonItem();
			this.iva = new BarButtonItem();
			this.ivb = new BarButtonItem();
			this.ivc = new BarButtonItem();
			this.ivd = new BarButtonItem();
			this.ive = new BarButtonItem();
			this.ivf = new BarButtonItem();
			this.ivg = new BarButtonItem();
			this.ivh = new BarButtonItem();
			this.ivi = new BarButtonItem();
			this.ivj = new BarButtonItem();
			this.ivk = new BarButtonItem();
			this.ivl = new BarButtonItem();
			this.ivm = new BarButtonItem();
			this.ivn = new BarButtonItem();
			this.ivo = new BarButtonItem();
			this.ivp = new BarButtonItem();
			this.ivq = new BarButtonItem();
			this.ivs = new BarButtonItem();
			this.ivt = new BarButtonItem();
			this.ivu = new BarButtonItem();
			this.bbiBankDepositRT = new BarButtonItem();
			this.ivw = new BarButtonItem();
			this.ivx = new BarButtonItem();
			this.ivy = new BarButtonItem();
			this.bbiBankWithdrawalRT = new BarButtonItem();
			this.iwa = new BarButtonItem();
			this.iwb = new BarButtonItem();
			this.iwc = new BarButtonItem();
			this.iwd = new BarButtonItem();
			this.bbiBankCashFlow = new BarButtonItem();
			this.iwf = new BarButtonItem();
			this.iwg = new BarButtonItem();
			this.iwh = new BarButtonItem();
			this.iwi = new BarButtonItem();
			this.iwj = new BarButtonItem();
			this.bbiBankDepositCan = new BarButtonItem();
			this.iwl = new BarButtonItem();
			this.iwm = new BarButtonItem();
			this.iwn = new BarButtonItem();
			this.iwo = new BarButtonItem();
			this.iwp = new BarButtonItem();
			this.iwq = new BarButtonItem();
			this.iwr = new BarButtonItem();
			this.iws = new BarButtonItem();
			this.iwt = new BarButtonItem();
			this.iwu = new BarButtonItem();
			this.iwv = new BarButtonItem();
			this.iww = new BarButtonItem();
			this.iwx = new BarButtonItem();
			this.iwy = new BarButtonItem();
			this.iwz = new BarButtonItem();
			this.ixa = new BarButtonItem();
			this.ixb = new BarButtonItem();
			this.ixc = new BarButtonItem();
			this.ixd = new BarButtonItem();
			this.ixe = new BarButtonItem();
			this.ixf = new BarButtonItem();
			this.ixg = new BarButtonItem();
			this.ixh = new BarButtonItem();
			this.ixi = new BarButtonItem();
			this.ixj = new BarButtonItem();
			this.ixk = new BarButtonItem();
			this.ixl = new BarButtonItem();
			this.ixm = new BarButtonItem();
			this.ixo = new BarButtonItem();
			this.ixt = new BarButtonItem();
			this.ixu = new BarButtonItem();
			this.ixv = new BarButtonItem();
			this.ixw = new BarButtonItem();
			this.ixx = new BarButtonItem();
			this.ixy = new BarButtonItem();
			this.bbiCustomerHis = new BarButtonItem();
			this.bbiCustomerAging = new BarButtonItem();
			this.bbiCustomerReports = new BarButtonItem();
			this.bbiVendorHis = new BarButtonItem();
			this.bbiVendorAging = new BarButtonItem();
			this.bbiVendorReports = new BarButtonItem();
			this.bbiInventoryEQ = new BarButtonItem();
			this.jaf = new BarButtonItem();
			this.jag = new BarButtonItem();
			this.jam = new BarButtonItem();
			this.jan = new BarButtonItem();
			this.bbiInventoryBarcode = new BarButtonItem();
			this.bbiInventoryPricePOS1 = new BarButtonItem();
			this.bbiInventoryDis = new BarButtonItem();
			this.jav = new BarButtonItem();
			this.jax = new BarButtonItem();
			this.jay = new BarButtonItem();
			this.bbiInventoryBar = new BarButtonItem();
			this.jbb = new BarButtonItem();
			this.jbd = new BarButtonItem();
			this.jbe = new BarButtonItem();
			this.bbiBankChangeDuedate = new BarButtonItem();
			this.jbg = new BarButtonItem();
			this.jbh = new BarButtonItem();
			this.jbi = new BarButtonItem();
			this.jbj = new BarButtonItem();
			this.jbk = new BarButtonItem();
			this.jbl = new BarButtonItem();
			this.jbm = new BarButtonItem();
			this.jbn = new BarButtonItem();
			this.jbo = new BarButtonItem();
			this.jbp = new BarButtonItem();
			this.jbq = new BarButtonItem();
			this.jbs = new BarButtonItem();
			this.jbu = new BarButtonItem();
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
			this.isu = new BarCheckItem();
			this.isv = new BarCheckItem();
			this.ixq = new BarCheckItem();
			this.ixr = new BarCheckItem();
			this.ixs = new BarCheckItem();
			this.isd = new BarStaticItem();
			this.ivr = new RibbonGalleryBarItem();
			this.iyg = new RibbonPage();
			this.iyl = new RibbonPage();
			this.iyt = new RibbonPage();
			this.izd = new RibbonPage();
			this.izi = new RibbonPage();
			this.izo = new RibbonPage();
			this.izs = new RibbonPage();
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
			this.iyq = new RibbonPageGroup();
			this.iyr = new RibbonPageGroup();
			this.iys = new RibbonPageGroup();
			this.iyx = new RibbonPageGroup();
			this.iyz = new RibbonPageGroup();
			this.iza = new RibbonPageGroup();
			this.izb = new RibbonPageGroup();
			this.izc = new RibbonPageGroup();
			this.izg = new RibbonPageGroup();
			this.izh = new RibbonPageGroup();
			this.izn = new RibbonPageGroup();
			this.jap = new RibbonPageGroup();
			this.jaz = new RibbonPageGroup();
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
			((System.ComponentModel.ISupportInitialize)(this.isc)).BeginInit();
			this.SuspendLayout();
			// isc
			this.isc.Items.AddRange(new BarItem[] {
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
					this.bbiSubsidiarySetup, this.bbiUserCounter, this.bbiVoucherSetup, this.bbiWConfigurator, this.ise,
					this.isf, this.isg, this.ish, this.isi, this.isj, this.isk, this.isl, this.ism, this.isn, this.iso,
					this.isp, this.isq, this.isr, this.iss, this.ist, this.isw, this.isx, this.isy, this.isz, this.ita,
					this.itb, this.itc, this.itd, this.ite, this.itf, this.itg, this.ith, this.iti, this.itj, this.itk,
					this.itl, this.itm, this.itn, this.ito, this.itp, this.itq, this.itr, this.its, this.itt, this.itu,
					this.itv, this.itw, this.itx, this.ity, this.bbiInventory, this.bbiInventoryTR, this.bbiInventoryPriceG, this.bbiInventoryBud, this.bbiInventoryAdj, this.iue,
					this.iuf, this.iug, this.iuh, this.iui, this.iuj, this.iuk, this.iul, this.ium, this.iun, this.bbiInventoryReportsM,
					this.bbiInventoryReports, this.iuq, this.iur, this.ius, this.iut, this.iuu, this.iuv, this.iuw, this.iux, this.iuy,
					this.iuz, this.iva, this.ivb, this.ivc, this.ivd, this.ive, this.ivf, this.ivg, this.ivh, this.ivi,
					this.ivj, this.ivk, this.ivl, this.ivm, this.ivn, this.ivo, this.ivp, this.ivq, this.ivs, this.ivt,
					this.ivu, this.bbiBankDepositRT, this.ivw, this.ivx, this.ivy, this.bbiBankWithdrawalRT, this.iwa, this.iwb, this.iwc, this.iwd,
					this.bbiBankCashFlow, this.iwf, this.iwg, this.iwh, this.iwi, this.iwj, this.bbiBankDepositCan, this.iwl, this.iwm, this.iwn,
					this.iwo, this.iwp, this.iwq, this.iwr, this.iws, this.iwt, this.iwu, this.iwv, this.iww, this.iwx,
					this.iwy, this.iwz, this.ixa, this.ixb, this.ixc, this.ixd, this.ixe, this.ixf, this.ixg, this.ixh,
					this.ixi, this.ixj, this.ixk, this.ixl, this.ixm, this.ixo, this.ixt, this.ixu, this.ixv, this.ixw,
					this.ixx, this.ixy, this.bbiCustomerHis, this.bbiCustomerAging, this.bbiCustomerReports, this.bbiVendorHis, this.bbiVendorAging, this.bbiVendorReports, this.bbiInventoryEQ, this.jaf,
					this.jag, this.jam, this.jan, this.bbiInventoryBarcode, this.bbiInventoryPricePOS1, this.bbiInventoryDis, this.jav, this.jax, this.jay, this.bbiInventoryBar,
					this.jbb, this.jbd, this.jbe, this.bbiBankChangeDuedate, this.jbg, this.jbh, this.jbi, this.jbj, this.jbk, this.jbl,
					this.jbm, this.jbn, this.jbo, this.jbp, this.jbq, this.jbs, this.jbu, this.jbv, this.jbw,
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
					this.rBBComCascade, this.rBBComTileH, this.rBBComTileV, this.rBBExit, this.rBBRepair, this.isu,
					this.isv, this.ixq, this.ixr, this.ixs, this.isd, this.ivr});
			this.isc.Pages.AddRange(new RibbonPage[] { this.iyg, this.iyl, this.iyt, this.izd, this.izi, this.izo, this.izs });
			RibbonPageGroup iygGroup = new RibbonPageGroup();
			this.iyg.Groups.AddRange(new RibbonPageGroup[] { iygGroup });
			iygGroup.ItemLinks.Add(this.iur);
			iygGroup.ItemLinks.Add(this.iuq);
			iygGroup.ItemLinks.Add(this.jbm);
			iygGroup.ItemLinks.Add(this.ius);
			iygGroup.ItemLinks.Add(this.itx);
			iygGroup.ItemLinks.Add(this.jbn);
			iygGroup.ItemLinks.Add(this.iut);
			iygGroup.ItemLinks.Add(this.jbo);
			iygGroup.ItemLinks.Add(this.iuz);
			iygGroup.ItemLinks.Add(this.iuw);
			iygGroup.ItemLinks.Add(this.ivi);
			iygGroup.ItemLinks.Add(this.jbu);
			iygGroup.ItemLinks.Add(this.ivj);
			iygGroup.ItemLinks.Add(this.ivk);
			iygGroup.ItemLinks.Add(this.ivl);
			iygGroup.ItemLinks.Add(this.iux);
			iygGroup.ItemLinks.Add(this.iuy);
			iygGroup.ItemLinks.Add(this.ivn);
			iygGroup.ItemLinks.Add(this.ivo);
			iygGroup.ItemLinks.Add(this.iva);
			iygGroup.ItemLinks.Add(this.ive);
			iygGroup.ItemLinks.Add(this.ivf);
			iygGroup.ItemLinks.Add(this.ivh);
			iygGroup.ItemLinks.Add(this.ivd);
			iygGroup.ItemLinks.Add(this.iuu);
			iygGroup.ItemLinks.Add(this.iuv);
			iygGroup.ItemLinks.Add(this.ivg);
			this.iyl.Groups.AddRange(new RibbonPageGroup[] { this.iyq, this.iyr, this.iys });
			this.iyq.ItemLinks.Add(this.barButtonHelpContent);
			this.iyq.ItemLinks.Add(this.barButtonHelpAbout);
			this.iyq.ItemLinks.Add(this.barButtonExit);
			this.iyq.ItemLinks.Add(this.bbiChangeRibbonFont);
			this.iyq.ItemLinks.Add(this.bbiResetSettings);
			this.iyq.ItemLinks.Add(this.iwn);
			this.iyq.ItemLinks.Add(this.iwp);
			this.iyq.ItemLinks.Add(this.iwq);
			this.iyq.ItemLinks.Add(this.rBBExit);
			this.iyq.ItemLinks.Add(this.rBBActLogIn);
			this.iyq.ItemLinks.Add(this.isw);
			this.iyq.ItemLinks.Add(this.isy);
			this.iyq.ItemLinks.Add(this.isz);
			this.iyq.ItemLinks.Add(this.rBBComCascade);
			this.iyq.ItemLinks.Add(this.rBBComTileH);
			this.iyq.ItemLinks.Add(this.rBBComTileV);
			this.iyq.ItemLinks.Add(this.ixo);
			this.iyq.ItemLinks.Add(this.rBBRepair);
			this.iyq.ItemLinks.Add(this.isu);
			this.iyq.ItemLinks.Add(this.isv);
			this.iyq.ItemLinks.Add(this.itc);
			this.iyq.ItemLinks.Add(this.itb);
			this.iyq.ItemLinks.Add(this.jan);
			this.iyq.ItemLinks.Add(this.jbd);
			this.iyq.ItemLinks.Add(this.ivp);
			this.iyq.ItemLinks.Add(this.isx);
			this.iyt.Groups.AddRange(new RibbonPageGroup[] { this.iyx, this.iyz, this.iza, this.izb, this.izc });
			this.iyx.ItemLinks.Add(this.bbiCustomerReports);
			this.iyx.ItemLinks.Add(this.bbiVendorReports);
			this.iyx.ItemLinks.Add(this.bbiInventoryReportsM);
			this.iyx.ItemLinks.Add(this.bbiInventoryReports);
			this.iyx.ItemLinks.Add(this.itm);
			this.iyx.ItemLinks.Add(this.itn);
			this.iyx.ItemLinks.Add(this.ivb);
			this.iyx.ItemLinks.Add(this.ivc);
			this.iyx.ItemLinks.Add(this.iwc);
			this.iyx.ItemLinks.Add(this.iwd);
			this.izd.Groups.AddRange(new RibbonPageGroup[] { this.izg, this.izh });
			this.izg.ItemLinks.Add(this.jay);
			this.izi.Groups.AddRange(new RibbonPageGroup[] { this.izn });
			this.izn.ItemLinks.Add(this.bbiPurchaseReq);
			this.izn.ItemLinks.Add(this.bbiPurchaseReqOS);
			this.izn.ItemLinks.Add(this.bbiPurchaseOrder);
			this.izn.ItemLinks.Add(this.bbiPurchaseRT);
			this.izn.ItemLinks.Add(this.bbiPurchaceRG1);
			this.izn.ItemLinks.Add(this.bbiPurchaceRG1C);
			this.izn.ItemLinks.Add(this.bbiPurchaceRG1M);
			this.izn.ItemLinks.Add(this.bbiPurchaceRG1CM);
			this.izn.ItemLinks.Add(this.bbiPurchaceRG2);
			this.izn.ItemLinks.Add(this.bbiPurchaceRG2C);
			this.izn.ItemLinks.Add(this.bbiPurchaseCanPO);
			this.izn.ItemLinks.Add(this.itp);
			this.izn.ItemLinks.Add(this.itq);
			this.izn.ItemLinks.Add(this.itr);
			this.izn.ItemLinks.Add(this.ito);
			this.izn.ItemLinks.Add(this.itk);
			this.izn.ItemLinks.Add(this.iti);
			this.izn.ItemLinks.Add(this.ith);
			this.izn.ItemLinks.Add(this.itl);
			this.izn.ItemLinks.Add(this.its);
			this.izn.ItemLinks.Add(this.itt);
			this.izn.ItemLinks.Add(this.itu);
			this.izn.ItemLinks.Add(this.itv);
			this.izn.ItemLinks.Add(this.itw);
			RibbonPageGroup izoGroup = new RibbonPageGroup();
			this.izo.Groups.AddRange(new RibbonPageGroup[] { izoGroup });
			izoGroup.ItemLinks.Add(this.bbiBankDepositCan);
			izoGroup.ItemLinks.Add(this.bbiBankCashFlow);
			izoGroup.ItemLinks.Add(this.bbiBankWithdrawalRT);
			izoGroup.ItemLinks.Add(this.bbiBankDepositRT);
			izoGroup.ItemLinks.Add(this.bbiBankChangeDuedate);
			izoGroup.ItemLinks.Add(this.bbiCustomerHis);
			izoGroup.ItemLinks.Add(this.bbiVendorHis);
			izoGroup.ItemLinks.Add(this.bbiCustomerAging);
			izoGroup.ItemLinks.Add(this.bbiVendorAging);
			izoGroup.ItemLinks.Add(this.bbiBankDeposit);
			izoGroup.ItemLinks.Add(this.ivm);
			izoGroup.ItemLinks.Add(this.jbi);
			izoGroup.ItemLinks.Add(this.iwl);
			izoGroup.ItemLinks.Add(this.iwm);
			izoGroup.ItemLinks.Add(this.iwr);
			izoGroup.ItemLinks.Add(this.iws);
			izoGroup.ItemLinks.Add(this.iwt);
			izoGroup.ItemLinks.Add(this.iwu);
			izoGroup.ItemLinks.Add(this.iwv);
			izoGroup.ItemLinks.Add(this.iww);
			izoGroup.ItemLinks.Add(this.ixj);
			izoGroup.ItemLinks.Add(this.iwx);
			izoGroup.ItemLinks.Add(this.jbg);
			izoGroup.ItemLinks.Add(this.ixc);
			izoGroup.ItemLinks.Add(this.ixg);
			izoGroup.ItemLinks.Add(this.ixf);
			izoGroup.ItemLinks.Add(this.ixd);
			izoGroup.ItemLinks.Add(this.ixe);
			izoGroup.ItemLinks.Add(this.iwy);
			izoGroup.ItemLinks.Add(this.ixl);
			izoGroup.ItemLinks.Add(this.ixh);
			izoGroup.ItemLinks.Add(this.ixi);
			izoGroup.ItemLinks.Add(this.jbs);
			izoGroup.ItemLinks.Add(this.iwz);
			izoGroup.ItemLinks.Add(this.ixa);
			izoGroup.ItemLinks.Add(this.ixb);
			izoGroup.ItemLinks.Add(this.ixm);
			izoGroup.ItemLinks.Add(this.ixv);
			izoGroup.ItemLinks.Add(this.ixt);
			izoGroup.ItemLinks.Add(this.jaf);
			izoGroup.ItemLinks.Add(this.jag);
			izoGroup.ItemLinks.Add(this.ixx);
			izoGroup.ItemLinks.Add(this.ixy);
			izoGroup.ItemLinks.Add(this.iwb);
			izoGroup.ItemLinks.Add(this.ivs);
			izoGroup.ItemLinks.Add(this.ivt);
			izoGroup.ItemLinks.Add(this.ivw);
			izoGroup.ItemLinks.Add(this.ivx);
			izoGroup.ItemLinks.Add(this.iwa);
			izoGroup.ItemLinks.Add(this.iwf);
			izoGroup.ItemLinks.Add(this.iwg);
			izoGroup.ItemLinks.Add(this.iwh);
			izoGroup.ItemLinks.Add(this.iwi);
			izoGroup.ItemLinks.Add(this.iwj);
			this.izs.Groups.AddRange(new RibbonPageGroup[] { this.jaz });
			this.jaz.ItemLinks.Add(this.bbiInventory);
			this.jaz.ItemLinks.Add(this.bbiInventoryEQ);
			this.jaz.ItemLinks.Add(this.bbiInventoryAdj);
			this.jaz.ItemLinks.Add(this.bbiInventoryBar);
			this.jaz.ItemLinks.Add(this.bbiInventoryPriceG);
			this.jaz.ItemLinks.Add(this.bbiInventoryBarcode);
			this.jaz.ItemLinks.Add(this.bbiInventoryPricePOS1);
			this.jaz.ItemLinks.Add(this.bbiInventoryDis);
			this.jaz.ItemLinks.Add(this.bbiInventoryBud);
			this.jaz.ItemLinks.Add(this.bbiInventoryTR);
			this.jaz.ItemLinks.Add(this.bbiInventoryKit);
			this.jaz.ItemLinks.Add(this.bbiInventoryReq);
			this.jaz.ItemLinks.Add(this.bbiInventoryReqMC);
			this.jaz.ItemLinks.Add(this.bbiInventoryMoveFG);
			this.jaz.ItemLinks.Add(this.bbiRepairOrigin);
			this.jaz.ItemLinks.Add(this.bbiRepairService);
			this.jaz.ItemLinks.Add(this.bbiRepairReturn);
			this.jaz.ItemLinks.Add(this.bbiRepairExpense);
			this.jaz.ItemLinks.Add(this.bbiRepairNotRepair);
			this.jaz.ItemLinks.Add(this.bbiRepairCheckEQ);
			this.jaz.ItemLinks.Add(this.bbiInventoryAging);
			this.jaz.ItemLinks.Add(this.ixk);
			this.jaz.ItemLinks.Add(this.ixw);
			this.jaz.ItemLinks.Add(this.ixu);
			this.jaz.ItemLinks.Add(this.jbh);
			this.isc.Dock = DockStyle.Top;
			// irx: one tab for each screen open in the MDI area
			this.irx.Dock = DockStyle.Top;
			this.irx.Height = 24;
			// the pieces name the same strip also tabFormControl1 and tabbedMdiChildsManager
			this.tabFormControl1 = this.irx;
			this.tabbedMdiChildsManager = this.irx;
			statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2, toolStripProgressBar1 });
			// FrmMain
			this.ClientSize = new Size(1024, 700);
			this.Controls.Add(this.irx);
			this.Controls.Add(this.isc);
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
			((System.ComponentModel.ISupportInitialize)(this.isc)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// Steps that jbz and the handlers call; each runs one of the form's own methods.
		private void jby() { ApplySkinColors(); }     // after the skin is set (ApplySkinColors)
		private void jcc() { LoadInformation(); }     // after the connection opens (LoadSettings)
		private void jcf() { GetFormRole(); }         // ApplyUserRights
		private void jce() { ApplyMenuCaptions(); }   // ApplyLocalizedCaptions
		private void jca() { LoadData(); }            // the loading thread (LoadAllTables)
		private void jfc() { ApplyLanguage(); }       // RefreshAllData
		// The refusal while a screen is open, and closing the main window.
		private bool UserLogedIn() { return IsChildWindowOpen(); }
		private void Exit() { Close(); }
		// FrmMain.ShortcutToolTips.cs and some screens pass a hidden string's id where the other pieces pass bv.axad(id).
		public static string GetWord(int id) { return GetWord(bv.axad(id)); }
		public static void SetComboBoxData(int id, System.Collections.ArrayList list) { SetComboBoxData(bv.axad(id), list); }

		/// <summary>
		/// The database chooser, opened as NewCompany_ItemClick opens it (the other version's load does the same
		/// in its registration loop): it writes the connection to the registry, or clears pbOK on Cancel.
		/// </summary>
		private void jcb()
		{
			FrmFileSelectDB frmFileSelectDB = new FrmFileSelectDB();
			if (string.IsNullOrEmpty(iro))
				frmFileSelectDB.checkBox2.Visible = false;
			frmFileSelectDB.ShowDialog(this);
		}
	}
}
