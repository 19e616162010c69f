using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// InventoryForm3's steps that its pieces call, done as the other screens of this version do them
/// (the editing state, the error step of a save, the document's totals and rate).
/// </summary>
public partial class InventoryForm3 : BaseForm
{
	/// <summary>A change by the user puts the loaded document in edit mode (LogEnabled); with no document there is nothing to edit.</summary>
	private void BeginEditing()
	{
		if (HeaderRows.Count != 0)
		{
			LogEnabled = true;
			checkBoxClose.Enabled = true;
			amountFormatter.SetToolbarState(this, MenuCommands.ViewMode.Editing, "");
		}
	}

	/// <summary>After a document is loaded nothing is being added or edited.</summary>
	private void ClearEditFlags()
	{
		isAdding = false;
		LogEnabled = false;
		nameEdited = false;
		comboEdited = false;
		checkEdited = false;
	}

	/// <summary>After a document is loaded the screen is in its normal mode.</summary>
	private void ShowNormalMode()
	{
		amountFormatter.SetToolbarState(this, MenuCommands.ViewMode.Normal, "");
	}

	/// <summary>
	/// A step of the save failed: the later steps do not run and nothing is committed (saveSucceeded), the
	/// shared transaction is rolled back and the error is shown, as the other screens' save steps do.
	/// </summary>
	private void HandleSaveError(string message)
	{
		saveSucceeded = false;
		// The rollback may already have happened for an earlier step, and a second Rollback throws.
		try
		{
			MainForm.Transaction.Rollback();
		}
		catch
		{
		}
		MessageBox.Show(message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
	}

	/// <summary>The pending command of the current document, in the save's transaction.</summary>
	private void RunPendingCommand()
	{
		try
		{
			if (saveSucceeded)
			{
				PendingCommand.ExecuteNonQuery();
			}
		}
		catch (Exception ex)
		{
			HandleSaveError(ex.Message);
		}
	}

	/// <summary>The update of the current document (by its number), in the save's transaction.</summary>
	private void UpdateCurrentDocument()
	{
		UpdateCommand.Transaction = MainForm.Transaction;
		UpdateCommand.Parameters[StringTable.Lookup(26899)].Value = currentRow[StringTable.Lookup(26899)];
		try
		{
			if (saveSucceeded)
			{
				UpdateCommand.ExecuteNonQuery();
			}
		}
		catch (Exception ex)
		{
			HandleSaveError(ex.Message);
		}
	}

	/// <summary>
	/// The document's totals, in the boxes ClearDetailFields zeroes: the quantity, the lines' totals,
	/// their listed totals, and the document total (in its own currency; ShowConvertedTotal converts it).
	/// </summary>
	private void ShowTotals()
	{
		double quantity = 0, total = 0, listed = 0;
		for (int i = 0; i < SourceLines.Count; i++)
		{
			quantity += ReadAmount(SourceLines[i].Row["VolumeQuantity"]);
			total += ReadAmount(SourceLines[i].Row["TotalNTD"]);
			listed += ReadAmount(SourceLines[i].Row["vToTal_Amount"]);
		}
		textBoxQuantity.Text = quantity.ToString("###,###.0");
		textBoxTotal.Text = total.ToString("###,###.0");
		textBoxListed.Text = listed.ToString("###,###.0");
		textBoxT3.Text = total.ToString("###,###.0");
	}

	/// <summary>With a rate other than 1, the document total is shown converted by the rate.</summary>
	private void ShowConvertedTotal()
	{
		double total = 0;
		for (int i = 0; i < SourceLines.Count; i++)
		{
			total += ReadAmount(SourceLines[i].Row["TotalNTD"]);
		}
		total = Convert.ToDouble(Math.Round(Convert.ToDecimal(total * AdjustmentAmount), MainForm.DecimalPlaces, MainForm.RoundingMode));
		textBoxT3.Text = total.ToString("###,###.0");
	}

	/// <summary>A value that is empty or not a number counts as 0.</summary>
	private static double ReadAmount(object value)
	{
		double amount;
		return double.TryParse(Convert.ToString(value), out amount) ? amount : 0;
	}

	/// <summary>Once a document's lines are loaded, the first line is current and its lookups are filled.</summary>
	private void SelectFirstLine()
	{
		if (SourceLines.Count > 0)
		{
			BindingContext[SourceLines].Position = 0;
			LoadWarnings();
		}
	}

	/// <summary>In fixed-amount mode each line's amount (the column the journal lines read) is its total, with no discount or tax arithmetic.</summary>
	private void ApplyFixedAmounts()
	{
		for (int i = 0; i < SourceLines.Count; i++)
		{
			SourceLines[i][StringTable.Lookup(99332)] = SourceLines[i][StringTable.Lookup(29684)];
			SourceLines[i].EndEdit();
		}
	}

	/// <summary>The document's header read back for the printed document (loadedHeader, by the document).</summary>
	private void LoadHeaderForPrint(string document)
	{
		try
		{
			loadedHeader.Table.Clear();
		}
		catch
		{
		}
		loadHeaderCommand.Parameters[StringTable.Lookup(26899)].Value = document;
		try
		{
			loadedHeader.Table.Load(loadHeaderCommand.ExecuteReader());
		}
		catch
		{
		}
	}

	/// <summary>The customer's currency: its rate (the currency list's aExchangeRate) becomes the document's rate.</summary>
	private void ApplyCurrencyRate(string currency)
	{
		int position = currenciesView.Find(currency);
		if (position == -1)
		{
			return;
		}
		try
		{
			AdjustmentAmount = double.Parse(currenciesView[position]["aExchangeRate"].ToString());
		}
		catch
		{
			AdjustmentAmount = 1;
		}
		if (AdjustmentAmount == 0)
		{
			AdjustmentAmount = 1;
		}
		currentRow["ExchangeRate"] = AdjustmentAmount;
		textBoxNote.Text = "@ " + AdjustmentAmount;
	}

	/// <summary>The printed document is built again from empty.</summary>
	private void ResetDocument()
	{
		try
		{
			printRows.Table.Clear();
		}
		catch
		{
		}
	}
}
