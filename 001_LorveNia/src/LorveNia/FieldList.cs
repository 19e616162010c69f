namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class FieldList
    {
        public const string GradeName = "", Description = "", LastUpdate = "", UnderReceivedPer = "",
            UnderReceivedUOMPer = "", OverReceivedPer = "", OverReceivedUOMPer = "", Quantity = "",
            UOMQTY = "", LastUpdateSX = "", UOMCost = "", LastUpdateUX = "", SyncID = "",
            UOMRatio = "", OldUOMCost = "", StdCost = "", UMOCost1 = "", LocationNo = "",
            QuantityKit = "", OldCost = "", NewCost = "", AccSyncID = "", ModelSyncID = "",
            SubstitutionKey = "", WarrantyDate = "", ModifiedValue = "", FormType = "", UnitPrice = "",
            Action = "", AccDept = "", Posted = "", ModelDispPeriod = "", ToModel = "", UnitCost = "",
            ItemNo = "", TransType = "", TransDate = "", IsKit = "", DateFrom = "", DateTo = "",
            QuantityIn = "", QuantityOut = "", DocNo = "", Selected = "", DocDate = "", UserID = "",
            TotalCost = "", Amount = "", DocType = "", Discount = "", TaxAmount = "", RefNo = "",
            SalesRepNameP = "", Closed = "", TaxRate = "", TaxCode = "", StatusFlag = "",
            ExchangeRate = "", ProjectNo = "", InStockLocationNo = "", ImportDocNo = "",
            Cancelled = "", UsageRate = "";
    }
}
