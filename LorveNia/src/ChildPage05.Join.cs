using System;

/// <summary>
/// ChildPage05's pieces come from two decompiles: the designer (ChildPage05.Layout.Designer), the load
/// (ChildPage05.Designer) and the loaders of ChildPage05.Loaders name the form's objects and methods with
/// short names, the other pieces with the word names that ChildPage05.cs declares. These join the
/// two: each short name is the declared member of the same type and the same place in the
/// declarations, or of the same use (the commands by the parameters PrepareCommands gives them, the
/// views by the tables the designer binds them to).
/// </summary>
public partial class ChildPage05 : BaseForm
{
	private StockReport dgnt { get => report; set => report = value; }
	// PrepareCommands gives auxFillCommand the two parameters that dgnz is given, itemTypeCommand the
	// one that dgoa is given; the load creates dgoc and dgod beside the other commands.
	private System.Data.Common.DbCommand dgnz { get => auxFillCommand; set => auxFillCommand = value; }
	private System.Data.Common.DbCommand dgoa { get => itemTypeCommand; set => itemTypeCommand = value; }
	private System.Data.Common.DbCommand dgob { get => allItemTypesCommand; set => allItemTypesCommand = value; }
	private System.Data.Common.DbCommand dgoc { get => secondaryCommand; set => secondaryCommand = value; }
	private System.Data.Common.DbCommand dgod { get => lookupCommand; set => lookupCommand = value; }
	private System.Data.Common.DbConnection dgoe { get => connection; set => connection = value; }
	private System.Data.DataTable dgog { get => workTable; set => workTable = value; }
	private int dgok { get => originalWidth; set => originalWidth = value; }
	private bool dgol { get => isLoaded; set => isLoaded = value; }
	private bool dgom { get => isChanged; set => isChanged = value; }
	private LorveNia.dsCommon dgon { get => commonDataSet; set => commonDataSet = value; }
	private System.Data.DataView dgoo { get => listView; set => listView = value; }
	private System.Data.DataView dgop { get => lookupView; set => lookupView = value; }
	private string dgoq { get => reportName; set => reportName = value; }
	private System.Windows.Forms.DialogResult dgor { get => dialogResult; set => dialogResult = value; }
	private System.Collections.ArrayList dgos { get => selectedItems; set => selectedItems = value; }
	private System.Collections.ArrayList dgot { get => addedItems; set => addedItems = value; }
	private System.Collections.ArrayList dgow { get => warnings; set => warnings = value; }
	private AmountFormatter dgoz { get => dataHelper; set => dataHelper = value; }
	private DateTime dgpa { get => defaultDate; set => defaultDate = value; }
	private LorveNia.dsInventory dgpd { get => inventoryDataSet; set => inventoryDataSet = value; }
	private System.Data.DataView dgpe { get => categoryLookupView; set => categoryLookupView = value; }
	private LorveNia.dsInventoryR dgpg { get => reportDataSet; set => reportDataSet = value; }
	private System.Data.DataView dgpi { get => selectedItemsView; set => selectedItemsView = value; }
	private AmountTextBox2 dgpo { get => toTextBox; set => toTextBox = value; }
	private AmountTextBox2 dgpp { get => fromTextBox; set => fromTextBox = value; }
	// RefreshReport (ChildPage05.ReportRefresh) and LoadStockBalances do the same steps on the report table
	// (reportView), the item codes (referenceView) and the opening rows (sourceView).
	private System.Data.DataView dgpr { get => referenceView; set => referenceView = value; }
	private System.Data.DataView dgps { get => reportView; set => reportView = value; }
	private System.Data.DataView dgpt { get => sourceView; set => sourceView = value; }

	// The designer wires these handlers under the names the other decompile gives ChildPage05.Loaders'.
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
	/// <summary>The refresh button rebuilds the opening balances (RecalculateCosts2) under the progress bar.</summary>
	private void dgrb() { RecalculateCosts2(); }
}
