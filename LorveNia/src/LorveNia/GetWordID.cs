namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class GetWordID
    {
        public const string Inflow = "Inflow", Outflow = "Outflow", Pivot = "Pivot", Details = "Details", Summarized = "Summarized",
            Report = "Report", TransID = "TransID", DueDate = "DueDate", Amount = "Amount", Payment = "Payment", Balance = "Balance",
            CashFlow = "CashFlow", Account_Name = "Account_Name", PostClose = "PostClose", Check = "Check", Clear = "Clear",
            CashAccountNo = "CashAccountNo", ExchangeRate = "ExchangeRate", DocDate = "DocDate", RefNo = "RefNo", Description = "Description",
            OSMCur = "OSMCur", Currency = "Currency", Exchange = "Exchange", NetAmount = "NetAmount", AccountName = "AccountName", CheckNo = "CheckNo",
            RunningTotal = "RunningTotal", BroughtForward = "BroughtForward";
    }
}
