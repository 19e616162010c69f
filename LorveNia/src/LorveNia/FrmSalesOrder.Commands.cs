#pragma warning disable 1591

namespace LorveNia {
	using System.Data.Odbc;

    public partial class FrmSalesOrder : LorveNia.MDIForm {

        /// <summary>
        /// Gives every command its connection, text and parameters. Each Parameters.Add appends, so
        /// this runs once per form; a second call would leave each command with its parameters
        /// twice. Values spliced into the texts are read from FrmMain now, and later changes to
        /// those fields reach the texts only if this runs again.
        /// </summary>
        private void InitializeCommands()
        {
            // All commands share FrmMain.ConnectionStd, and nothing here opens it, so it has to be
            // open before any of them runs.
            this.cmdInsertSalesOrder.Connection = FrmMain.ConnectionStd;
            this.cmdInsertSalesOrder1.Connection = FrmMain.ConnectionStd;
            this.cmdDeleteSalesOrderById.Connection = FrmMain.ConnectionStd;
            this.cmdCheckInventory.Connection = FrmMain.ConnectionStd;
            this.cmdGetSONo.Connection = FrmMain.ConnectionStd;
            this.cmdCheckInvoice.Connection = FrmMain.ConnectionStd;
            this.cmdConversion.Connection = FrmMain.ConnectionStd;
            this.cmdCheckSONo.Connection = FrmMain.ConnectionStd;
            this.cmdInsertSalesOrder2.Connection = FrmMain.ConnectionStd;
            this.cmdInsertSalesOrder3.Connection = FrmMain.ConnectionStd;
            this.cmdSalesOrderCheck.Connection = FrmMain.ConnectionStd;
            this.cmdCustomerDetail.Connection = FrmMain.ConnectionStd;
            this.cmdCustomerContact.Connection = FrmMain.ConnectionStd;
            this.cmdDelectSalesOrder.Connection = FrmMain.ConnectionStd;
            this.cmdInsertSalesOrderLine.Connection = FrmMain.ConnectionStd;
            this.cmdInsertSalesOrderLine1.Connection = FrmMain.ConnectionStd;
            this.cmdDelectSerialNumber_line.Connection = FrmMain.ConnectionStd;
            this.cmdInvoiceFromSO.Connection = FrmMain.ConnectionStd;
            this.cmdShipping.Connection = FrmMain.ConnectionStd;
            this.cmdPriceGroup.Connection = FrmMain.ConnectionStd;
            this.cmdSaveFXRate.Connection = FrmMain.ConnectionStd;
            this.cmdCurrency.Connection = FrmMain.ConnectionStd;
            this.cmdCustomerList.Connection = FrmMain.ConnectionStd;
            this.cmdOpenSalesOrder.Connection = FrmMain.ConnectionStd;
            this.cmdStatusList.Connection = FrmMain.ConnectionStd;
            this.cmdPaymentTerms.Connection = FrmMain.ConnectionStd;
            this.cmdCustomerShipTo.Connection = FrmMain.ConnectionStd;
            this.cmdCustomerShipment.Connection = FrmMain.ConnectionStd;
            this.cmdSalesRep.Connection = FrmMain.ConnectionStd;
            this.cmdCustomerPO.Connection = FrmMain.ConnectionStd;
            this.cmdSalesOrderHistory.Connection = FrmMain.ConnectionStd;
            this.cmdSalesOrder.Connection = FrmMain.ConnectionStd;
            this.cmdAddressList.Connection = FrmMain.ConnectionStd;
            // The two parameters start false and empty; only @lActive gets a value here.
            this.cmdAddressList.CommandText = "SELECT cname from ComPany";
            this.cmdAddressList.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.VarChar);
            this.cmdAddressList.Parameters.Add("@lActive", System.Data.Odbc.OdbcType.Bit).Value = false;
            // The one marker takes @cmp_id, the only parameter added to this command.
            this.cmdSalesOrder.CommandText = "SELECT fname1_at_coustomer as Name FROM customer WHERE cmp_id = ?";
            this.cmdSalesOrder.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.VarChar);
            // With departments off or for a supervisor, the customer lists are limited by
            // department taken from pszSalesAuthority; otherwise by the user's own employee id.
            // The condition at the customer list below is the same, so both sets of lists follow
            // one rule.
            if ((FrmMain.pbDepartmentNo == false) || (FrmMain.pbIsSupervisor == true))
            {
                // SUBSTRING_INDEX with a count of -1 keeps the text after the last comma, so for
                // an authority list of 'A,B,C' only department 'C' matches; a list with no comma
                // is used whole.
                this.cmdCustomerShipTo.CommandText = "SELECT distinct cmp_id AS \'" + FrmMain.pszDistinctCustomer + "\', name, Active FROM customer WHERE department in (SUBSTRING_INDEX(\'" + FrmMain.pszSalesAuthority + "\', \',\', -1)) ORDER BY cmp_id";
                this.cmdCustomerShipment.CommandText = "SELECT location AS loc, name FROM customer WHERE department in (SUBSTRING_INDEX(\'" + FrmMain.pszSalesAuthority + "\', \',\', -1)) ORDER BY cmp_id";
                this.cmdSalesRep.CommandText = bv.axad(829435) + FrmMain.pszSalesAuthority + "\', \',\', -1)) ORDER BY cmp_id";
                // ODBC binds markers by position, so the one marker for EndingDate takes the first
                // parameter added to this command below, @BeginingDate.
                this.cmdCustomerPO.CommandText = "SELECT po_id, PONumber, Notes FROM customer.po WHERE department in (SUBSTRING_INDEX(\'" + FrmMain.pszSalesAuthority + "\', \',\', -1)) AND EndingDate >= ?";
            }
            else
            {
                // This branch compares the rep field against the employee id alone, with no
                // department test.
                this.cmdCustomerShipTo.CommandText = "SELECT distinct cmp_id AS \'" + FrmMain.pszDistinctCustomer + "\', name, Active FROM customer WHERE CustomerSalesRep1Name_id = \'" + FrmMain.psEmployee_id + "\' ORDER BY cmp_id ASC";
                this.cmdCustomerShipment.CommandText = "SELECT location AS loc, name FROM customer WHERE CustomerSalesRep1Name_id = \'" + FrmMain.psEmployee_id + "\' ORDER BY cmp_id";
                this.cmdSalesRep.CommandText = bv.axad(829657) + FrmMain.psEmployee_id + "\' ORDER BY cmp_id";
                this.cmdCustomerPO.CommandText = "SELECT po_id, PONumber, Notes FROM customer.po WHERE CustomerSalesRep1Name_id = \'" + FrmMain.psEmployee_id + "\' AND EndingDate >= ?";
            }
            // Both date values are fixed at 30 days before FrmMain.pdDate when this runs; they are
            // not worked out again when the commands run.
            this.cmdCustomerShipTo.Parameters.Add("DueDate", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-30);
            this.cmdCustomerShipment.Parameters.Add("DueDate", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-30);
            this.cmdCustomerShipTo.Parameters.Add("@EndingDate1", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-30);
            this.cmdCustomerShipment.Parameters.Add("@EndingDate1", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-30);
            // These two dates get no value here, so they have to be set before cmdSalesRep runs.
            this.cmdSalesRep.Parameters.Add("@BeginingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdSalesRep.Parameters.Add("@EndingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdCustomerPO.Parameters.Add("@BeginingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdCustomerPO.Parameters.Add("@EndingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdCurrency.CommandText = "SELECT exch_id from exchange_rate";
            this.cmdCurrency.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
            // Takes the newest rate for one currency by the highest pk_Id; an unknown currency
            // gives no row at all, not a zero rate.
            this.cmdSaveFXRate.CommandText = "SELECT BuyingRate FROM FX.fxrate Where SelerCurrencyID = ? ORDER BY pk_Id DESC LIMIT 1";
            this.cmdSaveFXRate.Parameters.Add("@exch_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdPriceGroup.CommandText = "SELECT dealer_pricegroup_no from customer";
            this.cmdPriceGroup.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
            this.cmdPaymentTerms.CommandText = "SELECT payment_term_id from paymentsterm_list";
            this.cmdPaymentTerms.Parameters.Add("@pay_type_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Only the piDatabase == 1 texts bound salesformat by the current period; the other
            // texts read it with no period test and read sales_parameters through the sales
            // schema.
            if (FrmMain.piDatabase == 1)
            {
                if (FrmMain.pbDepartmentNo == true)
                {
                    // The tests run in order: numbering by sales rep wins over numbering by
                    // location, and location wins over department, so with both flags set the
                    // rep's row is used.
                    if (FrmMain.pbIsSONumberBySales == true)
                    {
                        this.cmdShipping.CommandText = "SELECT salesformat.nextnumber FROM salesformat WHERE salesformat.name = \'SalesOrder\' and salesformat.CustomerSalesRep1Name_id = \'" + FrmMain.psEmployee_id + "\' AND (salesformat.CurrentPeriodStarting > \'1000-01-01\' AND salesformat.CurrentPeriodEnding < \'9800-01-01\')";
                    }
                    else if (FrmMain.pbIsSOByLocation == true)
                    {
                        this.cmdShipping.CommandText = "SELECT salesformat.nextnumber FROM salesformat WHERE salesformat.name = \'SalesOrder\' and salesformat.location = \'" + FrmMain.pszLocation + "\' AND (salesformat.CurrentPeriodStarting > \'1000-01-01\' AND salesformat.CurrentPeriodEnding < \'9800-01-01\')";
                    }
                    else
                    {
                        this.cmdShipping.CommandText = "SELECT salesformat.nextnumber FROM salesformat WHERE salesformat.name = \'SalesOrder\' and salesformat.department = \'" + FrmMain.pszDepartmentNo + "\' AND (salesformat.CurrentPeriodStarting > \'1000-01-01\' AND salesformat.CurrentPeriodEnding < \'9800-01-01\')";
                    }
                }
                else
                {
                    // Without departments there is no per-rep, per-location or per-department row;
                    // the format comes from sales_parameters.
                    this.cmdShipping.CommandText = "SELECT Format FROM sales_parameters";
                }
            }
            else
            {
                if (FrmMain.pbDepartmentNo == true)
                {
                    if (FrmMain.pbIsSONumberBySales == true)
                    {
                        this.cmdShipping.CommandText = "SELECT salesformat.nextnumber FROM salesformat WHERE salesformat.name = \'SalesOrder\' and salesformat.CustomerSalesRep1Name_id = \'" + FrmMain.psEmployee_id + "\'";
                    }
                    else if (FrmMain.pbIsSOByLocation == true)
                    {
                        this.cmdShipping.CommandText = "SELECT salesformat.nextnumber FROM salesformat WHERE salesformat.name = \'SalesOrder\' and salesformat.location = \'" + FrmMain.pszLocation + "\'";
                    }
                    else
                    {
                        this.cmdShipping.CommandText = "SELECT salesformat.nextnumber FROM salesformat WHERE salesformat.name = \'SalesOrder\' and salesformat.department = \'" + FrmMain.pszDepartmentNo + "\'";
                    }
                }
                else
                {
                    this.cmdShipping.CommandText = "SELECT Format FROM sales.sales_parameters";
                }
            }
            // Fixed at 365 days before FrmMain.pdDate when this runs.
            this.cmdShipping.Parameters.Add("@DueDate1", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            this.cmdGetSONo.CommandText = "SELECT name FROM fax_personal_note";
            this.cmdGetSONo.Parameters.Add("@pcSalesOrderNo", System.Data.Odbc.OdbcType.NVarChar, 13);
            // The three markers take the three parameters in the order added: the one named
            // @pay_type_id supplies cmp_id, @lPosted starts false, and @date is the lower bound.
            // With the default, only unposted orders on or after that date are removed.
            this.cmdDelectSalesOrder.CommandText = "DELETE FROM SalesOrder WHERE cmp_id = ? and lPosted = ? and date >= ?";
            this.cmdDelectSalesOrder.Parameters.Add("@pay_type_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdDelectSalesOrder.Parameters.Add("@lPosted", System.Data.Odbc.OdbcType.Bit).Value = false;
            this.cmdDelectSalesOrder.Parameters.Add("@date", System.Data.Odbc.OdbcType.DateTime);
            // The part number goes into the parameter named @pay_type_id, as it is the only one
            // bound to part_no.
            this.cmdCheckInventory.CommandText = "SELECT numberonhand, Last_cost, Sale_tax, OutstandingPO FROM currentstock WHERE part_no = ?";
            this.cmdCheckInventory.Parameters.Add("@pay_type_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            // The parameter named @cmp_id, up to 40 characters, carries the part number for this
            // query.
            this.cmdCheckInvoice.CommandText = "SELECT part_no, total FROM salesinvoice_line WHERE part_no = ?";
            this.cmdCheckInvoice.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // The one marker takes the first parameter, @cmp_id, so the part number goes there,
            // not into @part_no.
            this.cmdConversion.CommandText = "SELECT standard_pack FROM stock_list WHERE part_no = ?";
            this.cmdConversion.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdConversion.Parameters.Add("@part_no", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdConversion.Parameters.Add("@BeginingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdCheckSONo.CommandText = bv.axad(43964);
            // Positional binding fills the markers with the customer first and the order number
            // second.
            this.cmdCheckSONo.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdCheckSONo.Parameters.Add("@pcSalesOrderNo", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.cmdCustomerDetail.CommandText = bv.axad(54771);
            this.cmdCustomerDetail.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdCustomerContact.CommandText = bv.axad(54296);
            this.cmdCustomerContact.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            // Both UPdate and BalanceDueC take fixed or shared values: UPdate is always 'T', and
            // BalanceDueC gets the same @BalanceDue as BalanceDue, so a balance of 100 is stored
            // in both columns.
            this.cmdInsertSalesOrder.CommandText = "INSERT INTO salesorder\r\n         (cmp_id,\r\n          total_amount,\r\n          notes,\r\n          misc_charge_amt,\r\n          freight_amt,\r\n          CustomerSalesRep1Name_id,\r\n          dis_inv,\r\r" +
                "\n          Dis_Precent,\r\n          dis_Amount,\r\n          cash,\r\n          pay_type_id,\r\n          exch_id,\r\n          date,\r\n    PONumber,\r\n     exch_rate,\r\n       UP" +
                "date,\r\n          BalanceDue,\r\n          DiscountDue,\r\n          BalanceDueC,\r\n          DueD" +
                "ate,\r\n          salesorder_number,\r\n          tax_table_id,\r\n          lwebshop,\r\n  " +
                "        department,\r\n          lPosted,\r\n          Account_Currency_Amount,\r\n          L" +
                "ocationCharge,\r\n          cTransportTerminal,\r\n          cTransportType,\r\n          cPackCha" +
                "rges,\r\n          Dis_Precent2,\r\n          Dis_Precent3,\r\n          salesperson,\r\n          " +
                "deposit,\r\n          averageCost,\r\n          DateCreated,\r\n          LastUpdated)\r\n  VALUES " +
                "(@cmp_id,\r\n          @total_amount,\r\n          @notes,\r\n          @misc_charge_amt,\r\n  " +
                "        @freight_amt,\r\n          @CustomerSalesRep1Name_id,\r\n          @dis_inv,\r\r\n      " +
                "    @Dis_Precent,\r\n          @dis_Amount,\r\n          @cash,\r\n          @pay_type_id,\r\n    " +
                "      @exch_id,\r\n          @date,\r\n          @PONumber, \r\n          @exch_rate,\r\n        " +
                "\'T\',\r\n          @BalanceDue,\r\n          @DiscountDue,\r\n          @BalanceDue,\r\n          @" +
                "DueDate,\r\n          @salesorder_number,\r\n          @tax_table_id,\r\n          @lwebshop,\r\n   " +
                "       @department,\r\n          @lPosted,\r\n          @Account_Currency_Amount,\r\n          @L" +
                "ocationCharge,\r\n          @cTransportTerminal,\r\n          @cTransportType,\r\n          @cPack" +
                "Charges,\r\n          @Dis_Precent2,\r\n     @Dis_Precent3,\r\n          @salesperson,\r\n          @" +
                "deposit,\r\n          @averageCost,\r\n          @DateCreated,\r\n          @LastUpdated)";
            // The driver binds by the order of these Adds, not by their names, so a parameter
            // added, removed or moved here shifts every value after it.
            this.cmdInsertSalesOrder.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrder.Parameters.Add("@total_amount", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@notes", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.cmdInsertSalesOrder.Parameters.Add("@misc_charge_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@freight_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdInsertSalesOrder.Parameters.Add("@dis_inv", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder.Parameters.Add("@Dis_Precent", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.cmdInsertSalesOrder.Parameters.Add("@dis_Amount", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder.Parameters.Add("@BeginingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder.Parameters.Add("@pay_type_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder.Parameters.Add("@PONumber", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.cmdInsertSalesOrder.Parameters.Add("@cash", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder.Parameters.Add("@exch_rate", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@BalanceDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@DiscountDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@InvoiceTotal", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@TaxDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@Account_Currency_Amount", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add(bv.axad(53559), System.Data.Odbc.OdbcType.NVarChar, 1);
            this.cmdInsertSalesOrder.Parameters.Add("@LocationCharge", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add(bv.axad(17172), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@tax_table_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder.Parameters.Add("@lwebshop", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder.Parameters.Add("@Dis_Precent2", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@Dis_Precent3", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add(bv.axad(33108), System.Data.Odbc.OdbcType.NVarChar, 2);
            this.cmdInsertSalesOrder.Parameters.Add(bv.axad(19815), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder.Parameters.Add("@salesperson", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder.Parameters.Add("@department", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder.Parameters.Add(bv.axad(18393), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder.Parameters.Add("@deposit", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder.Parameters.Add("@cTransportTerminal", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.cmdInsertSalesOrder.Parameters.Add("@LastUpdated", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder.Parameters.Add("@date", System.Data.Odbc.OdbcType.DateTime);
            // Same columns as cmdInsertSalesOrder, except that DueDate comes last in both the
            // column and value lists.
            this.cmdInsertSalesOrder1.CommandText = "INSERT INTO salesorder\r\n         (cmp_id,\r\n          total_amount,\r\n          notes,\r\n          misc_charge_amt,\r\n          freight_amt,\r\n          CustomerSalesRep1Name_id,\r\n          dis_inv,\r\r" +
                "\n          Dis_Precent,\r\n          dis_Amount,\r\n          cash,\r\n          pay_type_id,\r\n          exch_id,\r\n          date,\r\n    PONumber,\r\n     exch_rate,\r\n       UP" +
                "date,\r\n          BalanceDue,\r\n          DiscountDue,\r\n          BalanceDueC,\r\n          sal" +
                "esorder_number,\r\n          tax_table_id,\r\n          lwebshop,\r\n          department,\r\n      " +
                "    lPosted,\r\n          Account_Currency_Amount,\r\n          LocationCharge,\r\n          cTransp" +
                "ortTerminal,\r\n          cTransportType,\r\n          cPackCharges,\r\n          Dis_Precent2,\r\n" +
                "          Dis_Precent3,\r\n          salesperson,\r\n          deposit,\r\n          averageCost,\r\n  " +
                "        DateCreated,\r\n          LastUpdated,\r\r\n     DueDate)\r\n  VALUES (@cmp_id,\r\n      " +
                "    @total_amount,\r\n          @notes,\r\n          @misc_charge_amt,\r\n          @freight_amt,\r\n  " +
                "        @CustomerSalesRep1Name_id,\r\n          @dis_inv,\r\r\n          @Dis_Precent,\r\n          @" +
                "dis_Amount,\r\n          @cash,\r\n          @pay_type_id,\r\n          @exch_id,\r\n          @da" +
                "te,\r\n          @PONumber, \r\n          @exch_rate,\r\n          \'T\',\r\n          @BalanceDue,\r" +
                "\n          @DiscountDue,\r\n         @BalanceDue,\r\n          @salesorder_number,\r\n          " +
                "@tax_table_id,\r\n          @lwebshop,\r\n          @department,\r\n          @lPosted,\r\n          @" +
                "Account_Currency_Amount,\r\n          @LocationCharge,\r\n          @cTransportTerminal,\r\n    " +
                "      @cTransportType,\r\n          @cPackCharges,\r\n          @Dis_Precent2,\r\n          @Dis_Pre" +
                "cent3,\r\n          @salesperson,\r\n          @deposit,\r\n          @averageCost,\r\n          @Da" +
                "teCreated,\r\n          @LastUpdated,\r\n          @DueDate)";
            // This list repeats cmdInsertSalesOrder's in the same order, plus @LastDate at the
            // end; keep the two in step when either changes.
            this.cmdInsertSalesOrder1.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrder1.Parameters.Add("@total_amount", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@notes", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.cmdInsertSalesOrder1.Parameters.Add("@misc_charge_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@freight_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdInsertSalesOrder1.Parameters.Add("@dis_inv", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder1.Parameters.Add("@Dis_Precent", System.Data.Odbc.OdbcType.NVarChar, 2);
            this.cmdInsertSalesOrder1.Parameters.Add("@dis_Amount", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder1.Parameters.Add("@BeginingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder1.Parameters.Add("@pay_type_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder1.Parameters.Add("@PONumber", System.Data.Odbc.OdbcType.NVarChar, 30);
            this.cmdInsertSalesOrder1.Parameters.Add("@cash", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder1.Parameters.Add("@exch_rate", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@BalanceDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@DiscountDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@InvoiceTotal", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@TaxDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@Account_Currency_Amount", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add(bv.axad(53559), System.Data.Odbc.OdbcType.NVarChar, 1);
            this.cmdInsertSalesOrder1.Parameters.Add("@LocationCharge", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add(bv.axad(17172), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@tax_table_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder1.Parameters.Add("@lwebshop", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder1.Parameters.Add("@Dis_Precent2", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@Dis_Precent3", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add(bv.axad(33108), System.Data.Odbc.OdbcType.NVarChar, 2);
            this.cmdInsertSalesOrder1.Parameters.Add(bv.axad(19815), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder1.Parameters.Add("@salesperson", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder1.Parameters.Add("@department", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder1.Parameters.Add(bv.axad(18393), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder1.Parameters.Add("@deposit", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder1.Parameters.Add("@cTransportTerminal", System.Data.Odbc.OdbcType.NVarChar, 200);
            this.cmdInsertSalesOrder1.Parameters.Add("@LastUpdated", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder1.Parameters.Add("@date", System.Data.Odbc.OdbcType.DateTime);
            // Only this copy has @LastDate, so the two header inserts do not take the same number
            // of parameters.
            this.cmdInsertSalesOrder1.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
            this.cmdDeleteSalesOrderById.CommandText = bv.axad(54176);
            this.cmdDeleteSalesOrderById.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
            this.cmdInsertSalesOrder2.CommandText = bv.axad(843517);
            // Insert2 and Insert3 add nearly the same parameters in a different order:
            // @pay_type_id and the pair after 19586 sit in other places, and only Insert2 has
            // DueDate and the two exchange-rate fields. Copying a block from one to the other
            // shifts the positions.
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(57337), System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder2.Parameters.Add("@pcSalesOrderNo", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(18393), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add("@misc_charge_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add("@freight_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20099), System.Data.Odbc.OdbcType.Int);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(32655), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20122), System.Data.Odbc.OdbcType.Int);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(16780), System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(57328), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20221), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add("@cash", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(18120), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(4345), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20014), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20189), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add("@BeginingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(57317), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(19669), System.Data.Odbc.OdbcType.NVarChar, 5000);
            this.cmdInsertSalesOrder2.Parameters.Add("@pay_type_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(33326), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add("@DiscountDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(53559), System.Data.Odbc.OdbcType.NVarChar, 1);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(19586), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20449), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20466), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20431), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20351), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20372), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(16761), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(16723), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20225), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(35895), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20443), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20298), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(57232), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(19620), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20277), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(35853), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(35865), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder2.Parameters.Add("@LocationCharge", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(16814), System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(18092), System.Data.Odbc.OdbcType.NVarChar, 20);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(20148), System.Data.Odbc.OdbcType.NVarChar, 30);
            this.cmdInsertSalesOrder2.Parameters.Add("@LastUpdated", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(33737), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(33685), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(33542), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(57267), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(57256), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder2.Parameters.Add(bv.axad(57249), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder2.Parameters.Add("@ECNNumber", System.Data.Odbc.OdbcType.NVarChar, 15);
            // Fixed when this runs at FrmMain.pdDate plus piExpiryDays: 14 days gives a due date
            // two weeks after pdDate, and a negative count gives an earlier date.
            this.cmdInsertSalesOrder2.Parameters.Add("DueDate", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(FrmMain.piExpiryDays);
            this.cmdInsertSalesOrder2.Parameters.Add("@ExchangeRateON", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add("@ExchangeRateAC", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder2.Parameters.Add("@date", System.Data.Odbc.OdbcType.DateTime);
            this.cmdInsertSalesOrder3.CommandText = bv.axad(842736);
            // Unlike Insert2, this command ends with @LastDate and has no due date or
            // exchange-rate parameters.
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(57337), System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder3.Parameters.Add("@pcSalesOrderNo", System.Data.Odbc.OdbcType.NVarChar, 13);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(18393), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add("@misc_charge_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add("@freight_amt", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20099), System.Data.Odbc.OdbcType.Int);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(32655), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20122), System.Data.Odbc.OdbcType.Int);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(16780), System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(57328), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20221), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add("@cash", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(18120), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(4345), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add("@pay_type_id", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20014), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20189), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add("@BeginingDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(57317), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(19669), System.Data.Odbc.OdbcType.NVarChar, 5000);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(33326), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add("@DiscountDue", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(53559), System.Data.Odbc.OdbcType.NVarChar, 1);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(19586), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(16761), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(16723), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20449), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20466), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20431), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20351), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20372), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20225), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(35895), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20443), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20298), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(57232), System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(19620), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20277), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(35853), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(35865), System.Data.Odbc.OdbcType.NVarChar, 100);
            this.cmdInsertSalesOrder3.Parameters.Add("@LocationCharge", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(16814), System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(18092), System.Data.Odbc.OdbcType.NVarChar, 20);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(20148), System.Data.Odbc.OdbcType.NVarChar, 30);
            this.cmdInsertSalesOrder3.Parameters.Add("@LastUpdated", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(33737), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(33685), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(33542), System.Data.Odbc.OdbcType.NVarChar, 50);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(57267), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(57256), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder3.Parameters.Add(bv.axad(57249), System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdInsertSalesOrder3.Parameters.Add("@ECNNumber", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrder3.Parameters.Add("@date", System.Data.Odbc.OdbcType.DateTime);
            this.cmdInsertSalesOrder3.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
            // FrmMain.pszFalse goes into the text as the literal for lPosted, so the order named
            // by the one marker is set to whatever form that field holds when this runs.
            this.cmdInvoiceFromSO.CommandText = "Update SalesOrder SET lPosted = " + FrmMain.pszFalse + " WHERE salesorder_number = ?";
            this.cmdInvoiceFromSO.Parameters.Add("@salesorder_number", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine.CommandText = "INSERT INTO salesorder_line\r\n       (salesorder_number,\r\n       cmp_id,\r\n       po_no,\r\n       stat" +
                "us,\r\n       part_no,\r\n       sales_tax_table_id,\r\n       description,\r\n       standard_pac" +
                "k,\r\n       number_pack,\r\n       number,\r\n       selling_price_per_unit,\r\n       selling_" +
                "price_original,\r\n       discount_id,\r\n       deliver_qty,\r\n       to_be_deliver,\r\n      " +
                " standard_id,\r\n       standard_qty,\r\n       selling_price,\r\n       total,\r\n       date" +
                ",\r\n       sales_discount_percent,\r\n       sales_discount_amt,\r\n       selling_Average_cost" +
                ",\r\n       number_convert,\r\r\n     SerialNumber,\r\n       pfi_id)\r\n  VALUES (@salesorder_number" +
                ",\r\n          @cmp_id,\r\n          @po_no,\r\n          @status,\r\n          @part_no,\r\n    " +
                "@sales_tax_table_id,\r\n          @description,\r\n          @standard_pack,\r\n          @numbe" +
                "r_pack,\r\n          @number,\r\n          @selling_price_per_unit,\r\n          @selling_price_" +
                "original,\r\n          @discount_id,\r\n          @deliver_qty,\r\n          @to_be_deliver,\r\n  " +
                "        @standard_id,\r\n          @standard_qty,\r\n          @selling_price,\r\n          @total" +
                ",\r\n          @date,\r\n          @sales_discount_percent,\r\n          @sales_discount_amt,\r\n" +
                "          @selling_Average_cost,\r\n          @number_convert,\r\n     @SerialNumber,\r\r\n     @pfi_" +
                "id)";
            // Only these nine parameters are added to the line insert, in this order; the values
            // bind to them by position.
            this.cmdInsertSalesOrderLine.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrderLine.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdInsertSalesOrderLine.Parameters.Add(bv.axad(36322), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine.Parameters.Add(bv.axad(36280), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine.Parameters.Add("@dis_Amount", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine.Parameters.Add("@salesorder_number", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine.Parameters.Add("@cash", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrderLine.Parameters.Add("@exch_rate", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrderLine.Parameters.Add("@date", System.Data.Odbc.OdbcType.DateTime);
            // The two line inserts take the same nine parameters in the same order; this one adds
            // @LastDate at the end.
            this.cmdInsertSalesOrderLine1.CommandText = bv.axad(65272);
            this.cmdInsertSalesOrderLine1.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            this.cmdInsertSalesOrderLine1.Parameters.Add("@cmp_id", System.Data.Odbc.OdbcType.NVarChar, 40);
            this.cmdInsertSalesOrderLine1.Parameters.Add(bv.axad(36322), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine1.Parameters.Add(bv.axad(36280), System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine1.Parameters.Add("@dis_Amount", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine1.Parameters.Add("@salesorder_number", System.Data.Odbc.OdbcType.NVarChar, 15);
            this.cmdInsertSalesOrderLine1.Parameters.Add("@cash", System.Data.Odbc.OdbcType.Bit);
            this.cmdInsertSalesOrderLine1.Parameters.Add("@exch_rate", System.Data.Odbc.OdbcType.Double);
            this.cmdInsertSalesOrderLine1.Parameters.Add("@date", System.Data.Odbc.OdbcType.DateTime);
            this.cmdInsertSalesOrderLine1.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
            // The one marker takes the Int parameter named @LastDate, so the transaction number
            // has to be given as an integer.
            this.cmdDelectSerialNumber_line.CommandText = "DELETE FROM serialnumber WHERE transactionnumber = ?";
            this.cmdDelectSerialNumber_line.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
            // Same test as the customer lists above, so the customer list follows the same
            // authority rule.
            if ((FrmMain.pbDepartmentNo == false) || (FrmMain.pbIsSupervisor == true))
            {
                this.cmdCustomerList.CommandText = bv.axad(836780) + FrmMain.pszSalesAuthority + bv.axad(322024);
            }
            else
            {
                this.cmdCustomerList.CommandText = bv.axad(835709) + FrmMain.psEmployee_id + bv.axad(838927);
            }
            // The two database kinds differ only in the start of the text; the tail and the
            // pszFalse splice are the same.
            if (FrmMain.piDatabase == 1)
            {
                this.cmdOpenSalesOrder.CommandText = bv.axad(52830) + FrmMain.pszFalse + bv.axad(51393);
            }
            else
            {
                this.cmdOpenSalesOrder.CommandText = bv.axad(51384) + FrmMain.pszFalse + bv.axad(51393);
            }
            // Added with no value, so the due date has to be set before cmdOpenSalesOrder runs.
            this.cmdOpenSalesOrder.Parameters.Add("DueDate", System.Data.Odbc.OdbcType.DateTime, 0);
            // The status list text depends on FrmMain.psLanguage; both forms end with pszFalse
            // spliced in.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                this.cmdStatusList.CommandText = bv.axad(62928) + FrmMain.pszFalse;
            }
            else
            {
                this.cmdStatusList.CommandText = bv.axad(62639) + FrmMain.pszFalse;
            }
            this.cmdSalesOrderHistory.CommandText = bv.axad(839111);
            // Neither parameter gets a value here; both have to be set before the history query
            // runs.
            this.cmdSalesOrderHistory.Parameters.Add("DueDate", System.Data.Odbc.OdbcType.DateTime, 0);
            this.cmdSalesOrderHistory.Parameters.Add("@LastDate", System.Data.Odbc.OdbcType.Int);
        }
    }
}

#pragma warning restore 1591
