/*
 * Saves an invoice form's line rows to the database through a set of prepared commands that join
 * the shared FrmMain.pTransaction. SaveInvoiceDetails and SaveBackOrderDetails each walk the bbg
 * view three times. They switch its RowStateFilter to send deletions, then insertions, then
 * updates, and finish on CurrentRows. The back-order variant adds a last pass that writes each
 * row's fAmount. SaveSalesDetails first fills each row's fEx_amt through AllocateTax or
 * ApplyTaxRate and then inserts the qualifying rows, while SaveCustomerTransaction writes one
 * header-level entry. Every command runs only while bca is true, and an exception is passed to cau
 * as a message while the loop moves on.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Sends the pending changes of bbg in the order deletes, inserts, updates, using ayb, axz
        /// and ayc in turn. Switching RowStateFilter makes the same view yield only rows in that
        /// state. Header values come from bbh and the date from bij, so bbh must already hold the
        /// invoice header row. The method neither begins nor commits FrmMain.pTransaction.
        /// </summary>
        private void SaveInvoiceDetails()
        {
            // With the Deleted filter the view exposes removed rows through their original
            // version, so z_tran_id can still be read from a row whose current version no longer
            // exists.
            this.bbg.RowStateFilter = DataViewRowState.Deleted;
            if (this.bbg.Count > 0)
            {
                // The command is tied to the shared transaction only when there is work; with no
                // rows the loop below does nothing and the command keeps whatever transaction it
                // had.
                this.ayb.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.bbg.Count; i++)
            {
                // Only the key goes to the delete command; a row whose z_tran_id is DBNull is sent
                // as DBNull.
                this.ayb.Parameters["z_tran_id"].Value = this.bbg[i]["z_tran_id"];
                try
                {
                    // When bca is false the parameters are still filled but nothing is executed,
                    // so the whole pass becomes a dry run.
                    if (this.bca)
                    {
                        this.ayb.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    // The error is reported through cau and swallowed, so the loop goes on with
                    // the next row and nothing here rolls back the transaction. A parameter name
                    // that the command lacks throws outside this try and does leave the method.
                    this.cau(exception.Message);
                }
            }
            string partNo = "";
            // Added rows are the new lines. Editing one below keeps it in the Added state, so the
            // view's count and positions stay the same during the loop.
            this.bbg.RowStateFilter = DataViewRowState.Added;
            if (this.bbg.Count > 0)
            {
                this.axz.Transaction = FrmMain.pTransaction;
            }
            for (int k = 0; k < this.bbg.Count; k++)
            {
                try
                {
                    // ToString on a DBNull cell gives an empty string, so a missing part number
                    // falls through to the header's value below; the catch covers a missing
                    // column.
                    partNo = this.bbg[k]["cPartNo"].ToString().Trim();
                }
                catch
                {
                    partNo = "";
                }
                if (string.IsNullOrEmpty(partNo))
                {
                    // A blank part number is replaced by the header's cPartNo in the row itself,
                    // not only in the parameter, so the filled value stays in the table after the
                    // save.
                    this.bbg[k]["cPartNo"] = this.bbh["cPartNo"];
                    this.bbg[k].EndEdit();
                }
                // Parameters are looked up by name, with or without a leading @ exactly as
                // declared on the command, so every name used here must exist there.
                this.axz.Parameters["@z_upd_by"].Value = FrmMain.psEmployee_id;
                this.axz.Parameters["fQuantity"].Value = this.bbg[k]["fQuantity"];
                this.axz.Parameters["cUnit"].Value = this.bbg[k]["cUnit"];
                this.axz.Parameters["cRemark"].Value = this.bbg[k]["cRemark"];
                this.axz.Parameters["bBackOrder"].Value = this.bbg[k]["bBackOrder"];
                this.axz.Parameters["cFactor"].Value = this.bbg[k]["cFactor"];
                this.axz.Parameters["cItem"].Value = this.bbg[k]["cItem"];
                this.axz.Parameters["cItemName"].Value = this.bbg[k]["cItemName"];
                this.axz.Parameters["Invoice_Detail_id"].Value = this.bbg[k]["Invoice_Detail_id"];
                this.axz.Parameters["cDescription"].Value = this.bbg[k]["cDescription"];
                this.axz.Parameters["cLocation"].Value = this.bbg[k]["cLocation"];
                // The transaction date comes from bij with its time part dropped, and the customer
                // from the header row, so every inserted line shares them.
                this.axz.Parameters["@dTranDate"].Value = this.bij.Value.Date;
                this.axz.Parameters["@Customer_id"].Value = this.bbh["Customer_id"];
                this.axz.Parameters["cNote"].Value = this.bbg[k]["cNote"];
                // Inserted lines are always marked posted; the update pass below copies bPost from
                // the row instead.
                this.axz.Parameters["bPost"].Value = true;
                // With bja checked, the whole line value goes to the outstanding balance instead
                // of the amount. A row with fValue 120 is sent as fValue 0, fAmount 0 and
                // fAmount_bal 120; unchecked, it is sent as 120, 120 and 0.
                if (this.bja.Checked)
                {
                    this.axz.Parameters["fValue"].Value = 0;
                    this.axz.Parameters["fAmount"].Value = 0;
                    this.axz.Parameters["fAmount_bal"].Value = this.bbg[k]["fValue"];
                }
                else
                {
                    this.axz.Parameters["fValue"].Value = this.bbg[k]["fValue"];
                    this.axz.Parameters["fAmount"].Value = this.bbg[k]["fValue"];
                    this.axz.Parameters["fAmount_bal"].Value = 0;
                }
                this.axz.Parameters["fEx_rate"].Value = this.bbg[k]["fEx_rate"];
                // fEx_subtotal always carries the row's fValue, whichever branch above was taken.
                this.axz.Parameters["fEx_subtotal"].Value = this.bbg[k]["fValue"];
                this.axz.Parameters["fEx_tax"].Value = this.bbg[k]["fEx_tax"];
                this.axz.Parameters["@nFC_id"].Value = this.bdp;
                this.axz.Parameters["UOM_id"].Value = this.bbg[k]["UOM_id"];
                this.axz.Parameters["fEx_bal"].Value = this.bbg[k]["fEx_bal"];
                this.axz.Parameters["cTranType"].Value = this.bbg[k]["cTranType"];
                this.axz.Parameters["SSCodeGrp_id"].Value = this.bbg[k]["SSCodeGrp_id"];
                this.axz.Parameters["SSCode1_id"].Value = this.bbg[k]["SSCode1_id"];
                this.axz.Parameters["SSCode2_id"].Value = this.bbg[k]["SSCode2_id"];
                this.axz.Parameters["EX_CAT_CurDay"].Value = this.bbg[k]["EX_CAT_CurDay"];
                this.axz.Parameters["SSCode3_id"].Value = this.bbg[k]["SSCode3_id"];
                this.axz.Parameters["SSCode4_id"].Value = this.bbg[k]["SSCode4_id"];
                this.axz.Parameters["Sales_Order_id"].Value = this.bbg[k]["Sales_Order_id"];
                this.axz.Parameters["cPartNo"].Value = this.bbg[k]["cPartNo"];
                this.axz.Parameters["cSerialNo"].Value = this.bbg[k]["cSerialNo"];
                // @Sales_Order_id and Sales_Order_id are separate parameters: the row's order id
                // goes to the second while the first is always DBNull.
                this.axz.Parameters["@Sales_Order_id"].Value = DBNull.Value;
                this.axz.Parameters["Sales_Order_Detail_id"].Value = this.bbg[k]["Sales_Order_Detail_id"];
                this.axz.Parameters["Sales_Detail_id"].Value = this.bbg[k]["Sales_Detail_id"];
                // A line without its own price group inherits the header's nPriceGrop; only a
                // DBNull cell triggers this, not a zero.
                if (this.bbg[k]["nPriceGrop"] is DBNull)
                {
                    this.axz.Parameters["nPriceGrop"].Value = this.bbh["nPriceGrop"];
                }
                else
                {
                    this.axz.Parameters["nPriceGrop"].Value = this.bbg[k]["nPriceGrop"];
                }
                // All rows written in one save share the timestamp held in FrmMain.pdTimeStamp
                // instead of each reading the clock.
                this.axz.Parameters["@z_upd_when"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.bca)
                    {
                        this.axz.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    this.cau(exception2.Message);
                }
            }
            // ModifiedCurrent yields edited existing rows with their current values. Unlike the
            // insert pass, amounts, balances, bPost and nPriceGrop are copied from the row as they
            // stand, with no fallback to the header.
            this.bbg.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (this.bbg.Count > 0)
            {
                this.ayc.Transaction = FrmMain.pTransaction;
            }
            for (int j = 0; j < this.bbg.Count; j++)
            {
                this.ayc.Parameters["@z_upd_by"].Value = FrmMain.psEmployee_id;
                this.ayc.Parameters["fQuantity"].Value = this.bbg[j]["fQuantity"];
                this.ayc.Parameters["cUnit"].Value = this.bbg[j]["cUnit"];
                this.ayc.Parameters["cRemark"].Value = this.bbg[j]["cRemark"];
                this.ayc.Parameters["bBackOrder"].Value = this.bbg[j]["bBackOrder"];
                this.ayc.Parameters["cFactor"].Value = this.bbg[j]["cFactor"];
                this.ayc.Parameters["cItem"].Value = this.bbg[j]["cItem"];
                this.ayc.Parameters["cItemName"].Value = this.bbg[j]["cItemName"];
                this.ayc.Parameters["Invoice_Detail_id"].Value = this.bbg[j]["Invoice_Detail_id"];
                this.ayc.Parameters["cLocation"].Value = this.bbg[j]["cLocation"];
                this.ayc.Parameters["cDescription"].Value = this.bbg[j]["cDescription"];
                this.ayc.Parameters["@dTranDate"].Value = this.bij.Value.Date;
                this.ayc.Parameters["@Customer_id"].Value = this.bbh["Customer_id"];
                this.ayc.Parameters["cNote"].Value = this.bbg[j]["cNote"];
                this.ayc.Parameters["bPost"].Value = this.bbg[j]["bPost"];
                this.ayc.Parameters["fValue"].Value = this.bbg[j]["fValue"];
                this.ayc.Parameters["fEx_rate"].Value = this.bbg[j]["fEx_rate"];
                this.ayc.Parameters["fAmount"].Value = this.bbg[j]["fAmount"];
                this.ayc.Parameters["fAmount_bal"].Value = this.bbg[j]["fAmount_bal"];
                this.ayc.Parameters["fEx_subtotal"].Value = this.bbg[j]["fEx_subtotal"];
                this.ayc.Parameters["fEx_tax"].Value = this.bbg[j]["fEx_tax"];
                this.ayc.Parameters["@nFC_id"].Value = this.bdp;
                this.ayc.Parameters["UOM_id"].Value = this.bbg[j]["UOM_id"];
                this.ayc.Parameters["fEx_bal"].Value = this.bbg[j]["fEx_bal"];
                this.ayc.Parameters["cTranType"].Value = this.bbg[j]["cTranType"];
                this.ayc.Parameters["SSCodeGrp_id"].Value = this.bbg[j]["SSCodeGrp_id"];
                this.ayc.Parameters["SSCode1_id"].Value = this.bbg[j]["SSCode1_id"];
                this.ayc.Parameters["SSCode2_id"].Value = this.bbg[j]["SSCode2_id"];
                this.ayc.Parameters["EX_CAT_CurDay"].Value = this.bbg[j]["EX_CAT_CurDay"];
                this.ayc.Parameters["SSCode3_id"].Value = this.bbg[j]["SSCode3_id"];
                this.ayc.Parameters["SSCode4_id"].Value = this.bbg[j]["SSCode4_id"];
                this.ayc.Parameters["Sales_Order_id"].Value = this.bbg[j]["Sales_Order_id"];
                this.ayc.Parameters["cPartNo"].Value = this.bbg[j]["cPartNo"];
                this.ayc.Parameters["cSerialNo"].Value = this.bbg[j]["cSerialNo"];
                this.ayc.Parameters["Sales_Order_Detail_id"].Value = this.bbg[j]["Sales_Order_Detail_id"];
                this.ayc.Parameters["Sales_Detail_id"].Value = this.bbg[j]["Sales_Detail_id"];
                this.ayc.Parameters["nPriceGrop"].Value = this.bbg[j]["nPriceGrop"];
                this.ayc.Parameters["@z_upd_when"].Value = FrmMain.pdTimeStamp;
                // z_tran_id picks the record to update; the other parameters carry its new values.
                this.ayc.Parameters["z_tran_id"].Value = this.bbg[j]["z_tran_id"];
                try
                {
                    if (this.bca)
                    {
                        this.ayc.ExecuteNonQuery();
                    }
                }
                catch (Exception exception3)
                {
                    this.cau(exception3.Message);
                }
            }
            // CurrentRows is the view's default state filter; leaving Added or ModifiedCurrent on
            // would hide the other rows from any later reader of bbg.
            this.bbg.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Runs the same three passes as SaveInvoiceDetails, for back-order lines. Inserts always
        /// book the full value as balance rather than amount, and the update pass picks its amounts
        /// from FrmMain.pbIsCompleteOrder. A fourth pass over all current rows sends each row's
        /// fAmount to bar, keyed by z_tran_id.
        /// </summary>
        private void SaveBackOrderDetails()
        {
            // Deletions, and the part-number fill for new lines further down, work exactly as in
            // SaveInvoiceDetails.
            this.bbg.RowStateFilter = DataViewRowState.Deleted;
            if (this.bbg.Count > 0)
            {
                this.ayb.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.bbg.Count; i++)
            {
                this.ayb.Parameters["z_tran_id"].Value = this.bbg[i]["z_tran_id"];
                try
                {
                    if (this.bca)
                    {
                        this.ayb.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.cau(exception.Message);
                }
            }
            string partNo = "";
            this.bbg.RowStateFilter = DataViewRowState.Added;
            if (this.bbg.Count > 0)
            {
                this.axz.Transaction = FrmMain.pTransaction;
            }
            for (int k = 0; k < this.bbg.Count; k++)
            {
                try
                {
                    partNo = this.bbg[k]["cPartNo"].ToString().Trim();
                }
                catch
                {
                    partNo = "";
                }
                if (string.IsNullOrEmpty(partNo))
                {
                    this.bbg[k]["cPartNo"] = this.bbh["cPartNo"];
                    this.bbg[k].EndEdit();
                }
                this.axz.Parameters["@z_upd_by"].Value = FrmMain.psEmployee_id;
                this.axz.Parameters["fQuantity"].Value = this.bbg[k]["fQuantity"];
                this.axz.Parameters["cUnit"].Value = this.bbg[k]["cUnit"];
                this.axz.Parameters["cRemark"].Value = this.bbg[k]["cRemark"];
                this.axz.Parameters["bBackOrder"].Value = this.bbg[k]["bBackOrder"];
                this.axz.Parameters["cFactor"].Value = this.bbg[k]["cFactor"];
                this.axz.Parameters["cItem"].Value = this.bbg[k]["cItem"];
                this.axz.Parameters["cItemName"].Value = this.bbg[k]["cItemName"];
                this.axz.Parameters["Invoice_Detail_id"].Value = this.bbg[k]["Invoice_Detail_id"];
                this.axz.Parameters["cDescription"].Value = this.bbg[k]["cDescription"];
                this.axz.Parameters["cLocation"].Value = this.bbg[k]["cLocation"];
                this.axz.Parameters["@dTranDate"].Value = this.bij.Value.Date;
                this.axz.Parameters["@Customer_id"].Value = this.bbh["Customer_id"];
                this.axz.Parameters["cNote"].Value = this.bbg[k]["cNote"];
                // New back-order lines are posted with no amount and their value carried as
                // balance. An fValue of 80 gives fValue 0, fAmount 0, fAmount_bal 80 and
                // fEx_subtotal 80, the same split SaveInvoiceDetails uses when bja is checked.
                this.axz.Parameters["bPost"].Value = true;
                this.axz.Parameters["fValue"].Value = 0;
                this.axz.Parameters["fEx_rate"].Value = this.bbg[k]["fEx_rate"];
                this.axz.Parameters["fAmount"].Value = 0;
                this.axz.Parameters["fAmount_bal"].Value = this.bbg[k]["fValue"];
                this.axz.Parameters["fEx_subtotal"].Value = this.bbg[k]["fValue"];
                this.axz.Parameters["fEx_tax"].Value = this.bbg[k]["fEx_tax"];
                this.axz.Parameters["@nFC_id"].Value = this.bdp;
                this.axz.Parameters["UOM_id"].Value = this.bbg[k]["UOM_id"];
                this.axz.Parameters["fEx_bal"].Value = this.bbg[k]["fEx_bal"];
                this.axz.Parameters["cTranType"].Value = this.bbg[k]["cTranType"];
                this.axz.Parameters["SSCodeGrp_id"].Value = this.bbg[k]["SSCodeGrp_id"];
                this.axz.Parameters["SSCode1_id"].Value = this.bbg[k]["SSCode1_id"];
                this.axz.Parameters["SSCode2_id"].Value = this.bbg[k]["SSCode2_id"];
                this.axz.Parameters["EX_CAT_CurDay"].Value = this.bbg[k]["EX_CAT_CurDay"];
                this.axz.Parameters["SSCode3_id"].Value = this.bbg[k]["SSCode3_id"];
                this.axz.Parameters["SSCode4_id"].Value = this.bbg[k]["SSCode4_id"];
                this.axz.Parameters["Sales_Order_id"].Value = this.bbg[k]["Sales_Order_id"];
                this.axz.Parameters["cPartNo"].Value = this.bbg[k]["cPartNo"];
                this.axz.Parameters["cSerialNo"].Value = this.bbg[k]["cSerialNo"];
                this.axz.Parameters["@Sales_Order_id"].Value = DBNull.Value;
                this.axz.Parameters["Sales_Order_Detail_id"].Value = this.bbg[k]["Sales_Order_Detail_id"];
                this.axz.Parameters["Sales_Detail_id"].Value = this.bbg[k]["Sales_Detail_id"];
                if (this.bbg[k]["nPriceGrop"] is DBNull)
                {
                    this.axz.Parameters["nPriceGrop"].Value = this.bbh["nPriceGrop"];
                }
                else
                {
                    this.axz.Parameters["nPriceGrop"].Value = this.bbg[k]["nPriceGrop"];
                }
                this.axz.Parameters["@z_upd_when"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.bca)
                    {
                        this.axz.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    this.cau(exception2.Message);
                }
            }
            this.bbg.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (this.bbg.Count > 0)
            {
                this.ayc.Transaction = FrmMain.pTransaction;
            }
            for (int j = 0; j < this.bbg.Count; j++)
            {
                this.ayc.Parameters["@z_upd_by"].Value = FrmMain.psEmployee_id;
                this.ayc.Parameters["fQuantity"].Value = this.bbg[j]["fQuantity"];
                this.ayc.Parameters["cUnit"].Value = this.bbg[j]["cUnit"];
                this.ayc.Parameters["cRemark"].Value = this.bbg[j]["cRemark"];
                this.ayc.Parameters["bBackOrder"].Value = this.bbg[j]["bBackOrder"];
                this.ayc.Parameters["cFactor"].Value = this.bbg[j]["cFactor"];
                this.ayc.Parameters["cItem"].Value = this.bbg[j]["cItem"];
                this.ayc.Parameters["cItemName"].Value = this.bbg[j]["cItemName"];
                this.ayc.Parameters["Invoice_Detail_id"].Value = this.bbg[j]["Invoice_Detail_id"];
                this.ayc.Parameters["cLocation"].Value = this.bbg[j]["cLocation"];
                this.ayc.Parameters["cDescription"].Value = this.bbg[j]["cDescription"];
                this.ayc.Parameters["@dTranDate"].Value = this.bij.Value.Date;
                this.ayc.Parameters["@Customer_id"].Value = this.bbh["Customer_id"];
                this.ayc.Parameters["cNote"].Value = this.bbg[j]["cNote"];
                this.ayc.Parameters["bPost"].Value = this.bbg[j]["bPost"];
                // When the order is complete, the row's own fAmount is cleared to 0 and its fValue
                // moves to the balance. Otherwise fValue is sent as the row's fAmount, and the
                // balance is read from the fAmt_bal column, a different column name from the
                // fAmount_bal that SaveInvoiceDetails reads.
                if (FrmMain.pbIsCompleteOrder)
                {
                    // This write changes the table, not just the parameter, and the zero is what
                    // the final pass below sends to bar for this row.
                    this.bbg[j]["fAmount"] = 0;
                    this.ayc.Parameters["fValue"].Value = 0;
                    this.ayc.Parameters["fEx_rate"].Value = this.bbg[j]["fEx_rate"];
                    this.ayc.Parameters["fAmount"].Value = 0;
                    this.ayc.Parameters["fEx_subtotal"].Value = this.bbg[j]["fValue"];
                    this.ayc.Parameters["fAmount_bal"].Value = this.bbg[j]["fValue"];
                }
                else
                {
                    this.ayc.Parameters["fValue"].Value = this.bbg[j]["fAmount"];
                    this.ayc.Parameters["fEx_rate"].Value = this.bbg[j]["fEx_rate"];
                    this.ayc.Parameters["fAmount"].Value = this.bbg[j]["fAmount"];
                    this.ayc.Parameters["fEx_subtotal"].Value = this.bbg[j]["fEx_subtotal"];
                    this.ayc.Parameters["fAmount_bal"].Value = this.bbg[j]["fAmt_bal"];
                }
                this.ayc.Parameters["fEx_tax"].Value = this.bbg[j]["fEx_tax"];
                this.ayc.Parameters["@nFC_id"].Value = this.bdp;
                this.ayc.Parameters["UOM_id"].Value = this.bbg[j]["UOM_id"];
                this.ayc.Parameters["fEx_bal"].Value = this.bbg[j]["fEx_bal"];
                this.ayc.Parameters["cTranType"].Value = this.bbg[j]["cTranType"];
                this.ayc.Parameters["SSCodeGrp_id"].Value = this.bbg[j]["SSCodeGrp_id"];
                this.ayc.Parameters["SSCode1_id"].Value = this.bbg[j]["SSCode1_id"];
                this.ayc.Parameters["SSCode2_id"].Value = this.bbg[j]["SSCode2_id"];
                this.ayc.Parameters["EX_CAT_CurDay"].Value = this.bbg[j]["EX_CAT_CurDay"];
                this.ayc.Parameters["SSCode3_id"].Value = this.bbg[j]["SSCode3_id"];
                this.ayc.Parameters["SSCode4_id"].Value = this.bbg[j]["SSCode4_id"];
                this.ayc.Parameters["Sales_Order_id"].Value = this.bbg[j]["Sales_Order_id"];
                this.ayc.Parameters["cPartNo"].Value = this.bbg[j]["cPartNo"];
                this.ayc.Parameters["cSerialNo"].Value = this.bbg[j]["cSerialNo"];
                this.ayc.Parameters["Sales_Order_Detail_id"].Value = this.bbg[j]["Sales_Order_Detail_id"];
                this.ayc.Parameters["Sales_Detail_id"].Value = this.bbg[j]["Sales_Detail_id"];
                this.ayc.Parameters["nPriceGrop"].Value = this.bbg[j]["nPriceGrop"];
                this.ayc.Parameters["@z_upd_when"].Value = FrmMain.pdTimeStamp;
                this.ayc.Parameters["z_tran_id"].Value = this.bbg[j]["z_tran_id"];
                try
                {
                    if (this.bca)
                    {
                        this.ayc.ExecuteNonQuery();
                    }
                }
                catch (Exception exception3)
                {
                    this.cau(exception3.Message);
                }
            }
            // CurrentRows holds the rows just inserted and those just updated, and also unchanged
            // ones, so every remaining line gets the final write; deleted rows are left out.
            this.bbg.RowStateFilter = DataViewRowState.CurrentRows;
            if (this.bbg.Count > 0)
            {
                this.bar.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.bbg.Count; i++)
            {
                // The value written is the row's fAmount as it now stands, including any zero set
                // above for a complete order.
                this.bar.Parameters["fValue"].Value = this.bbg[i]["fAmount"];
                this.bar.Parameters["z_tran_id"].Value = this.bbg[i]["z_tran_id"];
                try
                {
                    if (this.bca)
                    {
                        this.bar.ExecuteNonQuery();
                    }
                }
                catch (Exception exception4)
                {
                    this.cau(exception4.Message);
                }
            }
        }

        /// <summary>
        /// Writes one customer ledger entry for the invoice through azi. It first makes bbh the
        /// binding's current row of bgr, so later calls to the other save methods read that row as
        /// the header. Amounts come from bdc, bcz and bde, filled outside this method, and dates
        /// from bik and bko.
        /// </summary>
        private void SaveCustomerTransaction(string tranType, string paidTo, string number, int row)
        {
            DataRowView current = (DataRowView) base.BindingContext[this.bgr].Current;
            this.bbh = current;
            int creditPeriod = 0;
            try
            {
                // The credit period is read from the row at index row of bgr, which need not be
                // the current row taken above. A DBNull cell or a value not boxed as int leaves
                // the period at 0.
                creditPeriod = (int) this.bgr[row]["nCreditPeriod"];
            }
            catch
            {
            }
            DateTime invoiceDate = this.bik.Value;
            // The credit date is the invoice date moved forward by that many days, so day 1 with a
            // period of 30 gives day 31 of a 31-day month. It keeps bik's time part, while
            // @dTranDate below takes only the date.
            DateTime creditDate = invoiceDate.AddDays((double) creditPeriod);
            this.azi.Parameters["@z_upd_by"].Value = FrmMain.psEmployee_id;
            this.azi.Parameters["@fAmount"].Value = this.bdc;
            // fQuantity and @fAmount_bal both take bcz, while @fAmount takes bdc.
            this.azi.Parameters["fQuantity"].Value = this.bcz;
            this.azi.Parameters["@fAmount_bal"].Value = this.bcz;
            this.azi.Parameters["fEx_bal"].Value = this.bde;
            this.azi.Parameters["cRemark"].Value = this.bjo.Text;
            this.azi.Parameters["@cPaid_To"].Value = paidTo;
            this.azi.Parameters["@Cheque_id"].Value = this.beh;
            this.azi.Parameters["@bOverseas"].Value = false;
            this.azi.Parameters["bPost"].Value = true;
            this.azi.Parameters["@dCentury"].Value = false;
            this.azi.Parameters["@cNum"].Value = number;
            this.azi.Parameters["cTranType"].Value = tranType;
            this.azi.Parameters["@dTranDate"].Value = this.bik.Value.Date;
            this.azi.Parameters["@dDue_Date"].Value = this.bko.Value.Date;
            this.azi.Parameters["@IO"].Value = creditDate;
            this.azi.Parameters["@bForce"].Value = true;
            this.azi.Parameters["cLocation"].Value = FrmMain.pszLocation;
            this.azi.Parameters["Invoice_id"].Value = this.bbh["Invoice_id"];
            this.azi.Parameters["Customer_id"].Value = this.bbh["Customer_id"];
            this.azi.Parameters["@z_upd_when"].Value = FrmMain.pdTimeStamp;
            // Any comboBox12 selection past the first entry records the full bdc as paid on the
            // invoice date. Index 0, or -1 with nothing selected, records 0 paid and a DBNull pay
            // date.
            if (this.comboBox12.SelectedIndex > 0)
            {
                this.azi.Parameters["@fAmount_Paid"].Value = this.bdc;
                this.azi.Parameters["@dPR_Curday"].Value = this.bik.Value.Date;
            }
            else
            {
                this.azi.Parameters["@fAmount_Paid"].Value = 0;
                this.azi.Parameters["@dPR_Curday"].Value = DBNull.Value;
            }
            try
            {
                if (this.bca)
                {
                    // azi is not given FrmMain.pTransaction in this method, so it runs with
                    // whatever transaction the command already holds.
                    this.azi.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                this.cau(exception.Message);
            }
        }

        /// <summary>
        /// Splits fEx_tax over the non-back-order rows of dv in proportion to each row's net,
        /// fQuantity minus cFactor, then stores (share + net) × mfEx_rate, rounded, in fEx_amt. The
        /// first pass sums the nets and finds the last row that gets a share; the second writes the
        /// shares. Rows with a net of zero or less are left untouched.
        /// </summary>
        private void AllocateTax(DataView dv, double fEx_tax, double mfEx_rate)
        {
            double total = 0.0;
            double allocated = 0.0;
            int last = -1;
            // The filter hides back-order rows for both passes. It replaces any RowFilter the view
            // had, and the method ends with an empty filter rather than the earlier one.
            dv.RowFilter = "bBackOrder = false";
            for (int i = 0; i < dv.Count; i++)
            {
                double quantity = 0.0;
                double factor = 0.0;
                try
                {
                    // The cast unboxes, so only a cell holding a double is read. DBNull, text or
                    // another numeric type throws and counts as 0.
                    quantity = (double) dv[i]["fQuantity"];
                }
                catch
                {
                }
                try
                {
                    // A missing or non-double cFactor counts as 0, so the row's net is then its
                    // full quantity.
                    factor = (double) dv[i]["cFactor"];
                }
                catch
                {
                }
                // Weights come only from non-back-order rows with a positive net, the same rows
                // that get a share. E.g. tax 10 with nets 30 (back order), 50 and 20 (last) gives a
                // total of 70, so the 50 row gets 7.14 and the last row gets the other 2.86.
                if (quantity - factor > 0.0)
                {
                    total += quantity - factor;
                    // last ends as the highest index with a positive net, or -1 when there is
                    // none, in which case the second pass writes nothing.
                    last = i;
                }
            }
            allocated = 0.0;
            // Setting the same filter again gives the second pass the same rows in the same order,
            // so j == last still names the same row; writing fEx_amt leaves bBackOrder alone.
            dv.RowFilter = "bBackOrder = false";
            for (int j = 0; j < dv.Count; j++)
            {
                double tax;
                double quantity = 0.0;
                double factor = 0.0;
                try
                {
                    quantity = (double) dv[j]["fQuantity"];
                }
                catch
                {
                }
                try
                {
                    factor = (double) dv[j]["cFactor"];
                }
                catch
                {
                }
                quantity -= factor;
                if (quantity > 0.0)
                {
                    // The last row with a positive net takes fEx_tax minus what was already
                    // handed out, so rounding differences land here.
                    if (j == last)
                    {
                        // Rounding is done on a decimal, to FrmMain.piDecimal places with the
                        // midpoint rule in FrmMain.pMRound, and the result is turned back into a
                        // double.
                        tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(fEx_tax - allocated), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        // Only positive nets make up the total, so it is positive whenever a row
                        // reaches this division.
                        tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(fEx_tax * quantity / total), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    // allocated sums the rounded shares, so the remainder given to the last row
                    // makes the shares add up to fEx_tax, within double precision.
                    allocated += tax;
                    // fEx_amt is the net plus its tax share, scaled by mfEx_rate. A net of 50 with
                    // a share of 7.14 and a rate of 2 gives 114.28; the net already has cFactor
                    // subtracted.
                    dv[j]["fEx_amt"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((tax + quantity) * mfEx_rate), FrmMain.piDecimal, FrmMain.pMRound));
                    // EndEdit commits the pending edit on the row, so the value is in the table
                    // when the rows are later written out.
                    dv[j].EndEdit();
                }
            }
            dv.RowFilter = "";
        }

        /// <summary>
        /// Sets fEx_amt on each non-back-order row with a positive net to net × fEx_tax, rounded
        /// with the same places and midpoint rule; a net of 4 with fEx_tax 2.5 gives 10. There is
        /// no shared total, so each row is computed on its own. The view's RowFilter is left empty
        /// afterwards.
        /// </summary>
        private void ApplyTaxRate(DataView dv, double fEx_tax)
        {
            dv.RowFilter = "bBackOrder = false";
            for (int i = 0; i < dv.Count; i++)
            {
                double quantity = 0.0;
                double factor = 0.0;
                try
                {
                    // Cells are read as in AllocateTax: anything other than a boxed double counts
                    // as 0.
                    quantity = (double) dv[i]["fQuantity"];
                }
                catch
                {
                }
                try
                {
                    factor = (double) dv[i]["cFactor"];
                }
                catch
                {
                }
                quantity -= factor;
                if (quantity > 0.0)
                {
                    dv[i]["fEx_amt"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * fEx_tax), FrmMain.piDecimal, FrmMain.pMRound));
                    dv[i].EndEdit();
                }
            }
            dv.RowFilter = "";
        }

        /// <summary>
        /// Inserts one sales record per qualifying row of bbg through azj, with mcCode as the
        /// transaction type. It first recomputes fEx_amt, through AllocateTax when bdg is positive
        /// and ApplyTaxRate otherwise. The loop then walks bbg under whatever RowStateFilter it
        /// currently has, with an empty RowFilter left by either helper.
        /// </summary>
        private void SaveSalesDetails(string mcCode)
        {
            double taxTotal = this.bdg;
            if (taxTotal > 0.0)
            {
                // The header's fC_tax_rate is the amount split across the rows, and bdl the
                // multiplier applied to each net plus its share. The unboxing cast throws here,
                // outside any try, if that cell isn't a double.
                this.AllocateTax(this.bbg, (double) this.bbh["fC_tax_rate"], this.bdl);
            }
            else
            {
                DataView bbg = this.bbg;
                double fEx_tax = this.bdl;
                // Here bdl is multiplied directly by each row's net.
                this.ApplyTaxRate(bbg, fEx_tax);
            }
            if (this.bbg.Count > 0)
            {
                // As in the other saves, the command joins the shared transaction only when the
                // view has rows.
                this.azj.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.bbg.Count; i++)
            {
                double value;
                try
                {
                    // An fValue that isn't a boxed double counts as 0, so that row is skipped
                    // below.
                    value = (double) this.bbg[i]["fValue"];
                }
                catch
                {
                    value = 0.0;
                }
                // A row needs a non-zero value and a non-empty cItem; DBNull.ToString gives an
                // empty string, so a row without an item is skipped too. Skipped rows keep the
                // fEx_amt computed above but are not written.
                if ((value != 0.0) && !string.IsNullOrEmpty(this.bbg[i]["cItem"].ToString()))
                {
                    this.azj.Parameters["@z_upd_by"].Value = FrmMain.psEmployee_id;
                    this.azj.Parameters["fQuantity"].Value = this.bbg[i]["fQuantity"];
                    // The cUnit parameter is filled from the cUnitName column, not from cUnit as
                    // the detail saves do.
                    this.azj.Parameters["cUnit"].Value = this.bbg[i]["cUnitName"];
                    this.azj.Parameters["EX_CAT_CurDay"].Value = this.bbg[i]["EX_CAT_CurDay"];
                    this.azj.Parameters["cRemark"].Value = this.bbg[i]["cRemark"];
                    this.azj.Parameters["bBackOrder"].Value = this.bbg[i]["bBackOrder"];
                    this.azj.Parameters["cFactor"].Value = this.bbg[i]["cFactor"];
                    this.azj.Parameters["SSCode3_id"].Value = this.bbg[i]["SSCode3_id"];
                    this.azj.Parameters["SSCode4_id"].Value = this.bbg[i]["SSCode4_id"];
                    this.azj.Parameters["cItem"].Value = this.bbg[i]["cItem"];
                    this.azj.Parameters["cItemName"].Value = this.bbg[i]["cItemName"];
                    this.azj.Parameters["cLocation"].Value = this.bbg[i]["cLocation"];
                    // The date here comes from bik, not from bij as in SaveInvoiceDetails.
                    this.azj.Parameters["@dTranDate"].Value = this.bik.Value.Date;
                    this.azj.Parameters["@Customer_id"].Value = this.bbh["Customer_id"];
                    this.azj.Parameters["bPost"].Value = true;
                    this.azj.Parameters["fValue"].Value = this.bbg[i]["fValue"];
                    this.azj.Parameters["fEx_rate"].Value = this.bbg[i]["fEx_rate"];
                    // When bcw is 5, the currency parameter gets the fixed code "MYR" instead of
                    // bdp.
                    if (this.bcw == 5)
                    {
                        this.azj.Parameters["@nFC_id"].Value = "MYR";
                    }
                    else
                    {
                        this.azj.Parameters["@nFC_id"].Value = this.bdp;
                    }
                    this.azj.Parameters["UOM_id"].Value = this.bbg[i]["UOM_id"];
                    this.azj.Parameters["fEx_bal"].Value = this.bbg[i]["fEx_bal"];
                    this.azj.Parameters["cTranType"].Value = mcCode;
                    this.azj.Parameters["cDescription"].Value = this.bbg[i]["cDescription"];
                    this.azj.Parameters["SSCodeGrp_id"].Value = this.bbg[i]["SSCodeGrp_id"];
                    this.azj.Parameters["SSCode1_id"].Value = this.bbg[i]["SSCode1_id"];
                    this.azj.Parameters["cPartNo"].Value = this.bbg[i]["cPartNo"];
                    // When bcw is 3, Sales_id takes mcCode, the same value as cTranType; otherwise
                    // it comes from the header row.
                    if (this.bcw == 3)
                    {
                        this.azj.Parameters["Sales_id"].Value = mcCode;
                    }
                    else
                    {
                        this.azj.Parameters["Sales_id"].Value = this.bbh["Sales_id"];
                    }
                    this.azj.Parameters["Invoice_Detail_id"].Value = this.bbg[i]["Invoice_Detail_id"];
                    this.azj.Parameters["Sales_Order_id"].Value = this.bbg[i]["Sales_Order_id"];
                    this.azj.Parameters["cSerialNo"].Value = this.bbg[i]["cSerialNo"];
                    this.azj.Parameters["Sales_Order_Detail_id"].Value = this.bbg[i]["Sales_Order_Detail_id"];
                    // fEx_amt is the value just set by AllocateTax or ApplyTaxRate, or the row's
                    // earlier value for rows those helpers passed over.
                    this.azj.Parameters["fEx_amt"].Value = this.bbg[i]["fEx_amt"];
                    this.azj.Parameters["@z_upd_when"].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (this.bca)
                        {
                            this.azj.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.cau(exception.Message);
                    }
                }
            }
        }
    }
}
