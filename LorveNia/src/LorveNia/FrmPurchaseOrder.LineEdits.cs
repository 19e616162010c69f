/*
 * Handles editing in the detail grids, gvDetail on tab 0 and gvDetail2 on the other tab: a unit
 * popup over the focused cell, resolving typed or scanned items, and recalculating line cells
 * after quantity, unit count, price or discount edits. Most handlers write into rows of aewx, at
 * detailRow or at the BindingContext position, then commit with EndEdit and call CalculateTotals.
 * Shared flags coordinate them: isAdding and isEditing decide whether ProductOrderAdd is called
 * first, and cellEdited marks a pending cell edit that each recalculation handler consumes.
 * itemLookupTouched and itemValidationPending link the lookup editor's CloseUp, KeyPress,
 * EditValueChanged, Validating and ProcessNewValue events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
	public partial class FrmPurchaseOrder : MDIForm
	{
		/// <summary>
		/// Fills one of three lists for the current aewx row and binds it to aewz.orv before
		/// showing the popup. A true flag at bv.axad(53722) uses aezl, filled for the row's
		/// bv.axad(4542) value. If the bv.axad(33108) cell matches either of two values, LoadUnits
		/// runs and aezk is used. Otherwise aezm is refilled from the row's bv.axad(18387) value.
		/// </summary>
		private void ShowUnitPopup()
		{
			int position = BindingContext[aewx].Position;
			// Position -1 means there is no current row, so no list is built and no popup opens.
			if (position == -1)
			{
				return;
			}
			// A direct unboxing cast, so the cell must hold a boolean; DBNull there throws
			// InvalidCastException.
			bool isItemSet = (bool)aewx[position][bv.axad(53722)];
			if (isItemSet)
			{
				string text = aewx[position][bv.axad(4542)].ToString();
				ArrayList arrayList = aezl;
				FrmMain.SetDataGridComboUnitSetMany(text, arrayList);
				aewz.orv.DataSource = aezl;
			}
			else if (aewx[position][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || aewx[position][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
			{
				LoadUnits();
				aewz.orv.DataSource = aezk;
			}
			else
			{
				// Clearing first removes entries left from an earlier row before SetComboBoxDataUN
				// receives the list.
				aezm.Clear();
				FrmMain.SetComboBoxDataUN(aewx[position][bv.axad(18387)].ToString(), aezm);
				aewz.orv.DataSource = aezm;
			}
			Rectangle cellRect;
			// The rectangle comes from the view on the shown tab, but the popup is always anchored
			// to gridDetail.
			if (xtraTabControl.SelectedTabPageIndex == 0)
			{
				cellRect = FrmMain.GetCellRect(gvDetail, gvDetail.FocusedRowHandle, gvDetail.FocusedColumn);
			}
			else
			{
				cellRect = FrmMain.GetCellRect(gvDetail2, gvDetail2.FocusedRowHandle, gvDetail2.FocusedColumn);
			}
			popup.Show(gridDetail, cellRect);
		}

		/// <summary>
		/// Enter (KeyValue 13) applies the focused entry. F4 (115) closes the popup and focuses
		/// gvDetail, even when the second tab is shown. Other keys do nothing.
		/// </summary>
		private void UnitPopup_KeyDown(object sender, KeyEventArgs e)
		{
			int num = e.KeyValue;
			switch (num)
			{
			case 13:
				SelectUnit();
				return;
			case 115:
				popup.Close();
				gvDetail.Focus();
				return;
			}
		}

		private void UnitPopup_DoubleClick(object sender, EventArgs e)
		{
			SelectUnit();
		}

		/// <summary>
		/// The chosen unit goes to the focused row of whichever tab is shown: gvDetail/affg on tab 0,
		/// gvDetail2/affy otherwise.
		/// </summary>
		private void SelectUnit()
		{
			if (xtraTabControl.SelectedTabPageIndex == 0)
			{
				// The value comes from column orw of the popup's focused row. Focus then returns
				// to the unit column so editing continues where it began.
				gvDetail.SetFocusedRowCellValue(affg, aewz.ory.GetFocusedRowCellValue(aewz.orw));
				popup.Close();
				gvDetail.Focus();
				gvDetail.FocusedColumn = affg;
			}
			else
			{
				gvDetail2.SetFocusedRowCellValue(affy, aewz.ory.GetFocusedRowCellValue(aewz.orw));
				popup.Close();
				gvDetail2.Focus();
				gvDetail2.FocusedColumn = affy;
			}
			// When neither mode flag is set, choosing a unit calls ProductOrderAdd and sets
			// isChanged.
			if (!isAdding && !isEditing)
			{
				ProductOrderAdd();
				isChanged = true;
			}
		}

		private void SetDetailGridEnabled(bool enabled)
		{
			this.gridDetail.Enabled = enabled;
		}

		/// <summary>
		/// Only the focused row's affa cell is tinted, and the colour follows the item type of row
		/// detailRow.
		/// </summary>
		private void DetailView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			GridView gridView = sender as GridView;
			string itemType = "";
			// Indexing aewx can throw, for example when detailRow is -1. The exception is
			// swallowed and itemType stays empty, which matches none of the colour cases, so no
			// tint is applied.
			try
			{
				itemType = aewx[detailRow][bv.axad(33108)].ToString();
			}
			catch
			{
			}
			int rowHandle = e.RowHandle;
			int focusedRowHandle = gridView.FocusedRowHandle;
			// This runs for every painted cell, so the two early returns keep all other cells at
			// their default appearance.
			if (rowHandle != focusedRowHandle)
			{
				return;
			}
			if (!(e.Column.Name == affa.Name))
			{
				return;
			}
			if (itemType == bv.axad(18222))
			{
				e.Appearance.BackColor = Color.LightBlue;
			}
			else if (itemType == bv.axad(33090))
			{
				e.Appearance.BackColor = Color.LightGray;
			}
			else if (itemType == bv.axad(33088) || itemType == bv.axad(33145))
			{
				e.Appearance.BackColor = Color.LightGreen;
			}
		}

		/// <summary>
		/// Handler shared by several editors. Each call while neither isAdding nor isEditing is set
		/// runs ProductOrderAdd and sets isChanged.
		/// </summary>
		private void MarkEdited(object sender, EventArgs e)
		{
			if (!isAdding && !isEditing)
			{
				ProductOrderAdd();
				isChanged = true;
			}
		}

		/// <summary>
		/// Behaves like MarkEdited and also sets cellEdited. The quantity, unit-count, price and
		/// discount-percent handlers check this flag before recalculating.
		/// </summary>
		private void MarkCellEdited(object sender, EventArgs e)
		{
			if (!isAdding && !isEditing)
			{
				ProductOrderAdd();
				isChanged = true;
			}
			this.cellEdited = true;
		}

		/// <summary>
		/// Selects index 2 of afab, disables the whole toolbar and moves afcs to the current row's
		/// bv.axad(4542) value. It stops when the inventory option is off, aewx is empty, that
		/// value is blank, or gvDetail has no focused data row.
		/// </summary>
		private void ShowItemInventory(object sender, EventArgs e)
		{
			if (!FrmMain.pbIsInventory)
			{
				return;
			}
			int count = aewx.Count;
			if (count <= 0)
			{
				return;
			}
			string text = aewx[BindingContext[aewx].Position][bv.axad(4542)].ToString().Trim();
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			if (gvDetail.GetFocusedDataRow() == null)
			{
				return;
			}
			this.afab.SelectedIndex = 2;
			this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
			// The Find result is used as the binding position exactly as returned.
			BindingContext[this.afcs].Position = this.afcs.Find(text);
		}

		/// <summary>
		/// Commits only the last aewx row, and only when it has text at bv.axad(4525) and a blank
		/// bv.axad(4542). A row with text at 4525 and an empty 4542 is committed here; the same row
		/// with a 4542 value is not.
		/// </summary>
		private void CommitTextLine(object sender, EventArgs e)
		{
			int position = BindingContext[aewx].Position;
			if (position == -1 || position != aewx.Count - 1)
			{
				return;
			}
			if (string.IsNullOrEmpty(aewx[position][bv.axad(4525)].ToString().Trim()))
			{
				return;
			}
			if (!string.IsNullOrEmpty(aewx[position][bv.axad(4542)].ToString().Trim()))
			{
				return;
			}
			gridDetail.Refresh();
			aewx[position].EndEdit();
		}

		/// <summary>
		/// Handles a scanned or typed item value for row detailRow. Input longer than 20 characters is
		/// split into item code, lot text and a six-character date. The resolved item is then
		/// applied through RefItem, or a message is shown when no lookup finds it.
		/// </summary>
		private void ApplyScannedItem(string sItemData)
		{
			// flag asks for a new line after a long scan when FrmMain.pbIsPOSNextLine is set.
			// flag2 starts true and stays true until a lookup below finds a cost, in which case
			// the message is shown instead of RefItem.
			bool flag = false;
			bool flag2 = true;
			if (detailRow == -1)
			{
				return;
			}
			string text = sItemData;
			// Layout for a 40-character scan: item code is characters 2-15, lot text is characters
			// 18-31 (length 40-26=14) and the date is the last 6. Input of 21-25 characters gives
			// no lot text, so the lot length is kept at 0.
			if (text.Length > 20)
			{
				string text2 = "";
				string value = "";
				sItemData = text.Substring(2, 14);
				value = text.Substring(text.Length - 6, 6);
				text2 = text.Substring(18, Math.Max(0, text.Length - 26));
				DateTime dDate;
				if (!DateTime.TryParseExact(value, bv.axad(84256), new CultureInfo(bv.axad(5042), true), DateTimeStyles.None, out dDate))
				{
					MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return;
				}
				// DataView.Find matches against the Sort key, so the filter is cleared and Sort
				// switched to bv.axad(19219) for the search; the previous Sort is put back
				// afterwards.
				afel.RowFilter = "";
				string sort = afel.Sort;
				afel.Sort = bv.axad(19219);
				int num2 = afel.Find(sItemData);
				if (num2 != -1)
				{
					// On a match, the 14-character code is replaced by the matched row's
					// bv.axad(4542) value. With no match the raw code is kept and still goes
					// through the lookups below.
					sItemData = afel[num2][bv.axad(4542)].ToString();
				}
				afel.Sort = sort;
				aewx[detailRow][bv.axad(4542)] = sItemData;
				aewx[detailRow][bv.axad(17936)] = text2;
				// The date was checked above; six date characters that do not match the format
				// stop the entry before the row is changed.
				aewx[detailRow][bv.axad(17979)] = dDate;
				aewx[detailRow].EndEdit();
				// From here text holds the code, so a long scan is resolved like a typed value.
				text = sItemData;
				if (FrmMain.pbIsPOSNextLine)
				{
					flag = true;
				}
			}
			// ItemID stays empty unless GetItemIDManyUnits is used. A non-empty ItemID later also
			// writes its UnitOfMeasure into the row.
			ItemSetDetail itemSetDetail = new ItemSetDetail();
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			// Candidates are tried in this order: the text as given, FrmMain.GetItemID(text), then
			// FrmMain.GetItemIDManyUnits(text). A candidate counts as found only when GetItemCost
			// returns a non-empty string for it. Example: if "A1" has no cost but GetItemID("A1")
			// returns "X9", which has one, RefItem receives "X9".
			if (string.IsNullOrEmpty(this.GetItemCost(text)))
			{
				sItemData = FrmMain.GetItemID(text);
				if (!string.IsNullOrEmpty(sItemData))
				{
					text = sItemData;
					if (!string.IsNullOrEmpty(this.GetItemCost(text)))
					{
						flag2 = false;
					}
				}
				else
				{
					itemSetDetail = FrmMain.GetItemIDManyUnits(text);
					if (!string.IsNullOrEmpty(itemSetDetail.ItemID))
					{
						text = itemSetDetail.ItemID;
						if (!string.IsNullOrEmpty(this.GetItemCost(text)))
						{
							flag2 = false;
						}
					}
				}
			}
			else
			{
				flag2 = false;
			}
			if (flag2)
			{
				MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			else
			{
				this.RefItem(text);
				if (!string.IsNullOrEmpty(itemSetDetail.ItemID))
				{
					aewx[detailRow][bv.axad(18387)] = itemSetDetail.UnitOfMeasure;
					aewx[detailRow].EndEdit();
				}
			}
			// In next-line mode a new aewx row is added and committed, the grid reloads, and focus
			// moves down one row to column afex.
			if (flag)
			{
				gvDetail.UpdateCurrentRow();
				this.BindingContext[this.aewx].AddNew();
				this.BindingContext[this.aewx].EndCurrentEdit();
				this.gridDetail.RefreshDataSource();
				this.gvDetail.FocusedColumn = this.afex;
				gvDetail.FocusedRowHandle = gvDetail.FocusedRowHandle + 1;
				gridDetail.Focus();
			}
			gvDetail.Focus();
		}

		/// <summary>
		/// itemLookupTouched marks a user-driven change in the lookup editor. It is reset after the value is
		/// applied so that setting Text in ItemLookup_CloseUp does not trigger it again.
		/// </summary>
		private void ItemLookup_EditValueChanged(object sender, EventArgs e)
		{
			// ProductOrderAdd is checked before the early return, but it still requires a touched
			// editor.
			if (itemLookupTouched && !isAdding && !isEditing)
			{
				ProductOrderAdd();
			}
			if (!itemLookupTouched)
			{
				return;
			}
			// Clearing this stops ItemLookup_Validating from applying the same value a second
			// time.
			itemValidationPending = false;
			CustomGridLookUpEdit gridLookUpEdit = sender as CustomGridLookUpEdit;
			string text = "";
			try
			{
				// A null EditValue makes ToString throw; text then stays empty and is still passed
				// to RefItem.
				text = gridLookUpEdit.EditValue.ToString();
			}
			catch
			{
			}
			// The editor is posted and the row updated before RefItem, so RefItem sees the
			// committed grid row.
			gvDetail.PostEditor();
			gvDetail.CloseEditor();
			gvDetail.UpdateCurrentRow();
			this.RefItem(text);
			// The same key sequence is sent twice. SendKeys delivers it to the active
			// application's focused control, not directly to this editor.
			SendKeys.Send(bv.axad(64415));
			SendKeys.Send(bv.axad(64415));
			itemLookupTouched = false;
		}

		private void MarkItemForValidation(object sender, EventArgs e)
		{
			itemValidationPending = true;
		}

		/// <summary>
		/// Acts only after MarkItemForValidation has set itemValidationPending, and always clears itemValidationPending again.
		/// </summary>
		private void ItemLookup_Validating(object sender, CancelEventArgs e)
		{
			if (!itemValidationPending)
			{
				return;
			}
			CustomGridLookUpEdit glue = sender as CustomGridLookUpEdit;
			string text = "";
			try
			{
				text = glue.EditValue.ToString();
			}
			catch
			{
			}
			// An empty value applies nothing, but the pending flag is still cleared below.
			if (!string.IsNullOrEmpty(text))
			{
				gvDetail.PostEditor();
				gvDetail.CloseEditor();
				gvDetail.UpdateCurrentRow();
				this.RefItem(text);
				SendKeys.Send(bv.axad(64415));
				if (!isAdding && !isEditing)
				{
					this.ProductOrderAdd();
				}
			}
			itemValidationPending = false;
		}

		/// <summary>
		/// Stores the popup window's height in aeya and its width in aeyb. If the editor was not
		/// yet touched, it sets itemLookupTouched and then writes aeyt into the editor's Text, so
		/// that write happens with the flag already true.
		/// </summary>
		private void ItemLookup_CloseUp(object sender, CloseUpEventArgs e)
		{
			Control gluecontrol = (sender as IPopupControl).PopupWindow;
			if (gluecontrol != null)
			{
				this.aeya = gluecontrol.Size.Height;
				this.aeyb = gluecontrol.Size.Width;
			}
			if (!itemLookupTouched)
			{
				this.itemLookupTouched = true;
				CustomGridLookUpEdit glue = sender as CustomGridLookUpEdit;
				glue.Text = this.aeyt;
			}
		}

		/// <summary>
		/// Any typed key counts as a user change for ItemLookup_EditValueChanged.
		/// </summary>
		private void ItemLookup_KeyPress(object sender, KeyPressEventArgs e)
		{
			itemLookupTouched = true;
		}

		private void MarkItemLookupTouched(object sender, EventArgs e)
		{
			itemLookupTouched = true;
		}

		/// <summary>
		/// Raised for entered text that is not among the lookup's values. A non-empty EditValue
		/// goes to ApplyScannedItem, which also accepts long scans. Otherwise, if the search text
		/// alone has a cost, itemLookupTouched is cleared. Handled is always set so the editor does
		/// not process the value itself, and itemValidationPending is cleared so Validating does
		/// not repeat the work.
		/// </summary>
		private void ItemLookup_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
		{
			CustomGridLookUpEdit glue = sender as CustomGridLookUpEdit;
			string text = "";
			try
			{
				text = glue.EditValue.ToString();
			}
			catch
			{
			}
			if (!string.IsNullOrEmpty(text))
			{
				this.ApplyScannedItem(text);
				SendKeys.Send(bv.axad(64415));
			}
			else if (!string.IsNullOrEmpty(this.afin.SearchText) && !string.IsNullOrEmpty(this.GetItemCost(this.afin.SearchText)))
			{
				this.itemLookupTouched = false;
			}
			itemValidationPending = false;
			e.Handled = true;
		}

		private void ItemLookup_QueryPopUp(object sender, CancelEventArgs e)
		{
			// The call to aexd.GetInventoryPIx happens only when online inventory is on; the popup
			// is never cancelled here.
			if (FrmMain.pbIsOnlineInv)
			{
				this.aexd.GetInventoryPIx(this.purchaseData.Inventory);
			}
		}

		private void afqu(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Recomputes the line at detailRow from the quantity column affa. A non-zero quantity goes
		/// to bv.axad(16602) and bv.axad(18322). If bv.axad(18361) is non-zero, bv.axad(18336)
		/// becomes their product, rounded to FrmMain.piDecimal places with FrmMain.pMRound.
		/// Example: 3 x 2.5 gives 7.5.
		/// </summary>
		private void DetailQuantity_Changed(object sender, EventArgs e)
		{
			bool flag = true;
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			// Runs only when isAdding or isEditing is set and cellEdited marks a pending edit. cellEdited is cleared at
			// the end, so each edit is recalculated once.
			if ((!isAdding && !isEditing) || !cellEdited)
			{
				return;
			}
			string text = "";
			try
			{
				text = gvDetail.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				// When the editor holds nothing, the displayed text of affa is parsed instead.
				text = this.gvDetail.GetFocusedRowCellDisplayText(this.affa).ToString();
			}
			int position = detailRow;
			try
			{
				// double.TryParse uses the current culture and sets num to 0 on failure, so
				// unparsable text takes the zero branch below.
				double.TryParse(text, out num);
			}
			catch
			{
				flag = false;
			}
			try
			{
				// Unboxing needs a stored double; DBNull or another numeric type throws, and the
				// catch leaves the value at 0.
				num4 = (double)aewx[position].Row[bv.axad(18361)];
			}
			catch
			{
			}
			try
			{
				num2 = (double)aewx[position].Row[bv.axad(16636)];
			}
			catch
			{
			}
			if (flag && num != 0.0)
			{
				if (position != -1)
				{
					aewx[position].Row[bv.axad(16602)] = num;
					aewx[position].Row[bv.axad(18322)] = num;
					if (num4 != 0.0)
					{
						aewx[position].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(num * num4), FrmMain.piDecimal, FrmMain.pMRound));
					}
					// Only for rows whose bv.axad(33108) value matches one of two values and whose
					// unit count is still 0. The factor is afak's bv.axad(61169) value. Same unit:
					// count = quantity x factor; other unit: count = quantity / factor, rounded to
					// 5 places. Example: quantity 2 with factor 12 gives 24, or 0.16667 with
					// another unit.
					if ((aewx[position].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356) || aewx[position].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145)) && num2 == 0.0)
					{
						// A Find result of -1, or a zero factor, leaves the count unchanged.
						int num5 = this.afak.Find(aewx[position].Row[bv.axad(4542)].ToString());
						if (num5 != -1)
						{
							try
							{
								num3 = (double)this.afak[num5][bv.axad(61169)];
							}
							catch
							{
							}
							if (num3 != 0.0)
							{
								if (aewx[position][bv.axad(18387)].ToString().Trim() == this.afak[num5][bv.axad(18387)].ToString().Trim())
								{
									aewx[position].Row[bv.axad(16636)] = Math.Round(num * num3, 5);
								}
								else
								{
									aewx[position].Row[bv.axad(16636)] = Math.Round(num / num3, 5);
								}
							}
						}
					}
				}
			}
			else
			{
				// A zero or unparsable quantity zeroes bv.axad(16602) and bv.axad(18336) but
				// leaves bv.axad(18322) and the count as they were.
				aewx[position].Row[bv.axad(16602)] = 0;
				aewx[position].Row[bv.axad(18336)] = 0;
			}
			// The commit and CalculateTotals are skipped when affa is the first visible column.
			if (this.affa.VisibleIndex != 0)
			{
				this.aewx[position].EndEdit();
				this.CalculateTotals();
			}
			cellEdited = false;
		}

		/// <summary>
		/// Reverse of DetailQuantity_Changed: derives quantity from the unit-count cell, but only when quantity is
		/// still 0. With a matching unit it is count / factor, otherwise count x factor. The amount
		/// is then recomputed from the price.
		/// </summary>
		private void DetailUnitCount_Changed(object sender, EventArgs e)
		{
			bool flag = true;
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			if ((!isAdding && !isEditing) || !cellEdited)
			{
				return;
			}
			string text = "";
			try
			{
				text = gvDetail.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail.GetFocusedRowCellDisplayText(this.affb).ToString();
			}
			int position = detailRow;
			try
			{
				double.TryParse(text, out num2);
			}
			catch
			{
				flag = false;
			}
			try
			{
				num = (double)aewx[position].Row[bv.axad(16602)];
			}
			catch
			{
			}
			try
			{
				num4 = (double)aewx[position].Row[bv.axad(18361)];
			}
			catch
			{
			}
			// Nothing is derived once quantity is non-zero, so an existing quantity is never
			// overwritten from the count. Example: count 24 with factor 12 gives quantity 2 for
			// the same unit, or 288 for another unit.
			if (flag && num2 != 0.0 && num == 0.0 && position != -1)
			{
				if (aewx[position].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356) || aewx[position].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145))
				{
					int num5 = this.afak.Find(aewx[position].Row[bv.axad(4542)].ToString());
					if (num5 != -1)
					{
						try
						{
							num3 = (double)this.afak[num5][bv.axad(61169)];
						}
						catch
						{
						}
						if (num3 != 0.0)
						{
							if (aewx[position][bv.axad(18387)].ToString().Trim() == this.afak[num5][bv.axad(18387)].ToString().Trim())
							{
								num = Math.Round(num2 / num3, 5);
							}
							else
							{
								num = Math.Round(num2 * num3, 5);
							}
						}
						// With a zero factor num stays 0, and 0 is written back.
						aewx[position].Row[bv.axad(16602)] = num;
						aewx[position].Row[bv.axad(18322)] = num;
						if (num4 != 0.0)
						{
							aewx[position].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(num * num4), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
				}
				// The typed count is stored for every row that passed the guard, whether or not
				// the item was found in afak.
				aewx[position].Row[bv.axad(16636)] = num2;
				aewx[position].EndEdit();
				this.CalculateTotals();
			}
			// cellEdited is cleared even when the guard above skipped all writes.
			cellEdited = false;
		}

		/// <summary>
		/// A non-zero price is stored at bv.axad(18361). When quantity is also non-zero, the amount
		/// is recomputed with the same rounding as DetailQuantity_Changed. A zero price only zeroes
		/// the amount and keeps the old price. This handler uses the binding position rather than
		/// detailRow.
		/// </summary>
		private void DetailPrice_Changed(object sender, EventArgs e)
		{
			bool flag = true;
			double num = 0.0;
			double num3 = 0.0;
			if ((!isAdding && !isEditing) || !cellEdited)
			{
				return;
			}
			string text = "";
			try
			{
				text = gvDetail.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail.GetFocusedRowCellDisplayText(this.affc).ToString();
			}
			int position = BindingContext[this.aewx].Position;
			try
			{
				double.TryParse(text, out num3);
			}
			catch
			{
				flag = false;
			}
			try
			{
				num = (double)aewx[position].Row[bv.axad(16602)];
			}
			catch
			{
			}
			if (flag && num3 != 0.0)
			{
				if (position != -1)
				{
					aewx[position].Row[bv.axad(18361)] = num3;
					if (num != 0.0)
					{
						aewx[position].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(num * num3), FrmMain.piDecimal, FrmMain.pMRound));
					}
				}
			}
			else
			{
				aewx[position].Row[bv.axad(18336)] = 0;
			}
			aewx[position].EndEdit();
			this.CalculateTotals();
			cellEdited = false;
		}

		/// <summary>
		/// The percent handlers for both grids read the editing value, fall back to the display
		/// text of affe or affw, and share ApplyDiscountPercent.
		/// </summary>
		private void OnDiscountPercentEdited(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				text = gvDetail.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail.GetFocusedRowCellDisplayText(this.affe).ToString();
			}
			this.ApplyDiscountPercent(text);
		}

		private void OnDiscountPercentEditedSecondGrid(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				text = gvDetail2.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail2.GetFocusedRowCellDisplayText(this.affw).ToString();
			}
			this.ApplyDiscountPercent(text);
		}

		/// <summary>
		/// Stores the entered percentage as typed, then lets CalculateTotals recompute the line.
		/// </summary>
		private void ApplyDiscountPercent(string strValue)
		{
			bool flag = true;
			double num = 0.0;
			// Outside add or edit mode, or with no pending cellEdited, nothing is stored and
			// cellEdited is left unchanged.
			if (!isAdding && !isEditing)
			{
				return;
			}
			if (!cellEdited)
			{
				return;
			}
			int position = BindingContext[aewx].Position;
			try
			{
				double.TryParse(strValue, out num);
			}
			catch
			{
				flag = false;
			}
			if (flag)
			{
				aewx[position].Row[bv.axad(16512)] = num;
				aewx[position].EndEdit();
				this.CalculateTotals();
			}
			cellEdited = false;
		}

		private void OnDiscountAmountEdited(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				text = gvDetail.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail.GetFocusedRowCellDisplayText(this.afff).ToString();
			}
			this.ApplyDiscountAmount(text);
		}

		private void OnDiscountAmountEditedSecondGrid(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				text = gvDetail2.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail2.GetFocusedRowCellDisplayText(this.affx).ToString();
			}
			this.ApplyDiscountAmount(text);
		}

		/// <summary>
		/// Stores the typed amount at bv.axad(16555) and recalculates, without the mode or
		/// cellEdited guards that ApplyDiscountPercent has. The percent at bv.axad(16512) is kept
		/// only if percent / 100 x the bv.axad(18336) value, rounded to 2 places, equals the typed
		/// amount; otherwise it is set to 0. Example: 10% of 250 is 25, so typing 25 keeps 10 and
		/// typing 30 resets it.
		/// </summary>
		private void ApplyDiscountAmount(string strValue)
		{
			bool flag = true;
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			int position = BindingContext[aewx].Position;
			try
			{
				double.TryParse(strValue, out num2);
			}
			catch
			{
				flag = false;
			}
			if (flag)
			{
				try
				{
					num3 = (double)aewx[position].Row[bv.axad(16512)];
				}
				catch
				{
				}
				try
				{
					num = (double)aewx[position].Row[bv.axad(18336)];
				}
				catch
				{
				}
				if (Math.Round(num3 / 100.0 * num, 2) != num2)
				{
					aewx[position].Row[bv.axad(16512)] = 0;
				}
				aewx[position].Row[bv.axad(16555)] = num2;
				aewx[position].EndEdit();
				this.CalculateTotals();
			}
			cellEdited = false;
		}

		/// <summary>
		/// Reads the editing value, or else the display text of affk (afgc on the second grid), and
		/// passes it to SetDetailValue.
		/// </summary>
		private void OnDetailValueEdited(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				text = gvDetail.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail.GetFocusedRowCellDisplayText(this.affk).ToString();
			}
			this.SetDetailValue(text);
		}

		private void OnDetailValueEditedSecondGrid(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				text = gvDetail2.EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(text))
			{
				text = this.gvDetail2.GetFocusedRowCellDisplayText(this.afgc).ToString();
			}
			this.SetDetailValue(text);
		}
	}
}
