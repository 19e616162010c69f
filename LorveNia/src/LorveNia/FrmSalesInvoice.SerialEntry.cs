/*
 * Handles line-level editing on the sales invoice form. Amount edits from two grids are written
 * back to the current detail row, and an edit button dispatches on the row's type column to
 * serial, lot or inventory views. A serial panel loads stock serials for the current item, lets
 * the user pick or type them, checks for duplicates and sums the picked quantity back onto the
 * detail row. The document-number box either jumps to another record through a popup or validates
 * and records a new number. The handlers share boolean flags, the item code bdt, the factor bdf
 * and the bound positions of bbg and bgr, so OpenSerialEntry must run before SerialSave_Click
 * reads bdt and bdf.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Takes the value being typed in grid bmg, falls back to the focused row's display text in
        /// column bmu when the editor yields nothing or throws, and passes the text to
        /// ApplyDetailAmount.
        /// </summary>
        private void DetailGridAmount_Changed(object sender, EventArgs e)
        {
            string amountText = "";
            // When no editor value is available, ToString throws; the empty catch leaves
            // amountText empty so the display-text fallback below is used.
            try
            {
                amountText = bmg.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(amountText))
            {
                amountText = bmg.GetFocusedRowCellDisplayText(bmu).ToString();
            }
            ApplyDetailAmount(amountText);
        }

        /// <summary>
        /// Same as DetailGridAmount_Changed but for grid bnd and column bnl; both paths write into
        /// the same current row of bbg.
        /// </summary>
        private void SerialGridAmount_Changed(object sender, EventArgs e)
        {
            string amountText = "";
            try
            {
                amountText = bnd.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(amountText))
            {
                amountText = bnd.GetFocusedRowCellDisplayText(bnl).ToString();
            }
            ApplyDetailAmount(amountText);
        }

        /// <summary>
        /// Does nothing unless bbu or bbt is set and bby is set; otherwise it writes the parsed
        /// amount into the current bbg row, commits it, sets bum and calls bye. The bby check comes
        /// before the reset at the end, so each accepted change needs bby to be set again before
        /// the next one is applied.
        /// </summary>
        private void ApplyDetailAmount(string amountText)
        {
            if (!bbu && !bbt)
            {
                return;
            }
            if (!bby)
            {
                return;
            }
            bool parsed = true;
            double amount = 0d;
            // The position is read before parsing so the value lands on the row that was current
            // when the change fired.
            int position = this.BindingContext[bbg].Position;
            try
            {
                // TryParse leaves amount at 0 for empty or non-numeric text, so such text writes 0
                // into the row.
                double.TryParse(amountText, out amount);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                bbg[position].Row[bv.axad(17250)] = amount;
                // EndEdit commits the row so bound views and the bye call below see the new value.
                bbg[position].EndEdit();
                bum = true;
                bye();
            }
            bby = false;
        }

        /// <summary>
        /// Dispatches on the trimmed type column of the current detail row: four type values open
        /// their own editor and return, and two of them share the lot picker. Any other value
        /// switches tab bgb to index 2 and positions biv on the row's item, but only when
        /// FrmMain.pbIsInventory is set. If reading the column throws, transType stays empty and
        /// matches none of the types.
        /// </summary>
        private void EditDetail_Click(object sender, EventArgs e)
        {
            string transType = "";
            try
            {
                transType = bbg[this.BindingContext[bbg].Position][bv.axad(33108)].ToString().Trim();
            }
            catch
            {
            }
            if (transType == bv.axad(18222))
            {
                OpenSerialPanel();
                return;
            }
            if (transType == bv.axad(33090))
            {
                cax();
                return;
            }
            if (transType == bv.axad(33088) || transType == bv.axad(33145))
            {
                PickLotNumber();
                return;
            }
            // This is the same type value that CheckSerialQuantities requires serials for.
            if (transType == bv.axad(84258))
            {
                OpenSerialEntry();
                return;
            }
            if (!FrmMain.pbIsInventory)
            {
                return;
            }
            bgb.SelectedIndex = 2;
            string itemNo = "";
            if (this.BindingContext[bbg].Position != -1)
            {
                itemNo = bbg[this.BindingContext[bbg].Position][bv.axad(4542)].ToString().Trim();
            }
            // biv is filled through cbz only while it is empty, so repeated clicks reuse the
            // loaded rows.
            if (biv.Count == 0)
            {
                cbz();
            }
            this.BindingContext[biv].Position = biv.Find(itemNo);
        }

        private void Detail_Changed(object sender, EventArgs e)
        {
            bye();
        }

        /// <summary>
        /// Copies bpt into bpv only while bce is set; DateTo_ValueChanged does the reverse under
        /// bcf.
        /// </summary>
        private void DateFrom_ValueChanged(object sender, EventArgs e)
        {
            if (bce)
            {
                bpv.Value = bpt.Value;
            }
        }

        private void DateTo_ValueChanged(object sender, EventArgs e)
        {
            if (bcf)
            {
                bpt.Value = bpv.Value;
            }
        }

        /// <summary>
        /// Keeps grid bnd scrolled to the same top row as bmg.
        /// </summary>
        private void DetailGrid_TopRowChanged(object sender, EventArgs e)
        {
            bnd.TopRowIndex = bmg.TopRowIndex;
        }

        /// <summary>
        /// Deletes serial rows with zero or unreadable quantity, then checks each detail row of the
        /// serial type that has a positive quantity. For each such row it filters buh to the row's
        /// item, stores the serial count on the row and compares the summed serial quantity with
        /// the item quantity. Each mismatch shows a message and makes the result false, but the
        /// loop goes on so every mismatch is reported. buh is left filtered to the last item
        /// checked.
        /// </summary>
        private bool CheckSerialQuantities()
        {
            bool isValid = true;
            double itemQty = 0d;
            double serialQty = 0d;
            double baseUnit = 0d;
            // The loop walks backwards because a deleted row leaves the view and shifts the
            // indexes after it.
            for (int i = buh.Count - 1; i >= 0; i--)
            {
                try
                {
                    serialQty = (double)buh[i][bv.axad(16602)];
                }
                catch
                {
                    serialQty = 0d;
                }
                if (serialQty == 0d)
                {
                    buh[i].Delete();
                }
            }
            itemQty = 0d;
            for (int row = 0; row < bbg.Count; row++)
            {
                if (bbg[row][bv.axad(33108)].ToString() != bv.axad(84258))
                {
                    continue;
                }
                try
                {
                    itemQty = (double)bbg[row][bv.axad(16602)];
                    // When this flag column is true, the quantity is scaled by the item's
                    // base-unit factor; for example 2 units at a factor of 12 gives 24, rounded to
                    // 4 places with FrmMain.pMRound.
                    if ((bool)bbg[row][bv.axad(53722)])
                    {
                        baseUnit = FrmMain.GetBaseUnit(bbg[row][bv.axad(4542)].ToString(), bbg[row][bv.axad(18387)].ToString());
                        itemQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(itemQty * baseUnit), 4, FrmMain.pMRound));
                    }
                    else
                    {
                        itemQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(itemQty), 4, FrmMain.pMRound));
                    }
                }
                catch
                {
                    itemQty = 0d;
                }
                // Zero, negative or unreadable quantities skip the check, so such rows need no
                // serials.
                if (!(itemQty > 0d))
                {
                    continue;
                }
                string itemNo = bbg[row][bv.axad(4542)].ToString();
                // The filter is built the same way as in OpenSerialEntry and SerialSave_Click,
                // including the same substitution on the item code.
                buh.RowFilter = bv.axad(57456) + itemNo.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                // Writes the number of serial rows that match the item onto the detail row.
                bbg[row][bv.axad(16636)] = buh.Count;
                bbg[row].EndEdit();
                serialQty = 0d;
                for (int i = 0; i < buh.Count; i++)
                {
                    try
                    {
                        serialQty += (double)buh[i][bv.axad(16602)];
                    }
                    catch
                    {
                    }
                }
                serialQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(serialQty), 4, FrmMain.pMRound));
                // Both sides are rounded to 4 places before the comparison, so 3.00004 from
                // serials matches an item quantity of 3.
                if (itemQty == serialQty)
                {
                    continue;
                }
                isValid = false;
                MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + itemNo + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            return isValid;
        }

        /// <summary>
        /// Refills the serial list from the stock rows loaded for the current item, then clears the
        /// select-all flag on bbr.
        /// </summary>
        private void SerialFill_Click(object sender, EventArgs e)
        {
            FillSerialsFromStock(bdt);
            bbr.pbIsSelectAll = false;
        }

        /// <summary>
        /// Opens the shared connection if it is closed, reloads InventorySerialQ1 from command bak
        /// for the item, and closes the connection afterwards even if it was already open on entry.
        /// If the reader fails, the table is left empty.
        /// </summary>
        private void LoadItemSerials(object itemNo)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            bgv.InventorySerialQ1.Clear();
            bak.Parameters[bv.axad(4542)].Value = itemNo;
            try
            {
                bgv.InventorySerialQ1.Load(bak.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Replaces the visible rows of buh with one new row per bql row, copying the stock fields,
        /// with the flag column false and quantity 0. It then sets bbt so SerialSave_Click writes
        /// the result back.
        /// </summary>
        private void FillSerialsFromStock(string itemNo)
        {
            // Only rows that pass buh's current filter are deleted, so serials of other items are
            // kept.
            for (int i = buh.Count - 1; i >= 0; i--)
            {
                DataRowView serialRow = buh[i];
                serialRow.Delete();
            }
            int newRow = 0;
            for (int stockRow = 0; stockRow < bql.Count; stockRow++)
            {
                // AddNew makes the new row current, so the position read next is its index.
                this.BindingContext[buh].AddNew();
                newRow = this.BindingContext[buh].Position;
                buh[newRow][bv.axad(82847)] = bql[stockRow][bv.axad(36886)];
                buh[newRow][bv.axad(33428)] = bql[stockRow][bv.axad(33428)];
                buh[newRow][bv.axad(33032)] = bql[stockRow][bv.axad(33032)];
                buh[newRow][bv.axad(59704)] = false;
                // Quantity starts at 0; SerialSelected_CheckedChanged or LookupSerialNo later sets
                // it to the available amount.
                buh[newRow][bv.axad(16602)] = 0;
                buh[newRow][bv.axad(70930)] = bql[stockRow][bv.axad(70930)];
                buh[newRow].EndEdit();
            }
            bbt = true;
        }

        /// <summary>
        /// Loads the item's stock serials and puts the form into serial mode with bcy = 4, a fresh
        /// timestamp and a reduced toolbar, then shows panel bpz. It stores the unit factor in bdf
        /// and the item code in bdt, which SerialSave_Click needs. It sets column defaults so that
        /// every row added to buh afterwards gets the item, a location and the timestamp, and
        /// filters buh to the item.
        /// </summary>
        private void OpenSerialEntry()
        {
            object itemNo = bbg[this.BindingContext[bbg].Position][bv.axad(4542)];
            LoadItemSerials(itemNo);
            bbr.pbIsEdit = false;
            this.bcy = 4;
            FrmMain.pdTimeStamp = bbq.GetTimeStamp();
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            bpz.BringToFront();
            bdf = (double)bbg[this.BindingContext[bbg].Position][bv.axad(18361)];
            bdt = bbg[this.BindingContext[bbg].Position][bv.axad(4542)].ToString();
            buh.Table.Columns[bv.axad(4542)].DefaultValue = bdt;
            // A blank location on the detail row falls back to FrmMain.pszLocation as the default
            // for new serial rows.
            if (string.IsNullOrEmpty(bbg[this.BindingContext[bbg].Position][bv.axad(18279)].ToString().Trim()))
            {
                buh.Table.Columns[bv.axad(18279)].DefaultValue = FrmMain.pszLocation;
            }
            else
            {
                buh.Table.Columns[bv.axad(18279)].DefaultValue = bbg[this.BindingContext[bbg].Position][bv.axad(18279)].ToString().Trim();
            }
            buh.Table.Columns[bv.axad(36750)].DefaultValue = FrmMain.pdTimeStamp;
            buh.RowFilter = bv.axad(57456) + bdt.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
        }

        /// <summary>
        /// Runs only once per edit: bbx is set by typing or entering the editor. The editor is
        /// committed first so buh holds the typed serial, and bbx is cleared before the lookup so
        /// no second event repeats it.
        /// </summary>
        private void SerialNoEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (bbx)
            {
                bqb.CloseEditor();
                bqb.UpdateCurrentRow();
                bbx = false;
                LookupSerialNo();
            }
        }

        private void SerialNoEdit_Modified(object sender, EventArgs e)
        {
            bbx = true;
        }

        /// <summary>
        /// Detaches bqa while InventorySerialQDetail is cleared and reloaded from command bal, then
        /// accepts changes so the loaded rows count as unchanged. Afterwards it rebinds bqa to buh
        /// and sets the select-all flag.
        /// </summary>
        private void LoadSerialDetail(string serialNo)
        {
            bqa.DataSource = null;
            try
            {
                bgv.InventorySerialQDetail.Clear();
            }
            catch
            {
            }
            bal.Parameters[bv.axad(19073)].Value = serialNo;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                bgv.InventorySerialQDetail.Load(bal.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            bgv.InventorySerialQDetail.AcceptChanges();
            bqa.DataSource = buh;
            bbr.pbIsSelectAll = true;
        }

        /// <summary>
        /// Looks up the serial in row bcv of buh among the stock rows of bql; Find needs bql sorted
        /// on that key. On a hit it copies the stock values, marks the row selected and sets its
        /// quantity to the available amount. On a miss it flags the row with the same column
        /// ValidateSerials uses for duplicates and shows a message. The return value tells whether
        /// the serial was found.
        /// </summary>
        private bool LookupSerialNo()
        {
            bool found = false;
            if (buh.Count == 0)
            {
                return found;
            }
            int stockRow = bql.Find(buh[bcv][bv.axad(33428)]);
            if (stockRow != -1)
            {
                buh[bcv][bv.axad(82847)] = bql[stockRow][bv.axad(36886)];
                buh[bcv][bv.axad(33032)] = bql[stockRow][bv.axad(33032)];
                buh[bcv][bv.axad(59704)] = false;
                buh[bcv][bv.axad(36219)] = true;
                buh[bcv][bv.axad(16602)] = bql[stockRow][bv.axad(70930)];
                buh[bcv][bv.axad(70930)] = bql[stockRow][bv.axad(70930)];
                buh[bcv].EndEdit();
                found = true;
            }
            else
            {
                buh[bcv][bv.axad(59704)] = true;
                bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
            }
            if (buh.Count == 0)
            {
                bcv = -1;
            }
            return found;
        }

        /// <summary>
        /// Runs only if ValidateSerials passes. When bbu or bbt is set, it totals the serial
        /// quantity for bdt and writes the total and total * bdf onto the current detail row; for
        /// example, 3 * 12.5 with FrmMain.piDecimal = 2 gives 37.5. Under bbu the total also goes
        /// into a second column. The panel is hidden either way.
        /// </summary>
        private void SerialSave_Click(object sender, EventArgs e)
        {
            if (!ValidateSerials())
            {
                return;
            }
            if (bbr.pbIsEdit)
            {
                // A true pbIsEdit forces bbt on, so edits made in the serial grid are written back
                // below.
                this.bbt = bbr.pbIsEdit;
            }
            if (bbu || bbt)
            {
                double total = 0d;
                // The filter makes the grid summary count only the current item's serials; it is
                // cleared again after the value is read.
                buh.RowFilter = bv.axad(57456) + bdt.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                bqb.UpdateTotalSummary();
                try
                {
                    // If the summary value is null, ToString throws and total stays 0.
                    double.TryParse(bqb.Columns[bv.axad(16602)].SummaryItem.SummaryValue.ToString(), out total);
                }
                catch
                {
                }
                buh.RowFilter = "";
                int position = this.BindingContext[bbg].Position;
                if (total != 0d)
                {
                    bbg[position][bv.axad(18336)] = Math.Round(total * bdf, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    bbg[position][bv.axad(18336)] = 0;
                }
                bbg[position][bv.axad(16602)] = total;
                if (bbu)
                {
                    bbg[position][bv.axad(18322)] = total;
                }
                bbg[position].EndEdit();
                bye();
            }
            HideSerialPanel();
        }

        /// <summary>
        /// Commits the grid edit and deletes rows whose serial is blank. It then sorts and filters
        /// buh and compares each serial with the one before it, so a repeated serial sits next to
        /// its first copy. For example, A, B, B, B shows two messages and flags the last two rows.
        /// The total is updated only when there are no duplicates. Sort and filter are cleared at
        /// the end, which also removes the item filter set by OpenSerialEntry.
        /// </summary>
        private bool ValidateSerials()
        {
            bqb.CloseEditor();
            bqb.UpdateCurrentRow();
            bool hasDuplicate = false;
            string previousSerial = "";
            string serialNo = "";
            for (int i = buh.Count - 1; i >= 0; i--)
            {
                try
                {
                    serialNo = buh[i][bv.axad(33428)].ToString().Trim();
                }
                catch
                {
                    serialNo = "";
                }
                // Walking backwards keeps the indexes of rows not yet visited valid after each
                // delete.
                if (string.IsNullOrEmpty(serialNo))
                {
                    buh[i].Delete();
                }
            }
            buh.Sort = bv.axad(33428);
            buh.RowFilter = bv.axad(84443);
            previousSerial = "";
            for (int i = 0; i < buh.Count; i++)
            {
                if (previousSerial != buh[i][bv.axad(33428)].ToString().Trim())
                {
                    previousSerial = buh[i][bv.axad(33428)].ToString().Trim();
                }
                else
                {
                    hasDuplicate = true;
                    MessageBox.Show(FrmMain.GetWord(bv.axad(61020)) + bv.axad(84436) + previousSerial, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    buh[i][bv.axad(59704)] = true;
                    buh[i].EndEdit();
                }
            }
            // bcd is set and the total is computed while the sort and filter are still applied, so
            // UpdateSerialTotal sums only the rows that pass that filter.
            if (!hasDuplicate)
            {
                bcd = true;
                UpdateSerialTotal();
            }
            buh.Sort = "";
            buh.RowFilter = "";
            return !hasDuplicate;
        }

        /// <summary>
        /// Sums the column over the rows visible in buh, skipping unreadable values, and writes the
        /// sum onto the current bbg row.
        /// </summary>
        private void UpdateSerialTotal()
        {
            double total = 0d;
            for (int i = 0; i < buh.Count; i++)
            {
                try
                {
                    total += (double)buh[i][bv.axad(33032)];
                }
                catch
                {
                }
            }
            // bbh is a shared field that the number and customer handlers also reassign, so it is
            // fetched fresh here.
            bbh = (DataRowView)this.BindingContext[bbg].Current;
            bbh[bv.axad(33032)] = total;
            bbh.EndEdit();
        }

        /// <summary>
        /// Acts only while the serial editor has set bbx. It commits the checkbox, sets the row's
        /// quantity to the available amount when checked or to 0 when unchecked, and sets bbt so
        /// the save writes the result back.
        /// </summary>
        private void SerialSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (!bbx)
            {
                return;
            }
            bqb.CloseEditor();
            bqb.UpdateCurrentRow();
            DataRow serialRow = bqb.GetDataRow(bqb.FocusedRowHandle);
            if ((bool)serialRow[bv.axad(36219)])
            {
                serialRow[bv.axad(16602)] = serialRow[bv.axad(70930)];
            }
            else
            {
                serialRow[bv.axad(16602)] = 0;
            }
            serialRow.EndEdit();
            bbt = true;
        }

        /// <summary>
        /// Closing the lookup popup triggers the same one-time lookup as a value change.
        /// </summary>
        private void SerialLookup_Closed(object sender, ClosedEventArgs e)
        {
            if (bbx)
            {
                bqb.CloseEditor();
                bqb.UpdateCurrentRow();
                bbx = false;
                LookupSerialNo();
            }
        }

        /// <summary>
        /// bbx is true only while the serial editor has focus, so values set from code do not
        /// trigger a lookup.
        /// </summary>
        private void SerialNoEdit_Enter(object sender, EventArgs e)
        {
            bbx = true;
        }

        private void SerialNoEdit_Leave(object sender, EventArgs e)
        {
            bbx = false;
        }

        private void NumberButton_ButtonClick(object sender, EventArgs e)
        {
            ShowNumberPopup();
        }

        /// <summary>
        /// Blocked while bbu is set. The typed text becomes the search text, and the box is
        /// restored to bdo before ConfirmSave runs and popup bbp opens on bgr.
        /// </summary>
        private void ShowNumberPopup()
        {
            if (bbu)
            {
                return;
            }
            string searchText = brm.Text;
            brm.Text = bdo;
            ConfirmSave();
            bbo.ek.Text = "";
            FrmMain.PopupDataGridShow(bbo.eg, bbp, brm, searchText, bv.axad(4345), bv.axad(4342));
        }

        /// <summary>
        /// Enter or F3 picks the focused record; F4 or F6 close the popup and return focus to the
        /// number box.
        /// </summary>
        private void NumberPopup_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.F3:
                    SelectNumberFromPopup();
                    break;
                case Keys.F4:
                case Keys.F6:
                    bbp.Close();
                    brm.Focus();
                    break;
            }
        }

        private void NumberPopup_DoubleClick(object sender, EventArgs e)
        {
            SelectNumberFromPopup();
        }

        /// <summary>
        /// A group row, or a list that shows no row, moves nothing; the popup is closed and focus
        /// returned either way.
        /// </summary>
        private void SelectNumberFromPopup()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!bbo.eg.IsGroupRow(bbo.eg.FocusedRowHandle) && bbo.eg.GetFocusedRowCellValue(bbo.ee) != null)
            {
                // GetRecordPosition returns -1 when no bgr record has that number, and the current
                // record is then left as it is.
                int position = FrmMain.GetRecordPosition(bgr, bv.axad(4345), bbo.eg.GetFocusedRowCellValue(bbo.ee).ToString());
                if (position != -1)
                {
                    this.BindingContext[bgr].Position = position;
                }
            }
            bbp.Close();
            brm.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter moves focus to the next control; F4 or Down opens the popup only when bgr has
        /// records.
        /// </summary>
        private void NumberEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.ProcessTabKey(true);
                return;
            }
            if ((e.KeyCode == Keys.F4 || e.KeyCode == Keys.Down) && bgr.Count > 0)
            {
                ShowNumberPopup();
            }
        }

        /// <summary>
        /// While bbu is set, every key except Enter is refused once bdq holds a number, so an
        /// accepted new number cannot be retyped.
        /// </summary>
        private void NumberEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!bbu)
            {
                return;
            }
            if (e.KeyChar == '\r')
            {
                return;
            }
            if (!string.IsNullOrEmpty(bdq))
            {
                bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rejects an empty number and cuts one longer than 15 characters to 15; for example, 17
        /// characters keep the first 15, which are also stored in bei. A number not yet used is
        /// written into the current bgr row together with the employee and tax flags, kept in bdq
        /// and bdo, and saved as the last-used number by one of three routes. If the number is
        /// taken, bei is advanced by bbq.AddNumber and shown, and bdq is cleared so another try is
        /// possible.
        /// </summary>
        private void ApplyNewNumber()
        {
            string number = brm.Text.Trim();
            if (string.IsNullOrEmpty(number))
            {
                bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
                brm.Select();
                return;
            }
            if (number.Length > 15)
            {
                number = number.Substring(0, 15);
                bei = number;
            }
            if (!bbq.CheckExisting(4, number))
            {
                // A number already accepted in bdq is kept; returning here leaves bbz false.
                if (!string.IsNullOrEmpty(bdq))
                {
                    return;
                }
                bdq = number;
                bbh = (DataRowView)this.BindingContext[bgr].Current;
                bbh.BeginEdit();
                bbh[bv.axad(4345)] = number;
                bbh[bv.axad(18031)] = number;
                bbh[bv.axad(20014)] = FrmMain.psEmployee_id;
                bbh[bv.axad(16780)] = FrmMain.pbExclusive;
                bbh[bv.axad(16814)] = FrmMain.pbTaxOnTotal;
                bbh[bv.axad(18224)] = "";
                bbh.EndEdit();
                bdo = bdq;
                // bcw == 5 saves under a fixed key; otherwise department numbering saves under the
                // salesperson or the department, and the last route saves a plain number.
                if (bcw == 5)
                {
                    bbq.SaveLastNumberDep(bv.axad(85298), bv.axad(85298), number);
                }
                else if (FrmMain.pbDepartmentNo)
                {
                    if (FrmMain.pbIsSONumberBySales)
                    {
                        bbq.SaveLastNumberDep(FrmMain.psEmployee_id, bv.axad(85302), number);
                    }
                    else
                    {
                        bbq.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(85302), number);
                    }
                }
                else
                {
                    bbq.SaveLastNumberLo(0, number);
                }
                // bbz stops NumberEdit_Leave from applying the number again.
                bbz = true;
                return;
            }
            bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            brm.Select();
            bei = bbq.AddNumber(bei);
            brm.Text = bei;
            bdq = string.Empty;
        }

        /// <summary>
        /// Returns false and clears bdq when the number already exists. Otherwise it writes the
        /// number into the two number columns and saves it as last used, but only if bdq is empty.
        /// Unlike ApplyNewNumber, it does not shorten the number, does not set the employee or flag
        /// fields, and its department branch always uses FrmMain.pszDepartmentNo.
        /// </summary>
        private bool ValidateNewNumber()
        {
            string number = brm.Text.Trim();
            if (bbq.CheckExisting(4, number))
            {
                bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                brm.Select();
                bdq = string.Empty;
                return false;
            }
            if (string.IsNullOrEmpty(bdq))
            {
                bdq = number;
                bbh = (DataRowView)this.BindingContext[bgr].Current;
                bbh.BeginEdit();
                bbh[bv.axad(4345)] = number;
                bbh[bv.axad(18031)] = number;
                bbh.EndEdit();
                if (bcw == 5)
                {
                    bbq.SaveLastNumberDep(bv.axad(85298), bv.axad(85298), number);
                }
                else if (FrmMain.pbDepartmentNo)
                {
                    bbq.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(85302), number);
                }
                else
                {
                    bbq.SaveLastNumberLo(0, number);
                }
            }
            return true;
        }

        private void NumberEdit_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Under bbu, the new number is applied once until bbz is set. Otherwise, unless bbw is
        /// set, the typed text is used to jump to a record: the box is restored to bdo, and only
        /// when a different existing record matches does ConfirmSave run before the move.
        /// </summary>
        private void NumberEdit_Leave(object sender, EventArgs e)
        {
            if (bbu && !bbz)
            {
                ApplyNewNumber();
                return;
            }
            if (bbu)
            {
                return;
            }
            if (bbw)
            {
                return;
            }
            int position = FrmMain.GetRecordPosition(bgr, bv.axad(4345), brm.Text);
            brm.Text = bdo;
            if (position == this.BindingContext[bgr].Position)
            {
                return;
            }
            if (position == -1)
            {
                return;
            }
            ConfirmSave();
            this.BindingContext[bgr].Position = position;
        }

        /// <summary>
        /// Switches between search panel biw and lookup bqs, so exactly one of the two is visible
        /// afterwards.
        /// </summary>
        private void ToggleSearch_Click(object sender, EventArgs e)
        {
            if (biw.Visible)
            {
                bqs.Visible = true;
                biw.Visible = false;
                return;
            }
            bqs.Visible = false;
            biw.Visible = true;
        }

        /// <summary>
        /// Acts only when bqs has focus, a customer row is selected, bcb is set and both bgr and
        /// bqt have rows. Edit mode is entered when neither bbu nor bbt is set. bcd stays false
        /// while seven customer fields are copied into the current bgr row and is set again
        /// afterwards.
        /// </summary>
        private void CustomerLookup_EditValueChanged(object sender, EventArgs e)
        {
            if (!bqs.ContainsFocus)
            {
                return;
            }
            DataRowView customer = (DataRowView)bqs.GetSelectedDataRow();
            if (customer == null || !bcb || bgr.Count == 0 || bqt.Count == 0)
            {
                return;
            }
            if (!bbu && !bbt)
            {
                EditRecord();
            }
            bcd = false;
            bbh = (DataRowView)this.BindingContext[bgr].Current;
            bbh[bv.axad(20372)] = customer[bv.axad(64258)];
            bbh[bv.axad(20449)] = customer[bv.axad(64318)];
            bbh[bv.axad(20466)] = customer[bv.axad(64308)];
            bbh[bv.axad(20431)] = customer[bv.axad(64290)];
            bbh[bv.axad(20443)] = customer[bv.axad(64292)];
            bbh[bv.axad(20277)] = customer[bv.axad(64464)];
            bbh[bv.axad(20225)] = customer[bv.axad(64452)];
            bbh.EndEdit();
            bcd = true;
        }

        private void DetailGrid_DragDrop(object sender, DragEventArgs e)
        {
            // The drop itself is passed to FrmMain with grid bmg and one column name; edit mode is
            // entered only afterwards.
            FrmMain.GridControlDragDrop(sender, e, bmg, bv.axad(33650));
            // Same rule as the customer change: EditRecord runs only when neither bbu nor bbt is set.
            if (!bbu && !bbt)
            {
                EditRecord();
            }
        }

        private void DetailGrid_DragOver(object sender, DragEventArgs e)
        {
            FrmMain.GridControlDragOver(sender, e);
        }
    }
}
