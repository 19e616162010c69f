namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class FrmTableNameField
    {
        public const string cBankCode = "cBankCode", cMatchingDate = "cMatchingDate", cDate = "cDate", cTransDate = "cTransDate",
            cBillingNoticeTypeH = "cBillingNoticeTypeH", cProcessRefNo = "cProcessRefNo", cTranID = "cTranID", cTransactNo = "cTransactNo", cFixed = "cFixed",
            cProcessDescription = "cProcessDescription", cAddress1 = "cAddress1", cAddress2 = "cAddress2", cAddress3 = "cAddress3", cAddress4 = "cAddress4",
            cBillNo = "cBillNo", cBillingNoticeCode = "cBillingNoticeCode", cForeignAmount = "cForeignAmount", cPaidAmount = "cPaidAmount",
            cBalance = "cBalance", cRefTranID = "cRefTranID", cTotalAmountLocal = "cTotalAmountLocal", cSalesCode = "cSalesCode";
    }
}
