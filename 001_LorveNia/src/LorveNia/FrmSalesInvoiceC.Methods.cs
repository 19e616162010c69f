// Methods FrmSalesInvoiceC's pieces call and no piece holds, written from their callers. Several
// short names are the word-named methods of other pieces (joined here). The steps still empty
// below have work that no piece, sibling, command or table shows: what they would keep is named
// only by hidden text (see each one's comment).
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceC
	{
		// Joins: short names of the pieces for word-named methods of other pieces.
		private void aqs(RefreshToolbarText state) { this.RefreshToolbar(state); }
		private void WriteErrLog(string msg) { this.LogError(msg); }
		private void aua(string msg) { this.LogError(msg); }
		private void ard(string code) { this.PopulateInvoiceHeader(code); }
		private void asr(string currency) { this.SetCurrencyRate(currency); }
		private void atr(string code) { this.PopulateJobs(code); }
		private void aqr() { this.ShowCustomerPopup(); }
		private void arc() { this.DisplayRecordCount(); }
		private void atq() { this.ReturnToList(); }
		private void apz() { this.aqs(RefreshToolbarText.DisableAllExceptSaveRestore); }
		private Popup PopPanel => this.zz;

		/// <summary>An error while saving: the save is marked failed and the message shown.</summary>
		private void HandleSaveError(string msg)
		{
			this.isSaveOk = false;
			this.fm_IsSaveOK = false;
			MessageBox.Show(msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		private void DisplayErrorMsg(string msg) { MessageBox.Show(msg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
		private void DBCommitTran(string msg) { this.HandleSaveError(msg); }

		// Print or preview with the chosen layout (ask), and the layout opened in the designer (avc).
		private void PrintReport() { this.ask(); }

		private void EnableEntry(bool state)
		{
			this.bEditMode = state;
			this.fm_EditEntry = state;
			this.lkCustomer.Enabled = state;
			this.gvSales.OptionsBehavior.Editable = state;
		}
		private void SetControlsEnabled(bool state) { this.gridDetail.Enabled = state; this.txtInvoiceNo.Enabled = !state; }
		private void NavigateRecords() { this.BindingContext[this.SalesInvoice].EndCurrentEdit(); }
		private void ShowOriginalData()
		{
			this.BindingContext[this.SalesInvoice].CancelCurrentEdit();
			this.dsSales.RejectChanges();
			this.fm_NewEntry = false;
			this.fm_EditEntry = false;
			this.EnableEntry(false);
		}
		private void BeginEdit() { this.isEdited = true; this.trackChanges = true; }
		private void ClearForm() { this.txtInvoiceNo.Text = ""; this.dvDetail.RowFilter = ""; }
		private void ClearHeader() { this.tx_Description.Text = ""; this.tx_InvoiceNo.Text = ""; }
		private void RefreshList() { this.dvInvoice.Table?.AcceptChanges(); }

		/// <summary>Reads again the serial rows of the invoice named by no: prDetailSelectCommand selects
		/// InventorySerial rows, so they go to the serial view (dvSerial), whose table the cancel has
		/// just cleared, not to the invoice lines.</summary>
		private void LoadInvoice(string no)
		{
			this.loadedInvoiceNo = no;
			if (this.dvSerial.Table == null) return;
			this.dvSerial.Table.Clear();
			this.prDetailSelectCommand.Connection = FrmMain.ConnectionStd;
			if (this.prDetailSelectCommand.Parameters.Count > 0) this.prDetailSelectCommand.Parameters[0].Value = no;
			try
			{
				if (FrmMain.ConnectionStd.State != ConnectionState.Open) FrmMain.ConnectionStd.Open();
				this.dvSerial.Table.Load(this.prDetailSelectCommand.ExecuteReader());
			}
			catch (Exception ex) { this.DisplayErrorMsg(ex.Message); }
			finally { FrmMain.ConnectionStd.Close(); }
		}
		private void RefreshRecord(string no) { this.LoadInvoice(no); }

		/// <summary>Sums a column of the detail view.</summary>
		private double SumDetail(DataView view, string column)
		{
			double sum = 0d;
			if (view.Table == null || !view.Table.Columns.Contains(column)) return 0d;
			foreach (DataRowView r in view) if (r[column] != DBNull.Value) sum += Convert.ToDouble(r[column]);
			return sum;
		}
		private void Cal_Tax() { this.txtTaxAmt.Text = this.SumDetail(this.dvSalesInvoiceDTL, edSalesInvoiceDTLA.TaxAmt).ToString(FrmMain.pszNumberF0); }
		private void Cal_HeaderTotal() { this.Cal_Tax(); this.bModified = true; }
		private void CalculateTotal()
		{
			this.mySubTotal = this.SumDetail(this.dtSales, "Amount");
			this.myTaxTotal = this.SumDetail(this.dtSales, "TaxAmount");
			this.myDocTotal = this.mySubTotal + this.myTaxTotal + this.myRounding;
		}
		private void RecalculateTotals() { this.CalculateTotal(); }
		private void AutoCalc() { this.IsReCalc = true; this.CalculateTotal(); }
		private void ConvertCurrency() { this.CalculateTotal(); }
		private void Fill_Discount() { this.arrDisc.Clear(); }
		/// <summary>The stock list is read the first time it is needed: the inventory page's loader (auy),
		/// which the page and the detail's document button call for the same list.</summary>
		private void LoadStockMaster() { this.auy(); }
		private void SetItemTax(string value) { this.Cal_Tax(); }
		/// <summary>The line tax of qty units of the detail line whose item unit is unit, as the sibling
		/// invoice screen computes line tax (FrmSalesInvoice.CalculateInvoiceTotals): the amount
		/// (quantity times the line's unit price) and the tax at the company's tax rate
		/// (FrmMain.pdTaxRate), each rounded with the screen's decimals and rounding mode. invoice
		/// names the document the line belongs to (the rate is the company's for every invoice).</summary>
		private double GetItemTaxAmt(string unit, string invoice, double qty)
		{
			double price = 0d;
			for (int i = 0; i < this.dvSalesInvoiceDTL.Count; i++)
			{
				if (this.dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.ItemUnit].ToString() != unit) continue;
				try { price = (double)this.dvSalesInvoiceDTL[i].Row[edSalesInvoiceDTL.UnitPrice]; }
				catch { price = 0d; }
				break;
			}
			double amount = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
			if (amount == 0d || FrmMain.pdTaxRate == 0d) return 0d;
			return Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * FrmMain.pdTaxRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
		}
		private bool IsInventoryItem(string itemCode) { return !string.IsNullOrEmpty(itemCode); }

		// Checks before saving.
		/// <summary>No stock line may be sold below its cost (the line's cost and price columns, as
		/// UpdateInventory and the last-price step read them). Each such line is reported.</summary>
		private bool CheckCostPrice()
		{
			bool proceed = true;
			for (int i = 0; i < this.dvDetail.Count; i++)
			{
				string itemCode = this.dvDetail[i][StringTable.Get(4542)].ToString();
				if (!this.IsInventoryItem(itemCode))
				{
					continue;
				}
				double cost = 0d;
				double price = 0d;
				try
				{
					cost = (double)this.dvDetail[i][StringTable.Get(33032)];
					price = (double)this.dvDetail[i][StringTable.Get(18361)];
				}
				catch
				{
					continue;
				}
				if (Math.Round(price, FrmMain.piDecimal) < Math.Round(cost, FrmMain.piDecimal))
				{
					proceed = false;
					this.DisplayErrorMsg(FrmMain.GetWord("Price_is_below_cost") + " : " + itemCode);
				}
			}
			return proceed;
		}

		/// <summary>The deposit may not exceed the document total.</summary>
		private bool CheckDeposit()
		{
			return Math.Round(this.pDepositAmount, FrmMain.piDecimal) <= Math.Round(this.myDocTotal, FrmMain.piDecimal);
		}

		/// <summary>An invoice needs at least one line.</summary>
		private bool CheckDetails()
		{
			if (this.dtSales.Count > 0)
			{
				return true;
			}
			this.DisplayErrorMsg(FrmMain.GetWord("Detail_is_required"));
			return false;
		}
		/// <summary>The serial lines' quantity must match the serial numbers listed for them: .13's
		/// CheckSerialCount, which nothing else calls.</summary>
		private bool CheckLotSerial() { return this.CheckSerialCount(); }
		/// <summary>A posted invoice takes its lines out of the stock of their locations
		/// (UpdateInventory): the lines of one item at one location together may not exceed the
		/// item's stock on hand there, read with the screen's location stock command
		/// (objStockByLocationCommand: the item, then the location; a line without a location is the
		/// user's, FrmMain.pszLocation, as UpdateInventory takes it). Each short item is reported; the
		/// save stops when any is short.</summary>
		private bool CheckPostedStock()
		{
			System.Collections.Generic.Dictionary<string, double> wanted = new System.Collections.Generic.Dictionary<string, double>();
			System.Collections.Generic.List<string[]> keys = new System.Collections.Generic.List<string[]>();
			for (int i = 0; i < this.dvDetail.Count; i++)
			{
				string itemCode = this.dvDetail[i][StringTable.Get(4542)].ToString();
				if (!this.IsInventoryItem(itemCode))
				{
					continue;
				}
				double quantity = 0d;
				try
				{
					quantity = (double)this.dvDetail[i][StringTable.Get(16602)];
				}
				catch
				{
				}
				if (quantity <= 0d)
				{
					continue;
				}
				string location = this.dvDetail[i][StringTable.Get(18279)].ToString();
				if (string.IsNullOrEmpty(location))
				{
					location = FrmMain.pszLocation;
				}
				string key = itemCode + "\t" + location;
				if (!wanted.ContainsKey(key))
				{
					wanted[key] = 0d;
					keys.Add(new string[] { key, itemCode, location });
				}
				wanted[key] += quantity;
			}
			if (keys.Count == 0)
			{
				return true;
			}
			bool proceed = true;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			foreach (string[] k in keys)
			{
				double balance = 0d;
				this.objStockByLocationCommand.Parameters[0].Value = k[1];
				this.objStockByLocationCommand.Parameters[1].Value = k[2];
				try
				{
					// A null or unreadable balance counts as no stock, so the item is reported short.
					balance = double.Parse(this.objStockByLocationCommand.ExecuteScalar().ToString());
				}
				catch
				{
					balance = 0d;
				}
				if (Math.Round(balance, FrmMain.piDecimal) < Math.Round(wanted[k[0]], FrmMain.piDecimal))
				{
					proceed = false;
					this.DisplayErrorMsg(FrmMain.GetWord("Insufficient_stock_balance") + " : " + k[1] + " (" + k[2] + ")");
				}
			}
			FrmMain.ConnectionStd.Close();
			return proceed;
		}

		/// <summary>Each stock line's quantity must be on hand: the item's balance for the line's
		/// reference is read with the screen's balance command (objItemBalanceByGroupCommand: the item,
		/// then the reference). Each short line is reported; the save stops when any is short.</summary>
		private bool CheckStockBalance()
		{
			bool proceed = true;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			for (int i = 0; i < this.dvDetail.Count; i++)
			{
				string itemCode = this.dvDetail[i][StringTable.Get(4542)].ToString();
				if (!this.IsInventoryItem(itemCode))
				{
					continue;
				}
				double quantity = 0d;
				try
				{
					quantity = (double)this.dvDetail[i][StringTable.Get(16602)];
				}
				catch
				{
				}
				if (quantity <= 0d)
				{
					continue;
				}
				double balance = 0d;
				this.objItemBalanceByGroupCommand.Parameters[0].Value = itemCode;
				this.objItemBalanceByGroupCommand.Parameters[1].Value = this.dvDetail[i][StringTable.Get(17936)].ToString();
				try
				{
					// A null or unreadable balance counts as no stock, so the line is reported short.
					balance = double.Parse(this.objItemBalanceByGroupCommand.ExecuteScalar().ToString());
				}
				catch
				{
					balance = 0d;
				}
				if (balance < quantity)
				{
					proceed = false;
					this.DisplayErrorMsg(FrmMain.GetWord("Insufficient_stock_balance") + " : " + itemCode);
				}
			}
			FrmMain.ConnectionStd.Close();
			return proceed;
		}

		/// <summary>A new entry needs its document number.</summary>
		private bool ValidateNewEntry()
		{
			if (!string.IsNullOrEmpty(this.tx_DocumentNo.Text.Trim()))
			{
				return true;
			}
			string message = FrmMain.GetWord("Document_No_is_required");
			this.errorProvider.SetError(this.tx_DocumentNo, message);
			this.DisplayErrorMsg(message);
			this.tx_DocumentNo.Focus();
			return false;
		}

		// Saving and posting steps: those joined to the pieces' word-named steps, and those whose work
		// is in no piece (still empty).
		private void AssignParameter() { this.avc(); }
		// The save's writes held by .7 under word names; they run while aal is set and clear it on a
		// failure, so aal takes the save's flag before and gives it back after.
		private void RunSaveStep(Action step)
		{
			this.aal = this.fm_IsSaveOK;
			step();
			if (!this.aal) this.fm_IsSaveOK = false;
		}
		private void UpdateMasterRecord() { this.RunSaveStep(this.UpdateInvoiceHeader); }
		/// <summary>After a new record is saved and read again: the status bar's record count (the
		/// list has one more), as FrmPeriodBFCustomer's Record_Movement shows its count.</summary>
		private void MovementRecord() { this.DisplayRecordCount(); }
		private void SaveDetails() { this.RunSaveStep(() => this.SaveInvoiceLines(this.chkPosted.Checked)); }
		private void SaveSerialDetails() { this.SaveSerialNumbers(); }
		/// <summary>The deposit of a posted invoice: the bank rows ticked against it are written back
		/// (.17's SavePayment, which its comment allows only after SavePaymentTotalMatched); when the
		/// ticked bank rows do not match the stored amounts the save fails.</summary>
		private void SaveDepositRecord()
		{
			if (!this.SavePaymentTotalMatched())
			{
				this.HandleSaveError(FrmMain.GetWord("Invalid_deposit_amount"));
				return;
			}
			this.SavePayment();
		}
		/// <summary>The cost of a posted invoice's stock lines, after their quantities are taken out
		/// (UpdateInventory) and the sources updated: each line's quantity is costed against the
		/// item's stock lots with .14's CalculateCost (one item a call: the quantity, the line's amount,
		/// the item, and the line's reference as the lot filter), the lot and cost commands it runs
		/// enlisted in the save's transaction first, as UpdateInventory enlists its own; the cost it
		/// returns (abn) is the line's cost amount, the column UpdateInventory writes. The loop runs as
		/// a save step (RunSaveStep): a shortfall (CalculateCost rolls back) or an error stops it and
		/// fails the save.</summary>
		private void UpdateCost()
		{
			this.RunSaveStep(this.CostInvoiceLines);
		}
		private void CostInvoiceLines()
		{
			foreach (System.Data.Odbc.OdbcCommand command in new System.Data.Odbc.OdbcCommand[] { this.xt, this.xu, this.yc, this.yd, this.yg, this.yh })
			{
				command.Connection = FrmMain.ConnectionStd;
				command.Transaction = FrmMain.pTransaction;
			}
			this.dvDetail.RowFilter = StringTable.Get(63617);
			this.dvDetail.RowStateFilter = DataViewRowState.CurrentRows;
			int count = this.BindingContext[this.dvDetail].Count;
			for (int index = 0; index < count && this.aal; index++)
			{
				DataRowView row = this.dvDetail[index];
				string itemCode = row[StringTable.Get(4542)].ToString();
				string lineType = row[StringTable.Get(33108)].ToString().Trim();
				double quantity = 0d;
				double amount = 0d;
				try
				{
					quantity = (double)row[StringTable.Get(16602)];
				}
				catch
				{
					quantity = 0d;
				}
				// Lines that post no stock (no quantity, the non-stock line type, not an inventory
				// item) are not costed, as UpdateInventory takes no stock for them.
				if (quantity <= 0d || lineType == StringTable.Get(18216) || !this.IsInventoryItem(itemCode))
				{
					continue;
				}
				try
				{
					amount = (double)row[StringTable.Get(18336)];
				}
				catch
				{
					amount = 0d;
				}
				try
				{
					this.abn = 0d;
					this.CalculateCost(quantity, amount, itemCode, "", row[StringTable.Get(17936)].ToString());
				}
				catch (Exception ex)
				{
					if (this.zo != null && !this.zo.IsClosed)
					{
						this.zo.Close();
					}
					this.aal = false;
					this.HandleSaveError(ex.Message);
					break;
				}
				if (!this.aal)
				{
					break;
				}
				this.costAmount = this.abn;
				row[StringTable.Get(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abn), FrmMain.piDecimal, FrmMain.pMRound));
				row.EndEdit();
			}
			this.dvDetail.RowFilter = "";
		}
		/// <summary>A posted invoice's lot split (the rows of agw, filled on the cost page by
		/// Cost_SC_Calculate: item, warehouse, location, lot reference, amount): the split rows are
		/// written (.16's auh) and each is taken out of its lot's stock (.16's aui, which checks the
		/// lot's stock first); neither is called elsewhere. The serial numbers are written by
		/// SaveSerialDetails before. A row that fails or whose lot is short is logged (aua) and the
		/// others go on, as auh and aui do; neither runs a write once the save has failed (aal).</summary>
		private void UpdateLotSerial()
		{
			this.RunSaveStep(() =>
			{
				this.auh();
				if (this.aal)
				{
					this.aui();
				}
			});
		}
		// Still empty: the quantity it keeps, posted or not, is shown nowhere. The posted lines' stock
		// is taken by UpdateInventory (item and location) and the source lines by UpdateReference;
		// the item commands that could hold another quantity (objUpdateItemQuantityCommand,
		// cmdUpdateQuantity) have hidden text and parameter names, and no table has a column for it.
		private void UpdateQuantity(bool add) { }
		private void UpdateReference(string no) { this.RunSaveStep(this.UpdateSourceLines); }
		// Still empty: the customer's period balance is UpdateCustomerBalance's (UpdateAccountBalance
		// writes the period column); which other accounts and amounts this step posts is named only by
		// the ledger commands' hidden text (prARCommand has no text or parameters in any piece).
		private void UpdateAccountPeriodBalance() { }
		private void UpdateCustomerBalance(double amount, string account) { this.UpdateAccountBalance(amount, account); }
		/// <summary>The customer's ledger entry of the invoice (InsertOutstandingRecord: reference, account,
		/// remark, the row whose days set the due date).</summary>
		private void GeneralLedgerInsert(string no, string account, string description, int position) { this.RunSaveStep(() => this.InsertOutstandingRecord(no, account, description, position)); }
		/// <summary>Adds a line's two quantities to the item, with the screen's item quantity command
		/// (objUpdateItemQuantityCommand: the two quantities, then the item), inside the open
		/// transaction.</summary>
		private void UpdateItemQuantity(double qty, double qty2, string itemCode, string lineType, string reference)
		{
			this.objUpdateItemQuantityCommand.Transaction = FrmMain.pTransaction;
			this.objUpdateItemQuantityCommand.Parameters[0].Value = qty;
			this.objUpdateItemQuantityCommand.Parameters[1].Value = qty2;
			this.objUpdateItemQuantityCommand.Parameters[2].Value = itemCode;
			try
			{
				if (this.isSaveOk)
				{
					this.objUpdateItemQuantityCommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.HandleSaveError(ex.Message);
			}
		}
		/// <summary>Takes a posted line's quantity (in the item's stock unit: the callers pass the
		/// quantities swapped when the line's unit is the second one) out of the item's stock at the
		/// line's location, as the sibling steps update a location's stock row (FrmInventoryKit's
		/// UpdateComponent: the item and location's row is updated, or inserted when it has none). The
		/// screen's location stock commands (objUpdateStockBalanceCommand/objInsertStockBalanceCommand)
		/// need the stock row's LineID and amounts whose hidden names say nothing, so the row is
		/// written with its own SQL on the stock-by-location table (tInventory: item, location,
		/// quantity), inside the open transaction. The location stock has one quantity, so qty2 (the
		/// line's second-unit quantity) is not kept there. An error fails the save.</summary>
		private void UpdateLocationQuantity(double qty, double qty2, string location, string itemCode)
		{
			if (!this.isSaveOk)
			{
				return;
			}
			System.Data.Odbc.OdbcCommand update = new System.Data.Odbc.OdbcCommand("UPDATE tInventory SET nQTY = COALESCE(nQTY, 0) - ? WHERE scItem = ? AND scLocation = ?", FrmMain.ConnectionStd, FrmMain.pTransaction);
			update.Parameters.Add("@nQTY", System.Data.Odbc.OdbcType.Double).Value = qty;
			update.Parameters.Add("@scItem", System.Data.Odbc.OdbcType.NVarChar, 25).Value = itemCode;
			update.Parameters.Add("@scLocation", System.Data.Odbc.OdbcType.NVarChar, 25).Value = location;
			try
			{
				if (update.ExecuteNonQuery() == 0)
				{
					System.Data.Odbc.OdbcCommand insert = new System.Data.Odbc.OdbcCommand("INSERT INTO tInventory (scItem, scLocation, nQTY) VALUES (?, ?, ?)", FrmMain.ConnectionStd, FrmMain.pTransaction);
					insert.Parameters.Add("@scItem", System.Data.Odbc.OdbcType.NVarChar, 25).Value = itemCode;
					insert.Parameters.Add("@scLocation", System.Data.Odbc.OdbcType.NVarChar, 25).Value = location;
					insert.Parameters.Add("@nQTY", System.Data.Odbc.OdbcType.Double).Value = -qty;
					insert.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				this.HandleSaveError(ex.Message);
			}
		}
		// Still empty: the stock of items kept by reference (type "4") is a per-reference stock that
		// only hidden SQL names (objItemBalanceByGroupCommand reads it); the screen's stock commands
		// (objUpdateStockCommand, objInsertStockCommand) take a stock row's LineID and five to seven
		// amounts whose names are hidden, and no table in the schema or plain SQL holds stock by
		// reference or by invoice.
		private void UpdateStockByReference(double qty, string itemCode, string reference) { }
		private void UpdateStockByInvoice(double qty, string itemCode, string no) { }
		// Still empty: the toolbar's delete runs these for pWhich 2 and 3, which nothing sets; no piece,
		// view, command or table of the screen holds a POS or material-charge record.
		private void DeletePOSRecord() { }
		private void DeleteMaterialChargeRecord() { }

		// Short-named steps of the loading and the header: those joined to the pieces' steps that the
		// sibling screens call at the same places, and those whose work no piece or sibling shows
		// (still empty).
		/// <summary>At the load, after the lookups are bound: the commands get their connection, text and
		/// parameters (.5's ConfigureOleDb, which nothing else calls; it must run once), as
		/// FrmSalesInvoice's load prepares its commands at the same place (bvj).</summary>
		private void apw() { this.ConfigureOleDb(); }
		/// <summary>Then the detail and serial commands of .6 (InitializeAdapter, which nothing else calls),
		/// as FrmSalesInvoice's load sets up its second set at the same place (bvk).</summary>
		private void apx() { this.InitializeAdapter(); }
		/// <summary>After the header's save met a record changed by another user (rolled back): the
		/// record is restored (the toolbar's Restore step), as the sibling screens restore theirs
		/// at the same place (FrmPurchaseOrder.ProductOrderRestore, FrmSalesDemoRT).</summary>
		private void aqm() { this.ShowOriginalData(); }
		/// <summary>The grids' layouts: saved (true) or, at the end of the load, restored from the
		/// registry (false); the closing handler's step (SaveOrRestoreGridLayouts), called at the
		/// load's end as the sibling screens call theirs (FrmSalesInvoice, FrmSalesInvoicePOS).</summary>
		private void aqv(bool state) { this.SaveOrRestoreGridLayouts(state); }
		private void are() { this.ClearSalesAmount(); }
		private void arf() { this.PopulateCustomerAddress(); }
		// Still empty: after an account is chosen (SelectAccount, after its address, arf), with the
		// account; the customer commands that could serve it (objCustomerBalanceCommand,
		// objCustomerCreditCommand) have no text or parameters and no control shows their result.
		private void arg(string account) { }
		// Still empty: fills the report's "AddressSales" member of agz (layout tags 5/3 and 11), a
		// table dsInventoryR does not have and no piece or sibling fills.
		private void asm(bool state) { }
		private void asv() { this.DisplayRecordCount(); }
		/// <summary>The delivery source combo (agg, its SelectedIndexChanged handler): the header's
		/// delivery fields are filled again from the chosen source (.13's FillDeliveryFromSource,
		/// which nothing else calls; it switches on agg's index).</summary>
		private void ata() { this.FillDeliveryFromSource(); }
		/// <summary>F5 on the header presses the reload button (agl, "cmdSelectSO") when it shows: its Click step.</summary>
		private void atc() { this.atb(this.agl, EventArgs.Empty); }
		private void ath() { }
		private void aud() { }
		// Still empty: at an invoice's load, after its jobs (atr), with the invoice; no uncalled piece
		// step or sibling shows what it loads.
		private void auc(string code) { }
		/// <summary>After the designer saved a layout under a new name: the layout list is read again and the new name selected.</summary>
		private void avd(string name)
		{
			this.acp.Clear();
			this.aac.SetComboBoxRep(this.acn, this.acp);
			this.acq = (System.Collections.ArrayList)this.acp.Clone();
			this.afx.DataSource = null;
			this.afx.DataSource = this.acp;
			this.afx.SelectedIndex = this.afx.FindStringExact(name);
		}
		/// <summary>The date and entry controls that form number 1 keeps and any other form number
		/// disables at load (aed, agl, afv, agt, ags: the load's other branch turns the same five off).</summary>
		private void ave(bool state)
		{
			this.aed.Enabled = state;
			this.agl.Enabled = state;
			this.afv.Enabled = state;
			this.agt.Enabled = state;
			this.ags.Enabled = state;
		}
		/// <summary>The detail grid takes input only when the list has a record (the load turns it off,
		/// then on when records exist): .17's SetDetailGridEnabled, which FrmSalesInvoice calls at the
		/// same place (cct).</summary>
		private void avu(bool state) { this.SetDetailGridEnabled(state); }
	}
}
