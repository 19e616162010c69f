// FrmSalesDCNote's constructor and the methods and handlers that its other files and its designer
// call: most pass the call on to the member that does the work.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using System;
	using System.Data.Odbc;
	using System.Windows.Forms;

	public partial class FrmSalesDCNote
	{
		public FrmSalesDCNote()
		{
			this.zwh();
			// The designed size, which the sizing code scales from.
			this.zno = this.Width;
			this.znn = this.Height;
			this.LoadLabel();
			// The skin colour: its change arms the toolbar step, which acts on every second change of the colour.
			this.BackColor = FrmMain.pcSkillColor;
		}

		private void Form_Load(object sender, EventArgs e) { this.FrmSalesDCNote_Load(sender, e); }
		private void Form_Activated(object sender, EventArgs e) { this.FrmSalesDCNote_Activated(sender, e); }
		private void Form_Shown(object sender, EventArgs e) { this.FrmInvoice_Shown(sender, e); }

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void RunFunUpdateRefreshToolbarText(RefreshToolbarText value) { this.funUpdateRefreshToolbarText(value); }

		/// <summary>A failed save step: its message is shown.</summary>
		private void zyu(string message)
		{
			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>A new note's number may not exist yet (CheckChangeCode, which also keeps it as the
		/// last number taken).</summary>
		private bool RunCheckChangeCode() { return this.CheckChangeCode(); }

		/// <summary>On closing: the grids' layouts are saved.</summary>
		private void RunSaveRestoreGridLayout(bool value) { this.SaveRestoreGridLayout(value); }
		/// <summary>Prints (znl) or previews the current note with the report chosen in zst; the report
		/// is made again only when another one was chosen, and the choice is kept as the last one.</summary>
		private void zzb()
		{
			if (this.zst.SelectedIndex == -1)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			if (this.zwe != this.zst.Text)
			{
				this.zwe = this.zst.Text;
				this.zmw.SaveLastReport(this.Text + "ReportName", this.zst.Text);
				this.zlu = new DevExpress.XtraReports.UI.XtraReport();
				this.zmw.CreateReport(this.zlu, int.Parse(this.zst.SelectedValue.ToString()));
			}
			this.FillReportRows();
			this.zlu.DataSource = this.zrn;
			DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(this.zlu);
			tool.Report.CreateDocument(false);
			if (this.znl)
			{
				Cursor.Current = Cursors.Default;
				tool.PrintDialog();
			}
			else
			{
				tool.ShowPreviewDialog();
			}
			tool.Dispose();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>After a new note, a cancel and the load: the totals start at zero.</summary>
		private void RunClearTotals() { this.ClearTotals(); }
		/// <summary>The totals (zns, znu, znv) taken again from the lines.</summary>
		private void RunCalculateTotal() { this.CalculateTotal(); }
		/// <summary>At the save, once the note's total is kept (znt) and the rate made non-zero: the totals
		/// taken again in the home currency (.FieldEvents's ReCalculateTotal, converted by zny).</summary>
		private void RunReCalculateTotal() { this.ReCalculateTotal(); }
		/// <summary>The note's ledger lines that zyj builds and zyk writes: account, its name, debit, credit.</summary>
		private System.Data.DataTable journalLines;
		/// <summary>At the save, once the totals are in the home currency (RunReCalculateTotal) and before the transaction:
		/// the note's ledger lines. The lines' net amounts (r less U, times the rate zny) are summed per line
		/// account (a line without one goes to the default sales account zod), and the first account
		/// takes the gap to the note's net (zns less znv, which holds the additional amounts) so the lines
		/// balance; the VAT (znv) goes to the tax account (zoe) and the total (zns) to the note's account
		/// (which the save has set, else zof). The customer's line goes on the credit side and
		/// the sales and VAT lines on the debit side; a negative amount swaps the sides.</summary>
		private void zyj()
		{
			this.journalLines = new System.Data.DataTable();
			this.journalLines.Columns.Add("Account", typeof(string));
			this.journalLines.Columns.Add("AccountName", typeof(string));
			this.journalLines.Columns.Add("Debit", typeof(double));
			this.journalLines.Columns.Add("Credit", typeof(double));
			int position = this.BindingContext[this.zpu].Position;
			if (position == -1)
			{
				return;
			}
			System.Collections.Generic.List<string> accounts = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<double> amounts = new System.Collections.Generic.List<double>();
			double sum = 0.0;
			for (int i = 0; i < this.zmu.Count; i++)
			{
				double amount = 0.0;
				double discount = 0.0;
				try { amount = (double)this.zmu[i]["r"]; } catch { }
				try { discount = (double)this.zmu[i]["U"]; } catch { }
				double net = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * this.zny), FrmMain.piDecimal, FrmMain.pMRound));
				string account = this.zmu[i][bv.axad(19815)].ToString().Trim();
				if (string.IsNullOrEmpty(account))
				{
					account = this.zod;
				}
				int index = accounts.IndexOf(account);
				if (index == -1)
				{
					accounts.Add(account);
					amounts.Add(net);
				}
				else
				{
					amounts[index] += net;
				}
				sum += net;
			}
			if (accounts.Count == 0)
			{
				accounts.Add(this.zod);
				amounts.Add(0.0);
			}
			amounts[0] = Convert.ToDouble(Math.Round(Convert.ToDecimal(amounts[0] + (this.zns - this.znv) - sum), FrmMain.piDecimal, FrmMain.pMRound));
			string customer = this.zpu[position][bv.axad(20189)].ToString().Trim();
			if (string.IsNullOrEmpty(customer))
			{
				customer = this.zof;
			}
			for (int i = 0; i < accounts.Count; i++)
			{
				this.AddJournalLine(accounts[i], amounts[i], 0.0);
			}
			if (this.znv != 0.0)
			{
				this.AddJournalLine(this.zoe, this.znv, 0.0);
			}
			this.AddJournalLine(customer, 0.0, this.zns);
		}
		/// <summary>One ledger line; a negative amount goes to the other side.</summary>
		private void AddJournalLine(string account, double debit, double credit)
		{
			if (debit < 0.0 || credit < 0.0)
			{
				double swap = -debit;
				debit = -credit;
				credit = swap;
			}
			this.journalLines.Rows.Add(account, FrmMain.GetAccountName(account), debit, credit);
		}
		/// <summary>When accounts are updated (FrmMain.pbIsUpdateAC), inside the open transaction: the
		/// ledger lines that zyj built are written through zmf, the ledger insert command (SetInsertCommand):
		/// the form's code, the account date, the account and its name, the remark, debit and credit, the
		/// note's number (zoj) and the note's two codes. A failed line stops the save (znd).</summary>
		private void zyk()
		{
			int position = this.BindingContext[this.zpu].Position;
			if ((this.journalLines == null) || (position == -1))
			{
				return;
			}
			for (int i = 0; (i < this.journalLines.Rows.Count) && this.znd; i++)
			{
				System.Data.DataRow line = this.journalLines.Rows[i];
				try
				{
					this.zmf.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
					this.zmf.Parameters[bv.axad(61266)].Value = bv.axad(29791);
					this.zmf.Parameters[bv.axad(49763)].Value = this.zrm.Value.Date;
					this.zmf.Parameters[bv.axad(61259)].Value = line["Account"];
					this.zmf.Parameters[bv.axad(61249)].Value = line["AccountName"];
					this.zmf.Parameters[bv.axad(61311)].Value = this.zrt.Text;
					this.zmf.Parameters[bv.axad(61281)].Value = line["Debit"];
					this.zmf.Parameters[bv.axad(61289)].Value = line["Credit"];
					this.zmf.Parameters[bv.axad(42904)].Value = this.zoj;
					this.zmf.Parameters[bv.axad(20400)].Value = this.zpu[position][bv.axad(20400)];
					this.zmf.Parameters[bv.axad(18393)].Value = this.zpu[position][bv.axad(18393)];
					this.zmf.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
					this.zmf.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					this.znd = false;
					this.zyu(ex.Message);
				}
			}
		}
		/// <summary>Adds amount to the customer's balances: the current period's column and the two
		/// other balances of the account's row, inside the open transaction; nothing is written when
		/// the account has no row.</summary>
		private void zyl(double amount, string account)
		{
			double balance1 = 0.0;
			double balance2 = 0.0;
			double periodBalance = 0.0;
			int logId = 0;
			bool found = false;
			string periodColumn = bv.axad(51013) + FrmMain.GetAccountPeriod(this.zrm.Value).ToString();
			using (OdbcCommand select = new OdbcCommand(bv.axad(61214) + periodColumn + bv.axad(61244) + account.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791), FrmMain.ConnectionStd, FrmMain.pTransaction))
			{
				try
				{
					using (OdbcDataReader reader = select.ExecuteReader())
					{
						if (reader.Read())
						{
							double.TryParse(reader[bv.axad(51068)].ToString(), out balance1);
							double.TryParse(reader[bv.axad(51048)].ToString(), out balance2);
							double.TryParse(reader[periodColumn].ToString(), out periodBalance);
							int.TryParse(reader[bv.axad(36886)].ToString(), out logId);
							found = true;
						}
					}
				}
				catch (Exception ex)
				{
					this.znd = false;
					this.zyu(ex.Message);
					return;
				}
			}
			if (!found)
			{
				return;
			}
			using (OdbcCommand update = new OdbcCommand(bv.axad(61405) + periodColumn + bv.axad(61424), FrmMain.ConnectionStd, FrmMain.pTransaction))
			{
				update.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10).Value = FrmMain.psEmployee_id;
				update.Parameters.Add(bv.axad(51013), OdbcType.Double).Value = amount + periodBalance;
				update.Parameters.Add(bv.axad(51068), OdbcType.Double).Value = amount + balance1;
				update.Parameters.Add(bv.axad(51048), OdbcType.Double).Value = amount + balance2;
				update.Parameters.Add(bv.axad(36750), OdbcType.DateTime).Value = FrmMain.pdTimeStamp;
				update.Parameters.Add(bv.axad(36886), OdbcType.Int).Value = logId;
				try
				{
					update.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					this.znd = false;
					this.zyu(ex.Message);
				}
			}
		}
		/// <summary>After a save and on the list page: the four totals (ztp, zto, ztn, ztm) shown
		/// again in the screen's number format (as ClearTotals writes them); a box that does not
		/// parse shows 0.</summary>
		private void zys()
		{
			foreach (Control box in new Control[] { this.ztp, this.zto, this.ztn, this.ztm })
			{
				double value;
				if (!double.TryParse(box.Text, out value)) value = 0d;
				box.Text = value.ToString(FrmMain.pszNumberF);
			}
		}
		/// <summary>The note's number was changed while the note is being added or edited: its changes are
		/// saved or dropped first (CheckPendingChanges).</summary>
		private void RunCheckPendingChanges() { this.CheckPendingChanges(); }
		/// <summary>A key in browse mode: the record goes into edit mode.</summary>
		private void RunEditRecord() { this.EditRecord(); }
		/// <summary>The address source chosen in zrv (five entries): the note's address and contact columns
		/// are taken from it: 0 copies the chosen customer's row (zpv, the customer combo's list), 1 to 4
		/// read the customer's row of the source. A note in browse mode goes into edit mode first.</summary>
		private void zyt(int index)
		{
			int customer = this.BindingContext[this.zpv].Position;
			if ((customer == -1) || (this.BindingContext[this.zpu].Position == -1) || (index < 0) || (index > 4))
			{
				return;
			}
			if (!this.zmy && !this.zmx)
			{
				this.RunEditRecord();
			}
			int[] targets = { 20372, 20449, 20466, 20431, 20443, 20277, 20225 };
			int[][] sources =
			{
				new int[] { 64258, 64318, 64308, 64290, 64292, 64464, 64452 },
				new int[] { 59306, 59308, 58970, 58960, 58954, 58957, 59002 },
				new int[] { 59072, 59130, 59120, 59118, 59104, 59035, 59024 },
				new int[] { 57630, 57616, 57614, 57604, 57662, 57649, 57646 },
				new int[] { 57780, 57774, 57764, 57426, 57428, 57423, 57412 },
			};
			int[] statements = { 0, 637945, 637521, 637481, 637569 };
			System.Data.DataRowView note = (System.Data.DataRowView)this.BindingContext[this.zpu].Current;
			if (index == 0)
			{
				for (int i = 0; i < targets.Length; i++)
				{
					note[bv.axad(targets[i])] = this.zpv[customer][bv.axad(sources[0][i])];
				}
			}
			else
			{
				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				using (OdbcCommand command = new OdbcCommand(bv.axad(statements[index]) + this.zpv[customer][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791), FrmMain.ConnectionStd))
				{
					try
					{
						using (OdbcDataReader reader = command.ExecuteReader())
						{
							if (reader.Read())
							{
								for (int i = 0; i < targets.Length; i++)
								{
									note[bv.axad(targets[i])] = reader[bv.axad(sources[index][i])];
								}
							}
						}
					}
					catch (Exception ex)
					{
						this.zyu(ex.Message);
					}
				}
				FrmMain.ConnectionStd.Close();
			}
			note.EndEdit();
			this.znf = true;
		}
		/// <summary>At the end of the load: the report last used is selected again.</summary>
		private void RunSelectLastReport() { this.SelectLastReport(); }

		// Designer handlers that pass the call on to the handlers of the same controls and events (grid
		// menus, closing, resize, the tab control, the check boxes, the date pickers' and text boxes' keys,
		// the number combo's validation, the sales-order number button).
		private void DetailView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { this.GridView_PopupMenuShowing(sender, e); }
		private void detailGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { this.GridView_GroupPanelMenuShowing(sender, e); }
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e) { this.FormClosingHandler(sender, e); }
		// ResizeEnd: the tab control shows again after the size handler hid it.
		private void Form_ResizeEnd(object sender, System.EventArgs e) { this.FrmInvoice_Load(sender, e); }
		private void TabControl_Click(object sender, System.EventArgs e) { this.RefreshButtonStatus(sender, e); }
		private void CheckBoxes_Enter(object sender, System.EventArgs e) { this.CheckBox_GotFocus(sender, e); }
		private void CheckBoxes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.CheckBox_KeyPress(sender, e); }
		private void CheckBoxes_Leave(object sender, System.EventArgs e) { this.CheckBox_Leave(sender, e); }
		private void CheckBoxes_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.CheckBox_MouseDown(sender, e); }
		private void DatePicker_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.EnforceEnterAsTab(sender, e); }
		private void TextField_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.TextBoxMoveField_KeyDown(sender, e); }
		private void txt_refnbr_Validating(object sender, System.ComponentModel.CancelEventArgs e) { this.CodeComboBox_Validating(sender, e); }
		private void bAddSONbr_Click(object sender, System.EventArgs e) { this.btnAdd7_Click(sender, e); }
		private void txt_refnbr_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.Grid_KeyPress(sender, e); }

		// Designer handlers of the amount, total and number boxes; textUserId_KeyDown is the number box's
		// keys (EnforceEnterAsTab: F5 gives its missing numbers).
		private void TextField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.AmountTextBox_KeyPress(sender, e); }
		private void Combo_SelectedIndexChanged(object sender, System.EventArgs e) { this.TotalGrid_LostFocus(sender, e); }
		private void Combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.TotalGrid_KeyDown(sender, e); }
		private void ComboOrDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.MoneyTextBox_KeyPress(sender, e); }
		private void Combo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.TotalGrid_MouseDown(sender, e); }
		private void UserField_Validated(object sender, System.EventArgs e) { this.NumberTextBox_Leave(sender, e); }
		private void cboCreatedBy_SelectedIndexChanged(object sender, System.EventArgs e) { this.ReportNameSelectedIndexChanged(sender, e); }
		private void txtId_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.ExchangeRateTextBox_KeyPress(sender, e); }
		private void txtId_Validated(object sender, System.EventArgs e) { this.ExchangeRateTextBox_Enter(sender, e); }
		/// <summary>The currency was chosen by the user (the combo has the focus): a note in browse mode goes
		/// into edit mode, and the rate (zny) is the currency's selling rate on the working date, 1 when it
		/// has none, shown in the rate box beside the combo (txtId, which ExchangeRateTextBox_Enter reads
		/// back).</summary>
		private void cboCurrencyId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.zne || !this.cboCurrencyId.Focused || (this.cboCurrencyId.SelectedValue == null))
			{
				return;
			}
			if (!this.zmy && !this.zmx)
			{
				this.RunEditRecord();
			}
			this.znf = true;
			this.zny = FrmMain.GetSellingRate(this.cboCurrencyId.SelectedValue.ToString(), DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
			if (this.zny == 0)
			{
				this.zny = 1;
			}
			this.txtId.Text = this.zny.ToString();
		}
		/// <summary>bRefresh, on the list page (zse) beside its date range (dtpTranFromDate,
		/// dtpTranToDate): the list is read again for the range (both days cut to midnight, the end one
		/// day later so the whole last day is in). The commands are the two that InitCommands sets up
		/// with those parameters (zmm, zml): the first gives the list's rows (zsi's table SalesR), the
		/// second their lines (SalesDetailR). The record count is shown again (ChangeLabelText).</summary>
		private void bRefresh_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			DateTime fromDate = DateTime.Parse(this.dtpTranFromDate.Value.ToShortDateString());
			DateTime toDate = DateTime.Parse(this.dtpTranToDate.Value.ToShortDateString()).AddDays(1);
			this.zmm.Parameters[bv.axad(17551)].Value = fromDate;
			this.zmm.Parameters[bv.axad(17541)].Value = toDate;
			this.zml.Parameters[bv.axad(17551)].Value = fromDate;
			this.zml.Parameters[bv.axad(17541)].Value = toDate;
			try
			{
				if (this.zpy.SalesDetailR.Rows.Count > 0) this.zpy.SalesDetailR.Clear();
				if (this.zpy.SalesR.Rows.Count > 0) this.zpy.SalesR.Clear();
			}
			catch
			{
			}
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				this.zpy.SalesR.Load(this.zmm.ExecuteReader());
			}
			catch
			{
			}
			try
			{
				this.zpy.SalesDetailR.Load(this.zml.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			this.ChangeLabelText();
			Cursor.Current = Cursors.Default;
		}
		// FrmMain signals a toolbar command by setting the active screen's BackColor: the toolbar handler.
		private void Form_BackColorChanged(object sender, System.EventArgs e) { this.ToolbarAction(sender, e); }
		// Move: the delayed show of the tab control (.Reports's FrmSalesDCNote_Resize, whose thread sets the
		// maximized flag zwf and shows zph after 200 ms).
		private void Form_Move(object sender, System.EventArgs e) { this.FrmSalesDCNote_Resize(sender, e); }
		private void txt_refnbr_SelectedIndexChanged(object sender, System.EventArgs e) { this.CodeComboBox_Validated(sender, e); }
		// The number box's menu (contextMenuStrip1 on textUserId) and the number combo's click: its first item
		// lists the numbers used last (btnAdd7_Click, whose dialog takes the item's text zvy), its second the
		// missing numbers (btnAddDel_Click, titled zvz).
		private void LastNumberMenu_Click(object sender, System.EventArgs e) { this.btnAdd7_Click(sender, e); }
		// A key or a click in the number combo marks it touched by the user (znh), which its change
		// (CodeComboBox_Validated) reads and validation and page changes clear.
		private void txt_refnbr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.znh = true; }
		private void txt_refnbr_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.znh = true; }
		private void CheckBoxes_CheckedChanged(object sender, System.EventArgs e) { this.CheckBox_LostFocus(sender, e); }
		private void dtpDocDate_ValueChanged(object sender, System.EventArgs e) { this.DetailGridText_LostFocus(sender, e); }
		// A date's list was opened: the date is touched by the user (zng), which its change
		// (dtpDocDate_ValueChanged, dtpTranDate_ValueChanged) reads.
		private void DatePicker_DropDown(object sender, System.EventArgs e) { this.zng = true; }
		// btnCancel ("btnTranDateChange", the image button beside textTranDesc): its click does nothing.
		private void btnCancel_Click(object sender, System.EventArgs e) { }
		private void textTranDesc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.PercentTextBox_KeyPress(sender, e); }
		private void textUserId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.EnforceEnterAsTab(sender, e); }
		private void copyToolStripMenuItem_Click(object sender, System.EventArgs e) { this.btnAddDel_Click(sender, e); }
		private void dtpTranDate_ValueChanged(object sender, System.EventArgs e) { this.DetailGrid_LostFocus(sender, e); }
		// The customer combo's change: a change the user made (zng, set by its keys and mouse) puts a note
		// in browse mode into edit mode (.FieldEvents's DetailGrid_LostFocus).
		private void cboCreditAccount_SelectedIndexChanged(object sender, System.EventArgs e) { this.DetailGrid_LostFocus(sender, e); }
		private void cboCreditAccount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { this.DetailGrid_KeyDown(sender, e); }
		private void cboCreditAccount_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { this.DetailGrid_MouseDown(sender, e); }
		// SizeChanged (hooked by the load, run again by the activation): .Reports's setWidth, which hides the
		// tab control and sizes the controls; ResizeEnd (Form_ResizeEnd), Move (Form_Move) and Shown (Form_Shown) show it again.
		private void Form_SizeChanged(object sender, System.EventArgs e) { this.setWidth(sender, e); }
	}
}
