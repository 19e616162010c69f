namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// </summary>
    public static class LorveNiaMessage
    {
        public const string CheckBox_Job_COST = "CheckBox_Job_COST", TAX_CODE_1 = "TAX_CODE_1", TOTAL = "TOTAL", VAT = "VAT", SALES = "SALES",
            CASH = "CASH", ACCRUED_SALES = "ACCRUED_SALES", SALES_DISCOUNT = "SALES_DISCOUNT", DATE = "DATE",
            SHOW_RECURRING_TRANSACTION = "SHOW_RECURRING_TRANSACTION", RECORD_RECURRING_TRANSACTION = "RECORD_RECURRING_TRANSACTION", AVAILABLE_QTY = "AVAILABLE_QTY",
            AVAILABLE_WIP = "AVAILABLE_WIP", GENERAL_INFORMATION = "GENERAL_INFORMATION", DETAILS = "DETAILS", TAXED_EXEMPT = "TAXED_EXEMPT",
            COMPANY_ID = "COMPANY_ID", TITLE = "TITLE", BARCODE_NUMBER = "BARCODE_NUMBER", QTY = "QTY", UNIT_OF_MEASURE = "UNIT_OF_MEASURE",
            ITEM_COST___UNIT = "ITEM_COST___UNIT", DISCOUNT = "DISCOUNT", AMOUNT = "AMOUNT", TAX = "TAX", NET_AMOUNT = "NET_AMOUNT", BRANCH = "BRANCH",
            COMPANY = "COMPANY", Job_ID = "Job_ID", Job_ = "Job_", ACCOUNT_ID = "ACCOUNT_ID", PROJECT = "PROJECT", Project_ID = "Project_ID",
            PRICE_TYPE = "PRICE_TYPE", _UOM = "_UOM", SERIAL_LOT_NUMBER = "SERIAL_LOT_NUMBER", STORE = "STORE", LOCATION = "LOCATION", Parent = "Parent",
            SPEC = "SPEC", TAX_CODE = "TAX_CODE", TERMS = "TERMS", ORDER_SOURCE = "ORDER_SOURCE", REFERENCE_NO = "REFERENCE_NO", ITEM_ID = "ITEM_ID",
            COMPLEMENT_ID = "COMPLEMENT_ID", COST_CENTER = "COST_CENTER", MODEL = "MODEL", EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
