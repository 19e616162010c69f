/*
 * Saves one inventory adjustment entered on the form. SaveAdjustment validates the entry, picks
 * the document type, opens the shared connection and starts one transaction stored in
 * FrmMain.pTransaction. It then runs the increase or decrease path and the extras for the item
 * type, posts cost, and commits. Every writer assigns that transaction to its commands and runs
 * them only while isSaveOk is true, so once the flag is false the later steps and the commit are
 * skipped. Item type "QF" adds or closes lot rows, "AO" writes assembly and group-item rows, and
 * "CF"/"CS" use a new cost and an expire date. RestoreEntry then reloads the entry, while
 * ClearEntry and the two delete methods serve editing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmInventoryAdj : MDIForm
	{
		/// <summary>
		/// Blanks the quantity, cost and amount boxes for a new entry and leaves only Save and
		/// Restore enabled on the toolbar. Nothing happens when the view has no rows. The flags
		/// mark the form as adding and clearing; SaveAdjustment resets isClearing when it starts.
		/// </summary>
		private void ClearEntry()
		{
			if (this.adjustView.Count == 0)
			{
				return;
			}
			this.isDirty = false;
			this.isAdding = true;
			this.isClearing = true;
			this.qtyTextEdit.Text = "";
			this.costTextEdit.Text = "";
			this.amountTextEdit.Text = "";
			this.qtyTextEdit.Refresh();
			this.costTextEdit.Refresh();
			this.amountTextEdit.Refresh();
			// Remembers where the binding stood when the entry was cleared.
			this.currentPosition = base.BindingContext[this.adjustView].Position;
			this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		/// <summary>
		/// Each validation failure below shows a localized message and returns before any
		/// transaction is opened. Quantity, amount and cost values that cannot be parsed end the
		/// save silently, with no message.
		/// </summary>
		private void SaveAdjustment()
		{
			// Stays 0 when the balance box does not parse. A decrease is then rejected for any
			// positive quantity, because the quantity must not exceed the balance.
			double balance = 0.0;
			this.isClearing = false;
			this.isDirty = false;
			this.productItemEdit.Select();
			this.qtyTextEdit.ReadOnly = false;
			this.isSaveOk = true;
			string productItem = this.productItemEdit.Text;
			this.documentNoTextEdit.Text = this.documentNoTextEdit.Text.Trim();
			int position = base.BindingContext[this.adjustView].Position;
			// When no location is chosen but the combo has items, the default location is written
			// into the row and committed with EndEdit. Otherwise the row's own location code is
			// used.
			if (this.locationComboBox.SelectedIndex == -1 && this.locationComboBox.Items.Count > 0)
			{
				this.adjustView[position]["LOCATION_CODE"] = FrmMain.pszLocation;
				this.adjustView[position].EndEdit();
				this.locationCode = FrmMain.pszLocation;
			}
			else
			{
				this.locationCode = this.adjustView[position]["LOCATION_CODE"].ToString();
			}
			// The document number is checked after trimming, so a number of only spaces counts as
			// empty.
			if (string.IsNullOrEmpty(this.documentNoTextEdit.Text))
			{
				string word = FrmMain.GetWord("รหัส");
				this.errorProvider.SetError(this.documentNoTextEdit, word);
				MessageBox.Show(word, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			// The trimmed document number is stored through miscTable before the remaining checks
			// run.
			this.miscTable.SaveLastNumberDep("DEP_ID", "REF_DOCUMENT_NUMBER", this.documentNoTextEdit.Text);
			// An increase needs a cost; a decrease does not.
			if (this.increaseCheckBox.Checked && string.IsNullOrEmpty(this.costTextEdit.Text))
			{
				string word2 = FrmMain.GetWord("รหัส");
				this.errorProvider.SetError(this.costTextEdit, word2);
				MessageBox.Show(word2, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			// With pbIsUpdateAC set, the adjustment date must fall in an account period; a period
			// of 0 rejects it.
			if (FrmMain.pbIsUpdateAC && FrmMain.GetAccountPeriod(this.adjustDateEdit.Value) == 0)
			{
				string word3 = FrmMain.GetWord("กรุณา ใส่ วันที่ อยู่ในรอบ บัญชี");
				this.errorProvider.SetError(this.adjustDateEdit, word3);
				MessageBox.Show(word3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			// For "CF" and "CS" items, a transfer number is required only on an increase. It is
			// later sent as the credit account.
			if (this.itemType == "CF" || this.itemType == "CS")
			{
				if (string.IsNullOrEmpty(this.transferNoTextEdit.Text) && this.increaseCheckBox.Checked)
				{
					string word4 = FrmMain.GetWord("เลขที่ใบโอน");
					this.errorProvider.SetError(this.transferNoTextEdit, word4);
					MessageBox.Show(word4, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return;
				}
			}
			try
			{
				// Failures are ignored. For example, with no series selected, SelectedValue is
				// null and the ToString call throws, which the catch swallows.
				this.miscTable.SaveLastNumber("INVENTORY_ADJ_DOCNO", this.documentSeriesComboBox.SelectedValue.ToString());
			}
			catch
			{
			}
			try
			{
				this.adjustQty = double.Parse(this.qtyTextEdit.Text);
			}
			catch
			{
				return;
			}
			try
			{
				balance = double.Parse(this.balanceTextEdit.Text);
			}
			catch
			{
			}
			// The new cost is checked only while its box is visible. A hidden box is cleared, so
			// the later parse in SaveIncrease or SaveDecrease fails and oldPrice stays 0.
			if (this.newCostTextEdit.Visible)
			{
				try
				{
					double.Parse(this.newCostTextEdit.Text);
				}
				catch
				{
					string word5 = FrmMain.GetWord("ใส่ข้อมูล จำนวน ทุนใหม่ ให้ถูกต้อง ตามรูปแบบ");
					this.errorProvider.SetError(this.newCostTextEdit, word5);
					MessageBox.Show(word5, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return;
				}
			}
			else
			{
				this.newCostTextEdit.Text = "";
			}
			// checkBox1 takes priority: checked gives "PC" even on an increase; otherwise an
			// increase gives "DO" and a decrease gives "MT".
			if (this.checkBox1.Checked)
			{
				this.docType = "PC";
			}
			else if (this.increaseCheckBox.Checked)
			{
				this.docType = "DO";
			}
			else
			{
				this.docType = "MT";
			}
			if (this.increaseCheckBox.Checked)
			{
				// Both amount and cost must parse on an increase, or the save ends without a
				// message.
				try
				{
					this.adjustAmount = double.Parse(this.amountTextEdit.Text);
					this.adjustCost = double.Parse(this.costTextEdit.Text);
				}
				catch
				{
					return;
				}
				if (this.itemType == "AO" && !this.CheckAssemblyIncrease(this.adjustQty, productItem))
				{
					return;
				}
			}
			else
			{
				// A decrease runs CheckDecrease first, then the assembly check for "AO" items.
				if (!this.CheckDecrease())
				{
					return;
				}
				if (this.itemType == "AO" && !this.CheckAssemblyDecrease(this.adjustQty, productItem))
				{
					return;
				}
			}
			// The lot and option checks apply in both directions.
			if (this.itemType == "QF" && !this.CheckLots(this.adjustQty, productItem))
			{
				return;
			}
			if (this.itemType == "IO" && !this.CheckOptions())
			{
				return;
			}
			// One timestamp is shared by every row written in this save.
			FrmMain.pdTimeStamp = this.miscTable.GetTimeStamp();
			// The connection is opened only if closed, and is closed at the end of this method
			// whatever the outcome.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// A single ReadCommitted transaction covers every command run by the methods below.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			// Increase order: the main row, then its details, then assembly rows for "AO" or lot
			// rows for "QF". Each step is gated on isSaveOk.
			if (this.increaseCheckBox.Checked)
			{
				this.SaveIncrease();
				if (this.isSaveOk)
				{
					this.PostIncreaseDetails();
				}
				if (this.itemType == "AO" && this.isSaveOk)
				{
					this.SaveAssemblyIncrease();
				}
				if (this.itemType == "QF" && this.isSaveOk)
				{
					this.SaveLotIncrease();
				}
			}
			else
			{
				// This try only covers the decrease path. A SystemException here is shown and
				// clears isSaveOk, so the later steps and the commit are skipped.
				try
				{
					// Example: with a balance of 10, a quantity of 12 is rejected and nothing is
					// written, while a quantity of 10 proceeds.
					if (this.adjustQty > balance)
					{
						string word6 = FrmMain.GetWord("จำนวนที่จะ ปรับลด มากกว่า จำนวนคงเหลือ");
						this.errorProvider.SetError(this.qtyTextEdit, word6);
						MessageBox.Show(word6, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						this.isSaveOk = false;
					}
					else
					{
						this.SaveDecrease();
						if (this.isSaveOk)
						{
							this.PostDecreaseDetails();
						}
						if (this.itemType == "QF" && this.isSaveOk)
						{
							this.CloseLots();
						}
						if (this.itemType == "AO" && this.isSaveOk)
						{
							// The document number is passed as the assemble item and the
							// adjusted item as the product item for every component row.
							this.SaveAssemblyItems(this.documentNoTextEdit.Text, productItem, this.adjustDateEdit.Value.Date);
						}
						if (this.itemType == "AO" && this.isSaveOk)
						{
							this.UpdateGroupItems();
						}
					}
				}
				catch (SystemException exception)
				{
					this.isSaveOk = false;
					MessageBox.Show(exception.Message);
				}
			}
			// The cost journal is posted only when checkBox1 is unchecked, the amount is nonzero
			// and pbPerpetual is set.
			if (this.isSaveOk && !this.checkBox1.Checked && this.adjustAmount != 0.0 && FrmMain.pbPerpetual)
			{
				this.PostCostJournal();
			}
			if (this.isSaveOk)
			{
				this.SaveCostHistory();
			}
			// The commit is attempted only if every step kept isSaveOk. If the commit throws, the
			// transaction is rolled back and the message is shown.
			if (this.isSaveOk)
			{
				try
				{
					FrmMain.pTransaction.Commit();
				}
				catch (Exception exception)
				{
					FrmMain.pTransaction.Rollback();
					MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			if (this.isSaveOk)
			{
				// The balance shown on the row is recomputed. Example: balance 10 and quantity 3
				// give 13 on an increase, 7 on a decrease, or 0 when isClearBalance is set.
				this.currentRow = (DataRowView)base.BindingContext[this.adjustView].Current;
				if (this.increaseCheckBox.Checked)
				{
					this.currentRow["NEW_PRICE_PER_UNIT"] = balance + this.adjustQty;
				}
				else if (this.isClearBalance)
				{
					this.currentRow["NEW_PRICE_PER_UNIT"] = 0;
				}
				else
				{
					this.currentRow["NEW_PRICE_PER_UNIT"] = balance - this.adjustQty;
				}
				this.currentRow.EndEdit();
				this.balanceTextEdit.Refresh();
			}
			FrmMain.ConnectionStd.Close();
			// AcceptChanges marks every row unchanged, so the RejectChanges in RestoreEntry does
			// not undo the balance just written.
			this.adjustView.Table.AcceptChanges();
			this.isEditing = false;
			this.isAdding = false;
			this.RestoreEntry();
			this.RefreshStatus();
		}

		/// <summary>
		/// Enlists its commands in the shared transaction, updates cost and then location, and
		/// finally fills and runs increaseCommand for the current row.
		/// </summary>
		private void SaveIncrease()
		{
			double oldPrice = 0.0;
			this.currentRow = (DataRowView)base.BindingContext[this.adjustView].Current;
			this.currentRow.BeginEdit();
			// For "CF" and "CS" items, the new-cost box supplies oldPrice; a parse failure leaves
			// it at 0.
			if (this.itemType == "CF" || this.itemType == "CS")
			{
				try
				{
					oldPrice = double.Parse(this.newCostTextEdit.Text);
				}
				catch
				{
				}
			}
			string creditAccount = this.transferNoTextEdit.Text;
			this.increaseCommand.Transaction = FrmMain.pTransaction;
			this.itemCommand.Transaction = FrmMain.pTransaction;
			this.lotCommand.Transaction = FrmMain.pTransaction;
			this.journalCommand.Transaction = FrmMain.pTransaction;
			this.locationIncreaseCommand.Transaction = FrmMain.pTransaction;
			this.isCostPosted = false;
			string location = "";
			// The trimmed ITEM_COST value is passed as the cost group to the cost and location
			// updates.
			string costGroup = this.currentRow["ITEM_COST"].ToString().Trim();
			if (this.isSaveOk)
			{
				this.UpdateIncreaseCost(this.adjustQty, oldPrice, this.adjustCost, costGroup);
			}
			// A null SelectedValue throws on ToString and falls back to the default location, as
			// an empty value does below.
			try
			{
				location = this.locationComboBox.SelectedValue.ToString();
			}
			catch
			{
				location = FrmMain.pszLocation;
			}
			if (string.IsNullOrEmpty(location))
			{
				location = FrmMain.pszLocation;
			}
			// The location update is skipped only when the default location is empty as well.
			if (!string.IsNullOrEmpty(location) && this.isSaveOk)
			{
				this.UpdateLocationIncrease(this.adjustQty, oldPrice, location, costGroup);
			}
			this.increaseCommand.Parameters["@EMPLOYEE_ID_2"].Value = FrmMain.psEmployee_id;
			this.increaseCommand.Parameters["@REF_DOCUMENT_NUMBER"].Value = this.documentNoTextEdit.Text;
			this.increaseCommand.Parameters["@TRANSACTION_DATE"].Value = this.adjustDateEdit.Value.Date;
			this.increaseCommand.Parameters["@ITEM_COST"].Value = this.currentRow["ITEM_COST"];
			this.increaseCommand.Parameters["@BRAND_CODE"].Value = this.currentRow["BRAND_CODE"];
			this.increaseCommand.Parameters["@QTY"].Value = this.adjustQty;
			this.increaseCommand.Parameters["@OLD_PRICE_PER_UNIT"].Value = oldPrice;
			this.increaseCommand.Parameters["@NET_QTY"].Value = this.adjustQty;
			this.increaseCommand.Parameters["@AMOUNT"].Value = this.adjustAmount;
			this.increaseCommand.Parameters["@COST"].Value = this.adjustCost;
			this.increaseCommand.Parameters["@AMOUNT_SIGN"].Value = this.adjustCost;
			this.increaseCommand.Parameters["@TRANS_FLAG"].Value = true;
			this.increaseCommand.Parameters["@QTY_SIGN"].Value = true;
			this.increaseCommand.Parameters["@DOC_TYPE"].Value = this.docType;
			this.increaseCommand.Parameters["@DEP_ID"].Value = this.currentRow["DEP_ID"];
			this.increaseCommand.Parameters["@CUSTVEND_ID"].Value = 0;
			this.increaseCommand.Parameters["@LOCATION_CODE"].Value = location;
			this.increaseCommand.Parameters["@CREDIT_ACCOUNT_ID"].Value = creditAccount;
			// Only "CF" and "CS" items carry an expire date; every other type sends DBNull.
			if (this.itemType == "CF" || this.itemType == "CS")
			{
				this.increaseCommand.Parameters["@EXPIRE_DATE"].Value = this.expireDateEdit.Value.Date;
			}
			else
			{
				this.increaseCommand.Parameters["@EXPIRE_DATE"].Value = DBNull.Value;
			}
			this.increaseCommand.Parameters["@PRODUCT_ITEM"].Value = this.currentRow["PRODUCT_ITEM"];
			this.increaseCommand.Parameters["@REF_MODEL"].Value = this.documentNoTextEdit.Text;
			this.increaseCommand.Parameters["@ITEM_PRICE_LEVEL"].Value = this.currentRow["ITEM_PRICE_LEVEL"];
			this.increaseCommand.Parameters["@REF_DOCUMENT_NUMBER"].Value = this.documentNoTextEdit.Text;
			this.increaseCommand.Parameters["@TIME_STAMP"].Value = FrmMain.pdTimeStamp;
			// The insert runs only while isSaveOk holds, and errors go to HandleError rather than
			// propagating.
			try
			{
				if (this.isSaveOk)
				{
					this.increaseCommand.ExecuteNonQuery();
				}
			}
			catch (Exception exception)
			{
				this.HandleError(exception.Message);
			}
		}

		/// <summary>
		/// Enlists its commands in the shared transaction, posts cost by product type, updates the
		/// location, and runs decreaseCommand for the current row.
		/// </summary>
		private void SaveDecrease()
		{
			this.currentRow = (DataRowView)base.BindingContext[this.adjustView].Current;
			double oldPrice = 0.0;
			if (this.itemType == "CF" || this.itemType == "CS")
			{
				try
				{
					oldPrice = double.Parse(this.newCostTextEdit.Text);
				}
				catch
				{
				}
			}
			string creditAccount = this.transferNoTextEdit.Text;
			this.decreaseCommand.Transaction = FrmMain.pTransaction;
			this.itemCommand.Transaction = FrmMain.pTransaction;
			this.lotUpdateCommand.Transaction = FrmMain.pTransaction;
			this.lotSelectCommand.Transaction = FrmMain.pTransaction;
			this.costInsertCommand.Transaction = FrmMain.pTransaction;
			this.costUpdateCommand.Transaction = FrmMain.pTransaction;
			this.serialCommand.Transaction = FrmMain.pTransaction;
			this.stockCardCommand.Transaction = FrmMain.pTransaction;
			this.journalCommand.Transaction = FrmMain.pTransaction;
			this.locationDecreaseCommand.Transaction = FrmMain.pTransaction;
			this.isCostPosted = false;
			string location = "";
			string costGroup = this.currentRow["ITEM_COST"].ToString().Trim();
			// Rows of PRODUCT_TYPE "4" post service cost when a transfer number is given and
			// service quantity otherwise. All other rows go through UpdateDecreaseCost.
			if (this.currentRow["PRODUCT_TYPE"].ToString() == 4.ToString())
			{
				if (this.isSaveOk)
				{
					if (!string.IsNullOrEmpty(creditAccount))
					{
						this.PostServiceCost(this.adjustQty, costGroup, creditAccount);
					}
					else
					{
						this.PostServiceQty(this.adjustQty, costGroup);
					}
				}
			}
			else if (this.isSaveOk)
			{
				this.UpdateDecreaseCost(this.adjustQty, oldPrice, costGroup, creditAccount);
			}
			// Shows adjustAmount with grouping and two decimals in the current culture, e.g.
			// 1234.5 becomes "1,234.50".
			this.amountTextEdit.Text = this.adjustAmount.ToString("#,##0.00");
			this.amountTextEdit.Refresh();
			new MiscTable();
			try
			{
				location = this.locationComboBox.SelectedValue.ToString();
			}
			catch
			{
				location = FrmMain.pszLocation;
			}
			if (string.IsNullOrEmpty(location))
			{
				location = FrmMain.pszLocation;
			}
			if (!string.IsNullOrEmpty(location) && this.isSaveOk)
			{
				this.UpdateLocationDecrease(this.adjustQty, oldPrice, location, costGroup);
			}
			this.decreaseCommand.Parameters["@EMPLOYEE_ID_2"].Value = FrmMain.psEmployee_id;
			this.decreaseCommand.Parameters["@REF_NUMBER"].Value = this.documentNoTextEdit.Text;
			this.decreaseCommand.Parameters["@TRANSACTION_DATE"].Value = this.adjustDateEdit.Value.Date;
			this.decreaseCommand.Parameters["@ITEM_COST"].Value = this.currentRow["ITEM_COST"];
			this.decreaseCommand.Parameters["@BRAND_CODE"].Value = this.currentRow["BRAND_CODE"];
			this.decreaseCommand.Parameters["@QTY"].Value = this.adjustQty;
			this.decreaseCommand.Parameters["@OLD_PRICE_PER_UNIT"].Value = oldPrice;
			this.decreaseCommand.Parameters["@AMOUNT"].Value = this.adjustAmount;
			this.decreaseCommand.Parameters["@COST"].Value = this.adjustAmount;
			this.decreaseCommand.Parameters["@TRANS_FLAG"].Value = true;
			this.decreaseCommand.Parameters["@DOC_TYPE"].Value = this.docType;
			this.decreaseCommand.Parameters["@DEP_ID"].Value = this.currentRow["DEP_ID"];
			this.decreaseCommand.Parameters["@QTY_SIGN"].Value = true;
			this.decreaseCommand.Parameters["@LOCATION_CODE"].Value = location;
			this.decreaseCommand.Parameters["@CREDIT_ACCOUNT_ID"].Value = creditAccount;
			if (this.itemType == "CF" || this.itemType == "CS")
			{
				this.decreaseCommand.Parameters["@EXPIRE_DATE"].Value = this.expireDateEdit.Value.Date;
			}
			else
			{
				this.decreaseCommand.Parameters["@EXPIRE_DATE"].Value = DBNull.Value;
			}
			this.decreaseCommand.Parameters["@PRODUCT_ITEM"].Value = this.currentRow["PRODUCT_ITEM"];
			this.decreaseCommand.Parameters["@ITEM_PRICE_LEVEL"].Value = this.currentRow["ITEM_PRICE_LEVEL"];
			this.decreaseCommand.Parameters["@TIME_STAMP"].Value = FrmMain.pdTimeStamp;
			// A quantity of 0 writes no decrease row.
			if (this.isSaveOk && this.adjustQty != 0.0)
			{
				try
				{
					this.decreaseCommand.ExecuteNonQuery();
				}
				catch (Exception exception)
				{
					this.HandleError(exception.Message);
				}
			}
		}

		/// <summary>
		/// Inserts one row per lot in lotView with the document number and the shared timestamp.
		/// With no lots, the loop does nothing and the command is never enlisted.
		/// </summary>
		private void SaveLotIncrease()
		{
			if (this.lotView.Count > 0)
			{
				this.lotIncreaseCommand.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < this.lotView.Count; i++)
			{
				this.lotIncreaseCommand.Parameters["@EMPLOYEE_ID_2"].Value = FrmMain.psEmployee_id;
				this.lotIncreaseCommand.Parameters["@QTY"].Value = this.lotView[i]["QTY"];
				this.lotIncreaseCommand.Parameters["@NET_QTY"].Value = this.lotView[i]["NET_QTY"];
				this.lotIncreaseCommand.Parameters["@LOCATION_CODE"].Value = this.lotView[i]["LOCATION_CODE"];
				this.lotIncreaseCommand.Parameters["@CREDIT_QTY"].Value = this.lotView[i]["CREDIT_QTY"];
				this.lotIncreaseCommand.Parameters["@EXPIRE_DATE"].Value = this.lotView[i]["EXPIRE_DATE"];
				this.lotIncreaseCommand.Parameters["@REF_DOCUMENT_NUMBER"].Value = this.documentNoTextEdit.Text;
				this.lotIncreaseCommand.Parameters["@QTY_SIGN"].Value = true;
				this.lotIncreaseCommand.Parameters["@OLD_PRICE_PER_UNIT"].Value = this.lotView[i]["OLD_PRICE_PER_UNIT"];
				this.lotIncreaseCommand.Parameters["@PRODUCT_ITEM"].Value = this.lotView[i]["PRODUCT_ITEM"];
				this.lotIncreaseCommand.Parameters["@EXPIRE_DATE"].Value = this.lotView[i]["EXPIRE_DATE"];
				this.lotIncreaseCommand.Parameters["@BRAND_CODE"].Value = this.lotView[i]["BRAND_CODE"];
				this.lotIncreaseCommand.Parameters["@LOT_NUMBER"].Value = this.lotView[i]["LOT_NUMBER"];
				this.lotIncreaseCommand.Parameters["@BATCH_NUMBER"].Value = this.lotView[i]["BATCH_NUMBER"];
				this.lotIncreaseCommand.Parameters["@REF_MODEL"].Value = this.lotView[i]["REF_MODEL"];
				this.lotIncreaseCommand.Parameters["@REMARK"].Value = this.lotView[i]["REMARK"];
				this.lotIncreaseCommand.Parameters["@TIME_STAMP"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.isSaveOk)
					{
						this.lotIncreaseCommand.ExecuteNonQuery();
					}
				}
				catch (Exception exception)
				{
					this.HandleError(exception.Message);
				}
			}
		}

		/// <summary>
		/// Marks every lot in lotView, identified by TABITEMLOT_ID, with STATUS true, the document
		/// number and the adjustment date.
		/// </summary>
		private void CloseLots()
		{
			if (this.lotView.Count > 0)
			{
				this.lotCloseCommand.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < this.lotView.Count; i++)
			{
				this.lotCloseCommand.Parameters["@EMPLOYEE_ID_2"].Value = FrmMain.psEmployee_id;
				this.lotCloseCommand.Parameters["@REF_NUMBER"].Value = this.documentNoTextEdit.Text;
				this.lotCloseCommand.Parameters["@MODIFIED_DATE"].Value = this.adjustDateEdit.Value.Date;
				this.lotCloseCommand.Parameters["@STATUS"].Value = true;
				this.lotCloseCommand.Parameters["@TIME_STAMP"].Value = FrmMain.pdTimeStamp;
				this.lotCloseCommand.Parameters["@TABITEMLOT_ID"].Value = this.lotView[i]["TABITEMLOT_ID"];
				try
				{
					if (this.isSaveOk)
					{
						this.lotCloseCommand.ExecuteNonQuery();
					}
				}
				catch (Exception exception)
				{
					this.HandleError(exception.Message);
				}
			}
		}

		/// <summary>
		/// Copies the cost box value (0 if it does not parse) into QTY of every assembly row, then
		/// inserts one row per assembly entry.
		/// </summary>
		private void SaveAssemblyIncrease()
		{
			double cost = 0.0;
			try
			{
				cost = double.Parse(this.costTextEdit.Text);
			}
			catch
			{
			}
			for (int i = 0; i < this.assemblyView.Count; i++)
			{
				DataRowView dataRowView = this.assemblyView[i];
				dataRowView["QTY"] = cost;
				dataRowView.EndEdit();
			}
			// The binding count is read after the loop above has written the cost into each row.
			int count = this.BindingContext[this.assemblyView].Count;
			if (count > 0)
			{
				this.assemblyIncreaseCommand.Transaction = FrmMain.pTransaction;
			}
			int j = 0;
			while (j < count)
			{
				this.assemblyIncreaseCommand.Parameters["@EMPLOYEE_ID_2"].Value = FrmMain.psEmployee_id;
				this.assemblyIncreaseCommand.Parameters["@QTY"].Value = this.assemblyView[j]["QTY"];
				this.assemblyIncreaseCommand.Parameters["@NET_QTY"].Value = this.assemblyView[j]["NET_QTY"];
				this.assemblyIncreaseCommand.Parameters["@LOCATION_CODE"].Value = this.assemblyView[j]["LOCATION_CODE"];
				this.assemblyIncreaseCommand.Parameters["@CREDIT_QTY"].Value = this.assemblyView[j]["CREDIT_QTY"];
				this.assemblyIncreaseCommand.Parameters["@EXPIRE_DATE"].Value = this.assemblyView[j]["EXPIRE_DATE"];
				// REF_DOCUMENT_NUMBER takes the adjustment's document number.
				this.assemblyIncreaseCommand.Parameters["@REF_DOCUMENT_NUMBER"].Value = this.documentNoTextEdit.Text;
				this.assemblyIncreaseCommand.Parameters["@QTY_SIGN"].Value = true;
				this.assemblyIncreaseCommand.Parameters["@OLD_PRICE_PER_UNIT"].Value = this.assemblyView[j]["OLD_PRICE_PER_UNIT"];
				this.assemblyIncreaseCommand.Parameters["@NEW_PRICE_PER_UNIT"].Value = this.assemblyView[j]["NEW_PRICE_PER_UNIT"];
				this.assemblyIncreaseCommand.Parameters["@NEW_PRICE"].Value = this.assemblyView[j]["NEW_PRICE"];
				this.assemblyIncreaseCommand.Parameters["@OLD_PRICE"].Value = this.assemblyView[j]["NEW_PRICE"];
				this.assemblyIncreaseCommand.Parameters["@TIME_STAMP"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.isSaveOk)
					{
						this.assemblyIncreaseCommand.ExecuteNonQuery();
					}
				}
				catch (Exception exception)
				{
					this.HandleError(exception.Message);
				}
				j++;
			}
		}

		/// <summary>
		/// For each group item, passes its QTY as both the new and old price. A row count of 0
		/// clears isSaveOk, rolls back the shared transaction here (rollback errors are ignored)
		/// and names the product item in the message. The remaining rows then skip execution.
		/// </summary>
		private void UpdateGroupItems()
		{
			if (this.groupItemView.Count > 0)
			{
				this.groupItemCommand.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < this.groupItemView.Count; i++)
			{
				this.groupItemCommand.Parameters["@NEW_PRICE"].Value = this.groupItemView[i]["QTY"];
				this.groupItemCommand.Parameters["@OLD_PRICE"].Value = this.groupItemView[i]["QTY"];
				this.groupItemCommand.Parameters["@TABGROUPITEM_ID"].Value = this.groupItemView[i]["TABGROUPITEM_ID"];
				try
				{
					if (this.isSaveOk)
					{
						int rows = this.groupItemCommand.ExecuteNonQuery();
						if (rows == 0)
						{
							this.isSaveOk = false;
							try
							{
								FrmMain.pTransaction.Rollback();
							}
							catch
							{
							}
							MessageBox.Show(FrmMain.GetWord("จำนวนที่จะ ปรับลด มากกว่า จำนวนคงเหลือ") + ": " + this.groupItemView[i]["PRODUCT_ITEM"].ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						}
					}
				}
				catch (Exception exception)
				{
					this.HandleError(exception.Message);
				}
			}
		}

		/// <summary>
		/// Writes one assembly-item row per group item. All rows share the given date, the
		/// direction "I" and the timestamp.
		/// </summary>
		private void SaveAssemblyItems(string S_REFMODELNO, string S_REFMODEL, DateTime S_DATE)
		{
			if (this.groupItemView.Count > 0)
			{
				this.assemblyItemCommand.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < this.groupItemView.Count; i++)
			{
				this.assemblyItemCommand.Parameters["@EMPLOYEE_ID_2"].Value = FrmMain.psEmployee_id;
				this.assemblyItemCommand.Parameters["@QTY"].Value = this.groupItemView[i]["QTY"];
				this.assemblyItemCommand.Parameters["@OLD_QTY"].Value = this.groupItemView[i]["OLD_QTY"];
				this.assemblyItemCommand.Parameters["@LOCATION_CODE"].Value = this.groupItemView[i]["LOCATION_CODE"];
				this.assemblyItemCommand.Parameters["@CREATED_DATE"].Value = S_DATE;
				this.assemblyItemCommand.Parameters["@PRODUCT_ITEM"].Value = S_REFMODEL;
				this.assemblyItemCommand.Parameters["@ASSEMBLE_ITEM"].Value = S_REFMODELNO;
				this.assemblyItemCommand.Parameters["@QTY_SIGN"].Value = true;
				this.assemblyItemCommand.Parameters["@NEW_PRICE_PER_UNIT"].Value = this.groupItemView[i]["NEW_PRICE_PER_UNIT"];
				this.assemblyItemCommand.Parameters["@OLD_PRICE_PER_UNIT"].Value = this.groupItemView[i]["OLD_PRICE_PER_UNIT"];
				this.assemblyItemCommand.Parameters["@EXPIRE_DATE"].Value = this.groupItemView[i]["EXPIRE_DATE"];
				this.assemblyItemCommand.Parameters["@BRAND_CODE"].Value = this.groupItemView[i]["BRAND_CODE"];
				this.assemblyItemCommand.Parameters["@SCH_DIRECTION"].Value = "I";
				this.assemblyItemCommand.Parameters["@TIME_STAMP"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.isSaveOk)
					{
						this.assemblyItemCommand.ExecuteNonQuery();
					}
				}
				catch (Exception exception)
				{
					this.HandleError(exception.Message);
				}
			}
		}

		/// <summary>
		/// Writes one history row for the current adjust row. It runs on both paths after any cost
		/// journal and before the commit.
		/// </summary>
		private void SaveCostHistory()
		{
			this.currentRow = (DataRowView)base.BindingContext[this.adjustView].Current;
			this.costHistoryCommand.Transaction = FrmMain.pTransaction;
			this.costHistoryCommand.Parameters["@EMPLOYEE_ID_2"].Value = FrmMain.psEmployee_id;
			this.costHistoryCommand.Parameters["@COST"].Value = this.documentNoTextEdit.Text;
			this.costHistoryCommand.Parameters["@NEW_COST"].Value = this.adjustQty;
			this.costHistoryCommand.Parameters["@OLD_COST"].Value = this.adjustCost;
			this.costHistoryCommand.Parameters["@ITEM_COST"].Value = this.currentRow["ITEM_COST"];
			this.costHistoryCommand.Parameters["@LOCATION_CODE"].Value = this.currentRow["LOCATION_CODE"];
			this.costHistoryCommand.Parameters["@TIME_STAMP"].Value = FrmMain.pdTimeStamp;
			try
			{
				if (this.isSaveOk)
				{
					this.costHistoryCommand.ExecuteNonQuery();
				}
			}
			catch (Exception exception)
			{
				this.HandleError(exception.Message);
			}
		}

		/// <summary>
		/// Cancels the pending edit and rejects changes on the current row. When lots exist, it
		/// clears the serial table, then redisplays the current row and its details.
		/// </summary>
		private void RestoreEntry()
		{
			this.isDirty = false;
			base.BindingContext[this.adjustView].CancelCurrentEdit();
			if (base.BindingContext[this.adjustView].Position != -1)
			{
				this.adjustView[base.BindingContext[this.adjustView].Position].Row.RejectChanges();
			}
			if (this.lotView.Count > 0)
			{
				this.inventoryDataSet.InventorySerial.Clear();
			}
			if (this.adjustView.Count > 0)
			{
				this.ShowCurrent();
			}
			this.RefreshDetails();
			this.isEditing = false;
			this.isAdding = false;
			this.isDirty = false;
			// The adjustment date is editable only while checkBox1 is unchecked.
			if (this.checkBox1.Checked)
			{
				this.adjustDateEdit.Enabled = false;
			}
			else
			{
				this.adjustDateEdit.Enabled = true;
			}
			// The toolbar returns to the mode stored in toolbarMode.
			this.RefreshToolbar(this.toolbarMode);
			this.qtyTextEdit.ReadOnly = false;
		}

		/// <summary>
		/// Removes the lot at the binding position and selects the first row if any lots remain.
		/// </summary>
		private void DeleteLotRow()
		{
			this.lotGridView.Focus();
			this.lotGridView.SelectRow(this.lotGridView.FocusedRowHandle);
			this.BindingContext[this.lotView].RemoveAt(this.BindingContext[this.lotView].Position);
			this.lotGridView.Focus();
			if (this.lotView.Count > 0)
			{
				this.lotGridView.SelectRow(0);
			}
		}

		/// <summary>
		/// Removes the detail row at the binding position and selects the first row if any rows
		/// remain.
		/// </summary>
		private void DeleteDetailRow()
		{
			this.detailGridView.Focus();
			this.detailGridView.SelectRow(this.detailGridView.FocusedRowHandle);
			this.BindingContext[this.detailView].RemoveAt(this.BindingContext[this.detailView].Position);
			this.detailGridView.Focus();
			if (this.detailView.Count > 0)
			{
				this.detailGridView.SelectRow(0);
			}
		}
	}
}
