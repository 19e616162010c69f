/*
 * Supports a sales invoice form by totalling five price fields, validating and saving the lot rows
 * in dvInventoryCS against the invoice detail rows, offering document-number pickers, and keeping
 * the layout in step with the window state. EditInventoryCS relies on IfDataOk to prune and check
 * lot rows, then pushes their summed quantity back into the current detail row. IfMasterOk,
 * IfRefNoOk and IfRefQtyOk report problems by message and a false result. DeleteSO and
 * UpdateSOInventoryBuf write rows inside the shared FrmMain.pTransaction. Error_Proc clears
 * isSaveOk on any write failure, and every later write command in these methods is skipped while
 * it is false.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
namespace LorveNia
{
	public partial class FrmSalesInvoice : LorveNia.MDIForm
	{
		#region TOTAL
		/// <summary>
		/// Text that fails to parse counts as zero and is written back as a formatted zero. For
		/// example, "10", "abc", "5.5", "" and "" give a net price of 15.5, and the "abc" box shows
		/// 0 in FrmMain.pcfcu format.
		/// </summary>
		private void TotalPrice()
		{
			double pprice1 = 0;
			double pprice2 = 0;
			double pprice3 = 0;
			double pprice4 = 0;
			double pprice5 = 0;
			double netprice = 0;

			try { pprice1 = double.Parse(this.gprice1.Text); }
			catch { }
			try { pprice2 = double.Parse(this.gprice2.Text); }
			catch { }
			try { pprice3 = double.Parse(this.gprice3.Text); }
			catch { }
			try { pprice4 = double.Parse(this.gprice4.Text); }
			catch { }
			try { pprice5 = double.Parse(this.gprice5.Text); }
			catch { }

			netprice = pprice1 + pprice2 + pprice3 + pprice4 + pprice5;

			this.gprice1.Text = pprice1.ToString(FrmMain.pcfcu);
			this.gprice2.Text = pprice2.ToString(FrmMain.pcfcu);
			this.gprice3.Text = pprice3.ToString(FrmMain.pcfcu);
			this.gprice4.Text = pprice4.ToString(FrmMain.pcfcu);
			this.gprice5.Text = pprice5.ToString(FrmMain.pcfcu);

			this.gnetprice.Text = netprice.ToString(FrmMain.pcfcu);
		}
		/// <summary>
		/// Resets the five price boxes and the net price to a formatted zero, the same format
		/// TotalPrice writes, and blanks the three sheet fields.
		/// </summary>
		private void ClearTotalPrice()
		{
			double pprice1 = 0;

			this.gprice1.Text = pprice1.ToString(FrmMain.pcfcu);
			this.gprice2.Text = pprice1.ToString(FrmMain.pcfcu);
			this.gprice3.Text = pprice1.ToString(FrmMain.pcfcu);
			this.gprice4.Text = pprice1.ToString(FrmMain.pcfcu);
			this.gprice5.Text = pprice1.ToString(FrmMain.pcfcu);
			this.gsheet1.Text = "";
			this.gsheet2.Text = "";
			this.gsheet3.Text = "";
			this.gnetprice.Text = pprice1.ToString(FrmMain.pcfcu);
		}
		#endregion
		#region Error Function
		/// <summary>
		/// Clearing isSaveOk makes every later isSaveOk-guarded ExecuteNonQuery a no-op, so one
		/// failure stops the rest of the save. The rollback sits in its own try so that a
		/// transaction that cannot be rolled back does not hide the message.
		/// </summary>
		private void Error_Proc(string pMessage)
		{
			this.isSaveOk = false;
			try
			{
				FrmMain.pTransaction.Rollback();
			}
			catch
			{ }
			MessageBox.Show(pMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		#endregion
		#region Key Enter
		/// <summary>
		/// While browsing (neither adding nor editing), a changed document number reloads the
		/// document before the date logic runs.
		/// </summary>
		private void Key_Enter(object sender, System.EventArgs e)
		{
			if (!this.isAdd && !this.isEdit && this.isDocNoChanged)
			{
				this.LoadDocument();
				this.isDocLoaded = true;
			}
			#region Empty Doc No
			if (this.isAdd || this.isEdit)
			{ //isAdd,isEdit
				// In docMode 2 the tax date is the receive date plus the current customer's
				// credit_term in days, so a term of 30 gives receive date + 30. With no current
				// customer, or a credit_term that is not an integer, r stays 0 and both dates
				// match.
				if (docMode == 2)
				{
					int r = 0;
					int dy = this.BindingContext[customerView].Position;
					if (dy != -1)
					{
						try
						{
							r = int.Parse(customerView[dy]["credit_term"].ToString());
						}
						catch
						{ }
					}
					this.gtax1_date.Value = this.grcvdate.Value.AddDays(r);
				}
				// Stores only the date part of the receive date, so any time of day is dropped.
				this.gayear_id.Value = this.grcvdate.Value.Date;
			}
			#endregion

		}
		#endregion
		#region Search
		/// <summary>
		/// Replaces the lot grid contents with the rows whose lot_number equals pCondition. The
		/// grid is detached while the table is cleared and reloaded, and is then rebound to the
		/// view.
		/// </summary>
		private void Search_Proc(string pCondition)
		{	//Fill Data To CS Table
			DevExpress.XtraGrid.GridControl g = this.gcInventoryCS;
			g.DataSource = null;

			try
			{
				if (this.dvInventoryCS.Count > 0) dsSales.InventoryCS.Clear();
			}
			catch
			{ }
			//Search From Condition(pCondition)
			this.OdbcCmd_1.Parameters["lot_number"].Value = pCondition;

			// Opens the shared connection only when it is closed, and the connection is closed
			// again after the load whether or not it succeeded. A failing reader is swallowed,
			// which leaves the table empty.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();

			try
			{
				dsSales.InventoryCS.Load(this.OdbcCmd_1.ExecuteReader());
			}
			catch
			{ }
			FrmMain.ConnectionStd.Close();
			//
			this.gcInventoryCS.DataSource = this.dvInventoryCS;
			// Marks the loaded rows Unchanged, so DeleteSO's row-state passes treat them as
			// existing records and not as inserts.
			dsSales.InventoryCS.AcceptChanges();
		}
		#endregion
		#region Start Form State
		/// <summary>
		/// Switches to the lot panel (formState 3) for the current detail row.
		/// </summary>
		private void StartState()
		{
			this.formState = 3;
			this.pnlInventoryCS.BringToFront();
			this.RefreshButtonTooltipText(LorveNiaEnum.RefreshToolbarText.InventoryCS);
			//Priority To PK
			this.currentDocNo = this.detailView[this.BindingContext[detailView].Position]["doc_no"].ToString().Trim();
			// These defaults make each new lot row inherit the current detail row's doc_no and
			// loc_id, the form's document number as lot_number, an empty product and a zero
			// quantity.
			dvInventoryCS.Table.Columns["prd_id"].DefaultValue = "";
			dvInventoryCS.Table.Columns["qty"].DefaultValue = 0;
			dvInventoryCS.Table.Columns["doc_no"].DefaultValue = this.currentDocNo;
			dvInventoryCS.Table.Columns["loc_id"].DefaultValue = this.detailView[this.BindingContext[detailView].Position]["loc_id"].ToString().Trim();
			dvInventoryCS.Table.Columns["lot_number"].DefaultValue = this.txtDocNo.Text;

			// Apostrophes are doubled for RowFilter syntax, so O'Neil becomes 'O''Neil'.
			dvInventoryCS.RowFilter = "[doc_no] = '" + this.currentDocNo.Replace("'", "''") + "'";
			// Adds one blank row when the document has no lot rows yet, giving the grid a row to
			// edit.
			if (this.dvInventoryCS.Count == 0)
			{ //Table Empty
				this.BindingContext[dvInventoryCS].AddNew();
				this.BindingContext[dvInventoryCS].EndCurrentEdit();
			}
		}
		#endregion
		#region Edit Detail
		private void EditInventoryCS(object sender, EventArgs e)
		{
			// Commits the cell being edited first, so the last typed quantity is in the view
			// before validation and summing.
			DevExpress.XtraGrid.Views.Grid.GridView pRowView = this.gvInventoryCS;
			pRowView.CloseEditor();
			pRowView.UpdateCurrentRow();
			if (!this.IfDataOk()) return;

			double qty = 0;     // qty per row
			double sumtotal = 0;    //sumqty per item for calculate Total 
			double pUnitExchangeRate = 0;   //use parent unit_exchange_rate for unit conversion to multiply
			// Sums only the rows visible under StartState's doc_no filter, meaning the lots of the
			// current detail row. A qty that is not a double counts as 0.
			for (int i = 0; i < dvInventoryCS.Count; i++)
			{
				try
				{
					qty = (double)dvInventoryCS[i]["qty"];
				}
				catch
				{
					qty = 0;
				}
				sumtotal = sumtotal + qty;
			}
			// A zero total leaves the detail row unchanged. Otherwise lots of 2 and 3 with a
			// unit_exchange_rate of 12 set qty to 5 and ready_qty to 60, rounded with piDecimal
			// and pMRound. A missing rate leaves ready_qty at 0.
			if (sumtotal != 0)
			{
				int r2 = this.BindingContext[detailView].Position;

				try
				{
					pUnitExchangeRate = (double)detailView[r2]["unit_exchange_rate"];
				}
				catch
				{ }
				detailView[r2]["qty"] = sumtotal;
				detailView[r2]["ready_qty"] = System.Math.Round(sumtotal * pUnitExchangeRate, FrmMain.piDecimal, FrmMain.pMRound);

				detailView[r2].EndEdit();
				this.RecalculateDetail();
			}
			this.RefreshInventoryCS();
		}
		#endregion

		#region CheckOkkk
		/// <summary>
		/// Removes empty lot rows, then checks for repeated product and warehouse pairs. It returns
		/// true when no rows remain.
		/// </summary>
		private bool IfDataOk()
		{
			bool flag = true;
			string prd_id = "";
			string whs_id = "";
			int n = 0;
			double qty = 0;
			#region Remove Empty Rows
			for (n = 0; n < dvInventoryCS.Count; n++)
			{

				try
				{
					qty = (double)dvInventoryCS[n]["qty"];
				}
				catch
				{
					qty = 0;
				}
				// A removal shifts the later indexes, so n is set to -1 and the scan restarts from
				// the first row.
				if (qty == 0)//cancel
				{
					this.BindingContext[dvInventoryCS].RemoveAt(n);
					n = -1;
				}
			}
			#endregion
			if (dvInventoryCS.Count == 0) return flag;

			#region Check Duplicate
			// Duplicates are found only between neighbouring rows in this sort order. Each row is
			// compared with the last distinct prd_id and whs_id pair seen.
			dvInventoryCS.Sort = bv.axad(61352);
			for (n = 0; n < dvInventoryCS.Count; n++)
			{
				// On a match the remembered pair is kept, so three identical rows produce two
				// messages and a false result.
				if (prd_id == dvInventoryCS[n]["prd_id"].ToString().Trim() & whs_id == dvInventoryCS[n]["whs_id"].ToString().Trim())
				{
					MessageBox.Show(FrmMain.GetWord(bv.axad(61020)) + bv.axad(61014) + prd_id + bv.axad(4589) + whs_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					flag = false;
				}
				else
				{
					prd_id = dvInventoryCS[n]["prd_id"].ToString().Trim();
					whs_id = dvInventoryCS[n]["whs_id"].ToString().Trim();
				}
			}
			// Clears the sort so the grid returns to its unsorted order.
			dvInventoryCS.Sort = "";
			#endregion
			return flag;
		}
		#endregion
		#region Check Data To Save
		/// <summary>
		/// For detail rows that pass the column test below and have a positive qty, the lot
		/// quantities under that doc_no must add up to the detail qty. A detail qty of 5 with lots
		/// of 2 and 2 shows a message and returns false.
		/// </summary>
		private bool IfMasterOk()
		{
			bool flag = true;
			double qty = 0;
			double sumqty = 0;
			double rowqty = 0;
			string docno;
			for (int n = 0; n < detailView.Count; n++)
			{
				if (detailView[n][bv.axad(33108)].ToString() != bv.axad(33090)) continue;

				try
				{
					qty = (double)detailView[n]["qty"];
				}
				catch
				{
					qty = 0;
				}
				sumqty = 0;
				if (qty > 0)
				{
					docno = detailView[n]["doc_no"].ToString();
					dvInventoryCS.RowFilter = "[doc_no] = '" + docno.Replace("'", "''") + "'";
					for (int i = 0; i < dvInventoryCS.Count; i++)
					{
						try
						{
							rowqty = (double)dvInventoryCS[i]["qty"];
						}
						catch
						{
							rowqty = 0;
						}
						sumqty = sumqty + rowqty;
					}
					if (qty != sumqty)
					{
						flag = false;
						MessageBox.Show(FrmMain.GetWord(bv.axad(61002)) + bv.axad(57442) + docno + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
			}

			// Find needs the view sorted on the key it searches. Lot rows whose doc_no has no row
			// in that table are deleted, and deleted rows are what DeleteSO's first pass removes
			// from the database.
			dsSales.Tables[bv.axad(61004)].DefaultView.Sort = "doc_no";
			dvInventoryCS.RowFilter = "";
			for (int i = 0; i < dvInventoryCS.Count; i++)
			{
				if (dsSales.Tables[bv.axad(61004)].DefaultView.Find(dvInventoryCS[i]["doc_no"]) == -1)
				{
					dvInventoryCS.Delete(i);
					// A deletion removes the row from the current view, so the scan restarts from
					// the first row.
					i = -1;
				}
			}
			dsSales.Tables[bv.axad(61004)].DefaultView.Sort = "";
			return flag;
		}
		/// <summary>
		/// For detail rows whose type column holds either of the two tested values, the reference
		/// column must not be empty. A DBNull value converts to an empty string and fails the
		/// check.
		/// </summary>
		private bool IfRefNoOk()
		{
			bool flag = true;
			for (int n = 0; n < detailView.Count; n++)
			{
				if (detailView[n][bv.axad(33108)].ToString() == bv.axad(33088) || detailView[n][bv.axad(33108)].ToString() == bv.axad(33145))
				{
					if (string.IsNullOrEmpty(detailView[n][bv.axad(17936)].ToString()))
					{
						flag = false;
						MessageBox.Show(FrmMain.GetWord(bv.axad(60940)) + bv.axad(57442) + detailView[n]["doc_no"].ToString() + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
			}
			return flag;
		}
		/// <summary>
		/// For the same detail rows, OdbcCmd_7 returns the reference quantity for the doc_no and
		/// reference pair. A null or unparseable result leaves refqty at 0. A detail qty of 10
		/// against a reference of 8 fails, while an equal quantity passes.
		/// </summary>
		private bool IfRefQtyOk()
		{
			bool flag = true;
			double refqty = 0;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();

			for (int n = 0; n < detailView.Count; n++)
			{
				if (detailView[n][bv.axad(33108)].ToString() == bv.axad(33088) || detailView[n][bv.axad(33108)].ToString() == bv.axad(33145))
				{
					this.OdbcCmd_7.Parameters["doc_no"].Value = detailView[n]["doc_no"];
					this.OdbcCmd_7.Parameters[bv.axad(17936)].Value = detailView[n][bv.axad(17936)];
					refqty = 0;
					try
					{
						double.TryParse(this.OdbcCmd_7.ExecuteScalar().ToString(), out refqty);
					}
					catch
					{ }
					double qty;
					try
					{
						qty = (double)detailView[n]["qty"];
					}
					catch
					{
						qty = 0;
					}
					if (qty > refqty)
					{
						flag = false;
						MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + detailView[n]["doc_no"].ToString() + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
			}
			FrmMain.ConnectionStd.Close();
			return flag;
		}
		#endregion
		#region Delete+Insert
		/// <summary>
		/// Writes every lot row for all documents, because the RowFilter is cleared, in passes by
		/// row state. Deleted rows go to OdbcCmd_2 by "no", added rows are inserted with OdbcCmd_3,
		/// and modified and unchanged rows are updated by "no" with OdbcCmd_4. The inventory
		/// checkbox value is applied to every row.
		/// </summary>
		private void DeleteSO()
		{
			bool pIsInventory = this.chkInventory.Checked;

			#region DeleteSO
			DataView v = this.dvInventoryCS;
			v.RowFilter = "";

			v.RowStateFilter = DataViewRowState.Deleted;
			int c = this.BindingContext[v].Count;

			// The transaction is attached only when the pass has rows. After a failure the loop
			// still fills parameters, but isSaveOk blocks execution.
			if (c > 0) this.OdbcCmd_2.Transaction = FrmMain.pTransaction;
			for (int i = 0; i < c; i++)
			{
				this.OdbcCmd_2.Parameters["no"].Value = v[i]["no"];

				try
				{
					if (isSaveOk) this.OdbcCmd_2.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Error_Proc(ex.Message);
				}
			}
			#endregion

			#region Insert
			// Insert Into Transaction

			v.RowStateFilter = DataViewRowState.Added;
			c = this.BindingContext[v].Count;
			if (c > 0) this.OdbcCmd_3.Transaction = FrmMain.pTransaction;
			for (int i = 0; i < c; i++)
			{
				//set value parameter
				this.OdbcCmd_3.Parameters["user_code"].Value = FrmMain.psEmployee_id;
				this.OdbcCmd_3.Parameters["doc_no"].Value = v[i]["doc_no"];
				this.OdbcCmd_3.Parameters["prd_id"].Value = v[i]["prd_id"];
				this.OdbcCmd_3.Parameters["whs_id"].Value = v[i]["whs_id"];
				this.OdbcCmd_3.Parameters["loc_id"].Value = v[i]["loc_id"];
				this.OdbcCmd_3.Parameters["lot_number"].Value = v[i]["lot_number"];
				this.OdbcCmd_3.Parameters[bv.axad(36219)].Value = pIsInventory;
				this.OdbcCmd_3.Parameters["qty"].Value = v[i]["qty"];
				this.OdbcCmd_3.Parameters["t_stamp"].Value = FrmMain.pdTimeStamp;

				try
				{
					if (isSaveOk) this.OdbcCmd_3.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Error_Proc(ex.Message);
				}
			}
			#endregion

			#region Modified
			v.RowStateFilter = DataViewRowState.ModifiedCurrent;
			c = this.BindingContext[v].Count;

			if (c > 0) this.OdbcCmd_4.Transaction = FrmMain.pTransaction;
			for (int i = 0; i < c; i++)
			{
				this.OdbcCmd_4.Parameters["user_code"].Value = FrmMain.psEmployee_id;
				this.OdbcCmd_4.Parameters["doc_no"].Value = v[i]["doc_no"];
				this.OdbcCmd_4.Parameters["prd_id"].Value = v[i]["prd_id"];
				this.OdbcCmd_4.Parameters["whs_id"].Value = v[i]["whs_id"];
				this.OdbcCmd_4.Parameters["loc_id"].Value = v[i]["loc_id"];
				this.OdbcCmd_4.Parameters["lot_number"].Value = v[i]["lot_number"];
				this.OdbcCmd_4.Parameters[bv.axad(36219)].Value = pIsInventory;
				this.OdbcCmd_4.Parameters["qty"].Value = v[i]["qty"];
				this.OdbcCmd_4.Parameters["t_stamp"].Value = FrmMain.pdTimeStamp;
				this.OdbcCmd_4.Parameters["no"].Value = v[i]["no"];

				try
				{
					if (isSaveOk) this.OdbcCmd_4.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Error_Proc(ex.Message);
				}
			}
			#endregion

			#region Equal
			// Unchanged rows are rewritten too, so each row carries the current user_code, t_stamp
			// and inventory flag.
			v.RowStateFilter = DataViewRowState.Unchanged;
			c = this.BindingContext[v].Count;

			if (c > 0) this.OdbcCmd_4.Transaction = FrmMain.pTransaction;
			for (int i = 0; i < c; i++)
			{
				this.OdbcCmd_4.Parameters["user_code"].Value = FrmMain.psEmployee_id;
				this.OdbcCmd_4.Parameters["doc_no"].Value = v[i]["doc_no"];
				this.OdbcCmd_4.Parameters["prd_id"].Value = v[i]["prd_id"];
				this.OdbcCmd_4.Parameters["whs_id"].Value = v[i]["whs_id"];
				this.OdbcCmd_4.Parameters["loc_id"].Value = v[i]["loc_id"];
				this.OdbcCmd_4.Parameters["lot_number"].Value = v[i]["lot_number"];
				this.OdbcCmd_4.Parameters[bv.axad(36219)].Value = pIsInventory;
				this.OdbcCmd_4.Parameters["qty"].Value = v[i]["qty"];
				this.OdbcCmd_4.Parameters["t_stamp"].Value = FrmMain.pdTimeStamp;
				this.OdbcCmd_4.Parameters["no"].Value = v[i]["no"];

				try
				{
					if (isSaveOk) this.OdbcCmd_4.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Error_Proc(ex.Message);
				}
			}
			// Restores the normal row-state filter so the grid shows the current rows again.
			v.RowStateFilter = DataViewRowState.CurrentRows;

			#endregion
		}
		#endregion
		#region Update SO Inventory Buf
		/// <summary>
		/// For each lot row, OdbcCmd_5 reads remain_qty and no from the first matching record
		/// (doc_no, prd_id, whs_id, loc_id), and OdbcCmd_6 then writes that remain_qty and the
		/// row's qty as open_qty.
		/// </summary>
		private void UpdateSOInventoryBuf()
		{
			DataView g = this.dvInventoryCS;
			g.RowFilter = "";
			int j = g.Count;

			#region Check Available In Stock
			if (j > 0)
			{
				this.OdbcCmd_5.Transaction = FrmMain.pTransaction;
				this.OdbcCmd_6.Transaction = FrmMain.pTransaction;
			}

			for (int i = 0; i < g.Count; i++)
			{
				double pavailableqty = 0;    //remain_qty from stock
				double pqty;            //qty		for update
				int pno = 0;
				bool pmissing = true;

				#region Check Miss Qty
				//Check MissedQty
				try
				{
					// Rows whose qty is not a double are skipped entirely, with no stock check and
					// no update.
					pqty = (double)g[i]["qty"];
				}
				catch
				{
					continue;
				}
				this.OdbcCmd_5.Parameters["doc_no"].Value = g[i]["doc_no"];
				this.OdbcCmd_5.Parameters["prd_id"].Value = g[i]["prd_id"];
				this.OdbcCmd_5.Parameters["whs_id"].Value = g[i]["whs_id"];
				this.OdbcCmd_5.Parameters["loc_id"].Value = g[i]["loc_id"];

				this.odbcReader = this.OdbcCmd_5.ExecuteReader();
				if (this.odbcReader.Read())
				{
					try
					{
						pavailableqty = double.Parse(this.odbcReader["remain_qty"].ToString());
					}
					catch
					{
						pavailableqty = 0;
					}

					try
					{
						pno = int.Parse(this.odbcReader["no"].ToString());
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
					pmissing = false;
				}
				// The reader is closed before OdbcCmd_6 runs on the same connection.
				this.odbcReader.Close();

				// A missing record, a zero remain_qty or a remain_qty below the row's qty all
				// raise Error_Proc. For example, remain 4 against qty 5 fails and stops later
				// writes.
				if (pavailableqty == 0 | pavailableqty - pqty < 0 | pmissing)
				{
					Error_Proc(bv.axad(61048) + g[i]["doc_no"].ToString() + bv.axad(61036) + g[i]["prd_id"].ToString() + bv.axad(60954) + g[i]["whs_id"].ToString() + bv.axad(60947) + g[i]["loc_id"].ToString());
					continue;
				}
				#endregion

				#region Update
				this.OdbcCmd_6.Parameters["remain_qty"].Value = pavailableqty;
				this.OdbcCmd_6.Parameters["open_qty"].Value = pqty;
				this.OdbcCmd_6.Parameters["no"].Value = pno;
				try
				{
					if (isSaveOk) this.OdbcCmd_6.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Error_Proc(ex.Message);
				}
				#endregion
			}
			#endregion
		}
		#endregion

		#region Load DocNO = 2

		private void LoadDocNo(object sender, System.EventArgs ex)
		{
			this.ShowLastNumber();
		}
		/// <summary>
		/// Lists numbers from OdbcCmd_15 when the document box has focus. Otherwise it lists
		/// OdbcCmd_13, plus OdbcCmd_14 in docMode 2. The picked value goes through
		/// generalPurpose.AddNumber.
		/// </summary>
		private void ShowLastNumber()
		{
			ArrayList miss = new ArrayList();

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			if (this.txtDocNo.Focused)
			{
				this.odbcReader = this.OdbcCmd_15.ExecuteReader();

				while (this.odbcReader.Read())
				{
					try
					{
						miss.Add(this.odbcReader[0].ToString().Trim());
					}
					catch
					{ }
				}
				this.odbcReader.Close();
			}
			else
			{
				this.odbcReader = this.OdbcCmd_13.ExecuteReader();

				while (this.odbcReader.Read())
				{
					try
					{
						miss.Add(this.odbcReader[0].ToString().Trim());
					}
					catch
					{ }
				}
				this.odbcReader.Close();
				if (docMode == 2)
				{
					this.odbcReader = this.OdbcCmd_14.ExecuteReader();

					while (this.odbcReader.Read())
					{
						try
						{
							miss.Add(this.odbcReader[0].ToString().Trim());
						}
						catch
						{ }
					}
					this.odbcReader.Close();
				}
			}
			FrmMain.ConnectionStd.Close();
			using (FrmLastNumber x = new FrmLastNumber())
			{
				x.Text = this.lblLastNumber.Text;
				x.ListBoxLastNumber.DataSource = miss;
				x.ShowDialog(this);
				// Focus is tested again after the dialog closes. A document number is applied only
				// in add mode, and a reference number is applied always but loads the document
				// only while browsing.
				if (!string.IsNullOrEmpty(x.szNumber))
				{
					if (this.txtDocNo.Focused)
					{
						if (this.isAdd)
						{
							this.txtDocNo.ResetText();
							this.txtDocNo.Text = this.generalPurpose.AddNumber(x.szNumber);
						}
					}
					else
					{
						this.txtRefDocNo.Text = this.generalPurpose.AddNumber(x.szNumber);

						this.txtRefDocNo.Refresh();
						this.txtRefDocNo.Focus();
						if (!isAdd && !isEdit)
						{
							this.LoadDocument();
						}
					}
				}
			}
		}
		#endregion
		#region Load DocNO
		private void LoadDocNo2(object sender, System.EventArgs ex)
		{
			this.ShowMissingNumber();
		}
		/// <summary>
		/// Lists numbers from a generalPurpose method chosen by focus and docMode, and uses the
		/// picked value as it stands, without AddNumber. A reference number loads the document
		/// whenever the form is not editing, which includes add mode.
		/// </summary>
		private void ShowMissingNumber()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			ArrayList miss = new ArrayList();
			bool pok = this.txtDocNo.Focused;

			if (pok)
			{
				this.generalPurpose.GetMissingNumberSO(miss, "a");
			}
			else if (docMode == 2)
			{
				this.generalPurpose.GetMissingNumberTax(miss);
			}
			else
			{
				this.generalPurpose.GetMissingNumberSOD(miss);
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			using (FrmLastNumber x = new FrmLastNumber())
			{
				x.Text = this.lblMissingNumber.Text;
				x.ListBoxLastNumber.DataSource = miss;
				x.ShowDialog(this);

				if (!string.IsNullOrEmpty(x.szNumber))
				{
					if (this.txtDocNo.Focused)
					{
						if (this.isAdd)
						{
							this.txtDocNo.ResetText();
							this.txtDocNo.Text = x.szNumber;
						}
					}
					else
					{
						this.txtRefDocNo.Text = x.szNumber;
						this.txtRefDocNo.Refresh();
						this.txtRefDocNo.Focus();
						if (!isEdit)
						{
							this.LoadDocument();
						}
					}
				}
			}
		}

		#endregion
		#region Layout
		private void AdjustLayout(object sender, System.EventArgs e)
		{
			// Skips the re-layout while the inventory view is shown and resizing is not allowed.
			if (this.isInventoryShown && !this.isResizeAllowed) return;

			// The detail tab stays hidden while controls are resized, and ShowDetailTab,
			// RefreshLayout or CloseSplash make it visible again.
			this.tabControlDetail.Visible = false;
			this.generalPurpose.ControlsSizeGet(this, this.originalWidth, this.originalHeight);
			if (docMode != 2)
			{
				this.generalPurpose.SetSplitterLocationS(this.chkInventory.Top + this.chkInventory.Height, this.splitContainerControl2);
			}
			this.txtDocNo.Height = this.txtRefDocNo.Height;
			// Select(0, 0) drops any highlighted text and puts the caret at the start of each box
			// after resizing.
			this.txtInfo1.Select(0, 0);
			this.txtInfo2.Select(0, 0);
			this.txtInfo3.Select(0, 0);
			this.txtInfo4.Select(0, 0);
			this.txtInfo5.Select(0, 0);
			this.txtInfo6.Select(0, 0);
			this.txtInfo7.Select(0, 0);
			this.txtInfo8.Select(0, 0);
			this.txtInfo9.Select(0, 0);
			this.txtInfo10.Select(0, 0);
			this.txtInfo11.Select(0, 0);
			this.comboBox12.Select(0, 0);
			this.txtInfo12.Select(0, 0);
			this.txtTotal1.Select(0, 0);
			this.txtTotal2.Select(0, 0);
			this.txtTotal3.Select(0, 0);
			this.txtInfo13.Select(0, 0);
		}
		private void ShowDetailTab(object sender, System.EventArgs e)
		{
			this.tabControlDetail.Visible = true;
		}
		private void RefreshLayout(object sender, System.EventArgs e)
		{
			this.AdjustLayout(sender, e);
			this.tabControlDetail.Visible = true;
			// Setting the data source to null and then back to detailView forces the grid to
			// rebind.
			this.gcDetail.DataSource = null;
			this.gcDetail.DataSource = this.detailView;
			this.txtDocNo.Select();
		}
		protected override void WndProc(ref Message m)
		{
			const int WM_SYSCOMMAND = 0x0112;
			const int SC_MAXIMIZE = 0xF030;
			const int SC_RESTORE = 0xF120;

			if (m.Msg == WM_SYSCOMMAND)
			{
				// The low four bits of WParam are masked off, as Win32 requires before comparing
				// SC_ values. Only maximize and restore commands update FrmMain.pbIsMaximized, to
				// true and false respectively.
				int pCommand = (int)m.WParam & 0xFFF0;
				if (pCommand == SC_RESTORE || pCommand == SC_MAXIMIZE)
				{
					FrmMain.pbIsMaximized = false;
					if (pCommand == SC_MAXIMIZE) FrmMain.pbIsMaximized = true;
				}
			}
			base.WndProc(ref m);
		}
		#endregion

		#region CheckFormWindowState
		/// <summary>
		/// When FrmMain.pbIsMaximized is set and the inventory view is already shown, nothing
		/// changes. Otherwise isInventoryShown is reset and a background thread takes over.
		/// </summary>
		private void CheckFormWindowState(object sender, System.EventArgs e)
		{
			System.Threading.ThreadStart ThreadDelegate;
			#region Early Exit
			if (FrmMain.pbIsMaximized)
			{
				if (this.isInventoryShown) return;
			}
			#endregion
			this.isInventoryShown = false;
			bool pIsShow = false;
			if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized) pIsShow = true;

			// The lambda captures pIsShow, the maximized state at event time. After 200 ms the
			// thread stores it in isInventoryShown and shows the detail tab.
			ThreadDelegate = new System.Threading.ThreadStart(() => this.DelayShowInventoryBarcode(pIsShow));
			System.Threading.Thread ot = new System.Threading.Thread(ThreadDelegate);
			ot.Start();
		}
		private void DelayShowInventoryBarcode(bool pIsShow)
		{
			System.Int32 LoaderDelay = 200;
			System.Threading.Thread.Sleep(LoaderDelay);
			this.isInventoryShown = pIsShow;
			try
			{
				// Invoke runs CloseSplash on the UI thread, which owns the control. An exception
				// from Invoke, for example after the form closes, is swallowed.
				this.tabControlDetail.Invoke(new System.Windows.Forms.MethodInvoker(CloseSplash));
			}
			catch
			{ }
		}
		private void CloseSplash()
		{
			this.tabControlDetail.Visible = true;
		}
		#endregion

		#region Inventory Lookup
		/// <summary>
		/// Prepares the lookup, opens the popup anchored to btnInventory, and puts focus in its
		/// grid.
		/// </summary>
		private void ShowInventoryLookup(object sender, System.EventArgs e)
		{
			this.PrepareInventoryLookup();
			this.popupInventory.Show(this.btnInventory);
			this.frmInventoryLookup.gvLookup.Focus();
		}
		#endregion
	}
}
