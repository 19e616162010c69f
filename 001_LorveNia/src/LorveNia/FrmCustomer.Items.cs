using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
	// The methods that FrmCustomer's pieces call but no piece holds. The pieces name the same jobs in
	// words and in short names; most methods here join a name to the piece's method that does the job.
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
		private void apal() { Save(); }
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
		private void apax() { ShowCurrentCustomer(); }
		private void aoze() { ShowCurrentCustomer(); }
		private void ResetAfterSave() { RefreshToolbarText(aonx); }
		private void aozn(object sender, EventArgs e) { TabControl_SelectedIndexChanged(sender, e); }
		private void apbf(object sender, EventArgs e) { FrmCustomers_SizeChanged(sender, e); }

		/// <summary>The lookup lists are read again once a Refresh menu has asked for it.</summary>
		private void apbz()
		{
			this.aoni = false;
			ReloadLookupLists();
		}

		/// <summary>A customer with transactions in this year keeps its code.</summary>
		private void EnableControlByDbAnalysis()
		{
			this.tCustomer_Code_Txt.ReadOnly = !CheckDateAnalysis();
		}

		/// <summary>The customer list grid shows its view in the program's font.</summary>
		private void aozd()
		{
			this.aowe.MainView = this.aowf;
			FrmMain.SetGridViewFont(this.aowf);
		}

		/// <summary>Saves (true) or restores (false) the customer list layout under the form's caption.</summary>
		private void aozi(bool save)
		{
			string key = "SOFTWARE/TORSATEC/AR/" + this.Text + this.aowf.Name;
			if (save)
				this.aowf.SaveLayoutToRegistry(key);
			else
				this.aowf.RestoreLayoutFromRegistry(key);
		}

		/// <summary>No stored address for the customer: the address rows are emptied.</summary>
		private void apak()
		{
			foreach (DataView view in new DataView[] { this.aoqc, this.aorb })
			{
				if (view.Count == 0)
					continue;
				foreach (DataColumn column in view.Table.Columns)
					view[0][column.ColumnName] = column.DataType == typeof(string) ? (object)"" : column.DataType == typeof(bool) ? (object)false : column.DataType == typeof(DateTime) ? (object)DBNull.Value : 0;
				view[0].EndEdit();
			}
		}
	}
}
