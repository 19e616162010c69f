using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveNia
{
	// The constructor and the methods that FrmFileAuthority's pieces call or wire but no piece holds.
	// Most of them join a wired short name to the piece's named handler of the same control and event.
	public partial class FrmFileAuthority
	{
		public FrmFileAuthority()
		{
			InitializeComponent();
			InitializeAuthorityCommands();
			this.aqad.Validating += new CancelEventHandler(this.Locations_Validating);
			this.aqaa.Enter += new EventHandler(this.RangeNavigators_Enter);
			this.aqdc.Enter += new EventHandler(this.PmNavigators_Enter);
			LoadLabel();
		}

		private void aqka(object sender, KeyPressEventArgs e) { RangeEditor_KeyPress(sender, e); }
		private void aqkb(object sender, MouseEventArgs e) { RangeEditor_MouseDown(sender, e); }
		private void aqkc(object sender, EventArgs e) { RangeEditor_Validating(sender, e); }
		private void aqkd(object sender, KeyPressEventArgs e) { PmEditor_KeyPress(sender, e); }
		private void aqke(object sender, MouseEventArgs e) { PmEditor_MouseDown(sender, e); }
		private void aqkf(object sender, EventArgs e) { PmEditor_Validating(sender, e); }
		private void aqkg(object sender, EventArgs e) { cboMainMenu_SelectedIndexChanged(sender, e); }
		private void aqkh(object sender, EventArgs e) { RangeNavigators_SelectedIndexChanged(sender, e); }
		private void aqki(object sender, EventArgs e) { PmNavigators_SelectedIndexChanged(sender, e); }
		private void aqkk(object sender, KeyEventArgs e) { Locations_KeyDown(sender, e); }
		private void aqkl(object sender, EventArgs e) { Locations_SelectedIndexChanged(sender, e); }
		private void aqkm(object sender, MouseEventArgs e) { Locations_MouseDown(sender, e); }
		private void aqjl(object sender, EventArgs e) { FrmEmployee_Load(sender, e); }
		private void aqjo(object sender, EventArgs e) { navigater_Click(sender, e); }
		private void aqjy(object sender, CancelEventArgs e) { FrmFileAuthority_Closed(sender, e); }
		private void aqjz(object sender, EventArgs e) { tabControlSecret_SelectedIndexChanged(sender, e); }

		private void validateSalesTable() { CheckDataChange(); }
		private void restoreSales() { CancelData(); }
		private void save_detail() { BindingCurrentMenu(); }
		private void SaveData() { saveEditSales(); }
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText e) { RefreshForm(e); }
		private void aqjw(LorveNiaEnum.RefreshToolbarText e) { enableFields(e); }

		/// <summary>While an edit is open the selectors are locked, so the edited row stays current.</summary>
		private void enableFields(LorveNiaEnum.RefreshToolbarText e)
		{
			bool edit = e == LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore;
			apzw.Enabled = aqad.Enabled = aqde.Enabled = !edit;
			RefreshToolbar(e);
		}

		private void DisableSubForms()
		{
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
		}

		/// <summary>A touched editor makes the change pending: only save and restore stay available.</summary>
		private void aqjp()
		{
			if (!(apzn || apzo || apzp))
				return;
			apzj = true;
			apzm = true;
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		/// <summary>Pushes what the bound editors hold into their rows.</summary>
		private void aqjv()
		{
			BindingContext[apzf].EndCurrentEdit();
			BindingContext[aqgd].EndCurrentEdit();
		}

		/// <summary>Reloads the editors bound to the template list from its current row.</summary>
		private void aqjt()
		{
			((CurrencyManager)BindingContext[aqgd]).Refresh();
		}

		private void aqjm(object sender, EventArgs e)
		{
			if (apzi || apzj)
				aqjw(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			else
				aqjw(apzx.SelectedIndex != 0 ? LorveNiaEnum.RefreshToolbarText.DisableAll : apzd);
		}

		private void aqkj(object sender, EventArgs e)
		{
			if (!apzi && apzl)
				aqjp();
			apzp = false;
		}

		/// <summary>The button beside the locations gives the employee row the template's rights.</summary>
		private void aqkn(object sender, EventArgs e)
		{
			if (BindingContext[apzf].Count == 0 || BindingContext[aqgd].Count == 0)
				return;
			UpdateEditMenu();
			apzj = true;
			apzm = true;
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}
	}
}
