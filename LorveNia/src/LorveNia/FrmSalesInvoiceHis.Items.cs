// FrmSalesInvoiceHis's constructor, and the handlers and short-named methods, forwarded to the
// methods that hold them.
namespace LorveNia
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceHis
	{
		public FrmSalesInvoiceHis()
		{
			InitializeComponent();
			gtw = base.Width;
			gtv = base.Height;
			// The captions, then the designed sizes the layout scales from.
			LoadLabel();
			// The skin colour: the change arms the toolbar step, which acts on every second change of the colour.
			this.BackColor = FrmMain.pcSkillColor;
		}

		private void hdd() { BeginEdit(); }
		private void hdh(LorveNiaEnum.RefreshToolbarText toolbarState) { RefreshToolbar(toolbarState); }
		private void hdp() { UpdateRecordCount(); }
		private void hdq(string invoiceId) { LoadInvoiceDetail(invoiceId); }
		private void hdr(string salesInvoiceId) { LoadSalesInvoiceDetail(salesInvoiceId); }
		private void hds() { ShowCompanyAddress(); }
		private void her() { LoadSales(); }

		private void tabControl_Click(object sender, EventArgs e) { TabControl_SelectedIndexChanged(sender, e); }
		// The three combos' key handlers.
		private void cboSalesMan_KeyDown(object sender, KeyEventArgs e) { Control_KeyDown(sender, e); }
		private void cboLocation_KeyDown(object sender, KeyEventArgs e) { hep(sender, e); }
		private void cboDriver_KeyDown(object sender, KeyEventArgs e) { ComboBox_KeyDown(sender, e); }
		private void ComboBox_KeyPress(object sender, KeyPressEventArgs e) { Control_KeyPressEdit(sender, e); }
		private void cboLocation_KeyPress(object sender, KeyPressEventArgs e) { Control_KeyPressTab(sender, e); }
		private void ReadOnly_MouseDown(object sender, MouseEventArgs e) { Control_MouseDown(sender, e); }
		private void cboDriver_MouseDown(object sender, MouseEventArgs e) { ComboBox_MouseDown(sender, e); }
		// The sort box re-sorts the invoice list (.SalesList's SortSales, which reads it); the reload by date is the
		// button beside it (btnSOLookup_Click).
		private void chkNtrPo_CheckedChanged(object sender, EventArgs e) { SortSales(sender, e); }
		private void checkBox1_CheckedChanged(object sender, EventArgs e) { RefreshSales(sender, e); }
		private void cboLocation_SelectedIndexChanged(object sender, EventArgs e) { InvoiceNumber_Changed(sender, e); }
		private void AccountCombo_SelectedIndexChanged(object sender, EventArgs e) { ComboBox_SelectedIndexChanged(sender, e); }
		private void detailView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { GridView_PopupMenuShowing(sender, e); }
		private void viewTax_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { GridView_GroupPanelMenuShowing(sender, e); }
		private void viewDetail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) { GridCustomDrawCell(sender, e); }
		private void viewDetail_TopRowChanged(object sender, EventArgs e) { SyncTopRowIndex(sender, e); }
		private void tabPage_Paint(object sender, PaintEventArgs e) { Tab_Paint(sender, e); }
		private void txtNarration_KeyDown(object sender, KeyEventArgs e) { Field_KeyDown(sender, e); }
		private void txtNarration_KeyPress(object sender, KeyPressEventArgs e) { Field_KeyPress(sender, e); }
		private void btnTaxRefresh_Click(object sender, EventArgs e) { QueryTaxDateRange(sender, e); }
		private void gridTax_DoubleClick(object sender, EventArgs e) { ShowSelectedDetail(sender, e); }
		private void btnSONumber_Click(object sender, EventArgs e) { ExportNumberFormat(sender, e); }
		private void btnPrint_Click(object sender, EventArgs e) { ConvertNumberFormat(sender, e); }
		// SizeChanged lays the controls out with the tabs hidden, ResizeEnd shows the tabs, Move waits for the
		// move to settle. The activation first sets the toolbar of the shown tab. Shown lays out and shows the tabs.
		private void FrmSalesInvoiceHis_Shown(object sender, EventArgs e) { ResetLayoutAndShow(sender, e); }
		private void Form_StyleChanged(object sender, EventArgs e) { TabControl_SelectedIndexChanged(sender, e); }
		private void FrmSalesInvoiceHis_ResizeEnd(object sender, EventArgs e) { ShowTabControl(sender, e); }
		private void Form_Resize(object sender, EventArgs e) { ResetLayout(sender, e); }
		/// <summary>Loads the invoices of the dEditFromDate..dEditToDate range (cmdNormalSql) behind dvOrder.</summary>
		private void UpdateGridView()
		{
			cmdNormalSql.Parameters[0].Value = dEditFromDate.Value.Date;
			cmdNormalSql.Parameters[1].Value = dEditToDate.Value.Date;
			if (dvOrder.Table == null) dvOrder.Table = new DataTable();
			dvOrder.Table.Clear();
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed) FrmMain.ConnectionDb.Open();
			try { dvOrder.Table.Load(cmdNormalSql.ExecuteReader()); }
			finally { FrmMain.ConnectionDb.Close(); }
		}

		/// <summary>At the end of the load the grids' layouts are restored from the registry (false) and at closing saved (true).</summary>
		private void RecordSelectProcess(bool select) { SaveOrRestoreLayout(select); }
		// The button beside the dates reloads the invoices of the range, sorted as the box says, with the
		// current invoice's lines, address and count.
		private void btnSOLookup_Click(object sender, EventArgs e) { ReloadSortedSales(sender, e); }
		// The activation: toolbar, a size change left while maximized, the tabs shown.
		private void FrmSalesInvoiceHis_Activated(object sender, EventArgs e) { FrmSalesInvoiceHis_StyleChanged(sender, e); }
		// FrmMain signals a toolbar command by setting the active screen's BackColor: the toolbar handler.
		private void FrmSalesInvoiceHis_BackColorChanged(object sender, EventArgs e) { this.OnToolBarAction(sender, e); }
		private void FrmSalesInvoiceHis_Move(object sender, EventArgs e) { FormResized(sender, e); }
	}
}
