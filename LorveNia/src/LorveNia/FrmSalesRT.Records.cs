/*
 * Manages the sales record shown on the form: it loads a record's detail lines, reverts or cancels
 * edits, deletes detail lines or whole records, writes serial rows, and handles closing, grid
 * layouts, tab changes and the status bar. The database work runs on FrmMain.ConnectionStd.
 * Whole-record deletes and serial writes join the shared FrmMain.pTransaction, and each step runs
 * only while fwb is true. The methods share flags such as fvu, fvt, fwe, fwa and fwc, and set them
 * before and after binding changes. Those flags decide whether edits are prompted for, saved,
 * restored or left alone.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmSalesRT : MDIForm
	{
		/// <summary>
		/// Makes two passes over gbv. With the row-state filter set to Deleted, it runs ftu once
		/// per deleted row, keyed by FrmMain.pITEM_ID. With CurrentRows, it fills ftt from the row,
		/// the employee id, fvn's transaction id and the shared timestamp, then runs it once per
		/// row. Both commands use FrmMain.pTransaction, so the caller must begin that transaction
		/// first.
		/// </summary>
		private void SaveInventorySerials()
		{
			// The text filter is cleared first so that only the row-state filter decides which
			// rows each pass visits; a leftover filter would skip rows in both passes.
			this.gbv.RowFilter = "";
			this.gbv.RowStateFilter = System.Data.DataViewRowState.Deleted;
			if (this.gbv.Count > 0)
			{
				// The transaction is attached only when there is at least one row; with zero rows
				// the loop body never runs.
				this.ftu.Transaction = FrmMain.pTransaction;
			}
			for (int deletedIndex = 0; deletedIndex < this.gbv.Count; deletedIndex++)
			{
				this.ftu.Parameters[FrmMain.pITEM_ID].Value = this.gbv[deletedIndex][FrmMain.pITEM_ID];
				try
				{
					// A failed execute goes to RollbackWithMessage and the loop keeps going, but
					// each later execute happens only while fwb is still true.
					if (this.fwb)
					{
						this.ftu.ExecuteNonQuery();
					}
				}
				catch (System.Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}

			// CurrentRows covers added, modified and unchanged rows, so every serial still in the
			// view is written, not only the changed ones.
			this.gbv.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
			if (this.gbv.Count > 0)
			{
				this.ftt.Transaction = FrmMain.pTransaction;
			}
			for (int rowIndex = 0; rowIndex < this.gbv.Count; rowIndex++)
			{
				this.ftt.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				this.ftt.Parameters[bv.axad(314254)].Value = this.fvn[FrmMain.psTran_ID];
				this.ftt.Parameters[bv.axad(50454)].Value = this.gbv[rowIndex][bv.axad(50454)];
				// The two parameters are always set as opposites from gcg.Checked: checked sends
				// true to bv.axad(36219) and false to bv.axad(50447), and unchecked the reverse.
				if (this.gcg.Checked)
				{
					this.ftt.Parameters[bv.axad(36219)].Value = true;
					this.ftt.Parameters[bv.axad(50447)].Value = false;
				}
				else
				{
					this.ftt.Parameters[bv.axad(36219)].Value = false;
					this.ftt.Parameters[bv.axad(50447)].Value = true;
				}
				this.ftt.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				this.ftt.Parameters[FrmMain.pITEM_ID].Value = this.gbv[rowIndex][FrmMain.pITEM_ID];
				try
				{
					if (this.fwb)
					{
						this.ftt.ExecuteNonQuery();
					}
				}
				catch (System.Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
		}

		/// <summary>
		/// Discards unsaved changes to the current gaa row and clears the serial and CS tables. If
		/// gaa is now empty, it also empties the detail table; otherwise FillRecord reloads the
		/// details for the id in fzr. ggn is unbound from fvm during the reset and rebound at the
		/// end, then the flags are put back to their idle values.
		/// </summary>
		private void RestoreRecord()
		{
			this.fwe = false;
			this.fwf = false;
			this.fzr.Select();
			this.ggn.DataSource = null;
			if (this.gaa.Count > 0)
			{
				this.BindingContext[this.gaa].CancelCurrentEdit();
				int position = this.BindingContext[this.gaa].Position;
				if (position != -1)
				{
					// The neighbouring id is read before the row is rejected. At position 3 it
					// comes from row 2; at position 0 it comes from row 0 itself. It is used only
					// when fvu is set.
					string previousTranId = "";
					if (position - 1 != -1)
					{
						previousTranId = this.gaa[position - 1][bv.axad(18157)].ToString();
					}
					else if (position == 0)
					{
						previousTranId = this.gaa[0][bv.axad(18157)].ToString();
					}
					try
					{
						// A failure in RejectChanges is ignored so the rest of the reset still
						// runs.
						if (this.BindingContext[this.gaa].Position != -1)
						{
							this.gaa[this.BindingContext[this.gaa].Position].Row.RejectChanges();
						}
					}
					catch
					{
					}
					// With fvu set, the discarded row was a new record, so giu is pointed back at
					// the id read above.
					if (this.fvu) //management add new
					{
						this.fvu = false;
						this.giu.EditValue = previousTranId;
					}
				}
			}
			// Serial and CS rows belong to the record being dropped. FillRecord reloads them only
			// when fvm has lines.
			if (this.gae.InventorySerial.Rows.Count > 0)
			{
				this.gae.InventorySerial.Clear();
			}
			if (this.gae.InventoryCS.Count > 0)
			{
				this.gae.InventoryCS.Clear();
			}
			if (this.gaa.Count == 0)
			{
				try
				{
					this.fvm.Table.Clear();
				}
				catch
				{
				}
				this.SetOrderSetEnabled(false);
				this.ClearTotals();
			}
			else
			{
				this.FillRecord(this.fzr.Text);
			}
			this.ggn.DataSource = this.fvm;
			this.fvu = false;
			this.fvt = false;
			this.fwe = false;
			this.fwa = true;
			this.fwf = false;
			this.fwg = false;
			this.fwh = false;
			this.fwc = true;
			this.FormatAmountFields();
			this.RefreshToolbar(this.fvj);
		}

		/// <summary>
		/// Performs only the first half of RestoreRecord. It cancels the pending edit and rejects
		/// the current row's changes, but it does not reload details, clear the serial or CS
		/// tables, or reset any flags other than fwe and fwf.
		/// </summary>
		private void CancelEdit()
		{
			this.fwe = false;
			this.fwf = false;
			this.fzr.Select();
			this.ggn.DataSource = null;
			if (this.gaa.Count > 0)
			{
				this.BindingContext[this.gaa].CancelCurrentEdit();
				int position = this.BindingContext[this.gaa].Position;
				if (position != -1)
				{
					try
					{
						if (this.BindingContext[this.gaa].Position != -1)
						{
							this.gaa[this.BindingContext[this.gaa].Position].Row.RejectChanges();
						}
					}
					catch
					{
					}
				}
			}
			this.fzr.Select();
			this.ggn.DataSource = this.fvm;
		}

		/// <summary>
		/// Takes one of two paths. If fzr is not focused and fvm has lines, it removes the selected
		/// detail line in memory only, entering edit mode first when neither fvu nor fvt is set.
		/// Otherwise it deletes the whole current gaa record through fuw, fvg and fuv in one
		/// ReadCommitted transaction, then reloads the form.
		/// </summary>
		private void DeleteRecord()
		{
			if (!this.fzr.Focused && this.fvm.Count > 0)
			{
				if (!this.fvu && !this.fvt)
				{
					this.EditRecord();
				}

				this.ggo.Focus();
				this.ggo.SelectRow(this.ggo.FocusedRowHandle);
				int detailPosition = this.BindingContext[this.fvm].Position;
				string parentKey = "";
				// The line type decides what is removed. Type 18216 removes the line plus every
				// line whose 33428 or 4542 value equals its trimmed 4542 key. Types 64267 and 4577
				// are not removed. Any other type is removed alone, and for type 18222 every gbv
				// row is first marked deleted.
				string lineType = this.fvm[detailPosition][bv.axad(33108)].ToString();
				if (lineType == bv.axad(18216))
				{
					parentKey = this.fvm[detailPosition][bv.axad(4542)].ToString().Trim();
					this.BindingContext[this.fvm].RemoveAt(detailPosition);
					// The loop runs backwards so that RemoveAt does not shift rows not yet
					// checked. For example, with rows 1 and 3 matching, row 3 is removed first and
					// row 1 stays at index 1.
					for (int rowIndex = this.fvm.Count - 1; rowIndex >= 0; rowIndex--)
					{
						if (this.fvm[rowIndex][bv.axad(33428)].ToString().Trim() == parentKey || this.fvm[rowIndex][bv.axad(4542)].ToString().Trim() == parentKey)
						{
							this.BindingContext[this.fvm].RemoveAt(rowIndex);
						}
					}
				}
				else if (lineType != bv.axad(64267) && lineType != bv.axad(4577))
				{
					if (lineType == bv.axad(18222))
					{
						for (int serialIndex = this.gbv.Count - 1; serialIndex >= 0; serialIndex--)
						{
							// Rows loaded from the database remain in the table in the Deleted
							// state, which is what the first pass of SaveInventorySerials looks
							// for.
							this.gbv[serialIndex].Delete();
						}
					}
					this.BindingContext[this.fvm].RemoveAt(detailPosition);
				}
				this.ggo.Focus();
				if (this.BindingContext[this.fvm].Count > 0)
				{
					this.ggo.SelectRow(0);
					this.ggo.CloseEditor();
				}
				this.fwe = false;
				// fwe is held false while the current gaa row's psTran_ID is rewritten from fzr
				// and the edit is ended. fwe and fwa are set true afterwards.
				this.gaa[this.BindingContext[this.gaa].Position][FrmMain.psTran_ID] = this.fzr.Text;
				this.gaa[this.BindingContext[this.gaa].Position].EndEdit();
				this.fwe = true;
				this.fwa = true;
				this.gns();
				return;
			}

			// This is the whole-record path; it does nothing when no gaa row is current.
			int position = this.BindingContext[this.gaa].Position;
			if (position == -1)
			{
				return;
			}
			this.fwc = false;
			// The connection is opened only if it is closed, and it is closed again further down
			// whether or not the commit succeeds.
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// One transaction spans all three deletes, so they commit together or are rolled back
			// through RollbackWithMessage.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
			this.fuw.Transaction = FrmMain.pTransaction;
			this.fuv.Transaction = FrmMain.pTransaction;
			this.fvg.Transaction = FrmMain.pTransaction;
			// fuw and fvg both take column 4345 of the current row as their key, while fuv takes
			// pITEM_ID.
			this.fuw.Parameters[bv.axad(42916)].Value = this.gaa[position].Row[bv.axad(4345)];
			this.fvg.Parameters[FrmMain.psTran_ID].Value = this.gaa[position].Row[bv.axad(4345)];
			this.fuv.Parameters[FrmMain.pITEM_ID].Value = this.gaa[position].Row[FrmMain.pITEM_ID];
			// fwb is set before the chain, and each later step checks it. The bound row is removed
			// only after fuv has run inside that check.
			this.fwb = true;
			try
			{
				this.fuw.ExecuteNonQuery();
			}
			catch (System.Exception ex)
			{
				this.RollbackWithMessage(ex.Message);
			}
			try
			{
				if (this.fwb)
				{
					this.fvg.ExecuteNonQuery();
				}
			}
			catch (System.Exception ex)
			{
				this.RollbackWithMessage(ex.Message);
			}
			try
			{
				if (this.fwb)
				{
					this.fuv.ExecuteNonQuery();
					this.BindingContext[this.gaa].RemoveAt(position);
				}
			}
			catch (System.Exception ex)
			{
				this.RollbackWithMessage(ex.Message);
			}
			if (this.fwb)
			{
				try
				{
					FrmMain.pTransaction.Commit();
				}
				catch (System.Exception ex)
				{
					this.RollbackWithMessage(ex.Message);
				}
			}
			FrmMain.ConnectionStd.Close();
			// If fwb is false at this point, the form is left as it is, with no reload.
			if (!this.fwb)
			{
				return;
			}

			this.ggn.DataSource = null;
			this.fzr.Select();
			// Same reload as RestoreRecord, except that gmn is also called when records remain.
			if (this.gaa.Count == 0)
			{
				try
				{
					this.fvm.Table.Clear();
				}
				catch
				{
				}
				this.SetOrderSetEnabled(false);
				this.ClearTotals();
			}
			else
			{
				this.FillRecord(this.fzr.Text);
				this.gmn();
			}
			this.ggn.DataSource = this.fvm;
			this.fvu = false;
			this.fvt = false;
			this.fwe = false;
			this.fwf = false;
			this.fwg = false;
			this.fwh = false;
			this.fwc = true;
			this.RefreshToolbar(this.fvj);
		}

		/// <summary>
		/// Removes the current gbv row through the binding context and selects the first remaining
		/// row. It enters edit mode if the form is not already adding or editing. fwe is held false
		/// during the removal and set true afterwards, together with fwa.
		/// </summary>
		private void DeleteSerialRow()
		{
			this.fwe = false;
			this.gjv.Focus();
			this.gjv.SelectRow(this.gjv.FocusedRowHandle);
			this.BindingContext[this.gbv].RemoveAt(this.BindingContext[this.gbv].Position);
			this.gjv.Focus();
			if (this.gbv.Count > 0)
			{
				this.gjv.SelectRow(0);
			}
			if (!this.fvu && !this.fvt)
			{
				this.EditRecord();
			}
			this.fwe = true;
			this.fwa = true;
		}

		/// <summary>
		/// Same sequence as DeleteSerialRow, applied to gdb and its grid gje.
		/// </summary>
		private void DeleteOtherDetailRow()
		{
			this.fwe = false;
			this.gje.Focus();
			this.gje.SelectRow(this.gje.FocusedRowHandle);
			this.BindingContext[this.gdb].RemoveAt(this.BindingContext[this.gdb].Position);
			this.gje.Focus();
			if (this.gdb.Count > 0)
			{
				this.gje.SelectRow(0);
			}
			if (!this.fvu && !this.fvt)
			{
				this.EditRecord();
			}
			this.fwe = true;
			this.fwa = true;
		}

		/// <summary>
		/// Acts only when fwe is true and fvm has lines. In add or edit mode it asks the user: No
		/// restores the record, and any other answer saves it. Outside those modes it restores the
		/// record without asking. fwa is then cleared and fwc set in every case.
		/// </summary>
		private void CheckSaveChanges()
		{
			if (this.fwe && this.BindingContext[this.fvm].Count != 0)
			{
				if (this.fvu || this.fvt)
				{
					this.fye = this.fvr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
					if (this.fye == System.Windows.Forms.DialogResult.No)
					{
						this.fwa = false;
						this.RestoreRecord();
					}
					else
					{
						this.SaveRecord();
					}
				}
				else
				{
					this.RestoreRecord();
				}
			}
			this.fwa = false;
			this.fwc = true;
		}

		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
		{
			this.fvr.RefreshColor(this, toolbarText, bv.axad(29791));
		}

		/// <summary>
		/// Each assignment that changes the colour invalidates the parent, so the parent repaints
		/// while ending on its original colour. If the original is AliceBlue, neither assignment
		/// changes anything.
		/// </summary>
		private void RefreshParentBackColor()
		{
			System.Drawing.Color originalColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = originalColor;
		}

		/// <summary>
		/// Window state, grid size and grid layouts are saved before CheckSaveChanges can prompt
		/// for or restore edits. Then the flags are cleared, the main menu refresh is chosen by fwo
		/// (1 selects FunctionSalesRT, anything else FunctionSalesSELMEZA), and the form is
		/// disposed.
		/// </summary>
		private void FrmSalesRT_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.fvr.SaveFormState(this, this.fwq, this.fwp);
			this.fvr.SaveGridSize(this.Text + bv.axad(71282), this.fwn, this.fwm);
			this.SaveOrRestoreLayout(true);
			this.CheckSaveChanges();
			this.fvu = false;
			this.fvt = false;
			this.fwe = false;
			FrmMain.pbMenu = true;
			if (this.fwo == 1)
			{
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesRT;
			}
			else
			{
				FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSELMEZA;
			}
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			this.RefreshParentBackColor();
			base.Dispose();
		}

		/// <summary>
		/// With save set, nine grid layouts are written to the registry under bv.axad(36935), the
		/// form text and the grid name. Otherwise the current layouts of five grids are first
		/// copied into the streams gkr to gkv, and then all nine grids are restored from the
		/// registry. The stream copies are what RestoreLayoutMenuItem_Click reloads. gfn gets an
		/// extra key segment when fwo is 1, so the two modes keep separate layouts.
		/// </summary>
		private void SaveOrRestoreLayout(bool save)
		{
			string layoutKey = bv.axad(36935) + this.Text;
			if (save)
			{
				this.ged.SaveLayoutToRegistry(layoutKey + this.ged.Name);
				this.gdz.SaveLayoutToRegistry(layoutKey + this.gdz.Name);
				this.gev.SaveLayoutToRegistry(layoutKey + this.gev.Name);
				this.geu.SaveLayoutToRegistry(layoutKey + this.geu.Name);
				if (this.fwo == 1)
				{
					this.gfn.SaveLayoutToRegistry(layoutKey + bv.axad(4624) + this.gfn.Name);
				}
				else
				{
					this.gfn.SaveLayoutToRegistry(layoutKey + this.gfn.Name);
				}
				this.ggo.SaveLayoutToRegistry(layoutKey + this.ggo.Name);
				this.ghq.SaveLayoutToRegistry(layoutKey + this.ghq.Name);
				this.gjv.SaveLayoutToRegistry(layoutKey + this.gjv.Name);
				this.gkk.SaveLayoutToRegistry(layoutKey + this.gkk.Name);
				return;
			}

			// Each stream is rewound before writing so the snapshot starts at offset 0, and
			// rewound again afterwards so it is ready to be read.
			this.gkr.Seek(0L, System.IO.SeekOrigin.Begin);
			this.ged.SaveLayoutToStream(this.gkr);
			this.gkr.Seek(0L, System.IO.SeekOrigin.Begin);
			this.gks.Seek(0L, System.IO.SeekOrigin.Begin);
			this.gdz.SaveLayoutToStream(this.gks);
			this.gks.Seek(0L, System.IO.SeekOrigin.Begin);
			this.gkt.Seek(0L, System.IO.SeekOrigin.Begin);
			this.gev.SaveLayoutToStream(this.gkt);
			this.gkt.Seek(0L, System.IO.SeekOrigin.Begin);
			this.gku.Seek(0L, System.IO.SeekOrigin.Begin);
			this.geu.SaveLayoutToStream(this.gku);
			this.gku.Seek(0L, System.IO.SeekOrigin.Begin);
			this.gkv.Seek(0L, System.IO.SeekOrigin.Begin);
			this.gfn.SaveLayoutToStream(this.gkv);
			this.gkv.Seek(0L, System.IO.SeekOrigin.Begin);

			this.ged.RestoreLayoutFromRegistry(layoutKey + this.ged.Name);
			this.gdz.RestoreLayoutFromRegistry(layoutKey + this.gdz.Name);
			this.gev.RestoreLayoutFromRegistry(layoutKey + this.gev.Name);
			this.geu.RestoreLayoutFromRegistry(layoutKey + this.geu.Name);
			if (this.fwo == 1)
			{
				this.gfn.RestoreLayoutFromRegistry(layoutKey + bv.axad(4624) + this.gfn.Name);
			}
			else
			{
				this.gfn.RestoreLayoutFromRegistry(layoutKey + this.gfn.Name);
			}
			this.ggo.RestoreLayoutFromRegistry(layoutKey + this.ggo.Name);
			this.ghq.RestoreLayoutFromRegistry(layoutKey + this.ghq.Name);
			this.gjv.RestoreLayoutFromRegistry(layoutKey + this.gjv.Name);
			this.gkk.RestoreLayoutFromRegistry(layoutKey + this.gkk.Name);
		}

		/// <summary>
		/// Disables the column-header menu entries at fixed indexes 3 and 4 and leaves the other
		/// entries as they are.
		/// </summary>
		private void DisableColumnMenuItems(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
			{
				e.Menu.Items[3].Enabled = false;
				e.Menu.Items[4].Enabled = false;
			}
		}

		/// <summary>
		/// Adds an entry with caption bv.axad(36967) to group-panel menus only. The entry's Tag
		/// holds the menu it was added to.
		/// </summary>
		private void AddRestoreLayoutMenuItem(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
			{
				return;
			}
			DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu groupPanelMenu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
			DevExpress.Utils.Menu.DXMenuItem menuItem = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), new System.EventHandler(this.RestoreLayoutMenuItem_Click));
			menuItem.Tag = e.Menu;
			groupPanelMenu.Items.Add(menuItem);
		}

		/// <summary>
		/// Reloads the stream snapshots for the selected tab: tab 2 restores ged and gdz, tab 3
		/// restores gev and geu, and tab 4 restores gfn. Other tabs restore nothing. Because a
		/// restored layout carries column visibility, gei and gej are hidden again when
		/// FrmMain.pbIsCost is false.
		/// </summary>
		private void RestoreLayoutMenuItem_Click(object sender, System.EventArgs e)
		{
			switch (this.fzn.SelectedIndex)
			{
				case 2:
					this.gkr.Seek(0L, System.IO.SeekOrigin.Begin);
					this.ged.RestoreLayoutFromStream(this.gkr);
					this.gkr.Seek(0L, System.IO.SeekOrigin.Begin);
					this.gks.Seek(0L, System.IO.SeekOrigin.Begin);
					this.gdz.RestoreLayoutFromStream(this.gks);
					this.gks.Seek(0L, System.IO.SeekOrigin.Begin);
					break;
				case 3:
					this.gkt.Seek(0L, System.IO.SeekOrigin.Begin);
					this.gev.RestoreLayoutFromStream(this.gkt);
					this.gkt.Seek(0L, System.IO.SeekOrigin.Begin);
					this.gku.Seek(0L, System.IO.SeekOrigin.Begin);
					this.geu.RestoreLayoutFromStream(this.gku);
					this.gku.Seek(0L, System.IO.SeekOrigin.Begin);
					break;
				case 4:
					this.gkv.Seek(0L, System.IO.SeekOrigin.Begin);
					this.gfn.RestoreLayoutFromStream(this.gkv);
					this.gkv.Seek(0L, System.IO.SeekOrigin.Begin);
					break;
			}
			if (!FrmMain.pbIsCost)
			{
				this.gei.Visible = false;
				this.gej.Visible = false;
			}
		}

		private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.fwf = false;
			this.fwg = false;
			this.fwh = false;
			this.fwa = false;
			// fwa is held false while the pending gaa edit is committed, then set back to true.
			this.BindingContext[this.gaa].EndCurrentEdit();
			this.fwa = true;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			switch(this.fzn.SelectedIndex)
			{
				case 0:
					if (this.fvu || this.fvt) //management add new
					{
						this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
						this.gns();
					}
					else
					{
						this.RefreshToolbar(this.fvj);
					}
					break;
				case 1:
					this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
					this.FormatAmountFields();
					break;
				case 2:
					// Inventory is loaded only while gcc is empty, so later visits to tab 2 reuse
					// what is already there.
					if (this.gcc.Count == 0)
					{
						this.LoadInventory();
					}
					this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
					break;
				case 3:
					this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnly);
					break;
				case 4:
					this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
					if (this.BindingContext[this.gab].Position != -1)
					{
						// LoadSalesDetail runs only when the customer position actually changes.
						int customerPosition = this.gdn.Find(this.gab[this.BindingContext[this.gab].Position][FrmMain.psCustomerID].ToString());
						if (customerPosition != this.BindingContext[this.gdn].Position)
						{
							this.BindingContext[this.gdn].Position = customerPosition;
							this.LoadSalesDetail();
						}
					}
					break;
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			this.RefreshStatusBar();
		}

		/// <summary>
		/// Shows the row count of the view that belongs to the selected tab, formatted with
		/// FrmMain.pszNumberF. Tabs 0 and 1 both show the gaa count, and any other index leaves the
		/// label unchanged.
		/// </summary>
		private void RefreshStatusBar() //Status Bar
		{
			int nLoop = this.fzn.SelectedIndex;
			switch(nLoop)
			{
				case 0:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.gaa.Count.ToString(FrmMain.pszNumberF);
					break;
				case 1:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.gaa.Count.ToString(FrmMain.pszNumberF);
					break;
				case 2:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.gcc.Count.ToString(FrmMain.pszNumberF);
					break;
				case 3:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.gcv.Count.ToString(FrmMain.pszNumberF);
					break;
				case 4:
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + this.gdo.Count.ToString(FrmMain.pszNumberF);
					break;
			}
		} //Status Bar

		/// <summary>
		/// Runs only when a gaa row is current. It positions gab on giu's value, sets the dates and
		/// exchange rate, and reloads SalesDetail for tranId through fti. It then recomputes
		/// discount amounts and loads the serial and CS data. If no lines come back, it clears the
		/// totals and adds a blank line instead.
		/// </summary>
		private void FillRecord(string tranId)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.fwf = false;
			this.fwh = false;
			this.fwe = false;
			this.gcg.Checked = false;
			int position = this.BindingContext[this.gaa].Position;
			if (position != -1)
			{
				this.BindingContext[this.gab].Position = this.gab.Find(this.giu.EditValue); //Customers

				this.gmn();
				if (this.fvu) //management add new
				{
					// A new record takes FrmMain.pdDate, and its delivery and due dates take only
					// the date part.
					this.gbq.Value = FrmMain.pdDate;
					this.gbr.Value = this.gbq.Value.Date;
					this.gcy.Value = this.gbq.Value.Date;
				}
				else
				{
					try
					{
						// If any cast fails, for example on DBNull, the remaining pickers keep
						// their earlier values.
						this.gbq.Value = (System.DateTime)this.gaa[position][FrmMain.psSalesDate];
						this.gbr.Value = (System.DateTime)this.gaa[position][FrmMain.psDeliveryDate];
						this.gcy.Value = (System.DateTime)this.gaa[position][FrmMain.psDocDueDate];
					}
					catch
					{
					}
				}

				try
				{
					// A failed cast or a stored 0 both fall back to 1, so fxi is never 0 after
					// this block.
					this.fxi = (double) this.gaa[position][FrmMain.psSalesExchangeRate];
				}
				catch
				{
					this.fxi = 1;
				}
				if (this.fxi == 0)
				{
					this.fxi = 1;
				}

				//Find and open Sales Detail
				try
				{
					this.gae.SalesDetail.Clear();
				}
				catch
				{
				}
				this.fti.Parameters[FrmMain.psTran_ID].Value = tranId;
				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}

				try
				{
					// A failed load is ignored, and the method continues with whatever fvm then
					// holds.
					this.gae.SalesDetail.Load(this.fti.ExecuteReader());
				}
				catch
				{
				}
				FrmMain.ConnectionStd.Close();

				if (this.fvm.Count > 0)
				{
					double qty, discount;
					for (int rowIndex = 0; rowIndex < this.fvm.Count; rowIndex++)
					{
						try
						{
							qty = (double) this.fvm[rowIndex].Row[FrmMain.psQty];
						}
						catch
						{
							qty = 0;
						}

						try
						{
							discount = (double) this.fvm[rowIndex].Row[FrmMain.psDiscount];
						}
						catch
						{
							discount = 0;
						}

						// The discount amount is qty times discount, rounded in decimal to
						// FrmMain.piDecimal places using FrmMain.pMRound. For example, 3 × 1.255 =
						// 3.765 becomes 3.76 or 3.77 at 2 places, depending on the mode. Rows
						// where either value is 0 or less keep their stored amount.
						if (discount > 0 && qty > 0)
						{
							this.fvm[rowIndex].Row[FrmMain.psDiscAmt] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(qty * discount), FrmMain.piDecimal, FrmMain.pMRound));
							this.fvm[rowIndex].EndEdit();
						}
					}

					this.gns();

					// Accepting changes makes the recomputed amounts the rows' original values, so
					// they do not show up as pending edits.
					this.fvm.Table.AcceptChanges();
					this.fvm.Sort = FrmMain.pITEM_ID;
					
					this.LoadInventorySerial(tranId);

					this.LoadInventoryCS(tranId);
				}
				else
				{
					this.ClearTotals();
					// An empty detail list gets one new blank line to enter data into.
					this.BindingContext[this.fvm].AddNew();
				}
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
	}
} //FrmSalesRT.cs
