namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class LorveNiaConst
    {
        public const string Kit = "", AdjustmentSequence = "", CurrentReportSapce = "";
    }
}
