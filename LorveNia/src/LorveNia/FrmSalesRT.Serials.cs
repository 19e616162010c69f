/*
 * Handles the serial-number side of the sales return form, along with amount formatting, pre-save
 * checks and loading the date-range data. ShowSerialPanel loads the document's serial list,
 * filters the serial view gbv to the current line's product and keeps that line's value in fxd and
 * its product in fxn. The serial editor events set the fvx flag, and on leave or close
 * FillSerialRow copies the matching gjc row into the current gbv row and appends a blank one.
 * btnSerialOK_Click then cleans gbv, turns the serial count into the line's quantity and amount,
 * and calls ShowMainPanel. The flags fvu and fvt record unsaved serial changes and decide which
 * toolbar state is restored, while fww records which panel is showing (2 for serials, 0 for main).
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        // --------------------------------------
        // Reformat the amount text boxes, any value that cannot be parsed becomes 0
        private void FormatAmountFields()
        {
            // dValue is reused for all six boxes, and each one is parsed and written back in turn.
            double dValue = 0;

            // A failed parse, for example of "abc" or an empty box, falls to the catch and the box
            // is rewritten as 0 in the same format as the others.
            try { dValue = double.Parse(gai.Text); }
            catch { dValue = 0; }
            gai.Text = dValue.ToString(bv.axad(18363));

            try { dValue = double.Parse(gal.Text); }
            catch { dValue = 0; }
            gal.Text = dValue.ToString(bv.axad(18363));

            try { dValue = double.Parse(gan.Text); }
            catch { dValue = 0; }
            gan.Text = dValue.ToString(bv.axad(18363));

            try { dValue = double.Parse(gao.Text); }
            catch { dValue = 0; }
            gao.Text = dValue.ToString(bv.axad(18363));

            try { dValue = double.Parse(gay.Text); }
            catch { dValue = 0; }
            gay.Text = dValue.ToString(bv.axad(18363));

            try { dValue = double.Parse(gaz.Text); }
            catch { dValue = 0; }
            gaz.Text = dValue.ToString(bv.axad(18363));
        }

        // --------------------------------------        
        private bool ValidateBeforeSave()
        {
            // Product must exist in the product list
            bool bRetValue = true;
            String strInputData = "";
            double dQty = 0;
            int i, xPos;
            // Runs from the last row to the first so that RemoveAt(i) further down only shifts
            // rows that have already been checked.
            for (i = fvm.Count - 1; i >= 0; i--)
            {
                try { strInputData = fvm[i].Row[bv.axad(4542)].ToString().Trim(); }
                catch { }
                if (string.IsNullOrEmpty(strInputData) == false)
                {
                    // Find returns -1 when the product is not a key of fzz. The loop keeps going
                    // after the warning so that every bad line is reported before false is
                    // returned.
                    xPos = fzz.Find(strInputData);
                    if (xPos == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + strInputData + bv.axad(5791)
                        , FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        bRetValue = false;
                    }
                    // Lines whose column matches either of these two values must carry a nonzero
                    // quantity. A failed cast, such as a DBNull cell, counts as 0 and is reported.
                    if ((fvm[i].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356))
                        || (fvm[i].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
                    {
                        try { dQty = (double)fvm[i].Row[bv.axad(16636)]; }
                        catch
                        {
                            dQty = 0;
                        }
                        if (dQty == 0)
                        {
                            MessageBox.Show(FrmMain.GetWord(bv.axad(59198)) + bv.axad(59187) + strInputData + bv.axad(5791)
                                 , FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            bRetValue = false;
                        }
                    }
                    // Rows that have a product are never removed; only rows without one reach the
                    // removal test below.
                    continue;
                }

                // A row with no product that is also empty in this second column is dropped from
                // the binding before saving.
                if (string.IsNullOrEmpty(fvm[i].Row[bv.axad(4525)].ToString().Trim()))
                {
                    this.BindingContext[fvm].RemoveAt(i);
                }
            }

            return bRetValue;
        }

        // -----------------------------------------        
        private void vWin_Paint(object sender, PaintEventArgs e)
        {
            fvr.PaintTab(sender, e);
        }

        // -----------------------------------------
        // Load tax data and sales detail log for the selected date range
        private void PopulateDataSet(string sFilter)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Round-tripping through ToShortDateString drops the time part of the picker value,
            // leaving midnight.
            DateTime dFromDate = DateTime.Parse(gct.Value.ToShortDateString());
            DateTime dToDate = DateTime.Parse(gcu.Value.ToShortDateString());
            // The upper bound becomes the midnight after the chosen end date. For example, an end
            // date of the 3rd becomes the 4th at 00:00.
            dToDate = dToDate.AddDays(1);
            fum.Parameters[bv.axad(17551)].Value = dFromDate;
            fum.Parameters[bv.axad(17541)].Value = dToDate;
            ful.Parameters[bv.axad(17551)].Value = dFromDate;
            ful.Parameters[bv.axad(17541)].Value = dToDate;
            try
            {
                // Both tables are cleared before loading so that a reload replaces the rows
                // instead of appending to them.
                if (gae.SalesDetailLogR.Rows.Count > 0)
                {
                    gae.SalesDetailLogR.Clear();
                }

                if (gae.TaxDataR.Rows.Count > 0)
                {
                    gae.TaxDataR.Clear();
                }
            }
            catch {; }
            // ------------------
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The shared reader fvh is closed after each load, before the next command runs on the
            // same connection.
            fvh = fum.ExecuteReader();
            try { gae.TaxDataR.Load(fvh); }
            catch {; }
            fvh.Close();

            fvh = ful.ExecuteReader();
            try { gae.SalesDetailLogR.Load(fvh); }
            catch {; }
            fvh.Close();
            // The connection is closed after both loads, even if it was already open on entry.
            FrmMain.ConnectionStd.Close();
            Cursor.Current = Cursors.Default;
        }

        // -----------------------------------------        
        private void SetSearchMode()
        {
            // While fvw is set the method returns at once and leaves every control as it is.
            if (fvw)
            {
                return;
            }
            string sValue = "";
            switch (comboBox12.SelectedIndex)
            {
                // Index 0 disables all four controls, so no list is bound and the selected value
                // is cleared to "".
                case 0: // All
                    gci.Enabled = false;
                    gcj.Enabled = false;
                    gcx.Enabled = false;
                    gch.Enabled = false;
                    break;
                // Each of the other modes binds gch to its own list and restores the value kept
                // for that mode (fxy, fxx or fxz). Mode 2 enables all four controls and mode 3
                // enables only gch and gci.
                case 1:
                    gch.Enabled = true;
                    gci.Enabled = false;
                    gcj.Enabled = false;
                    gcx.Enabled = false;
                    gch.DataSource = fze;
                    sValue = fxy;
                    break;
                case 2:
                    gch.Enabled = true;
                    gci.Enabled = true;
                    gcj.Enabled = true;
                    gcx.Enabled = true;
                    gch.DataSource = fzf;
                    sValue = fxx;
                    break;
                case 3:
                    gch.Enabled = true;
                    gci.Enabled = true;
                    gcj.Enabled = false;
                    gcx.Enabled = false;
                    gch.DataSource = fzg;
                    sValue = fxz;
                    break;
            }
            // Any index outside 0 to 3 also ends here with sValue still "".
            gch.SelectedValue = sValue;
        }

        // -----------------------------------------
        // Search mode combo box index changed
        private void vSearchMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetSearchMode();
        }

        // ---------------------------------        
        // Number of entered serials must match the quantity of each sales line
        private bool IsValidSerial()
        {
            bool bRetValue = true;
            double dQty = 0;
            double dBaseUnit = 0;
            for (int i = 0; i < fvm.Count; i++)
            {
                // Only sales lines whose column equals this value are checked for serials; every
                // other line is skipped.
                bool bEqual = fvm[i][bv.axad(33108)].ToString() == bv.axad(18222);
                if (bEqual == false)
                {
                    continue;
                }
                try
                {
                    dQty = (double)fvm[i][bv.axad(16602)];
                    // When the flag column is true, the quantity is converted to base units and
                    // rounded to a whole number. For example, 2 units with a base unit of 12
                    // expect 24 serials.
                    if ((bool)fvm[i][bv.axad(53722)])
                    {
                        dBaseUnit = FrmMain.GetBaseUnit(fvm[i][bv.axad(4542)].ToString(), fvm[i][bv.axad(18387)].ToString());
                        dQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dBaseUnit), 0, FrmMain.pMRound));
                    }
                }
                catch
                {
                    // Any failure here, such as a null cell or a bad cast, sets the quantity to 0,
                    // so the count check is skipped for that line.
                    dQty = 0;
                }
                if (dQty > 0)
                {
                    string sProdID = fvm[i][bv.axad(4542)].ToString();
                    // The product ID is passed through Replace before being placed inside the
                    // filter text, then gbv is filtered to that product's serials.
                    gbv.RowFilter = bv.axad(57456) + sProdID.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                    // The number of filtered serial rows must equal the expected quantity exactly.
                    // Each mismatch is reported and the loop goes on to the remaining lines.
                    if (dQty != double.Parse(gbv.Count.ToString()))
                    {
                        bRetValue = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + sProdID + bv.axad(64276)
                            , FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return bRetValue;
        }

        // -----------------------------------------
        private void vCopySerial_Click(object sender, System.EventArgs e)
        {
            // Fills the edit view from gjc for product fxn and turns off select-all.
            PopulateEditView(fxn);
            fvs.pbIsSelectAll = false;
        }

        // -----------------------------------------
        // Load the serial list of the given document
        private void LoadSerialList(object docID)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The table is cleared first. If the query fails, the catch leaves it empty.
            gae.InventorySerial1.Clear();

            ftn.Parameters[bv.axad(18157)].Value = docID;
            try
            {
                gae.InventorySerial1.Load(ftn.ExecuteReader());
            }
            catch {; }
            FrmMain.ConnectionStd.Close();
        }

        // -----------------------------------------
        // Replace the edit view rows by the rows of the serial list
        private void PopulateEditView(object prodID)
        {
            int n20;
            // Existing rows are deleted from the end so that each delete does not shift the rows
            // still to be visited.
            for (int i = gbv.Count - 1; i >= 0; i--)
            {
                gbv[i].Delete();
            }
            for (int i = 0; i < gjc.Count; i++)
            {
                // AddNew moves the binding position to the new row, so Position gives the index
                // the six columns are copied into. EndEdit then commits each row.
                this.BindingContext[gbv].AddNew();
                n20 = this.BindingContext[gbv].Position;
                gbv[n20][bv.axad(36886)] = gjc[i][bv.axad(36886)];
                gbv[n20][bv.axad(33428)] = gjc[i][bv.axad(33428)];
                gbv[n20][bv.axad(33032)] = gjc[i][bv.axad(33032)];
                gbv[n20][bv.axad(18279)] = gjc[i][bv.axad(18279)];
                gbv[n20][bv.axad(36120)] = gjc[i][bv.axad(36120)];
                gbv[n20][bv.axad(17979)] = gjc[i][bv.axad(17979)];
                gbv[n20].EndEdit();
            }
            // fvt marks the serials as changed, which makes btnSerialOK_Click apply them and
            // ShowMainPanel keep save enabled.
            fvt = true;
        }

        // -----------------------------------------
        // Show the serial panel for the current sales line
        private void ShowSerialPanel()
        {
            // The document ID comes from the current row of gaa.
            object docID = gaa[this.BindingContext[gaa].Position][bv.axad(18157)];
            LoadSerialList(docID);
            this.fww = 2;
            fvs.pbIsEdit = false;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            gcm.BringToFront();
            // fxd holds the current line's value, which btnSerialOK_Click later multiplies by the
            // new quantity. fxn holds the line's product.
            fxd = (double)fvm[this.BindingContext[fvm].Position][bv.axad(18361)];
            fxn = fvm[this.BindingContext[fvm].Position][bv.axad(4542)].ToString();
            // New serial rows default to the current product, so rows added in the grid stay
            // inside the product filter set on the next line.
            gbv.Table.Columns[bv.axad(4542)].DefaultValue = fxn;
            gbv.RowFilter = bv.axad(57456) + fxn.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
        }

        // -----------------------------------------
        private void SerialEditor_Leave(object sender, System.EventArgs e)
        {
            // fvx is cleared before FillSerialRow runs, so when both Leave and Closed fire for one
            // edit, only the first one fills the row.
            if (fvx)
            {
                gjv.CloseEditor();
                gjv.UpdateCurrentRow();
                fvx = false;
                FillSerialRow();
            }
        }

        // -----------------------------------------
        private void SerialEditor_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (fvx)
            {
                gjv.CloseEditor();
                gjv.UpdateCurrentRow();
                fvx = false;
                FillSerialRow();
            }
        }

        // -----------------------------------------
        private void SerialEditor_EditValueChanged(object sender, System.EventArgs e)
        {
            // Marks a pending edit for the Leave and Closed handlers.
            fvx = true;
        }

        // -----------------------------------------
        // Apply the entered serials to the quantity and amount of the sales line
        private void btnSerialOK_Click(object sender, System.EventArgs e)
        {
            // With no pending serial changes the line is left untouched and only the main panel is
            // restored.
            if (fvu || fvt)
            {
                CleanSerialRows();
                double dExpQty = 0;
                double dBaseUnit = 0;
                // The count is taken after cleaning and under the current product filter, so it
                // counts this line's unique selected serials.
                dExpQty = gbv.Count;
                int iIdx = this.BindingContext[fvm].Position;
                // With the base-unit flag set, the serial count is divided back into sales units
                // and rounded to piDecimal places. For example, 24 serials with a base unit of 12
                // give 2.
                if ((bool)fvm[iIdx][bv.axad(53722)])
                {
                    dBaseUnit = FrmMain.GetBaseUnit(fvm[iIdx][bv.axad(4542)].ToString(), fvm[iIdx][bv.axad(18387)].ToString());
                    dExpQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(dExpQty / dBaseUnit), FrmMain.piDecimal, FrmMain.pMRound));
                }
                if (dExpQty != 0)
                {
                    // The amount is the quantity times fxd, rounded the same way. For example, 2 ×
                    // 15.5 gives 31. A zero quantity writes 0 directly.
                    fvm[iIdx][bv.axad(18336)] = Math.Round(dExpQty * fxd, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    fvm[iIdx][bv.axad(18336)] = 0;
                }

                fvm[iIdx][bv.axad(16602)] = dExpQty;
                fvm[iIdx].EndEdit();
                gns();
            }
            ShowMainPanel();
        }

        // -----------------------------------------
        // Remove empty, unselected and duplicated serial rows
        private void CleanSerialRows()
        {
            // Commits the cell being edited so the loops below see its value.
            gjv.CloseEditor();
            gjv.UpdateCurrentRow();
            string sSerial = "";
            string sPrevious;
            for (int i = gbv.Count - 1; i >= 0; i--)
            {
                try { sSerial = gbv[i][bv.axad(33428)].ToString().Trim(); }
                catch { sSerial = ""; }
                // Rows with a blank serial or with the selected column false are deleted. The loop
                // runs backwards so the deletes do not shift unvisited rows.
                if (string.IsNullOrEmpty(sSerial) | !(bool)gbv[i][bv.axad(36219)])
                {
                    gbv[i].Delete();
                }
            }
            // sPrevious starts at a fixed value from bv.axad, so the last row is never deleted on
            // the first comparison.
            sPrevious = bv.axad(57375);
            // Sorting by serial puts duplicates next to each other. Walking upward keeps the last
            // copy of each. For example, A, B, B becomes A, B.
            gbv.Sort = bv.axad(33428);
            for (int i = gbv.Count - 1; i >= 0; i--)
            {
                sSerial = gbv[i][bv.axad(33428)].ToString().Trim();
                if (sPrevious == sSerial)
                {
                    gbv[i].Delete();
                    continue;
                }
                sPrevious = sSerial;
            }
            // Clearing the sort returns gbv to its unsorted order once the duplicates are gone.
            gbv.Sort = "";
        }

        // -----------------------------------------
        // Totals over the selected serial rows
        private void gjv_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // The summary item's Tag chooses the total: 1 sums the field over selected rows into
            // gky, and 2 counts selected rows into gkx.
            int nTag = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                // Every Start resets both running totals.
                gkx = 0;
                gky = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                bool bSelected = (bool)view.GetRowCellValue(e.RowHandle, bv.axad(36219));
                switch (nTag)
                {
                    case 1:
                        if (bSelected)
                        {
                            gky += Convert.ToDouble(e.FieldValue);
                        }
                        break;
                    case 2:
                        if (bSelected)
                        {
                            gkx++;
                        }
                        break;
                }
            }
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (nTag)
                {
                    case 1:
                        e.TotalValue = gky;
                        break;
                    case 2:
                        e.TotalValue = gkx;
                        break;
                }
            }
        }

        // -----------------------------------------
        private void gjv_CellValueChanged(object sender, System.EventArgs e)
        {
            // PostEditor pushes the editor value into the row before the totals are recalculated
            // and the header is marked changed.
            gjv.PostEditor();
            gjv.UpdateTotalSummary();
            OrderSetHeader_Changed(sender, e);
        }

        // -----------------------------------------
        // Expired rows are shown grey and struck out
        private void gjv_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = (GridView)sender;
            DateTime dExpireDate = DateTime.Today;
            // A null cell leaves the default style in place.
            if (view.GetRowCellValue(e.RowHandle, bv.axad(17979)) == null)
            {
                return;
            }
            try
            {
                // A cast failure, such as a DBNull value, is caught and the row keeps the default
                // style. Dates before today are drawn grey and struck out.
                dExpireDate = (DateTime)view.GetRowCellValue(e.RowHandle, bv.axad(17979));
                if (DateTime.Compare(dExpireDate, DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = SystemColors.ControlDark;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch {; }
        }

        // -----------------------------------------
        // Return to the main panel
        private void ShowMainPanel()
        {
            this.fww = 0;
            fzq.BringToFront();
            // With unsaved serial changes only save, restore and delete stay enabled; otherwise
            // the toolbar returns to the state held in fvj.
            if (fvu | fvt)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(fvj);
            }
            ggo.Focus();
        }

        // -----------------------------------------
        // Load the serials of the given document into the serial grid
        private void LoadInventorySerial(string docID)
        {
            // The grid is detached while the table reloads and is bound to gbv again afterwards.
            gju.DataSource = null;
            try
            {
                gae.InventorySerial.Clear();
            }
            catch {; }
            ftq.Parameters[bv.axad(18031)].Value = docID;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                gae.InventorySerial.Load(ftq.ExecuteReader());
            }
            catch {; }
            FrmMain.ConnectionStd.Close();
            // AcceptChanges marks the loaded rows as unchanged, so only later edits count as
            // changes.
            gae.InventorySerial.AcceptChanges();
            gju.DataSource = gbv;
            fvs.pbIsSelectAll = true;
        }

        // -----------------------------------------
        // Fill the current serial row from the serial list
        private void FillSerialRow()
        {
            // Nothing happens on an empty view, because gbv[fwu] needs a row to exist.
            if (gbv.Count == 0)
            {
                return;
            }
            // fwu is the gbv row being edited. Its serial is looked up in gjc.
            int nPos = gjc.Find(gbv[fwu][bv.axad(33428)]);
            if (nPos == -1)
            {
                // An unknown serial that is not blank shows a message; a blank one returns
                // quietly.
                if (!string.IsNullOrEmpty(gbv[fwu][bv.axad(33428)].ToString()))
                {
                    fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
                }
                return;
            }
            // Copies five columns from the matching gjc row and marks the row selected so it
            // counts in the totals and survives CleanSerialRows.
            gbv[fwu][bv.axad(36886)] = gjc[nPos][bv.axad(36886)];
            gbv[fwu][bv.axad(33032)] = gjc[nPos][bv.axad(33032)];
            gbv[fwu][bv.axad(18279)] = gjc[nPos][bv.axad(18279)];
            gbv[fwu][bv.axad(36120)] = gjc[nPos][bv.axad(36120)];
            gbv[fwu][bv.axad(17979)] = gjc[nPos][bv.axad(17979)];
            gbv[fwu][bv.axad(36219)] = true;
            gbv[fwu].EndEdit();
            gjv.UpdateCurrentRow();
            // A blank row is appended and focus moves down to it in column gjw, ready for the next
            // serial.
            this.BindingContext[gbv].AddNew();
            this.BindingContext[gbv].EndCurrentEdit();
            gju.RefreshDataSource();
            gjv.FocusedColumn = gjw;
            gjv.FocusedRowHandle = gjv.FocusedRowHandle + 1;
            gju.Focus();
        }
    }
}
