namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class AcsDbTables
    {
        public const string ChequeNumberN = "ChequeNumberN", PayableAmountN = "PayableAmountN", ChequeDateN = "ChequeDateN",
            EmployeeNameN = "EmployeeNameN", BranchIdN = "BranchIdN", CrAmountN = "CrAmountN", AmountIn = "AmountIn", AmountInWords = "AmountInWords",
            PaymentDisAmtN = "PaymentDisAmtN", CrGain = "CrGain", DrGain = "DrGain", WriteOffN = "WriteOffN", WriteOffWordsN = "WriteOffWordsN",
            LedgerUIN = "LedgerUIN", GSTINNumber = "GSTINNumber", CompanyAddress = "CompanyAddress", DetailVoucherType = "DetailVoucherType",
            VoucherType = "VoucherType", BankTypeN = "BankTypeN", SystemUIN = "SystemUIN", VoucherDateN = "VoucherDateN", VoucherNumberN = "VoucherNumberN",
            GSTINNumberPclm = "GSTINNumberPclm", DetailChequeNumber = "DetailChequeNumber", DetailChequeDate = "DetailChequeDate",
            DetailChequeNumberN = "DetailChequeNumberN", DetailChequeDateN = "DetailChequeDateN", LockTextDivisor = "LockTextDivisor";
    }
}
