using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveNia
{
	// The constructor and the methods that FrmFileAuthority's pieces call or wire but no piece holds.
	// The short names follow the declaration order of the pieces: aqjl-aqjm .Load (Load,
	// cboMainMenu_SelectedIndexChanged), aqjo-aqjr .Save, aqjs-aqjy .Binding (aqjy the Closing handler),
	// aqjz-aqkn .Editors's fifteen handlers in their order.
	public partial class FrmFileAuthority
	{
		public FrmFileAuthority()
		{
			InitializeComponent();
			InitializeAuthorityCommands();
			LoadLabel();
		}

		private void aqka(object sender, KeyPressEventArgs e) { RangeEditor_KeyPress(sender, e); }
		private void aqkb(object sender, MouseEventArgs e) { RangeEditor_MouseDown(sender, e); }
		private void aqkc(object sender, EventArgs e) { RangeEditor_Validating(sender, e); }
		private void aqkd(object sender, KeyPressEventArgs e) { PmEditor_KeyPress(sender, e); }
		private void aqke(object sender, MouseEventArgs e) { PmEditor_MouseDown(sender, e); }
		private void aqkf(object sender, EventArgs e) { PmEditor_Validating(sender, e); }
		private void aqkg(object sender, EventArgs e) { RangeNavigators_Enter(sender, e); }
		private void aqkh(object sender, EventArgs e) { RangeNavigators_SelectedIndexChanged(sender, e); }
		private void aqki(object sender, EventArgs e) { PmNavigators_SelectedIndexChanged(sender, e); }
		private void aqkk(object sender, KeyEventArgs e) { Locations_KeyDown(sender, e); }
		private void aqkj(object sender, EventArgs e) { PmNavigators_Enter(sender, e); }
		private void aqkl(object sender, EventArgs e) { Locations_Validating(sender, e); }
		private void aqkn(object sender, EventArgs e) { Locations_SelectedIndexChanged(sender, e); }
		private void aqkm(object sender, MouseEventArgs e) { Locations_MouseDown(sender, e); }
		private void aqjl(object sender, EventArgs e) { FrmEmployee_Load(sender, e); }
		private void aqjm(object sender, EventArgs e) { cboMainMenu_SelectedIndexChanged(sender, e); }
		private void aqjp() { startEdit(); }
		private void aqjt() { UpdateEditMenu(); }
		private void aqjv() { CheckDataChange(); }
		private void aqjw(LorveNiaEnum.RefreshToolbarText e) { RefreshForm(e); }
		private void aqjo(object sender, EventArgs e) { navigater_Click(sender, e); }
		private void aqjy(object sender, CancelEventArgs e) { FrmFileAuthority_Closed(sender, e); }
		private void aqjz(object sender, EventArgs e) { tabControlSecret_SelectedIndexChanged(sender, e); }

		private void validateSalesTable() { CheckDataChange(); }
		private void restoreSales() { CancelData(); }
		private void save_detail() { BindingCurrentMenu(); }
		private void SaveData() { saveEditSales(); }
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText e) { RefreshForm(e); }
		// .Save's saveEditSales ends with enableFields(tab 0 ? apzd : DisableAll), the statement .Editors's tab
		// handler makes with aqjw (RefreshForm).
		private void enableFields(LorveNiaEnum.RefreshToolbarText e) { aqjw(e); }

		private void DisableSubForms()
		{
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
		}
	}
}
