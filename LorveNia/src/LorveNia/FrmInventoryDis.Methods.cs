// Methods of FrmInventoryDis. Handlers that InitializeComponent wires under the designer's names pass on to
// the handlers that take the same event (OnEditKeyDown, OnActivated_Common, ...).
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	public partial class FrmInventoryDis
	{
		private FrmSplash frmSplash => MySplash;
		private int formWidth => iFormWidth;
		private int formHeight => iFormHeight;

		/// <summary>Points list at the rows of MiscTable of the given main type.</summary>
		private void SetLookUpEditItem(string mainType, DataView list)
		{
			list.Table = dataSetMisc.MiscTable;
			if (list.Table.Columns.Contains("MainType"))
				list.RowFilter = "MainType = '" + mainType.Replace("'", "''") + "'";
		}

		private void SetToolbar(LorveNiaEnum.RefreshToolbarText state) { RefreshToolbar(state); }

		private void SetEditMode(bool editing)
		{
			tabMain.Enabled = true;
			foreach (Control c in new Control[] { txtQuantity, txtAmount, cboUnit, ctlItemCode })
				c.Enabled = editing;
		}

		private void AddRecord()
		{
			this.BindingContext[headerView].AddNew();
			hasChanges = true;
			SetEditMode(true);
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		private void CheckPendingChanges() { ConfirmPendingChanges(); }

		private void ShowRecord()
		{
			SetEditMode(false);
			toolbarState = this.BindingContext[headerView].Count == 0 ? LorveNiaEnum.RefreshToolbarText.DisableAll : LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
		}

		private void SaveItemSet()
		{
			this.BindingContext[itemView].EndCurrentEdit();
			SaveItem();
		}

		private void ArrangeControls(object sender, EventArgs e)
		{
			ComboBox combo = sender as ComboBox;
			if (combo != null) tabMain.SelectedIndex = Math.Max(0, Math.Min(combo.SelectedIndex, tabMain.TabCount - 1));
		}

		/// <summary>Rolls the save back and shows why; the steps after it check saveOk.</summary>
		private void HandleSaveError(string message)
		{
			saveOk = false;
			ShowError(message);
		}

		/// <summary>Rate of unit against the item's base unit in the location's stock rows: 1 when unknown.</summary>
		private double GetUnitRate(string location, string unit)
		{
			DataRowView row = (DataRowView)this.BindingContext[headerView].Current;
			double rate = 0;
			if (row != null && row.Row.Table.Columns.Contains("SysQty"))
				double.TryParse(row["SysQty"].ToString(), out rate);
			return rate > 0 ? rate : 1;
		}

		// PostStock's four stock steps: the kit's step takes it out of stock through IssueStock, whose summed lot
		// cost (issuedLotCost) is the totalCost that PostStock then spreads over the components as their unit rate, and
		// through UpdateLocationStock; each component's step takes its quantity and unit rate into stock through
		// ProcessListTransferWhs (moving average cost) and ProcessListTransferLoc (the location's row: the same
		// commands as UpdateLocationStock with the quantity the other way). They run on stockOk; saveOk carries the result back.
		private void UpdateIssueQuantity(double qty, double rate, string product) { stockOk = saveOk; ProcessListTransferWhs(qty, rate, product); saveOk = stockOk; }
		private void UpdateIssueStock(double qty, string uom, string product) { stockOk = saveOk; ProcessListTransferLoc(qty, uom, product); saveOk = stockOk; }
		private void UpdateReceiveQuantity(double qty, string product) { stockOk = saveOk; IssueStock(qty, product); totalCost = issuedLotCost; saveOk = stockOk; }
		private void UpdateReceiveStock(double qty, string uom, string product) { stockOk = saveOk; UpdateLocationStock(qty, uom, product); saveOk = stockOk; }

		/// <summary>Rebuilds the component grid from the current kit.</summary>

		private void BindingContext_PositionChanged2(object sender, EventArgs e) { ShowRecord(); }
		private void Control_KeyDown(object sender, KeyEventArgs e) { OnEditKeyDown(sender, e); }
		private void FrmInventoryDis_Activated(object sender, EventArgs e) { OnActivated_Common(sender, e); }
		private void FrmInventoryDis_Shown(object sender, EventArgs e) { OnRefreshKitSelection(sender, e); }
		// The main window's toolbar reaches the screen by setting its BackColor: the BackColorChanged handler is the
		// toolbar step, ToolBarButtonClick, which puts the Load's colour back (arming itself for the next click).
		private void FrmInventoryDis_BackColorChanged(object sender, EventArgs e) { ToolBarButtonClick(sender, e); }
		private void FrmInventoryDis_SizeChanged(object sender, EventArgs e) { if (FrmMain.pbFontChange) formHelper.ControlsSizeGet(this, formWidth, formHeight); }
		private void XtcFrom_Click(object sender, EventArgs e) { OnTabCommon_Selected(sender, e); }
		private void GvDetail_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { OnGridPopupMenuShowing(sender, e); }
		private void GrlCboItemCode_CloseUp(object sender, CloseUpEventArgs e) { OnCloseUp_CommonComboBox(sender, e); }
		// The lines grid's item editor: its CloseUp, EditValueChanged and Leave pass on to OnCloseUp_CommonComboBox,
		// OnFormClosing_Common and OnClosed_Common.
		private void GrlCboItemCode_EditValueChanged(object sender, EventArgs e) { OnFormClosing_Common(sender, e); }
		private void GrlCboItemCode_Leave(object sender, EventArgs e) { OnClosed_Common(sender, e); }
		private void GrlQty_EditValueChanged(object sender, EventArgs e) { OnQtyLeave(sender, e); }
		private void GdlCboKitTrnNo_EditValueChanged(object sender, EventArgs e) { OnBar_Transfer(sender, e); }
		private void CboPmtTrm_SelectedIndexChanged(object sender, EventArgs e) { OnComboBox_Common(sender, e); }
		private void BtnWarehouse_Click(object sender, EventArgs e) { OnRefresh_Click(sender, e); }
		private void BtnCusEditList_Click(object sender, EventArgs e) { OnTransferNumber_Click(sender, e); }
		private void BtnOpenYearEndTrnLst_Click(object sender, EventArgs e) { OnRefresh_Click(sender, e); }
	}
}
