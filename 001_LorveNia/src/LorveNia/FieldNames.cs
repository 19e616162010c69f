namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. They are not hidden: each holds the name it stands for (a column, table, parameter, key or GetWord id,
    /// spelled as its name, the bindings and the SQL spell it), and the SQL texts do what their names and callers say.
    /// </summary>
    public static class FieldNames
    {
        public const string Amount = "Amount", Qty = "Qty", BarcodeNo = "BarcodeNo", Space = " ", BarcodeOk = "BarcodeOk",
            InvoiceNo = "InvoiceNo", ItemNo = "ItemNo", LineNo = "LineNo", Description = "Description", CustomerNo = "CustomerNo",
            CustomerName = "CustomerName", Name = "Name", Address1 = "Address1", Addr1 = "Addr1", Address2 = "Address2", Addr2 = "Addr2",
            Address3 = "Address3", Addr3 = "Addr3", Tel = "Tel", Phone = "Phone", ZeroAmount = "0.00", FilterByCustomerNo = "CustomerNo LIKE '",
            FilterEnd = "%'", DescA = "DescA", FilterByDescA = "DescA LIKE '", MsgItemSeparator = "", MsgEnd = "",
            ItemType = "ItemType", ServiceType = "ServiceType", Price = "Price", MsgPriceSeparator = "", SerialItem = "SerialItem",
            Format = "#,##0.00", TranNo = "TranNo";
    }
}
