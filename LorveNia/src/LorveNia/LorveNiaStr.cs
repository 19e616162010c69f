namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class LorveNiaStr
    {
        public const string FrmMain = "FrmMain", Store = "Store", Stored = "Stored", Staff = "Staff", Form = "Form", root = "root",
            Addr = "Addr", Expen = "Expen", RestoreDefaultLayout = "RestoreDefaultLayout",
            VK = "VK", In = "In", TermV = "TermV", Exp = "Exp", D = "D", DODate = "DODate", SONoV = "SONoV",
            InvNoV = "InvNoV", TimeV = "TimeV", TimeO = "TimeO", PrintedT = "PrintedT", PrintedTimeS = "PrintedTimeS", RateV = "RateV", SD = "SD",
            pnVk = "pnVk", Qualty = "Qualty", RealCost = "RealCost", RealCost9 = "RealCost9", S = "S", GrService4 = "GrService4",
            CurrencyF = "CurrencyF", Address1 = "Address1", ColorSameAsDiscount = "ColorSameAsDiscount", Country1 = "Country1", State3 = "State3",
            Url2 = "Url2", City = "City", Zip = "Zip", Blog = "Blog", VE = "VE", QP = "QP", VM = "VM", CreditD = "CreditD", O = "O",
            Cat = "Cat", PriceLevel = "PriceLevel", AIO = "AIO", Remixed0 = "Remixed0", Remixed = "Remixed", CurrencyName = "CurrencyName",
            Rate = "Rate", Address = "Address", Country = "Country", State = "State", Url = "Url", POBox = "POBox", PostCode = "PostCode",
            Remark = "Remark", Remark1 = "Remark1", AddressSmall = "AddressSmall", BankName = "BankName", BankName1 = "BankName1",
            BankAccount = "BankAccount", BankAccount1 = "BankAccount1", Exclusive = "Exclusive", VMCode = "VMCode";

        // The names of the sales invoice screen's tab pages (FrmSalesInvoice's bgb): the sales order
        // entry, the list, the delivery, the cash sales and the other page.
        public const string SO = "bue", No = "bjt", DO = "bub", CS = "bjs", Other = "bju";
    }
}
