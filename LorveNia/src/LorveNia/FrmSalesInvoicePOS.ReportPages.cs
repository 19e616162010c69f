/*
 * Builds print data for a sales invoice from the current row of atvq: two invoice variants write
 * lines into atvw rows, and a receipt variant writes one header row into atyv and line rows into
 * atyw. The invoice variants read the invoice's lines through the atpn reader into atrj. They
 * write each line into columns whose names end in a line number, from 1 up to
 * FrmMain.piReportLine. When that number is reached, AddReportPage stamps the page number on the
 * full row and starts a new row, which becomes the target for later lines. The detailed variant
 * also writes serial numbers and options under each item, using extra lines. Totals go only on the
 * last row. The shared connection FrmMain.ConnectionStd is opened when closed and closed at the
 * end.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
namespace LorveNia
{
	public partial class FrmSalesInvoicePOS : MDIForm
	{
		/// <summary>
		/// Ends the current page: stores pageNo on row rowIndex, appends a new atvw row, and copies
		/// the invoice header columns from atvq[sourceIndex] into it. Returns the new row's index,
		/// which callers assign to rowIndex so later lines go on the new page. Totals are not
		/// copied; they are written afterwards on whichever row is current when the invoice ends.
		/// </summary>
		private int AddReportPage(int rowIndex, int sourceIndex, int pageNo)
		{
			// Commits the row before and after the page number is stored, so the edit is finished
			// before AddNew moves the binding position to the new row.
			atvw[rowIndex].EndEdit();
			atvw[rowIndex][bv.axad(58857)] = pageNo;
			atvw[rowIndex].EndEdit();
			BindingContext[atvw].AddNew();
			// After AddNew, Position points at the appended row, so it is used as that row's
			// index.
			int newIndex = BindingContext[atvw].Position;
			atvw[newIndex][bv.axad(18031)] = atvq[sourceIndex][bv.axad(18031)];
			atvw[newIndex][bv.axad(18471)] = atvq[sourceIndex][bv.axad(18471)];
			atvw[newIndex][bv.axad(18157)] = atvq[sourceIndex][bv.axad(18157)];
			// The header values come from differently named atvq columns here; the mapping must
			// stay the same as in both Fill methods, or continued pages will show different header
			// data.
			atvw[newIndex][bv.axad(18436)] = atvq[sourceIndex][bv.axad(20372)];
			atvw[newIndex][bv.axad(97896)] = atvq[sourceIndex][bv.axad(20449)];
			atvw[newIndex][bv.axad(97822)] = atvq[sourceIndex][bv.axad(20431)];
			atvw[newIndex][bv.axad(97811)] = atvq[sourceIndex][bv.axad(20443)];
			atvw[newIndex][bv.axad(107118)] = atvq[sourceIndex][bv.axad(20277)];
			return newIndex;
		}

		/// <summary>
		/// Detailed invoice variant. Each item can be followed by serial lines and option lines,
		/// and each of these takes one numbered line slot. A page break can therefore fall inside
		/// an item's serial or option list, not only between items.
		/// </summary>
		private void FillInvoiceReportWithDetails()
		{
			XtraReport xReport = atpi;
			FrmMain.SetReportLines(xReport);
			// Both label words are fetched once. They prefix each option's two descriptions in the
			// option lines.
			string firstOptionWord = FrmMain.GetWord(bv.axad(47438));
			string secondOptionWord = FrmMain.GetWord(bv.axad(47424));
			string description = "";
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			OdbcDataReader detailReader;
			// The three commands are built once. Only their parameter values change per invoice
			// and per item: countCommand returns the line count, optionsCommand and serialsCommand
			// return the details of one item.
			OdbcCommand countCommand = new OdbcCommand();
			countCommand.Connection = FrmMain.ConnectionStd;
			countCommand.CommandText = bv.axad(64418);
			countCommand.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			OdbcCommand optionsCommand = new OdbcCommand();
			optionsCommand.Connection = FrmMain.ConnectionStd;
			optionsCommand.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
			optionsCommand.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			optionsCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			OdbcCommand serialsCommand = new OdbcCommand();
			serialsCommand.Connection = FrmMain.ConnectionStd;
			serialsCommand.CommandText = bv.axad(58483);
			serialsCommand.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
			serialsCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			// Declared outside the invoice loop, so it keeps adding up across loop passes.
			double totalLineDiscount = 0d;
			// Empties the table so rows from an earlier print are not kept. The empty catch
			// ignores a failing Clear.
			if (atvt.Tables[bv.axad(58688)].Rows.Count > 0)
			{
				try
				{
					atvt.Tables[bv.axad(58688)].Clear();
				}
				catch
				{
				}
			}
			int pageNo = 1;
			// First and last position are both the current position of atvq, so the loop body runs
			// once, for the selected invoice.
			int lastPosition = BindingContext[atvq].Position;
			int firstPosition = lastPosition;
			for (int sourceIndex = firstPosition; sourceIndex <= lastPosition; sourceIndex++)
			{
				BindingContext[atvw].AddNew();
				int rowIndex = BindingContext[atvw].Position;
				atvw[rowIndex][bv.axad(18031)] = atvq[sourceIndex][bv.axad(18031)];
				atvw[rowIndex][bv.axad(18471)] = atvq[sourceIndex][bv.axad(18471)];
				atvw[rowIndex][bv.axad(32867)] = atvq[sourceIndex][bv.axad(18031)];
				atvw[rowIndex][bv.axad(36810)] = atvq[sourceIndex][bv.axad(18471)];
				atvw[rowIndex][bv.axad(18157)] = atvq[sourceIndex][bv.axad(18157)];
				// A blank value, checked after trimming, falls back to the text shown in
				// comboBox12.
				if (string.IsNullOrEmpty(atvq[sourceIndex][bv.axad(20372)].ToString().Trim()))
				{
					atvw[rowIndex][bv.axad(18436)] = comboBox12.Text;
				}
				else
				{
					atvw[rowIndex][bv.axad(18436)] = atvq[sourceIndex][bv.axad(20372)];
				}
				atvw[rowIndex][bv.axad(97896)] = atvq[sourceIndex][bv.axad(20449)];
				atvw[rowIndex][bv.axad(97822)] = atvq[sourceIndex][bv.axad(20431)];
				atvw[rowIndex][bv.axad(97811)] = atvq[sourceIndex][bv.axad(20443)];
				atvw[rowIndex][bv.axad(107118)] = atvq[sourceIndex][bv.axad(20277)];
				atvw[rowIndex][bv.axad(20148)] = atvq[sourceIndex][bv.axad(20148)];
				atvw[rowIndex][bv.axad(20221)] = atvq[sourceIndex][bv.axad(20221)];
				// The same atvq key feeds the main reader and all three commands, so every query
				// returns data for this one invoice.
				atpn.Parameters[bv.axad(18031)].Value = atvq[sourceIndex][bv.axad(18031)];
				countCommand.Parameters[bv.axad(18031)].Value = atvq[sourceIndex][bv.axad(18031)];
				optionsCommand.Parameters[bv.axad(19073)].Value = atvq[sourceIndex][bv.axad(18031)];
				serialsCommand.Parameters[bv.axad(4345)].Value = atvq[sourceIndex][bv.axad(18031)];
				int lineCount = int.Parse(countCommand.ExecuteScalar().ToString());
				atrj = atpn.ExecuteReader();
				// lineNo is the slot on the current row, from 1 to FrmMain.piReportLine. itemNo
				// counts printed items across all pages and is compared with lineCount.
				int lineNo = 1;
				double netTotal = 0d;
				double grossTotal = 0d;
				int itemNo = 1;
				while (atrj.Read())
				{
					// Rows whose type column equals this value are skipped: they take no slot and
					// add nothing to the totals.
					if (atrj[bv.axad(33108)].ToString().Trim() != bv.axad(64267))
					{
						// Each column name is a prefix followed by the slot number, so with lineNo
						// 3 every value of this line goes into the columns ending in "3".
						string codeColumn = bv.axad(4542) + lineNo.ToString();
						string nameColumn = bv.axad(4525) + lineNo.ToString();
						string unitColumn = bv.axad(18387) + lineNo.ToString();
						string quantityColumn = bv.axad(16602) + lineNo.ToString();
						string priceColumn = bv.axad(18361) + lineNo.ToString();
						string discountColumn = bv.axad(16555) + lineNo.ToString();
						string totalColumn = bv.axad(18336) + lineNo.ToString();
						string amountColumn = bv.axad(58829) + lineNo.ToString();
						string itemNoColumn = bv.axad(58821) + lineNo.ToString();
						atvw[rowIndex][codeColumn] = atrj[bv.axad(4542)];
						atvw[rowIndex][nameColumn] = atrj[bv.axad(4525)];
						// Kept in a local variable because option lines later append it after
						// their quantity.
						string unitDescription = FrmMain.GetDescription(atrj[bv.axad(18387)].ToString().Trim(), atut);
						atvw[rowIndex][unitColumn] = unitDescription;
						// A value that cannot be parsed, including DBNull, gives 0 instead of
						// stopping the print.
						double number;
						try
						{
							number = double.Parse(atrj[bv.axad(16602)].ToString());
						}
						catch
						{
							number = 0d;
						}
						atvw[rowIndex][quantityColumn] = number.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + atvw[rowIndex][unitColumn].ToString().Trim();
						// Rows of this type get code, name, unit and quantity only. lineNo and
						// itemNo advance only inside this branch, so the next counted row writes
						// into the same slot.
						if (atrj[bv.axad(33108)].ToString().Trim() != bv.axad(4577))
						{
							try
							{
								number = double.Parse(atrj[bv.axad(18361)].ToString());
							}
							catch
							{
								number = 0d;
							}
							atvw[rowIndex][priceColumn] = number.ToString(FrmMain.pszNumberF000);
							double lineDiscount;
							try
							{
								lineDiscount = double.Parse(atrj[bv.axad(16555)].ToString());
							}
							catch
							{
								lineDiscount = 0d;
							}
							totalLineDiscount += lineDiscount;
							atvw[rowIndex][discountColumn] = lineDiscount.ToString(bv.axad(18363));
							double lineTotal;
							try
							{
								lineTotal = double.Parse(atrj[bv.axad(18336)].ToString());
							}
							catch
							{
								lineTotal = 0d;
							}
							atvw[rowIndex][amountColumn] = lineTotal.ToString(bv.axad(18363));
							grossTotal += lineTotal;
							// The amount column keeps the gross value and the total column the net
							// value. For example, amount 100 with discount 10 adds 100 to
							// grossTotal, 90 to netTotal, and shows 90.
							lineTotal -= lineDiscount;
							netTotal += lineTotal;
							atvw[rowIndex][totalColumn] = lineTotal.ToString(bv.axad(18363));
							atvw[rowIndex][itemNoColumn] = itemNo.ToString();
							string text;
							if (atrj[bv.axad(33108)].ToString().Trim() == bv.axad(18222))
							{
								// The item sits on slot lineNo. If that is the last slot, the page
								// breaks first, so its serials start on slot 1 of a new row.
								if (lineNo == FrmMain.piReportLine)
								{
									rowIndex = AddReportPage(rowIndex, sourceIndex, pageNo);
									pageNo++;
									lineNo = 0;
								}
								lineNo++;
								serialsCommand.Parameters[bv.axad(4542)].Value = atrj[bv.axad(4542)];
								detailReader = serialsCommand.ExecuteReader();
								int serialCount = 0;
								text = "";
								// Serials are joined FrmMain.piSerial per slot. With piSerial 3
								// and 5 serials starting at slot L, serials 1–3 go to slot L and
								// 4–5 to slot L+1. When serialCount is 0, the next read restarts
								// text with a single serial.
								while (detailReader.Read())
								{
									if (serialCount == 0)
									{
										text = detailReader[bv.axad(33428)].ToString().Trim();
									}
									else
									{
										text = text + bv.axad(58858) + detailReader[bv.axad(33428)].ToString().Trim();
									}
									nameColumn = bv.axad(4525) + lineNo.ToString();
									atvw[rowIndex][nameColumn] = text;
									// A serial list may run past the page end. In that case the
									// page breaks once the group on the last line is full, and
									// lineNo restarts at 0 on the new row.
									if (lineNo == FrmMain.piReportLine & serialCount + 1 == FrmMain.piSerial)
									{
										rowIndex = AddReportPage(rowIndex, sourceIndex, pageNo);
										pageNo++;
										lineNo = 0;
									}
									serialCount++;
									if (serialCount == FrmMain.piSerial)
									{
										serialCount = 0;
										lineNo++;
									}
								}
								// A group that ends exactly full has already advanced lineNo to an
								// empty slot. This step takes it back, so the general lineNo++
								// below does not leave a blank line. With no serials, it returns
								// to the item's own slot.
								if (serialCount == 0)
								{
									lineNo--;
								}
								detailReader.Close();
							}
							if (atrj[bv.axad(33108)].ToString().Trim() == bv.axad(33090))
							{
								// Same check as for serials: if the item used the last slot, the
								// options begin on a new page.
								if (lineNo == FrmMain.piReportLine)
								{
									rowIndex = AddReportPage(rowIndex, sourceIndex, pageNo);
									pageNo++;
									lineNo = 0;
								}
								lineNo++;
								optionsCommand.Parameters[bv.axad(4542)].Value = atrj[bv.axad(4542)];
								detailReader = optionsCommand.ExecuteReader();
								text = "";
								while (detailReader.Read())
								{
									try
									{
										number = double.Parse(detailReader[bv.axad(16602)].ToString());
									}
									catch
									{
										number = 0d;
									}
									// Each option row fills one slot. The text shows whichever of
									// the two descriptions are non-empty, each after its label
									// word, followed by the quantity and the item's unit.
									text = "";
									description = FrmMain.GetDescription(detailReader[bv.axad(36322)].ToString().Trim(), atva);
									if (!string.IsNullOrEmpty(description))
									{
										text = firstOptionWord + bv.axad(58848) + description;
									}
									description = FrmMain.GetDescription(detailReader[bv.axad(36280)].ToString().Trim(), atvb);
									if (!string.IsNullOrEmpty(description))
									{
										if (!string.IsNullOrEmpty(text))
										{
											text = string.Concat(text, bv.axad(64276), secondOptionWord, bv.axad(58848), description);
										}
										else
										{
											text = secondOptionWord + bv.axad(58848) + description;
										}
									}
									text = string.Concat(text, bv.axad(58855), number.ToString(bv.axad(59240)), bv.axad(4589), unitDescription);
									nameColumn = bv.axad(4525) + lineNo.ToString();
									atvw[rowIndex][nameColumn] = text;
									// The check comes after writing, so the slot just filled stays
									// on the old page and the next option starts at slot 1.
									if (lineNo == FrmMain.piReportLine)
									{
										rowIndex = AddReportPage(rowIndex, sourceIndex, pageNo);
										pageNo++;
										lineNo = 0;
									}
									lineNo++;
								}
								// Takes back the increment made after the last option, or after
								// the item itself when there were no options, so lineNo again
								// points at the last used slot.
								lineNo--;
								detailReader.Close();
							}
							// Breaks only if more lines are expected. With piReportLine 10 and
							// lineCount 12, item 10 fills slot 10 and 12 > 10 starts a new row.
							// With lineCount 10, 10 > 10 fails, so no empty trailing page is
							// added.
							if (lineNo == FrmMain.piReportLine & lineCount > itemNo)
							{
								rowIndex = AddReportPage(rowIndex, sourceIndex, pageNo);
								pageNo++;
								lineNo = 0;
							}
							lineNo++;
							itemNo++;
						}
					}
				}
				// The reader is closed before the next pass of the loop reassigns atrj.
				atrj.Close();
				bool discountIncluded;
				try
				{
					// The cast throws if the value is DBNull or not a bool. The catch then treats
					// the discount as not included.
					discountIncluded = (bool)atvq[sourceIndex][bv.axad(16780)];
				}
				catch
				{
					discountIncluded = false;
				}
				double invoiceDiscount = 0d;
				double invoiceDeduction = 0d;
				double paidAmount;
				double invoiceTotal;
				// An unboxing cast fails on DBNull or a non-double value. The empty catch keeps
				// the 0 set above.
				try
				{
					invoiceDiscount = (double)atvq[sourceIndex][bv.axad(33326)];
				}
				catch
				{
				}
				try
				{
					invoiceDeduction = (double)atvq[sourceIndex][bv.axad(57317)];
				}
				catch
				{
				}
				// Example: nets 90 and 50, line discounts 10, deduction 5: 140 − 5 + 10 = 145. If
				// the invoice discount of 20 is not included, the result is 125.
				netTotal = netTotal - invoiceDeduction + totalLineDiscount;
				if (!discountIncluded)
				{
					netTotal -= invoiceDiscount;
				}
				try
				{
					// Parsed with the current culture. Text that cannot be parsed counts as 0
					// paid.
					paidAmount = double.Parse(atyb.Text);
				}
				catch
				{
					paidAmount = 0d;
				}
				try
				{
					invoiceTotal = (double)atvq[sourceIndex][bv.axad(18120)];
				}
				catch
				{
					invoiceTotal = 0d;
				}
				// Example: total 125 and paid 100 store 100 and a remainder of 25.
				atvw[rowIndex][bv.axad(120212)] = paidAmount;
				atvw[rowIndex][bv.axad(120192)] = invoiceTotal - paidAmount;
				atvw[rowIndex][bv.axad(20014)] = FrmMain.GetDescription(atvq[sourceIndex][bv.axad(20014)].ToString().Trim(), atum);
				atvw[rowIndex][bv.axad(20351)] = atvq[sourceIndex][bv.axad(20351)];
				atvw[rowIndex][bv.axad(33326)] = atvq[sourceIndex][bv.axad(33326)];
				atvw[rowIndex][bv.axad(57317)] = atvq[sourceIndex][bv.axad(57317)];
				// Totals and the final page number go only onto the row that is current at the
				// end. Earlier rows got their page number in AddReportPage.
				atvw[rowIndex][bv.axad(58762)] = netTotal;
				atvw[rowIndex][bv.axad(58458)] = grossTotal;
				atvw[rowIndex][bv.axad(18120)] = atvq[sourceIndex][bv.axad(18120)];
				atvw[rowIndex][bv.axad(58857)] = pageNo;
				atvw[rowIndex][bv.axad(58461)] = atrx.StrNumber(atvq[sourceIndex][bv.axad(18120)].ToString().Trim());
				try
				{
					// A failing commit is shown to the user instead of being thrown, and the
					// method still goes on to close the connection.
					atvw[rowIndex].EndEdit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// Plain invoice variant. Each counted item takes exactly one slot, so page breaks fall
		/// only between items. The report command runs on FrmMain.pTransaction.
		/// </summary>
		private void FillInvoiceReport()
		{
			// Runs the line query on FrmMain.pTransaction; the detailed variant does not set this.
			atpn.Transaction = FrmMain.pTransaction;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			OdbcCommand countCommand = new OdbcCommand();
			countCommand.Connection = FrmMain.ConnectionStd;
			countCommand.CommandText = bv.axad(64418);
			countCommand.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
			// itemNo starts at 1 here, as in the detailed version. Both the printed item numbers
			// and the lineCount > itemNo page-break test depend on this.
			int itemNo = 1;
			double totalLineDiscount = 0d;
			if (atvt.Tables[bv.axad(58688)].Rows.Count > 0)
			{
				try
				{
					atvt.Tables[bv.axad(58688)].Clear();
				}
				catch
				{
				}
			}
			int pageNo = 1;
			int lastPosition = BindingContext[atvq].Position;
			int firstPosition = lastPosition;
			for (int sourceIndex = firstPosition; sourceIndex <= lastPosition; sourceIndex++)
			{
				BindingContext[atvw].AddNew();
				int rowIndex = BindingContext[atvw].Position;
				atvw[rowIndex][bv.axad(18031)] = atvq[sourceIndex][bv.axad(18031)];
				atvw[rowIndex][bv.axad(18157)] = atvq[sourceIndex][bv.axad(18157)];
				atvw[rowIndex][bv.axad(18471)] = atvq[sourceIndex][bv.axad(18471)];
				if (string.IsNullOrEmpty(atvq[sourceIndex][bv.axad(20372)].ToString().Trim()))
				{
					atvw[rowIndex][bv.axad(18436)] = comboBox12.Text;
				}
				else
				{
					atvw[rowIndex][bv.axad(18436)] = atvq[sourceIndex][bv.axad(20372)];
				}
				atvw[rowIndex][bv.axad(97896)] = atvq[sourceIndex][bv.axad(20449)];
				atvw[rowIndex][bv.axad(97822)] = atvq[sourceIndex][bv.axad(20431)];
				atvw[rowIndex][bv.axad(97811)] = atvq[sourceIndex][bv.axad(20443)];
				atvw[rowIndex][bv.axad(107118)] = atvq[sourceIndex][bv.axad(20277)];
				atpn.Parameters[bv.axad(18031)].Value = atvq[sourceIndex][bv.axad(18031)];
				countCommand.Parameters[bv.axad(18031)].Value = atvq[sourceIndex][bv.axad(18031)];
				// lineCount drives only the break test below, which stops a full last page from
				// producing an empty extra row.
				int lineCount = int.Parse(countCommand.ExecuteScalar().ToString());
				atrj = atpn.ExecuteReader();
				int lineNo = 1;
				double netTotal = 0d;
				double grossTotal = 0d;
				while (atrj.Read())
				{
					if (atrj[bv.axad(33108)].ToString().Trim() != bv.axad(64267))
					{
						string codeColumn = bv.axad(4542) + lineNo.ToString();
						string nameColumn = bv.axad(4525) + lineNo.ToString();
						string unitColumn = bv.axad(18387) + lineNo.ToString();
						string quantityColumn = bv.axad(16602) + lineNo.ToString();
						string priceColumn = bv.axad(18361) + lineNo.ToString();
						string discountColumn = bv.axad(16555) + lineNo.ToString();
						string totalColumn = bv.axad(18336) + lineNo.ToString();
						string amountColumn = bv.axad(58829) + lineNo.ToString();
						string itemNoColumn = bv.axad(58821) + lineNo.ToString();
						atvw[rowIndex][codeColumn] = atrj[bv.axad(4542)];
						atvw[rowIndex][nameColumn] = atrj[bv.axad(4525)];
						atvw[rowIndex][unitColumn] = FrmMain.GetDescription(atrj[bv.axad(18387)].ToString().Trim(), atut);
						double number;
						try
						{
							number = double.Parse(atrj[bv.axad(16602)].ToString());
						}
						catch
						{
							number = 0d;
						}
						atvw[rowIndex][quantityColumn] = number.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + atvw[rowIndex][unitColumn].ToString().Trim();
						if (atrj[bv.axad(33108)].ToString().Trim() != bv.axad(4577))
						{
							try
							{
								number = double.Parse(atrj[bv.axad(18361)].ToString());
							}
							catch
							{
								number = 0d;
							}
							atvw[rowIndex][priceColumn] = number.ToString(FrmMain.pszNumberF000);
							double lineDiscount;
							try
							{
								lineDiscount = double.Parse(atrj[bv.axad(16555)].ToString());
							}
							catch
							{
								lineDiscount = 0d;
							}
							totalLineDiscount += lineDiscount;
							atvw[rowIndex][discountColumn] = lineDiscount.ToString(bv.axad(18363));
							double lineTotal;
							try
							{
								lineTotal = double.Parse(atrj[bv.axad(18336)].ToString());
							}
							catch
							{
								lineTotal = 0d;
							}
							atvw[rowIndex][amountColumn] = lineTotal.ToString(bv.axad(18363));
							grossTotal += lineTotal;
							// Written before the page-break check, so the item number sits on the
							// same page as the item's other values.
							atvw[rowIndex][itemNoColumn] = itemNo.ToString();
							lineTotal -= lineDiscount;
							netTotal += lineTotal;
							atvw[rowIndex][totalColumn] = lineTotal.ToString(bv.axad(18363));
							// Example with piReportLine 10 and lineCount 25: items 1–10 fill the
							// first row, and items 11–20 and 21–25 go on the rows created by the
							// breaks.
							if (lineNo == FrmMain.piReportLine & lineCount > itemNo)
							{
								rowIndex = AddReportPage(rowIndex, sourceIndex, pageNo);
								pageNo++;
								lineNo = 0;
							}
							lineNo++;
							itemNo++;
						}
					}
				}
				atrj.Close();
				bool discountIncluded;
				try
				{
					discountIncluded = (bool)atvq[sourceIndex][bv.axad(16780)];
				}
				catch
				{
					discountIncluded = false;
				}
				double invoiceDiscount = 0d;
				double invoiceDeduction = 0d;
				double paidAmount;
				double invoiceTotal;
				try
				{
					invoiceDiscount = (double)atvq[sourceIndex][bv.axad(33326)];
				}
				catch
				{
				}
				try
				{
					invoiceDeduction = (double)atvq[sourceIndex][bv.axad(57317)];
				}
				catch
				{
				}
				// Same net formula as the detailed variant, so both invoice layouts print matching
				// totals.
				netTotal = netTotal - invoiceDeduction + totalLineDiscount;
				if (!discountIncluded)
				{
					netTotal -= invoiceDiscount;
				}
				try
				{
					paidAmount = double.Parse(atyb.Text);
				}
				catch
				{
					paidAmount = 0d;
				}
				try
				{
					invoiceTotal = (double)atvq[sourceIndex][bv.axad(18120)];
				}
				catch
				{
					invoiceTotal = 0d;
				}
				atvw[rowIndex][bv.axad(120212)] = paidAmount;
				atvw[rowIndex][bv.axad(120192)] = invoiceTotal - paidAmount;
				atvw[rowIndex][bv.axad(20014)] = FrmMain.GetDescription(atvq[sourceIndex][bv.axad(20014)].ToString().Trim(), atum);
				atvw[rowIndex][bv.axad(20351)] = atvq[sourceIndex][bv.axad(20351)];
				atvw[rowIndex][bv.axad(33326)] = atvq[sourceIndex][bv.axad(33326)];
				atvw[rowIndex][bv.axad(57317)] = atvq[sourceIndex][bv.axad(57317)];
				atvw[rowIndex][bv.axad(58762)] = netTotal;
				atvw[rowIndex][bv.axad(18120)] = atvq[sourceIndex][bv.axad(18120)];
				atvw[rowIndex][bv.axad(58458)] = grossTotal;
				atvw[rowIndex][bv.axad(58857)] = pageNo;
				atvw[rowIndex][bv.axad(58461)] = atrx.StrNumber(atvq[sourceIndex][bv.axad(18120)].ToString().Trim());
				try
				{
					atvw[rowIndex].EndEdit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// Fills the receipt data: one header row in atyv from the current atvq row, then one atyw
		/// row for each row of atro, with no paging.
		/// </summary>
		private void FillReceiptReport()
		{
			atpn.Transaction = FrmMain.pTransaction;
			double invoiceDiscount = 0d;
			double invoiceTotal = 0d;
			double paidAmount = 0d;
			double lineDiscount = 0d;
			// Both receipt tables are cleared first. Failures are ignored, so a missing table does
			// not stop the fill.
			try
			{
				atyu.Tables[bv.axad(17974)].Clear();
			}
			catch
			{
			}
			try
			{
				atyu.Tables[bv.axad(64432)].Clear();
			}
			catch
			{
			}
			BindingContext[atyv].AddNew();
			int rowIndex = BindingContext[atyv].Position;
			int sourceIndex = BindingContext[atvq].Position;
			// The header row is passed as a DataRow, so the address values go into the same row as
			// the invoice fields.
			FrmMain.SetCompanyAddress(atyv[rowIndex].Row);
			// Each value stays 0 when its cast or parse fails, so missing data prints as zero.
			try
			{
				invoiceDiscount = (double)atvq[sourceIndex][bv.axad(33326)];
			}
			catch
			{
			}
			try
			{
				invoiceTotal = (double)atvq[sourceIndex][bv.axad(18120)];
			}
			catch
			{
			}
			try
			{
				paidAmount = double.Parse(atyb.Text);
			}
			catch
			{
			}
			try
			{
				lineDiscount = (double)atvq[sourceIndex][bv.axad(16555)];
			}
			catch
			{
			}
			atyv[rowIndex][bv.axad(120212)] = paidAmount;
			// Computed as paid minus total, the opposite order from the invoice variants. Paid 100
			// on a total of 80 stores 20.
			atyv[rowIndex][bv.axad(120192)] = paidAmount - invoiceTotal;
			atyv[rowIndex][bv.axad(4345)] = atvq[sourceIndex][bv.axad(18031)];
			atyv[rowIndex][bv.axad(4334)] = atvq[sourceIndex][bv.axad(18471)];
			if (string.IsNullOrEmpty(atvq[sourceIndex][bv.axad(20372)].ToString().Trim()))
			{
				atyv[rowIndex][bv.axad(36464)] = comboBox12.Text;
			}
			else
			{
				atyv[rowIndex][bv.axad(36464)] = atvq[sourceIndex][bv.axad(20372)];
			}
			atyv[rowIndex][bv.axad(20014)] = FrmMain.GetDescription(atvq[sourceIndex][bv.axad(20014)].ToString().Trim(), atum);
			// Example: total 200, invoice discount 15, line discount 5 gives 190.
			atyv[rowIndex][bv.axad(58762)] = invoiceTotal - invoiceDiscount + lineDiscount;
			atyv[rowIndex][bv.axad(33326)] = atvq[sourceIndex][bv.axad(33326)];
			atyv[rowIndex][bv.axad(57317)] = atvq[sourceIndex][bv.axad(57317)];
			atyv[rowIndex][bv.axad(16555)] = atvq[sourceIndex][bv.axad(16555)];
			atyv[rowIndex][bv.axad(18120)] = atvq[sourceIndex][bv.axad(18120)];
			// The header is committed before any line rows are appended.
			atyv[rowIndex].EndEdit();
			// Copies fixed columns row by row from atro. Each new row is committed right away, so
			// the binding position moves on cleanly to the next AddNew.
			for (int lineIndex = 0; lineIndex < atro.Count; lineIndex++)
			{
				BindingContext[atyw].AddNew();
				int newIndex = BindingContext[atyw].Position;
				atyw[newIndex][bv.axad(18031)] = atro[lineIndex][bv.axad(18031)];
				atyw[newIndex][bv.axad(4525)] = atro[lineIndex][bv.axad(4525)];
				atyw[newIndex][bv.axad(16602)] = atro[lineIndex][bv.axad(16602)];
				atyw[newIndex][bv.axad(18361)] = atro[lineIndex][bv.axad(18361)];
				atyw[newIndex][bv.axad(18336)] = atro[lineIndex][bv.axad(18336)];
				atyw[newIndex][bv.axad(16555)] = atro[lineIndex][bv.axad(16555)];
				atyw[newIndex].EndEdit();
			}
		}
	}
}
