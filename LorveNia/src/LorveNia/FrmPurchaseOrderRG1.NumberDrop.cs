/*
 * Manages a purchase order's number and its detail lines on the order form. It assigns and
 * validates a new order number, jumps to a record by typed number, and copies supplier fields from
 * a lookup into the header. It also supports dragging and inserting grid lines, adding items by
 * typed code, loading purchase history for a date range and inserting sub-items. Changing a number
 * saves the header, details and two statements in one transaction. Shared state ties these steps
 * together: abnb marks a number already assigned to the new record, abnf holds the number to show
 * again, abkq is the current header row, acfj is the grid row last pressed, and saveOk gates the
 * transaction.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace LorveNia {
	#region FrmPurchaseOrderRG1
	public partial class FrmPurchaseOrderRG1 : MDIForm {
		/// <summary>
		/// Trims the typed number; an empty value shows an error and refocuses. Text longer than 15
		/// characters is cut, so 18 typed characters keep the first 15, which are also stored in
		/// abnu. A free number is written into the current header row once, with the two tax flags
		/// from FrmMain, and saved as the last number. A number already in use shows an error, puts
		/// abnu through AddNumber into the box and clears abnb so the next attempt can assign
		/// again.
		/// </summary>
		private void AssignNewNumber()
		{
			string sInvoNo = txtOrderNo.Text.Trim();
			if (string.IsNullOrEmpty(sInvoNo)) {
				abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.DataIsNotCorrect);
				txtOrderNo.Select();
				return;
			}
			if (sInvoNo.Length > 15) {
				sInvoNo = sInvoNo.Substring(0, 15);
				abnu = sInvoNo;
			}
			if (!abkx.CheckExisting(2, sInvoNo)) {
				// A non-empty abnb means this record already got its number, so the header row is
				// left unchanged.
				if (!string.IsNullOrEmpty(abnb)) {
					return;
				}
				abnb = sInvoNo;
				abkq = (DataRowView)this.BindingContext[abqh].Current;
				abkq.BeginEdit();
				abkq[bv.axad(40268)] = sInvoNo;
				abkq[bv.axad(16780)] = FrmMain.pbExclusive;
				abkq[bv.axad(16814)] = FrmMain.pbTaxOnTotal; 
				abkq.EndEdit();
				abnf = abnb;
				// Form number 3 is checked first, then the department flag; only when neither
				// applies is the plain last-number store (4) used.
				if (this.piFormNo == 3) {
					abkx.SaveLastNumberDep (bv.axad(877147), bv.axad(877147), sInvoNo);
				} else if (FrmMain.pbDepartmentNo) {
					abkx.SaveLastNumberDep (FrmMain.pszDepartmentNo, bv.axad(96524), sInvoNo);
				} else {
					abkx.SaveLastNumberLo (4, sInvoNo);
				}
				ledVendor.Focus();
				// ablr picks between filling supplier addresses with the selected item and
				// LoadAddress(0); it is reset so later calls take the LoadAddress path, and able
				// stops Number_Validating from calling this again.
				if (this.ablr) {
					this.FillSupplierAddresses();
					this.AssignSelectedItem();
				} else {
					this.LoadAddress (0);
				}
				this.ablr = false;
				this.able = true;
				return;
			}
			abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
			txtOrderNo.Select();
			abnu = abkx.AddNumber(abnu);
			txtOrderNo.Text = abnu;
			abnb = string.Empty;
		}
		/// <summary>
		/// Returns false and clears abnb when the number exists. Otherwise it writes the number
		/// only if none was assigned yet and returns true either way; unlike AssignNewNumber it
		/// neither rejects empty text, cuts to 15 characters nor sets the tax flags.
		/// </summary>
		private bool TryAssignNumber()
		{
			string sInvoNo = txtOrderNo.Text.Trim();
			if (abkx.CheckExisting(2, sInvoNo)) {
				abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				txtOrderNo.Select();
				abnb = string.Empty;
				return false;
			}
			if (string.IsNullOrEmpty(abnb)) {
				abnb = sInvoNo;
				abkq = (DataRowView)this.BindingContext[abqh].Current;
				abkq.BeginEdit();
				abkq[bv.axad(40268)] = sInvoNo;
				abkq.EndEdit();
				if (this.piFormNo == 3) {
					abkx.SaveLastNumberDep (bv.axad(877147), bv.axad(877147), sInvoNo);
				} else if (FrmMain.pbDepartmentNo) {
					abkx.SaveLastNumberDep (FrmMain.pszDepartmentNo, bv.axad(96524), sInvoNo);
				} else {
					abkx.SaveLastNumberLo (4, sInvoNo);
				}
			}
			return true;
		}
		/// <summary>
		/// While adding, it assigns a number until able is set. While browsing (unless ablb), it
		/// finds the row with the typed number and puts abnf back in the box. It confirms pending
		/// changes and then moves there, so typing another order's number navigates to it. An
		/// unknown number (-1) or the current row's own number only restores the text.
		/// </summary>
		private void Number_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.isAdding) {
				if (!this.able) {
					AssignNewNumber();
				}
				return;
			}
			if (this.ablb) {
				return;
			}
			int iRwPs = FrmMain.GetRecordPosition(abqh, bv.axad(40268), txtOrderNo.Text);
			txtOrderNo.Text = abnf;
			if (iRwPs != this.BindingContext[abqh].Position) {
				if (iRwPs != -1) {
					ConfirmPendingChanges ();
					this.BindingContext[abqh].Position = iRwPs;
				}
			}
		}
		/// <summary>
		/// Shows exactly one of abtc and acbd, swapping them on each click.
		/// </summary>
		private void ToggleLookup_Click(object sender, System.EventArgs e)
		{
			if (abtc.Visible) {
				acbd.Visible = true;
				abtc.Visible = false;
				return;
			}
			acbd.Visible = false;
			abtc.Visible = true;
		}
		/// <summary>
		/// Acts only when the lookup has focus, so values set by code are ignored, and only when
		/// ablh is set and both lists have rows. Seven columns of the selected row are copied into
		/// the current header row.
		/// </summary>
		private void Lookup_EditValueChanged(object sender, System.EventArgs e)
		{
			if (!acbd.ContainsFocus) {
				return;
			}
			DataRowView inRw = (DataRowView) acbd.GetSelectedDataRow();
			if (!this.ablh | this.abqh.Count == 0 | (this.acbe.Count == 0)) {
				return;
			}
			if (!this.isAdding && !this.isEditing) {
				this.RefreshBoundManager();
			}
			// isChanged is false only while supplier fields are copied.
			isChanged = false;
			abkq = (DataRowView) this.BindingContext[abqh].Current;
			abkq[bv.axad(20372)] = inRw[bv.axad(64258)];
			abkq[bv.axad(20449)] = inRw[bv.axad(64318)];
			abkq[bv.axad(20466)] = inRw[bv.axad(64308)];
			abkq[bv.axad(20431)] = inRw[bv.axad(64290)];
			abkq[bv.axad(20443)] = inRw[bv.axad(64292)];
			abkq[bv.axad(20277)] = inRw[bv.axad(64464)];
			abkq[bv.axad(20225)] = inRw[bv.axad(64452)];
			abkq.EndEdit();
			isChanged = true;
		}
		/// <summary>
		/// Outside add or edit mode the bound manager is refreshed so the dropped line is picked
		/// up.
		/// </summary>
		private void DetailGrid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			FrmMain.GridControlDragDrop(sender, e, gvLines, bv.axad(33650));
			if (!isAdding && !isEditing) {
				this.RefreshBoundManager();
			}
		}
		private void DetailGrid_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			FrmMain.GridControlDragOver(sender, e);
		}
		/// <summary>
		/// Keeps the hit info only for a press on a row with no modifier keys; any other press
		/// leaves acfj null so no drag can start.
		/// </summary>
		private void DetailView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GridView view = sender as GridView;
			acfj = null;
			GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
			if (Control.ModifierKeys != Keys.None) {
				return;
			}
			if (hitInfo.InRow) {
				acfj = hitInfo;
			}
		}
		/// <summary>
		/// Dragging starts once the pointer leaves a DragSize box centred on the press point. With
		/// a 4×4 box and a press at (100,50), the box spans (98,48) to (102,54), so moving to
		/// (103,50) starts the drag. acfj is then cleared, allowing one drag per press.
		/// </summary>
		private void DetailView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GridView view = sender as GridView;
			if ((e.Button == MouseButtons.Left) 
				&& (acfj != null))
			{
				Size dragSize = SystemInformation.DragSize;
				Rectangle dragRect = new Rectangle(new Point(acfj.HitPoint.X - dragSize.Width / 2, 
					acfj.HitPoint.Y - dragSize.Height / 2), dragSize);
				if (!dragRect.Contains(new Point(e.X, e.Y))) {
					view.GridControl.DoDragDrop(acfj, DragDropEffects.All);
					acfj = null;
				}
			}
		}
		/// <summary>
		/// acfj is the row hit from the last mouse press, or null when the press missed a row or a
		/// drag has already used it.
		/// </summary>
		private void InsertItem_Click(object sender, System.EventArgs e)
		{
			FrmMain.GridViewInsertItem(this.gvLines, acfj, abkp.Table, bv.axad(33650));
			if (!this.isAdding && !this.isEditing) {
				this.RefreshBoundManager();
			}
		}
		/// <summary>
		/// Resets the keyboard layout to the system default whenever another one is active.
		/// </summary>
		private void ResetInputLanguage(object sender, System.EventArgs e)
		{
			if ((Object) InputLanguage.CurrentInputLanguage != (Object) InputLanguage.DefaultInputLanguage) {
				InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
			}
		}
		private void AddTypedItem(object sender, System.EventArgs e)
		{
			if (string.IsNullOrEmpty(txtItemCode.Text)) {
				return;
			}
			this.AddItemByCode(txtItemCode.Text);
			if (!this.isAdding && !this.isEditing) {
				this.RefreshBoundManager();
				this.isChanged = true;
			}
		}
		/// <summary>
		/// The code is accepted if GetProductName finds a name for it or FrmMain.GetItemID maps it
		/// to an ID; otherwise it beeps at 550 Hz for one second and shows a message. For a known
		/// item, acpd either bumps an existing line or adds a row that FillLineFromItem then fills.
		/// The box is cleared and refocused in both cases.
		/// </summary>
		private void AddItemByCode(string Str)
		{
			bool bNotFound = true;
			string sItemID = Str;
			if (string.IsNullOrEmpty(sItemID)) {
				return;
			}
			// When GetProductName gives nothing, FrmMain.GetItemID is tried. Either success clears
			// bNotFound.
			if (string.IsNullOrEmpty(GetProductName(sItemID))) {
				sItemID = FrmMain.GetItemID(sItemID);
				if (!string.IsNullOrEmpty(sItemID)) {
					bNotFound = false;
				}
			} else {
				bNotFound = false;
			}
			if (bNotFound) {
				Console.Beep(550, 1000);
				MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + Str + bv.axad(5791),
					FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1
					);
				txtItemCode.Text = "";
				txtItemCode.Focus();
				return;
			}
			if (!this.acpd(sItemID)) {
				this.FillLineFromItem(sItemID);
				this.CalculateTotals();
			}
			txtItemCode.Text = "";
			txtItemCode.Focus();
		}
		/// <summary>
		/// Returns true when the item already has a line: its quantity grows by one and, if the
		/// cost reads as non-zero, the amount becomes quantity times cost rounded to piDecimal
		/// places. Quantity 2 with cost 1.25 becomes 3 with amount 3.75. A cost that fails the cast
		/// is swallowed and stays 0, so the amount is left as it was.
		/// </summary>
		private bool acpd(string ItemID)
		{
			double sItemCste = 0;
			// When the item is not in the list, a new row is added and its position is kept in
			// abmc so FillLineFromItem can fill it. The caller then gets false.
			int iRwHdl = accj.Find(ItemID);
			if (iRwHdl == -1) {
				this.BindingContext[abkp].AddNew();
				abmc = this.BindingContext[abkp].Position;
				return false;
			}
			double sBegQty = (double)accj[iRwHdl][bv.axad(16602)] + 1;
			try {
				sItemCste = (double)accj[iRwHdl][bv.axad(18361)];
			} catch {
			}
			if (sItemCste != 0) {
				accj[iRwHdl][bv.axad(18336)] = Convert.ToDouble(Math.Round(
					Convert.ToDecimal(sBegQty * sItemCste), FrmMain.piDecimal, FrmMain.pMRound));
			}
			accj[iRwHdl][bv.axad(16602)] = sBegQty;
			accj[iRwHdl].EndEdit();
			this.CalculateTotals();
			return true;
		}
		private void LoadPurchaseHistory_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.LoadPurchaseHistory();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Both picker values are cut to whole days and the end gets one day added. The query
		/// therefore covers the full end day, from the start day's midnight up to the midnight
		/// after the end day.
		/// </summary>
		private void LoadPurchaseHistory()
		{
			DateTime prcDate1 = DateTime.Parse(acct.Value.ToShortDateString());
			DateTime prcDate2 = DateTime.Parse(accv.Value.ToShortDateString());
			prcDate2 = prcDate2.AddDays(1);
			abhu.Parameters[bv.axad(17551)].Value = prcDate1;
			abhu.Parameters[bv.axad(17541)].Value = prcDate2;
			// Errors from clearing or loading are swallowed. The table may stay empty and UpdateRecordCountStatus
			// still runs.
			try {
				abub.PurchaseDetail.Clear();
			} catch {
			}
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed) {
				FrmMain.ConnectionDb.Open();
			}
			try {
				abub.PurchaseDetail.Load(abhu.ExecuteReader());
			} catch {
			}
			// The connection is closed even when it was already open before this method.
			FrmMain.ConnectionDb.Close();
			UpdateRecordCountStatus();
		}
		private void InsertSubItems_Click(object sender, System.EventArgs e)
		{
			this.InsertSubItems();
		}
		/// <summary>
		/// Uses the ID of the current detail row as the query parameter. Each result row whose
		/// combined name is non-empty becomes a new detail row with only that name set; a read
		/// error gives an empty name, which is skipped. The refresh runs only when a row was added
		/// past the starting position.
		/// </summary>
		private void InsertSubItems()
		{
			int prcCur = this.BindingContext[abkp].Position;
			if (prcCur == -1) {
				return;
			}
			int iNewRw = -1;
			OdbcParameter pmID = abki.Parameters[bv.axad(4542)];
			object vID = abkp[prcCur][bv.axad(4542)];
			pmID.Value = vID;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
				FrmMain.ConnectionStd.Open();
			}
			abkk = abki.ExecuteReader();
			string ItemNameE = "";
			while (abkk.Read()) {
				try {
					ItemNameE = abkk[bv.axad(84451)].ToString() + bv.axad(4589) + abkk[bv.axad(4525)].ToString();
				} catch {
					ItemNameE = "";
				}
				if (!string.IsNullOrEmpty(ItemNameE)) {
					this.BindingContext[abkp].AddNew();
					iNewRw = this.BindingContext[abkp].Position;
					abkp[iNewRw][bv.axad(4525)] = ItemNameE;
					abkp[iNewRw].EndEdit();
				}
			}
			abkk.Close();
			if (iNewRw > prcCur) {
				if (!this.isAdding && !this.isEditing) {
					this.RefreshBoundManager ();
				}
			}
			FrmMain.ConnectionStd.Close();
		}
		private void ChangeNumber_Click(object sender, System.EventArgs e)
		{
			this.ChangeNumber();
		}
		/// <summary>
		/// After OK with a non-empty number that is not in use, the header row, the text box, abnf
		/// and every detail row get the new number before RenumberDocument saves them. An existing
		/// number only shows an error.
		/// </summary>
		private void ChangeNumber()
		{
			using (FrmChangeNumber frmChange = new FrmChangeNumber()) {
				frmChange.Text = acej.Text;
				frmChange.fph.Text = txtOrderNo.Text;
				System.Windows.Forms.DialogResult result = frmChange.ShowDialog(this);
				if (result == DialogResult.OK) {
					string sBillNo = frmChange.fph.Text;
					if (string.IsNullOrEmpty(sBillNo)) {
						return;
					}
					if (abkx.CheckExisting(2, sBillNo)) {
						abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
					} else {
						string sOldNo = txtOrderNo.Text;
						if (this.BindingContext[abqh].Position != -1) {
							abqh[this.BindingContext[abqh].Position][bv.axad(40268)] = sBillNo;
							txtOrderNo.Text = sBillNo;
							abnf = sBillNo;
							for (int i = 0; i < abkp.Count; i++) {
								abkp[i][bv.axad(40268)] = sBillNo;
								abkp[i].EndEdit();
							}
						}
						RenumberDocument(sOldNo, sBillNo);
					}
					txtOrderNo.Select();
				}
			}
		}
		/// <summary>
		/// Single quotes in both numbers are doubled before being placed in the SQL text, so "a'b"
		/// becomes "a''b". The header update, detail insert, both statements and the commit run in
		/// that order on one transaction.
		/// </summary>
		private void RenumberDocument(string vOldNum, string vNewNum)
		{
			OdbcCommand SQLcommand1 = new OdbcCommand();
			OdbcCommand SQLcommand2 = new OdbcCommand();
			SQLcommand1.Connection = FrmMain.ConnectionStd;
			SQLcommand2.Connection = FrmMain.ConnectionStd;
			string sNewNum = vNewNum.Replace("'", "''");
			string sOldNum = vOldNum.Replace("'", "''");
			SQLcommand1.CommandText = bv.axad(84382) + sNewNum + bv.axad(84415) + sOldNum
				+ bv.axad(880419) + FrmMain.pszFalse;
			SQLcommand2.CommandText = bv.axad(880598) + sNewNum + bv.axad(880620) + sOldNum
				+ bv.axad(5791);
			FrmMain.pdTimeStamp = abkx.GetTimeStamp();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
				FrmMain.ConnectionStd.Open();
			}
			// saveOk starts true, and each later statement and the commit run only while it stays
			// true.
			this.saveOk = true;
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			abkq = (DataRowView)this.BindingContext[abqh].Current;
			// abie and both commands share one transaction, so nothing is committed unless every
			// step leaves saveOk set.
			abie.Transaction = FrmMain.pTransaction;
			SQLcommand1.Transaction = FrmMain.pTransaction;
			SQLcommand2.Transaction = FrmMain.pTransaction;
			this.UpdateHeader();
			this.InsertDetail();
			try {
				if (this.saveOk) {
					SQLcommand1.ExecuteNonQuery();
				}
			} catch (Exception ex) {
				this.RollbackTransaction(ex.Message);
			}
			try {
				if (this.saveOk) {
					SQLcommand2.ExecuteNonQuery();
				}
			} catch (Exception ex) {
				this.RollbackTransaction(ex.Message);
			}
			if (this.saveOk) {
				try {
					FrmMain.pTransaction.Commit();
				} catch (Exception ex) {
					this.RollbackTransaction(ex.Message);
				}
			}
			// The connection is closed whether the commit ran or a rollback happened.
			FrmMain.ConnectionStd.Close();
		}
	}
	#endregion
}
