// Items of FrmInventoryDis that the constructor and Load use but that InitializeComponent (which builds
// another set of controls) does not create.
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace LorveNia
{
	public partial class FrmInventoryDis
	{
		private void InitializeItems()
		{
			helpProvider1 = new HelpProvider();
			PlaceFieldControls();
			colQuantity = new GridColumn();
			colPrice = new GridColumn();
			dvSumData = new DataView();
			_dvCommon = new DataView();
			gridView1 = new GridView();
			gridView2 = new GridView();
			gridView3 = new GridView();
			splitContainerControl1 = new SplitContainerControl();
			splitContainerControl2 = new SplitContainerControl();
			splitContainerControl3 = new SplitContainerControl();
			// The views show the tables that Load fills: the kits, their component lines, the item sets,
			// the inventory and the misc table.
			headerView.Table = dataSetInventory.InventoryKitDis;
			detailView.Table = dataSetInventory.InventoryKit;
			itemView.Table = dataSetInventory.ItemSet;
			inventoryView.Table = dataSetInventory.Inventory;
			miscTableView.Table = dataSetMisc.MiscTable;
			// LoadLabel names the captions of two columns of each item lookup and four of the price level
			// lookup; their field names are left empty.
			foreach (LookUpEdit edit in new[] { lookUpEditItem1, lookUpEditItem2, lookUpEditPriceLevel })
				for (int i = edit == lookUpEditPriceLevel ? 4 : 2; i > 0; i--)
					edit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", ""));
		}
	}
}
