/*
 * Column names, keys and SQL used by the sales and purchase screens. Values such as
 * INSERT_DEPARTMENT or SQL_LIST1 equal their identifier and are keys, not SQL. The ? placeholders
 * are positional, so parameters bind in the order the screen adds them, not by name. Fragments
 * meant for joining carry their own spacing. UpdateLastUpdatedTables ends in "= " and
 * WHERETableName starts with a space, so appending the false value between them gives UPDATE
 * LastUpdatedTables SET Updated = <false> WHERE tableName = ?. ORDER_BY_TITLE likewise starts with
 * a space so it can follow another query. SQL_VENDOR ends at "InActive=" and needs its value
 * appended.
 */
namespace LorveNia
{
    /// <summary>
    /// Names and texts (columns, parameters, SQL pieces, message ids) that the screens use by
    /// name. Each holds the name it stands for (a column, table, parameter, key or GetWord id).
    /// The SalesMaster SQL (FrmSalesDemoSELMEZA) takes its parameters in the order the screen adds them (employee,
    /// customer, department, project, type code, table name, tax on tax, pricing, time stamp; srid last);
    /// UpdateLastUpdatedTables + FrmMain.pszFalse + WHERETableName clears a table's updated flag.
    /// </summary>
    public static class LorveNiaStrings
    {
        /// <summary>
        /// INSERTINTOSalesMaster lists nine columns with nine placeholders. UPDATESalesMaster sets
        /// the same nine in the same order and takes srid as a tenth, last parameter.
        /// SELECTINFORMATIONFROMSajSajDetail takes tbadj, tsaj and srid in that order.
        /// SQL_INSERT_COST pairs its nine columns with nine placeholders. SQL_SELECT_INVPRICE
        /// compares twenty columns, so twenty values must be added in the listed order, from
        /// BARCODE_NUMBER to NO. The COUNT(*) checks always return one row, holding 0 when nothing
        /// matches. Under SQL rules a NULL compared with = ? never matches, so any NULL value makes
        /// that count 0.
        /// </summary>
        public const string UpdateLastUpdatedTables = "UPDATE LastUpdatedTables SET Updated = ", WHERETableName = " WHERE tableName = ?",
            INSERTINTOSalesMaster = "INSERT INTO SalesMaster (employee_id, customer_id, department_no, project_no, type_code_1, tableName, isTax1On2, pricing, timestamp) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)", isTax1On2 = "isTax1On2", srtimestamp = "srtimestamp", UPDATESalesMaster = "UPDATE SalesMaster SET employee_id = ?, customer_id = ?, department_no = ?, project_no = ?, type_code_1 = ?, tableName = ?, isTax1On2 = ?, pricing = ?, timestamp = ? WHERE srid = ?",
            SELECTDistinctProjectNoFROMSalesMaster = "SELECT DISTINCT project_no FROM SalesMaster WHERE srid = ?", SELECTINFORMATIONFROMSalesMaster = "SELECT * FROM SalesMaster WHERE customer_id = ? AND department_no = ? AND project_no = ? AND type_code_1 = ?",
            SELECTINFORMATIONFROMSajSajDetail = "SELECT Saj.*, SajDetail.* FROM Saj INNER JOIN SajDetail ON SajDetail.srid = Saj.srid WHERE Saj.tbadj = ? AND Saj.tsaj = ? AND Saj.srid = ?", department_no = "department_no", project_no = "project_no",
            round_off = "round_off", tax_amount = "tax_amount", discount = "discount", working_amount = "working_amount", employee_id = "employee_id",
            customer_id = "customer_id", date = "date", date_required = "date_required", date_promised = "date_promised", ReadyToPost = "ReadyToPost",
            home_currency_id = "home_currency_id", foreign_exchange_rate = "foreign_exchange_rate", memo = "memo", ref_no = "ref_no", address = "address",
            comment = "comment", email_address = "email_address", fax_number = "fax_number", received = "received", credit_card_no = "credit_card_no",
            expiry_date = "expiry_date", status = "status", salesman_id = "salesman_id", tableName = "tableName", city = "city",
            postal_code = "postal_code", province = "province", country_id = "country_id", contact_id = "contact_id", pay_method = "pay_method",
            second_tax_amount = "second_tax_amount", tax_id1 = "tax_id1", tax_id2 = "tax_id2", tax_on_total = "tax_on_total", tax_id_freight = "tax_id_freight",
            pi_amount = "pi_amount", ship_via = "ship_via", payment_term = "payment_term", exclusive = "exclusive", pi_tax_amount = "pi_tax_amount",
            customer_po = "customer_po", ship_to_address = "ship_to_address", last_name = "last_name", first_name = "first_name", middle_name = "middle_name",
            phone1 = "phone1", phone2 = "phone2", phone3 = "phone3", CreatedBy = "CreatedBy", project_departmentno = "project_departmentno",
            INSERT_DEPARTMENT = "INSERT_DEPARTMENT", QRY_ACCOUNT_BY_TYPE_JOB = "QRY_ACCOUNT_BY_TYPE_JOB", QRY_ACCOUNT_BY_TYPE = "QRY_ACCOUNT_BY_TYPE",
            SQL_BRANCH3 = "SQL_BRANCH3", QRY_AVAILABLE_PROJECT_1 = "QRY_AVAILABLE_PROJECT_1", QRY_AVAILABLE_JOB_1 = "QRY_AVAILABLE_JOB_1",
            SQL_ACCOUNT_TITLE1 = "SQL_ACCOUNT_TITLE1", SQL_FISCAL_YEAR = "SQL_FISCAL_YEAR", SQL_LIST1 = "SQL_LIST1", SQL_LIST2 = "SQL_LIST2",
            ADDITIONALVAT = "ADDITIONALVAT", PRODUCTSALES = "PRODUCTSALES", SALESDISCOUNT = "SALESDISCOUNT", CASH = "CASH", ACCRUEDSALES = "ACCRUEDSALES",
            SQL_TAX = "SELECT * FROM TaxTable", ORDER_BY_TITLE = " ORDER BY TITLE", SQL_VENDOR = "SELECT AccountID, AccountName FROM VendorTable WHERE InActive=", UNDERSCORE = "_",
            ILLEGAL_SOURCE_START_VALUE = "ILLEGAL_SOURCE_START_VALUE", BARCODE_NUMBER = "BARCODE_NUMBER",
            SQL_DELETE_PCS_ID = "SQL_DELETE_PCS_ID", NO = "NO", ITEMNO = "ITEMNO", CORRELATION_ID = "CORRELATION_ID",
            SORT_INSIDE_SORT = "SORT_INSIDE_SORT", WEIGHT_GROUP = "WEIGHT_GROUP", REG___PROCESSID = "REG___PROCESSID", BALANCE = "BALANCE",
            GENERATEDON = "GENERATEDON", PROCESSID = "PROCESSID", INVPRICE_INSERT_INTO_1 = "INVPRICE_INSERT_INTO_1",
            DOCUMENT_TYPE = "DOCUMENT_TYPE", SUFFIX = "SUFFIX",
            PRICE_TYPE = "PRICE_TYPE", OLD_PRICE = "OLD_PRICE",
            NEW_PRICE = "NEW_PRICE", QTY = "QTY", QTY_IN = "QTY_IN", QTY_FACTOR = "QTY_FACTOR", QTY_OUT = "QTY_OUT",
            QTY_BALANCE = "QTY_BALANCE", AMOUNT = "AMOUNT", EFFECTIVEDATE = "EFFECTIVEDATE", COST = "COST",
            UNIT_PRICE1 = "UNIT_PRICE1", UNIT_PRICE2 = "UNIT_PRICE2", UNIT_PRICE3 = "UNIT_PRICE3", UNIT_PRICE4 = "UNIT_PRICE4", PRICE_NOTE = "PRICE_NOTE",
            PRICE_SOURCE = "PRICE_SOURCE", PRICE_FACTOR = "PRICE_FACTOR", UOM = "UOM", PRICE_GROUP = "PRICE_GROUP", PRICE_CLASS = "PRICE_CLASS",
            INACTIVE = "INACTIVE", DESCRIPTION = "DESCRIPTION";
        /// <summary>FrmPurchaseAdj's commands: the PCS id of a bar code, a unit of measure of the misc table, the number format checks
        /// (ORDERTYPE_1), the cost line (INVCOST) and the check for an identical price line (INVPRICE), parameters in the order its Load adds them.</summary>
        public const string
            SQL_EXTRACT_PCS_ID = "SELECT PROCESSID FROM PCS_ID WHERE BARCODE_NUMBER = ?",
            SQL_MISC_UOM = "SELECT Code, Description FROM MiscTable WHERE MainType = 'UOM' AND Code = ?",
            CMD_EXIST_NO_NONE = "SELECT COUNT(*) FROM ORDERTYPE_1 WHERE DocumentType = ? AND BusinessSuffix = 0 AND SuffixOtherNo = ?",
            CMD_EXIST_NO_ORDERTYPE = "SELECT COUNT(*) FROM ORDERTYPE_1 WHERE DocumentType = ?",
            CMD_EXIST_JL = "SELECT COUNT(*) FROM ORDERTYPE_1 WHERE DocumentType = ? AND DepartmentSuffix = 1 AND SuffixOtherNo = ?",
            CMD_EXIST_SUFFIX = "SELECT COUNT(*) FROM ORDERTYPE_1 WHERE SuffixOtherNo = ?",
            CMD_EXIST_LAST_LINK = "SELECT COUNT(*) FROM ORDERTYPE_1 WHERE BillNo = ?",
            SQL_INSERT_COST = "INSERT INTO INVCOST (ITEMNO, QTY, QTY_IN, QTY_FACTOR, QTY_OUT, QTY_BALANCE, AMOUNT, GENERATEDON, PROCESSID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
            SQL_SELECT_INVPRICE = "SELECT COUNT(*) FROM INVPRICE WHERE BARCODE_NUMBER = ? AND EFFECTIVEDATE = ? AND DOCUMENT_TYPE = ? AND NAME = ? AND COST = ? AND UNIT_PRICE1 = ? AND UNIT_PRICE2 = ? AND UNIT_PRICE3 = ? AND UNIT_PRICE4 = ? AND PRICE_NOTE = ? " +
                "AND PRICE_SOURCE = ? AND PRICE_FACTOR = ? AND QTY_FACTOR = ? AND UOM = ? AND PRICE_GROUP = ? AND PRICE_CLASS = ? AND INACTIVE = ? AND DESCRIPTION = ? AND SUFFIX = ? AND NO = ?";
    }
}
