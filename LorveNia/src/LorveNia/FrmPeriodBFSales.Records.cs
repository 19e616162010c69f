/*
 * Handles records for a form with a record list (anxt) and a line list (anug), each bound through
 * BindingContext. It writes one row through the antt command, cancels edits, deletes a line or a
 * whole record, and loads the lines and customer fields for the current record. Database work goes
 * through the shared FrmMain.ConnectionStd and FrmMain.pTransaction, and the anur flag decides
 * whether later commands, the commit and the screen refresh still run. On closing, the form saves
 * its size and grid layouts, asks about pending changes and then disposes itself. The layout
 * streams filled during the registry restore feed the restore-default menu item.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmPeriodBFSales : MDIForm
	{
		/// <summary>
		/// Fills every antt parameter from the form's fields and the arguments, then executes it
		/// only while anur is set. The command gets no transaction here, so it runs under whatever
		/// the connection state already is.
		/// </summary>
		private void InsertOpeningBalanceLine(string documentNo, string customerId, string referenceId, int rowIndex)
		{
			// Stays 0 when the record's day-count column is null or not a boxed int, and the due
			// date then equals the anzm date.
			int days = 0;
			try
			{
				days = (int)this.anxt[rowIndex][bv.axad(20122)];
			}
			catch
			{
			}
			this.antt.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			this.antt.Parameters[bv.axad(36619)].Value = this.anvq;
			this.antt.Parameters[bv.axad(18336)].Value = this.anvn;
			this.antt.Parameters[bv.axad(63532)].Value = this.anvn;
			this.antt.Parameters[bv.axad(17172)].Value = this.anvs;
			this.antt.Parameters[bv.axad(4525)].Value = this.aoad.Text;
			this.antt.Parameters[bv.axad(18157)].Value = customerId;
			this.antt.Parameters[bv.axad(42904)].Value = this.anwd;
			this.antt.Parameters[bv.axad(63704)].Value = false;
			this.antt.Parameters[bv.axad(36219)].Value = true;
			this.antt.Parameters[bv.axad(63697)].Value = false;
			this.antt.Parameters[bv.axad(63693)].Value = referenceId;
			this.antt.Parameters[bv.axad(53548)].Value = documentNo;
			this.antt.Parameters[bv.axad(41169)].Value = this.anzm.Value.Date;
			this.antt.Parameters[bv.axad(57223)].Value = this.anzm.Value.Date;
			// Unlike the two parameters above, this one keeps the time part of anzm. For example,
			// an anzm value of 1 March with days = 30 gives 31 March at the same time of day.
			this.antt.Parameters[bv.axad(32655)].Value = this.anzm.Value.AddDays(days);
			this.antt.Parameters[bv.axad(63739)].Value = true;
			this.antt.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
			this.antt.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			this.antt.Parameters[bv.axad(33350)].Value = 0;
			this.antt.Parameters[bv.axad(57324)].Value = DBNull.Value;
			try
			{
				// Errors are passed to ShowError and not rethrown, so callers carry on after a
				// failed insert.
				if(this.anur)
					this.antt.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				this.ShowError(ex.Message);
			}
		}
		/// <summary>
		/// Cancels the pending edit on the current record, rolls back its row values and rebuilds
		/// the line grid, then resets every edit flag and the toolbar to the anud state.
		/// </summary>
		private void UndoChanges()
		{
			this.anuv = false;
			this.anuw = false;
			this.anxk.Select();
			// The grid is detached while the lines are cleared or reloaded and is reattached near
			// the end.
			this.aoba.DataSource = null;
			if(this.anxt.Count > 0)
			{
				this.BindingContext[this.anxt].CancelCurrentEdit();
				int position = this.BindingContext[this.anxt].Position;
				if(position != -1)
				{
					// The customer id is read before the rows are rolled back. It comes from the
					// previous record, or from record 0 when the current position is 0.
					string customerId = "";
					if(position - 1 != -1)
						customerId = this.anxt[position - 1][bv.axad(18157)].ToString();
					else if(position == 0)
						customerId = this.anxt[0][bv.axad(18157)].ToString();
					try
					{
						// Rolls back the DataRow values as well, not just the binding edit.
						// Failures are ignored, so the flags below are still reset.
						this.anxt[this.BindingContext[this.anxt].Position].Row.RejectChanges();
					}
					catch
					{
					}
					if(this.bIsAdding)
					{
						this.bIsAdding = false;
						// After an add is cancelled, the customer selector is set to the
						// neighbouring record's customer.
						this.aode.EditValue = customerId;
					}
				}
			}
			if(this.anxt.Count == 0)
			{
				try
				{
					this.anug.Table.Clear();
				}
				catch
				{
				}
				this.SetDetailEnabled(false);
				this.ClearCustomerAddress();
			}
			else
				this.LoadInvoiceDetails(this.anxk.Text);
			this.aoba.DataSource = this.anug;
			this.bIsAdding = false;
			this.bIsEditing = false;
			this.anuv = false;
			this.anuq = true;
			this.anuw = false;
			this.anux = false;
			this.anuy = false;
			this.anus = true;
			this.RefreshToolbar(this.anud);
		}
		/// <summary>
		/// Handles two cases. When anxk lacks focus and lines exist, it removes a line from anug
		/// and returns. Otherwise it deletes the current record from the database inside a
		/// transaction.
		/// </summary>
		private void DeleteRecord()
		{
			if(!this.anxk.Focused && this.anug.Count > 0)
			{
				if(!this.bIsAdding && !this.bIsEditing)
					this.PrepareAddNew();
				this.aobb.Focus();
				this.aobb.SelectRow(this.aobb.FocusedRowHandle);
				int position = this.BindingContext[this.anug].Position;
				string groupId = "";
				int index;
				// A line whose type equals this value is removed together with every line whose
				// group column or id column matches its id.
				if(this.anug[position][bv.axad(33108)].ToString().Trim() == bv.axad(18216))
				{
					groupId = this.anug[position][bv.axad(4542)].ToString().Trim();
					this.BindingContext[this.anug].RemoveAt(position);
					// The loop walks from the end because RemoveAt shifts later indices, and a
					// forward loop would skip the row that follows each removal.
					for(index = this.anug.Count - 1; index >= 0; index--)
					{
						if(this.anug[index][bv.axad(33428)].ToString().Trim() == groupId || this.anug[index][bv.axad(4542)].ToString().Trim() == groupId)
							this.BindingContext[this.anug].RemoveAt(index);
					}
				}
				else if(this.anug[position][bv.axad(33108)].ToString().Trim() != bv.axad(64267) && this.anug[position][bv.axad(33108)].ToString().Trim() != bv.axad(4577))
				{
					this.BindingContext[this.anug].RemoveAt(position);
				}
				this.aobb.Focus();
				if(this.BindingContext[this.anug].Count > 0)
				{
					this.aobb.SelectRow(0);
					this.aobb.CloseEditor();
				}
				// anuv is cleared while the line list is written back into the record, then set
				// again.
				this.anuv = false;
				this.anxt[this.BindingContext[this.anxt].Position][bv.axad(18031)] = this.anxk.Text;
				this.anxt[this.BindingContext[this.anxt].Position].EndEdit();
				this.anuv = true;
				this.anuq = true;
				this.CalculateTotal();
				return;
			}
			// Record deletion. Nothing happens when no record is current.
			int recordPosition = this.BindingContext[this.anxt].Position;
			int existing = -1;
			if(recordPosition == -1)
				return;
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			this.antz.Parameters[bv.axad(18031)].Value = this.anxt[recordPosition].Row[bv.axad(4345)];
			try
			{
				// If the check query returns a value that parses as an integer, the message is
				// shown and existing leaves -1, which stops the deletion. A null result or parse
				// failure lands in the empty catch, and deletion goes on.
				existing = int.Parse(this.antz.ExecuteScalar().ToString());
				this.generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			if(existing != -1)
				return;
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			// Both delete commands share one ReadCommitted transaction, so the commit covers both
			// or neither.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			this.antv.Transaction = FrmMain.pTransaction;
			this.antu.Transaction = FrmMain.pTransaction;
			this.antv.Parameters[bv.axad(42916)].Value = this.anxt[recordPosition].Row[bv.axad(4345)];
			this.antu.Parameters[bv.axad(36886)].Value = this.anxt[recordPosition].Row[bv.axad(36886)];
			// anur starts true and is expected to be cleared by ShowError on an error, which blocks the
			// second command, the commit and the screen refresh that follow.
			this.anur = true;
			try
			{
				this.antv.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				this.ShowError(ex.Message);
			}
			try
			{
				if(this.anur)
				{
					this.antu.ExecuteNonQuery();
					// The bound record is removed only after both commands have run without
					// clearing anur.
					this.BindingContext[this.anxt].RemoveAt(recordPosition);
				}
			}
			catch(Exception ex)
			{
				this.ShowError(ex.Message);
			}
			if(this.anur)
			{
				try
				{
					FrmMain.pTransaction.Commit();
				}
				catch(Exception ex)
				{
					this.ShowError(ex.Message);
				}
			}
			// The connection is closed whether or not the commit ran.
			FrmMain.ConnectionStd.Close();
			this.aoba.DataSource = null;
			this.anxk.Select();
			if(!this.anur)
				return;
			// When the last record is gone, the line table is emptied and the detail area
			// disabled. Otherwise the lines and customer fields of the record now current are
			// loaded.
			if(this.anxt.Count == 0)
			{
				try
				{
					this.anug.Table.Clear();
				}
				catch
				{
				}
				this.SetDetailEnabled(false);
				this.ClearCustomerAddress();
			}
			else
			{
				this.LoadInvoiceDetails(this.anxk.Text);
				this.FillCustomerDetails();
			}
			this.aoba.DataSource = this.anug;
			this.bIsAdding = false;
			this.bIsEditing = false;
			this.anuv = false;
			this.anuq = true;
			this.anuw = false;
			this.anux = false;
			this.anuy = false;
			this.anus = true;
			this.RefreshToolbar(this.anud);
		}
		/// <summary>
		/// Deletes the current aoaf row through three commands in one transaction: antv by the
		/// row's id, antu by its second key, and anua by its document number and id.
		/// </summary>
		private void DeleteFilteredRecord()
		{
			int position = this.BindingContext[this.aoaf].Position;
			// An empty list or no current row means no connection or transaction is opened.
			if(this.aoaf.Count == 0 || position == -1)
				return;
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			this.antv.Transaction = FrmMain.pTransaction;
			this.antu.Transaction = FrmMain.pTransaction;
			this.anua.Transaction = FrmMain.pTransaction;
			this.antv.Parameters[bv.axad(42916)].Value = this.aoaf[position].Row[bv.axad(4345)];
			this.antu.Parameters[bv.axad(36886)].Value = this.aoaf[position].Row[bv.axad(36886)];
			this.anua.Parameters[bv.axad(53548)].Value = this.aoaf[position].Row[bv.axad(18031)];
			this.anua.Parameters[bv.axad(63693)].Value = this.aoaf[position].Row[bv.axad(4345)];
			this.anur = true;
			try
			{
				this.antv.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				this.ShowError(ex.Message);
			}
			try
			{
				if(this.anur)
				{
					this.antu.ExecuteNonQuery();
					this.BindingContext[this.aoaf].RemoveAt(position);
				}
			}
			catch(Exception ex)
			{
				this.ShowError(ex.Message);
			}
			try
			{
				// This command runs without checking anur, but the commit below still depends on
				// it.
				this.anua.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				this.ShowError(ex.Message);
			}
			if(this.anur)
			{
				try
				{
					FrmMain.pTransaction.Commit();
				}
				catch(Exception ex)
				{
					this.ShowError(ex.Message);
				}
			}
			FrmMain.ConnectionStd.Close();
		}
		/// <summary>
		/// Runs while closing. It asks to save only when anuv is set, lines exist and an add or
		/// edit is in progress, and otherwise discards pending changes through UndoChanges.
		/// </summary>
		private void ConfirmSaveOnClose()
		{
			if(this.anuv && this.BindingContext[this.anug].Count != 0)
			{
				if(this.bIsAdding || this.bIsEditing)
				{
					this.anwe = this.generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
					if(this.anwe == DialogResult.No)
					{
						// anuq is cleared before UndoChanges, which sets it again. It is cleared
						// once more after this block on every path.
						this.anuq = false;
						this.UndoChanges();
					}
					else
						this.fpSave();
				}
				else
					this.UndoChanges();
			}
			this.anuq = false;
			this.anus = true;
		}
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
		{
			this.generalPurpose.RefreshColor(this, toolbarText, "");
		}
		private void RefreshParentBackColor()
		{
			// Assigning a different colour and then the saved one makes the parent handle two
			// back-colour changes and end on its own colour. If the parent is already AliceBlue,
			// the first assignment changes nothing.
			Color backColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = backColor;
		}
		/// <summary>
		/// Saves state before ConfirmSaveOnClose, which can still save or undo data. It then sets
		/// the FrmMain menu and toolbar globals and disposes the form directly.
		/// </summary>
		private void FrmPeriodBFSales_Closing(object sender, CancelEventArgs e)
		{
			this.generalPurpose.SaveFormState(this, this.anvh, this.anvg);
			this.generalPurpose.SaveGridSize(this.Text + bv.axad(71282), this.anvf, this.anve);
			this.SaveOrRestoreGridLayouts(true);
			this.ConfirmSaveOnClose();
			this.bIsAdding = false;
			this.bIsEditing = false;
			this.anuv = false;
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.PeriodCustomerBD;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			this.RefreshParentBackColor();
			base.Dispose();
		}
		/// <summary>
		/// Registry keys combine a fixed prefix, the form's Text and the view's Name, so a change
		/// to the form title reads and writes different keys.
		/// </summary>
		private void SaveOrRestoreGridLayouts(bool save)
		{
			if(save)
			{
				this.aoai.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.aoai.Name);
				this.aoaj.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.aoaj.Name);
				this.aobb.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.aobb.Name);
				this.aocc.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.aocc.Name);
				this.aodo.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.aodo.Name);
				return;
			}
			// Before the registry layouts are applied, the current layouts of aoai and aoaj are
			// copied into the two streams and rewound to 0. RestoreDefaultLayout_Click later reads
			// them from the start.
			this.layoutStream1.Seek(0, SeekOrigin.Begin);
			this.aoai.SaveLayoutToStream(this.layoutStream1);
			this.layoutStream1.Seek(0, SeekOrigin.Begin);
			this.layoutStream2.Seek(0, SeekOrigin.Begin);
			this.aoaj.SaveLayoutToStream(this.layoutStream2);
			this.layoutStream2.Seek(0, SeekOrigin.Begin);
			this.aoai.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.aoai.Name);
			this.aoaj.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.aoaj.Name);
			this.aobb.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.aobb.Name);
			this.aocc.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.aocc.Name);
			this.aodo.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.aodo.Name);
		}
		private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			switch(e.MenuType)
			{
				case GridMenuType.Column:
					// Menu items are disabled by index, which depends on DevExpress's column menu
					// order. A menu with fewer than five items would throw here.
					e.Menu.Items[3].Enabled = false;
					e.Menu.Items[4].Enabled = false;
					break;
			}
		}
		private void gridView_GroupPanelMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if(e.MenuType != GridMenuType.Group)
				return;
			GridViewGroupPanelMenu menu = (e.Menu as GridViewGroupPanelMenu);
			// The added item's handler restores aoai and aoaj from the layout streams, whichever
			// view raised the menu.
			DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), new EventHandler(RestoreDefaultLayout_Click));
			item.Tag = e.Menu;
			menu.Items.Add(item);
		}
		private void RestoreDefaultLayout_Click(object sender, EventArgs e)
		{
			DevExpress.Utils.Menu.DXMenuItem item = 
				sender as DevExpress.Utils.Menu.DXMenuItem;
			object menu = item.Tag;
			// Each stream is rewound before reading, so reads start at its beginning, and again
			// after, so the next click reads from the start too.
			layoutStream1.Seek(0, SeekOrigin.Begin);
			this.aoai.RestoreLayoutFromStream(layoutStream1);
			layoutStream1.Seek(0, SeekOrigin.Begin);
			layoutStream2.Seek(0, SeekOrigin.Begin);
			this.aoaj.RestoreLayoutFromStream(layoutStream2);
			layoutStream2.Seek(0, SeekOrigin.Begin);
		}
		/// <summary>
		/// Sets the toolbar mode for the selected tab. Tab 0 follows the add or edit state. Tabs 1
		/// and 2 have fixed modes and reformat amounts. Other indices leave the toolbar unchanged.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.anuw = false;
			this.anux = false;
			this.anuy = false;
			switch(this.tabControl.SelectedIndex)
			{
				case 0:
					if(this.bIsAdding || this.bIsEditing)
					{
						this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
						this.CalculateTotal();
					}
					else 
						this.RefreshToolbar(this.anud);
					break;
				case 1:
					this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
					this.FormatAmountFields();
					break;
				case 2:
					this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndDelete);
					this.FormatAmountFields();
					break;
			}
			this.RefreshRecordCount();
		}
		/// <summary>
		/// Tabs 0 and 1 show the anxt count and tab 2 shows the aoaf count, formatted with
		/// FrmMain.pszNumberF.
		/// </summary>
		private void RefreshRecordCount()
		{
			switch(this.tabControl.SelectedIndex)
			{
				case 0:
					FrmMain.toolStripStatusLabel2.Text = 
						FrmMain.pszRecord + bv.axad(4589) + this.anxt.Count.ToString (FrmMain.pszNumberF);
					break;
				case 1:
					FrmMain.toolStripStatusLabel2.Text = 
						FrmMain.pszRecord + bv.axad(4589) + this.anxt.Count.ToString (FrmMain.pszNumberF);
					break;
				case 2:
					FrmMain.toolStripStatusLabel2.Text = 
						FrmMain.pszRecord + bv.axad(4589) + 
						this.aoaf.Count.ToString (FrmMain.pszNumberF);
					break;
			}
		}
		/// <summary>
		/// Loads the current record's dates, rate and tax into the form, reloads SalesDetail for
		/// documentNo, and recomputes each line's amount before marking both tables unchanged.
		/// </summary>
		private void LoadInvoiceDetails(string documentNo)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.anuw = false;
			this.anuy = false;
			this.anuv = false;
			this.anzx.Checked = false;
			int position = this.BindingContext[this.anxt].Position;
			if(position != -1)
			{
				// Moves anxu to the row matching the selected customer so FillCustomerDetails
				// reads that customer.
				this.BindingContext[this.anxu].Position = this.anxu.Find(this.aode.EditValue);
				this.FillCustomerDetails();
				this.aoba.DataSource = null;
				int days;
				try
				{
					// All these assignments share one try, so if the first date cast fails, anzm,
					// anxq and aoab keep their old values.
					this.anzl.Value = (DateTime)this.anxt[position][bv.axad(4334)];
					days = 0;
					try
					{
						days = int.Parse(this.anxt[position][bv.axad(20122)].ToString());
					}
					catch
					{
					}
					this.anzm.Value = (DateTime)this.anxt[position][bv.axad(36810)];
					this.anxq.Text = this.anxt[position][bv.axad(32867)].ToString().Trim();
					// For example, anzm = 10 May with days = 14 gives aoab = 24 May.
					this.aoab.Value = this.anzm.Value.AddDays(days);
				}
				catch
				{
				}
				try
				{
					this.anvy = (double)this.anxt[position][bv.axad(16723)];
				}
				catch
				{
					this.anvy = 0d;
				}
				// A rate of 0, or one that can't be read, is treated as 1, so amounts are not wiped
				// out when they are converted.
				if(this.anvy == 0d)
					this.anvy = 1d;
				try
				{
					this.anvt = (double)this.anxt[position][bv.axad(17250)];
				}
				catch
				{
					this.anvt = 0d;
				}
				try
				{
					this.anxx.SalesDetail.Clear();
				}
				catch
				{
				}
				// A load failure is ignored and leaves SalesDetail empty, so the loop below finds
				// no rows and the address is cleared.
				this.antg.Parameters[bv.axad(18031)].Value = documentNo;
				if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();
				try
				{
					this.anxx.SalesDetail.Load(this.antg.ExecuteReader());
				}
				catch
				{
				}
				FrmMain.ConnectionStd.Close();
				int count = this.BindingContext[this.anug].Count;
				double price, quantity;
				if(count > 0)
				{
					for(int index = 0; index < count; index++)
					{
						try
						{
							price = (double)this.anug[index].Row[bv.axad(16602)];
						}
						catch
						{
							price = 0d;
						}
						try
						{
							quantity = (double)this.anug[index].Row[bv.axad(18361)];
						}
						catch
						{
							quantity = 0d;
						}
						// The amount is price × quantity rounded as a decimal to FrmMain.piDecimal
						// places using FrmMain.pMRound. For example, 1.333 × 3 = 3.999, which
						// becomes 4.00 with 2 decimals. A zero or unreadable price or quantity
						// gives 0.
						if(quantity != 0d && price != 0d)
							this.anug[index].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(price * quantity), FrmMain.piDecimal, FrmMain.pMRound));
						else
							this.anug[index].Row[bv.axad(18336)] = 0;
						this.anug[index].EndEdit();
					}
					this.CalculateTotal();
					// Accepting the changes makes the recalculated amounts the rows' original
					// values, so a later RejectChanges keeps them.
					this.anug.Table.AcceptChanges();
					this.anxt.Table.AcceptChanges();
					this.anug.Sort = bv.axad(36886);
				}
				else
					this.ClearCustomerAddress();
				this.FormatAmountFields();
				this.aoba.DataSource = this.anug;
			}
			Cursor.Current = Cursors.Default;
		}
		private void ClearCustomerAddress()
		{
			this.anzv.Items.Clear();
			this.anxq.Text = "";
		}
		/// <summary>
		/// Lists the customer's address lines from the current anxu row. When adding, or when
		/// editing with the customer editor focused, and FrmMain.pbIsEmpty is set, it also copies
		/// the customer's fields onto the current record.
		/// </summary>
		private void FillCustomerDetails()
		{
			// Returns early while adding unless anup is set, and whenever there are no records.
			if((!this.anup && this.bIsAdding) || this.anxt.Count == 0)
				return;
			// anuv is cleared during the update and set back to its earlier value at the end.
			bool wasLoaded = this.anuv;
			this.anuv = false;
			int position = this.BindingContext[this.anxu].Position;
			this.anzv.Items.Clear();
			if(position != -1)
			{
				try
				{
					// Up to five lines are added, each only when non-blank. A failed read of the
					// first column adds an empty line. The fifth line joins two columns with a
					// separator.
					if(!string.IsNullOrEmpty(this.anxu[position][bv.axad(64258)].ToString().Trim()))
					{
						this.anzv.Items.Add(this.anxu[position][bv.axad(64258)].ToString().Trim().TrimEnd());
						this.aoad.Text = FrmMain.GetWord(bv.axad(64260)) + bv.axad(63511) + this.anxu[position][bv.axad(64258)].ToString().Trim();
					}
				}
				catch
				{
					this.anzv.Items.Add("");
				}
				try
				{
					if(!string.IsNullOrEmpty(this.anxu[position][bv.axad(64318)].ToString().Trim()))
						this.anzv.Items.Add(this.anxu[position][bv.axad(64318)].ToString().Trim().TrimEnd());
				}
				catch
				{
				}
				try
				{
					if(!string.IsNullOrEmpty(this.anxu[position][bv.axad(64308)].ToString().Trim()))
						this.anzv.Items.Add(this.anxu[position][bv.axad(64308)].ToString().Trim().TrimEnd());
				}
				catch
				{
				}
				try
				{
					if(!string.IsNullOrEmpty(this.anxu[position][bv.axad(64290)].ToString().Trim()))
						this.anzv.Items.Add(this.anxu[position][bv.axad(64290)].ToString().Trim().TrimEnd());
				}
				catch
				{
				}
				try
				{
					if(!string.IsNullOrEmpty(this.anxu[position][bv.axad(64292)].ToString().Trim()))
						this.anzv.Items.Add(this.anxu[position][bv.axad(64292)].ToString().Trim().TrimEnd() + bv.axad(64479) + this.anxu[position][bv.axad(64464)].ToString().Trim().TrimEnd());
				}
				catch
				{
				}
				if(this.bIsAdding)
					this.anzm.Value = FrmMain.pdDate.AddDays(FrmMain.piExpiryDays);
				try
				{
					this.anwb = this.anxu[position][bv.axad(43905)].ToString().Trim();
				}
				catch
				{
					this.anwb = "";
				}
				if((this.bIsAdding || (this.bIsEditing && this.aode.EditorContainsFocus)) && FrmMain.pbIsEmpty)
				{
					this.currentRow = (DataRowView)this.BindingContext[this.anxt].Current;
					this.currentRow[bv.axad(18157)] = this.anxu[position][bv.axad(18157)];
					this.currentRow[bv.axad(20148)] = this.anxu[position][bv.axad(20148)];
					this.currentRow[bv.axad(20099)] = this.anxu[position][bv.axad(20099)];
					this.currentRow[bv.axad(16512)] = this.anxu[position][bv.axad(16512)];
					this.currentRow[bv.axad(20122)] = this.anxu[position][bv.axad(20122)];
					this.currentRow[bv.axad(20221)] = this.anxu[position][bv.axad(20221)];
					// The target and source columns differ here, unlike the plain copies around
					// it.
					this.currentRow[bv.axad(20189)] = this.anxu[position][bv.axad(19628)];
					this.currentRow[bv.axad(16761)] = this.anxu[position][bv.axad(16761)];
					string currency = "";
					try
					{
						currency = this.anxu[position][bv.axad(16761)].ToString().Trim();
					}
					catch
					{
					}
					// An empty currency resets the rate to 1 and selects the first currency
					// entry; GetExhangeRate runs only when the currency is not empty.
					if(string.IsNullOrEmpty(currency))
					{
						this.anvy = 1d;
						this.anzo.SelectedIndex = 0;
						this.currentRow[bv.axad(16723)] = 1;
					}
					else
						this.GetExhangeRate(currency);
					// If no anxy row matches, the record's tax column and anvt keep their current
					// values.
					int taxIndex = this.anxy.Find(this.anxu[position][bv.axad(64448)].ToString());
					if(taxIndex != -1)
					{
						this.currentRow[bv.axad(17250)] = this.anxy[taxIndex][bv.axad(17250)];
						this.anvt = double.Parse(this.anxy[taxIndex][bv.axad(17250)].ToString());
					}
					this.currentRow[bv.axad(20372)] = this.anxu[position][bv.axad(64258)];
					this.currentRow[bv.axad(20449)] = this.anxu[position][bv.axad(64318)];
					this.currentRow[bv.axad(20466)] = this.anxu[position][bv.axad(64308)];
					this.currentRow[bv.axad(20431)] = this.anxu[position][bv.axad(64290)];
					this.currentRow[bv.axad(20443)] = this.anxu[position][bv.axad(64292)];
					this.currentRow[bv.axad(20277)] = this.anxu[position][bv.axad(64464)];
					this.currentRow[bv.axad(20225)] = this.anxu[position][bv.axad(64452)];
					this.currentRow[bv.axad(19620)] = this.anxu[position][bv.axad(19620)];
					this.currentRow[bv.axad(16780)] = FrmMain.pbExclusive;
					this.currentRow.EndEdit();
					this.anzt.SelectedIndex = 0;
					this.CalculateTotal();
				}
			}
			this.anuv = wasLoaded;
		}
	}
}
