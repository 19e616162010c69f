using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// MainForm2's steps that its load calls, done as the other screens of this version do them (the
/// lookup lists from the settings, the period list, the toolbar mode, the layout).
/// </summary>
public partial class MainForm2 : BaseForm
{
	/// <summary>
	/// Fills items with the lookup entries of one kind, read from the settings (itemsView, sorted by
	/// the caption column of the database's language), as the account report's FillLookupItems does.
	/// </summary>
	private void FillLookup(string group, ArrayList items)
	{
		itemsView.RowFilter = StringTable.Lookup(666620) + (group ?? string.Empty).Replace("'", "''") + StringTable.Lookup(675629);
		for (int i = 0; i < itemsView.Count; i++)
		{
			try
			{
				if (MainForm.DatabaseType == StringTable.Lookup(681669))
				{
					items.Add(new LorveNia.MiscTable(itemsView[i][StringTable.Lookup(26531)].ToString(), itemsView[i][StringTable.Lookup(28831)].ToString()));
				}
				else
				{
					items.Add(new LorveNia.MiscTable(itemsView[i][StringTable.Lookup(26531)].ToString(), itemsView[i][StringTable.Lookup(226467)].ToString()));
				}
			}
			catch
			{
			}
		}
		itemsView.RowFilter = "";
	}

	/// <summary>The periods comboBox20 offers, as the account report's period list has them.</summary>
	private void FillPeriodList()
	{
		lookupPeriods.Add(new LorveNia.MiscTable(StringTable.Lookup(687596), MainForm.LookupString(StringTable.Lookup(707117))));
		lookupPeriods.Add(new LorveNia.MiscTable(StringTable.Lookup(675816), MainForm.LookupString(StringTable.Lookup(707123))));
		lookupPeriods.Add(new LorveNia.MiscTable(StringTable.Lookup(707129), MainForm.LookupString(StringTable.Lookup(707593))));
		lookupPeriods.Add(new LorveNia.MiscTable(StringTable.Lookup(707131), MainForm.LookupString(StringTable.Lookup(707133))));
		lookupPeriods.Add(new LorveNia.MiscTable(StringTable.Lookup(707075), MainForm.LookupString(StringTable.Lookup(707077))));
		lookupPeriods.Add(new LorveNia.MiscTable(StringTable.Lookup(707083), MainForm.LookupString(StringTable.Lookup(707085))));
	}

	/// <summary>The number columns of the grids show the amounts in MainForm's amount format.</summary>
	private void InitializeGrids()
	{
		foreach (GridView view in new GridView[] { gridViewItems, gridViewMovements, gridViewEntries, gridViewBalances, gridViewSummary,
			gridViewRecipes, gridViewSets, gridViewComponents, gridViewPriceList, gridViewHistory })
		{
			foreach (GridColumn column in view.Columns)
			{
				if (column.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
				{
					column.DisplayFormat.FormatString = MainForm.AmountFormat;
				}
			}
		}
	}

	/// <summary>After the first entry (all), the filter offers the items grid's columns, by field and caption.</summary>
	private void InitializeFilters()
	{
		foreach (GridColumn column in gridViewItems.Columns)
		{
			lookupFilter.Add(new LorveNia.MiscTable(column.FieldName, column.Caption));
		}
	}

	/// <summary>Shows a mode in MainForm's toolbar, as the other screens do.</summary>
	private void SetViewMode(MenuCommands.ViewMode mode)
	{
		layoutHelper.SetToolbarState(this, mode, "");
	}

	/// <summary>The toolbar shows the screen's mode again.</summary>
	private void RefreshToolbar(object sender, EventArgs e)
	{
		SetViewMode(currentViewMode);
	}

	/// <summary>The fields that change an item can be used only while editing.</summary>
	private void SetEditMode(bool editing)
	{
		foreach (Control field in new Control[] { comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9,
			comboPartner, comboMode, comboStatus, comboOption3 })
		{
			field.Enabled = editing;
		}
	}

	/// <summary>Turns the item actions on or off.</summary>
	private void UpdateControls(bool enabled)
	{
		foreach (Control button in new Control[] { button32, button34, buttonOptions1, buttonOptions2, buttonOptions3, buttonOptions4,
			buttonRecalculate, buttonExport })
		{
			button.Enabled = enabled;
		}
	}

	/// <summary>The form comes back at its saved size and place.</summary>
	private void RestoreLayout()
	{
		layoutHelper.RestoreFormState(this);
	}

	/// <summary>
	/// Lays the controls out again for the form's size (as recorded for its designed size); during the
	/// load the resize waits until the form is shown.
	/// </summary>
	private void OnFormSizeChanged(object sender, EventArgs e)
	{
		if (isLoading)
		{
			pendingResize = true;
			return;
		}
		layoutHelper.ResizeControls(this, captionColumns, valueColumns);
	}

	/// <summary>The end of the load: the status bar shows how many items were read, as the other list screens show it.</summary>
	private void FinishLoading()
	{
		MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + itemsSource.Count.ToString(MainForm.ekjg);
	}

	/// <summary>Reads the items again, with the load's query for the access level, and shows the count.</summary>
	private void ReloadData()
	{
		reloadRequested = false;
		mainDataSet.ItemsTable.Clear();
		if (dataConnection.State == ConnectionState.Closed)
		{
			dataConnection.Open();
		}
		if (MainForm.AccessLevel == 1)
		{
			dataCommand.CommandText = StringTable.Lookup(913531);
		}
		else
		{
			dataCommand.CommandText = StringTable.Lookup(912169);
		}
		try
		{
			mainDataSet.ItemsTable.Load(dataCommand.ExecuteReader());
		}
		catch
		{
		}
		dataConnection.Close();
		FinishLoading();
	}
}
