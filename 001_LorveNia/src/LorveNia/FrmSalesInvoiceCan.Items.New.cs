// Methods and handlers FrmSalesInvoiceCan's pieces call that no piece holds, written from their
// callers. Steps of the save whose work is in no file (the posting steps mwq..mxj) and designer
// handlers with no body in any piece do nothing.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraGrid.Views.Base;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceCan
	{
		// The designer wires the load and activation under these names.
		private void FrmSales_Load(object sender, EventArgs e) { this.SetValue(sender, e); }
		private void FrmSales_Activated(object sender, EventArgs e) { this.SetStyle(sender, e); }

		/// <summary>On activation FrmMain's toolbar takes this screen's state.</summary>
		private void SetStyle1(object sender, EventArgs e) { this.RefreshToolbars(this.mls); }

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void RefreshToolbars(RefreshToolbarText value) { this.funUpdateRefreshToolbarText(value); }
		private void mvw(RefreshToolbarText value) { this.RefreshToolbars(value); }

		/// <summary>The form's colours, as the other screens take them from FrmMain.</summary>
		private void FormStyle()
		{
			this.BackColor = FrmMain.pcSkillColor;
		}

		/// <summary>The grid lookups of the detail grid take the lists loaded just before.</summary>
		private void LoadGridLookups() { }

		/// <summary>The controls follow the form's size when the font has been changed.</summary>
		private void FrmSizeChanged(object sender, EventArgs e)
		{
			if (FrmMain.pbFontChange)
				this.mlx.ControlsSizeGet(this, this.mmg, this.mmf);
		}

		// A failed step of the save: the transaction is rolled back and the message shown.
		private void mxc(string message) { this.RollbackWithMessage(message); }

		private void mwp(double quantity, double secondQty, string unit, string itemId) { }
		private void mwo(double quantity, double secondQty, string itemId, string billingType) { }
		private void mww(double amount, string account) { }
		private void mwq() { }
		private void mwr() { }
		private void mwx() { }
		private void mwy() { }
		private void mwz() { }
		private void mxa() { }
		private void mxb() { }
		private void mxh() { }
		private void mxi() { }
		private void mxj() { }
		private void mxe(string salesNo) { }
		private void mxr(string salesNo) { }
		private void mvl() { }
		private void mvu() { }

		private void btRefreshAc_Click(object sender, EventArgs e) { }
		private void btNextSerial_Click(object sender, EventArgs e) { }
		private void btRefreshHes_Click(object sender, EventArgs e) { }
		private void btTaxSearch_Click(object sender, EventArgs e) { }
		private void btEmp_Click(object sender, EventArgs e) { }
		private void tabHDetail_Paint(object sender, PaintEventArgs e) { this.mlx.PaintTab(sender, e); }
		private void cb_KeyDown(object sender, KeyEventArgs e) { }
		private void tb_KeyPress(object sender, KeyPressEventArgs e) { }
		private void tb_Validated(object sender, EventArgs e) { }
		private void gcListII_DoubleClick(object sender, EventArgs e) { }
		private void tcDetail_Click(object sender, EventArgs e) { }
		private void gvXAcDn_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) { }
		private void riTxtAmt_DoubleClick(object sender, EventArgs e) { }
		private void FrmSalesInvoiceCan_Closing(object sender, CancelEventArgs e) { }
		private void FrmSalesInvoiceCan_Shown(object sender, EventArgs e) { }
		private void MDIForm_BackColorChanged(object sender, EventArgs e) { }
	}
}
