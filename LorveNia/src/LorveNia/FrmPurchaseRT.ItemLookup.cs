/*
 * Loads purchase detail rows for a date range, copies a chosen purchase history row into a new
 * detail line, opens the report designer, and drives the detail grid's item, unit and quantity
 * editors. Item entry passes from the lookup editor's events through the shared flags aanm and
 * aann into DefaultData, or into setItemByCode, which can split a long scanned code into item, lot
 * and date. Cell edits put the form into edit mode through EditRecord when neither isAdding nor
 * isEditing is set. The quantity editors use aamx to act once per change. They recompute the
 * amount from the price and, for two item types, convert between quantity and converted quantity
 * with the inventory ratio, then call CalculateTotals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmPurchaseRT : MDIForm
	{
		/// <summary>
		/// Fills PurchaseDetailR from aame's reader, limited to the days picked in aato and aats.
		/// </summary>
		private void retrievingData()
		{
			DateTime dFrom = aato.Value;
			// Round-tripping through the short date string drops the time of day, so the range
			// starts at midnight of the first day.
			DateTime DFrom = System.DateTime.Parse(dFrom.ToShortDateString());
			DateTime DTo = DateTime.Parse(aats.Value.ToShortDateString());
			// The end moves to midnight after the chosen day, so a picked end at 14:30 on day N
			// becomes 00:00 on day N+1.
			DTo = DTo.AddDays(1);
			aame.Parameters[bv.axad(17551)].Value = DFrom;
			aame.Parameters[bv.axad(17541)].Value = DTo;
			try
			{
				// Any exception from clearing is swallowed, and the load still runs.
				aaqs.PurchaseDetailR.Clear();
			}
			catch
			{
			}
			// The connection is opened only if it is closed, but it is closed at the end in every
			// case.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				// A failed query is swallowed, which leaves the table cleared and empty.
				aaqs.PurchaseDetailR.Load(aame.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// Needs a current row in both dvPurchaseHistory and dvPurchase, and returns silently if
		/// either position is -1.
		/// </summary>
		private void addDetailFromPurchase()
		{
			int iPurchase = this.BindingContext[dvPurchaseHistory].Position;
			int iPurcRT = this.BindingContext[dvPurchase].Position;
			int iRow = -1;
			if (iPurchase == iRow)
			{
				return;
			}
			if (iPurcRT == iRow)
			{
				return;
			}
			// The first tab is selected before the new detail row is added.
			tabMain.SelectedIndex = 0;
			this.BindingContext[dvPurchaseDetail].AddNew();
			currentPurchase = (DataRowView)(this.BindingContext[dvPurchaseDetail].Current);
			// Copies most columns by name from the history row. Column 18322 takes the history
			// value of 16602, 53712 takes the string form of 36886, 40268 takes the purchase
			// number typed in cboPurchaseNo, and 53507 and 93552 get fixed values.
			currentPurchase[bv.axad(4542)] = dvPurchaseHistory[iPurchase][bv.axad(4542)];
			currentPurchase[bv.axad(53507)] = bv.axad(96524);
			currentPurchase[bv.axad(93552)] = bv.axad(318905);
			currentPurchase[bv.axad(4525)] = dvPurchaseHistory[iPurchase][bv.axad(4525)];
			currentPurchase[bv.axad(16602)] = dvPurchaseHistory[iPurchase][bv.axad(16602)];
			currentPurchase[bv.axad(16636)] = dvPurchaseHistory[iPurchase][bv.axad(16636)];
			currentPurchase[bv.axad(18361)] = dvPurchaseHistory[iPurchase][bv.axad(18361)];
			currentPurchase[bv.axad(18336)] = dvPurchaseHistory[iPurchase][bv.axad(18336)];
			currentPurchase[bv.axad(18279)] = dvPurchaseHistory[iPurchase][bv.axad(18279)];
			currentPurchase[bv.axad(18387)] = dvPurchaseHistory[iPurchase][bv.axad(18387)];
			currentPurchase[bv.axad(53722)] = dvPurchaseHistory[iPurchase][bv.axad(53722)];
			currentPurchase[bv.axad(40268)] = cboPurchaseNo.Text;
			currentPurchase[bv.axad(18322)] = dvPurchaseHistory[iPurchase][bv.axad(16602)];
			currentPurchase[bv.axad(16512)] = dvPurchaseHistory[iPurchase][bv.axad(16512)];
			currentPurchase[bv.axad(16555)] = dvPurchaseHistory[iPurchase][bv.axad(16555)];
			currentPurchase[bv.axad(17250)] = dvPurchaseHistory[iPurchase][bv.axad(17250)];
			currentPurchase[bv.axad(17172)] = dvPurchaseHistory[iPurchase][bv.axad(17172)];
			currentPurchase[bv.axad(33108)] = dvPurchaseHistory[iPurchase][bv.axad(33108)];
			currentPurchase[bv.axad(98009)] = dvPurchaseHistory[iPurchase][bv.axad(98009)];
			currentPurchase[bv.axad(19815)] = dvPurchaseHistory[iPurchase][bv.axad(19815)];
			currentPurchase[bv.axad(18874)] = dvPurchaseHistory[iPurchase][bv.axad(18874)];
			currentPurchase[bv.axad(53712)] = dvPurchaseHistory[iPurchase][bv.axad(36886)].ToString();
			currentPurchase.EndEdit();
			// The header row's column 98000 records the history row's column 40268, so the return
			// is tied to the source purchase.
			dvPurchase[iPurcRT][bv.axad(98000)] = dvPurchaseHistory[iPurchase][bv.axad(40268)];
			dvPurchase[iPurcRT].EndEdit();
			// Totals are recalculated only after both rows have been committed with EndEdit.
			CalculateTotals();
			// EditRecord runs only when neither isAdding nor isEditing is set. Otherwise the toolbar is limited
			// to save, restore and delete.
			if (isAdding || isEditing)
			{
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
			}
			else
			{
				EditRecord();
			}
			aanc = true;
		}

		/// <summary>
		/// Builds the report picked in cboReport through aamr.CreateReport, gives it an empty data
		/// source with the right schema, and opens it in a modal ReportDesigner.
		/// </summary>
		private void designReport()
		{
			abaj = "";
			Cursor.Current = Cursors.WaitCursor;
			PODataSet dsPO = new PODataSet();
			currentReport = new XtraReport();
			GeneralPurpose oGeneralPurpose = aamr;
			oGeneralPurpose.CreateReport(currentReport, (int.Parse(cboReport.SelectedValue.ToString())));
			DataTable dt;
			// When the report's Tag matches, the report gets a master-detail dataset. It holds
			// schema-only clones of two aatv tables, linked on column 40268 by a relation named
			// after the detail table.
			if (currentReport.Tag.ToString() == bv.axad(64388))
			{
				dt = aatv.Tables[bv.axad(112001)].Clone();
				dsPO.Tables.Add(dt);
				dt = aatv.Tables[bv.axad(112063)].Clone();
				dsPO.Tables.Add(dt);
				DataRelation relation;
				DataColumn pc = dsPO.Tables[bv.axad(112001)].Columns[bv.axad(40268)];
				DataColumn cc = dsPO.Tables[bv.axad(112063)].Columns[bv.axad(40268)];
				relation = new DataRelation(bv.axad(112063), pc, cc);
				dsPO.Relations.Add(relation);
				currentReport.DataSource = dsPO;
				currentReport.DataMember = bv.axad(112001);
			}
			else
			{
				// Any other report binds to an empty clone of dvPOReport's table, with the columns
				// and no rows.
				dt = dvPOReport.Table.Clone();
				currentReport.DataSource = dt;
			}
			ReportDesigner lzframe = new ReportDesigner();
			lzframe.iID = int.Parse(cboReport.SelectedValue.ToString());
			lzframe.szRepType = aaoz;
			lzframe.xrDesignPanel.OpenReport(currentReport);
			// The finally block refreshes the report list and disposes the designer even if the
			// dialog throws.
			try
			{
				lzframe.ShowDialog();
			}
			finally
			{
				// A non-empty szNewName means the designer saved under a new name, so the list is
				// reloaded and that name is selected.
				if (!string.IsNullOrEmpty(lzframe.szNewName))
				{
					resetReportList(lzframe.szNewName);
				}
				lzframe.Dispose();
			}
		}

		/// <summary>
		/// Acts only on the first tab and only when a report is already selected in cboReport.
		/// </summary>
		private void resetReportList(string szNewName)
		{
			if (tabMain.SelectedIndex == 0)
			{
				int iCbRLIndex = cboReport.SelectedIndex;
				int iRow = -1;
				if (iCbRLIndex != iRow)
				{
					// The combo is pointed at aapc before aapb is cleared and refilled, so it is
					// not bound to aapb while that list is being rebuilt.
					cboReport.DataSource = aapc;
					aapb.Clear();
					aamr.SetComboBoxRep(aaoz, aapb);
					cboReport.DataSource = aapb;
					// FindString picks the first entry that starts with the new name and gives -1
					// if none does.
					cboReport.SelectedIndex = cboReport.FindString(szNewName);
				}
			}
		}

		private void xrxtraReport3_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
		{
			DevExpress.XtraReports.UserDesigner.XRDesignPanel designPanel = e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;
			{
				// Sets two report properties to false by name through TypeDescriptor as soon as
				// the designer panel has loaded the report.
				PropertyDescriptor prop = TypeDescriptor.GetProperties(designPanel.Report)[bv.axad(60961)];
				prop.SetValue(designPanel.Report, false);
				prop = TypeDescriptor.GetProperties(designPanel.Report)[bv.axad(61140)];
				prop.SetValue(designPanel.Report, false);
			}
		}

		private void cbFilter_CheckedChanged(object sender, EventArgs e)
		{
			dvFilter();
		}

		private void dvFilter()
		{
			// When checked, a fixed row filter is applied to the history view. When unchecked, the
			// empty filter shows every row.
			if (chkShowDetail.Checked)
			{
				dvPurchaseHistory.RowFilter = bv.axad(867426);
			}
			else
			{
				dvPurchaseHistory.RowFilter = "";
			}
		}

		private void unitButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			showMeasurePopup();
		}

		private void unitButtonEdit_KeyUp(object sender, KeyEventArgs e)
		{
			// Navigation keys leave the popup closed. Any other key opens it.
			if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
			{
				return;
			}
			showMeasurePopup();
		}

		private void unitButtonEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking every key press as handled keeps typed characters out of the unit cell, so
			// the unit can only be chosen from the popup.
			e.Handled = true;
		}

		private void showMeasurePopup()
		{
			int iRow = this.BindingContext[dvPurchaseDetail].Position;
			if (iRow == -1)
			{
				return;
			}
			// The unit list has three sources: the unit set of a combined item, the LoadUnitChoices list for
			// the two item types tested below, or the units that match column 18387.
			bool pbIsCombine = (bool)(dvPurchaseDetail[iRow][bv.axad(53722)]);
			if (pbIsCombine)
			{
				string sItemID = dvPurchaseDetail[iRow][bv.axad(4542)].ToString();
				FrmMain.SetDataGridComboUnitSetMany(sItemID, aapo);
				aamp.orv.DataSource = aapo;
			}
			else
			{
				if ((dvPurchaseDetail[iRow][bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (dvPurchaseDetail[iRow][bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
				{
					LoadUnitChoices();
					aamp.orv.DataSource = aapn;
				}
				else
				{
					// aapp is cleared before SetComboBoxDataUN refills it with the units for
					// column 18387.
					aapp.Clear();
					FrmMain.SetComboBoxDataUN(dvPurchaseDetail[iRow][bv.axad(18387)].ToString(), aapp);
					aamp.orv.DataSource = aapp;
				}
			}
			// The popup is anchored at the focused cell of whichever grid view belongs to the
			// active tab page.
			Rectangle r;
			if (aawl.SelectedTabPageIndex == 0)
			{
				r = FrmMain.GetCellRect(aawn, ((ColumnView)aawn).FocusedRowHandle, ((ColumnView)aawn).FocusedColumn);
			}
			else
			{
				r = FrmMain.GetCellRect(aaxq, ((ColumnView)aaxq).FocusedRowHandle, ((ColumnView)aaxq).FocusedColumn);
			}
			mscPopup.Show(aawm, r);
		}

		private void dataGridUMComboBox_KeyUp(object sender, KeyEventArgs e)
		{
			int nKeyCode = e.KeyValue;

			// Enter copies the chosen unit through setMeasure. F4 closes the popup without
			// changing the cell and focuses aawn.
			switch (nKeyCode)
			{
				case (int)System.Windows.Forms.Keys.Enter:
					setMeasure();
					break;
				case (int)System.Windows.Forms.Keys.F4:
					mscPopup.Close();
					((ColumnView)aawn).Focus();
					break;
			}
		}

		private void newItemDataGridUM_Click(object sender, EventArgs e)
		{
			setMeasure();
		}

		private void setMeasure()
		{
			// Copies the popup's focused aamp.orw value into the unit column of the active tab's
			// view (aaxc or aaxw), closes the popup and puts focus back on that column.
			if (aawl.SelectedTabPageIndex == 0)
			{
				((ColumnView)aawn).SetFocusedRowCellValue(aaxc, ((ColumnView)aamp.ory).GetFocusedRowCellValue(aamp.orw));
				mscPopup.Close();
				((ColumnView)aawn).Focus();
				((ColumnView)aawn).FocusedColumn = aaxc;
			}
			else
			{
				((ColumnView)aaxq).SetFocusedRowCellValue(aaxw, ((ColumnView)aamp.ory).GetFocusedRowCellValue(aamp.orw));
				mscPopup.Close();
				((ColumnView)aaxq).Focus();
				((ColumnView)aaxq).FocusedColumn = aaxw;
			}
			// Choosing a unit counts as an edit, so a record not yet in edit mode is switched into
			// it.
			if (!isAdding && !isEditing)
			{
				EditRecord();
				aanc = true;
			}
		}

		private void setGridEnabled(bool bEnabled)
		{
			aawm.Enabled = bEnabled;
		}

		/// <summary>
		/// Only the aawr cell of the focused row is coloured. The colour depends on the type of row
		/// detailPosition. If that lookup fails, the type stays empty and no colour is applied.
		/// </summary>
		private void gvPOD_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			GridView gvRet = sender as GridView;
			string iGcVal = "";
			try
			{
				iGcVal = dvPurchaseDetail[detailPosition][bv.axad(33108)].ToString();
			}
			catch
			{
			}
			int iGcRow = e.RowHandle;
			int iFrow = ((ColumnView)gvRet).FocusedRowHandle;
			// The empty branches leave the cell's default look unchanged.
			if (iGcRow != iFrow)
			{
			}
			else if (e.Column.Name != aawr.Name)
			{
			}
			else if (iGcVal == bv.axad(18222))
			{
				e.Appearance.BackColor = Color.LightBlue;
			}
			else if (iGcVal == bv.axad(33090))
			{
				e.Appearance.BackColor = Color.LightGray;
			}
			else if ((iGcVal == bv.axad(33088)) || (iGcVal == bv.axad(33145)))
			{
				e.Appearance.BackColor = Color.LightGreen;
			}
		}

		private void qtyEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (!isAdding && !isEditing)
			{
				EditRecord();
				aanc = true;
			}
			// aamx tells quantityEdit_Leave that the quantity really changed, so leaving the cell
			// unchanged does nothing.
			aamx = true;
		}

		private void gvPOD_CellValueChanged(object sender, EventArgs e)
		{
			if (!isAdding && !isEditing)
			{
				EditRecord();
				aanc = true;
			}
		}

		private void gvPOD_CellValueChanging(object sender, EventArgs e)
		{
			if (!isAdding && !isEditing)
			{
				// Setting isEditing here stops EditRecord from running again in CellValueChanged while the
				// same edit is still in progress.
				isEditing = true;
				aanc = true;
			}
		}

		private void setItemByCode(string sCode)
		{
			bool bNextLine = false;
			bool bNotFound = true;
			// With no current detail row, nothing is looked up.
			if (detailPosition == -1)
			{
				return;
			}
			string sItemID = sCode;
			// For a code longer than 25 characters, the item code is characters 2 to 15, the date
			// is the last 6 characters, and the lot lies from index 18 up to 8 characters before
			// the end. For a 30-character code, the lot is characters 18 to 21 and the date is
			// characters 24 to 29. A shorter code is looked up as it is.
			if (sItemID.Length > 25)
			{
				string sLotNo = "";
				string sDate = "";
				sCode = sItemID.Substring(2, 14);
				sDate = sItemID.Substring(sItemID.Length - 6, 6);
				sLotNo = sItemID.Substring(18, sItemID.Length - 26);
				DateTime dDate;
				// If the last six characters do not parse with the fixed format and culture, a
				// message is shown and the row is left unchanged.
				if (!DateTime.TryParseExact(sDate, bv.axad(84256), new CultureInfo(bv.axad(5042), true), DateTimeStyles.None, out dDate))
				{
					MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sItemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return;
				}
				// The filter is cleared and the sort set to column 19219 so Find searches every
				// row by that column. The original sort is restored afterwards, and a match swaps
				// in that row's column 4542 value.
				aawc.RowFilter = "";
				string sSort = aawc.Sort;
				aawc.Sort = bv.axad(19219);
				int iFound = aawc.Find(sCode);
				if (iFound != -1)
				{
					sCode = aawc[iFound][bv.axad(4542)].ToString();
				}
				aawc.Sort = sSort;
				dvPurchaseDetail[detailPosition][bv.axad(4542)] = sCode;
				dvPurchaseDetail[detailPosition][bv.axad(17936)] = sLotNo;
				dvPurchaseDetail[detailPosition][bv.axad(17979)] = dDate;
				dvPurchaseDetail[detailPosition].EndEdit();
				sItemID = sCode;
				if (FrmMain.pbIsPOSNextLine)
				{
					bNextLine = true;
				}
			}
			// An empty ItemSetDetail is used when the code is not resolved through the multi-unit
			// lookup, so its ItemID stays empty later.
			ItemSetDetail oItemSet = new ItemSetDetail();
			if (string.IsNullOrEmpty(sItemID))
			{
				return;
			}
			// Tries three ways in turn: LookupItem on the code as given, then the ID from
			// FrmMain.GetItemID, then the item from GetItemIDManyUnits. Each fallback replaces
			// sItemID before it is checked again.
			if (string.IsNullOrEmpty(LookupItem(sItemID)))
			{
				sCode = FrmMain.GetItemID(sItemID);
				if (!string.IsNullOrEmpty(sCode))
				{
					sItemID = sCode;
					if (!string.IsNullOrEmpty(LookupItem(sItemID)))
					{
						bNotFound = false;
					}
				}
				else
				{
					oItemSet = FrmMain.GetItemIDManyUnits(sItemID);
					if (!string.IsNullOrEmpty(oItemSet.ItemID))
					{
						sItemID = oItemSet.ItemID;
						if (!string.IsNullOrEmpty(LookupItem(sItemID)))
						{
							bNotFound = false;
						}
					}
				}
			}
			else
			{
				bNotFound = false;
			}
			if (bNotFound)
			{
				// The message shows the last sItemID that was tried, which may be a resolved ID
				// rather than the typed code.
				MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + sItemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			else
			{
				DefaultData(sItemID);
				if (!string.IsNullOrEmpty(oItemSet.ItemID))
				{
					// For a code resolved through a unit set, that set's unit overrides the unit
					// DefaultData wrote.
					dvPurchaseDetail[detailPosition][bv.axad(18387)] = oItemSet.UnitOfMeasure;
					dvPurchaseDetail[detailPosition].EndEdit();
				}
			}
			// A new line is added only for a long scanned code when pbIsPOSNextLine is set,
			// whether or not the item was found.
			if (bNextLine)
			{
				((ColumnView)aawn).UpdateCurrentRow();
				// An empty row is added and committed, and focus moves one row down to column
				// aawo, ready for the next scan.
				this.BindingContext[dvPurchaseDetail].AddNew();
				this.BindingContext[dvPurchaseDetail].EndCurrentEdit();
				aawm.RefreshDataSource();
				((ColumnView)aawn).FocusedColumn = aawo;
				((ColumnView)aawn).FocusedRowHandle = ((ColumnView)aawn).FocusedRowHandle + 1;
				aawm.Focus();
			}
			((ColumnView)aawn).Focus();
		}

		private void itemLookUp_EditValueChanged(object sender, EventArgs e)
		{
			// Acts only when aanm was set by a key press, a click or a closed popup. Otherwise a
			// programmatic value change is ignored.
			if (aanm && !isAdding && !isEditing)
			{
				EditRecord();
			}
			if (!aanm)
			{
				return;
			}
			// aann is cleared so that Validating does not call DefaultData a second time for the same
			// value.
			aann = false;
			CustomGridLookUpEdit cglItem = sender as CustomGridLookUpEdit;
			string sValue = "";
			try
			{
				// A null EditValue throws here and leaves sValue empty.
				sValue = cglItem.EditValue.ToString();
			}
			catch
			{
			}
			((ColumnView)aawn).PostEditor();
			((ColumnView)aawn).CloseEditor();
			((ColumnView)aawn).UpdateCurrentRow();
			// The editor is posted and the row updated first, so DefaultData works on the
			// committed cell value.
			DefaultData(sValue);
			// The key string is sent twice after the row has been filled.
			SendKeys.Send(bv.axad(64415));
			SendKeys.Send(bv.axad(64415));
			// Clearing aanm means the next value change needs new user action before it is
			// processed.
			aanm = false;
		}

		private void itemLookUp_TextChanged(object sender, EventArgs e)
		{
			aann = true;
		}

		private void itemLookUp_Validating(object sender, CancelEventArgs e)
		{
			// Runs only if the text changed after the last time EditValueChanged or
			// ProcessNewValue handled the editor.
			if (!aann)
			{
				return;
			}
			CustomGridLookUpEdit cglItem = sender as CustomGridLookUpEdit;
			string sValue = "";
			try
			{
				sValue = cglItem.EditValue.ToString();
			}
			catch
			{
			}
			// An empty value fills nothing, but aann is still cleared below.
			if (!string.IsNullOrEmpty(sValue))
			{
				((ColumnView)aawn).PostEditor();
				((ColumnView)aawn).CloseEditor();
				((ColumnView)aawn).UpdateCurrentRow();
				DefaultData(sValue);
				SendKeys.Send(bv.axad(64415));
				if (!isAdding && !isEditing)
				{
					EditRecord();
				}
			}
			aann = false;
		}

		private void itemLookUp_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			Control ppw = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
			if (ppw != null)
			{
				// The popup's last size is kept in aano and aanp.
				aano = ppw.Size.Height;
				aanp = ppw.Size.Width;
			}
			// If no user action armed aanm, closing the popup arms it and puts back the text saved
			// in aaom.
			if (aanm)
			{
				return;
			}
			aanm = true;
			CustomGridLookUpEdit cglsTempBranchs = sender as CustomGridLookUpEdit;
			cglsTempBranchs.Text = aaom;
		}

		private void itemLookUp_KeyPress(object sender, KeyPressEventArgs e)
		{
			aanm = true;
		}

		private void itemLookUp_Click(object sender, EventArgs e)
		{
			aanm = true;
		}

		private void itemLookUp_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
		{
			CustomGridLookUpEdit cglItem = sender as CustomGridLookUpEdit;
			string sValue = "";
			try
			{
				sValue = cglItem.EditValue.ToString();
			}
			catch
			{
			}
			// A non-empty value goes through setItemByCode, so a long scanned code can be split.
			// With no value, aanm is cleared when the search text matches an item.
			if (!string.IsNullOrEmpty(sValue))
			{
				setItemByCode(sValue);
				SendKeys.Send(bv.axad(64415));
			}
			else if (!string.IsNullOrEmpty(aazy.SearchText) && !string.IsNullOrEmpty(LookupItem(aazy.SearchText)))
			{
				aanm = false;
			}
			aann = false;
			// The new value is marked as processed by this handler.
			e.Handled = true;
		}

		private void itemLookUp_QueryPopUp(object sender, CancelEventArgs e)
		{
			// With online inventory on, the inventory table is reloaded before the item list
			// opens.
			if (FrmMain.pbIsOnlineInv)
			{
				aamr.GetInventoryPIx(aaqs.Inventory);
			}
		}

		private void dgPurchase_Click(object sender, EventArgs e)
		{
		}

		private void quantityEdit_Leave(object sender, EventArgs e)
		{
			// Reads the typed quantity, sets the amount to quantity times price, and for two item
			// types with no converted quantity fills one from the inventory ratio.
			bool bValid = true;
			double dQty = 0d;
			double dConvertQty = 0d;
			double dRatio = 0d;
			double dPrice = 0d;
			if (!aamx)
			{
				return;
			}
			string sValue = "";
			try
			{
				// Uses the value still in the editor, or else the cell's displayed text when the
				// editor holds nothing.
				sValue = ((ColumnView)aawn).EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(sValue))
			{
				sValue = ((ColumnView)aawn).GetFocusedRowCellDisplayText(aawr).ToString();
			}
			int iRow = detailPosition;
			try
			{
				// TryParse does not throw, so unparsable text leaves dQty at 0 and takes the
				// zeroing branch below.
				double.TryParse(sValue, out dQty);
			}
			catch
			{
				bValid = false;
			}
			try
			{
				dPrice = (double)dvPurchaseDetail[iRow].Row[bv.axad(18361)];
			}
			catch
			{
			}
			try
			{
				dConvertQty = (double)dvPurchaseDetail[iRow].Row[bv.axad(16636)];
			}
			catch
			{
			}
			if (bValid && dQty != 0d)
			{
				if (iRow != -1)
				{
					dvPurchaseDetail[iRow].Row[bv.axad(16602)] = dQty;
					if (dPrice != 0d)
					{
						// For example, a quantity of 3 at a price of 2.5 gives an amount of 7.5,
						// rounded to piDecimal places with the pMRound mode.
						dvPurchaseDetail[iRow].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
					}
					// A converted quantity is derived only for these two types and only when none
					// is set yet.
					if (((dvPurchaseDetail[iRow].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (dvPurchaseDetail[iRow].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145))) && dConvertQty == 0d)
					{
						int iItem = dvInventory.Find(dvPurchaseDetail[iRow].Row[bv.axad(4542)].ToString());
						if (iItem != -1)
						{
							try
							{
								dRatio = (double)dvInventory[iItem][bv.axad(61169)];
							}
							catch
							{
							}
							if (dRatio != 0d)
							{
								// When the row's unit equals the inventory unit, the quantity is
								// multiplied by the ratio, so 3 at a ratio of 12 gives 36.
								// Otherwise it is divided, giving 0.25.
								if (dvPurchaseDetail[iRow][bv.axad(18387)].ToString().Trim() == dvInventory[iItem][bv.axad(18387)].ToString().Trim())
								{
									dvPurchaseDetail[iRow].Row[bv.axad(16636)] = Math.Round(dQty * dRatio, 5);
								}
								else
								{
									dvPurchaseDetail[iRow].Row[bv.axad(16636)] = Math.Round(dQty / dRatio, 5);
								}
							}
						}
					}
				}
			}
			else
			{
				dvPurchaseDetail[iRow].Row[bv.axad(16602)] = 0;
				dvPurchaseDetail[iRow].Row[bv.axad(18336)] = 0;
			}
			// The row is committed and totals recalculated only when the quantity column aawr is
			// not the first visible column.
			if (aawr.VisibleIndex != 0)
			{
				dvPurchaseDetail[iRow].EndEdit();
				CalculateTotals();
			}
			aamx = false;
		}

		private void convertQuantityEdit_Leave(object sender, EventArgs e)
		{
			bool bValid = true;
			double dQty = 0d;
			double dConvertQty = 0d;
			double dRatio = 0d;
			double dPrice = 0d;
			// Unlike the quantity cell, this runs only while isAdding or isEditing is set.
			if ((!isAdding && !isEditing) || !aamx)
			{
				return;
			}
			string sValue = "";
			try
			{
				sValue = ((ColumnView)aawn).EditingValue.ToString();
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(sValue))
			{
				sValue = ((ColumnView)aawn).GetFocusedRowCellDisplayText(aawt).ToString();
			}
			int iRow = detailPosition;
			try
			{
				double.TryParse(sValue, out dConvertQty);
			}
			catch
			{
				bValid = false;
			}
			try
			{
				dQty = (double)dvPurchaseDetail[iRow].Row[bv.axad(16602)];
			}
			catch
			{
			}
			try
			{
				dPrice = (double)dvPurchaseDetail[iRow].Row[bv.axad(18361)];
			}
			catch
			{
			}
			// A quantity already on the row is kept, and a converted quantity of zero changes
			// nothing.
			if (bValid && dConvertQty != 0d && dQty == 0d && iRow != -1)
			{
				if ((dvPurchaseDetail[iRow].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (dvPurchaseDetail[iRow].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
				{
					int iItem = dvInventory.Find(dvPurchaseDetail[iRow].Row[bv.axad(4542)].ToString());
					if (iItem != -1)
					{
						try
						{
							dRatio = (double)dvInventory[iItem][bv.axad(61169)];
						}
						catch
						{
						}
						if (dRatio != 0d)
						{
							// This is the reverse of quantityEdit_Leave. With matching units, 36
							// at a ratio of 12 gives a quantity of 3, and with other units it
							// gives 432.
							if (dvPurchaseDetail[iRow][bv.axad(18387)].ToString().Trim() == dvInventory[iItem][bv.axad(18387)].ToString().Trim())
							{
								dQty = Math.Round(dConvertQty / dRatio, 5);
							}
							else
							{
								dQty = Math.Round(dConvertQty * dRatio, 5);
							}
						}
						dvPurchaseDetail[iRow].Row[bv.axad(16602)] = dQty;
						// Column 18322 gets the same quantity, as addDetailFromPurchase does when
						// it copies from 16602.
						dvPurchaseDetail[iRow].Row[bv.axad(18322)] = dQty;
						if (dPrice != 0d)
						{
							dvPurchaseDetail[iRow].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQty * dPrice), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
				}
				// The converted quantity is stored for every item type, but the quantity is
				// derived only for the two types tested above.
				dvPurchaseDetail[iRow].Row[bv.axad(16636)] = dConvertQty;
				dvPurchaseDetail[iRow].EndEdit();
				CalculateTotals();
			}
			aamx = false;
		}
	}
}
