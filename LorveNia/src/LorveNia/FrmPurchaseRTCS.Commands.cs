/*
 * Builds the form's ODBC commands in one pass: each listed command is bound to the shared
 * FrmMain.ConnectionStd, and most are then given SQL text and a declared parameter list. The SQL
 * covers purchase-invoice headers and detail lines, purchase-order matching and unmatching,
 * vendor, stock and journal-month lookups, and the invoice and purchase-order lists. Several texts
 * are chosen or assembled from FrmMain settings: piDatabase, pbPerpetual, pszFalse,
 * pszDepartmentNo, pbDepartmentNo, pbIsSupervisor and pdDate. These values are read once, when the
 * text is built, so those globals must be set before InitializeCommands runs. Only one parameter
 * value is assigned here, the vendor-details cutoff date; every other parameter is added without a
 * value and has to be filled in before its command executes.
 */
using System;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// Configures every command field in place and returns nothing. Parameters.Add appends to a
        /// collection on each call, so a second call on the same form would add every parameter
        /// again on top of the first set. The SQL is also fixed at this point, so later changes to
        /// the FrmMain settings are not seen by these commands until new text is assigned.
        /// </summary>
        private void InitializeCommands()
        {
            // All commands share this one connection object. Nothing in this method opens it, so
            // each command runs against whatever state FrmMain.ConnectionStd is in when it
            // executes. Any transaction handling also has to happen on that shared object.
            this.cmdInsertInvoiceDetail.Connection = FrmMain.ConnectionStd;
            this.cmdReplaceInvoiceDetail.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteInvoiceDetail.Connection = FrmMain.ConnectionStd;
            this.cmdVendorControlAccount.Connection = FrmMain.ConnectionStd;
            this.cmdStockAccountByDescription.Connection = FrmMain.ConnectionStd;
            this.cmdJournalMonth.Connection = FrmMain.ConnectionStd;
            this.cmdSelectInvoice.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateInvoiceDetail.Connection = FrmMain.ConnectionStd;
            this.cmdUpdateInvoice.Connection = FrmMain.ConnectionStd;
            this.cmdStockQuantity.Connection = FrmMain.ConnectionStd;
            this.cmdStockId.Connection = FrmMain.ConnectionStd;
            this.cmdMatchPurchaseOrderDetail.Connection = FrmMain.ConnectionStd;
            // cmdAuxiliary1 through cmdAuxiliary11 receive only their connection in this method.
            // No command text or parameters are set for them here.
            this.cmdAuxiliary1.Connection = FrmMain.ConnectionStd;
            this.cmdSelectPurchaseOrder.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceDetailAmounts.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceDetailByAccount.Connection = FrmMain.ConnectionStd;
            this.cmdInsertInvoiceDetailLine.Connection = FrmMain.ConnectionStd;
            this.cmdInsertInvoiceDetailOrderLine.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary2.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceDetails.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceDetailsWithVendor.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceDetailById.Connection = FrmMain.ConnectionStd;
            this.cmdTaskMilestoneRetention.Connection = FrmMain.ConnectionStd;
            this.cmdExpenseItemNumber.Connection = FrmMain.ConnectionStd;
            this.cmdJournalSave.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceDetailTaxStatus.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary3.Connection = FrmMain.ConnectionStd;
            this.cmdJournalDetailSave.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary4.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary5.Connection = FrmMain.ConnectionStd;
            this.cmdVendorControlObject.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceMatchUpdate.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceMatchReset.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary6.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary7.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary8.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary9.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary10.Connection = FrmMain.ConnectionStd;
            this.cmdAuxiliary11.Connection = FrmMain.ConnectionStd;
            this.cmdVendorDetails.Connection = FrmMain.ConnectionStd;
            this.cmdOpenPurchaseOrderDetails.Connection = FrmMain.ConnectionStd;
            this.cmdPurchaseOrderStatus.Connection = FrmMain.ConnectionStd;
            this.cmdUnmatchPurchaseOrderDetail.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceList.Connection = FrmMain.ConnectionStd;
            this.cmdPurchaseOrderList.Connection = FrmMain.ConnectionStd;
            this.cmdVendorPurchaseOrders.Connection = FrmMain.ConnectionStd;
            this.cmdVendorLastTransaction.Connection = FrmMain.ConnectionStd;
            this.cmdPurchaseOrderByNo.Connection = FrmMain.ConnectionStd;
            // Reverses a match by subtracting the invoiced quantity from the matched quantity.
            // Example: if 4 units are matched and 3 are unmatched, IFNULL(4 - 3, 0) leaves 1. If
            // the matched quantity is NULL, NULL minus 3 is NULL, and IFNULL turns that into 0.
            // Only the quantity column changes; the matched amounts that
            // cmdMatchPurchaseOrderDetail adds are not reduced by this statement.
            this.cmdUnmatchPurchaseOrderDetail.CommandText = "UPDATE purchaseorderdetails SET purchaseorderdetails.PurchaseOrderDetailQuantityMatched = IFNULL(PurchaseOrderDetailQuantityMatched -  (@dblInvoiceDetailQuantity),0) WHERE purchaseorderdetails.PurchaseOrderDetailId = @lngPurchaseOrderDetailId";
            // The WHERE clause matches PurchaseOrderDetailId exactly, so one detail row is
            // affected per execution.
            this.cmdUnmatchPurchaseOrderDetail.Parameters.Add("@lngPurchaseOrderDetailId", OdbcType.Int);
            // Sets status 0 on every purchaseorder row whose number equals @strPurchaseOrderNo.
            // Purchase-order numbers are compared here as text of up to 15 characters.
            this.cmdPurchaseOrderStatus.CommandText = "UPDATE purchaseorder SET PurchaseOrderStatus = 0 WHERE purchaseorder.PurchaseOrderNo = @strPurchaseOrderNo";
            this.cmdPurchaseOrderStatus.Parameters.Add("@strPurchaseOrderNo", OdbcType.NVarChar, 15);
            // Lists the detail ids of one purchase order that still have quantity left to match. A
            // NULL matched quantity counts as 0. Example: quantity 10 with matched NULL is
            // returned (10 > 0); quantity 10 with matched 10 is not. Zero-quantity lines are
            // excluded by the second condition.
            this.cmdOpenPurchaseOrderDetails.CommandText = "SELECT purchaseorderdetails.PurchaseOrderDetailId FROM purchaseorderdetails where purchaseorderdetails.PurchaseOrderDetailQuantity >  IFNULL(PurchaseOrderDetailQuantityMatched,0) AND purchaseorderdetails.PurchaseOrderDetailQuantity > 0 AND purchaseorderdetails.PurchaseOrderId = @lngPurchaseOrderId";
            this.cmdOpenPurchaseOrderDetails.Parameters.Add("@lngPurchaseOrderId", OdbcType.Int);
            // Hands the two journal commands to journalSaver, each paired with a stored-procedure
            // name. The journal header command is registered before the detail command.
            this.journalSaver.SetInsertCommand("spJournalSaveData", this.cmdJournalSave);
            this.journalSaver.SetInsertCommand("spJournalDetailSaveData", this.cmdJournalDetailSave);
            if (FrmMain.piDatabase == 1)
            {
                // Returns the vendor's control account, number, currency, branch code and
                // withholding-tax setting, plus the exchange rate for the vendor's currency. The
                // subquery picks the latest rate date on or before @dtmDate, and only that rate
                // row is joined. Because the join is a LEFT JOIN, a vendor with no qualifying rate
                // still returns one row, with NULL rate columns. LIMIT 1 keeps at most one row
                // when vendor names repeat.
                this.cmdVendorDetails.CommandText = "SELECT vendorlist.VendorControlAc, vendorlist.VendorNo, vendorlist.VendorCurrency, vendorlist.VendorBranchCode, ForeingCurrency.ForeignCurrencyExchangeRate, vendorlist.VendorWithholdingTax, ForeignCurrency.ForeignCurrencyExchangeRateDate FROM vendorlist LEFT JOIN ForeignCurrency ON vendorlist.VendorCurrency = ForeignCurrency.ForeignCurrencyName AND ForeignCurrency.ForeignCurrencyExchangeRateDate = (SELECT MAX(F2.ForeignCurrencyExchangeRateDate) FROM ForeignCurrency F2 WHERE F2.ForeignCurrencyName = vendorlist.VendorCurrency AND F2.ForeignCurrencyExchangeRateDate <= @dtmDate) WHERE vendorlist.VendorName = @strVendorName LIMIT 1";
            }
            else
            {
                this.cmdVendorDetails.CommandText = "SELECT vendorlist.VendorControlAc, vendorlist.VendorNo, vendorlist.VendorCurrency, vendorlist.VendorBranchCode, ForeingCurrency.ForeignCurrencyExchangeRate, vendorlist.VendorWithholdingTax, ForeignCurrency.ForeignCurrencyExchangeRateDate FROM vendorlist LEFT JOIN ForeignCurrency ON vendorlist.VendorCurrency = ForeignCurrency.ForeignCurrencyName AND ForeignCurrency.ForeignCurrencyExchangeRateDate = (SELECT MAX(F2.ForeignCurrencyExchangeRateDate) FROM ForeignCurrency F2 WHERE F2.ForeignCurrencyName = vendorlist.VendorCurrency AND F2.ForeignCurrencyExchangeRateDate <= @dtmDate) WHERE vendorlist.VendorName = @strVendorName LIMIT 1";
            }
            // The cutoff is computed once, as FrmMain.pdDate minus 365 days. Rates dated after
            // that cutoff are ignored. Example: if the only rates for a currency fall within the
            // last 365 days before pdDate, the rate columns come back NULL. Across a leap day the
            // cutoff lands one calendar day off from the same date a year earlier.
            this.cmdVendorDetails.Parameters.Add("@dtmDate", OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
            // Maps a vendor name to its control-object id. The name parameter is declared with 15
            // characters, the same size used in the control-account lookup.
            this.cmdVendorControlObject.CommandText = "select VendorNameControlObjectId from vendorlist where VendorName = @strVendorName";
            this.cmdVendorControlObject.Parameters.Add("@strVendorName", OdbcType.NVarChar, 15);
            this.cmdVendorControlObject.Parameters.Add("@dtmDate", OdbcType.DateTime);
            // The INNER JOIN means a vendor whose VendorControlAc has no SYSACCOUNT1 row returns
            // no result, rather than a row with a NULL number. The result is the account number
            // (SYSACCOUNT1NO), not the id stored on the vendor.
            this.cmdVendorControlAccount.CommandText = "SELECT SYSACCOUNT1.SYSACCOUNT1NO FROM vendorlist INNER JOIN SYSACCOUNT1 ON vendorlist.VendorControlAc = SYSACCOUNT1.SYSACCOUNT1ID WHERE vendorlist.VendorName = @strVendorName";
            this.cmdVendorControlAccount.Parameters.Add("@strVendorName", OdbcType.NVarChar, 15);
            // Under pbPerpetual, stock descriptions may resolve to inventory accounts as well as
            // other accounts. Otherwise only the other-accounts table is searched.
            if (FrmMain.pbPerpetual)
            {
                // Looks up an account by description in both tables and tags each row 'Inventory'
                // or 'Other'. Sorting category descending puts 'Other' before 'Inventory', because
                // 'O' follows 'I'. LIMIT 0,1 then keeps the first row, so when a description
                // exists in both tables, the other-accounts row wins. The inventory row is
                // returned only when no other account has that description.
                this.cmdStockAccountByDescription.CommandText = "SELECT stockinventory.StockInventoryAc AS 'ac', stockinventory.StockInventoryNo AS 'acno', stockinventory.StockInventoryDescription AS 'acname', 'Inventory' AS 'category' FROM stockinventory WHERE stockinventory.StockInventoryDescription = @strStockInventoryDescription UNION SELECT stockotheraccounts.StockOtherAccountsAc AS 'ac', stockotheraccounts.StockOtherAccountsNo AS 'acno', stockotheraccounts.StockOtherAccountsDescription AS 'acname', 'Other' AS 'category' FROM stockotheraccounts WHERE stockotheraccounts.StockOtherAccountsDescription = @strStockInventoryDescription ORDER BY  category DESC LIMIT 0,1";
            }
            else
            {
                // In the non-perpetual case an inventory-only description returns no row. The
                // single-table ORDER BY and LIMIT keep the result shape the same as the perpetual
                // query.
                this.cmdStockAccountByDescription.CommandText = "SELECT stockotheraccounts.StockOtherAccountsAc AS 'ac', stockotheraccounts.StockOtherAccountsNo AS 'acno', stockotheraccounts.StockOtherAccountsDescription AS 'acname', 'Other' AS 'category' FROM stockotheraccounts WHERE stockotheraccounts.StockOtherAccountsDescription = @strStockInventoryDescription ORDER BY  category DESC LIMIT 0,1";
            }
            // One parameter name serves both halves of the perpetual UNION; a single value is
            // supplied for the description.
            this.cmdStockAccountByDescription.Parameters.Add("@strStockInventoryDescription", OdbcType.NVarChar, 40);
            // Returns the quantity on hand for an inventory number, or a fixed 0 when the number
            // belongs to an other account. The descending category order again prefers the 'Other'
            // row. Example: if a number exists in both tables with 25 on hand in inventory, the
            // result is 'Other' with quantity 0.
            this.cmdStockQuantity.CommandText = "SELECT stockinventory.StockInventoryNo AS 'ac', stockinventory.StockInventoryQuantityOnHand AS 'quantity', 'Inventory' AS 'category' FROM stockinventory WHERE  stockinventory.StockInventoryNo = @strStockInventoryNo UNION SELECT stockotheraccounts.StockOtherAccountsNo AS 'ac', 0 AS 'quantity', 'Other' AS 'category' FROM stockotheraccounts WHERE stockotheraccounts.StockOtherAccountsNo = @strStockInventoryNo ORDER BY category DESC LIMIT 0,1";
            this.cmdStockQuantity.Parameters.Add("@strStockInventoryNo", OdbcType.NVarChar, 15);
            // The journal-month SQL is assembled from five pieces so that FrmMain.pszFalse can be
            // inserted twice as literal text.
            OdbcCommand journalMonthCommand = this.cmdJournalMonth;
            string[] journalMonthParts = new string[5];
            // Selects the journal month and fiscal id from journal rows dated exactly @dtmDateMax
            // whose status equals the pszFalse text or is NULL.
            journalMonthParts[0] = "SELECT journal.JournalMonth, journal.JournalFiscalId FROM journal WHERE journal.Journaldate = @dtmDateMax AND (journal.JournalStatus = ";
            journalMonthParts[1] = FrmMain.pszFalse;
            // Then drops any row whose month appears in JournalEntryMonth for @strJournalType with
            // a status equal to the pszFalse text or NULL. A month listed there with any other
            // status does not exclude the row.
            journalMonthParts[2] = " OR journal.JournalStatus IS NULL) AND journal.JournalMonth NOT IN(SELECT JournalEntryMonth.JournalNoMonth FROM JournalEntryMonth WHERE JournalEntryMonth.JournalNoType = @strJournalType AND (JournalEntryMonth.JournalStatus = ";
            journalMonthParts[3] = FrmMain.pszFalse;
            // Of the remaining rows, the one with the highest JournalId is returned. If none
            // remain, the query returns no row.
            journalMonthParts[4] = " OR JournalEntryMonth.JournalStatus IS NULL)) ORDER BY journal.JournalId DESC  LIMIT 0,1";
            // string.Concat joins the pieces with no separator, so each piece carries its own
            // spaces and parentheses. Example: piece two begins with a space before OR, which
            // keeps it apart from the inserted pszFalse text.
            journalMonthCommand.CommandText = string.Concat(journalMonthParts);
            // Only the journal-type parameter is declared here, with up to 13 characters.
            this.cmdJournalMonth.Parameters.Add("@strJournalType", OdbcType.NVarChar, 13);
            // Resolves a stock description to a row id, searching inventory and other accounts
            // alike. With category ordered descending and LIMIT 0,1, a description present in both
            // tables yields the other-account id.
            this.cmdStockId.CommandText = "SELECT stockinventory.StockInventoryId AS 'id', 'Inventory' AS 'category' FROM stockinventory WHERE stockinventory.StockInventoryDescription = @strStockInventoryDescription UNION SELECT stockotheraccounts.StockOtherAccountsId AS 'id', 'Other' AS 'category' FROM stockotheraccounts WHERE stockotheraccounts.StockOtherAccountsDescription = @strStockInventoryDescription ORDER BY category DESC LIMIT 0,1";
            // The purchase-order detail number parameter is declared alongside the description,
            // with up to 30 characters.
            this.cmdStockId.Parameters.Add("@strPurchaseOrderDetailNo", OdbcType.NVarChar, 30);
            this.cmdStockId.Parameters.Add("@strStockInventoryDescription", OdbcType.NVarChar, 40);
            // Adds an invoice line's quantity, amount and base amount onto a purchase-order
            // detail's matched totals, treating NULL on either side as 0. Example: matched
            // quantity 4 plus invoice quantity 3 gives 7; matched NULL plus 3 gives 3. The same
            // statement also overwrites the completion flag and transaction date on that detail.
            this.cmdMatchPurchaseOrderDetail.CommandText = "UPDATE purchaseorderdetails SET purchaseorderdetails.PurchaseOrderDetailQuantityMatched = IFNULL(purchaseorderdetails.PurchaseOrderDetailQuantityMatched,0) +  IFNULL(@dblInvoiceDetailQuantity,0), purchaseorderdetails.PurchaseOrderDetailAmountMatched = IFNULL(PurchaseOrderDetailAmountMatched,0) +  IFNULL(@dblInvoiceDetailAmount,0), purchaseorderdetails.PurchaseOrderDetailBaseAmountMatched = IFNULL(PurchaseOrderDetailBaseAmountMatched,0) +  IFNULL(@dblInvoiceDetailBaseAmount,0), purchaseorderdetails.PurchaseOrderDetailComplete = @blnPurchaseOrderDetailComplete, purchaseorderdetails.PurchaseOrderDetailTransDate = @dtmPurchaseOrderDetailTransDate WHERE purchaseorderdetails.PurchaseOrderDetailId = @lngPurchaseOrderDetailId";
            this.cmdMatchPurchaseOrderDetail.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 10);
            this.cmdMatchPurchaseOrderDetail.Parameters.Add("@strPurchaseOrderDetailRef", OdbcType.NVarChar, 15);
            // The transaction date and completion flag declared here are written directly, not
            // accumulated.
            this.cmdMatchPurchaseOrderDetail.Parameters.Add("@dtmPurchaseOrderDetailTransDate", OdbcType.DateTime, 0);
            this.cmdMatchPurchaseOrderDetail.Parameters.Add("@blnPurchaseOrderDetailComplete", OdbcType.Bit);
            this.cmdMatchPurchaseOrderDetail.Parameters.Add("@blnInvoiceDetailVerified", OdbcType.Bit);
            this.cmdMatchPurchaseOrderDetail.Parameters.Add("@dtmDate", OdbcType.DateTime);
            this.cmdMatchPurchaseOrderDetail.Parameters.Add("@lngPurchaseOrderDetailId", OdbcType.Int);
            // Looks up a purchase order by number and returns its number and id. The id is the key
            // used by cmdOpenPurchaseOrderDetails.
            this.cmdSelectPurchaseOrder.CommandText = "SELECT purchaseorder.PurchaseOrderNo, purchaseorder.PurchaseOrderId FROM purchaseorder WHERE purchaseorder.PurchaseOrderNo = @strPurchaseOrderNo";
            this.cmdSelectPurchaseOrder.Parameters.Add("@strPurchaseOrderNo", OdbcType.NVarChar, 40);
            // Inserts a full invoice detail row: quantities and amounts in transaction and base
            // currency, account, tax settings, purchase-order matched figures, project figures,
            // budget, asset, business-party code and transfer-price amounts.
            this.cmdInsertInvoiceDetail.CommandText = "INSERT INTO invoicedetails (InvoiceDetailNo, InvoiceDetailQuantity, InvoiceDetailPrice, InvoiceDetailDescription, InvoiceDetailAmount,  InvoiceDetailBaseAmount, InvoiceDetailAc, InvoiceDetailAcNo, InvoiceDetailTaxApply,  InvoiceDetailTaxType, InvoiceDetailTaxAc, InvoiceDetailTaxDate, InvoiceDetailTaxStatus, InvoiceDetailVerified, InvoiceDetailPurchaseOrderQuantity,  InvoiceDetailPurchaseOrderAmount, InvoiceDetailPurchaseOrderBaseAmount, InvoiceDetailVendorNo, InvoiceDetailDate, InvoiceDetailTaxOnly,  InvoiceDetailTaxAmount, InvoiceDetailTaxBaseAmount, InvoiceDetailExpenseAmount, InvoiceDetailExpenseBaseAmount, InvoiceDetailProjectCurrentYearAmount, InvoiceDetailProjectCurrentYearBaseAmount, InvoiceDetailProjectCurrentYearTaxAmount, InvoiceDetailProjectCurrentYearTaxBaseAmount, InvoiceDetailProjectOverallAmount, InvoiceDetailProjectOverallBaseAmount, InvoiceDetailProjectPercentage,  InvoiceDetailProjectStatus, InvoiceDetailBudgetAmount, InvoiceDetailTaxRate, InvoiceDetailAssetNo, InvoiceDetailFirstBusinessPartyCode, InvoiceDetailCurrentYearTransferPriceAmount,InvoiceDetailCurrentYearTransferPriceBaseAmount, InvoicedetailIBRSNo ) VALUES (   @strInvoiceDetailNo, @dblInvoiceDetailQuantity, @dblInvoiceDetailPrice, @strInvoiceDetailDescription, @dblInvoiceDetailAmount, @dblInvoiceDetailBaseAmount, @lngInvoiceDetailAc, @strInvoiceDetailAcNo, @blnInvoiceDetailTaxApply, @strInvoiceDetailTaxType, @lngInvoiceDetailTaxAc, @dtmInvoiceDetailTaxDate, @strInvoiceDetailTaxStatus, @blnInvoiceDetailVerified, @PurchaseorderQuantity, @dblInvoiceDetailPurchaseOrderAmount, @dblInvoiceDetailPurchaseOrderBaseAmount, @strInvoiceDetailVendorNo, @dtmInvoiceDetailDate, @blnInvoiceDetailTaxOnly, @dblInvoiceDetailTaxAmount, @dblInvoiceDetailTaxBaseAmount, @dblInvoiceDetailExpenseAmount,@dblInvoiceDetailExpenseBaseAmount, @dblInvoiceDetailProjectCurrentYearAmount, @dblInvoiceDetailProjectCurrentYearBaseAmount,  @dblInvoiceDetailProjectCurrentYearTaxAmount, @dblInvoiceDetailProjectCurrentYearTaxBaseAmount, @dblInvoiceDetailProjectOverallAmount, @dblInvoiceDetailProjectOverallBaseAmount,  @dblInvoicedetailProjectPercentage, @strInvoiceDetailProjectStatus, @dblInvoiceDetailBudgetAmount, @dblInvoiceDetailTaxRate, @strInvoiceDetailAssetNo, @strInvoiceDetailFirstBusinessPartyCode, @dblInvoiceDetailCurrentYearTransferPriceAmount, @dblInvoiceDetailCurrentYearTransferPriceBaseAmount, @strInvoiceDetailIBRSNo)";
            // The parameter types follow a pattern: flags are Bit, amounts, rates and percentages
            // are Double, and account references are declared as NVarChar of 15 characters.
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 10);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailQuantity", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailPrice", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailDescription", OdbcType.NVarChar, 200);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailBaseAmount", OdbcType.Double);
            // The account and tax-account parameters are declared as NVarChar(15), so numeric ids
            // are passed as text.
            this.cmdInsertInvoiceDetail.Parameters.Add("@lngInvoiceDetailAc", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailAcNo", OdbcType.NVarChar, 40);
            this.cmdInsertInvoiceDetail.Parameters.Add("@blnInvoiceDetailTaxApply", OdbcType.Bit);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxType", OdbcType.NVarChar, 2);
            this.cmdInsertInvoiceDetail.Parameters.Add("@lngInvoiceDetailTaxAc", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dtmInvoiceDetailTaxDate", OdbcType.DateTime, 0);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxStatus", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetail.Parameters.Add("@blnInvoiceDetailVerified", OdbcType.Bit);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderQuantity", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderBaseAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailExpenseAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoicedetailProjectPercentage", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailProjectStatus", OdbcType.NVarChar, 1);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailBudgetAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxBaseAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailAssetNo", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetail.Parameters.Add("@blnInvoiceDetailTaxOnly", OdbcType.Bit);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxRate", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxCategory", OdbcType.NVarChar, 2);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailVendorNo", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailFirstBusinessPartyCode", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetail.Parameters.Add("@strInvoiceDetailIBRSNo", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dblInvoiceDetailCurrentYearTransferPriceAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetail.Parameters.Add("@dtmDate", OdbcType.DateTime);
            // Uses the same column and value lists as cmdInsertInvoiceDetail, followed by a
            // condition on @lngInvoiceDetailId.
            this.cmdReplaceInvoiceDetail.CommandText = "INSERT INTO invoicedetails (InvoiceDetailNo, InvoiceDetailQuantity, InvoiceDetailPrice, InvoiceDetailDescription, InvoiceDetailAmount,  InvoiceDetailBaseAmount, InvoiceDetailAc, InvoiceDetailAcNo, InvoiceDetailTaxApply,  InvoiceDetailTaxType, InvoiceDetailTaxAc, InvoiceDetailTaxDate, InvoiceDetailTaxStatus, InvoiceDetailVerified, InvoiceDetailPurchaseOrderQuantity,  InvoiceDetailPurchaseOrderAmount, InvoiceDetailPurchaseOrderBaseAmount, InvoiceDetailVendorNo, InvoiceDetailDate, InvoiceDetailTaxOnly,  InvoiceDetailTaxAmount, InvoiceDetailTaxBaseAmount, InvoiceDetailExpenseAmount, InvoiceDetailExpenseBaseAmount, InvoiceDetailProjectCurrentYearAmount, InvoiceDetailProjectCurrentYearBaseAmount, InvoiceDetailProjectCurrentYearTaxAmount, InvoiceDetailProjectCurrentYearTaxBaseAmount, InvoiceDetailProjectOverallAmount, InvoiceDetailProjectOverallBaseAmount, InvoiceDetailProjectPercentage,  InvoiceDetailProjectStatus, InvoiceDetailBudgetAmount, InvoiceDetailTaxRate, InvoiceDetailAssetNo, InvoiceDetailFirstBusinessPartyCode, InvoiceDetailCurrentYearTransferPriceAmount, InvoiceDetailCurrentYearTransferPriceBaseAmount, InvoicedetailIBRSNo) VALUES (  @strInvoiceDetailNo, @dblInvoiceDetailQuantity, @dblInvoiceDetailPrice, @strInvoiceDetailDescription, @dblInvoiceDetailAmount, @dblInvoiceDetailBaseAmount, @lngInvoiceDetailAc, @strInvoiceDetailAcNo, @blnInvoiceDetailTaxApply, @strInvoiceDetailTaxType, @lngInvoiceDetailTaxAc, @dtmInvoiceDetailTaxDate, @strInvoiceDetailTaxStatus, @blnInvoiceDetailVerified, @PurchaseorderQuantity, @dblInvoiceDetailPurchaseOrderAmount, @dblInvoiceDetailPurchaseOrderBaseAmount, @strInvoiceDetailVendorNo, @dtmInvoiceDetailDate, @blnInvoiceDetailTaxOnly, @dblInvoiceDetailTaxAmount, @dblInvoiceDetailTaxBaseAmount, @dblInvoiceDetailExpenseAmount,@dblInvoiceDetailExpenseBaseAmount, @dblInvoiceDetailProjectCurrentYearAmount, @dblInvoiceDetailProjectCurrentYearBaseAmount,  @dblInvoiceDetailProjectCurrentYearTaxAmount, @dblInvoiceDetailProjectCurrentYearTaxBaseAmount, @dblInvoiceDetailProjectOverallAmount, @dblInvoiceDetailProjectOverallBaseAmount,  @dblInvoicedetailProjectPercentage, @strInvoiceDetailProjectStatus, @dblInvoiceDetailBudgetAmount, @dblInvoiceDetailTaxRate, @strInvoiceDetailAssetNo, @strInvoiceDetailFirstBusinessPartyCode, @dblInvoiceDetailCurrentYearTransferPriceAmount, @dblInvoiceDetailCurrentYearTransferPriceBaseAmount, @strInvoiceDetailIBRSNo) WHERE InvoiceDetailId = @lngInvoiceDetailId;";
            // Its parameter list mirrors the insert command's list, with the detail id appended at
            // the end.
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 10);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailQuantity", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailPrice", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailDescription", OdbcType.NVarChar, 200);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailBaseAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@lngInvoiceDetailAc", OdbcType.NVarChar, 15);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailAcNo", OdbcType.NVarChar, 40);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@blnInvoiceDetailTaxApply", OdbcType.Bit);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxType", OdbcType.NVarChar, 2);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@lngInvoiceDetailTaxAc", OdbcType.NVarChar, 15);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dtmInvoiceDetailTaxDate", OdbcType.DateTime, 0);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxStatus", OdbcType.NVarChar, 15);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@blnInvoiceDetailVerified", OdbcType.Bit);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderQuantity", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderBaseAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailExpenseAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoicedetailProjectPercentage", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailProjectStatus", OdbcType.NVarChar, 1);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailBudgetAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxBaseAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailAssetNo", OdbcType.NVarChar, 15);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@blnInvoiceDetailTaxOnly", OdbcType.Bit);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxRate", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxCategory", OdbcType.NVarChar, 2);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailVendorNo", OdbcType.NVarChar, 15);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailFirstBusinessPartyCode", OdbcType.NVarChar, 15);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@strInvoiceDetailIBRSNo", OdbcType.NVarChar, 15);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dblInvoiceDetailCurrentYearTransferPriceAmount", OdbcType.Double);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@dtmDate", OdbcType.DateTime);
            this.cmdReplaceInvoiceDetail.Parameters.Add("@lngInvoiceDetailId", OdbcType.Int);
            // LIMIT 1 caps the statement at one row per execution.
            this.cmdDeleteInvoiceDetail.CommandText = "DELETE FROM purchasedetails WHERE invoicedetails.InvoiceDetailId = @lngInvoiceDetailId LIMIT 1";
            this.cmdDeleteInvoiceDetail.Parameters.Add("@lngInvoiceDetailId", OdbcType.Int);
            // Reads one invoice header by id, including its amounts in base and foreign currency,
            // its payment and status flags, its dates and its department.
            this.cmdSelectInvoice.CommandText = "SELECT invoice.InvoiceStatus, invoice.InvoiceFiscalYear, invoice.InvoiceNo, invoice.InvoiceDate, invoice.InvoiceTerm, invoice.InvoiceNetAmount, invoice.InvoiceTotalAmount, invoice.InvoiceVendorBranchCode, invoice.InvoiceTaxable, invoice.InvoiceTaxAmount, invoice.InvoicePaidFcy, invoice.InvoiceMaturityDate, invoice.InvoiceVoid, invoice.InvoiceNetAmountFcy, invoice.InvoiceTotalAmountFcy, invoice.InvoiceVendorName, invoice.InvoicePaidDateFcy, invoice.InvoiceStatusFcy, invoice.InvoicePaidDate, invoice.InvoiceTerm, invoice.InvoiceCurrency, invoice.InvoiceExchangeRate, invoice.InvoiceComplete, invoice.InvoiceCompleteDate, invoice.InvoiceRemark, invoice.InvoiceDepartment, invoice.InvoiceDocNo, invoice.InvoiceDepartment, invoice.InvoiceRevisionNo, invoice.InvoiceAcceptance, invoice.InvoiceGovernmentPropertyWOApproval, invoice.InvoiceTaxAmountOriginal, invoice.InvoiceNetAmountOriginal, invoice.InvoiceFirstBusinessParty, invoice.InvoiceGovernmentPropertyRepair, invoice.InvoiceTaxDate FROM invoice WHERE invoice.InvoiceId = @lngInvoiceId";
            // The long parameter list that follows repeats the one declared for cmdUpdateInvoice.
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceStatus", OdbcType.NVarChar, 10);
            this.cmdSelectInvoice.Parameters.Add("@blnInvoiceVoid", OdbcType.Bit);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceFiscalYear", OdbcType.NVarChar, 13);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceNo", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceNetAmount", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceTotalAmount", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@lngInvoiceTerm", OdbcType.Int);
            this.cmdSelectInvoice.Parameters.Add("@blnInvoiceTaxable", OdbcType.Bit);
            this.cmdSelectInvoice.Parameters.Add("@dtmInvoiceMaturityDate", OdbcType.DateTime, 0);
            this.cmdSelectInvoice.Parameters.Add("@lngInvoiceVendorBranchCode", OdbcType.Int);
            this.cmdSelectInvoice.Parameters.Add("@blnInvoicePaidFcy", OdbcType.Bit);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceTaxAmount", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceNetAmountFcy", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@lngInvoiceTaxable", OdbcType.Bit);
            this.cmdSelectInvoice.Parameters.Add("@blnInvoiceVoid", OdbcType.Bit);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceTotalAmountFcy", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceVendorName", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceVendorNo", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@dmaInvoicePaidDateFcy", OdbcType.DateTime, 0);
            this.cmdSelectInvoice.Parameters.Add("@dmaInvoicePaidDate", OdbcType.DateTime, 0);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoicePaidFcy", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceRemark", OdbcType.NVarChar, 5000);
            this.cmdSelectInvoice.Parameters.Add("@lngInvoiceVendorBranchCode", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceTotalAmount", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceStatus", OdbcType.NVarChar, 1);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceStatusFcy", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceCurrency", OdbcType.NVarChar, 100);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceExchangeRate", OdbcType.NVarChar, 100);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceComplete", OdbcType.NVarChar, 50);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceRevisionNo", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@lngInvoiceComplete", OdbcType.NVarChar, 100);
            this.cmdSelectInvoice.Parameters.Add("@lngInvoiceTaxName", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@intInvoiceTaxType", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceTermDays", OdbcType.NVarChar, 50);
            this.cmdSelectInvoice.Parameters.Add("@blnInvoiceAcceptance", OdbcType.NVarChar, 50);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceReference", OdbcType.NVarChar, 50);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceBringForwardTaxAmount", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceBringForwardAmount", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceFirstBusinessParty", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceTermType", OdbcType.NVarChar, 10);
            this.cmdSelectInvoice.Parameters.Add("@dblInvoiceTaxAmountOriginal", OdbcType.Double);
            this.cmdSelectInvoice.Parameters.Add("@intInvoiceTerm", OdbcType.Bit);
            this.cmdSelectInvoice.Parameters.Add("@intInvoiceRetentionRate", OdbcType.NVarChar, 25);
            this.cmdSelectInvoice.Parameters.Add("@intInvoiceRetentionAmount", OdbcType.NVarChar, 30);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceGovernmentPropertyWOApproval", OdbcType.NVarChar, 50);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceGovernmentPropertyRepair", OdbcType.NVarChar, 50);
            this.cmdSelectInvoice.Parameters.Add("@dmaInvoiceContractDate", OdbcType.NVarChar, 50);
            this.cmdSelectInvoice.Parameters.Add("@dmaInvoicePaymentDate", OdbcType.DateTime, 0);
            this.cmdSelectInvoice.Parameters.Add("@dmaInvoiceDate", OdbcType.DateTime, 0);
            this.cmdSelectInvoice.Parameters.Add("@dmaInvoiceTaxDate", OdbcType.DateTime, 0);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceDepartment", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@strInvoiceProjectNo", OdbcType.NVarChar, 15);
            this.cmdSelectInvoice.Parameters.Add("@dtmDate", OdbcType.DateTime);
            // Rewrites the header columns of one invoice, selected by InvoiceId, from the
            // parameters named in the SET list. Every listed column takes its parameter's value,
            // so NULL values overwrite stored data.
            this.cmdUpdateInvoice.CommandText = "UPDATE invoice SET InvoiceCurrency = @strInvoiceCurrency, InvoiceNo = @strInvoiceNo, InvoiceDate = @dmaInvoiceDate, InvoiceNetAmount = @dblInvoiceNetAmount, InvoiceTotalAmount = @dblInvoiceTotalAmount, InvoiceTerm = @intInvoiceTerm, InvoiceVoid = @blnInvoiceVoid, InvoiceMaturityDate = @dmaInvoiceMaturityDate, InvoiceVendorBranchCode = @lngInvoiceVendorBranchCode, InvoicePaidFcy = @blnInvoicePaidFcy, InvoiceNetAmountFcy = @dblInvoiceNetAmountFcy, InvoiceTaxAmount = @dblInvoiceTaxAmount, InvoiceTaxable = @intInvoiceTaxable, InvoiceTotalAmountFcy = @dblInvoiceTotalAmountFcy, InvoiceDocNo = @strInvoiceDocNo, InvoiceVendorName = @strInvoiceVendorName, InvoicePaidDateFcy = @dmaInvoicePaidDateFcy, InvoicePaidDate = @dmaInvoicePaidDate, InvoicePaidFcy = @dblInvoicePaidFcy, InvoiceRemark = @strInvoiceRemark, InvoiceVendorBranchCode = @lngInvoiceVendorBranchCode, InvoiceTotalAmount = @dblInvoiceTotalAmount, InvoiceRevisionNo = @strInvoiceRevisionNo, InvoiceStatus = @strInvoiceStatus, InvoiceStatusFcy = @strInvoiceStatusFcy, InvoiceCurrency = @strInvoiceCurrency, InvoiceExchangeRate = @dblInvoiceExchangeRate, InvoiceComplete = @strInvoiceComplete, InvoiceRevisionNo = @strInvoiceRevisionNo, InvoiceCompleteDate = @lngInvoiceComplete, InvoiceTaxName = @lngInvoiceTaxName, InvoiceTaxAmount = @dblInvoiceTaxAmount, InvoiceTaxType = @intInvoiceTaxType, InvoiceTermDays = @dblInvoiceTermDays, InvoiceAcceptance = @blnInvoiceAcceptance, InvoiceTermType = @strInvoiceTermType, InvoiceTerm = @intInvoiceTerm, InvoiceRetentionRate = @intInvoiceRetentionRate, InvoiceRetentionAmount = @intInvoiceRetentionAmount, InvoiceGovernmentPropertyWOApproval = @strInvoiceGovernmentPropertyWOApproval, InvoiceGovernmentPropertyRepair = @strInvoiceGovernmentPropertyRepair, InvoiceContractDate = @dmaInvoiceContractDate, InvoicePaymentDate = @dmaInvoicePaymentDate, InvoiceDocNo = @dblInvoiceDocNo, InvoiceTaxAmount = @dblInvoiceTaxAmount, InvoiceNetAmount = @dblInvoiceNetAmount, InvoiceTaxDate = @dmaInvoiceTaxDate, InvoiceBringForwardTaxAmount = @dblInvoiceBringForwardTaxAmount, InvoiceBringForwardAmount = @dblInvoiceBringForwardAmount, InvoiceFirstBusinessParty = @strInvoiceFirstBusinessParty, InvoiceDepartment = @strInvoiceDepartment,InvoiceDate = @dmaInvoiceDate, InvoiceTaxDate = @dmaInvoiceTaxDate, InvoiceMaturityDate = @dmaInvoiceMaturityDate WHERE invoice.InvoiceId = @lngInvoiceId";
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceStatus", OdbcType.NVarChar, 10);
            this.cmdUpdateInvoice.Parameters.Add("@blnInvoiceVoid", OdbcType.Bit);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceFiscalYear", OdbcType.NVarChar, 13);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceNo", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceNetAmount", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceTotalAmount", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@lngInvoiceTerm", OdbcType.Int);
            this.cmdUpdateInvoice.Parameters.Add("@blnInvoiceTaxable", OdbcType.Bit);
            this.cmdUpdateInvoice.Parameters.Add("@dtmInvoiceMaturityDate", OdbcType.DateTime, 0);
            this.cmdUpdateInvoice.Parameters.Add("@lngInvoiceVendorBranchCode", OdbcType.Int);
            this.cmdUpdateInvoice.Parameters.Add("@blnInvoicePaidFcy", OdbcType.Bit);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceTaxAmount", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceNetAmountFcy", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@lngInvoiceTaxable", OdbcType.Bit);
            this.cmdUpdateInvoice.Parameters.Add("@blnInvoiceVoid", OdbcType.Bit);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceTotalAmountFcy", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceDocNo", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceVendorName", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceVendorNo", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoice.Parameters.Add("@dmaInvoicePaidDateFcy", OdbcType.DateTime, 0);
            this.cmdUpdateInvoice.Parameters.Add("@dmaInvoicePaidDate", OdbcType.DateTime, 0);
            this.cmdUpdateInvoice.Parameters.Add("@lngInvoiceTaxName", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoice.Parameters.Add("@intInvoiceTaxType", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoicePaidFcy", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceRemark", OdbcType.NVarChar, 5000);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceTotalAmount", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoicePurchaseOrderBaseAmount", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceProjectPercentage", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@blnInvoiceProjectComplete", OdbcType.Bit);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceStatus", OdbcType.NVarChar, 1);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceStatusFcy", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceCurrency", OdbcType.NVarChar, 100);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceExchangeRate", OdbcType.NVarChar, 100);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceComplete", OdbcType.NVarChar, 50);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceRevisionNo", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@lngInvoiceComplete", OdbcType.NVarChar, 100);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceTermDays", OdbcType.NVarChar, 50);
            this.cmdUpdateInvoice.Parameters.Add("@blnInvoiceAcceptance", OdbcType.NVarChar, 50);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceReference", OdbcType.NVarChar, 50);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceBringForwardTaxAmount", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceBringForwardAmount", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceFirstBusinessParty", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceTermType", OdbcType.NVarChar, 10);
            this.cmdUpdateInvoice.Parameters.Add("@dblInvoiceTaxAmountOriginal", OdbcType.Double);
            this.cmdUpdateInvoice.Parameters.Add("@intInvoiceTerm", OdbcType.Bit);
            this.cmdUpdateInvoice.Parameters.Add("@intInvoiceRetentionRate", OdbcType.NVarChar, 25);
            this.cmdUpdateInvoice.Parameters.Add("@intInvoiceRetentionAmount", OdbcType.NVarChar, 30);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceGovernmentPropertyWOApproval", OdbcType.NVarChar, 50);
            this.cmdUpdateInvoice.Parameters.Add("@strInvoiceGovernmentPropertyRepair", OdbcType.NVarChar, 50);
            this.cmdUpdateInvoice.Parameters.Add("@dmaInvoiceContractDate", OdbcType.NVarChar, 50);
            this.cmdUpdateInvoice.Parameters.Add("@dmaInvoicePaymentDate", OdbcType.DateTime, 0);
            this.cmdUpdateInvoice.Parameters.Add("@dmaInvoiceDate", OdbcType.DateTime, 0);
            this.cmdUpdateInvoice.Parameters.Add("@dmaInvoiceTaxDate", OdbcType.DateTime, 0);
            this.cmdUpdateInvoice.Parameters.Add("@dtmDate", OdbcType.DateTime);
            this.cmdUpdateInvoice.Parameters.Add("@lngInvoiceId", OdbcType.Int);
            // Only parameters are declared for cmdInvoiceDetailAmounts in this method; its command
            // text is not set here.
            this.cmdInvoiceDetailAmounts.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 10);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dblInvoiceDetailPrice", OdbcType.Double);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dblInvoiceDetailAmount", OdbcType.Double);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dblInvoiceDetailBaseAmount", OdbcType.Double);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dblInvoiceDetailPrice", OdbcType.Double);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dblInvoiceDetailAmount", OdbcType.Double);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dblInvoiceDetailBaseAmount", OdbcType.Double);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dtmInvoiceDetailDate", OdbcType.DateTime);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@dblInvoiceDetailTaxRate", OdbcType.Double);
            this.cmdInvoiceDetailAmounts.Parameters.Add("@strInvoiceDetailAcNo", OdbcType.NVarChar, 40);
            // Finds a detail by invoice-detail number and account number, returning its
            // description, tax account, account number and account id. An invoice with several
            // lines on one account yields several rows.
            this.cmdInvoiceDetailByAccount.CommandText = "SELECT invoicedetails.InvoiceDetailDescription, invoicedetails.InvoiceDetailTaxAc, invoicedetails.InvoiceDetailAcNo, invoicedetails.InvoiceDetailAc FROM invoicedetails WHERE invoicedetails.InvoiceDetailNo = @strInvoiceDetailNo AND invoicedetails.InvoiceDetailAcNo = @strInvoiceDetailAcNo";
            this.cmdInvoiceDetailByAccount.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 40);
            this.cmdInvoiceDetailByAccount.Parameters.Add("@strInvoiceDetailAcNo", OdbcType.NVarChar, 15);
            // Inserts a minimal detail line with nine columns. Every other column in
            // invoicedetails takes the table's default for that column.
            this.cmdInsertInvoiceDetailLine.CommandText = "INSERT INTO invoicedetails ( InvoiceDetailNo, InvoiceDetailQuantity, InvoiceDetailAcNo, InvoiceDetailDescription, InvoiceDetailPrice, InvoiceDetailAmount, InvoiceDetailBaseAmount, InvoiceDetailTaxAmount, InvoiceDetailTaxBaseAmount ) VALUES ( @strInvoiceDetailNo, @dblInvoiceDetailQuantity, @strInvoiceDetailAcNo, @strInvoiceDetailDescription,@dblInvoiceDetailPrice, @dblInvoiceDetailAmount, @dblInvoiceDetailBaseAmount, @dblInvoiceDetailTaxAmount, @dblInvoiceDetailTaxBaseAmount )";
            // These four parameters are declared here; the other five names in the VALUES list are
            // not.
            this.cmdInsertInvoiceDetailLine.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 40);
            this.cmdInsertInvoiceDetailLine.Parameters.Add("@strInvoiceDetailAcNo", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetailLine.Parameters.Add("@dblInvoiceDetailPrice", OdbcType.Double);
            this.cmdInsertInvoiceDetailLine.Parameters.Add("@dblInvoiceDetailTaxAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetailOrderLine.CommandText = "INSERT INTO invoicedetails ( InvoiceDetailNo, InvoiceDetailQuantity, InvoiceDetailAcNo, InvoiceDetailDescription, InvoiceDetailAmount, InvoiceDetailBaseAmount, InvoiceDetailTaxAmount, InvoiceDetailTaxBaseAmount,caInvoiceDetailPurchaseOrderQuantity, InvoiceDetailPurchaseOrderAmount, InvoiceDetailPurchaseOrderBaseAmount ) VALUES ( @strInvoiceDetailNo, @dblInvoiceDetailQuantity, @strInvoiceDetailAcNo, @strInvoiceDetailDescription,@dblInvoiceDetailAmount, @dblInvoiceDetailBaseAmount, @dblInvoiceDetailTaxAmount, @dblInvoiceDetailTaxBaseAmount, @dblInvoiceDetailPurchaseOrderQuantity, @dblInvoiceDetailPurchaseOrderAmount, @dblInvoiceDetailPurchaseOrderBaseAmount) WHERE InvoiceDetailId = @lngInvoiceDetailId";
            this.cmdInsertInvoiceDetailOrderLine.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 40);
            this.cmdInsertInvoiceDetailOrderLine.Parameters.Add("@strInvoiceDetailAcNo", OdbcType.NVarChar, 15);
            this.cmdInsertInvoiceDetailOrderLine.Parameters.Add("@dblInvoiceDetailTaxAmount", OdbcType.Double);
            // These three parameters carry the purchase-order quantity, amount and base amount
            // matched to the line. The detail id is declared last.
            this.cmdInsertInvoiceDetailOrderLine.Parameters.Add("@dblInvoiceDetailPurchaseOrderQuantity", OdbcType.Double);
            this.cmdInsertInvoiceDetailOrderLine.Parameters.Add("@dblInvoiceDetailPurchaseOrderAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetailOrderLine.Parameters.Add("@dblInvoiceDetailPurchaseOrderBaseAmount", OdbcType.Double);
            this.cmdInsertInvoiceDetailOrderLine.Parameters.Add("@lngInvoiceDetailId", OdbcType.Int);
            // Only parameters are declared for cmdInvoiceDetailTaxStatus in this method; its
            // command text is not set here. The detail id comes last, after the tax status,
            // transfer-price amounts and tax date.
            this.cmdInvoiceDetailTaxStatus.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 10);
            this.cmdInvoiceDetailTaxStatus.Parameters.Add("@strInvoiceDetailTaxStatus", OdbcType.NVarChar, 15);
            this.cmdInvoiceDetailTaxStatus.Parameters.Add("@dblInvoiceDetailCurrentYearTransferPriceAmount", OdbcType.Double);
            this.cmdInvoiceDetailTaxStatus.Parameters.Add("@dblInvoiceDetailCurrentYearTransferPriceBaseAmount", OdbcType.Double);
            this.cmdInvoiceDetailTaxStatus.Parameters.Add("@dtmInvoiceDetailTaxDate", OdbcType.DateTime);
            this.cmdInvoiceDetailTaxStatus.Parameters.Add("@lngInvoiceDetailId", OdbcType.Int);
            // Lists one invoice's detail lines in id order, which is their insertion order. Lines
            // are kept only when their project status is NULL or equals the pszFalse text, so
            // project-flagged lines are left out.
            this.cmdInvoiceDetails.CommandText = "SELECT invoicedetails.InvoiceDetailId, invoicedetails.InvoiceDetailAc, invoicedetails.InvoiceDetailAcNo, invoicedetails.InvoiceDetailDescription, invoicedetails.InvoiceDetailQuantity, invoicedetails.InvoiceDetailPrice, invoicedetails.InvoiceDetailAmount, invoicedetails.InvoiceDetailBaseAmount, invoicedetails.InvoiceDetailTaxAc, invoicedetails.InvoiceDetailTaxAmount, invoicedetails.InvoiceDetailPurchaseOrderAmount, invoicedetails.InvoiceDetailPurchaseOrderBaseAmount, invoicedetails.InvoiceDetailPurchaseOrderQuantity, invoicedetails.InvoiceDetailProjectStatus, invoicedetails.InvoiceDetailBudgetAmount FROM invoicedetails WHERE invoicedetails.InvoiceDetailNo = @strInvoiceDetailNo AND (invoicedetails.InvoicedetailProjectStatus IS NULL OR invoicedetails.InvoicedetailProjectStatus = " + FrmMain.pszFalse + ") ORDER BY invoicedetails.InvoiceDetailId";
            this.cmdInvoiceDetails.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 40);
            // Returns the same lines as cmdInvoiceDetails, with the vendor number and tax base
            // amount added and the price left out. A vendor-number parameter is declared, but the
            // WHERE clause filters only on the detail number.
            this.cmdInvoiceDetailsWithVendor.CommandText = "SELECT invoicedetails.InvoiceDetailId, invoicedetails.InvoiceDetailAc, invoicedetails.InvoiceDetailAcNo, invoicedetails.InvoiceDetailDescription, invoicedetails.InvoiceDetailQuantity, invoicedetails.InvoiceDetailAmount, invoicedetails.InvoiceDetailBaseAmount, invoicedetails.InvoiceDetailTaxAc, invoicedetails.InvoiceDetailTaxAmount, invoicedetails.InvoiceDetailTaxBaseAmount, invoicedetails.InvoiceDetailPurchaseOrderAmount, invoicedetails.InvoiceDetailPurchaseOrderBaseAmount, invoicedetails.InvoiceDetailPurchaseOrderQuantity, invoicedetails.InvoiceDetailVendorNo, invoicedetails.InvoiceDetailProjectStatus, invoicedetails.InvoiceDetailBudgetAmount FROM invoicedetails WHERE invoicedetails.InvoiceDetailNo = @strInvoiceDetailNo AND (InvoicedetailProjectStatus IS NULL OR InvoicedetailProjectStatus = " + FrmMain.pszFalse + ") ORDER BY InvoiceDetailId";
            this.cmdInvoiceDetailsWithVendor.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 40);
            this.cmdInvoiceDetailsWithVendor.Parameters.Add("@strInvoiceDetailVendorNo", OdbcType.NVarChar, 15);
            // Narrows the same project-status filter to one detail id and adds the tax-only flag.
            // A row is returned only if the id belongs to the given detail number.
            this.cmdInvoiceDetailById.CommandText = "SELECT invoicedetails.InvoiceDetailId, invoicedetails.InvoiceDetailAc, invoicedetails.InvoiceDetailAcNo, invoicedetails.InvoiceDetailDescription, invoicedetails.InvoiceDetailQuantity, invoicedetails.InvoiceDetailAmount, invoicedetails.InvoiceDetailBaseAmount, invoicedetails.InvoiceDetailTaxAc, invoicedetails.InvoiceDetailTaxAmount, invoicedetails.InvoiceDetailTaxBaseAmount, invoicedetails.InvoiceDetailPurchaseOrderAmount, invoicedetails.InvoiceDetailPurchaseOrderBaseAmount, invoicedetails.InvoiceDetailPurchaseOrderQuantity, invoicedetails.InvoiceDetailVendorNo, invoicedetails.InvoiceDetailTaxOnly, invoicedetails.InvoiceDetailBudgetAmount FROM invoicedetails WHERE invoicedetails.InvoiceDetailNo = @strInvoiceDetailNo AND (InvoicedetailProjectStatus IS NULL OR InvoicedetailProjectStatus = " + FrmMain.pszFalse + ") AND invoicedetails.InvoiceDetailId = @lngInvoiceDetailId";
            this.cmdInvoiceDetailById.Parameters.Add("@lngInvoiceDetailId", OdbcType.Int);
            // Reads the auto-number code of one expense item by id.
            this.cmdExpenseItemNumber.CommandText = "SELECT expenseitem.ExpenseItemNoCodeAutoNumber FROM expenseitem WHERE expenseitem.ExpenseItemId = @lngExpenseItemId";
            this.cmdExpenseItemNumber.Parameters.Add("@lngExpenseItemId", OdbcType.Int);
            // Reads retention amounts in transaction and base currency for one task milestone.
            this.cmdTaskMilestoneRetention.CommandText = "SELECT taskmilestones.RetentionAmount, taskmilestones.RetentionBaseAmount FROM taskmilestones WHERE taskmilestones.TaskMilestonesId = @strTaskMilestoneId ";
            // The milestone id parameter is declared as Double.
            this.cmdTaskMilestoneRetention.Parameters.Add("@strTaskMilestoneId", OdbcType.Double);
            this.cmdTaskMilestoneRetention.Parameters.Add("@strTaskMilestoneId", OdbcType.Double);
            this.cmdTaskMilestoneRetention.Parameters.Add("@lngInvoiceId", OdbcType.Int);
            // Overwrites one detail row, identified by InvoiceDetailId, with the values of every
            // parameter named in the SET list, including tax, purchase-order, project, budget and
            // asset fields.
            this.cmdUpdateInvoiceDetail.CommandText = "UPDATE invoicedetails SET InvoicedetailNo = @strInvoicedetailNo, InvoiceDetailQuantity = @dblInvoiceDetailQuantity, InvoiceDetailPrice = @dblInvoiceDetailPrice, InvoiceDetailDescription = @strInvoiceDetailDescription, InvoiceDetailAmount = @dblInvoiceDetailAmount, InvoiceDetailBaseAmount = @dblInvoiceDetailBaseAmount, InvoiceDetailAc = @lngInvoiceDetailAc, InvoiceDetailAcNo = @strInvoiceDetailAcNo, InvoiceDetailTaxApply = @blnInvoiceDetailTaxApply, InvoiceDetailTaxType = @strInvoiceDetailTaxType, InvoiceDetailTaxAc = @lngInvoiceDetailTaxAc, InvoiceDetailTaxDate = @dtmInvoiceDetailTaxDate, InvoiceDetailVerified = @blnInvoiceDetailVerified, InvoiceDetailPurchaseOrderQuantity = @PurchaseorderQuantity,  InvoiceDetailPurchaseOrderAmount = @dblInvoiceDetailPurchaseOrderAmount, InvoiceDetailPurchaseOrderBaseAmount = @dblInvoiceDetailPurchaseOrderBaseAmount, InvoiceDetailVendorNo = @strInvoiceDetailVendorNo, InvoiceDetailDate = @dtmInvoiceDetailDate, InvoiceDetailTaxOnly = @blnInvoiceDetailTaxOnly,  InvoiceDetailTaxAmount = @dblInvoiceDetailTaxAmount,InvoiceDetailTaxBaseAmount = @dblInvoiceDetailTaxBaseAmount, InvoiceDetailExpenseAmount = @dblInvoiceDetailExpenseAmount, InvoiceDetailExpenseBaseAmount = @dblInvoiceDetailExpenseBaseAmount, InvoiceDetailProjectCurrentYearAmount = @dblInvoiceDetailProjectCurrentYearAmount, InvoiceDetailProjectCurrentYearBaseAmount = @dblInvoiceDetailProjectCurrentYearBaseAmount, InvoiceDetailProjectCurrentYearTaxAmount = @dblInvoiceDetailProjectCurrentYearTaxAmount, InvoiceDetailProjectCurrentYearTaxBaseAmount = @dblInvoiceDetailProjectCurrentYearTaxBaseAmount, InvoiceDetailProjectOverallAmount = @dblInvoiceDetailProjectOverallAmount, InvoiceDetailProjectOverallBaseAmount = @dblInvoiceDetailProjectOverallBaseAmount, InvoiceDetailProjectPercentage = @dblInvoicedetailProjectPercentage, InvoiceDetailProjectStatus = @strInvoiceDetailProjectStatus, InvoiceDetailBudgetAmount = @dblInvoiceDetailBudgetAmount, InvoiceDetailTaxRate = @dblInvoiceDetailTaxRate, InvoiceDetailFirstBusinessPartyCode = @strInvoiceDetailFirstBusinessPartyCode, InvoiceDetailAssetNo = @strInvoiceDetailAssetNo WHERE invoicedetails.InvoiceDetailId = @lngInvoiceDetailId";
            // The declared parameters cover most of the SET list, plus some names, such as the
            // IBRS and reference numbers, that the text does not use.
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailNo", OdbcType.NVarChar, 10);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailQuantity", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailPrice", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailDescription", OdbcType.NVarChar, 200);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailAmount", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailBaseAmount", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@lngInvoiceDetailAc", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailAcNo", OdbcType.NVarChar, 40);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@blnInvoiceDetailTaxApply", OdbcType.Bit);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@lngInvoiceDetailTaxAc", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dtmInvoiceDetailTaxDate", OdbcType.DateTime, 0);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxStatus", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@blnInvoiceDetailVerified", OdbcType.Bit);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderQuantity", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailPurchaseOrderAmount", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailExpenseBaseAmount", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailProjectStatus", OdbcType.NVarChar, 1);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxAmount", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxBaseAmount", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@intInvoiceRetentionRate", OdbcType.NVarChar, 25);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailAssetNo", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@blnInvoiceDetailTaxOnly", OdbcType.Bit);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailTaxRate", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxCategory", OdbcType.NVarChar, 2);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailVendorNo", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dblInvoiceDetailBudgetAmount", OdbcType.Double);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailTaxType", OdbcType.NVarChar, 2);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailFirstBusinessPartyCode", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailIBRSNo", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@strInvoiceDetailReferenceNo", OdbcType.NVarChar, 15);
            this.cmdUpdateInvoiceDetail.Parameters.Add("@dtmDate", OdbcType.DateTime);
            // The reset statement is built from seven pieces so that the pszFalse text fills three
            // flag columns.
            OdbcCommand resetCommand = this.cmdInvoiceMatchReset;
            string[] resetParts = new string[7];
            // Sets InvoicePurchaseMatched, InvoiceWithholdingTaxMatched and
            // InvoicePurchaseMatchedFcy to the pszFalse text. It then reloads
            // InvoicePurchaseToMatchFcy with the supplied foreign-currency net amount for one
            // invoice.
            resetParts[0] = "UPDATE invoice SET InvoicePurchaseMatched = ";
            resetParts[1] = FrmMain.pszFalse;
            resetParts[2] = ", InvoiceWithholdingTaxMatched = ";
            resetParts[3] = FrmMain.pszFalse;
            resetParts[4] = ", InvoicePurchaseMatchedFcy = ";
            resetParts[5] = FrmMain.pszFalse;
            resetParts[6] = " , InvoicePurchaseToMatchFcy = @dblInvoiceNetAmountFcy WHERE invoice.InvoiceId = @lngInvoiceId";
            resetCommand.CommandText = string.Concat(resetParts);
            // The date-range parameters are declared on this command even though its text compares
            // only the invoice id.
            this.cmdInvoiceMatchReset.Parameters.Add("@dtmSqlDateTimeMaximum", OdbcType.DateTime, 0);
            this.cmdInvoiceMatchReset.Parameters.Add("@dtmSqlDateTimeMinimum", OdbcType.DateTime, 0);
            // The update statement follows the same pattern as the reset.
            OdbcCommand updateCommand = this.cmdInvoiceMatchUpdate;
            string[] updateParts = new string[7];
            updateParts[0] = "UPDATE invoice SET InvoicePurchaseMatched = ";
            updateParts[1] = FrmMain.pszFalse;
            updateParts[2] = ", InvoiceWithholdingTaxMatched = ";
            updateParts[3] = FrmMain.pszFalse;
            // The third flag cleared is InvoiceWithholdingTaxMatchedFcy rather than
            // InvoicePurchaseMatchedFcy; this is the only difference between the two statements.
            updateParts[4] = ", InvoiceWithholdingTaxMatchedFcy = ";
            updateParts[5] = FrmMain.pszFalse;
            updateParts[6] = ", InvoicePurchaseToMatchFcy = @dblInvoiceNetAmountFcy WHERE invoice.InvoiceId = @lngInvoiceId";
            updateCommand.CommandText = string.Concat(updateParts);
            this.cmdInvoiceMatchUpdate.Parameters.Add("@dtmSqlDateTimeMaximum", OdbcType.DateTime, 0);
            this.cmdInvoiceMatchUpdate.Parameters.Add("@dtmSqlDateTimeMinimum", OdbcType.DateTime, 0);
            // Department restriction applies only when pbDepartmentNo is set and the user is not a
            // supervisor. Supervisors, and setups without department numbers, get the unrestricted
            // text.
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                // Lists invoices dated within the inclusive date range that still have a purchase
                // or withholding amount to match. The list is limited to the department in
                // pszDepartmentNo, whose text is embedded at this point. Rows are ordered newest
                // first, with the id breaking ties, and at most 500 are returned.
                this.cmdInvoiceList.CommandText = "SELECT invoice.InvoiceNo, invoice.InvoiceDate, invoice.InvoiceVendorName, invoice.InvoiceTotalAmount, invoice.InvoiceCurrency, invoice.InvoiceStatus, invoice.InvoiceId, invoice.InvoicePurchaseToMatch,  invoice.InvoiceWithholdingTaxToMatch, invoice.InvoicePurchaseToMatchFcy, invoice.InvoiceWithholdingTaxToMatchFcy, invoice.InvoiceNetAmount, invoice.InvoiceTotalAmount, invoice.InvoiceVoid, invoice.InvoiceFiscalYear FROM invoice WHERE invoice.InvoiceDate >= @dtmSqlDateTimeMinimum AND invoice.InvoiceDate <= @dtmSqlDateTimeMaximum AND (invoice.InvoicePurchaseToMatch > 0 OR invoice.InvoiceWithholdingTaxToMatch > 0) AND invoice.InvoiceDepartment = " + FrmMain.pszDepartmentNo + " ORDER BY invoice.InvoiceDate DESC, invoice.InvoiceId DESC LIMIT 500";
            }
            else
            {
                // Same list without the department filter. When more than 500 invoices qualify,
                // only the 500 newest are returned.
                this.cmdInvoiceList.CommandText = "SELECT invoice.InvoiceNo, invoice.InvoiceDate, invoice.InvoiceVendorName, invoice.InvoiceTotalAmount, invoice.InvoiceCurrency, invoice.InvoiceStatus, invoice.InvoiceId, invoice.InvoicePurchaseToMatch,  invoice.InvoiceWithholdingTaxToMatch, invoice.InvoicePurchaseToMatchFcy, invoice.InvoiceWithholdingTaxToMatchFcy, invoice.InvoiceNetAmount, invoice.InvoiceTotalAmount, invoice.InvoiceVoid, invoice.InvoiceFiscalYear FROM invoice WHERE invoice.InvoiceDate >= @dtmSqlDateTimeMinimum AND invoice.InvoiceDate <= @dtmSqlDateTimeMaximum AND (invoice.InvoicePurchaseToMatch > 0 OR invoice.InvoiceWithholdingTaxToMatch > 0) ORDER BY invoice.InvoiceDate DESC, invoice.InvoiceId DESC LIMIT 500";
            }
            // Both bounds are inclusive, so an invoice dated exactly on either bound is included.
            this.cmdInvoiceList.Parameters.Add("@dtmSqlDateTimeMaximum", OdbcType.DateTime, 0);
            this.cmdInvoiceList.Parameters.Add("@dtmSqlDateTimeMinimum", OdbcType.DateTime, 0);
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                // Lists purchase orders whose total exceeds the amount matched so far, treating
                // NULL matched as 0. Example: total 1000 with matched 400 is listed, and with
                // matched 1000 it is not. The department filter and the 500-row limit work as in
                // the invoice list.
                this.cmdPurchaseOrderList.CommandText = "SELECT purchaseorder.PurchaseOrderNo, purchaseorder.PurchaseOrderTotalAmount, purchaseorder.PurchaseOrderDepartment FROM purchaseorder WHERE PurchaseOrderTotalAmount >  IFNULL(PurchaseOrderAmountMatched,0) AND purchaseorder.PurchaseOrderDepartment = " + FrmMain.pszDepartmentNo + " ORDER BY purchaseorder.PurchaseOrderDate DESC, purchaseorder.PurchaseOrderId DESC LIMIT 500";
            }
            else
            {
                // Unrestricted version of the open purchase-order list, newest order date first.
                this.cmdPurchaseOrderList.CommandText = "SELECT purchaseorder.PurchaseOrderNo, purchaseorder.PurchaseOrderTotalAmount, purchaseorder.PurchaseOrderDepartment FROM purchaseorder WHERE PurchaseOrderTotalAmount >  IFNULL(PurchaseOrderAmountMatched,0) ORDER BY purchaseorder.PurchaseOrderDate DESC, purchaseorder.PurchaseOrderId DESC LIMIT 500";
            }
            // The number parameter is declared here, although neither version of the text filters
            // on a purchase-order number.
            this.cmdPurchaseOrderList.Parameters.Add("@strPurchaseOrderNo", OdbcType.NVarChar, 13);
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                // For department-restricted users the vendor's open orders are also limited to
                // their department.
                OdbcCommand vendorOrdersCommand = this.cmdVendorPurchaseOrders;
                string[] vendorOrdersParts = new string[5];
                vendorOrdersParts[0] = "SELECT purchaseorder.PurchaseOrderNo FROM purchaseorder WHERE purchaseorder.PurchaseOrderVoid = ";
                vendorOrdersParts[1] = FrmMain.pszFalse;
                // This piece ends with '=' and the department text follows immediately, giving for
                // example PurchaseOrderDepartment =<department> with no space.
                vendorOrdersParts[2] = " AND purchaseorder.PurchaseOrderVendorNo = @strVendorNo AND purchaseorder.PurchaseOrderDepartment =";
                vendorOrdersParts[3] = FrmMain.pszDepartmentNo;
                // An order is open while its total exceeds its matched amount; a NULL matched
                // amount counts as 0.
                vendorOrdersParts[4] = " AND PurchaseOrderTotalAmount >  IFNULL(PurchaseOrderAmountMatched,0)";
                vendorOrdersCommand.CommandText = string.Concat(vendorOrdersParts);
            }
            else
            {
                // Without the restriction, every non-void open order for the vendor number is
                // returned. No ordering or row limit is applied here.
                this.cmdVendorPurchaseOrders.CommandText = "SELECT purchaseorder.PurchaseOrderNo FROM purchaseorder WHERE purchaseorder.PurchaseOrderVoid = " + FrmMain.pszFalse + " AND purchaseorder.PurchaseOrderVendorNo = @strVendorNo AND PurchaseOrderTotalAmount >  IFNULL(PurchaseOrderAmountMatched,0)";
            }
            // Moves a vendor's last-transaction date forward only. Example: a stored date earlier
            // than the new date, or a NULL stored date, is replaced; a stored date later than or
            // equal to the new one is left unchanged.
            this.cmdVendorLastTransaction.CommandText = "UPDATE vendorlist SET VendorLastTransactionDate = @dtmxinTransactionDate  WHERE VendorName = @strInvoiceVendorName  AND ((VendorLastTransactionDate IS NULL) OR (VendorLastTransactionDate < @dtmxinTransactionDate))";
            this.cmdVendorLastTransaction.Parameters.Add("@intxinVendorBasisForRating", OdbcType.Double);
            this.cmdVendorLastTransaction.Parameters.Add("@deixinVendorBasisDate", OdbcType.DateTime, 0);
            // The transaction date appears twice in the SQL, once in SET and once in the
            // comparison, but is declared once here.
            this.cmdVendorLastTransaction.Parameters.Add("@dtmxinTransactionDate", OdbcType.DateTime);
            this.cmdVendorLastTransaction.Parameters.Add("@strVendorName", OdbcType.NVarChar, 25);
            this.cmdVendorLastTransaction.Parameters.Add("@strInvoiceVendorName", OdbcType.NVarChar, 15);
            if (FrmMain.piDatabase == 1)
            {
                // Returns at most one open, non-void purchase order with the given number. A NULL
                // matched amount counts as 0, so an order with nothing matched yet is returned.
                this.cmdPurchaseOrderByNo.CommandText = "SELECT purchaseorder.PurchaseOrderId, purchaseorder.PurchaseOrderNo, purchaseorder.PurchaseOrderDate, purchaseorder.PurchaseOrderVendorName, purchaseorder.PurchaseOrderCurrency, purchaseorder.PurchaseOrderExchangeRate,  purchaseorder.PurchaseOrderAmount, purchaseorder.PurchaseOrderTaxable, purchaseorder.PurchaseOrderTaxAmount, purchaseorder.PurchaseOrderTotalAmount,  purchaseorder.PurchaseOrderMatched,  purchaseorder.PurchaseOrderAmountMatched FROM purchaseorder WHERE PurchaseOrderTotalAmount >  IFNULL(PurchaseOrderAmountMatched,0) AND purchaseorder.PurchaseOrderVoid = " + FrmMain.pszFalse + " AND purchaseorder.PurchaseOrderNo = @strPurchaseOrderNo LIMIT 0,1";
            }
            else
            {
                // Here the matched amount is compared without IFNULL. A NULL matched amount makes
                // the comparison unknown, so such an order is not returned in this branch.
                this.cmdPurchaseOrderByNo.CommandText = "SELECT purchaseorder.PurchaseOrderId, purchaseorder.PurchaseOrderNo, purchaseorder.PurchaseOrderDate, purchaseorder.PurchaseOrderVendorName, purchaseorder.PurchaseOrderCurrency, purchaseorder.PurchaseOrderExchangeRate,  purchaseorder.PurchaseOrderAmount, purchaseorder.PurchaseOrderTaxable, purchaseorder.PurchaseOrderTaxAmount, purchaseorder.PurchaseOrderTotalAmount,  purchaseorder.PurchaseOrderMatched,  purchaseorder.PurchaseOrderAmountMatched FROM purchaseorder WHERE PurchaseOrderTotalAmount >  PurchaseOrderAmountMatched AND purchaseorder.PurchaseOrderVoid = " + FrmMain.pszFalse + " AND purchaseorder.PurchaseOrderNo = @strPurchaseOrderNo LIMIT 0,1";
            }
            // Only the date parameter is declared for this command here.
            this.cmdPurchaseOrderByNo.Parameters.Add("@dtmDate", OdbcType.DateTime, 0);
        }
    }
}
