namespace LorveNia
{
    /// <summary>
    /// The names and pieces the point-of-sale pieces (FrmSalesInvoicePOS.Payment) use: column and
    /// parameter names (each holding its own name), the amount format and the zero it shows, the
    /// lookup filters (a code or description starting with the typed text), the separators of
    /// their messages, and the item type of a service ("SV", as the line checks of
    /// FrmSalesInvoicePOS.DetailGrid name it).
    /// </summary>
    public static class FieldNames
    {
        public const string
            Amount = "Amount",
            Qty = "Qty",
            BarcodeNo = "BarcodeNo",
            Space = " ",
            BarcodeOk = "BarcodeOk",
            InvoiceNo = "InvoiceNo",
            ItemNo = "ItemNo",
            LineNo = "LineNo",
            Description = "Description",
            CustomerNo = "CustomerNo",
            CustomerName = "CustomerName",
            Name = "Name",
            Address1 = "Address1",
            Addr1 = "Addr1",
            Address2 = "Address2",
            Addr2 = "Addr2",
            Address3 = "Address3",
            Addr3 = "Addr3",
            Tel = "Tel",
            Phone = "Phone",
            ZeroAmount = "0.00",
            FilterByCustomerNo = "CustomerNo LIKE '",
            FilterEnd = "%'",
            DescA = "DescA",
            FilterByDescA = "DescA LIKE '",
            MsgItemSeparator = " : ",
            MsgEnd = ".",
            ItemType = "ItemType",
            ServiceType = "SV",
            Price = "Price",
            MsgPriceSeparator = " : ",
            SerialItem = "SerialItem",
            Format = "#,##0.00",
            TranNo = "TranNo";
    }
}
