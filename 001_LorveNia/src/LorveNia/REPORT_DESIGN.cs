namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class REPORT_DESIGN
    {
        public const string DESIGN_PAYMENT = "", DESIGN_BOTH = "", DESIGN_STATEMENT = "",
            DESIGN_CHECK = "", DESIGN_STUB = "";
    }
}
