/*
 * Event handlers and helpers for an inventory transfer form: they switch the form between view and
 * edit mode, load a transfer's detail lines, keep grid layouts, and build reports. The mode lives
 * in pAdd and pModify, and unsaved work is tracked by lbChangedData. Control handlers first set
 * aiob or aioc on real key or mouse input, and the change handlers enter edit mode only when these
 * are set, so values that arrive during loading are not taken as edits. settingMovedSubForm is the
 * single point that offers to save or restore pending changes; it runs on closing and when the
 * record selector moves while ainy is set, and it re-enables record loading through
 * bCodeLoadEnabled.
 */
namespace LorveNia
{
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPivotGrid;
	using System.IO;

	public partial class FrmInventoryTR : MDIForm
	{
		/// <summary>
		/// Removes the current aiqk row through the binding context and then selects the first
		/// remaining grid row. Outside add and modify mode it sets pModify directly instead of
		/// calling settingEdit. lbChangedData ends true, so the removal counts as an unsaved change
		/// for settingMovedSubForm.
		/// </summary>
		private void settingDiscard()
		{
			this.lbChangedData = false;
			gvQuickDetailSummary.Focus();
			gvQuickDetailSummary.SelectRow(gvQuickDetailSummary.FocusedRowHandle);
			this.BindingContext[aiqk].RemoveAt(this.BindingContext[aiqk].Position);
			gvQuickDetailSummary.Focus();
			// With no rows left, no row is selected.
			if (aiqk.Count > 0)
			{
				gvQuickDetailSummary.SelectRow(0);
			}

			if ((!pAdd && !pModify))
			{
				pModify = true;
			}

			lbChangedData = true;
		}

		/// <summary>
		/// Same removal pattern as settingDiscard, applied to dvInvenMasterNotPosted and the
		/// gvQuickDetail grid.
		/// </summary>
		private void settingDelete()
		{
			this.lbChangedData = false;
			gvQuickDetail.Focus();
			gvQuickDetail.SelectRow(gvQuickDetail.FocusedRowHandle);
			this.BindingContext[dvInvenMasterNotPosted].RemoveAt(this.BindingContext[dvInvenMasterNotPosted].Position);
			gvQuickDetail.Focus();
			if (dvInvenMasterNotPosted.Count > 0)
			{
				gvQuickDetail.SelectRow(0);
			}

			// Unlike settingDiscard, this enters edit mode through settingEdit and also sets ainy so settingMovedSubForm will
			// prompt on leaving.
			if ((!pAdd && !pModify))
			{
				settingEdit();
			}

			lbChangedData = true;
			ainy = true;
		}

		/// <summary>
		/// Prompts to save only when lbChangedData is set, lines exist and the form is in either mode; any
		/// answer other than No saves. ainy is always cleared afterwards and bCodeLoadEnabled set, re-enabling
		/// code-change loading.
		/// </summary>
		private void settingMovedSubForm()
		{
			if (lbChangedData)
			{
				// With no rows in dvInvenMaster, nothing is prompted or restored even when
				// lbChangedData is set.
				if (this.BindingContext[dvInvenMaster].Count > 0)
				{
					if ((pAdd || pModify))
					{
						pResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
						if (pResult != DialogResult.No)
						{
							settingSave();
						}
						else
						{
							ainy = false;
							settingRestore();
						}
					}
					else
					{
						// Outside add and modify mode, changed data is thrown away by
						// settingRestore without asking.
						settingRestore();
					}
				}
			}

			ainy = false;
			bCodeLoadEnabled = true;
		}

		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText state)
		{
			generalPurpose.RefreshColor(this, state, bv.axad(17597));
		}

		/// <summary>
		/// Setting BackColor to a different colour and then back makes the parent form repaint;
		/// assigning the same colour would change nothing.
		/// </summary>
		private void RepaintParent()
		{
			Color backColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = backColor;
		}

		/// <summary>
		/// Closing order matters: form state and grid layouts are saved first, pending edits are
		/// offered for saving by settingMovedSubForm, and only then are main-menu flags set and the form disposed.
		/// </summary>
		private void FrmInventoryTR_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			generalPurpose.SaveFormState(this, controlSizes, controlFontSizes);

			generalPurpose.SaveGridSize(this.Text + bv.axad(71282), popupWidth, popupHeight);

			// true makes SetChanged write all six grid layouts to the registry.
			bool flag = true;
			SetChanged(flag);

			settingMovedSubForm();
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsTR;

			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

			RepaintParent();

			// The form disposes itself from inside its own Closing handler.
			base.Dispose();
		}

		/// <summary>
		/// true writes the layouts of aire, aird, airv, aisl, gvQuickDetailSummary and aiun to the
		/// registry. false first copies the current layouts of aire, aird and airv into
		/// defaultLayoutStream, aiuu and aiuv, then restores all six from the registry. Each key
		/// joins bv.axad(36935), the form's Text and the view's Name, so a different caption reads
		/// and writes different keys.
		/// </summary>
		private void SetChanged(bool save)
		{
			if (save)
			{
				((DevExpress.XtraGrid.Views.Base.BaseView)aire).SaveLayoutToRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aire).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)aird).SaveLayoutToRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aird).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)airv).SaveLayoutToRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)airv).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)aisl).SaveLayoutToRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)gvQuickDetailSummary).SaveLayoutToRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)gvQuickDetailSummary).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)aiun).SaveLayoutToRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aiun).Name);
			}
			else
			{
				// The snapshot has to come before the registry restore, because ResetLayout_Click
				// uses these streams to return to the layout the grids had before the restore.
				// Rewinding before writing overwrites from the start, and rewinding after leaves
				// the stream ready to be read.
				defaultLayoutStream.Seek(0, SeekOrigin.Begin);
				((DevExpress.XtraGrid.Views.Base.BaseView)aire).SaveLayoutToStream(defaultLayoutStream);
				defaultLayoutStream.Seek(0, SeekOrigin.Begin);

				aiuu.Seek(0, SeekOrigin.Begin);
				((DevExpress.XtraGrid.Views.Base.BaseView)aird).SaveLayoutToStream(aiuu);
				aiuu.Seek(0, SeekOrigin.Begin);

				aiuv.Seek(0, SeekOrigin.Begin);
				((DevExpress.XtraGrid.Views.Base.BaseView)airv).SaveLayoutToStream(aiuv);
				aiuv.Seek(0, SeekOrigin.Begin);

				((DevExpress.XtraGrid.Views.Base.BaseView)aire).RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aire).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)aird).RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aird).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)airv).RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)airv).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)aisl).RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)gvQuickDetailSummary).RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)gvQuickDetailSummary).Name);
				((DevExpress.XtraGrid.Views.Base.BaseView)aiun).RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + ((DevExpress.XtraGrid.Views.Base.BaseView)aiun).Name);
			}
		}

		/// <summary>
		/// Disables column-header menu items by position (indexes 3 and 4), so the items affected
		/// depend on the order of DevExpress's built-in menu.
		/// </summary>
		private void ColumnMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			switch (e.MenuType)
			{
				case DevExpress.XtraGrid.Views.Grid.GridMenuType.Column:
				DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
				menu.Items[3].Enabled = false;
				menu.Items[4].Enabled = false;
				break;
			}
		}

		private void GroupMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// Adds a reset-layout item to the group panel menu of any view this handler is
			// attached to.
			if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
			{
				DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;

				DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), ResetLayout_Click);
				item.Tag = e.Menu;
				menu.Items.Add(item);
			}
		}

		/// <summary>
		/// The tab selected in xtraTabMovement decides which layouts are reset, not the grid whose
		/// menu was clicked. Tab 0 resets aire and aird, tab 1 resets airv, and other tabs do
		/// nothing. aisl, gvQuickDetailSummary and aiun have no snapshot stream, so they cannot be
		/// reset here.
		/// </summary>
		private void ResetLayout_Click(object sender, EventArgs e)
		{
			DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
			if (item != null)
			{
				switch (xtraTabMovement.SelectedTabPageIndex)
				{
					case 0:
					defaultLayoutStream.Seek(0, SeekOrigin.Begin);
					((DevExpress.XtraGrid.Views.Base.BaseView)aire).RestoreLayoutFromStream(defaultLayoutStream);
					defaultLayoutStream.Seek(0, SeekOrigin.Begin);

					aiuu.Seek(0, SeekOrigin.Begin);
					((DevExpress.XtraGrid.Views.Base.BaseView)aird).RestoreLayoutFromStream(aiuu);
					aiuu.Seek(0, SeekOrigin.Begin);
					break;

					case 1:
					aiuv.Seek(0, SeekOrigin.Begin);
					((DevExpress.XtraGrid.Views.Base.BaseView)airv).RestoreLayoutFromStream(aiuv);
					aiuv.Seek(0, SeekOrigin.Begin);
					break;

					default:
					break;
				}
			}
		}

		private void Tab_Click(object sender, EventArgs e)
		{
			switch (xtraTabControl3.SelectedIndex)
			{
				// On the entry tab the toolbar follows the mode; in view mode it uses the state
				// stored in ainj.
				case 0:
				if ((pAdd || pModify))
				{
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
				}
				else
				{
					RefreshToolbar(ainj);
				}
				break;

				case 1:
				// The list tab only allows printing and Excel export, whatever the mode.
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
				break;

				default:
				break;
			}

			settingStatusToken3rd();
		}

		/// <summary>
		/// Shows the record count of the grid on the visible tab. For example, with 12 rows in
		/// dvInvenMaster on tab 0 the label shows pszRecord, the bv.axad(4589) text, then 12 in the
		/// pszNumberF format.
		/// </summary>
		private void settingStatusToken3rd()
		{
			switch (xtraTabControl3.SelectedIndex)
			{
				case 0:
				FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + dvInvenMaster.Count.ToString(FrmMain.pszNumberF);
				break;

				case 1:
				if (xtraTabMovement.SelectedTabPageIndex == 0)
				{
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + dvInvenMasterPosted.Count.ToString(FrmMain.pszNumberF);
				}
				else
				{
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + aira.Count.ToString(FrmMain.pszNumberF);
				}
				break;

				default:
				break;
			}
		}

		private void LoadRecord(string code)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Clearing aiob and aioc means the control values changed by this load cannot trigger
			// settingEdit in Item_Changed or chkItem_CheckedChanged.
			this.aiob = false;
			this.aioc = false;
			lbChangedData = false;
			int position = this.BindingContext[aiqd].Position;
			try
			{
				// If the position is -1 or the value is not a DateTime, the cast throws, the
				// exception is swallowed, and pDate keeps its old value.
				pDate.Value = (DateTime)aiqd[position][bv.axad(111354)];
			}
			catch
			{
			}

			// Detail lines load only when the record selector has a current row and the code is
			// not empty.
			if ((position != -1 && !string.IsNullOrEmpty(code)))
			{
				try
				{
					aiqf.InventoryTRDetail.Clear();
				}
				catch
				{
				}

				aimd.Parameters[bv.axad(110829)].Value = code;
				// The shared connection is opened only for this read and closed on both success
				// and failure.
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}

				try
				{
					// A load error is reported and the rest of the loading is skipped.
					aiqf.InventoryTRDetail.Load(aimd.ExecuteReader());
				}
				catch (System.Exception exc)
				{
					FrmMain.ConnectionStd.Close();
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return;
				}

				FrmMain.ConnectionStd.Close();

				int count = this.BindingContext[dvInvenMaster].Count;
				// Totals, sorting and the stock location and LoadInventoryCS loads run only when
				// there are rows to show.
				if (count > 0)
				{
					CalculateTotals();
					// AcceptChanges marks the loaded rows as unchanged, so they are not treated as
					// pending edits.
					dvInvenMaster.Table.AcceptChanges();
					dvInvenMaster.Sort = bv.axad(36886);
					LoadStockLocation(code);
					LoadInventoryCS(code);
				}
			}

			dvInvenMaster.Table.AcceptChanges();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void RecordNumber_Changed(object sender, EventArgs e)
		{
			// bCodeLoadEnabled blocks reloading while a record is being set up;
			// settingMovedSubForm turns it back on.
			if (this.bCodeLoadEnabled)
			{
				LoadRecord(this.comboBoxRecord.Text);
			}
		}

		private void Number_KeyPress(object sender, KeyPressEventArgs e)
		{
			char keyChar = e.KeyChar;
			// Enter (13) moves to the next control in edit mode and sends the bv.axad(97872) keys
			// otherwise.
			if (keyChar == 13)
			{
				if ((pAdd || pModify))
				{
					this.ProcessTabKey(true);
				}
				else
				{
					SendKeys.Send(bv.axad(97872));
				}
			}
			else if ((pAdd && !string.IsNullOrEmpty(aiow)))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				e.Handled = true;
			}
		}

		private void Number_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Prompting happens only in edit mode and only when ainy is set, which settingDelete
			// does.
			if ((pAdd || pModify))
			{
				if (this.ainy)
				{
					settingMovedSubForm();
				}
			}
		}

		/// <summary>
		/// Validates the code typed for a new record. Empty text is refused with a message. A code
		/// that CheckExisting(9, …) reports as taken is also refused; pVoucher is then advanced
		/// with AddNumber and written into the aiqd row at pPosition, and aiow is cleared so that
		/// the next validation checks again. A free code is written into the current row only once,
		/// while aiow is empty, and is then stored through SaveLastNumber.
		/// </summary>
		private void CheckNumber()
		{
			string text = this.comboBoxRecord.Text.Trim();
			if (string.IsNullOrEmpty(text))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_enter_code);
				this.comboBoxRecord.Select();
				return;
			}

			if (generalPurpose.CheckExisting(9, text))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				this.comboBoxRecord.Select();
				this.pVoucher = generalPurpose.AddNumber(this.pVoucher);
				((DataRowView)aiqd[pPosition])[bv.axad(110829)] = this.pVoucher;
				this.BindingContext[aiqd].Position = pPosition;
				this.aiow = string.Empty;
			}
			else
			{
				if (string.IsNullOrEmpty(this.aiow))
				{
					this.aiow = text;
					this.ainn = (DataRowView)this.BindingContext[aiqd].Current;
					this.ainn.BeginEdit();
					this.ainn[bv.axad(110829)] = text;
					this.ainn.EndEdit();
					generalPurpose.SaveLastNumber(bv.axad(995286), text);
					// ainx stops Number_Validating from calling CheckNumber again for this record.
					this.ainx = true;
				}
			}
		}

		/// <summary>
		/// Same check as CheckNumber but reports the result; a duplicate returns false and leaves the
		/// row's code unchanged.
		/// </summary>
		private bool checkDiscrepancy()
		{
			string text = this.comboBoxRecord.Text.Trim();
			if (generalPurpose.CheckExisting(9, text))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				this.comboBoxRecord.Select();
				this.aiow = string.Empty;
				return false;
			}

			// Unlike CheckNumber, empty text is not refused here and ainx is not set.
			if (string.IsNullOrEmpty(this.aiow))
			{
				this.aiow = text;
				this.ainn = (DataRowView)this.BindingContext[aiqd].Current;
				this.ainn.BeginEdit();
				this.ainn[bv.axad(110829)] = text;
				this.ainn.EndEdit();
				generalPurpose.SaveLastNumber(bv.axad(995286), text);
			}

			return true;
		}

		private void Number_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Checks the code only in add mode, and only until CheckNumber has accepted one and
			// set ainx.
			if (pAdd)
			{
				if (!this.ainx)
				{
					CheckNumber();
				}
			}
		}

		private void txtItem_KeyDown(object sender, KeyEventArgs e)
		{
			// flag2 is true only in view mode, that is, when neither pAdd nor pModify is set.
			bool flag2;
			if (!pAdd)
			{
				flag2 = !pModify;
			}
			else
			{
				flag2 = false;
			}

			// In view mode, Delete starts editing and marks the data as changed. In edit mode
			// Delete goes on to the other key checks and does nothing here.
			if ((flag2 && e.KeyCode == Keys.Delete))
			{
				settingEdit();
				this.lbChangedData = true;
			}
			else if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Return))
			{
				this.ProcessTabKey(true);
			}
			else if (e.KeyCode == Keys.Up)
			{
				this.ProcessTabKey(false);
			}
		}

		private void Item_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((!pAdd && !pModify))
			{
				// In view mode, every key except Enter (13) and Escape (27) switches to edit mode
				// and marks the data as changed.
				if (((e.KeyChar != 13) && (e.KeyChar != 27)))
				{
					settingEdit();
				}
				else
				{
					return;
				}
				this.lbChangedData = true;
			}
		}

		private void cboItem_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
				SendKeys.Send(bv.axad(64415));
				break;
			}

			// aiob is set on every key, so Item_Changed treats the next value change as user
			// input.
			this.aiob = true;
		}

		private void Item_Changed(object sender, EventArgs e)
		{
			// Enters edit mode only in view mode, after user input has set aiob, and while aiof is
			// false.
			if ((((!pAdd && !pModify) && this.aiob) && !this.aiof))
			{
				settingEdit();
				this.lbChangedData = true;
			}
		}

		private void cboItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.aiob = true;
		}

		private void dtpItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode != Keys.Enter)
			{
				// In view mode, Up or Down changes the picker's date, so editing starts.
				if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Up))
				{
					if ((!pAdd && !pModify))
					{
						settingEdit();
						this.lbChangedData = true;
					}
				}
			}
			else
			{
				this.ProcessTabKey(true);
			}

			this.aiob = true;
		}

		private void dtpItem_DropDown(object sender, EventArgs e)
		{
			this.aiob = true;
		}

		private void chkItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.aioc = true;
		}

		/// <summary>
		/// aioc is set only by a mouse press and cleared only in LoadRecord. Once it is set, every
		/// change marks the data as changed and recalculates the totals.
		/// </summary>
		private void chkItem_CheckedChanged(object sender, EventArgs e)
		{
			if (((!pAdd && !pModify) && this.aioc))
			{
				settingEdit();
			}

			if (this.aioc)
			{
				this.lbChangedData = true;
				CalculateTotals();
			}
		}

		/// <summary>
		/// Sums the bv.axad(18336) column of dvInvenMaster into aiou. A null or non-double value
		/// fails the cast and counts as 0; for example, values 2.5, DBNull and 4 give aiou = 6.5.
		/// In edit mode EndEdit is called on each non-zero row, and zero rows are skipped.
		/// </summary>
		private void CalculateTotals()
		{
			this.aiou = 0;
			for (int i = 0; (i < dvInvenMaster.Count); i++)
			{
				double num;
				try
				{
					num = (double)dvInvenMaster[i][bv.axad(18336)];
				}
				catch
				{
					num = 0;
				}

				if ((num != 0))
				{
					this.aiou += num;
					if ((pAdd || pModify))
					{
						dvInvenMaster[i].EndEdit();
					}
				}
			}
		}

		/// <summary>
		/// Fills row aioq of dvInvenMaster from the aimf query for productCode. Each reader row
		/// overwrites the fields, so the last row wins. If the query returns no rows, only the code
		/// is set and both amount columns become 0.
		/// </summary>
		private void AddNewListItem(string productCode)
		{
			dvInvenMaster[this.aioq].Row[bv.axad(4542)] = productCode;

			if ((FrmMain.ConnectionStd.State == ConnectionState.Closed))
			{
				FrmMain.ConnectionStd.Open();
			}

			aimf.Parameters[bv.axad(4542)].Value = productCode;
			this.dataReader = aimf.ExecuteReader();
			double num = 0;
			while (this.dataReader.Read())
			{
				try
				{
					// Which source column fills the description depends on pbIsNoPOSODesc, then
					// pbIsEngThai together with psLanguage.
					if (FrmMain.pbIsNoPOSODesc)
					{
						dvInvenMaster[this.aioq].Row[bv.axad(4525)] = this.dataReader[bv.axad(4525)];
						dvInvenMaster[this.aioq].Row[bv.axad(17936)] = this.dataReader[bv.axad(59201)];
					}
					else if (FrmMain.pbIsEngThai)
					{
						if (FrmMain.psLanguage == bv.axad(4583))
						{
							dvInvenMaster[this.aioq].Row[bv.axad(4525)] = this.dataReader[bv.axad(58531)];
						}
						else
						{
							dvInvenMaster[this.aioq].Row[bv.axad(4525)] = this.dataReader[bv.axad(59208)];
						}
					}
					else
					{
						dvInvenMaster[this.aioq].Row[bv.axad(4525)] = this.dataReader[bv.axad(59208)];
					}

					dvInvenMaster[this.aioq].Row[bv.axad(33108)] = this.dataReader[bv.axad(33108)];
					dvInvenMaster[this.aioq].Row[bv.axad(16602)] = 1;
					try
					{
						dvInvenMaster[this.aioq].Row[bv.axad(18387)] = this.dataReader[bv.axad(18387)].ToString();
					}
					catch
					{
						// If the unit field cannot be read, the Code of the first aipl entry is
						// used.
						MiscTable miscTable = (MiscTable)this.aipl[0];
						dvInvenMaster[this.aioq].Row[bv.axad(18387)] = miscTable.Code;
					}

					try
					{
						// A value that is missing or does not parse gives 0.
						num = (double)double.Parse(this.dataReader[bv.axad(33032)].ToString());
					}
					catch
					{
						num = 0;
					}

					try
					{
						dvInvenMaster[this.aioq].Row[bv.axad(53722)] = (bool)this.dataReader[bv.axad(53722)];
					}
					catch
					{
						dvInvenMaster[this.aioq].Row[bv.axad(53722)] = false;
					}

					try
					{
						dvInvenMaster[this.aioq].Row[bv.axad(53514)] = (bool)this.dataReader[bv.axad(53514)];
					}
					catch
					{
						dvInvenMaster[this.aioq].Row[bv.axad(53514)] = false;
					}
				}
				catch (System.Exception exc)
				{
					MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}

			this.dataReader.Close();
			// Both amount columns take the last parsed value, and CalculateTotals then includes it
			// in aiou.
			dvInvenMaster[this.aioq].Row[bv.axad(18361)] = (double)num;
			dvInvenMaster[this.aioq].Row[bv.axad(18336)] = (double)num;
			dvInvenMaster[this.aioq].EndEdit();
			FrmMain.ConnectionStd.Close();
			CalculateTotals();
		}

		private void RefreshDisplay()
		{
			if (cmbReport.Items.Count > 0)
			{
				// Reselects the last report saved under this form's caption. FindString matches
				// the first item that starts with that text, and the first report is used when
				// nothing matches.
				string text2 = generalPurpose.GetLastReport(this.Text + bv.axad(85031));
				cmbReport.SelectedIndex = cmbReport.FindString(text2);
				if (cmbReport.SelectedIndex == -1)
				{
					cmbReport.SelectedIndex = 0;
				}
			}
		}

		private void ShowReport()
		{
			if ((cmbReport.SelectedIndex != -1))
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				// A new RepAccount is built and its name saved only when the selection changes;
				// otherwise the cached ailx is reused.
				if (this.lastReport != cmbReport.Text)
				{
					this.lastReport = cmbReport.Text;
					generalPurpose.SaveLastReport(this.Text + bv.axad(85031), cmbReport.Text);
					this.ailx = new RepAccount();
					generalPurpose.CreateReport(this.ailx, int.Parse(cmbReport.SelectedValue.ToString()));
				}

				// The report Tag selects which data set and member feed it; xtraTabControl3 decides which
				// fill method runs.
				if (this.ailx.Tag.ToString() == bv.axad(64388))
				{
					if (this.xtraTabControl3.SelectedIndex == 0)
					{
						PrepareTransferVoucher();
					}
					else
					{
						PrepareListedTransferVoucher();
					}

					this.ailx.DataSource = this.dsInvenR;
					this.ailx.DataMember = bv.axad(112001);
				}
				else
				{
					if (this.xtraTabControl3.SelectedIndex == 0)
					{
						PrepareTransferReport();
					}
					else
					{
						PrepareListedTransferReport();
					}

					this.ailx.DataSource = this.aiqh;
				}

				FrmMain.SetRepAccount(this.ailx);
				DevExpress.XtraReports.UI.ReportPrintTool reportPrintTool = new DevExpress.XtraReports.UI.ReportPrintTool(this.ailx);
				((DevExpress.XtraPrinting.ILink)reportPrintTool.Report).CreateDocument(false);
				// The cursor is reset before the print dialog opens, and the tool is disposed
				// after either dialog closes.
				if (this.isPrint)
				{
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					reportPrintTool.PrintDialog();
				}
				else
				{
					reportPrintTool.ShowPreviewDialog();
				}

				reportPrintTool.Dispose();
			}
		}
	}
}
