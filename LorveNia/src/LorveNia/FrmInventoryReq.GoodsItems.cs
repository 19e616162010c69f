/*
 * Writes an inventory request's header, detail and goods-item rows from DataViews to the database
 * through prepared ODBC commands, checks those rows before saving, and handles a few form events.
 * The write methods filter each view by row state, so deleted rows become delete commands, added
 * rows become inserts and modified rows become updates, each enlisted in the shared
 * FrmMain.pTransaction. They share the vIsTran flag: abortTransaction, or a stock update that
 * matches no row, rolls back and clears it, and every later command is then skipped. The verify
 * methods show a message for each problem found and return false, and some also drop rows that are
 * empty or have no matching item.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DataGridNetPlus;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	public partial class FrmInventoryReq : LorveNia.MDIForm
	{
		/// <summary>
		/// Works on aczx with its row filter cleared so no earlier filter hides rows; the delete
		/// pass sends only the key column, while the second pass sends the employee, the document
		/// number from acwo, row values and the timestamp.
		/// </summary>
		private void writeInventoryHeader()
		{
			// Deletes run before the writes to the current rows; each write is skipped once vIsTran
			// has become false.
			aczx.RowFilter = "";
			// Under the Deleted filter the view exposes each deleted row's original values, which
			// is how the key column can still be read for the delete command.
			aczx.RowStateFilter = DataViewRowState.Deleted;
			// The transaction is attached only when there is a row to send; with no rows the
			// command is left untouched.
			if(aczx.Count>0)
				acun.Transaction=FrmMain.pTransaction;

			for(int i=0; i<aczx.Count; i++)
			{
				acun.Parameters[bv.axad(36886)].Value = aczx[i][bv.axad(36886)];
				try
				{
					if(vIsTran)
						acun.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}
			// CurrentRows covers added, modified and unchanged rows, so every remaining row is
			// written again, not only the changed ones.
			aczx.RowStateFilter = DataViewRowState.CurrentRows;
			if(aczx.Count>0)
				acum.Transaction=FrmMain.pTransaction;

			for(int i=0; i<aczx.Count; i++)
			{
				acum.Parameters[bv.axad(36834)].Value=FrmMain.psEmployee_id;
				acum.Parameters[bv.axad(18031)].Value=acwo[bv.axad(19073)];
				acum.Parameters[bv.axad(50454)].Value=aczx[i][bv.axad(50454)];
				if(adab.Checked)
					acum.Parameters[bv.axad(50447)].Value=false;
				else
					acum.Parameters[bv.axad(50447)].Value=true;
				// Every row gets the same FrmMain.pdTimeStamp, so all rows written in one save
				// carry one time value.
				acum.Parameters[bv.axad(36750)].Value=FrmMain.pdTimeStamp;
				acum.Parameters[bv.axad(36886)].Value=aczx[i][bv.axad(36886)];
				try
				{
					if(vIsTran)
						acum.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}
		}

		/// <summary>
		/// Sends one acwd command for each row that adeb shows under whatever row-state filter the
		/// caller left on it, which is CurrentRows after writeInventoryDetail; the same column
		/// value fills two parameters and a second column becomes the key parameter.
		/// </summary>
		private void updateStockBalance()
		{
			if(adeb.Count>0)
				acwd.Transaction=FrmMain.pTransaction;

			for(int i=0; i<adeb.Count; i++)
			{
				acwd.Parameters[bv.axad(70930)].Value=adeb[i][bv.axad(16602)];
				acwd.Parameters[bv.axad(85361)].Value=adeb[i][bv.axad(16602)];
				acwd.Parameters[bv.axad(36886)].Value=adeb[i][bv.axad(82847)];
				try
				{
					if(vIsTran)
					{
						int iAffected=acwd.ExecuteNonQuery();
						// A zero row count means no stock row matched, so the whole save is rolled
						// back here rather than by an exception; vIsTran turns false so every later
						// command in this transaction is skipped.
						if(iAffected==0)
						{
							vIsTran=false;
							try
							{
								FrmMain.pTransaction.Rollback();
							}
							catch
							{
							}
							// Later rows never reach this row-count check because vIsTran is now
							// false, so this message appears at most once per save.
							MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + adeb[i][bv.axad(33428)].ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						}
					}
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}
		}

		/// <summary>
		/// Follows the same steps as updateStockBalance but with one value parameter and no
		/// affected-row check, so an update that matches no row passes silently.
		/// </summary>
		private void updateStockQuantity()
		{
			if(adeb.Count>0)
				acwe.Transaction=FrmMain.pTransaction;

			for(int i=0; i<adeb.Count; i++)
			{
				acwe.Parameters[bv.axad(70930)].Value=adeb[i][bv.axad(16602)];
				acwe.Parameters[bv.axad(36886)].Value=adeb[i][bv.axad(82847)];
				try
				{
					if(vIsTran)
						acwe.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}
		}

		/// <summary>
		/// adab.Checked is read once, so every pass sends the same value. When it is checked,
		/// unchanged rows are also rewritten through acwb, so those rows too are sent with the
		/// checked value. The view is left on CurrentRows for any later reader, such as the stock
		/// methods.
		/// </summary>
		private void writeInventoryDetail(string psCode, string psDocNo, DateTime pdDocDate, string psNote)
		{
			bool bChecked=adab.Checked;

			adeb.RowStateFilter = DataViewRowState.Deleted;
			if(adeb.Count>0)
				acwa.Transaction=FrmMain.pTransaction;
			for(int i=0; i<adeb.Count; i++)
			{
				acwa.Parameters[bv.axad(36886)].Value=adeb[i][bv.axad(36886)];
				try
				{
					if(vIsTran)
						acwa.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}

			// Added rows get no key parameter here; acwc receives only the values set by
			// setDetailParameters.
			adeb.RowStateFilter = DataViewRowState.Added;
			if(adeb.Count>0)
				acwc.Transaction=FrmMain.pTransaction;
			for(int i=0; i<adeb.Count; i++)
			{
				setDetailParameters(acwc, adeb[i], psCode, psDocNo, pdDocDate, bChecked, psNote);
				try
				{
					if(vIsTran)
						acwc.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}

			adeb.RowStateFilter = DataViewRowState.ModifiedCurrent;
			// acwb is enlisted unconditionally because updateDetailRows, which may run twice,
			// never sets the transaction itself.
			acwb.Transaction=FrmMain.pTransaction;
			updateDetailRows(psCode, psDocNo, pdDocDate, bChecked, psNote);

			if(bChecked)
			{
				adeb.RowStateFilter = DataViewRowState.Unchanged;
				updateDetailRows(psCode, psDocNo, pdDocDate, bChecked, psNote);
			}
			// Restores the default filter; without it, later code would see only the rows of the
			// last pass.
			adeb.RowStateFilter = DataViewRowState.CurrentRows;
		}

		/// <summary>
		/// Updates whichever rows adeb's current row-state filter exposes, so the caller decides
		/// which rows are sent; it adds the key parameter that the insert path leaves out.
		/// </summary>
		private void updateDetailRows(string psCode, string psDocNo, DateTime pdDocDate, bool pbChecked, string psNote)
		{
			for(int i=0; i<adeb.Count; i++)
			{
				setDetailParameters(acwb, adeb[i], psCode, psDocNo, pdDocDate, pbChecked, psNote);
				acwb.Parameters[bv.axad(36886)].Value=adeb[i][bv.axad(36886)];
				try
				{
					if(vIsTran)
						acwb.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}
		}

		/// <summary>
		/// Copies seven row columns and adds the caller's document values, the check flag, the
		/// employee and the shared timestamp. Parameters are looked up by name, so every command
		/// passed in must define each of these names or the indexer throws.
		/// </summary>
		private void setDetailParameters(OdbcCommand oCommand, DataRowView oRow, string psCode, string psDocNo, DateTime pdDocDate, bool pbChecked, string psNote)
		{
			oCommand.Parameters[bv.axad(36834)].Value=FrmMain.psEmployee_id;
			oCommand.Parameters[bv.axad(33032)].Value=oRow[bv.axad(33032)];
			oCommand.Parameters[bv.axad(4542)].Value=oRow[bv.axad(4542)];
			oCommand.Parameters[bv.axad(18279)].Value=oRow[bv.axad(18279)];
			oCommand.Parameters[bv.axad(36002)].Value=pdDocDate;
			oCommand.Parameters[bv.axad(19073)].Value=psDocNo;
			oCommand.Parameters[bv.axad(32867)].Value=psCode;
			oCommand.Parameters[bv.axad(36219)].Value=pbChecked;
			oCommand.Parameters[bv.axad(33428)].Value=oRow[bv.axad(33428)];
			oCommand.Parameters[bv.axad(16602)].Value=oRow[bv.axad(16602)];
			oCommand.Parameters[bv.axad(70930)].Value=oRow[bv.axad(70930)];
			oCommand.Parameters[bv.axad(82847)].Value=oRow[bv.axad(82847)];
			oCommand.Parameters[bv.axad(70021)].Value=psNote;
			oCommand.Parameters[bv.axad(36750)].Value=FrmMain.pdTimeStamp;
		}

		/// <summary>
		/// Drawing of the tab is handed to acwr.
		/// </summary>
		private void tabPage_Paint(object sender, PaintEventArgs e)
		{
			acwr.PaintTab(sender, e);
		}

		/// <summary>
		/// Walks acwn from the end so that removing a row with an empty key does not shift the
		/// indexes still to be visited. Each failure shows a message and the scan goes on, so all
		/// problems are reported before false is returned.
		/// </summary>
		private bool verifyInventoryBalance()
		{
			bool sucess=true;
			string sInvKey="";
			double dblRemain=0.0;
			// Clearing the row filter lets Find search every row; Find works on aczq's Sort, which
			// must already be set, or it throws.
			aczq.RowFilter="";
			for(int i=acwn.Count-1; i>=0; i--)
			{
				try
				{
					sInvKey=acwn[i].Row[bv.axad(4542)].ToString().Trim();
				}
				catch
				{
				}
				if(!string.IsNullOrEmpty(sInvKey))
				{
					if(aczq.Find(sInvKey)==-1)
					{
						MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sInvKey + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						sucess=false;
					}
					string sType=acwn[i].Row[bv.axad(33108)].ToString().Trim();
					if((sType==bv.axad(64356)) || (sType==bv.axad(33145)))
					{
						try
						{
							// A null or non-double value ends up in the catch and counts as zero,
							// so it fails the check below.
							dblRemain=(double)acwn[i].Row[bv.axad(16636)];
						}
						catch
						{
							dblRemain=0.0;
						}
						if(dblRemain==0)
						{
							MessageBox.Show(FrmMain.GetWord(bv.axad(59198)) + bv.axad(59187) + sInvKey + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
							sucess=false;
						}
					}
				}
				else
					this.BindingContext[acwn].RemoveAt(i);
			}
			return sucess;
		}

		/// <summary>
		/// Stores adah's selected value into acyg or acyh, depending on adak, and then runs one
		/// statement built from both values on FrmMain.ConnectionStd, outside the save transaction;
		/// _intSelectedTab picks which of two closing pieces ends the text.
		/// </summary>
		private void assignTranslateAddInventoryRow()
		{
			OdbcCommand oCommand = new OdbcCommand();
			oCommand.Connection = FrmMain.ConnectionStd;
			if(adak.Checked)
				acyg=adah.SelectedValue.ToString();
			else
				acyh=adah.SelectedValue.ToString();

			// Single quotes are doubled because the values are spliced into the command text, so
			// a'b becomes a''b; a null field becomes an empty string.
			string sWhIn = (acyg ?? "").Replace("'", "''");
			string sWhOut = (acyh ?? "").Replace("'", "''");
			if(_intSelectedTab==1)
				oCommand.CommandText = bv.axad(775250) + sWhIn + bv.axad(775665) + sWhOut + bv.axad(899594);
			else
				oCommand.CommandText = bv.axad(775250) + sWhIn + bv.axad(775665) + sWhOut + bv.axad(899640);

			// The connection is opened only when closed, yet after a successful execute it is
			// closed even if it was open on entry.
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			oCommand.ExecuteNonQuery();
			FrmMain.ConnectionStd.Close();
		}

		private void rbInWard_CheckedChanged(object sender, EventArgs e)
		{
			writeInventoryItem();
		}

		/// <summary>
		/// Saves acxg, clears it while fields of the current aczr row are written and then restores
		/// it, so anything reading acxg during these writes sees false. Nothing is written unless
		/// acww or acwu is set.
		/// </summary>
		private void writeInventoryItem()
		{
			bool bEditing=acxg;
			acxg=false;
			if(acww || acwu)
			{
				acwo=(DataRowView)this.BindingContext[aczr].Current;
				if(adak.Checked)
					acwo[bv.axad(113916)]=acyg;
				else
					acwo[bv.axad(113916)]=acyh;
				acwo[bv.axad(113806)]=FrmMain.psEmployee_id;
			}
			acxg=bEditing;
		}

		/// <summary>
		/// A click on the browse grid starts editing only when neither acww nor acwu is set, so a
		/// click during an edit does nothing here.
		/// </summary>
		private void gridViewBrw_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!acww && !acwu)
			{
				EditRecord();
			}
		}

		private void miCreateLot_Click(object sender, EventArgs e)
		{
			GetDataDetail();
			ShowRecordCount();
		}

		/// <summary>
		/// Clears vIsTran first so the loops stop sending commands; a failing Rollback is ignored so
		/// the message is still shown.
		/// </summary>
		private void abortTransaction(string psMessage)
		{
			vIsTran=false;
			try
			{
				FrmMain.pTransaction.Rollback();
			}
			catch
			{
			}
			MessageBox.Show(psMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Detaches adct while the InventoryCS table is cleared and reloaded, then reattaches it
		/// through aday. Clear and load errors are swallowed, so a failed query leaves the table
		/// empty instead of raising an error. AcceptChanges leaves no pending changes, so a later
		/// row-state pass does not treat the loaded rows as added.
		/// </summary>
		private void loadInventoryCS(string psDocNo)
		{
			adct.DataSource=null;
			try
			{
				if(aczu.InventoryCS.Rows.Count>0)
					aczu.InventoryCS.Clear();
			}
			catch
			{
			}
			acvs.Parameters[bv.axad(19073)].Value=psDocNo;
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			try
			{
				// ExecuteReader gets no close option, so the connection is closed explicitly
				// below.
				aczu.InventoryCS.Load(acvs.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			adct.DataSource=aday;
			aczu.InventoryCS.AcceptChanges();
		}

		/// <summary>
		/// Sets acxv to 3 and then prepares aday for the current acwn row. It sets column defaults
		/// so new rows inherit that row's key, a second acwn value and aczl's document number,
		/// filters aday to the key, and adds one blank row if none exists.
		/// </summary>
		private void writeGoodsItem()
		{
			acxv=3;
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.EditItem);
			adax.BringToFront();
			int position=this.BindingContext[acwn].Position;
			acyd=acwn[position][bv.axad(4542)].ToString().Trim();
			aday.Table.Columns[bv.axad(36322)].DefaultValue=bv.axad(61354);
			aday.Table.Columns[bv.axad(16602)].DefaultValue=0;
			aday.Table.Columns[bv.axad(4542)].DefaultValue=acyd;
			aday.Table.Columns[bv.axad(18279)].DefaultValue=acwn[position][bv.axad(18279)].ToString().Trim();
			aday.Table.Columns[bv.axad(19073)].DefaultValue=aczl.Text;
			aday.RowFilter = bv.axad(57456) + acyd + bv.axad(5791);
			if(aday.Count==0)
			{
				// AddNew followed by EndCurrentEdit commits a row built from the defaults above;
				// the row passes the filter because its key default equals acyd.
				this.BindingContext[aday].AddNew();
				this.BindingContext[aday].EndCurrentEdit();
			}
		}

		/// <summary>
		/// Commits the grid's pending edit first so the typed value is in aday before it is
		/// checked. Example: filtered quantities 2 and 3 with a factor of 1.5 store 5 and 7.5 in
		/// the current acwn row. If the factor cannot be read as a double it stays 0, so the
		/// product is 0; a zero sum leaves acwn unchanged.
		/// </summary>
		private void btnGoodsItemAdd_Click(object sender, System.EventArgs e)
		{
			adcu.CloseEditor();
			adcu.UpdateCurrentRow();
			if(verifyGoodsItem())
			{
				double dblQtyTotal=0.0;
				double dblQty=0.0;
				double Factor=0.0;
				for(int i=0; i<aday.Count; i++)
				{
					try
					{
						dblQty=(double)aday[i][bv.axad(16602)];
					}
					catch
					{
						dblQty=0.0;
					}
					dblQtyTotal+=dblQty;
				}
				if(dblQtyTotal!=0)
				{
					int position=this.BindingContext[acwn].Position;
					try
					{
						Factor = (double)acwn[position][bv.axad(18361)];
					}
					catch
					{
					}
					acwn[position][bv.axad(16602)]=dblQtyTotal;
					acwn[position][bv.axad(18336)]=System.Math.Round(dblQtyTotal*Factor,FrmMain.piDecimal,FrmMain.pMRound);
					acwn[position].EndEdit();
					CalculateTotal();
				}
				ShowDetailPanel();
			}
		}

		/// <summary>
		/// Removes zero-quantity rows; after a removal i=-1 becomes 0 at the increment, so the scan
		/// restarts over the shifted rows. Each row is then compared with the last distinct one, so
		/// duplicates are caught only when adjacent after sorting, and each duplicate gets its own
		/// message. An empty aday returns true.
		/// </summary>
		private bool verifyGoodsItem()
		{
			bool sucess = true;
			string sPrevLot = "";
			string sPrevExpire = "";
			double dblQty = 0;
			for(int i=0; i<aday.Count; i++)
			{
				try
				{
					dblQty=(double)aday[i][bv.axad(16602)];
				}
				catch
				{
					dblQty=0;
				}
				if(dblQty==0)
				{
					this.BindingContext[aday].RemoveAt(i);
					i=-1;
				}
			}
			if(aday.Count==0)
				return sucess;

			aday.Sort = bv.axad(61352);
			for(int i=0; i<aday.Count; i++)
			{
				if((sPrevLot==aday[i][bv.axad(36322)].ToString().Trim()) && (sPrevExpire==aday[i][bv.axad(36280)].ToString().Trim()))
				{
					MessageBox.Show(FrmMain.GetWord(bv.axad(61020)) + bv.axad(61014) + sPrevLot + bv.axad(4589) + sPrevExpire, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					sucess=false;
				}
				else
				{
					sPrevLot=aday[i][bv.axad(36322)].ToString().Trim();
					sPrevExpire=aday[i][bv.axad(36280)].ToString().Trim();
				}
			}
			aday.Sort = "";
			return sucess;
		}

		/// <summary>
		/// For acwn rows of one type with a positive quantity, sums the matching aday rows and
		/// compares the sum with the header quantity; a mismatch shows a message and the scan goes
		/// on.
		/// </summary>
		private bool verifyInventoryHeader()
		{
			bool sucess=true;
			double dblQty=0.0;
			double dblQtyTotal=0.0;
			double dblItemQty=0.0;
			for(int i=0; i<acwn.Count; i++)
			{
				if(acwn[i][bv.axad(33108)].ToString()!=bv.axad(33090))
					continue;
				try
				{
					dblQty=(double)acwn[i][bv.axad(16602)];
				}
				catch
				{
					dblQty=0.0;
				}
				dblQtyTotal=0.0;
				if(dblQty>0)
				{
					string sInvKey=acwn[i][bv.axad(4542)].ToString();
					aday.RowFilter = bv.axad(57456) + sInvKey + bv.axad(5791);
					for(int j=0; j<aday.Count; j++)
					{
						try
						{
							dblItemQty=(double)aday[j][bv.axad(16602)];
						}
						catch
						{
							dblItemQty=0.0;
						}
						dblQtyTotal+=dblItemQty;
					}
					// Both quantities are rounded to piDecimalC, as the stock steps round quantities,
					// before comparing, so a detail total of 0.1 + 0.2 equals a header quantity of 0.3.
					if(System.Math.Round(dblQty,FrmMain.piDecimalC,FrmMain.pMRound)!=System.Math.Round(dblQtyTotal,FrmMain.piDecimalC,FrmMain.pMRound))
					{
						sucess=false;
						MessageBox.Show(FrmMain.GetWord(bv.axad(61002)) + bv.axad(57442) + sInvKey + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
			}

			DataView oItems=aczu.Tables[bv.axad(111717)].DefaultView;
			// Find needs Sort set on the searched column; the shared DefaultView's Sort is cleared
			// afterwards, so other users of that view see it unsorted.
			oItems.Sort = bv.axad(4542);
			aday.RowFilter = "";
			for(int i=0; i<aday.Count; i++)
			{
				if(oItems.Find(aday[i][bv.axad(4542)])==-1)
				{
					// A deleted row leaves the current-rows view, so i=-1 restarts the scan; rows
					// that already existed become delete commands in saveGoodsItem.
					aday.Delete(i);
					i=-1;
				}
			}
			oItems.Sort = "";
			return sucess;
		}

		/// <summary>
		/// Uses the same three-pass pattern as writeInventoryDetail on aday through acvp, acvq and
		/// acvr, but unchanged rows are always rewritten, not only when adab is checked. Counts
		/// come from the binding manager, which follows aday's filters.
		/// </summary>
		private void saveGoodsItem()
		{
			bool bChecked=adab.Checked;
			int iCount;

			// The row filter is cleared so rows of every key are saved, not just the key last
			// shown.
			aday.RowFilter = "";
			aday.RowStateFilter = DataViewRowState.Deleted;
			iCount=this.BindingContext[aday].Count;
			if(iCount>0)
				acvp.Transaction=FrmMain.pTransaction;
			for(int i=0; i<iCount; i++)
			{
				acvp.Parameters[bv.axad(36886)].Value=aday[i][bv.axad(36886)];
				try
				{
					if(vIsTran)
						acvp.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}

			aday.RowStateFilter = DataViewRowState.Added;
			iCount=this.BindingContext[aday].Count;
			if(iCount>0)
				acvq.Transaction=FrmMain.pTransaction;
			for(int i=0; i<iCount; i++)
			{
				setGoodsItemParameters(acvq, aday[i], bChecked);
				try
				{
					if(vIsTran)
						acvq.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}

			aday.RowStateFilter = DataViewRowState.ModifiedCurrent;
			updateGoodsItemRows(bChecked);

			aday.RowStateFilter = DataViewRowState.Unchanged;
			updateGoodsItemRows(bChecked);

			aday.RowStateFilter = DataViewRowState.CurrentRows;
		}

		/// <summary>
		/// Updates whatever rows aday's current row-state filter exposes; the key parameter is set
		/// here because setGoodsItemParameters does not set it.
		/// </summary>
		private void updateGoodsItemRows(bool pbChecked)
		{
			int iCount=this.BindingContext[aday].Count;
			if(iCount>0)
				acvr.Transaction=FrmMain.pTransaction;
			for(int i=0; i<iCount; i++)
			{
				setGoodsItemParameters(acvr, aday[i], pbChecked);
				acvr.Parameters[bv.axad(36886)].Value=aday[i][bv.axad(36886)];
				try
				{
					if(vIsTran)
						acvr.ExecuteNonQuery();
				}
				catch(Exception ex)
				{
					abortTransaction(ex.Message);
				}
			}
		}

		/// <summary>
		/// Unlike setDetailParameters, the document number is taken from the row itself rather than
		/// from the caller.
		/// </summary>
		private void setGoodsItemParameters(OdbcCommand oCommand, DataRowView oRow, bool pbChecked)
		{
			oCommand.Parameters[bv.axad(36834)].Value=FrmMain.psEmployee_id;
			oCommand.Parameters[bv.axad(4542)].Value=oRow[bv.axad(4542)];
			oCommand.Parameters[bv.axad(36322)].Value=oRow[bv.axad(36322)];
			oCommand.Parameters[bv.axad(36280)].Value=oRow[bv.axad(36280)];
			oCommand.Parameters[bv.axad(18279)].Value=oRow[bv.axad(18279)];
			oCommand.Parameters[bv.axad(19073)].Value=oRow[bv.axad(19073)];
			oCommand.Parameters[bv.axad(36219)].Value=pbChecked;
			oCommand.Parameters[bv.axad(16602)].Value=oRow[bv.axad(16602)];
			oCommand.Parameters[bv.axad(36750)].Value=FrmMain.pdTimeStamp;
		}
	}
}
