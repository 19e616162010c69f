// More members of FrmInventoryAdj, among them ValidateSerialDetails, the serial grid's check, which stands
// beside the detail grid's ValidateDetails of FrmInventoryAdj.Posting.cs.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Threading;

namespace LorveNia
{
    #region Form
    public partial class FrmInventoryAdj : MDIForm
    {
        #region "UPDATE SERIAL QUANTITY"
        /// <summary>
        /// Deduct the adjusted quantities from the serial balances
        /// </summary>
        private void UpdateSerialQuantities()
        {
            // Clearing the filter makes the loop and the Count check see every row of asfp, not
            // just a subset left filtered by earlier work.
            asfp.RowFilter = "";
            if (asfp.Count > 0)
            {
                // Both commands are enlisted in FrmMain.pTransaction before any read or write, so
                // the balance reads and updates run inside the same transaction that
                // AbortTransaction is handed on failure.
                cmdPurgeData.Transaction = FrmMain.pTransaction;
                cmdMultiPage.Transaction = FrmMain.pTransaction;
            }

            // Each serial row is handled on its own; a skipped or aborted row does not stop the
            // rows after it.
            for (int vnX = 0; vnX < asfp.Count; vnX++)
            {
                #region "Initialize Validation Variables"
                // Starting with vnPrev at 0 and vbNotFound true means a row with no balance record
                // falls into the abort branch below without any extra check.
                double vnPrev = 0;
                double vnQty;
                int vnLine = 0;
                bool vbNotFound = true;
                #endregion

                #region "[vnQty]"
                try
                {
                    // A null or non-double Qty makes the cast throw, and the row is skipped
                    // entirely: no balance is read, aborted or written for it.
                    vnQty = (double)asfp[vnX]["Qty"];
                }
                catch
                {
                    continue;
                }
                #endregion

                #region "[vnPrev]"
                // The four key columns select the balance record; only the first record returned
                // is used for TotalQty and Line.
                cmdPurgeData.Parameters["Reference"].Value = asfp[vnX]["Reference"];
                cmdPurgeData.Parameters["CodeNum"].Value = asfp[vnX]["CodeNum"];
                cmdPurgeData.Parameters["SerialNo"].Value = asfp[vnX]["SerialNo"];
                cmdPurgeData.Parameters["LocationCode"].Value = asfp[vnX]["LocationCode"];
                // The reader is closed before cmdMultiPage runs or the next row is queried, so no
                // reader is left open on the connection while the next command executes.
                asbg = cmdPurgeData.ExecuteReader();
                if (asbg.Read())
                {
                    try
                    {
                        // An unparseable TotalQty becomes 0, which then sends the row to the abort
                        // branch, the same as a missing record.
                        vnPrev = double.Parse(asbg["TotalQty"].ToString());
                    }
                    catch
                    {
                        vnPrev = 0;
                    }
                    try
                    {
                        // If Line cannot be parsed, the message is shown and vnLine stays 0; the
                        // row still goes on to the update with that 0.
                        vnLine = int.Parse(asbg["Line"].ToString());
                    }
                    catch (Exception vErr)
                    {
                        MessageBox.Show(vErr.Message, FrmMain.psTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    vbNotFound = false;
                }
                asbg.Close();
                #endregion

                if (vnPrev == 0 || vnPrev - vnQty < 0 || vbNotFound)
                {
                    // The row has no usable balance, or subtracting would take it below zero, so
                    // it is passed to AbortTransaction instead of being updated; a balance of 5 with an
                    // adjustment of 7 lands here.
                    AbortTransaction("SELECT * FROM InventorySerialQ  WHERE (Reference = '" + asfp[vnX]["Reference"].ToString() +
                        "')  AND (CodeNum = '" + asfp[vnX]["CodeNum"].ToString() +
                        "')  AND (SerialNo = '" + asfp[vnX]["SerialNo"].ToString() +
                        "')  AND (LocationCode = '" + asfp[vnX]["LocationCode"].ToString());
                    continue;
                }

                #region "Update [vnPrev]"
                // The new balance is the old one minus the adjusted amount; for example a balance
                // of 10 with Qty 3 writes 7 to the record at the Line that was read.
                cmdMultiPage.Parameters["@TotalQty"].Value = vnPrev - vnQty;
                cmdMultiPage.Parameters["Line"].Value = vnLine;
                #endregion

                #region "Execute Command"
                try
                {
                    // When asbx is false the parameters are still filled, but nothing is written
                    // for this row.
                    if (asbx)
                        cmdMultiPage.ExecuteNonQuery();
                }
                catch (Exception vErr)
                {
                    // A failed update is passed to AbortTransaction with the exception message,
                    // and the loop moves on to the next row.
                    AbortTransaction(vErr.Message);
                }
                #endregion
            }
        }
        #endregion

        #region "LOAD AND SIZING CONTROLS POSITIONS"
        private void AdjustLayout(object sender, EventArgs e)
        {
            // While asko is set and flgOpen is not, the layout pass is skipped.
            if (asko && !flgOpen)
                return;

            // The tab control is hidden during the layout pass and is not shown again here;
            // ShowTabs, InitialLayout or ShowTabControl make it visible afterwards.
            tabControl.Visible = false;
            if (FrmMain.pbFontChange)
            {
                // Only after a font change are the controls resized from intWidth and intHeight
                // and the splitter moved to the bottom edge of tabPageC.
                objGeneralPurpose.ControlsSizeGet(this, intWidth, intHeight);
                objGeneralPurpose.SetSplitterLocationS(tabPageC.Top + tabPageC.Height, splitLog);
            }
            buttonEdit.Height = txtAmount.Height;
            // Select(0, 0) puts the caret at the start with an empty selection, so none of these
            // five controls is left with its text highlighted after the layout pass.
            cboSerialLoc.Select(0, 0);
            asei.Select(0, 0);
            cboWarehouse.Select(0, 0);
            comboTaxCode.Select(0, 0);
            asif.Select(0, 0);
        }

        private void ShowTabs(object sender, EventArgs e)
        {
            tabControl.Visible = true;
        }

        private void InitialLayout(object sender, EventArgs e)
        {
            // The tab control is shown and buttonEdit focused even when AdjustLayout returned
            // early.
            AdjustLayout(sender, e);
            tabControl.Visible = true;
            buttonEdit.Select();
        }
        #endregion

        #region "WINDOWS STATE SAVE ON/ OFF"
        protected override void WndProc(ref Message m)
        {
            #region "WINDOWS STATE SAVE ON/ OFF"
            // Only this message number is inspected; every other message goes straight to
            // base.WndProc.
            if (m.Msg == Convert.ToInt64(274))
            {
                // The low four bits of WParam are masked off before the comparison; either of the
                // two command values first clears pbIsMaximized, and only 61488 sets it back to
                // true.
                if (((int)m.WParam & 0xFFF0) == Convert.ToInt64(61728) | ((int)m.WParam & 0xFFF0) == Convert.ToInt64(61488))
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == Convert.ToInt64(61488))
                        FrmMain.pbIsMaximized = true;
                }
            }
            #endregion
            // The base handler always runs, so the window still acts on the message; only the
            // shared flag FrmMain.pbIsMaximized, which MaximizeRestore reads, is recorded here.
            base.WndProc(ref m);
        }
        #endregion

        #region "MAXIMIZE AND RESTORE ROUTINE"
        private void MaximizeRestore(object sender, EventArgs e)
        {
            // The worker is not started when the shared flag already says maximized and asko is
            // set.
            if (FrmMain.pbIsMaximized && asko)
                return;

            // asko is cleared before the worker starts, so AdjustLayout is not skipped for the
            // asko check during the delay.
            asko = false;
            // The window state is read on the UI thread and captured in the closure, so the worker
            // gets the state as it was when the event fired.
            bool vbMaximized = WindowState == FormWindowState.Maximized;
            // Each call starts a new thread; several quick resizes start several workers, each
            // ending with the same ShowTabControl call.
            Thread vbThread = new Thread(delegate() { DelayedShow(vbMaximized); });
            vbThread.Start();
        }

        /// <summary>
        /// Wait a moment, then show the tab control on the main thread
        /// </summary>
        /// <param name="e"></param>
        private void DelayedShow(bool e)
        {
            // The 200 ms sleep runs on the worker thread, so the UI thread keeps processing the
            // resize meanwhile.
            Thread.Sleep(200);
            // asko is set from the worker thread to the captured state; after a maximize it makes
            // AdjustLayout skip later passes while flgOpen is false.
            asko = e;

            // Invoke runs ShowTabControl on the thread that owns tabControl; any exception it
            // raises, such as when the control's handle no longer exists, is ignored.
            try
            {
                //Switch to Main Thread to Execute Methods
                tabControl.Invoke(new MethodInvoker(ShowTabControl));
            }
            catch
            { }
        }

        private void ShowTabControl()
        {
            tabControl.Visible = true;
        }
        #endregion

        #region "LOT QUANTITY VALIDATION"
        /// <summary>
        /// Return "False" when the quantity exceeds the lot balance
        /// </summary>
        /// <returns></returns>
        private bool ValidateLotQty()
        {
            // The result starts as true, so a record that the check does not apply to passes.
            bool vbResult = true;
            double vnAvailable = 0;

            // The connection is opened only when closed, but it is closed at the end in every
            // case, even if it was already open on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            // Position is -1 when asek has no current row, which skips the check.
            int vnPos = this.BindingContext[asek].Position;
            // The check applies only when a lot number is typed and the current record's
            // Obj_OM_Default is exactly "Structure" or "Inventory".
            if (!string.IsNullOrEmpty(mtxtACur.Text) && vnPos != -1
                && (asek[vnPos]["Obj_OM_Default"].ToString() == "Structure"
                || asek[vnPos]["Obj_OM_Default"].ToString() == "Inventory"))
            {
                cmdMasterInventory.Parameters["Reference"].Value = asek[vnPos]["Reference"];
                // The lot balance is looked up by the record's Reference and the lot typed into
                // mtxtACur.
                cmdMasterInventory.Parameters["@SerialNo"].Value = mtxtACur.Text;
                // If the scalar is null or the query fails, vnAvailable stays 0, so any positive
                // sngTotal fails the check.
                try { double.TryParse(cmdMasterInventory.ExecuteScalar().ToString(), out vnAvailable); }
                catch { }

                // Only a strictly larger total fails: with 10 available, a total of 10 passes and
                // 12 fails and shows the message.
                if (sngTotal > vnAvailable)
                {
                    vbResult = false;
                    MessageBox.Show(FrmMain.GetWord("60760"), FrmMain.psTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();
            return vbResult;
        }
        #endregion

        #region "LOT NUMBER ROUTINE"
        private void SelectLotNumber()
        {
            int vnPos = this.BindingContext[asek].Position;
            string vsLot = "";
            DateTime vdExpiryDate = DateTime.Today;

            using (FrmLotNumber form = new FrmLotNumber())
            {
                // The lot dialog is loaded with the current record's Reference and its Line, and
                // shown modally over this form.
                form.LoadData(asek[vnPos]["Reference"].ToString(), (int)asek[vnPos]["Line"]);
                form.ShowDialog(this);

                // The dialog's values are read in every case, but the lot and expiry fields change
                // only when the dialog reports a selection through bSelect.
                vsLot = form.szReference;
                vdExpiryDate = form.dtExpiryDate;
                if (form.bSelect)
                {
                    mtxtACur.Text = vsLot;
                    dteACDate.Value = vdExpiryDate;
                }
            }
        }
        #endregion

        #region "ADJUSTMENT DATE ROUTINE"
        /// <summary>
        /// Auto Date Routine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoDateChanged(object sender, EventArgs e)
        {
            // The date is reset to dStartTime every time, then locked while checkBox1 is checked.
            dteAdjDate.Value = dStartTime;
            if (checkBox1.Checked)
                dteAdjDate.Enabled = false;
            else
                dteAdjDate.Enabled = true;
        }
        #endregion

        #region "REFERENCE AUTO FILL"
        private void ReferenceCheckChanged(object sender, EventArgs e)
        {
            // txtTotal can be edited only while chkADisPer is checked.
            if (chkADisPer.Checked)
                txtTotal.Enabled = true;
            else
                txtTotal.Enabled = false;
        }
        #endregion

        #region "VALIDATE TOTAL ROUTINE"
        /// <summary>
        /// e is the quantity the serial rows must add up to, and g is the Reference whose rows are
        /// summed.
        /// </summary>
        private bool ValidateLocationTotal(double e, string g)
        {
            bool vbRetVal = true;

            double vnQtyTotal = 0;
            double vnQty = 0;
            #region "Clear all Zero Quantity Serial"
            // Rows are walked from the end so deleting one does not shift the rows still to be
            // visited; this pass runs under whatever filter dvSILQD already has.
            for (int vnX = dvSILQD.Count - 1; vnX >= 0; vnX--)
            {
                try
                {
                    // A Qty that cannot be cast to double is treated as 0, so that row is deleted
                    // too.
                    vnQty = (double)dvSILQD[vnX]["Qty"];
                }
                catch
                {
                    vnQty = 0;
                }
                if (vnQty == 0)
                    dvSILQD[vnX].Delete();
            }
            #endregion

            #region "Qty Calculation"
            // Single quotes are doubled for the filter expression; a reference A'1 becomes 'A''1'.
            // The filter stays on g after the method returns.
            dvSILQD.RowFilter = "Reference = '" + g.Replace("'", "''") + "'";
            for (int vnI = 0; vnI < dvSILQD.Count; vnI++)
            {
                try
                {
                    // Rows whose Qty cannot be cast to double add nothing to the total.
                    vnQtyTotal += (double)dvSILQD[vnI]["Qty"];
                }
                catch
                { }
            }
            #endregion

            #region "Evaluate Qty"
            // The comparison is exact: with e equal to 5, rows of 2 and 3 pass, while rows of 2
            // and 2 fail and show the message.
            if (e != vnQtyTotal)
            {
                vbRetVal = false;

                #region "Show Message Box"
                MessageBox.Show(FrmMain.GetWord("60760") + "@" + g + "64276",
                    FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                #endregion
            }
            #endregion

            return vbRetVal;
        }
        #endregion

        #region "SELECT ALL SERIAL"
        private void SelectAllClick(object sender, EventArgs e)
        {
            // Rebuilds every serial row for the current reference with Qty 0; flgNew marks the fill
            // as done.
            FillSerials(curProdCode);
            // The select-all flag on sqProdCheck is cleared once the rows have been rebuilt.
            sqProdCheck.pbIsSelectAll = false;
        }
        #endregion

        #region "LOAD SERIAL ROUTINE"
        /// <summary>
        /// Load Serial Data
        /// </summary>
        /// <param name="e"></param>
        private void LoadSerials(object e)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The table is cleared first, so the loaded rows replace the previous reference's
            // serials rather than adding to them.
            dsInventory.InventorySerialQ1.Clear();
            cmdAdjCount.Parameters["Reference"].Value = e;
            try
            {
                // Any failure of the query or load is swallowed, leaving the table empty for this
                // reference.
                dsInventory.InventorySerialQ1.Load(cmdAdjCount.ExecuteReader());
            }
            catch
            { }
            // The connection is closed in every case, even if it was already open on entry.
            FrmMain.ConnectionStd.Close();
        }
        #endregion

        #region "FILL ALL SERIAL"
        private void FillSerials(string e)
        {
            #region "Clear Existing Rows"
            // Only the rows visible under dvSILQD's current filter are deleted, and they are
            // deleted from the end so indexes stay valid.
            for (int vnI = dvSILQD.Count - 1; vnI >= 0; vnI--)
            {
                dvSILQD[vnI].Delete();
            }
            #endregion

            #region "Fill in RECORDS"
            // One serial row is added for each row askj shows under its current filter.
            for (int vnX = 0; vnX < askj.Count; vnX++)
            {
                // AddNew goes through the form's currency manager, whose Position then points at
                // the new row and is used as its index in dvSILQD; Reference and UserUpdated come
                // from the column defaults set in LoadAdjustmentDetails.
                this.BindingContext[dvSILQD].AddNew();
                int vnPos = this.BindingContext[dvSILQD].Position;
                // CodeNum takes askj's Line, Qty starts at 0 and PhantomMarker false, so nothing
                // counts as selected until the user edits the row.
                dvSILQD[vnPos]["CodeNum"] = askj[vnX]["Line"];
                dvSILQD[vnPos]["SerialNo"] = askj[vnX]["SerialNo"];
                dvSILQD[vnPos]["LocationCode"] = askj[vnX]["LocationCode"];
                dvSILQD[vnPos]["PhantomMarker"] = false;
                dvSILQD[vnPos]["Qty"] = 0;
                dvSILQD[vnPos]["Cost"] = askj[vnX]["Cost"];
                // EndEdit commits the new row before the next AddNew.
                dvSILQD[vnPos].EndEdit();
            }
            #endregion

            flgNew = true;
        }
        #endregion

        #region "LOADING ADJUSTMENT DETAILS ROUTINE"
        private void LoadAdjustmentDetails()
        {
            // The serial balances for the current adjustment's Reference are loaded into
            // InventorySerialQ1 before the grid is set up.
            object vrItem = asek[this.BindingContext[asek].Position]["Reference"];
            LoadSerials(vrItem);

            sqProdCheck.pbIsEdit = false;
            // The form is put into entry mode 5 with a fresh timestamp, and the toolbar is left
            // with only Delete enabled.
            entryMode = 5;
            FrmMain.pdTimeStamp = objGeneralPurpose.GetTimeStamp();
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            ashj.BringToFront();

            curProdCode = asek[this.BindingContext[asek].Position]["Reference"].ToString();
            // These column defaults fill Reference, LocationCode and UserUpdated on every serial
            // row added afterwards, including the rows FillSerials creates.
            dvSILQD.Table.Columns["Reference"].DefaultValue = curProdCode;
            // A blank or whitespace-only location on the record falls back to FrmMain.pszLocation.
            if (string.IsNullOrEmpty(asek[this.BindingContext[asek].Position]["LocationCode"].ToString().Trim()))
            {
                dvSILQD.Table.Columns["LocationCode"].DefaultValue = FrmMain.pszLocation;
            }
            else
            {
                dvSILQD.Table.Columns["LocationCode"].DefaultValue = asek[this.BindingContext[asek].Position]["LocationCode"].ToString().Trim();
            }
            dvSILQD.Table.Columns["UserUpdated"].DefaultValue = FrmMain.pdTimeStamp;

            // Both views are filtered to the current reference with quotes doubled, so FillSerials
            // and MatchSerial work only on this adjustment's rows.
            dvSILQD.RowFilter = "Reference = '" + curProdCode.Replace("'", "''") + "'";
            askj.RowFilter = "Reference = '" + curProdCode.Replace("'", "''") + "'";
        }
        #endregion

        #region "MATCH SERIAL ROUTINE"
        private bool MatchSerial()
        {
            bool vbRetVal = false;
            // With no serial rows there is nothing to match, so the method returns false and ascf
            // is left unchanged.
            if (dvSILQD.Count == 0)
                return vbRetVal;

            // DataView.Find searches askj's Sort key for the serial typed in row ascf of dvSILQD
            // and returns -1 when there is no match.
            int vnFound = askj.Find(dvSILQD[ascf]["SerialNo"]);
            if (vnFound != -1)
            {
                // A matched row takes Line and LocationCode from askj and is marked Selected; Qty
                // and Cost both take askj's Cost, the same value SelectedChanged puts into Qty
                // when Selected is turned on.
                dvSILQD[ascf]["CodeNum"] = askj[vnFound]["Line"];
                dvSILQD[ascf]["LocationCode"] = askj[vnFound]["LocationCode"];
                dvSILQD[ascf]["PhantomMarker"] = false;
                dvSILQD[ascf]["Selected"] = true;
                dvSILQD[ascf]["Qty"] = askj[vnFound]["Cost"];
                dvSILQD[ascf]["Cost"] = askj[vnFound]["Cost"];
                dvSILQD[ascf].EndEdit();
                vbRetVal = true;
            }
            else
            {
                // An unmatched serial is flagged PhantomMarker, which leaves it out of the
                // duplicate check and of SumTotal in ValidateSerialDetails.
                dvSILQD[ascf]["PhantomMarker"] = true;
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
            }

            if (dvSILQD.Count == 0)
                ascf = -1;
            return vbRetVal;
        }
        #endregion

        #region "DETAIL TOTALS"
        private void DetailChanged(object sender, EventArgs e)
        {
            // When a duplicate serial is found, the totals are left as they were.
            if (!ValidateSerialDetails())
                return;

            double vnQtyTotal = 0;
            try
            {
                // The grid footer's Qty summary is parsed; if it is missing or cannot be parsed,
                // vnQtyTotal stays 0.
                double.TryParse(ashn.Columns["Qty"].SummaryItem.SummaryValue.ToString(), out vnQtyTotal);
            }
            catch
            { }

            // txtTotal shows askn, which SumTotal just set, in grouped two-decimal form: 1234.5
            // becomes "1,234.50".
            if (vnQtyTotal == 0)
                txtTotal.Text = "0.00";
            else
                txtTotal.Text = askn.ToString("#,##0.00");
            // txtAmount gets the raw quantity total before CalculateAmounts runs, so the amounts
            // are computed from the new total.
            txtAmount.Text = vnQtyTotal.ToString();
            CalculateAmounts();
        }

        /// <summary>
        /// Remove empty rows and mark duplicate serials
        /// </summary>
        /// <returns></returns>
        private bool ValidateSerialDetails()
        {
            // Closing the editor and updating the row pushes any pending cell edit into the data
            // row before it is checked.
            ashn.CloseEditor();
            ashn.UpdateCurrentRow();

            bool vbDuplicate = false;
            string vsPrevious = "";
            string vsSerial = "";

            #region "Delete the Empty Serial"
            // Blank or whitespace serials are deleted from the end backwards, under whatever
            // filter dvSILQD currently has.
            for (int vnX = dvSILQD.Count - 1; vnX >= 0; vnX--)
            {
                try
                {
                    vsSerial = dvSILQD[vnX]["SerialNo"].ToString().Trim();
                }
                catch
                {
                    vsSerial = "";
                }
                if (string.IsNullOrEmpty(vsSerial))
                    dvSILQD[vnX].Delete();
            }
            #endregion

            #region "Check Duplicate Serial"
            // Sorting by SerialNo puts equal serials next to each other, so comparing each row
            // with the previous one finds them; phantom rows are filtered out.
            dvSILQD.Sort = "SerialNo";
            dvSILQD.RowFilter = "PhantomMarker = false";
            vsPrevious = "";
            for (int vnX = 0; vnX < dvSILQD.Count; vnX++)
            {
                // Serials are compared after trimming: sorted rows A, B, B leave the second B
                // flagged as phantom, with a message.
                if (vsPrevious != dvSILQD[vnX]["SerialNo"].ToString().Trim())
                {
                    vsPrevious = dvSILQD[vnX]["SerialNo"].ToString().Trim();
                }
                else
                {
                    vbDuplicate = true;
                    MessageBox.Show(FrmMain.GetWord("Duplicate Serial No.") + ": " + vsPrevious, FrmMain.psTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    dvSILQD[vnX]["PhantomMarker"] = true;
                    dvSILQD[vnX].EndEdit();
                }
            }
            #endregion

            // SumTotal runs while the PhantomMarker filter is still applied, so flagged rows add
            // nothing to askn.
            if (!vbDuplicate)
                SumTotal();

            // Both the sort and the filter are cleared, including the reference filter set in
            // LoadAdjustmentDetails.
            dvSILQD.Sort = "";
            dvSILQD.RowFilter = "";
            return !vbDuplicate;
        }

        private void SumTotal()
        {
            // askn becomes the sum of the cells that cast to double in the rows currently visible
            // in dvSILQD; other cells are skipped, and with no rows it becomes 0.
            double vnTotal = 0;
            for (int vnX = 0; vnX < dvSILQD.Count; vnX++)
            {
                try
                {
                    vnTotal += (double)dvSILQD[vnX]["LocationCode"];
                }
                catch
                { }
            }
            askn = vnTotal;
        }
        #endregion

        #region "GRID EDITING"
        private void SelectedChanged(object sender, EventArgs e)
        {
            // Acts only after an editor change set bEditorChanged; otherwise the Selected toggle is ignored.
            if (!bEditorChanged)
                return;

            // The pending edit is committed first so the Selected value read below is the one just
            // chosen.
            ashn.CloseEditor();
            ashn.UpdateCurrentRow();
            DataRow vrRow = ashn.GetDataRow(ashn.FocusedRowHandle);
            // Ticking Selected copies Cost into Qty, so a cost of 4 gives a Qty of 4; clearing it
            // sets Qty back to 0.
            if ((bool)vrRow["Selected"])
                vrRow["Qty"] = vrRow["Cost"];
            else
                vrRow["Qty"] = 0;
            vrRow.EndEdit();
        }

        private void SerialEditorClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (bEditorChanged)
            {
                ashn.CloseEditor();
                ashn.UpdateCurrentRow();
                // bEditorChanged is cleared before MatchSerial so the close and leave handlers match the
                // serial only once.
                bEditorChanged = false;
                MatchSerial();
            }
        }

        private void SerialEditorLeave(object sender, EventArgs e)
        {
            if (bEditorChanged)
            {
                ashn.CloseEditor();
                ashn.UpdateCurrentRow();
                bEditorChanged = false;
                MatchSerial();
            }
        }

        private void SerialEditorChanged(object sender, EventArgs e)
        {
            // Each of these two handlers only raises the flag; the close, leave and Selected
            // handlers act only when it is set.
            bEditorChanged = true;
        }

        private void SelectedEditorChanged(object sender, EventArgs e)
        {
            bEditorChanged = true;
        }

        private void EditorReset(object sender, EventArgs e)
        {
            // Clearing the flag makes the next close or leave of the editor skip MatchSerial.
            bEditorChanged = false;
        }
        #endregion

        #region "REFERENCE POPUP"
        private void ReferenceButtonClick(object sender, EventArgs e)
        {
            ShowReferencePopup();
        }

        private void ShowReferencePopup()
        {
            // While flgEdit is set the popup is not opened.
            if (flgEdit)
                return;

            string vsText = buttonEdit.Text;
            // The typed text is restored to currentDocNo and then passed to the popup as its initial
            // search text.
            buttonEdit.Text = currentDocNo;
            // BeginNavigate runs before the popup opens, so a record chosen from the popup is
            // reached the same way as in ReferenceValidating.
            BeginNavigate();
            asbm.jnp.Text = "";
            // The popup grid is anchored to buttonEdit and opens with the typed text as its search
            // text, over the Reference and Description columns.
            FrmMain.PopupDataGridShow(asbm.jnk, poPopup, buttonEdit, vsText, "Reference", "Description");
        }

        private void PopupKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter and F3 take the focused popup row; F4 and F6 close the popup without
                // changing the record.
                case Keys.Enter:
                case Keys.F3:
                    SelectFromPopup();
                    break;
                case Keys.F4:
                case Keys.F6:
                    poPopup.Close();
                    buttonEdit.Focus();
                    break;
            }
        }

        private void PopupDoubleClick(object sender, EventArgs e)
        {
            SelectFromPopup();
        }

        private void SelectFromPopup()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Group rows carry no reference, and a list that shows no row no cell at all, so
            // selecting one only closes the popup.
            if (!asbm.jnk.IsGroupRow(asbm.jnk.FocusedRowHandle) && asbm.jnk.GetFocusedRowCellValue(asbm.jnh) != null)
            {
                // The focused row's reference is looked up in asek; -1 leaves the current record
                // in place.
                int vnPos = FrmMain.GetRecordPosition(asek, "Reference",
                    asbm.jnk.GetFocusedRowCellValue(asbm.jnh).ToString());
                if (vnPos != -1)
                    this.BindingContext[asek].Position = vnPos;
            }
            // The popup closes and focus returns to buttonEdit whether or not a record was
            // selected.
            poPopup.Close();
            buttonEdit.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void ReferenceKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus on to the next control instead of being handled by the editor.
                this.ProcessTabKey(true);
                return;
            }
            // F4 or the Down arrow opens the popup only when there is at least one record to
            // choose from.
            if ((e.KeyCode == Keys.F4 || e.KeyCode == Keys.Down) && asek.Count > 0)
                ShowReferencePopup();
        }

        private void ReferenceValidating(object sender, CancelEventArgs e)
        {
            // The typed text is looked up before the next line overwrites it with currentDocNo.
            int vnPos = FrmMain.GetRecordPosition(asek, "Reference", buttonEdit.Text);
            // The editor text always reverts to currentDocNo; the position moves only to a different,
            // existing record.
            buttonEdit.Text = currentDocNo;
            if (vnPos != this.BindingContext[asek].Position && vnPos != -1)
            {
                BeginNavigate();
                this.BindingContext[asek].Position = vnPos;
            }
        }
        #endregion

        #region "LIST DOUBLE CLICK"
        private void ListDoubleClick(object sender, EventArgs e)
        {
            // The hit test uses the current mouse position in the grid's own coordinates; a
            // double-click outside a data row gives no row and does nothing.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo vrHit =
                gridViewList.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            DataRow vrRow = gridViewList.GetDataRow(vrHit.RowHandle);
            if (vrRow == null)
                return;

            // The first tab is shown and the reference editor focused before the clicked record is
            // navigated to.
            tabControl.SelectedIndex = 0;
            buttonEdit.Focus();
            int vnPos = FrmMain.GetRecordPosition(asek, "Reference", vrRow["Reference"].ToString());
            buttonEdit.Text = currentDocNo;
            if (vnPos != -1)
            {
                BeginNavigate();
                this.BindingContext[asek].Position = vnPos;
            }
        }
        #endregion

        #region "NEW RECORD"
        private void NewClick(object sender, EventArgs e)
        {
            NewRecord();
        }

        private void NewRecord()
        {
            // With no records loaded, New does nothing.
            if (asek.Count <= 0)
                return;

            // ClearEntry runs only when neither flgEdit nor flgNew is set.
            if (!flgEdit && !flgNew)
                ClearEntry();
            flgInformation = true;
            // A new number is requested from GetNewNumberDep for "InventoryAdj" with "ADJ" and
            // written to txtExcRate.
            txtExcRate.Text = objGeneralPurpose.GetNewNumberDep("InventoryAdj", "ADJ");
        }
        #endregion

        #region "INPUT LANGUAGE"
        private void ResetInputLanguage(object sender, EventArgs e)
        {
            // The input language is set back to the system default whenever this event fires, if
            // it has changed.
            if (InputLanguage.CurrentInputLanguage != InputLanguage.DefaultInputLanguage)
                InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
        }
        #endregion

        #region "BARCODE SEARCH"
        private void BarcodeLeave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSearch.Text))
                FindByBarcode(txtSearch.Text);
        }

        private void FindByBarcode(string e)
        {
            if (string.IsNullOrEmpty(e))
                return;

            // The text is first tried as a Reference; a hit moves to that record and ends the
            // search.
            int vnPos = FrmMain.GetRecordPosition(asek, "Reference", e);
            if (vnPos != -1)
            {
                this.BindingContext[asek].Position = vnPos;
                return;
            }

            // Otherwise the text is mapped to an item ID through FrmMain.GetItemID; an empty
            // result counts as not found.
            string vsItemID = FrmMain.GetItemID(e);
            if (string.IsNullOrEmpty(vsItemID))
            {
                // A 550 Hz beep lasting one second comes before the message, and the search box is
                // cleared and refocused for the next scan.
                Console.Beep(550, 1000);
                MessageBox.Show(FrmMain.GetWord("Item not found") + " '" + e + "'", FrmMain.psTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtSearch.Text = "";
                txtSearch.Focus();
                return;
            }

            // The item ID is then searched for as a Reference; if it is missing, the record stays
            // where it was, but focus still moves to txtExcRate.
            vnPos = FrmMain.GetRecordPosition(asek, "Reference", vsItemID);
            if (vnPos != -1)
                this.BindingContext[asek].Position = vnPos;
            txtExcRate.Focus();
        }
        #endregion
    }
    #endregion
}
