using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveNia
{
	// The constructor and the methods that FrmFileAuthority's other parts call.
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
		// saveEditSales ends with enableFields(tab 0 ? apzd : DisableAll), as the tab handler does with
		// RefreshForm.
		private void enableFields(LorveNiaEnum.RefreshToolbarText e) { RefreshForm(e); }

		private void DisableSubForms()
		{
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
		}
	}
}
