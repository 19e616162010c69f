namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class LorveNiaSQL
    {
        public const string TableMiscTableCode = "TableMiscTableCode", PeriodFrom = "Current", PeriodTo = "Current";

        /// <summary>The company's code and first address line (FrmRepairEQ's list of them).</summary>
        public const string gsGetCompanyAddress = "SELECT CompanyID, Address1 FROM SystemInformation";

        /// <summary>The customers, by code.</summary>
        public const string gsSECustomerList = "SELECT Code, CoName AS Name FROM Customer ORDER BY Code";

        /// <summary>
        /// The repair lines still in the shop (no finish date, _REFTYPE 'W') and those finished and returned (_REFTYPE 'C'),
        /// whose due date lies from the first parameter up to (not including) the second.
        /// </summary>
        public const string gsSqlSelect1 = "SELECT h.RepairNo AS SOrderNoField, h.Date AS SOrderDateField, h.DueDate AS DueDateField, h.RefNo AS RefNoField, " +
            "d.Qty AS BalanceField, d.Price AS LastCostField, d.Amount AS ReceiveAmtField, h.CustomerCode AS SCustomerCodeField, " +
            "d.Name AS SampCodeField, d.DetailDate AS RepairDateField, h.ReceiveDate AS ReceiveDateField, h.FinishDate AS FinishDateField, " +
            "'W' AS _REFTYPE FROM RepairInformation h INNER JOIN RepairDetail d ON d.RepairNo = h.RepairNo " +
            "WHERE h.FinishDate IS NULL AND h.DueDate >= ? AND h.DueDate < ? ORDER BY h.RepairNo, d.DetailDate";
        public const string gsSqlSelect2 = "SELECT h.RepairNo AS SOrderNoField, h.Date AS SOrderDateField, h.DueDate AS DueDateField, h.RefNo AS RefNoField, " +
            "d.Qty AS BalanceField, d.Price AS LastCostField, d.Amount AS ReceiveAmtField, h.CustomerCode AS SCustomerCodeField, " +
            "d.Name AS SampCodeField, d.DetailDate AS RepairDateField, h.ReceiveDate AS ReceiveDateField, h.FinishDate AS FinishDateField, " +
            "'C' AS _REFTYPE FROM RepairInformation h INNER JOIN RepairDetail d ON d.RepairNo = h.RepairNo " +
            "WHERE h.FinishDate IS NOT NULL AND h.DueDate >= ? AND h.DueDate < ? ORDER BY h.RepairNo, d.DetailDate";
    }
}
