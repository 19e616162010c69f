// Methods FrmSalesInvoiceC's pieces call and no piece holds, written from their callers. Several
// short names are the word-named methods of other pieces (joined here; the short names follow the
// order of the members piece by piece: .9 from arb, .10 from ash, .13 from ata, .14 from att, .16
// from auf).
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

		// Saving and posting steps, joined to the pieces' word-named steps.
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
		/// <summary>Before the serials and the postings: the job or order lines that the invoice's
		/// lines were taken from (their link column) get those lines' quantities (.7's
		/// UpdateSourceLines), as FrmSalesInvoice settles its sales order (DeleteSO) at the same
		/// place. The invoice's own lines are written after the stock steps, by UpdateQuantity.</summary>
		private void SaveDetails() { this.RunSaveStep(this.UpdateSourceLines); }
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
		/// (UpdateInventory): each line's quantity is costed against the
		/// item's stock lots with .14's CalculateCost (one item a call: the quantity, the line's amount,
		/// the item, and the line's reference as the lot filter), the lot and cost commands it runs
		/// enlisted in the save's transaction first, as UpdateInventory enlists its own; the cost it
		/// returns (abn) is the line's cost amount, the column UpdateInventory writes. The loop runs as
		/// a save step (RunSaveStep): a shortfall (CalculateCost rolls back) or an error stops it and
		/// fails the save. Lines of items costed by lot are costed in UpdateInventory.</summary>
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
				// item) are not costed, as UpdateInventory takes no stock for them; nor are the lines
				// of items costed by lot, which UpdateInventory has costed (not the two-unit types).
				if (quantity <= 0d || lineType == StringTable.Get(18216) || !this.IsInventoryItem(itemCode)
					|| (lineType != StringTable.Get(64356) && lineType != StringTable.Get(33145) && this.IsCostedByLot(itemCode)))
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
		/// <summary>The invoice's lines are written (deleted, added and changed rows, .7's
		/// SaveInvoiceLines) with the posted flag add: after the stock and cost steps for a posted
		/// invoice, so the lines keep their cost, or alone for an unposted one. The purchase mirror
		/// does the same at the same places (FrmPurchaseOrderRG1C's SaveDetail(true/false)), as does
		/// FrmSalesInvoice (SaveBackOrderDetails when posted, SaveInvoiceLines/Details when not).</summary>
		private void UpdateQuantity(bool add) { this.RunSaveStep(() => this.SaveInvoiceLines(add)); }
		/// <summary>The stock transaction lines of a posted invoice, tagged with its number (.7's
		/// InsertTransactionLines: the header charges spread over the lines, then one line each),
		/// as FrmSalesInvoice writes its lines with the number at the same place (SaveSalesDetails).</summary>
		private void UpdateReference(string no) { this.RunSaveStep(() => this.InsertTransactionLines(no)); }
		/// <summary>The ledger posting of a posted invoice (.15's DocAmtAndDocCur, which nothing else
		/// calls: the document line, the revenue groups, the discount and tax lines and, with perpetual
		/// stock, the cost lines), its command (ya) enlisted in the save's transaction first; the other
		/// sales and purchase screens post their ledger at this place under pbIsUpdateAC
		/// (FrmSalesInvoice's cam, FrmSalesInvoicePOS's PostGeneralLedger).</summary>
		private void UpdateAccountPeriodBalance()
		{
			this.ya.Connection = FrmMain.ConnectionStd;
			this.ya.Transaction = FrmMain.pTransaction;
			this.RunSaveStep(this.DocAmtAndDocCur);
		}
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
		/// <summary>A line of an item costed by lot (cost method "4") with a lot reference: its
		/// quantity is drawn from that lot's stock and costed at the lot's own cost (.14's
		/// CalculateCost2, which nothing else calls), as FrmInventoryReq takes such an item at the same
		/// place (reqSerial); by invoice (no reference), from the serials of the line's document (.15's
		/// Calc, as FrmInventoryReq's UpdateSerialCost). Their commands are enlisted in the save's
		/// transaction first; the cost they return (abn) is the line's cost amount, which
		/// UpdateInventory writes. A shortfall (they roll back) or an error fails the save.</summary>
		private void UpdateStockByReference(double qty, string itemCode, string reference) { this.RunStockStep(() => this.CalculateCost2(qty, itemCode, reference)); }
		private void UpdateStockByInvoice(double qty, string itemCode, string no) { this.RunStockStep(() => this.Calc(qty, itemCode, no)); }
		private void RunStockStep(Action step)
		{
			foreach (System.Data.Odbc.OdbcCommand command in new System.Data.Odbc.OdbcCommand[] { this.xt, this.xp, this.xv, this.yc, this.yd, this.yg, this.yh })
			{
				command.Connection = FrmMain.ConnectionStd;
				command.Transaction = FrmMain.pTransaction;
			}
			this.abn = 0d;
			try
			{
				this.RunSaveStep(step);
			}
			catch (Exception ex)
			{
				if (this.zo != null && !this.zo.IsClosed)
				{
					this.zo.Close();
				}
				this.HandleSaveError(ex.Message);
			}
			this.costAmount = this.abn;
		}
		/// <summary>The item is costed by lot (cost method "4", the column UpdateInventory tests),
		/// so UpdateInventory has already costed its line (UpdateStockByReference/ByInvoice).</summary>
		private bool IsCostedByLot(string itemCode)
		{
			int itemIndex = this.dvItems.Find(itemCode);
			return itemIndex != -1 && this.dvItems[itemIndex][StringTable.Get(64282)].ToString() == "4";
		}
		/// <summary>The toolbar's delete on the serial panel (pWhich 2, the panel ListToDetail shows):
		/// the focused serial row is removed (.8's DeleteSerialRow), as FrmSalesDemoRT's delete does
		/// for its serial panel (kfs).</summary>
		private void DeletePOSRecord() { this.DeleteSerialRow(); }
		/// <summary>On the compound panel (pWhich 3, Cost_SC_Calculate's): its focused row is removed
		/// (.8's DeleteSubDetailRow), as FrmSalesDemoRT's kft does.</summary>
		private void DeleteMaterialChargeRecord() { this.DeleteSubDetailRow(); }

		// Short-named steps of the loading and the header: those joined to the pieces' steps that the
		// sibling screens call at the same places.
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
		/// <summary>After an account is chosen (SelectAccount, after its address, arf): the lines
		/// are filled from the account's jobs (.9's PopulateJobs, the member after
		/// PopulateCustomerAddress).</summary>
		private void arg(string account) { this.PopulateJobs(account); }
		/// <summary>The print data of layouts 5/3 (false) and 11 (true): .12's SaveExtraInformation
		/// (its first member, after .11's asl) fills agz's header and line tables for the current
		/// invoice.</summary>
		private void asm(bool state) { this.SaveExtraInformation(state); }
		private void asv() { this.DisplayRecordCount(); }
		/// <summary>The delivery source combo (agg, its SelectedIndexChanged handler): the header's
		/// delivery fields are filled again from the chosen source (.13's FillDeliveryFromSource,
		/// which nothing else calls; it switches on agg's index).</summary>
		private void ata() { this.FillDeliveryFromSource(); }
		/// <summary>F5 on the header, when the number button (agl) shows: a new number (.13's
		/// AddNewDocument, which that button's Click runs).</summary>
		private void atc() { this.AddNewDocument(); }
		/// <summary>The document button on a serial line: the serial panel for the line's item (.13's
		/// ListToDetail), as FrmSalesDemoRT's ShowSerialPanel.</summary>
		private void ath() { this.ListToDetail(); }
		/// <summary>On a compound line: the compound panel (.15's Cost_SC_Calculate), as
		/// FrmSalesDemoRT's ShowSerialCsPanel.</summary>
		private void aud() { this.Cost_SC_Calculate(); }
		/// <summary>At an invoice's load: its serial rows (.13's SearchSerialByDocKey, the member after
		/// ReturnToList, atq) and its compound rows (.15's LoadInventoryCS), as FrmSalesDemoCS loads
		/// both at the same place (LoadWarehouseSerials, MakeCodeClick).</summary>
		private void atr(string code) { this.SearchSerialByDocKey(code); }
		private void auc(string code) { this.LoadInventoryCS(code); }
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
