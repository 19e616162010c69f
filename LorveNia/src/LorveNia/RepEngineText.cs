namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name: each holds the column, table, parameter, key or GetWord id it is named after.
    /// </summary>
    public static class RepEngineText
    {
        public const string Cust = "Cust", Job = "Job", Item = "Item", PaymentTerm = "PaymentTerm", SalePerson = "SalePerson",
            Period = "Period", Status = "Status", Inventory = "Inventory", PI_Status = "PI_Status", SO_Status = "SO_Status";
    }
}
