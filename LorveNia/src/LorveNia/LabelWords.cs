namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class LabelWords
    {
        public const string Effective_Date = "Effective_Date", Currency_Code = "Currency_Code", From = "From", To = "To",
            Maintenance = "Maintenance", Rate_Data = "Rate_Data", Currency_Rate = "Currency_Rate", InvertedRate = "InvertedRate";
    }
}
