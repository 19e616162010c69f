/*
 * Strings used by the accounting screens, reached as LorveNia.LorveNiaRes.LorveNiaRes because the
 * class shares its namespace's name. They fall into three kinds. Some COL_ values are data column
 * names that differ from the identifier (COL_COMPANY is "Company", COL_REF1 is "Ref1"). Other
 * COL_, LBL_, TIP_, BTN_, ENUM_, STR_ and HLP_ values equal their identifier and serve as keys.
 * The SQL values are either whole queries or fragments meant for concatenation. LBL_SIMCHINESE
 * differs from its identifier: its value is "CHS".
 */
namespace LorveNia.LorveNiaRes
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// FrmBankDepositRT's SQL: the bank query is SQLBankDepositRT1 + kind (COL_BANKDEPOSIT/COL_BANKWITHDRAWAL, the rows'
    /// BDDT_Remark) + 2 + source (COL_CODE, BDDT_GLFrom) + 3 + FrmMain.pszFalse + 4 + FrmMain.pszFalse + 5; the In
    /// queries serve deposits (customers), the Out ones withdrawals (suppliers).
    /// </summary>
    public static class LorveNiaRes
    {
        /// <summary>
        /// In the bank query, SQLBankDepositRT1 ends with an opening quote and RT2 and RT3 begin
        /// with the closing one. So the kind and the source are appended bare: with kind
        /// "BankDeposit" and source C001 the text reads BDDT_Remark = 'BankDeposit' AND BDDT_GLFrom
        /// = 'C001'. The two FrmMain.pszFalse values after RT3 and RT4 stay unquoted.
        /// SQLAccInformationC matches SQLAccInformationAC, and SQLAccInformation matches
        /// SQLAccInformationA. The English variants alias AccNameEN AS AccName, so every variant
        /// yields the same column names. SQLCustomerOut reads Supplier, yet like SQLCustomerIn it
        /// returns Code and Company. In SQL, Inactive IS NOT TRUE keeps rows whose Inactive is NULL
        /// as well as false.
        /// </summary>
        public const string COL_COMPANY = "Company", SQLMiscTable = "SELECT * FROM MiscTable ORDER BY MainType, Code", COL_BANK = "Bank",
            COL_CURRENCYCODE = "CurrencyCode", COL_REPORTTYPE = "ReportType", LBL_SELECT = "LBL_SELECT", ENUM_FOREIGNCURRENCY = "ENUM_FOREIGNCURRENCY",
            STR_FOREIGNCURRENCY = "STR_FOREIGNCURRENCY", ENUM_TONEXCHANGERATE = "ENUM_TONEXCHANGERATE", STR_TONEXCHANGERATE = "STR_TONEXCHANGERATE",
            ENUM_FURTHER = "ENUM_FURTHER", STR_FURTHER = "STR_FURTHER", COL_BANKDEPOSIT = "BankDeposit", COL_CODE = "Code",
            LBL_BANKDEPOSIT = "LBL_BANKDEPOSIT", LBL_DEPOSIT = "LBL_DEPOSIT", LBL_DEPOSITIN = "LBL_DEPOSITIN", HLP_CASHBOOK41 = "HLP_CASHBOOK41",
            COL_BANKWITHDRAWAL = "BankWithdrawal", LBL_BANKWITHDRAWAL = "LBL_BANKWITHDRAWAL", LBL_WITHDRAWAL = "LBL_WITHDRAWAL",
            LBL_WITHDRAWALOUT = "LBL_WITHDRAWALOUT", HLP_CASHBOOK42 = "HLP_CASHBOOK42", LBL_SIMCHINESE = "CHS",
            SQLAccInformationC = "SELECT ID, Type, AccName FROM AccInformation ORDER BY ID", SQLAccInformation = "SELECT ID, Type, AccNameEN AS AccName FROM AccInformation ORDER BY ID", SQLAccInformationAC = "SELECT ID, Type, AccName FROM AccInformation ORDER BY ID",
            SQLAccInformationA = "SELECT ID, Type, AccNameEN AS AccName FROM AccInformation ORDER BY ID", SQLBankDepositRT1 = "SELECT BankDepositDetail.*, BDDT_Number AS Ref1 FROM BankDepositDetail WHERE BDDT_Remark = '", SQLBankDepositRT2 = "' AND BDDT_GLFrom = '",
            SQLBankDepositRT3 = "' AND BDDT_ReconcileOnly = ", SQLBankDepositRT4 = " AND BDDT_Printed = ", SQLBankDepositRT5 = " ORDER BY BDDT_Number",
            SQLTaxTableOut = "SELECT TaxCode, TaxName, TaxRate FROM TaxTable WHERE Type = 'Out' ORDER BY TaxCode", SQLCustomerOut = "SELECT Code, CoName AS Company FROM Supplier WHERE Inactive IS NOT TRUE ORDER BY CoName", SQLTaxTableIn = "SELECT TaxCode, TaxName, TaxRate FROM TaxTable WHERE Type = 'In' ORDER BY TaxCode", SQLCustomerIn = "SELECT Code, CoName AS Company FROM Customer WHERE Inactive IS NOT TRUE ORDER BY CoName",
            ENUM_PERIODEND = "ENUM_PERIODEND", COL_TAXNAME = "TaxName", COL_TAXCODE = "TaxCode", COL_DATE = "Date",
            COL_CUSTOMER = "Customer", COL_REFERENCE = "Reference", COL_REF1 = "Ref1", LBL_GENERAL = "LBL_GENERAL",
            LBL_OTHERINFO1 = "LBL_OTHERINFO1", BTN_TAX = "BTN_TAX", BTN_PROPOSED = "BTN_PROPOSED", LBL_START = "LBL_START", LBL_END = "LBL_END",
            COL_ACCOUNTTYPE = "COL_ACCOUNTTYPE", LBL_CUSTOMER = "LBL_CUSTOMER", LBL_BANK = "LBL_BANK", BTN_DIFFDATE = "BTN_DIFFDATE",
            LBL_DATE = "LBL_DATE", LBL_REFERENCE = "LBL_REFERENCE", LBL_REPORTTYPE = "LBL_REPORTTYPE", LBL_CURRENCYCODE = "LBL_CURRENCYCODE",
            LBL_ALLOCATION = "LBL_ALLOCATION", TIP_DIFFDATERT = "TIP_DIFFDATERT", TIP_DATE = "TIP_DATE", TIP_CUSTOMER = "TIP_CUSTOMER",
            TIP_BANKRT = "TIP_BANKRT", TIP_END = "TIP_END", TIP_TAX = "TIP_TAX", TIP_REFERENCE = "TIP_REFERENCE", TIP_FINALRATE = "TIP_FINALRATE",
            COL_DESCRIPTION = "COL_DESCRIPTION", COL_EXCHANGERATE = "COL_EXCHANGERATE", COL_EXCHANGERATERT = "COL_EXCHANGERATERT", COL_AMOUNTC = "COL_AMOUNTC",
            COL_AMOUNT = "COL_AMOUNT", LBL_CODE = "LBL_CODE", COL_ACCOUNT = "COL_ACCOUNT", COL_NAME = "COL_NAME";
    }
}
