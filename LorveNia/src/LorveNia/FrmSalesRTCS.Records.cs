/*
 * Saves the cart and serial rows through stored-procedure commands, deletes a sale position, and
 * handles cancel, the save prompt, grid layouts and form closing. SaveSalesCS, SaveSalesRT and
 * SaveSerial reuse one command object per table and run it once for each bound row. They only
 * enlist that command in FrmMain.pTransaction, so the caller must already have begun the
 * transaction. Every database step is gated by the ajvy flag, and failures are reported through
 * RollbackWithMessage. The flags ajvs, ajvr, ajwc, ajvx and ajvz, shared across the form, are
 * reset at the end of cancel, delete and close.
 */
#region NewCode
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using LorveNia.Properties;
using static LorveNia.LorveNiaEnum;

using DevExpress.XtraPrinting;

namespace LorveNia
{
    #region MDIForm
    public partial class FrmSalesRTCS : MDIForm
    {
        #region Methods
        #region Save Sales

        /// <summary>
        /// Procedure to save sales to DB.
        /// </summary>
        private void SaveSalesCS()
        {
            // The count comes from the binding manager of ajvo. The command joins the shared
            // transaction only when there is at least one row, so an empty cart runs no command at
            // all.
            int iCount = this.BindingContext[ajvo].Count;
            if (iCount > 0) { ajue.Transaction = FrmMain.pTransaction; }

            double ldExchange_Rate;
            double ldAmount;
            double ldBaseRate;
            bool blBase = false;
            int liItem;

            // Each pass reassigns the parameters on the same ajue command and executes it, which
            // gives one stored-procedure call per cart row.
            for (int i = 0; i < iCount; i++)
            {
                // The cast throws on DBNull or on any boxed value that is not a double. The catch
                // turns that into 0, so the row's Local_Amount becomes 0 and the save goes on.
                try
                {
                    ldExchange_Rate = (double)ajvo[i]["Exchange_Rate"];
                }
                catch
                {
                    ldExchange_Rate = 0.00;
                }

                // The same fallback applies to Amount: a missing value gives a Local_Amount of 0,
                // while the raw column is still sent as the Amount parameter.
                try
                {
                    ldAmount = (double)ajvo[i]["Amount"];
                }
                catch
                {
                    ldAmount = 0.00;
                }

                // RT and CS rows pick the unit price by comparing the row's unit with the unit
                // stored for the same inventory code in ajzs.
                if (ajvo[i]["Transaction_Type"].ToString() == "RT" || ajvo[i]["Transaction_Type"].ToString() == "CS")
                {
                    // The lookup returns -1 when no ajzs row matches the code; that case falls
                    // through to the plain exchange rate.
                    liItem = ajzs.Find(ajvo[i]["Inventory_Code"].ToString());
                    if (liItem != -1)
                    {
                        // Both sides are trimmed, so padded values such as "PCS " still match.
                        // Example: with a rate of 1.5, unit "BOX" against "PCS", and a factor of
                        // 12 from GetBaseUnit, Local_Unit_Price is 18.
                        if (ajvo[i]["Unit_Of_Measurement"].ToString().Trim() == ajzs[liItem]["Unit_Of_Measurement"].ToString().Trim())
                        {
                            ldBaseRate = (double)ajvo[i]["Exchange_Rate"];
                        }
                        else
                        {
                            // A unit other than the base unit is converted with its base factor.
                            ldBaseRate = ldExchange_Rate * FrmMain.GetBaseUnit(ajvo[i]["Inventory_Code"].ToString(), ajvo[i]["Unit_Of_Measurement"].ToString().Trim());
                        }
                    }
                    else
                    {
                        ldBaseRate = (double)ajvo[i]["Exchange_Rate"];
                    }
                }
                else
                {
                    // Other transaction types decide by the row's Is_Base_Rate flag instead of
                    // comparing units. A missing or non-boolean flag is read as false, so the
                    // plain rate is used.
                    try
                    {
                        blBase = (bool)ajvo[i]["Is_Base_Rate"];
                    }
                    catch
                    {
                        blBase = false;
                    }

                    if (blBase)
                    {
                        ldBaseRate = ldExchange_Rate * FrmMain.GetBaseUnit(ajvo[i]["Inventory_Code"].ToString(), ajvo[i]["Unit_Of_Measurement"].ToString().Trim());
                    }
                    else
                    {
                        ldBaseRate = (double)ajvo[i]["Exchange_Rate"];
                    }
                }

                #region Setting of parameter value to stored procedure.
                // Parameters are filled from the current row, the form controls and FrmMain
                // globals. Local_Amount is rate times amount: a rate of 1.5 and an Amount of 200
                // give 300.
                ajue.Parameters["Modified_By"].Value = FrmMain.psEmployee_id;
                ajue.Parameters["Local_Amount"].Value = (ldExchange_Rate * ldAmount);
                ajue.Parameters["Amount"].Value = ajvo[i]["Amount"];
                ajue.Parameters["Contact_Code"].Value = ajvo[i]["Contact_Code"];
                ajue.Parameters["Contact_Type"].Value = ajvo[i]["Contact_Type"];
                ajue.Parameters["Contact_Name"].Value = ajvo[i]["Contact_Name"];
                ajue.Parameters["Transaction_no"].Value = ajvo[i]["Transaction_no"];
                ajue.Parameters["Inventory_Code"].Value = ajvo[i]["Inventory_Code"];
                ajue.Parameters["Sale_Price"].Value = ajvo[i]["Sale_Price"];
                ajue.Parameters["Unit_Price"].Value = ajvo[i]["Unit_Price"];
                // Only the date part of akbj is sent, so the time of day is dropped from
                // Creation_Date.
                ajue.Parameters["Creation_Date"].Value = akbj.Value.Date;
                ajue.Parameters["Location_Code"].Value = ajvp["Position_Code"];
                ajue.Parameters["Modified"].Value = true;
                ajue.Parameters["Exchange_Rate"].Value = ajvo[i]["Exchange_Rate"];
                ajue.Parameters["Currency_Code"].Value = ajvo[i]["Currency_Code"];
                ajue.Parameters["Local_Unit_Price"].Value = ldBaseRate;
                ajue.Parameters["Local_Rate"].Value = ajxg;
                ajue.Parameters["Customer_Classification_Code"].Value = ajvo[i]["Customer_Classification_Code"];
                ajue.Parameters["Description"].Value = ajvo[i]["Description"];
                ajue.Parameters["Remark"].Value = ajzq.Text;
                ajue.Parameters["Unit_Of_Measurement"].Value = ajvo[i]["Unit_Of_Measurement"];
                ajue.Parameters["Is_Base_Rate"].Value = ajvo[i]["Is_Base_Rate"];
                // In this CS path the OriginalExchRate parameter receives the row's Amount column,
                // not an OriginalExchRate column.
                ajue.Parameters["OriginalExchRate"].Value = ajvo[i]["Amount"];
                ajue.Parameters["Transaction_Type"].Value = ajvo[i]["Transaction_Type"];
                ajue.Parameters["Reference_No"].Value = ajvo[i]["Reference_No"];
                // Transaction_Detail_Code is fixed at 0 here. SaveSalesRT puts the computed base
                // rate in the same parameter instead.
                ajue.Parameters["Transaction_Detail_Code"].Value = 0;
                ajue.Parameters["Category_Name_En"].Value = "SALES";
                ajue.Parameters["Computation_Code"].Value = ajvo[i]["Computation_Code"];
                ajue.Parameters["Check_Type"].Value = ajvo[i]["Check_Type"];
                ajue.Parameters["Category_Code"].Value = ajvp["Position_Code"];
                ajue.Parameters["Creation_TS"].Value = FrmMain.pdTimeStamp;
                #endregion

                // Add new records in stored procedure.
                try
                {
                    // When ajvy is false, the parameters are still set but nothing is executed. A
                    // failure reported for an earlier row therefore stops the later calls only if
                    // that failure cleared ajvy.
                    if (ajvy)
                    {
                        ajue.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // The exception is handled per row and not rethrown, so the loop moves on to
                    // the next row.
                    RollbackWithMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Procedure to save sales to DB.
        /// </summary>
        private void SaveSalesRT(string _strPaymentMode)
        {
            // Same flow as SaveSalesCS, with these differences: the amount comes from the
            // OriginalExchRate column, Remark comes from the payment-mode argument, and the
            // category text differs.
            int iCount = this.BindingContext[ajvo].Count;
            if (iCount > 0) { ajue.Transaction = FrmMain.pTransaction; }

            double ldExchange_Rate;
            double ldBaseRate;
            double ldOriginalExchRate;
            bool blBase = false;
            int liItem;

            for (int i = 0; i < iCount; i++)
            {
                try
                {
                    ldExchange_Rate = (double)ajvo[i]["Exchange_Rate"];
                }
                catch
                {
                    ldExchange_Rate = 0.00;
                }

                try
                {
                    // Here OriginalExchRate plays the part that Amount plays in the CS save. A
                    // missing or non-double value becomes 0.
                    ldOriginalExchRate = (double)ajvo[i]["OriginalExchRate"];
                }
                catch
                {
                    ldOriginalExchRate = 0.00;
                }

                if (ajvo[i]["Transaction_Type"].ToString() == "RT" || ajvo[i]["Transaction_Type"].ToString() == "CS")
                {
                    liItem = ajzs.Find(ajvo[i]["Inventory_Code"].ToString());
                    if (liItem != -1)
                    {
                        if (ajvo[i]["Unit_Of_Measurement"].ToString().Trim() == ajzs[liItem]["Unit_Of_Measurement"].ToString().Trim())
                        {
                            ldBaseRate = (double)ajvo[i]["Exchange_Rate"];
                        }
                        else
                        {
                            ldBaseRate = ldExchange_Rate * FrmMain.GetBaseUnit(ajvo[i]["Inventory_Code"].ToString(), ajvo[i]["Unit_Of_Measurement"].ToString().Trim());
                        }
                    }
                    else
                    {
                        ldBaseRate = (double)ajvo[i]["Exchange_Rate"];
                    }
                }
                else
                {
                    try
                    {
                        blBase = (bool)ajvo[i]["Is_Base_Rate"];
                    }
                    catch
                    {
                        blBase = false;
                    }

                    if (blBase)
                    {
                        ldBaseRate = ldExchange_Rate * FrmMain.GetBaseUnit(ajvo[i]["Inventory_Code"].ToString(), ajvo[i]["Unit_Of_Measurement"].ToString().Trim());
                    }
                    else
                    {
                        ldBaseRate = (double)ajvo[i]["Exchange_Rate"];
                    }
                }

                #region Setting of parameter value to stored procedure.
                ajue.Parameters["Modified_By"].Value = FrmMain.psEmployee_id;
                // Example: an Exchange_Rate of 2 and an OriginalExchRate of 50 give a Local_Amount
                // of 100.
                ajue.Parameters["Local_Amount"].Value = (ldExchange_Rate * ldOriginalExchRate);
                ajue.Parameters["Amount"].Value = ajvo[i]["OriginalExchRate"];
                ajue.Parameters["Contact_Code"].Value = ajvo[i]["Contact_Code"];
                ajue.Parameters["Contact_Type"].Value = ajvo[i]["Contact_Type"];
                ajue.Parameters["Contact_Name"].Value = ajvo[i]["Contact_Name"];
                ajue.Parameters["Transaction_no"].Value = ajvo[i]["Transaction_no"];
                ajue.Parameters["Inventory_Code"].Value = ajvo[i]["Inventory_Code"];
                ajue.Parameters["Sale_Price"].Value = ajvo[i]["Sale_Price"];
                ajue.Parameters["Unit_Price"].Value = ajvo[i]["Unit_Price"];
                ajue.Parameters["Creation_Date"].Value = akbj.Value.Date;
                ajue.Parameters["Location_Code"].Value = ajvp["Position_Code"];
                ajue.Parameters["Modified"].Value = true;
                ajue.Parameters["Exchange_Rate"].Value = ajvo[i]["Exchange_Rate"];
                ajue.Parameters["Currency_Code"].Value = ajvo[i]["Currency_Code"];
                ajue.Parameters["Local_Unit_Price"].Value = ldBaseRate;
                ajue.Parameters["Local_Rate"].Value = ajxg;
                ajue.Parameters["Customer_Classification_Code"].Value = ajvo[i]["Customer_Classification_Code"];
                ajue.Parameters["Description"].Value = ajvo[i]["Description"];
                // Remark takes the caller's payment mode rather than the text of ajzq.
                ajue.Parameters["Remark"].Value = _strPaymentMode;
                ajue.Parameters["Unit_Of_Measurement"].Value = ajvo[i]["Unit_Of_Measurement"];
                ajue.Parameters["Is_Base_Rate"].Value = ajvo[i]["Is_Base_Rate"];
                ajue.Parameters["OriginalExchRate"].Value = ajvo[i]["OriginalExchRate"];
                ajue.Parameters["Transaction_Type"].Value = ajvo[i]["Transaction_Type"];
                ajue.Parameters["Reference_No"].Value = ajvo[i]["Reference_No"];
                // Unlike the CS save, this parameter carries ldBaseRate, the same value as
                // Local_Unit_Price.
                ajue.Parameters["Transaction_Detail_Code"].Value = ldBaseRate;
                // The category text "SALESRT" matches the key that RefreshColor passes, and it
                // sets these rows apart from the "SALES" rows written by SaveSalesCS.
                ajue.Parameters["Category_Name_En"].Value = "SALESRT";
                ajue.Parameters["Computation_Code"].Value = ajvo[i]["Computation_Code"];
                ajue.Parameters["Check_Type"].Value = ajvo[i]["Check_Type"];
                ajue.Parameters["Creation_TS"].Value = FrmMain.pdTimeStamp;
                #endregion

                // Add new records in stored procedure.
                try
                {
                    if (ajvy)
                    {
                        ajue.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Procedure to save serial numbers to DB.
        /// </summary>
        private void SaveSerial()
        {
            // dv refers to the same view as akbo. Clearing its RowFilter before the count makes
            // the loop cover every serial row, not only the rows shown under a previous filter.
            System.Data.DataView dv = akbo;
            string _strFilter = "";
            dv.RowFilter = _strFilter;

            int iCount = this.BindingContext[akbo].Count;
            // As with the sales commands, ajtu joins the open transaction only when there are rows
            // to write.
            if (iCount > 0) { ajtu.Transaction = FrmMain.pTransaction; }

            for (int i = 0; i < iCount; i++)
            {
                #region Setting of parameter value to stored procedure.
                ajtu.Parameters["Modified_By"].Value = FrmMain.psEmployee_id;
                ajtu.Parameters["Position_Code"].Value = ajvp["Position_Code"];
                ajtu.Parameters["Serial_No"].Value = akbo[i]["Serial_No"];
                // The two parameters always take opposite values: Modified true with
                // Transaction_Detail_Code false when akbz is checked, and the reverse when it is
                // not.
                if (akbz.Checked)
                {
                    ajtu.Parameters["Modified"].Value = true;
                    ajtu.Parameters["Transaction_Detail_Code"].Value = false;
                }
                else
                {
                    ajtu.Parameters["Modified"].Value = false;
                    ajtu.Parameters["Transaction_Detail_Code"].Value = true;
                }
                ajtu.Parameters["Creation_TS"].Value = FrmMain.pdTimeStamp;
                // Modified_TS comes from the serial row itself, while Creation_TS uses the shared
                // FrmMain timestamp.
                ajtu.Parameters["Modified_TS"].Value = akbo[i]["Modified_TS"];
                #endregion

                // Add new records in stored procedure.
                try
                {
                    // Gated on ajvy in the same way as the sales saves, so the serial writes still
                    // run after an earlier failure unless that failure cleared the flag.
                    if (ajvy)
                    {
                        ajtu.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
        }

        #endregion
        #region Other Procedures
        #region CustomerCancel

        /// <summary>
        /// Cancel the current modification and restore the positions.
        /// </summary>
        private void CustomerCancel()
        {
            // The change and edit flags are cleared before anything else, ahead of reloading the
            // grids.
            ajwc = false;
            ajwe = false;
            ajzk.Select();

            // Reset grid's datasource.
            akgh.DataSource = null;

            // Pending edits are undone only when the master view has rows; with none, the cart is
            // simply cleared further down.
            if (ajzt.Count > 0)
            {
                // CancelCurrentEdit discards the binding manager's pending edit. The position read
                // afterwards is used to choose a key to return to.
                this.BindingContext[ajzt].CancelCurrentEdit();
                int iPosition = this.BindingContext[ajzt].Position;

                if (iPosition != -1)
                {
                    string lsKeyCode = "";
                    // The key comes from the row before the current one, or from row 0 when
                    // already at the top. Example: at position 3 the key is read from row 2.
                    if (iPosition > 0)
                    {
                        lsKeyCode = ajzt[iPosition - 1]["Key_Code"].ToString();
                    }
                    else
                    {
                        lsKeyCode = ajzt[0]["Key_Code"].ToString();
                    }

                    try
                    {
                        if (this.BindingContext[ajzt].Position != -1)
                        {
                            // RejectChanges reverts the underlying DataRow to its last accepted
                            // values. Any exception, such as a position that is no longer valid,
                            // is swallowed.
                            ajzt[this.BindingContext[ajzt].Position].Row.RejectChanges();
                        }
                    }
                    catch
                    {
                    }

                    // Only when ajvs was set is the chosen key written back into akio, and ajvs is
                    // cleared first.
                    if (ajvs)
                    {
                        ajvs = false;
                        akio.EditValue = lsKeyCode;
                    }
                }
            }

            // The serial table is cleared when akbo has rows, and the CS table when it has rows,
            // so both are empty before the reload.
            if (akbo.Count > 0)
            {
                ajzx.InventorySerial.Clear();
            }

            if (ajzx.InventoryCS.Rows.Count > 0)
            {
                ajzx.InventoryCS.Clear();
            }

            // Reset and refresh grid.
            if (ajzt.Count == 0)
            {
                try
                {
                    // Clearing the cart table can throw, for example when ajvo has no table. That
                    // is ignored so the grid can still be reset.
                    ajvo.Table.Clear();
                }
                catch
                {
                }
                ChangeGridState(false);
                ClearTotals();
            }
            else
            {
                // With positions left, the sale for the code in ajzk is reloaded rather than
                // cleared.
                LoadSale(ajzk.Text);
            }

            // Fill grid's datasource.
            akgh.DataSource = ajvo;

            // Final flag state after a cancel: not editing and not changed, with ajvx and ajvz set
            // to true.
            ajvs = false;
            ajvr = false;
            ajwc = false;
            ajvx = true;
            ajwe = false;
            ajwf = false;
            ajwg = false;
            ajvz = true;

            FormatAmountTextBoxes();
            RefreshColor(ajvl);
        }
        #endregion
        #region DeleteRecord

        /// <summary>
        /// Remove the selected cart item, or delete the whole position.
        /// </summary>
        private void DeleteRecord()
        {
            // Two modes. If ajzk does not have focus and the cart has rows, cart lines are removed
            // in memory and the method returns. Otherwise the whole current position is deleted in
            // the database.
            if (!ajzk.Focused & ajvo.Count > 0)
            {
                // Removing a line first moves the form into edit mode unless it is already in one
                // of the two edit states.
                if (!ajvs && !ajvr)
                {
                    EditRecord();
                }

                // Set cursor focus on gridView
                akgi.Focus();
                akgi.SelectRow(akgi.FocusedRowHandle);

                // The row to remove is the binding manager's current position in ajvo, after the
                // grid row has been focused and selected.
                int iPosition = this.BindingContext[ajvo].Position;
                string lsCode = "";

                // Removing row(s) from grid.
                if (ajvo[iPosition]["Transaction_Type"].ToString().Trim() == "PACKAGE")
                {
                    // A PACKAGE row is removed together with every row whose Parent_Code or
                    // Inventory_Code equals the package code.
                    lsCode = ajvo[iPosition]["Inventory_Code"].ToString().Trim();
                    this.BindingContext[ajvo].RemoveAt(iPosition);

                    // The scan runs backwards so removals do not shift rows that are still to be
                    // checked. Example: for [A, P, c1, c2], after P goes the loop removes c2 and
                    // then c1, and keeps A.
                    for (int i = ajvo.Count - 1; i >= 0; i--)
                    {
                        if (ajvo[i]["Parent_Code"].ToString().Trim() == lsCode | ajvo[i]["Inventory_Code"].ToString().Trim() == lsCode)
                        {
                            this.BindingContext[ajvo].RemoveAt(i);
                        }
                    }
                }
                else if (ajvo[iPosition]["Transaction_Type"].ToString().Trim() != "PAYMENT" & ajvo[iPosition]["Transaction_Type"].ToString().Trim() != "A8")
                {
                    this.BindingContext[ajvo].RemoveAt(iPosition);
                }

                // Refresh Grid
                akgi.Focus();
                if (this.BindingContext[ajvo].Count > 0)
                {
                    akgi.SelectRow(0);
                    akgi.CloseEditor();
                }

                // Update Master Field
                ajwc = false;
                // The master row's Position_Code is written from ajzk and committed with EndEdit,
                // with ajwc cleared during the write and left true afterwards.
                ajzt[this.BindingContext[ajzt].Position]["Position_Code"] = ajzk.Text;
                ajzt[this.BindingContext[ajzt].Position].EndEdit();
                ajwc = true;
                ajvx = true;

                // Totals are recomputed from the remaining lines, and the early return skips all
                // database work.
                CalculateTotals();
                return;
            }

            // Database delete of the current master position. With no current row (-1) there is
            // nothing to delete.
            int iPositionRow = this.BindingContext[ajzt].Position;

            if (iPositionRow == -1)
            {
                return;
            }

            #region Setting of parameter value to stored procedure.
            ajvz = false;

            // The connection is opened if it is closed, and a ReadCommitted transaction is stored
            // in FrmMain.pTransaction. Both delete commands are enlisted in it.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

            ajuw.Transaction = FrmMain.pTransaction;
            ajuv.Transaction = FrmMain.pTransaction;

            // ajuw is keyed by the row's Code and ajuv by its Modified_TS, both read before any
            // change to the row.
            ajuw.Parameters["Original_Code"].Value = ajzt[iPositionRow].Row["Code"];
            ajuv.Parameters["Modified_TS"].Value = ajzt[iPositionRow].Row["Modified_TS"];
            #endregion

            // ajvy is reset to true before the steps. Any failure that RollbackWithMessage reports is expected to
            // clear it, and that stops the master delete and the commit.
            ajvy = true;

            try
            {
                // ajuw always runs first. A failure here is reported, and ajuv and the commit are
                // skipped only through the ajvy flag.
                ajuw.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }

            try
            {
                if (ajvy)
                {
                    // The row leaves the binding only after ajuv succeeds, so a failed delete
                    // leaves the position visible.
                    ajuv.ExecuteNonQuery();
                    this.BindingContext[ajzt].RemoveAt(iPositionRow);
                }
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }

            // Commit transaction.
            if (ajvy)
            {
                try
                {
                    // Commit runs only while ajvy is still true, and a failed commit is reported
                    // through the same rollback path.
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }

            // The connection is closed in every outcome, including after failures.
            FrmMain.ConnectionStd.Close();

            // After a failure the grids and flags are left as they were, and no reload happens.
            if (!ajvy)
            {
                return;
            }

            // Reset grid's datasource.
            akgh.DataSource = null;

            // Reset and refresh grid.
            ajzk.Select();
            // When the last position has been deleted, the cart is cleared; otherwise the current
            // sale and its customer are reloaded.
            if (ajzt.Count == 0)
            {
                try
                {
                    ajvo.Table.Clear();
                }
                catch
                {
                }
                ChangeGridState(false);
                ClearTotals();
            }
            else
            {
                LoadSale(ajzk.Text);
                LoadCustomer();
            }

            // Fill grid's datasource.
            akgh.DataSource = ajvo;

            // Same flag reset as CustomerCancel, except that ajvx is not set here and
            // FormatAmountTextBoxes is not called.
            ajvs = false;
            ajvr = false;
            ajwc = false;
            ajwe = false;
            ajwf = false;
            ajwg = false;
            ajvz = true;

            RefreshColor(ajvl);
        }
        #endregion
        #region RemoveSerial

        /// <summary>
        /// Handling serial grid after user clicked remove button.
        /// </summary>
        private void RemoveSerial()
        {
            // Removing a serial enters edit mode first if the form is not already editing.
            if (!ajvs && !ajvr)
            {
                EditRecord();
            }

            // Set cursor focus on gridView
            akjx.Focus();
            akjx.SelectRow(akjx.FocusedRowHandle);

            // Removing row(s) from grid.
            this.BindingContext[akbo].RemoveAt(this.BindingContext[akbo].Position);

            // Refresh Grid
            akjx.Focus();
            if (akbo.Count > 0) { akjx.SelectRow(0); }

            // ajwd, ajwc and ajvx are set so the serial change is counted as unsaved.
            ajwd = true;
            ajwc = true;
            ajvx = true;
        }
        #endregion
        #region RemovePayment

        /// <summary>
        /// Handling payment grid after user clicked remove button.
        /// </summary>
        private void RemovePayment()
        {
            // Same pattern as RemoveSerial, applied to the payment view akct.
            if (!ajvs && !ajvr)
            {
                EditRecord();
            }

            // Set cursor focus on gridView
            akke.Focus();
            akke.SelectRow(akke.FocusedRowHandle);

            // Removing row(s) from grid.
            this.BindingContext[akct].RemoveAt(this.BindingContext[akct].Position);

            // Refresh Grid
            akke.Focus();
            if (akct.Count > 0) { akke.SelectRow(0); }

            ajwc = true;
            ajvx = true;
        }
        #endregion
        #region DialogAction

        /// <summary>
        /// Dialog box appears to prompt user about save action.
        /// </summary>
        private void DialogAction()
        {
            // The prompt appears only when there are changes and the cart has rows. Otherwise only
            // the trailing flag reset runs.
            if (ajwc && this.BindingContext[ajvo].Count != 0)
            {
                if (ajvs || ajvr)
                {
                    // Save or no
                    ajxx = ajvq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

                    // Answering No cancels and reloads. Any other answer, including Cancel, goes
                    // on to save through SaveRecord.
                    if (ajxx == DialogResult.No)
                    {
                        ajvx = false;
                        CustomerCancel();
                    }
                    else
                    {
                        SaveRecord();
                    }
                }
                else
                {
                    // Changes made outside the two edit states are discarded without asking.
                    CustomerCancel();
                }
            }

            // ajvx is cleared and ajvz set on every path, whether or not the prompt was shown.
            ajvx = false;
            ajvz = true;
        }
        #endregion
        #region RefreshColor

        /// <summary>
        /// Refresh form's color, if any.
        /// </summary>
        private void RefreshColor(LorveNiaEnum.RefreshToolbarText _FormToolbarRefresh)
        {
            // Passes the "SALESRT" key so the shared helper applies this screen's colors.
            ajvq.RefreshColor(this, _FormToolbarRefresh, "SALESRT");
        }
        #endregion
        #region FrmSalesOutRefresh

        /// <summary>
        /// Sets the parent form's BackColor to AliceBlue and straight back to its old value. The
        /// color ends unchanged; what remains is the change notification and repaint raised by each
        /// assignment.
        /// </summary>
        private void FrmSalesOutRefresh()
        {
            Color myColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = myColor;
        }
        #endregion
        #region SaveFormState

        /// <summary>
        /// When the argument is true, the seven grid layouts are written to the registry and the
        /// method returns. When it is false, five layouts are copied into memory streams and then
        /// all seven are restored from the registry.
        /// </summary>
        private void SaveFormState(Boolean _blCustomize)
        {
            Boolean lbSaveCondition = _blCustomize;

            if ((lbSaveCondition == true))
            {
                // Each registry key is remoteKeyPath + form Text + control Name, joined with no
                // separator, so a change to the form's Text points at different keys.
                akdt.SaveLayoutToRegistry(FrmMain.remoteKeyPath + this.Text + akdt.Name);
                akdp.SaveLayoutToRegistry(FrmMain.remoteKeyPath + this.Text + akdp.Name);
                akey.SaveLayoutToRegistry(FrmMain.remoteKeyPath + this.Text + akey.Name);
                akeo.SaveLayoutToRegistry(FrmMain.remoteKeyPath + this.Text + akeo.Name);
                akfn.SaveLayoutToRegistry(FrmMain.remoteKeyPath + this.Text + akfn.Name);
                akgi.SaveLayoutToRegistry(FrmMain.remoteKeyPath + this.Text + akgi.Name);
                akhl.SaveLayoutToRegistry(FrmMain.remoteKeyPath + this.Text + akhl.Name);
                return;
            }

            // Each stream is rewound before writing, so the new layout overwrites the old one. It
            // is rewound again afterwards so a later read starts at the beginning. akgi and akhl
            // get no stream copy.
            akkw.Seek(0, SeekOrigin.Begin);
            akdt.SaveLayoutToStream((akkw));
            akkw.Seek(0, SeekOrigin.Begin);
            akkx.Seek(0, SeekOrigin.Begin);
            akdp.SaveLayoutToStream((akkx));
            akkx.Seek(0, SeekOrigin.Begin);
            akky.Seek(0, SeekOrigin.Begin);
            akey.SaveLayoutToStream((akky));
            akky.Seek(0, SeekOrigin.Begin);
            akkz.Seek(0, SeekOrigin.Begin);
            akeo.SaveLayoutToStream((akkz));
            akkz.Seek(0, SeekOrigin.Begin);
            akla.Seek(0, SeekOrigin.Begin);
            akfn.SaveLayoutToStream((akla));
            akla.Seek(0, SeekOrigin.Begin);

            // The restore runs after the stream copies, so the layouts held in memory are those
            // from before the registry values were applied.
            akdt.RestoreLayoutFromRegistry(FrmMain.remoteKeyPath + this.Text + akdt.Name);
            akdp.RestoreLayoutFromRegistry(FrmMain.remoteKeyPath + this.Text + akdp.Name);
            akey.RestoreLayoutFromRegistry(FrmMain.remoteKeyPath + this.Text + akey.Name);
            akeo.RestoreLayoutFromRegistry(FrmMain.remoteKeyPath + this.Text + akeo.Name);
            akfn.RestoreLayoutFromRegistry(FrmMain.remoteKeyPath + this.Text + akfn.Name);
            akgi.RestoreLayoutFromRegistry(FrmMain.remoteKeyPath + this.Text + akgi.Name);
            akhl.RestoreLayoutFromRegistry(FrmMain.remoteKeyPath + this.Text + akhl.Name);
        }
        #endregion
        #region gridView_PopupMenuShowing
        // 客制化表格畫面
        private void gridView_PopupMenuShowing(object sender,
            DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridMenuType gmType = e.MenuType;

            int _intGridMenu_InGrid = (int)DevExpress.XtraGrid.Views.Grid.GridMenuType.Column;
            // The GridMenuType value is cast to int and back before comparing, which works the
            // same as comparing the enum directly. Only column-header menus are changed.
            if (gmType == (DevExpress.XtraGrid.Views.Grid.GridMenuType)_intGridMenu_InGrid)
            {
                DevExpress.XtraGrid.Menu.GridViewMenu gvMenu = e.Menu;

                // The items are addressed by index, so any change in the menu's item order changes
                // which items get disabled.
                gvMenu.Items[3].Enabled = false; // 设置分组不可用
                gvMenu.Items[4].Enabled = false; // 分组列不可用
            }
        }
        #endregion
        #region gridView_PopupMenuShowing_GroupBy
        // Handling the group panel menu of the PopupMenuShowing event.
        void gridView_PopupMenuShowing_GroupBy(object sender,
            DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu;

            int _intGridMenu_InGroupPanel = (int)DevExpress.XtraGrid.Views.Grid.GridMenuType.Group;

            // Only the group-panel menu gets the extra item, which is added each time this event
            // fires for that menu.
            if (e.MenuType == (DevExpress.XtraGrid.Views.Grid.GridMenuType)_intGridMenu_InGroupPanel)
            {
                menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;

                // The new item's click is wired to RestoreGridLayout_Click.
                DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(
                    "Whole Group",
                    new EventHandler(RestoreGridLayout_Click));
                item.Tag = e.Menu;

                // The added item carries the menu in Tag so that the RestoreGridLayout_Click handler can tell which
                // group panel raised it.
                menu.Items.Add(item);
            }
        }
        #endregion
        #endregion
        #region Others
        /// <summary>
        /// Save form state before closing.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">Invoke CancelEventArgs to cancel closing the form.</param>
        private void FrmSalesOut_FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Initialize GeneralPurpose.
            LorveNiaDAL.GeneralPurpose lcGeneralP = ajvq;

            // Declaration and initialization of get form x, y-axis position.
            int liFunctionX = ajwl;
            // X is taken from ajwl and Y from ajwk before both are passed to the shared helper.
            int liFunctionY = ajwk;

            // Save form x, y-axis position to registry.
            lcGeneralP.SaveFormState(this, liFunctionX, liFunctionY);

            // Save grid layouts to registry.
            bool lbSaveLayout = true;
            // With true, SaveFormState writes the layouts to the registry and returns before the
            // stream and restore branch.
            SaveFormState(lbSaveLayout);

            // Save prompt.
            DialogAction();

            // These flags are cleared after the prompt so nothing left over from the prompt
            // affects the close.
            ajvs = false;
            ajvr = false;
            ajwc = false;

            // These FrmMain globals tell the main form which menu and toolbar state to apply after
            // this screen closes.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCSRTA;

            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            FrmSalesOutRefresh();

            // This handler never sets e.Cancel, so the close always proceeds. The form is disposed
            // directly from here, after the flags and the parent repaint.
            base.Dispose();
        }
        #endregion
        #endregion
    }
    #endregion
}
#endregion
