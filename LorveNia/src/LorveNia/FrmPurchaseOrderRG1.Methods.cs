// Members of FrmPurchaseOrderRG1 that its other files call, and the other names they call methods by.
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
            internal GridColumn orw, ee;
            internal GridView yng;
            internal TextBox ek;
        }

        private PopParts _abkr, _abkv, _abkt;
        /// <summary>The deposit popup (OpopDepo).</summary>
        private PopParts abkt => _abkt ?? (_abkt = new PopParts { yng = OpopDepo.gridViewDPD });
        /// <summary>The unit popup (OpopUM).</summary>
        private PopParts abkr => _abkr ?? (_abkr = new PopParts { orv = OpopUM.gridPopup, orw = OpopUM.colId, ory = OpopUM.viewPopup });
        /// <summary>The linked order popup (OpopPOSO).</summary>
        private PopParts abkv => _abkv ?? (_abkv = new PopParts { eg = OpopPOSO.gridView1, ee = OpopPOSO.ee, ek = OpopPOSO.ek });
        // The remarks text the insert and update commands write; nothing sets it.
        private string abna = "";
        // The tab whose delete works on abto rows (compared with abpv.SelectedTab).
        private TabPage abtn = new TabPage();
        private StatementGrid ucStatement = new StatementGrid();
        private BankDetailGrid ucBankDetail = new BankDetailGrid();
        private BindingSource bsStatement = new BindingSource();
        private Panel pnProgressBar = new Panel();
        private DbProviderClass objPurchaseOrderAdapter = new DbProviderClass();
        // GL posting values the posting step writes as parameters; nothing sets them.
        private string payID = "";
        private string ctrlAccountId = "", ctrlAccountName = "";
        private string purchaseAccountId = "", purchaseAccountName = "";
        private string discountAccountId = "", discountAccountName = "";
        private string vatAccountId = "", vatAccountName = "";
        private string storageLossAccountId = "", storageLossAccountName = "";
        private string receivableAccountId = "", receivableAccountName = "";
        private double sTaxRate;

        /// <summary>A failed posting step: the save is rolled back.</summary>
        private void ShowError(string message) { RollbackTransaction(message); }
    
        // Other names under which the code calls these methods.
        private void Follow_Controls() { HideQuotationFields(); }
        private void UpdateDepo() { SumBankDetail(); }
        private void ShowDetail() { AddNewRecord(); }
        private void New() { AddNewRecord(); }
        private void EnableNew(bool enabled) { SetDetailGridEnabled(enabled); }
        private void LoadMenuItem2() { LoadVendors(); }
        private void LoadPurchase2() { RemoveUnmatchedHeaders(); }
        private void LoadData() { RestoreLastReport(); }
        private void SetFormState(LorveNiaEnum.RefreshToolbarText state) { RefreshToolbar(state); }
        private void Form_ResizeEnd(object sender, System.EventArgs e) { FormSizeChanged(sender, e); }
        private void rpPO_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { Report_DesignerLoaded(sender, e); }
        private void SaveLayout(bool save) { SaveOrRestoreLayouts(save); }
        private void SelectFirstTab() { abpv.SelectedIndex = 0; }
        // The activation first runs the main tab's step; the toolbar step (FrmPurchaseOrderRG1_RefreshEvent)
        // runs on BackColorChanged, which FrmMain sets for a command.
        private void ChildForm_Activated(object sender, System.EventArgs e) { TabControl_SelectedIndexChanged(sender, e); }
        private void FrmPurchaseOrderRG1_Resize(object sender, System.EventArgs e) { FormResize(sender, e); }
        private void GoToLastRecord() { if (abqh.Count > 0) BindingContext[abqh].Position = abqh.Count - 1; }
        /// <summary>The toolbar buttons the current state allows, set again on activation.</summary>
        private void CheckButtonAllByPersonPermission() { RefreshToolbar(eRefreshToolbarText); }
        /// <summary>A stale update (another user saved the order) closes the form after the rollback.</summary>
        private void CloseForm() { Close(); }
        private void LoadSelectedOrder() { RebuildFromSupplier(); }
        private void RefreshView() { UpdateRecordCountStatus(); }
        /// <summary>The current order moved: its lines are loaded, outside add mode.</summary>
        private void POSummaryTable_Position_Changed(object sender, System.EventArgs e) { if (!isAdding && ablh) RebuildFromSupplier(); }
        private void popUpDataGridUM1_KeyDown(object sender, KeyEventArgs e) { UnitPopup_KeyDown(sender, e); }
        private void popUpDataGridUM1_DoubleClick(object sender, System.EventArgs e) { UnitPopup_DoubleClick(sender, e); }
        private void popUpDataGridDepo2_KeyDown(object sender, KeyEventArgs e) { OnCustomerPopupKeyDown(sender, e); }
        private void popUpDataGridDepo2_DoubleClick(object sender, System.EventArgs e) { OnCustomerPopupDoubleClick(sender, e); }
        /// <summary>Shows the order named, or the current one, with its lines.</summary>
        private void LocateDocument(string documentNo)
        {
            int position = string.IsNullOrEmpty(documentNo) ? -1 : FrmMain.GetRecordPosition(abqh, bv.axad(40268), documentNo);
            if (position != -1) BindingContext[abqh].Position = position;
            if (BindingContext[abqh].Position != -1) RebuildFromSupplier();
        }
        // The item lookup of the header, the allocation lists of abxq (department, person, job, asset and
        // the fifth kind), the posting command, the payable account and the exchange combo's click flag.
        private DevExpress.XtraEditors.LookUpEdit acdz = new DevExpress.XtraEditors.LookUpEdit();
        private System.Collections.ArrayList abob = new System.Collections.ArrayList(), aboe = new System.Collections.ArrayList(),
            abof = new System.Collections.ArrayList(), aboi = new System.Collections.ArrayList(), aboc = new System.Collections.ArrayList();
        private System.Data.Odbc.OdbcCommand abip = new System.Data.Odbc.OdbcCommand();
        private string abnj = "";
        private bool ExchangePopupClick;
    }
}
