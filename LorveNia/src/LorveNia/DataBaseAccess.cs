namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class DataBaseAccess
    {
        public const string MasterNameAlias = "MasterNameAlias", UniqueIDAlias = "UniqueIDAlias", VoucherDate = "VoucherDate",
            VoucherNumber = "VoucherNumber", ClearDateAlias = "ClearDateAlias", VoucherType = "VoucherType", Narration = "Narration",
            ChequeBranchAlias = "ChequeBranchAlias", WriteOffAlias = "WriteOffAlias", TotalAmountAlias = "TotalAmountAlias",
            MasterUniqueIDAlias = "MasterUniqueIDAlias", MasterAddress1Alias = "MasterAddress1Alias", MasterAddress2Alias = "MasterAddress2Alias",
            MasterAddress3Alias = "MasterAddress3Alias", MasterAddress4Alias = "MasterAddress4Alias", MasterCountryAlias = "MasterCountryAlias",
            MasterAddressPclm = "MasterAddressPclm", VoucherNumberAlias = "VoucherNumberAlias";
    }
}
