/*
 * Gives the handler names that the designer and the constructor wire a body each, by handing the
 * sender and event arguments unchanged to one other method of the class, which does the work. No
 * handler here keeps state or adds a step of its own, so what an event does, and any order among
 * events, is set by the method it calls. The same argument object is passed on, so a Cancel,
 * Handled or Effect that the callee sets reaches the control that raised the event.
 */
namespace LorveNia
{
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    // The handlers that FrmPurchaseOrderRG2C.Designer.cs and FrmPurchaseOrderRG2C.cs wire, passing on to the
    // methods that do the work.
    public partial class FrmPurchaseOrderRG2C
    {
        // The designer's handlers.
        private void Form_Load(object s, EventArgs e) { LoadProgram(s, e); }
        /// <summary>
        /// Activated is raised each time the form gets focus again, so ActivateForm runs on every
        /// switch back to the form, not only once.
        /// </summary>
        private void Form_Activated(object s, EventArgs e) { ActivateForm(s, e); }
        private void Form_BackColorChanged(object s, EventArgs e) { RunToolbarCommand(s, e); }
        /// <summary>
        /// The CancelEventArgs goes through as it is, so if fmm_FormClosing sets e.Cancel the form
        /// stays open.
        /// </summary>
        private void Form_Closing(object s, CancelEventArgs e) { fmm_FormClosing(s, e); }
        /// <summary>
        /// Shown is raised once, the first time the form is displayed and after Load, so
        /// InquiryResize runs after LoadProgram.
        /// </summary>
        private void Form_Shown(object s, EventArgs e) { InquiryResize(s, e); }
        private void Form_ResizeEnd(object s, EventArgs e) { ListResize(s, e); }
        /// <summary>
        /// Move is raised on every change of the form's position, so the callee runs many times
        /// during one drag.
        /// </summary>
        private void Form_Move(object s, EventArgs e) { medMain_ExpandedChanged(s, e); }
        private void tabControl1_Click(object s, EventArgs e) { tabControl1_SelectedIndexChanged(s, e); }
        private void tabPageDetails_Paint(object s, PaintEventArgs e) { tc_Paint(s, e); }
        private void txtDocNo_Click(object s, EventArgs e) { InquiryColumnLoad(s, e); }
        /// <summary>
        /// If OnKeyDown_DepartmentNo sets Handled or SuppressKeyPress on this KeyEventArgs, the key
        /// goes no further in the text box.
        /// </summary>
        private void txtDocNo_KeyDown(object s, KeyEventArgs e) { OnKeyDown_DepartmentNo(s, e); }
        private void chkOption_CheckedChanged(object s, EventArgs e) { cbListShow_CheckedChanged(s, e); }
        private void btnVendorInfo_Click(object s, EventArgs e) { OnClick_NewNumber(s, e); }
        private void btnFindVendor_Click(object s, EventArgs e) { OnClick_NoteSwitch(s, e); }
        /// <summary>
        /// Validated is raised only after the box's validation has passed, as focus leaves it.
        /// </summary>
        private void txtAdjustment_Validated(object s, EventArgs e) { OnClick_Action(s, e); }
        private void ExchangeRate_Validated(object s, EventArgs e) { result_Validated(s, e); }
        private void ExchangeRate_KeyPress(object s, KeyPressEventArgs e) { ngTextBox1_KeyPress1(s, e); }
        /// <summary>
        /// TextChanged is raised on each change of the text, typed or set in code, so
        /// FormatNumberRemain runs per keystroke and raises it again if it changes the text itself.
        /// </summary>
        private void Amount_TextChanged(object s, EventArgs e) { FormatNumberRemain(s, e); }
        private void Amount_Validated(object s, EventArgs e) { txtDecimal_Leave(s, e); }
        private void Total_TextChanged(object s, EventArgs e) { txtInteger_Leave(s, e); }
        /// <summary>
        /// Setting Handled on the KeyPressEventArgs in txtField_KeyPress keeps the character out of
        /// the box.
        /// </summary>
        private void TextBox_KeyPress(object s, KeyPressEventArgs e) { txtField_KeyPress(s, e); }
        private void txtRefNo_KeyPress(object s, KeyPressEventArgs e) { cboField_KeyPress(s, e); }
        private void TextBox_KeyDown(object s, KeyEventArgs e) { Field_KeyDown(s, e); }
        private void Control_KeyPress(object s, KeyPressEventArgs e) { dtpField_KeyPress(s, e); }
        private void ComboBox_KeyDown(object s, KeyEventArgs e) { cboVendor_KeyDown(s, e); }
        private void Control_MouseDown(object s, MouseEventArgs e) { cboVendor_MouseDown(s, e); }
        private void LookupCombo_KeyDown(object s, KeyEventArgs e) { cboList_KeyDown(s, e); }
        private void LookupCombo_SelectedIndexChanged(object s, EventArgs e) { cboList_SelectedIndexChanged(s, e); }
        private void LookupCombo_MouseDown(object s, MouseEventArgs e) { cboList_MouseDown(s, e); }
        private void Currency_SelectedIndexChanged(object s, EventArgs e) { cboCurrency_SelectedIndexChanged(s, e); }
        private void Currency_MouseDown(object s, MouseEventArgs e) { cboCurrency_MouseDown(s, e); }
        private void DatePicker_KeyDown(object s, KeyEventArgs e) { dtpDate_KeyDown(s, e); }
        private void DatePicker_DropDown(object s, EventArgs e) { cboVendor_DropDown(s, e); }
        private void Dates_Changed(object s, EventArgs e) { dtpDate_ValueChanged(s, e); }
        private void dtpDocDate_ValueChanged(object s, EventArgs e) { OnValueChanged_Date(s, e); }
        private void dtpDeliveryDate_ValueChanged(object s, EventArgs e) { cboVendor_SelectedIndexChanged(s, e); }
        private void CheckBox_KeyPress(object s, KeyPressEventArgs e) { chkField_KeyPress(s, e); }
        private void CheckBox_MouseDown(object s, MouseEventArgs e) { chkField_MouseDown(s, e); }
        private void CheckBox_CheckedChanged(object s, EventArgs e) { chkField_CheckedChanged(s, e); }
        private void CheckBox_Enter(object s, EventArgs e) { chkField_Enter(s, e); }
        private void CheckBox_Leave(object s, EventArgs e) { chkField_Leave(s, e); }
        private void GridView_PopupMenuShowing(object s, PopupMenuShowingEventArgs e) { gridView2_PopupMenuShowing(s, e); }
        private void gridItems_DragDrop(object s, DragEventArgs e) { OnDetails(s, e); }
        /// <summary>
        /// DragOver repeats while the pointer moves over the grid; the drop is allowed only where
        /// OnDetailsDragOver sets e.Effect, and DragDrop follows only when that effect is not None.
        /// </summary>
        private void gridItems_DragOver(object s, DragEventArgs e) { OnDetailsDragOver(s, e); }
        private void gridViewItems_MouseDown(object s, MouseEventArgs e) { OnMouseDown_Details(s, e); }
        /// <summary>
        /// MouseMove is raised on each pointer move over the view, so OnMouseMove_Details runs very
        /// often.
        /// </summary>
        private void gridViewItems_MouseMove(object s, MouseEventArgs e) { OnMouseMove_Details(s, e); }

        // The handlers the constructor hooks: the header's and the vendor's position, the popup's list.
        private void dataView3_PositionChanged(object s, EventArgs e) { vendorName_TextChanged(s, e); }
        private void dataView4_PositionChanged(object s, EventArgs e) { cboLot_TextChanged(s, e); }
        private void popupGridView_KeyDown(object s, KeyEventArgs e) { OnKeyDown_List(s, e); }
        /// <summary>
        /// The sender passed to ListSelect is the popup grid that was double-clicked.
        /// </summary>
        private void popupGrid_DoubleClick(object s, EventArgs e) { ListSelect(s, e); }
    }
}
