/*
 * Handles the detail grid of the purchase request form. It lets the user pick a unit from a popup,
 * turns typed, scanned or looked-up item codes into detail rows through AddDocument, and keeps the
 * two quantity columns and the amount column in step. It also colours the focused quantity cell by
 * the row's type. An item code is resolved by FindDescription first, then by FrmMain's item-ID
 * mappings, and an unknown code is reported in a message box. The boolean fields szr, szs and szh
 * are flags shared between handlers: szr and szs coordinate the item lookup editor's click, key
 * press, close-up, change, validation and leave events, and szh lets the quantity handlers
 * recalculate only after goOnCellEditing has set it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;


namespace LorveNia
{
    public partial class FrmPurchaseReq : MDIForm
    {
        #region goMyEvents

        /// <summary>
        /// Fills the unit popup's list from one of three tables, chosen by the current detail row,
        /// then shows the popup over the focused cell. A binding position of -1 means there is no
        /// current row, so nothing is shown. When the boolean column is set, the list is tat,
        /// filled by SetDataGridComboUnitSetMany for the row's item. Two row-type values use tas
        /// after RefreshMiscCombo. Every other row gets tau, rebuilt from the row's unit column
        /// value.
        /// </summary>
        private void goShowUnitPopup()
        {
            int nRow = this.BindingContext[this.dvDetailEdit].Position;
            if (nRow == -1)
                return;

            bool bIsSet = (bool)this.dvDetailEdit[nRow][bv.axad(53722)];
            if (bIsSet)
            {
                string sItemID = this.dvDetailEdit[nRow][bv.axad(4542)].ToString();
                FrmMain.SetDataGridComboUnitSetMany(sItemID, this.tat);
                this.sza.orv.DataSource = this.tat;
            }
            else if (this.dvDetailEdit[nRow][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.dvDetailEdit[nRow][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
            {
                this.RefreshMiscCombo();
                this.sza.orv.DataSource = this.tas;
            }
            else
            {
                this.tau.Clear();
                FrmMain.SetComboBoxDataUN(this.dvDetailEdit[nRow][bv.axad(18387)].ToString(), this.tau);
                this.sza.orv.DataSource = this.tau;
            }

            // GetCellRect gives the bounds of the focused cell in the focused row, so the popup
            // opens on the cell being edited rather than at a fixed place on the grid.
            Rectangle rect = FrmMain.GetCellRect(this.dgvDetail, this.dgvDetail.FocusedRowHandle, this.dgvDetail.FocusedColumn);
            this.popup.Show(this.dgDetail, rect);
        }

        /// <summary>
        /// Enter (key value 13) accepts the focused unit exactly as a click does. F4 (115) closes
        /// the popup without changing the cell and hands focus back to the grid. Any other key is
        /// left for the popup to handle itself.
        /// </summary>
        private void goOnUnitPopupKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13: //Enter
                    this.goSelectUnit();
                    return;
                case 115: //F4
                    this.popup.Close();
                    this.dgvDetail.Focus();
                    break;
                default:
                    break;
            }
        }

        private void goOnUnitPopupClick(object sender, System.EventArgs e)
        {
            this.goSelectUnit();
        }

        /// <summary>
        /// Copies the value in column orw of the popup's focused row into the colUnit cell of the
        /// grid's focused row. It then closes the popup and refocuses colUnit so keyboard entry
        /// carries on in the same cell.
        /// </summary>
        private void goSelectUnit()
        {
            this.dgvDetail.SetFocusedRowCellValue(this.colUnit, this.sza.ory.GetFocusedRowCellValue(this.sza.orw));
            this.popup.Close();
            this.dgvDetail.Focus();
            this.dgvDetail.FocusedColumn = this.colUnit;
            // Edit runs and szo is set only when neither StatusNew nor StatusModify is set, the same guard used in
            // the other edit handlers.
            if (!this.StatusNew && !this.StatusModify)
            {
                this.Edit();
                this.szo = true;
            }
        }

        private void goEnableGrid(bool bEnable)
        {
            this.dgDetail.Enabled = bEnable;
        }

        /// <summary>
        /// Paints only one cell: the quantity cell of the focused row. Its back colour comes from
        /// the type column of the row at detailEditPosition, and a type not listed below keeps the
        /// default appearance.
        /// </summary>
        private void goOnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            string sStatus = "";
            try
            {
                // Any exception while reading the type is swallowed, and sStatus stays empty. The
                // type is read from detailEditPosition, not from e.RowHandle, so the colour relies
                // on that position pointing at the focused row drawn below.
                sStatus = this.dvDetailEdit[this.detailEditPosition][bv.axad(33108)].ToString();
            }
            catch
            {
            }

            if (e.RowHandle != view.FocusedRowHandle)
                return;
            if (e.Column.Name != this.colQuantity.Name)
                return;

            if (sStatus == bv.axad(18222))
                e.Appearance.BackColor = Color.LightBlue;
            else if (sStatus == bv.axad(33090))
                e.Appearance.BackColor = Color.LightGray;
            else if (sStatus == bv.axad(33088) || sStatus == bv.axad(33145))
                e.Appearance.BackColor = Color.LightGreen;
            else if (sStatus == bv.axad(84258))
                e.Appearance.BackColor = Color.LightCyan;
        }

        /// <summary>
        /// Marks szh so that the next goOnQtyChanged or goOnQty2Changed call does its
        /// recalculation. Both handlers clear szh when they finish, so each cell edit leads to one
        /// recalculation.
        /// </summary>
        private void goOnCellEditing(object sender, System.EventArgs e)
        {
            if (!this.StatusNew && !this.StatusModify)
            {
                this.Edit();
                this.szo = true;
            }
            this.szh = true;
        }

        private void goOnDataChanged(object sender, System.EventArgs e)
        {
            if (!this.StatusNew && !this.StatusModify)
            {
                this.Edit();
                this.szo = true;
            }
        }

        /// <summary>
        /// Turns one code into a detail row. A code longer than 25 characters is first split into
        /// code, lot and date, which are written to the current row. The item ID is then resolved
        /// and passed to AddDocument. Nothing happens when detailEditPosition is -1.
        /// </summary>
        private void goProcessItemCode(string sCode)
        {
            bool bNextLine = false;
            bool bNotFound = true;

            if (this.detailEditPosition == -1)
                return;

            string sItemID = sCode;
            if (sItemID.Length > 25)
            {
                string sLot = "";
                string sDate = "";
                // Codes longer than 25 characters are read as a structured scan: characters 2 to
                // 15 are the item code, the last six are the date, and the lot is everything from
                // character 18 up to eight characters before the end. A 30-character code gives a
                // 14-character code, a 4-character lot (30 - 26) and a 6-character date. A shorter
                // code is looked up as it is.
                sCode = sItemID.Substring(2, 14);
                sDate = sItemID.Substring(sItemID.Length - 6, 6);
                sLot = sItemID.Substring(18, sItemID.Length - 26);
                DateTime dDate;
                if (!DateTime.TryParseExact(sDate, bv.axad(84256), new CultureInfo(bv.axad(5042), true), DateTimeStyles.None, out dDate))
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sItemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The row filter is cleared so that Find searches every lookup row. Sort is
                // switched for a moment because DataView.Find matches against the sort key. The
                // earlier sort order is put back once the search is done.
                this.dvItemLookup.RowFilter = "";
                string sSort = this.dvItemLookup.Sort;
                this.dvItemLookup.Sort = bv.axad(19219);
                // When the 14-character code is found, the item-ID column of the lookup row
                // replaces it, and that is the value written to the detail row. When it is not
                // found, the scanned characters are stored as they are.
                int nFound = this.dvItemLookup.Find(sCode);
                if (nFound != -1)
                    sCode = this.dvItemLookup[nFound][bv.axad(4542)].ToString();
                this.dvItemLookup.Sort = sSort;
                this.dvDetailEdit[this.detailEditPosition][bv.axad(4542)] = sCode;
                this.dvDetailEdit[this.detailEditPosition][bv.axad(17936)] = sLot;
                // The date was checked above; a scan whose last six characters do not match the
                // format stops before the row is changed.
                this.dvDetailEdit[this.detailEditPosition][bv.axad(17979)] = dDate;
                // The row edit is committed here, before any lookup or AddDocument call reads the
                // row.
                this.dvDetailEdit[this.detailEditPosition].EndEdit();
                sItemID = sCode;
                if (FrmMain.pbIsPOSNextLine)
                    bNextLine = true;
            }

            // This is created before the lookups so that the check after AddDocument sees an empty ItemID
            // unless the many-units lookup below matched. Only that path overwrites the row's
            // unit.
            ItemSetDetail setDetail = new ItemSetDetail();
            if (string.IsNullOrEmpty(sItemID))
                return;

            // The resolution order is: the code as typed, then the mapping from GetItemID, then
            // the many-units lookup. Each candidate still has to pass FindDescription before the row accepts
            // it.
            if (string.IsNullOrEmpty(this.FindDescription(sItemID)))
            {
                sCode = FrmMain.GetItemID(sItemID);
                if (!string.IsNullOrEmpty(sCode))
                {
                    sItemID = sCode;
                    if (!string.IsNullOrEmpty(this.FindDescription(sItemID)))
                        bNotFound = false;
                }
                else
                {
                    // This is reached only when GetItemID returns nothing. A match here leaves
                    // setDetail holding a unit of measure, which is written onto the row after
                    // AddDocument.
                    setDetail = FrmMain.GetItemIDManyUnits(sItemID);
                    if (!string.IsNullOrEmpty(setDetail.ItemID))
                    {
                        sItemID = setDetail.ItemID;
                        if (!string.IsNullOrEmpty(this.FindDescription(sItemID)))
                            bNotFound = false;
                    }
                }
            }
            else
                bNotFound = false;

            // An unresolved code shows the not-found message with the last candidate tried, and no
            // row is added.
            if (bNotFound)
            {
                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sItemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // AddDocument receives the resolved ID. The many-units unit is written after it,
                // so it replaces whatever unit AddDocument put on the row.
                this.AddDocument(sItemID);
                if (!string.IsNullOrEmpty(setDetail.ItemID))
                {
                    this.dvDetailEdit[this.detailEditPosition][bv.axad(18387)] = setDetail.UnitOfMeasure;
                    this.dvDetailEdit[this.detailEditPosition].EndEdit();
                }
            }

            if (bNextLine)
            {
                this.dgvDetail.UpdateCurrentRow();
                // A new line is added only for structured scans, and only when the POS next-line
                // option is on. The row handle is moved forward by one so that typing continues on
                // the fresh line in the colCode column.
                this.BindingContext[this.dvDetailEdit].AddNew();
                this.BindingContext[this.dvDetailEdit].EndCurrentEdit();
                this.dgDetail.RefreshDataSource();
                this.dgvDetail.FocusedColumn = this.colCode;
                // The focus moves one handle down, onto the blank row just created by AddNew.
                this.dgvDetail.FocusedRowHandle = this.dgvDetail.FocusedRowHandle + 1;
                this.dgDetail.Focus();
            }
            // Focus returns to the grid on every path that passes the lookups. The early returns
            // above leave focus where it was.
            this.dgvDetail.Focus();
        }

        /// <summary>
        /// Acts only when szr shows the user clicked, typed in or closed the lookup. Clearing szs
        /// first stops goOnItemLookUpValidating from adding the same value a second time. Clearing
        /// szr at the end means that a later leave without user input does nothing.
        /// </summary>
        private void goOnItemLookUpLeave(object sender, System.EventArgs e)
        {
            if (this.szr && !this.StatusNew && !this.StatusModify)
                this.Edit();

            if (!this.szr)
                return;

            this.szs = false;
            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            string sValue = "";
            try
            {
                // A null EditValue throws on ToString. The catch leaves sValue empty, and the
                // steps below still run with that value.
                sValue = lookUp.EditValue.ToString();
            }
            catch
            {
            }
            // The editor value is posted to the cell, the editor is closed, and the row is
            // committed. This happens before AddDocument so that AddDocument sees the stored
            // value.
            this.dgvDetail.PostEditor();
            this.dgvDetail.CloseEditor();
            this.dgvDetail.UpdateCurrentRow();
            this.AddDocument(sValue);
            SendKeys.Send(bv.axad(64415));
            SendKeys.Send(bv.axad(64415));
            this.szr = false;
        }

        /// <summary>
        /// szs records that the lookup value changed since the last validation or leave. Validation
        /// adds a row only when szs is set.
        /// </summary>
        private void goOnItemLookUpChanged(object sender, System.EventArgs e)
        {
            this.szs = true;
        }

        /// <summary>
        /// Adds the looked-up item only when the value changed and is not empty. szs is cleared in
        /// every case that gets past the first check.
        /// </summary>
        private void goOnItemLookUpValidating(object sender, CancelEventArgs e)
        {
            if (!this.szs)
                return;

            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            string sValue = "";
            try
            {
                sValue = lookUp.EditValue.ToString();
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(sValue))
            {
                this.dgvDetail.PostEditor();
                this.dgvDetail.CloseEditor();
                this.dgvDetail.UpdateCurrentRow();
                this.AddDocument(sValue);
                SendKeys.Send(bv.axad(64415));
                if (!this.StatusNew && !this.StatusModify)
                    this.Edit();
            }
            this.szs = false;
        }

        /// <summary>
        /// The popup's height and width are kept in szt and szu each time it closes. On a close-up
        /// while szr is clear, szr is set so that the following leave is processed, and the editor
        /// text is reset to tac.
        /// </summary>
        private void goOnItemLookUpCloseUp(object sender, CloseUpEventArgs e)
        {
            Control popupWindow = (sender as IPopupControl).PopupWindow;
            if (popupWindow != null)
            {
                this.szt = popupWindow.Size.Height;
                this.szu = popupWindow.Size.Width;
            }

            if (this.szr)
                return;

            this.szr = true;
            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            lookUp.Text = this.tac;
        }

        /// <summary>
        /// Typing in the lookup sets szr, so leaving the editor adds the chosen item.
        /// </summary>
        private void goOnItemLookUpKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.szr = true;
        }

        /// <summary>
        /// A click sets szr for the same reason a key press does.
        /// </summary>
        private void goOnItemLookUpClick(object sender, System.EventArgs e)
        {
            this.szr = true;
        }

        /// <summary>
        /// Runs when the entered text is not in the lookup list. A non-empty editor value goes
        /// through goProcessItemCode, which also splits long scanned codes. When the value is empty
        /// but the main grid's search text has a description, szr is cleared so the leave handler
        /// adds nothing. Setting Handled marks the new value as dealt with.
        /// </summary>
        private void goOnItemLookUpProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit lookUp = sender as CustomGridLookUpEdit;
            string sValue = "";
            try
            {
                sValue = lookUp.EditValue.ToString();
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(sValue))
            {
                this.goProcessItemCode(sValue);
                SendKeys.Send(bv.axad(64415));
            }
            else if (!string.IsNullOrEmpty(this.gridViewMain.SearchText) && !string.IsNullOrEmpty(this.FindDescription(this.gridViewMain.SearchText)))
            {
                this.szr = false;
            }
            this.szs = false;
            e.Handled = true;
        }

        /// <summary>
        /// With online inventory turned on, the inventory table is refreshed through szc each time
        /// the popup is about to open.
        /// </summary>
        private void goOnItemLookUpQueryPopUp(object sender, CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
                this.szc.GetInventoryPIx(this.dsInventory.Inventory);
        }

        private void goIgnoreEvent(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Example: a quantity of 3 and a price of 2.5 give an amount of 7.5, rounded to
        /// FrmMain.piDecimal places using pMRound. For either of the two listed row types whose
        /// second quantity is still 0, a rate of 12 gives a second quantity of 36 when the row's
        /// unit matches the inventory unit, and 0.25 otherwise.
        /// </summary>
        private void goOnQtyChanged(object sender, System.EventArgs e)
        {
            double dQty = 0d;
            double dQty2 = 0d;
            double dRate = 0d;
            double dPrice = 0d;

            // Quantities are recalculated only while StatusNew or StatusModify is set and a cell edit has been
            // marked by szh. Otherwise this returns, so programmatic changes do not recurse
            // through this handler.
            if ((!this.StatusNew && !this.StatusModify) || !this.szh)
                return;

            string sValue = "";
            try
            {
                sValue = this.dgvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(sValue))
                sValue = this.dgvDetail.GetFocusedRowCellDisplayText(this.colQuantity);

            int nRow = this.detailEditPosition;
            // Text that does not parse leaves dQty at 0, so it takes the branch that zeroes
            // quantity and amount.
            double.TryParse(sValue, out dQty);
            try
            {
                // A price that is missing or not a double stays 0, and the amount is then left
                // unchanged.
                dPrice = (double)this.dvDetailEdit[nRow].Row[bv.axad(84158)];
            }
            catch
            {
            }
            try
            {
                dQty2 = (double)this.dvDetailEdit[nRow].Row[bv.axad(16636)];
            }
            catch
            {
            }

            if (dQty != 0d)
            {
                if (nRow != -1)
                {
                    this.dvDetailEdit[nRow].Row[bv.axad(16602)] = dQty;
                    if (dPrice != 0d)
                        this.dvDetailEdit[nRow].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));

                    string sType = this.dvDetailEdit[nRow].Row[bv.axad(33108)].ToString().Trim();
                    // The second quantity is derived only when it is still 0, so a value already
                    // entered there is never overwritten.
                    if ((sType == bv.axad(64356) || sType == bv.axad(33145)) && dQty2 == 0d)
                    {
                        int nItem = this.dvInventory.Find(this.dvDetailEdit[nRow].Row[bv.axad(4542)].ToString());
                        if (nItem != -1)
                        {
                            try
                            {
                                dRate = (double)this.dvInventory[nItem][bv.axad(61169)];
                            }
                            catch
                            {
                            }
                            if (dRate != 0d)
                            {
                                if (this.dvDetailEdit[nRow][bv.axad(18387)].ToString().Trim() == this.dvInventory[nItem][bv.axad(18387)].ToString().Trim())
                                    this.dvDetailEdit[nRow].Row[bv.axad(16636)] = Math.Round(dQty * dRate, 5);
                                else
                                    this.dvDetailEdit[nRow].Row[bv.axad(16636)] = Math.Round(dQty / dRate, 5);
                            }
                        }
                    }
                }
            }
            else
            {
                this.dvDetailEdit[nRow].Row[bv.axad(16602)] = 0;
                this.dvDetailEdit[nRow].Row[bv.axad(18336)] = 0;
            }

            if (this.colQuantity.VisibleIndex != 0)
                this.dvDetailEdit[nRow].EndEdit();
            // szh is cleared so that the next call waits for another cell edit.
            this.szh = false;
        }

        /// <summary>
        /// The reverse of goOnQtyChanged: it derives the first quantity from the second. Example: a
        /// second quantity of 36 with a rate of 12 gives 3 when the units match and 432 when they
        /// differ. The amount is then 3 or 432 times the price.
        /// </summary>
        private void goOnQty2Changed(object sender, System.EventArgs e)
        {
            double dQty = 0d;
            double dQty2 = 0d;
            double dRate = 0d;
            double dPrice = 0d;

            if ((!this.StatusNew && !this.StatusModify) || !this.szh)
                return;

            string sValue = "";
            try
            {
                sValue = this.dgvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(sValue))
                sValue = this.dgvDetail.GetFocusedRowCellDisplayText(this.tdm);

            int nRow = this.detailEditPosition;
            double.TryParse(sValue, out dQty2);
            try
            {
                dQty = (double)this.dvDetailEdit[nRow].Row[bv.axad(16602)];
            }
            catch
            {
            }
            try
            {
                dPrice = (double)this.dvDetailEdit[nRow].Row[bv.axad(84158)];
            }
            catch
            {
            }

            // The second quantity is reset to 0 when it is 0 or when the first quantity is already
            // non-zero. Only a row with no first quantity keeps the value that was entered.
            if (dQty2 == 0d || dQty != 0d)
            {
                this.dvDetailEdit[nRow].Row[bv.axad(16636)] = 0;
            }
            else if (nRow != -1)
            {
                string sType = this.dvDetailEdit[nRow].Row[bv.axad(33108)].ToString().Trim();
                if (sType == bv.axad(64356) || sType == bv.axad(33145))
                {
                    int nItem = this.dvInventory.Find(this.dvDetailEdit[nRow].Row[bv.axad(4542)].ToString());
                    if (nItem != -1)
                    {
                        try
                        {
                            dRate = (double)this.dvInventory[nItem][bv.axad(61169)];
                        }
                        catch
                        {
                        }
                        // When the rate is 0, dQty keeps the 0 read on this path, so quantity 0 is
                        // written below.
                        if (dRate != 0d)
                        {
                            if (this.dvDetailEdit[nRow][bv.axad(18387)].ToString().Trim() == this.dvInventory[nItem][bv.axad(18387)].ToString().Trim())
                                dQty = Math.Round(dQty2 / dRate, 5);
                            else
                                dQty = Math.Round(dQty2 * dRate, 5);
                        }
                        this.dvDetailEdit[nRow].Row[bv.axad(16602)] = dQty;
                        if (dPrice != 0d)
                            this.dvDetailEdit[nRow].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                this.dvDetailEdit[nRow].Row[bv.axad(16636)] = dQty2;
            }

            this.dvDetailEdit[nRow].EndEdit();
            this.szh = false;
        }

        private void goOnResetInputLanguage(object sender, System.EventArgs e)
        {
            // Puts the keyboard input language back to the system default. This keeps codes typed
            // into the grid in the default layout.
            if (InputLanguage.CurrentInputLanguage != InputLanguage.DefaultInputLanguage)
                InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
        }

        /// <summary>
        /// Adds the item scanned into the tdx box. An empty box is ignored.
        /// </summary>
        private void goOnBarcodeEntered(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tdx.Text))
                return;

            this.goScanItem(this.tdx.Text);
            if (!this.StatusNew && !this.StatusModify)
            {
                this.Edit();
                this.szo = true;
            }
        }

        /// <summary>
        /// A simpler resolution than goProcessItemCode. There is no structured-scan split and no
        /// many-units lookup, and any non-empty GetItemID result is accepted without a second
        /// FindDescription check. An unknown code beeps at 550 Hz for one second and shows the
        /// message. In both cases the box is cleared and refocused for the next scan.
        /// </summary>
        private void goScanItem(string sCode)
        {
            bool bNotFound = true;
            string sItemID = sCode;
            if (string.IsNullOrEmpty(sItemID))
                return;

            if (string.IsNullOrEmpty(this.FindDescription(sItemID)))
            {
                sItemID = FrmMain.GetItemID(sItemID);
                if (!string.IsNullOrEmpty(sItemID))
                    bNotFound = false;
            }
            else
                bNotFound = false;

            if (bNotFound)
            {
                Console.Beep(550, 1000);
                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.tdx.Text = "";
            }
            else
            {
                this.AddDocument(sItemID);
                this.tdx.Text = "";
            }
            this.tdx.Focus();
        }

        /// <summary>
        /// Text typed into teg is added as a new choice when FindStringExact, which ignores case,
        /// finds no existing entry. This way it is not listed twice.
        /// </summary>
        private void goOnComboValidating(object sender, CancelEventArgs e)
        {
            if (this.teg.FindStringExact(this.teg.Text) == -1)
                this.teg.Items.Add(this.teg.Text);
        }

        /// <summary>
        /// Does the same when focus leaves, so the text is kept even if validation did not run.
        /// </summary>
        private void goOnComboLeave(object sender, System.EventArgs e)
        {
            if (this.teg.FindStringExact(this.teg.Text) == -1)
                this.teg.Items.Add(this.teg.Text);
        }

        private void goOnReload(object sender, System.EventArgs e)
        {
            // A reload is skipped while ptSerialDirty is set.
            if (!this.ptSerialDirty)
                this.LoadDataResults();
        }

        /// <summary>
        /// The status display is refreshed every time another tab page is selected.
        /// </summary>
        private void goOnPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.ShowStatus();
        }

        #endregion goMyEvents
    }
}
