/*
 * Serial-number entry for the lines of a sales form. Serials for an invoice are loaded into data
 * views, the user picks or scans them in a grid, and the count of checked serials is written back
 * to the current line's quantity and amount. A second panel handles serial-CS rows, which carry
 * their own quantities and are checked for duplicates and against each line's total. State is
 * shared through fields: jwx holds the lines, kad the picked serials filtered by item, kdq the
 * lookup source for serial keys, and kay the serial-CS rows. The flags jxe and jxd mark pending
 * changes and decide the toolbar on return to the main panel. SaveSerials runs its commands under
 * FrmMain.pTransaction and stops once RollbackWithMessage clears jxk.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.Odbc;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
namespace LorveNia
{
    public partial class FrmSalesDemoRT : MDIForm
    {
        /// <summary>
        /// Returns false if any matching line's quantity, converted to base units, differs from the
        /// number of kad rows for its item. It shows one warning per mismatch and keeps checking
        /// the remaining lines. kad stays filtered to the last item it checked.
        /// </summary>
        private bool ValidateSerialQuantity()
        {
            bool aResult = true; ;
            {
                int sc;
                double lTotal;
                double lDo;

                for (sc = 0; sc < jwx.Count; sc++)
                {
                    // Only lines whose description column equals this value need serials. All
                    // other lines are skipped.
                    if (jwx[sc][bv.axad(33108)].ToString() != bv.axad(18222))    // iDescription
                    {
                        continue;
                    }

                    try
                    {
                        // The cast throws on DBNull or a non-double value. The catch turns that
                        // into zero, so such a line is skipped below.
                        lTotal = (double)jwx[sc][bv.axad(16602)];
                        if ((bool)jwx[sc][bv.axad(53722)])  // kAlterUnit
                        {
                            lDo = FrmMain.GetBaseUnit(jwx[sc][bv.axad(4542)].ToString(), jwx[sc][bv.axad(18387)].ToString());
                            // Alternate-unit quantities are scaled to a whole base-unit count with
                            // the application's rounding mode. For example, 2 units at a factor of
                            // 12 expects 24 serials.
                            lTotal = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(lTotal * lDo), 0, FrmMain.pMRound));
                        }
                    }
                    catch
                    {
                        lTotal = 0;
                    }

                    if (!(lTotal > 0))
                    {
                        continue;
                    }

                    string lsTemp001 = jwx[sc][bv.axad(4542)].ToString();

                    // Restricts kad to this item's rows, so Count below is the number of serials
                    // entered for it.
                    kad.RowFilter = bv.axad(57456) + lsTemp001.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

                    if (lTotal == double.Parse(kad.Count.ToString()))
                    {
                        continue;
                    }
                    aResult = false;

                    MessageBox.Show(FrmMain.GetWord(bv.axad(63593))
                        + bv.axad(57442) + lsTemp001 + bv.axad(64276)
                        , FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

            }

            return aResult;
        }

        /// <summary>
        /// Replaces kad's rows with copies from kdq and clears the select-all flag of jxc.
        /// </summary>
        private void LoadAvailableSerials_Click(object sender, EventArgs e)
        {
            FillSerialsFromAvailable(jyi);
            jxc.pbIsSelectAll = false;
        }

        /// <summary>
        /// Reloads InventorySerial1 for one invoice through jvb. The shared connection is opened
        /// only if it is closed, and it is closed afterwards in both cases. A reader failure is
        /// swallowed and leaves the table empty.
        /// </summary>
        private void LoadInvoiceSerials(object iInvo)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Clearing first keeps rows from a previous invoice from piling up with the new ones.
            kaa.InventorySerial1.Clear();

            jvb.Parameters[bv.axad(18157)].Value // iInvoice
                = iInvo;

            try
            {
                kaa.InventorySerial1.Load(jvb.ExecuteReader());
            }
            catch { }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Copies each kdq row into a new kad row column by column. It then sets jxd so
        /// SerialOk_Click recalculates the line.
        /// </summary>
        private void FillSerialsFromAvailable(object iItem)
        {
            int sc = 0;
            // Deletes backwards because each Delete removes the row from the view and shifts the
            // later indices.
            for (int sc01 = kad.Count - 1; sc01 >= 0; sc01--)
            {
                kad[sc01].Delete();
            }

            for (sc = 0; sc < kdq.Count; sc++)
            {
                int lColumn;

                // AddNew moves the binding position to the new row, so Position gives its index in
                // kad. The item column default set by ShowSerialPanel keeps the row inside the
                // current filter.
                this.BindingContext[kad].AddNew();
                lColumn = this.BindingContext[kad].Position;
                kad[lColumn][bv.axad(36886)] = kdq[sc][bv.axad(36886)];  // iSerial_no
                kad[lColumn][bv.axad(33428)] = kdq[sc][bv.axad(33428)];  // iSerial_rin
                kad[lColumn][bv.axad(33032)] = kdq[sc][bv.axad(33032)];  // iSerial_At
                kad[lColumn][bv.axad(18279)] = kdq[sc][bv.axad(18279)];  // iInventory_CS
                kad[lColumn][bv.axad(36120)] = kdq[sc][bv.axad(36120)];
                kad[lColumn][bv.axad(17979)] = kdq[sc][bv.axad(17979)];  //dExpireDate
                kad[lColumn].EndEdit();
            }

            jxd = true;
        }

        /// <summary>
        /// Opens the serial panel for the focused line. It loads that invoice's serials, sets jyb
        /// to 2, disables editing and filters kad to the line's item. It also stores the price
        /// column in jyd, which SerialOk_Click later multiplies by the serial count.
        /// </summary>
        private void ShowSerialPanel()
        {
            object lsInvoice = jzx[this.BindingContext[jzx].Position][bv.axad(18157)];

            LoadInvoiceSerials(lsInvoice);

            jyb = 2;
            jxc.pbIsEdit = false;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            kaw.BringToFront();
            jyd = (double)jwx[this.BindingContext[jwx].Position][bv.axad(84158)];

            jyi = jwx[this.BindingContext[jwx].Position][bv.axad(4542)].ToString();
            // Rows added later through AddNew inherit this item, so they stay visible under the
            // filter set on the next line.
            kad.Table.Columns[bv.axad(4542)].DefaultValue = jyi;  // iItem
            kad.RowFilter = bv.axad(57456) + jyi.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);

        }

        /// <summary>
        /// A pending edit flagged in jxg is committed before FillSerialDetails reads the current
        /// row. Otherwise the lookup would see the old key.
        /// </summary>
        private void SerialEditor_Changed(object sender, EventArgs e)
        {
            if (jxg)
            {
                kea.UpdateCurrentRow();
                kea.CloseEditor();
                jxg = false;
            }
            FillSerialDetails();
        }

        private void SerialEditor_Closed(object sender, ClosedEventArgs e)
        {
            if (jxg)
            {
                kea.UpdateCurrentRow();
                kea.CloseEditor();
                jxg = false;
            }
            FillSerialDetails();
        }

        /// <summary>
        /// Marks that the serial editor holds an uncommitted value for the Changed and Closed
        /// handlers.
        /// </summary>
        private void SerialEditor_EditValueChanged(object sender, EventArgs e)
        {
            jxg = true;
        }

        /// <summary>
        /// Runs only when jxe or jxd shows pending changes. It prunes kad, converts the remaining
        /// count back to the line's unit and writes quantity and amount. For example, 24 serials at
        /// a factor of 12 give a quantity of 2 and an amount of 2 × jyd. Either way it returns to
        /// the main panel.
        /// </summary>
        private void SerialOk_Click(object sender, EventArgs e)
        {
            if (jxe | jxd)
            {
                CleanSerialRows();

                double lnTotal = 0;
                double ln02 = 0;

                lnTotal = kad.Count;

                int lc = this.BindingContext[jwx].Position;
                if ((bool)jwx[lc][bv.axad(53722)])
                {
                    ln02 = FrmMain.GetBaseUnit(jwx[lc][bv.axad(4542)].ToString(), jwx[lc][bv.axad(18387)].ToString());    //kAlterUnit
                    // Division reverses the base-unit scaling of ValidateSerialQuantity, rounded
                    // to piDecimal places.
                    lnTotal = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(lnTotal / ln02), FrmMain.piDecimal, FrmMain.pMRound));
                }

                if (!(lnTotal == 0))
                {
                    jwx[lc][bv.axad(18336)] = System.Math.Round(lnTotal * jyd, FrmMain.piDecimal, FrmMain.pMRound);  //dAmount_X
                }
                else
                {
                    // A zero count forces the amount to zero instead of multiplying by the price.
                    jwx[lc][bv.axad(18336)] = 0;  //dAmount_X
                }

                jwx[lc][bv.axad(16602)] = lnTotal;  // dTotal
                jwx[lc].EndEdit();

                // EndEdit comes first so Calculate_Amount sees the committed quantity and amount.
                Calculate_Amount();
            }

            ShowMainPanel();
        }

        /// <summary>
        /// Commits the grid edit, then keeps only checked rows with a non-empty serial key, each
        /// key once. Deletion happens before sorting so duplicates are judged among the rows that
        /// survive.
        /// </summary>
        private void CleanSerialRows()
        {
            kea.CloseEditor();
            bool LeFmSales = kea.UpdateCurrentRow();

            string lsSQL1 = "";
            string lsSQL021;
            lsSQL1 = "";

            int sc = 0;
            int sc01 = 0;


            // Scans backwards so a Delete does not shift the rows still to be visited.
            for (sc = kad.Count - 1; sc >= 0; sc--)
            {
                try
                {
                    lsSQL021 = kad[sc][bv.axad(33428)].ToString().Trim(); // iSerial_rin
                }
                catch
                {
                    lsSQL021 = "";
                }

                if (string.IsNullOrEmpty(lsSQL021) | !(bool)kad[sc][bv.axad(36219)])  // isChecked
                {
                    kad[sc].Delete();
                }
            }

            // Seeds the previous-key variable before the duplicate scan.
            lsSQL1 = bv.axad(57375);
            // Sorting puts equal keys next to each other, so comparing each row with the one after
            // it finds repeats. For example, with keys A, B, B the scan from the end keeps the
            // last B and deletes the middle one.
            kad.Sort = bv.axad(33428);  // iSerial_rin

            for (sc01 = kad.Count - 1; sc01 >= 0; sc01--)
            {
                lsSQL021 = kad[sc01][bv.axad(33428)].ToString().Trim();  // iSerial_rin

                if (lsSQL1 == lsSQL021)
                {
                    kad[sc01].Delete();
                    continue;
                }

                lsSQL1 = lsSQL021;
            }

            // Clearing the sort returns kad to its unsorted order for the grid.
            kad.Sort = "";

        }

        /// <summary>
        /// Custom summaries that count only checked rows. A tag of 1 sums the field values and a
        /// tag of 2 counts rows. Running totals in kew and kev are reset at Start and reported at
        /// Finalize.
        /// </summary>
        private void SerialGrid_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            int iSummary = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            DevExpress.XtraGrid.Views.Grid.GridView df1 = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            switch (e.SummaryProcess)
            {
                case CustomSummaryProcess.Start:
                    {
                        kev = 0;
                        kew = 0;
                        break;
                    }
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                // The unboxing cast expects a bool in the checked column of every summarized row.
                bool lbChecked = (bool)df1.GetRowCellValue(e.RowHandle, bv.axad(36219)); // isChecked
                switch (iSummary)
                {
                    case 1:
                        if (lbChecked)
                        {
                            kew = kew + Convert.ToDouble(e.FieldValue);
                        }
                        break;
                    case 2:
                        if (lbChecked)
                        {
                            kev = kev + 1;
                        }
                        break;
                }
            }

            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (iSummary)
                {
                    case 1:
                        e.TotalValue = kew;
                        break;
                    case 2:
                        e.TotalValue = kev;
                        break;
                }
            }
        }

        private void SerialCheck_EditValueChanged(object sender, EventArgs e)
        {
            // Posting the checkbox first makes the new checked state part of the recomputed
            // summary.
            bool GridRowIndicator = kea.PostEditor();
            kea.UpdateTotalSummary();

            button7_Click(sender, e);
        }

        /// <summary>
        /// Grays out and strikes through rows whose expiry date is before today. A date expiring
        /// today is not marked.
        /// </summary>
        private void SerialGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView df1 = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            if (df1.GetRowCellValue(e.RowHandle, bv.axad(17979)) == null) // dExpireDate
            {
                return;
            }

            try
            {
                // A cell holding DBNull or any non-date makes this cast throw. The empty catch
                // then leaves the row's style unchanged.
                DateTime lsvalue = (DateTime)df1.GetRowCellValue(e.RowHandle, bv.axad(17979)); // dExpireDate

                if (DateTime.Compare(lsvalue, DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = SystemColors.ControlDark;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch { }
        }


        /// <summary>
        /// Returns to the main panel and resets jyb to 0. While jxe or jxd shows pending changes,
        /// the toolbar is limited to save, restore and delete. Otherwise the toolbar state saved in
        /// jwu is restored.
        /// </summary>
        private void ShowMainPanel()
        {
            this.jyb = 0;

            jzq.BringToFront();
            if (this.jxe | this.jxd)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(jwu);
            }

            kcr.Focus();
        }

        /// <summary>
        /// Loads InventorySerial for an invoice through jve, with grid kdz detached so it does not
        /// redraw mid-load. It sets the select-all flag afterwards.
        /// </summary>
        private void LoadSerialsForInvoice(string iInvo)
        {
            {
                kdz.DataSource = null;

                try { kaa.InventorySerial.Clear(); }
                catch { }

                jve.Parameters[bv.axad(18031)].Value = iInvo;    // iInvoice

                // Both branches run the same load and differ only in opening the connection first.
                // The connection is closed afterwards either way.
                if (FrmMain.ConnectionStd.State != ConnectionState.Closed)
                {

                    try
                    {
                        kaa.InventorySerial.Load(jve.ExecuteReader());
                    }
                    catch { }
                }
                else
                {
                    FrmMain.ConnectionStd.Open();
                    try
                    {
                        kaa.InventorySerial.Load(jve.ExecuteReader());
                    }
                    catch { }
                }

                FrmMain.ConnectionStd.Close();

                // AcceptChanges marks the loaded rows unchanged. The Deleted row-state filter in
                // SaveSerials then shows only rows the user removed.
                kaa.InventorySerial.AcceptChanges();
                kdz.DataSource = kad;
            }

            jxc.pbIsSelectAll = true;
        }

        /// <summary>
        /// Looks up the key in row jyc of kad within kdq. On a match it copies the details, checks
        /// the row, appends a blank row and moves focus down to column keb for the next entry. An
        /// unknown non-empty key shows a not-found message, while an empty key is ignored.
        /// DataView.Find needs kdq sorted on the key column.
        /// </summary>
        private void FillSerialDetails()
        {
            if (kad.Count == 0)
            {
                return;
            }

            int lnRow = kdq.Find(kad[jyc][bv.axad(33428)]); // iSerial_rin

            if (lnRow != -1)
            {
                kad[jyc][bv.axad(36886)] = kdq[lnRow][bv.axad(36886)];  // iSerial_no
                kad[jyc][bv.axad(33032)] = kdq[lnRow][bv.axad(33032)];  // iSerial_At
                kad[jyc][bv.axad(18279)] = kdq[lnRow][bv.axad(18279)];  // iInventory_CS
                kad[jyc][bv.axad(36120)] = kdq[lnRow][bv.axad(36120)];
                kad[jyc][bv.axad(17979)] = kdq[lnRow][bv.axad(17979)];
                kad[jyc][bv.axad(36219)] = true;  // isChecked
                kad[jyc].EndEdit();
                kea.UpdateCurrentRow();
                // The appended blank row is where the next serial gets typed or scanned.
                this.BindingContext[kad].AddNew();
                this.BindingContext[kad].EndCurrentEdit();
                kdz.RefreshDataSource();
                kea.FocusedColumn = keb;
                kea.FocusedRowHandle = kea.FocusedRowHandle + 1;

                kdz.Focus();
                return;
            }

            if (string.IsNullOrEmpty(kad[jyc][bv.axad(33428)].ToString())) // iSerial_rin
            {
                return;
            }

            jxb.SendMessageBox(
                LorveNiaEnum.ErrorMessage.No_Reocord_Founded
                );
        }

        /// <summary>
        /// Writes serial changes under FrmMain.pTransaction in two passes. Rows deleted from kad
        /// run jvh with their serial number, and current rows run jvg. A failure calls
        /// RollbackWithMessage, which clears jxk, so every later row skips execution.
        /// </summary>
        private void SaveSerials()
        {

            {
                // Clearing the item filter makes both passes cover the serials of every item, not
                // only the last one shown.
                kad.RowFilter = "";
                // This row-state filter exposes deleted rows, whose original values stay readable
                // through the view.
                kad.RowStateFilter = DataViewRowState.Deleted;

                if (kad.Count > 0)
                {
                    jvh.Transaction = FrmMain.pTransaction;
                }

                for (int sc = 0; sc < kad.Count; sc++)
                {
                    jvh.Parameters[bv.axad(36886)].Value // iSerial_no
                        = kad[sc][bv.axad(36886)];
                    try
                    {
                        if (jxk)
                        {
                            jvh.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        RollbackWithMessage(ex.Message);
                    }
                }

                kad.RowStateFilter = DataViewRowState.CurrentRows;

                if (kad.Count > 0)
                {
                    jvg.Transaction = FrmMain.pTransaction;
                }

                for (int sc = 0; sc < kad.Count; sc++)
                {
                    jvg.Parameters[bv.axad(36834)].Value // iEmployee_ID
                        = FrmMain.psEmployee_id;
                    jvg.Parameters[bv.axad(314254)].Value // iSerial_CS
                        = jwy[bv.axad(19073)];  // iSerialcs
                    
                    // With kah checked, the date from kab is used for every row. Otherwise each
                    // row's own value is sent with the other flag value.
                    if (kah.Checked)
                    {
                        jvg.Parameters[bv.axad(50454)].Value // dImp
                            = kab.Value.Date;
                        jvg.Parameters[bv.axad(50447)].Value // isnullimp
                            = false;
                    }
                    else
                    {
                        jvg.Parameters[bv.axad(50454)].Value // dImp
                            = kad[sc][bv.axad(50454)];
                        jvg.Parameters[bv.axad(50447)].Value // isnullimp
                            = true;

                    }

                    jvg.Parameters[bv.axad(36750)].Value // TimeStamp
                        = FrmMain.pdTimeStamp;

                    jvg.Parameters[bv.axad(36886)].Value // iSerial_no
                        = kad[sc][bv.axad(36886)];

                    try
                    {
                        if (jxk)
                        {
                            jvg.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        RollbackWithMessage(ex.Message);
                    }
                }
            }
        }

        private void Tab_Paint(object sender, PaintEventArgs e)
        {
            jxb.PaintTab(sender, e);
        }

        /// <summary>
        /// Walks the lines from last to first. A line with an empty item is removed. An item
        /// missing from jzw, or a line of either listed description kind with a zero sub total,
        /// gets a warning and makes the result false. Going backwards keeps RemoveAt from shifting
        /// the rows not yet visited.
        /// </summary>
        private bool ValidateItems()
        {
            bool aResult = true; ;
            {
                string lsstr01 = "";
                double lnTotal = 0;

                // Find searches only rows that pass the filter, so the filter is cleared first.
                // Find also needs jzw sorted on the item.
                jzw.RowFilter = "";

                for (int sc = jwx.Count - 1; sc >= 0; sc--)
                {
                    int lc;

                    try
                    {
                        lsstr01 = jwx[sc].Row[bv.axad(4542)].ToString().Trim(); // iItem
                    }
                    catch { }

                    if (!string.IsNullOrEmpty(lsstr01))
                    {
                        lc = jzw.Find(lsstr01);
                        if (lc == -1)
                        {
                            MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + lsstr01 + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            aResult = false;
                        }

                        if ((jwx[sc].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (jwx[sc].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145)))    // iDescription
                        {
                            try
                            {
                                lnTotal = (double)jwx[sc].Row[bv.axad(16636)]; //dSub_Total
                            }
                            catch
                            {
                                lnTotal = 0;
                            }

                            if (!(lnTotal == 0))
                            {
                                continue;
                            }

                            MessageBox.Show(FrmMain.GetWord(bv.axad(59198)) + bv.axad(59187) + lsstr01 + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                            aResult = false;
                        }

                        continue;
                    }

                    this.BindingContext[jwx].RemoveAt(sc);
                }
            }

            return aResult;
        }        

        /// <summary>
        /// Stores the chosen location in jyl and persists it through SaveLastNumberDep.
        /// </summary>
        private void SaveLocationSelected()
        {
            jyl // LocationSelected
                = kan.SelectedValue.ToString();
            jxb.SaveLastNumberDep(bv.axad(501813), bv.axad(501795), jyl);
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            GetRequisitionRecords();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Clearing jxk first stops SaveSerials from executing further commands. A failing rollback
        /// is ignored, so the message still appears.
        /// </summary>
        private void RollbackWithMessage(string iMessage)
        {
            jxk = false;
            try { FrmMain.pTransaction.Rollback(); }
            catch { }
            MessageBox.Show(iMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Reloads InventoryCS for one serial CS through jwh. Grid kdg is detached during the load
        /// and rebound to kay afterwards. AcceptChanges marks the loaded rows unchanged.
        /// </summary>
        private void LoadSerialCS(string iSerialcs)
        {
            {
                kdg.DataSource = null;

                try
                {
                    if (kaa.InventoryCS.Rows.Count > 0)
                    {
                        kaa.InventoryCS.Clear();
                    }
                }
                catch { }


                jwh.Parameters[bv.axad(19073)].Value // iSerialcs
                    = iSerialcs;

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }

                try
                {
                    kaa.InventoryCS.Load(jwh.ExecuteReader());
                }
                catch { }

                FrmMain.ConnectionStd.Close();

                kdg.DataSource = kay;

                kaa.InventoryCS.AcceptChanges();
            }
        }

        /// <summary>
        /// Shows the serial-CS panel for the focused line. Column defaults make new kay rows carry
        /// this item, a zero quantity, the line's inventory CS and the text of jzr. If the item has
        /// no rows yet, one blank row is added to start from.
        /// </summary>
        private void ShowSerialCsPanel()
        {
            kax.BringToFront();
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.No_Edit);

            string lsitem = jwx[this.BindingContext[jwx].Position][bv.axad(4542)].ToString().Trim(); // iItem
            jyi = lsitem;

            kay.Table.Columns[bv.axad(36322)].DefaultValue = bv.axad(61354);  // iSerial_cs
            kay.Table.Columns[bv.axad(16602)].DefaultValue = 0;
            kay.Table.Columns[bv.axad(4542)].DefaultValue = jyi;    // iItem
            kay.Table.Columns[bv.axad(18279)].DefaultValue = jwx[this.BindingContext[jwx].Position][bv.axad(18279)].ToString().Trim();
            kay.Table.Columns[bv.axad(19073)].DefaultValue = jzr.Text;
            kay.RowFilter = bv.axad(57456) + jyi.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);    // iItem

            if (kay.Count == 0)
            {
                this.BindingContext[kay].AddNew();
                this.BindingContext[kay].EndCurrentEdit();
            }

        }

        /// <summary>
        /// Commits the grid edit and stops if ValidateSerialCsDuplicates finds a repeat. It sums
        /// the kay quantities into the line's total and amount. For example, quantities 3 and 2 at
        /// a cost of 4.5 give a total of 5 and an amount of 22.5. A zero sum returns to the main
        /// panel without touching the line.
        /// </summary>
        private void SerialCsOk_Click(object sender, EventArgs e)
        {
            kdh.CloseEditor();
            bool LeFmSales = kdh.UpdateCurrentRow();

            if (!ValidateSerialCsDuplicates())
            {
                return;
            }

            double lnTotal = 0;
            double ln02 = 0;
            double ln03 = 0;

            for (int sc = 0; sc < kay.Count; sc++)
            {
                try
                {
                    ln02
                        = (double)kay[sc][bv.axad(16602)];  // dTotal
                }
                catch
                {
                    ln02 = 0;
                }
                lnTotal = lnTotal + ln02;
            }

            if (lnTotal == 0)
            {
                ShowMainPanel();
                return;
            }

            int lc01 = this.BindingContext[jwx].Position;

            try
            {
                // If the cost cannot be read, ln03 stays 0 and the amount written below becomes 0.
                ln03 = (double)jwx[lc01][bv.axad(18361)];  // dCost
            }
            catch { }

            jwx[lc01][bv.axad(16602)] = lnTotal;  // dTotal
            jwx[lc01][bv.axad(18336)] = System.Math.Round(lnTotal * ln03, FrmMain.piDecimal, FrmMain.pMRound);   // dAmount_X            
            jwx[lc01].EndEdit();

            Calculate_Amount();
            ShowMainPanel();
        }

        /// <summary>
        /// Removes zero-quantity rows, then sorts by serial CS and serial number so equal pairs sit
        /// next to each other. Each row matching the previous pair is reported and makes the result
        /// false. An empty view counts as valid.
        /// </summary>
        private bool ValidateSerialCsDuplicates()
        {
            bool aResult = true;

            string lsSQL01 = "";
            string lsSQL1 = "";
            double lnTotal = 0;
            int sc;

            for (sc = 0; sc < kay.Count; sc++)
            {
                try
                {
                    lnTotal
                        = (double)kay[sc][bv.axad(16602)];   // dTotal
                }
                catch
                {
                    lnTotal = 0;
                }

                if (lnTotal == 0)
                {
                    // Setting sc to -1 restarts the scan at 0 after the loop increment, because
                    // RemoveAt shifts the later rows.
                    this.BindingContext[kay].RemoveAt(sc);
                    sc = -1;
                }
            }

            if (kay.Count == 0)
            {
                return aResult;
            }

            kay.Sort = bv.axad(61352);  // iSerial_cs + iSerial_no 

            sc = 0;
            for (sc = 0; sc < kay.Count; sc++)
            {
                // A new serial CS starts a group: its first pair is remembered and cannot be a
                // duplicate.
                if (lsSQL01 != kay[sc][bv.axad(36322)].ToString().Trim())  // iSerial_cs
                {
                    lsSQL01 = kay[sc][bv.axad(36322)].ToString().Trim();
                    lsSQL1 = kay[sc][bv.axad(36280)].ToString().Trim();  // iSerial_no
                    continue;
                }

                // Same CS and serial as the previous row means a duplicate. The remembered pair is
                // kept, so a third copy is reported too.
                if (lsSQL01 == kay[sc][bv.axad(36322)].ToString().Trim() & lsSQL1 == kay[sc][bv.axad(36280)].ToString().Trim())  // iSerial_cs + iSerial_no 
                {
                    string[] paramArray = new string[] { FrmMain.GetWord(bv.axad(61020)) 
                        + bv.axad(61014) + lsSQL01 + bv.axad(4589) 
                        + lsSQL1 };
                    MessageBox.Show(string.Concat(paramArray), 
                        FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, 
                        MessageBoxDefaultButton.Button1);
                    aResult = false;
                    continue;
                }

                lsSQL01 = kay[sc][bv.axad(36322)].ToString().Trim();  // iSerial_cs
                lsSQL1 = kay[sc][bv.axad(36280)].ToString().Trim();  // iSerial_no
            }

            kay.Sort = "";

            return aResult;
        }

        /// <summary>
        /// For each matching line with a positive quantity, sums the kay quantities for its item
        /// and warns when the sum differs. It then deletes kay rows whose item is absent from the
        /// InventoryCS default view. That cleanup scans kay under the filter left by the first
        /// loop.
        /// </summary>
        private bool ValidateSerialCsQuantity()
        {
            bool aResult = true;
            {
                for (int sc = 0; sc < jwx.Count; sc++)
                {
                    if (jwx[sc][bv.axad(33108)].ToString() != bv.axad(33090))    // iDescription
                    {
                        continue;
                    }

                    double lnTotal;
                    double ln02 = 0;
                    double[] lnSN
                        = new double[] { 0, 0, 0 };
                    try
                    {
                        lnTotal = (double)jwx[sc][bv.axad(16602)];// dTotal
                    }
                    catch
                    {
                        lnTotal = 0;
                    }
                    if (lnTotal > 0)
                    {
                        string lsstr01 // lsItem
                            = jwx[sc][bv.axad(4542)].ToString();
                        
                        kay.RowFilter = bv.axad(57456) + lsstr01.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);    // iItem

                        for (int sc01 = 0; sc01 < kay.Count; sc01++)
                        {
                            try
                            {
                                ln02 = (double)kay[sc01][bv.axad(16602)];    // dTotal
                            }
                            catch
                            {
                                ln02 = 0;
                            }

                            lnSN[0] = lnSN[0] + ln02;
                        }

                        if (lnTotal != lnSN[0])
                        {
                            aResult = false;
                            MessageBox.Show(FrmMain.GetWord(bv.axad(61002)) 
                                + bv.axad(57442) + lsstr01 
                                + bv.axad(64276), 
                                FrmMain.psTitle, MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation, 
                                MessageBoxDefaultButton.Button1);
                        }
                    }
                }


                // DataView.Find below needs the view sorted on the item column.
                kaa.Tables[bv.axad(111717)].DefaultView.Sort // InventoryCS
                    = bv.axad(4542);  // iItem
                int d;

                for (int lnI = 0; lnI < kay.Count; lnI++)
                {
                    d = kaa.Tables[bv.axad(111717)].DefaultView.Find(kay[lnI][bv.axad(4542)]);   // InventoryCS, iItem
                    if (d != -1)
                    {
                        continue;
                    }

                    kay.Delete(lnI);
                    // Setting lnI to -1 restarts the scan after each delete, since later indices
                    // shift.
                    lnI = -1;
                }

                kaa.Tables[bv.axad(111717)].DefaultView.Sort = "";
            }

            return aResult;
        }

    }
}
