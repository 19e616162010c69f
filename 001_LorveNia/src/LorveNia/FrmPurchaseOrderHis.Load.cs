namespace LorveNia
{
	using System;
	using DevExpress.XtraGrid.Columns;

	// Handlers of FrmPurchaseOrderHis that its InitializeComponent wires and no piece holds,
	// and the objects the constructor reads that the designer does not create.
	public partial class FrmPurchaseOrderHis
	{
		/// <summary>Objects the constructor and the pieces read under their own names.</summary>
		private void InitializeItems()
		{
			this.MyDataView2 = this.dvPurchase;
			this.MyDataView3 = this.dvVendor;
			this.gridColumn13 = new GridColumn();
			this.gridColumn16 = new GridColumn();
			this.gridColumn17 = new GridColumn();
			this.gridColumn18 = new GridColumn();
		}

		// The captions of this screen are the designer's; no piece names the words to look up.
		// As on the other screens, the control sizes are kept after a font change.
		private void LoadLabel()
		{
			if (FrmMain.pbFontChange) this.qdz.ControlsSizeSave(this, this.qek, this.qej);
		}

		private void FrmPurchaseOrderHis_Load(object sender, EventArgs e)
		{
			GetPeriodSE peps = new GetPeriodSE();
			peps.Process(LorveNiaEnum.GetPeriod.FirstDateOfYear);
			this.qik.Value = peps.StartDate;
			this.qiq.Value = peps.StartDate;
			peps.Process(LorveNiaEnum.GetPeriod.LastDateOfYear);
			this.qin.Value = peps.EndDate;
			this.qir.Value = peps.EndDate;
			this.qdu = this.BackColor;
			this.qdt = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
			this.RefreshToolbar(this.qdt);
			this.qdz.GetFormState(this);
			this.StoreGridLayouts(false);
			this.qed = true;
			if (FrmMain.pbIsMaximized)
			{
				this.Form_ResizeAndShow(this, EventArgs.Empty);
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void FrmPurchaseOrderHis_Activated(object sender, EventArgs e)
		{
			this.RefreshToolbar(this.qea ? LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore : this.qdt);
		}
	}
}
