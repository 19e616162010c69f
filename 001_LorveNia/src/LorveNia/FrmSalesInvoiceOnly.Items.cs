// FrmSalesInvoiceOnly's constructor, the two popup grids its pieces reach, and the methods and
// handlers its pieces call that no piece holds, written from their callers. Steps whose work is
// in no file (the saving and posting steps, the designer's handlers) do nothing.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceOnly
	{
		/// <summary>A popup grid of bank details.</summary>
		private class BankPopupGrid : UserControl
		{
			internal GridControl gridControl1 = new GridControl();
			internal GridView gridView1 = new GridView();
			internal GridColumn sdgcolbankacc = new GridColumn(), sdgcolcurname = new GridColumn(), sdgcoldesc = new GridColumn(),
				sdgcolpincode = new GridColumn(), sdgcolsortcode = new GridColumn();
			internal GridView yng => this.gridView1;

			public BankPopupGrid()
			{
				this.gridControl1.Dock = DockStyle.Fill;
				this.gridControl1.MainView = this.gridView1;
				this.gridView1.Columns.AddRange(new GridColumn[] { sdgcolbankacc, sdgcolcurname, sdgcoldesc, sdgcolpincode, sdgcolsortcode });
				this.Controls.Add(this.gridControl1);
			}
		}

		/// <summary>A popup grid of codes (ee) with a search box (ek).</summary>
		private class ListPopupGrid : UserControl
		{
			internal GridControl gridControl1 = new GridControl();
			internal GridView gridView1 = new GridView();
			internal GridColumn gridColumn1 = new GridColumn(), gridColumn2 = new GridColumn(), gridColumn3 = new GridColumn();
			internal TextBox ek = new TextBox();
			internal GridView eg => this.gridView1;
			internal GridColumn ee => this.gridColumn1;

			public ListPopupGrid()
			{
				this.gridControl1.Dock = DockStyle.Fill;
				this.gridControl1.MainView = this.gridView1;
				this.gridView1.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
				this.ek.Dock = DockStyle.Top;
				this.Controls.Add(this.gridControl1);
				this.Controls.Add(this.ek);
			}
		}

		/// <summary>The find list's grid.</summary>
		private class FindListGrid
		{
			internal GridView GridView = new GridView();
		}

		public FrmSalesInvoiceOnly()
		{
			this.InitializeComponent();
			this.aqlt = new Popup(this.aqls);
			this.aqlr = new Popup(this.aqlq);
			this.LoadLabel();
		}

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void EnableIcon(RefreshToolbarText value) { this.funUpdateRefreshToolbarText(value); }
		private void prepareToolbar(RefreshToolbarText value) { this.EnableIcon(value); }

		private void ShowError(string message)
		{
			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		private void SaveError(string message) { this.ShowError(message); }
		private void arac(string message) { this.ShowError(message); }

		// The new invoice number; the numbering rule is in no file, so the number is left empty.
		private string NewInvoice() { return ""; }

		// Checks before a save; they are in no file, so none fails.
		private bool CheckAmount() { return true; }
		private bool checkMlineJob() { return true; }

		private void Sumtax() { }
		private void SaveRow() { }
		private void ResetFocus() { }
		private void Delete() { }
		private void DoReport() { }
		private void EditNewReportDesignerXtraRpt() { }
		private void SaveRecord() { }
		private void UpdateRows() { }
		private void UpdateBankDetail() { }
		private void SaveTransaction() { }
		private void SaveAccountBalance() { }
		private void SaveGLDetail(double amount, string autoNumber) { }
		private void BtNewRow() { }
		private void GoToRow(string text) { }
		private void EnableMoveRecord() { }
		private void RefreshControls() { }
		private void FreeParticulars() { }
		private void CalculateTotals() { }
		private void AddToGoodsMovement(DataView detail, double amount, double rate) { }
		private void AddToGoodsMovementAtRate(DataView detail, double rate) { }
		private void ShowExtraInformation() { }
		private void GotoMapPageDetail() { }
		private void FillInvoice(bool value) { }
		private void FillDetail1(bool value) { }
		private void FillDetail2() { }
		private void aqzb() { }
		private void aqxf() { }
		private void aqza() { }
		private void aqxo() { }
		private void InitializeDefaults() { }
		private void navigateTo(string text) { }
		private void retListTax() { }
		private void addClearRecord() { }
		private void HandleToolbarLocationButton() { }
		private void DisableGridControl(bool value) { }
		private void AdjustLayout(object sender, EventArgs e) { }
		private void LoadingReport(bool value) { }

		private void Report_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { }
		private void tbViewSalesDetail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) { }
		private void tbViewSalesDetail_TopRowChanged(object sender, System.EventArgs e) { }
		private void tbView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { }
		private void tbViewSalesDetail_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void tbViewSalesDetail_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void BtRecalc_Click(object sender, System.EventArgs e) { }
		private void ControlChk_CheckedChanged(object sender, System.EventArgs e) { }
		private void ControlChk_Enter(object sender, System.EventArgs e) { }
		private void ControlChk_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void ControlChk_Leave(object sender, System.EventArgs e) { }
		private void ControlChk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void BtPayDone_Click(object sender, System.EventArgs e) { }
		private void TextCon_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void TextCon_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void PayAmount_Leave(object sender, System.EventArgs e) { }
		private void TabPgMore_Paint(object sender, System.Windows.Forms.PaintEventArgs e) { }
		private void PublicDate_DropDown(object sender, System.EventArgs e) { }
		private void PublicDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void ControlCon_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void ControlCon_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void ControlCombo_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void ControlCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void ControlCombo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void Amount_Validated(object sender, System.EventArgs e) { }
		private void CbAddrType_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void CbCurrency_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void Rate_Validated(object sender, System.EventArgs e) { }
		private void Total_TextChanged(object sender, System.EventArgs e) { }
		private void FrmSalesInvoiceOnly_Activated(object sender, System.EventArgs e) { }
		private void FrmSalesInvoiceOnly_Closing(object sender, System.ComponentModel.CancelEventArgs e) { }
		private void FrmSalesInvoiceOnly_Shown(object sender, System.EventArgs e) { }
		private void FrmSalesInvoiceOnly_BackColorChanged(object sender, System.EventArgs e) { }
		private void FrmSalesInvoiceOnly_Move(object sender, System.EventArgs e) { }
		private void TabCtrlWindow_Click(object sender, System.EventArgs e) { }
		private void TxtBranch_Click(object sender, System.EventArgs e) { }
		private void txtBranch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void pasteSpecialCode_Click(object sender, System.EventArgs e) { }
		private void pasteSpecialDesc_Click(object sender, System.EventArgs e) { }
		private void TxCrTerm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void ETWarCode_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void ControlCon_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void CbBuyer_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void Bt_code_Click(object sender, System.EventArgs e) { }
		private void Bt_last_doc_Click(object sender, System.EventArgs e) { }
		private void ETDtDoc_ValueChanged(object sender, System.EventArgs e) { }
		private void BtCancelM_Click(object sender, System.EventArgs e) { }
		private void ETDebtor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { }
		private void ETDebtor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		private void ETDebtor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void Bt_term_Click(object sender, System.EventArgs e) { }
		private void dgSalesDetail_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) { }
		private void dgSalesDetail_DragOver(object sender, System.Windows.Forms.DragEventArgs e) { }
	}
}
