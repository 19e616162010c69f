/*
 * Builds printable invoice pages for the record at the current position of bgr. It first copies a
 * grouping key from bgq onto each filtered item in bbg and sorts bbg by that key, so that items
 * sharing a key sit next to each other. It then adds rows to bil, one row per page. Each row
 * repeats the header fields and gets item lines in numbered columns, where consecutive items with
 * the same key are merged into one line. The last row receives the totals, and at the end every
 * row gets a page label while bbg's sort and filter are reset.
 */
using System;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmSalesInvoice : MDIForm
	{
		private void FillPrintRows()
		{
			// Runs before the item loop, which reads FrmMain.piReportLine as the number of lines
			// allowed per page.
			FrmMain.SetReportLines(axs);

			// Saved so the sort can be put back at the end, after being replaced by the grouping
			// sort below.
			string originalSort = bbg.Sort;
			int i, invoiceRow, customerIndex, lineNo, currentPosition, orderIndex, lookupIndex, pageNo, printedLines, itemCount;
			int lineFlag = 0;
			double discount, amount, netTotal, totalDiscount = 0, totalQuantity = 0, extraTotal = 0, groupQuantity = 0, groupDiscount = 0, groupAmount = 0, quantity, grossTotal = 0, unitPrice;
			bool taxIncluded;
			string codeColumn, descriptionColumn, unitColumn, unitText, quantityColumn, priceColumn, discountColumn, amountColumn, detailColumn, flagColumn, extraColumn, noteColumn;
			string groupCode = "";
			printedLines = 0;

			bbg.RowFilter = bv.axad(63734);
			for (i = 0; i < bbg.Count; i++)
			{
				// Find searches on bgq's sort key and returns -1 on no match, so items without a
				// match keep their current grouping value.
				invoiceRow = bgq.Find(bbg[i][bv.axad(4542)]);
				if (invoiceRow != -1)
				{
					bbg[i][bv.axad(18608)] = bgq[invoiceRow][bv.axad(18608)];
					bbg[i].EndEdit();
				}
			}
			// The merging below only compares each item with the next one, so equal keys must be
			// adjacent; without this sort, a key split across the list would print as several
			// lines.
			bbg.Sort = bv.axad(18608);

			try
			{
				// Any exception here is swallowed, so a missing table does not stop the fill.
				bgv.Tables[bv.axad(58688)].Clear();
			}
			catch
			{
			}

			pageNo = 1;
			currentPosition = this.BindingContext[bgr].Position;
			// Start and end are both currentPosition, so the body runs exactly once, for the
			// current record only.
			for (orderIndex = currentPosition; orderIndex <= currentPosition; orderIndex++)
			{
				// AddNew makes the new row current, which is why Position right after it gives the
				// index of the row to fill.
				this.BindingContext[bil].AddNew();
				invoiceRow = this.BindingContext[bil].Position;
				customerIndex = bkw.Find(bgr[orderIndex][bv.axad(18157)]);
				FrmMain.SetCompanyAddress(bil[invoiceRow].Row);

				// Resolved once and reused for every page row, so each page shows the same values;
				// they stay empty when the field is blank or Find returns -1.
				string lookupText1 = "";
				string lookupText2 = "";
				string lookupText3 = "";
				if (!string.IsNullOrEmpty(bgr[orderIndex][bv.axad(20014)].ToString().Trim()))
				{
					lookupIndex = bpy.Find(bgr[orderIndex][bv.axad(20014)]);
					if (lookupIndex != -1)
					{
						lookupText1 = bpy[lookupIndex][bv.axad(18436)].ToString();
						lookupText2 = bpy[lookupIndex][bv.axad(58745)].ToString();
						lookupText3 = bpy[lookupIndex][bv.axad(58743)].ToString();
					}
				}

				// bcw picks which pair of source columns fills the two fields on the next lines;
				// any other value leaves them unset.
				if (bcw == 1)
				{
					bil[invoiceRow][bv.axad(58729)] = bgr[orderIndex][bv.axad(4345)];
					bil[invoiceRow][bv.axad(58726)] = bgr[orderIndex][bv.axad(4334)];
				}
				else if (bcw == 2)
				{
					bil[invoiceRow][bv.axad(58729)] = bgr[orderIndex][bv.axad(32867)];
					bil[invoiceRow][bv.axad(58726)] = bgr[orderIndex][bv.axad(36810)];
				}
				else if (bcw == 3)
				{
					bil[invoiceRow][bv.axad(58729)] = bgr[orderIndex][bv.axad(18210)];
					bil[invoiceRow][bv.axad(58726)] = bgr[orderIndex][bv.axad(16655)];
				}
				bil[invoiceRow][bv.axad(4345)] = bgr[orderIndex][bv.axad(4345)];
				bil[invoiceRow][bv.axad(18157)] = bgr[orderIndex][bv.axad(18157)];
				bil[invoiceRow][bv.axad(4334)] = bgr[orderIndex][bv.axad(4334)];
				bil[invoiceRow][bv.axad(32867)] = bgr[orderIndex][bv.axad(32867)];
				bil[invoiceRow][bv.axad(32655)] = bgr[orderIndex][bv.axad(32655)];
				bil[invoiceRow][bv.axad(20122)] = bgr[orderIndex][bv.axad(20122)];
				bil[invoiceRow][bv.axad(18393)] = FrmMain.GetDescription(bgr[orderIndex][bv.axad(18393)].ToString().Trim(), bev);
				bil[invoiceRow][bv.axad(36810)] = bgr[orderIndex][bv.axad(36810)];
				bil[invoiceRow][bv.axad(18210)] = bgr[orderIndex][bv.axad(18210)];
				bil[invoiceRow][bv.axad(16655)] = bgr[orderIndex][bv.axad(16655)];
				bil[invoiceRow][bv.axad(58653)] = bgr[orderIndex][bv.axad(17979)];
				bil[invoiceRow][bv.axad(18092)] = bgr[orderIndex][bv.axad(18092)];
				bil[invoiceRow][bv.axad(20148)] = bgr[orderIndex][bv.axad(20148)];
				bil[invoiceRow][bv.axad(20221)] = bgr[orderIndex][bv.axad(20221)];
				bil[invoiceRow][bv.axad(20400)] = FrmMain.GetDescription(bgr[orderIndex][bv.axad(20400)].ToString().Trim(), bep);
				bil[invoiceRow][bv.axad(58632)] = bgr[orderIndex][bv.axad(20014)];
				bil[invoiceRow][bv.axad(20014)] = lookupText1;
				bil[invoiceRow][bv.axad(58631)] = lookupText2;
				bil[invoiceRow][bv.axad(58673)] = lookupText3;
				bil[invoiceRow][bv.axad(33737)] = bgr[orderIndex][bv.axad(33737)];
				bil[invoiceRow][bv.axad(33685)] = bgr[orderIndex][bv.axad(33685)];
				bil[invoiceRow][bv.axad(33542)] = bgr[orderIndex][bv.axad(33542)];
				bil[invoiceRow][bv.axad(58659)] = bgr[orderIndex][bv.axad(57267)];
				bil[invoiceRow][bv.axad(58834)] = bgr[orderIndex][bv.axad(57256)];
				// Index 0 writes nothing; index 1 writes only the combo text; any higher index
				// also copies the text of bjb and bjc.
				if (comboBox12.SelectedIndex != 0)
				{
					bil[invoiceRow][bv.axad(18224)] = comboBox12.Text;
					if (comboBox12.SelectedIndex != 1)
					{
						bil[invoiceRow][bv.axad(85857)] = bjb.Text;
						bil[invoiceRow][bv.axad(85790)] = bjc.Text;
					}
				}
				if (customerIndex != -1)
				{
					FrmMain.SetCustomerAddress(bil[invoiceRow].Row, bkw[customerIndex].Row);
				}
				FrmMain.SetShipAddress(bil[invoiceRow].Row, bgr[orderIndex].Row);

				lineNo = 1;
				netTotal = 0;
				grossTotal = 0;
				lineFlag = 0;
				// Snapshot of the item count, used by the page-break test to avoid opening an
				// empty page after the last item.
				itemCount = bbg.Count;
				groupQuantity = 0;
				// Guards the [0] index when the filter leaves no items; the loop below is then
				// skipped.
				if (bbg.Count > 0)
				{
					groupCode = bbg[0][bv.axad(18608)].ToString();
				}
				bool advanceLine = true;
				for (int itemIndex = 0; itemIndex < bbg.Count; itemIndex++)
				{
					// Column names are a base name plus the line number, so bil must hold a column
					// for each suffix from 1 up to the per-page line limit.
					codeColumn = bv.axad(4542) + lineNo.ToString();
					descriptionColumn = bv.axad(4525) + lineNo.ToString();
					unitColumn = bv.axad(18387) + lineNo.ToString();
					quantityColumn = bv.axad(16602) + lineNo.ToString();
					priceColumn = bv.axad(18361) + lineNo.ToString();
					discountColumn = bv.axad(16555) + lineNo.ToString();
					amountColumn = bv.axad(18336) + lineNo.ToString();
					extraColumn = bv.axad(58829) + lineNo.ToString();
					flagColumn = bv.axad(58821) + lineNo.ToString();
					noteColumn = bv.axad(58876) + lineNo.ToString();
					detailColumn = bv.axad(17936) + lineNo.ToString();

					// groupCode holds the key of the group being written, not the next one,
					// because it is only advanced after the group's line is closed.
					bil[invoiceRow][codeColumn] = groupCode;
					bil[invoiceRow][descriptionColumn] = bbg[itemIndex][bv.axad(4525)];

					unitText = FrmMain.GetDescription(bbg[itemIndex][bv.axad(18387)].ToString().Trim(), bff);
					bil[invoiceRow][unitColumn] = unitText;
					bil[invoiceRow][noteColumn] = bbg[itemIndex][bv.axad(16512)];
					bil[invoiceRow][detailColumn] = bbg[itemIndex][bv.axad(17936)];

					// Any value that cannot be cast to double, for example DBNull, counts as 0.
					try
					{
						quantity = (double)bbg[itemIndex][bv.axad(16602)];
					}
					catch
					{
						quantity = 0;
					}
					groupQuantity += quantity;
					// This per-item value is temporary; when the group closes, the branches below
					// overwrite it with the group's summed quantity.
					if (groupQuantity > 0)
					{
						if (FrmMain.pbIsQuantityOnly)
						{
							bil[invoiceRow][quantityColumn] = quantity.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							bil[invoiceRow][quantityColumn] = quantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + bil[invoiceRow][unitColumn].ToString().Trim();
						}
					}
					else
					{
						bil[invoiceRow][quantityColumn] = "";
					}
					totalQuantity += quantity;

					// Parsing the string form accepts values of any type; anything unparsable
					// counts as 0.
					try
					{
						unitPrice = double.Parse(bbg[itemIndex][bv.axad(18361)].ToString());
					}
					catch
					{
						unitPrice = 0;
					}
					bil[invoiceRow][priceColumn] = unitPrice.ToString(FrmMain.pszNumberF000);

					try
					{
						discount = double.Parse(bbg[itemIndex][bv.axad(16555)].ToString());
					}
					catch
					{
						discount = 0;
					}
					totalDiscount += discount;
					groupDiscount += discount;
					if (groupDiscount > 0)
					{
						bil[invoiceRow][discountColumn] = groupDiscount.ToString(bv.axad(18363));
					}
					else
					{
						bil[invoiceRow][discountColumn] = "";
					}

					try
					{
						amount = (double)bbg[itemIndex][bv.axad(18336)];
					}
					catch
					{
						amount = 0;
					}
					// grossTotal sums amounts before discount, while groupAmount and netTotal sum
					// each amount minus its own discount. Example: amounts 100 and 50 with
					// discounts 10 and 0 give gross 150 and net 140.
					grossTotal += amount;
					amount -= discount;
					groupAmount += amount;
					netTotal += amount;
					// Last item: the open group is closed and its totals are written into the
					// current line's columns.
					if (itemIndex == bbg.Count - 1)
					{
						bil[invoiceRow][flagColumn] = lineFlag.ToString();
						if (FrmMain.pbIsQuantityOnly)
						{
							bil[invoiceRow][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							bil[invoiceRow][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + bil[invoiceRow][unitColumn].ToString().Trim();
						}
						bil[invoiceRow][amountColumn] = groupAmount.ToString(bv.axad(18363));
						if (groupDiscount > 0)
						{
							bil[invoiceRow][discountColumn] = groupDiscount.ToString(bv.axad(18363));
						}
						else
						{
							bil[invoiceRow][discountColumn] = "";
						}
					}
					else if (itemIndex != bbg.Count - 1 && groupCode != bbg[itemIndex + 1][bv.axad(18608)].ToString())
					{
						bil[invoiceRow][flagColumn] = lineFlag.ToString();
						if (FrmMain.pbIsQuantityOnly)
						{
							bil[invoiceRow][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							bil[invoiceRow][quantityColumn] = groupQuantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + bil[invoiceRow][unitColumn].ToString().Trim();
						}

						bil[invoiceRow][amountColumn] = groupAmount.ToString(bv.axad(18363));
						if (groupDiscount > 0)
						{
							bil[invoiceRow][discountColumn] = groupDiscount.ToString(bv.axad(18363));
						}
						else
						{
							bil[invoiceRow][discountColumn] = "";
						}
						groupQuantity = 0;
						groupAmount = 0;
						groupDiscount = 0;
						advanceLine = true;
						groupCode = bbg[itemIndex + 1][bv.axad(18608)].ToString();
					}
					else
					{
						// The next item has the same key, so lineNo stays put and that item writes
						// into the same numbered columns, adding to the running sums.
						advanceLine = false;
					}

					// Runs after the group values are written, so it blanks money columns
					// whichever branch ran.
					if (FrmMain.pbIsHidePrice)
					{
						bil[invoiceRow][discountColumn] = "";
						bil[invoiceRow][priceColumn] = "";
						bil[invoiceRow][amountColumn] = "";
						bil[invoiceRow][extraColumn] = "";
					}

					if (lineNo == FrmMain.piReportLine && advanceLine && itemIndex < itemCount - 1)
					{
						// Commits the pending line data before the page number is written and
						// committed in a second edit.
						bil[invoiceRow].EndEdit();
						bil[invoiceRow][bv.axad(58857)] = pageNo;
						bil[invoiceRow].EndEdit();
						pageNo++;
						this.BindingContext[bil].AddNew();
						invoiceRow = this.BindingContext[bil].Position;
						FrmMain.SetCompanyAddress(bil[invoiceRow].Row);
						if (bcw == 1)
						{
							bil[invoiceRow][bv.axad(58729)] = bgr[orderIndex][bv.axad(4345)];
							bil[invoiceRow][bv.axad(58726)] = bgr[orderIndex][bv.axad(4334)];
						}
						else if (bcw == 2)
						{
							bil[invoiceRow][bv.axad(58729)] = bgr[orderIndex][bv.axad(32867)];
							bil[invoiceRow][bv.axad(58726)] = bgr[orderIndex][bv.axad(36810)];
						}
						else if (bcw == 3)
						{
							bil[invoiceRow][bv.axad(58729)] = bgr[orderIndex][bv.axad(18210)];
							bil[invoiceRow][bv.axad(58726)] = bgr[orderIndex][bv.axad(16655)];
						}
						bil[invoiceRow][bv.axad(4345)] = bgr[orderIndex][bv.axad(4345)];
						bil[invoiceRow][bv.axad(18157)] = bgr[orderIndex][bv.axad(18157)];
						bil[invoiceRow][bv.axad(4334)] = bgr[orderIndex][bv.axad(4334)];
						bil[invoiceRow][bv.axad(32867)] = bgr[orderIndex][bv.axad(32867)];
						bil[invoiceRow][bv.axad(32655)] = bgr[orderIndex][bv.axad(32655)];
						bil[invoiceRow][bv.axad(20122)] = bgr[orderIndex][bv.axad(20122)];
						bil[invoiceRow][bv.axad(18393)] = FrmMain.GetDescription(bgr[orderIndex][bv.axad(18393)].ToString().Trim(), bev);
						bil[invoiceRow][bv.axad(36810)] = bgr[orderIndex][bv.axad(36810)];
						bil[invoiceRow][bv.axad(18210)] = bgr[orderIndex][bv.axad(18210)];
						bil[invoiceRow][bv.axad(16655)] = bgr[orderIndex][bv.axad(16655)];
						bil[invoiceRow][bv.axad(58653)] = bgr[orderIndex][bv.axad(17979)];
						bil[invoiceRow][bv.axad(18092)] = bgr[orderIndex][bv.axad(18092)];
						bil[invoiceRow][bv.axad(20148)] = bgr[orderIndex][bv.axad(20148)];
						bil[invoiceRow][bv.axad(20221)] = bgr[orderIndex][bv.axad(20221)];
						bil[invoiceRow][bv.axad(20400)] = FrmMain.GetDescription(bgr[orderIndex][bv.axad(20400)].ToString().Trim(), bep);
						bil[invoiceRow][bv.axad(58632)] = bgr[orderIndex][bv.axad(20014)];
						bil[invoiceRow][bv.axad(20014)] = lookupText1;
						bil[invoiceRow][bv.axad(58631)] = lookupText2;
						bil[invoiceRow][bv.axad(58673)] = lookupText3;
						bil[invoiceRow][bv.axad(33737)] = bgr[orderIndex][bv.axad(33737)];
						bil[invoiceRow][bv.axad(33685)] = bgr[orderIndex][bv.axad(33685)];
						bil[invoiceRow][bv.axad(33542)] = bgr[orderIndex][bv.axad(33542)];
						bil[invoiceRow][bv.axad(58659)] = bgr[orderIndex][bv.axad(57267)];
						bil[invoiceRow][bv.axad(58834)] = bgr[orderIndex][bv.axad(57256)];
						if (comboBox12.SelectedIndex != 0)
						{
							bil[invoiceRow][bv.axad(18224)] = comboBox12.Text;
							if (comboBox12.SelectedIndex != 1)
							{
								bil[invoiceRow][bv.axad(85857)] = bjb.Text;
								bil[invoiceRow][bv.axad(85790)] = bjc.Text;
							}
						}
						if (customerIndex != -1)
						{
							FrmMain.SetCustomerAddress(bil[invoiceRow].Row, bkw[customerIndex].Row);
						}
						FrmMain.SetShipAddress(bil[invoiceRow].Row, bgr[orderIndex].Row);
						// Set to 0 because the increment below raises it to 1, so the first line
						// on the new page uses column suffix 1.
						lineNo = 0;
					}
					if (advanceLine)
					{
						lineNo++;
						printedLines++;
					}
				}

				try
				{
					// A missing or non-boolean value is treated as not tax-included.
					taxIncluded = (bool)bgr[orderIndex][bv.axad(16780)];
				}
				catch
				{
					taxIncluded = false;
				}
				// Reset first because the catches below leave the variables untouched, so a failed
				// cast leaves 0.
				discount = 0;
				amount = 0;
				try
				{
					discount = (double)bgr[orderIndex][bv.axad(33326)];
				}
				catch
				{
				}
				try
				{
					amount = (double)bgr[orderIndex][bv.axad(57317)];
				}
				catch
				{
				}
				// Removes the 57317 value and adds back the per-line discounts taken out in the
				// loop. Example: net 140, line discounts 10 and a 57317 value of 0 give 150; when
				// not tax-included, a 5 order discount then gives 145.
				netTotal = netTotal - amount + totalDiscount;
				if (!taxIncluded)
				{
					netTotal -= discount;
				}
				bil[invoiceRow][bv.axad(20351)] = bgr[orderIndex][bv.axad(20351)];
				bil[invoiceRow][bv.axad(33326)] = bgr[orderIndex][bv.axad(33326)];
				bil[invoiceRow][bv.axad(57317)] = bgr[orderIndex][bv.axad(57317)];
				// With bda above zero, a positive order discount takes the 18120 value minus that
				// discount instead of the computed netTotal, and the tax flag picks bdb or bda for
				// 58755.
				if (bda > 0)
				{
					if (discount > 0)
					{
						bil[invoiceRow][bv.axad(58762)] = (double)bgr[orderIndex][bv.axad(18120)] - discount;
					}
					else
					{
						bil[invoiceRow][bv.axad(58762)] = netTotal;
					}
					bil[invoiceRow][bv.axad(33350)] = bda;
					if (taxIncluded)
					{
						bil[invoiceRow][bv.axad(58755)] = bdb;
					}
					else
					{
						bil[invoiceRow][bv.axad(58755)] = bda;
					}
				}
				else
				{
					bil[invoiceRow][bv.axad(58755)] = 0;
					bil[invoiceRow][bv.axad(58762)] = netTotal;
				}
				bil[invoiceRow][bv.axad(19669)] = bgr[orderIndex][bv.axad(19669)];
				// Totals go only on the last row added, the one currently at invoiceRow.
				bil[invoiceRow][bv.axad(58458)] = grossTotal;
				bil[invoiceRow][bv.axad(18120)] = bgr[orderIndex][bv.axad(18120)];
				bil[invoiceRow][bv.axad(58857)] = pageNo;
				bil[invoiceRow][bv.axad(58461)] = bbq.StrNumber(bgr[orderIndex][bv.axad(18120)].ToString().Trim(), bgr[orderIndex][bv.axad(16761)]);
				// Overwrites the totals just set, so hidden-price pages show zeros and an empty
				// 58461 text.
				if (FrmMain.pbIsHidePrice)
				{
					bil[invoiceRow][bv.axad(33326)] = 0;
					bil[invoiceRow][bv.axad(57317)] = 0;
					bil[invoiceRow][bv.axad(58762)] = 0;
					bil[invoiceRow][bv.axad(58813)] = 0;
					bil[invoiceRow][bv.axad(58792)] = 0;
					bil[invoiceRow][bv.axad(58458)] = 0;
					bil[invoiceRow][bv.axad(18120)] = 0;
					bil[invoiceRow][bv.axad(58461)] = "";
				}
				bil[invoiceRow][bv.axad(58443)] = totalQuantity;
				bil[invoiceRow][bv.axad(58439)] = extraTotal;

				// A failed commit is shown in a message box and does not stop the page labels
				// below.
				try
				{
					bil[invoiceRow].EndEdit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}

				// Loops over every row in bil, not just the rows added here, and joins the 1-based
				// index with the final page count. Example: with three pages, the first row gets
				// 1, the separator, then 3.
				for (int pageIndex = 0; pageIndex < bil.Count; pageIndex++)
				{
					bil[pageIndex][bv.axad(85760)] = (pageIndex + 1).ToString() + bv.axad(4591) + pageNo;
					bil[pageIndex].EndEdit();
				}
			}
			// Restores the saved sort and clears the filter set at the start, so later users of
			// bbg see the full unfiltered view.
			bbg.Sort = originalSort;
			bbg.RowFilter = "";
		}
	}
}
