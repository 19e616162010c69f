using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	// The handlers that FrmPeriodBFSales.Designer.cs and FrmPeriodBFSales.cs wire, each running the
	// method that does its work.
	public partial class FrmPeriodBFSales
	{
		// The form
		// Activated and Enter: txtSalAmount1_GotFocus.
		private void FrmPeriodBFSales_Activated(object sender, EventArgs e) { txtSalAmount1_GotFocus(sender, e); }
		// The resize step: the Load attaches this name to SizeChanged and runs it once on activation; the
		// designer wires ResizeEnd to it too.
		private void FrmPeriodBFSales_ResizeEnd(object sender, EventArgs e) { ResizeControls(sender, e); }
		private void ColorChanged(object sender, EventArgs e) { OnToolbarClick(sender, e); }
		private void TabControl1_Click(object sender, EventArgs e) { tabControl_SelectedIndexChanged(sender, e); }
		private void TabPage_Paint(object sender, PaintEventArgs e) { Tab_Paint(sender, e); }

		// The header views and the unit popup
		private void popupGrid_DoubleClick(object sender, EventArgs e) { Combo_DoubleClick(sender, e); }

		// The document number, the customer and the currency
		private void salesBS_EditValueChanged(object sender, EventArgs e) { txtLookupAgent_EditValueChanged(sender, e); }
		private void salesBS_Closed(object sender, ClosedEventArgs e) { txtLookupAgent_ItemSelected(sender, e); }
		private void Mode11_SelectedIndexChanged(object sender, EventArgs e) { cmbCurrCode_SelectedIndexChanged(sender, e); }
		private void PrintPageNo_SelectedIndexChanged(object sender, EventArgs e) { cmbAddrType_SelectedIndexChanged(sender, e); }

		// Text boxes
		private void RetKeyDown(object sender, KeyEventArgs e) { Text_KeyDown(sender, e); }
		private void txtRemarks3_KeyDown(object sender, KeyEventArgs e) { Text_KeyDown(sender, e); }
		private void UpdateControl(object sender, EventArgs e) { DistributeDiscount(sender, e); }
		private void RemarksInHead4_Enter(object sender, EventArgs e) { Discount_Changed(sender, e); }
		private void RemarksInHead4_Leave(object sender, EventArgs e) { Amount_Validated(sender, e); }
		// The button beside the number box gets a new number, as the number box's F5 does while the button
		// shows.
		private void btnRemarks_Click(object sender, EventArgs e) { OnUpdateDetail(sender, e); }

		// Combo boxes

		// Dates
		private void dtpDate_ValueChanged(object sender, EventArgs e) { CheckPeriodDates(sender, e); }
		private void dtpDate2_ValueChanged(object sender, EventArgs e) { Date_Validated(sender, e); }
		private void dtpDate_KeyDown(object sender, KeyEventArgs e) { Date_KeyDown(sender, e); }
		private void dtpDate2_KeyDown(object sender, KeyEventArgs e) { Date_KeyDown(sender, e); }
		private void DatePicker_DropDown(object sender, EventArgs e) { dtpDate_Enter(sender, e); }

		// Check boxes

		// The line grids
		private void sales_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { gridView_GroupPanelMenuShowing(sender, e); }
		private void salesDetail_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { gridView_PopupMenuShowing(sender, e); }
		private void salesD_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) { GridView_CustomDrawCell(sender, e); }
		private void RepItem_EditValueChanged(object sender, EventArgs e) { Quantity_Validated(sender, e); }
		private void RepNumber_EditValueChanged(object sender, EventArgs e) { Discount_Validated(sender, e); }
		private void RepItemUnit_KeyDown(object sender, KeyEventArgs e) { Unit_KeyDown(sender, e); }
		private void RepItemUnit_KeyPress(object sender, KeyPressEventArgs e) { Unit_KeyPress(sender, e); }
		private void Quantity_Leave(object sender, EventArgs e) { BaseQuantity_Validated(sender, e); }
		private void Discount_Leave(object sender, EventArgs e) { Price_Validated(sender, e); }
		private void UnitPrice_Leave(object sender, EventArgs e) { grdMaterial_CellValueChanged(sender, e); }
		private void CostPrice_Leave(object sender, EventArgs e) { grdMaterial_CellValueChanged2(sender, e); }
		private void CostPrice2_Leave(object sender, EventArgs e) { grdMaterial_CellValueChanged2x(sender, e); }
		private void DiscAmt_Leave(object sender, EventArgs e) { grdMaterial_CellValueChanged3(sender, e); }
		private void DiscAmt2_Leave(object sender, EventArgs e) { grdMaterial_CellValueChanged3x(sender, e); }
		private void GrossMgn_Leave(object sender, EventArgs e) { grdMaterial_CellValueChanged5(sender, e); }
		private void GrossMgn2_Leave(object sender, EventArgs e) { grdMaterial_CellValueChanged5x(sender, e); }

		// The item lookup of the line grid
		private void txtRepGrid2Inventory_ProcessNewValue(object sender, ProcessNewValueEventArgs e) { Item_ProcessNewValue(sender, e); }
		private void txtRepGrid2Inventory_CloseUp(object sender, CloseUpEventArgs e) { Item_CloseUp(sender, e); }
		private void txtRepGrid2Inventory_Popup(object sender, EventArgs e) { Lookup_Popup(sender, e); }
		private void txtRepGrid2Inventory_DoubleClick(object sender, EventArgs e) { Lookup_ResizePopup(sender, e); }
		private void repitemno_Enter(object sender, EventArgs e) { Lookup_CloseUp(sender, e); }
		private void repitemno_Validating(object sender, CancelEventArgs e) { Item_Validating(sender, e); }

		// A double-click on the address list enables the customer lookup.
		private void LblRemarks_MouseDoubleClick(object sender, MouseEventArgs e) { AddressList_DoubleClick(sender, e); }
	}
}
