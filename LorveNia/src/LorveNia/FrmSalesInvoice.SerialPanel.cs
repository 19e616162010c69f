/*
 * Handles payment-type control states, new-number generation, a serial-number panel and invoice
 * totals for one form. ShowSerialPanel loads stock serials for the focused line in bbg and filters
 * bio to that item. Typing a code runs ApplySerialFromStock, which copies matching details from
 * boy. eBtn_SerialOK cleans bio, turns its row count into the line quantity and amount, then calls
 * CloseSerialPanel. _CanUse later checks that each flagged line's quantity matches its serial
 * count. CalculateTotal rebuilds the shared totals bcz, bdd, bda, bdb and bde from the lines and
 * the current bgr row; several handlers gate their work on the flags bbu, bbt and bbx.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Does nothing while bbw is set. Indices 0 and 6 disable bjb, bjc and bjd, and indices 1
        /// to 5 enable bjb and bind it to a different list each. An index outside 0 to 6 leaves
        /// every control as it was.
        /// </summary>
        private void SetPaymentTypeControls()
        {
            if (bbw)
            {
                return;
            }
            switch (comboBox12.SelectedIndex)
            {
                case 0:
                    bjc.Enabled = false;
                    bjd.Enabled = false;
                    bjb.Enabled = false;
                    break;
                case 1:
                    bjb.Enabled = true;
                    bjc.Enabled = false;
                    bjd.Enabled = false;
                    bjb.DataSource = bfm;
                    break;
                case 2:
                    bjb.Enabled = true;
                    bjc.Enabled = true;
                    bjd.Enabled = true;
                    bjb.DataSource = bfp;
                    break;
                case 3:
                    bjb.Enabled = true;
                    bjc.Enabled = true;
                    bjd.Enabled = false;
                    bjb.DataSource = bfq;
                    break;
                case 4:
                    bjb.Enabled = true;
                    bjc.Enabled = true;
                    bjd.Enabled = false;
                    bjb.DataSource = bfu;
                    break;
                case 5:
                    bjb.Enabled = true;
                    bjc.Enabled = false;
                    bjd.Enabled = false;
                    bjb.DataSource = bfn;
                    break;
                case 6:
                    bjc.Enabled = false;
                    bjd.Enabled = false;
                    bjb.Enabled = false;
                    break;
            }
            // bgr is checked for rows before it is indexed, because indexing an empty view would
            // throw. When FrmMain.pbIsUpdateAC is off, bjb is hidden whatever enabled state the
            // switch gave it.
            if (FrmMain.pbIsUpdateAC)
            {
                if (bgr.Count > 0)
                {
                    bjb.SelectedValue = bgr[this.BindingContext[bgr].Position][bv.axad(59886)].ToString();
                }
            }
            else
            {
                bjb.Visible = false;
            }
        }

        /// <summary>
        /// Controls are refreshed before any editing starts. The record enters edit mode and is
        /// marked with bcd only when neither bbu nor bbt is set and bce is true.
        /// </summary>
        private void cbPaymentType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetPaymentTypeControls();
            bool bCanChange = !bbu && !bbt;
            if (bCanChange & bce)
            {
                EditRecord();
                bcd = true;
            }
        }

        private void eBtn_New(object sender, System.EventArgs e)
        {
            _New();
        }

        /// <summary>
        /// Returns at once when bgr is empty. The number series depends on bcw: values 2 and 5 use
        /// one series key and all other values use another. Either series becomes
        /// department-specific when FrmMain.pbDepartmentNo is set.
        /// </summary>
        private void _New()
        {
            if (bgr.Count <= 0)
            {
                return;
            }
            if (!bbu && !bbt)
            {
                EditRecord();
            }
            bcd = true;
            string sNewNumber = "";
            if (bcw == 2 | bcw == 5)
            {
                if (FrmMain.pbDepartmentNo)
                {
                    sNewNumber = bbq.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589));
                }
                else
                {
                    sNewNumber = bbq.GetNewNumber(bv.axad(63589));
                }
            }
            else if (FrmMain.pbDepartmentNo)
            {
                sNewNumber = bbq.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(63614));
            }
            else
            {
                sNewNumber = bbq.GetNewNumber(bv.axad(63614));
            }
            bgk.Text = sNewNumber;
            bgk.Refresh();
            bgk.Focus();

            // Setting the day before and then the real date guarantees at least one value change,
            // so any change handling on bik runs even when it already held FrmMain.pdDate.
            bik.Value = FrmMain.pdDate.AddDays(-1);
            bik.Value = FrmMain.pdDate;
        }

        /// <summary>
        /// Checks only rows whose marker column equals a fixed value. The quantity is converted to
        /// base units when the row's flag is set and rounded to whole units; for example, 2 with a
        /// base unit of 12 expects 24 serials. A row whose cells can't be read counts as 0 and is
        /// skipped.
        /// </summary>
        private bool _CanUse()
        {
            bool funcRes = true;
            for (int i = 0; i < bbg.Count; i++)
            {
                if (bbg[i][bv.axad(33108)].ToString() != bv.axad(18222))
                {
                    continue;
                }
                double iISH = 0;
                try
                {
                    iISH = (double)bbg[i][bv.axad(16602)];
                    if ((bool)bbg[i][bv.axad(53722)] == true)
                    {
                        double dBaseUnit = FrmMain.GetBaseUnit(bbg[i][bv.axad(4542)].ToString(), bbg[i][bv.axad(18387)].ToString());
                        iISH = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(iISH * dBaseUnit), 0, FrmMain.pMRound));
                    }
                }
                catch
                {
                    iISH = 0;
                }
                if (iISH > 0)
                {
                    string ItemCode = bbg[i][bv.axad(4542)].ToString();
                    // The item code passes through a Replace before it is embedded in the filter
                    // expression. bio keeps the last item's filter when the method returns.
                    bio.RowFilter = bv.axad(57456) + ItemCode.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                    // Each mismatching item shows its own warning, and the loop goes on, so all
                    // mismatches are reported before false is returned.
                    if (iISH != System.Double.Parse(bio.Count.ToString()))
                    {
                        funcRes = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + ItemCode + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return funcRes;
        }

        /// <summary>
        /// Replaces the panel's serials with every stock row for item bdt and clears pbIsSelectAll,
        /// so the loaded rows are not treated as a select-all.
        /// </summary>
        private void eBtn_LoadAllSerial(object sender, System.EventArgs e)
        {
            FillSerialFromStock(bdt);
            bbs.pbIsSelectAll = false;
        }

        /// <summary>
        /// Opens the shared connection only if it is closed, but always closes it afterwards. A
        /// failing reader is swallowed, which leaves bgv.InventorySerial1 empty.
        /// </summary>
        private void LoadStockSerial(object itemCode)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            bgv.InventorySerial1.Clear();
            ayj.Parameters[bv.axad(4542)].Value = itemCode;
            try
            {
                bgv.InventorySerial1.Load(ayj.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Rows are deleted from the end, because deleting from the front of a DataView shifts the
        /// later indexes. Each new row gets its item column from the default that ShowSerialPanel
        /// sets, and then eleven columns are copied from boy. Setting bbt afterwards lets
        /// eBtn_SerialOK write the result back.
        /// </summary>
        private void FillSerialFromStock(object itemCode)
        {
            for (int i = bio.Count - 1; i >= 0; i--)
            {
                bio[i].Delete();
            }
            for (int iRow = 0; iRow < boy.Count; iRow++)
            {
                this.BindingContext[bio].AddNew();
                int iPos = this.BindingContext[bio].Position;
                bio[iPos][bv.axad(36886)] = boy[iRow][bv.axad(36886)];
                bio[iPos][bv.axad(33428)] = boy[iRow][bv.axad(33428)];
                bio[iPos][bv.axad(33032)] = boy[iRow][bv.axad(33032)];
                bio[iPos][bv.axad(18279)] = boy[iRow][bv.axad(18279)];
                bio[iPos][bv.axad(36120)] = boy[iRow][bv.axad(36120)];
                bio[iPos][bv.axad(17979)] = boy[iRow][bv.axad(17979)];
                bio[iPos][bv.axad(60374)] = boy[iRow][bv.axad(60374)];
                bio[iPos][bv.axad(33737)] = boy[iRow][bv.axad(33737)];
                bio[iPos][bv.axad(33685)] = boy[iRow][bv.axad(33685)];
                bio[iPos][bv.axad(33542)] = boy[iRow][bv.axad(33542)];
                bio[iPos][bv.axad(60306)] = boy[iRow][bv.axad(60306)];
                bio[iPos].EndEdit();
            }
            bbt = true;
        }

        /// <summary>
        /// Stock serials are loaded before the panel is shown. bcy = 2 marks panel mode, and
        /// CloseSerialPanel resets it to 0. bdf keeps the line price for eBtn_SerialOK. The column
        /// default is set before the filter, so any row added later belongs to bdt and stays
        /// visible under the filter.
        /// </summary>
        private void ShowSerialPanel()
        {
            LoadStockSerial(bbg[this.BindingContext[bbg].Position][bv.axad(4542)]);
            bcy = 2;
            bbs.pbIsEdit = false;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            bjh.BringToFront();
            bdf = (double)bbg[this.BindingContext[bbg].Position][bv.axad(18361)];
            bdt = bbg[this.BindingContext[bbg].Position][bv.axad(4542)].ToString();
            bio.Table.Columns[bv.axad(4542)].DefaultValue = bdt;
            bio.RowFilter = bv.axad(57456) + bdt.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
        }

        /// <summary>
        /// bbx is cleared before the lookup, so when both Leave and Closed fire after one edit,
        /// ApplySerialFromStock runs only once.
        /// </summary>
        private void eSerialCode_Leave(object sender, System.EventArgs e)
        {
            if (bbx)
            {
                boi.CloseEditor();
                boi.UpdateCurrentRow();
                bbx = false;
                ApplySerialFromStock();
            }
        }

        private void eSerialCode_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (bbx)
            {
                boi.CloseEditor();
                boi.UpdateCurrentRow();
                bbx = false;
                ApplySerialFromStock();
            }
        }

        /// <summary>
        /// Only marks that a lookup is due; the lookup itself waits for Leave or Closed, so partial
        /// typing does not trigger it.
        /// </summary>
        private void eSerialCode_EditValueChanged(object sender, System.EventArgs e)
        {
            bbx = true;
        }

        /// <summary>
        /// Writes back only when bbu or bbt is set, but always closes the panel. After cleanup the
        /// row count of bio is the quantity; when the base-unit flag is set it is divided by the
        /// base unit and rounded to FrmMain.piDecimal, so 24 serials with a base unit of 12 give 2.
        /// The amount is quantity times bdf, so 2 × 15.5 gives 31, and a zero quantity writes 0.
        /// </summary>
        private void eBtn_SerialOK(object sender, System.EventArgs e)
        {
            if (bbu || bbt)
            {
                RemoveInvalidSerial();
                double dQty = 0;
                double dBaseUnit = 0;
                dQty = bio.Count;
                int iPos = this.BindingContext[bbg].Position;
                if ((bool)bbg[iPos][bv.axad(53722)])
                {
                    dBaseUnit = FrmMain.GetBaseUnit(bbg[iPos][bv.axad(4542)].ToString(), bbg[iPos][bv.axad(18387)].ToString());
                    dQty = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dQty / dBaseUnit), FrmMain.piDecimal, FrmMain.pMRound));
                }
                if (dQty != 0)
                {
                    bbg[iPos][bv.axad(18336)] = System.Math.Round(dQty * bdf, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    bbg[iPos][bv.axad(18336)] = 0;
                }
                bbg[iPos][bv.axad(16602)] = dQty;
                bbg[iPos].EndEdit();
                bye();
            }
            CloseSerialPanel();
        }

        /// <summary>
        /// Committing the editor first makes a code that is still being typed count. The first pass
        /// deletes rows with a blank code or an unchecked select column, working backwards so that
        /// indexes stay valid.
        /// </summary>
        private void RemoveInvalidSerial()
        {
            boi.CloseEditor();
            boi.UpdateCurrentRow();
            string sPrevious = "";
            string sCurrent = "";
            for (int i = bio.Count - 1; i >= 0; i--)
            {
                try
                {
                    sPrevious = bio[i][bv.axad(33428)].ToString().Trim();
                }
                catch
                {
                    sPrevious = "";
                }
                if (string.IsNullOrEmpty(sPrevious) | !(bool)bio[i][bv.axad(36219)])
                {
                    bio[i].Delete();
                }
            }
            // The second pass works on the list sorted by code and deletes each row that equals
            // the row after it. For example, A, B, A sorts to A, A, B: B is kept, then the second
            // A, and the first A is deleted. The sort is removed afterwards.
            sPrevious = bv.axad(57375);
            bio.Sort = bv.axad(33428);
            for (int i = bio.Count - 1; i >= 0; i--)
            {
                sCurrent = bio[i][bv.axad(33428)].ToString().Trim();
                if (sPrevious == sCurrent)
                {
                    bio[i].Delete();
                }
                else
                {
                    sPrevious = sCurrent;
                }
            }
            bio.Sort = "";
        }

        /// <summary>
        /// The summary item's Tag picks the total: 1 sums the field values of selected rows into
        /// bup, and 2 counts selected rows into buo. Start resets both shared counters, Calculate
        /// accumulates, and Finalize reports the total for that Tag.
        /// </summary>
        private void gvSerial_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            int iSummaryID = System.Convert.ToInt32((e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag);
            GridView view = sender as GridView;
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
            {
                buo = 0;
                bup = 0;
            }
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
            {
                bool bSelected = (bool)view.GetRowCellValue(e.RowHandle, bv.axad(36219));
                switch (iSummaryID)
                {
                    case 1:
                        if (bSelected)
                        {
                            bup += System.Convert.ToDouble(e.FieldValue);
                        }
                        break;
                    case 2:
                        if (bSelected)
                        {
                            buo++;
                        }
                        break;
                }
            }
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                switch (iSummaryID)
                {
                    case 1:
                        e.TotalValue = bup;
                        break;
                    case 2:
                        e.TotalValue = buo;
                        break;
                }
            }
        }

        /// <summary>
        /// PostEditor pushes the new check state into the row before the summaries are
        /// recalculated; otherwise the totals would lag one click behind.
        /// </summary>
        private void eSerialSelect_CheckedChanged(object sender, System.EventArgs e)
        {
            boi.PostEditor();
            boi.UpdateTotalSummary();
            ccx(sender, e);
        }

        /// <summary>
        /// Rows whose expiry date is before today are greyed and struck through. A null cell is
        /// skipped, and any other value that is not a DateTime makes the cast throw, which is
        /// ignored.
        /// </summary>
        private void gvSerial_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = (GridView)sender;
            DateTime dExpire = DateTime.Today;
            if (view.GetRowCellValue(e.RowHandle, bv.axad(17979)) == null)
            {
                return;
            }
            try
            {
                dExpire = (DateTime)view.GetRowCellValue(e.RowHandle, bv.axad(17979));
                if (DateTime.Compare(dExpire, DateTime.Today) < 0)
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
        /// Reverses ShowSerialPanel. When bbu or bbt is set, the toolbar keeps only save, restore
        /// and delete; otherwise it returns to the saved state bbd.
        /// </summary>
        private void CloseSerialPanel()
        {
            bcy = 0;
            bge.BringToFront();
            if (bbu | bbt)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(bbd);
            }
            bmg.Focus();
        }

        /// <summary>
        /// The grid is unbound while the table is cleared and reloaded, and then rebound to bio.
        /// AcceptChanges marks the loaded rows as unchanged, so they don't count as new rows. A
        /// failing clear or load is swallowed.
        /// </summary>
        private void LoadInventorySerial(string itemCode)
        {
            boh.DataSource = null;
            try
            {
                bgv.InventorySerial.Clear();
            }
            catch
            {
            }
            aym.Parameters[bv.axad(18031)].Value = itemCode;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                bgv.InventorySerial.Load(aym.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            bgv.InventorySerial.AcceptChanges();
            boh.DataSource = bio;
            bbs.pbIsSelectAll = true;
        }

        /// <summary>
        /// Works on row bcu of bio. DataView.Find searches boy's sort key, so boy must be sorted by
        /// the code column. An empty code that finds nothing returns without a message.
        /// </summary>
        private void ApplySerialFromStock()
        {
            if (bio.Count == 0)
            {
                return;
            }
            int iFound = boy.Find(bio[bcu][bv.axad(33428)]);
            if (iFound == -1)
            {
                if (!string.IsNullOrEmpty(bio[bcu][bv.axad(33428)].ToString()))
                {
                    bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
                }
                return;
            }
            // On a match, five columns are copied and the row is marked selected. A blank row is
            // then appended, and focus moves one row down to column boj, ready for the next code.
            bio[bcu][bv.axad(36886)] = boy[iFound][bv.axad(36886)];
            bio[bcu][bv.axad(33032)] = boy[iFound][bv.axad(33032)];
            bio[bcu][bv.axad(18279)] = boy[iFound][bv.axad(18279)];
            bio[bcu][bv.axad(36120)] = boy[iFound][bv.axad(36120)];
            bio[bcu][bv.axad(17979)] = boy[iFound][bv.axad(17979)];
            bio[bcu][bv.axad(36219)] = true;
            bio[bcu].EndEdit();
            boi.UpdateCurrentRow();
            this.BindingContext[bio].AddNew();
            this.BindingContext[bio].EndCurrentEdit();
            boh.RefreshDataSource();
            boi.FocusedColumn = boj;
            boi.FocusedRowHandle = boi.FocusedRowHandle + 1;
            boh.Focus();
        }

        /// <summary>
        /// Fills only lines whose order quantity is zero or unreadable and whose quantity is
        /// positive. The order quantity is set to the quantity and the amount is recomputed; for
        /// example, quantity 3 at 4.25 gives order quantity 3 and amount 12.75. Totals are then
        /// rebuilt.
        /// </summary>
        private void FillMissingOrderQuantity()
        {
            double dOrderQty, dQty, dPrice;
            for (int i = 0; i < bbg.Count; i++)
            {
                try
                {
                    dOrderQty = (double)bbg[i][bv.axad(18322)];
                }
                catch
                {
                    dOrderQty = 0;
                }
                if (dOrderQty != 0)
                {
                    continue;
                }
                try
                {
                    dQty = (double)bbg[i][bv.axad(16602)];
                }
                catch
                {
                    dQty = 0;
                }
                if (!(dQty > 0))
                {
                    continue;
                }
                try
                {
                    dPrice = (double)bbg[i][bv.axad(18361)];
                }
                catch
                {
                    dPrice = 0;
                }
                bbg[i][bv.axad(18322)] = dQty;
                bbg[i][bv.axad(18336)] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dPrice * dQty), FrmMain.piDecimal, FrmMain.pMRound));
                bbg[i].EndEdit();
            }
            CalculateTotal();
        }

        /// <summary>
        /// All accumulators are reset. The lines are summed under a fixed row filter, which is
        /// cleared afterwards. Delivered becomes the stored delivered plus the quantity, and the
        /// remainder is the order quantity minus that, never below 0; for example, order 10, stored
        /// 4 and quantity 3 give 7 and 3.
        /// </summary>
        private void CalculateTotal()
        {
            double dLineAmount, dQty, dOrderQty, dDelivered, dNet, dPrice, dDiscountRate, dDiscount, dRemain, dVat, dVatRate;
            double dLastDelivered = 0;
            double dHeaderVat = 0;
            double dCharge1 = 0;
            double dCharge2 = 0;
            bcz = 0;
            bdd = 0;
            bda = 0;
            bde = 0;
            bbg.RowFilter = bv.axad(63734);
            for (int i = 0; i < bbg.Count; i++)
            {
                dDiscount = 0;
                dVat = 0;
                try
                {
                    dQty = (double)bbg[i][bv.axad(16602)];
                }
                catch
                {
                    dQty = 0;
                }
                try
                {
                    dOrderQty = (double)bbg[i][bv.axad(18322)];
                }
                catch
                {
                    dOrderQty = 0;
                }
                try
                {
                    dPrice = (double)bbg[i][bv.axad(18361)];
                }
                catch
                {
                    dPrice = 0;
                }
                try
                {
                    dDelivered = (double)bbg[i][bv.axad(17071)];
                    dLastDelivered = dDelivered;
                }
                catch
                {
                    dDelivered = 0;
                }
                dDelivered += dQty;
                try
                {
                    dLineAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch
                {
                    dLineAmount = 0;
                }
                try
                {
                    dDiscountRate = (double)bbg[i][bv.axad(16512)];
                }
                catch
                {
                    dDiscountRate = 0;
                }
                try
                {
                    dVatRate = (double)bbg[i][bv.axad(17250)];
                }
                catch
                {
                    dVatRate = 0;
                }
                dRemain = dOrderQty - dDelivered;
                if (dRemain < 0)
                {
                    dRemain = 0;
                }
                bbg[i][bv.axad(85473)] = dDelivered;
                bbg[i][bv.axad(18874)] = dRemain;
                bbg[i][bv.axad(85916)] = dLineAmount;
                // Only non-zero amounts add to the totals. A discount rate overrides a stored
                // discount amount, and the discount is written back only when it came from the
                // rate.
                if (dLineAmount != 0)
                {
                    bcz += dLineAmount;
                    if (dDiscountRate != 0)
                    {
                        dDiscount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dLineAmount * dDiscountRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dDiscount = (double)bbg[i][bv.axad(16555)];
                        }
                        catch
                        {
                        }
                    }
                    bdd += dDiscount;
                    // When checkBox1 is checked, VAT is added on top; otherwise the price is
                    // treated as including VAT. For example, a net of 110 at 10% gives 11 when
                    // checked and 110 − 100 = 10 when unchecked.
                    if (dVatRate != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            dVat = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((dLineAmount - dDiscount) * dVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            dNet = dLineAmount - dDiscount;
                            dVat = dNet - System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dNet / (1 + dVatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    bde += dVat;
                    if (dDiscountRate != 0)
                    {
                        bbg[i][bv.axad(16555)] = dDiscount;
                    }
                    bbg[i][bv.axad(17172)] = dVat;
                }
                bbg[i].EndEdit();
            }
            bbg.RowFilter = "";
            int iPos = this.BindingContext[bgr].Position;
            // dLastDelivered holds the last readable delivered cell. The two charges, and bdg and
            // bdh, are read only when it is positive; otherwise both charges stay 0.
            if (dLastDelivered > 0)
            {
                try
                {
                    dCharge1 = (double)bgr[iPos][bv.axad(20351)];
                }
                catch
                {
                    dCharge1 = 0;
                }
                bdg = dCharge1;
                try
                {
                    dCharge2 = (double)bgr[iPos][bv.axad(20298)];
                }
                catch
                {
                    dCharge2 = 0;
                }
                bdh = dCharge2;
            }
            try
            {
                bda = (double)bgr[iPos][bv.axad(33350)];
            }
            catch
            {
            }
            // bdb removes VAT from bda at rate bdj only when line VAT exists; for example, bda 110
            // at 10 gives 100. A bda that is not positive gives 0.
            if (bda > 0)
            {
                if (bde > 0)
                {
                    bdb = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(bda / (1 + bdj / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    bdb = bda;
                }
            }
            else
            {
                bdb = 0;
            }
            dCharge1 += dCharge2;
            // When bgx is checked or bda is positive, the VAT is recomputed at the header rate and
            // replaces the sum of the line VAT. Checked mode deducts bdb and unchecked mode
            // deducts bda.
            if (bgx.Checked | bda > 0)
            {
                dVatRate = 0;
                try
                {
                    dVatRate = (double)bgr[this.BindingContext[bgr].Position][bv.axad(17250)];
                }
                catch
                {
                }
                if (checkBox1.Checked)
                {
                    bde = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((bcz - bdd - bdb) * dVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dNet = bcz - bdd - bda;
                    bde = dNet - System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dNet / (1 + dVatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            try
            {
                dHeaderVat = (double)bgr[this.BindingContext[bgr].Position][bv.axad(33326)];
            }
            catch
            {
            }
            // A computed VAT within less than 1 of the header VAT snaps to the header value, so
            // 14.98 against 15.00 becomes 15.00. Equal values, or differences of 1 or more, keep
            // the computed VAT.
            if ((dHeaderVat > bde && dHeaderVat - bde < 1) | (dHeaderVat < bde && bde - dHeaderVat < 1))
            {
                bde = dHeaderVat;
            }
            // When unchecked, the VAT is already inside the amounts and is not added; for example,
            // 200 − 20 − 0 + 5 in charges gives 185.
            if (checkBox1.Checked)
            {
                bcz = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(bcz - bdd - bdb + bde + dCharge1), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                bcz = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(bcz - bdd - bda + dCharge1), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }
    }
}
