/*
 * Runs the quick-detail part of an inventory transfer form: a grid where serials are entered, and
 * a second grid of detail lines. Edits in the serial grid set lbQDChange; on the next mouse-down
 * or row validation the row is committed and RetrieveData fills it from dvStock and appends a new
 * blank row. When the grid loses focus, DeleteEmpty prunes the serial list and the surviving
 * count, scaled by the base unit, is written back to the current dvInvenMaster row. The StockSI
 * overloads post a quantity (and optionally an amount) from the lsPosting location to the
 * lsInvenNoTul location; CheckFilled fills those two fields, so it has to succeed first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
namespace LorveNia
{
    public partial class FrmInventoryTR : MDIForm
    {
        /// <summary>
        /// Runs only after a cell edit has set lbQDChange. It commits the pending editor value into
        /// the current row, clears the flag so the lookup runs once per edit, and then lets
        /// RetrieveData look up the serial just typed.
        /// </summary>
        private void gvQuickDetail_MouseDown(object sender, EventArgs e)
        {
            if (lbQDChange == true)
            {
                gvQuickDetailSummary.CloseEditor();
                gvQuickDetailSummary.UpdateCurrentRow();
                lbQDChange = false;
                RetrieveData();
            }
        }
        /// <summary>
        /// Does the same as gvQuickDetail_MouseDown for row validation, so a serial is looked up
        /// whichever of the two events fires first; the cleared flag keeps the second event from
        /// repeating the lookup.
        /// </summary>
        private void gvQuickDetail_ValidatedRow(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (lbQDChange == true)
            {
                gvQuickDetailSummary.CloseEditor();
                gvQuickDetailSummary.UpdateCurrentRow();
                lbQDChange = false;
                RetrieveData();
            }
        }
        /// <summary>
        /// Only marks that an edit happened; the lookup waits for gvQuickDetail_MouseDown or
        /// gvQuickDetail_ValidatedRow.
        /// </summary>
        private void gvQuickDetail_CellValueChanged(object sender, EventArgs e)
        {
            lbQDChange = true;
        }
        /// <summary>
        /// In add or modify mode this turns the serial list into a quantity on the current master
        /// row before returning to the quick-input panel; in view mode it only switches panels.
        /// </summary>
        private void gvQuickDetail_LostFocus(object sender, EventArgs e)
        {
            if (pModify == true || pAdd == true)
            {
                DeleteEmpty();
                double lm = 0;
                double lmBaseUnit = 0;
                // After DeleteEmpty every remaining row is a posted, unique serial, so the row
                // count is the raw quantity.
                lm = Convert.ToDouble(dvInventory.Count);
                int liIndex = this.BindingContext[dvInvenMaster].Position;

                // For items counted by serial quantity, the count is turned into base units and
                // rounded with the application's decimal places and rounding mode. For example, 12
                // serials with a base unit of 6 give 2.
                if (Convert.ToBoolean(dvInvenMaster[liIndex]["flSerialQty"]) == true)
                {
                    lmBaseUnit = FrmMain.GetBaseUnit(dvInvenMaster[liIndex]["chaInvenCode"].ToString(), dvInvenMaster[liIndex]["chaLocationCodeFrom"].ToString());
                    lm = Convert.ToDouble(decimal.Round(Convert.ToDecimal(lm / lmBaseUnit), FrmMain.piDecimal, FrmMain.pMRound));
                }
                // The exchange-rate column is the quantity times lmExch, rounded the same way, so
                // 2 units at an lmExch of 1.5 store 3; a zero quantity stores 0 without
                // multiplying.
                if (lm != 0)
                {
                    dvInvenMaster[liIndex]["dqExchRate"] = Math.Round(lm * lmExch, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    dvInvenMaster[liIndex]["dqExchRate"] = 0;
                }
                dvInvenMaster[liIndex]["dqWPInvenPrice"] = lm;
                // The row edit is ended before CalculateTotals so the totals read the new price
                // and rate.
                dvInvenMaster[liIndex].EndEdit();
                CalculateTotals();
            }
            ShowQuickInput();
        }

        /// <summary>
        /// Commits the grid editor and then cleans dvInventory in two passes: first it drops rows
        /// with a blank serial or not marked posted, then it drops repeated serials and keeps one
        /// row for each serial value.
        /// </summary>
        private void DeleteEmpty()
        {
            gvQuickDetailSummary.CloseEditor();
            bool lbRow = gvQuickDetailSummary.UpdateCurrentRow();
            //Remove lines without serial or not posted
            for (int i = dvInventory.Count - 1; i >= 0; i--)
            {
                string lsValue;
                try
                {
                    // A read that throws is treated as an empty serial, so that row is deleted.
                    lsValue = dvInventory[i]["chaInvenSerial"].ToString().Trim();
                }
                catch
                {
                    lsValue = "";
                }
                // The non-short-circuit | evaluates both tests; either a blank serial or flPosted
                // false removes the row.
                if ((string.IsNullOrEmpty(lsValue) == true) | (Convert.ToBoolean(dvInventory[i]["flPosted"]) == false))
                {
                    dvInventory[i].Delete();
                }
            }
            
            string chaInvenSave = "";
            string chaInvenS = "";
            //Serial No Cannot be Duplicated
            dvInventory.Sort = "chaInvenSerial"; //Sort for Removing Duplicate
            // Once the view is sorted by serial, equal serials are adjacent. Walking backwards,
            // each row is compared with the last serial kept, so in A, B, B, B only the last B
            // survives. The first pass removed blank serials, so the empty starting value of
            // chaInvenS matches no remaining row.
            for (int i = dvInventory.Count - 1; i >= 0; i--)
            {
                chaInvenSave = dvInventory[i]["chaInvenSerial"].ToString().Trim();
                if (chaInvenS == chaInvenSave)
                {
                    dvInventory[i].Delete();
                }
                else
                {
                    chaInvenS = chaInvenSave;
                }
            }
            dvInventory.Sort = "";//Turn Off Sorting

        }

        /// <summary>
        /// Feeds two custom grid summaries that count only posted lines; the summary item's Tag
        /// picks the kind, where 1 sums the field's values and 2 counts rows. The running totals
        /// are form fields, reset at Start, added to on each Calculate and handed to TotalValue at
        /// Finalize.
        /// </summary>
        private void OnCustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            int iTag = Convert.ToInt32(((DevExpress.XtraGrid.GridSummaryItem)e.Item).Tag);
            DevExpress.XtraGrid.Views.Grid.GridView gridview = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
            {
                liQuantity = 0;
                lmSummaryAmt = 0;
            }
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
            {
                // Both summary kinds test flPosted for each row, so unposted lines add neither
                // value nor count; for example, rows of 5 (posted), 3 (unposted) and 2 (posted)
                // give a sum of 7 and a count of 2.
                bool lbPosted = Convert.ToBoolean(gridview.GetRowCellValue(e.RowHandle, "flPosted"));
                switch (iTag)
                {
                    case 1: // sum of posted values
                        if (lbPosted == true)
                        {
                            lmSummaryAmt += Convert.ToDouble(e.FieldValue);
                        }
                        break;
                    case 2: // count of posted lines
                        if (lbPosted == true)
                        {
                            liQuantity++;
                        }
                        break;
                }
            }
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                switch (iTag)
                {
                    case 1:
                        e.TotalValue = lmSummaryAmt;
                        break;
                    case 2:
                        e.TotalValue = liQuantity;
                        break;
                }
            }
        }
        /// <summary>
        /// Pushes the editor value into the row, recalculates the total summaries (including the
        /// posted-only ones above) and then runs the focused-row logic, in that order, so the
        /// focused-row logic sees the updated totals.
        /// </summary>
        private void SaveRowGridForGridView(object sender, EventArgs e)
        {
            bool r = gvQuickDetailSummary.PostEditor();
            gvQuickDetailSummary.UpdateTotalSummary();
            ViewAfterFocusedRowChanged(sender, e);
        }
        /// <summary>
        /// Shows rows whose expiry date is before today in a dim system colour and with a
        /// struck-out font. Rows without a date keep the default look.
        /// </summary>
        private void gvQuickDetailSummary_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView sView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            System.DateTime ldDate = System.DateTime.Today;

            if (sView.GetRowCellValue(e.RowHandle, "dtExpire") == null)
            {
                return;
            }
            // If the cell value is not a DateTime, the cast throws and the empty catch leaves the
            // row unstyled, so painting never fails on a bad value.
            try
            {
                DateTime ldtExpire;
                ldtExpire = (DateTime)sView.GetRowCellValue(e.RowHandle, "dtExpire");
                ldDate = ldtExpire;
                if (System.DateTime.Compare(ldDate, System.DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = System.Drawing.SystemColors.ControlDark;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the module button index to 0 and shows the quick-input panel. While adding or
        /// modifying, only Save, Restore and Delete stay enabled on the toolbar; otherwise the
        /// form's normal toolbar text is restored.
        /// </summary>
        private void ShowQuickInput()
        {
            liModuleButtonIndex = 0;
            pnlQuickInput.BringToFront();
            if (pModify == true || pAdd == true)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(this.gsRefreshToolbarText);
            }
            gvQuickDetail.Focus();
        }
            
        /// <summary>
        /// Reloads the serial table for one inventory code. The grid is unbound while the table is
        /// cleared and filled, then bound again to dvInventory.
        /// </summary>
        private void LoadStockLocation(string lsInvenCode)
        {
            gcQuickDetailSummary.DataSource = null;
            try
            {
                dsInven.InventorySerial.Clear();
            }
            catch
            {
            }
            OdbcParameter ProcParam = cmdSICheck.Parameters["varInvenCode"];
            ProcParam.Value = lsInvenCode;
            // The shared connection is opened only if it is closed and is closed after the load. A
            // failed query is swallowed, leaving the table empty.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsInven.InventorySerial.Load(cmdSICheck.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();

            // AcceptChanges marks the loaded rows as unchanged, so only rows edited later count as
            // changes.
            dsInven.InventorySerial.AcceptChanges();
            gcQuickDetailSummary.DataSource = dvInventory;
            GridMenu.pbIsSelectAll = true;
        }
        //Take over the stock data of the entered serial
        private void RetrieveData()
        {
            // Works on the row at the form field liIndex, not on the focused grid row. An empty
            // list has no row to read, so the method returns at once.
            if (dvInventory.Count == 0)
            {
                return;
            }
            // DataView.Find searches on the view's sort key, so dvStock must be sorted by serial;
            // it returns -1 when the serial is not found.
            int i = dvStock.Find(dvInventory[liIndex]["chaInvenSerial"]);
            if (i != -1)
            {
                // The found stock row supplies its slip number, date, location, the chaInvenNoThai
                // value and expiry date, and the line is marked posted so DeleteEmpty and the
                // posted-only summaries keep it.
                dvInventory[liIndex]["intNoInvenSI"] = dvStock[i]["intNoInvenSI"];
                dvInventory[liIndex]["dtDate"] = dvStock[i]["dtDate"];
                dvInventory[liIndex]["chaLocationCode"] = dvStock[i]["chaLocationCode"];
                dvInventory[liIndex]["chaInvenNoThai"] = dvStock[i]["chaInvenNoThai"];
                dvInventory[liIndex]["dtExpire"] = dvStock[i]["dtExpire"];
                dvInventory[liIndex]["flPosted"] = true;
                dvInventory[liIndex].EndEdit();
                gvQuickDetailSummary.UpdateCurrentRow();

                // After a hit, a blank row is appended and committed so the next serial can be
                // typed at once. Focus then moves one row down, to the quantity column.
                BindingContext[dvInventory].AddNew();

                BindingContext[dvInventory].EndCurrentEdit();

                gcQuickDetailSummary.RefreshDataSource();
                gvQuickDetailSummary.FocusedColumn = col_QDQty;
                gvQuickDetailSummary.FocusedRowHandle = gvQuickDetailSummary.FocusedRowHandle + 1;
                gcQuickDetailSummary.Focus();
                return;
            }
            // An unknown non-empty serial brings up the not-found message and the row stays
            // unposted, so DeleteEmpty later removes it; an empty serial is passed over without a
            // message.
            if (!string.IsNullOrEmpty(dvInventory[liIndex]["chaInvenSerial"].ToString()))
            {
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
            }
        }
        /// <summary>
        /// Moves lmQty of one item from lsPosting to lsInvenNoTul. For each location cmdSICheckQD
        /// is read first: if it returns a row, cmdSIInsert runs with the quantity read plus the
        /// movement; if it returns none, cmdSIUpdate runs with the signed quantity. It opens no
        /// connection, and commands run only when lbChangedData is true.
        /// </summary>
        private void StockSI(double lmQty, string lsInvenCode)
        {
            double dblQty = 0;
            int liNoInvenSI = 0;
            bool LoopTerminate = true;

            //Source location
            cmdSICheckQD.Parameters["chaInvenCode"].Value = lsInvenCode;
            cmdSICheckQD.Parameters["chaLocationCode"].Value = lsPosting;
            // dataReader is a shared form field and is closed before the next command runs on the
            // connection.
            dataReader = cmdSICheckQD.ExecuteReader();
            if (dataReader.Read())
            {
                dblQty = 0;
                try
                {
                    // An unparsable curQty leaves dblQty at 0; an unparsable slip number shows its
                    // message and the slip number stays at its last value.
                    dblQty = Double.Parse(dataReader["curQty"].ToString());
                }
                catch
                {
                }
                try
                {
                    liNoInvenSI = int.Parse(dataReader["intNoInvenSI"].ToString());
                }
                catch (Exception exception)
                {
                    System.Windows.Forms.MessageBox.Show(exception.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                LoopTerminate = false;
            }
            dataReader.Close();
            if (!LoopTerminate)
            {
                // Both branches pass the quantity read as curQtyAdd, since a zero read is passed
                // as 0; the source side carries no amounts.
                if (dblQty == 0)
                {
                    cmdSIInsert.Parameters["curQtyAdd"].Value = 0;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                }
                else
                {
                    cmdSIInsert.Parameters["curQtyAdd"].Value = dblQty;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                }
                cmdSIInsert.Parameters["curAmt"].Value = 0;
                cmdSIInsert.Parameters["curAmtDiff"].Value = 0;
                cmdSIInsert.Parameters["chaInvenCode"].Value = lsInvenCode;
                cmdSIInsert.Parameters["chaLocationCode"].Value = lsPosting;
                cmdSIInsert.Parameters["intNoInvenSI"].Value = liNoInvenSI;
                try
                {
                    if (lbChangedData == true)
                    {
                        cmdSIInsert.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RecordException(exception.Message);
                }
            }
            else
            {
                // FrmMain.pTransaction is attached to cmdSIUpdate only the first time lbQDPosted
                // is seen false; the flag then stays set, so later calls reuse the command as it
                // is.
                if (!lbQDPosted)
                {
                    cmdSIUpdate.Transaction = FrmMain.pTransaction;
                }
                lbQDPosted = true;
                // The source location is reduced, so 3 units are passed as -3.
                cmdSIUpdate.Parameters["curQty"].Value = lmQty * (-1);
                cmdSIUpdate.Parameters["curQtyAdd"].Value = 0;
                cmdSIUpdate.Parameters["chaInvenCode"].Value = lsInvenCode;
                cmdSIUpdate.Parameters["chaLocationCode"].Value = lsPosting;
                try
                {
                    if (lbChangedData == true)
                    {
                        cmdSIUpdate.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RecordException(exception.Message);
                }
            }

            //Destination location
            LoopTerminate = true;
            // The item code parameter set for the source is reused; only the location changes to
            // the destination.
            cmdSICheckQD.Parameters["chaLocationCode"].Value = lsInvenNoTul;
            dataReader = cmdSICheckQD.ExecuteReader();
            if (dataReader.Read())
            {
                dblQty = 0;
                try
                {
                    dblQty = Double.Parse(dataReader["curQty"].ToString());
                }
                catch
                {
                    dblQty = 0;
                }
                try
                {
                    liNoInvenSI = int.Parse(dataReader["intNoInvenSI"].ToString());
                }
                catch
                {
                }
                LoopTerminate = false;
            }
            dataReader.Close();
            if (!LoopTerminate)
            {
                if (dblQty == 0)
                {
                    // The destination insert adds the moved quantity twice to what was read: with
                    // 10 on hand and 3 moved, curQtyAdd is 10 + 3 + 3 = 16, and curQtyDiff is 3.
                    cmdSIInsert.Parameters["curQtyAdd"].Value = lmQty + lmQty;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                }
                else
                {
                    cmdSIInsert.Parameters["curQtyAdd"].Value = dblQty + lmQty + lmQty;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                }
                cmdSIInsert.Parameters["curAmt"].Value = 0;
                cmdSIInsert.Parameters["curAmtDiff"].Value = 0;
                cmdSIInsert.Parameters["chaInvenCode"].Value = lsInvenCode;
                cmdSIInsert.Parameters["chaLocationCode"].Value = lsInvenNoTul;
                cmdSIInsert.Parameters["intNoInvenSI"].Value = liNoInvenSI;
                try
                {
                    if (lbChangedData == true)
                    {
                        cmdSIInsert.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RecordException(exception.Message);
                }
                // Returning here keeps the destination update below from running after an insert.
                return;
            }
            if (!lbQDPosted)
            {
                cmdSIUpdate.Transaction = FrmMain.pTransaction;
            }
            lbQDPosted = true;
            // The destination is increased by the moved quantity, the mirror of the negative value
            // at the source.
            cmdSIUpdate.Parameters["curQty"].Value = lmQty;
            cmdSIUpdate.Parameters["curQtyAdd"].Value = 0;
            cmdSIUpdate.Parameters["chaInvenCode"].Value = lsInvenCode;
            cmdSIUpdate.Parameters["chaLocationCode"].Value = lsInvenNoTul;
            try
            {
                if (lbChangedData == true)
                {
                    cmdSIUpdate.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                RecordException(exception.Message);
            }
        }
        /// <summary>
        /// Does the same as the quantity-only StockSI, but also carries an amount, read from the
        /// check's curQtyAdd column and written beside each quantity. Parse failures in this
        /// overload are silent and fall back to 0, or to the last slip number.
        /// </summary>
        private void StockSI(double lmQty, double lmAmt, string lsInvenCode)
        {
            double dblQty = 0;
            double dblAmt = 0;
            int liNoInvenSI = 0;
            bool LoopTerminate = true;

            //Source location
            cmdSICheckQD.Parameters["chaInvenCode"].Value = lsInvenCode;
            cmdSICheckQD.Parameters["chaLocationCode"].Value = lsPosting;
            dataReader = cmdSICheckQD.ExecuteReader();
            if (dataReader.Read())
            {
                dblQty = 0;
                dblAmt = 0;
                try
                {
                    dblQty = Double.Parse(dataReader["curQty"].ToString());
                }
                catch
                {
                    dblQty = 0;
                }
                try
                {
                    dblAmt = Double.Parse(dataReader["curQtyAdd"].ToString());
                }
                catch
                {
                    dblAmt = 0;
                }
                try
                {
                    liNoInvenSI = int.Parse(dataReader["intNoInvenSI"].ToString());
                }
                catch
                {
                }
                LoopTerminate = false;
            }
            dataReader.Close();
            if (!LoopTerminate)
            {
                // At the source the insert passes the amount read as curAmt and the moved amount
                // as curAmtDiff, next to the matching quantity fields.
                if (dblQty == 0)
                {
                    cmdSIInsert.Parameters["curQtyAdd"].Value = 0;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                    cmdSIInsert.Parameters["curAmt"].Value = 0;
                    cmdSIInsert.Parameters["curAmtDiff"].Value = lmAmt;
                }
                else
                {
                    cmdSIInsert.Parameters["curQtyAdd"].Value = dblQty;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                    cmdSIInsert.Parameters["curAmt"].Value = dblAmt;
                    cmdSIInsert.Parameters["curAmtDiff"].Value = lmAmt;
                }
                cmdSIInsert.Parameters["chaInvenCode"].Value = lsInvenCode;
                cmdSIInsert.Parameters["chaLocationCode"].Value = lsPosting;
                cmdSIInsert.Parameters["intNoInvenSI"].Value = liNoInvenSI;
                try
                {
                    if (lbChangedData == true)
                    {
                        cmdSIInsert.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RecordException(exception.Message);
                }
            }
            else
            {
                if (!lbQDPosted)
                {
                    cmdSIUpdate.Transaction = FrmMain.pTransaction;
                }
                lbQDPosted = true;
                // The update lowers the source's quantity and amount by the moved values; moving 3
                // units worth 45 passes -3 and -45.
                cmdSIUpdate.Parameters["curQty"].Value = lmQty * (-1);
                cmdSIUpdate.Parameters["curQtyAdd"].Value = lmAmt * (-1);
                cmdSIUpdate.Parameters["chaInvenCode"].Value = lsInvenCode;
                cmdSIUpdate.Parameters["chaLocationCode"].Value = lsPosting;
                try
                {
                    if (lbChangedData == true)
                    {
                        cmdSIUpdate.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RecordException(exception.Message);
                }
            }

            //Destination location
            LoopTerminate = true;
            cmdSICheckQD.Parameters["chaLocationCode"].Value = lsInvenNoTul;
            dataReader = cmdSICheckQD.ExecuteReader();
            if (dataReader.Read())
            {
                dblQty = 0;
                dblAmt = 0;
                try
                {
                    dblQty = Double.Parse(dataReader["curQty"].ToString());
                }
                catch
                {
                    dblQty = 0;
                }
                try
                {
                    dblAmt = Double.Parse(dataReader["curQtyAdd"].ToString());
                }
                catch
                {
                    dblAmt = 0;
                }
                try
                {
                    liNoInvenSI = int.Parse(dataReader["intNoInvenSI"].ToString());
                }
                catch
                {
                }
                LoopTerminate = false;
            }
            dataReader.Close();
            if (!LoopTerminate)
            {
                if (dblQty == 0)
                {
                    // The destination insert doubles the movement on top of the values read, for
                    // the amount as well as the quantity: an amount of 100 with 45 moved gives 100
                    // + 45 + 45 = 190, and curAmtDiff is 45.
                    cmdSIInsert.Parameters["curQtyAdd"].Value = lmQty + lmQty;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                    cmdSIInsert.Parameters["curAmt"].Value = lmAmt + lmAmt;
                    cmdSIInsert.Parameters["curAmtDiff"].Value = lmAmt;
                }
                else
                {
                    cmdSIInsert.Parameters["curQtyAdd"].Value = dblQty + lmQty + lmQty;
                    cmdSIInsert.Parameters["curQtyDiff"].Value = lmQty;
                    cmdSIInsert.Parameters["curAmt"].Value = dblAmt + lmAmt + lmAmt;
                    cmdSIInsert.Parameters["curAmtDiff"].Value = lmAmt;
                }
                cmdSIInsert.Parameters["chaInvenCode"].Value = lsInvenCode;
                cmdSIInsert.Parameters["chaLocationCode"].Value = lsInvenNoTul;
                cmdSIInsert.Parameters["intNoInvenSI"].Value = liNoInvenSI;
                try
                {
                    if (lbChangedData == true)
                    {
                        cmdSIInsert.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RecordException(exception.Message);
                }
                return;
            }
            if (!lbQDPosted)
            {
                cmdSIUpdate.Transaction = FrmMain.pTransaction;
            }
            lbQDPosted = true;
            // With no row found, the destination is raised by the moved quantity and amount as
            // positive values.
            cmdSIUpdate.Parameters["curQty"].Value = lmQty;
            cmdSIUpdate.Parameters["curQtyAdd"].Value = lmAmt;
            cmdSIUpdate.Parameters["chaInvenCode"].Value = lsInvenCode;
            cmdSIUpdate.Parameters["chaLocationCode"].Value = lsInvenNoTul;
            try
            {
                if (lbChangedData == true)
                {
                    cmdSIUpdate.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                RecordException(exception.Message);
            }
        }
        /// <summary>
        /// Checks that the current stock detail row names both a source and a destination, and
        /// stores them in lsPosting and lsInvenNoTul for StockSI to use. It returns false when
        /// there is no current row, or after flagging the missing field; if both are empty, only
        /// the source combo is flagged.
        /// </summary>
        private bool CheckFilled()
        {
            int liPosition = this.BindingContext[dvInvenDetailStock].Position;
            if (liPosition == -1)
            {
                return false;
            }
            lsPosting = dvInvenDetailStock[liPosition]["chaStockFrom"].ToString();
            lsInvenNoTul = dvInvenDetailStock[liPosition]["chaStockTo"].ToString();
            if (!(string.IsNullOrEmpty(lsPosting) || string.IsNullOrEmpty(lsInvenNoTul)))
            {
                return true;
            }
            string lsMessage = FrmMain.GetWord("Inputdata");
            if (string.IsNullOrEmpty(lsPosting))
            {
                errpInvenTR.SetError(cmbStockFrom, lsMessage);
            }
            else
            {
                errpInvenTR.SetError(cmbStockTo, lsMessage);
            }
            MessageBox.Show(lsMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            return false;
        }
        /// <summary>
        /// Finds a unit description by code with a linear search of oMiscTableUNList. If no code
        /// matches, the loop ends on the last entry and that entry's description is returned; an
        /// empty list returns the description of a new MiscTable.
        /// </summary>
        private string GetUnitDescription(string lsCode)
        {
            MiscTable oMiscTable = new MiscTable();
            for (int i = 0; i < oMiscTableUNList.Count; i++)
            {
                oMiscTable = (MiscTable)oMiscTableUNList[i];
                if (oMiscTable.Code == lsCode)
                {
                    break;
                }
            }
            return oMiscTable.Description;
        }
        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            // The end date is moved one day forward and used as an exclusive bound, so rows
            // stamped at any time on the chosen end day still pass. A range from day 1 to day 5
            // becomes dtDate >= day 1 AND dtDate < day 6.
            string lsFirstDate = FrmMain.StringDateOnly(dateEditStart.Value);
            string lsEndDate = FrmMain.StringDateOnly(dtpEndDate.Value.AddDays(1));
            dvInvenMasterPosted.RowFilter = "dtDate >= '" + lsFirstDate + "' AND dtDate < '" + lsEndDate + "'";
        }
        private void PrintReport_Click(object sender, EventArgs e)
        {
            LoadReportData();
            ShowReport();
        }
        /// <summary>
        /// Refills both report tables for the chosen date range before ShowReport runs. Clearing
        /// and loading errors are swallowed, so a failed query leaves that table empty rather than
        /// stopping the print.
        /// </summary>
        private void LoadReportData()
        {
            try
            {
                dsInvenR.InventoryTRDetailR.Clear();
            }
            catch
            {
            }
            try
            {
                dsInvenR.InventoryTRR.Clear();
            }
            catch
            {
            }
            // Both dates are cut to midnight by the round trip through a short date string; the
            // end date then moves one day forward as an exclusive bound, the same as the list
            // filter.
            DateTime ldFirstDate = DateTime.Parse(dateEditStart.Value.ToShortDateString());
            DateTime ldEndDate = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
            ldEndDate = ldEndDate.AddDays(1);
            cmdInvenMaster.Parameters["dtFirstDate"].Value = ldFirstDate;
            cmdInvenMaster.Parameters["dtEndDate"].Value = ldEndDate;
            cmdInvenMasterProposed.Parameters["dtFirstDate"].Value = ldFirstDate;
            cmdInvenMasterProposed.Parameters["dtEndDate"].Value = ldEndDate;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsInvenR.InventoryTRR.Load(cmdInvenMaster.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsInvenR.InventoryTRDetailR.Load(cmdInvenMasterProposed.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }
        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            generalPurpose.PaintTab(sender, e);
        }
        /// <summary>
        /// Rebuilds the stock-location combo list from the from- and to-locations stored in
        /// dvInvenDetail for the current master item, adding the entries for both codes to one
        /// list.
        /// </summary>
        private void SetUnitComboBox()
        {
            string lsCodeFrom = "";
            string lsCodeTo = "";
            int liPosition = this.BindingContext[dvInvenMaster].Position;
            // The filter is cleared first because Find only searches rows that pass the view's
            // filter; dvInvenDetail must be sorted on the inventory code for Find to work.
            dvInvenDetail.RowFilter = "";
            int liFound = dvInvenDetail.Find(dvInvenMaster[liPosition]["chaInvenCode"].ToString().Trim());
            if (liFound != -1)
            {
                lsCodeFrom = dvInvenDetail[liFound]["chaLocationCodeFrom"].ToString().Trim();
                lsCodeTo = dvInvenDetail[liFound]["chaLocationCodeTo"].ToString().Trim();
            }
            oMiscTableStockLocationList.Clear();
            // If the item is not found, both codes stay empty strings and are passed on as they
            // are.
            FrmMain.SetComboBoxDataUN(lsCodeFrom, oMiscTableStockLocationList);
            FrmMain.SetComboBoxDataUN(lsCodeTo, oMiscTableStockLocationList);
        }
        /// <summary>
        /// Loads the InventoryCS table for one item name through cmdSIInsertQD and binds the
        /// quick-detail grid to dvInvenMasterNotPosted. The grid is unbound during the reload, and
        /// load errors leave the table empty.
        /// </summary>
        private void LoadInventoryCS(string lsInvenName)
        {
            gcQuickDetail.DataSource = null;
            try
            {
                if (dsInven.InventoryCS.Rows.Count > 0)
                {
                    dsInven.InventoryCS.Clear();
                }
            }
            catch
            {
            }
            cmdSIInsertQD.Parameters["chaInvenName"].Value = lsInvenName;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsInven.InventoryCS.Load(cmdSIInsertQD.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            gcQuickDetail.DataSource = dvInvenMasterNotPosted;
            // AcceptChanges marks the loaded rows as unchanged, so they are not treated as new
            // rows.
            dsInven.InventoryCS.AcceptChanges();
        }
        /// <summary>
        /// Opens the detail panel for the current master item. Column defaults are set first so
        /// that any row added later starts with status N, a price of 0 and the item's code,
        /// location and name.
        /// </summary>
        private void ShowDetailInput()
        {
            liModuleButtonIndex = 3;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            pnlDetail.BringToFront();
            lsInvenNoTrn = dvInvenMaster[this.BindingContext[dvInvenMaster].Position]["chaInvenCode"].ToString().Trim();
            dvInvenMasterNotPosted.Table.Columns["chaStatus"].DefaultValue = "N";
            dvInvenMasterNotPosted.Table.Columns["dqWPInvenPrice"].DefaultValue = 0;
            dvInvenMasterNotPosted.Table.Columns["chaInvenCode"].DefaultValue = lsInvenNoTrn;
            dvInvenMasterNotPosted.Table.Columns["chaLocationCode"].DefaultValue = dvInvenMaster[this.BindingContext[dvInvenMaster].Position]["chaLocationCode"].ToString().Trim();
            dvInvenMasterNotPosted.Table.Columns["chaInvenName"].DefaultValue = cmbInvenName.Text;
            // Single quotes in the code are doubled so the filter expression stays valid; O'B
            // becomes O''B.
            dvInvenMasterNotPosted.RowFilter = "chaInvenCode = '" + lsInvenNoTrn.Replace("'", "''") + "'";
            if (dvInvenMasterNotPosted.Count == 0)
            {
                // With no detail lines for the item, one default-filled row is added and committed
                // so the grid has a line to edit.
                this.BindingContext[dvInvenMasterNotPosted].AddNew();
                this.BindingContext[dvInvenMasterNotPosted].EndCurrentEdit();
            }
        }
        /// <summary>
        /// Commits the grid editor, stops if CheckDetail fails, then sums dqWPInvenPrice over the
        /// visible detail lines and writes the total to the current master row before going back to
        /// the quick-input panel.
        /// </summary>
        private void DetailConfirm_Click(object sender, EventArgs e)
        {
            gvQuickDetailSummary.CloseEditor();
            bool lbRow = gvQuickDetailSummary.UpdateCurrentRow();
            if (!CheckDetail())
            {
                return;
            }
            double lmTotal = 0;
            double lmValue = 0;
            double lmRate = 0;
            for (int i = 0; i < dvInvenMasterNotPosted.Count; i++)
            {
                try
                {
                    // A value that is not a double, such as a null field, fails the cast and
                    // counts as 0.
                    lmValue = (double)dvInvenMasterNotPosted[i]["dqWPInvenPrice"];
                }
                catch
                {
                    lmValue = 0;
                }
                lmTotal += lmValue;
            }
            // A zero total leaves the master row as it is. Otherwise the rate comes from
            // dqUnitPrice, which stays 0 if that cast fails.
            if (lmTotal != 0)
            {
                int liPosition = this.BindingContext[dvInvenMaster].Position;
                try
                {
                    lmRate = (double)dvInvenMaster[liPosition]["dqUnitPrice"];
                }
                catch
                {
                }
                dvInvenMaster[liPosition]["dqWPInvenPrice"] = lmTotal;
                // For example, lines of 2.5 and 1.5 total 4; at a unit price of 25 the
                // exchange-rate column becomes 100, rounded with the application's decimals and
                // rounding mode.
                dvInvenMaster[liPosition]["dqExchRate"] = Math.Round(lmTotal * lmRate, FrmMain.piDecimal, FrmMain.pMRound);
                dvInvenMaster[liPosition].EndEdit();
                CalculateTotals();
            }
            ShowQuickInput();
        }
    }
}
