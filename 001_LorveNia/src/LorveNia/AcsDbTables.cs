namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class AcsDbTables
    {
        public const string ChequeNumberN = "", PayableAmountN = "", ChequeDateN = "",
            EmployeeNameN = "", BranchIdN = "", CrAmountN = "", AmountIn = "", AmountInWords = "",
            PaymentDisAmtN = "", CrGain = "", DrGain = "", WriteOffN = "", WriteOffWordsN = "",
            LedgerUIN = "", GSTINNumber = "", CompanyAddress = "", DetailVoucherType = "",
            VoucherType = "", BankTypeN = "", SystemUIN = "", VoucherDateN = "", VoucherNumberN = "",
            GSTINNumberPclm = "", DetailChequeNumber = "", DetailChequeDate = "",
            DetailChequeNumberN = "", DetailChequeDateN = "", LockTextDivisor = "";
    }
}
