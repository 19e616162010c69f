// Methods of FrmPurchaseDCNote that its pieces call or its designer wires; the handlers the designer names
// pass on to the pieces' own ones.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmPurchaseDCNote
    {
        private void TextBox_KeyDown(object sender, KeyEventArgs e) { this.Control_KeyDown(sender, e); }
        private void DatePicker_KeyDown(object sender, KeyEventArgs e) { this.Control_KeyDown(sender, e); }
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e) { this.KeyboardGeneral(sender, e); }
        private void Field_KeyPress(object sender, KeyPressEventArgs e) { this.KeyboardGeneral(sender, e); }
        private void txtVendorId_KeyPress(object sender, KeyPressEventArgs e) { this.KeyboardGeneral(sender, e); }
        private void txtDiscPct_KeyPress(object sender, KeyPressEventArgs e) { this.KeyboardAmount(sender, e); }
        private void cboRef_KeyPress(object sender, KeyPressEventArgs e) { this.KeyboardRefNo(sender, e); }
        private void Quantity_Validated(object sender, EventArgs e) { this.AmountValidated(sender, e); }
        private void txtDiscPct_Validated(object sender, EventArgs e) { this.AmountValidated(sender, e); }
        private void TextAmount_Leave(object sender, EventArgs e) { this.AmountValidated(sender, e); }
        private void CheckBox_MouseDown(object sender, MouseEventArgs e) { this.checkBox_MouseDown(sender, e); }
        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e) { this.checkBox_KeyPress(sender, e); }
        private void CheckBox_Enter(object sender, EventArgs e) { this.CheckBoxEnter(sender, e); }
        private void CheckBox_Leave(object sender, EventArgs e) { this.CheckBoxLeave(sender, e); }
        private void CheckBox_CheckedChanged(object sender, EventArgs e) { this.checkBoxClicked(sender, e); }
        private void Repository_EditValueChanged(object sender, EventArgs e) { this.ChangeData(sender, e); }
        private void repDescr_EditValueChanged(object sender, EventArgs e) { this.ChangeData(sender, e); }
        private void dtpDate_ValueChanged(object sender, EventArgs e) { this.ChangeData(sender, e); }
        private void dtpPostDate_ValueChanged(object sender, EventArgs e) { this.ChangeData(sender, e); }
        private void repRONbr_Leave(object sender, EventArgs e) { this.OnChange(sender, e); }
        private void repSerialExtCost_Leave(object sender, EventArgs e) { this.OnChange(sender, e); }
        private void repSerialQty_Leave(object sender, EventArgs e) { this.OnChange(sender, e); }
        private void repSerialUnitCost_Leave(object sender, EventArgs e) { this.OnChange(sender, e); }
        private void repTax_Leave(object sender, EventArgs e) { this.OnChange(sender, e); }
        private void repTotal_Leave(object sender, EventArgs e) { this.OnChange(sender, e); }
        private void repUnitDisc_Leave(object sender, EventArgs e) { this.OnChange(sender, e); }
        private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { this.gridView_PopupMenuShowing(sender, e); }
        private void gridViewTransaction_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { this.gridView_PopupMenuShowing(sender, e); }
        private void cboVendor_KeyDown(object sender, KeyEventArgs e) { this.Combo_KeyDown(sender, e); }
        private void cboVendor_MouseDown(object sender, MouseEventArgs e) { this.Combo_MouseDown(sender, e); }
        private void cboVendor_SelectedIndexChanged(object sender, EventArgs e) { this.Combo_SelectedIndexChanged(sender, e); }
        private void cboRef_KeyDown(object sender, KeyEventArgs e) { this.OtherCombo_KeyDown(sender, e); }
        private void cboRef_MouseDown(object sender, MouseEventArgs e) { this.OtherCombo_MouseDown(sender, e); }
        private void cboRef_SelectedIndexChanged(object sender, EventArgs e) { this.OtherCombo_SelectedIndexChanged(sender, e); }
        private void cboSellingPerson_SelectedIndexChanged(object sender, EventArgs e) { this.OtherCombo_SelectedIndexChanged(sender, e); }
        private void cboRef_Validating(object sender, CancelEventArgs e) { this.tbxDocumentNoValidating(sender, e); }
        private void TabPage_Paint(object sender, PaintEventArgs e) { this.generalPurpose.PaintTab(sender, e); }
        private void DatePicker_DropDown(object sender, EventArgs e) { this.NoAction(sender, e); }
        // The tab control's Click runs the tab step.
        private void tabHeaderArea_Click(object sender, EventArgs e) { this.tabControl1_SelectedIndexChanged(sender, e); }
        private void gridViewInvoiceDetail_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) { this.GridView_CustomDrawCell(sender, e); }
        private void FrmPurchaseDCNote_Activated(object sender, EventArgs e) { this.RefreshFormState(); }
        private void FrmPurchaseDCNote_Shown(object sender, EventArgs e) { this.RefreshFormState(); }
        private void FrmPurchaseDCNote_ResizeEnd(object sender, EventArgs e) { this.ResetSize(sender, e); }
        // A move of the form shows the tabs again after a delay, as a size change does.
        private void FrmPurchaseDCNote_Move(object sender, EventArgs e) { this.Form_SizeChanged(sender, e); }
        // FrmMain signals a toolbar command by setting the active screen's BackColor: the toolbar handler.
        private void FrmPurchaseDCNote_BackColorChanged(object sender, EventArgs e) { this.Toolbar_Clicked(sender, e); }
        private void menuItemNew_Click(object sender, EventArgs e) { this.Record_Add(); }
        private void menuItemEdit_Click(object sender, EventArgs e) { this.Record_Edit(); }
        private void btnRefresh_Click(object sender, EventArgs e) { this.LoadPurchaseReport(); this.UpdateStatusBar(); }
        // The query button's click runs .Journal's click step.
        private void btnVendorQuery_Click(object sender, EventArgs e) { this.ctlButtonOK_Click(sender, e); }
        private void dataView2_PositionChanged(object sender, EventArgs e) { this.GridViewDocFocusRowChanged(); }
        private void dataView3_PositionChanged(object sender, EventArgs e) { this.GridViewDocFocusRowChanged(); }

        private void ResetSize(object sender, EventArgs e) { this.FrmPurchaseDCNote_SizeChanged(sender, e); }
        private void AdjustControls(object sender, EventArgs e) { this.PerformLayout(); }
        private void Calculate_Total() { this.CalculateTotal(); }
        private void Refresh_Footer() { this.SumCalculate(); }
        private void ToolbarCustomize(RefreshToolbarText t) { this.FormStateChange(t); }
        private void RefreshButtonFormState(RefreshToolbarText t) { this.FormStateChange(t); }
        private void RefreshFormState() { this.UpdateStatusBar(); }
        private void Record_Restore() { this.ResetForm(); }
        private void CheckThenSaveChange() { this.QuerySaveData(); }
        private void StartEditing() { if (!this.IsAddNew && !this.IsEdit) this.Record_Edit(); }
        private bool Validate_NewNumber() { return this.SearchValidateDocNoRe(); }
        // Other names for TextBoxClear and SetGridEnabled.
        private void PrepareForm() { this.TextBoxClear(); }
        private void SetEditMode(bool editing) { this.SetGridEnabled(editing); }
        private void Enable_Panal_Memo(bool enabled) { this.SetGridEnabled(enabled); }
        private void EnableControls(bool enabled) { this.SetGridEnabled(enabled); }

        // Turns the designer-wired editor handlers on or off while records load.
        private void AssignAllActionAndEventHandler(bool assign) { this.IsFormReady = assign; }

        // The New step's name for TextBoxClear: a new note starts with its totals cleared.
        private void SetColumnVechicleSite() { this.TextBoxClear(); }

        // .Save's name for .Journal's SaveLog: the save flag cleared, the transaction rolled back, the error shown.
        private void ErrorRollBack(string message) { this.SaveLog(message); }

        // Runs cmd in the open transaction once for each row of view, each parameter taking the
        // row's column of its name; a failure rolls the save back.
        private void SaveRows(OdbcCommand cmd, DataView view)
        {
            cmd.Connection = FrmMain.ConnectionStd;
            cmd.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < view.Count && this.mbSaveOk; i++)
            {
                foreach (OdbcParameter p in cmd.Parameters)
                {
                    string col = p.ParameterName.TrimStart('@', '?');
                    if (view.Table != null && view.Table.Columns.Contains(col)) p.Value = view[i][col];
                }
                try { cmd.ExecuteNonQuery(); } catch (Exception ex) { this.ErrorRollBack(ex.Message); }
            }
        }

        // Once per save, right after the rate is made non-zero: the lines' net amounts, contra amounts and costs in the
        // home currency (CalculateNet adds to each line's cost, so it runs once), which the ledger lines post.
        private void Save_PurchaseD() { this.CalculateNet(); }
        // The delivery-note and header rows are written when a transaction is open.
        private void Save_DeliveryNoteD() { if (FrmMain.pTransaction != null && FrmMain.pTransaction.Connection != null) this.SaveRows(this.cmdDeliveryNote, this.dvDetail); }
        private void Save_PurchaseT() { if (FrmMain.pTransaction != null && FrmMain.pTransaction.Connection != null) this.SaveRows(this.cmdHeader, this.dvHeader); }
        // The note's ledger lines built (CreateJournal) and written in the open transaction (SaveJournal).
        private void Journal_SaveIt() { this.CreateJournal(); this.SaveJournal(); }
        // The note's total added to the vendor's balance of the note's period.
        private void Update_Vendor(double amount, string vendorId) { this.UpdateAccountBalance(amount, vendorId); }
    }
}
namespace LorveNia
{
    public partial class FrmPurchaseDCNote
    {
        // An edit marks the record changed: only save, restore and delete stay on the toolbar.
        private void MarkEdited() { this.FormStateChange(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete); }
        // After a load the totals are worked out again from the loaded rows.
        private void RecalculateTotals() { this.Calculate_Total(); this.Refresh_Footer(); }
    }
}
