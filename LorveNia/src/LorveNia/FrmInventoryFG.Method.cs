/*
 * Saves, posts, restores and deletes a finished-goods record and its detail lines, and keeps the
 * form's toolbar, status bar and grid layouts in step. SaveCost, PostInventory and SaveLedger read
 * the detail rows of xei and dvInventorySO and send them through prepared commands bound to
 * FrmMain.pTransaction, with each statement gated by bTransactionOk and each failure passed to
 * RollbackTransaction. RestoreRecord, DeleteTransaction and the row-delete methods share the flags
 * bNewRecord, xen, bGridEdited, bSaved, bHeaderChanged, bDetailChanged and bRecordLoaded, and
 * rebind the detail grid to xei afterwards. On closing, layouts and form state are stored before
 * EndEditing can save or discard pending edits. RefreshControl keeps two starting layouts in
 * memory streams that ResetLayout_Click reads back later.
 */
using System;
using static LorveNia.LorveNiaEnum;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using System.IO;
using System.Data;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace LorveNia
{
    public partial class FrmInventoryFG : MDIForm
    {
        /// <summary>
        /// Sends dvInventorySO's pending changes in a fixed order by row state: deleted rows
        /// through pMyOdbcCommand4, added rows through pMyOdbcCommandGetTrans, modified rows
        /// through xec and, when chkCleared is ticked, unchanged rows through xec as well.
        /// pReference and pTrans go with every insert and update, and the row-state filter is left
        /// on CurrentRows at the end.
        /// </summary>
        private void SaveCost(String pReference)
        {
            // pTrans follows chkCleared. It is passed as parameter 36219 on every insert and
            // update, and it decides whether the unchanged-rows pass at the end runs at all.
            Boolean pTrans = false;
            if (chkCleared.Checked == false)
            {
                pTrans = false;
            }
            else
            {
                pTrans = true;
            }
            // The first loop copies column 84158 of each matching xei row into column 33032 of
            // every dvInventorySO row for the same product. This has to run before the row-state passes
            // below so that the added and modified rows carry the new value when they are written.
            xei.RowFilter = bv.axad(825777);
            for (Int32 i1 = 0; i1 < xei.Count; i1++)
            {
                // The product id is put into a filter expression, after one substring is replaced,
                // and the trailing fragment closes it. A product with no dvInventorySO rows leaves the inner
                // loop empty.
                dvInventorySO.RowFilter = bv.axad(57456) + xei[i1][bv.axad(4542)].ToString().Trim().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                for (Int32 i2 = 0; i2 < dvInventorySO.Count; i2++)
                {
                    // If two xei rows hold the same product, the later one overwrites the value
                    // written by the earlier one, so the last matching xei row wins.
                    dvInventorySO[i2][bv.axad(33032)] = xei[i1][bv.axad(84158)];
                    // Committing the edit here lets the written rows show up under the row-state
                    // filters below with their new value.
                    dvInventorySO[i2].EndEdit();
                }
            }
            xei.RowFilter = "";
            dvInventorySO.RowFilter = "";

            // Under the Deleted filter the view exposes each row's original version, so the key
            // read below is the value the row had before it was removed.
            dvInventorySO.RowStateFilter = DataViewRowState.Deleted;
            if (dvInventorySO.Count > 0)
            {
                // The transaction is attached only when there is something to run. The same rule
                // applies to pMyOdbcCommandGetTrans below, but xec always gets it.
                pMyOdbcCommand4.Transaction = FrmMain.pTransaction;
            }
            for (Int32 i1 = 0; i1 < dvInventorySO.Count; i1++)
            {
                // A delete needs only the key column 36886. No other parameter of pMyOdbcCommand4
                // is set.
                pMyOdbcCommand4.Parameters[bv.axad(36886)].Value = dvInventorySO[i1][bv.axad(36886)];
                try
                {
                    // bTransactionOk gates every statement. Once it is false, the rest of the loop is skipped
                    // without another error.
                    if (bTransactionOk)
                    {
                        pMyOdbcCommand4.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    // A failing row is reported through RollbackTransaction and the loop goes on with the next
                    // row, so one bad row does not stop the others from being sent.
                    RollbackTransaction(Err.Message);
                }
            }

            // Added rows have no key of their own yet, so parameter 36886 is not set for the
            // insert, unlike the updates further down.
            dvInventorySO.RowStateFilter = DataViewRowState.Added;

            if (dvInventorySO.Count > 0)
            {
                pMyOdbcCommandGetTrans.Transaction = FrmMain.pTransaction;
            }
            for (Int32 i1 = 0; i1 < dvInventorySO.Count; i1++)
            {
                // The employee id and the timestamp come from FrmMain and are the same for every
                // row. Only the columns read from dvInventorySO change from row to row.
                pMyOdbcCommandGetTrans.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                pMyOdbcCommandGetTrans.Parameters[bv.axad(33032)].Value = dvInventorySO[i1][bv.axad(33032)];
                pMyOdbcCommandGetTrans.Parameters[bv.axad(4542)].Value = dvInventorySO[i1][bv.axad(4542)];
                pMyOdbcCommandGetTrans.Parameters[bv.axad(18279)].Value = dvInventorySO[i1][bv.axad(18279)];
                pMyOdbcCommandGetTrans.Parameters[bv.axad(36002)].Value = dvInventorySO[i1][bv.axad(36002)];
                pMyOdbcCommandGetTrans.Parameters[bv.axad(40268)].Value = dvInventorySO[i1][bv.axad(40268)];
                pMyOdbcCommandGetTrans.Parameters[bv.axad(49854)].Value = pReference;
                pMyOdbcCommandGetTrans.Parameters[bv.axad(36219)].Value = pTrans;
                pMyOdbcCommandGetTrans.Parameters[bv.axad(33428)].Value = dvInventorySO[i1][bv.axad(33428)];
                pMyOdbcCommandGetTrans.Parameters[bv.axad(16602)].Value = dvInventorySO[i1][bv.axad(16602)];
                // Parameter 70930 is filled from the same column 16602 as parameter 16602, so the
                // insert receives that value twice.
                pMyOdbcCommandGetTrans.Parameters[bv.axad(70930)].Value = dvInventorySO[i1][bv.axad(16602)];
                pMyOdbcCommandGetTrans.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandGetTrans.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    RollbackTransaction(Err.Message);
                }
            }
            // ModifiedCurrent returns the current version of each edited row, which includes the
            // value the first loop copied from xei.
            dvInventorySO.RowStateFilter = DataViewRowState.ModifiedCurrent;
            xec.Transaction = FrmMain.pTransaction;

            for (Int32 i1 = 0; i1 < dvInventorySO.Count; i1++)
            {
                xec.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                xec.Parameters[bv.axad(33032)].Value = dvInventorySO[i1][bv.axad(33032)];
                xec.Parameters[bv.axad(4542)].Value = dvInventorySO[i1][bv.axad(4542)];
                xec.Parameters[bv.axad(18279)].Value = dvInventorySO[i1][bv.axad(18279)];
                xec.Parameters[bv.axad(36002)].Value = dvInventorySO[i1][bv.axad(36002)];
                xec.Parameters[bv.axad(40268)].Value = dvInventorySO[i1][bv.axad(40268)];
                xec.Parameters[bv.axad(49854)].Value = pReference;
                xec.Parameters[bv.axad(36219)].Value = pTrans;
                xec.Parameters[bv.axad(33428)].Value = dvInventorySO[i1][bv.axad(33428)];
                xec.Parameters[bv.axad(16602)].Value = dvInventorySO[i1][bv.axad(16602)];
                xec.Parameters[bv.axad(70930)].Value = dvInventorySO[i1][bv.axad(16602)];
                xec.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // The update also passes key 36886, taken from the row, so the statement can match
                // the stored row. The other parameters match the insert above.
                xec.Parameters[bv.axad(36886)].Value = dvInventorySO[i1][bv.axad(36886)];
                try
                {
                    if (bTransactionOk)
                    {
                        xec.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    RollbackTransaction(Err.Message);
                }
            }

            // With the box ticked, rows that were not edited are sent through the same update
            // command so that they also carry pTrans and pReference. Rows already sent in the
            // modified pass are not in the Unchanged view, so no row is sent twice.
            if (pTrans == true)
            {
                dvInventorySO.RowStateFilter = DataViewRowState.Unchanged;
                for (Int32 i1 = 0; i1 < dvInventorySO.Count; i1++)
                {
                    xec.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    xec.Parameters[bv.axad(33032)].Value = dvInventorySO[i1][bv.axad(33032)];
                    xec.Parameters[bv.axad(4542)].Value = dvInventorySO[i1][bv.axad(4542)];
                    xec.Parameters[bv.axad(18279)].Value = dvInventorySO[i1][bv.axad(18279)];
                    xec.Parameters[bv.axad(36002)].Value = dvInventorySO[i1][bv.axad(36002)];
                    xec.Parameters[bv.axad(40268)].Value = dvInventorySO[i1][bv.axad(40268)];
                    xec.Parameters[bv.axad(49854)].Value = pReference;
                    xec.Parameters[bv.axad(36219)].Value = pTrans;
                    xec.Parameters[bv.axad(33428)].Value = dvInventorySO[i1][bv.axad(33428)];
                    xec.Parameters[bv.axad(16602)].Value = dvInventorySO[i1][bv.axad(16602)];
                    xec.Parameters[bv.axad(70930)].Value = dvInventorySO[i1][bv.axad(16602)];
                    xec.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    xec.Parameters[bv.axad(36886)].Value = dvInventorySO[i1][bv.axad(36886)];
                    try
                    {
                        if (bTransactionOk)
                        {
                            xec.ExecuteNonQuery();
                        }
                    }
                    catch (Exception Err)
                    {
                        RollbackTransaction(Err.Message);
                    }
                }
            }
            // Putting the filter back to CurrentRows matters because the grid and later callers
            // share this view. Any of the filters set above would hide part of the rows.
            dvInventorySO.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// For every usable line of xei, works out a quantity and passes it, together with an old
        /// quantity, a box value from column 84158 and the product id, to ProcessConsumption and
        /// UpdateSerialStock. Which quantity comes first, and whether the box value is scaled,
        /// depends on the line type and on whether its unit matches the unit stored in xgz.
        /// </summary>
        private void PostInventory()
        {
            Double pBaseDB;
            Int32 fRowH;
            Int32 pBoxCount;
            Double pQty;
            Double BoxQty;
            String pType;
            String pLocation;
            String pProductid;
            // The header row in focus in xha supplies the location. If its column 18279 is null or
            // empty, FrmMain.pszLocation is used instead.
            xej = (DataRowView)BindingContext[xha].Current;
            pLocation = xej[bv.axad(18279)].ToString();
            if (String.IsNullOrEmpty(pLocation))
            {
                pLocation = FrmMain.pszLocation;
            }
            // Both filters are reset before counting so that pBoxCount covers every current detail
            // line, and fRowH indexes the same rows.
            xei.RowFilter = "";
            xei.RowStateFilter = DataViewRowState.CurrentRows;
            pBoxCount = BindingContext[xei].Count;
            if (pBoxCount > 0)
            {
                pMyOdbcCommandTrackingSerial.Transaction = FrmMain.pTransaction;
                xdi.Transaction = FrmMain.pTransaction;
                pMyOdbcCommandOtherInfo.Transaction = FrmMain.pTransaction;
                pMyOdbcCommandDeleteL.Transaction = FrmMain.pTransaction;
                xey = false;
            }
            for (fRowH = 0; fRowH < pBoxCount; fRowH++)
            {
                // Both values start at 0 for each line. If a cast fails, for example on a null
                // cell, the value stays 0. A line with a quantity of 0 or less is skipped by the
                // check below, as are lines of the two excluded types.
                pQty = 0;
                BoxQty = 0;
                try { pQty = (Double)xei[fRowH][bv.axad(16602)]; }
                catch { }
                try { BoxQty = (Double)xei[fRowH][bv.axad(84158)]; }
                catch { }
                pType = xei[fRowH][bv.axad(33108)].ToString().Trim();
                pProductid = xei[fRowH][bv.axad(4542)].ToString();

                if (pType == bv.axad(71484) || pQty <= 0 || pType == bv.axad(18216))
                {
                    continue;
                }

                // The base-unit factor is applied only when the type is none of the four listed
                // and column 53722 is true. Column 53722 is cast without a fallback here, so it
                // must hold a Boolean for these lines. A factor of 0 or less leaves pQty as it is.
                // Example: quantity 5 and factor 12 give pQty = 60.
                pBaseDB = 0;
                if (pType != bv.axad(64267) && pType != bv.axad(4577) && pType != bv.axad(64356) && pType != bv.axad(33145))
                {
                    if ((Boolean)xei[fRowH][bv.axad(53722)] == true)
                    {
                        pBaseDB = FrmMain.GetBaseUnit(pProductid, xei[fRowH][bv.axad(18387)].ToString().Trim());
                    }
                    if (pBaseDB > 0)
                    {
                        pQty *= pBaseDB;
                    }
                }

                // Types 64356 and 33145 are left out of the base-unit step above, so pQty is still
                // in the line's own unit here. The old quantity comes from column 16636 and falls
                // back to 0 when it cannot be read.
                if (xei[fRowH][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || xei[fRowH][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                {
                    Double pOldQty;
                    try { pOldQty = (Double)xei[fRowH][bv.axad(16636)]; }
                    catch { pOldQty = 0; }

                    Int32 pRowH = xgz.Find(pProductid);
                    // A product that is not found in xgz is skipped entirely, so neither ProcessConsumption nor
                    // UpdateSerialStock runs for it.
                    if (pRowH == -1)
                    {
                        continue;
                    }
                    // When the line's unit matches xgz's unit for the product, the new quantity is
                    // passed first and the old quantity second, with BoxQty unchanged.
                    if (xei[fRowH][bv.axad(18387)].ToString().Trim() == xgz[pRowH][bv.axad(18387)].ToString().Trim())
                    {
                        // bTransactionOk is checked again before each call, so a failure in ProcessConsumption stops UpdateSerialStock for
                        // the same line.
                        if (bTransactionOk)
                        {
                            ProcessConsumption(pQty, pOldQty, BoxQty, pProductid);
                        }
                        if (bTransactionOk)
                        {
                            UpdateSerialStock(pQty, pOldQty, pLocation, pProductid);
                        }
                    }
                    else
                    {
                        // When the units differ, the two quantities swap places and the box value
                        // is scaled by pQty / pOldQty, rounded to FrmMain.piDecimalC places.
                        // Example: BoxQty 10, pQty 4 and pOldQty 8 give 10 × 4 / 8 = 5. When
                        // pOldQty is 0, BoxQty is passed as it is, which avoids dividing by zero.
                        if (bTransactionOk)
                        {
                            ProcessConsumption(pOldQty, pQty, pOldQty != 0 ? Math.Round(BoxQty * pQty / pOldQty, FrmMain.piDecimalC) : BoxQty, pProductid);
                        }
                        if (bTransactionOk)
                        {
                            UpdateSerialStock(pOldQty, pQty, pLocation, pProductid);
                        }
                    }
                }
                else
                {
                    // All other types pass 0 as the old quantity, so only the new, possibly
                    // converted, quantity counts.
                    if (bTransactionOk)
                    {
                        ProcessConsumption(pQty, 0, BoxQty, pProductid);
                    }
                    if (bTransactionOk)
                    {
                        UpdateSerialStock(pQty, 0, pLocation, pProductid);
                    }
                }
            }
            xei.RowFilter = "";
        }

        /// <summary>
        /// Sends one row per detail line with a non-zero quantity through pMyOdbcCommandGetAcc,
        /// within FrmMain.pTransaction. Parameter 57592 gets a quantity chosen by line type and
        /// unit, and most other parameters are copied from the line or from the current header row
        /// xej.
        /// </summary>
        private void SaveLedger()
        {

            xej = (DataRowView)BindingContext[xha].Current;
            Int32 pBoxCount = BindingContext[xei].Count;
            if (pBoxCount > 0)
            {
                pMyOdbcCommandGetAcc.Transaction = FrmMain.pTransaction;
            }
            for (Int32 pRowH = 0; pRowH < pBoxCount; pRowH++)
            {
                Double pQty;
                try
                {
                    // Only a quantity of exactly 0 skips the line, and a failed cast also counts
                    // as 0. Unlike PostInventory, negative quantities and lines of types 71484 and
                    // 18216 are still sent.
                    pQty = (Double)xei[pRowH][bv.axad(16602)];
                }
                catch
                {
                    pQty = 0;
                }

                if (pQty == 0) continue;

                // For types 64356 and 33145: if the product is in xgz and the units match, column
                // 16602 is used. If the units differ, the old quantity in 16636 is used. If the
                // product is not in xgz, 16602 is used. PostInventory skips such products instead.
                if (xei[pRowH][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || xei[pRowH][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                {
                    Int32 pRow = xgz.Find(xei[pRowH][bv.axad(4542)].ToString());
                    if (pRow != -1)
                    {
                        if (xei[pRowH][bv.axad(18387)].ToString().Trim() == xgz[pRow][bv.axad(18387)].ToString().Trim())
                        {
                            pMyOdbcCommandGetAcc.Parameters[bv.axad(57592)].Value = xei[pRowH][bv.axad(16602)];
                        }
                        else
                        {
                            pMyOdbcCommandGetAcc.Parameters[bv.axad(57592)].Value = xei[pRowH][bv.axad(16636)];
                        }
                    }
                    else
                    {
                        pMyOdbcCommandGetAcc.Parameters[bv.axad(57592)].Value = xei[pRowH][bv.axad(16602)];
                    }
                }
                else
                {
                    // Other types are multiplied by the base unit only when column 53722 is true,
                    // the type is not 64267 or 4577, and GetBaseUnit returns more than 0. Example:
                    // quantity 3 and factor 24 send 72. Otherwise the raw column 16602 is sent.
                    Boolean pMultiply;
                    try { pMultiply = (Boolean)xei[pRowH][bv.axad(53722)]; }
                    catch { pMultiply = false; }

                    if (pMultiply && xei[pRowH][bv.axad(33108)].ToString().Trim() != bv.axad(64267) && xei[pRowH][bv.axad(33108)].ToString().Trim() != bv.axad(4577) && FrmMain.GetBaseUnit(xei[pRowH][bv.axad(4542)].ToString(), xei[pRowH][bv.axad(18387)].ToString().Trim()) > 0)
                    {
                        pMyOdbcCommandGetAcc.Parameters[bv.axad(57592)].Value = pQty * FrmMain.GetBaseUnit(xei[pRowH][bv.axad(4542)].ToString(), xei[pRowH][bv.axad(18387)].ToString().Trim());
                    }
                    else
                    {
                        pMyOdbcCommandGetAcc.Parameters[bv.axad(57592)].Value = xei[pRowH][bv.axad(16602)];
                    }
                }
                pMyOdbcCommandGetAcc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                pMyOdbcCommandGetAcc.Parameters[bv.axad(18336)].Value = xei[pRowH][bv.axad(18336)];
                // Column 84158 of the line fills two parameters, 33032 and 18361.
                pMyOdbcCommandGetAcc.Parameters[bv.axad(33032)].Value = xei[pRowH][bv.axad(84158)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(4525)].Value = xei[pRowH][bv.axad(4525)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(19815)].Value = xei[pRowH][bv.axad(19815)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(4542)].Value = xei[pRowH][bv.axad(4542)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(53514)].Value = xei[pRowH][bv.axad(53514)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(18279)].Value = xei[pRowH][bv.axad(18279)];
                // Only the date part of dtpDepositDate is sent. The header's column 19073 fills
                // both parameters 40268 and 49854, 36219 is always true, and 50447 is always 0.
                pMyOdbcCommandGetAcc.Parameters[bv.axad(98009)].Value = dtpDepositDate.Value.Date;
                pMyOdbcCommandGetAcc.Parameters[bv.axad(40268)].Value = xej[bv.axad(19073)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(36219)].Value = true;
                pMyOdbcCommandGetAcc.Parameters[bv.axad(16602)].Value = xei[pRowH][bv.axad(16602)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(16636)].Value = xei[pRowH][bv.axad(16636)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                pMyOdbcCommandGetAcc.Parameters[bv.axad(49854)].Value = xej[bv.axad(19073)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(18387)].Value = xei[pRowH][bv.axad(18387)];

                pMyOdbcCommandGetAcc.Parameters[bv.axad(53722)].Value = xei[pRowH][bv.axad(53722)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(18361)].Value = xei[pRowH][bv.axad(84158)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(18393)].Value = xej[bv.axad(18393)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(33108)].Value = xei[pRowH][bv.axad(33108)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(50447)].Value = 0;
                pMyOdbcCommandGetAcc.Parameters[bv.axad(17936)].Value = xei[pRowH][bv.axad(17936)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(17979)].Value = xei[pRowH][bv.axad(17979)];
                pMyOdbcCommandGetAcc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (bTransactionOk)
                    {
                        pMyOdbcCommandGetAcc.ExecuteNonQuery();
                    }
                }
                catch (Exception Err)
                {
                    RollbackTransaction(Err.Message);
                }
            }
        }

        /// <summary>
        /// Throws away pending edits to the current header with CancelCurrentEdit and
        /// RejectChanges, then reloads the detail lines for the number shown in cmbFGNumber. All
        /// edit flags end up cleared, except bSaved and bRecordLoaded, which end up true.
        /// </summary>
        private void RestoreRecord()
        {
            bGridEdited = false;
            bHeaderChanged = false;
            this.BindingContext[xha].CancelCurrentEdit();

            // A position of -1 means xha has no current row. Indexing xha with it would throw, so
            // RejectChanges runs only when a row is current.
            if (!(this.BindingContext[xha].Position == -1))
            {
                xha[this.BindingContext[xha].Position].Row.RejectChanges();
            }
            bNewRecord = false; xen = false; bGridEdited = false;
            // The detail grid is unbound while xei is cleared or reloaded and is bound to xei
            // again afterwards.
            gcInventoryFGDetail.DataSource = null;
            cmbFGNumber.Select();
            // When no headers remain, the detail table is emptied and the grid disabled. Otherwise
            // the detail for the number in the combo box is loaded again.
            if (xha.Count == 0)
            {
                try
                {
                    xei.Table.Clear();
                }
                catch
                {
                }
                SetGridEnabled(false);
            }
            else
            {
                FrmInventoryFG_LoadInventory(cmbFGNumber.Text);
            }
            gcInventoryFGDetail.DataSource = xei;
            bNewRecord = false; xen = false; bGridEdited = false; bSaved = true;

            bHeaderChanged = false;
            bDetailChanged = false;
            bRecordLoaded = true;
            RefreshToolbar(iRefreshToolbar_Text);
        }

        /// <summary>
        /// Works in one of two modes. If the focus is not on cmbFGNumber and detail lines exist,
        /// only the current detail line is removed in memory. Otherwise the whole current header is
        /// deleted in the database, removed from xha, and the form reloads as in RestoreRecord.
        /// </summary>
        private void DeleteTransaction()
        {
            if (cmbFGNumber.Focused == false && xei.Count > 0)
            {
                if (bNewRecord == false && xen == false)
                {
                    // The first delete of an edit session calls BeginRecordEdit before any row is removed.
                    BeginRecordEdit();
                }
                gvInventoryFGDetail.Focus();
                gvInventoryFGDetail.SelectRow(gvInventoryFGDetail.FocusedRowHandle);
                Int32 r1 = BindingContext[xei].Position;
                // A line of type 18222 first deletes every row of xhg. The loop runs from the end
                // because each deleted row leaves the view, which would shift the indexes of the
                // rows after it.
                if (xei[r1][bv.axad(33108)].ToString() == bv.axad(18222))
                {
                    for (Int32 i1 = xhg.Count - 1; i1 >= 0; i1--)
                    {
                        xhg[i1].Delete();
                    }
                }
                // The line is removed through the binding manager, which removes the row at the
                // current position of xei, so the position read above must still point at it.
                // FrmInventoryFG_UpdateQty is called after the removal, so it sees only the
                // remaining lines.
                BindingContext[xei].RemoveAt(r1);
                bGridEdited = true;
                bSaved = true;
                FrmInventoryFG_UpdateQty();
                gvInventoryFGDetail.Focus();
                if (BindingContext[xei].Count > 0)
                {
                    gvInventoryFGDetail.SelectRow(0);
                    gvInventoryFGDetail.CloseEditor();
                }
            }
            else
            {
                // This branch runs only when xha has a current row. The header's column 19073 is
                // built into three statements that run one after another. Each one reports its own
                // error in a message box, so a failure does not stop the next statements or the
                // removal of the header row.
                Int32 pRow = BindingContext[xha].Position;
                if (pRow != -1)
                {
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        try
                        {
                            FrmMain.ConnectionStd.Open();
                        }
                        catch
                        {
                            for (Int32 z = 0; z < 100000; z++)
                            {
                            }
                            FrmMain.ConnectionStd.Open();
                        }
                    }
                    // As in the filters of SaveCost, a fixed substring of the value is replaced
                    // before the value is placed between the fixed fragments of the statement.
                    pMyOdbcCommand.CommandText = bv.axad(825761) + xha[pRow].Row[bv.axad(19073)].ToString().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                    try
                    {
                        pMyOdbcCommand.ExecuteNonQuery();
                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show(Err.Message, FrmMain.psTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    pMyOdbcCommand.CommandText = bv.axad(825457) + xha[pRow].Row[bv.axad(19073)].ToString().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                    try
                    {
                        pMyOdbcCommand.ExecuteNonQuery();
                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show(Err.Message, FrmMain.psTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    pMyOdbcCommand.CommandText = bv.axad(825359) + xha[pRow].Row[bv.axad(19073)].ToString().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                    try
                    {
                        pMyOdbcCommand.ExecuteNonQuery();
                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show(Err.Message, FrmMain.psTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    // The header row is removed only after all three statements have been tried,
                    // and the connection opened above is closed again. The rest repeats
                    // RestoreRecord's reload and flag reset.
                    BindingContext[xha].RemoveAt(pRow);
                    FrmMain.ConnectionStd.Close();
                    gcInventoryFGDetail.DataSource = null;
                    cmbFGNumber.Select();
                    if (xha.Count == 0)
                    {
                        try
                        {
                            xei.Table.Clear();
                        }
                        catch
                        {
                        }
                        SetGridEnabled(false);
                    }
                    else
                    {
                        FrmInventoryFG_LoadInventory(cmbFGNumber.Text);
                    }
                    gcInventoryFGDetail.DataSource = xei;
                    bNewRecord = false; xen = false; bGridEdited = false; bSaved = true;
                    bHeaderChanged = false;
                    bDetailChanged = false;
                    bRecordLoaded = true;
                    RefreshToolbar(iRefreshToolbar_Text);
                }
            }
        }

        /// <summary>
        /// Removes the current row of xhg. The flags are turned off while removing and back on
        /// afterwards, and BeginRecordEdit runs once if no edit is in progress.
        /// </summary>
        private void DeleteDetailRow()
        {
            bGridEdited = false;
            bSaved = false;
            gvSerial.Focus();
            gvSerial.SelectRow(gvSerial.FocusedRowHandle);
            BindingContext[xhg].RemoveAt(BindingContext[xhg].Position);
            gvSerial.Focus();
            // SelectRow(0) is called only when rows remain, so an empty grid is left without a
            // selection.
            if (xhg.Count > 0)
            {
                gvSerial.SelectRow(0);
            }
            // Unlike DeleteTransaction, BeginRecordEdit runs here after the row is gone. This
            // happens only when the form is in neither new nor edit mode.
            if (bNewRecord == false && xen == false)
            {
                BeginRecordEdit();
            }
            bGridEdited = true;
            bSaved = true;
        }

        /// <summary>
        /// Same pattern as DeleteDetailRow, applied to xie and its grid.
        /// </summary>
        private void DeleteFifoRow()
        {
            bGridEdited = false;
            bSaved = false;
            gvSerialQ.Focus();
            gvSerialQ.SelectRow(gvSerialQ.FocusedRowHandle);
            BindingContext[xie].RemoveAt(BindingContext[xie].Position);
            gvSerialQ.Focus();
            if (xie.Count > 0)
            {
                gvSerialQ.SelectRow(0);
            }
            if (bNewRecord == false && xen == false)
            {
                BeginRecordEdit();
            }
            bGridEdited = true;
            bSaved = true;
        }

        /// <summary>
        /// Acts only when the grid was edited and xei still has rows. In new or edit mode the user
        /// is asked whether to save: No restores the record, and any other answer calls SaveRecord.
        /// Without either mode, the edits are discarded with no prompt.
        /// </summary>
        private void EndEditing()
        {
            if (bGridEdited == true && BindingContext[xei].Count != 0)
            {
                if (bNewRecord == true || xen == true)
                {
                    pResult = xem.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);
                    if (pResult == DialogResult.No)
                    {
                        bSaved = false;
                        RestoreRecord();
                    }
                    else
                    {
                        SaveRecord();
                    }
                }
                else
                {
                    RestoreRecord();
                }
            }
            // These two assignments run in every case. bSaved ends up false even after
            // RestoreRecord has set it to true.
            bSaved = false;
            bRecordLoaded = true;
        }

        /// <summary>
        /// On the first tab, RefreshColor gets the fixed third argument bv.axad(17597). On any
        /// other tab it gets an empty string.
        /// </summary>
        private void RefreshToolbar(RefreshToolbarText pQuaryType)
        {

            if (tcInventoryFG.SelectedIndex == 0)
            {
                xem.RefreshColor(this, pQuaryType, bv.axad(17597));
            }
            else
            {
                xem.RefreshColor(this, pQuaryType, "");
            }
        }

        /// <summary>
        /// The parent form's background is set to AliceBlue and then straight back to its saved
        /// color, so the final color is the one it had before.
        /// </summary>
        private void RepaintParent()
        {
            Color pBackColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = pBackColor;
        }

        /// <summary>
        /// The order matters. Form state, grid size and registry layouts are saved first, then
        /// EndEditing may prompt and save or restore. Only after that are the main form's menu and
        /// toolbar flags set and the form disposed. The grid-size key is the form's Text plus a
        /// fixed suffix.
        /// </summary>
        private void frmFG_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            xem.SaveFormState(this, iWidth, iHeight);
            xem.SaveGridSize(this.Text + bv.axad(71282), popupWidth, popupHeight);
            RefreshControl(true);
            EndEditing();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = MenuRefresh.FunctionProductsFG;
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RepaintParent();
            base.Dispose();
        }

        /// <summary>
        /// On closing, all five layouts are saved to the registry. Otherwise the current layouts of
        /// gv and xih are copied to memory streams first, before the saved registry layouts are
        /// applied, so that ResetLayout_Click can go back to them.
        /// </summary>
        private void RefreshControl(Boolean pClosing)
        {
            // Each registry key is built from a fixed prefix, the form's Text and the view's Name.
            // If the title changes, layouts saved under the old title are no longer found.
            if (pClosing == true)
            {
                gv.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gv.Name);
                xih.SaveLayoutToRegistry(bv.axad(36935) + this.Text + xih.Name);
                gvInventoryFGDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gvInventoryFGDetail.Name);
                gvSerial.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gvSerial.Name);
                xmh.SaveLayoutToRegistry(bv.axad(36935) + this.Text + xmh.Name);
            }
            else
            {
                // Each stream is rewound before it is written and again after, so that
                // ResetLayout_Click reads it from the start. Both streams must exist before this
                // runs, and the registry layouts are applied only after they have been captured.
                stream.Seek(0, SeekOrigin.Begin);
                gv.SaveLayoutToStream(stream);
                stream.Seek(0, SeekOrigin.Begin);
                stream1.Seek(0, SeekOrigin.Begin);
                xih.SaveLayoutToStream(stream1);
                stream1.Seek(0, SeekOrigin.Begin);

                gv.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gv.Name);
                xih.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + xih.Name);
                gvInventoryFGDetail.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gvInventoryFGDetail.Name);
                gvSerial.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gvSerial.Name);
                xmh.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + xmh.Name);
            }
        }

        /// <summary>
        /// For the column header menu, the items at index 3 and 4 are disabled. This depends on the
        /// order in which the grid builds that menu.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType ==
           DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// Only the group panel menu gets the extra item, which calls ResetLayout_Click. Menus of
        /// any other type are left unchanged.
        /// </summary>
        private void gvInventoryFGDetail_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
            {
                return;
            }
            GridViewGroupPanelMenu GroupPanelMenu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem restore = new DXMenuItem(bv.axad(36967), new EventHandler(ResetLayout_Click));
            restore.Tag = e.Menu;
            GroupPanelMenu.Items.Add(restore);
        }

        /// <summary>
        /// Reloads the layouts of gv and xih that were captured in RefreshControl before the registry layouts
        /// were applied.
        /// </summary>
        private void ResetLayout_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            object menu = item.Tag;

            // Rewinding before and after each read lets the same captured layout be applied again
            // on every later reset.
            stream.Seek(0, SeekOrigin.Begin);
            gv.RestoreLayoutFromStream(stream);
            stream.Seek(0, SeekOrigin.Begin);
            stream1.Seek(0, SeekOrigin.Begin);
            xih.RestoreLayoutFromStream(stream1);
            stream1.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// On tab 0 the toolbar depends on the edit mode: new or edit mode allows only Save and
        /// Restore, and otherwise the stored iRefreshToolbar_Text is used. Tab 1 allows only print
        /// and Excel actions. Any other index leaves the toolbar as it is, but the record count is
        /// refreshed in every case.
        /// </summary>
        private void tcInventoryFG_Click(object sender, EventArgs e)
        {
            switch (tcInventoryFG.SelectedIndex)
            {
                case 0:
                    if (bNewRecord == true || xen == true)
                    {
                        RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbar(iRefreshToolbar_Text);
                    }
                    break;
                case 1:
                    RefreshToolbar(RefreshToolbarText.PrintOnlyAndExcelAttach);
                    break;
            }
            RefreshRecordCount();
        }

        /// <summary>
        /// The status text is FrmMain.pszRecord, a fixed separator and a count formatted with
        /// FrmMain.pszNumberF. That count is xha's rows on tab 0 and dvInventoryFG's rows on tab 1.
        /// Other tabs leave the label unchanged.
        /// </summary>
        private void RefreshRecordCount()
        {
            switch (tcInventoryFG.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + this.xha.Count.ToString(FrmMain.pszNumberF);
                    break;

                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + this.dvInventoryFG.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

    }
}
