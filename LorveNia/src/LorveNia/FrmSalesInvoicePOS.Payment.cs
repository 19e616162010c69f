/*
 * Drives the barcode (serial) entry grid, customer lookup and payment entry on the point-of-sale
 * invoice form. A toggle switches the serial grid between adding mode and a checked state. Leaving
 * adding mode drops blank and unconfirmed rows, writes the remaining row count into the current
 * invoice line's quantity, and MselectQty can then price the line from that count. Moving between
 * grid cells looks each new barcode up in the database and marks its row confirmed through the
 * BarcodeOk column, which dDatasetToMath later relies on. Payment methods read four amount boxes,
 * treating unparsable text as zero, and compare their sum with the invoice total. Database calls
 * open FrmMain.ConnectionStd if it is closed and close it afterwards.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using SpreadsheetGear;


namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {        

        /// <summary>
        /// Handles the add/confirm serials action: it runs the toggle first, then reprices the
        /// current invoice line from the number of serial rows and finally returns to the detail
        /// panel.
        /// </summary>
        private void MselectQty(Object sender, System.EventArgs e)
        {
            // The toggle is only called when already in adding mode, so a first press just enters
            // adding mode without repricing.
            if (isBarcodeAdding)
            {
                gedtInvoice_3(sender, e);
            }
            // This test reads isBarcodeAdding as gedtInvoice_3 left it, so the repricing block
            // runs only when the form is still in adding mode after that call.
            if ((isAdd || isEdit) && isBarcodeAdding)
            {                
                double vq=0.0;
                // Quantity is the number of rows visible in the serial view, not a typed value: 3
                // rows with dAv_Price 12.5 give Qty 3 and Amount 37.5, rounded to
                // FrmMain.piDecimal places with FrmMain.pMRound.
                vq = (double)dtlDataInvoice.Count;
                int pos = this.BindingContext[dtMainDataInvoice].Position;
                if (vq != 0)
                {
                    dtMainDataInvoice[pos][FieldNames.Amount] = Math.Round(((double)vq * (double)dAv_Price), FrmMain.piDecimal, FrmMain.pMRound );
                }
                else
                {
                    dtMainDataInvoice[pos][FieldNames.Amount] = 0;
                }
                dtMainDataInvoice[pos][FieldNames.Qty] = vq;
                // EndEdit commits the row before RecalculateTotal reads the totals.
                dtMainDataInvoice[pos].EndEdit();
                RecalculateTotal();
            }
            btnAddClear();
        }
        private void gedtInvoice_3(Object sender, System.EventArgs e)
        {
            bool drag;
            DataGridNetPlus.DataGridNetPlus dgMain1 = dataGrid1;
            drag = false;
            // The grid is made editable at the start and is set read-only again only when the
            // check passes.
            dgMain1.ReadOnly = drag;
            if (isBarcodeAdding)
            {
                string dS = "";
                string dSBC = "";
                // First pass removes rows with a blank or unreadable barcode before the duplicate
                // check.
                for (int i = 0; i < dtlDataInvoice.Count; i++)
                {
                    try
                    {
                        dSBC = dtlDataInvoice[i][FieldNames.BarcodeNo].ToString().Trim();
                    }
                    catch
                    {
                        dSBC = "";
                    }
                    if (string.IsNullOrEmpty(dSBC))
                    {
                        dtlDataInvoice[i].Delete();

                        // Deleting shifts the following rows up, so i is set to -1 and the loop's
                        // increment restarts the scan at row 0.
                        i = -1;
                    }
                }
                // Sorting by barcode places equal barcodes next to each other, so one pass
                // comparing each row with the last distinct value finds every duplicate; A, B, B,
                // B shows two messages for B.
                dtlDataInvoice.Sort = FieldNames.BarcodeNo;
                dS = "";
                for (int i = 0; i < dtlDataInvoice.Count; i++)
                {
                    if (dS != dtlDataInvoice[i][FieldNames.BarcodeNo].ToString().Trim())
                    {
                        dS = dtlDataInvoice[i][FieldNames.BarcodeNo].ToString().Trim();
                    }
                    else
                    {
                        drag = true;
                        MessageBox.Show(FrmMain.GetWord(FrmMain.Message.Msg_Duplicate_barcode_is) + FieldNames.Space + dS, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                // Only a duplicate-free list leaves adding mode: new rows are blocked, unconfirmed
                // rows are removed by dDatasetToMath and the grid is locked again.
                if (drag == false)
                {
                    isBarcodeAdding = false;
                    isChange = true;
                    btnListingUp.Text = FrmMain.GetWord(FrmMain.Message.Msg_Edit);                
                    dtlDataInvoice.AllowNew = false;
                    btnListingUp.BackColor = System.Drawing.Color.RoyalBlue;
                    dDatasetToMath();
                    dataGrid1.ReadOnly = true;
                    dtlDataInvoice.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
                }
            }
            else
            {
                // Entering adding mode lets the grid accept and delete rows; bAddBarcode keeps the
                // index of the last existing row, which is -1 for an empty list.
                isBarcodeAdding = true;                
                btnListingUp.Text = FrmMain.GetWord(FrmMain.Message.Msg_Add_New);                
                FrmMain.StringDateOnly(System.DateTime.Now);
                dtlDataInvoice.AllowNew = true;
                dtlDataInvoice.AllowDelete = true;
                bAddBarcode = dtlDataInvoice.Count - 1;
                btnListingUp.BackColor = System.Drawing.Color.Red;
                dataGrid1.Focus();
            }
            // The sort is cleared in both branches so row positions return to the order that
            // index-based code and the binding context use.
            dtlDataInvoice.Sort = "";
        }
        /// <summary>
        /// Removes every row whose BarcodeOk is not true (a missing or non-boolean value counts as
        /// false), then stores the number of surviving rows as the current invoice line's Qty, and
        /// also as CountQTY while adding a new invoice.
        /// </summary>
        private void dDatasetToMath()
        {
            double y = 0;
            double dTotalAmount = 0;
            int sc;
            sc = dtlDataInvoice.Count;
            for (int x = 0; x < sc; x++)
            {
                try
                {
                    dTotalAmount = dTotalAmount + ((double)dtlDataInvoice[x]["Amount"]);
                }
                catch
                {
                }
                bool bool_qty = false;
                try
                {
                    // The cast throws on DBNull or a non-boolean value, which the catch turns into
                    // false, so such rows are removed too.
                    bool_qty = (bool)dtlDataInvoice[x][FieldNames.BarcodeOk];
                }
                catch
                {
                    bool_qty = false;
                }
                if (!bool_qty)
                {                    
                    this.BindingContext[dtlDataInvoice].RemoveAt(x);
                    // After a removal the running amount and the loop restart from row 0, so the
                    // sum is rebuilt over surviving rows only and sc tracks the smaller count.
                    dTotalAmount = 0;
                    x = -1;
                    sc = dtlDataInvoice.Count;
                }
            }            
            // With no rows left sc is 0, and floating-point division gives NaN here instead of
            // throwing.
            y = Math.Round(dTotalAmount /(double)sc,FrmMain.piDecimal,FrmMain.pMRound);            
            drowMaster = (DataRowView)this.BindingContext[dtMainDataInvoice].Current;
            drowMaster[FieldNames.Qty] = (double)sc;
            if (isAdd)
            {
                drowMaster["CountQTY"] = (double)sc;                
            }
            drowMaster.EndEdit();
        }
        /// <summary>
        /// Returns the form to the detail panel: resets iCurrentPanel to 0, sets the toolbar for
        /// edit or browse mode and puts focus on the barcode grid.
        /// </summary>
        private void btnAddClear()
        {
            FrmSalesInvoicePOS me = this;
            me.iCurrentPanel = 0;
            pnlDetail.BringToFront();
            // While adding or editing, only save, restore and delete stay enabled; otherwise the
            // toolbar returns to toolbarRefresh.
            if (isAdd | isEdit)
            {
                EnableToolBarButton(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                EnableToolBarButton(toolbarRefresh);
            }
            dgBarcode.Focus();
        }
        /// <summary>
        /// Reloads the InventorySerial table for one invoice number into the serial grid. The grid
        /// is detached while the table is cleared and refilled, and is reattached at the end.
        /// </summary>
        private void PutInvDetailToCs(string itemno)
        {
            DataGridNetPlus.DataGridNetPlus dgMain1 = dataGrid1;
            dgMain1.DataSource = null;
            try
            {
                // The table is cleared only when the view already shows rows; an empty view skips
                // the clear.
                if (dtlDataInvoice.Count > 0)
                {
                    dsSalesInvoice.InventorySerial.Clear();
                }
            }
            catch
            {
            }
            cmdInvSerial.Parameters[FieldNames.InvoiceNo].Value = itemno;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            
            try
            {
                // A failing query is swallowed, leaving the table empty or partly filled, and the
                // connection is still closed below.
                dsSalesInvoice.InventorySerial.Load(cmdInvSerial.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            for (int i = 0; i < dtlDataInvoice.Count; i++)
            {
                // Every loaded row is marked confirmed so dDatasetToMath keeps the rows already
                // stored for this invoice.
                dtlDataInvoice[i][FieldNames.BarcodeOk] = true;
                dtlDataInvoice[i].EndEdit();
            }
            // AcceptChanges after setting the flags, so the loaded rows and their BarcodeOk values
            // do not count as pending changes.
            dsSalesInvoice.InventorySerial.AcceptChanges();
            dataGrid1.DataSource = dtlDataInvoice;
        }
        /// <summary>
        /// Looks up the barcode typed in row iAddBarcode for item sCurrentItemNo and copies line
        /// number, amount and description from each returned record into that row. Returns true
        /// when at least one record was applied. With no record and no error, it flags the row
        /// unconfirmed and shows a not-found message. A parse error shows its text and leaves
        /// BarcodeOk unchanged.
        /// </summary>
        private bool GetBarcode()
        {
            bool bool_set = false;
            bool bool_error = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            SrchVEInv.Parameters[FieldNames.BarcodeNo].Value = dtlDataInvoice[iAddBarcode][FieldNames.BarcodeNo];
            SrchVEInv.Parameters[FieldNames.ItemNo].Value = sCurrentItemNo;
            // If several records match, each one overwrites the same row, so the last readable
            // record wins.
            drd2 = SrchVEInv.ExecuteReader();
            while (drd2.Read())
            {
                try
                {
                    dtlDataInvoice[iAddBarcode][FieldNames.LineNo] = int.Parse(drd2[FieldNames.LineNo].ToString());
                    dtlDataInvoice[iAddBarcode]["Amount"] = double.Parse(drd2["Amount"].ToString());
                    dtlDataInvoice[iAddBarcode][FieldNames.Description] = drd2[FieldNames.Description].ToString().Trim();
                    dtlDataInvoice[iAddBarcode][FieldNames.BarcodeOk] = true;
                    bool_set = true;
                }
                catch (Exception ex)
                {
                    bool_error = true;
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            drd2.Close();
            FrmMain.ConnectionStd.Close();
            // bool_set stays true even if a later record failed to parse after an earlier one
            // succeeded.
            if (bool_set)
            {
                dtlDataInvoice[iAddBarcode].EndEdit();
            }
            else if (!bool_error)
            {
                dtlDataInvoice[iAddBarcode][FieldNames.BarcodeOk] = false;
                formOperation.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
            }
            // An empty list resets iAddBarcode to -1 so it does not point at a removed row.
            if (dtlDataInvoice.Count == 0)
            {
                iAddBarcode = -1;
            }
            return bool_set;
        }
        /// <summary>
        /// Runs on every cell move in the serial grid. It removes an invalid current row, checks
        /// the barcode when the cursor leaves column 0 and then removes an unconfirmed row just
        /// below the cursor.
        /// </summary>
        private void dataGrid1_CurrentCellChanged(object sender, EventArgs e)
        {
            int pos = this.BindingContext[dtlDataInvoice].Position;
            string sBeforePrev = "";
            string sPrev = "";
            string sCurrent = "";
            // Values that cannot be read stay as empty strings. At position 1, sBeforePrev stays
            // empty, so the third test adds nothing beyond the empty-previous test.
            if (dtlDataInvoice.Count > 0 & pos >= 1)
            {
                if (pos >= 2)
                {
                    try
                    {
                        sBeforePrev = dtlDataInvoice[pos - 2][FieldNames.BarcodeNo].ToString();
                    }
                    catch
                    {
                    }
                }
                try
                {
                    sPrev = dtlDataInvoice[pos - 1][FieldNames.BarcodeNo].ToString();
                }
                catch
                {
                }
                try
                {
                    sCurrent = dtlDataInvoice[pos][FieldNames.BarcodeNo].ToString();
                }
                catch
                {
                }
                // Example: barcodes A, A, B with the cursor on row 2 have sBeforePrev equal to
                // sPrev, so row 2 is removed; A, B, B at row 2 is removed because sPrev equals
                // sCurrent.
                if (string.IsNullOrEmpty(sPrev) | sPrev == sCurrent | sBeforePrev == sPrev)
                {
                    this.BindingContext[dtlDataInvoice].RemoveAt(pos);
                }
            }
            // The barcode is checked only when the previous cell was in column 0 and the cursor
            // actually moved to another cell.
            if (lastCell.ColumnNumber == 0)
            {
                if (lastCell.RowNumber != dataGrid1.CurrentCell.RowNumber || lastCell.ColumnNumber != dataGrid1.CurrentCell.ColumnNumber)
                {
                    if (GetBarcode())
                    {
                        lastCell = dataGrid1.CurrentCell;
                    }
                    else
                    {
                        // A failed lookup puts the cursor back on the old cell so the row can be
                        // corrected.
                        dataGrid1.CurrentCell = lastCell;
                    }
                }
            }
            // The position is read again because the removal and cursor reset above may have
            // changed it.
            pos = this.BindingContext[dtlDataInvoice].Position;
            bool bNextOk = false;
            try
            {
                bNextOk = (bool)dtlDataInvoice[pos + 1][FieldNames.BarcodeOk];
            }
            catch
            {
            }
            // Count >= pos + 2 means a row exists after the current one; for example, with Count 5
            // and pos 3, row 4 is removed unless it is confirmed.
            if (dtlDataInvoice.Count >= pos + 2 & !bNextOk)
            {
                try
                {
                    this.BindingContext[dtlDataInvoice].RemoveAt(pos + 1);
                }
                catch
                {
                }
            }
        }
        private void txtCustomerNo_TextChanged(object sender, EventArgs e)
        {
            // The flag lets txtCustomerNo_Leave query the database only after the text was edited.
            isCustomerNoChanged = true;
        }
        private void btnCalcTotal_Click(object sender, EventArgs e)
        {
            if (isAdd || isEdit)
            {
                RecalculateTotal();
            }
            // Focus moves to cash received whether or not a total was recalculated.
            txtCashReceived.Focus();
        }
        private void btnPayment_Click(object sender, EventArgs e)
        {
            if (isAdd || isEdit)
            {
                // The split amounts are normalised and totalled before the payment panel is shown.
                calValue();
                pnlInvoicePAy.BringToFront();
            }
        }
        /// <summary>
        /// When the customer number was edited during add or edit, copies name, three address lines
        /// and phone from the first matching customer record into the current header row. No match
        /// leaves those fields unchanged. Afterwards, focus goes to the payment type list when the
        /// number is empty, and the list is reset to its first entry whenever it has items.
        /// </summary>
        private void txtCustomerNo_Leave(object sender, EventArgs e)
        {
            if ((isAdd || isEdit) & isCustomerNoChanged)
            {
                string sCustomerNo = txtCustomerNo.Text;
                drowMaster = (DataRowView)this.BindingContext[dtvInvoiceHeader].Current;
                isCustomerNoChanged = false;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                cmdCustomer.Parameters[FieldNames.CustomerNo].Value = txtCustomerNo.Text;
                drd2 = cmdCustomer.ExecuteReader();
                if (drd2.HasRows)
                {
                    try
                    {
                        drd2.Read();
                        drowMaster[FieldNames.CustomerNo] = sCustomerNo;
                        drowMaster[FieldNames.CustomerName] = drd2[FieldNames.Name].ToString().Trim();
                        drowMaster[FieldNames.Address1] = drd2[FieldNames.Addr1].ToString().Trim();
                        drowMaster[FieldNames.Address2] = drd2[FieldNames.Addr2].ToString().Trim();
                        drowMaster[FieldNames.Address3] = drd2[FieldNames.Addr3].ToString().Trim();
                        drowMaster[FieldNames.Tel] = drd2[FieldNames.Phone].ToString().Trim();
                        txtContact.Focus();
                    }
                    catch
                    {
                    }
                }
                drd2.Close();
                FrmMain.ConnectionStd.Close();
            }
            if (string.IsNullOrEmpty(txtCustomerNo.Text))
            {
                comboBox12.Focus();
            }
            if (comboBox12.Items.Count > 0)
            {
                // The reset to index 0 runs on every leave, even when the customer did not change.
                comboBox12.SelectedIndex = 0;
            }
        }
        private void tabControl_Paint(object sender, PaintEventArgs e)
        {
            formOperation.PaintTab(sender, e);
        }
        private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridCS();
        }
        /// <summary>
        /// Enables the group controls for the selected payment type: indexes 0 and 4 disable all
        /// three; index 1 enables dgvShort and dgbTypeGroup; indexes 2 and 3 enable dgvG and
        /// dgvShort and bind dgvG to a group list. An index outside 0 to 4 leaves the enabled
        /// states unchanged.
        /// </summary>
        private void gridCS()
        {
            // Nothing changes while the form is loading data.
            if (isLoading)
                return;
            string nGidData = "";
            switch (comboBox12.SelectedIndex)
            {
                case 0:
                    dgvG.Enabled = false;
                    dgvShort.Enabled = false;
                    dgbTypeGroup.Enabled = false;
                    return;
                case 1:
                    dgvG.Enabled = false;
                    dgvShort.Enabled = true;
                    dgbTypeGroup.Enabled = true;
                    return;
                case 2:
                    dgvG.Enabled = true;
                    dgvShort.Enabled = true;
                    dgbTypeGroup.Enabled = false;
                    dgvG.DataSource = dtlInventoryGroup;
                    nGidData = dsInventoryGroup;
                    break;
                case 3:
                    dgvG.Enabled = true;
                    dgvShort.Enabled = true;
                    dgbTypeGroup.Enabled = false;
                    dgvG.DataSource = dtlGarmentTypeGroup;
                    break;
                case 4:
                    dgvG.Enabled = false;
                    dgvShort.Enabled = false;
                    dgbTypeGroup.Enabled = false;
                    return;
                default:
                    break;
            }
            // For index 3 and the default case nGidData stays empty, so the first item is chosen
            // whenever no item has an empty value.
            dgvG.SelectedValue = nGidData;
            if (dgvG.SelectedIndex == -1 && dgvG.Items.Count > 0)
            {
                dgvG.SelectedIndex = 0;
            }
        }
        private void txtEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // bBrowse is true only when the form is neither adding nor editing, so Delete removes
            // the whole record only while browsing.
            bool bBrowse = (isAdd ? false : !isEdit);
            if (bBrowse & e.KeyCode == Keys.Delete)
            {
                DeleteRecord();
                isChange = true;
                return;
            }
            // Down and Return move focus to the next control and Up to the previous one, which
            // makes the arrow keys act like Tab.
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }
        /// <summary>
        /// Same key handling as txtEntry_KeyDown, but lblPayStatus is reset to the zero amount
        /// after every key, including keys that are not handled.
        /// </summary>
        private void txtPayEntry_KeyDown(object sender, KeyEventArgs e)
        {
            bool bBrowse = (isAdd ? false : !isEdit);
            if (bBrowse & e.KeyCode == Keys.Delete)
            {
                DeleteRecord();
                isChange = true;
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
            lblPayStatus.Text = FieldNames.ZeroAmount;
            lblPayStatus.Refresh();
        }
        /// <summary>
        /// Same key handling as txtEntry_KeyDown, attached to a second group of entry boxes.
        /// </summary>
        private void txtEntry2_KeyDown(object sender, KeyEventArgs e)
        {
            bool bBrowse = (isAdd ? false : !isEdit);
            if (bBrowse & e.KeyCode == Keys.Delete)
            {
                DeleteRecord();
                isChange = true;
                return;
            }
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }
        /// <summary>
        /// Same as txtPayEntry_KeyDown, but it resets lblPayStatus2.
        /// </summary>
        private void txtPayEntry2_KeyDown(object sender, KeyEventArgs e)
        {
            bool bBrowse = (isAdd ? false : !isEdit);
            if (bBrowse & e.KeyCode == Keys.Delete)
            {
                DeleteRecord();
                isChange = true;
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
            lblPayStatus2.Text = FieldNames.ZeroAmount;
            lblPayStatus2.Refresh();
        }
        /// <summary>
        /// Adds lookup keys to the normal entry keys: F4 opens the customer popup sorted by
        /// customer number and F6 opens it sorted by DescA. Each filter is built from the typed
        /// text between the FieldNames filter parts, and empty text clears the filter so every row
        /// shows.
        /// </summary>
        private void txtLookup_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            bool bBrowse = (isAdd ? false : !isEdit);
            if (bBrowse & e.KeyCode == Keys.Delete)
            {
                DeleteRecord();
                isChange = true;
                return;
            }
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
                return;
            }
            if (e.KeyCode == Keys.F4)
            {
                dvLookup.Sort = FieldNames.CustomerNo;
                if (!string.IsNullOrEmpty(txt.Text))
                {
                    dvLookup.RowFilter = FieldNames.FilterByCustomerNo + txt.Text + FieldNames.FilterEnd;
                }
                else
                {
                    dvLookup.RowFilter = "";
                }
                popupLookup.Show(txt);
                customerLookup.SearchGrid.Focus();
                return;
            }
            if (e.KeyCode == Keys.F6)
            {
                dvLookup.Sort = FieldNames.DescA;
                if (!string.IsNullOrEmpty(txt.Text))
                {
                    dvLookup.RowFilter = FieldNames.FilterByDescA + txt.Text + FieldNames.FilterEnd;
                }
                else
                {
                    dvLookup.RowFilter = "";
                }
                popupLookup.Show(txt);
                customerLookup.SearchGrid.Focus();
            }
        }
        /// <summary>
        /// Checks every invoice line and returns false if any item number is missing from dvItem or
        /// any service line has a zero or unreadable price. It does not stop at the first problem,
        /// so each one gets its own message. Lines with a blank item number are removed.
        /// </summary>
        private bool CheckDetailItems()
        {
            bool bValid = true;
            string sItemNo = "";
            double dPrice = 0;
            // The loop runs backwards so RemoveAt(i) only shifts rows that have already been
            // checked.
            for (int i = dtMainDataInvoice.Count - 1; i >= 0; i--)
            {
                try
                {
                    sItemNo = dtMainDataInvoice[i].Row[FieldNames.ItemNo].ToString().Trim();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(sItemNo))
                {
                    // DataView.Find searches on dvItem's sort key, so dvItem must be sorted by
                    // item number for this lookup to match.
                    int iFound = dvItem.Find(sItemNo);
                    if (iFound == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord(FrmMain.Message.Msg_Item_Not_Found) + FieldNames.MsgItemSeparator + sItemNo + FieldNames.MsgEnd, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        bValid = false;
                    }
                    if (dtMainDataInvoice[i].Row[FieldNames.ItemType].ToString().Trim() == FieldNames.ServiceType)
                    {
                        try
                        {
                            dPrice = (double)dtMainDataInvoice[i].Row[FieldNames.Price];
                        }
                        catch
                        {
                            dPrice = 0;
                        }
                        if (dPrice == 0)
                        {
                            MessageBox.Show(FrmMain.GetWord(FrmMain.Message.Msg_Zero_Price) + FieldNames.MsgPriceSeparator + sItemNo + FieldNames.MsgEnd, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            bValid = false;
                        }
                    }
                }
                else
                {
                    this.BindingContext[dtMainDataInvoice].RemoveAt(i);
                }
            }
            return bValid;
        }
        /// <summary>
        /// Returns the SerialItem flag for an item, or false when dvItem has no matching item.
        /// </summary>
        private bool IsSerialItem(string itemNo)
        {
            bool bResult = false;
            int iFound = dvItem.Find(itemNo);
            if (iFound != -1)
            {
                bResult = (bool)dvItem[iFound][FieldNames.SerialItem];
            }
            return bResult;
        }
        /// <summary>
        /// Checks the split payment only when selection index 5 is chosen. Unparsable amounts count
        /// as 0. The four amounts must equal maTtlAmt to FrmMain.piDecimal places, so 40 + 47.5
        /// passes against 87.5.
        /// </summary>
        private bool CheckPaymentTotal()
        {
            bool bOk = true;
            int p1Selected = comboBox12.SelectedIndex;
            int pay = 5;
            if (p1Selected == pay)
            {
                FrmSalesInvoicePOS ds = this;
                ds.drowMaster = (DataRowView)this.BindingContext[dtvInvoiceHeader].Current;
                double d1m = 0;
                double d2m = 0;
                double d3m = 0;
                double d4m = 0;
                try
                {
                    d1m = Double.Parse(txtPayAmt1.Text);
                }
                catch { }
                try
                {
                    d2m = Double.Parse(txtPayAmt2.Text);
                }
                catch { }
                try
                {
                    d3m = Double.Parse(txtPayAmt3.Text);
                }
                catch { }
                try
                {
                    d4m = Double.Parse(txtPayAmt4.Text);
                }
                catch { }
                // Both sides are rounded the same way, so small floating-point differences in the
                // sum, such as 0.1 + 0.2 compared with 0.3, do not fail the check.
                if (Math.Round(d1m + d2m + d3m + d4m, FrmMain.piDecimal, FrmMain.pMRound) != Math.Round(maTtlAmt, FrmMain.piDecimal, FrmMain.pMRound))
                {
                    bOk = false;
                }
            }
            return bOk;
        }
        /// <summary>
        /// When the sales listing loses focus, it accepts the split payment if the four amounts add
        /// up exactly to the displayed total or are all zero, and then returns to the detail panel;
        /// otherwise it shows an invalid-amount message. For example, 50 + 30 against 80 passes,
        /// and 50 + 20 against 80 fails.
        /// </summary>
        private void SaleListing_LostFocus(System.Object sender, System.EventArgs e)
        {
            double d1m = 0;
            double d2m = 0;
            double d3m = 0;
            double d4m = 0;
            double dDue = 0;
            try
            {
                d1m = Double.Parse(txtPayAmt1.Text);
            }
            catch { }
            try
            {
                d2m = Double.Parse(txtPayAmt2.Text);
            }
            catch { }
            try
            {
                d3m = Double.Parse(txtPayAmt3.Text);
            }
            catch { }
            try
            {
                d4m = Double.Parse(txtPayAmt4.Text);
            }
            catch { }
            try
            {
                // An unparsable total counts as 0, and then only all-zero amounts pass.
                dDue = Double.Parse(txtTotalAmount.Text);
            }
            catch { }
            if ((d1m + d2m + d3m + d4m == dDue) | (d1m + d2m + d3m + d4m == 0))
            {
                btnAddClear();
            }
            else
            {
                formOperation.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
            }           
        }
        /// <summary>
        /// When payment type index 4 is selected, it normalises the split amounts, copies the
        /// invoice total into the payment amount and shows the payment panel.
        /// </summary>
        private void SaleListing_GotFocus(System.Object sender, System.EventArgs e)
        {
            int p1Selected = comboBox12.SelectedIndex;
            int pay = 4;
            if (p1Selected == pay)
            {
                calValue();
                txtPaymentAmount.Text = txtTotalAmount.Text;
                pnlInvoicePAy.BringToFront();
            }
        }
        /// <summary>
        /// Rewrites each amount box in FieldNames.Format and shows their sum, so unparsable text
        /// such as "abc" is replaced by a formatted zero and adds nothing to the total.
        /// </summary>
        private void calValue()
        {
            double d1m = 0;
            double d2m = 0;
            double d3m = 0;
            double d4m = 0;
            double dTotal = 0;
            try
            {
                d1m = Double.Parse(txtPayAmt1.Text);
            }
            catch { }
            try
            {
                d2m = Double.Parse(txtPayAmt2.Text);
            }
            catch { }
            try
            {
                d3m = Double.Parse(txtPayAmt3.Text);
            }
            catch { }
            try
            {
                d4m = Double.Parse(txtPayAmt4.Text);
            }
            catch { }
            dTotal = d1m + d2m + d3m + d4m;
            txtPayAmt1.Text = d1m.ToString(FieldNames.Format);
            txtPayAmt2.Text = d2m.ToString(FieldNames.Format);
            txtPayAmt3.Text = d3m.ToString(FieldNames.Format);
            txtPayAmt4.Text = d4m.ToString(FieldNames.Format);
            txtPayTotal.Text = dTotal.ToString(FieldNames.Format);  
        }
        /// <summary>
        /// Resets the four amounts and their total to a formatted zero and empties the three
        /// reference boxes; txtPayAmt4 has no reference box cleared here.
        /// </summary>
        private void ClearPayment()
        {
            double dZero = 0;
            txtPayAmt1.Text = dZero.ToString(FieldNames.Format);
            txtPayAmt2.Text = dZero.ToString(FieldNames.Format);
            txtPayAmt3.Text = dZero.ToString(FieldNames.Format);
            txtPayAmt4.Text = dZero.ToString(FieldNames.Format);
            txtPayTotal.Text = dZero.ToString(FieldNames.Format);
            txtPayRef1.Text = "";
            txtPayRef2.Text = "";
            txtPayRef3.Text = "";
        }
        /// <summary>
        /// Marks the save as failed, rolls back FrmMain.pTransaction while ignoring any exception
        /// Rollback throws, and then shows the message.
        /// </summary>
        private void RollbackAndShow(string message)
        {
            isSaveOk = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// On Return, formats the cash received, shows the change as cash minus maTtlAmt, then
        /// prints and opens the drawer according to the two check boxes. For example, 100 received
        /// on 87.5 shows 12.5; less cash than the total shows a negative change.
        /// </summary>
        private void txtCashReceived_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                double dCash = 0;
                try
                {
                    dCash = Double.Parse(txtCashReceived.Text);
                }
                catch { }
                txtCashReceived.Text = dCash.ToString(FieldNames.Format);
                dCash = dCash - maTtlAmt;
                txtChange.Text = dCash.ToString(FieldNames.Format);
                // isPaying is true only while the receipt prints and the drawer opens, and it is
                // reset before the handler returns.
                isPaying = true;
                if (!chkSkipPrint.Checked)
                {
                    PrintReceipt();
                }
                grpChange.Visible = true;
                grpChange.BringToFront();
                if (chkCashDrawer.Checked)
                {
                    OpenCashDrawer();
                }
                btnCloseChange.Focus();
                isPaying = false;
            }
        }
        /// <summary>
        /// Hides the change panel, resets the change display to zero and returns focus to cash
        /// received for the next sale.
        /// </summary>
        private void btnCloseChange_Click(object sender, EventArgs e)
        {
            grpChange.Visible = false;
            grpChange.SendToBack();
            txtCashReceived.Focus();
            txtChange.Text = FieldNames.ZeroAmount;
        }
        private void lblCashReceived_Click(object sender, EventArgs e)
        {
            txtCashReceived.Focus();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            ProcessPayment();
        }
        /// <summary>
        /// Reloads the InventoryCS table for one transaction number into dgInventoryCS, following
        /// the same detach, clear, load, close and reattach steps as PutInvDetailToCs. Query errors
        /// are swallowed, leaving the table empty or partly filled.
        /// </summary>
        private void LoadInventoryCS(string tranNo)
        {
            DataGridNetPlus.DataGridNetPlus dgCS = dgInventoryCS;
            dgCS.DataSource = null;
            try
            {
                if (dtlInventoryCS.Count > 0)
                {
                    dsSalesInvoice.InventoryCS.Clear();
                }
            }
            catch
            {
            }
            cmdInventoryCS.Parameters[FieldNames.TranNo].Value = tranNo;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsSalesInvoice.InventoryCS.Load(cmdInventoryCS.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            dgInventoryCS.DataSource = dtlInventoryCS;
            // AcceptChanges runs after the grid is reattached, so the loaded rows do not count as
            // pending changes.
            dsSalesInvoice.InventoryCS.AcceptChanges();
        }
    }
}
