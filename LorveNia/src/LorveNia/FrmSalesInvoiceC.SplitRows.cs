/*
 * Handles this sales-invoice form's window and layout events, the header discount, inventory
 * reloads, lot and number pickers, promotion discounts, the report designer, and the checks and
 * database writes for split rows. Order lines live in zt and their warehouse/location split rows
 * in agw, and most checks walk both. The Check methods show a message for each problem and return
 * false, while the save and stock methods pass each failure to AbortSave and carry on. Commands
 * run only when aal is set, and writes use FrmMain.pTransaction. The aaf and aae flags decide
 * whether a picked value also calls StartEdit, and apj and aaj gate the resize handling.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	public partial class FrmSalesInvoiceC : MDIForm
	{
		/// <summary>
		/// When the main window is flagged maximized and apj is already set, the move is ignored.
		/// Otherwise apj is cleared and worker.axo runs on a new thread, with axm telling it
		/// whether this form is maximized.
		/// </summary>
		private void FrmSalesInvoiceC_Move(object sender, EventArgs e)
		{
			FrmSalesInvoiceC.c worker = new FrmSalesInvoiceC.c();
			worker.axn = this;
			if (FrmMain.pbIsMaximized)
			{
				if (this.apj)
				{
					return;
				}
			}
			this.apj = false;
			worker.axm = false;
			if (this.WindowState == FormWindowState.Maximized)
			{
				worker.axm = true;
			}
			ThreadStart start = new ThreadStart(worker.axo);
			Thread thread = new Thread(start);
			thread.Start();
		}
		
		private void SetTabsVisible(bool value)
		{
			// Waits 200 ms, sets apj, then shows adu through Invoke so the change runs on the
			// control's own thread. Any exception from Invoke is ignored.
			int delay = 200;
			Thread.Sleep(delay);
			this.apj = value;
			try
			{
				this.adu.Invoke(new MethodInvoker(this.ShowTabs));
			}
			catch
			{
			}
		}
		
		private void ShowTabs()
		{
			this.adu.Visible = true;
		}
		
		private void HeaderDiscount_Enter(object sender, EventArgs e)
		{
			// Marks that an enter happened and keeps the old discount in abp for the leave handler
			// to compare. If the text does not parse, abp becomes 0.
			this.aas = true;
			double.TryParse(this.aex.Text, out this.abp);
		}
		
		/// <summary>
		/// Applies the header discount to every line only when the text parses and the value changed
		/// at piDecimalC places. E.g. at 2 places, 5.001 against 5.00 counts as unchanged. aas makes
		/// sure a leave without a matching enter does nothing.
		/// </summary>
		private void HeaderDiscount_Leave(object sender, EventArgs e)
		{
			if (!this.aas)
			{
				return;
			}
			double dValue;
			if (double.TryParse(this.aex.Text, out dValue) && Math.Round(this.abp, FrmMain.piDecimalC) != Math.Round(dValue, FrmMain.piDecimalC))
			{
				// The new value overwrites ndiscount on every line and EndEdit commits each row
				// before CalculateTotals runs.
				for (int i = 0; i < this.zt.Count; i++)
				{
					this.zt[i]["ndiscount"] = dValue;
					this.zt[i].EndEdit();
				}
				this.CalculateTotals();
			}
			this.aas = false;
		}
		
		private void ReloadInventory()
		{
			// Nothing reloads once the Inventory table holds 40000 rows or more. Otherwise the
			// reload runs only when FrmMain.pbIsInventory is set.
			int rowCount = this.aeo.Inventory.Rows.Count;
			int maxRows = 40000;
			if (rowCount >= maxRows)
			{
				return;
			}
			bool pbIsInventory = FrmMain.pbIsInventory;
			if (pbIsInventory)
			{
				Cursor.Current = Cursors.WaitCursor;
				if (this.aeo.InventoryLocationR.Count > 0)
				{
					this.aeo.InventoryLocationR.Clear();
				}
				if (this.aeo.InventoryR.Count > 0)
				{
					this.aeo.InventoryR.Clear();
				}
				// The grid's data source is detached while both tables are cleared and refilled,
				// then set to agf again afterwards.
				this.ahg.DataSource = null;
				this.zd.Parameters["dexpirydate"].Value = FrmMain.pdDate;
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				try
				{
					// A failing query is swallowed, so that table stays empty.
					this.aeo.InventoryR.Load(this.zd.ExecuteReader());
				}
				catch
				{
				}
				try
				{
					this.aeo.InventoryLocationR.Load(this.ze.ExecuteReader());
				}
				catch
				{
				}
				FrmMain.ConnectionStd.Close();
				this.ahg.DataSource = this.agf;
				Cursor.Current = Cursors.Default;
			}
		}
		
		private void RefreshInventory_Click(object sender, EventArgs e)
		{
			string selectedText = this.ahe.Text;
			this.ReloadInventory();
			// Restores the earlier selection by exact text. If that text is gone after the reload,
			// FindStringExact returns -1 and the selection is cleared.
			this.ahe.SelectedIndex = this.ahe.FindStringExact(selectedText);
			this.UpdateRecordCount();
		}
		
		/// <summary>
		/// Reference and expiry are written back whatever the dialog returns. StartEdit runs only when
		/// neither aaf nor aae is set.
		/// </summary>
		private void ava()
		{
			int position = this.BindingContext[this.zt].Position;
			string szReference = "";
			DateTime previousDate = DateTime.Today;
			using (FrmLotNumber frmLotNumber = new FrmLotNumber())
			{
				// The current zt row is taken from the form's binding position. _aiden is cast
				// straight to int.
				frmLotNumber.LoadData(this.zt[position]["prodid"].ToString(), (int)this.zt[position]["_aiden"]);
				frmLotNumber.ShowDialog(this);
				szReference = frmLotNumber.szReference;
				previousDate = frmLotNumber.dtExpiryDate;
			}
			this.zt[position]["szreference"] = szReference;
			this.zt[position]["dexpirydate"] = previousDate;
			this.zt[position].EndEdit();
			if (this.aaf)
			{
				return;
			}
			if (this.aae)
			{
				return;
			}
			this.StartEdit();
		}
		
		private double GetPromotionDiscount(string szProductId, string szCurrency, double dQuantity)
		{
			double result = 0.0;
			// Single quotes in the product id are doubled so the filter expression stays valid.
			// The filter on ahb stays in place after the method returns.
			this.ahb.RowFilter = string.Concat(new object[]
			                                   {
			                                   	"prodid = '",
			                                   	szProductId.Replace("'", "''"),
			                                   	"'"
			                                   });
			// Each matching promotion row that qualifies overwrites result, so the last one in
			// view wins, and a row that does not qualify leaves the earlier value. A field that is
			// missing or of the wrong type falls back to false or 0.
			for (int i = 0; i < this.ahb.Count; i++)
			{
				bool isFree = false;
				bool isMethod = false;
				bool isQtyOrDiscount = false;
				double dAmount = 0.0;
				double dDiscount = 0.0;
				try
				{
					isFree = (bool)this.ahb[i]["free"];
				}
				catch
				{
				}
				try
				{
					isMethod = (bool)this.ahb[i]["method"];
				}
				catch
				{
				}
				try
				{
					isQtyOrDiscount = (bool)this.ahb[i]["qtyordiscount"];
				}
				catch
				{
				}
				try
				{
					dAmount = (double)this.ahb[i]["itemamount"];
				}
				catch
				{
				}
				try
				{
					dDiscount = (double)this.ahb[i]["ndiscount"];
				}
				catch
				{
				}
				if (!isFree)
				{
					// Quantity promotions ignore currency. With method set, whole blocks are
					// counted, e.g. quantity 25, itemamount 10 and ndiscount 5 give floor(2.5) * 5
					// = 10. Without method, ndiscount is a flat amount once the quantity reaches
					// itemamount.
					if (isQtyOrDiscount)
					{
						if (isMethod)
						{
							result = Math.Round(Math.Floor(dQuantity / dAmount) * dDiscount, FrmMain.piDecimal, FrmMain.pMRound);
						}
						else
						{
							if (dQuantity >= dAmount)
							{
								result = dDiscount;
							}
						}
					}
					else
					{
						// Non-quantity promotions apply only when the row's currencyid equals
						// szCurrency.
						if (szCurrency == this.ahb[i]["currencyid"].ToString())
						{
							if (isMethod)
							{
								// Whole blocks as in the quantity branch, e.g. 25 / 10 * 5 gives
								// floor(2.5) * 5 = 10.
								result = Math.Round(Math.Floor(dQuantity / dAmount) * dDiscount, FrmMain.piDecimal, FrmMain.pMRound);
							}
							else
							{
								if (dQuantity >= dAmount)
								{
									result = dDiscount;
								}
							}
						}
					}
				}
				else
				{
					// Free rows give a percentage of the quantity once it reaches itemamount, e.g.
					// quantity 25 at ndiscount 20 gives 25 * 20 / 100 = 5.
					if (isQtyOrDiscount)
					{
						if (dQuantity >= dAmount)
						{
							result = Math.Round(dQuantity * dDiscount / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
						}
					}
					else
					{
						if (szCurrency == this.ahb[i]["currencyid"].ToString() && dQuantity >= dAmount)
						{
							result = Math.Round(dQuantity * dDiscount / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
						}
					}
				}
			}
			return result;
		}
		
		private void PrepareReportData()
		{
			this.apg = "";
			Cursor.Current = Cursors.WaitCursor;
			SODataSet dataSet = new SODataSet();
			this.wy = new XtraReport();
			this.aac.CreateReport(this.wy, int.Parse(this.afx.SelectedValue.ToString()));
			// Reports tagged "1" or "2" get a Category/Product dataset with a relation from
			// CategoryCode to ProductCategory, and their DataMember is Category. Any other report
			// gets a copy of afw's table. Clone copies only the schema, so the designer sees the
			// fields without any rows.
			if (this.wy.Tag.ToString() != "1" && this.wy.Tag.ToString() != "2")
			{
				DataTable table = this.afw.Table.Clone();
				this.wy.DataSource = table;
			}
			else
			{
				DataTable table2 = this.agz.Tables["Category"].Clone();
				dataSet.Tables.Add(table2);
				table2 = this.agz.Tables["Product"].Clone();
				dataSet.Tables.Add(table2);
				DataColumn parentColumn = dataSet.Tables["Category"].Columns["CategoryCode"];
				DataColumn childColumn = dataSet.Tables["Product"].Columns["ProductCategory"];
				DataRelation relation = new DataRelation("Product", parentColumn, childColumn);
				dataSet.Relations.Add(relation);
				this.wy.DataSource = dataSet;
				this.wy.DataMember = "Category";
			}
			ReportDesigner designer = new ReportDesigner();
			designer.iID = int.Parse(this.afx.SelectedValue.ToString());
			designer.szRepType = this.acn;
			designer.xrDesignPanel.OpenReport(this.wy);
			try
			{
				designer.ShowDialog();
			}
			finally
			{
				// The finally block hands a new report name to avd and disposes the designer even
				// if ShowDialog throws.
				if (!string.IsNullOrEmpty(designer.szNewName))
				{
					this.avd(designer.szNewName);
				}
				designer.Dispose();
			}
		}
		
		/// <summary>
		/// Drops zero-amount split rows, then flags any two neighbouring rows after sorting that
		/// share the same product, warehouse and location.
		/// </summary>
		private bool CheckDuplicateSplitRows()
		{
			bool result = true;
			string szWarehouse = "";
			string szLocation = "";
			string szProduct = "";
			for (int i = 0; i < this.agw.Count; i++)
			{
				double dAmount;
				try
				{
					dAmount = (double)this.agw[i]["itemamount"];
				}
				catch
				{
					dAmount = 0.0;
				}
				// A row whose itemamount is zero or not a double is removed. Setting i to -1
				// restarts the scan from the first row, because the removal shifts every later
				// index.
				if (dAmount == 0.0)
				{
					this.BindingContext[this.agw].RemoveAt(i);
					i = -1;
				}
			}
			if (this.agw.Count != 0)
			{
				// After sorting by product and warehouse, each row is compared only with the last
				// row kept.
				this.agw.Sort = "prodid, warecode";
				for (int i = 0; i < this.agw.Count; i++)
				{
					// Product, warehouse and location are compared. The non-short-circuit & evaluates
					// every side.
					if (szProduct == this.agw[i]["prodid"].ToString().Trim() & szWarehouse == this.agw[i]["warecode"].ToString().Trim() & szLocation == this.agw[i]["location"].ToString().Trim())
					{
						MessageBox.Show(FrmMain.GetWord("Software1129") + " " + szWarehouse + " / " + szLocation, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						result = false;
					}
					else
					{
						szProduct = this.agw[i]["prodid"].ToString().Trim();
						szWarehouse = this.agw[i]["warecode"].ToString().Trim();
						szLocation = this.agw[i]["location"].ToString().Trim();
					}
				}
				this.agw.Sort = "";
			}
			return result;
		}
		
		private bool CheckSplitTotals()
		{
			bool result = true;
			double dSplit = 0.0;
			for (int i = 0; i < this.zt.Count; i++)
			{
				// Only mode "1" lines with a positive amount are checked. Their split rows must
				// add up exactly to the line amount, e.g. a line of 10 passes with splits 4 and 6
				// but fails with 4 and 5.
				if (this.zt[i]["mode"].ToString() == "1")
				{
					double dAmount;
					try
					{
						dAmount = (double)this.zt[i]["itemamount"];
					}
					catch
					{
						dAmount = 0.0;
					}
					dSplit = 0.0;
					if (dAmount > 0.0)
					{
						string szProductId = this.zt[i]["prodid"].ToString();
						// agw's RowFilter is left on the last product checked, and the removal
						// loop below walks that filtered view.
						this.agw.RowFilter = "prodid = '" + szProductId.Replace("'", "''") + "'";
						for (int j = 0; j < this.agw.Count; j++)
						{
							double dRowAmount;
							try
							{
								dRowAmount = (double)this.agw[j]["itemamount"];
							}
							catch
							{
								dRowAmount = 0.0;
							}
							dSplit += dRowAmount;
						}
						if (dAmount != dSplit)
						{
							result = false;
							MessageBox.Show(FrmMain.GetWord("Software1130") + "  :  " + szProductId + " กรุณาระบุให้ครบ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			}
			// DataView.Find needs the Sort key, so Inventory is sorted by prodid for the lookup
			// and the sort is cleared afterwards.
			this.aeo.Tables["Inventory"].DefaultView.Sort = "prodid";
			int k = 0;
			while (k < this.agw.Count)
			{
				// A split row whose product is not in Inventory is deleted. k is set to -1 and the
				// k++ then restarts the walk at row 0.
				int index = this.aeo.Tables["Inventory"].DefaultView.Find(this.agw[k]["prodid"]);
				if (index == -1)
				{
					this.agw.Delete(k);
					k = -1;
				}
				k++;
			}
			this.aeo.Tables["Inventory"].DefaultView.Sort = "";
			return result;
		}
		
		/// <summary>
		/// Writes the split rows by row state: deleted rows through yr, added rows through ys, and
		/// modified and unchanged rows both through yt. Each failed row is passed to AbortSave and the
		/// loop goes on. Nothing executes unless aal is set. RowStateFilter must end on CurrentRows
		/// or the grid keeps showing only one state.
		/// </summary>
		private void SaveSplitRows()
		{
			// The checkbox is read once and written as creatwho on every inserted and updated row.
			bool isChecked = this.agj.Checked;
			// Clearing RowFilter lets the save see the split rows of every product, not only the
			// last one filtered.
			this.agw.RowFilter = "";
			this.agw.RowStateFilter = DataViewRowState.Deleted;
			// The count comes from the currency manager, which follows the current RowStateFilter.
			int count = this.BindingContext[this.agw].Count;
			if (count > 0)
			{
				// The transaction is attached only when rows in that state exist.
				this.yr.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < count; i++)
			{
				this.yr.Parameters["_aiden"].Value = this.agw[i]["_aiden"];
				try
				{
					if (this.aal)
					{
						this.yr.ExecuteNonQuery();
					}
					continue;
				}
				catch (Exception ex)
				{
					this.AbortSave(ex.Message);
					continue;
				}
			}
			this.agw.RowStateFilter = DataViewRowState.Added;
			count = this.BindingContext[this.agw].Count;
			if (count > 0)
			{
				this.ys.Transaction = FrmMain.pTransaction;
			}
			int j;
			for (j = 0; j < count; j++)
			{
				this.ys.Parameters["_lastwho"].Value = FrmMain.psEmployee_id;
				this.ys.Parameters["_saleiden"].Value = this.agw[j]["_saleiden"];
				this.ys.Parameters["prodid"].Value = this.agw[j]["prodid"];
				this.ys.Parameters["warecode"].Value = this.agw[j]["warecode"];
				this.ys.Parameters["location"].Value = this.agw[j]["location"];
				this.ys.Parameters["szlocreference"].Value = this.agw[j]["szlocreference"];
				this.ys.Parameters["creatwho"].Value = isChecked;
				this.ys.Parameters["itemamount"].Value = this.agw[j]["itemamount"];
				this.ys.Parameters["timestamps"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (this.aal)
					{
						this.ys.ExecuteNonQuery();
					}
					continue;
				}
				catch (Exception ex)
				{
					this.AbortSave(ex.Message);
					continue;
				}
			}
			this.agw.RowStateFilter = DataViewRowState.ModifiedCurrent;
			count = this.BindingContext[this.agw].Count;
			if (count > 0)
			{
				this.yt.Transaction = FrmMain.pTransaction;
			}
			for (j = 0; j < count; j++)
			{
				this.yt.Parameters["_lastwho"].Value = FrmMain.psEmployee_id;
				this.yt.Parameters["_saleiden"].Value = this.agw[j]["_saleiden"];
				this.yt.Parameters["prodid"].Value = this.agw[j]["prodid"];
				this.yt.Parameters["warecode"].Value = this.agw[j]["warecode"];
				this.yt.Parameters["location"].Value = this.agw[j]["location"];
				this.yt.Parameters["szlocreference"].Value = this.agw[j]["szlocreference"];
				this.yt.Parameters["creatwho"].Value = isChecked;
				this.yt.Parameters["itemamount"].Value = this.agw[j]["itemamount"];
				this.yt.Parameters["timestamps"].Value = FrmMain.pdTimeStamp;
				this.yt.Parameters["_aiden"].Value = this.agw[j]["_aiden"];
				try
				{
					if (this.aal)
					{
						this.yt.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.AbortSave(ex.Message);
				}
			}
			// Unchanged rows are also rewritten through yt with the same parameters as modified
			// rows.
			this.agw.RowStateFilter = DataViewRowState.Unchanged;
			count = this.BindingContext[this.agw].Count;
			if (count > 0)
			{
				this.yt.Transaction = FrmMain.pTransaction;
			}
			for (j = 0; j < count; j++)
			{
				this.yt.Parameters["_lastwho"].Value = FrmMain.psEmployee_id;
				this.yt.Parameters["_saleiden"].Value = this.agw[j]["_saleiden"];
				this.yt.Parameters["prodid"].Value = this.agw[j]["prodid"];
				this.yt.Parameters["warecode"].Value = this.agw[j]["warecode"];
				this.yt.Parameters["location"].Value = this.agw[j]["location"];
				this.yt.Parameters["szlocreference"].Value = this.agw[j]["szlocreference"];
				this.yt.Parameters["creatwho"].Value = isChecked;
				this.yt.Parameters["itemamount"].Value = this.agw[j]["itemamount"];
				this.yt.Parameters["timestamps"].Value = FrmMain.pdTimeStamp;
				this.yt.Parameters["_aiden"].Value = this.agw[j]["_aiden"];
				try
				{
					if (this.aal)
					{
						this.yt.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.AbortSave(ex.Message);
				}
			}
			this.agw.RowStateFilter = DataViewRowState.CurrentRows;
		}
		
		private void CheckSplitStock()
		{
			// The filter is cleared so the stock check covers every split row.
			this.agw.RowFilter = "";
			if (this.agw.Count > 0)
			{
				this.yw.Transaction = FrmMain.pTransaction;
				this.yv.Transaction = FrmMain.pTransaction;
			}
			for (int i = 0; i < this.agw.Count; i++)
			{
				double dStock = 0.0;
				double dAmount;
				int iAiden = 0;
				bool notFound = true;
				try
				{
					// A row whose itemamount is not a double is skipped without a stock check.
					dAmount = (double)this.agw[i]["itemamount"];
				}
				catch
				{
					continue;
				}
				this.yw.Parameters["prodid"].Value = this.agw[i]["prodid"];
				this.yw.Parameters["warecode"].Value = this.agw[i]["warecode"];
				this.yw.Parameters["location"].Value = this.agw[i]["location"];
				this.yw.Parameters["szlocreference"].Value = this.agw[i]["szlocreference"];
				// yw looks up the stock row for this product, warehouse, location and location
				// reference. Only the first row read is used, and zo is closed before the next
				// query.
				this.zo = this.yw.ExecuteReader();
				if (this.zo.Read())
				{
					try
					{
						dStock = double.Parse(this.zo["itemamount"].ToString());
					}
					catch
					{
						dStock = 0.0;
					}
					try
					{
						iAiden = int.Parse(this.zo["_aiden"].ToString());
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					notFound = false;
				}
				this.zo.Close();
				// The save is aborted for this row when no stock row is found, the stock is zero,
				// or the stock is short. For example, stock 5 against a split of 7 gives 5 - 7 <
				// 0. The Thai message names the product, warehouse and location and asks the user
				// to choose again, and the location reference is appended after it.
				if (dStock == 0.0 || dStock - dAmount < 0.0 || notFound)
				{
					this.AbortSave(string.Concat(new string[]
					{
						"<Script>alert(\"ขณะนี้สินค้า รหัส ",
						this.agw[i]["prodid"].ToString(),
						" จากคลัง ",
						this.agw[i]["warecode"].ToString(),
						" ที่ตำแหน่ง ",
						this.agw[i]["location"].ToString(),
						" ไม่สามารถนำออกได้ เพราะไม่มีสินค้านี้ในคลัง หรือ ไม่พอขาย กรุณาระบุใหม่)</Script>",
						this.agw[i]["szlocreference"].ToString()
					}));
					continue;
				}
				// yv receives the stock that was read, the split amount and the stock row's
				// _aiden.
				this.yv.Parameters["ostatus"].Value = dStock;
				this.yv.Parameters["origitemamount"].Value = dAmount;
				this.yv.Parameters["_aiden"].Value = iAiden;
				try
				{
					if (this.aal)
					{
						this.yv.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					this.AbortSave(ex.Message);
				}
			}
		}

        private bool CheckLotReferences()
        {
            bool result = true;
            for (int i = 0; i < this.zt.Count; i++)
            {
                // Lines in mode "1" or "-1" need a lot reference. A DBNull reference turns into an
                // empty string and so counts as missing.
                if (this.zt[i]["mode"].ToString() == "1" || this.zt[i]["mode"].ToString() == "-1")
                {
                    if (string.IsNullOrEmpty(this.zt[i]["szreference"].ToString()))
                    {
                        result = false;
                        MessageBox.Show(FrmMain.GetWord("Software1145") + "  :  " + this.zt[i]["prodid"].ToString() + " กรุณาระบุให้ครบ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            return result;
        }
		
		private bool CheckLotStock()
		{
			bool result = true;
			double dStock = 0.0;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			for (int i = 0; i < this.zt.Count; i++)
			{
				if (this.zt[i]["mode"].ToString() == "1" || this.zt[i]["mode"].ToString() == "-1")
				{
					this.ye.Parameters["prodid"].Value = this.zt[i]["prodid"];
					this.ye.Parameters["szreference"].Value = this.zt[i]["szreference"];
					dStock = 0.0;
					try
					{
						// If the query returns null, ToString throws, the exception is swallowed
						// and the stock stays 0, so any positive amount fails the check below.
						double.TryParse(this.ye.ExecuteScalar().ToString(), out dStock);
					}
					catch
					{
					}
					double dAmount;
					try
					{
						dAmount = (double)this.zt[i]["itemamount"];
					}
					catch
					{
						dAmount = 0.0;
					}
					// For example, an amount of 3 against a lot stock of 2 fails and shows the
					// message with the product id.
					if (dAmount > dStock)
					{
						result = false;
						MessageBox.Show(FrmMain.GetWord("Software1169") + "  :  " + this.zt[i]["prodid"].ToString() + " กรุณาระบุให้ครบ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			FrmMain.ConnectionStd.Close();
			return result;
		}
		
		private void LastNumberMenu_Click(object sender, EventArgs e)
		{
			this.ShowLastNumbers();
		}
		
		private void ShowLastNumbers()
		{
			ArrayList arrayList = new ArrayList();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// The number list comes from yx when aoj has focus and from yy otherwise. The first
			// column of each row is trimmed and collected.
			if (this.aoj.Focused)
			{
				this.zo = this.yx.ExecuteReader();
			}
			else
			{
				this.zo = this.yy.ExecuteReader();
			}
			while (this.zo.Read())
			{
				try
				{
					arrayList.Add(this.zo[0].ToString().Trim());
				}
				catch
				{
				}
			}
			this.zo.Close();
			FrmMain.ConnectionStd.Close();
			using (FrmLastNumber frmLastNumber = new FrmLastNumber())
			{
				frmLastNumber.Text = this.mnuLastNumber.Text;
				frmLastNumber.ListBoxLastNumber.DataSource = arrayList;
				frmLastNumber.ShowDialog(this);
				// The picked number goes through aac.AddNumber. aoj is replaced only when aaf is
				// set, and the aed path calls StartEdit only when neither aaf nor aae is set.
				if (!string.IsNullOrEmpty(frmLastNumber.szNumber))
				{
					if (this.aoj.Focused)
					{
						if (this.aaf)
						{
							this.aoj.ResetText();
							this.aoj.Text = this.aac.AddNumber(frmLastNumber.szNumber);
						}
					}
					else
					{
						this.aed.Text = this.aac.AddNumber(frmLastNumber.szNumber);
						this.aed.Refresh();
						this.aed.Focus();
						if (!this.aaf)
						{
							if (!this.aae)
							{
								this.StartEdit();
							}
						}
					}
				}
			}
		}
		
		private void MissingNumberMenu_Click(object sender, EventArgs e)
		{
			this.ShowMissingNumbers();
		}
		
		/// <summary>
		/// Same as ShowLastNumbers, but lists missing numbers and uses the picked number as it is.
		/// </summary>
		private void ShowMissingNumbers()
		{
			Cursor.Current = Cursors.WaitCursor;
			ArrayList arrayList = new ArrayList();
			if (this.aoj.Focused)
			{
				this.aac.GetMissingNumberSO(arrayList, "sono");
			}
			else
			{
				this.aac.GetMissingNumberTax(arrayList);
			}
			Cursor.Current = Cursors.Default;
			using (FrmLastNumber frmLastNumber = new FrmLastNumber())
			{
				frmLastNumber.Text = this.mnuMissingNumber.Text;
				frmLastNumber.ListBoxLastNumber.DataSource = arrayList;
				frmLastNumber.ShowDialog(this);
				if (!string.IsNullOrEmpty(frmLastNumber.szNumber))
				{
					if (this.aoj.Focused)
					{
						if (this.aaf)
						{
							this.aoj.ResetText();
							this.aoj.Text = frmLastNumber.szNumber;
						}
					}
					else
					{
						this.aed.Text = frmLastNumber.szNumber;
						this.aed.Refresh();
						this.aed.Focus();
						// This path checks only aae before calling StartEdit.
						if (!this.aae)
						{
							this.StartEdit();
						}
					}
				}
			}
		}
		
		private void FrmSalesInvoiceC_SizeChanged(object sender, EventArgs e)
		{
			// The handler returns early when apj is set and aaj is not.
			if (this.apj)
			{
				if (!this.aaj)
				{
					return;
				}
			}
			// adu stays hidden while the form resizes, and ResizeEnd shows it again.
			this.adu.Visible = false;
			if (FrmMain.pbFontChange)
			{
				this.aac.ControlsSizeGet(this, this.aaw, this.aav);
			}
			this.aoj.Height = this.aed.Height;
			// Each of these controls has its selection collapsed to the start.
			this.aez.Select(0, 0);
			this.afa.Select(0, 0);
			this.alf.Select(0, 0);
			this.agd.Select(0, 0);
			this.afx.Select(0, 0);
			this.agg.Select(0, 0);
			this.aga.Select(0, 0);
			this.ald.Select(0, 0);
			this.ahe.Select(0, 0);
			this.ahf.Select(0, 0);
		}
		
		private void FrmSalesInvoiceC_ResizeEnd(object sender, EventArgs e)
		{
			this.adu.Visible = true;
		}
		
		private void FrmSalesInvoiceC_Shown(object sender, EventArgs e)
		{
			// Runs the resize layout once for the first display, then shows adu and puts focus on
			// aoj.
			this.FrmSalesInvoiceC_SizeChanged(sender, e);
			this.adu.Visible = true;
			this.aoj.Select();
		}
		
		protected override void WndProc(ref Message m)
		{
			// 274 is WM_SYSCOMMAND. After masking with 0xFFF0, 61728 is SC_RESTORE and 61488 is
			// SC_MAXIMIZE, so the shared pbIsMaximized flag follows the last restore or maximize
			// command before the default handling runs.
			if (m.Msg == 274)
			{
				if (((int)m.WParam & 0xFFF0) == 61728 | ((int)m.WParam & 0xFFF0) == 61488)
				{
					FrmMain.pbIsMaximized = false;
					if (((int)m.WParam & 0xFFF0) == 61488)
					{
						FrmMain.pbIsMaximized = true;
					}
				}
			}
			base.WndProc(ref m);
		}
		
		private void auv(object sender, MouseEventArgs e)
		{
			// Any mouse event wired to this handler re-enables the customer combo box.
			this.cmbCustomer.Enabled = true;
		}
	}
}
