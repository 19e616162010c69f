/*
 * Handles the POS sales invoice form's events. It saves option and printer choices on close and
 * restores them on load, loads the invoice list and an invoice's detail rows through the shared
 * FrmMain connection, and recomputes invoice totals. Shared flags tie the handlers together: atrz
 * and atry gate EditRecord and the save prompt, atsq marks unsaved changes, and atso and atsp
 * record that the user touched the date picker or a checkbox. Because LoadInvoice clears atso and
 * atsp before filling the controls, the value changes it makes do not count as edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.Skins;



namespace LorveNia
{
	public partial class FrmSalesInvoicePOS : MDIForm
	{
		/// <summary>
		/// Prompts only when atsq is set and atro has rows. With atrz or atry set, the answer
		/// decides between cancelling and saving; otherwise changes are cancelled without asking.
		/// Every path ends with atsi false and atsl true, and atsl lets
		/// cboInvoiceNo_SelectedIndexChanged load invoices again.
		/// </summary>
		private void ConfirmSave()
		{
			if (atsq)
			{
				if (BindingContext[atro].Count > 0)
				{
					if (atrz || atry)
					{
						// Any answer other than No saves the record.
						atui = atrx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
						if (atui == DialogResult.No)
						{
							atsi = false;
							CancelChanges();
						}
						else
						{
							SaveRecord();
						}
					}
					else
					{
						CancelChanges();
					}
				}
			}
			atsi = false;
			atsl = true;
		}

		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText pLorveNiaENum_RefreshToolbarText)
		{
			atrx.RefreshColor(this, pLorveNiaENum_RefreshToolbarText, "");
		}

		/// <summary>
		/// Assigns AliceBlue and then the saved color back, so the parent handles a color change
		/// yet ends with its own color.
		/// </summary>
		private void RefreshParentColor()
		{
			Color backColor = ParentForm.BackColor;
			ParentForm.BackColor = Color.AliceBlue;
			ParentForm.BackColor = backColor;
		}

		/// <summary>
		/// Saves the form state and the sizes of atrr and atrv, then stores the option and printer
		/// choices. It then runs ConfirmSave, clears the edit flags, asks FrmMain to refresh its
		/// menu and toolbar, and disposes the form.
		/// </summary>
		private void FrmSalesInvoicePOS_Closing(object sender, CancelEventArgs e)
		{
			atrx.SaveFormState(this, atsw, atsv);
			atrx.SaveGridSize(this.Text + bv.axad(35129), atrr.Width, atrr.Height);
			atrx.SaveGridSize(this.Text + bv.axad(61085), atrv.Width, atrv.Height);
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			// Only the first checked button of each group is stored. If none is checked the field
			// stays empty, and LoadPrinters then checks no button in that group.
			if (atyz.Checked)
			{
				text = bv.axad(4624);
			}
			else if (atzf.Checked)
			{
				text = bv.axad(18218);
			}
			else if (atzd.Checked)
			{
				text = bv.axad(18216);
			}
			else if (atze.Checked)
			{
				text = bv.axad(18222);
			}
			else if (atzl.Checked)
			{
				text = bv.axad(71484);
			}
			if (atzj.Checked)
			{
				text2 = bv.axad(18220);
			}
			else if (atzk.Checked)
			{
				text2 = bv.axad(64356);
			}
			else if (atzh.Checked)
			{
				text2 = bv.axad(33090);
			}
			else if (atzi.Checked)
			{
				text2 = bv.axad(33088);
			}
			else if (atzm.Checked)
			{
				text2 = bv.axad(499221);
			}
			// The checkbox is always stored as one of two values; LoadPrinters treats anything but
			// the first as unchecked.
			if (atyx.Checked)
			{
				text3 = bv.axad(713924);
			}
			else
			{
				text3 = bv.axad(1282822);
			}
			text4 = atzn.Text;
			text5 = atzp.Text;
			// The settings are joined by a separator into six fields in a fixed order. LoadPrinters reads
			// them back by position, so both methods must keep the same order.
			FrmMain.coConfig.SetValue(bv.axad(553427) + this.Text + bv.axad(1282820), text + bv.axad(553468) + atzc.Text + bv.axad(553468) + text2 + bv.axad(553468) + text3 + bv.axad(553468) + text4 + bv.axad(553468) + text5);
			// ConfirmSave reads atrz, atry and atsq, so it must run before they are reset below.
			ConfirmSave();
			atrz = false;
			atry = false;
			atsq = false;
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSOR;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshParentColor();
			this.Dispose();
		}

		/// <summary>
		/// True saves and false restores the gvDetail and atrq.dn layouts. The registry keys
		/// include the form's Text, so both directions find the same layout only while Text is
		/// unchanged.
		/// </summary>
		private void SaveOrRestoreLayout(bool pbState)
		{
			if (pbState)
			{
				gvDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gvDetail.Name);
				atrq.dn.SaveLayoutToRegistry(bv.axad(36935) + this.Text + bv.axad(1081805));
			}
			else
			{
				gvDetail.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gvDetail.Name);
				atrq.dn.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + bv.axad(1081805));
			}
		}

		/// <summary>
		/// Disables the column header menu items at index 3 and 4; the menu needs at least five
		/// items for this to work.
		/// </summary>
		private void gvDetail_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Column)
			{
				GridViewMenu menu = e.Menu;
				menu.Items[3].Enabled = false;
				menu.Items[4].Enabled = false;
			}
		}

		/// <summary>
		/// Fills both printer lists, then applies the settings written by the Closing handler. If
		/// counting printers throws, num stays 0 and the lists stay empty, but the stored settings
		/// are still applied.
		/// </summary>
		private void LoadPrinters()
		{
			int num = 0;
			try
			{
				num = PrinterSettings.InstalledPrinters.Count;
			}
			catch
			{
			}
			for (int i = 0; i < num; i++)
			{
				atzn.Items.Add(PrinterSettings.InstalledPrinters[i]);
				atzp.Items.Add(PrinterSettings.InstalledPrinters[i]);
			}
			char[] separator = new char[1]
			{
				','
			};
			string text = bv.axad(553427) + this.Text + bv.axad(1282820);
			string value = FrmMain.coConfig.GetValue(text);
			if (!string.IsNullOrEmpty(value))
			{
				string text2 = "";
				string text3 = "";
				string text4 = "";
				string text5 = "";
				string text6 = "";
				// Fields are read by position 0 to 5, so the stored value needs at least six
				// comma-separated fields, or GetValue throws.
				string[] array2 = value.Split(separator);
				text2 = (string)array2.GetValue(0);
				atzc.Text = (string)array2.GetValue(1);
				text3 = (string)array2.GetValue(2);
				text4 = (string)array2.GetValue(3);
				text5 = (string)array2.GetValue(4);
				text6 = (string)array2.GetValue(5);
				// The nested negations work as an else-if chain: the first matching stored value
				// checks its button, and a value matching none leaves the group as designed.
				if (!(text2 == bv.axad(4624)))
				{
					if (!(text2 == bv.axad(18218)))
					{
						if (!(text2 == bv.axad(18216)))
						{
							if (!(text2 == bv.axad(18222)))
							{
								if (text2 == bv.axad(71484))
								{
									atzl.Checked = true;
								}
							}
							else
							{
								atze.Checked = true;
							}
						}
						else
						{
							atzd.Checked = true;
						}
					}
					else
					{
						atzf.Checked = true;
					}
				}
				else
				{
					atyz.Checked = true;
				}
				if (!(text3 == bv.axad(18220)))
				{
					if (!(text3 == bv.axad(64356)))
					{
						if (!(text3 == bv.axad(33090)))
						{
							if (!(text3 == bv.axad(33088)))
							{
								if (text3 == bv.axad(499221))
								{
									atzm.Checked = true;
								}
							}
							else
							{
								atzi.Checked = true;
							}
						}
						else
						{
							atzh.Checked = true;
						}
					}
					else
					{
						atzk.Checked = true;
					}
				}
				else
				{
					atzj.Checked = true;
				}
				if (text4 == bv.axad(713924))
				{
					atyx.Checked = true;
				}
				else
				{
					atyx.Checked = false;
				}
				// FindStringExact gives -1 for a printer that is no longer installed, which clears
				// that selection.
				atzn.SelectedIndex = atzn.FindStringExact(text5);
				atzp.SelectedIndex = atzp.FindStringExact(text6);
			}
		}

		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (tabMain.SelectedIndex)
			{
			case 0:
				// While atrz or atry is set, only save and restore stay enabled; otherwise the
				// toolbar state kept in atrl is applied.
				if (atrz || atry)
				{
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
				}
				else
				{
					RefreshToolbar(atrl);
				}
				break;
			case 1:
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint);
				// Tab 1 reloads the list every time it is shown, for FrmMain.pdDate.
				LoadInvoiceList(FrmMain.pdDate.Date);
				break;
			}
			ShowRecordCount();
		}

		private void ShowRecordCount()
		{
			switch (tabMain.SelectedIndex)
			{
			case 0:
				FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + atvq.Count.ToString(FrmMain.pszNumberF);
				break;
			case 1:
				FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + atwp.Count.ToString(FrmMain.pszNumberF);
				break;
			}
		}

		/// <summary>
		/// Sets the location, date and a true flag on atpo, loads its reader into Sales1, and then
		/// shows the summed expression in atwu. The connection is opened only if it is closed. Load
		/// errors are swallowed, which leaves Sales1 empty or partly filled.
		/// </summary>
		private void LoadInvoiceList(DateTime pdDate)
		{
			int count = atwp.Count;
			if (count > 0)
			{
				atvt.Sales1.Clear();
			}
			atpo.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
			atpo.Parameters[bv.axad(36750)].Value = pdDate;
			atpo.Parameters[bv.axad(57337)].Value = true;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				atvt.Sales1.Load(atpo.ExecuteReader());
			}
			catch
			{
			}
			// Reached even when the load failed, so the shared connection is always closed here.
			FrmMain.ConnectionStd.Close();
			double num = 0.0;
			// Compute runs over the whole table with an empty filter. It is guarded by the count
			// because Compute over no rows returns DBNull, which the double cast cannot take.
			if (atwp.Count > 0)
			{
				num = (double)atwp.Table.Compute(bv.axad(1282878), "");
			}
			atwu.Text = num.ToString(bv.axad(18363));
			atrx.GridColumnWidth(atxb, atwq, 3, atwp.Count);
		}

		/// <summary>
		/// Resets the interaction flags, shows the current atvq row's dates, and reloads
		/// SalesDetail for pszInvID. It then recalculates totals, accepts changes, sorts the rows,
		/// and fills the serials and compound lines.
		/// </summary>
		private void LoadInvoice(string pszInvID)
		{
			Cursor current = Cursors.WaitCursor;
			Cursor.Current = current;
			// With atso and atsp cleared, the date and checkbox handlers skip EditRecord while the
			// controls are filled below.
			atso = false;
			atsp = false;
			atsq = false;
			atsn = false;
			int position = BindingContext[atvq].Position;
			try
			{
				dtpInvoiceDate.Value = (DateTime)atvq[position][bv.axad(4334)];
				atxp.Value = (DateTime)atvq[position][bv.axad(50154)];
				// atwy gets only the date part of atxp.
				atwy.Value = atxp.Value.Date;
			}
			catch
			{
			}
			// With no current row (-1), the date reads above fail silently and the detail is not
			// reloaded.
			if (position != -1)
			{
				try
				{
					atvt.SalesDetail.Clear();
				}
				catch
				{
				}
				atpn.Parameters[bv.axad(18031)].Value = pszInvID;
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				try
				{
					atvt.SalesDetail.Load(atpn.ExecuteReader());
				}
				catch
				{
				}
				FrmMain.ConnectionStd.Close();
				int count = BindingContext[atro].Count;
				if (count > 0)
				{
					CalculateTotals();
					// Accepted after CalculateTotals, so values it writes into the rows count as
					// the loaded state and not as pending edits.
					atro.Table.AcceptChanges();
					atro.Sort = bv.axad(36886);
					auek();
				}
				// atsu skips ClearPaymentFields for one load only and is cleared afterwards.
				if (!atsu)
				{
					ClearPaymentFields();
				}
				FillSerialsFromDetail(pszInvID);
				LoadCompoundLines(pszInvID);
				atsu = false;
			}
			Cursor.Current = Cursors.Default;
		}

		private void cboInvoiceNo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Loads only after ConfirmSave has set atsl and only when the list has rows, using the
			// trimmed id of the current row.
			if (atsl && atvq.Count > 0)
			{
				LoadInvoice(atvq[BindingContext[atvq].Position][bv.axad(18031)].ToString().Trim());
			}
		}

		private void ClearTotals()
		{
			int i = 0;
			// Zero is formatted with the same format string the totals use, so cleared fields look
			// like computed ones.
			string text = i.ToString(bv.axad(18363));
			atzz.Text = text;
			atwj.Text = text;
			atww.Text = text;
			atyb.Text = text;
			atyk.Text = text;
			atyl.Text = text;
			atya.Text = "";
		}

		private void cboInvoiceNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			char keyChar = e.KeyChar;
			if (keyChar == '\r')
			{
				// Enter goes to column auac of the first grid row while editing; otherwise it
				// sends a key sequence.
				if (atrz || atry)
				{
					gvDetail.FocusedColumn = auac;
					gvDetail.FocusedRowHandle = 0;
					gcDetail.Focus();
				}
				else
				{
					System.Windows.Forms.SendKeys.Send(bv.axad(97872));
				}
			}
			else if (atrz && !string.IsNullOrEmpty(attm))
			{
				atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				e.Handled = true;
			}
		}

		private void aucf(object sender, EventArgs e)
		{
			if ((atry || atrz) && atsi)
			{
				ConfirmSave();
			}
		}

		/// <summary>
		/// Rejects a blank code and one that CheckExisting reports as used. A new code is written
		/// into the current atvq row only while attm is empty, together with employee, location and
		/// defaults. atsh is then set so Validating stops calling this method.
		/// </summary>
		private void AssignInvoiceCode()
		{
			string text = cboInvoiceNo.Text.Trim();
			if (!string.IsNullOrEmpty(text))
			{
				if (!atrx.CheckExisting(4, text))
				{
					if (string.IsNullOrEmpty(attm))
					{
						attm = text;
						atrp = (DataRowView)BindingContext[atvq].Current;
						atrp.BeginEdit();
						atrp[bv.axad(4345)] = text;
						atrp[bv.axad(18031)] = text;
						atrp[bv.axad(20014)] = FrmMain.psEmployee_id;
						atrp[bv.axad(20400)] = FrmMain.pszLocation;
						atrp[bv.axad(16512)] = 0;
						atrp[bv.axad(113920)] = false;
						atrp.EndEdit();
						atwm.Text = attn;
						atrx.SaveLastNumberLo(1, text);
						atsh = true;
						comboBox12.SelectedIndex = 0;
					}
				}
				else
				{
					atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
					cboInvoiceNo.Select();
					// On a duplicate, row attd gets atuh as returned by atrx.AddNumber, and attm
					// is cleared so the next validation tries again.
					atuh = atrx.AddNumber(atuh);
					atvq[attd][bv.axad(4345)] = atuh;
					BindingContext[atvq].Position = attd;
					attm = string.Empty;
				}
			}
			else
			{
				atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Code_can_not_be_blank);
				cboInvoiceNo.Select();
			}
		}

		private void cboInvoiceNo_Validating(object sender, CancelEventArgs e)
		{
			// Runs only while atrz is set and no code has been assigned yet.
			if (atrz && !atsh)
			{
				AssignInvoiceCode();
			}
		}

		private void Input_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any key except Enter or Esc, pressed outside atrz and atry, starts editing and marks
			// the record changed.
			if (!atrz && !atry && e.KeyChar != '\r' && e.KeyChar != '\u001b')
			{
				EditRecord();
				atsq = true;
			}
		}

		private void Input_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete starts editing like a typed key. Down or Enter move focus forward and Up
			// moves it back; Delete while atrz is set does nothing.
			bool flag = !atry && e.KeyCode == Keys.Delete;
			if (!atrz && flag)
			{
				EditRecord();
				atsq = true;
			}
			else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
			{
				ProcessTabKey(true);
			}
			else if (e.KeyCode == Keys.Up)
			{
				ProcessTabKey(false);
			}
		}

		private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!atrz && !atry && e.KeyChar != '\r' && e.KeyChar != '\u001b')
			{
				EditRecord();
				atsq = true;
			}
		}

		private void aucl(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Return)
			{
				System.Windows.Forms.SendKeys.Send(bv.axad(64415));
			}
			// Any key marks atso, so later date changes count as the user's edits.
			atso = true;
		}

		private void comboBox12_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the first item moves to the grid; any other key, or Enter on another item,
			// sends the key sequence.
			if (e.KeyCode == Keys.Return && comboBox12.SelectedIndex == 0)
			{
				gcDetail.Focus();
			}
			else
			{
				System.Windows.Forms.SendKeys.Send(bv.axad(64415));
			}
			atso = true;
		}

		private void dtpInvoiceDate_ValueChanged(object sender, EventArgs e)
		{
			// Requires atso, so only changes after the user has touched the picker start editing.
			if (!atrz && !atry && atso)
			{
				EditRecord();
				atsq = true;
			}
		}

		private void dtpInvoiceDate_MouseDown(object sender, MouseEventArgs e)
		{
			atso = true;
		}

		private void dtpInvoiceDate_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Return)
			{
				ProcessTabKey(true);
			}
			else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && !atrz && !atry)
			{
				EditRecord();
				atsq = true;
			}
			atso = true;
		}

		private void dtpInvoiceDate_DropDown(object sender, EventArgs e)
		{
			atso = true;
		}

		private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			var control = (CheckBox)sender;
			if (e.KeyChar == '\r')
			{
				ProcessTabKey(true);
			}
			atsp = true;
		}

		private void CheckBox_MouseDown(object sender, MouseEventArgs e)
		{
			atsp = true;
		}

		/// <summary>
		/// EditRecord runs only for a user-caused change (atsp) outside atrz and atry, but atsq is
		/// set for every change. Totals are recomputed on user changes because checkBox1 chooses
		/// the tax formula.
		/// </summary>
		private void CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!atrz && (!atry && atsp))
			{
				EditRecord();
			}
			atsq = true;
			if (atsp)
			{
				CalculateTotals();
			}
		}

		private void CheckBox_GotFocus(object sender, EventArgs e)
		{
			var control = (CheckBox)sender;
			control.BackColor = Color.AntiqueWhite;
		}

		private void CheckBox_LostFocus(object sender, EventArgs e)
		{
			var control = (CheckBox)sender;
			control.BackColor = atrn;
		}

		/// <summary>
		/// Clears atvp's filter so Find searches every row, looks up the current detail row's item,
		/// and refills atuq with its two units. An item that is not found passes two empty strings.
		/// </summary>
		private void LoadItemUnits()
		{
			string unit = "";
			string text = "";
			int position = BindingContext[atro].Position;
			atvp.RowFilter = "";
			int num = atvp.Find(atro[position][bv.axad(4542)].ToString().Trim());
			if (num != -1)
			{
				unit = atvp[num][bv.axad(18387)].ToString().Trim();
				text = atvp[num][bv.axad(58779)].ToString().Trim();
			}
			atuq.Clear();
			FrmMain.SetComboBoxDataUN(unit, atuq);
			FrmMain.SetComboBoxDataUN(text, atuq);
		}

		/// <summary>
		/// Same lookup as LoadItemUnits, returning another column, or "" when the key is not found.
		/// </summary>
		private string aucx(string pszSearch)
		{
			DataView view = atvp;
			string text = "";
			view.RowFilter = text;
			int num = atvp.Find(pszSearch);
			string result = "";
			if (num != -1)
			{
				result = atvp[num][bv.axad(4525)].ToString().Trim();
			}
			return result;
		}

		/// <summary>
		/// Returns early when the first row's item is blank. Otherwise it removes rows with an
		/// empty item, sums amounts and discounts, computes tax per row, and applies the header
		/// discount and the atyk percentage to give atte.
		/// </summary>
		private void CalculateTotals()
		{
			string item = "";
			int count = atro.Count;
			if (count > 0)
			{
				item = atro[0][bv.axad(4542)].ToString().Trim();
				if (string.IsNullOrEmpty(item))
				{
					return;
				}
			}
			atsn = false;
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			atte = 0.0;
			attf = 0.0;
			attg = 0.0;
			atth = 0.0;
			double num5 = 0.0;
			double num6 = 0.0;
			double num10;
			for (int i = 0; i < atro.Count; i++)
			{
				item = atro[i][bv.axad(4542)].ToString();
				if (string.IsNullOrEmpty(item))
				{
					BindingContext[atro].RemoveAt(i);
					// Removing a row shifts indices, so the scan restarts from 0 until no blank
					// row remains.
					i = -1;
				}
			}
			for (int i = 0; i < atro.Count; i++)
			{
				num5 = 0.0;
				num10 = 0.0;
				num6 = 0.0;
				num2 = 0.0;
				num3 = 0.0;
				try
				{
					num5 = (double)atro[i][bv.axad(18336)];
				}
				catch
				{
				}
				try
				{
					num3 = (double)atro[i][bv.axad(16555)];
				}
				catch
				{
				}
				try
				{
					num6 = (double)atro[i][bv.axad(17250)];
				}
				catch
				{
				}
				// A row without a rate uses attk.
				if (num6 == 0.0)
				{
					num6 = attk;
				}
				if (num5 != 0.0)
				{
					atte += num5;
					attf += num3;
					if (num6 != 0.0)
					{
						if (checkBox1.Checked)
						{
							num10 = Math.Round(num5 * num6 / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
						}
						else
						{
							double num11 = num5;
							num10 = Math.Round(num11 - num11 / (1.0 + num6 / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
						}
						// Checked means tax on top: 100 at 10% gives 10. Unchecked means tax
						// included: 110 at 10% gives 110 - 110/1.1 = 10.
						if (checkBox1.Checked)
						{
							num10 = Convert.ToDouble(Math.Round(Convert.ToDecimal((num5 - num3) * num6 / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
						}
						else
						{
							double num12 = num5 - num3;
							num10 = Convert.ToDouble(Math.Round(Convert.ToDecimal(num12 - num12 / (1.0 + num6 / 100.0)), FrmMain.piDecimal, FrmMain.pMRound));
						}
					}
					atth += num10;
					if (atrz || atry)
					{
						atro[i][bv.axad(17172)] = num10;
						atro[i].EndEdit();
					}
				}
			}
			// Tax is added to the total only when it is charged on top.
			if (checkBox1.Checked)
			{
				atte += atth;
			}
			try
			{
				num = double.Parse(atwj.Text);
			}
			catch
			{
			}
			try
			{
				num4 = double.Parse(atww.Text);
			}
			catch
			{
			}
			// A non-zero percentage in atwj overrides the amount in atww: atte 200 at 5% gives 10.
			if (num != 0.0)
			{
				num4 = Math.Round(atte * num / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
				atww.Text = num4.ToString(bv.axad(18363));
				atww.Refresh();
			}
			attf += num4;
			atte -= num4;
			// After a header discount, tax is recomputed at attk on the discounted net. If attk is
			// 0, every row's tax and rate are set to 0.
			if (num4 > 0.0)
			{
				num6 = attk;
				if (checkBox1.Checked)
				{
					atte -= atth;
					atth = Convert.ToDouble(Math.Round(Convert.ToDecimal((atte - attf + num4) * num6 / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
					atte += atth;
				}
				else
				{
					double num13 = atte - attf + num4;
					atth = Convert.ToDouble(Math.Round(Convert.ToDecimal(num13 - num13 / (1.0 + num6 / 100.0)), FrmMain.piDecimal, FrmMain.pMRound));
				}
				if (num6 == 0.0)
				{
					for (int j = 0; j < atro.Count; j++)
					{
						atro[j][bv.axad(17172)] = 0;
						atro[j][bv.axad(17250)] = 0;
						atro[j].EndEdit();
					}
				}
			}
			try
			{
				num2 = double.Parse(atyk.Text);
			}
			catch
			{
			}
			try
			{
				attg = double.Parse(atyl.Text);
			}
			catch
			{
			}
			// A non-zero atyk percentage recomputes attg from atte; otherwise attg keeps the
			// amount typed in atyl.
			if (num2 != 0.0)
			{
				attg = Math.Round(atte * num2 / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
				atyl.Text = attg.ToString(bv.axad(18363));
				atyl.Refresh();
			}
			atte += attg;
			atzz.Text = atte.ToString(bv.axad(18363));
			for (int i = 0; i < atro.Count; i++)
			{
				double num7 = 0.0;
				double num8 = 0.0;
				item = "";
				try
				{
					num7 = (double)atro[i][bv.axad(16602)];
				}
				catch
				{
				}
				// For a row with the matching type and a positive quantity, each row linked to its
				// item gets quantity times its own factor and the row's 18279 value.
				if (atro[i][bv.axad(33108)].ToString().Trim() == bv.axad(18216) && num7 > 0.0)
				{
					item = atro[i][bv.axad(4542)].ToString();
					for (int j = 0; j < atro.Count; j++)
					{
						if (atro[j][bv.axad(33428)].ToString().Trim() != item)
						{
							continue;
						}
						try
						{
							num8 = (double)atro[j][bv.axad(53563)];
						}
						catch
						{
							num8 = 0.0;
						}
						if (num8 > 0.0)
						{
							atro[j][bv.axad(16602)] = num7 * num8;
							atro[j][bv.axad(18279)] = atro[i][bv.axad(18279)];
							atro[j].EndEdit();
						}
					}
				}
			}
			atzz.Text = atte.ToString(bv.axad(18363));
			atwj.Refresh();
			atww.Refresh();
			atyk.Refresh();
			atyl.Refresh();
			gcDetail.RefreshDataSource();
		}
	}
}
