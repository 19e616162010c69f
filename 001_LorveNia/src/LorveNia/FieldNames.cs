namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class FieldNames
    {
        public const string Amount = "", Qty = "", BarcodeNo = "", Space = "", BarcodeOk = "",
            InvoiceNo = "", ItemNo = "", LineNo = "", Description = "", CustomerNo = "",
            CustomerName = "", Name = "", Address1 = "", Addr1 = "", Address2 = "", Addr2 = "",
            Address3 = "", Addr3 = "", Tel = "", Phone = "", ZeroAmount = "", FilterByCustomerNo = "",
            FilterEnd = "", DescA = "", FilterByDescA = "", MsgItemSeparator = "", MsgEnd = "",
            ItemType = "", ServiceType = "", Price = "", MsgPriceSeparator = "", SerialItem = "",
            Format = "", TranNo = "";
    }
}
