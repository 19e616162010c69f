namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class GetWordID
    {
        public const string Inflow = "", Outflow = "", Pivot = "", Details = "", Summarized = "",
            Report = "", TransID = "", DueDate = "", Amount = "", Payment = "", Balance = "",
            CashFlow = "", Account_Name = "", PostClose = "", Check = "", Clear = "",
            CashAccountNo = "", ExchangeRate = "", DocDate = "", RefNo = "", Description = "",
            OSMCur = "", Currency = "", Exchange = "", NetAmount = "", AccountName = "", CheckNo = "",
            RunningTotal = "", BroughtForward = "";
    }
}
