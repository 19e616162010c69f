/*
 * Handles the sales form's line grids: a lookup popup, edit tracking, and recalculation of a line
 * after each numeric cell is validated. A pick from the popup grid rsb.ory is copied into the
 * focused cell of sbz or sdb, depending on the tab that sbx shows. Typing flags the record through
 * EditRecord(), rsg and rsq, and marks a pending change in rsk. The *_Validated handlers run only
 * while rsh or rsg is true and rsk is set. Each one parses the editor text, writes the result into
 * the current row of rrz, recomputes the derived amounts, commits the row with EndEdit(), calls
 * sju() and clears rsk. Two pairs of date controls are kept equal in both directions.
 */
namespace LorveNia
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraTab;
    using DevExpress.XtraTab.ViewInfo;
    using ICSharpCode.SharpZipLib.Zip;
    using JRO;
    using SpreadsheetGear;
    using System;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class FrmSalesDemoSELMEZA : MDIForm
    {
        private void PopupGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the focused popup value, the same as a double-click. F4 closes the popup
            // rsc without writing anything and gives focus back to sbz.
            switch ((Keys)e.KeyValue)
            {
                case Keys.Enter:
                    SelectPopupValue();
                    break;
                case Keys.F4:
                    rsc.Close();
                    sbz.Focus();
                    break;
            }
        }

        private void PopupGrid_DoubleClick(object sender, EventArgs e)
        {
            SelectPopupValue();
        }

        /// <summary>
        /// The value comes from column rsb.orw of the popup's focused row. It goes into sco on the
        /// sbz grid when the first tab is shown, and into sdh on the sdb grid for any other tab.
        /// </summary>
        private void SelectPopupValue()
        {
            if (sbx.SelectedTabPageIndex == 0)
            {
                sbz.SetFocusedRowCellValue(sco, rsb.ory.GetFocusedRowCellValue(rsb.orw));
                // The popup is closed before focus returns, so that the grid, not the popup, ends
                // up with keyboard focus on the column just filled.
                rsc.Close();
                sbz.Focus();
                sbz.FocusedColumn = sco;
            }
            else
            {
                sdb.SetFocusedRowCellValue(sdh, rsb.ory.GetFocusedRowCellValue(rsb.orw));
                rsc.Close();
                sdb.Focus();
                sdb.FocusedColumn = sdh;
            }

            // A pick counts as an edit, with the same EditRecord()/rsq rule as typed changes.
            if (!rsh && !rsg)
            {
                EditRecord();
                rsq = true;
            }
        }

        private void SetGridEnabled(bool enabled)
        {
            sby.Enabled = enabled;
        }

        private void MainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The colour depends on the row at index rtc, not on e.RowHandle. If that read throws,
            // lineType stays empty, no code matches and the default appearance is kept.
            GridView view = sender as GridView;
            string lineType = "";
            try
            {
                lineType = rrz[rtc][bv.axad(33108)].ToString();
            }
            catch
            {
            }

            // Only the scd cell of the focused row is recoloured; every other cell is drawn as
            // usual.
            if (e.RowHandle != view.FocusedRowHandle || e.Column.Name != scd.Name)
            {
                return;
            }

            if (lineType == bv.axad(18222))
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            else if (lineType == bv.axad(33090))
            {
                e.Appearance.BackColor = Color.LightGray;
            }
            else if (lineType == bv.axad(33088) || lineType == bv.axad(33145))
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
        }

        private void MainView_CellValueChanging(object sender, EventArgs e)
        {
            // EditRecord() runs only while both rsh and rsg are false. rsq is set alongside it.
            if (!rsh && !rsg)
            {
                EditRecord();
                rsq = true;
            }
            // This is set on every change, even when EditRecord() is skipped, so the Validated handlers
            // know there is something to apply.
            rsk = true;
        }

        /// <summary>
        /// Follows the same EditRecord()/rsq rule as MainView_CellValueChanging but does not set
        /// rsk, so on its own it gives the Validated handlers nothing to apply.
        /// </summary>
        private void Detail_Changed(object sender, EventArgs e)
        {
            if (!rsh && !rsg)
            {
                EditRecord();
                rsq = true;
            }
        }

        private void Detail_EditStarted(object sender, EventArgs e)
        {
            if (!rsh && !rsg)
            {
                // This sets rsg without calling EditRecord(). After it, the other handlers skip EditRecord()
                // because rsg is now true.
                rsg = true;
                rsq = true;
            }
        }

        private void ShowInventoryItem(object sender, EventArgs e)
        {
            // Does nothing when FrmMain.pbIsInventory is off or rrz has no rows, and also when the
            // current row has a blank item code or sbz has no focused data row.
            if (!FrmMain.pbIsInventory || rrz.Count <= 0)
            {
                return;
            }

            string itemCode = rrz[this.BindingContext[rrz].Position][bv.axad(4542)].ToString().Trim();
            if (string.IsNullOrEmpty(itemCode) || sbz.GetFocusedDataRow() == null)
            {
                return;
            }

            // ryg is filled by smq() only the first time it is needed, while it is still empty.
            if (ryg.Count == 0)
            {
                smq();
            }
            // Switches rvv to its third page and disables the whole toolbar before moving ryg's
            // current position to the item found by code.
            rvv.SelectedIndex = 2;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            this.BindingContext[ryg].Position = ryg.Find(itemCode);
        }

        private void LineType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is swallowed (e.Handled) for lines whose type column, once trimmed, matches
            // either of the two codes, so those lines cannot be typed into.
            int position = this.BindingContext[rrz].Position;
            if (rrz[position].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64267)
                || rrz[position].Row[bv.axad(33108)].ToString().Trim() == bv.axad(4577))
            {
                e.Handled = true;
            }
        }

        private void Quantity_Validated(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0d;
            double altQuantity = 0d;
            double factor = 0d;
            double unitPrice = 0d;
            double discount = 0d;

            // Carries on only when rsk marks a pending change and either rsh or rsg is true;
            // otherwise nothing is written.
            if ((!rsh && !rsg) || !rsk)
            {
                return;
            }

            string text = "";
            try
            {
                // If EditingValue is null, ToString throws and the text stays empty; the cell's
                // display text is then used instead.
                text = sbz.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sbz.GetFocusedRowCellDisplayText(scd).ToString();
            }

            // The row comes from rtc, and the same index is used for every read and write below.
            int row = rtc;
            try
            {
                double.TryParse(text, out quantity);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                unitPrice = (double)rrz[row].Row[bv.axad(18361)];
            }
            catch
            {
            }
            try
            {
                altQuantity = (double)rrz[row].Row[bv.axad(16636)];
            }
            catch
            {
            }

            if (parsed && quantity != 0d)
            {
                if (row != -1)
                {
                    // A non-zero quantity is written to two columns. The line amount becomes
                    // quantity × unit price, rounded to FrmMain.piDecimal places with
                    // FrmMain.pMRound: 3 × 2.5 gives 7.5.
                    rrz[row].Row[bv.axad(16602)] = quantity;
                    rrz[row].Row[bv.axad(18322)] = quantity;
                    if (unitPrice != 0d)
                    {
                        rrz[row].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                        // When rue equals rug, smj() computes the discount amount from the item
                        // code, a value from rwf's current row and the quantity. The percent
                        // column is reset to 0, so the amount alone holds the discount.
                        if (rue == rug)
                        {
                            discount = smj(rrz[row].Row[bv.axad(4542)].ToString(), rwf[this.BindingContext[rwf].Position][bv.axad(18157)].ToString(), quantity);
                            rrz[row].Row[bv.axad(16512)] = 0;
                            rrz[row].Row[bv.axad(16555)] = discount;
                        }
                    }

                    string lineType = rrz[row].Row[bv.axad(33108)].ToString().Trim();
                    // The second quantity is filled in automatically only for the two line types
                    // tested here, and only while it is still 0; a value entered by hand is never
                    // overwritten.
                    if ((lineType == bv.axad(64356) || lineType == bv.axad(33145)) && altQuantity == 0d)
                    {
                        int index = rwe.Find(rrz[row].Row[bv.axad(4542)].ToString());
                        if (index != -1)
                        {
                            try
                            {
                                factor = (double)rwe[index][bv.axad(61169)];
                            }
                            catch
                            {
                            }
                            if (factor != 0d)
                            {
                                // The factor's direction depends on the unit. If the line's unit
                                // matches the one stored in rwe, the factor multiplies; otherwise
                                // it divides. For quantity 10 and factor 12 this gives 120 or
                                // 0.83333, rounded to 5 places.
                                if (rrz[row][bv.axad(18387)].ToString().Trim() == rwe[index][bv.axad(18387)].ToString().Trim())
                                {
                                    rrz[row].Row[bv.axad(16636)] = Math.Round(quantity * factor, 5);
                                }
                                else
                                {
                                    rrz[row].Row[bv.axad(16636)] = Math.Round(quantity / factor, 5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A zero or unparsed quantity clears both the quantity and the line amount.
                rrz[row].Row[bv.axad(16602)] = 0;
                rrz[row].Row[bv.axad(18336)] = 0;
            }

            // The row is committed and sju() is called only while scd is not the first visible
            // column; rsk is cleared either way.
            if (scd.VisibleIndex != 0)
            {
                rrz[row].EndEdit();
                sju();
            }
            rsk = false;
        }

        private void AltQuantity_Validated(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0d;
            double altQuantity = 0d;
            double factor = 0d;
            double unitPrice = 0d;

            if ((!rsh && !rsg) || !rsk)
            {
                return;
            }

            string text = "";
            try
            {
                text = sbz.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sbz.GetFocusedRowCellDisplayText(scf).ToString();
            }

            // AltQuantity_Validated is the reverse of Quantity_Validated: the second quantity is
            // entered and the main quantity is derived from it.
            int row = rtc;
            try
            {
                double.TryParse(text, out altQuantity);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                quantity = (double)rrz[row].Row[bv.axad(16602)];
            }
            catch
            {
            }
            try
            {
                unitPrice = (double)rrz[row].Row[bv.axad(18361)];
            }
            catch
            {
            }

            // The main quantity is derived only when it is still 0, so an existing quantity is
            // left alone and only the second quantity is stored.
            if (parsed && altQuantity != 0d && quantity == 0d && row != -1)
            {
                string lineType = rrz[row].Row[bv.axad(33108)].ToString().Trim();
                if (lineType == bv.axad(64356) || lineType == bv.axad(33145))
                {
                    int index = rwe.Find(rrz[row].Row[bv.axad(4542)].ToString());
                    if (index != -1)
                    {
                        try
                        {
                            factor = (double)rwe[index][bv.axad(61169)];
                        }
                        catch
                        {
                        }
                        if (factor != 0d)
                        {
                            // The direction is the opposite of Quantity_Validated. With the same
                            // unit, 120 ÷ 12 gives 10; with a different unit, 120 × 12 gives 1440.
                            if (rrz[row][bv.axad(18387)].ToString().Trim() == rwe[index][bv.axad(18387)].ToString().Trim())
                            {
                                quantity = Math.Round(altQuantity / factor, 5);
                            }
                            else
                            {
                                quantity = Math.Round(altQuantity * factor, 5);
                            }
                        }
                        // A factor of 0 leaves quantity at the 0 it was read as, and that 0 is
                        // still written to the row.
                        rrz[row].Row[bv.axad(16602)] = quantity;
                        if (unitPrice != 0d)
                        {
                            rrz[row].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
                rrz[row].Row[bv.axad(16636)] = altQuantity;
                rrz[row].EndEdit();
                sju();
            }
            rsk = false;
        }

        private void UnitPrice_Validated(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0d;
            double unitPrice = 0d;
            double minimumPrice = 0d;

            if ((!rsh && !rsg) || !rsk)
            {
                return;
            }

            string text = "";
            try
            {
                text = sbz.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sbz.GetFocusedRowCellDisplayText(sch).ToString();
            }

            // The row comes from the BindingContext position of rrz, not from rtc.
            int row = this.BindingContext[rrz].Position;
            try
            {
                double.TryParse(text, out unitPrice);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                quantity = (double)rrz[row].Row[bv.axad(16602)];
            }
            catch
            {
            }
            try
            {
                minimumPrice = (double)rrz[row].Row[bv.axad(19774)];
            }
            catch
            {
            }

            // A positive minimum price is enforced. With a minimum of 5, an entry of 4 shows the
            // Invalid_UnitPrice message and the price is set to 5.
            if (minimumPrice > 0d && minimumPrice > unitPrice)
            {
                rse.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                unitPrice = minimumPrice;
            }

            if (parsed && unitPrice != 0d)
            {
                if (row != -1)
                {
                    rrz[row].Row[bv.axad(18361)] = unitPrice;
                    // The line amount is recomputed only when a quantity is already set; otherwise
                    // only the price is stored.
                    if (quantity != 0d)
                    {
                        rrz[row].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                rrz[row].Row[bv.axad(18336)] = 0;
            }

            // The row is committed and sju() runs after every accepted price, including the path
            // where the amount was cleared.
            rrz[row].EndEdit();
            sju();
            rsk = false;
        }

        /// <summary>
        /// Reads the sbz editor value, or the sck display text when that value is empty or missing,
        /// and passes it to the shared percent logic.
        /// </summary>
        private void MainViewDiscountPercent_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = sbz.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sbz.GetFocusedRowCellDisplayText(sck).ToString();
            }
            ApplyDiscountPercent(text);
        }

        /// <summary>
        /// Reads the second grid (sdb, column sdd) and passes the text to the same percent logic as
        /// the sbz version.
        /// </summary>
        private void SecondViewDiscountPercent_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = sdb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sdb.GetFocusedRowCellDisplayText(sdd).ToString();
            }
            ApplyDiscountPercent(text);
        }

        /// <summary>
        /// The percent alone is stored; this method does not recompute the discount amount, and the
        /// row is committed through EndEdit() and sju().
        /// </summary>
        private void ApplyDiscountPercent(string text)
        {
            bool parsed = true;
            double percent = 0d;

            if ((!rsh && !rsg) || !rsk)
            {
                return;
            }

            int row = this.BindingContext[rrz].Position;
            try
            {
                double.TryParse(text, out percent);
            }
            catch
            {
                parsed = false;
            }

            if (parsed)
            {
                rrz[row].Row[bv.axad(16512)] = percent;
                rrz[row].EndEdit();
                sju();
            }
            rsk = false;
        }

        private void MainViewDiscountAmount_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = sbz.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sbz.GetFocusedRowCellDisplayText(scm).ToString();
            }
            ApplyDiscountAmount(text);
        }

        private void SecondViewDiscountAmount_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = sdb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sdb.GetFocusedRowCellDisplayText(sdf).ToString();
            }
            ApplyDiscountAmount(text);
        }

        /// <summary>
        /// There is no rsh/rsg/rsk guard here, so an entered amount is stored even when the other
        /// Validated handlers would skip the row.
        /// </summary>
        private void ApplyDiscountAmount(string text)
        {
            bool parsed = true;
            double amount = 0d;
            double discount = 0d;
            double percent = 0d;

            int row = this.BindingContext[rrz].Position;
            try
            {
                double.TryParse(text, out discount);
            }
            catch
            {
                parsed = false;
            }

            if (parsed)
            {
                try
                {
                    percent = (double)rrz[row].Row[bv.axad(16512)];
                }
                catch
                {
                }
                try
                {
                    amount = (double)rrz[row].Row[bv.axad(18336)];
                }
                catch
                {
                }

                // The percent is kept only if it still gives the entered amount. With 10% of 250
                // the result is 25, so entering 20 resets the percent to 0, while entering 25
                // keeps it.
                if (Math.Round(percent / 100d * amount, 2) != discount)
                {
                    rrz[row].Row[bv.axad(16512)] = 0;
                }
                rrz[row].Row[bv.axad(16555)] = discount;
                rrz[row].EndEdit();
                sju();
            }
            rsk = false;
        }

        /// <summary>
        /// Reads from sbz and column scs; SecondViewRate_Validated does the same from sdb and
        /// column sdl, and both call ApplyLineRate.
        /// </summary>
        private void MainViewRate_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = sbz.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sbz.GetFocusedRowCellDisplayText(scs).ToString();
            }
            ApplyLineRate(text);
        }

        private void SecondViewRate_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = sdb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = sdb.GetFocusedRowCellDisplayText(sdl).ToString();
            }
            ApplyLineRate(text);
        }

        /// <summary>
        /// Stores the parsed rate in the row, with no other recalculation here, then commits it and
        /// calls sju().
        /// </summary>
        private void ApplyLineRate(string text)
        {
            bool parsed = true;
            double rate = 0d;

            if ((!rsh && !rsg) || !rsk)
            {
                return;
            }

            int row = this.BindingContext[rrz].Position;
            try
            {
                double.TryParse(text, out rate);
            }
            catch
            {
                parsed = false;
            }

            if (parsed)
            {
                rrz[row].Row[bv.axad(17250)] = rate;
                rrz[row].EndEdit();
                sju();
            }
            rsk = false;
        }

        /// <summary>
        /// Two line types open their own handlers (skr() and sln()). Any other type jumps to the
        /// item in ryg, but only when FrmMain.pbIsInventory is on.
        /// </summary>
        private void OpenLineDetail(object sender, EventArgs e)
        {
            string lineType = "";
            try
            {
                lineType = rrz[this.BindingContext[rrz].Position][bv.axad(33108)].ToString().Trim();
            }
            catch
            {
            }

            if (lineType == bv.axad(18222))
            {
                skr();
                return;
            }
            if (lineType == bv.axad(33090))
            {
                sln();
                return;
            }
            if (!FrmMain.pbIsInventory)
            {
                return;
            }

            rvv.SelectedIndex = 2;
            string itemCode = "";
            // With no current position, the item code stays empty and that empty code is what gets
            // searched for in ryg.
            if (this.BindingContext[rrz].Position != -1)
            {
                itemCode = rrz[this.BindingContext[rrz].Position][bv.axad(4542)].ToString().Trim();
            }
            if (ryg.Count == 0)
            {
                smq();
            }
            this.BindingContext[ryg].Position = ryg.Find(itemCode);
        }

        /// <summary>
        /// Blocks typing on the row at rtc when its trimmed line type matches the code checked
        /// here, and does nothing when rtc is -1.
        /// </summary>
        private void FixedLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (rtc != -1 && rrz[rtc].Row[bv.axad(33108)].ToString().Trim() == bv.axad(18216))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// ryt/rzb and ryu/rze are mirrored: changing either control of a pair copies its value
        /// into the other.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            rzb.Value = ryt.Value;
        }

        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            rze.Value = ryu.Value;
        }

        private void SecondFromDate_ValueChanged(object sender, EventArgs e)
        {
            ryt.Value = rzb.Value;
        }

        private void SecondToDate_ValueChanged(object sender, EventArgs e)
        {
            ryu.Value = rze.Value;
        }
    }
}
