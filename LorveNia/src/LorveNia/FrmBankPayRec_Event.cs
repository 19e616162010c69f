/*
 * Handles the toolbar actions and record upkeep for a bank payment and receipt form, which is one
 * part of a partial MDI child class. psButtonAction reads the action last chosen on the main
 * toolbar (FrmMain.pToolBar) and sends it to navigation, add, restore, save, delete, report, Excel
 * or attachment handling. The header rows are in dtThis and the detail rows are in dtThis1 and
 * dtThis2, all bound through the form's BindingContext. mnSave and mnDelete open
 * FrmMain.ConnectionStd, run their commands in one ReadCommitted transaction held in
 * FrmMain.pTransaction, and commit only while mbSaveOK is true. The flags mbAdd, mbClone,
 * mbChangeNumber and mbFieldChange carry the edit mode between methods, and mnRestore and mnSave
 * reset them when an edit ends.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {
        #region Button Action
        //=============================
        private void psButtonAction(object sender, EventArgs e)
        {
            // When gbSimpleSet is false, the call only sets it and returns. An action runs only
            // when the flag is already true, and the flag is then cleared, so two calls in a row
            // with nothing else setting the flag give one action.
            if (!gbSimpleSet)
            {
                gbSimpleSet = true;
                return;
            }
            gbSimpleSet = false;
            gbValidate = false;

            // Before any action runs, this undoes the colour and error markers left by an earlier
            // failed validation.
            this.BackColor = backFormColor;
            epErrorProvider.Clear();

            // For navigation and save, the search box is first reset to the last loaded document
            // number and focused, so it does not keep a half-typed number.
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveFirst || FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MovePrevious ||
                  FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveNext || FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveLast ||
                  FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave)
            {
                txtFind.Text = msNoOld;
                txtFind.Select();
            }
            string sPrintTemp;
            switch (FrmMain.pToolBar)
            {
                //--------------------
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each navigation case calls mnOpen first and then moves the binding position
                    // of dtThis.
                    mnOpen();
                    this.BindingContext[dtThis].Position = 0;
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    mnOpen();
                    // The CurrencyManager clamps Position to the list range. At position 0,
                    // Previous stays at 0, and at the last row, Next stays on the last row.
                    this.BindingContext[dtThis].Position = this.BindingContext[dtThis].Position - 1;
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.MoveNext:
                    mnOpen();
                    this.BindingContext[dtThis].Position = this.BindingContext[dtThis].Position + 1;
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.MoveLast:
                    mnOpen();
                    // The last row is Count - 1. With 5 header rows, the position becomes 4.
                    this.BindingContext[dtThis].Position = this.BindingContext[dtThis].Count - 1;
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    mnOpen();
                    mbAdd = true;
                    // The header position is recorded before new rows are added.
                    miPositionOld = this.BindingContext[dtThis].Position;
                    // Any pending detail edit is committed before mdDateClone clears the detail
                    // table. A failure here is ignored.
                    try { this.BindingContext[dtThis1].EndCurrentEdit(); }
                    catch { }
                    miPosition1Old = this.BindingContext[dtThis].Position;
                    mdDateClone();
                    mAdd();
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // The change flag is cleared first, then mnRestore discards the edit and
                    // reloads the document.
                    mbFieldChange = false;
                    mnRestore();
                    mnLockEdit();
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Save runs only when a document number is present. mnLockEdit runs in both
                    // cases.
                    if (!string.IsNullOrEmpty(txtFind.Text))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        mnSave();
                        Cursor.Current = Cursors.Default;
                    }
                    mnLockEdit();
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // There is nothing to delete when the header list is empty.
                    if (dtThis.Count == 0) { break; }

                    // Focus decides the scope. With the number box focused, mnDelete removes the
                    // whole document from the database. Otherwise it removes only the current
                    // detail line, so the prompt differs.
                    if (!txtFind.Focused) { diagResult = objCls.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record); }
                    else { diagResult = objCls.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions); }

                    if (diagResult == DialogResult.Yes)
                    {
                        mnDelete();
                    }
                    // mAdd and mnLockEdit run whether or not the user confirmed.
                    mAdd();
                    mnLockEdit();
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.RecurringSave:
                    if (!string.IsNullOrEmpty(txtFind.Text))
                    {
                        // The recurring actions only change the toolbar so that delete stays
                        // enabled, and they need a document number.
                        psRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                    }
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.RecurringUse:
                    // Using a recurring entry also requires add or clone mode to be active.
                    if (!string.IsNullOrEmpty(txtFind.Text) && (mbAdd || mbClone))
                    {
                        psRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                    }
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.Print:
                    // Print sets mbPrint2Screen to true and Preview sets it to false; the branches
                    // are otherwise the same. Report indexes 1 and 2 print their viewers directly.
                    // Index 0 needs header rows and index 3 needs dtPrint1 rows before mnSendMail
                    // is called.
                    mbPrint2Screen = true;
                    if (cboReport.SelectedIndex == 1) { rv1.Print(); }
                    else if (cboReport.SelectedIndex == 2) { reportViewer2.Print(); }
                    else if ((cboReport.SelectedIndex == 0 && dtThis.Count > 0) ||
                              (cboReport.SelectedIndex == 3 && dtPrint1.Count > 0))
                    {
                        mnSendMail();
                    }
                    mnLockEdit();
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.Preview:
                    mbPrint2Screen = false;
                    if (cboReport.SelectedIndex == 1) { rv1.ShowPrintPreview(); }
                    else if (cboReport.SelectedIndex == 2) { reportViewer2.ShowPrintPreview(); }
                    else if ((cboReport.SelectedIndex == 0 && dtThis.Count > 0) ||
                              (cboReport.SelectedIndex == 3 && dtPrint1.Count > 0))
                    {
                        mnSendMail();
                    }
                    mnLockEdit();
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Report editing works only for report type 0 with a report name selected.
                    if (cboReport.SelectedIndex != 0 || cboReportName.SelectedIndex == -1) { break; }
                    sRptType = FrmMain.GetReportType(cboReportCode, cboReportName, "");
                    mnEdtiReport();
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // Deletion needs report type 0 and more than one report name, so the last
                    // remaining name can never be deleted.
                    if (cboReport.SelectedIndex != 0 || cboReportName.Items.Count <= 1) { break; }
                    diagResult = objCls.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                    if (diagResult != DialogResult.Yes) { break; }
                    sRptType = FrmMain.GetReportType(cboReportCode, cboReportName, "");
                    objCls.DeleteReport(sCompanyID, sReportType, cboReportName);
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.Excel:
                    // The export picks the viewer that matches the report selection. Type 3 also
                    // uses the active tab to choose between two viewers.
                    if (cboReport.SelectedIndex == 1) { FrmMain.ShowExcel(xtraTabPage1.Text, rv1, this); break; }
                    if (cboReport.SelectedIndex == 2) { FrmMain.ShowExcel(xtraTabPage2.Text, reportViewer2, this); break; }
                    if (cboReport.SelectedIndex != 3) { break; }
                    if (tcShow.SelectedTabPageIndex == 0) { FrmMain.ShowExcel(xtraTabPage3.Text, reportViewer6, this); }
                    else { FrmMain.ShowExcel(xtraTabPage5.Text, reportViewer7, this); }
                    break;
                //--------------------
                case LorveNiaEnum.TableMovementText.Attach:
                    sPrintTemp = "";
                    // For type 0, the worksheet opens for the current document number and gets
                    // false as its third argument.
                    if (cboReport.SelectedIndex == 0)
                    {
                        using (FrmWorkSheet frmSheet = new FrmWorkSheet())
                        {
                            frmSheet.LoadData(txtFind.Text, StringTable.Get(1274256), false);
                            frmSheet.ShowDialog(this);
                        }
                        break;
                    }
                    // Only type 3 goes on to open a worksheet for a grid row. Any other type does
                    // nothing.
                    if (cboReport.SelectedIndex != 3) { break; }

                    try
                    {
                        DataRow currentRow;
                        // Tab 0 reads the focused row of gwOther and the other tab reads
                        // gwCollection. A null row (nothing focused) opens nothing, and any
                        // exception is swallowed.
                        if (tcShow.SelectedTabPageIndex == 0)
                        {
                            currentRow = gwOther.GetDataRow(gwOther.FocusedRowHandle);
                        }
                        else
                        {
                            currentRow = gwCollection.GetDataRow(gwCollection.FocusedRowHandle);
                        }
                        if (currentRow != null)
                        {
                            sPrintTemp = currentRow[StringTable.Get(42904)].ToString();
                            using (FrmWorkSheet frmSheet = new FrmWorkSheet())
                            {
                                // The number read from the focused grid row is passed with true as
                                // the third argument, unlike the type 0 path.
                                frmSheet.LoadData(sPrintTemp, StringTable.Get(1274256), true);
                                frmSheet.ShowDialog(this);
                            }
                        }
                    }
                    catch { }

                    break;
                //--------------------
                default:
                    break;
            }
        }
        //=============================
        #endregion

        #region Functions and Procedures
        //=============================
        private void mnAdd()
        {
            // Switches the current saved document into clone mode so it can be edited. It does
            // nothing when mbViewed is set.
            if (mbViewed) { return; }
            // With no headers there is nothing to clone. The user is asked whether to start a new
            // blank document (mdDateClone); otherwise the form is restored.
            if (dtThis.Count == 0)
            {
                objCls.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                DialogResult dlgResult = objCls.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (dlgResult == DialogResult.Yes)
                {
                    mdDateClone();
                }
                else
                {
                    mnRestore();
                }
                return;
            }
            // The existing header stays in place and is edited. mbClone marks it as an update, not
            // an insert, and the toolbar keeps save, restore, delete and recurring.
            mnEnableText(true);
            mbChangeNumber = false;
            mbFieldChange = true;
            mbClone = true;
            miPosition1Old = this.BindingContext[dtThis].Position;
            psRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }
        //============================
        private void mdDateClone()
        {
            // Builds a new blank document. It clears BankDetail, adds one empty detail row and one
            // header row, takes a new number and fills in the default dates and location.
            // mbEventsEnabled stays false until all of this is done.
            mnEnableText(true);
            mbAdd = true;
            mbEventsEnabled = false;

            sLastNo = "";
            dsBank.BankDetail.Clear();
            this.dtThis1.AllowNew = true;
            this.BindingContext[dtThis1].AddNew();
            sScreenText = string.Empty;
            // The blank detail row is committed before the header row is added.
            this.BindingContext[dtThis1].EndCurrentEdit();

            // mbAddingRow is true only while the new header row is added to dtThis.
            mbAddingRow = true;
            txtFind.Select();

            this.BindingContext[dtThis].AddNew();
            mbAddingRow = false;

            mbChangeNumber = true;
            // inttype selects the numbering series. The value 1 uses one series and any other
            // value uses the other.
            if (inttype == 1)
            {
                msNoNew = objCls.GetNewNumber(StringTable.Get(757378));
            }
            else
            {
                msNoNew = objCls.GetNewNumber(StringTable.Get(85908));
            }

            // The box is reset before the new number is written, so no leftover text is kept.
            txtFind.ResetText();
            txtFind.Text = msNoNew;
            txtFind.Select();
            // The location defaults to the first entry, and all three dates default to
            // FrmMain.pdDate.
            cboLocation.SelectedIndex = 0;
            dtpDocDate.Value = FrmMain.pdDate;
            dtpPostListDate.Value = FrmMain.pdDate;
            dtpCheckDate.Value = FrmMain.pdDate;
            psRefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            mbEventsEnabled = true;
        }

        //===========================
        private void mnRestore()
        {
            // Discards the pending header edit, reloads the current document and clears every edit
            // flag.
            mbChangeNumber = false;
            gbValidate = false;

            ButtonEdit txtTemp = txtFind;
            txtTemp.Select();

            if (dtThis.Count > 0)
            {
                // The current edit is cancelled before the position is read, so the row being
                // added no longer counts.
                this.BindingContext[dtThis].CancelCurrentEdit();
                int miPositionTemp = this.BindingContext[dtThis].Position;
                if (miPositionTemp != -1)
                {
                    string sTemp = "";
                    // sTemp takes the number column of the row before the current one, or of row 0
                    // when already at position 0. For example, position 3 reads row 2 and position
                    // 0 reads row 0. It is shown as the last number only when an add is being
                    // abandoned.
                    if (miPositionTemp - 1 != -1)
                    {
                        sTemp = dtThis[miPositionTemp - 1][StringTable.Get(18157)].ToString();
                    }
                    else if (miPositionTemp == 0)
                    {
                        sTemp = dtThis[0][StringTable.Get(18157)].ToString();
                    }
                    // Any remaining changes on the current row are rejected. A failure here (for
                    // example, no valid row) is ignored.
                    try { dtThis[this.BindingContext[dtThis].Position].Row.RejectChanges(); }
                    catch { }
                    if (mbAdd) { mbAdd = false; this.txtLastNo.EditValue = sTemp; }
                }
            }

            // Closes the drTest reader if it is still open, for example from mnCheckTimeStamp.
            try { if (!drTest.IsClosed) { drTest.Close(); } }
            catch { }

            // The date control is unbound while the detail data is reloaded, and it is bound again
            // to dtThis1 afterward.
            this.dtpfDate.DataSource = null;
            // With no headers left, the details and msNoOld are cleared. Otherwise mDoShow1
            // reloads the details of the number in txtFind.
            if (dtThis.Count == 0)
            {
                try { dtThis1.Table.Clear(); }
                catch { }

                msNoOld = "";
            }
            else
            {
                mDoShow1(txtFind.Text);
            }

            this.dtpfDate.DataSource = dtThis1;
            txtMessage.Text = "";
            mbAdd = false;
            mbClone = false;
            mbChangeNumber = false;
            gbValidate = false;
            // Fields are enabled only when there is a record to show.
            if (dtThis.Count > 0)
            {
                mnEnableText(true);
            }
            else
            {
                mnEnableText(false);
            }
            mbFieldChange = true;
            psRefreshToolbar(iRecordActions);
        }
        //============================
        private void mnClear()
        {
            // A lighter restore: it cancels and rejects edits on the current header but does not
            // reload details or reset the add and clone flags. mnSave calls it after inserting a
            // new document.
            mbChangeNumber = false;
            gbValidate = false;
            ButtonEdit txtTemp = txtFind;
            txtTemp.Select();
            this.dtpfDate.DataSource = null;

            if (dtThis.Count > 0)
            {
                this.BindingContext[dtThis].CancelCurrentEdit();
                try
                {
                    if (this.BindingContext[dtThis].Position != -1)
                    {
                        dtThis[this.BindingContext[dtThis].Position].Row.RejectChanges();
                    }
                }
                catch { }
            }
            dtpfDate.DataSource = dtThis1;
        }
        //============================
        private void mnDelete()
        {
            // The focus is read first because the grid calls below move the focus.
            bool gotFocus = txtFind.Focused;

            if (!gotFocus)
            {
                // The loop body ends in return, so at most one detail line is removed per call.
                // With no detail rows, nothing happens.
                int j = dtThis1.Count;
                for (int index = 0; index < j; index++)
                {
                    // If the document is not already being added or cloned, mnAdd first puts it
                    // into clone mode, so the removal becomes an unsaved edit.
                    if (!(mbAdd | mbClone))
                    {
                        mnAdd();
                    }
                    gvDetail.Focus();
                    gvDetail.SelectRow(gvDetail.FocusedRowHandle);
                    // Removes the detail row at the current binding position and marks the
                    // document as changed.
                    this.BindingContext[dtThis1].RemoveAt(this.BindingContext[dtThis1].Position);
                    mbChangeNumber = true;
                    mbFieldChange = true;
                    // Totals are recalculated straight away so the header amount matches the
                    // remaining lines.
                    mnCalTotal();
                    gvDetail.Focus();
                    if (this.BindingContext[dtThis1].Count > 0)
                    {
                        gvDetail.SelectRow(0);
                        gvDetail.CloseEditor();
                    }
                    return;
                }
            }
            else
            {
                // Deleting a whole document needs a valid header position. mbSaveOK starts true,
                // and every later write depends on it.
                int I = this.BindingContext[dtThis].Position;
                if (I == -1) { return; }
                mbSaveOK = true;
                gbValidate = false;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
                // The header command and the per-detail command share one transaction, so they
                // commit together.
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                objComm.Transaction = FrmMain.pTransaction;
                objCommD.Transaction = FrmMain.pTransaction;
                // The header command text is built from fixed pieces and the key value of the
                // current row.
                objComm.CommandText = StringTable.Get(757377) + FrmMain.pszFalse + StringTable.Get(757414) + dtThis[I].Row[StringTable.Get(36886)];
                try
                {
                    objComm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorMSG(ex.Message);
                }

                // The detail command runs once for each row in dtThis1, with that row's key as its
                // parameter.
                for (int j = 0; j < dtThis1.Count; j++)
                {
                    objCommD.Parameters[StringTable.Get(36886)].Value = dtThis1[j][StringTable.Get(36886)];
                    try { if (mbSaveOK) { objCommD.ExecuteNonQuery(); } }
                    catch (Exception ex) { ErrorMSG(ex.Message); }
                }

                // The dtThis2 filter is cleared so every allocation row is processed, then it is
                // set back to the current allocation key.
                dtThis2.RowFilter = "";
                for (int j = 0; j < dtThis2.Count; j++)
                {
                    objCommD.Parameters[StringTable.Get(36886)].Value = dtThis2[j][StringTable.Get(36886)];
                    try { if (mbSaveOK) { objCommD.ExecuteNonQuery(); } }
                    catch (Exception ex) { ErrorMSG(ex.Message); }
                }
                dtThis2.RowFilter = StringTable.Get(1274341) + msAllocationKey + StringTable.Get(5791);

                // The transaction is committed only while mbSaveOK holds. The connection is closed
                // in both cases.
                if (mbSaveOK)
                {
                    try { FrmMain.pTransaction.Commit(); }
                    catch (Exception ex) { ErrorMSG(ex.Message); }
                }
                FrmMain.ConnectionStd.Close();
                if (mbSaveOK)
                {
                    // After a committed delete, the header leaves the binding list and the form
                    // reloads the same way mnRestore does.
                    this.BindingContext[dtThis].RemoveAt(I);
                    this.dtpfDate.DataSource = null;
                    if (dtThis.Count == 0)
                    {
                        try { dtThis1.Table.Clear(); }
                        catch { }

                        msNoOld = "";
                    }
                    else
                    {
                        mDoShow1(txtFind.Text);
                    }

                    this.dtpfDate.DataSource = dtThis1;
                    txtMessage.Text = "";
                    mbAdd = false;
                    mbClone = false;
                    mbChangeNumber = false;
                    gbValidate = false;
                    if (dtThis.Count > 0)
                    {
                        mnEnableText(true);
                    }
                    else
                    {
                        mnEnableText(false);
                    }
                    mbFieldChange = true;
                    psRefreshToolbar(iRecordActions);
                }
            }
        }
        //============================
        private void mnCal()
        {
            // Removes detail lines whose two amount columns are both zero. A value that cannot be
            // cast to double counts as 0. For example, a line with 0 and 0 is deleted, but 0 and 5
            // is kept.
            double dNumer, dDenom;
            // It walks backward so that deleting a row does not shift the indexes still to be
            // visited.
            for (int index = dtThis1.Count - 1; index >= 0; index--)
            {
                try { dNumer = (double)dtThis1[index][StringTable.Get(18336)]; } catch { dNumer = 0; }
                try { dDenom = (double)dtThis1[index][StringTable.Get(57328)]; } catch { dDenom = 0; }

                if (dNumer == 0)
                {
                    if (dDenom == 0) { dtThis1[index].Delete(); }
                }
            }
        }
        //============================
        private void mnSave()
        {
            mbFieldChange = false;
            // Empty lines are dropped before the count check, so a document that has only zero
            // lines is rejected.
            mnCal();
            ButtonEdit txtTemp = txtFind;
            txtTemp.Select();

            // The grid editor and the header binding are committed so the tables hold what the
            // user typed.
            gvDetail.CloseEditor();
            gvDetail.UpdateCurrentRow();
            this.BindingContext[dtThis].EndCurrentEdit();

            string eText;
            // At least one detail line is required. The error is shown on cboCash.
            if (dtThis1.Count == 0)
            {
                eText = FrmMain.GetWord(StringTable.Get(787894));
                epErrorProvider.SetError(cboCash, eText);
                MessageBox.Show(eText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Only new documents are checked for a duplicate number.
            if (mbAdd && !DoCheck_DuplicateNo()) { return; }

            if (FrmMain.pbIsUpdateAC)
            {
                // When accounts are updated, a control account list must exist, and one must be
                // chosen unless comboBox12 is at index 5.
                if (cboControl.Items.Count == 0)
                {
                    eText = FrmMain.GetWord(StringTable.Get(511717));
                    epErrorProvider.SetError(cboControl, eText);
                    MessageBox.Show(eText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    return;
                }
                if (FrmMain.pbIsUpdateAC && comboBox12.SelectedIndex != 5 && cboControl.SelectedIndex == -1)
                {
                    eText = FrmMain.GetWord(StringTable.Get(85301));
                    epErrorProvider.SetError(cboControl, eText);
                    MessageBox.Show(eText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    return;
                }


                if (cboControl.SelectedIndex != -1)
                {
                    sControlCode = cboControl.SelectedValue.ToString();
                }

                sControlName = label183.Text;
            }
            mbSaveOK = true;
            mbChangeNumber = false;
            int I = this.BindingContext[dtThis].Position;
            // When no location is chosen but some exist, FrmMain.pszLocation is written into the
            // header row.
            if (cboLocation.SelectedIndex == -1 && cboLocation.Items.Count > 0)
            {
                dtThis[I][StringTable.Get(20400)] = FrmMain.pszLocation;
                dtThis[I].EndEdit();

                sLocation = FrmMain.pszLocation;
            }
            else
            {
                sLocation = dtThis[I][StringTable.Get(20400)].ToString();
            }

            bool bResult = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            // objCommDup returns a bool for this number. A failed call leaves it false.
            objCommDup.Parameters[StringTable.Get(42904)].Value = txtFind.Text;
            try
            {
                bResult = (bool)objCommDup.ExecuteScalar();
            }
            catch { }

            FrmMain.ConnectionStd.Close();
            // When it is true, nothing is written. The post box is ticked and a message is shown.
            // Because mbSaveOK is still true and chkDoNotPost is now checked, the code after this
            // block then removes the row from the list.
            if (bResult)
            {
                chkDoNotPost.Checked = true;
                MessageBox.Show(StringTable.Get(1274263));
            }
            else
            {
                if (cboBank.SelectedIndex == -1)
                {
                    // If no bank is selected, it falls back to iCashBank before validation.
                    cboBank.SelectedIndex = iCashBank;
                    this.BindingContext[dtThis].EndCurrentEdit();
                }
                if (!DoCheckData()) { return; }

                // Index 5 of comboBox12 needs an extra check through DoCheckReceiveImport, and its
                // error is shown on cboLocation2.
                if (FrmMain.pbIsUpdateAC && comboBox12.SelectedIndex == 5)
                {
                    if (!DoCheckReceiveImport())
                    {
                        eText = FrmMain.GetWord(StringTable.Get(63593));
                        epErrorProvider.SetError(cboLocation2, eText);
                        MessageBox.Show(eText, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        return;
                    }
                }

                DoKpkPkt();

                // CheckGLCondition is checked only when the post box is ticked.
                if (chkDoNotPost.Checked && (!CheckGLCondition()))
                {
                    return;
                }

                if (FrmMain.pbIsUpdateAC && !DoCheckControlAccount()) { return; }

                // The header's number column must not be blank after trimming.
                if (string.IsNullOrEmpty(this.dtThis[this.BindingContext[dtThis].Position][StringTable.Get(42904)].ToString().Trim()))
                {
                    MessageBox.Show(StringTable.Get(1274283));
                    return;
                }

                if (FrmMain.pbIsUpdateAC && sRefreshToolbarName == StringTable.Get(61083))
                {
                    // The dtCheck flag at its current position chooses which control value is
                    // stored in the header.
                    if ((bool)dtCheck[this.BindingContext[dtCheck].Position][StringTable.Get(339020)])
                    {
                        sImportExport = FrmMain.GetControl(StringTable.Get(590340));
                    }
                    else
                    {
                        sImportExport = FrmMain.GetControl(StringTable.Get(1004183));
                    }
                    dtThis[this.BindingContext[dtThis].Position][StringTable.Get(349989)] = sImportExport;
                }

                this.BindingContext[dtThis].EndCurrentEdit();

                mnSortDtThis2();

                double dAmount = 0;
                // If the amount label does not parse, the amount is 0, so no numbers are assigned.
                try { dAmount = double.Parse(this.lblAmount.Text); }
                catch { }
                // For a positive amount with mbOD set, a header with a blank number column gets a
                // new number. The dtCheck flag chooses the series, and the number is also saved as
                // that series' last number.
                if (dAmount > 0 && mbOD)
                {
                    string sTempNumber = "";
                    drThis = (DataRowView)this.BindingContext[dtThis].Current;
                    if (string.IsNullOrEmpty(drThis[StringTable.Get(349199)].ToString().Trim()))
                    {
                        if ((bool)dtCheck[this.BindingContext[dtCheck].Position][StringTable.Get(339020)])
                        {
                            drThis[StringTable.Get(336603)] = StringTable.Get(4624);
                            sTempNumber = objCls.GetNewNumber(StringTable.Get(61105));
                            drThis[StringTable.Get(349199)] = sTempNumber;
                            objCls.SaveLastNumber(StringTable.Get(61105), sTempNumber);
                            // A blank second column is filled from another series' last number. If
                            // it is still blank, a new number from a third series is written to a
                            // further column.
                            if (string.IsNullOrEmpty(drThis[StringTable.Get(349242)].ToString().Trim()))
                            {
                                drThis[StringTable.Get(349242)] = objCls.GetLastNumber(StringTable.Get(1092836));
                            }
                            if (string.IsNullOrEmpty(drThis[StringTable.Get(349242)].ToString().Trim()))
                            {
                                sTempNumber = objCls.GetNewNumber(StringTable.Get(30117));
                                drThis[StringTable.Get(349232)] = sTempNumber;
                                objCls.SaveLastNumber(StringTable.Get(30117), sTempNumber);
                            }

                        }
                        else
                        {
                            drThis[StringTable.Get(336603)] = StringTable.Get(18218);
                            sTempNumber = objCls.GetNewNumber(StringTable.Get(1092763));
                            drThis[StringTable.Get(349199)] = sTempNumber;
                            objCls.SaveLastNumber(StringTable.Get(1092763), sTempNumber);
                            if (string.IsNullOrEmpty(drThis[StringTable.Get(349242)].ToString().Trim()))
                            {
                                drThis[StringTable.Get(349242)] = objCls.GetLastNumber(StringTable.Get(1092766));
                            }
                            if (string.IsNullOrEmpty(drThis[StringTable.Get(349242)].ToString().Trim()))
                            {
                                sTempNumber = objCls.GetNewNumber(StringTable.Get(1092765));
                                drThis[StringTable.Get(349232)] = sTempNumber;
                                objCls.SaveLastNumber(StringTable.Get(1092765), sTempNumber);
                            }
                        }
                        drThis.EndEdit();
                    }
                }
                // Every bound view is committed before the details are written, so none of them
                // keeps an open edit.
                this.BindingContext[dtThis1].EndCurrentEdit();
                this.BindingContext[dtThis2].EndCurrentEdit();
                this.BindingContext[dtThis0].EndCurrentEdit();
                sSearchText = "";
                this.dtpfDate.DataSource = null;
                mnUpdateDetail();
                mnCalTotal();
                this.BindingContext[dtThis].EndCurrentEdit();
                mbFieldChange = false;
                // The stored last check number for the control account moves forward only when the
                // new number sorts higher as a string. For example, "000120" beats "000119", but
                // "99" also sorts after "100".
                if (mbOD && comboBox12.SelectedIndex == 1)
                {
                    string sTemp = objCls.GetLastNumberCheck(sControlCode);
                    if (string.Compare(sTemp, txtCheckNo.Text) < 0)
                    {
                        objCls.SaveLastNumberCheck(sControlCode, txtCheckNo.Text);
                    }
                }
                // The new timestamp is fetched first, so it can be written into the row after the
                // commit.
                FrmMain.pdTimeStamp = objCls.GetTimeStamp();

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
                // For edits, the row's timestamp must match the database. On a mismatch,
                // mnCheckTimeStamp has already restored the form, so only the connection is closed
                // here.
                if (!mbAdd && !mnCheckTimeStamp(dtThis[this.BindingContext[dtThis].Position].Row))
                {
                    FrmMain.ConnectionStd.Close();
                    return;
                }
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

                // Inserts use the add and detail-add commands and updates use the update command,
                // all in the one transaction.
                if (mbAdd)
                {
                    objCommAdd.Transaction = FrmMain.pTransaction;
                    objCommDetailAdd.Transaction = FrmMain.pTransaction;
                    mAdd2();
                }
                else
                {
                    objCommUpdate.Transaction = FrmMain.pTransaction;
                    mEdt2();
                }
                try { dtThis6.Table.Clear(); }
                catch { }

                // Which account routine runs depends on sRefreshToolbarName.
                if (FrmMain.pbIsUpdateAC)
                {
                    if (sRefreshToolbarName == StringTable.Get(61083))
                    {
                        mAC1();
                    }
                    else if (sRefreshToolbarName == StringTable.Get(64401))
                    {
                        mAC2();
                    }
                }

                // When the post box is ticked, mAC3, mDel and possibly mDelCheck run. mDelCheck
                // needs a check book and mbOD to be off. Otherwise mAC4 runs.
                if (chkDoNotPost.Checked)
                {
                    if (mbSaveOK && FrmMain.pbIsUpdateAC) { objComm14.Transaction = FrmMain.pTransaction; objCommAC.Transaction = FrmMain.pTransaction; mAC3(); }
                    objCommDelete.Transaction = FrmMain.pTransaction;
                    mDel();
                    if (!string.IsNullOrEmpty(sCheckBook) && !mbOD) { mDelCheck(sCheckBook); }
                }
                else
                {
                    if (mbSaveOK && FrmMain.pbIsUpdateAC) { objComm13.Transaction = FrmMain.pTransaction; objCommAC.Transaction = FrmMain.pTransaction; mAC4(); }
                }

                // mPar1 and mPar2 always run. mPar7 runs only when the post box is ticked and
                // mbSaveOK still holds.
                mPar1();
                mPar2();

                if (chkDoNotPost.Checked && mbSaveOK) { mPar7(); }

                if (mbSaveOK)
                {
                    try
                    {
                        // After a successful commit, the new timestamp is stored in the row so the
                        // next edit's check passes. If the commit fails, the row's changes are
                        // rejected.
                        FrmMain.pTransaction.Commit();
                        dtThis[this.BindingContext[dtThis].Position][StringTable.Get(36750)] = FrmMain.pdTimeStamp;
                        dtThis[this.BindingContext[dtThis].Position].EndEdit();
                    }
                    catch (Exception ex)
                    {
                        ErrorMSG(ex.Message);
                        dtThis[this.BindingContext[dtThis].Position].Row.RejectChanges();
                    }
                }
                FrmMain.ConnectionStd.Close();
            }

            this.dtpfDate.DataSource = dtThis1;
            if (!mbSaveOK) { return; }
            // bPost keeps the insert flag before the flags are reset, so a new document can be
            // cleared after reloading.
            bool bPost = mbAdd;
            // A ticked document leaves the list. Otherwise LastData runs.
            if (chkDoNotPost.Checked)
            {
                int iPosition = this.BindingContext[dtThis].Position;
                this.BindingContext[dtThis].RemoveAt(iPosition);
            }
            else
            {
                LastData();
            }
            //============================================
            if (dtThis.Count == 0)
            {
                try { dtThis1.Table.Clear(); }
                catch { }

                mnEnableText(false);
                this.txtReceiveFrom.Text = "";
                msNoOld = "";
                chkDoNotPost.Checked = false;
            }
            else
            {
                dtThis.Table.AcceptChanges();
                mDoShow1(txtFind.Text);
                if (bPost) { mnClear(); }
            }
            mbAdd = false;
            mbClone = false;
            mbChangeNumber = false;
            mbFieldChange = true;
            gbValidate = false;
            txtFind.Select();
            psRefreshToolbar(iRecordActions);
        }
        //================
        private bool mnCheckTimeStamp(DataRow drr)
        {
            // Both times start as DateTime.Now. When the reader returns no row, the result depends
            // on whether those two readings format to the same text.
            DateTime dTemp = DateTime.Now;
            DateTime dtTimeStamp = DateTime.Now;
            string sUser = string.Empty;
            string sTemp2 = string.Empty;
            string sTemp1 = string.Empty;
            objCommCompareDateTime.Parameters[StringTable.Get(36886)].Value = drr[StringTable.Get(36886)];
            // The reader uses the connection that mnSave opened, and it is closed before mnSave
            // begins its transaction on that connection.
            drTest = objCommCompareDateTime.ExecuteReader();
            if (drTest.HasRows && drTest.Read())
            {
                try
                {
                    dtTimeStamp = (DateTime)drr[StringTable.Get(36750)];
                    dTemp = drTest.GetDateTime(0);
                    sUser = drTest[StringTable.Get(36834)].ToString();
                }
                catch { dTemp = dtTimeStamp; }
            }
            drTest.Close();
            // Both times are compared as formatted strings, so only the precision that the format
            // keeps matters.
            sTemp1 = dTemp.ToString(StringTable.Get(63509));
            sTemp2 = dtTimeStamp.ToString(StringTable.Get(63509));
            if (sTemp1 == sTemp2) { return true; }

            // On a mismatch, the user named in the database row is shown and the local edit is
            // discarded through mnRestore.
            MessageBox.Show(FrmMain.GetWord(StringTable.Get(63548)) + StringTable.Get(63537) + sUser, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            mnRestore();
            return false;
        }
        #endregion
    }
}
