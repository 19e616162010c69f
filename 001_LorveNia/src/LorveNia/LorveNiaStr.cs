namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class LorveNiaStr
    {
        public const string FrmMain = "", Store = "", Stored = "", Staff = "", Form = "", root = "",
            Addr = "", Expen = "", RestoreDefaultLayout = "", VK = "", In = "", TermV = "", Exp = "", D = "", DODate = "", SONoV = "",
            InvNoV = "", TimeV = "", TimeO = "", PrintedT = "", PrintedTimeS = "", RateV = "", SD = "",
            pnVk = "", Qualty = "", RealCost = "", RealCost9 = "", S = "", GrService4 = "",
            CurrencyF = "", Address1 = "", ColorSameAsDiscount = "", Country1 = "", State3 = "",
            Url2 = "", City = "", Zip = "", Blog = "", VE = "", QP = "", VM = "", CreditD = "", O = "",
            Cat = "", PriceLevel = "", AIO = "", Remixed0 = "", Remixed = "", CurrencyName = "",
            Rate = "", Address = "", Country = "", State = "", Url = "", POBox = "", PostCode = "",
            Remark = "", Remark1 = "", AddressSmall = "", BankName = "", BankName1 = "",
            BankAccount = "", BankAccount1 = "", Exclusive = "", VMCode = "";

        // The names of the sales invoice screen's tab pages (FrmSalesInvoice's bgb, whose pages are
        // named after their fields, as its Print step's test of "bjs" shows): the sales order
        // entry, the list, the delivery, the cash sales and the other page.
        public const string SO = "bue", No = "bjt", DO = "bub", CS = "bjs", Other = "bju";
    }
}
