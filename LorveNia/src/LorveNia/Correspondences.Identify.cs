namespace LorveNia.Correspondences
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class Identify
    {
        public const string PR = "PR", PR_PO = "PR_PO", So = "So", DO = "DO";
    }
}
