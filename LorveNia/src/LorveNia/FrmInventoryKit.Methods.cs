// Methods of FrmInventoryKit, and the small holders it uses (cmsKit, mItemPopup, mObjSP).
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmInventoryKit
	{
		/// <summary>The kit grid of the report tab: its grid, view, lookups and the columns LoadLabel captions.</summary>
		private sealed class KitGrid
		{
			public GridControl grdKit = new GridControl();
			public GridView gvKit = new GridView();
			public RepositoryItemLookUpEdit rleGroup = new RepositoryItemLookUpEdit(), rleLocation = new RepositoryItemLookUpEdit();
			public GridColumn colGradeName = new GridColumn(), colDescription = new GridColumn(), colQualification = new GridColumn(),
				colOverReceivedPer = new GridColumn(), colUnderReceivedPer = new GridColumn();
			public KitGrid() { grdKit.MainView = gvKit; gvKit.GridControl = grdKit; }
		}

		/// <summary>The item popup's parts: the view of the form's popup grid (popupDataGridProdCat),
		/// the item column it reads, and the barcode box the popup clears.</summary>
		private sealed class ItemPopup
		{
			public TextBox txtBarCode = new TextBox();
			public readonly GridView mView;
			public GridColumn colItemId = new GridColumn { FieldName = "item_id", Visible = true };
			public ItemPopup(PopupDataGridProdCat popup)
			{
				mView = popup.gdvPopupDataGrid;
				mView.Columns.Add(colItemId);
			}
		}

		/// <summary>
		/// Misc table types and SQL text of the kit screen.
		/// </summary>
		private sealed class KitSql
		{
			// The misc table types of the lookups (MiscTable.MainType, the report type of the kit names), the period key
			// of GetPeriodSE, and the SQL texts of the kit's steps (parameters in the order the steps add them).
			public string GetGradeNameP() { return "GradeName"; }
			public string GetGroupP() { return "GROUP"; }
			public string GetLocationP() { return "LOCATION"; }
			public string GetTaxP() { return "TAX"; }
			public string GetItemKitP() { return "ItemKit"; }
			public string GetInventoryP() { return "SELECT * FROM Inventory ORDER BY Name"; }
			public string GetPeriodSeP() { return "Current"; }
			public string EditInventoryKit = "SELECT * FROM InventoryKit WHERE GradeName = ?",
				DeleteInventoryKitLocation = "DELETE FROM InventoryKit WHERE GradeName = ? AND LocationNo = ?",
				InsertInventoryKitRecurring = "INSERT INTO InventoryKitRecurring (GradeName, LocationNo, Quantity) VALUES (?, ?, ?)",
				InsertInventoryKit = "INSERT INTO InventoryKit (GradeName, LocationNo, UMOCost1, QuantityKit, SyncID) VALUES (?, ?, ?, ?, ?)",
				DeleteInventoryKitRecurring = "DELETE FROM InventoryKitRecurring WHERE Closed = ",
				DeleteInventoryKitRecurringEnd = " AND GradeName = ?",
				DeleteSyncLogs = "DELETE FROM SyncLogs WHERE SyncID = ?",
				UpdateInventoryKitCost = "UPDATE InventoryKit SET OldCost = ?, NewCost = ? WHERE SyncID = ?",
				InsertSyncLogs = "INSERT INTO SyncLogs (LastUpdate, AccSyncID, ModelSyncID, SubstitutionKey, WarrantyDate, ModifiedValue, FormType, " +
					"UnitPrice, Action, AccDept, Posted, ModelDispPeriod, ToModel, LastUpdateUX) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
				DeleteInventoryKit = "DELETE FROM InventoryKit WHERE GradeName = ?",
				UpdateInventoryKitItem = "UPDATE InventoryKitItem SET LastUpdate = ?, UnitCost = ? WHERE GradeName = ? AND ItemNo = ? AND LocationNo = ? AND LastUpdateUX = ?",
				InsertInventoryKitItem = "INSERT INTO InventoryKitItem (LastUpdate, UnitCost, GradeName, ItemNo, LocationNo, LastUpdateUX, SyncID) VALUES (?, ?, ?, ?, ?, ?, ?)",
				DeleteSyncTables = "DELETE FROM SyncTables WHERE SyncID = ?",
				InsertInventoryKitHistory = "INSERT INTO InventoryKitHistory (LastUpdate, GradeName, TransType, TransDate, IsKit, UnitCost, UnitPrice, LocationNo, LastUpdateUX) " +
					"VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
				GetInventoryKitPeriod = "SELECT * FROM InventoryKitHistory WHERE TransDate BETWEEN ? AND ? ORDER BY TransDate",
				InsertInventoryTrans = "INSERT INTO InventoryTrans (LastUpdate, UnitPrice, UOMRatio, Description, QuantityIn, QuantityOut, DocNo, GradeName, Selected, " +
					"LocationNo, DocDate, UserID, ToModel, UnitCost, TotalCost, Amount, DocType, Discount, TaxAmount, RefNo, SalesRepNameP, Closed, TaxRate, TaxCode, " +
					"StatusFlag, ExchangeRate, ProjectNo, Posted, LastUpdateUX) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
				UpdateInventoryP = "UPDATE Inventory SET LastUpdate = ?, InStockLocationNo = ?, ImportDocNo = ?, GradeName = ?, Description = ?, UnitCost = ?, " +
					"TotalCost = ?, UnitPrice = ?, UOMRatio = ?, Cancelled = ?, Posted = ?, StatusFlag = ?, ToModel = ?, LocationNo = ?, UsageRate = ?, SalesRepNameP = ? " +
					"WHERE LastUpdateUX = ?";
		}

		private FrmSplash splash => frmSplash;
		// The designed size that the constructor keeps, under the names the layout calls use.
		private int iLayoutWidth => formWidth;
		private int ControlCollection_Size => formWidth;
		private int iLayoutHeight => formHeight;
		private int FormControl_Size => formHeight;

		/// <summary>Creates the objects that InitializeComponent does not create.</summary>
		private void InitializeItems()
		{
			cmsKit = new KitGrid();
			PlaceFieldControls();
			mObjSP = new KitSql();
			mItemPopup = new ItemPopup(popupDataGridProdCat);
			// The kit list (record count, the item popup's position) is the header's kit item list, dmb.
			dvKit = dvInventoryKitItems;
			// SearchItem's two dates; the log command is given no command text.
			comPmsAdjList.Parameters.Add("@adj_dt_to", System.Data.Odbc.OdbcType.DateTime);
			comPmsAdjList.Parameters.Add("@adj_dt_fr", System.Data.Odbc.OdbcType.DateTime);
			// The kit lines: the rows of gridReclass (the kit grid) that its item lookup updates.
			dvKitDetail = dvInventoryKit;
			label1 = new Label();
			gridColumn5 = new GridColumn();
			gridColumn13 = new GridColumn();
			gridColumn14 = new GridColumn();
			gridColumn18 = new GridColumn();
		}

		private void SetToolbar(LorveNiaEnum.RefreshToolbarText state) { _RefreshButton(state); }
		private void _RefreshButton(bool enable) { _RefreshButton(enable ? LorveNiaEnum.RefreshToolbarText.EnableAll : LorveNiaEnum.RefreshToolbarText.DisableAll); }
		private void ReportInit(LorveNiaEnum.RefreshToolbarText state) { mReportToolbar = state; SetToolbar(state); }

		// The toolbar's moves settle the pending changes first (_BeforeAction asks before it saves).
		private void SaveRecord() { _BeforeAction(); }
		private void UpdateRecord() { _SaveData(); }
		private void RestoreRecord() { _CancelData(); }
		private void DeleteRecord() { _DeleteData(); }
		private void btnEdit_Click() { EditRecord(); }
		private void EditReport() { EditRecord(); }

		// The catch of the save's and the cost steps: shows the error as ExitSystem does and clears dkk, the flag
		// those steps check.
		private void ShowErrorBox(string message) { ExitSystem(message); dkk = false; }

		private void _ShowForUpdateError(string message) { ShowErrorBox(message); }

		/// <summary>Editors take input only while a record is added or edited.</summary>
		private void DisableControl(bool editing)
		{
			foreach (Control c in new Control[] { txtReferenceNo, dtpTransactionDate, txtKitValue, txtQuantityInKit, cboKitValueItem, btnKitValueLookup, btnReferenceLookup })
				c.Enabled = editing;
		}

		// Load (false) and Closing (true) call the layout step under these names: false keeps the designer layout for
		// "Layout Default" (resetLayout_Click) and applies the saved one, true saves the layouts.
		private void tabControlSizeChange(bool save) { LoadLayoutDataGrid(save); }

		private void RefreshValue() { _RefreshStatus(); }

		/// <summary>Shows the current record's position in the status item.</summary>
		private void _RefreshStatus()
		{
			bsiRecord.Caption = (BindingContext[dmb].Position + 1).ToString() + " / " + dmb.Count.ToString();
		}

		private void _RefreshMenu(bool save) { LoadLayoutDataGrid(save); }

		/// <summary>The number formats of the main settings on the kit grid's quantity and value columns.</summary>
		private void SetFormat()
		{
			foreach (GridColumn c in new[] { gridColumn13, gridColumn14, gridColumn18 }) c.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn5.DisplayFormat.FormatString = FrmMain.pszNumberF;
		}

		private void FrmInventoryKit_Resize(object sender, EventArgs e) { if (FrmMain.pbFontChange) mGeneral.ControlsSizeGet(this, iLayoutWidth, iLayoutHeight); }
		private void FrmInventoryKit_SizeChanged(object sender, EventArgs e) { FrmInventoryKit_Resize(sender, e); }
		private void dvKitDetail_PositionChanged(object sender, EventArgs e) { _RefreshStatus(); }
		// The popup grid's keys and double-click (the constructor wires them): Enter or F3 takes the focused item, F4 or
		// F6 closes the list.
		private void popupGrid_DoubleClick(object sender, EventArgs e) { ReclassItem_Closeup(sender, e); }
		private void popupGrid_KeyDown(object sender, KeyEventArgs e) { ReclassItem_KeyUp(sender, e); }

		private void PrintReport() { btnPreview_Click(); }

		// The stock postings of the save (_SaveMTKIT, _SaveMTDISASSY): a quantity taken out of stock goes through
		// Convertitem_Reduce and InsertPrintPrice; a quantity taken in with its cost through ProcessKit and UpdateComponent.
		// ProcessKit and UpdateComponent check bTransactionOk, the others dkk.
		private void _UpdateItemQty(double qty, string item) { Convertitem_Reduce(qty, item); }
		private void _UpdateLocationQty(double qty, string location, string item) { InsertPrintPrice(qty, location, item); }
		private void _UpdateItemCost(double qty, double cost, string item) { bTransactionOk = dkk; ProcessKit(qty, cost, item); dkk = bTransactionOk; }
		private void _UpdateLocationCost(double qty, string location, string item) { bTransactionOk = dkk; UpdateComponent(qty, location, item); dkk = bTransactionOk; }

		// Deleting a line first enters edit mode.
		private void _PrepareDelete() { EditRecord(); }

		// After the kit's issue has summed its cost in dkt (Convertitem_Reduce), Calculate_Grid spreads it over the lines;
		// dkt stays the cost that _SaveTRTR2 writes.
		private void _PrepareDisassembly() { Calculate_Grid(); }

		/// <summary>The kit value is the unit cost of the chosen unit times the quantity in the kit.</summary>
		private void Inv_Unit_UPC_Cost()
		{
			double qty, value;
			if (double.TryParse(txtQuantityInKit.Text, out qty) && double.TryParse(txtKitValue.Text, out value) && qty != 0)
				kitUnitCost = value / qty;
		}

		/// <summary>A new kit starts with a fresh print list.</summary>
		private void InsertPrintitem() { dli.Clear(); }

		// A change outside add or edit first enters edit mode, and the item popup first settles pending changes.
		private void ReclassItemCheck() { EditRecord(); }
		private void ReclassItemPass() { _BeforeAction(); }

		// Handlers the designer wires, passed on to the handlers of the same job.
		// BackColorChanged: the main window's toolbar reaches the screen by setting its BackColor; the toolbar step is
		// FrmInventoryKit_Enter, which puts the Load's colour back (arming itself for the next click).
		private void FrmInventoryKit_BackColorChanged(object sender, EventArgs e) { FrmInventoryKit_Enter(sender, e); }
		private void btnKitValueLookup_Click(object sender, EventArgs e) { cboKitValueItem.DroppedDown = true; }
		// These pass on to GridViewPaintTab, SearchItem, CmdSave_Click, ShowViewer and _KeyPress: the history button beside
		// the history tab's dates loads the kit log, the button beside the reference number draws the next number,
		// ResizeEnd shows the tab control again, and Shown lays out the kit header down to the report combo (comViewerFind).
		private void Tab_Paint(object sender, PaintEventArgs e) { GridViewPaintTab(sender, e); }
		private void btnShowHistory_Click(object sender, EventArgs e) { SearchItem(sender, e); }
		private void btnReferenceLookup_Click(object sender, EventArgs e) { CmdSave_Click(sender, e); }
		private void FrmInventoryKit_ResizeEnd(object sender, EventArgs e) { ShowViewer(sender, e); }
		private void FrmInventoryKit_Shown(object sender, EventArgs e) { _KeyPress(sender, e); }
		// The form's Move: ThreadCtrl, the move's delayed layout that WndProc records the maximize for.
		private void FrmInventoryKit_Move(object sender, EventArgs e) { ThreadCtrl(sender, e); }
		// The kit grid's and the kit code box's handlers: a change in the kit grid's value cell marks the reclass change
		// (ReclassItem_KeyDown), its item lookup posts its value as it changes (ItemChanger_KeyDown) and updates the row on
		// leaving (Update_gvReclass); the kit code box opens the item list on a click (ReclassItem_Click) and on F4 or Down,
		// and moves on with Enter (ReclassItemDown).
		private void repEstValue_EditValueChanged(object sender, EventArgs e) { ReclassItem_KeyDown(sender, e); }
		private void repItemLookup_EditValueChanged(object sender, EventArgs e) { ItemChanger_KeyDown(sender, e); }
		private void repItemLookup_Leave(object sender, EventArgs e) { Update_gvReclass(sender, e); }
		private void btxtKitItemNo_Click(object sender, EventArgs e) { ReclassItem_Click(sender, e); }
		private void btxtKitItemNo_KeyDown(object sender, KeyEventArgs e) { ReclassItemDown(sender, e); }
	}
}
