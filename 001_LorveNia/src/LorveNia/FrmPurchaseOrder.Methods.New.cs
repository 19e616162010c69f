// Names that the pieces of FrmPurchaseOrder call under another spelling: joined to the pieces'
// declared methods and fields (same signature, same job), and methods written from their callers.
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseOrder
    {
        private LorveNiaEnum.RefreshToolbarText poToolbarText { get { return aewu; } set { aewu = value; } }
        private void afmd(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void ToolbarRefresh(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void refreshToolbarPO(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void afls() { CalculateTotals(); }
        private void RefreshTotal() { CalculateTotals(); }
        private void calcTotalPO() { CalculateTotals(); }
        private void CreatePurchInvRpt(bool pSent) { CreatePurchInvRpt2(pSent); }
        private void RefreshWorkbook(bool reload) { RefreshWorkbook1(); }
        private void ShowMessageTransRollback(string message) { errorPO(message); }
        private void CheckError(string message) { aexl = false; errorPO(message); }
        private void afoj(string message) { aexl = false; errorPO(message); }
        private void ProductOrderRestore() { CancelMaster(); }
        private void ProductOrderDelete() { DeleteRecord(); }
        /// <summary>The unit popup (popUM) under the short names of the pieces.</summary>
        private class UMNames
        {
            readonly PopupDataGridUM p;
            internal UMNames(PopupDataGridUM p) { this.p = p; }
            internal GridControl orv { get { return p.gridPopup; } }
            internal GridView ory { get { return p.viewPopup; } }
            internal GridColumn orw { get { return p.colId; } }
        }
        /// <summary>The order popup (popPOSO) under the short names of the pieces.</summary>
        private class POSONames
        {
            readonly PopupDataGridPOSO p;
            internal POSONames(PopupDataGridPOSO p) { this.p = p; }
            internal GridView eg { get { return p.gridView1; } }
            internal GridColumn ee { get { return p.ee; } }
            internal System.Windows.Forms.TextBox ek { get { return p.ek; } }
        }
        /// <summary>A grid with its view and first three columns, as the lookups of the .2 piece use it.</summary>
        private class LookUpPanel
        {
            internal readonly GridControl Grid = new GridControl();
            internal readonly GridView View = new GridView();
            internal readonly GridColumn FirstColumn = new GridColumn(), SecondColumn = new GridColumn(), ThirdColumn = new GridColumn();
            internal GridColumn CodeColumn { get { return FirstColumn; } }
            internal GridColumn NameColumn { get { return SecondColumn; } }
            internal LookUpPanel() { Grid.MainView = View; View.Columns.AddRange(new[] { FirstColumn, SecondColumn, ThirdColumn }); }
        }
        /// <summary>A lookup editor's settings, as the .2 piece reaches them.</summary>
        private class LookUpEditor
        {
            internal readonly DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit Repository = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        }
        private UMNames aewz { get { return new UMNames(popUM); } }
        private Popup aexa { get { return popup; } }
        private POSONames aexb { get { return new POSONames(popPOSO); } }
        private Popup aexc { get { return popup1; } }
        private SpreadsheetGear.Windows.Forms.WorkbookView afkl { get { return workbookView1; } }
        private readonly LookUpPanel lookUpPanel1 = new LookUpPanel(), lookUpPanel2 = new LookUpPanel();
        private readonly LookUpEditor lookUpEdit1 = new LookUpEditor(), lookUpEdit2 = new LookUpEditor(), lookUpEdit3 = new LookUpEditor();
        private DbProviderClass dbFactory = new DbProviderClass();
        private System.Data.DataSet dsPOPreview = new System.Data.DataSet();
        private System.Windows.Forms.DataGridTableStyle tableStyle = new System.Windows.Forms.DataGridTableStyle();
        private System.Data.DataTable historyData = new System.Data.DataTable();
        private Popup gridMain { get { return popup1; } }
        private DbProviderClass aevn { get { return dbFactory; } }
        private string afnn(string itemCode) { return GetItemCost(itemCode); }
        private void afnp() { Calculator(); }
        private void gridView_KeyDownPopUM(object sender, System.Windows.Forms.KeyEventArgs e) { afqc(sender, e); }
        private void gridView_DoubleClickPopUM(object sender, EventArgs e) { afqd(sender, e); }
        private void gridView_KeyDownPopPOSO(object sender, System.Windows.Forms.KeyEventArgs e) { NumberPopup_KeyDown(sender, e); }
        private void gridView_DoubleClickPopPOSO(object sender, EventArgs e) { NumberPopup_DoubleClick(sender, e); }
        private void POForm_SizeChanged(object sender, EventArgs e) { resizePOForm(sender, e); }
        private bool loadedPO;
        private System.Collections.ArrayList lstPORep = new System.Collections.ArrayList();
    }
}
