namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class DbSo
    {
        public const string SO_DOC_DATE = "", DUE_DATE = "", TAX_DATE = "", VAT_FLAG = "", RC_ID = "",
            DIV_RATE = "", SO_EXT_NOTE = "", TYPE_SALE_ID = "", SO_NO = "", DIS_RATE = "",
            DIS_AMT = "", POST_FLAG1 = "", VAT_BASE = "", REMARK = "", SO_TYPE = "", SO_BRANCH_ID = "",
            COMPANY_CODE = "", DIV_MODE = "", SO_DOC_NO = "", SO_DOC_ID = "", AMOUNT = "",
            SET_TRANS_FLAG = "", DIV_RATE1_AMT = "", DIV_AMT = "", DOC_ID = "", TOT_AMT = "",
            TOT_DIS_AMT = "", TOT_SPEC_DIS_AMT = "", TOT_VAT_AMT = "", TOT_PAY_AMT = "",
            TOT_TRANSFER_AMT = "", TOT_DIS_ORDER_AMT = "", SO_DOC_NO1 = "", DIV_RATE1 = "",
            DIV_MODE1 = "", DIV_RATE2_AMT = "", DIV_RATE2 = "", DIV_MODE2 = "", RC_ID_TAX = "",
            TAX_BASE_AMT = "", TAX_AMT = "", VAT_RATE = "", ADDRESS = "", PROVINCE_CODE = "",
            PROVINCE_NAME = "", POSTAL_CODE = "", AMOUNT_TEXT_TH = "", AMOUNT_TEXT_ENG = "",
            SIGN_FLAG = "", CREATED_DATE = "", UPDATED_DATE = "", PRINT_FLAG = "", CREATED_BY = "",
            DEPARTMENT_CODE = "", TIME_STAMP = "", LINE_AMT = "", QTY1 = "", LN = "", ITEM_CODE = "",
            PMT_PROMO_ID = "", PRD_SET_FLAG = "", UNIT_CODE = "", UNIT_DESC = "", DOC_DATE = "",
            AMT_DIS_1 = "", QTY = "", QTY2 = "", PRICE1 = "", AMT_DIS_3 = "", AMT_DIS_2 = "",
            VAT_AMT = "", DIV_RATE3 = "", PRICE = "", MIN_PRICE = "", AFT_DIS_AMT_1 = "",
            AFT_DIS_AMT_2 = "", AFT_DIS_AMT = "", LOCATION_CODE = "", FACTOR = "";
    }
}
