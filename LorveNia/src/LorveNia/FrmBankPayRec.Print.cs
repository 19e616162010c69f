/*
 * Builds and shows the printed output for the bank payment and receipt form, and handles the
 * editor events that put the form into edit mode. PrintVoucher picks a layout from asxe and keeps
 * a cached RepAccount in aspi, rebuilding it only when the layout text changes. It then branches
 * on the report's Tag to one fill method, which writes rows into a bound table, and binds that
 * data before a preview or print dialog. The fill methods add rows through this.BindingContext
 * AddNew and Position and commit them with EndEdit. PrintTotalReport and PrintInvoiceReport spread
 * detail lines across several rows, FrmMain.piReportLine lines per row. The event handlers share
 * the flags asth, bClicked and astp to decide when StartEditing runs, and SetExchangeRate stores a
 * rate on the current asrg row.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	public partial class FrmBankPayRec : MDIForm
	{
		/// <summary>
		/// Returns without printing when no layout is selected in asxe, when the first tab is
		/// active and asrf is empty, or when the tab at index 3 is active and asxx is empty. The
		/// report is fully rebuilt from current data on every call; only the RepAccount object is
		/// reused.
		/// </summary>
		private void PrintVoucher()
		{
            if (asxe.SelectedIndex == -1 || (asrf.Count == 0 && tabMain.SelectedIndex == 0) || (asxx.Count == 0 && tabMain.SelectedIndex == 3))
                return;

			Cursor.Current = Cursors.WaitCursor;
            
            // atia holds the text of the last layout used, so a new RepAccount is created, and the
            // choice saved, only when the selection changes. Printing again with the same layout
            // reuses aspi together with its Tag.
            if (atia != asxe.Text)
			{
                atia = asxe.Text;

                // The saved key is the form text plus a voucher type chosen by astq, so payment
                // and receipt modes each remember their own last layout. SelectLastReport reads
                // back the same two keys.
                if (astq)
                    objGeneralPurpose.SaveLastReport(this.Text + CmnVchType.BankPaymentVoucher, asxe.Text);
                else
                    objGeneralPurpose.SaveLastReport(this.Text + CmnVchType.BankReceiptVoucher, asxe.Text);

                aspi = new RepAccount();
                // int.Parse throws a FormatException if the selected value is not a whole number.
                objGeneralPurpose.CreateReport(aspi, int.Parse(asxe.SelectedValue.ToString()));
			}

            // The Tag set on the report decides which fill method runs and which data is bound.
            // Any tag not matched by the first three branches falls through to FillVoucherReport
            // and asxf.
            if (aspi.Tag.ToString() == AcsVchGrp.BankPayRec)
            {
                if (tabMain.SelectedIndex == 0)
                {
                    // The selected asxh value is copied into assw only when FrmMain.pbIsUpdateAC
                    // is set and asxh has a selection.
                    if (FrmMain.pbIsUpdateAC && asxh.SelectedIndex != -1)
                    {
                        assw = asxh.SelectedValue.ToString();
                    }

                    // asrs is compared with CmnVchTypePrefix.BankPayment in one branch and with
                    // CmnVchType.BankPaymentVoucher in the other. If it matches neither, no fill
                    // runs and asxz is bound with the rows it already holds.
                    if (asrs == CmnVchTypePrefix.BankPayment)
                    {
                        FillJournalEntries();
                    }
                    else if (asrs == CmnVchType.BankPaymentVoucher)
                    {
                        FillReceiptEntries();
                    }
                }
                else
                {
                    LoadLedgerLines();
                }

                aspi.DataSource = asxz;
                // DataMember is the table name of asxz, so the report binds to that one table
                // within the source.
                aspi.DataMember = asxz.Table.TableName;
            }
            else if (aspi.Tag.ToString() == CmnTables.BnkReceipt)
            {
                FillBankReport();

                aspi.DataSource = asyv;
                // This branch binds the report to asyv and selects the TblMasterCommon.Bank
                // member. FillBankReport fills the BankR1 and BankDetailR1 tables of asyv.
                aspi.DataMember = TblMasterCommon.Bank;
            }
            else if (aspi.Tag.ToString() == AcsTables.PaymentVoucher)
			{
                // On the first tab the lines come from asrf (PrintTotalReport). On any other tab
                // they come from filtered BankDetailR rows for the current asxx entry
                // (PrintInvoiceReport).
                if (tabMain.SelectedIndex == 0)
                    PrintTotalReport();
                else
                    PrintInvoiceReport();

                aspi.DataSource = asyx;
            }
			else
			{
				FillVoucherReport();

                aspi.DataSource = asxf;
			}

			// This call runs after the data source is set and before the document is built.
			FrmMain.SetRepAccount(aspi);

            ReportPrintTool pt = new ReportPrintTool(aspi);
            // Passing false builds the pages in the foreground, so the document is complete before
            // either dialog opens.
            pt.Report.CreateDocument(false);

            // astr chooses the print dialog over the preview. The wait cursor is reset to Default
            // here only in the print branch.
            if (astr)
            {
                Cursor.Current = Cursors.Default;
                pt.PrintDialog();
            }
            else
                pt.ShowPreviewDialog();
		}
        
		/// <summary>
		/// Empties asxf, then copies either every asrg entry or only the current one into new asxf
		/// rows. It adds branch codes, amount words, write-off figures and the customer's address
		/// taken from asxr.Customer.
		/// </summary>
		private void FillVoucherReport()
		{
            int pszm = asxf.Count;

            // Clearing is skipped when asxf has no rows, and any exception from Clear is
            // swallowed.
            if (pszm > 0)
            {
                try
                {
                    asxf.Table.Clear();
                }
                catch
                {
                }
            }
   
            #region Selection - All / Selected

            int iFirst, iLast;

			// With asxg checked the range is 0 to Count-1, so an empty asrg gives iLast -1 and the
			// loop does not run. Otherwise the range is the single row at the current binding
			// position.
			if (asxg.Checked)
			{
				// Select all Entries
				iLast = asrg.Count - 1;
				iFirst = 0;
			}
            else
            {
				// Select Current Entry
                iLast = this.BindingContext[asrg].Position;
                iFirst = iLast;
            }

			#endregion

            // DataView.Find searches on the Sort column, so the sort must be set to the master
            // name before the Find at iRowPos. Find returns -1 when no customer has that name.
            asxr.Customer.DefaultView.Sort = DataBaseAccess.MasterNameAlias;

            for (int i = iFirst; i <= iLast; i++)
            {
                // AddNew appends a row and moves the position onto it, so iNewPos indexes the row
                // just added.
                this.BindingContext[asxf].AddNew();

				int iNewPos = this.BindingContext[asxf].Position;
                int iRowPos = asxr.Customer.DefaultView.Find(asrg[i][DataBaseAccess.MasterNameAlias]);

                #region Assign Values

				asxf[iNewPos][DataBaseAccess.UniqueIDAlias] = asrg[i][DataBaseAccess.UniqueIDAlias];
				asxf[iNewPos][DataBaseAccess.MasterNameAlias] = asrg[i][DataBaseAccess.MasterNameAlias];
				asxf[iNewPos][DataBaseAccess.VoucherDate] = asrg[i][DataBaseAccess.VoucherDate];
				asxf[iNewPos][DataBaseAccess.VoucherNumber] = asrg[i][DataBaseAccess.VoucherNumber];
				asxf[iNewPos][AcsDbTables.ChequeNumberN] = asrg[i][AcsDbTables.ChequeNumberN];
				asxf[iNewPos][AcsDbTables.PayableAmountN] = asrg[i][AcsDbTables.PayableAmountN];
				asxf[iNewPos][DataBaseAccess.ClearDateAlias] = asrg[i][DataBaseAccess.ClearDateAlias];
				asxf[iNewPos][AcsDbTables.ChequeDateN] = asrg[i][AcsDbTables.ChequeDateN];
				asxf[iNewPos][DataBaseAccess.VoucherType] = asrg[i][DataBaseAccess.VoucherType];
				asxf[iNewPos][DataBaseAccess.VoucherNumber] = asrg[i][DataBaseAccess.VoucherNumber];

				asxf[iNewPos][DataBaseAccess.Narration] = asrg[i][DataBaseAccess.Narration];
				asxf[iNewPos][AcsDbTables.EmployeeNameN] = asrg[i][AcsDbTables.EmployeeNameN];
                
                // asxb.Find matches the branch id stored on the entry, and the output receives
                // that row's brncode value. When Find returns -1 the column is left unset. The
                // lookup is repeated for BranchIdN below.
                int iChqPos = asxb.Find(asrg[i][DataBaseAccess.ChequeBranchAlias]);

                if (iChqPos != -1)
                    asxf[iNewPos][DataBaseAccess.ChequeBranchAlias] = asxb[iChqPos]["brncode"];

                iChqPos = asxb.Find(asrg[i][AcsDbTables.BranchIdN]);

                if (iChqPos != -1)
                    asxf[iNewPos][AcsDbTables.BranchIdN] = asxb[iChqPos]["brncode"];

                double dBankAmount;
                
                // Unboxing with (double) needs the stored value to be exactly a double. DBNull or
                // another numeric type throws, and the catch turns that into 0. The same pattern
                // is used for every amount below.
                try 
                {
                    dBankAmount = (double)asrg[i][AcsDbTables.CrAmountN];
                }
                catch
                {
                    dBankAmount = 0;
                }

                // A zero amount leaves both the figure and its words empty on the printed line.
                if (dBankAmount != 0)
                {
                    asxf[iNewPos][AcsDbTables.AmountIn] = dBankAmount.ToString(FrmMain.pFCurr);
                    asxf[iNewPos][AcsDbTables.AmountInWords] = objGeneralPurpose.StrNumber(dBankAmount.ToString());
                }

                double dWrittenOff;
                double dDiscount;
                double dCrGain;
                double dDrGain;
                
                try
                {
                    dWrittenOff = (double)asrg[i][DataBaseAccess.WriteOffAlias];
                }
                catch
                {
                    dWrittenOff = 0;
                }

                try
                {
                    dDiscount = (double)asrg[i][AcsDbTables.PaymentDisAmtN];
                }
                catch
                {
                    dDiscount = 0;
                }

                try
                {
                    dCrGain = (double)asrg[i][AcsDbTables.CrGain];
                }
                catch
                {
                    dCrGain = 0;
                }

                try
                {
                    dDrGain = (double)asrg[i][AcsDbTables.DrGain];
                }
                catch
                {
                    dDrGain = 0;
                }

                // The write-off and discount figures are written only when the write-off is
                // nonzero. The gain pair is written only when CrGain is nonzero, even if DrGain
                // alone is nonzero.
                if (dWrittenOff != 0)
                {
                    asxf[iNewPos][DataBaseAccess.WriteOffAlias] = dWrittenOff.ToString(FrmMain.pFCurr);
                    asxf[iNewPos][AcsDbTables.PaymentDisAmtN] = dDiscount.ToString(FrmMain.pFCurr);
                }

                if (dCrGain != 0)
                {
                    asxf[iNewPos][AcsDbTables.CrGain] = dCrGain.ToString(FrmMain.pFCurr);
                    asxf[iNewPos][AcsDbTables.DrGain] = dDrGain.ToString(FrmMain.pFCurr);
                }

                // The totals combine write-off with credit gain and discount with debit gain. For
                // example, write-off 10, CrGain 5, discount 2 and DrGain 1 give TotalAmountAlias
                // 15, WriteOffN 3 and words for 15. The block below still runs when the write-off
                // is 0 but CrGain is 5.
                dWrittenOff = dWrittenOff + dCrGain;
                dDiscount = dDiscount + dDrGain;

				// write off
                if (dWrittenOff != 0)
                {
                    asxf[iNewPos][AcsDbTables.WriteOffN] = dDiscount.ToString(FrmMain.pFCurr);
                    asxf[iNewPos][DataBaseAccess.TotalAmountAlias] = dWrittenOff.ToString(FrmMain.pFCurr);
                    asxf[iNewPos][AcsDbTables.WriteOffWordsN] = objGeneralPurpose.StrNumber(dWrittenOff.ToString());
                }

                // Address data is filled only when the customer was found. The five parts are
                // trimmed and joined with CmnSeparator.NewText, so empty parts still leave their
                // separators.
                if (iRowPos != -1)
                {
                    asxf[iNewPos][AcsDbTables.LedgerUIN] = asxr.Customer.DefaultView[iRowPos][DataBaseAccess.MasterUniqueIDAlias];
                    asxf[iNewPos][AcsDbTables.GSTINNumber] = asxr.Customer.DefaultView[iRowPos][AcsDbTables.GSTINNumber];

                    asxf[iNewPos][AcsDbTables.CompanyAddress] = asxr.Customer.DefaultView[iRowPos][DataBaseAccess.MasterAddress1Alias].ToString().Trim()
                              + CmnSeparator.NewText + asxr.Customer.DefaultView[iRowPos][DataBaseAccess.MasterAddress2Alias].ToString().Trim()
                              + CmnSeparator.NewText + asxr.Customer.DefaultView[iRowPos][DataBaseAccess.MasterAddress3Alias].ToString().Trim()
                              + CmnSeparator.NewText + asxr.Customer.DefaultView[iRowPos][DataBaseAccess.MasterAddress4Alias].ToString().Trim()
                              + CmnSeparator.NewText + asxr.Customer.DefaultView[iRowPos][DataBaseAccess.MasterCountryAlias].ToString().Trim();
                }

                #endregion

                #region End Job

				asxf[iNewPos].EndEdit();

				#endregion
			}
		}

		/// <summary>
		/// Runs the spc_sel_Account command text and the prepared asqj command for the entry id in
		/// atgt. It loads the two results into asyv.BankR1 and asyv.BankDetailR1, then writes the
		/// asxh text into the first header row.
		/// </summary>
		private void FillBankReport()
		{
            OdbcCommand osp_mon_Account = new OdbcCommand();
            osp_mon_Account.Connection = FrmMain.ConnectionStd;

            // Each apostrophe in asrq and asrs is doubled and a null becomes empty, so a value a'b
            // goes into the command text as 'a''b'.
            osp_mon_Account.CommandText = "spc_sel_Account " + FrmMain.pszFalse + ", '" + (asrq ?? "").Replace("'", "''") + "', '" + (asrs ?? "").Replace("'", "''") + "', " + FrmMain.pszFalse + ", " + CmnVchType.OSP;

            OdbcParameter OdbcParameter = osp_mon_Account.Parameters.Add(DataBaseAccess.UniqueIDAlias, OdbcType.NVarChar, 15);
            // The id is passed as an NVarChar parameter of size 15. asqj gets the same id, and
            // asrs for both of its voucher type parameters.
            osp_mon_Account.Parameters[DataBaseAccess.UniqueIDAlias].Value = atgt.Text;

            asqj.Parameters[DataBaseAccess.UniqueIDAlias].Value = atgt.Text;
            asqj.Parameters[AcsDbTables.DetailVoucherType].Value = asrs;
            asqj.Parameters[AcsDbTables.VoucherType].Value = asrs;

            // Clear BankReport
            try
            {
                if (asyv.BankDetailR1.Rows.Count > 0)
                    asyv.BankDetailR1.Clear();

                if (asyv.BankR1.Rows.Count > 0)
                    asyv.BankR1.Clear();
            }
            catch
            { }

            // The shared connection is opened only when closed, but it is closed after the loads
            // in every case, including when it was open on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // A failed load is swallowed and leaves its table empty. An empty BankR1 makes the
            // method return before the bank type is written.
            try
            {
                asyv.BankR1.Load(osp_mon_Account.ExecuteReader());
            }
            catch
            {
            }

            try
            {
                asyv.BankDetailR1.Load(asqj.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();

            if (asyv.BankR1.Rows.Count == 0)
                return;

            // Only the first header row receives the bank type text from asxh.
            asyv.BankR1.Rows[0][AcsDbTables.BankTypeN] = asxh.Text;

            asyv.BankR1.Rows[0].EndEdit();            
		}

		/// <summary>
		/// Builds the total report from the current asrg entry and all of its asrf lines. Every
		/// output row repeats the entry's header fields, holds up to FrmMain.piReportLine numbered
		/// line slots, and gets a 1-based row number in TxMasterAlias. The last row also gets the
		/// totals, the net amount and the amount in words.
		/// </summary>
		private void PrintTotalReport()
		{
            RepAccount aspa = aspi;

            FrmMain.SetReportLines(aspa);

            // Print with Total - Total report.
            int iRow = 0;
            double dAmountNew = 0;
            double dDiscount = 0;
            int iCount = asrf.Count;

            // Clear AccountingVoucherReceipt
            try
            {
                // The Clear is attempted before rows are added, and any exception from it is
                // ignored.
                asyv.ReceiptReport.Clear();
            }
            catch
            {
            }

            int iLock = 1;
			this.BindingContext[asyx].AddNew();

			int iPos = this.BindingContext[asyx].Position;
			int iEntPos = this.BindingContext[asrg].Position;

            FrmMain.SetCompanyAddress(asyx[iPos].Row);
					
			asyx[iPos][AcsDbTables.SystemUIN] = asrg[iEntPos][DataBaseAccess.UniqueIDAlias];
			asyx[iPos][DataBaseAccess.MasterNameAlias] = asrg[iEntPos][DataBaseAccess.MasterNameAlias];
			asyx[iPos][DataBaseAccess.MasterAddressPclm] = asrg[iEntPos][DataBaseAccess.MasterAddressPclm];
			asyx[iPos][AcsDbTables.VoucherDateN] = asrg[iEntPos][DataBaseAccess.VoucherDate];
			asyx[iPos][AcsDbTables.VoucherNumberN] = asrg[iEntPos][AcsDbTables.VoucherNumberN];
			asyx[iPos][AcsDbTablesN.Authorisation] = asrg[iEntPos][AcsDbTablesN.Authorisation];
			asyx[iPos][AcsDbTables.BankTypeN] = asrg[iEntPos][AcsDbTables.BankTypeN];
			asyx[iPos][DataBaseAccess.VoucherNumber] = asrg[iEntPos][DataBaseAccess.VoucherNumber];
			asyx[iPos][AcsDbTables.ChequeNumberN] = asrg[iEntPos][AcsDbTables.ChequeNumberN];
			asyx[iPos][DataBaseAccess.Narration] = asrg[iEntPos][DataBaseAccess.Narration];
			asyx[iPos][AcsDbTables.GSTINNumberPclm] = asrg[iEntPos][AcsDbTables.GSTINNumberPclm];
			asyx[iPos][AcsDbTables.EmployeeNameN] = asrg[iEntPos][AcsDbTables.EmployeeNameN];

			// Column names are built by adding iLineNumber as a suffix. With piReportLine 5 the
			// table needs columns suffixed 1 to 5 for each of the seven line fields.
			int iLineNumber = 1;
            
            for (int i = 0; i < asrf.Count; i++)
            {
                string pScash = DataBaseAccess.VoucherNumberAlias + iLineNumber.ToString();
                string pScashDesc = AcsDbTables.DetailChequeNumber + iLineNumber.ToString();
                string pCashRef = AcsDbTables.DetailChequeDate + iLineNumber.ToString();
                string pBranch = "brncode" + iLineNumber.ToString();
                string ordAmount = AcsDbTables.CrAmountN + iLineNumber.ToString();
                string ordAmount2 = TblMasterCommon.VatAmount + iLineNumber.ToString();
                string pCashAmt2 = AcsDbTablesN.TCSAmount + iLineNumber.ToString();

                // The serial number comes from iRow, so it continues across rows. With a page size
                // of 5, the sixth line shows 6 in column suffix 1. In PrintInvoiceReport the number restarts on
                // each row.
                asyx[iPos][pScash] = (iRow + 1).ToString();
                asyx[iPos][pScashDesc] = asrf[i][AcsDbTables.DetailChequeNumberN];
                asyx[iPos][pCashRef] = asrf[i][AcsDbTables.DetailChequeDateN];
                asyx[iPos][pBranch] = asrf[i]["brncode"];

                double dVatAmount, dTCSAmount, dAmount;

                try
                {
                    dVatAmount = (double)asrf[i][TblMasterCommon.VatAmount];
                }
                catch
                {
                    dVatAmount = 0;
                }

                asyx[iPos][ordAmount2] = dVatAmount.ToString(FrmMain.pFCurr);

                try
                {
                    dTCSAmount = (double)asrf[i][AcsDbTablesN.TCSAmount];
                }
                catch
                {
                    dTCSAmount = 0;
                }

                asyx[iPos][pCashAmt2] = dTCSAmount.ToString(FrmMain.pFCurr);

                try
                {
                    dAmount = (double)asrf[i][AcsDbTables.CrAmountN];
                }
                catch
                {
                    dAmount = 0;
                }

                dAmountNew += dAmount;
                asyx[iPos][ordAmount] = dAmount.ToString(FrmMain.pFCurr);

				if (iLineNumber == FrmMain.piReportLine && iCount > iRow)
				{
					#region End Job
				
					asyx[iPos].EndEdit();
					asyx[iPos][AcsDbTablesN.TxMasterAlias] = iLock;
					asyx[iPos].EndEdit();

					iLock += 1;
					this.BindingContext[asyx].AddNew();

					iPos = this.BindingContext[asyx].Position;
                        
					FrmMain.SetCompanyAddress(asyx[iPos].Row);
					
					asyx[iPos][AcsDbTables.SystemUIN] = asrg[iEntPos][DataBaseAccess.UniqueIDAlias];
					asyx[iPos][DataBaseAccess.MasterNameAlias] = asrg[iEntPos][DataBaseAccess.MasterNameAlias];
					asyx[iPos][DataBaseAccess.MasterAddressPclm] = asrg[iEntPos][DataBaseAccess.MasterAddressPclm];
					asyx[iPos][AcsDbTables.VoucherDateN] = asrg[iEntPos][DataBaseAccess.VoucherDate];
					asyx[iPos][AcsDbTables.VoucherNumberN] = asrg[iEntPos][AcsDbTables.VoucherNumberN];
					asyx[iPos][AcsDbTablesN.Authorisation] = asrg[iEntPos][AcsDbTablesN.Authorisation];
					asyx[iPos][AcsDbTables.BankTypeN] = asrg[iEntPos][AcsDbTables.BankTypeN];
					asyx[iPos][DataBaseAccess.VoucherNumber] = asrg[iEntPos][DataBaseAccess.VoucherNumber];
					asyx[iPos][AcsDbTables.ChequeNumberN] = asrg[iEntPos][AcsDbTables.ChequeNumberN];
					asyx[iPos][DataBaseAccess.Narration] = asrg[iEntPos][DataBaseAccess.Narration];
					asyx[iPos][AcsDbTables.GSTINNumberPclm] = asrg[iEntPos][AcsDbTables.GSTINNumberPclm];
					asyx[iPos][AcsDbTables.EmployeeNameN] = asrg[iEntPos][AcsDbTables.EmployeeNameN];

					iLineNumber = 0;

					#endregion
				}
                
				iLineNumber++;
				iRow++;
			}

            try
            {
                // The extra discount is parsed from the asxo text, and any parse failure counts as
                // 0.
                dDiscount = double.Parse(asxo.Text);
            }
            catch
            {
                dDiscount = 0;
            }

			asyx[iPos][AcsDbTablesN.AddDiscount] = dDiscount;
			asyx[iPos][AcsDbTablesN.TotalCreditAmount] = dAmountNew;
			// The net amount is the line total minus the discount, rounded to FrmMain.piDecimal
			// places using FrmMain.pMRound. For example, 1000.456 minus 0.2 at 2 places gives
			// 1000.26. The totals go only on the last row, at iPos.
			asyx[iPos][AcsDbTables.LockTextDivisor] = System.Math.Round(dAmountNew - dDiscount, FrmMain.piDecimal, FrmMain.pMRound);
			asyx[iPos][AcsDbTablesN.TxMasterAlias] = iLock;
			asyx[iPos][AcsDbTablesN.TotalCreditAmountWords] = objGeneralPurpose.StrNumber(dAmountNew.ToString());

			try
			{
				// A failure to commit the last row is shown in a message box. The method then
				// continues and numbers the rows.
				asyx[iPos].EndEdit();
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			for (int i = 0; i < asyx.Count; i++)
			{
				// Each row in asyx gets its position joined to the row count. For example, with
				// two rows the values are 1 and 2, each followed by CmnSeparator.PageNumber and 2.
				asyx[i][AcsDbTablesN.TotalLines] = (i + 1).ToString() + CmnSeparator.PageNumber + iLock;
				asyx[i].EndEdit();
			}
		}
        
		/// <summary>
		/// Same row-splitting layout as PrintTotalReport. Here the header comes from the current
		/// asxx entry, and the lines come from asxr.BankDetailR rows whose VoucherNumberAlias
		/// equals that entry's unique id and whose pvoutype is 4.
		/// </summary>
		private void PrintInvoiceReport()
		{
			RepAccount aspa = aspi;

			FrmMain.SetReportLines(aspa);

			// Print with Total - Invoice wise.
			int iRow = 0;
			double dAmountNew = 0;

            // Clear AccountingVoucherReceipt
            try
            {
                asyv.ReceiptReport.Clear();
            }
            catch
            {
            }

            int iLock = 1;
			this.BindingContext[asyx].AddNew();

			int iPos = this.BindingContext[asyx].Position;
			int iEntPos = this.BindingContext[asxx].Position;
                        
			FrmMain.SetCompanyAddress(asyx[iPos].Row);
					
			asyx[iPos][AcsDbTables.SystemUIN] = asxx[iEntPos][DataBaseAccess.UniqueIDAlias];
			asyx[iPos][DataBaseAccess.MasterNameAlias] = asxx[iEntPos][DataBaseAccess.MasterNameAlias];
			asyx[iPos][DataBaseAccess.MasterAddressPclm] = asxx[iEntPos][DataBaseAccess.MasterAddressPclm];
			asyx[iPos][AcsDbTables.VoucherDateN] = asxx[iEntPos][DataBaseAccess.VoucherDate];
			asyx[iPos][AcsDbTables.VoucherNumberN] = asxx[iEntPos][AcsDbTables.VoucherNumberN];
			asyx[iPos][AcsDbTablesN.Authorisation] = asxx[iEntPos][AcsDbTablesN.Authorisation];
			asyx[iPos][AcsDbTables.BankTypeN] = asxx[iEntPos][AcsDbTables.BankTypeN];
			asyx[iPos][DataBaseAccess.VoucherNumber] = asxx[iEntPos][DataBaseAccess.VoucherNumber];
			asyx[iPos][AcsDbTables.ChequeNumberN] = asxx[iEntPos][AcsDbTables.ChequeNumberN];
			asyx[iPos][DataBaseAccess.Narration] = asxx[iEntPos][DataBaseAccess.Narration];
			asyx[iPos][AcsDbTables.GSTINNumberPclm] = asxx[iEntPos][AcsDbTables.GSTINNumberPclm];
			asyx[iPos][AcsDbTables.EmployeeNameN] = asxx[iEntPos][AcsDbTables.EmployeeNameN];

			// The id is inserted into the filter without quotes, so the comparison is against the
			// column as it is typed. The filter is cleared again after the loop so the view is
			// left unfiltered.
			asxr.BankDetailR.DefaultView.RowFilter = DataBaseAccess.VoucherNumberAlias + " = " + asxx[iEntPos][DataBaseAccess.UniqueIDAlias].ToString() + " AND pvoutype = 4";
				
			int iCount = asxr.BankDetailR.DefaultView.Count;
			int iLineNumber = 1;

            for (int i = 0; i < asxr.BankDetailR.DefaultView.Count; i++)
            {
                string pScash = DataBaseAccess.VoucherNumberAlias + iLineNumber.ToString();
                string pScashDesc = AcsDbTables.DetailChequeNumber + iLineNumber.ToString();
                string pCashRef = AcsDbTables.DetailChequeDate + iLineNumber.ToString();
                string pBranch = "brncode" + iLineNumber.ToString();
                string ordAmount = AcsDbTables.CrAmountN + iLineNumber.ToString();
                string ordAmount2 = TblMasterCommon.VatAmount + iLineNumber.ToString();
                string pCashAmt2 = AcsDbTablesN.TCSAmount + iLineNumber.ToString();

                asyx[iPos][pScash] = iLineNumber.ToString();
                asyx[iPos][pScashDesc] = asxr.BankDetailR.DefaultView[i][AcsDbTables.DetailChequeNumberN];
                asyx[iPos][pCashRef] = asxr.BankDetailR.DefaultView[i][AcsDbTables.DetailChequeDateN];
                asyx[iPos][pBranch] = asxr.BankDetailR.DefaultView[i]["brncode"];

				double dVatAmount, dTCSAmount, dAmount;

                try
                {
                    dVatAmount = (double)asxr.BankDetailR.DefaultView[i][TblMasterCommon.VatAmount];
                }
                catch
                {
                    dVatAmount = 0;
                }

                asyx[iPos][ordAmount2] = dVatAmount.ToString(FrmMain.pFCurr);

                try
                {
                    dTCSAmount = (double)asxr.BankDetailR.DefaultView[i][AcsDbTablesN.TCSAmount];
                }
                catch
                {
                    dTCSAmount = 0;
                }

				asyx[iPos][pCashAmt2] = dTCSAmount.ToString(FrmMain.pFCurr);

                try
                {
                    dAmount = (double)asxr.BankDetailR.DefaultView[i][AcsDbTables.CrAmountN];
                }
                catch
                {
                    dAmount = 0;
                }

                dAmountNew += dAmount;
                asyx[iPos][ordAmount] = dAmount.ToString(FrmMain.pFCurr);
                
				if (iLineNumber == FrmMain.piReportLine && iCount > iRow)
				{
					#region End Job
				
					asyx[iPos].EndEdit();
					asyx[iPos][AcsDbTablesN.TxMasterAlias] = iLock;
					asyx[iPos].EndEdit();

					iLock += 1;
					this.BindingContext[asyx].AddNew();

					iPos = this.BindingContext[asyx].Position;

					FrmMain.SetCompanyAddress(asyx[iPos].Row);
					
					asyx[iPos][AcsDbTables.SystemUIN] = asxx[iEntPos][DataBaseAccess.UniqueIDAlias];
					asyx[iPos][DataBaseAccess.MasterNameAlias] = asxx[iEntPos][DataBaseAccess.MasterNameAlias];
					asyx[iPos][DataBaseAccess.MasterAddressPclm] = asxx[iEntPos][DataBaseAccess.MasterAddressPclm];
					asyx[iPos][AcsDbTables.VoucherDateN] = asxx[iEntPos][DataBaseAccess.VoucherDate];
					asyx[iPos][AcsDbTables.VoucherNumberN] = asxx[iEntPos][AcsDbTables.VoucherNumberN];
					asyx[iPos][AcsDbTablesN.Authorisation] = asxx[iEntPos][AcsDbTablesN.Authorisation];
					asyx[iPos][AcsDbTables.BankTypeN] = asxx[iEntPos][AcsDbTables.BankTypeN];
					asyx[iPos][DataBaseAccess.VoucherNumber] = asxx[iEntPos][DataBaseAccess.VoucherNumber];
					asyx[iPos][AcsDbTables.ChequeNumberN] = asxx[iEntPos][AcsDbTables.ChequeNumberN];
					asyx[iPos][DataBaseAccess.Narration] = asxx[iEntPos][DataBaseAccess.Narration];
					asyx[iPos][AcsDbTables.GSTINNumberPclm] = asxx[iEntPos][AcsDbTables.GSTINNumberPclm];
					asyx[iPos][AcsDbTables.EmployeeNameN] = asxx[iEntPos][AcsDbTables.EmployeeNameN];

					iLineNumber = 0;

					#endregion
				}
                
				iLineNumber++;
				iRow++;
			}

			asxr.BankDetailR.DefaultView.RowFilter = "";
			// Unlike PrintTotalReport, this path applies no extra discount and does no rounding. The raw sum
			// is stored.
			asyx[iPos][AcsDbTables.LockTextDivisor] = dAmountNew;
			// Unlike PrintTotalReport, this path writes neither TotalCreditAmount nor TotalLines.
			asyx[iPos][AcsDbTablesN.TxMasterAlias] = iLock;
			asyx[iPos][AcsDbTablesN.TotalCreditAmountWords] = objGeneralPurpose.StrNumber(dAmountNew.ToString());

			try
			{
				asyx[iPos].EndEdit();
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
        
		/// <summary>
		/// Restores the layout saved by PrintVoucher for the current payment or receipt mode.
		/// FindString returns -1 when no item matches, and the first item is then selected. Nothing
		/// changes when asxe has no items.
		/// </summary>
		private void SelectLastReport()
		{
            string pszEntry = "";

            if (asxe.Items.Count > 0)
            {
                if (astq)
                    pszEntry = objGeneralPurpose.GetLastReport(this.Text + CmnVchType.BankPaymentVoucher);
                else
                    pszEntry = objGeneralPurpose.GetLastReport(this.Text + CmnVchType.BankReceiptVoucher);

                asxe.SelectedIndex = asxe.FindString(pszEntry);

                if (asxe.SelectedIndex == -1)
                    asxe.SelectedIndex = 0;
            }
		}
        
		/// <summary>
		/// Does nothing while the form is already editing or adding.
		/// </summary>
		private void Editor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // 27 = Esc, 13 = Enter
			if ((!bIsEditing) && (!bIsAdding))
            {
                // Enter and Esc are left for navigation. Any other key triggers StartEditing and marks
                // astp.
                if (e.KeyChar != '\r' & e.KeyChar != (char)27)
                {
                    StartEditing();
                    astp = true;
                }
            }
		}

        /// <summary>
        /// asth is set by atlp, atlq, atlr, Editor_MouseDown and atlu. While it is false, a change
        /// to the editor's value does not call StartEditing.
        /// </summary>
        private void Editor_Changed(object sender, System.EventArgs e)
		{
			if (!bIsEditing && !bIsAdding && asth)
			{
				StartEditing();
			}
		}

		private void atlk(object sender, System.EventArgs e)
		{
			// Editing is started only when a mouse click set bClicked before this event fired.
			if (!bIsEditing && !bIsAdding && bClicked)
				StartEditing();

			// bClicked is set by the mouse handler atlu and cleared here, so atkf runs once per click.
			// astp is held false while atkf runs.
			if (bClicked)
			{
				bClicked = false;
				astp = false;
				atkf();
				astp = true;
			}
		}

		private void AccountLookup_EditValueChanged(object sender, System.EventArgs e)
		{
			// Reacts only when the lookup editor holds focus.
			if (atdy.EditorContainsFocus)
			{
				if (!bIsEditing && !bIsAdding)
					StartEditing();
			}
                
			// This is checked again, so LocateVoucher runs only if the editor still has focus after StartEditing.
			if (atdy.EditorContainsFocus)
				LocateVoucher(atdy.EditValue);
		}

        /// <summary>
        /// Moves focus to the next control once the lookup popup closes.
        /// </summary>
        private void Lookup_Closed(object sender, ClosedEventArgs e)
		{
			this.ProcessTabKey(true);
		}

		/// <summary>
		/// Does nothing when asrg is empty. Otherwise it moves the asxc binding to the row that
		/// Find matches for the value, applies the line currency, and clears asxv.
		/// </summary>
		private void LocateVoucher(object value)
		{
            int j = asrg.Count;

            if (j > 0)
            {
                #region Setpos

                this.BindingContext[asxc].Position = asxc.Find(value);
                ApplyLineCurrency();

                #endregion

                asxv.Text = "";
            }
		}
        
		/// <summary>
		/// Delete starts editing when the form is idle and returns at once, so the Enter handling
		/// below is skipped. Enter moves focus forward whether or not the form is editing.
		/// </summary>
		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (!bIsEditing && !bIsAdding)
			{
				if (e.KeyCode == Keys.Delete)
				{
					StartEditing();
					astp = true;
					return;
				}
			}

            if (e.KeyCode == Keys.Return)
				this.ProcessTabKey(true);
		}
        
		/// <summary>
		/// Enter is turned into a Tab keystroke, so focus moves to the next control.
		/// </summary>
		private void atlp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					SendKeys.Send("{TAB}");
					break;
			}

			// Any key in this control sets asth, which Editor_Changed checks before calling StartEditing.
			asth = true;
		}

		/// <summary>
		/// Arrow keys change a selection without raising KeyPress, so Up and Down start editing
		/// here when the form is idle. Enter moves focus forward.
		/// </summary>
		private void atlq(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					this.ProcessTabKey(true);
					break;
                case Keys.Down:
                case Keys.Up:
					if (!bIsEditing && !bIsAdding)
					{
						StartEditing();
						astp = true;
					}

                    break;
			}

			asth = true;
		}
        
		/// <summary>
		/// Sets the asth flag that Editor_Changed checks before calling StartEditing.
		/// </summary>
		private void atlr(object sender, System.EventArgs e)
		{
			asth = true;
		}

		/// <summary>
		/// Escape moves focus to atgt.
		/// </summary>
		private void atls(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				atgt.Select();
		}

		private void Editor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			asth = true;
		}

		/// <summary>
		/// Records the click in bClicked, which atlk consumes.
		/// </summary>
		private void atlu(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bClicked = true;
			asth = true;
		}
        
		#region FCurr--

		/// <summary>
		/// Looks up the buying rate when astq is set and the selling rate otherwise, using
		/// FrmMain.pdDate with its time part removed by the short-date round trip. A rate of 0 is
		/// replaced by 1. The rate and the currency key are written to the current asrg row when
		/// there is one, and the rate is shown in aswj.
		/// </summary>
		private void SetExchangeRate(string key)
		{
            if (astq)
                astu = FrmMain.GetBuyingRate(key, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            else
                astu = FrmMain.GetSellingRate(key, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));

			if (astu == 0)
				astu = 1;

			if (this.BindingContext[asrg].Position != -1)
			{
				asrg[this.BindingContext[asrg].Position]["rateofexchange"] = astu;

				asrg[this.BindingContext[asrg].Position]["currencyname"] = key;
			}

			aswj.Text = astu.ToString();
			aswj.Refresh();
		}

		#endregion
	}
}
