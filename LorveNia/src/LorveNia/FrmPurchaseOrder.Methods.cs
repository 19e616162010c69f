// Other names under which the code of FrmPurchaseOrder calls its methods and fields, and small steps
// those calls need.
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseOrder
    {
        private void ToolbarRefresh(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void refreshToolbarPO(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void RefreshTotal() { CalculateTotals(); }
        private void calcTotalPO() { CalculateTotals(); }
        // The report builders of MakeReport: the current order (with pictures when asked), every order (when all
        // are checked) and the size matrix.
        private void CreatePurchInvRpt(bool pSent) { PreparePrintData(pSent); }
        // After a sheet is saved the view gets a new template sheet (BuildWorkbook: the captions in the cells whose
        // text ImportFromWorkbook checks and blanks); RefreshWorkbook1 already ran for the totals before the save.
        private void RefreshWorkbook(bool reload) { BuildWorkbook(); }
        private void ShowMessageTransRollback(string message) { errorPO(message); }
        private void CheckError(string message) { saveOk = false; errorPO(message); }
        private void SaveFailed(string message) { saveOk = false; errorPO(message); }
        private void ProductOrderRestore() { CancelMaster(); }
        private void ProductOrderDelete() { DeleteRecord(); }
        /// <summary>The unit popup (popUM) under short names.</summary>
        private class UMNames
        {
            readonly PopupDataGridUM p;
            internal UMNames(PopupDataGridUM p) { this.p = p; }
            internal GridControl orv { get { return p.gridPopup; } }
            internal GridView ory { get { return p.viewPopup; } }
            internal GridColumn orw { get { return p.colId; } }
        }
        /// <summary>The order popup (popPOSO) under short names.</summary>
        private class POSONames
        {
            readonly PopupDataGridPOSO p;
            internal POSONames(PopupDataGridPOSO p) { this.p = p; }
            internal GridView eg { get { return p.gridView1; } }
            internal GridColumn ee { get { return p.ee; } }
            internal System.Windows.Forms.TextBox ek { get { return p.ek; } }
        }
        /// <summary>A grid with its view and first three columns, as the lookups of the load use it.</summary>
        private class LookUpPanel
        {
            internal readonly GridControl Grid = new GridControl();
            internal readonly GridView View = new GridView();
            internal readonly GridColumn FirstColumn = new GridColumn(), SecondColumn = new GridColumn(), ThirdColumn = new GridColumn();
            internal GridColumn CodeColumn { get { return FirstColumn; } }
            internal GridColumn NameColumn { get { return SecondColumn; } }
            internal LookUpPanel() { Grid.MainView = View; View.Columns.AddRange(new[] { FirstColumn, SecondColumn, ThirdColumn }); }
        }
        /// <summary>A lookup editor's settings, as the load reaches them.</summary>
        private class LookUpEditor
        {
            internal readonly DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Repository = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        }
        private UMNames aewz { get { return new UMNames(popUM); } }
        private POSONames aexb { get { return new POSONames(popPOSO); } }
        private readonly LookUpPanel lookUpPanel1 = new LookUpPanel(), lookUpPanel2 = new LookUpPanel();
        private readonly LookUpEditor lookUpEdit1 = new LookUpEditor(), lookUpEdit2 = new LookUpEditor(), lookUpEdit3 = new LookUpEditor();
        private DbProviderClass dbFactory = new DbProviderClass();
        private System.Data.DataSet dsPOPreview = new System.Data.DataSet();
        private System.Windows.Forms.DataGridTableStyle tableStyle = new System.Windows.Forms.DataGridTableStyle();
        private System.Data.DataTable historyData = new System.Data.DataTable();
        private Popup gridMain { get { return popup1; } }
        private void gridView_KeyDownPopUM(object sender, System.Windows.Forms.KeyEventArgs e) { UnitPopup_KeyDown(sender, e); }
        private void gridView_DoubleClickPopUM(object sender, EventArgs e) { UnitPopup_DoubleClick(sender, e); }
        private void gridView_KeyDownPopPOSO(object sender, System.Windows.Forms.KeyEventArgs e) { NumberPopup_KeyDown(sender, e); }
        private void gridView_DoubleClickPopPOSO(object sender, EventArgs e) { NumberPopup_DoubleClick(sender, e); }
        private void POForm_SizeChanged(object sender, EventArgs e) { resizePOForm(sender, e); }
        private bool loadedPO;
        private System.Collections.ArrayList lstPORep = new System.Collections.ArrayList();
    
        // The names the toolbar code calls. The moves and Add first ask to save (AskSaveChanges), as the number
        // lookups do.
        private void ProductOrderEnable() { AskSaveChanges(); }
        private void ProductOrderEnable(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void ProductOrderClear() { ClearTotals(); }
        private void ProductOrderDeleteSet() { DeleteGridRow(); }
        private void ProductOrderSaveRecurring() { SaveRecurring(); }
        private void ProductOrderUseRecurring() { LoadRecurring(); }
        private void ProductOrderPrintPreview() { MakeReport(); }
        private void ProductOrderSaveDetails() { POSave(); }
        /// <summary>The detail grid is editable while an order is shown; CancelMaster and a delete that empties the list lock it.</summary>
        private void ProductOrderFields(bool enabled = true) { SetDetailGridEnabled(enabled); }
        private bool TotalsForGrid() { return ValidateDetails(); }
        private void TotalsChangeCurrency() { if (afcl.SelectedValue != null) ApplyCurrency(afcl.SelectedValue.ToString()); }
        /// <summary>A line dropped from the history grid: its item and price are filled into the new row.</summary>
        private void FillLineFromHistory(string productNo, double amount, double quantity, DateTime orderDate, string exchangeRateNo, string serialNo)
        {
            detailRow = BindingContext[aewx].Position;
            RefItemPrice(productNo, amount, quantity, orderDate, exchangeRateNo, serialNo);
        }
        private void CreatePurchInvRpt1() { PrepareBatchPrintData(); }
        private void CreatePurchInvRpt2() { PrepareColumnPrintData(); }
        private void FillData() { RefreshBindSourc(); }
        private void RefreshData() { RefreshBindSourc(); }
        private void RefreshText() { ShowRecordCount(); }
        private void InitializeLists() { InitializeCommands(); }
        private void UpdateActiveForm(object sender, EventArgs e) { TabControl_SelectedIndexChanged(sender, e); }
        private void Report_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { ledVendor_GetReportProperty(sender, e); }
        // The ledOrderedBy button and key-up handlers open the unit popup.
        private void ShowOrderedByLookUp() { ShowUnitPopup(); }
        private void ComputeOrder() { CalculateTotals(); }
        private void SetModified(bool modified) { isChanged = modified; }
        private void SetEditMode(bool editing) { SetDetailGridEnabled(editing); }
        private void SetupView() { SaveRestoreLayout(false); }
        private void ClearForm() { ClearTotals(); SetDetailGridEnabled(false); }
        /// <summary>The last report chosen on this form and the record count, once the load is done.</summary>
        private void AfterLoad() { GetSelectedReport(); ShowRecordCount(); }
        /// <summary>The detail columns are rebuilt from the saved layouts when a reload was flagged.</summary>
        private void Load_Grid_Dynamic_Columns()
        {
            DetailReload = false;
            SaveRestoreLayout(false);
        }

        /// <summary>Shows the order named, or the current one when the name is empty or not found, with its lines.</summary>
        private void LoadRecord(string number)
        {
            int position = string.IsNullOrEmpty(number) ? -1 : FrmMain.GetRecordPosition(afal, bv.axad(40268), number);
            if (position != -1) BindingContext[afal].Position = position;
            position = BindingContext[afal].Position;
            if (position == -1) return;
            txtOrderNo.Text = afal[position][bv.axad(40268)].ToString();
            LoadDocument(txtOrderNo.Text);
        }

        /// <summary>The current order moved (toolbar or list): its lines are loaded unless one is being added.</summary>
        private void dataView1_PositionChanged(object sender, EventArgs e)
        {
            if (isAdding || isLoading) return;
            LoadRecord("");
        }

        /// <summary>Writes the header editors back into the current order row before the save reads it.</summary>
        private void ProductOrderUpdateFields()
        {
            aewy = (System.Data.DataRowView)BindingContext[afal].Current;
            if (aewy == null) return;
            if (afgr.EditValue != null) aewy[bv.axad(18157)] = afgr.EditValue;
            aewy[bv.axad(20221)] = afay.Text.Trim();
            aewy[bv.axad(64495)] = afcn.Checked;
            aewy.EndEdit();
        }

        /// <summary>The header row the header commands read, and every line in view before POSave filters them by state.</summary>
        private void ProductOrderViews()
        {
            aewy = (System.Data.DataRowView)BindingContext[afal].Current;
            aewx.RowFilter = "";
        }

        /// <summary>The purchase entries of the order panel, saved in the same transaction; a failure there fails the save.</summary>
        private void ProductOrderSaveAs()
        {
            focusPO = saveOk;
            saveUpdatePO();
            saveOk = focusPO;
        }

        /// <summary>A new order's number is checked and kept before the save.</summary>
        private bool TotalsClear() { return TryAssignNumber(); }

        /// <summary>The totals are worked out; a zero or negative total is refused.</summary>
        private bool VATTaxSplit()
        {
            Calculator();
            if (aeyi > 0) return true;
            aexd.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
            return false;
        }

        private void ProductOrderChangeReportEdit() { PODesign(); }

        /// <summary>The count of the list shown in the order panel goes to the status bar.</summary>
        private void propertyPO()
        {
            System.Data.DataView view = poCurrentPanel == 3 ? dvPOEntry : dvPOSupplier;
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + view.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>A new entry of the order panel takes the next purchase number as its key-in number.</summary>
        private void addNewPO()
        {
            BindingContext[dvPOSupplier].EndCurrentEdit();
            txtPOKeyIn.Text = FrmMain.pbDepartmentNo ? aexd.GetNewNumberDep(FrmMain.pszDepartmentNo, "PO") : aexd.GetNewNumberLo(4);
        }

        /// <summary>After a new order is saved its row's pending edit is dropped.</summary>
        private void ProductOrderDisable() { CancelMasterEdit(); }
        // Column values of the lot check in intColSwitchLoop, and the group summary format.
        private const string strWordKey = "PurchaseOrder";
        private const string strLine = "{0:";
        private const string strLineUnit = "}";
        // No edit begins while the form is closing.
        private bool afky => aexh;
    }
}
