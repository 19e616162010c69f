// Methods that the toolbar piece (FrmBankPayRec_Event.cs) and the cheque/redeposit piece
// (FrmBankPayRec.11.cs) call and no piece holds, written from their callers. The voucher's rows are
// written by the class's save passes (SaveTransaction, SaveTransaction1 in .7); the posting steps
// run the commands the toolbar piece names (objCommAC...), to which no file gives SQL or
// parameters, so such a step runs only once its command has text. Print/preview and the report
// designer (mnSendMail, mnEdtiReport) are the steps of .10 and .11 that nothing else called.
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
		/// <summary>Print (mbPrint2Screen) or preview of the chosen voucher layout: .10's print step
		/// (atlc, which nothing else calls), whose astr chooses print over preview.</summary>
		private void mnSendMail() { astr = mbPrint2Screen; atlc(); }
		/// <summary>The chosen layout opened in the report designer with the report type the toolbar
		/// read (sRptType): .11's step that opens it (PrintReport, which nothing else calls).</summary>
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
		/// <summary>Runs one save step in the open transaction; a failure clears mbSaveOK.</summary>
		private void RunSaveStep(OdbcCommand command)
		{
			if (!mbSaveOK || string.IsNullOrEmpty(command.CommandText)) return;
			try
			{
				command.Connection = FrmMain.ConnectionStd;
				command.Transaction = FrmMain.pTransaction;
				command.ExecuteNonQuery();
			}
			catch (Exception ex) { mbSaveOK = false; ErrorMSG(ex.Message); }
		}
		/// <summary>Writes the voucher's rows: the class's save passes (SaveTransaction, SaveTransaction1),
		/// which write the added, changed and deleted rows inside the open transaction; a failure
		/// there fails the save.</summary>
		private void mAdd2() { aste = mbSaveOK; SaveTransaction(); SaveTransaction1(); mbSaveOK = aste; }
		private void mEdt2() { mAdd2(); }
		private void mAC1() { RunSaveStep(objCommAC); }
		private void mAC2() { RunSaveStep(objCommAC); }
		private void mAC3() { RunSaveStep(objComm14); }
		private void mAC4() { RunSaveStep(objComm13); }
		private void mDel() { RunSaveStep(objCommDelete); }
		private void mDelCheck(string checkBook) { }
		private void mPar1() { }
		private void mPar2() { }
		private void mPar7() { }
		#endregion

		#region Cheque and redeposit piece
		private void ShowTable() { grid1.SendToBack(); }
		private void AddData()
		{
			if (mbShowBankCheck) LoadCheckList();
			else if (mbShowChequeRedeposit) LoadRedepositList();
			RefreshGrid();
		}
		private void RefreshGrid() { foreach (Control c in pnlGrids.Controls) c.Refresh(); }
		private void LoadCheckList() { FilterCheckList(); }
		private void LoadRedepositList() { FilterRedepositList(); }
		/// <summary>The cheque number of a voucher being entered follows its bank account: the account's
		/// next cheque number (GeneralPurpose.GetNewNumberCheck), as the designer piece's step of the
		/// same work (atkr) and FrmBankPayRecRT's (awtx) set it; nothing when no voucher or no account.</summary>
		private void SetcbReceiptNumber()
		{
			if (dtThis.Count <= 0 || cbAccount.SelectedIndex == -1 || cbAccount.SelectedValue == null) return;
			textCheckNo.Text = mGeneralPurpose.GetNewNumberCheck(cbAccount.SelectedValue.ToString());
			textCheckNo.Refresh();
		}
		private void DataTableClear(string account)
		{
			if (dvCheck.Table != null) dvCheck.Table.Clear();
			if (dvRedeposit.Table != null) dvRedeposit.Table.Clear();
		}
		private void DataTableClear(bool all) { DataTableClear(""); if (all && dataSet3.Table != null) dataSet3.Table.Clear(); }
		#endregion
	}
}
