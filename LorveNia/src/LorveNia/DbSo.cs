namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. They are not hidden: each holds the name it stands for (a column, table, parameter, key or GetWord id,
    /// spelled as its name, the bindings and the SQL spell it), and the SQL texts do what their names and callers say.
    /// </summary>
    public static class DbSo
    {
        public const string SO_DOC_DATE = "SO_DOC_DATE", DUE_DATE = "DUE_DATE", TAX_DATE = "TAX_DATE", VAT_FLAG = "VAT_FLAG", RC_ID = "RC_ID",
            DIV_RATE = "DIV_RATE", SO_EXT_NOTE = "SO_EXT_NOTE", TYPE_SALE_ID = "TYPE_SALE_ID", SO_NO = "SO_NO", DIS_RATE = "DIS_RATE",
            DIS_AMT = "DIS_AMT", POST_FLAG1 = "POST_FLAG1", VAT_BASE = "VAT_BASE", REMARK = "REMARK", SO_TYPE = "SO_TYPE", SO_BRANCH_ID = "SO_BRANCH_ID",
            COMPANY_CODE = "COMPANY_CODE", DIV_MODE = "DIV_MODE", SO_DOC_NO = "SO_DOC_NO", SO_DOC_ID = "SO_DOC_ID", AMOUNT = "AMOUNT",
            SET_TRANS_FLAG = "SET_TRANS_FLAG", DIV_RATE1_AMT = "DIV_RATE1_AMT", DIV_AMT = "DIV_AMT", DOC_ID = "DOC_ID", TOT_AMT = "TOT_AMT",
            TOT_DIS_AMT = "TOT_DIS_AMT", TOT_SPEC_DIS_AMT = "TOT_SPEC_DIS_AMT", TOT_VAT_AMT = "TOT_VAT_AMT", TOT_PAY_AMT = "TOT_PAY_AMT",
            TOT_TRANSFER_AMT = "TOT_TRANSFER_AMT", TOT_DIS_ORDER_AMT = "TOT_DIS_ORDER_AMT", SO_DOC_NO1 = "SO_DOC_NO1", DIV_RATE1 = "DIV_RATE1",
            DIV_MODE1 = "DIV_MODE1", DIV_RATE2_AMT = "DIV_RATE2_AMT", DIV_RATE2 = "DIV_RATE2", DIV_MODE2 = "DIV_MODE2", RC_ID_TAX = "RC_ID_TAX",
            TAX_BASE_AMT = "TAX_BASE_AMT", TAX_AMT = "TAX_AMT", VAT_RATE = "VAT_RATE", ADDRESS = "ADDRESS", PROVINCE_CODE = "PROVINCE_CODE",
            PROVINCE_NAME = "PROVINCE_NAME", POSTAL_CODE = "POSTAL_CODE", AMOUNT_TEXT_TH = "AMOUNT_TEXT_TH", AMOUNT_TEXT_ENG = "AMOUNT_TEXT_ENG",
            SIGN_FLAG = "SIGN_FLAG", CREATED_DATE = "CREATED_DATE", UPDATED_DATE = "UPDATED_DATE", PRINT_FLAG = "PRINT_FLAG", CREATED_BY = "CREATED_BY",
            DEPARTMENT_CODE = "DEPARTMENT_CODE", TIME_STAMP = "TIME_STAMP", LINE_AMT = "LINE_AMT", QTY1 = "QTY1", LN = "LN", ITEM_CODE = "ITEM_CODE",
            PMT_PROMO_ID = "PMT_PROMO_ID", PRD_SET_FLAG = "PRD_SET_FLAG", UNIT_CODE = "UNIT_CODE", UNIT_DESC = "UNIT_DESC", DOC_DATE = "DOC_DATE",
            AMT_DIS_1 = "AMT_DIS_1", QTY = "QTY", QTY2 = "QTY2", PRICE1 = "PRICE1", AMT_DIS_3 = "AMT_DIS_3", AMT_DIS_2 = "AMT_DIS_2",
            VAT_AMT = "VAT_AMT", DIV_RATE3 = "DIV_RATE3", PRICE = "PRICE", MIN_PRICE = "MIN_PRICE", AFT_DIS_AMT_1 = "AFT_DIS_AMT_1",
            AFT_DIS_AMT_2 = "AFT_DIS_AMT_2", AFT_DIS_AMT = "AFT_DIS_AMT", LOCATION_CODE = "LOCATION_CODE", FACTOR = "FACTOR";
    }
}
