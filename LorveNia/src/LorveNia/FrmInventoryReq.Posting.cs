/*
 * Posts a requisition's lines and handles its undo and delete actions, working mostly on the
 * detail view acwn and the header view aczr. SaveRequestDetails sends deleted, added and modified
 * lines through separate commands by switching acwn's RowStateFilter. PostStockMovements and
 * PostReceiptCosts pass line quantities to stock helpers. PostStockMovements also writes the acyb
 * total and a derived unit cost into the 18336, 111094 and 84158 columns, which the two ledger
 * methods send. The save, posting and ledger commands join FrmMain.pTransaction, run only while
 * vIsTran is set and pass failures to abortTransaction. The delete and undo methods clear or
 * reload the grids and set the shared flags acww, acwu, acxg, acxb and others that RefreshToolbar
 * reads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Microsoft.Win32;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraReports;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DataGridNetPlus;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {
        /// <summary>
        /// Sends acwn's lines in three passes chosen by RowStateFilter: deleted rows through actx,
        /// added rows through actw and modified rows through acty. Each pass joins its command to
        /// FrmMain.pTransaction only when the filter finds rows. The view is left on CurrentRows at
        /// the end so the grid shows its normal set again.
        /// </summary>
        private void SaveRequestDetails()
        {
            int lngPos;
            // Under the Deleted filter each DataRowView exposes the row's original values, which
            // is how the 36886 value of a removed line can still be read below. It is the only
            // value bound for a deleted row.
            this.acwn.RowStateFilter = DataViewRowState.Deleted;
            if (this.acwn.Count > 0)
            {
                this.actx.Transaction = FrmMain.pTransaction;
            }
            for (lngPos = 0; lngPos < this.acwn.Count; lngPos++)
            {
                this.actx.Parameters[bv.axad(36886)].Value = this.acwn[lngPos][bv.axad(36886)];
                try
                {
                    // Each row is executed only while vIsTran is set, and a failure is passed to abortTransaction
                    // instead of being thrown. One bad row therefore does not stop the remaining
                    // rows from being sent.
                    if (this.vIsTran)
                    {
                        this.actx.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.abortTransaction(ex.Message);
                }
            }
            // Added rows are sent next, using their current values, so edits made before saving
            // are included.
            this.acwn.RowStateFilter = DataViewRowState.Added;
            if (this.acwn.Count > 0)
            {
                this.actw.Transaction = FrmMain.pTransaction;
            }
            for (lngPos = 0; lngPos < this.acwn.Count; lngPos++)
            {
                // The employee id and timestamp come from FrmMain shared state, and the date,
                // 19073 and 36219 values come from header controls. As a result, every line in one
                // save carries the same header values.
                this.actw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.actw.Parameters[bv.axad(18336)].Value = this.acwn[lngPos][bv.axad(18336)];
                this.actw.Parameters[bv.axad(4525)].Value = this.acwn[lngPos][bv.axad(4525)];
                this.actw.Parameters[bv.axad(4542)].Value = this.acwn[lngPos][bv.axad(4542)];
                this.actw.Parameters[bv.axad(53514)].Value = this.acwn[lngPos][bv.axad(53514)];
                this.actw.Parameters[bv.axad(18279)].Value = this.acwn[lngPos][bv.axad(18279)];
                this.actw.Parameters[bv.axad(33428)].Value = this.acwn[lngPos][bv.axad(33428)];
                // Value.Date drops the time part of the picker's value, so any time of day shown
                // in the picker is sent as midnight of that day.
                this.actw.Parameters[bv.axad(36002)].Value = this.aczv.Value.Date;
                this.actw.Parameters[bv.axad(19073)].Value = this.acwo[bv.axad(19073)];
                this.actw.Parameters[bv.axad(36219)].Value = this.adab.Checked;
                this.actw.Parameters[bv.axad(16602)].Value = this.acwn[lngPos][bv.axad(16602)];
                this.actw.Parameters[bv.axad(16636)].Value = this.acwn[lngPos][bv.axad(16636)];
                this.actw.Parameters[bv.axad(113808)].Value = this.acwn[lngPos][bv.axad(113808)];
                this.actw.Parameters[bv.axad(53722)].Value = this.acwn[lngPos][bv.axad(53722)];
                this.actw.Parameters[bv.axad(18387)].Value = this.acwn[lngPos][bv.axad(18387)];
                this.actw.Parameters[bv.axad(33108)].Value = this.acwn[lngPos][bv.axad(33108)];
                this.actw.Parameters[bv.axad(84158)].Value = this.acwn[lngPos][bv.axad(84158)];
                // When _intSelectedTab is 1, the line's own value in this column is sent. Otherwise the value
                // from the 18336 column is copied into it, so both parameters carry the same
                // number.
                if (this._intSelectedTab == 1)
                {
                    this.actw.Parameters[bv.axad(111094)].Value = this.acwn[lngPos][bv.axad(111094)];
                }
                else
                {
                    this.actw.Parameters[bv.axad(111094)].Value = this.acwn[lngPos][bv.axad(18336)];
                }
                this.actw.Parameters[bv.axad(19815)].Value = this.acwn[lngPos][bv.axad(19815)];
                this.actw.Parameters[bv.axad(17936)].Value = this.acwn[lngPos][bv.axad(17936)];
                this.actw.Parameters[bv.axad(17979)].Value = this.acwn[lngPos][bv.axad(17979)];
                this.actw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.vIsTran)
                    {
                        this.actw.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.abortTransaction(ex.Message);
                }
            }
            // Modified rows go through acty, which receives the same values as the insert plus the
            // row's 36886 value, which the insert pass does not set.
            this.acwn.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (this.acwn.Count > 0)
            {
                this.acty.Transaction = FrmMain.pTransaction;
            }
            for (lngPos = 0; lngPos < this.acwn.Count; lngPos++)
            {
                this.acty.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.acty.Parameters[bv.axad(18336)].Value = this.acwn[lngPos][bv.axad(18336)];
                this.acty.Parameters[bv.axad(4525)].Value = this.acwn[lngPos][bv.axad(4525)];
                this.acty.Parameters[bv.axad(4542)].Value = this.acwn[lngPos][bv.axad(4542)];
                this.acty.Parameters[bv.axad(53514)].Value = this.acwn[lngPos][bv.axad(53514)];
                this.acty.Parameters[bv.axad(18279)].Value = this.acwn[lngPos][bv.axad(18279)];
                this.acty.Parameters[bv.axad(33428)].Value = this.acwn[lngPos][bv.axad(33428)];
                this.acty.Parameters[bv.axad(36002)].Value = this.aczv.Value.Date;
                this.acty.Parameters[bv.axad(19073)].Value = this.acwo[bv.axad(19073)];
                this.acty.Parameters[bv.axad(36219)].Value = this.adab.Checked;
                this.acty.Parameters[bv.axad(16602)].Value = this.acwn[lngPos][bv.axad(16602)];
                this.acty.Parameters[bv.axad(16636)].Value = this.acwn[lngPos][bv.axad(16636)];
                this.acty.Parameters[bv.axad(113808)].Value = this.acwn[lngPos][bv.axad(113808)];
                this.acty.Parameters[bv.axad(53722)].Value = this.acwn[lngPos][bv.axad(53722)];
                this.acty.Parameters[bv.axad(18387)].Value = this.acwn[lngPos][bv.axad(18387)];
                this.acty.Parameters[bv.axad(33108)].Value = this.acwn[lngPos][bv.axad(33108)];
                this.acty.Parameters[bv.axad(84158)].Value = this.acwn[lngPos][bv.axad(84158)];
                // This follows the same tab rule as the insert pass above.
                if (this._intSelectedTab == 1)
                {
                    this.acty.Parameters[bv.axad(111094)].Value = this.acwn[lngPos][bv.axad(111094)];
                }
                else
                {
                    this.acty.Parameters[bv.axad(111094)].Value = this.acwn[lngPos][bv.axad(18336)];
                }
                this.acty.Parameters[bv.axad(19815)].Value = this.acwn[lngPos][bv.axad(19815)];
                this.acty.Parameters[bv.axad(17936)].Value = this.acwn[lngPos][bv.axad(17936)];
                this.acty.Parameters[bv.axad(17979)].Value = this.acwn[lngPos][bv.axad(17979)];
                this.acty.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.acty.Parameters[bv.axad(36886)].Value = this.acwn[lngPos][bv.axad(36886)];
                try
                {
                    if (this.vIsTran)
                    {
                        this.acty.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.abortTransaction(ex.Message);
                }
            }
            // CurrentRows restores the view to added, modified and unchanged rows. Without this
            // step the grid would stay on the ModifiedCurrent subset.
            this.acwn.RowStateFilter = DataViewRowState.CurrentRows;
        }
        /// <summary>
        /// For each current line with a positive quantity, this converts the quantity to base units
        /// where needed and hands it to the stock helpers. It then writes back a total and a unit
        /// cost taken from whatever those helpers leave in acyb.
        /// </summary>
        private void PostStockMovements()
        {
            double quantity = 0.0;
            double baseQuantity = 0.0;
            double otherQuantity = 0.0;
            double unitCost = 0.0;
            // acyb is a shared field. It is zeroed here and zeroed again for every line before the
            // helpers run.
            this.acyb = 0.0;
            string itemType = "";
            string itemId = "";
            string lotNumber = "";
            string location = "";
            // The location comes from the header row at aczr's binding position. A header with an
            // empty location uses FrmMain.pszLocation for every line instead.
            location = this.aczr[this.BindingContext[this.aczr].Position][bv.axad(18279)].ToString();
            if (string.IsNullOrEmpty(location))
            {
                location = FrmMain.pszLocation;
            }
            // Both filters are cleared so count covers every current line, including any hidden by
            // an earlier filter. The loop indexes acwn directly with that count.
            this.acwn.RowFilter = "";
            this.acwn.RowStateFilter = DataViewRowState.CurrentRows;
            int count = this.BindingContext[this.acwn].Count;
            if (count > 0)
            {
                // Ten commands join the shared transaction before the loop, and only when there is
                // at least one line. acxh is reset at the same time.
                this.acup.Transaction = FrmMain.pTransaction;
                this.acut.Transaction = FrmMain.pTransaction;
                this.acuv.Transaction = FrmMain.pTransaction;
                this.acur.Transaction = FrmMain.pTransaction;
                this.acus.Transaction = FrmMain.pTransaction;
                this.acuk.Transaction = FrmMain.pTransaction;
                this.acva.Transaction = FrmMain.pTransaction;
                this.acvb.Transaction = FrmMain.pTransaction;
                this.acvf.Transaction = FrmMain.pTransaction;
                this.acve.Transaction = FrmMain.pTransaction;
                this.acxh = false;
            }
            for (int i = 0; i < count; i++)
            {
                // A value that cannot be converted, such as DBNull, counts as 0, and the line is
                // then skipped below.
                try
                {
                    quantity = System.Convert.ToDouble(this.acwn[i][bv.axad(16602)]);
                }
                catch (Exception)
                {
                    quantity = 0.0;
                }
                // baseQuantity keeps the quantity as entered, before any unit conversion, and is
                // the divisor for the unit cost at the end.
                baseQuantity = quantity;
                itemType = this.acwn[i][bv.axad(33108)].ToString().Trim();
                itemId = this.acwn[i][bv.axad(4542)].ToString();
                // Only types 33088 and 33145 carry a lot number. For other types it is empty,
                // which sends a serial item to UpdateSerialCost rather than reqSerial.
                if (itemType == bv.axad(33088) || itemType == bv.axad(33145))
                {
                    lotNumber = this.acwn[i][bv.axad(17936)].ToString();
                }
                else
                {
                    lotNumber = "";
                }
                // Lines with no positive quantity and lines of type 18216 are skipped. This also
                // keeps baseQuantity above zero for the division at the end.
                if (!(quantity > 0.0 & itemType != bv.axad(18216)))
                {
                    continue;
                }
                double factor = 0.0;
                // Unit conversion applies to all types except 64356 and 33145. Example: an entered
                // 3, with the 53722 flag set and GetBaseUnit returning 12, becomes 36. A factor of
                // 0, or a clear flag, leaves it at 3.
                if (itemType != bv.axad(64356) & itemType != bv.axad(33145))
                {
                    if ((bool)this.acwn[i][bv.axad(53722)])
                    {
                        factor = FrmMain.GetBaseUnit(itemId, this.acwn[i][bv.axad(18387)].ToString().Trim());
                    }
                    if (factor > 0.0)
                    {
                        quantity *= factor;
                    }
                    // otherQuantity is reset so the single-quantity paths below never carry a
                    // value over from an earlier line.
                    otherQuantity = 0.0;
                }
                // Find returns -1 when the item is not in aczq. Both the two-quantity branch and
                // the type check below test for this before indexing aczq.
                this.acyb = 0.0;
                // aczq is searched by item id. Its 18387 unit and 64282 value decide which branch
                // posts the line.
                int index = this.aczq.Find(itemId);
                // Types 64356 and 33145 hold two quantities. If the line's 18387 unit equals the
                // item's unit in aczq, quantity and otherQuantity are passed in that order;
                // otherwise they are swapped. An item missing from aczq posts nothing, so acyb
                // stays 0 and the line's cost columns are written as 0.
                if (this.acwn[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.acwn[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                {
                    try
                    {
                        otherQuantity = System.Convert.ToDouble(this.acwn[i][bv.axad(16636)]);
                    }
                    catch (Exception)
                    {
                        otherQuantity = 0.0;
                    }
                    if (index != -1)
                    {
                        if (this.acwn[i][bv.axad(18387)].ToString().Trim() == this.aczq[index][bv.axad(18387)].ToString().Trim())
                        {
                            // vIsTran is checked before each call rather than once per line, so
                            // any call is skipped if the flag has been cleared in between.
                            if (this.vIsTran)
                            {
                                this.reqFifo(quantity, otherQuantity, itemId, itemType, lotNumber);
                            }
                            if (this.vIsTran)
                            {
                                this.UpdateWarehouseQty(quantity, otherQuantity, location, itemId);
                            }
                        }
                        else
                        {
                            if (this.vIsTran)
                            {
                                this.reqFifo(otherQuantity, quantity, itemId, itemType, lotNumber);
                            }
                            if (this.vIsTran)
                            {
                                this.UpdateWarehouseQty(otherQuantity, quantity, location, itemId);
                            }
                        }
                    }
                }
                else if (index != -1 && this.aczq[index][bv.axad(64282)].ToString() == "4")
                {
                    if (this.vIsTran)
                    {
                        if (!string.IsNullOrEmpty(lotNumber))
                        {
                            this.reqSerial(quantity, itemId, lotNumber);
                        }
                        else
                        {
                            this.UpdateSerialCost(quantity, itemId, this.acwn[i][bv.axad(19073)].ToString());
                        }
                    }
                    if (this.vIsTran)
                    {
                        this.UpdateWarehouseQty(quantity, 0.0, location, itemId);
                    }
                }
                else
                {
                    // All other items go through reqFifo. Here otherQuantity is 0 because it was
                    // reset above for these types.
                    if (this.vIsTran)
                    {
                        this.reqFifo(quantity, otherQuantity, itemId, itemType, lotNumber);
                    }
                    if (this.vIsTran)
                    {
                        this.UpdateWarehouseQty(quantity, 0.0, location, itemId);
                    }
                }
                // The unit cost is the acyb total divided by the quantity as entered, rounded to
                // FrmMain.piDecimalC places. Example: acyb 72 for 3 entered units converted to 36
                // gives 24, not 2. With piDecimalC 2, a total of 10 over 3 gives 3.33.
                unitCost = System.Math.Round(this.acyb / baseQuantity, FrmMain.piDecimalC);
                this.acwn[i][bv.axad(84158)] = unitCost;
                // The same total goes into both the 18336 and 111094 columns. EndEdit then ends
                // the row's edit with these values in place.
                this.acwn[i][bv.axad(18336)] = this.acyb;
                this.acwn[i][bv.axad(111094)] = this.acyb;
                this.acwn[i].EndEdit();
            }
            this.acwn.RowFilter = "";
        }
        /// <summary>
        /// For each line with both a positive quantity and a positive unit cost, this converts both
        /// to base units and passes them to tAddInventory and tUpdateStockDetail. It uses the same
        /// header-location rule as PostStockMovements. Unlike that method, it leaves acwn's filters
        /// as they are and writes nothing back to the lines.
        /// </summary>
        private void PostReceiptCosts()
        {
            double quantity = 0.0;
            double otherQuantity = 0.0;
            double unitCost = 0.0;
            string itemId = "";
            string location = "";
            location = this.aczr[this.BindingContext[this.aczr].Position][bv.axad(18279)].ToString();
            if (string.IsNullOrEmpty(location))
            {
                location = FrmMain.pszLocation;
            }
            int count = this.BindingContext[this.acwn].Count;
            // Four commands join the shared transaction, and only when the view has lines.
            if (count > 0)
            {
                this.acup.Transaction = FrmMain.pTransaction;
                this.acur.Transaction = FrmMain.pTransaction;
                this.acut.Transaction = FrmMain.pTransaction;
                this.acuv.Transaction = FrmMain.pTransaction;
                this.acxh = false;
            }
            for (int i = 0; i < count; i++)
            {
                try
                {
                    quantity = System.Convert.ToDouble(this.acwn[i][bv.axad(16602)]);
                }
                catch (Exception)
                {
                    quantity = 0.0;
                }
                // An unreadable cost counts as 0, as with the quantity above, and causes the skip
                // below.
                try
                {
                    unitCost = System.Convert.ToDouble(this.acwn[i][bv.axad(84158)]);
                }
                catch (Exception)
                {
                    unitCost = 0.0;
                }
                // A line is skipped unless both values are positive, so lines with no cost or no
                // quantity post nothing.
                if (!(unitCost > 0.0 & quantity > 0.0))
                {
                    continue;
                }
                double factor = 0.0;
                itemId = this.acwn[i][bv.axad(4542)].ToString();
                if ((bool)this.acwn[i][bv.axad(53722)])
                {
                    factor = FrmMain.GetBaseUnit(itemId, this.acwn[i][bv.axad(18387)].ToString().Trim());
                }
                // Quantity and cost are converted in opposite directions so their product is
                // unchanged. Example: 2 at 60 with a factor of 12 becomes 24 at 5, both totalling
                // 120. Here conversion applies to the two-quantity types as well.
                if (factor > 0.0)
                {
                    quantity *= factor;
                    unitCost /= factor;
                }
                // For two-quantity types the order of quantity and otherQuantity follows the same
                // unit test as in PostStockMovements. An item missing from aczq is skipped
                // entirely.
                if (this.acwn[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.acwn[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                {
                    try
                    {
                        otherQuantity = System.Convert.ToDouble(this.acwn[i][bv.axad(16636)]);
                    }
                    catch (Exception)
                    {
                        otherQuantity = 0.0;
                    }
                    int index = this.aczq.Find(itemId);
                    if (index == -1)
                    {
                        continue;
                    }
                    if (this.acwn[i][bv.axad(18387)].ToString().Trim() == this.aczq[index][bv.axad(18387)].ToString().Trim())
                    {
                        if (this.vIsTran)
                        {
                            this.tAddInventory(quantity, otherQuantity, unitCost, itemId);
                        }
                        if (this.vIsTran)
                        {
                            this.tUpdateStockDetail(quantity, otherQuantity, location, itemId);
                        }
                    }
                    else
                    {
                        if (this.vIsTran)
                        {
                            this.tAddInventory(otherQuantity, quantity, unitCost, itemId);
                        }
                        if (this.vIsTran)
                        {
                            this.tUpdateStockDetail(otherQuantity, quantity, location, itemId);
                        }
                    }
                    // This continue keeps a two-quantity line from being posted a second time by
                    // the single-quantity calls below.
                    continue;
                }
                // Other types pass 0 as the second quantity.
                if (this.vIsTran)
                {
                    this.tAddInventory(quantity, 0.0, unitCost, itemId);
                }
                if (this.vIsTran)
                {
                    this.tUpdateStockDetail(quantity, 0.0, location, itemId);
                }
            }
        }
        /// <summary>
        /// Writes one ledger row through acvw for each line that passes the RowFilter set below.
        /// Each row combines line values, the aczl text, the header date and fixed values.
        /// </summary>
        private void InsertStockLedger()
        {
            // The transaction is assigned even when no line passes the filter.
            this.acvw.Transaction = FrmMain.pTransaction;
            this.acwn.RowFilter = bv.axad(900047);
            double quantity;
            bool isBaseUnit;
            for (int row = 0; row < this.acwn.Count; row++)
            {
                this.acvw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.acvw.Parameters[bv.axad(18336)].Value = this.acwn[row][bv.axad(18336)];
                // The 84158 unit cost is sent here and again as 18361, beside the 18336 value.
                // These are the columns PostStockMovements writes.
                this.acvw.Parameters[bv.axad(33032)].Value = this.acwn[row][bv.axad(84158)];
                this.acvw.Parameters[bv.axad(4525)].Value = this.acwn[row][bv.axad(4525)];
                this.acvw.Parameters[bv.axad(16512)].Value = 0;
                this.acvw.Parameters[bv.axad(16555)].Value = 0;
                this.acvw.Parameters[bv.axad(19815)].Value = "";
                this.acvw.Parameters[bv.axad(4542)].Value = this.acwn[row][bv.axad(4542)];
                this.acvw.Parameters[bv.axad(53514)].Value = this.acwn[row][bv.axad(53514)];
                this.acvw.Parameters[bv.axad(18279)].Value = this.acwn[row][bv.axad(18279)];
                this.acvw.Parameters[bv.axad(98009)].Value = this.aczv.Value.Date;
                this.acvw.Parameters[bv.axad(40268)].Value = this.aczl.Text;
                this.acvw.Parameters[bv.axad(36219)].Value = true;
                this.acvw.Parameters[bv.axad(16602)].Value = this.acwn[row][bv.axad(16602)];
                this.acvw.Parameters[bv.axad(16636)].Value = this.acwn[row][bv.axad(16636)];
                // 57592 receives the quantity in base units. Two-quantity types pick 16602 or
                // 16636 by the same unit test, and use 16602 when the item is not in aczq. Other
                // types multiply 16602 by GetBaseUnit when the 53722 flag is set, so 3 with a
                // factor of 12 sends 36.
                if (this.acwn[row][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.acwn[row][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                {
                    int index = this.aczq.Find(this.acwn[row][bv.axad(4542)].ToString());
                    if (index != -1)
                    {
                        if (this.acwn[row][bv.axad(18387)].ToString().Trim() == this.aczq[index][bv.axad(18387)].ToString().Trim())
                        {
                            this.acvw.Parameters[bv.axad(57592)].Value = this.acwn[row][bv.axad(16602)];
                        }
                        else
                        {
                            this.acvw.Parameters[bv.axad(57592)].Value = this.acwn[row][bv.axad(16636)];
                        }
                    }
                    else
                    {
                        this.acvw.Parameters[bv.axad(57592)].Value = this.acwn[row][bv.axad(16602)];
                    }
                }
                else
                {
                    try
                    {
                        // A missing or non-boolean flag is read as false, so the entered quantity
                        // is sent as it stands.
                        isBaseUnit = (bool)this.acwn[row][bv.axad(53722)];
                    }
                    catch (Exception)
                    {
                        isBaseUnit = false;
                    }
                    if (isBaseUnit)
                    {
                        try
                        {
                            quantity = System.Convert.ToDouble(this.acwn[row][bv.axad(16602)]);
                        }
                        catch (Exception)
                        {
                            quantity = 0.0;
                        }
                        this.acvw.Parameters[bv.axad(57592)].Value = quantity * FrmMain.GetBaseUnit(this.acwn[row][bv.axad(4542)].ToString(), this.acwn[row][bv.axad(18387)].ToString().Trim());
                    }
                    else
                    {
                        this.acvw.Parameters[bv.axad(57592)].Value = this.acwn[row][bv.axad(16602)];
                    }
                }
                // The 4579 and 510300 values, the zeros and the empty strings are the same for
                // every line.
                this.acvw.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                this.acvw.Parameters[bv.axad(17250)].Value = 0;
                this.acvw.Parameters[bv.axad(17172)].Value = 0;
                this.acvw.Parameters[bv.axad(49854)].Value = "";
                this.acvw.Parameters[bv.axad(18387)].Value = this.acwn[row][bv.axad(18387)];
                this.acvw.Parameters[bv.axad(53722)].Value = this.acwn[row][bv.axad(53722)];
                this.acvw.Parameters[bv.axad(18361)].Value = this.acwn[row][bv.axad(84158)];
                this.acvw.Parameters[bv.axad(18393)].Value = "";
                this.acvw.Parameters[bv.axad(33108)].Value = this.acwn[row][bv.axad(33108)];
                this.acvw.Parameters[bv.axad(50447)].Value = 0;
                // The aczl text is sent twice, as 40268 and as 99872.
                this.acvw.Parameters[bv.axad(99872)].Value = this.aczl.Text;
                this.acvw.Parameters[bv.axad(53507)].Value = bv.axad(510300);
                this.acvw.Parameters[bv.axad(17936)].Value = this.acwn[row][bv.axad(17936)];
                this.acvw.Parameters[bv.axad(17979)].Value = this.acwn[row][bv.axad(17979)];
                this.acvw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.vIsTran)
                    {
                        this.acvw.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.abortTransaction(ex.Message);
                }
            }
            // Clearing the filter returns the view to all lines. UpdateStockLedger sets no filter
            // of its own, so if it runs after this it sees every line.
            this.acwn.RowFilter = "";
        }
        /// <summary>
        /// Sends one update through acvx for every line visible in acwn under whatever filter is in
        /// effect. Each update is keyed by the aczl text, the header date and the line's values.
        /// The 111094 column goes out as 33032 and the 18336 column as 18336.
        /// </summary>
        private void UpdateStockLedger()
        {
            this.acvx.Transaction = FrmMain.pTransaction;
            for (int row = 0; row < this.acwn.Count; row++)
            {
                this.acvx.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.acvx.Parameters[bv.axad(18031)].Value = this.aczl.Text;
                this.acvx.Parameters[bv.axad(18471)].Value = this.aczv.Value.Date;
                this.acvx.Parameters[bv.axad(4542)].Value = this.acwn[row][bv.axad(4542)];
                this.acvx.Parameters[bv.axad(4525)].Value = this.acwn[row][bv.axad(4525)];
                this.acvx.Parameters[bv.axad(16602)].Value = this.acwn[row][bv.axad(16602)];
                this.acvx.Parameters[bv.axad(16636)].Value = this.acwn[row][bv.axad(16636)];
                this.acvx.Parameters[bv.axad(18336)].Value = this.acwn[row][bv.axad(18336)];
                this.acvx.Parameters[bv.axad(33032)].Value = this.acwn[row][bv.axad(111094)];
                // 98596 and 36219 are always true, and 53507 and 53559 always get the same fixed
                // values.
                this.acvx.Parameters[bv.axad(98596)].Value = true;
                this.acvx.Parameters[bv.axad(53507)].Value = bv.axad(510300);
                this.acvx.Parameters[bv.axad(33108)].Value = this.acwn[row][bv.axad(33108)];
                this.acvx.Parameters[bv.axad(36219)].Value = true;
                this.acvx.Parameters[bv.axad(18279)].Value = this.acwn[row][bv.axad(18279)];
                this.acvx.Parameters[bv.axad(53559)].Value = bv.axad(4579);
                this.acvx.Parameters[bv.axad(18387)].Value = this.acwn[row][bv.axad(18387)];
                this.acvx.Parameters[bv.axad(17936)].Value = this.acwn[row][bv.axad(17936)];
                this.acvx.Parameters[bv.axad(17979)].Value = this.acwn[row][bv.axad(17979)];
                this.acvx.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.vIsTran)
                    {
                        this.acvx.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.abortTransaction(ex.Message);
                }
            }
        }
        /// <summary>
        /// Discards the current header edit and rebuilds the detail grid from stored data. It then
        /// resets the shared flags and redraws the toolbar.
        /// </summary>
        private void UndoChanges()
        {
            this.acxg = false;
            this.acxe = false;
            // CancelCurrentEdit drops pending bound edits first, and RejectChanges then returns
            // the header row to its last accepted values. Position -1 means there is no header
            // row, so there is nothing to reject.
            this.BindingContext[this.aczr].CancelCurrentEdit();
            if (this.BindingContext[this.aczr].Position != -1)
            {
                this.aczr[this.BindingContext[this.aczr].Position].Row.RejectChanges();
            }
            this.acww = false;
            this.acwu = false;
            this.acxg = false;
            // The grid is unbound while the tables are cleared and reloaded, and is bound to acwn
            // again afterwards.
            this.adca.DataSource = null;
            this.aczl.Select();
            // The serial table is cleared only when it has rows, to avoid clearing an empty set.
            // Its rows are counted in the table, not in aczx, which may be filtered to one item.
            if (this.aczu.InventorySerial.Rows.Count > 0)
            {
                this.aczu.InventorySerial.Clear();
            }
            if (this.aczu.InventoryCS.Rows.Count > 0)
            {
                this.aczu.InventoryCS.Clear();
            }
            // With no header rows left, the detail table is emptied and SetGridEnabled(false) is called.
            // Otherwise the lines of the requisition named in aczl are reloaded through GetDataRowH.
            if (this.aczr.Count == 0)
            {
                try
                {
                    // Any exception from clearing is ignored, and the grid is disabled either way.
                    this.acwn.Table.Clear();
                }
                catch (Exception)
                {
                }
                this.SetGridEnabled(false);
            }
            else
            {
                this.GetDataRowH(this.aczl.Text);
            }
            this.adca.DataSource = this.acwn;
            // acww, acwu, acxg, acxe and acxf end false, and acxb and acxd end true.
            // RefreshToolbar is called last so it sees these values.
            this.acww = false;
            this.acwu = false;
            this.acxg = false;
            this.acxb = true;
            this.acxe = false;
            this.acxf = false;
            this.acxd = true;
            this.RefreshToolbar(this._enmRefreshToolbarText);
        }
        /// <summary>
        /// When the focus is off aczl and there are lines, this deletes the current detail line,
        /// sets acxg and acxb, recalculates and returns. Otherwise it deletes the whole current
        /// header with four statements, then reloads the grids and resets flags in the same way as
        /// UndoChanges.
        /// </summary>
        private void DeleteRecord()
        {
            if (!this.aczl.Focused & this.acwn.Count > 0)
            {
                // The first deletion of an unedited record goes through EditRecord before any row is
                // removed.
                if (!this.acww && !this.acwu)
                {
                    this.EditRecord();
                }
                this.adcb.Focus();
                this.adcb.SelectRow(this.adcb.FocusedRowHandle);
                int position = this.BindingContext[this.acwn].Position;
                string text = "";
                string text2 = "";
                text2 = this.acwn[position][bv.axad(33108)].ToString();
                // A line of type 18216 is removed together with every line whose 33428 or 4542
                // value equals its trimmed 4542 value. The scan runs from the end so that removing
                // a row does not shift rows that are not yet checked.
                if (text2 == bv.axad(18216))
                {
                    text = this.acwn[position][bv.axad(4542)].ToString().Trim();
                    this.BindingContext[this.acwn].RemoveAt(position);
                    for (int i = this.acwn.Count - 1; i >= 0; i += -1)
                    {
                        if (this.acwn[i][bv.axad(33428)].ToString().Trim() == text | this.acwn[i][bv.axad(4542)].ToString().Trim() == text)
                        {
                            this.BindingContext[this.acwn].RemoveAt(i);
                        }
                    }
                }
                else
                {
                    // Lines of type 64267 or 4577 are not removed here, but the flags are still
                    // set and the total is still recalculated.
                    if (!(text2 == bv.axad(64267) || text2 == bv.axad(4577)))
                    {
                        // Deleting a line of type 18222 first deletes every row in aczx, from the
                        // last down, and then removes the line itself.
                        if (text2 == bv.axad(18222))
                        {
                            int j = this.aczx.Count - 1;
                            while (j >= 0)
                            {
                                this.aczx[j].Delete();
                                j += -1;
                            }
                        }
                        this.BindingContext[this.acwn].RemoveAt(position);
                    }
                }
                this.acxg = true;
                this.acxb = true;
                // CalculateTotal runs after the removal so the total excludes the removed lines.
                this.CalculateTotal();
                this.adcb.Focus();
                // If any lines are left, the first one is selected and its editor closed.
                if (this.BindingContext[this.acwn].Count > 0)
                {
                    this.adcb.SelectRow(0);
                    this.adcb.CloseEditor();
                }
                return;
            }
            // In the header path, position -1 means there is no current header, so nothing
            // happens.
            int position2 = this.BindingContext[this.aczr].Position;
            if (position2 == -1)
            {
                return;
            }
            // The shared connection is opened here only if it is closed, and it is closed after
            // the four statements.
            if (System.Convert.ToInt32(FrmMain.ConnectionStd.State) == System.Convert.ToInt32(ConnectionState.Closed))
            {
                FrmMain.ConnectionStd.Open();
            }
            // Each statement joins fixed text with the header's 19073 value, whose single quotes
            // are doubled so the value stays inside the quoted literal. Each one runs on its own:
            // a failure shows a message box, the next statement still runs, and the header row is
            // removed from aczr either way.
            this.actv.CommandText = bv.axad(510291) + System.Convert.ToString(this.aczr[position2].Row[bv.axad(19073)]).Replace("'", "''") + bv.axad(5791);
            try
            {
                this.actv.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            this.actv.CommandText = bv.axad(510307) + System.Convert.ToString(this.aczr[position2].Row[bv.axad(19073)]).Replace("'", "''") + bv.axad(5791);
            try
            {
                this.actv.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            this.actv.CommandText = bv.axad(900088) + System.Convert.ToString(this.aczr[position2].Row[bv.axad(19073)]).Replace("'", "''") + bv.axad(5791);
            try
            {
                this.actv.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            this.actv.CommandText = bv.axad(899974) + System.Convert.ToString(this.aczr[position2].Row[bv.axad(19073)]).Replace("'", "''") + bv.axad(5791);
            try
            {
                this.actv.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            this.BindingContext[this.aczr].RemoveAt(position2);
            FrmMain.ConnectionStd.Close();
            this.adca.DataSource = null;
            this.aczl.Select();
            // After the removal, the lines for the aczl text are reloaded. If no headers remain,
            // the detail table is emptied and the grid disabled instead, as in UndoChanges.
            if (this.aczr.Count == 0)
            {
                try
                {
                    this.acwn.Table.Clear();
                }
                catch (Exception)
                {
                }
                this.SetGridEnabled(false);
            }
            else
            {
                this.GetDataRowH(this.aczl.Text);
            }
            this.adca.DataSource = this.acwn;
            // The flags end with the same values UndoChanges leaves, before the toolbar is
            // redrawn.
            this.acww = false;
            this.acwu = false;
            this.acxg = false;
            this.acxb = true;
            this.acxe = false;
            this.acxf = false;
            this.acxd = true;
            this.RefreshToolbar(this._enmRefreshToolbarText);
        }
        /// <summary>
        /// Removes the current row of aczx and selects the first row left. It starts an edit
        /// through EditRecord only when neither acww nor acwu is set. acxg is false during the
        /// removal and is set true afterwards together with acxb.
        /// </summary>
        private void DeleteSerialLine()
        {
            this.acxg = false;
            this.adeg.Focus();
            this.adeg.SelectRow(this.adeg.FocusedRowHandle);
            this.BindingContext[this.aczx].RemoveAt(this.BindingContext[this.aczx].Position);
            this.adeg.Focus();
            if (this.aczx.Count > 0)
            {
                this.adeg.SelectRow(0);
            }
            if (!this.acww)
            {
                if (!this.acwu)
                {
                    this.EditRecord();
                }
            }
            this.acxg = true;
            this.acxb = true;
        }
        /// <summary>
        /// Unlike the other line deletes, this sets acwu directly instead of calling EditRecord. The open
        /// editor is committed first so that a pending edit is not lost when the row is removed.
        /// </summary>
        private void DeleteLinkedLine()
        {
            this.acxg = false;
            // Committing the editor and the current row first means the binding position used by
            // RemoveAt reflects the row being edited.
            this.addr.CloseEditor();
            this.addr.UpdateCurrentRow();
            this.addr.Focus();
            this.addr.SelectRow(this.addr.FocusedRowHandle);
            this.BindingContext[this.adeb].RemoveAt(this.BindingContext[this.adeb].Position);
            this.addr.Focus();
            if (this.adeb.Count > 0)
            {
                this.addr.SelectRow(0);
            }
            if (!this.acww)
            {
                if (!this.acwu)
                {
                    this.acwu = true;
                }
            }
            this.acxg = true;
            this.acxb = true;
        }
        /// <summary>
        /// Follows the same steps as DeleteSerialLine, applied to the aday rows shown in adcu.
        /// </summary>
        private void DeleteExtraLine()
        {
            this.acxg = false;
            this.adcu.Focus();
            this.adcu.SelectRow(this.adcu.FocusedRowHandle);
            this.BindingContext[this.aday].RemoveAt(this.BindingContext[this.aday].Position);
            this.adcu.Focus();
            if (this.aday.Count > 0)
            {
                this.adcu.SelectRow(0);
            }
            if (!this.acww)
            {
                if (!this.acwu)
                {
                    this.EditRecord();
                }
            }
            this.acxg = true;
            this.acxb = true;
        }
    }
}
