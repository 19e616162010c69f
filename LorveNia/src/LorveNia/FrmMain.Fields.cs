// FrmMain's shared state: the program's classes read it as FrmMain.X.
// The static constructor (FrmMain.Statics.cs), jbz and the screens set the values.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// parlAllocation is an untyped ArrayList, so its items come back as object and readers
		/// must cast them. Like every reference field here, it is null until assigned.
		/// </summary>
		public static ArrayList parlAllocation;
		/// <summary>
		/// The colour fields hold Color.Empty, the struct's default, until something assigns them.
		/// </summary>
		public static Color pcButtonColor, pcForeColor, pcGridBackColor, pcGridLineColor, pcMainBackColor,
			pcSkillColor;
		/// <summary>
		/// Each DataView is one shared instance, so a RowFilter or Sort set through one reader
		/// changes the rows every other reader sees.
		/// </summary>
		public static DataView dataView1, dvAccount, dvControlAC, dvCurrencyRate, dvInventoryBarcode, dvItemSet,
			dvMiscTable, dvPeriodAC;
		/// <summary>
		/// Unassigned, these hold default(DateTime), which equals DateTime.MinValue.
		/// </summary>
		public static DateTime pdDate, pdInstallDate, pdTimeStamp;
		/// <summary>
		/// There are three DbConnection slots beside the two ODBC ones. pDbfactory is the
		/// DbProviderFactory that creates connections and commands for a single provider.
		/// </summary>
		public static DbConnection ConnectionDb, ConnectionDb1, ConnectionDb2;
		public static DbProviderFactory pDbfactory;
		public static Font pfFont;
		/// <summary>
		/// Until set, pMRound holds MidpointRounding.ToEven, the enum's zero value. Passed to
		/// Math.Round, it rounds 2.5 to 2, whereas AwayFromZero gives 3.
		/// </summary>
		public static MidpointRounding pMRound;
		public static OdbcConnection ConnectionStd, ConnectionStd1;
		/// <summary>
		/// The whole program shares one static OdbcTransaction, so this field holds at most one
		/// such transaction at a time.
		/// </summary>
		public static OdbcTransaction pTransaction;
		/// <summary>
		/// These are static controls, so any class can reach the status bar parts through them.
		/// They are null until assigned.
		/// </summary>
		public static ToolStripProgressBar toolStripProgressBar1;
		public static ToolStripStatusLabel toolStripStatusLabel1, toolStripStatusLabel2;
		/// <summary>
		/// Every flag starts false, so a reader that runs before the flags are loaded treats each
		/// option as off.
		/// </summary>
		public static bool pbBase, pbDepartmentNo, pbExclusive, pbFontChange, pbInternet, pbIsAddInventory,
			pbIsApprove, pbIsBillRecGL, pbIsCheckDateJD, pbIsCompleteOrder, pbIsConsignmentNT, pbIsCost, pbIsCreditor,
			pbIsCurrency, pbIsDebtor, pbIsDiscount, pbIsEmpty, pbIsEngThai, pbIsHidePrice, pbIsInventory, pbIsJob,
			pbIsLPDiscount, pbIsMax, pbIsMaximized, pbIsMessageBox, pbIsMessageBoxMenu, pbIsMessageBoxRep,
			pbIsNoByModule, pbIsNoDescription, pbIsNoPOSODesc, pbIsOnlineInv, pbIsOverCredit, pbIsOverPO,
			pbIsParallel, pbIsPOSNextLine, pbIsPrice, pbIsQuantityOnly, pbIsRawSales, pbIsReUseNo, pbIsShowImage,
			pbIsSOByLocation, pbIsSONumberBySales, pbIsSSL, pbIsStockOnly, pbIsSupervisor, pbIsUpdateAC,
			pbIsVolDisPOS, pbIsVolDisSO, pbIsWarningOn, pbLongDate, pbMenu, pbOK, pbOrderName, pbPerpetual,
			pbTaxOnTotal, pbTrialST, pbTrusted, pbZeroStock;
		/// <summary>
		/// pdTaxRate starts at 0, so a tax computed from it before it is loaded comes to 0.
		/// </summary>
		public static double pdTaxRate;
		/// <summary>
		/// The ints start at 0. childCount goes up by one in each opening handler of the defaults
		/// menu, and those handlers write piFormNo: 1 to 4 for the tax-rate screens and 2 for the
		/// miscellaneous one.
		/// </summary>
		public static int childCount, NumberOfDecimal, pbDec, piCost, piDatabase, piDecimal, piDecimalC,
			piDecimalCur, piDecimalEST, piExpiryDays, piExpiryDaysLic, piFormNo, piReportLine, piSerial;
		/// <summary>
		/// The strings start as null, not empty, so calling a method on one before it is assigned
		/// throws NullReferenceException.
		/// </summary>
		public static string BillSaleEncrypt, cBREAK, DateEntryGlobal, DateEntryGlobal1, Disc, GrpDisc, gsRegistry,
			iro, irp, irq, m_pszB5Title, m_pszDueDate, m_pszENGLISH, m_pszFCLInventory, m_pszOrderDate,
			MemberLoanGLJournal, MemberLoanOnbook, pcfcu, pFCurr, pic_Amount, pic_AmountTotal, pic_Barcode,
			pic_BaseUnitCode, pic_ChargeTotalAmount, pic_ConvertQty, pic_CustomerVendorName, pic_DepartmentCode,
			pic_DocType, pic_DocumentNo, pic_ExpireDate, pic_LineNo, pic_LocationName, pic_LotNo, pic_NetAmountTotal,
			pic_PriceLevel, pic_Remark, pic_Select, pic_SerialNo, pic_SerialRefDocNo, pic_ShelfCode, pic_ShipAddress,
			pic_ShipName, pic_ShipTelephone, pic_StockBarcode, pic_StockCode, pic_StockGroupCode, pic_StockName,
			pic_StockNameEN, pic_StockNameEng, pic_TransferAmountStr, pic_TransferNetAmountStr, pic_TransferQty,
			pic_TransferQtyStr, pic_UnitCode, pic_UnitPrice, pic_VatPercentage, pic_WarehouseCode, picAmountBeforeVAT,
			picARAPRefNo, picChargeAmount, picCreditDays, picCurrencyCode, picCustomerVendorCode,
			picCustomerVendorShortName, picDocDate, picDueDate, picLocationCode, picNetTotalAmount, picQty,
			picTransferAmount, picVATTotalAmount, picVATType, pITEM_ID, PO0EncryptTime, PONumberPO, postPRocess,
			postPRocess1, postPRocess2, psAcctsCodeIDCol, pSales, psAmtInWordCol, psApplicationName, psComboPostfix,
			psCompany, psCustomerID, pscVat, psDamountCol, psDeliveryDate, psDetailSelectFilter, psDiscAmt,
			psDiscount, psDisplayFormat, psDocDueDate, psEmployee_id, psFile, psGridRegistry, psLanguage,
			psNamaDivisi, psNumberFormat, psPassword, psPort, psQty, psRecptNoCol, psRepFromRecord,
			psRepPageSearchCol, psRepPgNoCol, psResource, psSalesDate, psSalesExchangeRate, psServer, psStrAmtD,
			psStrcCol, psStrDescr, psStrnCol, psTablePrefix, psTimeStampCol, psTitle, psTran_ID, psUserID,
			psWarningMessage, pszAmountF, pszANo, pszApplication, pszAvgInventory, pszBalanceCost, pszBalanceQty,
			pszBalanceUntaxedUPrice, pszBookIDGlobal, pszCAbbreviation, pszCAccountId, pszCInvoiceDate, pszCIrregular,
			pszCIrregularRate, pszCompany, pszCompany_id, pszCompanyID, pszCompanyID1, pszConnectionStr, pszCostByI,
			pszCtrlPans, pszCurrencyList, pszCustomerList, pszDatabase, pszDateTime, pszDepartmentNo,
			pszDistinctCustomer, pszFalse, pszFax, pszFilter, pszHelpFile, pszIntegerDefault,
			pszInventUpdateTrade_3x_6x, pszIsapply, pszLocation, pszModule, pszMovingAverageCost, pszNAddress,
			pszNAmount, pszNBalanceTaxedAmount, pszNBuyerName, pszNDiscount, pszNEmployeeId, pszNIrregularMoney,
			pszNPrice, pszNTaxNo, pszNumberF, pszNumberF0, pszNumberF00, pszNumberF000, pszNumberF2, pszNumberF22,
			pszNumberFi, pszNumberFP, pszNumFmt, pszNUntaxedAmount, pszParameterdate1, pszParameterdate2, pszPass,
			pszPresent_employee_id, pszQtyUnitSeparator, pszQueryItem, pszRecord, pszRemoveQty,
			pszRemoveUntaxedUPrice, pszRoundDecimal, pszRoundMoney, pszSalesAccountId, pszSalesAuthority,
			pszSalesAuthorityReq, pszSalesAuthorityTax, pszSalesInvoiceDate, pszSalesStockItemRemark,
			pszSerialNoStart, pszSettleJournalGlobalRead, pszSteK, pszSteK1, pszSteV, pszSteV1, pszSummaryFormat,
			pszSummaryFormat2, pszTaxedAmount, pszTaxID, pszTaxRateI, pszTotalTaxation, pszTotalVAT, pszTrue,
			pszTSqlCommon_4x_5x_6x, pszTSqlGetStockSerial_4x_5x_6x, pszTSqlWith, pszUseOtherDeposit, pszVendorList,
			pszXCD, ptd_StkD, ptd_StkH, remoteKeyPath, SO1EncryptTime, SODEncryptSOD, SONumberSO, strCurrFormat,
			strTableCodeSales, strTableName, strTableNameSales, szRegistryKey, TAXEncryptSO, WHEncryptWHD;
		// The company's five addresses: LoadInformation writes entries 0-6 of each, GeneralPurpose reads 0-7.
		public static string[] pcFormID, pszAddress1 = new string[8], pszAddress2 = new string[8], pszAddress3 = new string[8],
			pszAddress4 = new string[8], pszAddress5 = new string[8];
	}
}
