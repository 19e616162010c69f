// Methods of FrmBankDepositRT that its other parts call.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmBankDepositRT
	{
		/// <summary>Adds the MiscTable rows of one main type to a list as Code/Description pairs.</summary>
		private void LoadMiscTableArrayList(string mainType, ArrayList list)
		{
			if (!dsCommon.MiscTable.Columns.Contains("MainType")) return;
			foreach (DataRow row in dsCommon.MiscTable.Select("MainType = '" + mainType.Replace("'", "''") + "'"))
				list.Add(new MiscTable(row["Code"].ToString(), row["Description"].ToString()));
		}

		/// <summary>Deposit (in) and withdrawal (out) tick their own box.</summary>
		private void SetMYSelected(bool selected)
		{
			usn.Checked = selected;
		}

		private void SetMYSelectedOut(bool selected)
		{
			usn.Checked = !selected;
		}

		/// <summary>Buttons that move to the previous and next deposit of the header list.</summary>
		private void CreateNextPrevButton()
		{
			Button prev = new Button(), next = new Button();
			prev.Text = "<"; next.Text = ">";
			prev.Width = next.Width = 30;
			prev.Click += (s, e) => { SaveData(); BindingContext[dvHeader].Position--; };
			next.Click += (s, e) => { SaveData(); BindingContext[dvHeader].Position++; };
			pnlItems.Controls.Add(prev);
			pnlItems.Controls.Add(next);
			// Tagged with their places as ControlsSizeSave tags the others, so resizing places them too.
			foreach (Button b in new[] { prev, next }) b.Tag = b.Left + ";" + b.Top + ";" + b.Width + ";" + b.Height;
		}

		private void clear_all()
		{
			urt.Text = string.Empty;
			usv.Text = string.Empty;
			usa.Text = string.Empty;
			glAccID_TranNoEdit.EditValue = null;
			ITaxAuth.EditValue = null;
			dsCommon.BankDetail.Clear();
		}

		private void EnableControls(bool enabled)
		{
			pnlItems.Enabled = enabled;
			SetGridEnabled(enabled);
		}

		private void ClearData()
		{
			upi = string.Empty;
			upp = string.Empty;
			ups = string.Empty;
			bChanged = false;
			upz = false;
		}

		/// <summary>Ledger lines are posted only when the program posts to the accounts.</summary>
		private void GetACSetup()
		{
			bTransactionOk = FrmMain.pbIsUpdateAC;
		}

		private void LoadTaxGrid()
		{
			uty.DataSource = dvDetail;
		}

		/// <summary>Shows the amount columns with the program's number of decimals.</summary>
		private void SetUnloadDecimalPoint()
		{
			foreach (DevExpress.XtraGrid.Columns.GridColumn column in new[] { utk, utl })
			{
				column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
				column.DisplayFormat.FormatString = "N" + FrmMain.piDecimal;
			}
		}

		private void LoadFormThemeFont(bool reset)
		{
			if (FrmMain.pfFont != null && !reset) this.Font = FrmMain.pfFont;
		}

		/// <summary>A new type row shows the record of its reference.</summary>
		private void FrmBankDeposit_PositionChanged(object sender, EventArgs e)
		{
			if (!blnFirstFormLoad && urt.Text.Length > 0) FrmBankDepositRT_Click(urt.Text);
		}

		/// <summary>
		/// Activation (and Enter) gives the main window this screen's toolbar and record count for the shown tab.
		/// </summary>
		private void FrmBankDepositRT_Activated(object sender, EventArgs e)
		{
			dataGridViewTabIndexChanged(sender, e);
		}

		/// <summary>Takes the detail rows of the record into the detail grid.</summary>
		private void UpdateCheckDetailGV()
		{
			uty.DataSource = dvDetail;
			utz.RefreshData();
		}

		/// <summary>The tax view is only reached for deposits (usg is shown then).</summary>
		private void btnTax_Click(object sender, EventArgs e)
		{
			if (usg.Visible) TabControl1.SelectedIndex = TabControl1.TabCount > 1 ? 1 : 0;
		}

		/// <summary>
		/// The list page's search button loads the list of the days from StartDate to enddt and shows its count.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			AddDataSearch();
			RefreshToolbarButton();
		}

		/// <summary>Shows the record of the reference in the header box.</summary>
		private void ShowReferencedRecord()
		{
			FrmBankDepositRT_Click(urt.Text);
		}

		/// <summary>Sets the toolbar and the editors after a record is shown.</summary>
		private void RefreshEditorsAndToolbar()
		{
			EnableControls(dvHeader.Count > 0 || bIsAdding);
			RefreshToolbarButton();
		}

		/// <summary>After a new number is taken, the date is edited next.</summary>
		private void BeginAdding()
		{
			bIsAdding = true;
			RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		/// <summary>Writes the editors' values into the current header row before it is saved.</summary>
		private void StoreHeaderValues()
		{
			int position = BindingContext[dvHeader].Position;
			if (position < 0) return;
			DataRowView row = dvHeader[position];
			row["BDDT_Number"] = urt.Text.Trim();
			row["BDDT_DbDate"] = urr.Value;
			row["BDDT_ChqDate"] = usb.Value.Date;
			row["BDDT_Bank"] = glAccID_TranNoEdit.EditValue ?? DBNull.Value;
			row.EndEdit();
		}

		/// <summary>Ledger lines of a deposit: the bank is debited, each detail's account credited.</summary>
		private void AddDepositLedgerLines()
		{
			AddLedgerLines(true);
		}

		/// <summary>Ledger lines of a withdrawal: each detail's account is debited, the bank credited.</summary>
		private void AddWithdrawalLedgerLines()
		{
			AddLedgerLines(false);
		}

		private void AddLedgerLines(bool deposit)
		{
			DataTable table = usx.Table;
			foreach (string c in new[] { clsDepositTransfer.psAccountId, clsDepositTransfer.psDebitAmount, clsDepositTransfer.psCreditAmount,
				clsDepositTransfer.psCurrencyAmount, clsDepositTransfer.psCurrencyCode })
				if (!table.Columns.Contains(c)) table.Columns.Add(c, c == clsDepositTransfer.psAccountId || c == clsDepositTransfer.psCurrencyCode ? typeof(string) : typeof(double));
			double total = 0;
			for (int i = 0; i < dvDetail.Count; i++)
			{
				double amount = double.Parse(dvDetail[i]["BDDT_Amount"].ToString());
				total += amount;
				AddLedgerLine(table, dvDetail[i][clsDepositTransfer.psAccountId], deposit ? 0 : amount, deposit ? amount : 0);
			}
			AddLedgerLine(table, glAccID_TranNoEdit.EditValue, deposit ? total : 0, deposit ? 0 : total);
		}

		private void AddLedgerLine(DataTable table, object account, double debit, double credit)
		{
			DataRow row = table.NewRow();
			row[clsDepositTransfer.psAccountId] = account ?? DBNull.Value;
			row[clsDepositTransfer.psDebitAmount] = debit;
			row[clsDepositTransfer.psCreditAmount] = credit;
			row[clsDepositTransfer.psCurrencyAmount] = (debit + credit) * exchangeRate;
			row[clsDepositTransfer.psCurrencyCode] = ups ?? "";
			table.Rows.Add(row);
		}

		/// <summary>Reloads the report lists after the report type changes.</summary>
		private void ClearReportLists()
		{
			uqv.Clear();
			uqt.Clear();
		}
	}

	/// <summary>Column and parameter names of the deposit transfer (used by FrmBankDepositRT).</summary>
	internal static class clsDepositTransfer
	{
		internal const string psAccessFAMDatabase = "AccessFAMDatabase", psAccountId = "AccountId", psBankCode = "BankCode",
			psCOA_ID = "COA_ID", psChequeDate = "ChequeDate", psCreditAmount = "CreditAmount", psCurrencyAmount = "CurrencyAmount",
			psCurrencyCode = "CurrencyCode", psDebitAmount = "DebitAmount", psEmployeeId = "EmployeeId", psEventType = "DEP_RT",
			psJournalDescription = "JournalDescription", psLastNumberKey = "BankDeposit", psLocationCode = "LocationCode",
			psPrimaryKeyName = "BankPaymentRTNo", psPrimaryKeyNameChildOne = "BDDT_Number", psReferenceNo = "ReferenceNo",
			psSQLUpdateStatus = "UPDATE BankDepositDetail SET BDDT_Printed = ", psSQLWherePrimaryKey = " WHERE BankPaymentRTNo = ", psSourceCode = "SourceCode", psTableName = "CustomerCode",
			psTimeStamp = "TimeStamp";
	}

	internal static class pelmedexEventExp
	{
		internal const string CURRENCY_AMT = "CURRENCY_AMT", dDATE = "dDATE";
	}

	internal static class clepeng
	{
		internal const string TODATE = "TODATE";
	}
}
