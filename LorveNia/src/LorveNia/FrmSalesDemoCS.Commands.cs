/*
 * Sets up every ODBC command that FrmSalesDemoCS runs, in one method, InitializeCommands. The
 * method first points each command at FrmMain.ConnectionStd. It then gives most commands their SQL
 * text and an ordered list of typed parameters, whose values callers fill in before executing.
 * ODBC binds each "?" by position, so the order in which parameters are added is the contract
 * between this setup and those callers. Several texts are picked or built from FrmMain static
 * settings as they stand when the method runs: database kind, department and salesperson flags,
 * pszFalse, pdDate and psLanguage. Some commands get an empty or stand-alone text here, or no text
 * at all, so real SQL has to be assigned to them before they execute.
 */
using System;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmSalesDemoCS : LorveNia.MDIForm
    {
        /// <summary>
        /// Points every database command on this form at the shared ODBC connection and sets the
        /// SQL text and parameter list of each. ODBC binds "?" placeholders by position, not by
        /// name. For each command, the order of Parameters.Add calls must therefore match the order
        /// of "?" in its CommandText. Parameter names, including the empty ones, only serve as
        /// labels for code that looks a parameter up by name.
        /// </summary>
        private void InitializeCommands()
        {
			// Every command uses FrmMain.ConnectionStd, so opening, closing and any transaction on
			// that connection are controlled outside this form. A command enlisted in a
			// transaction has to run on that same connection.
			this.insertItemCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // auxiliaryCommand1 through auxiliaryCommand11 get only this connection in
            // InitializeCommands. No text and no parameters are set for any of them here, so
            // whatever they run must be set up before they execute.
            this.auxiliaryCommand1.Connection = LorveNia.FrmMain.ConnectionStd;
            // Setting Connection only stores a reference and opens nothing. Each command still
            // needs ConnectionStd to be open when it executes; otherwise OdbcCommand throws
            // InvalidOperationException.
            this.insertItemWithSeqCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.updateReferenceNoCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.selectProductCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // selectItemProductIdsCommand gets its text and a single sorecord_id parameter, 13
            // wide, further down. Its connection is set here with all the others, before any text
            // exists.
            this.selectItemProductIdsCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.selectFollowUpPlanCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.selectFollowUpPlanByDateCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // insertFollowUpCommand runs one INSERT ... SELECT, so the read of FollowUpPlan and
            // the write to followup happen in a single statement on this connection.
            this.insertFollowUpCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // The two FollowUpPlan delete commands use this connection too. The one below removes
            // rows by account book and date, and the next removes them by Ref_id.
            this.deleteFollowUpPlanByDateCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.deleteFollowUpPlanCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // insertRecordCommand and insertRecordWithSeqCommand differ in their column lists only
            // by the trailing Seq_Id column, and both write SORecord through this connection.
            this.insertRecordCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.insertRecordWithSeqCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // productCommand is given an empty CommandText below. The connection is set now, so a
            // caller only has to supply the text and the product_id value.
            this.productCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand2.Connection = LorveNia.FrmMain.ConnectionStd;
            this.itemProductCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.selectFollowUpCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // itemQuantityCommand and itemAmountCommand get a connection and parameters in this
            // method but no CommandText at all.
            this.itemQuantityCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.itemAmountCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.productLocationCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.productLocationCostCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.productLocationTotalsCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand3.Connection = LorveNia.FrmMain.ConnectionStd;
            // kitInsertCommand gets no Parameters.Add calls in this method. Its only other setup
            // is the SetInsertCommand call on kitAdapter further down.
            this.kitInsertCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.itemUnitCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // productFilterCommand and the two salesman commands below get a text made only of
            // FrmMain.pszFalse, so the connection is in place before a caller assigns a full
            // statement.
            this.productFilterCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.productSalesmanFilterCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.productSalesmanCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand4.Connection = LorveNia.FrmMain.ConnectionStd;
            // seqTotalsCommand and seqCommand get empty texts below. Only their parameter lists,
            // each ending in seq_id, are prepared here.
            this.seqTotalsCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.seqCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.selectPlannedFollowUpCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.selectProductItemsCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // insertItemDetailCommand has an empty text and a parameter list that differs from
            // both SOItem inserts; the list is near the end of the method.
            this.insertItemDetailCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.productAmountCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.productCostCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // productCostCommand and productCostByDateCommand take the same four parameters. They
            // differ only in where the DateValue slot sits.
            this.productCostByDateCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand6.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand7.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand5.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand8.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand9.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand10.Connection = LorveNia.FrmMain.ConnectionStd;
            // selectKitItemsCommand gets one of eight texts further down: four for piDatabase == 1
            // and four for any other database kind. This connection applies to whichever text is
            // chosen.
            this.selectKitItemsCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.auxiliaryCommand11.Connection = LorveNia.FrmMain.ConnectionStd;
            // renumberItemCommand is an UPDATE on SOItem keyed by moduleno; it runs on the same
            // connection as the inserts that create those rows.
            this.renumberItemCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.updatePurchaseFinalSavedFromCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.updateRecordSalesCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.updateRecordFinalSavedFromCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // selectLastItemIdCommand gets one of two texts, chosen by the database kind, just
            // before the language branch.
            this.selectLastItemIdCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // selectRecordListCommand gets its text in the language branch at the very end of the
            // method. No Parameters.Add call is made for it here, so the two date values its text
            // expects are bound by the caller.
            this.selectRecordListCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            this.updateProductIdCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // countItemsCommand returns a single RecordCount column, which suits ExecuteScalar.
            this.countItemsCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // selectCustomerCommand is the last command to get the connection. The text and
            // parameter setup below begins with it.
            this.selectCustomerCommand.Connection = LorveNia.FrmMain.ConnectionStd;
            // The WHERE clause has one placeholder, customer_id. The markfordelete parameter added
            // below it has no placeholder in this text.
            this.selectCustomerCommand.CommandText = "SELECT Customer_id, FinalSavedFrom, MarkForDelete FROM " +
                "Customer WHERE customer_id = ?";
            // This is the only parameter in the method declared VarChar rather than NVarChar. It
            // has no size, so the length follows the value the caller sets.
            this.selectCustomerCommand.Parameters.Add("customer_id", System.Data.Odbc.OdbcType.VarChar);
            // Pre-set to false here, so callers that only fill customer_id still send a defined
            // value for the second parameter.
            this.selectCustomerCommand.Parameters.Add("markfordelete", System.Data.Odbc.OdbcType.Bit).Value = false;
            // The target row is picked by the literal id in the WHERE clause, not by a parameter.
            // The single parameter supplies the new Product_id value only.
            this.updateProductIdCommand.CommandText = "UPDATE Product SET Product_id = ? WHERE product_id = '000000000000000'";
            // Declared NVarChar 15, the same width as the product_id parameters of
            // selectProductCommand and selectProductItemsCommand.
            this.updateProductIdCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Two placeholders: the new FinalSavedFrom value first, then the SORecord_id of the
            // row to change.
            this.updateRecordFinalSavedFromCommand.CommandText = "UPDATE SORecord SET FinalSavedFrom = ? WHERE SORecord_id = ?";
            // Declared Int. Both FinalSavedFrom updates in this method use Int, while the SOItem
            // insert lists declare their finalsavedfrom entry as Double.
            this.updateRecordFinalSavedFromCommand.Parameters.Add("finalsavedfrom", System.Data.Odbc.OdbcType.Int);
            // The kit adapter receives the INSERT text together with kitInsertCommand, which
            // already holds the shared connection from above. The seven placeholders map in order
            // to MasterProduct_id, KitProduct_id, ForeignName, MarkForDelete, Amt, LastUpdate and
            // CreateDate. Any parameters the adapter binds must follow that same order.
            this.kitAdapter.SetInsertCommand("INSERT INTO ProductKit (MasterProduct_id, KitProduct_id, ForeignName" + 
                ", MarkForDelete, Amt, LastUpdate, CreateDate) VALUES (?, ?, ?, ?, ?, ?, ?)", this.kitInsertCommand);
            // The SET placeholder comes first, for the new Sales_id, then the SORecord_id that
            // picks the row.
            this.updateRecordSalesCommand.CommandText = "UPDATE SORecord SET Sales_id = ? WHERE SORecord_id = ?";
            // NVarChar 15, the same width as the empid_saleman parameters in the insert and
            // salesman filter lists.
            this.updateRecordSalesCommand.Parameters.Add("sales_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Same two-placeholder shape as the SORecord update above, applied to the PORECord
            // table and keyed by POR_Id.
            this.updatePurchaseFinalSavedFromCommand.CommandText = "UPDATE PORECord SET FinalSavedFrom = ? WHERE POR_Id = ?";
            // The value put here binds to the FinalSavedFrom placeholder, the first "?" in this
            // text.
            this.updatePurchaseFinalSavedFromCommand.Parameters.Add("finalsavedfrom", System.Data.Odbc.OdbcType.Int);
            // The kit-item query is chosen once, at setup time. Two things decide it: the database
            // kind (piDatabase == 1 versus any other value) and the FrmMain flags pbDepartmentNo,
            // pbIsSONumberBySales and pbIsSOByLocation. The two database branches differ only in
            // how the boolean literal is written, False or FALSE.
            if ((FrmMain.piDatabase == 1))
            {
                // With pbDepartmentNo set, the query is narrowed to one salesperson, department or
                // location. The value is pasted into the SQL text as a quoted literal, not bound
                // as a parameter. A later change to FrmMain.psEmployee_id, pszDepartmentNo or
                // pszLocation is therefore not seen until this method runs again.
                if (FrmMain.pbDepartmentNo)
                {
                    // This flag is tested before pbIsSOByLocation. When both are set, the
                    // salesperson filter applies and the location flag has no effect.
                    if (FrmMain.pbIsSONumberBySales)
                    {
                        // Restricts rows to orders whose Sales_id equals FrmMain.psEmployee_id as
                        // it stands now. The only bound parameter is the DateValue lower limit.
                        this.selectKitItemsCommand.CommandText = "\r\nSELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, S" +
                            "OItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFro" +
                            "m, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id," +
                            " KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WH" +
                            "ERE ProductKit.MarkForDelete = False) as ProductKit INNER JOIN KitSOItem ON Pro" +
                            "ductKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON " +
                            "SORecord.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = False" +
                            ") and(SORecord.Sales_id = \'" + FrmMain.psEmployee_id + "\') and (KitSOItem.KitSO_Id = SOItem.SOItem_id) AND (DateValue >= ?) and " +
                            "(soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete = FALSE AND KitSOIte" +
                            "m.MarkForDelete = FALSE) and (SORecord.seq_id = 1)";
                    }
                    else if (!FrmMain.pbIsSOByLocation)
                    {
                        // Restricts rows to orders whose Department_id equals
                        // FrmMain.pszDepartmentNo, concatenated into the text at this point.
                        this.selectKitItemsCommand.CommandText = "\r\nSELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, S" +
                            "OItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFro" +
                            "m, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id," +
                            " KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WH" +
                            "ERE ProductKit.MarkForDelete = False) as ProductKit INNER JOIN KitSOItem ON Pro" +
                            "ductKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON " +
                            "SORecord.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = False" +
                            ") and(SORecord.Department_id = \'" + FrmMain.pszDepartmentNo + "\') and (KitSOItem.KitSO_Id = SOItem.SOItem_id) AND (DateValue >= ?) and " +
                            "(soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete = FALSE AND KitSOIte" +
                            "m.MarkForDelete = FALSE) and (SORecord.seq_id = 1)";
                    }
                    else
                    {
                        // Restricts rows to orders whose Location_id equals FrmMain.pszLocation,
                        // concatenated into the text at this point.
                        this.selectKitItemsCommand.CommandText = "\r\nSELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, S" +
                            "OItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFro" +
                            "m, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id," +
                            " KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WH" +
                            "ERE ProductKit.MarkForDelete = False) as ProductKit INNER JOIN KitSOItem ON Pro" +
                            "ductKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON " +
                            "SORecord.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = False" +
                            ") and(SORecord.Location_id = \'" + FrmMain.pszLocation + "\') and (KitSOItem.KitSO_Id = SOItem.SOItem_id) AND (DateValue >= ?) and " +
                            "(soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete = FALSE AND KitSOIte" +
                            "m.MarkForDelete = FALSE) and (SORecord.seq_id = 1)";
                    }
                }
                else
                {
                    // No owner filter in this branch: every live order line tied to a live kit
                    // item is returned.
                    this.selectKitItemsCommand.CommandText = "\r\nSELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, S" +
                        "OItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFro" +
                        "m, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id, " +
                        "KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WHER" +
                        "E ProductKit.MarkForDelete = False) as ProductKit INNER JOIN KitSOItem ON Produc" +
                        "tKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON SORe" +
                        "cord.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = False) and" +
                        " (DateValue >= ?) and (soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete" +
                        " = FALSE AND KitSOItem.MarkForDelete = FALSE) and (SORecord.seq_id = 1)";
                }
            }
            else if (FrmMain.pbDepartmentNo)
            {
                // As in the first database branch, the salesperson flag takes precedence. Location
                // filtering applies only when pbIsSONumberBySales is false and pbIsSOByLocation is
                // true.
                if (FrmMain.pbIsSONumberBySales)
                {
                    // Same salesperson filter as the first database branch, with the boolean
                    // literal written as FALSE.
                    this.selectKitItemsCommand.CommandText = "\r\nSELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, S" +
                        "OItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFro" +
                        "m, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id," +
                        " KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WH" +
                        "ERE ProductKit.MarkForDelete = FALSE) as ProductKit INNER JOIN KitSOItem ON Prod" +
                        "uctKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON SO" +
                        "Record.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = FALSE) a" +
                        "nd(SORecord.Sales_id = \'" + FrmMain.psEmployee_id + "\') and (KitSOItem.KitSO_Id = SOItem.SOItem_id) AND (DateValue >= ?) and (" +
                        "soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete = FALSE AND KitSOItem." +
                        "MarkForDelete = FALSE) and (SORecord.seq_id = 1)";
                }
                else if (!FrmMain.pbIsSOByLocation)
                {
                    // Department filter for the other database kind, reached when neither
                    // pbIsSONumberBySales nor pbIsSOByLocation is set. It matches the first
                    // branch's department text with FALSE written in capitals throughout.
                    this.selectKitItemsCommand.CommandText = "\r\nSELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, S" +
                        "OItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFro" +
                        "m, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id," +
                        " KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WH" +
                        "ERE ProductKit.MarkForDelete = FALSE) as ProductKit INNER JOIN KitSOItem ON Prod" +
                        "uctKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON SO" +
                        "Record.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = FALSE) a" +
                        "nd(SORecord.Department_id = \'" + FrmMain.pszDepartmentNo + "\') and (KitSOItem.KitSO_Id = SOItem.SOItem_id) AND (DateValue >= ?) and" +
                        " (soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete = FALSE AND KitSOItem" +
                        ".MarkForDelete = FALSE) and (SORecord.seq_id = 1)";
                }
                else
                {
                    // Same location filter as the first database branch, with the boolean literal
                    // written as FALSE.
                    this.selectKitItemsCommand.CommandText = "\r\nSELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, S" +
                        "OItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFro" +
                        "m, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id," +
                        " KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WH" +
                        "ERE ProductKit.MarkForDelete = FALSE) as ProductKit INNER JOIN KitSOItem ON Prod" +
                        "uctKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON SO" +
                        "Record.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = FALSE) a" +
                        "nd(SORecord.Location_id = \'" + FrmMain.pszLocation + "\') and (KitSOItem.KitSO_Id = SOItem.SOItem_id) AND (DateValue >= ?) and" +
                        " (soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete = FALSE AND KitSOItem" +
                        ".MarkForDelete = FALSE) and (SORecord.seq_id = 1)";
                }
            }
            else
            {
                // Unfiltered form of the kit-item query for the non-1 database. Across all
                // branches, the inner SELECT DISTINCT over ProductKit makes each KitSO_Id_Item
                // count once, so a kit listed several times does not multiply the rows. "qty *
                // price <> 0" drops lines whose quantity or price is zero. "seq_id = 1" keeps only
                // orders of that one sequence type.
                this.selectKitItemsCommand.CommandText = @"
SELECT DISTINCT KitSOItem.KitSO_Id, SOItem.QTY, SOItem.Price, KitSOItem.Number, SOItem.PriceRatio, SOItem.DiscountRatio, SOItem.Product_id, SOItem.FinalSavedFrom, SOItem.DateValue, SOItem.TaxRatio, SOItem.Location_id, SOItem.Department_id, KitSOItem.KitSO_Id_Item FROM (SELECT DISTINCT KitSO_Id_Item FROM ProductKit WHERE ProductKit.MarkForDelete = FALSE) as ProductKit INNER JOIN KitSOItem ON ProductKit.KitSO_Id_Item = KitSOItem.KitSO_Id_Item, SORecord INNER JOIN SOItem ON SORecord.SORecord_id = SOItem.SORecord_id WHERE (SORecord.MarkForDelete = FALSE) and (KitSOItem.KitSO_Id = SOItem.SOItem_id) AND (DateValue >= ?) and (soitem.qty * soitem.price <> 0) AND (SOItem.MarkForDelete = FALSE AND KitSOItem.MarkForDelete = FALSE) and (SORecord.seq_id = 1)
";
            }
            // The cutoff is computed once, here, as FrmMain.pdDate minus 365 days, and is then
            // reused on every later run. For example, if pdDate is day 400 of some count, rows
            // dated day 35 or later qualify. Because the offset is 365 days rather than one
            // calendar year, a span that includes 29 February reaches one day less far back than
            // the same date a year earlier.
            this.selectKitItemsCommand.Parameters.Add("datevalue", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365D);
            // Returns one Product_id per order line. There is no DISTINCT, so a product on two
            // lines of the same order comes back twice.
            this.selectItemProductIdsCommand.CommandText = "SELECT Product_id FROM SOItem WHERE SORecord_id = ?";
            // Length 13 here. Other commands declare SORecord_id with length 10, or as Double.
            this.selectItemProductIdsCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.NVarChar, 13);
            // The date test is strict (">"), so lines dated exactly on the passed value are
            // excluded.
            this.selectProductItemsCommand.CommandText = "SELECT * FROM SOItem WHERE Product_id = ? AND DateValue > ?";
            // Product_id is the first placeholder, so this Add has to stay first.
            this.selectProductItemsCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // The DateTime has no size, so it is inferred from the value. Rows whose DateValue is
            // null never pass the comparison, because a comparison with null is not true in SQL.
            this.selectProductItemsCommand.Parameters.Add("datevalue", System.Data.Odbc.OdbcType.DateTime);
            // SELECT * returns every Product column, so the reader's column set follows the table
            // definition rather than a fixed list. Any caller reading columns by ordinal depends
            // on that layout.
            this.selectProductCommand.CommandText = "SELECT * FROM Product WHERE Product_id = ?";
            // A single 15-wide key. The same declaration is reused by productCommand, whose text
            // is supplied later.
            this.selectProductCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Returns every plan row for one ref_id, whatever its AccountBookNo or date. The
            // by-date command below narrows the same table by three keys.
            this.selectFollowUpPlanCommand.CommandText = "SELECT FollowUpPlan.* FROM FollowUpPlan WHERE ref_id = ?";
            // ref_id is declared 40 wide, wider than the 15-wide product and location ids. Every
            // ref_id parameter in this method uses that same width of 40.
            this.selectFollowUpPlanCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Three placeholders bind in the order ref_id, AccountBookNo, DateValue. DateValue is
            // compared with "=", so the time part of the value must match the stored one for a row
            // to be found.
            this.selectFollowUpPlanByDateCommand.CommandText = "\r\nSELECT FollowUpPlan.* FROM FollowUpPlan WHERE ((ref_id = ?) and (AccountBookNo" +
                " = ?) and (DateValue = ?));";
            // ref_id binds to the first placeholder, so this Add must stay first.
            this.selectFollowUpPlanByDateCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // AccountBookNo is the second placeholder and is declared 15 wide.
            this.selectFollowUpPlanByDateCommand.Parameters.Add("accountbookno", System.Data.Odbc.OdbcType.NVarChar, 15);
            // DateValue is the last slot. For example, a value of noon on some day finds no row
            // stored at midnight of that same day.
            this.selectFollowUpPlanByDateCommand.Parameters.Add("datevalue", System.Data.Odbc.OdbcType.DateTime, 0);
            // The statement text has two placeholders: first the plan date compared to
            // plan.DateValue, then the account book number. The parameters are added under the
            // names ref_id and sorecord_id, but binding is positional, so whatever is put in the
            // first parameter is compared to the date. CreateDate and InputDate take the server's
            // NOW() at execution time, not a value passed from the client.
            this.insertFollowUpCommand.CommandText = @"
INSERT INTO followup  (SELECT FollowUpPlan.Ref_id, FollowUpPlan.FollowUpResult, FollowUpPlan.Remark, NOW() AS CreateDate, FollowUpPlan.LastUpdate, NOW() AS InputDate, FollowUpPlan.FollowUpType FROM FollowUpPlan WHERE (SELECT plan.DateValue FROM FollowUpPlan AS plan WHERE(((plan.DateValue = ?)) AND((plan.ref_id = FollowUpPlan.ref_id)) AND ((plan.AccountBookNo = FollowUpPlan.AccountBookNo)) AND FollowUpPlan.AccountBookNo = ?))); 
";
            // The INSERT has no target column list. The seven columns the SELECT produces (Ref_id,
            // FollowUpResult, Remark, CreateDate, LastUpdate, InputDate, FollowUpType) therefore
            // fill followup's columns in table order, and that order must match this list.
            this.insertFollowUpCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Declared 13 wide, the same width as the sorecord_id parameters of
            // selectItemProductIdsCommand and the two product cost commands.
            this.insertFollowUpCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.NVarChar, 13);
            // Placeholder order is AccountBookNo, then DateValue. The parameters are labelled
            // ref_id and product_id, so the first slot carries the account book number and the
            // second the date.
            this.deleteFollowUpPlanByDateCommand.CommandText = "DELETE FROM FollowUpPlan WHERE AccountBookNo = ? AND DateValue = ?";
            // Rows are removed for one account book on one exact date, across every ref_id,
            // because ref_id is not part of this WHERE clause.
            this.deleteFollowUpPlanByDateCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // The date match uses "=", so a value that carries a time of day removes only rows
            // stored with that same time.
            this.deleteFollowUpPlanByDateCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // The WHERE clause is built by concatenating FrmMain.pszFalse with fixed words around
            // the single Ref_id placeholder. The resulting text depends on the value pszFalse has
            // when this method runs.
            this.deleteFollowUpPlanCommand.CommandText = "DELETE FROM FollowUpPlan WHERE Ref_id = ?" + FrmMain.pszFalse + "Undone" + 
                FrmMain.pszFalse + "TEL";
            // The only parameter added for this command. It fills the Ref_id placeholder that
            // opens the WHERE clause.
            this.deleteFollowUpPlanCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Reads the followup table, which insertFollowUpCommand fills. The plan queries above
            // and below read FollowUpPlan instead.
            this.selectFollowUpCommand.CommandText = "SELECT * FROM followup WHERE ref_id = ?";
            // One 40-wide ref_id, the only placeholder in this text.
            this.selectFollowUpCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Same filter as selectFollowUpPlanCommand with * in place of FollowUpPlan.*. Both
            // return every plan column for one ref_id.
            this.selectPlannedFollowUpCommand.CommandText = "SELECT * FROM FollowUpPlan WHERE ref_id = ?";
            // A single ref_id slot, declared exactly like the one in selectFollowUpPlanCommand.
            this.selectPlannedFollowUpCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Column list and VALUES list are two separate, long strings. Adding or removing a
            // column means updating both strings and the Parameters.Add sequence below in the same
            // position.
            this.insertItemCommand.CommandText = "INSERT INTO SOItem   (SOItem_id, Price, Amt, Remark, Location_id, SORecord_Id,  P" +
                "roduct_id, FinalSavedFrom, DiscountRatio, MarkForDelete, SaveSource, OtherRatio, " +
                "Department_id, PersonInCharge, CreateDate, LastUpdate, SOItemFormat,  Project_id" +
                ", PriceRatio, TaxAmt, TaxRatio, ProductRemark, UnitOfMeasureName, UnitRatio, Prod" +
                "uctIdSource, DateValue, Discount) VALUES (?, ?, ?, ?, ?,      ?, ?, ?, ?, ?,  ?, ?," +
                " ?, ?, ?, ?, ?, ?, ?, ?, ?,      ?, ?, ?, ?, ?, ?)";
            // The parameters below bind to the VALUES placeholders strictly in this order. Their
            // labels do not always match the column they land in; position alone decides the
            // target.
            this.insertItemCommand.Parameters.Add("soitem_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            // Price is the second slot and lands in the second column, Price, one of the places
            // where label and column agree.
            this.insertItemCommand.Parameters.Add("Price", System.Data.Odbc.OdbcType.Double);
            // The third slot binds to the Amt column even though it is labelled qty. For example,
            // a value of 4 set on this parameter is written as Amt = 4.
            this.insertItemCommand.Parameters.Add("qty", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("Remark", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.insertItemCommand.Parameters.Add("DiscountAmt", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("UnitCost", System.Data.Odbc.OdbcType.Double);
            // product_id is declared 40 wide here and in the other SOItem insert lists, wider than
            // the 15 used by the product queries.
            this.insertItemCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Bit parameters take a .NET bool; OdbcType.Bit maps to System.Boolean.
            this.insertItemCommand.Parameters.Add("markfordelete", System.Data.Odbc.OdbcType.Bit);
            // Declared only 2 wide here, while insertRecordCommand declares its department_id 15
            // wide.
            this.insertItemCommand.Parameters.Add("department_Id", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.insertItemCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // LastUpdate and the other DateTime entries added with size 0 take their size from the
            // value.
            this.insertItemCommand.Parameters.Add("LastUpdate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertItemCommand.Parameters.Add("sosource", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemCommand.Parameters.Add("taxdetailcode", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.insertItemCommand.Parameters.Add("OPLink", System.Data.Odbc.OdbcType.Bit);
            // sorecord_id and finalsavedfrom are Doubles in this list, so the caller's values are
            // sent as floating-point numbers.
            this.insertItemCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("finalsavedfrom", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("taxamt", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("othercost", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("discountratio", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("mainunitcost", System.Data.Odbc.OdbcType.Double);
            // A single-character text slot; saveperunit has this same one-character declaration in
            // every list that contains it.
            this.insertItemCommand.Parameters.Add("saveperunit", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.insertItemCommand.Parameters.Add("parentqty", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("parentcost", System.Data.Odbc.OdbcType.Double);
            // unit2amt is text 25 wide, not a numeric type, so the caller sets a string here.
            this.insertItemCommand.Parameters.Add("unit2amt", System.Data.Odbc.OdbcType.NVarChar, 25);
            this.insertItemCommand.Parameters.Add("project_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // cancelitem is the second Bit entry in the list, after markfordelete.
            this.insertItemCommand.Parameters.Add("cancelitem", System.Data.Odbc.OdbcType.Bit);
            this.insertItemCommand.Parameters.Add("defaultcost", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("price2", System.Data.Odbc.OdbcType.Double);
            this.insertItemCommand.Parameters.Add("unitformat", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.insertItemCommand.Parameters.Add("uom_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemCommand.Parameters.Add("unit2_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemCommand.Parameters.Add("empid_saleman", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemCommand.Parameters.Add("batchno", System.Data.Odbc.OdbcType.NVarChar, 15);
            // createdate, like LastUpdate, is a parameter set by the caller here rather than a
            // server-side NOW() as in insertFollowUpCommand.
            this.insertItemCommand.Parameters.Add("createdate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertItemCommand.Parameters.Add("unit2masterratio", System.Data.Odbc.OdbcType.Double);
            // DateValue closes this list. In insertItemWithSeqCommand the same entry is followed
            // by seq_id.
            this.insertItemCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            // Same as insertItemCommand with one extra column, Seq_Id, at the end of the column
            // list. The matching seq_id parameter is therefore added last.
            this.insertItemWithSeqCommand.CommandText = ("INSERT INTO SOItem   (SOItem_id, Price, Amt, Remark, Location_id, SORecord_Id, " +
                " Product_id, FinalSavedFrom, DiscountRatio, MarkForDelete, SaveSource, OtherRati" +
                "o, Department_id, PersonInCharge, CreateDate, LastUpdate, SOItemFormat,  Project" +
                "_id, PriceRatio, TaxAmt, TaxRatio, ProductRemark, UnitOfMeasureName, UnitRatio, " +
                "ProductIdSource, DateValue, Discount, Seq_Id) VALUES (?, ?, ?, ?, ?,      ?, ?, ?," +
                " ?, ?,  ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,      ?, ?, ?, ?, ?, ?, ?, ?)");
            // From soitem_id through DateValue, this list repeats insertItemCommand's entries one
            // for one, with the same order, types and sizes. A change to one list has to be made
            // to the other at the same position.
            this.insertItemWithSeqCommand.Parameters.Add("soitem_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.insertItemWithSeqCommand.Parameters.Add("Price", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("qty", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("Remark", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.insertItemWithSeqCommand.Parameters.Add("DiscountAmt", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("UnitCost", System.Data.Odbc.OdbcType.Double);
            // Same 40-wide product_id as in insertItemCommand.
            this.insertItemWithSeqCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.insertItemWithSeqCommand.Parameters.Add("markfordelete", System.Data.Odbc.OdbcType.Bit);
            this.insertItemWithSeqCommand.Parameters.Add("department_Id", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.insertItemWithSeqCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemWithSeqCommand.Parameters.Add("LastUpdate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertItemWithSeqCommand.Parameters.Add("sosource", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemWithSeqCommand.Parameters.Add("taxdetailcode", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.insertItemWithSeqCommand.Parameters.Add("OPLink", System.Data.Odbc.OdbcType.Bit);
            // Double, as in insertItemCommand, for the same slot.
            this.insertItemWithSeqCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("finalsavedfrom", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("taxamt", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("othercost", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("discountratio", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("mainunitcost", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("saveperunit", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.insertItemWithSeqCommand.Parameters.Add("parentqty", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("parentcost", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("unit2amt", System.Data.Odbc.OdbcType.NVarChar, 25);
            this.insertItemWithSeqCommand.Parameters.Add("project_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Same Bit position as cancelitem in insertItemCommand.
            this.insertItemWithSeqCommand.Parameters.Add("cancelitem", System.Data.Odbc.OdbcType.Bit);
            this.insertItemWithSeqCommand.Parameters.Add("defaultcost", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("price2", System.Data.Odbc.OdbcType.Double);
            this.insertItemWithSeqCommand.Parameters.Add("unitformat", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.insertItemWithSeqCommand.Parameters.Add("uom_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemWithSeqCommand.Parameters.Add("unit2_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemWithSeqCommand.Parameters.Add("empid_saleman", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemWithSeqCommand.Parameters.Add("batchno", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemWithSeqCommand.Parameters.Add("createdate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertItemWithSeqCommand.Parameters.Add("unit2masterratio", System.Data.Odbc.OdbcType.Double);
            // DateValue sits just before seq_id. Moving seq_id above it would send the sequence
            // number into the date slot.
            this.insertItemWithSeqCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            // Must stay the last parameter, because Seq_Id is the last column and the last
            // placeholder.
            this.insertItemWithSeqCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // The SET placeholder comes first and binds to the first parameter. Here that is the
            // Int labelled seq_id, so the caller's value ends up as ReferenceNo.
            this.updateReferenceNoCommand.CommandText = "UPDATE SORecord SET ReferenceNo = ? WHERE SORecord_id = ?";
            // Declared Int, so whatever ReferenceNo value the caller sets is sent as an integer.
            this.updateReferenceNoCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // The INSERT text is built in two steps: this assignment, then an append on the next
            // statement. The placeholder count is the sum of both parts. Column and placeholder
            // counts must stay equal, and the parameters added below must follow the same order.
            this.insertRecordCommand.CommandText = ("\r\nINSERT INTO SORecord (SORecord_id,   Remark1,   Location_id,   FinalSaved?" +
                ",   TotalAftTax,   ExVAT,   VAT,   CreditCardAmt,   UserID,   BackupDB,         " +
                "       ReferenceNO,   ReferenceSource,   CashAmt,   SaveSource,   TotalBefTaxZeroVa" +
                "t,   MarkForDelete,   DiscountRatio,   WhvatAmt,   OtherRatio,   WhatAmt,   Recor" +
                "dRemark,   Timestamp,   WhtAmt,   VAT_Type,   ExchangeRate,   ForeignTotalAmt,  " +
                " ForeignTotalDis,   ForeignTotalAftTax, Department_id,   ChequeAmt,   SORecordFor" +
                "mat,   Contact_id,   person_id,   ProjectItemDescription,   PaymentType,   ValidD" +
                "ays,   TotalDiscount,   PersonInCharge,   TargetDept_id,   LastUpdate,  SRCurren" +
                "cyRef_id,   SRQuotation_ID,   SRBooking_ID,   PersonInCharge_Input,   SRCreditPeri" +
                "od, Contact_Name, Street1, Street2, Street3, " +
                " CreateDate,   Project_id, DocNoFormat, DateValue, Seq_Id)       VALUES (?,  " +
                " ?,    ?,   ?,   ?,     ?,   ?,   ?,    ?,   ?,      ?,   ?,       ?,       ?,    " +
                "  ?,  ?,  ?,  ?,  ?,  ?,  ?,    ");
            // Appends the rest of the VALUES list to the text set just above. It must run after
            // that assignment; running it first or twice would lose or duplicate placeholders.
            this.insertRecordCommand.CommandText = (this.insertRecordCommand.CommandText + ("?,  ?,  ?,  ?,  ?,  ?,  ?,      ?,       ?,       ?,       ?,  ?,    ?,    ?,  ?,      ?,      ?,    " +
                "    ?,       ?,  ?,      ?,        ?,     ?,           ?,                 ?, ?, ?, " +
                "?, ?,  ?,     ?,         ?,     ?) "));
            // Parameters are consumed in add order. The unnamed ("") entries still take a
            // position, so removing one shifts every later value into the wrong column.
            this.insertRecordCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            // The FinalSaved flag as a Bit, second in the list.
            this.insertRecordCommand.Parameters.Add("finalsaved?", System.Data.Odbc.OdbcType.Bit);
            // userId is declared 13 wide, the same width as the sorecord_id parameters of the
            // follow-up and cost commands.
            this.insertRecordCommand.Parameters.Add("userId", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.insertRecordCommand.Parameters.Add("backupdb", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("creditcardamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("cashamt", System.Data.Odbc.OdbcType.Double);
            // taxtype is one of the two Int entries in this list; the other is backupreference.
            this.insertRecordCommand.Parameters.Add("taxtype", System.Data.Odbc.OdbcType.Int);
            this.insertRecordCommand.Parameters.Add("createdgn", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordCommand.Parameters.Add("backupreference", System.Data.Odbc.OdbcType.Int);
            // markfordelete is a Bit here, the same type as in the SOItem inserts.
            this.insertRecordCommand.Parameters.Add("markfordelete", System.Data.Odbc.OdbcType.Bit);
            this.insertRecordCommand.Parameters.Add("discountratio", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("quotationexchangerate", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("OPLink", System.Data.Odbc.OdbcType.Bit);
            this.insertRecordCommand.Parameters.Add("totalamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("device_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Two entries carry this label with different case, one here with size 0 and one at
            // the end of the list. Code that fills parameters by name has to know which of the two
            // it reaches.
            this.insertRecordCommand.Parameters.Add("datevalue", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordCommand.Parameters.Add("balanceamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("dateInput", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordCommand.Parameters.Add("device_id_source", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("department_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("LastUpdate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordCommand.Parameters.Add("cashbackamt", System.Data.Odbc.OdbcType.Double);
            // projectitemdescription is declared 5000 wide, the widest parameter in the method.
            this.insertRecordCommand.Parameters.Add("projectitemdescription", System.Data.Odbc.OdbcType.NVarChar, 5000);
            // This product_id entry has no counterpart in insertRecordWithSeqCommand's list.
            this.insertRecordCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Several entries share the empty name, so a lookup by name cannot tell them apart.
            // They are reached by their index in Parameters.
            this.insertRecordCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("taxamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("saveperunit", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.insertRecordCommand.Parameters.Add("project_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("transferto_project2_id", System.Data.Odbc.OdbcType.NVarChar, 100);
            this.insertRecordCommand.Parameters.Add("transferfrom_project1_id", System.Data.Odbc.OdbcType.NVarChar, 100);
            this.insertRecordCommand.Parameters.Add("sendmethod", System.Data.Odbc.OdbcType.NVarChar, 50);
            this.insertRecordCommand.Parameters.Add("returnamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("UsedVateIncluded", System.Data.Odbc.OdbcType.NVarChar, 100);
            // CheckArApBalance sits here, right after UsedVateIncluded. insertRecordWithSeqCommand
            // places it after transactionTypeId.
            this.insertRecordCommand.Parameters.Add("CheckArApBalance", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("SRCurrencyType", System.Data.Odbc.OdbcType.NVarChar, 50);
            this.insertRecordCommand.Parameters.Add("SRAccountBook_id", System.Data.Odbc.OdbcType.NVarChar, 50);
            this.insertRecordCommand.Parameters.Add("exchangeRateBuySell", System.Data.Odbc.OdbcType.Double);
            // Another unnamed Double, reachable only by index like the one above.
            this.insertRecordCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("checksum", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("sonumber", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.insertRecordCommand.Parameters.Add("parentqty", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("sosyn", System.Data.Odbc.OdbcType.Bit);
            // An unnamed 25-wide text entry just before transactionTypeId, at the same spot as in
            // insertRecordWithSeqCommand.
            this.insertRecordCommand.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 25);
            this.insertRecordCommand.Parameters.Add("transactionTypeId", System.Data.Odbc.OdbcType.NVarChar, 30);
            // Three unnamed entries in a row: NVarChar 15, Double and Bit. They can be filled only
            // by index. For example, counting from 0 with sorecord_id at 0, this first one is
            // Parameters[45].
            this.insertRecordCommand.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.insertRecordCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Bit);
            this.insertRecordCommand.Parameters.Add("sorecordformat", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.insertRecordCommand.Parameters.Add("deliveredtime", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("createtime", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordCommand.Parameters.Add("deliveryperson", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Declared DateTime, so the caller's value for this slot must be a date.
            this.insertRecordCommand.Parameters.Add("totallineremainamt", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordCommand.Parameters.Add("lastupdatetime", System.Data.Odbc.OdbcType.DateTime, 0);
            // createdate is set by the caller, like createtime and lastupdatetime just above it.
            this.insertRecordCommand.Parameters.Add("createdate", System.Data.Odbc.OdbcType.DateTime, 0);
            // The two security_user_id entries appear only in this list;
            // insertRecordWithSeqCommand has no such entries.
            this.insertRecordCommand.Parameters.Add("security_user_id_owner_record", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordCommand.Parameters.Add("security_user_id_interface_user", System.Data.Odbc.OdbcType.NVarChar, 15);
            // DateValue closes the list. No seq_id follows, since this text has no Seq_Id
            // placeholder of its own beyond those counted above.
            this.insertRecordCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            // Same SORecord insert with Seq_Id as the last column. As above, the text is assembled
            // in two parts.
            this.insertRecordWithSeqCommand.CommandText = ("\r\nINSERT INTO SORecord (SORecord_id,   Remark1,   Location_id,   FinalSaved?" +
                ",   TotalAftTax,   ExVAT,   VAT,   CreditCardAmt,   UserID,   BackupDB,         " +
                "       ReferenceNO,   ReferenceSource,   CashAmt,   SaveSource,   TotalBefTaxZeroVa" +
                "t,   MarkForDelete,   DiscountRatio,   WhvatAmt,   OtherRatio,   WhatAmt,   Recor" +
                "dRemark,   Timestamp,   WhtAmt,   VAT_Type,   ExchangeRate,   ForeignTotalAmt,  " +
                " ForeignTotalDis,   ForeignTotalAftTax, Department_id,   ChequeAmt,   SORecordFor" +
                "mat,   Contact_id,   person_id,   ProjectItemDescription,   PaymentType,   ValidD" +
                "ays,   TotalDiscount,   PersonInCharge,   TargetDept_id,   LastUpdate,  SRCurren" +
                "cyRef_id,   SRQuotation_ID,   SRBooking_ID,   PersonInCharge_Input,   SRCreditPeri" +
                "od, Contact_Name, Street1, Street2, Street3, " +
                " CreateDate,   Project_id, DocNoFormat, DateValue, Seq_Id)       VALUES (?,  " +
                " ?,    ?,   ?,   ?,     ?,   ?,   ?,    ?,   ?,      ?,   ?,       ?,       ?,    " +
                "  ?,  ?,  ?,  ?,  ?,  ?,  ?,    ");
            // Adds one more "?" than insertRecordCommand, for Seq_Id at the end.
            this.insertRecordWithSeqCommand.CommandText = (this.insertRecordWithSeqCommand.CommandText + ("?,  ?,  ?,  ?,  ?,  ?,  ?,      ?,       ?,       ?,       ?,  ?,    ?,    ?,  ?,      ?,      ?,    " +
                "    ?,       ?,  ?,      ?,        ?,     ?,           ?,                 ?, ?, ?, " +
                "?, ?,  ?,     ?,         ?,     ?, ?) "));
            // The order differs from insertRecordCommand in places, for example CheckArApBalance
            // and the product_id entry. Do not copy one list over the other without matching each
            // entry to its placeholder.
            this.insertRecordWithSeqCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            // From sorecord_id through projectitemdescription, the first 24 entries match
            // insertRecordCommand one for one in order, type and size.
            this.insertRecordWithSeqCommand.Parameters.Add("finalsaved?", System.Data.Odbc.OdbcType.Bit);
            this.insertRecordWithSeqCommand.Parameters.Add("userId", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.insertRecordWithSeqCommand.Parameters.Add("backupdb", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("creditcardamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("cashamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("taxtype", System.Data.Odbc.OdbcType.Int);
            this.insertRecordWithSeqCommand.Parameters.Add("createdgn", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordWithSeqCommand.Parameters.Add("backupreference", System.Data.Odbc.OdbcType.Int);
            this.insertRecordWithSeqCommand.Parameters.Add("markfordelete", System.Data.Odbc.OdbcType.Bit);
            this.insertRecordWithSeqCommand.Parameters.Add("discountratio", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("quotationexchangerate", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("OPLink", System.Data.Odbc.OdbcType.Bit);
            this.insertRecordWithSeqCommand.Parameters.Add("totalamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("device_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("datevalue", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordWithSeqCommand.Parameters.Add("balanceamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("dateInput", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordWithSeqCommand.Parameters.Add("device_id_source", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("department_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("LastUpdate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordWithSeqCommand.Parameters.Add("cashbackamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("projectitemdescription", System.Data.Odbc.OdbcType.NVarChar, 5000);
            // No product_id entry comes before this unnamed Double, unlike in insertRecordCommand.
            // From here on, each entry sits at least one position earlier than its namesake there.
            this.insertRecordWithSeqCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("taxamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("saveperunit", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.insertRecordWithSeqCommand.Parameters.Add("project_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("transferto_project2_id", System.Data.Odbc.OdbcType.NVarChar, 100);
            this.insertRecordWithSeqCommand.Parameters.Add("transferfrom_project1_id", System.Data.Odbc.OdbcType.NVarChar, 100);
            this.insertRecordWithSeqCommand.Parameters.Add("sendmethod", System.Data.Odbc.OdbcType.NVarChar, 50);
            this.insertRecordWithSeqCommand.Parameters.Add("returnamt", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("UsedVateIncluded", System.Data.Odbc.OdbcType.NVarChar, 100);
            // SRCurrencyType follows UsedVateIncluded directly here, because CheckArApBalance has
            // been moved further down.
            this.insertRecordWithSeqCommand.Parameters.Add("SRCurrencyType", System.Data.Odbc.OdbcType.NVarChar, 50);
            this.insertRecordWithSeqCommand.Parameters.Add("SRAccountBook_id", System.Data.Odbc.OdbcType.NVarChar, 50);
            this.insertRecordWithSeqCommand.Parameters.Add("exchangeRateBuySell", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("checksum", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("sonumber", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.insertRecordWithSeqCommand.Parameters.Add("parentqty", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("sosyn", System.Data.Odbc.OdbcType.Bit);
            this.insertRecordWithSeqCommand.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 25);
            this.insertRecordWithSeqCommand.Parameters.Add("transactionTypeId", System.Data.Odbc.OdbcType.NVarChar, 30);
            // CheckArApBalance sits here, after transactionTypeId, whereas insertRecordCommand
            // lists it right after UsedVateIncluded.
            this.insertRecordWithSeqCommand.Parameters.Add("CheckArApBalance", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            // No unnamed Bit follows this Double, unlike the Double and Bit pair in
            // insertRecordCommand.
            this.insertRecordWithSeqCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.insertRecordWithSeqCommand.Parameters.Add("sorecordformat", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.insertRecordWithSeqCommand.Parameters.Add("deliveredtime", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("createtime", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordWithSeqCommand.Parameters.Add("deliveryperson", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertRecordWithSeqCommand.Parameters.Add("totallineremainamt", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordWithSeqCommand.Parameters.Add("lastupdatetime", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertRecordWithSeqCommand.Parameters.Add("createdate", System.Data.Odbc.OdbcType.DateTime, 0);
            // No security_user_id entries come before this DateValue, unlike insertRecordCommand;
            // only seq_id follows it.
            this.insertRecordWithSeqCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            // Last parameter, matching the trailing Seq_Id placeholder.
            this.insertRecordWithSeqCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // Left empty here. Executing it before a caller assigns CommandText fails on the
            // driver side; only the parameter list is prepared now.
            this.productCommand.CommandText = "";
            // Product ids are 15 wide, matching selectProductCommand, so whatever text is assigned
            // later can filter the same key with this one slot.
            this.productCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // itemProductCommand also starts with an empty text. Its six parameters open with the
            // soitem_id and product_id keys.
            this.itemProductCommand.CommandText = "";
            this.itemProductCommand.Parameters.Add("soitem_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.itemProductCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Two unnamed entries, a DateTime and a Bit, sit between the key slots and DateValue.
            // They are reached as Parameters[2] and Parameters[3].
            this.itemProductCommand.Parameters.Add("", System.Data.Odbc.OdbcType.DateTime, 0);
            this.itemProductCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Bit);
            this.itemProductCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            // seq_id closes this list, the same trailing position it has in the with-Seq inserts.
            this.itemProductCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // COUNT(*) already returns 0 when no lines exist. COALESCE keeps the result from being
            // null with drivers that would return one, so the caller always reads a number. The
            // only placeholder is SORecord_id, even though the parameter is labelled product_id
            // with length 15.
            this.countItemsCommand.CommandText = "SELECT COALESCE(COUNT(*), 0) as RecordCount FROM SOItem WHERE SORecord_id = ?";
            // Declared NVarChar 15, so the SORecord_id value is sent as a string of that declared
            // width.
            this.countItemsCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // No CommandText is set in this method for this command. The parameter list is
            // prepared in advance for text assigned elsewhere.
            this.itemQuantityCommand.Parameters.Add("soitem_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            // qty is the second slot, right after the 10-wide soitem_id.
            this.itemQuantityCommand.Parameters.Add("qty", System.Data.Odbc.OdbcType.Double);
            // Five unnamed Doubles follow qty, at indexes 2 to 6. DateValue comes at index 7,
            // another unnamed Double at 8, and ref_id last at index 9.
            this.itemQuantityCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemQuantityCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemQuantityCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemQuantityCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemQuantityCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemQuantityCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            this.itemQuantityCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            // The list ends with ref_id, so the ref_id placeholder in any text assigned later has
            // to come last.
            this.itemQuantityCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Like itemQuantityCommand, this command gets no CommandText in this method; only its
            // eight parameters are prepared.
            this.itemAmountCommand.Parameters.Add("soitem_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            // Five unnamed Doubles at indexes 1 to 5, then DateValue at 6 and seq_id at 7.
            this.itemAmountCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemAmountCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemAmountCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemAmountCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemAmountCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemAmountCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            this.itemAmountCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // Empty text; two key slots are prepared, ref_id and then Location_Id.
            this.productLocationCommand.CommandText = "";
            this.productLocationCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Location_Id is 15 wide, the same width it has in the insert lists.
            this.productLocationCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Same two keys as productLocationCommand, followed by two unnamed Doubles at indexes
            // 2 and 3.
            this.productLocationCostCommand.CommandText = "";
            this.productLocationCostCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.productLocationCostCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.productLocationCostCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.productLocationCostCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            // Same two keys again, then four unnamed Doubles at indexes 2 to 5 and seq_id at index
            // 6.
            this.productLocationTotalsCommand.CommandText = "";
            this.productLocationTotalsCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.productLocationTotalsCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.productLocationTotalsCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.productLocationTotalsCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.productLocationTotalsCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.productLocationTotalsCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.productLocationTotalsCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // No CommandText is set for itemUnitCommand in this method. Its list is soitem_id, an
            // unnamed NVarChar 15, two unnamed Doubles, DateValue and seq_id.
            this.itemUnitCommand.Parameters.Add("soitem_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            // This unnamed text slot is 15 wide and sits at index 1.
            this.itemUnitCommand.Parameters.Add("", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.itemUnitCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemUnitCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.itemUnitCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            this.itemUnitCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // The text is only the value of FrmMain.pszFalse, so the command needs real SQL
            // assigned before use. The parameters are set up in advance.
            this.productFilterCommand.CommandText = "" + FrmMain.pszFalse + "";
            // A single ref_id slot, prepared for whatever statement replaces the pszFalse text.
            this.productFilterCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Same pszFalse-only text, with two parameters: ref_id, then empid_saleman.
            this.productSalesmanFilterCommand.CommandText = "" + FrmMain.pszFalse + "";
            this.productSalesmanFilterCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.productSalesmanFilterCommand.Parameters.Add("empid_saleman", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Built without the trailing empty string, which gives the same text as the two filter
            // commands above.
            this.productSalesmanCommand.CommandText = "" + FrmMain.pszFalse;
            this.productSalesmanCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.productSalesmanCommand.Parameters.Add("empid_saleman", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Empty text; seq_id is prepared as the only parameter.
            this.seqCommand.CommandText = "";
            // seq_id, declared Int, is the only value this command will bind.
            this.seqCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // Two unnamed Doubles at indexes 0 and 1 come before seq_id, so the sequence id is the
            // third value.
            this.seqTotalsCommand.CommandText = "";
            this.seqTotalsCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.seqTotalsCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.seqTotalsCommand.Parameters.Add("seq_id", System.Data.Odbc.OdbcType.Int);
            // Empty text; the parameters are prepared in an order distinct from insertItemCommand.
            // Any SQL later assigned must list its placeholders in this order.
            this.insertItemDetailCommand.CommandText = "";
            // soitem_id, 10 wide, opens this list as it does the two SOItem inserts.
            this.insertItemDetailCommand.Parameters.Add("soitem_id", System.Data.Odbc.OdbcType.NVarChar, 10);
            this.insertItemDetailCommand.Parameters.Add("Price", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("qty", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("Remark", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.insertItemDetailCommand.Parameters.Add("DiscountAmt", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("UnitCost", System.Data.Odbc.OdbcType.Double);
            // uom_id and unit2_id come seventh and eighth here, ahead of product_id, whereas both
            // SOItem insert lists place them near the end.
            this.insertItemDetailCommand.Parameters.Add("uom_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemDetailCommand.Parameters.Add("unit2_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // product_id is 40 wide here too, matching the insert lists.
            this.insertItemDetailCommand.Parameters.Add("product_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.insertItemDetailCommand.Parameters.Add("markfordelete", System.Data.Odbc.OdbcType.Bit);
            this.insertItemDetailCommand.Parameters.Add("Location_Id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemDetailCommand.Parameters.Add("LastUpdate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.insertItemDetailCommand.Parameters.Add("sosource", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemDetailCommand.Parameters.Add("OPLink", System.Data.Odbc.OdbcType.Bit);
            // sorecord_id is a Double here, as in insertItemCommand.
            this.insertItemDetailCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("finalsavedfrom", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("saveperunit", System.Data.Odbc.OdbcType.NVarChar, 1);
            this.insertItemDetailCommand.Parameters.Add("parentqty", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("parentcost", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("unit2amt", System.Data.Odbc.OdbcType.NVarChar, 25);
            this.insertItemDetailCommand.Parameters.Add("project_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemDetailCommand.Parameters.Add("cancelitem", System.Data.Odbc.OdbcType.Bit);
            this.insertItemDetailCommand.Parameters.Add("defaultcost", System.Data.Odbc.OdbcType.Double);
            this.insertItemDetailCommand.Parameters.Add("unitformat", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.insertItemDetailCommand.Parameters.Add("batchno", System.Data.Odbc.OdbcType.NVarChar, 15);
            // deliveryperson appears in no other SOItem list in this method. It sits between
            // batchno and department_Id.
            this.insertItemDetailCommand.Parameters.Add("deliveryperson", System.Data.Odbc.OdbcType.NVarChar, 15);
            // department_Id is still 2 wide but comes late in this list, not ninth as in the
            // SOItem inserts.
            this.insertItemDetailCommand.Parameters.Add("department_Id", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.insertItemDetailCommand.Parameters.Add("empid_saleman", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.insertItemDetailCommand.Parameters.Add("createdate", System.Data.Odbc.OdbcType.DateTime, 0);
            // DateValue closes a list of 30 entries, with no seq_id after it.
            this.insertItemDetailCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            // Empty text; the list holds two unnamed Doubles at indexes 0 and 1, then ref_id.
            this.productAmountCommand.CommandText = "";
            this.productAmountCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.productAmountCommand.Parameters.Add("", System.Data.Odbc.OdbcType.Double);
            this.productAmountCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Empty text; the order is defaultcost, ref_id, sorecord_id, DateValue.
            this.productCostCommand.CommandText = "";
            this.productCostCommand.Parameters.Add("defaultcost", System.Data.Odbc.OdbcType.Double);
            this.productCostCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // sorecord_id is text 13 wide here, not the Double used in the insert lists.
            this.productCostCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.productCostCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            // The same four parameters as productCostCommand, but DateValue moves to second place,
            // before ref_id and sorecord_id. Any text assigned later must put its date placeholder
            // second.
            this.productCostByDateCommand.CommandText = "";
            this.productCostByDateCommand.Parameters.Add("defaultcost", System.Data.Odbc.OdbcType.Double);
            this.productCostByDateCommand.Parameters.Add("DateValue", System.Data.Odbc.OdbcType.DateTime);
            this.productCostByDateCommand.Parameters.Add("ref_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.productCostByDateCommand.Parameters.Add("sorecord_id", System.Data.Odbc.OdbcType.NVarChar, 13);
            // Copies each matching row's moduleno into SOItem_id. The single Int parameter selects
            // which moduleno value to rewrite.
            this.renumberItemCommand.CommandText = "UPDATE SOItem SET SOItem_id = moduleno WHERE moduleno = ?";
            // Declared Int. The SET copies the integer moduleno column into SOItem_id, which the
            // other commands declare as NVarChar 10.
            this.renumberItemCommand.Parameters.Add("moduleno", System.Data.Odbc.OdbcType.Int);
            // The highest item id is looked up differently per database kind. Leading zeros are
            // trimmed in both cases.
            if ((FrmMain.piDatabase == 1))
            {
                // Here the trimmed id is converted to BIGINT before MAX, so ids are compared as
                // numbers. For example, "0009" and "0010" give 10 as the maximum.
                this.selectLastItemIdCommand.CommandText = ("\r\nSELECT SOItem_id FROM SOItem WHERE SOItem_Id IN (SELECT TrimmedId FROM (SELECT" +
                    " MAX(CONVERT(TRIM(LEADING \'0\' FROM SOItem_Id), BIGINT)) AS TrimmedId FROM  SOIt" +
                    "em   WHERE MarkForDelete = ") + (FrmMain.pszFalse + "  AND DateValue >= ?) as KitSO_Id) ORDER BY SOItem_Id");
            }
            else
            {
                // This branch takes MAX over the trimmed text itself, so ids compare character by
                // character. For example, "9" sorts above "10" as text.
                this.selectLastItemIdCommand.CommandText = ("\r\nSELECT SOItem_id FROM SOItem WHERE SOItem_Id IN (SELECT TrimmedId FROM (SELECT" +
                    " MAX(TRIM(LEADING \'0\' FROM SOItem_Id)) AS TrimmedId FROM  SOItem   WHERE Mark" +
                    "ForDelete = ") + (FrmMain.pszFalse + "  AND DateValue >= ?) as KitSO_Id) ORDER BY SOItem_Id");
            }
            // The single placeholder is the DateValue lower limit inside the sub-select. The
            // parameter's label does not affect binding.
            this.selectLastItemIdCommand.Parameters.Add("createdate", System.Data.Odbc.OdbcType.DateTime, 0);
            // The language is read once, at setup. "ENG" gives English column titles; any other
            // value, including null or empty, falls through to the Thai titles.
            if ((FrmMain.psLanguage == "ENG"))
            {
                // Caller binds two placeholders in order: the start date and end date of the
                // inclusive BETWEEN range. Seq_Id is limited to 0 through 99. Deleted records are
                // excluded by comparing MarkForDelete with FrmMain.pszFalse. The ROW_NUMBER
                // columns number rows within each SORecord_id by the joined name; they do not hold
                // the names themselves.
                this.selectRecordListCommand.CommandText = "\r\n    SELECT\r\n        SORecord.SORecord_id as \"Record No\", \r\n        SORecord.DateValu" +
                    "e as \"Date\", \r\n        SORecord.sonumber as \"Form No\", \r\n        SORecord.Contact_id as" +
                    " \"CusSup\", \r\n        Customer.ENG as \"Name1\",\r\n        Customer.ENG2 as \"Name2\",\r\n        " +
                    "Customer.ENG as \"ContactName\",\r\n        SORecord.Seq_Id as \"Type\", \r\n        ROW_NUMBER" +
                    "() OVER (\r\n            PARTITION BY SORecord.SORecord_id \r\n            ORDER BY proj." +
                    "ENG ASC\r\n        ) as Project,\r\n        ROW_NUMBER() OVER (\r\n            PARTITION BY " +
                    "SORecord.SORecord_id \r\n            ORDER BY empSales.ENG ASC\r\n        ) as Sales,\r\n    " +
                    "    ROW_NUMBER() OVER (\r\n            PARTITION BY SORecord.SORecord_id \r\n            OR" +
                    "DER BY empRef.ENG ASC\r\n        ) as References,\r\n        SORecord.TotalBefTaxZeroVat as" +
                    " \"TotalBefTaxZeroVat\", \r\n        SORecord.TotalAftTax as \"TotalAftTax\", \r\n        ROW_NU" +
                    "MBER() OVER (\r\n            PARTITION BY SORecord.SORecord_id \r\n            ORDER BY sto" +
                    "re.ENG ASC\r\n        ) as \"Warehouse\",\r\n        ROW_NUMBER() OVER (\r\n            PARTITION" +
                    " BY SORecord.SORecord_id \r\n            ORDER BY dep.ENG ASC\r\n        ) as Department,\r\n " +
                    "       ROW_NUMBER() OVER (\r\n            PARTITION BY SORecord.SORecord_id \r\n            OR" +
                    "DER BY cc.ENG ASC\r\n        ) as CostCenter,\r\n        SORecord.DiscountRatio as \"Discount1" +
                    ": %\", \r\n        SORecord.DiscountAmt as \"Discount1: Value\", \r\n        SORecord.OtherRa" +
                    "tio as \"Discount2: %\",\r\n        SORecord.OtherCost as \"Discount2: Value\",             " +
                    "\r\n        (SELECT COUNT(*) ) as \"Sum: Items\",\r\n        SORecord.VAT_Type as \"Tax Type\", " +
                    "\r\n        SORecord.VAT as \"Tax\", \r\n        (SELECT COALESCE(SUM(soitem2.QTY), 0)) as \"Sum:" +
                    " QTY\",\r\n        (SELECT COALESCE(SUM(soitem2.Amt), 0)) as \"Sum: Amt\",\r\n        (SELECT " +
                    "COALESCE(SUM(soitem2.TaxAmt), 0)) as \"Sum: TaxAmt\",\r\n        (SELECT COALESCE(SUM(soite" +
                    "m2.DiscountAmt), 0)) as \"Sum: DiscountAmt\",\r\n        (SELECT COALESCE(SUM(soitem2.Othe" +
                    "rCost), 0)) as \"Sum: OtherCost\",\r\n        (SELECT COALESCE(SUM(soitem2.Amt + soitem2.T" +
                    "axAmt - soitem2.DiscountAmt + soitem2.OtherCost), 0)) as \"Sum: Total\",\r\n        0 as \"Payme" +
                    "nt: Cheque Amount\", \r\n        0 as \"Payment: Credit Card Amount\", \r\n        ISNULL(SOR" +
                    "ecord.CashAmt, 0) as \"Payment: Cash Amount\", \r\n        SORecord.ReferenceNO as Reference" +
                    "No, \r\n        SORecord.Remark1 as Remark, \r\n        SORecord.WhtRatio as \"WHT：%\", \r\n        " +
                    "SORecord.WhtAmt as \"WHT Value\", \r\n        SORecord.LastUpdate as \"Modified When\", \r\n   " +
                    "     SORecord.DeviceID as \"Device Id\", \r\n        SORecord.NetworkWarehouseName as \"Storag" +
                    "e Path\",\r\n        SORecord.BPlusRecordID as \"B+ Record ID\", \r\n        SORecord.ControlN" +
                    "o\r\n    FROM SORecord \r\n    LEFT JOIN Customer ON SORecord.Contact_id = Customer.Customer#" +
                    "_Id\r\n    LEFT JOIN Project proj ON SORecord.Project_Id = proj.Project_Id\r\n    LEFT JOIN Dep" +
                    "artment dep ON SORecord.Department_Id = dep.Department_Id\r\n    LEFT JOIN Customer empRef " +
                    "ON SORecord.Person_Id = empRef.Customer#_Id\r\n    LEFT JOIN Customer empSales ON SORecord" +
                    ".PersonInCharge = empSales.Customer#_Id\r\n    LEFT JOIN CostCenter cc ON SORecord.CostCenter" +
                    "_Id = cc.CostCenter_Id\r\n    LEFT JOIN Location store ON SORecord.Location_id = store.Locatio" +
                    "n_id \r\n    WHERE SORecord.DateValue between ? and ? \r\n        AND SORecord.Seq_Id BETWEE" +
                    "N 0 AND 99 \r\n        AND SORecord.MarkForDelete = " + FrmMain.pszFalse;
                // Leaves before the Thai text is assigned, so the English text stays in place. Any
                // statement added below the Thai assignment would be skipped whenever the language
                // is "ENG".
                return;
            }
            // Same query as the English branch, with Thai column titles. Selected columns, joins,
            // filters and the two date placeholders are the same as in the English text.
            this.selectRecordListCommand.CommandText = "\r\n    SELECT\r\n        SORecord.SORecord_id as \"เลขที่เอกสาร\", \r\n        SORecord" +
                ".DateValue as \"วันที่เอกสาร\", \r\n        SORecord.sonumber as \"เลขที่ใบกำกับ\", \r\n        SORecor" +
                "d.Contact_id as \"รหัสผู้ซื้อ\", \r\n        Customer.ENG as \"ชื่อผู้ซื้อ1\",\r\n        Customer" +
                ".ENG2 as \"ชื่อ ผู้ซื้อ2\",\r\n        Customer.ENG as \"ชื่อติดต่อลูกค้า\",\r\n        SORecord.S" +
                "eq_Id as \"ประเภทเอกสาร\", \r\n        ROW_NUMBER() OVER (\r\n            PARTITION BY SORecord.SORe" +
                "cord_id \r\n            ORDER BY proj.ENG ASC\r\n        ) as \"โครงการ\", \r\n        ROW_NUM" +
                "BER() OVER (\r\n            PARTITION BY SORecord.SORecord_id \r\n            ORDER BY empSales" +
                ".ENG ASC\r\n        ) as รหัสพนักงานขาย, \r\n        ROW_NUMBER() OVER (\r\n            PARTITION B" +
                "Y SORecord.SORecord_id \r\n            ORDER BY empRef.ENG ASC\r\n        ) as รหัสอ้างอิง, \r\n  " +
                "      SORecord.TotalBefTaxZeroVat as \"ยอดรวม ก่อนเสียภาษี\", \r\n        SORecord.TotalAftTax as" +
                " \"ยอดรวมหลังภาษี\",\r\n        ROW_NUMBER() OVER (\r\n            PARTITION BY SORecord.SORecord_id" +
                " \r\n            ORDER BY store.ENG ASC\r\n        ) as \"คลังสินค้า\",\r\n        ROW_NUMBER() OVER " +
                "(\r\n            PARTITION BY SORecord.SORecord_id \r\n            ORDER BY dep.ENG ASC\r\n       " +
                " ) as แผนก,\r\n        ROW_NUMBER() OVER (\r\n            PARTITION BY SORecord.SORecord_id \r\n     " +
                "       ORDER BY cc.ENG ASC\r\n        ) as \"ศูนย์ต้นทุน\",\r\n        SORecord.DiscountRatio as \"Di" +
                "sc1：%\", \r\n        SORecord.DiscountAmt as \"มูลค่าส่วนลด1\", \r\n        SORecord.OtherRatio as " +
                "\"Disc2：%\",\r\n        SORecord.OtherCost as \"ค่าใช้จ่ายอื่นๆ\",\r\n        (SELECT COUNT(*) ) as จ" +
                "ำนวนรายการสินค้า,\r\n        SORecord.VAT_Type as 'ประเภทภาษี',\r\n        SORecord.VAT as \"อัตราภ" +
                "าษี：%\", \r\n        (SELECT COALESCE(SUM(soitem2.QTY), 0)) as จำนวนหน่วยสินค้า,\r\n        (SEL" +
                "ECT COALESCE(SUM(soitem2.Amt), 0)) as \"ยอดรวม่อนหักส่วนลด\",\r\n        (SELECT COALESCE(SUM(soite" +
                "m2.TaxAmt), 0)) as \"ยอดภาษีมูลค่าเพิ่ม\",\r\n        (SELECT COALESCE(SUM(soitem2.DiscountAmt), 0)" +
                ") as \"ส่วนลด1：มูลค่าส่วนลด\",\r\n        (SELECT COALESCE(SUM(soitem2.OtherCost), 0)) as \"ส่วนลด2：ม" +
                "ูลค่าส่วนลด\",\r\n        (SELECT COALESCE(SUM(soitem2.Amt + soitem2.TaxAmt - soitem2.DiscountAmt" +
                " + soitem2.OtherCost), 0)) as \"ยอดรวม\",\r\n        0 as \"ยอดรับชำระ：เช็ค\", \r\n        0 as \"ยอดร" +
                "ับชำระ : บัตรเครดิต\", \r\n        ISNULL(SORecord.CashAmt, 0) as \"ยอดรับชำระ：เงินสด\", \r\n       " +
                " SORecord.ReferenceNO as เลขที่อ้างอิง, \r\n        SORecord.Remark1 as หมายเหตุ, \r\n        SORecord" +
                ".WhtRatio as \"อัตราหัก ณ ที่จ่าย：%\", \r\n        SORecord.WhtAmt as \"ยอดหัก ณ ที่จ่าย\", \r\n        " +
                "SORecord.LastUpdate as แก้ไขเมื่อ, \r\n        SORecord.DeviceID as อุปกรณ์บันทึก, \r\n        SOR" +
                "ecord.NetworkWarehouseName as \"พาธในการจัดเก็บ\",\r\n        SORecord.BPlusRecordID as รหัสระบบ" +
                " B+, \r\n        SORecord.ControlNo as \"เลขที่อ้างอิงงาน(CRM)\"\r\n    FROM SORecord \r\n    LEFT J" +
                "OIN Customer ON SORecord.Contact_id = Customer.Customer#_Id\r\n    LEFT JOIN Project proj ON SOR" +
                "ecord.Project_Id = proj.Project_Id\r\n    LEFT JOIN Department dep ON SORecord.Department_Id = d" +
                "ep.Department_Id\r\n    LEFT JOIN Customer empRef ON SORecord.Person_Id = empRef.Customer#_Id\r\n" +
                "    LEFT JOIN Customer empSales ON SORecord.PersonInCharge = empSales.Customer#_Id\r\n    LEFT JO" +
                "IN CostCenter cc ON SORecord.CostCenter_Id = cc.CostCenter_Id\r\n    LEFT JOIN Location store O" +
                "N SORecord.Location_id = store.Location_id \r\n    WHERE SORecord.DateValue between ? and ? \r\n " +
                "       AND SORecord.Seq_Id BETWEEN 0 AND 99 \r\n        AND SORecord.MarkForDelete = " + FrmMain.pszFalse;
        }
    }
}
