namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class LorveNiaMessage
    {
        public const string CheckBox_Job_COST = "", TAX_CODE_1 = "", TOTAL = "", VAT = "", SALES = "",
            CASH = "", ACCRUED_SALES = "", SALES_DISCOUNT = "", DATE = "",
            SHOW_RECURRING_TRANSACTION = "", RECORD_RECURRING_TRANSACTION = "", AVAILABLE_QTY = "",
            AVAILABLE_WIP = "", GENERAL_INFORMATION = "", DETAILS = "", TAXED_EXEMPT = "",
            COMPANY_ID = "", TITLE = "", BARCODE_NUMBER = "", QTY = "", UNIT_OF_MEASURE = "",
            ITEM_COST___UNIT = "", DISCOUNT = "", AMOUNT = "", TAX = "", NET_AMOUNT = "", BRANCH = "",
            COMPANY = "", Job_ID = "", Job_ = "", ACCOUNT_ID = "", PROJECT = "", Project_ID = "",
            PRICE_TYPE = "", _UOM = "", SERIAL_LOT_NUMBER = "", STORE = "", LOCATION = "", Parent = "",
            SPEC = "", TAX_CODE = "", TERMS = "", ORDER_SOURCE = "", REFERENCE_NO = "", ITEM_ID = "",
            COMPLEMENT_ID = "", COST_CENTER = "", MODEL = "", EMPLOYEE_ID = "";
    }
}
