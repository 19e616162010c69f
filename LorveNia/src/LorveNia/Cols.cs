namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class Cols
    {
        public const string LocalOrderQty = "LocalOrderQty", ForeignOrderQty = "ForeignOrderQty", IC_NO = "IC_NO", SALE_CODE = "SALE_CODE",
            StkControlByBarcode = "StkControlByBarcode", EditStkControlByBarcode = "EditStkControlByBarcode", STK_CODE = "STK_CODE",
            SALESREVENUE_SSM = "SALESREVENUE_SSM", DOCKEY = "DOCKEY", BRANCH_CODE = "BRANCH_CODE", BR_ID = "BR_ID", QTY = "QTY",
            DATE_TIME_MOD_STAMP = "DATE_TIME_MOD_STAMP", BAL_QTY = "BAL_QTY", USED_QTY = "USED_QTY", CLOSING = "CLOSING", T_SALES = "T_SALES",
            VOID = "VOID", DEBTOR_CODE = "DEBTOR_CODE", IS_PERCENT = "IS_PERCENT", IS_MULTIPLE = "IS_MULTIPLE", IS_ALL = "IS_ALL", AMOUNT = "AMOUNT",
            FITTING_FOR = "FITTING_FOR", FITTING_DESC = "FITTING_DESC", LKP_DESC = "LKP_DESC", FITTING_TYPE = "FITTING_TYPE", LKP_TYPE = "LKP_TYPE",
            FITTING_SIZE = "FITTING_SIZE", LKP_SIZE = "LKP_SIZE", FITTING_COLOR = "FITTING_COLOR", LKP_COLOR = "LKP_COLOR", FITTING_MODEL = "FITTING_MODEL",
            LKP_MODEL = "LKP_MODEL", FITTING_PRICE = "FITTING_PRICE", LKP_PRICE = "LKP_PRICE", DESCRIPTION = "DESCRIPTION";
    }
}
