// FrmSalesDCNote's constructor and the methods and handlers its pieces call that no piece holds,
// written from their callers. Its designer piece (zwh) wires handlers under names no piece holds:
// the form's Load, Activated and Shown go to the pieces' handlers of those events; the others,
// whose work is in no file, do nothing.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using System;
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

		// Checks of a new record before it is saved; the checks are in no file, so none fails.
		private bool zxj() { return true; }

		private void zwz(bool value) { }
		private void zzb() { }
		private void zzr() { }
		private void zxf() { }
		private void zye() { }
		private void zyf() { }
		private void zyj() { }
		private void zyk() { }
		private void zyl(double amount, string account) { }
		private void zys() { }
		private void zwv() { }
		private void zwn() { }
		private void zyt(int index) { }
		private void zza() { }
		private void zyh() { }

		private void zxa(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { }
		private void zxq(object sender, System.Windows.Forms.KeyEventArgs e) { }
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
		private void zwy(object sender, System.ComponentModel.CancelEventArgs e) { }
		private void zzm(object sender, System.EventArgs e) { }
		private void zwm(object sender, System.EventArgs e) { }
		private void zzo(object sender, System.EventArgs e) { }
		private void zxb(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { }
		private void zxd(object sender, System.EventArgs e) { }
		private void zyz(object sender, System.EventArgs e) { }
		private void zxh(object sender, System.EventArgs e) { }
		private void zzh(object sender, System.EventArgs e) { }
		private void zyr(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void zxg(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void zyq(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void zxk(object sender, System.ComponentModel.CancelEventArgs e) { }
		private void zyb(object sender, System.EventArgs e) { }
		private void zyc(object sender, System.EventArgs e) { }
		private void zxz(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void zyd(object sender, System.EventArgs e) { }
		private void zya(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void zyg(object sender, System.EventArgs e) { }
		private void zyp(object sender, System.EventArgs e) { }
		private void zxy(object sender, System.Windows.Forms.KeyEventArgs e) { }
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
