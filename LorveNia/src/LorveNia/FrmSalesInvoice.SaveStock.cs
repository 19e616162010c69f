/*
 * Writes a sales invoice's line, stock, serial and bank data to the database inside the shared
 * transaction FrmMain.pTransaction, and handles the form's cancel, delete and line-removal
 * actions. The save methods share one rule: each command is joined to FrmMain.pTransaction before
 * it runs, and each database write is skipped once the form field bClean is false, so one failure
 * stops every later write in the same save. The DataView row-state filters choose which rows each
 * pass reads: Deleted, Added, ModifiedCurrent, Unchanged or CurrentRows. Errors go to bCheckButton
 * as text, and pUpdateStock also rolls the transaction back itself. The cancel and delete handlers
 * detach the grid binding, reject or remove rows, reload the current record and then reset the
 * form's mode flags.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Posts one child entry per qualifying sales line and keeps a rate row for each item,
        /// using the item's classification to choose which posting is made. The caller must already
        /// have begun FrmMain.pTransaction. Each line's total is updated in dvSales as the loop
        /// runs.
        /// </summary>
        private void pCreateTickSalesTable()
        {
            double netAmt = 0;
            double taxAmt = 0;
            double lineTotal = 0;
            double taxRate = 0;
            // Reset before the loop. Each line total at the end of the loop is increased by
            // whatever this field holds at that point.
            dBaseNetAmt = 0;
            string userType = "";
            string itemId = "";
            string serialNo = "";
            string locationId = "";
            dvSales.RowFilter = StringTable.Get(85407);
            // CurrentRows leaves deleted lines out, so only live lines are posted.
            dvSales.RowStateFilter = DataViewRowState.CurrentRows;
            if (dvSales.Count > 0)
            {
                // The commands are joined to the transaction only when at least one line passes
                // the filter. With no lines, bNoDetailLines keeps whatever value it had before.
                sqlCMDet.Transaction        = FrmMain.pTransaction;
                sqlCMDetChild.Transaction   = FrmMain.pTransaction;
                sqlDelDetChild.Transaction  = FrmMain.pTransaction;
                sqlDelDetSer.Transaction    = FrmMain.pTransaction;
                sqlDelDetCS.Transaction     = FrmMain.pTransaction;
                sqlDelDetAdd.Transaction    = FrmMain.pTransaction;
                sqlInsDetCS.Transaction     = FrmMain.pTransaction;
                sqlInsDetChild.Transaction  = FrmMain.pTransaction;
                sqlInsDetAdd.Transaction    = FrmMain.pTransaction;
                sqlUpdDetAdd.Transaction    = FrmMain.pTransaction;
                sqlGetRate.Transaction      = FrmMain.pTransaction;
                sqlInsDetRate.Transaction   = FrmMain.pTransaction;
                sqlUpdDetRate.Transaction   = FrmMain.pTransaction;
                bNoDetailLines = false;
            }
            for (int i = 0; i < dvSales.Count; i++)
            {
                // A blank location on the line falls back to the form-wide location.
                locationId = dvSales[i][StringTable.Get(18279)].ToString();
                if (String.IsNullOrEmpty(locationId))
                    locationId = FrmMain.pszLocation;
                try
                {
                    // The cast throws on DBNull or on any value that is not a boxed double. The
                    // catch turns that into 0, and a net amount of 0 skips both posting branches
                    // below.
                    netAmt = (Double)dvSales[i][StringTable.Get(16602)];
                }
                catch
                {
                    netAmt = 0;
                }
                taxRate = 0;
                // The rate query is keyed on the item and the form's reference number. It runs
                // only while bClean is true. A null result or a failing query leaves taxRate at 0.
                sqlGetRate.Parameters[StringTable.Get(4542)].Value = dvSales[i][StringTable.Get(4542)];
                sqlGetRate.Parameters[StringTable.Get(18157)].Value = pszRefNo;
                if (bClean)
                {
                    try
                    {
                        taxRate = (double)sqlGetRate.ExecuteScalar();
                    }
                    catch
                    {
                    }
                }
                // A nonzero rate means a rate row already exists, so it is updated. Otherwise a
                // new one is inserted. Both paths run their command only while bClean is true.
                if (taxRate != 0)
                {
                    // The value for this parameter comes from one of two source columns, chosen by
                    // FrmMain.pbIsLPDiscount.
                    if (FrmMain.pbIsLPDiscount)
                        sqlUpdDetRate.Parameters[StringTable.Get(18361)].Value = dvSales[i][StringTable.Get(16512)];
                    else
                        sqlUpdDetRate.Parameters[StringTable.Get(18361)].Value = dvSales[i][StringTable.Get(18361)];
                    sqlUpdDetRate.Parameters[StringTable.Get(4542)].Value = dvSales[i][StringTable.Get(4542)];
                    sqlUpdDetRate.Parameters[StringTable.Get(18157)].Value = pszRefNo;
                    sqlUpdDetRate.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                    if (bClean)
                        sqlUpdDetRate.ExecuteNonQuery();
                }
                else
                {
                    if (FrmMain.pbIsLPDiscount)
                        sqlInsDetRate.Parameters[StringTable.Get(18361)].Value = dvSales[i][StringTable.Get(16512)];
                    else
                        sqlInsDetRate.Parameters[StringTable.Get(18361)].Value = dvSales[i][StringTable.Get(18361)];
                    sqlInsDetRate.Parameters[StringTable.Get(4542)].Value = dvSales[i][StringTable.Get(4542)];
                    sqlInsDetRate.Parameters[StringTable.Get(18157)].Value = pszRefNo;
                    sqlInsDetRate.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                    if (bClean)
                        sqlInsDetRate.ExecuteNonQuery();
                }

                userType = dvSales[i][StringTable.Get(33108)].ToString().Trim();
                itemId = dvSales[i][StringTable.Get(4542)].ToString();
                // A line with no item id is reported through bCheckButton, with the reference
                // caption and the net amount in the text. The loop still goes on with that line.
                if (String.IsNullOrEmpty(itemId))
                {
                    string[] strMsg = new string[5];
                    strMsg[0] = FrmMain.GetWord(StringTable.Get(85301));
                    strMsg[1] = StringTable.Get(85091);
                    strMsg[2] = itemRefNo.Caption;
                    strMsg[3] = StringTable.Get(4589);
                    strMsg[4] = netAmt.ToString();
                    bCheckButton(String.Concat(strMsg));
                }

                // Only these two user types carry a serial number. For any other type serialNo is
                // blank, which later sends class-4 items to the batch entry instead of the serial
                // entry.
                if (userType == StringTable.Get(33088) || userType == StringTable.Get(33145))
                {
                    serialNo = dvSales[i][StringTable.Get(17936)].ToString();
                }
                else
                {
                    serialNo = "";
                }

                if ((netAmt > 0) & (userType != StringTable.Get(18216)))
                {
                    double baseUnit = 0;
                    // For ordinary user types the net amount is converted to base units when the
                    // row's flag column is true. Example: net 5 with a base unit of 12 posts 60. A
                    // base unit of 0, or a flag that is false, leaves the amount unchanged. Tax is
                    // zeroed here, so every branch below except the first posts 0 tax.
                    if (userType != StringTable.Get(64356) && userType != StringTable.Get(33145))
                    {
                        if ((bool)dvSales[i][StringTable.Get(53722)])
                        {
                            baseUnit = FrmMain.GetBaseUnit(itemId, dvSales[i][StringTable.Get(18387)].ToString());
                        }
                        if (baseUnit > 0)
                        {
                            netAmt = netAmt * baseUnit;
                        }
                        taxAmt = 0;
                    }
                    // Find searches on dvClassification's sort key. It returns -1 when the item
                    // has no classification row.
                    int classRow = dvClassification.Find(itemId);

                    // These are the same two types that skipped the conversion. Their tax comes
                    // from the line itself. If the item has no classification row, nothing is
                    // posted for the line.
                    if (dvSales[i][StringTable.Get(33108)].ToString().Trim() == StringTable.Get(64356)
                        || dvSales[i][StringTable.Get(33108)].ToString().Trim() == StringTable.Get(33145))
                    {
                        try
                        {
                            taxAmt = (double)dvSales[i][StringTable.Get(16636)];
                        }
                        catch
                        {
                            taxAmt = 0;
                        }
                        if (classRow != -1)
                        {
                            // When the line's unit matches the classification unit, the amounts
                            // are passed as (net, tax). Otherwise the two arguments are passed in
                            // swapped order.
                            if (dvSales[i][StringTable.Get(18387)].ToString().Trim()
                                == dvClassification[classRow][StringTable.Get(18387)].ToString().Trim())
                            {
                                if (bClean)
                                    this.pInsertDetailChildEntry(netAmt, taxAmt, itemId, userType, serialNo);
                                if (bClean)
                                    this.pInsertDetailChildEntryDim(netAmt, taxAmt, locationId, itemId);
                            }
                            else
                            {
                                if (bClean)
                                    this.pInsertDetailChildEntry(taxAmt, netAmt, itemId, userType, serialNo);
                                if (bClean)
                                    this.pInsertDetailChildEntryDim(taxAmt, netAmt, locationId, itemId);
                            }
                        }
                    }
                    else if (classRow != -1 && dvClassification[classRow][StringTable.Get(64282)].ToString() == 4.ToString())
                    {
                        // Reached only for classified items whose classification column equals "4"
                        // as text. Lines with a serial number get a serial child entry, and other
                        // lines get a batch child entry keyed on the line's reference column. The
                        // dimension entry is then posted with zero tax.
                        if (bClean)
                        {
                            if (!string.IsNullOrEmpty(serialNo))
                            {
                                this.pInsertDetailSerialChildEntry(netAmt, itemId, serialNo);
                            }
                            else
                            {
                                this.pInsertDetailBatchChildEntry(netAmt, itemId,
                                    dvSales[i][StringTable.Get(18031)].ToString());
                            }
                        }
                        if (bClean)
                            this.pInsertDetailChildEntryDim(netAmt, 0, locationId, itemId);
                    }
                    else
                    {
                        // Covers every remaining case, including items with no classification row.
                        // taxAmt is 0 here because it was zeroed above.
                        if (bClean)
                            this.pInsertDetailChildEntry(netAmt, taxAmt, itemId, userType, serialNo);
                        if (bClean)
                            this.pInsertDetailChildEntryDim(netAmt, taxAmt, locationId, itemId);
                    }

                    try
                    {
                        lineTotal = (double)dvSales[i][StringTable.Get(33032)];
                    }
                    catch
                    {
                        lineTotal = 0;
                    }
                    // The sum is rounded in decimal to FrmMain.piDecimal places with
                    // FrmMain.pMRound. Example: total 100 plus 2.345 at 2 places gives 102.34
                    // under ToEven and 102.35 under AwayFromZero. EndEdit commits the new values
                    // to the row.
                    dvSales[i][StringTable.Get(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(lineTotal + dBaseNetAmt), FrmMain.piDecimal, FrmMain.pMRound));
                    dvSales[i][StringTable.Get(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dBaseNetAmt), FrmMain.piDecimal, FrmMain.pMRound));
                    dvSales[i].EndEdit();
                }
                else if ((netAmt > 0) & (userType == StringTable.Get(18216)) & bClean && bIsItemInTable(itemId))
                {
                    // The other user type reaches this branch. Because & binds tighter than &&,
                    // bIsItemInTable runs only after the amount, type and bClean checks all hold.
                    // The same net amount is bound to both cost parameters.
                    sqlUpdAdditionalCost.Transaction = FrmMain.pTransaction;

                    sqlUpdAdditionalCost.Parameters[StringTable.Get(53073)].Value = netAmt;
                    sqlUpdAdditionalCost.Parameters[StringTable.Get(53068)].Value = netAmt;
                    sqlUpdAdditionalCost.Parameters[StringTable.Get(4542)].Value = itemId;
                    int iRowUpdated = 0;
                    try
                    {
                        if (bClean)
                            iRowUpdated = sqlUpdAdditionalCost.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        bCheckButton(ex.Message);
                    }
                    // Zero affected rows is reported with the item id, whether the command found
                    // no row or threw first.
                    if (iRowUpdated == 0)
                    {
                        bCheckButton(FrmMain.GetWord(StringTable.Get(64275)) + StringTable.Get(64276) + itemId);
                    }
                }
            }
            // Only the row filter is cleared. RowStateFilter stays at CurrentRows.
            dvSales.RowFilter = "";
        }

        /// <summary>
        /// Updates the serial rows in two passes. Rows deleted from the serial grid first have
        /// their reference cleared, their date set to null and their flag set to false. Each
        /// remaining row is then tied to the current invoice's reference.
        /// </summary>
        private void pUpdateInventSerial()
        {
            dvSalesLines.RowFilter = "";
            // With the Deleted state filter, each DataRowView exposes the row's original values,
            // so the key is still readable.
            dvSalesLines.RowStateFilter = DataViewRowState.Deleted;
            if (dvSalesLines.Count > 0)
            {
                sqlUpdInventSerial.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < dvSalesLines.Count; i++)
            {
                sqlUpdInventSerial.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                sqlUpdInventSerial.Parameters[StringTable.Get(18031)].Value = "";
                sqlUpdInventSerial.Parameters[StringTable.Get(50454)].Value = DBNull.Value;
                sqlUpdInventSerial.Parameters[StringTable.Get(50447)].Value = false;
                sqlUpdInventSerial.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                sqlUpdInventSerial.Parameters[StringTable.Get(36886)].Value = dvSalesLines[i][StringTable.Get(36886)];
                try
                {
                    if (bClean)
                        sqlUpdInventSerial.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bCheckButton(ex.Message);
                }
            }
            // The command is joined to the transaction again here, because the first pass joins it
            // only when deleted rows exist.
            dvSalesLines.RowStateFilter = DataViewRowState.CurrentRows;
            if (dvSalesLines.Count > 0)
            {
                sqlUpdInventSerial.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < dvSalesLines.Count; i++)
            {
                sqlUpdInventSerial.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                sqlUpdInventSerial.Parameters[StringTable.Get(18031)].Value = drvSalesTable[StringTable.Get(18031)];
                // When the issue-date box is checked, every current serial row takes the picker's
                // date and its flag is set to true. Otherwise each row keeps its own date and the
                // flag is set to false.
                if (chkIssueDate.Checked)
                {
                    sqlUpdInventSerial.Parameters[StringTable.Get(50454)].Value = dtpIssueDate.Value.Date;
                    sqlUpdInventSerial.Parameters[StringTable.Get(50447)].Value = true;
                }
                else
                {
                    sqlUpdInventSerial.Parameters[StringTable.Get(50454)].Value = dvSalesLines[i][StringTable.Get(50454)];
                    sqlUpdInventSerial.Parameters[StringTable.Get(50447)].Value = false;
                }
                sqlUpdInventSerial.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                sqlUpdInventSerial.Parameters[StringTable.Get(36886)].Value = dvSalesLines[i][StringTable.Get(36886)];
                try
                {
                    if (bClean)
                        sqlUpdInventSerial.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bCheckButton(ex.Message);
                }
            }
        }

        /// <summary>
        /// Applies each stock line's quantity to stock using the view's current filter. Both
        /// quantity parameters take the same column, and the row is keyed on a separate column.
        /// </summary>
        private void pUpdateStock()
        {
            if (dvStockLines.Count > 0)
            {
                sqlUpdStock.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < dvStockLines.Count; i++)
            {
                sqlUpdStock.Parameters[StringTable.Get(70930)].Value = dvStockLines[i][StringTable.Get(16602)];
                sqlUpdStock.Parameters[StringTable.Get(85361)].Value = dvStockLines[i][StringTable.Get(16602)];
                sqlUpdStock.Parameters[StringTable.Get(36886)].Value = dvStockLines[i][StringTable.Get(82847)];
                try
                {
                    if (bClean)
                    {
                        // Zero affected rows stops the whole save. bClean becomes false, so no
                        // later write runs. The transaction is rolled back, and any rollback error
                        // is swallowed. The message names the failing line.
                        int iRowUpdated = sqlUpdStock.ExecuteNonQuery();
                        if (iRowUpdated == 0)
                        {
                            bClean = false;
                            try
                            {
                                FrmMain.pTransaction.Rollback();
                            }
                            catch
                            {
                            }
                            MessageBox.Show(FrmMain.GetWord(StringTable.Get(64275)) + StringTable.Get(64276) + dvStockLines[i][StringTable.Get(33428)].ToString(),
                                FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    bCheckButton(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves the stock lines in a fixed order: deletes, then inserts, then updates of modified
        /// rows. The document fields are passed in by the caller and written onto every inserted or
        /// updated line.
        /// </summary>
        private void pSaveStockLines(string documentNo, string accountId, DateTime documentDate, string remarks)
        {
            // The check box is read once, so every pass below uses the same value even if the box
            // changes during the save.
            bool isChecked = chkIssueDate.Checked;

            dvStockLines.RowStateFilter = DataViewRowState.Deleted;
            if (dvStockLines.Count > 0)
            {
                sqlDelStockLine.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < dvStockLines.Count; i++)
            {
                sqlDelStockLine.Parameters[StringTable.Get(36886)].Value = dvStockLines[i][StringTable.Get(36886)];
                try
                {
                    if (bClean)
                        sqlDelStockLine.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bCheckButton(ex.Message);
                }
            }

            dvStockLines.RowStateFilter = DataViewRowState.Added;
            if (dvStockLines.Count > 0)
            {
                sqlInsStockLine.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < dvStockLines.Count; i++)
            {
                pSetStockLineParameters(sqlInsStockLine, dvStockLines[i], documentNo, accountId, documentDate, remarks, isChecked);
                try
                {
                    if (bClean)
                        sqlInsStockLine.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bCheckButton(ex.Message);
                }
            }

            dvStockLines.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // This command is joined to the transaction even when no modified rows exist, because
            // the Unchanged pass below may also need it.
            sqlUpdStockLine.Transaction = FrmMain.pTransaction;
            pUpdateStockLineRows(documentNo, accountId, documentDate, remarks, isChecked);

            // When the issue date is checked, unchanged lines are rewritten too, so each line
            // carries the current document fields and flag.
            if (isChecked)
            {
                dvStockLines.RowStateFilter = DataViewRowState.Unchanged;
                pUpdateStockLineRows(documentNo, accountId, documentDate, remarks, isChecked);
            }
            // The view is left on CurrentRows for the grid and for later callers such as
            // pUpdateStock.
            dvStockLines.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Runs the update command for every row the caller's state filter exposes, keyed on the
        /// row id. Failures are reported, and later rows are skipped only if bClean has turned
        /// false.
        /// </summary>
        private void pUpdateStockLineRows(string documentNo, string accountId, DateTime documentDate, string remarks, bool isChecked)
        {
            for (int i = 0; i < dvStockLines.Count; i++)
            {
                pSetStockLineParameters(sqlUpdStockLine, dvStockLines[i], documentNo, accountId, documentDate, remarks, isChecked);
                sqlUpdStockLine.Parameters[StringTable.Get(36886)].Value = dvStockLines[i][StringTable.Get(36886)];
                try
                {
                    if (bClean)
                        sqlUpdStockLine.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bCheckButton(ex.Message);
                }
            }
        }

        /// <summary>
        /// Fills the columns that insert and update share. The command must define a parameter for
        /// each name used here. The row id is set separately by the update path, so the insert
        /// command does not need it.
        /// </summary>
        private void pSetStockLineParameters(System.Data.Odbc.OdbcCommand command, DataRowView row, string documentNo, string accountId, DateTime documentDate, string remarks, bool isChecked)
        {
            command.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
            command.Parameters[StringTable.Get(33032)].Value = row[StringTable.Get(33032)];
            command.Parameters[StringTable.Get(4542)].Value = row[StringTable.Get(4542)];
            command.Parameters[StringTable.Get(18279)].Value = row[StringTable.Get(18279)];
            command.Parameters[StringTable.Get(36002)].Value = documentDate;
            command.Parameters[StringTable.Get(19073)].Value = accountId;
            command.Parameters[StringTable.Get(32867)].Value = documentNo;
            command.Parameters[StringTable.Get(36219)].Value = isChecked;
            command.Parameters[StringTable.Get(33428)].Value = row[StringTable.Get(33428)];
            command.Parameters[StringTable.Get(16602)].Value = row[StringTable.Get(16602)];
            command.Parameters[StringTable.Get(70930)].Value = row[StringTable.Get(70930)];
            command.Parameters[StringTable.Get(82847)].Value = row[StringTable.Get(82847)];
            command.Parameters[StringTable.Get(70021)].Value = remarks;
            command.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
        }

        /// <summary>
        /// Deletes from the database each bank detail row that passes the filter, keyed on its id,
        /// and then clears the filter again.
        /// </summary>
        private void pCreateBankDetailData()
        {
            // dv is the table's DefaultView, so the filter set through dv is the same one that the
            // count and the loop below read.
            DataView dv = ds_Sales_Inv_List.BankDetail.DefaultView;
            dv.RowFilter = StringTable.Get(61123);
            int intCount = ds_Sales_Inv_List.BankDetail.DefaultView.Count;
            if (intCount > 0)
            {
                sqlDelBankDetail.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < intCount; i++)
            {
                sqlDelBankDetail.Parameters[StringTable.Get(36886)].Value = ds_Sales_Inv_List.BankDetail.DefaultView[i][StringTable.Get(36886)];
                try
                {
                    if (bClean)
                        sqlDelBankDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    bCheckButton(ex.Message);
                }
            }
            ds_Sales_Inv_List.BankDetail.DefaultView.RowFilter = "";
        }

        /// <summary>
        /// Cancels the current entry. The grid binding is detached, the header row's pending edits
        /// are rejected, the serial tables are cleared, the record is reloaded and every mode flag
        /// is reset.
        /// </summary>
        private void Clean_bnClean()
        {
            bDDOEvent = false;
            bRefreshRef = false;
            btnLocalRefNo.Select();
            // The grid's binding source is detached first and rebound at the end, so the rows
            // cleared or reloaded in between are not shown row by row.
            bdsSales.DataSource = null;
            if (dvSalesTable.Count > 0)
            {
                this.BindingContext[dvSalesTable].CancelCurrentEdit();
                int num = this.BindingContext[dvSalesTable].Position;
                if (num != -1)
                {
                    string str = "";
                    // The reference of the previous record is kept for the show-all case. Example:
                    // at position 3 it comes from row 2, and at position 0 it comes from row 0.
                    if (num - 1 != -1)
                    {
                        str = dvSalesTable[num - 1][StringTable.Get(18157)].ToString();
                    }
                    else if (num == 0)
                    {
                        str = dvSalesTable[0][StringTable.Get(18157)].ToString();
                    }
                    try
                    {
                        if (this.BindingContext[dvSalesTable].Position != -1)
                        {
                            // RejectChanges throws if the row is already detached. The empty catch
                            // lets the cancel continue.
                            dvSalesTable[this.BindingContext[dvSalesTable].Position].Row.RejectChanges();
                        }
                    }
                    catch
                    {
                    }
                    if (bShowAll)
                    {
                        bShowAll = false;
                        oldRefNoButtonEdit.EditValue = str;
                    }
                }
            }
            if (dvSalesLines.Count > 0)
            {
                dsInventorySerial.InventorySerial.Clear();
            }
            if (dsInventorySerial.InventoryCS.Count > 0)
            {
                dsInventorySerial.InventoryCS.Clear();
            }

            // With no header records left, the line table is emptied and the form shows an empty
            // entry. Otherwise the record named by the reference button is loaded again.
            if (dvSalesTable.Count == 0)
            {
                try
                {
                    dvSales.Table.Clear();
                }
                catch
                {
                }
                this.bNothingInEntryStatus(false);
                pLocalRefNo1 = "";
                this.bMoveFirstRecordToLogisticViewer();
            }
            else
            {
                this.bLoadRecordForCurrentRefNo(btnLocalRefNo.Text);
            }
            bdsSales.DataSource = dvSales;
            bShowAll = false;
            bRefresh = false;
            bDDOEvent = false;
            bRefreshRef = false;
            bRefreshEvent = false;
            btnDelete = false;
            bIdle = true;
            if (pFormMode == 2)
            {
                oldRefNoButtonEdit.Enabled = false;
                pnlSummary.Visible = false;
            }
            // The toolbar is restored from whichToolStrip only when pWhoAmI is 0. Any other value
            // leaves only Delete enabled.
            if (pWhoAmI == 0)
            {
                pToolBarActionSet(whichToolStrip);
            }
            else
            {
                pToolBarActionSet(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            }
        }

        /// <summary>
        /// A reduced cancel. It rejects the current header row's edits and rebinds the grid, but
        /// does not reload the record, clear the serial tables or reset the other flags.
        /// </summary>
        private void daClean()
        {
            bDDOEvent = false;
            bRefreshRef = false;
            btnLocalRefNo.Select();
            bdsSales.DataSource = null;
            if (dvSalesTable.Count > 0)
            {
                this.BindingContext[dvSalesTable].CancelCurrentEdit();
                int num = this.BindingContext[dvSalesTable].Position;
                if (num != -1)
                {
                    try
                    {
                        if (this.BindingContext[dvSalesTable].Position != -1)
                        {
                            dvSalesTable[this.BindingContext[dvSalesTable].Position].Row.RejectChanges();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            bdsSales.DataSource = dvSales;
        }

        private void Delete_bnDelete()
        {
            // With lines present and the reference button not focused, the current line is
            // removed. Otherwise the whole record is deleted. The > comparison binds tighter than
            // &.
            bool removeLine = !btnLocalRefNo.Focused & dvSales.Count > 0;
            if (removeLine)
            {
                double invoiceAmount = 0;
                try
                {
                    // A missing or non-double value leaves the amount at 0, which allows the
                    // removal.
                    invoiceAmount = (Double)dvSales[this.BindingContext[dvSales].Position][StringTable.Get(17071)];
                }
                catch
                {
                }
                if (invoiceAmount > 0)
                {
                    needMinusStock.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_change_only);
                    return;
                }

                if (!bShowAll && !bRefresh)
                {
                    needAddOrChange();
                }
                gvwSales.Focus();
                gvwSales.SelectRow(gvwSales.FocusedRowHandle);
                int position = this.BindingContext[dvSales].Position;
                string itemId = "";
                string userType = dvSales[position][StringTable.Get(33108)].ToString();
                // Removing a line of this type also removes every line whose item id or column
                // 33428 matches that item. The loop runs backwards so that removals do not shift
                // rows it has not visited yet.
                if (userType == StringTable.Get(18216))
                {
                    itemId = dvSales[position][StringTable.Get(4542)].ToString().Trim();
                    this.BindingContext[dvSales].RemoveAt(position);
                    for (int i = dvSales.Count - 1; i >= 0; i--)
                    {
                        if (dvSales[i][StringTable.Get(33428)].ToString().Trim() == itemId
                            | dvSales[i][StringTable.Get(4542)].ToString().Trim() == itemId)
                        {
                            this.BindingContext[dvSales].RemoveAt(i);
                        }
                    }
                }
                else if (userType != StringTable.Get(64267) && userType != StringTable.Get(4577))
                {
                    if (userType == StringTable.Get(18222))
                    {
                        for (int j = dvSalesLines.Count - 1; j >= 0; j--)
                        {
                            dvSalesLines[j].Delete();
                        }
                    }
                    this.BindingContext[dvSales].RemoveAt(position);
                }
                gvwSales.Focus();
                if (this.BindingContext[dvSales].Count > 0)
                {
                    gvwSales.SelectRow(0);
                    gvwSales.CloseEditor();
                }
                bDDOEvent = false;
                // The reference is written to the header row with bDDOEvent off, so the edit does
                // not trigger the form's change handling. The flag is turned on again before the
                // inventory issue is recomputed.
                dvSalesTable[this.BindingContext[dvSalesTable].Position][StringTable.Get(18031)] = btnLocalRefNo.Text;
                dvSalesTable[this.BindingContext[dvSalesTable].Position].EndEdit();
                bDDOEvent = true;
                LiveInventoryIssue();
            }
            else
            {
                // Record delete. Nothing happens when no record is current.
                int recordPosition = this.BindingContext[dvSalesTable].Position;
                int recordCount = -1;
                if (recordPosition == -1)
                {
                    return;
                }
                bIdle = false;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                // The check query runs outside any transaction. The connection is opened for it
                // and closed again afterwards.
                sqlCheck.Parameters[StringTable.Get(18031)].Value = dvSalesTable[recordPosition].Row[StringTable.Get(4345)];
                try
                {
                    recordCount = int.Parse(sqlCheck.ExecuteScalar().ToString());
                    if (recordCount > 0)
                    {
                        needMinusStock.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
                    }
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
                // recordCount stays at -1 only when sqlCheck throws or its result does not parse
                // as an int. A count above 0 shows the message and skips the whole delete.
                if (recordCount <= 0)
                {
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    // The three deletes run in one read-committed transaction, in this order:
                    // order rows, detail child rows, then the header. bClean is set true first,
                    // and each later step runs only while it is still true.
                    FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                    sqlTickSalesOrder.Transaction = FrmMain.pTransaction;
                    sqlTickSales.Transaction = FrmMain.pTransaction;
                    sqlTickDetailChild.Transaction = FrmMain.pTransaction;
                    sqlTickSalesOrder.Parameters[StringTable.Get(42916)].Value = dvSalesTable[recordPosition].Row[StringTable.Get(4345)];
                    sqlTickDetailChild.Parameters[StringTable.Get(18031)].Value = dvSalesTable[recordPosition].Row[StringTable.Get(4345)];
                    sqlTickSales.Parameters[StringTable.Get(36886)].Value = dvSalesTable[recordPosition].Row[StringTable.Get(36886)];
                    bClean = true;
                    try
                    {
                        sqlTickSalesOrder.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        bCheckButton(ex.Message);
                    }
                    try
                    {
                        if (bClean)
                        {
                            sqlTickDetailChild.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        bCheckButton(ex.Message);
                    }
                    try
                    {
                        if (bClean)
                        {
                            sqlTickSales.ExecuteNonQuery();
                            // The header row is removed from the view only after its database
                            // delete succeeds.
                            this.BindingContext[dvSalesTable].RemoveAt(recordPosition);
                        }
                    }
                    catch (Exception ex)
                    {
                        bCheckButton(ex.Message);
                    }
                    // The transaction is committed only while bClean is still true.
                    if (bClean)
                    {
                        try
                        {
                            FrmMain.pTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            bCheckButton(ex.Message);
                        }
                    }
                    FrmMain.ConnectionStd.Close();
                    bdsSales.DataSource = null;
                    btnLocalRefNo.Select();
                    // After a successful delete, the form is reset in the same way as after a
                    // cancel. The subtotal is also recomputed when other records remain.
                    if (bClean)
                    {
                        if (dvSalesTable.Count == 0)
                        {
                            try
                            {
                                dvSales.Table.Clear();
                            }
                            catch
                            {
                            }
                            this.bNothingInEntryStatus(false);
                            pLocalRefNo1 = "";
                            this.bMoveFirstRecordToLogisticViewer();
                        }
                        else
                        {
                            this.bLoadRecordForCurrentRefNo(btnLocalRefNo.Text);
                            this.bSubTotalLogisticViewer();
                        }
                        bdsSales.DataSource = dvSales;
                        bShowAll = false;
                        bRefresh = false;
                        bDDOEvent = false;
                        bRefreshRef = false;
                        bRefreshEvent = false;
                        btnDelete = false;
                        bIdle = true;
                        pToolBarActionSet(whichToolStrip);
                    }
                }
            }
            // In form mode 2 the old-reference editor and the summary panel stay disabled after
            // any delete path, including the early return from a line delete.
            if (pFormMode == 2)
            {
                oldRefNoButtonEdit.Enabled = false;
                pnlSummary.Visible = false;
            }
        }

        /// <summary>
        /// Removes the row at the current binding position of the serial lines, focuses the first
        /// remaining row and sets bRefresh so the form counts as edited. bDDOEvent is off during
        /// the removal so change handlers are not triggered.
        /// </summary>
        private void pRemoveSalesLine()
        {
            bDDOEvent = false;
            gvwSalesLines.Focus();
            int focusedRowHandle = gvwSalesLines.FocusedRowHandle;
            gvwSalesLines.SelectRow(focusedRowHandle);
            this.BindingContext[dvSalesLines].RemoveAt(this.BindingContext[dvSalesLines].Position);
            gvwSalesLines.Focus();
            if (dvSalesLines.Count > 0)
            {
                gvwSalesLines.SelectRow(0);
            }
            if (!bShowAll && !bRefresh)
            {
                bRefresh = true;
            }
            bDDOEvent = true;
        }

        /// <summary>
        /// Works like pRemoveSalesLine for stock lines, but first closes the grid editor and
        /// commits the current row, so pending cell edits reach the row before it is removed.
        /// </summary>
        private void pRemoveStockLine()
        {
            bDDOEvent = false;
            gvwStockLines.CloseEditor();
            gvwStockLines.UpdateCurrentRow();
            gvwStockLines.Focus();
            gvwStockLines.SelectRow(gvwStockLines.FocusedRowHandle);
            this.BindingContext[dvStockLines].RemoveAt(this.BindingContext[dvStockLines].Position);
            gvwStockLines.Focus();
            if (dvStockLines.Count > 0)
            {
                gvwStockLines.SelectRow(0);
            }
            if (!bShowAll && !bRefresh)
            {
                bRefresh = true;
            }
            bDDOEvent = true;
        }

        /// <summary>
        /// Works like pRemoveSalesLine for the extra lines grid.
        /// </summary>
        private void pRemoveExtraLine()
        {
            bDDOEvent = false;
            gvwExtraLines.Focus();
            int focusedRowHandle = gvwExtraLines.FocusedRowHandle;
            gvwExtraLines.SelectRow(focusedRowHandle);
            this.BindingContext[dvExtraLines].RemoveAt(this.BindingContext[dvExtraLines].Position);
            gvwExtraLines.Focus();
            if (dvExtraLines.Count > 0)
            {
                gvwExtraLines.SelectRow(0);
            }
            if (!bShowAll && !bRefresh)
            {
                bRefresh = true;
            }
            bDDOEvent = true;
        }
    }
}
