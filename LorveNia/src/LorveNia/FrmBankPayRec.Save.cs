/*
 * Writes a form's grid edits to the database through commands that all join FrmMain.pTransaction.
 * It also checks stored invoice amounts, copies lookup fields into the current header row and
 * recomputes allocation cells as the user leaves editors. The save methods walk asrh and asrf
 * through DataView row-state and row filters and copy each row's columns into command parameters.
 * They run each command only while bSaveOk is true, so the rollback in SaveTransaction1 halts
 * every later write in the same save. The editor handlers share the asto flag: Enter and value
 * changes set it, and the Leave and Validated handlers clear it once they have recomputed a row,
 * then call atke and atkf.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {

        /// <summary>
        /// Writes asrh changes in three passes: deleted rows via asqn, added rows via asqm,
        /// modified rows via asqk. Each command runs only while bSaveOk is true. A failing command
        /// shows its message through ShowErrorMessage and the loop continues.
        /// </summary>
        private void SaveTransaction()
        {
            // Clears astf before any write; SaveTransaction1 clears it the same way.
            astf = false;

            // The row filter is emptied so the Deleted state filter sees every deleted row, not
            // only those matching the filter that is restored at the end of this method.
            asrh.RowFilter = "";
            asrh.RowStateFilter = DataViewRowState.Deleted;
            // BindingContext counts the rows visible under the current filters. For deleted rows,
            // asrh[i] exposes the Original row version, so the key read below is the value the row
            // had before deletion.
            int lc = this.BindingContext[asrh].Count;
            if (lc > 0) {
                // The command is enlisted only when there is at least one row to send, so a
                // Rollback of FrmMain.pTransaction also undoes these deletes.
                asqn.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < lc; i++) {
                asqn.Parameters[bv.axad(36886)].Value = asrh[i][bv.axad(36886)];
                try {
                    if (bSaveOk) {
                        asqn.ExecuteNonQuery();
                    }
                } catch (Exception ex) { ShowErrorMessage(ex.Message); }
            }

            // Added rows are read in their current version; the counter is reused for each pass.
            asrh.RowStateFilter = DataViewRowState.Added;
            lc = this.BindingContext[asrh].Count;

            if (lc > 0) {
                asqm.Transaction = FrmMain.pTransaction;
            }

            double cr_amt = 0;
            double db_amt = 0;
            for (int i = 0; i < lc; i++) {
                try {
                    // The cast throws for DBNull or any non-double value, and the catch turns that
                    // into 0. An empty cell therefore counts as zero.
                    cr_amt = (double)asrh[i][bv.axad(57328)];
                } catch { cr_amt = 0; }


                try {
                    db_amt = (double)asrh[i][bv.axad(51048)];
                } catch { db_amt = 0; }

                // db_amt becomes the 51048 value minus cr_amt, for example 500 and 200 give 300.
                // This difference is only sent when asxw is checked.
                db_amt = db_amt - cr_amt;

                // Added rows whose 57328 value is zero or unreadable are not inserted at all; the
                // modified-row pass below has no such check.
                if (cr_amt != 0) {
                    // Parameter 36834 takes the current employee id from FrmMain rather than a
                    // value from the row.
                    asqm.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

                    // When asxw is checked the computed difference is sent. Otherwise the row's
                    // raw 51048 value is sent, which may be DBNull.
                    if (asxw.Checked) {
                        asqm.Parameters[bv.axad(51048)].Value = db_amt;
                    } else {
                        asqm.Parameters[bv.axad(51048)].Value = asrh[i].Row[bv.axad(51048)];
                    }
                    asqm.Parameters[bv.axad(18336)].Value = asrh[i].Row[bv.axad(18336)];
                    asqm.Parameters[bv.axad(4525)].Value = asrh[i].Row[bv.axad(4525)];
                    asqm.Parameters[bv.axad(57328)].Value = asrh[i].Row[bv.axad(57328)];

                    asqm.Parameters[bv.axad(49854)].Value = asrh[i].Row[bv.axad(49854)];
                    asqm.Parameters[bv.axad(53507)].Value = asrh[i].Row[bv.axad(53507)];
                    asqm.Parameters[bv.axad(349364)].Value = asrh[i].Row[bv.axad(349364)];
                    asqm.Parameters[bv.axad(41169)].Value = asrh[i].Row[bv.axad(41169)];
                    asqm.Parameters[bv.axad(64448)].Value = asrh[i].Row[bv.axad(64448)];
                    asqm.Parameters[bv.axad(63532)].Value = asrh[i].Row[bv.axad(63532)];

                    // Parameter 42904 takes atgt.Text, the same value for every row in this save.
                    asqm.Parameters[bv.axad(42904)].Value = atgt.Text;
                    asqm.Parameters[bv.axad(49694)].Value = asrh[i].Row[bv.axad(49694)];

                    asqm.Parameters[bv.axad(16723)].Value = asrh[i].Row[bv.axad(16723)];
                    asqm.Parameters[bv.axad(349370)].Value = asrh[i].Row[bv.axad(349370)];
                    asqm.Parameters[bv.axad(63739)].Value = asrh[i].Row[bv.axad(63739)];
                    asqm.Parameters[bv.axad(99872)].Value = asrh[i].Row[bv.axad(99872)];
                    // Every command in a save is stamped with the same FrmMain.pdTimeStamp.
                    asqm.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;


                    try {
                        if (bSaveOk) {
                            asqm.ExecuteNonQuery();
                        }
                    } catch (Exception ex) { ShowErrorMessage(ex.Message); }
                }
            }

            // ModifiedCurrent shows changed rows with their current values. Every such row is
            // updated, whatever its amounts.
            asrh.RowStateFilter = DataViewRowState.ModifiedCurrent;
            lc = this.BindingContext[asrh].Count;
            if (lc > 0) {
                asqk.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < lc; i++) {
                try {
                    cr_amt = (double)asrh[i][bv.axad(57328)];
                } catch { cr_amt = 0; }


                try {
                    db_amt = (double)asrh[i][bv.axad(51048)];
                } catch { db_amt = 0; }

                db_amt = db_amt - cr_amt;

                // The parameter set mirrors the insert pass, plus the row key and a second copy of
                // atgt.Text at the end.
                asqk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

                if (asxw.Checked) {
                    asqk.Parameters[bv.axad(51048)].Value = db_amt;
                } else {
                    asqk.Parameters[bv.axad(51048)].Value = asrh[i].Row[bv.axad(51048)];
                }
                asqk.Parameters[bv.axad(18336)].Value = asrh[i].Row[bv.axad(18336)];
                asqk.Parameters[bv.axad(4525)].Value = asrh[i].Row[bv.axad(4525)];
                asqk.Parameters[bv.axad(57328)].Value = asrh[i].Row[bv.axad(57328)];
                asqk.Parameters[bv.axad(42904)].Value = atgt.Text;
                asqk.Parameters[bv.axad(16723)].Value = asrh[i].Row[bv.axad(16723)];
                asqk.Parameters[bv.axad(349370)].Value = asrh[i].Row[bv.axad(349370)];
                asqk.Parameters[bv.axad(49694)].Value = asrh[i].Row[bv.axad(49694)];

                asqk.Parameters[bv.axad(49854)].Value = asrh[i].Row[bv.axad(49854)];
                asqk.Parameters[bv.axad(53507)].Value = asrh[i].Row[bv.axad(53507)];
                asqk.Parameters[bv.axad(349364)].Value = asrh[i].Row[bv.axad(349364)];
                asqk.Parameters[bv.axad(41169)].Value = asrh[i].Row[bv.axad(41169)];
                asqk.Parameters[bv.axad(64448)].Value = asrh[i].Row[bv.axad(64448)];
                asqk.Parameters[bv.axad(63532)].Value = asrh[i].Row[bv.axad(63532)];
                asqk.Parameters[bv.axad(63739)].Value = asrh[i].Row[bv.axad(63739)];
                asqk.Parameters[bv.axad(99872)].Value = asrh[i].Row[bv.axad(99872)];
                asqk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // The key comes from the row's 36886 column and selects which stored row the
                // update touches.
                asqk.Parameters[bv.axad(36886)].Value = asrh[i][bv.axad(36886)];

                asqk.Parameters[bv.axad(350191)].Value = atgt.Text;


                try {
                    if (bSaveOk) {
                        asqk.ExecuteNonQuery();
                    }
                } catch (Exception ex) { ShowErrorMessage(ex.Message); }
            }

            // Restores the normal view: a row filter built from asrt between two fixed pieces, and
            // CurrentRows so deleted rows drop out again.
            asrh.RowFilter = bv.axad(1274341) + asrt + bv.axad(5791);
            asrh.RowStateFilter = DataViewRowState.CurrentRows;
        }


        /// <summary>
        /// Updates invoice rows from asrf, asyi and asrh inside FrmMain.pTransaction. A zero-row
        /// update in the second pass rolls back the transaction and clears bSaveOk, which stops all
        /// later commands.
        /// </summary>
        private void SaveTransaction1()
        {
            // Clears astf, as SaveTransaction does.
            astf = false;

            int lc;
            double amt;
            double cr_amt;

            // The first pass works only on the asrf rows passing the filter from bv.axad(602541).
            asrf.RowFilter = bv.axad(602541);
            lc = this.BindingContext[asrf].Count;
            if (lc > 0) {
                asqb.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < lc; i++) {
                try {
                    // Unreadable or DBNull values become 0, as in SaveTransaction.
                    cr_amt = (double)asrf[i][bv.axad(57328)];
                } catch { cr_amt = 0; }
                try {
                    amt = (double)asrf[i][bv.axad(18336)];
                } catch { amt = 0; }

                // A row is sent only if at least one of the two amounts is nonzero. The sent
                // amount is their sum, for example 150 and 50 give 200.
                if (amt != 0 || cr_amt != 0) {
                    asqb.Parameters[bv.axad(18336)].Value = amt + cr_amt;
                    // Only the date part of aswi is sent, so the time of day is dropped.
                    asqb.Parameters[bv.axad(57324)].Value = aswi.Value.Date;
                    // The row's 349364 column feeds the command's 36886 key parameter.
                    asqb.Parameters[bv.axad(36886)].Value = asrf[i][bv.axad(349364)];
                    asqb.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    try {
                        if (bSaveOk) {
                            asqb.ExecuteNonQuery();
                        }
                    } catch (Exception ex) { ShowErrorMessage(ex.Message); }
                }
            }

            // The second pass switches asrf to the filter from bv.axad(602204) and enlists both
            // commands it may use.
            asrf.RowFilter = bv.axad(602204);
            lc = this.BindingContext[asrf].Count;
            if (lc > 0) {
                aspz.Transaction = FrmMain.pTransaction;
                asqa.Transaction = FrmMain.pTransaction;
            }
            // up holds the row count returned by the most recent aspz or asqa run and decides the
            // rollback below.
            int up = 0;

            for (int i = 0; i < lc; i++) {
                try {
                    cr_amt = (double)asrf[i][bv.axad(57328)];
                } catch { cr_amt = 0; }
                try {
                    amt = (double)asrf[i][bv.axad(18336)];
                } catch { amt = 0; }

                if (amt != 0 || cr_amt != 0) {
                    // The 63739 column must hold a bool; a DBNull there raises an
                    // InvalidCastException outside any try. True sends the row through aspz, false
                    // through asqa.
                    if ((bool)asrf[i][bv.axad(63739)]) {
                        aspz.Parameters[bv.axad(18336)].Value = amt + cr_amt;
                        aspz.Parameters[bv.axad(57324)].Value = aswi.Value.Date;
                        aspz.Parameters[bv.axad(36886)].Value = asrf[i][bv.axad(349364)];
                        aspz.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                        try {
                            if (bSaveOk) {
                                up = aspz.ExecuteNonQuery();
                            }
                        } catch (Exception ex) { ShowErrorMessage(ex.Message); }

                        // A zero row count from aspz means nothing was updated for this invoice.
                        // The whole transaction is rolled back and bSaveOk is cleared, so every later
                        // ExecuteNonQuery in this save is skipped.
                        if (bSaveOk && up == 0) {
                            bSaveOk = false;
                            FrmMain.pTransaction.Rollback();
                            // The warning names the row by its 49854 value, placed after a
                            // translated text and a separator.
                            MessageBox.Show(FrmMain.GetWord(bv.axad(1273951)) + bv.axad(64276) + asrf[i][bv.axad(49854)].ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    } else {
                        // The asqa path sends the same summed amount and date. It also sets 57223
                        // to that date and 63739 to true.
                        asqa.Parameters[bv.axad(18336)].Value = amt + cr_amt;
                        asqa.Parameters[bv.axad(57324)].Value = aswi.Value.Date;
                        asqa.Parameters[bv.axad(57223)].Value = aswi.Value.Date;
                        asqa.Parameters[bv.axad(63739)].Value = true;
                        asqa.Parameters[bv.axad(36886)].Value = asrf[i][bv.axad(349364)];
                        asqa.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                        try {
                            if (bSaveOk) {
                                up = asqa.ExecuteNonQuery();
                            }
                        } catch (Exception ex) { ShowErrorMessage(ex.Message); }

                        if (bSaveOk && up == 0) {
                            bSaveOk = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord(bv.axad(1273951)) + bv.axad(64276) + asrf[i][bv.axad(49854)].ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }



            // Clearing the filter leaves asrf showing all its rows after the save.
            asrf.RowFilter = "";

            // asyi rows are sent through aspz again, but here only the 57328 amount is used, not
            // added to 18336.
            lc = this.BindingContext[asyi].Count;
            if (lc > 0) {
                aspz.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < lc; i++) {
                try {
                    amt = (double)asyi[i][bv.axad(57328)];
                } catch { amt = 0; }

                if (amt != 0) {
                    aspz.Parameters[bv.axad(18336)].Value = amt;
                    aspz.Parameters[bv.axad(36886)].Value = asyi[i][bv.axad(349364)];
                    aspz.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                    try {
                        if (bSaveOk) {
                            // The row count is not checked here, so a zero-row update in this pass
                            // does not roll back.
                            aspz.ExecuteNonQuery();
                        }
                    } catch (Exception ex) { ShowErrorMessage(ex.Message); }

                }
            }



            // asrh is read under whatever row and state filters it currently has.
            lc = this.BindingContext[asrh].Count;
            if (lc > 0) {
                asql.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < lc; i++) {
                try {
                    amt = (double)asrh[i][bv.axad(57328)];
                } catch { amt = 0; }

                // Rows with a zero or unreadable 57328 value are skipped.
                if (amt == 0) { continue; }

                // The command's 51048 parameter receives the row's 16512 column, keyed by the
                // row's 349364 column.
                asql.Parameters[bv.axad(51048)].Value = asrh[i][bv.axad(16512)];
                asql.Parameters[bv.axad(36886)].Value = asrh[i][bv.axad(349364)];
                asql.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try {
                    if (bSaveOk) {
                        asql.ExecuteNonQuery();
                    }
                } catch (Exception ex) { ShowErrorMessage(ex.Message); }

            }
        }


        /// <summary>
        /// Returns false at the first asrh row whose nonzero 51048 amount differs from the value
        /// asqy returns for that row's key, after showing a warning.
        /// </summary>
        private bool validateInvoiceAmount()
        {

            Boolean validate = true;

            // The connection is opened only if closed, but the end of this method always closes
            // it, even if it was open on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }

            double amt, amt1;

            // asrh.Count is read directly from the DataView, so the current filters decide which
            // rows are checked.
            for (int i = 0; i < asrh.Count; i++) {
                try {
                    amt = (double)asrh[i][bv.axad(51048)];
                } catch {
                    amt = 0;
                }

                if (amt != 0) {
                    asqy.Parameters[bv.axad(36886)].Value = asrh[i][bv.axad(349364)];
                    try {

                        // A null scalar makes ToString throw, and a DBNull gives an empty string
                        // that double.Parse rejects. Both land in the catch as 0.
                        amt1 = double.Parse(asqy.ExecuteScalar().ToString());
                    } catch {
                        amt1 = 0;
                    }
                    // Both sides are rounded to four decimals, so 100.00004 and 100.0 match while
                    // 100.0001 and 100.0 do not.
                    if (Math.Round(amt, 4) != Math.Round(amt1, 4)) {
                        validate = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(832338)) + bv.axad(59187) + asrh[i][bv.axad(49854)].ToString() + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        // Stops at the first mismatch, so the user sees a single warning.
                        break;
                    }
                }
            }

            FrmMain.ConnectionStd.Close();
            return validate;
        }


        /// <summary>
        /// Copies fields from the current asxc row into the current asrg row and builds a joined
        /// text for the 349970 column.
        /// </summary>
        private void SetFields()
        {
            string tmpStr = "";

            // asrj is the row under asrg's binding position; the caller must have a current row
            // there.
            asrj = (DataRowView)this.BindingContext[asrg].Current;

            if (asxc.Count > 0) {
                DataRowView tmpRow = (DataRowView)this.BindingContext[asxc].Current;
                // Some columns keep their name while others are copied across names, for example
                // asxc's 18436 into asrg's 36464.
                asrj[bv.axad(18157)] = tmpRow[bv.axad(18157)];
                asrj[bv.axad(36464)] = tmpRow[bv.axad(18436)];
                asrj[bv.axad(350062)] = tmpRow[bv.axad(64318)];
                asrj[bv.axad(350052)] = tmpRow[bv.axad(64308)];
                asrj[bv.axad(344754)] = tmpRow[bv.axad(339041)];
                asrj[bv.axad(344744)] = tmpRow[bv.axad(338974)];
                asrj[bv.axad(338965)] = tmpRow[bv.axad(338965)];

                // Up to three trimmed parts are joined with bv.axad(64276), skipping empty ones.
                // With an empty first part and "B" second, tmpStr becomes the separator followed
                // by "B".
                if (!String.IsNullOrEmpty(tmpRow[bv.axad(64290)].ToString().Trim())) {
                    tmpStr = tmpRow[bv.axad(64290)].ToString().Trim();
                }
                if (!String.IsNullOrEmpty(tmpRow[bv.axad(64292)].ToString().Trim())) {
                    tmpStr = tmpStr + bv.axad(64276) + tmpRow[bv.axad(64292)].ToString().Trim();
                }
                if (!String.IsNullOrEmpty(tmpRow[bv.axad(64464)].ToString().Trim())) {
                    tmpStr = tmpStr + bv.axad(64276) + tmpRow[bv.axad(64464)].ToString().Trim();
                }

                // The bool in 339020 picks one of two fixed strings for 336603; a DBNull here
                // throws.
                if ((bool)tmpRow[bv.axad(339020)]) {
                    asrj[bv.axad(336603)] = bv.axad(4624);
                } else {
                    asrj[bv.axad(336603)] = bv.axad(18218);
                }
            }

            // When asxc has no rows, 349970 is set to an empty string and nothing else changes.
            asrj[bv.axad(349970)] = tmpStr;
            // EndEdit commits the edits made through asrj to the underlying row.
            asrj.EndEdit();
        }

        private void UpdatePaymentTotal()
        {
            // Runs inside the shared transaction and only while bSaveOk is true. It sends asua, keyed
            // by 18157 of the current asrg row.
            aspl.Transaction = FrmMain.pTransaction;
            aspl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            aspl.Parameters[bv.axad(51048)].Value = asua;
            aspl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // The key is the 18157 value of the asrg row at the current binding position.
            aspl.Parameters[bv.axad(18157)].Value = asrg[this.BindingContext[asrg].Position][bv.axad(18157)];

            try {
                if (bSaveOk) {
                    aspl.ExecuteNonQuery();
                }
            } catch (Exception ex) { ShowErrorMessage(ex.Message); }
        }

        private void PaymentEditor_Enter(object sender, System.EventArgs e)
        {
            // StartEditing and astp are touched only when neither bIsAdding nor bIsEditing is set. asto is always set
            // so the matching Leave handler runs.
            if (!bIsAdding && !bIsEditing) {
                StartEditing();
                astp = true;
            }
            asto = true;
        }

        private void Editor_EditValueChanged(object sender, System.EventArgs e)
        {
            // Any value change marks the row as needing recalculation when the editor is left.
            asto = true;
        }

        private void PaymentEditor_Leave(object sender, System.EventArgs e)
        {
            bool isValid = true;
            double amt = 0;
            double balance = 0;
            double allocated = 0;

            // Nothing happens unless the form is adding or editing and something changed since the
            // last recalculation.
            if ((!bIsAdding && !bIsEditing) || !asto) { return; }

            string tmpStr = "";
            try {
                // EditingValue may be null, making ToString throw. The text then stays empty and
                // the displayed text of the atee cell in the focused row is used.
                tmpStr = atea.EditingValue.ToString();
            } catch {
            }
            if (String.IsNullOrEmpty(tmpStr)) {
                tmpStr = atea.GetFocusedRowCellDisplayText(atee);
            }

            try {
                amt = double.Parse(tmpStr);
            } catch {
                isValid = false;
            }
            // On unparsable text the method returns before clearing asto, so the next Leave tries
            // again.
            if (!isValid) { return; }

            // Position is -1 when asrf has no current row, and then no cell is written.
            int pos = this.BindingContext[asrf].Position;
            if (pos != -1) {
                try {
                    balance = (double)asrf[pos].Row[bv.axad(51048)];
                } catch {
                }
                try {
                    allocated = (double)asrf[pos].Row[bv.axad(18336)];
                } catch {
                }

                // Example: balance 100 and amt 150 set 57328 to 100 and 18336 to 0. With amt 40
                // and allocated 0, 57328 gets the text "40" and 18336 gets 60. If allocated plus
                // amt already equals balance, nothing is written.
                if (balance > 0 && amt > balance) {
                    asrf[pos].Row[bv.axad(57328)] = balance;
                    asrf[pos].Row[bv.axad(18336)] = 0;
                    asrf[pos].EndEdit();
                } else if (allocated + amt != balance) {
                    asrf[pos].Row[bv.axad(57328)] = tmpStr;
                    asrf[pos].Row[bv.axad(18336)] = balance - amt;
                    asrf[pos].EndEdit();
                }

                // atke and atkf run whenever there is a current row, whether or not a cell
                // changed.
                atke();
                atkf();
            }

            asto = false;
        }

        private void AllocateEditor_Leave(object sender, System.EventArgs e)
        {
            bool isValid = true;
            double amt = 0;
            double balance = 0;
            double allocated = 0;

            // Unlike PaymentEditor_Leave, this handler does not check asto.
            if (!bIsAdding && !bIsEditing) { return; }

            string tmpStr = "";
            try {
                tmpStr = atea.EditingValue.ToString();
            } catch {
            }
            if (String.IsNullOrEmpty(tmpStr)) {
                // The fallback text comes from the ateg cell of the focused row.
                tmpStr = atea.GetFocusedRowCellDisplayText(ateg);
            }

            try {
                amt = double.Parse(tmpStr);
            } catch {
                isValid = false;
            }
            // Any positive amount returns at once. Only zero or negative values reach the row
            // update, and a parse failure also returns.
            if (amt > 0) { return; }
            if (!isValid) { return; }

            int pos = this.BindingContext[asrf].Position;
            if (pos != -1) {
                try {
                    balance = (double)asrf[pos].Row[bv.axad(51048)];
                } catch {
                }
                try {
                    allocated = (double)asrf[pos].Row[bv.axad(18336)];
                } catch {
                }

                // Example: balance 100, allocated 0 and amt -20 give 57328 "-20" and 18336 120. An
                // amt of 0 writes 57328 "0" and sets 18336 to the full balance, unless allocated
                // already equals balance.
                if (balance > 0 && amt > balance) {
                    asrf[pos].Row[bv.axad(57328)] = balance;
                    asrf[pos].Row[bv.axad(18336)] = 0;
                    asrf[pos].EndEdit();
                } else if (allocated + amt != balance) {
                    asrf[pos].Row[bv.axad(57328)] = tmpStr;
                    asrf[pos].Row[bv.axad(18336)] = balance - amt;
                    asrf[pos].EndEdit();
                    // The new value is pushed back into the open editor so the cell shows it.
                    atea.EditingValue = balance - amt;
                }

                atke();
                atkf();
            }

            asto = false;
        }

        private void AllocateEditor_Validated(object sender, System.EventArgs e)
        {
            bool isValid = true;
            double amt = 0;
            double balance = 0;

            // Runs only while adding or editing and only after a change.
            if ((!bIsAdding && !bIsEditing) || !asto) { return; }

            string tmpStr = "";
            try {
                tmpStr = atea.EditingValue.ToString();
            } catch {
            }
            if (String.IsNullOrEmpty(tmpStr)) {
                tmpStr = atea.GetFocusedRowCellDisplayText(ateg);
            }

            try {
                amt = double.Parse(tmpStr);
            } catch {
                isValid = false;
            }
            if (!isValid) { return; }

            int pos = this.BindingContext[asrf].Position;
            if (pos != -1) {
                try {
                    balance = (double)asrf[pos].Row[bv.axad(51048)];
                } catch {
                }
                // The amount is capped at the row balance, for example 150 against 100 stores 100.
                // An unreadable balance stays 0, so any positive amount becomes 0. Negative values
                // are not limited.
                if (amt > balance) {
                    amt = balance;
                }
                asrf[pos].Row[bv.axad(18336)] = amt;
                asrf[pos].EndEdit();
                // Refreshes atea's total summary after the row change.
                atea.UpdateTotalSummary();
            }

            // Unlike the Leave handlers, atke and atkf run here even when asrf has no current row.
            atke();
            atkf();
            asto = false;
        }

        private void AllocateEditor_Enter(object sender, System.EventArgs e)
        {
            // Same rule as PaymentEditor_Enter: editing starts only if the form is idle, and asto
            // is always set.
            if (!bIsAdding && !bIsEditing) {
                StartEditing();
                astp = true;
            }
            asto = true;
        }

        private void InvoiceGrid1_Leave(object sender, System.EventArgs e)
        {
            if ((!bIsAdding && !bIsEditing) || !asto) { return; }

            // CloseEditor posts the value still in the cell editor and UpdateCurrentRow commits
            // the row, so CalculateAllocationTotals sees the last typed amount.
            atfp.CloseEditor();
            atfp.UpdateCurrentRow();
            CalculateAllocationTotals();
            asto = false;
        }

        private void InvoiceGrid2_Leave(object sender, System.EventArgs e)
        {
            if ((!bIsAdding && !bIsEditing) || !asto) { return; }

            // Same order as InvoiceGrid1_Leave, applied to the second grid view atfw.
            atfw.CloseEditor();
            atfw.UpdateCurrentRow();
            CalculateAllocationTotals();
            asto = false;
        }

        private void SetGridEnabled(bool enabled)
        {
            atdz.Enabled = enabled;
        }

        /// <summary>
        /// Checks account codes on the form, marks each failing control through aspg and shows one
        /// warning per failure. It returns false if any check failed.
        /// </summary>
        private bool checkFields()
        {
            bool vTrueData = true;
            double tmpDbl = 0;

            // Selects tab 1 and then tab 0 before checking, so the checks start with the first tab
            // shown.
            atdv.SelectedTabPageIndex = 1;
            atdv.SelectedTabPageIndex = 0;


            // One translated message is reused for every failing field.
            string tmpChkMsg = FrmMain.GetWord(bv.axad(98884));


            // The atha account is always checked. The others are checked only when their related
            // amount is above zero.
            if (!objGeneralPurpose.CheckAccount(atha.Text)) {
                aspg.SetError(atha, tmpChkMsg);
                MessageBox.Show(tmpChkMsg + bv.axad(59194) + atha.EditValue + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                vTrueData = false;
            }


            try {
                // Unparsable text becomes 0, which skips the account check.
                tmpDbl = double.Parse(asws.Text);
            } catch {
                tmpDbl = 0;
            }
            // The check uses the value in asse, while the error mark and message use athe.
            if ((tmpDbl > 0) && (!objGeneralPurpose.CheckAccount(asse))) {

                aspg.SetError(athe, tmpChkMsg);
                MessageBox.Show(tmpChkMsg + bv.axad(59194) + athe.Text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                vTrueData = false;
            }

            // asub is compared directly, with no parsing.
            if ((asub > 0) && (!objGeneralPurpose.CheckAccount(athd.Text))) {
                aspg.SetError(athd, tmpChkMsg);
                MessageBox.Show(tmpChkMsg + bv.axad(59194) + athd.Text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                vTrueData = false;
            }
            try {
                tmpDbl = double.Parse(asxt.Text);
            } catch {
                tmpDbl = 0;
            }
            // Checks run one after another with no early return, so every failing field gets its
            // own mark and message box.
            if ((tmpDbl > 0) && (!objGeneralPurpose.CheckAccount(athc.Text))) {
                aspg.SetError(athc, tmpChkMsg);
                MessageBox.Show(tmpChkMsg + bv.axad(59194) + athc.Text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                vTrueData = false;
            }
            try {
                tmpDbl = double.Parse(atei.Text);
            } catch {
                tmpDbl = 0;
            }
            if ((tmpDbl > 0) && (!objGeneralPurpose.CheckAccount(athb.Text))) {
                aspg.SetError(athb, tmpChkMsg);
                MessageBox.Show(tmpChkMsg + bv.axad(59194) + athb.Text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                vTrueData = false;

                // A failure of this last check leaves tab 1 selected.
                atdv.SelectedTabPageIndex = 1;
            }

            return vTrueData;
        }
    }
}
