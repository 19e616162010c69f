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
		/// Recomputes order totals from the stored line amounts without rewriting them: qem ends as
		/// the grand total, qen the discount total, qeo the tax, qep the charges. The second loop
		/// then copies each parent row's quantity, scaled by a conversion factor, into rows whose
		/// link column holds the parent's item number.
		/// </summary>
		private void RecalculateTotals()
		{
			double savedTax = 0;
			double charges = 0;
			string itemNumber = "";
			this.qem = 0;
			this.qen = 0;
			this.qeo = 0;
			for (int row = 0; row < this.qdw.Count; row++)
			{
				double amount = 0;
				double discountRate = 0;
				double amountDiscount = 0;
				double tax = 0;
				double taxRate = 0;
				try
				{
					amount = (double)this.qdw[row][bv.axad(18336)];
				}
				catch
				{
				}
				try
				{
					discountRate = (double)this.qdw[row][bv.axad(16512)];
				}
				catch
				{
				}
				try
				{
					taxRate = (double)this.qdw[row][bv.axad(17250)];
				}
				catch
				{
				}
				if (amount != 0)
				{
					this.qem += amount;
					if (discountRate != 0)
					{
						// A nonzero discount rate overrides any stored discount amount; the stored
						// amount is read only when the rate is zero. Example: amount 250 at rate 4
						// gives a discount of 10.
						amountDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							amountDiscount = (double)this.qdw[row][bv.axad(16555)];
						}
						catch
						{
						}
					}
					this.qen += amountDiscount;
					if (taxRate != 0)
					{
						if (checkBox1.Checked)
						{
							// When checkBox1 is checked, tax is added on top of the discounted
							// net. Example: net 100 at rate 10 gives tax 10.
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - amountDiscount) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							double net = amount - amountDiscount;
							// When checkBox1 is unchecked, the net is taken as tax-inclusive and
							// the tax is extracted from it. Example: net 110 at rate 10 gives 110
							// - 110 / 1.1 = 10.
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(net - net / ((double)1 + (taxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					// Lines with a zero amount add nothing to any total, even if they carry a
					// discount amount or a tax rate.
					this.qeo += tax;
				}
			}
			try
			{
				// Charges are the sum of two header columns on the current header row; a missing
				// or non-double value counts as zero.
				charges = (double)this.qgi[this.BindingContext[this.qgi].Position][bv.axad(20351)];
			}
			catch
			{
			}
			try
			{
				charges += (double)this.qgi[this.BindingContext[this.qgi].Position][bv.axad(97922)];
			}
			catch
			{
			}
			// When qgo is checked, one tax is computed on the whole order using the header rate,
			// and it replaces the sum of the per-line taxes.
			if (this.qgo.Checked)
			{
				double taxRate = 0;
				try
				{
					taxRate = (double)this.qgi[this.BindingContext[this.qgi].Position][bv.axad(17250)];
				}
				catch
				{
				}
				if (checkBox1.Checked)
				{
					this.qeo = Convert.ToDouble(Math.Round(Convert.ToDecimal((this.qem - this.qen) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					double net = this.qem - this.qen;
					this.qeo = Math.Round(net - net / ((double)1 + (taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound);
				}
			}
			try
			{
				savedTax = (double)this.qgi[this.BindingContext[this.qgi].Position][bv.axad(97846)];
			}
			catch
			{
			}
			// If the header's stored tax is within 1 of the recomputed tax, the stored value wins.
			// This keeps rounding differences between per-line and whole-order tax from changing a
			// saved order. An equal value, or a gap of 1 or more, keeps the recomputed tax.
			if (savedTax > this.qeo && savedTax - this.qeo < 1 || savedTax < this.qeo && this.qeo - savedTax < 1)
			{
				this.qeo = savedTax;
			}
			this.qkd.Text = this.qeo.ToString(bv.axad(18363));
			this.qkc.Text = this.qen.ToString(bv.axad(18363));
			this.qkb.Text = charges.ToString(bv.axad(18363));
			this.qep = charges;
			// Only in add-on mode is tax added to the total; in inclusive mode it is already
			// inside the net. Example: 100 - 0 + 10 + 5 = 115 add-on, and 110 - 0 + 5 = 115
			// inclusive.
			if (checkBox1.Checked)
			{
				this.qem = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.qem - this.qen + this.qeo + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				this.qem = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.qem - this.qen + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			this.qka.Text = this.qem.ToString(bv.axad(18363));
			for (int parent = 0; parent < this.qdw.Count; parent++)
			{
				double qty = 0;
				double convFactor = 0;
				itemNumber = "";
				try
				{
					qty = (double)this.qdw[parent][bv.axad(16602)];
				}
				catch
				{
				}
				// Only rows whose type matches that code and whose quantity is positive drive the
				// linked rows. Linked rows with a conversion factor of 0 or less, or an unreadable
				// one, are left unchanged. Example: a quantity of 3 with a factor of 12 sets the
				// linked quantity to 36.
				if (this.qdw[parent][bv.axad(33108)].ToString().Trim() == bv.axad(18216) & qty > 0)
				{
					itemNumber = this.qdw[parent][bv.axad(4542)].ToString();
					for (int child = 0; child < this.qdw.Count; child++)
					{
						if (this.qdw[child][bv.axad(33428)].ToString().Trim() == itemNumber)
						{
							try
							{
								convFactor = (double)this.qdw[child][bv.axad(53563)];
							}
							catch
							{
								convFactor = 0;
							}
							if (convFactor > 0)
							{
								this.qdw[child][bv.axad(16602)] = qty * convFactor;
								this.qdw[child][bv.axad(18279)] = this.qdw[parent][bv.axad(18279)];
								this.qdw[child].EndEdit();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like RecalculateTotals, but first rewrites each line's amount as quantity times unit price, rounded,
		/// and it does not snap qeo to the stored tax. An empty grid (lastRow -1) skips the line
		/// loop, leaving only the charges.
		/// </summary>
		private void RecalculateLineAmounts()
		{
			int lastRow = this.BindingContext[this.qdw].Count - 1;
			double charges = 0;
			string itemNumber = "";
			this.qem = 0;
			this.qen = 0;
			this.qeo = 0;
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
						qty = (double)this.qdw[row][bv.axad(16602)];
					}
					catch
					{
					}
					try
					{
						unitPrice = (double)this.qdw[row][bv.axad(18361)];
					}
					catch
					{
					}
					try
					{
						amount = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
					}
					catch
					{
					}
					this.qdw[row][bv.axad(18336)] = amount;
					// The amount is written and committed before the discount and tax are read, so
					// the row and the totals agree even when the amount is zero.
					this.qdw[row].EndEdit();
					try
					{
						discountRate = (double)this.qdw[row][bv.axad(16512)];
					}
					catch
					{
					}
					try
					{
						taxRate = (double)this.qdw[row][bv.axad(17250)];
					}
					catch
					{
					}
					if (amount != 0)
					{
						this.qem += amount;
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
								amountDiscount = (double)this.qdw[row][bv.axad(16555)];
							}
							catch
							{
							}
						}
						this.qen += amountDiscount;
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
						this.qeo += tax;
					}
				}
			}
			try
			{
				charges = (double)this.qgi[this.BindingContext[this.qgi].Position][bv.axad(20351)];
			}
			catch
			{
			}
			try
			{
				charges += (double)this.qgi[this.BindingContext[this.qgi].Position][bv.axad(97922)];
			}
			catch
			{
			}
			if (this.qgo.Checked)
			{
				double taxRate = 0;
				try
				{
					taxRate = (double)this.qgi[this.BindingContext[this.qgi].Position][bv.axad(17250)];
				}
				catch
				{
				}
				if (checkBox1.Checked)
				{
					this.qeo = Math.Round((this.qem - this.qen) * taxRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
				}
				else
				{
					double net = this.qem - this.qen;
					this.qeo = Convert.ToDouble(Math.Round(Convert.ToDecimal(net - net / ((double)1 + (taxRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
				}
			}
			this.qkd.Text = this.qeo.ToString(bv.axad(18363));
			this.qkc.Text = this.qen.ToString(bv.axad(18363));
			this.qkb.Text = charges.ToString(bv.axad(18363));
			this.qep = charges;
			if (checkBox1.Checked)
			{
				this.qem = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.qem - this.qen + this.qeo + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				this.qem = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.qem - this.qen + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			this.qka.Text = this.qem.ToString(bv.axad(18363));
			for (int parent = 0; parent <= lastRow; parent++)
			{
				double qty = 0;
				double convFactor = 0;
				itemNumber = "";
				try
				{
					qty = (double)this.qdw[parent][bv.axad(16602)];
				}
				catch
				{
				}
				if (this.qdw[parent][bv.axad(33108)].ToString().Trim() == bv.axad(18216) & qty > 0)
				{
					itemNumber = this.qdw[parent][bv.axad(4542)].ToString();
					for (int child = 0; child <= lastRow; child++)
					{
						if (this.qdw[child][bv.axad(33428)].ToString().Trim() == itemNumber)
						{
							try
							{
								convFactor = (double)this.qdw[child][bv.axad(53563)];
							}
							catch
							{
								convFactor = 0;
							}
							if (convFactor > 0)
							{
								this.qdw[child][bv.axad(16602)] = qty * convFactor;
								this.qdw[child][bv.axad(18279)] = this.qdw[parent][bv.axad(18279)];
								this.qdw[child].EndEdit();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Restores the report layout last used on this form. If it is no longer listed, the first
		/// entry is chosen; an empty list selects nothing.
		/// </summary>
		private void RestoreLastReport()
		{
			string lastReport = "";
			int itemCount = this.qib.Items.Count;
			if (itemCount > 0)
			{
				lastReport = this.qdz.GetLastReport(this.Text + bv.axad(85031));
				this.qib.SelectedIndex = this.qib.FindString(lastReport);
				if (this.qib.SelectedIndex == -1)
				{
					this.qib.SelectedIndex = 0;
				}
			}
		}

		private void PrintReport()
		{
			Cursor.Current = Cursors.WaitCursor;
			// The report is rebuilt and the choice saved only when the selection changes.
			// Otherwise the cached qdg is reused and only its data is refilled.
			bool reportChanged = this.qnm != this.qib.Text;
			if (reportChanged)
			{
				this.qnm = this.qib.Text;
				this.qdz.SaveLastReport(this.Text + bv.axad(85031), this.qib.Text);
				this.qdg = new DevExpress.XtraReports.UI.XtraReport();
				this.qdz.CreateReport(this.qdg, int.Parse(this.qib.SelectedValue.ToString()));
			}
			// The report's Tag decides its shape: two tags use the line-per-row dataset (FillLineReport),
			// while the others use the paged dataset (FillPagedReport). The boolean says whether item pictures
			// are loaded.
			if (this.qdg.Tag.ToString() == bv.axad(64398) | this.qdg.Tag.ToString() == bv.axad(64388))
			{
				this.FillLineReport(false);
				this.qdg.DataSource = this.qjc;
				this.qdg.DataMember = bv.axad(112001);
			}
			else if (this.qdg.Tag.ToString() == bv.axad(85029) | this.qdg.Tag.ToString() == bv.axad(85200))
			{
				this.FillLineReport(true);
				this.qdg.DataSource = this.qjc;
				this.qdg.DataMember = bv.axad(112001);
			}
			else if (this.qdg.Tag.ToString() == bv.axad(85233))
			{
				this.FillPagedReport(true);
				this.qdg.DataSource = this.qia;
			}
			else
			{
				this.FillPagedReport(false);
				this.qdg.DataSource = this.qia;
			}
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
		/// Fills qia for the current header row. Each row holds up to FrmMain.piReportLine lines,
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
				this.qgm.Tables[bv.axad(110900)].Clear();
			}
			catch
			{
			}
			int pageNo = 1;
			int cnt = this.BindingContext[this.qgi].Position;
			int count = cnt;
			// The start and end are both the current position, so only the selected order is
			// printed.
			for (int itExc = count; itExc <= cnt; itExc = itExc + 1)
			{
				this.BindingContext[this.qia].AddNew();
				int pos = this.BindingContext[this.qia].Position;
				int pos3 = this.qgj.Find(this.qgi[itExc][bv.axad(18157)]);
				FrmMain.SetCompanyAddress(this.qia[pos].Row);
				this.qia[pos][bv.axad(40268)] = this.qgi[itExc][bv.axad(40268)];
				this.qia[pos][bv.axad(99872)] = this.qdw.Count > 0 ? this.qdw[0][bv.axad(99872)] : DBNull.Value;
				this.qia[pos][bv.axad(98009)] = this.qgi[itExc][bv.axad(98009)];
				this.qia[pos][bv.axad(84861)] = this.qgi[itExc][bv.axad(98009)];
				this.qia[pos][bv.axad(18157)] = this.qgi[itExc][bv.axad(18157)];
				this.qia[pos][bv.axad(98000)] = this.qgi[itExc][bv.axad(98000)];
				this.qia[pos][bv.axad(20148)] = this.qgi[itExc][bv.axad(20148)];
				this.qia[pos][bv.axad(58653)] = this.qgi[itExc][bv.axad(17979)];
				this.qia[pos][bv.axad(49854)] = this.qiz.Text;
				this.qia[pos][bv.axad(20400)] = FrmMain.GetDescription(this.qgi[itExc][bv.axad(20400)].ToString().Trim(), this.qfa);
				this.qia[pos][bv.axad(33737)] = this.qgi[itExc][bv.axad(33737)];
				this.qia[pos][bv.axad(33685)] = this.qgi[itExc][bv.axad(33685)];
				this.qia[pos][bv.axad(58659)] = this.qgi[itExc][bv.axad(57267)];
				this.qia[pos][bv.axad(58834)] = this.qgi[itExc][bv.axad(57256)];
				if (pos3 != -1)
				{
					FrmMain.SetCustomerAddress(this.qia[pos].Row, this.qje[pos3].Row);
				}
				FrmMain.SetShipAddress(this.qia[pos].Row, this.qgi[itExc].Row);
				int rNo = 1;
				double subT = 0;
				int recResi = this.qdw.Count;
				for (int row = 0; row < this.qdw.Count; row++)
				{
					// Rows of this type get no line columns, but they still advance rNo and
					// rowCount, which leaves a blank numbered slot.
					if (this.qdw[row][bv.axad(33108)].ToString().Trim() != bv.axad(64267))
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
						this.qia[pos][fName] = this.qdw[row][bv.axad(4542)];
						this.qia[pos][fDes] = this.qdw[row][bv.axad(4525)];
						this.qia[pos][uPrice] = FrmMain.GetDescription(this.qdw[row][bv.axad(18387)].ToString().Trim(), this.qfh);
						this.qia[pos][itemDetail] = this.qdw[row][bv.axad(16512)];
						double subT2;
						try
						{
							subT2 = (double)this.qdw[row][bv.axad(16602)];
						}
						catch
						{
							subT2 = 0;
						}
						if (FrmMain.pbIsQuantityOnly == true)
						{
							this.qia[pos][qty] = subT2.ToString(FrmMain.pszNumberF0);
						}
						else
						{
							// The quantity is shown with its unit description unless the setting
							// is quantity-only.
							this.qia[pos][qty] = subT2.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + this.qia[pos][uPrice].ToString().Trim();
						}
						qtyTotal = qtyTotal + subT2;
						try
						{
							subT2 = (double)this.qdw[row][bv.axad(18361)];
						}
						catch
						{
							subT2 = 0;
						}
						this.qia[pos][convFactor] = subT2.ToString(FrmMain.pszNumberF000);
						double amtD;
						try
						{
							amtD = (double)this.qdw[row][bv.axad(16555)];
						}
						catch
						{
							amtD = 0;
						}
						this.qia[pos][dis] = amtD.ToString(bv.axad(18363));
						double lineAmt;
						try
						{
							lineAmt = (double)this.qdw[row][bv.axad(18336)];
						}
						catch
						{
							lineAmt = 0;
						}
						// The printed line amount is the amount net of its discount. Example: 120
						// - 20 = 100.
						lineAmt -= amtD;
						subT = subT + lineAmt;
						this.qia[pos][amt] = lineAmt.ToString(bv.axad(18363));
						this.qia[pos][rCost] = rowCount.ToString();
						if (this.qdw[row][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.qdw[row][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
						{
							try
							{
								subT2 = double.Parse(this.qdw[row][bv.axad(16636)].ToString());
							}
							catch
							{
								subT2 = 0;
							}
							valueTotal += subT2;
							int pRow = this.qgh.Find(this.qdw[row][bv.axad(4542)]);
							if (pRow != -1)
							{
								if (this.qdw[row][bv.axad(18387)].ToString().Trim() == this.qgh[pRow][bv.axad(18387)].ToString().Trim())
								{
									this.qia[pos][fValue] = subT2.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(this.qgh[pRow][bv.axad(58779)].ToString().Trim(), this.qfh);
								}
								else
								{
									this.qia[pos][fValue] = subT2.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(this.qgh[pRow][bv.axad(18387)].ToString().Trim(), this.qfh);
								}
							}
						}
						if (e == true)
						{
							this.qdq.Parameters[bv.axad(4542)].Value = this.qdw[row][bv.axad(4542)];
							try
							{
								this.qia[pos][pic] = (byte[])this.qdq.ExecuteScalar();
							}
							catch
							{
							}
						}
						// When a page's slots are full, the current row is closed with its page
						// number and a fresh row is opened with repeated header data. rNo is reset
						// to 0 so that the increment below makes the next line slot 1. The date
						// column here comes from the qio picker, not the header.
						if (rNo == FrmMain.piReportLine & recResi > rowCount + 1)
						{
							this.qia[pos].EndEdit();
							this.qia[pos][bv.axad(58857)] = pageNo;
							this.qia[pos].EndEdit();
							pageNo = pageNo + 1;
							this.BindingContext[this.qia].AddNew();
							pos = this.BindingContext[this.qia].Position;
							FrmMain.SetCompanyAddress(this.qia[pos].Row);
							this.qia[pos][bv.axad(40268)] = this.qgi[itExc][bv.axad(40268)];
							this.qia[pos][bv.axad(99872)] = this.qdw[0][bv.axad(99872)];
							this.qia[pos][bv.axad(98009)] = this.qio.Value.Date;
							this.qia[pos][bv.axad(18157)] = this.qgi[itExc][bv.axad(18157)];
							this.qia[pos][bv.axad(98000)] = this.qgi[itExc][bv.axad(98000)];
							this.qia[pos][bv.axad(20148)] = this.qgi[itExc][bv.axad(20148)];
							this.qia[pos][bv.axad(58653)] = this.qgi[itExc][bv.axad(17979)];
							this.qia[pos][bv.axad(49854)] = this.qiz.Text;
							this.qia[pos][bv.axad(20400)] = FrmMain.GetDescription(this.qgi[itExc][bv.axad(20400)].ToString().Trim(), this.qfa);
							this.qia[pos][bv.axad(33737)] = this.qgi[itExc][bv.axad(33737)];
							this.qia[pos][bv.axad(33685)] = this.qgi[itExc][bv.axad(33685)];
							this.qia[pos][bv.axad(58659)] = this.qgi[itExc][bv.axad(57267)];
							this.qia[pos][bv.axad(58834)] = this.qgi[itExc][bv.axad(57256)];
							if (pos3 != -1)
							{
								FrmMain.SetCustomerAddress(this.qia[pos].Row, this.qje[pos3].Row);
							}
							FrmMain.SetShipAddress(this.qia[pos].Row, this.qgi[itExc].Row);
							rNo = 0;
						}
					}
					rNo = rNo + 1;
					rowCount = rowCount + 1;
				}
				// The subtotal stays as the sum of line amounts only when this header flag is
				// true; otherwise it is the grand total minus tax.
				bool charges;
				try
				{
					charges = (bool)this.qgi[itExc][bv.axad(16780)];
				}
				catch
				{
					charges = false;
				}
				if (charges != true)
				{
					subT = this.qem - this.qeo;
				}
				this.qia[pos][bv.axad(20351)] = this.qep;
				this.qia[pos][bv.axad(97846)] = this.qeo;
				this.qia[pos][bv.axad(97826)] = this.qen;
				this.qia[pos][bv.axad(58762)] = subT;
				this.qia[pos][bv.axad(97854)] = this.qem;
				// The totals go only on the last row created, so they print on the final page.
				this.qia[pos][bv.axad(58857)] = pageNo;
				this.qia[pos][bv.axad(58461)] = this.qdz.StrNumber(this.qem.ToString(), this.qgi[itExc][bv.axad(16761)]);
				this.qia[pos][bv.axad(58443)] = qtyTotal;
				this.qia[pos][bv.axad(58439)] = valueTotal;
				this.qia[pos].EndEdit();
			}
		}

		/// <summary>
		/// Fills qjc with one header row in qjb and one row in qjd per grid line, all on a single
		/// page. Both tables are cleared first, so repeated prints do not stack rows.
		/// </summary>
		private void FillLineReport(bool e)
		{
			double subT2 = 0;
			double qty = 0;
			try
			{
				this.qjc.Tables[bv.axad(112063)].Clear();
			}
			catch
			{
			}
			try
			{
				this.qjc.Tables[bv.axad(112001)].Clear();
			}
			catch
			{
			}
			this.BindingContext[this.qjb].AddNew();
			int pos = this.BindingContext[this.qjb].Position;
			int defPos = this.BindingContext[this.qgi].Position;
			int vendorPos;
			FrmMain.SetCompanyAddress(this.qjb[pos].Row);
			vendorPos = this.qje.Find(this.qgi[defPos][bv.axad(18157)]);
			if (vendorPos != -1)
			{
				FrmMain.SetVendorAddressS(this.qjb[pos].Row, this.qje[vendorPos].Row);
			}
			try
			{
				// The subtotal is the grand total minus tax, which includes the charges. Example:
				// 115 - 10 = 105.
				subT2 = this.qem - this.qeo;
			}
			catch
			{
			}
			this.qjb[pos][bv.axad(40268)] = this.qgi[defPos][bv.axad(40268)];
			this.qjb[pos][bv.axad(98009)] = this.qgi[defPos][bv.axad(98009)];
			// Reads row 0 of the grid; an order with no lines leaves this column empty.
			this.qjb[pos][bv.axad(99872)] = this.qdw.Count > 0 ? this.qdw[0][bv.axad(99872)] : DBNull.Value;
			this.qjb[pos][bv.axad(84861)] = this.qgi[defPos][bv.axad(98009)];
			this.qjb[pos][bv.axad(49854)] = this.qiz.Text;
			this.qjb[pos][bv.axad(4345)] = this.qgi[defPos][bv.axad(4345)];
			this.qjb[pos][bv.axad(32867)] = this.qgi[defPos][bv.axad(32867)];
			this.qjb[pos][bv.axad(97826)] = this.qen;
			this.qjb[pos][bv.axad(97846)] = this.qeo;
			this.qjb[pos][bv.axad(57232)] = this.qep;
			this.qjb[pos][bv.axad(58762)] = subT2;
			this.qjb[pos][bv.axad(97854)] = this.qem;
			this.qjb[pos][bv.axad(98000)] = this.qgi[defPos][bv.axad(98000)];
			this.qjb[pos][bv.axad(20148)] = this.qgi[defPos][bv.axad(20148)];
			this.qjb[pos][bv.axad(58579)] = this.qeo;
			this.qjb[pos][bv.axad(58813)] = this.qem - this.qeo;
			this.qjb[pos][bv.axad(58568)] = this.qem;
			this.qjb[pos][bv.axad(19620)] = FrmMain.GetDescription(this.qgi[defPos][bv.axad(19620)].ToString().Trim(), this.qfd);
			this.qjb[pos][bv.axad(16761)] = FrmMain.GetDescription(this.qgi[defPos][bv.axad(16761)].ToString().Trim(), this.qfj);
			this.qjb[pos][bv.axad(58614)] = this.qdz.StrNumber(subT2.ToString(bv.axad(18363)), this.qgi[defPos][bv.axad(16761)]);
			this.qjb[pos][bv.axad(58604)] = this.qdz.StrNumber(this.qem.ToString(bv.axad(18363)), this.qgi[defPos][bv.axad(16761)]);
			this.qjb[pos][bv.axad(16723)] = this.qgi[defPos][bv.axad(16723)];
			this.qjb[pos][bv.axad(20400)] = FrmMain.GetDescription(this.qgi[defPos][bv.axad(20400)].ToString().Trim(), this.qfa);
			this.qjb[pos][bv.axad(33737)] = this.qgi[defPos][bv.axad(33737)];
			this.qjb[pos][bv.axad(33685)] = this.qgi[defPos][bv.axad(33685)];
			this.qjb[pos][bv.axad(33542)] = this.qgi[defPos][bv.axad(33542)];
			this.qjb[pos][bv.axad(57267)] = this.qgi[defPos][bv.axad(57267)];
			this.qjb[pos][bv.axad(57256)] = this.qgi[defPos][bv.axad(57256)];
			this.qjb[pos][bv.axad(57249)] = this.qgi[defPos][bv.axad(57249)];
			FrmMain.SetShipAddress(this.qjb[pos].Row, this.qgi[defPos].Row);
			this.qjb[pos].EndEdit();
			for (int row = 0; row < this.qdw.Count; row++)
			{
				this.BindingContext[this.qjd].AddNew();
				pos = this.BindingContext[this.qjd].Position;
				// Item lookups that fail (-1) leave the unit-description, picture and extra item
				// columns empty for that line.
				int pos2 = this.qgh.Find(this.qdw[row][bv.axad(4542)]);
				if (this.qdw[row][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.qdw[row][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
				{
					if (pos2 != -1)
					{
						if (this.qdw[row][bv.axad(18387)].ToString().Trim() == this.qgh[pos2][bv.axad(18387)].ToString().Trim())
						{
							this.qjd[pos][bv.axad(58779)] = FrmMain.GetDescription(this.qgh[pos2][bv.axad(58779)].ToString().Trim(), this.qfh);
						}
						else
						{
							this.qjd[pos][bv.axad(58779)] = FrmMain.GetDescription(this.qgh[pos2][bv.axad(18387)].ToString().Trim(), this.qfh);
						}
					}
				}
				string uPrice = FrmMain.GetDescription(this.qdw[row][bv.axad(18387)].ToString().Trim(), this.qfh);
				this.qjd[pos][bv.axad(18387)] = uPrice;
				this.qjd[pos][bv.axad(16512)] = this.qdw[row][bv.axad(16512)];
				this.qjd[pos][bv.axad(16555)] = this.qdw[row][bv.axad(16555)];
				this.qjd[pos][bv.axad(17936)] = this.qdw[row][bv.axad(17936)];
				this.qjd[pos][bv.axad(17979)] = this.qdw[row][bv.axad(17979)];
				try
				{
					qty = double.Parse(this.qdw[row][bv.axad(16602)].ToString());
				}
				catch
				{
					qty = 0;
				}
				this.qjd[pos][bv.axad(58552)] = qty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + uPrice;
				this.qjd[pos][bv.axad(40268)] = this.qgi[defPos][bv.axad(40268)];
				this.qjd[pos][bv.axad(4542)] = this.qdw[row][bv.axad(4542)];
				this.qjd[pos][bv.axad(4525)] = this.qdw[row][bv.axad(4525)];
				this.qjd[pos][bv.axad(16602)] = this.qdw[row][bv.axad(16602)];
				this.qjd[pos][bv.axad(16636)] = this.qdw[row][bv.axad(16636)];
				this.qjd[pos][bv.axad(18361)] = this.qdw[row][bv.axad(18361)];
				this.qjd[pos][bv.axad(18336)] = this.qdw[row][bv.axad(18336)];
				if (pos2 != -1)
				{
					if (e == true)
					{
						this.qdq.Parameters[bv.axad(4542)].Value = this.qdw[row][bv.axad(4542)];
						try
						{
							this.qjd[pos][bv.axad(4216)] = (byte[])this.qdq.ExecuteScalar();
						}
						catch
						{
						}
					}
					this.qjd[pos][bv.axad(58550)] = this.qgh[pos2][bv.axad(58531)];
					this.qjd[pos][bv.axad(59231)] = this.qgh[pos2][bv.axad(59208)];
					this.qjd[pos][bv.axad(59201)] = this.qgh[pos2][bv.axad(59201)];
					this.qjd[pos][bv.axad(59261)] = this.qgh[pos2][bv.axad(59261)];
					this.qjd[pos][bv.axad(19423)] = this.qgh[pos2][bv.axad(19423)];
				}
				this.qjd[pos].EndEdit();
			}
		}

		/// <summary>
		/// Any key except Enter (13) or Escape (27) marks the form as edited, but only while qea is
		/// false.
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
		/// Delete does not raise KeyPress, so it is caught separately here to mark the form as
		/// edited.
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
		/// Normalises six entry boxes into the amount format. Unparseable or empty text becomes 0,
		/// so a bad entry is silently replaced with a formatted zero.
		/// </summary>
		private void FormatAmountBoxes()
		{
			double amt;
			try
			{
				amt = double.Parse(this.qgq.Text);
			}
			catch
			{
				amt = 0;
			}
			this.qgq.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.qgt.Text);
			}
			catch
			{
				amt = 0;
			}
			this.qgt.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.qgv.Text);
			}
			catch
			{
				amt = 0;
			}
			this.qgv.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.qgw.Text);
			}
			catch
			{
				amt = 0;
			}
			this.qgw.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.qhg.Text);
			}
			catch
			{
				amt = 0;
			}
			this.qhg.Text = amt.ToString(bv.axad(18363));
			try
			{
				amt = double.Parse(this.qhh.Text);
			}
			catch
			{
				amt = 0;
			}
			this.qhh.Text = amt.ToString(bv.axad(18363));
		}
    }
}
