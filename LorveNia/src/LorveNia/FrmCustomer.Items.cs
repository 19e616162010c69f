using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
	// The methods that FrmCustomer's other parts call. Most join a name those parts use to
	// the method that does the job.
	public partial class FrmCustomer
	{
		private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText state) { RefreshColor(state); }
		private void RollbackOnError(string message) { RollbackAndShowError(message); }
		private void EditCellInSelectedGridView() { StartEdit(); }
		private void SaveBeforeMovingRecord() { UpdateForm(); }
		private void CancelChanges() { CancelEdit(); }
		private void Restore() { CancelEdit(); }
		private void Delete() { DeleteCustomer(); }
		private void InsertRecord() { InsertCustomer(); }
		private void UpdateRecord() { UpdateCustomer(); }
		private void UpdateRelated() { ApplyCheckBoxCommands(); }
		private void SaveLinkedData(int id) { SavePicture(id); }
		private bool ValidateNewNumber() { return ValidateCode(); }
		private void PrepareNewRecord() { AssignNewCode(); }
		private void PrintTheEndLocals() { PrintMap(); }
		private void RefreshDetails() { ShowCurrentCustomer(); }
		private void RefreshAfterSave() { ShowCurrentCustomer(); }
		private void ResetAfterSave() { RefreshToolbarText(browseToolbarState); }
		private void FrmCustomer_SizeChanged(object sender, EventArgs e) { FrmCustomers_SizeChanged(sender, e); }

		/// <summary>A customer with transactions in this year keeps its code.</summary>
		private void EnableControlByDbAnalysis()
		{
			this.tCustomer_Code_Txt.ReadOnly = !CheckDateAnalysis();
		}
	}
}
