/*
 * Builds report data rows from a bank transaction, manages report selection and design, and
 * handles the deposit form's input, currency and window events. BDPayment and BDRepaint each clear
 * the temporary report table and then fill one new dtmreps row. BDPayment reads the current
 * transaction and currency positions, while BDRepaint reads the filtered list row and looks up its
 * currency. Many handlers share the mode flags blNewMode, blLoading, blKeyInput and blMouseInput,
 * which decide whether an edit calls StartEditing and sets blModified. Resize, Activated and
 * cin_Click hide and show tabForm, and WndProc and cin_Click share the maximize flags.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	public partial class FrmBankDeposit : MDIForm
	{
		#region BDPayment

        /// <summary>
        /// Fills one report row from the transaction currently selected in dvReceiptMain, with its
        /// detail lines spread across numbered columns. The bank id comes from the first detail
        /// row, so dvReceiptDetail must hold at least one row or the index throws.
        /// </summary>
        private void BDPayment()
        {
            int iR;
            int iM;
            int iIndex;
            int iW;
            int iData;
            double TaxAmount = 0d;
            double Total = 0d;
            double TotalDeduct = 0d;

            // Prepares the report lines on xrmr before its data table is cleared and refilled.
            FrmMain.SetReportLines(xrmr);

            // Only a non-empty table is cleared, and any failure while clearing is ignored so the
            // fill still runs.
            if (dsrptmr.Tables["TempM_Reps"].Rows.Count > 0)
            {
                try
                {
                    dsrptmr.Tables["TempM_Reps"].Clear();
                }
                catch
                {
                }
            }
            // iData is never changed after this, so SeqNoLast is always written as 1.
            iData = 1;
            // The binding positions of the current transaction and current currency row select
            // which rows feed the report row.
            iR = BindingContext[dvReceiptMain].Position;
            iM = BindingContext[dmcurrency].Position;
            // AddNew appends a row through the currency manager, and the new row's position
            // becomes iIndex for every write below.
            BindingContext[dtmreps].AddNew();
            iIndex = BindingContext[dtmreps].Position;
            dtmreps[iIndex]["TId"] = dvReceiptMain[iR]["TId"];
            dtmreps[iIndex]["TNo"] = dvReceiptMain[iR]["TNo"];
            dtmreps[iIndex]["GLId"] = dvReceiptMain[iR]["GLId"];
            dtmreps[iIndex]["GLGroup"] = dvReceiptMain[iR]["GLGroup"];
            dtmreps[iIndex]["RType"] = dvReceiptMain[iR]["RType"];
            dtmreps[iIndex]["BankId"] = dvReceiptDetail[0]["GLId"];
            dtmreps[iIndex]["CompanyId"] = dmcurrency[iM]["CompanyId"];
            dtmreps[iIndex]["CurrencyId"] = dmcurrency[iM]["CurrencyId"];
            dtmreps[iIndex]["CurrencyName"] = dmcurrency[iM]["Name"];
            dtmreps[iIndex]["CurrencySymbol"] = dmcurrency[iM]["Symbol"];
            dtmreps[iIndex]["CurrencySymbol2"] = dmcurrency[iM]["Symbol2"];
            dtmreps[iIndex]["CurrencySymbol3"] = dmcurrency[iM]["Symbol3"];
            // iW numbers the column set for each detail line, starting at 1.
            iW = 1;
            {
                string strDebit;
                string intSeqNo;
                string strAmount;
                string strLine;

                for (int iRow = 0; iRow < dvReceiptDetail.Count; iRow++)
                {
                    // Column names are built from the line counter, so the first detail row writes
                    // GLDebit1, SeqNo1 and Amount1, and the second writes GLDebit2, SeqNo2 and
                    // Amount2.
                    strDebit = "GLDebit" + iW.ToString();
                    intSeqNo = "SeqNo" + iW.ToString();
                    strAmount = "Amount" + iW.ToString();
                    strLine = bv.axad(58821) + iW.ToString();
                    dtmreps[iIndex][strDebit] = dvReceiptDetail[iRow]["GLId"];
                    dtmreps[iIndex][intSeqNo] = dvReceiptDetail[iRow]["SeqNo"];
                    // A null or non-double Amount makes the cast throw, and that line then counts
                    // as 0.
                    try
                    {
                        Total = (double)dvReceiptDetail[iRow]["Amount"];
                    }
                    catch
                    {
                        Total = 0d;
                    }
                    dtmreps[iIndex][strAmount] = Total.ToString(bv.axad(18363));
                    dtmreps[iIndex][strLine] = iW.ToString();
                    // TotalDeduct sums all detail amounts, so lines of 100 and 50 give 150.
                    TotalDeduct += Total;
                    iW = iW + 1;
                }
            }

            // If TRecv is null or not a double, TaxAmount stays 0.
            try
            {
                TaxAmount = (double)dvReceiptMain[iR]["TRecv"];
            }
            catch
            {
            }
            // The header total is Amount plus TTax, so an amount of 1000 with tax of 100 gives a
            // Total of 1100.
            try
            {
                Total = (double)dvReceiptMain[iR]["Amount"];
                Total += (double)dvReceiptMain[iR]["TTax"];
            }
            catch
            {
            }

            // TaxAmount stores the raw TRecv value, while SubTotal subtracts the parsed TaxAmount.
            // With a TRecv of 100 and a Total of 1100, SubTotal is 1000.
            dtmreps[iIndex]["TaxAmount"] = dvReceiptMain[iR]["TRecv"];
            dtmreps[iIndex][bv.axad(57317)] = 0;
            dtmreps[iIndex]["SubTotal"] = Total - TaxAmount;
            dtmreps[iIndex]["TotalDeduct"] = TotalDeduct;
            dtmreps[iIndex]["Total"] = Total;
            dtmreps[iIndex]["SeqNoLast"] = iData;
            // The amount in words is built from the string form of Total.
            dtmreps[iIndex]["AmtWord"] = generalPurpose.StrNumber(Total.ToString());

            // Committing the edit can fail on column constraints, and the failure is reported in a
            // warning box instead of being thrown.
            try
            {
                dtmreps[iIndex].EndEdit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Does the same fill as BDPayment but for the row selected in the filtered list. It
        /// narrows dvReceiptLines to that transaction's lines and looks up the currency by the
        /// row's RType.
        /// </summary>
        private void BDRepaint()
        {
            int iR;
            int iM;
            int iIndex;
            int iW;
            int iData;
            double TaxAmount = 0d;
            double Total = 0d;
            double TotalDeduct = 0d;

            FrmMain.SetReportLines(xrmr);

            if (dsrptmr.Tables["TempM_Reps"].Rows.Count > 0)
            {
                try
                {
                    dsrptmr.Tables["TempM_Reps"].Clear();
                }
                catch
                {
                }
            }
            iData = 1;
            // The row comes from dvReceiptFilter's binding position, not from dvReceiptMain.
            iR = BindingContext[dvReceiptFilter].Position;
            // Limits dvReceiptLines to lines whose transaction id equals this row's TId. The
            // filter is reset to empty at the end of the method.
            dvReceiptLines.RowFilter = bv.axad(583916) + dvReceiptFilter[iR]["TId"].ToString() + "'";
            // DataView.Find searches on the view's sort key and returns -1 when no row matches.
            iM = dmcurrency.Find(dvReceiptFilter[iR]["RType"]);
            // With no matching currency the method returns before adding a report row, and the
            // line filter set above is left in place.
            if (iM == -1)
                return;

            BindingContext[dtmreps].AddNew();
            iIndex = BindingContext[dtmreps].Position;
            dtmreps[iIndex]["TId"] = dvReceiptFilter[iR]["TId"];
            dtmreps[iIndex]["TNo"] = dvReceiptFilter[iR]["TNo"];
            dtmreps[iIndex]["GLId"] = dvReceiptFilter[iR]["GLId"];
            dtmreps[iIndex]["GLGroup"] = dvReceiptFilter[iR]["GLGroup"];
            dtmreps[iIndex]["RType"] = dvReceiptFilter[iR]["RType"];
            dtmreps[iIndex]["CompanyId"] = dmcurrency[iM]["CompanyId"];
            dtmreps[iIndex]["CurrencyId"] = dmcurrency[iM]["CurrencyId"];
            dtmreps[iIndex]["CurrencyName"] = dmcurrency[iM]["Name"];
            dtmreps[iIndex]["CurrencySymbol"] = dmcurrency[iM]["Symbol"];
            dtmreps[iIndex]["CurrencySymbol2"] = dmcurrency[iM]["Symbol2"];
            dtmreps[iIndex]["CurrencySymbol3"] = dmcurrency[iM]["Symbol3"];
            iW = 1;
            {
                string strDebit;
                string intSeqNo;
                string strAmount;
                string strLine;

                // Same column naming as BDPayment, numbered by iW over the filtered lines.
                for (int iRow = 0; iRow < dvReceiptLines.Count; iRow++)
                {
                    strDebit = "GLDebit" + iW.ToString();
                    intSeqNo = "SeqNo" + iW.ToString();
                    strAmount = "Amount" + iW.ToString();
                    strLine = bv.axad(58821) + iW.ToString();
                    dtmreps[iIndex][strDebit] = dvReceiptLines[iRow]["GLId"];
                    dtmreps[iIndex][intSeqNo] = dvReceiptLines[iRow]["SeqNo"];
                    try
                    {
                        Total = (double)dvReceiptLines[iRow]["Amount"];
                    }
                    catch
                    {
                        Total = 0d;
                    }
                    dtmreps[iIndex][strAmount] = Total.ToString(bv.axad(18363));
                    dtmreps[iIndex][strLine] = iW.ToString();
                    TotalDeduct += Total;
                    iW = iW + 1;
                }
            }

            try
            {
                TaxAmount = (double)dvReceiptFilter[iR]["TRecv"];
            }
            catch
            {
            }
            try
            {
                Total = (double)dvReceiptFilter[iR]["Amount"];
                Total += (double)dvReceiptFilter[iR]["TTax"];
            }
            catch
            {
            }

            dtmreps[iIndex]["TaxAmount"] = dvReceiptFilter[iR]["TRecv"];
            dtmreps[iIndex][bv.axad(57317)] = 0;
            dtmreps[iIndex]["SubTotal"] = Total - TaxAmount;
            dtmreps[iIndex]["TotalDeduct"] = TotalDeduct;
            dtmreps[iIndex]["Total"] = Total;
            dtmreps[iIndex]["SeqNoLast"] = iData;
            dtmreps[iIndex]["AmtWord"] = generalPurpose.StrNumber(Total.ToString());

            try
            {
                dtmreps[iIndex].EndEdit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            // Removes the line filter so dvReceiptLines shows all rows again.
            dvReceiptLines.RowFilter = "";
        }

        #endregion

		#region Tools Methods

        /// <summary>
        /// Select the last used report of this form
        /// </summary>
        private void SelectLastReport()
        {
            // With no report types listed, nothing is selected.
            string szReport = "";
            if (cboRepType.Items.Count <= 0)
                return;

            // The key for the stored last report is the form text plus a suffix, and list mode and
            // detail mode use different suffixes.
            if (blListMode)
                szReport = generalPurpose.GetLastReport(this.Text + bv.axad(64401));
            else
                szReport = generalPurpose.GetLastReport(this.Text + bv.axad(64404));

            // FindString returns -1 when the saved name is not in the list, and the first report
            // is then used.
            cboRepType.SelectedIndex = cboRepType.FindString(szReport);
            if (cboRepType.SelectedIndex == -1)
                cboRepType.SelectedIndex = 0;
        }

        /// <summary>
        /// Assign the object list that belongs to the selected object type
        /// </summary>
        private void SetObjectSource()
        {
            // Returns while the form is busy, so the object list is not rebound in the middle of
            // an operation.
            if (blBusy)
                return;

            string szValue = "";
            // Adds 1 so the cases match the object types 1 to 3. With no selection (index -1) no
            // case runs, and only the default id below can be applied.
            switch (comboBox12.SelectedIndex + 1)
            {
                case 1:
                    txtObject.Enabled = false;
                    lblObjectNote.Visible = false;
                    cboObject.DataSource = objectList1;
                    szValue = szObjectId1;
                    btnObject.Enabled = false;
                    break;
                case 2:
                    txtObject.Enabled = true;
                    // The note label is shown for type 2 only when szRType equals a specific value
                    // from bv.axad.
                    if (szRType == bv.axad(651013))
                        lblObjectNote.Visible = true;
                    szValue = szObjectId2;
                    cboObject.DataSource = objectList2;
                    btnObject.Enabled = true;
                    break;
                case 3:
                    txtObject.Enabled = true;
                    lblObjectNote.Visible = false;
                    szValue = szObjectId3;
                    cboObject.DataSource = objectList3;
                    btnObject.Enabled = false;
                    break;
            }
            // A non-empty szObjectIdDefault takes priority over the id stored for the chosen type.
            if (!string.IsNullOrEmpty(szObjectIdDefault))
                szValue = szObjectIdDefault;

            cboObject.SelectedValue = szValue;
        }

        /// <summary>
        /// Select the currency of the transaction
        /// </summary>
        private void SelectCurrency(object value)
        {
            // Does nothing while no transaction rows are loaded.
            if (dvReceiptMain.Count > 0)
            {
                // Moves the currency binding to the matching row, or to -1 when Find finds none,
                // and then applies it.
                BindingContext[dmcurrency].Position = dmcurrency.Find(value);
                ApplyCurrency();
            }
        }

		/// <summary>
		/// Detect Exceptional condition of Transcation and Reset Exchange Rate
		/// </summary>
		/// <param name="aszCurrencyID"></param>
		private void AssignExchangeRate(string aszCurrencyID)
		{
			// The rate is looked up for today's date. Parsing the short date string drops the time
			// part.
			dblExRate = FrmMain.GetSellingRate(aszCurrencyID, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
			// A missing rate, returned as 0, is replaced by 1 so amounts convert unchanged.
			if (dblExRate == 0)
				dblExRate = 1;

            tbExchangeR.Text = dblExRate.ToString();
            tbExchangeR.Refresh();

			// With no current transaction row, only the text box is updated.
			if (this.BindingContext[this.dvReceiptMain].Position == -1)
				return;

			this.dvReceiptMain[this.BindingContext[this.dvReceiptMain].Position]["Exchange"] = dblExRate;
			this.dvReceiptMain[this.BindingContext[this.dvReceiptMain].Position]["CurrId"] = aszCurrencyID;
		}

        /// <summary>
        /// Populate Misc Table
        /// </summary>
        /// <param name="aszObject"></param>
        /// <param name="alMiscX"></param>
        private void MiscPayment(string aszObject, System.Collections.ArrayList alMiscX)
        {
            // dv refers to the same view as dvRecType, so the filter set here also limits the loop
            // below to the given RpType.
            DataView dv = dvRecType;

            dv.RowFilter = "RpType='" + aszObject + "'";

            // Types P and D get an empty-key placeholder entry first.
            if (aszObject == "P" | aszObject == "D") //Withdraw/Payment | Deposit/Receive
                alMiscX.Add(new MiscTable(string.Empty, FrmMain.GetWord("SELECT_PLS")));

            // Type D gets a second empty-key entry: the translated receipt-from text, or the
            // select prompt again when that text is empty.
            if (aszObject == "D") //Deposit/Receive
            {
                string aszX = FrmMain.GetWord("RECEIPT_FROM");
                if (string.IsNullOrEmpty(aszX))
                    alMiscX.Add(new MiscTable( string.Empty, FrmMain.GetWord("SELECT_PLS")));
                else
                    alMiscX.Add(new MiscTable(string.Empty, aszX));
            }

            for (var i = 0; i < dvRecType.Count; i++)
            {
                try
                {
                    // The English language setting uses NoName, and every other setting uses
                    // NyName. A row whose values cannot be cast to string is skipped.
                    if (FrmMain.psLanguage == "E")
                        alMiscX.Add(new MiscTable((string)dvRecType[i]["RpType"], (string)dvRecType[i]["NoName"]));
                    else
                        alMiscX.Add(new MiscTable((string)dvRecType[i]["RpType"], (string)dvRecType[i]["NyName"]));
                }
                catch
                {
                }
            }
        }

		/// <summary>
		/// Delete Blank account row
		/// </summary>
		private void DeleteBlankRow()
		{
			// Walks backwards so removing a row does not shift the indexes of rows not yet
			// visited.
			for (var i = this.dvReceiptDetail.Count - 1; i >= 0; --i)
			{
				// A detail row whose TNo is empty or only whitespace counts as blank and is
				// removed.
				var aszFalse = dvReceiptDetail[i].Row["TNo"].ToString().Trim();
				if (string.IsNullOrEmpty(aszFalse))
				{
					this.BindingContext[this.dvReceiptDetail].RemoveAt(i);
				}
			}
			// Commits the removals so the deleted rows no longer remain pending as changes in the
			// table.
			this.dvReceiptDetail.Table.AcceptChanges();
		}

        /// <summary>
        /// Open the report designer for the selected report
        /// </summary>
        private void DesignReport()
        {
            // Clears the remembered report name and shows a wait cursor while the report is built.
            szLastReport = "";
            Cursor.Current = Cursors.WaitCursor;
            xrmr = new RepAccount();
            // Loads the report definition for the selected report id into a new report object.
            generalPurpose.CreateReport(xrmr, int.Parse(cboRepType.SelectedValue.ToString()));

            DataTable dtTable;
            // The report's Tag decides which data shape the designer gets. Each branch clones
            // tables, which copies their structure without rows, so the designer sees the schema
            // only.
            if (xrmr.Tag.ToString() == bv.axad(756032))
            {
                DataSet dsList = new DataSet();
                dtTable = dvReportList.Table.Clone();
                dsList.Tables.Add(dtTable);
                xrmr.DataSource = dsList;
                xrmr.DataMember = dtTable.TableName;
            }
            else if (xrmr.Tag.ToString() == bv.axad(756088))
            {
                // The deposit shape holds two cloned tables linked by a relation on TId, with the
                // first table as the report's data member.
                BDDataSet1 dsDeposit = new BDDataSet1();
                dtTable = dsBankDeposit.Tables[bv.axad(336274)].Clone();
                dsDeposit.Tables.Add(dtTable);
                dtTable = dsBankDeposit.Tables[bv.axad(336277)].Clone();
                dsDeposit.Tables.Add(dtTable);
                DataColumn dcParent = dsDeposit.Tables[bv.axad(336274)].Columns["TId"];
                DataColumn dcChild = dsDeposit.Tables[bv.axad(336277)].Columns["TId"];
                DataRelation relation = new DataRelation(bv.axad(336680), dcParent, dcChild);
                dsDeposit.Relations.Add(relation);
                xrmr.DataSource = dsDeposit;
                xrmr.DataMember = bv.axad(336274);
            }
            else if (xrmr.Tag.ToString() == bv.axad(651064))
            {
                DataSet dsReps = new DataSet();
                dtTable = dtmreps.Table.Clone();
                dsReps.Tables.Add(dtTable);
                xrmr.DataSource = dsReps;
                xrmr.DataMember = dtTable.TableName;
            }
            else
            {
                dtTable = dvReports.Table.Clone();
                xrmr.DataSource = dtTable;
            }

            // The designer receives the report id and report type, and opens the prepared report.
            ReportDesigner rd = new ReportDesigner();
            rd.iID = int.Parse(cboRepType.SelectedValue.ToString());
            rd.szRepType = szReportType;
            rd.xrDesignPanel.OpenReport(xrmr);
            try
            {
                // The finally block still refreshes the list and disposes the designer if the
                // dialog throws.
                rd.ShowDialog();
            }
            finally
            {
                // A new name is set only when the designer saved under one, and the list is then
                // reloaded and that report selected.
                if (!string.IsNullOrEmpty(rd.szNewName))
                    RefreshReportList(rd.szNewName);
                rd.Dispose();
            }
        }

        /// <summary>
        /// Reload the report list and select the given report
        /// </summary>
        private void RefreshReportList(string szName)
        {
            // Refreshes only while the first tab is shown and a report is selected.
            if (tabForm.SelectedIndex != 0)
                return;
            if (cboRepType.SelectedIndex == -1)
                return;

            // Rebuilds the combo list for the current mode before searching for the new name.
            if (blListMode)
                SetComboList(false);
            else
                SetComboListShort(false);

            cboRepType.SelectedIndex = cboRepType.FindString(szName);
        }
        #endregion


        #region "One event"
        /// <summary>
        /// Marks the save as failed, tries to roll back the shared transaction, and shows the
        /// message. Errors from the rollback are ignored so the message is always shown.
        /// </summary>
        private void ErrorMessage(string aszEMsg)
		{
			blSaveOk = false;
			try
			{
				FrmMain.pTransaction.Rollback();
			}
			catch
			{
			}
            MessageBox.Show(aszEMsg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}
		#endregion

		#region Event Handlers

        private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only keyed input on an existing, loaded record starts editing and marks it modified.
            // The object list is rebound in every case.
            if (!blNewMode && !blLoading && blKeyInput)
            {
                StartEditing();
                blModified = true;
            }
            SetObjectSource();
        }

		/// <summary>
		/// This event is used to controll foreign currency rate
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bycbcurr_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Acts only after a mouse click on the combo has set blCurrencyClicked. The flag is
			// cleared first, so each click handles one committed selection.
			if (blCurrencyClicked)
			{
				try
				{
					blCurrencyClicked = false;
					// Sets the exchange rate for the new currency before the object list and
					// totals are recomputed. Any exception in this sequence is ignored.
					AssignExchangeRate(bycbcurr.SelectedValue.ToString());

					if (!blNewMode && !blLoading)
					{
						StartEditing();
						blModified = true;
					}
                    SetObjectSource();
                    CalculateTotal();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// This event is used to detect mouse action on foreign currency
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bycbcurr_MouseClick(object sender, MouseEventArgs e)
		{
			// Arms the selection handler above so that only a mouse choice changes the rate.
			blCurrencyClicked = true;
		}

		private void byflocalcurr_Click(object sender, EventArgs e)
		{
			// Toggles the visibility of glcurrency.
			if (this.glcurrency.Visible)
			{
				this.glcurrency.Visible = false;
				return;
			}
            this.glcurrency.Visible = true;
		}

		/// <summary>
		/// Action for getting voucher number
		/// </summary>
        private void tbNumberClick(object sender, EventArgs e)
        {
            GetLastOrMissingInvoice();
        }

		/// <summary>
		/// action for getting used voucher no
		/// </summary>
		private void GetLastOrMissingInvoice()
		{
			// Reads the used numbers from cmdUsedNumbers into a list, opening the shared
			// connection only if it is closed. The reader and the connection are both closed
			// afterwards.
			System.Collections.ArrayList alYYY = new System.Collections.ArrayList();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			drNumbers = cmdUsedNumbers.ExecuteReader();

			while (drNumbers.Read())
			{
				try
				{
                    // The first column of each row is trimmed before it is added, and rows that
                    // fail to convert are skipped.
                    alYYY.Add(drNumbers[0].ToString().Trim());
				}
				catch
				{
				}
			}
			drNumbers.Close();
			FrmMain.ConnectionStd.Close();
            using (FrmLastNumber fln05 = new FrmLastNumber())
			{
				var groupBox1Text = label2.Text;
                fln05.Text = groupBox1Text;
                fln05.ListBoxLastNumber.DataSource = alYYY;
                fln05.ShowDialog(this);
                // The number picked from the list is used only in new mode, and it is passed
                // through AddNumber before it is put in the number box.
                if (blNewMode && !string.IsNullOrEmpty(fln05.szNumber))
                {
                    tbNumbert.ResetText();
                    tbNumbert.Text = generalPurpose.AddNumber(fln05.szNumber);
                }
            }
		}

        private void bfmissing_Click(object sender, EventArgs e)
        {
            GetUnusedValuechers();
        }

        /// <summary>
        /// Collects the missing numbers for the current transaction type and RType, and shows them
        /// in the same list dialog.
        /// </summary>
        private void GetUnusedValuechers()
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Collections.ArrayList alTemp = new System.Collections.ArrayList();
            generalPurpose.GetMissingNumberGL(alTemp, szTransType, szRType);
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber fln = new FrmLastNumber())
            {
                fln.Text = rbcredit.Text;
                fln.ListBoxLastNumber.DataSource = alTemp;
                fln.ShowDialog(this);
                // Unlike the used-number list, the picked number is put in the box unchanged, and
                // only in new mode.
                if (blNewMode && !string.IsNullOrEmpty(fln.szNumber))
                {
                    tbNumbert.ResetText();
                    tbNumbert.Text = fln.szNumber;
                }
            }
        }

        private void FrmBankDeposit_Resize(object sender, EventArgs e)
        {
            // While maximized, the layout is redone only when the form is busy.
            if (blMaximized && !blBusy)
                return;

            // tabForm stays hidden until ResizeEnd, Activated or the cin_Click thread shows it
            // again.
            tabForm.Visible = false;
            // Control sizes and splitter positions are recomputed only after a font change.
            if (FrmMain.pbFontChange)
            {
                generalPurpose.ControlsSizeGet(this, alxe, alxd);
                generalPurpose.SetSplitterLocationS(panelHeader.Top + panelHeader.Height, splitContainerControl1);
                generalPurpose.SetSplitterLocationS(panelDetail.Top + panelDetail.Height, splitContainerControl2);
            }
            // Makes the editors' heights match the height of the date box and the description box.
            tbNumbert.Height = tbDate.Height;
            lueCurrency.Height = tbDescription.Height;
            lueAccount.Height = tbDescription.Height;
            lueContraAccount.Height = tbDescription.Height;
            lueLocation.Height = tbDescription.Height;
            // Select(0, 0) clears any highlighted text left by the relayout.
            tbDescription.Select(0, 0);
            cboBank.Select(0, 0);
            cboRepType.Select(0, 0);
            cboObject.Select(0, 0);
            bycbcurr.Select(0, 0);
            comboBox12.Select(0, 0);
            cboFilter1.Select(0, 0);
            cboFilter2.Select(0, 0);
        }

        private void FrmBankDeposit_ResizeEnd(object sender, EventArgs e)
        {
            tabForm.Visible = true;
        }

        private void FrmBankDeposit_Activated(object sender, EventArgs e)
        {
            // Runs the resize layout on activation, then shows the tabs and focuses the number
            // box.
            FrmBankDeposit_Resize(sender, e);
            tabForm.Visible = true;
            tbNumbert.Select();
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of a system command's WParam are used by Windows itself, so
                // they are masked off before comparing.
                int iCommand = (int)m.WParam & 0xFFF0;
                // Restore sets pbIsMaximized to false and maximize sets it to true. Other commands
                // leave it unchanged.
                if (iCommand == SC_RESTORE | iCommand == SC_MAXIMIZE)
                {
                    FrmMain.pbIsMaximized = false;
                    if (iCommand == SC_MAXIMIZE)
                        FrmMain.pbIsMaximized = true;
                }
            }
            // All messages still go to the base handler.
            base.WndProc(ref m);
        }

		private void cin_Click(object sender, EventArgs e)
		{
			// Does nothing when both the global and the form maximize flags are set.
			if (FrmMain.pbIsMaximized && blMaximized)
				return;

			blMaximized = false;
			bool blFormMaximized = false;
			// Reads the window state on the UI thread before the worker thread starts.
			if (WindowState == FormWindowState.Maximized)
            {
                blFormMaximized = true;
            }

			// The worker thread sets blMaximized from this value and shows tabForm after a short
			// delay.
			new Thread(() => ThreadMethod(blFormMaximized)).Start();
		}

        /// <summary>
        /// Method for cin_Click
        /// This method has to be invoked from another thread.
        /// </summary>
        /// <param name="avv"></param>
        private void ThreadMethod(bool avv)
		{
			int TTimeOut = 200;
			// Waits 200 ms before restoring the flag and the tab control.
			Thread.Sleep(TTimeOut);
			blMaximized = avv;
            try
            {
                // Invoke runs the UI change on tabForm's thread. Any failure, such as a handle
                // that is no longer valid, is ignored.
                tabForm.Invoke(new MethodInvoker(ThreadMobjSecondEvents));
            }
            catch
            {
            }
		}

        private void ThreadMobjSecondEvents()
        {
            tabForm.Visible = true;
        }

		/// <summary>
		/// action for forceit to adjust to local rate
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Totals are recomputed only once the form is ready, and a loaded record is marked
			// modified.
			if (blFormReady)
			{
                SetObjectSource();
                CalculateTotal();
				if (!blNewMode && !blLoading)
				{
					StartEditing();
					blModified = true;
				}
			}

			// The three local-rate controls are enabled only while the box is checked.
			if (checkBox1.Checked)
			{
				localcryrate.Enabled = true;
				localactual.Enabled = true;
				cbadjust.Enabled = true;
			}
			else
			{
                localcryrate.Enabled = false;
                localactual.Enabled = false;
				cbadjust.Enabled = false;
			}
		}

		/// <summary>
		/// action for calculate amount
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// Recalculates only in new mode or while loading.
			if (blNewMode || blLoading)
			{
				SetObjectSource();
				CalculateTotal();
			}
		}

		private void lueCurrency_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			lueCurrency.Focus();
		}

		private void lueCurrency_EditValueChanged(object sender, EventArgs e)
		{
			// Only changes made while the editor has focus count as user changes, so changes made
			// from code do not start editing or change the currency.
			if (lueCurrency.EditorContainsFocus)
			{
				if (!blNewMode && !blLoading)
					StartEditing();
			}
			if (lueCurrency.EditorContainsFocus)
				SelectCurrency(lueCurrency.EditValue);
		}

		private void lueCurrency_Closed(object sender, ClosedEventArgs e)
		{
			// Moves focus to the next control when the currency list closes.
			ProcessTabKey(true);
		}

		private void Amount_EditValueChanged(object sender, EventArgs e)
		{
			// blMouseInput is set by Amount_MouseDown and cleared after one recalculation, so
			// later changes made from code do not recompute.
			if (!blNewMode && !blLoading && blMouseInput)
				StartEditing();

			if (blMouseInput)
			{
				CalculateTotal();
				blModified = true;
				blMouseInput = false;
			}
		}

		private void textBox5_Change(object sender, EventArgs e)
		{
			// Starts editing only for keyed input on an existing, loaded record.
			if ((!blNewMode) && !blLoading && blKeyInput)
			{
				StartEditing();
			}
        }

		private void textBox5_KeyDown(object sender, KeyEventArgs e)
		{
			Keys aKey = e.KeyCode;
			switch (aKey)
			{
				case Keys.Enter:
					// On Enter, sends a keystroke from bv.axad through SendKeys.
					SendKeys.Send(bv.axad(64415));
					break;
			}
			blKeyInput = true;
		}

		private void textBox5_KeyUp(object sender, KeyEventArgs e)
		{
			Keys aKey = e.KeyCode;

			switch (aKey)
			{
				case Keys.Enter:
                    // Enter moves focus to the next control.
                    ProcessTabKey(true);
					break;
				default:
					// The up and down arrows can change a selection, so they mark an existing
					// record as modified.
					if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Up))
					{
						if (!blNewMode && !blLoading)
						{
							StartEditing();
							blModified = true;
						}
					}
					break;
			}
			blKeyInput = true;
		}

		private void Input_Enter(object sender, EventArgs e)
		{
			blKeyInput = true;
		}

		private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((!blNewMode) && !blLoading)
			{
				switch (e.KeyChar)
				{
					// Enter (13) and Escape (27) do not count as edits. Any other character starts
					// editing an existing record.
					case (char)13:
					case (char)27:
						break;
					default:
						StartEditing();
						blModified = true;
						break;
				}
			}
		}

		private void tbNumber_KeyUp(object sender, KeyEventArgs e)
		{
			// Escape selects the number box.
			if (e.KeyCode == Keys.Escape)
			{
				tbNumbert.Select();
			}
		}

		private void Input_MouseDown(object sender, MouseEventArgs e)
		{
			blKeyInput = true;
		}

		private void Amount_MouseDown(object sender, MouseEventArgs e)
		{
			// Flags mouse input so that the next Amount value change is treated as a user edit.
			blMouseInput = true;
			blKeyInput = true;
		}
        #endregion
	}
}
