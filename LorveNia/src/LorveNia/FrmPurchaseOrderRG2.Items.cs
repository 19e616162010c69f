using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // The constructor, and the designer's short handler and method names joined to the pieces'
    // methods (paired by event, signature and declaration order).
    public partial class FrmPurchaseOrderRG2
    {
        /// <summary>The order number popup: its grid (ed), view (eg), columns and search box.</summary>
        private class OrderPopup : UserControl
        {
            internal GridControl ed = new GridControl();
            internal GridView eg = new GridView();
            internal GridColumn ee = new GridColumn(), ef = new GridColumn(), eh = new GridColumn();
            internal TextBox ek = new TextBox();
            public OrderPopup()
            {
                ee.Visible = ef.Visible = eh.Visible = true;
                eg.Columns.AddRange(new GridColumn[] { ee, ef, eh });
                ed.MainView = eg;
                ed.Dock = DockStyle.Fill;
                ek.Dock = DockStyle.Top;
                Controls.Add(ed);
                Controls.Add(ek);
                Size = new Size(400, 240);
            }
        }

        public FrmPurchaseOrderRG2()
        {
            wbh.Show();
            Application.DoEvents();
            wjp();
            // The designer size that ControlsSizeSave/ControlsSizeGet scale the controls from.
            wcs = Width;
            wcr = Height;
            wce = new Popup(wcd);
            wce.Resizable = true;
            ((DevExpress.XtraGrid.Views.Base.BaseView)wcd.eg).KeyDown += new KeyEventHandler(pPopupDataGridKeyDown);
            ((Control)wcd.ed).DoubleClick += new EventHandler(pPopupDataGridClick);
            LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            weg.HelpNamespace = FrmMain.pszHelpFile;
        }

        private void wjq(object s, EventArgs e) { FrmPurchaseOrderRG2_Load(s, e); }
        private void wjs(object s, EventArgs e) { FormActivated(s, e); }
        private void wju(object s, EventArgs e) { ToolBarClick(s, e); }
        private void wjv() { TrackValueChanged(); }
        private void wjw() { SaveData(); }
        private void wjz() { DelRow(); }
        private void wka() { DelSubRow(); }
        private void wkb() { SaveNew(); }
        private void wkc(LorveNiaEnum.RefreshToolbarText t) { RefreshToolbarText(t); }
        private void wke(object s, CancelEventArgs e) { OnClose(s, e); }
        private void wkf(bool b) { SaveLayout(b); }
        private void wkg(object s, PopupMenuShowingEventArgs e) { PopupMenuOrder(s, e); }
        private void wkj(object s, EventArgs e) { DataControlState(s, e); }
        private void wkl(string s) { FetchDetail(s); }
        private void wkm() { ClearText(); }
        private void wkn() { SearchEntryItem(); }
        private void wkq(object s, EventArgs e) { CheckCurrency(s, e); }
        private void wkr(object s, KeyPressEventArgs e) { TextControlKeyPress(s, e); }
        private void wks(object s, EventArgs e) { CheckText(s, e); }
        private void wkt(object s, EventArgs e) { IntegerTextBox_Leave(s, e); }
        private void wku(object s, EventArgs e) { DecimalTextBox_Leave(s, e); }
        private void wkv(object s, KeyPressEventArgs e) { EditField_KeyPress(s, e); }
        private void wkw(object s, KeyPressEventArgs e) { EditField2_KeyPress(s, e); }
        private void wkx(object s, KeyEventArgs e) { Field_KeyDown(s, e); }
        private void wky(object s, KeyPressEventArgs e) { EditField3_KeyPress(s, e); }
        private void wkz(object s, KeyEventArgs e) { Combo_KeyDown(s, e); }
        private void wla(object s, EventArgs e) { Combo_SelectedIndexChanged(s, e); }
        private void wlb(object s, KeyEventArgs e) { OtherCombo_KeyDown(s, e); }
        private void wlc(object s, EventArgs e) { OtherCombo_SelectedIndexChanged(s, e); }
        private void wld(object s, MouseEventArgs e) { OtherCombo_MouseDown(s, e); }
        private void wle(object s, MouseEventArgs e) { Combo_MouseDown(s, e); }
        private void wlf(object s, KeyEventArgs e) { DatePicker_KeyDown(s, e); }
        private void wlg(object s, KeyPressEventArgs e) { CheckBox_KeyPress(s, e); }
        private void wlh(object s, MouseEventArgs e) { CheckBox_MouseDown(s, e); }
        private void wli(object s, EventArgs e) { CheckBox_CheckedChanged(s, e); }
        private void wlj(object s, EventArgs e) { CheckBox_Enter(s, e); }
        private void wlk(object s, EventArgs e) { CheckBox_Leave(s, e); }
        private void wll(bool b) { SetGridEditable(b); }
        private void wlm() { CalculateTotals(); }
        private void wlo(object s, EventArgs e) { OrderDate_ValueChanged(s, e); }
        private void wlr(object s, EventArgs e) { Supplier_Changed(s, e); }
        private void wls(string s) { ApplyCurrency(s); }
        private void wlt(object s, EventArgs e) { pGenNew(s, e); }
        private void wlu(object s, EventArgs e) { pGenEdit(s, e); }
        private void wlw(object s, EventArgs e) { pbSoTerm_Click(s, e); }
        private void wlx(string s) { pDelete(s); }
        private void wly(object s, EventArgs e) { pGenSave(s, e); }
        private void wma(object s, EventArgs e) { pFilterDocNo(s, e); }
        private void wmb(object s, EventArgs e) { pCreditDateCalc(s, e); }
        private void wmc(object s, EventArgs e) { pFormLayout(s, e); }
        private void wmd(object s, EventArgs e) { pTabShow(s, e); }
        private void wme(object s, EventArgs e) { FrmPurchaseOrderEntryRG_Load(s, e); }
        private void wmf(object s, EventArgs e) { pGridFind(s, e); }
        private void wmi(object s, PaintEventArgs e) { tabMain_Paint(s, e); }
        private void wmj(object s, EventArgs e) { cboSearch_SelectedIndexChanged(s, e); }
        private void wmk(object s, EventArgs e) { grdMain_TopRowChanged(s, e); }
        private void wml(object s, EventArgs e) { txtSearch_TextChanged(s, e); }
        private void wmq(object s, KeyEventArgs e) { pPopupDataGridMaterialKeyDown(s, e); }
        private void wmr(object s, DragEventArgs e) { grdMain_DragDrop(s, e); }
        private void wms(object s, DragEventArgs e) { grdMain_DragOver(s, e); }
        private void wmt(object s, MouseEventArgs e) { grdMain_MouseDown(s, e); }
        private void wmu(object s, MouseEventArgs e) { grdMain_MouseMove(s, e); }

        // Methods the piece .SaveData calls by its own names, joined to the pieces' methods.
        private void SubTotal() { CalculateTotals(); }
        // The edit step of a key press and of a removed line (.SaveData:462, 916): TrackValueChanged (wjv), as .Totals's
        // EditField_KeyPress calls it in the same place and FrmPurchaseOrderRG2C's same steps call MarkRecordEdited.
        private void SaveSubTotal() { TrackValueChanged(); }
        private void RefreshDetail() { pCalSum(); }
        private void SaveOnHand() { CalculateLocalTotals(); }
        private void UpdateAccount() { PostJournalEntries(); }
        private void UpdatePayee(double amount, string accountId) { UpdateAccountBalance(amount, accountId); }
        private void EnableToolBar(bool b) { SetGridEditable(b); }
        private void SaveError(string s) { pDelete(s); }
    }
}
