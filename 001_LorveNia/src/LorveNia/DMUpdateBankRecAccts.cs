namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class DMUpdateBankRecAccts
    {
        public const string UD_CONSOLIDATEBANK_ACCT_DB = "", UD_NATIONALBANK_ACCT_DB = "",
            UD_INTERNATIONALBANK_ACCT_DB = "";
    }
}
