/*
 * Saves, cancels and deletes kit records for the inventory kit form, and handles its closing.
 * _SaveData checks the kit item against the grid rows and the reference number, and writes the
 * grid's deleted, added and modified rows through _SaveTInventoryKit. Then, only when both the kit
 * value and the first grid row's quantity are nonzero, it opens a ReadCommitted transaction on
 * FrmMain.ConnectionStd. In it, either the assembly chain (_SaveMTKIT, _SaveTRKIT, _SaveTRITEMH)
 * or the disassembly chain (_SaveMTDISASSY, _SaveTRDISASSY, _SaveTRITEMH1) runs, then _SaveTRTR2.
 * The flag dkk is set true up front and tested before each step and each command, so if any step
 * leaves it false, the rest of the chain and the commit are skipped. The fields dkb (current
 * header row), dkv (kit quantity in base units), dkt and kitUnitCost carry values from one step to
 * the next.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;

namespace LorveNia
{
    public partial class FrmInventoryKit : LorveNia.MDIForm
    {
        private void _SaveData()
        {
            dkj = false;
            // dkk must be true before the chain starts, because every later step and every
            // ExecuteNonQuery below runs only while it stays true.
            dkk = true;
            string currentInventoryId = btxtKitItemNo.Text;
            // Closing the editor and ending the row edit push any value still being typed in the
            // grid into the bound row, so the duplicate check and the saves read it.
            gridViewKit.CloseEditor();
            gridViewKit.UpdateCurrentRow();

            //Check Duplicate
            int i;
            // A grid row whose item equals the kit item number stops the save before anything is
            // written: the warning names the item, and the first such row is selected.
            for (i = 0; i < dma.Count; i++)
            {
                if (dma[i][bv.axad(85033)].ToString() == currentInventoryId)
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(85301)) + bv.axad(59194) + currentInventoryId + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Setting the binding position to i makes the offending row the current one,
                    // so it is the row shown when the grid gets focus.
                    BindingContext[dma].Position = i;
                    gridKit.Focus();
                    return;
                }
            }
            btxtKitItemNo.Select();

            double dblQty=0;
            double dblStock_Qty=0;
            // A blank or non-numeric kit value throws here and leaves dblQty at 0. That skips the
            // reference checks and the numbering below, and through dblStock_Qty it also skips the
            // whole transaction.
            try
            {
                dblQty = double.Parse(txtKitValue.Text);
            }
            catch
            {
            }
            if (dblQty != 0)
            {
                try
                {
                    // Only the first grid row's quantity is read. The unboxing cast throws for
                    // DBNull, for any type other than double, or when the grid is empty, and each
                    // of these leaves dblStock_Qty at 0.
                    dblStock_Qty = (double)dma[0][bv.axad(97805)];
                }
                catch
                {
                }
                // A reference number is required only when a stock movement will follow. For
                // example, kit value 2 and first row quantity 3 with an empty reference stops here
                // and marks the text box.
                if (string.IsNullOrEmpty(txtReferenceNo.Text) & dblStock_Qty > 0)
                {
                    string sMessage = FrmMain.GetWord(bv.axad(98781));
                    diu.SetError(txtReferenceNo, sMessage);
                    MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                else if (dke.CheckExisting(26, txtReferenceNo.Text))
                {
                    string sMessage = FrmMain.GetWord(bv.axad(61020));
                    diu.SetError(txtReferenceNo, sMessage);
                    MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtReferenceNo.Focus();
                    return;
                }
                //Standard document No.
                if (rdoStockKit.Checked)
                {
                    dke.SaveLastNumber(bv.axad(98774), txtReferenceNo.Text);
                }
                else
                {
                    dke.SaveLastNumber(bv.axad(34870), txtReferenceNo.Text);
                }
            }

            // One timestamp is taken for the whole save, so every row and transaction record
            // written below carries the same value.
            FrmMain.pdTimeStamp = dke.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            //Save data
            _SaveTInventoryKit(currentInventoryId);

            if (dblStock_Qty != 0)
            {
                // The transaction is started only when a nonzero stock quantity was read from the
                // first grid row.
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                double baseRatio1 = 0;
                double actQty=0;
                try
                {
                    actQty = double.Parse(this.txtKitValue.Text);
                }
                catch
                {
                }

                // When the header's unit flag is set, the ratio from GetBaseUnit converts the
                // entered quantity to base units. For example, 3 with a ratio of 12 gives 36. A
                // ratio of 0 or less leaves the quantity as entered.
                if ((bool)dkb[bv.axad(53722)])
                {
                    baseRatio1 = FrmMain.GetBaseUnit((string)dkb[bv.axad(4542)], this.cboKitValueItem.SelectedValue.ToString());
                }
                if (baseRatio1 > 0)
                {
                    actQty = actQty * baseRatio1;
                }
                // dkv is the base-unit kit quantity shared by all the steps below. It is set
                // before either chain begins, because the first step of each chain already uses
                // it.
                dkv = actQty;
                if (rdoStockKit.Checked)
                {
                    _SaveMTKIT();
                    if (dkk)
                    {
                        // _SaveTRKIT and _SaveTRDISASSY do not enlist djv themselves, so it is
                        // given the transaction here, just before each of them.
                        djv.Transaction = FrmMain.pTransaction;
                        _SaveTRKIT();
                    }
                    if (dkk)
                    {
                        _SaveTRITEMH();
                    }
                }
                else
                {
                    _SaveMTDISASSY();
                    if (dkk)
                    {
                        djv.Transaction = FrmMain.pTransaction;
                        _SaveTRDISASSY();
                    }

                    if (dkk)
                    {
                        _SaveTRITEMH1();
                    }
                }
                if (dkk)
                {
                    // The summary record is written for both modes, after the mode-specific steps.
                    _SaveTRTR2();
                }
                if (dkk)
                {
                    try
                    {
                        // After the commit, the Inventory table is cleared and reloaded from
                        // selectToolsCmd. A failed load is swallowed, so the table may be left
                        // empty.
                        FrmMain.pTransaction.Commit();

                        dlz.Inventory.Clear();
                        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        {
                            FrmMain.ConnectionStd.Open();
                        }
                        try
                        {
                            dlz.Inventory.Load(selectToolsCmd.ExecuteReader());
                        }
                        catch
                        {
                        }
                        FrmMain.ConnectionStd.Close();

                        // dmb.Find searches the view's sort key for the kit item so the header can
                        // be reselected after the reload. It returns -1 when nothing matches.
                        int loc = dmb.Find(currentInventoryId);
                        BindingContext[dmb].Position = loc;
                        //Reset Transaction
                        _RefreshStatus();
                        // Resetting the kit value and the reference prepares the form for the next
                        // entry; this happens only after a successful commit.
                        txtKitValue.Text = bv.axad(105548);
                        txtReferenceNo.Text = "";
                    }
                    catch (Exception ex)
                    {
                        // Any exception thrown in the try block, during the commit or the reload,
                        // leads to this Rollback call and a warning box.
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            // AcceptChanges clears the row states of both tables. The Deleted, Added and Modified
            // passes in _SaveTInventoryKit therefore find nothing on the next save until the user
            // makes new edits. This happens after every save that gets past validation, whether or
            // not the transaction ran.
            dmb.Table.AcceptChanges();
            dma.Table.AcceptChanges();
            dkh = false;
            dkg = false;
            dko = false;
            _RefreshButton(RefreshToolbar);
        }

        /// <summary>
        /// Assembly: moves each component with positive quantity through the item and location
        /// quantity updates, then applies the accumulated cost to the kit item. Returns early with
        /// no lines, leaving kitUnitCost unset.
        /// </summary>
        private void _SaveMTKIT()
        {
            // dkt is reset to 0 here, so the cost division below only sees what the component
            // updates in this call add to it.
            double dblQty = 0;
            dkt = 0;
            dkb = (DataRowView)BindingContext[dmb].Current;
            int intCount = BindingContext[dma].Count;
            if (intCount <= 0)
            {
                return;
            }
            // All eight commands are enlisted in the open transaction before any update runs; a
            // command left unenlisted would not be covered by the rollback.
            djb.Transaction = FrmMain.pTransaction;
            djk.Transaction = FrmMain.pTransaction;
            djm.Transaction = FrmMain.pTransaction;
            djd.Transaction = FrmMain.pTransaction;
            djq.Transaction = FrmMain.pTransaction;
            djf.Transaction = FrmMain.pTransaction;
            djg.Transaction = FrmMain.pTransaction;
            djr.Transaction = FrmMain.pTransaction;
            bInsertInTransaction = false;
            int i;
            for (i = 0; i < intCount; i++)
            {
                try
                {
                    // A quantity that is not a stored double counts as 0, so that row is skipped
                    // by the positive-quantity test below.
                    dblQty = (double)dma[i][bv.axad(97805)];
                }
                catch
                {
                    dblQty = 0;
                }
                if (dblQty > 0)
                {
                    // Each update is guarded separately, so an update that clears dkk stops
                    // everything after it, including the location update for the same row.
                    if (dkk)
                    {
                        _UpdateItemQty(dblQty, (string)dma[i][bv.axad(85033)]);
                    }
                    if (dkk)
                    {
                        _UpdateLocationQty(dblQty, (string)dma[i][bv.axad(18279)], (string)dma[i][bv.axad(85033)]);
                    }
                }
            }
            // Unit cost of the kit is the accumulated component cost divided by the kit quantity
            // in base units, e.g. dkt 120 and dkv 4 give kitUnitCost 30. A dkv of zero yields infinity or
            // NaN in double arithmetic, not an exception.
            kitUnitCost = dkt / dkv;
            // The kit header's item and location are then passed dkv and the kitUnitCost just
            // derived.
            _UpdateItemCost(dkv, kitUnitCost, (string)dkb[bv.axad(4542)]);
            if (dkk)
            {
                _UpdateLocationCost(dkv, (string)dkb[bv.axad(18279)], (string)dkb[bv.axad(4542)]);
            }
        }

        /// <summary>
        /// Disassembly counterpart of _SaveMTKIT. It first passes the kit quantity dkv for the
        /// header's item and location, then sends each component row with both a positive quantity
        /// and a positive cost to the cost updates. It does not return on an empty grid:
        /// _PrepareDisassembly still runs, and the loop simply does nothing.
        /// </summary>
        private void _SaveMTDISASSY()
        {
            double dblQty = 0;
            double dblCost = 0;
            dkt = 0;
            dkb = (DataRowView)BindingContext[dmb].Current;
            int intCount = BindingContext[dma].Count;
            if (intCount > 0)
            {
                djb.Transaction = FrmMain.pTransaction;
                djk.Transaction = FrmMain.pTransaction;
                djm.Transaction = FrmMain.pTransaction;
                djd.Transaction = FrmMain.pTransaction;
                djq.Transaction = FrmMain.pTransaction;
                djf.Transaction = FrmMain.pTransaction;
                djg.Transaction = FrmMain.pTransaction;
                djr.Transaction = FrmMain.pTransaction;
                bInsertInTransaction = false;
                if (dkk)
                {
                    _UpdateItemQty(dkv, (string)dkb[bv.axad(4542)]);
                }
                if (dkk)
                {
                    _UpdateLocationQty(dkv, (string)dkb[bv.axad(18279)], (string)dkb[bv.axad(4542)]);
                }
            }
            // _PrepareDisassembly runs after the header quantity updates and before any component
            // cost update.
            _PrepareDisassembly();
            int i = 0;
            while (i < intCount)
            {
                try
                {
                    dblQty = (double)dma[i][bv.axad(97805)];
                }
                catch
                {
                    dblQty = 0;
                }
                try
                {
                    // As with the quantity, a cost that is not a stored double counts as 0, and
                    // that row is then skipped.
                    dblCost = (double)dma[i][bv.axad(18361)];
                }
                catch
                {
                    dblCost = 0;
                }
                if (dblCost > 0 & dblQty > 0)
                {
                    if (dkk)
                    {
                        _UpdateItemCost(dblQty, dblCost, (string)dma[i][bv.axad(85033)]);
                    }
                    if (dkk)
                    {
                        _UpdateLocationCost(dblQty, (string)dma[i][bv.axad(18279)], (string)dma[i][bv.axad(85033)]);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Writes the grid's pending edits in three passes by switching dma.RowStateFilter: deleted
        /// rows go through djp, added rows through djj and modified rows through djl. Added and
        /// modified rows get eId as the kit item, plus the current employee and the shared
        /// timestamp. A failing row shows its message and the loop moves on, so some rows can be
        /// saved while others are not.
        /// </summary>
        private void _SaveTInventoryKit(string eId)
        {
            ConnectionState eState = FrmMain.ConnectionStd.State;
            if (eState == ConnectionState.Closed)
            {
                OdbcConnection eConnection = FrmMain.ConnectionStd;
                eConnection.Open();
            }
            dkb = (DataRowView)BindingContext[dmb].Current;

            //Delete
            dma.RowStateFilter = DataViewRowState.Deleted;
            int i;
            for (i = 0; i < dma.Count; i++)
            {
                djp.Parameters[bv.axad(36886)].Value = dma[i][bv.axad(36886)];
                try
                {
                    djp.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            //Add
            dma.RowStateFilter = DataViewRowState.Added;
            int j;
            for (j = 0; j < dma.Count; j++)
            {
                // Each added row is written under eId, the kit item from the text box, not under a
                // value stored in the row.
                djj.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                djj.Parameters[bv.axad(16602)].Value = dma[j][bv.axad(16602)];
                djj.Parameters[bv.axad(4542)].Value = eId;
                djj.Parameters[bv.axad(85033)].Value = dma[j][bv.axad(85033)];
                djj.Parameters[bv.axad(18279)].Value = dma[j][bv.axad(18279)];
                djj.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    djj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            //Update
            dma.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // Modified rows are matched by the same key that the delete pass uses, taken from each
            // row's current values.
            int k=0;
            while (k < dma.Count)
            {
                djl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                djl.Parameters[bv.axad(16602)].Value = dma[k][bv.axad(16602)];
                djl.Parameters[bv.axad(4542)].Value = eId;
                djl.Parameters[bv.axad(85033)].Value = dma[k][bv.axad(85033)];
                djl.Parameters[bv.axad(18279)].Value = dma[k][bv.axad(18279)];
                djl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                djl.Parameters[bv.axad(36886)].Value = dma[k][bv.axad(36886)];

                try
                {
                    djl.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                k++;
            }
            // The filter is set back to CurrentRows so the grid shows the normal rows again;
            // without this the grid would keep showing only modified rows.
            dma.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Writes one summary record per save. It holds the reference, dkv, dkt, the transaction
        /// date, the mode flag from rdoStockKit, and the header's item and location. Failures are
        /// passed to _ShowForUpdateError instead of being thrown to the caller.
        /// </summary>
        private void _SaveTRTR2()
        {
            dkb = (DataRowView)BindingContext[dmb].Current;
            djt.Transaction = FrmMain.pTransaction;
            djt.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            djt.Parameters[bv.axad(105632)].Value = this.txtReferenceNo.Text;
            djt.Parameters[bv.axad(16602)].Value = this.dkv;
            djt.Parameters[bv.axad(18336)].Value = this.dkt;
            djt.Parameters[bv.axad(106335)].Value = this.dtpTransactionDate.Value.Date;
            djt.Parameters[bv.axad(105646)].Value = this.rdoStockKit.Checked;
            djt.Parameters[bv.axad(4542)].Value = dkb[bv.axad(4542)];
            djt.Parameters[bv.axad(18279)].Value = dkb[bv.axad(18279)];
            djt.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                if (dkk)
                {
                    djt.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                _ShowForUpdateError(ex.Message);
            }
        }

        /// <summary>
        /// Writes a single record for the kit item of the header row at the current binding
        /// position, using dkt and kitUnitCost from _SaveMTKIT. When dkv is 0 it writes nothing.
        /// The caller must set djv.Transaction before calling it.
        /// </summary>
        private void _SaveTRKIT()
        {
            int iPosition = BindingContext[dmb].Position;
            if (this.dkv == 0)
            {
                return;
            }
            bool bolUnitFlag = false;
            djv.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            djv.Parameters[bv.axad(18336)].Value = this.dkt;
            djv.Parameters[bv.axad(33032)].Value = this.kitUnitCost;
            djv.Parameters[bv.axad(4525)].Value = dmb[iPosition][bv.axad(4525)];
            djv.Parameters[bv.axad(16512)].Value = 0;
            djv.Parameters[bv.axad(16555)].Value = 0;
            djv.Parameters[bv.axad(19815)].Value = dmb[iPosition][bv.axad(19815)];
            djv.Parameters[bv.axad(4542)].Value = dmb[iPosition][bv.axad(4542)];
            djv.Parameters[bv.axad(53514)].Value = dmb[iPosition][bv.axad(53514)];
            djv.Parameters[bv.axad(18279)].Value = dmb[iPosition][bv.axad(18279)];
            djv.Parameters[bv.axad(98009)].Value = this.dtpTransactionDate.Value.Date;
            djv.Parameters[bv.axad(40268)].Value = this.txtReferenceNo.Text;
            djv.Parameters[bv.axad(36219)].Value = true;
            djv.Parameters[bv.axad(16602)].Value = this.dkv;
            djv.Parameters[bv.axad(16636)].Value = 0;
            // A unit flag that is DBNull or not a bool counts as false.
            try
            {
                bolUnitFlag = (bool)dmb[iPosition][bv.axad(53722)];
            }
            catch
            {
                bolUnitFlag = false;
            }
            if (bolUnitFlag)
            {
                djv.Parameters[bv.axad(57592)].Value = this.dkv * FrmMain.GetBaseUnit(dmb[iPosition][bv.axad(4542)].ToString(), this.cboKitValueItem.SelectedValue.ToString());
            }
            else
            {
                djv.Parameters[bv.axad(57592)].Value = this.dkv;
            }

            djv.Parameters[bv.axad(57592)].Value = this.dkv;
            djv.Parameters[bv.axad(93552)].Value = bv.axad(4579);
            djv.Parameters[bv.axad(17250)].Value = 0;
            djv.Parameters[bv.axad(17172)].Value = 0;
            djv.Parameters[bv.axad(49854)].Value = "";
            djv.Parameters[bv.axad(18387)].Value = this.cboKitValueItem.SelectedValue.ToString();
            djv.Parameters[bv.axad(53722)].Value = dmb[iPosition][bv.axad(53722)];
            djv.Parameters[bv.axad(18361)].Value = this.kitUnitCost;
            djv.Parameters[bv.axad(18393)].Value = "";
            djv.Parameters[bv.axad(33108)].Value = dmb[iPosition][bv.axad(33108)];
            djv.Parameters[bv.axad(50447)].Value = 0;
            djv.Parameters[bv.axad(99872)].Value = "";
            djv.Parameters[bv.axad(53507)].Value = bv.axad(98773);
            djv.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (dkk)
                {
                    djv.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                _ShowForUpdateError(ex.Message);
            }
        }

        /// <summary>
        /// Writes one record through djv for every grid row, with no filter on quantity. Each
        /// record uses the row's own item, quantity, cost and unit. The row quantity is used as-is
        /// for both quantity parameters, with no base-unit conversion.
        /// </summary>
        private void _SaveTRDISASSY()
        {
            int i = 0;
            while (i < dma.Count)
            {
                djv.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                djv.Parameters[bv.axad(18336)].Value = dma[i][bv.axad(18336)];
                djv.Parameters[bv.axad(33032)].Value = dma[i][bv.axad(18361)];
                djv.Parameters[bv.axad(4525)].Value = this.rdoNonStockKit.Text;
                djv.Parameters[bv.axad(16512)].Value = 0;
                djv.Parameters[bv.axad(16555)].Value = 0;
                djv.Parameters[bv.axad(19815)].Value = "";
                djv.Parameters[bv.axad(4542)].Value = dma[i][bv.axad(85033)];
                djv.Parameters[bv.axad(53514)].Value = dma[i][bv.axad(53514)];
                djv.Parameters[bv.axad(18279)].Value = dma[i][bv.axad(18279)];
                djv.Parameters[bv.axad(98009)].Value = this.dtpTransactionDate.Value.Date;
                djv.Parameters[bv.axad(40268)].Value = this.txtReferenceNo.Text;
                djv.Parameters[bv.axad(36219)].Value = true;
                djv.Parameters[bv.axad(16602)].Value = dma[i][bv.axad(97805)];
                djv.Parameters[bv.axad(16636)].Value = 0;
                djv.Parameters[bv.axad(57592)].Value = dma[i][bv.axad(97805)];
                djv.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                djv.Parameters[bv.axad(17250)].Value = 0;
                djv.Parameters[bv.axad(17172)].Value = 0;
                djv.Parameters[bv.axad(49854)].Value = "";
                djv.Parameters[bv.axad(18387)].Value = dma[i][bv.axad(18387)];
                djv.Parameters[bv.axad(53722)].Value = dma[i][bv.axad(53722)];
                djv.Parameters[bv.axad(18361)].Value = dma[i][bv.axad(18361)];
                djv.Parameters[bv.axad(18393)].Value = "";
                djv.Parameters[bv.axad(33108)].Value = dma[i][bv.axad(33108)];
                djv.Parameters[bv.axad(50447)].Value = 0;
                djv.Parameters[bv.axad(99872)].Value = "";
                djv.Parameters[bv.axad(53507)].Value = bv.axad(98773);
                djv.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if(dkk)
                    {
                        djv.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    _ShowForUpdateError(ex.Message);
                }
                i++;
            }
        }

        /// <summary>
        /// Writes one record through diy for every component row in the assembly mode. The
        /// rdoStockKit label is used as a parameter, together with each row's quantity, cost and
        /// unit.
        /// </summary>
        private void _SaveTRITEMH()
        {
            dkb = (DataRowView)BindingContext[dmb].Current;
            diy.Transaction = FrmMain.pTransaction;
            int i = 0;
            while (i < dma.Count)
            {
                diy.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                diy.Parameters[bv.axad(18031)].Value = this.txtReferenceNo.Text;
                diy.Parameters[bv.axad(18471)].Value = this.dtpTransactionDate.Value.Date;
                diy.Parameters[bv.axad(4542)].Value = dma[i][bv.axad(85033)];
                diy.Parameters[bv.axad(4525)].Value = this.rdoStockKit.Text;
                diy.Parameters[bv.axad(16602)].Value = dma[i][bv.axad(97805)];
                diy.Parameters[bv.axad(16636)].Value = 0;
                diy.Parameters[bv.axad(18336)].Value = dma[i][bv.axad(18336)];
                diy.Parameters[bv.axad(33032)].Value = dma[i][bv.axad(18336)];
                diy.Parameters[bv.axad(98596)].Value = true;
                diy.Parameters[bv.axad(53507)].Value = bv.axad(98773);
                diy.Parameters[bv.axad(33108)].Value = dma[i][bv.axad(33108)];
                diy.Parameters[bv.axad(36219)].Value = true;
                diy.Parameters[bv.axad(18279)].Value = dma[i][bv.axad(18279)];
                diy.Parameters[bv.axad(53559)].Value = bv.axad(4579);
                diy.Parameters[bv.axad(18387)].Value = dma[i][bv.axad(18387)];
                diy.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try 
	            {
                    if(dkk)
                    {
                        diy.ExecuteNonQuery();
                    }
	            }
	            catch (Exception ex)
	            {
                    _ShowForUpdateError(ex.Message);
	            }
                i+=1;
            }
        }

        /// <summary>
        /// Writes a single record for the kit item in the disassembly mode, only when dkv is
        /// positive. It uses dkv, dkt, the header's location and the selected kit unit.
        /// </summary>
        private void _SaveTRITEMH1()
        {
            dkb = (DataRowView)BindingContext[dmb].Current;
            diy.Transaction = FrmMain.pTransaction;
            if (dkv > 0)
            {
                diy.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                diy.Parameters[bv.axad(18031)].Value = this.txtReferenceNo.Text;
                diy.Parameters[bv.axad(18471)].Value = this.dtpTransactionDate.Value.Date;
                diy.Parameters[bv.axad(4542)].Value = dkb[bv.axad(4542)];
                diy.Parameters[bv.axad(4525)].Value = this.rdoNonStockKit.Text;
                diy.Parameters[bv.axad(16602)].Value = this.dkv;
                diy.Parameters[bv.axad(16636)].Value = 0;
                diy.Parameters[bv.axad(18336)].Value = this.dkt;
                diy.Parameters[bv.axad(33032)].Value = this.dkt;
                diy.Parameters[bv.axad(98596)].Value = true;
                diy.Parameters[bv.axad(53507)].Value = bv.axad(98773);
                diy.Parameters[bv.axad(33108)].Value = dkb[bv.axad(33108)];
                diy.Parameters[bv.axad(36219)].Value = true;
                diy.Parameters[bv.axad(18279)].Value = dkb[bv.axad(18279)];
                diy.Parameters[bv.axad(53559)].Value = bv.axad(4579);
                diy.Parameters[bv.axad(18387)].Value = this.cboKitValueItem.SelectedValue.ToString();
                diy.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (dkk)
                    {
                        diy.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    _ShowForUpdateError(ex.Message);
                }
            }
        }

        /// <summary>
        /// CancelCurrentEdit discards any edit still open on the header. When there is a current
        /// row (the position is not -1), RejectChanges then reverts that DataRow to its original
        /// values, including edits that were already ended. After that, the flags are cleared and
        /// the toolbar is refreshed.
        /// </summary>
        private void _CancelData()
        {
            dko = false;
            BindingContext[dmb].CancelCurrentEdit();
            int iCurrentPosition = BindingContext[dmb].Position;
            int iFindPosition = -1;
            if (iCurrentPosition != iFindPosition)
            {
                dmb[BindingContext[dmb].Position].Row.RejectChanges();
            }
            _RefreshStatus();
            dkh = false;
            dkg = false;
            dko = false;
            _RefreshButton(RefreshToolbar);
        }

        /// <summary>
        /// Removes the current grid row through the currency manager. An Added row disappears
        /// outright; any other row becomes Deleted, which the delete pass of _SaveTInventoryKit
        /// later picks up. _PrepareDelete runs first when neither dkh nor dkg is set. dko and dkj
        /// are then set, so _BeforeAction treats the form as having pending work.
        /// </summary>
        private void _DeleteData()
        {
            int intCount = BindingContext[dma].Count;
            if (intCount > 0)
            {
                bool b = dkh | dkg;
                if (!b)
                {
                    _PrepareDelete();
                }
                gridViewKit.Focus();
                gridViewKit.SelectRow(gridViewKit.FocusedRowHandle);
                BindingContext[dma].RemoveAt(BindingContext[dma].Position);
                dko = true;
                dkj = true;
                // With no header rows left, the grid table is cleared and the toolbar is refreshed
                // with false before returning.
                if (dmb.Count == 0)
                {
                    try
                    {
                        dma.Table.Clear();
                    }
                    catch
                    {
                    }
                    _RefreshButton(false);
                    return;
                }
                gridViewKit.Focus();
                if (dma.Count > 0)
                {
                    gridViewKit.SelectRow(0);
                    gridViewKit.CloseEditor();
                }
            }
        }

        /// <summary>
        /// Acts only when dko is set and the header has rows. If dkh or dkg is also set, the user
        /// is asked: No cancels, and any other answer saves. Without those two flags it simply
        /// cancels. dkj is cleared on every path.
        /// </summary>
        private void _BeforeAction()
        {
            bool bolIsDelete = dko;
            if (bolIsDelete)
            {
                int intHeaderCount = BindingContext[dmb].Count;
                if (intHeaderCount != 0)
                {
                    if (dkh || dkg)
                    {
                        if (dke.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) == DialogResult.No)
                        {
                            dkj = false;
                            _CancelData();
                        }
                        else
                        {
                            _SaveData();
                        }
                    }
                    else
                    {
                        _CancelData();
                    }
                }
            }
            dkj = false;
        }

        /// <summary>
        /// Passes the toolbar state to dke.RefreshColor along with this form.
        /// </summary>
        private void _RefreshButton(LorveNiaEnum.RefreshToolbarText rEnum)
        {
            dke.RefreshColor(this, rEnum, bv.axad(17597));
        }

        /// <summary>
        /// Briefly sets the parent form's BackColor to AliceBlue and then puts back the saved
        /// color. The parent goes through two color changes but keeps its original color.
        /// </summary>
        private void _FormBackColor()
        {
            Color colorVal;
            colorVal = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = colorVal;
        }

        /// <summary>
        /// Sets dkn, then saves the form's position using dkr as the top and dkq as the left, and
        /// refreshes the menu. It then runs _BeforeAction, so pending edits are saved or cancelled
        /// while the form is still usable. After that it sets the main form's menu and toolbar
        /// refresh values, restores the parent color and disposes the form.
        /// </summary>
        private void frmICTran_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dkn = true;
            GeneralPurpose eGeneralFunc = dke;
            FrmInventoryKit eThis = this;
            int iTop = dkr;
            int iLeft = dkq;
            eGeneralFunc.SaveFormState(eThis, iTop, iLeft);
            bool bIsThis = true;
            _RefreshMenu(bIsThis);
            _BeforeAction();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsKit;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            _FormBackColor();
            base.Dispose();
        }
    }

}
