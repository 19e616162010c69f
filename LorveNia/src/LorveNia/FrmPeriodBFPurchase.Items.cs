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
		/// Builds the form (InitializeComponent), where FrmPeriodBFSales's constructor runs InitializeComponent, then points
		/// the constructor's names at the same parts: the document list, the vendor list, the lines view
		/// (tlc, as FrmPeriodBFSales's constructor hooks dvDetail), the tab control, the document number box,
		/// the help provider and the location popup. The columns whose formats the constructor sets are
		/// those FrmPeriodBFSales's constructor formats in the same statements (gridColumn10, 16, 18, 17,
		/// 34, 35: its designer's colSize1, colQuantity, colUnitPrice, colDiscPa, colBalQty,
		/// colQuantityBac), which InitializeComponent creates as trj, trx, tsc, tsa, ttl, ttn (the word names follow the
		/// short names' declaration order: gccItem..gccState are tqz..trm, gridColumn1, 2, 4, 5, 6 are tru,
		/// trv, trx, tsa, tsc, gridColumn27, 22 are ttl, ttn beside TextQuantityBac).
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

		// Activated and Enter: .Load's FrmPeriodBFPurchase_SizeChanged, the step declared after FrmPeriodBFPurchase_Load,
		// as FrmSalesDemoRT's designer wires Activated and Enter to kfd, the same statements, declared after
		// its Load kfc (FrmSalesDemoRT.Designer.cs:1757, 1763; FrmSalesDemoRT_Load.cs:342), and
		// FrmPeriodBFSales's Load is followed by the same body (txtSalAmount1_GotFocus).
		private void FrmPeriodBFPurchase_Activated(object sender, EventArgs e) { FrmPeriodBFPurchase_SizeChanged(sender, e); }
		private void FrmPeriodBFPurchase_BackColorChanged(object sender, EventArgs e) { pToolbar_Button_Click(sender, e); }
		private void typ(object sender, EventArgs e) { OnLookUpClosePopup(sender, e); }
		private void txt_DocumentValuesDocumentvalueshasChangedPosition(object sender, EventArgs e) { tvs(sender, e); }
		private void BindingContext_PositionChanged(object sender, EventArgs e) { tvt(sender, e); }
		private void gvwGridView_KeyDown(object sender, KeyEventArgs e) { txz(sender, e); }
		private void gvwGridView_DoubleClick(object sender, EventArgs e) { tya(sender, e); }
		private void FormMain_Resize(object sender, EventArgs e) { ResizeControls(sender, e); }
		// The activation's first step is the tab control's Click handler, as kfd first runs kgc, which
		// FrmSalesDemoRT's designer wires to its tab control's Click (FrmSalesDemoRT.Designer.cs:553).
		private void ResizeFormControls(object sender, EventArgs e) { TabControl_Click(sender, e); }

		private void pPost() { SaveRecord(); }
		private void pRestore() { RestoreDocument(); }
		private void pDataShow() { PromptSaveChanges(); }
		private void pDelete() { tvb(); }
		private void pDeleteP() { DeleteDocument(); }
		private void pSetTotal() { CalculateTotals(); }
		private void pUIEnable(bool enabled) { SetDetailEnabled(enabled); }
		private void DocNoSelect(string documentNo) { LoadDocument(documentNo); }
		private void pPageEnabled(RefreshToolbarText state) { RefreshToolbarColor(state); }
		private void QryAppSecurity(RefreshToolbarText state) { RefreshToolbarColor(state); }
		// The Load's last step before the maximized layout: the grids' layouts (SaveOrRestoreGridLayouts(false) keeps the
		// designed layouts in tul/tum for RestoreDefaultLayout_Click and reads the saved ones), as FrmSalesDemoRT's Load runs
		// kfy(false) there (FrmSalesDemoRT_Load.cs:323; its Closing kfy(true), as FrmPeriodBFPurchase_Closing runs SaveOrRestoreGridLayouts(true)).
		private void SetFormChanged(bool saveLayout) { SaveOrRestoreGridLayouts(saveLayout); }

		/// <summary>While a document is open on the first tab only its own commands stay; other tabs have none.</summary>
		private void pToolbar()
		{
			RefreshToolbarColor(tnx.SelectedIndex == 0 ? RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur : RefreshToolbarText.DisableAll);
		}

		// The lines grid is enabled only when there are documents (SetDetailEnabled), as FrmSalesDemoRT's Load runs
		// kjl(false)/kjl(true) in the same statements (FrmSalesDemoRT_Load.cs:299-302), kjl being its
		// SetDetailsEnabled (FrmSalesDemoRT.7.cs:985), declared before the lines' CustomDrawCell as SetDetailEnabled
		// before GridView_CustomDrawCell.
		private void EnableDisableAccess(bool hasDocuments) { SetDetailEnabled(hasDocuments); }

		// The commands are set up in the Load after the lists (pSetupDB, declared after FrmPeriodBFPurchase_Activated as
		// FrmSalesDemoRT's kfe, InitializeCommands, after kfd), as FrmSalesDemoRT's Load runs kfe()
		// and kff() there (FrmSalesDemoRT_Load.cs:222-223).
		private void SetDataSource() { pSetupDB(); }

		// The Load's branches on toj.Count are those the save repeats after it (.Save:200-217): with a document
		// LoadDocument(toc.Text); txg(); (the amounts formatted, where the Load runs DocNoSelect(toc.Text);
		// NextRefNo();), with none ClearSupplierAddress(); SetDetailEnabled(false); (the address list emptied, where the Load runs
		// CleartForm(); EnableDisableAccess(false); the restore runs the same pair, .Records:270-271).
		private void NextRefNo() { txg(); }
		private void CleartForm() { ClearSupplierAddress(); }
	}
}
