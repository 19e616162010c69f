/*
 * Runs the purchase receipt form's toolbar. OnToolBarButtonClick reads FrmMain.pToolBar and sends
 * each button to navigation on dvPurchase, add, restore, save, delete, print or preview, or report
 * editing. AddRecord appends a row and gives it a new number, and EditRecord switches the current
 * row into editing. SaveRecord validates first and writes nothing until every check passes. It
 * then runs the header insert or update and the posting steps in one transaction on
 * FrmMain.ConnectionStd, chained through mbTransSucceed, and afterwards accepts changes on the
 * local tables. These methods share the isAdding, isEditing, aanb and aamz flags, currentPurchase
 * and the current binding position.
 */
#pragma warning disable 108,612,618
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.OleDb;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using System.Linq;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils.Menu;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using AxShockwaveFlashObjects;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Drawing;

namespace LorveNia
{
	public partial class FrmPurchaseRT : MDIForm
	{
		/// <summary>
		/// Fills in the SQL text and parameters for six ODBC commands. ODBC binds "?" placeholders
		/// by position, so the names given to Parameters.Add are only labels and the order of the
		/// calls decides which column gets which value. In aalv, for example, the fourth parameter
		/// (labelled Invoice_No) fills the fourth column, strAccountBarcode. The NVarChar sizes
		/// limit the length of each bound string.
		/// </summary>
		private void InitializeReceiptCommands()
		{
			// FrmMain.pszFalse is joined into the SQL text when this runs, so the WHERE value is
			// fixed at that moment; only bMemo is bound at execution.
			this.aalx.CommandText = "UPDATE Purchase SET bMemo = ? WHERE (iTrackingId = "+FrmMain.pszFalse+")";
			this.aalx.Parameters.Add("Narration", OdbcType.NVarChar, 15);
			this.aalv.CommandText = "INSERT INTO PurchaseReceipt (iAccountId, strMemo, strAccountOrder, strAccountBarcode, sOrderNo, sInvoiceNo, bPostDatedCheque, dblAmount, iChequeDepositDelay) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.aalv.Parameters.Add("SupplierID", OdbcType.NVarChar, 10);
			this.aalv.Parameters.Add("SupplierName", OdbcType.NVarChar, 40);
			this.aalv.Parameters.Add("Order_No", OdbcType.NVarChar, 15);
			this.aalv.Parameters.Add("Invoice_No", OdbcType.NVarChar, 15);
			this.aalv.Parameters.Add("Cheque_No", OdbcType.NVarChar, 15);
			this.aalv.Parameters.Add("Narration", OdbcType.NVarChar, 15);
			this.aalv.Parameters.Add("PostDatedCheque", OdbcType.Bit);
			this.aalv.Parameters.Add("dblAmount", OdbcType.Double);
			this.aalv.Parameters.Add("iChequeDepositDelay", OdbcType.DateTime);
			// Ten parameters: the first nine follow the SET list in order, and the tenth,
			// iTransactionID, fills the WHERE clause.
			this.aalw.CommandText = "UPDATE PurchaseReceipt SET iAccountId = ?, strMemo = ?, strAccountOrder = ?, strAccountBarcode = ?, sOrderNo = ?, sInvoiceNo = ?, bPostDatedCheque = ?, dblAmount = ?, iChequeDepositDelay = ? WHERE iTransactionID = ?";
			this.aalw.Parameters.Add("SupplierID", OdbcType.NVarChar, 10);
			this.aalw.Parameters.Add("SupplierName", OdbcType.NVarChar, 40);
			this.aalw.Parameters.Add("Order_No", OdbcType.NVarChar, 15);
			this.aalw.Parameters.Add("Invoice_No", OdbcType.NVarChar, 15);
			this.aalw.Parameters.Add("Cheque_No", OdbcType.NVarChar, 15);
			this.aalw.Parameters.Add("Narration", OdbcType.NVarChar, 15);
			this.aalw.Parameters.Add("PostDatedCheque", OdbcType.Bit);
			this.aalw.Parameters.Add("dblAmount", OdbcType.Double);
			this.aalw.Parameters.Add("iChequeDepositDelay", OdbcType.DateTime);
			this.aalw.Parameters.Add("iTransactionID", OdbcType.Int);
			// Deletes one receipt row by its transaction id, the only bound value.
			this.aalu.CommandText = "DELETE FROM PurchaseReceipt WHERE iTransactionID = ?";
			this.aalu.Parameters.Add("iTransactionID", OdbcType.Int);
			// Four positional values, which must be set in the column order strMemo, strOrderNo,
			// strChequeNo, strInvoiceNo.
			this.aalz.CommandText = "INSERT INTO PurchaseDetail (strMemo, strOrderNo, strChequeNo, strInvoiceNo) VALUES (?, ?, ?, ?)";
			this.aalz.Parameters.Add("SupplierName", OdbcType.NVarChar, 40);
			this.aalz.Parameters.Add("Order_No", OdbcType.NVarChar, 15);
			this.aalz.Parameters.Add("Invoice_No", OdbcType.NVarChar, 15);
			this.aalz.Parameters.Add("Cheque_No", OdbcType.NVarChar, 15);
			// Sets purchase amount and discount on the single detail row whose iTransactionID is
			// given third.
			this.aaly.CommandText = "UPDATE PurchaseDetail SET PurchaseAmt = ?, dblDiscount = ? WHERE (  iTransactionID = ?)";
			this.aaly.Parameters.Add("PurchaseAmt", OdbcType.Double);
			this.aaly.Parameters.Add("dblDiscount", OdbcType.Double);
			this.aaly.Parameters.Add("iTransactionID", OdbcType.Int);
		}
		/// <summary>
		/// aamv works as a gate. A call that finds it false only sets it to true and returns, and a
		/// call that finds it true resets it to false and does the work. For example, starting from
		/// false, the first call is ignored and the second is handled. Before dispatching, the
		/// handler also clears aand, restores the back colour from aaml and clears every error
		/// marker.
		/// </summary>
		private void OnToolBarButtonClick(object sender, System.EventArgs e)
		{
			if (this.aamv == false)
			{
				this.aamv = true;
				return;
			}
			this.aamv = false;
			this.aand = false;
			this.BackColor = this.aaml;
			this.errorProvider.Clear();
			switch (FrmMain.pToolBar)
			{
				// Each navigation case first gives PromptSaveChanges a chance to handle pending
				// edits. The DataView's CurrencyManager clamps positions to the valid range, so
				// MovePrevious on row 0 stays on row 0.
				case LorveNiaEnum.TableMovementText.MoveFirst:
					this.PromptSaveChanges();
					this.BindingContext[this.dvPurchase].Position = 0;
					break;
				case LorveNiaEnum.TableMovementText.MovePrevious:
					this.PromptSaveChanges();
					this.BindingContext[this.dvPurchase].Position = this.BindingContext[this.dvPurchase].Position - 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveNext:
					this.PromptSaveChanges();
					this.BindingContext[this.dvPurchase].Position = this.BindingContext[this.dvPurchase].Position + 1;
					break;
				case LorveNiaEnum.TableMovementText.MoveLast:
					this.PromptSaveChanges();
					this.BindingContext[this.dvPurchase].Position = this.BindingContext[this.dvPurchase].Count - 1;
					break;
				case LorveNiaEnum.TableMovementText.RecordAdd:
					this.PromptSaveChanges();
					// aant and aanu both keep the position shown before AddNew, the row the form
					// was on before the add.
					this.aant = this.BindingContext[this.dvPurchase].Position;
					this.aanu = this.BindingContext[this.dvPurchase].Position;
					this.AddRecord();
					this.UpdateRecordCount();
					break;
				case LorveNiaEnum.TableMovementText.RecordRestore:
					// aamz is cleared before CancelChanges runs.
					this.aamz = false;
					this.CancelChanges();
					break;
				case LorveNiaEnum.TableMovementText.RecordSave:
					// Saving needs a purchase number in the combo. The wait cursor is shown only
					// for the length of SaveRecord.
					if (string.IsNullOrEmpty(this.cboPurchaseNo.Text) == false)
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
						this.SaveRecord();
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
					break;
				case LorveNiaEnum.TableMovementText.RecordDelete:
					// The prompt wording depends on context. While adding or editing, or when the
					// number combo is not focused, it asks about one record; otherwise it asks
					// about the set of transactions.
					if (this.isAdding || this.isEditing || (this.cboPurchaseNo.Focused == false))
					{
						this.aapa = this.aamr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
					}
					else
					{
						this.aapa = this.aamr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
					}
					if (this.aapa == System.Windows.Forms.DialogResult.Yes)
					{
						// miPanel chooses what is deleted: 0 deletes the header, 2 a serial row
						// and 3 an extra row. Any other value deletes nothing.
						switch (this.miPanel)
						{
							case 0:
							{
								this.DeleteRecord();
								break;
							}
							case 2:
							{
								this.DeleteSerialRow();
								break;
							}
							case 3:
							{
								this.DeleteExtraRow();
								break;
							}
						}
					}
					// The record count is refreshed whatever the answer was.
					this.UpdateRecordCount();
					break;
				case LorveNiaEnum.TableMovementText.Print:
					this.aank = true;
					// Print and Preview share Process and differ only in aank. Output runs on tab 0
					// with rows in dvPurchase, or on tab 3 with rows in dvTaxDataR.
					if ((this.tabMain.SelectedIndex == 0 && this.dvPurchase.Count > 0) || (this.tabMain.SelectedIndex == 3 && this.dvTaxDataR.Count > 0))
					{
						this.Process();
					}
					break;
				case LorveNiaEnum.TableMovementText.Preview:
					this.aank = false;
					if ((this.tabMain.SelectedIndex == 0 && this.dvPurchase.Count > 0) || (this.tabMain.SelectedIndex == 3 && this.dvTaxDataR.Count > 0))
					{
						this.Process();
					}
					break;
				case LorveNiaEnum.TableMovementText.ReportEdit:
					// Report design opens only on tab 0 with a report selected in cboReport.
					if (this.tabMain.SelectedIndex == 0 && this.cboReport.SelectedIndex != -1)
					{
						this.designReport();
					}
					break;
				case LorveNiaEnum.TableMovementText.ReportDelete:
				{
					// Delete is offered only while cboReport holds more than one item, so the last
					// report cannot be removed here.
					if (this.tabMain.SelectedIndex == 0 && this.cboReport.Items.Count > 1)
					{
						this.aapa = this.aamr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
						if (this.aapa == System.Windows.Forms.DialogResult.Yes)
						{
							this.aamr.DeleteReport(this.aapb, this.aapc, this.cboReport);
						}
					}
					break;
				}
				// Any other toolbar value is ignored.
				default:
					break;
			}
		}
		/// <summary>
		/// Puts the current purchase into edit mode. It returns at once when abad is true or aanb
		/// is false; AddRecord keeps aanb false while it sets up a new row. With no rows, it
		/// reports that and offers to add one: Yes calls AddRecord and anything else calls
		/// CancelChanges. Both of these return before aanu is updated.
		/// </summary>
		private void EditRecord()
		{
			if (this.abad)
			{
				return;
			}
			if (this.aanb == false)
			{
				return;
			}
			if (this.dvPurchase.Count != 0)
			{
				// Sets aamz and isEditing and clears aanc; SaveRecord later resets these flags
				// after a successful save.
				this.setGridEnabled(true);
				this.aanc = false;
				this.aamz = true;
				this.isEditing = true;
			}
			else
			{
				this.aamr.SendMessageBox(LorveNiaEnum.ErrorMessage.NoRecordsToView);
				System.Windows.Forms.DialogResult answer = this.aamr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
				if (answer == System.Windows.Forms.DialogResult.Yes)
				{
					this.AddRecord();
					return;
				}
				else
				{
					this.CancelChanges();
					return;
				}
			}
			// aanu records which row is being edited; the toolbar is limited to save, restore and
			// delete only while the main tab is selected.
			this.aanu = this.BindingContext[this.dvPurchase].Position;
			if (this.tabMain.SelectedIndex == 0)
			{
				this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
			}
		}
		/// <summary>
		/// Starts a new receipt. aanb stays false during the setup below, so any EditRecord call
		/// made meanwhile does nothing; it is set back to true at the end. The detail, serial and
		/// InventoryCS tables of aaqs are emptied before AddNew, so the new header starts with no
		/// child rows.
		/// </summary>
		private void AddRecord()
		{
			this.setGridEnabled(true);
			this.aanb = false;
			this.aamy = false;
			this.aanc = true;
			this.isAdding = true;
			this.aaoi = 1;
			this.aaqs.PurchaseDetail.Clear();
			this.aaqs.InventorySerial.Clear();
			this.aaqs.InventoryCS.Clear();
			this.aaok = string.Empty;
			this.BindingContext[this.dvPurchase].AddNew();
			// aany keeps the position of the row that AddNew just appended.
			this.aany = this.BindingContext[this.dvPurchase].Position;
			// Numbering depends on FrmMain.pbDepartmentNo: department-based numbering for the
			// PurchaseReceipt table, or GetNewNumberLo(5) otherwise.
			if (FrmMain.pbDepartmentNo)
			{
				this.aaoy = this.aamr.GetNewNumberDep(FrmMain.pszDepartmentNo, "PurchaseReceipt");
			}
			else
			{
				this.aaoy = this.aamr.GetNewNumberLo(5);
			}
			// ResetText clears the combo's edit text, so setting SelectedText leaves only the new
			// number in it.
			this.cboPurchaseNo.ResetText();
			this.cboPurchaseNo.SelectedText = this.aaoy;
			this.cboPurchaseNo.Select();
			this.lstVendorAddress.Items.Clear();
			this.aaqu.Checked = FrmMain.pbTaxOnTotal;
			// Both date pickers default to FrmMain.pdDate, and the detail tab pages return to the
			// first page.
			this.dtpDocumentDate.Value = FrmMain.pdDate;
			this.aash.Value = FrmMain.pdDate;
			this.aawl.SelectedTabPageIndex = 0;
			this.setGridEnabled(true);
			this.ClearTotals();
			this.aanb = true;
			this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
		}
		/// <summary>
		/// Saves the current purchase in three phases. First it validates: every failing check
		/// returns before any transaction begins. Next it writes the header and, when aasl is
		/// checked, stock, history and ledger entries, all in one ReadCommitted transaction. Last,
		/// on success, it accepts changes in the local tables and returns the form to browsing.
		/// </summary>
		private void SaveRecord()
		{
			this.aamz = false;
			// Pushes the grid's open cell editor and current row into the data, so EndCurrentEdit
			// sees the last typed value.
			this.aawn.CloseEditor();
			this.aawn.UpdateCurrentRow();
			this.cboPurchaseNo.Select();
			this.BindingContext[this.dvPurchase].EndCurrentEdit();
			// A new receipt whose number cannot be reserved stops here, before anything is
			// written.
			if (this.isAdding && this.ReserveNumber() == false)
			{
				return;
			}
			this.dvInventory.RowFilter = "";
			string memo = this.aaql.Text;
			// mbTransSucceed is the success flag. Each later step runs only while it is still true, and the
			// commit happens only if it stays true to the end.
			this.mbTransSucceed = true;
			// This is captured here because isAdding is reset after saving, but CancelHeaderEdit must still know
			// whether the row was new.
			bool wasNew = this.isAdding;
			// An empty value in the column keyed by bv.axad(20400) is filled with the department
			// number in department mode, or with the location otherwise.
			if (string.IsNullOrEmpty(this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(20400)].ToString()))
			{
				if (FrmMain.pbDepartmentNo)
				{
					this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
				}
				else
				{
					this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(20400)] = FrmMain.pszLocation;
				}
				this.dvPurchase[this.BindingContext[this.dvPurchase].Position].EndEdit();
			}
			int position = this.BindingContext[this.dvPurchase].Position;
			if (this.isAdding)
			{
				FrmMain.ShowMessageBox(this, this.aasl.Text);
			}
			// When the column keyed by bv.axad(16761) already holds a value and aaoi is 1, saving
			// is refused. Tab 1 is shown, every toolbar button is disabled and focus moves to
			// aasp.
			if (string.IsNullOrEmpty(this.dvPurchase[position][bv.axad(16761)].ToString()) == false && this.aaoi == 1)
			{
				string message = FrmMain.GetWord(bv.axad(63613));
				this.errorProvider.SetError(this.aasp, message);
				System.Windows.Forms.MessageBox.Show(message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				this.tabMain.SelectedIndex = 1;
				this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
				this.aasp.Focus();
				return;
			}
			// A result of 0 from GetAccountPeriod means the document date falls in no account
			// period, so the save stops with an error on the date picker.
			this.aanz = FrmMain.GetAccountPeriod(this.dtpDocumentDate.Value);
			if (this.aanz == 0)
			{
				string periodMessage = FrmMain.GetWord(bv.axad(63506));
				this.errorProvider.SetError(this.dtpDocumentDate, periodMessage);
				System.Windows.Forms.MessageBox.Show(periodMessage, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			// aaol is read once here and reused for the header insert, the ledger entry and
			// UpdateToPT.
			this.aaol = this.dvPurchase[position][bv.axad(18157)].ToString();
			// An account must be selected only for new receipts; edits skip this check.
			if (this.aayp.ItemIndex == -1 && this.isAdding)
			{
				string accountMessage = FrmMain.GetWord(bv.axad(63607));
				this.errorProvider.SetError(this.aayp, accountMessage);
				System.Windows.Forms.MessageBox.Show(accountMessage, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				this.aayp.Focus();
				return;
			}
			// A memo is required only when aasl is checked; aasl also enables the posting branch
			// below and removes the row from the view after saving.
			if (this.aasl.Checked && string.IsNullOrEmpty(this.aaql.Text))
			{
				string memoMessage = FrmMain.GetWord(bv.axad(63587));
				this.errorProvider.SetError(this.aaql, memoMessage);
				System.Windows.Forms.MessageBox.Show(memoMessage, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			if (this.aasr.SelectedIndex == -1 && this.aasr.Items.Count > 0)
			{
				this.aasr.SelectedIndex = 0;
			}
			this.BindingContext[this.dvPurchase].EndCurrentEdit();
			this.BindingContext[this.dvPurchaseDetail].EndCurrentEdit();
			// Validation runs in the order isInputValid, SaveDetail, isInputValidQty,
			// isInputValidMas, and the first false result ends the save. SaveDetail runs before
			// the transaction begins.
			if (this.isInputValid() == false)
			{
				return;
			}
			if (this.SaveDetail() == false)
			{
				return;
			}
			if (this.isInputValidQty() == false)
			{
				return;
			}
			if (this.isInputValidMas() == false)
			{
				return;
			}
			// The detail grid is detached while totals are recalculated. Each later return
			// reattaches it to dvPurchaseDetail.
			this.aawm.DataSource = null;
			string accountId = "";
			// Any exception while reading the account id is treated as an empty id. If
			// GetAccountName finds no name for the id, the row gets aaop in its place.
			try
			{
				accountId = this.dvPurchase[position][bv.axad(97968)].ToString().Trim();
			}
			catch
			{
				accountId = "";
			}
			if (string.IsNullOrEmpty(FrmMain.GetAccountName(accountId)))
			{
				this.dvPurchase[position][bv.axad(97968)] = this.aaop;
			}
			this.dvPurchase[position][bv.axad(97826)] = this.aaoc;
			this.dvPurchase[position][bv.axad(97854)] = this.aaoa;
			this.dvPurchase[position][bv.axad(97846)] = this.aaoe;
			// A non-supervisor in department mode always saves a new receipt under the user's own
			// department, overwriting any value set above.
			if (this.isAdding && FrmMain.pbDepartmentNo && FrmMain.pbIsSupervisor == false )
			{
				this.dvPurchase[position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
			}
			this.dvPurchase[position].EndEdit();
			this.CalculateTotals();
			this.aaox = this.dvPurchase[position][bv.axad(40268)].ToString().Trim();
			int length = this.aaox.Length;
			// Keeps at most 15 characters; a 20-character value keeps its first 15.
			if (length > 15)
			{
				this.aaox = this.aaox.Substring(0, 15);
			}
			this.aaob = this.aaoa;
			if (this.aaoi == 0)
			{
				this.aaoi = 1;
			}
			this.RefreshData();
			// aaoa is checked after CalculateTotals and RefreshData have run; zero or a negative
			// amount aborts before any transaction starts.
			if (this.aaoa <= 0)
			{
				this.aawm.DataSource = this.dvPurchaseDetail;
				this.aamr.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
				return;
			}
			// One timestamp serves the header insert, the id lookup and, after commit, the row's
			// stored timestamp.
			FrmMain.pdTimeStamp = this.aamr.GetTimeStamp();
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// The transaction is kept in the shared FrmMain.pTransaction, so each command must be
			// given it before it runs, as is done for the header and lookup commands here.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
			// currentPurchase is the row InsertReceipt reads and writes.
			this.currentPurchase = (System.Data.DataRowView)this.BindingContext[this.dvPurchase].Current;
			if (this.isAdding)
			{
				this.cmdInsertHeader.Transaction = FrmMain.pTransaction;
				this.aaku.Transaction = FrmMain.pTransaction;
				this.InsertReceipt();
			}
			else
			{
				this.cmdUpdateHeader.Transaction = FrmMain.pTransaction;
				this.SaveHeader();
			}
			if (this.mbTransSucceed)
			{
				this.UpdateLinkedEntries();
			}
			if (this.mbTransSucceed)
			{
				this.saveParent();
			}
			if (this.mbTransSucceed)
			{
				// Posting branch. The memo is joined to the vendor description, with the text from
				// bv.axad(63511) between them. When pbIsNoDescription is true the memo goes first;
				// otherwise it is appended. Each later step runs only while mbTransSucceed stays
				// true, and PostRT runs only when pbIsUpdateAC is set.
				if (this.aasl.Checked)
				{
					if (FrmMain.pbIsNoDescription)
					{
						this.txtVendorDesc.Text = this.aaql.Text + bv.axad(63511) + this.txtVendorDesc.Text;
					}
					else
					{
						this.txtVendorDesc.Text = this.txtVendorDesc.Text + bv.axad(63511) + this.aaql.Text;
					}
					this.UpdateStock();
					if (this.mbTransSucceed)
					{
						this.saveChildLS();
					}
					if (this.mbTransSucceed)
					{
						this.InsertDetailHistory(memo);
					}
					// These commands must be enlisted before InsertLedgerEntry, PostRT and UpdateToPT use them.
					this.aali.Transaction = FrmMain.pTransaction;
					this.cmdInsertLedger.Transaction = FrmMain.pTransaction;
					if (this.mbTransSucceed)
					{
						this.InsertLedgerEntry(memo, this.aaol, this.dvPurchase[position][bv.axad(40268)].ToString());
					}
					if (this.mbTransSucceed && FrmMain.pbIsUpdateAC)
					{
						this.PostRT();
					}
					if (this.mbTransSucceed)
					{
						this.UpdateToPT(this.aaoa, this.aaol);
					}
				}
				// SaveDetails is not checked against mbTransSucceed again here; the commit check
				// below still decides whether anything is kept.
				this.SaveDetails();
			}
			if (this.mbTransSucceed)
			{
				// The stored timestamp is written only after Commit returns. If Commit throws, an
				// edited row's values are rolled back in memory, while a new row stays in the
				// view.
				try
				{
					FrmMain.pTransaction.Commit();
					this.dvPurchase[position][bv.axad(36750)] = FrmMain.pdTimeStamp;
					this.dvPurchase[position].EndEdit();
				}
				catch (System.Exception ex)
				{
					this.Show_ErrorMessage(ex.Message);
					if (this.isAdding == false)
					{
						this.dvPurchase[this.BindingContext[this.dvPurchase].Position].Row.RejectChanges();
					}
				}
			}
			else if (this.isAdding == false)
			{
				// When a step failed, an edited row returns to its last accepted values, and a new
				// row stays for correction.
				this.dvPurchase[this.BindingContext[this.dvPurchase].Position].Row.RejectChanges();
			}
			// The connection is closed on both the success and failure paths.
			FrmMain.ConnectionStd.Close();
			this.aawm.DataSource = this.dvPurchaseDetail;
			// Cleanup runs whenever mbTransSucceed is still true.
			if (this.mbTransSucceed)
			{
				// A posted receipt (aasl checked) is removed from the view, and the number combo
				// follows the row the binding moves to. Removing the only row leaves position -1,
				// which is skipped.
				if (this.aasl.Checked)
				{
					int currentPosition = this.BindingContext[this.dvPurchase].Position;
					this.BindingContext[this.dvPurchase].RemoveAt(currentPosition);
					currentPosition = this.BindingContext[this.dvPurchase].Position;
					if (currentPosition >= 0)
					{
						this.cboPurchaseNo.SelectedIndex = currentPosition;
					}
				}
				// Accepting changes marks the saved rows unchanged, so later edits are measured
				// from the saved values.
				this.dvPurchase.Table.AcceptChanges();
				this.dvPurchaseDetail.Table.AcceptChanges();
				this.dvInventorySerial.Table.AcceptChanges();
				this.aaqs.InventorySerialQ.AcceptChanges();
				this.aaqs.InventoryCS.AcceptChanges();

				// When no purchases remain, the detail table, totals, grid and aasl are all reset;
				// an exception from clearing the detail table is ignored.
				if (this.dvPurchase.Count == 0)
				{
					try
					{
						this.dvPurchaseDetail.Table.Clear();
					}
					catch
					{
					}
					this.ClearTotals();
					this.setGridEnabled(false);
					this.aasl.Checked = false;
				}
				else
				{
					if (wasNew)
					{
						this.CancelHeaderEdit();
					}
					this.Summary();
				}
				// Back to browsing: edit and add flags are cleared, aanb and aamz are set, and the
				// toolbar is restored to the aamk state.
				this.isAdding = false;
				this.isEditing = false;
				this.aanc = false;
				this.aamz = true;
				this.aand = false;
				this.aane = false;
				this.aanf = false;
				this.aang = false;
				this.aanb = true;
				this.RefreshToolbar(this.aamk);
				// Processes the queued window messages before focus returns to the number combo.
				System.Windows.Forms.SendKeys.Flush();
				this.cboPurchaseNo.Select();
			}
		}
		/// <summary>
		/// Inserts the header for a new receipt inside the open transaction. The dates are stored
		/// as their date part only, so 14:30 on a day becomes midnight. Most parameters copy the
		/// same-keyed column of currentPurchase; the employee id, aaol, aaoj, the department number
		/// and the timestamp come from elsewhere. Any exception is shown through Show_ErrorMessage.
		/// </summary>
		private void InsertReceipt()
		{
			this.currentPurchase[bv.axad(98009)] = this.aash.Value.Date;
			this.currentPurchase[bv.axad(57337)] = this.aasl.Checked;
			this.currentPurchase[bv.axad(57324)] = this.dtpDocumentDate.Value.Date;
			this.currentPurchase[bv.axad(32655)] = this.dtpDueDate.Value.Date;
			this.currentPurchase[bv.axad(16723)] = this.aaoi;
			this.currentPurchase.EndEdit();
			this.cmdInsertHeader.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			this.cmdInsertHeader.Parameters[bv.axad(57337)].Value = this.currentPurchase[bv.axad(57337)];
			this.cmdInsertHeader.Parameters[bv.axad(18157)].Value = this.aaol;
			this.cmdInsertHeader.Parameters[bv.axad(20400)].Value = this.currentPurchase[bv.axad(20400)];
			this.cmdInsertHeader.Parameters[bv.axad(16512)].Value = this.currentPurchase[bv.axad(16512)];
			this.cmdInsertHeader.Parameters[bv.axad(16555)].Value = this.currentPurchase[bv.axad(16555)];
			this.cmdInsertHeader.Parameters[bv.axad(20099)].Value = this.currentPurchase[bv.axad(20099)];
			this.cmdInsertHeader.Parameters[bv.axad(94122)].Value = this.currentPurchase[bv.axad(94122)];
			this.cmdInsertHeader.Parameters[bv.axad(32655)].Value = this.currentPurchase[bv.axad(32655)];
			this.cmdInsertHeader.Parameters[bv.axad(20122)].Value = this.currentPurchase[bv.axad(20122)];
			this.cmdInsertHeader.Parameters[bv.axad(16780)].Value = this.currentPurchase[bv.axad(16780)];
			this.cmdInsertHeader.Parameters[bv.axad(57328)].Value = this.currentPurchase[bv.axad(57328)];
			this.cmdInsertHeader.Parameters[bv.axad(20221)].Value = this.currentPurchase[bv.axad(20221)];
			this.cmdInsertHeader.Parameters[bv.axad(64495)].Value = this.currentPurchase[bv.axad(64495)];
			this.cmdInsertHeader.Parameters[bv.axad(36219)].Value = this.currentPurchase[bv.axad(36219)];
			this.cmdInsertHeader.Parameters[bv.axad(97854)].Value = this.currentPurchase[bv.axad(97854)];
			this.cmdInsertHeader.Parameters[bv.axad(18393)].Value = this.currentPurchase[bv.axad(18393)];
			this.cmdInsertHeader.Parameters[bv.axad(97968)].Value = this.currentPurchase[bv.axad(97968)];
			this.cmdInsertHeader.Parameters[bv.axad(98009)].Value = this.currentPurchase[bv.axad(98009)];
			this.cmdInsertHeader.Parameters[bv.axad(57324)].Value = this.currentPurchase[bv.axad(57324)];
			this.cmdInsertHeader.Parameters[bv.axad(97826)].Value = this.currentPurchase[bv.axad(97826)];
			this.cmdInsertHeader.Parameters[bv.axad(98000)].Value = this.currentPurchase[bv.axad(98000)];
			this.cmdInsertHeader.Parameters[bv.axad(40268)].Value = this.currentPurchase[bv.axad(40268)];
			this.cmdInsertHeader.Parameters[bv.axad(97846)].Value = this.currentPurchase[bv.axad(97846)];
			this.cmdInsertHeader.Parameters[bv.axad(93552)].Value = this.aaoj;
			this.cmdInsertHeader.Parameters[bv.axad(19586)].Value = this.currentPurchase[bv.axad(19586)];
			this.cmdInsertHeader.Parameters[bv.axad(20449)].Value = this.currentPurchase[bv.axad(20449)];
			this.cmdInsertHeader.Parameters[bv.axad(20466)].Value = this.currentPurchase[bv.axad(20466)];
			this.cmdInsertHeader.Parameters[bv.axad(20431)].Value = this.currentPurchase[bv.axad(20431)];
			this.cmdInsertHeader.Parameters[bv.axad(20351)].Value = this.currentPurchase[bv.axad(20351)];
			this.cmdInsertHeader.Parameters[bv.axad(20372)].Value = this.currentPurchase[bv.axad(20372)];
			this.cmdInsertHeader.Parameters[bv.axad(20225)].Value = this.currentPurchase[bv.axad(20225)];
			this.cmdInsertHeader.Parameters[bv.axad(35895)].Value = this.currentPurchase[bv.axad(35895)];
			this.cmdInsertHeader.Parameters[bv.axad(20443)].Value = this.currentPurchase[bv.axad(20443)];
			this.cmdInsertHeader.Parameters[bv.axad(97922)].Value = this.currentPurchase[bv.axad(97922)];
			this.cmdInsertHeader.Parameters[bv.axad(57232)].Value = this.currentPurchase[bv.axad(57232)];
			this.cmdInsertHeader.Parameters[bv.axad(19620)].Value = this.currentPurchase[bv.axad(19620)];
			this.cmdInsertHeader.Parameters[bv.axad(20277)].Value = this.currentPurchase[bv.axad(20277)];
			this.cmdInsertHeader.Parameters[bv.axad(16761)].Value = this.currentPurchase[bv.axad(16761)];
			this.cmdInsertHeader.Parameters[bv.axad(16723)].Value = this.currentPurchase[bv.axad(16723)];
			this.cmdInsertHeader.Parameters[bv.axad(17250)].Value = this.currentPurchase[bv.axad(17250)];
			this.cmdInsertHeader.Parameters[bv.axad(16814)].Value = this.currentPurchase[bv.axad(16814)];
			this.cmdInsertHeader.Parameters[bv.axad(49854)].Value = this.currentPurchase[bv.axad(49854)];
			this.cmdInsertHeader.Parameters[bv.axad(20148)].Value = this.currentPurchase[bv.axad(20148)];
			this.cmdInsertHeader.Parameters[bv.axad(33737)].Value = this.currentPurchase[bv.axad(33737)];
			this.cmdInsertHeader.Parameters[bv.axad(33685)].Value = this.currentPurchase[bv.axad(33685)];
			this.cmdInsertHeader.Parameters[bv.axad(33542)].Value = this.currentPurchase[bv.axad(33542)];
			this.cmdInsertHeader.Parameters[bv.axad(57267)].Value = this.currentPurchase[bv.axad(57267)];
			this.cmdInsertHeader.Parameters[bv.axad(57256)].Value = this.currentPurchase[bv.axad(57256)];
			this.cmdInsertHeader.Parameters[bv.axad(57249)].Value = this.currentPurchase[bv.axad(57249)];
			this.cmdInsertHeader.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
			this.cmdInsertHeader.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
			this.cmdInsertHeader.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			try
			{
				// Nothing executes unless the chain is still marked successful.
				if (this.mbTransSucceed)
				{
					this.cmdInsertHeader.ExecuteNonQuery();
					// aaku is looked up by the key column and the timestamp just written. The id
					// it returns is stored in the column keyed by bv.axad(36886); a null or
					// non-numeric result throws and lands in the catch below.
					this.aaku.Parameters[bv.axad(40268)].Value = this.currentPurchase[bv.axad(40268)];
					this.aaku.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
					this.currentPurchase[bv.axad(36886)] = int.Parse(this.aaku.ExecuteScalar().ToString());
					this.currentPurchase.EndEdit();
				}
			}
			catch (System.Exception ex)
			{
				this.Show_ErrorMessage(ex.Message);
			}
		}
	}
}
