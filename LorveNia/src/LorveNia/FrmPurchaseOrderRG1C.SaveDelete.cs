/*
 * Writes a purchase order's pending edits to the database, deletes records, and cancels edits on
 * the form. The save helpers read rows from DataViews bound to the form, fill the parameters of
 * prepared commands, and run them inside the shared FrmMain.pTransaction. Every command runs only
 * while saveOk is true. Any exception goes to RollbackTransaction instead of being rethrown, so
 * one failure stops the remaining commands without leaving the loops. SavePriceHistoryRow stores
 * the current header row in advo, and later steps read the order key from it. DeleteRecord, the
 * Remove helpers and the cancel paths reset the form's mode flags (isAdding, isEditing, isChanged,
 * adwe, adwg and others) and rebind gridDetail when they finish.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Band;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraBars;

using System.Data.SqlClient;
using System.Linq;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Writes aear's changes in four passes, one row state at a time, by switching
        /// RowStateFilter between passes. Deleted rows go through adui, added rows through aduj,
        /// and modified and unchanged rows through aduk. The filter is put back to CurrentRows at
        /// the end, so bound grids show normal rows again.
        /// </summary>
        private void SavePurchaseExtras()
        {
            // isActive copies aefk's checked state, and the same value is sent for every added,
            // modified and unchanged row in this save.
            bool isActive = false;
            if ((this.aefk.Checked))
            {
                isActive = true;
            }
            // Clearing RowFilter first means each state pass sees every row in that state, not
            // only a subset left by an earlier filter.
            aear.RowFilter = "";
            // Under the Deleted filter, each aear[i] reads the row's original values, which is why
            // the key can still be read from a row that has already been deleted.
            aear.RowStateFilter = DataViewRowState.Deleted;
            int count = 0;
            // The count is read after the filter change, so it counts only rows in the state just
            // selected.
            count = this.BindingContext[aear].Count;
            // The transaction is attached only when there is work. With zero rows the loop body
            // never runs, and the command is left as it was.
            if ((count > 0))
            {
                this.adui.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; (i <= (count - 1)); i++)
            {
                // A delete needs only the key column. No other parameter is set on adui.
                this.adui.Parameters[bv.axad(36886)].Value = aear[i][bv.axad(36886)];
                try
                {
                    // saveOk acts as a running success flag for the whole save. Once it is false,
                    // later commands are skipped, but the loop still steps through every row.
                    if (this.saveOk)
                    {
                        this.adui.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // A failed command is not rethrown. RollbackTransaction receives the message, and the loop
                    // goes on to the next row.
                    this.RollbackTransaction(ex.Message);
                }
            }
            // In the insert pass, aduj gets no bv.axad(36886) value, which the delete and update
            // passes do send.
            aear.RowStateFilter = DataViewRowState.Added;
            count = this.BindingContext[aear].Count;
            if ((count > 0))
            {
                this.aduj.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; (i <= (count - 1)); i++)
            {
                // The employee id and timestamp come from FrmMain statics, so every row written in
                // one save carries the same values.
                this.aduj.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.aduj.Parameters[bv.axad(4542)].Value = aear[i][bv.axad(4542)];
                this.aduj.Parameters[bv.axad(36322)].Value = aear[i][bv.axad(36322)];
                this.aduj.Parameters[bv.axad(36280)].Value = aear[i][bv.axad(36280)];
                this.aduj.Parameters[bv.axad(18279)].Value = aear[i][bv.axad(18279)];
                this.aduj.Parameters[bv.axad(19073)].Value = aear[i][bv.axad(19073)];
                this.aduj.Parameters[bv.axad(36219)].Value = isActive;
                this.aduj.Parameters[bv.axad(16602)].Value = aear[i][bv.axad(16602)];
                this.aduj.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.saveOk)
                    {
                        this.aduj.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }
            }
            // ModifiedCurrent exposes the current, edited values of changed rows, and those values
            // are what aduk writes.
            aear.RowStateFilter = DataViewRowState.ModifiedCurrent;
            count = this.BindingContext[aear].Count;
            if ((count > 0))
            {
                this.aduk.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; (i <= (count - 1)); i++)
            {
                this.aduk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.aduk.Parameters[bv.axad(4542)].Value = aear[i][bv.axad(4542)];
                this.aduk.Parameters[bv.axad(36322)].Value = aear[i][bv.axad(36322)];
                this.aduk.Parameters[bv.axad(36280)].Value = aear[i][bv.axad(36280)];
                this.aduk.Parameters[bv.axad(18279)].Value = aear[i][bv.axad(18279)];
                this.aduk.Parameters[bv.axad(19073)].Value = aear[i][bv.axad(19073)];
                this.aduk.Parameters[bv.axad(36219)].Value = isActive;
                this.aduk.Parameters[bv.axad(16602)].Value = aear[i][bv.axad(16602)];
                this.aduk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.aduk.Parameters[bv.axad(36886)].Value = aear[i][bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.aduk.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }
            }
            // Unchanged rows are also sent through aduk. The current employee id, isActive value
            // and timestamp are therefore written to every row of aear, even rows the user did not
            // edit.
            aear.RowStateFilter = DataViewRowState.Unchanged;
            count = this.BindingContext[aear].Count;
            if ((count > 0))
            {
                // aduk's transaction is assigned again here. It is the same FrmMain.pTransaction
                // as in the modified pass.
                this.aduk.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; (i <= (count - 1)); i++)
            {
                this.aduk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.aduk.Parameters[bv.axad(4542)].Value = aear[i][bv.axad(4542)];
                this.aduk.Parameters[bv.axad(36322)].Value = aear[i][bv.axad(36322)];
                this.aduk.Parameters[bv.axad(36280)].Value = aear[i][bv.axad(36280)];
                this.aduk.Parameters[bv.axad(18279)].Value = aear[i][bv.axad(18279)];
                this.aduk.Parameters[bv.axad(19073)].Value = aear[i][bv.axad(19073)];
                this.aduk.Parameters[bv.axad(36219)].Value = isActive;
                this.aduk.Parameters[bv.axad(16602)].Value = aear[i][bv.axad(16602)];
                this.aduk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.aduk.Parameters[bv.axad(36886)].Value = aear[i][bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.aduk.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }
            }
            // Restoring CurrentRows is needed because the Unchanged filter would otherwise stay on
            // aear after the save.
            aear.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Fills adub once, from form fields and the three arguments, and runs it. It writes a
        /// single price row for the header, with several flags fixed: two parameters are true, one
        /// is false, one is 0 and one is DBNull.
        /// </summary>
        private void SavePriceHistoryRow(string reference, string documentNo, string orderId)
        {
            // form is only another reference to this.
            FrmPurchaseOrderRG1C form = this;
            // advo holds the current header row. SavePriceRows and SaveStockLines read the order key and other fields
            // from it later, so this method has to run before them.
            DataRowView current = (DataRowView)this.BindingContext[this.adzz].Current;
            form.advo = current;
            this.adub.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            // adww, adwz and adwx are form fields set elsewhere. They are sent exactly as stored,
            // with no rounding, unlike the per-row values in SavePriceRows.
            this.adub.Parameters[bv.axad(18336)].Value = this.adww;
            this.adub.Parameters[bv.axad(17172)].Value = this.adwz;
            this.adub.Parameters[bv.axad(36619)].Value = this.adwx;
            // The same stored value (adww) fills two parameters here. SavePriceRows fills those two
            // separately.
            this.adub.Parameters[bv.axad(63532)].Value = this.adww;
            this.adub.Parameters[bv.axad(4525)].Value = this.aefj.Text;
            this.adub.Parameters[bv.axad(18157)].Value = documentNo;
            this.adub.Parameters[bv.axad(42904)].Value = this.adyf;
            this.adub.Parameters[bv.axad(63704)].Value = true;
            this.adub.Parameters[bv.axad(36219)].Value = true;
            this.adub.Parameters[bv.axad(63697)].Value = false;
            this.adub.Parameters[bv.axad(63693)].Value = orderId;
            this.adub.Parameters[bv.axad(53548)].Value = reference;
            // .Date drops the time part of each date picker's value, so only the calendar day is
            // stored.
            this.adub.Parameters[bv.axad(41169)].Value = this.aefm.Value.Date;
            this.adub.Parameters[bv.axad(32655)].Value = this.aefg.Value.Date;
            this.adub.Parameters[bv.axad(57223)].Value = this.aefe.Value.Date;
            this.adub.Parameters[bv.axad(33350)].Value = 0;
            this.adub.Parameters[bv.axad(57324)].Value = System.DBNull.Value;
            // The bv.axad(63739) parameter is the inverse of aenn.Checked: checked sends false,
            // unchecked sends true.
            if ((this.aenn.Checked))
            {
                this.adub.Parameters[bv.axad(63739)].Value = false;
            }
            else
            {
                this.adub.Parameters[bv.axad(63739)].Value = true;
            }
            // The location is the application-wide FrmMain.pszLocation, not a value from any row.
            this.adub.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            // These two values are read from advo, which was set from the current adzz row a few
            // lines above.
            this.adub.Parameters[bv.axad(33737)].Value = this.advo[bv.axad(33737)];
            this.adub.Parameters[bv.axad(57267)].Value = this.advo[bv.axad(57267)];
            this.adub.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (this.saveOk)
                {
                    this.adub.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                this.RollbackTransaction(ex.Message);
            }
        }
        /// <summary>
        /// Writes one price row through adub for each aeam row. Each of four numbers is read in its
        /// own try block, so a missing or unreadable value keeps its default: 0 for the three costs
        /// and 1 for the factor. For example, cost 12, addOn 0, altCost 0 and factor 4 send 12 to
        /// bv.axad(18336) and 3 to bv.axad(36619).
        /// </summary>
        private void SavePriceRows()
        {
            double addOn = 0;
            double cost = 0;
            double altCost = 0;
            int i = 0;
            double factor = 1;

            // The loop uses aeam's own Count, so it covers every row the DataView currently shows.
            for (i = 0; (i <= (aeam.Count - 1)); i++)
            {
                // The locals are reset for each row, so a failed read never carries a value over
                // from the previous row.
                addOn = 0;
                cost = 0;
                altCost = 0;
                factor = 1;
                try
                {
                    // The (double) cast unboxes, so it succeeds only when the stored value is a
                    // double. DBNull, or a decimal or int, throws InvalidCastException, and the
                    // empty catch leaves the value at 0.
                    cost = (double)aeam[i][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    altCost = (double)aeam[i][bv.axad(93467)];
                }
                catch
                {
                }
                try
                {
                    addOn = (double)aeam[i][bv.axad(17172)];
                }
                catch
                {
                }

                try
                {
                    factor = (double)aeam[i][bv.axad(16723)];
                }
                catch
                {
                }

                this.adub.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

                // Rounding is done in decimal to FrmMain.piDecimal places with the FrmMain.pMRound
                // midpoint mode, and the result is converted back to double. For example, 10.125
                // at 2 places gives 10.13 with AwayFromZero and 10.12 with ToEven.
                this.adub.Parameters[bv.axad(18336)].Value = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(cost + addOn), FrmMain.piDecimal, FrmMain.pMRound));
                // When an alternate cost is present, the factor is ignored: bv.axad(36619) gets
                // cost plus addOn, and bv.axad(63532) gets altCost plus addOn. For example, cost
                // 8, altCost 6 and addOn 1 send 9 and 7.
                if ((altCost > 0))
                {
                    this.adub.Parameters[bv.axad(36619)].Value = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(cost + addOn), FrmMain.piDecimal, FrmMain.pMRound));
                    this.adub.Parameters[bv.axad(63532)].Value = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(altCost + addOn), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    // The factor defaults to 1 when missing or unreadable, so the unit price is
                    // not divided unless a factor is set. A factor of 0 is treated like 1, so the
                    // price is never divided by zero.
                    if ((factor == 1) || (factor == 0))
                    {
                        this.adub.Parameters[bv.axad(36619)].Value = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(cost + addOn), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        // Example: cost 12 plus addOn 0, divided by factor 2.5, gives 4.8. A
                        // factor of 4 gives 3.
                        this.adub.Parameters[bv.axad(36619)].Value = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((cost + addOn) / factor), FrmMain.piDecimal, FrmMain.pMRound));
                    }

                    // When the row's bv.axad(113662) text matches bv.axad(877128), bv.axad(63532)
                    // gets the raw addOn without rounding. Otherwise it gets the rounded sum of
                    // cost and addOn.
                    if ((this.aeam[i][bv.axad(113662)].ToString() == bv.axad(877128)))
                    {
                        this.adub.Parameters[bv.axad(63532)].Value = addOn;
                    }
                    else
                    {
                        this.adub.Parameters[bv.axad(63532)].Value = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(cost + addOn), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }

                // This sends the row's raw column value, not the local addOn. A DBNull is
                // therefore passed through as-is, even though the local fell back to 0.
                this.adub.Parameters[bv.axad(17172)].Value = aeam[i][bv.axad(17172)];
                this.adub.Parameters[bv.axad(4525)].Value = aeam[i][bv.axad(4525)];
                // The bv.axad(18157) parameter is filled from a different column, bv.axad(113606).
                this.adub.Parameters[bv.axad(18157)].Value = aeam[i][bv.axad(113606)];
                this.adub.Parameters[bv.axad(42904)].Value = this.adyf;
                this.adub.Parameters[bv.axad(63704)].Value = true;
                this.adub.Parameters[bv.axad(36219)].Value = true;
                this.adub.Parameters[bv.axad(63697)].Value = false;
                // The order key comes from advo, so SavePriceHistoryRow must have set advo before
                // this runs.
                this.adub.Parameters[bv.axad(63693)].Value = this.advo[bv.axad(40268)];
                this.adub.Parameters[bv.axad(53548)].Value = aeam[i][bv.axad(53548)];
                this.adub.Parameters[bv.axad(41169)].Value = aeam[i][bv.axad(41169)];
                this.adub.Parameters[bv.axad(32655)].Value = this.aefg.Value.Date;
                this.adub.Parameters[bv.axad(57223)].Value = this.aefe.Value.Date;
                this.adub.Parameters[bv.axad(33350)].Value = 0;
                this.adub.Parameters[bv.axad(57324)].Value = DBNull.Value;
                // Unlike the header row, the bv.axad(63739) flag here is taken from each row, not
                // from aenn.
                this.adub.Parameters[bv.axad(63739)].Value = aeam[i][bv.axad(63739)];
                this.adub.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;

                this.adub.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.saveOk)
                    {
                        this.adub.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }

            }
            // Clears any RowFilter left on aeam. Nothing in this method sets one.
            aeam.RowFilter = "";
        }

        /// <summary>
        /// Writes each advn line with a nonzero quantity through adtm. The value sent as
        /// bv.axad(57592) depends on the line's bv.axad(33108) text, a match in adzy, and the
        /// base-unit flag. The reference argument is passed on as bv.axad(49854).
        /// </summary>
        private void SaveStockLines(string reference)
        {
            int count = 0;
            count = this.BindingContext[advn].Count;
            if ((count > 0))
            {
                this.adtm.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; (i <= (count - 1)); i++)
            {
                double quantity = 0;
                try
                {
                    // The direct double cast fails on DBNull or on a non-double value. quantity
                    // then stays 0, and the line is skipped exactly like a zero-quantity line.
                    quantity = (double)this.advn[i][bv.axad(16602)];
                }
                catch
                {
                }
                if ((quantity == 0))
                {
                    continue;
                }
                // Lines whose bv.axad(33108) text matches either of the two fixed texts take their
                // bv.axad(57592) value from one of two columns, chosen by comparing units with
                // adzy.
                if (this.advn[i][bv.axad(33108)].ToString() == bv.axad(64356) || this.advn[i][bv.axad(33108)].ToString() == bv.axad(33145))
                {
                    int index = 0;
                    // DataView.Find searches on adzy's sort key and returns -1 when no row
                    // matches. When no row matches, the bv.axad(16602) column is used.
                    index = this.adzy.Find(this.advn[i][bv.axad(4542)].ToString());
                    if ((index != -1))
                    {
                        // The units are compared after Trim on both sides. Equal units select the
                        // bv.axad(16602) column, and different units select bv.axad(16636).
                        if (this.advn[i][bv.axad(18387)].ToString().Trim() == adzy[index][bv.axad(18387)].ToString().Trim())
                        {
                            this.adtm.Parameters[bv.axad(57592)].Value = this.advn[i][bv.axad(16602)];
                        }
                        else
                        {
                            this.adtm.Parameters[bv.axad(57592)].Value = this.advn[i][bv.axad(16636)];
                        }
                    }
                    else
                    {
                        this.adtm.Parameters[bv.axad(57592)].Value = this.advn[i][bv.axad(16602)];
                    }
                }
                else
                {
                    // For all other lines, the bv.axad(53722) flag decides whether to convert to
                    // base units. DBNull or a non-bool value counts as false.
                    bool useBaseUnit = false;
                    try
                    {
                        useBaseUnit = (bool)this.advn[i][bv.axad(53722)];
                    }
                    catch
                    {
                        useBaseUnit = false;
                    }
                    if ((useBaseUnit))
                    {
                        // The converted value is the local quantity times FrmMain.GetBaseUnit for
                        // the item and trimmed unit. For example, quantity 3 with a result of 12
                        // sends 36.
                        this.adtm.Parameters[bv.axad(57592)].Value = quantity * FrmMain.GetBaseUnit(this.advn[i][bv.axad(4542)].ToString(), this.advn[i][bv.axad(18387)].ToString().Trim());
                    }
                    else
                    {
                        this.adtm.Parameters[bv.axad(57592)].Value = this.advn[i][bv.axad(16602)];
                    }
                }
                this.adtm.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.adtm.Parameters[bv.axad(18336)].Value = this.advn[i][bv.axad(18336)];
                this.adtm.Parameters[bv.axad(33032)].Value = this.advn[i][bv.axad(33032)];
                this.adtm.Parameters[bv.axad(111094)].Value = this.advn[i][bv.axad(63631)];
                this.adtm.Parameters[bv.axad(4525)].Value = this.advn[i][bv.axad(4525)];
                this.adtm.Parameters[bv.axad(16512)].Value = this.advn[i][bv.axad(16512)];
                this.adtm.Parameters[bv.axad(16555)].Value = this.advn[i][bv.axad(16555)];
                this.adtm.Parameters[bv.axad(19815)].Value = this.advn[i][bv.axad(19815)];
                this.adtm.Parameters[bv.axad(4542)].Value = this.advn[i][bv.axad(4542)];
                this.adtm.Parameters[bv.axad(53514)].Value = this.checkBox1.Checked;
                this.adtm.Parameters[bv.axad(18279)].Value = this.advn[i][bv.axad(18279)];
                // aefl's date, without its time part, is sent for every line.
                this.adtm.Parameters[bv.axad(98009)].Value = this.aefl.Value.Date;
                // The order key is read from advo, so SavePriceHistoryRow must already have run.
                this.adtm.Parameters[bv.axad(40268)].Value = this.advo[bv.axad(40268)];
                this.adtm.Parameters[bv.axad(36219)].Value = true;
                this.adtm.Parameters[bv.axad(16602)].Value = this.advn[i][bv.axad(16602)];
                this.adtm.Parameters[bv.axad(16636)].Value = this.advn[i][bv.axad(16636)];
                // When iFormPDSType is 1, a fixed value is sent instead of adxo.
                if ((this.iFormPDSType == 1))
                {
                    this.adtm.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                }
                else
                {
                    this.adtm.Parameters[bv.axad(93552)].Value = this.adxo;
                }
                this.adtm.Parameters[bv.axad(17250)].Value = this.advn[i][bv.axad(17250)];
                this.adtm.Parameters[bv.axad(17172)].Value = this.advn[i][bv.axad(17172)];
                this.adtm.Parameters[bv.axad(49854)].Value = reference;
                this.adtm.Parameters[bv.axad(18387)].Value = this.advn[i][bv.axad(18387)];
                this.adtm.Parameters[bv.axad(53722)].Value = this.advn[i][bv.axad(53722)];
                this.adtm.Parameters[bv.axad(18361)].Value = this.advn[i][bv.axad(18361)];
                this.adtm.Parameters[bv.axad(18393)].Value = this.advn[i][bv.axad(18393)];
                this.adtm.Parameters[bv.axad(33108)].Value = this.advn[i][bv.axad(33108)];
                this.adtm.Parameters[bv.axad(17979)].Value = this.advn[i][bv.axad(17979)];
                // bv.axad(50447) is always sent as 0 for every line.
                this.adtm.Parameters[bv.axad(50447)].Value = 0;
                // Two header-level values come from advo rather than from the line, so every line
                // in one save gets the same values.
                this.adtm.Parameters[bv.axad(99872)].Value = this.advo[bv.axad(99872)];
                this.adtm.Parameters[bv.axad(93545)].Value = this.advn[i][bv.axad(93545)];
                this.adtm.Parameters[bv.axad(93467)].Value = this.advn[i][bv.axad(93467)];
                this.adtm.Parameters[bv.axad(93462)].Value = this.advn[i][bv.axad(93462)];
                this.adtm.Parameters[bv.axad(93452)].Value = this.advn[i][bv.axad(93452)];
                this.adtm.Parameters[bv.axad(60844)].Value = this.advn[i][bv.axad(60844)];
                this.adtm.Parameters[bv.axad(53507)].Value = this.advn[i][bv.axad(53507)];
                this.adtm.Parameters[bv.axad(17936)].Value = this.advn[i][bv.axad(17936)];
                this.adtm.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.saveOk)
                    {
                        this.adtm.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }
            }
        }
        /// <summary>
        /// Under a fixed RowFilter, runs advc for each visible advn line whose bv.axad(53712) text
        /// is not empty. The line's quantity is sent in five parameters, and the parsed
        /// bv.axad(53712) number is sent as the key.
        /// </summary>
        private void UpdateSourceLines()
        {
            // The transaction is assigned even when no line passes the filter. In that case advc
            // is simply never executed.
            this.advc.Transaction = FrmMain.pTransaction;
            this.advn.RowFilter = bv.axad(63734);
            for (int i = 0; (i <= (this.advn.Count - 1)); i++)
            {
                // ToString on DBNull gives an empty string, so lines with no bv.axad(53712) value
                // are skipped as well.
                bool isEmpty = string.IsNullOrEmpty(this.advn[i][bv.axad(53712)].ToString());
                if ((isEmpty))
                {
                    continue;
                }
                
                // The single bv.axad(16602) column value fills all five quantity parameters.
                this.advc.Parameters[bv.axad(16602)].Value = this.advn[i][bv.axad(16602)];
                this.advc.Parameters[bv.axad(16636)].Value = this.advn[i][bv.axad(16602)];
                this.advc.Parameters[bv.axad(47864)].Value = this.advn[i][bv.axad(16602)];
                this.advc.Parameters[bv.axad(47862)].Value = this.advn[i][bv.axad(16602)];
                this.advc.Parameters[bv.axad(47852)].Value = this.advn[i][bv.axad(16602)];
                // int.Parse runs outside the try block. Text that is not an integer throws
                // FormatException out of this method, instead of going to RollbackTransaction, and
                // the RowFilter is then not cleared.
                this.advc.Parameters[bv.axad(36886)].Value = int.Parse(this.advn[i][bv.axad(53712)].ToString());
                try
                {
                    if (this.saveOk)
                    {
                        this.advc.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }
            }
            // The filter is cleared so the bound detail grid shows every line again.
            advn.RowFilter = "";
        }
        

        /// <summary>
        /// Removes the current aeam row. isChanged and adwe are cleared during the removal so that
        /// change handlers raised by RemoveAt and the focus moves do not act, then they are set
        /// again.
        /// </summary>
        private void RemoveDetailRow()
        {
            // form is only another reference to this.
            FrmPurchaseOrderRG1C form = this;
            form.isChanged = false;
            this.adwe = false;
            // Focus moves to aeax and then back to aebn's focused row, so the binding position
            // read next matches the row the user has selected.
            this.aeax.Focus();
            this.aebn.SelectRow(this.aebn.FocusedRowHandle);
            int position = this.BindingContext[this.aeam].Position;
            // RemoveAt on a DataView-bound manager deletes the row. An existing row is kept as
            // Deleted for the next save, and a newly added row is dropped.
            this.BindingContext[this.aeam].RemoveAt(position);
            this.aebn.Focus();

            // When rows remain, the first is selected and calMisc runs; with none left, the text box
            // is cleared.
            if ((this.BindingContext[this.aeam].Count > 0))
            {
                this.aebn.SelectRow(0);
                this.calMisc();
            }
            else
            {
                this.aeks.Text = "";
            }
            // CmdNew_AddProcedure runs only when the form is neither adding nor editing.
            if (((this.isAdding)
                        || (this.isEditing)))
            {
            }
            else
            {
                this.CmdNew_AddProcedure();
            }
            // Both flags are set to true afterwards, whatever their values were before the call.
            this.isChanged = true;
            this.adwe = true;
        }
        /// <summary>
        /// Has two paths. When aene is not focused and advn has lines, only the current detail line
        /// is removed from memory, and the method returns. Otherwise the current adzz record is
        /// deleted in the database through aduu, advg and adut in a new transaction, then the form
        /// is reloaded or cleared.
        /// </summary>
        private void DeleteRecord()
        {
            bool headerFocused = aene.Focused;
            if (!headerFocused)
            {
                int detailCount = advn.Count;
                if (detailCount > 0)
                {
                    FrmPurchaseOrderRG1C form = this;
                    form.isChanged = false;
                    this.adwe = false;
                    gvDetail.Focus();
                    this.gvDetail.SelectRow(this.gvDetail.FocusedRowHandle);
                    int detailPosition = this.BindingContext[this.advn].Position;
                    // When the line's bv.axad(33108) text matches bv.axad(18222), every aeag row
                    // is deleted first. The loop runs backwards because deleting a row can remove
                    // it from the view and shift the indexes after it.
                    if (this.advn[detailPosition][bv.axad(33108)].ToString() == bv.axad(18222))
                    {
                        for (int j = aeag.Count - 1; (j >= 0); j--)
                        {
                            aeag[j].Delete();
                        }
                    }
                    // This only changes the in-memory view. The database is not touched on this
                    // path.
                    this.BindingContext[advn].RemoveAt(detailPosition);
                    this.gvDetail.Focus();

                    if ((this.BindingContext[advn].Count > 0))
                    {
                        this.gvDetail.SelectRow(0);
                        this.gvDetail.CloseEditor();
                    }
                    if (((this.isAdding)
                                || (this.isEditing)))
                    {
                    }
                    else
                    {
                        this.CmdNew_AddProcedure();
                    }
                    this.isChanged = true;
                    this.adwe = true;
                    this.calTax2();
                    return;
                }
            }
            // Position -1 means there is no record to delete. Only adwg is set.
            int position = this.BindingContext[adzz].Position;
            if ((position == -1))
            {
                this.adwg = true;
                return;
            }
            adwg = false;
            // gridDetail is detached during the delete and reattached at the end, whether or not
            // the delete succeeded.
            gridDetail.DataSource = null;
            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
            {
                FrmMain.ConnectionStd.Open();
            }

            // The new ReadCommitted transaction is stored in FrmMain.pTransaction, so the three
            // commands, the commit and RollbackTransaction all work on the same transaction.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            this.aduu.Transaction = FrmMain.pTransaction;
            this.adut.Transaction = FrmMain.pTransaction;
            advg.Transaction = FrmMain.pTransaction;
            // aduu and advg are keyed by the record's bv.axad(40268) value, and adut by its
            // bv.axad(36886) value.
            this.aduu.Parameters[bv.axad(42916)].Value = this.adzz[position].Row[bv.axad(40268)];
            advg.Parameters[bv.axad(40268)].Value = this.adzz[position].Row[bv.axad(40268)];

            this.adut.Parameters[bv.axad(36886)].Value = this.adzz[position].Row[bv.axad(36886)];
            // saveOk is set true before the first command so that a failure sets it false through
            // RollbackTransaction and blocks the later commands and the commit.
            this.saveOk = true;
            try
            {
                // This first command runs without an saveOk check, because saveOk was just set true.
                this.aduu.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.RollbackTransaction(ex.Message);
            }
            try
            {
                if (this.saveOk)
                {
                    advg.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                this.RollbackTransaction(ex.Message);
            }
            try
            {
                if (this.saveOk)
                {
                    this.adut.ExecuteNonQuery();
                    // The record leaves adzz only after adut succeeds. If any command fails,
                    // saveOk is false and the row stays in the binding.
                    this.BindingContext[adzz].RemoveAt(position);
                }
            }
            catch (Exception ex)
            {
                this.RollbackTransaction(ex.Message);
            }
            // The commit happens only if all three commands succeeded.
            if (this.saveOk)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }
            }
            // The connection is closed on both outcomes, after either the commit or the rollback.
            FrmMain.ConnectionStd.Close();

            if (this.saveOk)
            {
                // With no records left, the detail table is cleared and a new blank detail is
                // started. Otherwise the document named in aene is reloaded, along with its vendor
                // info.
                if ((this.adzz.Count == 0))
                {
                    try
                    {
                        this.advn.Table.Clear();
                    }
                    catch
                    {
                    }
                    this.NewDetail();
                    adxt = "";
                }
                else
                {
                    this.LoadDocument(this.aene.Text);
                    this.GetVendorInfo();
                }
                // The mode flags are reset only after a successful delete. A failed delete leaves
                // them as they were.
                isAdding = false;
                isEditing = false;
                isChanged = false;
                adwe = true;
                adwi = false;
                adwj = false;
                adwk = false;
                adwg = true;
                aene.Select();
                this.RefreshToolbar(this.ilToolBar);
            }
            gridDetail.DataSource = advn;
            // adwg ends true on every path that reaches this point.
            this.adwg = true;
        }

        /// <summary>
        /// Removes the current aeag row, with the same guard-flag pattern as RemoveDetailRow.
        /// </summary>
        private void RemoveSerialRow()
        {
            this.isChanged = false;
            this.adwe = false;
            this.gvSerial.Focus();
            this.gvSerial.SelectRow(this.gvSerial.FocusedRowHandle);
            int position = this.BindingContext[this.aeag].Position;
            this.BindingContext[this.aeag].RemoveAt(position);
            this.gvSerial.Focus();

            // After removal, the first remaining serial row is selected. Nothing is selected when
            // none are left.
            if ((this.aeag.Count > 0))
            {
                this.gvSerial.SelectRow(0);
            }
            if (((this.isAdding)
                        || (this.isEditing)))
            {
            }
            else
            {
                this.CmdNew_AddProcedure();
            }
            // The guard flags are set to true after the removal, as in the other Remove helpers.
            this.isChanged = true;
            this.adwe = true;
        }
        /// <summary>
        /// Removes the current aear row. The row becomes Deleted and is sent to the database by
        /// SavePurchaseExtras on save.
        /// </summary>
        private void RemoveExtraRow()
        {
            this.isChanged = false;
            this.adwe = false;
            this.gvExtra.Focus();
            this.gvExtra.SelectRow(this.gvExtra.FocusedRowHandle);
            int position = this.BindingContext[this.aear].Position;
            this.BindingContext[this.aear].RemoveAt(position);
            this.gvExtra.Focus();

            // Selecting row 0 keeps a row focused in gvExtra when rows remain.
            if ((this.aear.Count > 0))
            {
                this.gvExtra.SelectRow(0);
            }
            if (((this.isAdding)
                        || (this.isEditing)))
            {
            }
            else
            {
                this.CmdNew_AddProcedure();
            }
            // The guard flags are set to true only after all focus and selection changes are done.
            this.isChanged = true;
            this.adwe = true;
        }

        /// <summary>
        /// Discards the pending edit on the current adzz row, clears serial and CS data, then
        /// either resets to a blank document or reloads the one named in aene, and finally resets
        /// every mode flag.
        /// </summary>
        private void CancelEdit()
        {
            this.isChanged = false;
            this.aene.Select();
            this.gridDetail.DataSource = null;
            if ((this.adzz.Count > 0))
            {
                this.BindingContext[adzz].CancelCurrentEdit();
                int position = this.BindingContext[this.adzz].Position;
                if ((position != -1))
                {
                    string documentNo = "";
                    // The document number to show after the cancel is taken from the row before
                    // the current one, or from row 0 when the current row is first. For example,
                    // position 3 takes row 2's bv.axad(18157), and position 0 takes row 0's.
                    if ((position - 1 != -1))
                    {
                        documentNo = this.adzz[position - 1][bv.axad(18157)].ToString();
                    }
                    else if ((position == 0))
                    {
                        documentNo = this.adzz[0][bv.axad(18157)].ToString();
                    }
                    try
                    {
                        // RejectChanges restores original values on a modified row and removes a
                        // row that was only added. Any exception is swallowed.
                        this.adzz[this.BindingContext[adzz].Position].Row.RejectChanges();
                    }
                    catch
                    {
                    }
                    // Only a cancelled add moves aefc to the document number picked above, because
                    // the added row is gone after RejectChanges.
                    if ((this.isAdding))
                    {
                        this.isAdding = false;
                        this.aefc.EditValue = documentNo;
                    }
                }
            }
            // The two aead tables are cleared only when they hold rows. InventorySerial is checked
            // through aeag's count.
            if ((this.aeag.Count > 0))
            {
                this.aead.InventorySerial.Clear();
            }
            if ((this.aead.InventoryCS.Rows.Count > 0))
            {
                this.aead.InventoryCS.Clear();
            }
            // Same empty-or-reload split as in DeleteRecord. Here, detail editing is also turned
            // off before a blank detail is created.
            if ((this.adzz.Count == 0))
            {
                try
                {
                    this.advn.Table.Clear();
                }
                catch
                {
                }
                this.SetDetailEnabled(false);
                this.NewDetail();
                adxt = "";
            }
            else
            {
                this.LoadDocument(this.aene.Text);
            }
            this.aene.Select();
            this.gridDetail.DataSource = this.advn;
            this.isAdding = false;
            this.isEditing = false;
            this.isChanged = false;
            this.adwe = true;
            this.adwi = false;
            this.adwj = false;
            this.adwk = false;
            this.adwg = true;
            this.RefreshToolbar(this.ilToolBar);
        }
        /// <summary>
        /// Reverts only the current adzz row's pending edit and clears isChanged and adwi. Unlike
        /// CancelEdit, it leaves isAdding and isEditing alone and reloads nothing.
        /// </summary>
        private void CancelHeaderEdit()
        {
            this.isChanged = false;
            this.adwi = false;
            aene.Select();
            gridDetail.DataSource = null;
            if ((this.adzz.Count > 0))
            {
                this.BindingContext[adzz].CancelCurrentEdit();
                try
                {
                    if ((this.BindingContext[adzz].Position != -1))
                    {
                        this.adzz[this.BindingContext[adzz].Position].Row.RejectChanges();
                    }
                }
                catch
                {
                }
            }
            aene.Select();
            gridDetail.DataSource = advn;
        }
        /// <summary>
        /// Runs only when isChanged is set and advn has lines. In add or edit mode it asks the user
        /// first: DialogResult.No cancels the edit, and any other result saves through
        /// CmdSave_AddProcedure. Outside those modes it cancels without asking.
        /// </summary>
        private void AskSaveChanges()
        {
            bool canEdit = false;
            canEdit = this.isChanged;
            if ((canEdit))
            {
                int count = 0;
                count = this.BindingContext[this.advn].Count;
                if ((count != 0))
                {
                    bool isNew = false;
                    isNew = this.isAdding;
                    if ((isNew || this.isEditing))
                    {
                        this.adyk = this.advw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if ((this.adyk == DialogResult.No))
                        {
                            // adwe is cleared before CancelEdit. CancelEdit sets it to true again,
                            // and the end of this method clears it once more.
                            this.adwe = false;
                            this.CancelEdit();
                        }
                        else
                        {
                            this.CmdSave_AddProcedure();
                        }
                    }
                    else
                    {
                        this.CancelEdit();
                    }
                }
            }
            // These two flags are set on every path, including when nothing was pending.
            this.adwe = false;
            this.adwg = true;
        }
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText refreshText)
        {
            // Passes this form and the requested toolbar state to advw.RefreshColor, together with
            // a fixed text argument.
            this.advw.RefreshColor(this, refreshText, bv.axad(96524));
        }

        private void FlashParentForm()
        {
            // The parent form's BackColor is set to AliceBlue and then restored to its original
            // color within the same call, with no delay in between.
            Color original = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            Color saved = original;
            this.ParentForm.BackColor = saved;
        }
    }
}
