/*
 * Handles the serial-number panel of a sales line and the stock cost and price-history writes made
 * when the sales document is saved. Editing the serial grid sets rsj, and closing the editor then
 * copies the matching serial's details from sfj into the row and appends a blank row for the next
 * entry. The OK button prunes the list, turns the count of remaining serials into the ordered
 * quantity of the current sales row, and closes the panel. UpdateItemCost and SetPriceHistory read
 * current figures through commands and then write within FrmMain.pTransaction, and they skip every
 * write once rsn is false.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
	public partial class FrmSalesDemoSELMEZA : MDIForm
	{
        #region Procedure
        /// <summary>
        /// Acts only when rsj was set by EditValueChanged, so closing the editor without picking a
        /// value does nothing. The editor and current row are committed first so that
        /// FillSerialDetails reads the new serial, and the flag is cleared before the fill.
        /// </summary>
        private void SerialEdit_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (rsj)
            {
                GridView serialView = sge;
                serialView.CloseEditor();
                ((BaseView)sge).UpdateCurrentRow();
                rsj = false;
                FillSerialDetails();
            }
        }

        private void SerialEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // Records a pending change for SerialEdit_Closed to process.
            rsj = true;
        }

        /// <summary>
        /// When rsh or rsg is set, each serial row that survives RemoveInvalidSerials counts as one
        /// unit. For example, 12 serials with a base-unit rate of 6 and shipping by stock UOM give
        /// 12 / 6 = 2. The field 18336 then becomes 2 * rtm, rounded. The panel closes whether or
        /// not anything was written.
        /// </summary>
        private void BtnSerialOk_Click(object sender, System.EventArgs e)
        {
			double rowBaseQtyOrdered = 0;
			double convertUOMRate =0;
            // The non-short-circuit | evaluates both flags. Either one being set enables the
            // quantity write-back.
            if (rsh | rsg)
            {
                RemoveInvalidSerials();
                // Counted after pruning, so blank, unselected and duplicate serials add nothing to
                // the quantity.
                Double tempQtyOrdered = System.Convert.ToDouble(rxz.Count);
                rowBaseQtyOrdered = tempQtyOrdered;
                int currentIndex = this.BindingContext[rrz].Position;
                Boolean shippedByStockUOM = System.Convert.ToBoolean(this.rrz[currentIndex][bv.axad(53722)]);
				if (shippedByStockUOM)
                {
					//Get BaseUnit for the item based on the stock UOM of the item selected
					convertUOMRate = Convert.ToDouble(FrmMain.GetBaseUnit(System.Convert.ToString(rrz[currentIndex][bv.axad(4542)]), System.Convert.ToString(rrz[currentIndex][bv.axad(18387)])));

					//Get Qty Ordered for the item in base quantity unit
					rowBaseQtyOrdered = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(tempQtyOrdered / convertUOMRate), FrmMain.piDecimal, FrmMain.pMRound));
                }

				// A zero quantity stores 0 directly instead of multiplying by rtm.
				if(rowBaseQtyOrdered != 0){
					rrz[currentIndex][bv.axad(18336)] = System.Math.Round(rowBaseQtyOrdered * rtm, FrmMain.piDecimal, FrmMain.pMRound);
				}else{
					rrz[currentIndex][bv.axad(18336)] = 0;
				}

                rrz[currentIndex][bv.axad(16602)] = rowBaseQtyOrdered;
                // The row edit is committed before sju runs, so sju sees the new values.
                rrz[currentIndex].EndEdit();
                sju();
            }
            CloseSerialPanel();
        }

        /// <summary>
        /// Prunes the serial list in two backward passes, so a deleted row never shifts the rows
        /// still to be visited. The first pass drops rows whose serial is blank or whose selection
        /// flag is false. The second pass sorts by serial and keeps only one row of each run of
        /// equal values.
        /// </summary>
        private void RemoveInvalidSerials()
        {
            // Pending grid edits are committed so the typed-in serial is what gets checked.
            GridView serialView = sge;
            serialView.CloseEditor();
            ((BaseView)sge).UpdateCurrentRow();
            string pszStock = "";
            string pszTemp = "";
            for (int rowIndex = rxz.Count - 1; rowIndex >= 0; rowIndex--)
            {
                try
                {
                    pszStock = rxz[rowIndex][bv.axad(33428)].ToString().Trim();
                }
                catch
                {
                    // Any failure while reading the serial is treated as blank, so the row is
                    // deleted.
                    pszStock = "";
                }

                if (string.IsNullOrEmpty(pszStock) | !(bool)rxz[rowIndex][bv.axad(36219)])
                {
                    rxz[rowIndex].Delete();
                }
            }

            // The comparison value is seeded before the walk, so a last sorted serial equal to
            // this seed is removed too.
            pszTemp = bv.axad(57375);
            rxz.Sort = bv.axad(33428);
            // Sorted A, B, B, C walked from the end: C is kept, B is kept, the next B equals the
            // held value and is deleted, and A is kept.
            for (int rowIndex = rxz.Count - 1; rowIndex >= 0; rowIndex--)
            {
                pszStock = rxz[rowIndex][bv.axad(33428)].ToString().Trim();
                if (pszStock == pszTemp)
                {
                    rxz[rowIndex].Delete();
                }
                else
                {
                    pszTemp = pszStock;
                }
            }

            // Clearing the sort returns the view to its unsorted order once duplicates are gone.
            rxz.Sort = "";
        }

        /// <summary>
        /// Custom summaries keyed by the summary item's Tag. Tag 1 sums the field of selected rows
        /// and Tag 2 counts selected rows. Any other Tag leaves TotalValue unset. The class fields
        /// sha and shb hold the running totals between the Start, Calculate and Finalize passes.
        /// </summary>
        private void GridSerialView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            int summaryType = System.Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                // Both accumulators are reset at the Start of any custom summary.
                sha = 0;
                shb = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                // Rows whose selection cell is false add nothing to either total.
                bool selected = (bool)view.GetRowCellValue(e.RowHandle, bv.axad(36219));
                switch (summaryType)
                {
                    case 1:
                        if (selected)
                        {
                            shb += Convert.ToDouble(e.FieldValue);
                        }
                        break;
                    case 2:
                        if (selected)
                        {
                            sha += 1;
                        }
                        break;
                }
            }
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (summaryType)
                {
                    case 1:
                        e.TotalValue = shb;
                        break;
                    case 2:
                        e.TotalValue = sha;
                        break;
                }
            }
        }

        private void SelectCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            ((BaseView)sge).PostEditor();
            sge.UpdateTotalSummary();
            Detail_EditStarted(sender, e);
        }

        /// <summary>
        /// Greys out and strikes through rows whose expiry date is earlier than today. A row
        /// expiring today keeps the normal look, because Compare returns 0 for it.
        /// </summary>
        private void GridSerialView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView gv = (GridView)sender;
            if (gv.GetRowCellValue(e.RowHandle, bv.axad(17979)) == null)
            {
                // A null expiry value leaves the default appearance.
                return;
            }
            try
            {
                System.DateTime _ExpiryDate = (System.DateTime)gv.GetRowCellValue(e.RowHandle, bv.axad(17979));
                if (DateTime.Compare(_ExpiryDate, DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = SystemColors.ControlDark;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns from the serial panel by resetting rtf to 0 and bringing rvy to the front. It
        /// restores the toolbar, limiting it to save, restore and delete while rsh or rsg is set,
        /// and moves focus back to sbz.
        /// </summary>
        private void CloseSerialPanel()
        {
            rtf = 0;
            rvy.BringToFront();
            if (rsh | rsg)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(rrw);
            }
            ((BaseView)sbz).Focus();
        }

        /// <summary>
        /// Reloads the serial table for one stock code. The grid is detached while the table is
        /// cleared and refilled, then reattached to rxz.
        /// </summary>
        private void LoadSerials(string stockCode)
        {
            sgd.DataSource = null;
            try
            {
                rwj.InventorySerial.Clear();
            }
            catch
            {
            }

            rqf.Parameters[bv.axad(18031)].Value = stockCode;
            // The shared connection is opened only when closed. It is closed again after the load
            // even if it was open on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failed load is swallowed, leaving the table empty.
                rwj.InventorySerial.Load(this.rqf.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();
            // Accepting changes marks the loaded rows as unchanged, so only later user edits count
            // as modifications.
            rwj.InventorySerial.AcceptChanges();
            sgd.DataSource = rxz;
            rsf.pbIsSelectAll = true;
        }

        /// <summary>
        /// Completes the row at rtd from the sfj lookup. A blank serial that has no match returns
        /// silently, while a non-blank one shows a not-found message. On a match it copies five
        /// columns, marks the row selected, appends a new row and focuses the sgf column of the
        /// next row for the next entry.
        /// </summary>
        private void FillSerialDetails()
        {
            if (rxz.Count == 0)
            {
                return;
            }
            int foundIndex = sfj.Find(rxz[rtd][bv.axad(33428)]);
            if (foundIndex == -1)
            {
                if (!string.IsNullOrEmpty(rxz[rtd][bv.axad(33428)].ToString()))
                {
                    rse.SendMessageBox(ErrorMessage.No_Reocord_Founded);
                }
                return;
            }
            rxz[rtd][bv.axad(36886)] = sfj[foundIndex][bv.axad(36886)];
            rxz[rtd][bv.axad(33032)] = sfj[foundIndex][bv.axad(33032)];
            rxz[rtd][bv.axad(18279)] = sfj[foundIndex][bv.axad(18279)];
            rxz[rtd][bv.axad(36120)] = sfj[foundIndex][bv.axad(36120)];
            rxz[rtd][bv.axad(17979)] = sfj[foundIndex][bv.axad(17979)];
            rxz[rtd][bv.axad(36219)] = (object)true;
            rxz[rtd].EndEdit();
            ((BaseView)sge).UpdateCurrentRow();
            // AddNew followed by EndCurrentEdit commits an empty row. This gives the grid a new
            // row to move into.
            this.BindingContext[rxz].AddNew();
            this.BindingContext[rxz].EndCurrentEdit();
            sgd.RefreshDataSource();
            sge.FocusedColumn = sgf;
            sge.FocusedRowHandle++;
            ((System.Windows.Forms.Control)sgd).Focus();
        }

        /// <summary>
        /// Chooses a cost method and reads stock figures with rqk. It then builds the cost update
        /// in rql and runs it only while rsn is true. An item not in rwe, an unreadable method, or
        /// method 4 all fall back to FrmMain.piCost. Method 3 also reads a fixed cost from the
        /// item.
        /// </summary>
        private void UpdateItemCost(double quantity, double price, double unitCost, string itemCode)
        {
            double fixedCost = 0;
            double balanceQty = 0;
            double averageCost = 0;
            double lastCost = 0;
            double historyQty = 0;
            double historyAmount = 0;
            double lineAmount = 0;
            int sysPosId = -1;
            int costMethod = 0;
            int itemIndex = rwe.Find(itemCode);
            if (itemIndex != -1)
            {
                try
                {
                    costMethod = int.Parse(rwe[itemIndex][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }
                if (costMethod == 3)
                {
                    try
                    {
                        fixedCost = double.Parse(rwe[itemIndex][bv.axad(57353)].ToString());
                    }
                    catch
                    {
                    }
                }
                else if (costMethod == 4)
                {
                    costMethod = FrmMain.piCost;
                }
            }
            else
            {
                costMethod = FrmMain.piCost;
            }

            rqk.Parameters[bv.axad(4542)].Value = itemCode;
            rru = rqk.ExecuteReader();
            // Each row read overwrites the figures, so the last row returned supplies the values
            // used.
            while (rru.Read())
            {
                try
                {
                    balanceQty = double.Parse(rru[bv.axad(57373)].ToString());
                }
                catch
                {
                }
                try
                {
                    lastCost = double.Parse(rru[bv.axad(33032)].ToString());
                    // A unitCost of zero is replaced by the stored last cost. rtq always keeps
                    // that last cost.
                    if (unitCost == 0)
                    {
                        unitCost = lastCost;
                    }
                    rtq = lastCost;
                }
                catch
                {
                }
                try
                {
                    historyQty = double.Parse(rru[bv.axad(4160)].ToString());
                }
                catch
                {
                    historyQty = 0;
                }
                try
                {
                    double.Parse(rru[bv.axad(33151)].ToString());
                }
                catch
                {
                }
                try
                {
                    historyAmount = double.Parse(rru[bv.axad(33055)].ToString());
                }
                catch
                {
                    historyAmount = 0;
                }
                // This parse has no catch, so a missing or non-numeric id throws out of the
                // method.
                sysPosId = int.Parse(rru[bv.axad(36886)].ToString());
            }
            rru.Close();

            // If no row was read, sysPosId stays -1. Clearing rsn then skips the write at the end
            // and any later writes gated on it, and the transaction is rolled back.
            if (sysPosId == -1)
            {
                rsn = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + itemCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            try
            {
                // A quantity of 4 at a unit cost of 2.5 gives a line amount of 10.
                lineAmount = System.Math.Round(quantity * unitCost, FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                lineAmount = 0;
            }
            try
            {
                // With history 90 over 10 units plus 10 over 4 units, the result is 100 / 14 ≈
                // 7.142857, rounded to piDecimalC places. Division of doubles does not throw, so a
                // zero total quantity yields NaN or Infinity, which is mapped to 0 just below.
                averageCost = System.Math.Round((historyAmount + lineAmount) / (historyQty + quantity), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                averageCost = 0;
            }
            if (double.IsNaN(averageCost) | double.IsInfinity(averageCost))
            {
                averageCost = 0;
            }

            // Each method chooses its SQL text by whether the balance is zero or negative. With no
            // stock on hand, the cost parameters take averageCost if it is positive, else unitCost
            // (fixedCost for method 3), and the quantity parameters are 0. Otherwise the text
            // includes the rounding string, and the parameters carry the line amount and quantity.
            // A method outside 0 to 3 leaves rql's text and these parameters as the previous call
            // set them.
            switch (costMethod)
            {
                case 0:
                    if (balanceQty == 0 | balanceQty < 0)
                    {
                        rql.CommandText = bv.axad(333301);
                        if (averageCost > 0)
                        {
                            rql.Parameters[bv.axad(50663)].Value = averageCost;
                            rql.Parameters[bv.axad(50576)].Value = averageCost;
                        }
                        else
                        {
                            rql.Parameters[bv.axad(50663)].Value = unitCost;
                            rql.Parameters[bv.axad(50576)].Value = unitCost;
                        }
                        rql.Parameters[bv.axad(93784)].Value = 0;
                        rql.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        rql.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332996) + FrmMain.pszRoundDecimal + bv.axad(332931);
                        rql.Parameters[bv.axad(50576)].Value = lineAmount;
                        rql.Parameters[bv.axad(93781)].Value = quantity;
                        rql.Parameters[bv.axad(50663)].Value = lineAmount;
                        rql.Parameters[bv.axad(93784)].Value = quantity;
                    }
                    break;
                case 1:
                    if (balanceQty == 0 | balanceQty < 0)
                    {
                        rql.CommandText = bv.axad(333611);
                        if (averageCost > 0)
                        {
                            rql.Parameters[bv.axad(50663)].Value = averageCost;
                        }
                        else
                        {
                            rql.Parameters[bv.axad(50663)].Value = unitCost;
                        }
                        rql.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        rql.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(333317);
                        rql.Parameters[bv.axad(50663)].Value = lineAmount;
                        rql.Parameters[bv.axad(93784)].Value = quantity;
                    }
                    rql.Parameters[bv.axad(50576)].Value = 0;
                    rql.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 2:
                    if (balanceQty == 0 | balanceQty < 0)
                    {
                        rql.CommandText = bv.axad(332118);
                        if (averageCost > 0)
                        {
                            rql.Parameters[bv.axad(50663)].Value = averageCost;
                        }
                        else
                        {
                            rql.Parameters[bv.axad(50663)].Value = unitCost;
                        }
                        rql.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        rql.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332192);
                        rql.Parameters[bv.axad(50663)].Value = lineAmount;
                        rql.Parameters[bv.axad(93784)].Value = quantity;
                    }
                    rql.Parameters[bv.axad(50576)].Value = unitCost;
                    rql.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 3:
                    if (balanceQty == 0 | balanceQty < 0)
                    {
                        rql.CommandText = bv.axad(102303);
                        if (averageCost > 0)
                        {
                            rql.Parameters[bv.axad(50663)].Value = averageCost;
                            rql.Parameters[bv.axad(50576)].Value = averageCost;
                        }
                        else
                        {
                            rql.Parameters[bv.axad(50663)].Value = fixedCost;
                            rql.Parameters[bv.axad(50576)].Value = fixedCost;
                        }
                        rql.Parameters[bv.axad(93784)].Value = 0;
                        rql.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        rql.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(102121);
                        rql.Parameters[bv.axad(50663)].Value = lineAmount;
                        rql.Parameters[bv.axad(93784)].Value = quantity;
                        rql.Parameters[bv.axad(50576)].Value = fixedCost;
                        rql.Parameters[bv.axad(93781)].Value = 0;
                        // With stock on hand, method 3 prices the line at the fixed cost, for
                        // example 4 * 3 = 12. The amount parameter set below carries this value.
                        lineAmount = System.Math.Round(quantity * fixedCost, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    break;
            }

            rql.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            rql.Parameters[bv.axad(4160)].Value = quantity;
            rql.Parameters[bv.axad(33151)].Value = price;
            // Assigned after the switch, so it picks up the method-3 recalculation.
            rql.Parameters[bv.axad(33055)].Value = lineAmount;
            // Only the date part of rxv's value is stored.
            rql.Parameters[bv.axad(33037)].Value = rxv.Value.Date;
            rql.Parameters[bv.axad(50631)].Value = unitCost;
            rql.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            rql.Parameters[bv.axad(36886)].Value = sysPosId;
            try
            {
                // Writes run only while rsn is set. Failures are passed to ErrMsg instead of being
                // thrown.
                if (rsn)
                {
                    rql.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrMsg(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Looks up the price history for an item and location through rqm, using only the first
        /// row. `exist` starts true and is cleared when a row is found. So a found row goes to the
        /// update through rqo, and no row goes to the insert through rqn. Every write is skipped
        /// while rsn is false, and failures go to ErrMsg.
        /// </summary>
        private void SetPriceHistory(double quantity, double price, string locationCode, string itemCode)
        {
            double historyQty = 0, historyPrice = 0;
            int sysPosId = 0;
            bool exist = true;
            rqm.Parameters[bv.axad(4542)].Value = itemCode;
            rqm.Parameters[bv.axad(18279)].Value = locationCode;
            rru = rqm.ExecuteReader();
            if (rru.Read())
            {
                try
                {
                    historyQty = double.Parse(rru[bv.axad(4160)].ToString());
                }
                catch
                {
                    historyQty = 0;
                }
                try
                {
                    historyPrice = double.Parse(rru[bv.axad(33151)].ToString());
                }
                catch
                {
                    historyPrice = 0;
                }
                try
                {
                    // If the id cannot be parsed, sysPosId stays 0 for the update.
                    sysPosId = int.Parse(rru[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                exist = false;
            }
            rru.Close();
            if (!exist)
            {
                //Update
                if (historyQty == 0)
                {
                    rqo.Parameters[bv.axad(33151)].Value = 0;
                    rqo.Parameters[bv.axad(51038)].Value = quantity;
                    rqo.Parameters[bv.axad(51031)].Value = 0;
                    rqo.Parameters[bv.axad(51020)].Value = price;
                }
                else
                {
                    rqo.Parameters[bv.axad(33151)].Value = historyQty;
                    rqo.Parameters[bv.axad(51038)].Value = quantity;
                    rqo.Parameters[bv.axad(51031)].Value = historyPrice;
                    rqo.Parameters[bv.axad(51020)].Value = price;
                }
                rqo.Parameters[bv.axad(4542)].Value = itemCode;
                rqo.Parameters[bv.axad(18279)].Value = locationCode;
                rqo.Parameters[bv.axad(36886)].Value = sysPosId;
                try
                {
                    if (rsn)
                    {
                        rqo.ExecuteNonQuery();
                    }
                }
                catch (Exception ex2)
                {
                    ErrMsg(System.Convert.ToString(ex2.Message));
                }
            }
            else
            {
                //New Record
                if (!rts)
                {
                    rqn.Transaction = FrmMain.pTransaction;
                    rts = true;
                }
                rqn.Parameters[bv.axad(4160)].Value = quantity;
                rqn.Parameters[bv.axad(33151)].Value = price;
                rqn.Parameters[bv.axad(4542)].Value = itemCode;
                rqn.Parameters[bv.axad(18279)].Value = locationCode;
                try
                {
                    if (rsn)
                    {
                        rqn.ExecuteNonQuery();
                    }
                }
                catch (Exception ex3)
                {
                    ErrMsg(System.Convert.ToString(ex3.Message));
                }
            }
        }
//==================================================================================
// End of SetPriceHistory
//==================================================================================
	}
}
