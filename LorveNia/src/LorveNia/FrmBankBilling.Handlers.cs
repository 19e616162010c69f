using System;

namespace LorveNia
{
    partial class FrmBankBilling
    {
        private void BuildBillingReport()
        {
            RepAccount report = uyg;
            FrmMain.SetReportLines(report);

            // The connection is opened only if closed, and is closed again after all rows are
            // built.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            System.Data.Odbc.OdbcCommand eee = new System.Data.Odbc.OdbcCommand();
            eee.Connection = FrmMain.ConnectionStd;
            eee.CommandText = "SELECT COUNT(Account) AS Num1 FROM stbHead INNER JOIN stbAcc ON stbHead.AccID = stbAcc.AccID WHERE (Status NOT IN (3, 4)) AND AccTabNum = ?";
            // ODBC binds by position to the "?" marker, so the parameter name only serves for
            // lookup below.
            eee.Parameters.Add("@AccTabNum", System.Data.Odbc.OdbcType.NVarChar, 15);
            int iLowerBound, i, iUpperBound, iD, iMax, iLines, iCurrent;
            int iRows = 0;
            int iNumMax;
            string sField1, sField2, sField3, sField4, sField5, sField6, sField7, sField8;
            double dbAmount, dbRate, dbQty;
            try
            {
                vcb.BillingReport.Clear();
            }
            catch
            {
            }
            iNumMax = 1;
            // Lower and upper bound are the same, so only the record at the current vce position
            // is printed.
            iLowerBound = this.BindingContext[vce].Position;
            iUpperBound = iLowerBound;
            for (iCurrent = iLowerBound; iCurrent <= iUpperBound; iCurrent++)
            {
                this.BindingContext[vby].AddNew( );
                iD = this.BindingContext[vby].Position;
                vby[iD]["AccTabNum"] = vce[iCurrent]["AccTabNum"];
                vby[iD]["Account"] = vce[iCurrent]["Account"];
                vby[iD]["Name_0"] = vce[iCurrent]["Name_0"];
                vby[iD]["Address"] = vce[iCurrent]["Address"];
                vby[iD]["PayTerms"] = vce[iCurrent]["PayTerms"];
                vby[iD]["ShipTo"] = vce[iCurrent]["ShipTo"];
                vby[iD]["BillAddress"] = vce[iCurrent]["BillAddress"];
                vby[iD]["BillDate"] = vce[iCurrent]["BillDate"];
                vby[iD]["BillDueDate"] = vce[iCurrent]["BillDueDate"];
                vby[iD]["BillTotal"] = vce[iCurrent]["BillTotal"];
                uyl.Parameters["@AccTabNum"].Value = vce[iCurrent]["AccTabNum"];
                eee.Parameters["@AccTabNum"].Value = vce[iCurrent]["AccTabNum"];
                // iMax is used only to decide whether another page is needed.
                iMax = Int32.Parse(eee.ExecuteScalar().ToString());
                uyz = uyl.ExecuteReader();
                iLines = 1;
                i = 1;
                while (uyz.Read())
                {
                    sField4 = "Column" + iLines.ToString();
                    sField1 = "Ref" + iLines.ToString();
                    sField2 = "Amount" + iLines.ToString();
                    sField3 = "Item" + iLines.ToString();
                    sField5 = "Rate" + iLines.ToString();
                    sField6 = "Qty" + iLines.ToString();
                    sField7 = "LineMemo" + iLines.ToString();
                    sField8 = "Line" + iLines.ToString();
                    // Column holds the running line number across all pages, while the
                    // Column/Ref/Amount field suffix restarts at 1 on each page.
                    vby[iD][sField4] = (iRows + 1).ToString();
                    vby[iD][sField1] = uyz["Ref"];
                    vby[iD][sField2] = uyz["Amount"];
                    vby[iD][sField3] = uyz["ItemNum"];

                    // A null, DBNull or non-numeric value prints as 0.00 instead of aborting the
                    // report. "#0.00" always shows two decimals, so 0.5 prints as "0.50" and 3.456
                    // as "3.46".
                    try
                    {
                        dbAmount = Double.Parse(uyz["Rate"].ToString());
                    }
                    catch
                    {
                        dbAmount = 0.0;
                    }

                    vby[iD][sField5] = dbAmount.ToString("#0.00");

                    try
                    {
                        dbRate = Double.Parse(uyz["Qty"].ToString());
                    }
                    catch
                    {
                        dbRate = 0.0;
                    }

                    vby[iD][sField6] = dbRate.ToString("#0.00");

                    try
                    {
                        dbQty = Double.Parse(uyz["Amount"].ToString());
                    }
                    catch
                    {
                        dbQty = 0.0;
                    }

                    vby[iD][sField2] = dbQty.ToString("#0.00");
                    vby[iD][sField8] = i.ToString();
                    i++;

                    if (iLines == FrmMain.piReportLine && iMax > iRows + 1)
                    {
                        vby[iD].EndEdit();
                        vby[iD]["Page"] = iNumMax;
                        vby[iD].EndEdit();
                        iNumMax++;
                        this.BindingContext[vby].AddNew();
                        iD = this.BindingContext[vby].Position;
                        vby[iD]["AccTabNum"] = vce[iCurrent]["AccTabNum"];
                        vby[iD]["Account"] = vce[iCurrent]["Account"];
                        vby[iD]["Name_0"] = vce[iCurrent]["Name_0"];
                        vby[iD]["Address"] = vce[iCurrent]["Address"];
                        vby[iD]["PayTerms"] = vce[iCurrent]["PayTerms"];
                        vby[iD]["ShipTo"] = vce[iCurrent]["ShipTo"];
                        vby[iD]["BillAddress"] = vce[iCurrent]["BillAddress"];
                        vby[iD]["BillDate"] = vce[iCurrent]["BillDate"];
                        vby[iD]["BillDueDate"] = vce[iCurrent]["BillDueDate"];
                        vby[iD]["BillTotal"] = vce[iCurrent]["BillTotal"];
                        iLines = 0;
                    }

                    iLines++;
                    iRows++;
                }

                uyz.Close();
                // Balance, the last page number and Number are written only to the final row of
                // the account.
                vby[iD]["Balance"] = vce[iCurrent]["BillTotal"];
                vby[iD]["Page"] = iNumMax;
                vby[iD]["Number"] = objGeneralPurpose.StrNumber(vce[iCurrent]["BillTotal"].ToString().Trim());

                try
                {
                    vby[iD].EndEdit();
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }

            FrmMain.ConnectionStd.Close();
            for (int x = 0; x < vby.Count; x++)
            {
                // Runs after all pages exist so every row knows the final page count. For example,
                // with three rows the text is "1 of 3", "2 of 3" and "3 of 3".
                vby[x]["TotalStr"] = (x + 1).ToString() + " of " + iNumMax;
                vby[x].EndEdit();
            }
        }

        private void SelectLastReport()
        {
            string sReport = "";
            int iMax = vbx.Items.Count;

            if (iMax > 0)
            {
                sReport = objGeneralPurpose.GetLastReport (this.Text + "Template");
                // FindString matches by case-insensitive prefix. If the saved name is not found,
                // the first report is used.
                vbx.SelectedIndex = vbx.FindString (sReport);

                if (vbx.SelectedIndex == -1)
                {
                    vbx.SelectedIndex = 0;
                }
            }
        }

        private void Input_KeyPress(object senderS, System.Windows.Forms.KeyPressEventArgs eD)
        {
            if ((bIsAdding))
            {
                return;
            }

            if ((bIsEditing))
                return;

            // Enter (13) and Escape (27) do not switch the form into edit mode.
            if ((eD.KeyChar == Convert.ToChar(13)) || (eD.KeyChar == Convert.ToChar(27)))
                return;

            EditRecord();
            bChanged = true;
        }

        private void Input_Changed(object senderS, System.EventArgs eD)
        {
            // Changes only start an edit after a key, mouse or vhs event has set bInputTouched.
            if (!(bIsAdding) && !(bIsEditing) && (bInputTouched))
            {
                EditRecord();
            }
        }

        private void Lookup_EditValueChanged(object senderS, System.EventArgs eD)
        {
            // Only reacts while the editor has focus, so values set from code neither start an
            // edit nor move the record.
            if (vem.EditorContainsFocus)
            {
                if (!((bIsAdding)))
                {
                    if (!(bIsEditing))
                        EditRecord();
                }
            }

            if (vem.EditorContainsFocus)
            {
                LocateRecord(vem.EditValue);
            }
        }

        private void Lookup_Closed(object senderS, DevExpress.XtraEditors.Controls.ClosedEventArgs eD)
        {
            this.ProcessTabKey(true);
        }

        private void LocateRecord(object tBNumC)
        {
            int iMax = dvHeader.Count;
            if (iMax > 0)
            {
                this.BindingContext[vbw].Position = vbw.Find(tBNumC);
                RefreshLinesForBank();
            }
        }

        private void Input_KeyDown(object senderS, System.Windows.Forms.KeyEventArgs eD)
        {
            if ((eD.KeyCode == System.Windows.Forms.Keys.Enter))
            {
                this.ProcessTabKey(true);
            }
            else if ((eD.KeyCode == System.Windows.Forms.Keys.Down) | (eD.KeyCode == System.Windows.Forms.Keys.Up))
            {
                if (!((bIsAdding)))
                {
                    if (!(bIsEditing))
                    {
                        EditRecord();
                        bChanged = true;
                    }
                }
            }

            bInputTouched = true;
        }

        private void vhs(object senderS, System.EventArgs eD)
        {
            bInputTouched = true;
        }

        private void vht(object senderS, System.Windows.Forms.KeyEventArgs eD)
        {
            if (eD.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                vbo.Select();
            }
        }

        private void vhu(object sender, System.Windows.Forms.KeyEventArgs eD)
        {
            if (((eD.KeyCode == System.Windows.Forms.Keys.Down) | (eD.KeyCode == System.Windows.Forms.Keys.Up)) && bIsAdding)
            {
                // Ignore arrow keys.
                eD.Handled = true;
            }
        }


        private void Input_MouseDown(object senderS, System.Windows.Forms.MouseEventArgs eD)
        {
            bInputTouched = true;
        }


        private void FillMiscList (string sfilter, System.Collections.ArrayList aList )
        {
            // dv is the same object as vcc, so this filter stays on vcc after the method returns.
            System.Data.DataView dv = vcc;
            dv.RowFilter = "GROUPID = '" + sfilter + "'";
            // These three groups get a leading entry with an empty code before the table rows.
            if ((((sfilter == "TbEmp") || (sfilter == "TbUser")) || (sfilter == "TbOffUser")))
            {
                aList.Add(new MiscTable("", FrmMain.GetWord("Never Used")));
            }

            // The count goes through the binding context, so it reflects the GROUPID filter just
            // set.
            int iMax = this.BindingContext[vcc].Count;
            for (int iCurrent = 0; iCurrent < iMax; iCurrent++)
            {
                try
                {
                    if ((FrmMain.psLanguage == "en"))
                    {
                        aList.Add(new MiscTable(vcc[iCurrent]["Code"].ToString(), vcc[iCurrent]["Desc"].ToString()));
                    }
                    else
                    {
                        aList.Add(new MiscTable(vcc[iCurrent]["Code"].ToString(), vcc[iCurrent]["ADesc"].ToString()));
                    }
                }
                catch
                {
                }
            }
        }

        private void vhx(object senderT, System.EventArgs eD)
        {
        }

        private void RemoveEmptyRows()
        {
            int iCurrent = dvLines.Count - 1;
            // Walks backwards so removing a row does not shift the indexes still to be visited.
            for(;iCurrent >= 0;iCurrent--)
            {
                string szTest = dvLines[iCurrent].Row["Account"].ToString().Trim();
                if (string.IsNullOrEmpty(szTest))
                {
                    this.BindingContext[dvLines].RemoveAt(iCurrent);
                }
            }
            // Commits the removals so the deleted rows are not kept as pending deletes in the
            // table.
            dvLines.Table.AcceptChanges();
        }



        private void ShowError(string szS)
        {
            uzn = false;
            // A failed rollback is ignored so the message is still shown.
            try { FrmMain.pTransaction.Rollback(); }
            catch { }
            System.Windows.Forms.MessageBox.Show(szS, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        private void DateRange_ValueChanged(object senderT, System.EventArgs eD)
        {
            ApplyDateFilter();
        }

        private void ApplyDateFilter()
        {
            string sFrom = FrmMain.StringDateOnly(vcq.Value);
            DateTime sTo = vcu.Value;
            string sToCorrect;
            sToCorrect = FrmMain.StringDateOnly(sTo.AddDays(1));
            dvLines.RowFilter = "";
            // The range is half-open, with the upper bound one day past the To date. This keeps
            // every time of day on the last day, so a From of day 1 and a To of day 5 keep rows
            // dated before day 6.
            dvLines.RowFilter = "([BillDate] >= '" + sFrom + "' AND [BillDate] < '" + sToCorrect + "')";
        }

        private bool AllRowsHaveTabNumber( )
        {
            bool bDoWeHaveAnyOne;
            bDoWeHaveAnyOne = true;

            // An empty view returns true. A DBNull value converts to "", so it counts as missing.
            for (int iCurrent = 0; iCurrent < dvLines.Count; iCurrent++)
            {
                if ((string.IsNullOrEmpty(dvLines[iCurrent]["AccTabNum"].ToString())))
                {
                    bDoWeHaveAnyOne = false;
                    break;
                }
            }

            return bDoWeHaveAnyOne;
        }

        private void FrmBankBilling_SizeChanged (object senderT, System.EventArgs eD)
        {
            objGeneralPurpose.ControlsSizeGet (this, formWidth, formHeight);
            objGeneralPurpose.SetSplitterLocationS(lblbydate1.Top + lblbydate1.Height, vcv);
            objGeneralPurpose.SetSplitterLocationS(lbljoby.Top + lbljoby.Height, splitContainerControl2);
            vcs.Height = vcj.Height;
            vem.Height = vcj.Height;
            vbo.Select(0, 0);
            vbx.Select(0, 0);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x112)
            { // WM_SYSCOMMAND
                // The low four bits of the command word are used by the system, so they are masked
                // off before comparing.
                if (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030)
                { // Restored or maximized
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                    { // Maximized
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }

            // Always passed on, so the system command still takes effect after the flag is
            // updated.
            base.WndProc(ref m);
        }


        private void DesignReport()
        {
            vfl = "";

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            uyg = new RepAccount();//' This is new report
            objGeneralPurpose.CreateReport(uyg, int.Parse(vbx.SelectedValue.ToString()));

            // The designer gets only the schema of vby's table, with no rows, so fields are
            // available but no data.
            System.Data.DataTable dtTrans = vby.Table.Clone();

            uyg.DataSource = dtTrans;
            ReportDesigner tempFormReq = new ReportDesigner();
            tempFormReq.iID = int.Parse(vbx.SelectedValue.ToString());
            tempFormReq.szRepType = vaj;
            tempFormReq.xrDesignPanel.OpenReport(uyg);

            try
            {
                tempFormReq.ShowDialog();
            }
            finally
            {
                // In finally so the list refresh and Dispose happen even if the dialog throws. A
                // form shown with ShowDialog is not disposed when it closes.
                if (!(string.IsNullOrEmpty(tempFormReq.szNewName)))
                {
                    RefreshReportList(tempFormReq.szNewName);
                }
                tempFormReq.Dispose();
            }
        }

        private void RefreshReportList(string szNewName)
        {
            int iOldIndex = vba.SelectedIndex;
            
            if (iOldIndex == 0)
            {
                int iIndex = vbx.SelectedIndex;

                if (iIndex != -1)
                {
                    // vbx is pointed at van while vam is cleared and refilled, then rebound and
                    // the new report name is selected.
                    vbx.DataSource = van;
                    vam.Clear();
                    objGeneralPurpose.SetComboBoxRep(vaj, vam);
                    vbx.DataSource = vam;
                    vbx.SelectedIndex = vbx.FindString(szNewName);
                }
            }
        }





        private void ReportList_Changed(object senderS, System.EventArgs eD)
        {
            FunctionCheckReportChange();
        }

        private void ListRefresh_Click(object senderS, System.EventArgs eD)
        {
            RefreshBilling();
        }

        private void vii(object senderS, System.EventArgs eD)
        {
            if (!(bIsAdding))
            {
                if (!(bIsEditing))
                {
                    EditRecord();
                    bChanged = true;
                }
            }

            uzu = true;
        }

        private void vij(object senderT, System.EventArgs eD)
        {
            // CloseEditor then UpdateCurrentRow pushes the pending cell edit into the row.
            dcgridview.CloseEditor();
            dcgridview.UpdateCurrentRow();
        }

        private void vik(object senderS, System.EventArgs eD)
        {
            bool bNumO = true;
            double dNum = 0.0, dMem = 0;

            // Only acts in add or edit mode, and only after vii has set uzu. uzu is cleared at the
            // end so a later call does not recompute.
            if ((!(bIsAdding) && !(bIsEditing)) || !(uzu))
                return;

            string x = "";
            try
            {
                x = dcgridview.EditingValue.ToString();
            }
            catch
            {

            }
            // When there is no pending editor value, the focused cell's display text is used.
            if (string.IsNullOrEmpty(x))
            {
                x = dcgridview.GetFocusedRowCellDisplayText(ver).ToString();
            }
            int iID = vae;
            try
            {
                double.TryParse(x, out dNum);
            }
            catch
            {
                bNumO = false;
            }

            // dMem stays 0 when the cell is DBNull or not a double.
            try
            {
                dMem = (double)dvLines[iID].Row["Rate"];
            }
            catch
            {

            }

            if (bNumO && dNum != 0)
            {
                if (iID != -1)
                {
                    dvLines[iID].Row["Qty"] = dNum;
                    dvLines[iID].Row["Amount"] = Math.Round(dNum - dMem, FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            else
            {
                dvLines[iID].Row["Qty"] = 0;
                dvLines[iID].Row["Amount"] = 0;
            }

            dvLines[iID].EndEdit();
            dcgridview.CloseEditor();
            dcgridview.UpdateCurrentRow();

            uzu = false;
        }

        private void vil(object senderS, System.EventArgs eD)
        {
            bool bNumO = true;
            double dNum = 0.0, dMem = 0;

            if ((!(bIsAdding) && !(bIsEditing)) || !(uzu))
                return;

            string x = "";
            try
            {
                x = dcgridview.EditingValue.ToString();
            }
            catch
            {

            }
            // When there is no pending editor value, the focused cell's display text is used.
            if (string.IsNullOrEmpty(x))
            {
                x = dcgridview.GetFocusedRowCellDisplayText(ves).ToString();
            }
            int iID = vae;
            try
            {
                double.TryParse(x, out dNum);
            }
            catch
            {
                bNumO = false;
            }

            // dMem stays 0 when the cell is DBNull or not a double.
            try
            {
                dMem = (double)dvLines[iID].Row["Qty"];
            }
            catch
            {

            }

            if (bNumO && dNum != 0)
            {
                if (iID != -1)
                {
                    dvLines[iID].Row["Rate"] = dNum;
                    dvLines[iID].Row["Amount"] = Math.Round(dMem - dNum, FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            else
            {
                dvLines[iID].Row["Rate"] = 0;
                dvLines[iID].Row["Amount"] = dMem;
            }

            dvLines[iID].EndEdit();
            dcgridview.CloseEditor();
            dcgridview.UpdateCurrentRow();

            uzu = false;
        }

        private void GridView_CustomDrawColumnHeader(object senderS, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs eD)
        {
            if (eD.Column == vfd)
            {
                // Clearing the inner elements draws the header background without its caption,
                // then the check box reflecting vfm. Handled stops the default drawing.
                eD.Info.InnerElements.Clear();
                eD.Painter.DrawObject(eD.Info);
                DrawCheckBox(eD.Graphics, eD.Bounds, vfm);
                eD.Handled = true;
            }
        }

        protected void DrawCheckBox(System.Drawing.Graphics g, System.Drawing.Rectangle r, bool Checked)
        {
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info;
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter;
            info = this.vfe.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            painter = this.vfe.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
            info.EditValue = Checked;
            info.Bounds = r;
            info.CalcViewInfo(g);
            // An empty caption leaves only the box itself.
            info.CheckInfo.Caption = string.Empty;
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new
                DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
            painter.Draw(args);
            this.vfe.Appearance.DrawString(args.Cache, "o", args.Bounds, System.Drawing.Brushes.Red);
            args.Cache.Dispose();
        }

        private void GridView_Click(object senderS, System.EventArgs eD)
        {
            System.Drawing.Point aPt = dcgridview.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = dcgridview.CalcHitInfo(aPt);

            // Only a click on the vfd column header toggles the selection, not a click inside a
            // row.
            if (hi.InRow == false)
            {
                if (hi.Column == vfd)
                {
                    if (vfm)
                    {
                        vfm = false;
                        DeselectAllRows();
                    }
                    else
                    {
                        vfm = true;
                        SelectAllRows();
                    }
                    // Totals are recounted after the toggle, then edit mode starts if the form is
                    // not already adding or editing.
                    FunctionCountAmountOfTransactionDetails();

                    if (!(bIsAdding))
                    {
                        if (!(bIsEditing))
                        {
                            EditRecord();
                            bChanged = true;
                        }
                    }
                }
            }
        }

        private void SelectAllRows()
        {
            // Only rows passing dvLines's current filter are changed. EndEdit commits each row as
            // it goes.
            for (int iCurrent = 0; iCurrent < dvLines.Count; iCurrent++)
            {
                dvLines[iCurrent]["Select"] = true;
                dvLines[iCurrent].EndEdit();
            }
        }

        private void DeselectAllRows()
        {
            for (int iCurrent = 0; iCurrent < dvLines.Count; iCurrent++)
            {
                dvLines[iCurrent]["Select"] = false;
                dvLines[iCurrent].EndEdit();
            }
        }
    }
}
