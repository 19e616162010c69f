// Names the pieces of FrmPurchaseRTCS call under another spelling, joined to the pieces' methods.
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        /// <summary>Outside add and edit, a change to a field begins the edit of the current record.</summary>
        private void Transaction_Edit() { NewRecord(); }
        // A failed statement of the save, under the word pieces' names: RollbackWithMessage clears saveSucceeded,
        // rolls back and shows the message.
        private void LogMessage(string message) { RollbackWithMessage(message); }
        private void InsertErrorLog(string message) { RollbackWithMessage(message); }
        private void WriteErrLog(string message) { RollbackWithMessage(message); }
        private void ShowErrorMessage(string message) { RollbackWithMessage(message); }
        private void MessageStore(string message) { RollbackWithMessage(message); }

        // The designer's shared handlers, joined to the pieces' handlers that do the same work: outside add (agya) and
        // edit (agxz) a user's key, choice or check begins the edit (NewRecord) and marks the record changed (agyi);
        // Enter and Down move to the next control, Up to the previous; a choice or check counts as the user's only after
        // a key or click on it set its flag (agyl for lists, agym for check boxes, agyj for dates).
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e) { tbKeyPress(sender, e); }
        private void TextBox_KeyDown(object sender, KeyEventArgs e) { iInvDetailKeyDown(sender, e); }
        private void Input_KeyPress(object sender, KeyPressEventArgs e) { iInvDetailKeyPressed(sender, e); }
        private void ComboBox_KeyDown(object sender, KeyEventArgs e) { cbAccount_KeyDown(sender, e); }
        private void ComboBox_MouseDown(object sender, MouseEventArgs e) { cbAccount_MouseClick(sender, e); }
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e) { cbAccount_Leave(sender, e); }
        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e) { cbTaxIn_KeyPress(sender, e); }
        private void CheckBox_MouseDown(object sender, MouseEventArgs e) { cbTaxIn_MouseClick(sender, e); }
        private void CheckBox_CheckedChanged(object sender, EventArgs e) { cbTaxIn_Leave(sender, e); }
        private void DatePicker_KeyDown(object sender, KeyEventArgs e) { iLocation_KeyDown(sender, e); }
        /// <summary>Opening a date's calendar counts as the user's touch of the date, as its keys do.</summary>
        private void DatePicker_DropDown(object sender, EventArgs e) { ahpi(sender, e); }
        // The dates' handlers: Date_Changed on the first date's ValueChanged (ahdi) and the second's Leave;
        // dtpDate_ValueChanged, the flag step, on the second and third dates' ValueChanged.
        private void Date_Changed(object sender, EventArgs e) { DocDate_ValueChanged(sender, e); }
        private void dtpDate_ValueChanged(object sender, EventArgs e) { iLocationLeave(sender, e); }
        private void SaveCurrentEdit() { NewRecord(); }
        private void Amount_Validated(object sender, EventArgs e) { DecimalFormat_Validated(sender, e); }
        private void TabPage_Paint(object sender, PaintEventArgs e) { PaintTabPage(sender, e); }
        private void gvDetail_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { DetailView_PopupMenuShowing(sender, e); }
        private void ReportView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) { ListView_PopupMenuShowing(sender, e); }
        /// <summary>The toolbar's signal: FrmMain changes the active screen's BackColor (twice) for a
        /// toolbar button, and the LoadEvent acts on FrmMain.pToolBar.</summary>
        private void FrmPurchaseRTCS_BackColorChanged(object sender, EventArgs e) { FrmPurchaseRTCS_LoadEvent(sender, e); }
        /// <summary>Activation and entry run the tab step (the toolbar of the shown tab), show the tabs again
        /// and put the cursor in the number box.</summary>
        private void FrmPurchaseRTCS_Activated(object sender, EventArgs e)
        {
            tabMain_SelectedIndexChanged(sender, e);
            if (ahbc.Visible == false)
                ahbc.Visible = true;
            cboPurchaseNo.Select();
        }
        // The form's Shown, ResizeEnd and Move, joined to .Toolbar's handlers.
        private void FrmPurchaseRTCS_Shown(object sender, EventArgs e) { tbReport_Click(sender, e); }
        private void FrmPurchaseRTCS_ResizeEnd(object sender, EventArgs e) { tbReport_MouseHover(sender, e); }
        private void FrmPurchaseRTCS_Move(object sender, EventArgs e) { FrmPurchaseRTCS_MouseEnter(sender, e); }
        // The number box's key and mouse set agyk, which lets its change restore the record (cbInvoices_Enter).
        private void cboPurchaseNo_KeyDown(object sender, KeyEventArgs e) { ahpk(sender, e); }
        private void cboPurchaseNo_MouseDown(object sender, MouseEventArgs e) { ahpj(sender, e); }
        // Word names of the FormLoad.cs and Save.cs pieces for the other pieces' members.
        private void SetToolbarState(LorveNiaEnum.RefreshToolbarText state) { ChangeRefreshText(state); }
        /// <summary>Restore: the pending edit is cancelled and the stored record shown again.</summary>
        private void RefreshDataInScreen() { CancelChanges(); }
        /// <summary>The splash the constructor shows (newFrm), which the load refreshes as it goes.</summary>
        private FrmSplash wait => newFrm;
        // The designer's handlers of the order number list, the serial grid and the line grid, joined to
        // the pieces' handlers of the same controls' work.
        // The list's SelectedIndexChanged restores a pending edit first.
        private void cboPurchaseNo_SelectedIndexChanged(object sender, EventArgs e) { cbInvoices_Enter(sender, e); }
        private void cboPurchaseNo_KeyPress(object sender, KeyPressEventArgs e) { cbInvoices_KeyPress(sender, e); }
        private void cboPurchaseNo_Validating(object sender, System.ComponentModel.CancelEventArgs e) { cbInvoices_Validating(sender, e); }
        private void gvSerial_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) { gridViewS_CustomRowCellStyle(sender, e); }
        private void gvSerial_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e) { gridViewS_CustomSummaryCalculate(sender, e); }
        private void repoSerialCheck_EditValueChanged(object sender, EventArgs e) { chk_CheckedChanged(sender, e); }
        private void gvDetail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) { gdvItemDetail_CustomDrawCell(sender, e); }
}
}
