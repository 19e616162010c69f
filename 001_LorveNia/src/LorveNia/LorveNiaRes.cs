namespace LorveNia.LorveNiaRes
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class LorveNiaRes
    {
        public const string COL_COMPANY = "", SQLMiscTable = "", COL_BANK = "",
            COL_CURRENCYCODE = "", COL_REPORTTYPE = "", LBL_SELECT = "", ENUM_FOREIGNCURRENCY = "",
            STR_FOREIGNCURRENCY = "", ENUM_TONEXCHANGERATE = "", STR_TONEXCHANGERATE = "",
            ENUM_FURTHER = "", STR_FURTHER = "", COL_BANKDEPOSIT = "", COL_CODE = "",
            LBL_BANKDEPOSIT = "", LBL_DEPOSIT = "", LBL_DEPOSITIN = "", HLP_CASHBOOK41 = "",
            COL_BANKWITHDRAWAL = "", LBL_BANKWITHDRAWAL = "", LBL_WITHDRAWAL = "",
            LBL_WITHDRAWALOUT = "", HLP_CASHBOOK42 = "", LBL_SIMCHINESE = "",
            SQLAccInformationC = "", SQLAccInformation = "", SQLAccInformationAC = "",
            SQLAccInformationA = "", SQLBankDepositRT1 = "", SQLBankDepositRT2 = "",
            SQLBankDepositRT3 = "", SQLBankDepositRT4 = "", SQLBankDepositRT5 = "",
            SQLTaxTableOut = "", SQLCustomerOut = "", SQLTaxTableIn = "", SQLCustomerIn = "",
            ENUM_PERIODEND = "", COL_TAXNAME = "", COL_TAXCODE = "", COL_DATE = "",
            COL_CUSTOMER = "", COL_REFERENCE = "", COL_REF1 = "", LBL_GENERAL = "",
            LBL_OTHERINFO1 = "", BTN_TAX = "", BTN_PROPOSED = "", LBL_START = "", LBL_END = "",
            COL_ACCOUNTTYPE = "", LBL_CUSTOMER = "", LBL_BANK = "", BTN_DIFFDATE = "",
            LBL_DATE = "", LBL_REFERENCE = "", LBL_REPORTTYPE = "", LBL_CURRENCYCODE = "",
            LBL_ALLOCATION = "", TIP_DIFFDATERT = "", TIP_DATE = "", TIP_CUSTOMER = "",
            TIP_BANKRT = "", TIP_END = "", TIP_TAX = "", TIP_REFERENCE = "", TIP_FINALRATE = "",
            COL_DESCRIPTION = "", COL_EXCHANGERATE = "", COL_EXCHANGERATERT = "", COL_AMOUNTC = "",
            COL_AMOUNT = "", LBL_CODE = "", COL_ACCOUNT = "", COL_NAME = "";
    }
}
