namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class TableColumn
    {
        public const string ctlType = "ctlType", ctlAmount = "ctlAmount", ctlPONumber = "ctlPONumber", ctlAccountCode = "ctlAccountCode",
            ctlDepartmentCode = "ctlDepartmentCode", ctlJobCode = "ctlJobCode", ctlID = "ctlID", ctlBankCode = "ctlBankCode", ctlInventoryID = "ctlInventoryID",
            ctlEditTypeRequest = "ctlEditTypeRequest", ctlShowReportHeader = "ctlShowReportHeader", ctlSubTotal = "ctlSubTotal", ctlDiscPercent = "ctlDiscPercent",
            ctlDiscount = "ctlDiscount", ctlJournalNumber = "ctlJournalNumber", ctlSetMany = "ctlSetMany", ctlUnitQty = "ctlUnitQty";
    }
}
