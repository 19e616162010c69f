namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class DbStk
    {
        public const string STK_CODE = "STK_CODE", TYPE_NAME = "TYPE_NAME", DOC_NO = "DOC_NO", MOVE_DATE = "MOVE_DATE";
    }
}
