namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class FrmParameter
    {
        public const string pIsCredit = "pIsCredit", pCustomerCode = "pCustomerCode", pTranDtFrom = "pTranDtFrom", pTranDtTo = "pTranDtTo";
    }
}
