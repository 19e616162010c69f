
namespace LorveNia
{
	// Fields that no piece of FrmPeriodBFSales declares, with the types its FrmPeriodBFSales.Designer.cs creates them as.
	public partial class FrmPeriodBFSales
	{
		private AccLookUpEdit salesBS;
		private AccPanel GroupBox1;
		private CustomGridView custgriditemview;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit TxtRepItemUnit, TxtRepItemUnit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit txtRepItemLastDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEdit1View, TxtRepBin, TxtRepBin2, txtRepItemName, txtRepItemSize, txtRepItemStyle, txtRepSalesInventory;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TxtRepBalQty, TxtRepBoxModel, TxtRepBoxModel2, TxtRepCostPrice, TxtRepCostPrice2, TxtRepDiscAmt, TxtRepDiscAmt2, TxtRepDiscount, TxtRepGrossMgn, TxtRepGrossMgn2, TxtRepOnHand, TxtRepOnHand2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TxtRepQuantity, TxtRepUnitPrice, txtRepItem;
		private DevExpress.XtraGrid.Columns.GridColumn ButtonEdit1View, colBalQty, colBin, colBin2, colColor, colColorCode, colCostPrice, colCostPrice2, colDiscAmt, colDiscAmt2, colDiscPa, colDiscount;
		private DevExpress.XtraGrid.Columns.GridColumn colGross, colItemNo, colItemNo2, colName, colProdName, colProdNo, colQty, colQtyInStock, colQuantity, colQuantityBac, colSize1, colSizeCode;
		private DevExpress.XtraGrid.Columns.GridColumn colTotAmtR, colTotalQtyR, colUnitPrice, detItems, itdesc, itprize, ittemno, txtItemBoxModel, txtItemBoxModel2, txtItemGrossMgn, txtItemGrossMgn2, txtItemLastDate;
		private DevExpress.XtraGrid.Columns.GridColumn txtItemName, txtItemSize, txtItemStyle, txtItemUnit, txtItemUnit2, txtOnHand, txtOnHand2;
		private DevExpress.XtraGrid.GridControl grid1, grid2, grid3;
		private DevExpress.XtraGrid.Views.Grid.GridView grid1View, sales, salesDetail, salesDetail2;
		private DevExpress.XtraTab.XtraTabControl TabControl2;
		private RepositoryItemCustomGridLookUpEdit txtRepGrid2Inventory;
		private System.Data.DataView buyer, customCaptionBS, inventoryBS, inventoryR, inventoryRBS, lastPriceBS, miscBS, myCompBS, salesDetailBS, salesR, salesRBS, taxBS;
		private System.Windows.Forms.Button btnRemarks;
		private System.Windows.Forms.CheckBox chkInclude, chkUnitPriceInclTax;
		private System.Windows.Forms.ComboBox DisplayMode, Mode11, Mode12, PrintMode3, PrintPageNo, PrintRemarks, Type21, lblSalesNo;
		private System.Windows.Forms.DateTimePicker dtpDate, dtpDate2;
		private System.Windows.Forms.GroupBox GroupBox2, GroupBox3;
		private System.Windows.Forms.Label Label1, Label14, Label15, Label16, Label17, Label18, Label19, Label2, Label20, Label21, Label22, Label23;
		private System.Windows.Forms.Label Label24, Label25, Label26, Label27, Label28, Label29, Label3, Label4, Label5, Label6, label30, lblGrossMargin;
		private System.Windows.Forms.Label lblMargin, lblTotalAmt, lblTotalSalesQty, repoFromSalesNoDate;
		private System.Windows.Forms.ListBox LblRemarks;
		private System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.TabPage TabPage1, TabPage2;
		private System.Windows.Forms.TextBox Remarks6, RemarksInHead1, RemarksInHead2, RemarksInHead3, RemarksInHead4, RemarksInHead5, RemarksInHead6, txtCaption1, txtCaption2, txtCaption3, txtCaption4, txtCaption5;
		private System.Windows.Forms.TextBox txtCaption6, txtCaption8, txtCaption9, txtFacsimile, txtFromSalesNo, txtRemarks, txtRemarks3, txtSalesNo, txtTelephone, txtTotalAmt, txtTotalGrossMargin, txtTotalMargin;
		private System.Windows.Forms.TextBox txtTotalQty;
		private dsCommon dsComboBoxTable;
		private dsInventoryR JSALESR_R;
	}
}
