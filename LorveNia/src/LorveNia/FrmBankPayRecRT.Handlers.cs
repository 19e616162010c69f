/*
 * Handles the key, mouse and change events of a document-entry form, and builds the data for its
 * printed reports. Most handlers call StartEditing when neither bIsAdding nor bIsEditing is set,
 * and several do so only after a flag raised by an earlier event. awjl is raised by text, key and
 * mouse handlers and read by the tax-type, document-number and cmdPAY handlers. awjn is raised by
 * CmbCust_MouseMove and cleared by CmbCust_SelectedIndexChanged, and awjo is raised by
 * CmbCust_MouseDown and cleared by CmbChqBy_SelectedIndexChanged. PrintReport picks one of three
 * data paths by the report's Tag, fills a source through FillReportData, EditBank or the
 * entry-fill methods, then previews or prints it. Database reads open FrmMain.ConnectionStd when
 * it is closed and close it afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.Odbc;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    public partial class FrmBankPayRecRT : MDIForm
    {
        /// <summary>
        /// Delete pressed while the form is idle only switches into editing and returns before the
        /// other key checks. Down or Return moves focus forward and Up moves it back. F5 assigns a
        /// new cheque number only while awmo is visible.
        /// </summary>
        private void cmdPO_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            if (!bIsAdding && !bIsEditing && eventArgs.KeyCode == Keys.Delete)
            {
                StartEditing();
                bUserEdited = true;
                return;
            }
            if (eventArgs.KeyCode == Keys.Down || eventArgs.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (eventArgs.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
            else if (eventArgs.KeyCode == Keys.F5 && awmo.Visible)
            {
                AssignNewChequeNumber();
            }
        }

        /// <summary>
        /// Rewrites four amount texts with the same format argument. Text that double.Parse
        /// rejects, such as an empty label, becomes 0 and is shown as a formatted zero, so no label
        /// keeps unparsable text after this runs.
        /// </summary>
        private void FormatAmountText()
        {
            double dAmount;
            try
            {
                dAmount = double.Parse(lblCharge.Text);
            }
            catch
            {
                dAmount = 0;
            }
            lblCharge.Text = dAmount.ToString(bv.axad(18363));

            try
            {
                dAmount = double.Parse(lblNetAmount.Text);
            }
            catch
            {
                dAmount = 0;
            }
            lblNetAmount.Text = dAmount.ToString(bv.axad(18363));

            try
            {
                dAmount = double.Parse(lblDocumentTotal.Text);
            }
            catch
            {
                dAmount = 0;
            }
            lblDocumentTotal.Text = dAmount.ToString(bv.axad(18363));

            try
            {
                dAmount = double.Parse(awnn.Text);
            }
            catch
            {
                dAmount = 0;
            }
            awnn.Text = dAmount.ToString(bv.axad(18363));
        }

        private void PrintReport()
        {
            // Nothing is printed when no report is chosen, or when the grid for the selected awli
            // page is empty: page 0 needs rows in awii and page 1 needs rows in awni. For example,
            // with awli on index 1 and awni empty, the method returns at once.
            if (awmt.SelectedIndex == -1 || (awii.Count == 0 && awli.SelectedIndex == 0) || (awni.Count == 0 && awli.SelectedIndex == 1))
            {
                return;
            }
            // The cursor is set back to the default only before the print dialog. The preview path
            // leaves Cursor.Current as it was set here.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The report object is rebuilt only when the chosen report name changes. Later prints
            // of the same report reuse rptAccount and only refresh its data source.
            if (awrt != awmt.Text)
            {
                awrt = awmt.Text;
                // awjt chooses which of two key suffixes the report name is saved under.
                // SelectLastReport reads with the same two suffixes, so each mode restores its own
                // last choice.
                if (awjt)
                {
                    objGeneralPurpose.SaveLastReport(this.Text + bv.axad(64401), awmt.Text);
                }
                else
                {
                    objGeneralPurpose.SaveLastReport(this.Text + bv.axad(64404), awmt.Text);
                }
                rptAccount = new RepAccount();
                // SelectedValue must hold an integer in text form, or int.Parse throws before the
                // report is built.
                objGeneralPurpose.CreateReport(rptAccount, int.Parse(awmt.SelectedValue.ToString()));
            }

            // The report's Tag decides which data path runs. A null Tag makes ToString throw here.
            string sReportType = rptAccount.Tag.ToString();
            if (sReportType == bv.axad(756032))
            {
                // On the first awli page the entries are refilled by awiq, and neither fill runs
                // when awiq matches neither value. On the other page LoadLedgerLines runs only
                // when awni has rows. In every case awnl becomes the source.
                if (awli.SelectedIndex == 0)
                {
                    if (awiq == bv.axad(759273))
                    {
                        FillPaymentEntries();
                    }
                    else if (awiq == bv.axad(64404))
                    {
                        FillReceiptEntries();
                    }
                }
                else if (awni.Count > 0)
                {
                    LoadLedgerLines();
                }
                rptAccount.DataSource = awnl;
                rptAccount.DataMember = awnl.Table.TableName;
            }
            else if (sReportType == bv.axad(756088))
            {
                // EditBank reloads dsPrint before it is bound, so each print shows the current
                // document number in awlx.
                EditBank();
                rptAccount.DataSource = dsPrint;
                rptAccount.DataMember = bv.axad(336274);
            }
            else
            {
                // Every other report type prints awmu, which FillReportData rebuilds from
                // dvHeader.
                FillReportData();
                rptAccount.DataSource = awmu;
            }

            FrmMain.SetRepAccount(rptAccount);
            ReportPrintTool printTool = new ReportPrintTool(rptAccount);
            // CreateDocument builds the pages before the tool opens. awju chooses the print dialog
            // over the preview, and the tool is disposed after the modal dialog returns.
            rptAccount.CreateDocument(false);
            if (awju)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
        }

        /// <summary>
        /// Rebuilds awmu from dvHeader. For each chosen header row it appends an awmu row, copies
        /// the header columns, turns the amounts into formatted text, and resolves the customer and
        /// the awmq lookup.
        /// </summary>
        private void FillReportData()
        {
            if (awmu.Count > 0)
            {
                try
                {
                    // An exception from Clear is swallowed, and the new rows are then appended
                    // after any rows that remain.
                    awmu.Table.Clear();
                }
                catch
                {
                }
            }

            // With awmv checked, every row of dvHeader is copied. Otherwise only the current row is
            // copied (iStart == iEnd == Position). A Position of -1 would index row -1.
            int iStart;
            int iEnd;
            if (awmv.Checked)
            {
                iStart = 0;
                iEnd = dvHeader.Count - 1;
            }
            else
            {
                iEnd = this.BindingContext[dvHeader].Position;
                iStart = iEnd;
            }

            // DataView.Find searches on the Sort key and throws when no sort is set. The customer
            // view is therefore sorted on the same column whose header value is passed to Find
            // below.
            awnc.Customer.DefaultView.Sort = bv.axad(18157);
            for (int iRow = iStart; iRow <= iEnd; iRow++)
            {
                // AddNew through the binding manager appends a row and moves Position to it, so
                // iPos is the index of the new row in awmu.
                this.BindingContext[awmu].AddNew();
                int iPos = this.BindingContext[awmu].Position;
                // iCust is -1 when the header's customer key has no match. The customer columns
                // further down are then left unset.
                int iCust = awnc.Customer.DefaultView.Find(dvHeader[iRow][bv.axad(18157)]);

                awmu[iPos][bv.axad(42904)] = dvHeader[iRow][bv.axad(42904)];
                awmu[iPos][bv.axad(18157)] = dvHeader[iRow][bv.axad(18157)];
                awmu[iPos][bv.axad(49763)] = dvHeader[iRow][bv.axad(49763)];
                awmu[iPos][bv.axad(50144)] = dvHeader[iRow][bv.axad(50144)];
                awmu[iPos][bv.axad(50154)] = dvHeader[iRow][bv.axad(50154)];
                awmu[iPos][bv.axad(349242)] = dvHeader[iRow][bv.axad(349242)];
                awmu[iPos][bv.axad(349232)] = dvHeader[iRow][bv.axad(349232)];
                awmu[iPos][bv.axad(349199)] = dvHeader[iRow][bv.axad(349199)];
                awmu[iPos][bv.axad(336603)] = dvHeader[iRow][bv.axad(336603)];
                awmu[iPos][bv.axad(50144)] = dvHeader[iRow][bv.axad(50144)];

                // When awmq has a matching row, the copied column holds that row's value instead
                // of the raw header value. With no match the column stays unset.
                int iChqBy = awmq.Find(dvHeader[iRow][bv.axad(113444)]);
                if (iChqBy != -1)
                {
                    awmu[iPos][bv.axad(113444)] = awmq[iChqBy][bv.axad(4525)];
                }

                double dAmount;
                try
                {
                    // The cast succeeds only for a boxed double. DBNull or any other type throws
                    // and is treated as 0.
                    dAmount = (double)dvHeader[iRow][bv.axad(18336)];
                }
                catch
                {
                    dAmount = 0;
                }
                // A zero amount leaves both amount columns unset. For example, 1250.5 is written
                // once with the format argument and once as StrNumber of "1250.5", which is the
                // current-culture text with no format.
                if (dAmount != 0)
                {
                    awmu[iPos][bv.axad(349656)] = dAmount.ToString(bv.axad(18363));
                    awmu[iPos][bv.axad(97943)] = objGeneralPurpose.StrNumber(dAmount.ToString());
                }

                double dForeign;
                try
                {
                    dForeign = (double)dvHeader[iRow][bv.axad(349288)];
                }
                catch
                {
                    dForeign = 0;
                }
                double dLocal;
                try
                {
                    dLocal = (double)dvHeader[iRow][bv.axad(349401)];
                }
                catch
                {
                    dLocal = 0;
                }
                // The foreign and local columns are filled only when the foreign amount is
                // non-zero, so a non-zero local amount with a zero foreign amount prints nothing.
                // The local value goes to two columns and the foreign value to three, the last
                // through StrNumber.
                if (dForeign != 0)
                {
                    awmu[iPos][bv.axad(349288)] = dForeign.ToString(bv.axad(18363));
                    awmu[iPos][bv.axad(349401)] = dLocal.ToString(bv.axad(18363));
                    awmu[iPos][bv.axad(63532)] = dLocal.ToString(bv.axad(18363));
                    awmu[iPos][bv.axad(349439)] = dForeign.ToString(bv.axad(18363));
                    awmu[iPos][bv.axad(349287)] = objGeneralPurpose.StrNumber(dForeign.ToString());
                }

                if (iCust != -1)
                {
                    DataRowView drvCust = awnc.Customer.DefaultView[iCust];
                    awmu[iPos][bv.axad(18436)] = drvCust[bv.axad(64258)];
                    awmu[iPos][bv.axad(290973)] = drvCust[bv.axad(290973)];
                    // Five customer fields are trimmed and joined with the same separator. An
                    // empty field still adds its separator, so blanks show as adjacent separators.
                    awmu[iPos][bv.axad(349203)] = drvCust[bv.axad(64318)].ToString().Trim() + bv.axad(64276) +
                                                   drvCust[bv.axad(64308)].ToString().Trim() + bv.axad(64276) +
                                                   drvCust[bv.axad(64290)].ToString().Trim() + bv.axad(64276) +
                                                   drvCust[bv.axad(64292)].ToString().Trim() + bv.axad(64276) +
                                                   drvCust[bv.axad(64464)].ToString().Trim();
                }
                // EndEdit commits the row so that the report reads the finished values.
                awmu[iPos].EndEdit();
            }
        }

        /// <summary>
        /// Loads the header table BankR1 through a command built here and the detail table
        /// BankDetailR1 through the prepared awhs command, both keyed by the text in awlx. It then
        /// writes the awmw text onto the loaded header row.
        /// </summary>
        private void EditBank()
        {
            OdbcCommand cmsFindDocDetailDesc = new OdbcCommand();
            cmsFindDocDetailDesc.Connection = FrmMain.ConnectionStd;
            string strSQL = bv.axad(756080) + FrmMain.pszFalse + bv.axad(590413) + awio + bv.axad(590450) + awiq +
                            bv.axad(761682) + FrmMain.pszFalse + bv.axad(756586);
            cmsFindDocDetailDesc.CommandText = strSQL;

            // ODBC binds parameters by position, so the order in which they are added, not their
            // names, must match the placeholders in the command text. The same document number is
            // also set on awhs.
            cmsFindDocDetailDesc.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            cmsFindDocDetailDesc.Parameters[bv.axad(42904)].Value = awlx.Text;
            awhs.Parameters[bv.axad(42904)].Value = awlx.Text;
            awhs.Parameters[bv.axad(592936)].Value = awiq;
            awhs.Parameters[bv.axad(592928)].Value = awiq;

            try
            {
                // Both tables are emptied first so that Load starts from empty tables rather than
                // adding to the rows of an earlier print. A failure while clearing is swallowed.
                if (dsPrint.BankDetailR1.Rows.Count > 0)
                {
                    dsPrint.BankDetailR1.Clear();
                }
                if (dsPrint.BankR1.Rows.Count > 0)
                {
                    dsPrint.BankR1.Clear();
                }
            }
            catch
            {
            }

            // The shared connection is opened only when it is closed. It is closed again after
            // both loads, whatever its state was on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // Load errors are swallowed, so a failed query leaves the table empty and
                // PrintReport still binds and shows it.
                dsPrint.BankR1.Load(cmsFindDocDetailDesc.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                dsPrint.BankDetailR1.Load(awhs.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            // The account text is written to the first BankR1 row only when the load returned one.
            if (dsPrint.BankR1.Rows.Count > 0)
            {
                dsPrint.BankR1.Rows[0][bv.axad(349970)] = awmw.Text;
                dsPrint.BankR1.Rows[0].EndEdit();
            }
        }

        /// <summary>
        /// Restores the report name saved by PrintReport under the same awjt-dependent key.
        /// FindString matches items that start with the text. When nothing matches the first item
        /// is chosen, and an empty list leaves the selection untouched.
        /// </summary>
        private void SelectLastReport()
        {
            string sLastReport = "";
            if (awmt.Items.Count > 0)
            {
                if (awjt)
                {
                    sLastReport = objGeneralPurpose.GetLastReport(this.Text + bv.axad(64401));
                }
                else
                {
                    sLastReport = objGeneralPurpose.GetLastReport(this.Text + bv.axad(64404));
                }
                awmt.SelectedIndex = awmt.FindString(sLastReport);
                if (awmt.SelectedIndex == -1)
                {
                    awmt.SelectedIndex = 0;
                }
            }
        }

        private void cmbTaxType_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Editing starts only once awjl records earlier input. The account list is refreshed
            // on every change, even when no editing starts.
            if (!bIsAdding && !bIsEditing && awjl)
            {
                StartEditing();
                bUserEdited = true;
            }
            SetNewBankAccountNo();
        }

        /// <summary>
        /// Sets awmw's data source and the enabled or visible state of awmf, awmo and awmg from
        /// comboBox12, then selects an account value. It returns early when FrmMain.pbIsUpdateAC is
        /// false or awjw is set.
        /// </summary>
        private void SetNewBankAccountNo()
        {
            if (!FrmMain.pbIsUpdateAC || awjw)
            {
                return;
            }
            string s = "";
            // The selected index is shifted to match the case labels: index 0 gives case 1 (awkz),
            // index 1 gives case 2 (awla) and index 2 gives case 3 (awlb). With no selection (-1)
            // no case runs, so s stays empty and the source is unchanged.
            int iLoop = comboBox12.SelectedIndex + 1;
            switch (iLoop)
            {
                case 1:
                    awmf.Enabled = false;
                    awmo.Visible = false;
                    awmw.DataSource = awkz;
                    s = awiw;
                    awmg.Enabled = false;
                    break;
                case 2:
                    awmf.Enabled = true;
                    // In case 2, awmo becomes visible only when awiq equals the value that selects
                    // FillPaymentEntries in PrintReport. Otherwise it keeps its current
                    // visibility.
                    if (awiq == bv.axad(759273))
                    {
                        awmo.Visible = true;
                    }
                    s = awiu;
                    awmw.DataSource = awla;
                    awmg.Enabled = true;
                    break;
                case 3:
                    awmf.Enabled = true;
                    awmo.Visible = false;
                    s = awix;
                    awmw.DataSource = awlb;
                    awmg.Enabled = false;
                    break;
            }

            // A non-empty awja replaces the value chosen by the case, in every case.
            if (!String.IsNullOrEmpty(awja))
            {
                s = awja;
            }
            awmw.SelectedValue = s;
        }

        /// <summary>
        /// When the form is idle, any typed character other than Enter or Escape starts editing.
        /// Handled is not set, so the character still reaches the control.
        /// </summary>
        private void cmbDocNo_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (bIsAdding || bIsEditing)
            {
                return;
            }
            if (eventArgs.KeyChar == '\r' || eventArgs.KeyChar == '\x1b')
            {
                return;
            }
            StartEditing();
            bUserEdited = true;
        }

        private void CmbDocNo_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (!bIsAdding && !bIsEditing && awjl)
            {
                StartEditing();
            }
        }

        private void CmbProj_EditValueChanged(object eventSender, EventArgs eventArgs)
        {
            // Only changes made while awqr holds focus count, so a value set by code while focus
            // is elsewhere neither starts editing nor moves the project position.
            if (awqr.EditorContainsFocus && !bIsAdding && !bIsEditing)
            {
                StartEditing();
            }
            if (awqr.EditorContainsFocus)
            {
                CmbProj_SelectedIndexChanged(awqr.EditValue);
            }
        }

        private void CmbProj_Closed(object eventSender, DevExpress.XtraEditors.Controls.ClosedEventArgs eventArgs)
        {
            this.ProcessTabKey(true);
        }

        private void CmbProj_SelectedIndexChanged(object eventSender)
        {
            // The project position moves only when there are rows in dvHeader. Otherwise the change is
            // ignored.
            if (dvHeader.Count > 0)
            {
                // eventSender here is the edit value passed in by CmbProj_EditValueChanged, not a
                // control. awmr.Find locates that value in awmr.
                this.BindingContext[awmr].Position = awmr.Find(eventSender);
                MarkProjectChanged();
            }
        }

        private void Text_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            // Return sends a keystroke string through SendKeys. awjl is raised for every key,
            // Return included.
            if (eventArgs.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }
            awjl = true;
        }

        private void cmdCode_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            Keys KeyCode = eventArgs.KeyCode;
            // Return moves focus forward. Up or Down starts editing when the form is idle but does
            // not move focus. awjl is raised for every key.
            if (KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (eventArgs.KeyCode == Keys.Down || eventArgs.KeyCode == Keys.Up)
            {
                if (!bIsAdding && !bIsEditing)
                {
                    StartEditing();
                    bUserEdited = true;
                }
            }
            awjl = true;
        }

        private void Control_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            awjl = true;
        }

        private void txtRemarks_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            // Escape moves focus to the document-number control awlx.
            if (eventArgs.KeyCode == Keys.Escape)
            {
                awlx.Select();
            }
        }

        private void Code_Keydown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            // While bIsAdding is set, the arrow keys are swallowed so they cannot move the selection in
            // this control.
            if ((eventArgs.KeyCode == Keys.Down || eventArgs.KeyCode == Keys.Up) && bIsAdding)
            {
                eventArgs.Handled = true;
            }
        }

        private void CmbPrefix_Mouse(object eventSender, MouseEventArgs eventArgs)
        {
            awjl = true;
        }

        private void CmbCust_MouseMove(object eventSender, MouseEventArgs eventArgs)
        {
            // Moving the mouse over the customer control raises awjn, which lets the next
            // selection change there start editing and recalculate the totals.
            awjn = true;
            awjl = true;
        }

        private void CalCurrencyRate(string sCurrency)
        {
            // awjt chooses between the selling and the buying rate. Formatting FrmMain.pdDate with
            // ToShortDateString and parsing it back drops the time part, using the current culture
            // both ways.
            if (awjt)
            {
                exchangeRate = FrmMain.GetSellingRate(sCurrency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            }
            else
            {
                exchangeRate = FrmMain.GetBuyingRate(sCurrency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            }

            // A missing rate becomes 1 so that later totals are not zeroed. The warning shows only
            // when a currency was given, so an empty currency gets rate 1 with no message.
            if (exchangeRate == 0)
            {
                exchangeRate = 1;
                if (!String.IsNullOrEmpty(sCurrency))
                {
                    objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
                }
            }

            // Rate and currency are written to the current dvHeader row only when there is one
            // (Position != -1).
            if (this.BindingContext[dvHeader].Position != -1)
            {
                dvHeader[this.BindingContext[dvHeader].Position][bv.axad(16723)] = exchangeRate;
                dvHeader[this.BindingContext[dvHeader].Position][bv.axad(16761)] = sCurrency;
            }

            // textBox1 shows the final rate even when no dvHeader row exists to receive it.
            textBox1.Text = exchangeRate.ToString();
            textBox1.Refresh();
        }

        /// <summary>
        /// Filters awnd to the rows of sType and appends them to alList as code and text pairs.
        /// Some types first get an entry with an empty code. Items are added after whatever alList
        /// already holds.
        /// </summary>
        private void FillMiscList(string sType, ArrayList alList)
        {
            awnd.RowFilter = bv.axad(105567) + sType + bv.axad(5791);
            if (sType == bv.axad(105545) || sType == bv.axad(492795))
            {
                alList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            if (sType == bv.axad(29784))
            {
                // For this type the empty-code entry uses its own word and falls back to the
                // general word when that word is null or empty.
                string sWord = FrmMain.GetWord(bv.axad(492798));
                if (String.IsNullOrEmpty(sWord))
                {
                    alList.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
                }
                else
                {
                    alList.Add(new MiscTable(string.Empty, sWord));
                }
            }

            for (int iLoop = 0; iLoop < awnd.Count; iLoop++)
            {
                try
                {
                    // The language setting picks which text column is shown. A row whose code or
                    // text is not a string, such as DBNull, fails the cast and is skipped by the
                    // empty catch.
                    if (FrmMain.psLanguage == bv.axad(4583))
                    {
                        alList.Add(new MiscTable((string)awnd[iLoop][bv.axad(4916)], (string)awnd[iLoop][bv.axad(4525)]));
                    }
                    else
                    {
                        alList.Add(new MiscTable((string)awnd[iLoop][bv.axad(4916)], (string)awnd[iLoop][bv.axad(18204)]));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Walks backward so that removing a row does not shift the indexes still to visit. DBNull
        /// converts to an empty string, so a null column counts as empty and its row is removed.
        /// AcceptChanges then commits the deletions, and it also marks every other pending change
        /// in the table as unchanged.
        /// </summary>
        private void RemoveEmptyRows()
        {
            for (int iLoop = awii.Count - 1; iLoop >= 0; iLoop--)
            {
                if (String.IsNullOrEmpty(awii[iLoop].Row[bv.axad(49854)].ToString().Trim()))
                {
                    this.BindingContext[awii].RemoveAt(iLoop);
                }
            }
            awii.Table.AcceptChanges();
        }

        private void ShowOrHidePanel(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (awnp.Visible)
            {
                awnp.Visible = false;
            }
            else
            {
                awnp.Visible = true;
            }
        }

        /// <summary>
        /// Clears awji and unchecks awnh, then rolls back FrmMain.pTransaction. Any exception from
        /// the rollback, including one from a null transaction, is swallowed before the message box
        /// shows with the form title.
        /// </summary>
        private void ShowError(string szMessage)
        {
            awji = false;
            awnh.Checked = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            System.Windows.Forms.MessageBox.Show(szMessage, FrmMain.psTitle, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void CmbChqBy_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The work runs once per mouse press on CmbCust, and a selection changed without that
            // press is ignored. awjo is cleared first, so it stays cleared even when the work
            // throws. A null SelectedValue on awnb throws, and the catch skips the recalculation.
            if (awjo)
            {
                try
                {
                    awjo = false;
                    CalCurrencyRate(awnb.SelectedValue.ToString());
                    if (!bIsAdding && !bIsEditing)
                    {
                        StartEditing();
                    }
                    CalculateDocumentTotal();
                    CalculateTotals();
                }
                catch
                {
                }
            }
        }

        private void CmbCust_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            awjo = true;
        }

        private void CmbCust_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // awjn is set only by CmbCust_MouseMove, so a selection changed by code starts no
            // editing and no recalculation. awjn is then cleared until the mouse moves over the
            // control again.
            if (!bIsAdding && !bIsEditing && awjn)
            {
                StartEditing();
            }
            if (awjn)
            {
                CalculateTotals();
                bUserEdited = true;
                awjn = false;
            }
        }

        private void lstFindFrontNumber_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            FindFrontNumber();
        }

        private void FindFrontNumber()
        {
            ArrayList alList = new ArrayList();
            ConnectionState tmpState = FrmMain.ConnectionStd.State;
            if (tmpState == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Each row's first column is trimmed and listed. A read that throws for one row skips
            // only that row.
            awig = awic.ExecuteReader();
            while (awig.Read())
            {
                try
                {
                    alList.Add(awig[0].ToString().Trim());
                }
                catch { }
            }
            awig.Close();
            // The connection is closed even when it was already open on entry, since tmpState only
            // decides whether to open it.
            FrmMain.ConnectionStd.Close();

            using (FrmLastNumber tmpForm = new FrmLastNumber())
            {
                tmpForm.Text = awrk.Text;
                tmpForm.ListBoxLastNumber.DataSource = alList;
                tmpForm.ShowDialog(this);
                // A picked number is applied only when bIsAdding is set. Here it passes through
                // AddNumber, while the missing-number list below inserts its value as-is.
                if (bIsAdding && !String.IsNullOrEmpty(tmpForm.szNumber))
                {
                    awlx.ResetText();
                    awlx.SelectedText = objGeneralPurpose.AddNumber(tmpForm.szNumber);
                }
            }
        }

        private void lstLine_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            FindMissingNumber();
        }

        private void FindMissingNumber()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ArrayList alList = new ArrayList();

            // GetMissingNumberBank fills alList using awio and awiq. The wait cursor covers only
            // that lookup and is reset before the dialog opens.
            objGeneralPurpose.GetMissingNumberBank(alList, awio, awiq);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            using (FrmLastNumber tmpForm = new FrmLastNumber())
            {
                tmpForm.Text = awrc.Text;
                tmpForm.ListBoxLastNumber.DataSource = alList;
                tmpForm.ShowDialog(this);
                if (bIsAdding && !String.IsNullOrEmpty(tmpForm.szNumber))
                {
                    awlx.ResetText();
                    awlx.SelectedText = tmpForm.szNumber;
                }
            }
        }

        private void SetControlsSize(System.Object eventSender, System.EventArgs eventArgs)
        {
            // When the font has changed, control sizes are recomputed and each splitter is placed
            // just below the bottom edge of awll or awlo. Four editors then take awqz's height.
            if (FrmMain.pbFontChange)
            {
                objGeneralPurpose.ControlsSizeGet(this, iWidth, iHeight);
                objGeneralPurpose.SetSplitterLocationS(awll.Top + awll.Height, splitContainerControl1);
                objGeneralPurpose.SetSplitterLocationS(awlo.Top + awlo.Height, splitContainerControl2);
            }
            awqr.Height = awqz.Height;
            awrd.Height = awqz.Height;
            awre.Height = awqz.Height;
            awrf.Height = awqz.Height;
            // Select(0, 0) puts the caret at the start with nothing selected in each control, so
            // no text shows as highlighted after a resize.
            awlx.Select(0, 0);
            awqz.Select(0, 0);
            awmp.Select(0, 0);
            awmt.Select(0, 0);
            awnw.Select(0, 0);
            awmw.Select(0, 0);
            awnb.Select(0, 0);
            comboBox12.Select(0, 0);
            awrg.Select(0, 0);
            awrj.Select(0, 0);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The 0xFFF0 mask drops the low four bits of WParam before it is compared. For message
            // 274 with 61728 or 61488, pbIsMaximized is set false and then true only for 61488.
            // Other messages leave the flag as it was.
            if (m.Msg == 274 && (((int)m.WParam & 0xFFF0) == 61728 || ((int)m.WParam & 0xFFF0) == 61488))
            {
                FrmMain.pbIsMaximized = false;
                if (((int)m.WParam & 0xFFF0) == 61488)
                {
                    FrmMain.pbIsMaximized = true;
                }
            }
            // base.WndProc runs for every message, so the form's normal handling continues after
            // the flag is updated.
            base.WndProc(ref m);
        }

        private void txt3rdParty_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Leaving this field recalculates the totals only while adding or editing.
            if (bIsAdding || bIsEditing)
            {
                CalculateTotals();
            }
        }

        private void lblItemRow1_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            FindFrontNumber();
        }

        private void lblItemRow2_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            FindMissingNumber();
        }

        private void cmdPAY_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (!bIsAdding && !bIsEditing && awjl)
            {
                StartEditing();
            }
            // When awjl and FrmMain.pbIsCheckDateJD are both set, awlv takes awmg's value with its
            // time part dropped by Date.
            if (awjl && FrmMain.pbIsCheckDateJD)
            {
                awlv.Value = awmg.Value.Date;
            }
        }
    }
}
