/*
 * Saves a POS sales invoice to the database and handles in-memory edits on the form.
 * saveSalesDetail syncs invoice lines by their DataView row state. updateQuotation marks quotation
 * lines, saveMemo and saveNewSalesDetail insert a header and its lines, and updateStockQty posts
 * quantities and writes rounded costs back to the lines. Each save method reads the current header
 * row of dtpFilter into the shared fdrCurrentRow field. Each attaches its commands to
 * FrmMain.pTransaction, so the caller must start that transaction first, and runs a command only
 * while pblnCommit is true. A failing command is reported through msg and the loop goes on.
 * deleteRecord opens and commits its own transaction, while cancelEdit, deleteItemRow and
 * deletePayTypeRow change only bound data and form flags.
 */
using System;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using System.Data;
using SpreadsheetGear;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        /// <summary>
        /// Processes the lines in a fixed order (deleted rows, then added rows, then modified rows)
        /// by changing dvSalesDetail.RowStateFilter, so the count read through BindingContext
        /// covers only the rows in the current state. Each command is joined to the transaction
        /// only when at least one row matches, so with zero rows of a state nothing is sent for it.
        /// </summary>
        private void saveSalesDetail()
        {
            // fdrCurrentRow supplies iMemo_id, sCustCode and the customer fields for every command
            // below, so it is read once before any filter changes.
            fdrCurrentRow = (DataRowView)this.BindingContext[this.dtpFilter].Current;
            // A Deleted row filter exposes removed rows with their original values, which is how
            // nTransUnqID can still be read from a line the user already deleted.
            dvSalesDetail.RowStateFilter = DataViewRowState.Deleted;
            int fiCount = this.BindingContext[dvSalesDetail].Count;
            if (fiCount > 0)
                flpDelDetail.Transaction = FrmMain.pTransaction;
            for (int K = 0; K < fiCount; K++)
            {
                // A stored line is deleted by its nTransUnqID only; no other column is sent.
                flpDelDetail.Parameters["nTransUnqID"].Value = dvSalesDetail[K]["nTransUnqID"];
                // A failure shows its message and the loop goes on to the next row; nothing here
                // rolls the transaction back.
                try
                {
                    if (pblnCommit)
                        flpDelDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    msg(ex.Message);
                }
            }
            // Added rows are inserted with flpNewDetail. The command object is reused, so every
            // parameter is set again for each row before it runs.
            dvSalesDetail.RowStateFilter = DataViewRowState.Added;
            fiCount = this.BindingContext[dvSalesDetail].Count;
            if (fiCount > 0)
                flpNewDetail.Transaction = FrmMain.pTransaction;
            for (int J = 0; J < fiCount; J++)
            {
                flpNewDetail.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                flpNewDetail.Parameters["nUnqID"].Value = dvSalesDetail[J]["nUnqID"];
                flpNewDetail.Parameters["sDescription"].Value = dvSalesDetail[J]["sDescription"];
                flpNewDetail.Parameters["nUnitPrice"].Value = dvSalesDetail[J]["nUnitPrice"];
                flpNewDetail.Parameters["nQtyIssue"].Value = dvSalesDetail[J]["nQtyIssue"];
                flpNewDetail.Parameters["sStock_Code"].Value = dvSalesDetail[J]["sStock_Code"];
                flpNewDetail.Parameters["nOutstanding"].Value = dvSalesDetail[J]["nOutstanding"];
                flpNewDetail.Parameters["sRemark2"].Value = dvSalesDetail[J]["sRemark2"];
                flpNewDetail.Parameters["sLocation"].Value = dvSalesDetail[J]["sLocation"];
                flpNewDetail.Parameters["iMemoID"].Value = dvSalesDetail[J]["iMemoID"];
                // These values come from the form, not the row: the transaction date with its time
                // cut off, the header's iMemo_id and the cbe3DJPEG check state, so every line in
                // one save gets the same three.
                flpNewDetail.Parameters["@dTransDate"].Value = deTransDate.Value.Date;
                flpNewDetail.Parameters["iMemo_id"].Value = fdrCurrentRow["iMemo_id"];
                flpNewDetail.Parameters["@bInclusive"].Value = cbe3DJPEG.Checked;
                flpNewDetail.Parameters["nQty"].Value = dvSalesDetail[J]["nQty"];
                flpNewDetail.Parameters["nUnitCost"].Value = dvSalesDetail[J]["nUnitCost"];
                // Each inserted line gets a tax percent of 0 and tax code "DF" as constants, while
                // iTaxType_id and nTaxRate are copied from the row.
                flpNewDetail.Parameters["@nTaxPercent"].Value = 0;
                flpNewDetail.Parameters["@nTaxAmt"].Value = dvSalesDetail[J]["nQty"];
                flpNewDetail.Parameters["@nAmount"].Value = dvSalesDetail[J]["nQty"];
                flpNewDetail.Parameters["@sTaxCode"].Value = "DF";
                flpNewDetail.Parameters["iTaxType_id"].Value = dvSalesDetail[J]["iTaxType_id"];
                flpNewDetail.Parameters["nTaxRate"].Value = dvSalesDetail[J]["nTaxRate"];
                flpNewDetail.Parameters["sUnit"].Value = dvSalesDetail[J]["sUnit"];
                flpNewDetail.Parameters["bInventory"].Value = dvSalesDetail[J]["bInventory"];
                flpNewDetail.Parameters["iUnit_id"].Value = dvSalesDetail[J]["iUnit_id"];
                flpNewDetail.Parameters["iDeptNo"].Value = dvSalesDetail[J]["iDeptNo"];
                flpNewDetail.Parameters["sUOM"].Value = dvSalesDetail[J]["sUOM"];
                flpNewDetail.Parameters["iPrjID"].Value = dvSalesDetail[J]["iPrjID"];
                flpNewDetail.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (pblnCommit)
                        flpNewDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    msg(ex.Message);
                }
            }
            // ModifiedCurrent selects edited rows with their current values. Unlike the insert,
            // the update also sends nTransUnqID.
            dvSalesDetail.RowStateFilter = DataViewRowState.ModifiedCurrent;
            fiCount = this.BindingContext[dvSalesDetail].Count;
            if (fiCount > 0)
                flpEditDetail.Transaction = FrmMain.pTransaction;
            for (int K = 0; K < fiCount; K++)
            {
                flpEditDetail.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                flpEditDetail.Parameters["nUnqID"].Value = dvSalesDetail[K]["nUnqID"];
                flpEditDetail.Parameters["sDescription"].Value = dvSalesDetail[K]["sDescription"];
                flpEditDetail.Parameters["nUnitPrice"].Value = dvSalesDetail[K]["nUnitPrice"];
                flpEditDetail.Parameters["nQtyIssue"].Value = dvSalesDetail[K]["nQtyIssue"];
                flpEditDetail.Parameters["sStock_Code"].Value = dvSalesDetail[K]["sStock_Code"];
                flpEditDetail.Parameters["nOutstanding"].Value = dvSalesDetail[K]["nOutstanding"];
                flpEditDetail.Parameters["sRemark2"].Value = dvSalesDetail[K]["sRemark2"];
                flpEditDetail.Parameters["sLocation"].Value = dvSalesDetail[K]["sLocation"];
                flpEditDetail.Parameters["sUnit"].Value = dvSalesDetail[K]["sUnit"];
                flpEditDetail.Parameters["iMemoID"].Value = dvSalesDetail[K]["iMemoID"];
                flpEditDetail.Parameters["@dTransDate"].Value = deTransDate.Value.Date;
                flpEditDetail.Parameters["iMemo_id"].Value = fdrCurrentRow["iMemo_id"];
                flpEditDetail.Parameters["@bInclusive"].Value = cbe3DJPEG.Checked;
                flpEditDetail.Parameters["nQty"].Value = dvSalesDetail[K]["nQty"];
                flpEditDetail.Parameters["nUnitCost"].Value = dvSalesDetail[K]["nUnitCost"];
                flpEditDetail.Parameters["@nTaxPercent"].Value = 0;
                flpEditDetail.Parameters["@nTaxAmt"].Value = dvSalesDetail[K]["nQty"];
                flpEditDetail.Parameters["@nAmount"].Value = dvSalesDetail[K]["nQty"];
                flpEditDetail.Parameters["@sTaxCode"].Value = "DF";
                flpEditDetail.Parameters["iTaxType_id"].Value = dvSalesDetail[K]["iTaxType_id"];
                flpEditDetail.Parameters["nTaxRate"].Value = dvSalesDetail[K]["nTaxRate"];
                flpEditDetail.Parameters["bInventory"].Value = dvSalesDetail[K]["bInventory"];
                flpEditDetail.Parameters["iUnit_id"].Value = dvSalesDetail[K]["iUnit_id"];
                flpEditDetail.Parameters["iDeptNo"].Value = dvSalesDetail[K]["iDeptNo"];
                flpEditDetail.Parameters["sUOM"].Value = dvSalesDetail[K]["sUOM"];
                flpEditDetail.Parameters["iPrjID"].Value = dvSalesDetail[K]["iPrjID"];
                flpEditDetail.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                // nTransUnqID picks which stored line the update changes; the insert loop above
                // never sets it.
                flpEditDetail.Parameters["nTransUnqID"].Value = dvSalesDetail[K]["nTransUnqID"];
                try
                {
                    if (pblnCommit)
                        flpEditDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    msg(ex.Message);
                }
            }
            // Sets the filter back to CurrentRows because dvSalesDetail is shared, and the grid
            // and later methods such as updateStockQty expect every live row to be visible.
            dvSalesDetail.RowStateFilter = DataViewRowState.CurrentRows;
            // The same check box that is sent as @bInclusive decides whether the customer is
            // created and whether quotation lines are posted.
            if (cbe3DJPEG.Checked)
            {
                if (!string.IsNullOrEmpty(cboCustomer.Text))
                {
                    flpCheckCustomer.Parameters["sCustCode"].Value = fdrCurrentRow["sCustCode"];
                    flpCheckCustomer.Transaction = FrmMain.pTransaction;
                    // iCheck stays -1 when pblnCommit is false or when the scalar cannot be
                    // parsed. A null result makes ToString throw and a DBNull result gives an
                    // empty string that int.Parse rejects, and the empty catch swallows both, so
                    // each of these cases leads to inserting the customer.
                    int iCheck = -1;
                    try
                    {
                        if (pblnCommit)
                            iCheck = int.Parse(flpCheckCustomer.ExecuteScalar().ToString());
                    }
                    catch { }
                    if (iCheck == -1)
                    {
                        // Both customer commands join the transaction before any parameters are
                        // set. The billing address fills @sAddr1, @sBillAdd and @sShipAdd alike.
                        flpCustomer.Transaction = FrmMain.pTransaction;
                        flpCustContact.Transaction = FrmMain.pTransaction;
                        flpCustomer.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                        flpCustomer.Parameters["@sName"].Value = fdrCurrentRow["sCustName"];
                        flpCustomer.Parameters["@sSCompany"].Value = fdrCurrentRow["sSCompany"];
                        flpCustomer.Parameters["@sAddr1"].Value = fdrCurrentRow["sBillAdd"];
                        flpCustomer.Parameters["@sBillAdd"].Value = fdrCurrentRow["sBillAdd"];
                        flpCustomer.Parameters["@sShipAdd"].Value = fdrCurrentRow["sBillAdd"];
                        flpCustomer.Parameters["@sPhone"].Value = fdrCurrentRow["sPhone"];
                        flpCustomer.Parameters["@sRemark1"].Value = fdrCurrentRow["sRemark"];
                        flpCustomer.Parameters["@bPrintOthLang"].Value = true;
                        flpCustomer.Parameters["@bTaxable"].Value = true;
                        flpCustomer.Parameters["sCustCode"].Value = fdrCurrentRow["sCustCode"];
                        flpCustomer.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                        flpCustContact.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                        // The contact row is created with an empty contact name and is linked to
                        // the customer only by sCustCode.
                        flpCustContact.Parameters["@sContact"].Value = "";
                        flpCustContact.Parameters["sCustCode"].Value = fdrCurrentRow["sCustCode"];
                        flpCustContact.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                        try
                        {
                            if (pblnCommit)
                                flpCustomer.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            msg(ex.Message);
                        }
                        // The contact insert has its own try block, so it still runs after the
                        // customer insert fails.
                        try
                        {
                            if (pblnCommit)
                                flpCustContact.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            msg(ex.Message);
                        }
                    }
                }
                // RowFilter is separate from RowStateFilter. Here it keeps only lines whose
                // sDocKey is '-', and for each one it marks the quotation line with that iMemoID
                // as posted on the form's date.
                dvSalesDetail.RowFilter = "sDocKey = '-'";
                fiCount = this.BindingContext[dvSalesDetail].Count;
                if (fiCount > 0)
                    flpUpdateQO.Transaction = FrmMain.pTransaction;
                for (int K = 0; K < fiCount; K++)
                {
                    flpUpdateQO.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                    flpUpdateQO.Parameters["iMemo_id"].Value = fdrCurrentRow["iMemo_id"];
                    flpUpdateQO.Parameters["dTransDate"].Value = deTransDate.Value.Date;
                    flpUpdateQO.Parameters["@bPosted"].Value = true;
                    flpUpdateQO.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                    flpUpdateQO.Parameters["iMemoID"].Value = dvSalesDetail[K]["iMemoID"];
                    try
                    {
                        if (pblnCommit)
                            flpUpdateQO.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        msg(ex.Message);
                    }
                }
                // Clears the row filter so the grid shows all lines again once the quotation rows
                // are posted.
                dvSalesDetail.RowFilter = "";
            }
        }
        /// <summary>
        /// Updates quotation lines from dvItem, then posts the '-' lines of dvSalesDetail when the
        /// check box is ticked.
        /// </summary>
        private void updateQuotation()
        {
            fdrCurrentRow = (DataRowView)this.BindingContext[this.dtpFilter].Current;
            // Clears the filter on dvItem so every item row is counted and sent.
            dvItem.RowFilter = "";
            int fiCount = this.BindingContext[dvItem].Count;
            if (fiCount > 0)
                flpUpdateQO.Transaction = FrmMain.pTransaction;
            for (int J = 0; J < fiCount; J++)
            {
                flpUpdateQO.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                flpUpdateQO.Parameters["iMemo_id"].Value = fdrCurrentRow["iMemo_id"];
                // When the box is ticked, a row is marked posted on the form's date. When it is
                // not, posted is false and the row keeps its own dTransDate. For example, a row
                // dated on the 3rd saved on the 10th gets the 10th only when the box is ticked.
                if (cbe3DJPEG.Checked)
                {
                    flpUpdateQO.Parameters["dTransDate"].Value = deTransDate.Value.Date;
                    flpUpdateQO.Parameters["@bPosted"].Value = true;
                }
                else
                {
                    flpUpdateQO.Parameters["dTransDate"].Value = dvItem[J]["dTransDate"];
                    flpUpdateQO.Parameters["@bPosted"].Value = false;
                }
                flpUpdateQO.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                flpUpdateQO.Parameters["iMemoID"].Value = dvItem[J]["iMemoID"];
                try
                {
                    if (pblnCommit)
                        flpUpdateQO.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    msg(ex.Message);
                }
            }
            if (cbe3DJPEG.Checked)
            {
                // This second pass matches the last step of saveSalesDetail. It uses
                // dvSalesDetail's '-' rows, and the form's date with posted = true, whatever the
                // item rows received.
                dvSalesDetail.RowFilter = "sDocKey = '-'";
                fiCount = this.BindingContext[dvSalesDetail].Count;
                if (fiCount > 0)
                    flpUpdateQO.Transaction = FrmMain.pTransaction;
                for (int K = 0; K < fiCount; K++)
                {
                    flpUpdateQO.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                    flpUpdateQO.Parameters["iMemo_id"].Value = fdrCurrentRow["iMemo_id"];
                    flpUpdateQO.Parameters["dTransDate"].Value = deTransDate.Value.Date;
                    flpUpdateQO.Parameters["@bPosted"].Value = true;
                    flpUpdateQO.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                    flpUpdateQO.Parameters["iMemoID"].Value = dvSalesDetail[K]["iMemoID"];
                    try
                    {
                        if (pblnCommit)
                            flpUpdateQO.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        msg(ex.Message);
                    }
                }
                // Clears the filter after the second pass so later readers of dvSalesDetail see
                // every row again.
                dvSalesDetail.RowFilter = "";
            }
        }
        private void saveMemo(string sCurrCode, string sLocation, string sSalesType)
        {
            flpNewMemo.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
            flpNewMemo.Parameters["@UiMemoID"].Value = puiUnqID;
            flpNewMemo.Parameters["nUnqID"].Value = puiUnqID;
            flpNewMemo.Parameters["@uiRefID"].Value = puiUnqID;
            flpNewMemo.Parameters["nTaxRate"].Value = pdTaxRate;
            // The arguments land in differently named parameters: sLocation goes to sCustCode,
            // sSalesType to @sRemark and sCurrCode to @sDocKey. txtCustomerCode fills the
            // description.
            flpNewMemo.Parameters["sDescription"].Value = txtCustomerCode.Text;
            flpNewMemo.Parameters["sCustCode"].Value = sLocation;
            flpNewMemo.Parameters["@nTotAmt"].Value = pdTotAmt;
            flpNewMemo.Parameters["@bClose"].Value = false;
            flpNewMemo.Parameters["@bInclusive"].Value = true;
            flpNewMemo.Parameters["@bCancelled"].Value = false;
            flpNewMemo.Parameters["@sRemark"].Value = sSalesType;
            flpNewMemo.Parameters["@sDocKey"].Value = sCurrCode;
            flpNewMemo.Parameters["@dDocDate"].Value = deTransDate.Value.Date;
            flpNewMemo.Parameters["@dRefDate"].Value = deTransDate.Value.Date;
            flpNewMemo.Parameters["@dDeliveryDate"].Value = deTransDate.Value.Date;
            flpNewMemo.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
            flpNewMemo.Parameters["@uiSourceID"].Value = puiUnqID;
            // The header is marked as a POS, inclusive, open and uncancelled document, and its
            // location is FrmMain.pszLocation, not the sLocation argument.
            flpNewMemo.Parameters["@bPOS"].Value = true;
            flpNewMemo.Parameters["sLocation"].Value = FrmMain.pszLocation;
            flpNewMemo.Parameters["@dQuotDate"].Value = deTransDate.Value.Date;
            try
            {
                if (pblnCommit)
                    flpNewMemo.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                msg(ex.Message);
            }
        }
        /// <summary>
        /// Inserts every row visible in dvSalesDetail with the filters the view has on entry,
        /// skipping lines with no quantity.
        /// </summary>
        private void saveNewSalesDetail(string sSalesType)
        {
            fdrCurrentRow = (DataRowView)this.BindingContext[this.dtpFilter].Current;
            int fiCount = this.BindingContext[dvSalesDetail].Count;

            if (fiCount > 0)
                flpNewSalesDetail.Transaction = FrmMain.pTransaction;

            for (int I = 0; I < fiCount; ++I)
            {
                // The (double) unboxing cast needs a boxed double, so DBNull, an int or a decimal
                // value throws and is treated as 0. Those rows are skipped like true zero
                // quantities, so nothing is inserted for them.
                double fdTotal = 0;
                try
                {
                    fdTotal = (double)dvSalesDetail[I]["nQty"];
                }
                catch
                {
                    fdTotal = 0;
                }
                if (fdTotal == 0)
                    continue;
                flpNewSalesDetail.Parameters["@sCreatedBy"].Value = FrmMain.psEmployee_id;
                flpNewSalesDetail.Parameters["nUnqID"].Value = dvSalesDetail[I]["nUnqID"];
                // nCost is taken from the row's nCostAmt, which updateStockQty writes; a rounded
                // cost is only present if that method ran on these rows first.
                flpNewSalesDetail.Parameters["nCost"].Value = dvSalesDetail[I]["nCostAmt"];
                flpNewSalesDetail.Parameters["sUOM"].Value = dvSalesDetail[I]["sUOM"];
                flpNewSalesDetail.Parameters["sDescription"].Value = dvSalesDetail[I]["sDescription"];
                flpNewSalesDetail.Parameters["nUnitPrice"].Value = dvSalesDetail[I]["nUnitPrice"];
                flpNewSalesDetail.Parameters["nQtyIssue"].Value = dvSalesDetail[I]["nQtyIssue"];
                flpNewSalesDetail.Parameters["iPrjID"].Value = dvSalesDetail[I]["iPrjID"];
                flpNewSalesDetail.Parameters["sStock_Code"].Value = dvSalesDetail[I]["sStock_Code"];
                flpNewSalesDetail.Parameters["nOutstanding"].Value = dvSalesDetail[I]["nOutstanding"];
                flpNewSalesDetail.Parameters["sLocation"].Value = dvSalesDetail[I]["sLocation"];
                flpNewSalesDetail.Parameters["@dTransDate"].Value = deTransDate.Value.Date;
                flpNewSalesDetail.Parameters["iMemo_id"].Value = fdrCurrentRow["sDocNo"];
                flpNewSalesDetail.Parameters["@bInclusive"].Value = true;
                flpNewSalesDetail.Parameters["nQty"].Value = dvSalesDetail[I]["nQty"];
                flpNewSalesDetail.Parameters["nUnitCost"].Value = dvSalesDetail[I]["nUnitCost"];
                flpNewSalesDetail.Parameters["@sTaxCode"].Value = "DF";
                flpNewSalesDetail.Parameters["iTaxType_id"].Value = dvSalesDetail[I]["iTaxType_id"];
                flpNewSalesDetail.Parameters["nTaxRate"].Value = dvSalesDetail[I]["nTaxRate"];
                // The sales type goes into @sDocKey, and sRemark2 is fixed to "POS" for every line
                // inserted here.
                flpNewSalesDetail.Parameters["@sDocKey"].Value = sSalesType;
                flpNewSalesDetail.Parameters["sUnit"].Value = dvSalesDetail[I]["sUnit"];
                flpNewSalesDetail.Parameters["bInventory"].Value = dvSalesDetail[I]["bInventory"];
                flpNewSalesDetail.Parameters["iUnit_id"].Value = dvSalesDetail[I]["iUnit_id"];
                flpNewSalesDetail.Parameters["sRemark1"].Value = dvSalesDetail[I]["sRemark1"];
                flpNewSalesDetail.Parameters["sRemark2"].Value = "POS";
                flpNewSalesDetail.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (pblnCommit)
                        flpNewSalesDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    msg(ex.Message);
                }
            }
        }
        /// <summary>
        /// Posts stock movements for each live line and writes the resulting cost back to it.
        /// pdCost is reset to 0 once, and after the helper calls for a row the value it holds is
        /// rounded and stored in that row's nCost and nCostAmt.
        /// </summary>
        private void updateStockQty()
        {
            double fdSum;
            double fdPromoQty = 0;
            string fstrStockCode;
            string fstrUOM;
            string fstrLocation;

            //Update Cost and Quantity ---------
            pdCost = 0;
            // Both filters are cleared so every current line is processed, whatever an earlier
            // step left on the view.
            fdrCurrentRow = (DataRowView)this.BindingContext[this.dtpFilter].Current;
            dvSalesDetail.RowFilter = "";
            dvSalesDetail.RowStateFilter = DataViewRowState.CurrentRows;
            int fiCount = this.BindingContext[dvSalesDetail].Count;
            // Nine commands join the transaction at once, and pblnStockError is reset, but only
            // when there is at least one line.
            if (fiCount > 0)
            {
                flpUpdateIssueQty.Transaction = FrmMain.pTransaction;
                flpDeleteStockTrans.Transaction = FrmMain.pTransaction;
                flpCheckStockTrans.Transaction = FrmMain.pTransaction;
                flpNewStockTrans.Transaction = FrmMain.pTransaction;
                flpStockMast.Transaction = FrmMain.pTransaction;
                flpUpdateCost.Transaction = FrmMain.pTransaction;
                flpUpdateAvgCost.Transaction = FrmMain.pTransaction;
                flpStockUOM.Transaction = FrmMain.pTransaction;
                flpStockBalance.Transaction = FrmMain.pTransaction;
                pblnStockError = false;
            }
            for (int I = 0; I < fiCount; I++)
            {
                // A line with no location posts to FrmMain.pszLocation.
                fstrLocation = dvSalesDetail[I]["sLocation"].ToString();
                if (string.IsNullOrEmpty(fstrLocation))
                    fstrLocation = FrmMain.pszLocation;
                double fdblQty;
                try
                {
                    // Same unboxing rule as in saveNewSalesDetail: a quantity that is not a boxed
                    // double becomes 0 and later fails the > 0 test.
                    fdblQty = (double)dvSalesDetail[I]["nQty"];
                }
                catch
                {
                    fdblQty = 0;
                }
                fstrUOM = dvSalesDetail[I]["sUOM"].ToString().Trim();
                fstrStockCode = dvSalesDetail[I]["sStock_Code"].ToString();
                // CANCELLED lines are left alone entirely: no stock posting and no cost written
                // back.
                if (fstrUOM != "CANCELLED")
                {
                    // With bool operands, & gives the same result as && but evaluates both sides.
                    // FOC lines are handled in the else branch.
                    if (fdblQty > 0 & fstrUOM != "FOC")
                    {
                        double fdblUOM = 0.00;

                        // Lines other than "MM Only" are converted to base units when the line is
                        // an inventory item and the factor is positive. For example, nQty 2 in a
                        // unit whose GetBaseUnit factor is 12 posts 24, while a factor of 0 or a
                        // non-inventory line posts 2.
                        if (fstrUOM != "MM Only")
                        {
                            if ((bool)dvSalesDetail[I]["bInventory"])
                                fdblUOM = FrmMain.GetBaseUnit(fstrStockCode, dvSalesDetail[I]["sUnit"].ToString().Trim());

                            if (fdblUOM > 0)
                            {
                                fdblQty = fdblQty * fdblUOM;
                            }

                            // The promo quantity is cleared on each such row because fdPromoQty is
                            // declared outside the loop and would otherwise carry over from an "MM
                            // Only" row.
                            fdPromoQty = 0;
                        }

                        // Find returns -1 when the stock code is absent. The "MM Only" branch
                        // and the tax-type test below check for that.
                        int fIndexUOM = dvUOMList.Find(fstrStockCode);
                        // For "MM Only" lines, nUnitCost is read as the promo quantity. When the
                        // line's sUnit matches the unit listed for the stock code, the quantities
                        // are passed as (qty, promo); otherwise they are swapped. A stock code
                        // missing from dvUOMList posts nothing, though the cost is still written
                        // below.
                        if (dvSalesDetail[I]["sUOM"].ToString().Trim() == "MM Only")
                        {
                            try
                            {
                                fdPromoQty = (double)dvSalesDetail[I]["nUnitCost"];
                            }
                            catch
                            {
                                fdPromoQty = 0;
                            }

                            if (fIndexUOM != -1)
                            {
                                if (dvSalesDetail[I]["sUnit"].ToString().Trim() == dvUOMList[fIndexUOM]["sUnit"].ToString().Trim())
                                {
                                    if (pblnCommit)
                                    {
                                        //Update Issue Qty
                                        updateIssueQty(fdblQty, fdPromoQty, fstrStockCode);
                                    }
                                    if (pblnCommit)
                                    {
                                        //Stock Trans
                                        updateStockTrans(fdblQty, fdPromoQty, fstrLocation, fstrStockCode);
                                    }
                                }
                                else
                                {
                                    if (pblnCommit)
                                    {
                                        //Update Issue Qty
                                        updateIssueQty(fdPromoQty, fdblQty, fstrStockCode);
                                    }
                                    if (pblnCommit)
                                    {
                                        //Stock Trans
                                        updateStockTrans(fdPromoQty, fdblQty, fstrLocation, fstrStockCode);
                                    }
                                }
                            }
                        }
                        else if (fIndexUOM != -1 && dvUOMList[fIndexUOM]["sTaxType"].ToString() == "4")
                        {
                            // Tax type "4" items are issued against the line's own iMemo_id
                            // through updateIssueQtyByMemo, and their stock transaction carries a
                            // promo quantity of 0.
                            if (pblnCommit)
                            {
                                //Update Issue Qty
                                updateIssueQtyByMemo(fdblQty, fstrStockCode, dvSalesDetail[I]["iMemo_id"].ToString());
                            }
                            if (pblnCommit)
                            {
                                //Stock Trans
                                updateStockTrans(fdblQty, 0, fstrLocation, fstrStockCode);
                            }
                        }
                        else
                        {
                            // Reached by items not in dvUOMList and by listed items of any other
                            // tax type; these post the quantity and the promo quantity (0 for
                            // these lines) through the general helpers.
                            if (pblnCommit)
                            {
                                //Update Issue Qty
                                updateIssueQty(fdblQty, fdPromoQty, fstrStockCode);
                            }
                            if (pblnCommit)
                            {
                                //Stock Trans
                                updateStockTrans(fdblQty, fdPromoQty, fstrLocation, fstrStockCode);
                            }
                        }
                        // pdCost is rounded as a decimal to FrmMain.piDecimal places using
                        // FrmMain.pMRound. For example, 12.345 with 2 places gives 12.35 under
                        // MidpointRounding.AwayFromZero and 12.34 under ToEven.
                        fdSum = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(pdCost), FrmMain.piDecimal, FrmMain.pMRound));
                        dvSalesDetail[I]["nCost"] = fdSum;
                        dvSalesDetail[I]["nCostAmt"] = fdSum;
                        // EndEdit commits the cost change to the row, so later readers such as
                        // saveNewSalesDetail see it.
                        dvSalesDetail[I].EndEdit();
                    }
                    else if (fdblQty > 0 & fstrUOM == "FOC" & pblnCommit && isStockItem(fstrStockCode))
                    {
                        // FOC lines are posted only with a positive quantity, while committing,
                        // and for stock items. Because & binds tighter than &&, isStockItem is
                        // called only after the other three tests hold. The same quantity goes to
                        // both issue and balance, and no cost is written.
                        flpUpdateIssueFOC.Transaction = FrmMain.pTransaction;
                        flpUpdateIssueFOC.Parameters["@nQtyIssue"].Value = fdblQty;
                        flpUpdateIssueFOC.Parameters["@nQtyBal"].Value = fdblQty;
                        flpUpdateIssueFOC.Parameters["sStock_Code"].Value = fstrStockCode;
                        int iRowAffected = 0;
                        try
                        {
                            if (pblnCommit)
                                iRowAffected = flpUpdateIssueFOC.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            msg(ex.Message);
                        }
                        // iRowAffected stays 0 both when no row matched and when the command
                        // threw, so either case adds a second message naming the stock code.
                        if (iRowAffected == 0)
                            msg(FrmMain.GetWord("Fail Updating Quantity Issue For") + " Stock Code: " + fstrStockCode);
                    }
                }
            }
            // Leaves the row filter empty, as it was set at the start, so the next reader of
            // dvSalesDetail sees every line.
            dvSalesDetail.RowFilter = "";
        }
        /// <summary>
        /// Discards pending changes, then either clears the form when no header rows remain or
        /// reloads the data for the selected location, and finally resets every mode flag and the
        /// buttons.
        /// </summary>
        private void cancelEdit()
        {
            blnChanges = false;
            pblnNew = false;
            cbLocation.Select();

            if (dtpFilter.Count > 0)
            {
                // CancelCurrentEdit ends the in-progress binding edit, and RejectChanges then
                // restores the row's original values. For a newly added row it removes the row,
                // and any error from that is ignored.
                this.BindingContext[dtpFilter].CancelCurrentEdit();
                if (this.BindingContext[dtpFilter].Position != -1)
                {
                    try
                    {
                        if (this.BindingContext[dtpFilter].Position != -1)
                            dtpFilter[(this.BindingContext[dtpFilter].Position)].Row.RejectChanges();
                    }
                    catch
                    { }
                }
            }
            pblnAdding = false;
            pblnEditing = false;
            blnChanges = false;
            // The grid is unbound while the lines are cleared or reloaded and is bound to
            // dvSalesDetail again afterwards.
            grd3DJPEG.DataSource = null;
            // The count is read again because rejecting an added header row can leave no rows at
            // all.
            if (dtpFilter.Count == 0)
            {
                try
                {
                    dvSalesDetail.Table.Clear();
                }
                catch
                {
                }
                clear(false);
                clearCtrl();
                enableDisableTxtbox();
            }
            else
            {
                retrieve(cbLocation.Text);
            }
            grd3DJPEG.DataSource = dvSalesDetail;
            pblnAdding = false;
            pblnEditing = false;
            blnChanges = false;
            pblnRetrieving = true;
            pblnNew = false;
            pblnDelete = false;
            pblnFound = true;
            setButtons(pnFormMode);
        }

        /// <summary>
        /// Works in two modes. With lines present and focus away from cbLocation, it removes a line
        /// from the grid in memory only. Otherwise it deletes the whole current invoice from the
        /// database in its own transaction.
        /// </summary>
        private void deleteRecord()
        {
            if (cbLocation.Focused == false & dvSalesDetail.Count > 0)
            {
                // Enters edit mode first so the removal counts as an unsaved change.
                if (!(pblnAdding == true | pblnEditing == true))
                    beginEdit();

                grdSalesItem.Focus();
                grdSalesItem.SelectRow(grdSalesItem.FocusedRowHandle);
                int intPos;
                string sStockCode = "";

                intPos = this.BindingContext[dvSalesDetail].Position;
                // Removing an FOC line also removes every line whose iMemoID or sStock_Code equals
                // that line's stock code. The scan runs from the end so each removal shifts only
                // rows already visited. For example, with rows 0 to 3, removing 3 and then 1
                // leaves rows 0 and 2 at valid indices.
                if (dvSalesDetail[intPos]["sUOM"].ToString().Trim() == "FOC")
                {
                    sStockCode = dvSalesDetail[intPos]["sStock_Code"].ToString().Trim();
                    this.BindingContext[dvSalesDetail].RemoveAt(intPos);
                    for (int lI = dvSalesDetail.Count - 1; lI >= 0; lI--)
                    {
                        if (dvSalesDetail[lI]["iMemoID"].ToString().Trim() == sStockCode | dvSalesDetail[lI]["sStock_Code"].ToString().Trim() == sStockCode)
                            this.BindingContext[dvSalesDetail].RemoveAt(lI);
                    }
                }
                else if (dvSalesDetail[intPos]["sUOM"].ToString().Trim() != "PACKAGE" & dvSalesDetail[intPos]["sUOM"].ToString().Trim() != "SET")
                {
                    // PACKAGE and SET lines are not removed by this path, yet the form is still
                    // marked changed and the total is recalculated.
                    this.BindingContext[dvSalesDetail].RemoveAt(intPos);
                }
                blnChanges = true;
                pblnRetrieving = true;
                // Totals are recomputed from the remaining lines before the grid is refocused.
                calculateTotal();
                grdSalesItem.Focus();
                // The first row is selected only when at least one line remains.
                if (this.BindingContext[dvSalesDetail].Count > 0)
                {
                    grdSalesItem.SelectRow(0);
                    grdSalesItem.CloseEditor();
                }
            }
            else
            {
                // A position of -1 means there is no current header, so nothing is deleted.
                int intPos = this.BindingContext[dtpFilter].Position;
                if (intPos != -1)
                {
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        FrmMain.ConnectionStd.Open();
                    // The new transaction is stored in the shared FrmMain.pTransaction field that
                    // the save methods also use, and it is opened with read-committed isolation.
                    FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                    fcmdCheckSIDtl.Transaction = FrmMain.pTransaction;
                    fcmdDeleteSalesInv.Transaction = FrmMain.pTransaction;
                    fcmdCheckSIDtl.Parameters["@sDocNo"].Value = dtpFilter[intPos].Row["sDocNo"];
                    fcmdDeleteSalesInv.Parameters["nTransUnqID"].Value = dtpFilter[intPos].Row["nTransUnqID"];
                    // pblnCommit is set before the check command runs. The delete, the binding
                    // removal and the commit each run only while it is still true.
                    pblnCommit = true;

                    try
                    {
                        fcmdCheckSIDtl.ExecuteNonQuery();
                    }
                    catch (Exception E)
                    {
                        msg(E.Message);
                    }
                    try
                    {
                        if (pblnCommit)
                        {
                            fcmdDeleteSalesInv.ExecuteNonQuery();
                            // The header row leaves the binding list only after the database
                            // delete succeeds, because an exception skips this line.
                            this.BindingContext[dtpFilter].RemoveAt(intPos);
                        }
                    }
                    catch (Exception E)
                    {
                        msg(E.Message);
                    }
                    if (pblnCommit)
                    {
                        try
                        {
                            FrmMain.pTransaction.Commit();
                        }
                        catch (Exception E)
                        {
                            msg(E.Message);
                        }
                    }
                    // The connection is closed whether or not the commit ran.
                    FrmMain.ConnectionStd.Close();


                    // After a delete that kept pblnCommit true, the form is reloaded or cleared
                    // and its flags reset, just as in cancelEdit.
                    if (pblnCommit)
                    {
                        grd3DJPEG.DataSource = null;
                        cbLocation.Select();
                        if (dtpFilter.Count == 0)
                        {
                            try
                            {
                                dvSalesDetail.Table.Clear();
                            }
                            catch
                            {
                            }
                            clear(false);
                            clearCtrl();
                        }
                        else
                        {
                            retrieve(cbLocation.Text);
                        }

                        grd3DJPEG.DataSource = dvSalesDetail;
                        pblnAdding = false;
                        pblnEditing = false;
                        blnChanges = false;
                        pblnRetrieving = true;
                        pblnNew = false;
                        pblnDelete = false;
                        pblnFound = true;
                        setButtons(pnFormMode);
                    }
                }
            }

        }

        /// <summary>
        /// Removes the current row of dvItem in memory only, after entering edit mode if needed; no
        /// database command runs here.
        /// </summary>
        private void deleteItemRow()
        {
            if (!(pblnAdding == true | pblnEditing == true))
                beginEdit();

            int intPos;
            this.dgItem.Focus();
            // The current row is highlighted before its position is read from the binding context.
            this.dgItem.Select(this.dgItem.CurrentRowIndex);

            intPos = this.BindingContext[dvItem].Position;
            this.BindingContext[dvItem].RemoveAt(intPos);
            this.dgItem.Focus();
            // The first row is reselected only when rows remain.
            if (dvItem.Count > 0)
            {
                this.dgItem.Select(0);

            }
            // Marks the form as updating and changed so the removal is treated as a pending edit.
            pblnUpdating = true;
            blnChanges = true;
            pblnRetrieving = true;
        }

        /// <summary>
        /// Works like deleteItemRow on dvPOPayType, except that it reselects row 0 with no count
        /// check and does not set pblnUpdating.
        /// </summary>
        private void deletePayTypeRow()
        {
            if (!(pblnAdding == true | pblnEditing == true))
                beginEdit();

            int intPos;
            this.dgPOPayType.Focus();
            this.dgPOPayType.Select(this.dgPOPayType.CurrentRowIndex);

            intPos = this.BindingContext[dvPOPayType].Position;
            this.BindingContext[dvPOPayType].RemoveAt(intPos);

            this.dgPOPayType.Focus();
            this.dgPOPayType.Select(0);

            blnChanges = true;
            pblnRetrieving = true;
        }
    }
}
