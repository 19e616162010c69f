namespace LorveNia
{
	using System;
	using DevExpress.XtraGrid.Columns;

	// The Load and Activated handlers of FrmPurchaseOrderHis, and the objects the constructor reads
	// that the designer does not create.
	public partial class FrmPurchaseOrderHis
	{
		/// <summary>Objects the constructor and the code read under their own names.</summary>
		private void InitializeItems()
		{
			this.MyDataView2 = this.dvPurchase;
			this.MyDataView3 = this.dvVendor;
			this.gridColumn13 = new GridColumn();
			this.gridColumn16 = new GridColumn();
			this.gridColumn17 = new GridColumn();
			this.gridColumn18 = new GridColumn();
		}

		// The captions of this screen are the designer's. The control sizes are kept after a font change.
		private void LoadLabel()
		{
			if (FrmMain.pbFontChange) this.MyGeneralPurpose.ControlsSizeSave(this, this.miOriginalWidth, this.miOriginalHeight);
		}

		private void FrmPurchaseOrderHis_Load(object sender, EventArgs e)
		{
			// The header's and the tax page's ranges run from the first day of the month three months before the
			// working date to the working date, and the browse toolbar is DisableAllExceptPrintAttach.
			DateTime from = FrmMain.pdDate.AddMonths(-3);
			from = from.AddDays((from.Day - 1) * -1);
			this.dtpPeriod.Value = from;
			this.dtpReference.Value = FrmMain.pdDate;
			this.dtpTaxDataFrom.Value = this.dtpPeriod.Value.Date;
			this.dtpTaxDataTo.Value = this.dtpReference.Value.Date;
			this.originalBackColor = this.BackColor;
			this.browseToolbarState = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrintAttach;
			this.RefreshToolbar(this.browseToolbarState);
			this.MyGeneralPurpose.GetFormState(this);
			this.StoreGridLayouts(false);
			this.qed = true;
			if (FrmMain.pbIsMaximized)
			{
				this.Form_ResizeAndShow(this, EventArgs.Empty);
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		// The activation sets the toolbar of the shown page (and clears the touch flags) through the tab control's handler.
		private void FrmPurchaseOrderHis_Activated(object sender, EventArgs e)
		{
			this.TabControl_SelectedIndexChanged(sender, e);
		}
	}
}
