namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class FrmTableNameField
    {
        public const string cBankCode = "", cMatchingDate = "", cDate = "", cTransDate = "",
            cBillingNoticeTypeH = "", cProcessRefNo = "", cTranID = "", cTransactNo = "", cFixed = "",
            cProcessDescription = "", cAddress1 = "", cAddress2 = "", cAddress3 = "", cAddress4 = "",
            cBillNo = "", cBillingNoticeCode = "", cForeignAmount = "", cPaidAmount = "",
            cBalance = "", cRefTranID = "", cTotalAmountLocal = "", cSalesCode = "";
    }
}
