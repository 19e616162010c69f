/*
 * Runs the cheque and bank-transfer side of a bank payment and receipt form. It builds lookup
 * lists from the design view and sets or zeroes amount columns in the dataSet3 view over a date
 * range. It reads number lists from the shared FrmMain.ConnectionStd connection into FrmLastNumber
 * dialogs, checks whether selected cheques are already used, and checks and totals the amount
 * boxes when comboBox12 is at index 5. On resize it hides tabControl2 and shows it again from a
 * worker thread through Invoke. Flags such as mbShowBankCheck, mbShowChequeRedeposit, mbAddOrEdit,
 * mbEnabled, mbResizeDone and mbLoadFinished are shared between the handlers and decide which
 * steps run.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Threading;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {

        /// <summary>
        /// Appends to the caller's list and removes nothing from it. Each row of dvDesign that
        /// matches psField becomes one MiscTable, whose key is one column and whose caption comes
        /// from a column chosen by language. Some fields first get a leading entry with an empty
        /// key.
        /// </summary>
        void CellsClear(string psField, ArrayList arrayListTemp)
        {
            DataView LocalView;
            // LocalView is the same DataView object as dvDesign, not a copy, so the RowFilter set
            // here stays on dvDesign after the method returns.
            LocalView = dvDesign;
            LocalView.RowFilter = bv.axad(105567) + psField + bv.axad(5791);

            // For these two field values the list starts with an entry that has an empty key and a
            // looked-up caption, placed before any row from the view.
            if (psField == bv.axad(105545) || psField == bv.axad(492795))
            {
                arrayListTemp.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            else if (psField == bv.axad(29784))
            {
                // For this field the caption of the leading entry comes from its own lookup. When
                // that lookup gives null or empty, the same caption as the other two fields is
                // used.
                string custName = FrmMain.GetWord(bv.axad(492798));
                if (string.IsNullOrEmpty(custName))
                {
                    arrayListTemp.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
                }
                else
                {
                    arrayListTemp.Add(new MiscTable(string.Empty, custName));
                }
            }

            for (int i = 0; i < LocalView.Count; i++)
            {
                // A row whose column read throws is skipped without notice, so the list can end up
                // shorter than LocalView.Count.
                try
                {
                    // The key column is the same in both branches. Only the column that supplies
                    // the display text depends on FrmMain.psLanguage.
                    if (FrmMain.psLanguage == bv.axad(4583))
                    {
                        arrayListTemp.Add(new MiscTable(LocalView[i][bv.axad(4916)].ToString(), LocalView[i][bv.axad(4525)].ToString()));
                    }
                    else
                    {
                        arrayListTemp.Add(new MiscTable(LocalView[i][bv.axad(4916)].ToString(), LocalView[i][bv.axad(18204)].ToString()));
                    }
                }
                catch
                {
                }
            }
        }

        // Remove items you don't need from dataSet3
        void CellsClearByCheck()
        {
            // Runs from the end backwards because RemoveAt shifts later rows down. A forward loop
            // would skip the row after each removal. Rows are removed when the checked column is
            // empty or only whitespace.
            for (int i = dataSet3.Count - 1; i >= 0; i--)
            {
                string lszCheck = dataSet3[i].Row[bv.axad(49854)].ToString().Trim();
                if (string.IsNullOrEmpty(lszCheck))
                {
                    // The removal goes through the form's binding manager for dataSet3, so
                    // controls bound to it follow the change.
                    BindingContext[dataSet3].RemoveAt(i);
                }
            }
            // AcceptChanges commits the removals to the underlying table, so the removed rows are
            // not kept as pending deletions.
            dataSet3.Table.AcceptChanges();
        }

        //檢查格式
        void btnCFormat_Click(object sender, EventArgs e)
        {
            // Turns off every toolbar item while grid1 is shown in front.
            RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
            grid1.BringToFront();
        }

        void ShowControlCaption()
        {
            // The container is brought forward and the data loaded before the toolbar state is
            // chosen. In bank-check or redeposit mode only save and restore stay enabled.
            // Otherwise the toolbar returns to the state stored in msRefreshToolbarText.
            DevExpress.XtraEditors.SplitContainerControl SplitTemp = splitContainerControl1;
            SplitTemp.BringToFront();
            ShowTable();
            AddData();

            if (mbShowBankCheck || mbShowChequeRedeposit)
            {
                RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
            else
            {
                RefreshToolbarText(msRefreshToolbarText);
            }
        }

        void btnShow_Click(object sender, EventArgs e)
        {
            ShowControlCaption();
        }

        void ShowErrorMessage(string psErrorMessage)
        {
            // Clears the lock flag and the lock button before rolling back the shared transaction.
            mbLockEnabled = false;
            btnLock.Checked = false;

            // Any exception from Rollback is ignored, so the message box below is still shown.
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            MessageBox.Show(psErrorMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        void ComboAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // mbEnabled is set only by a mouse click on cbAccount and is cleared before the
            // reload. A selection change that has no click before it does nothing, and each click
            // allows one reload.
            if (mbEnabled)
            {
                // Any failure, such as a null SelectedValue, ends the reload without notice, and
                // mbEnabled stays false.
                try
                {
                    mbEnabled = false;
                    DataTableClear(cbAccount.SelectedValue.ToString());
                    // The receipt number is worked out again only outside bank-check and redeposit
                    // modes.
                    if (!mbShowBankCheck && !mbShowChequeRedeposit)
                    {
                        SetcbReceiptNumber();
                    }
                    ShowTable();
                    AddData();
                }
                catch
                {
                }
            }
        }

        void cbAccount_MouseClick(object sender, MouseEventArgs e)
        {
            mbEnabled = true;
        }

        void BtnAutobankcheck_ButtonClick(object sender, EventArgs e)
        {
            // The popup opens only when mArrayCheckItems has entries. Its menu item's Tag becomes
            // the autobank count plus 3 as a string, so 2 entries give "5".
            int count = mArrayCheckItems.Count;
            if (count > 0)
            {
                menuItem.Tag = (mArrayAutobankcheck.Count + 3).ToString();
                popupMenu1.Show(textCheckNo);
            }
        }

        void barButtonItem1_ItemClick_1(object sender, EventArgs e)
        {
            AddCheck();
        }

        void AddCheck()
        {
            // The upper bound is the day after dtpPay2, so rows on the end day itself fall inside
            // the range. An end day D gives the bound D+1.
            string RDate_1 = FrmMain.StringDateOnly(dtpPay.Value);
            DateTime d = dtpPay2.Value;
            string RDate_2 = FrmMain.StringDateOnly(d.AddDays(1));
            dataSet3.RowFilter = "";
            string lsFilter = bv.axad(762974) + RDate_1 + bv.axad(762955) + RDate_2 + bv.axad(300725);
            dataSet3.RowFilter = lsFilter;

            // With checkBox1 ticked, each filtered row has one column zeroed and another column
            // copied from a third column. Otherwise both columns are set to 0. EndEdit commits
            // each row's edit as it goes.
            if (checkBox1.Checked)
            {
                for (int j = 0; j < dataSet3.Count; j++)
                {
                    dataSet3[j][bv.axad(57328)] = 0;
                    dataSet3[j][bv.axad(18336)] = dataSet3[j][bv.axad(51048)];
                    dataSet3[j].EndEdit();
                }
                return;
            }

            for (int j = 0; j < dataSet3.Count; j++)
            {
                dataSet3[j][bv.axad(57328)] = 0;
                dataSet3[j][bv.axad(18336)] = 0;
                dataSet3[j].EndEdit();
            }
        }

        void barButtonItem2_ItemClick_1(object sender, EventArgs e)
        {
            ShowCheckNumbers();
        }

        void ShowCheckNumbers()
        {
            ArrayList checkNo = new ArrayList();
            // Opens the shared connection only when it is closed, reads the first column of
            // comm1's results (trimmed) into the list, then closes the reader and the connection.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            dr = comm1.ExecuteReader();
            while (dr.Read())
            {
                // A value whose conversion throws is skipped, so the list holds only the values
                // that were read.
                try
                {
                    checkNo.Add(dr[0].ToString().Trim());
                }
                catch
                {
                }
            }
            dr.Close();
            // The connection is closed here whatever state it was in before the method ran.
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber check = new FrmLastNumber())
            {
                // The dialog takes its title from btnReceiptNumber. A chosen number is used only
                // in bank-check mode, and it goes through AddNumber before it is written to
                // textCheckNo.
                check.Text = btnReceiptNumber.Text;
                check.ListBoxLastNumber.DataSource = checkNo;
                check.ShowDialog(this);
                if (mbShowBankCheck && !string.IsNullOrEmpty(check.szNumber))
                {
                    textCheckNo.ResetText();
                    textCheckNo.Text = mGeneralPurpose.AddNumber(check.szNumber);
                }
            }
        }

        void btnBankReceiptNo_ItemClick(object sender, EventArgs e)
        {
            image();
        }

        void image()
        {
            // The wait cursor covers only the GetMissingNumberBank search over dv and key. It is
            // reset before the dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            ArrayList arrayList = new ArrayList();
            mGeneralPurpose.GetMissingNumberBank(arrayList, dv, key);
            Cursor.Current = Cursors.Default;

            using (FrmLastNumber check = new FrmLastNumber())
            {
                check.Text = btnBankCheckNo.Text;
                check.ListBoxLastNumber.DataSource = arrayList;
                check.ShowDialog(this);
                // Unlike ShowCheckNumbers, the chosen number is written to textCheckNo as it is,
                // without AddNumber.
                if (mbShowBankCheck && !string.IsNullOrEmpty(check.szNumber))
                {
                    textCheckNo.ResetText();
                    textCheckNo.Text = check.szNumber;
                }
            }
        }

        void FrmBankPayRec_SizeChanged(object sender, EventArgs e)
        {
            // Returns early once a resize has completed while loading is not yet finished.
            if (mbResizeDone && !mbLoadFinished)
            {
                return;
            }

            // tabControl2 stays hidden until MouseMove, MouseClick or the delayed ShowNewControls
            // makes it visible again.
            tabControl2.Visible = false;

            // After a font change the control sizes are read again, and each splitter is placed at
            // the bottom edge of its panel. A panel with Top 10 and Height 40 puts its splitter at
            // 50.
            if (FrmMain.pbFontChange)
            {
                mGeneralPurpose.ControlsSizeGet(this, mControlSizes, mControlLocations);
                mGeneralPurpose.SetSplitterLocationS(panelAccount.Top + panelAccount.Height, splitContainerControl1);
                mGeneralPurpose.SetSplitterLocationS(panelTransfer.Top + panelTransfer.Height, splitContainerTransfer);
                mGeneralPurpose.SetSplitterLocationS(panelReport.Top + panelReport.Height, splitContainerControl2);
                mGeneralPurpose.SetSplitterLocationS(panelCheck.Top + panelCheck.Height, splitContainerControl3);
                mGeneralPurpose.SetSplitterLocationS(panelRedeposit.Top + panelRedeposit.Height, splitContainerControl4);
            }

            // The date and text controls take the heights of txtPayTo or txtAmount so that their
            // heights match those boxes.
            textCheckNo.Height = txtPayTo.Height;
            editCheckDate.Height = txtAmount.Height;
            editTransferDate.Height = txtAmount.Height;
            editRedepositDate.Height = txtAmount.Height;
            editReportFrom.Height = txtAmount.Height;
            editReportTo.Height = txtAmount.Height;
            editCheckFrom.Height = txtAmount.Height;
            // Select(0, 0) puts the caret at the start of each box with no text selected.
            txtAmount.Select(0, 0);
            txtDescription.Select(0, 0);
            txtRemark.Select(0, 0);
            cbReportName.Select(0, 0);
            cbPayReportName.Select(0, 0);
            cbDueJournal.Select(0, 0);
            cbAccount.Select(0, 0);
            comboBox12.Select(0, 0);
            cbTransferFrom.Select(0, 0);
            cbTransferTo.Select(0, 0);
            cbRedepositAccount.Select(0, 0);
            cbCheckAccount.Select(0, 0);
            cbCheckStatus.Select(0, 0);
            txtPayee.Select(0, 0);
            txtMemo.Select(0, 0);
        }

        void FrmBankPayRec_MouseMove(object sender, EventArgs e)
        {
            tabControl2.Visible = true;
        }

        void FrmBankPayRec_MouseClick(object sender, EventArgs e)
        {
            // Runs the full size handling again, then shows the tab control and moves focus to
            // textCheckNo.
            FrmBankPayRec_SizeChanged(sender, e);
            tabControl2.Visible = true;
            textCheckNo.Select();
        }

        //程式視窗大小改變
        protected override void WndProc(ref Message m)
        {
            // The low four bits of WParam are used by the system, so they are masked off before
            // the value is compared with SC_RESTORE (0xF120) and SC_MAXIMIZE (0xF030).
            if (m.Msg == 0x112) // WM_SYSCOMMAND
                if (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    // restored
                    FrmMain.pbIsMaximized = false;
                    // Either command first clears the maximized flag. Only maximize sets it again.
                    if (((int)m.WParam & 0xFFF0) == 0xF030) //  ' Check if the window is being maximized.
                    {
                        // maximized
                        FrmMain.pbIsMaximized = true;
                    }
                }

            // The base handler always runs, so the system command is still carried out.
            base.WndProc(ref m);
        }

        void FrmBankPayRec_Resize(object sender, EventArgs e)
        {
            //禁止多线程同时执行 
            if (FrmMain.pbIsMaximized && mbResizeDone)
            {
                // Nothing runs while the window is maximized and the previous resize has
                // completed.
                return;
            }

            // Cleared here. The worker thread sets it again 200 ms later to whether the window was
            // maximized when this resize began.
            mbResizeDone = false;

            bool lbMaximized = false;
            //最大化
            if (WindowState == FormWindowState.Maximized)
            {
                lbMaximized = true;
            }

            ThreadStart tsTemp;
            // The lambda captures lbMaximized as it was when the event fired, not the window state
            // 200 ms later.
            tsTemp = new ThreadStart(() => ShowNewControls(lbMaximized));
            Thread threadTemp = new Thread(tsTemp);
            threadTemp.Start();
        }

        private void ShowNewControls(bool HelpbLoadFinished)
        {
            // Waits 200 ms on the worker thread, then passes the visibility change to the UI
            // thread with Invoke, because controls must only be touched on the thread that owns
            // them.
            int EndTime = 200;
            Thread.Sleep(EndTime);
            mbResizeDone = HelpbLoadFinished;
            try
            {
                // An exception from Invoke, such as one raised once the control's handle no longer
                // exists, is ignored.
                tabControl2.Invoke(new MethodInvoker(InvokeMethod));
            }
            catch
            {
            }
        }
        void InvokeMethod()
        {
            tabControl2.Visible = true;
        }

        void FrmBankPayRec_VisibleChanged(Object sender, EventArgs e)
        {
            // Reloads only when RefreshAdded passes. That check may itself show message boxes.
            if (RefreshAdded())
            {
                ShowControlCaption();
            }
        }

        void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MapAccCode runs for every selection. Index 5 also turns off the toolbar, brings
            // gridControl1 forward and works out the totals again.
            MapAccCode();
            int selectedIndex = comboBox12.SelectedIndex;
            if (selectedIndex == 5)
            {
                RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
                gridControl1.BringToFront();
                gridView2();
            }
        }

        void cbDateSettle_CheckedChanged(object sender, EventArgs e)
        {
            // Totals are worked out again only in bank-check or redeposit mode.
            if (mbShowBankCheck || mbShowChequeRedeposit)
            {
                gridView2();
            }
        }

        void gridView2()
        {
            // Each box that does not parse in the current culture counts as 0. All five boxes are
            // then rewritten with the same format, and their sum goes to lblCompanyName. Values
            // 100, 20, "abc", 5 and 0 give a total of 125.
            double Credit = 0;
            double transUnpayReceive = 0;
            double transUnpayCredit = 0;
            double transTotalGST = 0;
            double dueAmount = 0;
            double totalTrans = 0;
            try
            {
                Credit = double.Parse(txtCredit.Text);
            }
            catch
            {
            }

            try
            {
                transUnpayReceive = double.Parse(txtRecievAVA.Text);
            }
            catch
            {
            }

            try
            {
                transUnpayCredit = double.Parse(txtCashDiscountAVA.Text);
            }
            catch
            {
            }
       
            try
            {
                transTotalGST = double.Parse(txtGST.Text);
            }
            catch
            {
            }
            try
            {
                dueAmount = double.Parse(txtDueAmount.Text);
            }
            catch
            {
            }

            totalTrans = Credit + transUnpayReceive + transUnpayCredit + transTotalGST + dueAmount;
            txtCredit.Text = Credit.ToString(bv.axad(18363));
            txtRecievAVA.Text = transUnpayReceive.ToString(bv.axad(18363));
            txtCashDiscountAVA.Text = transUnpayCredit.ToString(bv.axad(18363));
            txtGST.Text = transTotalGST.ToString(bv.axad(18363));
            txtDueAmount.Text = dueAmount.ToString(bv.axad(18363));
            lblCompanyName.Text = totalTrans.ToString(bv.axad(18363));
        }

        void CheckChequeUsed()
        {
            // The check-number parameter is set once, and the second parameter changes for each
            // row. Only rows whose amount column is positive are queried.
            OdbcParameter coaAccId2 = descrofact.Parameters[bv.axad(42904)];
            string checkNumber = textCheckNo.Text;
            coaAccId2.Value = checkNumber;
            double Sinvoice = 0;

            // A fixed text is used when the looked-up message is null or empty.
            string MSG = FrmMain.GetWord(bv.axad(1277002));
            if (string.IsNullOrEmpty(MSG))
            {
                MSG = bv.axad(1277007);
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            for (int i = 0; i < dataSet3.Count; i++)
            {
                Sinvoice = 0;
                try
                {
                    // A value that cannot be cast to double, DBNull for example, counts as 0 and
                    // is skipped.
                    Sinvoice = (double)dataSet3[i][bv.axad(18336)];
                }
                catch
                {
                }
                if (Sinvoice > 0)
                {
                    string i_invoice = "";
                    descrofact.Parameters[bv.axad(349364)].Value = dataSet3[i][bv.axad(349364)];
                    try
                    {
                        // A null scalar makes ToString throw. The catch turns that into an empty
                        // result, so no message is shown for that row.
                        i_invoice = descrofact.ExecuteScalar().ToString();
                    }
                    catch
                    {
                    }

                    // One message box per matching row, naming the row's check column, the bank
                    // name and the returned value. Nothing is returned, so the caller does not
                    // stop.
                    if (!string.IsNullOrEmpty(i_invoice))
                    {
                        MessageBox.Show(MSG + bv.axad(84436) + btnCFormat.Caption + bv.axad(1277042) + dataSet3[i][bv.axad(49854)].ToString() + bv.axad(84436) + cbBankName.Text + bv.axad(84436) + i_invoice, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            // Closed after the loop whatever state it was in before the method started.
            FrmMain.ConnectionStd.Close();
        }

        bool RefreshAdded()
        {
            // Only indexes 1, 2 and 5 are checked. Every other selection returns true.
            bool lbResult = true;
            int liSelectIndex = comboBox12.SelectedIndex;

            if (liSelectIndex == 1 || liSelectIndex == 2)
            {
                // Indexes 1 and 2 need txt_ref filled in. Each has its own message, and the error
                // provider marks txt_ref as well.
                if (string.IsNullOrEmpty(txt_ref.Text))
                {
                    string lsMessage = "";
                    if (liSelectIndex == 1)
                    {
                        lsMessage = FrmMain.GetWord(bv.axad(85990));
                    }
                    else if (liSelectIndex == 2)
                    {
                        lsMessage = FrmMain.GetWord(bv.axad(85915));
                    }

                    errorProvider1.SetError(txt_ref, lsMessage);
                    MessageBox.Show(lsMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    lbResult = false;
                }
            }
            else if (liSelectIndex == 5)
            {
                double ldAmount;
                try
                {
                    // For index 5 only the first failing check reports. A box that does not parse
                    // counts as 0, and the remaining checks still run.
                    if (double.TryParse(txtRecievAVA.Text, out ldAmount) && ldAmount > 0 && string.IsNullOrEmpty(cbTransferJournal.Text))
                    {
                        mGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_credit_no);
                        lbResult = false;
                    }
                    else if (double.TryParse(txtCashDiscountAVA.Text, out ldAmount) && ldAmount > 0 && string.IsNullOrEmpty(txtDiscountRef.Text))
                    {
                        mGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_credit_no);
                        lbResult = false;
                    }
                    else if (double.TryParse(txtGST.Text, out ldAmount) && ldAmount > 0 && string.IsNullOrEmpty(cbCashJournal.Text))
                    {
                        mGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_check_no);
                        lbResult = false;
                    }

                }
                catch
                {
                }
            }

            return lbResult;
        }

        bool ValueChange()
        {
            // Only index 5 is checked. There the five amount boxes must add up to txtTotal, and a
            // box that does not parse counts as 0.
            bool lbResult = true;
            int liSelectIndex = comboBox12.SelectedIndex;
            if (liSelectIndex == 5)
            {
                double transUnpayDebit = 0;
                double transUnpayReceive = 0;
                double transUnpayCredit = 0;
                double transTotalGST = 0;
                double transDueAmount = 0;
                double transGTotal = 0;
                double totalCredit = 0;

                try
                {
                    transUnpayDebit = double.Parse(txtCredit.Text);
                }
                catch
                {
                }

                try
                {
                    transUnpayReceive = double.Parse(txtRecievAVA.Text);
                }
                catch
                {
                }

                try
                {
                    transUnpayCredit = double.Parse(txtCashDiscountAVA.Text);
                }
                catch
                {
                }

                try
                {
                    transTotalGST = double.Parse(txtGST.Text);
                }
                catch
                {
                }

                try
                {
                    transDueAmount = double.Parse(txtDueAmount.Text);
                }
                catch
                {
                }

                try
                {
                    transGTotal = double.Parse(txtTotal.Text);
                }
                catch
                {
                }

                totalCredit = transGTotal;

                // Each double is converted to decimal before it is added, which rounds it to 15
                // significant digits. So 0.1 + 0.2 equals 0.3 here, where the same sum in double
                // would not match.
                if (((decimal)transUnpayDebit + (decimal)transUnpayReceive + (decimal)transUnpayCredit + (decimal)transTotalGST + (decimal)transDueAmount) != (decimal)totalCredit)
                {
                    lbResult = false;
                }
            }

            return lbResult;
        }

        void FormUniform(object sender, EventArgs e)
        {
            // The receipt number is worked out again and marked as changed only in add or edit
            // mode outside the two cheque modes. SetJournalControls is always called.
            if (!mbShowBankCheck && !mbShowChequeRedeposit && mbAddOrEdit)
            {
                SetcbReceiptNumber();
                mbNumberChanged = true;
            }

            SetJournalControls();
        }

        void SetJournalControls()
        {
            // Runs only when FrmMain.pbIsUpdateAC is set and loading has not finished.
            if (!FrmMain.pbIsUpdateAC || mbLoadFinished)
            {
                return;
            }

            string MiscDes = "";
            // Adds 1 so that case 1 is the first entry. With nothing selected the index is -1,
            // which gives 0, falls to default and leaves every control as it was.
            int liSelectIndex = comboBox12.SelectedIndex + 1;
            switch (liSelectIndex)
            {
                case 1:
                    cbDueJournal.Enabled = true;
                    txt_ref.Enabled = false;
                    dtpChequeDate.Enabled = false;
                    btnSelectFile.Visible = false;
                    cbDueJournal.DataSource = msArrayListCheck;

                    MiscDes = mszBankPay;
                    break;
                case 2:
                    cbDueJournal.Enabled = true;
                    txt_ref.Enabled = true;
                    dtpChequeDate.Enabled = true;
                    btnSelectFile.Visible = false;
                    cbDueJournal.DataSource = msArrayListReceive;

                    MiscDes = mszBankRec;
                    break;
                case 3:
                    cbDueJournal.Enabled = true;
                    txt_ref.Enabled = true;
                    dtpChequeDate.Enabled = false;
                    btnSelectFile.Visible = false;
                    cbDueJournal.DataSource = msArrayListCreditNote;

                    MiscDes = mszCreditNote;
                    break;
                case 4:
                    cbDueJournal.Enabled = true;
                    txt_ref.Enabled = true;
                    dtpChequeDate.Enabled = false;
                    btnSelectFile.Visible = false;
                    cbDueJournal.DataSource = msArrayListRepaymenPay;
                    MiscDes = "";
                    break;
                case 5:
                    cbDueJournal.Enabled = true;
                    txt_ref.Enabled = true;
                    dtpChequeDate.Enabled = true;
                    cbDueJournal.DataSource = msArrayListBankJournal;
                    btnSelectFile.Visible = false;
                    MiscDes = mszBankPay;
                    break;
                case 6:
                    // The sixth entry turns off the journal combo and shows the file button. Its
                    // default journal stays empty.
                    txt_ref.Enabled = false;
                    dtpChequeDate.Enabled = false;
                    cbDueJournal.Enabled = false;
                    btnSelectFile.Visible = true;
                    break;
                default:
                    break;
            }

            // A non-empty msTranJournal replaces the case's default in every branch.
            if (!string.IsNullOrEmpty(msTranJournal))
            {
                MiscDes = msTranJournal;
            }

            // Assigned even when MiscDes is empty.
            cbDueJournal.SelectedValue = MiscDes;
        }

        void cbDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the data only in bank-check or redeposit mode.
            if (mbShowBankCheck || mbShowChequeRedeposit)
            {
                AddData();
            }
        }

        void FilterCheckList()
        {
            // The filter is replaced only when filtering by date. Otherwise dvCheck keeps its
            // current filter, and the grid is refreshed in both cases.
            if (mbFilterByDate)
            {
                string RDate_1 = FrmMain.StringDateOnly(dtpCheckFrom.Value);
                DateTime d = dtpCheckTo.Value;
                // The upper bound is the day after dtpCheckTo, so rows on the end day are
                // included.
                string RDate_2 = FrmMain.StringDateOnly(d.AddDays(1));
                string lsFilter = bv.axad(1277047) + RDate_1 + bv.axad(1277031) + RDate_2 + bv.axad(300725);
                dvCheck.RowFilter = lsFilter;
            }

            RefreshGrid();
        }

        void dtpCheck_ValueChanged(object sender, EventArgs e)
        {
            FilterCheckList();
        }

        void FilterRedepositList()
        {
            if (mbFilterByDate)
            {
                string RDate_1 = FrmMain.StringDateOnly(dtpRedepositFrom.Value);
                DateTime d = dtpRedepositTo.Value;
                string RDate_2 = FrmMain.StringDateOnly(d.AddDays(1));
                // Uses the same filter text pieces as AddCheck, applied to dvRedeposit.
                string lsFilter = bv.axad(762974) + RDate_1 + bv.axad(762955) + RDate_2 + bv.axad(300725);
                dvRedeposit.RowFilter = lsFilter;
            }

            RefreshGrid();
        }

        void btnLoadCheck_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the load. It is reset before RefreshGrid.
            Cursor.Current = Cursors.WaitCursor;
            LoadCheckList();
            Cursor.Current = Cursors.Default;
            RefreshGrid();
        }

        void btnLoadRedeposit_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            LoadRedepositList();
            Cursor.Current = Cursors.Default;
            RefreshGrid();
        }

        void dtpChequeDate_ValueChanged(Object sender, EventArgs e)
        {
            // The receipt number follows the cheque date only in add or edit mode outside the two
            // cheque modes.
            if (!mbShowBankCheck && !mbShowChequeRedeposit && mbAddOrEdit)
            {
                SetcbReceiptNumber();
            }

            if (mbAddOrEdit)
            {
                // With FrmMain.pbIsCheckDateJD set, the receipt date takes the date part of the
                // cheque date.
                if (FrmMain.pbIsCheckDateJD)
                {
                    dtpReceiptDate.Value = dtpChequeDate.Value.Date;
                }
            }
        }

        // Print
        void PrintReport()
        {
            msPrintSelect = "";
            Cursor.Current = Cursors.WaitCursor;
            printGeneralPurpose = new RepAccount();
            // The selected report id builds the layout, and its Tag decides which data shape the
            // designer gets.
            mGeneralPurpose.CreateReport(printGeneralPurpose, int.Parse(cbReportName.SelectedValue.ToString()));

            if (printGeneralPurpose.Tag.ToString() == bv.axad(756032))
            {
                DataSet ds2 = new DataSet();
                // Each branch gives the designer cloned tables, which hold the schema but no rows,
                // so only the fields are available for design.
                DataTable dataTable1 = dvBankPayRec.Table.Clone();
                ds2.Tables.Add(dataTable1);
                printGeneralPurpose.DataSource = ds2;
                printGeneralPurpose.DataMember = dataTable1.TableName;
            }
            else if (printGeneralPurpose.Tag.ToString() == bv.axad(756088))
            {
                BDDataSet1 bdInventoryBO = new BDDataSet1();
                DataTable dataTable1 = dataSetDesignHeader.Tables[bv.axad(336274)].Clone();
                bdInventoryBO.Tables.Add(dataTable1);

                dataTable1 = dataSetDesignHeader.Tables[bv.axad(336277)].Clone();
                bdInventoryBO.Tables.Add(dataTable1);

                // Both cloned tables are linked through the same named column, so the designer
                // sees the second table as the child of the first.
                DataColumn parentColumn = bdInventoryBO.Tables[bv.axad(336274)].Columns[bv.axad(42904)];
                DataColumn childColumn = bdInventoryBO.Tables[bv.axad(336277)].Columns[bv.axad(42904)];
                DataRelation relation = new DataRelation(bv.axad(336680), parentColumn, childColumn);
                bdInventoryBO.Relations.Add(relation);

                printGeneralPurpose.DataSource = bdInventoryBO;
                printGeneralPurpose.DataMember = bv.axad(336274);
            }
            else if (printGeneralPurpose.Tag.ToString() == bv.axad(1274812))
            {
                DataSet ds2 = new DataSet();
                DataTable dataTable1 = dataSet3s.Table.Clone();
                ds2.Tables.Add(dataTable1);
                printGeneralPurpose.DataSource = ds2;
                printGeneralPurpose.DataMember = dataTable1.TableName;
            }
            else
            {
                // This branch binds a bare DataTable rather than a DataSet, and sets no
                // DataMember.
                DataTable dataTable1 = dvReportList.Table.Clone();
                printGeneralPurpose.DataSource = dataTable1;
            }

            ReportDesigner Report = new ReportDesigner();
            Report.iID = int.Parse(cbReportName.SelectedValue.ToString());
            Report.szRepType = msRepType;
            Report.xrDesignPanel.OpenReport(printGeneralPurpose);
            // The finally block makes sure the rename reload and the Dispose run even if
            // ShowDialog throws.
            try
            {
                Report.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(Report.szNewName))
                {
                    ReloadReportNameComboBox(Report.szNewName);
                }
                Report.Dispose();
            }
        }

        void ReloadReportNameComboBox(string reportName)
        {
            // Acts only on the first tab and only when a report is selected.
            int liTabIndex = tabControl2.SelectedIndex;
            if (liTabIndex == 0)
            {
                int selectedIndex = cbReportName.SelectedIndex;
                int liCount = -1;
                if (selectedIndex != liCount)
                {
                    DataTableClear(false);
                    // FindString matches by prefix and gives -1 when nothing matches, which clears
                    // the selection. cbPayReportName gets the index found in cbReportName's list.
                    cbReportName.SelectedIndex = cbReportName.FindString(reportName);
                    cbPayReportName.SelectedIndex = cbReportName.FindString(reportName);
                }
            }
        }
    }
}
