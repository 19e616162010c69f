// Members of FrmPurchaseOrderRG1 that its pieces call and no piece declares, written from their callers
// (not yet complete).
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1
    {
        /// <summary>The statement list: grid, view and the two columns the setup names.</summary>
        private class StatementGrid : UserControl
        {
            internal GridControl grdStatement = new GridControl();
            internal GridView gvStatement = new GridView();
            internal GridColumn colDescription = new GridColumn();
            internal GridColumn colTaxType = new GridColumn();

            public StatementGrid()
            {
                this.grdStatement.Dock = DockStyle.Fill;
                this.grdStatement.MainView = this.gvStatement;
                this.gvStatement.Columns.Add(this.colDescription);
                this.gvStatement.Columns.Add(this.colTaxType);
                this.Controls.Add(this.grdStatement);
            }
        }

        /// <summary>The bank detail list with its bank code lookup.</summary>
        private class BankDetailGrid : UserControl
        {
            internal GridControl gcBankDetail = new GridControl();
            internal GridView gvBankDetail = new GridView();
            internal RepositoryItemLookUpEdit lookUpBankCode = new RepositoryItemLookUpEdit();

            public BankDetailGrid()
            {
                this.gcBankDetail.Dock = DockStyle.Fill;
                this.gcBankDetail.MainView = this.gvBankDetail;
                this.Controls.Add(this.gcBankDetail);
            }
        }

        /// <summary>A list grid whose named columns get their captions from the setup.</summary>
        private class ColumnsGrid : UserControl
        {
            internal GridControl grdPurchaseOrder = new GridControl();
            internal GridView gvPurchaseOrder = new GridView();
            internal GridColumn ColCode = new GridColumn(), ColName = new GridColumn(), ColNo = new GridColumn(),
                ColType = new GridColumn(), ColDate = new GridColumn(), ColCurrency = new GridColumn(),
                ColRemark = new GridColumn(), ColCurrencyName = new GridColumn(), ColRate = new GridColumn();

            public ColumnsGrid()
            {
                this.grdPurchaseOrder.Dock = DockStyle.Fill;
                this.grdPurchaseOrder.MainView = this.gvPurchaseOrder;
                this.gvPurchaseOrder.Columns.AddRange(new GridColumn[] { ColCode, ColName, ColNo, ColType, ColDate, ColCurrency, ColRemark, ColCurrencyName, ColRate });
                this.Controls.Add(this.grdPurchaseOrder);
            }
        }

        private ColumnsGrid ucPurchaseOrder = new ColumnsGrid(), currencyGrid = new ColumnsGrid(), detailGrid = new ColumnsGrid(), currencySummary = new ColumnsGrid();
        private DevExpress.XtraEditors.LookUpEdit lookUpCurrency = new DevExpress.XtraEditors.LookUpEdit(), lookUpCurrency2 = new DevExpress.XtraEditors.LookUpEdit(), lookUpDocument = new DevExpress.XtraEditors.LookUpEdit();
        private DevExpress.XtraEditors.TextEdit txtBuyerCode = new DevExpress.XtraEditors.TextEdit();
        private DbProviderClass dbCommandHelper => this.objPurchaseOrderAdapter;
        /// <summary>The short names of a popup control's grid, view, columns and search box.</summary>
        private sealed class PopParts
        {
            internal GridControl orv;
            internal GridView eg, ory;
            internal GridColumn orw;
            internal TextBox ek;
        }

        private PopParts _abkr, _abkv;
        /// <summary>The unit popup (OpopUM).</summary>
        private PopParts abkr => _abkr ?? (_abkr = new PopParts { orv = OpopUM.gridPopup, orw = OpopUM.colId, ory = OpopUM.viewPopup });
        /// <summary>The linked order popup (OpopPOSO).</summary>
        private PopParts abkv => _abkv ?? (_abkv = new PopParts { eg = OpopPOSO.gridView1, ek = OpopPOSO.ek });
        // The remarks text the insert and update commands write; nothing in the pieces sets it.
        private string abna = "";
        // The tab whose delete works on abto rows (compared with abpv.SelectedTab).
        private TabPage abtn = new TabPage();
        private StatementGrid ucStatement = new StatementGrid();
        private BankDetailGrid ucBankDetail = new BankDetailGrid();
        private BindingSource bsStatement = new BindingSource();
        private Panel pnProgressBar = new Panel();
        private DbProviderClass objPurchaseOrderAdapter = new DbProviderClass();
        // GL posting values the posting piece writes as parameters; nothing in the pieces sets them.
        private string payID = "";
        private string ctrlAccountId = "", ctrlAccountName = "";
        private string purchaseAccountId = "", purchaseAccountName = "";
        private string discountAccountId = "", discountAccountName = "";
        private string vatAccountId = "", vatAccountName = "";
        private string storageLossAccountId = "", storageLossAccountName = "";
        private string receivableAccountId = "", receivableAccountName = "";
        private int bookPeriod;
        private double sTaxRate;

        // Short names the pieces call for their word-named methods (paired by caller and declaration order).
        private void acfz() { SaveData(); }
        private void acgo() { DeleteRecord(); }
        private void acgp() { DeleteSerialRow(); }
        private void acgq() { DeleteSubDetailRow(); }
        private void acgr() { RestoreRecord(); }
        private void acgs() { CancelEditing(); }
        private void acgt() { ConfirmPendingChanges(); }
        private void acjz(double quantity, double cost, double price, string itemCode) { UpdateItemCost(quantity, cost, price, itemCode); }
        private void acka(double quantity, double cost, string warehouse, string itemCode) { UpdateItemStock(quantity, cost, warehouse, itemCode); }
        private void acjd(bool e) { GetPurchaseOrderPrint(e); }
        private void acje(bool e) { FillPurchaseOrderReport(e); }
        private void acgu(LorveNiaEnum.RefreshToolbarText value) { RefreshToolbar(value); }

        private void ShowError(string message)
        {
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        private void ackr(string message) { this.ShowError(message); }
    }
}
