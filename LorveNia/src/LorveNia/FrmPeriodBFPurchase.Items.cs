using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
	// The methods that FrmPeriodBFPurchase's other parts call or wire. Most of them run the method of
	// another part that does that job.
	public partial class FrmPeriodBFPurchase
	{
		/// <summary>The location popup: PopupDataGridUM under the short names the other parts use.</summary>
		private class LocationPopup : PopupDataGridUM
		{
			internal GridControl orv { get { return gridPopup; } }
			internal GridView ory { get { return viewPopup; } }
			internal GridColumn orw { get { return colId; } }
			internal GridColumn orx { get { return colName; } }
		}

		/// <summary>
		/// Builds the form (InitializeComponent), then points the constructor's names at the same parts: the
		/// document list, the vendor list, the lines view, the tab control, the document number box, the help
		/// provider and the location popup, and the columns whose formats the constructor sets.
		/// </summary>
		private void DataBind()
		{
			InitializeComponent();
			this.dvOrder = this.toj;
			this.dvCarryOut = this.tok;
			this.dvUnitMeasure = this.tlc;
			this.tcTabControl = this.tnx;
			this.cmbDocumentType = this.toc;
			this.hpwHelpProvider = this.tnw;
			this.tle = new LocationPopup();
			this.popupControl = this.tle;
			this.gccPrice = this.trj;
			this.gridColumn4 = this.trx;
			this.gridColumn5 = this.tsa;
			this.gridColumn6 = this.tsc;
			this.gridColumn22 = this.ttn;
			this.gridColumn27 = this.ttl;
		}

		// Activated and Enter run the same steps as the form's size change.
		private void FrmPeriodBFPurchase_Activated(object sender, EventArgs e) { FrmPeriodBFPurchase_SizeChanged(sender, e); }
		private void FrmPeriodBFPurchase_BackColorChanged(object sender, EventArgs e) { pToolbar_Button_Click(sender, e); }
		private void ItemLookup_DoubleClick(object sender, EventArgs e) { OnLookUpClosePopup(sender, e); }
		private void FormMain_Resize(object sender, EventArgs e) { ResizeControls(sender, e); }
		// The activation's first step is the tab control's Click handler.
		private void ResizeFormControls(object sender, EventArgs e) { TabControl_Click(sender, e); }

		private void pPost() { SaveRecord(); }
		private void pRestore() { RestoreDocument(); }
		private void pDataShow() { PromptSaveChanges(); }
		private void pDelete() { DeleteLineOrDocument(); }
		private void pDeleteP() { DeleteDocument(); }
		private void pSetTotal() { CalculateTotals(); }
		private void pUIEnable(bool enabled) { SetDetailEnabled(enabled); }
		private void DocNoSelect(string documentNo) { LoadDocument(documentNo); }
		private void pPageEnabled(RefreshToolbarText state) { RefreshToolbarColor(state); }
		private void QryAppSecurity(RefreshToolbarText state) { RefreshToolbarColor(state); }
		// The Load's last step before the maximized layout: the grids' layouts (false keeps the designed
		// layouts for RestoreDefaultLayout_Click and reads the saved ones; the closing passes true).
		private void SetFormChanged(bool saveLayout) { SaveOrRestoreGridLayouts(saveLayout); }

		/// <summary>While a document is open on the first tab only its own commands stay; other tabs have none.</summary>
		private void pToolbar()
		{
			RefreshToolbarColor(tnx.SelectedIndex == 0 ? RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur : RefreshToolbarText.DisableAll);
		}

		// The lines grid is enabled only when there are documents.
		private void EnableDisableAccess(bool hasDocuments) { SetDetailEnabled(hasDocuments); }

		// The commands are set up in the Load after the lists.
		private void SetDataSource() { pSetupDB(); }

		// With a document the Load formats the amounts; with none it empties the address list and disables
		// the lines.
		private void NextRefNo() { FormatAmountFields(); }
		private void CleartForm() { ClearSupplierAddress(); }
	}
}
