using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
	// The methods that FrmPeriodBFPurchase's pieces call or wire but no piece holds. FrmPeriodBFPurchase.cs
	// (the constructor) names the parts in words, the other pieces in short names; most methods here join
	// a name to the piece's method that does that job.
	public partial class FrmPeriodBFPurchase
	{
		/// <summary>The location popup: PopupDataGridUM under the short names the pieces use.</summary>
		private class LocationPopup : PopupDataGridUM
		{
			internal GridControl orv { get { return gridPopup; } }
			internal GridView ory { get { return viewPopup; } }
			internal GridColumn orw { get { return colId; } }
			internal GridColumn orx { get { return colName; } }
		}

		/// <summary>
		/// Builds the form (tup) and its commands (pSetupDB), then points the constructor's names at the
		/// same parts: the document list, the vendor list, the tab control, the document number box, the
		/// help provider and the location popup.
		/// </summary>
		private void DataBind()
		{
			tup();
			pSetupDB();
			this.dvOrder = this.toj;
			this.dvCarryOut = this.tok;
			this.dvUnitMeasure = this.toi;
			this.tcTabControl = this.tnx;
			this.cmbDocumentType = this.toc;
			this.hpwHelpProvider = this.tnw;
			this.tle = new LocationPopup();
			this.popupControl = this.tle;
			this.gccPrice = this.trx;
			this.gridColumn4 = new GridColumn();
			this.gridColumn5 = new GridColumn();
			this.gridColumn6 = new GridColumn();
			this.gridColumn22 = new GridColumn();
			this.gridColumn27 = new GridColumn();
		}

		private void tuq(object sender, EventArgs e) { FrmPeriodBFPurchase_Load(sender, e); }
		private void tur(object sender, EventArgs e) { tvm(sender, e); }
		private void tut(object sender, EventArgs e) { pToolbar_Button_Click(sender, e); }
		private void tyn(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e) { OnInventoryLookUpProcessNewValue(sender, e); }
		private void tyo(object sender, System.ComponentModel.CancelEventArgs e) { OnClosingRefreshInventory(sender, e); }
		private void typ(object sender, EventArgs e) { OnLookUpClosePopup(sender, e); }
		private void tyq(object sender, EventArgs e) { OnQuantityEdited(sender, e); }
		private void tyr(object sender, EventArgs e) { OnBaseQuantityEdited(sender, e); }
		private void tys(object sender, EventArgs e) { OnUnitPriceEdited(sender, e); }
		private void tyt(object sender, EventArgs e) { OnDiscountRateEdited(sender, e); }
		private void tyw(object sender, EventArgs e) { OnDiscountAmountEdited(sender, e); }
		private void tyz(object sender, EventArgs e) { OnDeliveryAmountEdited(sender, e); }
		private void tyu(object sender, EventArgs e) { OnDetailDiscountRateEdited(sender, e); }
		private void tyx(object sender, EventArgs e) { OnDetailDiscountAmountEdited(sender, e); }
		private void tza(object sender, EventArgs e) { OnDetailDeliveryAmountEdited(sender, e); }
		private void txt_DocumentValuesDocumentvalueshasChangedPosition(object sender, EventArgs e) { tvs(sender, e); }
		private void BindingContext_PositionChanged(object sender, EventArgs e) { tvt(sender, e); }
		private void gvwGridView_KeyDown(object sender, KeyEventArgs e) { txz(sender, e); }
		private void gvwGridView_DoubleClick(object sender, EventArgs e) { tya(sender, e); }
		private void FormMain_Resize(object sender, EventArgs e) { txm(sender, e); }
		private void ResizeFormControls(object sender, EventArgs e) { txm(sender, e); }

		private void tuu() { pAdd(); }
		private void tuw() { SaveRecord(); }
		private void pPost() { SaveRecord(); }
		private void pRestore() { tvd(); }
		private void pDataShow() { tve(); }
		private void pDelete() { tvb(); }
		private void pDeleteP() { tvc(); }
		private void pSetTotal() { twv(); }
		private void pUIEnable(bool enabled) { tyc(enabled); }
		private void DocNoSelect(string documentNo) { tvo(documentNo); }
		private void pPageEnabled(RefreshToolbarText state) { tvf(state); }
		private void QryAppSecurity(RefreshToolbarText state) { tvf(state); }
		private void SetFormChanged(bool changed) { tlp = changed; }

		/// <summary>While a document is open on the first tab only its own commands stay; other tabs have none.</summary>
		private void pToolbar()
		{
			tvf(tnx.SelectedIndex == 0 ? RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur : RefreshToolbarText.DisableAll);
		}

		/// <summary>With no document only New is offered; the state is applied by QryAppSecurity.</summary>
		private void EnableDisableAccess(bool hasDocuments)
		{
			if (!hasDocuments)
				tkz = RefreshToolbarText.DisableAllExceptNew;
		}

		/// <summary>The lookups of the line grids read the lists Load has filled.</summary>
		private void SetDataSource()
		{
			this.trs.DataSource = this.tlc;
			this.tsw.DataSource = this.tlc;
			this.tqw.DataSource = this.tqv;
		}

		/// <summary>With Auto Ref. checked, the reference follows the document number.</summary>
		private void NextRefNo()
		{
			if (tqc.Checked)
				tog.Text = toc.Text;
		}

		/// <summary>No document: the lines, the number box and the address list are emptied.</summary>
		private void CleartForm()
		{
			ton.PurchaseDetail.Clear();
			ton.PurchaseEx.Clear();
			toc.ResetText();
			tog.Text = string.Empty;
			tql.Items.Clear();
			tmj = tml = tmn = 0;
		}
	}
}
