namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class REPORT_DESIGN
    {
        public const string DESIGN_PAYMENT = "DESIGN_PAYMENT", DESIGN_BOTH = "DESIGN_BOTH", DESIGN_STATEMENT = "DESIGN_STATEMENT",
            DESIGN_CHECK = "DESIGN_CHECK", DESIGN_STUB = "DESIGN_STUB";
    }
}
