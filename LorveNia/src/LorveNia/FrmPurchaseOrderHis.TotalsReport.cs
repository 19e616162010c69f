/*
 * Computes purchase order totals from the rows of dvPurchaseDetail and shows them in four labels.
 * It also pushes each qualifying parent row's quantity, scaled by a factor, onto the rows linked
 * to it. It then fills report data for the header row currently shown, either one detail row per
 * grid line or numbered line slots spread across page rows. PrintReport picks the fill method from
 * the report's Tag. Both fill methods read grandTotal, taxTotal, discountTotal and chargeTotal as
 * they stand, so one of the two recalculation methods must have run for the current order first.
 * The remaining handlers mark the form as edited on memo keystrokes and reformat six numeric text
 * boxes.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.UI;


namespace LorveNia
{
    public partial class FrmPurchaseOrderHis : MDIForm
    {
		/// <summary>
		/// Recomputes order totals from the stored line amounts without rewriting them: grandTotal ends as
		/// the grand total, discountTotal the discount total, taxTotal the tax, chargeTotal the charges. The second loop
		/// then copies each parent row's quantity, scaled by a conversion factor, into rows whose
		/// link column holds the parent's item number.
		/// </summary>
		private void RecalculateTotals()
		{
			// savedTax holds the header's stored tax. It is read after the line totals are known,
			// so it can replace a computed tax that differs from it by less than 1.
			double savedTax = 0;
			double charges = 0;
			string itemNumber = "";
			// FillPagedReport and FillLineReport read these shared fields directly, so they are
			// reset before any row is summed.
			this.grandTotal = 0;
			this.discountTotal = 0;
			this.taxTotal = 0;
			for (int row = 0; row < this.dvPurchaseDetail.Count; row++)
			{
				double amount = 0;
				double discountRate = 0;
				double amountDiscount = 0;
				double tax = 0;
				double taxRate = 0;
				// The (double) cast unboxes the cell. A DBNull or non-double value throws, and the
				// empty catch leaves amount at 0, so that row adds nothing to any total.
				try
				{
					amount = (double)this.dvPurchaseDetail[row][bv.axad(18336)];
				}
				catch
				{
				}
				try
				{
					discountRate = (double)this.dvPurchaseDetail[row][bv.axad(16512)];
				}
				catch
				{
				}
				try
				{
					taxRate = (double)this.dvPurchaseDetail[row][bv.axad(17250)];
				}
				catch
				{
				}
				// A row with a zero amount is skipped entirely, along with its discount and tax,
				// even if a fixed discount amount is stored on it.
				if (amount != 0)
				{
					this.grandTotal += amount;
					// A nonzero percentage takes precedence over the stored discount amount:
					// amount 250 at 4% gives 10, whatever amount is stored. The stored amount is
					// used only when the percentage is 0 or unreadable.
					if (discountRate != 0)
					{
						amountDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							amountDiscount = (double)this.dvPurchaseDetail[row][bv.axad(16555)];
						}
						catch
						{
						}
					}
					this.discountTotal += amountDiscount;
					if (taxRate != 0)
					{
						// checkBox1 decides how tax relates to the amount. When checked, tax is
						// added on top: net 100 at 10% gives 10. When unchecked, the net already
						// contains the tax and only the embedded part is extracted: net 110 at 10%
						// gives 110 - 110/1.1 = 10.
						if (checkBox1.Checked)
						{
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - amountDiscount) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							double net = amount - amountDiscount;
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(net - net / ((double)1 + (taxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					this.taxTotal += tax;
				}
			}
			// Two header columns are summed into charges. If the first read fails, the second
			// still adds; if the second fails, the first stands alone.
			try
			{
				// The binding manager's Position selects the header row on screen. The charge
				// reads and the header tax rate all use that row.
				charges = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(20351)];
			}
			catch
			{
			}
			try
			{
				charges += (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(97922)];
			}
			catch
			{
			}
			// When chkIsTaxInclusive is checked, one tax is computed on the whole order using the header rate,
			// and it replaces the sum of the per-line taxes.
			if (this.chkIsTaxInclusive.Checked)
			{
				double taxRate = 0;
				try
				{
					taxRate = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(17250)];
				}
				catch
				{
				}
				if (checkBox1.Checked)
				{
					// Applies the same two tax formulas as the line loop, now to grandTotal minus
					// discountTotal, which at this point still hold the raw line sums.
					this.taxTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal((this.grandTotal - this.discountTotal) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					double net = this.grandTotal - this.discountTotal;
					this.taxTotal = Math.Round(net - net / ((double)1 + (taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound);
				}
			}
			try
			{
				savedTax = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(97846)];
			}
			catch
			{
			}
			// A computed tax within 1 of the stored tax, in either direction, is replaced by the
			// stored value. For example, computed 12.34 with stored 12.35 gives 12.35, while
			// stored 14.00 keeps 12.34. An unreadable stored tax stays 0, so only a computed tax
			// between 0 and 1 snaps to 0.
			if (savedTax > this.taxTotal && savedTax - this.taxTotal < 1 || savedTax < this.taxTotal && this.taxTotal - savedTax < 1)
			{
				this.taxTotal = savedTax;
			}
			this.lblUnits.Text = this.taxTotal.ToString(bv.axad(18363));
			this.lblLocation.Text = this.discountTotal.ToString(bv.axad(18363));
			this.lblAmount.Text = charges.ToString(bv.axad(18363));
			this.chargeTotal = charges;
			if (checkBox1.Checked)
			{
				this.grandTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.grandTotal - this.discountTotal + this.taxTotal + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				this.grandTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.grandTotal - this.discountTotal + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			this.lblTaxAmount.Text = this.grandTotal.ToString(bv.axad(18363));
			// This loop changes only quantities, and it runs after the totals, so the totals above
			// reflect the quantities as they were before it.
			for (int parent = 0; parent < this.dvPurchaseDetail.Count; parent++)
			{
				double qty = 0;
				double convFactor = 0;
				itemNumber = "";
				try
				{
					qty = (double)this.dvPurchaseDetail[parent][bv.axad(16602)];
				}
				catch
				{
				}
				// A row is a parent only when its marker column matches the compared value and its
				// quantity is above 0. A zero or unreadable quantity leaves its linked rows
				// untouched.
				if (this.dvPurchaseDetail[parent][bv.axad(33108)].ToString().Trim() == bv.axad(18216) & qty > 0)
				{
					itemNumber = this.dvPurchaseDetail[parent][bv.axad(4542)].ToString();
					for (int child = 0; child < this.dvPurchaseDetail.Count; child++)
					{
						if (this.dvPurchaseDetail[child][bv.axad(33428)].ToString().Trim() == itemNumber)
						{
							try
							{
								convFactor = (double)this.dvPurchaseDetail[child][bv.axad(53563)];
							}
							catch
							{
								convFactor = 0;
							}
							// A child whose conversion factor is 0, negative or unreadable keeps
							// its quantity. Otherwise it receives parent quantity times factor (3
							// times 12 gives 36) plus the parent's value in one more column.
							if (convFactor > 0)
							{
								this.dvPurchaseDetail[child][bv.axad(16602)] = qty * convFactor;
								this.dvPurchaseDetail[child][bv.axad(18279)] = this.dvPurchaseDetail[parent][bv.axad(18279)];
								// EndEdit commits each changed child row before the scan moves on.
								this.dvPurchaseDetail[child].EndEdit();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like RecalculateTotals, but first rewrites each line's amount as quantity times unit price, rounded,
		/// and it does not snap taxTotal to the stored tax. An empty grid (lastRow -1) skips the line
		/// loop, leaving only the charges.
		/// </summary>
		private void RecalculateLineAmounts()
		{
			int lastRow = this.BindingContext[this.dvPurchaseDetail].Count - 1;
			double charges = 0;
			string itemNumber = "";
			this.grandTotal = 0;
			this.discountTotal = 0;
			this.taxTotal = 0;
			if (lastRow != -1)
			{
				for (int row = 0; row <= lastRow; row++)
				{
					double amount = 0;
					double discountRate = 0;
					double amountDiscount = 0;
					double tax = 0;
					double taxRate = 0;
					double unitPrice = 0;
					double qty = 0;
					try
					{
						qty = (double)this.dvPurchaseDetail[row][bv.axad(16602)];
					}
					catch
					{
					}
					try
					{
						unitPrice = (double)this.dvPurchaseDetail[row][bv.axad(18361)];
					}
					catch
					{
					}
					try
					{
						// The product passes through decimal for rounding, so 3 x 19.99 gives
						// 59.97. A product that decimal cannot hold makes Convert.ToDecimal throw,
						// and amount stays 0.
						amount = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
					}
					catch
					{
					}
					// The amount is written back and committed for every row, including 0 when
					// quantity or unit price is unreadable, replacing whatever amount the row held
					// before.
					this.dvPurchaseDetail[row][bv.axad(18336)] = amount;
					this.dvPurchaseDetail[row].EndEdit();
					try
					{
						discountRate = (double)this.dvPurchaseDetail[row][bv.axad(16512)];
					}
					catch
					{
					}
					try
					{
						taxRate = (double)this.dvPurchaseDetail[row][bv.axad(17250)];
					}
					catch
					{
					}
					// From here the summing follows RecalculateTotals, but it uses the amount just
					// written rather than the stored one.
					if (amount != 0)
					{
						this.grandTotal += amount;
						if (discountRate != 0)
						{
							// This rounds the double directly, where RecalculateTotals rounds through decimal,
							// so a midpoint value can round differently between the two methods.
							amountDiscount = Math.Round(amount * discountRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
						}
						else
						{
							try
							{
								amountDiscount = (double)this.dvPurchaseDetail[row][bv.axad(16555)];
							}
							catch
							{
							}
						}
						this.discountTotal += amountDiscount;
						if (taxRate != 0)
						{
							if (checkBox1.Checked)
							{
								tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - amountDiscount) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
							}
							else
							{
								double net = amount - amountDiscount;
								tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(net - net / ((double)1 + (taxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
							}
						}
						this.taxTotal += tax;
					}
				}
			}
			try
			{
				charges = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(20351)];
			}
			catch
			{
			}
			try
			{
				charges += (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(97922)];
			}
			catch
			{
			}
			if (this.chkIsTaxInclusive.Checked)
			{
				double taxRate = 0;
				try
				{
					taxRate = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position][bv.axad(17250)];
				}
				catch
				{
				}
				if (checkBox1.Checked)
				{
					// This add-on-top branch rounds the double directly, while the other branch
					// goes through decimal.
					this.taxTotal = Math.Round((this.grandTotal - this.discountTotal) * taxRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
				}
				else
				{
					double net = this.grandTotal - this.discountTotal;
					this.taxTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(net - net / ((double)1 + (taxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
				}
			}
			this.lblUnits.Text = this.taxTotal.ToString(bv.axad(18363));
			this.lblLocation.Text = this.discountTotal.ToString(bv.axad(18363));
			this.lblAmount.Text = charges.ToString(bv.axad(18363));
			this.chargeTotal = charges;
			if (checkBox1.Checked)
			{
				this.grandTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.grandTotal - this.discountTotal + this.taxTotal + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				this.grandTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.grandTotal - this.discountTotal + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			this.lblTaxAmount.Text = this.grandTotal.ToString(bv.axad(18363));
			// Quantities pushed to linked rows here do not change those rows' amounts in this
			// call. Their amounts were set in the first loop from the earlier quantities and are
			// recomputed on the next call.
			for (int parent = 0; parent <= lastRow; parent++)
			{
				double qty = 0;
				double convFactor = 0;
				itemNumber = "";
				try
				{
					qty = (double)this.dvPurchaseDetail[parent][bv.axad(16602)];
				}
				catch
				{
				}
				if (this.dvPurchaseDetail[parent][bv.axad(33108)].ToString().Trim() == bv.axad(18216) & qty > 0)
				{
					itemNumber = this.dvPurchaseDetail[parent][bv.axad(4542)].ToString();
					for (int child = 0; child <= lastRow; child++)
					{
						if (this.dvPurchaseDetail[child][bv.axad(33428)].ToString().Trim() == itemNumber)
						{
							try
							{
								convFactor = (double)this.dvPurchaseDetail[child][bv.axad(53563)];
							}
							catch
							{
								convFactor = 0;
							}
							if (convFactor > 0)
							{
								this.dvPurchaseDetail[child][bv.axad(16602)] = qty * convFactor;
								this.dvPurchaseDetail[child][bv.axad(18279)] = this.dvPurchaseDetail[parent][bv.axad(18279)];
								this.dvPurchaseDetail[child].EndEdit();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Restores the report choice that PrintReport saved under the form's text plus a fixed
		/// suffix. FindString returns the first item that starts with the saved name, ignoring
		/// case. If nothing matches, the first entry is selected; an empty list is left unselected.
		/// </summary>
		private void RestoreLastReport()
		{
			string lastReport = "";
			int itemCount = this.cmbFooter.Items.Count;
			if (itemCount > 0)
			{
				lastReport = this.MyGeneralPurpose.GetLastReport(this.Text + bv.axad(85031));
				this.cmbFooter.SelectedIndex = this.cmbFooter.FindString(lastReport);
				if (this.cmbFooter.SelectedIndex == -1)
				{
					this.cmbFooter.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// The report layout is rebuilt only when the selected name differs from qnm, the name
		/// built last time, so repeated prints reuse qdg. The data is refilled on every call.
		/// </summary>
		private void PrintReport()
		{
			Cursor.Current = Cursors.WaitCursor;
			bool reportChanged = this.qnm != this.cmbFooter.Text;
			if (reportChanged)
			{
				this.qnm = this.cmbFooter.Text;
				this.MyGeneralPurpose.SaveLastReport(this.Text + bv.axad(85031), this.cmbFooter.Text);
				// A fresh XtraReport replaces the previous one, and CreateReport loads the layout
				// for the selected value parsed as an integer. Its Tag then picks the branch
				// below.
				this.qdg = new DevExpress.XtraReports.UI.XtraReport();
				this.MyGeneralPurpose.CreateReport(this.qdg, int.Parse(this.cmbFooter.SelectedValue.ToString()));
			}
			// The report's Tag decides its shape: two tags use the line-per-row dataset (FillLineReport),
			// while the others use the paged dataset (FillPagedReport). The boolean says whether item pictures
			// are loaded.
			if (this.qdg.Tag.ToString() == bv.axad(64398) | this.qdg.Tag.ToString() == bv.axad(64388))
			{
				this.FillLineReport(false);
				this.qdg.DataSource = this.dsInventoryR1;
				this.qdg.DataMember = bv.axad(112001);
			}
			else if (this.qdg.Tag.ToString() == bv.axad(85029) | this.qdg.Tag.ToString() == bv.axad(85200))
			{
				this.FillLineReport(true);
				this.qdg.DataSource = this.dsInventoryR1;
				this.qdg.DataMember = bv.axad(112001);
			}
			else if (this.qdg.Tag.ToString() == bv.axad(85233))
			{
				this.FillPagedReport(true);
				this.qdg.DataSource = this.dvPOReport;
			}
			else
			{
				this.FillPagedReport(false);
				this.qdg.DataSource = this.dvPOReport;
			}
			// CreateDocument(false) builds the pages before either dialog opens. When qeh is true
			// the print dialog opens directly; otherwise a preview is shown. The tool is disposed
			// after the modal dialog closes.
			ReportPrintTool ReportPrintTool1 = new ReportPrintTool(this.qdg);
			((ILink)ReportPrintTool1.Report).CreateDocument(false);
			if (this.qeh == true)
			{
				Cursor.Current = Cursors.Default;
				ReportPrintTool1.PrintDialog();
			}
			else
			{
				ReportPrintTool1.ShowPreviewDialog();
			}
			ReportPrintTool1.Dispose();
		}

		/// <summary>
		/// Fills dvPOReport for the current header row. Each row holds up to FrmMain.piReportLine lines,
		/// in numbered columns suffixed 1..n, so a long order spreads over several rows, each with
		/// a page number. The loop over itExc runs exactly once.
		/// </summary>
		private void FillPagedReport(bool e)
		{
			XtraReport report = this.qdg;
			FrmMain.SetReportLines(report);
			int rowCount = 0;
			double qtyTotal = 0;
			double valueTotal = 0;
			try
			{
				// A missing table makes the name indexer return null and Clear throw, which the
				// catch ignores.
				this.dsInventory1.Tables[bv.axad(110900)].Clear();
			}
			catch
			{
			}
			// pageNo counts pages for this order. rowCount counts grid rows across all pages and
			// feeds the recResi test below.
			int pageNo = 1;
			int cnt = this.BindingContext[this.dvPurchase].Position;
			int count = cnt;
			for (int itExc = count; itExc <= cnt; itExc = itExc + 1)
			{
				// AddNew on the binding manager appends a row and moves Position to it, so pos
				// indexes the new row.
				this.BindingContext[this.dvPOReport].AddNew();
				int pos = this.BindingContext[this.dvPOReport].Position;
				int pos3 = this.dvPurchase.Find(this.dvPurchase[itExc][bv.axad(18157)]);
				FrmMain.SetCompanyAddress(this.dvPOReport[pos].Row);
				this.dvPOReport[pos][bv.axad(40268)] = this.dvPurchase[itExc][bv.axad(40268)];
				// Reads grid row 0 only when the grid has rows; an empty order gets DBNull.
				this.dvPOReport[pos][bv.axad(99872)] = this.dvPurchaseDetail.Count > 0 ? this.dvPurchaseDetail[0][bv.axad(99872)] : DBNull.Value;
				this.dvPOReport[pos][bv.axad(98009)] = this.dvPurchase[itExc][bv.axad(98009)];
				// The same header value fills two report columns.
				this.dvPOReport[pos][bv.axad(84861)] = this.dvPurchase[itExc][bv.axad(98009)];
				this.dvPOReport[pos][bv.axad(18157)] = this.dvPurchase[itExc][bv.axad(18157)];
				this.dvPOReport[pos][bv.axad(98000)] = this.dvPurchase[itExc][bv.axad(98000)];
				this.dvPOReport[pos][bv.axad(20148)] = this.dvPurchase[itExc][bv.axad(20148)];
				this.dvPOReport[pos][bv.axad(58653)] = this.dvPurchase[itExc][bv.axad(17979)];
				this.dvPOReport[pos][bv.axad(49854)] = this.cmbDocType.Text;
				this.dvPOReport[pos][bv.axad(20400)] = FrmMain.GetDescription(this.dvPurchase[itExc][bv.axad(20400)].ToString().Trim(), this.qfa);
				this.dvPOReport[pos][bv.axad(33737)] = this.dvPurchase[itExc][bv.axad(33737)];
				this.dvPOReport[pos][bv.axad(33685)] = this.dvPurchase[itExc][bv.axad(33685)];
				this.dvPOReport[pos][bv.axad(58659)] = this.dvPurchase[itExc][bv.axad(57267)];
				this.dvPOReport[pos][bv.axad(58834)] = this.dvPurchase[itExc][bv.axad(57256)];
				if (pos3 != -1)
				{
					FrmMain.SetCustomerAddress(this.dvPOReport[pos].Row, this.dvVendor[pos3].Row);
				}
				FrmMain.SetShipAddress(this.dvPOReport[pos].Row, this.dvPurchase[itExc].Row);
				int rNo = 1;
				double subT = 0;
				// recResi is the grid's row count at the start. Compared with rowCount + 1, it
				// tells whether any grid row follows the current one.
				int recResi = this.dvPurchaseDetail.Count;
				for (int row = 0; row < this.dvPurchaseDetail.Count; row++)
				{
					// Rows whose marker equals the compared value get no slot. Every other row
					// writes to columns named as a base name plus rNo, so slot 3 writes to each
					// base name followed by 3.
					if (this.dvPurchaseDetail[row][bv.axad(33108)].ToString().Trim() != bv.axad(64267))
					{
						string fName = bv.axad(4542) + rNo.ToString();
						string fDes = bv.axad(4525) + rNo.ToString();
						string uPrice = bv.axad(18387) + rNo.ToString();
						string qty = bv.axad(16602) + rNo.ToString();
						string convFactor = bv.axad(18361) + rNo.ToString();
						string dis = bv.axad(16555) + rNo.ToString();
						string amt = bv.axad(18336) + rNo.ToString();
						string itemDetail = bv.axad(58876) + rNo.ToString();
						string fValue = bv.axad(17936) + rNo.ToString();
						string rCost = bv.axad(58821) + rNo.ToString();
						string pic = bv.axad(4216) + rNo.ToString();
						this.dvPOReport[pos][fName] = this.dvPurchaseDetail[row][bv.axad(4542)];
						this.dvPOReport[pos][fDes] = this.dvPurchaseDetail[row][bv.axad(4525)];
						this.dvPOReport[pos][uPrice] = FrmMain.GetDescription(this.dvPurchaseDetail[row][bv.axad(18387)].ToString().Trim(), this.qfh);
						this.dvPOReport[pos][itemDetail] = this.dvPurchaseDetail[row][bv.axad(16512)];
						double subT2;
						try
						{
							subT2 = (double)this.dvPurchaseDetail[row][bv.axad(16602)];
						}
						catch
						{
							subT2 = 0;
						}
						// When pbIsQuantityOnly is true, only the formatted quantity is shown.
						// Otherwise a separator and the description written to uPrice above are
						// appended.
						if (FrmMain.pbIsQuantityOnly == true)
						{
							this.dvPOReport[pos][qty] = subT2.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							this.dvPOReport[pos][qty] = subT2.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + this.dvPOReport[pos][uPrice].ToString().Trim();
						}
						// qtyTotal sums the quantities of all non-skipped lines across every page
						// and is written only on the last page row.
						qtyTotal = qtyTotal + subT2;
						try
						{
							subT2 = (double)this.dvPurchaseDetail[row][bv.axad(18361)];
						}
						catch
						{
							subT2 = 0;
						}
						this.dvPOReport[pos][convFactor] = subT2.ToString(FrmMain.pszNumberF000);
						double amtD;
						try
						{
							amtD = (double)this.dvPurchaseDetail[row][bv.axad(16555)];
						}
						catch
						{
							amtD = 0;
						}
						this.dvPOReport[pos][dis] = amtD.ToString(bv.axad(18363));
						double lineAmt;
						try
						{
							lineAmt = (double)this.dvPurchaseDetail[row][bv.axad(18336)];
						}
						catch
						{
							lineAmt = 0;
						}
						// The amount slot shows the line amount less its stored discount, for
						// example 200 less 15 shows 185. subT accumulates these net amounts.
						lineAmt -= amtD;
						subT = subT + lineAmt;
						this.dvPOReport[pos][amt] = lineAmt.ToString(bv.axad(18363));
						this.dvPOReport[pos][rCost] = rowCount.ToString();
						// For lines matching either of two marker values, a further column is
						// summed into valueTotal. When the item is found in dvInventory, the value
						// is shown with one of two inventory descriptions, chosen by whether the
						// line and the inventory row agree on the compared column.
						if (this.dvPurchaseDetail[row][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.dvPurchaseDetail[row][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
						{
							try
							{
								subT2 = double.Parse(this.dvPurchaseDetail[row][bv.axad(16636)].ToString());
							}
							catch
							{
								subT2 = 0;
							}
							valueTotal += subT2;
							int pRow = this.dvInventory.Find(this.dvPurchaseDetail[row][bv.axad(4542)]);
							if (pRow != -1)
							{
								if (this.dvPurchaseDetail[row][bv.axad(18387)].ToString().Trim() == this.dvInventory[pRow][bv.axad(18387)].ToString().Trim())
								{
									this.dvPOReport[pos][fValue] = subT2.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(this.dvInventory[pRow][bv.axad(58779)].ToString().Trim(), this.qfh);
								}
								else
								{
									this.dvPOReport[pos][fValue] = subT2.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(this.dvInventory[pRow][bv.axad(18387)].ToString().Trim(), this.qfh);
								}
							}
						}
						// When e is true, qdq runs once per line with the item number as its
						// parameter, and the result is stored as picture bytes. A failing query or
						// a non-byte result leaves the slot unset.
						if (e == true)
						{
							this.qdq.Parameters[bv.axad(4542)].Value = this.dvPurchaseDetail[row][bv.axad(4542)];
							try
							{
								this.dvPOReport[pos][pic] = (byte[])this.qdq.ExecuteScalar();
							}
							catch
							{
							}
						}
						// When a page's slots are full, the current row is closed with its page
						// number and a fresh row is opened with repeated header data. rNo is reset
						// to 0 so that the increment below makes the next line slot 1. The date
						// column here comes from the dtpDocDate picker, not the header.
						if (rNo == FrmMain.piReportLine & recResi > rowCount + 1)
						{
							this.dvPOReport[pos].EndEdit();
							this.dvPOReport[pos][bv.axad(58857)] = pageNo;
							this.dvPOReport[pos].EndEdit();
							// With FrmMain.piReportLine 10, 25 grid rows and none skipped, breaks
							// come after rows 10 and 20, giving pages 1 to 3 with 5 lines on the
							// last. With exactly 10 rows, the recResi test fails at row 10, so no
							// empty second page is opened.
							pageNo = pageNo + 1;
							this.BindingContext[this.dvPOReport].AddNew();
							pos = this.BindingContext[this.dvPOReport].Position;
							FrmMain.SetCompanyAddress(this.dvPOReport[pos].Row);
							this.dvPOReport[pos][bv.axad(40268)] = this.dvPurchase[itExc][bv.axad(40268)];
							// Row 0 exists here because a page break can only happen inside the
							// line loop.
							this.dvPOReport[pos][bv.axad(99872)] = this.dvPurchaseDetail[0][bv.axad(99872)];
							this.dvPOReport[pos][bv.axad(98009)] = this.dtpDocDate.Value.Date;
							this.dvPOReport[pos][bv.axad(18157)] = this.dvPurchase[itExc][bv.axad(18157)];
							this.dvPOReport[pos][bv.axad(98000)] = this.dvPurchase[itExc][bv.axad(98000)];
							this.dvPOReport[pos][bv.axad(20148)] = this.dvPurchase[itExc][bv.axad(20148)];
							this.dvPOReport[pos][bv.axad(58653)] = this.dvPurchase[itExc][bv.axad(17979)];
							this.dvPOReport[pos][bv.axad(49854)] = this.cmbDocType.Text;
							this.dvPOReport[pos][bv.axad(20400)] = FrmMain.GetDescription(this.dvPurchase[itExc][bv.axad(20400)].ToString().Trim(), this.qfa);
							this.dvPOReport[pos][bv.axad(33737)] = this.dvPurchase[itExc][bv.axad(33737)];
							this.dvPOReport[pos][bv.axad(33685)] = this.dvPurchase[itExc][bv.axad(33685)];
							this.dvPOReport[pos][bv.axad(58659)] = this.dvPurchase[itExc][bv.axad(57267)];
							this.dvPOReport[pos][bv.axad(58834)] = this.dvPurchase[itExc][bv.axad(57256)];
							if (pos3 != -1)
							{
								FrmMain.SetCustomerAddress(this.dvPOReport[pos].Row, this.dvVendor[pos3].Row);
							}
							FrmMain.SetShipAddress(this.dvPOReport[pos].Row, this.dvPurchase[itExc].Row);
							rNo = 0;
						}
					}
					rNo = rNo + 1;
					rowCount = rowCount + 1;
				}
				// When this header flag is not true, or cannot be read, subT is replaced by
				// grandTotal minus taxTotal. The per-line sum is kept only when the flag is set.
				bool charges;
				try
				{
					charges = (bool)this.dvPurchase[itExc][bv.axad(16780)];
				}
				catch
				{
					charges = false;
				}
				if (charges != true)
				{
					subT = this.grandTotal - this.taxTotal;
				}
				// Totals, the StrNumber text and the final page number go only on the last row.
				// Earlier page rows carry just their own page number.
				this.dvPOReport[pos][bv.axad(20351)] = this.chargeTotal;
				this.dvPOReport[pos][bv.axad(97846)] = this.taxTotal;
				this.dvPOReport[pos][bv.axad(97826)] = this.discountTotal;
				this.dvPOReport[pos][bv.axad(58762)] = subT;
				this.dvPOReport[pos][bv.axad(97854)] = this.grandTotal;
				this.dvPOReport[pos][bv.axad(58857)] = pageNo;
				this.dvPOReport[pos][bv.axad(58461)] = this.MyGeneralPurpose.StrNumber(this.grandTotal.ToString(), this.dvPurchase[itExc][bv.axad(16761)]);
				this.dvPOReport[pos][bv.axad(58443)] = qtyTotal;
				this.dvPOReport[pos][bv.axad(58439)] = valueTotal;
				this.dvPOReport[pos].EndEdit();
			}
		}

		/// <summary>
		/// Fills dsInventoryR1 with one header row in dvPurchaseR and one row in dvPurchaseDetailR per grid line, all on a single
		/// page. Both tables are cleared first, so repeated prints do not stack rows.
		/// </summary>
		private void FillLineReport(bool e)
		{
			double subT2 = 0;
			double qty = 0;
			try
			{
				this.dsInventoryR1.Tables[bv.axad(112063)].Clear();
			}
			catch
			{
			}
			try
			{
				this.dsInventoryR1.Tables[bv.axad(112001)].Clear();
			}
			catch
			{
			}
			// The header row is appended through dvPurchaseR's binding manager, so pos is its
			// index. defPos is the header row the form is on.
			this.BindingContext[this.dvPurchaseR].AddNew();
			int pos = this.BindingContext[this.dvPurchaseR].Position;
			int defPos = this.BindingContext[this.dvPurchase].Position;
			int vendorPos;
			FrmMain.SetCompanyAddress(this.dvPurchaseR[pos].Row);
			vendorPos = this.dvVendor.Find(this.dvPurchase[defPos][bv.axad(18157)]);
			if (vendorPos != -1)
			{
				FrmMain.SetVendorAddressS(this.dvPurchaseR[pos].Row, this.dvVendor[vendorPos].Row);
			}
			try
			{
				// With checkBox1 checked, this is the pre-tax total, for example 1065 - 95 = 970.
				// With it unchecked, grandTotal already held the tax inside the line amounts, so
				// subtracting gives the amount without it.
				subT2 = this.grandTotal - this.taxTotal;
			}
			catch
			{
			}
			this.dvPurchaseR[pos][bv.axad(40268)] = this.dvPurchase[defPos][bv.axad(40268)];
			this.dvPurchaseR[pos][bv.axad(98009)] = this.dvPurchase[defPos][bv.axad(98009)];
			// Reads row 0 of the grid; an order with no lines leaves this column empty.
			this.dvPurchaseR[pos][bv.axad(99872)] = this.dvPurchaseDetail.Count > 0 ? this.dvPurchaseDetail[0][bv.axad(99872)] : DBNull.Value;
			this.dvPurchaseR[pos][bv.axad(84861)] = this.dvPurchase[defPos][bv.axad(98009)];
			this.dvPurchaseR[pos][bv.axad(49854)] = this.cmbDocType.Text;
			this.dvPurchaseR[pos][bv.axad(4345)] = this.dvPurchase[defPos][bv.axad(4345)];
			this.dvPurchaseR[pos][bv.axad(32867)] = this.dvPurchase[defPos][bv.axad(32867)];
			// These totals come from the last recalculation, not from the detail rows copied
			// below.
			this.dvPurchaseR[pos][bv.axad(97826)] = this.discountTotal;
			this.dvPurchaseR[pos][bv.axad(97846)] = this.taxTotal;
			this.dvPurchaseR[pos][bv.axad(57232)] = this.chargeTotal;
			this.dvPurchaseR[pos][bv.axad(58762)] = subT2;
			this.dvPurchaseR[pos][bv.axad(97854)] = this.grandTotal;
			this.dvPurchaseR[pos][bv.axad(98000)] = this.dvPurchase[defPos][bv.axad(98000)];
			this.dvPurchaseR[pos][bv.axad(20148)] = this.dvPurchase[defPos][bv.axad(20148)];
			// The same totals are written again under three more columns.
			this.dvPurchaseR[pos][bv.axad(58579)] = this.taxTotal;
			this.dvPurchaseR[pos][bv.axad(58813)] = this.grandTotal - this.taxTotal;
			this.dvPurchaseR[pos][bv.axad(58568)] = this.grandTotal;
			this.dvPurchaseR[pos][bv.axad(19620)] = FrmMain.GetDescription(this.dvPurchase[defPos][bv.axad(19620)].ToString().Trim(), this.qfd);
			this.dvPurchaseR[pos][bv.axad(16761)] = FrmMain.GetDescription(this.dvPurchase[defPos][bv.axad(16761)].ToString().Trim(), this.qfj);
			// StrNumber receives each total formatted with the shared format string, along with
			// the header value that is also shown through qfj above.
			this.dvPurchaseR[pos][bv.axad(58614)] = this.MyGeneralPurpose.StrNumber(subT2.ToString(bv.axad(18363)), this.dvPurchase[defPos][bv.axad(16761)]);
			this.dvPurchaseR[pos][bv.axad(58604)] = this.MyGeneralPurpose.StrNumber(this.grandTotal.ToString(bv.axad(18363)), this.dvPurchase[defPos][bv.axad(16761)]);
			this.dvPurchaseR[pos][bv.axad(16723)] = this.dvPurchase[defPos][bv.axad(16723)];
			this.dvPurchaseR[pos][bv.axad(20400)] = FrmMain.GetDescription(this.dvPurchase[defPos][bv.axad(20400)].ToString().Trim(), this.qfa);
			this.dvPurchaseR[pos][bv.axad(33737)] = this.dvPurchase[defPos][bv.axad(33737)];
			this.dvPurchaseR[pos][bv.axad(33685)] = this.dvPurchase[defPos][bv.axad(33685)];
			this.dvPurchaseR[pos][bv.axad(33542)] = this.dvPurchase[defPos][bv.axad(33542)];
			this.dvPurchaseR[pos][bv.axad(57267)] = this.dvPurchase[defPos][bv.axad(57267)];
			this.dvPurchaseR[pos][bv.axad(57256)] = this.dvPurchase[defPos][bv.axad(57256)];
			this.dvPurchaseR[pos][bv.axad(57249)] = this.dvPurchase[defPos][bv.axad(57249)];
			FrmMain.SetShipAddress(this.dvPurchaseR[pos].Row, this.dvPurchase[defPos].Row);
			this.dvPurchaseR[pos].EndEdit();
			// Unlike FillPagedReport, every grid row gets a detail row here, with no marker filter
			// and no paging.
			for (int row = 0; row < this.dvPurchaseDetail.Count; row++)
			{
				this.BindingContext[this.dvPurchaseDetailR].AddNew();
				pos = this.BindingContext[this.dvPurchaseDetailR].Position;
				// pos2 is found by item number in dvInventory's sort order. At -1 the line gets no
				// inventory columns and no picture.
				int pos2 = this.dvInventory.Find(this.dvPurchaseDetail[row][bv.axad(4542)]);
				if (this.dvPurchaseDetail[row][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.dvPurchaseDetail[row][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
				{
					if (pos2 != -1)
					{
						if (this.dvPurchaseDetail[row][bv.axad(18387)].ToString().Trim() == this.dvInventory[pos2][bv.axad(18387)].ToString().Trim())
						{
							this.dvPurchaseDetailR[pos][bv.axad(58779)] = FrmMain.GetDescription(this.dvInventory[pos2][bv.axad(58779)].ToString().Trim(), this.qfh);
						}
						else
						{
							this.dvPurchaseDetailR[pos][bv.axad(58779)] = FrmMain.GetDescription(this.dvInventory[pos2][bv.axad(18387)].ToString().Trim(), this.qfh);
						}
					}
				}
				string uPrice = FrmMain.GetDescription(this.dvPurchaseDetail[row][bv.axad(18387)].ToString().Trim(), this.qfh);
				this.dvPurchaseDetailR[pos][bv.axad(18387)] = uPrice;
				this.dvPurchaseDetailR[pos][bv.axad(16512)] = this.dvPurchaseDetail[row][bv.axad(16512)];
				this.dvPurchaseDetailR[pos][bv.axad(16555)] = this.dvPurchaseDetail[row][bv.axad(16555)];
				this.dvPurchaseDetailR[pos][bv.axad(17936)] = this.dvPurchaseDetail[row][bv.axad(17936)];
				this.dvPurchaseDetailR[pos][bv.axad(17979)] = this.dvPurchaseDetail[row][bv.axad(17979)];
				try
				{
					// The quantity is parsed from its text using the current culture. DBNull
					// yields an empty string, which fails to parse and becomes 0.
					qty = double.Parse(this.dvPurchaseDetail[row][bv.axad(16602)].ToString());
				}
				catch
				{
					qty = 0;
				}
				this.dvPurchaseDetailR[pos][bv.axad(58552)] = qty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + uPrice;
				this.dvPurchaseDetailR[pos][bv.axad(40268)] = this.dvPurchase[defPos][bv.axad(40268)];
				this.dvPurchaseDetailR[pos][bv.axad(4542)] = this.dvPurchaseDetail[row][bv.axad(4542)];
				this.dvPurchaseDetailR[pos][bv.axad(4525)] = this.dvPurchaseDetail[row][bv.axad(4525)];
				this.dvPurchaseDetailR[pos][bv.axad(16602)] = this.dvPurchaseDetail[row][bv.axad(16602)];
				this.dvPurchaseDetailR[pos][bv.axad(16636)] = this.dvPurchaseDetail[row][bv.axad(16636)];
				this.dvPurchaseDetailR[pos][bv.axad(18361)] = this.dvPurchaseDetail[row][bv.axad(18361)];
				this.dvPurchaseDetailR[pos][bv.axad(18336)] = this.dvPurchaseDetail[row][bv.axad(18336)];
				if (pos2 != -1)
				{
					if (e == true)
					{
						this.qdq.Parameters[bv.axad(4542)].Value = this.dvPurchaseDetail[row][bv.axad(4542)];
						try
						{
							this.dvPurchaseDetailR[pos][bv.axad(4216)] = (byte[])this.qdq.ExecuteScalar();
						}
						catch
						{
						}
					}
					this.dvPurchaseDetailR[pos][bv.axad(58550)] = this.dvInventory[pos2][bv.axad(58531)];
					this.dvPurchaseDetailR[pos][bv.axad(59231)] = this.dvInventory[pos2][bv.axad(59208)];
					this.dvPurchaseDetailR[pos][bv.axad(59201)] = this.dvInventory[pos2][bv.axad(59201)];
					this.dvPurchaseDetailR[pos][bv.axad(59261)] = this.dvInventory[pos2][bv.axad(59261)];
					this.dvPurchaseDetailR[pos][bv.axad(19423)] = this.dvInventory[pos2][bv.axad(19423)];
				}
				this.dvPurchaseDetailR[pos].EndEdit();
			}
		}

		/// <summary>
		/// While qea is false, any character except Enter (13) and Escape (27) calls BeginEdit and
		/// sets qee.
		/// </summary>
		private void txtMemo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (this.qea == false)
			{
				if (e.KeyChar != 13 && e.KeyChar != 27)
				{
					this.BeginEdit();
					this.qee = true;
				}
			}
		}

		/// <summary>
		/// Delete produces no character and so raises no KeyPress, which is why KeyDown handles it
		/// with the same effect.
		/// </summary>
		private void txtMemo_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.qea == false & e.KeyCode == Keys.Delete)
			{
				this.BeginEdit();
				this.qee = true;
			}
		}

		/// <summary>
		/// Each of six text boxes is parsed under the current culture and rewritten with the shared
		/// format string. Surrounding spaces are accepted, while empty or unparsable text becomes a
		/// formatted 0.
		/// </summary>
		private void FormatAmountBoxes()
		{
			double amt;
			try
			{
				amt = double.Parse(this.txtCost.Text);
			}
			catch
			{
				amt = 0;
			}
			this.txtCost.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.txtGrossWeight.Text);
			}
			catch
			{
				amt = 0;
			}
			this.txtGrossWeight.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.txtCurrency.Text);
			}
			catch
			{
				amt = 0;
			}
			this.txtCurrency.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.txtTradeTerm.Text);
			}
			catch
			{
				amt = 0;
			}
			this.txtTradeTerm.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.txtDeliveryNo.Text);
			}
			catch
			{
				amt = 0;
			}
			this.txtDeliveryNo.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.txtDeliveryDate.Text);
			}
			catch
			{
				amt = 0;
			}
			this.txtDeliveryDate.Text = amt.ToString(bv.axad(18363));
		}
    }
}
