// Methods of FrmBankPayRec that its pieces call and no piece holds, written from their callers.
// Several names are joined to the word-named method of another piece that does the same job
// (WhiteAfterNoon -> LoadDocument, ErrorMSG -> ShowErrorMessage, _MAXIMIZED -> FrmBankPayRec_SizeChanged).
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmBankPayRec
	{
		#region Messages and toolbar
		/// <summary>A save step's failure: .Cheques's ShowErrorMessage (ends the save, unticks asxw, rolls back, shows the
		/// message). By member order ShowErrorMessage is the other version's ShowTransactionError (AccountReportForm.2.cs:775,
		/// after SetExchangeRate ~ ApplyExchangeRate :664 and FillLookupList ~ FillLookupItems :693), whose body ShowErrorMessage is;
		/// FrmBankPayRecRT's save steps call their ShowError, the same body, in the same catch blocks.</summary>
		private void ErrorMSG(string message) { ShowErrorMessage(message); }
		private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void SetMdiToolbarText(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void psRefreshToolbar(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void _RefreshToolbarText(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void RefreshMdiToolbarVisibleAndFormText(object sender, EventArgs e)
		{
			RefreshToolbarColor(asup);
			UpdateWindowsTitle();
		}
		/// <summary>The window's tab shows the window's title.</summary>
		private void UpdateWindowsTitle()
		{
			if (TabPag != null) TabPag.Text = Text;
		}
		/// <summary>The load's step after the document (AccountReportForm.cs:576 calls SelectDefaultComboItem there,
		/// AccountReportForm.2.cs:494, whose body is .Print's SelectLastReport): the last voucher layout of the kind.</summary>
		private void UpdateControlDocumentStatus() { SelectLastReport(); }
		/// <summary>BindDetail zeroes the allocation totals and filters the two reference lists (asrh, asyi)
		/// before this runs; the totals of the filtered lists are then taken again (atkg), as .Layouts's
		/// LoadDocument does at the same point after filtering the same lists.</summary>
		private void UpdateRefListmnuVisible() { atkg(); }
		/// <summary>The resize step the load hooks (AccountReportForm.cs:586 hooks ArrangeLayout there and runs it
		/// when maximized): ArrangeLayout (AccountReportForm.2.cs:938, atml by member order) is .Cheques's
		/// FrmBankPayRec_SizeChanged line for line.</summary>
		private void _MAXIMIZED(object sender, EventArgs e) { FrmBankPayRec_SizeChanged(sender, e); }
		#endregion

		#region Lists
		// The load's list step is FillLookupList, the other version's FillLookupItems (AccountReportForm.cs:102-110, .2.cs:693).
		private void _SET_COMBOBOX_DATA(string type, ArrayList list) { FillLookupList(type, list); }
		private void FillLookupList(string type, ArrayList list) { FrmMain.SetComboBoxData(type, list); }
		private void WhiteAfterNoon(string documentNo) { LoadDocument(documentNo); }
		private void RefreshBankTender() { cbBankTender_SelectedIndexChanged(comboBox12, EventArgs.Empty); }
		private void RefreshShownTab() { RefreshCurrentTab(atdv, EventArgs.Empty); }
		private void EndLineEdit() { BindingContext[asrg].EndCurrentEdit(); }
		private void atmz() { atke(); }
		/// <summary>Gives the current line the currency of the current asxc row.</summary>
		private void ApplyLineCurrency()
		{
			int pos = BindingContext[asxc].Position, line = BindingContext[asrg].Position;
			if (pos == -1 || line == -1) return;
			asrg[line]["CurCode"] = asxc[pos]["CurrencyCode"];
			asrg[line].EndEdit();
			atke();
		}
		/// <summary>Puts the account picked in the popup into the account editor and its name label.</summary>
		private void SetPickedAccount(string code, string name)
		{
			atdy.EditValue = code;
			asxv.Text = name;
		}
		private void ApplySearchFilter(string text)
		{
			asrg.RowFilter = string.IsNullOrEmpty(text) ? "" : "ChequeNo LIKE '" + text.Replace("'", "''") + "%'";
		}
		private void RefreshFocusChange() { BindingContext[asrg].EndCurrentEdit(); }
		/// <summary>The cheque popup lists the rows of asrg (its columns hold ChequeNo and Description).</summary>
		private void GetChequeNoList() { atgk.Clear(); foreach (DataRowView row in asrg) atgk.Add(row); }
		private void GetExchangeRateSE() { ApplyLineCurrency(); }
		private void AddBalanceCalculationSE(bool refresh) { if (refresh) atke(); }
		private void refreshBalanceCalcuationSE2() { atke(); }
		private void UpdateDatagridSum() { atke(); }
		/// <summary>LoadBatch (which nothing calls) ends by updating the GL list: taken as LoadLedgerLines, the reload of
		/// the ledger lines (GLTran, shown by asxz) of the current voucher of asxx. LoadLedgerLines sits in .Ledger's order
		/// where FrmBankPayRecRT's LoadLedgerLines, its voucher's GLTran reload, sits (after the ledger-line builders
		/// FillJournalEntries/FillReceiptEntries ~ FillPaymentEntries/FillReceiptEntries, before the amount formatter FormatAmountText ~ FormatAmountBox). Not RefreshGLMast, the first
		/// report tab's date-range load of the report tables (LoadHistoryList), which loads nothing of a
		/// voucher. A weaker join: LoadLedgerLines keys on asxx's current row, not on LoadBatch's voucher id.</summary>
		private void UpdateGLList() { LoadLedgerLines(); }
		/// <summary>The second report tab's lists: the purchase or sales orders and their lines in the
		/// tab's date range (.Refresh's RefreshPO), as FrmBankPayRecRT's second report tab has its
		/// LoadInvoiceReport, whose body RefreshPO repeats on this screen's commands and dates.</summary>
		private void LoadDetailList() { RefreshPO(); }
		/// <summary>The first report tab's lists: the bank vouchers, their details and ledger rows in the
		/// tab's date range (.Refresh's RefreshGLMast), as FrmBankPayRecRT's first report tab has its
		/// LoadBankReport (BankR, BankDetailR, GLMastR on the from and to dates), which RefreshGLMast
		/// repeats beside RefreshPO as LoadBankReport stands beside LoadInvoiceReport.</summary>
		private void LoadHistoryList() { RefreshGLMast(); }
		/// <summary>The load's last step: the grids and the totals are refreshed. The other version's copy of
		/// this class ends its load with the same step and calls it RefreshTotals (AccountReportForm.cs:609,
		/// before the same hiding of a detail column), where its panel and account steps (ShowMainPanel,
		/// OnCategorySelected) run UpdateDisplay and UpdateSummary in the places where .Cheques's
		/// ShowControlCaption and ComboAccount_SelectedIndexChanged run ShowTable and AddData.</summary>
		private void GridColumnVisibility() { ShowTable(); AddData(); }
		#endregion

		#region Editing state
		private void StartEditing()
		{
			bIsEditing = true;
			RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}
		/// <summary>Drops the unsaved changes and leaves the editing state.</summary>
		private void CancelChanges()
		{
			asrf.Table?.RejectChanges();
			asrh.Table?.RejectChanges();
			bIsEditing = bIsAdding = false;
			RefreshToolbarColor(asup);
		}
		/// <summary>Writes the changes in one transaction; SaveTransaction* roll back and clear aste on failure.</summary>
		private void SaveVoucher()
		{
			if (!checkFields()) return;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			aste = true;
			SaveTransaction();
			SaveTransaction1();
			if (aste)
			{
				FrmMain.pTransaction.Commit();
				asrf.Table?.AcceptChanges();
				asrh.Table?.AcceptChanges();
			}
			FrmMain.ConnectionStd.Close();
			bIsEditing = bIsAdding = false;
			RefreshToolbarColor(asup);
		}
		private void setupAccAmount() { atke(); }
		private void EnableMeEx(bool enabled) { SetGridEnabled(enabled); }
		/// <summary>_INITIAL calls this with false right after GetFormState, where the sibling screens load
		/// their grid layouts (FrmBankBilling SaveRestoreLayout(false), FrmBankCheckTR GridLayoutState(false),
		/// FrmBankDepositCan SaveLayout(false)): .Layouts's SaveOrRestoreGridLayouts, whose save half the
		/// closing runs and whose restore half nothing else called.</summary>
		private void SetNewControl(bool save) { SaveOrRestoreGridLayouts(save); }
		#endregion
	}
}
