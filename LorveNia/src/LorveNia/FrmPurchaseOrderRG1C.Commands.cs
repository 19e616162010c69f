/*
 * Prepares the ODBC commands that the purchase-order form runs later, so it has to run before any
 * of them executes. Most commands get the shared FrmMain.ConnectionStd connection, their SQL text
 * and an ordered list of typed parameters. The SQL text comes mostly from StringDecoder.Decode,
 * sometimes with FrmMain.pszFalse, FrmMain.pszDepartmentNo or FrmMain.pszDistinctCustomer spliced
 * between fragments. Several statements switch on FrmMain.piDatabase, FrmMain.psLanguage or the
 * user's department and supervisor flags. ODBC binds parameters by position, so the order of each
 * Parameters.Add sequence must match the statement's ? markers and the code that later fills in
 * values. A few parameters get fixed values here, and two commands are handed to historyLogger.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Must run once per set of command objects. Parameters.Add appends without clearing the
        /// collection, so a second call would give each command a second copy of every parameter.
        /// Positional binding would then see twice as many values as placeholders.
        /// </summary>
        private void InitializeCommands()
        {
            // These commands receive the FrmMain.ConnectionStd object as it is at this moment. If
            // that static field later points at a different connection, these commands keep the
            // old reference. The connection must be open when any of them executes.
            cmdInsertPurchaseOrderD.Connection = FrmMain.ConnectionStd;
            cmdUpdatePurchaseOrderD.Connection = FrmMain.ConnectionStd;
            cmdDeletePurchaseOrderD.Connection = FrmMain.ConnectionStd;
            cmdSelectPurchaseOrderD.Connection = FrmMain.ConnectionStd;
            cmdSelectStock.Connection = FrmMain.ConnectionStd;
            cmdInsertPurchaseOrder.Connection = FrmMain.ConnectionStd;
            cmdInsertPurchaseOrderCopyD.Connection = FrmMain.ConnectionStd;
            cmdUpdatePurchaseOrder.Connection = FrmMain.ConnectionStd;
            cmdSelectPurchaseOrder.Connection = FrmMain.ConnectionStd;
            cmdInsertSerial.Connection = FrmMain.ConnectionStd;
            cmdUpdateSerial.Connection = FrmMain.ConnectionStd;
            cmdDeleteSerial.Connection = FrmMain.ConnectionStd;
            cmdSelectStockByCode.Connection = FrmMain.ConnectionStd;
            cmdUpdateStockCost.Connection = FrmMain.ConnectionStd;
            cmdSelectStockLocation.Connection = FrmMain.ConnectionStd;
            cmdSelectStockBalance.Connection = FrmMain.ConnectionStd;
            cmdUpdateStockBalance.Connection = FrmMain.ConnectionStd;
            cmdSelectUnit.Connection = FrmMain.ConnectionStd;
            cmdInsertHistory.Connection = FrmMain.ConnectionStd;
            cmdUpdateStockOnOrder.Connection = FrmMain.ConnectionStd;
            cmdSelectCurrency.Connection = FrmMain.ConnectionStd;
            cmdInsertHistoryD.Connection = FrmMain.ConnectionStd;
            cmdSelectTerms.Connection = FrmMain.ConnectionStd;
            cmdSelectBranch.Connection = FrmMain.ConnectionStd;
            cmdSelectDuplicateInvoice.Connection = FrmMain.ConnectionStd;
            cmdInsertCrRefundD.Connection = FrmMain.ConnectionStd;
            cmdUpdateCrRefundD.Connection = FrmMain.ConnectionStd;
            cmdDeleteCrRefundD.Connection = FrmMain.ConnectionStd;
            cmdSelectReferenceCheck.Connection = FrmMain.ConnectionStd;
            cmdInsertActiveHireProduct.Connection = FrmMain.ConnectionStd;
            cmdUpdateActiveHireProduct.Connection = FrmMain.ConnectionStd;
            cmdDeleteActiveHireProduct.Connection = FrmMain.ConnectionStd;
            cmdSelectActiveHire.Connection = FrmMain.ConnectionStd;
            cmdSelectWarehouseStockQty.Connection = FrmMain.ConnectionStd;
            cmdUpdateWarehouseStock.Connection = FrmMain.ConnectionStd;
            cmdSelectWarehouseStock.Connection = FrmMain.ConnectionStd;
            cmdSelectRecentSuppliers.Connection = FrmMain.ConnectionStd;
            cmdSelectRecentStock.Connection = FrmMain.ConnectionStd;
            cmdSelectPurchaseOrderByDate.Connection = FrmMain.ConnectionStd;
            cmdSelectPurchaseOrderHistory.Connection = FrmMain.ConnectionStd;
            cmdSelectDepartment.Connection = FrmMain.ConnectionStd;
            cmdSelectSupplier.Connection = FrmMain.ConnectionStd;
            cmdSelectSupplierSearch.Connection = FrmMain.ConnectionStd;
            cmdSelectPaymentType.Connection = FrmMain.ConnectionStd;
            cmdSelectExchangeRate.Connection = FrmMain.ConnectionStd;
            cmdSelectPrintForm.Connection = FrmMain.ConnectionStd;
            cmdSelectSalesman.Connection = FrmMain.ConnectionStd;
            cmdSelectPurchaseRequest.Connection = FrmMain.ConnectionStd;
            cmdSelectBackupPrice.Connection = FrmMain.ConnectionStd;
            cmdSelectMsgDebt.Connection = FrmMain.ConnectionStd;
            cmdSelectPurchaseOrderPeriod.Connection = FrmMain.ConnectionStd;
            cmdSelectPurchaseOrderBySeq.Connection = FrmMain.ConnectionStd;
            cmdCheckCustomerCredit.Connection = FrmMain.ConnectionStd;
            cmdSelectQuotationPick.Connection = FrmMain.ConnectionStd;
            cmdSelectSetting.Connection = FrmMain.ConnectionStd;
            // The result column IsCheckStatus is the literal text of FrmMain.pszFalse. Every
            // execution therefore returns that same constant, whatever customer number is
            // supplied.
            cmdCheckCustomerCredit.CommandText = "SELECT " + FrmMain.pszFalse + " as IsCheckStatus ";
            cmdCheckCustomerCredit.Parameters.Add("@customer_no", OdbcType.NVarChar, 13);
            // FrmMain.piDatabase picks the SQL dialect. The value 1 takes the TOP 1 cross-join
            // form, and any other value takes the max(seq) subquery form. Both forms filter
            // tax_invoice on mat_cost_method=0 and vat_type<>2, and both take the customer number
            // through a single ? marker.
            if (FrmMain.piDatabase == 1)
            {
                cmdSelectMsgDebt.CommandText = "SELECT top 1 bcode.* from bcode cross join (SELECT TOP 1 * GROUP by cust_no, bcode order by SEQ DESC FROM tax_invoice WHERE mat_cost_method=0 and vat_type<>2 AND docno='SAL' AND cust_no=? order by billing_date desc) a";
            }
            else
            {
                // Returns the bcode row whose seq equals the highest matching tax_invoice seq for
                // that customer. If the customer has no matching invoice, the subquery yields NULL
                // and the equality is never true. The result set is then empty rather than an
                // error.
                cmdSelectMsgDebt.CommandText = "SELECT bcode.* from bcode where seq = (select max(seq) from tax_invoice where mat_cost_method=0 and vat_type<>2 AND cust_no=?)";
            }
            cmdSelectMsgDebt.Parameters.Add("@starndard_price", OdbcType.Double);
            cmdSelectMsgDebt.Parameters.Add("@sell_price", OdbcType.Double);
            cmdSelectMsgDebt.Parameters.Add("@retail_price", OdbcType.Double);
            cmdSelectMsgDebt.Parameters.Add("@whole_price", OdbcType.Double);
            cmdSelectMsgDebt.Parameters.Add("@officer_price", OdbcType.Double);
            cmdSelectMsgDebt.Parameters.Add("@dept_no", OdbcType.Int);
            // Backup prices are matched on an exact price_date and ref_no. The two ? markers bind,
            // in order, to the DateTime parameter and then to the 13-character parameter added
            // after it.
            cmdSelectBackupPrice.CommandText = "select * from stock_price_backup where price_date=? and ref_no=?";
            // The date is fixed when this method runs: FrmMain.pdDate minus 30 days. AddDays moves
            // by whole days and keeps the time of day, so a working date at 09:00 gives a value 30
            // days earlier at 09:00. The equality test then matches only rows stored with that
            // same time part.
            cmdSelectBackupPrice.Parameters.Add("@price_date", OdbcType.DateTime).Value = FrmMain.pdDate.AddDays(-30);
            cmdSelectBackupPrice.Parameters.Add("@customer_no", OdbcType.NVarChar, 13);
            // The payment-type query takes one parameter, @dept_no. No value is given here, so
            // callers must set it before each execution.
            cmdSelectPaymentType.CommandText = StringDecoder.Decode(847304);
            cmdSelectPaymentType.Parameters.Add("@dept_no", OdbcType.Int);
            // The supplier search and the supplier lookup below declare the same single
            // 15-character parameter. One supplier value can therefore be bound to either command
            // in the same way.
            cmdSelectSupplierSearch.CommandText = StringDecoder.Decode(866603);
            cmdSelectSupplierSearch.Parameters.Add(StringDecoder.Decode(42916), OdbcType.NVarChar, 15);
            cmdSelectSupplier.CommandText = StringDecoder.Decode(847243);
            cmdSelectSupplier.Parameters.Add(StringDecoder.Decode(42916), OdbcType.NVarChar, 15);
            // The department lookup is keyed only by @dept_no, which is left unset here for the
            // caller to fill.
            cmdSelectDepartment.CommandText = StringDecoder.Decode(847269);
            cmdSelectDepartment.Parameters.Add("@dept_no", OdbcType.Int);
            cmdSelectSalesman.CommandText = StringDecoder.Decode(866784);
            // The bit parameter is preset to true and keeps that value across executions unless a
            // caller overwrites it. @dept_no, added after it, binds to the second placeholder and
            // must be set by the caller.
            cmdSelectSalesman.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit).Value = true;
            cmdSelectSalesman.Parameters.Add("@dept_no", OdbcType.Int);
            // Hands both history insert commands to historyLogger, each under its own key. They
            // are passed as the same command objects this form holds, with the connection already
            // assigned above.
            historyLogger.SetInsertCommand(StringDecoder.Decode(42904), cmdInsertHistory);
            historyLogger.SetInsertCommand(StringDecoder.Decode(42899), cmdInsertHistoryD);
            // Dialect switch for the recent-supplier and recent-stock queries. Both branches share
            // the single DateTime parameter added after the if, so each dialect version of each
            // statement must take exactly one value through its placeholders.
            if (FrmMain.piDatabase == 1)
            {
                cmdSelectRecentSuppliers.CommandText = StringDecoder.Decode(902206);
                cmdSelectRecentStock.CommandText = StringDecoder.Decode(795698);
            }
            else
            {
                cmdSelectRecentSuppliers.CommandText = StringDecoder.Decode(902374);
                cmdSelectRecentStock.CommandText = StringDecoder.Decode(795800);
            }
            // The cutoff is FrmMain.pdDate minus 365 days, computed once here. When the year it
            // spans holds a leap day, the cutoff lands one calendar day later than the same day a
            // year earlier. For a fixed-size DateTime value, the size of 0 plays no part.
            cmdSelectRecentSuppliers.Parameters.Add(StringDecoder.Decode(98009), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            cmdSelectRecentStock.Parameters.Add(StringDecoder.Decode(98009), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            // Purchase-order history is read by a single 15-character key. The same key parameter
            // is declared on most of the purchase-order queries that follow.
            cmdSelectPurchaseOrderHistory.CommandText = StringDecoder.Decode(902976);
            cmdSelectPurchaseOrderHistory.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            // The same 15-character key is followed by a DateTime. Because binding is positional,
            // the key value has to go into the first parameter and the date into the second.
            cmdSelectPurchaseOrderByDate.CommandText = StringDecoder.Decode(96836);
            cmdSelectPurchaseOrderByDate.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdSelectPurchaseOrderByDate.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            // FrmMain.piDatabase again selects between two versions of the delivery-history
            // statement. Both versions take the one key parameter added after the if.
            if (FrmMain.piDatabase == 1)
            {
                cmdSelectDeliveryHistory.CommandText = StringDecoder.Decode(902942);
            }
            else
            {
                cmdSelectDeliveryHistory.CommandText = StringDecoder.Decode(901479);
            }
            // This parameter is added through dbHelper with DbType.String rather than
            // OdbcType.NVarChar. Its width of 15 and its name match the key used by the
            // neighbouring purchase-order queries.
            dbHelper.SetParameter(cmdSelectDeliveryHistory, StringDecoder.Decode(40268), DbType.String, 15);
            cmdSelectPurchaseRequest.CommandText = StringDecoder.Decode(901991);
            cmdSelectPurchaseRequest.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            // Detail lines are selected by the same 15-character key as the header queries.
            cmdSelectPurchaseOrderD.CommandText = StringDecoder.Decode(901797);
            cmdSelectPurchaseOrderD.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            // Stock lookup by a single 40-character value. That width recurs for the same
            // parameter in the serial, detail, location, balance and warehouse commands below.
            cmdSelectStock.CommandText = StringDecoder.Decode(738744);
            cmdSelectStock.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            // When department restriction is off (FrmMain.pbDepartmentNo false) or the user is a
            // supervisor, the query covers all departments. For example, pbDepartmentNo true and
            // pbIsSupervisor false take the else branch and add the department filter. In that
            // branch FrmMain.pszDepartmentNo is spliced into the SQL as literal text rather than
            // bound as a parameter.
            if (FrmMain.pbDepartmentNo == false || FrmMain.pbIsSupervisor == true)
            {
                // FrmMain.pszDistinctCustomer is prefixed directly to the table name tax_inv. Rows
                // come back with the highest SEQ first, so a reader that takes the first row gets
                // the latest one. Only the customer number is bound through the ? marker.
                cmdSelectRemarkNew.CommandText = "SELECT * FROM " + FrmMain.pszDistinctCustomer + "tax_inv WHERE IS_VOID = " + FrmMain.pszFalse + " AND VAT_TYPE <> " + FrmMain.pszFalse + " AND CUST_NO = ? ORDER BY SEQ DESC";
            }
            else
            {
                // Same statement as above, with DEPT_NO compared against the spliced department
                // text. The department value must already be in a form the database accepts after
                // "DEPT_NO =".
                cmdSelectRemarkNew.CommandText = "SELECT * FROM " + FrmMain.pszDistinctCustomer + "tax_inv WHERE IS_VOID = " + FrmMain.pszFalse + " AND VAT_TYPE <> " + FrmMain.pszFalse + " AND CUST_NO = ? AND DEPT_NO = " + FrmMain.pszDepartmentNo + " ORDER BY SEQ DESC";
            }
            // The statement is built from two StringDecoder.Decode fragments with FrmMain.pszFalse
            // spliced between them. It then takes a 30-character value followed by @dept_no, in
            // that order.
            cmdSelectDuplicateInvoice.CommandText = StringDecoder.Decode(825305) + FrmMain.pszFalse + StringDecoder.Decode(825312);
            cmdSelectDuplicateInvoice.Parameters.Add(StringDecoder.Decode(33428), OdbcType.NVarChar, 30);
            cmdSelectDuplicateInvoice.Parameters.Add("@dept_no", OdbcType.Int);
            // The header lookup is assembled the same way, from two fragments around
            // FrmMain.pszFalse, and takes one 15-character key.
            cmdSelectPurchaseOrder.CommandText = StringDecoder.Decode(825218) + FrmMain.pszFalse + StringDecoder.Decode(825045);
            cmdSelectPurchaseOrder.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            // The serial insert takes twelve positional parameters, ending with a DateTime. The
            // update below repeats the same twelve in the same order and adds @dept_no, so values
            // can be filled by the same indexes for both, with one more value for the update.
            cmdInsertSerial.CommandText = StringDecoder.Decode(825065);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(33032), OdbcType.Double);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(36002), OdbcType.DateTime, 0);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar, 25);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(33428), OdbcType.NVarChar, 30);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(36120), OdbcType.DateTime, 0);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(17979), OdbcType.DateTime, 0);
            cmdInsertSerial.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            cmdUpdateSerial.CommandText = StringDecoder.Decode(823595);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(33032), OdbcType.Double);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(36002), OdbcType.DateTime, 0);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar, 25);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(33428), OdbcType.NVarChar, 30);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(36120), OdbcType.DateTime, 0);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(17979), OdbcType.DateTime, 0);
            cmdUpdateSerial.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            // As the last parameter, @dept_no binds to the final placeholder in the update
            // statement.
            cmdUpdateSerial.Parameters.Add("@dept_no", OdbcType.Int);
            // The serial delete declares only @dept_no, so that value binds to the first
            // placeholder in its statement text.
            cmdDeleteSerial.CommandText = StringDecoder.Decode(823315);
            cmdDeleteSerial.Parameters.Add("@dept_no", OdbcType.Int);
            // Quotation picks are selected by the same 15-character key used for purchase orders.
            cmdSelectQuotationPick.CommandText = StringDecoder.Decode(871689);
            cmdSelectQuotationPick.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            // The detail insert has 39 positional parameters. The statement's ? markers and these
            // Add calls must line up one for one in this order; if they don't, values shift into
            // the wrong columns.
            cmdInsertPurchaseOrderD.CommandText = StringDecoder.Decode(903733);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(18336), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(33032), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(4525), OdbcType.NVarChar, 200);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(16512), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(16555), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(19815), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(53514), OdbcType.Bit);
            // Widths such as 2 here, and 1 and 200 elsewhere in this list, set the declared
            // parameter length passed to the driver. Values written here are expected to fit them.
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(53507), OdbcType.NVarChar, 2);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(98009), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            // Literal names such as @starndard_price are used as written. Under positional binding
            // a name has no effect on which placeholder receives the value; only the position in
            // the list does.
            cmdInsertPurchaseOrderD.Parameters.Add("@starndard_price", OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add("@sell_price", OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(18874), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(18322), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(93508), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(93552), OdbcType.NVarChar, 1);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(50447), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(17250), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(17172), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(18387), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(53722), OdbcType.Bit);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(18361), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(33108), OdbcType.NVarChar, 2);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(18393), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(17979), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(93545), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(93467), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(93462), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(93452), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(60844), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(17936), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(53712), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(33650), OdbcType.Double);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(16655), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrderD.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            // The detail update takes the same 39 parameters as the insert above, in the same
            // order, plus @dept_no at the end. One routine can fill both commands by index and set
            // the trailing @dept_no only for the update.
            cmdUpdatePurchaseOrderD.CommandText = StringDecoder.Decode(914644);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(18336), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(33032), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(4525), OdbcType.NVarChar, 200);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(16512), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(16555), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(19815), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(53514), OdbcType.Bit);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(53507), OdbcType.NVarChar, 2);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(98009), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdUpdatePurchaseOrderD.Parameters.Add("@starndard_price", OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add("@sell_price", OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(18874), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(18322), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(93508), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(93552), OdbcType.NVarChar, 1);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(50447), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(17250), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(17172), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(18387), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(53722), OdbcType.Bit);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(18361), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(33108), OdbcType.NVarChar, 2);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(18393), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(17979), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(93545), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(93467), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(93462), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(93452), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(60844), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(17936), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(53712), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(33650), OdbcType.Double);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(16655), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrderD.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            cmdUpdatePurchaseOrderD.Parameters.Add("@dept_no", OdbcType.Int);
            // The detail delete binds only @dept_no, which goes to its first placeholder.
            cmdDeletePurchaseOrderD.CommandText = StringDecoder.Decode(737458);
            cmdDeletePurchaseOrderD.Parameters.Add("@dept_no", OdbcType.Int);
            // The header insert takes 62 positional parameters. Its order differs from the header
            // update below. For example, the key named by StringDecoder.Decode(40268) comes after
            // the 5000-wide text here but before the DateTime named by StringDecoder.Decode(98009)
            // in the update, and some insert parameters do not appear in the update. Values
            // therefore cannot be copied between the two by index.
            cmdInsertPurchaseOrder.CommandText = StringDecoder.Decode(915111);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57337), OdbcType.Bit);
            cmdInsertPurchaseOrder.Parameters.Add("@customer_no", OdbcType.NVarChar, 13);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20400), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(16512), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(16555), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20099), OdbcType.Int);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(94122), OdbcType.Bit);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(17979), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20122), OdbcType.Int);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(16780), OdbcType.Bit);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57328), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20221), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(64495), OdbcType.Bit);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(97854), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(32867), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(18393), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(97968), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(98009), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(97826), OdbcType.Double);
            // At 5000, this is the widest parameter declared in this method, and the update
            // declares the same width.
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(98000), OdbcType.NVarChar, 5000);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(97846), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(18874), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(93508), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(94115), OdbcType.Bit);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(93552), OdbcType.NVarChar, 1);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(19586), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20449), OdbcType.NVarChar, 100);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20466), OdbcType.NVarChar, 100);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20431), OdbcType.NVarChar, 50);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20351), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20372), OdbcType.NVarChar, 100);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(16761), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(16723), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20225), OdbcType.NVarChar, 50);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(35895), OdbcType.NVarChar, 50);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20443), OdbcType.NVarChar, 50);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(97922), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57232), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(19620), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20277), OdbcType.NVarChar, 10);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(17250), OdbcType.Double);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(16814), OdbcType.Bit);
            // The parameter named by StringDecoder.Decode(49854) is declared 20 wide here. It is
            // 25 wide in the header update, serial and copy-detail commands and 20 again in the
            // reference check. The width depends on which command the value goes to.
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar, 20);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(20148), OdbcType.NVarChar, 30);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(99872), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(84861), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57223), OdbcType.DateTime);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57324), OdbcType.DateTime);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(32655), OdbcType.DateTime);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(33737), OdbcType.NVarChar, 50);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(33685), OdbcType.NVarChar, 50);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(33542), OdbcType.NVarChar, 50);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57267), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57256), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(57249), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(111578), OdbcType.Bit);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(56926), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(56918), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrder.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            // The header update takes 59 positional parameters followed by @dept_no. Its sequence
            // is its own and must match its own statement text, not the insert's.
            cmdUpdatePurchaseOrder.CommandText = StringDecoder.Decode(882432);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57337), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add("@customer_no", OdbcType.NVarChar, 13);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20400), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(16512), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(16555), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20099), OdbcType.Int);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(94122), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(32655), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20122), OdbcType.Int);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(16780), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57328), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20221), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(64495), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(97854), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(32867), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(18393), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(97968), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(98009), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57324), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(16761), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(16723), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(97826), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(98000), OdbcType.NVarChar, 5000);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(97846), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(18874), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(93508), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(94115), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(84861), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(93552), OdbcType.NVarChar, 1);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(19586), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20449), OdbcType.NVarChar, 100);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20466), OdbcType.NVarChar, 100);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20431), OdbcType.NVarChar, 50);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20351), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20372), OdbcType.NVarChar, 100);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20225), OdbcType.NVarChar, 50);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(35895), OdbcType.NVarChar, 50);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20443), OdbcType.NVarChar, 50);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(97922), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57232), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(19620), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20277), OdbcType.NVarChar, 10);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(17250), OdbcType.Double);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(16814), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar, 25);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(20148), OdbcType.NVarChar, 30);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(99872), OdbcType.NVarChar, 15);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57223), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(33737), OdbcType.NVarChar, 50);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(33685), OdbcType.NVarChar, 50);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(33542), OdbcType.NVarChar, 50);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57267), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57256), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(57249), OdbcType.DateTime, 0);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(111578), OdbcType.Bit);
            cmdUpdatePurchaseOrder.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            // @dept_no comes last, after the DateTime that also closes most of the other write
            // commands here.
            cmdUpdatePurchaseOrder.Parameters.Add("@dept_no", OdbcType.Int);
            // Stock lookup by the 40-character code, the same shape as the stock query above but
            // with its own statement text.
            cmdSelectStockByCode.CommandText = StringDecoder.Decode(54771);
            cmdSelectStockByCode.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            // The stock-cost parameters run: a 10-character value, seven doubles, a DateTime,
            // another double, a trailing DateTime and @dept_no. Callers fill them by these
            // positions.
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(50663), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(93784), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(50576), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(93781), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(4160), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(33151), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(33055), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(33037), OdbcType.DateTime, 0);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(50631), OdbcType.Double);
            cmdUpdateStockCost.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            cmdUpdateStockCost.Parameters.Add("@dept_no", OdbcType.Int);
            // The location lookup takes the 40-character stock value, then a 15-character value,
            // in that order.
            cmdSelectStockLocation.CommandText = StringDecoder.Decode(50570);
            cmdSelectStockLocation.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdSelectStockLocation.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            // The balance query uses the same two keys as the location lookup, followed by two
            // doubles. Those two doubles also appear, in the same order, within the stock-cost
            // parameters above.
            cmdSelectStockBalance.CommandText = StringDecoder.Decode(313877);
            cmdSelectStockBalance.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdSelectStockBalance.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdSelectStockBalance.Parameters.Add(StringDecoder.Decode(4160), OdbcType.Double);
            cmdSelectStockBalance.Parameters.Add(StringDecoder.Decode(33151), OdbcType.Double);
            // The balance update takes the two keys, four doubles and @dept_no. The first double
            // reuses a name from the balance query, but each command keeps its own parameter
            // object and its value must be set separately.
            cmdUpdateStockBalance.CommandText = StringDecoder.Decode(514131);
            cmdUpdateStockBalance.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdUpdateStockBalance.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdUpdateStockBalance.Parameters.Add(StringDecoder.Decode(33151), OdbcType.Double);
            cmdUpdateStockBalance.Parameters.Add(StringDecoder.Decode(51038), OdbcType.Double);
            cmdUpdateStockBalance.Parameters.Add(StringDecoder.Decode(51031), OdbcType.Double);
            cmdUpdateStockBalance.Parameters.Add(StringDecoder.Decode(51020), OdbcType.Double);
            cmdUpdateStockBalance.Parameters.Add("@dept_no", OdbcType.Int);
            // Six parameters for the on-order update: a 10-character value, a 15-character value,
            // two doubles, a DateTime and @dept_no.
            cmdUpdateStockOnOrder.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdUpdateStockOnOrder.Parameters.Add(StringDecoder.Decode(93775), OdbcType.NVarChar, 15);
            cmdUpdateStockOnOrder.Parameters.Add(StringDecoder.Decode(93760), OdbcType.Double);
            cmdUpdateStockOnOrder.Parameters.Add(StringDecoder.Decode(51048), OdbcType.Double);
            cmdUpdateStockOnOrder.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            cmdUpdateStockOnOrder.Parameters.Add("@dept_no", OdbcType.Int);
            // The copy-detail insert takes 38 parameters in an order different from the regular
            // detail insert. It adds some doubles and moves string widths around, so values for it
            // cannot be written by the regular insert's indexes.
            cmdInsertPurchaseOrderCopyD.CommandText = StringDecoder.Decode(913943);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(18336), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(33032), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(111094), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(4525), OdbcType.NVarChar, 200);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(16512), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(16555), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(19815), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(53514), OdbcType.Bit);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(98009), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdInsertPurchaseOrderCopyD.Parameters.Add("@starndard_price", OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add("@sell_price", OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(57592), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(93552), OdbcType.NVarChar, 1);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(17250), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(17172), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar, 25);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(18387), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(53722), OdbcType.Bit);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(18361), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(18393), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(33108), OdbcType.NVarChar, 2);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(17979), OdbcType.DateTime, 0);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(50447), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(99872), OdbcType.NVarChar, 15);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(93545), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(93467), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(93462), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(93452), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(60844), OdbcType.Double);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(53507), OdbcType.NVarChar, 2);
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(17936), OdbcType.NVarChar, 15);
            // Preset to true once here. Every row inserted with this command carries that value
            // unless a caller overwrites it before executing.
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(52473), OdbcType.Bit).Value = true;
            cmdInsertPurchaseOrderCopyD.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            // The reference check takes the 15-character key followed by a 20-character value.
            cmdSelectReferenceCheck.CommandText = StringDecoder.Decode(881314);
            cmdSelectReferenceCheck.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdSelectReferenceCheck.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar, 20);
            // The insert takes 20 positional parameters, and most of its NVarChar parameters are
            // added without a size. For those, the provider infers the length from each value
            // assigned rather than from a fixed width.
            cmdInsertCrRefundD.CommandText = StringDecoder.Decode(883786);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(53548), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(41169), OdbcType.DateTime, 0);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(4525), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(36619), OdbcType.Double);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(18336), OdbcType.Double);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(17172), OdbcType.Double);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(16723), OdbcType.Double);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(17250), OdbcType.Double);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(113444), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(113618), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(113609), OdbcType.Double);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(93467), OdbcType.Double);
            cmdInsertCrRefundD.Parameters.Add("@customer_no", OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(113606), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(113662), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(63739), OdbcType.Bit);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(16761), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar);
            cmdInsertCrRefundD.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar);
            // The update repeats the insert's 20 parameters in the same order and appends
            // @dept_no, so the two can be filled by one index-based routine.
            cmdUpdateCrRefundD.CommandText = StringDecoder.Decode(884584);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(53548), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(41169), OdbcType.DateTime, 0);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(40268), OdbcType.NVarChar, 15);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(4525), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(36619), OdbcType.Double);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(18336), OdbcType.Double);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(17172), OdbcType.Double);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(16723), OdbcType.Double);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(17250), OdbcType.Double);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(113444), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(113618), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(113609), OdbcType.Double);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(93467), OdbcType.Double);
            cmdUpdateCrRefundD.Parameters.Add("@customer_no", OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(113606), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(113662), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(63739), OdbcType.Bit);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(16761), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(49854), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar);
            cmdUpdateCrRefundD.Parameters.Add("@dept_no", OdbcType.Int);
            // The delete declares only @dept_no, binding to its first placeholder.
            cmdDeleteCrRefundD.CommandText = StringDecoder.Decode(884263);
            cmdDeleteCrRefundD.Parameters.Add("@dept_no", OdbcType.Int);
            // The active-hire query is built from two fragments around FrmMain.pszFalse and bound
            // to one 15-character value.
            cmdSelectActiveHire.CommandText = StringDecoder.Decode(65331) + FrmMain.pszFalse + StringDecoder.Decode(65452);
            cmdSelectActiveHire.Parameters.Add(StringDecoder.Decode(19073), OdbcType.NVarChar, 15);
            // The active-hire product insert takes nine parameters. The update below takes the
            // same nine in the same order plus a trailing @dept_no.
            cmdInsertActiveHireProduct.CommandText = StringDecoder.Decode(65117);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(36322), OdbcType.NVarChar, 15);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(36280), OdbcType.NVarChar, 15);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(19073), OdbcType.NVarChar, 15);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdInsertActiveHireProduct.Parameters.Add("@starndard_price", OdbcType.Double);
            cmdInsertActiveHireProduct.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            cmdUpdateActiveHireProduct.CommandText = StringDecoder.Decode(65272);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(36834), OdbcType.NVarChar, 10);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(36322), OdbcType.NVarChar, 15);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(36280), OdbcType.NVarChar, 15);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(19073), OdbcType.NVarChar, 15);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(36219), OdbcType.Bit);
            cmdUpdateActiveHireProduct.Parameters.Add("@starndard_price", OdbcType.Double);
            cmdUpdateActiveHireProduct.Parameters.Add(StringDecoder.Decode(36750), OdbcType.DateTime);
            cmdUpdateActiveHireProduct.Parameters.Add("@dept_no", OdbcType.Int);
            // The active-hire product delete binds only @dept_no.
            cmdDeleteActiveHireProduct.CommandText = StringDecoder.Decode(63755);
            cmdDeleteActiveHireProduct.Parameters.Add("@dept_no", OdbcType.Int);
            // The warehouse stock query and the quantity query below share the same four string
            // keys in the same order. The quantity query appends one double after them.
            cmdSelectWarehouseStock.CommandText = StringDecoder.Decode(63782);
            cmdSelectWarehouseStock.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdSelectWarehouseStock.Parameters.Add(StringDecoder.Decode(36322), OdbcType.NVarChar, 15);
            cmdSelectWarehouseStock.Parameters.Add(StringDecoder.Decode(36280), OdbcType.NVarChar, 15);
            cmdSelectWarehouseStock.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdSelectWarehouseStockQty.CommandText = StringDecoder.Decode(511196);
            cmdSelectWarehouseStockQty.Parameters.Add(StringDecoder.Decode(4542), OdbcType.NVarChar, 40);
            cmdSelectWarehouseStockQty.Parameters.Add(StringDecoder.Decode(36322), OdbcType.NVarChar, 15);
            cmdSelectWarehouseStockQty.Parameters.Add(StringDecoder.Decode(36280), OdbcType.NVarChar, 15);
            cmdSelectWarehouseStockQty.Parameters.Add(StringDecoder.Decode(18279), OdbcType.NVarChar, 15);
            cmdSelectWarehouseStockQty.Parameters.Add(StringDecoder.Decode(4160), OdbcType.Double);
            // The warehouse stock update declares only two doubles and @dept_no. Every placeholder
            // in its statement is filled from these three, in this order.
            cmdUpdateWarehouseStock.CommandText = StringDecoder.Decode(884472);
            cmdUpdateWarehouseStock.Parameters.Add(StringDecoder.Decode(33151), OdbcType.Double);
            cmdUpdateWarehouseStock.Parameters.Add(StringDecoder.Decode(51038), OdbcType.Double);
            cmdUpdateWarehouseStock.Parameters.Add("@dept_no", OdbcType.Int);
            // The lookup by sequence declares only @dept_no, so any other value it filters on must
            // be part of its statement text.
            cmdSelectPurchaseOrderBySeq.CommandText = StringDecoder.Decode(53135);
            cmdSelectPurchaseOrderBySeq.Parameters.Add("@dept_no", OdbcType.Int);
            // In both dialect branches, FrmMain.pszFalse is spliced before the same trailing
            // fragment; only the leading fragment differs. Both versions take the single DateTime
            // parameter added after the if.
            if (FrmMain.piDatabase == 1)
            {
                cmdSelectExchangeRate.CommandText = StringDecoder.Decode(52830) + FrmMain.pszFalse + StringDecoder.Decode(51393);
            }
            else
            {
                cmdSelectExchangeRate.CommandText = StringDecoder.Decode(51384) + FrmMain.pszFalse + StringDecoder.Decode(51393);
            }
            cmdSelectExchangeRate.Parameters.Add(StringDecoder.Decode(17979), OdbcType.DateTime, 0);
            // The print-form query depends on FrmMain.psLanguage. An exact, case-sensitive string
            // comparison with one value selects the first statement, and any other setting,
            // including null, falls to the second. Neither statement gets parameters here.
            if (FrmMain.psLanguage == StringDecoder.Decode(4583))
            {
                cmdSelectPrintForm.CommandText = StringDecoder.Decode(877615);
            }
            else
            {
                cmdSelectPrintForm.CommandText = StringDecoder.Decode(878200);
            }
            // The period query splices FrmMain.pszFalse between two fragments and then binds two
            // DateTime parameters, in order, to its placeholders.
            cmdSelectPurchaseOrderPeriod.CommandText = StringDecoder.Decode(916495) + FrmMain.pszFalse + StringDecoder.Decode(915874);
            cmdSelectPurchaseOrderPeriod.Parameters.Add(StringDecoder.Decode(17551), OdbcType.DateTime, 0);
            cmdSelectPurchaseOrderPeriod.Parameters.Add(StringDecoder.Decode(17541), OdbcType.DateTime, 0);
        }
    }
}
