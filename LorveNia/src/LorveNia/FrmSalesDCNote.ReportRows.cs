/*
 * Turns the current sales DC note record into rows of a report table with fixed, numbered slots.
 * Each report row gets a header copied from the zpu record and customer data looked up in zpv. It
 * also holds up to FrmMain.piReportLine item slots filled from the lines in zmu. When a row's
 * slots run out, a new row with the same header and the next page number is started, and the
 * closing totals go only on the last row. FillReportRows fills one slot per non-BAL line;
 * FillGroupedReportRows relabels the lines with their stock Sequence, sorts by it and fills one
 * slot per group, then restores ItemType and the sort. Both work through the binding context of
 * zrn and depend on the form's current zpu position.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	public partial class FrmSalesDCNote : MDIForm
	{
		/// <summary>
		/// Fills report rows for the current zpu record. The totals are method locals, summed over
		/// every listed line and written to the final row.
		/// </summary>
		private void FillReportRows()
		{
			XtraReport xtraReport = this.zlu;
			FrmMain.SetReportLines(xtraReport);
			// linesPrinted counts the slots filled so far across all page rows. It is compared
			// with newLineCount when a page is full.
			int linesPrinted = 0;
			int newLineCount = 0;
			int itemNo = 0;
			double totalAmount = 0.0;
			double totalQuantity = 0.0;
			double totalStockBalance = 0.0;
			double totalLocalAmount = 0.0;
			int count = this.zmu.Count;
			try
			{
				// Any exception from clearing is swallowed, including the null reference when zpy
				// has no table named temp, so filling goes on regardless.
				this.zpy.Tables["temp"].Clear();
			}
			catch
			{
			}
			int page = 1;
			// start and the loop's end bound are both the current Position, so the body runs once,
			// for the record shown on the form.
			int position = this.BindingContext[this.zpu].Position;
			int start = position;
			for (int i = start; i <= position; i++)
			{
				// Commits pending edits on the header record so the values read below are current.
				this.zpu[i].EndEdit();
				// AddNew appends a blank row to zrn's list, and count is reused from here as the
				// index of that row.
				this.BindingContext[this.zrn].AddNew();
				count = this.BindingContext[this.zrn].Position;
				// rowIndex is -1 when no zpv row matches CompanyID; the customer contact fields
				// are then not written.
				int rowIndex = this.zpv.Find(this.zpu[i]["CompanyID"]);
				FrmMain.SetCompanyAddress(this.zrn[count].Row);
				this.zrn[count]["CustomerCode"] = this.zpu[i]["CustomerCode"];
				this.zrn[count]["CompanyName"] = this.zpu[i]["CustomerName"];
				this.zrn[count]["CustomerCode"] = this.zpu[i]["CustomerCode"];
				this.zrn[count]["CompanyID"] = this.zpu[i]["CompanyID"];
				this.zrn[count]["CustomerName"] = this.zpu[i]["CustomerName"];
				this.zrn[count]["AttentionName"] = this.textUserId.Text;
				this.zrn[count]["DocDate"] = this.zsk.Value.Date;
				this.zrn[count]["CurrencyCode"] = this.zmu[0]["CurrencyCode"];
				this.zrn[count]["Amount"] = this.zpu[i]["Amount"];
				this.zrn[count]["YourRef"] = this.zrt.Text;
				this.zrn[count]["ChequeNo"] = this.zpu[i]["ChequeNo"];
				this.zrn[count]["Rounding"] = this.zpu[i]["Rounding"];
				this.zrn[count]["Commission"] = this.zpu[i]["Commission"];
				this.zrn[count]["Remark3"] = this.textTranDesc.Text;
				// These are derived from form-level values. With znz 500, zoa 20, zns 535 and znv
				// 35, AmountNet is 500, AmountNet2 is 480 and AmountNet3 is 480 + 500 = 980.
				this.zrn[count]["AmountNet"] = this.znz;
				this.zrn[count]["AmountNet2"] = this.znz - this.zoa;
				this.zrn[count]["AmountNet3"] = this.znz - this.zoa + (this.zns - this.znv);
				this.zrn[count]["Discount"] = this.zoa;
				int days;
				// The unboxing cast succeeds only when Credit holds an int; DBNull or any other
				// stored type gives 0 days, so DueDate falls back to the zrm date itself.
				try
				{
					days = (int)this.zpu[i]["Credit"];
				}
				catch
				{
					days = 0;
				}
				// With Credit 30, DueDate is 30 days after the zrm value with its time part kept,
				// whereas DocDate is cut to the date.
				this.zrn[count]["DueDate"] = this.zrm.Value.AddDays((double)days);
				if (rowIndex != -1)
				{
					this.zrn[count]["CREDITLIMITAMOUNT"] = this.zpv[rowIndex]["CREDITLIMITAMOUNT"];
					this.zrn[count]["DEBTOR_ADDRESS_1"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_1"];
					this.zrn[count]["DEBTOR_ADDRESS_2"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_2"];
					this.zrn[count]["DEBTOR_ADDRESS_3"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_3"];
					this.zrn[count]["DEBTOR_ADDRESS_4"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_4"];
					this.zrn[count]["DEBTOR_SHIP_ADDR1"] = this.zpv[rowIndex]["DEBTOR_SHIP_ADDR1"];
					this.zrn[count]["DEBTOR_SHIP_ADDR2"] = this.zpv[rowIndex]["DEBTOR_SHIP_ADDR2"];
					this.zrn[count]["EMAIL"] = this.zpv[rowIndex]["EMAIL"];
					this.zrn[count]["TEL2"] = this.zpv[rowIndex]["TEL2"];
					this.zrn[count]["Tel3"] = this.zpv[rowIndex]["Tel3"];
					this.zrn[count]["Fax1"] = this.zpv[rowIndex]["Fax1"];
					this.zrn[count]["Fax2"] = this.zpv[rowIndex]["Fax2"];
					this.zrn[count]["HandPhone"] = this.zpv[rowIndex]["HandPhone"];
					// This replaces the attention name typed in textUserId whenever the customer is
					// found.
					this.zrn[count]["AttentionName"] = this.zpv[rowIndex]["AttentionName"];
				}
				FrmMain.SetShipAddress(this.zrn[count].Row, this.zpu[i].Row);
				// lineNo is the 1-based slot within the current report row; netTotal sums the
				// per-line differences of LocalAmount minus Amount.
				int lineNo = 1;
				double netTotal = 0.0;
				// newLineCount counts every listed item line and later decides whether a full
				// page may open another page. The filter is cleared, so every item line is
				// listed, not only the new ones.
				this.zmu.RowFilter = "";
				newLineCount = this.zmu.Count;
				itemNo = 1;
				for (int j = 0; j < this.zmu.Count; j++)
				{
					// BAL lines take no slot, add to no total and are not counted in linesPrinted.
					if (this.zmu[j]["ItemType"].ToString().Trim() != "BAL")
					{
						// Slot columns are named by suffixing lineNo, so the third line on a page
						// writes Quantity3, Amount3 and so on. Each suffix up to piReportLine has
						// to exist as a column in the report table.
						string inventoryCodeColumn = "InventoryCode" + lineNo.ToString();
						string itemCodeColumn = "ItemCode" + lineNo.ToString();
						string uomColumn = "UOM" + lineNo.ToString();
						string quantityColumn = "Quantity" + lineNo.ToString();
						string unitPriceColumn = "UnitPrice" + lineNo.ToString();
						string amountColumn = "Amount" + lineNo.ToString();
						string localAmountColumn = "LocalAmount" + lineNo.ToString();
						string stockOutColumn = "StockOut" + lineNo.ToString();
						string balQtyColumn = "BalQty" + lineNo.ToString();
						string itemColumn = "Item" + lineNo.ToString();
						string stockBalQtyColumn = "StockBalQty" + lineNo.ToString();
						this.zrn[count][inventoryCodeColumn] = this.zmu[j]["InventoryCode"];
						this.zrn[count][itemCodeColumn] = this.zmu[j]["ItemCode"];
						// The UOM code is replaced by its description from zpc, and the quantity
						// text below reuses that description.
						this.zrn[count][uomColumn] = FrmMain.GetDescription(this.zmu[j]["UOM"].ToString().Trim(), this.zpc);
						this.zrn[count][itemColumn] = this.zmu[j]["Description"];
						double value;
						// These unboxing casts accept only a stored double; anything else, DBNull
						// included, counts as 0 both in the slot and in the totals.
						try
						{
							value = (double)this.zmu[j]["Quantity"];
						}
						catch
						{
							value = 0.0;
						}
						// The format has no decimals, so 1234.6 shows as 1,235, followed by a
						// space and the UOM description.
						this.zrn[count][quantityColumn] = value.ToString("###,###,##0") + " " + this.zrn[count][uomColumn].ToString().Trim();
						totalQuantity += value;
						try
						{
							value = (double)this.zmu[j]["UnitPrice"];
						}
						catch
						{
							value = 0.0;
						}
						this.zrn[count][unitPriceColumn] = value.ToString("###,###,##0.000");
						double amount;
						try
						{
							amount = (double)this.zmu[j]["Amount"];
						}
						catch
						{
							amount = 0.0;
						}
						totalAmount += amount;
						this.zrn[count][amountColumn] = amount.ToString("###,###,##0.00");
						double localAmount;
						try
						{
							localAmount = (double)this.zmu[j]["LocalAmount"];
						}
						catch
						{
							localAmount = 0.0;
						}
						// StockOut gets the full local amount, and the LocalAmount slot then gets
						// LocalAmount minus Amount. With 110 and 100 this gives StockOut 110.00
						// and LocalAmount 10.00, and 10 is added to netTotal.
						this.zrn[count][stockOutColumn] = localAmount.ToString("###,###,##0.00");
						totalLocalAmount += localAmount;
						localAmount -= amount;
						netTotal += localAmount;
						this.zrn[count][localAmountColumn] = localAmount.ToString("###,###,##0.00");
						// BalQty holds the running item number 1, 2, 3, which continues across
						// page rows.
						this.zrn[count][balQtyColumn] = itemNo.ToString();
						itemNo++;
						// Only STK and TRT lines carry a stock balance. QrtyBalance is parsed from
						// its text, so any numeric type is accepted and text that cannot be parsed
						// gives 0.
						if (this.zmu[j]["ItemType"].ToString().Trim() == "STK" || this.zmu[j]["ItemType"].ToString().Trim() == "TRT")
						{
							try
							{
								value = double.Parse(this.zmu[j]["QrtyBalance"].ToString());
							}
							catch
							{
								value = 0.0;
							}
							totalStockBalance += value;
							// Without a zpt match the balance still adds to totalStockBalance, but
							// the StockBalQty slot is not written.
							int stockIndex = this.zpt.Find(this.zmu[j]["InventoryCode"]);
							if (stockIndex != -1)
							{
								// When the line's UOM equals the zpt row's UOM, the balance is
								// labelled with the StockUOMID description; otherwise it uses the
								// description of that zpt UOM.
								if (this.zmu[j]["UOM"].ToString().Trim() == this.zpt[stockIndex]["UOM"].ToString().Trim())
								{
									this.zrn[count][stockBalQtyColumn] = value.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(this.zpt[stockIndex]["StockUOMID"].ToString().Trim(), this.zpc);
								}
								else
								{
									this.zrn[count][stockBalQtyColumn] = value.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(this.zpt[stockIndex]["UOM"].ToString().Trim(), this.zpc);
								}
							}
						}
						// When the last slot of a page is filled and more lines are listed than
						// printed so far, the row is closed with its page number and a new
						// row is started with the same header. lineNo is reset to 0 so that the
						// increment below makes it 1.
						if (lineNo == FrmMain.piReportLine && newLineCount > linesPrinted)
						{
							// EndEdit runs before and after Page is set, so the page number is
							// committed on the finished row before AddNew moves to a new one.
							this.zrn[count].EndEdit();
							this.zrn[count]["Page"] = page;
							this.zrn[count].EndEdit();
							page++;
							// The continuation row repeats the header and customer fields of the
							// first row, except CompanyName and YourRef, which are not set here.
							this.BindingContext[this.zrn].AddNew();
							count = this.BindingContext[this.zrn].Position;
							FrmMain.SetCompanyAddress(this.zrn[count].Row);
							this.zrn[count]["CustomerCode"] = this.zpu[i]["CustomerCode"];
							this.zrn[count]["CompanyID"] = this.zpu[i]["CompanyID"];
							this.zrn[count]["CustomerName"] = this.zpu[i]["CustomerName"];
							this.zrn[count]["AttentionName"] = this.textUserId.Text;
							this.zrn[count]["DocDate"] = this.zsk.Value.Date;
							this.zrn[count]["CurrencyCode"] = this.zmu[0]["CurrencyCode"];
							this.zrn[count]["Amount"] = this.zpu[i]["Amount"];
							this.zrn[count]["ChequeNo"] = this.zpu[i]["ChequeNo"];
							this.zrn[count]["Rounding"] = this.zpu[i]["Rounding"];
							this.zrn[count]["Commission"] = this.zpu[i]["Commission"];
							this.zrn[count]["Remark3"] = this.textTranDesc.Text;
							this.zrn[count]["AmountNet"] = this.znz;
							this.zrn[count]["AmountNet2"] = this.znz - this.zoa;
							this.zrn[count]["AmountNet3"] = this.znz - this.zoa + (this.zns - this.znv);
							this.zrn[count]["Discount"] = this.zoa;
							try
							{
								days = (int)this.zpu[i]["Credit"];
							}
							catch
							{
								days = 0;
							}
							this.zrn[count]["DueDate"] = this.zrm.Value.AddDays((double)days);
							if (rowIndex != -1)
							{
								this.zrn[count]["CREDITLIMITAMOUNT"] = this.zpv[rowIndex]["CREDITLIMITAMOUNT"];
								this.zrn[count]["DEBTOR_ADDRESS_1"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_1"];
								this.zrn[count]["DEBTOR_ADDRESS_2"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_2"];
								this.zrn[count]["DEBTOR_ADDRESS_3"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_3"];
								this.zrn[count]["DEBTOR_ADDRESS_4"] = this.zpv[rowIndex]["DEBTOR_ADDRESS_4"];
								this.zrn[count]["DEBTOR_SHIP_ADDR1"] = this.zpv[rowIndex]["DEBTOR_SHIP_ADDR1"];
								this.zrn[count]["DEBTOR_SHIP_ADDR2"] = this.zpv[rowIndex]["DEBTOR_SHIP_ADDR2"];
								this.zrn[count]["EMAIL"] = this.zpv[rowIndex]["EMAIL"];
								this.zrn[count]["TEL2"] = this.zpv[rowIndex]["TEL2"];
								this.zrn[count]["Tel3"] = this.zpv[rowIndex]["Tel3"];
								this.zrn[count]["Fax1"] = this.zpv[rowIndex]["Fax1"];
								this.zrn[count]["Fax2"] = this.zpv[rowIndex]["Fax2"];
								this.zrn[count]["HandPhone"] = this.zpv[rowIndex]["HandPhone"];
								this.zrn[count]["AttentionName"] = this.zpv[rowIndex]["AttentionName"];
							}
							FrmMain.SetShipAddress(this.zrn[count].Row, this.zpu[i].Row);
							lineNo = 0;
						}
						lineNo++;
						linesPrinted++;
					}
				}
				bool taxInclusive;
				try
				{
					// TaxInclusive falls back to false when it does not hold a bool, which makes
					// the tax deduction below apply.
					taxInclusive = (bool)this.zpu[i]["TaxInclusive"];
				}
				catch
				{
					taxInclusive = false;
				}
				// netTotal is the summed differences minus znu plus totalAmount, less znv unless
				// tax-inclusive. With differences 10, znu 200, totalAmount 300 and znv 14 it is
				// 110, or 96 when not inclusive.
				netTotal = netTotal - this.znu + totalAmount;
				if (!taxInclusive)
				{
					netTotal -= this.znv;
				}
				// A blank PaymentTerm code writes an empty string instead of looking up a
				// description in zop.
				if (!string.IsNullOrEmpty(this.zpu[i]["PaymentTerm"].ToString().Trim()))
				{
					this.zrn[count]["PaymentTerm"] = FrmMain.GetDescription(this.zpu[i]["PaymentTerm"].ToString().Trim(), this.zop);
				}
				else
				{
					this.zrn[count]["PaymentTerm"] = "";
				}
				this.zrn[count]["UserName"] = this.zpu[i]["UserName"];
				this.zrn[count]["TaxAmount"] = this.znv;
				this.zrn[count]["AmtBeforeTax"] = this.znu;
				this.zrn[count]["TotalAmount"] = netTotal;
				// TotalQuantity receives the summed local amounts and TotalHomeAmount the summed
				// quantities, as assigned here.
				this.zrn[count]["TotalQuantity"] = totalLocalAmount;
				this.zrn[count]["TotalAll"] = this.zns;
				this.zrn[count]["Page"] = page;
				// The amount in words is built from zns as text with the record's own
				// CurrencyCode, while the header CurrencyCode comes from the first item line.
				this.zrn[count]["TotalAmountInWords"] = this.zmw.StrNumber(this.zns.ToString(), this.zpu[i]["CurrencyCode"]);
				this.zrn[count]["TotalHomeAmount"] = totalQuantity;
				this.zrn[count]["TotalStockBalQty"] = totalStockBalance;
				try
				{
					// A failed commit is shown in a message box and not rethrown, so the caller
					// continues as if filling succeeded.
					this.zrn[count].EndEdit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// This is the same layout as FillReportRows, but item lines are grouped by the stock item's Sequence.
		/// One report slot is filled per group, holding summed quantity, amount and difference.
		/// Only rows with DCNoteID 0 are listed.
		/// </summary>
		private void FillGroupedReportRows()
		{
			// The sort in effect on entry is saved here and restored at the end, after the
			// ItemType values are put back.
			string sort = this.zmu.Sort;
			int linesPrinted = 0;
			double totalAmount = 0.0;
			double totalQuantity = 0.0;
			double totalStockBalance = 0.0;
			double groupAmount = 0.0;
			double groupDifference = 0.0;
			double totalLocalAmount = 0.0;
			string itemType = "";
			// Maps each relabelled DataRow to its original ItemType. Rows without a zpt match are
			// not in it and keep their own ItemType, which is then sorted among the Sequence
			// values.
			System.Collections.Generic.Dictionary<System.Data.DataRow, object> itemTypes = new System.Collections.Generic.Dictionary<System.Data.DataRow, object>();
			// This filter stays in place through the whole method and is cleared, not restored, at
			// the end.
			this.zmu.RowFilter = "DCNoteID = 0";
			for (int k = 0; k < this.zmu.Count; k++)
			{
				int rowIndex = this.zpt.Find(this.zmu[k]["InventoryCode"]);
				if (rowIndex != -1)
				{
					// ItemType is overwritten in the bound rows with the stock Sequence, so the
					// sort and the grouping below work on Sequence values. The row's own ItemType
					// is kept in itemTypes and put back at the end.
					itemTypes[this.zmu[k].Row] = this.zmu[k]["ItemType"];
					this.zmu[k]["ItemType"] = this.zpt[rowIndex]["Sequence"];
					// Each change is committed at once so the sort set below sees the Sequence
					// values.
					this.zmu[k].EndEdit();
				}
			}
			// Sorting by the relabelled ItemType puts lines of the same Sequence next to each
			// other, which the group-boundary test in the item loop relies on.
			this.zmu.Sort = "ItemType";
			try
			{
				this.zpy.Tables["temp"].Clear();
			}
			catch
			{
			}
			int page = 1;
			int position = this.BindingContext[this.zpu].Position;
			int start = position;
			// As in FillReportRows, this runs once, for the current zpu record.
			for (int i = start; i <= position; i++)
			{
				this.zpu[i].EndEdit();
				this.BindingContext[this.zrn].AddNew();
				int row = this.BindingContext[this.zrn].Position;
				int customerIndex = this.zpv.Find(this.zpu[i]["CompanyID"]);
				FrmMain.SetCompanyAddress(this.zrn[row].Row);
				this.zrn[row]["CustomerCode"] = this.zpu[i]["CustomerCode"];
				this.zrn[row]["CompanyName"] = this.zpu[i]["CustomerName"];
				this.zrn[row]["CustomerCode"] = this.zpu[i]["CustomerCode"];
				this.zrn[row]["CompanyID"] = this.zpu[i]["CompanyID"];
				this.zrn[row]["CustomerName"] = this.zpu[i]["CustomerName"];
				this.zrn[row]["AttentionName"] = this.textUserId.Text;
				this.zrn[row]["DocDate"] = this.zsk.Value.Date;
				this.zrn[row]["CurrencyCode"] = this.zmu[0]["CurrencyCode"];
				this.zrn[row]["Amount"] = this.zpu[i]["Amount"];
				this.zrn[row]["YourRef"] = this.zrt.Text;
				this.zrn[row]["ChequeNo"] = this.zpu[i]["ChequeNo"];
				this.zrn[row]["Rounding"] = this.zpu[i]["Rounding"];
				this.zrn[row]["Commission"] = this.zpu[i]["Commission"];
				this.zrn[row]["Remark3"] = this.textTranDesc.Text;
				this.zrn[row]["AmountNet"] = this.znz;
				this.zrn[row]["AmountNet2"] = this.znz - this.zoa;
				this.zrn[row]["AmountNet3"] = this.znz - this.zoa + (this.zns - this.znv);
				this.zrn[row]["Discount"] = this.zoa;
				int days;
				try
				{
					days = (int)this.zpu[i]["Credit"];
				}
				catch
				{
					days = 0;
				}
				this.zrn[row]["DueDate"] = this.zrm.Value.AddDays((double)days);
				// Customer fields are copied through SetCustomerAddress here rather than one by
				// one.
				if (customerIndex != -1)
				{
					FrmMain.SetCustomerAddress(this.zrn[row].Row, this.zpv[customerIndex].Row);
				}
				FrmMain.SetShipAddress(this.zrn[row].Row, this.zpu[i].Row);
				int lineNo = 1;
				double netTotal = 0.0;
				// newLineCount is taken under the DCNoteID filter, so it counts only the listed
				// lines.
				int newLineCount = this.zmu.Count;
				double groupQuantity = 0.0;
				if (this.zmu.Count > 0)
				{
					// itemType holds the Sequence of the group being built; it stays empty when no
					// lines are listed.
					itemType = this.zmu[0]["ItemType"].ToString();
				}
				// newLine is true when the current row has closed a group, and only then does the
				// slot advance and paging get checked.
				bool newLine = true;
				int itemNo = 1;
				for (int j = 0; j < this.zmu.Count; j++)
				{
					// Every row of a group writes into the same slot, so ItemCode, UOM and
					// description end up from the group's last row, while InventoryCode shows the
					// group's Sequence.
					string inventoryCodeColumn = "InventoryCode" + lineNo.ToString();
					string itemCodeColumn = "ItemCode" + lineNo.ToString();
					string uomColumn = "UOM" + lineNo.ToString();
					string quantityColumn = "Quantity" + lineNo.ToString();
					string unitPriceColumn = "UnitPrice" + lineNo.ToString();
					string amountColumn = "Amount" + lineNo.ToString();
					string localAmountColumn = "LocalAmount" + lineNo.ToString();
					string stockOutColumn = "StockOut" + lineNo.ToString();
					string balQtyColumn = "BalQty" + lineNo.ToString();
					string itemColumn = "Item" + lineNo.ToString();
					this.zrn[row][inventoryCodeColumn] = itemType;
					this.zrn[row][itemCodeColumn] = this.zmu[j]["ItemCode"];
					this.zrn[row][uomColumn] = FrmMain.GetDescription(this.zmu[j]["UOM"].ToString().Trim(), this.zpc);
					this.zrn[row][itemColumn] = this.zmu[j]["Description"];
					double quantity;
					try
					{
						quantity = (double)this.zmu[j]["Quantity"];
					}
					catch
					{
						quantity = 0.0;
					}
					groupQuantity += quantity;
					// While the running group quantity is positive, the current row's own quantity
					// is shown; the group total overwrites it when the group closes. Otherwise the
					// slot is blank.
					if (groupQuantity > 0.0)
					{
						// pbIsQuantityOnly leaves the UOM text off the quantity.
						if (FrmMain.pbIsQuantityOnly)
						{
							this.zrn[row][quantityColumn] = quantity.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							this.zrn[row][quantityColumn] = quantity.ToString(FrmMain.pszNumberF0) + " " + this.zrn[row][uomColumn].ToString().Trim();
						}
					}
					else
					{
						this.zrn[row][quantityColumn] = "";
					}
					totalQuantity += quantity;
					double unitPrice;
					try
					{
						// Unlike the other numbers, UnitPrice is parsed from its text, so any
						// numeric column type is accepted.
						unitPrice = double.Parse(this.zmu[j]["UnitPrice"].ToString());
					}
					catch
					{
						unitPrice = 0.0;
					}
					this.zrn[row][unitPriceColumn] = unitPrice.ToString(FrmMain.pszNumberF000);
					double amount;
					try
					{
						amount = (double)this.zmu[j]["Amount"];
					}
					catch
					{
						amount = 0.0;
					}
					totalAmount += amount;
					groupAmount += amount;
					// A group amount of zero or less leaves the Amount slot blank.
					if (groupAmount > 0.0)
					{
						this.zrn[row][amountColumn] = groupAmount.ToString("###,###,##0.00");
					}
					else
					{
						this.zrn[row][amountColumn] = "";
					}
					double localAmount;
					try
					{
						localAmount = (double)this.zmu[j]["LocalAmount"];
					}
					catch
					{
						localAmount = 0.0;
					}
					totalLocalAmount += localAmount;
					localAmount -= amount;
					// The LocalAmount minus Amount difference feeds both the group and netTotal;
					// the full local amount goes only to totalLocalAmount.
					groupDifference += localAmount;
					netTotal += localAmount;
					// The last row always closes its group. It writes the group values but neither
					// resets the accumulators nor changes newLine.
					if (j == this.zmu.Count - 1)
					{
						this.zrn[row][balQtyColumn] = itemNo.ToString();
						if (FrmMain.pbIsQuantityOnly)
						{
							this.zrn[row][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							this.zrn[row][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0) + " " + this.zrn[row][uomColumn].ToString().Trim();
						}
						// Here both the LocalAmount and StockOut slots show the group difference,
						// whereas FillReportRows puts the full local amount in StockOut.
						this.zrn[row][localAmountColumn] = groupDifference.ToString("###,###,##0.00");
						this.zrn[row][stockOutColumn] = groupDifference.ToString("###,###,##0.00");
						if (groupAmount > 0.0)
						{
							this.zrn[row][amountColumn] = groupAmount.ToString("###,###,##0.00");
						}
						else
						{
							this.zrn[row][amountColumn] = "";
						}
					}
					else if (j != this.zmu.Count - 1 && itemType != this.zmu[j + 1]["ItemType"].ToString())
					{
						// Reached when the next row's Sequence differs. With sorted Sequences A,
						// A, B, the first A keeps slot 1 open, the second A closes it, and B fills
						// and closes slot 2.
						this.zrn[row][balQtyColumn] = itemNo.ToString();
						if (FrmMain.pbIsQuantityOnly)
						{
							this.zrn[row][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							this.zrn[row][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0) + " " + this.zrn[row][uomColumn].ToString().Trim();
						}
						this.zrn[row][localAmountColumn] = groupDifference.ToString("###,###,##0.00");
						this.zrn[row][stockOutColumn] = groupDifference.ToString("###,###,##0.00");
						if (groupAmount > 0.0)
						{
							this.zrn[row][amountColumn] = groupAmount.ToString("###,###,##0.00");
						}
						else
						{
							this.zrn[row][amountColumn] = "";
						}
						// The accumulators reset so the next group starts from zero, and itemType
						// moves to the next row's Sequence.
						groupQuantity = 0.0;
						groupDifference = 0.0;
						groupAmount = 0.0;
						newLine = true;
						itemType = this.zmu[j + 1]["ItemType"].ToString();
					}
					else
					{
						// The row continues the open group, so lineNo stays and the next row
						// writes the same slot columns.
						newLine = false;
					}
					// Paging is checked only right after a group closes, so a group's slot never
					// spans two report rows.
					if (newLine && lineNo == FrmMain.piReportLine && newLineCount > linesPrinted)
					{
						this.zrn[row].EndEdit();
						this.zrn[row]["Page"] = page;
						this.zrn[row].EndEdit();
						page++;
						this.BindingContext[this.zrn].AddNew();
						row = this.BindingContext[this.zrn].Position;
						FrmMain.SetCompanyAddress(this.zrn[row].Row);
						this.zrn[row]["CustomerCode"] = this.zpu[i]["CustomerCode"];
						this.zrn[row]["CompanyID"] = this.zpu[i]["CompanyID"];
						this.zrn[row]["CustomerName"] = this.zpu[i]["CustomerName"];
						this.zrn[row]["AttentionName"] = this.textUserId.Text;
						this.zrn[row]["DocDate"] = this.zsk.Value.Date;
						this.zrn[row]["CurrencyCode"] = this.zmu[0]["CurrencyCode"];
						this.zrn[row]["Amount"] = this.zpu[i]["Amount"];
						this.zrn[row]["ChequeNo"] = this.zpu[i]["ChequeNo"];
						this.zrn[row]["Rounding"] = this.zpu[i]["Rounding"];
						this.zrn[row]["Commission"] = this.zpu[i]["Commission"];
						this.zrn[row]["Remark3"] = this.textTranDesc.Text;
						this.zrn[row]["AmountNet"] = this.znz;
						this.zrn[row]["AmountNet2"] = this.znz - this.zoa;
						this.zrn[row]["AmountNet3"] = this.znz - this.zoa + (this.zns - this.znv);
						this.zrn[row]["Discount"] = this.zoa;
						try
						{
							days = (int)this.zpu[i]["Credit"];
						}
						catch
						{
							days = 0;
						}
						this.zrn[row]["DueDate"] = this.zrm.Value.AddDays((double)days);
						if (customerIndex != -1)
						{
							FrmMain.SetCustomerAddress(this.zrn[row].Row, this.zpv[customerIndex].Row);
						}
						FrmMain.SetShipAddress(this.zrn[row].Row, this.zpu[i].Row);
						lineNo = 0;
					}
					if (newLine)
					{
						lineNo++;
						linesPrinted++;
					}
				}
				bool taxInclusive;
				try
				{
					taxInclusive = (bool)this.zpu[i]["TaxInclusive"];
				}
				catch
				{
					taxInclusive = false;
				}
				netTotal = netTotal - this.znu + totalAmount;
				if (!taxInclusive)
				{
					netTotal -= this.znv;
				}
				if (!string.IsNullOrEmpty(this.zpu[i]["PaymentTerm"].ToString().Trim()))
				{
					this.zrn[row]["PaymentTerm"] = FrmMain.GetDescription(this.zpu[i]["PaymentTerm"].ToString().Trim(), this.zop);
				}
				else
				{
					this.zrn[row]["PaymentTerm"] = "";
				}
				this.zrn[row]["UserName"] = this.zpu[i]["UserName"];
				this.zrn[row]["TaxAmount"] = this.znv;
				this.zrn[row]["AmtBeforeTax"] = this.znu;
				this.zrn[row]["TotalAmount"] = netTotal;
				this.zrn[row]["TotalQuantity"] = totalLocalAmount;
				this.zrn[row]["TotalAll"] = this.zns;
				this.zrn[row]["Page"] = page;
				this.zrn[row]["TotalAmountInWords"] = this.zmw.StrNumber(this.zns.ToString(), this.zpu[i]["CurrencyCode"]);
				this.zrn[row]["TotalHomeAmount"] = totalQuantity;
				this.zrn[row]["TotalStockBalQty"] = totalStockBalance;
				try
				{
					this.zrn[row].EndEdit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				// Every row in zrn's list is labelled with its position over the final page count;
				// with 3 rows and page 3 that is 1/3, 2/3 and 3/3.
				for (int j = 0; j < this.zrn.Count; j++)
				{
					this.zrn[j]["TotalPage"] = (j + 1).ToString() + "/" + page;
					this.zrn[j].EndEdit();
				}
			}
			// Puts each relabelled row's original ItemType back. This happens only after filling,
			// so the Sequence values stay in place for the whole item loop.
			foreach (System.Collections.Generic.KeyValuePair<System.Data.DataRow, object> kept in itemTypes)
			{
				kept.Key["ItemType"] = kept.Value;
			}
			// The saved sort is restored after the values, and the filter is cleared rather than
			// returned to any earlier value.
			this.zmu.Sort = sort;
			this.zmu.RowFilter = "";
		}
	}
}
