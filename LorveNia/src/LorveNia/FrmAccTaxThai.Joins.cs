using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace LorveNia
{
	// Names the other parts of FrmAccTaxThai use for the designer's objects, and members they share.
	public partial class FrmAccTaxThai
	{
		private TabControl tabControl => tabControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView1 => gdAccFindGridView;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView2 => gdTaxFindGridView;
		private DevExpress.XtraGrid.Views.Grid.GridView GridView4 => gridView2;
		private DevExpress.XtraGrid.GridControl grdGroup4211 => gdAccFindGridControl;
		private DevExpress.XtraGrid.GridControl grdDetail4211 => gdTaxFindGridControl;
		private GeneralPurpose GeneralPurpose => vka;
		private ToolTip toolTip1 => viy;
		private int intActualW => vji;
		private int intActualH => vjh;
		private LorveNiaEnum.RefreshToolbarText pTbrRefresh { get => vjv; set => vjv = value; }
		private System.Drawing.Color pbackColor { get => vjw; set => vjw = value; }
		private DialogResult pnValue { get => vjn; set => vjn = value; }
		private System.IO.MemoryStream inmLayoutValue2 => vqn;
		private System.IO.MemoryStream inmLayoutValue4 => vqo;
		private OdbcDataReader rdrTmp { get => vix; set => vix = value; }
		private dsCommon dsC => dsCommon;

		// The combos and lists that the toolbar step checks and the report steps read for tabs 0|1, 2, 3 and 4.
		private ComboBox cboLayout1 => ccbBranchFind;
		private ComboBox cboLayout2 => ccbTAXGROUP;
		private ComboBox cboLayout3 => ccbTAXGROUP1;
		private ComboBox cboLayout4 => ccbTAXGROUP2;
		private ArrayList alTax4211 => vjo;
		private ArrayList alTax4222 => vjq;
		private ArrayList alTax4223 => vjr;
		private ArrayList alTax5605 => vjs;
		private string pszTaxWhereItem { get => vjm; set => vjm = value; }
		private bool FirstPaint { get => vje; set => vje = value; }
		private ArrayList alTaxTemp, alTaxBook = new ArrayList(), arlTaxBook = new ArrayList();
		private bool pbCancel, bOnLoad, bOnLoad2;
		// The edit flags that the save and restore clear: tabs 0 and 1 (bEdited4211), tab 5 (bEditedTaxBook).
		private bool boolrecordedit4211 { get => bEdited4211; set => bEdited4211 = value; }
		private bool boolrecordeditTaxBook { get => bEditedTaxBook; set => bEditedTaxBook = value; }
		// The data set whose Customer and TaxTable the Load fills. dsTaxData1 holds the 4211 list's TaxData.
		private dsCommon dsCustomer1 => dsCommon;
		private dsCommon dsTaxData1 = new dsCommon();
		private OdbcCommand oleInformation = new OdbcCommand(), oleAltax = new OdbcCommand(), oleAltaxSelected = new OdbcCommand(), oleUpdTax = new OdbcCommand(), olePP30 = new OdbcCommand(), cmdTmp = new OdbcCommand(), cmd2 = new OdbcCommand();
		// The view of the TaxTable the Load has just filled, whose sort it clears.
		private DataView dvTaxTable => TaxTable;
		// arlTaxTemp stays loose: its Find on TaxID needs a view sorted on TaxID, and no view of the class is.
		private DataView arlClearJoinTax4211Temp = new DataView(), arlTaxTemp = new DataView();
		private DataView vArlTax;
		// The 4211 list is the view of the tax data that olePP30 loads.
		private DataView arlClearJoinTax4211 => vArlTax ?? (vArlTax = new DataView(dsTaxData1.TaxData));
		private DataView myDV = new DataView(), myDV2 = new DataView(), myBank = new DataView(), dv121 = new DataView(), tab121AV121 = new DataView();
		private ComboBox cboTaxBook;
		private DateTimePicker dtpDateFrom5, dtpDateTo5, dtpDateFrom4211, dtpDateTo4211, dtpDateFrom55, dtpDateTo55, dtpDateFrom6, dtpDateTo6, dtpDateFrom7, dtpDateTo7;
		private DateTimePicker dtpDateDetail, dtpFrmDetail, dtpFrmSummary, dtpToSummary, dtpFromDetail, dtpToDetail, dateTimePicker24;
		private TextBox txtC7Page1, txtC8Page1, txtP3P53Page1, txtP3P53P1Page1, txtC7Page2, txtC8Page2, txtP3P53Page2, txtP3P53P1Page2;
		private TextBox txtCompanyID, txtCompanyName, txtCompanyAddress1, txtCompanyAddress2, txtCompanyAddress3, txtCompanyAddress4, txtCompanyAddress5, txtCompanyAddress6;
		private TextBox txtDR1, txtDR2, txtCR1, txtCR2, txtDRAmount, txtCompID, txtCompName, textBox18, textBox16, textBox3, textBox4;
		private GridColumn colTaxGroup4211, colTaxDate, colNetAmount, colWhereID, colWhereDescription, colPrice, colTaxRate, colVat, colTaxBook, colTaxForm, colPaidDate;
		private GridColumn gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16, gridColumn4211;
		private TabPage tabPage5;
		private Button btnDateFrom4211, btnDate2;
		private Label lblProject, lblProject5, lblProject6, lblProject55;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5, repositoryItemLookUpEdit8;

		// Handlers that run the method doing their work.
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) { RefreshToolbarForTab(sender, e); }
		private void print2() { showAccTaxThai(); }
		private void print4() { showVendorGroup(); }
		private void print5() { showASinglePayment(); }
		private void print55() { showxOneFile1(); }
		private void EditReport4211() { DesignSettingsReport(); }
		private void EditReport() { DesignReport(); }
		private void GetCompanyDetail() { GetCompanyPP30(); }
		private void SumSummary() { Sumin(); }

		// Members that the 4211 steps call.
		private void DisReadIn() { FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + arlClearJoinTax4211.Count.ToString(FrmMain.pszNumberF); }
		private void ProjectReadInControl() { DisReadIn(); }
		private void InitialToolbar() { bOnLoad = false; }
		private void RefreshGridSummary(object sender, EventArgs e) { grdGroup4211.RefreshDataSource(); grdDetail4211.RefreshDataSource(); }
		private void TaxDetailReadIn() { arlClearJoinTax4211Temp = new DataView(arlClearJoinTax4211.Table, "", "TaxID", DataViewRowState.CurrentRows); }
		// Writes the edited 4211 rows through oleUpdTax, then reads the list in again.
		private void TaxDataReadIn()
		{
			if (arlClearJoinTax4211.Table != null)
				foreach (DataRow r in arlClearJoinTax4211.Table.Select("", "", DataViewRowState.ModifiedCurrent))
				{
					foreach (OdbcParameter prm in oleUpdTax.Parameters)
					{
						string c = prm.ParameterName.TrimStart('@');
						prm.Value = r.Table.Columns.Contains(c) ? r[c] : DBNull.Value;
					}
					try { oleUpdTax.ExecuteNonQuery(); }
					catch (Exception err) { MessageBox.Show(err.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
				}
			ClearJoinTax4211ReadIn();
		}
		private void ClickSaveRecord_TaxBook() { BindingContext[arlTaxBook].EndCurrentEdit(); }
		private void ClickCancelRecord_TaxBook() { BindingContext[arlTaxBook].CancelCurrentEdit(); }
		// The date text of a row as a short date; text that is no date gives an empty string.
		private string double1(string s) { DateTime d; return DateTime.TryParse(s, out d) ? d.ToShortDateString() : ""; }

		// Designer handlers, each running the method doing its work.
		private void FrmAccountAR_Load(object sender, EventArgs e) { FrmMain_Load(sender, e); }
		private void FrmAccountAR_Closing(object sender, System.ComponentModel.CancelEventArgs e) { frmSelectDataDialogue_Closing(sender, e); }
		private void FrmAccountAR_Activated(object sender, EventArgs e) { RefreshToolbarForTab(sender, e); }
		private void FrmAccountAR_Shown(object sender, EventArgs e) { ResizeAndShowTabs(sender, e); }
		private void FrmAccountAR_ResizeEnd(object sender, EventArgs e) { ResizeWithDelay(sender, e); }
		// FrmMain's toolbar sets the screen's BackColor; tbrTaxThai_ButtonClick puts it back and acts on
		// FrmMain.pToolBar.
		private void FrmAccountAR_BackColorChanged(object sender, EventArgs e) { tbrTaxThai_ButtonClick(sender, e); }
		private void FrmAccountAR_Move(object sender, EventArgs e) { ShowTabs(sender, e); }
		private void tabControl1_Click(object sender, EventArgs e) { tabControl_Click(sender, e); }
		private void tabPage_Paint(object sender, PaintEventArgs e) { TabPageAllAccount_Paint(sender, e); }
		private void gdViewPopup(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { grdView_PopupMenuShowing(sender, e); }
		private void OnChangeValue(object sender, EventArgs e) { RecomputeTax_Changed(sender, e); }
		private void OnValueChangedFile(object sender, EventArgs e) { FilterValue_Changed(sender, e); }
		private void OnChangeValueDate(object sender, EventArgs e) { FilterDate_Changed(sender, e); }
		private void OnValueChangedSales(object sender, EventArgs e) { FilterValue_Changed(sender, e); }
		private void OnValueChangedDates(object sender, EventArgs e) { FilterDate_Changed(sender, e); }
		private void OnValueChangedACVoucherDate(object sender, EventArgs e) { RecomputeTax_Changed(sender, e); }
		private void OnValueChangedVoucherDate(object sender, EventArgs e) { RecomputeTax_Changed(sender, e); }
		private void bTaxGroup_SelectedChange(object sender, EventArgs e) { setDataFilter(); }
		private void bAccFind_Click(object sender, EventArgs e) { setDataFilter(); }
		// The grids' editors: enableToolBarBtn marks an edit on tabs 0 and 1 (and 5) and gives save/restore.
		private void gdView_ValueChanged(object sender, EventArgs e) { enableToolBarBtn(); }
		private void bAccSave_Click(object sender, EventArgs e) { SavePeriodSettings(); bEdited4211 = false; RefreshToolbarForTab(sender, e); }
		private void bAddTaxTable_Click(object sender, EventArgs e) { btnCalculate_Click(sender, e); }
		private void bPaySave_Click(object sender, EventArgs e) { savePaymentValues(); }
		private void bSRPSave_Click(object sender, EventArgs e) { saveTaxValues(); }
		private void tfVatKeyDown(object sender, KeyEventArgs e) { txtsCBook_Name2_KeyDown(sender, e); }
		private void tfNumberKeyPress(object sender, KeyPressEventArgs e) { RecomputeTax_KeyPress(sender, e); }
	}
}
