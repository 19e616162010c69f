
/*
 * Declares the tax form's controls, data views, ODBC commands and typed data sets. The other parts
 * mostly reach them through the second names that the Joins part gives them, such as GridView1 for
 * gdAccFindGridView and cboLayout1 to cboLayout4 for the branch and tax-group combos. Those
 * aliases and the designer's forwarding handlers name these fields directly, so renaming or
 * retyping a field here means changing them too, or the class no longer compiles.
 */
namespace LorveNia
{
	// Fields of FrmAccTaxThai that FrmAccTaxThai.Design.cs creates, with the types it creates them as.
	public partial class FrmAccTaxThai
	{
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3, repositoryItemDateEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1, repositoryItemLookUpEdit2;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraGrid.Columns.GridColumn AccFindColAmount, AccFindColBranchName, AccFindColCreateBy, AccFindColCreateDate, AccFindColCustomerName, AccFindColDocNumber, AccFindColPeriodNumber, AccFindColTaxType, AccFindColVatAmount, AccFindColVoucher, AccFindColVoucherDate, TaxFindColAmount;
		private DevExpress.XtraGrid.Columns.GridColumn TaxFindColBranchName, TaxFindColCreateBy, TaxFindColCreateDate, TaxFindColCustomerName, TaxFindColDocNumber, TaxFindColPeriodNumber, TaxFindColTaxType, TaxFindColVatAmount, TaxFindColVoucher, TaxFindColVoucherDate, colAmount;
		/// <summary>
		/// These two grids are reached as grdGroup4211 and grdDetail4211. RefreshGridSummary
		/// refreshes the data sources of both in one call, so the two are never refreshed apart.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gdAccFindGridControl, gdTaxFindGridControl;
		/// <summary>
		/// The alias numbers do not follow these names: gdAccFindGridView is GridView1,
		/// gdTaxFindGridView is GridView2 and gridView2 is GridView4.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gdAccFindGridView, gdTaxFindGridView, gridView2;
		/// <summary>
		/// TaxTable is reached as dvTaxTable. It is the view whose table the Load fills and whose
		/// sort the Load then clears.
		/// </summary>
		private System.Data.DataView ACCInformationTable, Bank, Customer, ReportTemplate, TaxReport, TaxTable, tbTaxCalculationBindingSource, tbTaxFormBindingSource;
		private System.Data.Odbc.OdbcCommand ReportTemplateCommand, TaxReportCommand;
		/// <summary>
		/// bAccSave saves the period settings and clears the 4211 edit flag before it refreshes the
		/// toolbar, so the refresh no longer sees an unsaved edit. bAccFind only reruns
		/// setDataFilter.
		/// </summary>
		private System.Windows.Forms.Button bAccFind, bAccSave, bAddTaxTable, bPaySave, bSRPSave, bTaxFind;
		private System.Windows.Forms.CheckBox chkBALANCE;
		private System.Windows.Forms.ComboBox ccbBranchFind, ccbTAXGROUP, ccbTAXGROUP1, ccbTAXGROUP2, ccbTaxGroup;
		private System.Windows.Forms.DateTimePicker dateACVoucherDate, dateBLTaxDate, dateSEARCHF, dateSEARCHFS, dateSEARCHT, dateSEARCHTS, dateSRPTaxDate, dateSRPblDate, dateTaxDate, dateTaxDate1, dateTaxDate2, dateVoucherDate;
		private System.Windows.Forms.DateTimePicker dateblDate;
		private System.Windows.Forms.GroupBox groupBox1, groupBox2;
		private System.Windows.Forms.HelpProvider HelpProvider;
		private System.Windows.Forms.Label Label1, Label10, Label11, Label12, Label13, Label14, Label15, Label16, Label17, Label18, Label19, Label20;
		private System.Windows.Forms.Label Label21, Label22, Label23, Label24, Label25, Label26, Label28, Label29, Label30, Label31, Label32, Label33;
		private System.Windows.Forms.Label Label35, Label36, Label37, Label38, Label39, Label4, Label40, Label5, Label53, Label54, Label55, Label56;
		private System.Windows.Forms.Label Label57, Label58, Label59, Label6, Label60, Label61, Label62, Label63, Label64, Label65, Label66, Label7;
		private System.Windows.Forms.Label Label8, Label9, Labelpro;
		private System.Windows.Forms.Panel panel2, panel4, panel5, panel6;
		private System.Windows.Forms.RadioButton radioButton1, radioButton2;
		/// <summary>
		/// CreateTaxItems appends tabPage5 to this control, after the pages it already holds.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1, tabPage2, tabPage3, tabPage4, tabPage6, tabPage7;
		private System.Windows.Forms.TextBox ccbBaht, ccbBaht8, ccbVatChange, ccbVatGroup, tbBL, tbBLAmount, tbBLcustomerName, tbBLvatSeq, tbSRPAmount, tbSRPTaxVoucher, tbSRPTaxWht, tbSRPcustomerName;
		private System.Windows.Forms.TextBox tbSRPvatSeq, tbTaxVoucher3, tbVoucher, tffAmount1, tffAmount2, tffAmount3, tffAmount4, tffAmount5, tffAmount6, tffAmount7, tffAmount8, tffAmount9;
		private System.Windows.Forms.TextBox tffDocNumber, tffOtherBaht, tffProvider, tffTaxWht2, tffTaxWht3, tffVatAmount, tffVatAmount2, tffVatBaht, tffVatBaht2, tffWhtAmount, tffWhtAmount2;
		private dsAccount dsAccount;
		/// <summary>
		/// This set is also reached as dsC and dsCustomer1, so the Customer and TaxTable that the
		/// Load fills are its tables. dsTaxData1 is a separate set that holds the 4211 list's
		/// TaxData.
		/// </summary>
		private dsCommon dsCommon;
	}
}
