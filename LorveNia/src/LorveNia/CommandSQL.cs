namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// FrmPurchaseCSHis' SQL: the history lines of the store chosen (SCHis, parameters store, from, to) and the closed
    /// lines (SCS, parameters from, to), each in a date range whose end is exclusive; a department filter
    /// ("AND Department=" / "AND AKDepartment=") goes between the WHERE and the ORDER BY.
    /// </summary>
    public static class CommandSQL
    {
        public const string RetBackupFileFrSCReport = "RetBackupFileFrSCReport", RetFrSCHis = "SELECT * FROM SCHis WHERE AKSCFromSNo = ? AND AKStockDate >= ? AND AKStockDate < ? ", RetFrSCHisOrderBy = " ORDER BY AKStockDate, AKStockNo",
            RetMainFrSCSClosed = "SELECT * FROM SCS WHERE AKClosed = True AND AKStockDate >= ? AND AKStockDate < ? ", RetMainFrSCSClosedNoDept = "SELECT * FROM SCS WHERE AKClosed = True AND AKStockDate >= ? AND AKStockDate < ? ORDER BY AKStockDate, AKStockNo";
    }
}
