/*
 * Handles the purchase order form's shortcut commands, layout timing, popup search grid and main
 * grid drag-and-drop. Several shortcut and drop handlers call TrackValueChanged only while
 * bSaveFlag is false, and set bAddFlag. WndProc records maximize or restore in
 * FrmMain.pbIsMaximized, which pGridFind reads. pGridFind then starts a worker thread that waits,
 * stores the window state in wjn and marshals back to show tabControl. Typing in wjd opens a popup
 * grid; picking a row there moves the weu binding position to the matching record.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Data;
using System.Threading;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2 : MDIForm
    {
        #region FormEvent
        #region ShortCut
        /// <summary>
        /// bAddFlag is cleared first and only set again when wco is true, so an early return leaves it
        /// false.
        /// </summary>
        private void pGenNew(object sender, EventArgs e)
        {
            Boolean bIsGridFocus;
            bAddFlag = false;
            bIsGridFocus = false;
            if (wjj.Focused)
            {
                bIsGridFocus = true;
            }
            // wjj's selected value is applied only when wjj has focus and wco is true; focus alone
            // does nothing.
            if (bIsGridFocus && wco)
            {
                ApplyCurrency(wjj.SelectedValue.ToString());
            }
            if (!wco) { return; }
            bAddFlag = true;
            if (!bSaveFlag) 
            {
                TrackValueChanged();
            }
        }
        private void pGenEdit(object sender, EventArgs e)
        {
            wcm = true;
        }
        private void pCalSum()
        {
            // Each of the six boxes is parsed with Double.Parse under the current culture. Empty
            // or unparsable text becomes 0, and the result is rewritten with "n2". For example,
            // "1234.5" becomes "1,234.50" in an en-US culture. That output parses again because
            // Double.Parse accepts thousands separators by default, so repeated calls leave the
            // text stable.
            double _dValue;
            try { _dValue = Double.Parse(wfc.Text); }
            catch { _dValue = 0; }
            wfc.Text = _dValue.ToString("n2");
            try { _dValue = Double.Parse(wff.Text); }
            catch { _dValue = 0; }
            wff.Text = _dValue.ToString("n2");
            try { _dValue = Double.Parse(wfh.Text); }
            catch { _dValue = 0; }
            wfh.Text = _dValue.ToString("n2");
            try { _dValue = Double.Parse(wfi.Text); }
            catch { _dValue = 0; }
            wfi.Text = _dValue.ToString("n2");
            try { _dValue = Double.Parse(wfs.Text); }
            catch { _dValue = 0; }
            wfs.Text = _dValue.ToString("n2");
            try { _dValue = Double.Parse(wft.Text); }
            catch { _dValue = 0; }
            wft.Text = _dValue.ToString("n2");
        }
        /// <summary>
        /// Toggles between the two panels so exactly one of wgu and lbItemNote is visible.
        /// </summary>
        private void pbSoTerm_Click(object sender, EventArgs e)
        {
            if (wgu.Visible == true)
            {
                wgu.Visible = false;
                lbItemNote.Visible = true;
                // This return skips the final line, so lbItemNote stays visible when wgu is
                // hidden.
                return;
            }else{
            wgu.Visible = true;
            }
            lbItemNote.Visible = false;
        }      
        private void pDelete(string Reason)
        {
            wcj = false;
            // Any exception from the rollback is ignored, so the warning below is still shown.
            try { FrmMain.pTransaction.Rollback(); }
            catch { }
            MessageBox.Show(Reason, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void pGenSave(object sender, EventArgs e)
        {
            pDocNoNew();
        }

        private void pDocNoNew()
        {
            // With no records in weu there is nothing to number, so the method leaves all fields
            // alone.
            if (weu.Count <= 0) { return; }
            if (!bSaveFlag)
            {
                TrackValueChanged();
            }
            bAddFlag = true;
            // The department variant of the number generator is used only when
            // FrmMain.pbDepartmentNo is set.
            if (FrmMain.pbDepartmentNo)
            {
                wgy.Text = wcf.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(795015));
            }
            else
            {
                wgy.Text = wcf.GetNewNumber(bv.axad(795015));
            }
            wgy.Focus();
            wgn.Value = FrmMain.pdDate;
        }

        private void pFilterDocNo(object sender, EventArgs e)
        {
            if (weu.Count <= 0) { return; }
            // Uncommitted edits on the table behind dvItems are discarded before the new filter is
            // applied.
            dvItems.Table.RejectChanges();
            string _sSeparator = bv.axad(553468);
            string _sItem = "";
            string _sFilter = "";
            // Each piece of wha.Text is wrapped in the same prefix and suffix, and the pieces are
            // joined with one joiner string. Three pieces give item1, joiner, item2, joiner,
            // item3. Regex.Split on empty text returns one empty string, so one item is still
            // built.
            string[] _sValues = Regex.Split(wha.Text, _sSeparator);
            for (int i = 0; i < _sValues.Length; i++)
            {
                _sItem = bv.axad(795066) + _sValues[i] + bv.axad(5791);
                if (string.IsNullOrEmpty(_sFilter))
                {
                    _sFilter = _sItem;
                }
                else
                {
                    _sFilter = _sFilter + bv.axad(487579) + _sItem;
                }
            }
            dvItems.RowFilter = _sFilter;
            if (!bSaveFlag)
            {
                TrackValueChanged();
            }
        }
        #endregion ShortCut
        
        private void pCreditDateCalc(object sender, EventArgs e)
        {
            // Uses non-short-circuit &, so both flags are always evaluated; TrackValueChanged() is only entered
            // when bSaveFlag is false and wcm is true.
            if (!bSaveFlag & wcm)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
            // If TrackValueChanged() did not set bSaveFlag, nothing is recalculated.
            if (!bSaveFlag) { return; }
            int _iDays = 0;
            // A position of -1 means weu has no current row; _iDays then stays 0 and whd equals
            // wgn.
            int _iPosition = BindingContext[weu].Position;
            if (_iPosition != -1)
            {
                // A missing or unparsable day count is ignored, leaving 0. For example, a value of
                // 30 makes whd thirty days after wgn.
                try { _iDays = int.Parse(weu[_iPosition][bv.axad(20122)].ToString()); }
                catch { }
            }
            whd.Value = wgn.Value.AddDays(_iDays);
        }

        private void pFormLayout(object sender, EventArgs e)
        {
            // While wjn is set, the layout runs only if wcq is also true.
            if (wjn)
            {
                if (!wcq) { return; }
            }
            tabControl.Visible = false;
            wcf.ControlsSizeGet(this, dSizeW, dSizeH);
            wjd.Height = wer.Height;
            // Select(0, 0) puts each caret at the start with no text selected.
            wel.Select(0, 0);
            wgt.Select(0, 0);
            wfj.Select(0, 0);
            wfk.Select(0, 0);
            wfu.Select(0, 0);
            wfv.Select(0, 0);
            wjj.Select(0, 0);
        }

        private void pTabShow(object sender, EventArgs e)
        {
            tabControl.Visible = true;
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of WParam are used by the system, so the value is masked with
                // 0xFFF0 before comparing. A maximize command sets the flag to true, and a restore
                // command sets it to false.
                if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE || ((int)m.WParam & 0xFFF0) == SC_RESTORE)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            // Every message, including these, still goes to the base handler, so normal window
            // behaviour is kept.
            base.WndProc(ref m);
        }
        
        private void pGridFind(object sender, EventArgs e)
        {
            if (FrmMain.pbIsMaximized)
            {
                // If the main form is maximized and wjn is already set, no new thread is started.
                if (wjn) { return; }
            }
            wjn = false;
            bool _bIsMax;
            _bIsMax = false;
            if (WindowState == FormWindowState.Maximized)
            {
                _bIsMax = true;
            }
            ThreadStart myThreadDelegate;
            // The maximize state is read here on the UI thread and captured by the lambda; the
            // worker only receives the bool.
            myThreadDelegate = new ThreadStart(() => pGridFindThread(_bIsMax));
            Thread myThread = new Thread(myThreadDelegate);
            myThread.Start();
        }
        private void pGridFindThread(bool bIsMaximized)
        {

            int _iSleep;
            _iSleep = 200;

            // The 200 ms pause lets the window settle before tabControl is shown again.
            System.Threading.Thread.Sleep(_iSleep);
            wjn = bIsMaximized;
            try
            {
                // Invoke runs the show on the UI thread. Any exception, such as when the control's
                // handle no longer exists, is ignored.
                this.tabControl.Invoke(new MethodInvoker(() => pGridFindInvoke()));
            }
            catch
            {
            }

        }
        private void pGridFindInvoke()
        {
            this.tabControl.Visible = true;
        }
        #endregion

        private void FrmPurchaseOrderEntryRG_Load(object sender, EventArgs e)
        {
           // The layout pass hides tabControl, so it is made visible again right after.
           pFormLayout(sender, e);
           tabControl.Visible = true;
           wjd.Select();
        }

        private void tabMain_Paint(object sender, PaintEventArgs e)
        {
            wcf.PaintTab(sender, e);
        }

        private void cboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateTotals();
        }

        private void grdMain_TopRowChanged(object sender, EventArgs e)
        {
            // This keeps wic scrolled to the same top row as gvMain.
            wic.TopRowIndex = gvMain.TopRowIndex;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            pSearchTextboxChanged();
        }
        private void pSearchTextboxChanged()
        {
            // The typed text is saved before wjd is reset to wdd; it becomes the search value for
            // the popup.
            String _value = wjd.Text;
            wjd.Text = wdd;
            SaveNew();
            wcd.ek.Text = "";
            FrmMain.PopupDataGridShow(wcd.eg, wce, wjd, _value, "purchaseorder", "5");
        }

        #region PopupGridViewDataEvent

        #region PopuPGridViewEvent
        private void pPopupDataGridKeyDown(object sender, KeyEventArgs e)
        {
            int iKeyDown;
            iKeyDown = e.KeyValue;
            switch (iKeyDown)
            {
                // Enter (13) and F3 both select the focused popup row.
                case 13:
                    pPopupDataGridSelect();
                    break;
                case 114: // F3
                    pPopupDataGridSelect();
                    break;
                // F4 and F6 both close the popup without selecting and return focus to wjd.
                case 115: //F4
                    wce.Close();
                    wjd.Focus();
                    break;
                case 117: //F6                    
                    wce.Close();
                    wjd.Focus();
                    break;
            }
        }
        private void pPopupDataGridClick(object sender, EventArgs e)
        {
            pPopupDataGridSelect();
        }
        private void pPopupDataGridSelect()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Group rows and rows with no value in column wcd.ee are skipped, so the binding
            // position is not changed for them.
            if (!wcd.eg.IsGroupRow(((DevExpress.XtraGrid.Views.Base.ColumnView)wcd.eg).FocusedRowHandle) && ((DevExpress.XtraGrid.Views.Base.ColumnView)wcd.eg).GetFocusedRowCellValue(wcd.ee) != null)
            {
                int _iPosition = FrmMain.GetRecordPosition(weu, "purchaseorder", ((DevExpress.XtraGrid.Views.Base.ColumnView)wcd.eg).GetFocusedRowCellValue(wcd.ee).ToString());
                // A lookup result of -1 means no matching record, and the current position stays.
                if (_iPosition != -1) { BindingContext[weu].Position = _iPosition; }
            }
            // The popup is closed and focus returns whether or not a record was found.
            wce.Close();
            wjd.Focus();

            Cursor.Current = Cursors.Default;
        }
        private void pPopupDataGridMaterialKeyDown(object sender, KeyEventArgs e)
        {
            Keys kPressed = e.KeyCode;
            if (kPressed == Keys.Enter)
            {
                ProcessTabKey(true);
                return;
            }
            // 115 is F4 and 40 is the Down arrow; either one reopens the search, but only when weu
            // has records.
            if (e.KeyValue == 115 | e.KeyValue == 40)
            {
                if (weu.Count > 0)
                {
                    pSearchTextboxChanged();
                }
            }
        }
#endregion PopuPGridViewEvent


#region GridViewEvent

    private void grdMain_DragOver(object sender, DragEventArgs e)
    {
        FrmMain.GridControlDragOver(sender, e);
    }
    private void grdMain_DragDrop(object sender, DragEventArgs e)
    {
        FrmMain.GridControlDragDrop(sender, e, gvMain, "purchaseorder");
        // The drop may change row order, so it counts as an edit like the shortcut actions.
        if (!bSaveFlag)
        {
            TrackValueChanged();
        }
    }
    private void grdMain_MouseDown(object sender, MouseEventArgs e)
    {
        GridView _grdView = sender as GridView;
        wjo = null;
        GridHitInfo hInfo = _grdView.CalcHitInfo(new Point(e.X, e.Y));
        // While a modifier key is held, wjo stays null, so no drag can start from this press.
        if (Control.ModifierKeys != Keys.None) { return; }
        if (hInfo.InRow)
        {
            wjo = hInfo;
        }
    }

    private void grdMain_MouseMove(object sender, MouseEventArgs e)
    {
        GridView _grdView = sender as GridView;
        if (e.Button == MouseButtons.Left && wjo != null)
        {
            Size dragZone = SystemInformation.DragSize;
            // The drag zone is a rectangle of the system drag size centred on the press point.
            // With a 4×4 size, the mouse must move more than about 2 pixels away before a drag
            // starts.
            Rectangle r_Mouse = new Rectangle(new Point(wjo.HitPoint.X - dragZone.Width / 2, wjo.HitPoint.Y - dragZone.Height / 2), dragZone);
            if (r_Mouse.Contains(new Point(e.X, e.Y))) { return; }
            _grdView.GridControl.DoDragDrop(wjo, DragDropEffects.All);
            // Clearing wjo means one press can start at most one drag.
            wjo = null;
        }
    }


    #endregion GridViewEvent


    #endregion EventData
    }
}
