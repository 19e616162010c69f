/*
 * Computes invoice totals for a sales form and fills the data set that a DevExpress report prints
 * from. CalculateTotals sums line amounts, discounts and tax from the piv rows and applies header
 * values from the current pnb row. It shows the results in text boxes and, when pjc or pjb is set,
 * writes them back into the rows. CalculatePrintTotals repeats the arithmetic without writing rows
 * and scales header-level amounts by pks. PrintReport builds the report chosen in pot, fills ppm
 * through FillCurrentReport or FillAllReports, and shows a print dialog or preview. The fields
 * pkg, pkk, pkh, pkl, pki and pkn are shared, so FillCurrentReport calls CalculatePrintTotals
 * before it reads pkg and pkl.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
namespace LorveNia
{
	public partial class FrmSalesDemoCS : MDIForm
	{
		/// <summary>
		/// Recomputes the current invoice's totals from the piv rows and the bound pnb header row,
		/// then refreshes both grids. When checkBox1 is checked, tax is added on top of the
		/// discounted amount. Otherwise tax is treated as already inside the amount and is
		/// extracted from it.
		/// </summary>
		private void CalculateTotals()
		{
			double charges = 0d;
			string itemCode;
			// These are rebuilt from scratch on each call. pkg first collects the gross line sum
			// and only becomes the grand total near the end.
			pkg = 0d;
			pkh = 0d;
			pkk = 0d;
			pkl = 0d;
			double amount;
			double net;
			double quantity;
			double ratio;
			double discountPercent;
			double discount;
			double tax;
			double taxPercent;
			for (int i = 0; i < this.piv.Count; i++)
			{
				amount = 0d;
				discountPercent = 0d;
				discount = 0d;
				tax = 0d;
				taxPercent = 0d;
				// Unboxing throws when a cell holds DBNull or a non-double, so a missing value
				// leaves the zero set above and the loop goes on.
				try
				{
					amount = (double)this.piv[i][bv.axad(18336)];
				}
				catch (Exception)
				{
				}
				try
				{
					discountPercent = (double)this.piv[i][bv.axad(16512)];
				}
				catch (Exception)
				{
				}
				try
				{
					taxPercent = (double)this.piv[i][bv.axad(17250)];
				}
				catch (Exception)
				{
				}
				// A row with no amount adds nothing to any total and is never written back.
				if (amount != 0d)
				{
					pkg += amount;
					if (discountPercent != 0d)
					{
						// A percentage takes precedence over a stored discount amount. For
						// example, amount 100 at 10 percent gives 10. Rounding goes through
						// decimal so that FrmMain.piDecimal digits and the FrmMain.pMRound mode
						// apply.
						discount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountPercent / 100d), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							discount = (double)this.piv[i][bv.axad(16555)];
						}
						catch (Exception)
						{
						}
					}
					pkk += discount;
					if (taxPercent != 0d)
					{
						if (checkBox1.Checked)
						{
							// Tax is added on top here: 100 less a discount of 10, at 15 percent,
							// gives 90 * 15 / 100 = 13.5.
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * taxPercent / 100d), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							// The discounted amount already contains the tax, so the tax is the
							// part above the pre-tax value. For example, 90 - 90 / 1.15 = 11.74
							// when rounded to two digits.
							net = amount - discount;
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(net - net / (1d + taxPercent / 100d)), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					pkl += tax;
					// Computed values are stored in the row only in this state. The discount is
					// written only when it came from a percentage, because otherwise it was read
					// from that same column.
					if (pjc || pjb)
					{
						if (discountPercent != 0d)
						{
							this.piv[i][bv.axad(16555)] = discount;
						}
						this.piv[i][bv.axad(17172)] = tax;
						this.piv[i].EndEdit();
					}
				}
			}
			try
			{
				// pkh comes from the header row at the binding position. If that value is missing,
				// pkh stays at the zero set at the top.
				pkh = (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(33350)];
			}
			catch (Exception)
			{
			}
			if (pkh > 0d)
			{
				// pki is pkh with the rate pkq taken out, so 115 with pkq 15 gives 100. The
				// tax-added branches subtract pki, while the tax-included branches subtract pkh
				// itself.
				pki = Convert.ToDouble(Math.Round(Convert.ToDecimal(pkh / (1d + pkq / 100d)), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				pki = 0d;
			}
			try
			{
				charges = (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(20351)];
			}
			catch (Exception)
			{
			}
			// The second charge column is added in its own try, so a missing value there does not
			// discard the first one.
			try
			{
				charges += (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(20298)];
			}
			catch (Exception)
			{
			}
			pkn = charges;
			// When ptd is checked or a header amount exists, tax is recomputed on the whole
			// invoice from the header rate. This replaces the per-line tax sum collected above.
			if (this.ptd.Checked | pkh > 0d)
			{
				taxPercent = 0d;
				try
				{
					taxPercent = (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(17250)];
				}
				catch (Exception)
				{
				}
				if (checkBox1.Checked)
				{
					// For example, gross 200, discounts 20, pki 100 and a header rate of 10
					// percent give (200 - 20 - 100) * 10 / 100 = 8.
					pkl = Convert.ToDouble(Math.Round(Convert.ToDecimal((pkg - pkk - pki) * taxPercent / 100d), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					net = pkg - pkk - pkh;
					pkl = Convert.ToDouble(Math.Round(Convert.ToDecimal(net - net / (1d + taxPercent / 100d)), FrmMain.piDecimal, FrmMain.pMRound));
				}
				// A zero header rate also clears the tax and rate on every line, so the rows agree
				// with the zero total.
				if (taxPercent == 0d)
				{
					for (int j = 0; j < this.piv.Count; j++)
					{
						this.piv[j][bv.axad(17172)] = 0;
						this.piv[j][bv.axad(17250)] = 0;
						this.piv[j].EndEdit();
					}
				}
			}
			// The box names do not match what they show: textGrossWeight gets the tax total pkl,
			// textItemNo the discount total pkk, and textPrice the charges.
			this.textGrossWeight.Text = pkl.ToString(bv.axad(18363));
			this.textItemNo.Text = pkk.ToString(bv.axad(18363));
			this.textPrice.Text = charges.ToString(bv.axad(18363));
			if (checkBox1.Checked)
			{
				// Continuing the example with charges of 5: 200 - 20 - 100 + 8 + 5 = 93. The
				// tax-included branch below adds no tax, so with pkh 115 it gives 200 - 20 - 115 +
				// 5 = 70.
				pkg = Convert.ToDouble(Math.Round(Convert.ToDecimal(pkg - pkk - pki + pkl + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				pkg = Convert.ToDouble(Math.Round(Convert.ToDecimal(pkg - pkk - pkh + charges), FrmMain.piDecimal, FrmMain.pMRound));
			}
			this.textGM.Text = pkg.ToString(bv.axad(18363));
			// Second pass over the rows. Each row of the matched kind with a positive quantity
			// updates every row whose column equals its item code. The target row's quantity
			// becomes the source quantity times the target's own ratio, and one column is copied
			// across. For example, quantity 3 and ratio 2 give 6. Targets with a zero or missing
			// ratio are left unchanged.
			for (int k = 0; k < this.piv.Count; k++)
			{
				quantity = 0d;
				ratio = 0d;
				itemCode = "";
				try
				{
					quantity = (double)this.piv[k][bv.axad(16602)];
				}
				catch (Exception)
				{
				}
				if (this.piv[k][bv.axad(33108)].ToString().Trim() == bv.axad(18216) & quantity > 0d)
				{
					itemCode = this.piv[k][bv.axad(4542)].ToString();
					for (int other = 0; other < this.piv.Count; other++)
					{
						if (this.piv[other][bv.axad(33428)].ToString().Trim() == itemCode)
						{
							try
							{
								ratio = (double)this.piv[other][bv.axad(53563)];
							}
							catch (Exception)
							{
								ratio = 0d;
							}
							if (ratio > 0d)
							{
								this.piv[other][bv.axad(16602)] = quantity * ratio;
								this.piv[other][bv.axad(18279)] = this.piv[k][bv.axad(18279)];
								this.piv[other].EndEdit();
							}
						}
					}
				}
			}
			// Both grids are refreshed so the cells written above appear on screen.
			this.gridControlDetail.RefreshDataSource();
			this.prv.RefreshDataSource();
		}
		/// <summary>
		/// Totals for printing. Same per-line rules as CalculateTotals but nothing is written to the grid, and
		/// header-level amounts are scaled by the rate pks.
		/// </summary>
		private void CalculatePrintTotals()
		{
			// Local sums stand in for pkg and pkk during the line loop. pkk is reset below and is
			// not assigned again in this method.
			double grossTotal = 0d;
			double taxTotal = 0d;
			double discountTotal = 0d;
			double amount;
			double discountPercent;
			double discount;
			double taxPercent;
			double tax = 0d;
			double charges = 0d;
			double otherCharge = 0d;
			pkg = 0d;
			pkk = 0d;
			pkh = 0d;
			pkl = 0d;
			pkp = 0d;
			for (int i = 0; i < this.piv.Count; i++)
			{
				amount = 0d;
				discountPercent = 0d;
				discount = 0d;
				taxPercent = 0d;
				tax = 0d;
				try
				{
					amount = (double)this.piv[i][bv.axad(18336)];
				}
				catch (Exception)
				{
				}
				try
				{
					discountPercent = (double)this.piv[i][bv.axad(16512)];
				}
				catch (Exception)
				{
				}
				try
				{
					taxPercent = (double)this.piv[i][bv.axad(17250)];
				}
				catch (Exception)
				{
				}
				// The per-line discount and tax rules are the same as in CalculateTotals, but
				// nothing is written back to the rows.
				if (amount != 0d)
				{
					grossTotal += amount;
					if (discountPercent != 0d)
					{
						discount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountPercent / 100d), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							discount = (double)this.piv[i][bv.axad(16555)];
						}
						catch (Exception)
						{
						}
					}
					discountTotal += discount;
					if (taxPercent != 0d)
					{
						if (checkBox1.Checked)
						{
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * taxPercent / 100d), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							// This is the tax-included extraction from CalculateTotals written
							// inline. For example, 90 - 90 / 1.15 = 11.74.
							tax = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount - discount - (amount - discount) / (1d + taxPercent / 100d)), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					taxTotal += tax;
				}
			}
			try
			{
				pkh = (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(33350)];
			}
			catch (Exception)
			{
			}
			if (pkh > 0d)
			{
				pki = Convert.ToDouble(Math.Round(Convert.ToDecimal(pkh / (1d + pkq / 100d)), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				pki = 0d;
			}
			try
			{
				charges = (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(20351)];
			}
			catch (Exception)
			{
			}
			try
			{
				otherCharge = (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(20298)];
				charges += otherCharge;
			}
			catch (Exception)
			{
			}
			taxPercent = 0d;
			try
			{
				taxPercent = (double)this.pnb[this.BindingContext[this.pnb].Position][bv.axad(17250)];
			}
			catch (Exception)
			{
			}
			// Scaling by pks happens after summing. For example, gross 200 less discounts 20 with
			// pks 0.5 gives 90. pkh and pki are used unscaled below, and pko keeps only the second
			// charge scaled.
			pko = Convert.ToDouble(Math.Round(Convert.ToDecimal(otherCharge * pks), FrmMain.piDecimal, FrmMain.pMRound));
			grossTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal((grossTotal - discountTotal) * pks), FrmMain.piDecimal, FrmMain.pMRound));
			pkn = Convert.ToDouble(Math.Round(Convert.ToDecimal(charges * pks), FrmMain.piDecimal, FrmMain.pMRound));
			// With ptd checked or a header amount present, tax comes from the header rate applied
			// to the scaled net. Otherwise the line tax sum is scaled.
			if (this.ptd.Checked | pkh > 0d)
			{
				if (checkBox1.Checked)
				{
					pkl = Convert.ToDouble(Math.Round(Convert.ToDecimal((grossTotal - pki) * taxPercent / 100d), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					pkl = Convert.ToDouble(Math.Round(Convert.ToDecimal(grossTotal - pkh - (grossTotal - pkh) / (1d + taxPercent / 100d)), FrmMain.piDecimal, FrmMain.pMRound));
				}
			}
			else
			{
				// For example, a line tax sum of 13.5 with pks 2 gives 27.
				pkl = Convert.ToDouble(Math.Round(Convert.ToDecimal(taxTotal * pks), FrmMain.piDecimal, FrmMain.pMRound));
			}
			// The grand total adds tax only in the tax-added mode. In both modes, pkn is the
			// scaled charges sum.
			if (checkBox1.Checked)
			{
				pkg = Convert.ToDouble(Math.Round(Convert.ToDecimal(grossTotal - pki + pkl + pkn), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				pkg = Convert.ToDouble(Math.Round(Convert.ToDecimal(grossTotal - pkh + pkn), FrmMain.piDecimal, FrmMain.pMRound));
			}
		}
		/// <summary>
		/// Selects in pot the report name saved for this form, keyed by the form's Text plus a
		/// suffix. If the name is not found, it falls back to the first entry. An empty list is
		/// left untouched.
		/// </summary>
		private void SelectLastReport()
		{
			int count = this.pot.Items.Count;
			if (count > 0)
			{
				string lastReport = this.piz.GetLastReport(this.Text + bv.axad(64401));
				this.pot.SelectedIndex = this.pot.FindString(lastReport);
				if (this.pot.SelectedIndex == -1)
				{
					this.pot.SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// Prints or previews the selected report. Nothing happens when no entry is selected.
		/// </summary>
		private void PrintReport()
		{
			if (this.pot.SelectedIndex == -1)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			// The XtraReport is rebuilt only when the selected text differs from pvn. Printing the
			// same report again reuses pgm and skips piz.CreateReport.
			if (pvn != this.pot.Text)
			{
				pvn = this.pot.Text;
				// The key suffix here differs from the one read in SelectLastReport; both are passed through
				// bv.axad.
				piz.SaveLastReport(this.Text + bv.axad(85031), this.pot.Text);
				this.pgm = new XtraReport();
				// SelectedValue must hold numeric text, because int.Parse throws on anything else.
				piz.CreateReport(this.pgm, int.Parse(this.pot.SelectedValue.ToString()));
			}
			// pos chooses between filling every header row and filling only the current invoice.
			if (this.pos.Checked)
			{
				FillAllReports();
			}
			else
			{
				this.FillCurrentReport();
			}
			// The data source is set after filling. CreateDocument(false) then builds the pages
			// before either dialog opens.
			this.pgm.DataSource = this.ppm;
			this.pgm.DataMember = bv.axad(64432);
			ReportPrintTool printTool = new ReportPrintTool(this.pgm);
			printTool.Report.CreateDocument(false);
			// pjr chooses the print dialog over the preview. Only this branch resets the wait
			// cursor before the dialog opens.
			if (pjr)
			{
				Cursor.Current = Cursors.Default;
				printTool.PrintDialog();
			}
			else
			{
				printTool.ShowPreviewDialog();
			}
			// The print tool is disposed after the modal dialog returns.
			printTool.Dispose();
		}
		/// <summary>
		/// Fills the print data set for the current invoice: one header row, one row per line, plus
		/// extra rows for serial numbers and variants. CalculatePrintTotals runs first so pkg and pkl hold the
		/// converted totals.
		/// </summary>
		private void FillCurrentReport()
		{
			this.CalculatePrintTotals();
			string firstLabel = FrmMain.GetWord(bv.axad(47438));
			string secondLabel = FrmMain.GetWord(bv.axad(47424));
			string description = "";
			// The shared connection is opened only if it is closed, and it is closed again at the
			// end of the method.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			OdbcDataReader reader;
			OdbcCommand variantCommand = new OdbcCommand();
			variantCommand.Connection = FrmMain.ConnectionStd;
			// Each command takes two parameters. The first is set once from the header row below,
			// and the second is set for each line item.
			variantCommand.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
			variantCommand.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
			variantCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			OdbcCommand serialCommand = new OdbcCommand();
			serialCommand.Connection = FrmMain.ConnectionStd;
			serialCommand.CommandText = bv.axad(58483);
			serialCommand.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
			serialCommand.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			int header;
			int position;
			int customerIndex;
			int serialCount;
			int itemIndex;
			double balance = 0d;
			double value = 0d;
			double quantityTotal = 0d;
			double secondTotal = 0d;
			try
			{
				// Both ppm tables are emptied so the report holds only this invoice. A table that
				// is not found is skipped.
				this.ppm.Tables[bv.axad(17974)].Clear();
			}
			catch (Exception)
			{
			}
			try
			{
				this.ppm.Tables[bv.axad(64432)].Clear();
			}
			catch (Exception)
			{
			}
			// AddNew on the binding context creates the header row and moves Position to it, which
			// is why Position is read right after.
			this.BindingContext[this.ppl].AddNew();
			position = this.BindingContext[this.ppl].Position;
			header = this.BindingContext[this.pnb].Position;
			FrmMain.SetCompanyAddress(this.ppl[position].Row);
			// Find returns -1 when the customer key is absent, and the customer address is then
			// left unset.
			customerIndex = this.ppn.Find(this.pnb[header][bv.axad(18157)]);
			if (customerIndex != -1)
			{
				FrmMain.SetCustomerAddressS(this.ppl[position].Row, this.ppn[customerIndex].Row);
			}
			try
			{
				// balance is the difference of two header columns. It stays 0 if either value is
				// not a double.
				balance = (double)this.pnb[header][bv.axad(18120)] - (double)this.pnb[header][bv.axad(33326)];
			}
			catch (Exception)
			{
			}
			this.ppl[position][bv.axad(18393)] = FrmMain.GetDescription(this.pnb[header][bv.axad(18393)].ToString().Trim(), this.plx);
			this.ppl[position][bv.axad(18031)] = this.pnb[header][bv.axad(18031)];
			this.ppl[position][bv.axad(18471)] = this.pnb[header][bv.axad(4334)];
			this.ppl[position][bv.axad(4345)] = this.pnb[header][bv.axad(4345)];
			this.ppl[position][bv.axad(4334)] = this.pnb[header][bv.axad(4334)];
			this.ppl[position][bv.axad(32867)] = this.pnb[header][bv.axad(32867)];
			this.ppl[position][bv.axad(36810)] = this.pnb[header][bv.axad(36810)];
			this.ppl[position][bv.axad(20014)] = FrmMain.GetDescription(this.pnb[header][bv.axad(20014)].ToString().Trim(), this.plz);
			this.ppl[position][bv.axad(57317)] = this.pnb[header][bv.axad(57317)];
			this.ppl[position][bv.axad(33326)] = this.pnb[header][bv.axad(33326)];
			this.ppl[position][bv.axad(20298)] = this.pnb[header][bv.axad(20298)];
			this.ppl[position][bv.axad(20351)] = this.pnb[header][bv.axad(20351)];
			this.ppl[position][bv.axad(57232)] = this.pnb[header][bv.axad(57232)];
			this.ppl[position][bv.axad(58762)] = balance;
			this.ppl[position][bv.axad(18120)] = this.pnb[header][bv.axad(18120)];
			this.ppl[position][bv.axad(19669)] = this.pnb[header][bv.axad(19669)];
			this.ppl[position][bv.axad(20148)] = this.pnb[header][bv.axad(20148)];
			// The totals come from CalculatePrintTotals. The middle value is derived, so a grand
			// total of 93 with tax 8 stores 85.
			this.ppl[position][bv.axad(58579)] = this.pkl;
			this.ppl[position][bv.axad(58813)] = this.pkg - this.pkl;
			this.ppl[position][bv.axad(58568)] = this.pkg;
			this.ppl[position][bv.axad(19620)] = FrmMain.GetDescription(this.pnb[header][bv.axad(19620)].ToString().Trim(), this.pmc);
			this.ppl[position][bv.axad(16761)] = FrmMain.GetDescription(this.pnb[header][bv.axad(16761)].ToString().Trim(), this.pmi);
			// piz.StrNumber receives the formatted number and a header column value. The same
			// column's description is stored just above.
			this.ppl[position][bv.axad(58614)] = this.piz.StrNumber(balance.ToString(bv.axad(18363)), this.pnb[header][bv.axad(16761)]);
			this.ppl[position][bv.axad(58604)] = this.piz.StrNumber(this.pkg.ToString(bv.axad(18363)), this.pnb[header][bv.axad(16761)]);
			this.ppl[position][bv.axad(18092)] = this.pnb[header][bv.axad(18092)];
			this.ppl[position][bv.axad(16723)] = this.pnb[header][bv.axad(16723)];
			this.ppl[position][bv.axad(20400)] = FrmMain.GetDescription(this.pnb[header][bv.axad(20400)].ToString().Trim(), this.plr);
			this.ppl[position].EndEdit();
			variantCommand.Parameters[bv.axad(19073)].Value = this.pnb[header][bv.axad(4345)];
			serialCommand.Parameters[bv.axad(4345)].Value = this.pnb[header][bv.axad(4345)];
			string text;
			string itemDescription;
			// One detail row is added per piv row. Serial and variant rows for that line follow
			// directly after it.
			for (int row = 0; row < this.piv.Count; row++)
			{
				this.BindingContext[this.ppk].AddNew();
				position = this.BindingContext[this.ppk].Position;
				itemIndex = this.pna.Find(this.piv[row][bv.axad(4542)]);
				// For lines of either matched kind that are found in pna, a second name is
				// printed. It is the master's other name when the line's name equals the master's
				// name, and the master's name otherwise.
				if (this.piv[row][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || this.piv[row][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
				{
					if (itemIndex != -1)
					{
						if (this.piv[row][bv.axad(18387)].ToString().Trim() == this.pna[itemIndex][bv.axad(18387)].ToString().Trim())
						{
							this.ppk[position][bv.axad(58779)] = FrmMain.GetDescription(this.pna[itemIndex][bv.axad(58779)].ToString().Trim(), this.pmg);
						}
						else
						{
							this.ppk[position][bv.axad(58779)] = FrmMain.GetDescription(this.pna[itemIndex][bv.axad(18387)].ToString().Trim(), this.pmg);
						}
					}
				}
				itemDescription = FrmMain.GetDescription(this.piv[row][bv.axad(18387)].ToString().Trim(), this.pmg);
				this.ppk[position][bv.axad(18387)] = itemDescription;
				this.ppk[position][bv.axad(16512)] = this.piv[row][bv.axad(16512)];
				this.ppk[position][bv.axad(16555)] = this.piv[row][bv.axad(16555)];
				this.ppk[position][bv.axad(17936)] = this.piv[row][bv.axad(17936)];
				try
				{
					// double.Parse reads the text form of the cell. An empty or unparseable value
					// counts as 0 in both the label and the total.
					value = double.Parse(this.piv[row][bv.axad(16602)].ToString());
				}
				catch (Exception)
				{
					value = 0d;
				}
				this.ppk[position][bv.axad(58552)] = value.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + itemDescription;
				quantityTotal += value;
				try
				{
					value = double.Parse(this.piv[row][bv.axad(16636)].ToString());
				}
				catch (Exception)
				{
					value = 0d;
				}
				secondTotal += value;
				// The line is tied to the header through the header's column value.
				this.ppk[position][bv.axad(18031)] = this.pnb[header][bv.axad(4345)];
				this.ppk[position][bv.axad(4542)] = this.piv[row][bv.axad(4542)];
				this.ppk[position][bv.axad(4525)] = this.piv[row][bv.axad(4525)];
				this.ppk[position][bv.axad(16602)] = this.piv[row][bv.axad(16602)];
				this.ppk[position][bv.axad(16636)] = this.piv[row][bv.axad(16636)];
				this.ppk[position][bv.axad(18361)] = this.piv[row][bv.axad(18361)];
				this.ppk[position][bv.axad(18336)] = this.piv[row][bv.axad(18336)];
				this.ppk[position][bv.axad(17936)] = this.piv[row][bv.axad(17936)];
				this.ppk[position][bv.axad(17979)] = this.piv[row][bv.axad(17979)];
				if (itemIndex != -1)
				{
					this.ppk[position][bv.axad(4216)] = this.pna[itemIndex][bv.axad(4216)];
					this.ppk[position][bv.axad(58550)] = this.pna[itemIndex][bv.axad(58531)];
					this.ppk[position][bv.axad(59231)] = this.pna[itemIndex][bv.axad(59208)];
					this.ppk[position][bv.axad(59201)] = this.pna[itemIndex][bv.axad(59201)];
				}
				this.ppk[position].EndEdit();
				// Serials are joined into groups of FrmMain.piSerial, one detail row per group.
				// For example, with piSerial 3, seven serials make rows of 3, 3 and 1. The last,
				// partial group is written after the loop.
				if (this.piv[row][bv.axad(33108)].ToString().Trim() == bv.axad(18222))
				{
					serialCommand.Parameters[bv.axad(4542)].Value = this.piv[row][bv.axad(4542)];
					reader = serialCommand.ExecuteReader();
					serialCount = 0;
					text = "";
					while (reader.Read())
					{
						if (serialCount == 0)
						{
							this.BindingContext[this.ppk].AddNew();
							position = this.BindingContext[this.ppk].Position;
							this.ppk[position][bv.axad(18031)] = this.pnb[header][bv.axad(4345)];
							text = reader[bv.axad(33428)].ToString().Trim();
						}
						else
						{
							text = text + bv.axad(58858) + reader[bv.axad(33428)].ToString().Trim();
						}
						serialCount++;
						if (serialCount == FrmMain.piSerial)
						{
							serialCount = 0;
							this.ppk[position][bv.axad(4525)] = text;
							this.ppk[position].EndEdit();
						}
					}
					// The reader is closed before the next line's command runs on the same
					// connection.
					reader.Close();
					if (serialCount != 0)
					{
						this.ppk[position][bv.axad(4525)] = text;
						this.ppk[position].EndEdit();
					}
				}
				// Each variant record becomes its own detail row, with its text built from up to
				// two labelled descriptions followed by the quantity and the item description. An
				// empty description drops its part and its separator.
				if (this.piv[row][bv.axad(33108)].ToString().Trim() == bv.axad(33090))
				{
					variantCommand.Parameters[bv.axad(4542)].Value = this.piv[row][bv.axad(4542)];
					reader = variantCommand.ExecuteReader();
					text = "";
					while (reader.Read())
					{
						this.BindingContext[this.ppk].AddNew();
						position = this.BindingContext[this.ppk].Position;
						this.ppk[position][bv.axad(18031)] = this.pnb[header][bv.axad(4345)];
						try
						{
							value = double.Parse(reader[bv.axad(16602)].ToString());
						}
						catch (Exception)
						{
							value = 0d;
						}
						text = "";
						description = FrmMain.GetDescription(reader[bv.axad(36322)].ToString().Trim(), this.pmo);
						if (!string.IsNullOrEmpty(description))
						{
							text = firstLabel + bv.axad(58848) + description;
						}
						description = FrmMain.GetDescription(reader[bv.axad(36280)].ToString().Trim(), this.pmp);
						if (!string.IsNullOrEmpty(description))
						{
							if (!string.IsNullOrEmpty(text))
							{
								text = text + bv.axad(64276) + secondLabel + bv.axad(58848) + description;
							}
							else
							{
								text = secondLabel + bv.axad(58848) + description;
							}
						}
						text = text + bv.axad(58855) + value.ToString(bv.axad(59240)) + bv.axad(4589) + itemDescription;
						this.ppk[position][bv.axad(4525)] = text;
						this.ppk[position].EndEdit();
					}
					reader.Close();
				}
			}
			// The quantity sums go onto the single header row created above, which still holds the
			// binding position.
			this.ppl[this.BindingContext[this.ppl].Position][bv.axad(59236)] = quantityTotal;
			this.ppl[this.BindingContext[this.ppl].Position][bv.axad(59158)] = secondTotal;
			this.ppl[this.BindingContext[this.ppl].Position].EndEdit();
			FrmMain.ConnectionStd.Close();
		}
		/// <summary>
		/// Fills print data for every header row and then enriches all detail rows loaded for them.
		/// Header totals, including the amount in words, come from each row's stored fields, not
		/// recalculation.
		/// </summary>
		private void FillAllReports()
		{
			double balance = 0d;
			double value = 0d;
			double quantityTotal = 0d;
			double secondTotal = 0d;
			int position;
			int customerIndex;
			int itemIndex;
			try
			{
				this.ppm.Tables[bv.axad(17974)].Clear();
			}
			catch (Exception)
			{
			}
			try
			{
				this.ppm.Tables[bv.axad(64432)].Clear();
			}
			catch (Exception)
			{
			}
			string itemDescription;
			for (int i = 0; i < this.pnb.Count; i++)
			{
				// One header row is added per pnb row, built from stored fields.
				// CalculatePrintTotals is not called here.
				this.BindingContext[this.ppl].AddNew();
				position = this.BindingContext[this.ppl].Position;
				FrmMain.SetCompanyAddress(this.ppl[position].Row);
				customerIndex = this.ppn.Find(this.pnb[i][bv.axad(18157)]);
				if (customerIndex != -1)
				{
					FrmMain.SetCustomerAddressS(this.ppl[position].Row, this.ppn[customerIndex].Row);
				}
				this.ppl[position][bv.axad(18393)] = FrmMain.GetDescription(this.pnb[i][bv.axad(18393)].ToString().Trim(), this.plx);
				try
				{
					balance = (double)this.pnb[i][bv.axad(18120)] - (double)this.pnb[i][bv.axad(33326)];
				}
				catch (Exception)
				{
					balance = 0d;
				}
				this.ppl[position][bv.axad(18031)] = this.pnb[i][bv.axad(4345)];
				this.ppl[position][bv.axad(18471)] = this.pnb[i][bv.axad(4334)];
				this.ppl[position][bv.axad(4345)] = this.pnb[i][bv.axad(4345)];
				this.ppl[position][bv.axad(4334)] = this.pnb[i][bv.axad(4334)];
				this.ppl[position][bv.axad(32867)] = this.pnb[i][bv.axad(32867)];
				this.ppl[position][bv.axad(36810)] = this.pnb[i][bv.axad(36810)];
				this.ppl[position][bv.axad(20014)] = FrmMain.GetDescription(this.pnb[i][bv.axad(20014)].ToString().Trim(), this.plz);
				this.ppl[position][bv.axad(57317)] = this.pnb[i][bv.axad(57317)];
				this.ppl[position][bv.axad(33326)] = this.pnb[i][bv.axad(33326)];
				this.ppl[position][bv.axad(20298)] = this.pnb[i][bv.axad(20298)];
				this.ppl[position][bv.axad(20351)] = this.pnb[i][bv.axad(20351)];
				this.ppl[position][bv.axad(57232)] = this.pnb[i][bv.axad(57232)];
				this.ppl[position][bv.axad(58762)] = balance;
				this.ppl[position][bv.axad(18120)] = this.pnb[i][bv.axad(18120)];
				this.ppl[position][bv.axad(19669)] = this.pnb[i][bv.axad(19669)];
				this.ppl[position][bv.axad(20148)] = this.pnb[i][bv.axad(20148)];
				// The tax, net and grand totals copy stored columns and the derived balance;
				// nothing is recomputed.
				this.ppl[position][bv.axad(58579)] = this.pnb[i][bv.axad(33326)];
				this.ppl[position][bv.axad(58813)] = balance;
				this.ppl[position][bv.axad(58568)] = this.pnb[i][bv.axad(18120)];
				this.ppl[position][bv.axad(19620)] = FrmMain.GetDescription(this.pnb[i][bv.axad(19620)].ToString().Trim(), this.pmc);
				this.ppl[position][bv.axad(16761)] = FrmMain.GetDescription(this.pnb[i][bv.axad(16761)].ToString().Trim(), this.pmi);
				this.ppl[position][bv.axad(58614)] = this.piz.StrNumber(balance.ToString(bv.axad(18363)), this.pnb[i][bv.axad(16761)]);
				// A value that is not a double prints as 0 in words.
				this.ppl[position][bv.axad(58604)] = this.piz.StrNumber((this.pnb[i][bv.axad(18120)] is double ? (double)this.pnb[i][bv.axad(18120)] : 0d).ToString(bv.axad(18363)), this.pnb[i][bv.axad(16761)]);
				this.ppl[position][bv.axad(18092)] = this.pnb[i][bv.axad(18092)];
				this.ppl[position][bv.axad(16723)] = this.pnb[i][bv.axad(16723)];
				this.ppl[position][bv.axad(20400)] = FrmMain.GetDescription(this.pnb[i][bv.axad(20400)].ToString().Trim(), this.plr);
				this.ppl[position].EndEdit();
				// Each header's key is passed to pgs, and its result is loaded into SalesDetailR.
				// A failed load is skipped, and the connection is opened and closed once per
				// header.
				this.pgs.Parameters[bv.axad(18031)].Value = this.pnb[i][bv.axad(18031)];
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				try
				{
					this.ppm.SalesDetailR.Load(this.pgs.ExecuteReader());
				}
				catch (Exception)
				{
				}
				FrmMain.ConnectionStd.Close();
			}
			// Second pass, over every ppk row. It fills the descriptions, quantity labels and item
			// master fields, and sums the quantities.
			for (int j = 0; j < this.ppk.Count; j++)
			{
				itemDescription = FrmMain.GetDescription(this.ppk[j][bv.axad(18387)].ToString().Trim(), this.pmg);
				this.ppk[j][bv.axad(18387)] = itemDescription;
				try
				{
					value = double.Parse(this.ppk[j][bv.axad(16602)].ToString());
				}
				catch (Exception)
				{
					value = 0d;
				}
				this.ppk[j][bv.axad(58552)] = value.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + itemDescription;
				quantityTotal += value;
				try
				{
					value = double.Parse(this.ppk[j][bv.axad(16636)].ToString());
				}
				catch (Exception)
				{
					value = 0d;
				}
				secondTotal += value;
				itemIndex = this.pna.Find(this.ppk[j][bv.axad(4542)]);
				if (itemIndex != -1)
				{
					this.ppk[j][bv.axad(4216)] = this.pna[itemIndex][bv.axad(4216)];
					this.ppk[j][bv.axad(58550)] = this.pna[itemIndex][bv.axad(58531)];
					this.ppk[j][bv.axad(59231)] = this.pna[itemIndex][bv.axad(59208)];
					this.ppk[j][bv.axad(59201)] = this.pna[itemIndex][bv.axad(59201)];
				}
				this.ppk[j].EndEdit();
			}
			// Totals are written only to the header row at the current Position, which after
			// AddNew in the loop is the last row added. The sums over every invoice therefore land
			// on that row.
			this.ppl[this.BindingContext[this.ppl].Position][bv.axad(59236)] = quantityTotal;
			this.ppl[this.BindingContext[this.ppl].Position][bv.axad(59158)] = secondTotal;
			this.ppl[this.BindingContext[this.ppl].Position].EndEdit();
		}
		/// <summary>
		/// Refills pmd with up to two names from the item master for the current piv row.
		/// </summary>
		private void FillNameChoices()
		{
			string firstValue = "";
			string secondValue = "";
			int row = this.BindingContext[this.piv].Position;
			// The filter is cleared so that Find searches every item. If the item is not found,
			// two empty strings are passed on.
			this.pna.RowFilter = "";
			int itemIndex = this.pna.Find(this.piv[row][bv.axad(4542)].ToString().Trim());
			if (itemIndex != -1)
			{
				firstValue = this.pna[itemIndex][bv.axad(18387)].ToString().Trim();
				secondValue = this.pna[itemIndex][bv.axad(58779)].ToString().Trim();
			}
			this.pmd.Clear();
			FrmMain.SetComboBoxDataUN(firstValue, this.pmd);
			FrmMain.SetComboBoxDataUN(secondValue, this.pmd);
		}
		/// <summary>
		/// Changes are handled only while the editor has focus. EditRecord runs first, and only when
		/// neither editing mode flag is set. Focus is checked again because EditRecord may move it.
		/// </summary>
		private void AccountSelector_EditValueChanged(object sender, EventArgs e)
		{
			if (this.psx.EditorContainsFocus)
			{
				if (!this.pjc && !this.pjb)
				{
					this.EditRecord();
				}
			}
			if (this.psx.EditorContainsFocus)
			{
				this.PositionInventoryUOM(this.psx.EditValue);
			}
		}
	}
}
