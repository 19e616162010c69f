/*
 * Handles currency and price-level changes on the current header row, validates and totals the
 * detail lines, and runs a serial-number picking panel for one line at a time. Detail rows in piv
 * are filled from a warehouse query in FillDataGrid, repriced from the Inventory table in
 * UpdateRow, and checked by ValidateLines and GetValidBeforeSave. Serial work runs in order:
 * ShowSerialPanel loads and filters pou, grid edits go through AddSerialFromLookup, then
 * cmdSerialOk_Click cleans pou and turns its row count into the line quantity and total before
 * ShowLinesPanel returns to the lines. Several methods open FrmMain.ConnectionStd when it is
 * closed and close it again afterwards. Fields such as piq, piw, pjb, pjc and pjl carry shared
 * state between these handlers.
 */
using System;
namespace LorveNia
{
	public partial class FrmSalesDemoCS : MDIForm
	{
		private void cboCurrency_PopupClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			// Moves focus on to the next control once the currency popup closes.
			this.ProcessTabKey(true);
		}
		/// <summary>
		/// Moves the pnc binding to the row whose sort key equals key, then refreshes dependent
		/// display through pxe and ShowCustomerAddress.
		/// </summary>
		private void PositionInventoryUOM(object key)
		{
			// The guard checks pnb's count, not pnc's, before repositioning pnc.
			int count = this.pnb.Count;
			if (count <= 0)
			{
				return;
			}
			System.Windows.Forms.BindingManagerBase tmpBinding = this.BindingContext[this.pnc];
			int pos = this.pnc.Find(key);
			tmpBinding.Position = pos;
			// pxe runs only while FrmMain.pbIsEmpty is false; ShowCustomerAddress runs either way.
			if (!FrmMain.pbIsEmpty)
			{
				this.pxe();
			}
			this.ShowCustomerAddress();
		}
		/// <summary>
		/// Looks up the selling rate for sCurr and shows it in poy; when pnb has a current row, the
		/// rate is also written to that row's ExRate.
		/// </summary>
		private void UpdateExchangeRate(string sCurr)
		{
			// Formatting to a short date and parsing it back drops the time of day, so 3:45 PM
			// becomes midnight of the same day before the rate lookup.
			this.pks = FrmMain.GetSellingRate(sCurr, System.DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
			// A zero rate is replaced by 1.0, so amounts converted with it are left unchanged
			// rather than zeroed.
			if (this.pks == 0.0)
			{
				this.pks = 1.0;
			}
			this.poy.Text = this.pks.ToString();
			this.poy.Refresh();
			if (this.BindingContext[this.pnb].Position != -1)
			{
				this.pnb[this.BindingContext[this.pnb].Position]["ExRate"] = this.pks;
			}
		}
		/// <summary>
		/// When neither pjc nor pjb is set and pjn is set, the record is put into edit mode first
		/// and pjl is raised.
		/// </summary>
		private void cboCurrency_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.pjc && !this.pjb && this.pjn)
			{
				this.EditRecord();
				this.pjl = true;
			}
			// Without pjn the header row is left untouched.
			if (!this.pjn)
			{
				return;
			}
			try
			{
				string strsel = "";
				// A null SelectedValue throws here; the empty catch below then leaves the row
				// unchanged.
				strsel = this.cbCurrency2.SelectedValue.ToString();
				if (!string.IsNullOrEmpty(strsel) && this.BindingContext[this.pnb].Position != -1)
				{
					this.pnb[this.BindingContext[this.pnb].Position]["Currency"] = strsel;
					this.UpdateExchangeRate(strsel);
				}
			}
			catch
			{
			}
		}
		private void cboCurrency_Leave(object sender, System.EventArgs e)
		{
			// Records that focus has left the currency box.
			this.pjm = true;
		}
		/// <summary>
		/// Reparses six total boxes and writes each back with the N2 format, so "1234.5" shows as
		/// "1,234.50" under an en-US culture. Text that cannot be parsed, including an empty box,
		/// becomes 0.00.
		/// </summary>
		private void FormatTotals()
		{
			double amount = 0.0;
			try
			{
				// double.Parse accepts thousands separators by default, so text already in N2 form
				// parses back to the same value and repeated calls leave it stable.
				amount = double.Parse(this.textCurrency.Text);
			}
			catch
			{
				amount = 0.0;
			}
			this.textCurrency.Text = amount.ToString("N2");
			try
			{
				amount = double.Parse(this.pnl.Text);
			}
			catch
			{
				amount = 0.0;
			}
			this.pnl.Text = amount.ToString("N2");
			try
			{
				amount = double.Parse(this.pnn.Text);
			}
			catch
			{
				amount = 0.0;
			}
			this.pnn.Text = amount.ToString("N2");
			try
			{
				amount = double.Parse(this.pno.Text);
			}
			catch
			{
				amount = 0.0;
			}
			this.pno.Text = amount.ToString("N2");
			try
			{
				amount = double.Parse(this.textTaxNumber.Text);
			}
			catch
			{
				amount = 0.0;
			}
			this.textTaxNumber.Text = amount.ToString("N2");
			try
			{
				amount = double.Parse(this.textTaxSum.Text);
			}
			catch
			{
				amount = 0.0;
			}
			this.textTaxSum.Text = amount.ToString("N2");
		}
		/// <summary>
		/// Returns false if any line fails; every failing line gets its own message rather than
		/// stopping at the first.
		/// </summary>
		private bool ValidateLines()
		{
			bool blnFlag = true;
			string sInvCode = "";
			double dValue = 0.0;
			// Clearing the filter lets Find search every row of pna, not just the rows currently
			// visible.
			this.pna.RowFilter = "";
			// Walks backward because blank rows are removed by index inside the loop, and removing
			// row n leaves the lower indices still valid.
			for (int n = this.piv.Count - 1; n >= 0; n--)
			{
				try
				{
					sInvCode = this.piv[n].Row["Inventory_Code"].ToString().Trim();
				}
				catch
				{
				}
				if (!string.IsNullOrEmpty(sInvCode))
				{
					int found = this.pna.Find(sInvCode);
					if (found == -1)
					{
						System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("Item Code not found") + ": " + sInvCode + "'", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						blnFlag = false;
					}
					// Only lines whose SubSeries_Str is S or L must carry a nonzero Cost.
					if (this.piv[n].Row["SubSeries_Str"].ToString().Trim() == "S" || this.piv[n].Row["SubSeries_Str"].ToString().Trim() == "L")
					{
						try
						{
							// A DBNull or non-double Cost makes the cast throw; it is treated as
							// zero and reported.
							dValue = (double)this.piv[n].Row["Cost"];
						}
						catch
						{
							dValue = 0.0;
						}
						if (dValue == 0.0)
						{
							System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("Cost cannot be zero for Item Code") + " - " + sInvCode + "'", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
							blnFlag = false;
						}
					}
				}
				else if (string.IsNullOrEmpty(this.piv[n].Row["desc1"].ToString().Trim()))
				{
					this.BindingContext[this.piv].RemoveAt(n);
				}
			}
			return blnFlag;
		}
		private void cboPriceLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Any failure while repricing is swallowed, so the row keeps its previous values.
				this.UpdateRow();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Copies price, cost, discount, rules, taxable and exempt amounts for the current pnc item
		/// into the current pnb row, chosen by the price level index in cbPCIndex.
		/// </summary>
		private void UpdateRow()
		{
			// Returns when pjj is not set or when either pnb or pnc has no rows.
			if (!this.pjj | this.pnb.Count == 0 | this.pnc.Count == 0)
			{
				return;
			}
			if (!this.pjc && !this.pjb)
			{
				this.EditRecord();
			}
			// pjl stays false while the row is being rewritten and is set true again only after
			// EndEdit.
			this.pjl = false;
			System.Data.Odbc.OdbcCommand tmpOdbc = new System.Data.Odbc.OdbcCommand();
			tmpOdbc.Connection = FrmMain.ConnectionStd;
			int pos = this.BindingContext[this.pnc].Position;
			this.piw = (System.Data.DataRowView)this.BindingContext[this.pnb].Current;
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Index 0 copies from the pnc row already in memory; indexes 1 to 4 query the
			// Inventory columns with suffixes 2 to 5. Any other index changes nothing but still
			// commits, closes and reformats.
			switch (this.cbPCIndex.SelectedIndex)
			{
			case 0:
				this.piw["UnitPrice"] = this.pnc[pos]["Price1"];
				this.piw["UnitCost"] = this.pnc[pos]["Cost1"];
				this.piw["DiscountPercent"] = this.pnc[pos]["SalesDisc"];
				this.piw["SalesRule"] = this.pnc[pos]["PriceSalesTran"];
				this.piw["PurchaseRule"] = this.pnc[pos]["PricePurchaseTran"];
				this.piw["TaxableAmt"] = this.pnc[pos]["Taxable"];
				this.piw["AssignAmt"] = this.pnc[pos]["Exempt"];
				break;
			case 1:
				tmpOdbc.CommandText = "SELECT Price2, Cost2, SalesDisc2, PriceSalesTran2, PricePurchaseTran2, Taxable2, Exempt2 FROM Inventory WHERE Inventory_Code = ?";
				// ODBC placeholders are positional, so the parameter name only labels it; what
				// matters is that it is the first and only parameter added.
				tmpOdbc.Parameters.AddWithValue("@Inventory_Code", this.pnc[pos]["ItemCode"].ToString().Trim());
				this.piq = tmpOdbc.ExecuteReader();
				// When no Inventory row matches, the current row keeps its earlier prices.
				if (this.piq.Read())
				{
					try
					{
						this.piw["UnitPrice"] = this.piq["Price2"];
						this.piw["UnitCost"] = this.piq["Cost2"];
						this.piw["DiscountPercent"] = this.piq["SalesDisc2"];
						this.piw["SalesRule"] = this.piq["PriceSalesTran2"];
						this.piw["PurchaseRule"] = this.piq["PricePurchaseTran2"];
						this.piw["TaxableAmt"] = this.piq["Taxable2"];
						this.piw["AssignAmt"] = this.piq["Exempt2"];
					}
					catch
					{
					}
				}
				this.piq.Close();
				break;
			case 2:
				tmpOdbc.CommandText = "SELECT Price3, Cost3, SalesDisc3, PriceSalesTran3, PricePurchaseTran3, Taxable3, Exempt3 FROM Inventory WHERE Inventory_Code = ?";
				tmpOdbc.Parameters.AddWithValue("@Inventory_Code", this.pnc[pos]["ItemCode"].ToString().Trim());
				this.piq = tmpOdbc.ExecuteReader();
				if (this.piq.Read())
				{
					try
					{
						this.piw["UnitPrice"] = this.piq["Price3"];
						this.piw["UnitCost"] = this.piq["Cost3"];
						this.piw["DiscountPercent"] = this.piq["SalesDisc3"];
						this.piw["SalesRule"] = this.piq["PriceSalesTran3"];
						this.piw["PurchaseRule"] = this.piq["PricePurchaseTran3"];
						this.piw["TaxableAmt"] = this.piq["Taxable3"];
						this.piw["AssignAmt"] = this.piq["Exempt3"];
					}
					catch
					{
					}
				}
				this.piq.Close();
				break;
			case 3:
				tmpOdbc.CommandText = "SELECT Price4, Cost4, SalesDisc4, PriceSalesTran4, PricePurchaseTran4, Taxable4, Exempt4 FROM Inventory WHERE Inventory_Code = ?";
				tmpOdbc.Parameters.AddWithValue("@Inventory_Code", this.pnc[pos]["ItemCode"].ToString().Trim());
				this.piq = tmpOdbc.ExecuteReader();
				if (this.piq.Read())
				{
					try
					{
						this.piw["UnitPrice"] = this.piq["Price4"];
						this.piw["UnitCost"] = this.piq["Cost4"];
						this.piw["DiscountPercent"] = this.piq["SalesDisc4"];
						this.piw["SalesRule"] = this.piq["PriceSalesTran4"];
						this.piw["PurchaseRule"] = this.piq["PricePurchaseTran4"];
						this.piw["TaxableAmt"] = this.piq["Taxable4"];
						this.piw["AssignAmt"] = this.piq["Exempt4"];
					}
					catch
					{
					}
				}
				this.piq.Close();
				break;
			case 4:
				tmpOdbc.CommandText = "SELECT Price5, Cost5, SalesDisc5, PriceSalesTran5, PricePurchaseTran5, Taxable5, Exempt5 FROM Inventory WHERE Inventory_Code = ?";
				tmpOdbc.Parameters.AddWithValue("@Inventory_Code", this.pnc[pos]["ItemCode"].ToString().Trim());
				this.piq = tmpOdbc.ExecuteReader();
				if (this.piq.Read())
				{
					try
					{
						this.piw["UnitPrice"] = this.piq["Price5"];
						this.piw["UnitCost"] = this.piq["Cost5"];
						this.piw["DiscountPercent"] = this.piq["SalesDisc5"];
						this.piw["SalesRule"] = this.piq["PriceSalesTran5"];
						this.piw["PurchaseRule"] = this.piq["PricePurchaseTran5"];
						this.piw["TaxableAmt"] = this.piq["Taxable5"];
						this.piw["AssignAmt"] = this.piq["Exempt5"];
					}
					catch
					{
					}
				}
				this.piq.Close();
				break;
			}
			// Commits the field changes on the pnb row to its table before totals are reformatted.
			this.piw.EndEdit();
			this.pjl = true;
			FrmMain.ConnectionStd.Close();
			this.FormatTotals();
		}
		/// <summary>
		/// Rebuilds the detail lines from the pgs query for warehouse p, then recomputes each line
		/// Total.
		/// </summary>
		private void FillDataGrid(string p)
		{
			try
			{
				// SalesDetail is cleared only when piv shows rows.
				if (this.piv.Count > 0)
				{
					this.pnf.SalesDetail.Clear();
				}
			}
			catch
			{
			}
			this.pgs.Parameters["Whse"].Value = p;
			this.piq = this.pgs.ExecuteReader();
			while (this.piq.Read())
			{
				try
				{
					// AddNew makes the new row current, which is how piw picks it up; a failure on
					// one record is swallowed so the rest still load.
					this.BindingContext[this.piv].AddNew();
					this.piw = (System.Data.DataRowView)this.BindingContext[this.piv].Current;
					this.piw["Inventory_Code"] = this.piq["Inventory_Code"];
					this.piw["objtype"] = "13";
					this.piw["Objkey"] = "-1";
					this.piw["desc1"] = this.piq["desc1"];
					this.piw["Qty"] = this.piq["OnHand"];
					this.piw["InvEntryQty"] = this.piq["OnHand"];
					this.piw["ForQty"] = 0;
					this.piw["Cost"] = this.piq["Cost"];
					this.piw["Price"] = this.piq["Price"];
					this.piw["UnitWt"] = this.piq["UnitWt"];
					this.piw["Total"] = this.piq["Total"];
					this.piw["Loc"] = this.piq["Loc"];
					this.piw["InvLUOM"] = this.piq["InvLUOM"];
					this.piw["converttobase"] = this.piq["converttobase"];
					this.piw["HasBOM"] = this.piq["HasBOM"];
					// Whse is taken from pth.Text, not from the p argument.
					this.piw["Whse"] = this.pth.Text;
					this.piw["OnHand"] = this.piq["OnHand"];
					this.piw["PriceList_Desc"] = this.piq["PriceList_Desc"];
					this.piw["Description"] = this.piq["Description"];
					this.piw["Sales_Tran"] = this.piq["Sales_Tran"];
					this.piw["Price_Formula"] = this.piq["Price_Formula"];
					this.piw["SubSeries_Str"] = this.piq["SubSeries_Str"];
					this.piw["IsTaxable"] = this.piq["IsTaxable"];
					this.piw["SerialNo"] = this.piq["SerialNo"];
					this.piw.EndEdit();
				}
				catch
				{
				}
			}
			this.piq.Close();
			double totqty = 0.0;
			double price = 0.0;
			for (int n = 0; n < this.piv.Count; n++)
			{
				try
				{
					totqty = (double)this.piv[n].Row["Qty"];
				}
				catch
				{
					totqty = 0.0;
				}
				try
				{
					price = (double)this.piv[n].Row["Price"];
				}
				catch
				{
					price = 0.0;
				}
				// Total is Qty times Price rounded to FrmMain.piDecimal places with
				// FrmMain.pMRound, e.g. Qty 3 and Price 12.345 with two places gives 37.04. It is
				// zero unless both are positive.
				if (price > 0.0 && totqty > 0.0)
				{
					this.piv[n].Row["Total"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(totqty * price), FrmMain.piDecimal, FrmMain.pMRound));
				}
				else
				{
					this.piv[n].Row["Total"] = 0;
				}
				this.piv[n].EndEdit();
			}
		}
		/// <summary>
		/// For every line with SubSeries_Str D and a positive quantity, the number of pou rows for
		/// that item must equal the quantity in base units.
		/// </summary>
		private bool GetValidBeforeSave()
		{
			bool blnFlag = true;
			double num = 0.0;
			double tmpBaseqty = 0.0;
			for (int n = 0; n < this.piv.Count; n++)
			{
				if (this.piv[n]["SubSeries_Str"].ToString() != "D")
				{
					continue;
				}
				try
				{
					num = (double)this.piv[n]["Qty"];
					// With converttobase set, Qty is scaled by the base-unit factor and rounded to
					// a whole count, so 2 units with factor 12 need 24 serial rows.
					if ((bool)this.piv[n]["converttobase"])
					{
						tmpBaseqty = FrmMain.GetBaseUnit(this.piv[n]["Inventory_Code"].ToString(), this.piv[n]["InvLUOM"].ToString());
						num = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(num * tmpBaseqty), 0, FrmMain.pMRound));
					}
				}
				catch
				{
					num = 0.0;
				}
				if (!(num > 0.0))
				{
					continue;
				}
				string strInvCodeTest = this.piv[n]["Inventory_Code"].ToString();
				// Single quotes are doubled so item codes containing them stay valid inside the
				// filter expression. The filter stays set to the last item checked.
				this.pou.RowFilter = "Inventory_Code = '" + strInvCodeTest.Replace("'", "''") + "'";
				if (num == double.Parse(this.pou.Count.ToString()))
				{
					continue;
				}
				blnFlag = false;
				System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("Invalid Serial No.") + " for Item Code: " + strInvCodeTest + ".", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return blnFlag;
		}
		private void cmdSelectSerials_Click(object sender, System.EventArgs e)
		{
			// Copies the rows from ptr into pou for the item stored in pky, then clears
			// pja.pbIsSelectAll.
			this.CopyItemSerials(this.pky);
			this.pja.pbIsSelectAll = false;
		}
		/// <summary>
		/// Clears InventorySerial1 and refills it with the pgy query for sInvCode. A failed load is
		/// swallowed and leaves the table empty.
		/// </summary>
		private void LoadItemSerials(object sInvCode)
		{
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			this.pnf.InventorySerial1.Clear();
			this.pgy.Parameters["Inventory_Code"].Value = sInvCode;
			try
			{
				this.pnf.InventorySerial1.Load(this.pgy.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
		}
		/// <summary>
		/// Replaces the rows visible in pou with a copy of every row in ptr and marks the form
		/// changed through pjb.
		/// </summary>
		private void CopyItemSerials(object sInvCode)
		{
			int newPos = 0;
			// Deletes run backward because each deleted row drops out of the view, shifting the
			// rows after it.
			for (int m = this.pou.Count - 1; m >= 0; m--)
			{
				this.pou[m].Delete();
			}
			for (int i = 0; i < this.ptr.Count; i++)
			{
				this.BindingContext[this.pou].AddNew();
				// After AddNew the binding position points at the new row, which is then filled
				// and committed.
				newPos = this.BindingContext[this.pou].Position;
				this.pou[newPos]["Sn_Key"] = this.ptr[i]["Sn_Key"];
				this.pou[newPos]["SerialNo"] = this.ptr[i]["SerialNo"];
				this.pou[newPos]["Lot_No"] = this.ptr[i]["Lot_No"];
				this.pou[newPos]["Loc"] = this.ptr[i]["Loc"];
				this.pou[newPos]["Remarks"] = this.ptr[i]["Remarks"];
				this.pou[newPos]["Updated"] = this.ptr[i]["Updated"];
				this.pou[newPos].EndEdit();
			}
			this.pjb = true;
		}
		/// <summary>
		/// Opens the serial panel for the current piv line, remembering its price in pkm and its
		/// code in pky.
		/// </summary>
		private void ShowSerialPanel()
		{
			object invCode = this.piv[this.BindingContext[this.piv].Position]["Inventory_Code"];
			this.LoadItemSerials(invCode);
			this.pke = 2;
			this.pja.pbIsEdit = false;
			this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
			this.ppf.BringToFront();
			// The cast throws if the line's Price is DBNull.
			this.pkm = (double)this.piv[this.BindingContext[this.piv].Position]["Price"];
			this.pky = this.piv[this.BindingContext[this.piv].Position]["Inventory_Code"].ToString();
			// New pou rows default to this item's code, and the filter shows only that item's
			// serials.
			this.pou.Table.Columns["Inventory_Code"].DefaultValue = this.pky;
			this.pou.RowFilter = "Inventory_Code = '" + this.pky.Replace("'", "''") + "'";
		}
		private void grdSerialView_LostFocus(object sender, System.EventArgs e)
		{
			// Acts only after ShownEditor has set pje. Clearing pje before the lookup means only
			// one of LostFocus and EditorClosed handles a given edit.
			if (!this.pje)
			{
				return;
			}
			this.gridViewSerial.CloseEditor();
			this.gridViewSerial.UpdateCurrentRow();
			this.pje = false;
			this.AddSerialFromLookup();
		}
		private void grdSerialView_EditorClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			// Same guard as the LostFocus handler, so an edit is looked up once whichever event
			// arrives first.
			if (!this.pje)
			{
				return;
			}
			this.gridViewSerial.CloseEditor();
			this.gridViewSerial.UpdateCurrentRow();
			this.pje = false;
			this.AddSerialFromLookup();
		}
		private void grdSerialView_ShownEditor(object sender, System.EventArgs e)
		{
			// Marks that an in-grid editor was opened, enabling the lookup when it closes or focus
			// leaves.
			this.pje = true;
		}
		private void cmdSerialOk_Click(object sender, System.EventArgs e)
		{
			// Only when pjc or pjb is set do the selected serials change the line; otherwise the
			// panel just closes.
			if (this.pjc || this.pjb)
			{
				this.CleanSerialRows();
				double dbQty = 0.0;
				double txqty = 0.0;
				// The quantity is the number of distinct selected serials left after cleaning.
				dbQty = this.pou.Count;
				int pos = this.BindingContext[this.piv].Position;
				// With converttobase set, the serial count is divided by the base-unit factor, so
				// 24 serials with factor 12 give Qty 2.
				if ((bool)this.piv[pos]["converttobase"])
				{
					txqty = FrmMain.GetBaseUnit(this.piv[pos]["Inventory_Code"].ToString(), this.piv[pos]["InvLUOM"].ToString());
					dbQty = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dbQty / txqty), FrmMain.piDecimal, FrmMain.pMRound));
				}
				if (dbQty != 0.0)
				{
					// Total is the quantity times the price saved in pkm when the panel opened,
					// rounded like the other line totals.
					this.piv[pos]["Total"] = System.Math.Round(dbQty * this.pkm, FrmMain.piDecimal, FrmMain.pMRound);
				}
				else
				{
					this.piv[pos]["Total"] = 0;
				}
				this.piv[pos]["Qty"] = dbQty;
				this.piv[pos].EndEdit();
				this.CalculateTotals();
			}
			this.ShowLinesPanel();
		}
		/// <summary>
		/// Commits any open grid edit, then removes blank or unselected serial rows and duplicate
		/// serial numbers from pou.
		/// </summary>
		private void CleanSerialRows()
		{
			this.gridViewSerial.CloseEditor();
			this.gridViewSerial.UpdateCurrentRow();
			string sPrevious = "";
			string sSerial = "";
			for (int m = this.pou.Count - 1; m >= 0; m--)
			{
				try
				{
					sPrevious = this.pou[m]["SerialNo"].ToString().Trim();
				}
				catch
				{
					sPrevious = "";
				}
				if (string.IsNullOrEmpty(sPrevious) | !(bool)this.pou[m]["Selected"])
				{
					this.pou[m].Delete();
				}
			}
			sPrevious = string.Empty;
			// Sorting by SerialNo puts equal serials next to each other, so the backward walk
			// keeps one of each; A, B, B, C becomes A, B, C.
			this.pou.Sort = "SerialNo";
			for (int r = this.pou.Count - 1; r >= 0; r--)
			{
				sSerial = this.pou[r]["SerialNo"].ToString().Trim();
				if (sPrevious == sSerial)
				{
					this.pou[r].Delete();
				}
				else
				{
					sPrevious = sSerial;
				}
			}
			// Clearing the sort returns pou to its unsorted row order.
			this.pou.Sort = "";
		}
		private void grdSerialView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			// The summary item's Tag picks the mode: 1 sums the field over selected rows, 2 counts
			// selected rows.
			int enumVal = System.Convert.ToInt32((e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag);
			DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			// Start resets the running values, Calculate accumulates per row, and Finalize
			// publishes the result.
			if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
			{
				this.pvo = 0;
				this.pvp = 0.0;
			}
			if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
			{
				bool isSelected = (bool)view.GetRowCellValue(e.RowHandle, "Selected");
				switch (enumVal)
				{
				case 1:
					if (isSelected)
					{
						this.pvp += System.Convert.ToDouble(e.FieldValue);
					}
					break;
				case 2:
					if (isSelected)
					{
						this.pvo++;
					}
					break;
				}
			}
			if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
			{
				switch (enumVal)
				{
				case 1:
					e.TotalValue = this.pvp;
					break;
				case 2:
					e.TotalValue = this.pvo;
					break;
				}
			}
		}
		private void grdSerialView_CellValueChanged(object sender, System.EventArgs e)
		{
			// Posting the editor value first lets the footer summary reflect the change at once.
			this.gridViewSerial.PostEditor();
			this.gridViewSerial.UpdateTotalSummary();
			// Any serial cell change is also passed to Editor_BeginEdit.
			this.Editor_BeginEdit(sender, e);
		}
		private void grdSerialView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			System.DateTime dtSt = System.DateTime.Today;
			// Rows with no Updated value keep the default style; a DBNull value makes the cast
			// below throw, which is caught.
			if (view.GetRowCellValue(e.RowHandle, "Updated") == null)
			{
				return;
			}
			try
			{
				System.DateTime dtend = (System.DateTime)view.GetRowCellValue(e.RowHandle, "Updated");
				dtSt = dtend;
				// Serials whose Updated date is before today are drawn greyed and struck out.
				if (System.DateTime.Compare(dtSt, System.DateTime.Today) < 0)
				{
					e.Appearance.ForeColor = System.Drawing.SystemColors.ControlDark;
					e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns to the lines panel and sets pke to 0.
		/// </summary>
		private void ShowLinesPanel()
		{
			this.pke = 0;
			this.pmu.BringToFront();
			// While pjc or pjb is set, only Save, Restore and Delete stay enabled; otherwise the
			// toolbar goes back to the state held in pis.
			if (this.pjc | this.pjb)
			{
				this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
			}
			else
			{
				this.RefreshToolbar(this.pis);
			}
			this.pqu.Focus();
		}
		/// <summary>
		/// Reloads InventorySerial for warehouse sWhse with the grid detached, so it is not bound
		/// while the table is cleared and refilled.
		/// </summary>
		private void LoadWarehouseSerials(string sWhse)
		{
			this.gridControlSerial.DataSource = null;
			try
			{
				this.pnf.InventorySerial.Clear();
			}
			catch
			{
			}
			this.phb.Parameters["Whse"].Value = sWhse;
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				this.pnf.InventorySerial.Load(this.phb.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			// AcceptChanges marks the loaded rows as unchanged.
			this.pnf.InventorySerial.AcceptChanges();
			this.gridControlSerial.DataSource = this.pou;
			this.pja.pbIsSelectAll = true;
		}
		/// <summary>
		/// Fills row pkd of pou from the matching ptr row, marks it selected, and appends a blank
		/// row ready for the next serial.
		/// </summary>
		private void AddSerialFromLookup()
		{
			// With no pou rows there is nothing to look up.
			if (this.pou.Count == 0)
			{
				return;
			}
			// Find matches against ptr's sort key and returns -1 on no match.
			int found = this.ptr.Find(this.pou[this.pkd]["SerialNo"]);
			if (found == -1)
			{
				// A blank serial gives no message, so leaving an empty cell is silent.
				if (!string.IsNullOrEmpty(this.pou[this.pkd]["SerialNo"].ToString()))
				{
					this.piz.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
				}
				return;
			}
			this.pou[this.pkd]["Sn_Key"] = this.ptr[found]["Sn_Key"];
			this.pou[this.pkd]["Lot_No"] = this.ptr[found]["Lot_No"];
			this.pou[this.pkd]["Loc"] = this.ptr[found]["Loc"];
			this.pou[this.pkd]["Remarks"] = this.ptr[found]["Remarks"];
			this.pou[this.pkd]["Updated"] = this.ptr[found]["Updated"];
			this.pou[this.pkd]["Selected"] = true;
			this.pou[this.pkd].EndEdit();
			this.gridViewSerial.UpdateCurrentRow();
			// The blank row added here becomes the next entry line, and focus moves down onto it.
			this.BindingContext[this.pou].AddNew();
			this.BindingContext[this.pou].EndCurrentEdit();
			this.gridControlSerial.RefreshDataSource();
			this.gridViewSerial.FocusedColumn = this.colWarehouseIDSerial;
			this.gridViewSerial.FocusedRowHandle = this.gridViewSerial.FocusedRowHandle + 1;
			this.gridControlSerial.Focus();
		}
	}
}
