namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class DMUpdateBankRecAccts
    {
        public const string UD_CONSOLIDATEBANK_ACCT_DB = "UD_CONSOLIDATEBANK_ACCT_DB", UD_NATIONALBANK_ACCT_DB = "UD_NATIONALBANK_ACCT_DB",
            UD_INTERNATIONALBANK_ACCT_DB = "UD_INTERNATIONALBANK_ACCT_DB";
    }
}
