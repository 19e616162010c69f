/*
 * Supports item entry on an inventory request form. Two routines check and adjust stock rows
 * inside FrmMain.pTransaction. For each row in aday, they look up a stock record with acvv, then
 * either update it with acvu or insert one with acvt. Other handlers do the following: fill and
 * show a last-number dialog, keep the tab control aczi hidden and shown around resize and
 * maximize, and open a report designer. They also show a unit popup over the grid, split long
 * scanned codes, and react to lookup combo events. Several handlers share the flags acxl, acxm,
 * acww and acwu to decide whether a change calls EditRecord and sets acxg.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using System.Linq;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {
        #region [SUBTRACT QUANTITY FROM STOCK]
        /// <summary>
        /// Checks every requested row against its stock record and lowers the stored value by the
        /// requested quantity. The record is found by item, unit, department and warehouse. Its
        /// fCostAverage value is treated as the quantity on hand. Example: stored 10 and requested
        /// 4 writes 6; requested 12 would give -2, so the transaction is aborted for that row
        /// instead.
        /// </summary>
        private void InOESubtractStock()
        {
            DataView dSelect = aday;
            // dSelect refers to the same view as aday, so clearing its filter makes the loop visit
            // every row.
            dSelect.RowFilter = "";
            // The commands are enlisted in the shared transaction only when there is at least one
            // row to process.
            if (aday.Count > 0)
            {
                acvv.Transaction = FrmMain.pTransaction;
                acvu.Transaction = FrmMain.pTransaction;
            }

            double doubleCostAvgOld = 0;
            double doubleRequestedQuantity;
            int intTransactionID = 0;

            bool boolNew = true;
            for (int i = 0; i < aday.Count; i++)
            {
                boolNew = true;
                try
                {
                    // The cast throws for DBNull or a non-double value, so such a row is skipped
                    // without a lookup.
                    doubleRequestedQuantity = (double)aday[i]["fQuantity_Requested"];
                }
                catch 
                { 
                    continue; 
                }

                acvv.Parameters["szItem_ID"].Value = aday[i]["szItem_ID"];
                acvv.Parameters["szUnit"].Value = aday[i]["szUnit"];
                acvv.Parameters["szDepartment_ID"].Value = aday[i]["szDepartment_ID"];
                acvv.Parameters["szWarehouse_ID"].Value = aday[i]["szWarehouse_ID"];
                // acwi is a shared field; it is closed after reading, before the next row
                // reassigns it.
                acwi = acvv.ExecuteReader();
                if (acwi.Read())
                {
                    try
                    {
                        // A value that cannot be parsed becomes 0, which then triggers the abort
                        // below.
                        doubleCostAvgOld = double.Parse(acwi["fCostAverage"].ToString());
                    }
                    catch
                    {
                        doubleCostAvgOld = 0;
                    }

                    try
                    {
                        // If parsing fails, the message is shown and intTransactionID keeps its
                        // earlier value.
                        intTransactionID = int.Parse(acwi["iTransactionID"].ToString());
                    }
                    catch (Exception exh)
                    {
                        MessageBox.Show(exh.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                    boolNew = false;
                }
                acwi.Close();

                // The non-short-circuit | evaluates all three tests. Any one of them aborts: no
                // record found, a stored value of 0, or a result below zero. A result of exactly 0
                // is allowed.
                if (doubleCostAvgOld == 0 | doubleCostAvgOld - doubleRequestedQuantity < 0 | boolNew)
                {
                    // The message is built from the row's item, unit, department and warehouse,
                    // each placed after a bv.axad text. The loop then goes on to the next row.
                    abortTransaction(string.Concat(new string[] {
                        bv.axad(61048), aday[i]["szItem_ID"].ToString(),
                        bv.axad(61036), aday[i]["szUnit"].ToString(),
                        bv.axad(60954), aday[i]["szDepartment_ID"].ToString(),
                        bv.axad(60947), aday[i]["szWarehouse_ID"].ToString() }));
                    continue;
                }

                // The new stored value is the old value minus the request, written to the record
                // identified by iTransactionID.
                acvu.Parameters["@fCostAverage"].Value = doubleCostAvgOld - doubleRequestedQuantity;
                acvu.Parameters["iTransactionID"].Value = intTransactionID;
                try
                {
                    // Writes happen only when vIsTran is set; otherwise the loop still checks and
                    // reports but changes nothing.
                    if (vIsTran) { acvu.ExecuteNonQuery(); }
                }
                catch (Exception ex)
                {
                    // A failed update aborts with the database error text.
                    abortTransaction(ex.Message);
                }
            }
        }
        #endregion

        #region [DELETE OLD & REPLACE WITH NEW]
        /// <summary>
        /// Adds each requested quantity back into stock. The lookup is the same as in the subtract
        /// routine. A row with no matching record is inserted with acvt, using the requested
        /// quantity as its value. A matching record is increased instead: stored 10 plus requested
        /// 4 writes 14.
        /// </summary>
        private void InOEDeleteOldReplaceNew()
        {
            DataView dSelect = aday;
            dSelect.RowFilter = "";
            if (aday.Count > 0)
            {
                acvv.Transaction = FrmMain.pTransaction;
                acvu.Transaction = FrmMain.pTransaction;
            }

            double doubleCostAvgOld = 0;
            double doubleRequestedQuantity;
            int intTransactionID = 0;

            bool boolNew = true;
            bool boolFirst = false;
            for (int i = 0; i < aday.Count; i++)
            {
                boolNew = true;
                try
                {
                    doubleRequestedQuantity = (double)aday[i]["fQuantity_Requested"];
                }
                catch 
                { 
                    continue; 
                }

                acvv.Parameters["szItem_ID"].Value = aday[i]["szItem_ID"];
                acvv.Parameters["szUnit"].Value = aday[i]["szUnit"];
                acvv.Parameters["szDepartment_ID"].Value = aday[i]["szDepartment_ID"];
                acvv.Parameters["szWarehouse_ID"].Value = aday[i]["szWarehouse_ID"];
                acwi = acvv.ExecuteReader();
                if (acwi.Read())
                {
                    try
                    {
                        doubleCostAvgOld = double.Parse(acwi["fCostAverage"].ToString());
                    }
                    catch
                    {
                        doubleCostAvgOld = 0;
                    }

                    try
                    {
                        intTransactionID = int.Parse(acwi["iTransactionID"].ToString());
                    }
                    catch (Exception exh)
                    {
                        MessageBox.Show(exh.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                    boolNew = false;
                }
                acwi.Close();

                if (boolNew)
                {
                    // boolFirst makes sure acvt is enlisted in the transaction once, on the first
                    // insert only.
                    if (boolFirst == false)
                    {
                        acvt.Transaction = FrmMain.pTransaction;
                    }
                    boolFirst = true;

                    // A new record starts with the requested quantity as its whole value.
                    acvt.Parameters["fCostAverage"].Value = doubleRequestedQuantity;
                    acvt.Parameters["szItem_ID"].Value = aday[i]["szItem_ID"];
                    acvt.Parameters["szUnit"].Value = aday[i]["szUnit"];
                    acvt.Parameters["szDepartment_ID"].Value = aday[i]["szDepartment_ID"];
                    acvt.Parameters["szWarehouse_ID"].Value = aday[i]["szWarehouse_ID"];
                    try
                    {
                        if (vIsTran) { acvt.ExecuteNonQuery(); }
                    }
                    catch (Exception ex)
                    {
                        abortTransaction(ex.Message);
                    }
                }
                else
                {
                    // An existing record keeps its transaction id and gains the requested
                    // quantity.
                    acvu.Parameters["@fCostAverage"].Value = doubleCostAvgOld + doubleRequestedQuantity;
                    acvu.Parameters["iTransactionID"].Value = intTransactionID;

                    try
                    {
                        if (vIsTran) { acvu.ExecuteNonQuery(); }
                    }
                    catch (Exception ex)
                    {
                        abortTransaction(ex.Message);
                    }
                }
            }
        }
        #endregion

        private void lastNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewLastNumber();
        }

        /// <summary>
        /// Opens ConnectionStd if it is closed and reads the first column of every row returned by
        /// acwf into a list. It then closes the connection and shows the list in FrmLastNumber.
        /// When acww is set and the user picks a number, aczl receives the result of acwr.AddNumber
        /// on that number.
        /// </summary>
        private void viewLastNumber()
        {
            ArrayList arra = new ArrayList();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                OdbcConnection odcC = FrmMain.ConnectionStd;
                odcC.Open();
            }

            acwi = acwf.ExecuteReader();
            while (acwi.Read())
            {
                try
                {
                    // A row whose first column cannot be read is silently left out of the list.
                    arra.Add(acwi[0].ToString().Trim());
                }
                catch { }
            }
            acwi.Close();

            // The connection is closed even if it was already open before this method ran.
            FrmMain.ConnectionStd.Close();

            using (FrmLastNumber f = new FrmLastNumber())
            {
                f.Text = toolStripMenuItem1.Text;

                f.ListBoxLastNumber.DataSource = arra;

                f.ShowDialog(this);

                if (acww)
                {
                    if (!string.IsNullOrEmpty(f.szNumber))
                    {
                        // ResetText followed by SelectedText replaces the whole content of aczl
                        // with the new number.
                        aczl.ResetText();
                        aczl.SelectedText = acwr.AddNumber(f.szNumber);
                    }
                }
            }
        }

        private void lastNumberToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            viewLastNumber1();
        }

        /// <summary>
        /// Same dialog flow, but the list comes from acwr.GetMissingNumberINReq, and the picked
        /// number is put into aczl unchanged.
        /// </summary>
        private void viewLastNumber1()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList arra = new ArrayList();

            acwr.GetMissingNumberINReq(arra);

            Cursor.Current = Cursors.Default;

            using (FrmLastNumber f = new FrmLastNumber())
            {
                f.Text = toolStripMenuItem2.Text;

                f.ListBoxLastNumber.DataSource = arra;

                f.ShowDialog(this);

                if (acww)
                {
                    if (!string.IsNullOrEmpty(f.szNumber))
                    {
                        aczl.ResetText();
                        aczl.SelectedText = f.szNumber;
                    }
                }
            }
        }

        /// <summary>
        /// When adfv is set, layout is redone only if acxk is also set. Otherwise aczi is hidden
        /// while sizes and the splitter are recalculated. The Select(0, 0) calls put each text
        /// control's caret at the start with no selection.
        /// </summary>
        private void ControlsVisible(object sender, EventArgs e)
        {
            bool boolResized = adfv;

            if (boolResized)
            {
                if (!acxk) { return; }
            }
            ////////////////
            aczi.Visible = false;
            acwr.ControlsSizeGet(this, _intWidth, _intHeight);
            // The splitter is placed at the bottom edge of adav.
            acwr.SetSplitterLocationS((adav.Top + adav.Height), adbz);
            aczl.Select(0, 0);
            adaf.Select(0, 0);
            adag.Select(0, 0);
            adah.Select(0, 0);
            adai.Select(0, 0);
            adaj.Select(0, 0);
            adao.Select(0, 0);
            adez.Select(0, 0);
        }

        private void ControlsInVisible(object sender, EventArgs e)
        {
            aczi.Visible = true;
        }

        /// <summary>
        /// Runs the layout pass, then shows aczi again and puts focus in aczl.
        /// </summary>
        private void ControlsResize(object sender, EventArgs e)
        {
            ControlsVisible(sender, e);
            aczi.Visible = true;
            aczl.Select();
        }

        /// <summary>
        /// Watches system menu commands to record whether the form is being maximized or restored.
        /// Per Win32, the low four bits of WParam are masked off: 0xF120 is SC_RESTORE and 0xF030
        /// is SC_MAXIMIZE. Restore sets FrmMain.pbIsMaximized to false and maximize sets it to
        /// true. Other commands leave it unchanged, and every message still reaches the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int WM_SYSCOMMAND = 0x0112;
            if (m.Msg == WM_SYSCOMMAND)
            {
                bool A = ((((int)m.WParam & 0xFFF0) == 0xF120) | (((int)m.WParam & 0xFFF0) == 0xF030));
                if (A)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030) { FrmMain.pbIsMaximized = true; }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns early when the form is recorded as maximized and adfv is already set. Otherwise
        /// it clears adfv and starts a background thread that shows aczi again after a delay.
        /// </summary>
        private void ControlsVisibleMaximize(object sender, EventArgs e)
        {
            if (FrmMain.pbIsMaximized)
            {
                if (adfv) { return; }
            }
            this.adfv = false;

            bool boolMaximized = false;
            // WindowState is read here on the UI thread so the worker never touches the form's
            // properties directly.
            if (WindowState == FormWindowState.Maximized) { boolMaximized = true; }

            ThreadStart ts = delegate
                {
                    displayFormMaximize(boolMaximized);
                };
            new Thread(ts).Start();
        }

        /// <summary>
        /// Runs on the worker thread. It waits 200 ms so the resize events can finish, then stores
        /// the maximized state in adfv. Invoke runs the visibility change on the thread that owns
        /// aczi. Any exception from Invoke is ignored.
        /// </summary>
        private void displayFormMaximize(bool v)
        {
            int intSleep = 200;
            Thread.Sleep(intSleep);
            adfv = v;

            try { aczi.Invoke(new MethodInvoker(this.displayTabPageVisible)); }
            catch { }
        }

        private void displayTabPageVisible()
        {
            aczi.Visible = true;
        }

        /// <summary>
        /// Looks up pw with aczq.Find, which matches against the view's current Sort key. A match
        /// stores the trimmed szItem_ID in acyd and returns the trimmed szCustomerJob. No match
        /// leaves acyd empty and returns an empty string. Callers test the result for emptiness, so
        /// a match with a blank szCustomerJob counts as not found.
        /// </summary>
        private string SearchItemID(string pw)
        {
            DataView find = aczq;
            find.RowFilter = "";
            int number = aczq.Find(pw);
            string result = "";
            acyd = "";
            if (number != -1)
            {
                acyd = aczq[number]["szItem_ID"].ToString().Trim();
                result = aczq[number]["szCustomerJob"].ToString().Trim();
            }
            return result;
        }

        /// <summary>
        /// Builds an empty data source for the report picked in adao and opens it in
        /// ReportDesigner. When the report's Tag equals the bv.axad(64388) text, the source is a
        /// new INDataSet. It holds schema-only clones of two dsInventoryR1 tables, joined by a
        /// relation on a shared column. Any other report gets a clone of aczw.Table's structure.
        /// </summary>
        private void displayReport()
        {
            adfs = "";
            Cursor.Current = Cursors.WaitCursor;
            INDataSet N = new INDataSet();
            _objAccount = new RepAccount();
            acwr.CreateReport(_objAccount, int.Parse(adao.SelectedValue.ToString()));
            if (_objAccount.Tag.ToString() == bv.axad(64388))
            {
                // Clone copies columns and constraints but no rows, so the designer sees the
                // layout only.
                DataTable dtMaster = dsInventoryR1.Tables[bv.axad(743255)].Clone();
                N.Tables.Add(dtMaster);
                dtMaster = dsInventoryR1.Tables[bv.axad(743180)].Clone();
                N.Tables.Add(dtMaster);

                DataColumn columnM = N.Tables[bv.axad(743255)].Columns[bv.axad(19073)];
                DataColumn columnD = N.Tables[bv.axad(743180)].Columns[bv.axad(19073)];
                // The relation links master to detail rows so the report can bind a detail band
                // through it.
                DataRelation relationMD = new DataRelation(bv.axad(743202), columnM, columnD);

                N.Relations.Add(relationMD);

                _objAccount.DataSource = N;
                _objAccount.DataMember = bv.axad(743255);
            }
            else
            {
                _objAccount.DataSource = aczw.Table.Clone();
            }

            ReportDesigner z = new ReportDesigner();
            z.iID = int.Parse(adao.SelectedValue.ToString());
            z.szRepType = acyj;
            z.xrDesignPanel.OpenReport(_objAccount);
            try
            {
                // finally makes sure a report saved under a new name is added to the combo and the
                // designer is disposed, even if the dialog throws.
                z.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(z.szNewName))
                { UpdateValueComboReport(z.szNewName); }
                z.Dispose();
            }
        }

        /// <summary>
        /// Reloads the report list only when the first tab is active and the combo has a selection.
        /// The DataSource is switched to acym before acyl is cleared, so the combo is not bound to
        /// a list being emptied. After reload, FindString selects the first entry that starts with
        /// pw.
        /// </summary>
        private void UpdateValueComboReport(string pw)
        {
            int pWhichTab = aczi.SelectedIndex;
            if (pWhichTab != 0) { return; }
            int pWhichComboReport = adao.SelectedIndex;
            int indexKosong = -1;
            if (pWhichComboReport == indexKosong) { return; }
            adao.DataSource = acym;
            acyl.Clear();
            acwr.SetComboBoxRep(acyj, acyl);
            adao.DataSource = acyl;
            adao.SelectedIndex = adao.FindString(pw);
        }

        private void repositoryItemUnit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            HideUnit();
        }

        /// <summary>
        /// Enter, Tab and the arrow keys keep their normal grid navigation; any other key opens the
        /// unit popup.
        /// </summary>
        private void cboField1_KeyDown(object sender, KeyEventArgs e)
        {
            Keys z = e.KeyCode;
            if (z == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { return; }
            HideUnit();
        }

        /// <summary>
        /// Marking every key press as handled stops characters from being typed into the cell.
        /// </summary>
        private void cboField1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Fills the popup list for the current row and shows it over the focused grid cell,
        /// returning early when there is no current row. The list depends on the row. Rows with
        /// bAllowDuplicate get their item's units from SetDataGridComboUnitSetMany. Rows whose
        /// szProcessType matches either of two bv.axad values get the GetUnitList list. All others
        /// get a list built from the row's own szUnit.
        /// </summary>
        private void HideUnit()
        {
            int intCurrentRows = this.BindingContext[acwn].Position;
            if (intCurrentRows == -1) { return; }
            bool boolNext = (bool)acwn[intCurrentRows]["bAllowDuplicate"];
            if (boolNext)
            {
                string sz = acwn[intCurrentRows]["szItem_ID"].ToString();
                FrmMain.SetDataGridComboUnitSetMany(sz, acyz);
                acwp.orv.DataSource = acyz;
            }
            else
            {
                if (acwn[intCurrentRows]["szProcessType"].ToString().Trim() == bv.axad(64356) || acwn[intCurrentRows]["szProcessType"].ToString().Trim() == bv.axad(33145))
                {
                    GetUnitList();
                    acwp.orv.DataSource = acyy;
                }
                else
                {
                    acza.Clear();
                    FrmMain.SetComboBoxDataUN(acwn[intCurrentRows]["szUnit"].ToString(), acza);
                    acwp.orv.DataSource = acza;
                }

            }
            // The popup is placed at the focused cell's rectangle in the adcb view.
            Rectangle r = FrmMain.GetCellRect(adcb, adcb.FocusedRowHandle, adcb.FocusedColumn);
            _rpwPopup.Show(adca, r);
        }

        /// <summary>
        /// Key value 13 is Enter, which commits the popup choice. 115 is F4, which closes the popup
        /// without changing the cell.
        /// </summary>
        private void cboField2_KeyDown(object sender, KeyEventArgs e)
        {
            int iKeyValue = e.KeyValue;

            switch (iKeyValue)
            {
                case 13:
                    ChangeItemValue();
                    break;

                case 115:
                    _rpwPopup.Close();
                    adcb.Focus();
                    break;
            }
        }

        /// <summary>
        /// Every key release in the popup copies its focused value into the cell, so moving with
        /// the arrows updates the cell as well.
        /// </summary>
        private void cboField2_KeyUp(object sender, EventArgs e)
        {
            ChangeItemValue();
        }

        /// <summary>
        /// Copies the acwp.orw value of the popup's focused row into column adcm of the focused
        /// grid row, closes the popup and returns focus to adcm. EditRecord runs and acxg is set
        /// only when neither acww nor acwu is set.
        /// </summary>
        private void ChangeItemValue()
        {
            adcb.SetFocusedRowCellValue(adcm, acwp.ory.GetFocusedRowCellValue(acwp.orw));
            _rpwPopup.Close();
            adcb.Focus();
            adcb.FocusedColumn = adcm;
            if (acww) { return; }
            if (acwu) { return; }
            EditRecord();
            acxg = true;
        }

        private void SetGridEnabled(bool boolEnabled)
        {
            adca.Enabled = boolEnabled;
        }

        /// <summary>
        /// Colors the adcf cell of the focused row only. The color comes from szProcessType of row
        /// _intCurrentRow, not from e.RowHandle. The first matching value wins. If reading the row
        /// fails, i stays empty.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string i = "";
            try
            {
                i = acwn[_intCurrentRow]["szProcessType"].ToString();
            }
            catch { }
            int a = e.RowHandle;
            int f = view.FocusedRowHandle;
            if (a != f) { return; }
            bool z = e.Column.Name == adcf.Name;
            if (z)
            {
                if (i == bv.axad(18222)) { e.Appearance.BackColor = Color.LightBlue; return; }
                if (i == bv.axad(33090)) { e.Appearance.BackColor = Color.LightGray; return; }
                if (i == bv.axad(33088) | i == bv.axad(33145)) { e.Appearance.BackColor = Color.LightGreen; return; }
                if (i == bv.axad(84258)) { e.Appearance.BackColor = Color.LightCyan; }
            }
        }

        /// <summary>
        /// acwz is set on every cell change. EditRecord and acxg depend on both acww and acwu being
        /// clear.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, EventArgs e)
        {
            if (!acww)
            {
                if (!acwu)
                {
                    EditRecord();
                    acxg = true;
                }
            }
            acwz = true;
        }

        private void DetailChanged(object sender, EventArgs e)
        {
            if (acww) { return; }
            if (acwu) { return; }
            EditRecord();
            acxg = true;
        }

        /// <summary>
        /// The first edit sets acwu, and every later change handler then returns before calling
        /// EditRecord.
        /// </summary>
        private void DetailEditing(object sender, EventArgs e)
        {
            if (acww) { return; }
            if (acwu) { return; }
            // The first edit sets acwu so later change events skip EditRecord.
            acwu = true;
            acxg = true;
        }

        /// <summary>
        /// Resolves a typed or scanned code to an item in aczq and loads it into the current row.
        /// If the code is longer than 20 characters, it is split first and serial and expiry are
        /// stored. Nothing happens when there is no current row.
        /// </summary>
        private void ProcessItemCode(string szCode)
        {
            bool boolNextLine = false;
            bool boolNotFound = true;
            if (_intCurrentRow == -1) { return; }

            string szItem = szCode;
            if (szItem.Length > 20)
            {
                string szSerial = "";
                string szExpired = "";
                // A code longer than 20 characters is split by fixed positions: item code from
                // index 2 for 14 chars, expiry as the last 6 chars, serial from index 18 up to 8
                // chars before the end. Example: a 30-char code gives serial at 18..21 (length 4)
                // and expiry at 24..29. A code of 21 to 25 chars gives an empty serial.
                szCode = szItem.Substring(2, 14);
                szExpired = szItem.Substring(szItem.Length - 6, 6);
                szSerial = szItem.Substring(18, Math.Max(0, szItem.Length - 26));
                DateTime dtExpired;
                // The expiry must match the bv.axad(84256) format exactly, in the culture named by
                // bv.axad(5042). If it does not, the error is shown and the method stops with the
                // row unchanged.
                if (!DateTime.TryParseExact(szExpired, bv.axad(84256), new CultureInfo(bv.axad(5042), true), DateTimeStyles.None, out dtExpired))
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + szItem + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                adco.RowFilter = "";
                // adco is sorted by another key just for this Find, and its earlier sort is
                // restored afterward. A hit swaps the 14-character code for its szItem_ID; a miss
                // keeps the code as it is.
                string szSort = adco.Sort;
                adco.Sort = bv.axad(19219);
                int intFound = adco.Find(szCode);
                if (intFound != -1)
                {
                    szCode = adco[intFound]["szItem_ID"].ToString();
                }
                adco.Sort = szSort;
                acwn[_intCurrentRow]["szItem_ID"] = szCode;
                acwn[_intCurrentRow][bv.axad(17936)] = szSerial;
                acwn[_intCurrentRow][bv.axad(17979)] = dtExpired;
                acwn[_intCurrentRow].EndEdit();
                szItem = szCode;
                // When FrmMain.pbIsPOSNextLine is set, a decoded long code moves entry to a new
                // line at the end.
                if (FrmMain.pbIsPOSNextLine) { boolNextLine = true; }
            }

            ItemSetDetail detail = new ItemSetDetail();
            if (string.IsNullOrEmpty(szItem)) { return; }
            // Tries three steps in order: a direct match in aczq, then FrmMain.GetItemID, then
            // FrmMain.GetItemIDManyUnits. A replacement code counts only if it is also found in
            // aczq.
            if (string.IsNullOrEmpty(SearchItemID(szItem)))
            {
                szCode = FrmMain.GetItemID(szItem);
                if (!string.IsNullOrEmpty(szCode))
                {
                    szItem = szCode;
                    if (!string.IsNullOrEmpty(SearchItemID(szItem))) { boolNotFound = false; }
                }
                else
                {
                    detail = FrmMain.GetItemIDManyUnits(szItem);
                    if (!string.IsNullOrEmpty(detail.ItemID))
                    {
                        szItem = detail.ItemID;
                        if (!string.IsNullOrEmpty(SearchItemID(szItem))) { boolNotFound = false; }
                    }
                }
            }
            else
            {
                boolNotFound = false;
            }

            if (boolNotFound)
            {
                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + szItem + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                Getinventory(szItem);
                // detail holds an ItemID only when the many-units path supplied it, and only then
                // is the row's unit overwritten with that unit.
                if (!string.IsNullOrEmpty(detail.ItemID))
                {
                    acwn[_intCurrentRow]["szUnit"] = detail.UnitOfMeasure;
                    acwn[_intCurrentRow].EndEdit();
                }
            }

            // Commits the row, appends a new one and moves focus to column adcc of the next row
            // handle.
            if (boolNextLine)
            {
                adcb.UpdateCurrentRow();
                this.BindingContext[acwn].AddNew();
                this.BindingContext[acwn].EndCurrentEdit();
                adca.RefreshDataSource();
                adcb.FocusedColumn = adcc;
                adcb.FocusedRowHandle = adcb.FocusedRowHandle + 1;
                adca.Focus();
            }
            adcb.Focus();
        }

        /// <summary>
        /// When acxl is set, the edit is first reported through EditRecord, unless acww or acwu is
        /// set. The change is processed only when acxl has been set by a key press, popup or
        /// close-up, so other value changes are ignored. acxm is cleared so Validating does not
        /// repeat the lookup. The editor is posted and the row updated before Getinventory reads
        /// the value. The bv.axad(64415) keystrokes are then sent twice, and acxl is reset.
        /// </summary>
        private void comboBox1_EditValueChanged(object sender, EventArgs e)
        {
            if (acxl)
            {
                if (!acww && !acwu) { EditRecord(); }
            }
            if (!acxl) { return; }

            acxm = false;
            CustomGridLookUpEdit cbo = sender as CustomGridLookUpEdit;
            string szValue = "";
            try
            {
                szValue = cbo.EditValue.ToString();
            }
            catch { }
            adcb.PostEditor();
            adcb.CloseEditor();
            adcb.UpdateCurrentRow();
            Getinventory(szValue);
            System.Windows.Forms.SendKeys.Send(bv.axad(64415));
            System.Windows.Forms.SendKeys.Send(bv.axad(64415));
            acxl = false;
        }

        /// <summary>
        /// Typed text sets acxm so the lookup also runs when the editor is validated.
        /// </summary>
        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            acxm = true;
        }

        /// <summary>
        /// Runs only after typed text. It commits the editor and loads the item for a non-empty
        /// value, then clears acxm so the same text is not processed twice.
        /// </summary>
        private void comboBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!acxm) { return; }
            CustomGridLookUpEdit cbo = sender as CustomGridLookUpEdit;
            string szValue = "";
            try
            {
                szValue = cbo.EditValue.ToString();
            }
            catch { }
            if (!string.IsNullOrEmpty(szValue))
            {
                adcb.PostEditor();
                adcb.CloseEditor();
                adcb.UpdateCurrentRow();
                Getinventory(szValue);
                System.Windows.Forms.SendKeys.Send(bv.axad(64415));
                if (!acww && !acwu) { EditRecord(); }
            }
            acxm = false;
        }

        /// <summary>
        /// Records the popup window's height and width in acxn and acxo. If acxl was not already
        /// set, it sets acxl and writes acyd, the item id from the last SearchItemID call, into the
        /// editor text.
        /// </summary>
        private void comboBox1_CloseUp(object sender, CloseUpEventArgs e)
        {
            System.Windows.Forms.Control masterControl = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
            if (masterControl != null)
            {
                acxn = masterControl.Size.Height;
                acxo = masterControl.Size.Width;
            }
            if (acxl) { return; }
            acxl = true;
            CustomGridLookUpEdit cbo = sender as CustomGridLookUpEdit;
            cbo.Text = acyd;
        }

        /// <summary>
        /// A key press marks the next value change as one the user made.
        /// </summary>
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            acxl = true;
        }

        /// <summary>
        /// Opening the popup also marks the next value change as one the user made.
        /// </summary>
        private void comboBox1_Popup(object sender, EventArgs e)
        {
            acxl = true;
        }
    }
}
