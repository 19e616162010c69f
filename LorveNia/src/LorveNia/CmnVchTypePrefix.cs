namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. They are not hidden: each holds the name it stands for (a column, table, parameter, key or GetWord id,
    /// spelled as its name, the bindings and the SQL spell it), and the SQL texts do what their names and callers say.
    /// </summary>
    public static class CmnVchTypePrefix
    {
        public const string BankPayment = "BankPayment";
    }
}
