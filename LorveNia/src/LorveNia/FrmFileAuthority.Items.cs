using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveNia
{
	// The constructor and the methods that FrmFileAuthority's pieces call but no piece holds.
	public partial class FrmFileAuthority
	{
		public FrmFileAuthority()
		{
			InitializeComponent();
			InitializeAuthorityCommands();
			LoadLabel();
		}

		private void validateSalesTable() { CheckDataChange(); }
		private void restoreSales() { CancelData(); }
		private void save_detail() { BindingCurrentMenu(); }
		private void SaveData() { saveEditSales(); }
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText e) { RefreshForm(e); }
		// .Save's saveEditSales ends with enableFields(tab 0 ? apzd : DisableAll), the statement .Editors's tab
		// handler makes with RefreshForm.
		private void enableFields(LorveNiaEnum.RefreshToolbarText e) { RefreshForm(e); }

		private void DisableSubForms()
		{
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
		}
	}
}
