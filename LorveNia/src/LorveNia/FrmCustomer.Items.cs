using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
	// The methods that FrmCustomer's pieces call but no piece holds. The pieces name the same jobs in
	// words and in short names; most methods here join a name to the piece's method that does the job.
	// The short names follow the order of the pieces' members: .Commands's GetDataTable..UpdateCurrentRecord
	// are aozd..aozj, .Toolbar's ComboBox9..Save aozk..aozx, .Records's CancelEdit..LoadCustomerAddresses
	// apab..apaj, .Editors's Store_tCustomer_tVendor..CheckDateAnalysis apak..apbd, .Editors's and .Pictures's
	// xtraTabControl1_SelectedPageChanged..ReloadLookupLists apbe..apbz (WndProc, an override, keeps
	// its name); anchors: aozf(state), aozi(bool), aozn, aozv, aozx, apab, apai, apbd() bool, FrmCustomer_SizeChanged,
	// apbo(int), apbr(string).
	public partial class FrmCustomer
	{
		private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText state) { RefreshColor(state); }
		private void aozf(LorveNiaEnum.RefreshToolbarText state) { RefreshColor(state); }
		private void apbr(string message) { RollbackAndShowError(message); }
		private void RollbackOnError(string message) { RollbackAndShowError(message); }
		private void aozv() { StartEdit(); }
		private void EditCellInSelectedGridView() { StartEdit(); }
		private void SaveBeforeMovingRecord() { UpdateForm(); }
		private void apab() { CancelEdit(); }
		private void CancelChanges() { CancelEdit(); }
		private void Restore() { CancelEdit(); }
		private void aozx() { Save(); }
		private void apal() { Update_tCustomer_tVendor(); }
		private void Delete() { DeleteCustomer(); }
		private void InsertRecord() { InsertCustomer(); }
		private void UpdateRecord() { UpdateCustomer(); }
		private void UpdateRelated() { ApplyCheckBoxCommands(); }
		private void SaveLinkedData(int id) { SavePicture(id); }
		private void apbo(int id) { LoadPicture(id); }
		private bool ValidateNewNumber() { return ValidateCode(); }
		private void PrepareNewRecord() { AssignNewCode(); }
		private bool apbd() { return CheckDateAnalysis(); }
		private void PrintTheEndLocals() { PrintMap(); }
		private void RefreshDetails() { ShowCurrentCustomer(); }
		private void RefreshAfterSave() { ShowCurrentCustomer(); }
		private void apai() { ShowCurrentCustomer(); }
		private void apax() { format_TextBox(); }
		private void aoze() { UpdateForm(); }
		private void aozd() { GetDataTable(); }
		private void aozi(bool save) { FunctionSaveAndResorePosition(save); }
		private void apak() { Store_tCustomer_tVendor(); }
		private void apbz() { ReloadLookupLists(); }
		private void ResetAfterSave() { RefreshToolbarText(aonx); }
		private void aozn(object sender, EventArgs e) { TabControl_SelectedIndexChanged(sender, e); }
		private void FrmCustomer_SizeChanged(object sender, EventArgs e) { FrmCustomers_SizeChanged(sender, e); }

		/// <summary>A customer with transactions in this year keeps its code.</summary>
		private void EnableControlByDbAnalysis()
		{
			this.tCustomer_Code_Txt.ReadOnly = !CheckDateAnalysis();
		}
	}
}
