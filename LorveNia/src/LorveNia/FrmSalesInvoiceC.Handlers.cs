// Handlers wired by the designer and the constructor under short names; each forwards to the member
// that holds the handler's body.
namespace LorveNia
{
	using DevExpress.Data;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceC
	{
		/// <summary>
		/// The deposit popup's view (zy.gridViewDPD, the view PopUpDg exposes as yng) losing focus
		/// runs myExitEditingPerDis, which ends the edit in that popup.
		/// </summary>
		private void gridViewDPD_LostFocus(object sender, EventArgs e) { this.myExitEditingPerDis(sender, e); }
		/// <summary>
		/// Keys pressed in the deposit popup's view go to the form-wide FormKeyDown, so they are
		/// handled the same way as keys pressed elsewhere on the screen.
		/// </summary>
		private void gridViewDPD_KeyDown(object sender, KeyEventArgs e) { this.FormKeyDown(sender, e); }
		/// <summary>
		/// A double click on the deposit popup's grid runs ClickPerDis.
		/// </summary>
		private void gridControlDPD_DoubleClick(object sender, EventArgs e) { this.ClickPerDis(sender, e); }
		/// <summary>
		/// Follows the position of zt (DVTerm), as the constructor wires it, and runs
		/// myField1Changed on each move.
		/// </summary>
		private void app(object sender, EventArgs e) { this.myField1Changed(sender, e); }
		/// <summary>
		/// Follows the position of afy (DVDis), as the constructor wires it, and runs
		/// myField2Changed.
		/// </summary>
		private void apq(object sender, EventArgs e) { this.myField2Changed(sender, e); }
		private void apr(object sender, EventArgs e) { this.myField3Changed(sender, e); }
		/// <summary>
		/// The load and the closing keep their bodies under the form's own name; these two only
		/// pass the event on.
		/// </summary>
		private void Form_Load(object sender, EventArgs e) { this.FrmSalesInvoiceC_Load(sender, e); }
		private void Form_Closing(object sender, CancelEventArgs e) { this.FrmSalesInvoiceC_Closing(sender, e); }
		/// <summary>
		/// The column header menu and, on the next line, the item list's group panel menu receive
		/// the same PopupMenuShowingEventArgs but are handled by separate bodies.
		/// </summary>
		private void aqw(object sender, PopupMenuShowingEventArgs e) { this.ColumnMenu_PopupMenuShowing(sender, e); }
		private void gvItemList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) { this.GroupPanelMenu_PopupMenuShowing(sender, e); }
		/// <summary>
		/// Forwards the grid's key presses, with their KeyPressEventArgs, to gridControl1_KeyPress.
		/// </summary>
		private void ari(object sender, KeyPressEventArgs e) { this.gridControl1_KeyPress(sender, e); }
		/// <summary>
		/// The date box's key down, enter, mouse down and key up (arj, ark, arl, arp) each go to
		/// the dtDate handler of the same event.
		/// </summary>
		private void arj(object sender, KeyEventArgs e) { this.dtDate_KeyDown(sender, e); }
		private void ark(object sender, EventArgs e) { this.dtDate_Enter(sender, e); }
		private void arl(object sender, MouseEventArgs e) { this.dtDate_MouseDown(sender, e); }
		/// <summary>
		/// The end-date box's key down, value change and mouse down go to the dtDateTo bodies.
		/// </summary>
		private void arm(object sender, KeyEventArgs e) { this.dtDateTo_KeyDown(sender, e); }
		private void arn(object sender, EventArgs e) { this.dtDateTo_ValueChanged(sender, e); }
		private void aro(object sender, MouseEventArgs e) { this.dtDateTo_MouseDown(sender, e); }
		private void arp(object sender, KeyEventArgs e) { this.dtDate_KeyUp(sender, e); }
		private void arq(object sender, EventArgs e) { this.editBox_LostFocus(sender, e); }
		private void arr(object sender, EventArgs e) { this.txtExchangeRate_Validated(sender, e); }
		private void ars(object sender, KeyPressEventArgs e) { this.txtExchangeRate_KeyPress(sender, e); }
		private void art(object sender, KeyPressEventArgs e) { this.tbDescription_KeyPress(sender, e); }
		/// <summary>
		/// The distribution amount box shares the currency amount box's key-press body, so both
		/// accept the same keystrokes.
		/// </summary>
		private void txtDistAmt_KeyPress(object sender, KeyPressEventArgs e) { this.tbCurrAmount_KeyPress(sender, e); }
		private void arv(object sender, KeyEventArgs e) { this.tbDescription_KeyUp(sender, e); }
		private void arw(object sender, KeyEventArgs e) { this.tbGST_KeyDown(sender, e); }
		private void arx(object sender, KeyPressEventArgs e) { this.tbGST_KeyPress(sender, e); }
		private void ary(object sender, KeyEventArgs e) { this.tbGST_KeyUp(sender, e); }
		private void arz(object sender, MouseEventArgs e) { this.txtCreditDay_MouseUp(sender, e); }
		private void asa(object sender, KeyPressEventArgs e) { this.chkPrintedYes_KeyPress(sender, e); }
		private void asb(object sender, MouseEventArgs e) { this.chkPrintedYes_MouseUp(sender, e); }
		private void asc(object sender, EventArgs e) { this.chkPrintedYes_Click(sender, e); }
		/// <summary>
		/// The posted check's change runs the body named for the printed check, which also receives
		/// asa through asf.
		/// </summary>
		private void chkPosted_CheckedChanged(object sender, EventArgs e) { this.chkPrintedYes_CheckedChanged(sender, e); }
		private void ase(object sender, EventArgs e) { this.chkPrintedYes_MouseEnter(sender, e); }
		private void asf(object sender, EventArgs e) { this.chkPrintedYes_MouseLeave(sender, e); }
		/// <summary>
		/// Passes plain EventArgs on, so dtDateTo_Validating receives no CancelEventArgs here.
		/// </summary>
		private void asg(object sender, EventArgs e) { this.dtDateTo_Validating(sender, e); }
		/// <summary>
		/// The customer combo's value change and close both run the account lookup's bodies.
		/// </summary>
		private void cmbCustomer_EditValueChanged(object sender, EventArgs e) { this.AccountLookup_EditValueChanged(sender, e); }
		private void cmbCustomer_Closed(object sender, ClosedEventArgs e) { this.AccountLookup_Closed(sender, e); }
		/// <summary>
		/// The two currency combos each have their own selection body, and the second combo also
		/// has an Activated body.
		/// </summary>
		private void ass(object sender, EventArgs e) { this.CurrencyComboA_SelectedValueChanged(sender, e); }
		private void ast(object sender, EventArgs e) { this.CurrencyComboB_SelectedValueChanged(sender, e); }
		private void asu(object sender, EventArgs e) { this.CurrencyComboB_Activated(sender, e); }
		private void asz(object sender, EventArgs e) { this.UpdateDisplay_Event(sender, e); }
		// agl's Click: the header's number button (AddButton_Click).
		private void atb(object sender, EventArgs e) { this.AddButton_Click(sender, e); }
		/// <summary>
		/// Runs when the report designer has loaded, with the designer's own
		/// DesignerLoadedEventArgs.
		/// </summary>
		private void avf(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { this.ReportDesigner_DesignerLoaded(sender, e); }
		/// <summary>
		/// The distribution and tax amounts are applied on Validated, once the box is left, not on
		/// each keystroke.
		/// </summary>
		private void txtDistAmt_Validated(object sender, EventArgs e) { this.DistAmt_Changed(sender, e); }
		private void txtTaxAmt_Validated(object sender, EventArgs e) { this.TaxAmt_Changed(sender, e); }
		private void avi(object sender, EventArgs e) { this.btnBank_Click(sender, e); }
		/// <summary>
		/// The unit editor's button, key down and key press open and drive the unit popup (zx,
		/// popupUnit).
		/// </summary>
		private void avn(object sender, ButtonPressedEventArgs e) { this.UnitButton_ButtonClick(sender, e); }
		private void avo(object sender, KeyEventArgs e) { this.UnitEdit_KeyDown(sender, e); }
		private void avp(object sender, KeyPressEventArgs e) { this.UnitEdit_KeyPress(sender, e); }
		/// <summary>
		/// viewPopup is the unit list's view (zw.viewPopup, ucUnitList's gvList); by the unit
		/// popup's rule, its keys and, on the next line, the grid's double click take the code
		/// column's value and close the popup.
		/// </summary>
		private void viewPopup_KeyDown(object sender, KeyEventArgs e) { this.gvUnit_KeyDown(sender, e); }
		private void gridPopup_DoubleClick(object sender, EventArgs e) { this.gvUnit_DoubleClick(sender, e); }
		/// <summary>
		/// The lines' grid draws its cells through gvDetail_CustomDrawCell.
		/// </summary>
		private void gvSalesDetail_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) { this.gvDetail_CustomDrawCell(sender, e); }
		/// <summary>
		/// Detail and header edits go to separate bodies; the header has both a value change and an
		/// edit change.
		/// </summary>
		private void avw(object sender, EventArgs e) { this.Detail_ValueChanged(sender, e); }
		private void avx(object sender, EventArgs e) { this.Header_ValueChanged(sender, e); }
		private void avy(object sender, EventArgs e) { this.Header_EditChanged(sender, e); }
		private void avz(object sender, EventArgs e) { this.btnStockInfo_Click(sender, e); }
		/// <summary>
		/// The line quantity's key press, and the changes of quantity, second quantity, unit price,
		/// both discounts and item tax, each have their own body.
		/// </summary>
		private void awa(object sender, KeyPressEventArgs e) { this.Qty_KeyPress(sender, e); }
		private void awb(object sender, EventArgs e) { this.Qty_Changed(sender, e); }
		private void awc(object sender, EventArgs e) { this.SubQty_Changed(sender, e); }
		private void awd(object sender, EventArgs e) { this.UnitPrice_Changed(sender, e); }
		private void awe(object sender, EventArgs e) { this.Disc_Changed(sender, e); }
		private void awf(object sender, EventArgs e) { this.DiscC_Changed(sender, e); }
		private void awh(object sender, EventArgs e) { this.ItemTax_Changed(sender, e); }
		/// <summary>
		/// The lines' amount and price editors report their changes through the EditValueChanged
		/// bodies.
		/// </summary>
		private void awi(object sender, EventArgs e) { this.DetailAmount_EditValueChanged(sender, e); }
		private void awk(object sender, EventArgs e) { this.ItemPrice_EditValueChanged(sender, e); }
		private void awl(object sender, EventArgs e) { this.DetailPrice_EditValueChanged(sender, e); }
		private void awn(object sender, EventArgs e) { this.OpenDocument_Click(sender, e); }
		private void awo(object sender, EventArgs e) { this.Detail_Changed(sender, e); }
		/// <summary>
		/// The history page's load and export buttons.
		/// </summary>
		private void awp(object sender, EventArgs e) { this.LoadHistory_Click(sender, e); }
		private void awr(object sender, EventArgs e) { this.ExportHistory_Click(sender, e); }
		/// <summary>
		/// The invoice number box's click, key down, key press and validating run the customer-code
		/// and customer-popup bodies; the popup grid's keys and double click follow at 88 and 89.
		/// </summary>
		private void txtInvoiceNo_Click(object sender, EventArgs e) { this.ShowCustomerPopup_Click(sender, e); }
		private void gridView1_KeyDown(object sender, KeyEventArgs e) { this.CustomerPopupGrid_KeyDown(sender, e); }
		private void gridControl1_DoubleClick(object sender, EventArgs e) { this.CustomerPopupGrid_DoubleClick(sender, e); }
		private void txtInvoiceNo_KeyDown(object sender, KeyEventArgs e) { this.CustomerCode_KeyDown(sender, e); }
		private void txtInvoiceNo_KeyPress(object sender, KeyPressEventArgs e) { this.CustomerCode_KeyPress(sender, e); }
		/// <summary>
		/// Passes CancelEventArgs through, so CustomerCode_Validating can keep the focus in the
		/// box.
		/// </summary>
		private void txtInvoiceNo_Validating(object sender, CancelEventArgs e) { this.CustomerCode_Validating(sender, e); }
		/// <summary>
		/// Dragging onto the lines' grid: the mouse down and mouse move on its view start the drag,
		/// and drag over and drag drop on the control take it.
		/// </summary>
		private void gcSalesDetail_DragDrop(object sender, DragEventArgs e) { this.ItemGrid_DragDrop(sender, e); }
		private void gcSalesDetail_DragOver(object sender, DragEventArgs e) { this.ItemGrid_DragOver(sender, e); }
		private void gvSalesDetail_MouseDown(object sender, MouseEventArgs e) { this.ItemView_MouseDown(sender, e); }
		private void gvSalesDetail_MouseMove(object sender, MouseEventArgs e) { this.ItemView_MouseMove(sender, e); }
		private void axh(object sender, EventArgs e) { this.InsertItem_Click(sender, e); }
		/// <summary>
		/// The tab's Paint event, with its PaintEventArgs, is drawn by Tab_Paint.
		/// </summary>
		private void axi(object sender, PaintEventArgs e) { this.Tab_Paint(sender, e); }
		/// <summary>
		/// The menu item runs ChangeNumber_Click.
		/// </summary>
		private void mnuChangeNumber_Click(object sender, EventArgs e) { this.ChangeNumber_Click(sender, e); }
		private void axl(object sender, EventArgs e) { this.Value_Changed(sender, e); }
		/// <summary>
		/// A click on the main tab runs the tab selection body.
		/// </summary>
		private void tabMain_Click(object sender, EventArgs e) { this.tabControl_SelectedIndexChanged(sender, e); }
		/// <summary>
		/// The payment date's change runs the invoice date's change body.
		/// </summary>
		private void dtPayment_ValueChanged(object sender, EventArgs e) { this.dtpInvDt_ValueChanged(sender, e); }
		// The serial view (ana), its serial lookup (anc), its sold check (ani) and its goods-receipt
		// serial button (serialEditButton): the handlers of .Delivery for them.
		private void serialEditButton_Click(object sender, EventArgs e) { this.FillSerialButton_Click(sender, e); }
		/// <summary>
		/// Leaving or closing the item editor runs the ItemEditor bodies that act on the serial the
		/// lookup's Enter marked.
		/// </summary>
		private void ati(object sender, EventArgs e) { this.ItemEditor_Leave(sender, e); }
		private void atj(object sender, ClosedEventArgs e) { this.ItemEditor_Closed(sender, e); }
		// The lookup's Enter (anc) marks the serial typed in as to be looked up when the editor is left or closed.
		private void SerialLookup_Enter(object sender, EventArgs e) { this.ItemEditor_EditValueChanged(sender, e); }
		// The serial panel's OK: the serial count becomes the line's quantity and the list shows again.
		private void SerialOkButton_Click(object sender, EventArgs e) { this.RefreshButton_Click(sender, e); }
		/// <summary>
		/// The serial view's custom summaries are computed by SummaryCustom.
		/// </summary>
		private void gvSerial_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e) { this.SummaryCustom(sender, e); }
		/// <summary>
		/// Runs CheckColumn_Click.
		/// </summary>
		private void ato(object sender, EventArgs e) { this.CheckColumn_Click(sender, e); }
		/// <summary>
		/// The serial view's cell styles are set per row by SerialView_RowCellStyle.
		/// </summary>
		private void gvSerial_RowCellStyle(object sender, RowCellStyleEventArgs e) { this.SerialView_RowCellStyle(sender, e); }
		// FrmMain signals a toolbar command by setting the active screen's BackColor: the toolbar handler.
		private void FrmSalesInvoiceC_BackColorChanged(object sender, EventArgs e) { this.ts_Operator_Click(sender, e); }
		// The header list's position (aek) moved: the invoice now current is loaded.
		private void InvoiceList_PositionChanged(object sender, EventArgs e) { this.CustomerCode_Leave(sender, e); }
		// The button beside the name list (ago, "cmdEditBuyer"): switches between the name list (agi) and the
		// text box over it (agp).
		private void EditBuyerButton_Click(object sender, EventArgs e) { this.ShowDocTypeList(sender, e); }
		// The compound panel's OK: the lots' quantities become the line's.
		private void CompoundOkButton_Click(object sender, EventArgs e) { this.StopClearmFormErrors(sender, e); }
	}
}
