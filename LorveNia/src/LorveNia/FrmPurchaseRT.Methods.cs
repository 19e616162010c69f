// Members of FrmPurchaseRT that its pieces call: names the pieces call joined to the piece method that does
// the work, and the objects the pieces use.
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseRT
    {
        // The serial-number grid (grdSerial / view gvSerial) under the word names the serial code uses.
        private DevExpress.XtraGrid.GridControl GridControl => grdSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView GridView => gvSerial;
        private DevExpress.XtraGrid.Columns.GridColumn Item => aazl;

        // A failed save step.
        private void LogEorro(string msg) { Show_ErrorMessage(msg); }

        // Names the designer-side pieces call, joined to the word-named methods of the other pieces.
        private void ChangeState(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbar(t); }
        private void BeginEditMode() { EditRecord(); }
        private void TextBox_KeyDown(object s, KeyEventArgs e) { EditField_KeyDown(s, e); }
        private void TextBox_KeyPress(object s, KeyPressEventArgs e) { EditField_KeyPress(s, e); }
        private void ComboBox_MouseDown(object s, MouseEventArgs e) { HeaderList_MouseDown(s, e); }
        private void TabPage_Paint(object s, PaintEventArgs e) { FrmAdmSalesInvoice_PaintTab(s, e); }

        /// <summary>The unit popup's parts under the short names the designer pieces use.</summary>
        private sealed class PopParts
        {
            internal DevExpress.XtraGrid.GridControl orv;
            internal DevExpress.XtraGrid.Views.Grid.GridView ory;
            internal DevExpress.XtraGrid.Columns.GridColumn orw, orx;
        }
        private PopParts _aamp;
        private PopParts aamp => _aamp ?? (_aamp = new PopParts { orv = mscPopupContainer.gridPopup, ory = mscPopupContainer.viewPopup, orw = mscPopupContainer.colId, orx = mscPopupContainer.colName });
        /// <summary>The splash form that Load refreshes while it fills the screen and disposes at the end.</summary>
        private FrmSplash aakk = new FrmSplash();
        /// <summary>Hidden strings of one piece; like bv.axad they give an empty string.</summary>
        private static class acs { internal static string S(int id) { return bv.axad(id); } }
        private void itemLookUp_DoubleClick(object s, System.EventArgs e) { dgPurchase_Click(s, e); }
        private void itemLookUp_QueryCloseUp(object s, System.ComponentModel.CancelEventArgs e) { itemLookUp_QueryPopUp(s, e); }
        private void UnitButtonEdit_KeyDown(object s, KeyEventArgs e) { unitButtonEdit_KeyUp(s, e); }
        private dsInventory mDataSet => aaqs;
    
        // The constructor's DefineCommand is the designer piece's InitializeComponent, with the objects of FrmPurchaseRT.cs.
        private void DefineCommand() { InitializeComponent(); CreateQueryParts(); }
        private void dgvDetail_ComputeAndUpdate() { CalculateTotals(); }
        private void dgvDetail_ItemCodeEnter() { showMeasurePopup(); }
        private void dgvRTDetail_GoWeightScale() { showMeasurePopup(); }
        /// <summary>The line's product details are read again from its item code.</summary>
        private void GetProductInformation()
        {
            int row = BindingContext[dvPurchaseDetail].Position;
            if (row == -1) return;
            setItemByCode(dvPurchaseDetail[row][bv.axad(4542)].ToString());
        }
        private void UpdateDisplay() { CalculateTotals(); }
        private void Calculation() { RefreshData(); }
        private void RefreshTotal() { Summary(); }
        private void EditValue() { CalculateTotals(); }
        // Process's print data by tab and choice: DSFull (tab 0, every document) .Serials's PrintData_Fill; DSNotFull
        // (tab 0, the document on screen) .PrintPages's Query_Trn_Current; DSPartial (another tab, the document chosen
        // in dvTaxDataR) .PrintPages's Query_Trn_Detail; the two fill aatv's PurchaseR/PurchaseDetailR, which Process hands
        // to the report. DataFull (another tab, report on dvPOReport) is .PrintPages's SendDocument, which fills dvPOReport for the
        // document chosen in dvTaxDataR, as DataNotFull does for tab 0's documents.
        private void DSFull() { PrintData_Fill(); }
        private void DSNotFull() { Query_Trn_Current(); }
        private void DSPartial() { Query_Trn_Detail(); }
        private void DataFull() { SendDocument(); }
        private void Amend_toTable() { AmendToTable(); }
        private void Save_Click(object sender, System.EventArgs e) { SaveRecord(); }
        private LorveNiaEnum.RefreshToolbarText iToolbarText => aamk;
        private bool mbFormLoaded => aanb;
        // The editing flag, which the first edit sets and the save clears.
        private bool mbReadOnly => isEditing;
        private string aaor => FrmMain.GetAccountName(aaon);
        private string aaos => FrmMain.GetAccountName(aaoo);
        private string aaot => FrmMain.GetAccountName(aaop);
        private string aaou => FrmMain.GetAccountName(aaoq);
        private string aaow => FrmMain.GetAccountName(aaov);
        // A move in the returns list loads the return.
        private void OnpositionChangedCM(object sender, System.EventArgs e) { NumberComboBox_Changed(sender, e); }
        // The designer's list, date and number-list handlers: the lists (ComboBox_*) run .FieldEvents's HeaderList_*
        // bodies, which use the aanf flag, and the dates (DateTimePicker_*) run its HeaderDate_* bodies, which use the
        // aand flag; DocumentDate_Changed runs .PrintData's DocDateChanged.
        private void NumberComboBox_SelectedIndexChanged(object s, System.EventArgs e) { NumberComboBox_Leave(s, e); }
        private void ComboBox_KeyDown(object s, KeyEventArgs e) { HeaderList_KeyDown(s, e); }
        private void ComboBox_SelectedIndexChanged(object s, System.EventArgs e) { HeaderList_SelectedIndexChanged(s, e); }
        private void DateTimePicker_KeyDown(object s, KeyEventArgs e) { HeaderDate_KeyDown(s, e); }
        private void DocumentDate_Changed(object s, System.EventArgs e) { DocDateChanged(s, e); }
        private void mscPopupContainerQ_KeyDown(object sender, KeyEventArgs e) { dataGridUMComboBox_KeyUp(sender, e); }
        private void mscPopupContainerQ_DoubleClick(object sender, System.EventArgs e) { newItemDataGridUM_Click(sender, e); }

        /// <summary>The check marks of the serial grid (column Reconcile of POSerialView).</summary>
        private GridCheckMarksSR _sel;
        private GridCheckMarksSR sel => _sel ?? (_sel = new GridCheckMarksSR(gvSerial, "Reconcile", aazr, aazq, InventorySerialDataView));

        /// <summary>The edit format of the amount boxes ("A") of the .Validation piece: the program's number format.</summary>
        private sealed class EditFormat { internal string EditFormatString => FrmMain.pszNumberF0; }
        private sealed class FormInfo
        {
            internal readonly System.Collections.Generic.Dictionary<string, EditFormat> Formats =
                new System.Collections.Generic.Dictionary<string, EditFormat> { { "A", new EditFormat() } };
        }
        private readonly FormInfo mInfo = new FormInfo();

        // The .Validation piece's activation steps.
        private void controls_gotFocus() { RefreshToolbar(aamk); }
        private void controls_lostFocus() { BindingContext[dvPurchase].EndCurrentEdit(); }
        private void permit_validating() { mbCiReady = !mbReadOnly; }
        // The currency choice (txtCi_edit) reads the chosen currency's exchange rate.
        private void credit_validating(string code) { GetExchangeRate(code); }


        // Handlers that the designer piece (.Controls.Designer) wires, joined to the pieces' handlers for the same controls.
        private void TabControl_Click(object s, System.EventArgs e) { TabControl_SelectedIndexChanged(s, e); }
        private void NumberComboBox_KeyDown(object s, KeyEventArgs e) { txtCi_keyDown(s, e); }
        private void NumberComboBox_MouseDown(object s, MouseEventArgs e) { txtCi_mouseEnter(s, e); }
        private void DateTimePicker_DropDown(object s, System.EventArgs e) { txtCi_enter(s, e); }
        private void DateTimePicker_ValueChanged(object s, System.EventArgs e) { HeaderDate_ValueChanged(s, e); }
        private void cmdSelectBatch_Click(object s, System.EventArgs e) { AddNewRecord(); }
        private void SerialView_CustomSummaryCalculate(object s, DevExpress.Data.CustomSummaryEventArgs e) { GridView_CustomSummary(s, e); }
        private void cmdReturn_Click(object s, System.EventArgs e) { ControllerPanel_Show(); }
        private void RateTextBox_Validated(object s, System.EventArgs e) { RateTextBox_Leave(s, e); }
        private void AmountTextBox_Validated(object s, System.EventArgs e) { AmountTextBox_Leave(s, e); }
        private void AddressSource_SelectedIndexChanged(object s, System.EventArgs e) { AddressSourceChanged(s, e); }
        private void CurrencyComboBox_SelectedIndexChanged(object s, System.EventArgs e) { txtCi_edit(s, e); }
        private void FilterCheckBox_CheckedChanged(object s, System.EventArgs e) { cbFilter_CheckedChanged(s, e); }
        private void PurchaseGrid_DoubleClick(object s, System.EventArgs e) { addDetailFromPurchase(); }
        private void FrmPurchaseRT_Shown(object s, System.EventArgs e) { TabControl_GotFocus(s, e); }
        private void FrmPurchaseRT_ResizeEnd(object s, System.EventArgs e) { TabControl_VisibleChanged(s, e); }
        private void FrmPurchaseRT_Move(object s, System.EventArgs e) { thisNumber(s, e); }
        private void itemLookUp_Enter(object s, System.EventArgs e) { itemLookUp_TextChanged(s, e); }
        private void SerialCheck_EditValueChanged(object s, System.EventArgs e) { GridView_FocusedRowChanged(s, e); }
        private void FilterButton_Click(object s, System.EventArgs e) { btnFilter_click(s, e); }
        private void itemLookUp_Popup(object s, System.EventArgs e) { itemLookUp_Click(s, e); }
        private void DecimalTextBox_TextChanged(object s, System.EventArgs e) { DecimalTextBox_Leave(s, e); }
        private void IntegerTextBox_TextChanged(object s, System.EventArgs e) { IntegerTextBox_Leave(s, e); }
        private void FrmPurchaseRT_BackColorChanged(object s, System.EventArgs e) { OnToolBarButtonClick(s, e); }
    }
}
