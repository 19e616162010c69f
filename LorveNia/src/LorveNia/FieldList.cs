/*
 * Holds one flat set of string constants, each value equal to its own identifier, for field and
 * column names that code refers to through FieldList instead of as literals; as consts, every use
 * compiles to the literal text.
 */
namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class FieldList
    {
        /// <summary>
        /// One declaration defines every constant, separated by commas, so a new name goes in
        /// before the closing semicolon with its own = "Name" part. Values keep the identifier's
        /// exact case, as in UOMQTY beside UOMCost, and any code that compares them
        /// case-sensitively needs that case kept.
        /// </summary>
        public const string GradeName = "GradeName", Description = "Description", LastUpdate = "LastUpdate", UnderReceivedPer = "UnderReceivedPer",
            UnderReceivedUOMPer = "UnderReceivedUOMPer", OverReceivedPer = "OverReceivedPer", OverReceivedUOMPer = "OverReceivedUOMPer", Quantity = "Quantity",
            UOMQTY = "UOMQTY", LastUpdateSX = "LastUpdateSX", UOMCost = "UOMCost", LastUpdateUX = "LastUpdateUX", SyncID = "SyncID",
            UOMRatio = "UOMRatio", OldUOMCost = "OldUOMCost", StdCost = "StdCost", UMOCost1 = "UMOCost1", LocationNo = "LocationNo",
            QuantityKit = "QuantityKit", OldCost = "OldCost", NewCost = "NewCost", AccSyncID = "AccSyncID", ModelSyncID = "ModelSyncID",
            SubstitutionKey = "SubstitutionKey", WarrantyDate = "WarrantyDate", ModifiedValue = "ModifiedValue", FormType = "FormType", UnitPrice = "UnitPrice",
            Action = "Action", AccDept = "AccDept", Posted = "Posted", ModelDispPeriod = "ModelDispPeriod", ToModel = "ToModel", UnitCost = "UnitCost",
            ItemNo = "ItemNo", TransType = "TransType", TransDate = "TransDate", IsKit = "IsKit", DateFrom = "DateFrom", DateTo = "DateTo",
            QuantityIn = "QuantityIn", QuantityOut = "QuantityOut", DocNo = "DocNo", Selected = "Selected", DocDate = "DocDate", UserID = "UserID",
            TotalCost = "TotalCost", Amount = "Amount", DocType = "DocType", Discount = "Discount", TaxAmount = "TaxAmount", RefNo = "RefNo",
            SalesRepNameP = "SalesRepNameP", Closed = "Closed", TaxRate = "TaxRate", TaxCode = "TaxCode", StatusFlag = "StatusFlag",
            ExchangeRate = "ExchangeRate", ProjectNo = "ProjectNo", InStockLocationNo = "InStockLocationNo", ImportDocNo = "ImportDocNo",
            Cancelled = "Cancelled", UsageRate = "UsageRate";
    }
}
