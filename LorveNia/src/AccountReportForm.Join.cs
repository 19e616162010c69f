using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// AccountReportForm's steps that its pieces call, done as the other screens of this version do
/// them (the toolbar mode through MainForm, the editing state, the totals).
/// </summary>
public partial class AccountReportForm : BaseForm
{
	/// <summary>The screen's own mode: kept, so that ShowMainPanel can come back to it, and shown.</summary>
	private void ApplyViewMode(MenuCommands.ViewMode mode)
	{
		currentViewMode = mode;
		SetViewMode(mode);
	}

	/// <summary>Shows a mode in MainForm's toolbar, as the other screens do.</summary>
	private void SetViewMode(MenuCommands.ViewMode mode)
	{
		formHelpers.SetToolbarState(this, mode, "");
	}

	/// <summary>A change by the user puts the screen in edit mode; with no account loaded there is nothing to edit.</summary>
	private void BeginEditing()
	{
		if (selectedView.Count != 0)
		{
			hasPendingChanges = true;
			SetViewMode(MenuCommands.ViewMode.Editing);
			UpdateButtons();
		}
	}

	/// <summary>The saving buttons are on only while a record is new or changed.</summary>
	private void UpdateButtons()
	{
		SetToolbarIcons(isAdding || hasPendingChanges);
	}

	private void SetToolbarIcons(bool enabled)
	{
		saveButton.Enabled = enabled;
		checkBoxClose.Enabled = enabled;
	}

	/// <summary>Turns the account, customer and filter lookups on or off.</summary>
	private void SetLookupState(bool enabled)
	{
		customerLookup.Enabled = enabled;
		filterControlA.Enabled = enabled;
		filterControlB.Enabled = enabled;
		filterControlC.Enabled = enabled;
		filterControlD.Enabled = enabled;
		filterControlE.Enabled = enabled;
	}

	/// <summary>The number columns of the grids show the amounts in MainForm's amount format.</summary>
	private void InitializeGridColumns()
	{
		foreach (GridView view in gridViews)
		{
			foreach (GridColumn column in view.Columns)
			{
				if (column.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
				{
					column.DisplayFormat.FormatString = MainForm.AmountFormat;
				}
			}
		}
		leftGridHost.AmountColumn.DisplayFormat.FormatString = MainForm.AmountFormat;
		rightGridHost.ValueColumn.DisplayFormat.FormatString = MainForm.AmountFormat;
	}

	/// <summary>The filters of the report kind (set by LoadReportData from the report type) applied to the views they select.</summary>
	private void InitializeFilters()
	{
		filteredView.RowFilter = periodFilterB;
		headerView.RowFilter = periodFilterC;
		returnsView.RowFilter = periodFilterD;
	}

	/// <summary>
	/// Once the tables are loaded: the views that are searched by code (Find) are sorted by it, as
	/// the searches in LoadReportData and the printed pages need.
	/// </summary>
	private void BuildSummary()
	{
		accountsSourceView.Sort = StringTable.Lookup(29260);
		customersView.Sort = StringTable.Lookup(29260);
		reportData.Accounts.DefaultView.Sort = StringTable.Lookup(29260);
	}

	/// <summary>Moves to the account with the code and shows its lines.</summary>
	private void SelectAccount(string accountCode)
	{
		for (int i = 0; i < selectedView.Count; i++)
		{
			if (selectedView[i].Row[StringTable.Lookup(31788)].ToString().Trim() == accountCode)
			{
				BindingContext[selectedView].Position = i;
				break;
			}
		}
		buttonEdit1.Text = accountCode;
		RefreshDetails(true);
	}

	/// <summary>No account: its code, the customer field and the rate are cleared.</summary>
	private void ClearAccount()
	{
		buttonEdit1.ClearInput();
		textBox13.Text = "";
		exchangeRate = 1.0;
		textBox4.Text = exchangeRate.ToString();
	}

	/// <summary>Shows the lines of the current account (none without an account), then its totals.</summary>
	private void RefreshDetails(bool hasAccount)
	{
		string accountCode = "";
		int position = BindingContext[selectedView].Position;
		if (hasAccount && position != -1)
		{
			accountCode = selectedView[position][StringTable.Lookup(31788)].ToString().Replace("'", "''");
		}
		accountsView.RowFilter = StringTable.Lookup(698170) + accountCode + StringTable.Lookup(675629);
		UpdateSummary();
	}

	/// <summary>Writes the chosen customer's code and name into the current account.</summary>
	private void RefreshCustomerDetails()
	{
		int position = BindingContext[selectedView].Position;
		int customer = BindingContext[customersView].Position;
		if (position == -1 || customer == -1)
		{
			return;
		}
		selectedView[position][StringTable.Lookup(29260)] = customersView[customer][StringTable.Lookup(29260)];
		selectedView[position][StringTable.Lookup(24073)] = customersView[customer][StringTable.Lookup(27263)];
		selectedView[position].EndEdit();
	}

	/// <summary>A delayed show is due once ShowAfterDelay has shown the panel and the form is not busy; it is taken once.</summary>
	private bool CheckRefreshDue()
	{
		if (formBusy || !progressPanel.Visible || !refreshPending)
		{
			return false;
		}
		refreshPending = false;
		return true;
	}

	/// <summary>The current account's edit is committed and the grids show their rows again.</summary>
	private void UpdateDisplay()
	{
		BindingContext[selectedView].EndCurrentEdit();
		foreach (GridView view in gridViews)
		{
			view.RefreshData();
		}
	}

	/// <summary>The grids' footers and the five totals are summed again.</summary>
	private void UpdateSummary()
	{
		foreach (GridView view in gridViews)
		{
			view.UpdateTotalSummary();
		}
		RecalculateTotals();
	}

	/// <summary>At the end of the load: the display and the totals.</summary>
	private void RefreshTotals()
	{
		UpdateDisplay();
		UpdateSummary();
	}

	/// <summary>The start and end of a step that takes a while (the wait cursor).</summary>
	private void ShowWaitCursor()
	{
		Cursor.Current = Cursors.WaitCursor;
	}

	private void RestoreCursor()
	{
		Cursor.Current = Cursors.Default;
	}
}
