/*
 * Posts a cash sale's ledger entries and keeps the per-item allocation rows in akct in step with
 * the database, all inside the shared transaction FrmMain.pTransaction. Every ExecuteNonQuery here
 * runs only while ajvy is true, and each failure goes through RollbackWithMessage, which clears
 * ajvy so the writes that follow in the same pass are skipped. The allocation rows are loaded by
 * LoadInventoryCS, edited through ShowInventoryPanel and ConfirmInventory_Click, checked by
 * ValidateInventoryRows and ValidateInventoryQuantities, stored by SaveInventoryParts and charged
 * against stock by DeductInventoryStock. The remaining handlers switch visible controls, apply an
 * address or fetch a new document number.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace LorveNia
{
	public partial class FrmSalesRTCS : MDIForm
	{
		/// <summary>
		/// Writes one credit entry of ajwu and a set of debit entries through ajuc: one per
		/// distinct line credit account, then ajxa and ajwy when each is positive. Line amounts are
		/// grouped by CREDITACCOUNTID_ in the parallel arrays accounts and amounts, with lastIndex
		/// marking the last used slot. When ajxa and ajwy are both positive, the debits together
		/// come to ajwu - ajxb, because the adjustment below sets the line debits to ajwu - ajwy -
		/// ajxa - ajxb.
		/// </summary>
		private void PostAccountEntries()
		{
			string accountId = "";
			DateTime entryDate = this.akbj.Value.Date;
			string memo = this.akcn.Text + "C/S-" + this.akdg.Text;
			// Room for 15 distinct accounts at first, counting the default one; the arrays grow
			// when they are full.
			double[] amounts = new double[15];
			string[] accounts = new string[15];
			string creditAccountId = "";
			int lastIndex = -1;
			int defaultIndex = -1;
			double netTotal = 0.0;
			this.ajxc = 0.0;
			for (int row = 0; row < this.ajvo.Count; row++)
			{
				double totalAmount = 0.0;
				double tax = 0.0;
				double discount = 0.0;
				double netAmount = 0.0;
				// A failed cast, such as DBNull or a missing column, leaves the value at 0, so a
				// line without a discount or tax still posts its total.
				try
				{
					totalAmount = (double)this.ajvo[row]["TOTALAMOUNT_"];
				}
				catch
				{
				}
				try
				{
					discount = (double)this.ajvo[row]["DISCOUNT1_"];
				}
				catch
				{
				}
				try
				{
					tax = (double)this.ajvo[row]["TAX1_"];
				}
				catch
				{
				}
				// Checked, the tax stays in the net amount; unchecked, it is taken out. Example:
				// total 120, discount 10, tax 10 and ajxe 1 give 110 when checked and 100 when
				// unchecked, rounded to FrmMain.piDecimal places.
				if (this.checkBox1.Checked)
				{
					netAmount = Math.Round((totalAmount - discount) * this.ajxe, FrmMain.piDecimal, FrmMain.pMRound);
				}
				else
				{
					netAmount = Math.Round((totalAmount - discount - tax) * this.ajxe, FrmMain.piDecimal, FrmMain.pMRound);
				}
				netTotal += netAmount;
				bool found = false;
				creditAccountId = this.ajvo[row]["CREDITACCOUNTID_"].ToString().Trim();
				// The growth check runs before any insert, so a new slot always fits. Once
				// lastIndex reaches 14, both arrays double to 30 slots and stay aligned by index.
				if (lastIndex == accounts.Length - 1)
				{
					Array.Resize(ref accounts, accounts.Length * 2);
					Array.Resize(ref amounts, amounts.Length * 2);
				}
				if (!string.IsNullOrEmpty(creditAccountId))
				{
					// Unused slots hold null, which never equals a non-empty trimmed id, so the
					// search finds only slots already filled.
					for (int slot = 0; slot < accounts.Length; slot++)
					{
						if (accounts[slot] == creditAccountId)
						{
							found = true;
							amounts[slot] += netAmount;
							break;
						}
					}
					if (!found)
					{
						lastIndex++;
						accounts[lastIndex] = creditAccountId;
						amounts[lastIndex] = netAmount;
					}
				}
				else
				{
					// Every line without its own credit account shares a single slot posted to
					// ajxk, created by the first such line.
					if (defaultIndex == -1)
					{
						lastIndex++;
						defaultIndex = lastIndex;
						accounts[defaultIndex] = this.ajxk;
					}
					amounts[defaultIndex] += netAmount;
				}
			}
			// Moves the rounding gap between the summed line amounts and ajwu - ajwy - ajxa - ajxb
			// into one slot, so the debits match that figure. Example: lines net 99.99 and the
			// header gives 100.00, so 0.01 is added. With no default slot it goes to slot 0.
			// If ajvo is empty, lastIndex stays -1, slot 0 is never posted and the adjustment is
			// lost.
			if (defaultIndex == -1)
			{
				amounts[0] += (this.ajwu - this.ajwy - this.ajxa - this.ajxb) - netTotal;
			}
			else
			{
				amounts[defaultIndex] += (this.ajwu - this.ajwy - this.ajxa - this.ajxb) - netTotal;
			}
			this.ajuc.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
			this.ajuc.Parameters["TYPE_"].Value = "INVOTA";
			this.ajuc.Parameters["ENTRYDATE_"].Value = entryDate;
			// A missing column or no current row leaves the id empty, and the header credit then
			// goes to ajxm.
			try
			{
				accountId = this.ajvp["ACCOUNTID_"].ToString().Trim();
			}
			catch
			{
				accountId = "";
			}
			if (string.IsNullOrEmpty(accountId))
			{
				this.ajuc.Parameters["REFID_"].Value = this.ajxm;
				this.ajuc.Parameters["REFID2_"].Value = "";
			}
			else
			{
				this.ajuc.Parameters["REFID_"].Value = accountId;
				this.ajuc.Parameters["REFID2_"].Value = "";
			}
			this.ajuc.Parameters["MEMO_"].Value = memo;
			this.ajuc.Parameters["CREDIT_"].Value = this.ajwu;
			this.ajuc.Parameters["DEBIT_"].Value = 0;
			this.ajuc.Parameters["CURRENCYID_"].Value = this.ajxu;
			this.ajuc.Parameters[bv.axad(20400)].Value = this.ajvp[bv.axad(20400)];
			this.ajuc.Parameters["CREATEDBY_"].Value = this.ajvp["CREATEDBY_"];
			this.ajuc.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
			try
			{
				if (this.ajvy)
				{
					this.ajuc.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.RollbackWithMessage(ex.Message);
			}
			// Slots are posted in the order their accounts first appeared in ajvo, with the
			// default slot wherever its first line fell.
			for (int entry = 0; entry <= lastIndex; entry++)
			{
				this.ajuc.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
				this.ajuc.Parameters["TYPE_"].Value = "INVOTA";
				this.ajuc.Parameters["ENTRYDATE_"].Value = entryDate;
				this.ajuc.Parameters["REFID_"].Value = accounts[entry];
				this.ajuc.Parameters["REFID2_"].Value = "";
				this.ajuc.Parameters["MEMO_"].Value = memo;
				this.ajuc.Parameters["CREDIT_"].Value = 0;
				this.ajuc.Parameters["DEBIT_"].Value = amounts[entry];
				this.ajuc.Parameters["CURRENCYID_"].Value = this.ajxu;
				this.ajuc.Parameters[bv.axad(20400)].Value = this.ajvp[bv.axad(20400)];
				this.ajuc.Parameters["CREATEDBY_"].Value = this.ajvp["CREATEDBY_"];
				this.ajuc.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.ajvy)
					{
						this.ajuc.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
			// The tax debit is posted only for a positive ajxa. It goes to the record's SLTAXID_
			// account, or to ajxn when that is empty or unreadable.
			if (this.ajxa > 0.0)
			{
				this.ajuc.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
				this.ajuc.Parameters["TYPE_"].Value = "INVOTA";
				this.ajuc.Parameters["ENTRYDATE_"].Value = entryDate;
				try
				{
					accountId = this.ajvp["SLTAXID_"].ToString().Trim();
				}
				catch
				{
					accountId = "";
				}
				if (string.IsNullOrEmpty(accountId))
				{
					this.ajuc.Parameters["REFID_"].Value = this.ajxn;
					this.ajuc.Parameters["REFID2_"].Value = "";
				}
				else
				{
					this.ajuc.Parameters["REFID_"].Value = accountId;
					this.ajuc.Parameters["REFID2_"].Value = "";
				}
				this.ajuc.Parameters["MEMO_"].Value = memo;
				this.ajuc.Parameters["CREDIT_"].Value = 0;
				this.ajuc.Parameters["DEBIT_"].Value = this.ajxa;
				this.ajuc.Parameters["CURRENCYID_"].Value = this.ajxu;
				this.ajuc.Parameters[bv.axad(20400)].Value = this.ajvp[bv.axad(20400)];
				this.ajuc.Parameters["CREATEDBY_"].Value = this.ajvp["CREATEDBY_"];
				this.ajuc.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.ajvy)
					{
						this.ajuc.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
			// With no positive ajwy the method ends here; otherwise one more debit of ajwy is
			// posted to ajxl.
			if (this.ajwy <= 0.0)
			{
				return;
			}
			this.ajuc.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
			this.ajuc.Parameters["TYPE_"].Value = "INVOTA";
			this.ajuc.Parameters["ENTRYDATE_"].Value = entryDate;
			this.ajuc.Parameters["REFID_"].Value = this.ajxl;
			this.ajuc.Parameters["REFID2_"].Value = "";
			this.ajuc.Parameters["MEMO_"].Value = memo;
			this.ajuc.Parameters["CREDIT_"].Value = 0;
			this.ajuc.Parameters["DEBIT_"].Value = this.ajwy;
			this.ajuc.Parameters["CURRENCYID_"].Value = this.ajxu;
			this.ajuc.Parameters[bv.axad(20400)].Value = this.ajvp[bv.axad(20400)];
			this.ajuc.Parameters["CREATEDBY_"].Value = this.ajvp["CREATEDBY_"];
			this.ajuc.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
			try
			{
				if (this.ajvy)
				{
					this.ajuc.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.RollbackWithMessage(ex.Message);
			}
		}
		/// <summary>
		/// Subtracts amount from three values of the row found for keyValue and writes them back
		/// through ajub under the shared transaction. The third column's name is bv.axad(51013)
		/// followed by ajwr, so ajwr decides which column changes. Only the first returned row is
		/// read, and with no row nothing is written. Unparseable values count as 0, so such a
		/// column is stored as -amount.
		/// </summary>
		private void UpdateObtainTotals(double amount, string keyValue)
		{
			double firstAmount = 0.0;
			double secondAmount = 0.0;
			double fieldAmount = 0.0;
			int obtainId = 0;
			bool noRows = true;
			string fieldName = bv.axad(51013) + this.ajwr.ToString();
			// Single quotes in keyValue are doubled before it goes into the quoted SQL literal, so
			// AB'C becomes AB''C. A null key becomes an empty string.
			this.ajua.CommandText = bv.axad(61214) + fieldName + bv.axad(61244) + (keyValue ?? "").Replace("'", "''") + "'";
			this.ajua.Transaction = FrmMain.pTransaction;
			this.ajvj = this.ajua.ExecuteReader();
			if (this.ajvj.HasRows)
			{
				this.ajvj.Read();
				try
				{
					firstAmount = double.Parse(this.ajvj[bv.axad(51068)].ToString());
				}
				catch
				{
				}
				try
				{
					secondAmount = double.Parse(this.ajvj[bv.axad(51048)].ToString());
				}
				catch
				{
				}
				try
				{
					fieldAmount = double.Parse(this.ajvj[fieldName].ToString());
				}
				catch
				{
				}
				try
				{
					obtainId = int.Parse(this.ajvj[bv.axad(36886)].ToString());
				}
				catch
				{
				}
				noRows = false;
			}
			// The reader is closed before ajub runs, so no reader is still open on the connection
			// while the update executes.
			this.ajvj.Close();
			if (!noRows)
			{
				this.ajub.Transaction = FrmMain.pTransaction;
				this.ajub.CommandText = bv.axad(61405) + fieldName + bv.axad(61424);
				this.ajub.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
				this.ajub.Parameters[bv.axad(51013)].Value = fieldAmount - amount;
				this.ajub.Parameters[bv.axad(51068)].Value = firstAmount - amount;
				this.ajub.Parameters[bv.axad(51048)].Value = secondAmount - amount;
				this.ajub.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
				this.ajub.Parameters[bv.axad(36886)].Value = obtainId;
				try
				{
					if (this.ajvy)
					{
						this.ajub.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
		}
		/// <summary>
		/// Shows whichever of akcn and akby is hidden and hides the other, so one of the two is
		/// visible after each click.
		/// </summary>
		private void ToggleList_Click(object sender, EventArgs e)
		{
			if (!this.akcn.Visible)
			{
				this.akcn.Visible = true;
				this.akby.Visible = false;
				return;
			}
			this.akcn.Visible = false;
			this.akby.Visible = true;
		}
		/// <summary>
		/// Does nothing unless ajvz is set. A record that is not already in an edit state is first
		/// put into one through EditRecord. ajvp is then fetched again from the binding context, so
		/// the address goes into the current row of ajzt. After EndEdit the amount boxes are
		/// formatted again.
		/// </summary>
		private void ApplyAddress(int addressIndex)
		{
			if (!this.ajvz)
			{
				return;
			}
			if (!this.ajvs && !this.ajvr)
			{
				this.EditRecord();
			}
			this.ajwc = false;
			this.ajvp = (DataRowView)this.BindingContext[this.ajzt].Current;
			this.ajvq.GetAddress(addressIndex, this.ajvp);
			this.ajvp.EndEdit();
			this.ajwc = true;
			this.FormatAmountTextBoxes();
		}
		private void AddressCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// ApplyAddress reads the current row of ajzt, so the call is made only when that list
			// has rows.
			if (this.ajzt.Count > 0)
			{
				this.ApplyAddress(this.akbw.SelectedIndex);
			}
		}
		private void ShowLocation_Click(object sender, EventArgs e)
		{
			int position = this.BindingContext[this.ajzu].Position;
			// Position -1 means there is no current location row, and tax data is then not loaded.
			// The record count is refreshed in either case.
			if (position != -1)
			{
				this.LoadTaxData(this.ajzu[this.BindingContext[this.ajzu].Position]["LOCATIONID_"].ToString().Trim());
			}
			this.ShowRecordCount();
		}
		/// <summary>
		/// ajvy is cleared before the rollback, so later guarded writes are skipped even when
		/// Rollback throws. A Rollback error, for example on a transaction that has already ended,
		/// is swallowed and only the given message is shown.
		/// </summary>
		private void RollbackWithMessage(string message)
		{
			this.ajvy = false;
			try
			{
				FrmMain.pTransaction.Rollback();
			}
			catch
			{
			}
			MessageBox.Show(
				message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		private void LoadInventoryCS(string number)
		{
			// The grid is detached before the table is cleared and refilled and bound again
			// afterwards, so it never shows the table halfway through loading.
			this.akkd.DataSource = null;
			try
			{
				if (this.ajzx.InventoryCS.Rows.Count > 0)
				{
					this.ajzx.InventoryCS.Clear();
				}
			}
			catch
			{
			}
			this.ajuq.Parameters[bv.axad(19073)].Value = number;
			// The connection is opened only if it is closed, but it is closed afterwards in every
			// case. A failed query is ignored and leaves the table empty.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				this.ajzx.InventoryCS.Load(this.ajuq.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			this.akkd.DataSource = this.akct;
			// All loaded rows are left Unchanged, so later edits show up as Added, Modified or
			// Deleted in the passes of SaveInventoryParts.
			this.ajzx.InventoryCS.AcceptChanges();
		}
		/// <summary>
		/// Sets column defaults from the current sale line, so every allocation row added for it
		/// inherits its item, the bv.axad(18279) value and the number in ajzk, with quantity 0. The
		/// view is then filtered to that item, and one blank row is added when the item has none
		/// yet.
		/// </summary>
		private void ShowInventoryPanel()
		{
			this.akcs.BringToFront();
			this.RefreshColor(LorveNiaEnum.RefreshToolbarText.InventoryDetail);
			string itemId = this.ajvo[this.BindingContext[this.ajvo].Position]["ITEMID_"].ToString().Trim();
			this.ajxj = itemId;
			this.akct.Table.Columns[bv.axad(36322)].DefaultValue = bv.axad(61354);
			this.akct.Table.Columns["QUANTITY_"].DefaultValue = 0;
			this.akct.Table.Columns["ITEMID_"].DefaultValue = this.ajxj;
			this.akct.Table.Columns[bv.axad(18279)].DefaultValue = this.ajvo[this.BindingContext[this.ajvo].Position][bv.axad(18279)].ToString().Trim();
			this.akct.Table.Columns[bv.axad(19073)].DefaultValue = this.ajzk.Text;
			// Quotes in the item id are doubled so the filter expression stays valid for ids that
			// contain an apostrophe.
			this.akct.RowFilter = "ITEMID_='" + this.ajxj.Replace("'", "''") + "'";
			if (this.akct.Count == 0)
			{
				this.BindingContext[this.akct].AddNew();
				this.BindingContext[this.akct].EndCurrentEdit();
			}
		}
		private void ConfirmInventory_Click(object sender, EventArgs e)
		{
			// Closing the editor and updating the row first moves a value still being typed into
			// akct before it is validated and summed.
			GridView gridView = this.akke;
			gridView.CloseEditor();
			gridView.UpdateCurrentRow();
			if (!this.ValidateInventoryRows())
			{
				return;
			}
			double totalQuantity = 0.0;
			double quantity = 0.0;
			double price = 0.0;
			// Allocation quantities are summed over the rows still in the view after validation
			// removed the zero rows. Example: 3 and 2 give 5, and a price of 1.25 gives a line
			// total of 6.25.
			for (int i = 0; i < this.akct.Count; i++)
			{
				try
				{
					quantity = (double)this.akct[i]["QUANTITY_"];
				}
				catch
				{
					quantity = 0.0;
				}
				totalQuantity += quantity;
			}
			// With a sum of 0 the sale line keeps its old quantity and total, and CalculateTotals
			// is not called.
			if (totalQuantity != 0.0)
			{
				int position = this.BindingContext[this.ajvo].Position;
				try
				{
					price = (double)this.ajvo[position]["PRICE_"];
				}
				catch
				{
				}
				this.ajvo[position]["QUANTITY_"] = totalQuantity;
				this.ajvo[position]["TOTALAMOUNT_"] = Math.Round(totalQuantity * price, FrmMain.piDecimal, FrmMain.pMRound);
				this.ajvo[position].EndEdit();
				this.CalculateTotals();
			}
			this.setFormControlStatus();
		}
		/// <summary>
		/// Removes zero-quantity allocation rows, then reports each repeated pair of the
		/// bv.axad(36322) value and PROPERTY_. An empty view returns true.
		/// </summary>
		private bool ValidateInventoryRows()
		{
			bool result = true;
			string firstKey = "";
			string property = "";
			double quantity = 0.0;
			for (int i = 0; i < this.akct.Count; i++)
			{
				try
				{
					quantity = (double)this.akct[i]["QUANTITY_"];
				}
				catch
				{
					quantity = 0.0;
				}
				// Removing a row shifts the rows after it, so i is set to -1 and the scan starts
				// again from row 0 after the increment.
				if (quantity == 0.0)
				{
					this.BindingContext[this.akct].RemoveAt(i);
					i = -1;
				}
			}
			if (this.akct.Count == 0)
			{
				return result;
			}
			this.akct.Sort = bv.axad(61352);
			// After sorting by bv.axad(61352), each row is compared only with the last distinct
			// pair, so a repeat is caught only when the sort puts equal pairs next to each other.
			// Each repeat shows its own message, and the rows are kept.
			for (int j = 0; j < this.akct.Count; j++)
			{
				if (firstKey == this.akct[j][bv.axad(36322)].ToString().Trim() && property == this.akct[j]["PROPERTY_"].ToString().Trim())
				{
					string prompt = FrmMain.GetWord(bv.axad(61020)) + bv.axad(61014) + firstKey + bv.axad(4589) + property;
					MessageBox.Show(prompt, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					result = false;
				}
				else
				{
					firstKey = this.akct[j][bv.axad(36322)].ToString().Trim();
					property = this.akct[j]["PROPERTY_"].ToString().Trim();
				}
			}
			this.akct.Sort = "";
			return result;
		}
		/// <summary>
		/// For every line whose bv.axad(33108) value is "ART" and whose quantity is positive, the
		/// allocated quantities must add up to the line quantity. Example: a line of 5 with
		/// allocations 3 and 1 shows a message naming the item and makes the result false.
		/// </summary>
		private bool ValidateInventoryQuantities()
		{
			bool result = true;
			for (int i = 0; i < this.ajvo.Count; i++)
			{
				if (this.ajvo[i][bv.axad(33108)].ToString() != "ART")
				{
					continue;
				}
				double lineQuantity;
				try
				{
					lineQuantity = (double)this.ajvo[i]["QUANTITY_"];
				}
				catch
				{
					lineQuantity = 0.0;
				}
				double allocated = 0.0;
				if (lineQuantity > 0.0)
				{
					string itemId = this.ajvo[i]["ITEMID_"].ToString();
					// The filter is left on the last item checked, so the cleanup loop below sees
					// only that item's rows.
					this.akct.RowFilter = "ITEMID_='" + itemId.Replace("'", "''") + "'";
					for (int j = 0; j < this.akct.Count; j++)
					{
						double quantity;
						try
						{
							quantity = (double)this.akct[j]["QUANTITY_"];
						}
						catch
						{
							quantity = 0.0;
						}
						allocated += quantity;
					}
					if (lineQuantity != allocated)
					{
						result = false;
						string caption = FrmMain.GetWord("323") + " : " + itemId + " ! ";
						MessageBox.Show(
							caption, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
			}
			// DataView.Find needs the view sorted on its search key, so the InventoryPart view is
			// sorted by ITEMID_ during the lookup and unsorted afterwards.
			this.ajzx.Tables["InventoryPart"].DefaultView.Sort = "ITEMID_";
			for (int k = 0; k < this.akct.Count; k++)
			{
				int found = this.ajzx.Tables["InventoryPart"].DefaultView.Find(this.akct[k]["ITEMID_"]);
				// Delete marks the row Deleted and takes it out of the current view, so the scan
				// starts again from row 0. SaveInventoryParts later sends such rows to ajun.
				if (found == -1)
				{
					this.akct.Delete(k);
					k = -1;
				}
			}
			this.ajzx.Tables["InventoryPart"].DefaultView.Sort = "";
			return result;
		}
		/// <summary>
		/// Saves akct in four passes chosen by RowStateFilter: Deleted rows go to ajun by their
		/// bv.axad(36886) id, Added rows are inserted through ajuo, and ModifiedCurrent and then
		/// Unchanged rows are both written through ajup. The row filter is cleared first so every
		/// item's rows are included. Every insert and update stores the checked state of akbz.
		/// </summary>
		private void SaveInventoryParts()
		{
			bool flagValue = this.akbz.Checked;
			this.akct.RowFilter = "";
			this.akct.RowStateFilter = DataViewRowState.Deleted;
			int count = this.BindingContext[this.akct].Count;
			if (count > 0)
			{
				// A command is given the shared transaction only when its pass has rows.
				this.ajun.Transaction = FrmMain.pTransaction;
			}
			int k;
			for (k = 0; k < count; k++)
			{
				this.ajun.Parameters[bv.axad(36886)].Value = this.akct[k][bv.axad(36886)];
				try
				{
					if (this.ajvy)
					{
						this.ajun.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
			this.akct.RowStateFilter = DataViewRowState.Added;
			count = this.BindingContext[this.akct].Count;
			if (count > 0)
			{
				this.ajuo.Transaction = FrmMain.pTransaction;
			}
			for (k = 0; k < count; k++)
			{
				this.ajuo.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
				this.ajuo.Parameters["ITEMID_"].Value = this.akct[k]["ITEMID_"];
				this.ajuo.Parameters[bv.axad(36322)].Value = this.akct[k][bv.axad(36322)];
				this.ajuo.Parameters["PROPERTY_"].Value = this.akct[k]["PROPERTY_"];
				this.ajuo.Parameters[bv.axad(18279)].Value = this.akct[k][bv.axad(18279)];
				this.ajuo.Parameters[bv.axad(19073)].Value = this.akct[k][bv.axad(19073)];
				this.ajuo.Parameters[bv.axad(36219)].Value = flagValue;
				this.ajuo.Parameters["QUANTITY_"].Value = this.akct[k]["QUANTITY_"];
				this.ajuo.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.ajvy)
					{
						this.ajuo.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
			this.akct.RowStateFilter = DataViewRowState.ModifiedCurrent;
			count = this.BindingContext[this.akct].Count;
			if (count > 0)
			{
				this.ajup.Transaction = FrmMain.pTransaction;
			}
			for (k = 0; k < count; k++)
			{
				this.ajup.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
				this.ajup.Parameters["ITEMID_"].Value = this.akct[k]["ITEMID_"];
				this.ajup.Parameters[bv.axad(36322)].Value = this.akct[k][bv.axad(36322)];
				this.ajup.Parameters["PROPERTY_"].Value = this.akct[k]["PROPERTY_"];
				this.ajup.Parameters[bv.axad(18279)].Value = this.akct[k][bv.axad(18279)];
				this.ajup.Parameters[bv.axad(19073)].Value = this.akct[k][bv.axad(19073)];
				this.ajup.Parameters[bv.axad(36219)].Value = flagValue;
				this.ajup.Parameters["QUANTITY_"].Value = this.akct[k]["QUANTITY_"];
				this.ajup.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
				this.ajup.Parameters[bv.axad(36886)].Value = this.akct[k][bv.axad(36886)];
				try
				{
					if (this.ajvy)
					{
						this.ajup.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
			this.akct.RowStateFilter = DataViewRowState.Unchanged;
			count = this.BindingContext[this.akct].Count;
			if (count > 0)
			{
				this.ajup.Transaction = FrmMain.pTransaction;
			}
			for (k = 0; k < count; k++)
			{
				this.ajup.Parameters["VENDORID_"].Value = FrmMain.psEmployee_id;
				this.ajup.Parameters["ITEMID_"].Value = this.akct[k]["ITEMID_"];
				this.ajup.Parameters[bv.axad(36322)].Value = this.akct[k][bv.axad(36322)];
				this.ajup.Parameters["PROPERTY_"].Value = this.akct[k]["PROPERTY_"];
				this.ajup.Parameters[bv.axad(18279)].Value = this.akct[k][bv.axad(18279)];
				this.ajup.Parameters[bv.axad(19073)].Value = this.akct[k][bv.axad(19073)];
				this.ajup.Parameters[bv.axad(36219)].Value = flagValue;
				this.ajup.Parameters["QUANTITY_"].Value = this.akct[k]["QUANTITY_"];
				this.ajup.Parameters["CREATEDDATETIME_"].Value = FrmMain.pdTimeStamp;
				this.ajup.Parameters[bv.axad(36886)].Value = this.akct[k][bv.axad(36886)];
				try
				{
					if (this.ajvy)
					{
						this.ajup.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
			// CurrentRows brings the view back to its normal state of all rows that are not
			// deleted.
			this.akct.RowStateFilter = DataViewRowState.CurrentRows;
		}
		/// <summary>
		/// For each allocation row, reads available stock and a stock row id through ajus, then has
		/// ajur take the quantity from that stock.
		/// </summary>
		private void DeductInventoryStock()
		{
			this.akct.RowFilter = "";
			if (this.akct.Count > 0)
			{
				this.ajus.Transaction = FrmMain.pTransaction;
				this.ajur.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < this.akct.Count; i++)
			{
				double available = 0.0;
				double quantity;
				int stockId = 0;
				bool notFound = true;
				// A row whose quantity cannot be read as a double is skipped without a stock
				// check.
				try
				{
					quantity = (double)this.akct[i]["QUANTITY_"];
				}
				catch
				{
					continue;
				}
				this.ajus.Parameters["ITEMID_"].Value = this.akct[i]["ITEMID_"];
				this.ajus.Parameters[bv.axad(36322)].Value = this.akct[i][bv.axad(36322)];
				this.ajus.Parameters["PROPERTY_"].Value = this.akct[i]["PROPERTY_"];
				this.ajus.Parameters[bv.axad(18279)].Value = this.akct[i][bv.axad(18279)];
				this.ajvj = this.ajus.ExecuteReader();
				if (this.ajvj.HasRows)
				{
					this.ajvj.Read();
					try
					{
						available = double.Parse(this.ajvj[bv.axad(4160)].ToString());
					}
					catch
					{
						available = 0.0;
					}
					// A failed id parse only shows the error, and the update then goes ahead with
					// stock id 0.
					try
					{
						stockId = int.Parse(this.ajvj[bv.axad(36886)].ToString());
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
					notFound = false;
				}
				this.ajvj.Close();
				// No matching stock row, zero availability, or less than the quantity rolls back
				// the whole transaction. Example: 4 available against 5 requested gives -1. Later
				// rows still show their own shortage messages, but their updates are skipped
				// because ajvy is now false.
				if (available == 0.0 || available - quantity < 0.0 || notFound)
				{
					this.RollbackWithMessage(bv.axad(61048) + this.akct[i]["ITEMID_"].ToString() + bv.axad(61036) + this.akct[i][bv.axad(36322)].ToString() + bv.axad(60954) + this.akct[i]["PROPERTY_"].ToString() + bv.axad(60947) + this.akct[i][bv.axad(18279)].ToString());
					continue;
				}
				this.ajur.Parameters[bv.axad(33151)].Value = available;
				this.ajur.Parameters[bv.axad(51038)].Value = quantity;
				this.ajur.Parameters[bv.axad(36886)].Value = stockId;
				try
				{
					if (this.ajvy)
					{
						this.ajur.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
		}
		/// <summary>
		/// Lines whose bv.axad(33108) value matches either of two bv.axad values must have a
		/// LOCATIONID_. A DBNull id turns into an empty string and so counts as missing. Each line
		/// without a location shows a message naming its item.
		/// </summary>
		private bool ValidateLocations()
		{
			bool result = true;
			for (int i = 0; i < this.ajvo.Count; i++)
			{
				string status = this.ajvo[i][bv.axad(33108)].ToString();
				if (status != bv.axad(33088) && status != bv.axad(33145))
				{
					continue;
				}
				if (string.IsNullOrEmpty(this.ajvo[i]["LOCATIONID_"].ToString()))
				{
					result = false;
					string caption = FrmMain.GetWord("734") + " : " + this.ajvo[i]["ITEMID_"].ToString() + " ! ";
					MessageBox.Show(
						caption, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			return result;
		}
		private void NewDocument_Click(object sender, EventArgs e)
		{
			this.NewDocument();
		}
		/// <summary>
		/// Does nothing when ajzt has no rows. Otherwise the record is put into an edit state if it
		/// is not in one, and a fresh number for "WEHOCS" is placed in ajzq, which then takes the
		/// focus.
		/// </summary>
		private void NewDocument()
		{
			if (this.ajzt.Count <= 0)
			{
				return;
			}
			if (!this.ajvs && !this.ajvr)
			{
				this.EditRecord();
			}
			this.ajwc = true;
			this.ajzq.Text = this.ajvq.GetNewNumber("WEHOCS");
			this.ajzq.Focus();
		}
		private void Action_Click(object sender, EventArgs e)
		{
			this.LastNumber();
		}
	}
}
