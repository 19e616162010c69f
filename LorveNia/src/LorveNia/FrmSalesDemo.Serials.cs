/*
 * Handles the serial and stock-card side of the sales form: switching between the main panel and a
 * serial entry panel, validating detail and serial rows, and writing serial and stock-balance
 * changes to the database. ShowSerialPanel filters arig to the item of the focused ardx row and
 * seeds defaults for new rows. arpy checks those rows with arpz, totals their quantities back into
 * the ardx row, and returns through ShowMainPanel. The save-side methods run their commands on
 * FrmMain.pTransaction and share the arel flag: a failed command calls RollbackWithMessage, which
 * clears arel, so later guarded ExecuteNonQuery calls in the same pass are skipped. The loaders
 * detach a grid, refill a dataset table from a reader on FrmMain.ConnectionStd, then rebind.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// Returns to the main panel by resetting arfd to 0 and bringing argt to the front. When
        /// aref or aree is set, only save, restore and delete stay enabled; otherwise the toolbar
        /// goes back to the state held in ardu. Focus then moves to arjt.
        /// </summary>
        private void ShowMainPanel()
        {
            this.arfd = 0;
            this.argt.BringToFront();
            if (this.aref | this.aree)
                this.RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            else
                this.RefreshToolbar(this.ardu);
            this.arjt.Focus();
        }

        /// <summary>
        /// Paint handler that hands all tab painting to arec.PaintTab.
        /// </summary>
        private void arpr(object sender, PaintEventArgs e)
        {
            this.arec.PaintTab(sender, e);
        }

        /// <summary>
        /// Event handler that only forwards to ButtonMore.
        /// </summary>
        private void arpu(object sender, EventArgs e)
        {
            this.ButtonMore();
        }

        /// <summary>
        /// Confirms the serial panel. CloseEditor and UpdateCurrentRow push any value still being
        /// typed into arig first, so arpz and the sum below see it.
        /// </summary>
        private void arpy(object sender, EventArgs e)
        {
            this.arke.CloseEditor();
            this.arke.UpdateCurrentRow();
            bool num = this.arpz();
            // If arpz reports a zero-quantity or duplicate problem, the serial panel stays open.
            if (!num)
                return;
            // Sums quantities over the rows arig currently shows, which ShowSerialPanel filtered to the
            // current item. A value that won't cast to double, such as DBNull, counts as 0. For
            // example, rows of 2, 1.5 and empty give 3.5.
            double num1 = 0.0;
            double quantity = 0.0;
            double num3 = 0.0;
            for (int index = 0; index < this.arig.Count; ++index)
            {
                try
                {
                    quantity = (double)this.arig[index]["u_dQuantityHO"];
                }
                catch
                {
                    quantity = 0.0;
                }
                num1 += quantity;
            }
            // When the total is zero, the detail row is left as it was and the panel still closes.
            if (num1 != 0.0)
            {
                int num2 = this.BindingContext[this.ardx].Position;
                try
                {
                    // If mIndirectCost can't be cast to double, num3 stays 0 and the amount
                    // written below becomes 0.
                    num3 = (double)this.ardx[num2]["mIndirectCost"];
                }
                catch
                {
                }
                this.ardx[num2]["u_dQuantityHO"] = (object)num1;
                // The amount is total × mIndirectCost, rounded to FrmMain.piDecimal places with
                // FrmMain.pMRound; e.g. 3.5 × 12.4 gives 43.4.
                this.ardx[num2]["u_dAmountHO"] = (object)Math.Round(num1 * num3, FrmMain.piDecimal, FrmMain.pMRound);
                // EndEdit commits the row before arom runs on it.
                this.ardx[num2].EndEdit();
                this.arom();
            }
            this.ShowMainPanel();
        }

        /// <summary>
        /// Opens the serial panel for the ardx row at the current binding position. arfk keeps that
        /// row's trimmed item number.
        /// </summary>
        private void ShowSerialPanel()
        {
            this.arif.BringToFront();
            this.RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
            this.arfk = this.ardx[this.BindingContext[this.ardx].Position]["mItemNo"].ToString().Trim();
            // These defaults tie every row added on this panel to the current item and warehouse,
            // with argu's text as its status and quantity 0.
            this.arig.Table.Columns["mVoucherNo"].DefaultValue = (object)"";
            this.arig.Table.Columns["u_dQuantityHO"].DefaultValue = (object)0;
            this.arig.Table.Columns["mItemNo"].DefaultValue = (object)this.arfk;
            this.arig.Table.Columns["mWarehouse"].DefaultValue = (object)this.ardx[this.BindingContext[this.ardx].Position]["mWarehouse"].ToString().Trim();
            this.arig.Table.Columns["iStatus"].DefaultValue = (object)this.argu.Text;
            // Single quotes are doubled so the filter stays valid; e.g. item AB'1 gives mItemNo =
            // 'AB''1'.
            this.arig.RowFilter = "mItemNo = '" + this.arfk.Replace("'", "''") + "'";
            // When the item has no serial rows yet, one blank row is added and committed so the
            // grid has a row to type into.
            if (this.arig.Count == 0)
            {
                this.BindingContext[(object)this.arig].AddNew();
                this.BindingContext[(object)this.arig].EndCurrentEdit();
            }
        }

        /// <summary>
        /// Style handler for serial grid cells. When daysToRenew holds a date before today, the
        /// cell is drawn greyed and struck through.
        /// </summary>
        private void arpm(object sender, RowCellStyleEventArgs e)
        {
            GridView gridView = (GridView)sender;
            DateTime dateTime = DateTime.Today;
            // A null cell leaves the default look. A DBNull or non-date value fails the cast below
            // and is ignored by the empty catch.
            if (gridView.GetRowCellValue(e.RowHandle, "daysToRenew") == null)
                return;
            try
            {
                dateTime = (DateTime)gridView.GetRowCellValue(e.RowHandle, "daysToRenew");
                if (DateTime.Compare(dateTime, DateTime.Today) < 0)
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
        /// Writes arhg's serial rows through the single command arch, in two passes on
        /// FrmMain.pTransaction.
        /// </summary>
        private void SaveSerials()
        {
            // Clearing the filter lets both passes cover every row. The first pass sees only rows
            // marked deleted, whose values a DataView returns from their original version.
            this.arhg.RowFilter = "";
            this.arhg.RowStateFilter = DataViewRowState.Deleted;
            int count = this.BindingContext[(object)this.arhg].Count;
            // The transaction is attached only when there is at least one row to send.
            if (count > 0)
                this.arch.Transaction = FrmMain.pTransaction;
            for (int index = 0; index < count; ++index)
            {
                this.arch.Parameters["ParamUsername"].Value = (object)FrmMain.psEmployee_id;
                // Deleted rows are sent with an empty ParamMItemNo, DBNull and false.
                this.arch.Parameters["ParamMItemNo"].Value = (object)"";
                this.arch.Parameters[bv.axad(50454)].Value = (object)DBNull.Value;
                this.arch.Parameters[bv.axad(50447)].Value = (object)false;
                this.arch.Parameters["ParamTimeStamp"].Value = (object)FrmMain.pdTimeStamp;
                this.arch.Parameters["u_iAutoInventoryID"].Value = this.arhg[index]["u_iAutoInventoryID"];
                try
                {
                    // Once arel has been cleared by an earlier failure, parameters are still set
                    // but nothing runs.
                    if (this.arel)
                        this.arch.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
            // The second pass covers all current rows, counted through the binding manager over
            // the new filter.
            this.arhg.RowStateFilter = DataViewRowState.CurrentRows;
            count = this.BindingContext[(object)this.arhg].Count;
            if (count > 0)
                this.arch.Transaction = FrmMain.pTransaction;
            for (int index = 0; index < count; ++index)
            {
                this.arch.Parameters["ParamUsername"].Value = (object)FrmMain.psEmployee_id;
                this.arch.Parameters["ParamMItemNo"].Value = this.ardy["iStatus"];
                // When arhk is checked, every row gets arhe's date with the time dropped, and the
                // flag is true when arfb is 1. When unchecked, each row keeps its own value and
                // the flag is inverted, false when arfb is 1.
                if (this.arhk.Checked)
                {
                    this.arch.Parameters[bv.axad(50454)].Value = (object)this.arhe.Value.Date;
                    if (this.arfb == 1)
                        this.arch.Parameters[bv.axad(50447)].Value = (object)true;
                    else
                        this.arch.Parameters[bv.axad(50447)].Value = (object)false;
                }
                else
                {
                    this.arch.Parameters[bv.axad(50454)].Value = this.arhg[index][bv.axad(50454)];
                    if (this.arfb == 1)
                        this.arch.Parameters[bv.axad(50447)].Value = (object)false;
                    else
                        this.arch.Parameters[bv.axad(50447)].Value = (object)true;
                }
                this.arch.Parameters["ParamTimeStamp"].Value = (object)FrmMain.pdTimeStamp;
                this.arch.Parameters["u_iAutoInventoryID"].Value = this.arhg[index]["u_iAutoInventoryID"];
                try
                {
                    if (this.arel)
                        this.arch.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Validates ardx from the last row to the first and returns false if any check fails. A
        /// message is shown for each failure, but checking goes on. Walking backwards keeps
        /// RemoveAt(index) from shifting rows that are still to be visited.
        /// </summary>
        private bool arps()
        {
            bool flag = true;
            string str = "";
            double num = 0.0;
            // Clearing the filter lets Find search all of argz. Find matches on argz's sort key
            // and returns -1 when the item isn't there.
            this.argz.RowFilter = "";
            int index = this.ardx.Count - 1;
            while (index >= 0)
            {
                try
                {
                    str = this.ardx[index].Row["mItemNo"].ToString().Trim();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(str))
                {
                    if (this.argz.Find((object)str) == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + " [" + str + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        flag = false;
                    }
                    // Rows whose mInventorySerial is "1" or "N" need a nonzero iQuantityOut. A
                    // missing or non-double value counts as 0 and fails.
                    if (this.ardx[index].Row["mInventorySerial"].ToString().Trim() == "1" || this.ardx[index].Row["mInventorySerial"].ToString().Trim() == "N")
                    {
                        try
                        {
                            num = (double)this.ardx[index].Row["iQuantityOut"];
                        }
                        catch
                        {
                            num = 0.0;
                        }
                        if (num == 0.0)
                        {
                            MessageBox.Show(FrmMain.GetWord(bv.axad(59198)) + " [" + str + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            flag = false;
                        }
                    }
                }
                else if (string.IsNullOrEmpty(this.ardx[index].Row["iInventoryID"].ToString().Trim()))
                    this.BindingContext[(object)this.ardx].RemoveAt(index);
                --index;
            }
            return flag;
        }

        /// <summary>
        /// Stores arhq's selected value in arfn and saves it under "POS". The key is
        /// "POSINVENLASTNO" when arfb is 1 and "INVENLASTNO" otherwise.
        /// </summary>
        private void SaveLastNumber()
        {
            this.arfn = this.arhq.SelectedValue.ToString();
            if (this.arfb == 1)
                this.arec.SaveLastNumberDep("POS", "POSINVENLASTNO", this.arfn);
            else
                this.arec.SaveLastNumberDep("POS", "INVENLASTNO", this.arfn);
        }

        /// <summary>
        /// Clearing arel first makes every later arel-guarded command in the same save a no-op.
        /// Because this can run several times in one save, errors from the rollback itself are
        /// swallowed, and only the message is shown.
        /// </summary>
        private void RollbackWithMessage(string psMessage)
        {
            this.arel = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(psMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Reloads arhd.InventoryCS for the status psString through ardk. arkd is unbound first, so
        /// the grid doesn't react while the table is cleared and refilled.
        /// </summary>
        private void arpw(string psString)
        {
            this.arkd.DataSource = (object)null;
            try
            {
                if (this.arhd.InventoryCS.Rows.Count > 0)
                    this.arhd.InventoryCS.Clear();
            }
            catch
            {
            }
            this.ardk.Parameters["iStatus"].Value = (object)psString;
            // The connection is opened only if it is closed, and it is closed afterwards either
            // way.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                // A failed query or load is swallowed, leaving the table empty or partly filled.
                this.arhd.InventoryCS.Load((IDataReader)this.ardk.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            this.arkd.DataSource = (object)this.arig;
            // AcceptChanges marks the loaded rows Unchanged, so later row-state filters don't see
            // them as added.
            this.arhd.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Same pattern as arpw, for arhd.InventorySerial keyed by fsKeyValue through arcf. Here
        /// AcceptChanges runs before arkt is rebound to arhg, and ared.pbIsSelectAll is then set to
        /// true.
        /// </summary>
        private void LoadItemSerials(string fsKeyValue)
        {
            this.arkt.DataSource = (object)null;
            try
            {
                this.arhd.InventorySerial.Clear();
            }
            catch
            {
            }
            this.arcf.Parameters["ParamMItemNo"].Value = (object)fsKeyValue;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                this.arhd.InventorySerial.Load((IDataReader)this.arcf.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            this.arhd.InventorySerial.AcceptChanges();
            this.arkt.DataSource = (object)this.arhg;
            this.ared.pbIsSelectAll = true;
        }

        /// <summary>
        /// Fills the arhg row at index arfe from the arkc row found by its mValuationMethodNo. An
        /// empty arhg returns at once, so the index below is never read.
        /// </summary>
        private void arpp()
        {
            if (this.arhg.Count == 0)
                return;
            // Find matches on arkc's sort key and returns -1 when there is no match.
            int num = this.arkc.Find(this.arhg[this.arfe]["mValuationMethodNo"]);
            if (num != -1)
            {
                this.arhg[this.arfe]["u_iAutoInventoryID"] = this.arkc[num]["u_iAutoInventoryID"];
                this.arhg[this.arfe]["mModel"] = this.arkc[num]["mModel"];
                this.arhg[this.arfe]["mWarehouse"] = this.arkc[num]["mWarehouse"];
                this.arhg[this.arfe]["mItemName"] = this.arkc[num]["mItemName"];
                this.arhg[this.arfe]["daysToRenew"] = this.arkc[num]["daysToRenew"];
                // On a match, the copied row is flagged bAssembledBom and committed. A fresh blank
                // row is appended, and focus moves to column arkv one row down, ready for the next
                // entry.
                this.arhg[this.arfe]["bAssembledBom"] = (object)true;
                this.arhg[this.arfe].EndEdit();
                this.arku.UpdateCurrentRow();
                this.BindingContext[(object)this.arhg].AddNew();
                this.BindingContext[(object)this.arhg].EndCurrentEdit();
                this.arkt.RefreshDataSource();
                this.arku.FocusedColumn = this.arkv;
                this.arku.FocusedRowHandle = this.arku.FocusedRowHandle + 1;
                this.arkt.Focus();
            }
            else if (!string.IsNullOrEmpty(this.arhg[this.arfe]["mValuationMethodNo"].ToString()))
                this.arec.SendMessageBox(ErrorMessage.No_Reocord_Founded);
        }

        /// <summary>
        /// Checks arig and returns false on any duplicate. First, rows with a zero or unreadable
        /// quantity are removed.
        /// </summary>
        private bool arpz()
        {
            bool flag = true;
            string str1 = "";
            string str2 = "";
            double num1 = 0.0;
            for (int index = 0; index < this.arig.Count; ++index)
            {
                try
                {
                    num1 = (double)this.arig[index]["u_dQuantityHO"];
                }
                catch
                {
                    num1 = 0.0;
                }
                if (num1 == 0.0)
                {
                    this.BindingContext[(object)this.arig].RemoveAt(index);
                    // RemoveAt shifts the later rows up, so index is reset to -1 and the loop
                    // restarts at 0. E.g. quantities 0, 5, 0: removing row 0 leaves 5, 0, the
                    // restart removes row 1, and 5 remains.
                    index = -1;
                }
            }
            if (this.arig.Count != 0)
            {
                // Sorting by voucher and then stock card puts equal pairs next to each other, so
                // each row only needs comparing with the last kept pair. E.g. (V1,S1) then (V1,S1)
                // reports V1/S1. Since str1 and str2 start empty, a first row with both values
                // empty also matches.
                this.arig.Sort = "mVoucherNo, mStockcardNo";
                for (int index = 0; index < this.arig.Count; ++index)
                {
                    if (str1 == this.arig[index]["mVoucherNo"].ToString().Trim() & str2 == this.arig[index]["mStockcardNo"].ToString().Trim())
                    {
                        MessageBox.Show(FrmMain.GetWord(bv.axad(61020)) + bv.axad(61014) + str1 + "/" + str2, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        flag = false;
                    }
                    else
                    {
                        str1 = this.arig[index]["mVoucherNo"].ToString().Trim();
                        str2 = this.arig[index]["mStockcardNo"].ToString().Trim();
                    }
                }
                // The sort is cleared so arig returns to its unsorted order.
                this.arig.Sort = "";
            }
            return flag;
        }

        /// <summary>
        /// For each ardx row with mInventorySerial "S" and a positive u_dQuantityHO, sums the arig
        /// quantities for that item and requires exact equality. E.g. a detail quantity of 3 passes
        /// with serials 2 + 1 and fails with 2 + 0.5. Rows with a zero or unreadable quantity are
        /// not checked.
        /// </summary>
        private bool arqa()
        {
            bool flag = true;
            double num2 = 0.0;
            for (int index = 0; index < this.ardx.Count; ++index)
            {
                if (this.ardx[index]["mInventorySerial"].ToString() == "S")
                {
                    double num;
                    try
                    {
                        num = (double)this.ardx[index]["u_dQuantityHO"];
                    }
                    catch
                    {
                        num = 0.0;
                    }
                    num2 = 0.0;
                    if (num > 0.0)
                    {
                        string str = this.ardx[index]["mItemNo"].ToString();
                        this.arig.RowFilter = "mItemNo = '" + str.Replace("'", "''") + "'";
                        for (int index1 = 0; index1 < this.arig.Count; ++index1)
                        {
                            double num3;
                            try
                            {
                                num3 = (double)this.arig[index1]["u_dQuantityHO"];
                            }
                            catch
                            {
                                num3 = 0.0;
                            }
                            num2 += num3;
                        }
                        // The comparison is exact on doubles; a mismatch shows a message and the
                        // method goes on to the next row.
                        if (num != num2)
                        {
                            flag = false;
                            MessageBox.Show(FrmMain.GetWord(bv.axad(61002)) + " \"" + str + "\" " + "\u0E43\u0E2B\u0E49\u0E1B\u0E23\u0E30\u0E21\u0E32\u0E13\u0E40\u0E17\u0E48\u0E32\u0E01\u0E31\u0E1A\u0E08\u0E33\u0E19\u0E27\u0E19\u0E17\u0E35\u0E48\u0E1B\u0E23\u0E30\u0E21\u0E32\u0E13", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            // Next, serial rows whose item no longer appears in the InvLite table are deleted. The
            // view is sorted by mItemNo because DataView.Find searches on the sort key.
            this.arig.RowFilter = "";
            this.arhd.Tables["InvLite"].DefaultView.Sort = "mItemNo";
            int index2 = 0;
            while (index2 < this.arig.Count)
            {
                int num3 = this.arhd.Tables["InvLite"].DefaultView.Find(this.arig[index2]["mItemNo"]);
                if (num3 == -1)
                {
                    this.arig.Delete(index2);
                    // After a delete, index becomes -1 and the increment restarts the scan at row
                    // 0.
                    index2 = -1;
                }
                ++index2;
            }
            this.arhd.Tables["InvLite"].DefaultView.Sort = "";
            return flag;
        }

        /// <summary>
        /// Adds each arig row's quantity to its stock balance. The row is looked up by item,
        /// voucher, stock card and warehouse through ardn. A found row is updated through ardm to
        /// balance + quantity; otherwise a new row is inserted through ardl.
        /// </summary>
        private void AddSerialStock()
        {
            this.arig.RowFilter = "";
            int count = this.arig.Count;
            // ardn and ardm join the transaction only when there are rows; otherwise the loop
            // doesn't run.
            if (count > 0)
            {
                this.ardn.Transaction = FrmMain.pTransaction;
                this.ardm.Transaction = FrmMain.pTransaction;
            }
            double balance = 0.0;
            double quantity;
            int autoId = 0;
            bool notFound = true;
            bool insertPrepared = false;
            for (int index = 0; index < this.arig.Count; ++index)
            {
                balance = 0.0;
                autoId = 0;
                notFound = true;
                try
                {
                    quantity = (double)this.arig[index]["u_dQuantityHO"];
                }
                catch
                {
                    // A row whose quantity can't be cast to double is skipped without any message.
                    continue;
                }
                this.ardn.Parameters["mItemNo"].Value = this.arig[index]["mItemNo"];
                this.ardn.Parameters["mVoucherNo"].Value = this.arig[index]["mVoucherNo"];
                this.ardn.Parameters["mStockcardNo"].Value = this.arig[index]["mStockcardNo"];
                this.ardn.Parameters["mWarehouse"].Value = this.arig[index]["mWarehouse"];
                this.ards = this.ardn.ExecuteReader();
                if (this.ards.Read())
                {
                    try
                    {
                        // A balance that won't parse counts as 0. An unparsable id shows a message
                        // and leaves autoId at 0, but the row still counts as found. E.g. balance
                        // 4 plus quantity 2 writes 6.
                        balance = double.Parse(this.ards[bv.axad(4160)].ToString());
                    }
                    catch
                    {
                        balance = 0.0;
                    }
                    try
                    {
                        autoId = int.Parse(this.ards["u_iAutoInventoryID"].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    notFound = false;
                }
                this.ards.Close();
                if (!notFound)
                {
                    this.ardm.Parameters[bv.axad(33151)].Value = (object)(balance + quantity);
                    this.ardm.Parameters["u_iAutoInventoryID"].Value = (object)autoId;
                    try
                    {
                        if (this.arel)
                            this.ardm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        this.RollbackWithMessage(ex.Message);
                    }
                    continue;
                }
                // ardl joins the transaction on the first insert only. Later inserts reuse that
                // setting.
                if (!insertPrepared)
                    this.ardl.Transaction = FrmMain.pTransaction;
                insertPrepared = true;
                this.ardl.Parameters[bv.axad(4160)].Value = (object)quantity;
                this.ardl.Parameters["mItemNo"].Value = this.arig[index]["mItemNo"];
                this.ardl.Parameters["mVoucherNo"].Value = this.arig[index]["mVoucherNo"];
                this.ardl.Parameters["mStockcardNo"].Value = this.arig[index]["mStockcardNo"];
                this.ardl.Parameters["mWarehouse"].Value = this.arig[index]["mWarehouse"];
                try
                {
                    if (this.arel)
                        this.ardl.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Subtracts each arig row's quantity from its stock balance through ardn and ardm, as in
        /// AddSerialStock, but never inserts rows.
        /// </summary>
        private void SubtractSerialStock()
        {
            this.arig.RowFilter = "";
            int count = this.arig.Count;
            if (count > 0)
            {
                this.ardn.Transaction = FrmMain.pTransaction;
                this.ardm.Transaction = FrmMain.pTransaction;
            }
            double balance = 0.0;
            double quantity;
            int autoId = 0;
            bool notFound = true;
            for (int index = 0; index < this.arig.Count; ++index)
            {
                balance = 0.0;
                autoId = 0;
                notFound = true;
                try
                {
                    quantity = (double)this.arig[index]["u_dQuantityHO"];
                }
                catch
                {
                    continue;
                }
                this.ardn.Parameters["mItemNo"].Value = this.arig[index]["mItemNo"];
                this.ardn.Parameters["mVoucherNo"].Value = this.arig[index]["mVoucherNo"];
                this.ardn.Parameters["mStockcardNo"].Value = this.arig[index]["mStockcardNo"];
                this.ardn.Parameters["mWarehouse"].Value = this.arig[index]["mWarehouse"];
                this.ards = this.ardn.ExecuteReader();
                if (this.ards.Read())
                {
                    try
                    {
                        balance = double.Parse(this.ards[bv.axad(4160)].ToString());
                    }
                    catch
                    {
                        balance = 0.0;
                    }
                    try
                    {
                        autoId = int.Parse(this.ards["u_iAutoInventoryID"].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    notFound = false;
                }
                this.ards.Close();
                // A row that is missing, has a zero balance, or would drop below zero rolls the
                // transaction back with a message. Later commands are then skipped through arel.
                // E.g. balance 5 minus 2 writes 3, while balance 1 minus 2 rolls back.
                if (balance == 0.0 | balance - quantity < 0.0 | notFound)
                {
                    this.RollbackWithMessage(bv.axad(61048) + this.arig[index]["mItemNo"].ToString() + bv.axad(61036) + this.arig[index]["mVoucherNo"].ToString() + bv.axad(60954) + this.arig[index]["mStockcardNo"].ToString() + bv.axad(60947) + this.arig[index]["mWarehouse"].ToString());
                    continue;
                }
                this.ardm.Parameters[bv.axad(33151)].Value = (object)(balance - quantity);
                this.ardm.Parameters["u_iAutoInventoryID"].Value = (object)autoId;
                try
                {
                    if (this.arel)
                        this.ardm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes arig to the database by row state, with the filter cleared so every item is
        /// included. flag2 takes arhk.Checked once and is sent as bAssembledBom for every inserted
        /// and updated row.
        /// </summary>
        private void arqb()
        {
            bool flag2 = this.arhk.Checked;
            this.arig.RowFilter = "";
            // Rows marked deleted are removed through ardh by u_iAutoInventoryID, read from each
            // row's original version.
            this.arig.RowStateFilter = DataViewRowState.Deleted;
            int count1 = this.BindingContext[(object)this.arig].Count;
            if (count1 > 0)
                this.ardh.Transaction = FrmMain.pTransaction;
            for (int index = 0; index < count1; ++index)
            {
                this.ardh.Parameters["u_iAutoInventoryID"].Value = this.arig[index]["u_iAutoInventoryID"];
                try
                {
                    if (this.arel)
                        this.ardh.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
            // Added rows are inserted through ardi.
            this.arig.RowStateFilter = DataViewRowState.Added;
            int count2 = this.BindingContext[(object)this.arig].Count;
            if (count2 > 0)
                this.ardi.Transaction = FrmMain.pTransaction;
            for (int index = 0; index < count2; ++index)
            {
                this.ardi.Parameters["ParamUsername"].Value = (object)FrmMain.psEmployee_id;
                this.ardi.Parameters["mItemNo"].Value = this.arig[index]["mItemNo"];
                this.ardi.Parameters["mVoucherNo"].Value = this.arig[index]["mVoucherNo"];
                this.ardi.Parameters["mStockcardNo"].Value = this.arig[index]["mStockcardNo"];
                this.ardi.Parameters["mWarehouse"].Value = this.arig[index]["mWarehouse"];
                this.ardi.Parameters["iStatus"].Value = this.arig[index]["iStatus"];
                this.ardi.Parameters["bAssembledBom"].Value = (object)flag2;
                this.ardi.Parameters["u_dQuantityHO"].Value = this.arig[index]["u_dQuantityHO"];
                this.ardi.Parameters["ParamTimeStamp"].Value = (object)FrmMain.pdTimeStamp;
                try
                {
                    if (this.arel)
                        this.ardi.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
            // Modified rows and, in the next block, unchanged rows are both rewritten through
            // ardj. As a result, every existing serial row is updated, not only the edited ones.
            this.arig.RowStateFilter = DataViewRowState.ModifiedCurrent;
            int count3 = this.BindingContext[(object)this.arig].Count;
            if (count3 > 0)
                this.ardj.Transaction = FrmMain.pTransaction;
            for (int index = 0; index < count3; ++index)
            {
                this.ardj.Parameters["ParamUsername"].Value = (object)FrmMain.psEmployee_id;
                this.ardj.Parameters["mItemNo"].Value = this.arig[index]["mItemNo"];
                this.ardj.Parameters["mVoucherNo"].Value = this.arig[index]["mVoucherNo"];
                this.ardj.Parameters["mStockcardNo"].Value = this.arig[index]["mStockcardNo"];
                this.ardj.Parameters["mWarehouse"].Value = this.arig[index]["mWarehouse"];
                this.ardj.Parameters["iStatus"].Value = this.arig[index]["iStatus"];
                this.ardj.Parameters["bAssembledBom"].Value = (object)flag2;
                this.ardj.Parameters["u_dQuantityHO"].Value = this.arig[index]["u_dQuantityHO"];
                this.ardj.Parameters["ParamTimeStamp"].Value = (object)FrmMain.pdTimeStamp;
                this.ardj.Parameters["u_iAutoInventoryID"].Value = this.arig[index]["u_iAutoInventoryID"];
                try
                {
                    if (this.arel)
                        this.ardj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
            this.arig.RowStateFilter = DataViewRowState.Unchanged;
            int count4 = this.BindingContext[(object)this.arig].Count;
            if (count4 > 0)
                this.ardj.Transaction = FrmMain.pTransaction;
            for (int index = 0; index < count4; ++index)
            {
                this.ardj.Parameters["ParamUsername"].Value = (object)FrmMain.psEmployee_id;
                this.ardj.Parameters["mItemNo"].Value = this.arig[index]["mItemNo"];
                this.ardj.Parameters["mVoucherNo"].Value = this.arig[index]["mVoucherNo"];
                this.ardj.Parameters["mStockcardNo"].Value = this.arig[index]["mStockcardNo"];
                this.ardj.Parameters["mWarehouse"].Value = this.arig[index]["mWarehouse"];
                this.ardj.Parameters["iStatus"].Value = this.arig[index]["iStatus"];
                this.ardj.Parameters["bAssembledBom"].Value = (object)flag2;
                this.ardj.Parameters["u_dQuantityHO"].Value = this.arig[index]["u_dQuantityHO"];
                this.ardj.Parameters["ParamTimeStamp"].Value = (object)FrmMain.pdTimeStamp;
                this.ardj.Parameters["u_iAutoInventoryID"].Value = this.arig[index]["u_iAutoInventoryID"];
                try
                {
                    if (this.arel)
                        this.ardj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
            // Restoring CurrentRows lets the grid and later counts see normal rows again.
            this.arig.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
