// Methods that the toolbar part (FrmBankPayRec_Event.cs) and the cheque/redeposit part
// (FrmBankPayRec.Cheques.cs) call. The toolbar's save (mnSave) runs these steps in order:
// header insert/update (mAdd2, mEdt2),
// bank detail rows (mAC3, mAC4), referenced documents' amounts (mDel), detail lines (mPar1, mPar2),
// customer balance (mPar7) and, for a receipt, its cheque (mDelCheck). The posting steps (mAC1, mAC2)
// build the voucher's ledger lines for a payment or a receipt.
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmBankPayRec
	{
		#region Toolbar piece
		private void mnOpen() { epErrorProvider.Clear(); }
		private void mnLockEdit() { mnEnableText(dtThis.Count > 0); }
		private void mnEnableText(bool enabled)
		{
			foreach (Control c in new Control[] { txtAmount, txtPayTo, txtDescription, txtRemark, txtPayee, txtMemo, cboBank, cboCash, dtpDocDate, chkDoNotPost })
				c.Enabled = enabled;
		}
		/// <summary>Adds an empty voucher row and moves to it.</summary>
		private void mAdd()
		{
			if (dtThis.Table == null) return;
			dtThis.AddNew();
			BindingContext[dtThis].Position = BindingContext[dtThis].Count - 1;
			mnEnableText(true);
		}
		/// <summary>Moves to the voucher whose number is given.</summary>
		private void mDoShow1(string documentNo)
		{
			try { BindingContext[dtThis].Position = FrmMain.GetRecordPosition(dtThis, StringTable.Get(42904), documentNo); }
			catch { }
		}
		private void LastData() { BindingContext[dtThis].Position = BindingContext[dtThis].Count - 1; }
		/// <summary>Print (mbPrint2Screen) or preview of the chosen voucher layout.</summary>
		private void mnSendMail() { astr = mbPrint2Screen; PrintVoucher(); }
		/// <summary>The chosen layout opened in the report designer with the report type the toolbar
		/// read (sRptType).</summary>
		private void mnEdtiReport() { msRepType = sRptType; PrintReport(); }
		private void mnUpdateDetail() { BindingContext[dtThis1].EndCurrentEdit(); }
		/// <summary>Totals the amount column of the detail lines.</summary>
		private void mnCalTotal()
		{
			double total = 0;
			if (dtThis1.Table != null && dtThis1.Table.Columns.Contains("Amount"))
				foreach (DataRowView row in dtThis1)
					if (row["Amount"] != DBNull.Value) total += Convert.ToDouble(row["Amount"]);
			txtTotal.Text = total.ToString("N2");
		}
		private void mnSortDtThis2() { BindingContext[dtThis2].EndCurrentEdit(); }
		/// <summary>False when another voucher in the list has the current voucher's number.</summary>
		private bool DoCheck_DuplicateNo()
		{
			int pos = BindingContext[dtThis].Position;
			if (pos == -1) return true;
			object no = dtThis[pos][StringTable.Get(42904)];
			for (int i = 0; i < dtThis.Count; i++)
				if (i != pos && Equals(dtThis[i][StringTable.Get(42904)], no)) return false;
			return true;
		}
		private bool DoCheckData() { return cboBank.SelectedIndex != -1 && dtThis1.Count > 0; }
		private bool DoCheckReceiveImport() { return cboLocation2.SelectedIndex != -1; }
		private bool DoCheckControlAccount() { return cboControl.SelectedIndex != -1; }
		private bool CheckGLCondition() { return dtThis1.Count > 0; }
		private void DoKpkPkt() { BindingContext[dtThis1].EndCurrentEdit(); }
		/// <summary>Runs one save step in the open transaction. The steps send their commands only while
		/// bSaveOk is set and clear it when a failure must stop the save, which then fails (mbSaveOK).</summary>
		private void RunSaveStep(Action step)
		{
			bSaveOk = mbSaveOK;
			step();
			mbSaveOK = bSaveOk;
		}
		/// <summary>A new voucher's header row is inserted and its key read back (UpdateBankPayRec_Master).</summary>
		private void mAdd2()
		{
			asqg.Transaction = FrmMain.pTransaction;
			asqw.Transaction = FrmMain.pTransaction;
			RunSaveStep(UpdateBankPayRec_Master);
		}
		/// <summary>An edited voucher's header row is updated (UpdateBankPayRec_Master_Swag).</summary>
		private void mEdt2()
		{
			aspy.Transaction = FrmMain.pTransaction;
			RunSaveStep(UpdateBankPayRec_Master_Swag);
		}
		/// <summary>A payment's ledger lines (asxz) built from the voucher (FillJournalEntries).</summary>
		private void mAC1() { FillJournalEntries(); }
		/// <summary>A receipt's ledger lines (asxz) built from the voucher (FillReceiptEntries).</summary>
		private void mAC2() { FillReceiptEntries(); }
		/// <summary>The voucher's bank detail rows are cleared and written again (UpdateBankPayRec_Detail).</summary>
		private void mAC3()
		{
			cmdDeleteLedger.Transaction = FrmMain.pTransaction;
			asqc.Transaction = FrmMain.pTransaction;
			RunSaveStep(UpdateBankPayRec_Detail);
		}
		/// <summary>The same without employee, location and timestamp (UpdateBankPayRec_Detail_New).</summary>
		private void mAC4()
		{
			cmdDeleteLedger.Transaction = FrmMain.pTransaction;
			asqd.Transaction = FrmMain.pTransaction;
			RunSaveStep(UpdateBankPayRec_Detail_New);
		}
		/// <summary>The paid amounts of the documents the lines refer to (SaveTransaction1).</summary>
		private void mDel() { RunSaveStep(SaveTransaction1); }
		/// <summary>A receipt's cheque leaves the open cheques: SetBankReceive_StatusYes sets the bank
		/// receipt's status flag on the voucher's cheque reference in the save's transaction.</summary>
		private void mDelCheck(string checkBook) { RunSaveStep(() => SetBankReceive_StatusYes(checkBook)); }
		/// <summary>The detail lines of asrf: deleted, added and modified rows (UpdateBankRec_Detail).</summary>
		private void mPar1() { RunSaveStep(UpdateBankRec_Detail); }
		/// <summary>The lines of the second list, asrh, through the same commands (SaveTransaction).</summary>
		private void mPar2() { RunSaveStep(SaveTransaction); }
		/// <summary>The customer's balance takes the voucher's total (UpdatePaymentTotal).</summary>
		private void mPar7() { RunSaveStep(UpdatePaymentTotal); }
		#endregion

		#region Cheque and redeposit piece
		private void ShowTable() { grid1.SendToBack(); }
		// AddData takes the totals again; SetcbReceiptNumber starts editing.
		private void AddData() { atkf(); }
		private void RefreshGrid() { foreach (Control c in pnlGrids.Controls) c.Refresh(); }
		private void LoadCheckList() { FilterCheckList(); }
		private void LoadRedepositList() { FilterRedepositList(); }
		private void SetcbReceiptNumber() { StartEditing(); }
		private void DataTableClear(string account) { SetExchangeRate(account); }
		private void DataTableClear(bool all)
		{
			if (dvCheck.Table != null) dvCheck.Table.Clear();
			if (dvRedeposit.Table != null) dvRedeposit.Table.Clear();
			if (all && dataSet3.Table != null) dataSet3.Table.Clear();
		}
		#endregion
	}
}
