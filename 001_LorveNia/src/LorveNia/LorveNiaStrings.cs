namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Their values are hidden like be.axad's: by the user's rule none is written out, and
    /// each is an empty string.
    /// </summary>
    public static class LorveNiaStrings
    {
        public const string UpdateLastUpdatedTables = "", WHERETableName = "",
            INSERTINTOSalesMaster = "", isTax1On2 = "", srtimestamp = "", UPDATESalesMaster = "",
            SELECTDistinctProjectNoFROMSalesMaster = "", SELECTINFORMATIONFROMSalesMaster = "",
            SELECTINFORMATIONFROMSajSajDetail = "", department_no = "", project_no = "",
            round_off = "", tax_amount = "", discount = "", working_amount = "", employee_id = "",
            customer_id = "", date = "", date_required = "", date_promised = "", ReadyToPost = "",
            home_currency_id = "", foreign_exchange_rate = "", memo = "", ref_no = "", address = "",
            comment = "", email_address = "", fax_number = "", received = "", credit_card_no = "",
            expiry_date = "", status = "", salesman_id = "", tableName = "", city = "",
            postal_code = "", province = "", country_id = "", contact_id = "", pay_method = "",
            second_tax_amount = "", tax_id1 = "", tax_id2 = "", tax_on_total = "", tax_id_freight = "",
            pi_amount = "", ship_via = "", payment_term = "", exclusive = "", pi_tax_amount = "",
            customer_po = "", ship_to_address = "", last_name = "", first_name = "", middle_name = "",
            phone1 = "", phone2 = "", phone3 = "", CreatedBy = "", project_departmentno = "",
            INSERT_DEPARTMENT = "", QRY_ACCOUNT_BY_TYPE_JOB = "", QRY_ACCOUNT_BY_TYPE = "",
            SQL_BRANCH3 = "", QRY_AVAILABLE_PROJECT_1 = "", QRY_AVAILABLE_JOB_1 = "",
            SQL_ACCOUNT_TITLE1 = "", SQL_FISCAL_YEAR = "", SQL_LIST1 = "", SQL_LIST2 = "",
            ADDITIONALVAT = "", PRODUCTSALES = "", SALESDISCOUNT = "", CASH = "", ACCRUEDSALES = "",
            SQL_TAX = "", ORDER_BY_TITLE = "", SQL_VENDOR = "", UNDERSCORE = "",
            ILLEGAL_SOURCE_START_VALUE = "", SQL_EXTRACT_PCS_ID = "", BARCODE_NUMBER = "",
            SQL_DELETE_PCS_ID = "", SQL_MISC_UOM = "", NO = "", ITEMNO = "", CORRELATION_ID = "",
            SORT_INSIDE_SORT = "", WEIGHT_GROUP = "", REG___PROCESSID = "", BALANCE = "",
            GENERATEDON = "", PROCESSID = "", INVPRICE_INSERT_INTO_1 = "", CMD_EXIST_NO_NONE = "",
            DOCUMENT_TYPE = "", SUFFIX = "", CMD_EXIST_NO_ORDERTYPE = "", CMD_EXIST_JL = "",
            CMD_EXIST_SUFFIX = "", CMD_EXIST_LAST_LINK = "", PRICE_TYPE = "", OLD_PRICE = "",
            NEW_PRICE = "", SQL_INSERT_COST = "", QTY = "", QTY_IN = "", QTY_FACTOR = "", QTY_OUT = "",
            QTY_BALANCE = "", AMOUNT = "", SQL_SELECT_INVPRICE = "", EFFECTIVEDATE = "", COST = "",
            UNIT_PRICE1 = "", UNIT_PRICE2 = "", UNIT_PRICE3 = "", UNIT_PRICE4 = "", PRICE_NOTE = "",
            PRICE_SOURCE = "", PRICE_FACTOR = "", UOM = "", PRICE_GROUP = "", PRICE_CLASS = "",
            INACTIVE = "", DESCRIPTION = "";
    }
}
