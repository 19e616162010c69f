// FrmSalesDCNote's constructor and the methods and handlers its pieces call that no piece holds,
// written from their callers or joined to the pieces' members of the same work. Its designer piece
// (zwh) wires handlers under names no piece holds: the form's Load, Activated and Shown go to the
// pieces' handlers of those events; the others, whose work is in no file, do nothing.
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
		}

		private void zwi(object sender, EventArgs e) { this.FrmSalesDCNote_Load(sender, e); }
		private void zwk(object sender, EventArgs e) { this.FrmSalesDCNote_Activated(sender, e); }
		private void zzn(object sender, EventArgs e) { this.FrmInvoice_Shown(sender, e); }

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void zww(RefreshToolbarText value) { this.funUpdateRefreshToolbarText(value); }

		/// <summary>A failed save step: its message is shown.</summary>
		private void zyu(string message)
		{
			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>A new note's number may not exist yet (CheckChangeCode, which also keeps it as the
		/// last number taken).</summary>
		private bool zxj() { return this.CheckChangeCode(); }

		/// <summary>On closing: the grids' layouts are saved.</summary>
		private void zwz(bool value) { this.SaveRestoreGridLayout(value); }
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
			this.zzc();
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
		private void zzr() { this.OpenReport(); }
		/// <summary>After a new note, a cancel and the load: the totals start at zero.</summary>
		private void zxf() { this.ClearTotals(); }
		/// <summary>The totals (zns, znu, znv) taken again from the lines.</summary>
		private void zye() { this.CalculateTotal(); }
		/// <summary>At the save, once the note's total is kept (znt) and the rate made non-zero: the totals
		/// taken again in the home currency (.3's ReCalculateTotal, converted by zny, which nothing else
		/// calls), as FrmSalesInvoiceC converts its amounts at the same place (ConvertCurrency) and
		/// FrmSalesDemoSELMEZA multiplies its totals by the rate there.</summary>
		private void zyf() { this.ReCalculateTotal(); }
		// zyj (the save's step before the transaction) and zyk (its ledger step when FrmMain.pbIsUpdateAC
		// is set): no piece or sibling shows their work, and the siblings' ledger steps use hidden
		// commands (FrmSalesInvoiceC.UpdateAccountPeriodBalance, FrmSalesInvoiceCan.mwq); they do nothing.
		private void zyj() { }
		private void zyk() { }
		/// <summary>Adds amount to the customer's balances: the current period's column and the two
		/// other balances of the account's row, inside the open transaction; nothing is written when
		/// the account has no row. The same step as FrmSalesInvoiceC.UpdateAccountBalance, with its
		/// (hidden) statements and its update's parameters in their order.</summary>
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
		/// <summary>After a save and on the list page: the four total boxes (ztp, zto, ztn, ztm) shown
		/// again in the screen's number format (as ClearTotals writes them); a box that does not
		/// parse shows 0. The same step as FrmSalesInvoiceHis.hen and FrmSalesInvoiceCan.mwh, which
		/// those screens run at the same places.</summary>
		private void zys()
		{
			foreach (Control box in new Control[] { this.ztp, this.zto, this.ztn, this.ztm })
			{
				double value;
				if (!double.TryParse(box.Text, out value)) value = 0d;
				box.Text = value.ToString(FrmMain.pszNumberF);
			}
		}
		private void zwv() { }
		/// <summary>A key in browse mode: the record goes into edit mode.</summary>
		private void zwn() { this.EditRecord(); }
		private void zyt(int index) { }
		private void zza() { this.ShowMissingNumber(); }
		/// <summary>At the end of the load: the report last used is selected again.</summary>
		private void zyh() { this.SelectLastReport(); }

		// The designer's handlers joined to the pieces' handlers of the same controls and events,
		// which nothing wired (grid menus, closing, resize, the tab control, the check boxes, the date
		// pickers' and text boxes' keys, the number combo's validation, the sales-order number button).
		private void zxa(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { this.GridView_PopupMenuShowing(sender, e); }
		private void zxb(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { this.GridView_GroupPanelMenuShowing(sender, e); }
		private void zwy(object sender, System.ComponentModel.CancelEventArgs e) { this.FormClosingHandler(sender, e); }
		private void zzm(object sender, System.EventArgs e) { this.FrmSalesDCNote_Resize(sender, e); }
		private void zxd(object sender, System.EventArgs e) { this.RefreshButtonStatus(sender, e); }
		private void zyc(object sender, System.EventArgs e) { this.CheckBox_GotFocus(sender, e); }
		private void zxz(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.CheckBox_KeyPress(sender, e); }
		private void zyd(object sender, System.EventArgs e) { this.CheckBox_Leave(sender, e); }
		private void zya(object sender, System.Windows.Forms.MouseEventArgs e) { this.CheckBox_MouseDown(sender, e); }
		private void zxy(object sender, System.Windows.Forms.KeyEventArgs e) { this.EnforceEnterAsTab(sender, e); }
		private void zxq(object sender, System.Windows.Forms.KeyEventArgs e) { this.TextBoxMoveField_KeyDown(sender, e); }
		private void zxk(object sender, System.ComponentModel.CancelEventArgs e) { this.CodeComboBox_Validating(sender, e); }
		private void zyz(object sender, System.EventArgs e) { this.btnAdd7_Click(sender, e); }
		private void zxg(object sender, System.Windows.Forms.KeyPressEventArgs e) { this.Grid_KeyPress(sender, e); }

		private void zxo(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void zxv(object sender, System.EventArgs e) { }
		private void zxu(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void zxr(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void zxw(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void zxl(object sender, System.EventArgs e) { }
		private void zyi(object sender, System.EventArgs e) { }
		private void zxn(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void zxm(object sender, System.EventArgs e) { }
		private void zyo(object sender, System.EventArgs e) { }
		private void zyy(object sender, System.EventArgs e) { }
		// FrmMain signals a toolbar command by setting the active screen's BackColor: the toolbar handler.
		private void zwm(object sender, System.EventArgs e) { this.ToolbarAction(sender, e); }
		private void zzo(object sender, System.EventArgs e) { }
		private void zxh(object sender, System.EventArgs e) { }
		private void zzh(object sender, System.EventArgs e) { }
		private void zyr(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void zyq(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void zyb(object sender, System.EventArgs e) { }
		private void zyg(object sender, System.EventArgs e) { }
		private void zyp(object sender, System.EventArgs e) { }
		private void zyv(object sender, System.EventArgs e) { }
		private void zxp(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void zzg(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void zzj(object sender, System.EventArgs e) { }
		private void zxt(object sender, System.EventArgs e) { }
		private void zym(object sender, System.EventArgs e) { }
		private void zxs(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void zxx(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void zzl(object sender, System.EventArgs e) { }
	}
}
