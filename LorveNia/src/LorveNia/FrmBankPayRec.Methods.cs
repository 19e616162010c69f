// Methods of FrmBankPayRec that its other parts call. Several of them run the method of another
// part that does the same job.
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
		/// <summary>A save step's failure: ShowErrorMessage ends the save, unticks asxw, rolls back and
		/// shows the message.</summary>
		private void ErrorMSG(string message) { ShowErrorMessage(message); }
		private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void SetMdiToolbarText(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void psRefreshToolbar(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void _RefreshToolbarText(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbarColor(value); }
		private void RefreshMdiToolbarVisibleAndFormText(object sender, EventArgs e)
		{
			RefreshToolbarColor(browseToolbarState);
			UpdateWindowsTitle();
		}
		/// <summary>The window's tab shows the window's title.</summary>
		private void UpdateWindowsTitle()
		{
			if (TabPag != null) TabPag.Text = Text;
		}
		/// <summary>The load's step after the document: the last voucher layout of the kind.</summary>
		private void UpdateControlDocumentStatus() { SelectLastReport(); }
		/// <summary>BindDetail zeroes the allocation totals and filters the two reference lists (asrh, asyi)
		/// before this runs; the totals of the filtered lists are then taken again.</summary>
		private void UpdateRefListmnuVisible() { CalculateAllocationTotals(); }
		/// <summary>The resize step that the load hooks.</summary>
		private void _MAXIMIZED(object sender, EventArgs e) { FrmBankPayRec_SizeChanged(sender, e); }
		#endregion

		#region Lists
		// The load's list step.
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
		/// <summary>LoadBatch (which nothing calls) ends by updating the GL list: the ledger lines (GLTran,
		/// shown by asxz) of the current voucher of asxx are loaded again.</summary>
		private void UpdateGLList() { LoadLedgerLines(); }
		/// <summary>The second report tab's lists: the purchase or sales orders and their lines in the
		/// tab's date range.</summary>
		private void LoadDetailList() { RefreshPO(); }
		/// <summary>The first report tab's lists: the bank vouchers, their details and ledger rows in the
		/// tab's date range.</summary>
		private void LoadHistoryList() { RefreshGLMast(); }
		/// <summary>The load's last step: the grids and the totals are refreshed.</summary>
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
			RefreshToolbarColor(browseToolbarState);
		}
		/// <summary>Writes the changes in one transaction; SaveTransaction* roll back and clear bSaveOk on failure.</summary>
		private void SaveVoucher()
		{
			if (!checkFields()) return;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			bSaveOk = true;
			SaveTransaction();
			SaveTransaction1();
			if (bSaveOk)
			{
				FrmMain.pTransaction.Commit();
				asrf.Table?.AcceptChanges();
				asrh.Table?.AcceptChanges();
			}
			FrmMain.ConnectionStd.Close();
			bIsEditing = bIsAdding = false;
			RefreshToolbarColor(browseToolbarState);
		}
		private void setupAccAmount() { atke(); }
		private void EnableMeEx(bool enabled) { SetGridEnabled(enabled); }
		/// <summary>_INITIAL calls this with false right after GetFormState, to load the grid layouts; the
		/// closing calls the save half.</summary>
		private void SetNewControl(bool save) { SaveOrRestoreGridLayouts(save); }
		#endregion
	}
}
