/*
 * Computes invoice totals for the current header row of gvs and prints the report chosen in gxl.
 * CalculateTotals and RecalculateTotals sum line amounts, discounts and tax over the line view gti
 * and add the header charges. They show the results in gzj to gzm and scale parent-line quantities
 * onto component lines; RecalculateTotals first rebuilds each line amount from quantity and price.
 * heh builds or reuses the report gst and fills its data, where FillReportRows takes gud-scaled
 * totals from CalculateReportTotals and spreads the lines over page rows in gxk. The fields gty,
 * gtz, gua and gub are shared working totals, overwritten by whichever calculation ran last.
 */
#pragma warning disable 108

using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmSalesInvoiceHis : MDIForm
    {
		/// <summary>
		/// Recomputes totals from the unfiltered line view gti and the current header row, and
		/// writes grand total, tax and discount back to that header row. Any line value that is
		/// missing or not a double reads as 0 through the empty catch blocks.
		/// </summary>
		private void CalculateTotals()
		{
			double amount;
			double discountRate;
			double discount;
			double taxRate;
			double tax;
			double taxable;
			double charges;
			double savedTax;
			double quantity;
			double componentQuantity;
			string parentCode;

			// gty, gtz and gua are fields, so they must be zeroed here or totals from an earlier
			// call would carry into this one.
			savedTax = 0;
			charges = 0;
			gty = 0;
			gtz = 0;
			gua = 0;

			for (int i = 0; i < gti.Count; i++)
			{
				amount = 0;
				discountRate = 0;
				discount = 0;
				tax = 0;
				taxRate = 0;
				try
				{
					amount = (double)(gti[i][bv.axad(18336)]);
				}
				catch
				{
				}
				try
				{
					discountRate = (double)(gti[i][bv.axad(16512)]);
				}
				catch
				{
				}
				try
				{
					taxRate = (double)(gti[i][bv.axad(17250)]);
				}
				catch
				{
				}

				// A line with a zero amount adds nothing, not even a fixed discount stored on it.
				if (amount != 0)
				{
					gty += amount;
					// A nonzero rate wins over the stored discount: amount 200 at rate 10 gives
					// 20, rounded to FrmMain.piDecimal places with FrmMain.pMRound. A rate of 0
					// falls back to the column bv.axad(16555).
					if (discountRate != 0)
					{
						discount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							discount = (double)(gti[i][bv.axad(16555)]);
						}
						catch
						{
						}
					}

					gtz += discount;

					if (taxRate != 0)
					{
						// Checked means tax is added on top of the net, so (200 - 20) at 5 percent
						// gives 9. Clear means the amount already holds tax, which is extracted,
						// so net 180 at 20 percent gives 180 - 180 / 1.2 = 30.
						if (checkBox1.Checked == true)
						{
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							taxable = amount - discount;
							tax = Math.Round(taxable - taxable / (1 + taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
						}
					}

					gua += tax;
				}
			}

			try
			{
				// Only the first header charge goes into gub; the second is added only to the
				// local charges shown in gzk and used in the grand total.
				charges = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(20351)]);
			}
			catch
			{
			}
			gub = charges;

			try
			{
				charges += (double)(gvs[this.BindingContext[gvs].Position][bv.axad(20298)]);
			}
			catch
			{
			}

			// With gvy checked, the summed line taxes are discarded and tax is recomputed once
			// from the header rate on gty - gtz. This can differ by rounding from the sum of
			// rounded line taxes.
			if (gvy.Checked == true)
			{
				taxRate = 0;
				try
				{
					taxRate = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(17250)]);
				}
				catch
				{
				}
				if (checkBox1.Checked == true)
				{
					gua = Convert.ToDouble(Math.Round(Convert.ToDecimal((gty - gtz) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					taxable = gty - gtz;
					gua = Math.Round(taxable - taxable / (1 + taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound);
				}
			}

			try
			{
				savedTax = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(33326)]);
			}
			catch
			{
			}
			// A computed tax within 1 of the stored header tax, in either direction, is replaced
			// by the stored value, so a computed 30.004 against a stored 30.01 gives 30.01. A gap
			// of 1 or more keeps the computed tax.
			if (((savedTax > gua) && (savedTax - gua < 1)) | ((savedTax < gua) && (gua - savedTax < 1)))
			{
				gua = savedTax;
			}

			gzm.Text = gua.ToString(bv.axad(18363));
			gzl.Text = gtz.ToString(bv.axad(18363));
			gzk.Text = charges.ToString(bv.axad(18363));

			// Tax is added to net plus charges only when it is not already inside the amounts: 200
			// - 20 + 9 + 5 = 194 when checked, 200 - 20 + 5 = 185 when clear.
			if (checkBox1.Checked == true)
			{
				gty = Convert.ToDouble(Math.Round(Convert.ToDecimal(gty - gtz + gua + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				gty = Convert.ToDouble(Math.Round(Convert.ToDecimal(gty - gtz + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}

			gzj.Text = gty.ToString(bv.axad(18363));

			// This pass changes only quantities and the bv.axad(18279) column of component lines,
			// never amounts, so the totals above are unaffected by it.
			for (int i = 0; i < gti.Count; i++)
			{
				quantity = 0;
				componentQuantity = 0;
				parentCode = "";
				try
				{
					quantity = (double)(gti[i][bv.axad(16602)]);
				}
				catch
				{
				}
				// A parent is a line whose trimmed bv.axad(33108) value equals bv.axad(18216) and
				// whose quantity is positive. Every line whose bv.axad(33428) value matches the
				// parent's bv.axad(4542) value is one of its components.
				if ((gti[i][bv.axad(33108)].ToString().Trim() == bv.axad(18216)) && (quantity > 0))
				{
					parentCode = gti[i][bv.axad(4542)].ToString();
					for (int j = 0; j < gti.Count; j++)
					{
						if (gti[j][bv.axad(33428)].ToString().Trim() == parentCode)
						{
							try
							{
								componentQuantity = (double)(gti[j][bv.axad(53563)]);
							}
							catch
							{
								componentQuantity = 0;
							}

							// A component with no positive per-unit quantity keeps its own
							// quantity. Otherwise parent quantity 3 with per-unit 2 sets the
							// component to 6, the parent's bv.axad(18279) value is copied, and
							// EndEdit commits the row.
							if (componentQuantity > 0)
							{
								gti[j][bv.axad(16602)] = quantity * componentQuantity;
								gti[j][bv.axad(18279)] = gti[i][bv.axad(18279)];
								gti[j].EndEdit();
							}
						}
					}
				}
			}

			// The stored tax is the possibly snapped gua, which the next call compares against
			// again.
			gvs[this.BindingContext[gvs].Position][bv.axad(18120)] = gty;
			gvs[this.BindingContext[gvs].Position][bv.axad(33326)] = gua;
			gvs[this.BindingContext[gvs].Position][bv.axad(57317)] = gtz;
		}


		/// <summary>
		/// Computes report totals into gty, gua, gub and guc, scaled by the factor gud, without
		/// touching labels or the header row. Only lines passing the filter bv.axad(63734) are
		/// summed, and the filter is reset to empty afterwards so later code sees every line.
		/// </summary>
		private void CalculateReportTotals()
		{
			double amount;
			double discountRate;
			double discount;
			double taxRate;
			double tax;
			double total;
			double discountTotal;
			double taxTotal;
			double mainCharge;
			double extraCharge;

			total = 0;
			discountTotal = 0;
			taxTotal = 0;
			tax = 0;
			taxRate = 0;
			mainCharge = 0;
			extraCharge = 0;

			gty = 0;
			gtz = 0;
			gua = 0;

			gti.RowFilter = bv.axad(63734);
			for (int i = 0; i < gti.Count; i++)
			{
				amount = 0;
				discountRate = 0;
				discount = 0;
				taxRate = 0;
				tax = 0;
				try
				{
					amount = (double)(gti[i][bv.axad(18336)]);
				}
				catch
				{
				}
				try
				{
					discountRate = (double)(gti[i][bv.axad(16512)]);
				}
				catch
				{
				}
				try
				{
					taxRate = (double)(gti[i][bv.axad(17250)]);
				}
				catch
				{
				}

				// Per-line discount and tax follow the same rules as in CalculateTotals, but
				// taxTotal stays unscaled until it is used below.
				if (amount != 0)
				{
					total += amount;
					if (discountRate != 0)
					{
						discount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							discount = (double)(gti[i][bv.axad(16555)]);
						}
						catch
						{
						}
					}
					discountTotal += discount;
					if (taxRate != 0)
					{
						if (checkBox1.Checked == true)
						{
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) - (amount - discount) / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					taxTotal += tax;
				}
			}
			gti.RowFilter = "";

			try
			{
				mainCharge = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(20351)]);
			}
			catch
			{
			}
			try
			{
				extraCharge = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(20298)]);
			}
			catch
			{
			}
			taxRate = 0;
			try
			{
				taxRate = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(17250)]);
			}
			catch
			{
			}

			// Charges and net are multiplied by gud before rounding, and the net is first rounded
			// to 9 places, then to FrmMain.piDecimal. For example, net 180 with gud 2 gives 360.
			guc = Convert.ToDouble(Math.Round(Convert.ToDecimal(extraCharge * gud), FrmMain.piDecimal, FrmMain.pMRound));
			total = Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Round((total - discountTotal) * gud, 9)), FrmMain.piDecimal, FrmMain.pMRound));

			gub = Convert.ToDouble(Math.Round(Convert.ToDecimal(mainCharge * gud), FrmMain.piDecimal, FrmMain.pMRound));


			// With gvy checked, tax is the header rate applied to the scaled net; otherwise the
			// unscaled line tax sum is multiplied by gud. The header rate is read above even when
			// this branch ignores it.
			if (gvy.Checked == true)
			{
				if (checkBox1.Checked == true)
				{
					gua = Convert.ToDouble(Math.Round(Convert.ToDecimal(total * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					gua = Convert.ToDouble(Math.Round(Convert.ToDecimal(total - total / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
				}
			}
			else
			{
				gua = Convert.ToDouble(Math.Round(Convert.ToDecimal(taxTotal * gud), FrmMain.piDecimal, FrmMain.pMRound));
			}

			// gty becomes the scaled grand total including both charges, with tax added only when
			// checkBox1 is checked.
			if (checkBox1.Checked == true)
			{
				gty = Convert.ToDouble(Math.Round(Convert.ToDecimal(total + gua + gub + guc), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				gty = Convert.ToDouble(Math.Round(Convert.ToDecimal(total + gub + guc), FrmMain.piDecimal, FrmMain.pMRound));
			}
		}


		/// <summary>
		/// Like CalculateTotals, but each line amount is first rebuilt as quantity × price, rounded, and stored
		/// back into the row. Any change to quantity or price is therefore reflected before
		/// totalling.
		/// </summary>
		private void RecalculateTotals()
		{
			int lastIndex;
			double amount;
			double taxable;
			double discount;
			double discountRate;
			double tax;
			double taxRate;
			double price;
			double quantity;
			double componentQuantity;
			double charges;
			int i;
			string sItemCode;


			charges = 0;
			gty = 0;
			gtz = 0;
			gua = 0;

			// The count comes from the binding manager of gti. A lastIndex of -1 means no lines,
			// and then only the header charges reach the totals.
			lastIndex = this.BindingContext[gti].Count - 1;
			if (lastIndex != -1)
			{
				for (i = 0; i <= lastIndex; i++)
				{
					amount = 0;
					discountRate = 0;
					discount = 0;
					tax = 0;
					taxRate = 0;
					price = 0;
					quantity = 0;
					try
					{
						quantity = (double)(gti[i][bv.axad(16602)]);
					}
					catch
					{
					}
					try
					{
						price = (double)(gti[i][bv.axad(18361)]);
					}
					catch
					{
					}
					try
					{
						// For example, 3 × 10 gives 30. The stored amount is overwritten even when
						// it held something else. A product too large for decimal leaves amount at
						// 0, and 0 is then stored.
						amount = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * price), FrmMain.piDecimal, FrmMain.pMRound));
					}
					catch
					{
					}
					gti[i][bv.axad(18336)] = amount;
					gti[i].EndEdit();
					try
					{
						discountRate = (double)(gti[i][bv.axad(16512)]);
					}
					catch
					{
					}
					try
					{
						taxRate = (double)(gti[i][bv.axad(17250)]);
					}
					catch
					{
					}
					if (amount != 0)
					{
						gty += amount;
						if (discountRate != 0)
						{
							// Here the rate-based discount is rounded as a double directly, not
							// through decimal as in the other two methods.
							discount = Math.Round(amount * discountRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
						}
						else
						{
							try
							{
								discount = (double)(gti[i][bv.axad(16555)]);
							}
							catch
							{
							}
						}
						gtz += discount;
						if (taxRate != 0)
						{
							if (checkBox1.Checked == true)
							{
								tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
							}
							else
							{
								taxable = amount - discount;
								tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(taxable - taxable / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
							}
						}
						gua += tax;
					}
				}
			}
			try
			{
				charges = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(20351)]);
			}
			catch
			{
			}
			try
			{
				charges += (double)(gvs[this.BindingContext[gvs].Position][bv.axad(20298)]);
			}
			catch
			{
			}
			// The combined charges are stored in header column bv.axad(57232). Below, gub receives
			// this combined sum, whereas CalculateTotals gives gub only the first charge.
			gvs[this.BindingContext[gvs].Position][bv.axad(57232)] = charges;
			// Unlike CalculateTotals, this method does not compare the tax with the stored header
			// tax, and it does not write gty, gua or gtz back to the header row.
			if (gvy.Checked == true)
			{
				taxRate = 0;
				try
				{
					taxRate = (double)(gvs[this.BindingContext[gvs].Position][bv.axad(17250)]);
				}
				catch
				{
				}
				if (checkBox1.Checked == true)
				{
					gua = Math.Round((gty - gtz) * taxRate / 100, FrmMain.piDecimal, FrmMain.pMRound);

				}
				else
				{
					taxable = gty - gtz;
					gua = Convert.ToDouble(Math.Round(Convert.ToDecimal(taxable - taxable / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
				}
			}

			gzm.Text = gua.ToString(bv.axad(18363));
			gzl.Text = gtz.ToString(bv.axad(18363));
			gzk.Text = charges.ToString(bv.axad(18363));

			gub = charges;

			if (checkBox1.Checked == true)
			{
				gty = Convert.ToDouble(Math.Round(Convert.ToDecimal(gty - gtz + gua + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				gty = Convert.ToDouble(Math.Round(Convert.ToDecimal(gty - gtz + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}

			gzj.Text = gty.ToString(bv.axad(18363));


			// Same component pass as in CalculateTotals. The outer loop re-reads the binding
			// count, while the inner loop uses lastIndex captured before the amount edits.
			for (i = 0; i < this.BindingContext[gti].Count; i++)
			{
				quantity = 0;
				componentQuantity = 0;
				sItemCode = "";
				try
				{
					quantity = (double)(gti[i][bv.axad(16602)]);
				}
				catch
				{
				}
				if ((gti[i][bv.axad(33108)].ToString().Trim() == bv.axad(18216)) && (quantity > 0))
				{
					sItemCode = gti[i][bv.axad(4542)].ToString();
					for (int j = 0; j <= lastIndex; j++)
					{
						if (gti[j][bv.axad(33428)].ToString().Trim() == sItemCode)
						{
							try
							{
								componentQuantity = (double)(gti[j][bv.axad(53563)]);
							}
							catch
							{
								componentQuantity = 0;
							}

							if (componentQuantity > 0)
							{
								gti[j][bv.axad(16602)] = quantity * componentQuantity;
								gti[j][bv.axad(18279)] = gti[i][bv.axad(18279)];
								gti[j].EndEdit();
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Selects the report last saved under this.Text + bv.axad(85031), the key heh saves under.
		/// FindString matches by prefix, and with no match the first item is chosen. An empty list
		/// leaves the selection as it is.
		/// </summary>
		private void SelectLastReport()
		{
			string sReportName;

			if (gxl.Items.Count <= 0)
			{
				return;
			}

			sReportName = gtl.GetLastReport(this.Text + bv.axad(85031));

			gxl.SelectedIndex = gxl.FindString(sReportName);
			if (gxl.SelectedIndex == -1)
			{
				gxl.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Prints or previews the report chosen in gxl. gst is rebuilt only when the chosen text
		/// differs from hct, so repeated prints of the same choice reuse gst and only refill its
		/// data.
		/// </summary>
		private void heh()
		{

			if (gxl.SelectedIndex == -1)
			{
				return;
			}

			Cursor c;
			c = Cursors.WaitCursor;

			DevExpress.XtraReports.UI.ReportPrintTool printTool;

			Cursor.Current = c;


			if (hct != gxl.Text)
			{
				hct = gxl.Text;
				// The choice is saved under the key SelectLastReport reads. SelectedValue must
				// parse as an Int32, or Parse throws before gst is built.
				gtl.SaveLastReport(this.Text + bv.axad(85031), gxl.Text);
				gst = new DevExpress.XtraReports.UI.XtraReport();
				gtl.CreateReport(gst, Int32.Parse(gxl.SelectedValue.ToString()));
			}

			// The report tag picks the data feed: two tags bind to gyk with a fixed member, one
			// tag uses FillPrintRows, and all others use FillReportRows over gxk.
			if (gst.Tag.ToString() == bv.axad(64398) | gst.Tag.ToString() == bv.axad(64388))
			{
				FillSummaryPrint();
				gst.DataSource = gyk;
				gst.DataMember = bv.axad(64432);
			}
			else
			{
				if (gst.Tag.ToString() == bv.axad(18608))
				{
					FillPrintRows();
				}
				else
				{
					FillReportRows();
				}

				gst.DataSource = gxk;
			}

			// Passing false to CreateDocument builds the pages in the foreground before any dialog
			// opens.
			printTool = new DevExpress.XtraReports.UI.ReportPrintTool(gst);
			printTool.Report.CreateDocument(false);

			// gtt picks the print dialog over a preview. The print tool is disposed afterwards,
			// but gst stays for the next call.
			if (gtt == true)
			{
				Cursor.Current = Cursors.Default;
				printTool.PrintDialog();
			}
			else
			{
				printTool.ShowPreviewDialog();
			}
			printTool.Dispose();
		}

		/// <summary>
		/// Fills gxk with page rows for the current header: header fields go into every page row,
		/// line fields into columns suffixed 1 to FrmMain.piReportLine, and totals only into the
		/// last row. CalculateReportTotals must run first because the totals come from gty, gua,
		/// gtz and gub.
		/// </summary>
		private void FillReportRows()
		{
			int reportRow;
			int customerRow;
			int lineOnPage;
			int currentRow;
			int lastRow;
			int foundRow;
			int pageNo;
			int lineNo;
			int lineCount;
			double quantity;
			double discount;
			double amount;
			double netTotal;
			double grossTotal;
			double quantityTotal = 0;
			double packTotal = 0;
			bool useLineNet;
			string sCustomerName;
			string sDescription;
			string sAddress;
			string sItemColumn;
			string sDescriptionColumn;
			string sUnitColumn;
			string sQuantityColumn;
			string sPriceColumn;
			string sDiscountColumn;
			string sNetColumn;
			string sAmountColumn;
			string sLineNoColumn;
			string sPackColumn;

			CalculateReportTotals();
			FrmMain.SetReportLines(gst);

			try
			{
				// The table bv.axad(58688) of gvw is emptied before rows are added. Any exception
				// here, such as when that table does not exist, is swallowed.
				gvw.Tables[bv.axad(58688)].Clear();
			}
			catch
			{
			}
			pageNo = 1;
			// Start and end are both the current header position, so the loop body runs exactly
			// once.
			lastRow = this.BindingContext[gvs].Position;
			currentRow = lastRow;
			sCustomerName = "";
			sDescription = "";
			sAddress = "";
			while (currentRow <= lastRow)
			{
				this.BindingContext[gxk].AddNew();
				reportRow = this.BindingContext[gxk].Position;
				customerRow = gvt.Find(gvs[currentRow][bv.axad(18157)]);
				FrmMain.SetCompanyAddress(gxk[reportRow].Row);

				// hcr is searched only when the header's bv.axad(20014) value is non-blank. With
				// no match, the three strings stay empty.
				if (!string.IsNullOrEmpty(gvs[currentRow][bv.axad(20014)].ToString().Trim()))
				{
					foundRow = hcr.Find(gvs[currentRow][bv.axad(20014)]);
					if (foundRow != -1)
					{
						sCustomerName = hcr[foundRow][bv.axad(18436)].ToString();
						sDescription = hcr[foundRow][bv.axad(58745)].ToString();
						sAddress = hcr[foundRow][bv.axad(58743)].ToString();
					}
				}

				gxk[reportRow][bv.axad(58729)] = gvs[currentRow][bv.axad(32867)];
				gxk[reportRow][bv.axad(58726)] = gvs[currentRow][bv.axad(36810)];
				gxk[reportRow][bv.axad(4345)] = gvs[currentRow][bv.axad(4345)];
				gxk[reportRow][bv.axad(18157)] = gvs[currentRow][bv.axad(18157)];
				gxk[reportRow][bv.axad(4334)] = gvs[currentRow][bv.axad(4334)];
				gxk[reportRow][bv.axad(32867)] = gvs[currentRow][bv.axad(32867)];
				gxk[reportRow][bv.axad(32655)] = gvs[currentRow][bv.axad(32655)];
				gxk[reportRow][bv.axad(20122)] = gvs[currentRow][bv.axad(20122)];
				gxk[reportRow][bv.axad(36810)] = gvs[currentRow][bv.axad(36810)];
				gxk[reportRow][bv.axad(18210)] = gvs[currentRow][bv.axad(18210)];
				gxk[reportRow][bv.axad(16655)] = gvs[currentRow][bv.axad(16655)];
				gxk[reportRow][bv.axad(18092)] = gvs[currentRow][bv.axad(18092)];
				gxk[reportRow][bv.axad(19669)] = gvs[currentRow][bv.axad(19669)];
				gxk[reportRow][bv.axad(20148)] = gvs[currentRow][bv.axad(20148)];
				gxk[reportRow][bv.axad(20221)] = gvs[currentRow][bv.axad(20221)];
				gxk[reportRow][bv.axad(20400)] = FrmMain.GetDescription(gvs[currentRow][bv.axad(20400)].ToString().Trim(), gug);
				gxk[reportRow][bv.axad(58632)] = gvs[currentRow][bv.axad(20014)];
				gxk[reportRow][bv.axad(20014)] = sCustomerName;
				gxk[reportRow][bv.axad(58631)] = sDescription;
				gxk[reportRow][bv.axad(58673)] = sAddress;
				gxk[reportRow][bv.axad(18224)] = FrmMain.GetDescription(gvs[currentRow][bv.axad(18224)].ToString().Trim(), gvc);
				gxk[reportRow][bv.axad(33737)] = gvs[currentRow][bv.axad(33737)];
				gxk[reportRow][bv.axad(33685)] = gvs[currentRow][bv.axad(33685)];
				gxk[reportRow][bv.axad(33542)] = gvs[currentRow][bv.axad(33542)];
				gxk[reportRow][bv.axad(58659)] = gvs[currentRow][bv.axad(57267)];
				gxk[reportRow][bv.axad(58834)] = gvs[currentRow][bv.axad(57256)];

				if (customerRow != -1)
				{
					FrmMain.SetCustomerAddress(gxk[reportRow].Row, gvt[customerRow].Row);
				}
				FrmMain.SetShipAddress(gxk[reportRow].Row, gvs[currentRow].Row);

				// lineCount counts lines passing the filter bv.axad(343400). The filter is cleared
				// at once so the loop below walks every line.
				gti.RowFilter = bv.axad(343400);
				lineCount = gti.Count;
				gti.RowFilter = "";
				lineOnPage = 1;
				netTotal = 0;
				grossTotal = 0;

				lineNo = 1;
				for (int i = 0; i < gti.Count; i++)
				{

					// Lines whose bv.axad(33108) value equals bv.axad(64267) are skipped and
					// advance neither lineNo nor lineOnPage.
					if (gti[i][bv.axad(33108)].ToString().Trim() != bv.axad(64267))
					{
						// The third line on a page writes to bv.axad(4542) + "3" and so on. The
						// report table must have these columns up to FrmMain.piReportLine, or the
						// assignments throw.
						sItemColumn = bv.axad(4542) + lineOnPage.ToString();
						sDescriptionColumn = bv.axad(4525) + lineOnPage.ToString();
						sUnitColumn = bv.axad(18387) + lineOnPage.ToString();
						sQuantityColumn = bv.axad(16602) + lineOnPage.ToString();
						sPriceColumn = bv.axad(18361) + lineOnPage.ToString();
						sDiscountColumn = bv.axad(16555) + lineOnPage.ToString();
						sNetColumn = bv.axad(18336) + lineOnPage.ToString();
						sAmountColumn = bv.axad(58829) + lineOnPage.ToString();
						sLineNoColumn = bv.axad(58821) + lineOnPage.ToString();
						sPackColumn = bv.axad(17936) + lineOnPage.ToString();

						gxk[reportRow][sItemColumn] = gti[i][bv.axad(4542)];
						gxk[reportRow][sDescriptionColumn] = gti[i][bv.axad(4525)];
						gxk[reportRow][sUnitColumn] = FrmMain.GetDescription(gti[i][bv.axad(18387)].ToString().Trim(), guv);

						try
						{
							quantity = (double)(gti[i][bv.axad(16602)]);
						}
						catch
						{
							quantity = 0;
						}

						// The unit description is appended after bv.axad(4589) unless
						// FrmMain.pbIsQuantityOnly is set.
						if (FrmMain.pbIsQuantityOnly)
						{
							gxk[reportRow][sQuantityColumn] = quantity.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							gxk[reportRow][sQuantityColumn] = quantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + gxk[reportRow][sUnitColumn].ToString().Trim();
						}

						quantityTotal += quantity;

						try
						{
							// From here on, quantity holds the price, and later the pack count.
							quantity = (double)(gti[i][bv.axad(18361)]);
						}
						catch
						{
							quantity = 0;
						}

						gxk[reportRow][sPriceColumn] = quantity.ToString(FrmMain.pszNumberF000);

						try
						{
							discount = (double)(gti[i][bv.axad(16555)]);
						}
						catch
						{
							discount = 0;
						}

						gxk[reportRow][sDiscountColumn] = discount.ToString(bv.axad(18363));

						try
						{
							amount = (double)(gti[i][bv.axad(18336)]);
						}
						catch
						{
							amount = 0;
						}
						// The amount column gets the stored line amount and the net column gets
						// that amount minus the line discount. grossTotal and netTotal sum these
						// values per header.
						gxk[reportRow][sAmountColumn] = amount.ToString(bv.axad(18363));
						grossTotal += amount;
						amount = amount - discount;

						netTotal += amount;
						gxk[reportRow][sNetColumn] = amount.ToString(bv.axad(18363));

						gxk[reportRow][sLineNoColumn] = lineNo.ToString();
						// Pack text is written only for lines of type bv.axad(64356) or
						// bv.axad(33145). A failed Double.Parse gives 0, which is still added. A
						// line unit equal to the item's bv.axad(18387) unit in gvr shows the
						// bv.axad(58779) description, any other shows the item's unit, and no gvr
						// match leaves the column unset.
						if ((gti[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (gti[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
						{

							try
							{
								quantity = Double.Parse(gti[i][bv.axad(16636)].ToString());
							}
							catch
							{
								quantity = 0;
							}
							packTotal += quantity;

							foundRow = gvr.Find(gti[i][bv.axad(4542)]);
							if (foundRow != -1)
							{
								if (gti[i][bv.axad(18387)].ToString().Trim() == gvr[foundRow][bv.axad(18387)].ToString().Trim())
								{
									gxk[reportRow][sPackColumn] = quantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(gvr[foundRow][bv.axad(58779)].ToString().Trim(), guv);
								}
								else
								{
									gxk[reportRow][sPackColumn] = quantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(gvr[foundRow][bv.axad(18387)].ToString().Trim(), guv);
								}
							}
						}


						if ((lineOnPage == FrmMain.piReportLine) & (lineCount > lineNo))
						{
							// The full row gets its page number and is committed, and the new row
							// repeats the header fields and addresses. lineOnPage is set to 0 so
							// the increment below makes it 1.
							gxk[reportRow].EndEdit();
							gxk[reportRow][bv.axad(58857)] = pageNo;
							gxk[reportRow].EndEdit();
							pageNo++;
							this.BindingContext[gxk].AddNew();
							reportRow = this.BindingContext[gxk].Position;
							FrmMain.SetCompanyAddress(gxk[reportRow].Row);
							gxk[reportRow][bv.axad(58729)] = gvs[currentRow][bv.axad(32867)];
							gxk[reportRow][bv.axad(58726)] = gvs[currentRow][bv.axad(36810)];
							gxk[reportRow][bv.axad(4345)] = gvs[currentRow][bv.axad(4345)];
							gxk[reportRow][bv.axad(18157)] = gvs[currentRow][bv.axad(18157)];
							gxk[reportRow][bv.axad(4334)] = gvs[currentRow][bv.axad(4334)];
							gxk[reportRow][bv.axad(32867)] = gvs[currentRow][bv.axad(32867)];
							gxk[reportRow][bv.axad(32655)] = gvs[currentRow][bv.axad(32655)];
							gxk[reportRow][bv.axad(20122)] = gvs[currentRow][bv.axad(20122)];
							gxk[reportRow][bv.axad(36810)] = gvs[currentRow][bv.axad(36810)];
							gxk[reportRow][bv.axad(18210)] = gvs[currentRow][bv.axad(18210)];
							gxk[reportRow][bv.axad(16655)] = gvs[currentRow][bv.axad(16655)];
							gxk[reportRow][bv.axad(18092)] = gvs[currentRow][bv.axad(18092)];
							gxk[reportRow][bv.axad(19669)] = gvs[currentRow][bv.axad(19669)];
							gxk[reportRow][bv.axad(20148)] = gvs[currentRow][bv.axad(20148)];
							gxk[reportRow][bv.axad(20221)] = gvs[currentRow][bv.axad(20221)];
							gxk[reportRow][bv.axad(20400)] = FrmMain.GetDescription(gvs[currentRow][bv.axad(20400)].ToString().Trim(), gug);
							gxk[reportRow][bv.axad(58632)] = gvs[currentRow][bv.axad(20014)];
							gxk[reportRow][bv.axad(20014)] = sCustomerName;
							gxk[reportRow][bv.axad(58631)] = sDescription;
							gxk[reportRow][bv.axad(58673)] = sAddress;
							gxk[reportRow][bv.axad(33737)] = gvs[currentRow][bv.axad(33737)];
							gxk[reportRow][bv.axad(33685)] = gvs[currentRow][bv.axad(33685)];
							gxk[reportRow][bv.axad(33542)] = gvs[currentRow][bv.axad(33542)];
							gxk[reportRow][bv.axad(58659)] = gvs[currentRow][bv.axad(57267)];
							gxk[reportRow][bv.axad(58834)] = gvs[currentRow][bv.axad(57256)];

							if (customerRow != -1)
							{
								FrmMain.SetCustomerAddress(gxk[reportRow].Row, gvt[customerRow].Row);
							}
							FrmMain.SetShipAddress(gxk[reportRow].Row, gvs[currentRow].Row);
							lineOnPage = 0;
						}
						lineOnPage++;
						lineNo++;
					}
				}

				try
				{
					// A missing or non-bool flag counts as false.
					useLineNet = (bool)(gvs[currentRow][bv.axad(16780)]);
				}
				catch
				{
					useLineNet = false;
				}

				// Unless the line-net flag is set and the second flag is clear, the net is taken
				// from the header totals (gty - gua) instead of the sum of line nets. An empty
				// second field counts as clear.
				if ((useLineNet == false) | ((gvs[currentRow][bv.axad(57230)] is bool) && (bool)(gvs[currentRow][bv.axad(57230)])))
				{
					netTotal = gty - gua;
				}

				// Totals go only into the final page row, and quantityTotal and packTotal cover
				// all pages. The grand total is also passed as text to gtl.StrNumber.
				gxk[reportRow][bv.axad(20351)] = gub;
				gxk[reportRow][bv.axad(33326)] = gua;
				gxk[reportRow][bv.axad(57317)] = gtz;
				gxk[reportRow][bv.axad(58762)] = netTotal;
				gxk[reportRow][bv.axad(18120)] = gty;
				gxk[reportRow][bv.axad(58458)] = grossTotal;
				gxk[reportRow][bv.axad(58857)] = pageNo;
				gxk[reportRow][bv.axad(58461)] = gtl.StrNumber(gty.ToString());
				gxk[reportRow][bv.axad(58443)] = quantityTotal;
				gxk[reportRow][bv.axad(58439)] = packTotal;
				gxk[reportRow][bv.axad(58813)] = gty;
				gxk[reportRow][bv.axad(58792)] = gua;
				try
				{
					// An EndEdit failure is shown in a message box, and the loop still ends
					// because currentRow advances regardless.
					gxk[reportRow].EndEdit();
				}
				catch (Exception t)
				{
					MessageBox.Show(t.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}

				currentRow++;
			}
		}
	}
}
