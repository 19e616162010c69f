namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class Cols
    {
        public const string LocalOrderQty = "", ForeignOrderQty = "", IC_NO = "", SALE_CODE = "",
            StkControlByBarcode = "", EditStkControlByBarcode = "", STK_CODE = "",
            SALESREVENUE_SSM = "", DOCKEY = "", BRANCH_CODE = "", BR_ID = "", QTY = "",
            DATE_TIME_MOD_STAMP = "", BAL_QTY = "", USED_QTY = "", CLOSING = "", T_SALES = "",
            VOID = "", DEBTOR_CODE = "", IS_PERCENT = "", IS_MULTIPLE = "", IS_ALL = "", AMOUNT = "",
            FITTING_FOR = "", FITTING_DESC = "", LKP_DESC = "", FITTING_TYPE = "", LKP_TYPE = "",
            FITTING_SIZE = "", LKP_SIZE = "", FITTING_COLOR = "", LKP_COLOR = "", FITTING_MODEL = "",
            LKP_MODEL = "", FITTING_PRICE = "", LKP_PRICE = "", DESCRIPTION = "";
    }
}
