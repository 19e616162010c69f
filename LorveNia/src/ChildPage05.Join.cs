using System;

/// <summary>
/// The designer (ChildPage05.Layout.Designer), the load (ChildPage05.Designer) and the loaders of
/// ChildPage05.Loaders name some of the form's methods otherwise than the other pieces. These join
/// the two names; currentReportName gives the loaders' RefreshReportList the field reportName, which
/// its parameter of the same name hides.
/// </summary>
public partial class ChildPage05 : BaseForm
{
	private string currentReportName { get => reportName; set => reportName = value; }

	// The designer wires these handlers under other names than ChildPage05.Loaders gives them.
	private void ToggleItemTypeEnabled(object sender, EventArgs e) { CheckBox1_CheckedChanged(sender, e); }
	private void RefreshClick(object sender, EventArgs e) { RefreshButton_Click(sender, e); }

	// ShowReport loads the report's rows with these, by the tables the report then reads; DesignReport
	// clones the same tables for the report designer.
	private void LoadInventoryData() { LoadStockBalances(); }
	private void LoadItemTypes() { LoadStockItems(); }
	private void LoadItemSearch() { LoadItemMovements(); }
	private void GenerateLabels() { BuildLabelRows(); }
	/// <summary>The toolbar's design command opens the report designer for the chosen report.</summary>
	private void ShowReport() { DesignReport(); }
}
