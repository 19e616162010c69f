namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. They are not hidden: each holds the name it stands for (a column, table, parameter, key or GetWord id,
    /// spelled as its name, the bindings and the SQL spell it), and the SQL texts do what their names and callers say.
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
