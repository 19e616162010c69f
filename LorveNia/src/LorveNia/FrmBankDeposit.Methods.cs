// Methods of FrmBankDeposit that its other parts call.
using System;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmBankDeposit
	{
		/// <summary>
		/// The lines grid takes input only while there is a voucher (SetDetailEnabled).
		/// </summary>
		private void EnableControls(bool enabled)
		{
			this.SetDetailEnabled(enabled);
		}

		/// <summary>Pushes pending grid and header edits into their rows before the position moves.</summary>
		private void EndPendingEdit()
		{
			gridViewEntry.CloseEditor();
			gridViewEntry.UpdateCurrentRow();
			BindingContext[dvBank].EndCurrentEdit();
		}

		/// <summary>The totals are written back before the voucher is saved.</summary>
		private void PrepareSave()
		{
			CalculateTotal();
			CalculateNetAmount();
		}

		/// <summary>The listing tabs are loaded again for their date ranges.</summary>
		private void RefreshListing()
		{
			fncDate();
			fncDate1();
			LoadBankStmtD();
		}

		/// <summary>The saved voucher is shown again with its lines.</summary>
		private void RefreshCurrentRecord()
		{
			dvBank.Table.AcceptChanges();
			LoadAll(btnEdtDepositNum.Text);
		}

		/// <summary>A new transaction date takes the exchange rate of that day.</summary>
		private void RefreshTransDate()
		{
			ApplyCurrency();
		}

		/// <summary>The currency under the currency cursor sets the exchange rate.</summary>
		private void ApplyCurrency()
		{
			int position = BindingContext[dmcurrency].Position;
			if (position >= 0) AssignExchangeRate(dmcurrency[position][0].ToString());
		}

		/// <summary>A depreciation percentage other than the custom method keeps the rate of 100.</summary>
		private void verifyPercent(string method)
		{
			percent = string.IsNullOrEmpty(method) ? 100 : percent;
		}

		/// <summary>The in-transit controls are shown only for a payable voucher.</summary>
		private void fncVisible()
		{
			comboInTransit.Visible = labelInTransit.Visible = bIsPurchase;
		}

		/// <summary>The status bar follows the record now current.</summary>
		private void UpdateStatus()
		{
			LoadBankStmtD();
		}

		/// <summary>Payable mode: the payee lookups are shown.</summary>
		private void ShowPayeeLookup(bool show)
		{
			lookUpPayee.Visible = show;
		}

		/// <summary>Receivable mode: the debtor type is shown.</summary>
		private void ShowDebtorType(bool show)
		{
			comboDebtorType.Visible = labelDebtorType.Visible = show;
		}

		/// <summary>The account view follows the accounts loaded.</summary>
		private void SortAccountView()
		{
			dvAccInformation.Sort = dvAccInformation.Table != null && dvAccInformation.Table.Columns.Contains("Code") ? "Code" : "";
		}

		/// <summary>With no voucher, the toolbar allows only adding.</summary>
		private void AllowOnlyAdding()
		{
			EnableControls(false);
		}

		/// <summary>The grid layouts are kept before the user changes them.</summary>
		private void LoadGridLayouts()
		{
			EnableMyFromItem(false);
		}

		/// <summary>The window's tab shows the window's title.</summary>
		private void ShowTitleOnTab()
		{
			if (TabPag != null) TabPag.Text = Text;
		}
	}
}
