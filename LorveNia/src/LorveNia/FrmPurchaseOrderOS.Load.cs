namespace LorveNia
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;

	// Methods of FrmPurchaseOrderOS that its other files and InitializeComponent call.
	public partial class FrmPurchaseOrderOS
	{
		/// <summary>Builds the form, then the objects the constructor reads that the designer does not create.</summary>
		private void OpenAllTable()
		{
			this.InitializeComponent();
			this.colItemAmt = new GridColumn();
			this.colItemTax = new GridColumn();
			this.colItemQty = new GridColumn();
			this.colTCurAmt = new GridColumn();
			this.colActualQty = new GridColumn();
			this.colActualAmt = new GridColumn();
			this.colPoQty = new GridColumn();
			this.colPoReceivedQty = new GridColumn();
			this.colPoOutstandingQty = new GridColumn();
			this.colUnFilledQty = new GridColumn();
			this.gvPoItem = new GridView();
			for (int i = 0; i < 3; i++) this.gvPoItem.GroupSummary.Add(new GridGroupSummaryItem());
			this.HelpProvider1 = this.helpProvider1;
			this.dvRcObj = this.prDetailBindingSource;
			foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup in new[] { this.repoSales1, this.repoSales2, this.ReplCmLookup, this.ReplCmCust })
				this.AddMiscColumns(lookup);
			// The Header page's left group and the header's first check box.
			this.groupBox2 = this.groupBox1;
			this.checkBox1 = this.hasTagCheckBox;
			this.label5 = new Label(); this.label6 = new Label(); this.label7 = new Label(); this.label8 = new Label();
			this.label14 = new Label(); this.label15 = new Label(); this.label16 = new Label();
			this.label17 = new Label(); this.label18 = new Label(); this.label19 = new Label();
		}

		/// <summary>The code and description columns of a lookup that lists MiscTable items.</summary>
		private void AddMiscColumns(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup)
		{
			lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", ""));
			lookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
			lookup.DisplayMember = "Description";
			lookup.ValueMember = "Code";
		}

		private void ItemListingBindingContext(object sender, EventArgs e)
		{
			this.ShowRecordCount();
		}

		private void BindingData()
		{
			this.cmbType.DisplayMember = "PONo";
			this.cmbType.ValueMember = "PONo";
		}

		// The first order, selected while the combo's handler still waits for boolLoad, is loaded by its number.
		private void ShowControls()
		{
			this.tabControl.Enabled = true;
			this.LoadDocument(this.cmPONo.Text);
		}

		private void ShowControlsNoData()
		{
			this.tabControl.Enabled = false;
			this.ClearTotals();
		}

		// The Load restores the grids' layouts (false) after GetFormState; the Closing saves them (true).
		private void LookUpPage(bool save)
		{
			this.ManageGridLayouts(save);
		}

		// The activation first sets the toolbar and count of the shown page through the tab control's handler.
		private void FormActivate(object sender, EventArgs e)
		{
			this.TabControl_SelectedIndexChanged(sender, e);
		}

		// The toolbar's Report Edit opens the chosen report in the designer and refreshes the list (PrintInvoice).
		private void EditReport()
		{
			this.PrintInvoice();
		}

		private void FormDataEntry_Load(object sender, EventArgs e)
		{
			this.FrmPurchaseOrderOS_SizeChanged(sender, e);
		}

		private void FrmPurchaseOrderOS_SizeChanged(object sender, EventArgs e)
		{
			if (FrmMain.pbIsMaximized && this.boolResize) return;
			this.tabControl.Visible = true;
		}

		private void Form_ResizeEnd(object sender, EventArgs e)
		{
			this.boolResize = false;
			this.FrmPurchaseOrderOS_SizeChanged(sender, e);
		}

		private void stockGridView_TopRowChanged(object sender, EventArgs e)
		{
			this.scanView.TopRowIndex = this.stockView.TopRowIndex;
		}

		private void tabPage2_Paint(object sender, PaintEventArgs e)
		{
			this.gp.PaintTab(sender, e);
		}

		private void xtraTabControl1_Click(object sender, EventArgs e)
		{
			this.ShowRecordCount();
		}

		// The Search button beside the From and To dates loads that range.
		private void util1ViewSearch_Click(object sender, EventArgs e)
		{
			this.btnFind_Click(sender, e);
		}
	}
}
