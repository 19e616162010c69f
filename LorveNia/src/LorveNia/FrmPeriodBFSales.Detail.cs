/*
 * Fills, totals and checks a period sales document held in the form's bound views.
 * PopulateDetailGrid reads one item's master record into the detail row at anug[anvk] and picks
 * its price from up to two price queries, falling back to the item's selling price. For service
 * items it also appends component rows linked back by OriDocNo. CalculateTotal sums line gross,
 * discount and tax into anvn, anvr and anvs, shows them and scales component quantities;
 * CalculateLocal repeats the sums converted by the rate in anvy. The header handlers react to
 * date, currency, agent and delivery-address changes, and several start add mode through
 * PrepareAddNew first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmPeriodBFSales : MDIForm
	{
		/// <summary>
		/// Must run after the detail row at anvk exists and the antk, antm, antl and ants commands
		/// have their parameters. The header discount is read from the current anxt row. On exit
		/// both grids are refreshed and item_code is kept in anwa.
		/// </summary>
		private void PopulateDetailGrid(string item_code)
		{
			double dbPrice = 0d;
			double dbMVAT = 0d;
			double dbPurPrice = 0d;
			double dbSellPrice = 0d;
			// These fields are set before the reader runs, so they hold even when the item code
			// returns no master row.
			anug[anvk][bTranViewFields.ItemCode] = item_code;
			anug[anvk][bTranViewFields.TranType] = DocumentType.PERIODICAL;
			anug[anvk][bTranViewFields.Ind] = DocumentType.SALES_INVOICE;
			anug[anvk][bTranViewFields.DiscPerc] = anxt[this.BindingContext[anxt].Position][bARARdHdr.CustDiscPerc];
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			antk.Parameters[bItemMst.ItemCode].Value = item_code;
			anub = antk.ExecuteReader();
			int intPos;
			string strConv2 = "";
			bool bCloseSubscr = false;
			bool bIsPerDisc = false;
			// If several master rows come back, later rows overwrite earlier values. An exception
			// in one pass shows a message and leaves the fields assigned up to that point.
			while (anub.Read())
			{
				try
				{
					// With pbIsNoPOSODesc the short text goes to ItemDesc and the full text to
					// ExtField. Otherwise, with pbIsEngThai, Description_R is used when the menu
					// language is bStMenu.MenuLocal.
					if (FrmMain.pbIsNoPOSODesc)
					{
						anug[anvk][bTranViewFields.ItemDesc] = anub[bItemMst.ShortDesc];
						anug[anvk][bTranViewFields.ExtField] = anub[bItemMst.Description];
					}
					else if (FrmMain.pbIsEngThai)
					{
						if (FrmMain.psLanguage == bStMenu.MenuLocal)
						{
							anug[anvk][bTranViewFields.ItemDesc] = anub[bItemMst.Description_R];
						}
						else
						{
							anug[anvk][bTranViewFields.ItemDesc] = anub[bItemMst.Description];
						}
					}
					else
					{
						anug[anvk][bTranViewFields.ItemDesc] = anub[bItemMst.Description];
					}
					anug[anvk][bTranViewFields.MCost] = anub[bItemMst.MCost];
					anug[anvk][bTranViewFields.AvgCost] = anub[bItemMst.AvgCost];
					anug[anvk][bTranViewFields.Qty] = 1;
					anug[anvk][bTranViewFields.MDP] = 1;
					anug[anvk][bTranViewFields.MRP] = 1;
					anug[anvk][bTranViewFields.Location] = FrmMain.pszLocation;
					// strConv2 keeps the trimmed item type after the loop; it chooses the unit
					// below and whether component rows are added.
					strConv2 = anub[bItemMst.ItemType].ToString().Trim();
					try
					{
						// Casting DBNull or a non-bool to bool throws, so an unreadable flag
						// leaves the earlier value, which starts as false.
						bCloseSubscr = (bool)anub[bItemMst.ClosedSubscr];
					}
					catch
					{
					}
					anug[anvk][bTranViewFields.ItemType] = anub[bItemMst.ItemType];
					try
					{
						// ACCESSORIES items take the purchase unit and other items the sales unit.
						// If reading fails, the code comes from the first entry of anws, the list
						// LoadItemUnits rebuilds.
						if (strConv2 == DocumentType.ACCESSORIES)
						{
							anug[anvk][bTranViewFields.UOM] = anub[bItemMst.PurUOM].ToString();
						}
						else
						{
							anug[anvk][bTranViewFields.UOM] = anub[bItemMst.UOM].ToString();
						}
					}
					catch
					{
						MiscTable mtblUOM = new MiscTable();
						mtblUOM = (MiscTable)anws[0];
						anug[anvk][bTranViewFields.UOM] = mtblUOM.Code;
					}
					// Each failed parse below keeps the variable's earlier value, so a missing
					// price, flag or tax column does not stop the row.
					try
					{
						dbSellPrice = Double.Parse(anub[bItemMst.SellPrice].ToString());
					}
					catch
					{
					}
					try
					{
						dbPurPrice = Double.Parse(anub[bItemMst.PurPrice].ToString());
					}
					catch
					{
					}
					try
					{
						bIsPerDisc = (bool)anub[bItemMst.PerDisc];
					}
					catch
					{
					}
					try
					{
						dbMVAT = Double.Parse(anub[bItemMst.IncomeTax].ToString());
					}
					catch
					{
					}
					// The two tax flags fall back to false when the column cannot be read as a
					// bool.
					try
					{
						anug[anvk][bTranViewFields.IsTaxInclusive] = (bool)anub[bItemMst.SellPriceTaxInc];
					}
					catch
					{
						anug[anvk][bTranViewFields.IsTaxInclusive] = false;
					}
					try
					{
						anug[anvk][bTranViewFields.IsTaxable] = (bool)anub[bItemMst.SellTaxable];
					}
					catch
					{
						anug[anvk][bTranViewFields.IsTaxable] = false;
					}
					// An empty header DiscPerc means the item's ExtCode is looked up in anxy and
					// its Description is copied; when Find gives -1, Discount is left as it was.
					// Otherwise the header DiscPerc is copied.
					if (string.IsNullOrEmpty(anxt[this.BindingContext[anxt].Position][bARARdHdr.DiscPerc].ToString()))
					{
						intPos = anxy.Find(anub[bItemMst.ExtCode].ToString().Trim());
						if (intPos != -1)
						{
							anug[anvk][bTranViewFields.Discount] = anxy[intPos][bExtDel.Description];
						}
					}
					else
					{
						anug[anvk][bTranViewFields.Discount] = anxt[this.BindingContext[anxt].Position][bARARdHdr.DiscPerc];
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			anub.Close();
			// The customer price query runs only when anwb equals anwc. With pbIsLPDiscount and a
			// positive result, the result becomes a discount percentage: antm returning 5 with
			// sell price 200 gives DiscPerc 5 and price 200.
			if (anwb == anwc)
			{
				antm.Parameters[bItemMst.ItemCode].Value = item_code;
				antm.Parameters[bTranMst.CustCode].Value = anxt[this.BindingContext[anxt].Position][bARARdHdr.CustCode];
				try
				{
					// ExecuteScalar returns null when no row matches, so ToString throws and the
					// catch keeps dbPrice at 0.
					dbPrice = Double.Parse(antm.ExecuteScalar().ToString());
				}
				catch
				{
				}
				if (FrmMain.pbIsLPDiscount && dbPrice > 0)
				{
					anug[anvk][bTranViewFields.DiscPerc] = dbPrice;
					dbPrice = dbSellPrice;
				}
			}
			antl.Parameters[bItemMst.ItemCode].Value = item_code;
			antl.Parameters[bTranMst.DocNo].Value = anwb;
			antl.Parameters[bTranMst.EffectDate].Value = anzl.Value.Date;
			// A successful antl result replaces any price from the step above. If it fails, the
			// earlier value stays, and a final 0 falls back to the sell price.
			try
			{
				dbPrice = Double.Parse(antl.ExecuteScalar().ToString());
			}
			catch
			{
			}
			if (dbPrice == 0)
			{
				dbPrice = dbSellPrice;
			}
			anug[anvk][bTranViewFields.Price] = dbPrice;
			// With PerDisc, RateFD is the purchase price plus the IncomeTax percentage, rounded by
			// piDecimal and pMRound: 100 with tax 7 and 2 decimals gives 107.00.
			if (bIsPerDisc)
			{
				anug[anvk][bTranViewFields.RateFD] = Math.Round((1 + dbMVAT / 100) * dbPurPrice, FrmMain.piDecimal, FrmMain.pMRound);
			}
			else
			{
				anug[anvk][bTranViewFields.RateFD] = dbPurPrice;
			}
			anug[anvk][bTranViewFields.TotalBF] = dbPrice;
			// EndEdit commits the item row before AddNew below moves the current position to new
			// rows.
			anug[anvk].EndEdit();

			// Each component row from ants gets zero price and total. Qty and Remarks both start
			// as the per-unit component quantity, and OriDocNo holds the parent code;
			// CalculateTotal uses both to scale Qty.
			if (strConv2 == DocumentType.SERVICE)
			{
				ants.Parameters[bItemMst.ItemCode].Value = item_code;
				anub = ants.ExecuteReader();
				while (anub.Read())
				{
					this.BindingContext[anug].AddNew();
					currentRow = (DataRowView)this.BindingContext[anug].Current;
					currentRow[bTranViewFields.ItemCode] = anub[bItemMst.SubItem];
					currentRow[bTranViewFields.ItemDesc] = anub[bItemMst.ShortDesc];
					currentRow[bTranViewFields.Qty] = anub[bItemMst.Qty];
					currentRow[bTranViewFields.Remarks] = anub[bItemMst.Qty];
					currentRow[bTranViewFields.UOM] = anub[bItemMst.PurUOM];
					currentRow[bTranViewFields.Price] = 0;
					currentRow[bTranViewFields.TotalBF] = 0;
					if (bCloseSubscr)
					{
						currentRow[bTranViewFields.ItemType] = "N";
					}
					else
					{
						currentRow[bTranViewFields.ItemType] = DocumentType.MAINTENANCE;
					}
					try
					{
						currentRow[bTranViewFields.IsTaxable] = (bool)anub[bItemMst.SellTaxable];
					}
					catch
					{
						currentRow[bTranViewFields.IsTaxable] = false;
					}
					currentRow[bTranViewFields.OriDocNo] = item_code;
					currentRow[bTranViewFields.Location] = FrmMain.pszLocation;
					currentRow.EndEdit();
				}
				anub.Close();
			}
			FrmMain.ConnectionStd.Close();
			aoba.RefreshDataSource();
			aocb.RefreshDataSource();
			anwa = item_code;
		}

		/// <summary>
		/// Handles date changes; anuw is set once the date editor has been entered.
		/// </summary>
		private void CheckPeriodDates(object sender, System.EventArgs e)
		{
			// Outside the bIsAdding/bIsEditing modes, once the date editor has been entered (anuw), a change
			// calls PrepareAddNew and sets anuv.
			bool bMyValue = (!bIsAdding) & (!bIsEditing);
			bool bMyBool = bMyValue & anuw;
			if (bMyBool)
			{
				PrepareAddNew();
				anuv = true;
			}
			// The end date is clamped only in bIsAdding or bIsEditing mode.
			if ((bIsAdding || bIsEditing) == false) return;
			// TimeSpan.Days truncates toward zero, so an end earlier by under a day is kept. Start
			// 09:00 and end 12:00 the day before gives -21 hours, Days 0, no change.
			TimeSpan t1 = anzm.Value - anzl.Value;
			if (t1.Days < 0)
			{
				anzm.Value = anzl.Value.Date;
			}
		}

		/// <summary>
		/// Needs anvw for the header adjustment and checkBox1 for how tax is applied. anvn ends as
		/// the grand total, anvr as the discount, anvs as the tax and anvo as the header
		/// adjustment.
		/// </summary>
		private void CalculateTotal()
		{
			double dbGross;
			double dbNett;
			double dbMyDisc;
			double dbMyDisc2;
			double dbMyDiscLow;
			double dbMyTax;
			double dbMyQty;
			double dbMyPrice;
			double dbAdjTotal = 0;
			string pszItemCode;
			int ctr = 0;
			anvn = 0;
			anvo = 0;
			anvr = 0;
			anvs = 0;
			for (ctr = 0; ctr < anug.Count; ctr++)
			{
				dbGross = 0;
				dbMyDisc = 0;
				dbMyDisc2 = 0;
				dbMyTax = 0;
				dbMyDiscLow = 0;
				try
				{
					// A (double) unboxing throws unless the field holds a double, e.g. DBNull, so
					// unreadable values stay 0.
					dbGross = (double)anug[ctr][bTranViewFields.TotalBF];
				}
				catch
				{
				}
				try
				{
					dbMyDisc = (double)anug[ctr][bTranViewFields.DiscPerc];
				}
				catch
				{
				}
				try
				{
					dbMyDiscLow = (double)anug[ctr][bTranViewFields.Discount];
				}
				catch
				{
				}
				// Rows with zero TotalBF add nothing and are not written back.
				if (dbGross != 0)
				{
					anvn += dbGross;
					// Discount is TotalBF × DiscPerc / 100, rounded as a decimal; with no
					// percentage the row's AdjAmt is used. Gross 1000 at 10 gives 100.
					if (dbMyDisc != 0)
					{
						dbMyDisc2 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbGross * dbMyDisc / 100), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							dbMyDisc2 = (double)anug[ctr][bTranViewFields.AdjAmt];
						}
						catch
						{
						}
					}
					anvr += dbMyDisc2;
					// Discount is the tax rate here. When checkBox1 is checked, tax is added to
					// the net: 900 at 7 gives 63. When unchecked, tax is taken out of a
					// tax-inclusive net: 900 − 900/1.07 gives 58.88.
					if (dbMyDiscLow != 0)
					{
						if (checkBox1.Checked)
						{
							dbMyTax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dbGross - dbMyDisc2) * dbMyDiscLow / 100), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							dbNett = dbGross - dbMyDisc2;
							dbMyTax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbNett - (dbNett / (1 + (dbMyDiscLow / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					anvs += dbMyTax;
					// The line fields are written back only in bIsAdding or bIsEditing mode; otherwise only
					// the sums change.
					if (bIsAdding || bIsEditing)
					{
						if (dbMyDisc != 0)
						{
							anug[ctr][bTranViewFields.AdjAmt] = dbMyDisc2;
						}
						anug[ctr][bTranViewFields.DiscThru] = dbMyTax;
						anug[ctr].EndEdit();
					}
				}
			}
			// A positive header AdjAmt is also stored without tax in anvp using rate anvw: 107 at
			// 7 gives 100.
			try
			{
				anvo = (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.AdjAmt];
			}
			catch
			{
			}
			if (anvo > 0)
			{
				anvp = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(anvo / (1 + (anvw / 100))), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				anvp = 0;
			}
			// IncomeTax and ExtraAmt are read separately, so either one alone still counts.
			try
			{
				dbAdjTotal = (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.IncomeTax];
			}
			catch
			{
			}
			try
			{
				dbAdjTotal += (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.ExtraAmt];
			}
			catch
			{
			}
			// When anxz is checked or a header adjustment exists, the line tax sum is replaced by
			// tax on the whole document using the header DiscPerc rate. When checked this uses
			// anvp, and when unchecked it uses anvo. A header rate of 0 clears every line's tax
			// fields.
			if (anxz.Checked || anvo > 0)
			{
				dbMyDiscLow = 0;
				try
				{
					dbMyDiscLow = (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.DiscPerc];
				}
				catch
				{
				}
				if (checkBox1.Checked)
				{
					anvs = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((anvn - anvr - anvp) * (dbMyDiscLow / 100)), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					dbNett = anvn - anvr - anvo;
					anvs = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbNett - (dbNett / (1 + (dbMyDiscLow / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
				}
				if (dbMyDiscLow == 0)
				{
					for (ctr = 0; ctr < anug.Count; ctr++)
					{
						anug[ctr][bTranViewFields.DiscThru] = (double)0;
						anug[ctr][bTranViewFields.Discount] = (double)0;
						anug[ctr].EndEdit();
					}
				}
			}
			// The labels get tax, discount and extras before anvn is turned from the gross sum
			// into the total.
			aodg.Text = anvs.ToString(FrmMain.pszNumFmt);
			aodi.Text = anvr.ToString(FrmMain.pszNumFmt);
			aodh.Text = dbAdjTotal.ToString(FrmMain.pszNumFmt);
			// Gross 1000, discount 100, no adjustment or extras: checked adds tax 63 for 963;
			// unchecked gives 900, since prices already contain tax.
			if (checkBox1.Checked)
			{
				anvn = anvn - anvr - anvp + anvs + dbAdjTotal;
			}
			else
			{
				anvn = anvn - anvr - anvo + dbAdjTotal;
			}
			aodf.Text = anvn.ToString(FrmMain.pszNumFmt);
			// Each service row with positive Qty sets Qty on its component rows to parent Qty ×
			// Remarks, e.g. 3 × 2 = 6. Because the multiplier comes from Remarks and not the
			// current Qty, repeated calls give the same result.
			for (ctr = 0; ctr < anug.Count; ctr++)
			{
				dbMyQty = 0;
				dbMyPrice = 0;
				pszItemCode = "";
				try
				{
					dbMyQty = (double)anug[ctr][bTranViewFields.Qty];
				}
				catch
				{
				}
				if (anug[ctr][bTranViewFields.ItemType].ToString().Trim() == DocumentType.SERVICE
					&& dbMyQty > 0)
				{
					pszItemCode = anug[ctr][bTranViewFields.ItemCode].ToString();
					for (int ctrSub = 0; ctrSub < anug.Count; ctrSub++)
					{
						if (anug[ctrSub][bTranViewFields.OriDocNo].ToString().Trim() == pszItemCode)
						{
							try
							{
								dbMyPrice = (double)anug[ctrSub][bTranViewFields.Remarks];
							}
							catch
							{
								dbMyPrice = 0;
							}
							if (dbMyPrice > 0)
							{
								anug[ctrSub][bTranViewFields.Qty] = dbMyQty * dbMyPrice;
								anug[ctrSub][bTranViewFields.Location] = anug[ctr][bTranViewFields.Location];
								anug[ctrSub].EndEdit();
							}
						}
					}
				}
			}
			aoba.RefreshDataSource();
			aocb.RefreshDataSource();
		}

		/// <summary>
		/// Repeats CalculateTotal's line sums without writing lines or labels, then converts by
		/// anvy. anvv receives ExtraAmt × anvy and anvu receives (IncomeTax + ExtraAmt) × anvy.
		/// </summary>
		private void CalculateLocal()
		{
			double dbGross;
			double dbGrossLess;
			double dbDiscThruAmt;
			double dbAdjAmt;
			double dbVAT;
			double dbLocalTotal = 0;
			double dbLocalDisc = 0;
			double dbLocalVAT = 0;
			double dbLPVAT = 0;
			double dbExtraAmt = 0;
			anvn = 0;
			anvr = 0;
			anvo = 0;
			anvs = 0;
			for (int ctr = 0; ctr < anug.Count; ctr++)
			{
				dbGross = 0;
				dbGrossLess = 0;
				dbDiscThruAmt = 0;
				dbAdjAmt = 0;
				dbVAT = 0;
				try
				{
					dbGross = (double)anug[ctr][bTranViewFields.TotalBF];
				}
				catch
				{
				}
				try
				{
					dbGrossLess = (double)anug[ctr][bTranViewFields.DiscPerc];
				}
				catch
				{
				}
				try
				{
					dbAdjAmt = (double)anug[ctr][bTranViewFields.Discount];
				}
				catch
				{
				}
				if (dbGross != 0)
				{
					dbLocalTotal = dbLocalTotal + dbGross;
					if (dbGrossLess != 0)
					{
						dbDiscThruAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dbGross * dbGrossLess / 100)), FrmMain.piDecimal, FrmMain.pMRound));
					}
					else
					{
						try
						{
							dbDiscThruAmt = (double)anug[ctr][bTranViewFields.AdjAmt];
						}
						catch
						{
						}
					}
					dbLocalDisc = dbLocalDisc + dbDiscThruAmt;
					if (dbAdjAmt != 0)
					{
						if (checkBox1.Checked)
						{
							dbVAT = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(((dbGross - dbDiscThruAmt) * dbAdjAmt / 100)), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							// In the inclusive case the ex-tax base is rounded and the tax is the
							// remainder.
							dbVAT = dbGross - dbDiscThruAmt - (Math.Round((dbGross - dbDiscThruAmt) / (1 + (dbAdjAmt / 100)), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					dbLocalVAT = dbLocalVAT + dbVAT;
				}
			}
			try
			{
				anvo = (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.AdjAmt];
			}
			catch
			{
			}
			if (anvo > 0)
			{
				anvp = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((anvo / (1 + (anvw / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
			}
			else
			{
				anvp = 0;
			}
			try
			{
				dbLPVAT = (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.IncomeTax];
			}
			catch
			{
			}
			try
			{
				dbExtraAmt = (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.ExtraAmt];
				dbLPVAT += dbExtraAmt;
			}
			catch
			{
			}
			dbAdjAmt = 0;
			try
			{
				dbAdjAmt = (double)anxt[this.BindingContext[anxt].Position][bARARdHdr.DiscPerc];
			}
			catch
			{
			}
			anvv = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbExtraAmt * anvy), FrmMain.piDecimal, FrmMain.pMRound));
			// Net of discount times the rate, rounded: 900 at rate 2 gives 1800.
			dbLocalTotal = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dbLocalTotal - dbLocalDisc) * anvy), FrmMain.piDecimal, FrmMain.pMRound));
			anvu = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbLPVAT * anvy), FrmMain.piDecimal, FrmMain.pMRound));
			if (anxz.Checked || anvo > 0)
			{
				if (checkBox1.Checked)
				{
					anvs = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dbLocalTotal - anvp) * dbAdjAmt / 100), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					anvs = dbLocalTotal - anvo - (Math.Round((dbLocalTotal - anvo) / (1 + (dbAdjAmt / 100)), FrmMain.piDecimal, FrmMain.pMRound));
				}
			}
			else
			{
				// Without a header-level rate, the summed line tax is converted by the same rate.
				anvs = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbLocalVAT * anvy), FrmMain.piDecimal, FrmMain.pMRound));
			}
			if (checkBox1.Checked)
			{
				// anvu holds the income tax plus extras converted to local currency.
				anvn = dbLocalTotal - anvp + anvs + anvu;
			}
			else
			{
				anvn = dbLocalTotal - anvo + anvu;
			}
		}

		/// <summary>
		/// Rebuilds anws with the purchase and sales units of the current detail row's item. If
		/// anxs has no such item, both units are empty strings.
		/// </summary>
		private void LoadItemUnits()
		{
			string strUnit1 = "";
			string strUnit2 = "";
			int intCurrentRow = this.BindingContext[anug].Position;
			// Find only searches rows that pass RowFilter, so the filter is cleared first.
			anxs.RowFilter = "";
			int intPos = anxs.Find(anug[intCurrentRow][bTranViewFields.ItemCode].ToString().Trim());
			if (intPos != -1)
			{
				strUnit1 = anxs[intPos][bItemMst.PurUOM].ToString().Trim();
				strUnit2 = anxs[intPos][bItemMst.UOM].ToString().Trim();
			}
			anws.Clear();
			FrmMain.SetComboBoxDataUN(strUnit1, anws);
			FrmMain.SetComboBoxDataUN(strUnit2, anws);
		}

		/// <summary>
		/// Both focus checks limit this to user edits. The first starts add mode and the second
		/// loads the chosen agent's customer.
		/// </summary>
		private void txtLookupAgent_EditValueChanged(object sender, System.EventArgs e)
		{
			if (aode.EditorContainsFocus)
			{
				if (!bIsAdding && !bIsEditing)
				{
					PrepareAddNew();
				}
			}
			if (aode.EditorContainsFocus)
			{
				CloseAgentLookup(aode.EditValue);
			}
		}

		private void txtLookupAgent_ItemSelected(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			// Moves focus on after a value is picked from the list.
			ProcessTabKey(true);
		}

		/// <summary>
		/// The loop body runs at most once and only when anxt has rows. It moves anxu's position to
		/// val's row, loads the stored document unless pbIsEmpty, then fills customer details.
		/// </summary>
		private void CloseAgentLookup(object val)
		{
			int loc = anxt.Count;
			int ctr = 0;
			while (loc > ctr)
			{
				System.Windows.Forms.BindingManagerBase bmBase = this.BindingContext[anxu];
				int position = anxu.Find(val);

				bmBase.Position = position;
				if (!FrmMain.pbIsEmpty)
				{
					LoadStoredDocument();
				}
				FillCustomerDetails();
				break;
			}
		}

		private void GetExhangeRate(string e)
		{
			// The date round trip through ToShortDateString drops the time of pdDate. A rate of 0
			// becomes 1, with a message only when a currency code was given.
			double dbMyRate = FrmMain.GetSellingRate(e, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
			anvy = dbMyRate;
			if (anvy == 0)
			{
				anvy = 1;
				if (!string.IsNullOrEmpty(e))
				{
					generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
				}
			}
			anzq.Text = anvy.ToString();
			anzq.Refresh();
			// ExchRate is written only while the header view has a current row.
			if (this.BindingContext[anxt].Position != -1)
			{
				anxt[this.BindingContext[anxt].Position][bARARdHdr.ExchRate] = anvy;
			}
		}

		private void cmbCurrCode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// As in CheckPeriodDates, anux gates the change: it starts add mode outside add/edit
			// and is also required before the currency is applied.
			bool bMyValue = (!bIsAdding) & (!bIsEditing);
			if (bMyValue & anux)
			{
				PrepareAddNew();
				anuv = true;
			}
			if (!anux) return;
			string strCurrCode = anzo.SelectedValue.ToString();
			if (!string.IsNullOrEmpty(strCurrCode) && this.BindingContext[anxt].Position != -1)
			{
				anxt[this.BindingContext[anxt].Position][bARARdHdr.CurrCode] = strCurrCode;
				GetExhangeRate(strCurrCode);
			}
		}

		private void dtpDate_Enter(object sender, System.EventArgs e)
		{
			// Lets CheckPeriodDates react only after the user has entered the date editor.
			anuw = true;
		}

		private void FormatAmountFields()
		{
			// Text that does not parse is shown as 0 in pszNumFmt.
			foreach (TextBox txtAmount in new TextBox[] { anyb, anye, anyg, anyh, anyr, anys })
			{
				double dbAmount;
				try
				{
					dbAmount = double.Parse(txtAmount.Text);
				}
				catch
				{
					dbAmount = 0;
				}
				txtAmount.Text = dbAmount.ToString(FrmMain.pszNumFmt);
			}
		}

		/// <summary>
		/// Returns false if any code is missing from anxs or any ACCESSORIES row has zero OrderQty.
		/// It keeps looping so every problem is shown, and rows with blank codes are removed. anuo
		/// is cleared either way.
		/// </summary>
		private bool CheckBarCode()
		{
			bool bMyRes = true;
			string pszItemCode = "";
			// Walking backward keeps RemoveAt from shifting rows not yet visited.
			for (int iCtr = anug.Count - 1; iCtr >= 0; iCtr--)
			{
				try
				{
					pszItemCode = anug[iCtr].Row[bTranViewFields.ItemCode].ToString().Trim();
				}
				catch
				{
				}
				if (!string.IsNullOrEmpty(pszItemCode))
				{
					int iPos = anxs.Find(pszItemCode);
					if (iPos == -1)
					{
						MessageBox.Show(FrmMain.GetWord(WordCast.ItemCodeNotExist) + "\n" + pszItemCode + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						bMyRes = false;
					}
					if (anug[iCtr].Row[bTranViewFields.ItemType].ToString().Trim() == DocumentType.ACCESSORIES)
					{
						double qty;
						try
						{
							qty = (double)anug[iCtr].Row[bTranViewFields.OrderQty];
						}
						catch
						{
							qty = 0d;
						}
						if (qty == 0)
						{
							MessageBox.Show(FrmMain.GetWord(WordCast.ItemCodeServiceZero) + "\n" + pszItemCode + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
							bMyRes = false;
						}
					}
				}
				else
				{
					this.BindingContext[anug].RemoveAt(iCtr);
				}
			}
			anuo = false;
			return bMyRes;
		}

		private void cmbAddrType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Does nothing unless anus is set and both header and customer views have rows.
			if (!anus || anxt.Count == 0 || anxu.Count == 0)
			{
				return;
			}
			if (!bIsAdding && !bIsEditing)
			{
				PrepareAddNew();
			}
			anuv = false;
			OdbcCommand odbcAddress = new OdbcCommand();
			odbcAddress.Connection = FrmMain.ConnectionStd;
			int intPos = this.BindingContext[anxu].Position;
			currentRow = (DataRowView)this.BindingContext[anxt].Current;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Single quotes are doubled because the code is joined into a quoted SQL literal
			// below.
			string strCustCode = anxu[intPos][bCustomer.CustCode].ToString().Trim().Replace("'", "''");
			// Index 0 copies the customer's own address. Indexes 1–4 read the first row of the
			// matching ship-address query, and delivery fields stay unchanged when none comes
			// back.
			switch (anzt.SelectedIndex)
			{
				case 0:
					currentRow[bARARdHdr.DelName] = anxu[intPos][bCustomer.Name];
					currentRow[bARARdHdr.DelAddr1] = anxu[intPos][bCustomer.Addr1];
					currentRow[bARARdHdr.DelAddr2] = anxu[intPos][bCustomer.Addr2];
					currentRow[bARARdHdr.DelAddr3] = anxu[intPos][bCustomer.Addr3];
					currentRow[bARARdHdr.DelAddr4] = anxu[intPos][bCustomer.Addr4];
					currentRow[bARARdHdr.DelPhone] = anxu[intPos][bCustomer.Phone];
					currentRow[bARARdHdr.DelFax] = anxu[intPos][bCustomer.Fax];
					break;
				case 1:
					odbcAddress.CommandText = bShipAddr1.SelectByCode + strCustCode + "'";
					anub = odbcAddress.ExecuteReader();
					if (anub.Read())
					{
						try
						{
							currentRow[bARARdHdr.DelName] = anub[bShipAddr1.Name];
							currentRow[bARARdHdr.DelAddr1] = anub[bShipAddr1.Addr1];
							currentRow[bARARdHdr.DelAddr2] = anub[bShipAddr1.Addr2];
							currentRow[bARARdHdr.DelAddr3] = anub[bShipAddr1.Addr3];
							currentRow[bARARdHdr.DelAddr4] = anub[bShipAddr1.Addr4];
							currentRow[bARARdHdr.DelPhone] = anub[bShipAddr1.Phone];
							currentRow[bARARdHdr.DelFax] = anub[bShipAddr1.Fax];
						}
						catch
						{
						}
					}
					anub.Close();
					break;
				case 2:
					odbcAddress.CommandText = bShipAddr2.SelectByCode + strCustCode + "'";
					anub = odbcAddress.ExecuteReader();
					if (anub.Read())
					{
						try
						{
							currentRow[bARARdHdr.DelName] = anub[bShipAddr2.Name];
							currentRow[bARARdHdr.DelAddr1] = anub[bShipAddr2.Addr1];
							currentRow[bARARdHdr.DelAddr2] = anub[bShipAddr2.Addr2];
							currentRow[bARARdHdr.DelAddr3] = anub[bShipAddr2.Addr3];
							currentRow[bARARdHdr.DelAddr4] = anub[bShipAddr2.Addr4];
							currentRow[bARARdHdr.DelPhone] = anub[bShipAddr2.Phone];
							currentRow[bARARdHdr.DelFax] = anub[bShipAddr2.Fax];
						}
						catch
						{
						}
					}
					anub.Close();
					break;
				case 3:
					odbcAddress.CommandText = bShipAddr3.SelectByCode + strCustCode + "'";
					anub = odbcAddress.ExecuteReader();
					if (anub.Read())
					{
						try
						{
							currentRow[bARARdHdr.DelName] = anub[bShipAddr3.Name];
							currentRow[bARARdHdr.DelAddr1] = anub[bShipAddr3.Addr1];
							currentRow[bARARdHdr.DelAddr2] = anub[bShipAddr3.Addr2];
							currentRow[bARARdHdr.DelAddr3] = anub[bShipAddr3.Addr3];
							currentRow[bARARdHdr.DelAddr4] = anub[bShipAddr3.Addr4];
							currentRow[bARARdHdr.DelPhone] = anub[bShipAddr3.Phone];
							currentRow[bARARdHdr.DelFax] = anub[bShipAddr3.Fax];
						}
						catch
						{
						}
					}
					anub.Close();
					break;
				case 4:
					odbcAddress.CommandText = bShipAddr4.SelectByCode + strCustCode + "'";
					anub = odbcAddress.ExecuteReader();
					if (anub.Read())
					{
						try
						{
							currentRow[bARARdHdr.DelName] = anub[bShipAddr4.Name];
							currentRow[bARARdHdr.DelAddr1] = anub[bShipAddr4.Addr1];
							currentRow[bARARdHdr.DelAddr2] = anub[bShipAddr4.Addr2];
							currentRow[bARARdHdr.DelAddr3] = anub[bShipAddr4.Addr3];
							currentRow[bARARdHdr.DelAddr4] = anub[bShipAddr4.Addr4];
							currentRow[bARARdHdr.DelPhone] = anub[bShipAddr4.Phone];
							currentRow[bARARdHdr.DelFax] = anub[bShipAddr4.Fax];
						}
						catch
						{
						}
					}
					anub.Close();
					break;
			}
			currentRow.EndEdit();
			// anuv is cleared while the delivery fields change and set again after EndEdit.
			anuv = true;
			FrmMain.ConnectionStd.Close();
			FormatAmountFields();
		}

		private void OnUpdateDetail(object sender, System.EventArgs e)
		{
			AssignNewNumber();
		}
	}
}
